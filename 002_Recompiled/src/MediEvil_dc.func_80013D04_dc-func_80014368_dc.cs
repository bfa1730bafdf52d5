/*
 * Runs one object's state switch and the handlers it reaches, plus three state checks on a block
 * found through the pointer at 0x1F8000A4. func_80013D04_dc saves seven registers in a 0x40-byte
 * frame, loads S2 from +0x90 of the record in V1, and dispatches on the byte at +0x5C, either
 * through a twelve-entry table or to func_80014228_dc. Each handler here that ends with the same
 * seven reloads and SP += 0x40 depends on that frame and on S2. Several handlers store values
 * returned by game calls in S2's block (+0xE0, +0x118, +0x11C, +0x120), and func_80013D88 flags
 * and resets those fields to 0 or -1. func_8001424C, func_8001429C_dc and func_80014338 each take
 * their own 0x18-byte frame, work on the block at [[0x1F8000A4]+0x90] and return 0 in V0, with the
 * word at +0x10 as a shared flag.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Picks a handler by state byte. The byte at V1+0x5C minus 5 is sign-extended from 8 bits and
    /// compared unsigned with 12, so only bytes 5..16 index the table. A byte of 7 gives index 2
    /// and reads the word at 0x800100F0. A byte of 3 gives -2, which fails the unsigned test and
    /// goes to 0x80014228.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D04_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        // S0-S5 and RA go to SP+0x20..0x38, which leaves SP+0x10..0x1C free for stack arguments of
        // calls made by the handlers.
        c.SP -= 0x40;
        _p.WriteU32(c.SP + 0x38, c.RA);
        _p.WriteU32(c.SP + 0x34, c.S5);
        _p.WriteU32(c.SP + 0x30, c.S4);
        _p.WriteU32(c.SP + 0x2C, c.S3);
        _p.WriteU32(c.SP + 0x28, c.S2);
        _p.WriteU32(c.SP + 0x24, c.S1);
        _p.WriteU32(c.SP + 0x20, c.S0);
        c.V0 = _p.ReadU8(c.V1 + 0x5C);
        // S2 keeps this pointer for every handler reached from here.
        c.S2 = _p.ReadU32(c.V1 + 0x90);
        c.V0 -= 5;
        c.V0 = c.V0 << 24;
        c.A0 = (uint)((int)c.V0 >> 24);
        c.V0 = c.A0 < 0xC ? 1u : 0;
        if (c.V0 == 0)
        {
            c.V0 = 0x80010000;
            Dispatcher.Call(c, m, c.V0 | 0x4228);
            return;
        }
        c.V0 = 0x80010000;
        // Table base 0x800100E8 plus index*4. Dispatcher.Call runs the entry's address with this
        // frame still open.
        c.V0 = c.V0 + 0xE8;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = _p.ReadU32(c.V1);
        Dispatcher.Call(c, m, c.V0);
        return;
    }

    /// <summary>
    /// Clears bit 4 of the word at +0x50 of the record at [0x1F8000A4] and sets bits 2 and 3 of its
    /// byte at +0x34, the reverse of the change made in func_80014338. Then it closes the
    /// func_80013D04_dc frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D60(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A0 = _p.ReadU32(c.V0 + 0xA4);
        c.A1 = 0xFFFFFFEF;
        c.V0 = _p.ReadU32(c.A0 + 0x50);
        c.V1 = _p.ReadU8(c.A0 + 0x34);
        c.V0 = c.V0 & c.A1;
        c.V1 = c.V1 | 0xC;
        _p.WriteU32(c.A0 + 0x50, c.V0);
        _p.WriteU8(c.A0 + 0x34, (byte)c.V1);
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D88(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        // Sets bit 5 of the word at +0x4C in the object named by the block's first word, then
        // calls func_8006CF74 with A0=5 and A1=0.
        c.V1 = _p.ReadU32(c.S2);
        c.A0 = 5;
        c.V0 = _p.ReadU32(c.V1 + 0x4C);
        c.A1 = 0;
        c.V0 = c.V0 | 0x20;
        _p.WriteU32(c.V1 + 0x4C, c.V0);
        // RA is loaded with the address after each call, so a callee that saves or reads RA sees
        // the expected return address.
        c.RA = 0x80013DA4;
        MediEvil_game.func_8006CF74(c, m);
        // Fields +0x120 (stored by func_8001406C) and +0xE0 (stored by func_80014190_dc): when
        // nonzero, bit 4 is set in the word at +4 of the pointed object and the field is zeroed,
        // so a repeat finds 0 and skips.
        c.V1 = _p.ReadU32(c.S2 + 0x120);
        if (c.V1 != 0)
        {
            c.V0 = _p.ReadU32(c.V1 + 0x4);
            c.V0 = c.V0 | 0x10;
            _p.WriteU32(c.V1 + 0x4, c.V0);
            _p.WriteU32(c.S2 + 0x120, 0);
        }
        c.V1 = _p.ReadU32(c.S2 + 0xE0);
        if (c.V1 != 0)
        {
            c.V0 = _p.ReadU32(c.V1 + 0x4);
            c.V0 = c.V0 | 0x10;
            _p.WriteU32(c.V1 + 0x4, c.V0);
            _p.WriteU32(c.S2 + 0xE0, 0);
        }
        // A nonzero +0x1D4 is passed to func_80058688 and then cleared. Both branches leave V0 =
        // 0x800F0000 for the read below.
        c.A0 = _p.ReadU32(c.S2 + 0x1D4);
        if (c.A0 == 0)
        {
            c.V0 = 0x800F0000;
        }
        else
        {
            c.V0 = 0x800F0000;
            c.RA = 0x80013E04;
            MediEvil_game.func_80058688(c, m);
            _p.WriteU32(c.S2 + 0x1D4, 0);
            c.V0 = 0x800F0000;
        }
        // 0x800F0000 - 0x24C4 reads the pointer at 0x800EDB3C. In the object at its +0x530, mask
        // 0xF7FFFFFF clears bit 27 of the word at +0x50.
        c.V0 = _p.ReadU32(c.V0 - 0x24C4);
        c.A0 = _p.ReadU32(c.V0 + 0x530);
        c.V1 = 0xF7FF0000;
        c.V0 = _p.ReadU32(c.A0 + 0x50);
        c.V1 = c.V1 | 0xFFFF;
        c.V0 = c.V0 & c.V1;
        _p.WriteU32(c.A0 + 0x50, c.V0);
        // -1 marks an empty slot in +0x11C (filled by func_800140EC_dc) and +0x118 (filled by
        // func_80014190_dc). A filled slot goes to func_8006820C with A1=1 and is reset to -1.
        // Because S0 is callee-saved, the -1 survives the first call.
        c.A0 = _p.ReadU32(c.S2 + 0x11C);
        c.S0 = 0xFFFFFFFF;
        if (c.A0 != c.S0)
        {
            c.A1 = 1;
            c.RA = 0x80013E44;
            MediEvil_game.func_8006820C(c, m);
            _p.WriteU32(c.S2 + 0x11C, c.S0);
        }
        c.A0 = _p.ReadU32(c.S2 + 0x118);
        if (c.A0 != c.S0)
        {
            c.A1 = 1;
            c.RA = 0x80013E60;
            MediEvil_game.func_8006820C(c, m);
            _p.WriteU32(c.S2 + 0x118, c.S0);
        }
        // The pointers at +0x20 and +0x24 of the object at [[S2+0x1E8]+0x20] each get bit 6 set in
        // their halfword at +0xA when not null.
        c.V0 = _p.ReadU32(c.S2 + 0x1E8);
        c.V0 = _p.ReadU32(c.V0 + 0x20);
        c.V1 = _p.ReadU32(c.V0 + 0x20);
        if (c.V1 != 0)
        {
            c.V0 = _p.ReadU16(c.V1 + 0xA);
            c.V0 = c.V0 | 0x40;
            _p.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        }
        c.V0 = _p.ReadU32(c.S2 + 0x1E8);
        c.V0 = _p.ReadU32(c.V0 + 0x20);
        c.V1 = _p.ReadU32(c.V0 + 0x24);
        if (c.V1 != 0)
        {
            c.V0 = _p.ReadU16(c.V1 + 0xA);
            c.V0 = c.V0 | 0x40;
            _p.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        }
        // Loop state: S4 counts passes, and S5 is the table at 0x800E11E0. S3 is a byte offset
        // into the array at [[S2+0xEC]+0x20], and S1 walks 8-byte slots starting at S2+0xF0.
        _p.WriteU32(c.S2 + 0xE8, 0);
        c.S4 = 0;
        c.V0 = 0x800E0000;
        c.S5 = c.V0 + 0x11E0;
        c.S3 = c.S4;
        c.S1 = c.S2;
        while (true)
        {
            Interrupts.Poll(c, m);
            // S4 is raised before the body, so the exit test S4 < 4 ends the loop after the fourth
            // pass.
            c.S4 = c.S4 + 1;
            c.RA = 0x80013EE4;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = _p.ReadU32(c.S2);
            c.V1 = _p.ReadU16(c.V1 + 0x24);
            // Halfwords +0x24, +0x28 and +0x2C of the first-word object seed this pass's slot at
            // +0xF0, +0xF2 and +0xF4. Four passes fill S2+0xF0..0x10F.
            _p.WriteU16(c.S1 + 0xF0, (ushort)c.V1);
            c.V1 = _p.ReadU32(c.S2);
            c.V1 = _p.ReadU16(c.V1 + 0x28);
            // func_800A43B8's return is cut to 0..4095 and scaled by 4, which selects a 4-byte
            // table entry of two signed halfwords: the first feeds +0xF0, the second +0xF4.
            c.S0 = c.V0 & 0xFFF;
            _p.WriteU16(c.S1 + 0xF2, (ushort)c.V1);
            c.V1 = _p.ReadU32(c.S2);
            c.S0 = c.S0 << 2;
            c.V1 = _p.ReadU16(c.V1 + 0x2C);
            c.S0 = c.S0 + c.S5;
            _p.WriteU16(c.S1 + 0xF4, (ushort)c.V1);
            c.V1 = (uint)(short)_p.ReadU16(c.S0);
            // The shifts and subtract form 125*s, and >>9 divides by 512, rounding toward minus
            // infinity. For s = 4096, 512000 >> 9 = 1000 is added to +0xF0.
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = _p.ReadU16(c.S1 + 0xF0);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 = c.V1 + c.V0;
            _p.WriteU16(c.S1 + 0xF0, (ushort)c.V1);
            c.RA = 0x80013F4C;
            MediEvil_game.func_800A43B8(c, m);
            // Multiply-high by 0x51EB851F, then >>8 minus the sign bit, gives q = V0/800 truncated
            // toward zero. The shifts rebuild 800*q, so V0 - 800*q is V0 mod 800 with V0's sign.
            // For V0 = 2000, q = 2 and 400 is added to +0xF2.
            c.V1 = 0x51EB0000;
            c.V1 = c.V1 | 0x851F;
            {
                long p = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 8);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 5;
            c.A0 = _p.ReadU16(c.S1 + 0xF2);
            c.V0 = c.V0 - c.V1;
            c.A0 = c.A0 + c.V0;
            _p.WriteU16(c.S1 + 0xF2, (ushort)c.A0);
            // The same 125/512 scaling is applied to the entry's second halfword and added to
            // +0xF4.
            c.V1 = (uint)(short)_p.ReadU16(c.S0 + 0x2);
            c.A1 = 1;
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = _p.ReadU16(c.S1 + 0xF4);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 = c.V1 + c.V0;
            _p.WriteU16(c.S1 + 0xF4, (ushort)c.V1);
            // Sets bit 0 of the halfword at +0x1C in element S3 of a 0x68-stride array, one
            // element per pass. It then calls func_80048548 with A0=0xA8 and A1=1 and ignores the
            // result.
            c.V0 = _p.ReadU32(c.S2 + 0xEC);
            c.A0 = 0xA8;
            c.V1 = _p.ReadU32(c.V0 + 0x20);
            c.S1 = c.S1 + 8;
            c.V1 = c.S3 + c.V1;
            c.V0 = _p.ReadU16(c.V1 + 0x1C);
            c.S3 = c.S3 + 0x68;
            c.V0 = c.V0 | c.A1;
            _p.WriteU16(c.V1 + 0x1C, (ushort)c.V0);
            c.RA = 0x80013FDC;
            MediEvil_game.func_80048548(c, m);
            c.V0 = c.S4 < 4 ? 1u : 0;
            if (c.V0 == 0)
            {
                break;
            }
            c.S0 = 0x1F800000;
        }
        // Sets the halfword at +0x62 of the record at [0x1F8000A4] to 0x96, the same write
        // func_800140DC makes alone.
        c.S0 = 0x1F800000;
        c.V1 = _p.ReadU32(c.S0 + 0xA4);
        c.V0 = 0x96;
        _p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        c.RA = 0x80013FF8;
        MediEvil_game.func_800A43B8(c, m);
        // Multiply-high by 0x2AAAAAAB with >>10 (A2 = 10) gives q = V0/6144. Subtracting (3q)<<11
        // and adding 0x1800 puts a non-negative V0 in 6144..12287 and a negative one in 1..6144.
        // For example, V0 = 7000 stores 856 + 6144 = 7000 in +0xDE.
        c.V1 = 0x2AAA0000;
        c.V1 = c.V1 | 0xAAAB;
        {
            long p = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
        }
        // func_8004B54C gets A0=2, A1=0x8001C32C, A2=10 and A3=q.
        c.A0 = 2;
        c.A1 = 0x80020000;
        c.A1 = c.A1 - 0x3CD4;
        c.A2 = 0xA;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A3 = (uint)((int)c.T0 >> ((int)c.A2 & 31));
        c.A3 = c.A3 - c.V1;
        c.V1 = c.A3 << 1;
        c.V1 = c.V1 + c.A3;
        c.V1 = c.V1 << 11;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 0x1800;
        _p.WriteU16(c.S2 + 0xDE, (ushort)c.V0);
        c.RA = 0x80014040;
        MediEvil_game.func_8004B54C(c, m);
        // func_8002D0F4 receives the record at [0x1F8000A4] after +0x110 is set to 1.
        // func_80064148 then gets 0x8001C934 and the first-word object's address plus 0x10.
        c.A0 = _p.ReadU32(c.S0 + 0xA4);
        c.V0 = 1;
        _p.WriteU32(c.S2 + 0x110, c.V0);
        c.RA = 0x80014050;
        MediEvil_game.func_8002D0F4(c, m);
        c.A0 = 0x80020000;
        c.A1 = _p.ReadU32(c.S2);
        c.A0 = c.A0 - 0x36CC;
        c.A1 = c.A1 + 0x10;
        c.RA = 0x80014064;
        MediEvil_game.func_80064148(c, m);
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    /// <summary>
    /// Finishes func_80013D88's closing steps from the divide-by-6144 remainder onward. It takes
    /// HI, the dividend in V0, the shift in A2 and 0x1F800000 in S0 from the caller's context. To
    /// close the func_80013D04_dc frame, it dispatches to 0x80014228 instead of reloading registers
    /// itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014014_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A3 = (uint)((int)c.T0 >> ((int)c.A2 & 31));
        c.A3 = c.A3 - c.V1;
        c.V1 = c.A3 << 1;
        c.V1 = c.V1 + c.A3;
        c.V1 = c.V1 << 11;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 0x1800;
        _p.WriteU16(c.S2 + 0xDE, (ushort)c.V0);
        c.RA = 0x80014040;
        MediEvil_game.func_8004B54C(c, m);
        c.A0 = _p.ReadU32(c.S0 + 0xA4);
        c.V0 = 1;
        _p.WriteU32(c.S2 + 0x110, c.V0);
        c.RA = 0x80014050;
        MediEvil_game.func_8002D0F4(c, m);
        c.A0 = 0x80020000;
        c.A1 = _p.ReadU32(c.S2);
        c.A0 = c.A0 - 0x36CC;
        c.A1 = c.A1 + 0x10;
        c.RA = 0x80014064;
        MediEvil_game.func_80064148(c, m);
        Dispatcher.Call(c, m, 0x80014228);
    }

    /// <summary>
    /// Same closing steps one step later: A3 must already hold q, so only 6144*q is rebuilt before
    /// +0xDE, the three calls, and the dispatch to 0x80014228.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V1 = c.A3 << 1;
        c.V1 = c.V1 + c.A3;
        c.V1 = c.V1 << 11;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 0x1800;
        _p.WriteU16(c.S2 + 0xDE, (ushort)c.V0);
        c.RA = 0x80014040;
        MediEvil_game.func_8004B54C(c, m);
        c.A0 = _p.ReadU32(c.S0 + 0xA4);
        c.V0 = 1;
        _p.WriteU32(c.S2 + 0x110, c.V0);
        c.RA = 0x80014050;
        MediEvil_game.func_8002D0F4(c, m);
        c.A0 = 0x80020000;
        c.A1 = _p.ReadU32(c.S2);
        c.A0 = c.A0 - 0x36CC;
        c.A1 = c.A1 + 0x10;
        c.RA = 0x80014064;
        MediEvil_game.func_80064148(c, m);
        Dispatcher.Call(c, m, 0x80014228);
    }

    /// <summary>
    /// Fills S2+0x18..0x34. Words +0x18 and +0x20 become 0x1000, words +0x1C and +0x24 become 0,
    /// and halfword +0x28 becomes 0x1000. Words +0x2C..+0x34 copy the words at +0x24..+0x2C of the
    /// record at [0x1F8000A4].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001406C(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = _p.ReadU32(c.V0 + 0xA4);
        c.V0 = 0x1000;
        _p.WriteU32(c.S2 + 0x18, c.V0);
        _p.WriteU32(c.S2 + 0x1C, 0);
        _p.WriteU32(c.S2 + 0x20, c.V0);
        _p.WriteU32(c.S2 + 0x24, 0);
        _p.WriteU16(c.S2 + 0x28, (ushort)c.V0);
        c.V0 = _p.ReadU32(c.V1 + 0x24);
        _p.WriteU32(c.S2 + 0x2C, c.V0);
        c.V0 = _p.ReadU32(c.V1 + 0x28);
        c.A0 = 0x80020000;
        _p.WriteU32(c.S2 + 0x30, c.V0);
        c.V0 = _p.ReadU32(c.V1 + 0x2C);
        c.A0 = c.A0 - 0x3D18;
        _p.WriteU32(c.S2 + 0x34, c.V0);
        // The result of func_80026408(0x8001C2E8) goes to +0x120, which func_80013D88 later flags
        // and clears. That object's +0xC receives S2+0x18, the block just filled.
        c.RA = 0x800140B4;
        MediEvil_game.func_80026408(c, m);
        c.A0 = 0xA7;
        c.A1 = 1;
        c.V1 = c.S2 + 0x18;
        _p.WriteU32(c.S2 + 0x120, c.V0);
        _p.WriteU32(c.V0 + 0xC, c.V1);
        _p.WriteU16(c.S2 + 0x124, 0);
        _p.WriteU32(c.S2 + 0x128, 0);
        c.RA = 0x800140D4;
        // func_80048548 is called with 0xA7 and 1, and unlike in func_800140EC_dc its result is
        // not kept.
        MediEvil_game.func_80048548(c, m);
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    /// <summary>
    /// Sets the halfword at +0x62 of the record at [0x1F8000A4] to 0x96 and closes the
    /// func_80013D04_dc frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800140DC(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = _p.ReadU32(c.V0 + 0xA4);
        c.V0 = 0x96;
        _p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    /// <summary>
    /// Resets fields in S2's block: +0x1D2 = 10, +0x1DC = 60, and +0x1D8, +0x1D0 and +0x1DE = 0. It
    /// also adjusts the object at +0x1E8 and stores a call's result in +0x11C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800140EC_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V0 = 0xA;
        _p.WriteU16(c.S2 + 0x1D2, (ushort)c.V0);
        c.V0 = 0x3C;
        _p.WriteU16(c.S2 + 0x1DC, (ushort)c.V0);
        c.V0 = _p.ReadU32(c.S2 + 0x1E8);
        c.V1 = 0x80020000;
        _p.WriteU32(c.S2 + 0x1D8, 0);
        _p.WriteU16(c.S2 + 0x1D0, (ushort)0);
        // The word at 0x8001C320 is copied to the address held at +8 of the +0x1E8 object.
        c.A0 = _p.ReadU32(c.V0 + 8);
        c.V0 = _p.ReadU32(c.V1 - 0x3CE0);
        _p.WriteU32(c.A0, c.V0);
        c.V1 = _p.ReadU32(c.S2 + 0x1E8);
        c.V0 = _p.ReadU16(c.V1 + 0x1E);
        c.V0 = c.V0 | 0x4;
        _p.WriteU16(c.V1 + 0x1E, (ushort)c.V0);
        c.V1 = _p.ReadU32(c.S2 + 0x1E8);
        c.V0 = 0x400;
        _p.WriteU16(c.V1 + 0x16, (ushort)c.V0);
        c.V0 = _p.ReadU32(c.S2 + 0x1E8);
        c.V1 = _p.ReadU32(c.V0 + 0x20);
        // OR with 5 then AND with 0xFFFD leaves bits 0 and 2 set and bit 1 clear, whatever the
        // halfword held. For example, 0x0002 becomes 0x0005.
        c.V0 = _p.ReadU16(c.V1 + 0x1C);
        c.V0 = c.V0 | 0x5;
        _p.WriteU16(c.V1 + 0x1C, (ushort)c.V0);
        c.V0 = _p.ReadU32(c.S2 + 0x1E8);
        c.V1 = _p.ReadU32(c.V0 + 0x20);
        c.A1 = 1;
        c.V0 = _p.ReadU16(c.V1 + 0x1C);
        c.A0 = 0xA5;
        c.V0 = c.V0 & 0xFFFD;
        _p.WriteU16(c.V1 + 0x1C, (ushort)c.V0);
        _p.WriteU16(c.S2 + 0x1DE, (ushort)0);
        c.RA = 0x80014188;
        // The result of func_80048548(0xA5, 1) is stored in +0x11C. func_80013D88 treats -1 there
        // as empty, so a -1 result is never passed to func_8006820C.
        MediEvil_game.func_80048548(c, m);
        _p.WriteU32(c.S2 + 0x11C, c.V0);
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    /// <summary>
    /// Fills the +0xE0 and +0x118 fields that func_80013D88 flags and resets, then sets +0x62 of
    /// the record at [0x1F8000A4] to 0x78.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014190_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        // S0 keeps func_800A403C(0x60, 0)'s result across the next two calls and then passes it to
        // func_800A42B4.
        c.A0 = 0x60;
        c.A1 = 0;
        c.RA = 0x8001419C;
        MediEvil_game.func_800A403C(c, m);
        c.A0 = 0x80020000;
        c.A0 = c.A0 - 0x2F18;
        c.S0 = c.V0;
        c.A1 = c.S0;
        c.A2 = 0xC;
        c.A3 = 0x5A;
        c.V0 = c.A3;
        // SP+0x10..0x1C carry func_8005C354's fifth to eighth arguments (0x5A, 0, 0, 0), below the
        // saved registers at SP+0x20. A1 is S0, A2 is 12 and A3 is 0x5A.
        _p.WriteU32(c.SP + 0x10, c.V0);
        _p.WriteU32(c.SP + 0x14, 0);
        _p.WriteU32(c.SP + 0x18, 0);
        _p.WriteU32(c.SP + 0x1C, 0);
        c.RA = 0x800141CC;
        MediEvil_game.func_8005C354(c, m);
        c.A0 = c.S0;
        c.A1 = 0xC;
        c.A2 = 0x80020000;
        // func_80025BD8 gets S0, 12 and 0x8001D0CC. Its result becomes +0xE0, and that object's
        // +0xC receives S2+0x18 after func_800A42B4 runs.
        c.A2 = c.A2 - 0x2F34;
        c.RA = 0x800141E0;
        MediEvil_game.func_80025BD8(c, m);
        c.A0 = c.S0;
        _p.WriteU32(c.S2 + 0xE0, c.V0);
        c.RA = 0x800141EC;
        MediEvil_game.func_800A42B4(c, m);
        c.A0 = 0xA9;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.V1 = _p.ReadU32(c.S2 + 0xE0);
        c.V0 = c.S2 + 0x18;
        _p.WriteU32(c.V1 + 0xC, c.V0);
        _p.WriteU16(c.S2 + 0xDC, (ushort)0);
        // func_80066E28 takes 0xA9, zeros in A1..A3 and a zero fifth argument at SP+0x10. Its
        // result is kept in +0x118.
        _p.WriteU32(c.SP + 0x10, 0);
        c.RA = 0x80014214;
        MediEvil_game.func_80066E28(c, m);
        _p.WriteU32(c.S2 + 0x118, c.V0);
        c.V0 = 0x1F800000;
        c.V1 = _p.ReadU32(c.V0 + 0xA4);
        c.V0 = 0x78;
        _p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    /// <summary>
    /// Reloads S0-S5 and RA from the func_80013D04_dc frame and releases its 0x40 bytes. It is the
    /// target for state bytes outside 5..16 and the dispatch target of func_80014014_dc and
    /// func_80014024_dc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014228_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.RA = _p.ReadU32(c.SP + 0x38);
        c.S5 = _p.ReadU32(c.SP + 0x34);
        c.S4 = _p.ReadU32(c.SP + 0x30);
        c.S3 = _p.ReadU32(c.SP + 0x2C);
        c.S2 = _p.ReadU32(c.SP + 0x28);
        c.S1 = _p.ReadU32(c.SP + 0x24);
        c.S0 = _p.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
    }

    /// <summary>
    /// If the signed byte at +0x5C of the first-word object of the block at [[0x1F8000A4]+0x90]
    /// equals 0x13, clears the block's +0x10 and calls func_80046D74(2, 1). Either way it returns 0
    /// from a 0x18-byte frame that holds only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001424C(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = _p.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18;
        _p.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = _p.ReadU32(c.V0 + 0x90);
        c.V0 = _p.ReadU32(c.A0);
        // Because the byte is sign-extended, 0x93 reads as negative and never matches 0x13.
        c.V1 = (uint)(sbyte)_p.ReadU8(c.V0 + 0x5C);
        c.V0 = 0x13;
        if (c.V1 == c.V0)
        {
            _p.WriteU32(c.A0 + 0x10, 0);
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x8001428C;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = _p.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP += 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001429C_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = _p.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18;
        _p.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = _p.ReadU32(c.V0 + 0x90);
        c.V1 = _p.ReadU32(c.A0 + 0x10);
        c.V0 = 1;
        // callHandler is false only on the two paths that store a new halfword, so each call
        // either updates +0xA or calls func_80046D74, never both.
        bool callHandler = true;
        // With +0x10 == 1, a non-negative +0xA calls func_80046D74(1, 1) without storing. A
        // negative one rises by 10 (-30 to -20), and the halfword at +0x38 drops by 0x800.
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)(short)_p.ReadU16(c.A0 + 0xA);
            c.V1 = _p.ReadU16(c.A0 + 0xA);
            if ((int)c.V0 >= 0)
            {
                c.V1 = c.V1 + 0xA;
                c.A0 = 1;
            }
            else
            {
                c.V1 = c.V1 + 0xA;
                c.V0 = (uint)(short)_p.ReadU16(c.A0 + 0x38);
                _p.WriteU16(c.A0 + 0xA, (ushort)c.V1);
                // Signed floor at 0x800: v = 0x1800 stores 0x1000, v = 0xC00 stores 0x800, and a
                // negative v also stores 0x800.
                c.V1 = c.V0 - 0x800;
                c.V0 = (uint)((int)c.V1 < 0x800 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V1 = 0x800;
                }
                _p.WriteU16(c.A0 + 0x38, (ushort)c.V1);
                callHandler = false;
            }
        }
        else
        {
            // Otherwise the value falls by 10 per call (-100 to -110). From -120 down nothing is
            // stored and func_80046D74(5, 1) is called instead.
            c.V0 = (uint)(short)_p.ReadU16(c.A0 + 0xA);
            c.V1 = _p.ReadU16(c.A0 + 0xA);
            c.V0 = (uint)((int)c.V0 < -119 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 - 0xA;
                c.A0 = 5;
            }
            else
            {
                c.V0 = c.V1 - 0xA;
                _p.WriteU16(c.A0 + 0xA, (ushort)c.V0);
                callHandler = false;
            }
        }
        if (callHandler)
        {
            c.A1 = 1;
            c.RA = 0x80014328;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = _p.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP += 0x18;
    }

    /// <summary>
    /// A nonzero word at +0x14 of the block at [[0x1F8000A4]+0x90] leads to func_80046D74(0x10, 1).
    /// Otherwise, only when the first-word object's signed byte at +0x5C is 0x15, +0x10 is set to 1
    /// and func_80046D74(2, 1) runs. In that case the record at [0x1F8000A4] then gets bit 4 set at
    /// +0x50 and bits 2 and 3 cleared at +0x34. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014338(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.SP -= 0x18;
        _p.WriteU32(c.SP + 0x10, c.S0);
        // S0 is saved because it carries 0x1F800000 across func_80046D74 for rereading the record
        // pointer.
        c.S0 = 0x1F800000;
        c.V0 = _p.ReadU32(c.S0 + 0xA4);
        _p.WriteU32(c.SP + 0x14, c.RA);
        c.A2 = _p.ReadU32(c.V0 + 0x90);
        c.V0 = _p.ReadU32(c.A2 + 0x14);
        if (c.V0 == 0)
        {
            c.A0 = 0x10;
            c.V0 = _p.ReadU32(c.A2);
            c.V1 = (uint)(sbyte)_p.ReadU8(c.V0 + 0x5C);
            c.V0 = 0x15;
            if (c.V1 != c.V0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.A0 = 2;
                c.A1 = 1;
                c.V0 = c.A1;
                _p.WriteU32(c.A2 + 0x10, c.V0);
                c.RA = 0x800143A0;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = _p.ReadU32(c.S0 + 0xA4);
                c.V0 = _p.ReadU32(c.A0 + 0x50);
                c.V1 = _p.ReadU8(c.A0 + 0x34);
                c.V0 = c.V0 | 0x10;
                c.V1 = c.V1 & 0xF3;
                _p.WriteU32(c.A0 + 0x50, c.V0);
                _p.WriteU8(c.A0 + 0x34, (byte)c.V1);
                c.V0 = 0;
            }
        }
        else
        {
            c.A0 = 0x10;
            c.A1 = 1;
            c.RA = 0x8001436C;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        }
        c.RA = _p.ReadU32(c.SP + 0x14);
        c.S0 = _p.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Closes func_80014338's 0x18-byte frame (S0 at SP+0x10, RA at SP+0x14) with V0 = 0 and A1 =
    /// 1, so it must run with that frame on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_dc(CpuContext c, IMemory m)
    {
        var _p = (PSMemory)m;
        c.A1 = 1;
        c.V0 = 0;
        c.RA = _p.ReadU32(c.SP + 0x14);
        c.S0 = _p.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
