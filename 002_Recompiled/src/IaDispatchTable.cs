/*
 * Describes one loadable code region named "ia" through the IOverlay members: a fixed sector
 * start, a load base address, a byte size, and a table that maps guest addresses to the C# methods
 * that run the code found there. A caller looks a target address up in Functions and invokes the
 * matching delegate with the current CpuContext and IMemory. Every member returns fixed values, so
 * each instance reports the same region and builds the same entries.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled;

public sealed class IaDispatchTable : IOverlay
{
    /// <summary>
    /// Name, LbaStart, Base and Size are expression-bodied, so each read returns the same constant
    /// and nothing can change them at run time.
    /// </summary>
    public string Name => "ia";
    public int LbaStart => 219919;
    /// <summary>
    /// Base and Size together bound the region. 0x80010000 plus 22512 (0x57F0) bytes gives an end
    /// of 0x800157F0. Every key in Functions lies inside that span, with the lowest at 0x800100B8
    /// and the highest at 0x8001456C.
    /// </summary>
    public uint Base => 0x80010000u;
    public uint Size => 22512u;

    /// <summary>
    /// Keys are exact entry addresses, not ranges. A jump to an address without its own key finds
    /// nothing, so TryGetValue returns false and the indexer throws KeyNotFoundException. The
    /// entries use index-initializer syntax, so a repeated key would silently replace the earlier
    /// delegate instead of throwing, and each address added here must be checked for uniqueness.
    /// Each key matches the hex digits in its method's name; for example, 0x8001016c maps to the
    /// method ending in 8001016C.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
        new Dictionary<uint, Action<CpuContext, IMemory>>
        {
            [0x800100b8] = MediEvil_ia.func_800100B8_ia,
            [0x80010140] = MediEvil_ia.func_80010140_ia,
            [0x8001016c] = MediEvil_ia.func_8001016C,
            [0x80010180] = MediEvil_ia.func_80010180_ia,
            [0x80010194] = MediEvil_ia.func_80010194,
            [0x800101d8] = MediEvil_ia.func_800101D8_ia,
            [0x800101e4] = MediEvil_ia.func_800101E4,
            [0x8001035c] = MediEvil_ia.func_8001035C,
            [0x800104dc] = MediEvil_ia.func_800104DC,
            [0x8001055c] = MediEvil_ia.func_8001055C,
            [0x8001059c] = MediEvil_ia.func_8001059C_ia,
            [0x80010798] = MediEvil_ia.func_80010798,
            [0x800107d8] = MediEvil_ia.func_800107D8_ia,
            [0x80010924] = MediEvil_ia.func_80010924,
            [0x800109f0] = MediEvil_ia.func_800109F0_ia,
            [0x80010b7c] = MediEvil_ia.func_80010B7C,
            [0x80010c08] = MediEvil_ia.func_80010C08_ia,
            [0x80010c64] = MediEvil_ia.func_80010C64,
            [0x80010cec] = MediEvil_ia.func_80010CEC_ia,
            [0x80010d48] = MediEvil_ia.func_80010D48_ia,
            [0x80010dd8] = MediEvil_ia.func_80010DD8_ia,
            [0x80010ea0] = MediEvil_ia.func_80010EA0_ia,
            [0x80011054] = MediEvil_ia.func_80011054_ia,
            [0x80011260] = MediEvil_ia.func_80011260_ia,
            [0x80011298] = MediEvil_ia.func_80011298_ia,
            [0x800112c8] = MediEvil_ia.func_800112C8_ia,
            [0x8001131c] = MediEvil_ia.func_8001131C,
            [0x80011360] = MediEvil_ia.func_80011360,
            [0x80011480] = MediEvil_ia.func_80011480,
            [0x80011560] = MediEvil_ia.func_80011560,
            [0x80011590] = MediEvil_ia.func_80011590_ia,
            [0x800116e0] = MediEvil_ia.func_800116E0_ia,
            [0x80011750] = MediEvil_ia.func_80011750_ia,
            [0x800117f0] = MediEvil_ia.func_800117F0_ia,
            [0x800117f4] = MediEvil_ia.func_800117F4_ia,
            [0x80011908] = MediEvil_ia.func_80011908,
            [0x8001194c] = MediEvil_ia.func_8001194C,
            [0x80011a04] = MediEvil_ia.func_80011A04_ia,
            [0x80011a34] = MediEvil_ia.func_80011A34_ia,
            [0x80011a84] = MediEvil_ia.func_80011A84,
            [0x80011abc] = MediEvil_ia.func_80011ABC_ia,
            [0x80011bb0] = MediEvil_ia.func_80011BB0,
            [0x80011cb8] = MediEvil_ia.func_80011CB8,
            [0x80011db8] = MediEvil_ia.func_80011DB8_ia,
            [0x80011de0] = MediEvil_ia.func_80011DE0,
            [0x80011f90] = MediEvil_ia.func_80011F90_ia,
            [0x80011fec] = MediEvil_ia.func_80011FEC_ia,
            [0x8001203c] = MediEvil_ia.func_8001203C_ia,
            [0x80012310] = MediEvil_ia.func_80012310,
            [0x800124b4] = MediEvil_ia.func_800124B4,
            [0x8001257c] = MediEvil_ia.func_8001257C,
            [0x800125d0] = MediEvil_ia.func_800125D0,
            [0x80012600] = MediEvil_ia.func_80012600_ia,
            [0x80012738] = MediEvil_ia.func_80012738_ia,
            [0x80012874] = MediEvil_ia.func_80012874,
            [0x8001287c] = MediEvil_ia.func_8001287C,
            [0x800128a4] = MediEvil_ia.func_800128A4,
            [0x800128d0] = MediEvil_ia.func_800128D0_ia,
            [0x8001292c] = MediEvil_ia.func_8001292C_ia,
            [0x800129f8] = MediEvil_ia.func_800129F8,
            [0x80012a68] = MediEvil_ia.func_80012A68_ia,
            [0x80012a70] = MediEvil_ia.func_80012A70,
            [0x80012a80] = MediEvil_ia.func_80012A80_ia,
            [0x80012aa4] = MediEvil_ia.func_80012AA4,
            [0x80012b68] = MediEvil_ia.func_80012B68_ia,
            [0x80012bc4] = MediEvil_ia.func_80012BC4,
            [0x80012d14] = MediEvil_ia.func_80012D14,
            [0x80012d98] = MediEvil_ia.func_80012D98,
            [0x80012e08] = MediEvil_ia.func_80012E08_ia,
            [0x8001353c] = MediEvil_ia.func_8001353C,
            [0x8001456c] = MediEvil_ia.func_8001456C
        };
}
