/*
 * Runs the behaviour steps for one object whose pointer is the word at 0x1F800000+0xA4. Every
 * method here reads that pointer except the last two, which only hand control to the dispatcher. A
 * signed halfword at +98 is set to 30, 60 or 90 by the setters, and the per-frame steps take a
 * separate path when it is negative. Sub-records hang off the words at +128, +140 and +144. The
 * slot at (+144)+4 holds a handle from func_80048548, or -1 when no handle is held. func_800199C8
 * fills that slot and func_8006820C releases it, and every release path writes -1 back.
 */
using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using PSMemory = ZalriVel.Runtime.Memory.PSMemory;

namespace Recompiled {
  public static partial class MediEvil_td {
/// <summary>
/// Keeps picking a target point around the object until func_80049420 returns 0. Each try writes X,
/// Y and Z to three words at S1, which is the word at object+0x8C plus 8. When the loop ends it
/// sets the counter at +98 to 30 and word +108 of the +128 record to 65536. The loop has no retry
/// limit.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80019534(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  // The random seed lives at S0-9776. S2 ends up holding the multiplier 0x41C64E6D.
  c.S0 = 0x800F0000;
  c.S2 = 0x41C60000;
  c.S2 = c.S2 | 0x4E6D;
  c.V0 = 0x1F800000;
  c.S4 = c.V0;
  c.V0 = a.ReadU32((uint) (c.S4 + 0xA4));
  c.V1 = 0x800E0000;
  c.V0 = a.ReadU32((uint) (c.V0 + 0x8C));
  // S5 is the base of a table of 4096 four-byte entries, each a pair of signed halfwords.
  c.S5 = c.V1 + 4576;
  c.S1 = c.V0 + 8;
L_80019604:
  Interrupts.Poll(c, m);
  // Each seed step stores seed*0x41C64E6D+12345. Only the low 32 bits of the product are kept, so
  // the result wraps modulo 2^32.
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S2);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.T0 = c.LO;
  c.V0 = c.T0 + 12345;
  a.WriteU32((uint) (c.S0 - 9776), c.V0);
  c.V1 = a.ReadU32((uint) (c.S0 - 9776));
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S2);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.V1 = (uint) ((int) c.V1 >> 16);
  // Bits 16–24 of the first new seed give 0..511. S3 = V1+320 makes the radius 320..831.
  c.V1 = c.V1 & 511;
  c.T0 = c.LO;
  c.V0 = c.T0 + 12345;
  a.WriteU32((uint) (c.S0 - 9776), c.V0);
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  c.V0 = (uint) ((int) c.V0 >> 16);
  c.V0 = c.V0 & 7;
  // Bits 16–18 of the second new seed decide the path. Values 0–3 take the branch that aims from
  // func_8003B088's result, and values 4–7 use a fully random index.
  c.V0 = (uint) ((int) c.V0 < 4 ? 1 : 0);
  if (c.V0 != 0) goto L_80019668;
  c.S3 = c.V1 + 320;
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S2);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.T0 = c.LO;
  c.V0 = c.T0 + 12345;
  a.WriteU32((uint) (c.S0 - 9776), c.V0);
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  c.V0 = (uint) ((int) c.V0 >> 16);
  // Random table index 0..4095.
  c.V0 = c.V0 & 4095;
  goto L_800196D0;
