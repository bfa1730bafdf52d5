/*
 * Describes one overlay to the runtime through the IOverlay members: a fixed name, an LBA value, a
 * base address, a byte size, and a table that maps guest entry addresses to C# handlers taking a
 * CpuContext and an IMemory. A caller holding a guest address can look it up in Functions and, on
 * a hit, invoke the handler with the current context and memory. Only exact entry addresses are
 * keys, so an address that falls inside a function body finds nothing. The first four members
 * return literals, and the table is built once per instance when the object is constructed.
 */
using System;
using System.Collections.Generic;
using Recompiled;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Auto-generated dispatch table for overlay "gy2" (LBA 219848, 148 functions).
/// </summary>
public sealed class Gy2DispatchTable : IOverlay
{
    /// <summary>
    /// Expression-bodied, so each read returns the same literal and there is no backing field that
    /// could be changed at run time.
    /// </summary>
    public string Name => "gy2";
    /// <summary>
    /// Also a fixed literal. The class does nothing else with it, so its meaning depends on
    /// whatever code reads it through IOverlay.
    /// </summary>
    public int LbaStart => 219848;
    /// <summary>
    /// Start of the address span this overlay reports, which bounds the keys of Functions. It is a
    /// uint so that values at or above 0x80000000 fit without a sign and compare directly with the
    /// uint keys of the table.
    /// </summary>
    public uint Base => 0x80010000u;
    /// <summary>
    /// 0xA060 is 41056 bytes, so the span that starts at Base ends at 0x8001A060. Every key in
    /// Functions lies inside it: the lowest, 0x80010128, is 0x128 past Base, and the highest,
    /// 0x80019BF0, is 0x9BF0 past Base, still below 0xA060. An entry added outside that span would
    /// not match the range this overlay reports.
    /// </summary>
    public uint Size => 0x0000a060u;

