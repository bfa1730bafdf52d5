/*
 * Moves two sets of game-memory records forward by one step per call and looks up values to pass
 * to func_8007729C. func_80075B2C walks ten 28-byte records that start at the word GP+1884 points
 * to. It moves each signed level at +16 toward its target at +18, runs a countdown, packs a level
 * difference into +20 and calls the record's function pointer. func_80075E30 arms one record.
 * func_80075FBC allocates a group of 36-byte elements, pushes it on the list headed at GP+1876 and
 * arms record 5. func_80076098 walks that list, counts elements down, triggers calls and frees
 * groups whose elements have all finished.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075B2C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Opens a 32-byte frame and saves RA, S1 and S0, because the calls below replace RA and
        // the record loop keeps its counter in S0 and a fixed base in S1.
        c.SP = c.SP - 32;
        c.V1 = (uint)(2148466688L); // lui $v1, 0x800f
        c.V0 = (uint)(528482304L); // lui $v0, 0x1f80
        c.V0 = a.ReadU32(c.V0 + 4);
        // V1 becomes the base of a word table at 0x800F0000-8708. It is indexed by the word at
        // 0x1F800004, which is scaled by 4 just below.
        c.V1 = c.V1 - 8708; // addiu $v1, $v1, -0x2204
        a.WriteU32(c.SP + 24, c.RA); // sw $ra, 0x18($sp)
        a.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
        a.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU32(c.V0);
        c.V1 = (uint)(528482304L); // lui $v1, 0x1f80
        c.V1 = a.ReadU32(c.V1 + 16);
        c.V0 = c.V0 + 2048;
        // This compare is unsigned, and the whole update runs only when the word at 0x1F800010 is
        // below the selected entry plus 2048. For example, an entry of 1000 lets it run while that
        // word is under 3048; otherwise the function only restores its registers.
        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
        if (c.V1 == 0) 
        {
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
        }
        else
        {
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
            // Record 3 is armed through func_80075E30 before the flags are rebuilt, but only when
            // the word at 0x800F0000+5900 equals 1 and the word at +96 of the block reached
            // through GP+1884 is zero.
            c.V1 = a.ReadU32(c.V0 + 5900);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                c.A0 = 4294967289;
            }
            else
            {
                // 0xFFFFFFF9 clears the bits with values 2 and 4 in the flag word at GP+1888. It
                // is set again after func_80075E30 because A0 carried the record index into that
                // call.
                c.A0 = 4294967289;
                c.V0 = a.ReadU32(c.GP + 1884);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = a.ReadU32(c.V0 + 96);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
                    goto L0;
                }
                c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
                c.A0 = 3;
                c.RA = 2147965864;
                func_80075E30(c, m);
                c.A0 = 4294967289;
            }
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
            L0:
            ;
            c.V1 = a.ReadU32(c.GP + 1888);
            // The word at 0x800F0000-4572 feeds the flags: its bit 0 turns flag value 2 back on
            // and its bit 2 turns flag value 4 on. GP+1888 thus mirrors those two bits and keeps
            // all its other bits.
            c.A1 = a.ReadU32(c.V0 - 4572);
            c.V1 = c.V1 & c.A0;
            c.V0 = c.A1 & 1;
            a.WriteU32(c.GP + 1888, c.V1);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 | 2;
            }
            else
            {
                c.V0 = c.V1 | 2;
                a.WriteU32(c.GP + 1888, c.V0);
            }
            c.V0 = c.A1 & 4;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32(c.GP + 1888);
                c.V0 = c.V0 | 4;
                a.WriteU32(c.GP + 1888, c.V0);
            }
            // S0 counts down from 9, so the loop below visits exactly ten records. func_800793D0
            // is called once before the loop.
            c.S0 = 9;
            c.RA = 2147965940;
            func_800793D0(c, m);
            // GP+1896 is a cursor set to the first record and advanced by 28 at the end of every
            // iteration, skipped ones included, so after the loop it sits 280 bytes past the first
            // record. S1 is a fixed base whose word at +12 gates both the countdown and downward
            // steps.
            c.V0 = a.ReadU32(c.GP + 1884);
            c.V1 = (uint)(2148466688L); // lui $v1, 0x800f
            c.V0 = a.ReadU32(c.V0);
            c.S1 = c.V1 - 4508; // addiu $s1, $v1, -0x119c
            a.WriteU32(c.GP + 1896, c.V0);
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.GP + 1896);
                c.A1 = a.ReadU16(c.A0 + 16);
                // The level at +16 is sign-extended. A record with level 0 and a zero countdown at
                // +12 is idle and goes straight to the cursor advance, so its callback is not run.
                c.A1 = (uint)((int)(short)c.A1);
                if (c.A1 == 0)
                {
                    c.V0 = a.ReadU32(c.A0 + 12);
                    if (c.V0 == 0)
                    {
                        goto L3;
                    }
                }
                c.V0 = a.ReadU32(c.A0);
                c.V1 = a.ReadU32(c.GP + 1888);
                // When the record's mask at +0 shares a bit with GP+1888, its halfword at +24
                // rises by 16, but only while the level is greater than it; otherwise the record's
                // countdown, easing and callback are skipped this pass. An unmatched record lowers
                // a nonzero +24 by 16.
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU16(c.A0 + 24);
                    c.V1 = a.ReadU16(c.A0 + 24);
                    c.V0 = (uint)((int)(short)c.V0);
                    c.V0 = c.A1 - c.V0;
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = c.V1 + 16;
                        goto L3;
                    }
                    c.V0 = c.V1 + 16;
                    a.WriteU16(c.A0 + 24, (ushort)c.V0);
                }
                else
                {
                    c.V0 = a.ReadU16(c.A0 + 24);
                    c.V1 = a.ReadU16(c.A0 + 24);
                    c.V0 = (uint)((int)(short)c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 - 16;
                    }
                    else
                    {
                        c.V0 = c.V1 - 16;
                        a.WriteU16(c.A0 + 24, (ushort)c.V0);
                    }
                }
                // The countdown at +12 runs only while the word at S1+12 is zero. A nonzero count
                // is decremented, and on reaching zero the target at +18 is cleared so the level
                // falls back toward 0. The 240 set by func_80075E30 therefore lasts 240 such
                // passes.
                c.V0 = a.ReadU32(c.S1 + 12);
                if (c.V0 == 0)
                {
                    c.V1 = a.ReadU32(c.GP + 1896);
                    c.V0 = a.ReadU32(c.V1 + 12);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V0 - 1;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1;
                        if (c.V0 != 0)
                        {
                            a.WriteU32(c.V1 + 12, c.V0);
                        }
                        else
                        {
                            a.WriteU32(c.V1 + 12, c.V0);
                            a.WriteU16(c.V1 + 18, 0);
                        }
                    }
                }
                c.V0 = a.ReadU32(c.GP + 1896);
                c.V1 = a.ReadU16(c.V0 + 18);
                c.V0 = a.ReadU16(c.V0 + 16);
                c.V1 = (uint)((int)(short)c.V1);
                c.V0 = (uint)((int)(short)c.V0);
                // The step is target minus level, clamped to [-8, 8]. With target 160 and level 0
                // the step is 8, so the level reaches 160 in 20 passes. Level 150 gives 10, which
                // is clamped to 8, and the next pass adds the remaining 2.
                c.A0 = c.V1 - c.V0;
                if (c.A0 == 0)
                {
                    c.V0 = (uint)((int)c.A0 < -8 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 < -8 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)((int)c.A0 < 9 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A0 < 9 ? 1 : 0);
                        c.A0 = 4294967288;
                        goto L1;
                    }
                    if (c.V0 == 0)
                    {
                        c.A0 = 8;
                    }
                    L1:
                    ;
                    // Downward steps are held back while the word at S1+12 is nonzero; upward
                    // steps always apply.
                    if ((int)c.A0 < 0)
                    {
                        c.V0 = a.ReadU32(c.S1 + 12);
                        if (c.V0 != 0)
                        {
                            goto L2;
                        }
                    }
                    c.A1 = a.ReadU32(c.GP + 1896);
                    c.V0 = a.ReadU16(c.A1 + 16);
                    c.V1 = 160;
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16(c.A1 + 16, (ushort)c.V0);
                    // The new level is compared as a sign-extended halfword. Reaching exactly 160
                    // drops the target to 128, so an armed record rises to 160 and then, when
                    // downward steps are allowed, settles at 128 in four steps of 8.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 128;
                    }
                    else
                    {
                        c.V0 = 128;
                        a.WriteU16(c.A1 + 18, (ushort)c.V0);
                    }
                }
                L2:
                ;
                c.A1 = a.ReadU32(c.GP + 1896);
                c.V1 = a.ReadU16(c.A1 + 16);
                c.V0 = a.ReadU16(c.A1 + 24);
                c.V1 = (uint)((int)(short)c.V1);
                c.V0 = (uint)((int)(short)c.V0);
                // Level minus the halfword at +24, floored at 0, is copied into all four bytes of
                // the word at +20. For example, 0x30 gives 0x30303030.
                c.A0 = c.V1 - c.V0;
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.A0 << 24;
                }
                else
                {
                    c.V0 = c.A0 << 24;
                    c.A0 = 0;
                    c.V0 = c.A0 << 24;
                }
                c.V1 = c.A0 << 16;
                c.V0 = c.V0 | c.V1;
                c.V1 = c.A0 << 8;
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.A1 + 20, c.V0);
                // When that difference is below 128, GP+1880 takes a snapshot of the word at
                // 0x1F800010 before the callback. Otherwise GP+1880 is cleared, so the check after
                // the callback does nothing.
                c.V0 = (uint)((int)c.A0 < 128 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(528482304L); // lui $v0, 0x1f80
                    c.V0 = a.ReadU32(c.V0 + 16);
                    a.WriteU32(c.GP + 1880, c.V0);
                }
                else
                {
                    a.WriteU32(c.GP + 1880, 0);
                }
                c.V0 = a.ReadU32(c.GP + 1896);
                c.V0 = a.ReadU32(c.V0 + 4);
                // A nonzero function pointer at +4 is called through the dispatcher, with A0 still
                // holding the difference and A1 the record address.
                if (c.V0 != 0)
                {
                    c.RA = 2147966388;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
                // func_80078E4C is called only if a snapshot was taken and the word at 0x1F800010
                // no longer matches it after the callback.
                c.A0 = a.ReadU32(c.GP + 1880);
                if (c.A0 != 0)
                {
                    c.V0 = (uint)(528482304L); // lui $v0, 0x1f80
                    c.V0 = a.ReadU32(c.V0 + 16);
                    if (c.A0 != c.V0)
                    {
                        c.RA = 2147966432;
                        func_80078E4C(c, m);
                    }
                }
                L3:
                ;
                c.V0 = a.ReadU32(c.GP + 1896);
                c.S0 = c.S0 - 1;
                c.V0 = c.V0 + 28;
                a.WriteU32(c.GP + 1896, c.V0);
                // The loop ends once S0 drops below zero, which happens after the tenth record.
                if ((int)c.S0 < 0)
                {
                    break;
                }
                c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
            }
            while (true);
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
            c.V1 = c.V0 + 5732;
            // A separate countdown at 0x800F0000+5732+148 is decremented only while it is
            // positive, and func_8006CE0C runs with A0 = 0 on the pass it reaches zero. Zero or
            // negative values stay unchanged.
            c.V0 = a.ReadU32(c.V1 + 148);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V0 - 1;
            }
            else
            {
                c.V0 = c.V0 - 1;
                if (c.V0 != 0)
                {
                    a.WriteU32(c.V1 + 148, c.V0);
                }
                else
                {
                    a.WriteU32(c.V1 + 148, c.V0);
                    c.A0 = 0;
                    c.RA = 2147966492;
                    func_8006CE0C(c, m);
                }
            }
        }
        // Restores the saved registers and the frame on both paths, including the one where the
        // update was skipped.
        c.RA = a.ReadU32(c.SP + 24); // lw $ra, 0x18($sp)
        c.S1 = a.ReadU32(c.SP + 20); // lw $s1, 0x14($sp)
        c.S0 = a.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Arms record A0 of the 28-byte array at the word GP+1884 points to. The address is base +
    /// ((A0 &lt;&lt; 3) - A0) &lt;&lt; 2, so index 5 lands 140 bytes in. The target at +18 becomes
    /// 160 and the countdown at +12 becomes 240, except for indices 0, 1 and 7, which get
    /// 0xFFFFFFFF. func_80075B2C then decrements that value like any other nonzero count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075E30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = c.A0 << 3;
        c.V1 = a.ReadU32(c.GP + 1884);
        c.V0 = c.V0 - c.A0;
        c.V1 = a.ReadU32(c.V1);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = 160;
        a.WriteU16(c.V1 + 18, (ushort)c.V0);
        // The compare is unsigned, as the sltiu shows, so only indices 0 and 1 take this branch.
        c.V0 = (uint)(c.A0 < 2 ? 1 : 0); // sltiu $v0, $a0, 0x2
        if (c.V0 != 0)
        {
            c.V0 = 4294967295;
        }
        else
        {
            c.V0 = 4294967295;
            c.V0 = 7;
            if (c.A0 != c.V0)
            {
                c.V0 = 240;
                goto L0;
            }
            c.V0 = 240;
            c.V0 = 4294967295;
        }
        a.WriteU32(c.V1 + 12, c.V0);
        return;
        L0:
        ;
        a.WriteU32(c.V1 + 12, c.V0);
    }

    /// <summary>
    /// Reads an index from +12 of the block GP+1384 points to, and an index of 18 means no call.
    /// Otherwise the index selects a 48-byte entry, index * 3 &lt;&lt; 4, in the table at
    /// 0x800E0000-3324. The entry's signed halfword at +44 goes to func_8007729C in A0; index 2,
    /// for example, reads table + 140.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075E7C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1384);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
        c.A0 = a.ReadU32(c.V0 + 12);
        c.V0 = 18;
        if (c.A0 == c.V0)
        {
            c.V1 = (uint)(2148401152L); // lui $v1, 0x800f
        }
        else
        {
            c.V1 = (uint)(2148401152L); // lui $v1, 0x800f
            c.V1 = c.V1 - 3324; // addiu $v1, $v1, -0xcfc
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU16(c.V0 + 44);
            c.A0 = (uint)((int)(short)c.A0);
            c.RA = 2147966648;
            func_8007729C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Uses the word at +16 of the block GP+1384 points to as an index into a signed halfword table
    /// at 0x800F0000-10072, at 2 bytes per entry. func_8007729C is called with the entry only when
    /// it is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075EC8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1384);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
        c.V0 = a.ReadU32(c.V0 + 16);
        c.V1 = (uint)(2148466688L); // lui $v1, 0x800f
        c.V1 = c.V1 - 10072; // addiu $v1, $v1, -0x2758
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = a.ReadU16(c.V0);
        c.A0 = (uint)((int)(short)c.A0);
        if (c.A0 != 0)
        {
            c.RA = 2147966720;
            func_8007729C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Works from a base at 0x800F0000-5844. Nothing happens when the word at base+84 is zero,
    /// which also keeps the division below from dividing by zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075F10(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
        c.A1 = c.V0 - 5844; // addiu $a1, $v0, -0x16d4
        a.WriteU32(c.SP + 20, c.RA); // sw $ra, 0x14($sp)
        a.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
        c.V1 = a.ReadU32(c.A1 + 84);
        if (c.V1 == 0)
        {
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
        }
        else
        {
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
            // The flag byte sits at +52 of GP+1384's block plus the offset read from
            // 0x800F0000-4564. When its bit with value 2 is set, nothing is stored or called.
            c.A0 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU32(c.V0 - 4564);
            c.V0 = c.A0 + c.V0;
            c.V0 = a.ReadU8(c.V0 + 52);
            c.V0 = c.V0 & 2;
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32(c.A1 + 80);
                // Unsigned ratio scaled by 4096 and stored as a halfword at +276 of the block. For
                // example, words of 30 at base+80 and 60 at base+84 give (30 << 12) / 60 = 2048,
                // and any result of 4097 or more is clamped to 4096.
                c.V0 = c.V0 << 12;
                if (c.V1 != 0L) { c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1; }
                c.V1 = c.LO;
                c.V0 = (uint)(c.V1 < 4097 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S0 = (uint)(2148401152L); // lui $s0, 0x800f
                }
                else
                {
                    c.S0 = (uint)(2148401152L); // lui $s0, 0x800f
                    c.V1 = 4096;
                }
                c.S0 = c.S0 - 24760; // addiu $s0, $s0, -0x60b8
                a.WriteU16(c.A0 + 276, (ushort)c.V1);
                c.V0 = a.ReadU32(c.S0 + 740);
                // The bit with value 4 in the word at S0+740 is set only for the func_8007729C(37)
                // call and is cleared afterwards with mask 0xFFFFFFFB.
                c.A0 = 37;
                c.V0 = c.V0 | 4;
                a.WriteU32(c.S0 + 740, c.V0);
                c.RA = 2147966876;
                func_8007729C(c, m);
                c.V0 = a.ReadU32(c.S0 + 740);
                c.V1 = 4294967291;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.S0 + 740, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 20); // lw $ra, 0x14($sp)
        c.S0 = a.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Creates a group of A1 elements, but only when the word at GP+1884 is nonzero. A0 points to
    /// three words copied into the header at +8, +12 and +16. A1 is the count, stored at +4, and A2
    /// is a halfword stored at +6 that func_80076098 later adds to a total. S0-S2 keep the
    /// arguments across the allocation call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075FBC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1884);
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
        c.S1 = c.A0;
        a.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
        c.S0 = c.A1;
        a.WriteU32(c.SP + 24, c.S2); // sw $s2, 0x18($sp)
        c.S2 = c.A2;
        if (c.V0 == 0)
        {
            a.WriteU32(c.SP + 28, c.RA); // sw $ra, 0x1c($sp)
        }
        else
        {
            a.WriteU32(c.SP + 28, c.RA); // sw $ra, 0x1c($sp)
            // The allocation size is ((count << 3) + count) << 2, plus 28, and is passed to
            // func_800A403C with A1 = 0, so 4 elements need 172 bytes. The element array follows
            // the 28-byte header, and +24 holds its address.
            c.A0 = c.S0 << 3;
            c.A0 = c.A0 + c.S0;
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + 28;
            c.A1 = 0;
            c.RA = 2147966972;
            func_800A403C(c, m);
            c.A1 = c.V0;
            c.V1 = a.ReadU32(c.GP + 1876);
            c.V0 = c.A1 + 28;
            a.WriteU32(c.A1 + 24, c.V0);
            a.WriteU16(c.A1 + 4, (ushort)c.S0);
            a.WriteU16(c.A1 + 6, (ushort)c.S2);
            // The group is linked at the head of the list: its +0 takes the old head from GP+1876,
            // and GP+1876 then points to the group.
            a.WriteU32(c.A1, c.V1);
            c.V0 = a.ReadU32(c.S1);
            a.WriteU32(c.A1 + 8, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            a.WriteU32(c.A1 + 12, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            // Elements are set from the last one down: element i gets countdown i + 1 at +16 and
            // state 0 at +18. With 3 elements the countdowns are 1, 2 and 3, so they fire on
            // successive passes of func_80076098. The store after the loop covers element 0, whose
            // in-loop store the break skips. A count of zero or less sets nothing.
            c.A0 = c.S0 - 1;
            a.WriteU32(c.GP + 1876, c.A1);
            if ((int)c.A0 < 0)
            {
                a.WriteU32(c.A1 + 16, c.V0);
            }
            else
            {
                a.WriteU32(c.A1 + 16, c.V0);
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A0;
                c.A2 = c.V0 << 2;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A1 + 24);
                    c.V1 = c.A0 + 1;
                    c.V0 = c.A2 + c.V0;
                    a.WriteU16(c.V0 + 16, (ushort)c.V1);
                    c.V0 = a.ReadU32(c.A1 + 24);
                    c.A0 = c.A0 - 1;
                    c.V0 = c.A2 + c.V0;
                    c.A2 = c.A2 - 36;
                    if ((int)c.A0 < 0)
                    {
                        break;
                    }
                    a.WriteU16(c.V0 + 18, 0);
                }
                while (true);
                a.WriteU16(c.V0 + 18, 0);
            }
            // Every new group also arms record 5 through func_80075E30, which sets target 160 and
            // countdown 240.
            c.A0 = 5;
            c.RA = 2147967104;
            func_80075E30(c, m);
        }
        c.RA = a.ReadU32(c.SP + 28); // lw $ra, 0x1c($sp)
        c.S2 = a.ReadU32(c.SP + 24); // lw $s2, 0x18($sp)
        c.S1 = a.ReadU32(c.SP + 20); // lw $s1, 0x14($sp)
        c.S0 = a.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Runs one pass over the group list headed at GP+1876, unlinking and freeing groups that have
    /// no element with a nonnegative state at +18. If the list is still nonempty afterwards, it
    /// adds 1 to a word reached through GP+1896. It always ends by calling func_8007729C with 38.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80076098(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72;
        a.WriteU32(c.SP + 44, c.S1); // sw $s1, 0x2c($sp)
        c.S1 = a.ReadU32(c.GP + 1876);
        a.WriteU32(c.SP + 60, c.S5); // sw $s5, 0x3c($sp)
        // S5 holds the address of the link word that is rewritten when the current group is
        // removed. It starts at 0x800F0000-8920 and afterwards points to the previous kept group,
        // whose link is at +0.
        c.S5 = (uint)(2148466688L); // lui $s5, 0x800f
        c.S5 = c.S5 - 8920; // addiu $s5, $s5, -0x22d8
        a.WriteU32(c.SP + 68, c.RA); // sw $ra, 0x44($sp)
        a.WriteU32(c.SP + 64, c.S6); // sw $s6, 0x40($sp)
        a.WriteU32(c.SP + 56, c.S4); // sw $s4, 0x38($sp)
        a.WriteU32(c.SP + 52, c.S3); // sw $s3, 0x34($sp)
        a.WriteU32(c.SP + 48, c.S2); // sw $s2, 0x30($sp)
        if (c.S1 == 0)
        {
            a.WriteU32(c.SP + 40, c.S0); // sw $s0, 0x28($sp)
        }
        else
        {
            a.WriteU32(c.SP + 40, c.S0); // sw $s0, 0x28($sp)
            c.V0 = (uint)(2148466688L); // lui $v0, 0x800f
            // S6 is the same fixed base as S1 in func_80075B2C; a nonzero word at S6+12 pauses
            // element countdowns.
            c.S6 = c.V0 - 4508; // addiu $s6, $v0, -0x119c
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // S3 is the element count from +4 and S2 the current element. S0 is element + 28,
                // so S0-12 is the countdown (+16) and S0-10 the state (+18), while S0-6, S0-2,
                // S0+2 and S0+6 reach +22, +26, +30 and +34.
                c.S3 = a.ReadU16(c.S1 + 4);
                c.S3 = (uint)((int)(short)c.S3);
                c.S2 = a.ReadU32(c.S1 + 24);
                // S4 counts elements whose state is not negative and decides below whether the
                // group survives.
                if ((int)c.S3 <= 0)
                {
                    c.S4 = 0;
                }
                else
                {
                    c.S4 = 0;
                    c.S0 = c.S2 + 28;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.S0 - 10);
                        c.V0 = (uint)((int)(short)c.V0);
                        // An element with a negative state has finished, so it is neither counted
                        // nor updated.
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = a.ReadU32(c.S6 + 12);
                            if (c.V0 != 0)
                            {
                                c.S4 = c.S4 + 1;
                            }
                            else
                            {
                                c.S4 = c.S4 + 1;
                                // A positive countdown is decremented, and while it stays nonzero
                                // the element is left alone. At zero, func_800A43B8's result
                                // jitters the group's words at +8, +12 and +16 into a vector at
                                // SP+24. The first gets bits 0-4 minus 16, the second the value
                                // shifted right by 11, unmasked, minus 16, and the third bits 7-11
                                // minus 16. func_800791C4 then gets the element, a fixed address
                                // and that vector.
                                c.V0 = a.ReadU16(c.S0 - 12);
                                c.V1 = a.ReadU16(c.S0 - 12);
                                c.V0 = (uint)((int)(short)c.V0);
                                if ((int)c.V0 <= 0)
                                {
                                    c.V0 = c.V1 - 1;
                                }
                                else
                                {
                                    c.V0 = c.V1 - 1;
                                    a.WriteU16(c.S0 - 12, (ushort)c.V0);
                                    c.V0 = c.V0 << 16;
                                    if (c.V0 != 0)
                                    {
                                        goto L1;
                                    }
                                    c.RA = 2147967280;
                                    func_800A43B8(c, m);
                                    c.A3 = c.V0;
                                    c.A0 = c.S2;
                                    c.A1 = (uint)(2148401152L); // lui $a1, 0x800f
                                    c.A1 = c.A1 - 9976; // addiu $a1, $a1, -0x26f8
                                    c.A2 = c.SP + 24;
                                    c.V0 = a.ReadU32(c.S1 + 8);
                                    c.V1 = c.A3 & 31;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 - 16;
                                    a.WriteU32(c.SP + 24, c.V0);
                                    c.V0 = a.ReadU32(c.S1 + 12);
                                    c.V1 = (uint)((int)c.A3 >> 11);
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 - 16;
                                    c.V1 = (uint)((int)c.A3 >> 7);
                                    a.WriteU32(c.SP + 28, c.V0);
                                    c.V0 = a.ReadU32(c.S1 + 16);
                                    c.V1 = c.V1 & 31;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 - 16;
                                    a.WriteU32(c.SP + 32, c.V0);
                                    c.RA = 2147967368;
                                    func_800791C4(c, m);
                                    goto L0;
                                }
                                // Once the countdown is at zero or below, func_800792E0 runs on
                                // the element every pass. If it leaves the state negative, the
                                // group's halfword at +6 is added to the halfword at +280 of
                                // GP+1384's block. Later passes skip negative states, so this
                                // addition happens once per element.
                                c.A0 = c.S2;
                                c.RA = 2147967384;
                                func_800792E0(c, m);
                                c.V0 = a.ReadU16(c.S0 - 10);
                                c.V0 = (uint)((int)(short)c.V0);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = a.ReadU32(c.GP + 1384);
                                    c.A0 = a.ReadU16(c.S1 + 6);
                                    c.V1 = a.ReadU16(c.V0 + 280);
                                    c.V1 = c.V1 + c.A0;
                                    a.WriteU16(c.V0 + 280, (ushort)c.V1);
                                }
                            }
                            L0:
                            ;
                            c.V0 = a.ReadU16(c.S0 - 12);
                            c.V0 = (uint)((int)(short)c.V0);
                            // Every element with a zero countdown and a nonnegative state goes to
                            // func_80077904 on each pass, the firing pass included. The arguments
                            // are A0 = +22, A1 = +26, A2 = (+30 * 7) >> 11 and A3 = (+30 * 5) >>
                            // 11. The stack slots get 3739 at SP+16 and +34 copied into the low
                            // three bytes at SP+20; +30 = 4096 gives A2 = 14 and A3 = 10.
                            if ((int)c.V0 > 0)
                            {
                                c.V0 = 3739;
                            }
                            else
                            {
                                c.V0 = 3739;
                                c.A3 = a.ReadU16(c.S0 + 6);
                                c.A0 = a.ReadU16(c.S0 - 6);
                                c.A1 = a.ReadU16(c.S0 - 2);
                                c.T0 = a.ReadU16(c.S0 + 2);
                                a.WriteU32(c.SP + 16, c.V0);
                                c.A3 = (uint)((int)(short)c.A3);
                                c.V0 = c.A3 << 16;
                                c.V1 = c.A3 << 8;
                                c.V0 = c.V0 | c.V1;
                                c.A3 = c.A3 | c.V0;
                                c.A0 = (uint)((int)(short)c.A0);
                                c.A1 = (uint)((int)(short)c.A1);
                                c.T0 = (uint)((int)(short)c.T0);
                                c.A2 = c.T0 << 3;
                                c.A2 = c.A2 - c.T0;
                                c.A2 = (uint)((int)c.A2 >> 11);
                                a.WriteU32(c.SP + 20, c.A3);
                                c.A3 = c.T0 << 2;
                                c.A3 = c.A3 + c.T0;
                                c.A3 = (uint)((int)c.A3 >> 11);
                                c.RA = 2147967508;
                                func_80077904(c, m);
                            }
                        }
                        L1:
                        ;
                        // S0 and the element pointer S2 both advance by 36 per element.
                        c.S3 = c.S3 - 1;
                        c.S0 = c.S0 + 36;
                        if ((int)c.S3 <= 0)
                        {
                            break;
                        }
                        c.S2 = c.S2 + 36;
                    }
                    c.S2 = c.S2 + 36;
                }
                // A group with no live element is unlinked by storing its next pointer through S5
                // and freed with func_800A42B4. The walk then continues from that stored pointer
                // with S5 unchanged; a group with a live element becomes the new S5.
                if (c.S4 != 0)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.V0 = a.ReadU32(c.S1);
                    a.WriteU32(c.S5, c.V0);
                    c.RA = 2147967544;
                    func_800A42B4(c, m);
                    c.S1 = a.ReadU32(c.S5);
                    continue;
                }
                c.S5 = c.S1;
                c.S1 = a.ReadU32(c.S1);
            }
            while (c.S1 != 0);
        }
        // After the walk, a nonempty list adds 1 to the word 12 bytes past GP+1896's cursor.
        // func_80075B2C leaves that cursor 280 bytes past its first record.
        c.V0 = a.ReadU32(c.GP + 1876);
        if (c.V0 != 0)
        {
            c.V1 = a.ReadU32(c.GP + 1896);
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = c.V0 + 1;
            a.WriteU32(c.V1 + 12, c.V0);
        }
        // func_8007729C is called with 38 on every pass, whether or not any group exists.
        c.A0 = 38;
        c.RA = 2147967624;
        func_8007729C(c, m);
        c.RA = a.ReadU32(c.SP + 68); // lw $ra, 0x44($sp)
        c.S6 = a.ReadU32(c.SP + 64); // lw $s6, 0x40($sp)
        c.S5 = a.ReadU32(c.SP + 60); // lw $s5, 0x3c($sp)
        c.S4 = a.ReadU32(c.SP + 56); // lw $s4, 0x38($sp)
        c.S3 = a.ReadU32(c.SP + 52); // lw $s3, 0x34($sp)
        c.S2 = a.ReadU32(c.SP + 48); // lw $s2, 0x30($sp)
        c.S1 = a.ReadU32(c.SP + 44); // lw $s1, 0x2c($sp)
        c.S0 = a.ReadU32(c.SP + 40); // lw $s0, 0x28($sp)
        c.SP = c.SP + 72;
    }
}
