/*
 * Maintains a pool of 40-byte records reached through the pointer at offset 44 of an object. One
 * routine fills records with start positions, steps and a countdown, and another advances every
 * live record once per call. A third projects the live records through the GTE into 40-byte
 * four-corner screen entries and links them into a depth-indexed list. The per-tick routine calls
 * the filling routine only while flag bit 2 at state+2 is clear and the fill index at +52 is below
 * the count at +24. It also sets flag bit 4 and clears it again for each live record it advances,
 * and the drawing routine does nothing while that bit is set. A separate leaf routine writes
 * mirrored 16-bit offsets into table entries chosen by byte indices.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
  public static partial class MediEvil_game {
    /// <summary>
    /// Reads byte indices from the table at T0 and turns each one into an 8-byte entry at
    /// T1+40+index*8. It derives two offsets from a pair of signed halfwords chosen by the low 12
    /// bits of T1+448, then writes them and their negations so the chosen entries come out in
    /// mirrored pairs. It takes no arguments, returns nothing and touches no saved registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007BEAC(CpuContext c, IMemory m) {
      var a = (PSMemory)m;
      c.T0 = 2148401152u;
      c.V0 = (byte)a.ReadU8((c.T0 - 9088u));
      c.T0 = c.T0 - 9088u;
      c.V1 = 528482304u;
      // T1 is found through two loads: first the word at +164 of the fixed block at 528482304,
      // then the word at +144 of that.
      c.V1 = (uint)a.ReadU32((c.V1 + 164u));
      c.A2 = (byte)a.ReadU8((c.T0 + 17u));
      // Each index byte becomes an entry offset of index*8+40 from T1; for example, index 3 gives
      // T1+64.
      c.V0 = c.V0 << 3;
      c.V0 = c.V0 + 40u;
      c.T1 = (uint)a.ReadU32((c.V1 + 144u));
      c.V1 = 2148401152u;
      c.V1 = c.V1 + 4576u;
      c.A2 = c.A2 << 3;
      c.A2 = c.A2 + 40u;
      c.T2 = c.T1 + c.V0;
      // The low 12 bits of T1+448 select one of 4096 four-byte pairs of signed halfwords in the
      // table at V1. That pair supplies both offsets below.
      c.A0 = (uint)a.ReadU32((c.T1 + 448u));
      c.V0 = (byte)a.ReadU8((c.T0 + 1u));
      c.A0 = c.A0 & 4095u;
      c.A0 = c.A0 << 2;
      c.A0 = c.A0 + c.V1;
      c.V0 = c.V0 << 3;
      c.V0 = c.V0 + 40u;
      c.T3 = c.T1 + c.V0;
      c.V1 = (uint)(short)a.ReadU16((c.A0 + 2u));
      c.V0 = (byte)a.ReadU8((c.T0 + 2u));
      // A3 = (V1*49) >> 11, built as 3*V1, times 16, plus V1, with an arithmetic shift that keeps
      // the sign. For example, V1 = 4096 gives 200704 >> 11 = 98.
      c.A3 = c.V1 << 1;
      c.A3 = c.A3 + c.V1;
      c.A3 = c.A3 << 4;
      c.A3 = c.A3 + c.V1;
      c.A3 = (uint)((int)c.A3 >> 11);
      c.V0 = c.V0 << 3;
      c.V0 = c.T1 + c.V0;
      c.V1 = (uint)(short)a.ReadU16(c.A0);
      c.V0 = (ushort)a.ReadU16((c.V0 + 40u));
      c.A0 = (byte)a.ReadU8((c.T0 + 16u));
      c.V0 = c.V0 + c.A3;
      // A1 = -(V1*98) >> 12, using the first halfword of the pair. For example, V1 = 4096 gives
      // -401408 >> 12 = -98.
      c.A1 = c.V1 << 1;
      c.A1 = c.A1 + c.V1;
      c.A1 = c.A1 << 4;
      c.A1 = c.A1 + c.V1;
      c.A1 = c.A1 << 1;
      c.A1 = 0u - c.A1;
      c.A1 = (uint)((int)c.A1 >> 12);
      c.A0 = c.A0 << 3;
      // The entry for index byte 0 gets x = (x of the entry for byte 2) + A3 and y = A1; the entry
      // for byte 1 copies both values.
      a.WriteU16(c.T2, (ushort)c.V0);
      a.WriteU16((c.T2 + 2u), (ushort)c.A1);
      a.WriteU16(c.T3, (ushort)c.V0);
      // Values are read back after being stored, so the copies are the 16-bit truncated forms.
      c.V0 = (ushort)a.ReadU16((c.T2 + 2u));
      c.A0 = c.A0 + 40u;
      a.WriteU16((c.T3 + 2u), (ushort)c.V0);
      c.V0 = (ushort)a.ReadU16(c.T2);
      c.A0 = c.T1 + c.A0;
      // The entry for byte 16 gets the negated x and the same y, and the entry for byte 17 copies
      // it, giving the mirrored pair.
      c.V0 = 0u - c.V0;
      a.WriteU16(c.A0, (ushort)c.V0);
      c.V0 = (ushort)a.ReadU16((c.T2 + 2u));
      c.V1 = (ushort)a.ReadU16(c.A0);
      c.A2 = c.T1 + c.A2;
      a.WriteU16((c.A0 + 2u), (ushort)c.V0);
      a.WriteU16(c.A2, (ushort)c.V1);
      c.V0 = (ushort)a.ReadU16((c.A0 + 2u));
      a.WriteU16((c.A2 + 2u), (ushort)c.V0);
      // The second group repeats the pattern on halfwords +2 and +4 of the entries for bytes 8, 9,
      // 24 and 25. The source for +4 is the entry for byte 10 at +4, which lies at +44 from T1
      // plus index*8.
      c.V0 = (byte)a.ReadU8((c.T0 + 8u));
      c.V1 = (byte)a.ReadU8((c.T0 + 10u));
      c.A0 = (byte)a.ReadU8((c.T0 + 9u));
      c.A2 = (byte)a.ReadU8((c.T0 + 24u));
      c.T0 = (byte)a.ReadU8((c.T0 + 25u));
      c.V0 = c.V0 << 3;
      c.V0 = c.V0 + 40u;
      c.T2 = c.T1 + c.V0;
      c.V1 = c.V1 << 3;
      c.V1 = c.T1 + c.V1;
      c.A0 = c.A0 << 3;
      c.A0 = c.A0 + 40u;
      c.T3 = c.T1 + c.A0;
      c.A2 = c.A2 << 3;
      c.A2 = c.A2 + 40u;
      c.V0 = (ushort)a.ReadU16((c.V1 + 44u));
      c.A0 = c.T1 + c.A2;
      a.WriteU16((c.T2 + 2u), (ushort)c.A1);
      c.V0 = c.V0 + c.A3;
      a.WriteU16((c.T2 + 4u), (ushort)c.V0);
      a.WriteU16((c.T3 + 4u), (ushort)c.V0);
      c.V0 = (ushort)a.ReadU16((c.T2 + 2u));
      c.T0 = c.T0 << 3;
      a.WriteU16((c.T3 + 2u), (ushort)c.V0);
      c.V0 = (ushort)a.ReadU16((c.T2 + 4u));
      c.T0 = c.T0 + 40u;
      // The entry for byte 24 gets the negated +4 value, and the entry for byte 25 copies that
      // entry's +2 and +4.
      c.V0 = 0u - c.V0;
      a.WriteU16((c.A0 + 4u), (ushort)c.V0);
      c.V0 = (ushort)a.ReadU16((c.T2 + 2u));
      c.V1 = (ushort)a.ReadU16((c.A0 + 4u));
      c.A2 = c.T1 + c.T0;
      a.WriteU16((c.A0 + 2u), (ushort)c.V0);
      a.WriteU16((c.A2 + 4u), (ushort)c.V1);
      c.V0 = (ushort)a.ReadU16((c.A0 + 2u));
      a.WriteU16((c.A2 + 2u), (ushort)c.V0);
    }

    /// <summary>
    /// Advances the record pool of the object in A0 by one tick, refilling it first when allowed.
    /// It handles the countdown at state+26 and flag bits 1, 2 and 4 at state+2. It saves and
    /// restores S0 to S2 and RA on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007C030(CpuContext c, IMemory m) {
      var a = (PSMemory)m;
      c.SP = c.SP - 32u;
      a.WriteU32((c.SP + 28u), c.RA);
      a.WriteU32((c.SP + 24u), c.S2);
      a.WriteU32((c.SP + 20u), c.S1);
      a.WriteU32((c.SP + 16u), c.S0);
      c.S0 = (uint)a.ReadU32((c.A0 + 44u));
      c.S2 = (uint)a.ReadU32((c.S0 + 32u));
      c.V0 = (uint)(short)a.ReadU16((c.S0 + 26u));
      c.S1 = (ushort)a.ReadU16((c.S0 + 24u));
      // When the countdown at +26 is zero and bit 4 is still set from the previous call, bit 256
      // is set in the object's halfword at +10.
      if (c.V0 == 0) {
        c.V0 = (ushort)a.ReadU16((c.S0 + 2u));
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0) {
          c.V0 = (ushort)a.ReadU16((c.A0 + 10u));
          c.V0 = c.V0 | 256u;
          a.WriteU16((c.A0 + 10u), (ushort)c.V0);
        }
      }
      c.V1 = (ushort)a.ReadU16((c.S0 + 2u));
      c.V0 = c.V1 & 1u;
      // With bit 1 set, the routine only sets bit 4 and returns, leaving the records and the
      // countdown untouched.
      if (c.V0 != 0) {
        c.V0 = c.V1 | 4u;
        a.WriteU16((c.S0 + 2u), (ushort)c.V0);
      } else {
        c.V0 = c.V1 | 4u;
        a.WriteU16((c.S0 + 2u), (ushort)c.V0);
        c.V0 = c.V0 & 2u;
        // A refill happens only when bit 2 is clear and the fill index at +52 is below the count
        // at +24 (unsigned 16-bit compare). A0 still holds the object pointer for the call.
        if (c.V0 != 0) {
          c.V0 = c.S1;
        } else {
          c.V0 = c.S1;
          c.V0 = (ushort)a.ReadU16((c.S0 + 52u));
          c.V1 = (ushort)a.ReadU16((c.S0 + 24u));
          c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
          if (c.V0 == 0) {
            c.V0 = c.S1;
          } else {
            c.V0 = c.S1;
            c.RA = 2147991752u;
            func_8007C1A0(c, m);
            c.V0 = c.S1;
          }
        }
        // S1 counts down from count-1, and the loop breaks after the record where S1 is 0, so
        // exactly count records are visited (count 3 visits three). A count of 0 skips the loop.
        if (c.V0 == 0) {
          c.S1 = c.S1 - 1u;
        } else {
          c.S1 = c.S1 - 1u;
          // A2 points 8 bytes into the current record, so A2+24 is the countdown at +32, A2-4 is
          // +4, A2+12 is +20 and A2+16 is +24.
          c.A2 = c.S2 + 8u;
          while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (uint)a.ReadU32((c.A2 + 24u));
            // Records whose countdown is already zero are left untouched.
            if (c.V0 == 0) {
              c.V0 = c.V0 - 1u;
            } else {
              c.V0 = c.V0 - 1u;
              a.WriteU32((c.A2 + 24u), c.V0);
              c.V0 = (ushort)a.ReadU16((c.S0 + 2u));
              // The mask 65531 clears only bit 4, so after the loop bit 4 stays set only if no
              // record was live.
              c.V0 = c.V0 & 65531u;
              a.WriteU16((c.S0 + 2u), (ushort)c.V0);
              // Position words +0, +4 and +8 each gain their step at +16, +20 and +24. Word +4
              // uses the step before +20 itself gains the per-tick amount stored at state+20.
              c.V0 = (uint)a.ReadU32(c.S2);
              c.V1 = (uint)a.ReadU32((c.A2 + 8u));
              c.V0 = c.V0 + c.V1;
              a.WriteU32(c.S2, c.V0);
              c.V0 = (uint)a.ReadU32((c.A2 - 4u));
              c.V1 = (uint)a.ReadU32((c.A2 + 12u));
              c.V0 = c.V0 + c.V1;
              c.A0 = c.V1;
              a.WriteU32((c.A2 - 4u), c.V0);
              c.V0 = (uint)a.ReadU32(c.A2);
              c.V1 = (uint)a.ReadU32((c.A2 + 16u));
              c.A1 = (uint)a.ReadU32((c.S0 + 20u));
              c.V0 = c.V0 + c.V1;
              c.A0 = c.A0 + c.A1;
              a.WriteU32(c.A2, c.V0);
              a.WriteU32((c.A2 + 12u), c.A0);
            }
            c.A2 = c.A2 + 40u;
            c.S2 = c.S2 + 40u;
            c.V0 = c.S1;
            if (c.V0 == 0) {
              break;
            }
            c.S1 = c.S1 - 1u;
          }
          c.S1 = c.S1 - 1u;
        }
        // The countdown at +26 is decremented only while it is positive as a signed 16-bit value.
        // When it reaches zero, bit 2 is set, which blocks refills on later ticks.
        c.V0 = (uint)(short)a.ReadU16((c.S0 + 26u));
        c.V1 = (ushort)a.ReadU16((c.S0 + 26u));
        if ((int)c.V0 <= 0) {
          c.V0 = c.V1 - 1u;
        } else {
          c.V0 = c.V1 - 1u;
          a.WriteU16((c.S0 + 26u), (ushort)c.V0);
          c.V0 = c.V0 << 16;
          if (c.V0 == 0) {
            c.V0 = (ushort)a.ReadU16((c.S0 + 2u));
            c.V0 = c.V0 | 2u;
            a.WriteU16((c.S0 + 2u), (ushort)c.V0);
          }
        }
      }
      c.RA = (uint)a.ReadU32((c.SP + 28u));
      c.S2 = (uint)a.ReadU32((c.SP + 24u));
      c.S1 = (uint)a.ReadU32((c.SP + 20u));
      c.S0 = (uint)a.ReadU32((c.SP + 16u));
      c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Fills records starting at the fill index +52 of the state block at A0+44, running the loop
    /// body 75 times per call. S2 starts at 74 and the loop stops when its low 16 bits wrap from 0
    /// to 65535. Each record's fields come from four calls to func_800A43B8 in a fixed order, using
    /// its result in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007C1A0(CpuContext c, IMemory m) {
      var a = (PSMemory)m;
      c.SP = c.SP - 32u;
      a.WriteU32((c.SP + 24u), c.S2);
      c.S2 = 74u;
      a.WriteU32((c.SP + 28u), c.RA);
      a.WriteU32((c.SP + 20u), c.S1);
      a.WriteU32((c.SP + 16u), c.S0);
      c.S1 = (uint)a.ReadU32((c.A0 + 44u));
      do {
        Interrupts.Poll(c, m);
        // The index is incremented and stored before the comparison, and the record at the old
        // index times 40 (built as idx*5*8) is the one initialised.
        c.V1 = (ushort)a.ReadU16((c.S1 + 52u));
        c.A0 = c.V1 + 1u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = (uint)a.ReadU32((c.S1 + 32u));
        c.V0 = c.V0 << 3;
        a.WriteU16((c.S1 + 52u), (ushort)c.A0);
        c.S0 = c.V1 + c.V0;
        c.V0 = (ushort)a.ReadU16((c.S1 + 24u));
        c.A0 = c.A0 & 65535u;
        // When the new index equals the count at +24, the record is not written, although the
        // incremented index stays stored.
        if (c.A0 == c.V0) {
          c.V1 = c.S2 - 1u;
        } else {
          c.V1 = c.S2 - 1u;
          c.RA = 2147992060u;
          func_800A43B8(c, m);
          // Countdown = V0 & 127, raised to the minimum at +28 or lowered to the maximum at +30
          // (unsigned compares). For example, 5 with a minimum of 20 becomes 20.
          c.V1 = c.V0 & 127u;
          a.WriteU32((c.S0 + 32u), c.V1);
          c.A0 = (ushort)a.ReadU16((c.S1 + 28u));
          c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
          if (c.V0 == 0) {
            c.A0 = (ushort)a.ReadU16((c.S1 + 30u));
            c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
              a.WriteU32((c.S0 + 32u), c.A0);
            }
          } else {
            a.WriteU32((c.S0 + 32u), c.A0);
          }
          // Start positions come from the signed halfwords at +36, +38 and +40, placed in the
          // upper 16 bits. The drawing routine reads them back as the halfword at +2 of each word.
          c.V0 = (uint)(short)a.ReadU16((c.S1 + 36u));
          c.V0 = c.V0 << 16;
          a.WriteU32(c.S0, c.V0);
          c.V0 = (uint)(short)a.ReadU16((c.S1 + 38u));
          c.V0 = c.V0 << 16;
          a.WriteU32((c.S0 + 4u), c.V0);
          c.V0 = (uint)(short)a.ReadU16((c.S1 + 40u));
          c.V0 = c.V0 << 16;
          a.WriteU32((c.S0 + 8u), c.V0);
          c.RA = 2147992164u;
          func_800A43B8(c, m);
          // Step = ((V0 & 8191) - 4096) << 7, ranging from -524288 to 524160; step +24 uses the
          // same form.
          c.V0 = c.V0 & 8191u;
          c.V0 = c.V0 - 4096u;
          c.V0 = c.V0 << 7;
          a.WriteU32((c.S0 + 16u), c.V0);
          c.RA = 2147992184u;
          func_800A43B8(c, m);
          // Step +20 subtracts (V0 & 8191) << 7, which is 0 to 1048448, from a fixed negative
          // base, so it is never above that base.
          c.V1 = 4293918720u;
          c.V1 = c.V1 | 24576u;
          c.V0 = c.V0 & 8191u;
          c.V0 = c.V0 << 7;
          c.V1 = c.V1 - c.V0;
          a.WriteU32((c.S0 + 20u), c.V1);
          c.RA = 2147992212u;
          func_800A43B8(c, m);
          c.V0 = c.V0 & 8191u;
          c.V0 = c.V0 - 4096u;
          c.V0 = c.V0 << 7;
          a.WriteU32((c.S0 + 24u), c.V0);
          c.V1 = c.S2 - 1u;
        }
        c.S2 = c.V1;
        c.V1 = c.V1 & 65535u;
        c.V0 = 65535u;
      } while (c.V1 != c.V0);
      c.RA = (uint)a.ReadU32((c.SP + 28u));
      c.S2 = (uint)a.ReadU32((c.SP + 24u));
      c.S1 = (uint)a.ReadU32((c.SP + 20u));
      c.S0 = (uint)a.ReadU32((c.SP + 16u));
      c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Projects each live record of the pool at ((A0+8)+44) and writes a four-corner entry with a
    /// depth-scaled size. Each written entry is linked into the list slot for its depth. It saves
    /// S0 to S7 and RA and uses SP+16 to SP+35 as scratch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007C2D4(CpuContext c, IMemory m) {
      var a = (PSMemory)m;
      c.SP = c.SP - 80u;
      a.WriteU32((c.SP + 72u), c.RA);
      a.WriteU32((c.SP + 68u), c.S7);
      a.WriteU32((c.SP + 64u), c.S6);
      a.WriteU32((c.SP + 60u), c.S5);
      a.WriteU32((c.SP + 56u), c.S4);
      a.WriteU32((c.SP + 52u), c.S3);
      a.WriteU32((c.SP + 48u), c.S2);
      a.WriteU32((c.SP + 44u), c.S1);
      a.WriteU32((c.SP + 40u), c.S0);
      // The bytes at +2 and +3 of the table entry chosen by state+48 (table at GP+1984) are
      // multiplied by the scale at state+44. The products in S7 and S6 are later divided by depth.
      c.A2 = (uint)a.ReadU32((c.A0 + 8u));
      c.S1 = (uint)a.ReadU32((c.A2 + 44u));
      c.S5 = c.A1;
      c.V0 = (uint)a.ReadU32((c.S1 + 48u));
      c.V1 = (uint)a.ReadU32((c.GP + 1984u));
      c.V0 = c.V0 << 2;
      c.V0 = c.V0 + c.V1;
      c.V1 = (uint)a.ReadU32(c.V0);
      c.A1 = (uint)a.ReadU32((c.S1 + 44u));
      c.V0 = (byte)a.ReadU8((c.V1 + 2u));
      {
        var b = (long)(int)c.V0 * (int)c.A1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
      }
      c.S7 = c.LO;
      c.V1 = (byte)a.ReadU8((c.V1 + 3u));
      {
        var e = (long)(int)c.V1 * (int)c.A1;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
      }
      c.S4 = (uint)a.ReadU32((c.S1 + 32u));
      c.V0 = 528482304u;
      c.V0 = (uint)a.ReadU32((c.V0 + 4u));
      c.S3 = (ushort)a.ReadU16((c.S1 + 24u));
      // The output entry array S2 is taken from the list of words starting at A0+12, indexed by
      // the word at +4 of the fixed block.
      c.V0 = c.V0 << 2;
      c.A0 = c.A0 + c.V0;
      c.V0 = (ushort)a.ReadU16((c.S1 + 2u));
      c.S2 = (uint)a.ReadU32((c.A0 + 12u));
      c.V0 = c.V0 & 4u;
      c.S6 = c.LO;
      // Bit 4 of state+2 is left set by the tick routine when no record was live, so in that case
      // nothing is transformed or drawn.
      if (c.V0 != 0) {
        c.S0 = c.S5 + 160u;
      } else {
        c.S0 = c.S5 + 160u;
        c.A1 = (uint)a.ReadU32((c.A2 + 12u));
        c.A2 = 528482304u;
        c.A2 = (uint)a.ReadU32((c.A2 + 52u));
        c.At = 528482304u;
        // The word from A2+12 is stored to +56 of the fixed block before the call and read back
        // afterwards as the pointer whose halfwords +20, +24 and +28 are used.
        a.WriteU32((c.At + 56u), c.A1);
        c.A0 = c.S0;
        c.RA = 2147992460u;
        func_800A4E3C(c, m);
        c.A2 = 528482304u;
        c.A2 = (uint)a.ReadU32((c.A2 + 56u));
        c.V1 = (uint)a.ReadU32((c.S5 + 124u));
        c.V0 = (ushort)a.ReadU16((c.A2 + 20u));
        c.V1 = (ushort)a.ReadU16((c.V1 + 116u));
        c.A0 = c.S0;
        c.V0 = c.V0 - c.V1;
        // The three halfwords built at SP+16 are those values minus the halfwords +116, +120 and
        // +124 of the block at S5+124; their address is passed in A1.
        a.WriteU16((c.SP + 16u), (ushort)c.V0);
        c.V1 = (uint)a.ReadU32((c.S5 + 124u));
        c.V0 = (ushort)a.ReadU16((c.A2 + 24u));
        c.V1 = (ushort)a.ReadU16((c.V1 + 120u));
        c.A1 = c.SP + 16u;
        c.V0 = c.V0 - c.V1;
        a.WriteU16((c.SP + 18u), (ushort)c.V0);
        c.V1 = (uint)a.ReadU32((c.S5 + 124u));
        c.V0 = (ushort)a.ReadU16((c.A2 + 28u));
        c.A2 = 528482304u;
        c.A2 = (uint)a.ReadU32((c.A2 + 52u));
        c.V1 = (ushort)a.ReadU16((c.V1 + 124u));
        c.A2 = c.A2 + 20u;
        c.V0 = c.V0 - c.V1;
        a.WriteU16((c.SP + 20u), (ushort)c.V0);
        c.RA = 2147992552u;
        func_800A4880(c, m);
        c.T3 = 528482304u;
        c.T3 = (uint)a.ReadU32((c.T3 + 52u));
        // The eight words at the pointer from +52 of the fixed block are loaded into GTE control
        // registers 0 to 7, the rotation matrix and translation that RTPS uses below.
        c.T4 = (uint)a.ReadU32(c.T3);
        c.T5 = (uint)a.ReadU32((c.T3 + 4u));
        Gte.WriteControl(0, c.T4, 2147992572u);
        Gte.WriteControl(1, c.T5, 2147992576u);
        c.T4 = (uint)a.ReadU32((c.T3 + 8u));
        c.T5 = (uint)a.ReadU32((c.T3 + 12u));
        c.T6 = (uint)a.ReadU32((c.T3 + 16u));
        Gte.WriteControl(2, c.T4, 2147992592u);
        Gte.WriteControl(3, c.T5, 2147992596u);
        Gte.WriteControl(4, c.T6, 2147992600u);
        c.T4 = (uint)a.ReadU32((c.T3 + 20u));
        c.T5 = (uint)a.ReadU32((c.T3 + 24u));
        Gte.WriteControl(5, c.T4, 2147992612u);
        c.T6 = (uint)a.ReadU32((c.T3 + 28u));
        Gte.WriteControl(6, c.T5, 2147992620u);
        Gte.WriteControl(7, c.T6, 2147992624u);
        c.V0 = c.S3;
        if (c.V0 == 0) {
          c.S3 = c.S3 - 1u;
        } else {
          c.S3 = c.S3 - 1u;
          c.T1 = 16711680u;
          c.T1 = c.T1 | 65535u;
          c.T2 = 4278190080u;
          // A1 = S2+26 and A2 = S4+32, so A2 is the record countdown, and A1-relative offsets
          // reach output bytes +4 to +34.
          c.A1 = c.S2 + 26u;
          c.A2 = c.S4 + 32u;
          while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (uint)a.ReadU32(c.A2);
            if (c.V0 != 0) {
              // The vector is made of the integer parts of the position: the high halfwords at +2,
              // +6 and +10 of the record.
              c.V0 = (uint)(short)a.ReadU16((c.S4 + 2u));
              a.WriteU16((c.SP + 16u), (ushort)c.V0);
              c.V0 = (uint)(short)a.ReadU16((c.A2 - 26u));
              a.WriteU16((c.SP + 18u), (ushort)c.V0);
              c.V0 = (uint)(short)a.ReadU16((c.A2 - 22u));
              a.WriteU16((c.SP + 20u), (ushort)c.V0);
              c.V0 = c.SP + 16u;
              {
                var n = (uint)a.ReadU32(c.V0);
                Gte.Write(0, n);
              }
              {
                var p = (uint)a.ReadU32((c.V0 + 4u));
                Gte.Write(1, p);
              }
              // After projection, data register 19 (SZ3) holds the depth, which is stored at
              // SP+32.
              NativeProjection.Rtps(12, false);
              c.V0 = c.SP + 32u;
              {
                var r = Gte.Read(19);
                a.WriteU32(c.V0, r);
              }
              c.A0 = (uint)a.ReadU32((c.SP + 32u));
              // The depth must be at least 3 and below the halfword at +142 of the fixed block
              // (signed compares) for anything to be written.
              c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
              if (c.V0 == 0) {
                c.V0 = 528482304u;
                c.V0 = (ushort)a.ReadU16((c.V0 + 142u));
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0) {
                  // These guards follow the CPU divide rules: a zero divisor leaves LO unchanged,
                  // and MIN / -1 yields MIN with remainder 0.
                  if (c.A0 != 0) {
                    if (c.S7 == 2147483648u && c.A0 == uint.MaxValue) {
                      c.LO = 2147483648u;
                      c.HI = 0u;
                    } else {
                      c.LO = (uint)((int)c.S7 / (int)c.A0);
                      c.HI = (uint)((int)c.S7 % (int)c.A0);
                    }
                  }
                  // Half-width = S7 / depth; for example, 1200 at depth 100 gives 12. The record
                  // is skipped when the half-width as a signed 16-bit value is 96 or more.
                  c.V0 = c.LO;
                  c.T0 = c.V0;
                  c.V0 = c.V0 << 16;
                  c.V0 = (uint)((int)c.V0 >> 16);
                  c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                  if (c.V0 != 0) {
                    if (c.A0 != 0) {
                      if (c.S6 == 2147483648u && c.A0 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                      } else {
                        c.LO = (uint)((int)c.S6 / (int)c.A0);
                        c.HI = (uint)((int)c.S6 % (int)c.A0);
                      }
                    }
                    c.V0 = c.LO;
                    c.A3 = c.V0;
                    c.V0 = c.SP + 24u;
                    {
                      // Data register 14 (SXY2) holds the screen x, stored at SP+24, and the
                      // screen y, stored at SP+26.
                      var v = Gte.Read(14);
                      var x = c.V0;
                      a.WriteU32(x, v);
                      NativeProjection.Store(14, x, v, false);
                    }
                    c.V0 = (ushort)a.ReadU16((c.S1 + 30u));
                    c.V1 = (uint)a.ReadU32(c.A2);
                    c.V0 = c.V0 >> 1;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    // Bytes +4, +5 and +6 depend on the countdown against half the maximum at +30
                    // and are stored as bytes, so larger values wrap. For example, with maximum
                    // 100 and countdown 80, +5 = (80-50)*8 = 240 and +6 = min(20*8, 128) = 128. A
                    // countdown of 30 gives +5 = 0 and +6 = 240.
                    if (c.V0 != 0) {
                      a.WriteU8((c.A1 - 22u), 0);
                      c.V1 = (ushort)a.ReadU16((c.S1 + 30u));
                      c.V0 = (byte)a.ReadU8(c.A2);
                      c.V1 = c.V1 >> 1;
                      c.V0 = c.V0 - c.V1;
                      c.V0 = c.V0 << 3;
                      a.WriteU8((c.A1 - 21u), (byte)c.V0);
                      c.V0 = (ushort)a.ReadU16((c.S1 + 30u));
                      c.V1 = (uint)a.ReadU32(c.A2);
                      c.V0 = c.V0 - c.V1;
                      c.V1 = c.V0 << 3;
                      c.V0 = (uint)(c.V1 < 129 ? 1 : 0);
                      if (c.V0 == 0) {
                        c.V1 = 128u;
                      }
                      a.WriteU8((c.A1 - 20u), (byte)c.V1);
                    } else {
                      a.WriteU8((c.A1 - 22u), 0);
                      a.WriteU8((c.A1 - 21u), 0);
                      c.V0 = (byte)a.ReadU8(c.A2);
                      c.V0 = c.V0 << 3;
                      a.WriteU8((c.A1 - 20u), (byte)c.V0);
                    }
                    // Both half-sizes shrink by (maximum - countdown) >> 3 and become 0 when the
                    // shrink exceeds them (signed 16-bit compare). For example, half-width 12 with
                    // maximum 100 and countdown 60 gives 12 - 5 = 7.
                    c.V1 = c.T0 << 16;
                    c.V0 = (ushort)a.ReadU16((c.S1 + 30u));
                    c.A0 = (uint)a.ReadU32(c.A2);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 - c.A0;
                    c.A0 = c.V0 >> 3;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 - c.V0;
                    if ((int)c.V1 >= 0) {
                      c.V0 = c.T0 - c.A0;
                    } else {
                      c.V0 = c.T0 - c.A0;
                      c.V0 = 0u;
                    }
                    c.T0 = c.V0;
                    c.V1 = c.A3 << 16;
                    c.V0 = (ushort)a.ReadU16((c.S1 + 30u));
                    c.A0 = (uint)a.ReadU32(c.A2);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 - c.A0;
                    c.A0 = c.V0 >> 3;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 - c.V0;
                    if ((int)c.V1 >= 0) {
                      c.V1 = c.A3 - c.A0;
                    } else {
                      c.V1 = c.A3 - c.A0;
                      c.V1 = 0u;
                    }
                    // The corners are x-T0 at +8 and +24, x+T0 at +16 and +32, y-A3 at +10 and
                    // +18, and y+A3 at +26 and +34, giving four (x,y) pairs.
                    c.V0 = (ushort)a.ReadU16((c.SP + 24u));
                    c.V0 = c.V0 - c.T0;
                    a.WriteU16((c.A1 - 18u), (ushort)c.V0);
                    a.WriteU16((c.A1 - 2u), (ushort)c.V0);
                    c.V0 = (ushort)a.ReadU16((c.SP + 24u));
                    c.V0 = c.V0 + c.T0;
                    a.WriteU16((c.A1 - 10u), (ushort)c.V0);
                    a.WriteU16((c.A1 + 6u), (ushort)c.V0);
                    c.V0 = (ushort)a.ReadU16((c.SP + 26u));
                    c.A3 = c.V1;
                    c.V0 = c.V0 - c.A3;
                    a.WriteU16((c.A1 - 16u), (ushort)c.V0);
                    a.WriteU16((c.A1 - 8u), (ushort)c.V0);
                    c.V0 = (ushort)a.ReadU16((c.SP + 26u));
                    c.V0 = c.V0 + c.A3;
                    a.WriteU16((c.A1 + 8u), (ushort)c.V0);
                    a.WriteU16(c.A1, (ushort)c.V0);
                    // The entry is linked at the head of its depth slot in the table at +156 of
                    // the fixed block. Its first word keeps its top byte and takes the slot's low
                    // 24 bits as its link. The slot then keeps its own top byte and takes the
                    // entry's low 24 address bits.
                    c.A0 = (uint)a.ReadU32((c.SP + 32u));
                    c.V0 = 528482304u;
                    c.V0 = (uint)a.ReadU32((c.V0 + 156u));
                    c.V1 = (uint)a.ReadU32(c.S2);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = (uint)a.ReadU32(c.A0);
                    c.V1 = c.V1 & c.T2;
                    c.V0 = c.V0 & c.T1;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.S2, c.V1);
                    c.V0 = (uint)a.ReadU32(c.A0);
                    c.V1 = c.S2 & c.T1;
                    c.V0 = c.V0 & c.T2;
                    c.V0 = c.V0 | c.V1;
                    a.WriteU32(c.A0, c.V0);
                  }
                }
              }
            }
            // All four cursors advance by the 40-byte stride together, so records and output
            // entries stay paired.
            c.A2 = c.A2 + 40u;
            c.S4 = c.S4 + 40u;
            c.A1 = c.A1 + 40u;
            c.S2 = c.S2 + 40u;
            c.V0 = c.S3;
            if (c.V0 == 0) {
              break;
            }
            c.S3 = c.S3 - 1u;
          }
          c.S3 = c.S3 - 1u;
        }
      }
      c.RA = (uint)a.ReadU32((c.SP + 72u));
      c.S7 = (uint)a.ReadU32((c.SP + 68u));
      c.S6 = (uint)a.ReadU32((c.SP + 64u));
      c.S5 = (uint)a.ReadU32((c.SP + 60u));
      c.S4 = (uint)a.ReadU32((c.SP + 56u));
      c.S3 = (uint)a.ReadU32((c.SP + 52u));
      c.S2 = (uint)a.ReadU32((c.SP + 48u));
      c.S1 = (uint)a.ReadU32((c.SP + 44u));
      c.S0 = (uint)a.ReadU32((c.SP + 40u));
      c.SP = c.SP + 80u;
    }
  }
}
