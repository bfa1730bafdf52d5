/*
 * Sets the 16-bit counter at offset 98 of the record at base+164 from the signed byte at offset
 * 92. A byte of 2 gives 1, 3 gives 150, and any other value leaves the counter alone.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_ee {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800126D8_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        // The byte is sign-extended, so 0xFF compares as −1 and matches neither case.
        c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
        c.V0 = 2u;
        if (c.A0 == c.V0) {
            c.V0 = 3u;
        } else {
            c.V0 = 3u;
            if (c.A0 != c.V0) {
                c.V0 = 150u;
                return;
            }
            c.V0 = 150u;
            a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            return;
        }
        c.V0 = 1u;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        return;
    }
}
