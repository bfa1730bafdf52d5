/*
 * A small state machine over two words: the word at GP+1488 holds the next state and the word at
 * S2-4508 holds the current one. Almost every method here ends by copying the first into the
 * second and calling func_80059EAC. func_8005A24C, func_8005A290 and func_8005A334 read a word
 * from a table indexed by a state value and switch on it. Constants that match a method here jump
 * to it and return, others run inline blocks, and unmatched values go to Dispatcher.Call with no
 * shared tail. The short methods set a new state, sometimes after one call, then run the same
 * tail. Each method casts m to PSMemory, so any other IMemory type makes the cast throw.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A24C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // When the next-state word at GP+1488 is zero, control goes to func_8005A100 instead, and
        // neither the table nor the tail in this method runs.
        c.V0 = a.ReadU32(c.GP + 1488u);
        if (c.V0 == 0u)
        {
            func_8005A100(c, m);
            return;
        }
        // Only current states 2 through 9 use the table. Subtracting 2 and comparing unsigned
        // makes 0 and 1 wrap to huge values: state 1 gives 4294967295, which fails the under-8
        // test just as state 10 does with 8.
        c.V0 = a.ReadU32(c.S2 - 4508u);
        c.V1 = c.V0 - 2u;
        c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
        // Out-of-range states skip every handler and go straight to the tail, which overwrites the
        // current state with the word at GP+1488.
        if (c.V0 == 0u)
        {
            c.V0 = 2148270080u;
        }
        else
        {
            // Each table entry is four bytes. For state 5 the index is 3, shifted left by 2 to 12,
            // so the word is read at the base constant plus 23940 plus 12.
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 23940u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // The word read from the table is a target constant. The listed ones that route to
            // methods here let that method run its own tail, and this method then returns.
            switch (c.V0)
            {
                case 2147852944u:
                    func_8005A290(c, m);
                    return;
                case 2147853004u:
                    func_8005A2CC(c, m);
                    return;
                case 2147853016u:
                    func_8005A2D8(c, m);
                    return;
                case 2147853060u:
                    func_8005A304(c, m);
                    return;
                case 2147853076u:
                    func_8005A314(c, m);
                    return;
                case 2147853092u:
                    func_8005A324(c, m);
                    return;
                case 2147853108u:
                    func_8005A334(c, m);
                    return;
                case 2147853168u:
                    func_8005A370(c, m);
                    return;
                case 2147853196u:
                    // This inline block is repeated word for word in all three dispatching
                    // methods. It works on a flags byte at offset 52 of the record found by adding
                    // the index word at S0+16 to the base word at GP+1384.
                    c.V1 = a.ReadU32(c.GP + 1384u);
                    c.V0 = a.ReadU32(c.S0 + 16u);
                    // GP+1492 is cleared first and is set to S3 only when bit 0 of the flags byte
                    // was clear.
                    a.WriteU32(c.GP + 1492u, 0u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.V1 + 52u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        a.WriteU32(c.GP + 1492u, c.S3);
                        c.A0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.A0 & 8u;
                        // With bit 0 clear, bit 0 is written back set only when bit 3 is clear.
                        // When bit 3 is set, the byte is not written at this step.
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.A0 | 1u;
                        }
                        else
                        {
                            c.V0 = c.A0 | 1u;
                            a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        }
                        // The record address is rebuilt from memory rather than reused. Bit 3 is
                        // then cleared with mask 247, so it ends off whichever branch ran above.
                        c.V1 = a.ReadU32(c.GP + 1384u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 247u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                    }
                    // An index of 23 at S0+16 sets next state 8 and leaves the case at once,
                    // skipping the call below and the S0+20 update.
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.V0 = 23u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2148401152u;
                    }
                    else
                    {
                        c.A0 = 2148401152u;
                        c.V0 = 8u;
                        a.WriteU32(c.GP + 1488u, c.V0);
                        break;
                    }
                    // Any other index sets next state 3 before func_80069B34 is called with A0 set
                    // to the base constant minus 15008.
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    c.A0 = c.A0 - 15008u;
                    c.RA = 2147853340u;
                    func_80069B34(c, m);
                    // A word read from a fixed address is compared with S3. Only on a match is the
                    // index at S0+16 compared with the word at offset 1332 of the base record.
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 5756u);
                    if (c.V0 == c.S3)
                    {
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V1 = a.ReadU32(c.V0 + 1332u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        // When the two differ, 18 goes to S0+20 and the halfword at S0+16 is saved
                        // at S0+26. The case then ends with next state still 3, skipping
                        // func_8005A898.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 18u;
                        }
                        else
                        {
                            c.V0 = 18u;
                            c.V1 = a.ReadU16(c.S0 + 16u);
                            a.WriteU32(c.S0 + 20u, c.V0);
                            a.WriteU16(c.S0 + 26u, (ushort)c.V1);
                            break;
                        }
                    }
                    // An index of 18 is swapped back for the halfword saved at S0+26. Bit 4 of the
                    // restored record's flags byte is cleared with mask 239, and GP+1492 is set to
                    // S3. Example: a saved 7 makes S0+16 equal 7 and clears bit 4 of the byte at
                    // base plus 7 plus 52.
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.V0 = 18u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = a.ReadU16(c.S0 + 26u);
                        c.V1 = a.ReadU32(c.GP + 1384u);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 16u, c.V0);
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 239u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        a.WriteU32(c.GP + 1492u, c.S3);
                    }
                    // func_8005A898 gets the final index in A0, and its V0 result is stored at
                    // S0+20 either way. A zero result also sets next state 4, while a nonzero
                    // result keeps state 3.
                    c.A0 = a.ReadU32(c.S0 + 16u);
                    c.RA = 2147853472u;
                    func_8005A898(c, m);
                    if (c.V0 != 0u)
                    {
                        a.WriteU32(c.S0 + 20u, c.V0);
                        break;
                    }
                    a.WriteU32(c.S0 + 20u, c.V0);
                    c.V0 = 4u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853496u:
                    // Sets next state 5 and falls through to the tail.
                    c.V0 = 5u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853512u:
                    // Calls the fixed target through Dispatcher, then sets next state 3. The next
                    // case sets state 3 without the call.
                    c.RA = 2147853520u;
                    Dispatcher.Call(c, m, 2147559632u);
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853520u:
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853536u:
                    // Polls interrupts, then calls func_8009BBFC and then func_8009B84C with A0 =
                    // 3, leaving the next state unchanged.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2147853544u;
                    func_8009BBFC(c, m);
                    c.A0 = 3u;
                    c.RA = 2147853552u;
                    func_8009B84C(c, m);
                    break;
                case 2147853560u:
                    // The word at GP+248 works as a latch. When it is zero, it is set to S3 and
                    // the poll sequence of the previous case runs instead of the dispatched call.
                    c.V0 = a.ReadU32(c.GP + 248u);
                    if (c.V0 == 0u)
                    {
                        a.WriteU32(c.GP + 248u, c.S3);
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.RA = 2147853544u;
                        func_8009BBFC(c, m);
                        c.A0 = 3u;
                        c.RA = 2147853552u;
                        func_8009B84C(c, m);
                        break;
                    }
                    // Once latched, the fixed Dispatcher target runs on each pass. When GP+252
                    // equals S3, func_80069B8C is called and both GP+252 and GP+248 are cleared,
                    // so a later pass through this case takes the latch branch again.
                    c.RA = 2147853596u;
                    Dispatcher.Call(c, m, 2147554704u);
                    c.V0 = a.ReadU32(c.GP + 252u);
                    if (c.V0 == c.S3)
                    {
                        c.RA = 2147853620u;
                        func_80069B8C(c, m);
                        a.WriteU32(c.GP + 252u, 0u);
                        a.WriteU32(c.GP + 248u, 0u);
                    }
                    break;
                case 2147853588u:
                    // Same as the latched branch above, but it never reads or sets GP+248 first.
                    c.RA = 2147853596u;
                    Dispatcher.Call(c, m, 2147554704u);
                    c.V0 = a.ReadU32(c.GP + 252u);
                    if (c.V0 == c.S3)
                    {
                        c.RA = 2147853620u;
                        func_80069B8C(c, m);
                        a.WriteU32(c.GP + 252u, 0u);
                        a.WriteU32(c.GP + 248u, 0u);
                    }
                    break;
                case 2147853628u:
                    // No work here; control goes straight to the tail.
                    break;
                default:
                    // Unmatched targets are called through Dispatcher, and the method returns
                    // without the tail, so the current state at S2-4508 is not rewritten here.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Shared tail: the current-state word at S2-4508 takes the next-state value, then control
        // passes to func_80059EAC.
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Runs a fixed Dispatcher target first, then switches on the next-state word at GP+1488 rather
    /// than the current state, through a second table at the base constant plus 23972.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A290(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.RA = 2147852952u;
        Dispatcher.Call(c, m, 2147556792u);
        c.V0 = a.ReadU32(c.GP + 1488u);
        // States 1 through 12 are in range: 0 wraps to 4294967295, and 13 gives 12, so both fail
        // the under-12 test and go to the tail.
        c.V1 = c.V0 - 1u;
        c.V0 = (uint)(c.V1 < 12u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2148270080u;
        }
        else
        {
            c.V0 = 2148270080u;
            // Entries are four bytes, so state 1 reads entry 0 and state 12 reads the entry 44
            // bytes in.
            c.V0 = c.V0 + 23972u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // This switch lists fewer targets than func_8005A24C. It has no dispatched-call, poll
            // or latch cases, and any value not listed goes to Dispatcher.Call.
            switch (c.V0)
            {
                case 2147853004u:
                    func_8005A2CC(c, m);
                    return;
                case 2147853016u:
                    func_8005A2D8(c, m);
                    return;
                case 2147853060u:
                    func_8005A304(c, m);
                    return;
                case 2147853076u:
                    func_8005A314(c, m);
                    return;
                case 2147853092u:
                    func_8005A324(c, m);
                    return;
                case 2147853168u:
                    func_8005A370(c, m);
                    return;
                case 2147853196u:
                    // Same record-flag handling as in func_8005A24C, ending with next state 8, 3
                    // or 4 and possibly an updated S0+20.
                    c.V1 = a.ReadU32(c.GP + 1384u);
                    c.V0 = a.ReadU32(c.S0 + 16u);
                    a.WriteU32(c.GP + 1492u, 0u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.V1 + 52u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        a.WriteU32(c.GP + 1492u, c.S3);
                        c.A0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.A0 & 8u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.A0 | 1u;
                        }
                        else
                        {
                            c.V0 = c.A0 | 1u;
                            a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        }
                        c.V1 = a.ReadU32(c.GP + 1384u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 247u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                    }
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.V0 = 23u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2148401152u;
                    }
                    else
                    {
                        c.A0 = 2148401152u;
                        c.V0 = 8u;
                        a.WriteU32(c.GP + 1488u, c.V0);
                        break;
                    }
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    c.A0 = c.A0 - 15008u;
                    c.RA = 2147853340u;
                    func_80069B34(c, m);
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 5756u);
                    if (c.V0 == c.S3)
                    {
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V1 = a.ReadU32(c.V0 + 1332u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 18u;
                        }
                        else
                        {
                            c.V0 = 18u;
                            c.V1 = a.ReadU16(c.S0 + 16u);
                            a.WriteU32(c.S0 + 20u, c.V0);
                            a.WriteU16(c.S0 + 26u, (ushort)c.V1);
                            break;
                        }
                    }
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.V0 = 18u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = a.ReadU16(c.S0 + 26u);
                        c.V1 = a.ReadU32(c.GP + 1384u);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 16u, c.V0);
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 239u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        a.WriteU32(c.GP + 1492u, c.S3);
                    }
                    c.A0 = a.ReadU32(c.S0 + 16u);
                    c.RA = 2147853472u;
                    func_8005A898(c, m);
                    if (c.V0 != 0u)
                    {
                        a.WriteU32(c.S0 + 20u, c.V0);
                        break;
                    }
                    a.WriteU32(c.S0 + 20u, c.V0);
                    c.V0 = 4u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853496u:
                    c.V0 = 5u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853520u:
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853628u:
                    break;
                default:
                    // Unmatched targets are dispatched, and the tail is skipped.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Shared tail, identical to the one in func_8005A24C.
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Stores 6 at S0+20, sets next state 3 and runs the tail. The dispatching methods reach it
    /// through one table constant.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A2CC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 6u;
        a.WriteU32(c.S0 + 20u, c.V0);
        c.V0 = 3u;
        a.WriteU32(c.GP + 1488u, c.V0);
        // Reads back the value just written, so the current state also becomes 3.
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Sets bit 10 (mask 1024) in the word at S0+8 and calls func_8005A6B0 before any state change.
    /// Afterwards GP+252 holds S3, the next state is 4, and GP+1492 is cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A2D8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.V0 = c.V0 | 1024u;
        a.WriteU32(c.S0 + 8u, c.V0);
        c.RA = 2147853036u;
        func_8005A6B0(c, m);
        c.V0 = 4u;
        // Setting GP+252 to S3 arms the check in the dispatched-call cases of func_8005A24C, which
        // then call func_80069B8C and clear this word.
        a.WriteU32(c.GP + 252u, c.S3);
        a.WriteU32(c.GP + 1488u, c.V0);
        a.WriteU32(c.GP + 1492u, 0u);
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Sets both the next and current state to 9, then runs the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A304(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 9u;
        a.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Sets both the next and current state to 6, then runs the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A314(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 6u;
        a.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Sets both the next and current state to 2, then runs the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A324(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2u;
        a.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Calls func_80023A30 first, then switches on the next-state word at GP+1488 through a third
    /// table at the base constant plus 24020.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A334(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.RA = 2147853116u;
        func_80023A30(c, m);
        c.V0 = a.ReadU32(c.GP + 1488u);
        // Only states 3 through 8 are in range: 3 reads entry 0 and 8 reads entry 5 at offset 20,
        // while 2 wraps to 4294967295 and 9 gives 6, so both skip to the tail.
        c.V1 = c.V0 - 3u;
        c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 2148270080u;
        }
        else
        {
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 24020u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // This switch lists func_8005A370, the record-flag block, the state-5 and state-3
            // setters and the no-op entry. Any other value is dispatched.
            switch (c.V0)
            {
                case 2147853168u:
                    func_8005A370(c, m);
                    return;
                case 2147853196u:
                    // Same record-flag handling as in func_8005A24C.
                    c.V1 = a.ReadU32(c.GP + 1384u);
                    c.V0 = a.ReadU32(c.S0 + 16u);
                    a.WriteU32(c.GP + 1492u, 0u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.V1 + 52u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        a.WriteU32(c.GP + 1492u, c.S3);
                        c.A0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.A0 & 8u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.A0 | 1u;
                        }
                        else
                        {
                            c.V0 = c.A0 | 1u;
                            a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        }
                        c.V1 = a.ReadU32(c.GP + 1384u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 247u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                    }
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.V0 = 23u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2148401152u;
                    }
                    else
                    {
                        c.A0 = 2148401152u;
                        c.V0 = 8u;
                        a.WriteU32(c.GP + 1488u, c.V0);
                        break;
                    }
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    c.A0 = c.A0 - 15008u;
                    c.RA = 2147853340u;
                    func_80069B34(c, m);
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 5756u);
                    if (c.V0 == c.S3)
                    {
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V1 = a.ReadU32(c.V0 + 1332u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 18u;
                        }
                        else
                        {
                            c.V0 = 18u;
                            c.V1 = a.ReadU16(c.S0 + 16u);
                            a.WriteU32(c.S0 + 20u, c.V0);
                            a.WriteU16(c.S0 + 26u, (ushort)c.V1);
                            break;
                        }
                    }
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.V0 = 18u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = a.ReadU16(c.S0 + 26u);
                        c.V1 = a.ReadU32(c.GP + 1384u);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 16u, c.V0);
                        c.V0 = a.ReadU8(c.V1 + 52u);
                        c.V0 = c.V0 & 239u;
                        a.WriteU8(c.V1 + 52u, (byte)c.V0);
                        a.WriteU32(c.GP + 1492u, c.S3);
                    }
                    c.A0 = a.ReadU32(c.S0 + 16u);
                    c.RA = 2147853472u;
                    func_8005A898(c, m);
                    if (c.V0 != 0u)
                    {
                        a.WriteU32(c.S0 + 20u, c.V0);
                        break;
                    }
                    a.WriteU32(c.S0 + 20u, c.V0);
                    c.V0 = 4u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853496u:
                    c.V0 = 5u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853520u:
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    break;
                case 2147853628u:
                    break;
                default:
                    // Unmatched targets are dispatched, and the tail is skipped.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Shared tail: the current state takes the next-state value before func_80059EAC runs.
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Calls func_80069B8C, clears the GP+252 word that func_8005A2D8 sets to S3, and makes state 2
    /// both next and current before the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A370(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.RA = 2147853176u;
        func_80069B8C(c, m);
        c.V0 = 2u;
        a.WriteU32(c.GP + 252u, 0u);
        a.WriteU32(c.GP + 1488u, c.V0);
        c.V0 = a.ReadU32(c.GP + 1488u);
        a.WriteU32(c.S2 - 4508u, c.V0);
        func_80059EAC(c, m);
    }
}
