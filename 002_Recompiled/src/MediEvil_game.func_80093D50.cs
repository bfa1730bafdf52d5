/*
 * Calls func_80066E28 with 0x4B and a stack argument of 0x48. It then sets S2 to 50 and S1 to
 * 0x51, so the shared tail calls func_80075FBC and calls func_80066E28 again before unwinding the
 * caller's frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093D50(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.S2 = 0x32;
        c.S1 = 0x51;
        c.V0 = 0x48;
        // 0x48 goes into the stack argument slot at SP+16 of the caller's frame; the tail later
        // writes 0 over it.
        M.WriteU32((c.SP + 16), c.V0);
        c.A0 = 0x4B;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        c.RA = 0x80093D74;
        func_80066E28(c, m);
        if (c.S2 == 0) {
            c.A1 = c.S2;
        } else {
            c.A1 = c.S2;
            c.A0 = 0x1F800000;
            c.A0 = M.ReadU32((c.A0 + 0xA4));
            c.A2 = 1;
            c.A0 = c.A0 + 36;
            c.RA = 0x80093E6C;
            func_80075FBC(c, m);
        }
        if (c.S1 == 0) {
            c.A0 = c.S1;
        } else {
            c.A0 = c.S1;
            M.WriteU32((c.SP + 16), 0);
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80093E88;
            func_80066E28(c, m);
        }
        // Restores the caller's registers and releases its frame.
        c.RA = M.ReadU32((c.SP + 52));
        c.S2 = M.ReadU32((c.SP + 48));
        c.S1 = M.ReadU32((c.SP + 44));
        c.S0 = M.ReadU32((c.SP + 40));
        c.SP = c.SP + 56;
    }
}
