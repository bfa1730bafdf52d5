/*
 * Evaluates a byte-coded list of conditions and returns in V0 either zero or the word at A0.
 * func_8006C768 runs the whole evaluation in one loop. Each clause is an opcode byte below 8 that
 * picks a handler address from the table at T8, an operand byte that indexes the object-pointer
 * table at T5, and then range or bit-test bytes. Clause results are folded into T0 by the
 * connector bytes 9, 10 and 11. func_8006C788 sets up the same registers, and func_8006C7C0 steps
 * clause by clause through Dispatcher into handlers such as func_8006C7F0, func_8006C80C and
 * func_8006C828, which loop back or finish. T0 (running result), T1 (stop flag), T2 (clause
 * result) and T3 (pending connector) are shared across all of these calls.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {

public static partial class MediEvil_game
{

///% address 0x8006C768
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C768(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    // A zero word at A1+1700, or a nonzero T1 from the caller, lets evaluation go on. Otherwise
    // control passes to func_8006C71C and this routine does nothing more.
    c.V0 = mem.ReadU32(c.A1 + 1700u);
    if (c.V0 == 0u)
    {
        c.T1 = 1u;
    }
    if (c.T1 == 0u)
    {
        func_8006C71C(c, m);
        return;
    }
    // A null clause pointer in A3 skips evaluation, so V0 ends as zero.
    if (c.A3 == 0u)
    {
        c.T0 = 0u;
    }
    else
    {
        c.T0 = 0u;
        c.T1 = c.T0;
        c.T3 = 9u;
        // T8 = 0x800C0000 + 25464 is the base of a table of handler addresses, four bytes per
        // opcode. T5 = 0x800F0000 - 8160 is the base of the object pointers that the operand byte
        // indexes.
        c.V0 = 2148270080u;
        c.T8 = c.V0 + 25464u;
        c.V0 = 2148466688u;
        c.T5 = c.V0 - 8160u;
        // T4 is loaded once, so every slot-difference test in one evaluation subtracts from the
        // same value.
        c.T4 = mem.ReadU32(c.GP + 1084u);
        // T7 (9) and T6 (10) hold the OR and AND connector codes. T3 starts at 9, so the first
        // clause result is ORed into T0, which starts at zero.
        c.T7 = c.T3;
        c.T6 = 10u;
        c.T2 = 0u;
        while (true)
        {
            Interrupts.Poll(c, m);
            // A clause starts with an opcode byte and an operand byte. An opcode of 8 or more runs
            // no test and skips the operand, and T2 stays zero, so the clause counts as false.
            c.V1 = mem.ReadU8(c.A3);
            c.A3 = c.A3 + 1u;
            c.A1 = mem.ReadU8(c.A3);
            c.V0 = (uint)((c.V1 < 8u ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.A3 = c.A3 + 1u;
            }
            else
            {
                c.A3 = c.A3 + 1u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.T8;
                c.V0 = mem.ReadU32(c.V0);
                uint op = c.V0;
                switch (op)
                {
                    // Value is the word at offset 4 of the object chosen by the operand.
                    case 0x8006C7F0u:
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = mem.ReadU32(c.V0);
                        c.V1 = mem.ReadU32(c.V0 + 4u);
                        break;
                    case 0x8006C80Cu:
                    case 0x8006C828u:
                    case 0x8006C844u:
                    case 0x8006C860u:
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = mem.ReadU32(c.V0);
                        // Offset 28 of the object holds a signed 16-bit slot index, and the word
                        // at offset 12 + 4*slot is subtracted from T4. Opcode 0x8006C80C uses the
                        // index as it is; the others step back 1, 2 or 3 and wrap with &3. For
                        // example, index 1 stepped back 2 gives (1-2)&3 = 3, which reads offset
                        // 24.
                        c.V0 = (uint)((short)mem.ReadU16(c.V1 + 28u));
                        if (op == 0x8006C80Cu)
                        {
                            c.V0 = c.V0 << 2;
                        }
                        else
                        {
                            if (op == 0x8006C828u)
                            {
                                c.V0 = c.V0 - 1u;
                            }
                            else if (op == 0x8006C844u)
                            {
                                c.V0 = c.V0 - 2u;
                            }
                            else
                            {
                                c.V0 = c.V0 - 3u;
                            }
                            c.V0 = c.V0 & 3u;
                            c.V0 = c.V0 << 2;
                        }
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU32(c.V1 + 12u);
                        c.V1 = c.T4 - c.V0;
                        break;
                    case 0x8006C894u:
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = mem.ReadU32(c.V0);
                        // Value is the word at offset 8 of the chosen object.
                        c.V1 = mem.ReadU32(c.V0 + 8u);
                        break;
                    case 0x8006C8E0u:
                        // Range test on the word at offset 1708 of the object at GP+1384. It is
                        // true when operand <= value < next byte, compared unsigned. This clause
                        // takes three bytes, and an upper byte of 0 is not widened here, so the
                        // test is then always false.
                        c.V0 = mem.ReadU32(c.GP + 1384u);
                        c.A2 = mem.ReadU8(c.A3);
                        c.V1 = mem.ReadU32(c.V0 + 1708u);
                        c.V0 = (uint)((c.V1 < c.A1 ? 1 : 0));
                        if (c.V0 != 0u)
                        {
                            c.A3 = c.A3 + 1u;
                        }
                        else
                        {
                            c.A3 = c.A3 + 1u;
                            c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
                            if (c.V0 != 0u)
                            {
                                c.T2 = 1u;
                            }
                        }
                        break;
                    case 0x8006C910u:
                        // Bit test, true when bit (operand & 31) of the word at GP+1696 is set.
                        // The clause is only the two head bytes.
                        c.V0 = 1u;
                        c.V1 = mem.ReadU32(c.GP + 1696u);
                        c.V0 = c.V0 << (int)(c.A1 & 31u);
                        c.V1 = c.V1 & c.V0;
                        if (c.V1 != 0u)
                        {
                            c.T2 = 1u;
                        }
                        break;
                    default:
                        // Any other table entry runs through Dispatcher, and this routine returns
                        // without folding a result or setting V0.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                if (op != 0x8006C8E0u && op != 0x8006C910u)
                {
                    // The value-producing opcodes read a lower and an upper bound byte, making a
                    // four-byte clause. The clause is true when lower <= V1 < upper, compared
                    // unsigned.
                    c.A1 = mem.ReadU8(c.A3);
                    c.A3 = c.A3 + 1u;
                    c.A2 = mem.ReadU8(c.A3);
                    if (c.A2 != 0u)
                    {
                        c.A3 = c.A3 + 1u;
                    }
                    else
                    {
                        c.A3 = c.A3 + 1u;
                        // An upper bound of 0 means no upper limit and is widened to 0xFFFFFFFF.
                        // For example, bounds 5,0 accept any value from 5 upward except
                        // 0xFFFFFFFF.
                        c.A2 = 4294967295u;
                    }
                    // Below the lower bound, T2 stays zero whatever the upper comparison gives.
                    c.V0 = (uint)((c.V1 < c.A1 ? 1 : 0));
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
                    }
                    else
                    {
                        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
                        if (c.V0 != 0u)
                        {
                            c.T2 = 1u;
                        }
                    }
                }
            }
            // Folds T2 into T0 by the pending connector: 9 ORs, 10 replaces T0 with T2, and 11
            // XORs.
            if (c.T3 == c.T7)
            {
                c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
                c.T0 = c.T0 | c.T2;
            }
            else
            {
                c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
                if (c.V0 == 0u)
                {
                    if (c.T3 == c.T6)
                    {
                        c.V0 = 11u;
                        // Connector 10 only continues while T0 is nonzero, so replacing T0 with T2
                        // here acts as a logical AND.
                        c.T0 = c.T2;
                    }
                    else
                    {
                        c.V0 = 11u;
                        if (c.T3 == c.V0)
                        {
                            c.T0 = c.T0 ^ c.T2;
                        }
                    }
                }
            }
            // The connector byte after each clause decides what follows. 9 continues with OR
            // unless T0 is already nonzero, 10 continues with AND unless T0 is zero, 11 continues
            // with XOR, and any other byte ends the list. For example, the bytes A 9 B 0 stop
            // right after A when A is true.
            c.V1 = mem.ReadU8(c.A3);
            if (c.V1 == c.T7)
            {
                c.A3 = c.A3 + 1u;
                if (c.T0 == 0u)
                {
                    c.T3 = 9u;
                }
                else
                {
                    c.T3 = 9u;
                    c.T1 = 1u;
                }
            }
            else
            {
                c.A3 = c.A3 + 1u;
                c.V0 = (uint)((c.V1 < 9u ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.T1 = 1u;
                }
                else if (c.V1 == c.T6)
                {
                    c.V0 = 11u;
                    if (c.T0 != 0u)
                    {
                        c.T3 = 10u;
                    }
                    else
                    {
                        c.T3 = 10u;
                        c.T1 = 1u;
                    }
                }
                else
                {
                    c.V0 = 11u;
                    if (c.V1 == c.V0)
                    {
                        c.T3 = 11u;
                    }
                    else
                    {
                        c.T1 = 1u;
                    }
                }
            }
            // T2 is cleared before the next clause because tests only ever set it, never clear it.
            if (c.T1 != 0u)
            {
                break;
            }
            c.T2 = 0u;
        }
        c.T2 = 0u;
    }
    // A true result returns the word at A0 rather than 1, so a true list whose word at A0 is zero
    // looks false to the caller.
    if (c.T0 != 0u)
    {
        c.T0 = mem.ReadU32(c.A0);
    }
    c.V0 = c.T0;
}

///% address 0x8006C780
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C780(CpuContext c, IMemory m)
{
    // Gives the same outcome as a null clause list: the stop flag is set and the clause pointer,
    // T0 and V0 are all zero.
    c.A3 = 0u;
    c.T1 = 1u;
    c.T0 = 0u;
    c.V0 = c.T0;
}

///% address 0x8006C788
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C788(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    // Repeats the decisions of func_8006C768 from its T1 test onward, but leaves the A1+1700 check
    // to whoever sets T1.
    if (c.T1 == 0u)
    {
        func_8006C71C(c, m);
        return;
    }
    // Unlike func_8006C768, a null clause pointer goes on to func_8006C9D0 with T0 cleared instead
    // of returning zero here.
    if (c.A3 == 0u)
    {
        c.T0 = 0u;
        func_8006C9D0(c, m);
        return;
    }
    // This is the same register setup as func_8006C768. func_8006C7C0 and the handlers it
    // dispatches to read T3 through T8 from it, so it has to run first.
    c.T0 = 0u;
    c.T1 = c.T0;
    c.T3 = 9u;
    c.V0 = 2148270080u;
    c.T8 = c.V0 + 25464u;
    c.V0 = 2148466688u;
    c.T5 = c.V0 - 8160u;
    c.T4 = mem.ReadU32(c.GP + 1084u);
    c.T7 = c.T3;
    c.T6 = 10u;
    c.T2 = 0u;
    func_8006C7C0(c, m);
}

///% address 0x8006C7C0
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C7C0(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    while (true)
    {
        // Reads one clause head. An opcode of 8 or more skips the operand byte and goes on in
        // func_8006C92C instead of running a test.
        c.V1 = mem.ReadU8(c.A3);
        c.A3 = c.A3 + 1u;
        c.A1 = mem.ReadU8(c.A3);
        c.V0 = (uint)((c.V1 < 8u ? 1 : 0));
        if (c.V0 == 0u)
        {
            c.A3 = c.A3 + 1u;
            func_8006C92C(c, m);
            return;
        }
        c.A3 = c.A3 + 1u;
        do
        {
            // Looks up the handler for the opcode. An entry equal to this routine's own address
            // starts the next clause at A3.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.T8;
            c.V0 = mem.ReadU32(c.V0);
        } while (c.V0 == 0x8006C7D8u);
        if (c.V0 != 0x8006C7C0u)
        {
            break;
        }
    }
    // The handler runs with A3 just past the operand byte, where it expects the bound bytes.
    Dispatcher.Call(c, m, c.V0);
}

///% address 0x8006C7F0
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C7F0(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    // Handles the offset-4 value test with the same steps as that case in func_8006C768, then
    // folds the result and reads the connector itself.
    c.V0 = c.A1 << 2;
    c.V0 = c.V0 + c.T5;
    c.V0 = mem.ReadU32(c.V0);
    c.V1 = mem.ReadU32(c.V0 + 4u);
    c.A1 = mem.ReadU8(c.A3);
    c.A3 = c.A3 + 1u;
    c.A2 = mem.ReadU8(c.A3);
    if (c.A2 != 0u)
    {
        c.A3 = c.A3 + 1u;
    }
    else
    {
        c.A3 = c.A3 + 1u;
        // An upper bound of 0 is widened to 0xFFFFFFFF, meaning no upper limit.
        c.A2 = 4294967295u;
    }
    c.V0 = (uint)((c.V1 < c.A1 ? 1 : 0));
    if (c.V0 != 0u)
    {
        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
    }
    else
    {
        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.T2 = 1u;
        }
    }
    if (c.T3 == c.T7)
    {
        c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
        c.T0 = c.T0 | c.T2;
    }
    else
    {
        c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
        if (c.V0 == 0u)
        {
            if (c.T3 == c.T6)
            {
                c.V0 = 11u;
                c.T0 = c.T2;
            }
            else
            {
                c.V0 = 11u;
                if (c.T3 == c.V0)
                {
                    c.T0 = c.T0 ^ c.T2;
                }
            }
        }
    }
    // The connector byte is handled as in func_8006C768: 9 is OR, 10 is AND, 11 is XOR, and any
    // other byte ends the list.
    c.V1 = mem.ReadU8(c.A3);
    if (c.V1 == c.T7)
    {
        c.A3 = c.A3 + 1u;
        if (c.T0 == 0u)
        {
            c.T3 = 9u;
        }
        else
        {
            c.T3 = 9u;
            c.T1 = 1u;
        }
    }
    else
    {
        c.A3 = c.A3 + 1u;
        c.V0 = (uint)((c.V1 < 9u ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.T1 = 1u;
        }
        else if (c.V1 == c.T6)
        {
            c.V0 = 11u;
            if (c.T0 != 0u)
            {
                c.T3 = 10u;
            }
            else
            {
                c.T3 = 10u;
                c.T1 = 1u;
            }
        }
        else
        {
            c.V0 = 11u;
            if (c.V1 == c.V0)
            {
                c.T3 = 11u;
            }
            else
            {
                c.T1 = 1u;
            }
        }
    }
    // Going on re-enters func_8006C7C0, so each further clause adds another nested call rather
    // than looping.
    if (c.T1 == 0u)
    {
        c.T2 = 0u;
        func_8006C7C0(c, m);
        return;
    }
    c.T2 = 0u;
    // Finishing returns the word at A0 when the combined result is nonzero, and 0 otherwise.
    if (c.T0 != 0u)
    {
        c.T0 = mem.ReadU32(c.A0);
    }
    c.V0 = c.T0;
}

///% address 0x8006C80C
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C80C(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    // Slot-difference test with no wrap: the raw signed index at offset 28 times 4 is added, so
    // index 2 reads the word at offset 20.
    c.V0 = c.A1 << 2;
    c.V0 = c.V0 + c.T5;
    c.V1 = mem.ReadU32(c.V0);
    c.V0 = (uint)((short)mem.ReadU16(c.V1 + 28u));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = mem.ReadU32(c.V1 + 12u);
    // T4 minus the slot word is then range-tested against the two bound bytes that follow.
    c.V1 = c.T4 - c.V0;
    c.A1 = mem.ReadU8(c.A3);
    c.A3 = c.A3 + 1u;
    c.A2 = mem.ReadU8(c.A3);
    if (c.A2 != 0u)
    {
        c.A3 = c.A3 + 1u;
    }
    else
    {
        c.A3 = c.A3 + 1u;
        c.A2 = 4294967295u;
    }
    c.V0 = (uint)((c.V1 < c.A1 ? 1 : 0));
    if (c.V0 != 0u)
    {
        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
    }
    else
    {
        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.T2 = 1u;
        }
    }
    if (c.T3 == c.T7)
    {
        c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
        c.T0 = c.T0 | c.T2;
    }
    else
    {
        c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
        if (c.V0 == 0u)
        {
            if (c.T3 == c.T6)
            {
                c.V0 = 11u;
                c.T0 = c.T2;
            }
            else
            {
                c.V0 = 11u;
                if (c.T3 == c.V0)
                {
                    c.T0 = c.T0 ^ c.T2;
                }
            }
        }
    }
    c.V1 = mem.ReadU8(c.A3);
    if (c.V1 == c.T7)
    {
        c.A3 = c.A3 + 1u;
        if (c.T0 == 0u)
        {
            c.T3 = 9u;
        }
        else
        {
            c.T3 = 9u;
            c.T1 = 1u;
        }
    }
    else
    {
        c.A3 = c.A3 + 1u;
        c.V0 = (uint)((c.V1 < 9u ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.T1 = 1u;
        }
        else if (c.V1 == c.T6)
        {
            c.V0 = 11u;
            if (c.T0 != 0u)
            {
                c.T3 = 10u;
            }
            else
            {
                c.T3 = 10u;
                c.T1 = 1u;
            }
        }
        else
        {
            c.V0 = 11u;
            if (c.V1 == c.V0)
            {
                c.T3 = 11u;
            }
            else
            {
                c.T1 = 1u;
            }
        }
    }
    // Same go-on-or-finish step as func_8006C7F0. T2 is cleared either way.
    if (c.T1 == 0u)
    {
        c.T2 = 0u;
        func_8006C7C0(c, m);
        return;
    }
    c.T2 = 0u;
    if (c.T0 != 0u)
    {
        c.T0 = mem.ReadU32(c.A0);
    }
    c.V0 = c.T0;
}

///% address 0x8006C828
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8006C828(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory)m;
    // Like func_8006C80C but one slot back with wrap, (index - 1) & 3, so index 0 reads slot 3 at
    // offset 24.
    c.V0 = c.A1 << 2;
    c.V0 = c.V0 + c.T5;
    c.V1 = mem.ReadU32(c.V0);
    c.V0 = (uint)((short)mem.ReadU16(c.V1 + 28u));
    c.V0 = c.V0 - 1u;
    c.V0 = c.V0 & 3u;
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = mem.ReadU32(c.V1 + 12u);
    // The difference is unsigned, so a slot word larger than T4 wraps to a large value that fails
    // any range with a nonzero upper bound.
    c.V1 = c.T4 - c.V0;
    c.A1 = mem.ReadU8(c.A3);
    c.A3 = c.A3 + 1u;
    c.A2 = mem.ReadU8(c.A3);
    if (c.A2 != 0u)
    {
        c.A3 = c.A3 + 1u;
    }
    else
    {
        c.A3 = c.A3 + 1u;
        c.A2 = 4294967295u;
    }
    c.V0 = (uint)((c.V1 < c.A1 ? 1 : 0));
    if (c.V0 != 0u)
    {
        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
    }
    else
    {
        c.V0 = (uint)((c.V1 < c.A2 ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.T2 = 1u;
        }
    }
    if (c.T3 == c.T7)
    {
        c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
        c.T0 = c.T0 | c.T2;
    }
    else
    {
        c.V0 = (uint)((c.T3 < 9u ? 1 : 0));
        if (c.V0 == 0u)
        {
            if (c.T3 == c.T6)
            {
                c.V0 = 11u;
                c.T0 = c.T2;
            }
            else
            {
                c.V0 = 11u;
                if (c.T3 == c.V0)
                {
                    c.T0 = c.T0 ^ c.T2;
                }
            }
        }
    }
    c.V1 = mem.ReadU8(c.A3);
    if (c.V1 == c.T7)
    {
        c.A3 = c.A3 + 1u;
        if (c.T0 == 0u)
        {
            c.T3 = 9u;
        }
        else
        {
            c.T3 = 9u;
            c.T1 = 1u;
        }
    }
    else
    {
        c.A3 = c.A3 + 1u;
        c.V0 = (uint)((c.V1 < 9u ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.T1 = 1u;
        }
        else if (c.V1 == c.T6)
        {
            c.V0 = 11u;
            if (c.T0 != 0u)
            {
                c.T3 = 10u;
            }
            else
            {
                c.T3 = 10u;
                c.T1 = 1u;
            }
        }
        else
        {
            c.V0 = 11u;
            if (c.V1 == c.V0)
            {
                c.T3 = 11u;
            }
            else
            {
                c.T1 = 1u;
            }
        }
    }
    // Goes on with the next clause through func_8006C7C0, or finishes with V0 set to 0 or to the
    // word at A0.
    if (c.T1 == 0u)
    {
        c.T2 = 0u;
        func_8006C7C0(c, m);
        return;
    }
    c.T2 = 0u;
    if (c.T0 != 0u)
    {
        c.T0 = mem.ReadU32(c.A0);
    }
    c.V0 = c.T0;
}
}

}
