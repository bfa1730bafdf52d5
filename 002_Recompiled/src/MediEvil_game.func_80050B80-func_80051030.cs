/*
 * Builds four rectangle corners from a record's half-sizes, puts them through two matrix
 * transforms, picks one corner on each side of x = 0 and writes two adjusted points to
 * caller-supplied vectors. func_80051030 sizes one buffer from a record chosen by a global index.
 * It splits that buffer into regions whose pointers go into a global control block, then calls
 * three setup routines in order. Both methods save the S registers and RA in their frame and
 * restore them before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80050B80(CpuContext c, IMemory m)
{
PSMemory r = (PSMemory)m;
// With a 320-byte frame, the caller's fifth and sixth arguments sit at SP+336 and SP+340; they
// become S5 and S6, the output vector pointers.
c.SP = c.SP - 320u;
r.WriteU32(c.SP+292, c.S1);
c.S1 = c.A0;
r.WriteU32(c.SP+288, c.S0);
c.S0 = c.A1;
r.WriteU32(c.SP+300, c.S3);
c.S3 = c.A2;
r.WriteU32(c.SP+304, c.S4);
c.S4 = c.A3;
r.WriteU32(c.SP+308, c.S5);
c.S5 = r.ReadU32(c.SP+336);
c.A0 = c.S3;
r.WriteU32(c.SP+312, c.S6);
c.S6 = r.ReadU32(c.SP+340);
c.A1 = c.SP+16;
r.WriteU32(c.SP+316, c.RA);
r.WriteU32(c.SP+296, c.S2);
/* jal 0x800A45E8 */
c.RA = 0x80050BC8;
// func_800A45E8 gets the A2 record and fills a matrix at SP+16, which the corner loop uses.
func_800A45E8(c, m);
c.V0 = r.ReadU16(c.S3+34);
/* nop */
r.WriteU32(c.SP+52, 0);
// Corners at SP+48, stride 16, from the u16 values w at +34 and h at +38: (-w,0,-h), (w,0,-h),
// (w,0,h), (-w,0,h). The 0u - v negation wraps, so w = 10 gives 0xFFFFFFF6, read as -10.
c.V0 = 0u - c.V0;
r.WriteU32(c.SP+48, c.V0);
c.V0 = r.ReadU16(c.S3+38);
c.V0 = 0u - c.V0;
r.WriteU32(c.SP+56, c.V0);
c.V0 = r.ReadU16(c.S3+34);
/* nop */
r.WriteU32(c.SP+68, 0);
r.WriteU32(c.SP+64, c.V0);
c.V0 = r.ReadU16(c.S3+38);
c.V0 = 0u - c.V0;
r.WriteU32(c.SP+72, c.V0);
c.V0 = r.ReadU16(c.S3+34);
/* nop */
r.WriteU32(c.SP+84, 0);
r.WriteU32(c.SP+80, c.V0);
c.V0 = r.ReadU16(c.S3+38);
r.WriteU32(c.SP+88, c.V0);
c.V0 = r.ReadU16(c.S3+34);
/* nop */
r.WriteU32(c.SP+100, 0);
c.V0 = 0u - c.V0;
r.WriteU32(c.SP+96, c.V0);
c.V0 = r.ReadU16(c.S3+38);
r.WriteU32(c.SP+104, c.V0);
// Copies the A1 vector to SP+208 with y zeroed; func_800A4B9C rewrites it in place because both
// arguments point there.
c.V0 = r.ReadU32(c.S0);
r.WriteU32(c.SP+208, c.V0);
c.V0 = r.ReadU32(c.S0+4);
c.A0 = c.SP+208;
r.WriteU32(c.SP+212, c.V0);
c.V0 = r.ReadU32(c.S0+8);
c.A1 = c.A0;
r.WriteU32(c.SP+212, 0);
r.WriteU32(c.SP+216, c.V0);
/* jal 0x800A4B9C */
c.RA = 0x80050C64;
func_800A4B9C(c, m);
c.V0 = r.ReadU16(c.SP+208);
c.V1 = r.ReadU16(c.SP+216);
// Halfword matrix at SP+176 built from that x and z, with rows (z,0,-x), (0,0,0), (x,0,z); its
// translation at SP+196 is the A0 vector.
r.WriteU16(c.SP+190, (ushort)0);
r.WriteU16(c.SP+182, (ushort)0);
r.WriteU16(c.SP+184, (ushort)0);
r.WriteU16(c.SP+186, (ushort)0);
r.WriteU16(c.SP+178, (ushort)0);
r.WriteU16(c.SP+188, (ushort)c.V0);
c.V0 = 0u - c.V0;
r.WriteU16(c.SP+192, (ushort)c.V1);
r.WriteU16(c.SP+176, (ushort)c.V1);
r.WriteU16(c.SP+180, (ushort)c.V0);
c.V0 = r.ReadU32(c.S1);
r.WriteU32(c.SP+196, c.V0);
c.V0 = r.ReadU32(c.S1+4);
c.S0 = 0u;
r.WriteU32(c.SP+200, c.V0);
c.V0 = r.ReadU32(c.S1+8);
c.S1 = c.SP+48;
r.WriteU32(c.SP+204, c.V0);
c.A0 = c.SP+16;
// Per corner: transform by the SP+16 matrix, add the record's vector at +20..+28, store the
// difference from the A0 vector at SP+112 + i*16, then transform that copy by the SP+176 matrix.
while (true)
{
    Interrupts.Poll(c, m);
c.A1 = c.S1;
c.A2 = c.S1;
/* jal 0x800A65F8 */
c.RA = 0x80050CC8;
func_800A65F8(c, m);
c.A1 = c.S0 << 4;
c.A3 = c.SP+16;
c.A3 = c.A1+c.A3;
c.V0 = r.ReadU32(c.A3+32);
c.V1 = r.ReadU32(c.S3+20);
c.A0 = c.SP+176;
c.V0 = c.V0+c.V1;
r.WriteU32(c.A3+32, c.V0);
c.V0 = r.ReadU32(c.A3+36);
c.V1 = r.ReadU32(c.S3+24);
c.S2 = c.SP+112;
c.V0 = c.V0+c.V1;
r.WriteU32(c.A3+36, c.V0);
c.V0 = r.ReadU32(c.A3+40);
c.V1 = r.ReadU32(c.S3+28);
c.A1 = c.S2+c.A1;
c.V0 = c.V0+c.V1;
r.WriteU32(c.A3+40, c.V0);
c.V0 = r.ReadU32(c.A3+32);
c.V1 = r.ReadU32(c.SP+196);
c.A2 = c.A1;
c.V0 = c.V0-c.V1;
r.WriteU32(c.A3+96, c.V0);
c.V0 = r.ReadU32(c.A3+36);
c.V1 = r.ReadU32(c.SP+200);
c.S1 = c.S1+16;
c.V0 = c.V0-c.V1;
r.WriteU32(c.A3+100, c.V0);
c.V0 = r.ReadU32(c.A3+40);
c.V1 = r.ReadU32(c.SP+204);
c.S0 = c.S0+1;
c.V0 = c.V0-c.V1;
r.WriteU32(c.A3+104, c.V0);
/* jal 0x800A65F8 */
c.RA = 0x80050D50;
func_800A65F8(c, m);
c.V0 = c.S0 < 4u ? 1u : 0u;
if (c.V0 == 0u) break;
c.A0 = c.SP+16;
}
c.A0 = c.SP+16;
// 4, one past the last index, marks no pick yet; T0 holds that marker.
c.A0 = 4u;
c.A1 = c.A0;
c.S0 = 0u;
c.T0 = c.A0;
c.A3 = c.S2;
c.A2 = c.A3;
while (true)
{
    Interrupts.Poll(c, m);
c.V0 = r.ReadU32(c.A2);
// Negative-x corners compete for A0, the rest for A1; each keeps the largest z word (+8), and on a
// tie it keeps the earlier index.
if ((int)(c.V0) < 0)
{
    if (c.A0 == c.T0)
    {
    c.V0 = c.A0 << 4;
    c.A0 = c.S0;
    }
    else
    {
c.V0 = c.A0 << 4;
c.V0 = c.A3+c.V0;
c.V1 = r.ReadU32(c.A2+8);
c.V0 = r.ReadU32(c.V0+8);
c.V0 = (int)(c.V0) < (int)(c.V1) ? 1u : 0u;
if (c.V0 != 0u) c.A0 = c.S0;
    }
}
else
{
    if (c.A1 == c.T0)
    {
    c.V0 = c.A1 << 4;
    c.A1 = c.S0;
    }
    else
    {
c.V0 = c.A1 << 4;
c.V0 = c.A3+c.V0;
c.V1 = r.ReadU32(c.A2+8);
c.V0 = r.ReadU32(c.V0+8);
c.V0 = (int)(c.V0) < (int)(c.V1) ? 1u : 0u;
if (c.V0 != 0u) c.A1 = c.S0;
    }
}
c.S0 = c.S0+1;
c.V0 = c.S0 < 4u ? 1u : 0u;
if (c.V0 == 0u) break;
c.A2 = c.A2+16;
}
c.A2 = c.A2+16;
c.A3 = c.A0 << 4;
c.V0 = c.SP+112;
c.V1 = c.V0+c.A3;
c.A2 = c.A1 << 4;
c.V0 = c.V0+c.A2;
c.V1 = r.ReadU32(c.V1+8);
c.V0 = r.ReadU32(c.V0+8);
// The pick with lower z becomes the first pointer (A1) and the other the second (A0); on equal z
// the negative-x pick comes first. Both address the corners at SP+48.
c.V0 = (int)(c.V0) < (int)(c.V1) ? 1u : 0u;
c.A0 = c.SP+16;
if (c.V0 == 0u)
{
c.A1 = c.A3+c.A0;
c.V0 = r.ReadU32(c.A1+32);
c.V1 = r.ReadU32(c.S3+20);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+256, c.V0);
c.V0 = r.ReadU32(c.A1+36);
c.V1 = r.ReadU32(c.S3+24);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+260, c.V0);
c.V0 = r.ReadU32(c.A1+40);
c.V1 = r.ReadU32(c.S3+28);
c.A0 = c.A2+c.A0;
}
else
{
c.A1 = c.A2+c.A0;
c.V0 = r.ReadU32(c.A1+32);
c.V1 = r.ReadU32(c.S3+20);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+256, c.V0);
c.V0 = r.ReadU32(c.A1+36);
c.V1 = r.ReadU32(c.S3+24);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+260, c.V0);
c.V0 = r.ReadU32(c.A1+40);
c.V1 = r.ReadU32(c.S3+28);
c.A0 = c.A3+c.A0;
}
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+264, c.V0);
c.V0 = r.ReadU32(c.A0+32);
c.V1 = r.ReadU32(c.S3+20);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+272, c.V0);
c.V0 = r.ReadU32(c.A0+36);
c.V1 = r.ReadU32(c.S3+24);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+276, c.V0);
c.V0 = r.ReadU32(c.A0+40);
c.V1 = r.ReadU32(c.S3+28);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+280, c.V0);
c.V0 = r.ReadU32(c.A1+32);
c.V1 = r.ReadU32(c.S4);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+224, c.V0);
c.V0 = r.ReadU32(c.A1+36);
c.V1 = r.ReadU32(c.S4+4);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+228, c.V0);
c.V0 = r.ReadU32(c.A1+40);
c.V1 = r.ReadU32(c.S4+8);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+232, c.V0);
c.V0 = r.ReadU32(c.A0+32);
c.V1 = r.ReadU32(c.S4);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+240, c.V0);
c.V0 = r.ReadU32(c.A0+36);
c.V1 = r.ReadU32(c.S4+4);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+244, c.V0);
c.V0 = r.ReadU32(c.A0+40);
c.V1 = r.ReadU32(c.S4+8);
c.V0 = c.V0-c.V1;
r.WriteU32(c.SP+248, c.V0);
// Each corner, taken relative to the record's vector, goes through func_800A4B9C into SP+208. Each
// component is shifted right by 5, so -33 becomes -2, then added to the corner taken relative to
// the A3 vector.
c.A0 = c.SP+256;
c.S0 = c.SP+208;
c.A1 = c.S0;
/* jal 0x800A4B9C */
c.RA = 0x80050F54;
func_800A4B9C(c, m);
c.A0 = r.ReadU32(c.SP+208);
c.V0 = r.ReadU32(c.SP+212);
c.V1 = r.ReadU32(c.SP+224);
c.A0 = (uint)((int)(c.A0) >> 5);
c.V0 = (uint)((int)(c.V0) >> 5);
r.WriteU32(c.SP+212, c.V0);
c.V0 = r.ReadU32(c.SP+216);
c.V1 = c.V1+c.A0;
r.WriteU32(c.SP+208, c.A0);
c.V0 = (uint)((int)(c.V0) >> 5);
r.WriteU32(c.SP+216, c.V0);
// The lower-z corner's result goes to S5, the other to S6.
r.WriteU32(c.S5, c.V1);
c.V0 = r.ReadU32(c.SP+228);
c.V1 = r.ReadU32(c.SP+212);
c.A1 = c.S0;
c.V0 = c.V0+c.V1;
r.WriteU32(c.S5+4, c.V0);
c.V0 = r.ReadU32(c.SP+232);
c.V1 = r.ReadU32(c.SP+216);
c.A0 = c.SP+272;
c.V0 = c.V0+c.V1;
r.WriteU32(c.S5+8, c.V0);
/* jal 0x800A4B9C */
c.RA = 0x80050FB0;
func_800A4B9C(c, m);
c.A0 = r.ReadU32(c.SP+208);
c.V0 = r.ReadU32(c.SP+212);
c.V1 = r.ReadU32(c.SP+240);
c.A0 = (uint)((int)(c.A0) >> 5);
c.V0 = (uint)((int)(c.V0) >> 5);
r.WriteU32(c.SP+212, c.V0);
c.V0 = r.ReadU32(c.SP+216);
c.V1 = c.V1+c.A0;
r.WriteU32(c.SP+208, c.A0);
c.V0 = (uint)((int)(c.V0) >> 5);
r.WriteU32(c.SP+216, c.V0);
r.WriteU32(c.S6, c.V1);
c.V0 = r.ReadU32(c.SP+244);
c.V1 = r.ReadU32(c.SP+212);
c.V0 = c.V0+c.V1;
r.WriteU32(c.S6+4, c.V0);
c.V0 = r.ReadU32(c.SP+248);
c.V1 = r.ReadU32(c.SP+216);
c.V0 = c.V0+c.V1;
r.WriteU32(c.S6+8, c.V0);
c.RA = r.ReadU32(c.SP+316);
c.S6 = r.ReadU32(c.SP+312);
c.S5 = r.ReadU32(c.SP+308);
c.S4 = r.ReadU32(c.SP+304);
c.S3 = r.ReadU32(c.SP+300);
c.S2 = r.ReadU32(c.SP+296);
c.S1 = r.ReadU32(c.SP+292);
c.S0 = r.ReadU32(c.SP+288);
c.SP = c.SP + 320;
/* jr $ra */
return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80051030(CpuContext c, IMemory m)
{
PSMemory r = (PSMemory)m;
c.SP = c.SP - 40u;
c.A0 = 2148401152;
c.V0 = 2148466688;
c.V1 = r.ReadU32(c.V0-4564);
c.A0 = c.A0 - 22924;
r.WriteU32(c.SP+36, c.RA);
r.WriteU32(c.SP+32, c.S4);
r.WriteU32(c.SP+28, c.S3);
r.WriteU32(c.SP+24, c.S2);
r.WriteU32(c.SP+20, c.S1);
r.WriteU32(c.SP+16, c.S0);
// Shifts and adds compute index*100, selecting a 100-byte record; for example, index 2 is 200
// bytes in.
c.V0 = c.V1 << 1;
c.V0 = c.V0+c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0+c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0+c.A0;
c.S3 = r.ReadU16(c.V0+60);
c.A1 = 0u;
// With q = S3 >> 2, S1 = 196q, S4 = 392q and size S0 = 392q + 4*S3 + 800. For S3 = 40: q = 10, S1
// = 1960, S4 = 3920, size 4880.
c.V0 = c.S3 >> 2;
c.S1 = c.V0 << 2;
c.S1 = c.S1+c.V0;
c.S1 = c.S1 << 3;
c.V0 = c.S1-c.V0;
c.V0 = c.V0 << 2;
c.S1 = c.S1+c.V0;
c.S4 = c.S1 << 1;
c.S0 = c.S3 << 2;
c.S0 = c.S0+800;
c.S0 = c.S4+c.S0;
c.A0 = c.S0;
/* jal 0x800A403C */
c.RA = 0x800510B0;
// The pointer returned for the size is stored as the control block's first word, then
// func_8002348C gets that pointer, 0 and the size.
func_800A403C(c, m);
c.A0 = c.V0;
c.A1 = 0u;
c.S2 = 2148466688;
c.A2 = c.S0;
r.WriteU32(c.S2-4672, c.A0);
/* jal 0x8002348C */
c.RA = 0x800510C8;
func_8002348C(c, m);
c.A0 = c.S2-4672;
c.V0 = 350u;
c.V1 = 4294967295;
// +34, +38 and +42 get 0xFFFF, the low 16 bits of V1.
r.WriteU16(c.A0+32, (ushort)c.V0);
c.V0 = 4096u;
r.WriteU16(c.A0+36, (ushort)c.V0);
c.V0 = 3072u;
r.WriteU32(c.A0+20, c.S3);
r.WriteU32(c.A0+52, 0);
r.WriteU32(c.A0+56, 0);
r.WriteU16(c.A0+34, (ushort)c.V1);
r.WriteU16(c.A0+38, (ushort)c.V1);
r.WriteU16(c.A0+40, (ushort)c.V0);
r.WriteU16(c.A0+42, (ushort)c.V1);
c.V0 = r.ReadU32(c.S2-4672);
c.V1 = 2148466688;
r.WriteU32(2150629376, 0);
// Regions: +4 = base, +8 = base+S1, +12 = base+S4, +16 = base+S4+800; +24 = base+S1-116, +28 =
// that plus S1. In the example, +16 is at 4720 and the buffer ends at 4880.
c.V1 = c.V0+c.S1;
r.WriteU32(c.A0+4, c.V0);
c.V0 = c.V0+c.S4;
r.WriteU32(c.A0+12, c.V0);
c.V0 = c.V0+800;
r.WriteU32(c.A0+8, c.V1);
c.V1 = c.V1-116;
r.WriteU32(c.A0+24, c.V1);
c.V1 = c.V1+c.S1;
r.WriteU32(c.A0+16, c.V0);
c.V0 = 2148466688;
r.WriteU32(c.A0+28, c.V1);
// A0 keeps a u16 from the GP+1504 object for func_8007A02C; words +20 and +24 behind a global's
// +100 pointer go to GP+1444 and GP+1448.
c.V1 = r.ReadU32(c.GP+1504);
c.V0 = r.ReadU32(c.V0-4484);
c.A0 = r.ReadU16(c.V1+110);
c.V1 = r.ReadU32(c.V0+100);
c.V0 = c.V1;
c.V1 = r.ReadU32(c.V1+20);
c.V0 = r.ReadU32(c.V0+24);
r.WriteU32(c.GP+1444, c.V1);
r.WriteU32(c.GP+1448, c.V0);
/* jal 0x8007A02C */
c.RA = 0x8005116C;
func_8007A02C(c, m);
/* jal 0x80051698 */
c.RA = 0x80051174;
func_80051698(c, m);
/* jal 0x8005119C */
c.RA = 0x8005117C;
func_8005119C(c, m);
c.RA = r.ReadU32(c.SP+36);
c.S4 = r.ReadU32(c.SP+32);
c.S3 = r.ReadU32(c.SP+28);
c.S2 = r.ReadU32(c.SP+24);
c.S1 = r.ReadU32(c.SP+20);
c.S0 = r.ReadU32(c.SP+16);
c.SP = c.SP + 40;
/* jr $ra */
return;
}
}
