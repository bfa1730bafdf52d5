/*
 * Handles one step over a sequence of variable-length records. The structure whose address sits at
 * GP+1192 holds the current record pointer at +44, a counter at +42 and a flags halfword at +36.
 * Each method first does its own case: it copies record fields, sets or clears bit 0x10 of the
 * flags from a test, or stores a pending entry in +60 to +66. All of them then run the same tail,
 * driven by the caller's S1, S2 and S3. All state passes through the shared CpuContext registers
 * and memory, so those registers must be set before any method is entered.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_game {

/// <summary>
/// Copies the current record's word at +4 into the structure's +52 and its halfword at +2 into +56,
/// then runs the shared tail. No flag is tested here, so the tail sees S1, S2 and S3 exactly as the
/// caller left them.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80033670(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
// V1 is the structure whose address is held at GP+1192; its word at +44 is the record pointer that
// every method here reads.
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.A0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = m.ReadU32(c.V0 + (ushort)4);
m.WriteU32(c.V1 + (ushort)52, c.V0);
c.V0 = m.ReadU16(c.A0 + (ushort)2);
m.WriteU16(c.V1 + (ushort)56, (ushort)c.V0);
// S1 selects the tail route: zero goes straight to setting S1 to 1, a value equal to S3 steps past
// the current record, and any other value passes the counter at +42 plus S1 to func_80033EA8.
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
// The record's signed byte at +1 is its length in 4-byte words, so a length of 3 moves the pointer
// 12 bytes while the counter at +42 goes from 7 to 8.
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
// This route skips the assignment of S1 to 1, so S1 keeps the value it matched against S3.
goto L0;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L0:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
// A record whose first signed byte is zero sets bit 8 in the flags at +36; the OR keeps all other
// bits.
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
// func_800A39D4 receives the word at GP+1172 in A0 and the sign-extended halfword at +26 of the
// structure in A1.
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
// Restores RA and S0 to S3 from the frame at SP+32 to SP+48 and pops 0x38 bytes, so this method
// must only be entered with that frame already built by its caller.
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// When bit 0x10 of the flags is set, clears S1 and calls func_80033EA8 with the counter plus the
/// record's signed byte at +2. With S1 then zero, the tail skips its own step and call; when the
/// bit is clear, the tail uses the caller's S1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80033698(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 & 0x10;
if (c.V0 != 0) {
c.V0 = m.ReadU32(c.V1 + (ushort)44);
// Both operands are sign-extended, so a byte of 0xFE at +2 with a counter of 10 passes 8.
c.V1 = (uint)(short)m.ReadU16(c.V1 + (ushort)42);
c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + (ushort)2);
c.S1 = 0;
c.A0 = c.V1 + c.A0;
c.RA = 0x800336F0;
func_80033EA8(c, mem);
}
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L3;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L3:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Mirror of func_80033698: the call with counter plus byte 2 happens only when bit 0x10 is clear,
/// and the caller's S1 is used when it is set.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800336BC(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 & 0x10;
if (c.V0 == 0) {
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V1 = (uint)(short)m.ReadU16(c.V1 + (ushort)42);
c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + (ushort)2);
c.S1 = 0;
c.A0 = c.V1 + c.A0;
c.RA = 0x800336F0;
func_80033EA8(c, mem);
}
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L6;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L6:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Sets or clears bit 0x10 at +36 from a remainder test on the value returned by func_800A43B8,
/// then runs the shared tail.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800336F8(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.RA = 0x80033700;
func_800A43B8(c, mem);
c.A1 = m.ReadU32(c.GP + (ushort)1192);
// The record's unsigned byte at +2 is the divisor and its byte at +3 is the threshold.
c.A0 = m.ReadU32(c.A1 + (ushort)44);
c.V1 = m.ReadU8(c.A0 + (ushort)2);
// With a zero divisor no division is done and HI keeps whatever it held before, so the comparison
// below uses that earlier value.
if (c.V1 != 0) {
if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
c.LO = 0x80000000;
c.HI = 0;
}
else {
// Signed division of the returned value; only the remainder in HI is used afterwards.
c.LO = (uint)((int)c.V0 / (int)c.V1);
c.HI = (uint)((int)c.V0 % (int)c.V1);
}
}
c.V1 = c.HI;
c.V0 = m.ReadU8(c.A0 + (ushort)3);
// Example: a returned 17 with divisor 5 leaves 2, and a threshold of 3 gives 2 < 3, so bit 0x10 is
// set, while a threshold of 2 clears it. The compare is signed, so a negative remainder is below
// any byte threshold.
c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
if (c.V1 != 0) {
c.V0 = m.ReadU16(c.A1 + (ushort)36);
c.V0 = c.V0 | 0x10u;
m.WriteU16(c.A1 + (ushort)36, (ushort)c.V0);
}
else {
c.V0 = m.ReadU16(c.A1 + (ushort)36);
// 0xFFEF clears only bit 0x10 and keeps the other 15 bits of the halfword.
c.V0 = c.V0 & 0xFFEF;
m.WriteU16(c.A1 + (ushort)36, (ushort)c.V0);
}
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L11;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L11:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Tests one bit of a word reached through the pointer at 0x1F800000+164, field +80, and mirrors
/// the result into bit 0x10 at +36 before the shared tail.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003375C(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.V0 = 0x1F800000;
c.V0 = m.ReadU32(c.V0 + (ushort)164);
c.S0 = m.ReadU32(c.V0 + (ushort)80);
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + (ushort)2);
// The mask is S3 shifted left by the record's signed byte at +2, with only its low 5 bits used.
// With S3 equal to 1, a byte of 4 gives 0x10, and a byte of 33 acts as 1 and gives 0x2.
c.V0 = c.S3 << (int)((int)c.V0 & 0x1F);
c.V0 = c.S0 & c.V0;
if (c.V0 != 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 0x10u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
else {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 & 0xFFEF;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L14;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L14:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Same bit test as func_8003375C, but on the word at +84 of the same block.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80033774(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.V0 = 0x1F800000;
c.V0 = m.ReadU32(c.V0 + (ushort)164);
c.S0 = m.ReadU32(c.V0 + (ushort)84);
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + (ushort)2);
c.V0 = c.S3 << (int)((int)c.V0 & 0x1F);
c.V0 = c.S0 & c.V0;
if (c.V0 != 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 0x10u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
else {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 & 0xFFEF;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L17;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L17:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Uses the record's signed byte at +2 as an index into a byte table and mirrors whether the
/// selected entry is nonzero into bit 0x10 at +36.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800337D4(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = 0x800F0000;
c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)2);
// The base works out to 0x800EE92C, and the entry read sits 8 bytes past base plus index, so index
// 3 reads 0x800EE937; a negative index reads below that.
c.V0 = c.V0 - 5844;
c.V1 = c.V1 + c.V0;
c.V0 = m.ReadU8(c.V1 + (ushort)8);
if (c.V0 != 0) {
c.V0 = m.ReadU16(c.A0 + (ushort)36);
c.V0 = c.V0 | 0x10u;
m.WriteU16(c.A0 + (ushort)36, (ushort)c.V0);
}
else {
c.V0 = m.ReadU16(c.A0 + (ushort)36);
c.V0 = c.V0 & 0xFFEF;
m.WriteU16(c.A0 + (ushort)36, (ushort)c.V0);
}
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L20;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L20:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Calls the routine whose address is the record's word at +4, passing the record's signed byte at
/// +2 in A0, and branches on the value it returns in V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80033828(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V0 + (ushort)44);
c.S0 = m.ReadU32(c.V0 + (ushort)4);
c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + (ushort)2);
c.RA = 0x80033848;
// Dispatcher.Call runs the code at the address in S0; whatever S0 holds after the call is what the
// zero-result branch stores at +60.
Dispatcher.Call(c, mem, c.S0);
// A nonzero result clears S1 and calls func_80033EF8 before the tail; V0 is loaded with 5 on both
// branches.
if (c.V0 != 0) {
c.V0 = 5;
}
else {
// A zero result stores 5 in the byte at +64, S0 in +60, the record's byte 2 in +65, and the
// counter plus one in the halfword at +66. For example, a counter of 11 stores 12, while +42
// itself stays unchanged.
c.V0 = 5;
c.V1 = m.ReadU32(c.GP + (ushort)1192);
m.WriteU8(c.V1 + (ushort)64, (byte)c.V0);
c.A0 = m.ReadU32(c.GP + (ushort)1192);
m.WriteU32(c.V1 + (ushort)60, c.S0);
c.V0 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = m.ReadU8(c.V0 + (ushort)2);
m.WriteU8(c.A0 + (ushort)65, (byte)c.V0);
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.V1 + (ushort)42);
c.V0 = c.V0 + 1u;
m.WriteU16(c.V1 + (ushort)66, (ushort)c.V0);
goto L23;
}
c.S1 = 0;
c.RA = 0x80033944;
func_80033EF8(c, mem);
// Both branches meet here; the zero-result branch reaches the tail with the caller's S1 untouched.
L23:
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L24;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L24:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}

/// <summary>
/// Same mask test as func_8003375C on the word at +80. A set bit stores 1 in +64, the record's byte
/// 2 in +65 and the counter plus one in +66; a clear bit zeroes S1 and calls func_80033EF8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80033878(CpuContext c, IMemory mem) {
var m = (PSMemory)mem;
c.V0 = 0x1F800000;
c.V0 = m.ReadU32(c.V0 + (ushort)164);
c.S0 = m.ReadU32(c.V0 + (ushort)80);
c.A0 = 1;
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0 + (ushort)2);
c.V0 = c.S3 << (int)((int)c.V0 & 0x1F);
c.V0 = c.S0 & c.V0;
if (c.V0 != 0) {
// Unlike func_80033828, this branch stores no address at +60, only the value 1 held in A0.
m.WriteU8(c.V1 + (ushort)64, (byte)c.A0);
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = m.ReadU8(c.V0 + (ushort)2);
m.WriteU8(c.V1 + (ushort)65, (byte)c.V0);
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.V1 + (ushort)42);
c.V0 = c.V0 + 1u;
m.WriteU16(c.V1 + (ushort)66, (ushort)c.V0);
}
else {
c.S1 = 0;
c.RA = 0x80033944;
func_80033EF8(c, mem);
}
// From here on the steps match the tail of func_80033670, including the early hand-off to
// func_80032F3C when S2 is positive.
if (c.S1 != 0) {
if (c.S1 == c.S3) {
c.A0 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU16(c.A0 + (ushort)42);
c.V1 = m.ReadU32(c.A0 + (ushort)44);
c.V0 = c.V0 + 1u;
m.WriteU16(c.A0 + (ushort)42, (ushort)c.V0);
c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + (ushort)1);
c.V0 = c.V0 << 2;
c.V1 = c.V1 + c.V0;
m.WriteU32(c.A0 + (ushort)44, c.V1);
goto L27;
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = (uint)(short)m.ReadU16(c.V0 + (ushort)42);
c.A0 = c.A0 + c.S1;
c.RA = 0x80033E3C;
func_80033EA8(c, mem);
}
c.S1 = 1;
L27:
if ((int)c.S2 > 0) {
func_80032F3C(c, mem);
return;
}
c.V1 = m.ReadU32(c.GP + (ushort)1192);
c.V0 = m.ReadU32(c.V1 + (ushort)44);
c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
if (c.V0 == 0) {
c.V0 = m.ReadU16(c.V1 + (ushort)36);
c.V0 = c.V0 | 8u;
m.WriteU16(c.V1 + (ushort)36, (ushort)c.V0);
}
c.V0 = m.ReadU32(c.GP + (ushort)1192);
c.A0 = m.ReadU32(c.GP + (ushort)1172);
c.A1 = (uint)(short)m.ReadU16(c.V0 + (ushort)26);
c.RA = 0x80033E8C;
func_800A39D4(c, mem);
c.RA = m.ReadU32(c.SP + (ushort)48);
c.S3 = m.ReadU32(c.SP + (ushort)44);
c.S2 = m.ReadU32(c.SP + (ushort)40);
c.S1 = m.ReadU32(c.SP + (ushort)36);
c.S0 = m.ReadU32(c.SP + (ushort)32);
c.SP = c.SP + 0x38;
}
}
