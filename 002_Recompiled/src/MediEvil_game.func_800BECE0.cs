/*
 * Configures one of three 16-byte entries in the table whose address is stored at base
 * (2148466688) - 12232. An index A0 (low 16 bits) above 2 returns 0 with nothing written.
 * Otherwise the halfword at +8 gets A1, the halfword at +4 gets a mode built from the flag bits in
 * A2, and the function returns 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BECE0
    public static void func_800BECE0(CpuContext c, IMemory m) {
        c.T0 = c.A0 & 65535u;
        c.V0 = (uint)((int)c.T0 < 3 ? 1 : 0);
        c.A3 = 72u;
        if (c.V0 == 0u) {
            c.V0 = 0u;
            return;
        }
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 - 12232u);
        c.V1 = c.T0 << 4;
        c.V1 = c.V1 + c.V0;
        // The mode starts at 72. Entries 0 and 1 use 73 when bit 16 is set and add 256 when bit 1
        // is clear; entry 2 uses 584 when bit 1 is clear. Bit 4096 adds 16 for all three entries.
        // Example: entry 0 with flags 4113 gives 73, then 89.
        c.V0 = (uint)(c.T0 < 2u ? 1 : 0);
        m.WriteU16(c.V1 + 4u, (ushort)0);
        m.WriteU16(c.V1 + 8u, (ushort)c.A1);
        if (c.V0 != 0u) {
            c.V0 = c.A2 & 16u;
            if (c.V0 != 0u) {
                c.A3 = 73u;
            }
            c.V0 = c.A2 & 1u;
            if (c.V0 == 0u) {
                c.A3 = c.A3 | 256u;
            }
            c.V0 = c.A2 & 4096u;
        } else {
            c.V0 = 2u;
            if (c.T0 == c.V0) {
                c.V0 = c.A2 & 1u;
                if (c.V0 == 0u) {
                    c.A3 = 584u;
                }
            }
            c.V0 = c.A2 & 4096u;
        }
        if (c.V0 != 0u) {
            c.A3 = c.A3 | 16u;
        }
        c.V0 = 1u;
        c.A0 = 2148466688u;
        c.A0 = m.ReadU32(c.A0 - 12232u);
        c.V1 = c.T0 << 4;
        c.V1 = c.V1 + c.A0;
        m.WriteU16(c.V1 + 4u, (ushort)c.A3);
    }
}
