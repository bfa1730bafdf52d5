/*
 * Per-frame routines that work on a CPU register context and emulated memory, passing arguments in
 * A0–A3 and at SP+0x10 upward and taking results from V0. func_800132A4_ac and func_80013384_ac
 * have no prologue: they fill, then pop, a 0x40-byte frame the caller built, and restore RA and
 * S0–S2 from it. A state word at 0x8001CB70, with a countdown halfword at +6 and a 12-bit phase at
 * +4, links func_8001349C_ac (which sets state 2 with a count of 60) to func_80013860 (which
 * counts it down and moves to 3). func_800137C4 packs a base word into each entry of a linked
 * list, and func_80013860 then rewrites those entries using the halfword table at 0x800E11E0,
 * which func_80013678_ac also reads.
 */
namespace Recompiled;

public static partial class MediEvil_ac
{
    /// <summary>
    /// Works inside a frame its caller already set up: it writes only below SP+0x30 and ends by
    /// reloading RA, S2, S1 and S0 from SP+0x3C..0x30 and releasing 0x40 bytes. Its inputs are V0,
    /// the value reduced first, and S1 and S2, the records it edits or reads. V0 is 0 on every
    /// return path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800132A4_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation; every
        // method here makes the same cast.
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V1 = 0x6A790000U;
        c.V1 |= 0xDD7B;
        // Signed 64-bit product. Only HI, the high 32 bits of V0 times the constant, is used
        // below.
        var hilo0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)hilo0;
        c.HI = (uint)((ulong)hilo0 >> 32);
        // SP+0x1C gets 0xFFFFFB50, which is -1200 as a signed word; a halfword of it is read back
        // later as A3 for func_80043434.
        c.V1 = 0xFFFFFB50U;
        mem.WriteU32(c.SP + 0x1C, c.V1);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        // q = (HI >> 10) minus the sign mask of V0. V1 is -1 for a negative V0, so q is raised by
        // one in that case.
        c.A0 = (uint)((int)c.T1 >> 10);
        c.A0 = c.A0 - c.V1;
        // The shift/add chain builds 2462·q step by step: 4q, 5q, 20q, 19q, 76q, 77q, 1232q,
        // 1231q, 2462q.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        // SP+0x18 gets V0 − 2462·q, then minus 0x6B46. For example, q = 2 subtracts 4924 before
        // the constant.
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 0x6B46U;
        mem.WriteU32(c.SP + 0x18, c.V0);
        c.RA = 0x800132FCU;
        // The V0 returned by func_800A43B8 feeds the second reduction.
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x29FB0000U;
        c.V1 |= 0xBC6F;
        var hilo1 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)hilo1;
        c.HI = (uint)((ulong)hilo1 >> 32);
        // func_800361B4 is called with A0 = A2 = 0 and with A1 pointing at the three words at
        // SP+0x18..0x20.
        c.A0 = 0U;
        c.A1 = c.SP + 0x18;
        c.A2 = c.A0;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        // The same pattern with a shift of 8. The chain forms 2q, 3q, 192q (kept in A3), 195q,
        // 1560q and 1561q, so SP+0x20 gets V0 − 1561·q + 0x210F.
        c.T0 = (uint)((int)c.T1 >> 8);
        c.T0 = c.T0 - c.V1;
        c.V1 = c.T0 << 1;
        c.V1 = c.V1 + c.T0;
        c.A3 = c.V1 << 6;
        c.V1 = c.V1 + c.A3;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.T0;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 0x210FU;
        mem.WriteU32(c.SP + 0x20, c.V0);
        c.RA = 0x8001334CU;
        MediEvil_game.func_800361B4(c, m);
        // A zero result skips all work. Otherwise V0 is a record pointer whose signed halfword at
        // 0x10 decides the path: below -1000 (e.g. -1001) returns at once, while -1000 or more
        // proceeds.
        if (c.V0 != 0U)
        {
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x10);
            c.V0 = ((int)c.V0 < -1000) ? 1U : 0U;
            if (c.V0 != 0U)
            {
                c.V0 = 0U;
            }
            else
            {
                c.V0 = 0U;
                // func_80043434 gets A0 = 0x6E, A1 = 0, and A2 and A3 from the halfwords at
                // SP+0x18 and SP+0x1C. On the stack it gets the halfword from SP+0x20 at SP+0x10
                // and 0 at SP+0x14. func_800434EC follows with whatever registers that call
                // leaves.
                c.A0 = 0x6EU;
                c.A2 = mem.ReadU16(c.SP + 0x18);
                c.A3 = mem.ReadU16(c.SP + 0x1C);
                c.V0 = mem.ReadU16(c.SP + 0x20);
                c.A1 = 0U;
                mem.WriteU32(c.SP + 0x14, 0U);
                mem.WriteU32(c.SP + 0x10, c.V0);
                c.RA = 0x80013388U;
                MediEvil_game.func_80043434(c, m);
                c.RA = 0x80013390U;
                MediEvil_game.func_800434EC(c, m);
                // The halfword at S1+0x38 is a countdown. Each pass reloads S1+0x3A with 30 and
                // stores the count minus one. The <<16 tests only the low 16 bits, so 1 → 0
                // triggers the block below, while 0 wraps to 0xFFFF and does not.
                c.V0 = mem.ReadU16(c.S1 + 0x38);
                c.V1 = 0x1EU;
                mem.WriteU16(c.S1 + 0x3A, (ushort)c.V1);
                c.V0 = c.V0 - 1;
                mem.WriteU16(c.S1 + 0x38, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                // Both branches end with A2 = SP+0x28, the buffer later passed to func_8003B088.
                if (c.V0 != 0U)
                {
                    c.A2 = c.SP + 0x28;
                }
                else
                {
                    // On expiry, S1+0x34 becomes 2 and S1+0x2C gets 16 times the byte at +0x10 of
                    // the record that the object at S2+0xA4 points to through +0xC. Bit 0x20000 is
                    // also set in that object's word at +0x54.
                    c.A2 = c.SP + 0x28;
                    c.A0 = 0U;
                    c.A3 = mem.ReadU32(c.S2 + 0xA4);
                    c.V0 = 2U;
                    mem.WriteU32(c.S1 + 0x34, c.V0);
                    c.V0 = mem.ReadU32(c.A3 + 0xC);
                    c.A1 = c.A0;
                    c.V0 = mem.ReadU8(c.V0 + 0x10);
                    c.A2 = c.A0;
                    c.V0 = c.V0 << 4;
                    mem.WriteU16(c.S1 + 0x2C, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.A3 + 0x54);
                    c.V1 = 0x20000U;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A3 + 0x54, c.V0);
                    c.RA = 0x800133ECU;
                    // func_8002EB88 runs with A0 = A1 = A2 = 0, then func_80013ADC runs with A0 =
                    // 1.
                    MediEvil_game.func_8002EB88(c, m);
                    c.A0 = 1U;
                    c.RA = 0x800133F4U;
                    func_80013ADC(c, m);
                    // At S1+0x68, 0xFFFFFFFF means nothing is held. Any other value is passed to
                    // func_8006820C with A1 = 1 and then reset to 0xFFFFFFFF, so a later expiry
                    // skips the call.
                    c.A0 = mem.ReadU32(c.S1 + 0x68);
                    c.S0 = uint.MaxValue;
                    if (c.A0 == c.S0)
                    {
                        c.A2 = c.SP + 0x28;
                    }
                    else
                    {
                        c.A2 = c.SP + 0x28;
                        c.A1 = 1U;
                        c.RA = 0x8001340CU;
                        MediEvil_game.func_8006820C(c, m);
                        mem.WriteU32(c.S1 + 0x68, c.S0);
                        c.A2 = c.SP + 0x28;
                    }
                }
                c.A3 = 0U;
                // S0 keeps 0x1F800000 across the calls below, so the pointer at 0x1F8000A4 can be
                // reread after each one.
                c.S0 = 0x1F800000U;
                c.V0 = 0x800F0000U;
                // 0x800F0000 − 0x24C4 is 0x800EDB3C. The word there points to a record whose word
                // at +0x530 is another pointer. func_8003B088 gets both pointers advanced by 0x24,
                // plus A2 = SP+0x28 and A3 = 0.
                c.V0 = mem.ReadU32(c.V0 - 0x24C4);
                c.A0 = mem.ReadU32(c.S0 + 0xA4);
                c.A1 = mem.ReadU32(c.V0 + 0x530);
                c.A0 = c.A0 + 0x24;
                c.A1 = c.A1 + 0x24;
                c.RA = 0x80013438U;
                MediEvil_game.func_8003B088(c, m);
                // The halfword at SP+0x2A, read after func_8003B088, is copied to S1+0x2E and,
                // sign-extended, becomes A1 of func_8003BCC8. The other arguments are A0 = the
                // signed halfword at S1+0x26, A2 = 0x14, A3 = 16 × the byte at +0x11 of the record
                // at +0xC, and 0x100 on the stack.
                c.A0 = (uint)(short)mem.ReadU16(c.S1 + 0x26);
                c.A1 = mem.ReadU16(c.SP + 0x2A);
                c.V0 = mem.ReadU32(c.S0 + 0xA4);
                c.A2 = 0x14U;
                mem.WriteU16(c.S1 + 0x2E, (ushort)c.A1);
                c.A1 = c.A1 << 16;
                c.V0 = mem.ReadU32(c.V0 + 0xC);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A3 = mem.ReadU8(c.V0 + 0x11);
                c.V0 = 0x100U;
                mem.WriteU32(c.SP + 0x10, c.V0);
                c.A3 = c.A3 << 4;
                c.RA = 0x8001346CU;
                MediEvil_game.func_8003BCC8(c, m);
                c.A1 = mem.ReadU32(c.S0 + 0xA4);
                c.A0 = c.S1 + 0x24;
                // The result of func_8003BCC8 replaces the halfword at S1+0x26. func_800A7C4C then
                // receives S1+0x24 and the 0x1F8000A4 pointer plus 0x10.
                mem.WriteU16(c.S1 + 0x26, (ushort)c.V0);
                c.A1 = c.A1 + 0x10;
                c.RA = 0x80013480U;
                MediEvil_game.func_800A7C4C(c, m);
            }
        }
        c.V0 = 0U;
        // This epilogue pops a frame the method never allocated, so the caller must have stored RA
        // and S0–S2 at SP+0x3C..0x30.
        c.RA = mem.ReadU32(c.SP + 0x3C);
        c.S2 = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x40;
    }

    /// <summary>
    /// Repeats the steps of func_800132A4_ac from the stack-argument store before func_800434EC
    /// onward. The caller must already have set V0 (stored at SP+0x10), the other argument
    /// registers, S1, S2, and the 0x40-byte frame with saved registers. It runs the countdown, the
    /// expiry block and the two closing calls, then returns V0 = 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013384_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.RA = 0x80013390U;
        MediEvil_game.func_800434EC(c, m);
        c.V0 = mem.ReadU16(c.S1 + 0x38);
        c.V1 = 0x1EU;
        mem.WriteU16(c.S1 + 0x3A, (ushort)c.V1);
        c.V0 = c.V0 - 1;
        mem.WriteU16(c.S1 + 0x38, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if (c.V0 != 0U)
        {
            c.A2 = c.SP + 0x28;
        }
        else
        {
            c.A2 = c.SP + 0x28;
            c.A0 = 0U;
            c.A3 = mem.ReadU32(c.S2 + 0xA4);
            c.V0 = 2U;
            mem.WriteU32(c.S1 + 0x34, c.V0);
            c.V0 = mem.ReadU32(c.A3 + 0xC);
            c.A1 = c.A0;
            c.V0 = mem.ReadU8(c.V0 + 0x10);
            c.A2 = c.A0;
            c.V0 = c.V0 << 4;
            mem.WriteU16(c.S1 + 0x2C, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A3 + 0x54);
            c.V1 = 0x20000U;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A3 + 0x54, c.V0);
            c.RA = 0x800133ECU;
            MediEvil_game.func_8002EB88(c, m);
            c.A0 = 1U;
            c.RA = 0x800133F4U;
            func_80013ADC(c, m);
            c.A0 = mem.ReadU32(c.S1 + 0x68);
            c.S0 = uint.MaxValue;
            if (c.A0 == c.S0)
            {
                c.A2 = c.SP + 0x28;
            }
            else
            {
                c.A2 = c.SP + 0x28;
                c.A1 = 1U;
                c.RA = 0x8001340CU;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S1 + 0x68, c.S0);
                c.A2 = c.SP + 0x28;
            }
        }
        c.A3 = 0U;
        c.S0 = 0x1F800000U;
        c.V0 = 0x800F0000U;
        c.V0 = mem.ReadU32(c.V0 - 0x24C4);
        c.A0 = mem.ReadU32(c.S0 + 0xA4);
        c.A1 = mem.ReadU32(c.V0 + 0x530);
        c.A0 = c.A0 + 0x24;
        c.A1 = c.A1 + 0x24;
        c.RA = 0x80013438U;
        MediEvil_game.func_8003B088(c, m);
        c.A0 = (uint)(short)mem.ReadU16(c.S1 + 0x26);
        c.A1 = mem.ReadU16(c.SP + 0x2A);
        c.V0 = mem.ReadU32(c.S0 + 0xA4);
        c.A2 = 0x14U;
        mem.WriteU16(c.S1 + 0x2E, (ushort)c.A1);
        c.A1 = c.A1 << 16;
        c.V0 = mem.ReadU32(c.V0 + 0xC);
        c.A1 = (uint)((int)c.A1 >> 16);
        c.A3 = mem.ReadU8(c.V0 + 0x11);
        c.V0 = 0x100U;
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.A3 = c.A3 << 4;
        c.RA = 0x8001346CU;
        MediEvil_game.func_8003BCC8(c, m);
        c.A1 = mem.ReadU32(c.S0 + 0xA4);
        c.A0 = c.S1 + 0x24;
        mem.WriteU16(c.S1 + 0x26, (ushort)c.V0);
        c.A1 = c.A1 + 0x10;
        c.RA = 0x80013480U;
        MediEvil_game.func_800A7C4C(c, m);
        c.V0 = 0U;
        c.RA = mem.ReadU32(c.SP + 0x3C);
        c.S2 = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x40;
    }

    /// <summary>
    /// Updates the record whose pointer is at +0x90 of the object at 0x1F8000A4, driven by the
    /// signed byte at +0x5F of the object at +0x74. A byte of 1 calls func_80013678_ac through the
    /// dispatcher when the low two bits of the word at 0x800EEE1C are zero. A byte of 2 is reset to
    /// 0 and starts state 2, with a countdown of 60, in the shared word at 0x8001CB70.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001349C_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F800000U;
        c.V1 = mem.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x28;
        mem.WriteU32(c.SP + 0x20, c.RA);
        mem.WriteU32(c.SP + 0x1C, c.S1);
        mem.WriteU32(c.SP + 0x18, c.S0);
        c.V0 = mem.ReadU32(c.V1 + 0x74);
        c.A0 = 1U;
        // The sbyte cast sign-extends, so bytes 0x80–0xFF can never equal 1 or 2.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x5F);
        c.S0 = mem.ReadU32(c.V1 + 0x90);
        if (c.V0 != c.A0)
        {
            c.S1 = 0x1F800000U;
        }
        else
        {
            c.S1 = 0x1F800000U;
            c.V0 = 0x800F0000U;
            c.V0 = mem.ReadU32(c.V0 - 0x11E4);
            c.V0 = c.V0 & 3;
            if (c.V0 == 0U)
            {
                c.RA = 0x800134ECU;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80013678U);
            }
        }
        // The pointers and the byte are reloaded rather than reused, so the second test sees any
        // change made since the first read.
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        c.V1 = mem.ReadU32(c.V0 + 0x74);
        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x5F);
        c.V0 = 2U;
        if (c.A0 != c.V0)
        {
            c.V0 = 0x400U;
        }
        else
        {
            // For byte 2: clear it, put 0x400 at the record's +0x3A, write 2 (still in A0) to
            // 0x8001CB70, and write 60 to the halfword at 0x8001CB76. func_80013860 counts that
            // halfword down once per call.
            c.V0 = 0x400U;
            mem.WriteU8(c.V1 + 0x5F, (byte)0);
            mem.WriteU16(c.S0 + 0x3A, (ushort)c.V0);
            c.V0 = 0x80020000U;
            mem.WriteU32(c.V0 - 0x3490, c.A0);
            c.V0 = c.V0 - 0x3490;
            c.V1 = 0x3CU;
            mem.WriteU16(c.V0 + 0x6, (ushort)c.V1);
        }
        // The halfword at +0x60 is incremented on every call, wrapping at 0xFFFF.
        c.V0 = mem.ReadU16(c.S0 + 0x60);
        c.A2 = 0x50U;
        c.V0 = c.V0 + 1;
        mem.WriteU16(c.S0 + 0x60, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S1 + 0xA4);
        // func_8003BCC8 gets the signed halfwords at +0x24 and +0x2C, A2 = 0x50, A3 = 16 × the
        // byte at +0x10 of the record at +0xC, and 0x400 on the stack. Its result replaces +0x24,
        // the same step func_800132A4_ac takes with other arguments.
        c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0x24);
        c.V0 = mem.ReadU32(c.V0 + 0xC);
        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 0x2C);
        c.A3 = mem.ReadU8(c.V0 + 0x10);
        c.V0 = 0x400U;
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.A3 = c.A3 << 4;
        c.RA = 0x8001355CU;
        MediEvil_game.func_8003BCC8(c, m);
        c.A1 = mem.ReadU32(c.S1 + 0xA4);
        c.A0 = c.S0 + 0x24;
        mem.WriteU16(c.S0 + 0x24, (ushort)c.V0);
        c.A1 = c.A1 + 0x10;
        c.RA = 0x80013570U;
        MediEvil_game.func_800A7C4C(c, m);
        // func_8003F4EC is called last with whatever registers func_800A7C4C leaves.
        c.RA = 0x80013578U;
        MediEvil_game.func_8003F4EC(c, m);
        c.RA = mem.ReadU32(c.SP + 0x20);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x28;
    }

    /// <summary>
    /// A0 points at three 32-bit words, kept in S1, that receive a position. The position starts as
    /// the midpoint of two halfword triples reached from func_800A8648(0x133) and passes through
    /// func_8003B27C and func_800A4880. It is then offset by the three words at +0x14..+0x1C of the
    /// func_8003B27C result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001358C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x28;
        mem.WriteU32(c.SP + 0x1C, c.S1);
        c.S1 = c.A0;
        c.A0 = 0x133U;
        mem.WriteU32(c.SP + 0x20, c.RA);
        mem.WriteU32(c.SP + 0x18, c.S0);
        c.RA = 0x800135A8U;
        MediEvil_game.func_800A8648(c, m);
        // The pointer chain is result +0x18 → its first word → +0x24 → a record whose words at
        // +0x4 and +0x10 point to two triples of signed halfwords.
        c.V0 = mem.ReadU32(c.V0 + 0x18);
        c.V0 = mem.ReadU32(c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x24);
        c.A1 = 0U;
        c.A3 = mem.ReadU32(c.V0 + 0x4);
        c.T0 = mem.ReadU32(c.V0 + 0x10);
        c.V0 = (uint)(short)mem.ReadU16(c.A3);
        c.V1 = (uint)(short)mem.ReadU16(c.T0);
        c.A2 = c.A1;
        // Each component is (a + b) >> 1 with an arithmetic shift, so odd negative sums round
        // down: a = -3 and b = 0 gives -2.
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2);
        c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0x2);
        c.A0 = 0x1F800000U;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4);
        c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0x4);
        // func_8003B27C gets A0 = the pointer at 0x1F8000A4 and A1 = A2 = 0; its result is held in
        // S0 across the next call.
        c.A0 = mem.ReadU32(c.A0 + 0xA4);
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        c.RA = 0x80013614U;
        MediEvil_game.func_8003B27C(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.A2 = c.S1;
        c.RA = 0x80013628U;
        // func_800A4880 gets that result, the midpoint triple at SP+0x10, and the output pointer.
        MediEvil_game.func_800A4880(c, m);
        // Each of the three output words then gains the matching word at S0+0x14, +0x18 or +0x1C,
        // with 32-bit wraparound.
        c.V0 = mem.ReadU32(c.S1);
        c.V1 = mem.ReadU32(c.S0 + 0x14);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S1, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 0x4);
        c.V1 = mem.ReadU32(c.S0 + 0x18);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S1 + 0x4, c.V0);
        c.V0 = mem.ReadU32(c.S1 + 0x8);
        c.V1 = mem.ReadU32(c.S0 + 0x1C);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S1 + 0x8, c.V0);
        c.RA = mem.ReadU32(c.SP + 0x20);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x28;
    }

    /// <summary>
    /// Calls func_80013FD4 ten times with A2 = 1 and A3 = 0x8001B590. A0 points at a copy of the
    /// three words at +0x24..+0x2C of the 0x1F8000A4 object. A1 points at three words rebuilt on
    /// each pass from a table entry chosen by func_800A43B8 and six halfwords of that object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013678_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F800000U;
        c.V1 = mem.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x40;
        mem.WriteU32(c.SP + 0x38, c.RA);
        mem.WriteU32(c.SP + 0x34, c.S1);
        mem.WriteU32(c.SP + 0x30, c.S0);
        c.V0 = mem.ReadU32(c.V1 + 0x24);
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x28);
        // S0 counts passes. It is raised before the body and the loop ends once it reaches 10, so
        // S0 = 1..10 gives ten passes.
        c.S0 = 0U;
        mem.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = 0x800E0000U;
        c.V1 = mem.ReadU32(c.V1 + 0x2C);
        // S1 = 0x800E11E0, a table of two signed halfwords per 4-byte entry; func_80013860 also
        // indexes it.
        c.S1 = c.V0 + 0x11E0U;
        mem.WriteU32(c.SP + 0x18, c.V1);
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S0 = c.S0 + 1;
            c.RA = 0x800136C0U;
            MediEvil_game.func_800A43B8(c, m);
            // The low 12 bits of the func_800A43B8 result pick one of 4096 entries, 4 bytes each.
            c.V0 = c.V0 & 0xFFF;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S1;
            c.V1 = 0x1F800000U;
            c.A0 = (uint)(short)mem.ReadU16(c.V0);
            c.A2 = mem.ReadU32(c.V1 + 0xA4);
            // Each table halfword h is scaled to (5h) >> 10; for example, h = 4096 gives 20480 >>
            // 10 = 20. A1 takes the first halfword and A0 the second.
            c.A1 = c.A0 << 2;
            c.A1 = c.A1 + c.A0;
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x10);
            c.A1 = (uint)((int)c.A1 >> 10);
            // Each output word is ((m0·A1) >> 12) + ((m1·A0) >> 12), shifted into the upper
            // halfword and using only the low 32 bits of each product. The three rows use halfword
            // pairs +0x10/+0x12, +0x16/+0x18 and +0x1C/+0x1E; for example, m0 = 4096 with A1 = 20
            // gives a first term of 20.
            var hilo0 = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)hilo0;
            c.HI = (uint)((ulong)hilo0 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x12);
            c.A0 = (uint)((int)c.A0 >> 10);
            var hilo1 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)hilo1;
            c.HI = (uint)((ulong)hilo1 >> 32);
            c.V0 = (uint)((int)c.V1 >> 12);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x16);
            var hilo2 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)hilo2;
            c.HI = (uint)((ulong)hilo2 >> 32);
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x18);
            var hilo3 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)hilo3;
            c.HI = (uint)((ulong)hilo3 >> 32);
            c.V0 = (uint)((int)c.V1 >> 12);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.SP + 0x24, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1C);
            var hilo4 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)hilo4;
            c.HI = (uint)((ulong)hilo4 >> 32);
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1E);
            var hilo5 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)hilo5;
            c.HI = (uint)((ulong)hilo5 >> 32);
            // 0x80020000 − 0x4A70 is 0x8001B590, passed as A3.
            c.A3 = 0x80020000U;
            c.A3 = c.A3 - 0x4A70U;
            c.A1 = c.SP + 0x20;
            c.A2 = 1U;
            c.V0 = (uint)((int)c.V1 >> 12);
            c.A0 = c.SP + 0x10;
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.SP + 0x28, c.V0);
            c.RA = 0x800137A4U;
            func_80013FD4(c, m);
            c.V0 = (uint)(c.S0 < 10 ? 1 : 0);
        } while (c.V0 != 0U);
        c.RA = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x40;
    }

    /// <summary>
    /// Prepares two records and one linked list. The halfword at +0xA of the records pointed to
    /// from +0x13FC and +0x16B4 of the object at 0x800EDD94 is masked with 0x19F and ORed with
    /// 0x20. This leaves bit 5 set, clears bit 6 and bits 9–15, and keeps bits 0–4, 7 and 8. It
    /// then walks the list headed at +0x14 of the object at 0x800EDD8C, the list func_80013860
    /// animates.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800137C4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800F0000U;
        // 0x800F0000 − 0x226C = 0x800EDD94, and 0x800F0000 − 0x2274 = 0x800EDD8C.
        c.A1 = mem.ReadU32(c.V0 - 0x226C);
        c.V0 = 0x800F0000U;
        c.A0 = mem.ReadU32(c.A1 + 0x13FC);
        c.V1 = mem.ReadU32(c.V0 - 0x2274);
        c.V0 = mem.ReadU16(c.A0 + 0xA);
        c.A2 = mem.ReadU32(c.V1 + 0x14);
        c.V0 = c.V0 & 0x19F;
        c.V0 = c.V0 | 0x20;
        mem.WriteU16(c.A0 + 0xA, (ushort)c.V0);
        c.V1 = mem.ReadU32(c.A1 + 0x16B4);
        c.V0 = mem.ReadU16(c.V1 + 0xA);
        c.V0 = c.V0 & 0x19F;
        c.V0 = c.V0 | 0x20;
        mem.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        // Each node holds the next pointer at +0, an entry count at +8, and 8-byte entries from
        // +0xC. The do-while reads the head before any null check, so the list needs at least one
        // node. A count of zero or less skips the node.
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = mem.ReadU32(c.A2 + 0x8);
            if ((int)c.A1 <= 0)
            {
                c.A0 = c.A2 + 0xC;
            }
            else
            {
                c.A0 = c.A2 + 0xC;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Each entry starts with a pointer p, and its second word gets the signed
                    // halfword at p+2 in the upper half plus ((p+4 − 0x1F40) << 2) & 0xFFC. For
                    // example, 3 and 0x1F41 give 0x00030004. Values below 0x1F40 wrap before
                    // masking, so 0x1F3F gives 0xFFC.
                    c.V0 = mem.ReadU32(c.A0);
                    c.A1 = c.A1 - 1;
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x4);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x2);
                    c.V1 = c.V1 - 0x1F40;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 & 4092;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.A0 + 0x4, c.V0);
                    if ((int)c.A1 <= 0) break;
                    c.A0 = c.A0 + 8;
                }
                c.A0 = c.A0 + 8;
            }
            // Follow the next pointer at +0; a null link ends the walk.
            c.A2 = mem.ReadU32(c.A2);
        } while (c.A2 != 0U);
    }

    /// <summary>
    /// Advances the state word at 0x8001CB70, then walks list nodes whose flag halfword has bit 15
    /// set and rewrites the halfword at +2 of each entry pointer. State 2 counts the halfword at +6
    /// down and, at 0 or less, moves to 3 and calls func_8007A578(1, 1). States 0 and 1 step the
    /// phase halfword at +4 down by 0x40. State 3 returns at once, and entries are left untouched
    /// for any state above 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013860(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x18;
        c.V0 = 0x800F0000U;
        c.A1 = 0x80020000U;
        c.V0 = mem.ReadU32(c.V0 - 0x2274);
        c.V1 = mem.ReadU32(c.A1 - 0x3490);
        mem.WriteU32(c.SP + 0x14, c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        // S0 is the same list head that func_800137C4 walks.
        c.S0 = mem.ReadU32(c.V0 + 0x14);
        c.V0 = 2U;
        if (c.V1 == c.V0)
        {
            c.A0 = c.A1 - 0x3490;
            c.V0 = mem.ReadU16(c.A0 + 0x6);
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.A0 + 0x6, (ushort)c.V0);
            // The <<16 and signed test look only at the new 16-bit count, so 60 reaches 0 on the
            // 60th state-2 call. A count already at 0 wraps to 0xFFFF, which reads as -1 and also
            // triggers.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0)
            {
                c.T2 = 0x80020000U;
            }
            else
            {
                c.T2 = 0x80020000U;
                c.V0 = 3U;
                // Once the state is 3, later calls return right after the state read. This call
                // still walks the list, but it rereads 3 for each entry and so edits nothing.
                mem.WriteU32(c.A1 - 0x3490, c.V0);
                c.A0 = 1U;
                c.A1 = c.A0;
                c.RA = 0x800138F0U;
                MediEvil_game.func_8007A578(c, m);
                c.T2 = 0x80020000U;
            }
        }
        else
        {
            c.A0 = c.A1 - 0x3490;
            // This is an unsigned compare, so only states 0 and 1 land here.
            c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.V0 = 3U;
                c.V0 = mem.ReadU16(c.A0 + 0x4);
                // Phase step: 0x20 − 0x40, masked by 0xFFF, gives 0xFE0, so the phase cycles
                // within 0..0xFFF.
                c.V0 = c.V0 - 0x40;
                c.V0 = c.V0 & 0xFFF;
                mem.WriteU16(c.A0 + 0x4, (ushort)c.V0);
                c.T2 = 0x80020000U;
            }
            else
            {
                c.V0 = 3U;
                if (c.V1 == c.V0)
                {
                    c.RA = mem.ReadU32(c.SP + 0x14);
                    c.S0 = mem.ReadU32(c.SP + 0x10);
                    c.SP = c.SP + 0x18;
                    return;
                }
                c.T2 = 0x80020000U;
            }
        }
        // T1 = 0x8001CB70 (the state base) and T0 = 0x800E11E0 (the table that func_80013678_ac
        // also reads).
        c.T1 = c.T2 - 0x3490U;
        c.V0 = 0x800E0000U;
        c.T0 = c.V0 + 0x11E0U;
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Only nodes whose halfword, reached through the pointer at +4, has bit 0x8000 set are
            // changed; the others are still followed to the next link.
            c.V0 = mem.ReadU32(c.S0 + 0x4);
            c.V0 = mem.ReadU16(c.V0);
            c.V0 = c.V0 & 0x8000;
            if (c.V0 != 0U)
            {
                c.A3 = mem.ReadU32(c.S0 + 0x8);
                if ((int)c.A3 <= 0)
                {
                    c.A2 = c.S0 + 0xC;
                }
                else
                {
                    c.A2 = c.S0 + 0xC;
                    // A2 steps through the entry pointers and A1 through the packed words
                    // func_800137C4 wrote beside them, 8 bytes apart. The state is reread for
                    // every entry.
                    c.A1 = c.S0 + 0x10;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.T2 - 0x3490);
                        c.V0 = 1U;
                        if (c.V1 != c.V0)
                        {
                            if (c.V1 != 0U)
                            {
                                c.V0 = 2U;
                                if (c.V1 == c.V0)
                                {
                                    // State 2: the target halfword grows by 2 per call, wrapping
                                    // at 16 bits.
                                    c.V1 = mem.ReadU32(c.A2);
                                    c.V0 = mem.ReadU16(c.V1 + 0x2);
                                    c.V0 = c.V0 + 2;
                                    mem.WriteU16(c.V1 + 0x2, (ushort)c.V0);
                                }
                            }
                            else
                            {
                                // State 0: all entries share the index phase & 0xFFF and get the
                                // halfword at A1+2 plus ((5s) >> 11). For example, s = 4096 adds
                                // 10.
                                c.V0 = mem.ReadU16(c.T1 + 0x4);
                                c.V0 = c.V0 & 0xFFF;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.T0;
                                c.V1 = (uint)(short)mem.ReadU16(c.V0);
                                c.A0 = mem.ReadU32(c.A2);
                                c.V0 = c.V1 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = mem.ReadU16(c.A1 + 0x2);
                                c.V0 = (uint)((int)c.V0 >> 11);
                                c.V1 = c.V1 + c.V0;
                                mem.WriteU16(c.A0 + 0x2, (ushort)c.V1);
                            }
                        }
                        else
                        {
                            // State 1: the index is the phase plus the signed halfword at A1,
                            // masked to 12 bits, so each entry reads a different table slot. The
                            // result is the halfword at A1+2 plus ((5s) >> 10), twice the state-0
                            // step; s = 4096 adds 20.
                            c.V0 = (uint)(short)mem.ReadU16(c.T1 + 0x4);
                            c.V1 = (uint)(short)mem.ReadU16(c.A1);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 & 0xFFF;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T0;
                            c.V1 = (uint)(short)mem.ReadU16(c.V0);
                            c.A0 = mem.ReadU32(c.A2);
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = mem.ReadU16(c.A1 + 0x2);
                            c.V0 = (uint)((int)c.V0 >> 10);
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU16(c.A0 + 0x2, (ushort)c.V1);
                        }
                        // A3 counts the remaining entries. It is tested after each step, so a
                        // count of n handles exactly n entries.
                        c.A3 = c.A3 - 1;
                        c.A1 = c.A1 + 0x8;
                        if ((int)c.A3 <= 0) break;
                        c.A2 = c.A2 + 0x8;
                    }
                    c.A2 = c.A2 + 0x8;
                }
            }
            // Move to the node linked at +0; the walk stops at a null link.
            c.S0 = mem.ReadU32(c.S0);
        } while (c.S0 != 0U);
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }
}
