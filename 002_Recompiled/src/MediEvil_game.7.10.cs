using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Delay;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using System.Numerics;
using System.Runtime.CompilerServices;
using Vec2s = Recompiled.N64Structs.Vec2s;
using Vec3s = Recompiled.N64Structs.Vec3s;
using Vec4s = Recompiled.N64Structs.Vec4s;
using Vec3i = Recompiled.N64Structs.Vec3i;
using Vec4i = Recompiled.N64Structs.Vec4i;
using Vec3f = Recompiled.N64Structs.Vec3f;
using Vec4f = Recompiled.N64Structs.Vec4f;
using TriangleSet = Recompiled.N64Structs.TriangleSet;
using QuadSet = Recompiled.N64Structs.QuadSet;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// All work is done by CullPatch.func_800B3FAC, which receives the same ctx and model. Any
        /// register and memory effects the caller sees are those of that routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3FAC(CpuContext ctx, IMemory model) {
            CullPatch.func_800B3FAC(ctx, model);
        }
    }
}
