/*
 * Holds one routine of the "la" overlay and a table that lists the overlay's routines by address.
 * func_80014800 works on a record reached through a pointer at a fixed global address. Unless
 * either of two flag bits in that record is already set, it marks the record and packs two sets of
 * three halfwords into its stack frame. It passes them to MediEvil_game.func_800B2B68 and may add
 * the returned value to a 12-bit field. func_80015F24_la only clears At and calls Dispatcher.Call
 * with 0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Recompiled {

public static partial class MediEvil_la {
/// <summary>
/// Runs once per call on the record whose pointer sits at offset 1328 of the object named by the
/// global word at 2148466688 - 9412; the same record is held in S0 for the whole method.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014800(CpuContext c, IMemory m)
{
    var r = (PSMemory) m;
    c.V0 = 2148466688u;
    c.A0 = r.ReadU32(c.V0 - 9412u);
    // Opens a 40-byte stack frame and saves RA and S0 in its top two words so both can be restored
    // on every exit path.
    c.SP = c.SP - 40u;
    r.WriteU32(c.SP + 36u, c.RA);
    r.WriteU32(c.SP + 32u, c.S0);
    c.S0 = r.ReadU32(c.A0 + 1328u);
    c.V1 = 1048576u;
    c.V0 = r.ReadU32(c.S0 + 80u);
    // The mask is 1048576 | 2048 = 1050624; if either bit is set in the word at +80, nothing is
    // written and the method only tears down its frame.
    c.V1 = c.V1 | 2048u;
    c.V0 = c.V0 & c.V1;
    if (c.V0 != 0u)
    {
        c.V1 = c.S0;
    } else
    {
        c.V1 = c.S0;
        c.V0 = r.ReadU32(c.V1 + 80u);
        // Sets the 2256 bits in the flag word at +80, so a later call sees the 2048 bit and takes
        // the early path.
        c.V0 = c.V0 | 2256u;
        r.WriteU32(c.V1 + 80u, c.V0);
        // A0 still holds the global object pointer, so this reloads the same record and sets bit
        // 65536 in its word at +84.
        c.A0 = r.ReadU32(c.A0 + 1328u);
        c.V0 = r.ReadU32(c.A0 + 84u);
        c.V1 = 65536u;
        c.V0 = c.V0 | c.V1;
        r.WriteU32(c.A0 + 84u, c.V0);
        // The first argument block at SP+16..SP+20 holds the record's halfwords from +20, +26 and
        // +32.
        c.V0 = r.ReadU16(c.S0 + 20u);
        r.WriteU16(c.SP + 16u, (ushort) c.V0);
        c.V0 = r.ReadU16(c.S0 + 26u);
        r.WriteU16(c.SP + 18u, (ushort) c.V0);
        c.V0 = 2148466688u;
        c.A0 = r.ReadU16(c.S0 + 32u);
        // The second block at SP+24..SP+28 takes halfwords +4, +10 and +16 from the object pointed
        // to by the global word at 2148466688 - 9192.
        c.V1 = r.ReadU32(c.V0 - 9192u);
        r.WriteU16(c.SP + 20u, (ushort) c.A0);
        c.V0 = r.ReadU16(c.V1 + 4u);
        c.A1 = c.SP + 24u;
        r.WriteU16(c.SP + 24u, (ushort) c.V0);
        c.V0 = r.ReadU16(c.V1 + 10u);
        c.A0 = 2148466688u;
        r.WriteU16(c.SP + 26u, (ushort) c.V0);
        c.V1 = r.ReadU16(c.V1 + 16u);
        c.V0 = 1u;
        // The global word at 2148466688 - 9200 is set to 1 before the call.
        r.WriteU32(c.A0 - 9200u, c.V0);
        c.A0 = c.SP + 16u;
        r.WriteU16(c.SP + 28u, (ushort) c.V1);
        // The callee gets A0 = SP+16 and A1 = SP+24, so the blocks are only valid until this frame
        // is released.
        c.RA = 2147567792u;
        MediEvil_game.func_800B2B68(c, m);
        c.A0 = c.V0;
        // The shift pair sign-extends the low 16 bits of the result: a return of 65535 becomes -1
        // and is skipped, and only values of 513 or more reach the update.
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)c.V0 < 513 ? 1u : 0u;
        if (c.V0 == 0u)
        {
            // The halfword at +66 of the object linked at record+128 grows by the result and is
            // kept in 0..4095; for example 4000 + 600 = 4600, masked to 504.
            c.V1 = r.ReadU32(c.S0 + 128u);
            c.V0 = r.ReadU16(c.V1 + 66u);
            c.V0 = c.V0 + c.A0;
            r.WriteU16(c.V1 + 66u, (ushort) c.V0);
            c.V1 = r.ReadU32(c.S0 + 128u);
            c.V0 = r.ReadU16(c.V1 + 66u);
            c.V0 = c.V0 & 4095u;
            r.WriteU16(c.V1 + 66u, (ushort) c.V0);
        }
    }
    // Restores RA and S0 and releases the 40 bytes, leaving SP as it was on entry.
    c.RA = r.ReadU32(c.SP + 36u);
    c.S0 = r.ReadU32(c.SP + 32u);
    c.SP = c.SP + 40u;
}

/// <summary>
/// Clears At and passes control to Dispatcher.Call with 0, leaving all other registers as the
/// caller set them.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015F24_la(CpuContext c, IMemory m)
{
    c.At = 0u;
    Dispatcher.Call(c, m, 0u);
}

}
/// <summary>
/// Describes the "la" overlay as an IOverlay: its name, the sector it starts at, its base address
/// and its byte size.
/// </summary>
public sealed class LaDispatchTable : IOverlay {
public string Name => "la";
public int LbaStart => 219930;
public uint Base => 2147549184u;
public uint Size => 30924u;
/// <summary>
/// Maps each routine's address to its method; every key lies between Base and Base + Size
/// (2147549184 to 2147580108), and the keys are listed in ascending order.
/// </summary>
public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>> {
[2147549312u] = MediEvil_la.func_80010080_la,
[2147549368u] = MediEvil_la.func_800100B8_la,
[2147549416u] = MediEvil_la.func_800100E8_la,
[2147549568u] = MediEvil_la.func_80010180_la,
[2147549572u] = MediEvil_la.func_80010184,
[2147549612u] = MediEvil_la.func_800101AC_la,
[2147549636u] = MediEvil_la.func_800101C4_la,
[2147549656u] = MediEvil_la.func_800101D8_la,
[2147549672u] = MediEvil_la.func_800101E8,
[2147549696u] = MediEvil_la.func_80010200,
[2147549716u] = MediEvil_la.func_80010214,
[2147549928u] = MediEvil_la.func_800102E8_la,
[2147550104u] = MediEvil_la.func_80010398,
[2147551192u] = MediEvil_la.func_800107D8_la,
[2147551496u] = MediEvil_la.func_80010908,
[2147551936u] = MediEvil_la.func_80010AC0,
[2147552304u] = MediEvil_la.func_80010C30,
[2147552376u] = MediEvil_la.func_80010C78_la,
[2147552728u] = MediEvil_la.func_80010DD8_la,
[2147553336u] = MediEvil_la.func_80011038,
[2147553640u] = MediEvil_la.func_80011168,
[2147553680u] = MediEvil_la.func_80011190,
[2147553704u] = MediEvil_la.func_800111A8,
[2147553728u] = MediEvil_la.func_800111C0,
[2147553888u] = MediEvil_la.func_80011260_la,
[2147553944u] = MediEvil_la.func_80011298_la,
[2147554188u] = MediEvil_la.func_8001138C,
[2147554260u] = MediEvil_la.func_800113D4_la,
[2147554284u] = MediEvil_la.func_800113EC,
[2147554704u] = MediEvil_la.func_80011590_la,
[2147554952u] = MediEvil_la.func_80011688_la,
[2147555108u] = MediEvil_la.func_80011724,
[2147555152u] = MediEvil_la.func_80011750_la,
[2147555316u] = MediEvil_la.func_800117F4_la,
[2147555872u] = MediEvil_la.func_80011A20,
[2147555900u] = MediEvil_la.func_80011A3C_la,
[2147556088u] = MediEvil_la.func_80011AF8,
[2147556200u] = MediEvil_la.func_80011B68_la,
[2147556488u] = MediEvil_la.func_80011C88,
[2147556564u] = MediEvil_la.func_80011CD4,
[2147556792u] = MediEvil_la.func_80011DB8_la,
[2147556964u] = MediEvil_la.func_80011E64,
[2147557264u] = MediEvil_la.func_80011F90_la,
[2147557328u] = MediEvil_la.func_80011FD0,
[2147557356u] = MediEvil_la.func_80011FEC_la,
[2147557436u] = MediEvil_la.func_8001203C_la,
[2147557756u] = MediEvil_la.func_8001217C,
[2147557968u] = MediEvil_la.func_80012250,
[2147558388u] = MediEvil_la.func_800123F4_la,
[2147558452u] = MediEvil_la.func_80012434,
[2147558912u] = MediEvil_la.func_80012600_la,
[2147559504u] = MediEvil_la.func_80012850,
[2147559632u] = MediEvil_la.func_800128D0_la,
[2147559648u] = MediEvil_la.func_800128E0,
[2147559760u] = MediEvil_la.func_80012950,
[2147559836u] = MediEvil_la.func_8001299C,
[2147559920u] = MediEvil_la.func_800129F0,
[2147560068u] = MediEvil_la.func_80012A84,
[2147560160u] = MediEvil_la.func_80012AE0_la,
[2147561072u] = MediEvil_la.func_80012E70,
[2147561104u] = MediEvil_la.func_80012E90_la,
[2147561116u] = MediEvil_la.func_80012E9C,
[2147561180u] = MediEvil_la.func_80012EDC,
[2147561256u] = MediEvil_la.func_80012F28,
[2147561692u] = MediEvil_la.func_800130DC,
[2147561780u] = MediEvil_la.func_80013134,
[2147561872u] = MediEvil_la.func_80013190_la,
[2147561904u] = MediEvil_la.func_800131B0,
[2147561976u] = MediEvil_la.func_800131F8_la,
[2147562004u] = MediEvil_la.func_80013214,
[2147562148u] = MediEvil_la.func_800132A4_la,
[2147562220u] = MediEvil_la.func_800132EC,
[2147562288u] = MediEvil_la.func_80013330_la,
[2147562372u] = MediEvil_la.func_80013384_la,
[2147562540u] = MediEvil_la.func_8001342C,
[2147562692u] = MediEvil_la.func_800134C4,
[2147562748u] = MediEvil_la.func_800134FC,
[2147562792u] = MediEvil_la.func_80013528_la,
[2147562848u] = MediEvil_la.func_80013560,
[2147563008u] = MediEvil_la.func_80013600,
[2147563256u] = MediEvil_la.func_800136F8,
[2147563548u] = MediEvil_la.func_8001381C_la,
[2147563888u] = MediEvil_la.func_80013970_la,
[2147564424u] = MediEvil_la.func_80013B88,
[2147564804u] = MediEvil_la.func_80013D04_la,
[2147565228u] = MediEvil_la.func_80013EAC,
[2147565312u] = MediEvil_la.func_80013F00,
[2147565588u] = MediEvil_la.func_80014014_la,
[2147565604u] = MediEvil_la.func_80014024_la,
[2147565688u] = MediEvil_la.func_80014078,
[2147565812u] = MediEvil_la.func_800140F4,
[2147565880u] = MediEvil_la.func_80014138_la,
[2147566004u] = MediEvil_la.func_800141B4,
[2147566076u] = MediEvil_la.func_800141FC,
[2147566120u] = MediEvil_la.func_80014228_la,
[2147566200u] = MediEvil_la.func_80014278,
[2147566280u] = MediEvil_la.func_800142C8,
[2147566440u] = MediEvil_la.func_80014368_la,
[2147566464u] = MediEvil_la.func_80014380_la,
[2147566636u] = MediEvil_la.func_8001442C,
[2147566696u] = MediEvil_la.func_80014468_la,
[2147567024u] = MediEvil_la.func_800145B0_la,
[2147567048u] = MediEvil_la.func_800145C8_la,
[2147567172u] = MediEvil_la.func_80014644_la,
[2147567248u] = MediEvil_la.func_80014690_la,
[2147567292u] = MediEvil_la.func_800146BC,
[2147567484u] = MediEvil_la.func_8001477C,
[2147567616u] = MediEvil_la.func_80014800,
[2147573540u] = MediEvil_la.func_80015F24_la,
};
}
}
