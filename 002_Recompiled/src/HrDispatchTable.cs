/*
 * Describes one loadable code region to the runtime through IOverlay: a short name, a starting
 * block number, the base address of the region, its length in bytes, and a table from entry
 * addresses inside that region to the C# methods that carry out the code at those addresses. All
 * of these values are constants, so every instance reports the same region. The table is typed
 * Action<CpuContext, IMemory>, so a caller that has a context and a memory object can look up a
 * target address in Functions and invoke the delegate with both. This class itself holds no
 * mutable state and makes no calls; it only supplies the description and the lookup table.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Sealed, with no constructor and no fields apart from the auto-property behind Functions.
    /// Each instance therefore allocates its own dictionary of delegates, and no data is shared
    /// between instances.
    /// </summary>
    public sealed class HrDispatchTable : IOverlay
    {
        /// <summary>
        /// Expression-bodied, so every read returns the same literal and allocates nothing; the
        /// string is reported exactly as written, in lower case.
        /// </summary>
        public string Name => "hr";
        /// <summary>
        /// A fixed starting block number reported through IOverlay; no code in this class reads it,
        /// so it affects nothing here and only means something to code that consumes the interface.
        /// </summary>
        public int LbaStart => 219894;
        /// <summary>
        /// Start of the address span the region occupies. Every key in Functions is an absolute
        /// address at or above this value, not an offset from it: the lowest key, 0x80010140, is
        /// 0x140 (320) bytes past Base.
        /// </summary>
        public uint Base => 0x80010000u;
        /// <summary>
        /// Length in bytes of the region starting at Base. Since 49524 is 0xC174, the span runs
        /// from 0x80010000 up to but not including 0x8001C174. The highest key in Functions,
        /// 0x80019B90, lies 0x9B90 (39824) bytes past Base, so every listed entry falls inside the
        /// span; an added key outside it would not belong to the region these properties describe.
        /// </summary>
        public uint Size => 49524u;

        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>
        {
            [0x80010140u] = MediEvil_hr.func_80010140_hr,
            [0x80010180u] = MediEvil_hr.func_80010180_hr,
            [0x800101b8u] = MediEvil_hr.func_800101B8_hr,
            [0x800101ccu] = MediEvil_hr.func_800101CC,
            [0x800101d8u] = MediEvil_hr.func_800101D8_hr,
            [0x80010228u] = MediEvil_hr.func_80010228,
            [0x80010258u] = MediEvil_hr.func_80010258,
            [0x80010628u] = MediEvil_hr.func_80010628,
            [0x800106dcu] = MediEvil_hr.func_800106DC,
            [0x80010894u] = MediEvil_hr.func_80010894_hr,
            [0x80010dd8u] = MediEvil_hr.func_80010DD8_hr,
            [0x800110e8u] = MediEvil_hr.func_800110E8_hr,
            [0x80011158u] = MediEvil_hr.func_80011158,
            [0x800111bcu] = MediEvil_hr.func_800111BC,
            [0x80011230u] = MediEvil_hr.func_80011230,
            [0x80011258u] = MediEvil_hr.func_80011258,
            [0x80011260u] = MediEvil_hr.func_80011260_hr,
            [0x80011298u] = MediEvil_hr.func_80011298_hr,
            [0x8001133cu] = MediEvil_hr.func_8001133C,
            [0x80011474u] = MediEvil_hr.func_80011474_hr,
            [0x800114a0u] = MediEvil_hr.func_800114A0_hr,
            [0x800114d8u] = MediEvil_hr.func_800114D8,
            [0x80011590u] = MediEvil_hr.func_80011590_hr,
            [0x800115bcu] = MediEvil_hr.func_800115BC,
            [0x80011604u] = MediEvil_hr.func_80011604_hr,
            [0x80011664u] = MediEvil_hr.func_80011664_hr,
            [0x80011750u] = MediEvil_hr.func_80011750_hr,
            [0x800117e0u] = MediEvil_hr.func_800117E0,
            [0x800117f4u] = MediEvil_hr.func_800117F4_hr,
            [0x8001187cu] = MediEvil_hr.func_8001187C,
            [0x800118b8u] = MediEvil_hr.func_800118B8_hr,
            [0x80011a28u] = MediEvil_hr.func_80011A28,
            [0x80011b20u] = MediEvil_hr.func_80011B20_hr,
            [0x80011b70u] = MediEvil_hr.func_80011B70,
            [0x80011b90u] = MediEvil_hr.func_80011B90,
            [0x80011c14u] = MediEvil_hr.func_80011C14,
            [0x80011d24u] = MediEvil_hr.func_80011D24,
            [0x80011da4u] = MediEvil_hr.func_80011DA4,
            [0x80011db8u] = MediEvil_hr.func_80011DB8_hr,
            [0x80011e28u] = MediEvil_hr.func_80011E28,
            [0x80011f0cu] = MediEvil_hr.func_80011F0C,
            [0x8001203cu] = MediEvil_hr.func_8001203C_hr,
            [0x8001207cu] = MediEvil_hr.func_8001207C_hr,
            [0x80012194u] = MediEvil_hr.func_80012194_hr,
            [0x8001236cu] = MediEvil_hr.func_8001236C_hr,
            [0x800124a8u] = MediEvil_hr.func_800124A8,
            [0x800125c8u] = MediEvil_hr.func_800125C8,
            [0x80012600u] = MediEvil_hr.func_80012600_hr,
            [0x80012644u] = MediEvil_hr.func_80012644,
            [0x800126a4u] = MediEvil_hr.func_800126A4,
            [0x800127c4u] = MediEvil_hr.func_800127C4,
            [0x80012880u] = MediEvil_hr.func_80012880,
            [0x800128d0u] = MediEvil_hr.func_800128D0_hr,
            [0x80012e90u] = MediEvil_hr.func_80012E90_hr,
            [0x80012e98u] = MediEvil_hr.func_80012E98,
            [0x80012f18u] = MediEvil_hr.func_80012F18,
            [0x80013148u] = MediEvil_hr.func_80013148,
            [0x800132a4u] = MediEvil_hr.func_800132A4_hr,
            [0x80013384u] = MediEvil_hr.func_80013384_hr,
            [0x800133f0u] = MediEvil_hr.func_800133F0,
            [0x80013520u] = MediEvil_hr.func_80013520_hr,
            [0x80013608u] = MediEvil_hr.func_80013608,
            [0x8001370cu] = MediEvil_hr.func_8001370C_hr,
            [0x800138b4u] = MediEvil_hr.func_800138B4,
            [0x800138e4u] = MediEvil_hr.func_800138E4,
            [0x80013a6cu] = MediEvil_hr.func_80013A6C,
            [0x80013aa0u] = MediEvil_hr.func_80013AA0,
            [0x80013ba4u] = MediEvil_hr.func_80013BA4,
            [0x80013d04u] = MediEvil_hr.func_80013D04_hr,
            [0x80013d6cu] = MediEvil_hr.func_80013D6C_hr,
            [0x80013d98u] = MediEvil_hr.func_80013D98,
            [0x80013eecu] = MediEvil_hr.func_80013EEC,
            [0x80013f2cu] = MediEvil_hr.func_80013F2C,
            [0x80013f60u] = MediEvil_hr.func_80013F60_hr,
            [0x80014014u] = MediEvil_hr.func_80014014_hr,
            [0x80014024u] = MediEvil_hr.func_80014024_hr,
            [0x80014048u] = MediEvil_hr.func_80014048,
            [0x800140c8u] = MediEvil_hr.func_800140C8,
            [0x8001417cu] = MediEvil_hr.func_8001417C,
            [0x800141c4u] = MediEvil_hr.func_800141C4,
            [0x8001426cu] = MediEvil_hr.func_8001426C,
            [0x80014368u] = MediEvil_hr.func_80014368_hr,
            [0x80014388u] = MediEvil_hr.func_80014388,
            [0x8001438cu] = MediEvil_hr.func_8001438C_hr,
            [0x800143d8u] = MediEvil_hr.func_800143D8,
            [0x80014428u] = MediEvil_hr.func_80014428,
            [0x80014468u] = MediEvil_hr.func_80014468_hr,
            [0x8001454cu] = MediEvil_hr.func_8001454C_hr,
            [0x800145b0u] = MediEvil_hr.func_800145B0_hr,
            [0x80014884u] = MediEvil_hr.func_80014884,
            [0x800148a0u] = MediEvil_hr.func_800148A0,
            [0x80014ac4u] = MediEvil_hr.func_80014AC4,
            [0x80014c88u] = MediEvil_hr.func_80014C88,
            [0x80014f7cu] = MediEvil_hr.func_80014F7C,
            [0x80015348u] = MediEvil_hr.func_80015348,
            [0x800154c0u] = MediEvil_hr.func_800154C0_hr,
            [0x80015698u] = MediEvil_hr.func_80015698,
            [0x800157b8u] = MediEvil_hr.func_800157B8,
            [0x800157fcu] = MediEvil_hr.func_800157FC,
            [0x800158bcu] = MediEvil_hr.func_800158BC,
            [0x80015918u] = MediEvil_hr.func_80015918_hr,
            [0x80015ac8u] = MediEvil_hr.func_80015AC8,
            [0x80015b00u] = MediEvil_hr.func_80015B00,
            [0x80015b50u] = MediEvil_hr.func_80015B50,
            [0x80015bb0u] = MediEvil_hr.func_80015BB0,
            [0x80015bf0u] = MediEvil_hr.func_80015BF0,
            [0x80015c1cu] = MediEvil_hr.func_80015C1C,
            [0x80015c48u] = MediEvil_hr.func_80015C48,
            [0x80015d40u] = MediEvil_hr.func_80015D40,
            [0x80015dc4u] = MediEvil_hr.func_80015DC4,
            [0x80015de4u] = MediEvil_hr.func_80015DE4,
            [0x80015e04u] = MediEvil_hr.func_80015E04,
            [0x80015e2cu] = MediEvil_hr.func_80015E2C,
            [0x80015eccu] = MediEvil_hr.func_80015ECC,
            [0x80015f38u] = MediEvil_hr.func_80015F38,
            [0x80015f64u] = MediEvil_hr.func_80015F64,
            [0x8001602cu] = MediEvil_hr.func_8001602C,
            [0x800160e8u] = MediEvil_hr.func_800160E8_hr,
            [0x80016108u] = MediEvil_hr.func_80016108_hr,
            [0x8001612cu] = MediEvil_hr.func_8001612C_hr,
            [0x80016180u] = MediEvil_hr.func_80016180_hr,
            [0x800161b0u] = MediEvil_hr.func_800161B0,
            [0x80016234u] = MediEvil_hr.func_80016234,
            [0x80016354u] = MediEvil_hr.func_80016354,
            [0x80016394u] = MediEvil_hr.func_80016394_hr,
            [0x80016428u] = MediEvil_hr.func_80016428,
            [0x800164a8u] = MediEvil_hr.func_800164A8,
            [0x8001652cu] = MediEvil_hr.func_8001652C_hr,
            [0x80016558u] = MediEvil_hr.func_80016558,
            [0x800165a8u] = MediEvil_hr.func_800165A8,
            [0x800165e8u] = MediEvil_hr.func_800165E8_hr,
            [0x80016678u] = MediEvil_hr.func_80016678,
            [0x80016700u] = MediEvil_hr.func_80016700,
            [0x80016850u] = MediEvil_hr.func_80016850,
            [0x800168a0u] = MediEvil_hr.func_800168A0,
            [0x8001698cu] = MediEvil_hr.func_8001698C,
            [0x80016b20u] = MediEvil_hr.func_80016B20,
            [0x80016c44u] = MediEvil_hr.func_80016C44,
            [0x80016d38u] = MediEvil_hr.func_80016D38,
            [0x80016d94u] = MediEvil_hr.func_80016D94,
            [0x80016df0u] = MediEvil_hr.func_80016DF0,
            [0x80016ef8u] = MediEvil_hr.func_80016EF8,
            [0x80016fe4u] = MediEvil_hr.func_80016FE4,
            [0x800171d8u] = MediEvil_hr.func_800171D8,
            [0x80017330u] = MediEvil_hr.func_80017330,
            [0x80017350u] = MediEvil_hr.func_80017350,
            [0x80017388u] = MediEvil_hr.func_80017388,
            [0x800173e4u] = MediEvil_hr.func_800173E4,
            [0x80017400u] = MediEvil_hr.func_80017400,
            [0x80017470u] = MediEvil_hr.func_80017470,
            [0x800174f0u] = MediEvil_hr.func_800174F0,
            [0x8001761cu] = MediEvil_hr.func_8001761C,
            [0x8001783cu] = MediEvil_hr.func_8001783C,
            [0x80017890u] = MediEvil_hr.func_80017890,
            [0x8001790cu] = MediEvil_hr.func_8001790C,
            [0x80017968u] = MediEvil_hr.func_80017968,
            [0x80017a10u] = MediEvil_hr.func_80017A10,
            [0x80017b2cu] = MediEvil_hr.func_80017B2C,
            [0x80017c34u] = MediEvil_hr.func_80017C34,
            [0x80017cb8u] = MediEvil_hr.func_80017CB8,
            [0x80018178u] = MediEvil_hr.func_80018178,
            [0x800182f8u] = MediEvil_hr.func_800182F8,
            [0x800183c4u] = MediEvil_hr.func_800183C4,
            [0x8001966cu] = MediEvil_hr.func_8001966C,
            [0x80019680u] = MediEvil_hr.func_80019680,
            [0x80019b90u] = MediEvil_hr.func_80019B90,
        };
    }
}
