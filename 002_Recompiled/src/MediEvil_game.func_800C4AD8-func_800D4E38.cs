/*
 * Works on 176-byte records reached through a pointer table at base 2148466688 + 30708, where one
 * id picks both the table slot and the record. func_800C4AD8 stores two values, capped at 127, in
 * a record. It then walks a list of 54-byte entries, whose count is a signed byte at base + 28488,
 * and for each matching unmasked entry scales a level through several lookup bytes, squares the
 * resulting pair into a 16-byte-stride output array and flags the entry. func_800C505C reads the
 * stored pair back, and func_800C50C0 calls func_800BE3B0 for each matching entry. func_800C5188
 * resets a record's stream state, which func_800C5288 then consumes one variable-length number at
 * a time.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// A0 is an id: its low byte picks the pointer-table slot and bits 8-15 pick the record. A1 and
    /// A2 are stored at record +88 and +90. An entry is recomputed only when its halfword at +8
    /// equals the id and its halfword at +16 equals the record's signed byte at +38. RA, FP and
    /// S0-S7 are saved in a 64-byte frame, and V0 returns the id sign-extended from 16 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C4AD8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.SP = c.SP - 64u;
c.A3 = c.A0 & 255u;
c.A3 = c.A3 << 2;
c.V1 = c.A0 & 65280u;
c.V1 = (uint)((int)c.V1 >> 8);
// This builds 3x, then 12x, then 11x, and after the later shift by 4, 176x. The high byte times
// 176 is the record's offset, so a high byte of 2 gives 352.
c.V0 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.V1;
memory.WriteU32(c.SP + 60u, c.RA);
memory.WriteU32(c.SP + 56u, c.FP);
memory.WriteU32(c.SP + 52u, c.S7);
memory.WriteU32(c.SP + 48u, c.S6);
memory.WriteU32(c.SP + 44u, c.S5);
memory.WriteU32(c.SP + 40u, c.S4);
memory.WriteU32(c.SP + 36u, c.S3);
memory.WriteU32(c.SP + 32u, c.S2);
memory.WriteU32(c.SP + 28u, c.S1);
memory.WriteU32(c.SP + 24u, c.S0);
c.V1 = 2148466688u;
c.V1 = c.V1 + c.A3;
c.V1 = memory.ReadU32(c.V1 + 30708u);
c.V0 = c.V0 << 4;
c.S1 = c.V1 + c.V0;
// The value is written and read back as an unsigned halfword, so only its low 16 bits count.
// Anything from 127 up, including what would be negative as a signed short, becomes 127; +90 gets
// the same cap.
memory.WriteU16(c.S1 + 88u, (ushort)c.A1);
c.V0 = memory.ReadU16(c.S1 + 88u);
c.S6 = c.A0;
c.V0 = ((c.V0 < 127u) ? 1u : 0u);
if (c.V0 != 0u) {
memory.WriteU16(c.S1 + 90u, (ushort)c.A2);
} else {
memory.WriteU16(c.S1 + 90u, (ushort)c.A2);
c.V0 = 127u;
memory.WriteU16(c.S1 + 88u, (ushort)c.V0);
}
c.V0 = memory.ReadU16(c.S1 + 90u);
c.V0 = ((c.V0 < 127u) ? 1u : 0u);
if (c.V0 != 0u) {
c.V0 = 127u;
} else {
c.V0 = 127u;
memory.WriteU16(c.S1 + 90u, (ushort)c.V0);
}
c.V0 = 2148466688u;
c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 28488u);
// A count of zero or less skips the loop. The count is re-read after every entry and compared as a
// signed 16-bit index.
if ((int)c.V0 <= 0) {
c.S2 = 0u;
} else {
c.S2 = 0u;
// S5, S3 and S4 hold reciprocal constants for dividing by 127 (unsigned), 63 (signed) and 16383
// (signed). S7 holds 127 for the 127 - b complements, and FP points at the first output halfword.
c.S5 = 33816576u;
c.S5 = c.S5 | 2065u;
c.S7 = 127u;
c.S3 = 2181562368u;
c.S3 = c.S3 | 8323u;
c.S4 = 2147614720u;
c.S4 = c.S4 | 9u;
c.FP = 2148466688u;
c.FP = c.FP + 30836u;
c.V0 = c.S2 << 16;
while (true) {
Interrupts.Poll(c, m);
// Bit i of the word at base - 13660 marks entry i as skipped. The shift amount wraps at 32, so
// entry 33 tests the same bit as entry 1.
c.A0 = (uint)((int)c.V0 >> 16);
c.V0 = 1u;
c.V1 = 2148466688u;
c.V1 = memory.ReadU32(c.V1 - 13660u);
c.V0 = c.V0 << (int)((int)c.A0 & 31u);
c.V1 = c.V1 & c.V0;
if (c.V1 != 0u) {
c.V0 = c.S2 + 1u;
} else {
c.V0 = c.S2 + 1u;
// This builds 7i, then 28i, 27i and 54i: entries are 54 bytes apart from base + 31320, so entry 3
// starts 162 bytes in.
c.V0 = c.A0 << 3;
c.V0 = c.V0 - c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.A0;
c.S0 = c.V0 << 1;
c.V1 = 2148466688u;
c.V1 = c.V1 + c.S0;
c.V1 = (uint)(short)memory.ReadU16(c.V1 + 31328u);
c.V0 = c.S6 << 16;
c.V0 = (uint)((int)c.V0 >> 16);
if (c.V1 != c.V0) {
c.V0 = c.S2 + 1u;
} else {
c.V0 = c.S2 + 1u;
c.A0 = 2148466688u;
c.A0 = c.A0 + c.S0;
c.A0 = (uint)(short)memory.ReadU16(c.A0 + 31336u);
c.V0 = (uint)(sbyte)memory.ReadU8(c.S1 + 38u);
if (c.A0 != c.V0) {
c.V0 = c.S2 + 1u;
} else {
c.V0 = c.S2 + 1u;
c.A1 = 2148466688u;
c.A1 = c.A1 + c.S0;
c.A1 = (uint)(short)memory.ReadU16(c.A1 + 31330u);
// func_800BC8E8 gets A0 = entry +16 and A1 = entry +10. Its return value is not used, and
// everything below is read again from memory.
c.RA = 2148289580u;
func_800BC8E8(c, m);
c.V0 = 2148466688u;
c.V0 = c.V0 + c.S0;
// The starting level is entry +0 times the record's signed halfword at +96 + 2 × (entry +4),
// divided by 127 through the multiply-high, add, shift and sign-correct steps. For example, 127 ×
// 64 = 8128, and 8128 / 127 = 64.
c.V0 = (uint)(short)memory.ReadU16(c.V0 + 31324u);
c.V1 = 2148466688u;
c.V1 = c.V1 + c.S0;
c.V1 = (uint)(short)memory.ReadU16(c.V1 + 31320u);
c.V0 = c.V0 << 1;
c.V0 = c.V0 + c.S1;
c.V0 = (uint)(short)memory.ReadU16(c.V0 + 96u);
{ long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.LO;
c.V0 = 2164391936u;
c.V0 = c.V0 | 1033u;
{ long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.A3 = c.HI;
c.A0 = c.A3 + c.V1;
c.A0 = (uint)((int)c.A0 >> 6);
c.V1 = (uint)((int)c.V1 >> 31);
c.A0 = c.A0 - c.V1;
c.V1 = 2148466688u;
c.V1 = memory.ReadU32(c.V1 + 28464u);
// The level is multiplied by 16383 and by byte +24 of the structure pointed to from base + 28464,
// then divided by 16129. With a byte of 127 this is level × 129, so 64 becomes 8256.
c.V0 = c.A0 << 14;
c.V1 = memory.ReadU8(c.V1 + 24u);
c.V0 = c.V0 - c.A0;
{ long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.LO;
c.V0 = 2181431296u;
c.V0 = c.V0 | 4137u;
{ long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = 2148466688u;
c.V0 = c.V0 + c.S0;
c.V0 = (uint)(short)memory.ReadU16(c.V0 + 31332u);
c.A0 = 2148466688u;
c.A0 = memory.ReadU32(c.A0 + 28476u);
c.V0 = c.V0 << 4;
c.V0 = c.V0 + c.A0;
// The level is then multiplied by byte +1 of the 16-byte record picked by entry +12 and by byte +2
// of the 32-byte record, and divided by 16129 unsigned. Two bytes of 127 leave it unchanged.
c.V0 = memory.ReadU8(c.V0 + 1u);
c.A3 = c.HI;
c.A1 = c.A3 + c.V1;
c.A1 = (uint)((int)c.A1 >> 13);
c.V1 = (uint)((int)c.V1 >> 31);
c.A0 = c.A1 - c.V1;
{ long r = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.A2 = 2148466688u;
c.A2 = c.A2 + c.S0;
c.A2 = (uint)(short)memory.ReadU16(c.A2 + 31330u);
c.V0 = 2148466688u;
c.V0 = c.V0 + c.S0;
c.V0 = (uint)(short)memory.ReadU16(c.V0 + 31334u);
// The 32-byte record index is entry +10 × 16 + entry +14, counted from the pointer at base +
// 28468.
c.A2 = c.A2 << 4;
c.A2 = c.A2 + c.V0;
c.V0 = 2148466688u;
c.V0 = memory.ReadU32(c.V0 + 28468u);
c.A2 = c.A2 << 5;
c.A2 = c.A2 + c.V0;
c.V1 = c.LO;
c.V0 = memory.ReadU8(c.A2 + 2u);
{ long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
c.V1 = 67895296u;
c.V1 = c.V1 | 8273u;
{ ulong r = (ulong)c.V0 * (ulong)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.HI;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 >> 1;
c.V1 = c.V1 + c.V0;
// The first output is the level × record +88 / 127 and the second is the level × record +90 / 127,
// both unsigned. A capped value of 127 passes the level through unchanged.
c.V0 = memory.ReadU16(c.S1 + 88u);
c.A1 = c.V1 >> 13;
{ long r = (long)(int)c.A1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
c.V1 = memory.ReadU16(c.S1 + 90u);
{ long r = (long)(int)c.A1 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.LO;
{ ulong r = (ulong)c.V0 * (ulong)c.S5; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.A0 = c.HI;
{ ulong r = (ulong)c.V1 * (ulong)c.S5; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.V0 - c.A0;
c.V0 = c.V0 >> 1;
c.A0 = c.A0 + c.V0;
c.A0 = c.A0 >> 6;
c.A1 = c.HI;
c.V1 = c.V1 - c.A1;
c.V1 = c.V1 >> 1;
c.A1 = c.A1 + c.V1;
// Byte +3 of the 32-byte record splits at 64. From 64 up, the first output is scaled by (127 - b)
// / 63; below 64, the second output is scaled by b / 63. So 63 and 64 leave both outputs intact,
// while 127 zeroes the first and 0 zeroes the second.
c.V1 = memory.ReadU8(c.A2 + 3u);
c.V0 = ((c.V1 < 64u) ? 1u : 0u);
if (c.V0 == 0u) {
c.A1 = c.A1 >> 6;
c.V0 = c.S7 - c.V1;
{ long r = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
c.V1 = 68157440u;
c.V1 = c.V1 | 16645u;
{ ulong r = (ulong)c.V0 * (ulong)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.HI;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 >> 1;
c.V1 = c.V1 + c.V0;
c.A0 = c.V1 >> 5;
} else {
c.A1 = c.A1 >> 6;
{ long r = (long)(int)c.A1 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
c.V1 = 68157440u;
c.V1 = c.V1 | 16645u;
{ ulong r = (ulong)c.V0 * (ulong)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.HI;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 >> 1;
c.V1 = c.V1 + c.V0;
c.A1 = c.V1 >> 5;
}
c.V1 = c.S2 << 16;
c.V1 = (uint)((int)c.V1 >> 16);
c.V0 = c.V1 << 3;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.V1;
c.V0 = c.V0 << 1;
c.At = 2148466688u;
c.At = c.At + c.V0;
// The same split is applied with byte +4 of the 16-byte record, using the signed reciprocal in S3.
// For example, b = 96 with a first output of 8256 gives 8256 × 31 / 63 = 4062.
c.V0 = (uint)(short)memory.ReadU16(c.At + 31332u);
c.V1 = 2148466688u;
c.V1 = memory.ReadU32(c.V1 + 28476u);
c.V0 = c.V0 << 4;
c.V0 = c.V0 + c.V1;
c.V1 = memory.ReadU8(c.V0 + 4u);
c.V0 = ((c.V1 < 64u) ? 1u : 0u);
if (c.V0 == 0u) {
c.V0 = c.A1 & 65535u;
c.V0 = c.A0 & 65535u;
c.V1 = c.S7 - c.V1;
{ long r = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
{ long r = (long)(int)c.V0 * (long)(int)c.S3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.T0 = c.HI;
c.V1 = c.T0 + c.V0;
c.V1 = (uint)((int)c.V1 >> 5);
c.V0 = (uint)((int)c.V0 >> 31);
c.A0 = c.V1 - c.V0;
} else {
c.V0 = c.A1 & 65535u;
{ long r = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
{ long r = (long)(int)c.V0 * (long)(int)c.S3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.T0 = c.HI;
c.V0 = c.T0 + c.V0;
c.A1 = c.V0 >> 5;
}
c.V0 = c.S2 << 16;
c.V0 = (uint)((int)c.V0 >> 16);
c.V1 = c.V0 << 3;
c.V1 = c.V1 - c.V0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 - c.V0;
c.V1 = c.V1 << 1;
c.At = 2148466688u;
c.At = c.At + c.V1;
// A third split uses the entry's own byte at +2.
c.V1 = memory.ReadU8(c.At + 31322u);
c.V0 = ((c.V1 < 64u) ? 1u : 0u);
if (c.V0 == 0u) {
c.V0 = c.A1 & 65535u;
c.V0 = c.A0 & 65535u;
c.V1 = c.S7 - c.V1;
{ long r = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
{ long r = (long)(int)c.V0 * (long)(int)c.S3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.T0 = c.HI;
c.V1 = c.T0 + c.V0;
c.V1 = (uint)((int)c.V1 >> 5);
c.V0 = (uint)((int)c.V0 >> 31);
c.A0 = c.V1 - c.V0;
} else {
c.V0 = c.A1 & 65535u;
{ long r = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
{ long r = (long)(int)c.V0 * (long)(int)c.S3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.T0 = c.HI;
c.V0 = c.T0 + c.V0;
c.A1 = c.V0 >> 5;
}
c.V1 = 2148466688u;
// When the halfword at base + 28260 is 1, both outputs become the larger of the two, compared as
// unsigned 16-bit values.
c.V1 = (uint)(short)memory.ReadU16(c.V1 + 28260u);
c.V0 = 1u;
if (c.V1 != c.V0) {
c.V0 = c.A0 & 65535u;
} else {
c.V0 = c.A0 & 65535u;
c.V1 = c.A1 & 65535u;
c.V0 = ((c.V0 < c.V1) ? 1u : 0u);
if (c.V0 != 0u) {
c.A0 = c.A1;
} else {
c.A1 = c.A0;
}
c.V0 = c.A0 & 65535u;
}
{ long r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = c.LO;
c.V1 = c.A1 & 65535u;
{ long r = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V1 = c.LO;
{ long r = (long)(int)c.V0 * (long)(int)c.S4; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.T1 = c.HI;
{ long r = (long)(int)c.V1 * (long)(int)c.S4; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
// Entry i's pair goes to the halfwords at base + 30836 + 16i and base + 30838 + 16i. The byte at
// base + 31224 + i then gets its two low bits set.
c.A2 = c.S2 << 16;
c.A2 = (uint)((int)c.A2 >> 16);
c.A1 = c.A2 << 4;
c.T0 = 2148466688u;
c.T0 = c.T0 + 30838u;
c.A0 = c.T1 + c.V0;
c.A0 = (uint)((int)c.A0 >> 13);
c.V0 = (uint)((int)c.V0 >> 31);
c.A0 = c.A0 - c.V0;
c.V0 = c.A1 + c.FP;
c.A1 = c.A1 + c.T0;
memory.WriteU16(c.V0, (ushort)c.A0);
c.A3 = c.HI;
c.V0 = c.A3 + c.V1;
c.V0 = (uint)((int)c.V0 >> 13);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = c.V0 - c.V1;
memory.WriteU16(c.A1, (ushort)c.V0);
c.V0 = 2148466688u;
c.V0 = c.V0 + c.A2;
c.V0 = memory.ReadU8(c.V0 + 31224u);
c.V0 = c.V0 | 3u;
c.At = 2148466688u;
c.At = c.At + c.A2;
memory.WriteU8(c.At + 31224u, (byte)c.V0);
c.V0 = c.S2 + 1u;
}}}
c.S2 = c.V0;
c.V0 = c.V0 << 16;
c.V1 = 2148466688u;
c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 28488u);
c.V0 = (uint)((int)c.V0 >> 16);
c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
if (c.V0 == 0u) break;
c.V0 = c.S2 << 16;
}
c.V0 = c.S2 << 16;
}
c.V0 = c.S6 << 16;
c.V0 = (uint)((int)c.V0 >> 16);
c.RA = memory.ReadU32(c.SP + 60u);
c.FP = memory.ReadU32(c.SP + 56u);
c.S7 = memory.ReadU32(c.SP + 52u);
c.S6 = memory.ReadU32(c.SP + 48u);
c.S5 = memory.ReadU32(c.SP + 44u);
c.S4 = memory.ReadU32(c.SP + 40u);
c.S3 = memory.ReadU32(c.SP + 36u);
c.S2 = memory.ReadU32(c.SP + 32u);
c.S1 = memory.ReadU32(c.SP + 28u);
c.S0 = memory.ReadU32(c.SP + 24u);
c.SP = c.SP + 64u;
return;
    }


    /// <summary>
    /// Copies the values at +88 and +90 of the record picked by id A0 (same slot/record split as
    /// func_800C4AD8) into the halfwords at addresses A1 and A2. The id is stored at base + 28304
    /// and returned from there as a signed halfword, so id 0x0102 copies record 1 of slot 2 and
    /// returns 258.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C505C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.V0 = c.A0 & 255u;
c.V0 = c.V0 << 2;
c.V1 = 2148466688u;
c.V1 = c.V1 + c.V0;
c.V1 = memory.ReadU32(c.V1 + 30708u);
c.A3 = 2148466688u;
c.A3 = c.A3 + 28304u;
memory.WriteU16(c.A3, (ushort)c.A0);
c.A0 = c.A0 & 65280u;
c.A0 = (uint)((int)c.A0 >> 8);
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.A0;
c.V0 = c.V0 << 4;
c.V1 = c.V1 + c.V0;
c.V0 = memory.ReadU16(c.V1 + 88u);
memory.WriteU16(c.A1, (ushort)c.V0);
c.V0 = memory.ReadU16(c.V1 + 90u);
memory.WriteU16(c.A2, (ushort)c.V0);
c.V0 = (uint)(short)memory.ReadU16(c.A3);
return;
    }


    /// <summary>
    /// Walks the same entry list, skipping entries masked in the word at base - 13660. For each
    /// entry whose halfword at +8 equals A0 sign-extended from 16 bits, it stores the index at base
    /// + 28308 and calls func_800BE3B0 with A0 = 0. The index is taken to 8 bits for every test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C50C0(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.V0 = 2148466688u;
c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 28488u);
c.SP = c.SP - 32u;
memory.WriteU32(c.SP + 16u, c.S0);
c.S0 = 0u;
memory.WriteU32(c.SP + 28u, c.RA);
memory.WriteU32(c.SP + 24u, c.S2);
if ((int)c.V0 <= 0) {
memory.WriteU32(c.SP + 20u, c.S1);
} else {
memory.WriteU32(c.SP + 20u, c.S1);
c.S2 = 1u;
c.V0 = c.A0 << 16;
c.S1 = (uint)((int)c.V0 >> 16);
c.A0 = c.S0 & 255u;
while (true) {
Interrupts.Poll(c, m);
c.V0 = 2148466688u;
c.V0 = memory.ReadU32(c.V0 - 13660u);
c.V1 = c.S2 << (int)((int)c.A0 & 31u);
c.V0 = c.V0 & c.V1;
if (c.V0 != 0u) {
c.V0 = c.A0 << 3;
} else {
c.V0 = c.A0 << 3;
c.V0 = c.V0 - c.A0;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.A0;
c.V0 = c.V0 << 1;
c.At = 2148466688u;
c.At = c.At + c.V0;
c.V0 = (uint)(short)memory.ReadU16(c.At + 31328u);
if (c.V0 != c.S1) {
c.V0 = c.S0 & 255u;
} else {
c.V0 = c.S0 & 255u;
c.At = 2148466688u;
memory.WriteU16(c.At + 28308u, (ushort)c.V0);
c.A0 = 0u;
c.RA = 2148290884u;
func_800BE3B0(c, m);
}}
c.S0 = c.S0 + 1u;
c.V1 = 2148466688u;
c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 28488u);
c.V0 = c.S0 & 255u;
c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
if (c.V0 == 0u) break;
c.A0 = c.S0 & 255u;
}
c.A0 = c.S0 & 255u;
}
c.RA = memory.ReadU32(c.SP + 28u);
c.S2 = memory.ReadU32(c.SP + 24u);
c.S1 = memory.ReadU32(c.SP + 20u);
c.S0 = memory.ReadU32(c.SP + 16u);
c.SP = c.SP + 32u;
return;
    }


    /// <summary>
    /// Clears the halfword at base + 28327 + 1, that is base + 28328.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C5178(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.At = 2148466688u;
memory.WriteU16(c.At + 28328u, (ushort)0);
return;
    }


    /// <summary>
    /// Resets the record picked by slot A0 and record A1, both sign-extended from 16 bits. It sets
    /// byte +32 to 1, byte +33 to 0 and byte +20 to 1, and reloads word +0 from word +4. In the
    /// flag word at +152 it clears bits 1, 2, 3, 8 and 9 and sets bit 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C5188(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.A0 = c.A0 << 16;
c.V0 = 2148466688u;
c.V0 = c.V0 + 30708u;
// Shifting left by 16 and then arithmetically right by 14 sign-extends the slot and multiplies it
// by 4, giving its byte offset in the table.
c.A0 = (uint)((int)c.A0 >> 14);
c.A0 = c.A0 + c.V0;
c.A1 = c.A1 << 16;
c.A1 = (uint)((int)c.A1 >> 16);
c.A2 = c.A1 << 1;
c.A2 = c.A2 + c.A1;
c.A2 = c.A2 << 2;
c.A2 = c.A2 - c.A1;
c.A2 = c.A2 << 4;
c.A3 = memory.ReadU32(c.A0);
c.T0 = 1u;
c.A3 = c.A3 + c.A2;
memory.WriteU8(c.A3 + 32u, (byte)c.T0);
memory.WriteU8(c.A3 + 33u, (byte)0);
// The slot pointer is re-read from the table before each flag update, so every update acts on what
// the slot holds at that moment.
c.V1 = memory.ReadU32(c.A0);
c.V1 = c.A2 + c.V1;
c.V0 = memory.ReadU32(c.V1 + 152u);
c.A1 = 4294967039u;
c.V0 = c.V0 & c.A1;
memory.WriteU32(c.V1 + 152u, c.V0);
c.V1 = memory.ReadU32(c.A0);
c.V1 = c.A2 + c.V1;
c.V0 = memory.ReadU32(c.V1 + 152u);
c.A1 = 4294967287u;
c.V0 = c.V0 & c.A1;
memory.WriteU32(c.V1 + 152u, c.V0);
c.V1 = memory.ReadU32(c.A0);
c.V1 = c.A2 + c.V1;
c.V0 = memory.ReadU32(c.V1 + 152u);
c.A1 = 4294967293u;
c.V0 = c.V0 & c.A1;
memory.WriteU32(c.V1 + 152u, c.V0);
c.V1 = memory.ReadU32(c.A0);
c.V1 = c.A2 + c.V1;
c.V0 = memory.ReadU32(c.V1 + 152u);
c.A1 = 4294967291u;
c.V0 = c.V0 & c.A1;
memory.WriteU32(c.V1 + 152u, c.V0);
c.V1 = memory.ReadU32(c.A0);
c.V1 = c.A2 + c.V1;
c.V0 = memory.ReadU32(c.V1 + 152u);
c.A1 = 4294966783u;
c.V0 = c.V0 & c.A1;
memory.WriteU32(c.V1 + 152u, c.V0);
// Copying word +4 into word +0 rewinds the stream pointer that func_800C5288 advances.
c.V0 = memory.ReadU32(c.A3 + 4u);
memory.WriteU8(c.A3 + 20u, (byte)c.T0);
memory.WriteU32(c.A3, c.V0);
c.V0 = memory.ReadU32(c.A0);
c.A2 = c.A2 + c.V0;
c.V0 = memory.ReadU32(c.A2 + 152u);
c.V0 = c.V0 | 1u;
memory.WriteU32(c.A2 + 152u, c.V0);
return;
    }


    /// <summary>
    /// Reads a number from the byte stream whose pointer is at record +0, moving the pointer past
    /// every byte read. A byte with bit 7 set continues the number, and each further byte shifts
    /// the total left by 7 before its low 7 bits are added. A zero first byte returns 0 and leaves
    /// +136 untouched; otherwise ten times the number is added to the word at +136 and returned in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C5288(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.A0 = c.A0 << 16;
c.A0 = (uint)((int)c.A0 >> 14);
c.A1 = c.A1 << 16;
c.A1 = (uint)((int)c.A1 >> 16);
c.V0 = c.A1 << 1;
c.V0 = c.V0 + c.A1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 - c.A1;
c.V1 = 2148466688u;
c.V1 = c.V1 + c.A0;
c.V1 = memory.ReadU32(c.V1 + 30708u);
c.V0 = c.V0 << 4;
c.A1 = c.V1 + c.V0;
c.V0 = memory.ReadU32(c.A1);
c.A0 = memory.ReadU8(c.V0);
c.V0 = c.V0 + 1u;
memory.WriteU32(c.A1, c.V0);
if (c.A0 == 0u) {
c.V0 = 0u;
return;
}
c.V0 = 0u;
c.V0 = c.A0 & 128u;
if (c.V0 == 0u) {
c.V0 = c.A0 << 2;
} else {
c.V0 = c.A0 << 2;
c.A0 = c.A0 & 127u;
while (true) {
Interrupts.Poll(c, m);
c.V0 = memory.ReadU32(c.A1);
// For example, bytes 0x81 0x10 give 1, then 1 << 7 = 128, plus 0x10 = 144; 5 × 144 × 2 = 1440 is
// then added at +136.
c.A0 = c.A0 << 7;
c.V1 = memory.ReadU8(c.V0);
c.V0 = c.V0 + 1u;
memory.WriteU32(c.A1, c.V0);
c.V0 = c.V1 & 127u;
c.V1 = c.V1 & 128u;
if (c.V1 == 0u) break;
c.A0 = c.A0 + c.V0;
}
c.A0 = c.A0 + c.V0;
c.V0 = c.A0 << 2;
}
c.V0 = c.V0 + c.A0;
c.V1 = memory.ReadU32(c.A1 + 136u);
c.V0 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
memory.WriteU32(c.A1 + 136u, c.V1);
return;
    }


    /// <summary>
    /// Hands control to Dispatcher.Call with the value 0, then returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800D4D0C(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0u);
        return;
    }


    /// <summary>
    /// Reads three signed bytes at fixed addresses into At, each read replacing the last, so only
    /// the byte at 29200 is left in At. It then calls Dispatcher.Call with 0, as func_800D4D0C
    /// does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800D4E38(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory) m;
c.At = (uint)(sbyte)memory.ReadU8(15056u);
c.At = (uint)(sbyte)memory.ReadU8(15072u);
c.At = (uint)(sbyte)memory.ReadU8(29200u);
Dispatcher.Call(c, m, 0u);
return;
    }


}
}
