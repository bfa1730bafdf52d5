/*
 * Updates a structure addressed by register S2: it applies two offsets to a pair of halfword
 * values, advances a counter, and then passes the structure and a small block it fills to three
 * routines in MediEvil_game. A second method hands control to Dispatcher.Call. A sealed IOverlay
 * class maps entry addresses in the "ag" region to the static methods of MediEvil_ag. Every method
 * takes its inputs and returns its results through CpuContext register fields and reads and writes
 * data through the IMemory it is given. Because of this, the order of the register writes before
 * each call is part of the contract with the callee.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
  public static partial class MediEvil_ag
  {
/// <summary>
/// Works on the structure at S2. It reads the counter at +216 and makes two calls to func_8005AF44
/// with that counter, adding the first result to the halfword at +92 and subtracting the second
/// from the halfword at +94. Both halfwords are wrapped to 0..4095 and the counter is incremented.
/// It then makes three more calls on S2+88, S2+96 and a block it fills at a fixed address, and
/// finally releases its 48-byte stack frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016734(CpuContext c, IMemory m)
{
    // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
    var __mem = (PSMemory)m;
    c.A0 = 0;
    c.A1 = 850;
    // A3 holds the counter as it was before the increment, so both calls receive the same old
    // value.
    c.A3 = __mem.ReadU32(c.S2 + 216);
    c.A2 = 13;
    // RA is loaded with the address that follows the call, the same pattern used before each later
    // call.
    c.RA = 0x80016748;
    MediEvil_game.func_8005AF44(c, m);
    c.A0 = 2;
    c.A1 = 260;
    c.A2 = 13;
    // The arithmetic shift keeps the signed upper half of the result. For example, 0xFFFE0000
    // becomes -2, so the halfword at +92 goes down by 2.
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V1 = __mem.ReadU16(c.S2 + 92);
    c.A3 = __mem.ReadU32(c.S2 + 216);
    c.V1 = (uint)(c.V1 + c.V0);
    // Only the low 16 bits of the sum are stored.
    __mem.WriteU16(c.S2 + 92, (ushort)c.V1);
    c.RA = 0x8001676C;
    MediEvil_game.func_8005AF44(c, m);
    c.V0 = (uint)((int)c.V0 >> 16);
    c.V1 = __mem.ReadU16(c.S2 + 94);
    c.A0 = __mem.ReadU16(c.S2 + 92);
    c.V1 = (uint)(c.V1 - c.V0);
    c.V0 = __mem.ReadU32(c.S2 + 216);
    // Both halfwords are wrapped to 12 bits. For example, 4000 + 200 = 4200, and 4200 & 4095 gives
    // 104. After this step neither value can exceed 4095.
    c.A0 = (uint)(c.A0 & 4095);
    // This unmasked store is overwritten by the masked store three lines later, so only the
    // wrapped value remains.
    __mem.WriteU16(c.S2 + 94, (ushort)c.V1);
    c.V1 = (uint)(c.V1 & 4095);
    __mem.WriteU16(c.S2 + 92, (ushort)c.A0);
    __mem.WriteU16(c.S2 + 94, (ushort)c.V1);
    c.V0 = (uint)(c.V0 + 1);
    __mem.WriteU32(c.S2 + 216, c.V0);
    // The comparison is signed and uses the counter after the increment. For example, a stored 12
    // becomes 13, and 13 < 13 is false, so the else branch runs. The counter is not reset here, so
    // each later call also takes the else branch.
    c.V0 = (uint)((int)c.V0 < 13 ? 1 : 0);
    if (c.V0 != 0) {
        // Both branches load the same A0, so the next call always receives S2+88.
        c.A0 = (uint)(c.S2 + 88);
    } else {
        c.A0 = (uint)(c.S2 + 88);
        c.V0 = 2148466688;
        c.V1 = 1;
        // Sets a one-byte flag at a fixed global address to 1.
        __mem.WriteU8((uint)(c.V0 - 5819), (byte)c.V1);
        c.V0 = 6;
        // Stores 6 in the word at +84 only once the counter has reached 13.
        __mem.WriteU32(c.S2 + 84, c.V0);
    }
    // S0 keeps S2+96 so the same pointer can be passed as A0 to the last call.
    c.S0 = (uint)(c.S2 + 96);
    c.A1 = c.S0;
    c.RA = 0x800167C8;
    MediEvil_game.func_800A7A3C(c, m);
    // Fills a block at the fixed base plus 96 with the words 4096, 0, 4096, 0 and then a halfword
    // 4096 at +16. The first store uses base+96 before S1 is advanced, which is the same location
    // as S1+0 afterwards.
    c.S1 = 528482304;
    c.V0 = 4096;
    __mem.WriteU32(c.S1 + 96, c.V0);
    c.S1 = (uint)(c.S1 + 96);
    __mem.WriteU32(c.S1 + 4, 0);
    __mem.WriteU32(c.S1 + 8, c.V0);
    __mem.WriteU32(c.S1 + 12, 0);
    __mem.WriteU16(c.S1 + 16, (ushort)c.V0);
    // The halfword is sign-extended through short. Because it was masked to at most 4095 above,
    // its sign bit is clear and A0 gets a value from 0 to 4095.
    c.A0 = (uint)(short)__mem.ReadU16(c.S2 + 94);
    c.A1 = c.S1;
    c.RA = 0x800167F4;
    MediEvil_game.func_800B29C8(c, m);
    c.A0 = c.S0;
    c.A1 = c.S1;
    c.RA = 0x80016800;
    MediEvil_game.func_800A4CFC(c, m);
    // Restores RA and S0 to S4 from the stack frame, then raises SP by 48 to release it.
    c.RA = __mem.ReadU32(c.SP + 44);
    c.S4 = __mem.ReadU32(c.SP + 40);
    c.S3 = __mem.ReadU32(c.SP + 36);
    c.S2 = __mem.ReadU32(c.SP + 32);
    c.S1 = __mem.ReadU32(c.SP + 28);
    c.S0 = __mem.ReadU32(c.SP + 24);
    c.SP = c.SP + 48;
    return;
}


/// <summary>
/// Makes one call to Dispatcher.Call with the value 0, passing the context and memory through
/// unchanged, and then returns.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800178DC(CpuContext c, IMemory m)
{
    Dispatcher.Call(c, m, 0);
    return;
}

  }
    /// <summary>
    /// Describes the "ag" region through constant IOverlay properties. Each expression-bodied
    /// property returns the same literal on every read.
    /// </summary>
    public sealed class AgDispatchTable : IOverlay
    {
        public string Name  => "ag";
        public int LbaStart => 219685;
        /// <summary>
        /// Base + Size gives 0x800194CC. Every key in Functions lies between 0x80010118 and
        /// 0x800178DC, which is inside [Base, Base + Size).
        /// </summary>
        public uint Base    => 0x80010000;
        public uint Size    => 38092;

        /// <summary>
        /// Maps each entry address to its static method. The table is built once per instance and
        /// exposed read-only. The hex keys equal the addresses in the method names regardless of
        /// letter case. The index initializer uses the dictionary's indexer, so a repeated key
        /// would silently replace the earlier entry instead of throwing.
        /// </summary>
        public System.Collections.Generic.IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new System.Collections.Generic.Dictionary<uint, Action<CpuContext, IMemory>>
        {
            [0x80010118] = MediEvil_ag.func_80010118_ag,
            [0x80010180] = MediEvil_ag.func_80010180_ag,
            [0x800101b8] = MediEvil_ag.func_800101B8_ag,
            [0x800101d8] = MediEvil_ag.func_800101D8_ag,
            [0x800101fc] = MediEvil_ag.func_800101FC,
            [0x80010390] = MediEvil_ag.func_80010390,
            [0x80010594] = MediEvil_ag.func_80010594,
            [0x800106ac] = MediEvil_ag.func_800106AC_ag,
            [0x80010764] = MediEvil_ag.func_80010764,
            [0x8001078c] = MediEvil_ag.func_8001078C_ag,
            [0x800107c4] = MediEvil_ag.func_800107C4,
            [0x80010840] = MediEvil_ag.func_80010840,
            [0x80010870] = MediEvil_ag.func_80010870_ag,
            [0x800108f4] = MediEvil_ag.func_800108F4,
            [0x8001092c] = MediEvil_ag.func_8001092C,
            [0x8001093c] = MediEvil_ag.func_8001093C,
            [0x800109a0] = MediEvil_ag.func_800109A0_ag,
            [0x80010a6c] = MediEvil_ag.func_80010A6C,
            [0x80010c18] = MediEvil_ag.func_80010C18_ag,
            [0x80010cf8] = MediEvil_ag.func_80010CF8_ag,
            [0x80010d5c] = MediEvil_ag.func_80010D5C,
            [0x80010dd8] = MediEvil_ag.func_80010DD8_ag,
            [0x80010f38] = MediEvil_ag.func_80010F38,
            [0x80010f6c] = MediEvil_ag.func_80010F6C,
            [0x80010fc4] = MediEvil_ag.func_80010FC4,
            [0x80011074] = MediEvil_ag.func_80011074_ag,
            [0x800110dc] = MediEvil_ag.func_800110DC,
            [0x800111e4] = MediEvil_ag.func_800111E4,
            [0x8001121c] = MediEvil_ag.func_8001121C_ag,
            [0x80011260] = MediEvil_ag.func_80011260_ag,
            [0x80011298] = MediEvil_ag.func_80011298_ag,
            [0x800112ec] = MediEvil_ag.func_800112EC_ag,
            [0x80011320] = MediEvil_ag.func_80011320,
            [0x80011428] = MediEvil_ag.func_80011428,
            [0x800114a4] = MediEvil_ag.func_800114A4_ag,
            [0x80011590] = MediEvil_ag.func_80011590_ag,
            [0x800115f4] = MediEvil_ag.func_800115F4,
            [0x80011750] = MediEvil_ag.func_80011750_ag,
            [0x800117f4] = MediEvil_ag.func_800117F4_ag,
            [0x800118f0] = MediEvil_ag.func_800118F0,
            [0x800119b4] = MediEvil_ag.func_800119B4_ag,
            [0x80011a38] = MediEvil_ag.func_80011A38_ag,
            [0x80011ac4] = MediEvil_ag.func_80011AC4,
            [0x80011cfc] = MediEvil_ag.func_80011CFC,
            [0x80011d6c] = MediEvil_ag.func_80011D6C,
            [0x80011db8] = MediEvil_ag.func_80011DB8_ag,
            [0x80011f58] = MediEvil_ag.func_80011F58,
            [0x80011fb4] = MediEvil_ag.func_80011FB4,
            [0x8001203c] = MediEvil_ag.func_8001203C_ag,
            [0x8001245c] = MediEvil_ag.func_8001245C,
            [0x800125b8] = MediEvil_ag.func_800125B8,
            [0x800125f8] = MediEvil_ag.func_800125F8,
            [0x80012600] = MediEvil_ag.func_80012600_ag,
            [0x8001279c] = MediEvil_ag.func_8001279C_ag,
            [0x8001283c] = MediEvil_ag.func_8001283C,
            [0x800128d0] = MediEvil_ag.func_800128D0_ag,
            [0x80012b3c] = MediEvil_ag.func_80012B3C,
            [0x80012b8c] = MediEvil_ag.func_80012B8C,
            [0x80012bd8] = MediEvil_ag.func_80012BD8,
            [0x80012de4] = MediEvil_ag.func_80012DE4,
            [0x80012e90] = MediEvil_ag.func_80012E90_ag,
            [0x80012f0c] = MediEvil_ag.func_80012F0C_ag,
            [0x80012f70] = MediEvil_ag.func_80012F70,
            [0x80012f98] = MediEvil_ag.func_80012F98,
            [0x80012fa4] = MediEvil_ag.func_80012FA4,
            [0x80012fc0] = MediEvil_ag.func_80012FC0_ag,
            [0x80013034] = MediEvil_ag.func_80013034,
            [0x80013048] = MediEvil_ag.func_80013048,
            [0x80013274] = MediEvil_ag.func_80013274,
            [0x800132a4] = MediEvil_ag.func_800132A4_ag,
            [0x800132d8] = MediEvil_ag.func_800132D8,
            [0x80013328] = MediEvil_ag.func_80013328,
            [0x8001337c] = MediEvil_ag.func_8001337C,
            [0x80013384] = MediEvil_ag.func_80013384_ag,
            [0x800133cc] = MediEvil_ag.func_800133CC_ag,
            [0x8001340c] = MediEvil_ag.func_8001340C,
            [0x80013458] = MediEvil_ag.func_80013458,
            [0x80013618] = MediEvil_ag.func_80013618_ag,
            [0x800136bc] = MediEvil_ag.func_800136BC,
            [0x80013764] = MediEvil_ag.func_80013764,
            [0x800137a4] = MediEvil_ag.func_800137A4,
            [0x8001380c] = MediEvil_ag.func_8001380C,
            [0x80013840] = MediEvil_ag.func_80013840_ag,
            [0x800138b0] = MediEvil_ag.func_800138B0,
            [0x80013984] = MediEvil_ag.func_80013984,
            [0x80013afc] = MediEvil_ag.func_80013AFC,
            [0x80013c24] = MediEvil_ag.func_80013C24,
            [0x80013ca8] = MediEvil_ag.func_80013CA8,
            [0x80013d04] = MediEvil_ag.func_80013D04_ag,
            [0x80013d5c] = MediEvil_ag.func_80013D5C,
            [0x80013dfc] = MediEvil_ag.func_80013DFC_ag,
            [0x80013f14] = MediEvil_ag.func_80013F14,
            [0x80014004] = MediEvil_ag.func_80014004,
            [0x80014014] = MediEvil_ag.func_80014014_ag,
            [0x80014024] = MediEvil_ag.func_80014024_ag,
            [0x80014184] = MediEvil_ag.func_80014184,
            [0x80014368] = MediEvil_ag.func_80014368_ag,
            [0x8001437c] = MediEvil_ag.func_8001437C_ag,
            [0x80014468] = MediEvil_ag.func_80014468_ag,
            [0x80014578] = MediEvil_ag.func_80014578,
            [0x800145b0] = MediEvil_ag.func_800145B0_ag,
            [0x800145cc] = MediEvil_ag.func_800145CC,
            [0x800146f0] = MediEvil_ag.func_800146F0,
            [0x800148c8] = MediEvil_ag.func_800148C8,
            [0x80014988] = MediEvil_ag.func_80014988,
            [0x80014bac] = MediEvil_ag.func_80014BAC,
            [0x80014e1c] = MediEvil_ag.func_80014E1C,
            [0x80014ea4] = MediEvil_ag.func_80014EA4,
            [0x80014f4c] = MediEvil_ag.func_80014F4C_ag,
            [0x80015000] = MediEvil_ag.func_80015000_ag,
            [0x80015064] = MediEvil_ag.func_80015064_ag,
            [0x8001512c] = MediEvil_ag.func_8001512C,
            [0x80015160] = MediEvil_ag.func_80015160,
            [0x800151f0] = MediEvil_ag.func_800151F0,
            [0x80015368] = MediEvil_ag.func_80015368_ag,
            [0x800156d0] = MediEvil_ag.func_800156D0,
            [0x80015718] = MediEvil_ag.func_80015718_ag,
            [0x80015888] = MediEvil_ag.func_80015888,
            [0x800158d8] = MediEvil_ag.func_800158D8,
            [0x80015918] = MediEvil_ag.func_80015918_ag,
            [0x80015a5c] = MediEvil_ag.func_80015A5C,
            [0x80015c14] = MediEvil_ag.func_80015C14,
            [0x80015cb0] = MediEvil_ag.func_80015CB0,
            [0x80015d08] = MediEvil_ag.func_80015D08,
            [0x80015f24] = MediEvil_ag.func_80015F24_ag,
            [0x800160e4] = MediEvil_ag.func_800160E4,
            [0x80016108] = MediEvil_ag.func_80016108_ag,
            [0x8001612c] = MediEvil_ag.func_8001612C_ag,
            [0x80016144] = MediEvil_ag.func_80016144_ag,
            [0x80016170] = MediEvil_ag.func_80016170,
            [0x80016180] = MediEvil_ag.func_80016180_ag,
            [0x800162f0] = MediEvil_ag.func_800162F0_ag,
            [0x800163f4] = MediEvil_ag.func_800163F4,
            [0x80016448] = MediEvil_ag.func_80016448,
            [0x800164c8] = MediEvil_ag.func_800164C8,
            [0x800164e8] = MediEvil_ag.func_800164E8,
            [0x800165a4] = MediEvil_ag.func_800165A4,
            [0x8001663c] = MediEvil_ag.func_8001663C,
            [0x80016734] = MediEvil_ag.func_80016734,
            [0x800178dc] = MediEvil_ag.func_800178DC,
        };
    }
}
