/*
 * Performs func_80013EE4's 0x800140EC case. It stores 1 in the +0xc field of the record A0 must
 * already point to, writes the halfword 0x8010 at 0x800F0000-0x1104, and restores the frame
 * func_80013EE4 built.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800140EC_ps(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 1U;
        c.V1 = 0x800F0000U;
        a.WriteU32(c.A0+0xc, c.V0);
        c.V0 = 0xffff8010U;
        // The 16-bit write keeps only 0x8010 of 0xffff8010.
        a.WriteU16(c.V1-0x1104, (ushort)(c.V0));
        c.RA = a.ReadU32(c.SP+0x20);
        c.S3 = a.ReadU32(c.SP+0x1c);
        c.S2 = a.ReadU32(c.SP+0x18);
        c.S1 = a.ReadU32(c.SP+0x14);
        c.S0 = a.ReadU32(c.SP+0x10);
        c.SP = c.SP+0x28;
        return;
    }

}
