/*
 * Works on a shared state reached through the word at 0x1f800000+164 (called P below) and the
 * block whose address P holds at +144 (called B below), using the CpuContext registers and
 * PSMemory for arguments, results and the stack. func_80011234 is the full routine.
 * func_80011260_sv and func_80011298_sv run its tail from two inner points and rely on registers
 * and a stack frame already set up as at those points. func_80011530 runs only the final step,
 * which marks five objects and clears the flag. The signed byte at P+92 picks the work: 14 builds
 * five objects into B, 11 marks and retires them, and 13 calls func_80048548 with 128. Word B+224
 * tracks whether those objects are live: it is set to 1 after building, and zeroed after bit 0x100
 * is set in each object's halfword +10.
 */
namespace Recompiled {
    public static partial class MediEvil_sv {
        /// <summary>
        /// Full routine. It lowers SP by 48 and stores S0–S6 and RA in that frame. Every path then
        /// ends at L_80011658, which restores them and raises SP by 48 again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011234(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
      c.SP = (uint)(((int)c.SP - 48));
      // Frame layout: S0 at SP+16, S1 at +20 and so on up to S6 at +40, with RA at +44. The _sv
      // entry points skip this and expect the frame to be filled already.
      a.WriteU32((uint)((int)c.SP + 16), c.S0);
      c.S0 = 0x1f800000; // 528482304
      c.V0 = a.ReadU32((uint)c.S0 + 164);
      a.WriteU32((uint)((int)c.SP + 44), c.RA);
      a.WriteU32((uint)((int)c.SP + 40), c.S6);
      a.WriteU32((uint)((int)c.SP + 36), c.S5);
      a.WriteU32((uint)((int)c.SP + 32), c.S4);
      a.WriteU32((uint)((int)c.SP + 28), c.S3);
      a.WriteU32((uint)((int)c.SP + 24), c.S2);
      a.WriteU32((uint)((int)c.SP + 20), c.S1);
      // S3 keeps B for the rest of the routine. Everything B is used for hangs off it: object
      // slots at +4..+20, pointers at +24..+40 and +44..+60, five 32-byte records at +64..+223,
      // and the flag word at +224.
      c.S3 = a.ReadU32((uint)c.V0 + 144);
      c.RA = 0x8001126c;
      MediEvil_game.func_800A43B8(c, m);
      c.V1 = 0x1b4e0000; // 458096640
      c.V1 |= 0x81b5; // 33205
      long t0mh = (long)(int)c.V0 * (int)c.V1;
      c.LO = (uint)t0mh;
      c.HI = (uint)(t0mh >> 32);
      c.V1 = (uint)(((int)c.V0) >> 31);
      c.A3 = c.HI;
      c.A0 = (uint)(((int)c.A3) >> 5);
      c.A0 = (uint)((int)c.A0 - ((int)c.V1));
      c.V1 = (uint)((int)c.A0 << 2);
      c.V1 = (uint)((int)c.V1 + ((int)c.A0));
      c.A0 = (uint)((int)c.V1 << 4);
      c.A0 = (uint)((int)c.A0 - ((int)c.V1));
      // P is read again rather than reused, because V0 now holds the call result.
      c.V1 = a.ReadU32((uint)c.S0 + 164);
      c.A0 = (uint)((int)c.A0 << 2);
      c.A1 = a.ReadU32((uint)c.V1 + 140);
      c.V0 = (uint)((int)c.V0 - ((int)c.A0));
      a.WriteU16((uint)((int)c.V1 + 98), (ushort)c.V0);
      // Zeroes word +24 of the structure whose address is at P+140.
      a.WriteU32((uint)((int)c.A1 + 24), 0);
      // Follows P+124, then that pointer's +4, to an object, and sets bit 0 of its halfword +174
      // while keeping the other bits.
      c.V0 = a.ReadU32((uint)c.V1 + 124);
      c.V1 = a.ReadU32((uint)c.V0 + 4);
      c.V0 = a.ReadU16((uint)((int)c.V1 + 174));
      c.V0 |= 1;
      a.WriteU16((uint)((int)c.V1 + 174), (ushort)c.V0);
      // A non-zero B+224 on entry means the objects from an earlier build are still flagged as
      // live. They are marked and the flag is cleared before anything else.
      c.V0 = a.ReadU32((uint)c.S3 + 224);
      // Branch likely: bnel
      if (c.V0 == 0) {
          c.A0 = c.S3;
      } else {
          c.A0 = c.S3;
          c.S2 = 0;
      // A0 starts at B and each pass reads A0+4, so pass i touches slot B+4+4i. S2 counts up to 5,
      // giving exactly five passes. Interrupts.Poll runs on each pass.
      while(true) {
        global::ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32((uint)c.A0 + 4);
            c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
            c.S2 = (uint)((int)c.S2 + 1);
            c.V1 |= 256;
            a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
            c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
            if (c.V0 == 0) {
            break;
            }
            c.A0 = (uint)((int)c.A0 + 4);
      }
            c.A0 = (uint)((int)c.A0 + 4);
            // The flag is cleared only after all five objects have had bit 0x100 set.
            a.WriteU32((uint)((int)c.S3 + 224), 0);
      }
      // Only the low 4 bits of the second call's result are tested. Example: 0x20 gives 0 and goes
      // on to the P+92 check, while 0x21 skips it.
      c.RA = 0x80011314;
      MediEvil_game.func_800A43B8(c, m);
      c.V0 &= 15;
      // Branch likely: bnel
      if (c.V0 != 0) {
          // S0 is set to the base on both paths, so the reads of P that follow work whichever
          // branch ran.
          c.S0 = 0x1f800000; // 528482304
      } else {
          c.S0 = 0x1f800000; // 528482304
          c.V0 = 0x1f800000; // 528482304
          c.V0 = a.ReadU32((uint)c.V0 + 164);
          // The byte is sign-extended, so stored values 128..255 count as negative and pass the "<
          // 13" test.
          c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
          c.V0 = (((int)c.V0 < 13) ? 1u : 0u);
          // Branch likely: beql
          if (c.V0 == 0) {
              c.A0 = 13;
          } else {
              c.A0 = 13;
              c.A1 = 1;
              c.RA = 0x80011348;
              // Called as func_80046D74(13, 1), only when the low nibble was 0 and P+92 is below
              // 13.
              MediEvil_game.func_80046D74(c, m);
              c.S0 = 0x1f800000; // 528482304
          }
      }
      c.V0 = a.ReadU32((uint)c.S0 + 164);
      // Word P+64 holds a value where -1 means none. When it is not -1, func_8006820C(value, 1) is
      // called and the field is reset to -1, so a later call finds -1 and skips this step.
      c.A0 = a.ReadU32((uint)c.V0 + 64);
      c.S1 = 0xFFFFFFFF;
      // Branch likely: beql
      if (c.A0 != c.S1) {
          c.A1 = 1;
          c.RA = 0x8001136c;
          MediEvil_game.func_8006820C(c, m);
          c.V0 = a.ReadU32((uint)c.S0 + 164);
          a.WriteU32((uint)((int)c.V0 + 64), c.S1);
          c.V0 = a.ReadU32((uint)c.S0 + 164);
      }
      c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
      c.V0 = 13; // Branch delay
      if (c.V1 == c.V0) {
          c.V0 = (((int)c.V1 < 14) ? 1u : 0u);
      } else {
          c.V0 = (((int)c.V1 < 14) ? 1u : 0u);
          if (c.V0 == 0) {
          c.V0 = 11;
          } else {
          c.V0 = 11;
          // Only the value 11 reaches L_80011530. V0=1 is carried there as the value B+224 is
          // compared with.
          if (c.V1 == c.V0) {
              c.V0 = 1;
          goto L_80011530;
          }
          c.V0 = 1;
          goto L_80011658;
          }
          c.V0 = 14;
          if (c.V1 != c.V0) {
          c.V0 = 300;
          goto L_80011658;
          }
          c.V0 = 300;
          // The build path writes 300 to halfword B+2 before filling the five records.
          a.WriteU16((uint)((int)c.S3 + 2), (ushort)c.V0);
          // Loop registers: S2 counts passes, S0 is B+32i, S1 is B+4i, and S4 is 64+32i, so A0 =
          // B+64+32i is the start of record i. S6=4096 and S5=224 stay fixed for all passes.
          c.S2 = 0;
          c.S6 = 4096;
          c.S5 = 224;
          c.S1 = c.S3;
          c.S4 = 64;
          c.S0 = c.S3;
          while (true) {
          global::ZalriVel.Runtime.Interrupts.Poll(c, m);
              c.V0 = 0x1f800000; // 528482304
              c.V1 = a.ReadU32((uint)c.V0 + 164);
              c.A0 = (uint)((int)c.S3 + ((int)c.S4));
              c.V0 = a.ReadU32((uint)c.V1 + 36);
              c.A1 = 128;
              a.WriteU32((uint)((int)c.S0 + 84), c.V0);
              c.V0 = a.ReadU32((uint)c.V1 + 40);
              c.S4 = (uint)((int)c.S4 + 32);
              a.WriteU32((uint)((int)c.S0 + 88), c.V0);
              c.V0 = 0x800f0000; // 2148466688
              c.A2 = a.ReadU32((uint)c.V1 + 44);
              c.V1 = a.ReadU32((uint)c.V0 - 8812);
              c.V0 = 0xFFFFF000; // 4294963200
              // Nine halfwords at S0+64..+80 are set: 4096 at +64 and +78, 0xF000 (-4096 as
              // signed) at +74, and 0 at the rest. The two bytes at +82 are not written.
              a.WriteU16((uint)((int)c.S0 + 64), (ushort)c.S6);
              a.WriteU16((uint)((int)c.S0 + 70), 0);
              a.WriteU16((uint)((int)c.S0 + 76), 0);
              a.WriteU16((uint)((int)c.S0 + 66), 0);
              a.WriteU16((uint)((int)c.S0 + 72), 0);
              a.WriteU16((uint)((int)c.S0 + 78), (ushort)c.S6);
              a.WriteU16((uint)((int)c.S0 + 68), 0);
              a.WriteU16((uint)((int)c.S0 + 74), (ushort)c.V0);
              a.WriteU16((uint)((int)c.S0 + 80), 0);
              a.WriteU32((uint)((int)c.S0 + 92), c.A2);
              c.A2 = a.ReadU32((uint)c.V1 + 14476);
              c.S2 = (uint)((int)c.S2 + 1);
              c.RA = 0x80011438;
              // Called as func_800A51A8(record address, 128, A2). Its result is stored in slot
              // B+4+4i, the same slot the marking loops later read at A0+4.
              MediEvil_game.func_800A51A8(c, m);
              c.A0 = c.V0;
              c.V0 = 0x800f0000; // 2148466688
              // A1 becomes the word at 0x800EDBB4 (0x800f0000 - 9292). func_8009F530(new object,
              // that word, 0) is called, and its result is kept at B+44+4i.
              c.A1 = a.ReadU32((uint)c.V0 - 9292);
              c.A2 = 0;
              a.WriteU32((uint)((int)c.S1 + 4), c.A0);
              c.RA = 0x80011450;
              MediEvil_game.func_8009F530(c, m);
              a.WriteU32((uint)((int)c.S1 + 44), c.V0);
              // From that result, the word at [[result+8]+44] is stored at B+24+4i. Bytes +16 and
              // +17 of that structure get 224 and byte +18 gets 32. Each write reads the pointer
              // back from B+24+4i.
              c.V0 = a.ReadU32((uint)c.V0 + 8);
              c.S0 = (uint)((int)c.S0 + 32);
              c.V0 = a.ReadU32((uint)c.V0 + 44);
              c.A0 = 131072;
              a.WriteU32((uint)((int)c.S1 + 24), c.V0);
              a.WriteU8((uint)((int)c.V0 + 16), (byte)c.S5);
              c.V0 = a.ReadU32((uint)c.S1 + 24);
              // A0 = 131072 | 32768 = 0x28000 (163840), written at +20 of the same structure.
              c.A0 |= 32768;
              a.WriteU8((uint)((int)c.V0 + 17), (byte)c.S5);
              c.V1 = a.ReadU32((uint)c.S1 + 24);
              c.V0 = 32;
              a.WriteU8((uint)((int)c.V1 + 18), (byte)c.V0);
              c.V0 = a.ReadU32((uint)c.S1 + 24);
              a.WriteU32((uint)((int)c.V0 + 20), c.A0);
              // Five passes, i = 0..4. The last record ends at B+64+128+31 = B+223, directly below
              // the flag word at B+224.
              c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
              if (c.V0 == 0) {
              break;
              }
              c.S1 = (uint)((int)c.S1 + 4);
          }
              c.S1 = (uint)((int)c.S1 + 4);
              c.V0 = 1;
              a.WriteU32((uint)((int)c.S3 + 224), c.V0);
              c.A0 = 127;
              c.A1 = 0;
              c.RA = 0x800114b0;
              // Called as func_80048548(127, 0); the build path then goes straight to the
              // epilogue.
              MediEvil_game.func_80048548(c, m);
      goto L_80011658;
      }
      // Reached only when P+92 is 13, calling func_80048548(128, 1).
      c.A0 = 128;
      c.A1 = 1;
      c.RA = 0x800114c4;
      MediEvil_game.func_80048548(c, m);
      goto L_80011658;
      // Runs only for the value 11, with V0=1. If B+224 equals 1, the five objects get bit 0x100
      // set and the flag is cleared. Any other flag value leaves everything as it is.
      L_80011530:
      c.V1 = a.ReadU32((uint)c.S3 + 224);
      // Branch likely: bnel
      if (c.V1 != c.V0) {
      c.S2 = 0;
      } else {
      c.S2 = 0;
      c.A0 = c.S3;
      while (true) {
      global::ZalriVel.Runtime.Interrupts.Poll(c, m);
      c.V0 = a.ReadU32((uint)c.A0 + 4);
      c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
      c.S2 = (uint)((int)c.S2 + 1);
      c.V1 |= 256;
      a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
      c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
      if (c.V0 == 0) {
      break;
      }
      c.A0 = (uint)((int)c.A0 + 4);
      }
      c.A0 = (uint)((int)c.A0 + 4);
      a.WriteU32((uint)((int)c.S3 + 224), 0);
      }
      // Shared exit: restores RA and S0–S6 from the frame and pops 48 bytes.
      L_80011658:
      c.RA = a.ReadU32((uint)c.SP + 44);
      c.S6 = a.ReadU32((uint)c.SP + 40);
      c.S5 = a.ReadU32((uint)c.SP + 36);
      c.S4 = a.ReadU32((uint)c.SP + 32);
      c.S3 = a.ReadU32((uint)c.SP + 28);
      c.S2 = a.ReadU32((uint)c.SP + 24);
      c.S1 = a.ReadU32((uint)c.SP + 20);
      c.S0 = a.ReadU32((uint)c.SP + 16);
      c.SP = (uint)((int)c.SP + 48);
        }

