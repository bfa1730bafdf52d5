/*
 * Drives a counter and a list of 48-byte entries that hang off a structure, using emulated
 * registers and memory. The structure is found through the pointer stored at 0x1F800000+164, and a
 * second global pointer is read from 0x800F0000-5768. func_80016958 seeds every entry and sets the
 * 16-bit counter at +90 to 1 or 500. func_80016B14 then advances that counter toward 500 and
 * scales the entries by its quotient and remainder when divided by 83. func_80016AA0 raises the
 * counter to 166 in one state, and func_80016DEC writes table-driven 16-bit pairs into the same
 * entries. Each routine saves the callee-saved registers it uses, restores them and rebalances SP
 * before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Walks a singly linked list whose head is the word at A0+20, following the +0 link until it
    /// reads 0. Each node holds a signed count at +8 and, from +12, records 28 bytes apart. For
    /// each record it calls func_800234C4 with the record's first word, the record address plus 8,
    /// and 8. The outer do-while visits the head node before it checks any link.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800168E4_ps(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 32;
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S2 = mem.ReadU32(c.A0 + 20);
        do
        {
            Interrupts.Poll(c, m);
            c.S1 = mem.ReadU32(c.S2 + 8);
            // A count of zero or less skips the node's records. With a count of 3, S1 starts at 2
            // and the inner loop breaks after its third call, when S1 has reached 0.
            if ((int)c.S1 > 0)
            {
                c.S0 = c.S2 + 12;
                c.S1--;
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S0);
                    c.A1 = c.S0 + 8;
                    c.S0 += 28;
                    c.A2 = 8;
                    // RA holds the return address that the callee would see on the emulated CPU.
                    c.RA = 0x80016928;
                    MediEvil_game.func_800234C4(c, m);
                    if ((int)c.S1 <= 0)
                        break;
                    c.S1--;
                } while (true);
                // The extra decrement only changes S1, which is reloaded for the next node and
                // restored before return.
                c.S1--;
            }
            else
            {
                c.S0 = c.S2 + 12;
            }
            c.S2 = mem.ReadU32(c.S2 + 0);
        } while (c.S2 != 0);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Sets bit 27 of the word at +84 of the structure and stores a value derived from
    /// func_800A43B8 at offset 4 of the object reached through +144. It then calls func_800966E8
    /// once per entry, giving each entry a byte from a fixed table. Finally it sets the counter at
    /// +90 to 1 or 500 and clears bit 3 of the flag byte at +52.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016958(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 48;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A1 = 0x800F0000;
        mem.WriteU32(c.SP + 36, c.S5);
        c.S5 = mem.ReadU32(c.A1 - 5768);
        c.A0 = 0x08000000;
        mem.WriteU32(c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        c.V0 = mem.ReadU32(c.V1 + 84);
        c.S3 = mem.ReadU32(c.V1 + 144);
        c.V0 |= c.A0;
        mem.WriteU32(c.V1 + 84, c.V0);
        c.RA = 0x800169A4;
        MediEvil_game.func_800A43B8(c, m);
        // The value is masked to 15 bits and offset by 0xC000, so it falls between 0xC000 and
        // 0x13FFF. For example, 0x1234 becomes 0xD234.
        c.V0 &= 0x7FFF;
        c.A1 = 0xC000;
        c.V1 = mem.ReadU32(c.S3);
        c.A0 = mem.ReadU32(c.S0 + 164);
        c.S2 = c.V0 + c.A1;
        mem.WriteU32(c.V1 + 4, c.S2);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.A0 = mem.ReadU32(c.S3);
        c.V1 = mem.ReadU32(c.V0 + 0);
        c.S0 = mem.ReadU32(c.A0 + 44);
        c.V0 = mem.ReadU32(c.A0 + 8);
        // The same mask and offset are applied to the first word behind the pointer at +12.
        // Shifting the result right by 8 gives a level from 192 to 319, which is passed as A2 to
        // every call in the loop.
        c.V1 &= 0x7FFF;
        c.V1 += c.A1;
        c.V0 = mem.ReadU8(c.V0 + 3);
        // The entry count is the byte at +3 plus one, so this is at least 1 and the loop always
        // runs. A stored byte of 4 means five calls, for indices 0 to 4.
        c.V0++;
        if (c.V0 != 0)
        {
            c.S2 = (uint)((int)c.V1 >> 8);
            c.V0 = 0x80020000;
            // S4 points at a byte table in memory, which is indexed by the entry number.
            c.S4 = c.V0 - 15532;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = c.S1 + c.S4;
                c.V0 = mem.ReadU8(c.V0 + 0);
                c.A1 = c.S1;
                // Entries are 48 bytes apart, starting at the address stored at +44. Offset 40 of
                // each entry receives the table byte before the call for that index.
                mem.WriteU8(c.S0 + 40, (byte)c.V0);
                c.A0 = mem.ReadU32(c.S3);
                c.A2 = c.S2;
                c.RA = 0x80016A10;
                MediEvil_game.func_800966E8(c, m);
                c.V0 = mem.ReadU32(c.S3);
                c.V0 = mem.ReadU32(c.V0 + 8);
                c.S1++;
                // The count is read again on every pass, so a change made by func_800966E8 affects
                // when the loop stops.
                c.V0 = mem.ReadU8(c.V0 + 3);
                c.V0++;
                c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                if (c.V0 == 0)
                    break;
                c.S0 += 48;
            } while (true);
            c.S0 += 48;
        }
        else
        {
            c.S2 = (uint)((int)c.V1 >> 8);
        }
        c.V0 = mem.ReadU32(c.S5 + 16);
        // When the global's +16 field is nonzero, the counter starts at 1, which leaves
        // func_80016B14 room to count up. Otherwise it starts at 500, which makes func_80016B14
        // skip its scaling.
        if (c.V0 != 0)
        {
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = 1;
        }
        else
        {
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = 500;
        }
        mem.WriteU16(c.V1 + 90, (ushort)c.V0);
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU8(c.V1 + 52);
        // Clearing bit 3 of the byte at +52 is the opposite of the set done in func_80016B14.
        c.V0 &= 0xF7;
        mem.WriteU8(c.V1 + 52, (byte)c.V0);
        c.RA = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Does nothing but zero the halfword at +98 unless the signed byte at +92 equals 6. When it is
    /// 6 and the signed counter at +90 is below 166, the counter is raised to 166, but only if the
    /// global's +16 field is nonzero. func_80046F04 is then called with A0 still holding the global
    /// pointer and A1 holding the structure pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016AA0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 24;
        c.V0 = 0x1F800000;
        c.A0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 + 164);
        c.V1 = 6;
        mem.WriteU32(c.SP + 16, c.RA);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 92);
        c.A0 = mem.ReadU32(c.A0 - 5768);
        if (c.V0 != c.V1)
        {
            mem.WriteU16(c.A1 + 98, 0);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 90);
        c.V0 = ((int)c.V0 < 166) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.A0 + 16);
            if (c.V0 == 0)
            {
                // When the global's +16 field is 0, the counter stays below 166 and only V0 is
                // loaded.
                c.V0 = 166;
            }
            else
            {
                c.V0 = 166;
                mem.WriteU16(c.A1 + 90, (ushort)c.V0);
            }
        }
        c.RA = 0x80016AF8;
        MediEvil_game.func_80046F04(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Advances the counter at +90 by one or two while it is below 500, and splits it into a whole
    /// part and a remainder by 83. It sets or clears the flag bits at +52 and +80 from that whole
    /// part. Each entry's byte at +41 and the level passed to func_800966E8 are then set from how
    /// the entry's index compares with the whole part. It ends by calling func_80096AF4 with the
    /// structure and the object at +144.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016B14(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 0x1F800000;
        c.V0 = 0x800F0000;
        c.A2 = mem.ReadU32(c.V0 - 5768);
        c.V1 = mem.ReadU32(c.A0 + 164);
        c.SP -= 56;
        mem.WriteU32(c.SP + 52, c.RA);
        mem.WriteU32(c.SP + 48, c.FP);
        mem.WriteU32(c.SP + 44, c.S7);
        mem.WriteU32(c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = mem.ReadU32(c.A2 + 16);
        c.S5 = mem.ReadU32(c.V1 + 144);
        // With the global's +16 field at 0, bit 6 of the word at +76 is set on every call, even
        // when the counter is already at 500.
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU32(c.V1 + 76);
            c.V0 |= 0x40;
            mem.WriteU32(c.V1 + 76, c.V0);
        }
        c.A0 = mem.ReadU32(c.A0 + 164);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 90);
        c.V1 = mem.ReadU16(c.A0 + 90);
        // The comparison is signed, so once the counter reaches 500 the rest of the work,
        // including the final call, is skipped.
        c.V0 = ((int)c.V0 < 500) ? 1u : 0u;
        if (c.V0 != 0)
        {
            bool stepByOne = true;
            c.V0 = mem.ReadU32(c.A2 + 16);
            if (c.V0 == 0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.A2 + 12);
                if (c.V0 == 0)
                {
                    // The step is 2 only when the global's +12 and +16 fields are both nonzero.
                    // The +2 is added to the counter value read before this branch, and every
                    // other path adds 1 further down.
                    c.V0 = c.V1 + 2;
                    c.V0 = 0x1F800000;
                }
                else
                {
                    c.V0 = c.V1 + 2;
                    mem.WriteU16(c.A0 + 90, (ushort)c.V0);
                    stepByOne = false;
                }
            }
            if (stepByOne)
            {
                c.V1 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU16(c.V1 + 90);
                c.V0++;
                mem.WriteU16(c.V1 + 90, (ushort)c.V0);
            }
            c.A3 = 0x1F800000;
            c.A1 = mem.ReadU32(c.A3 + 164);
            c.A0 = 0x31590000;
            c.V1 = mem.ReadU16(c.A1 + 90);
            c.A0 |= 0x721F;
            c.V1 <<= 16;
            c.V0 = (uint)((int)c.V1 >> 16);
            // A signed multiply-high, a shift right by 4 and subtraction of the sign bit give the
            // quotient of the counter by 83. This matches the multiplication by 83 built below.
            // For example, a counter of 200 gives S3 = 2.
            long result = (long)(int)c.V0 * (int)c.A0;
            c.LO = (uint)result;
            c.HI = (uint)(result >> 32);
            c.A0 = mem.ReadU32(c.S5);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = mem.ReadU32(c.A0 + 4);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 4);
            c.V0 -= c.V1;
            c.V0 <<= 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.V0 = mem.ReadU32(c.A0 + 8);
            // The comparison is unsigned, so a negative quotient counts as 3 or more. Bits 2 and 3
            // of +52 are cleared and bit 4 of +80 is set only when the quotient is 0, 1 or 2 and
            // the global's +16 field is nonzero. Every other case sets bits 2 and 3 and clears bit
            // 4.
            c.V1 = (c.S3 < 3) ? 1u : 0u;
            c.T1 = mem.ReadU8(c.V0 + 2);
            bool showFlags = true;
            if (c.V1 == 0)
            {
                c.A0 = 0x1F800000;
            }
            else
            {
                c.A0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.A2 + 16);
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU8(c.A1 + 52);
                    c.V0 &= 0xF3;
                    mem.WriteU8(c.A1 + 52, (byte)c.V0);
                    c.V1 = mem.ReadU32(c.A3 + 164);
                    c.V0 = mem.ReadU32(c.V1 + 80);
                    c.V0 |= 0x10;
                    mem.WriteU32(c.V1 + 80, c.V0);
                    showFlags = false;
                }
            }
            if (showFlags)
            {
                c.V1 = mem.ReadU32(c.A0 + 164);
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 |= 0xC;
                mem.WriteU8(c.V1 + 52, (byte)c.V0);
                c.A0 = mem.ReadU32(c.A0 + 164);
                c.V0 = mem.ReadU32(c.A0 + 80);
                c.V1 = 0xFFFFFFEF;
                c.V0 &= c.V1;
                mem.WriteU32(c.A0 + 80, c.V0);
            }
            c.V1 = 0x1F800000;
            // The shifts and adds build S3*83 as ((4*S3+S3)*4+S3)*4-S3. S2 becomes the remainder,
            // so a counter of 200 gives 200-166 = 34.
            c.V0 = (uint)((int)c.S3 << 2);
            c.V0 += c.S3;
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 += c.S3;
            c.V0 = (uint)((int)c.V0 << 2);
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 -= c.S3;
            c.A1 = (uint)(short)mem.ReadU16(c.V1 + 90);
            c.A0 = mem.ReadU32(c.V1 + 12);
            c.S2 = c.A1 - c.V0;
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = 0xC000;
            c.V1 &= 0x7FFF;
            c.V1 += c.V0;
            if ((int)c.S2 > 0)
            {
                c.S7 = (uint)((int)c.V1 >> 8);
            }
            else
            {
                c.S7 = (uint)((int)c.V1 >> 8);
                // A remainder of 0 or less is replaced by 1, so the fraction computed next is
                // never zero.
                c.S2 = 1;
            }
            c.V1 = 0x31590000;
            c.V1 |= 0x721F;
            // The remainder is shifted left 16 and divided by 83 with the same multiply-high
            // method, which gives a 16.16 fraction. For a remainder of 34 this is 2228224/83,
            // about 26846.
            c.V0 = (uint)((int)c.S2 << 16);
            long result2 = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)result2;
            c.HI = (uint)(result2 >> 32);
            c.A1 = mem.ReadU32(c.S5);
            c.V1 = mem.ReadU32(c.A1 + 8);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.S6 = mem.ReadU8(c.V1 + 3);
            c.V1 = mem.ReadU32(c.A1 + 44);
            c.T2 = c.HI;
            c.A0 = (uint)((int)c.T2 >> 4);
            c.S2 = (uint)((int)c.A0 - c.V0);
            c.V0 = c.S6 + 1u;
            c.S0 = 0;
            if (c.V0 != 0)
            {
                // S4 is the high half of the low 32 bits of the byte at +2 times the word at +4,
                // both read from the object at +144. FP is S4 scaled by the fraction, so with S2 =
                // 26846 FP is about 0.41*S4.
                long result3 = (long)(int)c.T1 * (int)c.T0;
                c.LO = (uint)result3;
                c.HI = (uint)(result3 >> 32);
                c.T2 = c.LO;
                c.S4 = c.T2 >> 16;
                long result4 = (long)(int)c.S4 * (int)c.S2;
                c.LO = (uint)result4;
                c.HI = (uint)(result4 >> 32);
                c.S1 = c.V1 + 41;
                c.T2 = c.LO;
                c.FP = c.T2 >> 16;
                do
                {
                    Interrupts.Poll(c, m);
                    // Entries whose index is below the quotient get the full byte S4 and level S7.
                    // The entry whose index equals the quotient gets FP and S7 scaled by the
                    // fraction. Entries above it get level 0, and their byte is zeroed after the
                    // call. With a counter of 200, entries 0 and 1 are full and entry 2 is
                    // partial.
                    c.V0 = (c.S0 < c.S3) ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.A1 = c.S0;
                        mem.WriteU8(c.S1, (byte)c.S4);
                        c.A0 = mem.ReadU32(c.S5);
                        c.A2 = c.S7;
                        c.RA = 0x80016D54;
                        MediEvil_game.func_800966E8(c, m);
                        c.S0++;
                    }
                    else if (c.S0 != c.S3)
                    {
                        c.A1 = c.S0;
                        long result5 = (long)(int)c.S7 * (int)c.S2;
                        c.LO = (uint)result5;
                        c.HI = (uint)(result5 >> 32);
                        c.A0 = mem.ReadU32(c.S5);
                        c.A2 = 0;
                        c.RA = 0x80016D90;
                        MediEvil_game.func_800966E8(c, m);
                        mem.WriteU8(c.S1, 0);
                        c.S0++;
                    }
                    else
                    {
                        long result6 = (long)(int)c.S7 * (int)c.S2;
                        c.LO = (uint)result6;
                        c.HI = (uint)(result6 >> 32);
                        c.A1 = c.S0;
                        mem.WriteU8(c.S1, (byte)c.FP);
                        c.A0 = mem.ReadU32(c.S5);
                        c.T2 = c.LO;
                        c.A2 = c.T2 >> 16;
                        c.RA = 0x80016D7C;
                        MediEvil_game.func_800966E8(c, m);
                        c.S0++;
                    }
                    // The loop covers the count byte at +3 plus one entries, the same range that
                    // func_80016958 used.
                    c.V0 = (uint)(c.S6 + 1);
                    c.V0 = (c.S0 < c.V0) ? 1u : 0u;
                    if (c.V0 == 0)
                        break;
                    c.S1 += 48;
                } while (true);
                c.S1 += 48;
            }
            c.V0 = 0x1F800000;
            c.A0 = mem.ReadU32(c.V0 + 164);
            c.A1 = mem.ReadU32(c.S5);
            c.RA = 0x80016DBC;
            MediEvil_game.func_80096AF4(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 52);
        c.FP = mem.ReadU32(c.SP + 48);
        c.S7 = mem.ReadU32(c.SP + 44);
        c.S6 = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 56;
        return;
    }

    /// <summary>
    /// Calls func_80048DB8 with pointers into the structure and the object at +144. When that
    /// returns nonzero, it calls func_80046D74(4, 1) and returns 0. Otherwise it advances three
    /// phase words, clamps and decays an amplitude, and writes a pair of table-driven 16-bit values
    /// into each entry. It then calls func_80096848 with the object, 5 and the structure address
    /// plus 16, and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016DEC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 32;
        c.V0 = 0x1F800000;
        c.A3 = mem.ReadU32(c.V0 + 164);
        c.A0 = 0;
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.A2 = c.A3 + 16;
        c.S0 = mem.ReadU32(c.A3 + 144);
        c.A3 = c.A3 + 36;
        c.A1 = c.S0 + 4;
        c.RA = 0x80016E1C;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0)
        {
            c.A0 = 4;
        }
        else
        {
            c.A0 = 4;
            c.A1 = 1;
            c.RA = 0x80016E2C;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 32;
            return;
        }
        // The phase words at +40, +44 and +52 advance by 7, 13 and 3 on each call, and they wrap
        // only through the masks applied in the loop.
        c.V0 = mem.ReadU32(c.S0 + 40);
        c.V1 = mem.ReadU32(c.S0 + 44);
        c.A3 = c.V0 + 7;
        c.A1 = c.V1 + 13;
        c.V1 = mem.ReadU32(c.S0 + 52);
        c.V0 = mem.ReadU32(c.S0 + 48);
        mem.WriteU32(c.S0 + 40, c.A3);
        mem.WriteU32(c.S0 + 44, c.A1);
        c.A0 = c.V1 + 3;
        // The amplitude at +48 is an unsigned word and is clamped to 511. While it is 128 or more
        // it drops by 3 per call, so a value of 511 falls to 508 on the same call.
        c.V0 = (c.V0 < 512) ? 1u : 0u;
        if (c.V0 != 0)
        {
            mem.WriteU32(c.S0 + 52, c.A0);
        }
        else
        {
            mem.WriteU32(c.S0 + 52, c.A0);
            c.V0 = 511;
            mem.WriteU32(c.S0 + 48, c.V0);
        }
        c.V1 = mem.ReadU32(c.S0 + 48);
        c.V0 = (c.V1 < 128) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = c.V1 - 3;
        }
        else
        {
            c.V0 = c.V1 - 3;
            mem.WriteU32(c.S0 + 48, c.V0);
        }
        c.V1 = mem.ReadU32(c.S0);
        c.V0 = mem.ReadU32(c.V1 + 8);
        c.A2 = mem.ReadU32(c.S0 + 48);
        c.T8 = mem.ReadU8(c.V0 + 3);
        c.V1 = mem.ReadU32(c.V1 + 44);
        c.T1 = 0;
        // The loop runs once per entry, where the count is the byte at +3. A count of zero writes
        // nothing. T0 points 36 bytes into the first 48-byte entry.
        if (c.T8 != 0)
        {
            c.V0 = 0x800E0000;
            c.T4 = c.V0 + 4576;
            c.T0 = c.V1 + 36;
            c.V1 = c.A1;
            c.T3 = c.A3;
            c.T2 = c.V1;
            c.T7 = c.A0;
            c.T6 = c.T2;
            c.T5 = c.T3;
            do
            {
                Interrupts.Poll(c, m);
                // The weight A1 is the smaller of the entry index and half the count. With a count
                // of 6, the indices 0 to 5 get weights 0, 1, 2, 3, 3, 3.
                c.A1 = c.T8 >> 1;
                c.V0 = (c.T1 < c.A1) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = c.T5 & 0xFFF;
                }
                else
                {
                    // Each lookup reads a signed halfword from a table at 0x800E11E0 whose slots
                    // are 4 bytes apart and indexed 0 to 4095. A mask of (v<<4)&0x3FF0 selects
                    // slot (4v)&0xFFF, and a mask of (v<<5)&0x3FE0 selects slot (8v)&0xFFF.
                    c.V0 = c.T5 & 0xFFF;
                    c.A1 = c.T1;
                }
                c.V0 <<= 2;
                c.V0 += c.T4;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                long mul1 = (long)(int)c.V0 * (int)c.A2;
                c.LO = (uint)mul1;
                c.HI = (uint)(mul1 >> 32);
                c.V0 = c.T6 << 4;
                c.V0 &= 0x3FF0;
                c.V0 += c.T4;
                c.A3 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                long mul2 = (long)(int)c.V0 * (int)c.A2;
                c.LO = (uint)mul2;
                c.HI = (uint)(mul2 >> 32);
                c.V0 = c.T7 << 5;
                c.V0 &= 0x3FE0;
                c.V0 += c.T4;
                c.A0 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                long mul3 = (long)(int)c.V0 * (int)c.A2;
                c.LO = (uint)mul3;
                c.HI = (uint)(mul3 >> 32);
                c.S1 = c.LO;
                c.V0 = c.A0 >> 16;
                long mul4 = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)mul4;
                c.HI = (uint)(mul4 >> 32);
                c.A0 = c.LO;
                c.V0 = c.S1 >> 17;
                long mul5 = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)mul5;
                c.HI = (uint)(mul5 >> 32);
                // The first stored value takes the slot from the +40 phase scaled by amplitude and
                // shifted 13. To that it adds the weight times the slot from four times the +44
                // phase shifted 16, and the weight times the slot from eight times the +52 phase
                // shifted 17. The sum is truncated to 16 bits at entry offset 32.
                c.V0 = c.A3 >> 13;
                c.V0 += c.A0;
                c.S1 = c.LO;
                c.V0 += c.S1;
                mem.WriteU16(c.T0 - 4, (ushort)c.V0);
                c.V0 = c.T2 & 0xFFF;
                c.V0 <<= 2;
                c.V0 += c.T4;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                long mul6 = (long)(int)c.V0 * (int)c.A2;
                c.LO = (uint)mul6;
                c.HI = (uint)(mul6 >> 32);
                c.V0 = c.T3 << 5;
                c.V0 &= 0x3FE0;
                c.V0 += c.T4;
                c.A3 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                long mul7 = (long)(int)c.V0 * (int)c.A2;
                c.LO = (uint)mul7;
                c.HI = (uint)(mul7 >> 32);
                c.V0 = c.V1 << 5;
                c.V0 &= 0x3FE0;
                c.V0 += c.T4;
                c.A0 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                long mul8 = (long)(int)c.V0 * (int)c.A2;
                c.LO = (uint)mul8;
                c.HI = (uint)(mul8 >> 32);
                c.S1 = c.LO;
                c.V0 = c.A0 >> 16;
                long mul9 = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)mul9;
                c.HI = (uint)(mul9 >> 32);
                c.A0 = c.LO;
                c.V0 = c.S1 >> 15;
                long mul10 = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)mul10;
                c.HI = (uint)(mul10 >> 32);
                // Between entries, T5 and T2 move 1024 slots, T3 moves 256 slots, and T6, T7 and
                // V1 each move 32 slots. Each entry therefore samples the table at a different
                // point.
                c.T5 += 1024;
                c.T1++;
                c.T6 += 8;
                c.T7 += 4;
                c.T2 += 1024;
                c.T3 += 32;
                c.V1 += 4;
                mem.WriteU16(c.T0, (ushort)0);
                // The second value combines the +44 phase shifted 12 with weighted terms from
                // eight times the +40 phase and eight times the +44 phase. It is stored at entry
                // offset 34, and offset 36 is zeroed.
                c.V0 = c.A3 >> 12;
                c.V0 += c.A0;
                c.S1 = c.LO;
                c.V0 += c.S1;
                mem.WriteU16(c.T0 - 2, (ushort)c.V0);
                c.V0 = (c.T1 < c.T8) ? 1u : 0u;
                if (c.V0 == 0)
                    break;
                c.T0 += 48;
            } while (true);
            c.T0 += 48;
        }
        c.A1 = 5;
        c.V0 = 0x1F800000;
        c.A2 = mem.ReadU32(c.V0 + 164);
        c.A0 = mem.ReadU32(c.S0);
        c.A2 = c.A2 + 16;
        c.RA = 0x80017024;
        MediEvil_game.func_80096848(c, m);
        c.V0 = 0;
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
    }
}
