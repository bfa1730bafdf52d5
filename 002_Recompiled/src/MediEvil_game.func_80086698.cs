/*
 * Stores the halfword 0xF at offset 0x62 of the structure whose pointer sits at 0x1F8000A4, then
 * pops a 0x20-byte frame it never pushed, so SP must already address one holding S0, S1 and RA.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80086698(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;


        c.V1 = 0x1F800000u;
        c.V1 = mem.ReadU32(c.V1 + 0xA4);
        c.V0 = 0xFu;
        mem.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
        return;
    }
}
