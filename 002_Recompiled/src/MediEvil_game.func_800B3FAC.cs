using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// All work is done by CullPatch.func_800B3FAC, which receives the same ctx and m. Any
        /// register and memory effects the caller sees are those of that routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3FAC(CpuContext ctx, IMemory m) {
            CullPatch.func_800B3FAC(ctx, m);
        }
    }
}
