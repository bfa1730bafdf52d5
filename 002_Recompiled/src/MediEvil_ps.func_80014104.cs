/*
 * Sets the A2 record's halfword at +0x10 to 360 and calls func_80048548 with A0=0x82 and A1=1. It
 * then restores RA, S0 to S3 and SP from the 0x28-byte frame, which must already be in place.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014104(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 360U;
        // A2 is not set here, so it must hold the record pointer func_80013EE4 read from +0x90.
        a.WriteU16(c.A2+0x10, (ushort)(c.V0));
        c.A0 = 0x82U;
        c.A1 = 1U;
        c.RA = 0x80014118U;
        func_80048548(c, m);
        c.RA = a.ReadU32(c.SP+0x20);
        c.S3 = a.ReadU32(c.SP+0x1c);
        c.S2 = a.ReadU32(c.SP+0x18);
        c.S1 = a.ReadU32(c.SP+0x14);
        c.S0 = a.ReadU32(c.SP+0x10);
        c.SP = c.SP+0x28;
        return;
    }

}
