/*
 * Stores a1 and a2 as 32-bit words at offsets 292 and 296 of the record at a0 and returns 1 in v0;
 * func_800A05FC reads both back and passes them to func_800B58B8.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0738(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // v0 = 1
            c.V0 = 1;
            // Write m[a0+292] from a1
            a.WriteU32(c.A0 + 292, c.A1);
            // Write m[a0+296] from a2
            a.WriteU32(c.A0 + 296, c.A2);
            return;
        }


    }
}
