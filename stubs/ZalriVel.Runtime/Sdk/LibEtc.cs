// Stand-in for the console SDK's pad and video timing library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibEtc
{
    public static void VSync(CpuContext c, IMemory m) { }
}
