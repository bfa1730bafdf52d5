/*
 * Moves two 44-byte position records toward their targets, builds a transform in the GTE, then
 * turns a vertex array and a stream of triangle and quad groups into coloured screen packets. It
 * first scales three colour bytes and steps an entry pointer, and hands off to func_80071808
 * whenever the step count S6 is non-zero. Otherwise it sets each record's speed from its mode and
 * writes the stack blocks that the helper calls read. The eight words at SP+72 go to GTE control
 * registers 0–7, and every face is projected, culled, shaded and linked into a table of list
 * heads. State moves only through CpuContext registers and memory, with a 240-byte frame and
 * several input registers prepared by the caller.
 */
using System.Runtime.CompilerServices; using ZalriVel.Runtime.Context; using ZalriVel.Runtime.Memory; using ZalriVel.Runtime; 
namespace Recompiled {
  public static partial class MediEvil_game {
    /// <summary>
    /// On entry S2 must point at a structure with a pointer at +160 and bytes at +268..270, and S6
    /// holds an entry count. S4 points at three shorts at +2, +6 and +10, S5 at two words and a
    /// short at +10, and GP at the global area.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80071A74(CpuContext c, IMemory m) {
      // The cast throws InvalidCastException unless m is a PSMemory; callees still receive the
      // original m.
      PSMemory a = (PSMemory)m;
      // A0 is the entry pointer stored at S2+160. Its shorts at +2, +4 and +6 give right-shift
      // counts, masked to 0–31, for the bytes at S2+268, 269 and 270. Example: byte 200 with a
      // count of 2 becomes 50.
      c.A0 = a.ReadU32(c.S2 + 160);
      c.V0 = a.ReadU8(c.S2 + 268);
      c.V1 = (uint)(short)a.ReadU16(c.A0 + 2);
      c.V0 = (uint) (((int) c.V0) >> (int)((c.V1) & 31));
      a.WriteU8(c.S2 + 268, (byte) c.V0);
      c.V0 = a.ReadU8(c.S2 + 269);
      c.V1 = (uint)(short)a.ReadU16(c.A0 + 4);
      c.V0 = (uint) (((int) c.V0) >> (int)((c.V1) & 31));
      a.WriteU8(c.S2 + 269, (byte) c.V0);
      c.V0 = a.ReadU8(c.S2 + 270);
      c.V1 = (uint)(short)a.ReadU16(c.A0 + 6);
      c.V0 = (uint) (((int) c.V0) >> (int)((c.V1) & 31));
      a.WriteU8(c.S2 + 270, (byte) c.V0);
      // The pointer at S2+160 moves forward by S6 entries of 8 bytes, so S6 = 3 advances it 24
      // bytes.
      c.V0 = a.ReadU32(c.S2 + 160);
      c.V1 = (c.S6) << 3;
      c.V0 = c.V0 + c.V1;
      // A non-zero S6 stores the advanced pointer and ends by calling func_80071808. On that path
      // none of the code below runs, including the register restore at the end.
      if (c.S6 != 0) {
        a.WriteU32(c.S2 + 160, c.V0);
        func_80071808(c, m);
        return;
      }
      a.WriteU32(c.S2 + 160, c.V0);
      // S2 now counts records 0 and 1, and S3 points at the current 44-byte record, whose words at
      // +0, +4 and +8 are the current x, y and z. S0 = S3+8, so S0-4 and S0 reach y and z, and
      // S0+8..S0+16 reach the target x, y and z.
      c.S2 = 0;
      c.V0 = 2148466688U;
      c.S3 = c.V0 + 4232;
      c.S0 = c.S3 + 8;
      // Zeroes words of the per-record offset vectors read in the loop at SP+40+16*i, three words
      // each. SP+56 and SP+60 are read again after the loop.
      a.WriteU32(c.SP + 44, 0U); // sw $zero, 0x2c($sp)
      a.WriteU32(c.SP + 48, 0U); // sw $zero, 0x30($sp)
      a.WriteU32(c.SP + 56, 0U); // sw $zero, 0x38($sp)
      a.WriteU32(c.SP + 60, 0U); // sw $zero, 0x3c($sp)
      a.WriteU32(c.SP + 64, 0U); // sw $zero, 0x40($sp)
      long MULT_TEMP;
      while (true) {
        Interrupts.Poll(c, m);
        // A zero mode halfword at S0+24 leaves the record untouched; only the counter and pointers
        // advance.
        c.V0 = a.ReadU16(c.S0 + 24);
        if (c.V0 == 0U) {
          c.V0 = (c.S2) << 4;
        } else {
          c.V0 = (c.S2) << 4;
          // A1 selects this record's offset vector: SP+40 for record 0, SP+56 for record 1.
          c.A1 = c.SP + 40;
          c.A1 = c.A1 + c.V0;
          c.V0 = a.ReadU32(c.S0 + 8);
          c.V1 = a.ReadU32(c.A1);
          c.A0 = a.ReadU32(c.S3);
          // Each axis delta is target plus offset minus current, arithmetic-shifted right 16. The
          // deltas are kept at SP+24, 28 and 32, and their squares end up in A3, A2 and LO.
          // Example: target 0x50000, offset 0 and current 0x20000 give delta 3 and square 9.
          c.V0 = c.V0 + c.V1;
          c.V0 = c.V0 - c.A0;
          c.V0 = (uint) (((int) c.V0) >> 16);
          MULT_TEMP = ((long)(int) c.V0) * ((long)(int) c.V0);
          c.LO = (uint) MULT_TEMP;
          c.HI = (uint) (MULT_TEMP >> 32);
          a.WriteU32(c.SP + 24, c.V0);
          c.V0 = a.ReadU32(c.S0 + 12);
          c.V1 = a.ReadU32(c.A1 + 4);
          c.A0 = a.ReadU32(c.S0 - 4);
          c.V0 = c.V0 + c.V1;
          c.A3 = c.LO;
          c.V0 = c.V0 - c.A0;
          c.V0 = (uint) (((int) c.V0) >> 16);
          MULT_TEMP = ((long)(int) c.V0) * ((long)(int) c.V0);
          c.LO = (uint) MULT_TEMP;
          c.HI = (uint) (MULT_TEMP >> 32);
          a.WriteU32(c.SP + 28, c.V0);
          c.V1 = a.ReadU32(c.A1 + 8);
          c.V0 = a.ReadU32(c.S0 + 16);
          c.A0 = a.ReadU32(c.S0);
          c.V0 = c.V0 + c.V1;
          c.A2 = c.LO;
          c.V0 = c.V0 - c.A0;
          c.V0 = (uint) (((int) c.V0) >> 16);
          MULT_TEMP = ((long)(int) c.V0) * ((long)(int) c.V0);
          c.LO = (uint) MULT_TEMP;
          c.HI = (uint) (MULT_TEMP >> 32);
          a.WriteU32(c.SP + 32, c.V0);
          // func_8009B1AC receives the sum of the three squares in A0, and its V0 result is kept
          // in S1 for the mode checks. The delta vector at SP+24 then goes to func_800A4B9C as
          // both arguments, so the step below uses whatever that call leaves there.
          c.A0 = c.A3 + c.A2;
          c.V1 = c.LO;
          c.A0 = c.A0 + c.V1;
          // RA is set to the address after each call, which the callees may read as their return
          // address.
          c.RA = 0x80071E18;
          func_8009B1AC(c, m);
          c.A0 = c.SP + 24;
          c.A1 = c.A0;
          c.S1 = c.V0;
          c.RA = 0x80071E28;
          func_800A4B9C(c, m);
          // The mode is re-read after the calls and picks how the speed A0 is formed. Modes other
          // than 1, 2 and 3 give speed 0, so the position does not move.
          c.V1 = a.ReadU16(c.S0 + 24);
          c.V0 = ((int) c.V1 < 3) ? 1U : 0U;
          if (c.V1 == 2) {
            // Mode 2 divides S1<<16 unsigned by the halfword at S0+26; a zero divisor leaves LO as
            // the last product. A quotient that is at most 65535 as a signed value snaps the
            // position to the target, clears the mode and sets speed 0, while a larger one becomes
            // the speed. Example: S1 = 3 and divisor 4 give 0x30000/4 = 0xC000, which snaps.
            c.V1 = a.ReadU16(c.S0 + 26);
            c.V0 = (c.S1) << 16;
            if (c.V1 != 0) {
              c.LO = c.V0 / c.V1;
              c.HI = c.V0 % c.V1;
            }
            c.A0 = c.LO;
            c.V0 = 65535U;
            c.V0 = (uint)(((int) c.V0 < (int) c.A0) ? 1 : 0);
            if (c.V0 == 0) {
              c.V0 = a.ReadU32(c.S0 + 8);
              a.WriteU16(c.S0 + 24, (ushort) 0);
              a.WriteU32(c.S3, c.V0);
              c.V0 = a.ReadU32(c.S0 + 12);
              c.V1 = a.ReadU32(c.S0 + 16);
              c.A0 = 0;
              a.WriteU32(c.S0 - 4, c.V0);
              a.WriteU32(c.S0, c.V1);
            }
          } else if (c.V1 == 1) {
            // Mode 1 multiplies the stored speed by (n+1)/n, with n the halfword at S0+26, or
            // starts at 0x10000 when the stored speed is zero; n = 0 keeps the plain product.
            // Example: speed 0x30000 and n = 2 give 0x30000*3/2 = 0x48000. The mode clears once
            // S1<<16 is below the new speed, but that speed is still used for this step.
            c.A0 = a.ReadU32(c.S0 + 32);
            if (c.A0 == 0) {
              c.A0 = 65536U; // lui $a0, 1
            } else {
              c.V0 = a.ReadU16(c.S0 + 26);
              c.V1 = c.V0 + 1;
              MULT_TEMP = ((long)(int) c.A0) * ((long)(int) c.V1);
              c.LO = (uint) MULT_TEMP;
              c.HI = (uint) (MULT_TEMP >> 32);
              c.V1 = c.LO;
              if (c.V0 != 0) {
                if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFFU) {
                  c.LO = 0x80000000;
                  c.HI = 0;
                } else {
                  c.LO = (uint)(((int) c.V1) / ((int) c.V0));
                  c.HI = (uint)(((int) c.V1) % ((int) c.V0));
                }
              }
              c.A0 = c.LO;
            }
            c.V0 = (c.S1) << 16;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0) a.WriteU16(c.S0 + 24, (ushort) 0);
          } else if (c.V1 == 3) {
            // Mode 3 treats the halfword at S0+26 as a limit. When S1 is below it the mode clears
            // and the speed is S1 itself, unshifted; otherwise the speed is the limit shifted left
            // 16.
            c.V1 = a.ReadU16(c.S0 + 26);
            c.V0 = (uint)((c.S1 < c.V1) ? 1 : 0);
            c.A0 = c.S1;
            if (c.V0 != 0) {
              a.WriteU16(c.S0 + 24, (ushort) 0);
            } else {
              c.A0 = (c.V1) << 16;
            }
          } else {
            c.A0 = 0;
          }
          // Caps the speed: if its integer part exceeds the halfword at S0+28, it becomes that
          // halfword shifted left 16. The result is stored at S0+32, where mode 1 reads it on a
          // later pass.
          c.V1 = a.ReadU16(c.S0 + 28);
          c.V0 = (uint) (((int) c.A0) >> 16);
          c.V0 = (uint)(((int) c.V1 < (int) c.V0) ? 1 : 0);
          if (c.V0 != 0) c.A0 = (c.V1) << 16;
          a.WriteU32(c.S0 + 32, c.A0);
          // Each step is delta times the speed's integer part, shifted left 4, and is added to the
          // current x, y and z. Example: delta 3 and speed 0x20000 give (3*2)<<4 = 96 added to
          // that coordinate.
          c.V0 = a.ReadU32(c.SP + 24);
          c.V1 = (uint) (((int) c.A0) >> 16);
          MULT_TEMP = ((long)(int) c.V0) * ((long)(int) c.V1);
          c.LO = (uint) MULT_TEMP;
          c.HI = (uint) (MULT_TEMP >> 32);
          c.A3 = c.LO;
          c.V0 = a.ReadU32(c.SP + 28);
          MULT_TEMP = ((long)(int) c.V0) * ((long)(int) c.V1);
          c.LO = (uint) MULT_TEMP;
          c.HI = (uint) (MULT_TEMP >> 32);
          c.A0 = c.LO;
          c.V0 = a.ReadU32(c.SP + 32);
          MULT_TEMP = ((long)(int) c.V0) * ((long)(int) c.V1);
          c.LO = (uint) MULT_TEMP;
          c.HI = (uint) (MULT_TEMP >> 32);
          c.V1 = (c.A3) << 4;
          c.V0 = (c.A0) << 4;
          a.WriteU32(c.SP + 24, c.V1);
          a.WriteU32(c.SP + 28, c.V0);
          c.A1 = c.LO;
          c.V0 = (c.A1) << 4;
          a.WriteU32(c.SP + 32, c.V0);
          c.V0 = a.ReadU32(c.S3);
          c.V0 = c.V0 + c.V1;
          a.WriteU32(c.S3, c.V0);
          c.V0 = a.ReadU32(c.S0 - 4);
          c.V1 = a.ReadU32(c.SP + 28);
          c.V0 = c.V0 + c.V1;
          a.WriteU32(c.S0 - 4, c.V0);
          c.V0 = a.ReadU32(c.S0);
          c.V1 = a.ReadU32(c.SP + 32);
          c.V0 = c.V0 + c.V1;
          a.WriteU32(c.S0, c.V0);
        }
        // Exactly two records are processed. S3 advances inside the loop only when another pass
        // follows, so the step after the loop adds the last 44 bytes, leaving S3 88 bytes past its
        // start.
        c.S2 = c.S2 + 1;
        c.S0 = c.S0 + 44;
        c.V0 = (uint)((c.S2 < 2U) ? 1 : 0);
        if (c.V0 == 0) break;
        c.S3 = c.S3 + 44;
      }
      c.S3 = c.S3 + 44;
      // Builds three halfwords at SP+16..20 from the shorts at S4+2, S4+6 and S4+10, each masked
      // into 0–4095. They are passed with SP+72 to func_800A7A3C.
      c.A0 = c.SP + 16;
      c.V0 = (uint)(short)a.ReadU16(c.S4 + 2);
      c.A1 = c.SP + 72;
      c.V0 = c.V0 & 4095;
      a.WriteU16(c.SP + 16, (ushort) c.V0);
      c.V0 = (uint)(short)a.ReadU16(c.S4 + 6);
      c.V1 = (uint)(short)a.ReadU16(c.S4 + 10);
      c.V0 = c.V0 & 4095;
      c.V1 = c.V1 & 4095;
      a.WriteU16(c.SP + 18, (ushort) c.V0);
      a.WriteU16(c.SP + 20, (ushort) c.V1);
      c.RA = 0x80071FFC;
      func_800A7A3C(c, m);
      // SP+16..20 is rebuilt from the structure addressed by the word at ([GP+1504])+124. Its
      // shorts at +16, +22 and +28 are scaled by (short at S5+10 plus 1000) and shifted right 12.
      // The halfwords at +32, +36 and +40 are then added and those at +116, +120 and +124
      // subtracted. Example: 4096 with S5+10 = 0 gives 4096*1000>>12 = 1000.
      c.A2 = a.ReadU32(c.GP + 1504);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.A0 = a.ReadU16(c.V0 + 16);
      c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
      c.V1 = (c.A0) << 16;
      c.V1 = (uint) (((int) c.V1) >> 16);
      c.V0 = c.V0 + 1000;
      MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
      c.LO = (uint) MULT_TEMP;
      c.HI = (uint) (MULT_TEMP >> 32);
      a.WriteU16(c.SP + 16, (ushort) c.A0);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.A0 = a.ReadU16(c.V0 + 22);
      c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
      c.V1 = (c.A0) << 16;
      c.A3 = c.LO;
      c.V1 = (uint) (((int) c.V1) >> 16);
      c.V0 = c.V0 + 1000;
      MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
      c.LO = (uint) MULT_TEMP;
      c.HI = (uint) (MULT_TEMP >> 32);
      a.WriteU16(c.SP + 18, (ushort) c.A0);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.A0 = a.ReadU16(c.V0 + 28);
      c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
      c.V1 = (c.A0) << 16;
      c.A1 = c.LO;
      c.V1 = (uint) (((int) c.V1) >> 16);
      c.V0 = c.V0 + 1000;
      MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
      c.LO = (uint) MULT_TEMP;
      c.HI = (uint) (MULT_TEMP >> 32);
      a.WriteU16(c.SP + 20, (ushort) c.A0);
      c.V1 = (uint) (((int) c.A3) >> 12);
      c.A0 = (uint) (((int) c.A1) >> 12);
      a.WriteU16(c.SP + 16, (ushort) c.V1);
      a.WriteU16(c.SP + 18, (ushort) c.A0);
      c.T0 = c.LO;
      c.A1 = (uint) (((int) c.T0) >> 12);
      a.WriteU16(c.SP + 20, (ushort) c.A1);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.V0 = a.ReadU16(c.V0 + 32);
      c.V1 = c.V1 + c.V0;
      a.WriteU16(c.SP + 16, (ushort) c.V1);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.V0 = a.ReadU16(c.V0 + 36);
      c.A0 = c.A0 + c.V0;
      a.WriteU16(c.SP + 18, (ushort) c.A0);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.V0 = a.ReadU16(c.V0 + 40);
      c.A1 = c.A1 + c.V0;
      a.WriteU16(c.SP + 20, (ushort) c.A1);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.V0 = a.ReadU16(c.V0 + 116);
      c.V1 = c.V1 - c.V0;
      a.WriteU16(c.SP + 16, (ushort) c.V1);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.V0 = a.ReadU16(c.V0 + 120);
      c.A0 = c.A0 - c.V0;
      a.WriteU16(c.SP + 18, (ushort) c.A0);
      c.V0 = a.ReadU32(c.A2 + 124);
      c.V0 = a.ReadU16(c.V0 + 124);
      c.A1 = c.A1 - c.V0;
      a.WriteU16(c.SP + 20, (ushort) c.A1);
      // Bit 21 (2097152) of the word at ([GP+1136])+20 decides the path. func_800A45E8 always
      // builds SP+160 from ([GP+1140])+16, and only with the bit set does func_800A4F4C then take
      // ([GP+1136])+116 and SP+160.
      c.V0 = a.ReadU32(c.GP + 1136);
      c.V0 = a.ReadU32(c.V0 + 20);
      c.V1 = 2097152;
      c.V0 = c.V0 & c.V1;
      if (c.V0 != 0) {
        c.S0 = c.SP + 160;
        c.A0 = a.ReadU32(c.GP + 1140);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16;
        c.RA = 0x80072150;
        func_800A45E8(c, m);
        c.A0 = a.ReadU32(c.GP + 1136);
        c.A1 = c.S0;
        c.A0 = c.A0 + 116;
        c.RA = 0x80072160;
        func_800A4F4C(c, m);
        c.A0 = c.S0;
      } else {
        c.S0 = c.SP + 160;
        c.A0 = a.ReadU32(c.GP + 1140);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16;
        c.RA = 0x80072178;
        func_800A45E8(c, m);
        c.A0 = c.S0;
      }
      // func_800A4880 gets SP+160, SP+16 and SP+92. SP+92 and SP+96 are words 5 and 6 of the
      // 32-byte block at SP+72 that is loaded into the GTE below.
      c.A1 = c.SP + 16;
      c.A2 = c.SP + 92;
      c.RA = 0x80072188;
      func_800A4880(c, m);
      c.S1 = c.SP + 72;
      c.A0 = c.S1;
      c.S0 = c.SP + 104;
      c.A1 = c.S0;
      c.A2 = a.ReadU32(c.S5);
      c.V0 = a.ReadU32(c.SP + 56);
      c.V1 = a.ReadU32(c.S5 + 4);
      c.A3 = a.ReadU32(c.SP + 60);
      // Adds the integer parts of S5[0]-[SP+56] and S5[4]-[SP+60] to those two words; SP+56 and
      // SP+60 are the second record's offset words zeroed before the loop. Example: S5[0] =
      // 0x40000 with SP+56 = 0 adds 4.
      c.A2 = c.A2 - c.V0;
      c.A2 = (uint) (((int) c.A2) >> 16);
      c.V0 = a.ReadU32(c.SP + 92);
      c.V1 = c.V1 - c.A3;
      c.V0 = c.V0 + c.A2;
      a.WriteU32(c.SP + 92, c.V0);
      c.V0 = a.ReadU32(c.SP + 96);
      c.V1 = (uint) (((int) c.V1) >> 16);
      c.V0 = c.V0 + c.V1;
      a.WriteU32(c.SP + 96, c.V0);
      c.RA = 0x800721D4;
      func_800A45E8(c, m);
      // The bit is read again after the calls. With it set, func_800A4E3C gets ([GP+1136])+116 as
      // A0; otherwise it gets ([GP+1504])+128. Either way A1 = SP+104, the block func_800A45E8 was
      // just given, and A2 = SP+72.
      c.A0 = a.ReadU32(c.GP + 1136);
      c.V0 = a.ReadU32(c.A0 + 20);
      c.V1 = 2097152;
      c.V0 = c.V0 & c.V1;
      if (c.V0 != 0) {
        c.A0 = c.A0 + 116;
        c.A1 = c.S0;
        c.A2 = c.S1;
      } else {
        c.A1 = c.S0;
        c.A0 = a.ReadU32(c.GP + 1504);
        c.A2 = c.S1;
        c.A0 = c.A0 + 128;
      }
      // S2 becomes the vertex counter for the loop below.
      c.S2 = 0;
      c.RA = 0x80072214;
      func_800A4E3C(c, m);
      // Loads the eight words at SP+72 into GTE control registers 0–7, the rotation matrix and
      // translation the perspective transforms below use.
      c.V0 = c.SP + 72;
      c.T4 = a.ReadU32(c.V0 + 0);
      c.T5 = a.ReadU32(c.V0 + 4);
      Gte.WriteControl(0, c.T4, 0x80072220);
      Gte.WriteControl(1, c.T5, 0x80072224);
      c.T4 = a.ReadU32(c.V0 + 8);
      c.T5 = a.ReadU32(c.V0 + 12);
      c.T6 = a.ReadU32(c.V0 + 16);
      Gte.WriteControl(2, c.T4, 0x80072234);
      Gte.WriteControl(3, c.T5, 0x80072238);
      Gte.WriteControl(4, c.T6, 0x8007223C);
      c.T4 = a.ReadU32(c.V0 + 20);
      c.T5 = a.ReadU32(c.V0 + 24);
      Gte.WriteControl(5, c.T4, 0x80072248);
      c.T6 = a.ReadU32(c.V0 + 28);
      Gte.WriteControl(6, c.T5, 0x80072250);
      Gte.WriteControl(7, c.T6, 0x80072254);
      // The block at base+4060 holds a header pointer at +4, the 16-byte vertex array at +20, and
      // two depth bounds at +260 and +264. The bound at +260 is saved at SP+192 and the one at
      // +264 is kept in S5. The header gives the vertex count at +4 and a source array of 8-byte
      // entries via +12.
      c.V0 = 2148466688U;
      c.A0 = c.V0 + 4060;
      c.A1 = a.ReadU32(c.A0 + 4);
      c.V0 = a.ReadU32(c.A1 + 12);
      c.S7 = a.ReadU32(c.A0 + 260);
      c.V1 = a.ReadU32(c.V0 + 0);
      a.WriteU32(c.SP + 192, c.S7);
      c.S5 = a.ReadU32(c.A0 + 264);
      c.T8 = a.ReadU16(c.A1 + 4);
      c.S3 = a.ReadU32(c.A0 + 20);
      c.V0 = 2148401152U;
      // With a non-zero count, each vertex copies six bytes from its source entry into bytes 8–13,
      // the position later sent to the GTE.
      if (c.T8 != 0) {
        c.T1 = c.V0 - 11048;
        c.S7 = a.ReadU32(c.SP + 192);
        c.T0 = c.A0;
        c.A1 = c.S3 + 4;
        c.A2 = c.V1;
        c.A3 = c.S5 - c.S7;
        while (true) {
          Interrupts.Poll(c, m);
          c.V0 = a.ReadU32(c.A2 + 0);
          a.WriteU32(c.A1 + 4, c.V0);
          c.V0 = a.ReadU16(c.A2 + 4);
          a.WriteU16(c.A1 + 8, (ushort) c.V0);
          // The vertex's phase halfword at +0 indexes a table of words. The entry is multiplied by
          // 50 through shifts and adds, ((v*3*8+v)*2), then shifted right 16 into A0. Example:
          // 0x1000 gives 204800>>16 = 3.
          c.V0 = a.ReadU16(c.S3 + 0);
          c.V0 = (c.V0) << 2;
          c.V0 = c.V0 + c.T1;
          c.V1 = a.ReadU32(c.V0 + 0);
          c.V0 = (c.V1) << 1;
          c.V0 = c.V0 + c.V1;
          c.V0 = (c.V0) << 3;
          c.V0 = c.V0 + c.V1;
          c.V0 = (c.V0) << 1;
          c.A0 = (uint) (((int) c.V0) >> 16);
          // The vertex's factor at +4 becomes ((A0*4+255)<<16) divided by the difference between
          // the two depth bounds; a zero difference leaves LO unchanged. Example: A0 = 3 and
          // difference 256 give (267<<16)/256 = 68352.
          c.V0 = (c.A0) << 2;
          c.V0 = c.V0 + 255;
          c.V0 = (c.V0) << 16;
          if (c.A3 != 0) {
            if (c.V0 == 0x80000000 && c.A3 == 0xFFFFFFFFU) {
              c.LO = 0x80000000;
              c.HI = 0;
            } else {
              c.LO = (uint)(((int) c.V0) / ((int) c.A3));
              c.HI = (uint)(((int) c.V0) % ((int) c.A3));
            }
          }
          c.V0 = c.LO;
          c.S2 = c.S2 + 1;
          // A0 is also added to the halfword at vertex+10, the second halfword of the word just
          // copied.
          c.V1 = a.ReadU16(c.A1 + 6);
          c.A2 = c.A2 + 8;
          c.V1 = c.V1 + c.A0;
          a.WriteU16(c.A1 + 6, (ushort) c.V1);
          a.WriteU32(c.A1 + 0, c.V0);
          // The phase then advances by the halfword at block+276 and wraps to 0–63, so the next
          // table index stays within 64 entries.
          c.V0 = a.ReadU16(c.S3 + 0);
          c.V1 = a.ReadU16(c.T0 + 276);
          c.A1 = c.A1 + 16;
          c.V0 = c.V0 + c.V1;
          c.V0 = c.V0 & 63;
          a.WriteU16(c.S3 + 0, (ushort) c.V0);
          c.V0 = (uint)((c.S2 < c.T8) ? 1 : 0);
          if (c.V0 == 0) break;
          c.S3 = c.S3 + 16;
        }
        c.S3 = c.S3 + 16;
      }
      // T2 is the packet write cursor from the word at 0x1F800000+16, stored back after all faces.
      // S2 walks a per-face word array, T8 counts faces still to draw and T7 reads the face
      // stream.
      c.V0 = 2148466688U;
      c.V1 = c.V0 + 4060;
      c.T2 = 528482304U; // lui $t2, 0x1f80
      c.T2 = a.ReadU32(c.T2 + 16);
      c.V0 = a.ReadU32(c.V1 + 4);
      c.S2 = a.ReadU32(c.V1 + 16);
      c.T8 = a.ReadU16(c.V0 + 8);
      c.T7 = a.ReadU32(c.V0 + 16);
      c.S6 = c.V1;
      // The stream is a series of groups, each a 4-byte header with a signed type at +0 and a
      // count at +2. Only types 4 and 5 subtract their count from T8; any other type moves T7 past
      // the header alone.
      if (c.T8 != 0) {
        c.T9 = c.SP + 136;
        // S1 = 0x00FFFFFF and FP = 0xFF000000 split a list word into its 24-bit link and its top
        // byte.
        c.S1 = 16711680U; // lui $s1, 0xff
        c.S1 = c.S1 | 65535;
        c.FP = 4278190080U; // lui $fp, 0xff00
        do {
          Interrupts.Poll(c, m);
          c.A0 = a.ReadU16(c.T7 + 2);
          c.V0 = a.ReadU16(c.T7);
          c.V0 = (c.V0) << 16;
          c.V1 = (uint) (((int) c.V0) >> 16);
          c.T7 = c.T7 + 4;
          c.V0 = (c.A0) << 16;
          // Type 4: S4 counts down from count-1 to -1 in 16 bits, so a count of 0 skips the group.
          // Each 16-byte entry holds three vertex indices at +0, +2 and +4.
          if (c.V1 == 4) {
            c.V0 = (uint) (((int) c.V0) >> 16);
            c.T8 = c.T8 - c.V0;
            c.V0 = c.A0 - 1;
            c.S4 = c.V0;
            c.V0 = (c.V0) << 16;
            c.V0 = (uint) (((int) c.V0) >> 16);
            c.S7 = 0xFFFFFFFFU;
            // T3 is the packet being written and A1 points at its byte 7. A1+1 and A1+3 are the
            // first X and Y, and A1+9 and A1+17 the next X values; colours sit at bytes 4, 12 and
            // 20 and positions at 8, 16 and 24.
            c.T3 = c.T2;
            if (c.V0 != c.S7) {
              c.T6 = c.T7 + 4;
              c.A1 = c.T2 + 7;
              while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.T7 + 0);
                c.A0 = a.ReadU32(c.S6 + 20);
                c.V1 = a.ReadU16(c.T6 - 2);
                c.V0 = (c.V0) << 4;
                c.S3 = c.A0 + c.V0;
                c.V1 = (c.V1) << 4;
                c.T4 = c.A0 + c.V1;
                c.V0 = a.ReadU16(c.T6 + 0);
                c.V1 = c.T4 + 8;
                c.V0 = (c.V0) << 4;
                c.T5 = c.A0 + c.V0;
                c.A0 = c.S3 + 8;
                c.V0 = c.T5 + 8;
                // Sends the three vertex positions (vertex+8) to GTE data registers 0–5 and runs a
                // three-point transform. Registers 12–14 then hold the screen positions copied
                // into the packet.
                Gte.Write(0, a.ReadU32(c.A0 + 0));
                Gte.Write(1, a.ReadU32(c.A0 + 4));
                Gte.Write(2, a.ReadU32(c.V1 + 0));
                Gte.Write(3, a.ReadU32(c.V1 + 4));
                Gte.Write(4, a.ReadU32(c.V0 + 0));
                Gte.Write(5, a.ReadU32(c.V0 + 4));
                Gte.Rtpt(12, false);
                // A face word of 1 selects list head 1 and the colour bytes at block+268; any
                // other value selects head 2 and the bytes at block+272.
                c.V1 = a.ReadU32(c.S2 + 0);
                c.V0 = 1;
                c.A0 = 2;
                if (c.V1 == c.V0) {
                  c.A0 = c.V0;
                  c.T0 = c.S6 + 268;
                } else {
                  c.T0 = c.S6 + 272;
                }
                a.WriteU32(c.T3 + 8, Gte.Read(12));
                a.WriteU32(c.T3 + 16, Gte.Read(13));
                a.WriteU32(c.T3 + 24, Gte.Read(14));
                // Drops the face when all three X values are negative, or all are at least the
                // halfword at 0x1F800000+152. Y is tested the same way against +154. One vertex
                // inside a bound keeps the face, and the first coordinate is reloaded before each
                // upper test.
                bool visible = true;
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 1);
                if ((int)(c.V0) < 0) {
                  c.V0 = (uint)(short)a.ReadU16(c.A1 + 9);
                  if ((int)(c.V0) < 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 17);
                    visible = (int)(c.V0) >= 0;
                  }
                  if (visible) c.V0 = (uint)(short)a.ReadU16(c.A1 + 1);
                }
                if (visible) {
                  c.V1 = 528482304U; // lui $v1, 0x1f80
                  c.V1 = (uint)(short)a.ReadU16(c.V1 + 152);
                  c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                  if (c.V0 == 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 9);
                    c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                    if (c.V0 == 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A1 + 17);
                      c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                      visible = c.V0 != 0;
                    }
                  }
                }
                if (visible) {
                  c.V0 = (uint)(short)a.ReadU16(c.A1 + 3);
                  if ((int)(c.V0) < 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 11);
                    if ((int)(c.V0) < 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A1 + 19);
                      visible = (int)(c.V0) >= 0;
                    }
                    if (visible) c.V0 = (uint)(short)a.ReadU16(c.A1 + 3);
                  }
                }
                if (visible) {
                  c.V1 = 528482304U; // lui $v1, 0x1f80
                  c.V1 = (uint)(short)a.ReadU16(c.V1 + 154);
                  c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                  if (c.V0 == 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 11);
                    c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                    if (c.V0 == 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A1 + 19);
                      c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                      visible = c.V0 != 0;
                    }
                  }
                }
                if (visible) {
                  // Copies the depths in GTE registers 17–19 to SP+136..144. Walking last to
                  // first, each has the bound at SP+192 subtracted and is clamped into 0..S5.
                  a.WriteU32(c.T9, Gte.Read(17));
                  a.WriteU32(c.T9 + 4, Gte.Read(18));
                  a.WriteU32(c.T9 + 8, Gte.Read(19));
                  c.S0 = 2;
                  c.V1 = c.T9 + 8;
                  while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 0);
                    c.S7 = a.ReadU32(c.SP + 192);
                    c.V0 = c.V0 - c.S7;
                    a.WriteU32(c.V1 + 0, c.V0);
                    if ((int)(c.V0) < 0) {
                      a.WriteU32(c.V1 + 0, 0);
                    } else {
                      c.V0 = (uint)(((int) c.S5 < (int) c.V0) ? 1 : 0);
                      if (c.V0 != 0) a.WriteU32(c.V1 + 0, c.S5);
                    }
                    c.S0 = c.S0 - 1;
                    if ((int)(c.S0) < 0) break;
                    c.V1 = c.V1 - 4;
                  }
                  c.V1 = c.V1 - 4;
                  // Each vertex's shade is its factor at +4 times its clamped depth,
                  // unsigned-shifted right 16, capped at 255 and XORed with the byte at block+278.
                  // Example: factor 68352 and depth 128 give 8749056>>16 = 133. A negative product
                  // shifts to a large value and caps at 255.
                  c.V1 = a.ReadU32(c.S3 + 4);
                  c.V0 = a.ReadU32(c.SP + 136);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.A3 = a.ReadU8(c.S6 + 278);
                  c.V0 = a.ReadU32(c.SP + 140);
                  a.WriteU8(c.SP + 152, (byte) c.V1);
                  c.T1 = c.V1 ^ c.A3;
                  a.WriteU8(c.SP + 152, (byte) c.T1);
                  c.V1 = a.ReadU32(c.T4 + 4);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.A2 = c.V1 ^ c.A3;
                  a.WriteU8(c.SP + 153, (byte) c.A2);
                  c.V1 = a.ReadU32(c.T5 + 4);
                  c.V0 = a.ReadU32(c.SP + 144);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.V1 = c.V1 ^ c.A3;
                  // The face is dropped when all three shade bytes are zero.
                  c.V0 = (c.T1) & 255;
                  a.WriteU8(c.SP + 154, (byte) c.V1);
                  if (c.V0 == 0) {
                    c.V0 = (c.A2) & 255;
                    if (c.V0 == 0) {
                      c.V0 = (c.V1) & 255;
                      visible = c.V0 != 0;
                    }
                  }
                }
                if (visible) {
                  // Each vertex colour is its shade byte ANDed with the three colour bytes at T0,
                  // written to packet bytes 4–6, 12–14 and 20–22.
                  c.V0 = a.ReadU8(c.SP + 152);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 - 3, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 152);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 - 2, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 152);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 - 1, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 153);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 + 5, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 153);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 + 6, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 153);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 + 7, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 154);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 + 13, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 154);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 + 14, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 154);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A1 + 15, (byte) c.V0);
                  // Links the packet at the head of list A0 in the table whose address is at
                  // 0x1F800000+156. The packet's first word keeps its top byte and takes the
                  // head's old 24-bit link, and the head takes the packet's low 24 bits.
                  c.V0 = 528482304U; // lui $v0, 0x1f80
                  c.V0 = a.ReadU32(c.V0 + 156);
                  c.A0 = (c.A0) << 2;
                  c.A0 = c.A0 + c.V0;
                  c.V0 = a.ReadU32(c.T3 + 0);
                  c.V1 = a.ReadU32(c.A0 + 0);
                  c.V0 = c.V0 & c.FP;
                  c.V1 = c.V1 & c.S1;
                  c.V0 = c.V0 | c.V1;
                  c.V1 = c.T3 & c.S1;
                  a.WriteU32(c.T3 + 0, c.V0);
                  c.V0 = a.ReadU32(c.A0 + 0);
                  c.T3 = c.T3 + 28;
                  c.V0 = c.V0 & c.FP;
                  c.V0 = c.V0 | c.V1;
                  a.WriteU32(c.A0 + 0, c.V0);
                  // Byte 3 gets 6, the packet's length in words after its first (28 bytes), and
                  // byte 7 gets 50. T3 and A1 move on only here, so a dropped face uses no space.
                  c.V0 = 6;
                  a.WriteU8(c.A1 - 4, (byte) c.V0);
                  c.V0 = 50;
                  a.WriteU8(c.A1 + 0, (byte) c.V0);
                  c.A1 = c.A1 + 28;
                }
                // Entry pointers advance 16 bytes and S2 one face word whether or not the face was
                // kept.
                c.T6 = c.T6 + 16;
                c.T7 = c.T7 + 16;
                c.V0 = c.S4 - 1;
                c.S4 = c.V0;
                c.V0 = (c.V0) << 16;
                c.V0 = (uint) (((int) c.V0) >> 16);
                c.S7 = 0xFFFFFFFFU;
                if (c.V0 == c.S7) break;
                c.S2 = c.S2 + 4;
              }
              c.S2 = c.S2 + 4;
            }
            // T2 follows T3 after each group because the quad path uses T2 as scratch.
            c.T2 = c.T3;
          } else if (c.V1 == 5) {
            c.V0 = (uint)(((int) c.V0) >> 16);
            c.T8 = c.T8 - c.V0;
            c.V0 = c.A0 - 1;
            c.S4 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)(((int) c.V0) >> 16);
            c.S7 = 0xFFFFFFFFU;
            c.T3 = c.T2;
            if (c.V0 != c.S7) {
              c.T6 = c.T7 + 6;
              c.A2 = c.T2 + 7;
              while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.T7 + 0);
                c.A1 = a.ReadU32(c.S6 + 20);
                c.V1 = a.ReadU16(c.T6 - 4);
                c.A0 = a.ReadU16(c.T6 - 2);
                c.V0 = c.V0 << 4;
                c.S3 = c.A1 + c.V0;
                c.V1 = c.V1 << 4;
                c.T4 = c.A1 + c.V1;
                c.A0 = c.A0 << 4;
                c.T5 = c.A1 + c.A0;
                c.A0 = c.S3 + 8;
                c.V0 = a.ReadU16(c.T6 + 0);
                c.V1 = c.T4 + 8;
                c.V0 = c.V0 << 4;
                c.A1 = c.A1 + c.V0;
                c.V0 = c.A1 + 8;
                Gte.Write(0, a.ReadU32(c.A0 + 0));
                Gte.Write(1, a.ReadU32(c.A0 + 4));
                Gte.Write(2, a.ReadU32(c.V1 + 0));
                Gte.Write(3, a.ReadU32(c.V1 + 4));
                Gte.Write(4, a.ReadU32(c.V0 + 0));
                Gte.Write(5, a.ReadU32(c.V0 + 4));
                Gte.Rtpt(12, false);
                c.V1 = a.ReadU32(c.S2 + 0);
                c.V0 = 1;
                c.A0 = 2;
                if (c.V1 == c.V0) {
                  c.A0 = c.V0;
                  c.T0 = c.S6 + 268;
                } else {
                  c.T0 = c.S6 + 272;
                }
                a.WriteU32(c.T3 + 8, Gte.Read(12));
                a.WriteU32(c.T3 + 16, Gte.Read(13));
                a.WriteU32(c.T3 + 24, Gte.Read(14));
                c.V0 = c.T5 + 8;
                Gte.Write(0, a.ReadU32(c.V0 + 0));
                Gte.Write(1, a.ReadU32(c.V0 + 4));
                // After the single-point transform, register 14 holds its screen position and
                // registers 16–19 the four depths, copied to SP+136..148.
                Gte.Rtps(12, false);
                c.V0 = c.T3 + 32;
                a.WriteU32(c.V0 + 0, Gte.Read(14));
                a.WriteU32(c.T9 + 0, Gte.Read(16));
                a.WriteU32(c.T9 + 4, Gte.Read(17));
                a.WriteU32(c.T9 + 8, Gte.Read(18));
                a.WriteU32(c.T9 + 12, Gte.Read(19));
                bool visible = true;
                // Same off-screen test as for triangles, over four vertices: X at A2+1, 9, 17 and
                // 25, Y at A2+3, 11, 19 and 27.
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 1);
                if ((int)(c.V0) < 0) {
                  c.V0 = (uint)(short)a.ReadU16(c.A2 + 9);
                  if ((int)(c.V0) < 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 17);
                    if ((int)(c.V0) < 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A2 + 25);
                      visible = (int)(c.V0) >= 0;
                    }
                  }
                  if (visible) c.V0 = (uint)(short)a.ReadU16(c.A2 + 1);
                }
                if (visible) {
                  c.V1 = 528482304U; // lui $v1, 0x1f80
                  c.V1 = (uint)(short)a.ReadU16(c.V1 + 152);
                  c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                  if (c.V0 == 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 9);
                    c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                    if (c.V0 == 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A2 + 17);
                      c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                      if (c.V0 == 0) {
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 25);
                        c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                        visible = c.V0 != 0;
                      }
                    }
                  }
                }
                if (visible) {
                  c.V0 = (uint)(short)a.ReadU16(c.A2 + 3);
                  if ((int)(c.V0) < 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 11);
                    if ((int)(c.V0) < 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A2 + 19);
                      if ((int)(c.V0) < 0) {
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 27);
                        visible = (int)(c.V0) >= 0;
                      }
                    }
                    if (visible) c.V0 = (uint)(short)a.ReadU16(c.A2 + 3);
                  }
                }
                if (visible) {
                  c.V1 = 528482304U; // lui $v1, 0x1f80
                  c.V1 = (uint)(short)a.ReadU16(c.V1 + 154);
                  c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                  // S0 = 3 makes the clamp loop cover four depths.
                  c.S0 = 3;
                  if (c.V0 == 0) {
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 11);
                    c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                    if (c.V0 == 0) {
                      c.V0 = (uint)(short)a.ReadU16(c.A2 + 19);
                      c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                      if (c.V0 == 0) {
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 27);
                        c.V0 = (uint)(((int) c.V0 < (int) c.V1) ? 1 : 0);
                        visible = c.V0 != 0;
                      }
                    }
                  }
                }
                if (visible) {
                  c.V1 = c.T9 + 12;
                  while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 0);
                    c.S7 = a.ReadU32(c.SP + 192);
                    c.V0 = c.V0 - c.S7;
                    a.WriteU32(c.V1 + 0, c.V0);
                    if ((int)(c.V0) < 0) {
                      a.WriteU32(c.V1 + 0, 0);
                    } else {
                      c.V0 = (uint)(((int) c.S5 < (int) c.V0) ? 1 : 0);
                      if (c.V0 != 0) a.WriteU32(c.V1 + 0, c.S5);
                    }
                    c.S0 = c.S0 - 1;
                    if ((int)(c.S0) < 0) break;
                    c.V1 = c.V1 - 4;
                  }
                  c.V1 = c.V1 - 4;
                  // Shades follow the triangle rule, pairing the vertices at S3, T4, A1 and T5
                  // with the depths at SP+136, 140, 144 and 148.
                  c.V1 = a.ReadU32(c.S3 + 4);
                  c.V0 = a.ReadU32(c.SP + 136);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.A3 = a.ReadU8(c.S6 + 278);
                  c.V0 = a.ReadU32(c.SP + 140);
                  a.WriteU8(c.SP + 152, (byte) c.V1);
                  c.T2 = c.V1 ^ c.A3;
                  a.WriteU8(c.SP + 152, (byte) c.T2);
                  c.V1 = a.ReadU32(c.T4 + 4);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.T1 = c.V1 ^ c.A3;
                  a.WriteU8(c.SP + 153, (byte) c.T1);
                  c.V1 = a.ReadU32(c.A1 + 4);
                  c.V0 = a.ReadU32(c.SP + 144);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.A1 = c.V1 ^ c.A3;
                  a.WriteU8(c.SP + 154, (byte) c.A1);
                  c.V1 = a.ReadU32(c.T5 + 4);
                  c.V0 = a.ReadU32(c.SP + 148);
                  MULT_TEMP = ((long)(int) c.V1) * ((long)(int) c.V0);
                  c.LO = (uint) MULT_TEMP;
                  c.HI = (uint) (MULT_TEMP >> 32);
                  c.S7 = c.LO;
                  c.V1 = (c.S7) >> 16;
                  c.V0 = (uint)((c.V1 < 256) ? 1 : 0);
                  if (c.V0 == 0) c.V1 = 255;
                  c.V1 = c.V1 ^ c.A3;
                  c.V0 = (c.T2) & 255;
                  a.WriteU8(c.SP + 155, (byte) c.V1);
                  // The quad is dropped when all four shade bytes are zero.
                  if (c.V0 == 0) {
                    c.V0 = (c.T1) & 255;
                    if (c.V0 == 0) {
                      c.V0 = (c.A1) & 255;
                      if (c.V0 == 0) {
                        c.V0 = (c.V1) & 255;
                        visible = c.V0 != 0;
                      }
                    }
                  }
                }
                if (visible) {
                  // The four colours go to packet bytes 4–6, 12–14, 20–22 and 28–30.
                  c.V0 = a.ReadU8(c.SP + 152);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 - 3, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 152);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 - 2, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 152);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 - 1, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 153);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 5, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 153);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 6, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 153);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 7, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 154);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 13, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 154);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 14, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 154);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 15, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 155);
                  c.V1 = a.ReadU8(c.T0 + 0);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 21, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 155);
                  c.V1 = a.ReadU8(c.T0 + 1);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 22, (byte) c.V0);
                  c.V0 = a.ReadU8(c.SP + 155);
                  c.V1 = a.ReadU8(c.T0 + 2);
                  c.V0 = c.V0 & c.V1;
                  a.WriteU8(c.A2 + 23, (byte) c.V0);
                  // Links the packet into list A0 exactly as for triangles.
                  c.V0 = 528482304U; // lui $v0, 0x1f80
                  c.V0 = a.ReadU32(c.V0 + 156);
                  c.A0 = (c.A0) << 2;
                  c.A0 = c.A0 + c.V0;
                  c.V0 = a.ReadU32(c.T3 + 0);
                  c.V1 = a.ReadU32(c.A0 + 0);
                  c.V0 = c.V0 & c.FP;
                  c.V1 = c.V1 & c.S1;
                  c.V0 = c.V0 | c.V1;
                  c.V1 = c.T3 & c.S1;
                  a.WriteU32(c.T3 + 0, c.V0);
                  c.V0 = a.ReadU32(c.A0 + 0);
                  c.T3 = c.T3 + 36;
                  c.V0 = c.V0 & c.FP;
                  c.V0 = c.V0 | c.V1;
                  a.WriteU32(c.A0 + 0, c.V0);
                  // Byte 3 gets 8, the word count after the first word of a 36-byte packet, and
                  // byte 7 gets 58.
                  c.V0 = 8;
                  a.WriteU8(c.A2 - 4, (byte) c.V0);
                  c.V0 = 58;
                  a.WriteU8(c.A2 + 0, (byte) c.V0);
                  c.A2 = c.A2 + 36;
                }
                // Entries here advance 20 bytes.
                c.T6 = c.T6 + 20;
                c.T7 = c.T7 + 20;
                c.V0 = c.S4 - 1;
                c.S4 = c.V0;
                c.V0 = (c.V0) << 16;
                c.V0 = (uint) (((int) c.V0) >> 16);
                c.S7 = 0xFFFFFFFFU;
                if (c.V0 == c.S7) break;
                c.S2 = c.S2 + 4;
              }
              c.S2 = c.S2 + 4;
            }
            c.T2 = c.T3;
          }
        } while (c.T8 != 0);
      }
      // Stores the final cursor back to 0x1F800000+16. It then links two 32-byte slots at
      // base+4084 + i*32 and i*32+64, with i the word at 0x1F800000+4, at the heads of lists 1 and
      // 2. Being inserted last, they sit ahead of the faces. Example: i = 1 uses base+4116 and
      // base+4180.
      c.T0 = 16711680U; // lui $t0, 0xff
      c.T0 = c.T0 | 65535;
      c.A2 = 2148466688U;
      c.A2 = c.A2 + 4084;
      c.A0 = 528482304U; // lui $a0, 0x1f80
      c.A0 = a.ReadU32(c.A0 + 4);
      c.A3 = 528482304U; // lui $a3, 0x1f80
      c.A3 = a.ReadU32(c.A3 + 156);
      c.T1 = 4278190080U; // lui $t1, 0xff00
      c.At = 528482304U; // lui $at, 0x1f80
      a.WriteU32(c.At + 16, c.T2);
      c.A0 = (c.A0) << 5;
      c.A1 = c.A0 + c.A2;
      c.A2 = c.A2 + 64;
      c.A0 = c.A0 + c.A2;
      c.V1 = a.ReadU32(c.A1 + 0);
      c.V0 = a.ReadU32(c.A3 + 4);
      c.V1 = c.V1 & c.T1;
      c.V0 = c.V0 & c.T0;
      c.V1 = c.V1 | c.V0;
      a.WriteU32(c.A1 + 0, c.V1);
      c.V0 = a.ReadU32(c.A3 + 4);
      c.A1 = c.A1 & c.T0;
      c.V0 = c.V0 & c.T1;
      c.V0 = c.V0 | c.A1;
      a.WriteU32(c.A3 + 4, c.V0);
      c.V1 = a.ReadU32(c.A0 + 0);
      c.V0 = a.ReadU32(c.A3 + 8);
      c.V1 = c.V1 & c.T1;
      c.V0 = c.V0 & c.T0;
      c.V1 = c.V1 | c.V0;
      a.WriteU32(c.A0 + 0, c.V1);
      c.V0 = a.ReadU32(c.A3 + 8);
      c.A0 = c.A0 & c.T0;
      c.V0 = c.V0 & c.T1;
      c.V0 = c.V0 | c.A0;
      a.WriteU32(c.A3 + 8, c.V0);
      // Restores the saved registers from SP+200..236 and pops 240 bytes. That frame is not
      // allocated in this method, so it must be entered with SP already at such a frame.
      c.RA = a.ReadU32(c.SP + 236);
      c.FP = a.ReadU32(c.SP + 232);
      c.S7 = a.ReadU32(c.SP + 228);
      c.S6 = a.ReadU32(c.SP + 224);
      c.S5 = a.ReadU32(c.SP + 220);
      c.S4 = a.ReadU32(c.SP + 216);
      c.S3 = a.ReadU32(c.SP + 212);
      c.S2 = a.ReadU32(c.SP + 208);
      c.S1 = a.ReadU32(c.SP + 204);
      c.S0 = a.ReadU32(c.SP + 200);
      c.SP = c.SP + 240;
      return;
    }
  }
}
