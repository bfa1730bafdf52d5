// Stand-in for the console SDK's GPU library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibGpu
{
    public static void ClearImage(CpuContext c, IMemory m) { }
    public static void LoadImage(CpuContext c, IMemory m) { }
    public static void StoreImage(CpuContext c, IMemory m) { }
    public static void MoveImage(CpuContext c, IMemory m) { }
    public static void DrawSync(CpuContext c, IMemory m) { }
    public static void DrawOTag(CpuContext c, IMemory m) { }
    public static void DrawPrim(CpuContext c, IMemory m) { }
    public static void PutDrawEnv(CpuContext c, IMemory m) { }
    public static void PutDispEnv(CpuContext c, IMemory m) { }
}
