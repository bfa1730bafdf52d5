/*
 * Clips the segment from the point at T3 to the point at T2 against a box whose bounds are signed
 * 16-bit values at A3, then passes the two resulting points on. First it sets T3.x to the box's
 * lower x bound minus one. Three scratch vectors of three ints sit at fixed offsets below
 * 2148466688, called D, P and Q below: D (−6596) holds T2 − T3, and P (−6564) and Q (−6580) start
 * as copies of T3. Six face tests then run in a fixed order: upper x, y, z, then lower x, y, z.
 * The first face the segment crosses whose hit point lies inside the other two axes' bounds sets P
 * to that hit point, with the face axis moved 8 units outside the face, and sets Q to T2 with the
 * same axis replaced. P and Q go with S4 to func_800A65F8, and six offset halfwords are stored at
 * S5; the method then unwinds a 48-byte stack frame it did not build, so it must be entered with
 * that frame already in place.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// On entry A3 points at the bounds, T2 and T3 at three-int vectors, GP at the halfword
        /// slots GP+1300..1312, and S4/S5 at the caller's input and output records. Saved registers
        /// must sit at SP+16..40. Each pair of bounds is read as (lower, upper): x uses A3+0 and
        /// A3+32, y uses A3+2 and A3+18, z uses A3+4 and A3+12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003A110(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The cast to short sign-extends the bound before the subtraction, so a lower x bound
            // of −5 gives −6, not 65530.
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3)));
            c.V0 = unchecked((uint)((int)c.V0 - 1));
            // This overwrites the first word of the T3 vector itself. Every later read of T3.x
            // sees the new value, including the copies into P and Q and the lower-x crossing test.
            mem.WriteU32((uint)(c.T3), (uint)c.V0);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T2)));
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3)));
            c.V1 = 2148466688u;
            // D.x = T2.x − T3.x is written to memory and also kept in A1 for the upper-x phase.
            // Likewise D.y stays in T6 and D.z in T4 for this phase's products. Example: T3 = (99,
            // 10, 0) and T2 = (149, 30, −40) give D = (50, 20, −40).
            c.A1 = (uint)(unchecked((uint)((int)c.A0 - (int)c.V0)));
            mem.WriteU32((uint)(c.V1 - 6596u), (uint)c.A1);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3 + 4u)));
            c.V1 = unchecked(c.V1 - 6596u);
            c.T6 = (uint)(unchecked((uint)((int)c.A0 - (int)c.V0)));
            mem.WriteU32((uint)(c.V1 + 4u), (uint)c.T6);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3 + 8u)));
            c.T4 = (uint)(unchecked((uint)((int)c.A0 - (int)c.V0)));
            mem.WriteU32((uint)(c.V1 + 8u), (uint)c.T4);
            // P and Q both start as copies of the modified T3. When no face is accepted, these
            // copies are what reach func_800A65F8 and the S5 output.
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3)));
            c.T7 = 2148466688u;
            mem.WriteU32((uint)(c.T7 - 6564u), (uint)c.V0);
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3 + 4u)));
            c.T0 = unchecked(c.T7 - 6564u);
            mem.WriteU32((uint)(c.T0 + 4u), (uint)c.V0);
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3 + 8u)));
            mem.WriteU32((uint)(c.T0 + 8u), (uint)c.V0);
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3)));
            c.T5 = 2148466688u;
            mem.WriteU32((uint)(c.T5 - 6580u), (uint)c.V0);
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3 + 4u)));
            c.T1 = unchecked(c.T5 - 6580u);
            mem.WriteU32((uint)(c.T1 + 4u), (uint)c.V0);
            c.V0 = (uint)(mem.ReadU32((uint)(c.T3 + 8u)));
            mem.WriteU32((uint)(c.T1 + 8u), (uint)c.V0);
            // GP+1300/1302/1304 receive the upper bounds from A3+32, A3+18 and A3+12 for the three
            // upper-face phases. They are later overwritten with the lower bounds before the
            // lower-face phases read them.
            c.V1 = (uint)(mem.ReadU16((uint)(c.A3 + 32u)));
            mem.WriteU16((uint)(c.GP + 1300u), (ushort)c.V1);
            c.V0 = (uint)(mem.ReadU16((uint)(c.A3 + 18u)));
            mem.WriteU16((uint)(c.GP + 1302u), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.A3 + 12u)));
            mem.WriteU16((uint)(c.GP + 1304u), (ushort)c.V0);
            // The upper-x phase runs only when D.x is negative, that is, when moving from T3
            // towards T2 decreases x. A zero or positive D.x goes straight to the upper-y phase.
            if (((int)c.A1 >= 0))
            {
                c.V0 = unchecked((uint)c.V1 << 16);
            }

            else
            {
                c.V0 = unchecked((uint)c.V1 << 16);
                c.V1 = (uint)(mem.ReadU32((uint)(c.T3)));
                // A2 is the upper x bound sign-extended by the shift pair; it is the plane the
                // crossing is measured against.
                c.A2 = (uint)(unchecked((uint)((int)c.V0 >> 16)));
                c.V0 = unchecked(c.A2 - c.V1);
                // The first test rejects when A2 − T3.x < D.x, meaning T2.x = T3.x + D.x still
                // lies above the plane. The second rejects when T3.x < A2, meaning the start is
                // already below it. Only a segment that starts at or above the plane and ends at
                // or below it gets through.
                c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                }

                else
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // This computes the crossing parameter s = ((A2 − T2.x) << 12) / D.x, in
                        // units of 1/4096, measured from T2 back along D, so s is zero or
                        // negative. Example: plane 300, T2.x 150, D.x −200 give 150·4096 / −200 =
                        // −3072, which is −0.75.
                        c.V0 = (uint)(mem.ReadU32((uint)(c.T2)));
                        c.V0 = unchecked(c.A2 - c.V0);
                        c.V0 = unchecked((uint)((int)c.V0 << 12));
                        // D.x is already known to be negative, so the zero guard, which would
                        // otherwise leave LO and HI unchanged, is never taken on this path. The
                        // int.MinValue / −1 case is handled by hand because C# throws
                        // OverflowException on it; this branch yields the wrapped quotient
                        // instead.
                        if (c.A1 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A1 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }

                            else
                            {
                                c.LO = (uint)(unchecked((uint)((int)c.V0 / (int)c.A1)));
                                c.HI = (uint)(unchecked((uint)((int)c.V0 % (int)c.A1)));
                            }
                        }

                        c.A0 = c.LO;
                        // The 64-bit product s·D.y keeps only its low 32 bits in LO. Those bits
                        // are shifted right arithmetically by 12 below, which turns the 1/4096
                        // units back into whole units.
                        long mult64 = unchecked((int)c.A0 * (long)(int)c.T6); 
                        c.LO = (uint)mult64;
                        c.HI = (uint)(mult64 >> 32);
                        c.T6 = c.LO;
                        long mult65 = unchecked((int)c.A0 * (long)(int)c.T4); 
                        c.LO = (uint)mult65;
                        c.HI = (uint)(mult65 >> 32);
                        // The hit y is the low halfword of T2.y plus (s·D.y >> 12), truncated to
                        // 16 bits at GP+1310. With s = −3072 and D.y = 80, the product is −245760,
                        // shifting gives −60, and the hit y is T2.y − 60.
                        c.V1 = (uint)(mem.ReadU16((uint)(c.T2 + 4u)));
                        c.V0 = (uint)((int)c.T6 >> 12);
                        c.V1 = unchecked(c.V1 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1310u), (ushort)c.V1);
                        c.V1 = unchecked((uint)c.V1 << 16);
                        // The hit z is built the same way from T2.z and s·D.z and stored at
                        // GP+1312. It is then shifted up by 16 so the range checks can sign-extend
                        // it.
                        c.A0 = (uint)(mem.ReadU16((uint)(c.T2 + 8u)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = unchecked(c.A0 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1312u), (ushort)c.A0);
                        // The sign-extended hit y must satisfy A3+2 ≤ y ≤ A3+18, and the hit z
                        // must then satisfy A3+4 ≤ z ≤ A3+12. Both ends are inclusive. Any failure
                        // drops out of the phase, and the upper-y test runs next.
                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 2u)));
                        c.A1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                        c.V0 = (((int)c.A1 < (int)c.V0) ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 18u)));
                            c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
                            if (c.V0 != 0u)
                            {
                                c.V1 = unchecked((uint)c.A0 << 16);
                            }

                            else
                            {
                                c.V1 = unchecked((uint)c.A0 << 16);
                                c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 4u)));
                                c.V1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                                c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 12u)));
                                    c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        // This is the accepting path for the upper-x face. P ends
                                        // as (A2 + 8, hit y, hit z), and Q ends as (A2 + 8, T2.y,
                                        // T2.z). The +8 places x eight units beyond the upper
                                        // face, on the outside of the box.
                                        c.V0 = 2148466688u;
                                        c.V0 = unchecked(c.V0 - 9486u);
                                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.V0 - 2u)));
                                        mem.WriteU32((uint)(c.T0 + 4u), (uint)c.A1);
                                        mem.WriteU32((uint)(c.T0 + 8u), (uint)c.V1);
                                        mem.WriteU32((uint)(c.T7 - 6564u), (uint)c.V0);
                                        c.V0 = (uint)(mem.ReadU32((uint)(c.T2)));
                                        mem.WriteU32((uint)(c.T5 - 6580u), (uint)c.V0);
                                        c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
                                        mem.WriteU32((uint)(c.T1 + 4u), (uint)c.V0);
                                        c.V1 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
                                        // The same A2 + 8 is stored into both P.x and Q.x. The
                                        // earlier store into P.x is replaced here, so P.x leaves
                                        // the phase as the offset plane value.
                                        c.V0 = unchecked(c.A2 + 8u);
                                        mem.WriteU32((uint)(c.T7 - 6564u), (uint)c.V0);
                                        mem.WriteU32((uint)(c.T5 - 6580u), (uint)c.V0);
                                        mem.WriteU32((uint)(c.T1 + 8u), (uint)c.V1);
                                        // The first accepted face ends the search; all later face
                                        // phases are skipped.
                                        goto L4;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The upper-y phase starts here. A1 is set back to the base because this phase reads
            // D.x from A1 − 6596, and the upper-x division path left the quotient in A1.
            c.A1 = 2148466688u;
            c.T0 = unchecked(c.A1 - 6596u);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T0 + 4u)));
            // This phase needs D.y negative, that is, y decreasing from T3 towards T2.
            if (((int)c.A0 < 0))
            {
                // The plane is the halfword at GP+1302, which still holds the A3+18 bound; it is
                // sign-extended. The two rejection tests work like the x ones, but on T3.y and
                // D.y.
                c.A2 = (uint)((short)mem.ReadU16((uint)(c.GP + 1302u)));
                c.V1 = (uint)(mem.ReadU32((uint)(c.T3 + 4u)));
                c.V0 = unchecked(c.A2 - c.V1);
                c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                }

                else
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // s = ((A2 − T2.y) << 12) / D.y. D.y is negative here, so the zero guard
                        // is not taken.
                        c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
                        c.V0 = unchecked(c.A2 - c.V0);
                        c.V0 = unchecked((uint)((int)c.V0 << 12));
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }

                            else
                            {
                                c.LO = (uint)(unchecked((uint)((int)c.V0 / (int)c.A0)));
                                c.HI = (uint)(unchecked((uint)((int)c.V0 % (int)c.A0)));
                            }
                        }

                        c.A0 = c.LO;
                        // D.x is read again from memory, because at this point A1 holds the base
                        // address rather than the difference.
                        c.V0 = (uint)(mem.ReadU32((uint)(c.A1 - 6596u)));
                        long mult66 = unchecked((int)c.A0 * (long)(int)c.V0); 
                        c.LO = (uint)mult66;
                        c.HI = (uint)(mult66 >> 32);
                        c.T1 = c.LO;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.T0 + 8u)));
                        long mult67 = unchecked((int)c.A0 * (long)(int)c.V0); 
                        c.LO = (uint)mult67;
                        c.HI = (uint)(mult67 >> 32);
                        // The hit x is T2.x's low halfword plus (s·D.x >> 12), written to GP+1308.
                        // The hit z follows into GP+1312.
                        c.V1 = (uint)(mem.ReadU16((uint)(c.T2)));
                        c.V0 = (uint)((int)c.T1 >> 12);
                        c.V1 = unchecked(c.V1 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1308u), (ushort)c.V1);
                        c.V1 = unchecked((uint)c.V1 << 16);
                        c.A0 = (uint)(mem.ReadU16((uint)(c.T2 + 8u)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = unchecked(c.A0 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1312u), (ushort)c.A0);
                        // The hit x must lie in [A3+0, A3+32] and the hit z in [A3+4, A3+12]. A
                        // failure leaves this phase and moves on to the upper-z test.
                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3)));
                        c.A1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                        c.V0 = (((int)c.A1 < (int)c.V0) ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 32u)));
                            c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
                            if (c.V0 != 0u)
                            {
                                c.V1 = unchecked((uint)c.A0 << 16);
                            }

                            else
                            {
                                c.V1 = unchecked((uint)c.A0 << 16);
                                c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 4u)));
                                c.V1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                                c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 12u)));
                                    c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
                                    if (c.V0 != 0u)
                                    {
                                        c.A0 = 2148466688u;
                                    }

                                    else
                                    {
                                        // On acceptance P gets the hit x and hit z, and Q gets
                                        // T2.x and T2.y. The code then jumps to L1 with V1 = A2 +
                                        // 8, which sets P.y and Q.y, and with A1 = T2.z for Q.z.
                                        c.A0 = 2148466688u;
                                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.GP + 1310u)));
                                        mem.WriteU32((uint)(c.A0 - 6564u), (uint)c.A1);
                                        c.A0 = unchecked(c.A0 - 6564u);
                                        mem.WriteU32((uint)(c.A0 + 8u), (uint)c.V1);
                                        mem.WriteU32((uint)(c.A0 + 4u), (uint)c.V0);
                                        c.V1 = (uint)(mem.ReadU32((uint)(c.T2)));
                                        c.V0 = 2148466688u;
                                        mem.WriteU32((uint)(c.V0 - 6580u), (uint)c.V1);
                                        c.V1 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
                                        c.V0 = unchecked(c.V0 - 6580u);
                                        mem.WriteU32((uint)(c.V0 + 4u), (uint)c.V1);
                                        c.A1 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
                                        c.V1 = unchecked(c.A2 + 8u);
                                        goto L1;
                                    }
                                }
                            }
                        }

                        // This reset runs only after the division path, which overwrote A1 with
                        // the quotient. The upper-z phase reads D.x through A1 − 6596 and T0 as D,
                        // so both must be rebuilt first.
                        c.A1 = 2148466688u;
                        c.T0 = unchecked(c.A1 - 6596u);
                    }
                }
            }

            // The upper-z phase runs only when D.z is negative, with the plane taken from GP+1304
            // (the A3+12 bound).
            c.A0 = (uint)(mem.ReadU32((uint)(c.T0 + 8u)));
            if (((int)c.A0 < 0))
            {
                c.A2 = (uint)((short)mem.ReadU16((uint)(c.GP + 1304u)));
                c.V1 = (uint)(mem.ReadU32((uint)(c.T3 + 8u)));
                c.V0 = unchecked(c.A2 - c.V1);
                c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                }

                else
                {
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // s = ((A2 − T2.z) << 12) / D.z. The hit x goes to GP+1308 and the hit y
                        // to GP+1310, both truncated to 16 bits.
                        c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
                        c.V0 = unchecked(c.A2 - c.V0);
                        c.V0 = unchecked((uint)((int)c.V0 << 12));
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }

                            else
                            {
                                c.LO = (uint)(unchecked((uint)((int)c.V0 / (int)c.A0)));
                                c.HI = (uint)(unchecked((uint)((int)c.V0 % (int)c.A0)));
                            }
                        }

                        c.A0 = c.LO;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.A1 - 6596u)));
                        long mult68 = unchecked((int)c.A0 * (long)(int)c.V0); 
                        c.LO = (uint)mult68;
                        c.HI = (uint)(mult68 >> 32);
                        c.T1 = c.LO;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.T0 + 4u)));
                        long mult69 = unchecked((int)c.A0 * (long)(int)c.V0); 
                        c.LO = (uint)mult69;
                        c.HI = (uint)(mult69 >> 32);
                        c.V1 = (uint)(mem.ReadU16((uint)(c.T2)));
                        c.V0 = (uint)((int)c.T1 >> 12);
                        c.V1 = unchecked(c.V1 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1308u), (ushort)c.V1);
                        c.V1 = unchecked((uint)c.V1 << 16);
                        c.A0 = (uint)(mem.ReadU16((uint)(c.T2 + 4u)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = unchecked(c.A0 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1310u), (ushort)c.A0);
                        // The hit x must lie in [A3+0, A3+32] and the hit y in [A3+2, A3+18]. A
                        // failure falls through to the lower-face phases.
                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3)));
                        c.A1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                        c.V0 = (((int)c.A1 < (int)c.V0) ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 32u)));
                            c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
                            if (c.V0 != 0u)
                            {
                                c.V1 = unchecked((uint)c.A0 << 16);
                            }

                            else
                            {
                                c.V1 = unchecked((uint)c.A0 << 16);
                                c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 2u)));
                                c.A0 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                                c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 18u)));
                                    c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = 2148466688u;
                                    }

                                    else
                                    {
                                        // On acceptance P gets the hit x and hit y, and Q gets
                                        // T2.x and T2.y. The code then jumps to L3 with A0 = A2 +
                                        // 8 for both z values and with A1 = T2.z.
                                        c.V1 = 2148466688u;
                                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.GP + 1312u)));
                                        mem.WriteU32((uint)(c.V1 - 6564u), (uint)c.A1);
                                        c.V1 = unchecked(c.V1 - 6564u);
                                        mem.WriteU32((uint)(c.V1 + 4u), (uint)c.A0);
                                        mem.WriteU32((uint)(c.V1 + 8u), (uint)c.V0);
                                        c.A0 = (uint)(mem.ReadU32((uint)(c.T2)));
                                        c.V0 = 2148466688u;
                                        mem.WriteU32((uint)(c.V0 - 6580u), (uint)c.A0);
                                        c.A0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
                                        c.V0 = unchecked(c.V0 - 6580u);
                                        mem.WriteU32((uint)(c.V0 + 4u), (uint)c.A0);
                                        c.A1 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
                                        c.A0 = unchecked(c.A2 + 8u);
                                        goto L3;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // From here the GP slots hold the lower bounds A3+0, A3+2 and A3+4. Each lower-face
            // phase needs the matching D component to be positive, and it moves the accepted
            // coordinate eight units below the face.
            c.V1 = (uint)(mem.ReadU16((uint)(c.A3)));
            mem.WriteU16((uint)(c.GP + 1300u), (ushort)c.V1);
            c.V0 = (uint)(mem.ReadU16((uint)(c.A3 + 2u)));
            mem.WriteU16((uint)(c.GP + 1302u), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.A3 + 4u)));
            mem.WriteU16((uint)(c.GP + 1304u), (ushort)c.V0);
            c.V0 = 2148466688u;
            c.A0 = (uint)(mem.ReadU32((uint)(c.V0 - 6596u)));
            // The lower-x phase needs D.x > 0. A zero D.x falls to L0 just like a negative one, so
            // the division below never sees a zero divisor.
            if (((int)c.A0 <= 0))
            {
                c.A1 = unchecked(c.V0 - 6596u);
            }

            else
            {
                c.A1 = unchecked(c.V0 - 6596u);
                c.V0 = unchecked((uint)c.V1 << 16);
                c.V1 = (uint)(mem.ReadU32((uint)(c.T3)));
                // T0 is the lower x bound. While T3.x still holds the value written at entry, T0 −
                // T3.x is 1 and T0 < T3.x is false. Example: a lower bound of 100 gives T3.x = 99,
                // so any D.x ≥ 1 passes both tests and reaches the division.
                c.T0 = (uint)(unchecked((uint)((int)c.V0 >> 16)));
                c.V0 = unchecked(c.T0 - c.V1);
                c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(((int)c.T0 < (int)c.V1) ? 1 : 0);
                }

                else
                {
                    c.V0 = (uint)(((int)c.T0 < (int)c.V1) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // s = ((T0 − T2.x) << 12) / D.x. The hit y goes to GP+1310 and the hit z
                        // to GP+1312, as in the upper-x phase.
                        c.V0 = (uint)(mem.ReadU32((uint)(c.T2)));
                        c.V0 = unchecked(c.T0 - c.V0);
                        c.V0 = unchecked((uint)((int)c.V0 << 12));
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }

                            else
                            {
                                c.LO = (uint)(unchecked((uint)((int)c.V0 / (int)c.A0)));
                                c.HI = (uint)(unchecked((uint)((int)c.V0 % (int)c.A0)));
                            }
                        }

                        c.A0 = c.LO;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.A1 + 4u)));
                        long mult70 = unchecked((int)c.A0 * (long)(int)c.V0); 
                        c.LO = (uint)mult70;
                        c.HI = (uint)(mult70 >> 32);
                        c.T1 = c.LO;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.A1 + 8u)));
                        long mult71 = unchecked((int)c.A0 * (long)(int)c.V0); 
                        c.LO = (uint)mult71;
                        c.HI = (uint)(mult71 >> 32);
                        c.V1 = (uint)(mem.ReadU16((uint)(c.T2 + 4u)));
                        c.V0 = (uint)((int)c.T1 >> 12);
                        c.V1 = unchecked(c.V1 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1310u), (ushort)c.V1);
                        c.V1 = unchecked((uint)c.V1 << 16);
                        c.A0 = (uint)(mem.ReadU16((uint)(c.T2 + 8u)));
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = unchecked(c.A0 + c.V0);
                        mem.WriteU16((uint)(c.GP + 1312u), (ushort)c.A0);
                        // If the hit y falls outside [A3+2, A3+18], the code jumps to L0 to try
                        // the lower-y face. A1 is set to the base first, because L0 derives its
                        // pointers from A1.
                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 2u)));
                        c.A2 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                        c.V0 = (((int)c.A2 < (int)c.V0) ? 1u : 0u);
                        if (c.V0 != 0u)
                        {
                            c.A1 = 2148466688u;
                            goto L0;
                        }

                        c.A1 = 2148466688u;
                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 18u)));
                        c.V0 = (((int)c.V0 < (int)c.A2) ? 1u : 0u);
                        if (c.V0 != 0u)
                        {
                            c.V1 = unchecked((uint)c.A0 << 16);
                            goto L0;
                        }

                        // If the hit z falls outside [A3+4, A3+12], control falls through to L0 by
                        // the ordinary path, which also sets A1 to the base.
                        c.V1 = unchecked((uint)c.A0 << 16);
                        c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 4u)));
                        c.A1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
                        c.V0 = (((int)c.A1 < (int)c.V0) ? 1u : 0u);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 12u)));
                            c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
                            if (c.V0 != 0u)
                            {
                                c.A0 = 2148466688u;
                            }

                            else
                            {
                                // On acceptance P ends as (T0 − 8, hit y, hit z) and Q as (T0 − 8,
                                // T2.y, T2.z). The code then jumps to L4.
                                c.A0 = 2148466688u;
                                c.V0 = 2148466688u;
                                c.V0 = unchecked(c.V0 - 9486u);
                                c.V1 = (uint)((short)mem.ReadU16((uint)(c.V0 - 2u)));
                                c.V0 = unchecked(c.A0 - 6564u);
                                mem.WriteU32((uint)(c.V0 + 4u), (uint)c.A2);
                                mem.WriteU32((uint)(c.V0 + 8u), (uint)c.A1);
                                mem.WriteU32((uint)(c.A0 - 6564u), (uint)c.V1);
                                c.V0 = (uint)(mem.ReadU32((uint)(c.T2)));
                                c.V1 = 2148466688u;
                                mem.WriteU32((uint)(c.V1 - 6580u), (uint)c.V0);
                                c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
                                c.A1 = unchecked(c.V1 - 6580u);
                                mem.WriteU32((uint)(c.A1 + 4u), (uint)c.V0);
                                c.A2 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
                                c.V0 = unchecked(c.T0 - 8u);
                                mem.WriteU32((uint)(c.A0 - 6564u), (uint)c.V0);
                                mem.WriteU32((uint)(c.V1 - 6580u), (uint)c.V0);
                                mem.WriteU32((uint)(c.A1 + 8u), (uint)c.A2);
                                goto L4;
                            }
                        }
                    }
                }
            }

            c.A1 = 2148466688u;
        // L0 is the lower-y phase. It is reached by fall-through or by a jump from the lower-x
        // phase, and both routes arrive with A1 holding the base.
        L0:
            c.T0 = unchecked(c.A1 - 6596u);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T0 + 4u)));
            // A D.y of zero or less means the segment cannot cross the lower y face, so the code
            // goes on to the lower-z face at L2.
            if (((int)c.A0 <= 0))
            {
                goto L2;
            }

            // The plane is the A3+2 bound from GP+1302. The test rejects when D.y < A2 − T3.y,
            // meaning T2.y stays below the plane, and when A2 < T3.y, meaning the start is already
            // above it.
            c.A2 = (uint)((short)mem.ReadU16((uint)(c.GP + 1302u)));
            c.V1 = (uint)(mem.ReadU32((uint)(c.T3 + 4u)));
            c.V0 = unchecked(c.A2 - c.V1);
            c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
                goto L2;
            }

            c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0u)
            {
                goto L2;
            }

            // s = ((A2 − T2.y) << 12) / D.y, with D.y positive here. The hit x goes to GP+1308 and
            // the hit z to GP+1312.
            c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
            c.V0 = unchecked(c.A2 - c.V0);
            c.V0 = unchecked((uint)((int)c.V0 << 12));
            if (c.A0 != 0u)
            {
                if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }

                else
                {
                    c.LO = (uint)(unchecked((uint)((int)c.V0 / (int)c.A0)));
                    c.HI = (uint)(unchecked((uint)((int)c.V0 % (int)c.A0)));
                }
            }

            c.A0 = c.LO;
            c.V0 = (uint)(mem.ReadU32((uint)(c.A1 - 6596u)));
            long mult72 = unchecked((int)c.A0 * (long)(int)c.V0); 
            c.LO = (uint)mult72;
            c.HI = (uint)(mult72 >> 32);
            c.T1 = c.LO;
            c.V0 = (uint)(mem.ReadU32((uint)(c.T0 + 8u)));
            long mult73 = unchecked((int)c.A0 * (long)(int)c.V0); 
            c.LO = (uint)mult73;
            c.HI = (uint)(mult73 >> 32);
            c.V1 = (uint)(mem.ReadU16((uint)(c.T2)));
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V1 = unchecked(c.V1 + c.V0);
            mem.WriteU16((uint)(c.GP + 1308u), (ushort)c.V1);
            c.V1 = unchecked((uint)c.V1 << 16);
            c.A0 = (uint)(mem.ReadU16((uint)(c.T2 + 8u)));
            c.A1 = c.LO;
            c.V0 = (uint)((int)c.A1 >> 12);
            c.A0 = unchecked(c.A0 + c.V0);
            mem.WriteU16((uint)(c.GP + 1312u), (ushort)c.A0);
            // The hit x is checked against [A3+0, A3+32] and then the hit z against [A3+4, A3+12].
            // Any failure jumps to L2.
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3)));
            c.A1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
            c.V0 = (((int)c.A1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                goto L2;
            }

            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 32u)));
            c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V1 = unchecked((uint)c.A0 << 16);
                goto L2;
            }

            c.V1 = unchecked((uint)c.A0 << 16);
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 4u)));
            c.V1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
            c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                goto L2;
            }

            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 12u)));
            c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.A0 = 2148466688u;
                goto L2;
            }

            // On acceptance P gets the hit x and hit z, and Q gets T2.x and T2.y. V1 = A2 − 8 and
            // A1 = T2.z then carry into L1.
            c.A0 = 2148466688u;
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.GP + 1310u)));
            mem.WriteU32((uint)(c.A0 - 6564u), (uint)c.A1);
            c.A0 = unchecked(c.A0 - 6564u);
            mem.WriteU32((uint)(c.A0 + 8u), (uint)c.V1);
            mem.WriteU32((uint)(c.A0 + 4u), (uint)c.V0);
            c.V1 = (uint)(mem.ReadU32((uint)(c.T2)));
            c.V0 = 2148466688u;
            mem.WriteU32((uint)(c.V0 - 6580u), (uint)c.V1);
            c.V1 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
            c.V0 = unchecked(c.V0 - 6580u);
            mem.WriteU32((uint)(c.V0 + 4u), (uint)c.V1);
            c.A1 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
            c.V1 = unchecked(c.A2 - 8u);
        // L1 is the shared tail of both y-face acceptances. It expects A0 to point at P, V0 at Q,
        // V1 to hold the offset plane value and A1 to hold T2.z. It writes P.y and Q.y from V1,
        // and Q.z from A1.
        L1:
            mem.WriteU32((uint)(c.A0 + 4u), (uint)c.V1);
            mem.WriteU32((uint)(c.V0 + 4u), (uint)c.V1);
            mem.WriteU32((uint)(c.V0 + 8u), (uint)c.A1);
            goto L4;
        L2:
            c.A1 = 2148466688u;
            c.T0 = unchecked(c.A1 - 6596u);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T0 + 8u)));
            // A D.z of zero or less ends the search with no face accepted, so P and Q stay copies
            // of T3.
            if (((int)c.A0 <= 0))
            {
                goto L4;
            }

            // The plane is the A3+4 bound from GP+1304, and the crossing tests match the lower-y
            // ones on the z components.
            c.A2 = (uint)((short)mem.ReadU16((uint)(c.GP + 1304u)));
            c.V1 = (uint)(mem.ReadU32((uint)(c.T3 + 8u)));
            c.V0 = unchecked(c.A2 - c.V1);
            c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
                goto L4;
            }

            c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0u)
            {
                goto L4;
            }

            // s = ((A2 − T2.z) << 12) / D.z. The hit x goes to GP+1308 and the hit y to GP+1310.
            c.V0 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
            c.V0 = unchecked(c.A2 - c.V0);
            c.V0 = unchecked((uint)((int)c.V0 << 12));
            if (c.A0 != 0u)
            {
                if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }

                else
                {
                    c.LO = (uint)(unchecked((uint)((int)c.V0 / (int)c.A0)));
                    c.HI = (uint)(unchecked((uint)((int)c.V0 % (int)c.A0)));
                }
            }

            c.A0 = c.LO;
            c.V0 = (uint)(mem.ReadU32((uint)(c.A1 - 6596u)));
            long mult74 = unchecked((int)c.A0 * (long)(int)c.V0); 
            c.LO = (uint)mult74;
            c.HI = (uint)(mult74 >> 32);
            c.T1 = c.LO;
            c.V0 = (uint)(mem.ReadU32((uint)(c.T0 + 4u)));
            long mult75 = unchecked((int)c.A0 * (long)(int)c.V0); 
            c.LO = (uint)mult75;
            c.HI = (uint)(mult75 >> 32);
            c.V1 = (uint)(mem.ReadU16((uint)(c.T2)));
            c.V0 = (uint)((int)c.T1 >> 12);
            c.V1 = unchecked(c.V1 + c.V0);
            mem.WriteU16((uint)(c.GP + 1308u), (ushort)c.V1);
            c.V1 = unchecked((uint)c.V1 << 16);
            c.A0 = (uint)(mem.ReadU16((uint)(c.T2 + 4u)));
            c.A1 = c.LO;
            c.V0 = (uint)((int)c.A1 >> 12);
            c.A0 = unchecked(c.A0 + c.V0);
            mem.WriteU16((uint)(c.GP + 1310u), (ushort)c.A0);
            // The hit x must lie in [A3+0, A3+32] and then the hit y in [A3+2, A3+18]. A failure
            // goes to L4 with P and Q unchanged from their T3 copies.
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3)));
            c.A1 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
            c.V0 = (((int)c.A1 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                goto L4;
            }

            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 32u)));
            c.V0 = (((int)c.V0 < (int)c.A1) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V1 = unchecked((uint)c.A0 << 16);
                goto L4;
            }

            c.V1 = unchecked((uint)c.A0 << 16);
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 2u)));
            c.A0 = (uint)(unchecked((uint)((int)c.V1 >> 16)));
            c.V0 = (((int)c.A0 < (int)c.V0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                goto L4;
            }

            c.V0 = (uint)((short)mem.ReadU16((uint)(c.A3 + 18u)));
            c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V1 = 2148466688u;
                goto L4;
            }

            // On acceptance P gets the hit x and hit y, and Q gets T2.x and T2.y. A0 = A2 − 8 then
            // carries into L3.
            c.V1 = 2148466688u;
            c.V0 = (uint)((short)mem.ReadU16((uint)(c.GP + 1312u)));
            mem.WriteU32((uint)(c.V1 - 6564u), (uint)c.A1);
            c.V1 = unchecked(c.V1 - 6564u);
            mem.WriteU32((uint)(c.V1 + 4u), (uint)c.A0);
            mem.WriteU32((uint)(c.V1 + 8u), (uint)c.V0);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T2)));
            c.V0 = 2148466688u;
            mem.WriteU32((uint)(c.V0 - 6580u), (uint)c.A0);
            c.A0 = (uint)(mem.ReadU32((uint)(c.T2 + 4u)));
            c.V0 = unchecked(c.V0 - 6580u);
            mem.WriteU32((uint)(c.V0 + 4u), (uint)c.A0);
            c.A1 = (uint)(mem.ReadU32((uint)(c.T2 + 8u)));
            c.A0 = unchecked(c.A2 - 8u);
        L3:
            mem.WriteU32((uint)(c.V1 + 8u), (uint)c.A0);
            mem.WriteU32((uint)(c.V0 + 8u), (uint)c.A1);
            mem.WriteU32((uint)(c.V0 + 8u), (uint)c.A0);
        L4:
            c.A0 = (uint)(c.S4);
            c.S2 = 2148466688u;
            c.S0 = unchecked(c.S2 - 6564u);
            c.A1 = (uint)(c.S0);
            c.A2 = (uint)(c.S0);
            // RA is loaded with a fixed return address before each call; it is the value the
            // callee finds in c.RA.
            c.RA = 2147723584u;
            func_800A65F8(c, m);
            c.A0 = (uint)(c.S4);
            c.S3 = 2148466688u;
            c.S1 = unchecked(c.S3 - 6580u);
            c.A1 = (uint)(c.S1);
            c.A2 = (uint)(c.S1);
            c.RA = 2147723608u;
            func_800A65F8(c, m);
            // The output at S5 is built from the low halfwords of P and Q after both calls. S5+0,
            // +2 and +4 get P.x, P.y and P.z plus the halfwords at S4+20, +24 and +28. S5+8, +10
            // and +12 get Q plus the same offsets, and S5+6 is not written. The sums wrap at 16
            // bits, so 32767 + 1 is stored as −32768.
            c.V0 = (uint)(mem.ReadU16((uint)(c.S2 - 6564u)));
            c.V1 = (uint)(mem.ReadU16((uint)(c.S4 + 20u)));
            c.V0 = unchecked(c.V0 + c.V1);
            mem.WriteU16((uint)(c.S5), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.S0 + 4u)));
            c.V1 = (uint)(mem.ReadU16((uint)(c.S4 + 24u)));
            c.V0 = unchecked(c.V0 + c.V1);
            mem.WriteU16((uint)(c.S5 + 2u), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.S0 + 8u)));
            c.V1 = (uint)(mem.ReadU16((uint)(c.S4 + 28u)));
            c.V0 = unchecked(c.V0 + c.V1);
            mem.WriteU16((uint)(c.S5 + 4u), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.S3 - 6580u)));
            c.V1 = (uint)(mem.ReadU16((uint)(c.S4 + 20u)));
            c.V0 = unchecked(c.V0 + c.V1);
            mem.WriteU16((uint)(c.S5 + 8u), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.S1 + 4u)));
            c.V1 = (uint)(mem.ReadU16((uint)(c.S4 + 24u)));
            c.V0 = unchecked(c.V0 + c.V1);
            mem.WriteU16((uint)(c.S5 + 10u), (ushort)c.V0);
            c.V0 = (uint)(mem.ReadU16((uint)(c.S1 + 8u)));
            c.V1 = (uint)(mem.ReadU16((uint)(c.S4 + 28u)));
            c.V0 = unchecked(c.V0 + c.V1);
            mem.WriteU16((uint)(c.S5 + 12u), (ushort)c.V0);
            // RA and S0–S5 are restored from SP+16..40, and SP is raised by 48. This method never
            // saved those slots itself, so the caller's frame must already hold them. The S4 and
            // S5 values used above are the ones in the registers on entry.
            c.RA = (uint)(mem.ReadU32((uint)(c.SP + 40u)));
            c.S5 = (uint)(mem.ReadU32((uint)(c.SP + 36u)));
            c.S4 = (uint)(mem.ReadU32((uint)(c.SP + 32u)));
            c.S3 = (uint)(mem.ReadU32((uint)(c.SP + 28u)));
            c.S2 = (uint)(mem.ReadU32((uint)(c.SP + 24u)));
            c.S1 = (uint)(mem.ReadU32((uint)(c.SP + 20u)));
            c.S0 = (uint)(mem.ReadU32((uint)(c.SP + 16u)));
            c.SP = unchecked(c.SP + 48u);
            return;
        }

    }

}
