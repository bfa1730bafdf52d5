/*
 * Describes one loadable overlay for the runtime: a name, a starting LbaStart value, the guest
 * address it is placed at, its byte size, and a table mapping guest entry addresses to the C#
 * methods that run them. Every member returns a fixed value, so the descriptor holds no state that
 * changes.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public sealed class CreditsDispatchTable : IOverlay
{
    public string Name => "credits";
    public int LbaStart => 219742;
    public uint Base => 0x80010000;
    /// <summary>
    /// Base plus Size bounds the overlay: 0x80010000 + 13244 (0x33BC) ends at 0x800133BC, and every
    /// key in Functions falls between Base and that end.
    /// </summary>
    public uint Size => 13244;
    /// <summary>
    /// Keys are guest addresses inside the overlay; each value takes the CPU context and memory.
    /// The indexer-style initializer means a repeated key would replace the earlier entry instead
    /// of throwing. The table is built once per instance.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x80010dc0] = MediEvil_credits.func_80010DC0,
        [0x80010dd8] = MediEvil_credits.func_80010DD8_credits,
        [0x80011260] = MediEvil_credits.func_80011260_credits,
        [0x80011298] = MediEvil_credits.func_80011298_credits,
        [0x80011590] = MediEvil_credits.func_80011590_credits,
        [0x800116a8] = MediEvil_credits.func_800116A8,
        [0x800116f4] = MediEvil_credits.func_800116F4_credits,
        [0x80011750] = MediEvil_credits.func_80011750_credits,
        [0x800117f4] = MediEvil_credits.func_800117F4_credits,
        [0x80011cac] = MediEvil_credits.func_80011CAC_credits,
        [0x80011d3c] = MediEvil_credits.func_80011D3C_credits,
        [0x80011db8] = MediEvil_credits.func_80011DB8_credits,
        [0x80011eb8] = MediEvil_credits.func_80011EB8_credits,
        [0x80011f04] = MediEvil_credits.func_80011F04,
        [0x80011f10] = MediEvil_credits.func_80011F10_credits,
        [0x80011f1c] = MediEvil_credits.func_80011F1C_credits,
        [0x80011f28] = MediEvil_credits.func_80011F28_credits,
        [0x80011f34] = MediEvil_credits.func_80011F34,
        [0x80011f40] = MediEvil_credits.func_80011F40,
        [0x8001203c] = MediEvil_credits.func_8001203C_credits,
        [0x800120b0] = MediEvil_credits.func_800120B0,
        [0x800120c0] = MediEvil_credits.func_800120C0,
        [0x800120c4] = MediEvil_credits.func_800120C4,
        [0x80012108] = MediEvil_credits.func_80012108,
        [0x800121a0] = MediEvil_credits.func_800121A0,
        [0x800121d4] = MediEvil_credits.func_800121D4_credits,
        [0x80012214] = MediEvil_credits.func_80012214,
        [0x80012234] = MediEvil_credits.func_80012234,
        [0x8001225c] = MediEvil_credits.func_8001225C,
        [0x8001289c] = MediEvil_credits.func_8001289C,
    };
}
