// Stand-in for the console SDK's kernel API library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibApi
{
    public static void PatchCard(CpuContext c, IMemory m) { }
}
