/*
 * Keeps a position as three words at B+40, B+44 and B+48, where B is the block at 2148466688+5436
 * and C is the block at 2148466688+5560, rebuilding it from an origin at B+12 plus the fraction
 * B+36 of the step vector at B+88..92. func_80073798 reads a pointer to three input words from A0
 * and chooses a case from the mode word B+84, the index B+68, the flags B+72 and B+80, and the two
 * tables in C. It builds an offset on its stack, and func_80073FC0 turns that offset into the step
 * B+32. func_80073798 then checks how far the position lies from the origin, updates B+36 and
 * rewrites B+40..48. func_80074098 fills C's two tables and their counts, which func_80073798
 * reads on its next call. Every method saves the callee-saved registers and RA it changes and
 * restores them before it returns.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Keeps the input pointer in A2 throughout and uses an 80-byte frame: S0..S2 and RA are at
    /// 64..76, the offset handed on is at SP+16..24, the axis distances are at SP+32..40 and the
    /// quarter deltas are at SP+48..56.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073798(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 80u;
        c.A2 = c.A0;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 64u, c.S0);
        c.S0 = c.V0 + 5436u;
        a.WriteU32(c.SP + 76u, c.RA);
        a.WriteU32(c.SP + 72u, c.S2);
        a.WriteU32(c.SP + 68u, c.S1);
        // When B+80 is 1, B+60 is copied into B+8, func_80075860 is called and control jumps to
        // L15, skipping the offset and func_80073FC0.
        c.V0 = a.ReadU32(c.S0 + 80u);
        c.A0 = 1u;
        if (c.V0 != c.A0) {
            c.V1 = 2148466688u;
        }
        else {
            c.V1 = 2148466688u;
            c.A0 = a.ReadU32(c.S0 + 68u);
            c.V0 = a.ReadU32(c.S0 + 60u);
            a.WriteU32(c.S0 + 8u, c.V0);
            c.A1 = a.ReadU8(c.V0 + 1u);
            c.V0 = a.ReadU32(c.V1 - 4484u);
            // Byte 1 of the entry is multiplied by 12 (x*2+x, then shifted left 2, so byte 5 gives
            // 60) to index the table reached through base-4484, +92 and +12; the result is kept in
            // B+20.
            c.V1 = c.A1 << 1;
            c.V0 = a.ReadU32(c.V0 + 92u);
            c.V1 = c.V1 + c.A1;
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 20u, c.V0);
            c.RA = 2147956736u;
            // Called with A0 = B+68, A1 = that byte and A2 = the input pointer.
            func_80075860(c, m);
            // After the call, the step B+32 and the mode B+84 are cleared and bit 0 is set in word
            // +20 of the object whose pointer sits at GP+1136.
            c.V1 = a.ReadU32(c.GP + 1136u);
            a.WriteU32(c.S0 + 32u, 0u);
            a.WriteU32(c.S0 + 84u, 0u);
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.V0 = c.V0 | 1u;
            a.WriteU32(c.V1 + 20u, c.V0);
            goto L15;
        }
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.A1 = a.ReadU32(c.S0 + 60u);
        if (c.V0 == c.A1) {
            c.V0 = 2u;
        }
        else {
            c.V0 = 2u;
            c.V1 = a.ReadU32(c.S0 + 72u);
            if (c.V1 != c.A0) {
                a.WriteU32(c.S0 + 84u, c.V0);
            }
            else {
                a.WriteU32(c.S0 + 84u, c.V0);
                c.V0 = 2148466688u;
                c.A0 = c.V0 + 5560u;
                // C+4 is the count that func_80074098 stores for the table at C+8; fewer than 2
                // entries skips this table.
                c.V0 = a.ReadU32(c.A0 + 4u);
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = 2148466688u;
                    goto L0;
                }
                c.V0 = 2148466688u;
                // Entries are 8 bytes long and the flag word sits at offset 4, so index i is read
                // at C+12+8*i; index 3 reads C+36.
                c.V0 = a.ReadU32(c.S0 + 76u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.A0 = a.ReadU32(c.V0 + 12u);
                // A flag of 1 raises the flag at base+5520 only while B+68 is below byte 3 of
                // entry B+60. A flag of 0 raises it unless B+68 plus byte 4 is below byte 0. Any
                // other value leaves it alone. All of these comparisons are unsigned.
                if (c.A0 == c.V1) {
                    c.V1 = a.ReadU8(c.A1 + 3u);
                    c.V0 = a.ReadU32(c.S0 + 68u);
                    c.V0 = c.V0 < c.V1 ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.V1 = 2148466688u;
                        goto L1;
                    }
                    c.V1 = 2148466688u;
                }
                if (c.A0 != 0u) {
                    goto L2;
                }
                c.V0 = a.ReadU8(c.A1 + 4u);
                c.V1 = a.ReadU32(c.S0 + 68u);
                c.A0 = a.ReadU8(c.A1 + 0u);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 < c.A0 ? 1u : 0u;
                if (c.V1 != 0u) {
                    c.A1 = 2148466688u;
                    goto L3;
                }
                c.A1 = 2148466688u;
                c.V1 = 2148466688u;
                goto L1;
            }
            c.V0 = 2148466688u;
            // Second check: it goes on only when B+72 is 0 and C+72 counts at least 2 entries,
            // then applies the same flag-1/flag-0 rules to the table at C+76, whose flag for index
            // i is at C+80+8*i.
            L0:
            c.A1 = c.V0 + 5436u;
            c.V0 = a.ReadU32(c.A1 + 72u);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L2;
            }
            c.V0 = 2148466688u;
            c.V1 = c.V0 + 5560u;
            c.V0 = a.ReadU32(c.V1 + 72u);
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (c.V0 != 0u) {
                goto L2;
            }
            c.V0 = a.ReadU32(c.A1 + 76u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU32(c.V0 + 80u);
            c.V0 = 1u;
            if (c.A0 == c.V0) {
                c.V0 = a.ReadU32(c.A1 + 60u);
                c.V1 = a.ReadU8(c.V0 + 3u);
                c.V0 = a.ReadU32(c.A1 + 68u);
                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V1 = 2148466688u;
                    goto L1;
                }
                c.V1 = 2148466688u;
            }
            if (c.A0 != 0u) {
                goto L2;
            }
            c.V1 = a.ReadU32(c.A1 + 60u);
            c.V0 = a.ReadU32(c.A1 + 68u);
            c.A0 = a.ReadU8(c.V1 + 4u);
            c.V1 = a.ReadU8(c.V1 + 0u);
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.A1 = 2148466688u;
                goto L3;
            }
            c.A1 = 2148466688u;
            c.V1 = 2148466688u;
            // This flag is cleared again by both mode-3 moves at L11.
            L1:
            c.V0 = 1u;
            a.WriteU32(c.V1 + 5520u, c.V0);
            goto L2;
        }
        // (mode-1) < 2 unsigned is true only for modes 1 and 2, because 0-1 wraps to 4294967295;
        // those modes are reset to 0.
        c.V0 = a.ReadU32(c.S0 + 84u);
        c.V0 = c.V0 - 1u;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (c.V0 == 0u) {
            c.A1 = 2148466688u;
            goto L3;
        }
        c.A1 = 2148466688u;
        a.WriteU32(c.S0 + 84u, 0u);
        L2:
        c.A1 = 2148466688u;
        // All cases meet here with B in A0. Mode 0 goes to L12, modes 1 and 2 go to L13, mode 3 is
        // handled below, and 4 or more goes straight to L14.
        L3:
        c.A0 = c.A1 + 5436u;
        c.V1 = a.ReadU32(c.A0 + 84u);
        c.V0 = c.V1 < 3u ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = 3u;
        }
        else {
            c.V0 = 3u;
            if (c.V1 != 0u) {
                c.V0 = 1u;
                goto L13;
            }
            c.V0 = 1u;
            c.V1 = 2148466688u;
            goto L12;
        }
        if (c.V1 != c.V0) {
            goto L14;
        }
        // For mode 3 with B+0 zero, the offset is zeroed while B+68 is below byte 3 of entry B+8.
        // With B+0 non-zero, it is zeroed while B+4 minus B+68 (unsigned) is below byte 4.
        c.V0 = a.ReadU32(c.A1 + 5436u);
        if (c.V0 == 0u) {
            c.V0 = a.ReadU32(c.A0 + 8u);
            c.V1 = a.ReadU8(c.V0 + 3u);
            c.V0 = a.ReadU32(c.A0 + 68u);
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto L4;
            }
            c.V0 = 2148466688u;
            c.V1 = 2148466688u;
            goto L5;
        }
        c.V0 = a.ReadU32(c.A0 + 4u);
        c.V1 = a.ReadU32(c.A0 + 8u);
        c.A0 = a.ReadU32(c.A0 + 68u);
        c.V1 = a.ReadU8(c.V1 + 4u);
        c.V0 = c.V0 - c.A0;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = 2148466688u;
            goto L6;
        }
        c.V0 = 2148466688u;
        // Zeroes the offset and the step word at base+5468, which is B+32.
        L4:
        a.WriteU32(c.SP + 16u, 0u);
        a.WriteU32(c.SP + 20u, 0u);
        a.WriteU32(c.SP + 24u, 0u);
        a.WriteU32(c.V0 + 5468u, 0u);
        goto L14;
        // For B+0 zero, bit 0 of byte 5 of the entry at B+8 chooses the index move at L7;
        // otherwise the plain offset at L10 is used.
        L5:
        c.V0 = c.V1 + 5436u;
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.V0 = a.ReadU8(c.V0 + 5u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
            c.V0 = 2148466688u;
            goto L7;
        }
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V1 + 5436u);
        if (c.V0 == 0u) {
            c.V1 = 2148466688u;
            goto L10;
        }
        c.V1 = 2148466688u;
        // For non-zero B+0, bit 1 of the same byte (the pointer is reloaded from base+5444, i.e.
        // B+8) chooses L7.
        L6:
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 + 5444u);
        c.V0 = a.ReadU8(c.V0 + 5u);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) {
            c.V0 = 2148466688u;
            goto L9;
        }
        c.V0 = 2148466688u;
        // Moves the index B+68 by one, down when B+0 is zero and up otherwise, passes it to
        // func_80075860 with the input still in A2, and then zeroes the offset and the step.
        L7:
        c.V1 = a.ReadU32(c.V0 + 5436u);
        if (c.V1 != 0u) {
            c.V0 = c.V0 + 5436u;
        }
        else {
            c.V0 = c.V0 + 5436u;
            c.A0 = a.ReadU32(c.V0 + 68u);
            c.A0 = c.A0 - 1u;
            goto L8;
        }
        c.A0 = a.ReadU32(c.V0 + 68u);
        c.A0 = c.A0 + 1u;
        L8:
        c.RA = 2147957416u;
        func_80075860(c, m);
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 16u, 0u);
        a.WriteU32(c.SP + 20u, 0u);
        a.WriteU32(c.SP + 24u, 0u);
        a.WriteU32(c.V0 + 5468u, 0u);
        goto L11;
        // Offset = input words minus the signed 16-bit values at B+42, B+46 and B+50; for example,
        // input x 300 with 120 at B+42 gives 180.
        L9:
        c.V1 = 2148466688u;
        L10:
        c.V1 = c.V1 + 5436u;
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 42u);
        c.V0 = a.ReadU32(c.A2);
        c.V0 = c.V0 - c.A0;
        a.WriteU32(c.SP + 16u, c.V0);
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 46u);
        c.V0 = a.ReadU32(c.A2 + 4u);
        c.V0 = c.V0 - c.A0;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 50u);
        c.V0 = a.ReadU32(c.A2 + 8u);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        L11:
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 + 5520u, 0u);
        goto L14;
        // Mode 0 builds the same input-minus-position offset but leaves the flag at base+5520
        // untouched.
        L12:
        c.V1 = c.V1 + 5436u;
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 42u);
        c.V0 = a.ReadU32(c.A2);
        c.V0 = c.V0 - c.A0;
        a.WriteU32(c.SP + 16u, c.V0);
        c.A0 = (uint)(short)a.ReadU16(c.V1 + 46u);
        c.V0 = a.ReadU32(c.A2 + 4u);
        c.V0 = c.V0 - c.A0;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 50u);
        c.V0 = a.ReadU32(c.A2 + 8u);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        goto L14;
        // Modes 1 and 2 aim beyond one end of the point list whose pointer is at +8 of entry B+8;
        // each 8-byte point starts with signed 16-bit x, y and z. When B+72 is 1 the first point
        // is used, otherwise the last. The chosen point is pushed a quarter step further away from
        // its neighbour.
        L13:
        c.V1 = a.ReadU32(c.A0 + 72u);
        if (c.V1 == c.V0) {
            c.V1 = a.ReadU32(c.A0 + 8u);
            c.V0 = a.ReadU32(c.V1 + 8u);
            // Example: first x 100, second x 60 and 20 at B+42 give 80, then (100-60)>>2 = 10 is
            // added, giving 90.
            c.T0 = (uint)(short)a.ReadU16(c.V0 + 0u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 42u);
            c.T0 = c.T0 - c.V0;
            a.WriteU32(c.SP + 16u, c.T0);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 46u);
            c.A2 = c.A2 - c.V0;
            a.WriteU32(c.SP + 20u, c.A2);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A3 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 50u);
            c.A3 = c.A3 - c.V0;
            a.WriteU32(c.SP + 24u, c.A3);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 0u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 8u);
            c.A1 = c.A1 - c.V0;
            // The arithmetic shift keeps the sign, so -7>>2 gives -2.
            c.A1 = (uint)((int)c.A1 >> 2);
            a.WriteU32(c.SP + 48u, c.A1);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 10u);
            c.A0 = c.A0 - c.V0;
            c.A0 = (uint)((int)c.A0 >> 2);
            a.WriteU32(c.SP + 52u, c.A0);
            c.V1 = a.ReadU32(c.V1 + 8u);
            c.T0 = c.T0 + c.A1;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 4u);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 12u);
            c.A2 = c.A2 + c.A0;
            a.WriteU32(c.SP + 16u, c.T0);
            a.WriteU32(c.SP + 20u, c.A2);
        }
        else {
            c.A2 = a.ReadU32(c.A0 + 8u);
            c.V0 = a.ReadU8(c.A2 + 0u);
            c.V1 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            // Byte 0 of the entry is the point count n, so n*8-8 addresses the last point and
            // n*8-16 the one before it.
            c.T1 = (uint)(short)a.ReadU16(c.V0 - 8u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 42u);
            c.T1 = c.T1 - c.V0;
            a.WriteU32(c.SP + 16u, c.T1);
            c.V0 = a.ReadU8(c.A2 + 0u);
            c.V1 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.T0 = (uint)(short)a.ReadU16(c.V0 - 6u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 46u);
            c.T0 = c.T0 - c.V0;
            a.WriteU32(c.SP + 20u, c.T0);
            c.V0 = a.ReadU8(c.A2 + 0u);
            c.V1 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A3 = (uint)(short)a.ReadU16(c.V0 - 4u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 50u);
            c.A3 = c.A3 - c.V0;
            a.WriteU32(c.SP + 24u, c.A3);
            c.V1 = a.ReadU8(c.A2 + 0u);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V1 = c.V1 - 1u;
            c.V1 = c.V1 << 3;
            c.V0 = c.V1 + c.V0;
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 0u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 - 8u);
            c.A1 = c.A1 - c.V0;
            c.A1 = (uint)((int)c.A1 >> 2);
            a.WriteU32(c.SP + 48u, c.A1);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = c.V1 + c.V0;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 - 6u);
            c.A0 = c.A0 - c.V0;
            c.A0 = (uint)((int)c.A0 >> 2);
            a.WriteU32(c.SP + 52u, c.A0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.T1 = c.T1 + c.A1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 4u);
            c.V1 = (uint)(short)a.ReadU16(c.V1 - 4u);
            c.T0 = c.T0 + c.A0;
            a.WriteU32(c.SP + 16u, c.T1);
            a.WriteU32(c.SP + 20u, c.T0);
        }
        // Both branches leave the two z values in V0 and V1, and their quarter difference finishes
        // the z offset here.
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 2);
        c.A3 = c.A3 + c.V0;
        a.WriteU32(c.SP + 56u, c.V0);
        a.WriteU32(c.SP + 24u, c.A3);
        // func_80073FC0 gets the offset pointer in A0 and may rewrite B+32. If B+32 is zero
        // afterwards, the distance check is skipped and only the rebuild at L22 runs.
        L14:
        c.A0 = c.SP + 16u;
        c.RA = 2147958048u;
        func_80073FC0(c, m);
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 + 5468u);
        if (c.V0 == 0u) {
            c.V1 = 2148466688u;
            goto L22;
        }
        c.V1 = 2148466688u;
        // The result of func_8007519C stays in S0 and serves as the scale for the checks below.
        L15:
        c.S2 = 2148466688u;
        c.RA = 2147958076u;
        func_8007519C(c, m);
        c.S1 = c.S2 + 5436u;
        // For each axis, (position word - origin half-word << 16) >> 12 is computed and stored at
        // SP+32..40; for example, 196608 with origin 1 gives 131072>>12 = 32. The low 32 bits of
        // each square are summed into A0 for func_8009B1AC.
        c.A1 = a.ReadU32(c.S1 + 12u);
        c.A0 = (uint)(short)a.ReadU16(c.A1 + 0u);
        c.V1 = a.ReadU32(c.S1 + 40u);
        c.A0 = c.A0 << 16;
        c.V1 = c.V1 - c.A0;
        c.V1 = (uint)((int)c.V1 >> 12);
        long b = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        a.WriteU32(c.SP + 32u, c.V1);
        c.A0 = (uint)(short)a.ReadU16(c.A1 + 2u);
        c.V1 = a.ReadU32(c.S1 + 44u);
        c.A0 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = c.V1 - c.A0;
        c.V1 = (uint)((int)c.V1 >> 12);
        long e = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        a.WriteU32(c.SP + 36u, c.V1);
        c.A0 = (uint)(short)a.ReadU16(c.A1 + 4u);
        c.A0 = c.A0 << 16;
        c.V1 = a.ReadU32(c.S1 + 48u);
        c.A2 = c.LO;
        c.V1 = c.V1 - c.A0;
        c.V1 = (uint)((int)c.V1 >> 12);
        long n = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        c.S0 = c.V0;
        a.WriteU32(c.SP + 40u, c.V1);
        c.A0 = c.A3 + c.A2;
        c.T0 = c.LO;
        c.A0 = c.A0 + c.T0;
        c.RA = 2147958204u;
        func_8009B1AC(c, m);
        // The result shifted left 12 is capped at S0 << 16 and floored at 0, and B+32 is added to
        // give the sum in V1.
        c.A0 = c.S0 << 16;
        c.A1 = c.V0 << 12;
        c.V0 = (int)c.A1 < (int)c.A0 ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V1 = c.S0 << 16;
        }
        else {
            c.V1 = c.S0 << 16;
            c.A0 = c.A1;
        }
        c.V0 = (int)c.A1 < (int)c.V1 ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V1 = c.A1;
        }
        if ((int)c.V1 < 0) {
            c.A0 = 0u;
        }
        c.V0 = a.ReadU32(c.S1 + 32u);
        c.V1 = c.A0 + c.V0;
        // For a negative sum with B+0 zero, modes 1 and 2 call func_8007523C, and the mode is then
        // re-read: 1 becomes 3 and anything else becomes 0. Other modes zero B+36 and B+32. With
        // B+0 non-zero, func_800756A8 is called instead.
        if ((int)c.V1 >= 0) {
            c.V0 = c.S0 << 16;
        }
        else {
            c.V0 = c.S0 << 16;
            c.V0 = a.ReadU32(c.S2 + 5436u);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.S1 + 84u);
                c.V0 = c.V0 - 1u;
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.RA = 2147958324u;
                    func_8007523C(c, m);
                    c.V1 = a.ReadU32(c.S1 + 84u);
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.V0 = 3u;
                        goto L16;
                    }
                    c.V0 = 3u;
                    a.WriteU32(c.S1 + 84u, 0u);
                    goto L21;
                }
                a.WriteU32(c.S1 + 36u, 0u);
                a.WriteU32(c.S1 + 32u, 0u);
                goto L21;
            }
            c.RA = 2147958368u;
            func_800756A8(c, m);
            c.V1 = 2148466688u;
            goto L22;
        }
        // A sum above S0 << 16 is handled by index: if B+4 is not the last index (byte 0 of entry
        // B+8 minus 1), func_8007577C is called. At the last index, modes 1 and 2 call
        // func_8007546C with A1 = S0 and become 3 or 0 as above, while other modes set B+36 to
        // 65536 and clear B+32.
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0u) {
            goto L20;
        }
        c.V0 = a.ReadU32(c.S1 + 8u);
        c.V0 = a.ReadU8(c.V0 + 0u);
        c.V1 = a.ReadU32(c.S1 + 4u);
        c.V0 = c.V0 - 1u;
        if (c.V1 != c.V0) {
            goto L19;
        }
        c.V0 = a.ReadU32(c.S1 + 84u);
        c.V0 = c.V0 - 1u;
        c.V0 = c.V0 < 2u ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = 65536u;
            goto L18;
        }
        c.V0 = 65536u;
        c.A1 = c.S0;
        c.RA = 2147958448u;
        func_8007546C(c, m);
        c.V1 = a.ReadU32(c.S1 + 84u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 3u;
            goto L17;
        }
        c.V0 = 3u;
        L16:
        a.WriteU32(c.S1 + 84u, c.V0);
        goto L21;
        L17:
        a.WriteU32(c.S1 + 84u, 0u);
        goto L21;
        L18:
        a.WriteU32(c.S1 + 36u, c.V0);
        a.WriteU32(c.S1 + 32u, 0u);
        goto L21;
        L19:
        c.A1 = c.S0;
        c.RA = 2147958500u;
        func_8007577C(c, m);
        c.V1 = 2148466688u;
        goto L22;
        // Within range, B+36 = sum / S0 clamped to 0..65536; sum 131072 with S0 4 gives 32768. If
        // S0 is zero, 0 is stored instead.
        L20:
        if (c.S0 != 0u) {
            if (c.S0 != 0u) {
                // -2147483648 / -1 is the only signed division that overflows, and it is given the
                // quotient -2147483648 rather than throwing.
                if (c.V1 == 2147483648u && c.S0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V1 / (int)c.S0);
                    c.HI = (uint)((int)c.V1 % (int)c.S0);
                }
            }
            c.V0 = c.LO;
            if ((int)c.V0 >= 0) {
                a.WriteU32(c.S1 + 36u, c.V0);
            }
            else {
                a.WriteU32(c.S1 + 36u, c.V0);
                c.V0 = 0u;
            }
            a.WriteU32(c.S1 + 36u, c.V0);
            c.V1 = c.V0;
            c.V0 = 65536u;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V1 = 65536u;
            }
            a.WriteU32(c.S1 + 36u, c.V1);
        }
        else {
            a.WriteU32(c.S1 + 36u, 0u);
        }
        L21:
        c.V1 = 2148466688u;
        // Each of B+40, B+44 and B+48 = origin half-word from B+12 shifted left 16, plus B+36
        // times the signed half-word at B+88, B+90 or B+92. With B+36 = 32768 and B+88 = 10, x
        // gains 327680, which is half of 10 << 16.
        L22:
        c.V1 = c.V1 + 5436u;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 88u);
        c.A0 = a.ReadU32(c.V1 + 36u);
        long p = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)p;
        c.HI = (uint)(p >> 32);
        c.T0 = c.LO;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 90u);
        long r = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A2 = a.ReadU32(c.V1 + 12u);
        c.A3 = c.LO;
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 92u);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 0u);
        long v = (long)(int)c.A0 * (long)(int)c.A1;
        c.LO = (uint)v;
        c.HI = (uint)(v >> 32);
        c.V0 = c.V0 << 16;
        c.V0 = c.V0 + c.T0;
        a.WriteU32(c.V1 + 40u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
        c.V0 = c.V0 << 16;
        c.V0 = c.V0 + c.A3;
        a.WriteU32(c.V1 + 44u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A2 + 4u);
        c.V0 = c.V0 << 16;
        c.A0 = c.LO;
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.V1 + 48u, c.V0);
        // Restores RA and S0..S2 and frees the 80-byte frame.
        c.RA = a.ReadU32(c.SP + 76u);
        c.S2 = a.ReadU32(c.SP + 72u);
        c.S1 = a.ReadU32(c.SP + 68u);
        c.S0 = a.ReadU32(c.SP + 64u);
        c.SP = c.SP + 80u;
    }

    /// <summary>
    /// Passes the offset pointer, still in A0, to func_80074FCC and treats its V0 result as the
    /// target A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073FC0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147958736u;
        func_80074FCC(c, m);
        c.A2 = c.V0;
        c.V0 = 2148466688u;
        c.A0 = c.V0 + 5436u;
        // Only mode 2 keeps a target in B+100: a stored non-zero target is reused while B+64
        // equals B+60, and otherwise the new one is stored. Other modes clear B+100.
        c.V1 = a.ReadU32(c.A0 + 84u);
        c.V0 = 2u;
        if (c.V1 == c.V0) {
            c.A1 = a.ReadU32(c.A0 + 100u);
            if (c.A1 != 0u) {
                c.V1 = a.ReadU32(c.A0 + 64u);
                c.V0 = a.ReadU32(c.A0 + 60u);
                if (c.V1 == c.V0) {
                    goto L0;
                }
            }
            a.WriteU32(c.A0 + 100u, c.A2);
            goto L1;
            L0:
            c.A2 = c.A1;
        }
        else {
            a.WriteU32(c.A0 + 100u, 0u);
        }
        L1:
        if (c.A2 == 0u) {
            c.V1 = 2148466688u;
        }
        else {
            c.V1 = 2148466688u;
            c.V1 = c.V1 + 5436u;
            // The change is 2*(target - B+32*B+120) / B+120 squared, using 32-bit products and
            // truncating toward zero. It is stored in B+96 and added to B+32. Example: target 100,
            // B+32 10 and B+120 3 give 140/9 = 15, so B+32 becomes 25.
            c.A0 = a.ReadU32(c.V1 + 32u);
            c.V0 = a.ReadU32(c.V1 + 120u);
            long b = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A1 = c.LO;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.T0 = c.LO;
            c.V0 = c.A2 - c.A1;
            c.V0 = c.V0 << 1;
            if (c.T0 != 0u) {
                if (c.V0 == 2147483648u && c.T0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.T0);
                    c.HI = (uint)((int)c.V0 % (int)c.T0);
                }
            }
            c.V0 = c.LO;
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.V1 + 96u, c.V0);
            a.WriteU32(c.V1 + 32u, c.A0);
            goto L2;
        }
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 5436u;
        a.WriteU32(c.V0 + 96u, 0u);
        a.WriteU32(c.V0 + 32u, 0u);
        L2:
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Rebuilds C's tables for the id in A0; if the id equals C+0 the method returns at once, so
    /// repeated calls with the same id change nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80074098(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        c.V1 = 2148466688u;
        c.V0 = a.ReadU32(c.V1 + 5560u);
        c.A3 = c.A0;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.V1 + 5560u;
        if (c.A3 == c.V0) {
            a.WriteU32(c.SP + 28u, c.RA);
        }
        else {
            a.WriteU32(c.SP + 28u, c.RA);
            // The record {id, 1} at SP+16 is passed with C+8 and 32 to func_80074104, and its
            // result becomes the count C+4 that func_80073798 compares with 2.
            c.A0 = c.SP + 16u;
            c.A1 = c.S0 + 8u;
            c.A2 = 32u;
            c.V0 = 1u;
            a.WriteU32(c.V1 + 5560u, c.A3);
            a.WriteU32(c.SP + 16u, c.A3);
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147959000u;
            func_80074104(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = c.S0 + 76u;
            c.A2 = 32u;
            a.WriteU32(c.S0 + 4u, c.V0);
            // The record's second word becomes 0 and the call is repeated for C+76, with the
            // result stored as the count C+72.
            a.WriteU32(c.SP + 20u, 0u);
            c.RA = 2147959024u;
            func_80074104(c, m);
            a.WriteU32(c.S0 + 72u, c.V0);
        }
        // Restores RA and S0 and frees the 32-byte frame.
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
}
