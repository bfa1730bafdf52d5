/*
 * These methods drive a shared game object through MIPS-style registers in the CPU context and a
 * flat memory image, and most reach that object through the pointer stored at offset 164 of a
 * fixed base. Most carve a stack frame from SP, save RA and any S registers they change, pass
 * arguments in A0 to A3 (and in stack slots from SP+16), call other routines, then restore the
 * registers. Four methods return 0 in V0. func_80010FD8 steps a state word from 0 through 3 using
 * a countdown. func_8001168C counts down the halfword at offset 98 that func_8001154C tests for a
 * negative value. func_80011260_dc and func_80011298_dc allocate no frame and rely on the caller
 * having built a 64-byte frame laid out like func_800110A8's.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Advances a small state machine in the object whose pointer sits at offset 76 of a fixed
    /// record, but only while the byte at offset 9 of that record is nonzero. The word at S0+1356
    /// is the state: 0 calls func_80031B6C and arms a countdown, 1 counts down and then calls
    /// func_8003226C, 2 waits until a global word equals 8, and 3 or any other value does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FD8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The 24-byte frame holds RA and S0, because the calls below may overwrite both.
        c.SP = c.SP - 24;
        c.V0 = 2148466688;
        // A0 keeps this record address through every branch, so the state-2 branch can still clear
        // the flag byte at offset 9.
        c.A0 = c.V0 - 5844;
        mem.WriteU32(c.SP + 20, (uint)c.RA);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        c.V0 = mem.ReadU8(c.A0 + 9);
        c.S0 = mem.ReadU32(c.A0 + 76);
        // When the flag byte is zero, nothing is read from S0's object and no state changes. A1 is
        // set to 1 on either path.
        if (c.V0 == 0)
        {
            c.A1 = 1;
        }
        else
        {
            c.A1 = 1;
            c.V1 = mem.ReadU32(c.S0 + 1356);
            if (c.V1 == c.A1)
            {
                c.V0 = mem.ReadU16(c.S0 + 1352);
                // Worked example: state 0 stores 2, so the first pass here writes 1 and returns,
                // and the second pass writes 0 and moves on to state 2.
                c.V0 = c.V0 - 1;
                mem.WriteU16(c.S0 + 1352, (ushort)c.V0);
                // Shifting left by 16 and testing as signed reads the decremented halfword as a
                // signed short, so a stored 0 that wraps to 65535 also counts as finished.
                c.V0 = c.V0 << 16;
                if ((int)c.V0 <= 0)
                {
                    c.RA = 2147553380;
                    MediEvil_game.func_8003226C(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 1356);
                    // The state is incremented rather than set, which moves it from 1 to 2.
                    c.V0 = c.V0 + 1;
                    mem.WriteU32(c.S0 + 1356, (uint)c.V0);
                }
            }
            else if (c.V1 == 0)
            {
                // State 0 calls func_80031B6C with A0 at a fixed address and A1 = 1, then arms the
                // countdown at 2 and moves to state 1.
                c.V0 = 2;
                c.A0 = 2147614720;
                c.A0 = c.A0 - 13696;
                c.RA = 2147553328;
                MediEvil_game.func_80031B6C(c, m);
                c.V0 = mem.ReadU32(c.S0 + 1356);
                c.V1 = 2;
                // The countdown is written after the call returns, so it replaces anything
                // func_80031B6C stored at S0+1352.
                mem.WriteU16(c.S0 + 1352, (ushort)c.V1);
                c.V0 = c.V0 + 1;
                mem.WriteU32(c.S0 + 1356, (uint)c.V0);
            }
            else
            {
                c.V0 = 2;
                // State 2 finishes only when the global word read next equals 8. Any other value
                // leaves the state at 2 for a later call.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148466688;
                    c.V1 = mem.ReadU32(c.V0 - 4360);
                    c.V0 = 8;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 3;
                    }
                    else
                    {
                        c.V0 = 3;
                        // Finishing sets state 3 and clears the enabling flag byte, so later calls
                        // return at once. It also stores 1 into another global word.
                        mem.WriteU32(c.S0 + 1356, (uint)c.V0);
                        c.V0 = 2148466688;
                        mem.WriteU8(c.A0 + 9, (byte)0);
                        mem.WriteU32(c.V0 - 9200, (uint)c.A1);
                    }
                }
                else
                {
                    c.V0 = 2148466688;
                }
            }
        }
        // RA and S0 are restored on every path, including the paths that change nothing.
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Fills the object at offset 144 of the shared object (S1) from the one at offset 12 (S0) and
    /// calls four routines. It then sets or clears bit 0 in five bytes reached through a pointer
    /// chain, depending on whether the copied count is positive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110A8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The 64-byte frame holds RA, S2, S1 and S0 at offsets 60 to 48, outgoing extra arguments
        // at 16 to 36, and a three-halfword block at 40 to 44.
        c.SP = c.SP - 64;
        mem.WriteU32(c.SP + 56, (uint)c.S2);
        // S2 keeps the fixed base, so the shared object pointer at S2+164 can be re-read after
        // each call.
        c.S2 = 528482304;
        c.V0 = mem.ReadU32(c.S2 + 164);
        mem.WriteU32(c.SP + 60, (uint)c.RA);
        mem.WriteU32(c.SP + 52, (uint)c.S1);
        mem.WriteU32(c.SP + 48, (uint)c.S0);
        c.S1 = mem.ReadU32(c.V0 + 144);
        c.S0 = mem.ReadU32(c.V0 + 12);
        c.RA = 2147553492;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 2147553504;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = mem.ReadU32(c.S2 + 164);
        c.V1 = mem.ReadU32(c.S0 + 48);
        // S1+44 is set to all ones and S1+48 receives the word at S0+48. The sign of that copy
        // picks the branch at the end.
        c.V0 = uint.MaxValue;
        mem.WriteU32(c.S1 + 44, (uint)c.V0);
        mem.WriteU32(c.S1 + 48, (uint)c.V1);
        c.V1 = mem.ReadU32(c.A0 + 8);
        c.V0 = mem.ReadU32(c.V1 + 100);
        // Stack slots from SP+16 carry the fifth and later arguments of func_8003C344, per the
        // MIPS calling convention. They are a word from offset 100 of the object at offset 8 of
        // the shared object, three sign-extended halfwords from its offsets 94, 96 and 98, a byte
        // from offset 90, and S1.
        mem.WriteU32(c.SP + 16, (uint)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 94);
        c.A1 = 0;
        mem.WriteU32(c.SP + 20, (uint)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 96);
        c.A2 = c.A1;
        mem.WriteU32(c.SP + 24, (uint)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 98);
        c.A3 = c.A1;
        mem.WriteU32(c.SP + 28, (uint)c.V0);
        c.V0 = mem.ReadU8(c.V1 + 90);
        // func_8003C344 receives A0 = 4 and zero in A1, A2 and A3.
        c.A0 = 4;
        mem.WriteU32(c.SP + 36, (uint)c.S1);
        mem.WriteU32(c.SP + 32, (uint)c.V0);
        c.RA = 2147553600;
        MediEvil_game.func_8003C344(c, m);
        // A0 points at three halfwords on the stack: 0, 0, and the halfword at S1+48 shifted left
        // by 5. A count of 3 therefore gives 96, truncated to 16 bits.
        c.A0 = c.SP + 40;
        mem.WriteU16(c.SP + 40, (ushort)0);
        mem.WriteU16(c.SP + 42, (ushort)0);
        c.V0 = mem.ReadU16(c.S1 + 48);
        c.A1 = c.S1 + 52;
        c.V0 = c.V0 << 5;
        mem.WriteU16(c.SP + 44, (ushort)c.V0);
        c.RA = 2147553632;
        MediEvil_game.func_800A7A3C(c, m);
        c.V0 = mem.ReadU32(c.S1 + 48);
        // Signed test: a positive count clears bit 0 of byte 4 and sets bit 0 of bytes 3 down to
        // 0, while zero or a negative count does the reverse.
        if ((int)c.V0 > 0)
        {
            // The chain from the shared object through offsets 116, 4, 32 and 20 is walked again
            // before each byte, so every byte update starts from a fresh read of the chain.
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 4);
            c.V0 = c.V0 & 254;
            mem.WriteU8(c.V1 + 4, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 3);
            c.V0 = c.V0 | 1;
            mem.WriteU8(c.V1 + 3, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 2);
            c.V0 = c.V0 | 1;
            mem.WriteU8(c.V1 + 2, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 | 1;
            mem.WriteU8(c.V1 + 1, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            // Byte 0 is only read and changed here. It is stored after the branches join, with V1
            // holding its address and V0 its new value.
            c.V0 = mem.ReadU8(c.V1);
            c.V0 = c.V0 | 1;
        }
        else
        {
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 4);
            c.V0 = c.V0 | 1;
            mem.WriteU8(c.V1 + 4, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 3);
            c.V0 = c.V0 & 254;
            mem.WriteU8(c.V1 + 3, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 2);
            c.V0 = c.V0 & 254;
            mem.WriteU8(c.V1 + 2, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1 + 1);
            c.V0 = c.V0 & 254;
            mem.WriteU8(c.V1 + 1, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0 + 116);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = mem.ReadU32(c.V0 + 20);
            c.V0 = mem.ReadU8(c.V1);
            c.V0 = c.V0 & 254;
        }
        mem.WriteU8(c.V1, (byte)c.V0);
        c.RA = mem.ReadU32(c.SP + 60);
        c.S2 = mem.ReadU32(c.SP + 56);
        c.S1 = mem.ReadU32(c.SP + 52);
        c.S0 = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Sets bit 0 of byte 0 in the same byte array and then releases a 64-byte frame, repeating the
    /// last steps of the positive branch of func_800110A8. It allocates nothing: V0 must already
    /// hold the pointer reached through offset 116 of the shared object, and SP must point at a
    /// frame holding RA, S2, S1 and S0 at offsets 60, 56, 52 and 48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1);
        c.V0 = c.V0 | 1;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.RA = mem.ReadU32(c.SP + 60);
        c.S2 = mem.ReadU32(c.SP + 56);
        c.S1 = mem.ReadU32(c.SP + 52);
        c.S0 = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
        return;
    }

    /// <summary>
    /// Repeats the non-positive branch of func_800110A8 from its first store: sets bit 0 of byte 4
    /// and clears bit 0 of bytes 3 to 0. V0 must hold the chain pointer one step past offset 4, S2
    /// must hold the fixed base for the later re-reads, and SP must point at the 64-byte frame this
    /// method releases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1 + 4);
        c.V0 = c.V0 | 1;
        mem.WriteU8(c.V1 + 4, (byte)c.V0);
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.V0 = mem.ReadU32(c.V0 + 116);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1 + 3);
        c.V0 = c.V0 & 254;
        mem.WriteU8(c.V1 + 3, (byte)c.V0);
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.V0 = mem.ReadU32(c.V0 + 116);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1 + 2);
        c.V0 = c.V0 & 254;
        mem.WriteU8(c.V1 + 2, (byte)c.V0);
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.V0 = mem.ReadU32(c.V0 + 116);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1 + 1);
        c.V0 = c.V0 & 254;
        mem.WriteU8(c.V1 + 1, (byte)c.V0);
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.V0 = mem.ReadU32(c.V0 + 116);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1);
        c.V0 = c.V0 & 254;
        mem.WriteU8(c.V1, (byte)c.V0);
        c.RA = mem.ReadU32(c.SP + 60);
        c.S2 = mem.ReadU32(c.SP + 56);
        c.S1 = mem.ReadU32(c.SP + 52);
        c.S0 = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
        return;
    }

    /// <summary>
    /// Reads the count at offset 48 of the object at offset 144 of the shared object. When the
    /// count is neither 0 nor 3, runs a four-pass loop with the index going from 1 to 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800113B4_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 528482304;
        c.V0 = mem.ReadU32(c.A0 + 164);
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 28, (uint)c.RA);
        mem.WriteU32(c.SP + 24, (uint)c.S2);
        mem.WriteU32(c.SP + 20, (uint)c.S1);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        c.S1 = mem.ReadU32(c.V0 + 144);
        c.V1 = mem.ReadU32(c.S1 + 48);
        if (c.V1 == 0)
        {
            c.V0 = 3;
        }
        else
        {
            c.V0 = 3;
            if (c.V1 == c.V0)
            {
                c.S0 = 1;
            }
            else
            {
                c.S0 = 1;
                // S2 keeps the fixed base so the shared pointer can be re-read on each pass, since
                // the calls overwrite A0.
                c.S2 = c.A0;
                do
                {
                    // Services pending interrupts on each pass of the loop.
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S2 + 164);
                    // Passes the index masked to 16 bits, with A2 = 1. func_8003B394's result in
                    // V0 then goes to func_800A4CFC together with S1+52.
                    c.A1 = c.S0 & 65535;
                    c.S0 = c.S0 + 1;
                    c.A2 = 1;
                    c.RA = 2147554312;
                    MediEvil_game.func_8003B394(c, m);
                    c.A0 = c.V0;
                    c.A1 = c.S1 + 52;
                    c.RA = 2147554324;
                    MediEvil_game.func_800A4CFC(c, m);
                    // S0 is incremented before this test, so the calls see 1, 2, 3 and 4, and the
                    // loop stops when S0 reaches 5. The count at S1+48 decides whether the loop
                    // runs, not how many passes it makes.
                    c.V0 = (uint)(c.S0 < 5 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Dispatches on the first halfword of a record whose pointer is held at a fixed global
    /// address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011438(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.A1 = mem.ReadU32(c.V0 - 9432);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        c.V1 = mem.ReadU16(c.A1);
        c.V0 = 1;
        // Type 1 calls func_800458E8 only when the halfword at offset 4 of the object at offset 12
        // of the record's second word equals 11. It passes that word in A0 and the record's third
        // word in A1; otherwise nothing is called.
        if (c.V1 == c.V0)
        {
            c.A0 = mem.ReadU32(c.A1 + 4);
            c.V0 = mem.ReadU32(c.A0 + 12);
            c.V1 = mem.ReadU16(c.V0 + 4);
            c.V0 = 11;
            if (c.V1 == c.V0)
            {
                c.A1 = mem.ReadU32(c.A1 + 8);
                c.RA = 2147554436;
                MediEvil_game.func_800458E8(c, m);
            }
        }
        else
        {
            // Any other type calls func_80047210 with A1 set to the record pointer and A0 left as
            // the caller passed it.
            c.RA = 2147554452;
            MediEvil_game.func_80047210(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Passes the object at offset 144 of the shared object to func_8003C3F4 in A0. The other
    /// argument registers pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800114A4_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        c.A0 = mem.ReadU32(c.V0 + 144);
        c.RA = 2147554496;
        MediEvil_game.func_8003C3F4(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Makes up to two calls to func_80046D74 with A1 = 1, then returns 0. The call with A0 = 3
    /// needs the byte at offset 6 of the object at offset 12 to be 1 and func_80048DB8 to return
    /// nonzero. The call with A0 = 11 needs the signed count at S0+48 to be at least 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800114D0_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304;
        c.A3 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 20, (uint)c.RA);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        c.V0 = mem.ReadU32(c.A3 + 12);
        c.V1 = 1;
        c.V0 = mem.ReadU8(c.V0 + 6);
        c.S0 = mem.ReadU32(c.A3 + 144);
        if (c.V0 != c.V1)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.A1 = c.S0;
            // A2 and A3 point inside the shared object, at offsets 16 and 36. A3 can be reused
            // here because the shared pointer is not needed after this call.
            c.A2 = c.A3 + 16;
            c.A3 = c.A3 + 36;
            c.RA = 2147554572;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 == 0)
            {
                c.A0 = 3;
            }
            else
            {
                c.A0 = 3;
                c.A1 = 1;
                c.RA = 2147554588;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.V0 = mem.ReadU32(c.S0 + 48);
        // Signed compare: a count of 2 or a negative count skips the call, while 3 or more makes
        // it.
        c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = 11;
        }
        else
        {
            c.A0 = 11;
            c.A1 = 1;
            c.RA = 2147554616;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// When the signed halfword at offset 98 of the shared object is negative, sets bit 15 in the
    /// word at offset 76 and calls func_80046D74 with A0 = 7 and A1 = 1. Always returns 0.
    /// func_8001168C is what drives that halfword below zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001154C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304;
        c.V1 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        // The halfword is sign-extended, so a stored 65535 reads as -1 and takes the call branch.
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 98);
        if ((int)c.V0 >= 0)
        {
            c.A0 = 7;
        }
        else
        {
            c.A0 = 7;
            c.V0 = mem.ReadU32(c.V1 + 76);
            c.A1 = 1;
            c.V0 = c.V0 | 32768;
            mem.WriteU32(c.V1 + 76, (uint)c.V0);
            c.RA = 2147554688;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls func_800485EC with three words of the shared object, the one at offset 40 lowered by
    /// 50. It then adds three halfword steps from the object at offset 144 to three 12-bit fields
    /// of the object at offset 128 and sets bit 17 in that object's first word. It calls
    /// func_8004847C when offset 40 is more than 1000 from a reference value, and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011590_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 24, (uint)c.S2);
        c.S2 = 528482304;
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.A3 = 1;
        mem.WriteU32(c.SP + 28, (uint)c.RA);
        mem.WriteU32(c.SP + 20, (uint)c.S1);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        c.A1 = mem.ReadU32(c.V0 + 40);
        c.A0 = mem.ReadU32(c.V0 + 36);
        c.S1 = mem.ReadU32(c.V0 + 144);
        c.A2 = mem.ReadU32(c.V0 + 44);
        c.S0 = mem.ReadU32(c.V0 + 128);
        c.A1 = c.A1 - 50;
        c.RA = 2147554764;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = mem.ReadU16(c.S0 + 64);
        c.V1 = mem.ReadU16(c.S1 + 36);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S0 + 64, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 66);
        c.V1 = mem.ReadU16(c.S1 + 38);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S0 + 66, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 64);
        c.A0 = mem.ReadU16(c.S1 + 40);
        // Each sum keeps only its low 12 bits, so the fields wrap within 0 to 4095. For example,
        // 4000 + 200 = 4200 becomes 104.
        c.V0 = c.V0 & 4095;
        mem.WriteU16(c.S0 + 64, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S0 + 0);
        c.V1 = 131072;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.S0 + 0, (uint)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 68);
        c.V1 = mem.ReadU16(c.S0 + 66);
        c.V0 = c.V0 + c.A0;
        // A0 was reused for the step at S1+40, so the shared object pointer is re-read here for
        // the distance test.
        c.A0 = mem.ReadU32(c.S2 + 164);
        c.V1 = c.V1 & 4095;
        // The unmasked sum at offset 68 is replaced by its masked value three lines later, so only
        // the masked value remains.
        mem.WriteU16(c.S0 + 68, (ushort)c.V0);
        c.V0 = c.V0 & 4095;
        mem.WriteU16(c.S0 + 66, (ushort)c.V1);
        mem.WriteU16(c.S0 + 68, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 22);
        c.V0 = mem.ReadU32(c.A0 + 40);
        c.V0 = c.V0 - c.V1;
        // Branch-free absolute value: V1 is all ones for a negative difference and zero otherwise,
        // and (x ^ V1) - V1 negates only negatives. For example, -1200 gives 1200.
        c.V1 = (uint)((int)c.V0 >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        // A difference of up to 1000 either way skips the call. At 1001 or more, func_8004847C is
        // called with A0 = the shared object and A1 = 3.
        c.V0 = (uint)((int)c.V0 < 1001 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A1 = 3;
            c.RA = 2147554928;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Decrements the halfword at offset 98 of the shared object on every call. When the value
    /// before the decrement was 0 or negative as a signed short, it also calls func_8004847C with
    /// A0 = the shared object and A1 = 3. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001168C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304;
        c.A0 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, (uint)c.RA);
        c.V0 = mem.ReadU16(c.A0 + 98);
        c.V1 = c.V0 - 1;
        // Example: a stored 1 becomes 0 without the call, while a stored 0 becomes 65535 (-1) and
        // triggers it. After that, func_8001154C sees a negative value.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 > 0)
        {
            mem.WriteU16(c.A0 + 98, (ushort)c.V1);
        }
        else
        {
            // Both branches store the decremented value before any call, so func_8004847C sees the
            // new value.
            mem.WriteU16(c.A0 + 98, (ushort)c.V1);
            c.A1 = 3;
            c.RA = 2147555004;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
        return;
    }
}
