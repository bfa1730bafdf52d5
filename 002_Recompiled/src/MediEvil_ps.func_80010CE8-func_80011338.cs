/*
 * Per-frame update routines that work on the object whose pointer is stored in the word at
 * 0x1F800000 + 0xA4, and on the record that the object's +0x90 field points to. The three full
 * methods (func_80010CE8, func_80010EAC, func_800110E0) follow one pattern. They pass the object's
 * +16 block to func_800A45E8 and three downscaled words from the object's +0x80 struct through
 * func_800A65F8. They fold the third result into a 12-bit value at record+0x28 and build a
 * three-word vector at SP+0x10 from record[0] plus entries of the word table at 0x800DD4D8. They
 * then call func_800A7C4C and func_800A8C80 and copy three object words into the record. The _ps
 * methods resume that sequence partway and depend on the registers and the 0x60-byte stack frame
 * that the matching full method has already set up. func_80011304 and func_80011338 set flag bits
 * before handing off to another routine.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled {
public static partial class MediEvil_ps {
    /// <summary>
    /// Runs the full update on the record at object+0x90, then ends with a call to func_8003FC08
    /// once every record field has been written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010CE8(CpuContext c, IMemory _m) {
        // Casting to PSMemory throws InvalidCastException for any other IMemory implementation, so
        // every method here needs a PSMemory.
        var m = (PSMemory)_m;
        // Reserves a 0x60-byte frame and saves S2, S1, RA and S0 at +0x58, +0x54, +0x5C and +0x50.
        // The epilogue, and the _ps continuations below, restore from exactly these slots.
        c.SP = c.SP - 0x60;
        m.WriteU32(c.SP + 0x58, c.S2);
        c.S2 = 0x1F800000;
        m.WriteU32(c.SP + 0x54, c.S1);
        c.S1 = c.SP + 0x30;
        c.V0 = m.ReadU32(c.S2 + 0xA4);
        c.A1 = c.S1;
        m.WriteU32(c.SP + 0x5C, c.RA);
        m.WriteU32(c.SP + 0x50, c.S0);
        // S0 takes the record pointer from object+0x90 before the first call; S0 is saved in the
        // frame and restored on exit, and the record is addressed through it for the rest of the
        // method.
        c.S0 = m.ReadU32(c.V0 + 0x90);
        c.A0 = c.V0 + 16;
        c.RA = 0x80010D18;
        // func_800A45E8 receives the object's +16 block in A0 and the stack buffer at SP+0x30 in
        // A1. That buffer is later the first argument of func_800A65F8.
        MediEvil_game.func_800A45E8(c, m);
        // The object pointer is re-read from the fixed slot after each call because callees may
        // change scratch registers such as V1 and A1.
        c.V1 = m.ReadU32(c.S2 + 0xA4);
        c.V0 = m.ReadU32(c.V1 + 0x80);
        c.V0 = m.ReadU32(c.V0 + 0x48);
        // The words at +0x48, +0x4C and +0x50 of the object's +0x80 struct are each
        // arithmetic-shifted right by 8 into SP+0x20..0x28. The shift keeps the sign, so -0x200
        // becomes -2.
        c.V0 = (uint)((int)(c.V0) >> 8);
        m.WriteU32(c.SP + 0x20, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x80);
        c.V0 = m.ReadU32(c.V0 + 0x4C);
        c.A0 = c.S1;
        c.V0 = (uint)((int)(c.V0) >> 8);
        m.WriteU32(c.SP + 0x24, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x80);
        c.A1 = c.SP + 0x20;
        c.V0 = m.ReadU32(c.V0 + 0x50);
        // A1 and A2 both point at SP+0x20, so func_800A65F8 is given the same vector as input and
        // output. The code reads the result back from SP+0x28.
        c.A2 = c.A1;
        c.V0 = (uint)((int)(c.V0) >> 8);
        m.WriteU32(c.SP + 0x28, c.V0);
        c.RA = 0x80010D6C;
        MediEvil_game.func_800A65F8(c, m);
        c.V0 = m.ReadU32(c.SP + 0x28);
        c.V1 = m.ReadU16(c.S0 + 0x28);
        c.A1 = m.ReadU32(c.S2 + 0xA4);
        // The third result is negated, shifted right by 4, added to the halfword at record+0x28
        // and masked into 0..0xFFF. For example, a result of 0x100 gives -16, so a stored 10 wraps
        // to 4090.
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)(c.V0) >> 4);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 0xFFF;
        m.WriteU16(c.S0 + 0x28, (ushort)(c.V1));
        c.V0 = m.ReadU32(c.A1 + 0x80);
        c.A2 = 0x800E0000;
        c.V0 = m.ReadU16(c.V0 + 0x42);
        // A2 becomes 0x800E0000 - 0x2B28 = 0x800DD4D8, the base of a table of 32-bit words indexed
        // below.
        c.A2 = c.A2 - 0x2B28;
        // Copies the halfword at +0x42 of the object's +0x80 struct into record+0x2A, next to the
        // value just updated.
        m.WriteU16(c.S0 + 0x2A, (ushort)(c.V0));
        // Three indices come from the negated signed halfword at object+0x62: byte offset
        // (n<<4)&0xF0, then word indices ((n<<3)+0x11)&0x3F and ((n<<2)+0x21)&0x3F. A halfword of
        // 0 picks words 0, 17 and 33; a halfword of 1 picks words 60, 9 and 29.
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        // A0 = record+0x28 is set here and is still in place when func_800A7C4C is called.
        c.A0 = c.S0 + 0x28;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 4);
        c.V0 = c.V0 & 0xF0;
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        // Each table word is shifted right by 5, keeping its sign, and added to record[0]. The
        // three sums form the vector at SP+0x10, 0x14 and 0x18.
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x10, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.S1 = c.S0 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.A1 = c.S1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80010E38;
        // func_800A7C4C gets record+0x28 in A0 and record+8 in A1.
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80010E44;
        // func_800A8C80 gets record+8 and the vector just built at SP+0x10.
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = m.ReadU32(c.S2 + 0xA4);
        c.V0 = m.ReadU32(c.V1 + 0x24);
        // Copies the object's words at +0x24, +0x28 and +0x2C into record+0x1C, +0x20 and +0x24.
        m.WriteU32(c.S0 + 0x1C, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x28);
        m.WriteU32(c.S0 + 0x20, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x2C);
        c.V1 = m.ReadU32(c.S0);
        m.WriteU32(c.S0 + 0x24, c.V0);
        // Computes ((v<<3)+v)<<2 - v = 35*v from record[0], shifts it right by 11 and subtracts it
        // from the freshly copied record+0x20. For v = 0x1000 this is 143360 >> 11 = 70.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 - c.V1;
        c.V1 = m.ReadU32(c.S0 + 0x20);
        c.V0 = (uint)((int)(c.V0) >> 11);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.S0 + 0x20, c.V1);
        c.RA = 0x80010E94;
        MediEvil_game.func_8003FC08(c, m);
        // Restores the registers from the slots filled by the prologue and releases the 0x60
        // frame.
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.S2 = m.ReadU32(c.SP + 0x58);
        c.S1 = m.ReadU32(c.SP + 0x54);
        c.S0 = m.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x60;
        return;
    }

    /// <summary>
    /// Repeats func_80010CE8 from its second table lookup onward. On entry V0 must hold the negated
    /// object+0x62 halfword, A1 the object, A2 the table base, S0 the record, S1 record+8, A0
    /// record+0x28 and S2 0x1F800000. SP must already hold func_80010CE8's 0x60 frame with SP+0x10
    /// filled, because this method finishes the calls and stores and then pops that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_ps(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.A1 = c.S1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80010E38;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80010E44;
        MediEvil_game.func_800A8C80(c, m);
        // S2 must still hold 0x1F800000 here, since the object pointer is re-read through it.
        c.V1 = m.ReadU32(c.S2 + 0xA4);
        c.V0 = m.ReadU32(c.V1 + 0x24);
        m.WriteU32(c.S0 + 0x1C, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x28);
        m.WriteU32(c.S0 + 0x20, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x2C);
        c.V1 = m.ReadU32(c.S0);
        m.WriteU32(c.S0 + 0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 - c.V1;
        c.V1 = m.ReadU32(c.S0 + 0x20);
        // The adjustment to record+0x20 is the same 35*v >> 11 subtraction as in func_80010CE8.
        c.V0 = (uint)((int)(c.V0) >> 11);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.S0 + 0x20, c.V1);
        c.RA = 0x80010E94;
        MediEvil_game.func_8003FC08(c, m);
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.S2 = m.ReadU32(c.SP + 0x58);
        c.S1 = m.ReadU32(c.SP + 0x54);
        c.S0 = m.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x60;
        return;
    }

    /// <summary>
    /// Advances or checks record[0] against a limit, runs the same update as func_80010CE8 with
    /// different table shifts, and ends with an optional flag step. It replaces the call to
    /// func_8003FC08 with that flag step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EAC(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        // The object pointer is fetched before the frame is built; only the register saves depend
        // on the new SP.
        c.V0 = 0x1F800000;
        c.V0 = m.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x60;
        m.WriteU32(c.SP + 0x5C, c.RA);
        m.WriteU32(c.SP + 0x58, c.S2);
        m.WriteU32(c.SP + 0x54, c.S1);
        m.WriteU32(c.SP + 0x50, c.S0);
        c.S2 = m.ReadU32(c.V0 + 0x90);
        c.V1 = m.ReadU32(c.S2);
        // The compare is signed. While record[0] is below 0x1200 it is advanced by record[4], so
        // 0x1000 plus 0x40 becomes 0x1040. Otherwise func_80046D74 is called with 0xB and 1, and
        // record[0] is left unchanged.
        c.V0 = (uint)(((int)c.V1 < 0x1200) ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = m.ReadU32(c.S2 + 4);
            c.V0 = c.V1 + c.V0;
            m.WriteU32(c.S2, c.V0);
        } else {
            c.A0 = 0xB;
            c.A1 = 0x1;
            c.RA = 0x80010F04;
            MediEvil_game.func_80046D74(c, m);
        }
        c.S1 = 0x1F800000;
        c.S0 = c.SP + 0x30;
        c.A0 = m.ReadU32(c.S1 + 0xA4);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16;
        c.RA = 0x80010F1C;
        MediEvil_game.func_800A45E8(c, m);
        c.V1 = m.ReadU32(c.S1 + 0xA4);
        c.V0 = m.ReadU32(c.V1 + 0x80);
        c.V0 = m.ReadU32(c.V0 + 0x48);
        c.V0 = (uint)((int)(c.V0) >> 8);
        m.WriteU32(c.SP + 0x20, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x80);
        c.V0 = m.ReadU32(c.V0 + 0x4C);
        c.A0 = c.S0;
        c.V0 = (uint)((int)(c.V0) >> 8);
        m.WriteU32(c.SP + 0x24, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x80);
        c.A1 = c.SP + 0x20;
        c.V0 = m.ReadU32(c.V0 + 0x50);
        c.A2 = c.A1;
        c.V0 = (uint)((int)(c.V0) >> 8);
        m.WriteU32(c.SP + 0x28, c.V0);
        c.RA = 0x80010F70;
        MediEvil_game.func_800A65F8(c, m);
        c.V0 = m.ReadU32(c.SP + 0x28);
        c.V1 = m.ReadU16(c.S2 + 0x28);
        c.A1 = m.ReadU32(c.S1 + 0xA4);
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)(c.V0) >> 4);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 0xFFF;
        m.WriteU16(c.S2 + 0x28, (ushort)(c.V1));
        c.V0 = m.ReadU32(c.A1 + 0x80);
        c.A2 = 0x800E0000;
        c.V0 = m.ReadU16(c.V0 + 0x42);
        c.A2 = c.A2 - 0x2B28;
        m.WriteU16(c.S2 + 0x2A, (ushort)(c.V0));
        // The index shifts here are 5, 3 and 3: offset (n<<5)&0xE0, then ((n<<3)+0x11)&0x3F and
        // ((n<<3)+0x21)&0x3F. A halfword of 1 at object+0x62 picks words 56, 9 and 25.
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.A0 = c.S2 + 0x28;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 5);
        c.V0 = c.V0 & 0xE0;
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S2);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x10, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.S0 = c.S2 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S2);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.A1 = c.S0;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S2);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x8001103C;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80011048;
        MediEvil_game.func_800A8C80(c, m);
        // A0 holds the object pointer from here through the copies, and it is the argument passed
        // to func_80040188.
        c.A0 = m.ReadU32(c.S1 + 0xA4);
        c.V1 = m.ReadU32(c.S2);
        c.V0 = m.ReadU32(c.A0 + 0x24);
        m.WriteU32(c.S2 + 0x1C, c.V0);
        c.V0 = m.ReadU32(c.A0 + 0x28);
        m.WriteU32(c.S2 + 0x20, c.V0);
        c.V0 = m.ReadU32(c.A0 + 0x2C);
        m.WriteU32(c.S2 + 0x24, c.V0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 - c.V1;
        c.V1 = m.ReadU32(c.S2 + 0x20);
        c.V0 = (uint)((int)(c.V0) >> 11);
        c.V1 = c.V1 - c.V0;
        m.WriteU32(c.S2 + 0x20, c.V1);
        // The byte at +6 of the struct at object+0xC decides the exit. If it equals 4, the method
        // returns with V0 = 0. Otherwise bit 0x1000 is set in the first word of the object's +0x80
        // struct before func_80040188 runs.
        c.V0 = m.ReadU32(c.A0 + 0xC);
        c.V1 = m.ReadU8(c.V0 + 0x6);
        c.V0 = 0x4;
        if (c.V1 == c.V0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.V1 = m.ReadU32(c.A0 + 0x80);
            c.V0 = m.ReadU32(c.V1);
            c.V0 = c.V0 | 0x1000;
            m.WriteU32(c.V1, c.V0);
            c.RA = 0x800110C8;
            MediEvil_game.func_80040188(c, m);
        }
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.S2 = m.ReadU32(c.SP + 0x58);
        c.S1 = m.ReadU32(c.SP + 0x54);
        c.S0 = m.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x60;
        return;
    }

    /// <summary>
    /// Applies the same 0x1200 limit step as func_80010EAC, then runs the update only when bit
    /// 0x100000 of the word at object+0x50 is set. If that bit is clear, it calls func_80046D74
    /// with 4 and 1 instead. Both paths return V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110E0(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        c.V0 = 0x1F800000;
        c.V0 = m.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x60;
        m.WriteU32(c.SP + 0x5C, c.RA);
        m.WriteU32(c.SP + 0x58, c.S2);
        m.WriteU32(c.SP + 0x54, c.S1);
        m.WriteU32(c.SP + 0x50, c.S0);
        c.S1 = m.ReadU32(c.V0 + 0x90);
        c.V1 = m.ReadU32(c.S1);
        c.V0 = (uint)(((int)c.V1 < 0x1200) ? 1 : 0);
        // Below 0x1200 (signed), record[0] advances by record[4]; at or above it, func_80046D74 is
        // called with 0xB and 1.
        if (c.V0 == 0) {
            c.A0 = 0xB;
            c.A1 = 0x1;
            c.RA = 0x80011134;
            MediEvil_game.func_80046D74(c, m);
        } else {
            c.A0 = 0xB;
            c.V0 = m.ReadU32(c.S1 + 4);
            c.V0 = c.V1 + c.V0;
            m.WriteU32(c.S1, c.V0);
        }
        c.S2 = 0x1F800000;
        // The object pointer is re-read because func_80046D74 may have run just before.
        c.A0 = m.ReadU32(c.S2 + 0xA4);
        c.V0 = m.ReadU32(c.A0 + 0x50);
        c.V1 = 0x100000;
        c.V0 = c.V0 & c.V1;
        // With the bit clear, none of the vector, angle or copy steps happen for this record.
        if (c.V0 == 0) {
            c.A0 = c.A0 + 16;
            c.A0 = 0x4;
            c.A1 = 0x1;
            c.RA = 0x800112E8;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        } else {
            c.A0 = c.A0 + 16;
            c.S0 = c.SP + 0x30;
            c.A1 = c.S0;
            c.RA = 0x80011160;
            MediEvil_game.func_800A45E8(c, m);
            c.V1 = m.ReadU32(c.S2 + 0xA4);
            c.V0 = m.ReadU32(c.V1 + 0x80);
            c.V0 = m.ReadU32(c.V0 + 0x48);
            c.V0 = (uint)((int)(c.V0) >> 8);
            m.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = m.ReadU32(c.V1 + 0x80);
            c.V0 = m.ReadU32(c.V0 + 0x4C);
            c.A0 = c.S0;
            c.V0 = (uint)((int)(c.V0) >> 8);
            m.WriteU32(c.SP + 0x24, c.V0);
            c.V0 = m.ReadU32(c.V1 + 0x80);
            c.A1 = c.SP + 0x20;
            c.V0 = m.ReadU32(c.V0 + 0x50);
            c.A2 = c.A1;
            c.V0 = (uint)((int)(c.V0) >> 8);
            m.WriteU32(c.SP + 0x28, c.V0);
            c.RA = 0x800111B4;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = m.ReadU32(c.SP + 0x28);
            c.V1 = m.ReadU16(c.S1 + 0x28);
            c.A1 = m.ReadU32(c.S2 + 0xA4);
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)(c.V0) >> 4);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 0xFFF;
            m.WriteU16(c.S1 + 0x28, (ushort)(c.V1));
            c.V0 = m.ReadU32(c.A1 + 0x80);
            c.A2 = 0x800E0000;
            c.V0 = m.ReadU16(c.V0 + 0x42);
            c.A2 = c.A2 - 0x2B28;
            m.WriteU16(c.S1 + 0x2A, (ushort)(c.V0));
            // The index shifts here are 6, 4 and 4: offset (n<<6)&0xC0, then ((n<<4)+0x11)&0x3F
            // and ((n<<4)+0x21)&0x3F. A halfword of 1 picks words 48, 1 and 17.
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
            c.A0 = c.S1 + 0x28;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 << 6);
            c.V0 = c.V0 & 0xC0;
            c.V0 = c.V0 + c.A2;
            c.V0 = m.ReadU32(c.V0);
            c.V1 = m.ReadU32(c.S1);
            c.V0 = (uint)((int)(c.V0) >> 5);
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.SP + 0x10, c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
            c.S0 = c.S1 + 8;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 << 4);
            c.V0 = c.V0 + 0x11;
            c.V0 = c.V0 & 0x3F;
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = c.V0 + c.A2;
            c.V0 = m.ReadU32(c.V0);
            c.V1 = m.ReadU32(c.S1);
            c.V0 = (uint)((int)(c.V0) >> 5);
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.SP + 0x14, c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
            c.A1 = c.S0;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 << 4);
            c.V0 = c.V0 + 0x21;
            c.V0 = c.V0 & 0x3F;
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = c.V0 + c.A2;
            c.V0 = m.ReadU32(c.V0);
            c.V1 = m.ReadU32(c.S1);
            c.V0 = (uint)((int)(c.V0) >> 5);
            c.V1 = c.V1 + c.V0;
            m.WriteU32(c.SP + 0x18, c.V1);
            c.RA = 0x80011280;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = c.SP + 0x10;
            c.RA = 0x8001128C;
            MediEvil_game.func_800A8C80(c, m);
            c.V1 = m.ReadU32(c.S2 + 0xA4);
            // record[0] goes into A0 before the copies, and the 35*v >> 11 subtraction is computed
            // from it. V0 is cleared here as the return value and is not touched again.
            c.A0 = m.ReadU32(c.S1);
            c.V0 = m.ReadU32(c.V1 + 0x24);
            m.WriteU32(c.S1 + 0x1C, c.V0);
            c.V0 = m.ReadU32(c.V1 + 0x28);
            m.WriteU32(c.S1 + 0x20, c.V0);
            c.V1 = m.ReadU32(c.V1 + 0x2C);
            c.V0 = 0;
            m.WriteU32(c.S1 + 0x24, c.V1);
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = (uint)((int)c.V1 << 2);
            c.V1 = c.V1 - c.A0;
            c.A0 = m.ReadU32(c.S1 + 0x20);
            c.V1 = (uint)((int)(c.V1) >> 11);
            c.A0 = c.A0 - c.V1;
            m.WriteU32(c.S1 + 0x20, c.A0);
        }
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.S2 = m.ReadU32(c.SP + 0x58);
        c.S1 = m.ReadU32(c.SP + 0x54);
        c.S0 = m.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x60;
        return;
    }

    /// <summary>
    /// Resumes func_800110E0's update at its third table lookup. On entry V0 must hold the
    /// already-masked word index, A2 the table base, S1 the record, S0 record+8, A0 record+0x28 and
    /// S2 0x1F800000. SP+0x10 and 0x14 must already hold the first two vector words inside that
    /// method's 0x60 frame. The method returns 0 and pops the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_ps(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S1);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x80011280;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 0x10;
        c.RA = 0x8001128C;
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = m.ReadU32(c.S2 + 0xA4);
        c.A0 = m.ReadU32(c.S1);
        c.V0 = m.ReadU32(c.V1 + 0x24);
        m.WriteU32(c.S1 + 0x1C, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x28);
        m.WriteU32(c.S1 + 0x20, c.V0);
        c.V1 = m.ReadU32(c.V1 + 0x2C);
        c.V0 = 0;
        m.WriteU32(c.S1 + 0x24, c.V1);
        c.V1 = c.A0 << 3;
        c.V1 = c.V1 + c.A0;
        c.V1 = (uint)((int)c.V1 << 2);
        c.V1 = c.V1 - c.A0;
        c.A0 = m.ReadU32(c.S1 + 0x20);
        c.V1 = (uint)((int)(c.V1) >> 11);
        c.A0 = c.A0 - c.V1;
        m.WriteU32(c.S1 + 0x20, c.A0);
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.S2 = m.ReadU32(c.SP + 0x58);
        c.S1 = m.ReadU32(c.SP + 0x54);
        c.S0 = m.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x60;
        return;
    }

    /// <summary>
    /// Resumes the very end of func_800110E0's update. On entry V0 must hold the object's +0x24
    /// word, V1 the object pointer, A0 record[0] and S1 the record. It writes the three copied
    /// words, subtracts 35*v &gt;&gt; 11 from record+0x20, returns 0 and pops the 0x60 frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_ps(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        m.WriteU32(c.S1 + 0x1C, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x28);
        m.WriteU32(c.S1 + 0x20, c.V0);
        c.V1 = m.ReadU32(c.V1 + 0x2C);
        c.V0 = 0;
        m.WriteU32(c.S1 + 0x24, c.V1);
        c.V1 = c.A0 << 3;
        c.V1 = c.V1 + c.A0;
        c.V1 = (uint)((int)c.V1 << 2);
        c.V1 = c.V1 - c.A0;
        c.A0 = m.ReadU32(c.S1 + 0x20);
        c.V1 = (uint)((int)(c.V1) >> 11);
        c.A0 = c.A0 - c.V1;
        m.WriteU32(c.S1 + 0x20, c.A0);
        c.RA = m.ReadU32(c.SP + 0x5C);
        c.S2 = m.ReadU32(c.SP + 0x58);
        c.S1 = m.ReadU32(c.SP + 0x54);
        c.S0 = m.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x60;
        return;
    }

    /// <summary>
    /// Sets bit 0x8000 in the word at object+0x4C, then calls func_8004847C with the object in A0
    /// and 3 in A1. It returns V0 = 0 whatever the call leaves in V0, using a 0x18-byte frame that
    /// saves only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011304(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        c.V0 = 0x1F800000;
        c.A0 = m.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x18;
        m.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = m.ReadU32(c.A0 + 0x4C);
        c.A1 = 0x3;
        c.V0 = c.V0 | 0x8000;
        m.WriteU32(c.A0 + 0x4C, c.V0);
        c.RA = 0x80011328;
        MediEvil_game.func_8004847C(c, m);
        c.RA = m.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP = c.SP + 0x18;
        return;
    }

    /// <summary>
    /// Builds the same vector as func_80010CE8 from the same three table indices, but skips the
    /// func_800A45E8/func_800A65F8 step, the update of record+0x28 and the record+0x20 adjustment.
    /// After func_800A7C4C, func_800A8C80 and the three word copies, it sets bit 0x20000 in the
    /// first word of the object's +0x80 struct. It then calls func_8003F140 with that struct in A0,
    /// inside a 0x30-byte frame with saves at +0x20..+0x2C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011338(CpuContext c, IMemory _m) {
        var m = (PSMemory)_m;
        c.SP = c.SP - 0x30;
        m.WriteU32(c.SP + 0x28, c.S2);
        c.S2 = 0x1F800000;
        c.A2 = 0x800E0000;
        c.A1 = m.ReadU32(c.S2 + 0xA4);
        c.A2 = c.A2 - 0x2B28;
        m.WriteU32(c.SP + 0x2C, c.RA);
        m.WriteU32(c.SP + 0x24, c.S1);
        m.WriteU32(c.SP + 0x20, c.S0);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        // The record pointer is read through the object pointer already loaded in A1, so A1 must
        // stay the object until all three lookups of object+0x62 are done.
        c.S0 = m.ReadU32(c.A1 + 0x90);
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 4);
        c.V0 = c.V0 & 0xF0;
        c.V0 = c.V0 + c.A2;
        c.A0 = c.S0 + 0x28;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x10, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.S1 = c.S0 + 8;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 3);
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x14, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 0x62);
        c.A1 = c.S1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + 0x21;
        c.V0 = c.V0 & 0x3F;
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.A2;
        c.V0 = m.ReadU32(c.V0);
        c.V1 = m.ReadU32(c.S0);
        c.V0 = (uint)((int)(c.V0) >> 5);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 0x18, c.V1);
        c.RA = 0x800113F8;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 0x10;
        c.RA = 0x80011404;
        MediEvil_game.func_800A8C80(c, m);
        c.V1 = m.ReadU32(c.S2 + 0xA4);
        c.V0 = m.ReadU32(c.V1 + 0x24);
        m.WriteU32(c.S0 + 0x1C, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x28);
        m.WriteU32(c.S0 + 0x20, c.V0);
        c.V0 = m.ReadU32(c.V1 + 0x2C);
        m.WriteU32(c.S0 + 0x24, c.V0);
        // A0 now holds the object's +0x80 struct; it receives the 0x20000 flag and is passed
        // unchanged to func_8003F140.
        c.A0 = m.ReadU32(c.V1 + 0x80);
        c.V0 = m.ReadU32(c.A0);
        c.V1 = 0x20000;
        c.V0 = c.V0 | c.V1;
        m.WriteU32(c.A0, c.V0);
        c.RA = 0x8001144C;
        MediEvil_game.func_8003F140(c, m);
        c.RA = m.ReadU32(c.SP + 0x2C);
        c.S2 = m.ReadU32(c.SP + 0x28);
        c.S1 = m.ReadU32(c.SP + 0x24);
        c.S0 = m.ReadU32(c.SP + 0x20);
        c.SP = c.SP + 0x30;
        return;
    }
}
}
