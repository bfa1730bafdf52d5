/*
 * Works on the object at +0x530 of the pointer stored at 0x800EDB3C, between calls to
 * func_80047F60 and func_80047F98. In between, it calls func_800485EC with three fixed negative
 * values and A3 = 1. It then edits the record reached through +0x80 of the object at 0x1F8000A4:
 * halfword +0x42 becomes 0x77F and bit 0x20000 is set in its first word.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800111BC(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = ps.ReadU32(c.V0 - 0x24C4);
        c.SP -= 0x18;
        ps.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = ps.ReadU32(c.V0 + 0x530);
        c.RA = 0x800111D8;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = 0xFFFFE1F7;
        c.A1 = 0xFFFFF3A6;
        c.A2 = 0xFFFFD3D2;
        c.A3 = 1;
        c.RA = 0x800111EC;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 0x1F800000;
        c.A0 = ps.ReadU32(c.V0 + 0xA4);
        c.V1 = ps.ReadU32(c.A0 + 0x80);
        c.V0 = 0x77F;
        ps.WriteU16(c.V1 + 0x42, (ushort)c.V0);
        // The record pointer is read again through +0x80. Its first word is updated by
        // read-modify-write so the other bits are kept.
        c.A0 = ps.ReadU32(c.A0 + 0x80);
        c.V0 = ps.ReadU32(c.A0);
        c.V1 = 0x20000;
        c.V0 |= c.V1;
        ps.WriteU32(c.A0, c.V0);
        c.RA = 0x80011220;
        MediEvil_game.func_80047F98(c, m);
        c.RA = ps.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
