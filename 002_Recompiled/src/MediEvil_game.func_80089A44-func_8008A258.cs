/*
 * func_80089A44 fills the record at R[144] (R being the word at 0x1f800000+164) from R's fields,
 * scratch vectors at 0x800f18c4..0x800f18fc and several helper calls, then sets up R[140], picks a
 * mode for func_80046D74 and resets a few bytes. func_8008A0E0 maps byte R+92 through a jump table
 * to one of four handlers, which call func_8004E730, func_8008A910 and func_80048548 depending on
 * bits of the halfword at R[144]'s first word. All state moves through CpuContext registers and
 * PSMemory. func_8008A148, func_8008A1D8 and func_8008A258 repeat three of those handlers and
 * depend on func_8008A0E0's frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
public static partial class MediEvil_game {
/// <summary>
/// Uses a 48-byte frame saving RA and S0–S6 at SP+16..44. S1 = R[144] is the record filled, S6 =
/// R[12], S5 = R[8], S3 = S6+48. R is reloaded after each call rather than kept in a register.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80089A44(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP -= 48u;
c.V1 = 0xc0000u;
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V1 |= 0x5c10u;
a.WriteU32(c.SP + 44u, c.RA);
a.WriteU32(c.SP + 40u, c.S6);
a.WriteU32(c.SP + 36u, c.S5);
a.WriteU32(c.SP + 32u, c.S4);
a.WriteU32(c.SP + 28u, c.S3);
a.WriteU32(c.SP + 24u, c.S2);
a.WriteU32(c.SP + 20u, c.S1);
a.WriteU32(c.SP + 16u, c.S0);
c.S1 = a.ReadU32(c.V0 + 144u);
c.S6 = a.ReadU32(c.V0 + 12u);
c.S5 = a.ReadU32(c.V0 + 8u);
c.S3 = c.S6 + 48u;
// The record's first word points at S6+48 and its second holds 0xC5C10, which is later copied to
// R[140]+48.
a.WriteU32(c.S1 + 0u, c.S3);
a.WriteU32(c.S1 + 4u, c.V1);
c.RA = 0x80089a94u;
func_80047FC8(c, m);
c.A0 = 1u;
c.A1 = c.A0;
c.RA = 0x80089aa0u;
func_80046D74(c, m);
// S1+76 gets 0x222222 and S1+80 is cleared. Bytes R[12]+16..18 are each multiplied by 16 into
// halfwords S1+84..88, e.g. 0x20 gives 0x200. func_800A7A3C then gets A0 = S1+84 and A1 = R+16.
c.V0 = 0x220000u;
c.A1 = 0x1f800000u;
c.A1 = a.ReadU32(c.A1 + 164u);
c.V0 |= 0x2222u;
a.WriteU32(c.S1 + 76u, c.V0);
a.WriteU32(c.S1 + 80u, 0u);
c.V0 = a.ReadU32(c.A1 + 12u);
c.V0 = a.ReadU8(c.V0 + 16u);
c.V0 <<= 4;
a.WriteU16(c.S1 + 84u, (ushort)(c.V0));
c.V0 = a.ReadU32(c.A1 + 12u);
c.V0 = a.ReadU8(c.V0 + 17u);
c.V0 <<= 4;
a.WriteU16(c.S1 + 86u, (ushort)(c.V0));
c.V0 = a.ReadU32(c.A1 + 12u);
c.A0 = c.S1 + 84u;
c.V0 = a.ReadU8(c.V0 + 18u);
c.A1 = c.A1 + 16u;
c.V0 <<= 4;
a.WriteU16(c.S1 + 88u, (ushort)(c.V0));
c.RA = 0x80089b04u;
func_800A7A3C(c, m);
c.A0 = 0x1f800000u;
c.A0 = a.ReadU32(c.A0 + 164u);
// Each word at 0x800f18c4, +4 and +8 is a signed halfword R+20/26/32 times the unsigned halfword
// S3+4, shifted right 12 with sign; e.g. 4096 × 100 gives 100. These are summed into S1 below and
// overwritten near the end.
c.V0 = a.ReadU16(c.S3 + 4u);
c.V1 = (uint)((int)(short)a.ReadU16(c.A0 + 20u));
long i = ((long)((int)(c.V1)) * (int)(c.V0));
c.LO = (uint)i;
c.HI = (uint)(i >> 32);
c.S4 = 0x800f0000u;
c.T0 = c.LO;
c.V0 = (uint)(((int)(c.T0)) >> 12);
a.WriteU32(c.S4 + 0x18c4u, c.V0);
c.V1 = (uint)((int)(short)a.ReadU16(c.A0 + 26u));
c.V0 = a.ReadU16(c.S3 + 4u);
long p = ((long)((int)(c.V1)) * (int)(c.V0));
c.LO = (uint)p;
c.HI = (uint)(p >> 32);
c.S2 = c.S4 + 0x18c4u;
c.T0 = c.LO;
c.V0 = (uint)(((int)(c.T0)) >> 12);
a.WriteU32(c.S2 + 4u, c.V0);
c.V1 = (uint)((int)(short)a.ReadU16(c.A0 + 32u));
c.V0 = a.ReadU16(c.S3 + 4u);
long w = ((long)((int)(c.V1)) * (int)(c.V0));
c.LO = (uint)w;
c.HI = (uint)(w >> 32);
c.T0 = c.LO;
c.V0 = (uint)(((int)(c.T0)) >> 12);
a.WriteU32(c.S2 + 8u, c.V0);
// Bits 3–4 of S6+48 choose the blocks. The first runs unless the masked value is 8, and the second
// runs unless it is 0. So 0 runs only the first, 8 only the second, and 16 or 24 run both.
c.V0 = a.ReadU16(c.S6 + 48u);
c.V1 = 8u;
c.V0 &= 24u;
if (c.V0 == c.V1) {
c.S0 = 0x800f0000u;
} else {
// Writes the halfwords (0, 0x400, 0) at GP+1968. It then calls func_800A7A3C with 0x800edd84 and
// 0x800f18d4, and func_800A4E3C with 0x800f18d4, R+16 and S1+8. S1+28..36 become R[36..44] plus
// the three scaled words.
c.S0 = 0x800f0000u;
c.A0 = 0x800f0000u;
c.A0 -= 8828u;
c.S0 += 6356u;
c.V0 = 0x400u;
a.WriteU16(c.GP + 1968u, (ushort)(0u));
a.WriteU16(c.GP + 1970u, (ushort)(c.V0));
a.WriteU16(c.GP + 1972u, (ushort)(0u));
c.A1 = c.S0;
c.RA = 0x80089ba0u;
func_800A7A3C(c, m);
c.A0 = c.S0;
c.A1 = 0x1f800000u;
c.A1 = a.ReadU32(c.A1 + 164u);
c.A2 = c.S1 + 8u;
c.A1 = c.A1 + 16u;
c.RA = 0x80089bb8u;
func_800A4E3C(c, m);
c.A0 = 0x1f800000u;
c.A0 = a.ReadU32(c.A0 + 164u);
c.V1 = a.ReadU32(c.S4 + 0x18c4u);
c.V0 = a.ReadU32(c.A0 + 36u);
c.V0 += c.V1;
a.WriteU32(c.S1 + 28u, c.V0);
c.V0 = a.ReadU32(c.A0 + 40u);
c.V1 = a.ReadU32(c.S2 + 4u);
c.V0 += c.V1;
a.WriteU32(c.S1 + 32u, c.V0);
c.V0 = a.ReadU32(c.A0 + 44u);
c.V1 = a.ReadU32(c.S2 + 8u);
c.V0 += c.V1;
a.WriteU32(c.S1 + 36u, c.V0);
}
c.V0 = a.ReadU16(c.S6 + 48u);
c.V0 &= 24u;
if (c.V0 == 0u) {
c.S0 = 0x800f0000u;
} else {
// Same steps with 0xFC00 as the middle halfword, the low 16 bits of -0x400. Output goes to S1+40
// and the sums to S1+60..68.
c.S0 = 0x800f0000u;
c.A0 = 0x800f0000u;
c.A0 -= 8828u;
c.S0 += 6356u;
c.V0 = 0xfffffc00u;
a.WriteU16(c.GP + 1968u, (ushort)(0u));
a.WriteU16(c.GP + 1970u, (ushort)(c.V0));
a.WriteU16(c.GP + 1972u, (ushort)(0u));
c.A1 = c.S0;
c.RA = 0x80089c34u;
func_800A7A3C(c, m);
c.A0 = c.S0;
c.A1 = 0x1f800000u;
c.A1 = a.ReadU32(c.A1 + 164u);
c.A2 = c.S1 + 40u;
c.A1 = c.A1 + 16u;
c.RA = 0x80089c4cu;
func_800A4E3C(c, m);
c.A0 = 0x1f800000u;
c.A0 = a.ReadU32(c.A0 + 164u);
c.V1 = a.ReadU32(c.S4 + 0x18c4u);
c.V0 = a.ReadU32(c.A0 + 36u);
c.V0 += c.V1;
a.WriteU32(c.S1 + 60u, c.V0);
c.V0 = a.ReadU32(c.A0 + 40u);
c.V1 = a.ReadU32(c.S2 + 4u);
c.V0 += c.V1;
a.WriteU32(c.S1 + 64u, c.V0);
c.V0 = a.ReadU32(c.A0 + 44u);
c.V1 = a.ReadU32(c.S2 + 8u);
c.V0 += c.V1;
a.WriteU32(c.S1 + 68u, c.V0);
}
// Copies the 18 bytes R+16..R+33 (four words and a halfword) to S1+92..109.
c.A2 = 0x1f800000u;
c.A2 = a.ReadU32(c.A2 + 164u);
c.V0 = a.ReadU32(c.A2 + 16u);
a.WriteU32(c.S1 + 92u, c.V0);
c.V0 = a.ReadU32(c.A2 + 20u);
a.WriteU32(c.S1 + 96u, c.V0);
c.V0 = a.ReadU32(c.A2 + 24u);
a.WriteU32(c.S1 + 100u, c.V0);
c.V0 = a.ReadU32(c.A2 + 28u);
a.WriteU32(c.S1 + 104u, c.V0);
c.V0 = a.ReadU16(c.A2 + 32u);
a.WriteU16(c.S1 + 108u, (ushort)(c.V0));
// P = R[140] gets 0 at +40, +44 and +68, the S1+4 word at +48, 0xF424 at +52, a packed table pair
// at +56, S5's halfword +98 ORed with 0x8100000 at +60, and S5's byte +90 at +64.
c.V0 = a.ReadU32(c.A2 + 140u);
a.WriteU32(c.V0 + 40u, 0u);
c.V0 = a.ReadU32(c.A2 + 140u);
c.A1 = 0x800e0000u;
a.WriteU32(c.V0 + 44u, 0u);
c.V1 = a.ReadU32(c.A2 + 140u);
c.V0 = a.ReadU32(c.S1 + 4u);
c.A1 += 4576u;
a.WriteU32(c.V1 + 48u, c.V0);
c.V1 = a.ReadU32(c.A2 + 140u);
c.V0 = 0xf424u;
a.WriteU32(c.V1 + 52u, c.V0);
// The halfword table at 0x800e11e0 is indexed by (h<<1)&0x3FFC, which drops bit 0 of h and keeps
// 13 bits; e.g. h = 5 gives byte offset 8. The S5+96 entry fills the high half and the S5+94 entry
// the low half.
c.V1 = a.ReadU16(c.S5 + 94u);
c.V0 = a.ReadU16(c.S5 + 96u);
c.V1 <<= 1;
c.V1 &= 16380u;
c.V0 <<= 1;
c.V0 &= 16380u;
c.V0 += c.A1;
c.V1 += c.A1;
c.A0 = a.ReadU16(c.V0 + 0u);
c.V0 = a.ReadU16(c.V1 + 0u);
c.V1 = a.ReadU32(c.A2 + 140u);
c.A0 <<= 16;
c.V0 |= c.A0;
c.A0 = 0x8100000u;
a.WriteU32(c.V1 + 56u, c.V0);
c.V0 = a.ReadU16(c.S5 + 98u);
c.V1 = a.ReadU32(c.A2 + 140u);
c.V0 |= c.A0;
a.WriteU32(c.V1 + 60u, c.V0);
c.V1 = a.ReadU32(c.A2 + 140u);
c.V0 = a.ReadU8(c.S5 + 90u);
a.WriteU32(c.V1 + 64u, c.V0);
c.V0 = a.ReadU32(c.A2 + 140u);
a.WriteU32(c.V0 + 68u, 0u);
// S1+72 is 1 when bit 1 of S6+48 is clear and 0 when it is set.
c.V0 = a.ReadU16(c.S6 + 48u);
c.V0 &= 2u;
if (c.V0 == 0u) {
c.V0 = 1u;
a.WriteU32(c.S1 + 72u, c.V0);
} else {
c.V0 = 1u;
a.WriteU32(c.S1 + 72u, 0u);
}
// The word at R[8]+176 is used as is when it is at most 0xFFFF. A larger value is treated as an
// address, and the halfword at that address plus 8 × byte R[12]+6 is read instead.
c.V1 = 0x1f800000u;
c.V1 = a.ReadU32(c.V1 + 164u);
c.V0 = a.ReadU32(c.V1 + 8u);
c.A0 = a.ReadU32(c.V0 + 176u);
c.V0 = 0xffffu;
c.V0 = c.V0 < c.A0 ? 1u : 0u;
if (c.V0 != 0u) {
c.V0 = a.ReadU32(c.V1 + 12u);
c.V0 = a.ReadU8(c.V0 + 6u);
c.V0 <<= 3;
c.V0 += c.A0;
c.A0 = a.ReadU16(c.V0 + 0u);
}
// func_800A8648's result goes to func_8009A2C0 with A1 = 0x800f18f4, and the three signed words
// there are reduced to their maximum.
c.S2 = 0x800f0000u;
c.RA = 0x80089de0u;
func_800A8648(c, m);
c.A0 = c.V0;
c.S0 = c.S2 + 6388u;
c.A1 = c.S0;
c.RA = 0x80089df0u;
func_8009A2C0(c, m);
c.V1 = a.ReadU32(c.S0 + 8u);
c.A0 = a.ReadU32(c.S0 + 4u);
c.A1 = 0x1f800000u;
c.A1 = a.ReadU32(c.A1 + 164u);
c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
c.A2 = a.ReadU32(c.A1 + 8u);
if (c.V0 != 0u) {
c.V1 = c.A0;
}
c.A0 = a.ReadU32(c.S2 + 6388u);
c.V0 = (int)c.V1 < (int)c.A0 ? 1u : 0u;
if (c.V0 != 0u) {
c.V1 = c.A0;
}
// R[8]+84 gets that maximum, then adds half of it (logical shift), then becomes the low 32 bits of
// its square; e.g. 20 → 30 → 900.
a.WriteU32(c.A2 + 84u, c.V1);
c.A0 = a.ReadU32(c.A1 + 8u);
c.V0 = a.ReadU32(c.A0 + 84u);
c.V1 = c.V0 >> 1;
c.V0 += c.V1;
a.WriteU32(c.A0 + 84u, c.V0);
c.V1 = a.ReadU32(c.A1 + 8u);
c.V0 = a.ReadU32(c.V1 + 84u);
long j = ((long)((int)(c.V0)) * (int)(c.V0));
c.LO = (uint)j;
c.HI = (uint)(j >> 32);
c.T0 = c.LO;
a.WriteU32(c.V1 + 84u, c.T0);
// With bit 9 of S3's flags set, S1+124 gets the low 16 bits of 0.75 × the word at 0x800f18f8,
// sign-extended and times 64; e.g. 100 → 75 → 4800. Shifting left 16 and then right 10 is exact,
// so the +1023 never changes the result.
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 &= 512u;
if (c.V0 != 0u) {
c.V0 = a.ReadU32(c.S0 + 4u);
c.V1 = (uint)((int)c.V0 >> 1);
c.V0 = (uint)((int)c.V0 >> 2);
c.V1 += c.V0;
c.V0 = c.V1 << 16;
if ((int)c.V0 < 0) {
c.V0 += 1023u;
}
c.V0 = (uint)((int)c.V0 >> 10);
a.WriteU32(c.S1 + 124u, c.V0);
}
// setMode stays true if bit 9 of R[12]+40 is set, if func_8008A884 returns 1, or if func_800713CC
// is nonzero for the word R[12]+0. Otherwise it is true only when S3's bit 8 is set and
// func_800713CC is nonzero for the halfword S3+8.
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V0 = a.ReadU32(c.V0 + 12u);
c.V0 = a.ReadU32(c.V0 + 40u);
c.V0 &= 512u;
bool setMode = true;
if (c.V0 == 0u) {
c.RA = 0x80089ed8u;
func_8008A884(c, m);
c.V1 = 1u;
if (c.V0 != c.V1) {
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V0 = a.ReadU32(c.V0 + 12u);
c.A0 = a.ReadU32(c.V0 + 0u);
c.RA = 0x80089f04u;
func_800713CC(c, m);
if (c.V0 == 0u) {
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 &= 256u;
if (c.V0 == 0u) {
setMode = false;
} else {
c.A0 = a.ReadU16(c.S3 + 8u);
c.RA = 0x80089f2cu;
func_800713CC(c, m);
if (c.V0 == 0u) {
setMode = false;
}
}
}
}
}
if (setMode) {
// func_80046D74 gets (3, 1) when bit 0 of S3's flags is clear. Otherwise it gets (5, 1) and bit 9
// of R[12]+40 is set, so later runs skip the checks above while that bit stays set.
c.V0 = a.ReadU16(c.S3 + 0u);
c.V0 &= 1u;
if (c.V0 == 0u) {
c.A0 = 5u;
c.A0 = 3u;
c.A1 = 1u;
} else {
c.A0 = 5u;
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V1 = a.ReadU32(c.V0 + 12u);
c.V0 = a.ReadU32(c.V1 + 40u);
c.A1 = 1u;
c.V0 |= 512u;
a.WriteU32(c.V1 + 40u, c.V0);
}
c.RA = 0x80089f80u;
func_80046D74(c, m);
}
// The word at R[112]+4 is passed to func_8003BAF0, then bytes 20–22 of what it points to are set
// to 0x80, and bit 1 of halfword +10 in the record at R[112]+0 is cleared.
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V0 = a.ReadU32(c.V0 + 112u);
c.A0 = a.ReadU32(c.V0 + 4u);
c.RA = 0x80089fa0u;
func_8003BAF0(c, m);
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V0 = a.ReadU32(c.V0 + 112u);
c.V0 = a.ReadU32(c.V0 + 4u);
c.V1 = 0x80u;
a.WriteU8(c.V0 + 20u, (byte)(c.V1));
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V0 = a.ReadU32(c.V0 + 112u);
c.V0 = a.ReadU32(c.V0 + 4u);
a.WriteU8(c.V0 + 21u, (byte)(c.V1));
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V0 = a.ReadU32(c.V0 + 112u);
c.V0 = a.ReadU32(c.V0 + 4u);
a.WriteU8(c.V0 + 22u, (byte)(c.V1));
c.A3 = 0x1f800000u;
c.A3 = a.ReadU32(c.A3 + 164u);
c.V0 = a.ReadU32(c.A3 + 112u);
c.V1 = a.ReadU32(c.V0 + 0u);
c.V0 = a.ReadU16(c.V1 + 10u);
c.V0 &= 65533u;
a.WriteU16(c.V1 + 10u, (ushort)(c.V0));
// Recomputes 0x800f18c4..+8 as R[36+4i] plus (signed halfword R[20+6i] × K) >> 13, where K is the
// word at 0x800f18fc written by func_8009A2C0; e.g. 4096 × 200 >> 13 = 100.
c.V0 = 0x800f0000u;
c.V1 = (uint)((int)(short)a.ReadU16(c.A3 + 20u));
c.A0 = a.ReadU32(c.V0 + 6396u);
long h = ((long)((int)(c.V1)) * (int)(c.A0));
c.LO = (uint)h;
c.HI = (uint)(h >> 32);
c.A1 = 0x800f0000u;
c.V0 = a.ReadU32(c.A3 + 36u);
c.T0 = c.LO;
c.V1 = (uint)(((int)(c.T0)) >> 13);
c.V0 += c.V1;
a.WriteU32(c.A1 + 0x18c4u, c.V0);
c.V0 = (uint)((int)(short)a.ReadU16(c.A3 + 26u));
long q = ((long)((int)(c.V0)) * (int)(c.A0));
c.LO = (uint)q;
c.HI = (uint)(q >> 32);
c.A1 += 6340u;
c.V0 = a.ReadU32(c.A3 + 40u);
c.T0 = c.LO;
c.V1 = (uint)(((int)(c.T0)) >> 13);
c.V0 += c.V1;
a.WriteU32(c.A1 + 4u, c.V0);
c.V0 = (uint)((int)(short)a.ReadU16(c.A3 + 32u));
long u = ((long)((int)(c.V0)) * (int)(c.A0));
c.LO = (uint)u;
c.HI = (uint)(u >> 32);
c.A0 = 0u;
c.A2 = c.A0;
c.V0 = a.ReadU32(c.A3 + 44u);
c.T0 = c.LO;
c.V1 = (uint)(((int)(c.T0)) >> 13);
c.V0 += c.V1;
a.WriteU32(c.A1 + 8u, c.V0);
// func_800361B4 gets A0 = A2 = 0 and A1 = 0x800f18c4, and a nonzero result is passed to
// func_8004B30C.
c.RA = 0x8008a0a8u;
func_800361B4(c, m);
if (c.V0 != 0u) {
c.A0 = c.V0;
c.RA = 0x8008a0b8u;
func_8004B30C(c, m);
}
c.RA = a.ReadU32(c.SP + 44u);
c.S6 = a.ReadU32(c.SP + 40u);
c.S5 = a.ReadU32(c.SP + 36u);
c.S4 = a.ReadU32(c.SP + 32u);
c.S3 = a.ReadU32(c.SP + 28u);
c.S2 = a.ReadU32(c.SP + 24u);
c.S1 = a.ReadU32(c.SP + 20u);
c.S0 = a.ReadU32(c.SP + 16u);
c.SP += 48u;
return;
}
/// <summary>
/// Uses a 32-byte frame saving RA, S1 and S0. S1 = R[144] and S0 is its first word, whose flags at
/// +0, halfword +10 and byte +12 the cases read. Bit 4 of R[80] is cleared on entry.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8008A0E0(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP -= 32u;
c.A0 = 0x1f800000u;
c.A0 = a.ReadU32(c.A0 + 164u);
c.A1 = 0xffffffefu;
a.WriteU32(c.SP + 24u, c.RA);
a.WriteU32(c.SP + 20u, c.S1);
a.WriteU32(c.SP + 16u, c.S0);
c.S1 = a.ReadU32(c.A0 + 144u);
c.V0 = a.ReadU32(c.A0 + 80u);
// The selector is byte R+92 minus 1, sign-extended. The unsigned test < 5 admits bytes 1 to 5,
// while byte 0 becomes -1 and goes straight to the epilogue.
c.V1 = a.ReadU8(c.A0 + 92u);
c.V0 &= c.A1;
c.V1 -= 1u;
c.V1 <<= 24;
c.S0 = a.ReadU32(c.S1 + 0u);
c.V1 = (uint)(((int)(c.V1)) >> 24);
a.WriteU32(c.A0 + 80u, c.V0);
c.V0 = c.V1 < 5u ? 1u : 0u;
if (c.V0 == 0u) {
c.V0 = 0x800c0000u;
} else {
// A handler address is loaded from the table at 0x800c68d8 and switched on. Four addresses have
// bodies here; any other goes to Dispatcher.Call, and this method then returns without its own
// epilogue.
c.V0 = 0x800c0000u;
c.V0 += 26840u;
c.V1 <<= 2;
c.V1 += c.V0;
c.V0 = a.ReadU32(c.V1 + 0u);
switch (c.V0) {
case 0x8008a148u:
// Each case starts alike: when bit 11 of S0's flags is set, func_8004E730 gets S0's halfword +10,
// 49152 and a third argument of 1 here, or 0 in the other cases.
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 1u;
c.RA = 0x8008a168u;
func_8004E730(c, m);
}
// Clears S1+80 before func_8008A910, then sets bit 4 of R[80] again if bit 5 of halfword +78 in
// the record at R[124]+4 is clear.
a.WriteU32(c.S1 + 80u, 0u);
c.RA = 0x8008a170u;
func_8008A910(c, m);
c.V1 = 0x1f800000u;
c.V1 = a.ReadU32(c.V1 + 164u);
c.V0 = a.ReadU32(c.V1 + 124u);
c.V0 = a.ReadU32(c.V0 + 4u);
c.V0 = a.ReadU16(c.V0 + 78u);
c.V0 &= 32u;
if (c.V0 == 0u) {
c.V0 = a.ReadU32(c.V1 + 80u);
c.V0 |= 16u;
a.WriteU32(c.V1 + 80u, c.V0);
}
// Without bit 9 of S0's flags, byte +12 indexes the byte table at 0x800ed98c, and that entry goes
// to func_80048548 with A1 = 1.
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 512u;
if (c.V0 == 0u) {
c.V0 = a.ReadU8(c.S0 + 12u);
c.V1 = 0x800f0000u;
c.V1 -= 9844u;
c.V0 += c.V1;
c.A0 = a.ReadU8(c.V0 + 0u);
c.A1 = 1u;
c.RA = 0x8008a2dcu;
func_80048548(c, m);
}
break;
case 0x8008a1d8u:
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 0u;
c.RA = 0x8008a1f8u;
func_8004E730(c, m);
}
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 1u;
// Bit 0 of S0's flags sets bit 9 of R[12]+40, the same bit func_80089A44 tests.
if (c.V0 != 0u) {
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V1 = a.ReadU32(c.V0 + 12u);
c.V0 = a.ReadU32(c.V1 + 40u);
c.V0 |= 512u;
a.WriteU32(c.V1 + 40u, c.V0);
}
// func_80048548 always runs here, getting 235 with bit 9 set or else the byte at 0x800ed984 + S0's
// byte +12. Case 0x8008a28c uses 0x800ed988, so the three tables start four bytes apart.
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 512u;
if (c.V0 != 0u) {
c.A0 = 235u;
} else {
c.A0 = 235u;
c.V0 = a.ReadU8(c.S0 + 12u);
c.V1 = 0x800f0000u;
c.V1 -= 9852u;
c.V0 += c.V1;
c.A0 = a.ReadU8(c.V0 + 0u);
}
c.A1 = 1u;
c.RA = 0x8008a2dcu;
func_80048548(c, m);
break;
case 0x8008a258u:
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 0u;
c.RA = 0x8008a278u;
func_8004E730(c, m);
}
// Sets S1+80 to 0x4000000 rather than clearing it before func_8008A910.
c.V0 = 0x4000000u;
a.WriteU32(c.S1 + 80u, c.V0);
c.RA = 0x8008a284u;
func_8008A910(c, m);
break;
case 0x8008a28cu:
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 0u;
c.RA = 0x8008a2acu;
func_8004E730(c, m);
}
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 512u;
if (c.V0 != 0u) {
c.A0 = 235u;
} else {
c.A0 = 235u;
c.V0 = a.ReadU8(c.S0 + 12u);
c.V1 = 0x800f0000u;
c.V1 -= 9848u;
c.V0 += c.V1;
c.A0 = a.ReadU8(c.V0 + 0u);
}
c.A1 = 1u;
c.RA = 0x8008a2dcu;
func_80048548(c, m);
break;
default:
ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
return;
}
}
c.RA = a.ReadU32(c.SP + 24u);
c.S1 = a.ReadU32(c.SP + 20u);
c.S0 = a.ReadU32(c.SP + 16u);
c.SP += 32u;
return;
}
/// <summary>
/// Same body as case 0x8008a148 of func_8008A0E0. It reads S0 and S1 without setting them and ends
/// with that method's epilogue, so it only works when entered with that 32-byte frame and those
/// registers in place.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8008A148(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 1u;
c.RA = 0x8008a168u;
func_8004E730(c, m);
}
a.WriteU32(c.S1 + 80u, 0u);
c.RA = 0x8008a170u;
func_8008A910(c, m);
c.V1 = 0x1f800000u;
c.V1 = a.ReadU32(c.V1 + 164u);
c.V0 = a.ReadU32(c.V1 + 124u);
c.V0 = a.ReadU32(c.V0 + 4u);
c.V0 = a.ReadU16(c.V0 + 78u);
c.V0 &= 32u;
if (c.V0 == 0u) {
c.V0 = a.ReadU32(c.V1 + 80u);
c.V0 |= 16u;
a.WriteU32(c.V1 + 80u, c.V0);
}
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 512u;
if (c.V0 == 0u) {
c.V0 = a.ReadU8(c.S0 + 12u);
c.V1 = 0x800f0000u;
c.V1 -= 9844u;
c.V0 += c.V1;
c.A0 = a.ReadU8(c.V0 + 0u);
c.A1 = 1u;
c.RA = 0x8008a2dcu;
func_80048548(c, m);
}
// Pops the 32-byte frame pushed by func_8008A0E0, not one of its own.
c.RA = a.ReadU32(c.SP + 24u);
c.S1 = a.ReadU32(c.SP + 20u);
c.S0 = a.ReadU32(c.SP + 16u);
c.SP += 32u;
return;
}
/// <summary>
/// Same as case 0x8008a1d8 of func_8008A0E0, and equally dependent on its S0, S1 and 32-byte frame
/// being in place.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8008A1D8(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 0u;
c.RA = 0x8008a1f8u;
func_8004E730(c, m);
}
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 1u;
if (c.V0 != 0u) {
c.V0 = 0x1f800000u;
c.V0 = a.ReadU32(c.V0 + 164u);
c.V1 = a.ReadU32(c.V0 + 12u);
c.V0 = a.ReadU32(c.V1 + 40u);
c.V0 |= 512u;
a.WriteU32(c.V1 + 40u, c.V0);
}
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 512u;
if (c.V0 != 0u) {
c.A0 = 235u;
} else {
c.A0 = 235u;
c.V0 = a.ReadU8(c.S0 + 12u);
c.V1 = 0x800f0000u;
c.V1 -= 9852u;
c.V0 += c.V1;
c.A0 = a.ReadU8(c.V0 + 0u);
}
c.A1 = 1u;
c.RA = 0x8008a2dcu;
func_80048548(c, m);
c.RA = a.ReadU32(c.SP + 24u);
c.S1 = a.ReadU32(c.SP + 20u);
c.S0 = a.ReadU32(c.SP + 16u);
c.SP += 32u;
return;
}
/// <summary>
/// Same as case 0x8008a258 of func_8008A0E0, with the same dependence on its registers and frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8008A258(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.V0 = a.ReadU16(c.S0 + 0u);
c.V0 &= 2048u;
if (c.V0 == 0u) {
c.A1 = 49152u;
} else {
c.A1 = 49152u;
c.A0 = a.ReadU16(c.S0 + 10u);
c.A2 = 0u;
c.RA = 0x8008a278u;
func_8004E730(c, m);
}
c.V0 = 0x4000000u;
a.WriteU32(c.S1 + 80u, c.V0);
c.RA = 0x8008a284u;
func_8008A910(c, m);
c.RA = a.ReadU32(c.SP + 24u);
c.S1 = a.ReadU32(c.SP + 20u);
c.S0 = a.ReadU32(c.SP + 16u);
c.SP += 32u;
return;
}
}
}
