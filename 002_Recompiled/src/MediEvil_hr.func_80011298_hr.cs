/*
 * Picks up the record set-up part way through. V0 must already hold the byte from +0x10 of the
 * record in S1, S0 the record at +0x90, and S2 the value 0x1F800000. S3 must hold the record whose
 * +0x62 and +0x64 feed func_8003C344, and A1 the object base before +0x10 is added. The 0x40-byte
 * frame with RA and S0–S3 saved at SP+0x28..0x38 must also exist, since the end restores them and
 * pops it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_hr(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        // A0 points at the halfword pair +0x2C/+0x2E, which func_800A7C4C receives once both
        // halves are written.
        c.A0 = c.S0 + 0x2C;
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