L_80019668:
  c.S3 = c.V1 + 320;
  // func_8003B088 writes into the stack buffer at SP+16. Its halfword at SP+18 is read back below
  // as the base index.
  c.A2 = c.SP + 16;
  c.A3 = 0;
  c.V0 = 0x800F0000;
  c.V0 = a.ReadU32((uint) (c.V0 - 9412));
  c.A0 = a.ReadU32((uint) (c.S4 + 0xA4));
  c.A1 = a.ReadU32((uint) (c.V0 + 1328));
  c.A0 = c.A0 + 36;
  c.A1 = c.A1 + 36;
  c.RA = 0x80019604;
  MediEvil_game.func_8003B088(c, m);
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S2);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.V1 = 0x1B4E0000;
  c.T1 = c.LO;
  c.V0 = c.T1 + 12345;
  a.WriteU32((uint) (c.S0 - 9776), c.V0);
  c.A1 = a.ReadU32((uint) (c.S0 - 9776));
  c.V1 = c.V1 | 33205;
  c.A1 = (uint) ((int) c.A1 >> 16);
  // A1 is 0..32767 here. HI>>6 is A1/600, and the shifts rebuild quotient*600 (5, then 75, then
  // 600 times). For example, 32767 gives 54, 54*600=32400, so the remainder is 367.
  c.A1 = c.A1 & 32767;
  /*UNGRP*/ {
    long t = (long) ((int) c.A1) * (long) ((int) c.V1);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.V0 = (uint) ((int) c.A1 >> 31);
  c.V1 = c.HI;
  c.A0 = (uint) ((int) c.V1 >> 6);
  c.A0 = c.A0 - c.V0;
  c.V1 = c.A0 << 2;
  c.V1 = c.V1 + c.A0;
  c.V0 = c.V1 << 4;
  c.V0 = c.V0 - c.V1;
  c.V0 = c.V0 << 3;
  c.A1 = c.A1 - c.V0;
  c.V0 = a.ReadU16((uint) (c.SP + 18));
  // The remainder minus 300 is a spread of -300..299 around the base index. Any wrap is removed by
  // the &4095 below.
  c.A1 = c.A1 - 300;
  c.V0 = c.V0 + c.A1;
L_800196D0:
  c.A0 = c.V0 & 4095;
  c.A0 = c.A0 << 2;
  // The entry address is S5+(index&4095)*4, so an index of 4097 reads the entry at S5+4.
  c.A0 = c.A0 + c.S5;
  c.V0 = (uint)(int)(short) a.ReadU16((uint) (c.A0));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S3);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.A3 = a.ReadU32((uint) (c.S4 + 0xA4));
  c.V0 = a.ReadU32((uint) (c.A3 + 36));
  c.T0 = c.LO;
  // Offset = (entry*radius)>>12, arithmetic. For example, entry 4096 with radius 320 gives 320,
  // and entry -2048 gives -160.
  c.V1 = (uint) ((int) c.T0 >> 12);
  c.V0 = c.V0 + c.V1;
  a.WriteU32((uint) (c.S1), c.V0);
  c.V0 = a.ReadU32((uint) (c.A3 + 40));
  // The provisional Y is the object's word +40 minus 10000. It is always overwritten after
  // func_800361B4.
  c.V0 = c.V0 - 10000;
  a.WriteU32((uint) (c.S1 + 4), c.V0);
  c.V0 = (uint)(int)(short) a.ReadU16((uint) (c.A0 + 2));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S3);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.A1 = c.S1;
  c.A0 = 0;
  c.A2 = c.A0;
  c.V0 = a.ReadU32((uint) (c.A3 + 44));
  c.T0 = c.LO;
  c.V1 = (uint) ((int) c.T0 >> 12);
  c.V0 = c.V0 + c.V1;
  a.WriteU32((uint) (c.S1 + 8), c.V0);
  c.RA = 0x800196DC;
  MediEvil_game.func_800361B4(c, m);
  c.A1 = c.V0;
  // A nonzero result is used as a record pointer. Its signed halfword at +16 supplies the height.
  if (c.A1 == 0) goto L_80019930;
  c.V0 = a.ReadU32((uint) (c.S0 - 9776));
  /*UNGRP*/ {
    long t = (long) ((int) c.V0) * (long) ((int) c.S2);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.V1 = 0x66660000;
  c.T1 = c.LO;
  c.V0 = c.T1 + 12345;
  a.WriteU32((uint) (c.S0 - 9776), c.V0);
  c.A0 = a.ReadU32((uint) (c.S0 - 9776));
  c.V1 = c.V1 | 26215;
  c.A0 = (uint) ((int) c.A0 >> 16);
  // The shifts rebuild the quotient times 160, so A0 becomes A0 mod 160. For example, 500 gives
  // 3*160=480, so the remainder is 20. Y is then height-180-remainder.
  c.A0 = c.A0 & 32767;
  /*UNGRP*/ {
    long t = (long) ((int) c.A0) * (long) ((int) c.V1);
    c.LO = unchecked((uint)t);
    c.HI = (uint)(t >> 32);
  }
  c.A1 = (uint)(int)(short) a.ReadU16((uint) (c.A1 + 16));
  c.A1 = c.A1 - 180;
  c.V0 = (uint) ((int) c.A0 >> 31);
  c.V1 = c.HI;
  c.V1 = (uint) ((int) c.V1 >> 6);
  c.V1 = c.V1 - c.V0;
  c.V0 = c.V1 << 2;
  c.V0 = c.V0 + c.V1;
  c.V0 = c.V0 << 5;
  c.A0 = c.A0 - c.V0;
  c.A1 = c.A1 - c.A0;
  a.WriteU32((uint) (c.S1 + 4), c.A1);
  goto L_80019950;
L_80019930:
  c.V0 = a.ReadU32((uint) (c.S4 + 0xA4));
  // Without a record, Y falls back to the object's own word +40.
  c.V0 = a.ReadU32((uint) (c.V0 + 40));
  a.WriteU32((uint) (c.S1 + 4), c.V0);
L_80019950:
  c.A1 = c.S1;
  c.A2 = 0;
  c.A0 = a.ReadU32((uint) (c.S4 + 0xA4));
  c.A3 = 1;
  c.A0 = c.A0 + 36;
  c.RA = 0x8001977C;
  MediEvil_game.func_80049420(c, m);
  // A nonzero result from func_80049420 rejects the point and restarts the draw at the loop head.
  if (c.V0 == 0) goto L_80019A8C;
  c.V0 = 0x1F800000;
  goto L_80019604;
L_80019A8C:
  c.V0 = 0x1F800000;
  c.V1 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.V0 = 30;
  a.WriteU16((uint) (c.V1 + 98), (ushort)c.V0);
  c.V1 = a.ReadU32((uint) (c.V1 + 128));
  c.V0 = 65536;
  a.WriteU32((uint) (c.V1 + 108), c.V0);
  // Restores RA and S0–S5 from a 56-byte frame and pops it. That frame must already be on the
  // stack on entry, since none is pushed here.
  c.RA = a.ReadU32((uint) (c.SP + 48));
  c.S5 = a.ReadU32((uint) (c.SP + 44));
  c.S4 = a.ReadU32((uint) (c.SP + 40));
  c.S3 = a.ReadU32((uint) (c.SP + 36));
  c.S2 = a.ReadU32((uint) (c.SP + 32));
  c.S1 = a.ReadU32((uint) (c.SP + 28));
  c.S0 = a.ReadU32((uint) (c.SP + 24));
  c.SP = c.SP + 56;
  return;
}


