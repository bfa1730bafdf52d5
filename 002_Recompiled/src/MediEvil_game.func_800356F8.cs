/*
 * Clips a segment, from the start triple at S1 to the end triple at A1, against a box whose
 * half-extents are the halfwords at S0+34, +36 and +38, and turns the result into a record at S5.
 * Faces are tested in a fixed order: first the positive faces for negative deltas, then the
 * negative faces for positive deltas, each round in x, y, z order. The first crossing that lies
 * within the other two extents sets a hit point in the S7 vector, a point 4 units outside the face
 * in the S6 vector, and an axis normal of ±4096 in the FP vector. The three vectors then pass
 * through func_800A8948 with S0, and the record is filled from them, offset by S0's halfwords at
 * +20, +24 and +28. A table lookup on the normal's y component may instead store S0 into a word
 * near the pointer at SP+16; otherwise that pointer drives func_80034654 and then either
 * func_80035564 or func_800344A0.
 */
using ZalriVel;
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// All inputs arrive in registers: S0 is the box object, S1 and A1 the segment ends, and S5,
    /// S6, S7, FP, T4, T5, GP and SP must already address the record, the vectors and the frame. V0
    /// is 0 on the ordinary exits, and 2 on the slot-claiming exit when the word at SP+20 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800356F8(CpuContext c, IMemory m) {PSMemory mem = (PSMemory)m;
