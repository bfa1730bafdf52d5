/*
 * Holds routines of the pd overlay as C# methods that work on a shared CpuContext register file
 * and PSMemory, plus a table that keys each routine by its address. Arguments and results travel
 * in the context's registers. The larger methods move SP down, save the registers they reuse, and
 * restore them before returning. They call other routines directly through MediEvil_game, while
 * the small stubs hand control to Dispatcher.Call. func_80013384_pd fills the next slot of a
 * circular array of 120-byte records, and func_80013568 runs a fixed sequence of three calls with
 * a field and flag update in between.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_pd
{
    // 0x80013384; stack 40; saves: ra, s0-s4
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013384_pd(CpuContext c, IMemory m)
    {
        // Inputs are A0, a source record to copy; A1, whose low 16 bits are stored at +0 and
        // double as a halfword table index; A2, a base value for the halfword at +2; and A3, a
        // mode that picks how the divisor and dividend for +4 and +6 are derived.
        PSMemory mem = (PSMemory)m;

        /* ================= BASIC BLOCK ================= */
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 28u, c.S3);
        // The arguments are parked in saved registers S2–S4 because the calls to func_800A43B8
        // below may overwrite the argument registers.
        c.S3 = c.A2;
        c.V0 = 2148466688u;
        // A2 points at a ring header: word 0 is the slot count, word 1 the next index, and word 2
        // the base of the slot array.
        c.A2 = mem.ReadU32((uint)(c.V0 - 8056));
        c.T0 = c.A0;
        mem.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A1;
        mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A3;
        mem.WriteU32(c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V1 = mem.ReadU32(c.A2 + 4u);
        c.A1 = mem.ReadU32(c.A2 + 0u);
        c.A0 = (uint)(c.V1 + 1u);
        // The shifts compute index*15*8, which is index*120 bytes; for example, index 3 gives an
        // offset of 360.
        c.V0 = (uint)(c.V1 << 4);
        c.V0 = c.V0 - c.V1;
        c.V1 = mem.ReadU32(c.A2 + 8u);
        c.V0 = (uint)(c.V0 << 3);
        mem.WriteU32(c.A2 + 4u, c.A0);
        // The slot uses the old index, but the stored next index wraps to 0 once it reaches the
        // count; with count 4 and index 3, slot 3 is filled and the next index becomes 0.
        c.A0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
        if (c.A0 != 0) goto label_002;
        c.S0 = (uint)(c.V1 + c.V0);
        mem.WriteU32(c.A2 + 4u, 0u);
        goto label_003;
    label_002:
        c.S0 = (uint)(c.V1 + c.V0);
    label_003:
        c.V0 = mem.ReadU32(c.T0 + 0u);
        mem.WriteU32(c.S0 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.T0 + 4u);
        mem.WriteU32(c.S0 + 12u, c.V0);
        c.V0 = mem.ReadU32(c.T0 + 8u);
        mem.WriteU32(c.S0 + 16u, c.V0);
        c.V0 = mem.ReadU32(c.T0 + 12u);
        mem.WriteU32(c.S0 + 20u, c.V0);
        c.V0 = mem.ReadU16(c.T0 + 16u);
        mem.WriteU16(c.S0 + 24u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.T0 + 20u);
        mem.WriteU32(c.S0 + 28u, c.V0);
        c.V0 = mem.ReadU32(c.T0 + 24u);
        // S1 is built in two halves into a multiplier; the high word of V0*S1, minus V0's sign
        // bit, is V0/3 rounded toward zero, and it stays in S1 for both uses below.
        c.S1 = 1431633920u;
        mem.WriteU32(c.S0 + 32u, c.V0);
        c.V0 = mem.ReadU32(c.T0 + 28u);
        c.S1 = c.S1 | 21846u;
        mem.WriteU16(c.S0 + 0u, (ushort)c.S4);
        mem.WriteU32(c.S0 + 36u, c.V0);
        c.RA = 2147562576u;
        MediEvil_game.func_800A43B8(c, m);
        goto label_004;

        /* ================= BASIC BLOCK ================= */
    label_004:
        long s64_2 = (long)(int)c.V0 * (long)(int)c.S1;
        c.LO = (uint)s64_2;
        c.HI = (uint)(s64_2 >> 32);
        // V0 minus three times the quotient is V0 mod 3. For example, V0=7 gives a quotient of 2
        // and a remainder of 1, and subtracting 1 and adding S3 leaves S3+0, so non-negative
        // results land in S3-1..S3+1.
        c.A0 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.A0 = c.T1 - c.A0;
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 1u;
        c.V0 = c.S3 + c.V0;
        // A negative result stores 0 and skips the second call. Otherwise a second value from
        // func_800A43B8 goes through the same formula, and that result is stored instead.
        if ((int)c.V0 < 0) goto label_005;
        c.RA = 2147562628u;
        MediEvil_game.func_800A43B8(c, m);
        goto label_006;

        /* ================= BASIC BLOCK ================= */
    label_006:
        long s64_3 = (long)(int)c.V0 * (long)(int)c.S1;
        c.LO = (uint)s64_3;
        c.HI = (uint)(s64_3 >> 32);
        c.A0 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.A0 = c.T1 - c.A0;
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 - 1u;
        c.V0 = c.S3 + c.V0;
        goto label_007;
    label_005:
        c.V0 = 0u;
    label_007:
        mem.WriteU16(c.S0 + 2u, (ushort)c.V0);
        c.V0 = 2148466688u;
        // A pointer chain leads to a halfword table indexed by the A1 argument; the entry's
        // halfwords at +12 and +4 become the divisor A0 and the dividend source V1.
        c.V0 = mem.ReadU32((uint)(c.V0 - 8068));
        c.V0 = mem.ReadU32(c.V0 + 16u);
        c.V1 = c.S4 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU16(c.V0 + 12u);
        c.V1 = mem.ReadU16(c.V0 + 4u);
        c.V0 = 64u;
        // Mode 64 halves V1. Mode 128 triples V1, caps it at 255 and doubles the divisor. Any
        // other mode leaves both unchanged.
        if (c.S2 == c.V0) goto label_008;
        c.V0 = ((int)c.S2 < 65) ? 1u : 0u;
        if (c.V0 != 0) goto label_017;
        c.V0 = 128u;
        if (c.S2 == c.V0) goto label_009;
        c.V0 = c.V1 << 1;
        c.V1 = c.V1 << 16;
        goto label_010;
    label_017:
        c.V0 = 128u;
        goto label_011;
    label_008:
        c.V0 = ((int)c.S2 < 65) ? 1u : 0u;
        c.V0 = c.V1 << 16;
        c.V1 = (uint)((int)c.V0 >> 17);
        goto label_011;
    label_009:
        c.V0 = c.V1 << 1;
        c.V0 = c.V1 + c.V0;
        c.V1 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
        if (c.V0 != 0) goto label_012;
        c.V1 = 255u;
    label_012:
        c.A0 = c.A0 << 1;
    label_011:
        c.V1 = c.V1 << 16;
    label_010:
        c.V1 = (uint)((int)c.V1 >> 8);
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // With a zero divisor, no division runs and LO keeps whatever the earlier multiply left in
        // it.
        if (c.V0 == 0) goto label_013;
        // C# throws when int.MinValue is divided by -1, so this pair is given a fixed result
        // instead of reaching the / operator.
        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
        {
            c.LO = 0x80000000u;
            c.HI = 0u;
        }
        else
        {
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
        }
    label_013:
        c.V1 = c.LO;
        // The slot gets the divisor at +4 and the quotient at +6; for example, mode 128 with
        // halfwords 50 and 100 stores 200 and 38400/200=192.
        mem.WriteU16(c.S0 + 4u, (ushort)c.A0);
        mem.WriteU16(c.S0 + 6u, (ushort)c.V1);
        // The saved registers are reloaded from the same stack offsets they were written to, and
        // SP is returned to its entry value.
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    // 0x80013568; stack 24; saves: ra
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013568(CpuContext c, IMemory m)
    {
        // Loads a word from a global structure at +1328 as the argument to func_80047F60, then
        // calls func_800485EC with constant arguments. Next it changes a record reached through a
        // second global pointer, then calls func_80047F98; only RA needs saving because no saved
        // registers are used.
        PSMemory mem = (PSMemory)m;

        /* ================= BASIC BLOCK ================= */
        c.V0 = 2148466688u;
        c.V0 = mem.ReadU32((uint)(c.V0 - 9412));
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A0 = mem.ReadU32(c.V0 + 1328u);
        c.RA = 2147562884u;
        MediEvil_game.func_80047F60(c, m);
        goto label_014;

        /* ================= BASIC BLOCK ================= */
    label_014:
        c.A0 = 4294962057u;
        c.A1 = 228u;
        c.A2 = 4294962534u;
        c.A3 = 1u;
        c.RA = 2147562904u;
        MediEvil_game.func_800485EC(c, m);
        goto label_015;

        /* ================= BASIC BLOCK ================= */
    label_015:
        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        // The word at +128 of the record is used twice: once to write the halfword 421 at its +66,
        // and once, reloaded, to set bit 17 (131072) in its first word.
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = 421u;
        mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.A0 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU32(c.A0 + 0u);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0 + 0u, c.V0);
        c.RA = 2147562956u;
        // 0x800135C4: jal 0x80047F98
        MediEvil_game.func_80047F98(c, m);
        // After func_80047F98 returns, RA is restored so the caller sees its own return address.
        goto label_016;

        /* ================= BASIC BLOCK ================= */
    label_016:
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    // 0x80014B8C; stack 0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014B8C_pd(CpuContext c, IMemory m)
    {
        /* ================= BASIC BLOCK ================= */
        Dispatcher.Call(c, m, 0u);
        // Hands control straight to Dispatcher.Call with target 0, leaving every register as the
        // caller set it.
        return;
    }

    // 0x80014CBC; stack 0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014CBC(CpuContext c, IMemory m)
    {
        /* ================= BASIC BLOCK ================= */
        c.V0 = 0u;
        // V0 and At are cleared before the same Dispatcher.Call with target 0 as the other stubs.
        c.At = 0u;
        Dispatcher.Call(c, m, 0u);
        return;
    }

    // 0x80014CD0; stack 0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014CD0(CpuContext c, IMemory m)
    {
        /* ================= BASIC BLOCK ================= */
        Dispatcher.Call(c, m, 0u);
        return;
    }

}