        /// <summary>
        /// Tail of func_80011234, entered right after P is loaded. It needs V0 = P and S0 =
        /// 0x1f800000. SP must already be lowered by 48, with S0–S6 and RA stored at SP+16..44,
        /// because it ends with the same restore and SP += 48 without having saved anything.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011260_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
      // S3 is loaded here from V0, so a caller that passes a V0 other than P makes every later B
      // access use that other block.
      c.S3 = a.ReadU32((uint)c.V0 + 144);
      c.RA = 0x8001126c;
      MediEvil_game.func_800A43B8(c, m);
      c.V1 = 0x1b4e0000; // 458096640
      c.V1 |= 0x81b5; // 33205
      // Same remainder as in func_80011234. Example: a result of 650 gives q=2 and stores 50 at
      // P+98.
      long t0mh = (long)(int)c.V0 * (int)c.V1;
      c.LO = (uint)t0mh;
      c.HI = (uint)(t0mh >> 32);
      c.V1 = (uint)(((int)c.V0) >> 31);
      c.A3 = c.HI;
      c.A0 = (uint)(((int)c.A3) >> 5);
      c.A0 = (uint)((int)c.A0 - ((int)c.V1));
      c.V1 = (uint)((int)c.A0 << 2);
      c.V1 = (uint)((int)c.V1 + ((int)c.A0));
      c.A0 = (uint)((int)c.V1 << 4);
      c.A0 = (uint)((int)c.A0 - ((int)c.V1));
      // S0 must already hold 0x1f800000; this entry point does not set it before this read.
      c.V1 = a.ReadU32((uint)c.S0 + 164);
      c.A0 = (uint)((int)c.A0 << 2);
      c.A1 = a.ReadU32((uint)c.V1 + 140);
      c.V0 = (uint)((int)c.V0 - ((int)c.A0));
      a.WriteU16((uint)((int)c.V1 + 98), (ushort)c.V0);
      a.WriteU32((uint)((int)c.A1 + 24), 0);
      c.V0 = a.ReadU32((uint)c.V1 + 124);
      c.V1 = a.ReadU32((uint)c.V0 + 4);
      c.V0 = a.ReadU16((uint)((int)c.V1 + 174));
      c.V0 |= 1;
      a.WriteU16((uint)((int)c.V1 + 174), (ushort)c.V0);
      // As at entry to the full routine, objects still flagged live are marked and B+224 is
      // zeroed.
      c.V0 = a.ReadU32((uint)c.S3 + 224);
      // Branch likely: bnel
      if (c.V0 == 0) {
          c.A0 = c.S3;
      } else {
          c.A0 = c.S3;
          c.S2 = 0;
      while(true) {
        global::ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32((uint)c.A0 + 4);
            c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
            c.S2 = (uint)((int)c.S2 + 1);
            c.V1 |= 256;
            a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
            c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
            if (c.V0 == 0) {
            break;
            }
            c.A0 = (uint)((int)c.A0 + 4);
      }
            c.A0 = (uint)((int)c.A0 + 4);
            a.WriteU32((uint)((int)c.S3 + 224), 0);
      }
      c.RA = 0x80011314;
      MediEvil_game.func_800A43B8(c, m);
      // The low-nibble test and the P+92 < 13 check decide whether func_80046D74(13, 1) runs.
      c.V0 &= 15;
      // Branch likely: bnel
      if (c.V0 != 0) {
          c.S0 = 0x1f800000; // 528482304
      } else {
          c.S0 = 0x1f800000; // 528482304
          c.V0 = 0x1f800000; // 528482304
          c.V0 = a.ReadU32((uint)c.V0 + 164);
          c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
          c.V0 = (((int)c.V0 < 13) ? 1u : 0u);
          // Branch likely: beql
          if (c.V0 == 0) {
              c.A0 = 13;
          } else {
              c.A0 = 13;
              c.A1 = 1;
              c.RA = 0x80011348;
              MediEvil_game.func_80046D74(c, m);
              c.S0 = 0x1f800000; // 528482304
          }
      }
      c.V0 = a.ReadU32((uint)c.S0 + 164);
      c.A0 = a.ReadU32((uint)c.V0 + 64);
      // -1 is both the "none" test value and what is written back after func_8006820C runs.
      c.S1 = 0xFFFFFFFF;
      // Branch likely: beql
      if (c.A0 != c.S1) {
          c.A1 = 1;
          c.RA = 0x8001136c;
          MediEvil_game.func_8006820C(c, m);
          c.V0 = a.ReadU32((uint)c.S0 + 164);
          a.WriteU32((uint)((int)c.V0 + 64), c.S1);
          c.V0 = a.ReadU32((uint)c.S0 + 164);
      }
      // Same dispatch on the signed byte P+92: 13, 14 and 11 each take their own path, and
      // everything else exits.
      c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
      c.V0 = 13; // Branch delay
      if (c.V1 == c.V0) {
          c.V0 = (((int)c.V1 < 14) ? 1u : 0u);
      } else {
          c.V0 = (((int)c.V1 < 14) ? 1u : 0u);
          if (c.V0 == 0) {
          c.V0 = 11;
          } else {
          c.V0 = 11;
          if (c.V1 == c.V0) {
              c.V0 = 1;
          goto L_80011530;
          }
          c.V0 = 1;
          goto L_80011658;
          }
          c.V0 = 14;
          if (c.V1 != c.V0) {
          c.V0 = 300;
          goto L_80011658;
          }
          c.V0 = 300;
          // The build path: halfword B+2 = 300, then five records, objects and slot pointers.
          a.WriteU16((uint)((int)c.S3 + 2), (ushort)c.V0);
          c.S2 = 0;
          c.S6 = 4096;
          c.S5 = 224;
          c.S1 = c.S3;
          c.S4 = 64;
          c.S0 = c.S3;
          while (true) {
          global::ZalriVel.Runtime.Interrupts.Poll(c, m);
              c.V0 = 0x1f800000; // 528482304
              c.V1 = a.ReadU32((uint)c.V0 + 164);
              c.A0 = (uint)((int)c.S3 + ((int)c.S4));
              c.V0 = a.ReadU32((uint)c.V1 + 36);
              c.A1 = 128;
              a.WriteU32((uint)((int)c.S0 + 84), c.V0);
              c.V0 = a.ReadU32((uint)c.V1 + 40);
              c.S4 = (uint)((int)c.S4 + 32);
              a.WriteU32((uint)((int)c.S0 + 88), c.V0);
              c.V0 = 0x800f0000; // 2148466688
              c.A2 = a.ReadU32((uint)c.V1 + 44);
              c.V1 = a.ReadU32((uint)c.V0 - 8812);
              c.V0 = 0xFFFFF000; // 4294963200
              a.WriteU16((uint)((int)c.S0 + 64), (ushort)c.S6);
              a.WriteU16((uint)((int)c.S0 + 70), 0);
              a.WriteU16((uint)((int)c.S0 + 76), 0);
              a.WriteU16((uint)((int)c.S0 + 66), 0);
              a.WriteU16((uint)((int)c.S0 + 72), 0);
              a.WriteU16((uint)((int)c.S0 + 78), (ushort)c.S6);
              a.WriteU16((uint)((int)c.S0 + 68), 0);
              a.WriteU16((uint)((int)c.S0 + 74), (ushort)c.V0);
              a.WriteU16((uint)((int)c.S0 + 80), 0);
              a.WriteU32((uint)((int)c.S0 + 92), c.A2);
              c.A2 = a.ReadU32((uint)c.V1 + 14476);
              c.S2 = (uint)((int)c.S2 + 1);
              c.RA = 0x80011438;
              // The object stored at B+4+4i here is what the flag loops later mark.
              MediEvil_game.func_800A51A8(c, m);
              c.A0 = c.V0;
              c.V0 = 0x800f0000; // 2148466688
              c.A1 = a.ReadU32((uint)c.V0 - 9292);
              c.A2 = 0;
              a.WriteU32((uint)((int)c.S1 + 4), c.A0);
              c.RA = 0x80011450;
              MediEvil_game.func_8009F530(c, m);
              a.WriteU32((uint)((int)c.S1 + 44), c.V0);
              c.V0 = a.ReadU32((uint)c.V0 + 8);
              c.S0 = (uint)((int)c.S0 + 32);
              c.V0 = a.ReadU32((uint)c.V0 + 44);
              c.A0 = 131072;
              a.WriteU32((uint)((int)c.S1 + 24), c.V0);
              a.WriteU8((uint)((int)c.V0 + 16), (byte)c.S5);
              c.V0 = a.ReadU32((uint)c.S1 + 24);
              c.A0 |= 32768;
              a.WriteU8((uint)((int)c.V0 + 17), (byte)c.S5);
              c.V1 = a.ReadU32((uint)c.S1 + 24);
              c.V0 = 32;
              a.WriteU8((uint)((int)c.V1 + 18), (byte)c.V0);
              c.V0 = a.ReadU32((uint)c.S1 + 24);
              a.WriteU32((uint)((int)c.V0 + 20), c.A0);
              c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
              if (c.V0 == 0) {
              break;
              }
              c.S1 = (uint)((int)c.S1 + 4);
          }
              c.S1 = (uint)((int)c.S1 + 4);
              c.V0 = 1;
              // B+224 = 1 marks the five objects as live for later calls.
              a.WriteU32((uint)((int)c.S3 + 224), c.V0);
              c.A0 = 127;
              c.A1 = 0;
              c.RA = 0x800114b0;
              MediEvil_game.func_80048548(c, m);
      goto L_80011658;
      }
      c.A0 = 128;
      c.A1 = 1;
      c.RA = 0x800114c4;
      MediEvil_game.func_80048548(c, m);
      goto L_80011658;
      // Value-11 path, acting only when B+224 equals 1.
      L_80011530:
      c.V1 = a.ReadU32((uint)c.S3 + 224);
      // Branch likely: bnel
      if (c.V1 != c.V0) {
      c.S2 = 0;
      } else {
      c.S2 = 0;
      c.A0 = c.S3;
      while (true) {
      global::ZalriVel.Runtime.Interrupts.Poll(c, m);
      c.V0 = a.ReadU32((uint)c.A0 + 4);
      c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
      c.S2 = (uint)((int)c.S2 + 1);
      c.V1 |= 256;
      a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
      c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
      if (c.V0 == 0) {
      break;
      }
      c.A0 = (uint)((int)c.A0 + 4);
      }
      c.A0 = (uint)((int)c.A0 + 4);
      a.WriteU32((uint)((int)c.S3 + 224), 0);
      }
      // Pops the frame the caller built and restores RA and S0–S6 from it.
      L_80011658:
      c.RA = a.ReadU32((uint)c.SP + 44);
      c.S6 = a.ReadU32((uint)c.SP + 40);
      c.S5 = a.ReadU32((uint)c.SP + 36);
      c.S4 = a.ReadU32((uint)c.SP + 32);
      c.S3 = a.ReadU32((uint)c.SP + 28);
      c.S2 = a.ReadU32((uint)c.SP + 24);
      c.S1 = a.ReadU32((uint)c.SP + 20);
      c.S0 = a.ReadU32((uint)c.SP + 16);
      c.SP = (uint)((int)c.SP + 48);
        }

        /// <summary>
        /// Tail of func_80011234, entered partway through the remainder step. Preconditions: V0
        /// holds the call result r, and A0 holds 75*(r/300). S0 = 0x1f800000, S3 = B, and the
        /// 48-byte frame with saved registers must already be in place. Example: r=1000 with A0=225
        /// gives 900 after the shift, and 100 is stored at P+98.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011298_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
      c.V1 = a.ReadU32((uint)c.S0 + 164);
      // The shift completes 300q from the caller's 75q. A wrong A0 stores a wrong halfword at P+98
      // but does not stop the rest of the routine.
      c.A0 = (uint)((int)c.A0 << 2);
      c.A1 = a.ReadU32((uint)c.V1 + 140);
      c.V0 = (uint)((int)c.V0 - ((int)c.A0));
      a.WriteU16((uint)((int)c.V1 + 98), (ushort)c.V0);
      a.WriteU32((uint)((int)c.A1 + 24), 0);
      c.V0 = a.ReadU32((uint)c.V1 + 124);
      c.V1 = a.ReadU32((uint)c.V0 + 4);
      c.V0 = a.ReadU16((uint)((int)c.V1 + 174));
      c.V0 |= 1;
      a.WriteU16((uint)((int)c.V1 + 174), (ushort)c.V0);
      // The flag check and five-slot marking run as in the full routine.
      c.V0 = a.ReadU32((uint)c.S3 + 224);
      // Branch likely: bnel
      if (c.V0 == 0) {
          c.A0 = c.S3;
      } else {
          c.A0 = c.S3;
          c.S2 = 0;
      while(true) {
        global::ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32((uint)c.A0 + 4);
            c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
            c.S2 = (uint)((int)c.S2 + 1);
            c.V1 |= 256;
            a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
            c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
            if (c.V0 == 0) {
            break;
            }
            c.A0 = (uint)((int)c.A0 + 4);
      }
            c.A0 = (uint)((int)c.A0 + 4);
            a.WriteU32((uint)((int)c.S3 + 224), 0);
      }
      c.RA = 0x80011314;
      // Second call; only its low 4 bits are used.
      MediEvil_game.func_800A43B8(c, m);
      c.V0 &= 15;
      // Branch likely: bnel
      if (c.V0 != 0) {
          c.S0 = 0x1f800000; // 528482304
      } else {
          c.S0 = 0x1f800000; // 528482304
          c.V0 = 0x1f800000; // 528482304
          c.V0 = a.ReadU32((uint)c.V0 + 164);
          c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
          c.V0 = (((int)c.V0 < 13) ? 1u : 0u);
          // Branch likely: beql
          if (c.V0 == 0) {
              c.A0 = 13;
          } else {
              c.A0 = 13;
              c.A1 = 1;
              c.RA = 0x80011348;
              MediEvil_game.func_80046D74(c, m);
              c.S0 = 0x1f800000; // 528482304
          }
      }
      // The P+64 value is handled and reset to -1 as in the full routine.
      c.V0 = a.ReadU32((uint)c.S0 + 164);
      c.A0 = a.ReadU32((uint)c.V0 + 64);
      c.S1 = 0xFFFFFFFF;
      // Branch likely: beql
      if (c.A0 != c.S1) {
          c.A1 = 1;
          c.RA = 0x8001136c;
          MediEvil_game.func_8006820C(c, m);
          c.V0 = a.ReadU32((uint)c.S0 + 164);
          a.WriteU32((uint)((int)c.V0 + 64), c.S1);
          c.V0 = a.ReadU32((uint)c.S0 + 164);
      }
      // Dispatch on the signed byte P+92.
      c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
      c.V0 = 13; // Branch delay
      if (c.V1 == c.V0) {
          c.V0 = (((int)c.V1 < 14) ? 1u : 0u);
      } else {
          c.V0 = (((int)c.V1 < 14) ? 1u : 0u);
          if (c.V0 == 0) {
          c.V0 = 11;
          } else {
          c.V0 = 11;
          if (c.V1 == c.V0) {
              c.V0 = 1;
          goto L_80011530;
          }
          c.V0 = 1;
          goto L_80011658;
          }
          c.V0 = 14;
          if (c.V1 != c.V0) {
          c.V0 = 300;
          goto L_80011658;
          }
          c.V0 = 300;
          a.WriteU16((uint)((int)c.S3 + 2), (ushort)c.V0);
          c.S2 = 0;
          c.S6 = 4096;
          c.S5 = 224;
          c.S1 = c.S3;
          c.S4 = 64;
          c.S0 = c.S3;
          // Builds five records, objects and slot pointers as in the full routine; the passes
          // differ only by i in the B+32i and B+4i offsets.
          while (true) {
          global::ZalriVel.Runtime.Interrupts.Poll(c, m);
              c.V0 = 0x1f800000; // 528482304
              c.V1 = a.ReadU32((uint)c.V0 + 164);
              c.A0 = (uint)((int)c.S3 + ((int)c.S4));
              c.V0 = a.ReadU32((uint)c.V1 + 36);
              c.A1 = 128;
              a.WriteU32((uint)((int)c.S0 + 84), c.V0);
              c.V0 = a.ReadU32((uint)c.V1 + 40);
              c.S4 = (uint)((int)c.S4 + 32);
              a.WriteU32((uint)((int)c.S0 + 88), c.V0);
              c.V0 = 0x800f0000; // 2148466688
              c.A2 = a.ReadU32((uint)c.V1 + 44);
              c.V1 = a.ReadU32((uint)c.V0 - 8812);
              c.V0 = 0xFFFFF000; // 4294963200
              a.WriteU16((uint)((int)c.S0 + 64), (ushort)c.S6);
              a.WriteU16((uint)((int)c.S0 + 70), 0);
              a.WriteU16((uint)((int)c.S0 + 76), 0);
              a.WriteU16((uint)((int)c.S0 + 66), 0);
              a.WriteU16((uint)((int)c.S0 + 72), 0);
              a.WriteU16((uint)((int)c.S0 + 78), (ushort)c.S6);
              a.WriteU16((uint)((int)c.S0 + 68), 0);
              a.WriteU16((uint)((int)c.S0 + 74), (ushort)c.V0);
              a.WriteU16((uint)((int)c.S0 + 80), 0);
              a.WriteU32((uint)((int)c.S0 + 92), c.A2);
              c.A2 = a.ReadU32((uint)c.V1 + 14476);
              c.S2 = (uint)((int)c.S2 + 1);
              c.RA = 0x80011438;
              MediEvil_game.func_800A51A8(c, m);
              c.A0 = c.V0;
              c.V0 = 0x800f0000; // 2148466688
              c.A1 = a.ReadU32((uint)c.V0 - 9292);
              c.A2 = 0;
              a.WriteU32((uint)((int)c.S1 + 4), c.A0);
              c.RA = 0x80011450;
              MediEvil_game.func_8009F530(c, m);
              a.WriteU32((uint)((int)c.S1 + 44), c.V0);
              c.V0 = a.ReadU32((uint)c.V0 + 8);
              c.S0 = (uint)((int)c.S0 + 32);
              c.V0 = a.ReadU32((uint)c.V0 + 44);
              c.A0 = 131072;
              a.WriteU32((uint)((int)c.S1 + 24), c.V0);
              a.WriteU8((uint)((int)c.V0 + 16), (byte)c.S5);
              c.V0 = a.ReadU32((uint)c.S1 + 24);
              c.A0 |= 32768;
              a.WriteU8((uint)((int)c.V0 + 17), (byte)c.S5);
              c.V1 = a.ReadU32((uint)c.S1 + 24);
              c.V0 = 32;
              a.WriteU8((uint)((int)c.V1 + 18), (byte)c.V0);
              c.V0 = a.ReadU32((uint)c.S1 + 24);
              a.WriteU32((uint)((int)c.V0 + 20), c.A0);
              c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
              if (c.V0 == 0) {
              break;
              }
              c.S1 = (uint)((int)c.S1 + 4);
          }
              c.S1 = (uint)((int)c.S1 + 4);
              c.V0 = 1;
              // Flag set after the build loop.
              a.WriteU32((uint)((int)c.S3 + 224), c.V0);
              c.A0 = 127;
              c.A1 = 0;
              c.RA = 0x800114b0;
              MediEvil_game.func_80048548(c, m);
      goto L_80011658;
      }
      c.A0 = 128;
      c.A1 = 1;
      c.RA = 0x800114c4;
      MediEvil_game.func_80048548(c, m);
      goto L_80011658;
      // Value-11 path.
      L_80011530:
      c.V1 = a.ReadU32((uint)c.S3 + 224);
      // Branch likely: bnel
      if (c.V1 != c.V0) {
      c.S2 = 0;
      } else {
      c.S2 = 0;
      c.A0 = c.S3;
      while (true) {
      global::ZalriVel.Runtime.Interrupts.Poll(c, m);
      c.V0 = a.ReadU32((uint)c.A0 + 4);
      c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
      c.S2 = (uint)((int)c.S2 + 1);
      c.V1 |= 256;
      a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
      c.V0 = (((int)c.S2 < 5) ? 1u : 0u);
      if (c.V0 == 0) {
      break;
      }
      c.A0 = (uint)((int)c.A0 + 4);
      }
      c.A0 = (uint)((int)c.A0 + 4);
      a.WriteU32((uint)((int)c.S3 + 224), 0);
      }
      // Every path exits through this restore.
      L_80011658:
      c.RA = a.ReadU32((uint)c.SP + 44);
      c.S6 = a.ReadU32((uint)c.SP + 40);
      c.S5 = a.ReadU32((uint)c.SP + 36);
      c.S4 = a.ReadU32((uint)c.SP + 32);
      c.S3 = a.ReadU32((uint)c.SP + 28);
      c.S2 = a.ReadU32((uint)c.SP + 24);
      c.S1 = a.ReadU32((uint)c.SP + 20);
      c.S0 = a.ReadU32((uint)c.SP + 16);
      c.SP = (uint)((int)c.SP + 48);
        }

        /// <summary>
        /// Runs alone, with no stack frame and no saved registers, using only V0, V1, A0, A1 and
        /// A2. It loads P and B itself. If B+224 is not exactly 1 it returns at once, with A1=0.
        /// Otherwise it sets bit 0x100 in halfword +10 of the objects in slots B+4..B+20 and zeroes
        /// B+224. This matches L_80011530 in the routines above, with A1 as the counter instead of
        /// S2 and A2 holding B instead of S3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011530(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
      c.V0 = 0x1f800000; // 528482304
      c.V0 = a.ReadU32((uint)c.V0 + 164);
      // A2 keeps B for the loop and for the final flag write.
      c.A2 = a.ReadU32((uint)c.V0 + 144);
      c.V1 = a.ReadU32((uint)c.A2 + 224);
      c.V0 = 1;
      // Branch likely: bnel
      if (c.V1 != c.V0) {
      c.A1 = 0;
      return;
      }
      c.A1 = 0;
      c.A0 = c.A2;
      // Five passes. A0 moves from B in steps of 4, and each pass reads A0+4, so slots B+4, B+8,
      // B+12, B+16 and B+20 are visited in turn.
      while (true) {
      global::ZalriVel.Runtime.Interrupts.Poll(c, m);
      c.V0 = a.ReadU32((uint)c.A0 + 4);
      c.V1 = a.ReadU16((uint)((int)c.V0 + 10));
      c.A1 = (uint)((int)c.A1 + 1);
      c.V1 |= 256;
      a.WriteU16((uint)((int)c.V0 + 10), (ushort)c.V1);
      c.V0 = (((int)c.A1 < 5) ? 1u : 0u);
      if (c.V0 == 0) {
      break;
      }
      c.A0 = (uint)((int)c.A0 + 4);
      }
      c.A0 = (uint)((int)c.A0 + 4);
      // Zeroing the flag here means a second call in a row finds 0 and returns without touching
      // the objects.
      a.WriteU32((uint)((int)c.A2 + 224), 0);
        }
    }
}
