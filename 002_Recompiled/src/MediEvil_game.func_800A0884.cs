using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Unlinks node a0 from its list. The back link at +4 must be set, which holds for nodes
        /// inserted by func_800A0774 because the first one points at the root. Nodes with bit 2048
        /// set in the u16 flags at +8 are unlinked but not passed to func_800A42B4. The u16 count
        /// at gp+2036 is decremented either way, and from 0 it wraps to 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A0884(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // SP -= 0x18
            c.SP = c.SP - 24;
            // Write m[sp+16] from ra
            a.WriteU32(c.SP + 16, c.RA);
            // Read v1 from m[a0+4]
            c.V1 = a.ReadU32(c.A0 + 4);
            // Read v0 from m[a0+0]
            c.V0 = a.ReadU32(c.A0 + 0);
            // Write m[v1+0] from v0
            a.WriteU32(c.V1 + 0, c.V0);
            // Read v1 from m[a0+0]
            c.V1 = a.ReadU32(c.A0 + 0);
            // Only an existing successor needs its back link patched.
            if (c.V1 != 0)
            {
                // Read v0 from m[a0+4]
                c.V0 = a.ReadU32(c.A0 + 4);
                // Write m[v1+4] from v0
                a.WriteU32(c.V1 + 4, c.V0);
            }
            // Read v0 from m[a0+8]
            c.V0 = a.ReadU16(c.A0 + 8);
            // v0 = v0 & 2048
            c.V0 = c.V0 & 2048;
            if (c.V0 == 0)
            {
                // Call func_800A42B4 @ 0x800A42B4
                c.RA = 0x800A08D4;
                func_800A42B4(c, m);
            }
            // Read v0 from m[gp+2036]
            c.V0 = a.ReadU16(c.GP + 2036);
            // Read ra from m[sp+16]
            c.RA = a.ReadU32(c.SP + 16);
            // v0 = v0 - 1
            c.V0 = c.V0 - 1;
            // Write m[gp+2036] from v0
            a.WriteU16(c.GP + 2036, (ushort)c.V0);
            // SP += 24
            c.SP = c.SP + 24;
            return;
        }


    }
}
