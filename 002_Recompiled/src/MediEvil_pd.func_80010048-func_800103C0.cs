/*
 * Keeps a small shared record up to date and makes calls into MediEvil_game based on it. Most
 * locations are reached through fixed constants rather than arguments. func_80010048 fills a byte
 * table and zeroes a stored total. It also writes the record whose pointer sits at offset 76 of
 * the block at 2148466688-5844: the first word comes from func_8002B980, +12 is zeroed, and +14 is
 * copied from the halfword at offset 228 of the object at 2148466688-9412. func_8001010C compares
 * a fresh sum against that total, calls func_80078208 with one of several table words, runs
 * one-shot steps guarded by trigger values that it resets, and ends in func_80012C4C. The two _pd
 * methods enter the tail of func_8001010C and need its stack frame and registers in place.
 * func_800103C0 reads the same record and marks entries in tables filled by func_8005B078.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_pd
{
    /// <summary>
    /// Builds a 32-byte frame and sets the state that func_8001010C later reads. That state is the
    /// table at base+23752, the record, the total at base+19664, and byte 9 of the block at
    /// 2148466688-5844. The record pointer is at offset 76 of that block, which is the word that
    /// func_8001010C and func_800103C0 load through 2148466688-5768.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010048(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // RA, S1 and S0 go to SP+24, +20 and +16 because all three change below. They are reloaded
        // from the same slots just before return.
        c.SP = c.SP - 32u;
        c.A0 = 2147549184u;
        c.V0 = 6u;
        // Offsets 0 to 3 of the table get 6, 0, 0 and 72, the word at +4 gets all ones (V0 below),
        // and offsets 8 to 10 get 72, 128 and 80.
        a.WriteU8(c.A0 + 23752u, (byte)c.V0);
        c.A0 = c.A0 + 23752u;
        c.V1 = 72u;
        c.V0 = 4294967295u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        a.WriteU32(c.A0 + 4u, c.V0);
        c.V0 = 128u;
        a.WriteU8(c.A0 + 9u, (byte)c.V0);
        c.V0 = 80u;
        // S1 and S0 are callee-saved registers, so they still hold the block address and the
        // record pointer after func_8002B980 returns. S0 is read from offset 76 before the call.
        c.S1 = 2148466688u;
        c.S1 = c.S1 - 5844u;
        a.WriteU8(c.A0 + 1u, (byte)0);
        a.WriteU8(c.A0 + 2u, (byte)0);
        a.WriteU8(c.A0 + 3u, (byte)c.V1);
        a.WriteU8(c.A0 + 8u, (byte)c.V1);
        a.WriteU8(c.A0 + 10u, (byte)c.V0);
        c.S0 = a.ReadU32(c.S1 + 76u);
        c.RA = 2147549352u;
        MediEvil_game.func_8002B980(c, m);
        // The pointer at 2148466688-9412 is read only after func_8002B980 returns, so it reflects
        // that call. V0 still holds the call's result, which becomes the record's first word.
        c.V1 = 2148466688u;
        c.V1 = a.ReadU32(c.V1 - 9412u);
        a.WriteU32(c.S0, c.V0);
        a.WriteU16(c.S0 + 12u, (ushort)0);
        // Field +14 starts as the object's halfword at +228. func_8001010C adds +14 into +12 and
        // may refresh +14 from the same source.
        c.V0 = a.ReadU16(c.V1 + 228u);
        a.WriteU16(c.S0 + 14u, (ushort)c.V0);
        c.V0 = 1u;
        // With the total at base+19664 set to 0, the first signed comparison in func_8001010C
        // passes for any positive sum.
        a.WriteU8(c.S1 + 9u, (byte)c.V0);
        c.V0 = 2147549184u;
        a.WriteU32(c.V0 + 19664u, 0u);
        c.RA = 2147549400u;
        // func_80012C24 runs only after every field above is written, and the saved registers are
        // restored after it returns.
        func_80012C24(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Wraps func_80012D54 in a 24-byte frame that preserves only RA, so the caller gets its own RA
    /// back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800100EC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147549436u;
        func_80012D54(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Updates the record loaded from 2148466688-5768, kept in S1 until it is reused. Five guarded
    /// stages run in fixed order. They are a total check gated by func_8005E1DC(25) returning 1, a
    /// trigger at 2148466688-9220, byte 10 of the block at 2148466688-5844, a refresh of record
    /// field +14, and byte 14 of that block. func_80012C4C runs on every path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001010C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = a.ReadU32(c.V0 - 5768u);
        c.A0 = 25u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 24u, c.S0);
        c.RA = 2147549484u;
        // The result goes to A1. In the taken branch A1 is known to be 1, and the later tests
        // compare against A1 on that basis.
        MediEvil_game.func_8005E1DC(c, m);
        c.A1 = c.V0;
        c.V0 = 1u;
        if (c.A1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            // Sums two signed halfwords, the object's +228 and the record's +12, and compares the
            // sum signed against the stored total. The block continues only when the sum is
            // strictly larger. Example: stored 0 and halfwords 2 and 1 give sum 3, so it
            // continues.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 228u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 12u);
            c.A0 = 2147549184u;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.A0 + 19664u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.T0 = c.A0 + 19664u;
            }
            else
            {
                // T0 keeps the total's address for the sixth argument. The new sum is stored, and
                // 8 minus the sum goes into the next word, base+19668. With sum 3 that word
                // becomes 5.
                c.T0 = c.A0 + 19664u;
                c.V0 = 8u;
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 + 19664u, c.V1);
                // Four cases pick the table word at 2148401152 minus an offset that becomes A0 for
                // func_80078208. If 8-sum <= 0, offset -25064 is used with both stack arguments 0.
                // Otherwise sum 1 uses -24992, sum 7 uses -24988, and any other sum below 8 uses
                // -25068; these three pass 4096 and T0. Sum 3 therefore takes -25068.
                if ((int)c.V0 <= 0)
                {
                    a.WriteU32(c.T0 + 4u, c.V0);
                }
                else
                {
                    a.WriteU32(c.T0 + 4u, c.V0);
                    // A1 still holds 1 here, so this test checks for sum == 1 and the next one
                    // checks for 8-sum == 1.
                    if (c.V1 != c.A1)
                    {
                        c.A3 = 1048576u;
                    }
                    else
                    {
                        c.A3 = 1048576u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A3 | 32896u;
                        c.V0 = 2148401152u;
                        c.A0 = a.ReadU32(c.V0 - 24992u);
                        c.V0 = 4096u;
                        // Arguments five and six go on the stack at SP+16 and SP+20, because A0 to
                        // A3 carry only the first four.
                        a.WriteU32(c.SP + 16u, c.V0);
                        a.WriteU32(c.SP + 20u, c.T0);
                        goto L__L_0;
                    }
                    if (c.V0 != c.A1)
                    {
                        c.A1 = 0u;
                    }
                    else
                    {
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = 1048576u;
                        c.A3 = c.A3 | 32896u;
                        c.V0 = 2148401152u;
                        c.A0 = a.ReadU32(c.V0 - 24988u);
                        c.V0 = 4096u;
                        a.WriteU32(c.SP + 16u, c.V0);
                        a.WriteU32(c.SP + 20u, c.T0);
                        goto L__L_0;
                    }

                    c.A2 = c.A1;
                    c.A3 = 1048576u;
                    c.A3 = c.A3 | 32896u;
                    c.V0 = 2148401152u;
                    c.A0 = a.ReadU32(c.V0 - 25068u);
                    c.V0 = 4096u;
                    a.WriteU32(c.SP + 16u, c.V0);
                    a.WriteU32(c.SP + 20u, c.T0);
                    goto L__L_0;
                }
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = 1048576u;
                c.V0 = 2148401152u;
                c.A0 = a.ReadU32(c.V0 - 25064u);
                c.A3 = c.A3 | 32896u;
                a.WriteU32(c.SP + 16u, 0u);
                a.WriteU32(c.SP + 20u, 0u);
            L__L_0:
                c.RA = 2147549728u;
                MediEvil_game.func_80078208(c, m);
            }
        }

        // The halfword at 2148466688-9220 is a one-shot trigger. When it reads 25 it is first
        // reset to all ones, so this block runs again only after something stores 25 there.
        c.A1 = 2148466688u;
        c.V1 = (uint)(short)a.ReadU16(c.A1 - 9220u);
        c.V0 = 25u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU16(c.S1 + 12u);
            c.A0 = a.ReadU16(c.S1 + 14u);
            c.V1 = 4294967295u;
            a.WriteU16(c.A1 - 9220u, (ushort)c.V1);
            c.V1 = 8u;
            // Adds field +14 into +12, stores the low 16 bits, and sign-extends the result into
            // T0. A total of exactly 8 calls func_80064148 with base+19612 and skips the rest.
            // Otherwise 8-T0 is stored at base+19672 and passed by address to func_80078208,
            // followed by func_8005E37C(74, 1, 0, 30). Example: 5 and 2 give 7, so 1 is stored.
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.S1 + 12u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.T0 = (uint)((int)c.V0 >> 16);
            if (c.T0 != c.V1)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.A0 = 2147549184u;
                c.A0 = c.A0 + 19612u;
                c.A1 = 0u;
                c.RA = 2147549808u;
                MediEvil_game.func_80064148(c, m);
                c.V0 = 2148466688u;
                goto L__L_1;
            }

            c.A2 = c.A1;
            c.A3 = 1048576u;
            c.A3 = c.A3 | 32896u;
            c.V0 = 2148401152u;
            c.A0 = a.ReadU32(c.V0 - 25060u);
            c.V0 = 2147549184u;
            c.V1 = c.V1 - c.T0;
            a.WriteU32(c.V0 + 19672u, c.V1);
            c.V0 = c.V0 + 19672u;
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147549864u;
            MediEvil_game.func_80078208(c, m);
            c.A0 = 74u;
            c.A1 = 1u;
            c.A2 = 0u;
            c.A3 = 30u;
            c.RA = 2147549884u;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 2148466688u;
        }

    // V0 holds 2148466688 on every path that reaches here, so S0 always becomes the block at
    // 2148466688-5844.
    L__L_1:
        c.S0 = c.V0 - 5844u;
        // When byte 10 is 1, this runs func_80064148(base+19004, 0) and func_8004E730(44862,
        // 49152, 0). It then sets the byte to 2, so later calls skip this step until the byte is 1
        // again.
        c.V1 = a.ReadU8(c.S0 + 10u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 19004u;
            c.A1 = 0u;
            c.RA = 2147549924u;
            MediEvil_game.func_80064148(c, m);
            c.A0 = 44862u;
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 2147549940u;
            MediEvil_game.func_8004E730(c, m);
            c.V0 = 2u;
            a.WriteU8(c.S0 + 10u, (byte)c.V0);
            c.V0 = 2148466688u;
        }

        // Unless the halfword at 2148466688-9216 is 25, field +14 is refreshed from the object's
        // +228 halfword. A value of all ones, which reads as -1 after sign extension, leaves the
        // old +14 in place. S1 still points at the record here.
        c.V1 = (uint)(short)a.ReadU16(c.V0 - 9216u);
        c.V0 = 25u;
        if (c.V1 == c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A0 = 4294967295u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 228u);
            c.V0 = a.ReadU16(c.V0 + 228u);
            if (c.V1 != c.A0)
            {
                a.WriteU16(c.S1 + 14u, (ushort)c.V0);
            }
        }

        // S1 now switches to the block at 2148466688-5844. When its byte 14 is 1, the sequence
        // below runs once and clears that byte at the end.
        c.V0 = 2148466688u;
        c.S1 = c.V0 - 5844u;
        c.V1 = a.ReadU8(c.S1 + 14u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.S0 = 2148466688u;
        }
        else
        {
            c.S0 = 2148466688u;
            c.V0 = a.ReadU32(c.S0 - 9412u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.RA = 2147550040u;
            MediEvil_game.func_80047F60(c, m);
            // The first and third arguments are the unsigned forms of -5145 and -4521.
            c.A0 = 4294962151u;
            c.A1 = 240u;
            c.A2 = 4294962775u;
            c.RA = 2147550056u;
            MediEvil_game.func_800486E4(c, m);
            // The object at 528482304+164 holds, at +128, a pointer to a structure. Its halfword
            // at +66 is set to 4068, and bit 17 (131072) of its first word is set while the other
            // bits are kept.
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = 4068u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A1 = a.ReadU32(c.A0 + 128u);
            c.V1 = 131072u;
            c.V0 = a.ReadU32(c.A1);
            c.A0 = a.ReadU32(c.S0 - 9412u);
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1, c.V0);
            // The pointer at 2148466688-9412 is reloaded from memory, not reused, and its word
            // +1656 is zeroed before func_80047F98 runs.
            a.WriteU32(c.A0 + 1656u, 0u);
            c.RA = 2147550112u;
            MediEvil_game.func_80047F98(c, m);
            a.WriteU8(c.S1 + 14u, (byte)0);
        }

        // func_80012C4C runs last on every path, before the 40-byte frame is released.
        c.RA = 2147550124u;
        func_80012C4C(c, m);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Repeats func_8001010C from its sum-equals-1 call to func_80078208 onward. It allocates no
    /// frame, yet it restores RA, S1 and S0 from SP+32, +28 and +24 and pops 40 bytes. It must
    /// therefore be entered with the stack and S1 as func_8001010C has them at that point, and with
    /// T0 holding the value for the sixth argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010180_pd(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A3 = 1048576u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A3 | 32896u;
        c.V0 = 2148401152u;
        c.A0 = a.ReadU32(c.V0 - 24992u);
        c.V0 = 4096u;
        a.WriteU32(c.SP + 16u, c.V0);
        a.WriteU32(c.SP + 20u, c.T0);
        c.RA = 2147549728u;
        MediEvil_game.func_80078208(c, m);
        c.A1 = 2148466688u;
        // From here to the end, each step matches func_8001010C, including the trigger reset, the
        // one-shot byte checks and the final func_80012C4C call.
        c.V1 = (uint)(short)a.ReadU16(c.A1 - 9220u);
        c.V0 = 25u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU16(c.S1 + 12u);
            c.A0 = a.ReadU16(c.S1 + 14u);
            c.V1 = 4294967295u;
            a.WriteU16(c.A1 - 9220u, (ushort)c.V1);
            c.V1 = 8u;
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.S1 + 12u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.T0 = (uint)((int)c.V0 >> 16);
            if (c.T0 != c.V1)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.A0 = 2147549184u;
                c.A0 = c.A0 + 19612u;
                c.A1 = 0u;
                c.RA = 2147549808u;
                MediEvil_game.func_80064148(c, m);
                c.V0 = 2148466688u;
                goto L__L_0;
            }

            c.A2 = c.A1;
            c.A3 = 1048576u;
            c.A3 = c.A3 | 32896u;
            c.V0 = 2148401152u;
            c.A0 = a.ReadU32(c.V0 - 25060u);
            c.V0 = 2147549184u;
            c.V1 = c.V1 - c.T0;
            a.WriteU32(c.V0 + 19672u, c.V1);
            c.V0 = c.V0 + 19672u;
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147549864u;
            MediEvil_game.func_80078208(c, m);
            c.A0 = 74u;
            c.A1 = 1u;
            c.A2 = 0u;
            c.A3 = 30u;
            c.RA = 2147549884u;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 2148466688u;
        }

    L__L_0:
        c.S0 = c.V0 - 5844u;
        c.V1 = a.ReadU8(c.S0 + 10u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 19004u;
            c.A1 = 0u;
            c.RA = 2147549924u;
            MediEvil_game.func_80064148(c, m);
            c.A0 = 44862u;
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 2147549940u;
            MediEvil_game.func_8004E730(c, m);
            c.V0 = 2u;
            a.WriteU8(c.S0 + 10u, (byte)c.V0);
            c.V0 = 2148466688u;
        }

        c.V1 = (uint)(short)a.ReadU16(c.V0 - 9216u);
        c.V0 = 25u;
        if (c.V1 == c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A0 = 4294967295u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 228u);
            c.V0 = a.ReadU16(c.V0 + 228u);
            if (c.V1 != c.A0)
            {
                a.WriteU16(c.S1 + 14u, (ushort)c.V0);
            }
        }

        c.V0 = 2148466688u;
        c.S1 = c.V0 - 5844u;
        c.V1 = a.ReadU8(c.S1 + 14u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.S0 = 2148466688u;
        }
        else
        {
            c.S0 = 2148466688u;
            c.V0 = a.ReadU32(c.S0 - 9412u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.RA = 2147550040u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 4294962151u;
            c.A1 = 240u;
            c.A2 = 4294962775u;
            c.RA = 2147550056u;
            MediEvil_game.func_800486E4(c, m);
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = 4068u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A1 = a.ReadU32(c.A0 + 128u);
            c.V1 = 131072u;
            c.V0 = a.ReadU32(c.A1);
            c.A0 = a.ReadU32(c.S0 - 9412u);
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1, c.V0);
            a.WriteU32(c.A0 + 1656u, 0u);
            c.RA = 2147550112u;
            MediEvil_game.func_80047F98(c, m);
            a.WriteU8(c.S1 + 14u, (byte)0);
        }

        c.RA = 2147550124u;
        func_80012C4C(c, m);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Repeats func_8001010C from the call that uses the table word at 2148401152-25068 onward,
    /// with the same frame and S1 preconditions. A1 and A2 are passed as the caller left them, and
    /// 4096 and T0 fill the stack arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800101D8_pd(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A3 = 1048576u;
        c.A3 = c.A3 | 32896u;
        c.V0 = 2148401152u;
        c.A0 = a.ReadU32(c.V0 - 25068u);
        c.V0 = 4096u;
        a.WriteU32(c.SP + 16u, c.V0);
        a.WriteU32(c.SP + 20u, c.T0);
        c.RA = 2147549728u;
        MediEvil_game.func_80078208(c, m);
        c.A1 = 2148466688u;
        // The remaining steps match func_8001010C one for one and end in func_80012C4C and the
        // 40-byte frame release.
        c.V1 = (uint)(short)a.ReadU16(c.A1 - 9220u);
        c.V0 = 25u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU16(c.S1 + 12u);
            c.A0 = a.ReadU16(c.S1 + 14u);
            c.V1 = 4294967295u;
            a.WriteU16(c.A1 - 9220u, (ushort)c.V1);
            c.V1 = 8u;
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.S1 + 12u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.T0 = (uint)((int)c.V0 >> 16);
            if (c.T0 != c.V1)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.A0 = 2147549184u;
                c.A0 = c.A0 + 19612u;
                c.A1 = 0u;
                c.RA = 2147549808u;
                MediEvil_game.func_80064148(c, m);
                c.V0 = 2148466688u;
                goto L__L_0;
            }

            c.A2 = c.A1;
            c.A3 = 1048576u;
            c.A3 = c.A3 | 32896u;
            c.V0 = 2148401152u;
            c.A0 = a.ReadU32(c.V0 - 25060u);
            c.V0 = 2147549184u;
            c.V1 = c.V1 - c.T0;
            a.WriteU32(c.V0 + 19672u, c.V1);
            c.V0 = c.V0 + 19672u;
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147549864u;
            MediEvil_game.func_80078208(c, m);
            c.A0 = 74u;
            c.A1 = 1u;
            c.A2 = 0u;
            c.A3 = 30u;
            c.RA = 2147549884u;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 2148466688u;
        }

    L__L_0:
        c.S0 = c.V0 - 5844u;
        c.V1 = a.ReadU8(c.S0 + 10u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.A0 = 2147549184u;
            c.A0 = c.A0 + 19004u;
            c.A1 = 0u;
            c.RA = 2147549924u;
            MediEvil_game.func_80064148(c, m);
            c.A0 = 44862u;
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 2147549940u;
            MediEvil_game.func_8004E730(c, m);
            c.V0 = 2u;
            a.WriteU8(c.S0 + 10u, (byte)c.V0);
            c.V0 = 2148466688u;
        }

        c.V1 = (uint)(short)a.ReadU16(c.V0 - 9216u);
        c.V0 = 25u;
        if (c.V1 == c.V0)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A0 = 4294967295u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 228u);
            c.V0 = a.ReadU16(c.V0 + 228u);
            if (c.V1 != c.A0)
            {
                a.WriteU16(c.S1 + 14u, (ushort)c.V0);
            }
        }

        c.V0 = 2148466688u;
        c.S1 = c.V0 - 5844u;
        c.V1 = a.ReadU8(c.S1 + 14u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.S0 = 2148466688u;
        }
        else
        {
            c.S0 = 2148466688u;
            c.V0 = a.ReadU32(c.S0 - 9412u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.RA = 2147550040u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 4294962151u;
            c.A1 = 240u;
            c.A2 = 4294962775u;
            c.RA = 2147550056u;
            MediEvil_game.func_800486E4(c, m);
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = 4068u;
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A1 = a.ReadU32(c.A0 + 128u);
            c.V1 = 131072u;
            c.V0 = a.ReadU32(c.A1);
            c.A0 = a.ReadU32(c.S0 - 9412u);
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1, c.V0);
            a.WriteU32(c.A0 + 1656u, 0u);
            c.RA = 2147550112u;
            MediEvil_game.func_80047F98(c, m);
            a.WriteU8(c.S1 + 14u, (byte)0);
        }

        c.RA = 2147550124u;
        func_80012C4C(c, m);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Takes A0 as an argument and forwards it as the third argument to func_8005B078. The packed
    /// result of that call sets the number of entries marked in two tables. The method then passes
    /// the record's first word to func_80055054 and calls func_80048548(118, 1). The 64-byte frame
    /// saves RA and S0 to S3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800103C0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 40u, c.S0);
        c.S0 = c.A0;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 52u, c.S3);
        // S3 is the record written by func_80010048, and its first word is read only at the end.
        // S1 is a table of pointers loaded from 528482304+16.
        c.S3 = a.ReadU32(c.V0 - 5768u);
        c.V1 = 528482304u;
        a.WriteU32(c.SP + 44u, c.S1);
        c.S1 = a.ReadU32(c.V1 + 16u);
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 48u, c.S2);
        c.RA = 2147550192u;
        // The result of func_8005BB9C stays in S2, and S2+20 is passed to func_80055054 later.
        MediEvil_game.func_8005BB9C(c, m);
        c.A0 = 82u;
        c.A1 = 0u;
        c.A2 = c.S0;
        c.A3 = 3363u;
        c.V1 = 50u;
        c.S2 = c.V0;
        // Stack arguments five to nine are 0, S1, 50, S1+200 and 50. 50 four-byte slots span
        // exactly the 200 bytes between the two table starts.
        a.WriteU32(c.SP + 16u, 0u);
        a.WriteU32(c.SP + 24u, c.V1);
        a.WriteU32(c.SP + 32u, c.V1);
        c.S0 = c.S1 + 200u;
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 28u, c.S0);
        c.RA = 2147550244u;
        MediEvil_game.func_8005B078(c, m);
        // The result packs two counts: the low 16 bits, in A1, for the 4-byte-stride table at S1,
        // and the high 16 bits, in A2, for the 8-byte-stride table at S1+200. Each loop runs only
        // if its count, read as a signed 16-bit value, is above zero.
        c.A1 = c.V0;
        c.A2 = c.V0 >> 16;
        c.V0 = c.V0 << 16;
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.A2 << 16;
        }
        else
        {
            c.V0 = c.A2 << 16;
            // Counts down from count-1 to 0 and sets bit 2 (value 4) of the halfword at +10 of
            // each entry. The store for index 0 happens after the break, so each index is written
            // once. A low half of 3 marks entries 2, 1 and 0.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.A1 - 1u;
                c.V1 = c.A1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.S1;
                c.A0 = a.ReadU32(c.V0);
                c.V0 = a.ReadU16(c.A0 + 10u);
                c.V0 = c.V0 | 4u;
                if ((int)c.V1 <= 0)
                {
                    break;
                }

                a.WriteU16(c.A0 + 10u, (ushort)c.V0);
            }

            a.WriteU16(c.A0 + 10u, (ushort)c.V0);
            c.V0 = c.A2 << 16;
        }

        if ((int)c.V0 <= 0)
        {
            c.A1 = c.S2 + 20u;
        }
        else
        {
            c.A1 = c.S2 + 20u;
            // Uses the same countdown over the high half with entries read from S1+200 at an
            // 8-byte stride. It adds 1600 to each entry's halfword at +2 and keeps only the low 16
            // bits. A high half of 2 updates entries 1 and 0.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.A2 - 1u;
                c.V1 = c.A1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.S0;
                c.A0 = a.ReadU32(c.V0);
                c.V0 = a.ReadU16(c.A0 + 2u);
                c.A2 = c.A1;
                c.V0 = c.V0 + 1600u;
                if ((int)c.V1 <= 0)
                {
                    break;
                }

                a.WriteU16(c.A0 + 2u, (ushort)c.V0);
            }

            a.WriteU16(c.A0 + 2u, (ushort)c.V0);
            c.A1 = c.S2 + 20u;
        }

        // func_80055054 receives the record's first word, S2+20, 8191 and 24. func_80048548(118,
        // 1) follows, and the saved registers are restored only after both calls.
        c.A2 = 8191u;
        c.A0 = a.ReadU32(c.S3);
        c.A3 = 24u;
        c.RA = 2147550392u;
        MediEvil_game.func_80055054(c, m);
        c.A0 = 118u;
        c.A1 = 1u;
        c.RA = 2147550404u;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
        return;
    }
}