/// <summary>
/// Describes the pd overlay: its name, start sector, load address and byte size, along with the
/// routines it provides.
/// </summary>
public sealed class PdDispatchTable : IOverlay
{
    public string Name => "pd";
    public int LbaStart => 219956;
    /// <summary>
    /// Base plus Size covers every key in Functions, from 0x80010048 up to 0x80014CD0.
    /// </summary>
    public uint Base => 2147549184u;
    public uint Size => 23764u;
    /// <summary>
    /// Maps each routine's address to its method; every key equals the address in that method's
    /// name, including the _pd-suffixed ones.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
        new Dictionary<uint, Action<CpuContext, IMemory>>
        {
            { 0x80010048u, MediEvil_pd.func_80010048 },
            { 0x800100ECu, MediEvil_pd.func_800100EC },
            { 0x8001010Cu, MediEvil_pd.func_8001010C },
            { 0x80010180u, MediEvil_pd.func_80010180_pd },
            { 0x800101D8u, MediEvil_pd.func_800101D8_pd },
            { 0x800103C0u, MediEvil_pd.func_800103C0 },
            { 0x800104E0u, MediEvil_pd.func_800104E0 },
            { 0x80010634u, MediEvil_pd.func_80010634 },
            { 0x80010788u, MediEvil_pd.func_80010788 },
            { 0x800109B4u, MediEvil_pd.func_800109B4 },
            { 0x80010B68u, MediEvil_pd.func_80010B68_pd },
            { 0x80010C50u, MediEvil_pd.func_80010C50_pd },
            { 0x80010C90u, MediEvil_pd.func_80010C90 },
            { 0x80010DD8u, MediEvil_pd.func_80010DD8_pd },
            { 0x80010F4Cu, MediEvil_pd.func_80010F4C },
            { 0x80010FC0u, MediEvil_pd.func_80010FC0 },
            { 0x800110D0u, MediEvil_pd.func_800110D0 },
            { 0x80011150u, MediEvil_pd.func_80011150 },
            { 0x80011260u, MediEvil_pd.func_80011260_pd },
            { 0x80011298u, MediEvil_pd.func_80011298_pd },
            { 0x800112C8u, MediEvil_pd.func_800112C8_pd },
            { 0x80011378u, MediEvil_pd.func_80011378 },
            { 0x8001144Cu, MediEvil_pd.func_8001144C },
            { 0x800114B8u, MediEvil_pd.func_800114B8 },
            { 0x80011590u, MediEvil_pd.func_80011590_pd },
            { 0x80011614u, MediEvil_pd.func_80011614_pd },
            { 0x800116B0u, MediEvil_pd.func_800116B0 },
            { 0x80011750u, MediEvil_pd.func_80011750_pd },
            { 0x80011774u, MediEvil_pd.func_80011774 },
            { 0x800117C0u, MediEvil_pd.func_800117C0 },
            { 0x800117F4u, MediEvil_pd.func_800117F4_pd },
            { 0x80011A54u, MediEvil_pd.func_80011A54 },
            { 0x80011ABCu, MediEvil_pd.func_80011ABC_pd },
            { 0x80011C98u, MediEvil_pd.func_80011C98_pd },
            { 0x80011DB8u, MediEvil_pd.func_80011DB8_pd },
            { 0x80011DCCu, MediEvil_pd.func_80011DCC },
            { 0x80011FA4u, MediEvil_pd.func_80011FA4 },
            { 0x8001201Cu, MediEvil_pd.func_8001201C },
            { 0x8001203Cu, MediEvil_pd.func_8001203C_pd },
            { 0x800120FCu, MediEvil_pd.func_800120FC },
            { 0x8001215Cu, MediEvil_pd.func_8001215C_pd },
            { 0x800121BCu, MediEvil_pd.func_800121BC_pd },
            { 0x80012368u, MediEvil_pd.func_80012368_pd },
            { 0x800125E4u, MediEvil_pd.func_800125E4 },
            { 0x80012600u, MediEvil_pd.func_80012600_pd },
            { 0x800126C4u, MediEvil_pd.func_800126C4_pd },
            { 0x800127F0u, MediEvil_pd.func_800127F0 },
            { 0x80012830u, MediEvil_pd.func_80012830 },
            { 0x800128D0u, MediEvil_pd.func_800128D0_pd },
            { 0x800128E4u, MediEvil_pd.func_800128E4 },
            { 0x80012924u, MediEvil_pd.func_80012924 },
            { 0x800129A8u, MediEvil_pd.func_800129A8 },
            { 0x80012A28u, MediEvil_pd.func_80012A28 },
            { 0x80012AA0u, MediEvil_pd.func_80012AA0 },
            { 0x80012AE0u, MediEvil_pd.func_80012AE0_pd },
            { 0x80012B0Cu, MediEvil_pd.func_80012B0C },
            { 0x80012C24u, MediEvil_pd.func_80012C24 },
            { 0x80012C4Cu, MediEvil_pd.func_80012C4C },
            { 0x80012D54u, MediEvil_pd.func_80012D54 },
            { 0x80012D6Cu, MediEvil_pd.func_80012D6C },
            { 0x80012D9Cu, MediEvil_pd.func_80012D9C },
            { 0x80012E90u, MediEvil_pd.func_80012E90_pd },
            { 0x80012FC4u, MediEvil_pd.func_80012FC4 },
            { 0x80013008u, MediEvil_pd.func_80013008_pd },
            { 0x80013064u, MediEvil_pd.func_80013064_pd },
            { 0x800132A4u, MediEvil_pd.func_800132A4_pd },
            { 0x80013344u, MediEvil_pd.func_80013344 },
            { 0x80013384u, MediEvil_pd.func_80013384_pd },
            { 0x80013568u, MediEvil_pd.func_80013568 },
            { 0x80014B8Cu, MediEvil_pd.func_80014B8C_pd },
            { 0x80014CBCu, MediEvil_pd.func_80014CBC },
            { 0x80014CD0u, MediEvil_pd.func_80014CD0 }
        };
}