// The start point's third component is replaced by the z half-extent plus one before any delta is
// taken, so dz is measured from just above the +z face; an extent of 100 gives a start z of 101.
c.V0 = mem.ReadU16(c.S0 + 38);
c.V0 += 1;
mem.WriteU16(c.S1 + 4, (ushort)c.V0);
// Each delta (end minus start) is stored as a halfword at GP+1228, +1230 or +1232, so it wraps to
// 16 bits; later tests reread it sign-extended.
c.A0 = mem.ReadU16(c.A1 + 0);
c.V0 = mem.ReadU16(c.S1 + 0);
c.A0 -= c.V0;
mem.WriteU16(c.GP + 1228, (ushort)c.A0);
c.V1 = mem.ReadU16(c.A1 + 2);
c.V0 = mem.ReadU16(c.S1 + 2);
c.T0 = c.V1 - c.V0;
mem.WriteU16(c.GP + 1230, (ushort)c.T0);
c.V1 = mem.ReadU16(c.A1 + 4);
c.V0 = mem.ReadU16(c.S1 + 4);
c.V1 -= c.V0;
mem.WriteU16(c.GP + 1232, (ushort)c.V1);
// Defaults: the S7 vector (first word at T5-7512) and the S6 vector (first word at T4-7544) both
// start as the sign-extended start point, and the FP vector (first word at T6-7528) is zeroed. If
// no face is crossed, these are the values handed to func_800A8948.
c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0);
mem.WriteU32(c.T5 - 7512, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2);
mem.WriteU32(c.S7 + 4, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4);
mem.WriteU32(c.S7 + 8, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2);
mem.WriteU32(c.S6 + 4, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4);
c.T6 = 2148466688;
mem.WriteU32(c.T6 - 7528, 0);
mem.WriteU32(c.FP + 4, 0);
mem.WriteU32(c.FP + 8, 0);
mem.WriteU32(c.S6 + 8, c.V0);
// The half-extents are copied to GP+1220..1224; the y and z tests read their bounds from there,
// and the second round of tests negates them.
c.A2 = mem.ReadU16(c.S0 + 34);
mem.WriteU16(c.GP + 1220, (ushort)c.A2);
c.V0 = mem.ReadU16(c.S0 + 36);
c.A0 <<= 16;
mem.WriteU16(c.GP + 1222, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S0 + 38);
c.A0 = (uint)((int)c.A0 >> 16);
mem.WriteU16(c.GP + 1224, (ushort)c.V0);
// Face +x is tested only when dx is negative. Entry needs start x >= bound and bound - start x >=
// dx; together these mean the end x lies at or below the bound, so the segment crosses the plane.
if((int)c.A0 >= 0)
{
c.V0 = c.A2 << 16;;
}
else
{
c.V0 = c.A2 << 16;;
c.A2 = (uint)(short)mem.ReadU16(c.S1 + 0);
c.A3 = (uint)((int)c.V0 >> 16);
c.V0 = c.A3 - c.A2;
c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
if(c.V0 != 0)
{
c.V0 = (((int)c.A2 < (int)c.A3) ? 1u : 0u);
}
else
{
c.V0 = (((int)c.A2 < (int)c.A3) ? 1u : 0u);
if(c.V0 == 0)
{
// The ratio is computed in 12-bit fixed point, counted back from the end point: t = ((bound - end
// x) << 12) / dx, which is zero or negative. With start x 100, end x -20 and bound 50, dx is -120
// and t = 286720 / -120 = -2389.
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
c.V0 = c.A3 - c.V0;
c.V0 <<= 12;
// dx is known to be negative here, so the zero test always passes. The int.MinValue / -1 case is
// special-cased because C# throws on it; LO is set to 0x80000000 instead.
if((c.A0 != 0u))
{
if((c.V0 == 0x80000000u) && (c.A0 == uint.MaxValue)) { c.LO = 0x80000000u; c.HI = 0u; }
else
{
c.LO = (uint)((int)c.V0 / (int)c.A0);
c.HI = (uint)((int)c.V0 % (int)c.A0);
}
}
c.A0 = c.LO;
// The crossing y is end y + (t * dy >> 12), stored at GP+1238. The arithmetic shift floors, so t
// -2389 with dy 60 gives -143340, which becomes -35.
c.V0 = c.T0 << 16;;
c.V0 = (uint)((int)c.V0 >> 16);
var res_80035824 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035824); c.HI = (uint)(res_80035824 >> 32);
c.T0 = c.LO;
c.V0 = c.V1 << 16;;
c.V0 = (uint)((int)c.V0 >> 16);
var res_80035858 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035858); c.HI = (uint)(res_80035858 >> 32);
c.A0 = mem.ReadU16(c.A1 + 2);
c.V0 = (uint)((int)c.T0 >> 12);
c.A0 += c.V0;
mem.WriteU16(c.GP + 1238, (ushort)c.A0);
// |y| is taken as (y ^ s) - s with s = y >> 31; for y = -5, s is -1 and the result is 4 + 1 = 5.
// The crossing counts only if |y| is within the y half-extent and |z| within the z half-extent,
// and the extents are compared after a zero-extended read.
c.A0 <<= 16;;
c.T0 = (uint)((int)c.A0 >> 16);
c.A0 = (uint)((int)c.A0 >> 31);
c.V1 = mem.ReadU16(c.A1 + 4);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2 >> 12);
c.A2 = c.V1 + c.V0;
c.V0 = c.T0 ^ c.A0;
mem.WriteU16(c.GP + 1240, (ushort)c.A2);
c.V1 = mem.ReadU16(c.S0 + 36);
c.V0 -= c.A0;
c.V1 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V1 != 0)
{
c.V0 = c.A2 << 16;;
}
else
{
c.V0 = c.A2 << 16;;
c.A2 = (uint)((int)c.V0 >> 16);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = c.A2 ^ c.V0;
c.A0 = mem.ReadU16(c.S0 + 38);
c.V1 -= c.V0;
c.A0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
if(c.A0 == 0)
{
// On a +x hit, S7 becomes (bound, y, z), S6 becomes (bound + 4, end y, end z) and FP becomes
// (4096, 0, 0), where 4096 is 1.0 at the 12-bit scale. The first words are written twice, and the
// later values A3 and A3 + 4 are the ones that remain. The jump skips every remaining face test.
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1236);
mem.WriteU32(c.S7 + 4, c.T0);
mem.WriteU32(c.S7 + 8, c.A2);
mem.WriteU32(c.T5 - 7512, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
mem.WriteU32(c.S6 + 4, c.V0);
c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = c.A3 + 4;
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = 4096;
mem.WriteU32(c.T5 - 7512, c.A3);
mem.WriteU32(c.T6 - 7528, c.V0);
mem.WriteU32(c.FP + 4, 0);
goto L_80035B00;
}
}
}
}
}
// Face +y is tested when dy < 0, with the same crossing rules and the bound at GP+1222. The x step
// is the halfword at A2 - 2; the crossing x and z go to GP+1236 and GP+1240 and must lie within
// the x and z extents.
c.A0 = (uint)(short)mem.ReadU16(c.GP + 1230);
c.A2 = 2148466688;
c.A2 -= 9566;
if((int)c.A0 < 0)
{
c.A3 = (uint)(short)mem.ReadU16(c.GP + 1222);
c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2);
c.V0 = c.A3 - c.V1;
c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
if(c.V0 != 0)
{
c.V0 = (((int)c.V1 < (int)c.A3) ? 1u : 0u);
}
else
{
c.V0 = (((int)c.V1 < (int)c.A3) ? 1u : 0u);
if(c.V0 == 0)
{
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
c.V0 = c.A3 - c.V0;
c.V0 <<= 12;
if((c.A0 != 0u))
{
if((c.V0 == 0x80000000u) && (c.A0 == uint.MaxValue)) { c.LO = 0x80000000u; c.HI = 0u; }
else
{
c.LO = (uint)((int)c.V0 / (int)c.A0);
c.HI = (uint)((int)c.V0 % (int)c.A0);
}
}
c.A0 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.A2 - 2);
var res_800359B0 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_800359B0); c.HI = (uint)(res_800359B0 >> 32);
c.V1 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1232);
var res_800359E4 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_800359E4); c.HI = (uint)(res_800359E4 >> 32);
c.A0 = mem.ReadU16(c.A1 + 0);
c.V0 = (uint)((int)c.V1 >> 12);
c.A0 += c.V0;
mem.WriteU16(c.GP + 1236, (ushort)c.A0);
c.A0 <<= 16;;
c.T0 = (uint)((int)c.A0 >> 16);
c.A0 = (uint)((int)c.A0 >> 31);
c.V1 = mem.ReadU16(c.A1 + 4);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2 >> 12);
c.A2 = c.V1 + c.V0;
c.V0 = c.T0 ^ c.A0;
mem.WriteU16(c.GP + 1240, (ushort)c.A2);
c.V1 = mem.ReadU16(c.S0 + 34);
c.V0 -= c.A0;
c.V1 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V1 != 0)
{
c.V0 = c.A2 << 16;;
}
else
{
c.V0 = c.A2 << 16;;
c.A2 = (uint)((int)c.V0 >> 16);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = c.A2 ^ c.V0;
c.A0 = mem.ReadU16(c.S0 + 38);
c.V1 -= c.V0;
c.A0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
if(c.A0 != 0)
{
c.T6 = 2148466688;
}
else
{
// On a +y hit, S7 gets (x, bound, z) and S6 gets (end x, bound + 4, end z); the shared tail writes
// FP as (0, 4096, 0).
c.T6 = 2148466688;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1238);
mem.WriteU32(c.T5 - 7512, c.T0);
mem.WriteU32(c.S7 + 8, c.A2);
mem.WriteU32(c.S7 + 4, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
mem.WriteU32(c.S6 + 4, c.V0);
c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = c.A3 + 4;
mem.WriteU32(c.S7 + 4, c.A3);
mem.WriteU32(c.S6 + 4, c.V0);
c.V0 = 4096;
goto L_80035AF8;
}
}
}
}
}
// Face +z is tested when dz < 0. The x step comes from the halfword at A2 - 4 and the y step from
// dy; the crossing x and y must lie within the x and y half-extents.
c.A0 = (uint)(short)mem.ReadU16(c.GP + 1232);
c.A2 = 2148466688;
c.A2 -= 9564;
if((int)c.A0 < 0)
{
c.T0 = (uint)(short)mem.ReadU16(c.GP + 1224);
c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4);
c.V0 = c.T0 - c.V1;
c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
if(c.V0 != 0)
{
c.V0 = (((int)c.V1 < (int)c.T0) ? 1u : 0u);
}
else
{
c.V0 = (((int)c.V1 < (int)c.T0) ? 1u : 0u);
if(c.V0 == 0)
{
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = c.T0 - c.V0;
c.V0 <<= 12;
if((c.A0 != 0u))
{
if((c.V0 == 0x80000000u) && (c.A0 == uint.MaxValue)) { c.LO = 0x80000000u; c.HI = 0u; }
else
{
c.LO = (uint)((int)c.V0 / (int)c.A0);
c.HI = (uint)((int)c.V0 % (int)c.A0);
}
}
c.A0 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.A2 - 4);
var res_80035C70 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035C70); c.HI = (uint)(res_80035C70 >> 32);
c.V1 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1230);
var res_80035CA4 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035CA4); c.HI = (uint)(res_80035CA4 >> 32);
c.A0 = mem.ReadU16(c.A1 + 0);
c.V0 = (uint)((int)c.V1 >> 12);
c.A0 += c.V0;
mem.WriteU16(c.GP + 1236, (ushort)c.A0);
c.A0 <<= 16;;
c.A3 = (uint)((int)c.A0 >> 16);
c.A0 = (uint)((int)c.A0 >> 31);
c.V1 = mem.ReadU16(c.A1 + 2);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2 >> 12);
c.A2 = c.V1 + c.V0;
c.V0 = c.A3 ^ c.A0;
mem.WriteU16(c.GP + 1238, (ushort)c.A2);
c.V1 = mem.ReadU16(c.S0 + 34);
c.V0 -= c.A0;
c.V1 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V1 != 0)
{
c.V0 = c.A2 << 16;;
}
else
{
c.V0 = c.A2 << 16;;
c.A2 = (uint)((int)c.V0 >> 16);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = c.A2 ^ c.V0;
c.A0 = mem.ReadU16(c.S0 + 36);
c.V1 -= c.V0;
c.A0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
if(c.A0 != 0)
{
c.T6 = 2148466688;
}
else
{
c.T6 = 2148466688;
// On a +z hit, S7 gets (x, y, bound), S6 gets (end x, end y, bound + 4) and FP gets (0, 0, 4096).
// The two writes to S6+8 in the tail leave bound + 4.
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1240);
mem.WriteU32(c.T5 - 7512, c.A3);
mem.WriteU32(c.S7 + 4, c.A2);
mem.WriteU32(c.S7 + 8, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
mem.WriteU32(c.S6 + 4, c.V0);
c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = 4096;
mem.WriteU32(c.S7 + 8, c.T0);
mem.WriteU32(c.T6 - 7528, 0);
mem.WriteU32(c.FP + 8, c.V0);
c.V0 = c.T0 + 4;
goto L_80035D94;
}
}
}
}
}
// Second round: the bounds become the negated half-extents and the same three tests run for
// positive deltas, so a segment moving in +x can only reach the -x face. Hits use bound - 4 and a
// normal component of -4096, which is 4294963200 as a uint.
c.V0 = mem.ReadU16(c.S0 + 34);
c.V1 = (uint)(-(int)c.V0);
mem.WriteU16(c.GP + 1220, (ushort)c.V1);
c.V0 = mem.ReadU16(c.S0 + 36);
c.V0 = (uint)(-(int)c.V0);
mem.WriteU16(c.GP + 1222, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S0 + 38);
c.A0 = (uint)(short)mem.ReadU16(c.GP + 1228);
c.V0 = (uint)(-(int)c.V0);
mem.WriteU16(c.GP + 1224, (ushort)c.V0);
// Face -x is tested when dx > 0; entry needs start x <= bound and bound - start x <= dx, so the
// end lies at or past the plane.
if((int)c.A0 <= 0)
{
c.V0 = c.V1 << 16;;
}
else
{
c.V0 = c.V1 << 16;;
c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0);
c.A3 = (uint)((int)c.V0 >> 16);
c.V0 = c.A3 - c.V1;
c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
if(c.V0 != 0)
{
c.V0 = (((int)c.A3 < (int)c.V1) ? 1u : 0u);
}
else
{
c.V0 = (((int)c.A3 < (int)c.V1) ? 1u : 0u);
if(c.V0 == 0)
{
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
c.V0 = c.A3 - c.V0;
c.V0 <<= 12;
if((c.A0 != 0u))
{
if((c.V0 == 0x80000000u) && (c.A0 == uint.MaxValue)) { c.LO = 0x80000000u; c.HI = 0u; }
else
{
c.LO = (uint)((int)c.V0 / (int)c.A0);
c.HI = (uint)((int)c.V0 % (int)c.A0);
}
}
c.A0 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1230);
var res_80035BD8 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035BD8); c.HI = (uint)(res_80035BD8 >> 32);
c.V1 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1232);
var res_80035C0C = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035C0C); c.HI = (uint)(res_80035C0C >> 32);
c.A0 = mem.ReadU16(c.A1 + 2);
c.V0 = (uint)((int)c.V1 >> 12);
c.A0 += c.V0;
mem.WriteU16(c.GP + 1238, (ushort)c.A0);
c.A0 <<= 16;;
c.T0 = (uint)((int)c.A0 >> 16);
c.A0 = (uint)((int)c.A0 >> 31);
c.V1 = mem.ReadU16(c.A1 + 4);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2 >> 12);
c.A2 = c.V1 + c.V0;
c.V0 = c.T0 ^ c.A0;
mem.WriteU16(c.GP + 1240, (ushort)c.A2);
c.V1 = mem.ReadU16(c.S0 + 36);
c.V0 -= c.A0;
c.V1 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V1 != 0)
{
c.V0 = c.A2 << 16;;
}
else
{
c.V0 = c.A2 << 16;;
c.A2 = (uint)((int)c.V0 >> 16);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = c.A2 ^ c.V0;
c.A0 = mem.ReadU16(c.S0 + 38);
c.V1 -= c.V0;
c.A0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
if(c.A0 != 0)
{
c.T6 = 2148466688;
}
else
{
c.T6 = 2148466688;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1236);
mem.WriteU32(c.S7 + 4, c.T0);
mem.WriteU32(c.S7 + 8, c.A2);
mem.WriteU32(c.T5 - 7512, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
mem.WriteU32(c.S6 + 4, c.V0);
c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = c.A3 - 4;
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = 4294963200;
mem.WriteU32(c.T5 - 7512, c.A3);
mem.WriteU32(c.T6 - 7528, c.V0);
mem.WriteU32(c.FP + 4, 0);
goto L_80035B00;
}
}
}
}
}
// Face -y is tested when dy > 0; every miss jumps to the -z test.
c.A0 = (uint)(short)mem.ReadU16(c.GP + 1230);
c.A2 = 2148466688;
c.A2 -= 9566;
if((int)c.A0 <= 0) { goto L_80035B10; }
c.A3 = (uint)(short)mem.ReadU16(c.GP + 1222);
c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2);
c.V0 = c.A3 - c.V1;
c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
if(c.V0 != 0)
{
c.V0 = (((int)c.A3 < (int)c.V1) ? 1u : 0u);
goto L_80035B10;
}
c.V0 = (((int)c.A3 < (int)c.V1) ? 1u : 0u);
if(c.V0 != 0) { goto L_80035B10; }
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
c.V0 = c.A3 - c.V0;
c.V0 <<= 12;
if((c.A0 != 0u))
{
if((c.V0 == 0x80000000u) && (c.A0 == uint.MaxValue)) { c.LO = 0x80000000u; c.HI = 0u; }
else
{
c.LO = (uint)((int)c.V0 / (int)c.A0);
c.HI = (uint)((int)c.V0 % (int)c.A0);
}
}
c.A0 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.A2 - 2);
var res_80035E7C = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035E7C); c.HI = (uint)(res_80035E7C >> 32);
c.V1 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1232);
var res_80035EB0 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035EB0); c.HI = (uint)(res_80035EB0 >> 32);
c.A0 = mem.ReadU16(c.A1 + 0);
c.V0 = (uint)((int)c.V1 >> 12);
c.A0 += c.V0;
mem.WriteU16(c.GP + 1236, (ushort)c.A0);
c.A0 <<= 16;;
c.T0 = (uint)((int)c.A0 >> 16);
c.A0 = (uint)((int)c.A0 >> 31);
c.V1 = mem.ReadU16(c.A1 + 4);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2 >> 12);
c.A2 = c.V1 + c.V0;
c.V0 = c.T0 ^ c.A0;
mem.WriteU16(c.GP + 1240, (ushort)c.A2);
c.V1 = mem.ReadU16(c.S0 + 34);
c.V0 -= c.A0;
c.V1 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V1 != 0)
{
c.V0 = c.A2 << 16;;
goto L_80035B10;
}
c.V0 = c.A2 << 16;;
c.A2 = (uint)((int)c.V0 >> 16);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = c.A2 ^ c.V0;
c.A0 = mem.ReadU16(c.S0 + 38);
c.V1 -= c.V0;
c.A0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
if(c.A0 != 0)
{
c.T6 = 2148466688;
goto L_80035B10;
}
c.T6 = 2148466688;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1238);
mem.WriteU32(c.T5 - 7512, c.T0);
mem.WriteU32(c.S7 + 8, c.A2);
mem.WriteU32(c.S7 + 4, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
mem.WriteU32(c.S6 + 4, c.V0);
c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = c.A3 - 4;
mem.WriteU32(c.S7 + 4, c.A3);
mem.WriteU32(c.S6 + 4, c.V0);
c.V0 = 4294963200;
// Shared tail for y hits, which enter with the normal's y component in V0; x hits join one step
// later with FP+4 already written. Both then set S6's z from V1.
L_80035AF8:
mem.WriteU32(c.T6 - 7528, 0);
mem.WriteU32(c.FP + 4, c.V0);
L_80035B00:
mem.WriteU32(c.FP + 8, 0);
mem.WriteU32(c.S6 + 8, c.V1);
goto L_80035DB0;
// Face -z is tested when dz > 0. A miss keeps whatever the vectors hold and goes straight to the
// func_800A8948 calls.
L_80035B10:
c.V1 = (uint)(short)mem.ReadU16(c.GP + 1232);
c.A2 = 2148466688;
c.A2 -= 9564;
if((int)c.V1 <= 0)
{
c.A0 = c.S0;
goto L_80035DB4;
}
c.A0 = c.S0;
c.T0 = (uint)(short)mem.ReadU16(c.GP + 1224);
c.A0 = (uint)(short)mem.ReadU16(c.S1 + 4);
c.V0 = c.T0 - c.A0;
c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V0 != 0)
{
c.V0 = (((int)c.T0 < (int)c.A0) ? 1u : 0u);
goto L_80035DB0;
}
c.V0 = (((int)c.T0 < (int)c.A0) ? 1u : 0u);
if(c.V0 != 0)
{
c.A0 = c.S0;
goto L_80035DB4;
}
c.A0 = c.S0;
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = c.T0 - c.V0;
c.V0 <<= 12;
if((c.V1 != 0u))
{
if((c.V0 == 0x80000000u) && (c.V1 == uint.MaxValue)) { c.LO = 0x80000000u; c.HI = 0u; }
else
{
c.LO = (uint)((int)c.V0 / (int)c.V1);
c.HI = (uint)((int)c.V0 % (int)c.V1);
}
}
c.A0 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.A2 - 4);
var res_80035A74 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035A74); c.HI = (uint)(res_80035A74 >> 32);
c.V1 = c.LO;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1230);
var res_80035AA8 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)(res_80035AA8); c.HI = (uint)(res_80035AA8 >> 32);
c.A0 = mem.ReadU16(c.A1 + 0);
c.V0 = (uint)((int)c.V1 >> 12);
c.A0 += c.V0;
mem.WriteU16(c.GP + 1236, (ushort)c.A0);
c.A0 <<= 16;;
c.A3 = (uint)((int)c.A0 >> 16);
c.A0 = (uint)((int)c.A0 >> 31);
c.V1 = mem.ReadU16(c.A1 + 2);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2 >> 12);
c.A2 = c.V1 + c.V0;
c.V0 = c.A3 ^ c.A0;
mem.WriteU16(c.GP + 1238, (ushort)c.A2);
c.V1 = mem.ReadU16(c.S0 + 34);
c.V0 -= c.A0;
c.V1 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
if(c.V1 != 0)
{
c.A0 = c.S0;
goto L_80035DB4;
}
c.A0 = c.S0;
c.V0 = c.A2 << 16;;
c.A2 = (uint)((int)c.V0 >> 16);
c.V0 = (uint)((int)c.V0 >> 31);
c.V1 = c.A2 ^ c.V0;
c.A0 = mem.ReadU16(c.S0 + 36);
c.V1 -= c.V0;
c.A0 = (((int)c.A0 < (int)c.V1) ? 1u : 0u);
if(c.A0 != 0)
{
c.A0 = c.S0;
goto L_80035DB4;
}
c.A0 = c.S0;
c.V0 = (uint)(short)mem.ReadU16(c.GP + 1240);
mem.WriteU32(c.T5 - 7512, c.A3);
mem.WriteU32(c.S7 + 4, c.A2);
mem.WriteU32(c.S7 + 8, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
mem.WriteU32(c.T4 - 7544, c.V0);
c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
c.T6 = 2148466688;
mem.WriteU32(c.S6 + 4, c.V0);
c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4);
c.V0 = 4294963200;
mem.WriteU32(c.S7 + 8, c.T0);
mem.WriteU32(c.T6 - 7528, 0);
mem.WriteU32(c.FP + 8, c.V0);
c.V0 = c.T0 - 4;
L_80035D94:
mem.WriteU32(c.FP + 4, 0);
mem.WriteU32(c.S6 + 8, c.V1);
mem.WriteU32(c.S6 + 8, c.V0);
L_80035DB0:
c.A0 = c.S0;
L_80035DB4:
c.A1 = c.S7;
c.A2 = c.S7;
// Each vector is passed to func_800A8948 with S0 in A0 and its own pointer in both A1 and A2. T4
// and T5 are spilled to SP+32 and SP+36 and reloaded afterwards, because the first components are
// still addressed through them.
mem.WriteU32(c.SP + 32, c.T4);
mem.WriteU32(c.SP + 36, c.T5);
c.RA = 0x80035E90;
func_800A8948(c, m);
c.A0 = c.S0;
c.A1 = c.S6;
c.A2 = c.S6;
c.RA = 0x80035EA0;
func_800A8948(c, m);
c.A0 = c.S0;
c.A1 = c.FP;
c.A2 = c.FP;
c.RA = 0x80035EB0;
func_800A8948(c, m);
// After the calls, the FP vector is copied into the first three halfwords of the record at S5.
c.T6 = 2148466688;
c.V0 = mem.ReadU16(c.T6 - 7528);
mem.WriteU16(c.S5, (ushort)c.V0);
c.V0 = mem.ReadU16(c.FP + 4);
mem.WriteU16(c.S5 + 2, (ushort)c.V0);
c.V0 = mem.ReadU16(c.FP + 8);
c.V1 = (uint)(short)mem.ReadU16(c.S5 + 2);
mem.WriteU16(c.S5 + 4, (ushort)c.V0);
c.T4 = mem.ReadU32(c.SP + 32);
c.T5 = mem.ReadU32(c.SP + 36);
// Only a negative y component goes further. Its negation is clamped to at most 4096, offset by
// 4096 and doubled to index halfwords in the table at A0; y -2048 reads entry 6144, at byte offset
// 12288.
if((int)c.V1 >= 0)
{
c.V1 = (uint)(-(int)c.V1);
}
else
{
c.V1 = (uint)(-(int)c.V1);
c.V0 = 2148401152;
c.A0 = c.V0 + 21148;
c.V0 = (((int)c.V1 < -4096) ? 1u : 0u);
if(c.V0 == 0)
{
c.V0 = (((int)c.V1 < 4097) ? 1u : 0u);
}
else
{
c.V0 = (((int)c.V1 < 4097) ? 1u : 0u);
c.V1 = 4294963200;
c.V0 = (((int)c.V1 < 4097) ? 1u : 0u);
}
if(c.V0 != 0)
{
c.V0 = c.V1 + 4096;
}
else
{
c.V0 = c.V1 + 4096;
c.V1 = 4096;
c.V0 = c.V1 + 4096;
}
c.V0 <<= 1;
c.V0 += c.A0;
c.V0 = (uint)(short)mem.ReadU16(c.V0);
c.V0 = (((int)c.V0 < 512) ? 1u : 0u);
// An entry below 512 lets the method store S0 into the first zero word of two, at T6+56 and then
// T6+52, where T6 is the pointer at SP+16. It then returns at once and skips the record fill. If
// both words are set or the pointer is null, execution falls through.
if(c.V0 != 0)
{
c.T6 = mem.ReadU32(c.SP + 16);
if(c.T6 != 0)
{
c.A0 = 1;
c.A1 = c.T6 + 4;
while(true)
{
Interrupts.Poll(c, m);
c.V1 = c.A1;
c.V0 = mem.ReadU32(c.V1 + 52);
if(c.V0 == 0)
{
c.A0 -= 1;
goto L_80035F74;
}
c.A0 -= 1;
if((int)c.A0 < 0) { break; }
c.A1 = c.V1 - 4;
}
c.A1 = c.V1 - 4;
}
}
}
// Record fill: halfwords 8..12 get the S7 vector and halfwords 16..20 the S6 vector, each plus
// S0's halfwords at +20, +24 and +28 with 16-bit wrap, and the word at +24 gets S0.
c.V0 = mem.ReadU16(c.T5 - 7512);
c.V1 = mem.ReadU16(c.S0 + 20);
c.V0 += c.V1;
mem.WriteU16(c.S5 + 8, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S7 + 4);
c.V1 = mem.ReadU16(c.S0 + 24);
c.V0 += c.V1;
mem.WriteU16(c.S5 + 10, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S7 + 8);
c.V1 = mem.ReadU16(c.S0 + 28);
c.V0 += c.V1;
mem.WriteU16(c.S5 + 12, (ushort)c.V0);
c.V0 = mem.ReadU16(c.T4 - 7544);
c.V1 = mem.ReadU16(c.S0 + 20);
c.V0 += c.V1;
mem.WriteU16(c.S5 + 16, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S6 + 4);
c.V1 = mem.ReadU16(c.S0 + 24);
c.V0 += c.V1;
mem.WriteU16(c.S5 + 18, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S6 + 8);
c.V1 = mem.ReadU16(c.S0 + 28);
mem.WriteU32(c.S5 + 24, c.S0);
c.V0 += c.V1;
mem.WriteU16(c.S5 + 20, (ushort)c.V0);
c.T6 = mem.ReadU32(c.SP + 16);
// A null pointer at SP+16 ends the method with V0 = 0. Otherwise func_80034654 receives that
// pointer and the two halfwords at S2. Its result is stored at S4+24 and becomes the new S0, and a
// zero result also ends the method.
if(c.T6 == 0)
{
c.S3 = 2148466688;
goto L_80036100;
}
c.S3 = 2148466688;
c.S2 = c.S3 - 7416;
c.A1 = mem.ReadU16(c.S3 - 7416);
c.A2 = mem.ReadU16(c.S2 + 2);
c.A0 = c.T6;
mem.WriteU32(c.SP + 32, c.T4);
mem.WriteU32(c.SP + 36, c.T5);
c.RA = 0x80036008;
func_80034654(c, m);
c.A0 = c.V0;
c.V0 = 2148466688;
c.S4 = c.V0 - 7384;
mem.WriteU32(c.S4 + 24, c.A0);
c.T4 = mem.ReadU32(c.SP + 32);
c.T5 = mem.ReadU32(c.SP + 36);
if(c.A0 == 0)
{
c.S0 = c.A0;
goto L_80036100;
}
c.S0 = c.A0;
c.S1 = 2148466688;
c.S1 = c.S1 - 9552;
// New start data is formed from the halfwords at S2+24, +26 and +28 minus the new object's +20,
// +24 and +28. It goes to GP+1244, S1+2 and S1+4, and func_800A4588 then runs with S1 as both A1
// and A2.
c.V0 = mem.ReadU16(c.S2 + 24);
c.V1 = mem.ReadU16(c.S0 + 20);
c.A1 = c.S1;
c.V0 -= c.V1;
mem.WriteU16(c.GP + 1244, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S2 + 26);
c.V1 = mem.ReadU16(c.S0 + 24);
c.A2 = c.S1;
c.V0 -= c.V1;
mem.WriteU16(c.S1 + 2, (ushort)c.V0);
c.V0 = mem.ReadU16(c.S2 + 28);
// The word at SP+20 counts passes and is incremented before func_800A4588 is called.
c.T6 = mem.ReadU32(c.SP + 20);
c.V1 = mem.ReadU16(c.S0 + 28);
c.T6 += 1;
c.V0 -= c.V1;
mem.WriteU32(c.SP + 20, c.T6);
mem.WriteU16(c.S1 + 4, (ushort)c.V0);
mem.WriteU32(c.SP + 32, c.T4);
mem.WriteU32(c.SP + 36, c.T5);
c.RA = 0x80036080;
func_800A4588(c, m);
c.T6 = mem.ReadU32(c.SP + 20);
c.T4 = mem.ReadU32(c.SP + 32);
c.T5 = mem.ReadU32(c.SP + 36);
// If the count is still below 2 after the increment, control continues in func_80035564 with A1 =
// S2 + 16. This method then returns without running its own register restore.
c.V0 = (((int)c.T6 < 2) ? 1u : 0u);
if(c.V0 != 0)
{
c.A1 = c.S2 + 16;
func_80035564(c, m);
return;
}
c.A1 = c.S2 + 16;
c.A1 = c.S4;
c.V0 = 528482304;
c.V0 = mem.ReadU32(c.V0 + 164);
c.A2 = mem.ReadU16(c.S3 - 7416);
c.A0 = mem.ReadU32(c.V0 + 128);
c.A3 = mem.ReadU16(c.S2 + 2);
c.A0 += 120;
c.RA = 0x800360B8;
// func_800344A0 gets A0 = 120 plus the word at +128 of the structure whose pointer sits at
// 528482304 + 164. A result of 1 takes record halfwords 16 and 20 from that structure's offsets 36
// and 44; any other result takes them from offsets 120 and 124 of the inner structure.
func_800344A0(c, m);
c.V1 = 1;
if(c.V0 == c.V1)
{
c.V0 = 528482304;
c.V0 = mem.ReadU32(c.V0 + 164);
c.V1 = mem.ReadU16(c.V0 + 36);
mem.WriteU16(c.S5 + 16, (ushort)c.V1);
c.V0 = mem.ReadU16(c.V0 + 44);
mem.WriteU16(c.S5 + 20, (ushort)c.V0);
}
else
{
c.V1 = 528482304;
c.V1 = mem.ReadU32(c.V1 + 164);
c.V0 = mem.ReadU32(c.V1 + 128);
c.V0 = mem.ReadU16(c.V0 + 120);
mem.WriteU16(c.S5 + 16, (ushort)c.V0);
c.V0 = mem.ReadU32(c.V1 + 128);
c.V0 = mem.ReadU16(c.V0 + 124);
mem.WriteU16(c.S5 + 20, (ushort)c.V0);
}
c.A1 = 528482304;
c.A1 = mem.ReadU32(c.A1 + 164);
c.A0 = mem.ReadU32(c.A1 + 128);
// Record halfword 18 becomes the inner structure's offset 158 when that is below its offset 122 as
// signed values, and otherwise the outer structure's offset 40.
c.V1 = (uint)(short)mem.ReadU16(c.A0 + 122);
c.V0 = (uint)(short)mem.ReadU16(c.A0 + 158);
c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
c.V1 = mem.ReadU16(c.A0 + 158);
if(c.V0 == 0) { goto L_800360F8; }
mem.WriteU16(c.S5 + 18, (ushort)c.V1);
goto L_80036100;
L_80035F74:
mem.WriteU32(c.A1 + 52, c.S0);
c.T6 = mem.ReadU32(c.SP + 20);
// V0 is (count < 1) << 1 with an unsigned compare, so 2 when no pass has been counted and 0
// otherwise.
c.V0 = ((c.T6 < 1u) ? 1u : 0u);
c.V0 <<= 1;
goto finish;
L_800360F8:
c.V0 = mem.ReadU16(c.A1 + 40);
mem.WriteU16(c.S5 + 18, (ushort)c.V0);
L_80036100:
c.V0 = 0;
finish:
c.RA = mem.ReadU32(c.SP + 76);
c.FP = mem.ReadU32(c.SP + 72);
c.S7 = mem.ReadU32(c.SP + 68);
c.S6 = mem.ReadU32(c.SP + 64);
c.S5 = mem.ReadU32(c.SP + 60);
c.S4 = mem.ReadU32(c.SP + 56);
c.S3 = mem.ReadU32(c.SP + 52);
c.S2 = mem.ReadU32(c.SP + 48);
c.S1 = mem.ReadU32(c.SP + 44);
c.S0 = mem.ReadU32(c.SP + 40);
c.SP += 80;
return;
}
}
}
