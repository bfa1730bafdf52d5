/*
 * Describes the "eh" code region to the dispatcher: its name, a disc start value, its load base
 * and byte size, and a map from absolute addresses to the C# methods that run the code at each
 * address. Entry.Run registers one instance under the matching "eh" name.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_eh;

namespace Recompiled;

public sealed class EhDispatchTable : IOverlay
{
    /// <summary>
    /// Must equal the name string this table is registered under in Entry.Run.
    /// </summary>
    public string Name => "eh";
    public int LbaStart => 219807;
    /// <summary>
    /// Base plus Size gives the region's end: 0x80010000 + 12720 (0x31B0) = 0x800131B0, and every
    /// key in Functions falls between the two.
    /// </summary>
    public uint Base => 0x8001_0000;
    public uint Size => 12720;
    /// <summary>
    /// Keys are absolute addresses, not offsets from Base, and each maps to a static method from
    /// the statically imported class that takes the CPU register state and memory. The dictionary
    /// is built once per instance and exposed only as read-only.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
    {
        [0x8001_0068] = func_80010068,
        [0x8001_00E8] = func_800100E8_eh,
        [0x8001_0180] = func_80010180_eh,
        [0x8001_01D8] = func_800101D8_eh,
        [0x8001_01DC] = func_800101DC,
        [0x8001_02E4] = func_800102E4,
        [0x8001_067C] = func_8001067C_eh,
        [0x8001_07F4] = func_800107F4,
        [0x8001_0838] = func_80010838_eh,
        [0x8001_08AC] = func_800108AC,
        [0x8001_0AE8] = func_80010AE8,
        [0x8001_0B60] = func_80010B60,
        [0x8001_0B80] = func_80010B80,
        [0x8001_0BC4] = func_80010BC4,
        [0x8001_0C74] = func_80010C74,
        [0x8001_0C84] = func_80010C84,
        [0x8001_0CD0] = func_80010CD0,
        [0x8001_0CE0] = func_80010CE0,
        [0x8001_0D48] = func_80010D48_eh,
        [0x8001_0DB0] = func_80010DB0_eh,
        [0x8001_0DD8] = func_80010DD8_eh,
        [0x8001_0DDC] = func_80010DDC,
        [0x8001_0E68] = func_80010E68_eh,
        [0x8001_0EB0] = func_80010EB0,
        [0x8001_0F34] = func_80010F34,
        [0x8001_107C] = func_8001107C,
        [0x8001_10FC] = func_800110FC,
        [0x8001_1260] = func_80011260_eh,
        [0x8001_1298] = func_80011298_eh,
        [0x8001_12A0] = func_800112A0,
        [0x8001_12D4] = func_800112D4,
        [0x8001_12EC] = func_800112EC_eh,
        [0x8001_13E4] = func_800113E4,
        [0x8001_1590] = func_80011590_eh,
        [0x8001_15DC] = func_800115DC,
        [0x8001_1664] = func_80011664_eh,
        [0x8001_1750] = func_80011750_eh,
        [0x8001_17A8] = func_800117A8_eh,
        [0x8001_17EC] = func_800117EC,
        [0x8001_17F4] = func_800117F4_eh,
        [0x8001_1954] = func_80011954,
        [0x8001_1A5C] = func_80011A5C,
        [0x8001_1AC0] = func_80011AC0_eh,
        [0x8001_1B7C] = func_80011B7C_eh,
        [0x8001_1BC8] = func_80011BC8_eh,
        [0x8001_1C4C] = func_80011C4C,
        [0x8001_1D14] = func_80011D14,
        [0x8001_1DB8] = func_80011DB8_eh,
        [0x8001_1E58] = func_80011E58,
        [0x8001_1FA8] = func_80011FA8,
        [0x8001_203C] = func_8001203C_eh,
        [0x8001_2088] = func_80012088,
    };
}