    /// <summary>
    /// Built once per instance by the property initializer and exposed only as IReadOnlyDictionary,
    /// so callers get lookups but no Add or Remove through this type. Entries are written with
    /// indexer assignment, so a repeated address would not throw; the later entry would silently
    /// replace the earlier one and leave the table one handler short. Each value is a method group
    /// converted to Action&lt;CpuContext, IMemory&gt;, so every handler must take exactly those two
    /// parameters and return nothing. The keys are written in ascending order, but enumerating a
    /// Dictionary does not guarantee that order.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x80010128] = MediEvil_gy2.func_80010128,
        [0x80010138] = MediEvil_gy2.func_80010138_gy2,
        [0x80010150] = MediEvil_gy2.func_80010150,
        [0x80010180] = MediEvil_gy2.func_80010180_gy2,
        [0x800101AC] = MediEvil_gy2.func_800101AC_gy2,
        [0x800101C4] = MediEvil_gy2.func_800101C4_gy2,
        [0x800101D8] = MediEvil_gy2.func_800101D8_gy2,
        [0x8001032C] = MediEvil_gy2.func_8001032C,
        [0x8001058C] = MediEvil_gy2.func_8001058C,
        [0x800105B8] = MediEvil_gy2.func_800105B8_gy2,
        [0x80010AF4] = MediEvil_gy2.func_80010AF4,
        [0x80010B34] = MediEvil_gy2.func_80010B34_gy2,
        [0x80010C2C] = MediEvil_gy2.func_80010C2C,
        [0x80010C6C] = MediEvil_gy2.func_80010C6C,
        [0x80010D30] = MediEvil_gy2.func_80010D30,
        [0x80010DD8] = MediEvil_gy2.func_80010DD8_gy2,
        [0x80011054] = MediEvil_gy2.func_80011054_gy2,
        [0x8001110C] = MediEvil_gy2.func_8001110C,
        [0x80011260] = MediEvil_gy2.func_80011260_gy2,
        [0x80011298] = MediEvil_gy2.func_80011298_gy2,
        [0x8001129C] = MediEvil_gy2.func_8001129C_gy2,
        [0x800112B8] = MediEvil_gy2.func_800112B8,
        [0x800112D0] = MediEvil_gy2.func_800112D0,
        [0x80011388] = MediEvil_gy2.func_80011388,
        [0x80011590] = MediEvil_gy2.func_80011590_gy2,
        [0x800115A4] = MediEvil_gy2.func_800115A4,
        [0x800115FC] = MediEvil_gy2.func_800115FC,
        [0x80011604] = MediEvil_gy2.func_80011604_gy2,
        [0x80011750] = MediEvil_gy2.func_80011750_gy2,
        [0x800117F4] = MediEvil_gy2.func_800117F4_gy2,
        [0x80011830] = MediEvil_gy2.func_80011830,
        [0x80011860] = MediEvil_gy2.func_80011860,
        [0x80011874] = MediEvil_gy2.func_80011874,
        [0x800119D4] = MediEvil_gy2.func_800119D4,
        [0x800119D8] = MediEvil_gy2.func_800119D8,
        [0x800119F4] = MediEvil_gy2.func_800119F4,
        [0x80011AAC] = MediEvil_gy2.func_80011AAC,
        [0x80011ACC] = MediEvil_gy2.func_80011ACC_gy2,
        [0x80011AF4] = MediEvil_gy2.func_80011AF4,
        [0x80011B0C] = MediEvil_gy2.func_80011B0C,
        [0x80011C5C] = MediEvil_gy2.func_80011C5C,
        [0x80011DB8] = MediEvil_gy2.func_80011DB8_gy2,
        [0x80011EA4] = MediEvil_gy2.func_80011EA4,
        [0x80011F68] = MediEvil_gy2.func_80011F68,
        [0x8001203C] = MediEvil_gy2.func_8001203C_gy2,
        [0x80012170] = MediEvil_gy2.func_80012170,
        [0x80012278] = MediEvil_gy2.func_80012278_gy2,
        [0x800122B4] = MediEvil_gy2.func_800122B4,
        [0x800125A0] = MediEvil_gy2.func_800125A0,
        [0x800125E0] = MediEvil_gy2.func_800125E0_gy2,
        [0x80012600] = MediEvil_gy2.func_80012600_gy2,
        [0x80012620] = MediEvil_gy2.func_80012620,
        [0x80012628] = MediEvil_gy2.func_80012628,
        [0x80012630] = MediEvil_gy2.func_80012630_gy2,
        [0x8001272C] = MediEvil_gy2.func_8001272C,
        [0x80012734] = MediEvil_gy2.func_80012734,
        [0x8001273C] = MediEvil_gy2.func_8001273C,
        [0x80012898] = MediEvil_gy2.func_80012898,
        [0x800128D0] = MediEvil_gy2.func_800128D0_gy2,
        [0x80012E48] = MediEvil_gy2.func_80012E48,
        [0x80012E90] = MediEvil_gy2.func_80012E90_gy2,
        [0x80012EA0] = MediEvil_gy2.func_80012EA0_gy2,
        [0x80012F14] = MediEvil_gy2.func_80012F14,
        [0x80012F5C] = MediEvil_gy2.func_80012F5C,
        [0x80012F94] = MediEvil_gy2.func_80012F94,
        [0x80012FC0] = MediEvil_gy2.func_80012FC0_gy2,
        [0x80012FE4] = MediEvil_gy2.func_80012FE4,
        [0x80013008] = MediEvil_gy2.func_80013008_gy2,
        [0x800130F8] = MediEvil_gy2.func_800130F8,
        [0x800131E0] = MediEvil_gy2.func_800131E0_gy2,
        [0x80013268] = MediEvil_gy2.func_80013268,
        [0x800132A4] = MediEvil_gy2.func_800132A4_gy2,
        [0x800132FC] = MediEvil_gy2.func_800132FC,
        [0x80013384] = MediEvil_gy2.func_80013384_gy2,
        [0x800134E0] = MediEvil_gy2.func_800134E0,
        [0x80013674] = MediEvil_gy2.func_80013674,
        [0x80013B18] = MediEvil_gy2.func_80013B18,
        [0x80013C0C] = MediEvil_gy2.func_80013C0C,
        [0x80013D04] = MediEvil_gy2.func_80013D04_gy2,
        [0x80013D74] = MediEvil_gy2.func_80013D74,
        [0x80013EB0] = MediEvil_gy2.func_80013EB0,
        [0x80013EB8] = MediEvil_gy2.func_80013EB8,
        [0x80013EE0] = MediEvil_gy2.func_80013EE0_gy2,
        [0x80013F68] = MediEvil_gy2.func_80013F68,
        [0x80014014] = MediEvil_gy2.func_80014014_gy2,
        [0x80014024] = MediEvil_gy2.func_80014024_gy2,
        [0x80014034] = MediEvil_gy2.func_80014034,
        [0x800140A4] = MediEvil_gy2.func_800140A4_gy2,
        [0x800140AC] = MediEvil_gy2.func_800140AC,
        [0x800140C4] = MediEvil_gy2.func_800140C4,
        [0x800140E0] = MediEvil_gy2.func_800140E0,
        [0x800141A4] = MediEvil_gy2.func_800141A4,
        [0x80014200] = MediEvil_gy2.func_80014200,
        [0x80014350] = MediEvil_gy2.func_80014350,
        [0x80014368] = MediEvil_gy2.func_80014368_gy2,
        [0x800143D4] = MediEvil_gy2.func_800143D4_gy2,
        [0x80014444] = MediEvil_gy2.func_80014444_gy2,
        [0x80014468] = MediEvil_gy2.func_80014468_gy2,
        [0x80014484] = MediEvil_gy2.func_80014484,
        [0x800145B0] = MediEvil_gy2.func_800145B0_gy2,
        [0x8001465C] = MediEvil_gy2.func_8001465C,
        [0x8001485C] = MediEvil_gy2.func_8001485C,
        [0x800148E4] = MediEvil_gy2.func_800148E4,
        [0x80014924] = MediEvil_gy2.func_80014924,
        [0x80014B8C] = MediEvil_gy2.func_80014B8C_gy2,
        [0x80014C38] = MediEvil_gy2.func_80014C38_gy2,
        [0x80014CFC] = MediEvil_gy2.func_80014CFC,
        [0x80014D1C] = MediEvil_gy2.func_80014D1C,
        [0x80014D58] = MediEvil_gy2.func_80014D58,
        [0x80014D94] = MediEvil_gy2.func_80014D94,
        [0x80014E40] = MediEvil_gy2.func_80014E40,
        [0x80014E54] = MediEvil_gy2.func_80014E54,
        [0x80014F4C] = MediEvil_gy2.func_80014F4C_gy2,
        [0x80014FF8] = MediEvil_gy2.func_80014FF8,
        [0x80015130] = MediEvil_gy2.func_80015130,
        [0x80015220] = MediEvil_gy2.func_80015220_gy2,
        [0x800152D8] = MediEvil_gy2.func_800152D8,
        [0x8001537C] = MediEvil_gy2.func_8001537C,
        [0x80015408] = MediEvil_gy2.func_80015408,
        [0x8001556C] = MediEvil_gy2.func_8001556C,
        [0x800158A8] = MediEvil_gy2.func_800158A8_gy2,
        [0x80015AD4] = MediEvil_gy2.func_80015AD4,
        [0x80015D14] = MediEvil_gy2.func_80015D14,
        [0x80015DA8] = MediEvil_gy2.func_80015DA8,
        [0x80015E74] = MediEvil_gy2.func_80015E74,
        [0x80015F18] = MediEvil_gy2.func_80015F18,
        [0x800160FC] = MediEvil_gy2.func_800160FC_gy2,
        [0x80016108] = MediEvil_gy2.func_80016108_gy2,
        [0x8001612C] = MediEvil_gy2.func_8001612C_gy2,
        [0x80016180] = MediEvil_gy2.func_80016180_gy2,
        [0x800161A0] = MediEvil_gy2.func_800161A0,
        [0x80016284] = MediEvil_gy2.func_80016284,
        [0x800162F8] = MediEvil_gy2.func_800162F8,
        [0x80016340] = MediEvil_gy2.func_80016340,
        [0x800164D4] = MediEvil_gy2.func_800164D4,
        [0x800166D8] = MediEvil_gy2.func_800166D8,
        [0x80016A64] = MediEvil_gy2.func_80016A64,
        [0x80016BC4] = MediEvil_gy2.func_80016BC4,
        [0x80016DC4] = MediEvil_gy2.func_80016DC4,
        [0x80016EE8] = MediEvil_gy2.func_80016EE8,
        [0x80016F78] = MediEvil_gy2.func_80016F78,
        [0x80017008] = MediEvil_gy2.func_80017008,
        [0x80017090] = MediEvil_gy2.func_80017090,
        [0x800172B4] = MediEvil_gy2.func_800172B4,
        [0x80018660] = MediEvil_gy2.func_80018660,
        [0x80018750] = MediEvil_gy2.func_80018750,
        [0x80019BE8] = MediEvil_gy2.func_80019BE8,
        [0x80019BF0] = MediEvil_gy2.func_80019BF0,
    };
}
