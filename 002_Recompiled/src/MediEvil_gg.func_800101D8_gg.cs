/*
 * Releases a 24-byte stack frame it never allocated, so it is only valid as the last step after a
 * caller has already restored its saved registers.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800101D8_gg(CpuContext c, IMemory m) {
            c.SP = c.SP + 24;
            return;
        }
    }
}
