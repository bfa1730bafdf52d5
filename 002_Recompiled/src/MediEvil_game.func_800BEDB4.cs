/*
 * Scans up to the count at base (2148466688) - 11980 of 8-byte entries, starting at the table
 * pointer at base - 11972, for a first word equal to A0. A match is marked by setting bit 31 of
 * that word. The scan also stops at the first entry whose word has bit 30 set. func_800C33B8 is
 * called afterwards whether or not a match was found.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BEDB4
    public static void func_800BEDB4(CpuContext c, IMemory m) {
        c.SP = c.SP - 24u;
        c.V1 = 2148466688u;
        c.V1 = m.ReadU32(c.V1 - 11980u);
        c.A2 = 0u;
        m.WriteU32(c.SP + 16u, c.RA);
        // A count of zero or less skips the scan.
        if ((int)c.V1 > 0) {
            c.T1 = 1073741824u;
            c.V0 = 2147483648u;
            c.T0 = c.A0 | c.V0;
            c.A3 = c.V1;
            c.A1 = 2148466688u;
            c.A1 = m.ReadU32(c.A1 - 11972u);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = m.ReadU32(c.A1);
                c.V0 = c.V1 & c.T1;
                if (c.V0 != 0u) {
                    break;
                }
                c.A2 = c.A2 + 1u;
                if (c.V1 == c.A0) {
                    m.WriteU32(c.A1, c.T0);
                    break;
                }
                c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                c.A1 = c.A1 + 8u;
                if (c.V0 == 0u) {
                    break;
                }
            }
        }
        c.RA = 0x800BEE20u;
        func_800C33B8(c, m);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
