/*
 * Updates the record at +0x90 of the object at 0x1F8000A4 on each call. func_80048DB8 gets the
 * record and the object's +0x10 and +0x24 areas. A non-zero result leads func_8003B088 to produce
 * a halfword stored at +0x24; otherwise +0x24 becomes 0. func_8003BC2C combines +0x2C, +0x24 and
 * 0x20 into a new +0x2C. A one-shot latch at +0x34 fires func_80048548(0x7B, 1) while a result
 * exists and the halfword at +2 of the block at 0x800EE978 equals 1, and resets otherwise.
 * func_8008C830 runs on +0x38 every call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001133C(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.SP -= 0x40;
        ps.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = 0x1F800000;
        c.A3 = ps.ReadU32(c.S2 + 0xA4);
        c.V0 = 0x800F0000;
        ps.WriteU32(c.SP + 0x34, c.S3);
        c.S3 = ps.ReadU32(c.V0 - 0x1688);
        c.A0 = 0;
        ps.WriteU32(c.SP + 0x38, c.RA);
        ps.WriteU32(c.SP + 0x2C, c.S1);
        ps.WriteU32(c.SP + 0x28, c.S0);
        c.A2 = c.A3 + 0x10;
        c.S0 = ps.ReadU32(c.A3 + 0x90);
        c.A3 = c.A3 + 0x24;
        c.A1 = c.S0;
        c.RA = 0x8001137C;
        MediEvil_game.func_80048DB8(c, m);
        c.S1 = c.V0;
        c.A2 = c.SP + 0x20;
        if (c.S1 != 0)
        {
            c.V0 = ps.ReadU32(c.S1 + 0x24);
            c.A1 = c.SP + 0x10;
            ps.WriteU32(c.SP + 0x10, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 0x28);
            ps.WriteU32(c.SP + 0x14, c.V1);
            c.V0 = ps.ReadU32(c.S1 + 0x2C);
            c.A3 = 1;
            ps.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 0x8);
            c.A0 = ps.ReadU32(c.S2 + 0xA4);
            c.V0 = ps.ReadU16(c.V0 + 0x58);
            c.A0 = c.A0 + 0x24;
            c.V0 <<= 16;
            // Shifting left 16 and then arithmetically right 17 sign-extends the halfword and
            // halves it, rounding down. For example, 0x0100 gives 0x80 and 0xFF00 (-256) gives
            // -128; the result is subtracted from the copied word at SP+0x14.
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 -= c.V0;
            ps.WriteU32(c.SP + 0x14, c.V1);
            c.RA = 0x800113D0;
            MediEvil_game.func_8003B088(c, m);
            // Only the low halfword that func_8003B088 left at SP+0x20 is kept.
            c.V0 = ps.ReadU16(c.SP + 0x20);
            ps.WriteU16(c.S0 + 0x24, (ushort)c.V0);
        }
        else
        {
            ps.WriteU16(c.S0 + 0x24, (ushort)0);
        }
        c.A0 = (uint)((short)ps.ReadU16(c.S0 + 0x2C));
        c.A1 = (uint)((short)ps.ReadU16(c.S0 + 0x24));
        c.A2 = 0x20;
        c.RA = 0x800113F0;
        MediEvil_game.func_8003BC2C(c, m);
        c.V1 = 0x1F800000;
        c.A1 = ps.ReadU32(c.V1 + 0xA4);
        c.A0 = c.S0 + 0x2C;
        ps.WriteU16(c.S0 + 0x2C, (ushort)c.V0);
        c.A1 = c.A1 + 0x10;
        c.RA = 0x80011408;
        MediEvil_game.func_800A7C4C(c, m);
        c.V0 = 1;
        // S1 is reused here. A zero result stays 0, so the test below fails. A non-zero result is
        // replaced by the signed halfword at +2 of the block at 0x800EE978, so the branch needs
        // both a result and that halfword equal to 1.
        if (c.S1 != 0)
        {
            c.S1 = (uint)((short)ps.ReadU16(c.S3 + 0x2));
        }
        if (c.S1 == c.V0)
        {
            c.A0 = c.S0 + 0x38;
            c.RA = 0x80011428;
            MediEvil_game.func_8008D474(c, m);
            c.V0 = ps.ReadU32(c.S0 + 0x34);
            c.A0 = 0x7B;
            if (c.V0 == 0)
            {
                c.A1 = 1;
                c.RA = 0x80011440;
                MediEvil_game.func_80048548(c, m);
                // Stores 1 (the value in S1), so later calls skip func_80048548 until the else
                // branch clears +0x34.
                ps.WriteU32(c.S0 + 0x34, c.S1);
            }
        }
        else
        {
            ps.WriteU32(c.S0 + 0x34, 0);
        }
        c.A0 = c.S0 + 0x38;
        c.RA = 0x80011454;
        MediEvil_game.func_8008C830(c, m);
        c.RA = ps.ReadU32(c.SP + 0x38);
        c.S3 = ps.ReadU32(c.SP + 0x34);
        c.S2 = ps.ReadU32(c.SP + 0x30);
        c.S1 = ps.ReadU32(c.SP + 0x2C);
        c.S0 = ps.ReadU32(c.SP + 0x28);
        // V0 is 0 on every return path.
        c.V0 = 0;
        c.SP += 0x40;
    }
}