/// <summary>
/// Clears bits 0x40 and 0x80 of the object's word +80, because the mask is 0xFFFFFF3F. It then
/// returns through the same 56-byte frame tail, which the caller must have laid out.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800197A0(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.A0 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.V0 = a.ReadU32((uint) (c.A0 + 80));
  c.V1 = 4294967103;
  c.V0 = c.V0 & c.V1;
  a.WriteU32((uint) (c.A0 + 80), c.V0);
  c.RA = a.ReadU32((uint) (c.SP + 48));
  c.S5 = a.ReadU32((uint) (c.SP + 44));
  c.S4 = a.ReadU32((uint) (c.SP + 40));
  c.S3 = a.ReadU32((uint) (c.SP + 36));
  c.S2 = a.ReadU32((uint) (c.SP + 32));
  c.S1 = a.ReadU32((uint) (c.SP + 28));
  c.S0 = a.ReadU32((uint) (c.SP + 24));
  c.SP = c.SP + 56;
  return;
}


/// <summary>
/// Sets the counter at +98 to 60 and word +104 of the +128 record to 40, then returns through the
/// shared 56-byte frame tail.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800197C0(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.V1 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.V0 = 60;
  a.WriteU16((uint) (c.V1 + 98), (ushort)c.V0);
  c.V1 = a.ReadU32((uint) (c.V1 + 128));
  c.V0 = 40;
  a.WriteU32((uint) (c.V1 + 104), c.V0);
  c.RA = a.ReadU32((uint) (c.SP + 48));
  c.S5 = a.ReadU32((uint) (c.SP + 44));
  c.S4 = a.ReadU32((uint) (c.SP + 40));
  c.S3 = a.ReadU32((uint) (c.SP + 36));
  c.S2 = a.ReadU32((uint) (c.SP + 32));
  c.S1 = a.ReadU32((uint) (c.SP + 28));
  c.S0 = a.ReadU32((uint) (c.SP + 24));
  c.SP = c.SP + 56;
  return;
}


