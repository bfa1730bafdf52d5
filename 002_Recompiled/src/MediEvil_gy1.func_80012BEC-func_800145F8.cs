/*
 * Part of the gy1 overlay: func_80012BEC works directly on a CpuContext register set and PSMemory,
 * builds three 16-bit values on its stack frame from fields reached through a pointer at a fixed
 * address, passes them to MediEvil_game.func_800344A0, and on a result of 1 updates flags and
 * copies the values into another object. Two stubs hand control to Dispatcher.Call.
 * Gy1DispatchTable exposes the overlay's name, load range and an address-to-method map covering
 * these methods.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_gy1 {
    /// <summary>
    /// Keeps the register calling convention: S0 and RA are saved in a 32-byte frame and restored
    /// at the end, so callers find SP, S0 and RA unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012BEC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.S0);
        // S0 holds the base address because S0 survives the nested calls, which lets the code
        // reload the pointer at S0+164 after each call.
        c.S0 = 528482304u;
        c.A2 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU32(c.SP + 28u, c.RA);
        c.V0 = mem.ReadU32(c.A2 + 128u);
        c.A1 = mem.ReadU32(c.V0 + 24u);
        // If the word at offset 24 of the object at A2+128 is zero, nothing is computed or written
        // and the function only unwinds its frame.
        if (c.A1 == 0u) {
            c.A0 = 1024u;
        } else {
            c.A0 = 1024u;
            // The scale is 1024 / (3 × word at +104); for example 2 gives a divisor of 6, quotient
            // 170 and remainder 4.
            c.V1 = mem.ReadU32(c.V0 + 104u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            // When the divisor is zero the division is skipped, LO and HI keep their earlier
            // contents, and A0 takes whatever LO held.
            if (c.V0 != 0u) {
                c.LO = c.A0 / c.V0;
                c.HI = c.A0 % c.V0;
            }
            c.A0 = c.LO;
            // Each of the three values is a signed 16-bit field times a second factor times the
            // scale, shifted right 12 bits, then added to an unsigned 16-bit field; the 32-bit
            // products keep only their low word.
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 20u);
            c.V0 = (uint)((int)c.A1 >> 16);
            long mul1 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mul1;
            c.HI = (uint)(mul1 >> 32);
            c.V1 = c.LO;
            long mul2 = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)mul2;
            c.HI = (uint)(mul2 >> 32);
            c.V0 = mem.ReadU16(c.A2 + 36u);
            c.V1 = c.LO;
            // Example: field 100, factor 2 and scale 170 give 34000, and 34000 >> 12 is 8.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A2 + 128u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 26u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26u);
            long mul3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mul3;
            c.HI = (uint)(mul3 >> 32);
            c.V1 = c.LO;
            long mul4 = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)mul4;
            c.HI = (uint)(mul4 >> 32);
            c.V1 = c.LO;
            c.A1 = (uint)((int)c.V1 >> 12);
            // The second value also subtracts the halfword at offset 88 of the object pointed to
            // by A2+8.
            c.V1 = mem.ReadU32(c.A2 + 8u);
            c.V0 = mem.ReadU16(c.A2 + 40u);
            c.V1 = mem.ReadU16(c.V1 + 88u);
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A2 + 128u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 32u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26u);
            long mul5 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mul5;
            c.HI = (uint)(mul5 >> 32);
            c.V1 = c.LO;
            long mul6 = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)mul6;
            c.HI = (uint)(mul6 >> 32);
            // Arguments: A0 points at the three halfwords at SP+16, SP+18 and SP+20, with A1 = 0,
            // A2 = 49152 and A3 = 2048.
            c.A3 = 2048u;
            c.A1 = 0u;
            c.V0 = mem.ReadU16(c.A2 + 44u);
            c.A2 = 49152u;
            c.A0 = c.SP + 16u;
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            // RA is set to the return address before each call.
            c.RA = 2147560688u;
            MediEvil_game.func_800344A0(c, m);
            c.V1 = 1u;
            // Only a result of exactly 1 leads to any further writes.
            if (c.V0 == c.V1) {
                // Sets bit 64 in the byte at offset 164 of the object at +128, keeping the byte's
                // other bits.
                c.V0 = mem.ReadU32(c.S0 + 164u);
                c.V1 = mem.ReadU32(c.V0 + 128u);
                c.V0 = mem.ReadU8(c.V1 + 164u);
                c.V0 = c.V0 | 64u;
                mem.WriteU8(c.V1 + 164u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU8(c.V0 + 92u);
                // Unsigned subtraction makes bytes below 8 wrap to large values, so the test holds
                // only for 8 and 9; for example, 7 becomes 0xFFFFFFFF. In those two cases the
                // function returns without the steps that follow.
                c.V0 = c.V0 - 8u;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = 8u;
                } else {
                    c.A0 = 8u;
                    c.A1 = 0u;
                    c.RA = 2147560772u;
                    MediEvil_game.func_80046E14(c, m);
                    c.V1 = mem.ReadU32(c.S0 + 164u);
                    // One 32-bit read takes the first two halfwords together, and the third is
                    // copied separately to offset 44.
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    c.A0 = mem.ReadU32(c.V1 + 124u);
                    mem.WriteU32(c.A0 + 40u, c.V0);
                    c.A0 = mem.ReadU32(c.V1 + 124u);
                    c.V0 = mem.ReadU16(c.SP + 20u);
                    mem.WriteU16(c.A0 + 44u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 140u);
                    // The byte at offset 76 is cleared only when the pointer at offset 140 is
                    // non-null.
                    if (c.V0 != 0u) {
                        mem.WriteU8(c.V0 + 76u, (byte)0);
                    }
                }
            }
        }
        // Reverses the prologue, reading RA and S0 back before SP is released.
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Forwards to Dispatcher.Call with the same context and memory and an argument of 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145F0(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145F8(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0);
    }
}
/// <summary>
/// Describes the gy1 overlay through IOverlay: a name, a starting LBA, a base address, a size and
/// the entry points it provides.
/// </summary>
public sealed class Gy1DispatchTable : IOverlay {
    public string Name => "gy1";
    public int LbaStart => 219838;
    /// <summary>
    /// Base + Size is 2147568232; every key in Functions lies between Base and that end.
    /// </summary>
    public uint Base => 2147549184;
    public uint Size => 19048;
    /// <summary>
    /// Each key is the decimal form of the hex address in the method's name; for example,
    /// 2147560428 is 0x80012BEC.
    /// </summary>
    public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>> {
        [2147549304] = MediEvil_gy1.func_80010078_gy1,
        [2147549440] = MediEvil_gy1.func_80010100_gy1,
        [2147549460] = MediEvil_gy1.func_80010114,
        [2147549512] = MediEvil_gy1.func_80010148_gy1,
        [2147549568] = MediEvil_gy1.func_80010180_gy1,
        [2147549656] = MediEvil_gy1.func_800101D8_gy1,
        [2147549752] = MediEvil_gy1.func_80010238,
        [2147549776] = MediEvil_gy1.func_80010250_gy1,
        [2147549812] = MediEvil_gy1.func_80010274,
        [2147549820] = MediEvil_gy1.func_8001027C,
        [2147549828] = MediEvil_gy1.func_80010284,
        [2147549900] = MediEvil_gy1.func_800102CC_gy1,
        [2147549944] = MediEvil_gy1.func_800102F8,
        [2147550208] = MediEvil_gy1.func_80010400_gy1,
        [2147550684] = MediEvil_gy1.func_800105DC,
        [2147550880] = MediEvil_gy1.func_800106A0,
        [2147550924] = MediEvil_gy1.func_800106CC,
        [2147550936] = MediEvil_gy1.func_800106D8,
        [2147551048] = MediEvil_gy1.func_80010748,
        [2147551164] = MediEvil_gy1.func_800107BC,
        [2147551180] = MediEvil_gy1.func_800107CC,
        [2147551212] = MediEvil_gy1.func_800107EC,
        [2147551228] = MediEvil_gy1.func_800107FC_gy1,
        [2147551356] = MediEvil_gy1.func_8001087C,
        [2147551628] = MediEvil_gy1.func_8001098C,
        [2147551692] = MediEvil_gy1.func_800109CC,
        [2147552164] = MediEvil_gy1.func_80010BA4,
        [2147552676] = MediEvil_gy1.func_80010DA4,
        [2147552728] = MediEvil_gy1.func_80010DD8_gy1,
        [2147552812] = MediEvil_gy1.func_80010E2C,
        [2147552876] = MediEvil_gy1.func_80010E6C,
        [2147553032] = MediEvil_gy1.func_80010F08,
        [2147553124] = MediEvil_gy1.func_80010F64_gy1,
        [2147553320] = MediEvil_gy1.func_80011028,
        [2147553568] = MediEvil_gy1.func_80011120,
        [2147553760] = MediEvil_gy1.func_800111E0,
        [2147553888] = MediEvil_gy1.func_80011260_gy1,
        [2147553944] = MediEvil_gy1.func_80011298_gy1,
        [2147554316] = MediEvil_gy1.func_8001140C,
        [2147554704] = MediEvil_gy1.func_80011590_gy1,
        [2147554892] = MediEvil_gy1.func_8001164C,
        [2147555040] = MediEvil_gy1.func_800116E0_gy1,
        [2147555152] = MediEvil_gy1.func_80011750_gy1,
        [2147555244] = MediEvil_gy1.func_800117AC,
        [2147555316] = MediEvil_gy1.func_800117F4_gy1,
        [2147555408] = MediEvil_gy1.func_80011850,
        [2147555892] = MediEvil_gy1.func_80011A34_gy1,
        [2147556056] = MediEvil_gy1.func_80011AD8,
        [2147556284] = MediEvil_gy1.func_80011BBC_gy1,
        [2147556400] = MediEvil_gy1.func_80011C30,
        [2147556472] = MediEvil_gy1.func_80011C78,
        [2147556792] = MediEvil_gy1.func_80011DB8_gy1,
        [2147556876] = MediEvil_gy1.func_80011E0C,
        [2147557392] = MediEvil_gy1.func_80012010,
        [2147557436] = MediEvil_gy1.func_8001203C_gy1,
        [2147558300] = MediEvil_gy1.func_8001239C,
        [2147558652] = MediEvil_gy1.func_800124FC,
        [2147558912] = MediEvil_gy1.func_80012600_gy1,
        [2147559164] = MediEvil_gy1.func_800126FC,
        [2147559456] = MediEvil_gy1.func_80012820,
        [2147559600] = MediEvil_gy1.func_800128B0,
        [2147559632] = MediEvil_gy1.func_800128D0_gy1,
        [2147559744] = MediEvil_gy1.func_80012940,
        [2147559880] = MediEvil_gy1.func_800129C8,
        [2147560428] = MediEvil_gy1.func_80012BEC,
        [2147567088] = MediEvil_gy1.func_800145F0,
        [2147567096] = MediEvil_gy1.func_800145F8
    };
}
