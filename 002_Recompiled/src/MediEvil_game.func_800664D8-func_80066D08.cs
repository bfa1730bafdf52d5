/*
 * Rewrites a loaded data block and sets up or tears down the state tied to a selected 48-byte
 * entry. func_800664D8 rebases four pointers in the block reached through A0+100, derives a shift
 * from a byte, then remaps and rescales 20-byte records and clears a flag bit in 8-byte records.
 * func_80066950 runs func_80066D08 once, while the word at GP+504 is zero, and runs func_80066C6C
 * on the entry at GP+508 if none is recorded. It then records and loads the indexed entry and sets
 * the GP+516/GP+1644 pair. func_80066B6C undoes this through the pointers kept at GP+512 and
 * GP+508, and func_80066C30 clears the GP+516/GP+1644 pair. The GP words are the shared state, and
 * func_80066D08 sets GP+504 to 1 so later calls skip the reset.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800664D8(CpuContext c, IMemory m) {
// A0 points at an object whose word at +100 leads to the block (T0) and whose word at +68 is the
// amount added to each of the block's four pointers.
PSMemory a = (PSMemory)m;
// The four words at T0+20, +24, +28 and +32 each get the word at A0+68 added once, so calling this
// twice on one block shifts them twice.
c.T0 = (uint)(a.ReadU32(c.A0 + 100));
c.V1 = (uint)(a.ReadU32(c.A0 + 68));
c.V0 = (uint)(a.ReadU32(c.T0 + 20));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU32(c.T0 + 20, c.V0);
c.V0 = (uint)(a.ReadU32(c.T0 + 24));
c.V1 = (uint)(a.ReadU32(c.A0 + 68));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU32(c.T0 + 24, c.V0);
c.V0 = (uint)(a.ReadU32(c.T0 + 28));
c.V1 = (uint)(a.ReadU32(c.A0 + 68));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU32(c.T0 + 28, c.V0);
c.V0 = (uint)(a.ReadU32(c.T0 + 32));
c.V1 = (uint)(a.ReadU32(c.A0 + 68));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU32(c.T0 + 32, c.V0);
// A zero byte at T0+18 zeroes both halfwords at A0+116 and A0+118 and skips the divide.
c.V0 = (uint)(a.ReadU8(c.T0 + 18));
if((int)c.V0 == 0) {
c.T4 = 24;
a.WriteU16(c.A0 + 116, 0);
a.WriteU16(c.A0 + 118, 0);
} else {
// T4 holds the mask for flag bits 8 and 16, tested on each record below.
c.T4 = 24;
c.V1 = c.V0;
c.V0 = 65536;
if((int)c.V1 != 0) {
if(c.V0 == 0x80000000 && c.V1 == 4294967295) {
c.LO = 2147483648;
c.HI = 0;
} else {
// The divide runs only for a nonzero byte. For example, a byte of 4 gives a quotient of 16384,
// which is stored at A0+116.
c.LO = (uint)((int)c.V0 / (int)c.V1);
c.HI = (uint)((int)c.V0 % (int)c.V1);
}
}
c.V0 = (uint)c.LO;
a.WriteU16(c.A0 + 118, 0);
a.WriteU16(c.A0 + 116, (ushort)c.V0);
c.V1 = c.V0 & 65535;
c.V0 = c.V1 & 1;
// A0+118 counts up until bit number (counter) of the stored quotient is set, leaving the index of
// its lowest set bit. A quotient of 16384 gives 14, and an odd quotient such as 21845 (byte 3)
// leaves 0.
while((int)c.V0 == 0) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = (uint)(a.ReadU16(c.A0 + 118));
c.V0 = unchecked(c.V0 + 1);
a.WriteU16(c.A0 + 118, (ushort)c.V0);
c.V0 = c.V0 & 65535;
c.V0 = (uint)((int)c.V1 >> ((int)c.V0 & 31));
c.V0 = c.V0 & 1;
}
}
// T2, the record count, is the sum of the four halfword counts at T0+8, +10, +12 and +14, and only
// its low 16 bits are used.
c.V1 = (uint)(a.ReadU16(c.T0 + 8));
c.V0 = (uint)(a.ReadU16(c.T0 + 10));
c.V1 = unchecked(c.V1 + c.V0);
c.V0 = (uint)(a.ReadU16(c.T0 + 12));
c.A0 = (uint)(a.ReadU16(c.T0 + 14));
c.V0 = unchecked(c.V0 + c.V1);
c.T2 = unchecked(c.A0 + c.V0);
c.A0 = 2148401152;
c.V0 = 2148466688;
c.V1 = (uint)(a.ReadU32(c.V0 - 4564));
c.A0 = unchecked(c.A0 - 22924);
// The shifts and adds multiply the index read from the global word by 100, so index 2 selects the
// entry 200 bytes past the table start. T3 takes that entry's word at +12, a table of halfwords.
c.V0 = c.V1 << 1;
c.V0 = unchecked(c.V0 + c.V1);
c.V0 = c.V0 << 3;
c.V0 = unchecked(c.V0 + c.V1);
c.V0 = c.V0 << 2;
c.V0 = unchecked(c.V0 + c.A0);
c.V1 = c.T2 & 65535;
c.T3 = (uint)(a.ReadU32(c.V0 + 12));
c.V0 = (uint)(a.ReadU32(c.T0 + 20));
c.T1 = 0;
if((int)c.V1 != 0) {
c.A3 = 2155872256;
c.A3 = c.A3 | 32897;
// The records are 20 bytes each and start 8 bytes past the rebased pointer at T0+20. A1 walks
// through them.
c.A1 = unchecked(c.V0 + 8);
while(true) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = (uint)(a.ReadU16(c.A1 + 2));
c.V0 = c.V0 & 2;
// Only records whose flag halfword at +2 has bit 2 set are processed. All others have their
// halfword at +0 zeroed.
if((int)c.V0 != 0) {
// The halfword at +0 is replaced by T3[old value], and the new value indexes the pointer table at
// GP+1984 to get the source record A2.
c.V0 = (uint)(a.ReadU16(c.A1 + 0));
c.V1 = (uint)(a.ReadU32(c.GP + 1984));
c.V0 = c.V0 << 1;
c.V0 = unchecked(c.V0 + c.T3);
c.V0 = (uint)(a.ReadU16(c.V0 + 0));
a.WriteU16(c.A1 + 0, (ushort)c.V0);
c.V0 = c.V0 & 65535;
c.V0 = c.V0 << 2;
c.V0 = unchecked(c.V0 + c.V1);
c.A2 = (uint)(a.ReadU32(c.V0 + 0));
c.V1 = (uint)(a.ReadU8(c.A1 + 4));
c.V0 = (uint)(a.ReadU8(c.A2 + 2));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
// The scaled value then gets the matching offset byte from A2 (+4 for even, +5 for odd record
// bytes), and the store keeps only its low 8 bits.
a.WriteU8(c.A1 + 4, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 4));
c.V0 = unchecked(c.V0 + c.V1);
c.V1 = (uint)(a.ReadU8(c.A1 + 5));
a.WriteU8(c.A1 + 4, (byte)c.V0);
c.V0 = (uint)(a.ReadU8(c.A2 + 3));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
a.WriteU8(c.A1 + 5, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 5));
c.V0 = unchecked(c.V0 + c.V1);
c.V1 = (uint)(a.ReadU8(c.A1 + 6));
a.WriteU8(c.A1 + 5, (byte)c.V0);
c.V0 = (uint)(a.ReadU8(c.A2 + 2));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
a.WriteU8(c.A1 + 6, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 4));
c.V0 = unchecked(c.V0 + c.V1);
c.V1 = (uint)(a.ReadU8(c.A1 + 7));
a.WriteU8(c.A1 + 6, (byte)c.V0);
c.V0 = (uint)(a.ReadU8(c.A2 + 3));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
a.WriteU8(c.A1 + 7, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 5));
c.V0 = unchecked(c.V0 + c.V1);
c.V1 = (uint)(a.ReadU8(c.A1 + 8));
a.WriteU8(c.A1 + 7, (byte)c.V0);
c.V0 = (uint)(a.ReadU8(c.A2 + 2));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
a.WriteU8(c.A1 + 8, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 4));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU8(c.A1 + 8, (byte)c.V0);
c.V0 = (uint)(a.ReadU8(c.A1 + 9));
c.V1 = (uint)(a.ReadU8(c.A2 + 3));
{ long product = (int)c.V0 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V0 = (uint)c.LO;
{ long product = (int)c.V0 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.HI;
c.V1 = unchecked(c.V1 + c.V0);
c.V1 = (uint)((int)c.V1 >> 7);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = unchecked(c.V1 - c.V0);
a.WriteU8(c.A1 + 9, (byte)c.V1);
c.A0 = (uint)(a.ReadU8(c.A2 + 5));
c.V0 = (uint)(a.ReadU16(c.A1 + 2));
c.V1 = unchecked(c.V1 + c.A0);
c.V0 = c.V0 & 1;
a.WriteU8(c.A1 + 9, (byte)c.V1);
// Bytes +10 and +11 are rescaled only when bit 0 of the record's flags is set, so records without
// it keep those bytes as they are.
if((int)c.V0 != 0) {
c.V1 = (uint)(a.ReadU8(c.A1 + 10));
c.V0 = (uint)(a.ReadU8(c.A2 + 2));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
a.WriteU8(c.A1 + 10, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 4));
c.V0 = unchecked(c.V0 + c.V1);
c.V1 = (uint)(a.ReadU8(c.A1 + 11));
a.WriteU8(c.A1 + 10, (byte)c.V0);
c.V0 = (uint)(a.ReadU8(c.A2 + 3));
{ long product = (int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.V1 = (uint)c.LO;
{ long product = (int)c.V1 * (long)(int)c.A3; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
c.T6 = (uint)c.HI;
c.V0 = unchecked(c.T6 + c.V1);
c.V0 = (uint)((int)c.V0 >> 7);
c.V1 = (uint)((int)c.V1 >> 31);
c.V0 = unchecked(c.V0 - c.V1);
a.WriteU8(c.A1 + 11, (byte)c.V0);
c.V1 = (uint)(a.ReadU8(c.A2 + 5));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU8(c.A1 + 11, (byte)c.V0);
}
c.V0 = (uint)(a.ReadU16(c.A2 + 0));
c.V0 = c.V0 & 1;
// Bit 0 of A2's own flags sets bit 9 (512) of the record's flags.
if((int)c.V0 != 0) {
c.V0 = (uint)(a.ReadU16(c.A1 + 2));
c.V0 = c.V0 | 512;
a.WriteU16(c.A1 + 2, (ushort)c.V0);
}
c.A0 = (uint)(a.ReadU16(c.A1 + 2));
c.V1 = c.A0 & c.T4;
c.V0 = 24;
// With neither bit 8 nor bit 16 set in the record, A2's flags choose which one to set: 0x200 gives
// 8, otherwise 0x100 gives 16. If neither is set, the or-result is computed but never stored.
if((int)c.V1 == 0) {
c.V1 = (uint)(a.ReadU16(c.A2 + 0));
c.V0 = c.V1 & 512;
if((int)c.V0 != 0) {
c.V0 = c.A0 | 8;
a.WriteU16(c.A1 + 2, (ushort)c.V0);
} else {
c.V0 = c.V1 & 256;
if((int)c.V0 != 0) {
c.V0 = c.A0 | 16;
a.WriteU16(c.A1 + 2, (ushort)c.V0);
} else {
c.V0 = c.A0 | 16;
}
}
} else if(c.V1 == c.V0) {
// When both bits are set (value 24), 65511 clears exactly those two and keeps the other bits. When
// only one is set, the flags stay unchanged.
c.V0 = c.A0 & 65511;
a.WriteU16(c.A1 + 2, (ushort)c.V0);
} else {
c.V0 = c.A0 & 65511;
}
} else {
a.WriteU16(c.A1 + 0, 0);
}
c.T1 = unchecked(c.T1 + 1);
c.V0 = c.T1 & 65535;
c.V1 = c.T2 & 65535;
// The counter and total are compared as 16-bit values, so the loop runs T2 & 65535 times.
c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
if((int)c.V0 == 0) break;
c.A1 = unchecked(c.A1 + 20);
}
c.A1 = unchecked(c.A1 + 20);
}
// The halfword at T0+16 counts 8-byte records that start at the rebased pointer T0+24. The mask
// 4294967291 clears bit 2 of the halfword at +6 in each.
c.A0 = (uint)(a.ReadU16(c.T0 + 16));
c.V0 = (uint)(a.ReadU32(c.T0 + 24));
c.A1 = 4294967291;
if((int)c.A0 != 0) {
c.V1 = unchecked(c.V0 + 6);
while(true) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = (uint)(a.ReadU16(c.V1 + 0));
c.A0 = unchecked(c.A0 - 1);
c.V0 = c.V0 & c.A1;
a.WriteU16(c.V1 + 0, (ushort)c.V0);
if((int)c.A0 == 0) break;
c.V1 = unchecked(c.V1 + 8);
}
c.V1 = unchecked(c.V1 + 8);
}
// V0 is left as 1 for the caller.
c.V0 = 1;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066950(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
// A zero in GP+504 means func_80066D08 has not yet run. That function sets the word to 1, so the
// reset happens once until func_80066B6C clears it.
c.V0 = (uint)(a.ReadU32(c.GP + 504));
c.SP = unchecked(c.SP - 32);
a.WriteU32(c.SP + 16, c.S0);
c.S0 = c.A0;
a.WriteU32(c.SP + 24, c.RA);
a.WriteU32(c.SP + 20, c.S1);
if((int)c.V0 == 0) {
c.RA = 2147903860u;
func_80066D08(c, m);
}
c.V1 = (uint)(a.ReadU32(c.GP + 524));
c.V0 = 1;
// A value of exactly 1 in GP+524 triggers func_800AF1F4 and then clears the word. This method sets
// it to 1 again further down.
if(c.V1 == c.V0) {
c.RA = 2147903884u;
func_800AF1F4(c, m);
a.WriteU32(c.GP + 524, 0);
}
c.V0 = (uint)(a.ReadU32(c.GP + 508));
c.V0 = 118;
// If no entry is recorded in GP+508, the fixed entry is stored there and loaded through
// func_80066C6C.
if((int)(uint)(a.ReadU32(c.GP + 508)) == 0) {
c.A0 = 2148401152;
c.A0 = unchecked(c.A0 - 16508);
a.WriteU32(c.GP + 508, c.A0);
c.RA = 2147903924u;
func_80066C6C(c, m);
c.V0 = 118;
}
// GP+1652 starts at 118 and grows by the selected entry's word at +32 when that entry is loaded.
a.WriteU32(c.GP + 1652, c.V0);
c.V0 = 4294967295;
// An index of -1 skips entry selection and loading, so GP+512 keeps whatever earlier calls left in
// it.
if(c.S0 == c.V0) {
c.V0 = c.S0 << 1;
} else {
// The index is multiplied by 48 (times 3, then shifted by 4), so index 2 selects the entry 96
// bytes into the table.
c.V0 = c.S0 << 1;
c.V0 = unchecked(c.V0 + c.S0);
c.V0 = c.V0 << 4;
c.V1 = 2148401152;
c.V1 = unchecked(c.V1 - 16460);
c.S0 = unchecked(c.V0 + c.V1);
c.V0 = (uint)(a.ReadU32(c.S0 + 24));
// Only entries with a nonzero word at +24 are recorded in GP+512 and loaded. The fill and patch
// steps below run for any index other than -1.
if((int)c.V0 == 0) {
c.V0 = 2148466688;
} else {
c.V0 = 2148466688;
a.WriteU32(c.GP + 512, c.S0);
c.A0 = c.S0;
c.RA = 2147903992u;
func_80066C6C(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 1652));
c.V1 = (uint)(a.ReadU32(c.S0 + 32));
c.V0 = unchecked(c.V0 + c.V1);
a.WriteU32(c.GP + 1652, c.V0);
c.V0 = 2148466688;
}
c.S1 = unchecked(c.V0 + 1348);
c.A0 = c.S1;
c.A1 = 255;
c.A2 = 128;
c.RA = 2147904036u;
// The buffer in S1 is first filled through func_8002348C with arguments 255 and 128, and then
// patched.
func_8002348C(c, m);
c.A1 = (uint)(a.ReadU32(c.S0 + 28));
// The entry's word at +28, when nonzero, points at (key, value) halfword pairs ended by a zero
// key. Each value is written at S1 + (key - 193) * 2, so key 195 lands 4 bytes in.
if((int)c.A1 != 0) {
c.V0 = (uint)(a.ReadU16(c.A1 + 0));
c.A0 = c.S1;
while((int)c.V0 != 0) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = (uint)(a.ReadU16(c.A1 + 0));
c.V1 = (uint)(a.ReadU16(c.A1 + 2));
c.A1 = unchecked(c.A1 + 4);
c.V0 = unchecked(c.V0 - 193);
c.V0 = c.V0 << 1;
c.V0 = unchecked(c.V0 + c.A0);
a.WriteU16(c.V0 + 0, (ushort)c.V1);
c.V0 = (uint)(a.ReadU16(c.A1 + 0));
}
}
c.A0 = (uint)(a.ReadU32(c.S0 + 36));
c.A1 = (uint)(a.ReadU32(c.S0 + 40));
c.RA = 2147904128u;
// The entry's words at +36 and +40 go to func_80023D4C as its two arguments.
func_80023D4C(c, m);
}
c.S0 = 1;
c.RA = 2147904136u;
func_800AF094(c, m);
c.V1 = (uint)(a.ReadU32(c.GP + 512));
a.WriteU32(c.GP + 524, c.S0);
// The byte at +44 is read only through a nonzero pointer. Both must be nonzero to take the branch.
if((int)c.V1 != 0) c.V0 = (uint)(a.ReadU8(c.V1 + 44));
if((int)c.V1 != 0 && (int)c.V0 != 0) {
c.A0 = c.V0;
c.RA = 2147904176u;
// Bytes +44, +44, +46 and +47 of the recorded entry are passed to four calls in turn. Then GP+1644
// becomes 60 and GP+516 becomes 1, the flag that func_80066C30 and the else branch check.
func_800AEC74(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 512));
c.A0 = (uint)(a.ReadU8(c.V0 + 44));
c.RA = 2147904196u;
func_800AEAB4(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 512));
c.A0 = (uint)(a.ReadU8(c.V0 + 46));
c.RA = 2147904216u;
func_800AE194(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 512));
c.A0 = (uint)(a.ReadU8(c.V0 + 47));
c.RA = 2147904236u;
func_800AE284(c, m);
c.RA = 2147904244u;
func_800AEC54(c, m);
c.V0 = 60;
a.WriteU32(c.GP + 1644, c.V0);
a.WriteU32(c.GP + 516, c.S0);
c.A0 = 0;
} else {
c.V0 = (uint)(a.ReadU32(c.GP + 516));
// When GP+516 is 1, the low 16 bits of func_800AED10's result are sign-extended and handed to
// func_800AEAB4 before the flag pair is cleared.
if(c.V0 == c.S0) {
c.RA = 2147904288u;
func_800AED10(c, m);
c.V0 = unchecked(c.V0 << 16);
c.A0 = (uint)((int)c.V0 >> 16);
c.RA = 2147904300u;
func_800AEAB4(c, m);
}
a.WriteU32(c.GP + 1644, 0);
a.WriteU32(c.GP + 516, 0);
c.RA = 2147904316u;
func_800AE1D4(c, m);
c.A0 = 0;
}
c.A1 = 1;
c.A2 = c.A1;
c.RA = 2147904332u;
func_800AF344(c, m);
c.RA = 2147904340u;
func_80068740(c, m);
c.RA = (uint)(a.ReadU32(c.SP + 24));
c.S1 = (uint)(a.ReadU32(c.SP + 20));
c.S0 = (uint)(a.ReadU32(c.SP + 16));
// GP+520 is cleared on every path before returning.
a.WriteU32(c.GP + 520, 0);
c.SP = unchecked(c.SP + 32);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066B6C(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = unchecked(c.SP - 24);
a.WriteU32(c.SP + 16, c.S0);
a.WriteU32(c.SP + 20, c.RA);
// S0 keeps the argument for the test against 1 below, after the two calls.
c.S0 = c.A0;
c.RA = 2147904384u;
func_80066C30(c, m);
c.RA = 2147904392u;
func_800682B4(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 512));
// A recorded entry is torn down using the halfword at +8, which func_80066C6C stored, and the word
// at +12, and then GP+512 is cleared.
if((int)c.V0 != 0) {
c.A0 = (uint)(short)(a.ReadU16(c.V0 + 8));
c.RA = 2147904420u;
func_800AF174(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 512));
c.A0 = (uint)(a.ReadU32(c.V0 + 12));
c.RA = 2147904440u;
func_800A42B4(c, m);
a.WriteU32(c.GP + 512, 0);
c.RA = 2147904452u;
func_80023E0C(c, m);
} else {
c.V0 = 1;
// Only an argument of 1 also tears down the entry at GP+508. Clearing GP+504 then makes the next
// func_80066950 call run func_80066D08 again.
if(c.S0 == c.V0) {
c.V0 = (uint)(a.ReadU32(c.GP + 508));
if((int)c.V0 != 0) {
c.A0 = (uint)(short)(a.ReadU16(c.V0 + 8));
c.RA = 2147904500u;
func_800AF174(c, m);
c.V0 = (uint)(a.ReadU32(c.GP + 508));
c.A0 = (uint)(a.ReadU32(c.V0 + 12));
c.RA = 2147904520u;
func_800A42B4(c, m);
a.WriteU32(c.GP + 508, 0);
c.RA = 2147904532u;
func_800AF1F4(c, m);
c.RA = 2147904540u;
func_800AE768(c, m);
a.WriteU32(c.GP + 504, 0);
}
}
}
c.RA = (uint)(a.ReadU32(c.SP + 20));
c.S0 = (uint)(a.ReadU32(c.SP + 16));
c.SP = unchecked(c.SP + 24);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066C30(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = unchecked(c.SP - 24);
c.V1 = (uint)(a.ReadU32(c.GP + 516));
c.V0 = 1;
a.WriteU32(c.SP + 16, c.RA);
// func_800AEC74 gets 0 only when GP+516 is exactly 1. The flag pair is cleared and func_800AE1D4
// runs whatever the flag held.
if(c.V1 == c.V0) {
c.A0 = 0;
c.RA = 2147904588u;
func_800AEC74(c, m);
}
a.WriteU32(c.GP + 1644, 0);
a.WriteU32(c.GP + 516, 0);
c.RA = 2147904604u;
func_800AE1D4(c, m);
c.RA = (uint)(a.ReadU32(c.SP + 16));
c.SP = unchecked(c.SP + 24);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066C6C(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = unchecked(c.SP - 24);
a.WriteU32(c.SP + 16, c.S0);
// S0 is the entry, and its words at +0 and +4 each go through func_800A804C and func_800A83E0, a
// further call, and then func_800A8564.
c.S0 = c.A0;
a.WriteU32(c.SP + 20, c.RA);
c.A0 = (uint)(a.ReadU32(c.S0 + 0));
c.RA = 2147904648u;
func_800A804C(c, m);
c.A0 = (uint)(a.ReadU32(c.S0 + 0));
c.RA = 2147904660u;
func_800A83E0(c, m);
c.A0 = c.S0;
c.RA = 2147904668u;
func_800684B4(c, m);
c.A0 = (uint)(a.ReadU32(c.S0 + 0));
c.RA = 2147904680u;
func_800A8564(c, m);
// func_800AF2A4 gets the word at +12 and -1. Its result, still in V0, is stored as the halfword at
// +8 that the teardown and func_800AE7D8 later read.
c.A0 = (uint)(a.ReadU32(c.S0 + 12));
c.A1 = 4294967295;
c.RA = 2147904692u;
func_800AF2A4(c, m);
c.A0 = (uint)(a.ReadU32(c.S0 + 4));
a.WriteU16(c.S0 + 8, (ushort)c.V0);
c.RA = 2147904704u;
func_800A804C(c, m);
c.A0 = (uint)(a.ReadU32(c.S0 + 4));
c.RA = 2147904716u;
func_800A83E0(c, m);
c.A0 = (uint)(a.ReadU32(c.S0 + 4));
c.RA = 2147904728u;
func_800A8648(c, m);
c.A1 = (uint)(short)(a.ReadU16(c.S0 + 8));
// The result of func_800A8648 becomes the first argument of func_800AE7D8, and the sign-extended
// halfword at +8 is its second.
c.A0 = c.V0;
c.RA = 2147904740u;
func_800AE7D8(c, m);
c.A0 = 1;
c.RA = 2147904748u;
func_800AE9A8(c, m);
c.A0 = (uint)(a.ReadU32(c.S0 + 4));
c.RA = 2147904760u;
func_800A8564(c, m);
c.RA = (uint)(a.ReadU32(c.SP + 20));
c.S0 = (uint)(a.ReadU32(c.SP + 16));
c.SP = unchecked(c.SP + 24);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066D08(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = unchecked(c.SP - 24);
a.WriteU32(c.SP + 16, c.RA);
c.RA = 2147904792u;
func_800AE708(c, m);
c.A0 = 5;
c.RA = 2147904800u;
func_800AE044(c, m);
// V1 counts from 23 down past zero, so 24 words are zeroed, from 1568 down to 1476 bytes past the
// base.
c.V1 = 23;
c.V0 = 2148466688;
c.V0 = unchecked(c.V0 + 1476);
c.V0 = unchecked(c.V0 + 92);
while(true) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
a.WriteU32(c.V0 + 0, 0);
c.V1 = unchecked(c.V1 - 1);
if((int)c.V1 < 0) break;
c.V0 = unchecked(c.V0 - 4);
}
c.V0 = unchecked(c.V0 - 4);
c.A0 = 0;
c.A1 = c.A0;
c.A2 = 1;
c.RA = 2147904848u;
func_800AF344(c, m);
c.A0 = 0;
c.A1 = 112;
c.A2 = c.A1;
c.RA = 2147904864u;
func_800AE898(c, m);
c.A0 = 127;
c.A2 = 80;
c.V1 = 64;
c.V0 = 2148466688;
c.V0 = c.V0 - 4532;
// The same values, 80 and 64, go to a fixed structure and to GP+1616 and GP+1636. The value at
// GP+1636 is then passed to func_8006DBD8.
a.WriteU16(c.V0 + 4, (ushort)c.A2);
a.WriteU16(c.V0 + 8, (ushort)c.V1);
c.V0 = 32767;
a.WriteU16(c.GP + 1616, (ushort)c.A2);
a.WriteU16(c.GP + 1636, (ushort)c.V1);
a.WriteU16(c.GP + 1620, (ushort)c.V0);
c.A1 = c.A0;
c.RA = 2147904916u;
func_800AE788(c, m);
c.A0 = (uint)(a.ReadU16(c.GP + 1636));
c.RA = 2147904928u;
func_8006DBD8(c, m);
// 40 words, from 1728 down to 1572 bytes past the base, are filled with pointers that step down by
// 108. Entry i therefore points 108 × i bytes past the first slot.
c.V1 = 39;
c.V0 = 2148466688;
c.V0 = unchecked(c.V0 + 1572);
c.A0 = unchecked(c.V0 + 156);
c.V0 = 2148466688;
c.V0 = c.V0 - 2972;
c.V0 = unchecked(c.V0 + 4212);
while(true) {
ZalriVel.Runtime.Interrupts.Poll(c, m);
a.WriteU32(c.A0 + 0, c.V0);
c.A0 = unchecked(c.A0 - 4);
c.V1 = unchecked(c.V1 - 1);
if((int)c.V1 < 0) break;
c.V0 = unchecked(c.V0 - 108);
}
c.V0 = unchecked(c.V0 - 108);
c.V0 = 2148466688;
c.V0 = unchecked(c.V0 + 1572);
c.V0 = unchecked(c.V0 + 160);
c.V1 = 2148466688;
// GP+1612 receives the location just past the 40-word table.
a.WriteU32(c.GP + 1612, c.V0);
c.V0 = unchecked(c.V1 - 3080);
// The structure's words at +0 and +4 are both set to point at the structure itself, +8 is set to
// -1 and +20 is cleared.
a.WriteU32(c.V1 - 3080, c.V0);
c.V1 = 4294967295;
a.WriteU32(c.V0 + 4, c.V0);
a.WriteU32(c.V0 + 8, c.V1);
a.WriteU32(c.V0 + 20, 0);
a.WriteU32(c.GP + 1640, 0);
a.WriteU32(c.GP + 1624, 0);
a.WriteU32(c.GP + 1632, 0);
a.WriteU32(c.GP + 1648, 0);
c.A0 = 1;
c.RA = 2147905044u;
func_800AEA64(c, m);
c.RA = (uint)(a.ReadU32(c.SP + 16));
c.V0 = 1;
// Setting GP+504 to 1 last marks the reset as done for func_80066950.
a.WriteU32(c.GP + 504, c.V0);
c.SP = unchecked(c.SP + 24);
}
}
