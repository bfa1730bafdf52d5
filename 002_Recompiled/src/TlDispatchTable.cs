/*
 * Describes one fixed block of code as an IOverlay: a short name, a start value, a base address
 * and byte size, and a table that maps entry addresses to C# delegates. A caller holding a
 * CpuContext and an IMemory looks up an address in Functions and invokes the matching delegate
 * with both, so control passes from the lookup straight into the mapped routine. The class keeps
 * no mutable fields of its own. Each property but Functions returns a constant, and Functions is
 * built once per instance. Every key in the table falls inside the range given by Base and Size.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using IMemory = ZalriVel.Runtime.Memory.IMemory;

namespace Recompiled
{
    /// <summary>
    /// Has no constructor parameters, so every instance reports the same constants. Creating
    /// several instances gives several separate dictionaries with equal entries.
    /// </summary>
    public sealed class TlDispatchTable : IOverlay
    {
        /// <summary>
        /// Returns the same two-character string on each read. Code that tells overlays apart by
        /// Name sees this value for this table.
        /// </summary>
        public string Name => "tl";
        /// <summary>
        /// Fixed integer reported through the IOverlay contract. Nothing in this class reads or
        /// checks it, so changing it affects only the callers that use it.
        /// </summary>
        public int LbaStart => 220093;
        /// <summary>
        /// Start address of the range this table covers. Subtracting it from a key in Functions
        /// gives that key's offset: the first key, 0x80010080, sits at offset 0x80, and the last,
        /// 0x80018B08, sits at offset 0x8B08.
        /// </summary>
        public uint Base => 0x80010000u;
        /// <summary>
        /// Byte length of the range, 0x8F24 or 36644 bytes, so the range ends just before Base +
        /// Size = 0x80018F24. The highest key, 0x80018B08, is below that end, so every entry lies
        /// within [Base, Base + Size). Size must stay above 0x8B08, and any new key must stay
        /// within the range, for that to keep holding.
        /// </summary>
        public uint Size => 0x8F24u;

        /// <summary>
        /// Maps an exact address to the delegate that runs the code there, passing it the CPU state
        /// and the memory to act on. Lookups match whole keys only, so an address between two keys,
        /// such as 0x80010100, finds nothing, and the caller must handle that miss. All keys are
        /// multiples of 4 and are written in ascending order, though Dictionary does not promise
        /// that order on enumeration. The initializer uses indexer assignment, so a repeated key
        /// would silently replace the earlier delegate instead of throwing. Each read returns the
        /// same dictionary object.
        /// </summary>
        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
            new Dictionary<uint, Action<CpuContext, IMemory>>
            {
                [0x80010080u] = MediEvil_tl.func_80010080_tl,
                [0x80010180u] = MediEvil_tl.func_80010180_tl,
                [0x800101D8u] = MediEvil_tl.func_800101D8_tl,
                [0x800104C4u] = MediEvil_tl.func_800104C4,
                [0x800105C0u] = MediEvil_tl.func_800105C0,
                [0x80010808u] = MediEvil_tl.func_80010808_tl,
                [0x80010C50u] = MediEvil_tl.func_80010C50_tl,
                [0x80010C78u] = MediEvil_tl.func_80010C78_tl,
                [0x80010DD8u] = MediEvil_tl.func_80010DD8_tl,
                [0x80010E98u] = MediEvil_tl.func_80010E98,
                [0x80010F54u] = MediEvil_tl.func_80010F54,
                [0x800110ACu] = MediEvil_tl.func_800110AC,
                [0x800110CCu] = MediEvil_tl.func_800110CC,
                [0x8001124Cu] = MediEvil_tl.func_8001124C,
                [0x80011260u] = MediEvil_tl.func_80011260_tl,
                [0x80011298u] = MediEvil_tl.func_80011298_tl,
                [0x800113A4u] = MediEvil_tl.func_800113A4,
                [0x800113D8u] = MediEvil_tl.func_800113D8_tl,
                [0x80011590u] = MediEvil_tl.func_80011590_tl,
                [0x80011730u] = MediEvil_tl.func_80011730,
                [0x80011750u] = MediEvil_tl.func_80011750_tl,
                [0x800117F4u] = MediEvil_tl.func_800117F4_tl,
                [0x80011DB8u] = MediEvil_tl.func_80011DB8_tl,
                [0x8001203Cu] = MediEvil_tl.func_8001203C_tl,
                [0x800120F4u] = MediEvil_tl.func_800120F4,
                [0x8001212Cu] = MediEvil_tl.func_8001212C,
                [0x800121D4u] = MediEvil_tl.func_800121D4_tl,
                [0x800121DCu] = MediEvil_tl.func_800121DC,
                [0x800121E4u] = MediEvil_tl.func_800121E4_tl,
                [0x800121ECu] = MediEvil_tl.func_800121EC,
                [0x800121F4u] = MediEvil_tl.func_800121F4,
                [0x800121FCu] = MediEvil_tl.func_800121FC,
                [0x80012284u] = MediEvil_tl.func_80012284,
                [0x80012300u] = MediEvil_tl.func_80012300,
                [0x8001233Cu] = MediEvil_tl.func_8001233C,
                [0x8001236Cu] = MediEvil_tl.func_8001236C_tl,
                [0x80012600u] = MediEvil_tl.func_80012600_tl,
                [0x8001262Cu] = MediEvil_tl.func_8001262C,
                [0x8001268Cu] = MediEvil_tl.func_8001268C_tl,
                [0x8001279Cu] = MediEvil_tl.func_8001279C_tl,
                [0x80012840u] = MediEvil_tl.func_80012840,
                [0x800128BCu] = MediEvil_tl.func_800128BC_tl,
                [0x800128D0u] = MediEvil_tl.func_800128D0_tl,
                [0x80012908u] = MediEvil_tl.func_80012908,
                [0x80012944u] = MediEvil_tl.func_80012944_tl,
                [0x800129B0u] = MediEvil_tl.func_800129B0,
                [0x80012E90u] = MediEvil_tl.func_80012E90_tl,
                [0x800132A4u] = MediEvil_tl.func_800132A4_tl,
                [0x80013384u] = MediEvil_tl.func_80013384_tl,
                [0x800136F0u] = MediEvil_tl.func_800136F0,
                [0x80013CB4u] = MediEvil_tl.func_80013CB4,
                [0x80013D04u] = MediEvil_tl.func_80013D04_tl,
                [0x80013D24u] = MediEvil_tl.func_80013D24,
                [0x80013D8Cu] = MediEvil_tl.func_80013D8C,
                [0x80013E58u] = MediEvil_tl.func_80013E58,
                [0x80013EC4u] = MediEvil_tl.func_80013EC4_tl,
                [0x80014014u] = MediEvil_tl.func_80014014_tl,
                [0x80014024u] = MediEvil_tl.func_80014024_tl,
                [0x800140F0u] = MediEvil_tl.func_800140F0,
                [0x80014138u] = MediEvil_tl.func_80014138_tl,
                [0x800142A8u] = MediEvil_tl.func_800142A8_tl,
                [0x80014368u] = MediEvil_tl.func_80014368_tl,
                [0x80014468u] = MediEvil_tl.func_80014468_tl,
                [0x800145B0u] = MediEvil_tl.func_800145B0_tl,
                [0x80014630u] = MediEvil_tl.func_80014630_tl,
                [0x8001466Cu] = MediEvil_tl.func_8001466C,
                [0x80014788u] = MediEvil_tl.func_80014788,
                [0x80014F64u] = MediEvil_tl.func_80014F64,
                [0x80014FE0u] = MediEvil_tl.func_80014FE0,
                [0x800152ACu] = MediEvil_tl.func_800152AC,
                [0x80015368u] = MediEvil_tl.func_80015368_tl,
                [0x800153D0u] = MediEvil_tl.func_800153D0,
                [0x800153F8u] = MediEvil_tl.func_800153F8,
                [0x80015454u] = MediEvil_tl.func_80015454,
                [0x800154A0u] = MediEvil_tl.func_800154A0,
                [0x80015664u] = MediEvil_tl.func_80015664,
                [0x80015968u] = MediEvil_tl.func_80015968,
                [0x800159FCu] = MediEvil_tl.func_800159FC,
                [0x80015AA4u] = MediEvil_tl.func_80015AA4,
                [0x80015CC0u] = MediEvil_tl.func_80015CC0,
                [0x80015CE0u] = MediEvil_tl.func_80015CE0_tl,
                [0x80015D10u] = MediEvil_tl.func_80015D10,
                [0x80015D94u] = MediEvil_tl.func_80015D94,
                [0x80015DB4u] = MediEvil_tl.func_80015DB4,
                [0x80015E68u] = MediEvil_tl.func_80015E68,
                [0x80015EDCu] = MediEvil_tl.func_80015EDC_tl,
                [0x80015EE4u] = MediEvil_tl.func_80015EE4,
                [0x80015F70u] = MediEvil_tl.func_80015F70,
                [0x80016058u] = MediEvil_tl.func_80016058,
                [0x800160BCu] = MediEvil_tl.func_800160BC,
                [0x80016108u] = MediEvil_tl.func_80016108_tl,
                [0x8001612Cu] = MediEvil_tl.func_8001612C_tl,
                [0x8001617Cu] = MediEvil_tl.func_8001617C_tl,
                [0x80016180u] = MediEvil_tl.func_80016180_tl,
                [0x80016408u] = MediEvil_tl.func_80016408_tl,
                [0x80016434u] = MediEvil_tl.func_80016434,
                [0x8001643Cu] = MediEvil_tl.func_8001643C,
                [0x80016444u] = MediEvil_tl.func_80016444_tl,
                [0x80016480u] = MediEvil_tl.func_80016480_tl,
                [0x800164B8u] = MediEvil_tl.func_800164B8,
                [0x800164F0u] = MediEvil_tl.func_800164F0_tl,
                [0x80016594u] = MediEvil_tl.func_80016594,
                [0x8001659Cu] = MediEvil_tl.func_8001659C,
                [0x800165D4u] = MediEvil_tl.func_800165D4,
                [0x800165F8u] = MediEvil_tl.func_800165F8,
                [0x80016600u] = MediEvil_tl.func_80016600,
                [0x80016608u] = MediEvil_tl.func_80016608_tl,
                [0x800167C4u] = MediEvil_tl.func_800167C4_tl,
                [0x8001680Cu] = MediEvil_tl.func_8001680C,
                [0x80016844u] = MediEvil_tl.func_80016844_tl,
                [0x80016878u] = MediEvil_tl.func_80016878,
                [0x800168B4u] = MediEvil_tl.func_800168B4_tl,
                [0x800168E4u] = MediEvil_tl.func_800168E4_tl,
                [0x80016938u] = MediEvil_tl.func_80016938,
                [0x80016970u] = MediEvil_tl.func_80016970,
                [0x800169B0u] = MediEvil_tl.func_800169B0,
                [0x80016D34u] = MediEvil_tl.func_80016D34,
                [0x80016F3Cu] = MediEvil_tl.func_80016F3C,
                [0x800173D0u] = MediEvil_tl.func_800173D0_tl,
                [0x80017428u] = MediEvil_tl.func_80017428,
                [0x80017518u] = MediEvil_tl.func_80017518,
                [0x8001763Cu] = MediEvil_tl.func_8001763C,
                [0x80017690u] = MediEvil_tl.func_80017690_tl,
                [0x800176D0u] = MediEvil_tl.func_800176D0,
                [0x80017708u] = MediEvil_tl.func_80017708,
                [0x80017748u] = MediEvil_tl.func_80017748,
                [0x800178A8u] = MediEvil_tl.func_800178A8,
                [0x800178B0u] = MediEvil_tl.func_800178B0_tl,
                [0x800178E0u] = MediEvil_tl.func_800178E0,
                [0x800178F8u] = MediEvil_tl.func_800178F8,
                [0x80017948u] = MediEvil_tl.func_80017948,
                [0x8001798Cu] = MediEvil_tl.func_8001798C,
                [0x800179ACu] = MediEvil_tl.func_800179AC,
                [0x800179E0u] = MediEvil_tl.func_800179E0,
                [0x80017A24u] = MediEvil_tl.func_80017A24,
                [0x80017AE8u] = MediEvil_tl.func_80017AE8,
                [0x80017B24u] = MediEvil_tl.func_80017B24,
                [0x80017C94u] = MediEvil_tl.func_80017C94_tl,
                [0x80017CD8u] = MediEvil_tl.func_80017CD8,
                [0x80017E54u] = MediEvil_tl.func_80017E54,
                [0x80017FA4u] = MediEvil_tl.func_80017FA4_tl,
                [0x80018094u] = MediEvil_tl.func_80018094,
                [0x80018308u] = MediEvil_tl.func_80018308,
                [0x800183F8u] = MediEvil_tl.func_800183F8,
                [0x80018474u] = MediEvil_tl.func_80018474,
                [0x800184D4u] = MediEvil_tl.func_800184D4,
                [0x80018B08u] = MediEvil_tl.func_80018B08,
            };
    }
}
