/*
 * Three routines update per-slot records and 32-bit slot masks, each mask stored as a low/high
 * halfword pair near 0x800F7F60. func_800BDEE0 takes a slot number from the halfword at 0x800F6E94
 * and computes two values from signed bytes and a table entry. It scales them by three byte
 * settings, stores them with the caller's A1 in the slot's records, and sets the slot's bit in the
 * pair at 0x7F70/0x7F74. func_800BE3B0 zeroes fields of the same slot and sets its bit in the pair
 * at 0x7F68/0x7F6C instead. func_800BE480 runs a fixed call sequence once, when the word at
 * 0x800ECA94 equals 1.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Signed 32x32 multiply: the full 64-bit product is split with the low word in LO and the high
    /// word in HI, e.g. -2 * 3 gives LO=0xFFFFFFFA, HI=0xFFFFFFFF.
    /// </summary>
    private static void Mult(CpuContext c, uint x, uint y)
    {
     long product = (long)(int)x * (long)(int)y;
     c.LO = (uint)product;
     c.HI = (uint)(product >> 32);
    }

    /// <summary>
    /// Unsigned counterpart of Mult; callers read only HI from it, as the high word of a product
    /// with a fixed constant.
    /// </summary>
    private static void Multu(CpuContext c, uint x, uint y)
    {
     ulong product = (ulong)x * (ulong)y;
     c.LO = (uint)product;
     c.HI = (uint)(product >> 32);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BDEE0(CpuContext c, IMemory m) {
     PSMemory memory = (PSMemory)m;

     c.V0 = 0x800F0000;
     c.V0 = memory.ReadU32(c.V0 + 0x6F30);
     c.T0 = 0x800F0000 + 0x6E94;

     // The byte at offset 0x18 of the structure pointed to by the word at 0x800F6F30 is turned
     // into A0*16383 on the next two lines, e.g. 2 gives 32766.
     c.A0 = memory.ReadU8(c.V0 + 0x0018);

     c.V1 = (uint)((sbyte)memory.ReadU8(c.T0 - 0x14));
     c.V0 = c.A0 << 14;
     c.V0 = c.V0 - c.A0;
     Mult(c, c.V1, c.V0);
     c.V1 = c.LO;
     c.V0 = 0x82061029;
     Mult(c, c.V1, c.V0);
     c.A0 = (uint)((sbyte)memory.ReadU8(c.T0 - 0xE));
     c.V0 = c.HI;
     c.V0 = c.V0 + c.V1;
     c.V0 = (uint)((int)c.V0 >> 13);
     // Subtracting the sign bit makes the shifted result round toward zero when the product is
     // negative.
     c.V1 = (uint)((int)c.V1 >> 31);
     c.A3 = (c.V0 - c.V1);
     Mult(c, c.A3, c.A0);
     c.V1 = c.LO;
     c.V0 = (uint)((sbyte)memory.ReadU8(c.T0 - 0xB));
     Mult(c, c.V1, c.V0);
     c.V0 = c.LO;
     c.A0 = 0x040C2051;
     Multu(c, c.V0, c.A0);

     c.V1 = (uint)(short)memory.ReadU16(c.T0);
     // The incoming A1 is saved in T1 because A1 is reused below; T1 is the value written into
     // both slot records at the end.
     c.T1 = c.A1;
     c.T2 = c.V1 << 3;

     c.A0 = c.HI;
     // Halving the difference before adding HI keeps the sum within 32 bits ahead of the final
     // shift.
     c.V0 = (c.V0 - c.A0) >> 1;
     c.A0 = (c.A0 + c.V0);
     c.A2 = (c.A0 >> 13);

     // This halfword at 0x800F6E90 is compared with 0x21 here and again further down; in both
     // places a match skips scaling.
     c.A0 = memory.ReadU16(c.T0 - 4);
     c.A1 = (c.A0 & 0xFF) << 2;
     c.A0 = (uint)((int)(c.A0 << 16) >> 16);
     // The high byte times 176 (3, 12, 11, then 176 times) selects an entry within the table whose
     // pointer is read at 0x800F77F4 + 4 * low byte, e.g. low 2 and high 1 read the pointer at +8
     // and add 176.
     c.V1 = (uint)((int)(c.A0 & 0xFF00) >> 8);
     c.V0 = c.V1 << 1;
     c.V0 = c.V0 + c.V1;
     c.V0 = c.V0 << 2;
     c.V0 = c.V0 - c.V1;
     c.V1 = 0x800F0000;
     c.V1 = c.V1 + c.A1;
     c.V1 = memory.ReadU32(c.V1 + 0x77F4);
     c.V0 = c.V0 << 4;
     c.V1 = c.V1 + c.V0;

     c.V0 = 0x21;
     if (c.A0 == c.V0)
     {
       c.A3 = c.A2;
     }
     else
     {
       c.A3 = c.A2;
       c.V0 = memory.ReadU16(c.V1 + 0x58);
       Mult(c, c.A2, c.V0);
       c.V0 = c.LO;
       c.V1 = memory.ReadU16(c.V1 + 0x5A);
       Mult(c, c.A2, c.V1);
       c.V1 = c.LO;
       c.A0 = 0x02040811;
       Multu(c, c.V0, c.A0);
       c.A1 = c.HI;
       Multu(c, c.V1, c.A0);
       c.V0 = (c.V0 - c.A1) >> 1;
       c.A1 = c.A1 + c.V0;
       c.A3 = (c.A1 >> 6);
       c.A0 = c.HI;
       c.V1 = (c.V1 - c.A0) >> 1;
       c.A0 = c.A0 + c.V1;
       c.A2 = (c.A0 >> 6);
     }

     // Below 64 the second value is scaled by the byte, otherwise the first is scaled by 127 minus
     // it, so 100 scales A0 by 27 and leaves A1 as A2.
     c.V1 = memory.ReadU8(c.T0 - 0xA);
     c.V0 = (uint)(c.V1 < 64 ? 1 : 0);
     if (c.V0 == 0) {
       c.V0 = (127 - c.V1);
       Mult(c, c.A3, c.V0);
       c.V0 = c.LO;
       c.V1 = 0x04105105;
       Multu(c, c.V0, c.V1);
       c.A1 = c.A2;
       c.V1 = c.HI;
       c.V0 = (c.V0 - c.V1) >> 1;
       c.V1 = c.V1 + c.V0;
       c.A0 = (c.V1 >> 5);
     } else {
       Mult(c, c.A2, c.V1);
       c.V0 = c.LO;
       c.V1 = 0x04105105;
       Multu(c, c.V0, c.V1);
       c.A0 = c.A3;
       c.V1 = c.HI;
       c.V0 = (c.V0 - c.V1) >> 1;
       c.V1 = c.V1 + c.V0;
       c.A1 = (c.V1 >> 5);
     }

     c.V1 = 0x800F0000;
     // Same split applied again with the byte at 0x800F6E87, then with the one at 0x800F6E81; each
     // stage scales the output of the previous one.
     c.V1 = memory.ReadU8(c.V1 + 28295);
     c.V0 = (uint)(c.V1 < 64 ? 1 : 0);
     if (c.V0 == 0)
     {
       c.V0 = (uint)(127 - c.V1);
       Mult(c, c.A0, c.V0);
       c.V0 = c.LO;
       c.V1 = 0x04105105;
       Multu(c, c.V0, c.V1);
       c.V1 = c.HI;
       c.V0 = (c.V0 - c.V1) >> 1;
       c.V1 = c.V1 + c.V0;
       c.A0 = c.V1 >> 5;
     }
     else
     {
       Mult(c, c.A1, c.V1);
       c.V0 = c.LO;
       c.V1 = 0x04105105;
       Multu(c, c.V0, c.V1);
       c.V1 = c.HI;
       c.V0 = (c.V1 - c.V1 + c.V0 - c.V1) >> 1;
       c.V1 = c.V1 + c.V0;
       c.A1 = c.V1 >> 5;
     }

     c.V1 = 0x800F0000;
     c.V1 = memory.ReadU8(c.V1 + 28289);
     c.V0 = (uint)(c.V1 < 64 ? 1 : 0);
     if (c.V0 == 0)
     {
       c.V0 = (uint)(127 - c.V1);
       Mult(c, c.A0, c.V0);
       c.V0 = c.LO;
       c.V1 = 0x04105105;
       Multu(c, c.V0, c.V1);
       c.V1 = c.HI;
       c.V0 = (c.V0 - c.V1) >> 1;
       c.V1 = c.V1 + c.V0;
       c.A0 = c.V1 >> 5;
     }
     else
     {
       Mult(c, c.A1, c.V1);
       c.V0 = c.LO;
       c.V1 = 0x04105105;
       Multu(c, c.V0, c.V1);
       c.V1 = c.HI;
       c.V0 = (c.V0 - c.V1) >> 1;
       c.V1 = c.V1 + c.V0;
       c.A1 = c.V1 >> 5;
     }

     // When the halfword at 0x800F7F64 equals 1 both values become the larger of the two (unsigned
     // compare); otherwise they are left as they are.
     c.V1 = (uint)(short)memory.ReadU16(0x800F0000 + 32612);
     c.V0 = 1;
     if (c.V1 != c.V0)
     {
       c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
     }
     else
     {
       c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
       if (c.V0 != 0)
       {
         c.A0 = c.A1;
       }
       else
       {
         c.A1 = c.A0;
       }
     }

     c.A2 = 0x800F0000 + 28304;
     c.V1 = (uint)(short)memory.ReadU16(c.A2);
     c.V0 = 0x21;
     if (c.V1 == c.V0)
     {
       Mult(c, c.A0, c.A0);
     }
     else
     {
       // Each value is squared and scaled down; on the 0x21 path A0 and A1 keep their unsquared
       // values.
       Mult(c, c.A0, c.A0);
       c.A0 = c.LO;
       Mult(c, c.A1, c.A1);
       c.A1 = c.LO;
       c.V0 = 262144 | 17;
       Multu(c, c.A0, c.V0);
       c.V1 = c.HI;
       Multu(c, c.A1, c.V0);
       c.A0 = (c.A0 - c.V1) >> 1;
       c.V1 = c.V1 + c.A0;
       c.A0 = c.V1 >> 13;
       c.V0 = c.HI;
       c.A1 = (c.A1 - c.V0) >> 1;
       c.V0 = c.V0 + c.A1;
       c.A1 = c.V0 >> 13;
     }

     // The slot number times 8, masked to 16 bits and doubled, gives a 16-byte stride, e.g. slot 3
     // writes at 0x800F78A4, 78A8 and 78AA.
     c.V0 = c.T2 & 0xFFFF;
     c.V0 = c.V0 << 1;
     c.At = 0x800F0000 + c.V0;
     memory.WriteU16(c.At + 0x7878, (ushort)c.T1);

     c.At = 0x800F0000 + c.V0;
     memory.WriteU16(c.At + 0x7874, (ushort)c.A0);

     c.At = 0x800F0000 + c.V0;
     memory.WriteU16(c.At + 0x7876, (ushort)c.A1);

     c.V1 = (uint)(short)memory.ReadU16(c.A2 + 4);
     c.V0 = 0x800F0000;
     c.V0 = c.V0 + c.V1;
     c.V0 = memory.ReadU8(c.V0 + 0x79F8);

     // ORing in 7 sets the three low bits of the slot's byte at 0x800F79F8 and leaves the rest.
     c.V0 = c.V0 | 7;
     c.At = 0x800F0000 + c.V1;
     memory.WriteU8(c.At + 0x79F8, (byte)c.V0);

     c.V1 = (uint)(short)memory.ReadU16(c.A2 + 4);
     // Builds 54 times the slot number (8, 7, 28, 27, then 54) as the offset of a 54-byte record
     // at 0x800F7A54.
     c.V0 = c.V1 << 3;
     c.V0 = c.V0 - c.V1;
     c.V0 = c.V0 << 2;
     c.V0 = c.V0 - c.V1;
     c.V0 = c.V0 << 1;
     c.At = 0x800F0000 + c.V0;
     memory.WriteU16(c.At + 0x7A54, (ushort)c.T1);

     c.V1 = (uint)(short)memory.ReadU16(c.A2 + 4);
     // Slots 0-15 map to a bit in the low mask halfword (A2), slots 16 and up to bit n-16 in the
     // high halfword (A1), e.g. slot 18 gives A1=4, A2=0.
     c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
     if (c.V0 == 0)
     {
       c.V0 = 1;
       c.A2 = 0;
       c.V1 = c.V1 - 16;
       c.A1 = c.V0 << ((int)c.V1 & 31);
     }
     else
     {
       c.V0 = 1;
       c.A2 = c.V0 << ((int)c.V1 & 31);
       c.A1 = 0;
     }

     // Bit 2 of the byte at 0x800F6E8E decides whether the slot's bit is set or cleared in the
     // pair at 0x7F60/0x7F64.
     c.V0 = memory.ReadU8(0x800F0000 + 0x6E8E);
     c.V0 = c.V0 & 4;
     if (c.V0 == 0)
     {
       c.V1 = ~c.A2;
       c.V0 = memory.ReadU16(0x800F0000 + 32608);
       c.V0 = c.V0 & c.V1;
       memory.WriteU16(0x800F0000 + 32608, (ushort)c.V0);
       c.V0 = memory.ReadU16(0x800F0000 + 32612);
       c.V1 = ~c.A1;
       c.V0 = c.V0 & c.V1;
       memory.WriteU16(0x800F0000 + 32612, (ushort)c.V0);
       c.V1 = ~c.A2;
     }
     else
     {
       c.V1 = ~c.A2;
       c.V0 = memory.ReadU16(0x800F0000 + 32608);
       c.V1 = memory.ReadU16(0x800F0000 + 32612);
       c.V0 = c.V0 | c.A2;
       c.V1 = c.V1 | c.A1;
       memory.WriteU16(0x800F0000 + 32608, (ushort)c.V0);
       memory.WriteU16(0x800F0000 + 32612, (ushort)c.V1);
       c.V1 = ~c.A2;
     }

     c.V0 = memory.ReadU16(0x800F0000 + 32632);
     c.A0 = memory.ReadU16(0x800F0000 + 32628);
     // The slot's bit is cleared from 0x7F78/0x7F7C and added to 0x7F70/0x7F74.
     c.V0 = c.V0 & c.V1;
     memory.WriteU16(0x800F0000 + 32632, (ushort)c.V0);
     c.V0 = memory.ReadU16(0x800F0000 + 32636);
     c.V1 = ~c.A1;
     c.V0 = c.V0 & c.V1;
     c.V1 = memory.ReadU16(0x800F0000 + 32624);
     c.A0 = c.A0 | c.A1;
     memory.WriteU16(0x800F0000 + 32628, (ushort)c.A0);
     memory.WriteU16(0x800F0000 + 32636, (ushort)c.V0);
     c.V0 = memory.ReadU16(0x800F0000 + 32616);
     c.V1 = c.V1 | c.A2;
     memory.WriteU16(0x800F0000 + 32624, (ushort)c.V1);
     // The whole updated mask, not just this slot's bit, is cleared from 0x7F68/0x7F6C, so no bit
     // stays in both pairs.
     c.V1 = ~c.V1;
     c.V0 = c.V0 & c.V1;
     memory.WriteU16(0x800F0000 + 32616, (ushort)c.V0);
     c.V0 = memory.ReadU16(0x800F0000 + 32620);
     c.A0 = ~c.A0;
     c.V0 = c.V0 & c.A0;
     memory.WriteU16(0x800F0000 + 32620, (ushort)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BE3B0(CpuContext c, IMemory m)
    {
    var memory = (PSMemory)m;

     // Same slot-to-bit split as func_800BDEE0; on the high path V1 is restored to the full slot
     // number so the record offset below uses it.
     c.A0 = memory.ReadU16(0x800F0000 + 0x6E94);
     c.V1 = c.A0 & 65535;
     c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
     if (c.V0 == 0)
     {
       c.V0 = 1;
       c.A2 = 0;
       c.V1 = c.V1 - 16;
       c.A1 = c.V0 << ((int)c.V1 & 31);
       c.V1 = c.A0 & 65535;
     }
     else
     {
       c.V0 = 1;
       c.A2 = c.V0 << ((int)c.V1 & 31);
       c.A1 = 0;
     }
     c.V0 = c.V1 << 3;
     c.V0 = c.V0 - c.V1;
     c.V0 = c.V0 << 2;
     c.V0 = c.V0 - c.V1;
     c.V0 = c.V0 << 1;
     c.At = 0x800F0000;
     c.At = c.At + c.V0;
     // Zeroes byte +0x19 of the slot's 54-byte record and the halfwords at +0 and 4 bytes before
     // it.
     memory.WriteU8(c.At + 31341, (byte)0);
     c.V1 = memory.ReadU16(0x800F0000 + 32616);
     c.A0 = memory.ReadU16(0x800F0000 + 32620);
     c.At = 0x800F0000 + c.V0;
     memory.WriteU16(c.At + 31316, (ushort)0);
     c.At = 0x800F0000 + c.V0;
     memory.WriteU16(c.At + 31312, (ushort)0);
     c.V0 = memory.ReadU16(0x800F0000 + 32624);
     c.V1 = c.V1 | c.A2;
     memory.WriteU16(0x800F0000 + 32616, (ushort)c.V1);
     // Mirror of the other routine: the updated 0x7F68/0x7F6C masks are cleared from
     // 0x7F70/0x7F74.
     c.V1 = ~c.V1;
     c.V0 = c.V0 & c.V1;
     memory.WriteU16(0x800F0000 + 32624, (ushort)c.V0);
     c.V0 = memory.ReadU16(0x800F0000 + 32628);
     c.A0 = c.A0 | c.A1;
     memory.WriteU16(0x800F0000 + 32620, (ushort)c.A0);
     c.A0 = ~c.A0;
     c.V0 = c.V0 & c.A0;
     memory.WriteU16(0x800F0000 + 32628, (ushort)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BE480(CpuContext c, IMemory m)
    {
    var memory = (PSMemory)m;
    // Reserves a 24-byte frame, saving RA at SP+16 so it can be restored after the nested calls.
    c.SP = c.SP - 24;
    c.V1 = 0x800F0000;
    c.V1 = memory.ReadU32(c.V1 - 13676);
    c.V0 = 1;
    if (c.V1 != c.V0)
    {
      memory.WriteU32(c.SP + 16, c.RA);
    } else {
      memory.WriteU32(c.SP + 16, c.RA);
      c.At = 0x800F0000;
      // Clearing the flag before the calls means the sequence runs only once per time the flag is
      // set to 1.
      memory.WriteU32(c.At - 13676, 0);
      c.RA = 2148263076;
      func_800B5858(c, m);
      c.A0 = 0;
      c.At = 0x800F0000;
      memory.WriteU32(c.At - 13828, 0);
      c.At = 0x800F0000;
      memory.WriteU32(c.At - 13824, 0);
      c.RA = 2148263100;
      func_800C1BE8(c, m);
      c.A0 = 2148466688;
      c.A0 = memory.ReadU32(c.A0 - 13780);
      c.RA = 2148263116;
      func_800C1BB8(c, m);
      // The argument word at 0x800ECA2C is read again, not kept in A0 across the call.
      c.A0 = 2148466688;
      c.A0 = memory.ReadU32(c.A0 - 13780);
      c.RA = 2148263132;
      func_800C2CC8(c, m);
      c.RA = 2148263140;
      func_800B5728(c, m);
    }
    c.RA = memory.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
    }
}
