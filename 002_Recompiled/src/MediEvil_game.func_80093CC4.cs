/*
 * Runs the body for table entry 0x80093CC4. Offsets 4 and 8 of the GP+0x568 struct each rise by
 * 300, and func_80075E30 is called with 2. func_80076B68 then gets 0x2A and a copy of the words at
 * offsets 36 to 44 of the object held at 0x1F8000A4. S1 and S2 keep the caller's values, and the
 * frame is the one func_80093B70 set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093CC4(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.A1 = M.ReadU32((c.GP + 0x568));
        c.A0 = 2;
        c.V0 = M.ReadU32((c.A1 + 4));
        c.V1 = M.ReadU32((c.A1 + 8));
        c.V0 = c.V0 + 0x12C;
        c.V1 = c.V1 + 0x12C;
        M.WriteU32((c.A1 + 4), c.V0);
        M.WriteU32((c.A1 + 8), c.V1);
        c.RA = 0x80093CE8;
        func_80075E30(c, m);
        c.V1 = 0x1F800000;
        c.V1 = M.ReadU32((c.V1 + 0xA4));
        c.V0 = M.ReadU32((c.V1 + 36));
        M.WriteU32((c.SP + 24), c.V0);
        c.A2 = M.ReadU32((c.V1 + 40));
        M.WriteU32((c.SP + 28), c.A2);
        c.V0 = M.ReadU32((c.V1 + 44));
        M.WriteU32((c.SP + 32), c.V0);
        c.V0 = M.ReadU32((c.V1 + 8));
        c.A0 = 0x2A;
        c.V0 = M.ReadU16((c.V0 + 88));
        c.A1 = c.SP + 24;
        // Sign-extends the halfword and halves it, rounding down; 0x0064 lowers the middle word by
        // 50.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        c.A2 = c.A2 - c.V0;
        M.WriteU32((c.SP + 28), c.A2);
        c.RA = 0x80093D3C;
        func_80076B68(c, m);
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
        // Releases the caller's frame.
        c.RA = M.ReadU32((c.SP + 52));
        c.S2 = M.ReadU32((c.SP + 48));
        c.S1 = M.ReadU32((c.SP + 44));
        c.S0 = M.ReadU32((c.SP + 40));
        c.SP = c.SP + 56;
    }
}
