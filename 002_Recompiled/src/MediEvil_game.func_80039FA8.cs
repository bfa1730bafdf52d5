/*
 * Tests the segment from point P (three 32-bit ints at the first argument) to point Q (same
 * layout, second argument) against an axis-aligned box of signed 16-bit bounds at the fourth
 * argument, and writes two resulting points as halfwords to the fifth argument. If P starts inside
 * or on the box, it is first pushed, in place, one unit past its nearest face. The difference Q -
 * P and two copies of P are then placed in fixed globals, and the six faces are tried in a set
 * order. The first face the segment crosses within the other two bounds moves both copies 8 units
 * outside that face: one copy to the crossing point, the other to Q's remaining coordinates. Both
 * copies then pass through func_800A65F8 with the third argument, and halfwords at that argument's
 * +0x14, +0x18 and +0x1C are added before the store, while scratch halfwords at GP+0x514 to
 * GP+0x520 carry face planes and crossing coordinates between steps.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80039FA8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        long product;
        bool outside;
        // A 0x30-byte frame holds RA and S0..S5; the epilogue reloads them from the same offsets,
        // so the two lists must stay in step.
        c.SP -= 0x30u;
        // P and Q stay in T3 and T2 for the whole search, since no call happens before the final
        // func_800A65F8 calls. A2 moves to S4 because it is still needed after those calls.
        c.T3 = c.A0;
        c.T2 = c.A1;
        mem.WriteU32(c.SP + 0x20u, c.S4);
        c.S4 = c.A2;
        mem.WriteU32(c.SP + 0x28u, c.RA);
        mem.WriteU32(c.SP + 0x24u, c.S5);
        mem.WriteU32(c.SP + 0x1Cu, c.S3);
        mem.WriteU32(c.SP + 0x18u, c.S2);
        mem.WriteU32(c.SP + 0x14u, c.S1);
        mem.WriteU32(c.SP + 0x10u, c.S0);
        // The lower x bound is sign-extended from its halfword so the signed compares below hold
        // for negative bounds.
        c.A0 = (uint)(short)mem.ReadU16(c.A3);
        c.A2 = mem.ReadU32(c.T3);
        // SP+0x40 after the 0x30 drop is the caller's SP+0x10, the o32 slot for the fifth
        // argument, so S5 is the output pointer.
        c.S5 = mem.ReadU32(c.SP + 0x40u);
        c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
        // V1 = 0xFFFFFFFF marks "no face chosen yet"; a real choice is an index 0..5.
        c.V1 = 0xFFFFFFFFu;
        // Inside test: each axis needs lower <= P <= upper with signed compares, and the first
        // failed bound breaks out with P untouched. Only a P inside or on the box reaches the
        // nearest-face search.
        do {
            if (c.V0 != 0u) break;
            c.T4 = (uint)(short)mem.ReadU16(c.A3 + 0x20u);
            c.V0 = (uint)((int)c.T4 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0u) break;
            c.T5 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
            c.T0 = mem.ReadU32(c.T3 + 0x4u);
            c.V0 = (uint)((int)c.T0 < (int)c.T5 ? 1 : 0);
            if (c.V0 != 0u) break;
            c.T6 = (uint)(short)mem.ReadU16(c.A3 + 0x12u);
            c.V0 = (uint)((int)c.T6 < (int)c.T0 ? 1 : 0);
            if (c.V0 != 0u) break;
            c.T7 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
            c.T1 = mem.ReadU32(c.T3 + 0x8u);
            c.V0 = (uint)((int)c.T1 < (int)c.T7 ? 1 : 0);
            if (c.V0 != 0u) break;
            c.S0 = (uint)(short)mem.ReadU16(c.A3 + 0xCu);
            c.V0 = (uint)((int)c.S0 < (int)c.T1 ? 1 : 0);
            // A1 becomes 0x7FFFFFFF, the starting best distance, so any distance between
            // 16-bit-range values beats it.
            c.A1 = 0x7FFF0000u;
            if (c.V0 != 0u) break;
            c.A1 |= 0xFFFFu;
            // Distances from P to the six faces are taken in the order lower x, upper x, lower y,
            // upper y, lower z, upper z (indices 0..5). They are non-negative because P passed the
            // inside test, so the unsigned compares act like signed ones. A strict < keeps the
            // earlier face on a tie. Example: x bounds 0..10 with P.x = 3, and y and z far from
            // their faces, gives distances 3 and 7, so index 0 wins.
            c.A0 = c.A2 - c.A0;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.A0;
                c.V1 = 0u;
            }
            c.A0 = c.T4 - c.A2;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.A0;
                c.V1 = 1u;
            }
            c.A0 = c.T0 - c.T5;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.A0;
                c.V1 = 2u;
            }
            c.A0 = c.T6 - c.T0;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.A0;
                c.V1 = 3u;
            }
            c.A0 = c.T1 - c.T7;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.A0;
                c.V1 = 4u;
            }
            // The last face updates only the index, because the best distance is not compared
            // again.
            c.A0 = c.S0 - c.T1;
            c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = 5u;
            }
            // If no distance came in under 0x7FFFFFFF, the index is still 0xFFFFFFFF, fails the <
            // 6 check, and P is left as is.
            c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 0x800C0000u;
                break;
            }
            // 0x800C0000 + 22448 is 0x800C57B0, a table of 32-bit code addresses with entry i at
            // 0x800C57B0 + 4*i. The switch matches on the address read, so which push-out runs
            // depends on the table's contents, not directly on the index.
            c.V0 = 0x800C0000u;
            c.V0 += 22448u;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = mem.ReadU32(c.V1);
            // Each known target snaps one coordinate of P to one unit outside a box bound and
            // writes it back through T3: x to lower-1 or upper+1, then y likewise, then z
            // likewise. The other two coordinates keep their values. Example: a lower x bound of 0
            // sets P.x to -1.
            switch (c.V0) {
                case 0x8003A110u:
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 -= 1u;
                    mem.WriteU32(c.T3, c.V0);
                    break;
                case 0x8003A124u:
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x20u);
                    c.V0 += 1u;
                    mem.WriteU32(c.T3, c.V0);
                    break;
                case 0x8003A138u:
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
                    c.V0 -= 1u;
                    mem.WriteU32(c.T3 + 0x4u, c.V0);
                    break;
                case 0x8003A14Cu:
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x12u);
                    c.V0 += 1u;
                    mem.WriteU32(c.T3 + 0x4u, c.V0);
                    break;
                case 0x8003A160u:
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
                    c.V0 -= 1u;
                    mem.WriteU32(c.T3 + 0x8u, c.V0);
                    break;
                case 0x8003A16Cu:
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0xCu);
                    c.V0 += 1u;
                    mem.WriteU32(c.T3 + 0x8u, c.V0);
                    break;
                // Any other table value goes to Dispatcher.Call, and this method returns at once,
                // skipping the segment search, the output writes and the register restores below.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        } while (false);
        // From here on, P is the possibly pushed point. D = Q - P is stored per axis at
        // 0x800EE63C, +4 and +8. D.x, D.y and D.z also stay in A1, T6 and T4 for the first face
        // test.
        c.A0 = mem.ReadU32(c.T2);
        c.V0 = mem.ReadU32(c.T3);
        c.V1 = 0x800F0000u;
        c.A1 = c.A0 - c.V0;
        mem.WriteU32(c.V1 - 0x19C4u, c.A1);
        c.A0 = mem.ReadU32(c.T2 + 0x4u);
        c.V0 = mem.ReadU32(c.T3 + 0x4u);
        c.V1 -= 0x19C4u;
        c.T6 = c.A0 - c.V0;
        mem.WriteU32(c.V1 + 0x4u, c.T6);
        c.A0 = mem.ReadU32(c.T2 + 0x8u);
        c.V0 = mem.ReadU32(c.T3 + 0x8u);
        c.T4 = c.A0 - c.V0;
        mem.WriteU32(c.V1 + 0x8u, c.T4);
        // Two copies of P go to 0x800EE65C (copy A, T0) and 0x800EE64C (copy B, T1). If no face
        // test hits, both copies stay equal to P, and those are the values converted at the end.
        c.V0 = mem.ReadU32(c.T3);
        c.T7 = 0x800F0000u;
        mem.WriteU32(c.T7 - 0x19A4u, c.V0);
        c.V0 = mem.ReadU32(c.T3 + 0x4u);
        c.T0 = c.T7 - 0x19A4u;
        mem.WriteU32(c.T0 + 0x4u, c.V0);
        c.V0 = mem.ReadU32(c.T3 + 0x8u);
        mem.WriteU32(c.T0 + 0x8u, c.V0);
        c.V0 = mem.ReadU32(c.T3);
        c.T5 = 0x800F0000u;
        mem.WriteU32(c.T5 - 0x19B4u, c.V0);
        c.V0 = mem.ReadU32(c.T3 + 0x4u);
        c.T1 = c.T5 - 0x19B4u;
        mem.WriteU32(c.T1 + 0x4u, c.V0);
        c.V0 = mem.ReadU32(c.T3 + 0x8u);
        mem.WriteU32(c.T1 + 0x8u, c.V0);
        // The upper bounds are parked at GP+0x514/0x516/0x518 as raw halfwords, and each
        // upper-face test reads its plane from there. GP+0x51C/0x51E/0x520 hold the x, y and z of
        // the latest crossing.
        c.V1 = mem.ReadU16(c.A3 + 0x20u);
        mem.WriteU16(c.GP + 0x514u, (ushort)c.V1);
        c.V0 = mem.ReadU16(c.A3 + 0x12u);
        mem.WriteU16(c.GP + 0x516u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A3 + 0xCu);
        mem.WriteU16(c.GP + 0x518u, (ushort)c.V0);
        // Six face tests run in a fixed order: upper x, upper y, upper z, lower x, lower y, lower
        // z. A hit rewrites both copies and breaks, so later faces are skipped even when the
        // segment also crosses them.
        do {
            c.V0 = c.V1 << 16;
            // Upper x face, tried only when D.x < 0. With the plane at X = upper x, the test needs
            // X - P.x >= D.x (so Q.x <= X) and P.x >= X: the segment starts at or past the plane
            // and reaches it. Example: X = 100, P.x = 120, Q.x = 80, D.x = -40 passes. Q.x = 110
            // gives X - P.x = -20, below D.x = -10, and fails.
            if ((int)c.A1 < 0) {
                c.V1 = mem.ReadU32(c.T3);
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A2 - c.V1;
                outside = (int)c.V0 < (int)c.A1;
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (!outside && c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T2);
                    c.V0 = c.A2 - c.V0;
                    c.V0 <<= 12;
                    // t = ((X - Q.x) << 12) / D.x in 4.12 fixed point, where 4096 means 1.0. D.x
                    // is non-zero inside this branch, so the zero guard never skips here. The
                    // 0x80000000 / -1 case is set by hand because C# would throw OverflowException
                    // there. Example above: (100 - 80) << 12 = 81920, and 81920 / -40 = -2048,
                    // which is -0.5.
                    if (c.A1 != 0u) {
                        if (c.V0 == 0x80000000u && c.A1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A1); c.HI = (uint)((int)c.V0 % (int)c.A1); }
                    }
                    c.A0 = c.LO;
                    // t*D.y and t*D.z are formed as 64-bit products, but only LO, the low 32 bits,
                    // is used, and it is then shifted right 12 to undo the fixed point.
                    product = (long)(int)c.A0 * (int)c.T6; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T6 = c.LO;
                    product = (long)(int)c.A0 * (int)c.T4; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    // The crossing is Q plus t times D, so y = Q.y + ((t*D.y) >> 12). Example: P.y
                    // = 0 and Q.y = 40 give D.y = 40, t*D.y = -81920, and >> 12 gives -20, so y =
                    // 20: halfway, just as x = 100 is halfway from 120 to 80. Q.y enters as a
                    // halfword, and the sum is kept to 16 bits.
                    c.V1 = mem.ReadU16(c.T2 + 0x4u);
                    c.V0 = (uint)((int)c.T6 >> 12);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU16(c.GP + 0x51Eu, (ushort)c.V1);
                    c.V1 <<= 16;
                    c.A0 = mem.ReadU16(c.T2 + 0x8u);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 0x520u, (ushort)c.A0);
                    // The hit counts only if y lies in [lower y, upper y] and z in [lower z, upper
                    // z], compared after sign-extending the 16-bit results. Any failed bound falls
                    // through to the next face.
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x12u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        c.V1 = c.A0 << 16;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0xCu);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    // On a hit, copy A ends as (upper x + 8, y, z) and copy B as
                                    // (upper x + 8, Q.y, Q.z). Copy A's x is written twice, and
                                    // the value that remains is upper x + 8.
                                    c.V0 = 0x800F0000u;
                                    c.V0 -= 0x250Eu;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V0 - 0x2u);
                                    mem.WriteU32(c.T0 + 0x4u, c.A1);
                                    mem.WriteU32(c.T0 + 0x8u, c.V1);
                                    mem.WriteU32(c.T7 - 0x19A4u, c.V0);
                                    c.V0 = mem.ReadU32(c.T2);
                                    mem.WriteU32(c.T5 - 0x19B4u, c.V0);
                                    c.V0 = mem.ReadU32(c.T2 + 0x4u);
                                    mem.WriteU32(c.T1 + 0x4u, c.V0);
                                    c.V1 = mem.ReadU32(c.T2 + 0x8u);
                                    c.V0 = c.A2 + 0x8u;
                                    mem.WriteU32(c.T7 - 0x19A4u, c.V0);
                                    mem.WriteU32(c.T5 - 0x19B4u, c.V0);
                                    mem.WriteU32(c.T1 + 0x8u, c.V1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // A1 and T0 are set again because the x test may have overwritten A1. T0 now points at
            // the difference vector, not at copy A.
            c.A1 = 0x800F0000u;
            c.T0 = c.A1 - 0x19C4u;
            c.A0 = mem.ReadU32(c.T0 + 0x4u);
            // Upper y face, same pattern with Y = upper y from GP+0x516. It needs D.y < 0, P.y >=
            // Y and Q.y <= Y. The crossing x goes to GP+0x51C and z to GP+0x520, and both must lie
            // within their bounds.
            if ((int)c.A0 < 0) {
                c.A2 = (uint)(short)mem.ReadU16(c.GP + 0x516u);
                c.V1 = mem.ReadU32(c.T3 + 0x4u);
                c.V0 = c.A2 - c.V1;
                outside = (int)c.V0 < (int)c.A0;
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (!outside && c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T2 + 0x4u);
                    c.V0 = c.A2 - c.V0;
                    c.V0 <<= 12;
                    if (c.A0 != 0u) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.A1 - 0x19C4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU32(c.T0 + 0x8u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.V1 = mem.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU16(c.GP + 0x51Cu, (ushort)c.V1);
                    c.V1 <<= 16;
                    c.A0 = mem.ReadU16(c.T2 + 0x8u);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 0x520u, (ushort)c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x20u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        c.V1 = c.A0 << 16;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0xCu);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                c.A0 = 0x800F0000u;
                                if (c.V0 == 0u) {
                                    // Hit: copy A becomes (x, upper y + 8, z) and copy B becomes
                                    // (Q.x, upper y + 8, Q.z). The y read from GP+0x51E is
                                    // replaced by upper y + 8.
                                    c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x51Eu);
                                    mem.WriteU32(c.A0 - 0x19A4u, c.A1);
                                    c.A0 -= 0x19A4u;
                                    mem.WriteU32(c.A0 + 0x8u, c.V1);
                                    mem.WriteU32(c.A0 + 0x4u, c.V0);
                                    c.V1 = mem.ReadU32(c.T2);
                                    c.V0 = 0x800F0000u;
                                    mem.WriteU32(c.V0 - 0x19B4u, c.V1);
                                    c.V1 = mem.ReadU32(c.T2 + 0x4u);
                                    c.V0 -= 0x19B4u;
                                    mem.WriteU32(c.V0 + 0x4u, c.V1);
                                    c.A1 = mem.ReadU32(c.T2 + 0x8u);
                                    c.V1 = c.A2 + 0x8u;
                                    mem.WriteU32(c.A0 + 0x4u, c.V1);
                                    mem.WriteU32(c.V0 + 0x4u, c.V1);
                                    mem.WriteU32(c.V0 + 0x8u, c.A1);
                                    break;
                                }
                            }
                        }
                    }
                    // Reached only after a failed bounds check, this restores the A1 and T0 that
                    // the branch above overwrote, ready for the z test.
                    c.A1 = 0x800F0000u;
                    c.T0 = c.A1 - 0x19C4u;
                }
            }
            // Upper z face with Z from GP+0x518. It needs D.z < 0, P.z >= Z and Q.z <= Z, and the
            // crossing's x and y must lie within their bounds.
            c.A0 = mem.ReadU32(c.T0 + 0x8u);
            if ((int)c.A0 < 0) {
                c.A2 = (uint)(short)mem.ReadU16(c.GP + 0x518u);
                c.V1 = mem.ReadU32(c.T3 + 0x8u);
                c.V0 = c.A2 - c.V1;
                outside = (int)c.V0 < (int)c.A0;
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (!outside && c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T2 + 0x8u);
                    c.V0 = c.A2 - c.V0;
                    c.V0 <<= 12;
                    if (c.A0 != 0u) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.A1 - 0x19C4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU32(c.T0 + 0x4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.V1 = mem.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU16(c.GP + 0x51Cu, (ushort)c.V1);
                    c.V1 <<= 16;
                    c.A0 = mem.ReadU16(c.T2 + 0x4u);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 0x51Eu, (ushort)c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x20u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        c.V1 = c.A0 << 16;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
                            c.A0 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x12u);
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                c.V1 = 0x800F0000u;
                                if (c.V0 == 0u) {
                                    // Hit: copy A becomes (x, y, upper z + 8) and copy B becomes
                                    // (Q.x, Q.y, upper z + 8). Copy B's z is written with Q.z
                                    // first and then replaced.
                                    c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x520u);
                                    mem.WriteU32(c.V1 - 0x19A4u, c.A1);
                                    c.V1 -= 0x19A4u;
                                    mem.WriteU32(c.V1 + 0x4u, c.A0);
                                    mem.WriteU32(c.V1 + 0x8u, c.V0);
                                    c.A0 = mem.ReadU32(c.T2);
                                    c.V0 = 0x800F0000u;
                                    mem.WriteU32(c.V0 - 0x19B4u, c.A0);
                                    c.A0 = mem.ReadU32(c.T2 + 0x4u);
                                    c.V0 -= 0x19B4u;
                                    mem.WriteU32(c.V0 + 0x4u, c.A0);
                                    c.A1 = mem.ReadU32(c.T2 + 0x8u);
                                    c.A0 = c.A2 + 0x8u;
                                    mem.WriteU32(c.V1 + 0x8u, c.A0);
                                    mem.WriteU32(c.V0 + 0x8u, c.A1);
                                    mem.WriteU32(c.V0 + 0x8u, c.A0);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The lower bounds now replace the upper ones at GP+0x514..0x518 for the three
            // remaining tests.
            c.V1 = mem.ReadU16(c.A3);
            mem.WriteU16(c.GP + 0x514u, (ushort)c.V1);
            c.V0 = mem.ReadU16(c.A3 + 0x2u);
            mem.WriteU16(c.GP + 0x516u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A3 + 0x4u);
            mem.WriteU16(c.GP + 0x518u, (ushort)c.V0);
            c.V0 = 0x800F0000u;
            c.A0 = mem.ReadU32(c.V0 - 0x19C4u);
            c.A1 = c.V0 - 0x19C4u;
            // Lower x face, tried only when D.x > 0, with X = lower x. The test needs X - P.x <=
            // D.x (so Q.x >= X) and P.x <= X. t is again (X - Q.x) << 12 / D.x, zero or negative.
            // Example: X = 0, P.x = -30, Q.x = 10, D.x = 40 gives -40960 / 40 = -1024, which is
            // -0.25.
            if ((int)c.A0 > 0) {
                c.V0 = c.V1 << 16;
                c.V1 = mem.ReadU32(c.T3);
                c.T0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.T0 - c.V1;
                outside = (int)c.A0 < (int)c.V0;
                c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                if (!outside && c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T2);
                    c.V0 = c.T0 - c.V0;
                    c.V0 <<= 12;
                    if (c.A0 != 0u) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.A1 + 0x4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU32(c.A1 + 0x8u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.V1 = mem.ReadU16(c.T2 + 0x4u);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU16(c.GP + 0x51Eu, (ushort)c.V1);
                    c.V1 <<= 16;
                    c.A0 = mem.ReadU16(c.T2 + 0x8u);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 0x520u, (ushort)c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
                    c.A2 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    c.A1 = 0x800F0000u;
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x12u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                        c.V1 = c.A0 << 16;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
                            c.A1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0xCu);
                                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                                c.A0 = 0x800F0000u;
                                // Hit: copy A becomes (lower x - 8, y, z) and copy B becomes
                                // (lower x - 8, Q.y, Q.z), mirroring the upper x case with the
                                // 8-unit offset below the lower face.
                                if (c.V0 == 0u) {
                                    c.V0 = 0x800F0000u;
                                    c.V0 -= 0x250Eu;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V0 - 0x2u);
                                    c.V0 = c.A0 - 0x19A4u;
                                    mem.WriteU32(c.V0 + 0x4u, c.A2);
                                    mem.WriteU32(c.V0 + 0x8u, c.A1);
                                    mem.WriteU32(c.A0 - 0x19A4u, c.V1);
                                    c.V0 = mem.ReadU32(c.T2);
                                    c.V1 = 0x800F0000u;
                                    mem.WriteU32(c.V1 - 0x19B4u, c.V0);
                                    c.V0 = mem.ReadU32(c.T2 + 0x4u);
                                    c.A1 = c.V1 - 0x19B4u;
                                    mem.WriteU32(c.A1 + 0x4u, c.V0);
                                    c.A2 = mem.ReadU32(c.T2 + 0x8u);
                                    c.V0 = c.T0 - 0x8u;
                                    mem.WriteU32(c.A0 - 0x19A4u, c.V0);
                                    mem.WriteU32(c.V1 - 0x19B4u, c.V0);
                                    mem.WriteU32(c.A1 + 0x8u, c.A2);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Lower y face: it needs D.y > 0, P.y <= lower y and Q.y >= lower y. A hit gives copy
            // A (x, lower y - 8, z) and copy B (Q.x, lower y - 8, Q.z).
            c.A1 = 0x800F0000u;
            c.T0 = c.A1 - 0x19C4u;
            c.A0 = mem.ReadU32(c.T0 + 0x4u);
            if ((int)c.A0 > 0) {
                c.A2 = (uint)(short)mem.ReadU16(c.GP + 0x516u);
                c.V1 = mem.ReadU32(c.T3 + 0x4u);
                c.V0 = c.A2 - c.V1;
                outside = (int)c.A0 < (int)c.V0;
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if (!outside && c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T2 + 0x4u);
                    c.V0 = c.A2 - c.V0;
                    c.V0 <<= 12;
                    if (c.A0 != 0u) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.A1 - 0x19C4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU32(c.T0 + 0x8u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.V1 = mem.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU16(c.GP + 0x51Cu, (ushort)c.V1);
                    c.V1 <<= 16;
                    c.A0 = mem.ReadU16(c.T2 + 0x8u);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 0x520u, (ushort)c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x20u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        c.V1 = c.A0 << 16;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x4u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0xCu);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                c.A0 = 0x800F0000u;
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x51Eu);
                                    mem.WriteU32(c.A0 - 0x19A4u, c.A1);
                                    c.A0 -= 0x19A4u;
                                    mem.WriteU32(c.A0 + 0x8u, c.V1);
                                    mem.WriteU32(c.A0 + 0x4u, c.V0);
                                    c.V1 = mem.ReadU32(c.T2);
                                    c.V0 = 0x800F0000u;
                                    mem.WriteU32(c.V0 - 0x19B4u, c.V1);
                                    c.V1 = mem.ReadU32(c.T2 + 0x4u);
                                    c.V0 -= 0x19B4u;
                                    mem.WriteU32(c.V0 + 0x4u, c.V1);
                                    c.A1 = mem.ReadU32(c.T2 + 0x8u);
                                    c.V1 = c.A2 - 0x8u;
                                    mem.WriteU32(c.A0 + 0x4u, c.V1);
                                    mem.WriteU32(c.V0 + 0x4u, c.V1);
                                    mem.WriteU32(c.V0 + 0x8u, c.A1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Lower z face, the last test: it needs D.z > 0, P.z <= lower z and Q.z >= lower z. A
            // hit gives copy A (x, y, lower z - 8) and copy B (Q.x, Q.y, lower z - 8). No break is
            // needed because the loop ends here.
            c.A1 = 0x800F0000u;
            c.T0 = c.A1 - 0x19C4u;
            c.A0 = mem.ReadU32(c.T0 + 0x8u);
            if ((int)c.A0 > 0) {
                c.A2 = (uint)(short)mem.ReadU16(c.GP + 0x518u);
                c.V1 = mem.ReadU32(c.T3 + 0x8u);
                c.V0 = c.A2 - c.V1;
                outside = (int)c.A0 < (int)c.V0;
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                if (!outside && c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T2 + 0x8u);
                    c.V0 = c.A2 - c.V0;
                    c.V0 <<= 12;
                    if (c.A0 != 0u) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.A1 - 0x19C4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T1 = c.LO;
                    c.V0 = mem.ReadU32(c.T0 + 0x4u);
                    product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.V1 = mem.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU16(c.GP + 0x51Cu, (ushort)c.V1);
                    c.V1 <<= 16;
                    c.A0 = mem.ReadU16(c.T2 + 0x4u);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 0x51Eu, (ushort)c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x20u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        c.V1 = c.A0 << 16;
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x2u);
                            c.A0 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x12u);
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                c.V1 = 0x800F0000u;
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.GP + 0x520u);
                                    mem.WriteU32(c.V1 - 0x19A4u, c.A1);
                                    c.V1 -= 0x19A4u;
                                    mem.WriteU32(c.V1 + 0x4u, c.A0);
                                    mem.WriteU32(c.V1 + 0x8u, c.V0);
                                    c.A0 = mem.ReadU32(c.T2);
                                    c.V0 = 0x800F0000u;
                                    mem.WriteU32(c.V0 - 0x19B4u, c.A0);
                                    c.A0 = mem.ReadU32(c.T2 + 0x4u);
                                    c.V0 -= 0x19B4u;
                                    mem.WriteU32(c.V0 + 0x4u, c.A0);
                                    c.A1 = mem.ReadU32(c.T2 + 0x8u);
                                    c.A0 = c.A2 - 0x8u;
                                    mem.WriteU32(c.V1 + 0x8u, c.A0);
                                    mem.WriteU32(c.V0 + 0x8u, c.A1);
                                    mem.WriteU32(c.V0 + 0x8u, c.A0);
                                }
                            }
                        }
                    }
                }
            }
        } while (false);
        // Each copy goes to func_800A65F8 with A0 = the third argument and the same address in A1
        // and A2. The addresses are kept in S0..S3 because, under o32, S registers survive a call,
        // and the reads below rely on that.
        c.A0 = c.S4;
        c.S2 = 0x800F0000u;
        c.S0 = c.S2 - 0x19A4u;
        c.A1 = c.S0;
        c.A2 = c.S0;
        c.RA = 0x8003A940u;
        func_800A65F8(c, m);
        c.A0 = c.S4;
        c.S3 = 0x800F0000u;
        c.S1 = c.S3 - 0x19B4u;
        c.A1 = c.S1;
        c.A2 = c.S1;
        c.RA = 0x8003A958u;
        func_800A65F8(c, m);
        // Output: the halfwords at S5+0/+2/+4 are copy A's x, y and z, read as halfwords, plus the
        // halfwords at S4+0x14/+0x18/+0x1C, wrapping at 16 bits. Example: 100 + 20 stores 120.
        c.V0 = mem.ReadU16(c.S2 - 0x19A4u);
        c.V1 = mem.ReadU16(c.S4 + 0x14u);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 0x4u);
        c.V1 = mem.ReadU16(c.S4 + 0x18u);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S5 + 0x2u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 0x8u);
        c.V1 = mem.ReadU16(c.S4 + 0x1Cu);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S5 + 0x4u, (ushort)c.V0);
        // Copy B fills S5+8/+0xA/+0xC with the same added offsets; S5+6 is not written.
        c.V0 = mem.ReadU16(c.S3 - 0x19B4u);
        c.V1 = mem.ReadU16(c.S4 + 0x14u);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S5 + 0x8u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S1 + 0x4u);
        c.V1 = mem.ReadU16(c.S4 + 0x18u);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S5 + 0xAu, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S1 + 0x8u);
        c.V1 = mem.ReadU16(c.S4 + 0x1Cu);
        c.V0 = c.V0 + c.V1;
        mem.WriteU16(c.S5 + 0xCu, (ushort)c.V0);
        // Restores RA, S0..S5 and SP in reverse of the prologue, so the caller gets back the S4
        // and S5 this method used for its own pointers.
        c.RA = mem.ReadU32(c.SP + 0x28u);
        c.S5 = mem.ReadU32(c.SP + 0x24u);
        c.S4 = mem.ReadU32(c.SP + 0x20u);
        c.S3 = mem.ReadU32(c.SP + 0x1Cu);
        c.S2 = mem.ReadU32(c.SP + 0x18u);
        c.S1 = mem.ReadU32(c.SP + 0x14u);
        c.S0 = mem.ReadU32(c.SP + 0x10u);
        c.SP += 0x30u;
    }
}
