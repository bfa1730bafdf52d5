/*
 * Implements image moves and ordering-table draws that wait on hardware state, a byte fill, two
 * bit-packing helpers, a timed wait, small jumps through a function table, and a bit-driven
 * handler dispatcher, with CPU registers held in CpuContext and memory accessed through PSMemory.
 * MoveImage_que and DrawOTag_que_main run the same wait, with gpu_sync_main as the way out. They
 * then pass func_801B4E8C to func_801B51B0 and hand their request to entry 0x18 of the table whose
 * pointer sits at 0x801D0000-0x2530. A second table, whose pointer is stored at 0x801D0000-0x12D8,
 * is reached through the trampolines. func_801B52E4 fills two entries of that table and sets up
 * the block at 0x801D0000-0x2360 (B) once. func_801B53BC walks the pending bits of the halfwords
 * behind the pointers at -0x12D4 and -0x12D0 and calls the handlers stored in B.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_main {
/// <summary>
/// Takes a record pointer in A0 and two values in A1 and A2. V0 is 0 once the request is
/// dispatched, or 0xFFFFFFFF if the wait fails or the halfword at record+4 or record+6 is zero. S0,
/// S1 and S2 hold the three inputs across the nested calls, which is why they are spilled first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MoveImage_que(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
c.SP -= 0x20;
ps.WriteU32((c.SP+0x10), c.S0);
c.S0 = c.A0;
ps.WriteU32((c.SP+0x18), c.S2);
c.S2 = c.A1;
ps.WriteU32((c.SP+0x14), c.S1);
c.S1 = c.A2;
// checkRECT_main gets the fixed address 0x801C00BC in A0 and the record pointer in A1.
c.A0 = 0x801C0000;
c.A0 = c.A0 + 0xBC;
ps.WriteU32((c.SP+0x1C), c.RA);
c.A1 = c.S0;
c.RA = 0x801B4C7C;
checkRECT_main(c, m);
c.A0 = 0xFFFFFFFF;
c.RA = 0x801B4C84;
// VSync_main is called with A0 = 0xFFFFFFFF. The V0 it leaves, plus 0xF0, is stored at
// 0x801D0000-0x23EC, and the word after that is zeroed.
VSync_main(c, m);

  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU32(c.V1 - 0x2414);
  c.V0 += 0xF0;
  c.At = 0x801D0000;
  ps.WriteU32(c.At - 0x23EC, c.V0);
  c.At = 0x801D0000;
  ps.WriteU32(c.At - 0x23E8, 0x0);
  // The wait ends only when bit 0x1000000 of the word behind the pointer at -0x2414 is clear and
  // bit 0x4000000 of the word behind the pointer at -0x2420 is set. The loop never writes either
  // word; it only rereads them on each pass.
  c.V0 = ps.ReadU32(c.V1);
  c.V1 = 0x1000000;
bool syncFailed = false;
while (true) {
  c.V0 = c.V0 & c.V1;
if (c.V0 == 0) {
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x2420);
  c.V0 = ps.ReadU32(c.V0);
  c.V1 = 0x4000000;
  c.V0 = c.V0 & c.V1;
if (c.V0 != 0) { break; }
}
Interrupts.Poll(c, m);
c.RA = 0x801B4CB4;
// Each pass that fails the test calls gpu_sync_main. Any nonzero V0 from it ends the wait with V0
// = 0xFFFFFFFF and skips all dispatch below.
gpu_sync_main(c, m);
if (c.V0 != 0) { c.V0 = 0xFFFFFFFF; syncFailed = true; break; }
c.V0 = 0xFFFFFFFF;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x2414);
  c.V0 = ps.ReadU32(c.V0);
  c.V1 = 0x1000000;
}
if (!syncFailed) {
// Passes A0 = 2 and the address of func_801B4E8C to func_801B51B0, which calls entry 0x4 of the
// -0x12D8 table.
c.A1 = 0x801B0000;
c.A1 += 0x4E8C;
c.A0 = 0x2;
c.RA = 0x801B4D0C;
func_801B51B0(c, m);
// Both halfwords are read sign-extended, so only exactly zero rejects the request; a negative
// value still dispatches.
c.V0 = (uint)(short)(ps.ReadU16(0 + 4 + c.S0));
if (c.V0 == 0) { c.V0 = 0xFFFFFFFF; }
else { c.V0 = 0xFFFFFFFF;
c.V0 = (uint)(short)(ps.ReadU16(0 + 6 + c.S0));
// Puts A2 in the high half and the low 16 bits of A1 in the low half: A1 = 0x12345 and A2 = 3 give
// 0x00032345.
if (c.V0 != 0) { c.V0 = c.S1 << 16;
c.V1 = c.S2 & 0xFFFF;
c.V0 = c.V0 | c.V1;
c.A1 = ps.ReadU32(0 + 0 + c.S0);
c.V1 = 0x801D0000;
c.V1 = ps.ReadU32(c.V1 - 0x2530);
// Builds three words at 0x801D0000-0x2488: record word 0, then the packed value, then the record
// word at +4. A0 is then moved 8 bytes lower, so the callee gets a pointer 8 bytes before these
// words.
c.A0 = 0x801D0000;
c.A0 -= 0x2488;
ps.WriteU32(4 + c.A0, c.V0);
ps.WriteU32(0 + c.A0, c.A1);
c.V0 = ps.ReadU32(0 + 4 + c.S0);
ps.WriteU32(8 + c.A0, c.V0);
// The callee is the word at offset 0x18 of the table whose pointer is at -0x2530, the same slot
// that DrawOTag_que_main calls.
c.V0 = ps.ReadU32(c.V1 + 0x18);
c.A0 = c.A0 - 0x8;
c.RA = 0x801B4D74;
Dispatcher.Call(c, m, c.V0);
c.V0 = 0x0;
}
else { c.V0 = c.S1 << 16;
c.V0 = 0xFFFFFFFF; }
}
}
c.RA = ps.ReadU32(c.SP + 0x1C);
c.S2 = ps.ReadU32(c.SP + 0x18);
c.S1 = ps.ReadU32(c.SP + 0x14);
c.S0 = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x20);
return;
}
/// <summary>
/// Takes a pointer in A0 and returns 0 after dispatching it, or 0xFFFFFFFF if gpu_sync_main fails
/// during the wait. When the byte at 0x801D0000-0x2526 is 2 or more, the function pointer at
/// -0x252C is called first, with 0x801C00F8 and the argument.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void DrawOTag_que_main(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU8(c.V0 - 0x2526);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.S0);
c.S0 = c.A0;
c.V0 = (c.V0 < 0x2) ? 1U : 0U;
// RA is spilled on both branches because VSync_main is called on either path.
if (c.V0 != 0) { ps.WriteU32((c.SP+0x14), c.RA);
}
else { ps.WriteU32((c.SP+0x14), c.RA);
c.A0 = 0x801C0000;
c.A0 = c.A0 + 0xF8;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x252C);
c.A1 = c.S0;
c.RA = 0x801B4DCC;
Dispatcher.Call(c, m, c.V0);
}
c.A0 = 0xFFFFFFFF;
c.RA = 0x801B4DD4;
VSync_main(c, m);


  // Same deadline store and two-word wait as in MoveImage_que.
  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU32(c.V1 - 0x2414);
  c.V0 += 0xF0;
  c.At = 0x801D0000;
  ps.WriteU32(c.At - 0x23EC, c.V0);
  c.At = 0x801D0000;
  ps.WriteU32(c.At - 0x23E8, 0x0);
  c.V0 = ps.ReadU32(c.V1);
  c.V1 = 0x1000000;
bool syncFailed = false;
while (true) {
  c.V0 = c.V0 & c.V1;
if (c.V0 == 0) {
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x2420);
  c.V0 = ps.ReadU32(c.V0);
  c.V1 = 0x4000000;
  c.V0 = c.V0 & c.V1;
if (c.V0 != 0) { break; }
}
Interrupts.Poll(c, m);
c.RA = 0x801B4E04;
gpu_sync_main(c, m);
if (c.V0 != 0) { c.V0 = 0xFFFFFFFF; syncFailed = true; break; }
c.V0 = 0xFFFFFFFF;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x2414);
  c.V0 = ps.ReadU32(c.V0);
  c.V1 = 0x1000000;
}
if (!syncFailed) {
c.A1 = 0x801B0000;
c.A1 += 0x4E8C;
c.A0 = 0x2;
c.RA = 0x801B4E5C;
// After the same func_801B51B0 call with A0 = 2 and func_801B4E8C, the argument pointer is passed
// unchanged to table entry 0x18.
func_801B51B0(c, m);
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x2530);
c.A0 = c.S0;
c.V0 = ps.ReadU32(0 + 0x18 + c.V0);
c.RA = 0x801B4E78;
Dispatcher.Call(c, m, c.V0);
c.V0 = 0x0;
}
c.RA = ps.ReadU32(c.SP + 0x14);
c.S0 = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
/// <summary>
/// Hands A0 = 2 and the fixed address 0x801B4370 to func_801B51B0. MoveImage_que and
/// DrawOTag_que_main pass this method's own address through the same call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B4E8C(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.A1 = 0x801B0000;
c.A1 += 0x4370;
c.A0 = 0x2;
c.RA = 0x801B4EA4;
func_801B51B0(c, m);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
/// <summary>
/// Writes the low byte of A1 into A2 bytes in a row, starting at A0. A0 ends one past the last byte
/// written, and V0 ends as 0xFFFFFFFF. With A2 = 3 it writes A0, A0+1 and A0+2 while the counter
/// steps 2, 1, 0, 0xFFFFFFFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B4EB4(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
// A zero count writes nothing and leaves A0 as it was.
if (c.A2 == 0) {
c.V0 = c.A2 - 0x1;
return;
}
c.V0 = c.A2 - 0x1;
c.V1 = 0xFFFFFFFF;
do {
Interrupts.Poll(c, m);
ps.WriteU8(c.A0, (byte)(c.A1));
c.V0 = c.V0 - 0x1;
// The counter runs down until it wraps rather than until it hits zero, which gives exactly A2
// writes.
if (c.V0 == c.V1) { break; }
c.A0 = c.A0 + 0x1;
} while (true);
// This increment comes after the break, so A0 also moves past the last byte written.
c.A0 = c.A0 + 0x1;
return;
}
/// <summary>
/// Packs four inputs into one value: (A0&amp;3)&lt;&lt;7, (A1&amp;3)&lt;&lt;5, bit 8 of A3 moved to
/// bit 4, bits 6–9 of A2 moved to bits 0–3, and bit 9 of A3 moved to bit 11. Example: A0 = 2, A1 =
/// 1, A2 = 320 and A3 = 256 give 0x100|0x20|0x10|5 = 0x135. A1, A2 and A3 are overwritten.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B4EE0(CpuContext c, IMemory m) {
  c.V0 = c.A0;
  c.V0 = c.V0 & 0x3;
  c.V0 = c.V0 << 7;
  c.A1 = c.A1 & 0x3;
  c.A1 = c.A1 << 5;
  c.V0 = c.V0 | c.A1;
  c.V1 = c.A3;
  c.V1 = c.V1 & 0x100;
  c.V1 = (uint)((int)c.V1 >> 4);
  c.V0 = c.V0 | c.V1;
  c.A2 = c.A2 & 0x3FF;
  c.A2 = (uint)((int)c.A2 >> 6);
  c.V0 = c.V0 | c.A2;
  c.A3 = c.A3 & 0x200;
  c.A3 = c.A3 << 2;
  c.V0 = c.V0 | c.A3;
}
/// <summary>
/// Returns (A1&lt;&lt;6) | ((A0&gt;&gt;4)&amp;0x3F), cut to 16 bits, so A0 adds only its bits 4–9.
/// Example: A0 = 320 and A1 = 480 give 0x7800|0x14 = 0x7814. A1 values above 0x3FF lose their top
/// bits to the mask.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B4F20(CpuContext c, IMemory m) {
  c.V0 = c.A1;
  c.V0 = c.V0 << 6;
  c.A0 = (uint)((int)c.A0 >> 4);
  c.A0 = c.A0 & 0x3F;
  c.V0 = c.V0 | c.A0;
  c.V0 = c.V0 & 0xFFFF;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void VSync_main(CpuContext c, IMemory m) {
  LibEtc.VSync(c, m);
}
/// <summary>
/// Spins while the signed word at 0x801D0000-0x1298 is below A0. The stack slot at SP+0x10 holds a
/// budget of A1&lt;&lt;15 passes. The loop never writes that word, so only other code can end the
/// wait early.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void v_wait_main(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
c.SP -= 0x20;
  // Example: A1 = 1 gives 0x8000, so the timeout path runs on the 0x8001st pass, when the count
  // wraps to 0xFFFFFFFF.
  c.A1 = c.A1 << 15;
ps.WriteU32((c.SP+0x10), c.A1);
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x1298);
c.V0 = ((int)c.V0 < (int)c.A0) ? 1U : 0U;
if (c.V0 != 0) { ps.WriteU32((c.SP+0x18), c.RA);
c.V1 = 0xFFFFFFFF;
do {
Interrupts.Poll(c, m);
  c.V0 = ps.ReadU32(c.SP + 0x10);
  c.V0 = c.V0 - 0x1;
ps.WriteU32(c.SP + 0x10, c.V0);
  c.V0 = ps.ReadU32(c.SP + 0x10);
// On timeout it calls func_801B69A0 with 0x801C0198, then func_801B5CB0(0) and func_801B5CC0(3,
// 0), and stops waiting.
if (c.V0 == c.V1) {
c.A0 = 0x801C0000;
c.A0 = c.A0 + 0x198;
c.RA = 0x801B510C;
func_801B69A0(c, m);
c.A0 = 0x0;
c.RA = 0x801B5114;
func_801B5CB0(c, m);
c.A0 = 0x3;
c.A1 = 0x0;
c.RA = 0x801B5120;
func_801B5CC0(c, m);
break;
}
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x1298);
c.V0 = ((int)c.V0 < (int)c.A0) ? 1U : 0U;
} 
while (c.V0 != 0);
}
else { ps.WriteU32((c.SP+0x18), c.RA); }
c.RA = ps.ReadU32(c.SP + 0x18);
c.SP = (uint)(c.SP + 0x20);
return;
}
/// <summary>
/// Each trampoline loads the table pointer stored at 0x801D0000-0x12D8 and calls the word at a
/// fixed offset, keeping the caller's registers: 0xC here, then 0x8, 0x4, 0x14, 0x14, 0x10 and
/// 0x18.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B5150(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0xC + c.V0);
c.RA = 0x801B5170;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B5180(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0x8 + c.V0);
c.RA = 0x801B51A0;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B51B0(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0x4 + c.V0);
c.RA = 0x801B51D0;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
/// <summary>
/// Calls the same 0x14 entry as func_801B5214, but first moves A0 into A1 and sets A0 = 4.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B51E0(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
c.SP -= 0x18;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.A1 = c.A0;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0x14 + c.V0);
c.A0 = 0x4;
c.RA = 0x801B5204;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B5214(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0x14 + c.V0);
c.RA = 0x801B5234;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B5244(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0x10 + c.V0);
c.RA = 0x801B5264;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B5274(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D8);
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.RA);
c.V0 = ps.ReadU32(0x18 + c.V0);
c.RA = 0x801B5294;
Dispatcher.Call(c, m, c.V0);
c.RA = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
/// <summary>
/// Returns the halfword at 0x801D0000-0x235E, which func_801B53BC sets to 1 while it runs and
/// clears on exit.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B52A4(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU16(c.V0 - 0x235E);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B52B4(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D0);
  c.V0 = ps.ReadU16(c.V0);
}
/// <summary>
/// Returns the old halfword behind the pointer at -0x12D0 in V0 and stores the low 16 bits of A0 in
/// its place.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B52CC(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU32(c.V1 - 0x12D0);
  c.V0 = ps.ReadU16(c.V1);
ps.WriteU16((uint)(c.V1 + 0), (ushort)c.A0);
}
/// <summary>
/// Sets up B once. If B's first halfword is nonzero it returns 0 at once. Otherwise it zeroes the
/// halfwords behind -0x12D0 and -0x12D4, stores 0x33333333 behind -0x12CC, runs the setup calls,
/// sets that halfword to 1 and returns B.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B52E4(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
c.SP -= 0x18;
ps.WriteU32((c.SP+0x10), c.S0);
c.S0 = 0x801D0000;
c.S0 -= 0x2360;
ps.WriteU32((c.SP+0x14), c.RA);
  c.V0 = ps.ReadU16(c.S0);
if (c.V0 != 0) { c.V0 = 0x0; }
else {
c.V0 = 0x0;
  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU32(c.V1 - 0x12D4);
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D0);
c.A1 = 0x33330000;
ps.WriteU16((uint)(c.V0 + 0), (ushort)(0x0));
  c.V0 = ps.ReadU16(c.V0);
c.A1 = c.A1 | 0x3333;
ps.WriteU16((uint)(c.V1 + 0), (ushort)(c.V0));
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12CC);
c.A0 = c.S0;
ps.WriteU32((uint)(c.V0 + 0), c.A1);
c.A1 = 0x41A;
c.RA = 0x801B5344;
func_801B57EC(c, m);
// If func_801B6A00 on B+0x38 returns nonzero, func_801B53BC runs now. B is not yet marked as set
// up, so that call takes its first-run branch.
c.A0 = c.S0 + 56;
c.RA = 0x801B534C;
func_801B6A00(c, m);
if (c.V0 != 0) { c.RA = 0x801B535C;
func_801B53BC(c, m);
}
  // S0 becomes B+0x3C. Its first word gets the address 0xFDC bytes further on, and func_801B5C70
  // is called with B+0x38.
  c.S0 = 0x801D0000;
c.S0 = c.S0 - 0x2324;
c.A0 = c.S0 - 0x4;
c.V0 = c.S0 + 0xFDC;
ps.WriteU32((uint)(c.S0 + 0), c.V0);
c.RA = 0x801B5374;
func_801B5C70(c, m);
c.V0 = 0x1;
// B is marked as set up only here, after the work above, so a second call takes the early return.
ps.WriteU16((uint)(c.S0 - 0x3C), (ushort)c.V0);
c.RA = 0x801B5380;
func_801B5810(c, m);
  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU32(c.V1 - 0x12D8);
// The results of func_801B5810 and func_801B5930 become entries 0x14 and 0x4 of the -0x12D8 table,
// the slots that func_801B5214 and func_801B51E0 call (0x14) and func_801B51B0 calls (0x4).
ps.WriteU32(0x14 + c.V1, c.V0);
c.RA = 0x801B5390;
func_801B5930(c, m);
  c.A0 = 0x801D0000;
  c.A0 = ps.ReadU32(c.A0 - 0x12D8);
ps.WriteU32(0x4 + c.A0, c.V0);
c.RA = 0x801B53A0;
func_801B5C38(c, m);
c.S0 = c.S0 - 0x3C;
c.RA = 0x801B53A8;
func_801B5C90(c, m);
c.V0 = c.S0;
}
c.RA = ps.ReadU32(c.SP + 0x14);
c.S0 = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x18);
return;
}
/// <summary>
/// Pending bits are the AND of B+0x30 with the halfwords behind -0x12D4 and -0x12D0. Each set bit n
/// below 11 calls the word at B+4+4n if that word is nonzero. The halfword at B+2 stays 1 until the
/// end.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_801B53BC(CpuContext c, IMemory m) {
PSMemory ps = (PSMemory)m;
c.SP -= 0x28;
ps.WriteU32((c.SP+0x14), c.S1);
c.S1 = 0x801D0000;
c.S1 -= 0x2360;
ps.WriteU32((c.SP+0x24), c.RA);
ps.WriteU32((c.SP+0x20), c.S4);
ps.WriteU32((c.SP+0x1C), c.S3);
ps.WriteU32((c.SP+0x18), c.S2);
ps.WriteU32((c.SP+0x10), c.S0);
  c.V0 = ps.ReadU16(c.S1);
// While B is unmarked, it first calls func_801B5F90 with 0x801C01DC and the -0x12D4 halfword, then
// func_801B5C50.
if (c.V0 == 0) {
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D4);
c.A1 = ps.ReadU16(c.V0);
c.A0 = 0x801C0000;
c.A0 = c.A0 + 0x1DC;
c.RA = 0x801B540C;
func_801B5F90(c, m);
c.RA = 0x801B5414;
func_801B5C50(c, m);
}
  c.A0 = 0x801D0000;
  c.A0 = ps.ReadU32(c.A0 - 0x12D4);
  c.V1 = ps.ReadU16(c.S1 + 0x30);
  c.V0 = 0x1;
ps.WriteU16(c.S1 + 0x2, (ushort)c.V0);
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D0);
  c.A0 = ps.ReadU16(c.A0);
  c.V0 = ps.ReadU16(c.V0);
c.V1 = c.V1 & c.A0;
c.V0 = c.V0 & c.V1;
if (c.V0 == 0) { c.S0 = c.V0; }
else {
c.S0 = c.V0;
c.S3 = 0x1;
c.S4 = c.S1 + 0x4;
do {
Interrupts.Poll(c, m);
if (c.S0 == 0) { c.S1 = 0x0; }
else {
c.S1 = 0x0;
c.S2 = c.S4;
bool limitReached = false;
do {
Interrupts.Poll(c, m);
c.V0 = ((int)c.S1 < 0xB) ? 1U : 0U;
if (c.V0 == 0) { c.V0 = c.S0 & 0x1;
limitReached = true;
break; }
c.V0 = c.S0 & 0x1;
// Before a handler runs, the complement of its bit is written to the -0x12D4 halfword. Pending
// 0x0005 writes 0xFFFE and calls B+4, then writes 0xFFFB and calls B+0xC.
if (c.V0 == 0) { c.V0 = c.S3 << (int)(c.S1 & 31);
}
else { c.V0 = c.S3 << (int)(c.S1 & 31);
  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU32(c.V1 - 0x12D4);
c.V0 = ~(0x0 | c.V0);
ps.WriteU16((uint)(c.V1 + 0), (ushort)c.V0);
  c.V0 = ps.ReadU32(0 + 0 + c.S2);
if (c.V0 != 0) { c.RA = 0x801B5498;
Dispatcher.Call(c, m, c.V0);
}
}
c.S2 = c.S2 + 0x4;
  c.V0 = c.S0 >> 1;
  c.S0 = c.V0;
  c.V0 = c.S0 & 0xFFFF;
// The scan starts at bit 0 and stops once no set bits remain in the low 16 bits.
if (c.V0 == 0) { break; }
c.S1 = c.S1 + 0x1;
} while (true);
if (!limitReached) { c.S1 = c.S1 + 0x1; }
}
  c.A0 = 0x801D0000;
  c.A0 = ps.ReadU32(c.A0 - 0x12D4);
  c.V1 = 0x801D0000;
  c.V1 = ps.ReadU16(c.V1 - 0x2330);
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D0);
  c.A0 = ps.ReadU16(c.A0);
  c.V0 = ps.ReadU16(c.V0);
c.V1 = c.V1 & c.A0;
c.V0 = c.V0 & c.V1;
// The mask is rebuilt after each sweep, so bits raised by handlers are served in later sweeps
// until the AND is zero.
if (c.V0 == 0) { break; }
c.S0 = c.V0;
} 
while (true);
c.S0 = c.V0;
}
  // Any call that leaves bits set behind both pointers adds to the count at -0x12C8; a call with
  // none resets it. When the old count is above 0x800 (the 0x802nd such call in a row),
  // func_801B5F90 gets 0x801C01F8 and both halfwords, then the count and the -0x12D4 halfword are
  // zeroed.
  c.A1 = 0x801D0000;
  c.A1 = ps.ReadU32(c.A1 - 0x12D4);
  c.A2 = 0x801D0000;
  c.A2 = ps.ReadU32(c.A2 - 0x12D0);
  c.V0 = ps.ReadU16(c.A1);
  c.V1 = ps.ReadU16(c.A2);
  c.V0 = c.V0 & c.V1;
if (c.V0 != 0) { c.V0 = 0x801D0000;
c.V0 = c.V0 - 0x12C8;
  c.V1 = ps.ReadU32(0 + c.V0);
c.A0 = c.V1;
  c.V1 = c.V1 + 0x1;
c.A0 = ((int)c.A0 < 0x801) ? 1U : 0U;
if (c.A0 != 0) { ps.WriteU32(0 + c.V0, (uint)(c.V1)); }
else { ps.WriteU32(0 + c.V0, (uint)(c.V1));
c.A0 = 0x801C0000;
c.A0 = c.A0 + 0x1F8;
  c.A1 = ps.ReadU16(c.A1);
  c.A2 = ps.ReadU16(c.A2);
c.RA = 0x801B5540;
func_801B5F90(c, m);
  c.V0 = 0x801D0000;
  c.V0 = ps.ReadU32(c.V0 - 0x12D4);
c.At = 0x801D0000;
ps.WriteU32(c.At - 0x12C8, 0x0);
ps.WriteU16((uint)(c.V0 + 0), (ushort)(0x0));
}
}
else { c.At = 0x801D0000;
ps.WriteU32(c.At - 0x12C8, 0x0);
}
c.At = 0x801D0000;
ps.WriteU16(c.At - 0x235E, (ushort)(0x0));
c.RA = 0x801B556C;
func_801B5C50(c, m);
c.RA = ps.ReadU32(c.SP + 0x24);
c.S4 = ps.ReadU32(c.SP + 0x20);
c.S3 = ps.ReadU32(c.SP + 0x1C);
c.S2 = ps.ReadU32(c.SP + 0x18);
c.S1 = ps.ReadU32(c.SP + 0x14);
c.S0 = ps.ReadU32(c.SP + 0x10);
c.SP = (uint)(c.SP + 0x28);
return;
}
}
