/*
 * Calls func_80019360 with both arguments 0, then sets the halfword at +0x62 of the object pointed
 * to by 528482304U+0xa4 to 90. Finally it restores the frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_ps;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014134(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 0U;
        c.A1 = c.A0;
        c.RA = 0x80014140U;
        func_80019360(c, m);
        // The object pointer is read after the call, so a change the call makes at 528482304U+0xa4
        // is seen here.
        c.V0 = 528482304U;
        c.V1 = a.ReadU32(c.V0+0xa4);
        c.V0 = 0x5aU;
        a.WriteU16(c.V1+0x62, (ushort)(c.V0));
        c.RA = a.ReadU32(c.SP+0x20);
        c.S3 = a.ReadU32(c.SP+0x1c);
        c.S2 = a.ReadU32(c.SP+0x18);
        c.S1 = a.ReadU32(c.SP+0x14);
        c.S0 = a.ReadU32(c.SP+0x10);
        c.SP = c.SP+0x28;
        return;
    }

}