/// <summary>
/// Sets only the counter at +98, to 90, then returns through the shared 56-byte frame tail.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800197E0(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.V1 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.V0 = 90;
  a.WriteU16((uint) (c.V1 + 98), (ushort)c.V0);
  c.RA = a.ReadU32((uint) (c.SP + 48));
  c.S5 = a.ReadU32((uint) (c.SP + 44));
  c.S4 = a.ReadU32((uint) (c.SP + 40));
  c.S3 = a.ReadU32((uint) (c.SP + 36));
  c.S2 = a.ReadU32((uint) (c.SP + 32));
  c.S1 = a.ReadU32((uint) (c.SP + 28));
  c.S0 = a.ReadU32((uint) (c.SP + 24));
  c.SP = c.SP + 56;
  return;
}


/// <summary>
/// When the counter is negative, calls func_80046D74(2,1). Otherwise it tests with func_80048DB8
/// and calls func_80046D74(5,1) only on a nonzero result. V0 is 0 on return.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80019814(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.A3 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.SP = c.SP - 24;
  a.WriteU32((uint) (c.SP + 16), c.RA);
  c.V0 = (uint)(int)(short) a.ReadU16((uint) (c.A3 + 98));
  if ((int) c.V0 >= 0) goto L_8001984C;
  c.A0 = 0;
  // A0 is set twice, and only the value 2 reaches the call.
  c.A0 = 2;
  goto L_80019870;
L_8001984C:
  c.A0 = 0;
  c.A1 = a.ReadU32((uint) (c.A3 + 140));
  c.A2 = c.A3 + 16;
  c.A3 = c.A3 + 36;
  c.A1 = c.A1 + 40;
  c.RA = 0x80019850;
  // Arguments are 0, (word +140)+40, object+16 and object+36.
  MediEvil_game.func_80048DB8(c, m);
  // A zero result returns without calling func_80046D74.
  if (c.V0 != 0) goto L_8001986C;
  c.A0 = 5;
  goto L_80019880;
L_8001986C:
  c.A0 = 5;
L_80019870:
  c.A1 = 1;
  c.RA = 0x80019860;
  MediEvil_game.func_80046D74(c, m);
L_80019880:
  c.V0 = 0;
  c.RA = a.ReadU32((uint) (c.SP + 16));
  c.SP = c.SP + 24;
  return;
}


