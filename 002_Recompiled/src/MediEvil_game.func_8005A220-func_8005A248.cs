/*
 * Advances a state machine whose current state is a word at GP+0x5D0, with a saved copy at
 * S2-0x119C, by picking code through jump tables near 0x800C5D84 and running it as a loop over
 * target addresses. The two methods share one body and differ only in the value first stored to
 * GP+0x5D0: func_8005A220 stores 2, and func_8005A248 stores whatever V1 holds. A zero state hands
 * control to func_8005A100. Otherwise the saved copy picks an entry, and the chosen blocks may
 * call helpers and rewrite the state, the record at S0 and the words at GP+0x5D4, GP+0xF8 and
 * GP+0xFC. Reaching 0x8005A53C, or skipping the table, copies GP+0x5D0 back to S2-0x119C and
 * continues into func_80059EAC, while a target outside the handled set is passed to
 * Dispatcher.Call and the method returns at once.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class MediEvil_game
{
/// <summary>
/// Sets the state to 2 and runs the shared body. Registers other than V0, V1, A0 and RA are used as
/// the caller left them: S0 points at a record, S2 is the base of the saved state, and S3 holds the
/// value that is both written as a flag and compared against.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005A220(CpuContext c, IMemory m)
{
    var mem = (PSMemory) m;
    c.V0 = 0X2u;
    mem.WriteU32(c.GP + 0X5D0u, c.V0);
    // The state is read back from memory before the test. A zero value hands the whole step to
    // func_8005A100 and skips the write-back at the end.
    c.V0 = mem.ReadU32(c.GP + 0X5D0u);
    if (c.V0 == 0u)
    {
        func_8005A100(c, m);
        return;
    }
    // Subtracting 2 with unsigned wrap turns the saved state into a table index, so one compare
    // checks states 2..9. State 5 gives index 3, while state 1 wraps to 0xFFFFFFFF and fails the
    // test.
    c.V0 = mem.ReadU32(c.S2 - 0X119Cu);
    c.V1 = c.V0 - 0X2u;
    c.V0 = c.V1 < 0X8u ? 1u : 0u;
    if (c.V0 == 0u)
    {
        // Out of range: no block runs and control goes straight to the write-back at the end.
        c.V0 = 0X800C0000u;
    }
    else
    {
        // Each table entry is a 4-byte code address. Index 3 reads the word at 0x800C5D84 + 12 =
        // 0x800C5D90.
        c.V0 = 0X800C0000u;
        c.V0 = c.V0 + 0X5D84u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.V1);
        uint target = c.V0;
        // Runs the selected block, then follows whatever target it sets. 0x8005A53C is the common
        // exit, and unknown targets fall to the default case.
        while (target != 0X8005A53Cu)
        {
            switch (target)
            {
            case 0X8005A290u:
                // RA is loaded with the address the called code returns to, as in every call
                // below.
                c.RA = 0X8005A298u;
                Dispatcher.Call(c, m, 0X80011DB8u);
                // The state may have changed during the call, so it is reloaded. States 1..12 map
                // to indices 0..11 of the table at 0x800C5DA4, and 0 or anything above 12 exits.
                c.V0 = mem.ReadU32(c.GP + 0X5D0u);
                c.V1 = c.V0 - 0X1u;
                c.V0 = c.V1 < 0XCu ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 0X800C0000u;
                    target = 0X8005A53Cu;
                    break;
                }
                c.V0 = 0X800C0000u;
                c.V0 = c.V0 + 0X5DA4u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // Only addresses this loop handles are followed. Any other is a jump out of the
                // method, so it is dispatched and the write-back at the end is skipped.
                if (c.V0 is not (0X8005A2CCu or 0X8005A2D8u or 0X8005A304u or 0X8005A314u or 0X8005A324u
                    or 0X8005A370u or 0X8005A38Cu or 0X8005A4B8u or 0X8005A4D0u or 0X8005A53Cu))
                {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                target = c.V0;
                break;
            // Stores 6 in field +0x14 of the S0 record, then goes to the block that sets state 3.
            case 0X8005A2CCu:
                c.V0 = 0X6u;
                mem.WriteU32(c.S0 + 0X14u, c.V0);
                target = 0X8005A4D0u;
                break;
            case 0X8005A2D8u:
                // Sets bit 0x400 in the word at S0+8 before calling func_8005A6B0. The block then
                // moves to state 4, marks GP+0xFC with S3 and clears GP+0x5D4.
                c.V0 = mem.ReadU32(c.S0 + 0X8u);
                c.V0 = c.V0 | 0X400u;
                mem.WriteU32(c.S0 + 0X8u, c.V0);
                c.RA = 0X8005A2ECu;
                func_8005A6B0(c, m);
                c.V0 = 0X4u;
                mem.WriteU32(c.GP + 0XFCu, c.S3);
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                mem.WriteU32(c.GP + 0X5D4u, 0u);
                target = 0X8005A53Cu;
                break;
            // This block and the next two only set the next state (9, 6 or 2) and exit.
            case 0X8005A304u:
                c.V0 = 0X9u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A314u:
                c.V0 = 0X6u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A324u:
                c.V0 = 0X2u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A334u:
                // Calls func_80023A30, then branches again on the reloaded state through the table
                // at 0x800C5DD4, indexed by state minus 3. Only states 3..8 select an entry; state
                // 5 reads 0x800C5DD4 + 8 = 0x800C5DDC.
                c.RA = 0X8005A33Cu;
                func_80023A30(c, m);
                c.V0 = mem.ReadU32(c.GP + 0X5D0u);
                c.V1 = c.V0 - 0X3u;
                c.V0 = c.V1 < 0X6u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 0X800C0000u;
                    target = 0X8005A53Cu;
                    break;
                }
                c.V0 = 0X800C0000u;
                c.V0 = c.V0 + 0X5DD4u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // A smaller set of followed targets than the first inner table; the rest leave the
                // method as before.
                if (c.V0 is not (0X8005A370u or 0X8005A38Cu or 0X8005A4B8u or 0X8005A4D0u or 0X8005A53Cu))
                {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                target = c.V0;
                break;
            case 0X8005A370u:
                // Calls func_80069B8C, clears GP+0xFC and returns to state 2.
                c.RA = 0X8005A378u;
                func_80069B8C(c, m);
                c.V0 = 0X2u;
                mem.WriteU32(c.GP + 0XFCu, 0u);
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A38Cu:
                // Works on the flag byte at offset 0x34 of the entry found by adding the index in
                // S0+0x10 to the base pointer at GP+0x568. GP+0x5D4 is cleared first and only set
                // to S3 on the paths below.
                c.V1 = mem.ReadU32(c.GP + 0X568u);
                c.V0 = mem.ReadU32(c.S0 + 0X10u);
                mem.WriteU32(c.GP + 0X5D4u, 0u);
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.V1 + 0X34u);
                c.V0 = c.V0 & 0X1u;
                // Bit 0 clear: GP+0x5D4 takes S3, bit 0 is set, and bit 3 is then cleared.
                if (c.V0 == 0u)
                {
                    mem.WriteU32(c.GP + 0X5D4u, c.S3);
                    c.A0 = mem.ReadU8(c.V1 + 0X34u);
                    c.V0 = c.A0 & 0X8u;
                    // The byte with bit 0 set is stored only in the branch where bit 3 is clear.
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.A0 | 0X1u;
                    }
                    else
                    {
                        c.V0 = c.A0 | 0X1u;
                        mem.WriteU8(c.V1 + 0X34u, (byte) c.V0);
                    }
                    // Base and index are read again from memory before bit 3 is cleared with mask
                    // 0xF7.
                    c.V1 = mem.ReadU32(c.GP + 0X568u);
                    c.V0 = mem.ReadU32(c.S0 + 0X10u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU8(c.V1 + 0X34u);
                    c.V0 = c.V0 & 0XF7u;
                    mem.WriteU8(c.V1 + 0X34u, (byte) c.V0);
                }
                // Index 0x17 ends the block with state 8, without calling func_80069B34 or
                // func_8005A898.
                c.V1 = mem.ReadU32(c.S0 + 0X10u);
                c.V0 = 0X17u;
                if (c.V1 != c.V0)
                {
                    c.A0 = 0X800E0000u;
                }
                else
                {
                    c.A0 = 0X800E0000u;
                    c.V0 = 0X8u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                }
                // Any other index sets state 3 and passes A0 = 0x800E0000 - 0x3AA0 = 0x800DC560 to
                // func_80069B34.
                c.V0 = 0X3u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                c.A0 = c.A0 - 0X3AA0u;
                c.RA = 0X8005A41Cu;
                func_80069B34(c, m);
                // When the word at 0x800F0000 - 0x167C = 0x800EE984 equals S3 and the index
                // differs from the word at offset 0x534 of the GP+0x568 base, the record gets 0x12
                // at +0x14. The low halfword of the index is saved at +0x1A, and the block exits
                // with state 3 still set.
                c.V0 = 0X800F0000u;
                c.V0 = mem.ReadU32(c.V0 - 0X167Cu);
                if (c.V0 == c.S3)
                {
                    c.V0 = mem.ReadU32(c.GP + 0X568u);
                    c.V1 = mem.ReadU32(c.V0 + 0X534u);
                    c.V0 = mem.ReadU32(c.S0 + 0X10u);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0X12u;
                    }
                    else
                    {
                        c.V0 = 0X12u;
                        c.V1 = mem.ReadU16(c.S0 + 0X10u);
                        mem.WriteU32(c.S0 + 0X14u, c.V0);
                        mem.WriteU16(c.S0 + 0X1Au, (ushort) c.V1);
                        target = 0X8005A53Cu;
                        break;
                    }
                }
                // For index 0x12, the halfword at +0x1A replaces the index, bit 4 (mask 0xEF) is
                // cleared in that entry's flag byte, and GP+0x5D4 takes S3.
                c.V1 = mem.ReadU32(c.S0 + 0X10u);
                c.V0 = 0X12u;
                if (c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU16(c.S0 + 0X1Au);
                    c.V1 = mem.ReadU32(c.GP + 0X568u);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S0 + 0X10u, c.V0);
                    c.V0 = mem.ReadU8(c.V1 + 0X34u);
                    c.V0 = c.V0 & 0XEFu;
                    mem.WriteU8(c.V1 + 0X34u, (byte) c.V0);
                    mem.WriteU32(c.GP + 0X5D4u, c.S3);
                }
                // func_8005A898 gets the current index in A0. Its V0 result is stored at S0+0x14
                // either way, and only a zero result moves the state on to 4.
                c.A0 = mem.ReadU32(c.S0 + 0X10u);
                c.RA = 0X8005A4A0u;
                func_8005A898(c, m);
                if (c.V0 != 0u)
                {
                    mem.WriteU32(c.S0 + 0X14u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                }
                mem.WriteU32(c.S0 + 0X14u, c.V0);
                c.V0 = 0X4u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A4B8u:
                // Sets state 5 and exits.
                c.V0 = 0X5u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A4C8u:
                // Calls the code at 0x800128D0, then continues into the block that sets state 3.
                c.RA = 0X8005A4D0u;
                Dispatcher.Call(c, m, 0X800128D0u);
                target = 0X8005A4D0u;
                break;
            case 0X8005A4D0u:
                c.V0 = 0X3u;
                mem.WriteU32(c.GP + 0X5D0u, c.V0);
                target = 0X8005A53Cu;
                break;
            case 0X8005A4E0u:
                // Lets Interrupts.Poll run before calling func_8009BBFC, then func_8009B84C with
                // A0 = 3.
                Interrupts.Poll(c, m);
                c.RA = 0X8005A4E8u;
                func_8009BBFC(c, m);
                c.A0 = 0X3u;
                c.RA = 0X8005A4F0u;
                func_8009B84C(c, m);
                target = 0X8005A53Cu;
                break;
            case 0X8005A4F8u:
                // When GP+0xF8 is zero it is set to S3 and the 0x8005A4E0 calls run. Otherwise the
                // block at 0x8005A514 runs instead, so those calls run once until the word is
                // cleared.
                c.V0 = mem.ReadU32(c.GP + 0XF8u);
                if (c.V0 == 0u)
                {
                    mem.WriteU32(c.GP + 0XF8u, c.S3);
                    target = 0X8005A4E0u;
                    break;
                }
                target = 0X8005A514u;
                break;
            case 0X8005A514u:
                // Calls 0x80011590. If GP+0xFC holds S3, it calls func_80069B8C and clears both
                // GP+0xFC and GP+0xF8, so the 0x8005A4E0 path can run on a later pass.
                c.RA = 0X8005A51Cu;
                Dispatcher.Call(c, m, 0X80011590u);
                c.V0 = mem.ReadU32(c.GP + 0XFCu);
                if (c.V0 == c.S3)
                {
                    c.RA = 0X8005A534u;
                    func_80069B8C(c, m);
                    mem.WriteU32(c.GP + 0XFCu, 0u);
                    mem.WriteU32(c.GP + 0XF8u, 0u);
                }
                target = 0X8005A53Cu;
                break;
            default:
                // Targets with no case here are dispatched, and the write-back is skipped.
                Dispatcher.Call(c, m, c.V0);
                return;
            }
        }
    }
    // Common exit: the possibly updated state is copied to the saved slot at S2-0x119C, where the
    // next call reads it, and control continues into func_80059EAC.
    c.V0 = mem.ReadU32(c.GP + 0X5D0u);
    mem.WriteU32(c.S2 - 0X119Cu, c.V0);
    func_80059EAC(c, m);
}

/// <summary>
/// Same step as func_8005A220, except the first state stored comes from V1. With V1 = 0, control
/// goes to func_8005A100 without touching the saved slot.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005A248(CpuContext c, IMemory m)
    {
        var mem = (PSMemory) m;
        // Whatever V1 holds becomes the current state, including values the tables below do not
        // cover.
        mem.WriteU32(c.GP + 0X5D0u, c.V1);
        c.V0 = mem.ReadU32(c.GP + 0X5D0u);
        if (c.V0 == 0u)
        {
            func_8005A100(c, m);
            return;
        }
        // The saved state, not the value just stored, picks the first table entry. A saved state
        // of 9 gives index 7, the last entry, at 0x800C5DA0.
        c.V0 = mem.ReadU32(c.S2 - 0X119Cu);
        c.V1 = c.V0 - 0X2u;
        c.V0 = c.V1 < 0X8u ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 0X800C0000u;
        }
        else
        {
            c.V0 = 0X800C0000u;
            c.V0 = c.V0 + 0X5D84u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            uint target = c.V0;
            // The loop and its blocks match func_8005A220 target for target.
            while (target != 0X8005A53Cu)
            {
                switch (target)
                {
                case 0X8005A290u:
                    c.RA = 0X8005A298u;
                    Dispatcher.Call(c, m, 0X80011DB8u);
                    c.V0 = mem.ReadU32(c.GP + 0X5D0u);
                    // States 1..12 index the table at 0x800C5DA4. For example, state 4 reads
                    // 0x800C5DA4 + 12 = 0x800C5DB0.
                    c.V1 = c.V0 - 0X1u;
                    c.V0 = c.V1 < 0XCu ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0X800C0000u;
                        target = 0X8005A53Cu;
                        break;
                    }
                    c.V0 = 0X800C0000u;
                    c.V0 = c.V0 + 0X5DA4u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1);
                    if (c.V0 is not (0X8005A2CCu or 0X8005A2D8u or 0X8005A304u or 0X8005A314u or 0X8005A324u
                        or 0X8005A370u or 0X8005A38Cu or 0X8005A4B8u or 0X8005A4D0u or 0X8005A53Cu))
                    {
                        // A target outside the listed set leaves the method here, so the state is
                        // not copied to S2-0x119C.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    target = c.V0;
                    break;
                case 0X8005A2CCu:
                    c.V0 = 0X6u;
                    mem.WriteU32(c.S0 + 0X14u, c.V0);
                    target = 0X8005A4D0u;
                    break;
                case 0X8005A2D8u:
                    c.V0 = mem.ReadU32(c.S0 + 0X8u);
                    c.V0 = c.V0 | 0X400u;
                    mem.WriteU32(c.S0 + 0X8u, c.V0);
                    c.RA = 0X8005A2ECu;
                    func_8005A6B0(c, m);
                    c.V0 = 0X4u;
                    mem.WriteU32(c.GP + 0XFCu, c.S3);
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    mem.WriteU32(c.GP + 0X5D4u, 0u);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A304u:
                    c.V0 = 0X9u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A314u:
                    c.V0 = 0X6u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A324u:
                    c.V0 = 0X2u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A334u:
                    c.RA = 0X8005A33Cu;
                    // After func_80023A30 the reloaded state picks from the table at 0x800C5DD4;
                    // states below 3 wrap and exit.
                    func_80023A30(c, m);
                    c.V0 = mem.ReadU32(c.GP + 0X5D0u);
                    c.V1 = c.V0 - 0X3u;
                    c.V0 = c.V1 < 0X6u ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0X800C0000u;
                        target = 0X8005A53Cu;
                        break;
                    }
                    c.V0 = 0X800C0000u;
                    c.V0 = c.V0 + 0X5DD4u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1);
                    if (c.V0 is not (0X8005A370u or 0X8005A38Cu or 0X8005A4B8u or 0X8005A4D0u or 0X8005A53Cu))
                    {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    target = c.V0;
                    break;
                case 0X8005A370u:
                    c.RA = 0X8005A378u;
                    func_80069B8C(c, m);
                    c.V0 = 0X2u;
                    mem.WriteU32(c.GP + 0XFCu, 0u);
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A38Cu:
                    // Same flag-byte handling as in func_8005A220: the entry is the GP+0x568 base
                    // plus the S0+0x10 index, and its byte at +0x34 holds the bits.
                    c.V1 = mem.ReadU32(c.GP + 0X568u);
                    c.V0 = mem.ReadU32(c.S0 + 0X10u);
                    mem.WriteU32(c.GP + 0X5D4u, 0u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU8(c.V1 + 0X34u);
                    c.V0 = c.V0 & 0X1u;
                    if (c.V0 == 0u)
                    {
                        mem.WriteU32(c.GP + 0X5D4u, c.S3);
                        c.A0 = mem.ReadU8(c.V1 + 0X34u);
                        c.V0 = c.A0 & 0X8u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.A0 | 0X1u;
                        }
                        else
                        {
                            c.V0 = c.A0 | 0X1u;
                            mem.WriteU8(c.V1 + 0X34u, (byte) c.V0);
                        }
                        c.V1 = mem.ReadU32(c.GP + 0X568u);
                        c.V0 = mem.ReadU32(c.S0 + 0X10u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1 + 0X34u);
                        c.V0 = c.V0 & 0XF7u;
                        mem.WriteU8(c.V1 + 0X34u, (byte) c.V0);
                    }
                    c.V1 = mem.ReadU32(c.S0 + 0X10u);
                    c.V0 = 0X17u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 0X800E0000u;
                    }
                    else
                    {
                        c.A0 = 0X800E0000u;
                        c.V0 = 0X8u;
                        mem.WriteU32(c.GP + 0X5D0u, c.V0);
                        target = 0X8005A53Cu;
                        break;
                    }
                    c.V0 = 0X3u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    c.A0 = c.A0 - 0X3AA0u;
                    c.RA = 0X8005A41Cu;
                    func_80069B34(c, m);
                    c.V0 = 0X800F0000u;
                    // Compares the word at 0x800EE984 with S3 before deciding whether to record
                    // 0x12 and save the index at +0x1A.
                    c.V0 = mem.ReadU32(c.V0 - 0X167Cu);
                    if (c.V0 == c.S3)
                    {
                        c.V0 = mem.ReadU32(c.GP + 0X568u);
                        c.V1 = mem.ReadU32(c.V0 + 0X534u);
                        c.V0 = mem.ReadU32(c.S0 + 0X10u);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0X12u;
                        }
                        else
                        {
                            c.V0 = 0X12u;
                            c.V1 = mem.ReadU16(c.S0 + 0X10u);
                            mem.WriteU32(c.S0 + 0X14u, c.V0);
                            mem.WriteU16(c.S0 + 0X1Au, (ushort) c.V1);
                            target = 0X8005A53Cu;
                            break;
                        }
                    }
                    c.V1 = mem.ReadU32(c.S0 + 0X10u);
                    c.V0 = 0X12u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = mem.ReadU16(c.S0 + 0X1Au);
                        c.V1 = mem.ReadU32(c.GP + 0X568u);
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 0X10u, c.V0);
                        c.V0 = mem.ReadU8(c.V1 + 0X34u);
                        c.V0 = c.V0 & 0XEFu;
                        mem.WriteU8(c.V1 + 0X34u, (byte) c.V0);
                        mem.WriteU32(c.GP + 0X5D4u, c.S3);
                    }
                    c.A0 = mem.ReadU32(c.S0 + 0X10u);
                    c.RA = 0X8005A4A0u;
                    // A nonzero result from func_8005A898 leaves the state at 3; zero moves it to
                    // 4.
                    func_8005A898(c, m);
                    if (c.V0 != 0u)
                    {
                        mem.WriteU32(c.S0 + 0X14u, c.V0);
                        target = 0X8005A53Cu;
                        break;
                    }
                    mem.WriteU32(c.S0 + 0X14u, c.V0);
                    c.V0 = 0X4u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A4B8u:
                    c.V0 = 0X5u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A4C8u:
                    c.RA = 0X8005A4D0u;
                    Dispatcher.Call(c, m, 0X800128D0u);
                    target = 0X8005A4D0u;
                    break;
                case 0X8005A4D0u:
                    c.V0 = 0X3u;
                    mem.WriteU32(c.GP + 0X5D0u, c.V0);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A4E0u:
                    Interrupts.Poll(c, m);
                    c.RA = 0X8005A4E8u;
                    func_8009BBFC(c, m);
                    c.A0 = 0X3u;
                    c.RA = 0X8005A4F0u;
                    func_8009B84C(c, m);
                    target = 0X8005A53Cu;
                    break;
                case 0X8005A4F8u:
                    // GP+0xF8 gates the 0x8005A4E0 calls as in func_8005A220.
                    c.V0 = mem.ReadU32(c.GP + 0XF8u);
                    if (c.V0 == 0u)
                    {
                        mem.WriteU32(c.GP + 0XF8u, c.S3);
                        target = 0X8005A4E0u;
                        break;
                    }
                    target = 0X8005A514u;
                    break;
                case 0X8005A514u:
                    c.RA = 0X8005A51Cu;
                    Dispatcher.Call(c, m, 0X80011590u);
                    // Clearing GP+0xFC and GP+0xF8 here re-arms the 0x8005A4E0 path.
                    c.V0 = mem.ReadU32(c.GP + 0XFCu);
                    if (c.V0 == c.S3)
                    {
                        c.RA = 0X8005A534u;
                        func_80069B8C(c, m);
                        mem.WriteU32(c.GP + 0XFCu, 0u);
                        mem.WriteU32(c.GP + 0XF8u, 0u);
                    }
                    target = 0X8005A53Cu;
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
        }
        // Copies the state to S2-0x119C for the next call, then continues into func_80059EAC.
        c.V0 = mem.ReadU32(c.GP + 0X5D0u);
        mem.WriteU32(c.S2 - 0X119Cu, c.V0);
        func_80059EAC(c, m);
    }
}
