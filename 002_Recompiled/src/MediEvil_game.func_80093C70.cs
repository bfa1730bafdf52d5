/*
 * Runs the body for table entry 0x80093C70 on its own. It calls func_80094A40 with 1, sets bit 1
 * of the byte at offset 52 of an entry found through the GP+0x568 pointer, and calls
 * func_80078208. S1 becomes 0x60, while the frame and S2 come from func_80093B70.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093C70(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.A0 = 1;
        c.RA = 0x80093C78;
        func_80094A40(c, m);
        c.S1 = 0x60;
        c.A1 = 0;
        c.V0 = 0x800F0000;
        c.V1 = M.ReadU32((c.GP + 0x568));
        c.V0 = M.ReadU32((c.V0 - 0x11D4));
        c.A2 = c.A1;
        c.V1 = c.V1 + c.V0;
        c.V0 = M.ReadU8((c.V1 + 52));
        c.A3 = 0x100000;
        c.V0 = c.V0 | 2;
        M.WriteU8((c.V1 + 52), (byte)c.V0);
        c.V0 = 0x800E0000;
        c.A0 = M.ReadU32((c.V0 - 0x61F8));
        c.A3 = c.A3 | 0x60E0;
        // Both stack argument slots are zeroed, unlike the 0x80093BB4 path, which passes 0x1000
        // and an address.
        M.WriteU32((c.SP + 16), 0);
        M.WriteU32((c.SP + 20), 0);
        c.RA = 0x80093CBC;
        func_80078208(c, m);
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
        // Unwinds the 56-byte frame the caller allocated.
        c.RA = M.ReadU32((c.SP + 52));
        c.S2 = M.ReadU32((c.SP + 48));
        c.S1 = M.ReadU32((c.SP + 44));
        c.S0 = M.ReadU32((c.SP + 40));
        c.SP = c.SP + 56;
    }
}
