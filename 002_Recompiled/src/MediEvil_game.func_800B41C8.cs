/*
 * Runs the BeginStaticMesh pre-hook and stops if it returns false; otherwise it runs
 * CullPatch.func_800B41C8 and then InterpGroupPatch.EndMesh.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B41C8(CpuContext c, IMemory m) {
        if (!PreHook.Run(InterpGroupPatch.BeginStaticMesh, c, m)) return;
        CullPatch.func_800B41C8(c, m);
        InterpGroupPatch.EndMesh(c, m);
    }
}
