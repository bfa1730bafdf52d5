/*
 * Releases what the object at block+144 holds and resets most fields to empty markers. Sub-records
 * at +300 and +64 go through func_80017424. Pointers at +288, +224 and +276 get 16 ORed into their
 * word at +4 and are then zeroed, while +468 and +228 go to func_80058688 and are zeroed. The
 * words at +488 and +236 go to func_80057104, and the handles at +284 and +280 treat uint.MaxValue
 * as empty.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_dc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013974(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.V0 + 144u);
        c.A0 = c.S0 + 300u;
        c.RA = 2147563928u;
        func_80017424(c, m);
        c.A0 = c.S0 + 64u;
        c.RA = 2147563936u;
        func_80017424(c, m);
        c.V1 = m.ReadU32(c.S0 + 288u);
        if (c.V1 == 0u) goto L_800139F0;
        c.V0 = m.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        m.WriteU32(c.V1 + 4u, c.V0);
        m.WriteU32(c.S0 + 288u, 0u);
    L_800139F0:
        c.V1 = m.ReadU32(c.S0 + 456u);
        if (c.V1 == 0u) goto L_80013A08;
        c.V0 = (uint)(ushort)m.ReadU16(c.V1 + 10u);
        c.V0 = c.V0 | 256u;
        m.WriteU16(c.V1 + 10u, unchecked((ushort)c.V0));
    L_80013A08:
        c.A0 = m.ReadU32(c.S0 + 468u);
        if (c.A0 == 0u) goto L_80013A30;
        c.RA = 2147564028u;
        MediEvil_game.func_80058688(c, m);
        m.WriteU32(c.S0 + 468u, 0u);
    L_80013A30:
        c.V1 = m.ReadU32(c.S0 + 224u);
        if (c.V1 == 0u) goto L_80013A54;
        c.V0 = m.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        m.WriteU32(c.V1 + 4u, c.V0);
        m.WriteU32(c.S0 + 224u, 0u);
    L_80013A54:
        c.A0 = m.ReadU32(c.S0 + 488u);
        c.RA = 2147564080u;
        MediEvil_game.func_80057104(c, m);
        c.A0 = m.ReadU32(c.S0 + 236u);
        c.RA = 2147564092u;
        MediEvil_game.func_80057104(c, m);
        c.A0 = m.ReadU32(c.S0 + 228u);
        if (c.A0 == 0u) goto L_80013A94;
        c.RA = 2147564116u;
        MediEvil_game.func_80058688(c, m);
        m.WriteU32(c.S0 + 228u, 0u);
    L_80013A94:
        c.V1 = m.ReadU32(c.S0 + 276u);
        if (c.V1 == 0u) goto L_80013ABC;
        c.V0 = m.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 16u;
        m.WriteU32(c.V1 + 4u, c.V0);
        m.WriteU32(c.S0 + 276u, 0u);
    L_80013ABC:
        c.A0 = m.ReadU32(c.S0 + 284u);
        // The all-ones sentinel is kept in S1 so the second compare can use it after the first
        // func_8006820C call; a handle other than it goes to func_8006820C with A1 = 1 and is then
        // reset to the sentinel.
        c.S1 = uint.MaxValue;
        if (c.A0 == c.S1) goto L_80013AE0;
        c.A1 = 1u;
        c.RA = 2147564180u;
        MediEvil_game.func_8006820C(c, m);
        m.WriteU32(c.S0 + 284u, c.S1);
    L_80013AE0:
        c.A0 = m.ReadU32(c.S0 + 280u);
        if (c.A0 == c.S1) goto L_80013B04;
        c.A1 = 1u;
        c.RA = 2147564208u;
        MediEvil_game.func_8006820C(c, m);
        m.WriteU32(c.S0 + 280u, c.S1);
    L_80013B04:
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
        return;
    }
}