/// <summary>
/// With a non-negative counter, copies three halfwords into the +128 record and sets flags 0x501.
/// It flags 0x10 or 0x20 from a height band check, then lowers word +108 by an amount computed by
/// func_8005AF44. A negative counter only calls func_80046D74(1,1).
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80019874(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.A0 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.SP = c.SP - 24;
  a.WriteU32((uint) (c.SP + 20), c.RA);
  a.WriteU32((uint) (c.SP + 16), c.S0);
  c.V0 = (uint)(int)(short) a.ReadU16((uint) (c.A0 + 98));
  if ((int) c.V0 >= 0) goto L_800198B0;
  c.A0 = 1;
  c.A1 = c.A0;
  c.RA = 0x800198A4;
  MediEvil_game.func_80046D74(c, m);
  c.V0 = 0;
  goto L_80019B9C;
L_800198B0:
  c.V0 = a.ReadU32((uint) (c.A0 + 140));
  c.V1 = a.ReadU32((uint) (c.A0 + 128));
  c.V0 = a.ReadU16((uint) (c.V0 + 8));
  a.WriteU16((uint) (c.V1 + 8), (ushort)c.V0);
  c.V0 = a.ReadU32((uint) (c.A0 + 140));
  c.V1 = a.ReadU32((uint) (c.A0 + 128));
  c.V0 = a.ReadU16((uint) (c.V0 + 12));
  a.WriteU16((uint) (c.V1 + 10), (ushort)c.V0);
  c.V0 = a.ReadU32((uint) (c.A0 + 140));
  c.V1 = a.ReadU32((uint) (c.A0 + 128));
  c.V0 = a.ReadU16((uint) (c.V0 + 16));
  a.WriteU16((uint) (c.V1 + 12), (ushort)c.V0);
  c.V1 = a.ReadU32((uint) (c.A0 + 128));
  c.V0 = a.ReadU32((uint) (c.V1));
  c.V0 = c.V0 | 1281;
  a.WriteU32((uint) (c.V1), c.V0);
  c.V0 = a.ReadU32((uint) (c.A0 + 8));
  // Divides the halfword by 16 rounding toward zero. -20 becomes (-5)>>4 = -1, where a plain >>4
  // would give -2.
  c.V0 = (uint)(int)(short) a.ReadU16((uint) (c.V0 + 46));
  if ((int) c.V0 >= 0) goto L_8001995C;
  c.A2 = (uint) ((int) c.V0 >> 4);
  c.V0 = c.V0 + 15;
  c.A2 = (uint) ((int) c.V0 >> 4);
  goto L_80019968;
L_8001995C:
  c.A2 = (uint) ((int) c.V0 >> 4);
L_80019968:
  c.V1 = a.ReadU32((uint) (c.A0 + 128));
  c.A0 = a.ReadU32((uint) (c.A0 + 40));
  c.A1 = (uint)(int)(short) a.ReadU16((uint) (c.V1 + 10));
  // If the record's height ≤ object word +40 minus the half-band, flag 0x10 is set. If it is ≥
  // word +40 plus the half-band, flag 0x20 is set. A height strictly inside the band sets neither.
  c.V0 = c.A0 - c.A2;
  c.V0 = (uint) ((int) c.V0 < (int) c.A1 ? 1 : 0);
  if (c.V0 != 0) goto L_800199B0;
  c.V0 = a.ReadU32((uint) (c.V1));
  c.V0 = c.V0 | 0x10;
  goto L_80019A4C;
L_800199B0:
  c.V0 = c.A0 + c.A2;
  c.V0 = (uint) ((int) c.A1 < (int) c.V0 ? 1 : 0);
  if (c.V0 != 0) goto L_800199F4;
  c.V0 = a.ReadU32((uint) (c.V1));
  c.V0 = c.V0 | 0x20;
L_80019A4C:
  a.WriteU32((uint) (c.V1), c.V0);
L_800199F4:
  c.A0 = 1;
  c.A1 = 65536;
  c.S0 = 0x1F800000;
  c.V0 = a.ReadU32((uint) (c.S0 + 0xA4));
  c.V1 = 30;
  c.A3 = (uint)(int)(short) a.ReadU16((uint) (c.V0 + 98));
  c.A2 = 31;
  // The fourth argument is 30 minus the counter, so counter 30 passes 0 and counter 0 passes 30.
  c.A3 = c.V1 - c.A3;
  c.RA = 0x8001998C;
  MediEvil_game.func_8005AF44(c, m);
  c.V1 = a.ReadU32((uint) (c.S0 + 0xA4));
  c.A1 = a.ReadU32((uint) (c.V1 + 128));
  c.V1 = a.ReadU32((uint) (c.A1 + 108));
  // Word +108 is reduced by the high half of the result. For example, 65536 minus 3 from
  // 0x00030000 gives 65533. A result that would make it exactly 0 stores 1 instead.
  c.V0 = (uint) ((int) c.V0 >> 16);
  if (c.V1 == c.V0) goto L_80019A7C;
  c.A0 = c.V1 - c.V0;
  goto L_80019A88;
L_80019A7C:
  c.A0 = c.V1 - c.V0;
  c.A0 = 1;
L_80019A88:
  a.WriteU32((uint) (c.A1 + 108), c.A0);
  c.V0 = 0;
L_80019B9C:
  c.RA = a.ReadU32((uint) (c.SP + 20));
  c.S0 = a.ReadU32((uint) (c.SP + 16));
  c.SP = c.SP + 24;
  return;
}


