/*
 * Stores the low bytes of a1, a2 and a3 at offsets 288 to 290 of the record at a0 and returns 1 in
 * v0; func_800A05FC reads them back, shifts each left by 4 and loads them into GTE control
 * registers 21 to 23.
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
        public static void func_800A0724(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // v0 = 1
            c.V0 = 1;
            // Write m[a0+288] from a1
            a.WriteU8(c.A0 + 288, (byte)c.A1);
            // Write m[a0+289] from a2
            a.WriteU8(c.A0 + 289, (byte)c.A2);
            // Write m[a0+290] from a3
            a.WriteU8(c.A0 + 290, (byte)c.A3);
            return;
        }

    }
}
