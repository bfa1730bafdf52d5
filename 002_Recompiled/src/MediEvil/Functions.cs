/*
 * Gathers named 32-bit address constants in one static class, so other code can refer to each
 * location by name instead of a raw number.
 */
namespace MediEvil;

/// <summary>
/// Being const, each value is compiled into the code that uses it, so changing one here needs those
/// callers rebuilt.
/// </summary>
public static unsafe class Functions
{
    /// <summary>
    /// The values lie between 0x8002D21C and 0x800BA4D4 and are grouped by name, not sorted by
    /// address.
    /// </summary>
    public const uint MRAllocMem = 0x800A403C;
    public const uint MRFreeMem = 0x800A42B4;
    public const uint MRInitialiseResources = 0x800A7E4C;
    public const uint MRLoadResource = 0x800A804C;
    public const uint MRProcessResource = 0x800A83E0;
    public const uint MRUnloadResource = 0x800A8564;
    public const uint PowerPackerDecrunch = 0x800BA4D4;
    public const uint MRAllocateDynamicPolys = 0x800A47C0;
    public const uint MRFreeDynamicPolys = 0x800A4830;
    public const uint MRRenderViewport = 0x8009FD78;
    public const uint MRKillViewport = 0x8009F2F4;
    public const uint MRKillAllViewports = 0x8009BBFC;
    public const uint MRUpdateViewportRenderMatrices = 0x800A0480;
    public const uint CamUpdate = 0x8002D21C;
    public const uint FadeUpdate = 0x8004EAB8;
    public const uint EntLibPointOccluded = 0x80049420;
    public const uint LevelStartUp = 0x80065660;
    public const uint LevelShutDown = 0x80065904;
    public const uint FreeTerrShutDown = 0x800514CC;
    public const uint TerrainFogShutdown = 0x8007A0C0;
}
