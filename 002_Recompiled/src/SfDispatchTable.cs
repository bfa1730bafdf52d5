/*
 * Maps entry addresses in one guest code overlay, reported under the name "sf", to the C# methods
 * that carry out the code starting at each address. Through IOverlay the class reports four fixed
 * values: a name, a start number, a base address and a size. It also exposes a read-only lookup
 * from a 32-bit address to a handler that takes the CPU context and memory. A caller that has a
 * target address can look it up in Functions and invoke the matching handler with its current
 * CpuContext and IMemory. No member reassigns anything after construction, so each instance
 * answers the same way every time it is asked.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Numerics;
using System.Runtime;
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using Recompiled;
namespace Recompiled
{
    /// <summary>
    /// Sealed implementation of IOverlay with no fields of its own beyond the auto-property behind
    /// Functions. Every other member is an expression-bodied property returning a constant, so two
    /// instances report identical values, although each instance builds its own dictionary.
    /// </summary>
    public sealed class SfDispatchTable : IOverlay
    {
        /// <summary>
        /// Returns the same literal on every read. This is the only value here that is text rather
        /// than a number, and it is what a caller can use to tell this overlay apart by name.
        /// </summary>
        public string Name => "sf";
        /// <summary>
        /// Returns a fixed integer that IOverlay requires. Nothing in this class reads it, so its
        /// meaning depends entirely on the code that consumes IOverlay.
        /// </summary>
        public int LbaStart => 220013;
        /// <summary>
        /// Lowest address of the overlay span. Together with Size it fixes the end: 0x80010000 +
        /// 0xCE90 = 0x8001CE90, so the span runs from 0x80010000 up to but not including
        /// 0x8001CE90. The sum stays well below uint.MaxValue, so adding the two values cannot
        /// wrap.
        /// </summary>
        public uint Base => 0x80010000u;
        /// <summary>
        /// Length of the span in bytes; 0xCE90 is 52,880. Every key in Functions lies inside the
        /// span. The lowest key, 0x800101F8, is 0x1F8 bytes past Base. The highest, 0x80019924, is
        /// still below the end at 0x8001CE90, so the table registers handlers only for entry points
        /// in the earlier part of the span and none near its end.
        /// </summary>
        public uint Size => 0xCE90u;
        /// <summary>
        /// Built once per instance by a collection initializer that uses indexer assignment, so a
        /// key written twice would keep its last handler rather than throw at construction. Lookups
        /// are exact hash matches on the entry address. An address inside a function body, such as
        /// 0x800101FC, finds no entry. Through IReadOnlyDictionary the indexer throws
        /// KeyNotFoundException for such a key, while TryGetValue returns false. Each value is a
        /// method group converted to Action&lt;CpuContext,IMemory&gt;. Because the delegate returns
        /// nothing, a handler can pass results on only by changing the context or memory it
        /// receives.
        /// </summary>
        public IReadOnlyDictionary<uint, Action<CpuContext,IMemory>> Functions { get; } =
            new Dictionary<uint, Action<CpuContext,IMemory>>
            {
                [0x800101F8] = MediEvil_sf.func_800101F8,
                [0x8001043C] = MediEvil_sf.func_8001043C,
                [0x8001049C] = MediEvil_sf.func_8001049C,
                [0x80010678] = MediEvil_sf.func_80010678,
                [0x80010770] = MediEvil_sf.func_80010770_sf,
                [0x800108D4] = MediEvil_sf.func_800108D4,
                [0x800108F0] = MediEvil_sf.func_800108F0,
                [0x80010900] = MediEvil_sf.func_80010900,
                [0x80010910] = MediEvil_sf.func_80010910,
                [0x80010920] = MediEvil_sf.func_80010920,
                [0x80010954] = MediEvil_sf.func_80010954,
                [0x80010994] = MediEvil_sf.func_80010994,
                [0x80010A78] = MediEvil_sf.func_80010A78_sf,
                [0x80010C98] = MediEvil_sf.func_80010C98,
                [0x80010DD8] = MediEvil_sf.func_80010DD8_sf,
                [0x80010E88] = MediEvil_sf.func_80010E88_sf,
                [0x80010FE8] = MediEvil_sf.func_80010FE8,
                [0x80011014] = MediEvil_sf.func_80011014,
                [0x8001103C] = MediEvil_sf.func_8001103C,
                [0x80011074] = MediEvil_sf.func_80011074_sf,
                [0x800111CC] = MediEvil_sf.func_800111CC,
                [0x8001121C] = MediEvil_sf.func_8001121C_sf,
                [0x80011260] = MediEvil_sf.func_80011260_sf,
                [0x80011270] = MediEvil_sf.func_80011270,
                [0x80011298] = MediEvil_sf.func_80011298_sf,
                [0x80011484] = MediEvil_sf.func_80011484,
                [0x80011548] = MediEvil_sf.func_80011548,
                [0x80011590] = MediEvil_sf.func_80011590_sf,
                [0x80011624] = MediEvil_sf.func_80011624,
                [0x80011674] = MediEvil_sf.func_80011674,
                [0x800116DC] = MediEvil_sf.func_800116DC,
                [0x80011750] = MediEvil_sf.func_80011750_sf,
                [0x800117F4] = MediEvil_sf.func_800117F4_sf,
                [0x800118BC] = MediEvil_sf.func_800118BC,
                [0x80011904] = MediEvil_sf.func_80011904_sf,
                [0x80011930] = MediEvil_sf.func_80011930_sf,
                [0x80011ACC] = MediEvil_sf.func_80011ACC_sf,
                [0x80011BBC] = MediEvil_sf.func_80011BBC_sf,
                [0x80011C24] = MediEvil_sf.func_80011C24,
                [0x80011C6C] = MediEvil_sf.func_80011C6C,
                [0x80011D2C] = MediEvil_sf.func_80011D2C,
                [0x80011D98] = MediEvil_sf.func_80011D98_sf,
                [0x80011DB8] = MediEvil_sf.func_80011DB8_sf,
                [0x80011DBC] = MediEvil_sf.func_80011DBC,
                [0x80011E40] = MediEvil_sf.func_80011E40,
                [0x80011E98] = MediEvil_sf.func_80011E98,
                [0x80011EAC] = MediEvil_sf.func_80011EAC,
                [0x80011F1C] = MediEvil_sf.func_80011F1C_sf,
                [0x80011F84] = MediEvil_sf.func_80011F84,
                [0x80012004] = MediEvil_sf.func_80012004,
                [0x80012018] = MediEvil_sf.func_80012018_sf,
                [0x8001203C] = MediEvil_sf.func_8001203C_sf,
                [0x800120F8] = MediEvil_sf.func_800120F8,
                [0x80012220] = MediEvil_sf.func_80012220,
                [0x800122A8] = MediEvil_sf.func_800122A8,
                [0x800122E0] = MediEvil_sf.func_800122E0,
                [0x800123CC] = MediEvil_sf.func_800123CC,
                [0x80012468] = MediEvil_sf.func_80012468,
                [0x8001253C] = MediEvil_sf.func_8001253C_sf,
                [0x80012594] = MediEvil_sf.func_80012594,
                [0x800125E0] = MediEvil_sf.func_800125E0_sf,
                [0x80012600] = MediEvil_sf.func_80012600_sf,
                [0x8001265C] = MediEvil_sf.func_8001265C,
                [0x800127B8] = MediEvil_sf.func_800127B8,
                [0x800128A8] = MediEvil_sf.func_800128A8,
                [0x800128D0] = MediEvil_sf.func_800128D0_sf,
                [0x800128F4] = MediEvil_sf.func_800128F4,
                [0x80012954] = MediEvil_sf.func_80012954,
                [0x8001297C] = MediEvil_sf.func_8001297C,
                [0x80012A90] = MediEvil_sf.func_80012A90,
                [0x80012AD0] = MediEvil_sf.func_80012AD0,
                [0x80012AF4] = MediEvil_sf.func_80012AF4,
                [0x80012B24] = MediEvil_sf.func_80012B24,
                [0x80012E90] = MediEvil_sf.func_80012E90_sf,
                [0x80012F58] = MediEvil_sf.func_80012F58_sf,
                [0x800130FC] = MediEvil_sf.func_800130FC_sf,
                [0x8001328C] = MediEvil_sf.func_8001328C_sf,
                [0x800132A4] = MediEvil_sf.func_800132A4_sf,
                [0x80013384] = MediEvil_sf.func_80013384_sf,
                [0x800133C8] = MediEvil_sf.func_800133C8,
                [0x80013510] = MediEvil_sf.func_80013510,
                [0x800135A0] = MediEvil_sf.func_800135A0,
                [0x800136DC] = MediEvil_sf.func_800136DC,
                [0x80013778] = MediEvil_sf.func_80013778,
                [0x80013798] = MediEvil_sf.func_80013798,
                [0x800137D0] = MediEvil_sf.func_800137D0,
                [0x800139E8] = MediEvil_sf.func_800139E8,
                [0x80013BF4] = MediEvil_sf.func_80013BF4_sf,
                [0x80013D04] = MediEvil_sf.func_80013D04_sf,
                [0x80013F7C] = MediEvil_sf.func_80013F7C,
                [0x80014014] = MediEvil_sf.func_80014014_sf,
                [0x80014024] = MediEvil_sf.func_80014024_sf,
                [0x8001415C] = MediEvil_sf.func_8001415C,
                [0x800142A8] = MediEvil_sf.func_800142A8_sf,
                [0x80014368] = MediEvil_sf.func_80014368_sf,
                [0x80014468] = MediEvil_sf.func_80014468_sf,
                [0x800144A0] = MediEvil_sf.func_800144A0,
                [0x8001454C] = MediEvil_sf.func_8001454C_sf,
                [0x800145B0] = MediEvil_sf.func_800145B0_sf,
                [0x80014640] = MediEvil_sf.func_80014640,
                [0x800146E8] = MediEvil_sf.func_800146E8,
                [0x80014794] = MediEvil_sf.func_80014794,
                [0x80014A3C] = MediEvil_sf.func_80014A3C,
                [0x80014C74] = MediEvil_sf.func_80014C74,
                [0x80014D24] = MediEvil_sf.func_80014D24,
                [0x80014E44] = MediEvil_sf.func_80014E44_sf,
                [0x80014EF0] = MediEvil_sf.func_80014EF0,
                [0x80014F30] = MediEvil_sf.func_80014F30,
                [0x80014FD4] = MediEvil_sf.func_80014FD4,
                [0x80015000] = MediEvil_sf.func_80015000_sf,
                [0x80015118] = MediEvil_sf.func_80015118,
                [0x8001520C] = MediEvil_sf.func_8001520C,
                [0x800153EC] = MediEvil_sf.func_800153EC,
                [0x80015448] = MediEvil_sf.func_80015448,
                [0x80015898] = MediEvil_sf.func_80015898_sf,
                [0x80015A18] = MediEvil_sf.func_80015A18,
                [0x80015A88] = MediEvil_sf.func_80015A88,
                [0x80015AB8] = MediEvil_sf.func_80015AB8,
                [0x80015B88] = MediEvil_sf.func_80015B88,
                [0x80015DD4] = MediEvil_sf.func_80015DD4,
                [0x80015FF8] = MediEvil_sf.func_80015FF8_sf,
                [0x80016108] = MediEvil_sf.func_80016108_sf,
                [0x80016128] = MediEvil_sf.func_80016128,
                [0x8001612C] = MediEvil_sf.func_8001612C_sf,
                [0x80016180] = MediEvil_sf.func_80016180_sf,
                [0x800162F0] = MediEvil_sf.func_800162F0_sf,
                [0x800164F0] = MediEvil_sf.func_800164F0_sf,
                [0x8001658C] = MediEvil_sf.func_8001658C,
                [0x80016A20] = MediEvil_sf.func_80016A20,
                [0x80016D70] = MediEvil_sf.func_80016D70,
                [0x80016E14] = MediEvil_sf.func_80016E14,
                [0x80016F68] = MediEvil_sf.func_80016F68,
                [0x80017140] = MediEvil_sf.func_80017140,
                [0x80017390] = MediEvil_sf.func_80017390,
                [0x800173F0] = MediEvil_sf.func_800173F0,
                [0x80017494] = MediEvil_sf.func_80017494,
                [0x800174F8] = MediEvil_sf.func_800174F8,
                [0x80017680] = MediEvil_sf.func_80017680,
                [0x80017728] = MediEvil_sf.func_80017728,
                [0x800177B4] = MediEvil_sf.func_800177B4,
                [0x80017850] = MediEvil_sf.func_80017850,
                [0x80017938] = MediEvil_sf.func_80017938,
                [0x80017A34] = MediEvil_sf.func_80017A34,
                [0x80017B1C] = MediEvil_sf.func_80017B1C,
                [0x80017BD0] = MediEvil_sf.func_80017BD0_sf,
                [0x80017DAC] = MediEvil_sf.func_80017DAC,
                [0x80017E64] = MediEvil_sf.func_80017E64,
                [0x80017E84] = MediEvil_sf.func_80017E84,
                [0x80017FA8] = MediEvil_sf.func_80017FA8,
                [0x80018048] = MediEvil_sf.func_80018048,
                [0x80018050] = MediEvil_sf.func_80018050,
                [0x800180F4] = MediEvil_sf.func_800180F4,
                [0x800180FC] = MediEvil_sf.func_800180FC,
                [0x80018174] = MediEvil_sf.func_80018174,
                [0x800181B4] = MediEvil_sf.func_800181B4,
                [0x800182CC] = MediEvil_sf.func_800182CC,
                [0x80018300] = MediEvil_sf.func_80018300,
                [0x80018340] = MediEvil_sf.func_80018340,
                [0x800184B8] = MediEvil_sf.func_800184B8,
                [0x80018548] = MediEvil_sf.func_80018548,
                [0x800185DC] = MediEvil_sf.func_800185DC_sf,
                [0x8001861C] = MediEvil_sf.func_8001861C,
                [0x8001866C] = MediEvil_sf.func_8001866C,
                [0x800186B4] = MediEvil_sf.func_800186B4,
                [0x8001874C] = MediEvil_sf.func_8001874C_sf,
                [0x8001879C] = MediEvil_sf.func_8001879C_sf,
                [0x800187F0] = MediEvil_sf.func_800187F0,
                [0x80018884] = MediEvil_sf.func_80018884,
                [0x8001898C] = MediEvil_sf.func_8001898C,
                [0x80018A80] = MediEvil_sf.func_80018A80_sf,
                [0x80018BE8] = MediEvil_sf.func_80018BE8_sf,
                [0x80018D10] = MediEvil_sf.func_80018D10,
                [0x80018EC0] = MediEvil_sf.func_80018EC0,
                [0x80018F1C] = MediEvil_sf.func_80018F1C,
                [0x800190B4] = MediEvil_sf.func_800190B4_sf,
                [0x80019240] = MediEvil_sf.func_80019240,
                [0x800193E4] = MediEvil_sf.func_800193E4,
                [0x800194AC] = MediEvil_sf.func_800194AC,
                [0x80019878] = MediEvil_sf.func_80019878,
                [0x80019910] = MediEvil_sf.func_80019910,
                [0x80019924] = MediEvil_sf.func_80019924
            };
    }
}
