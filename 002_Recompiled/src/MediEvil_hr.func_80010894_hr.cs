/*
 * Advances several counters and multi-step state fields each time it is called, working only
 * through an emulated CPU context and a PSMemory view of memory. Its state lives in a record whose
 * pointer is read into S3 from a fixed global block, so each field moves forward only across
 * repeated calls: the word at +44 goes 0 to 1 to 2, the word at +16 goes 0 to 1 to 2, and the word
 * at +48 goes 0 to 1 to 2. Between entry and exit the method runs a series of independent checks
 * on those fields and on global bytes. Each check that passes calls MediEvil_game routines with
 * constant arguments or sets bits in other records. RA and S0 to S5 are spilled to a 112-byte
 * frame on entry and restored at the end, so every section may overwrite them.
 */
namespace Recompiled;

public static partial class MediEvil_hr
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010894_hr(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
  {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    // Opens a 112-byte frame. Bytes 80 to 107 hold the saved registers, bytes 16 to 35 carry stack
    // arguments beyond A0 to A3, and bytes 40 to 72 hold the scratch structures filled in the
    // final spawn loop.
    c.SP = c.SP - 112U;
    c.V0 = 528482304U;
    mem.WriteU32(c.SP + 96U, c.S4);
    // S4 is loaded from a fixed address, and S5 is set to S4 plus 200. Later, S5 is walked as a
    // table of 8-byte entries and S4 as a table of 4-byte pointers.
    c.S4 = mem.ReadU32(c.V0 + 16U);
    c.V0 = 2148466688U;
    c.V0 = c.V0 - 5844U;
    mem.WriteU32(c.SP + 104U, c.RA);
    mem.WriteU32(c.SP + 100U, c.S5);
    mem.WriteU32(c.SP + 92U, c.S3);
    mem.WriteU32(c.SP + 88U, c.S2);
    mem.WriteU32(c.SP + 84U, c.S1);
    mem.WriteU32(c.SP + 80U, c.S0);
    c.V1 = mem.ReadU8(c.V0 + 8U);
    c.S3 = mem.ReadU32(c.V0 + 76U);
    // While the global byte at +8 is set, the first pass calls func_80066E28 with 122, sets the
    // record word at +36 to 1 and starts a 30-step countdown in +40. Later passes decrement that
    // countdown and do not touch it again once it reaches 0.
    if (c.V1 == 0U) {
      c.S5 = c.S4 + 200U;
    } else {
      c.S5 = c.S4 + 200U;
      c.V0 = mem.ReadU32(c.S3 + 36U);
      if (c.V0 == 0U) {
        c.A0 = 122U;
        c.A1 = 0U;
        c.A2 = c.A1;
        c.A3 = c.A1;
        // The fifth argument to func_80066E28 is passed on the stack at SP+16, as the MIPS calling
        // convention requires, and it is always zero here.
        mem.WriteU32(c.SP + 16U, 0U);
        c.RA = 0x800108F8;
        MediEvil_game.func_80066E28(c, mem);
        c.V0 = 1U;
        mem.WriteU32(c.S3 + 36U, c.V0);
        c.V0 = 30U;
        mem.WriteU32(c.S3 + 40U, c.V0);
      } else {
        c.A0 = 122U;
        c.V0 = mem.ReadU32(c.S3 + 40U);
        if (c.V0 == 0U) {
          c.V0 = c.V0 - 1U;
        } else {
          c.V0 = c.V0 - 1U;
          mem.WriteU32(c.S3 + 40U, c.V0);
          c.RA = 0x80010924;
          MediEvil_game.func_800A43B8(c, mem);
          // func_80023058(1, 0) runs only when the low two bits of func_800A43B8's result are
          // zero. Roughly one pass in four takes this path if that result is evenly spread.
          c.V0 = c.V0 & 3U;
          if (c.V0 != 0U) {
            c.A0 = 1U;
          } else {
            c.A0 = 1U;
            c.A1 = 0U;
            c.RA = 0x80010938;
            MediEvil_game.func_80023058(c, mem);
          }
        }
        c.V1 = mem.ReadU32(c.S3 + 40U);
        c.V0 = 1U;
        // The check reads the countdown after the decrement, so func_80066E28(157) fires once, on
        // the pass where the count goes from 2 to 1 (the 29th pass after the count was set).
        if (c.V1 != c.V0) {
          c.V0 = 2148466688U;
        } else {
          c.V0 = 2148466688U;
          mem.WriteU32(c.SP + 16U, 0U);
          c.A0 = 157U;
          c.A1 = 0U;
          c.A2 = c.A1;
          c.A3 = c.A1;
          c.RA = 0x80010960;
          MediEvil_game.func_80066E28(c, mem);
        }
      }
    }
    c.V0 = 2148466688U;
    c.S1 = c.V0 - 5844U;
    c.V0 = mem.ReadU8(c.S1 + 30U);
    c.S2 = 1U;
    // The global byte at +30 works as a once-only trigger. When it equals 1, func_8004E730(303) is
    // called, byte +9 is cleared and the trigger is bumped to 2, so later passes skip this block.
    if (c.V0 != c.S2) {
      c.A0 = 303U;
    } else {
      c.A0 = 303U;
      c.A1 = 49152U;
      c.A2 = 0U;
      c.RA = 0x80010984;
      MediEvil_game.func_8004E730(c, mem);
      c.V0 = mem.ReadU8(c.S1 + 30U);
      mem.WriteU8(c.S1 + 9U, 0);
      c.V0 = c.V0 + c.S2;
      mem.WriteU8(c.S1 + 30U, (byte)c.V0);
    }
    c.S0 = mem.ReadU32(c.S3 + 44U);
    // When the state word at +44 is 1, this block waits until the global word read here equals 8.
    // It then runs once and moves the state to 2, so it does not repeat.
    if (c.S0 == c.S2) {
      c.V0 = 2148466688U;
      c.V1 = mem.ReadU32(c.V0 - 4360U);
      c.V0 = 8U;
      if (c.V1 != c.V0) {
        c.V0 = 2148466688U;
      } else {
        c.V0 = 2148466688U;
        c.A0 = 2147614720U;
        c.A0 = c.A0 - 24368U;
        c.RA = 0x80010A08;
        MediEvil_game.func_80031A94(c, mem);
        c.A0 = 2147614720U;
        c.A0 = c.A0 - 24616U;
        c.V0 = 2148466688U;
        mem.WriteU32(c.V0 - 9436U, c.S0);
        c.RA = 0x80010A1C;
        MediEvil_game.func_80094F98(c, mem);
        c.A0 = 66U;
        c.A1 = 0U;
        c.A2 = 45290U;
        c.A3 = c.A1;
        c.V0 = 2U;
        mem.WriteU32(c.S3 + 44U, c.V0);
        c.V0 = 50U;
        mem.WriteU32(c.SP + 16U, 0U);
        mem.WriteU32(c.SP + 20U, c.S4);
        mem.WriteU32(c.SP + 24U, c.V0);
        mem.WriteU32(c.SP + 28U, c.S5);
        mem.WriteU32(c.SP + 32U, c.V0);
        c.RA = 0x80010A50;
        // The arguments after A3 go on the stack at SP+16 to SP+32: 0, S4, 50, S5, 50. The result
        // packs two counts. Its upper 16 bits give the number of S5 entries to adjust, and the low
        // 16 bits of the result minus 1 give the last index used in the S4 table.
        MediEvil_game.func_8005B078(c, mem);
        c.A2 = c.V0;
        c.V0 = (uint)((int)c.A2 >> 16);
        c.V0 = c.V0 - 1U;
        c.A1 = c.V0;
        c.V0 = c.V0 << 16;
        // If the upper count is 0, then minus 1 it sign-extends negative and the loop is skipped.
        // For a result of 0x00030002, the loop visits indices 2, 1 and 0.
        if ((int)c.V0 < 0) {
          c.V0 = c.A2 - 1U;
        } else {
          c.V0 = c.A2 - 1U;
          while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.A1 << 16;
            // Shifting left by 16 and then arithmetically right by 13 turns the 16-bit index into
            // a byte offset of index*8 into the S5 table.
            c.V0 = (uint)((int)c.V0 >> 13);
            c.V0 = c.V0 + c.S5;
            c.V1 = c.A1 - 1U;
            c.A0 = mem.ReadU32(c.V0);
            c.A1 = c.V1;
            c.V0 = mem.ReadU16(c.A0 + 2U);
            c.V1 = c.V1 << 16;
            c.V0 = c.V0 + 2560U;
            // The loop breaks before its write, so the write after the loop covers index 0. Every
            // visited entry gets 2560 added to the halfword at +2 of the record it points to.
            if ((int)c.V1 < 0) {
              break;
            }
            mem.WriteU16(c.A0 + 2U, (ushort)c.V0);
          }
          mem.WriteU16(c.A0 + 2U, (ushort)c.V0);
          c.V0 = c.A2 - 1U;
        }
        c.A1 = c.V0;
        c.V0 = c.V0 << 16;
        if ((int)c.V0 < 0) {
          c.A0 = 44979U;
        } else {
          c.A0 = 44979U;
          while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.A1 << 16;
            // Shifting left by 16 and then right by 14 gives an offset of index*4, because the S4
            // table holds 4-byte pointers. With the example result 0x00030002, indices 1 and 0 get
            // bit 4 set in the halfword at +10.
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.V0 + c.S4;
            c.V1 = c.A1 - 1U;
            c.A0 = mem.ReadU32(c.V0);
            c.A1 = c.V1;
            c.V0 = mem.ReadU16(c.A0 + 10U);
            c.V1 = c.V1 << 16;
            c.V0 = c.V0 | 4U;
            if ((int)c.V1 < 0) {
              break;
            }
            mem.WriteU16(c.A0 + 10U, (ushort)c.V0);
          }
          mem.WriteU16(c.A0 + 10U, (ushort)c.V0);
          c.A0 = 44979U;
        }
        // Five consecutive IDs, 44979 to 44983, are each passed to func_8004E730 with the same
        // 49152 and 0 arguments.
        c.A1 = 49152U;
        c.A2 = 0U;
        c.RA = 0x80010AE8;
        MediEvil_game.func_8004E730(c, mem);
        c.A0 = 44980U;
        c.A1 = 49152U;
        c.A2 = 0U;
        c.RA = 0x80010AF8;
        MediEvil_game.func_8004E730(c, mem);
        c.A0 = 44981U;
        c.A1 = 49152U;
        c.A2 = 0U;
        c.RA = 0x80010B08;
        MediEvil_game.func_8004E730(c, mem);
        c.A0 = 44982U;
        c.A1 = 49152U;
        c.A2 = 0U;
        c.RA = 0x80010B18;
        MediEvil_game.func_8004E730(c, mem);
        c.A0 = 44983U;
        c.A1 = 49152U;
        c.A2 = 0U;
        c.RA = 0x80010B28;
        MediEvil_game.func_8004E730(c, mem);
      }
    } else {
      c.V0 = 2148466688U;
      // With state 0, the code waits for the global byte at +28 to equal 1. It then calls three
      // routines, clears the record word at +24 and global byte +8, and stores that 1 into +44.
      // This hands the work to the state-1 block above on later passes.
      if (c.S0 != 0U) {
        c.V0 = 2148466688U;
      } else {
        c.V0 = 2148466688U;
        c.S0 = mem.ReadU8(c.S1 + 28U);
        if (c.S0 != c.S2) {
          c.V1 = c.V0 - 5844U;
        } else {
          c.V1 = c.V0 - 5844U;
          c.A0 = 45388U;
          c.A1 = 49152U;
          c.A2 = 0U;
          c.RA = 0x800109CC;
          MediEvil_game.func_8004E730(c, mem);
          c.A0 = 2147614720U;
          c.A0 = c.A0 - 24444U;
          c.RA = 0x800109D8;
          MediEvil_game.func_80031B6C(c, mem);
          mem.WriteU32(c.S3 + 24U, 0U);
          mem.WriteU8(c.S1 + 8U, 0);
          c.RA = 0x800109E4;
          MediEvil_game.func_8003226C(c, mem);
          mem.WriteU32(c.S3 + 44U, c.S0);
        }
      }
    }
    c.V0 = 2148466688U;
    c.V1 = c.V0 - 5844U;
    c.V0 = mem.ReadU8(c.V1 + 10U);
    // The halfword at +8 counts down once per pass while global byte +10 is set and the word at
    // +12 of the record reached through G+76 is zero. When it goes below zero, two halfwords from
    // a fixed table are fed through func_80094F98.
    if (c.V0 != 0U) {
      c.V0 = mem.ReadU32(c.V1 + 76U);
      c.V0 = mem.ReadU32(c.V0 + 12U);
      if (c.V0 == 0U) {
        c.V0 = mem.ReadU16(c.S3 + 8U);
        c.V0 = c.V0 - 1U;
        mem.WriteU16(c.S3 + 8U, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) {
          c.V0 = 2147614720U;
        } else {
          c.V0 = 2147614720U;
          c.S1 = 0U;
          c.S2 = c.V0 - 24688U;
          c.V0 = 2147614720U;
          c.S0 = c.V0 - 24448U;
          c.A0 = c.S2;
          while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.S0);
            c.S0 = c.S0 + 2U;
            c.S1 = c.S1 + 1U;
            mem.WriteU16(c.S2 + 8U, (ushort)c.V0);
            c.RA = 0x80010B9C;
            MediEvil_game.func_80094F98(c, mem);
            // S1 counts the calls, so the loop body runs exactly twice. S0 steps 2 bytes through
            // the source table each time.
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (c.V0 == 0U) {
              break;
            }
            c.A0 = c.S2;
          }
          c.A0 = c.S2;
          c.V0 = 2148466688U;
          c.V1 = mem.ReadU32(c.V0 - 5768U);
          c.V0 = 1U;
          // A 1 is written at +12 of the record reached through the pointer at global -5768. When
          // that record is the one checked above, this stops the block from running again.
          mem.WriteU32(c.V1 + 12U, c.V0);
        }
      }
    }
    c.V1 = mem.ReadU32(c.S3 + 16U);
    c.A0 = 1U;
    // The word at +16 drives a three-way state. In state 1 the code adjusts the handle in +56. In
    // state 0 it waits for a global byte to become 1, and in state 2 it waits for a flag and then
    // sets two globals.
    if (c.V1 == c.A0) {
      c.A0 = 1U;
      c.RA = 0x80010BE8;
      MediEvil_game.func_80076550(c, mem);
      // A result below 128 is turned into 127 minus the result, sign-extended to 16 bits; any
      // other result gives 0. For example, 100 gives 27, and 127 gives 0.
      c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
      if (c.V0 == 0U) {
        c.A2 = 0U;
      } else {
        c.A2 = 0U;
        c.A0 = 1U;
        c.RA = 0x80010BFC;
        MediEvil_game.func_80076550(c, mem);
        c.V1 = 127U;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 << 16;
        c.A2 = (uint)((int)c.V1 >> 16);
      }
      c.A0 = mem.ReadU32(c.S3 + 56U);
      c.A1 = 0U;
      c.RA = 0x80010C18;
      MediEvil_game.func_8006839C(c, mem);
      c.A0 = 1U;
      c.RA = 0x80010C20;
      MediEvil_game.func_80076550(c, mem);
      c.V1 = uint.MaxValue;
      // If func_80076550(1) does not return -1, this path runs only when the low six bits of
      // func_800A43B8 are zero. It then calls func_80066E28(153) and func_8002EB88(1, 1, 20).
      if (c.V0 != c.V1) {
        c.V1 = 2148466688U;
        c.RA = 0x80010CC4;
        MediEvil_game.func_800A43B8(c, mem);
        c.V0 = c.V0 & 63U;
        if (c.V0 != 0U) {
          c.A0 = 153U;
        } else {
          c.A0 = 153U;
          mem.WriteU32(c.SP + 16U, 0U);
          c.A1 = 0U;
          c.A2 = c.A1;
          c.A3 = c.A1;
          c.RA = 0x80010CE4;
          MediEvil_game.func_80066E28(c, mem);
          c.A0 = 1U;
          c.A1 = c.A0;
          c.A2 = 20U;
          c.RA = 0x80010CF4;
          MediEvil_game.func_8002EB88(c, mem);
        }
      } else {
        c.V1 = 2148466688U;
        c.V0 = 2148466688U;
        c.S0 = c.V0 - 4580U;
        c.V0 = mem.ReadU32(c.V1 - 9412U);
        c.V1 = mem.ReadU32(c.S0 + 16U);
        c.A0 = mem.ReadU32(c.V0 + 4U);
        bool flagged;
        // The flag is set when the word at +4 of the record behind global -9412 is positive, or
        // else when bit 7 of the word at +44 in the block at S0 is set. In both cases the word
        // from S0+16 is first copied to +1332 of that record.
        if ((int)c.A0 > 0) {
          mem.WriteU32(c.V0 + 1332U, c.V1);
          flagged = true;
        } else {
          mem.WriteU32(c.V0 + 1332U, c.V1);
          c.V0 = mem.ReadU32(c.S0 + 44U);
          c.V0 = c.V0 & 128U;
          flagged = c.V0 != 0U;
          c.V0 = 2148466688U;
        }
        if (flagged) {
          c.A0 = 3U;
          c.A1 = 1U;
          c.A2 = 40U;
          c.RA = 0x80010C70;
          MediEvil_game.func_8004E7B0(c, mem);
          c.V0 = mem.ReadU32(c.S0 + 8U);
          c.V0 = c.V0 | 128U;
          mem.WriteU32(c.S0 + 8U, c.V0);
          c.V0 = 2148466688U;
        }
        c.V1 = mem.ReadU32(c.V0 - 9412U);
        c.V0 = mem.ReadU32(c.V1 + 1768U);
        c.A0 = mem.ReadU32(c.V1 + 1328U);
        c.V0 = c.V0 | 2U;
        mem.WriteU32(c.V1 + 1768U, c.V0);
        c.RA = 0x80010CA0;
        MediEvil_game.func_80047F60(c, mem);
        c.A0 = 0U;
        c.RA = 0x80010CA8;
        MediEvil_game.func_80046138(c, mem);
        c.RA = 0x80010CB0;
        MediEvil_game.func_80047F98(c, mem);
        // After these calls, the state moves to 2, so this teardown runs once.
        c.V0 = 2U;
        mem.WriteU32(c.S3 + 16U, c.V0);
      }
    } else if (c.V1 == 0U) {
      c.V0 = 2U;
      c.V0 = 2148466688U;
      c.V0 = mem.ReadU8(c.V0 - 5812U);
      // V0 is replaced by the global byte before the comparison. The state is therefore written
      // with that byte, which is 1, and not with the 2 loaded just before. This is the step that
      // moves state 0 to 1.
      if (c.V0 != c.A0) {
        c.A0 = 135U;
      } else {
        c.A0 = 135U;
        c.A1 = 60U;
        c.A2 = 9U;
        c.A3 = 1U;
        mem.WriteU32(c.S3 + 16U, c.V0);
        c.RA = 0x80010D24;
        MediEvil_game.func_80076614(c, mem);
        c.A0 = 154U;
        c.A1 = 0U;
        c.A2 = c.A1;
        c.A3 = c.A1;
        mem.WriteU32(c.SP + 16U, 0U);
        c.RA = 0x80010D3C;
        MediEvil_game.func_80066E28(c, mem);
        c.A0 = c.V0;
        c.A1 = 0U;
        c.A2 = c.A1;
        // The value returned by func_80066E28(154) is kept in the record word at +56. State 1
        // later passes it back to func_8006839C.
        mem.WriteU32(c.S3 + 56U, c.A0);
        c.RA = 0x80010D50;
        MediEvil_game.func_8006839C(c, mem);
        c.A0 = 110U;
        c.A1 = 1U;
        c.A2 = 0U;
        c.A3 = 30U;
        c.RA = 0x80010D64;
        MediEvil_game.func_8005E37C(c, mem);
      }
    } else {
      c.V0 = 2U;
      if (c.V1 == c.V0) {
        c.V0 = 2148466688U;
        c.V0 = mem.ReadU32(c.V0 - 9356U);
        if (c.V0 != 0U) {
          c.V0 = 2148466688U;
        } else {
          c.V0 = 2148466688U;
          c.V0 = mem.ReadU32(c.V0 - 9412U);
          c.V0 = mem.ReadU32(c.V0 + 4U);
          // If the word at +4 is positive, V0 already holds that nonzero value, so the test below
          // passes without reading the flag word at global -4536.
          if ((int)c.V0 > 0) {
            c.V1 = 2148466688U;
          } else {
            c.V1 = 2148466688U;
            c.V0 = 2148466688U;
            c.V0 = mem.ReadU32(c.V0 - 4536U);
            c.V0 = c.V0 & 128U;
          }
          if (c.V0 != 0U) {
            c.V0 = 17U;
            mem.WriteU32(c.V1 - 4560U, c.V0);
            c.V1 = 2148466688U;
            c.V0 = 4U;
            mem.WriteU32(c.V1 - 4500U, c.V0);
          }
        }
      } else {
        c.V0 = 2148466688U;
      }
    }
    c.V0 = mem.ReadU32(c.S3 + 24U);
    if ((int)c.V0 <= 0) {
      c.V0 = 2148466688U;
    } else {
      c.V0 = 2148466688U;
      c.V0 = mem.ReadU32(c.V0 - 9412U);
      c.V0 = mem.ReadU32(c.V0 + 1328U);
      c.V0 = mem.ReadU32(c.V0 + 44U);
      // The record word at +24 must be positive and the signed value at +44 of the record behind
      // +1328 must be at least 8164. The word at +28 latches this block, so func_80064148 and the
      // bit clear run only once.
      c.V0 = (uint)((int)c.V0 < 8164 ? 1 : 0);
      if (c.V0 == 0U) {
        c.V0 = mem.ReadU32(c.S3 + 28U);
        if (c.V0 != 0U) {
          c.A0 = 2147614720U;
        } else {
          c.A0 = 2147614720U;
          c.A0 = c.A0 - 26616U;
          c.A1 = 0U;
          c.RA = 0x80010E10;
          MediEvil_game.func_80064148(c, mem);
          c.V0 = 1U;
          c.V1 = 2147614720U;
          c.V1 = c.V1 - 30480U;
          mem.WriteU32(c.S3 + 28U, c.V0);
          c.V0 = mem.ReadU8(c.V1 + 11U);
          // The mask 239 clears bit 4 of the byte at +11 and leaves the other bits unchanged.
          c.V0 = c.V0 & 239U;
          mem.WriteU8(c.V1 + 11U, (byte)c.V0);
        }
      }
    }
    c.V0 = mem.ReadU32(c.S3 + 32U);
    if (c.V0 != 0U) {
      c.A0 = 341U;
    } else {
      c.A0 = 341U;
      c.A1 = 1U;
      c.RA = 0x80010E48;
      MediEvil_game.func_80049B64(c, mem);
      c.A0 = c.V0;
      // A zero result from func_80049B64 leaves the word at +32 at zero, so the lookup is retried
      // on the next pass.
      if (c.A0 == 0U) {
        c.V0 = 1U;
      } else {
        c.V0 = 1U;
        mem.WriteU32(c.S3 + 32U, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 76U);
        c.V1 = mem.ReadU32(c.A0 + 80U);
        c.V0 = c.V0 | 64U;
        c.V1 = c.V1 | 4096U;
        mem.WriteU32(c.A0 + 76U, c.V0);
        mem.WriteU32(c.A0 + 80U, c.V1);
      }
    }
    c.V0 = mem.ReadU16(c.S3);
    c.V0 = c.V0 - 1U;
    mem.WriteU16(c.S3, (ushort)c.V0);
    c.V0 = c.V0 << 16;
    // The halfword at offset 0 counts down. When it goes below zero, it is reset to 60 and bit 0
    // of the halfword at +2 is toggled. Starting from 60, a toggle therefore happens once every 61
    // passes.
    if ((int)c.V0 >= 0) {
      c.V1 = 60U;
    } else {
      c.V1 = 60U;
      c.V0 = mem.ReadU16(c.S3 + 2U);
      mem.WriteU16(c.S3, (ushort)c.V1);
      c.V0 = c.V0 ^ 1U;
      mem.WriteU16(c.S3 + 2U, (ushort)c.V0);
    }
    c.V0 = (uint)(short)mem.ReadU16(c.S3 + 10U);
    c.V1 = mem.ReadU16(c.S3 + 10U);
    // The halfword at +10 is read as signed and decremented only while it is positive, so it stops
    // at 0.
    if ((int)c.V0 <= 0) {
      c.V0 = c.V1 - 1U;
    } else {
      c.V0 = c.V1 - 1U;
      mem.WriteU16(c.S3 + 10U, (ushort)c.V0);
    }
    c.A0 = 2148466688U;
    c.V1 = (uint)(short)mem.ReadU16(c.A0 - 9220U);
    c.V0 = 36U;
    // When the signed global halfword equals 36, it is set to -1 before func_80064148 is called.
    // This stops the check from matching again until something else writes 36 there.
    if (c.V1 != c.V0) {
      c.V0 = uint.MaxValue;
    } else {
      c.V0 = uint.MaxValue;
      mem.WriteU16(c.A0 - 9220U, (ushort)c.V0);
      c.A0 = 2147614720U;
      c.A0 = c.A0 - 25100U;
      c.A1 = 0U;
      c.RA = 0x80010ED8;
      MediEvil_game.func_80064148(c, mem);
    }
    c.V0 = mem.ReadU32(c.S3 + 48U);
    c.V1 = 1U;
    if (c.V0 == c.V1) {
      c.S0 = 2148466688U;
      c.V0 = mem.ReadU32(c.S0 - 9412U);
      c.A0 = mem.ReadU32(c.V0 + 1328U);
      c.RA = 0x80010F48;
      MediEvil_game.func_80047F60(c, mem);
      c.A3 = mem.ReadU32(c.S3 + 52U);
      c.V0 = 60U;
      // In state 1, the word at +52 counts passes up to 60. Each pass adds the upper half of
      // func_8005AF44's result to the middle coordinate before func_800485EC is called. On the
      // 60th pass, constant coordinates are used instead, two flag words are masked, and the state
      // moves to 2.
      if (c.A3 != c.V0) {
        c.A0 = 0U;
        c.A1 = 4294966016U;
        c.A2 = 60U;
        c.V0 = c.A3 + 1U;
        mem.WriteU32(c.S3 + 52U, c.V0);
        c.RA = 0x80010FC4;
        // A3 still holds the count from before the increment, so func_8005AF44 receives the counts
        // 0 to 59.
        MediEvil_game.func_8005AF44(c, mem);
        c.V1 = 528482304U;
        c.A3 = 1U;
        c.V1 = mem.ReadU32(c.V1 + 164U);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.V1 + 36U);
        c.A1 = mem.ReadU32(c.V1 + 40U);
        c.A2 = mem.ReadU32(c.V1 + 44U);
        c.A1 = c.A1 + c.V0;
        c.RA = 0x80010FE8;
        MediEvil_game.func_800485EC(c, mem);
      } else {
        c.A0 = 0U;
        c.A0 = 4294962993U;
        c.A1 = 4294960434U;
        c.A2 = 4294961800U;
        c.A3 = 1U;
        c.RA = 0x80010F6C;
        MediEvil_game.func_800485EC(c, mem);
        c.A1 = mem.ReadU32(c.S0 - 9412U);
        c.A0 = mem.ReadU32(c.A1 + 1328U);
        c.V1 = 4160684032U;
        c.V0 = mem.ReadU32(c.A0 + 80U);
        c.V1 = c.V1 | 65343U;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 80U, c.V0);
        c.A0 = mem.ReadU32(c.A1 + 1328U);
        c.V1 = 4292804608U;
        c.V0 = mem.ReadU32(c.A0 + 84U);
        c.V1 = c.V1 | 65535U;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 84U, c.V0);
        c.V0 = 2U;
        mem.WriteU32(c.S3 + 48U, c.V0);
      }
      c.S0 = 0U;
      c.S1 = 528482304U;
      // Runs twice. Each coordinate read at +36, +40 and +44 of the record behind the fixed
      // pointer is offset by (r & 63) - 31, which lies from -31 to 32. The bytes at SP+56 and
      // SP+57 get 64 to 127, and the word at SP+68 gets (r & 7) + 5, which is 5 to 12, in its
      // upper 16 bits.
      do {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.RA = 0x80010FF8;
        MediEvil_game.func_800A43B8(c, mem);
        c.V1 = mem.ReadU32(c.S1 + 164U);
        c.V0 = c.V0 & 63U;
        c.V1 = mem.ReadU32(c.V1 + 36U);
        c.V0 = c.V0 - 31U;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 40U, c.V1);
        c.RA = 0x80011014;
        MediEvil_game.func_800A43B8(c, mem);
        c.V1 = mem.ReadU32(c.S1 + 164U);
        c.V0 = c.V0 & 63U;
        c.V1 = mem.ReadU32(c.V1 + 40U);
        c.V0 = c.V0 - 31U;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 44U, c.V1);
        c.RA = 0x80011030;
        MediEvil_game.func_800A43B8(c, mem);
        c.V1 = mem.ReadU32(c.S1 + 164U);
        c.V0 = c.V0 & 63U;
        c.V1 = mem.ReadU32(c.V1 + 44U);
        c.V0 = c.V0 - 31U;
        mem.WriteU32(c.SP + 64U, 0U);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 48U, c.V1);
        c.RA = 0x80011050;
        MediEvil_game.func_800A43B8(c, mem);
        c.V0 = c.V0 & 7U;
        c.V0 = c.V0 + 5U;
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.SP + 68U, c.V0);
        mem.WriteU32(c.SP + 72U, 0U);
        c.RA = 0x80011068;
        MediEvil_game.func_800A43B8(c, mem);
        c.V0 = c.V0 & 63U;
        c.V0 = c.V0 + 64U;
        mem.WriteU8(c.SP + 56U, (byte)c.V0);
        c.RA = 0x80011078;
        MediEvil_game.func_800A43B8(c, mem);
        c.A0 = c.SP + 40U;
        c.A1 = c.SP + 64U;
        c.A2 = c.SP + 56U;
        c.A3 = 1U;
        c.V0 = c.V0 & 63U;
        c.V0 = c.V0 + 64U;
        mem.WriteU8(c.SP + 57U, (byte)c.V0);
        c.V0 = 10U;
        mem.WriteU8(c.SP + 58U, (byte)c.V0);
        c.RA = 0x800110A0;
        // The three structures built in the frame are passed by address. A0 points to the jittered
        // coordinates, A1 to the block starting at SP+64, and A2 to the three bytes at SP+56.
        MediEvil_game.func_80029338(c, mem);
        c.V0 = c.S0 + 1U;
        c.S0 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
      } while (c.V0 != 0U);
      c.RA = 0x800110C4;
      MediEvil_game.func_80047F98(c, mem);
    } else {
      c.S0 = 2148466688U;
      if (c.V0 != 0U) {
        c.V0 = 2148466688U;
      } else {
        c.V0 = 2148466688U;
        c.A2 = c.V0 - 5844U;
        c.A1 = mem.ReadU8(c.A2 + 29U);
        // The state stays 0 until global byte +29 equals 1. It then sets bit 27 and bits 6 and 7
        // of the word at +80, clears the trigger byte, and starts state 1 with the counter at +52
        // reset to 0.
        if (c.A1 != c.V1) {
          c.V0 = 2148466688U;
        } else {
          c.V0 = 2148466688U;
          c.V0 = mem.ReadU32(c.V0 - 9412U);
          c.A0 = mem.ReadU32(c.V0 + 1328U);
          c.V1 = 134217728U;
          c.V0 = mem.ReadU32(c.A0 + 80U);
          c.V1 = c.V1 | 192U;
          c.V0 = c.V0 | c.V1;
          mem.WriteU32(c.A0 + 80U, c.V0);
          mem.WriteU8(c.A2 + 29U, 0);
          mem.WriteU32(c.S3 + 48U, c.A1);
          mem.WriteU32(c.S3 + 52U, 0U);
        }
      }
    }
    // The saved registers are restored in the reverse layout of the entry spills, and the frame is
    // popped, so the caller sees S0 to S5 and RA unchanged.
    c.RA = mem.ReadU32(c.SP + 104U);
    c.S5 = mem.ReadU32(c.SP + 100U);
    c.S4 = mem.ReadU32(c.SP + 96U);
    c.S3 = mem.ReadU32(c.SP + 92U);
    c.S2 = mem.ReadU32(c.SP + 88U);
    c.S1 = mem.ReadU32(c.SP + 84U);
    c.S0 = mem.ReadU32(c.SP + 80U);
    c.SP = c.SP + 112U;
  }
}
