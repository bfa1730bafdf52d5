using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005e048 (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E048(CpuContext c, IMemory m) {
        // Follows three pointer links from GP+1552 to a per-A0 byte array at +168. Returns byte A1
        // sign-extended, so values of 0x80 and above come back negative.
        var a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1552u);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.A0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 + 168u);
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0);
    }
}
}
