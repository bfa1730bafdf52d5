/*
 * Drives a group of routines over a shared state block: the word at offset 144 of the object whose
 * pointer sits at offset 164 of a fixed base. func_80012D08 places eight entries around a position
 * returned by func_8003B394, reading a table of paired signed 16-bit values indexed modulo 4096.
 * func_80012D4C and func_80012E90_cc split that same loop body so a pass can continue through the
 * dispatcher. func_80013070 sets the block up and clears its word at +8, which func_80013190_cc
 * later fills and func_80013150 hands to DestroyFragments when non-zero. func_80012EE8 makes three
 * paired calls per object from the same table, and func_800132A4_cc resumes the second branch of
 * func_80013190_cc partway through.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Recompiled {
public static partial class MediEvil_cc {
/// <summary>
/// Makes eight passes, with S2 counting 0 to 7 and S1 growing by 512 each pass (0, 512, ..., 3584),
/// so the phases lie one eighth of the 4096-entry cycle apart. Each pass writes a three-word
/// position into the block at S0+184..192, with S0 stepping 32 bytes per entry, and writes one word
/// into a second object reached through the block's pointer list at +132.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012D08(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

// The 72-byte frame holds the position scratch at SP+16..24, a halfword triple at SP+32..36, and
// the saved S0-S5 and RA at SP+40..64. func_80012D4C and func_80012E90_cc assume this same layout.
c.SP = (uint)(c.SP - 72);
p.WriteU32((uint)(c.SP + 44), c.S1);
c.S1 = 0u;
p.WriteU32((uint)(c.SP + 48), c.S2);
c.S2 = 0u;
c.V0 = 528482304u;
p.WriteU32((uint)(c.SP + 60), c.S5);
c.S5 = c.V0;
c.V0 = p.ReadU32((uint)(c.S5 + 164u));
c.V1 = 2148401152u;
p.WriteU32((uint)(c.SP + 64), c.RA);
p.WriteU32((uint)(c.SP + 56), c.S4);
p.WriteU32((uint)(c.SP + 52), c.S3);
p.WriteU32((uint)(c.SP + 40), c.S0);
// S4 is the state block and stays fixed for the whole loop. S0 starts at S4 and moves 32 bytes per
// pass.
c.S4 = p.ReadU32((uint)(c.V0 + 144u));
// S3 is the base of the table. Each entry is 4 bytes, holding two signed halves. Indices below are
// masked and multiplied by 4, so every read stays within the first 4096 entries.
c.S3 = (uint)(c.V1 + 4576u);
c.S0 = c.S4;
while (true) {
ZalriVel.Runtime.Interrupts.Poll(c,m);
c.A1 = 1u;
c.A0 = p.ReadU32((uint)(c.S5 + 164u));
c.A2 = 0u;
c.RA = 2147560796u;
// func_8003B394 is called with the object pointer, 1 and 0. Its result is read as a record whose
// words at +20, +24 and +28 become the base x, y and z at SP+16..24.
MediEvil_game.func_8003B394(c, m);
c.V1 = p.ReadU32((uint)(c.V0 + 20u));
c.A3 = p.ReadU32((uint)(c.S5 + 164u));
p.WriteU32((uint)(c.SP + 16), c.V1);
c.A0 = p.ReadU32((uint)(c.V0 + 24u));
p.WriteU32((uint)(c.SP + 20), c.A0);
c.A2 = p.ReadU32((uint)(c.V0 + 28u));
// The shift left and arithmetic shift right by 16 sign-extend S1, so the phase acts as a signed
// halfword when added to the index.
c.A1 = c.S1 << 16;
p.WriteU32((uint)(c.SP + 24), c.A2);
// The object's halfword at +98 acts as a signed counter. The counter times 64 plus the phase,
// masked to 4095, selects the entry. For example, counter 3 and phase 512 give (192+512)&4095 =
// 704, which is byte offset 2816.
c.V0 = (uint)(short)p.ReadU16((uint)(c.A3 + 98u));
c.A1 = (uint)((int)(c.A1) >> 16);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.V0 + c.A1);
c.V0 = (uint)(c.V0 & 4095u);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 + c.S3);
c.V0 = p.ReadU16((uint)(c.V0));
c.V0 = c.V0 << 16;
// Moving the halfword to the top and shifting right by 21 divides the signed value by 32, rounding
// down. For example, 4096 adds 128 and -4096 adds -128.
c.V0 = (uint)((int)(c.V0) >> 21);
c.V1 = (uint)(c.V1 + c.V0);
p.WriteU32((uint)(c.SP + 16), c.V1);
c.V0 = (uint)(short)p.ReadU16((uint)(c.A3 + 98u));
// The y component uses the counter times 128, so it cycles twice as fast as x and z.
c.V0 = c.V0 << 7;
c.V0 = (uint)(c.V0 + c.A1);
c.V0 = (uint)(c.V0 & 4095u);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 + c.S3);
c.V0 = p.ReadU16((uint)(c.V0));
c.A0 = (uint)(c.A0 - 200u);
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 24);
// y is lowered by a fixed 200 and then by the entry's signed first half divided by 256. For
// example, a value of 4096 subtracts a further 16.
c.A0 = (uint)(c.A0 - c.V0);
p.WriteU32((uint)(c.SP + 20), c.A0);
c.V0 = (uint)(short)p.ReadU16((uint)(c.A3 + 98u));
c.A0 = (uint)(c.SP + 32u);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.V0 + c.A1);
c.V0 = (uint)(c.V0 & 4095u);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 + c.S3);
c.A1 = c.S2 << 5;
// z reads the second half of the same entry used for x, also divided by 32, so x and z come from
// one index.
c.V0 = p.ReadU16((uint)(c.V0 + 2u));
c.A1 = (uint)(c.A1 + 164u);
p.WriteU16((uint)(c.SP + 32), (ushort)0);
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 21);
c.A2 = (uint)(c.A2 + c.V0);
p.WriteU32((uint)(c.SP + 24), c.A2);
c.V0 = p.ReadU16((uint)(c.A3 + 98u));
c.A1 = (uint)(c.S4 + c.A1);
p.WriteU16((uint)(c.SP + 36), (ushort)0);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.S1 + c.V0);
c.V0 = (uint)(c.V0 & 4095u);
// The triple passed by address to func_800A7A3C is zero, then (phase + counter*64) & 4095, then
// zero. A1 points to S4 + S2*32 + 164, the slot for this pass.
p.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
c.RA = 2147561028u;
MediEvil_game.func_800A7A3C(c, m);
c.A2 = 65536u;
// A2 becomes 65536|32768 = 98304, the base added to the scaled table value.
c.A2 = (uint)(c.A2 | 32768u);
// A1 is the next pass's phase, S1+512. It already indexes the word written in this pass, so that
// word leads the positions by one step.
c.A1 = (uint)(c.S1 + 512u);
c.A0 = c.S2 << 2;
c.V0 = p.ReadU32((uint)(c.S5 + 164u));
c.A0 = (uint)(c.S4 + c.A0);
c.V1 = (uint)(short)p.ReadU16((uint)(c.V0 + 98u));
c.V0 = c.A1 << 16;
c.V0 = (uint)((int)(c.V0) >> 16);
c.V1 = c.V1 << 7;
c.V1 = (uint)(c.V1 + c.V0);
// This index is masked to 2047, so only the first 2048 entries are reachable here.
c.V1 = (uint)(c.V1 & 2047u);
c.V1 = c.V1 << 2;
c.V1 = (uint)(c.V1 + c.S3);
c.V0 = (uint)(short)p.ReadU16((uint)(c.V1));
// The target is found by two pointer reads: the word at S4 + S2*4 + 132, then the word at +44 of
// that. The value is stored at +20 of the result.
c.V1 = p.ReadU32((uint)(c.A0 + 132u));
c.V0 = c.V0 << 5;
c.V1 = p.ReadU32((uint)(c.V1 + 44u));
// The stored value is the signed first half times 32, plus 98304. For example, 0 stores 98304 and
// 1024 stores 131072.
c.V0 = (uint)(c.V0 + c.A2);
p.WriteU32((uint)(c.V1 + 20u), c.V0);
c.V0 = p.ReadU32((uint)(c.SP + 16));
// The scratch position is copied into the current entry at S0+184, +188 and +192.
p.WriteU32((uint)(c.S0 + 184u), c.V0);
c.V0 = p.ReadU32((uint)(c.SP + 20));
c.S1 = c.A1;
p.WriteU32((uint)(c.S0 + 188u), c.V0);
c.V0 = p.ReadU32((uint)(c.SP + 24));
c.S2 = (uint)(c.S2 + 1u);
p.WriteU32((uint)(c.S0 + 192u), c.V0);
// This is a signed compare, so the loop ends once S2 reaches 8, after eight passes.
c.V0 = (uint)(((int)(c.S2) < 8) ? 1 : 0);
if (c.V0 == 0) break;
c.S0 = (uint)(c.S0 + 32u);
}
c.S0 = (uint)(c.S0 + 32u);
// The saved registers are restored and the 72 bytes are released.
c.RA = p.ReadU32((uint)(c.SP + 64));
c.S5 = p.ReadU32((uint)(c.SP + 60));
c.S4 = p.ReadU32((uint)(c.SP + 56));
c.S3 = p.ReadU32((uint)(c.SP + 52));
c.S2 = p.ReadU32((uint)(c.SP + 48));
c.S1 = p.ReadU32((uint)(c.SP + 44));
c.S0 = p.ReadU32((uint)(c.SP + 40));
c.SP = (uint)(c.SP + 72);
return;
}
/// <summary>
/// Runs one pass of the func_80012D08 loop body, from the func_8003B394 call up to the computed
/// store, inside the frame func_80012D08 opened; SP is not changed. Instead of storing, it leaves
/// the target pointer in V1, the value in V0 and the next phase in A1, then continues through the
/// dispatcher by code address. func_80012E90_cc expects exactly this register state.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012D4C(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

c.A1 = 1u;
c.A0 = p.ReadU32((uint)(c.S5 + 164u));
c.A2 = 0u;
c.RA = 2147560796u;
MediEvil_game.func_8003B394(c, m);
c.V1 = p.ReadU32((uint)(c.V0 + 20u));
c.A3 = p.ReadU32((uint)(c.S5 + 164u));
p.WriteU32((uint)(c.SP + 16), c.V1);
c.A0 = p.ReadU32((uint)(c.V0 + 24u));
p.WriteU32((uint)(c.SP + 20), c.A0);
c.A2 = p.ReadU32((uint)(c.V0 + 28u));
c.A1 = c.S1 << 16;
p.WriteU32((uint)(c.SP + 24), c.A2);
c.V0 = (uint)(short)p.ReadU16((uint)(c.A3 + 98u));
c.A1 = (uint)((int)(c.A1) >> 16);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.V0 + c.A1);
c.V0 = (uint)(c.V0 & 4095u);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 + c.S3);
c.V0 = p.ReadU16((uint)(c.V0));
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 21);
c.V1 = (uint)(c.V1 + c.V0);
p.WriteU32((uint)(c.SP + 16), c.V1);
c.V0 = (uint)(short)p.ReadU16((uint)(c.A3 + 98u));
c.V0 = c.V0 << 7;
c.V0 = (uint)(c.V0 + c.A1);
c.V0 = (uint)(c.V0 & 4095u);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 + c.S3);
c.V0 = p.ReadU16((uint)(c.V0));
c.A0 = (uint)(c.A0 - 200u);
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 24);
c.A0 = (uint)(c.A0 - c.V0);
p.WriteU32((uint)(c.SP + 20), c.A0);
c.V0 = (uint)(short)p.ReadU16((uint)(c.A3 + 98u));
c.A0 = (uint)(c.SP + 32u);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.V0 + c.A1);
c.V0 = (uint)(c.V0 & 4095u);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 + c.S3);
c.A1 = c.S2 << 5;
c.V0 = p.ReadU16((uint)(c.V0 + 2u));
c.A1 = (uint)(c.A1 + 164u);
p.WriteU16((uint)(c.SP + 32), (ushort)0);
c.V0 = c.V0 << 16;
c.V0 = (uint)((int)(c.V0) >> 21);
c.A2 = (uint)(c.A2 + c.V0);
p.WriteU32((uint)(c.SP + 24), c.A2);
c.V0 = p.ReadU16((uint)(c.A3 + 98u));
c.A1 = (uint)(c.S4 + c.A1);
p.WriteU16((uint)(c.SP + 36), (ushort)0);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.S1 + c.V0);
c.V0 = (uint)(c.V0 & 4095u);
p.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
c.RA = 2147561028u;
MediEvil_game.func_800A7A3C(c, m);
c.A2 = 65536u;
c.A2 = (uint)(c.A2 | 32768u);
c.A1 = (uint)(c.S1 + 512u);
c.A0 = c.S2 << 2;
c.V0 = p.ReadU32((uint)(c.S5 + 164u));
c.A0 = (uint)(c.S4 + c.A0);
c.V1 = (uint)(short)p.ReadU16((uint)(c.V0 + 98u));
c.V0 = c.A1 << 16;
c.V0 = (uint)((int)(c.V0) >> 16);
c.V1 = c.V1 << 7;
c.V1 = (uint)(c.V1 + c.V0);
c.V1 = (uint)(c.V1 & 2047u);
c.V1 = c.V1 << 2;
c.V1 = (uint)(c.V1 + c.S3);
c.V0 = (uint)(short)p.ReadU16((uint)(c.V1));
c.V1 = p.ReadU32((uint)(c.A0 + 132u));
c.V0 = c.V0 << 5;
c.V1 = p.ReadU32((uint)(c.V1 + 44u));
c.V0 = (uint)(c.V0 + c.A2);
ZalriVel.Runtime.Dispatch.Dispatcher.Call(c,m,2147561104u);
return;
}
/// <summary>
/// Finishes a pass begun by func_80012D4C. It stores V0 at V1+20, copies the scratch position to
/// S0+184..192, and advances S1 and S2. While S2 is below 8 it moves S0 to the next entry and
/// starts another pass; after the eighth pass it releases the 72-byte frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012E90_cc(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

p.WriteU32((uint)(c.V1 + 20u), c.V0);
c.V0 = p.ReadU32((uint)(c.SP + 16));
p.WriteU32((uint)(c.S0 + 184u), c.V0);
c.V0 = p.ReadU32((uint)(c.SP + 20));
c.S1 = c.A1;
p.WriteU32((uint)(c.S0 + 188u), c.V0);
c.V0 = p.ReadU32((uint)(c.SP + 24));
c.S2 = (uint)(c.S2 + 1u);
p.WriteU32((uint)(c.S0 + 192u), c.V0);
c.V0 = (uint)(((int)(c.S2) < 8) ? 1 : 0);
if (c.V0 != 0) {
c.S0 = (uint)(c.S0 + 32u);
// The pass count and entry pointer live only in S2 and S0, so both must be unchanged when control
// comes back here.
func_80012D4C(c, m);
return;
}
c.S0 = (uint)(c.S0 + 32u);
c.RA = p.ReadU32((uint)(c.SP + 64));
c.S5 = p.ReadU32((uint)(c.SP + 60));
c.S4 = p.ReadU32((uint)(c.SP + 56));
c.S3 = p.ReadU32((uint)(c.SP + 52));
c.S2 = p.ReadU32((uint)(c.SP + 48));
c.S1 = p.ReadU32((uint)(c.SP + 44));
c.S0 = p.ReadU32((uint)(c.SP + 40));
c.SP = (uint)(c.SP + 72);
return;
}
/// <summary>
/// Takes an object in A0, kept in S2, and makes three passes. Each pass calls func_80043434 with
/// 258, 0, two halfword coordinates and a third value on the stack, then calls func_800434EC. The
/// base point comes from the object's halfwords at +20, +22 and +24, plus offsets from the table
/// entry chosen by its byte at +17.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80012EE8(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

c.SP = (uint)(c.SP - 64);
p.WriteU32((uint)(c.SP + 48), c.S2);
c.S2 = c.A0;
c.A0 = 2148401152u;
p.WriteU32((uint)(c.SP + 60), c.RA);
p.WriteU32((uint)(c.SP + 56), c.S4);
p.WriteU32((uint)(c.SP + 52), c.S3);
p.WriteU32((uint)(c.SP + 44), c.S1);
p.WriteU32((uint)(c.SP + 40), c.S0);
// The entry index is byte17*16 (byte offset byte17*64), the same entry the loop offsets from.
c.V0 = p.ReadU8((uint)(c.S2 + 17u));
c.A0 = (uint)(c.A0 + 4576u);
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.V0 + c.A0);
c.V1 = (uint)(short)p.ReadU16((uint)(c.V0));
// S3 counts 2, 1, 0. The exit test checks the low 16 bits of the decremented value, which turn
// negative only after 0, giving three passes.
c.S3 = 2u;
c.V0 = c.V1 << 1;
c.V0 = (uint)(c.V0 + c.V1);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 - c.V1);
c.V0 = c.V0 << 4;
c.V0 = (uint)(c.V0 - c.V1);
c.V1 = p.ReadU16((uint)(c.S2 + 20u));
// The shifts and subtractions build 175 times the signed value (3, 12, 11, 176, 175) and then
// shift right by 12. For example, 4096 gives 175.
c.V0 = (uint)((int)(c.V0) >> 12);
c.V1 = (uint)(c.V1 + c.V0);
c.V0 = 2147614720u;
p.WriteU16((uint)(c.SP + 24), (ushort)c.V1);
c.V1 = p.ReadU16((uint)(c.S2 + 22u));
// S1 walks a fixed list and S0 starts two bytes after it, both stepping by 4, so each pass reads
// the two halves of one 4-byte record.
c.S1 = (uint)(c.V0 - 29256u);
p.WriteU16((uint)(c.SP + 26), (ushort)c.V1);
c.V0 = p.ReadU8((uint)(c.S2 + 17u));
c.S4 = c.A0;
c.V0 = c.V0 << 6;
c.V0 = (uint)(c.V0 + c.S4);
c.V1 = (uint)(short)p.ReadU16((uint)(c.V0 + 2u));
c.S0 = (uint)(c.S1 + 2u);
c.V0 = c.V1 << 1;
c.V0 = (uint)(c.V0 + c.V1);
c.V0 = c.V0 << 2;
c.V0 = (uint)(c.V0 - c.V1);
c.V0 = c.V0 << 4;
c.V0 = (uint)(c.V0 - c.V1);
c.V1 = p.ReadU16((uint)(c.S2 + 24u));
c.V0 = (uint)((int)(c.V0) >> 12);
c.V1 = (uint)(c.V1 + c.V0);
p.WriteU16((uint)(c.SP + 28), (ushort)c.V1);
do {
ZalriVel.Runtime.Interrupts.Poll(c,m);
c.V0 = p.ReadU8((uint)(c.S2 + 17u));
c.A0 = p.ReadU16((uint)(c.S1));
// Each pass uses the index (record's first half + byte17*16) & 4095, an offset around the object's
// own entry.
c.V0 = c.V0 << 4;
c.A0 = (uint)(c.A0 + c.V0);
c.A0 = (uint)(c.A0 & 4095u);
c.A0 = c.A0 << 2;
c.A0 = (uint)(c.A0 + c.S4);
c.V1 = (uint)(short)p.ReadU16((uint)(c.A0));
c.V0 = (uint)(short)p.ReadU16((uint)(c.S0));
{ long _mo = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_mo; c.HI = (uint)(_mo >> 32); }
c.V0 = p.ReadU16((uint)(c.SP + 26));
// The middle coordinate is copied unchanged, so only x and z are offset.
p.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
c.V0 = p.ReadU16((uint)(c.SP + 24));
c.T0 = c.LO;
c.V1 = (uint)((int)(c.T0) >> 12);
c.V0 = (uint)(c.V0 + c.V1);
p.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
c.V1 = (uint)(short)p.ReadU16((uint)(c.A0 + 2u));
c.V0 = (uint)(short)p.ReadU16((uint)(c.S0));
{ long _mo = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_mo; c.HI = (uint)(_mo >> 32); }
c.S1 = (uint)(c.S1 + 4u);
c.A1 = 0u;
c.A3 = p.ReadU16((uint)(c.SP + 34));
c.S0 = (uint)(c.S0 + 4u);
c.A0 = 258u;
c.A2 = p.ReadU16((uint)(c.SP + 32));
c.V0 = p.ReadU16((uint)(c.SP + 28));
c.T0 = c.LO;
c.V1 = (uint)((int)(c.T0) >> 12);
c.V0 = (uint)(c.V0 + c.V1);
p.WriteU16((uint)(c.SP + 36), (ushort)c.V0);
c.V0 = (uint)(c.V0 & 65535u);
p.WriteU32((uint)(c.SP + 20), 0u);
// The stack arguments are z, zero-extended to 16 bits, and 0. A2 holds x and A3 holds the middle
// value.
p.WriteU32((uint)(c.SP + 16), c.V0);
c.RA = 2147561524u;
MediEvil_game.func_80043434(c, m);
c.RA = 2147561532u;
// func_800434EC is called right after, with no registers set in between.
MediEvil_game.func_800434EC(c, m);
c.V0 = (uint)(c.S3 - 1u);
c.S3 = c.V0;
c.V0 = c.V0 << 16;
} while ((int)(c.V0) >= 0);
c.RA = p.ReadU32((uint)(c.SP + 60));
c.S4 = p.ReadU32((uint)(c.SP + 56));
c.S3 = p.ReadU32((uint)(c.SP + 52));
c.S2 = p.ReadU32((uint)(c.SP + 48));
c.S1 = p.ReadU32((uint)(c.SP + 44));
c.S0 = p.ReadU32((uint)(c.SP + 40));
c.SP = (uint)(c.SP + 64);
return;
}
/// <summary>
/// Sets up the block. It calls func_80047FC8, takes a record from func_800361B4(object, 0, 0),
/// clears the block's +8 word and copies the record's +16 halfword into the block's first halfword.
/// It then calls func_80046D74(1, 1), derives an argument for func_800485EC, and ends with
/// func_80066E28(150, 0, 0, 0) plus a zero stack argument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80013070(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

c.SP = (uint)(c.SP - 40);
p.WriteU32((uint)(c.SP + 24), c.S0);
c.S0 = 528482304u;
c.V0 = p.ReadU32((uint)(c.S0 + 164u));
p.WriteU32((uint)(c.SP + 36), c.RA);
p.WriteU32((uint)(c.SP + 32), c.S2);
p.WriteU32((uint)(c.SP + 28), c.S1);
c.S1 = p.ReadU32((uint)(c.V0 + 144u));
c.RA = 2147561624u;
MediEvil_game.func_80047FC8(c, m);
c.A1 = 0u;
c.A0 = p.ReadU32((uint)(c.S0 + 164u));
c.A2 = c.A1;
c.RA = 2147561640u;
MediEvil_game.func_800361B4(c, m);
c.A0 = 1u;
c.S2 = c.V0;
c.V0 = p.ReadU16((uint)(c.S2 + 16u));
c.A1 = c.A0;
p.WriteU32((uint)(c.S1 + 8u), 0u);
// func_80013190_cc later copies this halfword into a record it builds.
p.WriteU16((uint)(c.S1), (ushort)c.V0);
c.RA = 2147561668u;
MediEvil_game.func_80046D74(c, m);
c.RA = 2147561676u;
MediEvil_game.func_800A43B8(c, m);
c.V1 = 1374355456u;
c.V1 = c.V1 | 34079u;
{ long _mo = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)_mo; c.HI = (uint)(_mo >> 32); }
c.V1 = p.ReadU32((uint)(c.S0 + 164u));
c.A3 = 1u;
c.A0 = p.ReadU32((uint)(c.V1 + 36u));
c.A2 = p.ReadU32((uint)(c.V1 + 44u));
c.V1 = (uint)((int)(c.V0) >> 31);
c.T0 = c.HI;
c.A1 = (uint)((int)(c.T0) >> 6);
c.A1 = c.A1 - c.V1;
c.V1 = c.A1 << ((int)c.A3 & 31);
c.V1 = c.V1 + c.A1;
c.V1 = c.V1 << 3;
c.V1 = c.V1 + c.A1;
c.V1 = c.V1 << 3;
c.V0 = c.V0 - c.V1;
c.A1 = (uint)(short)p.ReadU16((uint)(c.S2 + 16u));
// The remainder, which lies in -199..199, minus 1500 is added to the record's signed +16 halfword.
// With 1234 and 2000 the argument is 534.
c.V0 = c.V0 - 1500u;
c.A1 = c.A1 + c.V0;
c.RA = 2147561760u;
MediEvil_game.func_800485EC(c, m);
c.A0 = 150u;
c.A1 = 0u;
c.A2 = c.A1;
c.A3 = c.A1;
p.WriteU32((uint)(c.SP + 16), 0u);
c.RA = 2147561784u;
MediEvil_game.func_80066E28(c, m);
c.RA = p.ReadU32((uint)(c.SP + 36));
c.S2 = p.ReadU32((uint)(c.SP + 32));
c.S1 = p.ReadU32((uint)(c.SP + 28));
c.S0 = p.ReadU32((uint)(c.SP + 24));
c.SP = (uint)(c.SP + 40);
return;
}
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80013150(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

c.V0 = 528482304u;
c.V0 = p.ReadU32((uint)(c.V0 + 164u));
c.SP = (uint)(c.SP - 24);
p.WriteU32((uint)(c.SP + 16), c.RA);
c.V0 = p.ReadU32((uint)(c.V0 + 144u));
c.A0 = p.ReadU32((uint)(c.V0 + 8u));
if (c.A0 != 0) {
c.RA = 2147561856u;
MediEvil_game.DestroyFragments(c, m);
}
c.RA = p.ReadU32((uint)(c.SP + 16));
c.SP = (uint)(c.SP + 24);
return;
}
/// <summary>
/// Branches on the signed byte at object+92. For 1, it clears the block's +4 word, resets halfword
/// +64 of the object's +128 record, fills +66 and +68 with func_800A43B8 results masked to 4095,
/// and ORs 131072 into that record's first word. For 2, it ORs 16 into object+80, builds two stack
/// records, creates items, and ends with func_80048548(138, 1). Any other value changes nothing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80013190_cc(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

c.SP = (uint)(c.SP - 88);
p.WriteU32((uint)(c.SP + 68), c.S1);
c.S1 = 528482304u;
c.V0 = p.ReadU32((uint)(c.S1 + 164u));
c.A1 = p.ReadU32((uint)(c.S1 + 164u));
p.WriteU32((uint)(c.SP + 76), c.S3);
p.WriteU32((uint)(c.SP + 80), c.RA);
p.WriteU32((uint)(c.SP + 72), c.S2);
p.WriteU32((uint)(c.SP + 64), c.S0);
c.S0 = p.ReadU32((uint)(c.V0 + 144u));
c.V0 = 2147549184u;
c.T3 = (uint)(c.V0 + 236u);
// Copies 8 bytes from a fixed address to SP+56..63 using left/right word accesses, which work at
// any alignment. S3 keeps the copy's address for func_80053CC0.
c.T0 = p.ReadWordLeft((uint)(c.T0), (uint)(c.T3 + 3u));
c.T0 = p.ReadWordRight((uint)(c.T0), (uint)(c.T3));
c.T1 = p.ReadWordLeft((uint)(c.T1), (uint)(c.T3 + 7u));
c.T1 = p.ReadWordRight((uint)(c.T1), (uint)(c.T3 + 4u));
p.WriteWordLeft((uint)(c.SP + 59), c.T0);
p.WriteWordRight((uint)(c.SP + 56), c.T0);
p.WriteWordLeft((uint)(c.SP + 63), c.T1);
p.WriteWordRight((uint)(c.SP + 60), c.T1);
// The byte is sign-extended, so values of 128 or more are negative and match neither case.
c.V1 = (uint)(sbyte)p.ReadU8((uint)(c.A1 + 92u));
c.S2 = 1u;
c.S3 = (uint)(c.SP + 56u);
if (c.V1 == c.S2) {
p.WriteU32((uint)(c.S0 + 4u), 0u);
c.V0 = p.ReadU32((uint)(c.A1 + 128u));
p.WriteU16((uint)(c.V0 + 64u), (ushort)0);
c.RA = 2147562004u;
MediEvil_game.func_800A43B8(c, m);
c.V1 = p.ReadU32((uint)(c.S1 + 164u));
c.V1 = p.ReadU32((uint)(c.V1 + 128u));
c.V0 = c.V0 & 4095u;
p.WriteU16((uint)(c.V1 + 66u), (ushort)c.V0);
c.RA = 2147562028u;
MediEvil_game.func_800A43B8(c, m);
c.A0 = p.ReadU32((uint)(c.S1 + 164u));
c.V1 = p.ReadU32((uint)(c.A0 + 128u));
c.V0 = c.V0 & 4095u;
p.WriteU16((uint)(c.V1 + 68u), (ushort)c.V0);
c.A0 = p.ReadU32((uint)(c.A0 + 128u));
c.V0 = p.ReadU32((uint)(c.A0));
c.V1 = 131072u;
c.V0 = c.V0 | c.V1;
p.WriteU32((uint)(c.A0), c.V0);
} else {
c.V0 = 2u;
c.A0 = (uint)(c.SP + 24u);
if (c.V1 == c.V0) {
c.V0 = p.ReadU32((uint)(c.A1 + 80u));
c.V0 = c.V0 | 16u;
p.WriteU32((uint)(c.A1 + 80u), c.V0);
c.V0 = 50u;
// The record at SP+24 for func_800580B8 holds halfword 0, bytes 50, 4 and 60, the block's first
// halfword at +30, 340 at +32 and the object pointer at +36.
p.WriteU8((uint)(c.SP + 26), (byte)c.V0);
c.V0 = 4u;
p.WriteU8((uint)(c.SP + 28), (byte)c.V0);
c.V0 = 60u;
p.WriteU16((uint)(c.SP + 24), (ushort)0);
p.WriteU8((uint)(c.SP + 29), (byte)c.V0);
c.V1 = p.ReadU16((uint)(c.S0));
c.V0 = 340u;
p.WriteU32((uint)(c.SP + 32), c.V0);
p.WriteU32((uint)(c.SP + 36), c.A1);
p.WriteU16((uint)(c.SP + 30), (ushort)c.V1);
c.RA = 2147562144u;
MediEvil_game.func_800580B8(c, m);
c.A0 = (uint)(c.SP + 40u);
// The result becomes the block's +8 word, which func_80013150 passes to DestroyFragments.
p.WriteU32((uint)(c.S0 + 8u), c.V0);
c.V0 = 5u;
// The second record, at SP+40 for func_8002B980, holds byte 1 taken from S2, then 5, 0, 0, the
// word -1 at +44, and 64 in bytes +48..+50.
p.WriteU8((uint)(c.SP + 41), (byte)c.V0);
c.V0 = 4294967295u;
p.WriteU32((uint)(c.SP + 44), c.V0);
c.V0 = 64u;
p.WriteU8((uint)(c.SP + 40), (byte)c.S2);
p.WriteU8((uint)(c.SP + 42), (byte)0);
p.WriteU8((uint)(c.SP + 43), (byte)0);
p.WriteU8((uint)(c.SP + 48), (byte)c.V0);
p.WriteU8((uint)(c.SP + 49), (byte)c.V0);
p.WriteU8((uint)(c.SP + 50), (byte)c.V0);
c.RA = 2147562200u;
MediEvil_game.func_8002B980(c, m);
// The handle replaces the block pointer in S0. It is passed to func_80053CC0 with object+36, a
// fixed address, the 8-byte copy and 10 on the stack, and then to func_8002BA9C.
c.S0 = c.V0;
c.A0 = c.S0;
c.V0 = 10u;
c.A2 = 2148401152u;
c.A2 = (uint)(c.A2 + 4144u);
c.A1 = p.ReadU32((uint)(c.S1 + 164u));
c.A3 = c.S3;
p.WriteU32((uint)(c.SP + 16), c.V0);
c.A1 = (uint)(c.A1 + 36u);
c.RA = 2147562240u;
MediEvil_game.func_80053CC0(c, m);
c.A0 = c.S0;
c.RA = 2147562248u;
MediEvil_game.func_8002BA9C(c, m);
c.A0 = 138u;
c.A1 = 1u;
c.RA = 2147562260u;
MediEvil_game.func_80048548(c, m);
}
}
c.RA = p.ReadU32((uint)(c.SP + 80));
c.S3 = p.ReadU32((uint)(c.SP + 76));
c.S2 = p.ReadU32((uint)(c.SP + 72));
c.S1 = p.ReadU32((uint)(c.SP + 68));
c.S0 = p.ReadU32((uint)(c.SP + 64));
c.SP = (uint)(c.SP + 88);
return;
}
/// <summary>
/// Resumes case 2 of func_80013190_cc right after func_800580B8 returns, inside its 88-byte frame.
/// S0 must still hold the block, S1 the base, S2 the value 1 and S3 the address of the copy at
/// SP+56. It then runs the rest of that branch and releases the frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_800132A4_cc(CpuContext c, IMemory m) {
PSMemory p = (PSMemory)m;

p.WriteU32((uint)(c.S0 + 8u), c.V0);
c.V0 = 5u;
p.WriteU8((uint)(c.SP + 41), (byte)c.V0);
c.V0 = 4294967295u;
p.WriteU32((uint)(c.SP + 44), c.V0);
c.V0 = 64u;
p.WriteU8((uint)(c.SP + 40), (byte)c.S2);
p.WriteU8((uint)(c.SP + 42), (byte)0);
p.WriteU8((uint)(c.SP + 43), (byte)0);
p.WriteU8((uint)(c.SP + 48), (byte)c.V0);
p.WriteU8((uint)(c.SP + 49), (byte)c.V0);
p.WriteU8((uint)(c.SP + 50), (byte)c.V0);
c.RA = 2147562200u;
MediEvil_game.func_8002B980(c, m);
c.S0 = c.V0;
c.A0 = c.S0;
c.V0 = 10u;
c.A2 = 2148401152u;
c.A2 = (uint)(c.A2 + 4144u);
c.A1 = p.ReadU32((uint)(c.S1 + 164u));
c.A3 = c.S3;
p.WriteU32((uint)(c.SP + 16), c.V0);
c.A1 = (uint)(c.A1 + 36u);
c.RA = 2147562240u;
MediEvil_game.func_80053CC0(c, m);
c.A0 = c.S0;
c.RA = 2147562248u;
MediEvil_game.func_8002BA9C(c, m);
c.A0 = 138u;
c.A1 = 1u;
c.RA = 2147562260u;
MediEvil_game.func_80048548(c, m);
c.RA = p.ReadU32((uint)(c.SP + 80));
c.S3 = p.ReadU32((uint)(c.SP + 76));
c.S2 = p.ReadU32((uint)(c.SP + 72));
c.S1 = p.ReadU32((uint)(c.SP + 68));
c.S0 = p.ReadU32((uint)(c.SP + 64));
c.SP = (uint)(c.SP + 88);
return;
}
}
}
