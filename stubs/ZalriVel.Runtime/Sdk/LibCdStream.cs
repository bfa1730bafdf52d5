// Stand-in for the console SDK's CD streaming library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibCdStream
{
    public static void StSetRing(CpuContext c, IMemory m) { }
    public static void StClearRing(CpuContext c, IMemory m) { }
    public static void StUnSetRing(CpuContext c, IMemory m) { }
    public static void StSetStream(CpuContext c, IMemory m) { }
    public static void StFreeRing(CpuContext c, IMemory m) { }
    public static void StGetNext(CpuContext c, IMemory m) { }
    public static void StSetMask(CpuContext c, IMemory m) { }
    public static void StGetBackloc(CpuContext c, IMemory m) { }
}
