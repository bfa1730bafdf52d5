/*
 * Copies the byte at A0+25, zero-extended, into the halfword at A0+14 of the same structure,
 * leaving that byte value in V0.
 */
using global::System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E45C(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        c.V0 = ps.ReadU8(c.A0 + 25);
        ps.WriteU16(c.A0 + 14, (ushort)c.V0);
        return;
    }
}
