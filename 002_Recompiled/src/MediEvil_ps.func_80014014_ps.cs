/*
 * Continues the 0x80013F5C steps from the first empty-list test onward. It expects V0 to hold the
 * first head (0x800F0000-0x177c) and S0 the node read from head+4. It walks both circular lists as
 * func_80013F5C does, then calls func_80064148 and finally func_80014150, which restores the
 * frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014014_ps(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // S0 and V0 arrive already set. If they are equal, the head links to itself and the first
        // walk is skipped.
        if (c.S0 == c.V0) {
            c.S2 = 0xff0000U;
        } else {
            c.S2 = 0xff0000U;
            c.S2 = c.S2|0xffffU;
            c.S1 = 0x60000U;
            c.S1 = c.S1|0x35U;
            c.S3 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0+0xc);
                c.V0 = a.ReadU32(c.V0+0x4);
                c.V0 &= c.S2;
                if (c.V0 != c.S1) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0+0x4c);
                    // First-list matches get bit 15 set at +0x4c and are passed to func_80042A34
                    // with A1=0xfffffffe.
                    c.A1 = 0xfffffffeU;
                    c.V0 |= 0x8000;
                    a.WriteU32(c.S0+0x4c, c.V0);
                    c.RA = 0x8001405CU;
                    func_80042A34(c, m);
                }
                c.S0 = a.ReadU32(c.S0+0x4);
            } while (c.S0 != c.S3);
        }
        c.V0 = 0x800F0000U;
        // The second head is set up here from scratch, and S3 is reset to it as the new stop
        // point.
        c.V0 = c.V0-0x1814;
        c.S0 = a.ReadU32(c.V0+0x4);
        if (c.S0 == c.V0) {
            c.S2 = 0xff0000U;
        } else {
            c.S2 = 0xff0000U;
            c.S2 = c.S2|0xffffU;
            c.S1 = 0x60000U;
            c.S1 = c.S1|0x35U;
            c.S3 = c.V0;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0+0xc);
                c.V0 = a.ReadU32(c.V0+0x4);
                c.V0 &= c.S2;
                if (c.V0 != c.S1) {
                    c.A0 = c.S0;
                } else {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0+0x4c);
                    // Second-list matches go to func_8004847C with A1=3 instead.
                    c.A1 = 3U;
                    c.V0 |= 0x8000;
                    a.WriteU32(c.S0+0x4c, c.V0);
                    c.RA = 0x800140C4U;
                    func_8004847C(c, m);
                }
                c.S0 = a.ReadU32(c.S0+0x4);
            } while (c.S0 != c.S3);
        }
        c.A0 = 0x80020000U;
        c.A0 = c.A0-0x5348;
        c.A1 = 0U;
        c.RA = 0x800140E4U;
        func_80064148(c, m);
        // func_80014150 reloads RA and S0 to S3 and pops the frame, so this method has no restore
        // lines of its own.
        func_80014150(c, m);
    }

}
