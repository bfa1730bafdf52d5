/*
 * Each method carries out one step on the record whose address is stored at GP+0x4a8. It reads
 * operands from the entry that the record's word at +0x2c points to: a signed byte at +1, operand
 * bytes at +2, +3 and +4, and a lead byte at +0 that is tested for zero. Most methods write one
 * operand into the record (+0x1a, +0x26, +0x28 or +0x44), into the word at GP+0x48c, or into bit 0
 * of a byte table reached through GP+0x49c, and then run the same tail. That tail uses S1 and S3
 * to either advance the entry pointer by the entry's own offset or call func_80033EA8 with a
 * target index. It then either continues through func_80032F3C while S2 is positive, or flags a
 * zero lead byte, calls func_800A39D4 and releases the 0x38-byte stack frame, so S1, S2, S3 and
 * the saved registers at SP+0x20..0x30 are state shared with the callers. func_8003310C and
 * func_80033198 step the +0x1a index instead and hand on to func_800330FC, which decrements S2 and
 * goes to func_80033DE8.
 */
namespace Recompiled;

// Functions recovered by static recompilation
public static partial class MediEvil_game
{
    /// <summary>
    /// Stores the entry's operand byte at +2, sign-extended, as the halfword at +0x1a, decrements
    /// S2, then runs the shared tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032FD0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // The explicit cast throws InvalidCastException if m is any IMemory other than PSMemory.
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        // V1 holds the record address; V0 then follows +0x2c to the current entry.
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = mem.ReadU8(c.V0 + 0x2);
        // S2 is the step counter that the signed test after the tail uses to decide whether to
        // continue through func_80032F3C.
        c.S2 = c.S2 - 1;
        // Shifting left by 24 and then arithmetic right by 24 sign-extends the byte, so 0xFE
        // becomes -2 and is stored as the halfword 0xFFFE.
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        mem.WriteU16(c.V1 + 0x1a, (ushort)c.V0);
        // Shared tail: an S1 of zero means no jump is taken, and S1 is just reset to 1.
        if (c.S1 != 0)
        {
            // When S1 equals S3 the entry pointer advances in place: the halfword at +0x2a goes up
            // by one and +0x2c moves by four times the signed byte at entry offset 1, so a byte of
            // 3 moves it 12 bytes and a byte of -1 moves it back 4.
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                // Otherwise func_80033EA8 gets A0 = signed halfword +0x2a plus S1, so index 5 with
                // S1 = 2 gives 7. S1 is set to 1 afterwards.
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                // RA is loaded with the return address the callee expects before the call is made.
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        // This is a signed test, so an S2 of zero, or one that went below zero, ends the run
        // instead of continuing.
        if ((int)c.S2 > 0)
        {
            // Control passes on to func_80032F3C, and this method returns without touching the
            // stack frame.
            func_80032F3C(c, m);
            return;
        }
        // The record and entry are read again because the branch above may have moved +0x2c.
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        // A lead byte of zero at the current entry sets bit 0x8 in the flags halfword at +0x24.
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        // func_800A39D4 receives the word at GP+0x494 in A0 and the sign-extended index at +0x1a
        // in A1.
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        // Epilogue: restores RA and S0 to S3 from SP+0x20..0x30 and pops 0x38 bytes, so the stack
        // frame must already hold these saved values in this layout.
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Stores the entry's signed operand byte at +2 as a full word at GP+0x48c, so 0x80 becomes
    /// 0xFFFFFF80. S2 is left unchanged, then the shared tail runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80032FF8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V0 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
        mem.WriteU32(c.GP + 0x48c, c.V0);
        // This is the same tail as in func_80032FD0. Because S2 is untouched here, a positive S2
        // from the caller keeps the run going.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Writes 1 to +0x26 and clears S1 and S2, so the tail always takes the S1-zero path and always
    /// finishes with the epilogue rather than func_80032F3C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003301C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        // S1 is copied from S2 after S2 is cleared, so both are 0.
        c.S2 = 0;
        c.S1 = c.S2;
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = 1;
        mem.WriteU16(c.V1 + 0x26, (ushort)c.V0);
        // Not taken here because S1 was just cleared; the else branch sets S1 to 1.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        // S2 is 0, so this branch is not taken and the epilogue follows.
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Stores the negative of the unsigned operand byte at +2 times 256 into +0x28, clears S2, and
    /// then runs the shared tail, which ends with the epilogue.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033034(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = mem.ReadU8(c.V0 + 0x2);
        c.S2 = 0;
        // For example, operand 3 gives 0x300, which negates to 0xFFFFFD00, and the halfword
        // written is 0xFD00.
        c.V0 = c.V0 << 8;
        c.V0 = 0 - c.V0;
        mem.WriteU16(c.V1 + 0x28, (ushort)c.V0);
        // This tail matches func_80032FD0's; only the S1 and S3 handling depends on the caller
        // here.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        // S2 was cleared above, so control never continues through func_80032F3C from this method.
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Runs a countdown in the halfword at +0x44 and draws a new count when it is zero. It writes
    /// 0x100 into +0x28 while the count has not yet expired.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003305C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        // A zero counter means a new count must be drawn before decrementing.
        c.V0 = mem.ReadU16(c.V0 + 0x44);
        if (c.V0 == 0)
        {
            c.RA = 0x8003307C;
            // func_800A43B8 returns its value in V0, which becomes the dividend below.
            func_800A43B8(c, m);
            c.A1 = mem.ReadU32(c.GP + 0x4a8);
            c.A0 = mem.ReadU32(c.A1 + 0x2c);
            // Byte +3 is the divisor; when it is nonzero, HI receives the signed remainder.
            c.V1 = mem.ReadU8(c.A0 + 0x3);
            if (c.V1 != 0)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            // New count = unsigned byte +2 plus the remainder. With byte +2 = 10, byte +3 = 5 and
            // a returned 23, the remainder 3 gives 13.
            c.V1 = c.HI;
            c.V0 = mem.ReadU8(c.A0 + 0x2);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.A1 + 0x44, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.GP + 0x4a8);
            c.V0 = mem.ReadU16(c.V1 + 0x44);
            // If that sum is zero in its 16-bit form, the count falls back to byte +2 alone.
            if (c.V0 == 0)
            {
                c.V0 = mem.ReadU32(c.V1 + 0x2c);
                c.V0 = mem.ReadU8(c.V0 + 0x2);
                mem.WriteU16(c.V1 + 0x44, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.GP + 0x4a8);
            }
        }
        else
        {
            c.V1 = mem.ReadU32(c.GP + 0x4a8);
        }
        // The counter is decremented and the masked 16-bit result chooses the path, so a stored
        // count of 1 expires on this step.
        c.V0 = mem.ReadU16(c.V1 + 0x44);
        c.V0 = c.V0 - 1;
        mem.WriteU16(c.V1 + 0x44, (ushort)c.V0);
        c.V0 = c.V0 & 0xffff;
        // Not yet expired: +0x28 gets 0x100 and S1 and S2 are zeroed, so the tail ends with the
        // epilogue.
        if (c.V0 != 0)
        {
            c.V0 = 0x100;
            mem.WriteU16(c.V1 + 0x28, (ushort)c.V0);
            c.S2 = 0;
            c.S1 = 0;
        }
        else
        {
            // Expired: interrupts are polled and S2 is decremented, while S1 keeps the caller's
            // value for the tail.
            c.V0 = 0x100;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S2 = c.S2 - 1;
        }
        // This is the same tail as in func_80032FD0.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Decrements S2 and passes control to func_80033DE8. The index steppers below both end here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800330FC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.S2 = c.S2 - 1;
        func_80033DE8(c, m);
    }

    /// <summary>
    /// Moves the index at +0x1a one step forward with wrap-around, clears S1 unless the new index
    /// equals the entry's target, then hands on to func_800330FC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003310C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.A1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.A1 + 0x2c);
        // A0 = -1 is the marker compared with the signed operand byte.
        c.A0 = 0xffffffff;
        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
        c.V0 = mem.ReadU8(c.V0 + 0x2);
        // A target of -1 is replaced by the byte at +0x18 minus one, the last index before the
        // wrap; any other operand is used as it is.
        if (c.V1 != c.A0)
        {
            c.A1 = c.V0;
        }
        else
        {
            c.V0 = mem.ReadU8(c.A1 + 0x18);
            c.A1 = c.V0 - 1;
        }
        c.A0 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU16(c.A0 + 0x1a);
        c.V1 = mem.ReadU16(c.A0 + 0x18);
        // The incremented index is sign-extended and compared with the unsigned halfword limit at
        // +0x18. With limit 4, index 3 becomes 4, so it is reset to 0 and bit 0x8 at +0x24 is set.
        c.V0 = c.V0 + 1;
        mem.WriteU16(c.A0 + 0x1a, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (c.V0 == c.V1)
        {
            c.V0 = mem.ReadU16(c.A0 + 0x24);
            mem.WriteU16(c.A0 + 0x1a, (ushort)0);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.A0 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        // Only the low byte of the target counts here: it is sign-extended and compared with the
        // sign-extended index.
        c.V1 = c.A1 << 24;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.V1 = (uint)((int)c.V1 >> 24);
        // A match keeps S1 as the caller set it, and a mismatch clears S1 first. Both paths go
        // through func_800330FC.
        if (c.V0 == c.V1)
        {
            func_800330FC(c, m);
            return;
        }
        c.S1 = 0;
        func_800330FC(c, m);
    }

    /// <summary>
    /// Steps the +0x1a index one back, wrapping below zero to the limit at +0x18 minus one. It
    /// clears S1 unless the result equals the entry's operand byte +2, then hands on to
    /// func_800330FC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033198(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.A0 = mem.ReadU32(c.GP + 0x4a8);
        c.V1 = mem.ReadU32(c.A0 + 0x2c);
        c.V0 = mem.ReadU16(c.A0 + 0x1a);
        c.A1 = mem.ReadU8(c.V1 + 0x2);
        c.V0 = c.V0 - 1;
        mem.WriteU16(c.A0 + 0x1a, (ushort)c.V0);
        // Bit 15 of the decremented halfword is tested by shifting it into the sign bit. From 0
        // the halfword becomes 0xFFFF, so with a limit of 4 it is set to 3.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 < 0)
        {
            c.V0 = mem.ReadU16(c.A0 + 0x18);
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.A0 + 0x1a, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        // The operand byte is sign-extended for the comparison, so 0xFF matches an index of -1.
        c.V1 = c.A1 << 24;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.V1 = (uint)((int)c.V1 >> 24);
        if (c.V0 == c.V1)
        {
            func_800330FC(c, m);
            return;
        }
        c.S1 = 0;
        func_800330FC(c, m);
    }

    /// <summary>
    /// Copies the halfword at entry offset +2, which spans operand bytes +2 and +3, into +0x26. It
    /// then runs the shared tail with S1 and S2 as the caller left them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800331F0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.V1 = mem.ReadU32(c.V0 + 0x2c);
        c.V1 = mem.ReadU16(c.V1 + 0x2);
        mem.WriteU16(c.V0 + 0x26, (ushort)c.V1);
        // This is the same tail as in func_80032FD0.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Clears bit 0 of one byte in a table whose base is the word at +0x14 of the record addressed
    /// by GP+0x49c, then runs the shared tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003320C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.V1 = mem.ReadU32(c.GP + 0x49c);
        c.V0 = mem.ReadU32(c.V0 + 0x2c);
        c.V1 = mem.ReadU32(c.V1 + 0x14);
        // The index is the signed operand byte, so 0xFE addresses two bytes before the table base.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.V1);
        // Masking with 0xfe clears only bit 0 and keeps the other seven bits.
        c.V0 = c.V0 & 0xfe;
        mem.WriteU8(c.V1, (byte)c.V0);
        // This is the same tail as in func_80032FD0, with S1 and S2 coming from the caller.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Sets bit 0 of the same table byte that func_8003320C clears, chosen the same way through the
    /// signed operand at +2, then runs the shared tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003323C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.V1 = mem.ReadU32(c.GP + 0x49c);
        c.V0 = mem.ReadU32(c.V0 + 0x2c);
        c.V1 = mem.ReadU32(c.V1 + 0x14);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.V1);
        // OR with 1 sets bit 0 and leaves the other bits as they were.
        c.V0 = c.V0 | 0x1;
        mem.WriteU8(c.V1, (byte)c.V0);
        // This is the same tail as in func_80032FD0.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }

    /// <summary>
    /// Chooses S1 from a comparison and then runs the shared tail, so the entry's jump depends on a
    /// table value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003326C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x2);
        // The signed operand +2 indexes a signed byte table at record offset +0x58; for example,
        // operand 2 reads record +0x5a.
        c.V1 = c.V1 + c.V0;
        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x58);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x3);
        // If the value differs from signed byte +3, S1 = 1. If they are equal, S1 is the signed
        // byte +4, so a zero there makes the tail take no jump and just set S1 to 1.
        if (c.V1 != c.V0)
        {
            c.S1 = 1;
        }
        else
        {
            c.S1 = 1;
            c.S1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x4);
        }
        // With S1 nonzero, an S1 equal to S3 advances one entry in place, and any other value
        // reaches func_80033EA8 as an offset from the index at +0x2a.
        if (c.S1 != 0)
        {
            if (c.S1 == c.S3)
            {
                c.A0 = mem.ReadU32(c.GP + 0x4a8);
                c.V0 = mem.ReadU16(c.A0 + 0x2a);
                c.V1 = mem.ReadU32(c.A0 + 0x2c);
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2a, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2c, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x4a8);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2a);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        }
        else
        {
            c.S1 = 1;
        }
        // S2 comes unchanged from the caller here, so a positive count continues through
        // func_80032F3C.
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x4a8);
        c.V0 = mem.ReadU32(c.V1 + 0x2c);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 0x8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 0x4a8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1a);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        // This is the same epilogue as in func_80032FD0, releasing the 0x38-byte frame.
        c.RA = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2c);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x38;
    }
}
