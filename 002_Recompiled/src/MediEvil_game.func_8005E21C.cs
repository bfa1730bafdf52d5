using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005e21c (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E21C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // The old halfword must be read before the reset to 0xFFFF, or GP+1576 would always
        // receive 0xFFFF.
        c.V1 = a.ReadU16(c.GP + 1580u);
        c.V0 = uint.MaxValue;
        a.WriteU16(c.GP + 1580u, (ushort)c.V0);
        a.WriteU16(c.GP + 1576u, (ushort)c.V1);
    }
}
}
