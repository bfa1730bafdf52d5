/*
 * Maintains flag bits and derived fields of the record whose address is held in the global word at
 * GP+1552. func_800624C8 looks a record up by the key word that its +4 sub-structure begins with,
 * and func_80062488 and func_80062520 turn that lookup into 0/1 tests. func_80062400 scans a
 * four-entry table and, for a flagged match, points GP+1552 at the found record while
 * func_8006226C acts on it. func_80062798 chooses an entry from the record's 24-byte list, hands
 * its index to helpers, and builds the object stored at record+56, which func_80062580 then
 * updates from two wrapping counters. Methods pass arguments and results in the register context
 * and save RA and the saved registers they use in a stack frame they pop before returning.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Changes the state of the record at GP+1552 according to A0. If the record's halfword at +68
    /// already has bit 0x20, it returns 1 at once and changes nothing. A0 == 1 sets that 0x20 bit,
    /// so a second call with 1 does nothing. Any other A0 sets 0x40 instead and leaves later calls
    /// free to run. A0 == 0 marks sub-structures with bit 2. A nonzero A0 takes the longer path
    /// through +70, +192, the counter at GP+1556 and the copy to GP+2008.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006226C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V1 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.SP -= 24;
        ram.WriteU32(c.SP + 20, c.RA);
        ram.WriteU32(c.SP + 16, c.S0);
        c.V0 = ram.ReadU16(c.V1 + 68); // 0x00000044
        c.V0 &= 32;
        if (c.V0 != 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.A1 = ram.ReadU16(c.V1 + 68); // 0x00000044
            // Only A0 == 1 gets bit 0x20, the same bit the test above exits on. A0 = 0 or 2, for
            // example, gets 0x40.
            if (c.A0 != c.V0)
            {
                c.V0 = c.A1 | 64;
            }
            else
            {
                c.V0 = c.A1 | 32;
            }
            ram.WriteU16(c.V1 + 68, (ushort)c.V0);
            ram.WriteU32(c.GP + 1536, 0); // 0x00000600
            // S0 = -1 is the marker compared with, and later stored into, the signed halfword at
            // +70.
            c.S0 = 0xFFFFFFFF;
            if (c.A0 == 0)
            {
                c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V1 = ram.ReadU32(c.V0 + 12); // 0x0000000C
                // The sub-object at +12 is optional. A zero pointer skips it, and V0 then still
                // holds the record pointer read just above, so the load after this block works
                // either way.
                if (c.V1 != 0)
                {
                    c.V0 = ram.ReadU32(c.V1 + 20); // 0x00000014
                    c.V0 |= 0x2;
                    ram.WriteU32(c.V1 + 20, c.V0); // 0x00000014
                    c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                }
                // Bit 2 set here in the +4 sub-structure's halfword is what makes func_80062520
                // report 0 and what makes func_80062798 choose mask 2.
                c.V1 = ram.ReadU32(c.V0 + 4); // 0x00000004
                c.V0 = ram.ReadU16(c.V1 + 4); // 0x00000004
                c.V0 |= 0x2;
                ram.WriteU16(c.V1 + 4, (ushort)c.V0); // 0x00000004
            }
            else
            {
                c.A0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V1 = ram.ReadU32(c.A0 + 4); // 0x00000004
                c.V0 = ram.ReadU16(c.V1 + 4); // 0x00000004
                c.V0 |= 0x8;
                ram.WriteU16(c.V1 + 4, (ushort)c.V0); // 0x00000004
                c.V0 = (uint)(int)(short)ram.ReadU16(c.A0 + 70); // 0x00000046
                // This block runs only when +70 holds something other than -1. Writing -1 back
                // after the call means a repeat call skips it while +70 stays -1.
                if (c.V0 != c.S0)
                {
                    c.A0 = ram.ReadU32(c.GP + 1604); // 0x00000644
                    // 0xFFFFEFFF clears only bit 0x1000 of the word at +32 of the object at
                    // GP+1604, and only when that pointer is nonzero. A0 keeps that pointer, zero
                    // or not, as the argument to func_8006DB8C.
                    c.V1 = 0xFFFFEFFF;
                    if (c.A0 != 0)
                    {
                        c.V0 = ram.ReadU32(c.A0 + 32); // 0x00000020
                        c.V0 &= c.V1;
                        ram.WriteU32(c.A0 + 32, c.V0); // 0x00000020
                    }
                    c.RA = 0x80062354;
                    func_8006DB8C(c, m);
                    c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                    ram.WriteU16(c.V0 + 70, (ushort)c.S0); // 0x00000046
                }
                c.V1 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V0 = ram.ReadU16(c.V1 + 68); // 0x00000044
                c.V0 &= 0x100;
                // The call needs both conditions: bit 0x100 of +68 clear and a nonzero word at
                // +192, which becomes A0. A1 is the sign-extended halfword at +6 of the +4
                // sub-structure, A2 = 0 and A3 = 0x7FFF.
                if (c.V0 == 0)
                {
                    c.A0 = ram.ReadU32(c.V1 + 192); // 0x000000C0
                    c.A2 = 0;
                    if (c.A0 != 0)
                    {
                        c.V0 = ram.ReadU32(c.V1 + 4); // 0x00000004
                        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 6); // 0x00000006
                        c.A3 = 0x7FFF;
                        c.RA = 0x800623A0;
                        func_8005E37C(c, m);
                    }
                }
                c.A0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V0 = ram.ReadU16(c.A0 + 68); // 0x00000044
                c.V0 &= 0x200;
                // Unless bit 0x200 is set, the 16-bit counter at GP+1556 drops by one. From 0 it
                // wraps to 0xFFFF.
                if (c.V0 == 0)
                {
                    c.V0 = ram.ReadU16(c.GP + 1556); // 0x00000614
                    c.V0 -= 1;
                    ram.WriteU16(c.GP + 1556, (ushort)c.V0); // 0x00000614
                }
                c.V0 = ram.ReadU32(c.A0 + 4); // 0x00000004
                // 0x800E0000 - 11076 gives 0x800DD4BC. Only a record whose +4 sub-structure begins
                // with that word has its word at +168 copied to GP+2008.
                c.V1 = 0x800E0000;
                c.V0 = ram.ReadU32(c.V0); // 0x00000000
                c.V1 -= 11076;
                if (c.V0 == c.V1)
                {
                    c.V0 = ram.ReadU32(c.A0 + 168); // 0x000000A8
                    ram.WriteU32(c.GP + 2008, c.V0); // 0x000007D8
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Scans the four 12-byte entries starting at 0x800EF3A0 (0x800F0000 - 3168) for one whose
    /// first word equals the key in A0, and stops at the first match. If the matching entry has bit
    /// 0 set in its halfword at +4, its record is looked up with the same key and put through
    /// func_8006226C with A0 = 1. Otherwise its key word is overwritten with 0x191. With no match,
    /// nothing in the table is written.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062400(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP -= 24;
        c.A1 = 3;
        c.V0 = 0x800F0000;
        c.V1 = c.V0 - 3168;
        ram.WriteU32(c.SP + 16, c.S0);
        // S0 keeps the caller's GP+1552 so it can be put back at the end, after the lookup result
        // has replaced it for func_8006226C.
        c.S0 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.A2 = 0x191;
        ram.WriteU32(c.SP + 20, c.RA);
        // A1 counts 3, 2, 1, 0 and then goes negative, so exactly four entries are checked.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.V1);
            if (c.V0 == c.A0)
            {
                c.V0 = ram.ReadU16(c.V1 + 4);
                c.V0 &= 0x1;
                if (c.V0 != 0)
                {
                    // A0 still holds the key, so func_800624C8 searches for the same key. Its
                    // result becomes the current record for the call that follows.
                    c.RA = 0x8006244C;
                    func_800624C8(c, m);
                    ram.WriteU32(c.GP + 1552, c.V0); // 0x00000610
                    c.A0 = 1;
                    c.RA = 0x80062458;
                    func_8006226C(c, m);
                }
                else
                {
                    ram.WriteU32(c.V1, c.A2);
                }
                break;
            }
            c.A1 = c.A1 - 1;
            if ((int)c.A1 < 0)
            {
                c.V1 = c.V1 + 12;
                break;
            }
            c.V1 = c.V1 + 12;
        }
        c.RA = ram.ReadU32(c.SP + 20);
        // GP+1552 is restored on every path, so callers never see the temporary record pointer.
        ram.WriteU32(c.GP + 1552, c.S0); // 0x00000610
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Returns 1 in V0 when a record with key A0 exists and its signed halfword at +122 equals
    /// 0x80. It returns 0 when no record is found or the value differs. +122 is the field
    /// func_80062580 moves toward +124.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062488(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP -= 24;
        ram.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80062498;
        func_800624C8(c, m);
        c.V1 = c.V0;
        if (c.V1 == 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.A0 = (uint)(short)ram.ReadU16(c.V1 + 122); // 0x0000007A
            c.V1 = 0x80;
            if (c.A0 == c.V1)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 0;
            }
        }
        c.RA = ram.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Returns in V0 a pointer to the record whose +4 sub-structure starts with the word in A0, or
    /// 0 when none matches or the count is 0. The count at GP+1540 says how many pointers the array
    /// at 0x800EF390 (0x800F0000 - 3184) holds. The search starts at the last pointer and walks
    /// down, so with a count of 3 it checks slots 2, 1 and 0, and the highest-indexed match wins.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800624C8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.A1 = ram.ReadU32(c.GP + 1540); // 0x00000604
        c.V0 = 0x800F0000;
        if (c.A1 != 0)
        {
            c.V0 = c.V0 - 3184;
            // V1 = base + count*4 - 4 addresses the last slot.
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 4;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A2 = ram.ReadU32(c.V1); // 0x00000000
                c.V0 = ram.ReadU32(c.A2 + 4); // 0x00000004
                c.V0 = ram.ReadU32(c.V0); // 0x00000000
                c.A1 = c.A1 - 1;
                if (c.V0 == c.A0)
                {
                    c.V0 = c.A2;
                    return;
                }
                if (c.A1 == 0)
                {
                    break;
                }
                c.V1 = c.V1 - 4;
            }
            c.V1 = c.V1 - 4;
        }
        c.V0 = 0;
    }

    /// <summary>
    /// Returns 1 only for a found record whose +4 sub-structure lacks bit 2 and whose own halfword
    /// at +68 has bit 0x20. A missing record, bit 2 set or bit 0x20 clear each give 0. After
    /// func_8006226C with A0 = 1 the 0x20 test passes, while A0 = 0 sets bit 2 and forces 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062520(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP -= 24;
        ram.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80062530;
        func_800624C8(c, m);
        c.V1 = c.V0;
        if (c.V1 == 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = ram.ReadU32(c.V1 + 4); // 0x00000004
            c.V0 = ram.ReadU16(c.V0 + 4); // 0x00000004
            c.V0 &= 0x2;
            if (c.V0 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V1 = ram.ReadU16(c.V1 + 68); // 0x00000044
                c.V1 &= 0x20;
                if (c.V1 != 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 0;
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Each call advances two wrapping 16-bit counters, GP+1520 by +90 and GP+1522 by -70. It also
    /// eases the record's +122 toward its +124 and writes the results into the objects at record+60
    /// and record+56. When +64 equals 3 it also reads a 4096-entry table with the counters and
    /// writes bytes into the +56 object's array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062580(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU16(c.GP + 1520); // 0x000005F0
        c.A1 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.V1 = ram.ReadU16(c.GP + 1522); // 0x000005F2
        c.V0 += 90;
        ram.WriteU16(c.GP + 1520, (ushort)c.V0); // 0x000005F0
        // The difference is taken on sign-extended values, and A2 = difference >> 2 is the step.
        // V1 becomes 1 when |step| < 2; the absolute value comes from the sign mask in V0 as (x ^
        // mask) - mask.
        c.V0 = (uint)(int)(short)ram.ReadU16(c.A1 + 124); // 0x0000007C
        c.A0 = (uint)(int)(short)ram.ReadU16(c.A1 + 122); // 0x0000007A
        c.V1 -= 70;
        ram.WriteU16(c.GP + 1522, (ushort)c.V1); // 0x000005F2
        c.V0 -= c.A0;
        c.A2 = (uint)((int)c.V0 >> 2);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.A2 ^ c.V0;
        c.V1 -= c.V0;
        c.V1 = ((int)c.V1 < 2) ? 1u : 0;
        c.A0 = ram.ReadU16(c.A1 + 124); // 0x0000007C
        c.V0 = ram.ReadU16(c.A1 + 122); // 0x0000007A
        // A large step moves +122 a quarter of the remaining way: +122 = 0 and +124 = 100 give 25,
        // then 43, then 57. Once the step is -1, 0 or 1 (difference -4 to 7), +122 snaps to +124.
        // The arithmetic shift rounds down, so a difference of -5 still steps by -2.
        if (c.V1 == 0)
        {
            c.V0 = c.V0 + c.A2;
            ram.WriteU16(c.A1 + 122, (ushort)c.V0); // 0x0000007A
        }
        else
        {
            c.V0 = c.V0 + c.A2;
            ram.WriteU16(c.A1 + 122, (ushort)c.A0); // 0x0000007A
        }
        c.V0 = 0x800F0000;
        c.A2 = ram.ReadU32(c.GP + 1552); // 0x00000610
        // The halfword at 0x800EEE56 (0x800F0000 - 4522) plus 127 scales +122 in 1/128 units. A
        // stored 1 gives 128 and passes +122 through unchanged, and a stored 0 gives 127/128 of
        // it, rounded down by the arithmetic >> 7.
        c.V0 = (uint)(int)(short)ram.ReadU16(c.V0 - 4522);
        c.V1 = (uint)(int)(short)ram.ReadU16(c.A2 + 122); // 0x0000007A
        c.V0 = c.V0 + 127;
        long temp = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)temp; c.HI = (uint)(temp >> 32);
        c.V1 = ram.ReadU32(c.A2 + 60); // 0x0000003C
        c.T0 = c.LO;
        c.V0 = (uint)((int)c.T0 >> 7);
        ram.WriteU16(c.V1 + 8, (ushort)c.V0); // 0x00000008
        c.V0 = ram.ReadU32(c.A2 + 60); // 0x0000003C
        c.A0 = 2;
        ram.WriteU16(c.V0 + 10, (ushort)c.A0); // 0x0000000A
        // A zero pointer at +56 ends the call after the +60 update. Otherwise that object gets the
        // unscaled +122 and the same value 2 at +10.
        c.V1 = ram.ReadU32(c.A2 + 56); // 0x00000038
        if (c.V1 == 0)
        {
            return;
        }
        c.V0 = ram.ReadU16(c.A2 + 122); // 0x0000007A
        ram.WriteU16(c.V1 + 8, (ushort)c.V0); // 0x00000008
        c.V0 = ram.ReadU32(c.A2 + 56); // 0x00000038
        ram.WriteU16(c.V0 + 10, (ushort)c.A0); // 0x0000000A
        // The table pass runs only when the word at +64 equals 3; any other value returns here.
        c.V1 = ram.ReadU32(c.A2 + 64); // 0x00000040
        c.V0 = 3;
        c.A0 = 0x800E0000;
        if (c.V1 != c.V0)
        {
            return;
        }
        // The table at 0x800E11E0 has 4-byte entries indexed by the low 12 bits of each counter,
        // and only the first halfword of an entry is used. (x << 16) >> 17 sign-extends that
        // halfword and halves it. Adding 2047, shifting right by 5 and adding 72 or 88 gives the
        // bytes: a table value of 0 yields 63, so bytes 135 and 151.
        c.A0 = c.A0 + 4576;
        c.V0 = ram.ReadU16(c.GP + 1520); // 0x000005F0
        c.A1 = 0;
        c.V0 = c.V0 & 0xFFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V1 = ram.ReadU16(c.V0); // 0x00000000
        c.V0 = ram.ReadU16(c.GP + 1522); // 0x000005F2
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 & 0xFFF;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.A3 = c.V1 + 2047;
        c.V0 = ram.ReadU16(c.V0); // 0x00000000
        c.V1 = ram.ReadU32(c.A2 + 56); // 0x00000038
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 17);
        c.V1 = ram.ReadU32(c.V1 + 52); // 0x00000034
        c.A0 = c.V0 + 2047;
        // The count at +52 of the +56 object is reread on every pass. i steps by 2, so each pass
        // writes bytes 5 and 9 counted from i*4 in the array at +36. A count of 0 or less writes
        // nothing.
        if ((int)c.V1 > 0)
        {
            c.V0 = (uint)((int)c.A3 >> 5);
            c.A2 = c.V0 + 72;
            c.V0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.V0 + 88;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V0 = ram.ReadU32(c.V0 + 56); // 0x00000038
                c.V0 = ram.ReadU32(c.V0 + 36); // 0x00000024
                c.V1 = c.A1 << 2;
                c.V0 = c.V1 + c.V0;
                ram.WriteU8(c.V0 + 5, (byte)c.A2); // 0x00000005
                c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V0 = ram.ReadU32(c.V0 + 56); // 0x00000038
                c.V0 = ram.ReadU32(c.V0 + 36); // 0x00000024
                c.V1 = c.V1 + c.V0;
                ram.WriteU8(c.V1 + 9, (byte)c.A0); // 0x00000009
                c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V0 = ram.ReadU32(c.V0 + 56); // 0x00000038
                c.V0 = ram.ReadU32(c.V0 + 52); // 0x00000034
                c.A1 = c.A1 + 2;
                c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0;
            }
            while (c.V0 != 0);
        }
        // +58 gets the second counter itself, sign-extended and halved, not a table value. For
        // example, 0xFF00 becomes -128 and is stored as 0xFF80.
        c.V0 = ram.ReadU16(c.GP + 1522); // 0x000005F2
        c.V1 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.V0 = c.V0 << 16;
        c.V1 = ram.ReadU32(c.V1 + 56); // 0x00000038
        c.V0 = (uint)((int)c.V0 >> 17);
        ram.WriteU16(c.V1 + 58, (ushort)c.V0); // 0x0000003A
    }

    /// <summary>
    /// Calls func_800A7928 once for each of the A2 words in the array at A1. Each call gets the
    /// word as A0, the halfword at scratchpad address 0x1F800004 as A1 (read again before every
    /// call) and the caller's A0 as A2. A count of 0 or less makes no calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062730(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP -= 32;
        ram.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        ram.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A2;
        c.V0 = c.S0;
        c.S0 = c.S0 - 1;
        ram.WriteU32(c.SP + 28, c.RA);
        if ((int)c.V0 > 0)
        {
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = ram.ReadU32(c.S1); // 0x00000000
                c.S1 = c.S1 + 4;
                c.A1 = 0x1F800000;
                c.A1 = ram.ReadU16(c.A1 + 4); // 0x00000004
                c.A2 = c.S2;
                c.RA = 0x80062774;
                func_800A7928(c, m);
                c.V0 = c.S0;
                if ((int)c.V0 <= 0)
                {
                    break;
                }
                c.S0 = c.S0 - 1;
            }
            c.S0 = c.S0 - 1;
        }
        c.RA = ram.ReadU32(c.SP + 28);
        c.S2 = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Chooses an entry from the 24-byte list at (record+8)-&gt;+8 and passes its index to
    /// func_80061D88 and func_800629DC, with func_80062040 running between them. It then sets
    /// layout fields, fills a stack buffer through func_8005C354, and stores the object returned by
    /// func_80025BD8 at record+56. Which parameters are used depends on whether the word at
    /// record+64 equals 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062798(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP -= 128;
        c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
        ram.WriteU32(c.SP + 120, c.RA);
        ram.WriteU32(c.SP + 116, c.S1);
        ram.WriteU32(c.SP + 112, c.S0);
        c.V1 = ram.ReadU32(c.V0 + 4); // 0x00000004
        c.A0 = ram.ReadU32(c.V0 + 8); // 0x00000008
        c.V0 = ram.ReadU16(c.V1 + 4); // 0x00000004
        c.A0 = ram.ReadU32(c.A0 + 8); // 0x00000008
        c.V0 &= 0x2;
        // The mask is 1, or 2 when bit 2 of the +4 sub-structure's halfword is set; that is the
        // bit func_8006226C sets for A0 = 0.
        if (c.V0 == 0)
        {
            c.A1 = 1;
        }
        else
        {
            c.A1 = 2;
        }
        // The scan stops at the first entry whose word at +20 has the mask bit. An entry whose
        // first word is 0 ends the list. It is still tested for the bit, but if it lacks it, the
        // choice falls back to the first entry.
        while (true)
        {
            c.V0 = ram.ReadU32(c.A0 + 20); // 0x00000014
            c.V0 &= c.A1;
            c.S1 = 2;
            if (c.V0 != 0)
            {
                break;
            }
            Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.A0); // 0x00000000
            c.A0 = c.A0 + 24;
            if (c.V0 == 0)
            {
                c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
                c.V0 = ram.ReadU32(c.V0 + 8); // 0x00000008
                c.A0 = ram.ReadU32(c.V0 + 8); // 0x00000008
                c.S1 = 2;
                break;
            }
        }
        Interrupts.Poll(c, m);
        c.V1 = 0xFFFFFFFD;
        // With mask 2, bit 2 of the chosen entry is cleared, so a later scan with mask 2 no longer
        // stops there.
        if (c.A1 == c.S1)
        {
            c.V0 = ram.ReadU32(c.A0 + 20); // 0x00000014
            c.V0 &= c.V1;
            ram.WriteU32(c.A0 + 20, c.V0); // 0x00000014
        }
        c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.V0 = ram.ReadU32(c.V0 + 8); // 0x00000008
        c.V0 = ram.ReadU32(c.V0 + 8); // 0x00000008
        // Turns the byte offset into an entry index without a divide. The shifts and adds multiply
        // by 0x55555555, the negation turns that into 0xAAAAAAAB (the inverse of 3 modulo 2^32),
        // and >> 3 divides by 8. For an offset of 48, 48 * 0xAAAAAAAB wraps to 16, and 16 >> 3 =
        // 2. The result is exact only for multiples of 24.
        c.V0 = c.A0 - c.V0;
        c.S0 = c.V0 << 2;
        c.S0 = c.S0 + c.V0;
        c.V0 = c.S0 << 4;
        c.S0 = c.S0 + c.V0;
        c.V0 = c.S0 << 8;
        c.S0 = c.S0 + c.V0;
        c.V0 = c.S0 << 16;
        c.S0 = c.S0 + c.V0;
        c.S0 = 0 - c.S0;
        c.S0 = (uint)((int)c.S0 >> 3);
        c.A0 = c.S0;
        c.RA = 0x80062858;
        func_80061D88(c, m);
        c.RA = 0x80062860;
        func_80062040(c, m);
        c.A0 = c.S0;
        c.RA = 0x80062868;
        func_800629DC(c, m);
        // T0 is reloaded from GP+1552 after the calls. S1, set to 2 before the scan, is the value
        // +64 is compared with.
        c.T0 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.V0 = ram.ReadU16(c.T0 + 72); // 0x00000048
        c.V1 = ram.ReadU32(c.T0 + 64); // 0x00000040
        if (c.V1 == c.S1)
        {
            ram.WriteU16(c.T0 + 144, (ushort)c.V0); // 0x00000090
            c.V1 = 0x009F1F3F;
            c.A0 = 0x800F0000;
            c.A0 = c.A0 - 10564;
            // A1 = SP+32 is the buffer filled by func_8005C354 and read by func_80025BD8. It
            // reaches up to the saved S0 at SP+112, so it is 80 bytes.
            c.A1 = c.SP + 32;
            c.A2 = 8;
            c.A3 = 0x800E0000;
            c.V0 = ram.ReadU16(c.T0 + 84); // 0x00000054
            c.S0 = c.A3 - 23468;
            ram.WriteU16(c.T0 + 142, (ushort)c.V0); // 0x0000008E
            c.V0 = 1;
            ram.WriteU16(c.S0 + 6, (ushort)c.V0); // 0x00000006
            ram.WriteU32(c.S0 + 8, c.V1); // 0x00000008
            c.V0 = ram.ReadU32(c.A3 - 23468);
            c.V1 = 0xFFFFFBFF;
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.A3 - 23468, c.V0);
            c.A3 = (uint)(int)(short)ram.ReadU16(c.T0 + 142); // 0x0000008E
            c.V1 = (uint)(int)(short)ram.ReadU16(c.T0 + 144); // 0x00000090
            // Stack words SP+16 to SP+28 carry the fifth to eighth arguments: +144, 0x16B2, 0 and
            // 1, with A3 = +142 plus 1.
            c.V0 = 0x16B2;
            ram.WriteU32(c.SP + 20, c.V0);
            c.V0 = 1;
            ram.WriteU32(c.SP + 24, 0);
            ram.WriteU32(c.SP + 28, c.V0);
            c.A3 = c.A3 + c.V0;
            ram.WriteU32(c.SP + 16, c.V1);
            c.RA = 0x800628F0;
            func_8005C354(c, m);
            c.A0 = c.SP + 32;
            c.A1 = 8;
            c.A2 = c.S0;
            c.RA = 0x80062900;
            func_80025BD8(c, m);
            // The pointer returned in V0 becomes record+56, the object func_80062580 updates. Its
            // halfwords at +60 and +62 get 0x500 and 0x76C.
            c.A0 = ram.ReadU32(c.GP + 1552); // 0x00000610
            c.V1 = 0x500;
            ram.WriteU32(c.A0 + 56, c.V0); // 0x00000038
            ram.WriteU16(c.V0 + 60, (ushort)c.V1); // 0x0000003C
            c.V1 = ram.ReadU32(c.A0 + 56); // 0x00000038
            c.V0 = 0x76C;
            ram.WriteU16(c.V1 + 62, (ushort)c.V0); // 0x0000003E
        }
        else
        {
            // Other modes: +142 comes from the halfword at +8 of the object at record+48. The
            // structure gets 30 at +6, 0xA800 at +8 and bit 0x400 set, and 10 items are requested.
            // A3 and SP+16 both carry +144, with 0x800 in the next stack slot.
            ram.WriteU16(c.T0 + 144, (ushort)c.V0); // 0x00000090
            c.A0 = 0x800F0000;
            c.A0 = c.A0 - 10564;
            c.A1 = c.SP + 32;
            c.A2 = 10;
            c.A3 = 0x800E0000;
            c.V0 = ram.ReadU32(c.T0 + 48); // 0x00000030
            c.S1 = c.A3 - 23468;
            c.V0 = ram.ReadU16(c.V0 + 8); // 0x00000008
            c.V1 = 0xA800;
            ram.WriteU16(c.T0 + 142, (ushort)c.V0); // 0x0000008E
            c.V0 = 30;
            ram.WriteU16(c.S1 + 6, (ushort)c.V0); // 0x00000006
            c.V0 = ram.ReadU32(c.A3 - 23468);
            c.S0 = 0x800;
            ram.WriteU32(c.S1 + 8, c.V1); // 0x00000008
            c.V0 = c.V0 | 0x400;
            ram.WriteU32(c.A3 - 23468, c.V0);
            c.A3 = (uint)(int)(short)ram.ReadU16(c.T0 + 144); // 0x00000090
            c.V0 = 1;
            ram.WriteU32(c.SP + 20, c.S0);
            ram.WriteU32(c.SP + 24, 0);
            ram.WriteU32(c.SP + 28, c.V0);
            ram.WriteU32(c.SP + 16, c.A3);
            c.RA = 0x8006299C;
            func_8005C354(c, m);
            c.A0 = c.SP + 32;
            c.A1 = 10;
            c.A2 = c.S1;
            c.RA = 0x800629AC;
            func_80025BD8(c, m);
            // Here +60 and +62 of the new object both get 0x800, reused from S0.
            c.V1 = ram.ReadU32(c.GP + 1552); // 0x00000610
            ram.WriteU32(c.V1 + 56, c.V0); // 0x00000038
            ram.WriteU16(c.V0 + 60, (ushort)c.S0); // 0x0000003C
            c.V0 = ram.ReadU32(c.V1 + 56); // 0x00000038
            ram.WriteU16(c.V0 + 62, (ushort)c.S0); // 0x0000003E
        }
        c.RA = ram.ReadU32(c.SP + 120);
        c.S1 = ram.ReadU32(c.SP + 116);
        c.S0 = ram.ReadU32(c.SP + 112);
        c.SP += 128;
    }

    /// <summary>
    /// Splits the amount returned by func_800620D0 between the word at +160 and the halfword at
    /// +150. The room is a - b, where a and b are the signed halfwords at +132 and +134. If b &gt;=
    /// a, +160 gets 0 and the whole amount goes to +150, scaled by +72. Otherwise the part up to a
    /// - b goes to +160 and any excess, scaled by +72, goes to +150. With a = 100 and b = 20, an
    /// amount of 50 gives +160 = 50 and +150 = 0, while 90 gives +160 = 80 and +150 = 10 times the
    /// scale.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800629DC(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        long temp;
        c.SP -= 24;
        ram.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x800629EC;
        func_800620D0(c, m);
        c.A1 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.A0 = (uint)(int)(short)ram.ReadU16(c.A1 + 132); // 0x00000084
        c.V1 = (uint)(int)(short)ram.ReadU16(c.A1 + 134); // 0x00000086
        c.A2 = c.V0;
        c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0;
        if (c.V0 == 0)
        {
            c.V0 = c.A0 - c.A2;
            c.V0 = (uint)(int)(short)ram.ReadU16(c.A1 + 72); // 0x00000048
            temp = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)temp; c.HI = (uint)(temp >> 32);
            ram.WriteU32(c.A1 + 160, 0); // 0x000000A0
            c.A3 = c.LO;
            ram.WriteU16(c.A1 + 150, (ushort)c.A3); // 0x00000096
        }
        else
        {
            c.V0 = c.A0 - c.A2;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            c.A0 = c.A0 - c.V1;
            if (c.V0 == 0)
            {
                ram.WriteU32(c.A1 + 160, c.A2); // 0x000000A0
                ram.WriteU16(c.A1 + 150, (ushort)0); // 0x00000096
            }
            else
            {
                c.V1 = (uint)(int)(short)ram.ReadU16(c.A1 + 72); // 0x00000048
                c.V0 = c.A2 - c.A0;
                temp = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)temp; c.HI = (uint)(temp >> 32);
                ram.WriteU32(c.A1 + 160, c.A0); // 0x000000A0
                c.A3 = c.LO;
                ram.WriteU16(c.A1 + 150, (ushort)c.A3); // 0x00000096
            }
        }
        // The results then feed derived fields. +92 and +94 both get the low 16 bits of +160 times
        // +72, +152 copies +150, and +146 and +148 are set to 0xFFFF.
        c.V0 = ram.ReadU32(c.GP + 1552); // 0x00000610
        c.V1 = (uint)(int)(short)ram.ReadU16(c.V0 + 72); // 0x00000048
        c.A0 = ram.ReadU32(c.V0 + 160); // 0x000000A0
        temp = (long)(int)c.A0 * (long)(int)c.V1;
        c.LO = (uint)temp; c.HI = (uint)(temp >> 32);
        c.A1 = ram.ReadU16(c.V0 + 150); // 0x00000096
        c.V1 = 0xFFFFFFFF;
        ram.WriteU16(c.V0 + 148, (ushort)c.V1); // 0x00000094
        ram.WriteU16(c.V0 + 146, (ushort)c.V1); // 0x00000092
        ram.WriteU16(c.V0 + 152, (ushort)c.A1); // 0x00000098
        c.A0 = c.LO;
        ram.WriteU16(c.V0 + 92, (ushort)c.A0); // 0x0000005C
        ram.WriteU16(c.V0 + 94, (ushort)c.A0); // 0x0000005E
        c.RA = ram.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
