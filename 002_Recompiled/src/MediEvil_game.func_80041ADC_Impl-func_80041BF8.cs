/*
 * Rebuilds a reference point from three scaled coordinates, then walks two circular node lists and
 * classifies each node by its squared distance from that point. The point's three words sit at
 * base-5860, where base is the constant 2148466688. Each coordinate is divided by one shared
 * divisor. The three quotients are compared with copies kept at GP+1328..1336, and any change
 * raises the flag at GP+1360 that triggers func_800420E4. Each list is walked through the
 * current-node word at 0x1F800000+164, which follows the link at offset 4 until it returns to the
 * list head. Per node, flag bits at offsets 51, 76 and 80 are set or cleared against a lower and
 * an upper limit, and helper routines run when a node falls outside the range. func_80041BF8
 * brackets its body between PreHook/EntityRangePatch.Begin and EntityRangePatch.End.
 */
namespace Recompiled
{
    using System.Numerics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Intrinsics;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_game
    {
        // Function: func_80041adc
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041ADC_Impl(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
        PSMemory a = (PSMemory)m;
// Reserves a 48-byte frame; RA and S0–S5 are saved in it and restored before return.
c.SP -= 48u;
c.T0 = 2148466688u;
c.A2 = a.ReadU32(c.GP + 1140u);
c.A0 = 2148466688u;
a.WriteU32(c.SP + 40u, c.RA);
a.WriteU32(c.SP + 36u, c.S5);
a.WriteU32(c.SP + 32u, c.S4);
a.WriteU32(c.SP + 28u, c.S3);
a.WriteU32(c.SP + 24u, c.S2);
a.WriteU32(c.SP + 20u, c.S1);
a.WriteU32(c.SP + 16u, c.S0);
// Scales the signed 16-bit field by 425/1024 with shifts and adds: 3x, 24x, 25x, then 25x+400x =
// 425x, then an arithmetic shift right by 10. Example: 1024 gives 425, and -1024 gives -425.
c.V1 = (uint)(short)a.ReadU16(c.A2 + 20u);
c.A3 = a.ReadU32(c.A2 + 36u);
c.V0 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V1 = c.V0 << 4;
c.V0 = c.V0 + c.V1;
c.V0 = (uint)((int)c.V0 >> 10);
c.A3 = c.A3 + c.V0;
// The first sum becomes the point's first coordinate; T0 is moved to base-5860 so the next two
// coordinates land at +4 and +8.
a.WriteU32(c.T0 - 5860u, c.A3);
c.T0 -= 5860u;
c.V1 = (uint)(short)a.ReadU16(c.A2 + 26u);
c.A1 = a.ReadU32(c.A2 + 40u);
c.V0 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V1 = c.V0 << 4;
c.V0 = c.V0 + c.V1;
c.V0 = (uint)((int)c.V0 >> 10);
c.A1 = c.A1 + c.V0;
a.WriteU32(c.T0 + 4u, c.A1);
c.V1 = (uint)(short)a.ReadU16(c.A2 + 32u);
// Pointer to the block that supplies the divisor at offset 8 and, later, the two limits at offsets
// 0 and 4.
c.A0 = a.ReadU32(c.A0 - 5840u);
c.V0 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V1 = c.V0 << 4;
c.V0 = c.V0 + c.V1;
c.V1 = a.ReadU32(c.A2 + 44u);
c.V0 = (uint)((int)c.V0 >> 10);
c.V1 = c.V1 + c.V0;
a.WriteU32(c.T0 + 8u, c.V1);
// A zero divisor leaves LO untouched, so the quotient registers take whatever LO already held.
// int.MinValue divided by -1 is special-cased because C# division would throw there.
c.V0 = a.ReadU32(c.A0 + 8u);
if (c.V0 != 0) { if ((uint)((int)c.A3) == 0x80000000 && c.V0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.A3 / (int)c.V0); c.HI = (uint)((int)c.A3 % (int)c.V0); } }
c.S1 = c.LO;
if (c.V0 != 0) { if ((uint)((int)c.A1) == 0x80000000 && c.V0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0); } }
c.S2 = c.LO;
c.A0 = a.ReadU32(c.GP + 1328u);
if (c.V0 != 0) { if ((uint)((int)c.V1) == 0x80000000 && c.V0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } }
c.S0 = c.LO;
// The flag at GP+1360 is written as 1 when any quotient differs from its stored copy; when all
// three match it is left as it was, so an earlier raise still fires below.
if (c.S1 != c.A0)
{
c.V0 = 1u;
}
else
{
c.V0 = 1u;
c.V0 = a.ReadU32(c.GP + 1332u);
if (c.S2 != c.V0)
{
c.V0 = 1u;
}
else
{
c.V0 = 1u;
c.V0 = a.ReadU32(c.GP + 1336u);
if (c.S0 == c.V0)
{
c.V0 = 1u;
goto L0;
}
c.V0 = 1u;
}
}
a.WriteU32(c.GP + 1360u, c.V0);
L0:
c.V1 = a.ReadU32(c.GP + 1360u);
c.V0 = 1u;
// The flag is cleared before func_800420E4 runs, so one raise gives one call.
if (c.V1 != c.V0)
{
c.V1 = 2148466688u;
}
else
{
c.V1 = 2148466688u;
a.WriteU32(c.GP + 1360u, 0u);
c.RA = 2147752972u; // 0x80041C0C
func_800420E4(c, m);
c.V1 = 2148466688u;
}
c.V0 = 2148466688u;
c.V0 = c.V0 - 6164u;
c.V1 = a.ReadU32(c.V1 - 5840u);
c.A0 = a.ReadU32(c.V0 + 4u);
// The new quotients are stored only after the call, so the old values are still in place while
// func_800420E4 runs.
a.WriteU32(c.GP + 1332u, c.S2);
// S5 is the upper limit and S2 the lower limit; both stay fixed for both loops.
c.S5 = a.ReadU32(c.V1 + 4u);
c.S2 = a.ReadU32(c.V1 + 0u);
a.WriteU32(c.GP + 1328u, c.S1);
a.WriteU32(c.GP + 1336u, c.S0);
c.At = 528482304; // 0x1F800000
// The first node of the list headed at base-6164 becomes the current node; if the head links to
// itself, the loop is skipped.
a.WriteU32(c.At + 164, c.A0);
if (c.A0 == c.V0)
{
c.V0 = 2148466688u;
}
else
{
c.V0 = 2148466688u;
c.S3 = c.V0 - 5860u;
c.A0 = 65536u;
while (true)
{
    // Polled once for each node visited.
    ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = 2148466688u;
c.V0 = a.ReadU32(c.V0 - 4580u);
c.A1 = 528482304; // 0x1F800000
c.A1 = a.ReadU32(c.A1 + 164);
c.V0 = c.V0 & 1u;
c.V0 = c.V0 << 16;
c.V1 = a.ReadU32(c.A1 + 72u);
c.S1 = a.ReadU32(c.A1 + 4u);
c.V1 = c.V1 & c.A0;
// A node is processed only if bit 16 of its word at 72 equals bit 0 of the word at base-4580, and
// bit 3 of byte 51 is clear.
if (c.V1 == c.V0)
{
c.V0 = a.ReadU8(c.A1 + 51u);
c.V0 = c.V0 & 8u;
if (c.V0 != 0u)
{
c.V0 = 2148466688u;
}
else
{
c.V0 = 2148466688u;
c.V1 = a.ReadU32(c.A1 + 36u);
c.V0 = a.ReadU32(c.V0 - 5860u);
c.V0 = c.V1 - c.V0;
{ long b = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)b; c.HI = (uint)(b >> 32); }
c.V1 = a.ReadU32(c.A1 + 40u);
c.V0 = a.ReadU32(c.S3 + 4u);
// The products are 64-bit, but only the low 32 bits (LO) are summed, so large offsets wrap.
c.A2 = c.LO;
c.V1 = c.V1 - c.V0;
{ long e = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)e; c.HI = (uint)(e >> 32); }
c.V0 = a.ReadU32(c.S3 + 8u);
c.V1 = a.ReadU32(c.A1 + 44u);
c.A0 = c.LO;
c.V1 = c.V1 - c.V0;
{ long n = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)n; c.HI = (uint)(n >> 32); }
c.V1 = a.ReadU32(c.A1 + 8u);
c.V0 = c.A2 + c.A0;
c.V1 = a.ReadU32(c.V1 + 84u);
c.A3 = c.LO;
c.V0 = c.V0 + c.A3;
// S0 = dx²+dy²+dz² minus the value at offset 84 of the block that the node's offset-8 pointer
// refers to. Example: offsets 3, 4, 0 and value 5 give 25-5 = 20.
c.S0 = c.V0 - c.V1;
c.V0 = (uint)(sbyte)a.ReadU8(c.A1 + 53u);
c.V1 = a.ReadU8(c.A1 + 53u);
// A nonzero counter in byte 53 is decremented. On the step where it reaches zero, S0 becomes 0; on
// earlier steps, S0 is forced to the lower limit instead of the distance.
if (c.V0 == 0u)
{
c.V0 = c.V1 - 1u;
}
else
{
c.V0 = c.V1 - 1u;
a.WriteU8(c.A1 + 53u, (byte)c.V0);
c.V0 = c.V0 << 24;
if (c.V0 == 0u)
{
c.S0 = 0u;
}
else
{
c.S0 = 0u;
c.S0 = c.S2;
}
}
c.V0 = 2684289024u;
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.V0 = c.V0 | 65535u;
c.V1 = a.ReadU32(c.A0 + 80u);
c.A1 = a.ReadU8(c.A0 + 51u);
// Mask 0x9FFFFFFF clears bits 29 and 30 of word 80 on each visit; they are set again below if the
// node is past the upper limit.
c.V1 = c.V1 & c.V0;
// Bit 4 of byte 51 is cleared, unless the offset-68 pointer is non-null and its first halfword has
// bit 15 clear.
c.V0 = c.A1 & 16u;
if (c.V0 == 0u)
{
a.WriteU32(c.A0 + 80u, c.V1);
}
else
{
a.WriteU32(c.A0 + 80u, c.V1);
c.V0 = a.ReadU32(c.A0 + 68u);
if (c.V0 != 0u)
{
c.V0 = a.ReadU16(c.V0 + 0u);
c.V0 = c.V0 & 32768u;
if (c.V0 == 0u)
{
c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
goto L1;
}
c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
}
c.V0 = c.A1 & 239u;
a.WriteU8(c.A0 + 51u, (byte)c.V0);
}
c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
// Past the upper limit, bits 29 and 30 are set. func_80042A34 is then called with the node and -3,
// unless word 76 has bit 17 or bit 6 set.
L1:
if (c.V0 == 0u)
{
c.A1 = 131072u;
}
else
{
c.A1 = 131072u;
c.A1 = c.A1 | 64u;
c.A2 = 528482304; // 0x1F800000
c.A2 = a.ReadU32(c.A2 + 164);
c.A0 = 1610612736u;
c.V0 = a.ReadU32(c.A2 + 80u);
c.V1 = a.ReadU32(c.A2 + 76u);
c.V0 = c.V0 | c.A0;
c.V1 = c.V1 & c.A1;
if (c.V1 != 0u)
{
a.WriteU32(c.A2 + 80u, c.V0);
goto L3;
}
a.WriteU32(c.A2 + 80u, c.V0);
c.A0 = c.A2;
c.A1 = 4294967293u;
c.RA = 2147753376u; // 0x80041DA0
func_80042A34(c, m);
goto L3;
}
// Below the lower limit, the node is skipped if bit 3 of word 72 is set. Otherwise, unless byte 51
// bit 4 sends it to L2, func_800429A0, func_800428B0 with A1 = 1 and func_800439A4 run on it.
c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
if (c.V0 != 0u)
{
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.V0 = a.ReadU32(c.A0 + 72u);
c.V0 = c.V0 & 8u;
if (c.V0 != 0u)
{
goto L3;
}
c.V0 = a.ReadU8(c.A0 + 51u);
c.V0 = c.V0 & 16u;
if (c.V0 != 0u)
{
goto L2;
}
c.RA = 2147753456u; // 0x80041DF0
func_800429A0(c, m);
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.A1 = 1u;
c.RA = 2147753472u; // 0x80041E00
func_800428B0(c, m);
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.RA = 2147753488u; // 0x80041E10
func_800439A4(c, m);
goto L3;
}
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
// Nodes between the limits, or below with byte 51 bit 4 set, get bit 29 of word 80 set, unless
// word 72 bit 3 is set.
L2:
c.V0 = a.ReadU32(c.A0 + 72u);
c.V0 = c.V0 & 8u;
if (c.V0 != 0u)
{
c.V1 = 536870912u;
}
else
{
c.V1 = 536870912u;
c.V0 = a.ReadU32(c.A0 + 80u);
c.V0 = c.V0 | c.V1;
a.WriteU32(c.A0 + 80u, c.V0);
}
}
}
// Clears bit 17 of word 76, then advances to the next link, which S1 captured at the top of the
// iteration.
L3:
c.V1 = 528482304; // 0x1F800000
c.V1 = a.ReadU32(c.V1 + 164);
c.A0 = 4294770688u;
c.V0 = a.ReadU32(c.V1 + 76u);
c.A0 = c.A0 | 65535u;
c.At = 528482304; // 0x1F800000
a.WriteU32(c.At + 164, c.S1);
c.V0 = c.V0 & c.A0;
a.WriteU32(c.V1 + 76u, c.V0);
c.V0 = 2148466688u;
c.V0 = c.V0 - 6164u;
if (c.S1 == c.V0)
{
break;
}
c.A0 = 65536u;
}
c.A0 = 65536u;
}
// Second list, headed at base-6012, walked the same way; S4 holds the 0x10000 mask.
c.V0 = 2148466688u;
c.V0 = c.V0 - 6012u;
c.V1 = a.ReadU32(c.V0 + 4u);
c.At = 528482304; // 0x1F800000
a.WriteU32(c.At + 164, c.V1);
if (c.V1 == c.V0)
{
c.S4 = 65536u;
}
else
{
c.S4 = 65536u;
c.V0 = 2148466688u;
c.S3 = c.V0 - 5860u;
c.V0 = 2148466688u;
while (true)
{
    ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = a.ReadU32(c.V0 - 4580u);
c.A2 = 528482304; // 0x1F800000
c.A2 = a.ReadU32(c.A2 + 164);
c.V0 = c.V0 & 1u;
c.V0 = c.V0 << 16;
c.V1 = a.ReadU32(c.A2 + 72u);
c.S1 = a.ReadU32(c.A2 + 4u);
c.V1 = c.V1 & c.S4;
if (c.V1 == c.V0)
{
c.V0 = a.ReadU8(c.A2 + 51u);
c.V0 = c.V0 & 8u;
if (c.V0 != 0u)
{
c.V0 = 2148466688u;
}
else
{
c.V0 = 2148466688u;
c.V1 = a.ReadU32(c.A2 + 36u);
c.V0 = a.ReadU32(c.V0 - 5860u);
c.V0 = c.V1 - c.V0;
{ long p = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
c.V1 = a.ReadU32(c.A2 + 40u);
c.V0 = a.ReadU32(c.S3 + 4u);
c.T0 = c.LO;
c.V1 = c.V1 - c.V0;
{ long r = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
c.V0 = a.ReadU32(c.S3 + 8u);
c.V1 = a.ReadU32(c.A2 + 44u);
c.A3 = c.LO;
c.V1 = c.V1 - c.V0;
{ long v = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)v; c.HI = (uint)(v >> 32); }
c.A0 = 2684289024u;
c.V0 = a.ReadU32(c.A2 + 8u);
c.A0 = c.A0 | 65535u;
c.A1 = a.ReadU32(c.V0 + 84u);
c.V1 = a.ReadU32(c.A2 + 80u);
c.V0 = c.T0 + c.A3;
c.V1 = c.V1 & c.A0;
c.T2 = c.LO;
c.V0 = c.V0 + c.T2;
c.S0 = c.V0 - c.A1;
// With bit 17 of word 80 set and bit 16 clear, func_8005C20C receives the address of the node's
// coordinates at offset 36, and its V0 result is stored at offset 68.
c.V0 = 131072u;
c.V0 = c.V1 & c.V0;
if (c.V0 == 0u)
{
a.WriteU32(c.A2 + 80u, c.V1);
}
else
{
a.WriteU32(c.A2 + 80u, c.V1);
c.V0 = c.V1 & c.S4;
if (c.V0 == 0u)
{
c.A0 = c.A2 + 36u;
c.RA = 2147753840u; // 0x80041F70
func_8005C20C(c, m);
c.V1 = 528482304; // 0x1F800000
c.V1 = a.ReadU32(c.V1 + 164);
a.WriteU32(c.V1 + 68u, c.V0);
}
c.V1 = 528482304; // 0x1F800000
c.V1 = a.ReadU32(c.V1 + 164);
c.V0 = a.ReadU32(c.V1 + 68u);
// A non-null offset-68 pointer whose first halfword has bit 15 clear forces S0 to the lower limit
// + 1 and sets bit 4 of byte 51; with bit 15 set, the distance stays.
if (c.V0 != 0u)
{
c.V0 = a.ReadU16(c.V0 + 0u);
c.V0 = c.V0 & 32768u;
if (c.V0 != 0u)
{
c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
goto L4;
}
c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
c.V0 = a.ReadU8(c.V1 + 51u);
c.S0 = c.S2 + 1u;
c.V0 = c.V0 | 16u;
a.WriteU8(c.V1 + 51u, (byte)c.V0);
}
}
c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
L4:
if (c.V0 == 0u)
{
c.A1 = 131072u;
}
else
{
c.A1 = 131072u;
c.A1 = c.A1 | 64u;
c.A2 = 528482304; // 0x1F800000
c.A2 = a.ReadU32(c.A2 + 164);
c.A0 = 1610612736u;
c.V0 = a.ReadU32(c.A2 + 80u);
c.V1 = a.ReadU32(c.A2 + 76u);
c.V0 = c.V0 | c.A0;
c.V1 = c.V1 & c.A1;
if (c.V1 != 0u)
{
a.WriteU32(c.A2 + 80u, c.V0);
goto L5;
}
a.WriteU32(c.A2 + 80u, c.V0);
c.A0 = c.A2;
c.A1 = 4294967293u;
c.RA = 2147753984u; // 0x80042000
func_80042A34(c, m);
goto L5;
}
// Here the test is lower limit < S0, the reverse of the first loop. A signed byte 54 below -1
// skips it. Otherwise bit 29 of word 80 is set, and if word 80 bit 12 and word 76 bit 17 are both
// clear, the helpers run with A1 = 0 and func_80043A98 last.
c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
if (c.V0 != 0u)
{
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 54u);
c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
if (c.V0 != 0u)
{
c.V1 = 536870912u;
}
else
{
c.V1 = 536870912u;
c.V0 = a.ReadU32(c.A0 + 80u);
c.V0 = c.V0 | c.V1;
a.WriteU32(c.A0 + 80u, c.V0);
c.V0 = c.V0 & 4096u;
if (c.V0 != 0u)
{
c.V1 = 131072u;
}
else
{
c.V1 = 131072u;
c.V0 = a.ReadU32(c.A0 + 76u);
c.V0 = c.V0 & c.V1;
if (c.V0 == 0u)
{
c.RA = 2147754092u; // 0x8004206C
func_800429A0(c, m);
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.A1 = 0u;
c.RA = 2147754108u; // 0x8004207C
func_800428B0(c, m);
c.A0 = 528482304; // 0x1F800000
c.A0 = a.ReadU32(c.A0 + 164);
c.RA = 2147754124u; // 0x8004208C
func_80043A98(c, m);
}
}
}
}
}
}
// Same advance as L3, ending when the link returns to the base-6012 head.
L5:
c.V1 = 528482304; // 0x1F800000
c.V1 = a.ReadU32(c.V1 + 164);
c.A0 = 4294770688u;
c.V0 = a.ReadU32(c.V1 + 76u);
c.A0 = c.A0 | 65535u;
c.At = 528482304; // 0x1F800000
a.WriteU32(c.At + 164, c.S1);
c.V0 = c.V0 & c.A0;
a.WriteU32(c.V1 + 76u, c.V0);
c.V0 = 2148466688u;
c.V0 = c.V0 - 6012u;
if (c.S1 == c.V0)
{
break;
}
c.V0 = 2148466688u;
}
c.V0 = 2148466688u;
}
c.RA = a.ReadU32(c.SP + 40u);
c.S5 = a.ReadU32(c.SP + 36u);
c.S4 = a.ReadU32(c.SP + 32u);
c.S3 = a.ReadU32(c.SP + 28u);
c.S2 = a.ReadU32(c.SP + 24u);
c.S1 = a.ReadU32(c.SP + 20u);
c.S0 = a.ReadU32(c.SP + 16u);
c.SP += 48u;
return;
}
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041BF8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // When PreHook.Run returns false, neither the body nor EntityRangePatch.End runs.
            if (!ZalriVel.Runtime.Context.PreHook.Run(EntityRangePatch.Begin, c, m)) return;
            func_80041BF8_Impl(c, m);
            EntityRangePatch.End(c, m);
        }
    }
}
