/*
 * Routines that work on a shared object reached through the pointer at offset 164 of a fixed base
 * address (P below) and on the block whose pointer sits at P+144 (Q below). func_800167BC and
 * func_800168D0 scan three 16-bit table entries from index 2 down to 0 against the value at offset
 * 66 of the object at P+128. They use func_80016A5C to decide whether an entry may be chosen, and
 * keep the chosen index at offset 34 of a record read from a second fixed address. The remaining
 * routines create items whose pointers are kept in Q, hand Q to helper routines, and set up or
 * step counters in Q.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_td {
/// <summary>
/// Tries to switch to one of three table entries, with S0 as the index and S1 at its 16-bit entry.
/// The first entry that is close enough, differs from the stored index and passes func_80016A5C is
/// committed and the search stops; otherwise nothing is written. V0 is 0 on both exits.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_800167BC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // A 40-byte frame where S0 to S4 and RA are saved, to be restored after L0, so the caller's
    // values survive the calls below.
    c.SP = c.SP - 40u;
    a.WriteU32(c.SP + 16u, c.S0);
    c.S0 = 2u;
    c.V0 = 528482304u;
    a.WriteU32(c.SP + 28u, c.S3);
    c.S3 = c.V0;
    c.V0 = 2147614720u;
    c.V0 = c.V0 - 15296u;
    a.WriteU32(c.SP + 20u, c.S1);
    // S1 starts at the entry for index 2, since entries are 2 bytes apart, and moves back by 2
    // each time S0 counts down.
    c.S1 = c.V0 + 4u;
    c.V0 = a.ReadU32(c.S3 + 164u);
    c.V1 = 2148466688u;
    a.WriteU32(c.SP + 36u, c.RA);
    a.WriteU32(c.SP + 32u, c.S4);
    a.WriteU32(c.SP + 24u, c.S2);
    c.V0 = a.ReadU32(c.V0 + 128u);
    // S2 points at the record whose offset 34 holds the current index as a signed 16-bit value.
    c.S2 = a.ReadU32(c.V1 - 5768u);
    // S4 is read once before the loop and is not refreshed, because the only write to offset 66 is
    // followed by a return.
    c.S4 = a.ReadU16(c.V0 + 66u);
    while (true) {
        Interrupts.Poll(c, m);
        // Shifting left and then arithmetically right by 16 sign-extends the low half, so
        // func_8005C6CC gets both arguments as signed 16-bit values.
        c.A0 = c.S4 << 16;
        c.A1 = (uint)(short)a.ReadU16(c.S1);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 2147575832u;
        MediEvil_game.func_8005C6CC(c, m);
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V1 = a.ReadU32(c.S3 + 164u);
        // V0 becomes 0 for a non-negative 16-bit result and all ones for a negative one, so xor
        // and subtract give the absolute value. For example, -300 gives (-300 xor -1) - (-1) = 299
        // + 1 = 300.
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = a.ReadU32(c.V1 + 128u);
        c.A0 = c.A0 ^ c.V0;
        c.V1 = a.ReadU32(c.V1 + 104u);
        c.A0 = c.A0 - c.V0;
        // The unsigned compare against the word at offset 104 of the object lets an entry qualify
        // only when that magnitude is at most the limit.
        c.V1 = c.V1 < c.A0 ? 1u : 0u;
        if(c.V1 == 0u) {
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 34u);
            // An entry equal to the stored index is skipped, so the current choice is never
            // selected again.
            if(c.S0 != c.V0) {
                c.A0 = c.S0;
                c.RA = 2147575900u;
                func_80016A5C(c, m);
                c.V1 = 1u;
                // Only a return of exactly 1 commits the entry; any other value moves on to the
                // next index.
                if(c.V0 != c.V1) {
                    c.A0 = 4u;
                } else {
                    c.A0 = 4u;
                    c.A1 = c.V1;
                    // The index is stored before func_80046D74 runs. The entry's value then
                    // replaces offset 66 before func_800A7A3C gets object+64 and P+16.
                    a.WriteU16(c.S2 + 34u, (ushort)c.S0);
                    c.RA = 2147575924u;
                    MediEvil_game.func_80046D74(c, m);
                    c.A1 = a.ReadU32(c.S3 + 164u);
                    c.V0 = a.ReadU16(c.S1);
                    c.V1 = a.ReadU32(c.A1 + 128u);
                    a.WriteU16(c.V1 + 66u, (ushort)c.V0);
                    c.A0 = a.ReadU32(c.A1 + 128u);
                    c.A1 = c.A1 + 16u;
                    c.A0 = c.A0 + 64u;
                    c.RA = 2147575960u;
                    MediEvil_game.func_800A7A3C(c, m);
                    c.V0 = 0u;
                    goto L0;
                }
            }
        }
        // Counting down as signed ends the loop after index 0, so there are at most three passes.
        c.S0 = c.S0 - 1u;
        if((int)c.S0 < 0) {
            break;
        }
        c.S1 = c.S1 - 2u;
    }
    c.S1 = c.S1 - 2u;
    c.V0 = 0u;
    L0:
    c.RA = a.ReadU32(c.SP + 36u);
    c.S4 = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 40u;
}

/// <summary>
/// Moves the value at offset 66 by a signed step wrapped into 0..4095, then checks every entry
/// against that step without stopping early. An entry that passes func_80016A5C snaps the value to
/// the entry and becomes the stored index.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_800168D0(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 48u;
    c.V1 = 528482304u;
    c.A0 = a.ReadU32(c.V1 + 164u);
    c.V0 = 2148466688u;
    a.WriteU32(c.SP + 28u, c.S3);
    c.S3 = a.ReadU32(c.V0 - 5768u);
    a.WriteU32(c.SP + 32u, c.S4);
    a.WriteU32(c.SP + 40u, c.RA);
    a.WriteU32(c.SP + 36u, c.S5);
    a.WriteU32(c.SP + 24u, c.S2);
    a.WriteU32(c.SP + 20u, c.S1);
    a.WriteU32(c.SP + 16u, c.S0);
    // A negative signed value at P+98 skips the work: func_80046D74 is called with 1 and 1, and
    // the routine returns 0.
    c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
    // S5 is the pointer at P+144, and its first half-word is read as the signed step.
    c.S5 = a.ReadU32(c.A0 + 144u);
    if((int)c.V0 >= 0) {
        // S4 becomes 1 once any entry is in range, whether or not func_80016A5C then accepts it.
        c.S4 = 0u;
    } else {
        c.S4 = 0u;
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147576092u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0u;
        goto L0;
    }
    c.S0 = 2u;
    c.V1 = 2147614720u;
    c.V1 = c.V1 - 15296u;
    c.V0 = a.ReadU32(c.A0 + 128u);
    c.A0 = a.ReadU16(c.S5);
    c.V0 = a.ReadU16(c.V0 + 66u);
    c.S1 = c.V1 + 4u;
    c.V0 = c.V0 + c.A0;
    // The mask wraps the sum into 0..4095. For example, 4000 plus 200 gives 4200 & 4095 = 104, and
    // 100 plus a step of -200 (65336 as 16 bits) gives 65436 & 4095 = 3996.
    c.S2 = c.V0 & 4095u;
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = c.S2 << 16;
        c.A1 = (uint)(short)a.ReadU16(c.S1);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 2147576152u;
        MediEvil_game.func_8005C6CC(c, m);
        c.A1 = c.V0;
        c.V0 = a.ReadU16(c.S5);
        c.V1 = c.V0 << 16;
        c.A2 = (uint)((int)c.V1 >> 16);
        // The result is negated for a negative step, so the test below always measures it in the
        // step's direction.
        if((int)c.A2 >= 0) {
            c.A0 = c.A1;
        } else {
            c.A0 = c.A1;
            c.A0 = 0u - c.A1;
        }
        c.V0 = c.A0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        // A negative adjusted result fails. A non-negative one qualifies only when it is at most
        // the step's magnitude, so a step of 0 accepts only a result of 0.
        if((int)c.A0 < 0) {
            c.V1 = (uint)((int)c.V1 >> 31);
        } else {
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.A2 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
            if(c.V0 == 0u) {
                c.V0 = (uint)(short)a.ReadU16(c.S3 + 34u);
                // If the entry already is the stored index, only the flag is set and nothing is
                // written.
                if(c.S0 == c.V0) {
                    c.S4 = 1u;
                } else {
                    c.S4 = 1u;
                    c.A0 = c.S0;
                    c.RA = 2147576244u;
                    func_80016A5C(c, m);
                    // S4 is 1 here, so this tests func_80016A5C for a return of exactly 1.
                    if(c.V0 != c.S4) {
                        c.A0 = 4u;
                    } else {
                        c.A0 = 4u;
                        // S2 takes the entry's value, so later passes compare against the snapped
                        // value, and the write after the loop stores it.
                        c.S2 = a.ReadU16(c.S1);
                        c.A1 = c.S4;
                        a.WriteU16(c.S3 + 34u, (ushort)c.S0);
                        c.RA = 2147576268u;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
        }
        c.S0 = c.S0 - 1u;
        if((int)c.S0 < 0) {
            break;
        }
        c.S1 = c.S1 - 2u;
    }
    c.S1 = c.S1 - 2u;
    // If no entry was in range, the stored index becomes 0xFFFF, which is -1 as a signed 16-bit
    // value.
    if(c.S4 != 0u) {
        c.V0 = 528482304u;
    } else {
        c.V0 = 528482304u;
        c.V0 = uint.MaxValue;
        a.WriteU16(c.S3 + 34u, (ushort)c.V0);
        c.V0 = 528482304u;
    }
    c.A1 = a.ReadU32(c.V0 + 164u);
    c.V0 = a.ReadU32(c.A1 + 128u);
    // Whether or not an entry was chosen, the new value goes to offset 66, and func_800A7A3C gets
    // object+64 and P+16.
    a.WriteU16(c.V0 + 66u, (ushort)c.S2);
    c.A0 = a.ReadU32(c.A1 + 128u);
    c.A1 = c.A1 + 16u;
    c.A0 = c.A0 + 64u;
    c.RA = 2147576336u;
    MediEvil_game.func_800A7A3C(c, m);
    c.RA = 2147576344u;
    MediEvil_game.func_800A43B8(c, m);
    // func_80023058 is called with 5 and 0 only when the low two bits of func_800A43B8's result
    // equal 1.
    c.V0 = c.V0 & 3u;
    c.V1 = 1u;
    if(c.V0 != c.V1) {
        c.V0 = 0u;
    } else {
        c.V0 = 0u;
        c.A0 = 5u;
        c.A1 = 0u;
        c.RA = 2147576372u;
        MediEvil_game.func_80023058(c, m);
        c.V0 = 0u;
    }
    L0:
    c.RA = a.ReadU32(c.SP + 40u);
    c.S5 = a.ReadU32(c.SP + 36u);
    c.S4 = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 48u;
}

/// <summary>
/// Returns 1 or 0 in V0 for the index in A0, using bytes at B, which is 5844 below 2148466688.
/// Index 0 needs the half-word at B+12 to equal 257, which is 1 in each byte. Index 1 needs B+10 to
/// be 1 and B+22 not to be 1. Index 2 needs B+11 to be 1 and B+12 not to be 1. Any other index
/// returns 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016A5C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.A2 = 1u;
    if(c.A0 == c.A2) {
        c.A1 = 0u;
    } else {
        c.A1 = 0u;
        // The compare is signed, so a negative index also lands here and, not being 0, returns 0.
        c.V0 = (int)c.A0 < 2 ? 1u : 0u;
        if(c.V0 == 0u) {
            c.V0 = 2u;
        } else {
            c.V0 = 2u;
            if(c.A0 == 0u) {
                c.V0 = c.A1;
                goto L0;
            }
            c.V0 = c.A1;
            return;
        }
        if(c.A0 == c.V0) {
            c.V0 = c.A1;
            goto L1;
        }
        c.V0 = c.A1;
        return;
        L0:
        c.V0 = 2148466688u;
        // 5832 below the base is B+12, the same byte the index 2 case tests.
        c.V1 = a.ReadU16(c.V0 - 5832u);
        c.V0 = 257u;
        if(c.V1 != c.V0) {
            c.V0 = c.A1;
            return;
        }
        c.V0 = c.A1;
        c.A1 = 1u;
        goto L2;
    }
    c.V0 = 2148466688u;
    c.V1 = c.V0 - 5844u;
    c.V0 = a.ReadU8(c.V1 + 10u);
    if(c.V0 != c.A2) {
        c.V0 = c.A1;
        return;
    }
    c.V0 = c.A1;
    c.V0 = a.ReadU8(c.V1 + 22u);
    if(c.V0 == c.A2) {
        c.V0 = c.A1;
        return;
    }
    c.V0 = c.A1;
    c.A1 = 1u;
    goto L2;
    L1:
    c.V0 = 2148466688u;
    c.V0 = c.V0 - 5844u;
    c.V1 = a.ReadU8(c.V0 + 11u);
    // A1 still holds 0, so when B+11 is not 1 the fall-through to L2 returns 0.
    if(c.V1 == c.A2) {
        c.V0 = a.ReadU8(c.V0 + 12u);
        if(c.V0 == c.V1) {
            c.V0 = c.A1;
            return;
        }
        c.V0 = c.A1;
        c.A1 = 1u;
    }
    L2:
    c.V0 = c.A1;
}

/// <summary>
/// Gets a pointer from func_800A403C with arguments 76 and 0 and stores it at Q+0. It then sets bit
/// value 8 in the half-word it points at and passes it to func_800534A4 with a descriptor built on
/// the stack and P+16.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016B18(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 48u;
    c.A0 = 76u;
    a.WriteU32(c.SP + 36u, c.S1);
    c.S1 = 528482304u;
    c.V0 = a.ReadU32(c.S1 + 164u);
    c.A1 = 0u;
    a.WriteU32(c.SP + 40u, c.RA);
    a.WriteU32(c.SP + 32u, c.S0);
    c.S0 = a.ReadU32(c.V0 + 144u);
    c.V0 = 3u;
    // The descriptor fills SP+16 to SP+26 with bytes 3, 4, 0, 0, the word 0xFFFFFFFF, and three
    // bytes of 32.
    a.WriteU8(c.SP + 16u, (byte)c.V0);
    c.V0 = 4u;
    a.WriteU8(c.SP + 17u, (byte)c.V0);
    c.V0 = 0xFFFFFFFF;
    a.WriteU32(c.SP + 20u, c.V0);
    c.V0 = 32u;
    a.WriteU8(c.SP + 18u, (byte)0u);
    a.WriteU8(c.SP + 19u, (byte)0u);
    a.WriteU8(c.SP + 24u, (byte)c.V0);
    a.WriteU8(c.SP + 25u, (byte)c.V0);
    a.WriteU8(c.SP + 26u, (byte)c.V0);
    c.RA = 2147576688u;
    MediEvil_game.func_800A403C(c, m);
    c.A0 = c.SP + 16u;
    // func_80016BA8 later reads this word at Q+0.
    a.WriteU32(c.S0, c.V0);
    c.V1 = a.ReadU16(c.V0);
    c.A2 = a.ReadU32(c.S1 + 164u);
    c.V1 = c.V1 | 8u;
    a.WriteU16(c.V0, (ushort)c.V1);
    c.A1 = a.ReadU32(c.S0);
    c.A2 = c.A2 + 16u;
    c.RA = 2147576724u;
    MediEvil_game.func_800534A4(c, m);
    c.RA = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.SP = c.SP + 48u;
}

/// <summary>
/// Passes the word that func_80016B18 stored at Q+0 to func_80053A48.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016BA8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.V0 = a.ReadU32(c.V0 + 144u);
    c.A0 = a.ReadU32(c.V0);
    c.RA = 2147576780u;
    MediEvil_game.func_80053A48(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// Calls func_8008C700 with a fixed address, Q and P+16, then resets the countdown in Q: Q+60 to 0,
/// Q+56 to a period, and Q+52 to 0xFFFFFFFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016BDC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 32u;
    a.WriteU32(c.SP + 16u, c.S0);
    c.S0 = 528482304u;
    c.A0 = 2147614720u;
    c.A2 = a.ReadU32(c.S0 + 164u);
    c.A0 = c.A0 - 14992u;
    a.WriteU32(c.SP + 24u, c.RA);
    a.WriteU32(c.SP + 20u, c.S1);
    c.S1 = a.ReadU32(c.A2 + 144u);
    c.A2 = c.A2 + 16u;
    c.A1 = c.S1;
    c.RA = 2147576844u;
    MediEvil_game.func_8008C700(c, m);
    c.V0 = a.ReadU32(c.S0 + 164u);
    a.WriteU32(c.S1 + 60u, 0u);
    c.V0 = a.ReadU32(c.V0 + 12u);
    c.V0 = a.ReadU8(c.V0 + 6u);
    // Byte 6 of the record at P+12 picks a period of 120 when nonzero and 15 when zero;
    // func_80016C7C uses the same rule when it reloads.
    if(c.V0 != 0u) {
        c.V1 = 120u;
    } else {
        c.V1 = 120u;
        c.V1 = 15u;
    }
    c.V0 = 0xFFFFFFFF;
    a.WriteU32(c.S1 + 56u, c.V1);
    a.WriteU32(c.S1 + 52u, c.V0);
    c.RA = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
}

/// <summary>
/// Passes Q to func_8008C7E4.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016C50_td(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.A0 = a.ReadU32(c.V0 + 144u);
    c.RA = 2147576940u;
    MediEvil_game.func_8008C7E4(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// A countdown on Q+56 that flips Q+60 between 0 and 1 whenever the count runs out; func_8008C830
/// is called with Q on every call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016C7C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 32u;
    a.WriteU32(c.SP + 20u, c.S1);
    c.S1 = 528482304u;
    c.V0 = a.ReadU32(c.S1 + 164u);
    a.WriteU32(c.SP + 24u, c.RA);
    a.WriteU32(c.SP + 16u, c.S0);
    c.S0 = a.ReadU32(c.V0 + 144u);
    c.V0 = a.ReadU32(c.S0 + 60u);
    // While Q+60 is nonzero, func_8008D474 gets Q before the count changes.
    if(c.V0 != 0u) {
        c.A0 = c.S0;
        c.RA = 2147577012u;
        MediEvil_game.func_8008D474(c, m);
    }
    c.V0 = a.ReadU32(c.S0 + 56u);
    c.V0 = c.V0 - 1u;
    // The compare is signed. After a reload of 120, calls 1 to 119 only store the lower count, and
    // the flip happens on the 120th call, when the count reaches 0.
    if((int)c.V0 > 0) {
        a.WriteU32(c.S0 + 56u, c.V0);
    } else {
        a.WriteU32(c.S0 + 56u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 60u);
        // On the flip from 0 to 1, func_80048548 is called with 150 (flag byte nonzero) or 151
        // (flag byte zero) and with 1, and Q+60 is read again after it.
        if(c.V0 != 0u) {
            c.V1 = 528482304u;
        } else {
            c.V1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU8(c.V0 + 6u);
            if(c.V0 != 0u) {
                c.A0 = 150u;
            } else {
                c.A0 = 150u;
                c.A0 = 151u;
            }
            c.A1 = 1u;
            c.RA = 2147577092u;
            MediEvil_game.func_80048548(c, m);
            c.V1 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 60u);
        }
        c.V1 = a.ReadU32(c.V1 + 164u);
        // Q+60 becomes 1 if it was 0, and 0 otherwise.
        c.V0 = (c.V0 < 1u) ? 1u : 0u;
        a.WriteU32(c.S0 + 60u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 12u);
        c.V0 = a.ReadU8(c.V0 + 6u);
        if(c.V0 != 0u) {
            c.V1 = 120u;
        } else {
            c.V1 = 120u;
            c.V1 = 15u;
        }
        // Reloads the same 120 or 15 period that func_80016BDC sets.
        a.WriteU32(c.S0 + 56u, c.V1);
    }
    c.A0 = c.S0;
    c.RA = 2147577152u;
    MediEvil_game.func_8008C830(c, m);
    c.RA = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
}

/// <summary>
/// Passes Q to func_8008CFE0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016D54(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 24u;
    a.WriteU32(c.SP + 16u, c.RA);
    c.A0 = a.ReadU32(c.V0 + 144u);
    c.RA = 2147577200u;
    MediEvil_game.func_8008CFE0(c, m);
    c.RA = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}

/// <summary>
/// Sets up Q. It calls func_80047FC8 with the argument registers as received and then
/// func_80046D74. It points Q+88 into the record at P+12, sets bits in P+80 and clears or presets
/// several Q fields. When that record's byte 6 is 0, it also creates a second item at Q+28.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_80016D80(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 48u;
    a.WriteU32(c.SP + 40u, c.RA);
    a.WriteU32(c.SP + 36u, c.S1);
    a.WriteU32(c.SP + 32u, c.S0);
    c.RA = 2147577236u;
    MediEvil_game.func_80047FC8(c, m);
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.V0 = a.ReadU32(c.V0 + 12u);
    c.V0 = a.ReadU32(c.V0 + 40u);
    // Bit value 512 of the word at offset 40 of the record chooses 2 over 1 as the first argument.
    c.V0 = c.V0 & 512u;
    if(c.V0 != 0u) {
        c.A0 = 2u;
    } else {
        c.A0 = 2u;
        c.A0 = 1u;
    }
    c.A1 = 1u;
    c.RA = 2147577288u;
    MediEvil_game.func_80046D74(c, m);
    c.S1 = 528482304u;
    c.V0 = a.ReadU32(c.S1 + 164u);
    c.V1 = a.ReadU32(c.V0 + 12u);
    c.S0 = a.ReadU32(c.V0 + 144u);
    c.V1 = c.V1 + 48u;
    // Q+88 holds the address 48 bytes into the record at P+12, not a value read from it.
    a.WriteU32(c.S0 + 88u, c.V1);
    c.V0 = a.ReadU32(c.V1 + 4u);
    // The word 4 bytes past that address is set to 1 only when it is 0; a nonzero value is kept.
    if(c.V0 != 0u) {
        c.V0 = 1u;
    } else {
        c.V0 = 1u;
        a.WriteU32(c.V1 + 4u, c.V0);
    }
    c.V1 = a.ReadU32(c.S1 + 164u);
    c.V0 = a.ReadU32(c.V1 + 80u);
    // The OR with 192 sets bit values 64 and 128 in P+80 and keeps the other bits.
    c.V0 = c.V0 | 192u;
    a.WriteU32(c.V1 + 80u, c.V0);
    a.WriteU32(c.S0 + 4u, 0u);
    a.WriteU32(c.S0 + 8u, 0u);
    c.V0 = a.ReadU32(c.V1 + 12u);
    c.V0 = a.ReadU8(c.V0 + 6u);
    // This block mirrors func_80016B18 with descriptor bytes 1, 13, 0, 0 and three bytes of 96. It
    // stores the pointer at Q+28 and clears the pointed-to half-word instead of setting bit 8.
    if(c.V0 != 0u) {
        c.V0 = 0xFFFFFFFF;
    } else {
        c.V0 = 0xFFFFFFFF;
        c.A0 = 76u;
        c.A1 = 0u;
        c.V0 = 1u;
        a.WriteU8(c.SP + 16u, (byte)c.V0);
        c.V0 = 13u;
        a.WriteU8(c.SP + 17u, (byte)c.V0);
        c.V0 = 0xFFFFFFFF;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = 96u;
        a.WriteU8(c.SP + 18u, (byte)0u);
        a.WriteU8(c.SP + 19u, (byte)0u);
        a.WriteU8(c.SP + 24u, (byte)c.V0);
        a.WriteU8(c.SP + 25u, (byte)c.V0);
        a.WriteU8(c.SP + 26u, (byte)c.V0);
        c.RA = 2147577452u;
        MediEvil_game.func_800A403C(c, m);
        c.A2 = a.ReadU32(c.S1 + 164u);
        c.A0 = c.SP + 16u;
        a.WriteU32(c.S0 + 28u, c.V0);
        a.WriteU16(c.V0, (ushort)0u);
        c.A1 = a.ReadU32(c.S0 + 28u);
        c.A2 = c.A2 + 16u;
        c.RA = 2147577480u;
        MediEvil_game.func_800534A4(c, m);
        c.V0 = 0xFFFFFFFF;
    }
    // Both branches leave V0 at 0xFFFFFFFF, so Q+92 gets that value whatever the flag is.
    a.WriteU32(c.S0 + 96u, 0u);
    a.WriteU32(c.S0 + 92u, c.V0);
    a.WriteU32(c.S0 + 100u, 0u);
    c.RA = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.SP = c.SP + 48u;
}

}
