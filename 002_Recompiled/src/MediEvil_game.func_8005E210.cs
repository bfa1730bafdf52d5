using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005e210 (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E210(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // Only the low 16 bits of A0 are stored, so 65537 is stored as 1.
        a.WriteU16(c.GP + 1548u, (ushort)c.A0);
    }
}
}
