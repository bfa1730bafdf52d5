/*
 * Runs the body for table entry 0x80093BB4 of func_80093B70 as its own entry point, followed by
 * the same S2/S1 tail and epilogue. It allocates no frame of its own. It reads and frees the
 * 56-byte frame func_80093B70 set up, so it must be entered with that frame on the stack. S1
 * becomes 74, but S2 is not set here, so the func_80075FBC call depends on what the caller left in
 * S2.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80093BB4(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.A0 = M.ReadU32((c.GP + 0x568));
        c.V0 = M.ReadU32((c.A0 + 0));
        c.S1 = 74;
        // The counter at offset 0 plus 225 is stored as is below 301. Otherwise offset 4 gains the
        // remainder modulo 300, capped by offset 8, and offset 0 is set to 300.
        c.A1 = c.V0 + 225;
        c.V0 = ((int)(c.A1) < 301) ? 1u : 0u;
        if (c.V0 != 0) {
            M.WriteU32((c.A0 + 0), c.A1);
        } else {
            M.WriteU32((c.A0 + 0), c.A1);
            // The multiply-high and the shift by 5 give the quotient by 300, rounded toward zero;
            // 450 gives quotient 1 and remainder 150.
            c.V0 = 0x1B4E0000;
            c.V0 = c.V0 | 0x81B5u;
            long lo_hi = (long)((int)c.A1) * (long)((int)c.V0);
            c.LO = (uint)(lo_hi);
            c.HI = (uint)(lo_hi >> 32);
            c.V1 = (uint)((int)c.A1 >> 31);
            c.A2 = M.ReadU32((c.A0 + 8));
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 5);
            c.V0 = c.V0 - c.V1;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = M.ReadU32((c.A0 + 4));
            c.V0 = c.A1 - c.V0;
            c.V1 = c.V1 + c.V0;
            c.V0 = ((int)(c.V1) < (int)(c.A2)) ? 1u : 0u;
            if (c.V0 == 0) {
                M.WriteU32((c.A0 + 4), c.V1);
            } else {
                M.WriteU32((c.A0 + 4), c.V1);
                c.A2 = c.V1;
            }
            c.V0 = 0x12C;
            M.WriteU32((c.A0 + 4), c.A2);
            M.WriteU32((c.A0 + 0), c.V0);
        }
        c.A0 = 2;
        c.RA = 0x80093C38;
        func_80075E30(c, m);
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = 0x100000;
        c.A3 = c.A3 | 0x60E0;
        c.V0 = 0x800E0000;
        c.V0 = c.V0 - 0x6744;
        c.V1 = 0x1000;
        // The stack argument slots get 0x1000 and an address 0x49C past this base before
        // func_80078208 runs.
        c.A0 = M.ReadU32((c.V0 + 0x056Cu));
        c.V0 = c.V0 + 0x49C;
        M.WriteU32((c.SP + 16), c.V1);
        M.WriteU32((c.SP + 20), c.V0);
        c.RA = 0x80093C68;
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
        // Restores registers from, and releases, the caller's frame.
        c.RA = M.ReadU32((c.SP + 52));
        c.S2 = M.ReadU32((c.SP + 48));
        c.S1 = M.ReadU32((c.SP + 44));
        c.S0 = M.ReadU32((c.SP + 40));
        c.SP = c.SP + 56;
    }
}
