/*
 * Describes one code overlay named "sv" to the dispatch runtime through IOverlay. It gives the
 * overlay's LbaStart value, the guest address window it occupies (Base and Size), and a table that
 * maps entry addresses in that window to C# methods. A caller can check a target address against
 * the window, then look it up in Functions and invoke the matching method with the shared
 * CpuContext and IMemory. That method reads and writes state only through those two objects. Every
 * value is fixed when an instance is built, and this class changes nothing afterwards, so it can
 * be queried any number of times.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
/// <summary>
/// Sealed implementation of IOverlay whose members are all constant data, so it holds no state
/// beyond the table built in its initializer.
/// </summary>
public sealed class SvDispatchTable : IOverlay {
        /// <summary>
        /// Returns the same literal on every read; the other members describe the overlay that this
        /// name labels.
        /// </summary>
        public string Name => "sv";
        /// <summary>
        /// A fixed integer kept exactly as given; this class does nothing with it and only reports
        /// it to IOverlay callers.
        /// </summary>
        public int LbaStart => 220039;
        /// <summary>
        /// Lowest guest address of the window. The smallest key in Functions, 0x800100C8, lies 0xC8
        /// (200) bytes above it, so the table does not start exactly at Base.
        /// </summary>
        public uint Base => 0x80010000;
        /// <summary>
        /// Read as a byte count from Base: 53780 is 0xD214, so the window runs from 0x80010000 up
        /// to but not including 0x8001D214. The highest key, 0x80019588, sits 0x3C8C (15500) bytes
        /// below that end, so every entry in the table falls inside the window.
        /// </summary>
        public uint Size => 53780;
        /// <summary>
        /// Built once per instance by a collection initializer that uses indexer syntax, so a
        /// repeated key would overwrite the earlier entry instead of throwing as Add would; the
        /// keys as written are all distinct. Every key is a multiple of 4. Lookup is by exact entry
        /// address only: an address in the middle of a routine is not a key, so TryGetValue returns
        /// false and the indexer throws KeyNotFoundException. Each value is a static method group
        /// converted to an Action, which returns nothing, so any result must be left in the
        /// CpuContext or IMemory passed in. Exposing it as IReadOnlyDictionary limits callers of
        /// this property to read operations.
        /// </summary>
        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>> {
            [0x800100c8] = MediEvil_sv.func_800100C8_sv,
            [0x800100d8] = MediEvil_sv.func_800100D8,
            [0x800100dc] = MediEvil_sv.func_800100DC,
            [0x800100f0] = MediEvil_sv.func_800100F0_sv,
            [0x80010100] = MediEvil_sv.func_80010100_sv,
            [0x8001014c] = MediEvil_sv.func_8001014C,
            [0x80010164] = MediEvil_sv.func_80010164,
            [0x80010178] = MediEvil_sv.func_80010178,
            [0x80010180] = MediEvil_sv.func_80010180_sv,
            [0x800101ac] = MediEvil_sv.func_800101AC_sv,
            [0x800101d8] = MediEvil_sv.func_800101D8_sv,
            [0x800102cc] = MediEvil_sv.func_800102CC_sv,
            [0x8001037c] = MediEvil_sv.func_8001037C_sv,
            [0x800105fc] = MediEvil_sv.func_800105FC,
            [0x80010644] = MediEvil_sv.func_80010644,
            [0x800106b0] = MediEvil_sv.func_800106B0,
            [0x80010858] = MediEvil_sv.func_80010858,
            [0x80010b68] = MediEvil_sv.func_80010B68_sv,
            [0x80010bf4] = MediEvil_sv.func_80010BF4_sv,
            [0x80010c70] = MediEvil_sv.func_80010C70,
            [0x80010cf8] = MediEvil_sv.func_80010CF8_sv,
            [0x80010d94] = MediEvil_sv.func_80010D94_sv,
            [0x80010dd8] = MediEvil_sv.func_80010DD8_sv,
            [0x80010f2c] = MediEvil_sv.func_80010F2C,
            [0x80011094] = MediEvil_sv.func_80011094,
            [0x80011234] = MediEvil_sv.func_80011234,
            [0x80011260] = MediEvil_sv.func_80011260_sv,
            [0x80011298] = MediEvil_sv.func_80011298_sv,
            [0x80011530] = MediEvil_sv.func_80011530,
            [0x80011588] = MediEvil_sv.func_80011588,
            [0x80011590] = MediEvil_sv.func_80011590_sv,
            [0x80011610] = MediEvil_sv.func_80011610,
            [0x800116ac] = MediEvil_sv.func_800116AC,
            [0x80011750] = MediEvil_sv.func_80011750_sv,
            [0x800117f4] = MediEvil_sv.func_800117F4_sv,
            [0x80011844] = MediEvil_sv.func_80011844,
            [0x800119f8] = MediEvil_sv.func_800119F8,
            [0x80011db0] = MediEvil_sv.func_80011DB0,
            [0x80011db8] = MediEvil_sv.func_80011DB8_sv,
            [0x80011e74] = MediEvil_sv.func_80011E74,
            [0x80011ed4] = MediEvil_sv.func_80011ED4_sv,
            [0x80011f70] = MediEvil_sv.func_80011F70,
            [0x8001203c] = MediEvil_sv.func_8001203C_sv,
            [0x80012144] = MediEvil_sv.func_80012144,
            [0x80012230] = MediEvil_sv.func_80012230,
            [0x8001250c] = MediEvil_sv.func_8001250C_sv,
            [0x80012588] = MediEvil_sv.func_80012588_sv,
            [0x80012600] = MediEvil_sv.func_80012600_sv,
            [0x80012604] = MediEvil_sv.func_80012604_sv,
            [0x8001274c] = MediEvil_sv.func_8001274C,
            [0x80012870] = MediEvil_sv.func_80012870,
            [0x800128d0] = MediEvil_sv.func_800128D0_sv,
            [0x80012c08] = MediEvil_sv.func_80012C08,
            [0x80012d94] = MediEvil_sv.func_80012D94,
            [0x80012e7c] = MediEvil_sv.func_80012E7C,
            [0x80012e90] = MediEvil_sv.func_80012E90_sv,
            [0x80012f80] = MediEvil_sv.func_80012F80,
            [0x80012f8c] = MediEvil_sv.func_80012F8C,
            [0x800132a4] = MediEvil_sv.func_800132A4_sv,
            [0x80013384] = MediEvil_sv.func_80013384_sv,
            [0x800133d8] = MediEvil_sv.func_800133D8,
            [0x80013504] = MediEvil_sv.func_80013504,
            [0x80013544] = MediEvil_sv.func_80013544,
            [0x80013578] = MediEvil_sv.func_80013578,
            [0x80013678] = MediEvil_sv.func_80013678_sv,
            [0x80013784] = MediEvil_sv.func_80013784,
            [0x800138e8] = MediEvil_sv.func_800138E8,
            [0x8001393c] = MediEvil_sv.func_8001393C,
            [0x800139f0] = MediEvil_sv.func_800139F0,
            [0x80013b5c] = MediEvil_sv.func_80013B5C_sv,
            [0x80013d04] = MediEvil_sv.func_80013D04_sv,
            [0x80013d18] = MediEvil_sv.func_80013D18,
            [0x80013d58] = MediEvil_sv.func_80013D58,
            [0x80013da0] = MediEvil_sv.func_80013DA0,
            [0x80013e44] = MediEvil_sv.func_80013E44,
            [0x80013e94] = MediEvil_sv.func_80013E94,
            [0x80013ff4] = MediEvil_sv.func_80013FF4,
            [0x80014014] = MediEvil_sv.func_80014014_sv,
            [0x80014024] = MediEvil_sv.func_80014024_sv,
            [0x80014054] = MediEvil_sv.func_80014054,
            [0x800142f4] = MediEvil_sv.func_800142F4,
            [0x80014358] = MediEvil_sv.func_80014358,
            [0x80014368] = MediEvil_sv.func_80014368_sv,
            [0x800143f8] = MediEvil_sv.func_800143F8,
            [0x80014424] = MediEvil_sv.func_80014424_sv,
            [0x80014468] = MediEvil_sv.func_80014468_sv,
            [0x80014564] = MediEvil_sv.func_80014564,
            [0x800145b0] = MediEvil_sv.func_800145B0_sv,
            [0x80014614] = MediEvil_sv.func_80014614,
            [0x80014630] = MediEvil_sv.func_80014630_sv,
            [0x800149d8] = MediEvil_sv.func_800149D8,
            [0x80014ae8] = MediEvil_sv.func_80014AE8,
            [0x80014b4c] = MediEvil_sv.func_80014B4C,
            [0x80014c54] = MediEvil_sv.func_80014C54,
            [0x80014c80] = MediEvil_sv.func_80014C80_sv,
            [0x80014ce0] = MediEvil_sv.func_80014CE0,
            [0x80014dd4] = MediEvil_sv.func_80014DD4,
            [0x80014f90] = MediEvil_sv.func_80014F90,
            [0x80014fd0] = MediEvil_sv.func_80014FD0,
            [0x8001501c] = MediEvil_sv.func_8001501C,
            [0x80015200] = MediEvil_sv.func_80015200,
            [0x8001529c] = MediEvil_sv.func_8001529C,
            [0x800152e0] = MediEvil_sv.func_800152E0,
            [0x80015330] = MediEvil_sv.func_80015330_sv,
            [0x80015630] = MediEvil_sv.func_80015630,
            [0x800156e8] = MediEvil_sv.func_800156E8,
            [0x80015718] = MediEvil_sv.func_80015718_sv,
            [0x800157bc] = MediEvil_sv.func_800157BC,
            [0x80015820] = MediEvil_sv.func_80015820,
            [0x80015900] = MediEvil_sv.func_80015900,
            [0x800159cc] = MediEvil_sv.func_800159CC,
            [0x80015a9c] = MediEvil_sv.func_80015A9C,
            [0x80015b9c] = MediEvil_sv.func_80015B9C,
            [0x80015d74] = MediEvil_sv.func_80015D74,
            [0x80015dac] = MediEvil_sv.func_80015DAC,
            [0x80015f1c] = MediEvil_sv.func_80015F1C,
            [0x80015ff8] = MediEvil_sv.func_80015FF8_sv,
            [0x8001606c] = MediEvil_sv.func_8001606C,
            [0x800160fc] = MediEvil_sv.func_800160FC_sv,
            [0x80016108] = MediEvil_sv.func_80016108_sv,
            [0x8001612c] = MediEvil_sv.func_8001612C_sv,
            [0x8001617c] = MediEvil_sv.func_8001617C_sv,
            [0x80016180] = MediEvil_sv.func_80016180_sv,
            [0x800161fc] = MediEvil_sv.func_800161FC,
            [0x8001624c] = MediEvil_sv.func_8001624C,
            [0x8001628c] = MediEvil_sv.func_8001628C,
            [0x800162e0] = MediEvil_sv.func_800162E0_sv,
            [0x8001638c] = MediEvil_sv.func_8001638C_sv,
            [0x800163cc] = MediEvil_sv.func_800163CC,
            [0x80016408] = MediEvil_sv.func_80016408_sv,
            [0x800164d0] = MediEvil_sv.func_800164D0,
            [0x80016698] = MediEvil_sv.func_80016698_sv,
            [0x800166b8] = MediEvil_sv.func_800166B8,
            [0x800166e0] = MediEvil_sv.func_800166E0,
            [0x80016718] = MediEvil_sv.func_80016718,
            [0x80016768] = MediEvil_sv.func_80016768,
            [0x80016870] = MediEvil_sv.func_80016870,
            [0x800168e0] = MediEvil_sv.func_800168E0,
            [0x80016a40] = MediEvil_sv.func_80016A40_sv,
            [0x80016c40] = MediEvil_sv.func_80016C40,
            [0x80016d64] = MediEvil_sv.func_80016D64,
            [0x80016df4] = MediEvil_sv.func_80016DF4,
            [0x80016e84] = MediEvil_sv.func_80016E84,
            [0x80016f0c] = MediEvil_sv.func_80016F0C,
            [0x80017130] = MediEvil_sv.func_80017130,
            [0x80017844] = MediEvil_sv.func_80017844_sv,
            [0x80017858] = MediEvil_sv.func_80017858,
            [0x80018118] = MediEvil_sv.func_80018118,
            [0x8001812c] = MediEvil_sv.func_8001812C,
            [0x80019588] = MediEvil_sv.func_80019588,
        };
    }
}
