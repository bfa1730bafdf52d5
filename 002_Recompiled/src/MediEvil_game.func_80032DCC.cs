/*
 * Advances a script bound to the record whose address is at GP+0x4A8, by the whole steps in an 8.8
 * accumulator at +0x28 that gains the rate at +0x26 on each call. With flag 1 of the halfword at
 * +0x24 set, steps only move a counter at +0x1A against a limit at +0x18. Otherwise each pass
 * decodes the instruction at +0x2C through a 0x47-entry table and runs its handler. Handlers
 * coordinate through S1 (stay, advance or relative move), S2 (steps left, taken only by handlers
 * that wait), S3 (a fixed 1 for bit masks), flag 0x10 and the record's loop, slot and wait fields.
 * Flag 8 marks a finished script.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032DCC(CpuContext c, IMemory m)
    {
    // The explicit cast needs the memory passed in to be a PSMemory; any other IMemory
    // implementation makes the cast throw InvalidCastException before anything is read.
    PSMemory mem = (PSMemory)m;
    // S0 arrives from the caller as a bit mask and is ANDed with word +0x54 of the object whose
    // address is held at 528482304+0xA4.
    c.V0 = (uint)528482304;
    c.V0 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU32(c.V0 + 0x54);
    // A shared bit forces S1 to 1 so the reset below runs. With no shared bit, S1 keeps whatever
    // the caller left in it, and the reset still runs if that value is 1.
    c.V0 = c.V0 & c.S0;
    if (c.V0 == 0)
    {
      c.V0 = 1;
    }
    else
    {
      c.V0 = 1;
      c.S1 = 1;
      c.V0 = 1;
    }
    // The reset calls func_80033EF8. It then clears the wait kind (+0x40), its argument (+0x41)
    // and the word at +0x3C, and loads the accumulator with 0x100, one whole step.
    if (c.S1 == c.V0)
    {
      c.RA = (uint)(2147692064); func_80033EF8(c, m);
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      mem.WriteU8(c.V1 + 0x40, (byte)0);
      c.A0 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = 0x100;
      mem.WriteU16(c.V1 + 0x28, (ushort)c.V0);
      mem.WriteU8(c.A0 + 0x41, (byte)0);
      c.V0 = mem.ReadU32(c.GP + 0x4A8);
      mem.WriteU32(c.V0 + 0x3C, 0);
    }
    // Adds the rate at +0x26 to the accumulator. Bits 8–15 of the sum, sign-extended, become S2,
    // the number of whole steps due now. Example: accumulator 0x0080 plus rate 0x0100 gives
    // 0x0180, so S2 = 1; a sum of 0xFF80 gives S2 = -1 and nothing runs.
    c.A2 = mem.ReadU32(c.GP + 0x4A8);
    c.V0 = mem.ReadU16(c.A2 + 0x28);
    c.V1 = mem.ReadU16(c.A2 + 0x26);
    c.V0 = c.V0 + c.V1;
    c.V1 = c.V0 << 16;
    c.S2 = (uint)((int)c.V1 >> 24);
    // With no whole step due, only the new sum is stored, so the fraction carries into later
    // calls.
    if ((int)c.S2 <= 0)
    {
      mem.WriteU16(c.A2 + 0x28, (ushort)c.V0);
    }
    else
    {
      mem.WriteU16(c.A2 + 0x28, (ushort)c.V0);
      c.V0 = mem.ReadU16(c.A2 + 0x24);
      // When flag 8 is set, the sum is stored unreduced and nothing else happens, including the
      // func_800A39D4 call at the end.
      c.V0 = c.V0 & 8;
      if (c.V0 == 0)
      {
        c.V1 = mem.ReadU16(c.A2 + 0x14);
        c.V0 = mem.ReadU16(c.A2 + 0x16);
        // Field +0x16 mirrors +0x14. Whenever they differ, the mirror is brought up to date and
        // func_800A3980 is given the word at GP+0x494 and the signed +0x14 value, before any
        // stepping.
        if (c.V0 != c.V1)
        {
          c.A0 = mem.ReadU32(c.GP + 0x494);
          c.A1 = (uint)(short)mem.ReadU16(c.A2 + 0x14);
          mem.WriteU16(c.A2 + 0x16, (ushort)c.V1);
          c.RA = (uint)(2147692200); func_800A3980(c, m);
        }
        c.A1 = mem.ReadU32(c.GP + 0x4A8);
        // Removes the whole steps from the stored accumulator and keeps the fraction: 0x0180 minus
        // 1<<8 leaves 0x0080.
        c.V0 = c.S2 << 8;
        c.V1 = mem.ReadU16(c.A1 + 0x28);
        c.A0 = mem.ReadU16(c.A1 + 0x24);
        c.V1 = c.V1 - c.V0;
        // Flag 1 selects counter mode, where the S2 steps move the counter at +0x1A and no
        // instruction runs.
        c.A0 = c.A0 & 1;
        if (c.A0 != 0)
        {
          mem.WriteU16(c.A1 + 0x28, (ushort)c.V1);
          c.V0 = mem.ReadU16(c.A1 + 0x1A);
          c.V1 = mem.ReadU16(c.A1 + 0x18);
          // The new counter is compared as a signed 16-bit value with the unsigned limit at +0x18.
          // Reaching or passing the limit sets flag 8.
          c.V0 = c.V0 + c.S2;
          mem.WriteU16(c.A1 + 0x1A, (ushort)c.V0);
          c.V0 = c.V0 << 16;
          c.V0 = (uint)((int)c.V0 >> 16);
          c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
          if (c.V0 == 0)
          {
            c.V0 = mem.ReadU16(c.A1 + 0x24);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.A1 + 0x24, (ushort)c.V0);
            // With flag 4 the counter is clamped to limit-1; without it the limit is subtracted
            // once. Example: limit 10, counter 9 and two steps give 11, which wraps to 1, or
            // clamps to 9 with flag 4.
            c.V0 = c.V0 & 4;
            if (c.V0 != 0)
            {
              c.V0 = mem.ReadU16(c.A1 + 0x18);
              c.V0 = c.V0 - 1;
              mem.WriteU16(c.A1 + 0x1A, (ushort)c.V0);
            }
            else
            {
              c.V0 = mem.ReadU16(c.A1 + 0x1A);
              c.V1 = mem.ReadU16(c.A1 + 0x18);
              c.V0 = c.V0 - c.V1;
              mem.WriteU16(c.A1 + 0x1A, (ushort)c.V0);
            }
          }
        }
        else
        {
          // Script mode. S1 starts at 1, so the first instruction advances by default. S3 is set
          // to 1 and never changed inside this loop; handlers shift it to build single-bit masks.
          mem.WriteU16(c.A1 + 0x28, (ushort)c.V1);
          c.S1 = 1;
          c.S3 = c.S1;
          do
          {
            // Interrupts.Poll runs on every pass, including passes whose handler takes no step.
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.GP + 0x4A8);
            c.V0 = mem.ReadU32(c.V1 + 0x2C);
            // A first byte of 0 ends the script and sets flag 8. With flag 4 the loop stops here.
            // Without it, the index at +0x2A goes to 0 and the pointer at +0x2C goes back to the
            // start address kept at +0x30.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
            if (c.V0 == 0)
            {
              c.V0 = mem.ReadU16(c.V1 + 0x24);
              c.V0 = c.V0 | 8;
              mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
              c.V0 = c.V0 & 4;
              if (c.V0 != 0)
              {
                // Leaves the do-while without testing S2, with the pointer still on the ending
                // byte.
                break;
              }
              c.V0 = mem.ReadU32(c.V1 + 0x30);
              mem.WriteU16(c.V1 + 0x2A, (ushort)0);
              mem.WriteU32(c.V1 + 0x2C, c.V0);
            }
            c.V0 = mem.ReadU32(c.GP + 0x4A8);
            c.V0 = mem.ReadU32(c.V0 + 0x2C);
            c.V0 = mem.ReadU8(c.V0);
            // The opcode byte minus one, sign-extended, is the table index. The unsigned compare
            // with 0x47 rejects opcode 0 (which becomes -1, a huge unsigned value) and anything
            // above 0x47. Such opcodes run no handler, and because S1 is untouched the pointer
            // still advances below.
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = c.V1 < 0x47 ? 1u : 0u;
            if (c.V0 == 0)
            {
              c.V0 = 0x800C0000u;
            }
            else
            {
              // Reads the word at 0x800C0000 + 0x567C + 4*(opcode-1). Each case below is keyed by
              // one of the values that table can hold.
              c.V0 = 0x800C0000u;
              c.V0 = c.V0 + 0x567C;
              c.V1 = c.V1 << 2;
              c.V1 = c.V1 + c.V0;
              c.V0 = mem.ReadU32(c.V1);
              switch (c.V0)
              {
                // Loads the counter at +0x1A from the signed operand byte 2 and takes one step
                // without polling.
                case 0x80032FD0u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = mem.ReadU8(c.V0 + 0x2);
                  c.S2 = c.S2 - 1;
                  c.V0 = c.V0 << 24;
                  c.V0 = (uint)((int)c.V0 >> 24);
                  mem.WriteU16(c.V1 + 0x1A, (ushort)c.V0);
                  break;
                // Stores the signed operand byte 2 as a word at GP+0x48C.
                case 0x80032FF8u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  mem.WriteU32(c.GP + 0x48C, c.V0);
                  break;
                // Sets the rate to 1 and ends the call with S1 = 0, so this same instruction runs
                // again once the accumulator reaches a whole step. From a fraction of 0 that takes
                // 256 calls.
                case 0x8003301Cu:
                  c.S2 = 0;
                  c.S1 = c.S2;
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = 1;
                  mem.WriteU16(c.V1 + 0x26, (ushort)c.V0);
                  break;
                // Loads the accumulator with -(byte 2 << 8) and ends the call while still
                // advancing. Example: byte 2 = 3 gives 0xFD00; with rate 0x100 the next calls
                // yield S2 of -2, -1 and 0, and the fourth runs one step.
                case 0x80033034u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = mem.ReadU8(c.V0 + 0x2);
                  c.S2 = 0;
                  c.V0 = c.V0 << 8;
                  c.V0 = 0 - c.V0;
                  mem.WriteU16(c.V1 + 0x28, (ushort)c.V0);
                  break;
                case 0x8003305Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU16(c.V0 + 0x44);
                  // A nonzero countdown at +0x44 means this wait is already running, so only
                  // WaitCountdown is needed; V1 must hold the record address for it.
                  if (c.V0 != 0)
                  {
                    c.V1 = mem.ReadU32(c.GP + 0x4A8);
                    WaitCountdown();
                    break;
                  }
                  // Otherwise the func_800A43B8 result in V0 is taken modulo operand byte 3 and
                  // added to byte 2 to seed the countdown. Example: result 17, byte 3 = 5 and byte
                  // 2 = 4 give 4 + 2 = 6.
                  c.RA = (uint)(2147692668); func_800A43B8(c, m);
                  c.A1 = mem.ReadU32(c.GP + 0x4A8);
                  c.A0 = mem.ReadU32(c.A1 + 0x2C);
                  c.V1 = mem.ReadU8(c.A0 + 0x3);
                  if (c.V1 != 0)
                  {
                    // C# division throws OverflowException for int.MinValue / -1, so that pair
                    // gets fixed LO and HI results instead. The code uses HI, the remainder. A
                    // zero divisor skips the division and leaves LO and HI as they were.
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                  }
                  c.V1 = c.HI;
                  c.V0 = mem.ReadU8(c.A0 + 0x2);
                  c.V0 = c.V0 + c.V1;
                  mem.WriteU16(c.A1 + 0x44, (ushort)c.V0);
                  // WaitReload sees the seeded countdown; a seed of 0 makes it reload from byte 2
                  // instead.
                  WaitReload();
                  break;
                case 0x800330ACu:
                  // A plain timed wait whose countdown comes from operand byte 2 alone.
                  WaitReload();
                  break;
                // Steps the counter forward toward a target. The target is operand byte 2, or
                // limit-1 when that byte reads as signed -1.
                case 0x8003310Cu:
                  c.A1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.A1 + 0x2C);
                  c.A0 = 0xFFFFFFFF;
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V0 = mem.ReadU8(c.V0 + 0x2);
                  if (c.V1 != c.A0)
                  {
                    c.A1 = c.V0;
                  }
                  else
                  {
                    c.V0 = mem.ReadU8(c.A1 + 0x18);
                    c.A1 = c.V0 - 1;
                  }
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU16(c.A0 + 0x1A);
                  c.V1 = mem.ReadU16(c.A0 + 0x18);
                  // Reaching the limit wraps the counter to 0 and sets flag 8.
                  c.V0 = c.V0 + 1;
                  mem.WriteU16(c.A0 + 0x1A, (ushort)c.V0);
                  c.V0 = c.V0 << 16;
                  c.V0 = (uint)((int)c.V0 >> 16);
                  if (c.V0 == c.V1)
                  {
                    c.V0 = mem.ReadU16(c.A0 + 0x24);
                    mem.WriteU16(c.A0 + 0x1A, (ushort)0);
                    c.V0 = c.V0 | 8;
                    mem.WriteU16(c.A0 + 0x24, (ushort)c.V0);
                  }
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  // Until the counter equals the target's low byte, sign-extended, S1 = 0 keeps
                  // this instruction, and each run takes one step through WaitYield. Example:
                  // counter 2 and target 5 take three steps, advancing on the third.
                  c.V1 = c.A1 << 24;
                  c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x1A);
                  c.V1 = (uint)((int)c.V1 >> 24);
                  if (c.V0 != c.V1)
                  {
                    c.S1 = 0;
                  }
                  WaitYield();
                  break;
                // Backward form of the previous case. Below 0 the counter goes to limit-1 without
                // touching flag 8, and the instruction repeats until the target in byte 2 is
                // reached.
                case 0x80033198u:
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.A0 + 0x2C);
                  c.V0 = mem.ReadU16(c.A0 + 0x1A);
                  c.A1 = mem.ReadU8(c.V1 + 0x2);
                  c.V0 = c.V0 - 1;
                  mem.WriteU16(c.A0 + 0x1A, (ushort)c.V0);
                  c.V0 = c.V0 << 16;
                  if ((int)c.V0 < (int)0)
                  {
                    c.V0 = mem.ReadU16(c.A0 + 0x18);
                    c.V0 = c.V0 - 1;
                    mem.WriteU16(c.A0 + 0x1A, (ushort)c.V0);
                  }
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = c.A1 << 24;
                  c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x1A);
                  c.V1 = (uint)((int)c.V1 >> 24);
                  if (c.V0 != c.V1)
                  {
                    c.S1 = 0;
                  }
                  WaitYield();
                  break;
                // Takes the halfword at operand offset 2, bytes 2 and 3 together, as the new rate
                // at +0x26.
                case 0x800331F0u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x2C);
                  c.V1 = mem.ReadU16(c.V1 + 0x2);
                  mem.WriteU16(c.V0 + 0x26, (ushort)c.V1);
                  break;
                // Clears bit 0 of the byte at the pointer stored at +0x14 of the structure at
                // GP+0x49C, offset by signed byte 2. The next case sets that bit.
                case 0x8003320Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.GP + 0x49C);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.V1 = mem.ReadU32(c.V1 + 0x14);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = c.V1 + c.V0;
                  c.V0 = mem.ReadU8(c.V1);
                  c.V0 = c.V0 & 0xFE;
                  mem.WriteU8(c.V1, (byte)c.V0);
                  break;
                case 0x8003323Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.GP + 0x49C);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.V1 = mem.ReadU32(c.V1 + 0x14);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = c.V1 + c.V0;
                  c.V0 = mem.ReadU8(c.V1);
                  c.V0 = c.V0 | 1;
                  mem.WriteU8(c.V1, (byte)c.V0);
                  break;
                // Compares slot variable +0x58[byte 2] with byte 3. When they are equal, S1 takes
                // the signed byte 4 as a relative instruction count for the move below; when they
                // differ, execution advances. Example: byte 4 = -2 targets the index two before
                // this one.
                case 0x8003326Cu:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.A0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x2);
                  c.V1 = c.V1 + c.V0;
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x58);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x3);
                  if (c.V1 != c.V0)
                  {
                    c.S1 = 1;
                    break;
                  }
                  c.S1 = 1;
                  c.S1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x4);
                  break;
                // Same test with the outcome reversed: the relative move is taken when the slot
                // differs from byte 3.
                case 0x800332A8u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.A0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x2);
                  c.V1 = c.V1 + c.V0;
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x58);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x3);
                  if (c.V1 == c.V0)
                  {
                    c.S1 = 1;
                    break;
                  }
                  c.S1 = 1;
                  c.S1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x4);
                  break;
                // Unconditional relative move by the signed operand byte 2.
                case 0x800332E4u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.S1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  break;
                // Writes signed byte 2 to both +0x14 and its mirror +0x16, so the check near the
                // top does not repeat the func_800A3980 call. It then loads the limit at +0x18
                // from the halfword at +0xA of the GP+0x49C structure.
                case 0x80033300u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = mem.ReadU8(c.V0 + 0x2);
                  c.A0 = mem.ReadU32(c.GP + 0x494);
                  c.V0 = c.V0 << 24;
                  c.V0 = (uint)((int)c.V0 >> 24);
                  mem.WriteU16(c.V1 + 0x14, (ushort)c.V0);
                  c.A1 = (uint)(short)mem.ReadU16(c.V1 + 0x14);
                  mem.WriteU16(c.V1 + 0x16, (ushort)c.V0);
                  c.RA = (uint)(2147693360); func_800A3980(c, m);
                  c.V0 = mem.ReadU32(c.GP + 0x49C);
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU16(c.V0 + 0xA);
                  mem.WriteU16(c.V1 + 0x18, (ushort)c.V0);
                  break;
                // Writes byte 2 to +0x20 and sets S2 to 0, ending this call after the advance.
                case 0x80033344u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x2C);
                  c.V1 = mem.ReadU8(c.V1 + 0x2);
                  c.S2 = 0;
                  mem.WriteU8(c.V0 + 0x20, (byte)c.V1);
                  break;
                // Calls func_8004847C with the object pointer from 528482304+0xA4 and 2. The next
                // case passes 3 and also ends the call without advancing.
                case 0x80033364u:
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.A1 = 2;
                  c.RA = (uint)(2147693428); func_8004847C(c, m);
                  break;
                case 0x8003337Cu:
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.A1 = 3;
                  c.S2 = 0;
                  c.S1 = c.S2;
                  c.RA = (uint)(2147693460); func_8004847C(c, m);
                  break;
                // V0 is left on the instruction so that TriggerEntry reads its byte 2.
                case 0x8003339Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  TriggerEntry();
                  break;
                // func_80066E28 receives byte 2 in A0 and zeros in A1–A3. The zero written at
                // SP+0x10 is the stack slot where the MIPS o32 convention places a fifth argument.
                case 0x800333B0u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.A1 = 0;
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A2 = c.A1;
                  c.A0 = mem.ReadU8(c.V0 + 0x2);
                  c.A3 = c.A1;
                  mem.WriteU32(c.SP + 0x10, 0);
                  c.RA = (uint)(2147693520); func_80066E28(c, m);
                  break;
                // Adds the func_800A43B8 result masked to 0–3 to the instruction address, so
                // TriggerEntry reads one of operand bytes 2 to 5. Example: result 6 gives 6 & 3 =
                // 2, which selects byte 4.
                case 0x800333D8u:
                  c.RA = (uint)(2147693536); func_800A43B8(c, m);
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = c.V0 & 3;
                  c.V0 = c.V0 + c.V1;
                  TriggerEntry();
                  break;
                // Stores byte 3 in the slot variable +0x58 indexed by signed byte 2; the
                // conditional cases above compare against these slots.
                case 0x80033408u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x2);
                  c.V1 = mem.ReadU8(c.V1 + 0x3);
                  c.V0 = c.V0 + c.A0;
                  mem.WriteU8(c.V0 + 0x58, (byte)c.V1);
                  break;
                // Passes the address of the area at +0x5C, 0 and 4 to func_8002348C. The next case
                // writes single bytes of that area.
                case 0x8003342Cu:
                  c.A1 = 0;
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.A2 = 4;
                  c.A0 = c.A0 + 0x5C;
                  c.RA = (uint)(2147693632); func_8002348C(c, m);
                  break;
                case 0x80033448u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x2);
                  c.V1 = mem.ReadU8(c.V1 + 0x3);
                  c.V0 = c.V0 + c.A0;
                  mem.WriteU8(c.V0 + 0x5C, (byte)c.V1);
                  break;
                // Dispatches to the address stored in the instruction word at +4. The next case
                // also passes the word at +8 in A0.
                case 0x8003346Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  c.RA = (uint)(2147693708); Dispatcher.Call(c, m, c.V0);
                  break;
                case 0x80033494u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = mem.ReadU32(c.V0 + 0x8);
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  c.RA = (uint)(2147693752); Dispatcher.Call(c, m, c.V0);
                  break;
                case 0x800334C0u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = mem.ReadU32(c.V0 + 0x8);
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  c.RA = (uint)(2147693796); Dispatcher.Call(c, m, c.V0);
                  // The dispatched routine's V0 result sets condition flag 0x10 when nonzero and
                  // clears it when zero; the flag-based cases below read it.
                  if (c.V0 == 0)
                  {
                    c.V1 = mem.ReadU32(c.GP + 0x4A8);
                    ClearConditionFlag();
                    break;
                  }
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  SetConditionFlag();
                  break;
                // Sets bit (byte 2 & 31) of the flags at +0x24, and the next case clears it. Only
                // the low 16 bits are written back, so shifts of 16 or more have no effect.
                case 0x80033504u:
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.A0 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = mem.ReadU16(c.A0 + 0x24);
                  c.V0 = c.S3 << ((int)c.V0 & 31);
                  c.V1 = c.V1 | c.V0;
                  mem.WriteU16(c.A0 + 0x24, (ushort)c.V1);
                  break;
                case 0x8003352Cu:
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.A0 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = mem.ReadU16(c.A0 + 0x24);
                  c.V0 = c.S3 << ((int)c.V0 & 31);
                  c.V0 = ~c.V0;
                  c.V1 = c.V1 & c.V0;
                  mem.WriteU16(c.A0 + 0x24, (ushort)c.V1);
                  break;
                // Restarts the script at index 0 with the pointer from +0x30. S1 = 0 keeps the
                // loop from stepping past the restart position.
                case 0x80033558u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x30);
                  c.S1 = 0;
                  mem.WriteU16(c.V0 + 0x2A, (ushort)0);
                  mem.WriteU32(c.V0 + 0x2C, c.V1);
                  break;
                // Begins a counted loop in slot byte 2: the count byte 3 goes to +0x50[slot], and
                // StoreLoopStart records the index after this instruction.
                case 0x80033574u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x2);
                  c.V1 = mem.ReadU8(c.V1 + 0x3);
                  c.V0 = c.V0 + c.A0;
                  mem.WriteU8(c.V0 + 0x50, (byte)c.V1);
                  StoreLoopStart();
                  break;
                // Same with a computed count: the func_800A43B8 result modulo signed byte 4, plus
                // signed byte 3, with a result of 0 replaced by 1. Example: result 10, byte 4 = 4
                // and byte 3 = 1 give 3. S0 is overwritten here.
                case 0x80033598u:
                  c.RA = (uint)(2147693984); func_800A43B8(c, m);
                  c.A1 = mem.ReadU32(c.GP + 0x4A8);
                  c.A0 = mem.ReadU32(c.A1 + 0x2C);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x4);
                  if (c.V1 != 0)
                  {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                  }
                  c.V1 = c.HI;
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x3);
                  c.S0 = c.V0 + c.V1;
                  if (c.S0 == 0)
                  {
                    c.S0 = 1;
                  }
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x2);
                  c.V0 = c.A1 + c.V0;
                  mem.WriteU8(c.V0 + 0x50, (byte)c.S0);
                  StoreLoopStart();
                  break;
                // Loop end. Decrements +0x50[slot], and while it stays nonzero, JumpTo receives
                // the index saved in +0x54[slot]. Example: a count of 3 runs the body three times
                // and moves back twice.
                case 0x80033610u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = c.V1 + c.V0;
                  c.V0 = mem.ReadU8(c.V1 + 0x50);
                  c.V0 = c.V0 - 1;
                  mem.WriteU8(c.V1 + 0x50, (byte)c.V0);
                  c.V0 = c.V0 & 0xFF;
                  if (c.V0 == 0)
                  {
                    break;
                  }
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.V0 + 0x2C);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x2);
                  c.V0 = c.V0 + c.V1;
                  c.A0 = mem.ReadU8(c.V0 + 0x54);
                  JumpTo();
                  break;
                // Copies the instruction word at +4 to +0x34 and its halfword at offset 2 to
                // +0x38.
                case 0x80033670u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.A0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  mem.WriteU32(c.V1 + 0x34, c.V0);
                  c.V0 = mem.ReadU16(c.A0 + 0x2);
                  mem.WriteU16(c.V1 + 0x38, (ushort)c.V0);
                  break;
                // Relative move by byte 2 when flag 0x10 is set; the next case moves when it is
                // clear.
                case 0x80033698u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU16(c.V1 + 0x24);
                  c.V0 = c.V0 & 0x10;
                  if (c.V0 != 0)
                  {
                    JumpRelative();
                  }
                  break;
                case 0x800336BCu:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU16(c.V1 + 0x24);
                  c.V0 = c.V0 & 0x10;
                  if (c.V0 == 0)
                  {
                    JumpRelative();
                  }
                  break;
                // Sets flag 0x10 when the func_800A43B8 result modulo byte 2 is below byte 3, and
                // clears it otherwise. Example: byte 2 = 100 and byte 3 = 25 set it for remainders
                // 0–24.
                case 0x800336F8u:
                  c.RA = (uint)(2147694336); func_800A43B8(c, m);
                  c.A1 = mem.ReadU32(c.GP + 0x4A8);
                  c.A0 = mem.ReadU32(c.A1 + 0x2C);
                  c.V1 = mem.ReadU8(c.A0 + 0x2);
                  if (c.V1 != 0)
                  {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                  }
                  c.V1 = c.HI;
                  c.V0 = mem.ReadU8(c.A0 + 0x3);
                  c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                  if (c.V1 != 0)
                  {
                    c.V0 = mem.ReadU16(c.A1 + 0x24);
                    c.V0 = c.V0 | 0x10;
                    mem.WriteU16(c.A1 + 0x24, (ushort)c.V0);
                    break;
                  }
                  c.V0 = mem.ReadU16(c.A1 + 0x24);
                  c.V0 = c.V0 & 0xFFEF;
                  mem.WriteU16(c.A1 + 0x24, (ushort)c.V0);
                  break;
                // Tests bit byte 2 of object word +0x50, or +0x54 in the next case, to set or
                // clear flag 0x10. S0 is overwritten and only comes back from the stack at exit.
                case 0x8003375Cu:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.S0 = mem.ReadU32(c.V0 + 0x50);
                  TestConditionMask();
                  break;
                case 0x80033774u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.S0 = mem.ReadU32(c.V0 + 0x54);
                  TestConditionMask();
                  break;
                // Sets flag 0x10 when the byte at 0x800F0000 - 0x16D4 + 8 + signed byte 2 is
                // nonzero, and clears it otherwise.
                case 0x800337D4u:
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V1 = mem.ReadU32(c.A0 + 0x2C);
                  c.V0 = 0x800F0000u;
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x2);
                  c.V0 = c.V0 - 0x16D4;
                  c.V1 = c.V1 + c.V0;
                  c.V0 = mem.ReadU8(c.V1 + 0x8);
                  if (c.V0 != 0)
                  {
                    c.V0 = mem.ReadU16(c.A0 + 0x24);
                    c.V0 = c.V0 | 0x10;
                    mem.WriteU16(c.A0 + 0x24, (ushort)c.V0);
                    break;
                  }
                  c.V0 = mem.ReadU16(c.A0 + 0x24);
                  c.V0 = c.V0 & 0xFFEF;
                  mem.WriteU16(c.A0 + 0x24, (ushort)c.V0);
                  break;
                // Dispatches to the routine at instruction word +4 with signed byte 2 in A0,
                // keeping its address in S0. A nonzero result goes to CancelWait and holds this
                // instruction. A zero result records wait kind 5, the routine at +0x3C, byte 2 at
                // +0x41 and the next index at +0x42, then advances.
                case 0x80033828u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.S0 = mem.ReadU32(c.V0 + 0x4);
                  c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.RA = (uint)(2147694664); Dispatcher.Call(c, m, c.S0);
                  if (c.V0 != 0)
                  {
                    c.V0 = 0x5;
                    CancelWait();
                    break;
                  }
                  c.V0 = 0x5;
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  mem.WriteU8(c.V1 + 0x40, (byte)c.V0);
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  mem.WriteU32(c.V1 + 0x3C, c.S0);
                  c.V0 = mem.ReadU32(c.A0 + 0x2C);
                  c.V0 = mem.ReadU8(c.V0 + 0x2);
                  mem.WriteU8(c.A0 + 0x41, (byte)c.V0);
                  StoreResumeIndex();
                  break;
                // Waits on bit byte 2 of +0x50 (kind 1) or +0x54 (kind 2), or of their complements
                // (kinds 3 and 4). TestWaitMask records the wait when the bit is set in S0 and
                // cancels it otherwise.
                case 0x80033878u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.S0 = mem.ReadU32(c.V0 + 0x50);
                  c.A0 = 1;
                  TestWaitMask();
                  break;
                case 0x80033890u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.S0 = mem.ReadU32(c.V0 + 0x54);
                  c.A0 = 2;
                  TestWaitMask();
                  break;
                case 0x800338A8u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V0 = mem.ReadU32(c.V0 + 0x50);
                  c.A0 = 3;
                  c.S0 = ~c.V0;
                  TestWaitMask();
                  break;
                case 0x800338C0u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V0 = mem.ReadU32(c.V0 + 0x54);
                  c.A0 = 4;
                  c.S0 = ~c.V0;
                  TestWaitMask();
                  break;
                // When a wait kind is recorded in +0x40, passes the resume index from +0x42 to
                // JumpTo; with none recorded, it advances.
                case 0x8003394Cu:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU8(c.V1 + 0x40);
                  if (c.V0 == 0)
                  {
                    break;
                  }
                  c.A0 = mem.ReadU16(c.V1 + 0x42);
                  JumpTo();
                  break;
                // Clears the wait kind and argument, holds this instruction with S1 = 0, and calls
                // func_80033EF8.
                case 0x80033978u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  mem.WriteU8(c.V0 + 0x40, (byte)0);
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.S1 = 0;
                  mem.WriteU8(c.V0 + 0x41, (byte)0);
                  c.RA = (uint)(2147694996); func_80033EF8(c, m);
                  break;
                // Holds the script on this instruction, ending the call, until bit byte 2 of +0x50
                // is set. The following cases wait for it to be clear, or use +0x54.
                case 0x8003399Cu:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.S0 = mem.ReadU32(c.V0 + 0x50);
                  TestHoldMask();
                  break;
                case 0x800339B4u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V0 = mem.ReadU32(c.V0 + 0x50);
                  c.S0 = ~c.V0;
                  TestHoldMask();
                  break;
                case 0x800339CCu:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.S0 = mem.ReadU32(c.V0 + 0x54);
                  TestHoldMask();
                  break;
                case 0x800339E4u:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V0 = mem.ReadU32(c.V0 + 0x54);
                  c.S0 = ~c.V0;
                  TestHoldMask();
                  break;
                // Stops the call on this instruction while the signed halfword at +0x4E of the
                // structure named by object word +0x80 is below signed byte 2.
                case 0x80033A2Cu:
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x80);
                  c.V1 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4E);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x2);
                  c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                  if (c.V0 == 0)
                  {
                    break;
                  }
                  StopScript();
                  break;
                // Sets bit ((byte 2 + 0x11) & 31) of the word at GP+0x490. Example: byte 2 = 0
                // sets bit 17.
                case 0x80033A64u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = mem.ReadU32(c.GP + 0x490);
                  c.V0 = c.V0 + 0x11;
                  c.V0 = c.S3 << ((int)c.V0 & 31);
                  c.V1 = c.V1 | c.V0;
                  mem.WriteU32(c.GP + 0x490, c.V1);
                  break;
                // When bit (byte 2 + 0x11) of object word +0x54 is set, sets flag 8 and ends the
                // call on this instruction. While flag 8 stays set, the check near the top skips
                // all stepping.
                case 0x80033A94u:
                  c.A0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.A0 + 0x2C);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V1 = c.V1 + 0x11;
                  c.V0 = mem.ReadU32(c.V0 + 0x54);
                  c.V1 = c.S3 << ((int)c.V1 & 31);
                  c.V0 = c.V0 & c.V1;
                  if (c.V0 == 0)
                  {
                    break;
                  }
                  c.S2 = 0;
                  c.V0 = mem.ReadU16(c.A0 + 0x24);
                  c.S1 = c.S2;
                  c.V0 = c.V0 | 8;
                  mem.WriteU16(c.A0 + 0x24, (ushort)c.V0);
                  break;
                // Sets bit byte 2 of object word +0x50, and the next case clears it; the two cases
                // after those do the same on +0x54.
                case 0x80033AE0u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = mem.ReadU32(c.A0 + 0x50);
                  c.V0 = c.S3 << ((int)c.V0 & 31);
                  c.V1 = c.V1 | c.V0;
                  mem.WriteU32(c.A0 + 0x50, c.V1);
                  break;
                case 0x80033B0Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V0 = mem.ReadU32(c.A0 + 0x50);
                  c.V1 = c.S3 << ((int)c.V1 & 31);
                  c.V1 = ~c.V1;
                  c.V0 = c.V0 & c.V1;
                  mem.WriteU32(c.A0 + 0x50, c.V0);
                  break;
                case 0x80033B3Cu:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V1 = mem.ReadU32(c.A0 + 0x54);
                  c.V0 = c.S3 << ((int)c.V0 & 31);
                  c.V1 = c.V1 | c.V0;
                  mem.WriteU32(c.A0 + 0x54, c.V1);
                  break;
                case 0x80033B68u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  c.V0 = mem.ReadU32(c.A0 + 0x54);
                  c.V1 = c.S3 << ((int)c.V1 & 31);
                  c.V1 = ~c.V1;
                  c.V0 = c.V0 & c.V1;
                  mem.WriteU32(c.A0 + 0x54, c.V0);
                  break;
                // Picks element byte 2 of an array with a 96-byte stride, based at word +4 of the
                // structure at object word +0x7C: (b<<1)+b is 3b, and <<5 makes 96b. Example: byte
                // 2 = 2 gives offset 192. Sets bit byte 3 of that element's halfword at +0x4E; the
                // next case clears it.
                case 0x80033B98u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.A1 = mem.ReadU32(c.V0 + 0x2C);
                  c.V0 = (uint)528482304;
                  c.V0 = mem.ReadU32(c.V0 + 0xA4);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x2);
                  c.V0 = mem.ReadU32(c.V0 + 0x7C);
                  c.A0 = c.V1 << 1;
                  c.A0 = c.A0 + c.V1;
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  c.A0 = c.A0 << 5;
                  c.A0 = c.A0 + c.V0;
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x3);
                  c.V1 = mem.ReadU16(c.A0 + 0x4E);
                  c.V0 = c.S3 << ((int)c.V0 & 31);
                  c.V1 = c.V1 | c.V0;
                  mem.WriteU16(c.A0 + 0x4E, (ushort)c.V1);
                  break;
                case 0x80033BE0u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.A1 = mem.ReadU32(c.V0 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x2);
                  c.V1 = (uint)528482304;
                  c.V1 = mem.ReadU32(c.V1 + 0xA4);
                  c.A0 = c.V0 << 1;
                  c.A0 = c.A0 + c.V0;
                  c.A0 = c.A0 << 5;
                  c.V0 = mem.ReadU32(c.V1 + 0x7C);
                  c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x3);
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  c.V1 = c.S3 << ((int)c.V1 & 31);
                  c.A0 = c.A0 + c.V0;
                  c.V0 = mem.ReadU16(c.A0 + 0x4E);
                  c.V1 = ~c.V1;
                  c.V0 = c.V0 & c.V1;
                  mem.WriteU16(c.A0 + 0x4E, (ushort)c.V0);
                  break;
                // Acts only when byte 2 is 0. It calls func_80027F40 with 1 unless the halfword at
                // +0x1E of the structure at object word +8 is 0 or 4.
                case 0x80033C30u:
                  c.V0 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x2C);
                  c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
                  if (c.V0 != 0)
                  {
                    break;
                  }
                  c.A1 = (uint)528482304;
                  c.A1 = mem.ReadU32(c.A1 + 0xA4);
                  c.V0 = mem.ReadU32(c.A1 + 0x8);
                  c.V1 = mem.ReadU16(c.V0 + 0x1E);
                  if (c.V1 == 0)
                  {
                    c.V0 = 0x4;
                    break;
                  }
                  c.V0 = 0x4;
                  if (c.V1 == c.V0)
                  {
                    break;
                  }
                  c.A0 = 1;
                  c.RA = (uint)(2147695748); func_80027F40(c, m);
                  break;
                // Follows object word +0x74 through +8, +0x14 and one more pointer to a halfword
                // at +0xE. Mask 0xFFC1 clears its bits 1–5, and the instruction halfword at offset
                // 2 is then ORed in.
                case 0x80033C8Cu:
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.V0 = mem.ReadU32(c.A0 + 0x74);
                  c.V0 = mem.ReadU32(c.V0 + 0x8);
                  c.V0 = mem.ReadU32(c.V0 + 0x14);
                  c.V1 = mem.ReadU32(c.V0);
                  c.V0 = mem.ReadU16(c.V1 + 0xE);
                  c.V0 = c.V0 & 0xFFC1;
                  mem.WriteU16(c.V1 + 0xE, (ushort)c.V0);
                  c.V0 = mem.ReadU32(c.A0 + 0x74);
                  c.V0 = mem.ReadU32(c.V0 + 0x8);
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V0 + 0x14);
                  c.V1 = mem.ReadU32(c.V1 + 0x2C);
                  c.A0 = mem.ReadU32(c.V0);
                  c.V1 = mem.ReadU16(c.V1 + 0x2);
                  c.V0 = mem.ReadU16(c.A0 + 0xE);
                  c.V0 = c.V0 | c.V1;
                  mem.WriteU16(c.A0 + 0xE, (ushort)c.V0);
                  break;
                // Does nothing while bit 0x10000000 of object word +0x54 is set.
                case 0x80033CFCu:
                  c.A0 = (uint)528482304;
                  c.A0 = mem.ReadU32(c.A0 + 0xA4);
                  c.V0 = mem.ReadU32(c.A0 + 0x54);
                  c.V1 = 0x10000000;
                  c.V0 = c.V0 & c.V1;
                  if (c.V0 != 0)
                  {
                    break;
                  }
                  c.V0 = mem.ReadU32(c.A0 + 0x74);
                  // With a nonzero +0x74 pointer, sets bit 0x10 of that same +0xE halfword and
                  // passes the structure to func_8003BAF0.
                  if (c.V0 != 0)
                  {
                    c.V0 = mem.ReadU32(c.V0 + 0x8);
                    c.V0 = mem.ReadU32(c.V0 + 0x14);
                    c.V1 = mem.ReadU32(c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 0xE);
                    c.V0 = c.V0 | 0x10;
                    mem.WriteU16(c.V1 + 0xE, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 0x74);
                    c.V0 = mem.ReadU32(c.V0 + 0x8);
                    c.V0 = mem.ReadU32(c.V0 + 0x14);
                    c.A0 = mem.ReadU32(c.V0);
                    c.RA = (uint)(2147695992); func_8003BAF0(c, m);
                  }
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = mem.ReadU8(c.V0 + 0x2);
                  // Copies byte 2 into the three stack bytes at SP+0x18..0x1A, whose address goes
                  // to func_8004B54C with 2 and signed byte 3.
                  mem.WriteU8(c.SP + 0x1A, (byte)c.V0);
                  mem.WriteU8(c.SP + 0x19, (byte)c.V0);
                  mem.WriteU8(c.SP + 0x18, (byte)c.V0);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.A0 = 2;
                  c.A2 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x3);
                  c.A1 = c.SP + 0x18;
                  c.RA = (uint)(2147696048); func_8004B54C(c, m);
                  break;
                // Copies instruction words +4 and +8 to +0x48 and +0x4C.
                case 0x80033DB8u:
                  c.V1 = mem.ReadU32(c.GP + 0x4A8);
                  c.V0 = mem.ReadU32(c.V1 + 0x2C);
                  c.A0 = mem.ReadU32(c.V1 + 0x2C);
                  c.V0 = mem.ReadU32(c.V0 + 0x4);
                  mem.WriteU32(c.V1 + 0x48, c.V0);
                  c.V0 = mem.ReadU32(c.A0 + 0x8);
                  mem.WriteU32(c.V1 + 0x4C, c.V0);
                  break;
                case 0x80033DE0u:
                  // Calls func_80033F30; the next entry runs nothing and simply advances.
                  c.RA = (uint)(2147696104); func_80033F30(c, m);
                  break;
                case 0x80033DE8u:
                  break;
                // An entry value with no case goes through Dispatcher.Call, and the method returns
                // at once, without the stack restore at the end and without the final
                // func_800A39D4 call.
                default:
                  Dispatcher.Call(c, m, c.V0);
                  return;
              }
            }
            // S1 picks the move after a handler. 0 stays on the current instruction, 1 advances,
            // and any other value sends index + S1 to func_80033EA8.
            if (c.S1 != 0)
            {
              if (c.S1 == c.S3)
              {
                c.A0 = mem.ReadU32(c.GP + 0x4A8);
                c.V0 = mem.ReadU16(c.A0 + 0x2A);
                c.V1 = mem.ReadU32(c.A0 + 0x2C);
                // Advancing bumps the index at +0x2A and moves the pointer by byte 1 times 4
                // bytes; byte 1 = 3 moves it 12 bytes. The continue still evaluates the S2 test.
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.A0 + 0x2A, (ushort)c.V0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.A0 + 0x2C, c.V1);
                continue;
              }
              c.V0 = mem.ReadU32(c.GP + 0x4A8);
              c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2A);
              c.A0 = c.A0 + c.S1;
              c.RA = (uint)(2147696188); func_80033EA8(c, m);
            }
            // S1 goes back to 1, so the next handler advances unless it says otherwise.
            c.S1 = 1;
          } while ((int)c.S2 > (int)0);
          // A script left on a 0 opcode after the loop is marked finished with flag 8.
          c.V1 = mem.ReadU32(c.GP + 0x4A8);
          c.V0 = mem.ReadU32(c.V1 + 0x2C);
          c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
          if (c.V0 == 0)
          {
            c.V0 = mem.ReadU16(c.V1 + 0x24);
            c.V0 = c.V0 | 8;
            mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
          }
        }
        // In both modes, the signed counter at +0x1A and the word at GP+0x494 go to func_800A39D4.
        c.V0 = mem.ReadU32(c.GP + 0x4A8);
        c.A0 = mem.ReadU32(c.GP + 0x494);
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x1A);
        c.RA = (uint)(2147696268); func_800A39D4(c, m);
      }
    }
    // Reloads RA and S0–S3 from the slots at SP+0x20..0x30 and releases the 0x38-byte frame. The
    // S0–S3 values set above therefore do not reach the caller.
    c.RA = mem.ReadU32(c.SP + 0x30);
    c.S3 = mem.ReadU32(c.SP + 0x2C);
    c.S2 = mem.ReadU32(c.SP + 0x28);
    c.S1 = mem.ReadU32(c.SP + 0x24);
    c.S0 = mem.ReadU32(c.SP + 0x20);
    c.SP = c.SP + 0x38;
    return;

    // Loads the countdown from byte 2 only when it is 0, so a wait already counting keeps its
    // remaining value.
    void WaitReload()
    {
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU16(c.V1 + 0x44);
      if (c.V0 == 0)
      {
        c.V0 = mem.ReadU32(c.V1 + 0x2C);
        c.V0 = mem.ReadU8(c.V0 + 0x2);
        mem.WriteU16(c.V1 + 0x44, (ushort)c.V0);
        c.V1 = mem.ReadU32(c.GP + 0x4A8);
      }
      WaitCountdown();
    }

    // Needs V1 to hold the record address. While the decremented countdown stays nonzero, the
    // instruction is held, the call ends, and the accumulator is set to a whole step before the
    // next rate is added. At zero, one step is taken and the script advances. Example: a countdown
    // loaded with 3 holds for two calls and advances on the third.
    void WaitCountdown()
    {
      c.V0 = mem.ReadU16(c.V1 + 0x44);
      c.V0 = c.V0 - 1;
      mem.WriteU16(c.V1 + 0x44, (ushort)c.V0);
      c.V0 = c.V0 & 0xFFFF;
      if (c.V0 != 0)
      {
        c.V0 = 0x100;
        mem.WriteU16(c.V1 + 0x28, (ushort)c.V0);
        StopScript();
        return;
      }
      c.V0 = 0x100;
      WaitYield();
    }

    // Takes one step from S2 after polling interrupts.
    void WaitYield()
    {
      Interrupts.Poll(c, m);
      c.S2 = c.S2 - 1;
    }

    // Ends the pass loop without moving: S2 = 0 fails the loop test, and S1 = 0 skips the advance.
    void StopScript()
    {
      c.S2 = 0;
      c.S1 = 0;
    }

    // Requires V0 to hold an address whose byte at +2 is the argument; func_80048548 also receives
    // 1.
    void TriggerEntry()
    {
      c.A0 = mem.ReadU8(c.V0 + 0x2);
      c.A1 = 1;
      c.RA = (uint)(2147693568); func_80048548(c, m);
    }

    // Stores the current index plus 1, the instruction after this one, into +0x54[slot]. Only the
    // low byte of +0x2A is read, so saved starts lie in 0–255.
    void StoreLoopStart()
    {
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU32(c.V1 + 0x2C);
      c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
      c.V0 = mem.ReadU8(c.V1 + 0x2A);
      c.V1 = c.V1 + c.A0;
      c.V0 = c.V0 + 1;
      mem.WriteU8(c.V1 + 0x54, (byte)c.V0);
    }

    // Needs V1 to hold the record address. Sends the signed index plus signed byte 2 to
    // func_80033EA8, with S1 = 0 so the loop's own advance is skipped. Example: index 10 and byte
    // 2 = -3 give 7.
    void JumpRelative()
    {
      c.V0 = mem.ReadU32(c.V1 + 0x2C);
      c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x2A);
      c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
      c.S1 = 0;
      c.A0 = c.V1 + c.A0;
      c.RA = (uint)(2147694320); func_80033EA8(c, m);
    }

    // Both flag helpers need V1 to hold the record address; the mask 0xFFEF in the clear helper
    // removes only bit 0x10.
    void SetConditionFlag()
    {
      c.V0 = mem.ReadU16(c.V1 + 0x24);
      c.V0 = c.V0 | 0x10;
      mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
    }

    void ClearConditionFlag()
    {
      c.V0 = mem.ReadU16(c.V1 + 0x24);
      c.V0 = c.V0 & 0xFFEF;
      mem.WriteU16(c.V1 + 0x24, (ushort)c.V0);
    }

    // Sets flag 0x10 when bit (byte 2 & 31) of S0 is set, and clears it otherwise; S3 = 1 supplies
    // the shifted bit.
    void TestConditionMask()
    {
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU32(c.V1 + 0x2C);
      c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
      c.V0 = c.S3 << ((int)c.V0 & 31);
      c.V0 = c.S0 & c.V0;
      if (c.V0 == 0)
      {
        ClearConditionFlag();
        return;
      }
      SetConditionFlag();
    }

    // Expects the mask in S0 and the wait kind in A0. When the bit is clear, CancelWait holds the
    // instruction. When it is set, the kind goes to +0x40 and byte 2 to +0x41, StoreResumeIndex
    // fills +0x42, and the loop then advances.
    void TestWaitMask()
    {
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU32(c.V1 + 0x2C);
      c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
      c.V0 = c.S3 << ((int)c.V0 & 31);
      c.V0 = c.S0 & c.V0;
      if (c.V0 == 0)
      {
        CancelWait();
        return;
      }
      mem.WriteU8(c.V1 + 0x40, (byte)c.A0);
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU32(c.V1 + 0x2C);
      c.V0 = mem.ReadU8(c.V0 + 0x2);
      mem.WriteU8(c.V1 + 0x41, (byte)c.V0);
      StoreResumeIndex();
    }

    // Saves index+1 at +0x42; the case that checks +0x40 hands this value to JumpTo.
    void StoreResumeIndex()
    {
      c.V1 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU16(c.V1 + 0x2A);
      c.V0 = c.V0 + 1;
      mem.WriteU16(c.V1 + 0x42, (ushort)c.V0);
    }

    // Holds the script on this instruction and calls func_80033EF8.
    void CancelWait()
    {
      c.S1 = 0;
      c.RA = (uint)(2147694916); func_80033EF8(c, m);
    }

    // Passes the absolute index in A0 to func_80033EA8, with S1 = 0 so the loop's own advance is
    // skipped.
    void JumpTo()
    {
      c.S1 = 0;
      c.RA = (uint)(2147694960); func_80033EA8(c, m);
    }

    // Lets the script advance when bit byte 2 of S0 is set; otherwise StopScript ends the call on
    // this instruction.
    void TestHoldMask()
    {
      c.V0 = mem.ReadU32(c.GP + 0x4A8);
      c.V0 = mem.ReadU32(c.V0 + 0x2C);
      c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x2);
      c.V0 = c.S3 << ((int)c.V0 & 31);
      c.V0 = c.S0 & c.V0;
      if (c.V0 != 0)
      {
        return;
      }
      StopScript();
    }
    }
}
