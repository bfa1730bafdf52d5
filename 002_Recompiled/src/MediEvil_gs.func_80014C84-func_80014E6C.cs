/*
 * Four routines of the gs overlay, plus a table that registers them with the runtime by address.
 * Each routine works on a shared register context and on memory. It opens a stack frame by
 * lowering SP and saves RA and any callee-saved register it uses. It passes arguments to helpers
 * in A0–A3, reads their results from V0, and restores its saved registers before returning. Two
 * routines take a flag in A0 and set or clear bits depending on whether it equals 1. The other two
 * change fields reached through fixed pointers based at 0x80130000. GsDispatchTable maps each
 * routine's entry address to a delegate that calls it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_gs
{
    /// <summary>
    /// Applies the A0 flag in one of two directions. With A0 == 1 it clears bit 0 of the word at
    /// offset 84 of the block returned by func_80049B64, stores 1 at offset 512 of the table at
    /// offset 144, and clears bit 0x40 in ten records. Any other value sets bit 0 and bit 0x40
    /// instead and leaves offset 512 untouched. func_80026E20 runs first, with the caller's A0
    /// still in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014C84(CpuContext c, IMemory m)
    {
        // The cast needs the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        var ram = (PSMemory)m;
        // A 24-byte frame holds the saved S0 at SP+16 and RA at SP+20; both are reloaded before SP
        // is raised again, so the caller sees them unchanged.
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.S0);
        ram.WriteU32(c.SP + 20u, c.RA);
        // S0 is callee-saved, so copying the flag here keeps it across both calls while A0 is
        // reused for call arguments.
        c.S0 = c.A0;
        // Before each nested call, RA is set to the address that follows that call.
        c.RA = 0x80014C98u;
        MediEvil_game.func_80026E20(c, m);
        c.A0 = 0xb2fcu;
        c.A1 = 1u;
        c.RA = 0x80014CA4u;
        MediEvil_game.func_80049B64(c, m);
        // The block pointer returned by func_80049B64 is kept in A2. The table pointer at its
        // offset 144 is loaded into V1 before the branch, so both paths start from it.
        c.A2 = c.V0;
        c.V0 = 1u;
        c.V1 = ram.ReadU32(c.A2 + 144u);
        if (c.S0 == c.V0)
        {
            c.A1 = 0u;
            c.A0 = c.V1;
            c.V0 = ram.ReadU32(c.A2 + 84u);
            c.V1 = 0xfffffffeu;
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.A2 + 84u, c.V0);
            // A0 still equals the table pointer here, so the flag value 1 goes to offset 512 of
            // the table.
            ram.WriteU32(c.A0 + 512u, c.S0);
            // Runs exactly ten times: A1 counts 1..10 and the loop breaks once A1 < 10 fails. Each
            // 48-byte entry starts with a pointer, so the entries visited sit at table+0, +48,
            // ..., +432.
            while (true)
            {
                // Polling inside the loop lets the runtime service pending interrupts between
                // iterations.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.A0);
                c.A1 = c.A1 + 1u;
                c.V1 = ram.ReadU16(c.V0 + 10u);
                // The mask 0xFFBF keeps every bit of the 16-bit field except 0x40.
                c.V1 = c.V1 & 0xffbfu;
                ram.WriteU16(c.V0 + 10u, (ushort)c.V1);
                c.V0 = (uint)(c.A1 < 0xau ? 1 : 0);
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 48u;
            }
            c.A0 = c.A0 + 48u;
        }
        else
        {
            c.A1 = 0u;
            c.V0 = ram.ReadU32(c.A2 + 84u);
            c.A0 = c.V1;
            c.V0 = c.V0 | 1u;
            ram.WriteU32(c.A2 + 84u, c.V0);
            // Same ten-entry walk as the other branch, but it ORs bit 0x40 into each record's
            // halfword at offset 10.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.A0);
                c.A1 = c.A1 + 1u;
                c.V1 = ram.ReadU16(c.V0 + 10u);
                c.V1 = c.V1 | 0x40u;
                ram.WriteU16(c.V0 + 10u, (ushort)c.V1);
                c.V0 = (uint)(c.A1 < 0xau ? 1 : 0);
                if (c.V0 == 0) break;
                c.A0 = c.A0 + 48u;
            }
            c.A0 = c.A0 + 48u;
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Looks up two blocks via func_8005BBE0, with arguments 0xa808 and 0xa80f. With A0 == 1 it
    /// sets bit 0x200 in the word at offset 40 of each block; any other A0 clears that bit in both.
    /// The 32-byte frame saves S0 at SP+16, S1 at SP+20 and RA at SP+24, because S1 must hold the
    /// first result across the second call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014D40(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 16u, c.S0);
        // The flag moves to S0 before A0 is reused as the lookup argument.
        c.S0 = c.A0;
        c.A0 = 0xa808u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 20u, c.S1);
        c.RA = 0x80014D5Cu;
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = 0xa80fu;
        c.S1 = c.V0;
        c.RA = 0x80014D68u;
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = c.V0;
        c.V0 = 1u;
        // 0xFFFFFDFF is the complement of 0x200; only the clearing path uses it.
        c.V1 = 0xfffffdffu;
        if (c.S0 == c.V0)
        {
            c.V0 = ram.ReadU32(c.S1 + 40u);
            c.V0 = c.V0 | 0x200u;
            ram.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 | 0x200u;
        }
        else
        {
            c.V0 = ram.ReadU32(c.S1 + 40u);
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 & c.V1;
        }
        // Both branches leave the second block's new word in V0, so this single store finishes
        // either path. The first block was already written inside the branch.
        ram.WriteU32(c.A0 + 40u, c.V0);
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Follows a pointer chain from the word at 0x80130000 − 9412, through offset 1328 and then
    /// offset 128, to a record. It overwrites that record's halfword at offset 10 with 0x800 and
    /// sets bit 0x200 in its first word. It then reads a flag word at 0x80130000 − 0x11dc and a
    /// value at offset 52 of another pointed-to block, and uses them to decide whether to store 5
    /// and call func_8005A99C. Only RA is saved, since no callee-saved register is touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014DC8(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x80130000u;
        c.V0 = ram.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.A0 = ram.ReadU32(c.V0 + 1328u);
        c.V1 = ram.ReadU32(c.A0 + 128u);
        c.V0 = 0x800u;
        // This is a full 16-bit store, so the bits already in that halfword are replaced, not
        // merged.
        ram.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V1 = ram.ReadU32(c.A0 + 128u);
        c.V0 = ram.ReadU32(c.V1);
        c.V0 = c.V0 | 0x200u;
        ram.WriteU32(c.V1, c.V0);
        c.V0 = 0x80130000u;
        c.A0 = ram.ReadU32(c.V0 - 0x11dcu);
        c.V0 = c.A0 & 0x200u;
        // If bit 0x200 of the flag word is clear, 1 is stored at 0x80130000 − 9200; if it is set,
        // that word is left as it is.
        if (c.V0 == 0)
        {
            c.V1 = 0x80130000u;
            c.V0 = 1u;
            ram.WriteU32(c.V1 - 9200u, c.V0);
        }
        c.V0 = 0x80130000u;
        c.V0 = ram.ReadU32(c.V0 - 9192u);
        c.V0 = ram.ReadU32(c.V0 + 52u);
        // The comparison is signed, so 59 or any negative value counts as below 60 and only 60 and
        // above can reach the call. Example: 75 with flag bit 0x80 clear stores 5 and calls
        // func_8005A99C; 75 with bit 0x80 set does neither.
        c.V0 = (uint)((int)c.V0 < 0x3c ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.A0 & 0x80u;
        }
        else
        {
            c.V0 = c.A0 & 0x80u;
            c.V1 = 0x80130000u;
            if (c.V0 == 0)
            {
                c.V0 = 5u;
                // The store of 5 at 0x80130000 − 0x1194 comes before the call. A0 still holds the
                // flag word when func_8005A99C runs.
                ram.WriteU32(c.V1 - 0x1194u, c.V0);
                c.RA = 0x80014E5Cu;
                MediEvil_game.func_8005A99C(c, m);
            }
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Searches an array of 12-byte entries for the first entry whose halfword at offset 6 equals
    /// 0x74, and clears bit 0x40 of that entry's byte at offset 5. The list header is reached from
    /// 0x80130000 − 0x11a4 through the pointer at offset 24, then the one at offset 96. Its byte at
    /// offset 8 is the entry count and its word at offset 12 points to the array. func_8003BDC8 is
    /// then called with A0 = 0xb5bd, A1 = 1, A2 = 0, A3 = 1, whether or not a match was found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014E6C(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // The frame holds only RA, at SP+16.
        c.SP = c.SP - 24u;
        c.V0 = 0x80130000u;
        c.A1 = c.V0 - 0x11a4u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.A1 + 24u);
        c.V0 = ram.ReadU32(c.V0 + 96u);
        c.V1 = ram.ReadU8(c.V0 + 8u);
        c.V0 = ram.ReadU32(c.V0 + 12u);
        c.A0 = 0u;
        // A count of 0 skips the search entirely and goes straight to the call.
        if (c.V1 != 0)
        {
            c.A2 = 0x74u;
            // V1 tracks offset 5 of the current entry, so V1 + 1 addresses the halfword at offset
            // 6 and V1 itself addresses the flag byte.
            c.V1 = c.V0 + 5u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU16(c.V1 + 1u);
                c.A0 = c.A0 + 1u;
                // Only the first match is changed, because the break stops the scan. Example: with
                // count 3 and a match in the second entry, the first pass reads array+6, fails and
                // moves V1 to array+17. The second pass reads array+18, matches, and clears bit
                // 0x40 at array+17.
                if (c.V0 == c.A2)
                {
                    c.V0 = ram.ReadU8(c.V1);
                    c.V0 = c.V0 & 0xbfu;
                    ram.WriteU8(c.V1, (byte)c.V0);
                    break;
                }
                // The count is re-read through the whole pointer chain on every pass, so the bound
                // is whatever the header holds at that moment.
                c.V0 = ram.ReadU32(c.A1 + 24u);
                c.V0 = ram.ReadU32(c.V0 + 96u);
                c.V0 = ram.ReadU8(c.V0 + 8u);
                // Unsigned compare of the entries examined so far against the count; once A0
                // reaches the count, the search ends with nothing changed.
                c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                c.V1 = c.V1 + 12u;
                if (c.V0 == 0)
                {
                    c.V1 = c.V1 + 12u;
                    break;
                }
            }
        }
        c.A0 = 0xb5bdu;
        c.A1 = 1u;
        c.A2 = 0u;
        c.A3 = c.A1;
        c.RA = 0x80014F00u;
        MediEvil_game.func_8003BDC8(c, m);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}


/// <summary>
/// Dispatch table binding the functions of the gs overlay into the runtime.
/// </summary>
public sealed class GsDispatchTable : ZalriVel.Runtime.Dispatch.IOverlay
{
    /// <summary>
    /// Name, start value, base and size are constants. Base 0x80010000 plus Size 0x8650 ends at
    /// 0x80018650, and every key in Functions lies between Base and that end.
    /// </summary>
    public string Name => "gs";
    public int LbaStart => 219821;
    public uint Base => 0x80010000u;
    public uint Size => 0x00008650u;

    /// <summary>
    /// Each key equals the number in the name of the method its delegate calls. A caller holding
    /// only a target address can therefore look up the routine and run it with its own context and
    /// memory. The dictionary is built once per instance and is exposed through a read-only
    /// interface.
    /// </summary>
    public IReadOnlyDictionary<uint, System.Action<ZalriVel.Runtime.Context.CpuContext, ZalriVel.Runtime.Memory.IMemory>> Functions { get; } =
        new Dictionary<uint, System.Action<ZalriVel.Runtime.Context.CpuContext, ZalriVel.Runtime.Memory.IMemory>>
        {
            [0x800100F8u] = (c, m) => MediEvil_gs.func_800100F8(c, m),
            [0x80010148u] = (c, m) => MediEvil_gs.func_80010148_gs(c, m),
            [0x80010158u] = (c, m) => MediEvil_gs.func_80010158(c, m),
            [0x80010180u] = (c, m) => MediEvil_gs.func_80010180_gs(c, m),
            [0x800101D8u] = (c, m) => MediEvil_gs.func_800101D8_gs(c, m),
            [0x80010250u] = (c, m) => MediEvil_gs.func_80010250_gs(c, m),
            [0x80010290u] = (c, m) => MediEvil_gs.func_80010290(c, m),
            [0x80010340u] = (c, m) => MediEvil_gs.func_80010340_gs(c, m),
            [0x80010388u] = (c, m) => MediEvil_gs.func_80010388(c, m),
            [0x800103B8u] = (c, m) => MediEvil_gs.func_800103B8(c, m),
            [0x8001059Cu] = (c, m) => MediEvil_gs.func_8001059C_gs(c, m),
            [0x80010918u] = (c, m) => MediEvil_gs.func_80010918(c, m),
            [0x80010B10u] = (c, m) => MediEvil_gs.func_80010B10(c, m),
            [0x80010C58u] = (c, m) => MediEvil_gs.func_80010C58(c, m),
            [0x80010D44u] = (c, m) => MediEvil_gs.func_80010D44(c, m),
            [0x80010DD8u] = (c, m) => MediEvil_gs.func_80010DD8_gs(c, m),
            [0x80010EA0u] = (c, m) => MediEvil_gs.func_80010EA0_gs(c, m),
            [0x80010F88u] = (c, m) => MediEvil_gs.func_80010F88_gs(c, m),
            [0x80011124u] = (c, m) => MediEvil_gs.func_80011124(c, m),
            [0x800111DCu] = (c, m) => MediEvil_gs.func_800111DC(c, m),
            [0x80011260u] = (c, m) => MediEvil_gs.func_80011260_gs(c, m),
            [0x80011298u] = (c, m) => MediEvil_gs.func_80011298_gs(c, m),
            [0x800112DCu] = (c, m) => MediEvil_gs.func_800112DC(c, m),
            [0x800113B4u] = (c, m) => MediEvil_gs.func_800113B4_gs(c, m),
            [0x800113D4u] = (c, m) => MediEvil_gs.func_800113D4_gs(c, m),
            [0x80011450u] = (c, m) => MediEvil_gs.func_80011450(c, m),
            [0x80011498u] = (c, m) => MediEvil_gs.func_80011498(c, m),
            [0x800114D0u] = (c, m) => MediEvil_gs.func_800114D0_gs(c, m),
            [0x800114E4u] = (c, m) => MediEvil_gs.func_800114E4_gs(c, m),
            [0x8001152Cu] = (c, m) => MediEvil_gs.func_8001152C(c, m),
            [0x80011564u] = (c, m) => MediEvil_gs.func_80011564(c, m),
            [0x80011590u] = (c, m) => MediEvil_gs.func_80011590_gs(c, m),
            [0x8001165Cu] = (c, m) => MediEvil_gs.func_8001165C(c, m),
            [0x80011750u] = (c, m) => MediEvil_gs.func_80011750_gs(c, m),
            [0x80011798u] = (c, m) => MediEvil_gs.func_80011798(c, m),
            [0x800117F4u] = (c, m) => MediEvil_gs.func_800117F4_gs(c, m),
            [0x80011904u] = (c, m) => MediEvil_gs.func_80011904_gs(c, m),
            [0x80011930u] = (c, m) => MediEvil_gs.func_80011930_gs(c, m),
            [0x8001198Cu] = (c, m) => MediEvil_gs.func_8001198C(c, m),
            [0x80011A30u] = (c, m) => MediEvil_gs.func_80011A30(c, m),
            [0x80011A38u] = (c, m) => MediEvil_gs.func_80011A38_gs(c, m),
            [0x80011A58u] = (c, m) => MediEvil_gs.func_80011A58(c, m),
            [0x80011C34u] = (c, m) => MediEvil_gs.func_80011C34(c, m),
            [0x80011DB8u] = (c, m) => MediEvil_gs.func_80011DB8_gs(c, m),
            [0x80011E14u] = (c, m) => MediEvil_gs.func_80011E14(c, m),
            [0x80011FF0u] = (c, m) => MediEvil_gs.func_80011FF0_gs(c, m),
            [0x8001203Cu] = (c, m) => MediEvil_gs.func_8001203C_gs(c, m),
            [0x800121D0u] = (c, m) => MediEvil_gs.func_800121D0(c, m),
            [0x800123E4u] = (c, m) => MediEvil_gs.func_800123E4(c, m),
            [0x800124F4u] = (c, m) => MediEvil_gs.func_800124F4_gs(c, m),
            [0x8001253Cu] = (c, m) => MediEvil_gs.func_8001253C_gs(c, m),
            [0x80012584u] = (c, m) => MediEvil_gs.func_80012584(c, m),
            [0x80012600u] = (c, m) => MediEvil_gs.func_80012600_gs(c, m),
            [0x80012624u] = (c, m) => MediEvil_gs.func_80012624(c, m),
            [0x80012698u] = (c, m) => MediEvil_gs.func_80012698(c, m),
            [0x80012868u] = (c, m) => MediEvil_gs.func_80012868(c, m),
            [0x800128D0u] = (c, m) => MediEvil_gs.func_800128D0_gs(c, m),
            [0x80012920u] = (c, m) => MediEvil_gs.func_80012920(c, m),
            [0x80012944u] = (c, m) => MediEvil_gs.func_80012944_gs(c, m),
            [0x800129C0u] = (c, m) => MediEvil_gs.func_800129C0(c, m),
            [0x80012A8Cu] = (c, m) => MediEvil_gs.func_80012A8C(c, m),
            [0x80012B58u] = (c, m) => MediEvil_gs.func_80012B58(c, m),
            [0x80012B7Cu] = (c, m) => MediEvil_gs.func_80012B7C(c, m),
            [0x80012B84u] = (c, m) => MediEvil_gs.func_80012B84(c, m),
            [0x80012C14u] = (c, m) => MediEvil_gs.func_80012C14(c, m),
            [0x80012E08u] = (c, m) => MediEvil_gs.func_80012E08_gs(c, m),
            [0x80012E28u] = (c, m) => MediEvil_gs.func_80012E28_gs(c, m),
            [0x80012E90u] = (c, m) => MediEvil_gs.func_80012E90_gs(c, m),
            [0x80012E94u] = (c, m) => MediEvil_gs.func_80012E94_gs(c, m),
            [0x80012EB0u] = (c, m) => MediEvil_gs.func_80012EB0(c, m),
            [0x80012EB8u] = (c, m) => MediEvil_gs.func_80012EB8(c, m),
            [0x80013210u] = (c, m) => MediEvil_gs.func_80013210(c, m),
            [0x80013234u] = (c, m) => MediEvil_gs.func_80013234_gs(c, m),
            [0x8001323Cu] = (c, m) => MediEvil_gs.func_8001323C_gs(c, m),
            [0x80013244u] = (c, m) => MediEvil_gs.func_80013244_gs(c, m),
            [0x800132A4u] = (c, m) => MediEvil_gs.func_800132A4_gs(c, m),
            [0x800132C0u] = (c, m) => MediEvil_gs.func_800132C0(c, m),
            [0x80013384u] = (c, m) => MediEvil_gs.func_80013384_gs(c, m),
            [0x8001349Cu] = (c, m) => MediEvil_gs.func_8001349C_gs(c, m),
            [0x800134A4u] = (c, m) => MediEvil_gs.func_800134A4(c, m),
            [0x80013520u] = (c, m) => MediEvil_gs.func_80013520_gs(c, m),
            [0x80013654u] = (c, m) => MediEvil_gs.func_80013654(c, m),
            [0x8001369Cu] = (c, m) => MediEvil_gs.func_8001369C(c, m),
            [0x80013740u] = (c, m) => MediEvil_gs.func_80013740(c, m),
            [0x800138D0u] = (c, m) => MediEvil_gs.func_800138D0(c, m),
            [0x8001394Cu] = (c, m) => MediEvil_gs.func_8001394C(c, m),
            [0x80013A80u] = (c, m) => MediEvil_gs.func_80013A80(c, m),
            [0x80013B28u] = (c, m) => MediEvil_gs.func_80013B28(c, m),
            [0x80013C3Cu] = (c, m) => MediEvil_gs.func_80013C3C(c, m),
            [0x80013CE4u] = (c, m) => MediEvil_gs.func_80013CE4(c, m),
            [0x80013D04u] = (c, m) => MediEvil_gs.func_80013D04_gs(c, m),
            [0x80013D80u] = (c, m) => MediEvil_gs.func_80013D80(c, m),
            [0x80013DC0u] = (c, m) => MediEvil_gs.func_80013DC0(c, m),
            [0x80013E08u] = (c, m) => MediEvil_gs.func_80013E08(c, m),
            [0x80013E68u] = (c, m) => MediEvil_gs.func_80013E68(c, m),
            [0x80013F10u] = (c, m) => MediEvil_gs.func_80013F10(c, m),
            [0x80013F60u] = (c, m) => MediEvil_gs.func_80013F60_gs(c, m),
            [0x80014014u] = (c, m) => MediEvil_gs.func_80014014_gs(c, m),
            [0x80014024u] = (c, m) => MediEvil_gs.func_80014024_gs(c, m),
            [0x80014148u] = (c, m) => MediEvil_gs.func_80014148(c, m),
            [0x80014220u] = (c, m) => MediEvil_gs.func_80014220(c, m),
            [0x80014328u] = (c, m) => MediEvil_gs.func_80014328(c, m),
            [0x80014368u] = (c, m) => MediEvil_gs.func_80014368_gs(c, m),
            [0x80014380u] = (c, m) => MediEvil_gs.func_80014380_gs(c, m),
            [0x80014468u] = (c, m) => MediEvil_gs.func_80014468_gs(c, m),
            [0x80014478u] = (c, m) => MediEvil_gs.func_80014478(c, m),
            [0x800144ECu] = (c, m) => MediEvil_gs.func_800144EC(c, m),
            [0x80014530u] = (c, m) => MediEvil_gs.func_80014530(c, m),
            [0x800145B0u] = (c, m) => MediEvil_gs.func_800145B0_gs(c, m),
            [0x80014610u] = (c, m) => MediEvil_gs.func_80014610(c, m),
            [0x800147C8u] = (c, m) => MediEvil_gs.func_800147C8(c, m),
            [0x800148CCu] = (c, m) => MediEvil_gs.func_800148CC(c, m),
            [0x800149D0u] = (c, m) => MediEvil_gs.func_800149D0(c, m),
            [0x80014BE4u] = (c, m) => MediEvil_gs.func_80014BE4(c, m),
            [0x80014C34u] = (c, m) => MediEvil_gs.func_80014C34(c, m),
            [0x80014C84u] = (c, m) => MediEvil_gs.func_80014C84(c, m),
            [0x80014D40u] = (c, m) => MediEvil_gs.func_80014D40(c, m),
            [0x80014DC8u] = (c, m) => MediEvil_gs.func_80014DC8(c, m),
            [0x80014E6Cu] = (c, m) => MediEvil_gs.func_80014E6C(c, m),
        };

}
