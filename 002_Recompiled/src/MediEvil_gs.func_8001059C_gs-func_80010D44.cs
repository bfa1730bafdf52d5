/*
 * These routines share one CpuContext register set and PSMemory, and pass values to MediEvil_game
 * callees in registers. Each one finds its current object through the pointer at offset 164 of the
 * fixed address 528482304. func_8001059C_gs seeds the halfword at offset 98 and clears the word at
 * offset 24 of the structure at object offset 140. func_80010D44 reads that word to choose between
 * its two callees and may reset offset 98 to 210. func_80010918 steps a counter that triggers
 * passes over four looked-up objects. func_80010B10 runs a distance test against a second object,
 * and func_80010C58 fills the structure returned by func_800434EC from the object. Each method
 * saves the RA and S registers it uses in its stack frame and restores them before returning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gs
    {
        /// <summary>
        /// Starts by taking a value from func_800A43B8 and updating flags on the current object. It
        /// then branches on the signed state byte at object offset 92. State 4 makes one
        /// func_80048548 call. State 11 walks two linked lists and one table, marks entries that
        /// match the object, and may reset shared fields. Every path except one ends in a final
        /// check that may call func_80046D74 with 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001059C_gs(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m; // Capture the concrete memory type for direct access
            // A 40-byte frame holds RA and S3..S0 at offsets 32 down to 16. They are reloaded in
            // the same layout before SP is restored, so callers see their S registers unchanged
            // even though the loops keep list heads and masks in them.
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            // Before each call, RA is loaded with a fixed return address, and callees receive
            // their inputs in A0..A3. Results come back in V0, as the use of V0 right after
            // func_800A43B8 shows.
            c.RA = 2147550648;
            MediEvil_game.func_800A43B8(c, m);
            // The signed multiply keeps HI, shifts it right by 5 and subtracts the sign bit of V0,
            // giving a quotient q. The chain below builds q*5, then *16 minus itself (75q), then
            // *4, which is 300q. Subtracting 300q from V0 therefore leaves the value modulo 300.
            // For example, 1000 gives HI 106, q 3, and a stored 100. A negative V0 gives a
            // remainder of the same sign.
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            long temp_2 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)temp_2;
            c.HI = (uint)(temp_2 >> 32);
            c.A2 = 528482304;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = mem.ReadU32(c.A2 + 164);
            c.T1 = c.HI;
            c.A0 = (uint)((int)c.T1 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = mem.ReadU32(c.A1 + 140);
            // The remainder is stored as the halfword at object offset 98, which func_80010D44
            // reads as signed and func_80010918 may overwrite with 0xFFFF.
            c.V0 = c.V0 - c.A0;
            mem.WriteU16(c.A1 + 98, (ushort)c.V0);
            // Clearing the word at offset 24 of the structure at object offset 140 makes
            // func_80010D44 take its waypoint branch on its next run, because that method tests
            // this word for zero.
            mem.WriteU32(c.V1 + 24, 0);
            c.V0 = mem.ReadU32(c.A1 + 124);
            c.V1 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU16(c.V1 + 78);
            // The mask 65531 clears only the bit with value 4 in the halfword at offset 78. The
            // pointer chain through offset 124 and then offset 4 is read again before the next
            // update, which sets bit 1 at offset 174.
            c.V0 = c.V0 & 65531;
            mem.WriteU16(c.V1 + 78, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A1 + 124);
            c.V1 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU16(c.V1 + 174);
            c.V0 = c.V0 | 1;
            mem.WriteU16(c.V1 + 174, (ushort)c.V0);
            // The state byte is sign-extended so it compares as a small signed integer. Only 4 and
            // 11 do extra work here; any other value goes straight to the final check.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92);
            c.V0 = 4;
            bool skipStateCheck = false;
            // In state 4, func_80048548 is called with A0 129 and A1 1. V0 is then reloaded with
            // the fixed base so the final check can find the object again.
            if (c.V1 == c.V0)
            {
                c.V0 = 11;
                c.A0 = 129;
                c.A1 = 1;
                c.RA = 2147551416;
                MediEvil_game.func_80048548(c, m);
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 11;
                if (c.V1 != c.V0)
                {
                    c.V0 = 528482304;
                }
                else
                {
                    c.V0 = 528482304;
                    // State 11 sets bit 32 in the word at offset 44 of the structure at object
                    // offset 12. Its first word is the key that the loops below compare against.
                    c.V0 = mem.ReadU32(c.A1 + 12);
                    c.V1 = mem.ReadU32(c.V0 + 44);
                    c.V1 = c.V1 | 32;
                    mem.WriteU32(c.V0 + 44, c.V1);
                    // The list head lies at a fixed address, and each node's next pointer is at
                    // offset 4. An empty list has the head pointing to itself, so the do-while
                    // runs only when the first node differs from the head. It stops when the walk
                    // returns to the head.
                    c.V0 = 2148466688;
                    c.V0 = c.V0 - 6012;
                    c.S0 = mem.ReadU32(c.V0 + 4);
                    if (c.S0 != c.V0)
                    {
                        c.S1 = c.A2;
                        c.S2 = c.V0;
                        do
                        {
                            // Interrupts.Poll runs once per node, so pending interrupts are
                            // serviced during long walks.
                            Interrupts.Poll(c, m);
                            c.A0 = mem.ReadU32(c.S0 + 12);
                            c.V0 = 16711680;
                            c.V1 = mem.ReadU32(c.A0 + 4);
                            c.V0 = c.V0 | 65535;
                            // A node matches when the low 24 bits of the word at offset 4 of its
                            // record equal 89. Its word at offset 48 must also equal the first
                            // word of the object's offset-12 structure.
                            c.V1 = c.V1 & c.V0;
                            c.V0 = 89;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = mem.ReadU32(c.S1 + 164);
                                c.V0 = mem.ReadU32(c.V0 + 12);
                                c.V1 = mem.ReadU32(c.A0 + 48);
                                c.V0 = mem.ReadU32(c.V0);
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = c.S0;
                                }
                                else
                                {
                                    c.A0 = c.S0;
                                    c.V0 = mem.ReadU32(c.S0 + 76);
                                    c.V0 = c.V0 | 32768;
                                    // A matched node gets bit 32768 at offset 76 and goes to
                                    // func_80047F60 in A0. Then func_80046D74 runs with A1 1,
                                    // followed by func_80047F98.
                                    mem.WriteU32(c.S0 + 76, c.V0);
                                    c.RA = 2147550948;
                                    MediEvil_game.func_80047F60(c, m);
                                    c.V0 = mem.ReadU32(c.S1 + 164);
                                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92);
                                    c.V0 = 15;
                                    // The state byte is read afresh after func_80047F60 returns.
                                    // A0 becomes 18 when that byte is 15 and 11 otherwise.
                                    if (c.V1 != c.V0)
                                    {
                                        c.A0 = 11;
                                    }
                                    else
                                    {
                                        c.A0 = 11;
                                        c.A0 = 18;
                                    }
                                    c.A1 = 1;
                                    c.RA = 2147550984;
                                    MediEvil_game.func_80046D74(c, m);
                                    c.RA = 2147550992;
                                    MediEvil_game.func_80047F98(c, m);
                                }
                            }
                            // The next pointer is read from the same node after the calls. S1 and
                            // S2 hold the base and head because callees must preserve S registers.
                            c.S0 = mem.ReadU32(c.S0 + 4);
                        } while (c.S0 != c.S2);
                    }
                    c.V0 = 2148466688;
                    c.V0 = c.V0 - 6164;
                    c.S0 = mem.ReadU32(c.V0 + 4);
                    if (c.S0 != c.V0)
                    {
                        // The second list keeps the 24-bit mask in S1 and the type 89 in S3, so
                        // they survive every call inside the loop.
                        c.S1 = 16711680;
                        c.S1 = c.S1 | 65535;
                        c.S3 = 89;
                        c.S2 = c.V0;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = mem.ReadU32(c.S0 + 12);
                            c.V0 = mem.ReadU32(c.V1 + 4);
                            c.V0 = c.V0 & c.S1;
                            if (c.V0 != c.S3)
                            {
                                c.V0 = 528482304;
                            }
                            else
                            {
                                c.V0 = 528482304;
                                c.V0 = mem.ReadU32(c.V0 + 164);
                                c.V0 = mem.ReadU32(c.V0 + 12);
                                c.V1 = mem.ReadU32(c.V1 + 48);
                                c.V0 = mem.ReadU32(c.V0);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.S0 + 76);
                                    c.V0 = c.V0 | 32768;
                                    mem.WriteU32(c.S0 + 76, c.V0);
                                    // For a match, S0 moves to the next node before func_80042A34
                                    // runs. A0 is the word at offset 0 of that next node, and A1
                                    // is -3.
                                    c.S0 = mem.ReadU32(c.S0 + 4);
                                    c.A0 = mem.ReadU32(c.S0);
                                    c.A1 = 4294967293;
                                    c.RA = 2147551144;
                                    MediEvil_game.func_80042A34(c, m);
                                    // The continue jumps straight to the loop test. The node
                                    // already advanced above is compared with the head without a
                                    // second advance.
                                    continue;
                                }
                            }
                            c.S0 = mem.ReadU32(c.S0 + 4);
                        } while (c.S0 != c.S2);
                    }
                    // The table header's halfword count is at offset 8 and its entry pointer at
                    // offset 12. Entries are 64 bytes apart.
                    c.V0 = 2148466688;
                    c.V0 = mem.ReadU32(c.V0 - 4484);
                    c.V0 = mem.ReadU32(c.V0 + 84);
                    c.A1 = mem.ReadU16(c.V0 + 8);
                    c.A0 = mem.ReadU32(c.V0 + 12);
                    c.V1 = c.A1;
                    // With a count of 0 the loop is skipped. A1 only wraps to 0xFFFFFFFF and is
                    // not used again.
                    if (c.V1 == 0)
                    {
                        c.A1 = c.A1 - 1;
                    }
                    else
                    {
                        c.A1 = c.A1 - 1;
                        c.A3 = 16711680;
                        c.A3 = c.A3 | 65535;
                        c.T0 = 89;
                        c.V0 = 528482304;
                        c.A2 = mem.ReadU32(c.V0 + 164);
                        // A0 points 40 bytes into each entry, so the type is read at entry+4 and
                        // the key at entry+48. A1 counts down and the break comes after it reaches
                        // 0, so a count of 3 visits entries at offsets 0, 64 and 128.
                        c.A0 = c.A0 + 40;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = c.A0 - 40;
                            c.V0 = mem.ReadU32(c.V0 + 4);
                            c.V0 = c.V0 & c.A3;
                            if (c.V0 == c.T0)
                            {
                                c.V0 = mem.ReadU32(c.A2 + 12);
                                c.V1 = mem.ReadU32(c.A0 + 8);
                                c.V0 = mem.ReadU32(c.V0);
                                // A matching entry has bit 1 set in its word at offset 40. The
                                // test is the same as for the list nodes.
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.A0);
                                    c.V0 = c.V0 | 1;
                                    mem.WriteU32(c.A0, c.V0);
                                }
                            }
                            c.A0 = c.A0 + 64;
                            c.V0 = c.A1;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.A1 = c.A1 - 1;
                        }
                        c.A1 = c.A1 - 1;
                    }
                    // After the passes, func_80048548 is called with A0 126 and A1 1.
                    c.A0 = 126;
                    c.A1 = 1;
                    c.RA = 2147551328;
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = 528482304;
                    c.V0 = mem.ReadU32(c.V0 + 164);
                    c.V0 = mem.ReadU32(c.V0 + 12);
                    c.V1 = mem.ReadU8(c.V0 + 6);
                    c.V0 = 1;
                    // When byte 6 of the object's offset-12 structure is not 1, skipStateCheck
                    // bypasses the final check, which tests that same byte.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148466688;
                        skipStateCheck = true;
                    }
                    else
                    {
                        c.V0 = 2148466688;
                        // When the byte is 1, it is written as byte 1 at a fixed address. The word
                        // at base+5900 is also cleared; func_80010918 tests that word and writes
                        // its own halfword when it is zero.
                        mem.WriteU8(c.V0 - 5822, (byte)c.V1);
                        c.V0 = 2148466688;
                        mem.WriteU32(c.V0 + 5900, 0);
                        c.V0 = 2148466688;
                        c.V0 = c.V0 - 4508;
                        c.V1 = 4294934554;
                        // The address is the same halfword, 4356 below the fixed base, that
                        // func_80010918 sets when the word at +5900 is zero. Here it gets 0x801A,
                        // and the following halfword gets 19.
                        mem.WriteU16(c.V0 + 152, (ushort)c.V1);
                        c.V1 = 19;
                        mem.WriteU16(c.V0 + 154, (ushort)c.V1);
                        c.V0 = 528482304;
                    }
                }
            }
            // The final check needs byte 6 of the object's offset-12 structure to equal 1. It then
            // calls func_80046D74 with A0 14 and A1 1 unless the signed state byte is 11 or 6.
            if (!skipStateCheck)
            {
                c.A0 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU32(c.A0 + 12);
                c.V1 = mem.ReadU8(c.V0 + 6);
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.V0 = 11;
                }
                else
                {
                    c.V0 = 11;
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 6;
                    }
                    else
                    {
                        c.V0 = 6;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 14;
                        }
                        else
                        {
                            c.A0 = 14;
                            c.A1 = 1;
                            c.RA = 2147551484;
                            MediEvil_game.func_80046D74(c, m);
                        }
                    }
                }
            }
            // The saved registers are reloaded from the same offsets they were stored to, and the
            // frame is released.
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Runs the object's timed logic when byte 6 of its offset-12 structure is 1. It may
        /// publish fields into the block at base+5900 and steps the counter at offset 0 of the
        /// object's offset-144 structure. Counter values with remainder 0 or 90 modulo 750 trigger
        /// passes over four looked-up objects. func_8003E638 is called on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010918(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m; // Capture the concrete memory type for direct access
            // The object pointer is read before the frame is built. This is harmless because
            // neither step uses the other's registers.
            c.A3 = 528482304;
            c.A0 = mem.ReadU32(c.A3 + 164);
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU32(c.A0 + 12);
            c.V1 = 1;
            c.V0 = mem.ReadU8(c.V0 + 6);
            // S2 keeps the pointer at object offset 144 across calls. Its word 0 is the counter
            // and its word 24 is compared with 1 below.
            c.S2 = mem.ReadU32(c.A0 + 144);
            if (c.V0 == c.V1)
            {
                c.A2 = mem.ReadU32(c.S2 + 24);
                // The shared block is touched only when the word at S2+24 equals 1 and the signed
                // state byte at offset 92 is not 11.
                if (c.A2 != c.V0)
                {
                    c.V0 = 91619328;
                }
                else
                {
                    c.V0 = 91619328;
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
                    c.V0 = 11;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 2148466688;
                    }
                    else
                    {
                        c.A0 = 2148466688;
                        c.V0 = mem.ReadU32(c.A0 + 5900);
                        // If the word at base+5900 is still zero, the halfword 4356 below the base
                        // is first set to 0x8010. func_8001059C_gs clears that word to reopen this
                        // path.
                        if (c.V0 != 0)
                        {
                            c.A1 = c.A0 + 5900;
                        }
                        else
                        {
                            c.A1 = c.A0 + 5900;
                            c.V1 = 2148466688;
                            c.V0 = 4294934544;
                            mem.WriteU16(c.V1 - 4356, (ushort)c.V0);
                        }
                        c.V1 = mem.ReadU32(c.A3 + 164);
                        // The block gets 1 in its first word, the sign-extended halfword at object
                        // offset 90 at +4, and the word at offset 36 of the object's offset-8
                        // structure at +16. It also gets the halfword 4591 at +20.
                        mem.WriteU32(c.A0 + 5900, c.A2);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 90);
                        mem.WriteU32(c.A1 + 4, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 8);
                        c.V1 = mem.ReadU32(c.V0 + 36);
                        c.V0 = 4591;
                        mem.WriteU16(c.A1 + 20, (ushort)c.V0);
                        mem.WriteU32(c.A1 + 16, c.V1);
                    }
                    c.V0 = 91619328;
                }
                // The unsigned multiply keeps HI shifted right by 4 as q. The shifts build 3q,
                // 47q, 375q and 750q, so V0 is the counter modulo 750. For example, a counter of
                // 1500 gives q 2 and remainder 0.
                c.A0 = mem.ReadU32(c.S2);
                c.V0 = c.V0 | 6641;
                ulong temp_1 = (ulong)c.A0 * (ulong)c.V0;
                c.LO = (uint)temp_1;
                c.HI = (uint)(temp_1 >> 32);
                c.T0 = c.HI;
                c.V1 = c.T0 >> 4;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                c.V0 = c.A0 - c.V0;
                c.A0 = c.A0 + 1;
                // The incremented counter is stored on both branches. Only a remainder of 0 before
                // the increment runs the first pass.
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.S2, c.A0);
                }
                else
                {
                    mem.WriteU32(c.S2, c.A0);
                    c.S0 = 0;
                    c.S3 = 15;
                    // S1 walks four consecutive words starting at a fixed address. S0 counts from
                    // 0 and the loop exits after its fourth increment.
                    c.V0 = 2147549184;
                    c.S1 = c.V0 + 26992;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU32(c.S1);
                        c.A1 = 0;
                        c.RA = 2147551768;
                        // func_80049B64 gets each word in A0 and 0 in A1. A returned V0 of 0 skips
                        // that slot.
                        MediEvil_game.func_80049B64(c, m);
                        c.A0 = c.V0;
                        if (c.A0 != 0)
                        {
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
                            // Objects whose signed state byte is not 15 go through func_80047F60,
                            // then func_80046D74 with 16 and 1, then func_80047F98.
                            if (c.V0 != c.S3)
                            {
                                c.RA = 2147551804;
                                MediEvil_game.func_80047F60(c, m);
                                c.A0 = 16;
                                c.A1 = 1;
                                c.RA = 2147551816;
                                MediEvil_game.func_80046D74(c, m);
                                c.RA = 2147551824;
                                MediEvil_game.func_80047F98(c, m);
                            }
                        }
                        c.S0 = c.S0 + 1;
                        c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S1 = c.S1 + 4;
                    }
                    c.S1 = c.S1 + 4;
                }
                // The counter is reread after the increment. The test compares 750q with the
                // counter minus 90, so it holds when the new value is 90 modulo 750, for example
                // 840.
                c.V0 = 91619328;
                c.A0 = mem.ReadU32(c.S2);
                c.V0 = c.V0 | 6641;
                ulong temp_2 = (ulong)c.A0 * (ulong)c.V0;
                c.LO = (uint)temp_2;
                c.HI = (uint)(temp_2 >> 32);
                c.A0 = c.A0 - 90;
                c.T0 = c.HI;
                c.V1 = c.T0 >> 4;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                if (c.V0 != c.A0)
                {
                    c.S0 = 0;
                }
                else
                {
                    c.S0 = 0;
                    c.S3 = 15;
                    c.S2 = 4294967295;
                    c.V0 = 2147549184;
                    c.S1 = c.V0 + 26992;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU32(c.S1);
                        c.A1 = 0;
                        c.RA = 2147551932;
                        MediEvil_game.func_80049B64(c, m);
                        c.A0 = c.V0;
                        if (c.A0 != 0)
                        {
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
                            if (c.V0 == c.S3)
                            {
                                // In this pass, objects in state 15 get 0xFFFF written at offset
                                // 98. That reads as -1 when the halfword is taken as signed, as
                                // func_80010D44 does.
                                mem.WriteU16(c.A0 + 98, (ushort)c.S2);
                            }
                        }
                        c.S0 = c.S0 + 1;
                        c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S1 = c.S1 + 4;
                    }
                    c.S1 = c.S1 + 4;
                }
            }
            // func_8003E638 runs whether or not byte 6 was 1.
            c.RA = 2147551988;
            MediEvil_game.func_8003E638(c, m);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Calls func_80048DB8 with A0 304 when byte 6 of the object's offset-12 structure is not
        /// 1, and with 16 once it equals 1. A2, A1 and A3 are object+16, the offset-140 structure
        /// plus 40, and object+36. A nonzero result starts a distance test against a second object,
        /// which may call func_80046D74 with 13. func_80040188 always runs last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010B10(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m; // Capture the concrete memory type for direct access
            c.SP = c.SP - 48;
            mem.WriteU32(c.SP + 36, c.S1);
            c.S1 = 528482304;
            c.A3 = mem.ReadU32(c.S1 + 164);
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 32, c.S0);
            c.V0 = mem.ReadU32(c.A3 + 12);
            c.V0 = mem.ReadU8(c.V0 + 6);
            // S0 holds 1 so the byte comparison still works after the call.
            c.S0 = 1;
            bool checkDistance = false;
            if (c.V0 == c.S0)
            {
                c.A0 = 304;
            }
            else
            {
                // The 304 call runs only when byte 6 is not 1. A zero result falls into the second
                // block, which rereads the byte.
                c.A0 = 304;
                c.A2 = c.A3 + 16;
                c.A1 = mem.ReadU32(c.A3 + 140);
                c.A3 = c.A3 + 36;
                c.A1 = c.A1 + 40;
                c.RA = 2147552084;
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 != 0)
                {
                    c.V1 = 528482304;
                    checkDistance = true;
                }
                else
                {
                    c.V1 = 528482304;
                }
            }
            if (!checkDistance)
            {
                c.A3 = mem.ReadU32(c.S1 + 164);
                c.V0 = mem.ReadU32(c.A3 + 12);
                c.V0 = mem.ReadU8(c.V0 + 6);
                // Because the byte is read again, the 16 call runs only if the byte now equals 1.
                // Otherwise nothing more happens before func_80040188.
                if (c.V0 != c.S0)
                {
                    c.A0 = 16;
                }
                else
                {
                    c.A0 = 16;
                    c.A2 = c.A3 + c.A0;
                    c.A1 = mem.ReadU32(c.A3 + 140);
                    c.A3 = c.A3 + 36;
                    c.A1 = c.A1 + 40;
                    c.RA = 2147552144;
                    MediEvil_game.func_80048DB8(c, m);
                    if (c.V0 == 0)
                    {
                        c.V1 = 528482304;
                    }
                    else
                    {
                        c.V1 = 528482304;
                        checkDistance = true;
                    }
                }
            }
            if (checkDistance)
            {
                // The other position comes from the pointer at offset 1328 of the structure whose
                // address is stored 9412 below the fixed base. Words 36, 40 and 44 of both records
                // are subtracted pairwise.
                c.V0 = 2148466688;
                c.A0 = mem.ReadU32(c.V0 - 9412);
                c.A1 = mem.ReadU32(c.V1 + 164);
                c.V1 = mem.ReadU32(c.A0 + 1328);
                c.V0 = mem.ReadU32(c.A1 + 36);
                c.V1 = mem.ReadU32(c.V1 + 36);
                c.V0 = c.V0 - c.V1;
                // Each delta is squared with a signed multiply and only LO, the low 32 bits, is
                // kept. The deltas themselves are saved at SP+16, 20 and 24.
                long temp_2 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)temp_2;
                c.HI = (uint)(temp_2 >> 32);
                mem.WriteU32(c.SP + 16, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 1328);
                c.V0 = mem.ReadU32(c.A1 + 40);
                c.V1 = mem.ReadU32(c.V1 + 40);
                c.A3 = c.LO;
                c.V0 = c.V0 - c.V1;
                long temp_3 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)temp_3;
                c.HI = (uint)(temp_3 >> 32);
                mem.WriteU32(c.SP + 20, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 1328);
                c.V1 = mem.ReadU32(c.V1 + 44);
                c.V0 = mem.ReadU32(c.A1 + 44);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long temp_4 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)temp_4;
                c.HI = (uint)(temp_4 >> 32);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = c.A3 + c.A2;
                c.V0 = 65536;
                c.T1 = c.LO;
                c.V1 = c.V1 + c.T1;
                // The sum is compared as a signed int against 65536. With deltas 300, 0 and 0 the
                // sum is 90000, so the branch runs, while a distance of exactly 256 does not.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.RA = 2147552296;
                    MediEvil_game.func_800A43B8(c, m);
                    // func_80046D74 is called with 13 and 1 only when the low three bits of
                    // func_800A43B8's result are all zero.
                    c.V0 = c.V0 & 7;
                    if (c.V0 != 0)
                    {
                        c.A0 = 13;
                    }
                    else
                    {
                        c.A0 = 13;
                        c.A1 = 1;
                        c.RA = 2147552316;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
            c.RA = 2147552324;
            MediEvil_game.func_80040188(c, m);
            c.RA = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Computes a point from func_800A4880, using object+16 and a fixed address as inputs. It
        /// offsets that point by the object's position and passes the low halfwords of the sum to
        /// func_80043434. It then copies object fields into the structure returned by
        /// func_800434EC, links it back to the object, and calls func_80048548 with 132.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C58(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m; // Capture the concrete memory type for direct access
            c.SP = c.SP - 48;
            // A1 is a fixed address, and A2 points to the three words at SP+24..32 that
            // func_800A4880 fills.
            c.A1 = 2147549184;
            c.A1 = c.A1 + 27088;
            mem.WriteU32(c.SP + 40, c.S0);
            c.S0 = 528482304;
            c.A0 = mem.ReadU32(c.S0 + 164);
            c.A2 = c.SP + 24;
            mem.WriteU32(c.SP + 44, c.RA);
            c.A0 = c.A0 + 16;
            c.RA = 2147552384;
            MediEvil_game.func_800A4880(c, m);
            // The object's words at offsets 36, 40 and 44 are added into the three result words in
            // place.
            c.A1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.SP + 24);
            c.V1 = mem.ReadU32(c.A1 + 36);
            c.A0 = 47;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 24, c.V0);
            c.V0 = mem.ReadU32(c.SP + 28);
            c.V1 = mem.ReadU32(c.A1 + 40);
            // A2, A3 and the word at SP+16 get the halfword read from the start of each sum. So
            // only 16 bits of each coordinate reach func_80043434.
            c.A2 = mem.ReadU16(c.SP + 24);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 28, c.V0);
            c.V0 = mem.ReadU32(c.SP + 32);
            c.V1 = mem.ReadU32(c.A1 + 44);
            c.A3 = mem.ReadU16(c.SP + 28);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 32, c.V0);
            c.V0 = mem.ReadU16(c.SP + 32);
            c.A1 = 5;
            // SP+16 and SP+20 are the stack slots after the four argument registers. They are set
            // just before the call, along with A0 47 and A1 5.
            mem.WriteU32(c.SP + 20, 0);
            mem.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147552468;
            MediEvil_game.func_80043434(c, m);
            c.RA = 2147552476;
            MediEvil_game.func_800434EC(c, m);
            // func_800434EC returns a pointer in V0. The words at offsets 16..28 and the halfword
            // at 32 are copied from the object into it at the same offsets.
            c.A2 = mem.ReadU32(c.S0 + 164);
            c.V1 = mem.ReadU32(c.A2 + 16);
            mem.WriteU32(c.V0 + 16, c.V1);
            c.V1 = mem.ReadU32(c.A2 + 20);
            mem.WriteU32(c.V0 + 20, c.V1);
            c.V1 = mem.ReadU32(c.A2 + 24);
            mem.WriteU32(c.V0 + 24, c.V1);
            c.V1 = mem.ReadU32(c.A2 + 28);
            c.A0 = 132;
            mem.WriteU32(c.V0 + 28, c.V1);
            c.V1 = mem.ReadU16(c.A2 + 32);
            c.A1 = 1;
            mem.WriteU16(c.V0 + 32, (ushort)c.V1);
            // The structure at offset 144 of the returned record gets the halfword 7 at +4, and
            // its first word becomes the object pointer.
            c.V1 = mem.ReadU32(c.V0 + 144);
            c.V0 = 7;
            mem.WriteU16(c.V1 + 4, (ushort)c.V0);
            mem.WriteU32(c.V1, c.A2);
            c.RA = 2147552564;
            MediEvil_game.func_80048548(c, m);
            c.RA = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Chooses between two callees and stores the chosen one's V0 into the word at offset 24 of
        /// the object's offset-140 structure, then returns 0. When that word is nonzero,
        /// func_8004A2E0 runs. Otherwise a waypoint pointer at offset 20 of the object's offset-144
        /// structure may advance, and func_8004A184 runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D44(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m; // Capture the concrete memory type for direct access
            c.SP = c.SP - 48;
            mem.WriteU32(c.SP + 40, c.S0);
            c.S0 = 528482304;
            c.A0 = mem.ReadU32(c.S0 + 164);
            mem.WriteU32(c.SP + 44, c.RA);
            // A3, A1 and T0 are the structures at object offsets 140, 144 and 8. T0's words at
            // 104, 108 and 112 supply the callee arguments.
            c.A3 = mem.ReadU32(c.A0 + 140);
            c.A1 = mem.ReadU32(c.A0 + 144);
            c.V0 = mem.ReadU32(c.A3 + 24);
            c.T0 = mem.ReadU32(c.A0 + 8);
            if (c.V0 != 0)
            {
                c.A2 = 0;
                // This branch passes a fixed address in A0, the word at T0+112 in A1 and 0 in A2.
                // A3 is the offset-140 structure plus 28, and 1 goes in the stack slot at SP+16.
                c.A0 = 2148401152;
                c.A0 = c.A0 + 4144;
                c.V0 = 1;
                mem.WriteU32(c.SP + 16, c.V0);
                c.A1 = mem.ReadU32(c.T0 + 112);
                c.A3 = c.A3 + 28;
                c.RA = 2147552888;
                MediEvil_game.func_8004A2E0(c, m);
            }
            else
            {
                c.A2 = 0;
                c.V1 = mem.ReadU32(c.A1 + 20);
                c.V0 = mem.ReadU32(c.A0 + 36);
                c.V1 = mem.ReadU32(c.V1);
                c.V0 = c.V0 - c.V1;
                // The waypoint holds x, y and z in its first three words. The squared deltas keep
                // only LO, and the deltas are saved at SP+24..32.
                long temp_2 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)temp_2;
                c.HI = (uint)(temp_2 >> 32);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU32(c.A1 + 20);
                c.V0 = mem.ReadU32(c.A0 + 40);
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.A3 = c.LO;
                c.V0 = c.V0 - c.V1;
                long temp_3 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)temp_3;
                c.HI = (uint)(temp_3 >> 32);
                mem.WriteU32(c.SP + 28, c.V0);
                c.V1 = mem.ReadU32(c.A1 + 20);
                c.V1 = mem.ReadU32(c.V1 + 8);
                c.V0 = mem.ReadU32(c.A0 + 44);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long temp_4 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)temp_4;
                c.HI = (uint)(temp_4 >> 32);
                mem.WriteU32(c.SP + 32, c.V0);
                c.V1 = mem.ReadU32(c.T0 + 108);
                c.V0 = c.A3 + c.A2;
                c.T2 = c.LO;
                c.V0 = c.V0 + c.T2;
                // The sum is compared unsigned with the word at T0+108. For example, deltas 3, 4
                // and 0 give 25, which is below a threshold of 100 and forces an advance.
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // An advance happens when the waypoint is within the threshold. It also happens
                // when the signed halfword at object offset 98 is negative; otherwise the current
                // waypoint is kept.
                bool advanceWaypoint = true;
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 98);
                    if ((int)c.V0 >= 0)
                    {
                        advanceWaypoint = false;
                    }
                }
                if (advanceWaypoint)
                {
                    c.V0 = mem.ReadU32(c.A1 + 20);
                    // Waypoints are 16 bytes apart. After advancing, the halfword at offset 98 is
                    // reset to 210.
                    c.V0 = c.V0 + 16;
                    mem.WriteU32(c.A1 + 20, c.V0);
                    c.V0 = 210;
                    mem.WriteU16(c.A0 + 98, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 20);
                    c.V1 = mem.ReadU32(c.V0 + 12);
                    c.V0 = 4294967295;
                    // A word of -1 at offset 12 of the new waypoint ends the list. The pointer is
                    // then set back to a fixed address instead.
                    if (c.V1 != c.V0)
                    {
                        c.S0 = 528482304;
                    }
                    else
                    {
                        c.S0 = 528482304;
                        c.V0 = 2147549184;
                        c.V0 = c.V0 + 27008;
                        mem.WriteU32(c.A1 + 20, c.V0);
                    }
                }
                // func_8004A184 receives the current waypoint, the words at T0+104 and T0+108, and
                // the offset-140 structure plus 28.
                c.A0 = mem.ReadU32(c.A1 + 20);
                c.V0 = mem.ReadU32(c.S0 + 164);
                c.A1 = mem.ReadU32(c.T0 + 104);
                c.A3 = mem.ReadU32(c.V0 + 140);
                c.A2 = mem.ReadU32(c.T0 + 108);
                c.A3 = c.A3 + 28;
                c.RA = 2147552852;
                MediEvil_game.func_8004A184(c, m);
            }
            // Both branches store their callee's V0 at offset 24 of the offset-140 structure. That
            // is the word tested at entry, so a nonzero result selects func_8004A2E0 next time.
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V1 = mem.ReadU32(c.V1 + 140);
            mem.WriteU32(c.V1 + 24, c.V0);
            c.RA = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            // V0 is cleared after the store, so the caller always receives 0.
            c.V0 = 0;
            c.SP = c.SP + 48;
        }
    }
}
