using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Registra aliases de identidade de primitivas: entre os dois pools dinâmicos duplos e, em cada
/// viewport, entre as primitivas dos nós de geradores de partículas e de sprites, para que a
/// interpolação reconheça a mesma primitiva de um quadro para o outro.
/// </summary>
public static class ParticleIdentityPatch
{
    const uint DynamicPools = 0x800EDDF4u, DynamicPoolEnds = 0x800EDDFCu;
    const uint PgenRoot = 0x010c, SpriteRoot = 0x0110;
    const uint PgenPrims = 0x0c, SpritePolygons = 0x0c;
    const uint PolyFt4Size = 40;
    const int MaxNodes = 512;

    /// <summary>Registra os aliases dos pools e das listas de geradores e sprites da viewport.</summary>
    public static void Register(IMemory m, uint viewport)
    {
        uint pools = m.ReadU32(DynamicPools), src = m.ReadU32(DynamicPools + 4), end = m.ReadU32(DynamicPoolEnds);
        // The two pools are aliased over the length of the first, from its base to its end.
        if (IsRam(pools) && IsRam(src) && end > pools && src != pools)
            PrimIdentity.Alias(pools, src, end - pools);
        uint tables = m.ReadU32(viewport + PgenRoot);
        uint node = IsRam(tables) ? m.ReadU32(tables) : 0;
        // Walks stop at a pointer outside RAM or after 512 nodes.
        for (int i = 0; IsRam(node) && i < MaxNodes; i++, node = m.ReadU32(node))
        {
            uint prims = m.ReadU32(node + PgenPrims), head = m.ReadU32(node + PgenPrims + 4);
            // The alias spans from prims up to the head pointer.
            if (IsRam(prims) && IsRam(head) && head > prims) PrimIdentity.Alias(prims, head, head - prims);
        }
        tables = m.ReadU32(viewport + SpriteRoot);
        node = IsRam(tables) ? m.ReadU32(tables) : 0;
        for (int i = 0; IsRam(node) && i < MaxNodes; i++, node = m.ReadU32(node))
        {
            uint polygons = node + SpritePolygons;
            // The 40-byte POLY_FT4 at +0x0c is paired with the one directly after it.
            PrimIdentity.Alias(polygons, polygons + PolyFt4Size, PolyFt4Size);
        }
    }

    /// <summary>
    /// Accepts 0x80000000 through 0x803FFFFF, the first 4 MiB of the 0x80 segment.
    /// </summary>
    static bool IsRam(uint address) => (address & 0xff00_0000) == 0x8000_0000u && (address & 0x00ff_ffff) < 0x40_0000u;
}
