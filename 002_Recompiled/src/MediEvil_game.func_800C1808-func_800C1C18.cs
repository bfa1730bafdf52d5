/*
 * Groups small routines that work through the CpuContext registers and IMemory. It holds a marking
 * pass over a structure's six-byte slot table, and setters that stamp a code byte and an optional
 * one-byte payload into a structure. It also holds GTE control writes, a buffered byte-output path
 * with a column counter and a flush, dispatcher trampolines, two fixed call sequences, and an
 * initializer that clears global tables and builds up to 24 records of 54 bytes. Arguments arrive
 * in A0–A2 and results leave in V0. func_800C1994 and func_800C1A90 share a 32-byte buffer at
 * 0x800F7FD8 and its fill count at 0x800ED118, so pending bytes reach func_800BB8D8 only on
 * overflow or when func_800C1A90 runs. Every loop polls interrupts on each pass, so interrupt
 * handling can run during long scans.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
  public static partial class MediEvil_game {
    /// <summary>
    /// Treats A0 as a structure: the byte at +0xE9 is a count N, and the word at +0x20 points to
    /// six slot bytes. For each value v from 0 to N-1, it counts the slots equal to v and compares
    /// that count with a threshold from the five-byte record table whose address is the word at
    /// +0x04. It then rewrites the matching entries of the six-byte table at A0+0x5D. It ends by
    /// writing 0xFE to A0+0x46 and returning 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1808(CpuContext c, IMemory m)
    {
      c.V0 = m.ReadU8(c.A0 + 0x00E9U);
      // With N zero no slot is touched, but +0x46 is still written.
      if (c.V0 == 0x00000000U)
      {
        c.T0 = 0x00000000U;
      }
      else
      {
        // T0 is the value v being processed, T2 is v's byte offset into the five-byte records, and
        // T3 is the marker written for under-threshold values.
        c.T0 = 0x00000000U;
        c.T3 = 0x000000FFU;
        c.T2 = 0x00000000U;
        while (true)
        {
          Interrupts.Poll(c, m);
          c.A1 = m.ReadU32(c.A0 + 0x0020U);
          c.A3 = 0x00000000U;
          // V1 counts down from 5 to -1 under a signed test, so exactly six bytes are scanned.
          c.V1 = 0x00000005U;
          do
          {
            Interrupts.Poll(c, m);
            c.V0 = m.ReadU8(c.A1);
            if (c.V0 != c.T0)
            {
              c.A1 = c.A1 + 0x00000001U;
            }
            else
            {
              c.A1 = c.A1 + 0x00000001U;
              c.A3 = c.A3 + 0x00000001U;
            }
            c.V1 = c.V1 + 0xFFFFFFFFU;
          } while ((int)c.V1 >= 0);
          c.V0 = m.ReadU32(c.A0 + 0x0004U);
          c.V0 = c.T2 + c.V0;
          // The threshold is byte 2 of record v, at (word +0x04) + 5*v + 2; for example, v=3 reads
          // offset 17.
          c.T1 = m.ReadU8(c.V0 + 0x0002U);
          c.A1 = m.ReadU32(c.A0 + 0x0020U);
          if (c.T1 != 0x00000000U)
          {
            c.V1 = 0x00000000U;
          }
          else
          {
            // A zero threshold is raised to 1, so a value present in any slot can never fall below
            // it.
            c.V1 = 0x00000000U;
            c.T1 = 0x00000001U;
          }
          // A2 tracks A0 plus the slot index. It is advanced before every pass but the last, so
          // slot i writes A0+0x5D+i.
          c.A2 = c.A0;
          while (true)
          {
            Interrupts.Poll(c, m);
            c.V0 = m.ReadU8(c.A1);
            if (c.V0 != c.T0)
            {
              c.A1 = c.A1 + 0x00000001U;
            }
            else
            {
              c.A1 = c.A1 + 0x00000001U;
              // A3 drops only on the 0xFF branch, so every match of v gets the same result: if the
              // count is below the threshold, all matching slots get 0xFF, otherwise all get v.
              // Example: if two slots hold 1 and the threshold is 3, both become 0xFF; with
              // threshold 2, both become 1. Slots not equal to v keep their old value.
              c.V0 = (uint)((int)c.A3 < (int)c.T1 ? 1 : 0);
              if (c.V0 != 0x00000000U)
              {
                m.WriteU8(c.A2 + 0x005DU, (byte)c.T3);
                c.A3 = c.A3 + 0xFFFFFFFFU;
              }
              else
              {
                m.WriteU8(c.A2 + 0x005DU, (byte)c.T0);
              }
            }
            c.V1 = c.V1 + 0x00000001U;
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0x00000000U)
            {
              break;
            }
            c.A2 = c.A2 + 0x00000001U;
          }
          c.A2 = c.A2 + 0x00000001U;
          // N is reread from +0xE9 on each pass rather than cached.
          c.V0 = m.ReadU8(c.A0 + 0x00E9U);
          c.T0 = c.T0 + 0x00000001U;
          c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
          if (c.V0 == 0x00000000U)
          {
            break;
          }
          c.T2 = c.T2 + 0x00000005U;
        }
        c.T2 = c.T2 + 0x00000005U;
      }
      c.V0 = 0x000000FEU;
      m.WriteU8(c.A0 + 0x0046U, (byte)c.V0);
      c.V0 = 0x00000000U;
    }

    /// <summary>
    /// Stamps code 0x43 into byte +0x37 of the structure at A0 and stores the low byte of A1 inline
    /// at +0x24. It points the word at +0x2C to that byte and sets +0x36 to 1. func_800C1904,
    /// func_800C1924 and func_800C1944 repeat this with codes 0x4C, 0x46 and 0x47.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C18D0(CpuContext c, IMemory m)
    {
      c.V0 = 0x00000043U;
      m.WriteU8(c.A0 + 0x0037U, (byte)c.V0);
      c.V0 = c.A0 + 0x00000024U;
      m.WriteU32(c.A0 + 0x002CU, c.V0);
      c.V0 = 0x00000001U;
      m.WriteU8(c.A0 + 0x0024U, (byte)c.A1);
      m.WriteU8(c.A0 + 0x0036U, (byte)c.V0);
    }

    /// <summary>
    /// Uses the same code slot as func_800C18D0, but with code 0x45 and no payload: the pointer at
    /// +0x2C and the byte at +0x36 are both cleared to 0. func_800C1964 does the same with 0x4B.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C18F0(CpuContext c, IMemory m)
    {
      c.V0 = 0x00000045U;
      m.WriteU8(c.A0 + 0x0037U, (byte)c.V0);
      m.WriteU32(c.A0 + 0x002CU, 0x00000000U);
      m.WriteU8(c.A0 + 0x0036U, (byte)0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1904(CpuContext c, IMemory m)
    {
      c.V0 = 0x0000004CU;
      m.WriteU8(c.A0 + 0x0037U, (byte)c.V0);
      c.V0 = c.A0 + 0x00000024U;
      m.WriteU32(c.A0 + 0x002CU, c.V0);
      c.V0 = 0x00000001U;
      m.WriteU8(c.A0 + 0x0024U, (byte)c.A1);
      m.WriteU8(c.A0 + 0x0036U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1924(CpuContext c, IMemory m)
    {
      c.V0 = 0x00000046U;
      m.WriteU8(c.A0 + 0x0037U, (byte)c.V0);
      c.V0 = c.A0 + 0x00000024U;
      m.WriteU32(c.A0 + 0x002CU, c.V0);
      c.V0 = 0x00000001U;
      m.WriteU8(c.A0 + 0x0024U, (byte)c.A1);
      m.WriteU8(c.A0 + 0x0036U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1944(CpuContext c, IMemory m)
    {
      c.V0 = 0x00000047U;
      m.WriteU8(c.A0 + 0x0037U, (byte)c.V0);
      c.V0 = c.A0 + 0x00000024U;
      m.WriteU32(c.A0 + 0x002CU, c.V0);
      c.V0 = 0x00000001U;
      m.WriteU8(c.A0 + 0x0024U, (byte)c.A1);
      m.WriteU8(c.A0 + 0x0036U, (byte)c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1964(CpuContext c, IMemory m)
    {
      c.V0 = 0x0000004BU;
      m.WriteU8(c.A0 + 0x0037U, (byte)c.V0);
      m.WriteU32(c.A0 + 0x002CU, 0x00000000U);
      m.WriteU8(c.A0 + 0x0036U, (byte)0);
    }

    /// <summary>
    /// Writes A0 unchanged to GTE control register 27; func_800C1988 does the same for register 28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C197C(CpuContext c, IMemory m)
    {
      Gte.WriteControl(27, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1988(CpuContext c, IMemory m)
    {
      Gte.WriteControl(28, c.A0);
    }

    /// <summary>
    /// Appends the byte in A0 to the buffer at 0x800F7FD8 and keeps a column counter at 0x800ED114.
    /// The value 9 is not stored; instead, 0x20 is emitted recursively until the counter is a
    /// multiple of 8. The value 10 is preceded by a recursive emit of 0x0D and resets the counter
    /// to 0. Any other value advances the counter only if its entry in the table at 0x800ED3F5 has
    /// a bit of 0x97 set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1994(CpuContext c, IMemory m)
    {
      c.SP = c.SP + 0xFFFFFFE8;
      m.WriteU32(c.SP + 0x0010U, c.S0);
      // S0 keeps the unmodified argument across the recursive calls. A0 is sign-extended from its
      // low byte, so only that byte decides the case.
      c.S0 = c.A0;
      c.A0 = c.A0 << 24;
      c.A0 = (uint)((int)c.A0 >> 24);
      c.V0 = 0x00000009U;
      if (c.A0 == c.V0)
      {
        m.WriteU32(c.SP + 0x0014U, c.RA);
        // The test comes after each emit. Starting at 5, three advancing emits reach 8 and the
        // loop stops; starting at 8, emits continue until the counter reaches 16.
        do
        {
          Interrupts.Poll(c, m);
          c.A0 = 0x00000020U;
          c.RA = 2148276700U;
          func_800C1994(c, m);
          c.V0 = 0x800F0000U;
          c.V0 = m.ReadU32(c.V0 - 0x2EECU);
          c.V0 = c.V0 & 0x00000007U;
        } while (c.V0 != 0x00000000U);
      }
      else
      {
        m.WriteU32(c.SP + 0x0014U, c.RA);
        c.V0 = 0x0000000AU;
        if (c.A0 != c.V0)
        {
          c.V0 = c.S0 & 0xFFU;
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          // The table is indexed by the unsigned byte value, so each of the 256 values has its own
          // entry.
          c.V0 = (uint)(sbyte)m.ReadU8(c.At - 0x2C0BU);
          c.V0 = c.V0 & 0x00000097U;
          if (c.V0 != 0x00000000U)
          {
            c.V0 = 0x800F0000U;
            c.V0 = m.ReadU32(c.V0 - 0x2EECU);
            c.V0 = c.V0 + 0x00000001U;
            c.At = 0x800F0000U;
            m.WriteU32(c.At - 0x2EECU, c.V0);
          }
        }
        else
        {
          c.V0 = c.S0 & 0xFFU;
          c.A0 = 0x0000000DU;
          c.RA = 2148276680U;
          // The 0x0D emit goes through the same buffering path, so it is stored, and may trigger a
          // flush, before the 10 itself.
          func_800C1994(c, m);
          c.At = 0x800F0000U;
          m.WriteU32(c.At - 0x2EECU, 0x00000000U);
        }
        c.A2 = 0x800F0000U;
        // The buffer holds 32 bytes. When the fill count reaches 32, the bytes go to func_800BB8D8
        // with A0=1, A1=buffer and A2=count, and the count restarts at 0 before the new byte is
        // stored.
        c.A2 = m.ReadU32(c.A2 - 0x2EE8U);
        c.V0 = (uint)((int)c.A2 < 32 ? 1 : 0);
        if (c.V0 == 0x00000000U)
        {
          c.A1 = 0x800F0000U;
          c.A1 = c.A1 + 0x7FD8U;
          c.A0 = 0x00000001U;
          c.RA = 2148276824U;
          func_800BB8D8(c, m);
          c.At = 0x800F0000U;
          m.WriteU32(c.At - 0x2EE8U, 0x00000000U);
        }
        c.V1 = 0x800F0000U;
        c.V1 = c.V1 - 0x2EE8U;
        c.V0 = m.ReadU32(c.V1);
        c.At = 0x800F0000U;
        c.At = c.At + c.V0;
        // Stores the byte at buffer[count] and increments the count; rereading the count from
        // memory picks up any reset from the flush.
        m.WriteU8(c.At + 0x7FD8U, (byte)c.S0);
        c.V0 = c.V0 + 0x00000001U;
        m.WriteU32(c.V1, c.V0);
      }
      c.RA = m.ReadU32(c.SP + 0x0014U);
      c.S0 = m.ReadU32(c.SP + 0x0010U);
      c.SP = c.SP + 0x00000018U;
    }

    /// <summary>
    /// Flushes any bytes pending in the buffer at 0x800F7FD8 through func_800BB8D8, with the same
    /// arguments as the overflow path, then zeroes the fill count. Nothing is called when the count
    /// is zero or negative. The column counter at 0x800ED114 is left unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1A90(CpuContext c, IMemory m)
    {
      c.A2 = 0x800F0000U;
      c.A2 = m.ReadU32(c.A2 - 0x2EE8U);
      c.SP = c.SP + 0xFFFFFFE8;
      if ((int)c.A2 <= 0)
      {
        m.WriteU32(c.SP + 0x0010U, c.RA);
      }
      else
      {
        m.WriteU32(c.SP + 0x0010U, c.RA);
        c.A1 = 0x800F0000U;
        c.A1 = c.A1 + 0x7FD8U;
        c.A0 = 0x00000001U;
        c.RA = 2148276916U;
        func_800BB8D8(c, m);
        c.At = 0x800F0000U;
        m.WriteU32(c.At - 0x2EE8U, 0x00000000U);
      }
      c.RA = m.ReadU32(c.SP + 0x0010U);
      c.SP = c.SP + 0x00000018U;
    }

    /// <summary>
    /// Calls Bios.Break and returns V1 in V0 when the call leaves V0 zero, or 0xFFFFFFFF otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1ACC(CpuContext c, IMemory m)
    {
      Bios.Break(c, m);
      if (c.V0 == 0x00000000U)
      {
        c.V0 = c.V1;
      }
      else
      {
        c.V0 = c.V1;
        c.V0 = 0xFFFFFFFFU;
      }
    }

    /// <summary>
    /// Runs a fixed sequence of calls between func_800B5858 and a closing func_800B5728, after
    /// first calling func_800A91E0 with 0. The argument saved in S0 reaches func_800C3E08 only when
    /// func_800C3DF8 returns nonzero; otherwise 0 is passed. func_800C3FB4, _patch_card and
    /// _patch_pad run before the closing call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1AE4(CpuContext c, IMemory m)
    {
      c.SP = c.SP + 0xFFFFFFE8;
      m.WriteU32(c.SP + 0x0010U, c.S0);
      c.S0 = c.A0;
      m.WriteU32(c.SP + 0x0014U, c.RA);
      c.A0 = 0x00000000U;
      c.RA = 2148276988U;
      func_800A91E0(c, m);
      c.RA = 2148276996U;
      func_800B5858(c, m);
      c.RA = 2148277004U;
      func_800C3DF8(c, m);
      if (c.V0 == 0x00000000U)
      {
        c.S0 = 0x00000000U;
      }
      c.A0 = c.S0;
      c.RA = 2148277024U;
      func_800C3E08(c, m);
      c.RA = 2148277032U;
      func_800C3FB4(c, m);
      c.RA = 2148277040U;
      _patch_card(c, m);
      c.RA = 2148277048U;
      _patch_pad(c, m);
      c.RA = 2148277056U;
      func_800B5728(c, m);
      c.RA = m.ReadU32(c.SP + 0x0014U);
      c.S0 = m.ReadU32(c.SP + 0x0010U);
      c.SP = c.SP + 0x00000018U;
    }

    /// <summary>
    /// Pairs func_800B5858 with func_800B5728 around func_800C3FE8 and then func_800A91E0(0); no
    /// argument is consumed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1B50(CpuContext c, IMemory m)
    {
      c.SP = c.SP + 0xFFFFFFE8;
      m.WriteU32(c.SP + 0x0010U, c.RA);
      c.RA = 2148277088U;
      func_800B5858(c, m);
      c.RA = 2148277096U;
      func_800C3FE8(c, m);
      c.A0 = 0x00000000U;
      c.RA = 2148277104U;
      func_800A91E0(c, m);
      c.RA = 2148277112U;
      func_800B5728(c, m);
      c.RA = m.ReadU32(c.SP + 0x0010U);
      c.SP = c.SP + 0x00000018U;
    }

    /// <summary>
    /// Trampoline into the dispatcher: T2 selects the table (0xA0 here, 0xB0 in the next five
    /// methods) and T1 the index within it. A0–A3 are not touched, so the caller's arguments reach
    /// the target as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1B88(CpuContext c, IMemory m)
    {
      c.T2 = 0x000000A0U;
      c.T1 = 0x00000070U;
      Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1B98(CpuContext c, IMemory m)
    {
      c.T2 = 0x000000B0U;
      c.T1 = 0x00000008U;
      Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1BA8(CpuContext c, IMemory m)
    {
      c.T2 = 0x000000B0U;
      c.T1 = 0x0000000CU;
      Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1BB8(CpuContext c, IMemory m)
    {
      c.T2 = 0x000000B0U;
      c.T1 = 0x00000009U;
      Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1BC8(CpuContext c, IMemory m)
    {
      c.T2 = 0x000000B0U;
      c.T1 = 0x0000000BU;
      Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1BD8(CpuContext c, IMemory m)
    {
      c.T2 = 0x000000B0U;
      c.T1 = 0x00000042U;
      Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Forwards its argument as the second parameter of func_800A9250, with 4 as the first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1BE8(CpuContext c, IMemory m)
    {
      c.SP = c.SP + 0xFFFFFFE8;
      m.WriteU32(c.SP + 0x0010U, c.RA);
      c.A1 = c.A0;
      c.A0 = 0x00000004U;
      c.RA = 2148277244U;
      func_800A9250(c, m);
      c.RA = m.ReadU32(c.SP + 0x0010U);
      c.SP = c.SP + 0x00000018U;
      return;
    }

    /// <summary>
    /// Resets global tables and builds per-entry records. After func_800BE970(0) and
    /// func_800C3FF8(0x20, 0x800F8000), it clears 192 halfwords from 0x800F7874, 24 bytes from
    /// 0x800F79F8 and 16 bytes from 0x800F6E98. It then clamps an entry count taken from A0 and
    /// fills one 54-byte record per entry. It ends by resetting several globals and calling
    /// func_800BD174, with S0–S5 and RA saved in a 0x70-byte frame and restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C1C18(CpuContext c, IMemory m)
    {
      c.SP = c.SP + 0xFFFFFF90;
      m.WriteU32(c.SP + 0x0054U, c.S1);
      c.S1 = c.A0;
      c.A0 = 0x00000000U;
      m.WriteU32(c.SP + 0x0068U, c.RA);
      m.WriteU32(c.SP + 0x0064U, c.S5);
      m.WriteU32(c.SP + 0x0060U, c.S4);
      m.WriteU32(c.SP + 0x005CU, c.S3);
      m.WriteU32(c.SP + 0x0058U, c.S2);
      m.WriteU32(c.SP + 0x0050U, c.S0);
      c.RA = 2148277316U;
      func_800BE970(c, m);
      c.A1 = 0x80100000U;
      c.A1 = c.A1 - 0x8000U;
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x6EA8U, (ushort)0);
      c.A0 = 0x00000020U;
      c.RA = 2148277340U;
      func_800C3FF8(c, m);
      // S0 is the loop index, masked to 16 bits on each use.
      c.S0 = 0x00000000U;
      c.V1 = 0x800F0000U;
      c.V1 = c.V1 + 0x7874U;
      c.V0 = c.S0 & 0xFFFFU;
      while (true)
      {
        Interrupts.Poll(c, m);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        m.WriteU16(c.V0, (ushort)0);
        c.S0 = c.S0 + 0x00000001U;
        c.V0 = c.S0 & 0xFFFFU;
        // The unsigned test runs the loop for indexes 0 through 191.
        c.V0 = (uint)(c.V0 < 192U ? 1 : 0);
        if (c.V0 == 0x00000000U)
        {
          break;
        }
        c.V0 = c.S0 & 0xFFFFU;
      }
      c.V0 = c.S0 & 0xFFFFU;
      c.S0 = 0x00000000U;
      c.V0 = c.S0 & 0xFFFFU;
      while (true)
      {
        Interrupts.Poll(c, m);
        c.At = 0x800F0000U;
        c.At = c.At + c.V0;
        m.WriteU8(c.At + 0x79F8U, (byte)0);
        c.S0 = c.S0 + 0x00000001U;
        c.V0 = c.S0 & 0xFFFFU;
        c.V0 = (uint)(c.V0 < 24U ? 1 : 0);
        if (c.V0 == 0x00000000U)
        {
          break;
        }
        c.V0 = c.S0 & 0xFFFFU;
      }
      c.V0 = c.S0 & 0xFFFFU;
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x6EACU, (ushort)0);
      c.S0 = 0x00000000U;
      c.V0 = c.S0 & 0xFFFFU;
      while (true)
      {
        Interrupts.Poll(c, m);
        c.At = 0x800F0000U;
        c.At = c.At + c.V0;
        m.WriteU8(c.At + 0x6E98U, (byte)0);
        c.S0 = c.S0 + 0x00000001U;
        c.V0 = c.S0 & 0xFFFFU;
        c.V0 = (uint)(c.V0 < 16U ? 1 : 0);
        if (c.V0 == 0x00000000U)
        {
          break;
        }
        c.V0 = c.S0 & 0xFFFFU;
      }
      c.V0 = c.S0 & 0xFFFFU;
      // The low byte of A0 is sign-extended, then compared unsigned, so negative inputs become
      // large and are clamped along with anything 24 or more. For example, A0=10 stores 10, while
      // A0=30 or 0xFF stores 24.
      c.V0 = c.S1 << 24;
      c.V1 = (uint)((int)c.V0 >> 24);
      c.V0 = (uint)(c.V1 < 24U ? 1 : 0);
      if (c.V0 != 0x00000000U)
      {
        c.V0 = 0x00060000U;
        c.At = 0x800F0000U;
        m.WriteU8(c.At + 0x6F48U, (byte)c.V1);
      }
      else
      {
        c.V0 = 0x00060000U;
        c.V0 = 0x00000018U;
        c.At = 0x800F0000U;
        m.WriteU8(c.At + 0x6F48U, (byte)c.V0);
        c.V0 = 0x00060000U;
      }
      // Builds a parameter block at SP+0x10. Word +0x04 is 0x00060093, +0x08 and +0x0A are 0,
      // halfword +0x14 and word +0x1C are 0x1000, +0x3A is 0x80FF and +0x3C is 0x4000. Inside the
      // loop this method rewrites only the first word.
      c.V0 = c.V0 | 0x93U;
      c.V1 = 0x800F0000U;
      c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 0x6F48U);
      c.S0 = 0x00000000U;
      m.WriteU32(c.SP + 0x0014U, c.V0);
      c.V0 = 0x00001000U;
      m.WriteU16(c.SP + 0x0024U, (ushort)c.V0);
      c.V0 = 0x00001000U;
      m.WriteU32(c.SP + 0x002CU, c.V0);
      c.V0 = 0x000080FFU;
      m.WriteU16(c.SP + 0x004AU, (ushort)c.V0);
      c.V0 = 0x00004000U;
      m.WriteU16(c.SP + 0x0018U, (ushort)0);
      m.WriteU16(c.SP + 0x001AU, (ushort)0);
      // With a stored count of 0, the record loop is skipped entirely.
      if ((int)c.V1 <= 0)
      {
        m.WriteU16(c.SP + 0x004CU, (ushort)c.V0);
      }
      else
      {
        m.WriteU16(c.SP + 0x004CU, (ushort)c.V0);
        c.S5 = 0x00000018U;
        c.S1 = 0x000000FFU;
        c.S4 = 0xFFFFFFFFU;
        c.S3 = 0x00000040U;
        c.S2 = 0x00000001U;
        c.A0 = c.SP + 0x0010U;
        while (true)
        {
          Interrupts.Poll(c, m);
          // Computes the record offset as ((i*8 - i)*4 - i)*2 = 54*i, so entry 2 starts at
          // 0x800F7A50 + 108 = 0x800F7ABC.
          c.V1 = c.S0 & 0xFFFFU;
          c.V0 = c.V1 << 3;
          c.V0 = c.V0 - c.V1;
          c.V0 = c.V0 << 2;
          c.V0 = c.V0 - c.V1;
          c.V0 = c.V0 << 1;
          // V1 becomes the one-hot mask 1 << i, which goes into the block's first word before
          // func_800C2488 receives the block's address.
          c.V1 = c.S2 << ((int)c.V1 & 31);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          // Initializes each record: +0x00 and +0x16 get 0xFF, +0x02 gets 0x18, +0x10 gets 0xFFFF
          // and byte +0x0A gets 0x40. The other halfwords written below, and byte +0x1D, are
          // cleared.
          m.WriteU16(c.At + 0x7A52U, (ushort)c.S5);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A50U, (ushort)c.S1);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU8(c.At + 0x7A6DU, (byte)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A54U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A56U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A60U, (ushort)c.S4);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A62U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A64U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A66U, (ushort)c.S1);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A58U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A5CU, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU8(c.At + 0x7A5AU, (byte)c.S3);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A6EU, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A70U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A72U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A74U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A7AU, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A7CU, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A7EU, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A80U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A82U, (ushort)0);
          c.At = 0x800F0000U;
          c.At = c.At + c.V0;
          m.WriteU16(c.At + 0x7A76U, (ushort)0);
          m.WriteU32(c.SP + 0x0010U, c.V1);
          c.RA = 2148277912U;
          func_800C2488(c, m);
          c.At = 0x800F0000U;
          // Stores the current index at 0x800F6E94 before func_800BE3B0(1) runs.
          m.WriteU16(c.At + 0x6E94U, (ushort)c.S0);
          c.A0 = 0x00000001U;
          c.RA = 2148277928U;
          func_800BE3B0(c, m);
          c.S0 = c.S0 + 0x00000001U;
          c.V1 = 0x800F0000U;
          // The bound is reread from 0x800F6F48 as a signed byte on each pass.
          c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 0x6F48U);
          c.V0 = c.S0 & 0xFFFFU;
          c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
          if (c.V0 == 0x00000000U)
          {
            break;
          }
          // A0 is reloaded because the calls above may change it.
          c.A0 = c.SP + 0x0010U;
        }
        c.A0 = c.SP + 0x0010U;
      }
      // Zeroes the words at 0x800F6E68 and +4 and sets the halfwords at +8 and +0xA to 0x3FFF. It
      // then clears the halfwords from 0x800F7F60 to 0x800F7F7C, the byte at 0x800F6F44 and the
      // halfword at 0x800F6E64, and sets 0x800F6F40 to 0x80, all before calling func_800BD174.
      c.V0 = 0x800F0000U;
      c.V0 = c.V0 + 0x6E68U;
      c.V1 = 0x00003FFFU;
      m.WriteU32(c.V0, 0x00000000U);
      m.WriteU16(c.V0 + 0x0008U, (ushort)c.V1);
      m.WriteU16(c.V0 + 0x000AU, (ushort)c.V1);
      m.WriteU32(c.V0 + 0x0004U, 0x00000000U);
      c.V0 = 0x00000080U;
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F70U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F74U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F68U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F60U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F64U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F78U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x7F7CU, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU8(c.At + 0x6F44U, (byte)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x6E64U, (ushort)0);
      c.At = 0x800F0000U;
      m.WriteU16(c.At + 0x6F40U, (ushort)c.V0);
      c.RA = 2148278072U;
      func_800BD174(c, m);
      c.RA = m.ReadU32(c.SP + 0x0068U);
      c.S5 = m.ReadU32(c.SP + 0x0064U);
      c.S4 = m.ReadU32(c.SP + 0x0060U);
      c.S3 = m.ReadU32(c.SP + 0x005CU);
      c.S2 = m.ReadU32(c.SP + 0x0058U);
      c.S1 = m.ReadU32(c.SP + 0x0054U);
      c.S0 = m.ReadU32(c.SP + 0x0050U);
      c.SP = c.SP + 0x00000070U;
    }
  }
}
