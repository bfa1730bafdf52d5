/*
 * Describes one loadable code region for a dispatch runtime: a name, a disk position, a load
 * address, a byte length, and a table from entry addresses to the C# handlers that carry out the
 * code at those addresses. The type has no mutable state. Every property returns a constant or the
 * one dictionary built when the instance is created. A caller can check whether an address falls
 * inside the region from Base and Size, then look that exact address up in Functions and invoke
 * the handler with the current CpuContext and IMemory.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Implements IOverlay so the runtime can treat this region like any other through the
    /// interface's members. It is sealed, so its constant values and table cannot be changed by a
    /// subclass. Creating two instances gives two separate but equal dictionaries, because the
    /// initializer runs once per instance.
    /// </summary>
    public sealed class HhDispatchTable : IOverlay
    {
        /// <summary>
        /// Expression-bodied, so each read returns the same literal. Nothing here checks it for
        /// uniqueness against other IOverlay implementations.
        /// </summary>
        public string Name => "hh";
        /// <summary>
        /// Returned as an int with no bounds check in this type. Whatever reads the region from
        /// disk must interpret the value. Use the name as it stands rather than assuming a unit.
        /// </summary>
        public int LbaStart => 219869;
        /// <summary>
        /// Lower bound of the address range this table covers. Each key in Functions is at or above
        /// this value. The lowest key, 0x80010088, sits 0x88 bytes above it.
        /// </summary>
        public uint Base => 0x80010000;
        /// <summary>
        /// Length in bytes measured from Base, so the covered range is Base inclusive to Base +
        /// Size exclusive. For example, 0x80010000 + 49644 (0xC1EC) gives an end of 0x8001C1EC. The
        /// highest key, 0x80019988, is at offset 0x9988 (39304), which is inside that bound.
        /// Changing Base or Size without rechecking the keys could leave entries outside the range.
        /// </summary>
        public uint Size => 49644;

        /// <summary>
        /// Maps an entry address to its handler; a lookup only succeeds on an exact key match. An
        /// address that lies inside a handler's code but is not its listed start has no entry, so
        /// TryGetValue returns false for it and the indexer throws KeyNotFoundException. Every key
        /// here is a multiple of 4, and the keys are listed in ascending order for reading only,
        /// because lookup does not depend on order. Some keys are only 4 bytes apart, such as
        /// 0x800128D0 and 0x800128D4, so each entry needs its own handler. The collection
        /// initializer calls Add, so a duplicated key throws ArgumentException when the instance is
        /// constructed. The property exposes the table only as IReadOnlyDictionary and has no
        /// setter, so callers get a read-only view through this type. Some handler names carry a
        /// suffix and others do not; the key alone decides which one runs.
        /// </summary>
        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
            new Dictionary<uint, Action<CpuContext, IMemory>>
            {
                { 0x80010088, MediEvil_hh.func_80010088 },
                { 0x80010180, MediEvil_hh.func_80010180_hh },
                { 0x800101D8, MediEvil_hh.func_800101D8_hh },
                { 0x80010208, MediEvil_hh.func_80010208 },
                { 0x800102BC, MediEvil_hh.func_800102BC },
                { 0x800102E8, MediEvil_hh.func_800102E8_hh },
                { 0x80010950, MediEvil_hh.func_80010950 },
                { 0x80010BBC, MediEvil_hh.func_80010BBC },
                { 0x80010BFC, MediEvil_hh.func_80010BFC },
                { 0x80010C18, MediEvil_hh.func_80010C18_hh },
                { 0x80010DD8, MediEvil_hh.func_80010DD8_hh },
                { 0x80010E80, MediEvil_hh.func_80010E80 },
                { 0x80010E90, MediEvil_hh.func_80010E90_hh },
                { 0x800111F4, MediEvil_hh.func_800111F4 },
                { 0x80011204, MediEvil_hh.func_80011204 },
                { 0x80011260, MediEvil_hh.func_80011260_hh },
                { 0x80011298, MediEvil_hh.func_80011298_hh },
                { 0x800114CC, MediEvil_hh.func_800114CC },
                { 0x80011590, MediEvil_hh.func_80011590_hh },
                { 0x800115B0, MediEvil_hh.func_800115B0 },
                { 0x800116D4, MediEvil_hh.func_800116D4 },
                { 0x800116E8, MediEvil_hh.func_800116E8 },
                { 0x8001171C, MediEvil_hh.func_8001171C_hh },
                { 0x80011750, MediEvil_hh.func_80011750_hh },
                { 0x800117D8, MediEvil_hh.func_800117D8 },
                { 0x800117F4, MediEvil_hh.func_800117F4_hh },
                { 0x800117F8, MediEvil_hh.func_800117F8 },
                { 0x80011808, MediEvil_hh.func_80011808 },
                { 0x80011894, MediEvil_hh.func_80011894 },
                { 0x800119C0, MediEvil_hh.func_800119C0 },
                { 0x80011A68, MediEvil_hh.func_80011A68_hh },
                { 0x80011D18, MediEvil_hh.func_80011D18 },
                { 0x80011DB8, MediEvil_hh.func_80011DB8_hh },
                { 0x80011EE0, MediEvil_hh.func_80011EE0 },
                { 0x80011F14, MediEvil_hh.func_80011F14_hh },
                { 0x80011F48, MediEvil_hh.func_80011F48_hh },
                { 0x80011FF4, MediEvil_hh.func_80011FF4 },
                { 0x80012024, MediEvil_hh.func_80012024_hh },
                { 0x8001203C, MediEvil_hh.func_8001203C_hh },
                { 0x8001206C, MediEvil_hh.func_8001206C },
                { 0x800121E0, MediEvil_hh.func_800121E0 },
                { 0x80012274, MediEvil_hh.func_80012274 },
                { 0x80012350, MediEvil_hh.func_80012350_hh },
                { 0x800123C4, MediEvil_hh.func_800123C4 },
                { 0x800124F4, MediEvil_hh.func_800124F4_hh },
                { 0x80012524, MediEvil_hh.func_80012524 },
                { 0x80012600, MediEvil_hh.func_80012600_hh },
                { 0x80012784, MediEvil_hh.func_80012784 },
                { 0x800128D0, MediEvil_hh.func_800128D0_hh },
                { 0x800128D4, MediEvil_hh.func_800128D4 },
                { 0x80012BFC, MediEvil_hh.func_80012BFC },
                { 0x80012D68, MediEvil_hh.func_80012D68_hh },
                { 0x80012E14, MediEvil_hh.func_80012E14_hh },
                { 0x80012E90, MediEvil_hh.func_80012E90_hh },
                { 0x80012E94, MediEvil_hh.func_80012E94_hh },
                { 0x8001301C, MediEvil_hh.func_8001301C },
                { 0x800130C4, MediEvil_hh.func_800130C4 },
                { 0x800130FC, MediEvil_hh.func_800130FC_hh },
                { 0x80013104, MediEvil_hh.func_80013104 },
                { 0x80013164, MediEvil_hh.func_80013164 },
                { 0x80013194, MediEvil_hh.func_80013194 },
                { 0x800131E0, MediEvil_hh.func_800131E0_hh },
                { 0x800132A4, MediEvil_hh.func_800132A4_hh },
                { 0x80013374, MediEvil_hh.func_80013374 },
                { 0x80013384, MediEvil_hh.func_80013384_hh },
                { 0x800133A0, MediEvil_hh.func_800133A0_hh },
                { 0x800133D0, MediEvil_hh.func_800133D0 },
                { 0x80013408, MediEvil_hh.func_80013408 },
                { 0x80013444, MediEvil_hh.func_80013444 },
                { 0x80013500, MediEvil_hh.func_80013500 },
                { 0x80013528, MediEvil_hh.func_80013528_hh },
                { 0x80013530, MediEvil_hh.func_80013530 },
                { 0x80013538, MediEvil_hh.func_80013538 },
                { 0x80013540, MediEvil_hh.func_80013540 },
                { 0x80013548, MediEvil_hh.func_80013548 },
                { 0x8001360C, MediEvil_hh.func_8001360C },
                { 0x80013614, MediEvil_hh.func_80013614 },
                { 0x80013678, MediEvil_hh.func_80013678_hh },
                { 0x800136A4, MediEvil_hh.func_800136A4 },
                { 0x800136D4, MediEvil_hh.func_800136D4 },
                { 0x8001370C, MediEvil_hh.func_8001370C_hh },
                { 0x800137B4, MediEvil_hh.func_800137B4 },
                { 0x800137DC, MediEvil_hh.func_800137DC_hh },
                { 0x800137E4, MediEvil_hh.func_800137E4 },
                { 0x800137EC, MediEvil_hh.func_800137EC },
                { 0x800137F4, MediEvil_hh.func_800137F4 },
                { 0x8001381C, MediEvil_hh.func_8001381C_hh },
                { 0x8001399C, MediEvil_hh.func_8001399C },
                { 0x80013A18, MediEvil_hh.func_80013A18 },
                { 0x80013B7C, MediEvil_hh.func_80013B7C },
                { 0x80013C94, MediEvil_hh.func_80013C94 },
                { 0x80013CD8, MediEvil_hh.func_80013CD8 },
                { 0x80013D04, MediEvil_hh.func_80013D04_hh },
                { 0x80013D38, MediEvil_hh.func_80013D38 },
                { 0x80013EE0, MediEvil_hh.func_80013EE0_hh },
                { 0x80013F44, MediEvil_hh.func_80013F44 },
                { 0x80014014, MediEvil_hh.func_80014014_hh },
                { 0x80014024, MediEvil_hh.func_80014024_hh },
                { 0x8001414C, MediEvil_hh.func_8001414C },
                { 0x80014190, MediEvil_hh.func_80014190_hh },
                { 0x800141B0, MediEvil_hh.func_800141B0 },
                { 0x80014214, MediEvil_hh.func_80014214 },
                { 0x80014300, MediEvil_hh.func_80014300 },
                { 0x80014368, MediEvil_hh.func_80014368_hh },
                { 0x800143A8, MediEvil_hh.func_800143A8 },
                { 0x80014468, MediEvil_hh.func_80014468_hh },
                { 0x800145B0, MediEvil_hh.func_800145B0_hh },
                { 0x80014660, MediEvil_hh.func_80014660 },
                { 0x800148DC, MediEvil_hh.func_800148DC },
                { 0x8001494C, MediEvil_hh.func_8001494C_hh },
                { 0x800149F4, MediEvil_hh.func_800149F4 },
                { 0x80014A38, MediEvil_hh.func_80014A38 },
                { 0x80014D84, MediEvil_hh.func_80014D84 },
                { 0x80014D98, MediEvil_hh.func_80014D98 },
                { 0x80015340, MediEvil_hh.func_80015340 },
                { 0x80015354, MediEvil_hh.func_80015354 },
                { 0x800155E8, MediEvil_hh.func_800155E8 },
                { 0x800155FC, MediEvil_hh.func_800155FC },
                { 0x80015C58, MediEvil_hh.func_80015C58 },
                { 0x80015C6C, MediEvil_hh.func_80015C6C },
                { 0x80015ED8, MediEvil_hh.func_80015ED8 },
                { 0x80015EEC, MediEvil_hh.func_80015EEC },
                { 0x80016388, MediEvil_hh.func_80016388 },
                { 0x8001639C, MediEvil_hh.func_8001639C_hh },
                { 0x80016608, MediEvil_hh.func_80016608_hh },
                { 0x8001661C, MediEvil_hh.func_8001661C_hh },
                { 0x800169BC, MediEvil_hh.func_800169BC },
                { 0x800169D0, MediEvil_hh.func_800169D0 },
                { 0x80016C3C, MediEvil_hh.func_80016C3C },
                { 0x80016C50, MediEvil_hh.func_80016C50_hh },
                { 0x80017018, MediEvil_hh.func_80017018 },
                { 0x800172D4, MediEvil_hh.func_800172D4 },
                { 0x800172E8, MediEvil_hh.func_800172E8 },
                { 0x80017554, MediEvil_hh.func_80017554 },
                { 0x80017568, MediEvil_hh.func_80017568 },
                { 0x80017AB0, MediEvil_hh.func_80017AB0 },
                { 0x80017AC4, MediEvil_hh.func_80017AC4 },
                { 0x80017D30, MediEvil_hh.func_80017D30 },
                { 0x80017D44, MediEvil_hh.func_80017D44 },
                { 0x800182BC, MediEvil_hh.func_800182BC },
                { 0x800182D0, MediEvil_hh.func_800182D0 },
                { 0x8001853C, MediEvil_hh.func_8001853C },
                { 0x80018550, MediEvil_hh.func_80018550 },
                { 0x80018AC8, MediEvil_hh.func_80018AC8 },
                { 0x80018ADC, MediEvil_hh.func_80018ADC_hh },
                { 0x80018D48, MediEvil_hh.func_80018D48 },
                { 0x80018D5C, MediEvil_hh.func_80018D5C },
                { 0x800192D4, MediEvil_hh.func_800192D4 },
                { 0x800192E8, MediEvil_hh.func_800192E8 },
                { 0x80019684, MediEvil_hh.func_80019684 },
                { 0x80019988, MediEvil_hh.func_80019988 }
            };
    }
}
