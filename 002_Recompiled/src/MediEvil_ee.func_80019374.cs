/*
 * Calls func_80064148 with a fixed address and A1 = 0 only when the signed halfword at +98 of the
 * object pointed to from offset 164 of 0x1F800000 is zero. func_800190F8 makes the same test with
 * a different address. V0 is 0 on return either way.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019374(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 0x1F800000;
            c.V0 = m.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            // Sign extension does not affect the zero test: any nonzero bit pattern skips the
            // call.
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 98);
            if (c.V0 != 0) {
                c.A0 = 0x80020000;
            } else {
                c.A0 = 0x80020000;
                c.A0 = c.A0 - 0x4AB0;
                c.A1 = 0;
                c.RA = 0x800193A0;
                MediEvil_game.func_80064148(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16);
            // V0 is cleared after the call, so whatever func_80064148 left there is not returned.
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
    }
}
