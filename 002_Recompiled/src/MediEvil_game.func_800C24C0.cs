/*
 * Copies settings from a source record at S0 into a table of 16-byte entries, one entry per index
 * from S4 up to 23. A word at S0 holds one enable bit per index. For each enabled index, bits of
 * S1 pick which fields are written, and a nonzero S2 writes them all. The table base is reread
 * from a fixed global word before each write, and several fields share halfwords, so later steps
 * overlay bits on values written earlier.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Context;
using global::ZalriVel.Runtime.Memory;
using global::ZalriVel.Runtime.Dispatch;

public static partial class MediEvil_game {
    /// <summary>
    /// Expects S0, S1, S2, S4 and S5 set on entry, and the saved registers already at SP+24 through
    /// SP+48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]

public static void func_800C24C0(CpuContext c, IMemory m) {
var a=(PSMemory)m;
while (true) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = 1u;
// Tests bit S4 of the enable word, with the shift masked to 0..31, so index 5 tests mask 0x20.
c.V1 = a.ReadU32(c.S0);
c.V0 = c.V0 << ((int)c.S4 & 31);
c.V1 &= c.V0;
if (c.V1 != 0u) {
if (c.S2 != 0) {
c.S3 = c.S4 << 3;
} else {
// S3 is index*8, and S3<<1 gives the entry offset, so index 3 lands at table+48.
c.S3 = c.S4 << 3;
c.V0 = c.S1 & 16u;
}
if (c.S2 != 0 || c.V0 != 0u) {
c.V0 = c.S4 << 4;
c.V1 = 0x800F0000u;
c.V1 = a.ReadU32(c.V1 - 13884);
c.A0 = a.ReadU16(c.S0 + 20u);
c.V0 = c.V0 + c.V1;
a.WriteU16(c.V0 + 4u, (ushort)c.A0);
}
c.V0 = c.S1 & 64u;
if (c.S2 != 0 || c.V0 != 0u) {
c.V0 = a.ReadU16(c.S0 + 24u);
a.WriteU16(c.S5 + 0, (ushort)c.V0);
}
c.V0 = c.S1 & 32u;
if (c.S2 != 0 || c.V0 != 0u) {
// Splits the halfwords at S5 and S0+22 into high and low bytes for func_800C4318, then stores its
// V0 at offset 4, replacing what the flag-16 step wrote.
c.A1 = a.ReadU16(c.S5 + 0);
c.A3 = a.ReadU16(c.S0 + 22u);
c.A0 = c.A1 >> 8;
c.A1 &= 0xFFu;
c.A2 = c.A3 >> 8;
c.A3 &= 0xFFu;
c.RA = 0x800C254Cu;
func_800C4318(c, m);
c.A0 = 0x800F0000u;
c.A0 = a.ReadU32(c.A0 - 13884);
c.V1 = c.S3 << 1;
c.V1 = c.V1 + c.A0;
a.WriteU16(c.V1 + 4u, (ushort)c.V0);
}
c.V0 = c.S1 & 1u;
if (c.S2 != 0 || c.V0 != 0u) {
c.V0 = a.ReadU16(c.S0 + 8u);
c.A0 = 0;
c.A1 = c.V0 & 0x7FFFu;
if (c.S2 == 0) {
c.V0 = c.S1 & 4u;
}
// Mode minus one, sign-extended, picks one of seven table entries; mode 0 becomes 0xFFFFFFFF and
// fails the unsigned compare, leaving A0 zero.
if (c.S2 != 0 || c.V0 != 0u) {
c.V0 = a.ReadU16(c.S0 + 12u);
c.V0 = c.V0 - 1u;
c.V0 = c.V0 << 16;
c.V1 = (uint)(((int)c.V0) >> 16);
c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
if (c.V0 == 0) {
c.V0 = c.V1 << 2;
} else {
c.V0 = c.V1 << 2;
c.At = 0x800C0000u;
c.At = c.At + c.V0;
c.V0 = a.ReadU32(c.At + 31760);
// Known targets set a prefix from 0x8000 to 0xE000 in steps of 0x1000, so mode 3 gives 0xA000; any
// other target goes to the dispatcher and the function returns.
switch (c.V0) {
case 0x800C25C4u: c.A0 = 32768u; break;
case 0x800C25CCu: c.A0 = 36864u; break;
case 0x800C25D4u: c.A0 = 40960u; break;
case 0x800C25DCu: c.A0 = 45056u; break;
case 0x800C25E4u: c.A0 = 49152u; break;
case 0x800C25ECu: c.A0 = 53248u; break;
case 0x800C25F4u: c.A0 = 57344u; break;
default:
ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
return;
}
}
}
// With a prefix, the level is reread as signed and clamped to 0..127: 200 becomes 127 and -16
// becomes 0. Without one, the 15-bit value is kept.
if (c.A0 != 0u) {
c.V1 = (uint)(short)a.ReadU16(c.S0 + 8u);
c.V0 = (uint)(((int)c.V1) < 128 ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 127u;
} else if ((int)c.V1 < 0) {
c.A1 = 0u;
}
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.V1 = c.S3 << 1;
c.V1 = c.V1 + c.V0;
c.V0 = c.A1 | c.A0;
a.WriteU16(c.V1 + 0u, (ushort)c.V0);
}
c.V0 = c.S1 & 2u;
// Mirrors the flag-1 step for offset 2, using S0+10 and the mode at S0+14.
if (c.S2 != 0 || c.V0 != 0u) {
c.V0 = a.ReadU16(c.S0 + 10u);
c.A0 = 0;
c.A1 = c.V0 & 0x7FFFu;
if (c.S2 == 0) {
c.V0 = c.S1 & 8u;
}
if (c.S2 != 0 || c.V0 != 0u) {
c.V0 = a.ReadU16(c.S0 + 14u);
c.V0 = c.V0 - 1u;
c.V0 = c.V0 << 16;
c.V1 = (uint)(((int)c.V0) >> 16);
c.V0 = (uint)(c.V1 < 7u ? 1 : 0);
if (c.V0 == 0) {
c.V0 = c.V1 << 2;
} else {
c.V0 = c.V1 << 2;
c.At = 0x800C0000u;
c.At = c.At + c.V0;
c.V0 = a.ReadU32(c.At + 31792);
switch (c.V0) {
case 0x800C26A4u: c.A0 = 32768u; break;
case 0x800C26ACu: c.A0 = 36864u; break;
case 0x800C26B4u: c.A0 = 40960u; break;
case 0x800C26BCu: c.A0 = 45056u; break;
case 0x800C26C4u: c.A0 = 49152u; break;
case 0x800C26CCu: c.A0 = 53248u; break;
case 0x800C26D4u: c.A0 = 57344u; break;
default:
ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
return;
}
}
}
if (c.A0 != 0u) {
c.V1 = (uint)(short)a.ReadU16(c.S0 + 10u);
c.V0 = (uint)(((int)c.V1) < 128 ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 127u;
} else if ((int)c.V1 < 0) {
c.A1 = 0u;
}
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.V1 = c.S3 << 1;
c.V1 = c.V1 + c.V0;
c.V0 = c.A1 | c.A0;
a.WriteU16(c.V1 + 2u, (ushort)c.V0);
}
c.V0 = c.S1 & 128u;
// Calls func_800BC41C with A0 = S3|3 and the word at S0+28; the 0x10000 step uses S3|7 and S0+32.
if (c.S2 != 0 || c.V0 != 0u) {
c.A1 = a.ReadU32(c.S0 + 28u);
c.A0 = c.S3 | 3u;
c.RA = 0x800C273Cu;
func_800BC41C(c, m);
}
c.V0 = 0x10000u;
if (c.S2 == 0) {
c.V0 = c.S1 & c.V0;
}
if (c.S2 != 0 || c.V0 != 0u) {
c.A1 = a.ReadU32(c.S0 + 32u);
c.A0 = c.S3 | 7u;
c.RA = 0x800C275Cu;
func_800BC41C(c, m);
}
c.V0 = c.S3 << 1;
// Whole halfwords go to offsets 8 and 10 first, and later steps replace bit ranges inside them.
if (c.S2 != 0 || (c.S1 & 131072u) != 0u) {
c.V1 = 0x800F0000u;
c.V1 = a.ReadU32(c.V1 - 13884);
c.A0 = a.ReadU16(c.S0 + 58u);
c.V0 = c.V0 + c.V1;
a.WriteU16(c.V0 + 8u, (ushort)c.A0);
}
c.V0 = c.S3 << 1;
if (c.S2 != 0 || (c.S1 & 262144u) != 0u) {
c.V1 = 0x800F0000u;
c.V1 = a.ReadU32(c.V1 - 13884);
c.A0 = a.ReadU16(c.S0 + 60u);
c.V0 = c.V0 + c.V1;
a.WriteU16(c.V0 + 10u, (ushort)c.A0);
}
c.V0 = c.S1 & 2048u;
// High byte of offset 8 becomes the S0+48 level capped at 127, plus 0x80 when the word at S0+36 is
// 5.
if (c.S2 != 0 || c.V0 != 0u) {
c.A1 = a.ReadU16(c.S0 + 48u);
c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 127u;
}
c.A2 = 0u;
if (c.S2 == 0) {
c.V0 = c.S1 & 256u;
}
if (c.S2 != 0 || c.V0 != 0u) {
c.V1 = a.ReadU32(c.S0 + 36u);
c.V0 = 5u;
if (c.V1 == c.V0) {
c.A2 = 128u;
}
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.A0 = c.S3 << 1;
c.A0 = c.A0 + c.V0;
c.V0 = a.ReadU16(c.A0 + 8u);
c.V1 = c.V0 & 0xFFu;
c.V0 = c.A1 | c.A2;
c.V0 = c.V0 << 8;
c.V1 = c.V1 | c.V0;
a.WriteU16(c.A0 + 8u, (ushort)c.V1);
}
c.V0 = c.S1 & 4096u;
// Bits 4..7 of offset 8 take S0+50 capped at 15; mask 0xFF0F keeps the rest.
if (c.S2 != 0 || c.V0 != 0u) {
c.A1 = a.ReadU16(c.S0 + 50u);
c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 15u;
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.A0 = c.S3 << 1;
c.A0 = c.A0 + c.V0;
c.V0 = a.ReadU16(c.A0 + 8u);
c.V1 = c.A1 << 4;
c.V0 &= 65295u;
c.V0 = c.V0 | c.V1;
a.WriteU16(c.A0 + 8u, (ushort)c.V0);
}
c.V0 = c.S1 & 8192u;
if (c.S2 != 0 || c.V0 != 0u) {
c.A1 = a.ReadU16(c.S0 + 52u);
c.V0 = (uint)(c.A1 < 128u ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 127u;
}
// Default 256; the word at S0+40 gives 512 for 5, 768 for 7 and 0 for 1. The sum is shifted over
// the kept low 6 bits, so 100 with 512 gives 0x9900.
c.A2 = 256u;
if (c.S2 == 0) {
c.V0 = c.S1 & 512u;
}
if (c.S2 != 0 || c.V0 != 0u) {
c.V1 = a.ReadU32(c.S0 + 40u);
c.V0 = 5u;
if (c.V1 == c.V0) {
c.V0 = (uint)(((int)c.V1) < 6 ? 1 : 0);
c.A2 = 512u;
} else {
c.V0 = (uint)(((int)c.V1) < 6 ? 1 : 0);
if (c.V0 == 0) {
c.V0 = 1u;
c.V0 = 7u;
if (c.V1 == c.V0) {
c.A2 = 768u;
}
} else {
c.V0 = 1u;
if (c.V1 == c.V0) {
c.A2 = 0u;
}
}
}
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.A0 = c.S3 << 1;
c.A0 = c.A0 + c.V0;
c.V0 = a.ReadU16(c.A0 + 10u);
c.V1 = c.V0 & 63u;
c.V0 = c.A1 | c.A2;
c.V0 = c.V0 << 6;
c.V1 = c.V1 | c.V0;
a.WriteU16(c.A0 + 10u, (ushort)c.V1);
}
c.V0 = c.S1 & 16384u;
if (c.S2 != 0 || c.V0 != 0u) {
// Low 6 bits of offset 10 take S0+54 capped at 31, plus 32 when the word at S0+44 is 7.
c.A1 = a.ReadU16(c.S0 + 54u);
c.V0 = (uint)(c.A1 < 32u ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 31u;
}
c.A2 = 0u;
if (c.S2 == 0) {
c.V0 = c.S1 & 1024u;
}
if (c.S2 != 0 || c.V0 != 0u) {
c.V1 = a.ReadU32(c.S0 + 44u);
c.V0 = 3u;
if (c.V1 == c.V0) {
c.V0 = 7u;
} else {
c.V0 = 7u;
if (c.V1 == c.V0) {
c.A2 = 32u;
}
}
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.A0 = c.S3 << 1;
c.A0 = c.A0 + c.V0;
c.V0 = a.ReadU16(c.A0 + 10u);
c.V1 = c.A1 | c.A2;
c.V0 = c.V0 & 65472u;
c.V0 = c.V0 | c.V1;
a.WriteU16(c.A0 + 10u, (ushort)c.V0);
}
c.V0 = c.S1 & 32768u;
// Low 4 bits of offset 8 take S0+56 capped at 15.
if (c.S2 != 0 || c.V0 != 0u) {
c.A1 = a.ReadU16(c.S0 + 56u);
c.V0 = (uint)(c.A1 < 16u ? 1 : 0);
if (c.V0 == 0) {
c.A1 = 15u;
}
c.V0 = 0x800F0000u;
c.V0 = a.ReadU32(c.V0 - 13884);
c.V1 = c.S3 << 1;
c.V1 = c.V1 + c.V0;
c.V0 = a.ReadU16(c.V1 + 8u);
c.V0 &= 65520u;
c.V0 = c.V0 | c.A1;
a.WriteU16(c.V1 + 8u, (ushort)c.V0);
}
}
// S5 advances one halfword per index, including the last.
c.S4++;
c.V0 = (uint)(((int)c.S4) < 24 ? 1 : 0);
if (c.V0 == 0) break;
c.S5 = c.S5 + 2u;
}
c.S5 = c.S5 + 2u;
// Two passes counted at SP+16 multiply the word at SP+20 by 13, as 3v*4+v, so it ends at 169.
c.V0 = 1u;
a.WriteU32(c.SP + 20u, c.V0);
a.WriteU32(c.SP + 16u, 0u);
c.V0 = a.ReadU32(c.SP + 16u);
c.V0 = (uint)(((int)c.V0) < 2 ? 1 : 0);
while (c.V0 != 0) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V1 = a.ReadU32(c.SP + 20u);
c.V0 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.V1;
a.WriteU32(c.SP + 20u, c.V0);
c.V0 = a.ReadU32(c.SP + 16u);
c.V0 = c.V0 + 1u;
a.WriteU32(c.SP + 16u, c.V0);
c.V0 = a.ReadU32(c.SP + 16u);
c.V0 = (uint)(((int)c.V0) < 2 ? 1 : 0);
}
c.RA = a.ReadU32(c.SP + 48u);
c.S5 = a.ReadU32(c.SP + 44u);
c.S4 = a.ReadU32(c.SP + 40u);
c.S3 = a.ReadU32(c.SP + 36u);
c.S2 = a.ReadU32(c.SP + 32u);
c.S1 = a.ReadU32(c.SP + 28u);
c.S0 = a.ReadU32(c.SP + 24u);
c.SP = c.SP + 56u;
}
}
