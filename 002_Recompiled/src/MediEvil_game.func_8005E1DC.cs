/*
 * Classifies the paired halfword of entry A0: positive gives 1, zero gives 0, -1 gives -1
 * (0xFFFFFFFF), and anything below -1 gives -2.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005e1dc (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E1DC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1384u);
        c.A0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 128u);
        if ((int)c.V1 >= 0) {
            c.V0 = (uint)(0u < c.V1 ? 1 : 0);
        } else {
            c.V0 = (uint)(0u < c.V1 ? 1 : 0);
            // In this branch the 0 from the unsigned test is always overwritten, since a negative
            // halfword selects either -2 or -1.
            c.V1 = (uint)((int)c.V1 < -1 ? 1 : 0);
            if (c.V1 != 0u) {
                c.V0 = 4294967294u;
            } else {
                c.V0 = 4294967294u;
                c.V0 = uint.MaxValue;
            }
        }
    }
}
}
