/*
 * Tests points of one object against another's position in range, and prepares, updates and winds
 * down a block reached from a shared record. func_80014468_sv checks four offset points of one
 * object against a second position and its limits, then the reverse, and returns V0 = 1 on the
 * first hit. Otherwise it follows the link at A3+4 until it meets T7. func_80014564,
 * func_800145B0_sv and func_80014614 are entry points into the middle and the end of that same
 * test, and they chain into each other. The record pointer sits at 528482304+164, and its word at
 * +144 points to the block that func_80014630_sv fills and func_80014AE8 passes back to its
 * helpers, using the values stored at block+160 and block+164.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_sv {

    /// <summary>
    /// Runs two passes of up to four range tests, with the stack slots SP+0..SP+12 as scratch. It
    /// returns V0 = 1 on a hit, V0 = 0 when the link at A3+4 ends at T7, or hands off through the
    /// dispatcher to go on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014468_sv(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // The base position is V0 on entry, then the halfwords at T1+40 and T1+44. It is kept both
        // in SP+0..SP+4 and in T6, T4 and T3 for the loop.
        p.WriteU16((uint)(c.SP), (ushort)(c.V0));
        c.V1 = p.ReadU16((uint)(c.T1 + 40));
        c.T6 = c.V0;
        p.WriteU16((uint)(c.SP + 2), (ushort)(c.V1));
        c.V0 = p.ReadU16((uint)(c.T1 + 44));
        c.T4 = c.V1;
        c.T3 = c.V0;
        p.WriteU16((uint)(c.SP + 4), (ushort)(c.V0));
        // T0 is not cleared before this first pass, so the number of entries visited depends on
        // its value on entry. Entries are 8 bytes apart starting at A2, and each holds three
        // halfword offsets.
        while(true) {
            Interrupts.Poll(c, m);
            // Each offset is added to the base, then the halfwords at A3+36, A3+40 and A3+44 are
            // subtracted. The differences land in SP+8..SP+12, and only their low 16 bits are kept
            // there.
            c.V1 = p.ReadU16((uint)(c.A2));
            c.V1 = unchecked(c.T6 + c.V1);
            p.WriteU16((uint)(c.SP + 8), (ushort)(c.V1));
            c.A0 = p.ReadU16((uint)(c.A2 + 2));
            c.A0 = unchecked(c.T4 + c.A0);
            p.WriteU16((uint)(c.SP + 10), (ushort)(c.A0));
            c.A1 = p.ReadU16((uint)(c.A2 + 4));
            c.A1 = unchecked(c.T3 + c.A1);
            p.WriteU16((uint)(c.SP + 12), (ushort)(c.A1));
            c.V0 = p.ReadU16((uint)(c.A3 + 36));
            c.V1 = unchecked(c.V1 - c.V0);
            p.WriteU16((uint)(c.SP + 8), (ushort)(c.V1));
            c.V0 = p.ReadU16((uint)(c.A3 + 40));
            c.A0 = unchecked(c.A0 - c.V0);
            p.WriteU16((uint)(c.SP + 10), (ushort)(c.A0));
            c.V0 = p.ReadU16((uint)(c.A3 + 44));
            // Absolute value of the low 16 bits without a branch: shifting left 16 and then
            // arithmetically right 16 sign-extends, the shift by 31 gives a mask of 0 or -1, and
            // xor then subtract flips negatives. Example: 0xFFFB becomes -5, mask -1, xor gives 4,
            // and 4 - (-1) gives 5.
            c.V1 = unchecked(c.V1 << 16);
            c.A1 = unchecked(c.A1 - c.V0);
            c.V0 = (uint)((int)c.V1 >> 16);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = unchecked(c.V0 ^ c.V1);
            p.WriteU16((uint)(c.SP + 12), (ushort)(c.A1));
            c.A0 = p.ReadU16((uint)(c.T2 + 32));
            c.V0 = unchecked(c.V0 - c.V1);
            // The test is strict and signed. A difference equal to the limit at T2+32 counts as
            // out of range.
            c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1u : 0u);
            // When the first axis fails, the entry is skipped. The third axis is tested only after
            // the first passes, and the middle difference at SP+10 is never tested.
            if (c.V0 == 0) {
                c.V0 = unchecked(c.A1 << 16);
            } else {
                c.V0 = unchecked(c.A1 << 16);
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = unchecked(c.V1 ^ c.V0);
                c.A0 = p.ReadU16((uint)(c.T2 + 34));
                c.V1 = unchecked(c.V1 - c.V0);
                c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1u : 0u);
                // Both axes are in range. SP rises by 16 to release the scratch area, and the
                // remaining entries and links are not visited.
                if (c.V1 != 0) {
                    c.V0 = 1;
                    c.SP = unchecked(c.SP + 16);
                    return;
                }
                c.V0 = 1;
            }
            // Example: with T0 = 0 on entry, the body runs for T0 = 0, 1, 2 and 3, ending after
            // the entry at A2+24.
            c.T0 = unchecked(c.T0 + 1);
            c.V0 = (uint)((c.T0 < 4) ? 1u : 0u);
            if (c.V0 == 0) {
                break;
            }
            c.A2 = unchecked(c.A2 + 8);
        }
        c.A2 = unchecked(c.A2 + 8);
        // Second pass with the roles swapped: the base comes from A3+36/40/44, the points from the
        // table at T2, the subtracted position from T1+36/40/44, and the limits from T5+32 and
        // T5+34. T0 is reset so that exactly four entries are checked.
        c.T0 = 0;
        c.V0 = p.ReadU16((uint)(c.A3 + 36));
        // A2 must take T2 here, before T2 is reused below for the base's third halfword.
        c.A2 = c.T2;
        p.WriteU16((uint)(c.SP), (ushort)(c.V0));
        c.V1 = p.ReadU16((uint)(c.A3 + 40));
        c.T4 = c.V0;
        p.WriteU16((uint)(c.SP + 2), (ushort)(c.V1));
        c.V0 = p.ReadU16((uint)(c.A3 + 44));
        c.T3 = c.V1;
        c.T2 = c.V0;
        p.WriteU16((uint)(c.SP + 4), (ushort)(c.T2));
        while(true) {
            Interrupts.Poll(c, m);
            c.V1 = p.ReadU16((uint)(c.A2));
            c.V1 = unchecked(c.T4 + c.V1);
            p.WriteU16((uint)(c.SP + 8), (ushort)(c.V1));
            c.A0 = p.ReadU16((uint)(c.A2 + 2));
            c.A0 = unchecked(c.T3 + c.A0);
            p.WriteU16((uint)(c.SP + 10), (ushort)(c.A0));
            c.A1 = p.ReadU16((uint)(c.A2 + 4));
            c.A1 = unchecked(c.T2 + c.A1);
            p.WriteU16((uint)(c.SP + 12), (ushort)(c.A1));
            c.V0 = p.ReadU16((uint)(c.T1 + 36));
            c.V1 = unchecked(c.V1 - c.V0);
            p.WriteU16((uint)(c.SP + 8), (ushort)(c.V1));
            c.V0 = p.ReadU16((uint)(c.T1 + 40));
            c.A0 = unchecked(c.A0 - c.V0);
            p.WriteU16((uint)(c.SP + 10), (ushort)(c.A0));
            c.V0 = p.ReadU16((uint)(c.T1 + 44));
            c.V1 = unchecked(c.V1 << 16);
            c.A1 = unchecked(c.A1 - c.V0);
            c.V0 = (uint)((int)c.V1 >> 16);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = unchecked(c.V0 ^ c.V1);
            p.WriteU16((uint)(c.SP + 12), (ushort)(c.A1));
            c.A0 = p.ReadU16((uint)(c.T5 + 32));
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = unchecked(c.A1 << 16);
            } else {
                c.V0 = unchecked(c.A1 << 16);
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = unchecked(c.V1 ^ c.V0);
                c.A0 = p.ReadU16((uint)(c.T5 + 34));
                c.V1 = unchecked(c.V1 - c.V0);
                c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1u : 0u);
                if (c.V1 != 0) {
                    c.V0 = 1;
                    c.SP = unchecked(c.SP + 16);
                    return;
                }
                c.V0 = 1;
            }
            c.T0 = unchecked(c.T0 + 1);
            c.V0 = (uint)((c.T0 < 4) ? 1u : 0u);
            if (c.V0 == 0) {
                break;
            }
            c.A2 = unchecked(c.A2 + 8);
        }
        c.A2 = unchecked(c.A2 + 8);
        // No hit in either pass, so A3 follows the word at A3+4. If that differs from T7, control
        // passes through the dispatcher to address 2147566628 (0x80014424) with the registers as
        // they stand. Only a link equal to T7 ends with V0 = 0 and the 16 bytes released.
        c.A3 = p.ReadU32((uint)(c.A3 + 4));
        if (c.A3 != c.T7) {
            Dispatcher.Call(c, m, 2147566628);
            return;
        }
        c.V0 = 0;
        c.SP = unchecked(c.SP + 16);
    }

    /// <summary>
    /// Re-enters the second pass's body for the entry at A2. It rebuilds the sums from T4, T3 and
    /// T2, subtracts T1+36 and T1+40, and passes through the dispatcher to address 2147567024
    /// (0x800145B0). func_800145B0_sv starts by storing A0 to SP+10, exactly where this stops, so
    /// A0, A1 and V1 must reach it unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014564(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V1 = p.ReadU16((uint)(c.A2));
        c.V1 = unchecked(c.T4 + c.V1);
        p.WriteU16((uint)(c.SP + 8), (ushort)(c.V1));
        c.A0 = p.ReadU16((uint)(c.A2 + 2));
        c.A0 = unchecked(c.T3 + c.A0);
        p.WriteU16((uint)(c.SP + 10), (ushort)(c.A0));
        c.A1 = p.ReadU16((uint)(c.A2 + 4));
        c.A1 = unchecked(c.T2 + c.A1);
        p.WriteU16((uint)(c.SP + 12), (ushort)(c.A1));
        c.V0 = p.ReadU16((uint)(c.T1 + 36));
        c.V1 = unchecked(c.V1 - c.V0);
        p.WriteU16((uint)(c.SP + 8), (ushort)(c.V1));
        c.V0 = p.ReadU16((uint)(c.T1 + 40));
        c.A0 = unchecked(c.A0 - c.V0);
        Dispatcher.Call(c, m, 2147567024);
    }

    /// <summary>
    /// Finishes one second-pass entry: it subtracts T1+44 from the third sum and runs the same
    /// absolute-value tests against T5+32 and T5+34. It then reports a hit, moves on to the next
    /// entry through func_80014564, or follows the A3+4 link once T0 reaches 4. The pass therefore
    /// runs as a chain of nested calls, one level per entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800145B0_sv(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        p.WriteU16((uint)(c.SP + 10), (ushort)(c.A0));
        c.V0 = p.ReadU16((uint)(c.T1 + 44));
        c.V1 = unchecked(c.V1 << 16);
        c.A1 = unchecked(c.A1 - c.V0);
        c.V0 = (uint)((int)c.V1 >> 16);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = unchecked(c.V0 ^ c.V1);
        p.WriteU16((uint)(c.SP + 12), (ushort)(c.A1));
        c.A0 = p.ReadU16((uint)(c.T5 + 32));
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1u : 0u);
        if (c.V0 == 0) {
            c.V0 = unchecked(c.A1 << 16);
        } else {
            c.V0 = unchecked(c.A1 << 16);
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = unchecked(c.V1 ^ c.V0);
            c.A0 = p.ReadU16((uint)(c.T5 + 34));
            c.V1 = unchecked(c.V1 - c.V0);
            c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1u : 0u);
            if (c.V1 != 0) {
                c.V0 = 1;
                c.SP = unchecked(c.SP + 16);
                return;
            }
            c.V0 = 1;
        }
        // Example: arriving with T0 = 2 gives 3 < 4, so the entry at A2+8 is processed next;
        // arriving with T0 = 3 ends the pass.
        c.T0 = unchecked(c.T0 + 1);
        c.V0 = (uint)((c.T0 < 4) ? 1u : 0u);
        if (c.V0 != 0) {
            c.A2 = unchecked(c.A2 + 8);
            func_80014564(c, m);
            return;
        }
        c.A2 = unchecked(c.A2 + 8);
        c.A3 = p.ReadU32((uint)(c.A3 + 4));
        if (c.A3 != c.T7) {
            Dispatcher.Call(c, m, 2147566628);
            return;
        }
        c.V0 = 0;
        c.SP = unchecked(c.SP + 16);
    }

    /// <summary>
    /// Holds only the link step shared by the routines above. SP must already point at the 16-byte
    /// scratch area, because the path that ends here raises SP by 16 without having lowered it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014614(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.A3 = p.ReadU32((uint)(c.A3 + 4));
        if (c.A3 != c.T7) {
            Dispatcher.Call(c, m, 2147566628);
            return;
        }
        c.V0 = 0;
        c.SP = unchecked(c.SP + 16);
    }

    /// <summary>
    /// Fills the block at record+144 (held in S1) and the block at record+140 from the record, from
    /// the structure at record+8 (held in S2) and from the results of several helper calls. Its
    /// work splits into a part chosen by a mode byte and a fixed tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014630_sv(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // The 64-byte frame saves S0..S2 and RA at SP+48..SP+60. SP+16 and SP+32 serve as argument
        // buffers for the calls.
        c.SP = unchecked(c.SP - 64);
        p.WriteU32((uint)(c.SP + 48), c.S0);
        c.S0 = 528482304;
        c.V0 = p.ReadU32((uint)(c.S0 + 164));
        p.WriteU32((uint)(c.SP + 60), c.RA);
        p.WriteU32((uint)(c.SP + 56), c.S2);
        p.WriteU32((uint)(c.SP + 52), c.S1);
        c.S2 = p.ReadU32((uint)(c.V0 + 8));
        c.RA = 2147567192;
        MediEvil_game.func_80047FC8(c, m);
        // The record pointer is reloaded after each call, because V and A registers do not survive
        // calls; S0..S2 do, which is why the base and both pointers live there.
        c.V0 = p.ReadU32((uint)(c.S0 + 164));
        c.S1 = p.ReadU32((uint)(c.V0 + 144));
        c.RA = 2147567212;
        MediEvil_game.func_800A43B8(c, m);
        // Takes func_800A43B8's result modulo 30 without a divide. The high word of the multiply,
        // plus V0, shifted right 4, less the sign, gives the quotient q, and (q*16 - q)*2 = 30q is
        // subtracted. Example: 65 gives q = 2 and stores 5 at S1. For -7, q truncates to 0 and -7
        // is stored.
        c.V1 = 2290614272;
        c.V1 = c.V1 | 34953;
        var mhiTemp = (long)(int)(c.V0) * (long)(int)(c.V1);
        c.LO = (uint)(mhiTemp);
        c.HI = (uint)(mhiTemp >> 32);
        c.V1 = (uint)(((int)c.V0) >> 31);
        p.WriteU16((uint)(c.S1 + 2), (ushort)(0));
        c.T0 = c.HI;
        c.A0 = unchecked(c.T0 + c.V0);
        c.A0 = (uint)((int)c.A0 >> 4);
        c.A0 = unchecked(c.A0 - c.V1);
        c.V1 = unchecked(c.A0 << 4);
        c.V1 = unchecked(c.V1 - c.A0);
        c.V1 = unchecked(c.V1 << 1);
        c.A0 = p.ReadU32((uint)(c.S0 + 164));
        c.V0 = unchecked(c.V0 - c.V1);
        p.WriteU16((uint)(c.S1), (ushort)(c.V0));
        c.V0 = p.ReadU32((uint)(c.A0 + 12));
        c.V1 = p.ReadU8((uint)(c.V0 + 6));
        // The mode is the byte at offset 6 of the structure at record+12. Mode 0 and mode 1 do
        // work here, and other values do nothing in this part.
        if (c.V1 == 0) {
            // Mode 0 calls func_80046D74 with A0 = A1 = 1.
            c.V0 = 1;
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 2147567324;
            MediEvil_game.func_80046D74(c, m);
            // A flag byte at 2148466688 - 5825 gates the extra check. When it is zero, mode 0
            // stops after the call.
            c.V0 = 2148466688;
            c.V0 = p.ReadU8((uint)(c.V0 - 5825));
            if (c.V0 != 0) {
                c.V1 = p.ReadU32((uint)(c.S0 + 164));
                c.V0 = p.ReadU32((uint)(c.V1 + 12));
                c.A0 = p.ReadU32((uint)(c.V0));
                c.V0 = 45312;
                // The two signed compares accept a word at [record+12] in 45313..45316; for
                // example 45314 passes, while 45312 and 45317 do not. Inside that range, bits 2
                // and 3 of the byte at record+52 are cleared (mask 243) and bits 1 and 4 of the
                // word at record+80 are set (18).
                c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1u : 0u);
                if (c.V0 == 0) {
                    c.V0 = 45316;
                } else {
                    c.V0 = 45316;
                    c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1u : 0u);
                    if (c.V0 == 0) {
                        c.V0 = p.ReadU8((uint)(c.V1 + 52));
                        c.V0 = c.V0 & 243;
                        p.WriteU8((uint)(c.V1 + 52), (byte)(c.V0));
                        c.V1 = p.ReadU32((uint)(c.S0 + 164));
                        c.V0 = p.ReadU32((uint)(c.V1 + 80));
                        c.V0 = c.V0 | 18;
                        p.WriteU32((uint)(c.V1 + 80), c.V0);
                    }
                }
            }
        } else {
            c.V0 = 1;
            if (c.V1 == c.V0) {
                // Mode 1 passes the 12-byte buffer at SP+16 to func_8002348C with 0 and 12, sets
                // its first halfword to 6179, and gives it to func_8003D6A8 with S1+4.
                // func_80014AE8 passes the same S1+4 to func_8003D808 in this mode.
                c.A0 = unchecked(c.SP + 16);
                c.A1 = 0;
                c.A2 = 12;
                c.RA = 2147567448;
                MediEvil_game.func_8002348C(c, m);
                c.V0 = 6179;
                p.WriteU16((uint)(c.SP + 16), (ushort)(c.V0));
                c.A0 = unchecked(c.SP + 16);
                c.A1 = unchecked(c.S1 + 4);
                c.RA = 2147567468;
                MediEvil_game.func_8003D6A8(c, m);
                c.A0 = 17;
                c.A1 = 1;
                c.RA = 2147567480;
                MediEvil_game.func_80046D74(c, m);
            } else {
                c.A0 = unchecked(c.SP + 16);
            }
        }
        c.S0 = 528482304;
        c.RA = 2147567488;
        MediEvil_game.func_800A43B8(c, m);
        // Modulo 300 the same way: the high word shifted right 5, less the sign, gives q, and
        // ((5q)*16 - 5q)*4 = 300q is subtracted. Example: 1000 gives q = 3, so 100 goes to
        // record+98.
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        var mhiTemp2 = (long)(int)(c.V0) * (long)(int)(c.V1);
        c.LO = (uint)(mhiTemp2);
        c.HI = (uint)(mhiTemp2 >> 32);
        c.V1 = (uint)(((int)c.V0) >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = unchecked(c.A0 - c.V1);
        c.V1 = unchecked(c.A0 << 2);
        c.V1 = unchecked(c.V1 + c.A0);
        c.A0 = unchecked(c.V1 << 4);
        c.A0 = unchecked(c.A0 - c.V1);
        c.V1 = p.ReadU32((uint)(c.S0 + 164));
        c.A0 = unchecked(c.A0 << 2);
        c.A1 = p.ReadU32((uint)(c.V1 + 140));
        c.V0 = unchecked(c.V0 - c.A0);
        p.WriteU16((uint)(c.V1 + 98), (ushort)(c.V0));
        // Words 0, 4 and 24 of the block at record+140 are cleared first. func_80068788 then gets
        // the byte at S2+91 and the address block+28.
        p.WriteU32((uint)(c.A1 + 24), 0);
        c.V0 = p.ReadU32((uint)(c.V1 + 140));
        p.WriteU32((uint)(c.V0 + 4), 0);
        p.WriteU32((uint)(c.V0), 0);
        c.A1 = p.ReadU32((uint)(c.V1 + 140));
        c.A0 = p.ReadU8((uint)(c.S2 + 91));
        c.A1 = unchecked(c.A1 + 28);
        c.RA = 2147567588;
        MediEvil_game.func_80068788(c, m);
        // Copies record+16..47 into S1+68..99: four words, then only a halfword from record+32
        // into S1+84, so S1+86 keeps its value, then three words. func_8008D480 receives
        // 2148401152 - 236, S1+100 and this copy at S1+68.
        c.V1 = p.ReadU32((uint)(c.S0 + 164));
        c.V0 = p.ReadU32((uint)(c.V1 + 16));
        p.WriteU32((uint)(c.S1 + 68), c.V0);
        c.V0 = p.ReadU32((uint)(c.V1 + 20));
        p.WriteU32((uint)(c.S1 + 72), c.V0);
        c.V0 = p.ReadU32((uint)(c.V1 + 24));
        p.WriteU32((uint)(c.S1 + 76), c.V0);
        c.V0 = p.ReadU32((uint)(c.V1 + 28));
        p.WriteU32((uint)(c.S1 + 80), c.V0);
        c.V0 = p.ReadU16((uint)(c.V1 + 32));
        c.A0 = 2148401152;
        p.WriteU16((uint)(c.S1 + 84), (ushort)(c.V0));
        c.V0 = p.ReadU32((uint)(c.V1 + 36));
        c.A0 = c.A0 - 236;
        p.WriteU32((uint)(c.S1 + 88), c.V0);
        c.V0 = p.ReadU32((uint)(c.V1 + 40));
        c.A1 = unchecked(c.S1 + 100);
        p.WriteU32((uint)(c.S1 + 92), c.V0);
        c.V0 = p.ReadU32((uint)(c.V1 + 44));
        c.A2 = unchecked(c.S1 + 68);
        p.WriteU32((uint)(c.S1 + 96), c.V0);
        c.RA = 2147567696;
        MediEvil_game.func_8008D480(c, m);
        c.A2 = p.ReadU32((uint)(c.S0 + 164));
        // Each of three halfwords at 2147549184+30284 and the next two is a record halfword
        // (offsets 36, 40, 44) plus a signed halfword (offsets 20, 26, 32) times 145/4096. The
        // shifts build ((v*8 + v)*16 + v) = 145v, then shift right 12 arithmetically. Example:
        // 4096 adds 145, and -100 adds -4, because -14500 >> 12 rounds down.
        c.A3 = 2147549184;
        c.V1 = (uint)(short)(p.ReadU16((uint)(c.A2 + 20)));
        c.A1 = unchecked(c.S1 + 88);
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = p.ReadU16((uint)(c.A2 + 36));
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = unchecked(c.V1 + c.V0);
        p.WriteU16((uint)(c.A3 + 30284), (ushort)(c.V1));
        c.V1 = (uint)(short)(p.ReadU16((uint)(c.A2 + 26)));
        c.A3 = unchecked(c.A3 + 30284);
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = p.ReadU16((uint)(c.A2 + 40));
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = unchecked(c.V1 + c.V0);
        p.WriteU16((uint)(c.A3 + 2), (ushort)(c.V1));
        c.V1 = (uint)(short)(p.ReadU16((uint)(c.A2 + 32)));
        c.A0 = unchecked(c.A3 - 12);
        c.V0 = unchecked(c.V1 << 3);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 << 4);
        c.V0 = unchecked(c.V0 + c.V1);
        c.V1 = p.ReadU16((uint)(c.A2 + 44));
        c.V0 = (uint)((int)c.V0 >> 12);
        c.V1 = unchecked(c.V1 + c.V0);
        p.WriteU16((uint)(c.A3 + 4), (ushort)(c.V1));
        // func_80027698 gets A3-12 and S1+88. Its result is kept at S1+160 for func_80014AE8, and
        // bit 0 of the halfword at result+8 is cleared.
        c.RA = 2147567828;
        MediEvil_game.func_80027698(c, m);
        p.WriteU32((uint)(c.S1 + 160), c.V0);
        c.V1 = p.ReadU16((uint)(c.V0 + 8));
        // Builds an 11-byte argument block at SP+32: bytes 1, 0, 0 and 30, the word 0xFFFFFFFF at
        // +36, and 128 in bytes +40..+42. func_8002B980's result is stored at S1+164 for
        // func_80014AE8.
        c.A0 = unchecked(c.SP + 32);
        c.V1 = c.V1 & 65534;
        p.WriteU16((uint)(c.V0 + 8), (ushort)(c.V1));
        c.V0 = 1;
        p.WriteU8((uint)(c.SP + 32), (byte)(c.V0));
        c.V0 = 30;
        p.WriteU8((uint)(c.SP + 35), (byte)(c.V0));
        c.V0 = 4294967295;
        p.WriteU32((uint)(c.SP + 36), c.V0);
        c.V0 = 128;
        p.WriteU8((uint)(c.SP + 33), (byte)(0));
        p.WriteU8((uint)(c.SP + 34), (byte)(0));
        p.WriteU8((uint)(c.SP + 40), (byte)(c.V0));
        p.WriteU8((uint)(c.SP + 41), (byte)(c.V0));
        p.WriteU8((uint)(c.SP + 42), (byte)(c.V0));
        c.RA = 2147567900;
        MediEvil_game.func_8002B980(c, m);
        c.A2 = p.ReadU32((uint)(c.S0 + 164));
        p.WriteU32((uint)(c.S1 + 164), c.V0);
        // Fills words 40..68 of the block at record+140. It stores the constants 62, 0 and 62500,
        // the word at S2+100, a pair of table halfwords, the halfword at S2+98 ORed with 28311552,
        // the byte at S2+90, and 0.
        c.V1 = p.ReadU32((uint)(c.A2 + 140));
        c.V0 = 62;
        p.WriteU32((uint)(c.V1 + 40), c.V0);
        c.V0 = p.ReadU32((uint)(c.A2 + 140));
        c.A1 = 2148401152;
        p.WriteU32((uint)(c.V0 + 44), 0);
        c.V1 = p.ReadU32((uint)(c.A2 + 140));
        c.V0 = p.ReadU32((uint)(c.S2 + 100));
        c.A1 = c.A1 + 4576;
        p.WriteU32((uint)(c.V1 + 48), c.V0);
        c.V1 = p.ReadU32((uint)(c.A2 + 140));
        c.V0 = 62500;
        p.WriteU32((uint)(c.V1 + 52), c.V0);
        c.V1 = p.ReadU16((uint)(c.S2 + 94));
        c.V0 = p.ReadU16((uint)(c.S2 + 96));
        // The indices at S2+94 and S2+96 become byte offsets (x*2) & 16380 into the halfword table
        // at 2148401152+4576. This clears bit 0 of x and keeps the offset below 16384; for example
        // x = 5 reads offset 8, the same as x = 4. The S2+96 entry fills the high half of the word
        // at block+56.
        c.V1 = unchecked(c.V1 << 1);
        c.V1 = c.V1 & 16380;
        c.V0 = unchecked(c.V0 << 1);
        c.V0 = c.V0 & 16380;
        c.V0 = unchecked(c.V0 + c.A1);
        c.V1 = unchecked(c.V1 + c.A1);
        c.A0 = p.ReadU16((uint)(c.V0));
        c.V0 = p.ReadU16((uint)(c.V1));
        c.V1 = p.ReadU32((uint)(c.A2 + 140));
        c.A0 = unchecked(c.A0 << 16);
        c.V0 = c.V0 | c.A0;
        c.A0 = 28311552;
        p.WriteU32((uint)(c.V1 + 56), c.V0);
        c.V0 = p.ReadU16((uint)(c.S2 + 98));
        c.V1 = p.ReadU32((uint)(c.A2 + 140));
        c.V0 = c.V0 | c.A0;
        p.WriteU32((uint)(c.V1 + 60), c.V0);
        c.V1 = p.ReadU32((uint)(c.A2 + 140));
        c.V0 = p.ReadU8((uint)(c.S2 + 90));
        p.WriteU32((uint)(c.V1 + 64), c.V0);
        c.V0 = p.ReadU32((uint)(c.A2 + 140));
        p.WriteU32((uint)(c.V0 + 68), 0);
        c.RA = p.ReadU32((uint)(c.SP + 60));
        c.S2 = p.ReadU32((uint)(c.SP + 56));
        c.S1 = p.ReadU32((uint)(c.SP + 52));
        c.S0 = p.ReadU32((uint)(c.SP + 48));
        c.SP = unchecked(c.SP + 64);
    }

    /// <summary>
    /// Stores a new func_800A43B8 result modulo 300 at record+98 (the arithmetic as in
    /// func_80014630_sv) and clears word 24 of the block at record+140. It then acts on the byte at
    /// record+92, where only 5, 14, 16 and 1 lead to further work.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800149D8(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.SP = unchecked(c.SP - 24);
        p.WriteU32((uint)(c.SP + 20), c.RA);
        p.WriteU32((uint)(c.SP + 16), c.S0);
        c.RA = 2147568104;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        var mhiTemp = (long)(int)(c.V0) * (long)(int)(c.V1);
        c.LO = (uint)(mhiTemp);
        c.HI = (uint)(mhiTemp >> 32);
        c.S0 = 528482304;
        c.V1 = (uint)(((int)c.V0) >> 31);
        c.A1 = p.ReadU32((uint)(c.S0 + 164));
        c.A2 = c.HI;
        c.A0 = (uint)((int)c.A2 >> 5);
        c.A0 = unchecked(c.A0 - c.V1);
        c.V1 = unchecked(c.A0 << 2);
        c.V1 = unchecked(c.V1 + c.A0);
        c.A0 = unchecked(c.V1 << 4);
        c.A0 = unchecked(c.A0 - c.V1);
        c.A0 = unchecked(c.A0 << 2);
        c.V1 = p.ReadU32((uint)(c.A1 + 140));
        c.V0 = unchecked(c.V0 - c.A0);
        p.WriteU16((uint)(c.A1 + 98), (ushort)(c.V0));
        p.WriteU32((uint)(c.V1 + 24), 0);
        // The byte is sign-extended, so values 128..255 compare as negative and fall into the
        // below-6 branch, where only 1 acts.
        c.V1 = (uint)(sbyte)(p.ReadU8((uint)(c.A1 + 92)));
        c.V0 = 5;
        // Value 5 calls func_80046D74 with 14 and 1.
        if (c.V1 == c.V0) {
            c.V0 = (uint)(((int)c.V1 < 6) ? 1u : 0u);
            c.A0 = 14;
            c.A1 = 1;
            c.RA = 2147568256;
            MediEvil_game.func_80046D74(c, m);
        } else {
            c.V0 = (uint)(((int)c.V1 < 6) ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = 1;
                c.V0 = 14;
                // Value 14 uses bit 0 of another func_800A43B8 result to choose 171 or 172, which
                // is passed to func_80048548 with A1 = 1.
                if (c.V1 == c.V0) {
                    c.V0 = 16;
                    c.RA = 2147568328;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 1;
                    c.A0 = unchecked(c.V0 + 171);
                    c.A1 = 1;
                    c.RA = 2147568344;
                    MediEvil_game.func_80048548(c, m);
                } else {
                    c.V0 = 16;
                    // Value 16 sets record+98 to 30. A1 still holds the record pointer loaded
                    // above, since no call comes between.
                    if (c.V1 == c.V0) {
                        c.V0 = 30;
                        p.WriteU16((uint)(c.A1 + 98), (ushort)(c.V0));
                    } else {
                        c.V0 = 30;
                    }
                }
            } else {
                c.V0 = 1;
                // Value 1 acts only when the mode byte at offset 6 of [record+12] is also 1. It
                // then calls func_80046D74 with 17 and 1 and sets record+98 to 30, reloading the
                // record pointer after the call.
                if (c.V1 == c.V0) {
                    c.V0 = p.ReadU32((uint)(c.A1 + 12));
                    c.V0 = p.ReadU8((uint)(c.V0 + 6));
                    if (c.V0 != c.V1) {
                        c.A0 = 17;
                    } else {
                        c.A0 = 17;
                        c.A1 = 1;
                        c.RA = 2147568304;
                        MediEvil_game.func_80046D74(c, m);
                        c.V1 = p.ReadU32((uint)(c.S0 + 164));
                        c.V0 = 30;
                        p.WriteU16((uint)(c.V1 + 98), (ushort)(c.V0));
                    }
                }
            }
        }
        c.RA = p.ReadU32((uint)(c.SP + 20));
        c.S0 = p.ReadU32((uint)(c.SP + 16));
        c.SP = unchecked(c.SP + 24);
    }

    /// <summary>
    /// Passes back what func_80014630_sv set up in the block at record+144. In mode 1 it calls
    /// func_8003D808 with block+4, then gives block+100 to func_8008D56C and the words at block+160
    /// and block+164 to func_80027888 and func_8002BA9C. The mode byte is read afresh here, so a
    /// mode changed since setup changes whether the first call runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014AE8(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        c.V0 = 528482304;
        c.V1 = p.ReadU32((uint)(c.V0 + 164));
        c.SP = unchecked(c.SP - 24);
        p.WriteU32((uint)(c.SP + 20), c.RA);
        p.WriteU32((uint)(c.SP + 16), c.S0);
        c.V0 = p.ReadU32((uint)(c.V1 + 12));
        c.A0 = 1;
        c.V0 = p.ReadU8((uint)(c.V0 + 6));
        c.S0 = p.ReadU32((uint)(c.V1 + 144));
        if (c.V0 == c.A0) {
            c.A0 = unchecked(c.S0 + 4);
            c.RA = 2147568412;
            MediEvil_game.func_8003D808(c, m);
        }
        c.A0 = unchecked(c.S0 + 100);
        c.RA = 2147568420;
        MediEvil_game.func_8008D56C(c, m);
        c.A0 = p.ReadU32((uint)(c.S0 + 160));
        c.RA = 2147568432;
        MediEvil_game.func_80027888(c, m);
        c.A0 = p.ReadU32((uint)(c.S0 + 164));
        c.RA = 2147568444;
        MediEvil_game.func_8002BA9C(c, m);
        c.RA = p.ReadU32((uint)(c.SP + 20));
        c.S0 = p.ReadU32((uint)(c.SP + 16));
        c.SP = unchecked(c.SP + 24);
    }

}
