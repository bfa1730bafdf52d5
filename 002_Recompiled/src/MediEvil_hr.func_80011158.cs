/*
 * Sets three globals: 1 at 0x800EEE30, 5 at 0x800EEE6C, and 0xFFFFFFFF at +0x534 of the object
 * whose pointer is at 0x800EDB3C. It then calls func_8005A99C, first calling func_8007134C(0xA969,
 * 1) only when the word at 0x800EE984 equals 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011158(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.SP -= 0x18;
        c.V0 = 0x800F0000;
        c.A0 = 0x1;
        c.V1 = 0x800F0000;
        ps.WriteU32(c.V0 - 0x11D0, c.A0);
        c.V0 = 0x5;
        ps.WriteU32(c.V1 - 0x1194, c.V0);
        c.V0 = 0x800F0000;
        c.V1 = ps.ReadU32(c.V0 - 0x24C4);
        c.V0 = 0xFFFFFFFF;
        ps.WriteU32(c.SP + 0x10, c.RA);
        ps.WriteU32(c.V1 + 0x534, c.V0);
        c.V0 = 0x800F0000;
        // A0 still holds 1 from the first store, so this tests the word at 0x800EE984 for exactly
        // 1.
        c.V0 = ps.ReadU32(c.V0 - 0x167C);
        if (c.V0 != c.A0)
        {
            c.A0 = 0xA969;
        }
        else
        {
            c.A0 = 0xA969;
            c.A1 = 0x1;
            c.RA = 0x800111A4;
            MediEvil_game.func_8007134C(c, m);
        }
        c.RA = 0x800111AC;
        MediEvil_game.func_8005A99C(c, m);
        c.RA = ps.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
