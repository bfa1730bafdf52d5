/*
 * Describes a fixed address range and a table of handlers through the IOverlay contract: a name, a
 * start value, a base address, a byte size, and a map from 32-bit guest addresses to C# methods.
 * Each scalar property returns a constant. The table is built once per instance by its property
 * initializer and is exposed read-only. A caller that holds a CpuContext and an IMemory looks up
 * an address in Functions and invokes the delegate it finds with both objects.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Every member except Functions is an expression-bodied constant, so two instances report
/// identical values but hold separate dictionaries.
/// </summary>
public sealed class PgDispatchTable : IOverlay
{
    /// <summary>
    /// Returns the same fixed string on every call and does not depend on any other property.
    /// </summary>
    public string Name => "pg";
    /// <summary>
    /// Unlike the address properties this is an int, and it is returned as written rather than
    /// derived from Base or Size.
    /// </summary>
    public int LbaStart => 0x035B40;
    /// <summary>
    /// Base and Size together bound the range: 0x80010000 + 0x94E0 = 0x800194E0. Read as base plus
    /// length, the range therefore runs from 0x80010000 up to, but not including, 0x800194E0. Every
    /// key in Functions, from 0x800100C8 to 0x8001721C, lies inside that span.
    /// </summary>
    public uint Base => 0x80010000;
    /// <summary>
    /// A byte count of 0x94E0, which is 38112 in decimal. Adding it to Base gives 0x800194E0, which
    /// still fits in a uint, so the sum does not wrap.
    /// </summary>
    public uint Size => 0x000094E0;
    /// <summary>
    /// Keys are exact entry addresses, so a lookup only succeeds on a function's first instruction.
    /// For example, 0x800100CC falls inside the first handler's code but misses, because only
    /// 0x800100C8 is stored. The initializer uses the indexer, so a repeated address would silently
    /// replace the earlier delegate instead of throwing. Entries are written in ascending address
    /// order, but Dictionary enumeration order is not guaranteed, so callers that need addresses in
    /// order must sort the keys themselves. The property has only a getter, so the dictionary
    /// reference cannot be swapped after construction.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x800100c8] = MediEvil_pg.func_800100C8_pg,
        [0x80010168] = MediEvil_pg.func_80010168,
        [0x80010180] = MediEvil_pg.func_80010180_pg,
        [0x800101ac] = MediEvil_pg.func_800101AC_pg,
        [0x800101d8] = MediEvil_pg.func_800101D8_pg,
        [0x80010340] = MediEvil_pg.func_80010340_pg,
        [0x80010544] = MediEvil_pg.func_80010544,
        [0x8001065c] = MediEvil_pg.func_8001065C,
        [0x80010718] = MediEvil_pg.func_80010718,
        [0x80010804] = MediEvil_pg.func_80010804,
        [0x8001084c] = MediEvil_pg.func_8001084C,
        [0x800109a8] = MediEvil_pg.func_800109A8_pg,
        [0x80010b14] = MediEvil_pg.func_80010B14,
        [0x80010b1c] = MediEvil_pg.func_80010B1C,
        [0x80010b34] = MediEvil_pg.func_80010B34_pg,
        [0x80010b6c] = MediEvil_pg.func_80010B6C,
        [0x80010bf4] = MediEvil_pg.func_80010BF4_pg,
        [0x80010db0] = MediEvil_pg.func_80010DB0_pg,
        [0x80010dd8] = MediEvil_pg.func_80010DD8_pg,
        [0x80010e10] = MediEvil_pg.func_80010E10,
        [0x80010e38] = MediEvil_pg.func_80010E38,
        [0x80010e48] = MediEvil_pg.func_80010E48,
        [0x80010ee8] = MediEvil_pg.func_80010EE8,
        [0x80010ef8] = MediEvil_pg.func_80010EF8,
        [0x80011010] = MediEvil_pg.func_80011010,
        [0x80011070] = MediEvil_pg.func_80011070,
        [0x80011260] = MediEvil_pg.func_80011260_pg,
        [0x80011298] = MediEvil_pg.func_80011298_pg,
        [0x8001129c] = MediEvil_pg.func_8001129C_pg,
        [0x80011460] = MediEvil_pg.func_80011460,
        [0x80011590] = MediEvil_pg.func_80011590_pg,
        [0x80011694] = MediEvil_pg.func_80011694,
        [0x80011750] = MediEvil_pg.func_80011750_pg,
        [0x800117f4] = MediEvil_pg.func_800117F4_pg,
        [0x800118b8] = MediEvil_pg.func_800118B8_pg,
        [0x800118ec] = MediEvil_pg.func_800118EC,
        [0x80011a18] = MediEvil_pg.func_80011A18,
        [0x80011b40] = MediEvil_pg.func_80011B40,
        [0x80011d98] = MediEvil_pg.func_80011D98_pg,
        [0x80011db8] = MediEvil_pg.func_80011DB8_pg,
        [0x80011ff0] = MediEvil_pg.func_80011FF0_pg,
        [0x8001203c] = MediEvil_pg.func_8001203C_pg,
        [0x80012260] = MediEvil_pg.func_80012260,
        [0x800124f8] = MediEvil_pg.func_800124F8,
        [0x800125f0] = MediEvil_pg.func_800125F0_pg,
        [0x80012600] = MediEvil_pg.func_80012600_pg,
        [0x80012630] = MediEvil_pg.func_80012630_pg,
        [0x80012650] = MediEvil_pg.func_80012650,
        [0x80012670] = MediEvil_pg.func_80012670,
        [0x800126e4] = MediEvil_pg.func_800126E4,
        [0x80012738] = MediEvil_pg.func_80012738_pg,
        [0x8001277c] = MediEvil_pg.func_8001277C,
        [0x800127ac] = MediEvil_pg.func_800127AC,
        [0x80012844] = MediEvil_pg.func_80012844,
        [0x800128d0] = MediEvil_pg.func_800128D0_pg,
        [0x800128fc] = MediEvil_pg.func_800128FC,
        [0x800129b4] = MediEvil_pg.func_800129B4,
        [0x80012da0] = MediEvil_pg.func_80012DA0,
        [0x80012e90] = MediEvil_pg.func_80012E90_pg,
        [0x80012ec0] = MediEvil_pg.func_80012EC0,
        [0x80012ee0] = MediEvil_pg.func_80012EE0,
        [0x80013000] = MediEvil_pg.func_80013000_pg,
        [0x800131a8] = MediEvil_pg.func_800131A8,
        [0x800131e0] = MediEvil_pg.func_800131E0_pg,
        [0x80013234] = MediEvil_pg.func_80013234_pg,
        [0x80013288] = MediEvil_pg.func_80013288,
        [0x800132a4] = MediEvil_pg.func_800132A4_pg,
        [0x8001330c] = MediEvil_pg.func_8001330C,
        [0x80013384] = MediEvil_pg.func_80013384_pg,
        [0x80013618] = MediEvil_pg.func_80013618_pg,
        [0x800137ac] = MediEvil_pg.func_800137AC_pg,
        [0x80013820] = MediEvil_pg.func_80013820,
        [0x80013c8c] = MediEvil_pg.func_80013C8C_pg,
        [0x80013d04] = MediEvil_pg.func_80013D04_pg,
        [0x80013f88] = MediEvil_pg.func_80013F88,
        [0x80014014] = MediEvil_pg.func_80014014_pg,
        [0x80014024] = MediEvil_pg.func_80014024_pg,
        [0x8001429c] = MediEvil_pg.func_8001429C_pg,
        [0x800142e8] = MediEvil_pg.func_800142E8,
        [0x80014324] = MediEvil_pg.func_80014324,
        [0x80014368] = MediEvil_pg.func_80014368_pg,
        [0x800143ec] = MediEvil_pg.func_800143EC_pg,
        [0x80014468] = MediEvil_pg.func_80014468_pg,
        [0x800145b0] = MediEvil_pg.func_800145B0_pg,
        [0x8001473c] = MediEvil_pg.func_8001473C,
        [0x800148d0] = MediEvil_pg.func_800148D0,
        [0x80014950] = MediEvil_pg.func_80014950,
        [0x80014b2c] = MediEvil_pg.func_80014B2C,
        [0x80014bfc] = MediEvil_pg.func_80014BFC,
        [0x80014c4c] = MediEvil_pg.func_80014C4C,
        [0x80014f10] = MediEvil_pg.func_80014F10,
        [0x800150d8] = MediEvil_pg.func_800150D8,
        [0x80015138] = MediEvil_pg.func_80015138,
        [0x80015388] = MediEvil_pg.func_80015388,
        [0x80015574] = MediEvil_pg.func_80015574,
        [0x800155e0] = MediEvil_pg.func_800155E0,
        [0x80015660] = MediEvil_pg.func_80015660_pg,
        [0x800156c4] = MediEvil_pg.func_800156C4,
        [0x800158a8] = MediEvil_pg.func_800158A8_pg,
        [0x800158e8] = MediEvil_pg.func_800158E8,
        [0x80015938] = MediEvil_pg.func_80015938,
        [0x80015be0] = MediEvil_pg.func_80015BE0,
        [0x80015c78] = MediEvil_pg.func_80015C78,
        [0x80015db0] = MediEvil_pg.func_80015DB0,
        [0x80016108] = MediEvil_pg.func_80016108_pg,
        [0x8001612c] = MediEvil_pg.func_8001612C_pg,
        [0x8001617c] = MediEvil_pg.func_8001617C_pg,
        [0x80016180] = MediEvil_pg.func_80016180_pg,
        [0x80016230] = MediEvil_pg.func_80016230,
        [0x8001655c] = MediEvil_pg.func_8001655C,
        [0x80016844] = MediEvil_pg.func_80016844_pg,
        [0x80016b94] = MediEvil_pg.func_80016B94,
        [0x80016d98] = MediEvil_pg.func_80016D98,
        [0x8001712c] = MediEvil_pg.func_8001712C,
        [0x8001721c] = MediEvil_pg.func_8001721C,
    };
}
