/*
 * Steps and resets a state machine kept in emulated memory. Most methods end the same way: they
 * copy the state code word at GP+1488 to S2-4508 and hand control to func_80059EAC. They differ
 * only in what they do first. func_8005A38C chooses the code from the index at S0+16 and uses the
 * table lookup in func_8005A898. func_8005A548 and func_8005A5DC reset the blocks below
 * 2148466688, whose record fields and flag word func_8005A6B0 later reads. func_8005A71C builds a
 * four-word record that func_8005A834 later takes back one word at a time.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A38C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // GP+1384 holds a pointer to a shared structure, and adding the index at S0+16 selects
        // that index's byte at offset 52; for example, index 5 addresses byte base+57.
        c.V1 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.S0 + 16u);
        // GP+1492 is cleared first and gets S3 again only on the first-visit path below or when a
        // parked index is restored.
        mem.WriteU32(c.GP + 1492u, 0u);
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.V1 + 52u);
        c.V0 = c.V0 & 1u;
        {
            var t_1404 = c.V0 == 0u;
            // Bit 1 of the per-index byte clear means first visit: GP+1492 is set to S3 and bit 8
            // of the byte is cleared below.
            if (t_1404)
            {
                mem.WriteU32(c.GP + 1492u, c.S3);
                c.A0 = mem.ReadU8(c.V1 + 52u);
                c.V0 = c.A0 & 8u;
                // Bit 1 is stored back only when bit 8 is clear; with bit 8 set the byte keeps bit
                // 1 clear and only loses bit 8 below.
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 | 1u;
                }
                else
                {
                    c.V0 = c.A0 | 1u;
                    mem.WriteU8(c.V1 + 52u, (byte)c.V0);
                }

                // The address is rebuilt from GP+1384 and S0+16 before the read-modify-write that
                // clears bit 8 with mask 247.
                c.V1 = mem.ReadU32(c.GP + 1384u);
                c.V0 = mem.ReadU32(c.S0 + 16u);
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 247u;
                mem.WriteU8(c.V1 + 52u, (byte)c.V0);
            }
        }
        c.V1 = mem.ReadU32(c.S0 + 16u);
        c.V0 = 23u;
        var done = false;
        {
            // Index 23 short-circuits: state code 8 is stored and every later step is skipped,
            // straight to the common tail.
            var t_1405 = c.V1 != c.V0;
            if (t_1405)
            {
                c.A0 = 2148401152u;
            }
            else
            {
                c.A0 = 2148401152u;
                c.V0 = 8u;
                mem.WriteU32(c.GP + 1488u, c.V0);
                done = true;
            }
        }
        if (!done)
        {
            // Any other index sets state code 3 and calls func_80069B34 with A0 =
            // 2148401152-15008.
            c.V0 = 3u;
            mem.WriteU32(c.GP + 1488u, c.V0);
            c.A0 = c.A0 - 15008u;
            c.RA = 0x8005A41Cu;
            func_80069B34(c, m);
            c.V0 = 2148466688u;
            // When the word at 2148466688-5756 equals S3 and the structure's word +1332 differs
            // from the index, the index is parked: S0+20 becomes 18, the index's low half goes to
            // S0+26 and the lookup is skipped. Example: index 7 with +1332 holding 9 gives S0+20 =
            // 18, S0+26 = 7.
            c.V0 = mem.ReadU32(c.V0 - 5756u);
            {
                var t_1406 = c.V0 == c.S3;
                if (t_1406)
                {
                    c.V0 = mem.ReadU32(c.GP + 1384u);
                    c.V1 = mem.ReadU32(c.V0 + 1332u);
                    c.V0 = mem.ReadU32(c.S0 + 16u);
                    {
                        var t_1407 = c.V1 == c.V0;
                        if (t_1407)
                        {
                            c.V0 = 18u;
                        }
                        else
                        {
                            c.V0 = 18u;
                            c.V1 = mem.ReadU16(c.S0 + 16u);
                            mem.WriteU32(c.S0 + 20u, c.V0);
                            mem.WriteU16(c.S0 + 26u, (ushort)c.V1);
                            done = true;
                        }
                    }
                }
            }
        }
        if (!done)
        {
            c.V1 = mem.ReadU32(c.S0 + 16u);
            c.V0 = 18u;
            {
                // Index 18 is the return case: the halfword parked at S0+26 becomes the index
                // again, bit 16 of that index's byte +52 is cleared (mask 239) and GP+1492 gets
                // S3; in the example above, 7 goes back into S0+16.
                var t_1408 = c.V1 == c.V0;
                if (t_1408)
                {
                    c.V0 = mem.ReadU16(c.S0 + 26u);
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S0 + 16u, c.V0);
                    c.V0 = mem.ReadU8(c.V1 + 52u);
                    c.V0 = c.V0 & 239u;
                    mem.WriteU8(c.V1 + 52u, (byte)c.V0);
                    mem.WriteU32(c.GP + 1492u, c.S3);
                }
            }
            // The possibly restored index goes to func_8005A898 and its result lands in S0+20; a
            // zero result also switches the state code to 4, while the 4294967295 of a failed
            // lookup is nonzero and leaves it at 3.
            c.A0 = mem.ReadU32(c.S0 + 16u);
            c.RA = 0x8005A4A0u;
            func_8005A898(c, m);
            {
                var t_1409 = c.V0 != 0u;
                if (t_1409)
                {
                    mem.WriteU32(c.S0 + 20u, c.V0);
                }
                else
                {
                    mem.WriteU32(c.S0 + 20u, c.V0);
                    c.V0 = 4u;
                    mem.WriteU32(c.GP + 1488u, c.V0);
                }
            }
        }
        // Common tail shared with the entries below: publish GP+1488 at S2-4508, then continue in
        // func_80059EAC.
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Sets state code 5, then runs the common tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A4B8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 5u;
        mem.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Calls the routine at 0x800128E0 through the dispatcher, then sets state code 3 and runs the
    /// common tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A4C8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = 0x8005A4D0u;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800128E0u);
        c.V0 = 3u;
        mem.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Same as func_8005A4C8 without the dispatched call: state code 3, then the common tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A4D0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 3u;
        mem.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Leaves the state code as it is; polls interrupts, calls func_8009BBFC and then func_8009B84C
    /// with 3, then runs the common tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A4E0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.RA = 0x8005A4E8u;
        func_8009BBFC(c, m);
        c.A0 = 3u;
        c.RA = 0x8005A4F0u;
        func_8009B84C(c, m);
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// GP+248 acts as a two-phase flag. While it is zero, the call sets it to S3 and does the work
    /// of func_8005A4E0 instead. Later calls run the routine at 0x80011590, and once GP+252 equals
    /// S3 they call func_80069B8C and clear both words, so the next call starts over in the first
    /// phase.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A4F8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 248u);
        {
            var t_1410 = c.V0 == 0u;
            if (t_1410)
            {
                mem.WriteU32(c.GP + 248u, c.S3);
                func_8005A4E0(c, m);
                return;
            }
        }
        c.RA = 0x8005A51Cu;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011590u);
        c.V0 = mem.ReadU32(c.GP + 252u);
        {
            var t_1411 = c.V0 == c.S3;
            if (t_1411)
            {
                c.RA = 0x8005A534u;
                func_80069B8C(c, m);
                mem.WriteU32(c.GP + 252u, 0u);
                mem.WriteU32(c.GP + 248u, 0u);
            }
        }
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Repeats the second phase of func_8005A4F8 without checking GP+248.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A514(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = 0x8005A51Cu;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011590u);
        c.V0 = mem.ReadU32(c.GP + 252u);
        {
            var t_1412 = c.V0 == c.S3;
            if (t_1412)
            {
                c.RA = 0x8005A534u;
                func_80069B8C(c, m);
                mem.WriteU32(c.GP + 252u, 0u);
                mem.WriteU32(c.GP + 248u, 0u);
            }
        }
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Runs only the common tail, publishing whatever code GP+1488 already holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A53C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1488u);
        mem.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Resets the block at 2148466688-4508 and then sets up the 24-byte record at 2148466688-4532
    /// that func_8005A6B0 reads. RA, S0 and S1 are kept in a 32-byte frame on the emulated stack
    /// and restored on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A548(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        mem.WriteU16(c.V0 - 4546u, (ushort)0);
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 4508u;
        c.V1 = c.V0 + 28u;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        mem.WriteU32(c.V0 + 164u, 0u);
        mem.WriteU32(c.V0 + 168u, 0u);
        // Word +24 of the block is pointed at the block's own offset 28.
        mem.WriteU32(c.V0 + 24u, c.V1);
        c.RA = 0x8005A57Cu;
        // func_8005A5DC runs after the writes above and before the record is set up.
        func_8005A5DC(c, m);
        c.S1 = 2148466688u;
        c.S0 = c.S1 - 4532u;
        c.A0 = c.S0;
        c.A1 = 0u;
        c.A2 = 24u;
        c.RA = 0x8005A594u;
        // func_8002348C receives the record address, 0 and 24 as its three arguments.
        func_8002348C(c, m);
        // Fields +4, +6 and +8 (80, 110 and 64) are the values func_8005A6B0 copies to GP+1616,
        // GP+1628 and GP+1636.
        c.V0 = 32u;
        mem.WriteU16(c.S0 + 10u, (ushort)c.V0);
        c.V0 = 5120u;
        mem.WriteU16(c.S0 + 12u, (ushort)c.V0);
        c.V0 = 80u;
        mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
        c.V0 = 110u;
        mem.WriteU16(c.S0 + 6u, (ushort)c.V0);
        // The record's first word is read after func_8002348C returns, and bit 4 is ORed into it.
        c.V0 = mem.ReadU32(c.S1 - 4532u);
        c.V1 = 64u;
        mem.WriteU16(c.S0 + 8u, (ushort)c.V1);
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.V0 = c.V0 | 4u;
        mem.WriteU32(c.S1 - 4532u, c.V0);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Zeroes words of the blocks at 2148466688-4580 and 2148466688-4508 and sets halfwords +152,
    /// +154 and +156 of the latter to 65535, the low half of 4294967295.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A5DC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.A0 = 2148466688u;
        mem.WriteU32(c.A0 - 4580u, 0u);
        c.A0 = c.A0 - 4580u;
        c.A1 = 2148466688u;
        c.V0 = c.A1 - 4508u;
        c.V1 = 4294967295u;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        mem.WriteU32(c.A0 + 4u, 0u);
        mem.WriteU32(c.V0 + 8u, 0u);
        mem.WriteU32(c.V0 + 12u, 0u);
        mem.WriteU32(c.V0 + 16u, 0u);
        mem.WriteU32(c.V0 + 20u, 0u);
        mem.WriteU32(c.A0 + 28u, 0u);
        mem.WriteU16(c.V0 + 152u, (ushort)c.V1);
        mem.WriteU16(c.V0 + 154u, (ushort)c.V1);
        mem.WriteU16(c.V0 + 156u, (ushort)c.V1);
        mem.WriteU32(c.V0 + 160u, 0u);
        c.V0 = mem.ReadU32(c.A0 + 8u);
        // The mask on the flag word at +8 keeps bit 1024, which func_8005A6B0 tests, but clears
        // bit 128, which func_8005A99C sets.
        c.V1 = 4294964320u;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 8u, c.V0);
        // The index walk below runs only when the word at 2148466688-4508 equals 3.
        c.V1 = mem.ReadU32(c.A1 - 4508u);
        c.V0 = 3u;
        {
            var t_1413 = c.V1 != c.V0;
            if (t_1413)
            {
                c.S0 = 42u;
            }
            else
            {
                c.S0 = 42u;
                c.S1 = 4294967294u;
                // Walks index 42 down to 0, making 43 calls of func_8005E1DC; with a decrement
                // followed by a signed test, 0 is the last index handled and the loop exits when
                // S0 wraps to -1.
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x8005A658u;
                    func_8005E1DC(c, m);
                    {
                        // A result of 4294967294 (-2 as a signed word) sets bit 1 in the halfword
                        // at base+index*4+130, with base from GP+1384; index 10 hits base+170.
                        var t_1414 = c.V0 != c.S1;
                        if (t_1414)
                        {
                            c.V0 = c.S0 << 2;
                        }
                        else
                        {
                            c.V0 = c.S0 << 2;
                            c.V1 = mem.ReadU32(c.GP + 1384u);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU16(c.V1 + 130u);
                            c.V0 = c.V0 | 1u;
                            mem.WriteU16(c.V1 + 130u, (ushort)c.V0);
                        }
                    }
                    c.S0 = c.S0 - 1u;
                    {
                        var t_1415 = (int)c.S0 < (int)0u;
                        if (t_1415)
                        {
                            break;
                        }
                    }
                    c.A0 = 0u;
                }

                // After the walk, the words at 2148466688-5844+80 and +84 are zeroed and
                // func_80094A40 is called with A0 = 0.
                c.A0 = 0u;
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 5844u;
                mem.WriteU32(c.V0 + 84u, 0u);
                mem.WriteU32(c.V0 + 80u, 0u);
                c.RA = 0x8005A69Cu;
                func_80094A40(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Calls func_8006993C, plus func_8007142C when bit 1024 is set in the word at 2148466688-4572,
    /// the same word as 2148466688-4580+8. Then it passes the record's halfwords +14 and +16 to
    /// func_8009C0FC and copies halfwords +4, +6 and +8 to GP+1616, GP+1628 and GP+1636.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A6B0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 20u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x8005A6C0u;
        func_8006993C(c, m);
        c.V0 = 2148466688u;
        c.V0 = mem.ReadU32(c.V0 - 4572u);
        c.V0 = c.V0 & 1024u;
        {
            var t_1416 = c.V0 == 0u;
            if (t_1416)
            {
                c.S0 = 2148466688u;
            }
            else
            {
                c.S0 = 2148466688u;
                c.RA = 0x8005A6E0u;
                func_8007142C(c, m);
            }
        }
        c.S0 = c.S0 - 4532u;
        // Both halfwords are sign-extended, so 65535 arrives as 4294967295.
        c.A0 = (uint)(short)mem.ReadU16(c.S0 + 14u);
        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 16u);
        c.RA = 0x8005A6F4u;
        func_8009C0FC(c, m);
        c.V0 = mem.ReadU16(c.S0 + 4u);
        c.V1 = mem.ReadU16(c.S0 + 6u);
        c.A0 = mem.ReadU16(c.S0 + 8u);
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        mem.WriteU16(c.GP + 1616u, (ushort)c.V0);
        mem.WriteU16(c.GP + 1628u, (ushort)c.V1);
        mem.WriteU16(c.GP + 1636u, (ushort)c.A0);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Builds an object from the descriptor at A0 and returns it in V0. It fills the 16-byte record
    /// at A1 from its calls: +0 and +12 come from func_800A0774, and +4 and +8 come from
    /// func_800AB77C. func_8005A834 takes the same record back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A71C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 40u, c.S2);
        c.S2 = c.A1;
        c.A1 = 0u;
        mem.WriteU32(c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        // SP+16 to SP+27 is zeroed, and that address is passed to func_800A0774 as both of its
        // first two arguments.
        mem.WriteU32(c.SP + 16u, 0u);
        mem.WriteU32(c.SP + 20u, 0u);
        mem.WriteU32(c.SP + 24u, 0u);
        c.A0 = mem.ReadU32(c.S0);
        c.A2 = mem.ReadU16(c.S0 + 4u);
        c.A3 = c.A1;
        c.RA = 0x8005A758u;
        // func_8009EFC4 gets the descriptor's word +0 and halfword +4, with 0 in A1 and A3; its
        // result is the object kept in S1.
        func_8009EFC4(c, m);
        c.V1 = mem.ReadU16(c.S0 + 6u);
        c.S1 = c.V0;
        mem.WriteU16(c.S1 + 192u, (ushort)c.V1);
        c.A1 = mem.ReadU16(c.S0 + 8u);
        c.A0 = c.S1;
        c.RA = 0x8005A770u;
        func_800A0748(c, m);
        c.A0 = c.SP + 16u;
        c.A1 = c.A0;
        c.A2 = 0u;
        c.RA = 0x8005A780u;
        func_800A0774(c, m);
        mem.WriteU32(c.S2, c.V0);
        // The descriptor's halfword +12 is ORed into halfword +8 of the entry stored at record +0.
        c.V1 = mem.ReadU16(c.V0 + 8u);
        c.A0 = mem.ReadU16(c.S0 + 12u);
        c.V1 = c.V1 | c.A0;
        mem.WriteU16(c.V0 + 8u, (ushort)c.V1);
        c.A1 = mem.ReadU32(c.S2);
        c.A0 = c.S1;
        c.RA = 0x8005A7A4u;
        func_8009F508(c, m);
        c.A0 = 1u;
        c.A2 = 0u;
        c.A1 = mem.ReadU32(c.S0 + 16u);
        c.A3 = 128u;
        c.RA = 0x8005A7B8u;
        // Called with A0 = 1, the descriptor's word +16 and A3 = 128; the result is stored at
        // record +4 and then passed with the object to func_8009F530.
        func_800AB77C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S1;
        c.A2 = 0u;
        mem.WriteU32(c.S2 + 4u, c.A0);
        c.RA = 0x8005A7CCu;
        func_8009F530(c, m);
        // The second func_800A0774 call uses 2148401152+4144 and the descriptor address +24; its
        // result, stored at record +12, gets mask 5 ORed into halfword +8 and becomes A2 of the
        // next func_800AB77C call.
        c.A0 = 2148401152u;
        c.A0 = c.A0 + 4144u;
        c.A1 = c.S0 + 24u;
        c.A2 = 0u;
        c.RA = 0x8005A7E0u;
        func_800A0774(c, m);
        mem.WriteU32(c.S2 + 12u, c.V0);
        c.V1 = mem.ReadU16(c.V0 + 8u);
        c.A0 = 2u;
        c.V1 = c.V1 | 5u;
        mem.WriteU16(c.V0 + 8u, (ushort)c.V1);
        c.A1 = mem.ReadU32(c.S0 + 20u);
        c.A2 = mem.ReadU32(c.S2 + 12u);
        c.A3 = 0u;
        c.RA = 0x8005A804u;
        // Called with A0 = 2 and the descriptor's word +20; the result is stored at record +8 and
        // also given to func_8009F530 with the object.
        func_800AB77C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S1;
        c.A2 = 0u;
        mem.WriteU32(c.S2 + 8u, c.A0);
        c.RA = 0x8005A818u;
        func_8009F530(c, m);
        c.V0 = c.S1;
        c.RA = mem.ReadU32(c.SP + 44u);
        c.S2 = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Takes the object in A0 and the record from func_8005A71C in A1. Record +4 and +8 go to
    /// func_8009F810 with the object, then record +12 goes to func_800A0884, the object to
    /// func_8009F2F4, and record +0 to func_800A0884 last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A834(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A1;
        mem.WriteU32(c.SP + 24u, c.RA);
        c.A0 = mem.ReadU32(c.S0 + 4u);
        c.A1 = c.S1;
        c.RA = 0x8005A858u;
        func_8009F810(c, m);
        c.A0 = mem.ReadU32(c.S0 + 8u);
        c.A1 = c.S1;
        c.RA = 0x8005A864u;
        func_8009F810(c, m);
        c.A0 = mem.ReadU32(c.S0 + 12u);
        c.RA = 0x8005A870u;
        func_800A0884(c, m);
        c.A0 = c.S1;
        c.RA = 0x8005A878u;
        func_8009F2F4(c, m);
        c.A0 = mem.ReadU32(c.S0);
        c.RA = 0x8005A884u;
        func_800A0884(c, m);
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Finds the index in A0 in the table of 12-byte entries at 2148401152-30884, which ends at an
    /// entry whose first halfword is 0. Each entry holds the index at +0, a result halfword at +2,
    /// an offset at +4 and a flag word at +8. It returns the result, 0, or 4294967295 on no match.
    /// It always writes halfword +4 of the matched or terminating entry to word +44 of the
    /// structure at GP+1384.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A898(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A3 = 4294967295u;
        c.V0 = 2148401152u;
        c.V1 = mem.ReadU16(c.V0 - 30884u);
        var found = false;
        {
            var t_1417 = c.V1 == 0u;
            if (t_1417)
            {
                c.A2 = c.V0 - 30884u;
            }
            else
            {
                c.A2 = c.V0 - 30884u;
                c.V1 = 7u;
                // A1 runs 4 bytes ahead of A2, so A1-2, A1 and A1+4 are an entry's +2, +4 and +8.
                c.T0 = 4194304u;
                c.A1 = c.A2 + 4u;
                c.V0 = mem.ReadU16(c.A2);
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    {
                        var t_1418 = c.V0 == c.A0;
                        var matched = t_1418;
                        if (t_1418)
                        {
                            c.V0 = mem.ReadU16(c.A1 - 2u);
                            {
                                // An entry whose result is 7 counts only while bit 4194304 of the
                                // structure's word +48 is set; otherwise the walk moves on.
                                var t_1419 = c.V0 == c.V1;
                                if (t_1419)
                                {
                                    c.V0 = mem.ReadU32(c.GP + 1384u);
                                    c.V0 = mem.ReadU32(c.V0 + 48u);
                                    c.V0 = c.V0 & c.T0;
                                    {
                                        var t_1420 = c.V0 == 0u;
                                        if (t_1420)
                                        {
                                            matched = false;
                                        }
                                    }
                                }
                            }
                        }
                        if (matched)
                        {
                            // On a match, the entry's flag word is ORed into word +48 and bit 2 is
                            // set in the byte at base+offset+80; offset 3 touches base+83.
                            c.A0 = mem.ReadU32(c.GP + 1384u);
                            c.V1 = mem.ReadU32(c.A1 + 4u);
                            c.V0 = mem.ReadU32(c.A0 + 48u);
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.A0 + 48u, c.V0);
                            c.V0 = mem.ReadU16(c.A1);
                            c.A0 = c.A0 + c.V0;
                            c.V0 = mem.ReadU8(c.A0 + 80u);
                            c.A3 = mem.ReadU16(c.A1 - 2u);
                            c.V0 = c.V0 | 2u;
                            mem.WriteU8(c.A0 + 80u, (byte)c.V0);
                            // The result stays the entry's halfword +2 only if bit 4194304 of word
                            // +48 is set after the OR; if it is not, the bit 2 just set makes the
                            // byte test true and the result becomes 0.
                            c.V1 = mem.ReadU32(c.GP + 1384u);
                            c.V0 = mem.ReadU32(c.V1 + 48u);
                            c.V0 = c.V0 & c.T0;
                            {
                                var t_1421 = c.V0 != 0u;
                                if (!t_1421)
                                {
                                    c.V0 = mem.ReadU16(c.A1);
                                    c.V0 = c.V1 + c.V0;
                                    c.V0 = mem.ReadU8(c.V0 + 80u);
                                    c.V0 = c.V0 & 2u;
                                    {
                                        var t_1422 = c.V0 == 0u;
                                        if (!t_1422)
                                        {
                                            c.A3 = 0u;
                                        }
                                    }
                                }
                            }
                            found = true;
                            break;
                        }
                    }
                    c.A2 = c.A2 + 12u;
                    c.V0 = mem.ReadU16(c.A2);
                    {
                        var t_1423 = c.V0 == 0u;
                        if (t_1423)
                        {
                            break;
                        }
                    }
                    c.A1 = c.A1 + 12u;
                }

                if (!found)
                {
                    c.A1 = c.A1 + 12u;
                }
            }
            if (!found)
            {
                // Without a match, A2 points at the terminating entry, and V1 is loaded so the
                // write below reaches the same structure as on a match.
                c.V1 = mem.ReadU32(c.GP + 1384u);
            }
        }
        c.V0 = mem.ReadU16(c.A2 + 4u);
        mem.WriteU32(c.V1 + 44u, c.V0);
        c.V0 = c.A3;
    }

    /// <summary>
    /// Calls func_8004E7B0 with 1, 1 and 40, sets bit 128 in the flag word at 2148466688-4580+8
    /// (cleared again by func_8005A5DC), then calls func_8006CE0C with 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A99C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 1u;
        c.A1 = c.A0;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A2 = 40u;
        c.RA = 0x8005A9B4u;
        func_8004E7B0(c, m);
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 4580u;
        c.V0 = mem.ReadU32(c.V1 + 8u);
        c.A0 = 1u;
        c.V0 = c.V0 | 128u;
        mem.WriteU32(c.V1 + 8u, c.V0);
        c.RA = 0x8005A9D0u;
        func_8006CE0C(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
