/*
 * Calls func_80019360 with A0=1 and A1=0, then restores RA, S0 to S3 and SP from the 0x28-byte
 * frame built by func_80013EE4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
using static Recompiled.MediEvil_ps;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014120(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 1U;
        c.A1 = 0U;
        c.RA = 0x8001412CU;
        func_80019360(c, m);
        // The offsets 0x10 to 0x20 match the save slots written in func_80013EE4's prologue.
        c.RA = a.ReadU32(c.SP+0x20);
        c.S3 = a.ReadU32(c.SP+0x1c);
        c.S2 = a.ReadU32(c.SP+0x18);
        c.S1 = a.ReadU32(c.SP+0x14);
        c.S0 = a.ReadU32(c.SP+0x10);
        c.SP = c.SP+0x28;
        return;
    }

}
