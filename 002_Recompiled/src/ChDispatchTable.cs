/*
 * Describes one code segment named "ch" through fixed values and a lookup table. The four scalar
 * properties give the segment's name, its LbaStart, its base address and its length in bytes.
 * Functions maps each entry address inside the segment to the translated routine for it. No member
 * takes input, and none changes after construction. A caller can check that an address lies in
 * [Base, Base + Size) before looking it up, but only entry addresses are keys, so an address
 * partway through a routine is not found: TryGetValue returns false and the indexer throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Sealed, with only expression-bodied constants and one get-only property, so an instance holds no
/// state besides the dictionary it builds. Because that dictionary comes from a property
/// initializer, each new instance gets its own equal but separate table.
/// </summary>
public sealed class ChDispatchTable : IOverlay
{
    /// <summary>
    /// Returns the same literal on every call. It is the only textual identity this class gives the
    /// segment, so changing it changes how the segment is told apart by name.
    /// </summary>
    public string Name => "ch";
    /// <summary>
    /// Returned as a constant and never read inside this class. Its meaning depends on whatever
    /// reads it through the interface.
    /// </summary>
    public int LbaStart => 219725;
    /// <summary>
    /// 2147549184 is 0x80010000, the address of the segment's first byte. Each key in Functions is
    /// an absolute address, not an offset from this value. For example, the lowest key, 0x8001072C,
    /// sits 0x72C bytes into the segment.
    /// </summary>
    public uint Base => 2147549184u;
    /// <summary>
    /// 25340 is 0x62FC bytes, so the segment covers 0x80010000 up to but not including 0x800162FC.
    /// The highest key, 0x80014D70, lies 0x4D70 bytes in, which leaves 0x158C bytes after that
    /// entry address. Shrinking Size below 0x4D71 would place that key outside the segment.
    /// </summary>
    public uint Size => 25340u;

    /// <summary>
    /// Keys are original entry addresses and values are the translated routines, each taking the
    /// CPU context and memory. Every key lies inside the segment: the lowest, 0x8001072C, is at or
    /// above Base, and the highest, 0x80014D70, is below Base + Size (0x800162FC). A new entry
    /// should stay in that range. The indexer-style initializer overwrites rather than throws, so a
    /// repeated key silently keeps only its last routine. The table is built once per instance,
    /// when the object is constructed.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
        new Dictionary<uint, Action<CpuContext, IMemory>>
        {
            [0x8001_072cu] = MediEvil_ch.func_8001072C_ch,
            [0x8001_0784u] = MediEvil_ch.func_80010784,
            [0x8001_0d94u] = MediEvil_ch.func_80010D94_ch,
            [0x8001_0dd8u] = MediEvil_ch.func_80010DD8_ch,
            [0x8001_0e50u] = MediEvil_ch.func_80010E50,
            [0x8001_10c0u] = MediEvil_ch.func_800110C0,
            [0x8001_1128u] = MediEvil_ch.BoulderDestroy,
            [0x8001_119cu] = MediEvil_ch.BoulderSmash,
            [0x8001_11ecu] = MediEvil_ch.func_800111EC,
            [0x8001_1224u] = MediEvil_ch.func_80011224,
            [0x8001_1260u] = MediEvil_ch.func_80011260_ch,
            [0x8001_1298u] = MediEvil_ch.func_80011298_ch,
            [0x8001_12e8u] = MediEvil_ch.func_800112E8,
            [0x8001_1310u] = MediEvil_ch.func_80011310,
            [0x8001_138cu] = MediEvil_ch.GargoyleInit,
            [0x8001_140cu] = MediEvil_ch.GargoyleDestroy,
            [0x8001_1474u] = MediEvil_ch.func_80011474_ch,
            [0x8001_1590u] = MediEvil_ch.func_80011590_ch,
            [0x8001_1614u] = MediEvil_ch.func_80011614_ch,
            [0x8001_1700u] = MediEvil_ch.func_80011700,
            [0x8001_1750u] = MediEvil_ch.func_80011750_ch,
            [0x8001_17f4u] = MediEvil_ch.func_800117F4_ch,
            [0x8001_1854u] = MediEvil_ch.func_80011854,
            [0x8001_18a4u] = MediEvil_ch.ZarokInit,
            [0x8001_1904u] = MediEvil_ch.func_80011904_ch,
            [0x8001_1950u] = MediEvil_ch.func_80011950,
            [0x8001_1a60u] = MediEvil_ch.func_80011A60,
            [0x8001_1a68u] = MediEvil_ch.func_80011A68_ch,
            [0x8001_1a70u] = MediEvil_ch.func_80011A70_ch,
            [0x8001_1ac0u] = MediEvil_ch.func_80011AC0_ch,
            [0x8001_1b34u] = MediEvil_ch.func_80011B34,
            [0x8001_1b74u] = MediEvil_ch.func_80011B74,
            [0x8001_1bc4u] = MediEvil_ch.func_80011BC4,
            [0x8001_1c98u] = MediEvil_ch.func_80011C98_ch,
            [0x8001_1ce0u] = MediEvil_ch.func_80011CE0,
            [0x8001_1d98u] = MediEvil_ch.func_80011D98_ch,
            [0x8001_1db8u] = MediEvil_ch.func_80011DB8_ch,
            [0x8001_1de8u] = MediEvil_ch.func_80011DE8,
            [0x8001_1e00u] = MediEvil_ch.func_80011E00,
            [0x8001_203cu] = MediEvil_ch.func_8001203C_ch,
            [0x8001_2084u] = MediEvil_ch.func_80012084,
            [0x8001_2194u] = MediEvil_ch.func_80012194_ch,
            [0x8001_227cu] = MediEvil_ch.func_8001227C,
            [0x8001_2384u] = MediEvil_ch.func_80012384,
            [0x8001_24acu] = MediEvil_ch.func_800124AC,
            [0x8001_24f0u] = MediEvil_ch.func_800124F0_ch,
            [0x8001_25c4u] = MediEvil_ch.func_800125C4_ch,
            [0x8001_2600u] = MediEvil_ch.func_80012600_ch,
            [0x8001_2604u] = MediEvil_ch.func_80012604_ch,
            [0x8001_28bcu] = MediEvil_ch.func_800128BC_ch,
            [0x8001_28d0u] = MediEvil_ch.func_800128D0_ch,
            [0x8001_290cu] = MediEvil_ch.func_8001290C_ch,
            [0x8001_2958u] = MediEvil_ch.func_80012958,
            [0x8001_2abcu] = MediEvil_ch.func_80012ABC,
            [0x8001_2b68u] = MediEvil_ch.func_80012B68_ch,
            [0x8001_2cd0u] = MediEvil_ch.func_80012CD0,
            [0x8001_2e0cu] = MediEvil_ch.func_80012E0C,
            [0x8001_2e14u] = MediEvil_ch.func_80012E14_ch,
            [0x8001_2e3cu] = MediEvil_ch.func_80012E3C,
            [0x8001_2e90u] = MediEvil_ch.func_80012E90_ch,
            [0x8001_2ec4u] = MediEvil_ch.func_80012EC4,
            [0x8001_2f90u] = MediEvil_ch.func_80012F90_ch,
            [0x8001_3000u] = MediEvil_ch.func_80013000_ch,
            [0x8001_3008u] = MediEvil_ch.func_80013008_ch,
            [0x8001_3018u] = MediEvil_ch.func_80013018,
            [0x8001_303cu] = MediEvil_ch.func_8001303C,
            [0x8001_3100u] = MediEvil_ch.func_80013100,
            [0x8001_315cu] = MediEvil_ch.func_8001315C,
            [0x8001_32a4u] = MediEvil_ch.func_800132A4_ch,
            [0x8001_32acu] = MediEvil_ch.func_800132AC,
            [0x8001_3330u] = MediEvil_ch.func_80013330_ch,
            [0x8001_3384u] = MediEvil_ch.func_80013384_ch,
            [0x8001_33a0u] = MediEvil_ch.func_800133A0_ch,
            [0x8001_33e0u] = MediEvil_ch.func_800133E0,
            [0x8001_35bcu] = MediEvil_ch.func_800135BC,
            [0x8001_3680u] = MediEvil_ch.func_80013680,
            [0x8001_36acu] = MediEvil_ch.func_800136AC,
            [0x8001_36b8u] = MediEvil_ch.func_800136B8,
            [0x8001_3728u] = MediEvil_ch.func_80013728,
            [0x8001_379cu] = MediEvil_ch.func_8001379C_ch,
            [0x8001_37acu] = MediEvil_ch.func_800137AC_ch,
            [0x8001_37ccu] = MediEvil_ch.func_800137CC,
            [0x8001_37dcu] = MediEvil_ch.func_800137DC_ch,
            [0x8001_385cu] = MediEvil_ch.func_8001385C,
            [0x8001_396cu] = MediEvil_ch.func_8001396C,
            [0x8001_437cu] = MediEvil_ch.func_8001437C_ch,
            [0x8001_47a4u] = MediEvil_ch.func_800147A4,
            [0x8001_4834u] = MediEvil_ch.func_80014834,
            [0x8001_4864u] = MediEvil_ch.func_80014864,
            [0x8001_4878u] = MediEvil_ch.func_80014878_ch,
            [0x8001_4d70u] = MediEvil_ch.func_80014D70,
        };
}
