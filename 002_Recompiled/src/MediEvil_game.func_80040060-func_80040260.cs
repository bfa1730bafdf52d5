/*
 * Drives a routine around a control block found through the record pointer at 528482304+164 and
 * the block pointer at that record's offset 140. The routine refreshes the object pointer at
 * block+0 with func_80048DB8, runs func_8004A184 or func_8004A2E0 depending on block+24, stores
 * their result back at block+24, and reports codes through func_80046D74 or func_80040028.
 * func_80040190 is the full routine, entered after func_80040188 loads V1; func_80040060 and
 * func_800400D0 run on a 32-byte frame that the caller has already pushed. The remaining methods
 * resume one of these routines at a later step and rely on registers and stack slots exactly as
 * that routine left them. Most exits restore RA and the saved S registers from the frame and pop
 * it.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

using static MediEvil_game;

public static partial class MediEvil_game
{
    /// <summary>
    /// Expects V1 to hold the address that receives V0, A0 to point at the record whose offset 140
    /// holds the control block, S0 to be set, and a 32-byte frame with RA at SP+28 and S0 at SP+24.
    /// A nonzero V0 refreshes block+8..16 and reports through func_80046D74, returning 1; a zero V0
    /// runs the path check on block+24 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040060(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        if (c.V0 == 0)
        {
            mem.WriteU32((uint)(c.V1), c.V0);
        }
        else
        {
            // The store happens on both branches; only what follows it differs.
            mem.WriteU32((uint)(c.V1), c.V0);
            // Copies the words at offsets 36, 40 and 44 of the object at block+0 into block+8, +12
            // and +16, re-reading the block pointer from A0+140 before each copy.
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 36));
            mem.WriteU32((uint)(c.V1 + 8), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 40));
            mem.WriteU32((uint)(c.V1 + 12), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 44));
            mem.WriteU32((uint)(c.V1 + 16), c.V0);
            c.RA = 0x800400BC;
            func_8004084C(c, m);
            // The result of func_8004084C becomes the first argument of func_80046D74, with 1 as
            // the second.
            c.A0 = c.V0;
            c.A1 = 1;
            c.RA = 0x800400C8;
            func_80046D74(c, m);
            c.V0 = 1;
            goto L_Epilogue;
        }
        // Path check: the block is found again from the fixed record pointer rather than from A0,
        // and its word at +24 decides whether func_8004A184 or func_8004A2E0 runs.
        c.V0 = 528482304;
        c.V0 = mem.ReadU32((uint)(c.V0 + 164));
        c.V1 = mem.ReadU32((uint)(c.V0 + 140));
        c.V0 = mem.ReadU32((uint)(c.V1 + 24));
        // A3 = block+28 is the fourth argument to whichever of the two functions runs next.
        c.A3 = (uint)(c.V1 + 28);
        if (c.V0 == 0)
        {
            // The arguments are A0 = the word at block+4 plus 36, and A1 and A2 = the words at
            // S0+104 and S0+108.
            c.A1 = mem.ReadU32((uint)(c.S0 + 104));
            c.A0 = mem.ReadU32((uint)(c.V1 + 4));
            c.A2 = mem.ReadU32((uint)(c.S0 + 108));
            c.A0 = (uint)(c.A0 + 36);
            c.RA = 0x80040108;
            func_8004A184(c, m);
            c.A0 = 528482304;
            c.A0 = mem.ReadU32((uint)(c.A0 + 164));
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            // A nonzero result is saved in block+24, so a later check of block+24 takes the
            // func_8004A2E0 branch, and this call returns 0.
            if (c.V0 != 0)
            {
                mem.WriteU32((uint)(c.V1 + 24), c.V0);
                goto L_ClearResult;
            }
            // On zero, bit 512 of the record flags at offset 104 picks the code for func_80040028:
            // flags 0x200 give 2, and flags 0 give 1. Control then leaves through func_80040028
            // without running the epilogue here.
            mem.WriteU32((uint)(c.V1 + 24), c.V0);
            c.V0 = mem.ReadU32((uint)(c.A0 + 104));
            c.V0 = (uint)(c.V0 & 512);
            if (c.V0 == 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = (uint)2;
            }
            func_80040028(c, m);
            return;
        }
        // block+24 already holds a value, so func_8004A2E0 is used instead, with 1 stored at SP+16
        // as a stack argument and A1 taken from S0+112 rather than S0+104.
        c.A0 = mem.ReadU32((uint)(c.V1 + 4));
        c.V0 = 1;
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        c.A1 = mem.ReadU32((uint)(c.S0 + 112));
        c.A2 = mem.ReadU32((uint)(c.S0 + 108));
        c.A0 = (uint)(c.A0 + 36);
        c.RA = 0x80040158;
        func_8004A2E0(c, m);
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        // The result is written to block+24 whether it is zero or not, and V0 is 0 on both exits.
        c.A0 = (uint)(c.V0 | 0);
        c.V1 = mem.ReadU32((uint)(c.V1 + 140));
        c.V0 = (uint)(0 | 0);
        if (c.A0 == 0)
        {
            mem.WriteU32((uint)(c.V1 + 24), c.A0);
            goto L_Epilogue;
        }
        mem.WriteU32((uint)(c.V1 + 24), c.A0);
        L_ClearResult:
        c.V0 = (uint)(0 | 0);
        L_Epilogue:
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// Runs the same path check as the second half of func_80040060, but hands each outcome to a
    /// separate method that continues on the same frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800400D0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = mem.ReadU32((uint)(c.V0 + 164));
        c.V1 = mem.ReadU32((uint)(c.V0 + 140));
        c.V0 = mem.ReadU32((uint)(c.V1 + 24));
        c.A3 = (uint)(c.V1 + 28);
        // A nonzero block+24 goes to func_8004013C, which uses func_8004A2E0.
        if (c.V0 != 0)
        {
            func_8004013C(c, m);
            return;
        }
        c.A1 = mem.ReadU32((uint)(c.S0 + 104));
        c.A0 = mem.ReadU32((uint)(c.V1 + 4));
        c.A2 = mem.ReadU32((uint)(c.S0 + 108));
        c.A0 = (uint)(c.A0 + 36);
        c.RA = 0x80040108;
        func_8004A184(c, m);
        c.A0 = 528482304;
        c.A0 = mem.ReadU32((uint)(c.A0 + 164));
        c.V1 = mem.ReadU32((uint)(c.A0 + 140));
        if (c.V0 != 0)
        {
            mem.WriteU32((uint)(c.V1 + 24), c.V0);
            func_80040174(c, m);
            return;
        }
        mem.WriteU32((uint)(c.V1 + 24), c.V0);
        // V0 now holds only bit 512 of the flags, which is the value func_8004012C tests.
        c.V0 = mem.ReadU32((uint)(c.A0 + 104));
        c.V0 = (uint)(c.V0 & 512);
        func_8004012C(c, m);
    }

    /// <summary>
    /// Maps V0 to the func_80040028 code: zero gives 1, and any nonzero value gives 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004012C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        if (c.V0 == 0)
        {
            c.A0 = 1;
        }
        else
        {
            c.A0 = (uint)2;
        }
        func_80040028(c, m);
    }

    /// <summary>
    /// Expects V1 to hold the control block, A3 to already be block+28 as func_800400D0 sets it,
    /// and S0 to be the record whose words at +108 and +112 are passed on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004013C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = mem.ReadU32((uint)(c.V1 + 4));
        c.V0 = 1;
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        c.A1 = mem.ReadU32((uint)(c.S0 + 112));
        c.A2 = mem.ReadU32((uint)(c.S0 + 108));
        c.A0 = (uint)(c.A0 + 36);
        c.RA = 0x80040158;
        func_8004A2E0(c, m);
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        // Both outcomes write the result to block+24 and return V0 = 0 through func_80040178.
        c.A0 = (uint)(c.V0 | 0);
        c.V1 = mem.ReadU32((uint)(c.V1 + 140));
        c.V0 = (uint)(0 | 0);
        if (c.A0 == 0)
        {
            mem.WriteU32((uint)(c.V1 + 24), c.A0);
            func_80040178(c, m);
            return;
        }
        mem.WriteU32((uint)(c.V1 + 24), c.A0);
        c.V0 = (uint)(0 | 0);
        func_80040178(c, m);
    }

    /// <summary>
    /// Clears V0 so the caller sees 0, then pops the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040174(CpuContext c, IMemory m)
    {
        c.V0 = (uint)(0 | 0);
        func_80040178(c, m);
    }

    /// <summary>
    /// Shared exit for the 32-byte frame: RA comes from SP+28 and S0 from SP+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040178(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// Loads the record pointer from 528482304+164 into V1, which is the input func_80040190
    /// expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040188(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        func_80040190(c, m);
    }

    /// <summary>
    /// Runs the full routine on the record in V1. It returns V0 = 1 only after reporting code 5,
    /// and 0 on every other exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040190(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Pushes a 40-byte frame with RA at +32, S1 at +28 and S0 at +24; func_80040240 and
        // func_80040260 restore from the same offsets.
        c.SP = (uint)(c.SP - 40);
        mem.WriteU32((uint)(c.SP + 32), c.RA);
        mem.WriteU32((uint)(c.SP + 28), c.S1);
        mem.WriteU32((uint)(c.SP + 24), c.S0);
        // S0 is the pointer at record+8; its words at +104, +108 and +112 become arguments to
        // func_8004A184 or func_8004A2E0.
        c.V0 = mem.ReadU32((uint)(c.V1 + 104));
        c.S0 = mem.ReadU32((uint)(c.V1 + 8));
        c.V0 = (uint)(c.V0 & 4096);
        // S1 picks the three-word source passed later as A0. With flag 4096 set it is the copy at
        // block+8, which is refreshed further down. Otherwise it is offset 36 of the object at
        // block+0, taken before func_80048DB8 replaces that pointer.
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32((uint)(c.V1 + 140));
            c.S1 = (uint)(c.V0 + 8);
        }
        else
        {
            c.V0 = mem.ReadU32((uint)(c.V1 + 140));
            c.V0 = mem.ReadU32((uint)(c.V0));
            c.S1 = (uint)(c.V0 + 36);
        }
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        c.V0 = mem.ReadU32((uint)(c.V1 + 104));
        c.V0 = (uint)(c.V0 & 2048);
        // Resets only when flag 2048 is set and the signed halfword at record+98 is negative:
        // 0xFFFF reads as -1 and resets, while 0x7FFF does not.
        if (c.V0 == 0)
        {
            goto L_FindTarget;
        }
        c.V0 = (uint)(short)mem.ReadU16((uint)(c.V1 + 98));
        if ((int)c.V0 >= 0)
        {
            goto L_FindTarget;
        }
        // Reports code 2 with a second argument of 1 and returns 0. L_CheckPath also jumps here,
        // replacing the 5 it had loaded into A0.
        L_Reset:
        Interrupts.Poll(c, m);
        c.A0 = (uint)2;
        c.A1 = 1;
        c.RA = 0x80040210;
        func_80046D74(c, m);
        c.V0 = 0;
        goto L_Epilogue;
        L_FindTarget:
        c.A3 = 528482304;
        c.A3 = mem.ReadU32((uint)(c.A3 + 164));
        c.A0 = (uint)(0 | 0);
        c.A2 = (uint)(c.A3 + 16);
        c.A1 = mem.ReadU32((uint)(c.A3 + 140));
        c.A3 = (uint)(c.A3 + 36);
        c.A1 = (uint)(c.A1 + 40);
        c.RA = 0x80040238;
        func_80048DB8(c, m);
        c.A0 = 528482304;
        c.A0 = mem.ReadU32((uint)(c.A0 + 164));
        c.V1 = mem.ReadU32((uint)(c.A0 + 140));
        mem.WriteU32((uint)(c.V1), c.V0);
        // A zero result is handled by flags 4096, 8192 and 16384 at record+104; the mask 20480
        // covers 4096 and 16384 together.
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32((uint)(c.A0 + 104));
            c.V0 = (uint)(c.V1 & 20480);
            if (c.V0 == 0)
            {
                // If neither 4096 nor 16384 is set, the routine reports code 2 when 8192 is set
                // and 1 otherwise, then goes to L_CheckPath with block+0 still zero.
                c.V0 = (uint)(c.V1 & 8192);
                if (c.V0 == 0)
                {
                    c.A0 = 1;
                }
                else
                {
                    c.A0 = (uint)2;
                }
                c.A1 = 1;
                c.RA = 0x8004027C;
                func_80046D74(c, m);
                goto L_CheckPath;
            }
            // With only 4096 set, for example flags 0x1000, this test fails and L_CheckPath runs
            // without refreshing block+8..16.
            c.V0 = (uint)(c.V1 & 16384);
            if (c.V0 == 0)
            {
                goto L_CheckPath;
            }
            // With 16384 set, the pointer at offset 1328 of the object at GP+1384 replaces
            // block+0, but only if its signed byte at +54 is zero or more.
            c.V0 = mem.ReadU32((uint)(c.GP + 1384));
            c.V1 = mem.ReadU32((uint)(c.V0 + 1328));
            c.V0 = (uint)(sbyte)mem.ReadU8((uint)(c.V1 + 54));
            if ((int)c.V0 < 0)
            {
                goto L_CheckPath;
            }
            c.V0 = mem.ReadU32((uint)(c.A0 + 140));
            mem.WriteU32((uint)(c.V0), c.V1);
        }
        // Reached with block+0 nonzero. Under flag 4096 the object's words at 36, 40 and 44 are
        // copied to block+8, +12 and +16, which is where S1 points.
        c.V0 = mem.ReadU32((uint)(c.A0 + 104));
        c.V0 = (uint)(c.V0 & 4096);
        if (c.V0 != 0)
        {
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 36));
            mem.WriteU32((uint)(c.V1 + 8), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 40));
            mem.WriteU32((uint)(c.V1 + 12), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 44));
            mem.WriteU32((uint)(c.V1 + 16), c.V0);
        }
        // Makes the same split on block+24 as func_80040060, now with S1 as the first argument and
        // A3 = block+28.
        L_CheckPath:
        c.V0 = 528482304;
        c.V0 = mem.ReadU32((uint)(c.V0 + 164));
        c.A3 = mem.ReadU32((uint)(c.V0 + 140));
        c.V0 = mem.ReadU32((uint)(c.A3 + 24));
        c.A0 = (uint)(c.S1);
        if (c.V0 == 0)
        {
            c.A1 = mem.ReadU32((uint)(c.S0 + 104));
            c.A2 = mem.ReadU32((uint)(c.S0 + 108));
            c.A3 = (uint)(c.A3 + 28);
            c.RA = 0x80040354;
            func_8004A184(c, m);
            c.A0 = 528482304;
            c.A0 = mem.ReadU32((uint)(c.A0 + 164));
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            // The result is stored in block+24 before it is tested; a nonzero result ends with V0
            // = 0.
            mem.WriteU32((uint)(c.V1 + 24), c.V0);
            if (c.V0 != 0)
            {
                goto L_ClearResult;
            }
            // On a zero result, a zero block+0 falls to L_Reset and reports code 2; otherwise code
            // 5 is reported and the routine returns 1.
            c.V0 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V0));
            c.A0 = (uint)5;
            if (c.V0 == 0)
            {
                goto L_Reset;
            }
            c.A1 = 1;
            c.RA = 0x8004038C;
            func_80046D74(c, m);
            c.V0 = 1;
            goto L_Epilogue;
        }
        // Here 1025 at SP+16 is the stack argument, where func_80040060 passes 1.
        c.V0 = 1025;
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        c.A1 = mem.ReadU32((uint)(c.S0 + 112));
        c.A2 = mem.ReadU32((uint)(c.S0 + 108));
        c.A3 = (uint)(c.A3 + 28);
        c.RA = 0x800403AC;
        func_8004A2E0(c, m);
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        c.A0 = (uint)(c.V0 | 0);
        c.V1 = mem.ReadU32((uint)(c.V1 + 140));
        c.V0 = (uint)(0 | 0);
        mem.WriteU32((uint)(c.V1 + 24), c.A0);
        L_ClearResult:
        c.V0 = (uint)(0 | 0);
        L_Epilogue:
        c.RA = mem.ReadU32((uint)(c.SP + 32));
        c.S1 = mem.ReadU32((uint)(c.SP + 28));
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        c.SP = (uint)(c.SP + 40);
    }

    /// <summary>
    /// Performs the reset step on its own: reports code 2 with 1, sets V0 = 0 and hands off to
    /// func_800403CC. Unlike L_Reset in func_80040190, it does not call Interrupts.Poll.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040204(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.A0 = (uint)2;
        c.A1 = 1;
        c.RA = 0x80040210;
        func_80046D74(c, m);
        c.V0 = 0;
        func_800403CC(c, m);
    }

    /// <summary>
    /// Resumes func_80040190 right after func_80048DB8: V0 holds that function's result, A0 the
    /// record, and S0, S1 and the 40-byte frame are as the routine left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040240(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = mem.ReadU32((uint)(c.A0 + 140));
        mem.WriteU32((uint)(c.V1), c.V0);
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32((uint)(c.A0 + 104));
            c.V0 = (uint)(c.V1 & 20480);
            if (c.V0 == 0)
            {
                c.V0 = (uint)(c.V1 & 8192);
                if (c.V0 == 0)
                {
                    c.A0 = 1;
                }
                else
                {
                    c.A0 = (uint)2;
                }
                c.A1 = 1;
                c.RA = 0x8004027C;
                func_80046D74(c, m);
                goto L_CheckPath;
            }
            c.V0 = (uint)(c.V1 & 16384);
            if (c.V0 == 0)
            {
                goto L_CheckPath;
            }
            c.V0 = mem.ReadU32((uint)(c.GP + 1384));
            c.V1 = mem.ReadU32((uint)(c.V0 + 1328));
            c.V0 = (uint)(sbyte)mem.ReadU8((uint)(c.V1 + 54));
            if ((int)c.V0 < 0)
            {
                goto L_CheckPath;
            }
            c.V0 = mem.ReadU32((uint)(c.A0 + 140));
            mem.WriteU32((uint)(c.V0), c.V1);
        }
        c.V0 = mem.ReadU32((uint)(c.A0 + 104));
        c.V0 = (uint)(c.V0 & 4096);
        if (c.V0 != 0)
        {
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 36));
            mem.WriteU32((uint)(c.V1 + 8), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 40));
            mem.WriteU32((uint)(c.V1 + 12), c.V0);
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V1));
            c.V0 = mem.ReadU32((uint)(c.V0 + 44));
            mem.WriteU32((uint)(c.V1 + 16), c.V0);
        }
        L_CheckPath:
        c.V0 = 528482304;
        c.V0 = mem.ReadU32((uint)(c.V0 + 164));
        c.A3 = mem.ReadU32((uint)(c.V0 + 140));
        c.V0 = mem.ReadU32((uint)(c.A3 + 24));
        c.A0 = (uint)(c.S1);
        if (c.V0 == 0)
        {
            c.A1 = mem.ReadU32((uint)(c.S0 + 104));
            c.A2 = mem.ReadU32((uint)(c.S0 + 108));
            c.A3 = (uint)(c.A3 + 28);
            c.RA = 0x80040354;
            func_8004A184(c, m);
            c.A0 = 528482304;
            c.A0 = mem.ReadU32((uint)(c.A0 + 164));
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            mem.WriteU32((uint)(c.V1 + 24), c.V0);
            if (c.V0 != 0)
            {
                goto L_ClearResult;
            }
            c.V0 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V0));
            c.A0 = (uint)5;
            // A zero block+0 sends the reset to func_80040204 instead of a local label, so this
            // method's own epilogue does not run.
            if (c.V0 == 0)
            {
                func_80040204(c, m);
                return;
            }
            c.A1 = 1;
            c.RA = 0x8004038C;
            func_80046D74(c, m);
            c.V0 = 1;
            goto L_Epilogue;
        }
        c.V0 = 1025;
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        c.A1 = mem.ReadU32((uint)(c.S0 + 112));
        c.A2 = mem.ReadU32((uint)(c.S0 + 108));
        c.A3 = (uint)(c.A3 + 28);
        c.RA = 0x800403AC;
        func_8004A2E0(c, m);
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        c.A0 = (uint)(c.V0 | 0);
        c.V1 = mem.ReadU32((uint)(c.V1 + 140));
        c.V0 = (uint)(0 | 0);
        mem.WriteU32((uint)(c.V1 + 24), c.A0);
        L_ClearResult:
        c.V0 = (uint)(0 | 0);
        L_Epilogue:
        c.RA = mem.ReadU32((uint)(c.SP + 32));
        c.S1 = mem.ReadU32((uint)(c.SP + 28));
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        c.SP = (uint)(c.SP + 40);
    }

    /// <summary>
    /// Resumes the flag handling for the case where neither 4096 nor 16384 is set; V1 holds the
    /// record flags, and S0, S1 and the frame come from func_80040190.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040260(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = (uint)(c.V1 & 16384);
        c.V0 = (uint)(c.V1 & 8192);
        // Only bit 8192 decides the code: 2 when it is set, otherwise 1.
        if (c.V0 == 0)
        {
            c.A0 = 1;
        }
        else
        {
            c.A0 = (uint)2;
        }
        c.A1 = 1;
        c.RA = 0x8004027C;
        func_80046D74(c, m);
        // Continues straight into the path check with block+0 left unchanged.
        c.V0 = 528482304;
        c.V0 = mem.ReadU32((uint)(c.V0 + 164));
        c.A3 = mem.ReadU32((uint)(c.V0 + 140));
        c.V0 = mem.ReadU32((uint)(c.A3 + 24));
        c.A0 = (uint)(c.S1);
        if (c.V0 == 0)
        {
            c.A1 = mem.ReadU32((uint)(c.S0 + 104));
            c.A2 = mem.ReadU32((uint)(c.S0 + 108));
            c.A3 = (uint)(c.A3 + 28);
            c.RA = 0x80040354;
            func_8004A184(c, m);
            c.A0 = 528482304;
            c.A0 = mem.ReadU32((uint)(c.A0 + 164));
            c.V1 = mem.ReadU32((uint)(c.A0 + 140));
            mem.WriteU32((uint)(c.V1 + 24), c.V0);
            if (c.V0 != 0)
            {
                goto L_ClearResult;
            }
            c.V0 = mem.ReadU32((uint)(c.A0 + 140));
            c.V0 = mem.ReadU32((uint)(c.V0));
            c.A0 = (uint)5;
            if (c.V0 == 0)
            {
                // As in func_80040240, a zero block+0 hands the reset to func_80040204.
                func_80040204(c, m);
                return;
            }
            c.A1 = 1;
            c.RA = 0x8004038C;
            func_80046D74(c, m);
            c.V0 = 1;
            goto L_Epilogue;
        }
        // Uses the same 1025 stack argument as the path check in func_80040190.
        c.V0 = 1025;
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        c.A1 = mem.ReadU32((uint)(c.S0 + 112));
        c.A2 = mem.ReadU32((uint)(c.S0 + 108));
        c.A3 = (uint)(c.A3 + 28);
        c.RA = 0x800403AC;
        func_8004A2E0(c, m);
        c.V1 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V1 + 164));
        c.A0 = (uint)(c.V0 | 0);
        c.V1 = mem.ReadU32((uint)(c.V1 + 140));
        c.V0 = (uint)(0 | 0);
        mem.WriteU32((uint)(c.V1 + 24), c.A0);
        L_ClearResult:
        c.V0 = (uint)(0 | 0);
        L_Epilogue:
        c.RA = mem.ReadU32((uint)(c.SP + 32));
        c.S1 = mem.ReadU32((uint)(c.SP + 28));
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        c.SP = (uint)(c.SP + 40);
    }
}
