/*
 * Runs two parallel counter-driven sequences over one state block whose address sits in the word
 * at the constant 2148466688 (called the base below) minus 5768. func_80010F30 resets the block.
 * func_80010B50 fills each list entry's threshold word. func_800107D4 and func_80010C24 each
 * advance one sequence by a step: they move entries whose threshold has passed and lower three
 * 5-bit fields packed in each entry record. When a step changes no fields after an earlier step
 * did, it clears +1348, which lets func_80010A44 or func_80010E90_dc do its work once and set
 * +1348 back to 1. Registers live in CpuContext and memory goes through PSMemory; every method but
 * func_80010DD8_dc saves RA and the S registers it uses in its own stack frame.
 */
using static Recompiled.MediEvil_game;

namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Advances the first sequence by one step using counter +8 and marker +4 of the state block,
    /// then stores values derived from the counter at +696..+704 and +44..+52 and makes two calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800107D4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688u;
        c.V1 = 2148466688u;
        // The word at base minus 8820 points to a record whose +20 word heads the entry list
        // walked below and whose +8 word takes the finishing flag.
        c.V0 = a.ReadU32(c.V0 - 8820u);
        c.V1 = a.ReadU32(c.V1 - 4496u);
        // The 32-byte frame keeps RA at +28 and S0 at +24, and bytes +16..+18 serve as scratch for
        // the field unpacking below.
        c.SP = (uint)(c.SP - 32u);
        a.WriteU32(c.SP + 28, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.T0 = a.ReadU32(c.V0 + 20u);
        // Any nonzero word at base minus 4496 skips the whole step, leaving counters and entries
        // untouched; only the frame is popped.
        if (c.V1 != 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.S0 = a.ReadU32(c.V0 - 5768u);
            // T1 stays 1 unless some entry has its fields stepped in this call, and the finish
            // test after the walk reads it.
            c.T1 = 1u;
            // Each list node holds its next pointer at +0, an entry count at +8 and, from +12,
            // 8-byte entries made of a record pointer and the threshold word that func_80010B50
            // fills.
            do
            {
                Interrupts.Poll(c, m);
                c.A3 = a.ReadU32(c.T0 + 8u);
                // A count of zero or less skips that node's array.
                if ((int)c.A3 <= 0)
                {
                    c.A2 = (uint)(c.T0 + 12u);
                }
                else
                {
                    c.A2 = (uint)(c.T0 + 12u);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A2 + 4u);
                        c.V1 = a.ReadU32(c.S0 + 8u);
                        // The threshold is value/32 + value/64, about 3/64 of the word: 8516 gives
                        // 266 + 133 = 399. The compare is unsigned, so an entry acts only once
                        // counter +8 has reached its threshold.
                        c.A0 = c.V0 >> 5;
                        c.V0 = c.V0 >> 6;
                        c.A0 = (uint)(c.A0 + c.V0);
                        c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
                        if (c.V1 == 0u)
                        {
                            c.A1 = a.ReadU32(c.A2);
                            // The signed halfword at record+2 chooses the case. At 2048 or above
                            // it is pinned to 32700, which keeps it pinned on later steps and
                            // skips the field stepping.
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 2u));
                            c.V1 = a.ReadU16(c.A1 + 2u);
                            c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 32700u;
                                a.WriteU16(c.A1 + 2u, unchecked((ushort)c.V0));
                            }
                            else
                            {
                                c.V0 = 32700u;
                                c.V0 = a.ReadU16(c.S0 + 8u);
                                // Below 2048 the halfword grows by counter minus threshold in
                                // 16-bit arithmetic, so the move grows by one each step: with
                                // threshold 399, counters 399, 400 and 401 add 0, 1 and 2.
                                c.V0 = (uint)(c.V0 - c.A0);
                                c.V0 = c.V1 + c.V0;
                                a.WriteU16(c.A1 + 2u, unchecked((ushort)c.V0));
                                c.V0 = 2148466688u;
                                c.V0 = a.ReadU32(c.V0 - 4580u);
                                // Field stepping happens only while bit 0 of the word at base
                                // minus 4580 is set.
                                c.V0 = c.V0 & 1u;
                                if (c.V0 != 0u)
                                {
                                    // Unpacks the record's +6 halfword into three 5-bit fields,
                                    // each kept as a multiple of 8: bits 3-7 go to SP+16, bits
                                    // 11-15 go to SP+17, and bits 8-10 as the high three with bits
                                    // 0-1 as the low two go to SP+18.
                                    c.V0 = a.ReadU32(c.A2);
                                    c.V0 = a.ReadU8(c.V0 + 6u);
                                    c.A1 = c.V0 & 248u;
                                    a.WriteU8(c.SP + 16u, unchecked((byte)c.A1));
                                    c.V0 = a.ReadU32(c.A2);
                                    c.V0 = unchecked((uint)(short)a.ReadU16(c.V0 + 6u));
                                    c.V0 = c.V0 & 63488u;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    a.WriteU8(c.SP + 17u, unchecked((byte)c.A0));
                                    c.V0 = a.ReadU32(c.A2);
                                    c.V1 = a.ReadU16(c.V0 + 6u);
                                    c.V0 = a.ReadU8(c.V0 + 6u);
                                    c.V1 = c.V1 & 1792u;
                                    c.V1 = c.V1 >> 3;
                                    c.V0 = c.V0 & 3u;
                                    c.V0 = c.V0 << 3;
                                    c.V1 = (uint)(c.V1 | c.V0);
                                    // Each field is lowered only if nonzero. Subtracting 1 from a
                                    // multiple of 8 and masking with 248 when repacking drops
                                    // exactly one step, so a zero field stays zero.
                                    if (c.A1 == 0u)
                                    {
                                        a.WriteU8(c.SP + 18u, unchecked((byte)c.V1));
                                    }
                                    else
                                    {
                                        a.WriteU8(c.SP + 18u, unchecked((byte)c.V1));
                                        c.V0 = (uint)(c.A1 - 1u);
                                        a.WriteU8(c.SP + 16u, unchecked((byte)c.V0));
                                    }
                                    if (c.A0 == 0u)
                                    {
                                        c.V0 = (uint)(c.A0 - 1u);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.A0 - 1u);
                                        a.WriteU8(c.SP + 17u, unchecked((byte)c.V0));
                                    }
                                    if (c.V1 == 0u)
                                    {
                                        c.V0 = (uint)(c.V1 - 1u);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.V1 - 1u);
                                        a.WriteU8(c.SP + 18u, unchecked((byte)c.V0));
                                    }
                                    // Repacks the fields into the same layout, and bit 2 of the
                                    // halfword comes back as zero. Example: 0xFFFF unpacks to 248,
                                    // 248, 248, each steps to 247, and the result repacks to
                                    // 0xF7F2, with every field going from 31 to 30.
                                    c.T1 = 0u;
                                    c.A0 = a.ReadU8(c.SP + 18u);
                                    c.V1 = a.ReadU8(c.SP + 16u);
                                    c.V0 = a.ReadU8(c.SP + 17u);
                                    c.A1 = c.A0 & 24u;
                                    c.A1 = c.A1 >> 3;
                                    c.V1 = c.V1 & 248u;
                                    c.V0 = c.V0 & 248u;
                                    c.V0 = c.V0 << 8;
                                    c.V1 = (uint)(c.V1 | c.V0);
                                    c.A0 = c.A0 & 224u;
                                    c.A0 = c.A0 << 3;
                                    c.V1 = (uint)(c.V1 | c.A0);
                                    c.V0 = a.ReadU32(c.A2);
                                    c.A1 = (uint)(c.A1 | c.V1);
                                    a.WriteU16(c.V0 + 6u, unchecked((ushort)c.A1));
                                    // Marker +4 records that at least one entry was stepped in
                                    // some call; the finish test needs it together with T1.
                                    c.V0 = 1u;
                                    a.WriteU32(c.S0 + 4u, unchecked((uint)c.V0));
                                }
                            }
                        }
                        c.A3 = (uint)(c.A3 - 1u);
                        if ((int)c.A3 <= 0)
                        {
                            break;
                        }
                        else
                        {
                            c.A2 = (uint)(c.A2 + 8u);
                        }
                    }
                    c.A2 = (uint)(c.A2 + 8u);
                }
                // The walk ends on a null next pointer, and the head is read without a null check,
                // so the list holds at least one node whenever the step runs.
                c.T0 = a.ReadU32(c.T0);
            } while (c.T0 != 0u);
            // Counter +8 rises by one after the walk, so this call's thresholds were tested
            // against the value before the increment.
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V0 = (uint)(c.V0 + 1u);
            a.WriteU32(c.S0 + 8u, unchecked((uint)c.V0));
            c.V0 = 1u;
            // The step finishes only when no entry was stepped in this call (T1 still 1), marker
            // +4 is 1 from an earlier call, and bit 0 at base minus 4580 is set.
            if (c.T1 != c.V0)
            {
                c.A0 = (uint)(c.S0 + 84u);
            }
            else
            {
                c.A0 = (uint)(c.S0 + 84u);
                c.V0 = a.ReadU32(c.S0 + 4u);
                if (c.V0 != c.T1)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 4580u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = a.ReadU32(c.V0 - 8820u);
                        c.V0 = a.ReadU32(c.V1 + 8u);
                        // Finishing ORs 2 into the +8 word of the record at base minus 8820 and
                        // clears +1348, which makes func_80010A44 act on its next call.
                        c.V0 = c.V0 | 2u;
                        a.WriteU32(c.V1 + 8u, unchecked((uint)c.V0));
                        a.WriteU32(c.S0 + 1348u, unchecked((uint)0u));
                        c.A0 = (uint)(c.S0 + 84u);
                    }
                }
            }
            c.V1 = a.ReadU32(c.S0 + 8u);
            // +700 and +704 get fixed values (-182 and -17808 as signed words). +696 gets 7283
            // minus counter*4 minus counter*16, which is 20 times the counter; a counter of 10
            // gives 7083.
            c.V0 = 4294967114u;
            a.WriteU32(c.S0 + 700u, unchecked((uint)c.V0));
            c.V0 = 4294949488u;
            a.WriteU32(c.S0 + 704u, unchecked((uint)c.V0));
            c.V0 = 7283u;
            c.A1 = c.V1 << 2;
            c.V0 = (uint)(c.V0 - c.A1);
            c.V1 = c.V1 << 4;
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU32(c.S0 + 696u, unchecked((uint)c.V0));
            // Calls the routine at 2147549912 through the dispatcher with A0 = block+84, which
            // every branch above sets; RA carries the return address for that call.
            c.RA = 2147551736u;
            Dispatcher.Call(c, m, 2147549912u);
            // Fills +44..+52 for func_80023058, which receives A0 = 25 and A1 = block+44. +44 is
            // 7800 minus 16*counter, +48 is 1700 minus 2*counter, and +52 is -17785; a counter of
            // 10 gives 7640 and 1680.
            c.A0 = 25u;
            c.V0 = 4294949511u;
            a.WriteU32(c.S0 + 52u, unchecked((uint)c.V0));
            c.V0 = 7800u;
            c.A1 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.S0 + 8u);
            c.A1 = c.A1 << 4;
            c.V0 = (uint)(c.V0 - c.A1);
            c.V1 = c.V1 << 1;
            a.WriteU32(c.S0 + 44u, unchecked((uint)c.V0));
            c.V0 = 1700u;
            c.V0 = (uint)(c.V0 - c.V1);
            c.A1 = (uint)(c.S0 + 44u);
            a.WriteU32(c.S0 + 48u, unchecked((uint)c.V0));
            c.RA = 2147551796u;
            func_80023058(c, m);
        }

        // Both paths end here, restoring RA and S0 and popping the 32-byte frame.
        c.RA = unchecked((uint)a.ReadU32(c.SP + 28));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 24));
        c.SP = (uint)(c.SP + 32u);
    }
    /// <summary>
    /// Does its work only while +1348 is zero and sets it to 1 at the end, so repeated calls do
    /// nothing until a finishing step clears +1348 again.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010A44(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = (uint)(c.SP - 40u);
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = a.ReadU32(c.V0 - 5768u);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.V0 = a.ReadU32(c.S1 + 1348u);
        if (c.V0 == 0u)
        {
            c.A0 = (uint)(c.S1 + 84u);
            c.RA = 2147551860u;
            // Makes a dispatcher call to 2147550768 with A0 = block+84, the same area the step
            // method passes to 2147549912.
            Dispatcher.Call(c, m, 2147550768u);
            c.A0 = unchecked((uint)0u);
            c.A1 = c.A0;
            c.A2 = c.A0;
            c.RA = 2147551876u;
            // func_8002EB88 receives three zero arguments.
            func_8002EB88(c, m);
            c.A1 = 1u;
            c.A2 = 110u;
            // func_800683F4 runs for the word at +32 and then for the word at +28, each time with
            // A1 = 1, A2 = 110, A3 = 0 and a fifth argument of 30 in SP+16. S0 keeps 30 across the
            // first call so the slot can be stored again.
            c.S0 = unchecked((uint)30u);
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = a.ReadU32(c.S1 + 32u);
            c.A3 = 0u;
            c.RA = 2147551904u;
            func_800683F4(c, m);
            c.A1 = 1u;
            c.A2 = 110u;
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = a.ReadU32(c.S1 + 28u);
            c.A3 = 0u;
            c.RA = 2147551928u;
            func_800683F4(c, m);
            // Both words become -1, the value func_80010F30 also gives them. Marker +4 is cleared
            // and +1348 set to 1 to close this path.
            c.V0 = 4294967295u;
            a.WriteU32(c.S1 + 28u, unchecked((uint)c.V0));
            a.WriteU32(c.S1 + 32u, unchecked((uint)c.V0));
            c.V0 = 1u;
            a.WriteU32(c.S1 + 4u, unchecked((uint)0u));
            a.WriteU32(c.S1 + 1348u, unchecked((uint)c.V0));
        }
        c.RA = unchecked((uint)a.ReadU32(c.SP + 32));
        c.S1 = unchecked((uint)a.ReadU32(c.SP + 28));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 24));
        c.SP = (uint)(c.SP + 40u);
    }
    /// <summary>
    /// Calls func_8004E730 with 46864, 49152 and 1, then sets four halfwords in the record whose
    /// pointer is at base minus 9412. It then calls func_80094F98 and stores the V0 result in
    /// state-block word +24.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010AE4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = (uint)(c.SP - 24u);
        c.A0 = 46864u;
        c.A1 = 49152u;
        a.WriteU32(c.SP + 16, c.RA);
        c.A2 = 1u;
        c.RA = 2147551996u;
        func_8004E730(c, m);
        // The A0 for func_80094F98 (2147614720 minus 13736) is computed here and survives the
        // halfword stores, which touch no registers.
        c.A0 = 2147614720u;
        c.A0 = (uint)(c.A0 - 13736u);
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 9412u);
        c.V0 = 1u;
        a.WriteU16(c.V1 + 1618u, unchecked((ushort)c.V0));
        c.V0 = 78u;
        a.WriteU16(c.V1 + 1754u, unchecked((ushort)c.V0));
        c.V0 = 681u;
        a.WriteU16(c.V1 + 1756u, unchecked((ushort)c.V0));
        // The constant is -17798 as a signed value, and only its low 16 bits are stored.
        c.V0 = 4294949498u;
        a.WriteU16(c.V1 + 1758u, unchecked((ushort)c.V0));
        c.RA = 2147552048u;
        func_80094F98(c, m);
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 5768u);
        a.WriteU32(c.V1 + 24u, unchecked((uint)c.V0));
        c.RA = unchecked((uint)a.ReadU32(c.SP + 16));
        c.SP = (uint)(c.SP + 24u);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010B50(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 8820u);
        c.SP = (uint)(c.SP - 32u);
        a.WriteU32(c.SP + 28, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.A1 = a.ReadU32(c.V0 + 20u);
        c.V0 = 2148466688u;
        c.S0 = a.ReadU32(c.V0 - 5768u);
        // Marker +12 is cleared before the walk, but counter +16 is not reset here.
        a.WriteU32(c.S0 + 12u, unchecked((uint)0u));
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.A1 + 8u);
            if ((int)c.A0 <= 0)
            {
                c.V1 = (uint)(c.A1 + 12u);
            }
            else
            {
                // Sets each entry's threshold word to the signed halfword at the record's +0 plus
                // 8516. A halfword of 0 gives 8516, which func_80010C24 turns into threshold 399.
                // A halfword below -8516 wraps to a huge unsigned value that the counter never
                // reaches.
                c.V1 = (uint)(c.A1 + 12u);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = unchecked((uint)(short)a.ReadU16(c.V0));
                    c.A0 = (uint)(c.A0 - 1u);
                    c.V0 = (uint)(c.V0 + 8516u);
                    a.WriteU32(c.V1 + 4u, unchecked((uint)c.V0));
                    if ((int)c.A0 <= 0)
                    {
                        break;
                    }
                    c.V1 = (uint)(c.V1 + 8u);
                }
                c.V1 = (uint)(c.V1 + 8u);
            }
            c.A1 = a.ReadU32(c.A1);
            if (c.A1 == 0u)
            {
                break;
            }
            c.A0 = 1u;
        }
        // func_8002EB88 receives 1, 2 and -1.
        c.A0 = 1u;
        c.A1 = 2u;
        c.A2 = 4294967295u;
        c.RA = 2147552196u;
        func_8002EB88(c, m);
        // func_80066E28 runs with 162 and then 161, with its other arguments and the SP+16 slot
        // all zero. The results go to +36 and +40, the pair that func_80010E90_dc later passes to
        // func_800683F4.
        c.A0 = 162u;
        c.A1 = unchecked((uint)0u);
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16, unchecked((uint)0u));
        c.RA = 2147552220u;
        func_80066E28(c, m);
        c.A0 = 161u;
        c.A1 = unchecked((uint)0u);
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.S0 + 36u, unchecked((uint)c.V0));
        a.WriteU32(c.SP + 16, unchecked((uint)0u));
        c.RA = 2147552248u;
        func_80066E28(c, m);
        c.A0 = (uint)(c.S0 + 716u);
        a.WriteU32(c.S0 + 40u, unchecked((uint)c.V0));
        // Halfwords +1344 and +1346 get -16382 and -961. func_800101B0 then runs with A0 =
        // block+716, the area the second sequence passes to its dispatcher calls.
        c.V0 = 4294950914u;
        a.WriteU16(c.S0 + 1344u, unchecked((ushort)c.V0));
        c.V0 = 4294966335u;
        a.WriteU16(c.S0 + 1346u, unchecked((ushort)c.V0));
        c.RA = 2147552276u;
        func_800101B0(c, m);
        c.RA = unchecked((uint)a.ReadU32(c.SP + 28));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 24));
        c.SP = (uint)(c.SP + 32u);
    }
    /// <summary>
    /// Performs the func_800107D4 step for the second sequence, using counter +16 and marker +12
    /// with the same skip word and flag bit. It writes its outputs at +1328..+1336 and +60..+68 and
    /// uses block+716 as the dispatcher argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010C24(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688u;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 8820u);
        c.V1 = a.ReadU32(c.V1 - 4496u);
        c.SP = (uint)(c.SP - 32u);
        a.WriteU32(c.SP + 28, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.T0 = a.ReadU32(c.V0 + 20u);
        if (c.V1 != 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.S0 = a.ReadU32(c.V0 - 5768u);
            c.T1 = 1u;
            do
            {
                Interrupts.Poll(c, m);
                c.A3 = a.ReadU32(c.T0 + 8u);
                if ((int)c.A3 <= 0)
                {
                    c.A2 = (uint)(c.T0 + 12u);
                }
                else
                {
                    c.A2 = (uint)(c.T0 + 12u);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A2 + 4u);
                        // Thresholds here come from the words func_80010B50 wrote, and counter +16
                        // is compared unsigned just as +8 is in the first sequence.
                        c.V1 = a.ReadU32(c.S0 + 16u);
                        c.A0 = c.V0 >> 5;
                        c.V0 = c.V0 >> 6;
                        c.A0 = (uint)(c.A0 + c.V0);
                        c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
                        if (c.V1 == 0u)
                        {
                            c.A1 = a.ReadU32(c.A2);
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 2u));
                            c.V1 = a.ReadU16(c.A1 + 2u);
                            c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = 32700u;
                                a.WriteU16(c.A1 + 2u, unchecked((ushort)c.V0));
                            }
                            else
                            {
                                c.V0 = 32700u;
                                c.V0 = a.ReadU16(c.S0 + 16u);
                                c.V0 = (uint)(c.V0 - c.A0);
                                c.V0 = c.V1 + c.V0;
                                a.WriteU16(c.A1 + 2u, unchecked((ushort)c.V0));
                                c.V0 = 2148466688u;
                                c.V0 = a.ReadU32(c.V0 - 4580u);
                                c.V0 = c.V0 & 1u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = a.ReadU32(c.A2);
                                    c.V0 = a.ReadU8(c.V0 + 6u);
                                    c.A1 = c.V0 & 248u;
                                    a.WriteU8(c.SP + 16u, unchecked((byte)c.A1));
                                    c.V0 = a.ReadU32(c.A2);
                                    c.V0 = unchecked((uint)(short)a.ReadU16(c.V0 + 6u));
                                    c.V0 = c.V0 & 63488u;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    a.WriteU8(c.SP + 17u, unchecked((byte)c.A0));
                                    c.V0 = a.ReadU32(c.A2);
                                    c.V1 = a.ReadU16(c.V0 + 6u);
                                    c.V0 = a.ReadU8(c.V0 + 6u);
                                    c.V1 = c.V1 & 1792u;
                                    c.V1 = c.V1 >> 3;
                                    c.V0 = c.V0 & 3u;
                                    c.V0 = c.V0 << 3;
                                    c.V1 = (uint)(c.V1 | c.V0);
                                    if (c.A1 == 0u)
                                    {
                                        a.WriteU8(c.SP + 18u, unchecked((byte)c.V1));
                                    }
                                    else
                                    {
                                        a.WriteU8(c.SP + 18u, unchecked((byte)c.V1));
                                        c.V0 = (uint)(c.A1 - 1u);
                                        a.WriteU8(c.SP + 16u, unchecked((byte)c.V0));
                                    }
                                    if (c.A0 == 0u)
                                    {
                                        c.V0 = (uint)(c.A0 - 1u);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.A0 - 1u);
                                        a.WriteU8(c.SP + 17u, unchecked((byte)c.V0));
                                    }
                                    if (c.V1 == 0u)
                                    {
                                        c.V0 = (uint)(c.V1 - 1u);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(c.V1 - 1u);
                                        a.WriteU8(c.SP + 18u, unchecked((byte)c.V0));
                                    }
                                    c.T1 = 0u;
                                    c.A0 = a.ReadU8(c.SP + 18u);
                                    c.V1 = a.ReadU8(c.SP + 16u);
                                    c.V0 = a.ReadU8(c.SP + 17u);
                                    c.A1 = c.A0 & 24u;
                                    c.A1 = c.A1 >> 3;
                                    c.V1 = c.V1 & 248u;
                                    c.V0 = c.V0 & 248u;
                                    c.V0 = c.V0 << 8;
                                    c.V1 = (uint)(c.V1 | c.V0);
                                    c.A0 = c.A0 & 224u;
                                    c.A0 = c.A0 << 3;
                                    c.V1 = (uint)(c.V1 | c.A0);
                                    c.V0 = a.ReadU32(c.A2);
                                    c.A1 = (uint)(c.A1 | c.V1);
                                    a.WriteU16(c.V0 + 6u, unchecked((ushort)c.A1));
                                    c.V0 = 1u;
                                    // Marker +12 plays the role that +4 plays in the first
                                    // sequence.
                                    a.WriteU32(c.S0 + 12u, unchecked((uint)c.V0));
                                }
                            }
                        }
                        c.A3 = (uint)(c.A3 - 1u);
                        if ((int)c.A3 <= 0)
                        {
                            break;
                        }
                        else
                        {
                            c.A2 = (uint)(c.A2 + 8u);
                        }
                    }
                    c.A2 = (uint)(c.A2 + 8u);
                }
                c.T0 = a.ReadU32(c.T0);
            } while (c.T0 != 0u);
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.V0 = (uint)(c.V0 + 1u);
            a.WriteU32(c.S0 + 16u, unchecked((uint)c.V0));
            c.V0 = 1u;
            // V0 ends as -182 on every path, so +1332 always receives that value. The finishing
            // branch also ORs 2 into the +8 word of the record at base minus 8820 and clears +1348
            // for func_80010E90_dc.
            if (c.T1 != c.V0)
            {
                c.A0 = (uint)(c.S0 + 716u);
                c.V0 = 4294967114u;
            }
            else
            {
                c.A0 = (uint)(c.S0 + 716u);
                c.V0 = a.ReadU32(c.S0 + 12u);
                if (c.V0 != c.T1)
                {
                    c.V0 = 4294967114u;
                }
                else
                {
                    c.V0 = 4294967114u;
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 4580u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = a.ReadU32(c.V0 - 8820u);
                        c.V0 = a.ReadU32(c.V1 + 8u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU32(c.V1 + 8u, unchecked((uint)c.V0));
                        a.WriteU32(c.S0 + 1348u, unchecked((uint)0u));
                        c.A0 = (uint)(c.S0 + 716u);
                    }
                    c.V0 = 4294967114u;
                }
            }
            a.WriteU32(c.S0 + 1332u, unchecked((uint)c.V0));
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.V1 = 4294949488u;
            a.WriteU32(c.S0 + 1336u, unchecked((uint)c.V1));
            // +1328 is counter*16 + counter*4 - 6428, which is 20 times the counter minus 6428; a
            // counter of 400 gives 1572.
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 << 2;
            c.V0 = (uint)(c.V0 - 6428u);
            c.V1 = (uint)(c.V1 + c.V0);
            a.WriteU32(c.S0 + 1328u, unchecked((uint)c.V1));
            c.RA = 2147552840u;
            Dispatcher.Call(c, m, 2147549912u);
            // func_80023058 receives A0 = 25 and A1 = block+60, with +60 = 16*counter - 7650, +64
            // = 1700 - 2*counter and +68 = -17770; a counter of 500 gives 350 and 700.
            c.A0 = 25u;
            c.V1 = 4294949526u;
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.A1 = (uint)(c.S0 + 60u);
            a.WriteU32(c.S0 + 68u, unchecked((uint)c.V1));
            c.V1 = a.ReadU32(c.S0 + 16u);
            c.V0 = c.V0 << 4;
            c.V0 = (uint)(c.V0 - 7650u);
            c.V1 = c.V1 << 1;
            a.WriteU32(c.S0 + 60u, unchecked((uint)c.V0));
            c.V0 = 1700u;
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU32(c.S0 + 64u, unchecked((uint)c.V0));
            c.RA = 2147552896u;
            func_80023058(c, m);
        }

        c.RA = unchecked((uint)a.ReadU32(c.SP + 28));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 24));
        c.SP = (uint)(c.SP + 32u);
    }
    /// <summary>
    /// Runs the finish test and output writes of func_80010C24 from the point after the marker
    /// read. It needs V0 = marker +12, T1 = the stepping flag, S0 = the state block and A0 =
    /// block+716. It also needs an existing 32-byte frame with RA at SP+28 and S0 at SP+24, which
    /// it pops on exit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010DD8_dc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // It only compares V0 with T1 and does not test T1 against 1 itself, so with both at 0 it
        // still goes on to the flag test.
        if (c.V0 != c.T1)
        {
            c.V0 = 4294967114u;
        }
        else
        {
            c.V0 = 4294967114u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.V0 - 8820u);
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.V0 = c.V0 | 2u;
                a.WriteU32(c.V1 + 8u, unchecked((uint)c.V0));
                a.WriteU32(c.S0 + 1348u, unchecked((uint)0u));
                c.A0 = (uint)(c.S0 + 716u);
            }
            c.V0 = 4294967114u;
        }
        // From here on it matches func_80010C24: +1332 = -182, +1336 = -17808, +1328 = 20*counter
        // - 6428, followed by the dispatcher call and func_80023058 with +60..+68.
        a.WriteU32(c.S0 + 1332u, unchecked((uint)c.V0));
        c.V0 = a.ReadU32(c.S0 + 16u);
        c.V1 = 4294949488u;
        a.WriteU32(c.S0 + 1336u, unchecked((uint)c.V1));
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.V0 - 6428u);
        c.V1 = (uint)(c.V1 + c.V0);
        a.WriteU32(c.S0 + 1328u, unchecked((uint)c.V1));
        c.RA = 2147552840u;
        Dispatcher.Call(c, m, 2147549912u);
        c.A0 = 25u;
        c.V1 = 4294949526u;
        c.V0 = a.ReadU32(c.S0 + 16u);
        c.A1 = (uint)(c.S0 + 60u);
        a.WriteU32(c.S0 + 68u, unchecked((uint)c.V1));
        c.V1 = a.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 << 4;
        c.V0 = (uint)(c.V0 - 7650u);
        c.V1 = c.V1 << 1;
        a.WriteU32(c.S0 + 60u, unchecked((uint)c.V0));
        c.V0 = 1700u;
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU32(c.S0 + 64u, unchecked((uint)c.V0));
        c.RA = 2147552896u;
        func_80023058(c, m);
        c.RA = unchecked((uint)a.ReadU32(c.SP + 28));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 24));
        c.SP = (uint)(c.SP + 32u);
    }
    /// <summary>
    /// Mirrors func_80010A44 for the second sequence: block+716 for the dispatcher call, words +40
    /// then +36 for func_800683F4, and marker +12 cleared. It likewise acts only while +1348 is
    /// zero and sets it to 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010E90_dc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = (uint)(c.SP - 40u);
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = a.ReadU32(c.V0 - 5768u);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.V0 = a.ReadU32(c.S1 + 1348u);
        if (c.V0 == 0u)
        {
            c.A0 = (uint)(c.S1 + 716u);
            c.RA = 2147552960u;
            Dispatcher.Call(c, m, 2147550768u);
            c.A0 = unchecked((uint)0u);
            c.A1 = c.A0;
            c.A2 = c.A0;
            c.RA = 2147552976u;
            func_8002EB88(c, m);
            c.A1 = 1u;
            c.A2 = 110u;
            // S0 keeps 30 across the first func_800683F4 call so the stack argument can be stored
            // again for the second.
            c.S0 = unchecked((uint)30u);
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = a.ReadU32(c.S1 + 40u);
            c.A3 = 0u;
            c.RA = 2147553004u;
            func_800683F4(c, m);
            c.A1 = 1u;
            c.A2 = 110u;
            a.WriteU32(c.SP + 16, c.S0);
            c.A0 = a.ReadU32(c.S1 + 36u);
            c.A3 = 0u;
            c.RA = 2147553028u;
            func_800683F4(c, m);
            c.V0 = 4294967295u;
            a.WriteU32(c.S1 + 36u, unchecked((uint)c.V0));
            a.WriteU32(c.S1 + 40u, unchecked((uint)c.V0));
            c.V0 = 1u;
            a.WriteU32(c.S1 + 12u, unchecked((uint)0u));
            a.WriteU32(c.S1 + 1348u, unchecked((uint)c.V0));
        }
        c.RA = unchecked((uint)a.ReadU32(c.SP + 32));
        c.S1 = unchecked((uint)a.ReadU32(c.SP + 28));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 24));
        c.SP = (uint)(c.SP + 40u);
    }
    /// <summary>
    /// Resets the shared state block for both sequences and makes the calls around that reset.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_80010F30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = (uint)(c.SP - 32u);
        c.A0 = 1u;
        a.WriteU32(c.SP + 20, c.S1);
        // S1 is base minus 5844, so S1+76 is the same word the other methods read at base minus
        // 5768, and S0 becomes the state block.
        c.S1 = 2148466688u;
        c.S1 = (uint)(c.S1 - 5844u);
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = a.ReadU32(c.S1 + 76u);
        c.A1 = c.A0;
        c.RA = 2147553112u;
        // func_8007A578 receives 1 and 1.
        func_8007A578(c, m);
        // The arguments for the first func_8004E730 call are loaded here and kept across the
        // stores, which leave registers alone.
        c.A0 = 46863u;
        c.A1 = 49152u;
        c.A2 = 0u;
        c.V0 = 300u;
        // +80 and +82 get halfwords 300 and 1. Setting +1348 to 1 keeps both release methods idle
        // until a finishing step clears it.
        a.WriteU16(c.S0 + 80u, unchecked((ushort)c.V0));
        c.V0 = 1u;
        a.WriteU16(c.S0 + 82u, unchecked((ushort)c.V0));
        c.V0 = 1u;
        a.WriteU32(c.S0 + 1348u, unchecked((uint)c.V0));
        c.V0 = 4294967295u;
        // Clears +0 and +76, both markers (+4, +12) and both counters (+8, +16), and sets the four
        // words +28..+40 to -1.
        a.WriteU32(c.S0, unchecked((uint)0u));
        a.WriteU32(c.S0 + 76u, unchecked((uint)0u));
        a.WriteU32(c.S0 + 4u, unchecked((uint)0u));
        a.WriteU32(c.S0 + 12u, unchecked((uint)0u));
        a.WriteU32(c.S0 + 8u, unchecked((uint)0u));
        a.WriteU32(c.S0 + 16u, unchecked((uint)0u));
        a.WriteU32(c.S0 + 28u, unchecked((uint)c.V0));
        a.WriteU32(c.S0 + 32u, unchecked((uint)c.V0));
        a.WriteU32(c.S0 + 36u, unchecked((uint)c.V0));
        a.WriteU32(c.S0 + 40u, unchecked((uint)c.V0));
        // Clears the byte at base minus 5835 and word +1356.
        a.WriteU8(c.S1 + 9u, (byte)0);
        a.WriteU32(c.S0 + 1356u, unchecked((uint)0u));
        c.RA = 2147553204u;
        // func_8004E730 then runs for 46863 and for 46864, each with 49152 and 0; func_80010AE4
        // calls it for 46864 with 1.
        func_8004E730(c, m);
        c.A0 = 46864u;
        c.A1 = 49152u;
        c.A2 = 0u;
        c.RA = 2147553220u;
        func_8004E730(c, m);
        c.RA = unchecked((uint)a.ReadU32(c.SP + 24));
        c.S1 = unchecked((uint)a.ReadU32(c.SP + 20));
        c.S0 = unchecked((uint)a.ReadU32(c.SP + 16));
        c.SP = (uint)(c.SP + 32u);
    }
}
