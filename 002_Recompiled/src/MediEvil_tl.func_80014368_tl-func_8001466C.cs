/*
 * Updates a record whose address is the word at 2148466688 - 9188, and sets up the same state.
 * func_80014368_tl first sets a bit in the record's +4 flags. It then fetches a value through the
 * dispatcher and compares it with the copy kept at 2147614720 - 28136. Flag bits at 2148466688 +
 * 6440 move a signed counter at +400 up or down, and each move restarts a 300-step countdown at
 * +420. The selection is then either accepted against a table entry or the countdown ticks, and
 * func_800140F0(5) runs when it reaches zero. func_80014468_tl and func_800145B0_tl repeat tails
 * of that path using registers and a frame their caller has already set up, and func_8001466C
 * zeroes the countdown, refreshes the stored value and issues the first func_80017B24 calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_tl(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, and every method here
            // casts the same way for its 16- and 32-bit reads and writes.
            PSMemory a = (PSMemory)m;
            c.V1 = 2148466688u;
            // Only bit 0 of the incoming V0 is kept; it becomes the shift amount applied to 64
            // below.
            c.V0 = c.V0 & 1;
            c.A1 = a.ReadU32(c.V1 - 9188);
            c.V1 = 64u;
            c.A0 = a.ReadU32(c.A1 + 4);
            // Worked values: V0 of 0 leaves 64 and V0 of 1 gives 128, which is ORed into the
            // record's +4 word and written back.
            c.V1 = c.V1 << (int)(c.V0 & 31);
            c.A0 = c.A0 | c.V1;
            a.WriteU32(c.A1 + 4, c.A0);
            c.RA = 2147566480u;
            // Indirect call through the dispatcher. Its V0 result is kept in S1 and compared with
            // 4294967295 (all bits set, -1 when signed) and with the previously stored result.
            Dispatcher.Call(c, m, 2147581076u);
            c.S1 = c.V0;
            c.V0 = 2147614720u;
            c.V0 = a.ReadU32(c.V0 - 28136);
            c.V1 = 4294967295u;
            // There are four cases. If the previous value is valid and the new one is -1, the
            // counter at +400 is zeroed and func_80017B24 is called with (16,3,0) and then
            // (17,5,1). If the previous value is -1 and the new one is valid, it is called with
            // (17,4,1). If both are valid or both are -1, nothing is called. The cases that call
            // restart the countdown at 300.
            if (c.V0 != c.V1)
            {
                if (c.S1 == c.V1)
                {
                    c.V0 = 2147614720u;
                    c.A0 = 16u;
                    c.A1 = 3u;
                    // S0 keeps the base so the record pointer can be read again after the two
                    // calls.
                    c.S0 = 2148466688u;
                    c.V0 = a.ReadU32(c.S0 - 9188);
                    c.A2 = 0u;
                    a.WriteU32(c.V0 + 400, 0u);
                    c.RA = 2147566540u;
                    MediEvil_tl.func_80017B24(c, m);
                    c.A0 = 17u;
                    c.A1 = 5u;
                    c.A2 = 1u;
                    c.RA = 2147566556u;
                    MediEvil_tl.func_80017B24(c, m);
                    // The pointer is read again rather than reused, so the store goes to whatever
                    // the word holds after the calls.
                    c.V1 = a.ReadU32(c.S0 - 9188);
                    c.V0 = 300u;
                    a.WriteU32(c.V1 + 420, c.V0);
                }
            }
            else if (c.S1 != c.V0)
            {
                c.A0 = 17u;
                c.A1 = 4u;
                c.A2 = 1u;
                c.RA = 2147566588u;
                MediEvil_tl.func_80017B24(c, m);
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.V0 - 9188);
                c.V0 = 300u;
                a.WriteU32(c.V1 + 420, c.V0);
            }
            else
            {
                // Both previous and new values are -1, so only A0 is loaded and no call is made.
                c.A0 = 17u;
            }
            c.V0 = 2147614720u;
            // The new result replaces the stored one, so the next call compares against it.
            // func_8001466C writes this same slot.
            a.WriteU32(c.V0 - 28136, c.S1);
            c.V0 = 4294967295u;
            // A -1 result forces the counter at +400 to 0. If any of the upper 16 bits of the word
            // at 2148466688 + 6440 is set, the countdown is also restarted at 300 first.
            if (c.S1 == c.V0)
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 6440);
                c.V1 = 4294901760u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.V0 - 9188);
                    c.V0 = 300u;
                    a.WriteU32(c.V1 + 420, c.V0);
                }
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9188);
                a.WriteU32(c.V0 + 400, 0u);
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 6440);
                // 524288 is bit 19. When it is set and the counter is 0 or negative (signed
                // compare), the counter goes up by one (for example 0 becomes 1), the countdown
                // restarts, and (16,4,1) is issued. A0=17 and A1=3 are left for the shared call
                // below.
                c.V1 = 524288u;
                c.V0 = c.V0 & c.V1;
                // changed records that one adjustment happened, so the bit-18 test is skipped and
                // the shared follow-up calls run exactly once.
                bool changed = false;
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.V0 - 9188);
                    c.V0 = a.ReadU32(c.V1 + 400);
                    // With bit 19 set but the counter already positive, nothing changes here and
                    // control reaches the bit-18 test.
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = 16u;
                    }
                    else
                    {
                        c.A0 = 16u;
                        c.A1 = 4u;
                        c.A2 = 1u;
                        c.V0 = c.V0 + c.A2;
                        a.WriteU32(c.V1 + 400, c.V0);
                        c.V0 = 300u;
                        a.WriteU32(c.V1 + 420, c.V0);
                        c.RA = 2147566744u;
                        MediEvil_tl.func_80017B24(c, m);
                        c.A0 = 17u;
                        c.A1 = 3u;
                        changed = true;
                    }
                }
                if (!changed)
                {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 + 6440);
                    // 262144 is bit 18. It lowers a positive counter by one (for example 1 becomes
                    // 0), restarts the countdown, issues (16,3,1), and leaves A0=17 and A1=4 for
                    // the shared call. A counter of 0 or below is left alone.
                    c.V1 = 262144u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = a.ReadU32(c.V0 - 9188);
                        c.V0 = a.ReadU32(c.V1 + 400);
                        if ((int)c.V0 <= 0)
                        {
                            c.A0 = 16u;
                        }
                        else
                        {
                            c.A0 = 16u;
                            c.A1 = 3u;
                            c.A2 = 1u;
                            c.V0 = c.V0 - 1u;
                            a.WriteU32(c.V1 + 400, c.V0);
                            c.V0 = 300u;
                            a.WriteU32(c.V1 + 420, c.V0);
                            c.RA = 2147566832u;
                            MediEvil_tl.func_80017B24(c, m);
                            c.A0 = 17u;
                            c.A1 = 4u;
                            changed = true;
                        }
                    }
                }
                // A0 and A1 come from whichever branch adjusted the counter. This finishes that
                // call with A2=1 and then calls func_80066E28 with 57 and zeros, its fifth
                // argument being the zero stored at SP+16.
                if (changed)
                {
                    c.A2 = 1u;
                    c.RA = 2147566848u;
                    MediEvil_tl.func_80017B24(c, m);
                    c.A0 = 57u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32(c.SP + 16, 0u);
                    c.RA = 2147566872u;
                    MediEvil_game.func_80066E28(c, m);
                }
            }
            // Acceptance needs two things. The word at 2148466688 - 9712 must equal a table entry
            // at 2148335616 - 8852 + 172, indexed by the signed 16-bit value at +188 times 4
            // (index 2 reads offset 180). The signed 16-bit value at +190 must also be zero.
            c.V0 = 2148335616u;
            c.A0 = c.V0 - 8852;
            c.V1 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 188);
            c.V1 = a.ReadU32(c.V1 - 9712);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 172);
            bool confirmed = false;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 190);
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    // Writing 65535 (-1 as a short) to +190 stops acceptance from repeating until
                    // that field is set back to 0.
                    confirmed = true;
                    c.V0 = 2148466688u;
                    c.V0 = 4294967295u;
                    a.WriteU16(c.A0 + 190, (ushort)c.V0);
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.V0 - 9188);
                    // 4294965759 has only bits 9 and 10 clear, so the AND removes 512 and 1024
                    // from the +4 flags. Both branches below store the result.
                    c.A0 = 4294965759u;
                    c.V0 = a.ReadU32(c.V1 + 4);
                    c.A1 = a.ReadU32(c.V1 + 400);
                    c.V0 = c.V0 & c.A0;
                    // A counter of 0 calls func_8004E7B0(1,1,8), then func_80066E28 with 129, and
                    // clears the word at 2148466688 - 9260. A counter of 1 calls func_800140F0(1),
                    // then func_80066E28 with 129, and copies the low half of the stored
                    // dispatcher result into the 16-bit word that func_8001466C tests. Any other
                    // counter value only has its flags cleared.
                    if (c.A1 == 0u)
                    {
                        a.WriteU32(c.V1 + 4, c.V0);
                        c.A0 = 1u;
                        c.A1 = c.A0;
                        c.A2 = 8u;
                        c.RA = 2147567008u;
                        MediEvil_game.func_8004E7B0(c, m);
                        c.A0 = 129u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        a.WriteU32(c.SP + 16, 0u);
                        c.RA = 2147567032u;
                        MediEvil_game.func_80066E28(c, m);
                        c.V0 = 2148466688u;
                        a.WriteU32(c.V0 - 9260, 0u);
                    }
                    else
                    {
                        a.WriteU32(c.V1 + 4, c.V0);
                        c.V0 = 1u;
                        if (c.A1 == c.V0)
                        {
                            c.A0 = 1u;
                            c.RA = 2147567052u;
                            MediEvil_tl.func_800140F0(c, m);
                            c.A0 = 129u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16, 0u);
                            c.RA = 2147567076u;
                            MediEvil_game.func_80066E28(c, m);
                            c.V0 = 2147614720u;
                            c.V1 = a.ReadU16(c.V0 - 28136);
                            c.V0 = 2148466688u;
                            a.WriteU16(c.V0 - 8944, (ushort)c.V1);
                        }
                    }
                }
            }
            // V0 holds 2148466688 on every path that gets here, so this reads the record pointer
            // again. The countdown ticks down by one, and reaching exactly 0 calls
            // func_800140F0(5); a countdown already at 0 wraps to 4294967295 and does not fire.
            if (!confirmed)
            {
                c.V1 = a.ReadU32(c.V0 - 9188);
                c.V0 = a.ReadU32(c.V1 + 420);
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.V1 + 420, c.V0);
                if (c.V0 == 0u)
                {
                    c.A0 = 5u;
                    c.RA = 2147567132u;
                    MediEvil_tl.func_800140F0(c, m);
                }
            }
            // Restores RA, S1 and S0 from a 40-byte frame and pops it. The method never pushes
            // that frame, so its caller must have done so with those registers saved at 32, 28 and
            // 24.
            c.RA = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Runs the steps of func_80014368_tl from the counter test under bit 19 to the end,
        /// without testing bit 19 or the -1 result. V1 must already hold the record pointer, and a
        /// 40-byte frame with RA, S1 and S0 at 32, 28 and 24 must already be on the stack, because
        /// the method pops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_tl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.V1 + 400);
            bool changed = false;
            // A counter of 0 or below is raised by one with the countdown restarted; a positive
            // one goes on to the bit-18 test.
            if ((int)c.V0 > 0)
            {
                c.A0 = 16u;
            }
            else
            {
                c.A0 = 16u;
                c.A1 = 4u;
                c.A2 = 1u;
                c.V0 = c.V0 + c.A2;
                a.WriteU32(c.V1 + 400, c.V0);
                c.V0 = 300u;
                a.WriteU32(c.V1 + 420, c.V0);
                c.RA = 2147566744u;
                MediEvil_tl.func_80017B24(c, m);
                c.A0 = 17u;
                c.A1 = 3u;
                changed = true;
            }
            // Lowers a positive counter when bit 18 of the word at 2148466688 + 6440 is set, with
            // the same calls as in func_80014368_tl.
            if (!changed)
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 6440);
                c.V1 = 262144u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.V0 - 9188);
                    c.V0 = a.ReadU32(c.V1 + 400);
                    if ((int)c.V0 <= 0)
                    {
                        c.A0 = 16u;
                    }
                    else
                    {
                        c.A0 = 16u;
                        c.A1 = 3u;
                        c.A2 = 1u;
                        c.V0 = c.V0 - 1u;
                        a.WriteU32(c.V1 + 400, c.V0);
                        c.V0 = 300u;
                        a.WriteU32(c.V1 + 420, c.V0);
                        c.RA = 2147566832u;
                        MediEvil_tl.func_80017B24(c, m);
                        c.A0 = 17u;
                        c.A1 = 4u;
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                c.A2 = 1u;
                c.RA = 2147566848u;
                MediEvil_tl.func_80017B24(c, m);
                c.A0 = 57u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16, 0u);
                c.RA = 2147566872u;
                MediEvil_game.func_80066E28(c, m);
            }
            // Uses the same table acceptance as func_80014368_tl; on a miss, the countdown at +420
            // ticks instead.
            c.V0 = 2148335616u;
            c.A0 = c.V0 - 8852;
            c.V1 = 2148466688u;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 188);
            c.V1 = a.ReadU32(c.V1 - 9712);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0 + 172);
            bool confirmed = false;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 190);
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    confirmed = true;
                    c.V0 = 2148466688u;
                    c.V0 = 4294967295u;
                    a.WriteU16(c.A0 + 190, (ushort)c.V0);
                    c.V0 = 2148466688u;
                    c.V1 = a.ReadU32(c.V0 - 9188);
                    c.A0 = 4294965759u;
                    c.V0 = a.ReadU32(c.V1 + 4);
                    c.A1 = a.ReadU32(c.V1 + 400);
                    c.V0 = c.V0 & c.A0;
                    if (c.A1 == 0u)
                    {
                        a.WriteU32(c.V1 + 4, c.V0);
                        c.A0 = 1u;
                        c.A1 = c.A0;
                        c.A2 = 8u;
                        c.RA = 2147567008u;
                        MediEvil_game.func_8004E7B0(c, m);
                        c.A0 = 129u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        a.WriteU32(c.SP + 16, 0u);
                        c.RA = 2147567032u;
                        MediEvil_game.func_80066E28(c, m);
                        c.V0 = 2148466688u;
                        a.WriteU32(c.V0 - 9260, 0u);
                    }
                    else
                    {
                        a.WriteU32(c.V1 + 4, c.V0);
                        c.V0 = 1u;
                        if (c.A1 == c.V0)
                        {
                            c.A0 = 1u;
                            c.RA = 2147567052u;
                            MediEvil_tl.func_800140F0(c, m);
                            c.A0 = 129u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16, 0u);
                            c.RA = 2147567076u;
                            MediEvil_game.func_80066E28(c, m);
                            c.V0 = 2147614720u;
                            c.V1 = a.ReadU16(c.V0 - 28136);
                            c.V0 = 2148466688u;
                            a.WriteU16(c.V0 - 8944, (ushort)c.V1);
                        }
                    }
                }
            }
            // As above, V0 is 2148466688 here on every unaccepted path.
            if (!confirmed)
            {
                c.V1 = a.ReadU32(c.V0 - 9188);
                c.V0 = a.ReadU32(c.V1 + 420);
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.V1 + 420, c.V0);
                if (c.V0 == 0u)
                {
                    c.A0 = 5u;
                    c.RA = 2147567132u;
                    MediEvil_tl.func_800140F0(c, m);
                }
            }
            // Pops the caller-built 40-byte frame and restores RA, S1 and S0.
            c.RA = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Finishes the counter-0 acceptance path. A0–A3 must already hold func_80066E28's first
        /// four arguments; this stores 0 as the fifth at SP+16, clears the word at 2148466688 -
        /// 9260, and pops a caller-built 40-byte frame, restoring RA, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_tl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.SP + 16, 0u);
            c.RA = 2147567032u;
            MediEvil_game.func_80066E28(c, m);
            c.V0 = 2148466688u;
            a.WriteU32(c.V0 - 9260, 0u);
            c.RA = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Uses its own 24-byte frame to keep RA across two func_80017B24 calls, (16,6,1) then
        /// (17,6,1), and then clears the word at 2148466688 - 9260.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014630_tl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 16u;
            c.A1 = 6u;
            a.WriteU32(c.SP + 16, c.RA);
            c.A2 = 1u;
            c.RA = 2147567176u;
            MediEvil_tl.func_80017B24(c, m);
            c.A0 = 17u;
            c.A1 = 6u;
            c.A2 = 1u;
            c.RA = 2147567192u;
            MediEvil_tl.func_80017B24(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 2148466688u;
            a.WriteU32(c.V0 - 9260, 0u);
            c.SP = c.SP + 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001466C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Saves RA at SP+20 and S0 at SP+16 in a 24-byte frame, since S0 is reused below to
            // hold 2148466688.
            c.SP = c.SP - 24;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9188);
            c.A0 = 0u;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            // Zeroes the record's countdown at +420 before anything else runs.
            a.WriteU32(c.V0 + 420, 0u);
            c.RA = 2147567244u;
            Dispatcher.Call(c, m, 2147581860u);
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 60u;
            c.A1 = 3u;
            c.RA = 2147567260u;
            // func_80018094 gets A0 = 2147549184 + 60 and A1 = 3.
            MediEvil_tl.func_80018094(c, m);
            c.V0 = 2147614720u;
            c.A0 = a.ReadU32(c.V0 - 28768);
            c.S0 = 2148466688u;
            c.RA = 2147567276u;
            MediEvil_game.func_8009FD78(c, m);
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9292);
            c.RA = 2147567292u;
            MediEvil_game.func_800A05FC(c, m);
            c.RA = 2147567300u;
            // This is the same dispatcher target as in func_80014368_tl. Its V0 result is stored
            // in the slot that method compares against, and both branches below store it
            // identically, differing only in A1.
            Dispatcher.Call(c, m, 2147581076u);
            c.A1 = 20u;
            c.A0 = (uint)(short)a.ReadU16(c.S0 - 8944);
            c.V1 = 2147614720u;
            // A nonzero 16-bit word at 2148466688 - 8944 selects 20 for the first func_80017B24
            // call and zero selects 19. The later test maps the same value the other way round, so
            // with that word unchanged the two calls get 19 and 20 in opposite order.
            if (c.A0 != 0u)
            {
                a.WriteU32(c.V1 - 28136, c.V0);
            }
            else
            {
                a.WriteU32(c.V1 - 28136, c.V0);
                c.A1 = 19u;
            }
            c.A0 = c.A1;
            c.A1 = 3u;
            c.A2 = 1u;
            c.RA = 2147567340u;
            MediEvil_tl.func_80017B24(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.S0 - 8944);
            if (c.V0 != 0u)
            {
                c.A1 = 19u;
            }
            else
            {
                c.A1 = 19u;
                c.A1 = 20u;
            }
            // Reads a pointer from 2148466688 - 8948. V0 ends nonzero only when bit 4 (value 16)
            // is set at both +1236 and +1240. With both set, the call is (A0,4,1) followed by
            // func_80014F64 alone; otherwise it is (A0,5,1) followed by func_80014F64 and
            // func_80014FE0.
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 8948);
            c.V0 = a.ReadU32(c.V1 + 1236);
            c.V0 = c.V0 & 16u;
            if (c.V0 == 0u)
            {
                c.A0 = c.A1;
                c.A1 = 5u;
            }
            else
            {
                c.A0 = c.A1;
                c.V0 = a.ReadU32(c.V1 + 1240);
                c.V0 = c.V0 & 16u;
                c.A1 = 5u;
            }
            if (c.V0 != 0u)
            {
                c.A1 = 4u;
                c.A2 = 1u;
                c.RA = 2147567424u;
                MediEvil_tl.func_80017B24(c, m);
                c.RA = 2147567432u;
                MediEvil_tl.func_80014F64(c, m);
                c.V1 = 2147614720u;
            }
            else
            {
                c.A2 = 1u;
                c.RA = 2147567452u;
                MediEvil_tl.func_80017B24(c, m);
                c.RA = 2147567460u;
                MediEvil_tl.func_80014F64(c, m);
                c.RA = 2147567468u;
                MediEvil_tl.func_80014FE0(c, m);
                c.V1 = 2147614720u;
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            // After restoring RA and S0, stores 65535 (-1 as a short) into the 16-bit word at
            // 2147614720 - 28784 and pops the frame.
            c.V0 = 4294967295u;
            a.WriteU16(c.V1 - 28784, (ushort)c.V0);
            c.SP = c.SP + 24;
        }
    }
}
