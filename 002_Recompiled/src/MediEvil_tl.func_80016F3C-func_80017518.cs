/*
 * Remaps byte values held in objects reached through lists of 20-byte records, where each record's
 * first word points to an object and the first zero word ends the list. func_80017428 fills 26
 * entries of a 24-byte-stride table, from index 25 down to 0. Each entry's +8 field holds the list
 * returned by func_800169B0, and func_80017B24 is called with the entry's index. It then passes
 * six of those lists to func_80016F3C, which converts up to eight object bytes from the offset and
 * scale of the object's current table entry to those of a new one. func_80017518 walks the same 26
 * entries, packs three-byte groups from each record into 16-bit values stored in a table reached
 * through a global pointer, and hands each list to MediEvil_game.func_800A42B4. func_800173D0_tl
 * only edits flag bits, and every loop pass polls interrupts.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F3C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        // A0 points at the first record. A zero leading word means an empty list, so only T2 is
        // set before returning.
        c.V0 = a.ReadU32(c.A0);
        if (c.V0 == 0u) {
          c.T2 = 2148466688u;
          return;
        }
        c.T2 = 2148466688u;
        // T1 holds the multiplier used in the multiply-high steps of the second pass below.
        c.T1 = 2155872256u;
        c.T1 = c.T1 | 32897u;
        do {
          Interrupts.Poll(c, m);
          c.A3 = a.ReadU32(c.A0);
          // Only objects whose flag halfword at +10 has the value-2 bit set are remapped. Other
          // records are skipped, but the walk still continues.
          c.V0 = a.ReadU16(c.A3 + 10u);
          c.V0 = c.V0 & 2u;
          if (c.V0 != 0u) {
            // The halfword at +8 is the object's current table index. Table slots are 4-byte
            // pointers, so the index is scaled by 4 and added to the base word read from T2 -
            // 8812. T0 becomes that entry, whose bytes +2/+3 serve as divisors and +4/+5 as
            // offsets.
            c.V0 = a.ReadU16(c.A3 + 8u);
            c.V1 = a.ReadU32(c.T2 - 8812u);
            c.V0 = (uint)(int)((ulong)c.V0 << 2);
            c.V0 = c.V0 + c.V1;
            c.T0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU8(c.A3 + 12u);
            c.V0 = a.ReadU8(c.T0 + 4u);
            // Absolute difference from the entry's offset, using a sign mask. For d = -7 the mask
            // is all ones, d ^ mask = 6, and 6 - (-1) = 7.
            c.A2 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.A2 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.A2 = c.V0 - c.V1;
            // Shifting left by 8 and then subtracting once gives 255 times the difference. For
            // example, 3 becomes 768 - 3 = 765, and with a divisor byte of 5 the stored byte is
            // 153.
            c.V0 = (uint)(int)((ulong)c.A2 << 8);
            c.V1 = a.ReadU8(c.T0 + 2u);
            c.V0 = c.V0 - c.A2;
            // A zero divisor skips the division. LO then keeps whatever it last held, and that
            // value is the one stored next.
            if (c.V1 != 0) {
              // A 32-bit int.MinValue / -1 would throw in C#, so that pair is given a fixed
              // quotient and remainder.
              if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)((int) c.V0 / (int) c.V1);
                c.HI = (uint)((int) c.V0 % (int) c.V1);
              }
            }
            c.V0 = c.LO;
            // The next byte is read before the current result is written. The two addresses
            // differ, so this order does not change any value.
            c.V1 = a.ReadU8(c.A3 + 13u);
            a.WriteU8(c.A3 + 12u, (byte) c.V0);
            // Odd-position bytes (+13, +15, +17, +19) use the entry's +5 offset and +3 divisor,
            // while even ones use +4 and +2. Each result is truncated to 8 bits when stored.
            c.V0 = a.ReadU8(c.T0 + 5u);
            c.A2 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.A2 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(int)((ulong)c.A2 << 8);
            c.V1 = a.ReadU8(c.T0 + 3u);
            c.V0 = c.V0 - c.A2;
            if (c.V1 != 0) {
              if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)((int) c.V0 / (int) c.V1);
                c.HI = (uint)((int) c.V0 % (int) c.V1);
              }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU8(c.A3 + 14u);
            a.WriteU8(c.A3 + 13u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 4u);
            c.A2 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.A2 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(int)((ulong)c.A2 << 8);
            c.V1 = a.ReadU8(c.T0 + 2u);
            c.V0 = c.V0 - c.A2;
            if (c.V1 != 0) {
              if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)((int) c.V0 / (int) c.V1);
                c.HI = (uint)((int) c.V0 % (int) c.V1);
              }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU8(c.A3 + 15u);
            a.WriteU8(c.A3 + 14u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 5u);
            c.A2 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.A2 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(int)((ulong)c.A2 << 8);
            c.V1 = a.ReadU8(c.T0 + 3u);
            c.V0 = c.V0 - c.A2;
            if (c.V1 != 0) {
              if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)((int) c.V0 / (int) c.V1);
                c.HI = (uint)((int) c.V0 % (int) c.V1);
              }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU8(c.A3 + 16u);
            a.WriteU8(c.A3 + 15u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 4u);
            c.A2 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.A2 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(int)((ulong)c.A2 << 8);
            c.V1 = a.ReadU8(c.T0 + 2u);
            c.V0 = c.V0 - c.A2;
            if (c.V1 != 0) {
              if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)((int) c.V0 / (int) c.V1);
                c.HI = (uint)((int) c.V0 % (int) c.V1);
              }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU8(c.A3 + 17u);
            a.WriteU8(c.A3 + 16u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 5u);
            c.A2 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.A2 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.A2 = c.V0 - c.V1;
            c.V0 = (uint)(int)((ulong)c.A2 << 8);
            c.V1 = a.ReadU8(c.T0 + 3u);
            c.V0 = c.V0 - c.A2;
            if (c.V1 != 0) {
              if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648u;
                c.HI = 0u;
              } else {
                c.LO = (uint)((int) c.V0 / (int) c.V1);
                c.HI = (uint)((int) c.V0 % (int) c.V1);
              }
            }
            c.V0 = c.LO;
            // Bytes +18 and +19 are converted only when the value-1 bit of the flag halfword is
            // set. The second pass checks the same bit again before rescaling them.
            c.V1 = a.ReadU16(c.A3 + 10u);
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0u) {
              a.WriteU8(c.A3 + 17u, (byte) c.V0);
            } else {
              a.WriteU8(c.A3 + 17u, (byte) c.V0);
              c.V1 = a.ReadU8(c.A3 + 18u);
              c.V0 = a.ReadU8(c.T0 + 4u);
              c.A2 = c.V1 - c.V0;
              c.V1 = (uint)((int) c.A2 >> 31);
              c.V0 = c.A2 ^ c.V1;
              c.A2 = c.V0 - c.V1;
              c.V0 = (uint)(int)((ulong)c.A2 << 8);
              c.V1 = a.ReadU8(c.T0 + 2u);
              c.V0 = c.V0 - c.A2;
              if (c.V1 != 0) {
                if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                  c.LO = 2147483648u;
                  c.HI = 0u;
                } else {
                  c.LO = (uint)((int) c.V0 / (int) c.V1);
                  c.HI = (uint)((int) c.V0 % (int) c.V1);
                }
              }
              c.V0 = c.LO;
              c.V1 = a.ReadU8(c.A3 + 19u);
              a.WriteU8(c.A3 + 18u, (byte) c.V0);
              c.V0 = a.ReadU8(c.T0 + 5u);
              c.A2 = c.V1 - c.V0;
              c.V1 = (uint)((int) c.A2 >> 31);
              c.V0 = c.A2 ^ c.V1;
              c.A2 = c.V0 - c.V1;
              c.V0 = (uint)(int)((ulong)c.A2 << 8);
              c.V1 = a.ReadU8(c.T0 + 3u);
              c.V0 = c.V0 - c.A2;
              if (c.V1 != 0) {
                if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                  c.LO = 2147483648u;
                  c.HI = 0u;
                } else {
                  c.LO = (uint)((int) c.V0 / (int) c.V1);
                  c.HI = (uint)((int) c.V0 % (int) c.V1);
                }
              }
              c.V0 = c.LO;
              a.WriteU8(c.A3 + 19u, (byte) c.V0);
            }
            // The low 16 bits of A1 become the object's new table index. T0 is then reloaded from
            // the same table as the new entry that drives the second pass.
            a.WriteU16(c.A3 + 8u, (ushort) c.A1);
            c.V0 = c.A1 & 65535u;
            c.V1 = a.ReadU32(c.T2 - 8812u);
            c.V0 = (uint)(int)((ulong)c.V0 << 2);
            c.V0 = c.V0 + c.V1;
            c.T0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU8(c.A3 + 12u);
            c.V0 = a.ReadU8(c.T0 + 2u);
            {
              // Second pass: each normalised byte is first multiplied by the new entry's divisor
              // byte (+2 for even positions, +3 for odd).
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V1 = c.LO;
            {
              // The high word of the product with T1, plus the value itself, is shifted
              // arithmetically right by 7. Subtracting the value's sign (0 or -1) adjusts the
              // result for negative values.
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int) ((int) c.V0 >> 7);
            c.V1 = (uint)(int) ((int) c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            // The quotient is written, then overwritten with the quotient plus the new entry's +4
            // offset, so only the sum remains in the byte.
            a.WriteU8(c.A3 + 12u, (byte) c.V0);
            c.V1 = a.ReadU8(c.T0 + 4u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A3 + 13u);
            a.WriteU8(c.A3 + 12u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 3u);
            {
              // The same multiply, multiply-high, shift and offset steps repeat for bytes +13 to
              // +17, alternating between the +3/+5 and +2/+4 pairs.
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V1 = c.LO;
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int) ((int) c.V0 >> 7);
            c.V1 = (uint)(int) ((int) c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            a.WriteU8(c.A3 + 13u, (byte) c.V0);
            c.V1 = a.ReadU8(c.T0 + 5u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A3 + 14u);
            a.WriteU8(c.A3 + 13u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 2u);
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V1 = c.LO;
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int) ((int) c.V0 >> 7);
            c.V1 = (uint)(int) ((int) c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            a.WriteU8(c.A3 + 14u, (byte) c.V0);
            c.V1 = a.ReadU8(c.T0 + 4u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A3 + 15u);
            a.WriteU8(c.A3 + 14u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 3u);
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V1 = c.LO;
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int) ((int) c.V0 >> 7);
            c.V1 = (uint)(int) ((int) c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            a.WriteU8(c.A3 + 15u, (byte) c.V0);
            c.V1 = a.ReadU8(c.T0 + 5u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A3 + 16u);
            a.WriteU8(c.A3 + 15u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 2u);
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V1 = c.LO;
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int) ((int) c.V0 >> 7);
            c.V1 = (uint)(int) ((int) c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            a.WriteU8(c.A3 + 16u, (byte) c.V0);
            c.V1 = a.ReadU8(c.T0 + 4u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A3 + 17u);
            a.WriteU8(c.A3 + 16u, (byte) c.V0);
            c.V0 = a.ReadU8(c.T0 + 3u);
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V1 = c.LO;
            {
              long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
              c.LO = (uint) _s64;
              c.HI = (uint) (_s64 >> 32);
            }
            c.V0 = c.HI;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(int) ((int) c.V0 >> 7);
            c.V1 = (uint)(int) ((int) c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            a.WriteU8(c.A3 + 17u, (byte) c.V0);
            c.V1 = a.ReadU8(c.T0 + 5u);
            c.V0 = c.V0 + c.V1;
            a.WriteU8(c.A3 + 17u, (byte) c.V0);
            // The flag halfword is read again, and bytes +18 and +19 are rescaled only for objects
            // with the value-1 bit, matching the first pass.
            c.V0 = a.ReadU16(c.A3 + 10u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
              c.V1 = a.ReadU8(c.A3 + 18u);
              c.V0 = a.ReadU8(c.T0 + 2u);
              {
                long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
                c.LO = (uint) _s64;
                c.HI = (uint) (_s64 >> 32);
              }
              c.V1 = c.LO;
              {
                long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
                c.LO = (uint) _s64;
                c.HI = (uint) (_s64 >> 32);
              }
              c.V0 = c.HI;
              c.V0 = c.V0 + c.V1;
              c.V0 = (uint)(int) ((int) c.V0 >> 7);
              c.V1 = (uint)(int) ((int) c.V1 >> 31);
              c.V0 = c.V0 - c.V1;
              a.WriteU8(c.A3 + 18u, (byte) c.V0);
              c.V1 = a.ReadU8(c.T0 + 4u);
              c.V0 = c.V0 + c.V1;
              c.V1 = a.ReadU8(c.A3 + 19u);
              a.WriteU8(c.A3 + 18u, (byte) c.V0);
              c.V0 = a.ReadU8(c.T0 + 3u);
              {
                long _s64 = (long) ((int) c.V1) * (long) ((int) c.V0);
                c.LO = (uint) _s64;
                c.HI = (uint) (_s64 >> 32);
              }
              c.V1 = c.LO;
              {
                long _s64 = (long) ((int) c.V1) * (long) ((int) c.T1);
                c.LO = (uint) _s64;
                c.HI = (uint) (_s64 >> 32);
              }
              c.V0 = c.HI;
              c.V0 = c.V0 + c.V1;
              c.V0 = (uint)(int) ((int) c.V0 >> 7);
              c.V1 = (uint)(int) ((int) c.V1 >> 31);
              c.V0 = c.V0 - c.V1;
              a.WriteU8(c.A3 + 19u, (byte) c.V0);
              c.V1 = a.ReadU8(c.T0 + 5u);
              c.V0 = c.V0 + c.V1;
              a.WriteU8(c.A3 + 19u, (byte) c.V0);
            }
            // Clears the value-1 bit of the halfword at the start of the new table entry. The old
            // entry is not touched.
            c.V0 = a.ReadU16(c.T0);
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.T0, (ushort) c.V0);
          }
          // Steps to the next 20-byte record. The loop stops when that record's leading word is
          // zero.
          c.A0 = c.A0 + 20u;
          c.V0 = a.ReadU32(c.A0);
        } while (c.V0 != 0u);
    }

    /// <summary>
    /// For each record until a zero leading word, clears the bits worth 4 and 512 in the object's
    /// halfword at +10; mask 65019 equals 65535 - 4 - 512 and keeps every other bit. It then ORs in
    /// the low 16 bits of A1, and because the OR comes after the mask, A1 can set those same bits
    /// again. An empty list writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800173D0_tl(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = a.ReadU32(c.A0);
        if (c.V0 != 0u) {
          do {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 & 65019u;
            a.WriteU16(c.V1 + 10u, (ushort) c.V0);
            // The object pointer is read again from the same record. A0 then advances before the
            // write, which uses the pointer already held in V1.
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.A0 = c.A0 + 20u;
            c.V0 = c.V0 | c.A1;
            a.WriteU16(c.V1 + 10u, (ushort) c.V0);
            c.V0 = a.ReadU32(c.A0);
          } while (c.V0 != 0u);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017428(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        // Reserves a 40-byte frame and saves S0 to S3 and RA. They are restored from the same
        // slots at the end, so the caller's values survive the calls made below.
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        // S3 is the entry index and S2 the entry start, while S0 addresses the entry's halfword at
        // +22. S1 walks a separate 16-byte-stride array backwards in step with them. For index 25
        // the entry starts at base+600, so field +4 is at 604, +8 at 608, +20 at 620 and +22 at
        // 622.
        c.S3 = 25u;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 28760u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.V0 + 600u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 622u;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 31036u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.V0 + 400u;
        a.WriteU32(c.SP + 32u, c.RA);
        do {
          Interrupts.Poll(c, m);
          // The word at S1 is passed to func_800169B0. Its V0 result goes into the entry's +8
          // field, which is later read as a record list both below and in func_80017518.
          c.A0 = a.ReadU32(c.S1);
          c.RA = 2147578988u;
          func_800169B0(c, m);
          // A0 takes the index before S3 is decremented, so func_80017B24 receives 25 on the first
          // pass and 0 on the last.
          c.A0 = c.S3;
          a.WriteU32(c.S0 - 14u, c.V0);
          a.WriteU32(c.S0 - 18u, 0u);
          // The entry's +0 field stores the address of the current 16-byte element, not its
          // contents. It is read straight back before S2 steps down, so A1 becomes the word at
          // that element's +4.
          a.WriteU32(c.S2, c.S1);
          c.S1 = c.S1 - 16u;
          c.S3 = c.S3 - 1u;
          a.WriteU16(c.S0 - 2u, (ushort) 0);
          a.WriteU16(c.S0, (ushort) 0);
          c.S0 = c.S0 - 24u;
          c.V0 = a.ReadU32(c.S2);
          c.S2 = c.S2 - 24u;
          c.A1 = a.ReadU32(c.V0 + 4u);
          c.A2 = 1u;
          c.RA = 2147579044u;
          func_80017B24(c, m);
        } while ((int) c.S3 >= 0);
        // The six calls reuse +8 fields of entries built above. base+512 is entry 21 (608 - 512 =
        // 96 = 4 × 24), 536 is entry 22, 560 entry 23, 440 entry 18, 392 entry 16 and 416 entry
        // 17. Each is moved to the new index given in A1.
        c.S0 = 2147614720u;
        c.S0 = c.S0 - 28760u;
        c.A0 = a.ReadU32(c.S0 + 512u);
        c.A1 = 80u;
        c.RA = 2147579072u;
        func_80016F3C(c, m);
        c.A0 = a.ReadU32(c.S0 + 536u);
        c.A1 = 81u;
        c.RA = 2147579084u;
        func_80016F3C(c, m);
        c.A0 = a.ReadU32(c.S0 + 560u);
        c.A1 = 82u;
        c.RA = 2147579096u;
        func_80016F3C(c, m);
        c.A0 = a.ReadU32(c.S0 + 440u);
        c.A1 = 84u;
        c.RA = 2147579108u;
        func_80016F3C(c, m);
        c.A0 = a.ReadU32(c.S0 + 392u);
        c.A1 = 83u;
        c.RA = 2147579120u;
        func_80016F3C(c, m);
        c.A0 = a.ReadU32(c.S0 + 416u);
        c.A1 = 85u;
        c.RA = 2147579132u;
        func_80016F3C(c, m);
        // Restores the registers saved in the prologue and releases the 40-byte frame.
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017518(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        // Saves S0, S1, S2 and RA in a 32-byte frame that is restored before returning.
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 25u;
        c.V0 = 2148466688u;
        c.V1 = 2147614720u;
        // S2 holds the word at +100 of the object reached through a global pointer. The word at
        // S2+24 is the base of the 8-byte-stride table written below.
        c.V0 = a.ReadU32(c.V0 - 4484u);
        c.V1 = c.V1 - 28760u;
        a.WriteU32(c.SP + 16u, c.S0);
        // S0 starts at the +8 field of entry 25 (base+608) and steps back 24 bytes per entry,
        // which is the same layout func_80017428 fills.
        c.S0 = c.V1 + 608u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = a.ReadU32(c.V0 + 100u);
        while (true) {
          Interrupts.Poll(c, m);
          c.T2 = a.ReadU32(c.S0);
          // A null list pointer skips both the packing and the func_800A42B4 call for that entry.
          if (c.T2 != 0u) {
            c.V0 = a.ReadU32(c.T2);
            if (c.V0 != 0u) {
              do {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU32(c.T2);
                c.V0 = a.ReadU16(c.V1 + 10u);
                // The object's value-1 flag selects 3 groups (T0 = 2) or 4 groups (T0 = 3), and
                // the inner loop runs T0 + 1 times.
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                  c.T0 = 2u;
                } else {
                  c.T0 = 2u;
                  c.T0 = 3u;
                }
                // T3 points at the object's last index halfword (+4 or +6). T1 + 4 points at the
                // record's last three-byte group (+12 or +16). Both step backwards, 2 and 4 bytes
                // at a time.
                c.V0 = (uint)(int)((ulong)c.T0 << 1);
                if ((int) c.T0 < 0) {
                  c.T3 = c.V1 + c.V0;
                } else {
                  c.T3 = c.V1 + c.V0;
                  c.V0 = (uint)(int)((ulong)c.T0 << 2);
                  c.T1 = c.V0 + c.T2;
                  while (true) {
                    Interrupts.Poll(c, m);
                    c.A3 = c.T1 + 4u;
                    c.V1 = a.ReadU8(c.T1 + 4u);
                    c.T1 = c.T1 - 4u;
                    c.T0 = c.T0 - 1u;
                    c.V0 = a.ReadU16(c.T3);
                    c.T3 = c.T3 - 2u;
                    c.A0 = a.ReadU8(c.A3 + 2u);
                    // Each object halfword selects an 8-byte slot in the table at S2+24, and the
                    // packed value is written to that slot's +6.
                    c.A2 = a.ReadU32(c.S2 + 24u);
                    // Packing: group byte 0 keeps bits 3-7, byte 1's top five bits move to 11-15,
                    // byte 2's top three bits to 8-10 and its bits 3-4 to 0-1. For example, bytes
                    // 200, 100 and 250 give 200 | 24576 | 1792 | 3 = 26571.
                    c.A1 = c.A0 & 24u;
                    c.A1 = c.A1 >> 3;
                    c.V0 = (uint)(int)((ulong)c.V0 << 3);
                    c.A2 = c.A2 + c.V0;
                    c.V1 = c.V1 & 248u;
                    c.A0 = c.A0 & 224u;
                    c.V0 = a.ReadU8(c.A3 + 1u);
                    c.A0 = c.A0 << 3;
                    c.V0 = c.V0 & 248u;
                    c.V0 = (uint)(int)((ulong)c.V0 << 8);
                    c.V1 = c.V1 | c.V0;
                    c.V1 = c.V1 | c.A0;
                    c.A1 = c.A1 | c.V1;
                    // The break comes once the counter passes zero, before that pass's write. The
                    // write after the loop supplies the final one, so each pass writes exactly
                    // once.
                    if ((int) c.T0 < 0) {
                      break;
                    }
                    a.WriteU16(c.A2 + 6u, (ushort) c.A1);
                  }
                  a.WriteU16(c.A2 + 6u, (ushort) c.A1);
                }
                // Steps to the next 20-byte record of the list.
                c.T2 = c.T2 + 20u;
                c.V0 = a.ReadU32(c.T2);
              } while (c.V0 != 0u);
            }
            // This runs for every non-null list pointer, including a list whose first record is
            // already the terminator.
            c.A0 = a.ReadU32(c.S0);
            c.RA = 2147579416u;
            MediEvil_game.func_800A42B4(c, m);
          }
          // S1 counts from 25 down to 0, so 26 entries are visited. S0 moves back only while more
          // entries remain.
          c.S1 = c.S1 - 1u;
          if ((int) c.S1 < 0) {
            break;
          }
          c.S0 = c.S0 - 24u;
        }
        c.S0 = c.S0 - 24u;
        // Restores the callee-saved registers and RA from the prologue slots and releases the
        // frame.
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
