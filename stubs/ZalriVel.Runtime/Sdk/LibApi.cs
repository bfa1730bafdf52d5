// Stand-in for the console SDK's kernel API library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibApi
{
    /// <summary>
    /// void _patch_card(void): patches the kernel's memory card handlers. The BIOS stand-in's card
    /// device runs in the host, with no kernel code to patch, so it returns as the patch would.
    /// </summary>
    public static void PatchCard(CpuContext c, IMemory m) { }
}
