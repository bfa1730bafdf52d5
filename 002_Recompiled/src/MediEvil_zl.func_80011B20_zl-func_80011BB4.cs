/*
 * Four methods each run their own setup and then the same state handler on the record that S1
 * points to. The handler reads the state word at S1+0. State 2 scans a circular linked list and
 * writes a result word at S1+4. State 4, when that word is 1, walks an eight-entry table from the
 * halfword index at S1+8. States 5 and 7 count down the signed halfword at S1+10, and every other
 * state does nothing. None of the methods sets S1 or reserves stack space, yet each ends by
 * restoring RA, S2, S1 and S0 from SP+24..SP+36 and popping 40 bytes, so each must be entered with
 * SP on such a frame and S1 on the record.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

#nullable disable

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Runs four calls that take only constants before the shared handler. A0 to A3 are
        /// constants, plus 30 in the stack slot at SP+16. Nothing in the record is read until the
        /// state dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B20_zl(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than a PSMemory.
            PSMemory mem = (PSMemory)m;
            // A0 is built in two steps, 2147614720 minus 9376, as the first argument of
            // func_80064148, and A1 = 0 is the second.
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 9376u;
            c.A1 = 0u;
            // RA is set before every call in these methods, so each callee finds a return address
            // for its own call site in the context.
            c.RA = 2147556144u;
            MediEvil_game.func_80064148(c, m);
            c.V0 = 30u;
            // The value 30 goes to SP+16, the first stack slot after the four register-argument
            // slots, where it serves as a fifth argument to func_8007A25C.
            mem.WriteU32(c.SP + 16u, c.V0);
            c.A0 = 0u;
            c.A1 = 4095u;
            c.A2 = 3072u;
            // A3 copies A1, so func_8007A25C receives 4095 in both A1 and A3.
            c.A3 = c.A1;
            c.RA = 2147556172u;
            MediEvil_game.func_8007A25C(c, m);
            // The two calls to func_8003BDC8 differ only in A0, first 46116 and then 46114. A1, A2
            // and A3 are reloaded to 1, 0 and 1 before the second call rather than reused.
            c.A0 = 46116u;
            c.A1 = 1u;
            c.A2 = 0u;
            c.A3 = c.A1;
            c.RA = 2147556192u;
            MediEvil_game.func_8003BDC8(c, m);
            c.A0 = 46114u;
            c.A1 = 1u;
            c.A2 = 0u;
            c.A3 = c.A1;
            c.RA = 2147556212u;
            MediEvil_game.func_8003BDC8(c, m);
            // Dispatch on the state word at S1. A value of 4 falls out of this block to the slot
            // walk, 2 goes to the list scan, 5 and 7 go to the countdown, and any other value goes
            // to the epilogue. Example: state 6 fails the < 5 test, matches neither 5 nor 7 and
            // exits.
            c.V1 = mem.ReadU32(c.S1);
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                // For state 4 the comparison result is not used; leaving the block runs the slot
                // walk below.
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    // States of 5 and above go on to the tests for 5 and 7.
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        // A0 is cleared here because the list scan uses it as its first counter.
                        c.A0 = 0u;
                        goto label_func_80011B20_zl_0;
                    }
                    else
                    {
                        c.A0 = 0u;
                        goto label_func_80011B20_zl_3;
                    }
                }
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 7u;
                    goto label_func_80011B20_zl_1;
                }
                else
                {
                    c.V0 = 7u;
                    if (c.V1 != c.V0)
                    {
                        goto label_func_80011B20_zl_3;
                    }
                    else
                    {
                        goto label_func_80011B20_zl_1;
                    }
                }
                // State 2. The list head sits 6012 below 2148466688 and its word at +4 is the
                // first node. A head that links to itself means an empty list, and both counters
                // stay 0.
                label_func_80011B20_zl_0:
                c.V0 = 2148466688u;
                c.S0 = c.V0 - 6012u;
                c.S0 = mem.ReadU32(c.S0 + 4u);
                c.V0 = c.V0 - 6012u;
                if (c.S0 == c.V0)
                {
                    c.A1 = c.A0;
                }
                else
                {
                    // A0 counts kind-3 objects whose byte at +6 is zero and A1 those whose byte is
                    // non-zero. A3 holds the kind 3, and A2 holds the head address that ends the
                    // walk.
                    c.A1 = c.A0;
                    c.A3 = 3u;
                    c.A2 = c.V0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        // Each node holds at +12 a pointer to an object whose halfword at +4 is
                        // its kind. Objects of other kinds are passed over without counting.
                        c.V1 = mem.ReadU32(c.S0 + 12u);
                        c.V0 = mem.ReadU16(c.V1 + 4u);
                        if (c.V0 == c.A3)
                        {
                            c.V0 = mem.ReadU8(c.V1 + 6u);
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 + 1u;
                            }
                            else
                            {
                                c.A1 = c.A1 + 1u;
                            }
                        }
                        // Follow the +4 link; the walk stops only when it comes back to the head
                        // address in A2.
                        c.S0 = mem.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.A2);
                }
                // If both counters are non-zero, the record and the flag byte are left untouched.
                // If only zero-byte objects were found, for example A0 = 2 and A1 = 0, the code
                // writes 1 to S1+4. If none were found, including an empty list, it writes 0.
                if (c.A0 != 0u)
                {
                    if (c.A1 != 0u)
                    {
                        c.V0 = 1u;
                        goto label_func_80011B20_zl_3;
                    }
                    else
                    {
                        c.V0 = 1u;
                        mem.WriteU32(c.S1 + 4u, c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(c.S1 + 4u, 0u);
                }
                c.V1 = 2148466688u;
                c.V0 = 1u;
                // Both outcomes that write also set the byte 5823 below 2148466688 to 1; the mixed
                // case skips this.
                mem.WriteU8(c.V1 - 5823u, (byte)c.V0);
                goto label_func_80011B20_zl_3;
            }
            // State 4 acts only when S1+4 is 1, the value the state-2 scan writes when it finds
            // only zero-byte objects.
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                goto label_func_80011B20_zl_3;
            }
            // The halfword at S1+8 is the slot index. At 8 or more the loop is skipped, and only
            // an index of exactly 8 reaches the finishing call.
            c.V0 = mem.ReadU16(c.S1 + 8u);
            c.V0 = (uint)(((ushort)c.V0) < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                // A0 becomes the table base, 14000 below 2147614720. S2 keeps 2148466688 for
                // reading the words 9420 and 9412 below it.
                c.A0 = c.V0 - 14000u;
                c.S2 = 2148466688u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU16(c.S1 + 8u);
                    // The offset is ((i << 1) + i) << 2 = i * 12, so entries are 12 bytes wide and
                    // their word at +8 is read. Example: index 3 gives offset 36 and reads table +
                    // 44.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.S0 = mem.ReadU32(c.V0 + 8u);
                    // A zero entry is passed over: index + 1 is stored, and the loop continues
                    // while it stays below 8.
                    if (c.S0 == 0u)
                    {
                        c.V0 = c.V1 + 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 + 1u;
                        // An entry equal to the word 9420 below S2 stops the walk without
                        // advancing. V1 still holds the index, which is below 8, so the test after
                        // the label fails and the method exits. The next call checks the same slot
                        // again.
                        c.V0 = mem.ReadU32(c.S2 - 9420u);
                        if (c.S0 == c.V0)
                        {
                            c.V0 = 8u;
                            goto label_func_80011B20_zl_9;
                        }
                        else
                        {
                            c.V0 = 8u;
                            // A non-zero, non-matching entry is handled. First func_80047F60
                            // receives the entry in A0. Then func_80046D74 receives A1 = 1 and A0
                            // = 21 when the word 9420 below S2 equals the word at +1328 of the
                            // object pointed to by the word 9412 below it, or A0 = 20 otherwise.
                            c.A0 = c.S0;
                            c.RA = 2147556708u;
                            MediEvil_game.func_80047F60(c, m);
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 9412u);
                            c.V1 = mem.ReadU32(c.S2 - 9420u);
                            c.V0 = mem.ReadU32(c.V0 + 1328u);
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 20u;
                            }
                            else
                            {
                                c.A0 = 20u;
                                c.A0 = 21u;
                            }
                            c.A1 = 1u;
                            c.RA = 2147556748u;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 2147556756u;
                            MediEvil_game.func_80047F98(c, m);
                            // func_8002D0F4 receives the entry again from S0; the code relies on
                            // S0 still holding it after the earlier calls.
                            c.A0 = c.S0;
                            c.RA = 2147556764u;
                            MediEvil_game.func_8002D0F4(c, m);
                            // The break leaves the index at S1+8 unchanged. The check after the
                            // loop then sees a value below 8 and exits without the finishing call,
                            // so at most one entry is handled per call.
                            break;
                        }
                    }
                    // Only the low 16 bits are stored, and the mask before the signed compare
                    // keeps the test on that stored value.
                    mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
                    c.V0 = c.V0 & 65535u;
                    c.V0 = (uint)(((int)c.V0) < 8 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            // Reached when the loop ends or is skipped. Example: starting at 6 with slots 6 and 7
            // both zero stores 7 and then 8, so the finishing step runs.
            c.V1 = mem.ReadU16(c.S1 + 8u);
            c.V0 = 8u;
            label_func_80011B20_zl_9:
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
                goto label_func_80011B20_zl_3;
            }
            // Finishing step: func_8002D0F4 receives the word at +1328 of the object pointed to by
            // the word 9412 below 2148466688, and the byte 5821 below it is set to 1.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.RA = 2147556828u;
            MediEvil_game.func_8002D0F4(c, m);
            c.V1 = 2148466688u;
            c.V0 = 1u;
            mem.WriteU8(c.V1 - 5821u, (byte)c.V0);
            goto label_func_80011B20_zl_3;
            // States 5 and 7. The halfword at S1+10 is read sign-extended into V1 for the tests
            // and zero-extended into V0 for the arithmetic.
            label_func_80011B20_zl_1:
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 10u);
            c.V0 = mem.ReadU16(c.S1 + 10u);
            if (((int)c.V1) > 0)
            {
                // A positive counter is decremented and stored; for example, 5 becomes 4.
                c.V0 = c.V0 - 1u;
            }
            else
            {
                c.V0 = c.V0 - 1u;
                // A negative counter is never changed. Instead the code goes to the check of the
                // word 4360 below 2148466688.
                if (c.V1 != 0u)
                {
                    c.V0 = 2148466688u;
                    goto label_func_80011B20_zl_6;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.RA = 2147556876u;
                    // At exactly 0, func_8003226C runs and the counter is read again after the
                    // call rather than reused. If it is still 0, the decrement stores 65535, which
                    // reads back as -1, so later calls take the negative branch.
                    MediEvil_game.func_8003226C(c, m);
                    c.V0 = mem.ReadU16(c.S1 + 10u);
                    c.V0 = c.V0 - 1u;
                }
            }
            // The store keeps only the low 16 bits of the decremented value.
            mem.WriteU16(c.S1 + 10u, (ushort)c.V0);
            goto label_func_80011B20_zl_3;
            label_func_80011B20_zl_6:
            c.V1 = mem.ReadU32(c.V0 - 4360u);
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                c.V1 = 2148466688u;
            }
            else
            {
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5818u, (byte)c.V0);
            }
            // Common exit: it restores RA, S2, S1 and S0 from SP+36 down to SP+24 and pops 40
            // bytes. V0 is not set to any defined result.
            label_func_80011B20_zl_3:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs the shared state handler after one call to func_80064148, with A0 = 2147614720
        /// minus 9276 (100 above the value used in func_80011B20_zl) and A1 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B7C_zl(CpuContext c, IMemory m)
        {
            // Throws InvalidCastException when m is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 9276u;
            c.A1 = 0u;
            c.RA = 2147556268u;
            MediEvil_game.func_80064148(c, m);
            // The dispatch is the same as in func_80011B20_zl. Example: state 0 passes the < 5
            // test, fails the test for 2 and exits without touching the record.
            c.V1 = mem.ReadU32(c.S1);
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        goto label_func_80011B7C_zl_0;
                    }
                    else
                    {
                        c.A0 = 0u;
                        goto label_func_80011B7C_zl_3;
                    }
                }
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 7u;
                    goto label_func_80011B7C_zl_1;
                }
                else
                {
                    c.V0 = 7u;
                    if (c.V1 != c.V0)
                    {
                        goto label_func_80011B7C_zl_3;
                    }
                    else
                    {
                        goto label_func_80011B7C_zl_1;
                    }
                }
                // List scan. An empty list, where the head links to itself, writes 0 to S1+4 and
                // still sets the byte 5823 below 2148466688.
                label_func_80011B7C_zl_0:
                c.V0 = 2148466688u;
                c.S0 = c.V0 - 6012u;
                c.S0 = mem.ReadU32(c.S0 + 4u);
                c.V0 = c.V0 - 6012u;
                if (c.S0 == c.V0)
                {
                    c.A1 = c.A0;
                }
                else
                {
                    c.A1 = c.A0;
                    c.A3 = 3u;
                    c.A2 = c.V0;
                    do
                    {
                        // Interrupts.Poll is called once for every node visited.
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.S0 + 12u);
                        c.V0 = mem.ReadU16(c.V1 + 4u);
                        if (c.V0 == c.A3)
                        {
                            c.V0 = mem.ReadU8(c.V1 + 6u);
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 + 1u;
                            }
                            else
                            {
                                c.A1 = c.A1 + 1u;
                            }
                        }
                        c.S0 = mem.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.A2);
                }
                // Example: nodes whose objects are kind 3 with byte 0, kind 3 with byte 5, and
                // kind 1 give A0 = 1 and A1 = 1, so neither S1+4 nor the flag byte is written.
                if (c.A0 != 0u)
                {
                    if (c.A1 != 0u)
                    {
                        c.V0 = 1u;
                        goto label_func_80011B7C_zl_3;
                    }
                    else
                    {
                        c.V0 = 1u;
                        mem.WriteU32(c.S1 + 4u, c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(c.S1 + 4u, 0u);
                }
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5823u, (byte)c.V0);
                goto label_func_80011B7C_zl_3;
            }
            // The slot walk starts from whatever index S1+8 holds; this method never resets it.
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                goto label_func_80011B7C_zl_3;
            }
            c.V0 = mem.ReadU16(c.S1 + 8u);
            c.V0 = (uint)(((ushort)c.V0) < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.A0 = c.V0 - 14000u;
                c.S2 = 2148466688u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU16(c.S1 + 8u);
                    // Index 7 gives ((7 << 1) + 7) << 2 = 84, the last entry the loop can read
                    // before the index reaches 8.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.S0 = mem.ReadU32(c.V0 + 8u);
                    if (c.S0 == 0u)
                    {
                        c.V0 = c.V1 + 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 + 1u;
                        c.V0 = mem.ReadU32(c.S2 - 9420u);
                        if (c.S0 == c.V0)
                        {
                            c.V0 = 8u;
                            goto label_func_80011B7C_zl_9;
                        }
                        else
                        {
                            c.V0 = 8u;
                            c.A0 = c.S0;
                            c.RA = 2147556708u;
                            MediEvil_game.func_80047F60(c, m);
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 9412u);
                            c.V1 = mem.ReadU32(c.S2 - 9420u);
                            c.V0 = mem.ReadU32(c.V0 + 1328u);
                            // A0 = 21 is chosen over 20 only when the two global words compare
                            // equal.
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 20u;
                            }
                            else
                            {
                                c.A0 = 20u;
                                c.A0 = 21u;
                            }
                            c.A1 = 1u;
                            c.RA = 2147556748u;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 2147556756u;
                            MediEvil_game.func_80047F98(c, m);
                            c.A0 = c.S0;
                            c.RA = 2147556764u;
                            MediEvil_game.func_8002D0F4(c, m);
                            // After handling one entry the loop ends with the index still pointing
                            // at it.
                            break;
                        }
                    }
                    mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
                    c.V0 = c.V0 & 65535u;
                    c.V0 = (uint)(((int)c.V0) < 8 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            c.V1 = mem.ReadU16(c.S1 + 8u);
            c.V0 = 8u;
            label_func_80011B7C_zl_9:
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
                goto label_func_80011B7C_zl_3;
            }
            // Runs only when the index is exactly 8. It calls func_8002D0F4 and sets the byte 5821
            // below 2148466688.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.RA = 2147556828u;
            MediEvil_game.func_8002D0F4(c, m);
            c.V1 = 2148466688u;
            c.V0 = 1u;
            mem.WriteU8(c.V1 - 5821u, (byte)c.V0);
            goto label_func_80011B7C_zl_3;
            label_func_80011B7C_zl_1:
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 10u);
            c.V0 = mem.ReadU16(c.S1 + 10u);
            if (((int)c.V1) > 0)
            {
                c.V0 = c.V0 - 1u;
            }
            else
            {
                c.V0 = c.V0 - 1u;
                if (c.V1 != 0u)
                {
                    c.V0 = 2148466688u;
                    goto label_func_80011B7C_zl_6;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.RA = 2147556876u;
                    MediEvil_game.func_8003226C(c, m);
                    c.V0 = mem.ReadU16(c.S1 + 10u);
                    c.V0 = c.V0 - 1u;
                }
            }
            mem.WriteU16(c.S1 + 10u, (ushort)c.V0);
            goto label_func_80011B7C_zl_3;
            label_func_80011B7C_zl_6:
            c.V1 = mem.ReadU32(c.V0 - 4360u);
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                c.V1 = 2148466688u;
            }
            else
            {
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5818u, (byte)c.V0);
            }
            label_func_80011B7C_zl_3:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Its setup depends on the record. When the word at S1+4 is 1, it resets the slot index at
        /// S1+8 to 0 and skips its call. Otherwise it calls func_80064148 with A0 = 2147614720
        /// minus 8912 and A1 = 0 and leaves the index alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011B88(CpuContext c, IMemory m)
        {
            // The cast fails with InvalidCastException unless m is a PSMemory.
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                // A0 receives 2147614720 on both paths, but only the calling path subtracts 8912
                // from it.
                c.A0 = 2147614720u;
            }
            else
            {
                c.A0 = 2147614720u;
                // Because of this reset, a state-4 record walks the table from slot 0 on this
                // call. An index left at 8 by an earlier finishing step is started again.
                mem.WriteU16(c.S1 + 8u, (ushort)(0u));
                goto label_func_80011B88_0;
            }
            c.A0 = c.A0 - 8912u;
            c.A1 = 0u;
            c.RA = 2147556268u;
            MediEvil_game.func_80064148(c, m);
            label_func_80011B88_0:
            c.V1 = mem.ReadU32(c.S1);
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        goto label_func_80011B88_1;
                    }
                    else
                    {
                        c.A0 = 0u;
                        goto label_func_80011B88_4;
                    }
                }
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 7u;
                    goto label_func_80011B88_2;
                }
                else
                {
                    c.V0 = 7u;
                    if (c.V1 != c.V0)
                    {
                        goto label_func_80011B88_4;
                    }
                    else
                    {
                        goto label_func_80011B88_2;
                    }
                }
                label_func_80011B88_1:
                c.V0 = 2148466688u;
                // The word this scan writes to S1+4 is the one the setup of this method tests on
                // its next call.
                c.S0 = c.V0 - 6012u;
                c.S0 = mem.ReadU32(c.S0 + 4u);
                c.V0 = c.V0 - 6012u;
                if (c.S0 == c.V0)
                {
                    c.A1 = c.A0;
                }
                else
                {
                    c.A1 = c.A0;
                    c.A3 = 3u;
                    c.A2 = c.V0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.S0 + 12u);
                        c.V0 = mem.ReadU16(c.V1 + 4u);
                        if (c.V0 == c.A3)
                        {
                            c.V0 = mem.ReadU8(c.V1 + 6u);
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 + 1u;
                            }
                            else
                            {
                                c.A1 = c.A1 + 1u;
                            }
                        }
                        c.S0 = mem.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.A2);
                }
                // Mixed counts leave S1+4 unchanged, so the next setup still sees the earlier
                // value.
                if (c.A0 != 0u)
                {
                    if (c.A1 != 0u)
                    {
                        c.V0 = 1u;
                        goto label_func_80011B88_4;
                    }
                    else
                    {
                        c.V0 = 1u;
                        mem.WriteU32(c.S1 + 4u, c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(c.S1 + 4u, 0u);
                }
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5823u, (byte)c.V0);
                goto label_func_80011B88_4;
            }
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                goto label_func_80011B88_4;
            }
            // With the index just reset to 0, one call can pass all eight slots if every entry is
            // zero, and then reach the finishing step.
            c.V0 = mem.ReadU16(c.S1 + 8u);
            c.V0 = (uint)(((ushort)c.V0) < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.A0 = c.V0 - 14000u;
                c.S2 = 2148466688u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU16(c.S1 + 8u);
                    // Entries are 12 bytes wide, so index i reads the word at table + i * 12 + 8.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.S0 = mem.ReadU32(c.V0 + 8u);
                    if (c.S0 == 0u)
                    {
                        c.V0 = c.V1 + 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 + 1u;
                        c.V0 = mem.ReadU32(c.S2 - 9420u);
                        // On a matching entry V0 is set to 8 but V1 keeps the index below 8, so
                        // the method exits without advancing.
                        if (c.S0 == c.V0)
                        {
                            c.V0 = 8u;
                            goto label_func_80011B88_11;
                        }
                        else
                        {
                            c.V0 = 8u;
                            c.A0 = c.S0;
                            c.RA = 2147556708u;
                            MediEvil_game.func_80047F60(c, m);
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 9412u);
                            c.V1 = mem.ReadU32(c.S2 - 9420u);
                            c.V0 = mem.ReadU32(c.V0 + 1328u);
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 20u;
                            }
                            else
                            {
                                c.A0 = 20u;
                                c.A0 = 21u;
                            }
                            c.A1 = 1u;
                            c.RA = 2147556748u;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 2147556756u;
                            MediEvil_game.func_80047F98(c, m);
                            c.A0 = c.S0;
                            c.RA = 2147556764u;
                            // This is the same handling sequence as in the first method, ending
                            // with func_8002D0F4 on the entry.
                            MediEvil_game.func_8002D0F4(c, m);
                            break;
                        }
                    }
                    mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
                    c.V0 = c.V0 & 65535u;
                    c.V0 = (uint)(((int)c.V0) < 8 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            c.V1 = mem.ReadU16(c.S1 + 8u);
            c.V0 = 8u;
            label_func_80011B88_11:
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
                goto label_func_80011B88_4;
            }
            // The finishing step runs only when the index reaches 8 in this call or was already 8
            // before it.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.RA = 2147556828u;
            MediEvil_game.func_8002D0F4(c, m);
            c.V1 = 2148466688u;
            c.V0 = 1u;
            mem.WriteU8(c.V1 - 5821u, (byte)c.V0);
            goto label_func_80011B88_4;
            label_func_80011B88_2:
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 10u);
            c.V0 = mem.ReadU16(c.S1 + 10u);
            if (((int)c.V1) > 0)
            {
                c.V0 = c.V0 - 1u;
            }
            else
            {
                c.V0 = c.V0 - 1u;
                if (c.V1 != 0u)
                {
                    c.V0 = 2148466688u;
                    goto label_func_80011B88_7;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.RA = 2147556876u;
                    MediEvil_game.func_8003226C(c, m);
                    c.V0 = mem.ReadU16(c.S1 + 10u);
                    c.V0 = c.V0 - 1u;
                }
            }
            // The decremented counter is stored as 16 bits.
            mem.WriteU16(c.S1 + 10u, (ushort)c.V0);
            goto label_func_80011B88_4;
            label_func_80011B88_7:
            c.V1 = mem.ReadU32(c.V0 - 4360u);
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                c.V1 = 2148466688u;
            }
            else
            {
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5818u, (byte)c.V0);
            }
            label_func_80011B88_4:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Reloads the countdown before the shared handler. The halfword at S1+10 becomes 5 and the
        /// byte 5818 below 2148466688 is cleared; then the state word is dispatched as in the other
        /// methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011BB4(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory.
            PSMemory mem = (PSMemory)m;
            // Because the counter is set to 5 first, a record in state 5 or 7 stores 4 during this
            // same call.
            c.V0 = 5u;
            mem.WriteU16(c.S1 + 10u, (ushort)c.V0);
            c.V0 = 2148466688u;
            // Clearing this byte pairs with the negative-counter check, which is the only step in
            // these methods that sets it back to 1.
            mem.WriteU8(c.V0 - 5818u, (byte)(0u));
            // Same dispatch: 4 goes to the slot walk, 2 to the list scan, 5 or 7 to the countdown,
            // and other values exit.
            c.V1 = mem.ReadU32(c.S1);
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        goto label_func_80011BB4_0;
                    }
                    else
                    {
                        c.A0 = 0u;
                        goto label_func_80011BB4_4;
                    }
                }
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 7u;
                    goto label_func_80011BB4_2;
                }
                else
                {
                    c.V0 = 7u;
                    if (c.V1 != c.V0)
                    {
                        goto label_func_80011BB4_4;
                    }
                    else
                    {
                        goto label_func_80011BB4_2;
                    }
                }
                label_func_80011BB4_0:
                c.V0 = 2148466688u;
                c.S0 = c.V0 - 6012u;
                c.S0 = mem.ReadU32(c.S0 + 4u);
                c.V0 = c.V0 - 6012u;
                if (c.S0 == c.V0)
                {
                    c.A1 = c.A0;
                }
                else
                {
                    c.A1 = c.A0;
                    c.A3 = 3u;
                    c.A2 = c.V0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.S0 + 12u);
                        c.V0 = mem.ReadU16(c.V1 + 4u);
                        if (c.V0 == c.A3)
                        {
                            c.V0 = mem.ReadU8(c.V1 + 6u);
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 + 1u;
                            }
                            else
                            {
                                c.A1 = c.A1 + 1u;
                            }
                        }
                        c.S0 = mem.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.A2);
                }
                // Both counters non-zero: the method exits with S1+4 and the flag byte unchanged.
                if (c.A0 != 0u)
                {
                    if (c.A1 != 0u)
                    {
                        c.V0 = 1u;
                        goto label_func_80011BB4_4;
                    }
                    else
                    {
                        c.V0 = 1u;
                        mem.WriteU32(c.S1 + 4u, c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(c.S1 + 4u, 0u);
                }
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5823u, (byte)c.V0);
                goto label_func_80011BB4_4;
            }
            // The slot walk requires S1+4 to be 1; this method does not touch S1+8, so the walk
            // resumes where it stopped.
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                goto label_func_80011BB4_4;
            }
            c.V0 = mem.ReadU16(c.S1 + 8u);
            c.V0 = (uint)(((ushort)c.V0) < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.A0 = c.V0 - 14000u;
                c.S2 = 2148466688u;
                do
                {
                    Interrupts.Poll(c, m);
                    // The index is read again on every pass, so each store from the previous pass
                    // is used.
                    c.V1 = mem.ReadU16(c.S1 + 8u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.S0 = mem.ReadU32(c.V0 + 8u);
                    if (c.S0 == 0u)
                    {
                        c.V0 = c.V1 + 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 + 1u;
                        // The stop test compares the entry itself with the word 9420 below
                        // 2148466688.
                        c.V0 = mem.ReadU32(c.S2 - 9420u);
                        if (c.S0 == c.V0)
                        {
                            c.V0 = 8u;
                            goto label_func_80011BB4_11;
                        }
                        else
                        {
                            c.V0 = 8u;
                            c.A0 = c.S0;
                            c.RA = 2147556708u;
                            MediEvil_game.func_80047F60(c, m);
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 9412u);
                            c.V1 = mem.ReadU32(c.S2 - 9420u);
                            c.V0 = mem.ReadU32(c.V0 + 1328u);
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 20u;
                            }
                            else
                            {
                                c.A0 = 20u;
                                c.A0 = 21u;
                            }
                            c.A1 = 1u;
                            c.RA = 2147556748u;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 2147556756u;
                            MediEvil_game.func_80047F98(c, m);
                            c.A0 = c.S0;
                            c.RA = 2147556764u;
                            MediEvil_game.func_8002D0F4(c, m);
                            break;
                        }
                    }
                    mem.WriteU16(c.S1 + 8u, (ushort)c.V0);
                    c.V0 = c.V0 & 65535u;
                    c.V0 = (uint)(((int)c.V0) < 8 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            c.V1 = mem.ReadU16(c.S1 + 8u);
            c.V0 = 8u;
            label_func_80011BB4_11:
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
                goto label_func_80011BB4_4;
            }
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.RA = 2147556828u;
            MediEvil_game.func_8002D0F4(c, m);
            c.V1 = 2148466688u;
            c.V0 = 1u;
            mem.WriteU8(c.V1 - 5821u, (byte)c.V0);
            goto label_func_80011BB4_4;
            label_func_80011BB4_2:
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 10u);
            c.V0 = mem.ReadU16(c.S1 + 10u);
            if (((int)c.V1) > 0)
            {
                c.V0 = c.V0 - 1u;
            }
            else
            {
                c.V0 = c.V0 - 1u;
                if (c.V1 != 0u)
                {
                    c.V0 = 2148466688u;
                    goto label_func_80011BB4_7;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.RA = 2147556876u;
                    MediEvil_game.func_8003226C(c, m);
                    c.V0 = mem.ReadU16(c.S1 + 10u);
                    c.V0 = c.V0 - 1u;
                }
            }
            // Stores 4, the value the next countdown call will decrement.
            mem.WriteU16(c.S1 + 10u, (ushort)c.V0);
            goto label_func_80011BB4_4;
            label_func_80011BB4_7:
            c.V1 = mem.ReadU32(c.V0 - 4360u);
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                c.V1 = 2148466688u;
            }
            else
            {
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5818u, (byte)c.V0);
            }
            label_func_80011BB4_4:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
    }
}