/// <summary>
/// With a non-negative counter, checks with func_80048DB8 and stores the result in word 0 of the
/// +140 record. A zero result falls into the negative-counter path. A nonzero result aims via
/// func_8003B088, sets flag 0x200 and takes three readings from func_8005C6CC. The readings decide
/// whether to set bit 0 and start the handle in the +144 slot, or clear bit 0 and release it. V0 is
/// 0 on every return.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800199C8(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.SP = c.SP - 48;
  a.WriteU32((uint) (c.SP + 36), c.S3);
  c.S3 = 0x1F800000;
  c.A3 = a.ReadU32((uint) (c.S3 + 0xA4));
  a.WriteU32((uint) (c.SP + 40), c.RA);
  a.WriteU32((uint) (c.SP + 32), c.S2);
  a.WriteU32((uint) (c.SP + 28), c.S1);
  a.WriteU32((uint) (c.SP + 24), c.S0);
  c.V0 = (uint)(int)(short) a.ReadU16((uint) (c.A3 + 98));
  c.S2 = a.ReadU32((uint) (c.A3 + 144));
  if ((int) c.V0 < 0) goto L_80019A54;
  c.A0 = 0;
  goto L_80019C00;
L_80019A54:
  c.A0 = 0;
// The zero-result path from func_80048DB8 jumps here as well, so both cases end in
// func_80046D74(2,1).
L_80019A70:
  Interrupts.Poll(c, m);
  c.A0 = 2;
  c.A1 = 1;
  c.RA = 0x80019A04;
  MediEvil_game.func_80046D74(c, m);
  c.V0 = 0;
  goto L_80019BCC;
L_80019C00:
  c.A2 = c.A3 + 16;
  c.A1 = a.ReadU32((uint) (c.A3 + 140));
  c.A3 = c.A3 + 36;
  c.A1 = c.A1 + 40;
  c.RA = 0x80019A20;
  MediEvil_game.func_80048DB8(c, m);
  c.A1 = a.ReadU32((uint) (c.S3 + 0xA4));
  c.V1 = a.ReadU32((uint) (c.A1 + 140));
  if (c.V0 != 0) goto L_80019B50;
  // The result is stored in both branches before the test takes effect.
  a.WriteU32((uint) (c.V1), c.V0);
  goto L_80019A70;
