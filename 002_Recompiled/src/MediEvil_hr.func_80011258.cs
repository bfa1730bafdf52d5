/*
 * Prepares the record at +0x90 of the object pointed to at 0x1F8000A4 and hands it to
 * func_8003C344. It calls func_80046D74(1, 1), then seeds halfwords +0x2C and +0x2E from two bytes
 * of the record at +0xC scaled by 16, and clears +0x30 and +0x34. Next it runs func_800A7C4C,
 * func_8008C700 on the record's +0x38 area, func_80047FC8 and func_8004BABC, in that order. The
 * pointers sit in S0–S3, which are saved in the frame, so they survive every call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011258(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.SP -= 0x40;
        c.A0 = 0x1;
        ps.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = 0x1F800000;
        c.V0 = ps.ReadU32(c.S2 + 0xA4);
        ps.WriteU32(c.SP + 0x38, c.RA);
        ps.WriteU32(c.SP + 0x34, c.S3);
        ps.WriteU32(c.SP + 0x2C, c.S1);
        ps.WriteU32(c.SP + 0x28, c.S0);
        c.S0 = ps.ReadU32(c.V0 + 0x90);
        c.S3 = ps.ReadU32(c.V0 + 0x8);
        c.S1 = ps.ReadU32(c.V0 + 0xC);
        c.A1 = c.A0;
        c.RA = 0x80011290;
        MediEvil_game.func_80046D74(c, m);
        c.A1 = ps.ReadU32(c.S2 + 0xA4);
        c.V0 = ps.ReadU8(c.S1 + 0x10);
        c.A0 = c.S0 + 0x2C;
        // The byte is multiplied by 16; for example, 0x12 gives 0x120 at +0x2C.
        c.V0 <<= 4;
        ps.WriteU16(c.S0 + 0x2C, (ushort)c.V0);
        c.V0 = ps.ReadU8(c.S1 + 0x11);
        c.A1 = c.A1 + 0x10;
        ps.WriteU32(c.S0 + 0x34, 0);
        ps.WriteU16(c.S0 + 0x30, (ushort)0);
        c.V0 <<= 4;
        ps.WriteU16(c.S0 + 0x2E, (ushort)c.V0);
        c.RA = 0x800112C0;
        MediEvil_game.func_800A7C4C(c, m);
        c.A0 = 0x80020000;
        c.A0 -= 0x6048;
        c.A2 = ps.ReadU32(c.S2 + 0xA4);
        c.A1 = c.S0 + 0x38;
        c.A2 = c.A2 + 0x10;
        c.RA = 0x800112D8;
        MediEvil_game.func_8008C700(c, m);
        c.RA = 0x800112E0;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 0x800112E8;
        MediEvil_game.func_8004BABC(c, m);
        // func_8003C344 receives 0xC, 0, 0, 0 in registers and six more arguments in the stack
        // slots after the 16 bytes reserved for A0–A3. SP+0x10 gets the word at +0x64 of the
        // record at +8, and SP+0x14 and SP+0x18 get zero. SP+0x1C gets the sign-extended halfword
        // at +0x62, SP+0x20 the value 1, and SP+0x24 the record from +0x90.
        c.A0 = 0xC;
        c.A1 = 0;
        c.A2 = c.A1;
        c.V0 = ps.ReadU32(c.S3 + 0x64);
        c.A3 = c.A1;
        ps.WriteU32(c.SP + 0x14, 0);
        ps.WriteU32(c.SP + 0x18, 0);
        ps.WriteU32(c.SP + 0x10, c.V0);
        c.V1 = (uint)((short)ps.ReadU16(c.S3 + 0x62));
        c.V0 = 1;
        ps.WriteU32(c.SP + 0x20, c.V0);
        ps.WriteU32(c.SP + 0x24, c.S0);
        ps.WriteU32(c.SP + 0x1C, c.V1);
        c.RA = 0x80011310;
        MediEvil_game.func_8003C344(c, m);
        c.RA = ps.ReadU32(c.SP + 0x38);
        c.S3 = ps.ReadU32(c.SP + 0x34);
        c.S2 = ps.ReadU32(c.SP + 0x30);
        c.S1 = ps.ReadU32(c.SP + 0x2C);
        c.S0 = ps.ReadU32(c.SP + 0x28);
        c.SP += 0x40;
    }
}
