using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// The land map overlay's routines that its recompiled files hand on to. Their bodies are not among
/// the recompiled files (the code from 0x80012F58 to 0x80013384, and the pieces at the other five
/// addresses, was never translated), so each stops the game the way the dispatcher does for an
/// address with no function: with an error that names it.
/// </summary>
public static class LandMapPatch
{
    public static void func_80012B38(CpuContext c, IMemory m) => Missing(0x80012B38);
    public static void func_80012EEC(CpuContext c, IMemory m) => Missing(0x80012EEC);
    public static void func_80012F58_landmap(CpuContext c, IMemory m) => Missing(0x80012F58);
    public static void func_800132A4_landmap(CpuContext c, IMemory m) => Missing(0x800132A4);
    public static void func_80013BB8(CpuContext c, IMemory m) => Missing(0x80013BB8);
    public static void func_80013C08(CpuContext c, IMemory m) => Missing(0x80013C08);

    private static void Missing(uint address) =>
        throw new InvalidOperationException($"No recompiled function at 0x{address:X8} (the land map's code there is missing).");
}