L_80019B50:
  a.WriteU32((uint) (c.V1), c.V0);
  c.A0 = c.A1 + 36;
  c.A3 = 0;
  c.V0 = a.ReadU32((uint) (c.A1 + 140));
  c.A2 = a.ReadU32((uint) (c.A1 + 128));
  c.A1 = a.ReadU32((uint) (c.V0));
  c.A2 = c.A2 + 8;
  c.A1 = c.A1 + 36;
  c.RA = 0x80019A54;
  // func_8003B088 writes its output into the +128 record starting at +8.
  MediEvil_game.func_8003B088(c, m);
  c.A0 = a.ReadU32((uint) (c.S3 + 0xA4));
  c.V1 = a.ReadU32((uint) (c.A0 + 128));
  c.V0 = a.ReadU32((uint) (c.V1));
  c.V0 = c.V0 | 0x200;
  a.WriteU32((uint) (c.V1), c.V0);
  c.V0 = a.ReadU32((uint) (c.A0 + 128));
  // func_8005C6CC is called three times with the record's halfwords +66 and +10, each read fresh
  // from memory.
  c.A0 = (uint)(int)(short) a.ReadU16((uint) (c.V0 + 66));
  c.A1 = (uint)(int)(short) a.ReadU16((uint) (c.V0 + 10));
  c.RA = 0x80019A8C;
  MediEvil_game.func_8005C6CC(c, m);
  c.V1 = a.ReadU32((uint) (c.S3 + 0xA4));
  c.V1 = a.ReadU32((uint) (c.V1 + 128));
  c.A0 = (uint)(int)(short) a.ReadU16((uint) (c.V1 + 66));
  c.A1 = (uint)(int)(short) a.ReadU16((uint) (c.V1 + 10));
  c.S1 = c.V0;
  c.RA = 0x80019AAC;
  MediEvil_game.func_8005C6CC(c, m);
  c.V1 = a.ReadU32((uint) (c.S3 + 0xA4));
  c.V1 = a.ReadU32((uint) (c.V1 + 128));
  c.A0 = (uint)(int)(short) a.ReadU16((uint) (c.V1 + 66));
  c.A1 = (uint)(int)(short) a.ReadU16((uint) (c.V1 + 10));
  c.S0 = c.V0;
  c.RA = 0x80019ACC;
  MediEvil_game.func_8005C6CC(c, m);
  // The first result has sign masks from the second and third results applied. When all three are
  // the same value x, this gives |x|. For example, -300 becomes 300, which fails the <256 test.
  c.S0 = (uint) ((int) c.S0 >> 31);
  c.S1 = c.S1 ^ c.S0;
  c.V0 = (uint) ((int) c.V0 >> 31);
  c.S1 = c.S1 - c.V0;
  c.S1 = (uint) ((int) c.S1 < 256 ? 1 : 0);
  if (c.S1 != 0) goto L_80019B00;
  c.S0 = uint.MaxValue;
  goto L_80019C48;
L_80019B00:
  c.S0 = uint.MaxValue;
  c.V0 = a.ReadU32((uint) (c.S2));
  c.V1 = a.ReadU32((uint) (c.V0 + 32));
  c.V0 = a.ReadU16((uint) (c.V1 + 28));
  // Bit 0 of the halfword at +28 in the record at (word at S2)+32 is set here, and cleared on the
  // other path.
  c.V0 = c.V0 | 0x1;
  a.WriteU16((uint) (c.V1 + 28), (ushort)c.V0);
  c.V1 = a.ReadU32((uint) (c.S2 + 4));
  c.V0 = uint.MaxValue;
  // A handle is requested from func_80048548(154,1) only when the slot holds -1, so repeated
  // frames do not request a second one.
  if (c.V1 == c.V0) goto L_80019BF4;
  c.A0 = 154;
  goto L_80019C08;
L_80019BF4:
  c.A0 = 154;
  c.A1 = 1;
  c.RA = 0x80019B20;
  MediEvil_game.func_80048548(c, m);
  a.WriteU32((uint) (c.S2 + 4), c.V0);
L_80019C08:
  c.V0 = a.ReadU32((uint) (c.S3 + 0xA4));
  c.V1 = a.ReadU32((uint) (c.V0 + 140));
  c.V0 = a.ReadU32((uint) (c.V0 + 8));
  c.A2 = 0;
  // The fifth argument, passed on the stack, is 0.
  a.WriteU32((uint) (c.SP + 16), 0);
  c.A0 = a.ReadU32((uint) (c.V1));
  c.A1 = a.ReadU32((uint) (c.V0 + 128));
  c.A3 = c.A2;
  c.RA = 0x80019B4C;
  MediEvil_game.func_800483F8(c, m);
  c.V0 = 0;
  goto L_80019BCC;
