/*
 * Steps several polled state machines, each keeping its state word at the address passed in A0 and
 * returning 0 in V0 while it should be called again, or 1 once it has finished. In these comments,
 * base means the address 2148466688, and the result word is the word at base + 17692.
 * func_800A9C28 dispatches through a 32-entry table in memory, and the func_800A9C68 to
 * func_800A9E44 entries repeat single cases of it inside its stack frame. func_800A9F14 and
 * func_800AA108 run blocking loops over the words from base + 17704. func_800AA35C and
 * func_800AA57C fill base + 17704 from func_800BB898 and later reset it to all ones, while the
 * MemCard methods forward to LibMcrd.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

public static partial class MediEvil_game {

    /// <summary>
    /// Runs one step of the machine whose state word is at A0. A state below 32 selects an entry in
    /// a table of 32 words at 2148270080 + 29000. Six entry values are handled inline, and any
    /// other value is run through Dispatcher.Call. States of 32 or more skip the table and return
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9C28(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Pushes a 32-byte frame with S0 at +16, S1 at +20 and RA at +24; the shared epilogue and
        // the split-out entries below restore from these slots.
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 16u, c.S0);
        // S0 keeps the state-word pointer across the calls below, since A0 is reused for
        // arguments.
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        c.V1 = mem.ReadU32(c.S0);
        // The compare is unsigned, so a state that is negative as a signed value is also treated
        // as 32 or more.
        c.V0 = c.V1 < (uint)32 ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = c.V1 << 2;
        } else {
            c.V0 = c.V1 << 2;
            c.At = 2148270080u;
            c.At = c.At + c.V0;
            // Loads the table entry for this state; for example, state 3 gives V0 = 12 and reads
            // the word 12 bytes into the table.
            c.V0 = mem.ReadU32(c.At + 29000u);
            switch (c.V0) {
            case 2148179048u:
                goto L_800A9C68;
            case 2148179096u:
                goto L_800A9C98;
            case 2148179196u:
                goto L_800A9CFC;
            case 2148179228u:
                goto L_800A9D1C;
            case 2148179272u:
                goto L_800A9D48;
            case 2148179524u:
                goto L_800A9E44;
            default:
                // This method returns right after the dispatcher call, without running the
                // epilogue below.
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            L_800A9C68:
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 26132u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17680u, 0u);
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17676u, 0u);
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17672u, 0u);
            // Each call is preceded by loading RA with the address the callee returns to.
            c.RA = 2148179084u;
            func_800BB738(c, m);
            c.V0 = 10u;
            mem.WriteU32(c.S0, c.V0);
            goto L_800A9E44;
            L_800A9C98:
            c.S1 = 2148466688u;
            c.S1 = c.S1 + 17692u;
            c.V1 = mem.ReadU32(c.S1);
            if (c.V1 == 0u) {
                c.V0 = 3u;
                goto L_800A9DB8;
            }
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                c.V0 = 1u;
                goto L_800A9E48;
            }
            c.V0 = 1u;
            // Takes the word at base + 17700 and ORs bit (value & 31) into the mask at base +
            // 17684. For example, a value of 5 or of 37 ORs in 32. It also sets the flag at base +
            // 17680, which later turns a zero result into result 3.
            c.A0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 17684u);
            c.V1 = 1u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17680u, c.V1);
            c.V1 = c.V1 << ((int)c.A0 & 31);
            c.V0 = c.V0 | c.V1;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17684u, c.V0);
            c.RA = 2148179172u;
            func_800BB3F8(c, m);
            // A0 is read again from base + 17700 after func_800BB3F8 rather than kept, and is then
            // passed to func_800BB848 before the state becomes 21.
            c.A0 = mem.ReadU32(c.S1 + 8u);
            c.RA = 2148179184u;
            func_800BB848(c, m);
            c.V0 = 21u;
            mem.WriteU32(c.S0, c.V0);
            goto L_800A9E44;
            L_800A9CFC:
            c.RA = 2148179204u;
            func_800BB6EC(c, m);
            if (c.V0 == 0) {
                c.V0 = 0u;
                goto L_800A9E48;
            }
            c.V0 = 0u;
            // Once func_800BB6EC is nonzero, func_800BB5D8 is called, the state is set to 30, and
            // control falls into the next case.
            c.RA = 2148179220u;
            func_800BB5D8(c, m);
            c.V0 = 30u;
            mem.WriteU32(c.S0, c.V0);
            L_800A9D1C:
            c.RA = 2148179236u;
            func_800BB3F8(c, m);
            c.A0 = 2148466688u;
            c.A0 = mem.ReadU32(c.A0 + 17700u);
            c.RA = 2148179252u;
            func_800BB888(c, m);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = c.V0 + 1u;
            mem.WriteU32(c.S0, c.V0);
            goto L_800A9E44;
            L_800A9D48:
            c.RA = 2148179280u;
            func_800BB6B0(c, m);
            if (c.V0 == 0) {
                c.V0 = 0u;
                goto L_800A9E48;
            }
            c.V0 = 0u;
            c.RA = 2148179296u;
            func_800BB500(c, m);
            c.V1 = c.V0;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17676u, c.V0);
            c.V0 = (int)c.V1 < 3 ? 1u : 0u;
            if (c.V0 != 0) {
                if ((int)c.V1 > 0) {
                    goto L_800A9D84;
                }
                if (c.V1 != 0) {
                    goto L_800A9E18;
                }
            } else {
                c.V0 = 4u;
                if (c.V1 != c.V0) {
                    goto L_800A9E18;
                }
                goto L_800A9D84;
            }
            // r is 0: the result word becomes 3 if the flag at base + 17680 is set, otherwise 0,
            // and 1 is returned.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 17680u);
            if (c.V0 == 0u) {
                c.V1 = 0u;
            } else {
                c.V1 = 0u;
                c.V1 = 3u;
            }
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 17688u;
            mem.WriteU32(c.V0 + 4u, c.V1);
            c.V0 = 1u;
            goto L_800A9E48;
            L_800A9D84:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 17672u);
            c.V0 = c.V0 + 1u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17672u, c.V0);
            c.V0 = (int)c.V0 < 5 ? 1u : 0u;
            if (c.V0 == 0u) {
                goto L_800A9E18;
            }
            L_800A9DB8:
            c.V0 = 30u;
            mem.WriteU32(c.S0, c.V0);
            goto L_800A9E44;
            L_800A9E18:
            c.A0 = 2148466688u;
            c.A0 = mem.ReadU32(c.A0 + 17676u);
            c.V0 = 4u;
            if (c.A0 == c.V0) {
                c.V0 = 2148466688u;
                c.V0 = c.V0 + 17688u;
                mem.WriteU32(c.V0 + 4u, c.A0);
                c.V0 = 1u;
                goto L_800A9E48;
            }
            c.RA = 2148179504u;
            func_800AAD5C(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 + 17688u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = 1u;
            goto L_800A9E48;
        }
    L_800A9E44:
        c.V0 = 0u;
    L_800A9E48:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Same as the initial case of func_800A9C28, run on its own. It pushes no frame but restores
    /// from SP + 16 to SP + 24 and adds 32 to SP, so it needs the frame func_800A9C28 pushes and S0
    /// holding the state pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9C68(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 2148204544u;
        c.A0 = c.A0 - 26132u;
        c.At = 2148466688u;
        mem.WriteU32(c.At + 17680u, 0u);
        c.At = 2148466688u;
        mem.WriteU32(c.At + 17676u, 0u);
        c.At = 2148466688u;
        mem.WriteU32(c.At + 17672u, 0u);
        c.RA = 2148179084u;
        func_800BB738(c, m);
        c.V0 = 10u;
        mem.WriteU32(c.S0, c.V0);
        c.V0 = 0u;
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Copy of the result-word check in func_800A9C28, with the same frame precondition. A result
    /// word of 0 gives state 30, 3 records the bit and gives state 21, and both return 0; any other
    /// value returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9C98(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.S1 = 2148466688u;
        c.S1 = c.S1 + 17692u;
        c.V1 = mem.ReadU32(c.S1);
        if (c.V1 == 0u) {
            c.V0 = 3u;
        } else {
            c.V0 = 3u;
            if (c.V1 != c.V0) {
                c.V0 = 1u;
                goto L_800A9CFC;
            }
            c.V0 = 1u;
            c.A0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 17684u);
            c.V1 = 1u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17680u, c.V1);
            c.V1 = c.V1 << ((int)c.A0 & 31);
            c.V0 = c.V0 | c.V1;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17684u, c.V0);
            c.RA = 2148179172u;
            func_800BB3F8(c, m);
            c.A0 = mem.ReadU32(c.S1 + 8u);
            c.RA = 2148179184u;
            func_800BB848(c, m);
            c.V0 = 21u;
            mem.WriteU32(c.S0, c.V0);
            goto L_800A9CF8;
        }
        c.V0 = 30u;
        mem.WriteU32(c.S0, c.V0);
    L_800A9CF8:
        c.V0 = 0u;
    // In this method the label marks only the epilogue, reached with V0 = 1.
    L_800A9CFC:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Copy of the polling case and the case it falls into, with the same frame precondition. It
    /// always returns 0: the state is left alone while func_800BB6EC returns 0, and goes from 30 to
    /// 31 once it is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9CFC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.RA = 2148179204u;
        func_800BB6EC(c, m);
        if (c.V0 == 0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.RA = 2148179220u;
            func_800BB5D8(c, m);
            c.V0 = 30u;
            mem.WriteU32(c.S0, c.V0);
            c.RA = 2148179236u;
            func_800BB3F8(c, m);
            c.A0 = 2148466688u;
            c.A0 = mem.ReadU32(c.A0 + 17700u);
            c.RA = 2148179252u;
            func_800BB888(c, m);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = c.V0 + 1u;
            mem.WriteU32(c.S0, c.V0);
            c.V0 = 0u;
        }
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Copy of the func_800BB500 result handling in func_800A9C28, with the same frame
    /// precondition, attempt limit of 5 and writes to the result word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9D48(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.RA = 2148179280u;
        func_800BB6B0(c, m);
        if (c.V0 == 0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.RA = 2148179296u;
            func_800BB500(c, m);
            c.V1 = c.V0;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17676u, c.V0);
            c.V0 = (int)c.V1 < 3 ? 1u : 0u;
            if (c.V0 != 0) {
                if ((int)c.V1 > 0) {
                    goto L_800A9D84;
                }
                if (c.V1 != 0) {
                    goto L_800A9E18;
                }
            } else {
                c.V0 = 4u;
                if (c.V1 != c.V0) {
                    goto L_800A9E18;
                }
                goto L_800A9D84;
            }
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 17680u);
            if (c.V0 == 0u) {
                c.V1 = 0u;
            } else {
                c.V1 = 0u;
                c.V1 = 3u;
            }
            c.V0 = 2148466688u;
            c.V0 = c.V0 + 17688u;
            mem.WriteU32(c.V0 + 4u, c.V1);
            c.V0 = 1u;
            goto L_800A9E48;
        L_800A9D84:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 17672u);
            c.V0 = c.V0 + 1u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 17672u, c.V0);
            c.V0 = (int)c.V0 < 5 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = 30u;
                mem.WriteU32(c.S0, c.V0);
                goto L_800A9E44;
            }
        L_800A9E18:
            c.A0 = 2148466688u;
            c.A0 = mem.ReadU32(c.A0 + 17676u);
            c.V0 = 4u;
            if (c.A0 == c.V0) {
                c.V0 = 2148466688u;
                c.V0 = c.V0 + 17688u;
                mem.WriteU32(c.V0 + 4u, c.A0);
                c.V0 = 1u;
                goto L_800A9E48;
            }
            c.RA = 2148179504u;
            func_800AAD5C(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 + 17688u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = 1u;
            goto L_800A9E48;
        L_800A9E44:
            c.V0 = 0u;
        }
    L_800A9E48:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Sets V0 to 0 and runs the shared epilogue, with the same frame precondition.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9E44(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0u;
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Forwards the same context and memory to LibMcrd.MemCardReadData.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardReadData(CpuContext c, IMemory m) {
        LibMcrd.MemCardReadData(c, m);
    }

    /// <summary>
    /// Steps a machine on the word at A0. State 0 clears the attempt count at base - 19652, sets
    /// state 10 and runs the state-10 work in the same call. State 10 runs two blocking loops and
    /// sets state 30, and state 30 checks a func_800BB500 result. Any other state returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9F14(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V1 = mem.ReadU32(c.S1);
        // S0 holds 10 until the state-10 work replaces it; the state-30 retry path writes this 10
        // back as the new state.
        c.S0 = 10u;
        // These compares are signed, so a negative state takes the below-11 branch and returns 0.
        if (c.V1 == c.S0) {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
        } else {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 30u;
            } else {
                c.V0 = 30u;
                if (c.V1 == 0u) {
                    c.V0 = 0u;
                    goto L_800A9FC4;
                }
                c.V0 = 0u;
                goto L_800AA008;
            }
            if (c.V1 == c.V0) {
                c.V0 = 0u;
                goto L_800A9F60;
            }
            c.V0 = 0u;
            goto L_800AA008;
        L_800A9FC4:
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19652u, 0u);
            mem.WriteU32(c.S1, c.S0);
        }
        // State-10 work: calls func_800BB8B8 with the words at base + 17704 and base + 17708 and a
        // third argument of 0, polling interrupts each pass, until its V0 equals the base + 17708
        // word.
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17704u;
        do {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S0);
            c.A1 = mem.ReadU32(c.S0 + 4u);
            c.A2 = 0u;
            c.RA = 2148179844u;
            func_800BB8B8(c, m);
            c.V1 = mem.ReadU32(c.S0 + 4u);
        } while (c.V0 != c.V1);
        // Then calls func_800BB3F8 and loops on func_800BB8C8 with the words at base + 17704, base
        // + 17716 and base + 17712 until it returns 0. The state becomes 30 and 0 is returned.
        c.RA = 2148179868u;
        func_800BB3F8(c, m);
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17704u;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S0);
            c.A1 = mem.ReadU32(c.S0 + 12u);
            c.A2 = mem.ReadU32(c.S0 + 8u);
            c.RA = 2148179896u;
            func_800BB8C8(c, m);
            if (c.V0 == 0) {
                break;
            }
            c.V0 = 30u;
        }
        c.V0 = 30u;
        mem.WriteU32(c.S1, c.V0);
        goto L_800AA010;
    L_800A9F60:
        c.RA = 2148179920u;
        func_800BB6B0(c, m);
        if (c.V0 == 0u) {
            c.V0 = 0u;
            goto L_800AA008;
        }
        c.V0 = 0u;
        c.RA = 2148179936u;
        func_800BB500(c, m);
        c.A0 = c.V0;
        if (c.A0 != 0u) {
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 19652u);
            c.V0 = c.V0 + 1u;
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19652u, c.V0);
            c.V0 = (int)c.V0 < 4 ? 1u : 0u;
            if (c.V0 == 0u) {
                goto L_800A9FAC;
            }
            mem.WriteU32(c.S1, c.S0);
            goto L_800AA010;
        }
        // A zero result is also passed to func_800AAD5C, as 0.
        c.A0 = 0u;
    L_800A9FAC:
        c.RA = 2148180004u;
        func_800AAD5C(c, m);
        c.V1 = 2148466688u;
        c.V1 = c.V1 + 17688u;
        mem.WriteU32(c.V1 + 4u, c.V0);
        c.V0 = 1u;
        goto L_800AA008;
    L_800AA010:
        c.V0 = 0u;
    L_800AA008:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Forwards the same context and memory to LibMcrd.MemCardWriteData.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardWriteData(CpuContext c, IMemory m) {
        LibMcrd.MemCardWriteData(c, m);
    }

    /// <summary>
    /// Same machine as func_800A9F14, but its attempt count is at base - 19648 and the second loop
    /// calls func_800BB8D8. Unlike func_800A9F14, state 0 only clears the count and sets state 10,
    /// returning 0 without running the loops in that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AA108(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V1 = mem.ReadU32(c.S1);
        c.S0 = 10u;
        if (c.V1 == c.S0) {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
        } else {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 30u;
            } else {
                c.V0 = 30u;
                if (c.V1 == 0u) {
                    c.V0 = 0u;
                    goto L_800AA198;
                }
                c.V0 = 0u;
                goto L_800AA50C;
            }
            if (c.V1 == c.V0) {
                c.V0 = 0u;
                goto L_800AA158;
            }
            c.V0 = 0u;
            goto L_800AA50C;
        L_800AA198:
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19648u, 0u);
            mem.WriteU32(c.S1, c.S0);
            goto L_800AA508;
        L_800AA158:
            c.RA = 2148180332u;
            func_800BB6B0(c, m);
            if (c.V0 == 0u) {
                c.V0 = 0u;
                goto L_800AA50C;
            }
            c.V0 = 0u;
            c.RA = 2148180348u;
            func_800BB500(c, m);
            c.A0 = c.V0;
            if (c.A0 != 0u) {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 19648u);
                c.V0 = c.V0 + 1u;
                c.At = 2148466688u;
                mem.WriteU32(c.At - 19648u, c.V0);
                c.V0 = (int)c.V0 < 4 ? 1u : 0u;
                if (c.V0 == 0u) {
                    goto L_800AA1F4;
                }
                mem.WriteU32(c.S1, c.S0);
                goto L_800AA508;
            }
            c.A0 = 0u;
        L_800AA1F4:
            c.RA = 2148180416u;
            func_800AAD5C(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 + 17688u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = 1u;
            goto L_800AA50C;
        }
        // State-10 work, as in func_800A9F14: loops on func_800BB8B8 until it returns the base +
        // 17708 word, calls func_800BB3F8, then loops on func_800BB8D8 until it returns 0.
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17704u;
        do {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S0);
            c.A1 = mem.ReadU32(c.S0 + 4u);
            c.A2 = 0u;
            c.RA = 2148180460u;
            func_800BB8B8(c, m);
            c.V1 = mem.ReadU32(c.S0 + 4u);
        } while (c.V0 != c.V1);
        c.RA = 2148180484u;
        func_800BB3F8(c, m);
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17704u;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S0);
            c.A1 = mem.ReadU32(c.S0 + 12u);
            c.A2 = mem.ReadU32(c.S0 + 8u);
            c.RA = 2148180512u;
            func_800BB8D8(c, m);
            if (c.V0 == 0) {
                break;
            }
            c.V0 = 30u;
        }
        c.V0 = 30u;
        mem.WriteU32(c.S1, c.V0);
    L_800AA508:
        c.V0 = 0u;
    L_800AA50C:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Forwards the same context and memory to LibMcrd.MemCardReadFile.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardReadFile(CpuContext c, IMemory m) {
        LibMcrd.MemCardReadFile(c, m);
    }

    /// <summary>
    /// Steps a machine on the word at A0 through states 0, 10, 11 and 20; any other state returns
    /// 0. State 0 clears base - 19644, calls func_800BB738 with 2148204544 - 26132 and sets state
    /// 10. State 10 calls func_800BB898. States 10 and 11 then call func_800BB738 with 2148204544 -
    /// 24812 and set state 20, and state 20 finishes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AA35C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V1 = mem.ReadU32(c.S1);
        c.S0 = 10u;
        if (c.V1 == c.S0) {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
        } else {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 11u;
            } else {
                c.V0 = 11u;
                if (c.V1 == 0u) {
                    c.V0 = 0u;
                    goto L_800AA494;
                }
                c.V0 = 0u;
                goto L_800AA50C;
            }
            if (c.V1 == c.V0) {
                c.V0 = 20u;
                goto L_800AA3F0;
            }
            c.V0 = 20u;
            if (c.V1 == c.V0) {
                c.V0 = 0u;
                goto L_800AA42C;
            }
            c.V0 = 0u;
            goto L_800AA50C;
        L_800AA494:
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 26132u;
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19644u, 0u);
            c.RA = 2148180932u;
            func_800BB738(c, m);
            mem.WriteU32(c.S1, c.S0);
            goto L_800AA508;
        }
        // State 10: a nonzero result word ends the machine at once with V0 = 1.
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17692u;
        c.V0 = mem.ReadU32(c.S0);
        if (c.V0 != 0u) {
            c.V0 = 1u;
            goto L_800AA50C;
        }
        c.V0 = 1u;
        // Calls func_800BB898 with the address base + 17720 and 32769, and stores its V0 at base +
        // 17704 whatever its sign. A negative V0 sets the result word to 5 (S0 - 4 + 4 is S0) and
        // returns 1. Otherwise control falls into the state-11 code.
        c.A0 = c.S0 + 28u;
        c.A1 = 32769u;
        c.RA = 2148180976u;
        func_800BB898(c, m);
        if ((int)c.V0 >= 0) {
            mem.WriteU32(c.S0 + 12u, c.V0);
        } else {
            mem.WriteU32(c.S0 + 12u, c.V0);
            c.V1 = c.S0 - 4u;
            c.V0 = 5u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = 1u;
            goto L_800AA50C;
        }
    L_800AA3F0:
        c.V0 = 20u;
        c.A0 = 2148204544u;
        c.A0 = c.A0 - 24812u;
        mem.WriteU32(c.S1, c.V0);
        c.RA = 2148181024u;
        func_800BB738(c, m);
        c.V0 = 0u;
        goto L_800AA50C;
    L_800AA42C:
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17704u;
        c.A0 = mem.ReadU32(c.S0);
        c.RA = 2148181052u;
        func_800BB8A8(c, m);
        c.V0 = 1u;
        c.V1 = uint.MaxValue;
        mem.WriteU32(c.S0, c.V1);
        goto L_800AA50C;
    L_800AA508:
        c.V0 = 0u;
    L_800AA50C:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Forwards the same context and memory to LibMcrd.MemCardWriteFile.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardWriteFile(CpuContext c, IMemory m) {
        LibMcrd.MemCardWriteFile(c, m);
    }

    /// <summary>
    /// Same machine as func_800AA35C, except that state 0 clears base - 19640 and the state-11 call
    /// to func_800BB738 passes 2148204544 - 24312.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AA57C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V1 = mem.ReadU32(c.S1);
        c.S0 = 10u;
        if (c.V1 == c.S0) {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
        } else {
            c.V0 = (int)c.V1 < 11 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 11u;
            } else {
                c.V0 = 11u;
                if (c.V1 == 0u) {
                    c.V0 = 0u;
                    goto L_800AA6E8;
                }
                c.V0 = 0u;
                goto L_800AA860;
            }
            if (c.V1 == c.V0) {
                c.V0 = 20u;
                goto L_800AA714;
            }
            c.V0 = 20u;
            if (c.V1 == c.V0) {
                c.V0 = 0u;
                goto L_800AA750;
            }
            c.V0 = 0u;
            goto L_800AA860;
        L_800AA6E8:
            c.A0 = 2148204544u;
            c.A0 = c.A0 - 26132u;
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19640u, 0u);
            c.RA = 2148181476u;
            func_800BB738(c, m);
            mem.WriteU32(c.S1, c.S0);
            goto L_800AA85C;
        }
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17692u;
        c.V0 = mem.ReadU32(c.S0);
        if (c.V0 != 0u) {
            c.V0 = 1u;
            goto L_800AA860;
        }
        c.V0 = 1u;
        c.A0 = c.S0 + 28u;
        c.A1 = 32769u;
        c.RA = 2148181520u;
        func_800BB898(c, m);
        if ((int)c.V0 >= 0) {
            mem.WriteU32(c.S0 + 12u, c.V0);
        } else {
            mem.WriteU32(c.S0 + 12u, c.V0);
            c.V1 = c.S0 - 4u;
            c.V0 = 5u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = 1u;
            goto L_800AA860;
        }
    L_800AA714:
        c.V0 = 20u;
        c.A0 = 2148204544u;
        c.A0 = c.A0 - 24312u;
        mem.WriteU32(c.S1, c.V0);
        c.RA = 2148181568u;
        func_800BB738(c, m);
        c.V0 = 0u;
        goto L_800AA860;
    L_800AA750:
        c.S0 = 2148466688u;
        c.S0 = c.S0 + 17704u;
        c.A0 = mem.ReadU32(c.S0);
        c.RA = 2148181596u;
        func_800BB8A8(c, m);
        c.V0 = 1u;
        c.V1 = uint.MaxValue;
        mem.WriteU32(c.S0, c.V1);
        goto L_800AA860;
    L_800AA85C:
        c.V0 = 0u;
    L_800AA860:
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Forwards the same context and memory to LibMcrd.MemCardGetDirentry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardGetDirentry(CpuContext c, IMemory m) {
        LibMcrd.MemCardGetDirentry(c, m);
    }
}
