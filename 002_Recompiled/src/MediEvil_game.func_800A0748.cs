using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Sets the u16 at a0+110 to 1 &lt;&lt; (15 - a1) and the u16 at a0+108 to 15 - (u16 at
        /// a0+106) - a1; v0 returns the shifted value. With a1 = 3 and +106 = 2, +110 becomes 4096
        /// and +108 becomes 10. An a1 above 15 makes the shift wrap: 16 gives 1 &lt;&lt; 31, which
        /// is stored as 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0748(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // a2 = a1 & 65535
            c.A2 = c.A1 & 65535;
            // v1 = 15
            c.V1 = 15;
            // a2 = v1 - a2
            c.A2 = c.V1 - c.A2;
            // v0 = 1
            c.V0 = 1;
            // Read a3 from m[a0+106]
            c.A3 = a.ReadU16(c.A0 + 106);
            // v0 = v0 << a2
            c.V0 = c.V0 << ((int)c.A2 & 31);
            // Write m[a0+110] from v0
            a.WriteU16(c.A0 + 110, (ushort)c.V0);
            // v1 = v1 - a3
            c.V1 = c.V1 - c.A3;
            // v1 = v1 - a1
            c.V1 = c.V1 - c.A1;
            // Write m[a0+108] from v1
            a.WriteU16(c.A0 + 108, (ushort)c.V1);
            return;
        }

    }
}
