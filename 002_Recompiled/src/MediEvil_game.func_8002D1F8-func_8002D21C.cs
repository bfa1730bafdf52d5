/*
 * One routine hands the word stored at GP+1144 to func_80042A34 and then clears that slot; the
 * other runs its base routine, then camera and water patches.
 */
namespace Recompiled {
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
public static partial class MediEvil_game {
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_8002D1F8(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = c.SP - 24u;
c.A0 = a.ReadU32(c.GP + 1144u);
// RA is saved here because setting it for the call overwrites it; it is restored from this slot
// afterward.
a.WriteU32(c.SP + 16u, c.RA);
c.A1 = 4294967293u;
c.RA = 2147668492u;
func_80042A34(c, m);
c.RA = a.ReadU32(c.SP + 16u);
a.WriteU32(c.GP + 1144u, 0u);
c.SP = c.SP + 24u;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_8002D21C(CpuContext c, IMemory m) {
func_8002D21C_Impl(c, m);
// The patches run after the base routine, so they see its results.
CameraControlPatch.AfterCameraUpdate(c, m);
WaterMaterialPatch.Update(c, m);
}
}
}
