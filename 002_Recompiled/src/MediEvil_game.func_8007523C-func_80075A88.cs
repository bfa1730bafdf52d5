/*
 * Maintains a shared state block at 2148466688 + 5436 that tracks a pair of adjacent 8-byte
 * entries in two parallel arrays. The pair's indices are at +0 and +4, and its entry pointers are
 * at +12, +16, +24 and +28. It also computes a signed 16.16 fraction at +36, clamped to 0..65536,
 * by dividing an offset by the value func_8007519C returns in V0. func_8007523C and func_8007546C
 * pick the first pair (0,1) or the last pair (n-2,n-1) of the record whose pointer sits at +60;
 * func_800756A8 and func_8007577C step that pair one entry back or forward; func_80075860 jumps to
 * the pair for a given index. Within this code only the first two methods write +8 and +20, which
 * func_80075860 reads. func_80075958 builds a 312-byte block and clears several state areas, and
 * func_80075A88 walks two lists and passes those allocations back.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Takes a signed value in A0, kept in S1, and sets up a pair from the record pointed to by
    /// state+60. A word at offset 12 of the 8-byte slot chosen by state+76 in the table at
    /// 2148466688 + 5560 decides the pair: 1 selects the first pair, anything else the last. The
    /// fraction at state+36 is divided out only when state+84 equals 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007523C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // S0, S1 and RA are spilled to the emulated stack because this method overwrites them and
        // calls func_8007519C; every exit path reaches the restore at L0.
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A3 = 2148466688u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A3 + 5436u;
        a.WriteU32(c.SP + 24u, c.RA);
        // The record pointer is cached at state+8, where func_80075860 later reads the entry count
        // and array pointer.
        c.A1 = a.ReadU32(c.S0 + 60u);
        c.V0 = 2148466688u;
        a.WriteU32(c.S0 + 8u, c.A1);
        c.A0 = a.ReadU8(c.A1 + 1u);
        c.V1 = a.ReadU32(c.V0 - 4484u);
        // (A0<<1)+A0 then <<2 is A0*12, so a byte of 3 at record+1 selects the entry 36 bytes into
        // the table reached through three pointer loads; that entry's address is stored at
        // state+20.
        c.V0 = c.A0 << 1;
        c.V1 = a.ReadU32(c.V1 + 92u);
        c.V0 = c.V0 + c.A0;
        c.V1 = a.ReadU32(c.V1 + 12u);
        c.V0 = c.V0 << 2;
        c.A2 = c.V1 + c.V0;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.S0 + 76u);
        c.V1 = c.V1 + 5560u;
        a.WriteU32(c.S0 + 20u, c.A2);
        // state+76 times 8 plus the table base addresses one 8-byte slot.
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            // First pair: indices 0 and 1, with pointers to entries 0 and 1 of the record's array
            // (record+8) and of the second array (state+20 entry, +8).
            a.WriteU32(c.A3 + 5436u, 0u);
            a.WriteU32(c.S0 + 4u, c.V1);
            c.V0 = a.ReadU32(c.A1 + 8u);
            a.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 + 8u;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 + 8u;
            a.WriteU32(c.S0 + 28u, c.V0);
            c.RA = 2147963632u;
            // The pair is fully stored before func_8007519C runs; its V0 result is the divisor d,
            // and a zero d skips the divide and yields fraction 0.
            func_8007519C(c, m);
            c.A0 = c.V0;
            c.V1 = a.ReadU32(c.S0 + 84u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                if (c.A0 != 0u) {
                    // Fraction = -(A0 + state+32) / d. Example: A0 = -131072, state+32 = 0 and d =
                    // 4 give 131072 / 4 = 32768, half of 65536.
                    c.V0 = a.ReadU32(c.S0 + 32u);
                    c.V0 = c.S1 + c.V0;
                    c.V0 = (uint)(0 - c.V0);
                    if (c.A0 != 0u) {
                        // int.MinValue / -1 throws OverflowException in C#, so that single case
                        // gets the fixed quotient 2147483648 and remainder 0 instead.
                        if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    // Clamp to 0..65536: a negative quotient becomes 0 and anything above 65536
                    // becomes 65536; the last store to state+36 holds the clamped value.
                    if ((int)c.V0 >= 0) {
                        a.WriteU32(c.S0 + 36u, c.V0);
                    } else {
                        a.WriteU32(c.S0 + 36u, c.V0);
                        c.V0 = 0u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V0);
                    c.V1 = c.V0;
                    c.V0 = 65536u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V1 = 65536u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V1);
                } else {
                    a.WriteU32(c.S0 + 36u, 0u);
                }
                // In this branch state+32 is negated, and the jump to L0 skips the final clear of
                // state+32.
                c.V1 = 2148466688u;
                c.V1 = c.V1 + 5436u;
                c.V0 = a.ReadU32(c.V1 + 32u);
                c.V0 = (uint)(0 - c.V0);
                a.WriteU32(c.V1 + 32u, c.V0);
                goto L0;
            }
            // When state+84 is not 2 the fraction is 0, and state+32 is reset below.
            a.WriteU32(c.S0 + 36u, 0u);
        } else {
            // Last pair: n is the byte at record+0, so the indices are n-2 and n-1 and the entry
            // offsets are their values times 8. Example: n = 5 gives indices 3 and 4 at byte
            // offsets 24 and 32.
            c.V1 = a.ReadU8(c.A1);
            c.V1 = c.V1 - 2u;
            a.WriteU32(c.A3 + 5436u, c.V1);
            c.A0 = a.ReadU8(c.A1);
            c.A0 = c.A0 - 1u;
            a.WriteU32(c.S0 + 4u, c.A0);
            c.V0 = a.ReadU32(c.A1 + 8u);
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 8u);
            c.A0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.S0 + 28u, c.V0);
            c.RA = 2147963876u;
            func_8007519C(c, m);
            c.A0 = c.V0;
            c.V1 = a.ReadU32(c.S0 + 84u);
            c.V0 = 2u;
            // Outside mode 2 the fraction is fixed at 65536, and state+32 is cleared.
            if (c.V1 != c.V0) {
                c.V0 = 65536u;
            } else {
                c.V0 = 65536u;
                if (c.A0 == 0u) {
                    c.V0 = c.A0 << 16;
                } else {
                    // Fraction = ((d<<16) + A0 + state+32) / d, which is 65536 plus the offset
                    // divided by d. Example: d = 4, A0 = -131072 and state+32 = 0 give 131072 / 4
                    // = 32768.
                    c.V0 = c.A0 << 16;
                    c.V1 = a.ReadU32(c.S0 + 32u);
                    c.V0 = c.V0 + c.S1;
                    c.V0 = c.V0 + c.V1;
                    if (c.A0 != 0u) {
                        if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    if ((int)c.V0 >= 0) {
                        a.WriteU32(c.S0 + 36u, c.V0);
                    } else {
                        a.WriteU32(c.S0 + 36u, c.V0);
                        c.V0 = 0u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V0);
                    c.V1 = c.V0;
                    c.V0 = 65536u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V1 = 65536u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V1);
                    goto L0;
                }
                // d == 0 stores 0 and, like the divided case, jumps past the clear, so state+32
                // keeps its value.
                a.WriteU32(c.S0 + 36u, 0u);
                goto L0;
            }
            a.WriteU32(c.S0 + 36u, c.V0);
        }
        // Reached only on the paths where state+84 is not 2.
        a.WriteU32(c.S0 + 32u, 0u);
    L0:
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Uses the same pair selection as func_8007523C, but takes a second argument A1, kept in S2
    /// and shifted left 16 before use, and tests offset 80 instead of 12 of the state+76 slot. The
    /// state+32 handling is swapped: state+32 is negated after the last-pair calculation and left
    /// unchanged after the first-pair one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007546C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        // S2 is spilled as well, so the frame holds four registers at offsets 16 to 28.
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        c.A3 = 2148466688u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A3 + 5436u;
        a.WriteU32(c.SP + 28u, c.RA);
        c.A1 = a.ReadU32(c.S0 + 60u);
        c.V0 = 2148466688u;
        a.WriteU32(c.S0 + 8u, c.A1);
        c.A0 = a.ReadU8(c.A1 + 1u);
        c.V1 = a.ReadU32(c.V0 - 4484u);
        c.V0 = c.A0 << 1;
        c.V1 = a.ReadU32(c.V1 + 92u);
        c.V0 = c.V0 + c.A0;
        c.V1 = a.ReadU32(c.V1 + 12u);
        c.V0 = c.V0 << 2;
        c.A2 = c.V1 + c.V0;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.S0 + 76u);
        c.V1 = c.V1 + 5560u;
        a.WriteU32(c.S0 + 20u, c.A2);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        // Offset 80 of the same slot selects the first pair (1) or the last pair.
        c.V1 = a.ReadU32(c.V0 + 80u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            a.WriteU32(c.A3 + 5436u, 0u);
            a.WriteU32(c.S0 + 4u, c.V1);
            c.V0 = a.ReadU32(c.A1 + 8u);
            a.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 + 8u;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 + 8u;
            a.WriteU32(c.S0 + 28u, c.V0);
            c.RA = 2147964200u;
            func_8007519C(c, m);
            c.A1 = c.V0;
            c.V1 = a.ReadU32(c.S0 + 84u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                // d == 0 stores 0 and jumps to L1, leaving state+32 untouched.
                if (c.A1 == 0u) {
                    c.V1 = c.S2 << 16;
                } else {
                    // Fraction = (state+32 + A0 - (A1<<16)) / d. Example: A1 = 0, A0 = 131072,
                    // state+32 = 0 and d = 4 give 32768.
                    c.V1 = c.S2 << 16;
                    c.V0 = a.ReadU32(c.S0 + 32u);
                    c.V0 = c.V0 + c.S1;
                    c.V0 = c.V0 - c.V1;
                    if (c.A1 != 0u) {
                        if (c.V0 == 2147483648u && c.A1 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A1);
                            c.HI = (uint)((int)c.V0 % (int)c.A1);
                        }
                    }
                    c.V0 = c.LO;
                    if ((int)c.V0 >= 0) {
                        a.WriteU32(c.S0 + 36u, c.V0);
                    } else {
                        a.WriteU32(c.S0 + 36u, c.V0);
                        c.V0 = 0u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V0);
                    c.V1 = c.V0;
                    c.V0 = 65536u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V1 = 65536u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V1);
                    goto L1;
                }
                a.WriteU32(c.S0 + 36u, 0u);
                goto L1;
            }
            // Outside mode 2 the fraction is 0, and state+32 is cleared at the end.
            a.WriteU32(c.S0 + 36u, 0u);
        } else {
            // Last pair n-2 and n-1, with the same layout as in func_8007523C.
            c.V1 = a.ReadU8(c.A1);
            c.V1 = c.V1 - 2u;
            a.WriteU32(c.A3 + 5436u, c.V1);
            c.A0 = a.ReadU8(c.A1);
            c.A0 = c.A0 - 1u;
            a.WriteU32(c.S0 + 4u, c.A0);
            c.V0 = a.ReadU32(c.A1 + 8u);
            c.V1 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 8u);
            c.A0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.S0 + 28u, c.V0);
            c.RA = 2147964420u;
            func_8007519C(c, m);
            c.A1 = c.V0;
            c.V1 = a.ReadU32(c.S0 + 84u);
            c.V0 = 2u;
            // Outside mode 2 the fraction is 65536, and state+32 is cleared.
            if (c.V1 != c.V0) {
                c.V0 = 65536u;
            } else {
                c.V0 = 65536u;
                if (c.A1 == 0u) {
                    c.V1 = c.A1 << 16;
                } else {
                    // Fraction = ((d<<16) - (state+32 + A0 - (A1<<16))) / d, the mirror of the
                    // first-pair formula. Example: d = 4, A1 = 0, A0 = 65536 and state+32 = 0 give
                    // (262144 - 65536) / 4 = 49152.
                    c.V1 = c.A1 << 16;
                    c.V0 = a.ReadU32(c.S0 + 32u);
                    c.A0 = c.S2 << 16;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = c.V0 - c.A0;
                    c.V1 = c.V1 - c.V0;
                    if (c.A1 != 0u) {
                        if (c.V1 == 2147483648u && c.A1 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.A1);
                            c.HI = (uint)((int)c.V1 % (int)c.A1);
                        }
                    }
                    c.V1 = c.LO;
                    // Clamp to 0..65536; the final store at state+36 holds the clamped value.
                    if ((int)c.V1 >= 0) {
                        a.WriteU32(c.S0 + 36u, c.V1);
                    } else {
                        a.WriteU32(c.S0 + 36u, c.V1);
                        c.V1 = 0u;
                    }
                    c.V0 = 65536u;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        a.WriteU32(c.S0 + 36u, c.V1);
                    } else {
                        a.WriteU32(c.S0 + 36u, c.V1);
                        c.V1 = 65536u;
                    }
                    a.WriteU32(c.S0 + 36u, c.V1);
                    goto L0;
                }
                // d == 0 stores 0; both this path and the divided path negate state+32 at L0.
                a.WriteU32(c.S0 + 36u, 0u);
            L0:
                c.V1 = 2148466688u;
                c.V1 = c.V1 + 5436u;
                c.V0 = a.ReadU32(c.V1 + 32u);
                c.V0 = (uint)(0 - c.V0);
                a.WriteU32(c.V1 + 32u, c.V0);
                goto L1;
            }
            a.WriteU32(c.S0 + 36u, c.V0);
        }
        // Reached only on the paths where state+84 is not 2.
        a.WriteU32(c.S0 + 32u, 0u);
    L1:
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Steps the current pair one entry back: both indices drop by 1 and all four pointers by 8. It
    /// then recomputes the fraction as ((d&lt;&lt;16) + A0 + state+32) / d, clamped to 0..65536,
    /// whatever state+84 holds. state+32 is not changed. The indices are not compared with anything
    /// here, so the caller must ensure the pair does not already start at index 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800756A8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A0 = 2148466688u;
        c.V0 = a.ReadU32(c.A0 + 5436u);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0 + 5436u;
        a.WriteU32(c.SP + 24u, c.RA);
        c.V1 = a.ReadU32(c.S0 + 4u);
        // All six words are updated before func_8007519C is called.
        c.V0 = c.V0 - 1u;
        a.WriteU32(c.A0 + 5436u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 12u);
        c.V1 = c.V1 - 1u;
        a.WriteU32(c.S0 + 4u, c.V1);
        c.V1 = a.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 - 8u;
        a.WriteU32(c.S0 + 12u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 24u);
        c.V1 = c.V1 - 8u;
        a.WriteU32(c.S0 + 16u, c.V1);
        c.V1 = a.ReadU32(c.S0 + 28u);
        c.V0 = c.V0 - 8u;
        c.V1 = c.V1 - 8u;
        a.WriteU32(c.S0 + 24u, c.V0);
        a.WriteU32(c.S0 + 28u, c.V1);
        c.RA = 2147964688u;
        func_8007519C(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0u) {
            c.V0 = c.A0 << 16;
        } else {
            // Example: d = 8, A0 = -262144 and state+32 = 0 give (524288 - 262144) / 8 = 32768.
            c.V0 = c.A0 << 16;
            c.V1 = a.ReadU32(c.S0 + 32u);
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 + c.V1;
            if (c.A0 != 0u) {
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;
            if ((int)c.V0 >= 0) {
                a.WriteU32(c.S0 + 36u, c.V0);
            } else {
                a.WriteU32(c.S0 + 36u, c.V0);
                c.V0 = 0u;
            }
            a.WriteU32(c.S0 + 36u, c.V0);
            c.V1 = c.V0;
            c.V0 = 65536u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = 65536u;
            }
            a.WriteU32(c.S0 + 36u, c.V1);
            goto L0;
        }
        // d == 0 stores 0.
        a.WriteU32(c.S0 + 36u, 0u);
    L0:
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Steps the pair one entry forward (indices +1, pointers +8) and recomputes the fraction as
    /// (state+32 + A0 - (A1&lt;&lt;16)) / d, clamped to 0..65536. There is no state+84 check and no
    /// change to state+32. The count at record+0 is not checked here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007577C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A0 = 2148466688u;
        c.V0 = a.ReadU32(c.A0 + 5436u);
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0 + 5436u;
        a.WriteU32(c.SP + 28u, c.RA);
        c.V1 = a.ReadU32(c.S0 + 4u);
        c.V0 = c.V0 + 1u;
        a.WriteU32(c.A0 + 5436u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 12u);
        c.V1 = c.V1 + 1u;
        a.WriteU32(c.S0 + 4u, c.V1);
        c.V1 = a.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 + 8u;
        a.WriteU32(c.S0 + 12u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 24u);
        c.V1 = c.V1 + 8u;
        a.WriteU32(c.S0 + 16u, c.V1);
        c.V1 = a.ReadU32(c.S0 + 28u);
        c.V0 = c.V0 + 8u;
        c.V1 = c.V1 + 8u;
        a.WriteU32(c.S0 + 24u, c.V0);
        a.WriteU32(c.S0 + 28u, c.V1);
        c.RA = 2147964908u;
        func_8007519C(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0u) {
            c.V1 = c.S2 << 16;
        } else {
            // Example: A1 = 2, A0 = 196608, state+32 = 0 and d = 2 give (196608 - 131072) / 2 =
            // 32768.
            c.V1 = c.S2 << 16;
            c.V0 = a.ReadU32(c.S0 + 32u);
            c.V0 = c.V0 + c.S1;
            c.V0 = c.V0 - c.V1;
            if (c.A0 != 0u) {
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;
            if ((int)c.V0 >= 0) {
                a.WriteU32(c.S0 + 36u, c.V0);
            } else {
                a.WriteU32(c.S0 + 36u, c.V0);
                c.V0 = 0u;
            }
            a.WriteU32(c.S0 + 36u, c.V0);
            c.V1 = c.V0;
            c.V0 = 65536u;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = 65536u;
            }
            a.WriteU32(c.S0 + 36u, c.V1);
            goto L0;
        }
        // d == 0 stores 0.
        a.WriteU32(c.S0 + 36u, 0u);
    L0:
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Positions the pair at index k (A0) in the record cached at state+8. It copies three signed
    /// 16-bit fields of entry k into state+40, +44 and +48 as 16.16 values. It calls nothing and
    /// does not move SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075860(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V1 = c.V0 + 5436u;
        c.V0 = a.ReadU32(c.V1 + 8u);
        c.A1 = c.A0;
        c.A0 = a.ReadU8(c.V0);
        c.V0 = c.A0 - 1u;
        // For k = n-1 there is no following entry, so the pair becomes (n-2, n-1) with fraction
        // 65536; otherwise it is (k, k+1) with fraction 0. Example: n = 5 and k = 4 give (3, 4)
        // and 65536, while k = 2 gives (2, 3) and 0.
        if (c.A1 != c.V0) {
            c.A0 = c.A0 - 2u;
        } else {
            c.A0 = c.A0 - 2u;
            c.V0 = 65536u;
            a.WriteU32(c.V1 + 36u, c.V0);
            goto L0;
        }
        c.A0 = c.A1;
        c.A1 = c.A0 + 1u;
        a.WriteU32(c.V1 + 36u, 0u);
    L0:
        c.V0 = 2148466688u;
        c.A3 = c.V0 + 5436u;
        // The pointers are rebuilt at 8 bytes per entry from record+8 and from the second array
        // reached through state+20.
        c.V1 = a.ReadU32(c.A3 + 8u);
        a.WriteU32(c.V0 + 5436u, c.A0);
        c.A0 = c.A0 << 3;
        a.WriteU32(c.A3 + 4u, c.A1);
        c.V0 = a.ReadU32(c.V1 + 8u);
        c.A1 = c.A1 << 3;
        c.T0 = c.V0 + c.A0;
        a.WriteU32(c.A3 + 12u, c.T0);
        c.V0 = a.ReadU32(c.V1 + 8u);
        c.V1 = a.ReadU32(c.A3 + 20u);
        c.A2 = c.V0 + c.A1;
        a.WriteU32(c.A3 + 16u, c.A2);
        c.V0 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.A3 + 24u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 8u);
        // A nonzero fraction marks the last-pair case, where k is the second index (pointer A2);
        // otherwise k is the first index (pointer T0). In both cases the three fields come from
        // entry k.
        c.V1 = a.ReadU32(c.A3 + 36u);
        c.V0 = c.V0 + c.A1;
        if (c.V1 != 0u) {
            a.WriteU32(c.A3 + 28u, c.V0);
        } else {
            a.WriteU32(c.A3 + 28u, c.V0);
            // Each field is sign-extended before the shift, so -1 becomes 0xFFFF0000, which is
            // -65536.
            c.V0 = (uint)(short)a.ReadU16(c.T0);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A3 + 40u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 2u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A3 + 44u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 4u);
            c.V0 = c.V0 << 16;
            goto L1;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A2);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.A3 + 40u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 << 16;
        a.WriteU32(c.A3 + 44u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 4u);
        c.V0 = c.V0 << 16;
    L1:
        a.WriteU32(c.A3 + 48u, c.V0);
    }

    /// <summary>
    /// Gets a 312-byte block whose pointer is kept at GP+1884 and fills it, then zeroes several GP
    /// words and passes state areas to func_8002348C. It stores the result of func_8005A71C at
    /// GP+1892 and calls func_80075E30 six times. func_80075A88 reads GP+1884, GP+1892 and the
    /// GP+1868 and GP+1876 heads set here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075958(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        // func_800A403C is called with 312 and 0, and its V0 is the block pointer; func_8002348C
        // then gets that pointer, 0 and 312.
        c.A0 = 312u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A1 = 0u;
        c.RA = 2147965292u;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = 0u;
        a.WriteU32(c.GP + 1884u, c.A0);
        c.A2 = 312u;
        c.RA = 2147965312u;
        func_8002348C(c, m);
        // Layout: word 0 points to block+4, followed by 11 records of 28 bytes (4 + 11*28 = 312).
        // Record k gets the first two words of the k-th 12-byte source entry at 2148401152 -
        // 10420, and k in its third word.
        c.A3 = 11u;
        c.V0 = 2148401152u;
        c.A2 = c.V0 - 10420u;
        c.V1 = a.ReadU32(c.GP + 1884u);
        c.T0 = c.A3;
        c.V0 = c.V1 + 4u;
        c.A1 = c.V0;
        c.A0 = c.V1 + 8u;
        a.WriteU32(c.V1, c.A1);
        while (true) {
            Interrupts.Poll(c, m);
            // T0 - A3 counts 0, 1, ... 10 as A3 falls from 11. The loop exits once A3 reaches 0,
            // so exactly 11 records are written.
            c.V0 = c.T0 - c.A3;
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A2);
            c.A3 = c.A3 - 1u;
            a.WriteU32(c.A1, c.V0);
            c.A1 = c.A1 + 28u;
            c.V0 = a.ReadU32(c.A2 + 4u);
            c.A2 = c.A2 + 12u;
            a.WriteU32(c.A0, c.V0);
            if ((int)c.A3 <= 0) {
                break;
            }
            c.A0 = c.A0 + 28u;
        }
        c.A0 = c.A0 + 28u;
        // Three 32-byte areas at state offsets 5700, 5900 and 5932 and a 152-byte area at 5732 go
        // to func_8002348C with 0. Between those calls, GP+1888, GP+1876 and GP+1868 are set to 0,
        // and the halfword at GP+1872 is set to 0.
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 5700u;
        c.A1 = 0u;
        c.A2 = 32u;
        c.RA = 2147965412u;
        func_8002348C(c, m);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 5900u;
        c.A1 = 0u;
        c.A2 = 32u;
        c.RA = 2147965432u;
        func_8002348C(c, m);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 5932u;
        c.A1 = 0u;
        c.A2 = 32u;
        c.RA = 2147965452u;
        func_8002348C(c, m);
        c.A0 = 2148466688u;
        c.A0 = c.A0 + 5732u;
        c.A1 = 0u;
        a.WriteU32(c.GP + 1888u, 0u);
        a.WriteU32(c.GP + 1876u, 0u);
        a.WriteU32(c.GP + 1868u, 0u);
        a.WriteU16(c.GP + 1872u, (ushort)0u);
        c.A2 = 152u;
        c.RA = 2147965488u;
        func_8002348C(c, m);
        // The value func_8005A71C returns is kept at GP+1892. func_80075A88 later passes it to
        // func_8005A834 with the same second argument, 2148466688 + 5884.
        c.A0 = 2148401152u;
        c.A0 = c.A0 - 9856u;
        c.A1 = 2148466688u;
        c.A1 = c.A1 + 5884u;
        c.RA = 2147965508u;
        func_8005A71C(c, m);
        a.WriteU32(c.GP + 1892u, c.V0);
        // func_80075E30 is called with 0, 1, 2, 4, 5 and 7, in that order.
        c.A0 = 0u;
        c.RA = 2147965520u;
        func_80075E30(c, m);
        c.A0 = 1u;
        c.RA = 2147965528u;
        func_80075E30(c, m);
        c.A0 = 2u;
        c.RA = 2147965536u;
        func_80075E30(c, m);
        c.A0 = 4u;
        c.RA = 2147965544u;
        func_80075E30(c, m);
        c.A0 = 5u;
        c.RA = 2147965552u;
        func_80075E30(c, m);
        c.A0 = 7u;
        c.RA = 2147965560u;
        func_80075E30(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Walks the list headed at GP+1876, calls func_80076F90 when the word at 2148466688 + 5732
    /// equals 1, then walks the list at GP+1868. It then passes GP+1892 to func_8005A834 and the
    /// block at GP+1884 to func_800A42B4, and finally zeroes GP+1884.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075A88(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.GP + 1876u);
        c.SP = c.SP - 24u;
        if (c.A0 == 0u) {
            a.WriteU32(c.SP + 16u, c.RA);
        } else {
            a.WriteU32(c.SP + 16u, c.RA);
            // Each node's first word is its link. The head is advanced to that link before the
            // node goes to func_800A42B4, so the link is never read after the call. The loop stops
            // when the head is 0, and an empty list skips it.
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0);
                a.WriteU32(c.GP + 1876u, c.V0);
                c.RA = 2147965612u;
                func_800A42B4(c, m);
                c.A0 = a.ReadU32(c.GP + 1876u);
            } while (c.A0 != 0u);
        }
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 + 5732u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            goto L1;
        }
        c.RA = 2147965656u;
        func_80076F90(c, m);
        goto L1;
    // Same walk for the GP+1868 list; it is entered through L1, so an empty list makes no call.
    L0:
        Interrupts.Poll(c, m);
        c.V0 = a.ReadU32(c.A0);
        a.WriteU32(c.GP + 1868u, c.V0);
        c.RA = 2147965684u;
        func_800A42B4(c, m);
    L1:
        c.A0 = a.ReadU32(c.GP + 1868u);
        if (c.A0 != 0u) {
            c.A1 = 2148466688u;
            goto L0;
        }
        c.A1 = 2148466688u;
        c.A0 = a.ReadU32(c.GP + 1892u);
        c.A1 = c.A1 + 5884u;
        c.RA = 2147965712u;
        func_8005A834(c, m);
        // GP+1884 is set to 0 only after the block has been passed to func_800A42B4.
        c.A0 = a.ReadU32(c.GP + 1884u);
        c.RA = 2147965724u;
        func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        a.WriteU32(c.GP + 1884u, 0u);
        c.SP = c.SP + 24u;
    }
}
