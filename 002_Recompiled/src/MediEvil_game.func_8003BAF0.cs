/*
 * Sets bits 0 and 1 of the halfword at A0+0x1E. It also copies the word at GP+0xF0 to A0+0x10, and
 * word 0x16C of the record pointed to by GP+0x5E0 to A0+0x14.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BAF0(ZalriVel.Runtime.Context.CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 0x1E);

        c.V1 = mem.ReadU32(c.GP + 0x5E0);

        c.V0 = c.V0 | 3;

        mem.WriteU16(c.A0 + 0x1E, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.GP + 0xF0);

        mem.WriteU32(c.A0 + 0x10, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 0x16C);

        mem.WriteU32(c.A0 + 0x14, c.V0);
    }
}