L_80019C48:
  c.V0 = a.ReadU32((uint) (c.S2));
  c.V1 = a.ReadU32((uint) (c.V0 + 32));
  c.V0 = a.ReadU16((uint) (c.V1 + 28));
  c.V0 = c.V0 & 0xFFFE;
  a.WriteU16((uint) (c.V1 + 28), (ushort)c.V0);
  c.A0 = a.ReadU32((uint) (c.S2 + 4));
  // A handle is released with func_8006820C(handle,1) only when one is held. The slot is then
  // reset to -1.
  if (c.A0 == c.S0) goto L_80019C84;
  c.V0 = 0;
  c.A1 = 1;
  c.RA = 0x80019B8C;
  MediEvil_game.func_8006820C(c, m);
  a.WriteU32((uint) (c.S2 + 4), c.S0);
L_80019C84:
  c.V0 = 0;
L_80019BCC:
  c.RA = a.ReadU32((uint) (c.SP + 40));
  c.S3 = a.ReadU32((uint) (c.SP + 36));
  c.S2 = a.ReadU32((uint) (c.SP + 32));
  c.S1 = a.ReadU32((uint) (c.SP + 28));
  c.S0 = a.ReadU32((uint) (c.SP + 24));
  c.SP = c.SP + 48;
  return;
}


/// <summary>
/// Calls func_80056A18 with the first word of the +144 record.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80019BB0(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.V0 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.SP = c.SP - 24;
  a.WriteU32((uint) (c.SP + 16), c.RA);
  c.V0 = a.ReadU32((uint) (c.V0 + 144));
  c.A0 = a.ReadU32((uint) (c.V0));
  c.RA = 0x80019BD4;
  MediEvil_game.func_80056A18(c, m);
  c.RA = a.ReadU32((uint) (c.SP + 16));
  c.SP = c.SP + 24;
  return;
}


/// <summary>
/// Calls func_80057104 with the +144 record's first word. It then releases any handle in the slot
/// the same way func_800199C8 does and leaves -1 there.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80019BE4(CpuContext c, IMemory m) {
  PSMemory a = (PSMemory) m;
  c.V0 = 0x1F800000;
  c.V0 = a.ReadU32((uint) (c.V0 + 0xA4));
  c.SP = c.SP - 32;
  a.WriteU32((uint) (c.SP + 24), c.RA);
  a.WriteU32((uint) (c.SP + 20), c.S1);
  a.WriteU32((uint) (c.SP + 16), c.S0);
  c.S0 = a.ReadU32((uint) (c.V0 + 144));
  c.A0 = a.ReadU32((uint) (c.S0));
  c.S1 = uint.MaxValue;
  c.RA = 0x80019C10;
  MediEvil_game.func_80057104(c, m);
  c.A0 = a.ReadU32((uint) (c.S0 + 4));
  if (c.A0 == c.S1) goto L_80019C6C;
  c.A1 = 1;
  c.RA = 0x80019C28;
  MediEvil_game.func_8006820C(c, m);
  a.WriteU32((uint) (c.S0 + 4), c.S1);
L_80019C6C:
  c.RA = a.ReadU32((uint) (c.SP + 24));
  c.S1 = a.ReadU32((uint) (c.SP + 20));
  c.S0 = a.ReadU32((uint) (c.SP + 16));
  c.SP = c.SP + 32;
  return;
}


/// <summary>
/// Zeroes V0, then hands control to the dispatcher with target 0.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001AB08(CpuContext c, IMemory m) {
  c.V0 = 0;
  Dispatcher.Call(c, m, 0);
  return;
}


/// <summary>
/// Hands control to the dispatcher with target 0x83FC0004.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001C2F0(CpuContext c, IMemory m) {
  Dispatcher.Call(c, m, 0x83FC0004);
  return;
}

  }
}
