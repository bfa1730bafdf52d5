/*
 * Clips the segment from the T3 triple to the T2 triple against a range whose signed 16-bit low
 * and high limits sit in the structure at A3, and writes two resulting points. It stores the
 * segment's difference in a global triple and copies the T3 point into two global output triples
 * as the default result. Each component gets at most one face test: against its high limit when
 * its difference is negative, and against its low limit when its difference is positive. All
 * high-limit tests run first, in component order, then all low-limit tests. The first crossing
 * that lands inside the other two ranges overwrites both outputs, one with the crossing point and
 * one with the T2 point, and sets the crossed component 8 units outside the limit. Both outputs
 * then pass through func_800A65F8 with S4, get three halfword offsets from S4 added, and are
 * stored as six halfwords at S5.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game {

        /// <summary>
        /// Inputs arrive in registers: A3 points to the limits structure, T3 and T2 to triples of
        /// 32-bit words, S4 to the structure passed to func_800A65F8 and read for offsets, and S5
        /// to the output halfwords. GP addresses scratch halfwords from GP+0x514 to GP+0x520. The
        /// results are memory writes only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003A160(CpuContext c, IMemory m){
            PSMemory __ps = (PSMemory)m;
            // Before anything else, the T3 triple's third word is overwritten with the low limit
            // of the third component (halfword A3+0x4, sign-extended) minus 1. The difference,
            // both default outputs and every later read of T3+8 see this value, not the caller's.
            // Example: a limit of 0x0010 gives 15, and 0xFFF0 sign-extends to -16 and gives -17.
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x4)));
            c.V0 = (uint)((uint)c.V0 - 0x1);
            __ps.WriteU32(((uint)(c.T3 + 0x8)), c.V0);
            // The difference T2 minus T3 for each component goes word by word to the triple at
            // 0x800F0000 - 0x19c4, wrapping at 32 bits. The three values also stay in A1, T6 and
            // T4 for the first component's test.
            c.A0 = __ps.ReadU32(((uint)c.T2));
            c.V0 = __ps.ReadU32(((uint)c.T3));
            c.V1 = (uint)0x800F0000;
            c.A1 = (uint)((uint)c.A0 - (uint)c.V0);
            __ps.WriteU32(((uint)(c.V1 - 0x19c4)), c.A1);
            c.A0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
            c.V0 = __ps.ReadU32(((uint)(c.T3 + 0x4)));
            c.V1 = (uint)((uint)c.V1 - 0x19c4);
            c.T6 = (uint)((uint)c.A0 - (uint)c.V0);
            __ps.WriteU32(((uint)(c.V1 + 0x4)), c.T6);
            c.A0 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
            c.V0 = __ps.ReadU32(((uint)(c.T3 + 0x8)));
            c.T4 = (uint)((uint)c.A0 - (uint)c.V0);
            __ps.WriteU32(((uint)(c.V1 + 0x8)), c.T4);
            // Both output triples start as copies of the T3 triple: the first at 0x800F0000 -
            // 0x19a4 (base in T0/T7), the second at 0x800F0000 - 0x19b4 (base in T1/T5). If no
            // face test succeeds, they reach func_800A65F8 unchanged.
            c.V0 = __ps.ReadU32(((uint)c.T3));
            c.T7 = (uint)0x800F0000;
            __ps.WriteU32(((uint)(c.T7 - 0x19a4)), c.V0);
            c.V0 = __ps.ReadU32(((uint)(c.T3 + 0x4)));
            c.T0 = (uint)((uint)c.T7 - 0x19a4);
            __ps.WriteU32(((uint)(c.T0 + 0x4)), c.V0);
            c.V0 = __ps.ReadU32(((uint)(c.T3 + 0x8)));
            __ps.WriteU32(((uint)(c.T0 + 0x8)), c.V0);
            c.V0 = __ps.ReadU32(((uint)c.T3));
            c.T5 = (uint)0x800F0000;
            __ps.WriteU32(((uint)(c.T5 - 0x19b4)), c.V0);
            c.V0 = __ps.ReadU32(((uint)(c.T3 + 0x4)));
            c.T1 = (uint)((uint)c.T5 - 0x19b4);
            __ps.WriteU32(((uint)(c.T1 + 0x4)), c.V0);
            c.V0 = __ps.ReadU32(((uint)(c.T3 + 0x8)));
            __ps.WriteU32(((uint)(c.T1 + 0x8)), c.V0);
            // Scratch halfwords GP+0x514, +0x516 and +0x518 take the high limits from A3+0x20,
            // +0x12 and +0xc, and the negative-difference tests use these as their planes. V1
            // keeps the first limit, zero-extended, for the sign extension below.
            c.V1 = __ps.ReadU16(((uint)(c.A3 + 0x20)));
            __ps.WriteU16(((uint)(c.GP + 0x514)), (ushort)c.V1);
            c.V0 = __ps.ReadU16(((uint)(c.A3 + 0x12)));
            __ps.WriteU16(((uint)(c.GP + 0x516)), (ushort)c.V0);
            c.V0 = __ps.ReadU16(((uint)(c.A3 + 0xc)));
            __ps.WriteU16(((uint)(c.GP + 0x518)), (ushort)c.V0);
            // A zero or positive first difference cannot cross the high limit, so only a negative
            // A1 enters the test. Every miss continues with the second component.
            if((int)c.A1 >= 0) {
                c.V0 = (uint)c.V1 << 16;
            } else {
                c.V0 = (uint)c.V1 << 16;
                c.V1 = __ps.ReadU32(((uint)c.T3));
                // A2 is the high limit sign-extended from 16 bits, so 0xFFF6 becomes -10. The
                // first check rejects plane - T3 < difference, meaning the T2 point still lies
                // above the plane and the segment stops short of it.
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((uint)c.A2 - (uint)c.V1);
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                } else {
                    // The second check rejects a T3 point already below the plane. Passing both
                    // checks means T3 >= plane >= T2 on this component.
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if(c.V0 == 0) {
                        // The numerator is plane minus the T2 component, shifted into 4.12 fixed
                        // point. Divided by the negative difference, it gives a fraction t in
                        // [-4096, 0], measured back from T2 toward T3. A magnitude of 2^19 or more
                        // wraps in the shift.
                        c.V0 = __ps.ReadU32(((uint)c.T2));
                        c.V0 = (uint)((uint)c.A2 - (uint)c.V0);
                        c.V0 = (uint)((uint)c.V0 << 12);
                        if(c.A1 != 0) {                // Avoid division by zero
                            if(c.V0 == 0x80000000 && c.A1 == 0xffffffff) {      // Avoid overflow
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                // C# integer division truncates toward zero, so t rounds toward
                                // zero. The sign test above already guarantees that A1 is nonzero
                                // here.
                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                            }
                        }
                        // Example: T3 first component 100, T2 first component 40, high limit 80.
                        // The difference is -60, and plane - T3 = -20 is not below -60. T3 (100)
                        // is not below 80. So t = (40 << 12) / -60 = 163840 / -60 = -2730.
                        c.A0 = c.LO;
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.T6);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        c.T6 = c.LO;
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.T4);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        // The crossing's second component is T2's second component plus (t ×
                        // difference) >> 12. Only the halfword at T2+4 is read, and the sum is
                        // stored as 16 bits at GP+0x51e. Continuing the example with second
                        // difference 30 and T2 second component 10: -2730 × 30 = -81900, the
                        // arithmetic shift gives -20, and the result is -10. That is one third of
                        // the way from T3 (-20) to T2.
                        c.V1 = __ps.ReadU16(((uint)(c.T2 + 0x4)));
                        c.V0 = (uint)((int)c.T6 >> 12);
                        c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x51e)), (ushort)c.V1);
                        c.V1 = (uint)c.V1 << 16;
                        // The third component is computed the same way and stored at GP+0x520. A0
                        // keeps the unsigned sum until it is sign-extended from bit 15 for the
                        // range check.
                        c.A0 = __ps.ReadU16(((uint)(c.T2 + 0x8)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x520)), (ushort)c.A0);
                        // The crossing counts only when its second component lies in [A3+0x2,
                        // A3+0x12] and its third in [A3+0x4, A3+0xc]. All values are signed 16-bit
                        // and both ends are inclusive. Any failing comparison drops through to the
                        // second component's test.
                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x2)));
                        c.A1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                        if(c.V0 == 0) {
                            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x12)));
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if(c.V0 != 0) {
                                c.V1 = (uint)c.A0 << 16;
                            } else {
                                c.V1 = (uint)c.A0 << 16;
                                // V1 becomes the sign-extended third component of the crossing,
                                // used by the last range check and by the store on a hit.
                                c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x4)));
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                if(c.V0 == 0) {
                                    c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0xc)));
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if(c.V0 == 0) {
                                        c.V0 = 0x800F0000;
                                        c.V0 = (uint)((uint)c.V0 - 0x250e);
                                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.V0 - 0x2)));
                                        // On a high-limit hit for the first component, the first
                                        // output ends as (limit + 8, crossing second, crossing
                                        // third). The second output ends as (limit + 8, T2 second
                                        // word, T2 third word). The first component is placed one
                                        // step of 8 beyond the range, not on the limit itself.
                                        __ps.WriteU32(((uint)(c.T0 + 0x4)), c.A1);
                                        __ps.WriteU32(((uint)(c.T0 + 0x8)), c.V1);
                                        __ps.WriteU32(((uint)(c.T7 - 0x19a4)), c.V0);
                                        c.V0 = __ps.ReadU32(((uint)c.T2));
                                        __ps.WriteU32(((uint)(c.T5 - 0x19b4)), c.V0);
                                        c.V0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
                                        __ps.WriteU32(((uint)(c.T1 + 0x4)), c.V0);
                                        c.V1 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
                                        c.V0 = (uint)((uint)c.A2 + 0x8);
                                        __ps.WriteU32(((uint)(c.T7 - 0x19a4)), c.V0);
                                        __ps.WriteU32(((uint)(c.T5 - 0x19b4)), c.V0);
                                        __ps.WriteU32(((uint)(c.T1 + 0x8)), c.V1);
                                        // Once one face is taken, no other face is tested. Control
                                        // goes straight to the transform and output step.
                                        goto L_8003A4B4;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A1 and T0 are reloaded for the second component because the first test may have
            // overwritten A1. The difference is read back from the global triple at T0+4.
            c.A1 = (uint)0x800F0000;
            c.T0 = (uint)((uint)c.A1 - 0x19c4);
            c.A0 = __ps.ReadU32(((uint)(c.T0 + 0x4)));
            if((int)c.A0 < 0) {
                // The plane is the second component's high limit, read back sign-extended from
                // GP+0x516. The two rejections mirror the first component: T2 still above the
                // plane, or T3 already below it.
                c.A2 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x516)));
                c.V1 = __ps.ReadU32(((uint)(c.T3 + 0x4)));
                c.V0 = (uint)((uint)c.A2 - (uint)c.V1);
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if(c.V0 == 0) {
                        c.V0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
                        c.V0 = (uint)((uint)c.A2 - (uint)c.V0);
                        c.V0 = (uint)((uint)c.V0 << 12);
                        if(c.A0 != 0) {                // Avoid division by zero
                            if(c.V0 == 0x80000000 && c.A0 == 0xffffffff) {      // Avoid overflow
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        // The first and third differences are reread from the global triple (A1 -
                        // 0x19c4 and T0+8), because the registers no longer hold them. Both are
                        // scaled by t.
                        c.V0 = __ps.ReadU32(((uint)(c.A1 - 0x19c4)));
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.V0);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        c.T1 = c.LO;
                        c.V0 = __ps.ReadU32(((uint)(c.T0 + 0x8)));
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.V0);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        // The crossing's first component (T2's first halfword plus the scaled
                        // first difference) goes to GP+0x51c. Its third component goes to
                        // GP+0x520, replacing any value left there by the first test.
                        c.V1 = __ps.ReadU16(((uint)c.T2));
                        c.V0 = (uint)((int)c.T1 >> 12);
                        c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x51c)), (ushort)c.V1);
                        c.V1 = (uint)c.V1 << 16;
                        c.A0 = __ps.ReadU16(((uint)(c.T2 + 0x8)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x520)), (ushort)c.A0);
                        // The range checks for this crossing are: first component in [A3+0x0,
                        // A3+0x20] and third in [A3+0x4, A3+0xc].
                        c.V0 = (uint)(short)__ps.ReadU16(((uint)c.A3));
                        c.A1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                        if(c.V0 == 0) {
                            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x20)));
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if(c.V0 != 0) {
                                c.V1 = (uint)c.A0 << 16;
                            } else {
                                c.V1 = (uint)c.A0 << 16;
                                c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x4)));
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                if(c.V0 == 0) {
                                    c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0xc)));
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if(c.V0 != 0) {
                                        c.A0 = (uint)0x800F0000;
                                    } else {
                                        // On a high-limit hit for the second component, the first
                                        // output gets the crossing's first and third components
                                        // and the second output gets T2's first two words. V1 =
                                        // limit + 8 and A1 = T2's third word go to the shared tail
                                        // at L_8003A64C, which overwrites both second words with
                                        // V1.
                                        c.A0 = (uint)0x800F0000;
                                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x51e)));
                                        __ps.WriteU32(((uint)(c.A0 - 0x19a4)), c.A1);
                                        c.A0 = (uint)((uint)c.A0 - 0x19a4);
                                        __ps.WriteU32(((uint)(c.A0 + 0x8)), c.V1);
                                        __ps.WriteU32(((uint)(c.A0 + 0x4)), c.V0);
                                        c.V1 = __ps.ReadU32(((uint)c.T2));
                                        c.V0 = (uint)0x800F0000;
                                        __ps.WriteU32(((uint)(c.V0 - 0x19b4)), c.V1);
                                        c.V1 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
                                        c.V0 = (uint)((uint)c.V0 - 0x19b4);
                                        __ps.WriteU32(((uint)(c.V0 + 0x4)), c.V1);
                                        c.A1 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
                                        c.V1 = (uint)((uint)c.A2 + 0x8);
                                        goto L_8003A64C;
                                    }
                                }
                            }
                        }
                        // This is reached when a computed crossing fails its range checks. A1 and
                        // T0 are reloaded because A1 held a crossing value, and the next test uses
                        // T0 as the difference base and A1 for the reread at A1 - 0x19c4.
                        c.A1 = (uint)0x800F0000;
                        c.T0 = (uint)((uint)c.A1 - 0x19c4);
                    }
                }
            }
            // The third component's high-limit test runs only when its difference is negative.
            // That difference was computed against the rewritten T3 third word.
            c.A0 = __ps.ReadU32(((uint)(c.T0 + 0x8)));
            if((int)c.A0 < 0) {
                c.A2 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x518)));
                c.V1 = __ps.ReadU32(((uint)(c.T3 + 0x8)));
                c.V0 = (uint)((uint)c.A2 - (uint)c.V1);
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if(c.V0 == 0) {
                        // t comes from the negative third difference. The first difference (A1 -
                        // 0x19c4) and the second (T0+4) are scaled, and the crossing goes to
                        // GP+0x51c and GP+0x51e.
                        c.V0 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
                        c.V0 = (uint)((uint)c.A2 - (uint)c.V0);
                        c.V0 = (uint)((uint)c.V0 << 12);
                        if(c.A0 != 0) {                // Avoid division by zero
                            if(c.V0 == 0x80000000 && c.A0 == 0xffffffff) {      // Avoid overflow
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        c.V0 = __ps.ReadU32(((uint)(c.A1 - 0x19c4)));
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.V0);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        c.T1 = c.LO;
                        c.V0 = __ps.ReadU32(((uint)(c.T0 + 0x4)));
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.V0);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        c.V1 = __ps.ReadU16(((uint)c.T2));
                        c.V0 = (uint)((int)c.T1 >> 12);
                        c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x51c)), (ushort)c.V1);
                        c.V1 = (uint)c.V1 << 16;
                        c.A0 = __ps.ReadU16(((uint)(c.T2 + 0x4)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x51e)), (ushort)c.A0);
                        // The crossing is accepted only with its first component in [A3+0x0,
                        // A3+0x20] and its second in [A3+0x2, A3+0x12].
                        c.V0 = (uint)(short)__ps.ReadU16(((uint)c.A3));
                        c.A1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                        if(c.V0 == 0) {
                            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x20)));
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if(c.V0 != 0) {
                                c.V1 = (uint)c.A0 << 16;
                            } else {
                                c.V1 = (uint)c.A0 << 16;
                                c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x2)));
                                c.A0 = (uint)((int)c.V1 >> 16);
                                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                if(c.V0 == 0) {
                                    c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x12)));
                                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                    if(c.V0 != 0) {
                                        c.V1 = (uint)0x800F0000;
                                    } else {
                                        // On a high-limit hit for the third component, the first
                                        // output gets the crossing's first and second components
                                        // and the second output gets T2's first two words. A0 =
                                        // limit + 8 and A1 = T2's third word go to L_8003A5E0,
                                        // which finishes both third words.
                                        c.V1 = (uint)0x800F0000;
                                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x520)));
                                        __ps.WriteU32(((uint)(c.V1 - 0x19a4)), c.A1);
                                        c.V1 = (uint)((uint)c.V1 - 0x19a4);
                                        __ps.WriteU32(((uint)(c.V1 + 0x4)), c.A0);
                                        __ps.WriteU32(((uint)(c.V1 + 0x8)), c.V0);
                                        c.A0 = __ps.ReadU32(((uint)c.T2));
                                        c.V0 = (uint)0x800F0000;
                                        __ps.WriteU32(((uint)(c.V0 - 0x19b4)), c.A0);
                                        c.A0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
                                        c.V0 = (uint)((uint)c.V0 - 0x19b4);
                                        __ps.WriteU32(((uint)(c.V0 + 0x4)), c.A0);
                                        c.A1 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
                                        c.A0 = (uint)((uint)c.A2 + 0x8);
                                        goto L_8003A5E0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // No high limit was hit, so the scratch halfwords switch to the low limits at A3+0x0,
            // +0x2 and +0x4 for the positive-difference tests. V1 keeps the first low limit for
            // the sign extension below.
            c.V1 = __ps.ReadU16(((uint)c.A3));
            __ps.WriteU16(((uint)(c.GP + 0x514)), (ushort)c.V1);
            c.V0 = __ps.ReadU16(((uint)(c.A3 + 0x2)));
            __ps.WriteU16(((uint)(c.GP + 0x516)), (ushort)c.V0);
            c.V0 = __ps.ReadU16(((uint)(c.A3 + 0x4)));
            __ps.WriteU16(((uint)(c.GP + 0x518)), (ushort)c.V0);
            c.V0 = (uint)0x800F0000;
            c.A0 = __ps.ReadU32(((uint)(c.V0 - 0x19c4)));
            // Only a strictly positive first difference can cross the low limit. A1 is set on both
            // sides because the second component's code reads the global triple through it.
            if((int)c.A0 <= 0) {
                c.A1 = (uint)((uint)c.V0 - 0x19c4);
            } else {
                c.A1 = (uint)((uint)c.V0 - 0x19c4);
                c.V0 = (uint)c.V1 << 16;
                c.V1 = __ps.ReadU32(((uint)c.T3));
                // T0 is the sign-extended low limit. The test rejects a difference below plane -
                // T3 (T2 still below the plane) and a T3 point already above the plane. Passing
                // means T3 <= plane <= T2.
                c.T0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((uint)c.T0 - (uint)c.V1);
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                    if(c.V0 == 0) {
                        // t = ((plane - T2) << 12) / difference, with a numerator of at most zero
                        // and a positive difference, so t again lies in [-4096, 0]. Example: T3
                        // 10, T2 70, low limit 40 gives difference 60 and t = (-30 << 12) / 60 =
                        // -122880 / 60 = -2048, the midpoint.
                        c.V0 = __ps.ReadU32(((uint)c.T2));
                        c.V0 = (uint)((uint)c.T0 - (uint)c.V0);
                        c.V0 = (uint)((uint)c.V0 << 12);
                        if(c.A0 != 0) {                // Avoid division by zero
                            if(c.V0 == 0x80000000 && c.A0 == 0xffffffff) {      // Avoid overflow
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        // A1 is the global difference base here, so A1+0x4 and A1+0x8 are the
                        // second and third differences.
                        c.V0 = __ps.ReadU32(((uint)(c.A1 + 0x4)));
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.V0);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        c.T1 = c.LO;
                        c.V0 = __ps.ReadU32(((uint)(c.A1 + 0x8)));
                        {
                            long __result = (long)((int)c.A0) * (long)((int)c.V0);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                        }
                        c.V1 = __ps.ReadU16(((uint)(c.T2 + 0x4)));
                        c.V0 = (uint)((int)c.T1 >> 12);
                        c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x51e)), (ushort)c.V1);
                        c.V1 = (uint)c.V1 << 16;
                        c.A0 = __ps.ReadU16(((uint)(c.T2 + 0x8)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
                        __ps.WriteU16(((uint)(c.GP + 0x520)), (ushort)c.A0);
                        // A2 holds the crossing's second component. If it is below A3+0x2 or above
                        // A3+0x12, control jumps to L_8003A5D8 with A1 reset to 0x800F0000, which
                        // that label needs to derive T0.
                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x2)));
                        c.A2 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                        if(c.V0 != 0) {
                            c.A1 = (uint)0x800F0000;
                            goto L_8003A5D8;
                        }
                        c.A1 = (uint)0x800F0000;
                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x12)));
                        c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                        if(c.V0 != 0) {
                            c.V1 = (uint)c.A0 << 16;
                            goto L_8003A5D8;
                        }
                        // A1 now holds the crossing's third component, checked against [A3+0x4,
                        // A3+0xc]. Failures fall to the reload after this block.
                        c.V1 = (uint)c.A0 << 16;
                        c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x4)));
                        c.A1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                        if(c.V0 == 0) {
                            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0xc)));
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if(c.V0 != 0) {
                                c.A0 = (uint)0x800F0000;
                            } else {
                                // On a low-limit hit for the first component, the first output
                                // ends as (limit - 8, crossing second, crossing third). The second
                                // output ends as (limit - 8, T2 second word, T2 third word). Both
                                // sit 8 units below the range.
                                c.A0 = (uint)0x800F0000;
                                c.V0 = (uint)0x800F0000;
                                c.V0 = (uint)((uint)c.V0 - 0x250e);
                                c.V1 = (uint)(short)__ps.ReadU16(((uint)(c.V0 - 0x2)));
                                c.V0 = (uint)((uint)c.A0 - 0x19a4);
                                __ps.WriteU32(((uint)(c.V0 + 0x4)), c.A2);
                                __ps.WriteU32(((uint)(c.V0 + 0x8)), c.A1);
                                __ps.WriteU32(((uint)(c.A0 - 0x19a4)), c.V1);
                                c.V0 = __ps.ReadU32(((uint)c.T2));
                                c.V1 = (uint)0x800F0000;
                                __ps.WriteU32(((uint)(c.V1 - 0x19b4)), c.V0);
                                c.V0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
                                c.A1 = (uint)((uint)c.V1 - 0x19b4);
                                __ps.WriteU32(((uint)(c.A1 + 0x4)), c.V0);
                                c.A2 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
                                c.V0 = (uint)((uint)c.T0 - 0x8);
                                __ps.WriteU32(((uint)(c.A0 - 0x19a4)), c.V0);
                                __ps.WriteU32(((uint)(c.V1 - 0x19b4)), c.V0);
                                __ps.WriteU32(((uint)(c.A1 + 0x8)), c.A2);
                                goto L_8003A4B4;
                            }
                        }
                    }
                }
            }
            c.A1 = (uint)0x800F0000;
            L_8003A5D8:
            c.T0 = (uint)((uint)c.A1 - 0x19c4);
            // The second component's low-limit test runs only for a positive difference, against
            // the limit in GP+0x516. Otherwise it jumps to the third component at L_8003A644.
            c.A0 = __ps.ReadU32(((uint)(c.T0 + 0x4)));
            if((int)c.A0 <= 0) {
                goto L_8003A644;
            }
            c.A2 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x516)));
            c.V1 = __ps.ReadU32(((uint)(c.T3 + 0x4)));
            c.V0 = (uint)((uint)c.A2 - (uint)c.V1);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if(c.V0 != 0) {
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                goto L_8003A644;
            }
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if(c.V0 != 0) {
                goto L_8003A644;
            }
            // This uses the same fixed-point fraction. The first difference is reread through A1 -
            // 0x19c4 and the third through T0+8, and the crossing's first and third components go
            // to GP+0x51c and GP+0x520.
            c.V0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
            c.V0 = (uint)((uint)c.A2 - (uint)c.V0);
            c.V0 = (uint)((uint)c.V0 << 12);
            if(c.A0 != 0) {                // Avoid division by zero
                if(c.V0 == 0x80000000 && c.A0 == 0xffffffff) {      // Avoid overflow
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.A0 = c.LO;
            c.V0 = __ps.ReadU32(((uint)(c.A1 - 0x19c4)));
            {
                long __result = (long)((int)c.A0) * (long)((int)c.V0);
                c.LO = (uint)__result;
                c.HI = (uint)(__result >> 32);
            }
            c.T1 = c.LO;
            c.V0 = __ps.ReadU32(((uint)(c.T0 + 0x8)));
            {
                long __result = (long)((int)c.A0) * (long)((int)c.V0);
                c.LO = (uint)__result;
                c.HI = (uint)(__result >> 32);
            }
            c.V1 = __ps.ReadU16(((uint)c.T2));
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
            __ps.WriteU16(((uint)(c.GP + 0x51c)), (ushort)c.V1);
            c.V1 = (uint)c.V1 << 16;
            c.A0 = __ps.ReadU16(((uint)(c.T2 + 0x8)));
            c.A1 = c.LO;
            c.V0 = (uint)((int)c.A1 >> 12);
            c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
            __ps.WriteU16(((uint)(c.GP + 0x520)), (ushort)c.A0);
            // The crossing must have its first component in [A3+0x0, A3+0x20] and its third in
            // [A3+0x4, A3+0xc]. Any failure moves on to the third component.
            c.V0 = (uint)(short)__ps.ReadU16(((uint)c.A3));
            c.A1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if(c.V0 != 0) {
                goto L_8003A644;
            }
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x20)));
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if(c.V0 != 0) {
                c.V1 = (uint)c.A0 << 16;
                goto L_8003A644;
            }
            c.V1 = (uint)c.A0 << 16;
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x4)));
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if(c.V0 != 0) {
                goto L_8003A644;
            }
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0xc)));
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if(c.V0 != 0) {
                c.A0 = (uint)0x800F0000;
                goto L_8003A644;
            }
            // On a low-limit hit for the second component, the first output gets the crossing's
            // first and third components and the second output gets T2's first two words. V1 =
            // limit - 8 and A1 = T2's third word are then stored by the tail below.
            c.A0 = (uint)0x800F0000;
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x51e)));
            __ps.WriteU32(((uint)(c.A0 - 0x19a4)), c.A1);
            c.A0 = (uint)((uint)c.A0 - 0x19a4);
            __ps.WriteU32(((uint)(c.A0 + 0x8)), c.V1);
            __ps.WriteU32(((uint)(c.A0 + 0x4)), c.V0);
            c.V1 = __ps.ReadU32(((uint)c.T2));
            c.V0 = (uint)0x800F0000;
            __ps.WriteU32(((uint)(c.V0 - 0x19b4)), c.V1);
            c.V1 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
            c.V0 = (uint)((uint)c.V0 - 0x19b4);
            __ps.WriteU32(((uint)(c.V0 + 0x4)), c.V1);
            c.A1 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
            c.V1 = (uint)((uint)c.A2 - 0x8);
            // This tail is shared by second-component hits on either side, and A0 and V0 must hold
            // the two output bases on arrival. V1 (limit plus or minus 8) replaces the second word
            // of both outputs, and A1 fills the second output's third word.
            L_8003A64C:
            __ps.WriteU32(((uint)(c.A0 + 0x4)), c.V1);
            __ps.WriteU32(((uint)(c.V0 + 0x4)), c.V1);
            __ps.WriteU32(((uint)(c.V0 + 0x8)), c.A1);
            goto L_8003A4B4;
            // This is the last test: the third component against its low limit. It is reached
            // after any miss of the second low-limit test. A1 and T0 are reset because earlier
            // paths change A1.
            L_8003A644:
            c.A1 = (uint)0x800F0000;
            c.T0 = (uint)((uint)c.A1 - 0x19c4);
            c.A0 = __ps.ReadU32(((uint)(c.T0 + 0x8)));
            // A difference of zero or less here means no face was crossed at all. Both outputs
            // keep their T3 copies and control goes to the output step.
            if((int)c.A0 <= 0) {
                goto L_8003A4B4;
            }
            c.A2 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x518)));
            c.V1 = __ps.ReadU32(((uint)(c.T3 + 0x8)));
            c.V0 = (uint)((uint)c.A2 - (uint)c.V1);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if(c.V0 != 0) {
                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                goto L_8003A4B4;
            }
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if(c.V0 != 0) {
                goto L_8003A4B4;
            }
            // The crossing's first and second components, scaled from the first and second
            // differences, go to GP+0x51c and GP+0x51e.
            c.V0 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
            c.V0 = (uint)((uint)c.A2 - (uint)c.V0);
            c.V0 = (uint)((uint)c.V0 << 12);
            if(c.A0 != 0) {                // Avoid division by zero
                if(c.V0 == 0x80000000 && c.A0 == 0xffffffff) {      // Avoid overflow
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.A0 = c.LO;
            c.V0 = __ps.ReadU32(((uint)(c.A1 - 0x19c4)));
            {
                long __result = (long)((int)c.A0) * (long)((int)c.V0);
                c.LO = (uint)__result;
                c.HI = (uint)(__result >> 32);
            }
            c.T1 = c.LO;
            c.V0 = __ps.ReadU32(((uint)(c.T0 + 0x4)));
            {
                long __result = (long)((int)c.A0) * (long)((int)c.V0);
                c.LO = (uint)__result;
                c.HI = (uint)(__result >> 32);
            }
            c.V1 = __ps.ReadU16(((uint)c.T2));
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V1 = (uint)((uint)c.V1 + (uint)c.V0);
            __ps.WriteU16(((uint)(c.GP + 0x51c)), (ushort)c.V1);
            c.V1 = (uint)c.V1 << 16;
            c.A0 = __ps.ReadU16(((uint)(c.T2 + 0x4)));
            c.A1 = c.LO;
            c.V0 = (uint)((int)c.A1 >> 12);
            c.A0 = (uint)((uint)c.A0 + (uint)c.V0);
            __ps.WriteU16(((uint)(c.GP + 0x51e)), (ushort)c.A0);
            // The crossing is accepted only with its first component in [A3+0x0, A3+0x20] and its
            // second in [A3+0x2, A3+0x12].
            c.V0 = (uint)(short)__ps.ReadU16(((uint)c.A3));
            c.A1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
            if(c.V0 != 0) {
                goto L_8003A4B4;
            }
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x20)));
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if(c.V0 != 0) {
                c.V1 = (uint)c.A0 << 16;
                goto L_8003A4B4;
            }
            c.V1 = (uint)c.A0 << 16;
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x2)));
            c.A0 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if(c.V0 != 0) {
                goto L_8003A4B4;
            }
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.A3 + 0x12)));
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if(c.V0 != 0) {
                c.V1 = (uint)0x800F0000;
                goto L_8003A4B4;
            }
            // On a low-limit hit for the third component, the first output gets the crossing's
            // first and second components and the second output gets T2's first two words. A0 =
            // limit - 8 and A1 = T2's third word go into L_8003A5E0.
            c.V1 = (uint)0x800F0000;
            c.V0 = (uint)(short)__ps.ReadU16(((uint)(c.GP + 0x520)));
            __ps.WriteU32(((uint)(c.V1 - 0x19a4)), c.A1);
            c.V1 = (uint)((uint)c.V1 - 0x19a4);
            __ps.WriteU32(((uint)(c.V1 + 0x4)), c.A0);
            __ps.WriteU32(((uint)(c.V1 + 0x8)), c.V0);
            c.A0 = __ps.ReadU32(((uint)c.T2));
            c.V0 = (uint)0x800F0000;
            __ps.WriteU32(((uint)(c.V0 - 0x19b4)), c.A0);
            c.A0 = __ps.ReadU32(((uint)(c.T2 + 0x4)));
            c.V0 = (uint)((uint)c.V0 - 0x19b4);
            __ps.WriteU32(((uint)(c.V0 + 0x4)), c.A0);
            c.A1 = __ps.ReadU32(((uint)(c.T2 + 0x8)));
            c.A0 = (uint)((uint)c.A2 - 0x8);
            // This tail is shared by third-component hits, with V1 and V0 holding the two output
            // bases. The first output's third word becomes A0, the offset limit. The second
            // output's third word is written twice and ends as A0 as well.
            L_8003A5E0:
            __ps.WriteU32(((uint)(c.V1 + 0x8)), c.A0);
            __ps.WriteU32(((uint)(c.V0 + 0x8)), c.A1);
            __ps.WriteU32(((uint)(c.V0 + 0x8)), c.A0);
            // Every path joins here, whether a face was hit or not.
            L_8003A4B4:
            c.A0 = (uint)c.S4;
            c.S2 = (uint)0x800F0000;
            c.S0 = (uint)((uint)c.S2 - 0x19a4);
            c.A1 = c.S0;
            c.A2 = c.S0;
            c.RA = 0x8003a940;
            func_800A65F8(c, m);
            // The same call is made for the second output, with its address kept in S1/S3.
            c.A0 = (uint)c.S4;
            c.S3 = (uint)0x800F0000;
            c.S1 = (uint)((uint)c.S3 - 0x19b4);
            c.A1 = c.S1;
            c.A2 = c.S1;
            c.RA = 0x8003a958;
            func_800A65F8(c, m);
            // Each component of the first output is read as a halfword, gets the halfword at
            // S4+0x14, +0x18 or +0x1c added, and is stored at S5+0x0, +0x2 or +0x4. The sums wrap
            // to 16 bits; for example, 0x0100 plus 0x0020 stores 0x0120.
            c.V0 = __ps.ReadU16(((uint)(c.S2 - 0x19a4)));
            c.V1 = __ps.ReadU16(((uint)(c.S4 + 0x14)));
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            __ps.WriteU16(((uint)c.S5), (ushort)c.V0);
            c.V0 = __ps.ReadU16(((uint)(c.S0 + 0x4)));
            c.V1 = __ps.ReadU16(((uint)(c.S4 + 0x18)));
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            __ps.WriteU16(((uint)(c.S5 + 0x2)), (ushort)c.V0);
            c.V0 = __ps.ReadU16(((uint)(c.S0 + 0x8)));
            c.V1 = __ps.ReadU16(((uint)(c.S4 + 0x1c)));
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            __ps.WriteU16(((uint)(c.S5 + 0x4)), (ushort)c.V0);
            // The second output goes to S5+0x8, +0xa and +0xc with the same three offsets. The
            // halfword at S5+0x6 is not written.
            c.V0 = __ps.ReadU16(((uint)(c.S3 - 0x19b4)));
            c.V1 = __ps.ReadU16(((uint)(c.S4 + 0x14)));
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            __ps.WriteU16(((uint)(c.S5 + 0x8)), (ushort)c.V0);
            c.V0 = __ps.ReadU16(((uint)(c.S1 + 0x4)));
            c.V1 = __ps.ReadU16(((uint)(c.S4 + 0x18)));
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            __ps.WriteU16(((uint)(c.S5 + 0xa)), (ushort)c.V0);
            c.V0 = __ps.ReadU16(((uint)(c.S1 + 0x8)));
            c.V1 = __ps.ReadU16(((uint)(c.S4 + 0x1c)));
            c.V0 = (uint)((uint)c.V0 + (uint)c.V1);
            __ps.WriteU16(((uint)(c.S5 + 0xc)), (ushort)c.V0);
            // RA and S0 to S5 are restored from SP+0x10 to SP+0x28, and the 0x30-byte frame is
            // released. This code must therefore run inside a frame whose slots already hold the
            // caller's values. S4 and S5 are used above before being restored.
            c.RA = __ps.ReadU32(((uint)(c.SP + 0x28)));
            c.S5 = __ps.ReadU32(((uint)(c.SP + 0x24)));
            c.S4 = __ps.ReadU32(((uint)(c.SP + 0x20)));
            c.S3 = __ps.ReadU32(((uint)(c.SP + 0x1c)));
            c.S2 = __ps.ReadU32(((uint)(c.SP + 0x18)));
            c.S1 = __ps.ReadU32(((uint)(c.SP + 0x14)));
            c.S0 = __ps.ReadU32(((uint)(c.SP + 0x10)));
            c.SP = (uint)((uint)c.SP + 0x30);
        }
    }
}
