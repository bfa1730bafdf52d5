/*
 * Marks the record in A0 done. The object at A0+64 gets flag bit 2 set and its countdown at +26
 * zeroed, the same bit and countdown func_80053B1C ends on. The object at A0+60 gets bit 256 of
 * its halfword +10.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80053A48(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.A0 + 64u);
            c.V0 = a.ReadU16(c.V1 + 2u);
            c.V0 = c.V0 | 2u;
            a.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 64u);
            a.WriteU16(c.V0 + 26u, (ushort)(0));
            c.V1 = a.ReadU32(c.A0 + 60u);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 | 256u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        }
    }
}
