/*
 * Describes one code overlay, named "gg", to the dispatch runtime: the address window it occupies
 * and which static handler runs for each entry address inside it. Each handler takes the CPU
 * context and memory. The properties are constants, so every instance reports the same layout.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public sealed class GgDispatchTable : IOverlay
{
    public string Name => "gg";
    public int LbaStart => 219814;
    /// <summary>
    /// With Size, this gives the window 0x80010000 up to but not including 0x80013280. Every key in
    /// Functions lies inside it: the lowest is 0x80010040 and the highest is 0x80011A04.
    /// </summary>
    public uint Base => 0x80010000u;
    public uint Size => 0x00003280u;

    /// <summary>
    /// Built once per instance at construction and exposed read-only. The initializer uses indexer
    /// syntax, so a repeated address would silently replace the earlier handler instead of
    /// throwing. An address not listed has no entry: the indexer throws KeyNotFoundException and
    /// TryGetValue returns false.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x80010040] = MediEvil_gg.func_80010040,
        [0x80010078] = MediEvil_gg.func_80010078_gg,
        [0x800100A4] = MediEvil_gg.func_800100A4,
        [0x80010180] = MediEvil_gg.func_80010180_gg,
        [0x800101D8] = MediEvil_gg.func_800101D8_gg,
        [0x800101E0] = MediEvil_gg.func_800101E0,
        [0x80010340] = MediEvil_gg.func_80010340_gg,
        [0x800103E4] = MediEvil_gg.func_800103E4_gg,
        [0x800104FC] = MediEvil_gg.func_800104FC_gg,
        [0x80010550] = MediEvil_gg.func_80010550,
        [0x80010590] = MediEvil_gg.func_80010590,
        [0x800105B8] = MediEvil_gg.func_800105B8_gg,
        [0x80010640] = MediEvil_gg.func_80010640_gg,
        [0x8001064C] = MediEvil_gg.func_8001064C,
        [0x80010688] = MediEvil_gg.func_80010688,
        [0x80010728] = MediEvil_gg.func_80010728,
        [0x80010770] = MediEvil_gg.func_80010770_gg,
        [0x80010870] = MediEvil_gg.func_80010870_gg,
        [0x800108CC] = MediEvil_gg.func_800108CC,
        [0x80010AA8] = MediEvil_gg.func_80010AA8_gg,
        [0x80010B44] = MediEvil_gg.func_80010B44,
        [0x80010BC8] = MediEvil_gg.func_80010BC8,
        [0x80010C54] = MediEvil_gg.func_80010C54_gg,
        [0x80010CEC] = MediEvil_gg.func_80010CEC_gg,
        [0x80010D2C] = MediEvil_gg.func_80010D2C,
        [0x80010DD8] = MediEvil_gg.func_80010DD8_gg,
        [0x80010E84] = MediEvil_gg.func_80010E84,
        [0x80011090] = MediEvil_gg.func_80011090,
        [0x800110D8] = MediEvil_gg.func_800110D8,
        [0x80011250] = MediEvil_gg.func_80011250,
        [0x80011260] = MediEvil_gg.func_80011260_gg,
        [0x80011298] = MediEvil_gg.func_80011298_gg,
        [0x800113D8] = MediEvil_gg.func_800113D8_gg,
        [0x80011418] = MediEvil_gg.func_80011418,
        [0x800114D4] = MediEvil_gg.func_800114D4,
        [0x80011540] = MediEvil_gg.func_80011540,
        [0x80011590] = MediEvil_gg.func_80011590_gg,
        [0x800115EC] = MediEvil_gg.func_800115EC_gg,
        [0x80011698] = MediEvil_gg.func_80011698,
        [0x80011750] = MediEvil_gg.func_80011750_gg,
        [0x80011764] = MediEvil_gg.func_80011764,
        [0x80011780] = MediEvil_gg.func_80011780,
        [0x800117B4] = MediEvil_gg.func_800117B4,
        [0x800117F4] = MediEvil_gg.func_800117F4_gg,
        [0x800118B0] = MediEvil_gg.func_800118B0,
        [0x800118FC] = MediEvil_gg.func_800118FC,
        [0x80011A04] = MediEvil_gg.func_80011A04_gg,
    };
}
