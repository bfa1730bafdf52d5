/*
 * Calls func_8004E7B0 with 2, 1 and 40, then prepares the object reached through 2148466688 - 9188
 * by zeroing +384 and setting bit 16 of its word at +4. It then calls func_80066E28 with 122 and
 * zero arguments and keeps the result in +856, the slot that func_800153F8 releases.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015368_tl(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.A0 = 2u;
        c.A1 = 1u;
        c.A2 = 40u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S0);
        c.RA = 2147570564u;
        MediEvil_game.func_8004E7B0(c, m);
        c.A0 = 122u;
        c.S0 = 2148466688u;
        c.A1 = 0u;
        c.V1 = a.ReadU32(c.S0 - 9188u);
        c.A2 = c.A1;
        c.V0 = a.ReadU32(c.V1 + 4u);
        c.A3 = c.A1;
        a.WriteU32(c.V1 + 384u, 0u);
        c.V0 = c.V0 | 16u;
        a.WriteU32(c.V1 + 4u, c.V0);
        // The fifth argument goes on the stack at SP + 16 and is 0.
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 2147570612u;
        MediEvil_game.func_80066E28(c, m);
        // The object pointer is reloaded through S0 because V1 is not kept across the call.
        c.V1 = a.ReadU32(c.S0 - 9188u);
        a.WriteU32(c.V1 + 856u, c.V0);
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
}
