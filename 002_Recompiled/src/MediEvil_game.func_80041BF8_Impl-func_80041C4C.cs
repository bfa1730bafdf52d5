/*
 * Walks two linked lists of records and updates flags on each record by distance. The lists start
 * at head+4, follow each record's word at +4, and end when the next link equals the head at
 * 0x800EE7EC or 0x800EE884. A record is processed when its 0x10000 bit in word 0x48 matches bit 0
 * of the word at 0x800EEE1C. For such a record, S0 is its squared distance to the point at
 * 0x800EE91C minus a per-record value. S0 is compared with two limits, S2 and S5, read through the
 * pointer at 0x800EE930; the result sets or clears bits in word 0x50 and byte 0x33 and can trigger
 * follow-up calls. The word at 0x1F8000A4 is a shared cursor holding the current record, which
 * callees read, and func_80041C4C runs one pass of the first list's body but exits through other
 * routines.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Works only on the emulated registers in c, so all inputs (V0, V1, S0–S2, GP, SP) must be set
    /// by the caller before entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041BF8_Impl(CpuContext c, IMemory m)
    {
        // The cast throws if m is not a PSMemory.
        PSMemory memory = (PSMemory)m;
        // The two incoming registers decide whether the word at GP+0x550 is zeroed and
        // func_800420E4 runs before the walk; when they differ, that step is skipped.
        if (c.V1 != c.V0)
        {
            c.V1 = 0x800F0000;
        }
        else
        {
            c.V1 = 0x800F0000;
            // sw          $zero, 0x550(
            memory.WriteU32(c.GP + 0x550, 0);
            // jal         func_800420E4
            c.RA = 0x80041C0C;
            // V1 is reloaded right after this call, so nothing the callee leaves in V1 reaches the
            // code below.
            func_800420E4(c, m);
            c.V1 = 0x800F0000;
        }
        c.V0 = 0x800F0000;
        // V0 is now the first list's head, 0x800EE7EC; its word at +4 is the first record and is
        // also the end marker for the loop.
        c.V0 = c.V0 - 0x1814;
        // lw          $v1, -0x16d0(
        c.V1 = memory.ReadU32(c.V1 - 0x16D0);
        // lw          $a0, 4(
        c.A0 = memory.ReadU32(c.V0 + 4);
        // The incoming S0, S1 and S2 are parked at GP+0x530..0x538 because S0, S1 and S2 are
        // reused as scratch below and are only reloaded from the stack at the end.
        memory.WriteU32(c.GP + 0x534, c.S2);
        // lw          $s5, 4(
        c.S5 = memory.ReadU32(c.V1 + 4);
        // lw          $s2, 0(
        c.S2 = memory.ReadU32(c.V1);
        // S5 (outer limit) and S2 (inner limit) were just read from offsets 4 and 0 of the
        // structure whose address is stored at 0x800EE930.
        memory.WriteU32(c.GP + 0x530, c.S1);
        // The cursor at 0x1F8000A4 is seeded with the first record before the emptiness test, so
        // it holds the head itself when the list is empty.
        memory.WriteU32(c.GP + 0x538, c.S0);
        // lui         $at, 0x1F80
        c.At = 0x1F800000;
        // sw          $a0, 0xA4(
        memory.WriteU32(c.At + 0xA4, c.A0);

        // An empty list has head+4 pointing back at the head, so the loop is skipped entirely.
        if (c.A0 == c.V0)
        {
            c.V0 = 0x800F0000;
        }
        else
        {
            c.V0 = 0x800F0000;
            // S3 points at three consecutive words at 0x800EE91C, used as the x, y, z reference
            // point in the distance sum.
            c.S3 = c.V0 - 0x16E4;
            // lui         $a0, (0x10000 >> 16)
            c.A0 = 0x10000;

            // Each pass handles the record in the cursor and exits only when the next link equals
            // the head; a list that never links back would keep this loop running.
            while (true)
            {
                // Pending interrupts are serviced once per record, so long lists still let them
                // run.
                Interrupts.Poll(c, m);
                c.V0 = 0x800F0000;
                c.V0 = memory.ReadU32(c.V0 - 0x11E4);
                c.A1 = 0x1F800000;
                c.A1 = memory.ReadU32(c.A1 + 0xA4);
                // andi        $v0, $v0, 1
                c.V0 = c.V0 & 1;
                // Bit 0 of the word at 0x800EEE1C is moved to bit 16 so it can be compared with
                // the record's 0x10000 flag.
                c.V0 = c.V0 << 16;
                // S1 takes the next link now, before any callee can change the cursor, and is
                // stored back to the cursor at the end of the pass.
                c.V1 = memory.ReadU32(c.A1 + 0x48);
                // lw          $s1, 4(
                c.S1 = memory.ReadU32(c.A1 + 0x4);
                c.V1 = c.V1 & c.A0;
                // A record whose 0x10000 bit differs from the global bit is skipped, but it still
                // gets the end-of-pass cleanup below.
                if (c.V1 == c.V0)
                {
                    // lbu         $v0, 0x33(
                    c.V0 = memory.ReadU8(c.A1 + 0x33);
                    // andi        $v0, $v0, 8
                    c.V0 = c.V0 & 8;
                    // Bit 8 of byte 0x33 also skips all distance work for the record.
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x800F0000;
                    }
                    else
                    {
                        c.V0 = 0x800F0000;
                        // lw          $v1, 0x24(
                        c.V1 = memory.ReadU32(c.A1 + 0x24);
                        c.V0 = memory.ReadU32(c.V0 - 0x16E4);
                        // subu        $v0, $v1, $v0
                        c.V0 = (uint)((int)c.V1 - (int)c.V0);
                        // mult        $v0, $v0
                        {
                            // Only LO (the low 32 bits of the product) is kept below, so squares
                            // and sums wrap modulo 2^32; a 70000 difference gives 4.9e9, which
                            // does not fit.
                            long result = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)result; c.HI = (uint)(result >> 32);
                        }
                        c.V1 = memory.ReadU32(c.A1 + 0x28);
                        c.V0 = memory.ReadU32(c.S3 + 0x4);
                        // mflo        $a2
                        c.A2 = c.LO;
                        // subu        $v1, $v1, $v0
                        c.V1 = (uint)((int)c.V1 - (int)c.V0);
                        // mult        $v1, $v1
                        {
                            long result = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)result; c.HI = (uint)(result >> 32);
                        }
                        c.V0 = memory.ReadU32(c.S3 + 0x8);
                        c.V1 = memory.ReadU32(c.A1 + 0x2C);
                        // mflo        $a0
                        c.A0 = c.LO;
                        // subu        $v1, $v1, $v0
                        c.V1 = (uint)((int)c.V1 - (int)c.V0);
                        // mult        $v1, $v1
                        {
                            long result = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)result; c.HI = (uint)(result >> 32);
                        }
                        // lw          $v1, 8(
                        c.V1 = memory.ReadU32(c.A1 + 0x8);
                        // addu        $v0, $a2, $a0
                        c.V0 = c.A2 + c.A0;
                        // The value subtracted from the sum comes from offset 0x54 of the
                        // structure pointed to by the record's word at +8; e.g. dx=3, dy=4, dz=0
                        // and a value of 9 gives S0 = 25 - 9 = 16.
                        c.V1 = memory.ReadU32(c.V1 + 0x54);
                        // mflo        $a3
                        c.A3 = c.LO;
                        // addu        $v0, $v0, $a3
                        c.V0 = c.V0 + c.A3;
                        // subu        $s0, $v0, $v1
                        c.S0 = c.V0 - c.V1;
                        // lb          $v0, 0x35(
                        c.V0 = (uint)(sbyte)memory.ReadU8(c.A1 + 0x35);
                        // lbu         $v1, 0x35(
                        c.V1 = memory.ReadU8(c.A1 + 0x35);
                        // A signed read of byte 0x35 tests it for zero; a nonzero count is
                        // decremented and written back as a byte.
                        if (c.V0 == 0)
                        {
                            // addiu       $v0, $v1, -1
                            c.V0 = c.V1 - 1;
                        }
                        else
                        {
                            // addiu       $v0, $v1, -1
                            c.V0 = c.V1 - 1;
                            // sb          $v0, 0x35(
                            memory.WriteU8(c.A1 + 0x35, (byte)c.V0);
                            // The shift keeps only the low 8 bits of the new count, so the test is
                            // on the stored byte: count 3 becomes 2 and S0 = S2; count 1 becomes 0
                            // and S0 = 0. Either way the computed distance is replaced while the
                            // count is running.
                            c.V0 = c.V0 << 24;
                            if (c.V0 == 0)
                            {
                                // add         $s0, $zero, $zero
                                c.S0 = 0;
                            }
                            else
                            {
                                // add         $s0, $zero, $zero
                                c.S0 = 0;
                                // add         $s0, $zero, $s2
                                c.S0 = c.S2;
                            }
                        }

                        // The mask 0x9FFFFFFF clears bits 0x60000000 of word 0x50 for every
                        // processed record, before either distance branch may set them again.
                        c.V0 = 0x9FFF0000;
                        c.A0 = 0x1F800000;
                        // lw          $a0, 0xA4(
                        c.A0 = memory.ReadU32(c.A0 + 0xA4);
                        // ori         $v0, $v0, 0xFFFF
                        c.V0 = c.V0 | 0xFFFF;
                        // lw          $v1, 0x50(
                        c.V1 = memory.ReadU32(c.A0 + 0x50);
                        // lbu         $a1, 0x33(
                        c.A1 = memory.ReadU8(c.A0 + 0x33);

                        c.V1 = c.V1 & c.V0;
                        c.V0 = c.A1 & 0x10;

                        if (c.V0 == 0)
                        {
                            memory.WriteU32(c.A0 + 0x50u, c.V1);
                        }
                        else
                        {
                            // sw          $v1, 0x50(
                            memory.WriteU32(c.A0 + 0x50u, c.V1);
                            // lw          $v0, 0x44(
                            c.V0 = memory.ReadU32(c.A0 + 0x44);
                            // keepFlag stays true only when word 0x44 is non-null and the halfword
                            // it points to has bit 0x8000 clear. A null pointer or a set bit
                            // clears bit 0x10 of byte 0x33.
                            bool keepFlag = false;

                            if (c.V0 != 0)
                            {
                                // lhu         $v0, 0(
                                c.V0 = memory.ReadU16(c.V0 + 0);
                                // andi        $v0, $v0, 0x8000
                                c.V0 = c.V0 & 0x8000;
                                // The slt result on the next line is overwritten right after this
                                // block, so it has no effect.
                                keepFlag = c.V0 == 0;
                                // slt         $v0, $s5, $s0
                                c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                            }

                            if (!keepFlag)
                            {
                                // andi        $v0, $a1, 0xEF
                                c.V0 = c.A1 & 0xEF;
                                // sb          $v0, 0x33(
                                memory.WriteU8(c.A0 + 0x33, (byte)c.V0);
                            }
                        }

                        // slt         $v0, $s5, $s0
                        c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                        // Signed test: S0 up to S5 takes the near branch; anything larger takes
                        // the far branch at the else.
                        if (c.V0 == 0)
                        {
                            // lui         $a1, (0x20000 >> 16)
                            c.A1 = 0x20000;

                            // slt         $v0, $s0, $s2
                            c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
                            bool updateFlags = true;
                            // Below the inner limit S2, the record either takes the call sequence
                            // or is left without a flag update; at or above S2 it only gets the
                            // flag update.
                            if (c.V0 != 0)
                            {
                                c.A0 = 0x1F800000;
                                // lw          $a0, 0xA4(
                                c.A0 = memory.ReadU32(c.A0 + 0xA4);
                                // lw          $v0, 0x48(
                                c.V0 = memory.ReadU32(c.A0 + 0x48);
                                // andi        $v0, $v0, 8
                                c.V0 = c.V0 & 8;
                                // Bit 8 of word 0x48 blocks both the calls and the 0x20000000
                                // flag.
                                if (c.V0 != 0)
                                {
                                    updateFlags = false;
                                }
                                else
                                {
                                    // lbu         $v0, 0x33(
                                    c.V0 = memory.ReadU8(c.A0 + 0x33);
                                    // andi        $v0, $v0, 0x10
                                    c.V0 = c.V0 & 0x10;
                                    // Calls run only when bit 0x10 of byte 0x33 is clear; with it
                                    // set, control falls to the flag update instead. With the
                                    // countdown from byte 0x35, count 1→0 sets S0 = 0 and reaches
                                    // here if S2 is positive.
                                    if (c.V0 == 0)
                                    {
                                        // jal         func_800429A0
                                        c.RA = 0x80041DF0;
                                        // Each callee gets the current record in A0, re-read from
                                        // the cursor before each call, and func_800428B0 also gets
                                        // A1 = 1.
                                        func_800429A0(c, m);
                                        c.A0 = 0x1F800000;
                                        // lw          $a0, 0xA4(
                                        c.A0 = memory.ReadU32(c.A0 + 0xA4);
                                        // addiu       $a1, $zero, 1
                                        c.A1 = 0 + 1;
                                        // jal         func_800428B0
                                        c.RA = 0x80041E00;
                                        func_800428B0(c, m);
                                        c.A0 = (0x1F800000);
                                        // lw          $a0, 0xA4(
                                        c.A0 = memory.ReadU32(c.A0 + 0xA4);
                                        // jal         func_800439A4
                                        c.RA = 0x80041E10;
                                        func_800439A4(c, m);
                                        updateFlags = false;
                                    }
                                }
                            }
                            else
                            {
                                // A0 must hold the record for the shared flag update below.
                                c.A0 = 0x1F800000;
                                // lw          $a0, 0xA4(
                                c.A0 = memory.ReadU32(c.A0 + 0xA4);
                            }

                            if (updateFlags)
                            {
                                // lw          $v0, 0x48(
                                c.V0 = memory.ReadU32(c.A0 + 0x48);
                                // andi        $v0, $v0, 8
                                c.V0 = c.V0 & 8;
                                // Word 0x50 gains bit 0x20000000 only when bit 8 of word 0x48 is
                                // clear.
                                if (c.V0 != 0)
                                {
                                    // lui         $v1, (0x20000000 >> 16)
                                    c.V1 = 0x20000000;
                                }
                                else
                                {
                                    // lui         $v1, (0x20000000 >> 16)
                                    c.V1 = 0x20000000;
                                    // lw          $v0, 0x50(
                                    c.V0 = memory.ReadU32(c.A0 + 0x50);
                                    // or          $v0, $v0, $v1
                                    c.V0 = c.V0 | c.V1;
                                    // sw          $v0, 0x50(
                                    memory.WriteU32(c.A0 + 0x50, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // lui         $a1, (0x20000 >> 16)
                            c.A1 = 0x20000;
                            // ori         $a1, $a1, 0x40
                            c.A1 = c.A1 | 0x40;
                            // Far branch: word 0x50 gets bits 0x60000000 set on both paths below.
                            c.A2 = 0x1F800000;
                            // lw          $a2, 0xA4(
                            c.A2 = memory.ReadU32(c.A2 + 0xA4);
                            // lui         $a0, 0x6000
                            c.A0 = 0x6000_0000;
                            // lw          $v0, 0x50(
                            c.V0 = memory.ReadU32(c.A2 + 0x50);
                            // lw          $v1, 0x4c(
                            c.V1 = memory.ReadU32(c.A2 + 0x4C);

                            c.V0 = c.V0 | c.A0;
                            c.V1 = c.V1 & c.A1;

                            // func_80042A34 is called with the record and A1 = 0xFFFFFFFD only
                            // when word 0x4C has neither bit 0x20000 nor bit 0x40 set.
                            if (c.V1 != 0)
                            {
                                memory.WriteU32(c.A2 + 80, c.V0);
                            }
                            else
                            {
                                memory.WriteU32(c.A2 + 80, c.V0);
                                // add         $a0, $zero, $a2
                                c.A0 = c.A2;
                                c.A1 = 0xFFFFFFFD;
                                // jal         func_80042A34
                                c.RA = 0x80041DA0;
                                func_80042A34(c, m);
                            }
                        }
                    }
                }

                // The record is re-read from the cursor because A0/A1 were reused along the way;
                // the read comes before the cursor is overwritten with S1.
                c.V1 = 0x1F800000;
                // lw          $v1, 0xA4(
                c.V1 = memory.ReadU32(c.V1 + 0xA4);
                c.A0 = 0xFFFD0000;
                // lw          $v0, 0x4c(
                c.V0 = memory.ReadU32(c.V1 + 0x4C);
                // ori         $a0, $a0, 0xFFFF
                c.A0 = c.A0 | 0xFFFF;
                // lui         $at, 0x1F80
                c.At = 0x1F800000;
                // sw          $s1, 0xA4(
                memory.WriteU32(c.At + 0xA4, c.S1);

                // Mask 0xFFFDFFFF clears bit 0x20000 of word 0x4C on every record visited, matched
                // or not.
                c.V0 = c.V0 & c.A0;
                // sw          $v0, 0x4c(
                memory.WriteU32(c.V1 + 0x4C, c.V0);
                c.V0 = 0x800F0000;

                c.V0 = c.V0 - 0x1814;

                // The loop ends once the cursor has been moved back onto the head, so the head
                // itself is never processed as a record.
                if (c.S1 == c.V0)
                {
                    break;
                }

                c.A0 = 0x10000;
            }
            c.A0 = 0x10000;
        }

        c.V0 = 0x800F0000;
        // V0 is now the second list's head at 0x800EE884, and its link at +4 seeds the cursor
        // exactly as for the first list.
        c.V0 = c.V0 - 0x177C;
        // lw          $v1, 4(
        c.V1 = memory.ReadU32(c.V0 + 4);
        // lui         $at, 0x1F80
        c.At = 0x1F800000;
        // sw          $v1, 0xA4(
        memory.WriteU32(c.At + 0xA4, c.V1);
        // Empty second list: head+4 equals the head, so the loop is skipped and only the register
        // restore runs.
        if (c.V1 == c.V0)
        {
            // lui         $s4, (0x10000 >> 16)
            c.S4 = 0x10000;
        }
        else
        {
            // lui         $s4, (0x10000 >> 16)
            c.S4 = 0x10000;
            // S3 is set again to the same reference point; S4 holds the 0x10000 flag mask for the
            // whole loop.
            c.V0 = 0x800F0000;
            c.S3 = c.V0 - 0x16E4;
            c.V0 = 0x800F0000;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.V0 - 0x11E4);
                c.A2 = 0x1F800000;
                // lw          $a2, 0xA4(
                c.A2 = memory.ReadU32(c.A2 + 0xA4);
                // andi        $v0, $v0, 1
                c.V0 = c.V0 & 1;
                c.V0 = c.V0 << 16;
                c.V1 = memory.ReadU32(c.A2 + 0x48);
                // lw          $s1, 4(
                c.S1 = memory.ReadU32(c.A2 + 4);
                c.V1 = c.V1 & c.S4;
                // Same record filter as the first list: global bit 0 against bit 0x10000 of word
                // 0x48, then bit 8 of byte 0x33.
                if (c.V1 == c.V0)
                {
                    // lbu         $v0, 0x33(
                    c.V0 = memory.ReadU8(c.A2 + 51);
                    // andi        $v0, $v0, 8
                    c.V0 = c.V0 & 8;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x800F0000;
                    }
                    else
                    {
                        c.V0 = 0x800F0000;
                        // lw          $v1, 0x24(
                        c.V1 = memory.ReadU32(c.A2 + 0x24);
                        c.V0 = memory.ReadU32(c.V0 - 0x16E4);
                        // subu        $v0, $v1, $v0
                        c.V0 = (uint)((int)c.V1 - (int)c.V0);
                        // mult        $v0, $v0
                        {
                            // Same wrapping squared-distance sum as in the first loop, but with no
                            // countdown on byte 0x35.
                            long result = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)result; c.HI = (uint)(result >> 32);
                        }
                        c.V1 = memory.ReadU32(c.A2 + 40);
                        c.V0 = memory.ReadU32(c.S3 + 4);
                        // mflo        $t0
                        c.T0 = c.LO;
                        // subu        $v1, $v1, $v0
                        c.V1 = (uint)((int)c.V1 - (int)c.V0);
                        // mult        $v1, $v1
                        {
                            long result = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)result; c.HI = (uint)(result >> 32);
                        }
                        c.V0 = memory.ReadU32(c.S3 + 8);
                        c.V1 = memory.ReadU32(c.A2 + 44);
                        // mflo        $a3
                        c.A3 = c.LO;
                        // subu        $v1, $v1, $v0
                        c.V1 = (uint)((int)c.V1 - (int)c.V0);
                        // mult        $v1, $v1
                        {
                            long result = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)result; c.HI = (uint)(result >> 32);
                        }
                        // The 0x9FFFFFFF mask is applied to word 0x50 here too, and the masked
                        // value is tested for bit 0x20000 before being stored.
                        c.A0 = 0x9FFF0000;
                        // lw          $v0, 8(
                        c.V0 = memory.ReadU32(c.A2 + 8);
                        c.A0 = c.A0 | 0xFFFF;
                        // lw          $a1, 0x54(
                        c.A1 = memory.ReadU32(c.V0 + 84);
                        // lw          $v1, 0x50(
                        c.V1 = memory.ReadU32(c.A2 + 80);
                        // addu        $v0, $t0, $a3
                        c.V0 = c.T0 + c.A3;
                        // and         $v1, $v1, $a0
                        c.V1 = c.V1 & c.A0;
                        // mflo        $t2
                        c.T2 = c.LO;
                        // addu        $v0, $v0, $t2
                        c.V0 = c.V0 + c.T2;
                        // subu        $s0, $v0, $a1
                        c.S0 = c.V0 - c.A1;
                        // lui         $v0, (0x20000 >> 16)
                        c.V0 = 0x20000;
                        // and         $v0, $v1, $v0
                        c.V0 = c.V1 & c.V0;
                        if (c.V0 == 0)
                        {
                            // sw          $v1, 0x50(
                            memory.WriteU32(c.A2 + 80, c.V1);
                        }
                        else
                        {
                            // sw          $v1, 0x50(
                            memory.WriteU32(c.A2 + 80, c.V1);
                            // and         $v0, $v1, $s4
                            c.V0 = c.V1 & c.S4;
                            // When word 0x50 has bit 0x20000 set but bit 0x10000 clear,
                            // func_8005C20C gets the address of the record's position
                            // (record+0x24), and its V0 result is stored in word 0x44.
                            if (c.V0 == 0)
                            {
                                // addiu       $a0, $a2, 0x24
                                c.A0 = c.A2 + 0x24;
                                // jal         func_8005C20C
                                c.RA = 0x80041F70;
                                func_8005C20C(c, m);
                                c.V1 = 0x1F800000;
                                // lw          $v1, 0xA4(
                                c.V1 = memory.ReadU32(c.V1 + 0xA4);
                                // sw          $v0, 0x44(
                                memory.WriteU32(c.V1 + 68, c.V0);
                            }

                            c.V1 = 0x1F800000;
                            // lw          $v1, 0xA4(
                            c.V1 = memory.ReadU32(c.V1 + 0xA4);
                            // lw          $v0, 0x44(
                            c.V0 = memory.ReadU32(c.V1 + 68);

                            // If word 0x44 is non-null and its halfword has bit 0x8000 clear, bit
                            // 0x10 of byte 0x33 is set and S0 becomes S2+1. That forces S2 < S0
                            // below, and the near branch when S2+1 ≤ S5.
                            if (c.V0 != 0)
                            {
                                // lhu         $v0, 0(
                                c.V0 = memory.ReadU16(c.V0 + 0);
                                // andi        $v0, $v0, 0x8000
                                c.V0 = c.V0 & 0x8000;
                                if (c.V0 != 0)
                                {
                                    // slt         $v0, $s5, $s0
                                    c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                                }
                                else
                                {
                                    // slt         $v0, $s5, $s0
                                    c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                                    // lbu         $v0, 0x33(
                                    c.V0 = memory.ReadU8(c.V1 + 0x33);
                                    // addiu       $s0, $s2, 1
                                    c.S0 = c.S2 + 1;
                                    // ori         $v0, $v0, 0x10
                                    c.V0 = c.V0 | 0x10;
                                    // sb          $v0, 0x33(
                                    memory.WriteU8(c.V1 + 0x33, (byte)c.V0);
                                }
                            }
                        }

                        // slt         $v0, $s5, $s0
                        c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                        // Near branch as in the first list, but the work happens only above the
                        // inner limit (S2 < S0); at or below S2 nothing is changed.
                        if (c.V0 == 0)
                        {
                            // lui         $a1, (0x20000 >> 16)
                            c.A1 = 0x20000;

                            // slt         $v0, $s2, $s0
                            c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.A0 = 0x1F800000;
                                // lw          $a0, 0xA4(
                                c.A0 = memory.ReadU32(c.A0 + 0xA4);
                                // lb          $v0, 0x36(
                                c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 0x36);
                                // slti        $v0, $v0, -1
                                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);

                                // A signed byte 0x36 below -1 (e.g. -2) blocks the update; -1 and
                                // above allow it.
                                if (c.V0 != 0)
                                {
                                    // lui         $v1, (0x20000000 >> 16)
                                    c.V1 = 0x20000000;
                                }
                                else
                                {
                                    // lui         $v1, (0x20000000 >> 16)
                                    c.V1 = 0x20000000;
                                    // lw          $v0, 0x50(
                                    c.V0 = memory.ReadU32(c.A0 + 0x50);
                                    // or          $v0, $v0, $v1
                                    c.V0 = c.V0 | c.V1;
                                    // sw          $v0, 0x50(
                                    memory.WriteU32(c.A0 + 0x50, c.V0);
                                    // andi        $v0, $v0, 0x1000
                                    c.V0 = c.V0 & 0x1000;
                                    // The calls need bit 0x1000 clear in the just-updated word
                                    // 0x50 and bit 0x20000 clear in word 0x4C.
                                    if (c.V0 != 0)
                                    {
                                        // lui         $v1, (0x20000 >> 16)
                                        c.V1 = 0x20000;
                                    }
                                    else
                                    {
                                        // lui         $v1, (0x20000 >> 16)
                                        c.V1 = 0x20000;
                                        // lw          $v0, 0x4c(
                                        c.V0 = memory.ReadU32(c.A0 + 0x4C);
                                        // and         $v0, $v0, $v1
                                        c.V0 = c.V0 & c.V1;
                                        if (c.V0 == 0)
                                        {
                                            // jal         func_800429A0
                                            c.RA = 0x8004206C;
                                            func_800429A0(c, m);
                                            c.A0 = 0x1F800000;
                                            // lw          $a0, 0xA4(
                                            c.A0 = memory.ReadU32(c.A0 + 0xA4);
                                            // add         $a1, $zero, $zero
                                            c.A1 = 0;
                                            // jal         func_800428B0
                                            c.RA = 0x8004207C;
                                            // Unlike the first list, func_800428B0 gets A1 = 0
                                            // here and func_80043A98 is called instead of
                                            // func_800439A4.
                                            func_800428B0(c, m);
                                            c.A0 = 0x1F800000;
                                            // lw          $a0, 0xA4(
                                            c.A0 = memory.ReadU32(c.A0 + 0xA4);
                                            // jal         func_80043A98
                                            c.RA = 0x8004208C;
                                            func_80043A98(c, m);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // lui         $a1, (0x20000 >> 16)
                            c.A1 = 0x20000;
                            // ori         $a1, $a1, 0x40
                            c.A1 = c.A1 | 0x40;
                            // Far branch identical to the first list's: set bits 0x60000000 in
                            // word 0x50, and call func_80042A34 only if word 0x4C lacks both
                            // 0x20000 and 0x40.
                            c.A2 = 0x1F800000;
                            // lw          $a2, 0xA4(
                            c.A2 = memory.ReadU32(c.A2 + 0xA4);
                            // lui         $a0, 0x6000
                            c.A0 = 0x6000_0000;
                            // lw          $v0, 0x50(
                            c.V0 = memory.ReadU32(c.A2 + 0x50);
                            // lw          $v1, 0x4c(
                            c.V1 = memory.ReadU32(c.A2 + 0x4C);

                            c.V0 = c.V0 | c.A0;
                            c.V1 = c.V1 & c.A1;

                            if (c.V1 != 0)
                            {
                                memory.WriteU32(c.A2 + 80, c.V0);
                            }
                            else
                            {
                                memory.WriteU32(c.A2 + 80, c.V0);
                                // add         $a0, $zero, $a2
                                c.A0 = c.A2;
                                c.A1 = 0xFFFFFFFD;
                                // jal         func_80042A34
                                c.RA = 0x80042000;
                                func_80042A34(c, m);
                            }
                        }
                    }
                }

                // End-of-pass cleanup matches the first loop: clear bit 0x20000 of word 0x4C, then
                // advance the cursor to S1.
                c.V1 = 0x1F800000;
                // lw          $v1, 0xA4(
                c.V1 = memory.ReadU32(c.V1 + 0xA4);
                c.A0 = 0xFFFD0000;
                // lw          $v0, 0x4c(
                c.V0 = memory.ReadU32(c.V1 + 0x4C);

                c.A0 = c.A0 | 0xFFFF;
                c.At = 0x1F800000;
                // sw          $s1, 0xA4(
                memory.WriteU32(c.At + 0xA4, c.S1);

                c.V0 = c.V0 & c.A0;
                // sw          $v0, 0x4c(
                memory.WriteU32(c.V1 + 0x4C, c.V0);
                c.V0 = 0x800F0000;
                c.V0 = c.V0 - 0x177C;
                // The end test compares against the second head, 0x800EE884, not the first.
                if (c.S1 == c.V0)
                {
                    break;
                }

                c.V0 = 0x800F0000;
            }
            // Reloads RA and S0–S5 from SP+0x10..0x28 and pops 0x30 bytes. Nothing here writes
            // those slots, so the frame must hold the saved values on entry.
            c.V0 = 0x800F0000;
        }

        // lw          $ra, 0x28(
        c.RA = memory.ReadU32(c.SP + 0x28);
        // lw          $s5, 0x24(
        c.S5 = memory.ReadU32(c.SP + 0x24);
        // lw          $s4, 0x20(
        c.S4 = memory.ReadU32(c.SP + 0x20);
        // lw          $s3, 0x1C(
        c.S3 = memory.ReadU32(c.SP + 0x1C);
        // lw          $s2, 0x18(
        c.S2 = memory.ReadU32(c.SP + 0x18);
        // lw          $s1, 0x14(
        c.S1 = memory.ReadU32(c.SP + 0x14);
        // lw          $s0, 0x10(
        c.S0 = memory.ReadU32(c.SP + 0x10);
        // addiu       $sp, $sp, 0x30
        c.SP = c.SP + 0x30;
    }

    /// <summary>
    /// Runs the first list's per-record body once for the record in the cursor, using A0 as the
    /// flag mask, S3 as the reference point and S2/S5 as limits, all set by the caller. Every exit
    /// ends in a call to func_80041E48, func_80041E18 or func_80041E20, each picked by the case
    /// reached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041C4C(CpuContext c, IMemory m)
    {
        // There is no Interrupts.Poll here, unlike the loops in func_80041BF8_Impl.
        PSMemory memory = (PSMemory) m;
        c.V0 = 0x800F0000;

        c.V0 = memory.ReadU32(c.V0 - 0x11E4);

        c.A1 = 0x1F800000;

        c.A1 = memory.ReadU32(c.A1 + 0xa4);

        c.V0 = c.V0 & 0x1;

        c.V0 = (uint)((int) c.V0 << 16);

        c.V1 = memory.ReadU32(c.A1 + 0x48);

        c.S1 = memory.ReadU32(c.A1 + 0x4);

        // A0 is not set in this method, so its incoming value is the mask; with 0x10000 it matches
        // the loop's test.
        c.V1 = c.V1 & c.A0;

        if (c.V1 != c.V0)
        {
            // Mismatched records, and those with bit 8 of byte 0x33 below, go straight to
            // func_80041E48 with no distance work.
            func_80041E48(c, m);
            return;
        }

        c.V0 = memory.ReadU8(c.A1 + 0x33);

        c.V0 = c.V0 & 0x8;

        if (c.V0 != 0)
        {
            c.V0 = 0x800F0000;
            func_80041E48(c, m);
            return;
        }

        c.V0 = 0x800F0000;

        c.V1 = memory.ReadU32(c.A1 + 0x24);

        c.V0 = memory.ReadU32(c.V0 - 0x16E4);

        c.V0 = (uint)((int) c.V1 - (int) c.V0);

        {
            // The cast wraps the 64-bit product and keeps its low half in LO, so the distance sum
            // wraps as in the loop version.
            var result = (long)((int) c.V0 * (long) (int) c.V0);
            c.LO = (uint) result;
            c.HI = (uint) (result >> 32);
        }

        c.V1 = memory.ReadU32(c.A1 + 0x28);

        c.V0 = memory.ReadU32(c.S3 + 0x4);

        c.A2 = (uint) c.LO;

        c.V1 = (uint)((int) c.V1 - (int) c.V0);

        {
            var result = (long)((int) c.V1 * (long) (int) c.V1);
            c.LO = (uint) result;
            c.HI = (uint) (result >> 32);
        }

        c.V0 = memory.ReadU32(c.S3 + 0x8);

        c.V1 = memory.ReadU32(c.A1 + 0x2C);

        c.A0 = (uint) c.LO;

        c.V1 = (uint)((int) c.V1 - (int) c.V0);

        {
            var result = (long)((int) c.V1 * (long) (int) c.V1);
            c.LO = (uint) result;
            c.HI = (uint) (result >> 32);
        }

        c.V1 = memory.ReadU32(c.A1 + 0x8);

        c.V0 = (uint)((int) c.A2 + (int) c.A0);

        c.V1 = memory.ReadU32(c.V1 + 0x54);

        c.A3 = (uint) c.LO;

        c.V0 = (uint)((int) c.V0 + (int) c.A3);

        // S0 = dx²+dy²+dz² minus the word at offset 0x54 of the structure the record's word +8
        // points to, all modulo 2^32.
        c.S0 = (uint)((int) c.V0 - (int) c.V1);

        c.V0 = (uint)(sbyte)memory.ReadU8(c.A1 + 0x35);

        c.V1 = memory.ReadU8(c.A1 + 0x35);

        if (c.V0 == 0)
        {
            c.V0 = c.V1 - 1;
        }
        else
        {
            c.V0 = c.V1 - 1;
            memory.WriteU8(c.A1 + 0x35, (byte) c.V0);
            // Same countdown as the loop: a nonzero byte 0x35 is decremented, then S0 becomes 0 if
            // it reaches zero, or S2 if not.
            c.V0 = c.V0 << 24;
            if (c.V0 == 0)
            {
                c.S0 = (uint) (0 + 0);
            }
            else
            {
                c.S0 = (uint) (0 + 0);
                c.S0 = c.S2;
            }
        }

        c.V0 = 0x9FFF0000;
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 0xA4);
        c.V0 = c.V0 | 0xFFFF;
        c.V1 = memory.ReadU32(c.A0 + 0x50);
        c.A1 = memory.ReadU8(c.A0 + 0x33);

        c.V1 &= c.V0;

        c.V0 = c.A1 & 0x10;
        if (c.V0 == 0)
        {
            memory.WriteU32(c.A0 + 0x50, c.V1);
        }
        else
        {
            memory.WriteU32(c.A0 + 0x50, c.V1);
            c.V0 = memory.ReadU32(c.A0 + 0x44);
            // Bit 0x10 of byte 0x33 survives only when word 0x44 is non-null and its halfword has
            // bit 0x8000 clear.
            bool keepFlag = false;

            if (c.V0 != 0)
            {
                c.V0 = memory.ReadU16(c.V0 + 0x0);
                c.V0 = c.V0 & 0x8000;
                keepFlag = c.V0 == 0;
                c.V0 = (uint)((int) c.S5 < (int) c.S0 ? 1 : 0);
            }

            if (!keepFlag)
            {
                c.V0 = (uint)(c.A1 & 0xEF);
                memory.WriteU8(c.A0 + 0x33, (byte) c.V0);
            }
        }

        c.V0 = (uint)((int) c.S5 < (int) c.S0 ? 1 : 0);
        // S0 up to S5 continues to the inner-limit test; larger values take the far path and
        // finish with func_80041E48.
        if (c.V0 == 0)
        {
            c.A1 = 0x20000;
        }
        else
        {
            c.A1 = 0x20000;

            c.A1 = (uint) (c.A1 | 0x40);

            c.A2 = 0x1F800000;

            c.A2 = memory.ReadU32(c.A2 + 0xA4);

            c.A0 = 0x6000_0000;

            c.V0 = memory.ReadU32(c.A2 + 0x50);

            c.V1 = memory.ReadU32(c.A2 + 0x4C);

            c.V0 = (uint)(c.V0 | c.A0);

            c.V1 = (uint)(c.V1 & c.A1);

            if (c.V1 != 0)
            {
                memory.WriteU32(c.A2 + 0x50, c.V0);
                func_80041E48(c, m);
                return;
            }

            // Word 0x50 gets bits 0x60000000 on both far paths; func_80042A34 runs first only when
            // word 0x4C lacks bits 0x20000 and 0x40.
            memory.WriteU32(c.A2 + 0x50, c.V0);
            c.A0 = c.A2;
            c.A1 = 0xFFFFFFFD;
            c.RA = 0x80041DA0;
            func_80042A34(c, m);
            func_80041E48(c, m);
            return;
        }

        c.V0 = (uint)((int) c.S0 < (int) c.S2 ? 1 : 0);

        // S0 at or above S2 hands off to func_80041E18; the loop version does the 0x20000000 flag
        // update at this point.
        if (c.V0 == 0)
        {
            func_80041E18(c, m);
            return;
        }

        c.A0 = 0x1F800000;

        c.A0 = memory.ReadU32(c.A0 + 0xA4);

        c.V0 = memory.ReadU32(c.A0 + 0x48);

        c.V0 = c.V0 & 0x8;

        // Bit 8 of word 0x48 ends the pass via func_80041E48 without calls or flag change.
        if (c.V0 != 0)
        {
            func_80041E48(c, m);
            return;
        }

        c.V0 = memory.ReadU8(c.A0 + 0x33);

        c.V0 = c.V0 & 0x10;

        // With bit 0x10 of byte 0x33 set, control goes to func_80041E20 instead of the call
        // sequence.
        if (c.V0 != 0)
        {
            func_80041E20(c, m);
            return;
        }

        // Same three-call sequence as the first list, with A1 = 1 for func_800428B0 and the record
        // re-read from the cursor before each call, then the pass ends in func_80041E48.
        c.RA = 0x80041DF0;
        func_800429A0(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 0xA4);
        c.A1 = (uint) (0 + 0x1);
        c.RA = 0x80041E00;
        func_800428B0(c, m);
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32(c.A0 + 0xA4);
        c.RA = 0x80041E10;
        func_800439A4(c, m);
        func_80041E48(c, m);
    }
}
