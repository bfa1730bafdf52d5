/*
 * Runs one step of a sequence. The step counter at 0x801D0470 indexes a table of routine addresses
 * at 0x801D04B0. The counter is advanced first, and then the selected routine is called with the
 * caller's A0. A negative result from that routine is passed in A0 to the routine at 0x801D042C.
 * Otherwise a follow-up check may run, and the counter is capped.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BD614(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        c.A1 = 0x801D_0000;
        c.A1 += 0x0470;
        mem.WriteU32(c.SP + 0x14, c.RA);
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = c.V1 << 2;
        c.At = 0x801D_0000;
        c.At += c.V0;
        c.V0 = mem.ReadU32(c.At + 0x04B0);
        c.V1 += 1;
        // The increment is stored before the dispatch, so the called routine sees the counter of
        // the next step.
        mem.WriteU32(c.A1, c.V1);
        c.RA = 0x801BD650;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.A0 = c.V0;
        if ((int)c.A0 >= 0) {
            c.V1 = 0x801D_0000;
            c.V1 = mem.ReadU32(c.V1 + 0x0470);
            if (c.V1 == 0) {
                c.V0 = 0x3;
            } else {
                c.V0 = 0x3;
                // The follow-up check runs unless the counter is 0, or is 3 while the first byte
                // of S0's buffer (+0x3C) is 0x80. The check calls func_801BFE90(0x3C) and then
                // func_801BDB8C. A zero from func_801BDB8C calls 0x801D042C with -3.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.S0 + 0x003C);
                    c.V1 = mem.ReadU8(c.V0);
                    c.V0 = 0x80;
                    if (c.V1 == c.V0) {
                        goto loc_801BD6BC;
                    }
                }
                c.A0 = 0x3C;
                c.RA = 0x801BD698;
                func_801BFE90(c, m);
                c.RA = 0x801BD6A0;
                func_801BDB8C(c, m);
                if (c.V0 == 0) {
                    c.V0 = 0x801D_0000;
                    c.V0 = mem.ReadU32(c.V0 + 0x042C);
                    c.A0 = 0xFFFFFFFD;
                    c.RA = 0x801BD6BC;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            loc_801BD6BC:
                c.V1 = 0x801D_0000;
                c.V1 = mem.ReadU32(c.V1 + 0x0470);
            }
            // A counter of 5 or more is moved back by one. Once step 4 has run, it runs on every
            // later call: the counter reads 4, becomes 5, and is stored back as 4. V0 returns
            // counter-1 in both cases.
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                c.At = 0x801D_0000;
                mem.WriteU32(c.At + 0x0470, c.V0);
            }
        } else {
            c.V0 = 0x801D_0000;
            c.V0 = mem.ReadU32(c.V0 + 0x042C);
            c.RA = 0x801BD6F4;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
