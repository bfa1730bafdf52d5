/*
 * Updates the record addressed by S2 together with a shared object P, whose address is the word at
 * GP+1136, working only through the context registers and PSMemory. The word at S2+12 is first
 * moved by a bounded step. Its low 12 bits then index a table of signed halfword pairs at
 * 2148401152 + 4576, and the scaled pairs offset P's vector at P+24..32 from a copy of P+40..48
 * kept at SP+72..80. Results of the helper calls choose among several paths, including a retry
 * loop that swings S2+12 alternately either side of its start until a pass counter in S0 reaches
 * 16. Outcomes are kept as bits in S3 and in the flag word at S2+4, which is copied to S2+8 at the
 * end, and P's vector is usually saved back into S2+28..36. The caller must have set S0, S1 and
 * S3–S7, FP, GP and a 144-byte frame whose slots SP+104..140 hold the register values reloaded on
 * exit.
 */
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// S2 stays the record base for the whole method, while S3 is a local bit set: bits 0, 1
        /// and 2 come from the caller, and bits 3, 4, 5 and 6 are set or cleared here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800301A0(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory. All reads and writes
            // below go through a, while helper calls still receive m.
            PSMemory a = (PSMemory)m;
            // (S0 ^ V1) - V1 leaves S0 unchanged when V1 is 0 and negates it when V1 is all ones,
            // so with V1 holding S0's sign mask it yields |S0|. For example, S0 = -700 with V1 =
            // -1 gives 700. The signed test against 512 then decides whether a new step is
            // computed.
            c.V0 = c.S0 ^ c.V1;
            c.V0 -= c.V1;
            c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
            // At 512 or more, S5 keeps whatever value the caller left in it and that value is used
            // as the step.
            if (c.V0 == 0U)
            {
                c.V0 = c.S3 & 4U;
            }
            else
            {
                // S3 bit 2 moves the S4 argument down by 2048 before the call.
                c.V0 = c.S3 & 4U;
                if (c.V0 != 0U)
                {
                    c.S4 -= 2048U;
                }
                // func_8005C6CC receives A0 = S4 and A1 = the word at S2+12, and its V0 becomes
                // the step candidate in S5.
                c.A1 = a.ReadU32(c.S2 + 12U);
                c.A0 = c.S4;
                // RA is loaded before each call with the value the callee receives as its return
                // address.
                c.RA = 2147680716U;
                func_8005C6CC(c, m);
                c.S5 = c.V0;
            }
            // Only the low 16 bits of S5 count. Shifting left and then arithmetic-right by 16
            // sign-extends them, so 65520 in the low half becomes -16.
            c.V0 = c.S5 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            // A negative step lowers the word at S2+12, a positive step raises it, and a zero step
            // leaves it alone. S1 serves as the bound in both directions.
            if ((int)c.V1 >= 0)
            {
                c.V0 = c.S1 << 16;
            }
            else
            {
                c.V0 = c.S1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // S1 is replaced by S5 only when s16(S1) is below the step. For example, S1 = 32
                // with a step of -16 keeps S1 = 32, so the word drops by 32.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.S1 = c.S5;
                }
                // Bit 1 (value 2) of the flag word at S2+4 blocks the decrease, and the jump
                // bypasses the store at lbl_30250.
                c.V0 = a.ReadU32(c.S2 + 4U);
                c.V0 &= 2U;
                if (c.V0 != 0U)
                {
                    c.V0 = c.S1 << 16;
                    goto lbl_30254;
                }
                c.V0 = c.S1 << 16;
                // Decrease path: V1 becomes the word minus s16(S1), and it is stored at lbl_30250.
                c.V1 = a.ReadU32(c.S2 + 12U);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 -= c.V0;
                goto lbl_30250;
            }
            // When the step is exactly zero, nothing is stored.
            if ((int)c.V1 <= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 16);
                goto lbl_30254;
            }
            c.V0 = (uint)((int)c.V0 >> 16);
            // Positive step: S1 becomes min(s16(S1), step). For example, with S1 = 32, a step of
            // 10 adds 10 and a step of 50 adds 32.
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.S1 = c.S5;
            }
            // Bit 2 (value 4) of the flag word blocks the increase.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 4U;
            if (c.V0 != 0U)
            {
                c.V0 = c.S1 << 16;
                goto lbl_30254;
            }
            c.V0 = c.S1 << 16;
            c.V1 = a.ReadU32(c.S2 + 12U);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 += c.V0;
            // Both directions share this store. The full 32-bit word is written, so the value is
            // not wrapped to 12 bits here.
            lbl_30250:
            a.WriteU32(c.S2 + 12U, c.V1);
            lbl_30254:
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 8U;
            if (c.V0 != 0U)
            {
                c.A0 = a.ReadU32(c.S2 + 12U);
                c.A1 = (uint)(short)a.ReadU16(c.S2 + 24U);
                c.A2 = (uint)(short)a.ReadU16(c.S2 + 26U);
                c.A1 += 1U;
                c.A2 -= 1U;
                c.RA = 2147680896U;
                func_8005C764(c, m);
                c.V1 = 1U;
                if (c.V0 == c.V1)
                {
                    c.A0 = a.ReadU32(c.S2 + 12U);
                    c.A1 = (uint)(short)a.ReadU16(c.S2 + 24U);
                    c.A2 = (uint)(short)a.ReadU16(c.S2 + 26U);
                    c.RA = 2147680928U;
                    func_8005C708(c, m);
                    // Only the low 16 bits of the replacement are kept, and they are zero-extended
                    // into the 32-bit field.
                    c.V0 &= 65535U;
                    a.WriteU32(c.S2 + 12U, c.V0);
                    // S3 bit 0 turns this case into S3 bit 4, which at the end writes 15 into the
                    // halfword at P+244.
                    c.V0 = c.S3 & 1U;
                    if (c.V0 != 0U)
                    {
                        c.S3 |= 16U;
                    }
                }
            }
            // P's words at +40, +44 and +48 are copied to SP+72, +76 and +80, and they stay there
            // as the base vector for the rest of the method. P+24 and P+32 are reset from +40 and
            // +48, while P+28 is set later.
            c.V1 = a.ReadU32(c.GP + 1136U);
            c.A0 = a.ReadU32(c.V1 + 40U);
            a.WriteU32(c.SP + 72U, c.A0);
            c.V0 = a.ReadU32(c.V1 + 44U);
            a.WriteU32(c.SP + 76U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 48U);
            a.WriteU32(c.SP + 80U, c.V0);
            a.WriteU32(c.V1 + 24U, c.A0);
            c.V0 = a.ReadU32(c.SP + 80U);
            a.WriteU32(c.V1 + 32U, c.V0);
            // S0 starts as P+44 and is passed to func_800310DC, unless flag bit 9 (512) at S2+4 is
            // set, in which case that call is skipped.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.S0 = a.ReadU32(c.V1 + 44U);
            c.V0 &= 512U;
            if (c.V0 != 0U)
            {
                c.V1 = c.S7 << 16;
            }
            else
            {
                c.V1 = c.S7 << 16;
                // The word pointed to by GP+1156 decides whether s16(S7) is first subtracted from
                // S0. It is subtracted for 11 and for 26..29, and not for values below 11, for
                // 12..25, or for 30 and above. For example, 27 subtracts and 25 does not.
                c.V0 = a.ReadU32(c.GP + 1156U);
                c.V1 = a.ReadU32(c.V0);
                c.V0 = 11U;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                    if (c.V0 != 0U)
                    {
                        c.V0 = (uint)(c.V1 < 30U ? 1 : 0);
                        goto lbl_30344;
                    }
                    c.V0 = (uint)(c.V1 < 30U ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = (uint)(c.V1 < 26U ? 1 : 0);
                        goto lbl_30344;
                    }
                    c.V0 = (uint)(c.V1 < 26U ? 1 : 0);
                    if (c.V0 != 0U)
                    {
                        goto lbl_30344;
                    }
                }
                c.V0 = c.S7 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S0 -= c.V0;
                lbl_30344:
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.A0 = a.ReadU32(c.V0 + 24U);
                c.A2 = a.ReadU32(c.V0 + 32U);
                c.A1 = c.S0;
                c.RA = 2147681116U;
                func_800310DC(c, m);
                c.S0 = c.V0;
                c.V0 = c.S0 & 8U;
                if (c.V0 == 0U)
                {
                    c.V1 = c.S7 << 16;
                }
                else
                {
                    c.V1 = c.S7 << 16;
                    c.S3 |= 32U;
                }
            }
            // V1 holds s16(S7) on both paths, and P+28 becomes the base SP+76 minus that value.
            c.V1 = (uint)((int)c.V1 >> 16);
            // A0 addresses a table of 4096 four-byte entries, each holding two signed halfwords,
            // indexed by the low 12 bits of the word at S2+12.
            c.A0 = 2148401152U;
            c.A0 += 4576U;
            c.V0 = a.ReadU32(c.SP + 76U);
            c.A3 = a.ReadU32(c.GP + 1136U);
            c.V0 -= c.V1;
            a.WriteU32(c.A3 + 28U, c.V0);
            c.V0 = a.ReadU32(c.S2 + 12U);
            c.V1 = c.S6 << 16;
            c.V0 &= 4095U;
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 16);
            // Each halfword is multiplied by s16(S6) and arithmetic-shifted right by 12, giving
            // the offset stored at SP+16 (first halfword) and SP+24 (second). For example, an
            // entry of 4096 with S6 = 300 gives 4096 × 300 >> 12 = 300. Only LO, the low 32 bits
            // of the product, is used.
            long a_18 = (long)((int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)a_18;
            c.HI = (uint)(a_18 >> 32);
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            a.WriteU32(c.SP + 16U, c.A1);
            c.V0 = a.ReadU32(c.S2 + 12U);
            c.V0 &= 4095U;
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
            long a_19 = (long)((int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)a_19;
            c.HI = (uint)(a_19 >> 32);
            c.A2 = 4294770688U;
            c.A2 |= 65535U;
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            a.WriteU32(c.SP + 24U, c.V0);
            // P+24 and P+32 are pulled back from the base by those offsets. Bit 17 of P+20 is
            // cleared by the mask built from 4294770688 | 65535.
            c.V0 = a.ReadU32(c.A3 + 24U);
            c.V1 = a.ReadU32(c.A3 + 20U);
            c.V0 -= c.A1;
            a.WriteU32(c.A3 + 24U, c.V0);
            c.V0 = a.ReadU32(c.A3 + 32U);
            c.A0 = a.ReadU32(c.SP + 24U);
            c.V1 &= c.A2;
            a.WriteU32(c.A3 + 20U, c.V1);
            c.V0 -= c.A0;
            a.WriteU32(c.A3 + 32U, c.V0);
            // P+20 then always gains bit 4 (16), and gains bit 12 (4096) only when flag bit 10
            // (1024) at S2+4 is clear.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 1024U;
            if (c.V0 != 0U)
            {
                c.V0 = c.V1 | 16U;
            }
            else
            {
                c.V0 = c.V1 | 16U;
                c.V0 = c.V1 | 4112U;
            }
            a.WriteU32(c.A3 + 20U, c.V0);
            // When flag bit 0 at S2+4 is set, the first and third differences between Q's words at
            // +36 and +44 and the saved vector at S2+28 and S2+36 decide whether the bit survives.
            // Q is the object whose address is at GP+1376.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 1U;
            if (c.V0 == 0U)
            {
                c.V0 = c.S3 & 2U;
            }
            else
            {
                c.V0 = c.S3 & 2U;
                c.A0 = a.ReadU32(c.GP + 1376U);
                c.V0 = a.ReadU32(c.S2 + 28U);
                c.V1 = a.ReadU32(c.A0 + 36U);
                c.A1 = c.V1 - c.V0;
                a.WriteU32(c.SP + 32U, c.A1);
                c.V1 = a.ReadU32(c.A0 + 44U);
                c.V0 = a.ReadU32(c.S2 + 36U);
                c.V1 -= c.V0;
                a.WriteU32(c.SP + 40U, c.V1);
                c.V0 = a.ReadU32(c.A0 + 80U);
                // If Q+80 bit 15 (32768) is set, flag bit 0 is always cleared. Otherwise it is
                // cleared only when dx² + dz² exceeds 40000: for example, 150 and 150 give 45000
                // and clear it, while 100 and 100 give 20000 and keep it. Only LO of each square
                // is summed.
                c.V0 &= 32768U;
                if (c.V0 != 0U)
                {
                    long a_20 = (long)((int)c.A1 * (long)(int)c.A1);
                    c.LO = (uint)a_20;
                    c.HI = (uint)(a_20 >> 32);
                }
                else
                {
                    long a_21 = (long)((int)c.A1 * (long)(int)c.A1);
                    c.LO = (uint)a_21;
                    c.HI = (uint)(a_21 >> 32);
                    c.V0 = c.LO;
                    long a_22 = (long)((int)c.V1 * (long)(int)c.V1);
                    c.LO = (uint)a_22;
                    c.HI = (uint)(a_22 >> 32);
                    c.V1 = c.LO;
                    c.V1 = c.V0 + c.V1;
                    c.V0 = 40000U;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = c.S3 & 2U;
                        goto lbl_304C4;
                    }
                    c.V0 = c.S3 & 2U;
                }
                c.V0 = a.ReadU32(c.S2 + 4U);
                c.V1 = 4294967294U;
                c.V0 &= c.V1;
                a.WriteU32(c.S2 + 4U, c.V0);
                c.V0 = c.S3 & 2U;
            }
            lbl_304C4:
            if (c.V0 != 0U)
            {
                c.A0 = c.SP + 72U;
            }
            else
            {
                c.A0 = c.SP + 72U;
                c.V0 = a.ReadU32(c.S2 + 4U);
                c.V0 &= 8192U;
                if (c.V0 != 0U)
                {
                    c.A2 = c.SP + 88U;
                    goto lbl_304F4;
                }
                c.A2 = c.SP + 88U;
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 22U);
                if (c.V0 == 0U || c.FP != 0U)
                {
                    goto lbl_3085C;
                }
            }
            c.A2 = c.SP + 88U;
            lbl_304F4:
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.A3 = 9U;
            c.A1 = c.V0 + 24U;
            a.WriteU32(c.V0 + 224U, 0U);
            a.WriteU32(c.V0 + 228U, 0U);
            a.WriteU32(c.V0 + 232U, 0U);
            c.RA = 2147681556U;
            func_80049420(c, m);
            if (c.V0 == 0U)
            {
                c.V1 = 4294967294U;
            }
            else
            {
                c.V1 = 4294967294U;
                // On a nonzero result, flag bit 0 and S3 bit 6 are set, and SP+88 and SP+96 are
                // replaced by their differences from the base. func_8009B1AC receives dx² + dz²,
                // and its result goes into S0.
                c.V0 = a.ReadU32(c.S2 + 4U);
                c.V0 |= 1U;
                a.WriteU32(c.S2 + 4U, c.V0);
                c.A0 = a.ReadU32(c.SP + 88U);
                c.V0 = a.ReadU32(c.SP + 72U);
                c.A0 -= c.V0;
                long a_23 = (long)((int)c.A0 * (long)(int)c.A0);
                c.LO = (uint)a_23;
                c.HI = (uint)(a_23 >> 32);
                c.V1 = a.ReadU32(c.SP + 80U);
                c.V0 = a.ReadU32(c.SP + 96U);
                c.A1 = c.LO;
                c.V0 -= c.V1;
                long a_24 = (long)((int)c.V0 * (long)(int)c.V0);
                c.LO = (uint)a_24;
                c.HI = (uint)(a_24 >> 32);
                c.S3 |= 64U;
                a.WriteU32(c.SP + 88U, c.A0);
                a.WriteU32(c.SP + 96U, c.V0);
                c.V1 = c.LO;
                c.A0 = c.A1 + c.V1;
                c.RA = 2147681648U;
                func_8009B1AC(c, m);
                c.S0 = c.V0;
                // Below 100, the sign of the sum of the stored differences times (base minus
                // P+24/P+32) decides the outcome: a negative sum clears S3 bit 6 using the mask
                // 4294967231.
                c.V0 = (uint)((int)c.S0 < 100 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.A1 = a.ReadU32(c.GP + 1136U);
                    c.V0 = a.ReadU32(c.SP + 72U);
                    c.V1 = a.ReadU32(c.A1 + 24U);
                    c.A0 = a.ReadU32(c.SP + 88U);
                    c.V0 -= c.V1;
                    long a_25 = (long)((int)c.A0 * (long)(int)c.V0);
                    c.LO = (uint)a_25;
                    c.HI = (uint)(a_25 >> 32);
                    c.V0 = a.ReadU32(c.SP + 80U);
                    c.V1 = a.ReadU32(c.A1 + 32U);
                    c.A2 = c.LO;
                    c.A0 = a.ReadU32(c.SP + 96U);
                    c.V0 -= c.V1;
                    long a_26 = (long)((int)c.A0 * (long)(int)c.V0);
                    c.LO = (uint)a_26;
                    c.HI = (uint)(a_26 >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A2 + c.V1;
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = 4294967231U;
                    }
                    else
                    {
                        c.V0 = 4294967231U;
                        c.S3 &= c.V0;
                    }
                }
                // Adding each stored difference back to the base restores the values that sat at
                // SP+88 and SP+96 right after the call, and those become P+24 and P+32. For
                // example, a base of 1000 and a value of 1060 store 60, and then 1060 is written.
                c.V0 = a.ReadU32(c.SP + 72U);
                c.V1 = a.ReadU32(c.SP + 88U);
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V0 += c.V1;
                a.WriteU32(c.A0 + 24U, c.V0);
                c.V0 = a.ReadU32(c.SP + 80U);
                c.V1 = a.ReadU32(c.SP + 96U);
                c.V0 += c.V1;
                a.WriteU32(c.A0 + 32U, c.V0);
                goto lbl_30608;
            }
            // Zero result: only flag bit 0 is cleared, using V1 = 4294967294, which is all bits
            // except bit 0.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= c.V1;
            a.WriteU32(c.S2 + 4U, c.V0);
            lbl_30608:
            c.V0 = c.S3 & 32U;
            if (c.V0 == 0U)
            {
                c.V0 = c.S7 << 16;
                goto lbl_306CC;
            }
            c.V0 = c.S7 << 16;
            c.V0 = c.S3 & 64U;
            // Every jump to lbl_30618 arrives with V0 = S3 & 64. When S3 bit 6 is set and S0 is
            // below 201, the pull-back below is skipped.
            lbl_30618:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            if (c.V0 == 0U)
            {
                c.V0 = (uint)((int)c.S0 < 201 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.S0 < 201 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    goto lbl_3069C;
                }
            }
            c.A0 = 2148401152U;
            c.V0 = a.ReadU32(c.S2 + 12U);
            c.A0 += 4576U;
            c.V0 &= 4095U;
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V1 = (uint)(short)a.ReadU16(c.V0);
            c.A1 = a.ReadU32(c.GP + 1136U);
            // Each table halfword is multiplied by 25 (2v + v, then ×8, then + v),
            // arithmetic-shifted right by 9, and subtracted from the base. For example, 4096 × 25
            // >> 9 = 200, so P+24 becomes SP+72 − 200.
            c.V0 = c.V1 << 1;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 += c.V1;
            c.V1 = a.ReadU32(c.SP + 72U);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 -= c.V0;
            a.WriteU32(c.A1 + 24U, c.V1);
            c.V0 = a.ReadU32(c.S2 + 12U);
            c.V0 &= 4095U;
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
            c.V0 = c.V1 << 1;
            c.V0 += c.V1;
            c.V0 <<= 3;
            c.V0 += c.V1;
            c.V1 = a.ReadU32(c.SP + 80U);
            c.V0 = (uint)((int)c.V0 >> 9);
            c.V1 -= c.V0;
            a.WriteU32(c.A1 + 32U, c.V1);
            lbl_3069C:
            c.S0 = a.ReadU32(c.SP + 76U);
            c.V0 = a.ReadU32(c.GP + 1136U);
            a.WriteU32(c.V0 + 28U, c.S0);
            // The signed halfword at S2+22 drops by 3 but never below 0: 5 becomes 2, and 2 or -1
            // becomes 0.
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 22U);
            c.V1 = a.ReadU16(c.S2 + 22U);
            c.V0 -= 3U;
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.V1 - 3U;
            }
            else
            {
                c.V0 = c.V1 - 3U;
                c.V0 = 0U;
            }
            a.WriteU16(c.S2 + 22U, (ushort)c.V0);
            goto lbl_30760;
            lbl_306CC:
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V0 = a.ReadU32(c.SP + 76U);
            c.V1 = a.ReadU32(c.GP + 1136U);
            c.A1 = c.V0 - c.A0;
            a.WriteU32(c.V1 + 28U, c.A1);
            // With flag bit 9 (512) set, the base itself is lowered by s16(S7) and S0 takes the
            // new value, and no call is made.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 512U;
            if (c.V0 == 0U)
            {
                // Otherwise func_800310DC is called with P+24, A1 − 300 and P+32. If bit 2 (4) of
                // its result is set, the lbl_30618 path is taken only when flag bit 12 (4096) is
                // clear and the S2+22 halfword is zero; in every other case S0 keeps the signed
                // upper half of the result.
                c.A0 = a.ReadU32(c.V1 + 24U);
                c.A2 = a.ReadU32(c.V1 + 32U);
                c.A1 -= 300U;
                c.RA = 2147682052U;
                func_800310DC(c, m);
                c.S0 = c.V0;
                c.V0 = c.S0 & 4U;
                if (c.V0 != 0U)
                {
                    c.V0 = a.ReadU32(c.S2 + 4U);
                    c.V0 &= 4096U;
                    if (c.V0 == 0U)
                    {
                        c.V0 = (uint)(short)a.ReadU16(c.S2 + 22U);
                        if (c.V0 == 0U)
                        {
                            c.V0 = c.S3 & 64U;
                            goto lbl_30618;
                        }
                        c.V0 = c.S3 & 64U;
                    }
                    c.S0 = (uint)((int)c.S0 >> 16);
                }
                else
                {
                    // When result bit 2 is clear, S0 becomes the signed upper half. If the word at
                    // (word at GP+1140)+40 minus S0 is 401 or more, the lbl_30618 path is taken.
                    c.V0 = a.ReadU32(c.GP + 1140U);
                    c.V0 = a.ReadU32(c.V0 + 40U);
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.V0 -= c.S0;
                    c.V0 = (uint)((int)c.V0 < 401 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        c.V0 = c.S3 & 64U;
                        goto lbl_30618;
                    }
                    c.V0 = c.S3 & 64U;
                }
            }
            else
            {
                c.V0 = a.ReadU32(c.SP + 76U);
                c.V0 -= c.A0;
                c.S0 = c.V0;
                a.WriteU32(c.SP + 76U, c.V0);
                a.WriteU32(c.V1 + 28U, c.S0);
            }
            lbl_30760:
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 22U);
            if (c.V0 != 0U)
            {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 20U);
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    a.WriteU16(c.S2 + 20U, (ushort)c.S0);
                }
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.V1 = a.ReadU32(c.V0 + 28U);
                c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.V0 = c.V1 - c.S0;
                }
                else
                {
                    c.V0 = c.V1 - c.S0;
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.V0 ^= c.V1;
                    c.V0 -= c.V1;
                    c.V0 = (uint)((int)c.V0 < 300 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        goto lbl_307A8;
                    }
                }
                c.V0 = a.ReadU16(c.S2 + 22U);
                c.V0 -= 1U;
                a.WriteU16(c.S2 + 22U, (ushort)c.V0);
                lbl_307A8:
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 22U);
                if (c.V0 != 0U)
                {
                    c.V0 = a.ReadU32(c.S2 + 4U);
                    c.S0 = (uint)(short)a.ReadU16(c.S2 + 20U);
                    c.V0 |= 1U;
                    a.WriteU32(c.S2 + 4U, c.V0);
                }
            }
            // When S0 is at or above P+28, P+28 is left alone. Otherwise P+28 is pulled down to
            // S0, and if the gap exceeded 300 while no count was running, the count at S2+22
            // starts at 30 with S0 stored at S2+20. For example, S0 = 100 with P+28 = 500 starts
            // the count.
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.V0 + 28U);
            c.V0 = (uint)((int)c.S0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0U)
            {
                c.V0 = c.S0 + 300U;
                goto lbl_3102C;
            }
            c.V0 = c.S0 + 300U;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 22U);
                if (c.V0 != 0U)
                {
                    c.V0 = 30U;
                }
                else
                {
                    c.V0 = 30U;
                    a.WriteU16(c.S2 + 20U, (ushort)c.S0);
                    a.WriteU16(c.S2 + 22U, (ushort)c.V0);
                }
            }
            c.V0 = a.ReadU32(c.GP + 1136U);
            a.WriteU32(c.V0 + 28U, c.S0);
            goto lbl_3102C;
            lbl_3085C:
            c.S7 = a.ReadU32(c.S2 + 4U);
            c.V0 = 4294967294U;
            a.WriteU16(c.S2 + 22U, (ushort)0);
            c.V0 = c.S7 & c.V0;
            a.WriteU32(c.S2 + 4U, c.V0);
            // Snapshot bit 7 (128) bypasses the retry loop and goes straight to the final checks.
            c.V0 = c.S7 & 128U;
            if (c.V0 != 0U)
            {
                c.V0 = c.S3 & 8U;
                goto lbl_30EEC;
            }
            c.V0 = c.S3 & 8U;
            // SP+16..24 receive P+24..32 minus the base, and func_8009B1AC of their summed squares
            // becomes S6. S0 (the pass count) and S5 (the swing) start at 0, and S1 takes the
            // zero-extended low halfword of S2+12 as the starting value.
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.SP + 72U);
            c.V0 = a.ReadU32(c.A0 + 24U);
            c.V0 -= c.V1;
            long a_27 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_27;
            c.HI = (uint)(a_27 >> 32);
            a.WriteU32(c.SP + 16U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 28U);
            c.V1 = a.ReadU32(c.SP + 76U);
            c.A2 = c.LO;
            c.V0 -= c.V1;
            long a_28 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_28;
            c.HI = (uint)(a_28 >> 32);
            c.V1 = a.ReadU32(c.SP + 80U);
            a.WriteU32(c.SP + 20U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 32U);
            c.A1 = c.LO;
            c.V0 -= c.V1;
            long a_29 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_29;
            c.HI = (uint)(a_29 >> 32);
            c.S0 = 0U;
            c.S5 = c.S0;
            a.WriteU32(c.SP + 24U, c.V0);
            c.S1 = a.ReadU16(c.S2 + 12U);
            c.A0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.A0 += c.V1;
            c.RA = 2147682536U;
            func_8009B1AC(c, m);
            c.S6 = c.V0;
            lbl_308EC:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.SP + 16U;
            c.A1 = c.SP + 56U;
            c.RA = 2147682552U;
            func_800A4B9C(c, m);
            c.V0 = c.S6 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = a.ReadU32(c.SP + 56U);
            c.V0 += 400U;
            long a_30 = (long)((int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)a_30;
            c.HI = (uint)(a_30 >> 32);
            c.V0 = a.ReadU32(c.SP + 72U);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 += c.V1;
            a.WriteU32(c.SP + 32U, c.V0);
            // The target's middle word is P+28 when flag bit 6 (64) at S2+4 is set, and the base
            // SP+76 otherwise.
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 64U;
            if (c.V0 == 0U)
            {
                c.V0 = c.S6 << 16;
            }
            else
            {
                c.V0 = c.S6 << 16;
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.T0 = a.ReadU32(c.V0 + 28U);
                c.V0 = c.S6 << 16;
                goto lbl_30948;
            }
            c.T0 = a.ReadU32(c.SP + 76U);
            lbl_30948:
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = a.ReadU32(c.SP + 64U);
            c.V0 += 400U;
            long a_31 = (long)((int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)a_31;
            c.HI = (uint)(a_31 >> 32);
            // func_80049420 receives the base SP+72, the target SP+32, the output area SP+88 and
            // 9.
            c.A0 = c.SP + 72U;
            c.A1 = c.SP + 32U;
            c.A2 = c.SP + 88U;
            c.A3 = 9U;
            a.WriteU32(c.SP + 36U, c.T0);
            c.V0 = a.ReadU32(c.SP + 80U);
            c.T1 = c.LO;
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 += c.V1;
            a.WriteU32(c.SP + 40U, c.V0);
            c.RA = 2147682696U;
            func_80049420(c, m);
            // A zero result goes to lbl_30C58. A nonzero result goes to lbl_309D0 when snapshot
            // bit 0 was set or P+20 bit 9 (512) is set, and to lbl_30B40 otherwise.
            if (c.V0 == 0U)
            {
                c.V0 = c.S7 & 1U;
                goto lbl_30C58;
            }
            c.V0 = c.S7 & 1U;
            if (c.V0 == 0U)
            {
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.V0 + 20U);
                c.V0 &= 512U;
                if (c.V0 == 0U)
                {
                    goto lbl_30B40;
                }
            }
            lbl_309D0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 |= 1U;
            a.WriteU32(c.S2 + 4U, c.V0);
            lbl_309DC:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // lbl_309DC: P+24..32 are reset from the vector saved at S2+28..36. Their offsets from
            // the base, stored at SP+16..24, feed func_8009B1AC and func_800A4B9C.
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.S2 + 28U);
            c.A1 = a.ReadU32(c.GP + 1376U);
            a.WriteU32(c.A0 + 24U, c.V0);
            c.V0 = a.ReadU32(c.S2 + 32U);
            a.WriteU32(c.A0 + 28U, c.V0);
            c.V0 = a.ReadU32(c.S2 + 36U);
            a.WriteU32(c.A0 + 32U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 24U);
            c.V1 = a.ReadU32(c.A1 + 36U);
            c.V0 -= c.V1;
            a.WriteU32(c.SP + 16U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 32U);
            c.V1 = a.ReadU32(c.A1 + 44U);
            c.V0 -= c.V1;
            a.WriteU32(c.SP + 24U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 24U);
            c.V1 = a.ReadU32(c.SP + 72U);
            c.V0 -= c.V1;
            long a_32 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_32;
            c.HI = (uint)(a_32 >> 32);
            a.WriteU32(c.SP + 16U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 28U);
            c.V1 = a.ReadU32(c.SP + 76U);
            c.A2 = c.LO;
            c.V0 -= c.V1;
            long a_33 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_33;
            c.HI = (uint)(a_33 >> 32);
            c.V1 = a.ReadU32(c.SP + 80U);
            a.WriteU32(c.SP + 20U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 32U);
            c.A1 = c.LO;
            c.V0 -= c.V1;
            long a_34 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_34;
            c.HI = (uint)(a_34 >> 32);
            a.WriteU32(c.SP + 24U, c.V0);
            c.A0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.A0 += c.V1;
            c.RA = 2147682932U;
            func_8009B1AC(c, m);
            c.A0 = c.SP + 16U;
            c.A1 = c.SP + 56U;
            c.S0 = c.V0;
            c.RA = 2147682948U;
            func_800A4B9C(c, m);
            // Both sides are shifted left by 16, so only the low halfwords are compared, as signed
            // values.
            c.S0 = c.S0 << 16;
            c.V0 = c.S6 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
            // When s16(S6) is below the low half of the func_8009B1AC result, P+24..32 become the
            // base plus the SP+56/60/64 words scaled by s16(S6) >> 12. Otherwise P stays at the
            // saved vector and P+224..232 are zeroed.
            if (c.V0 != 0U)
            {
                c.V0 = a.ReadU32(c.SP + 56U);
                long a_35 = (long)((int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)a_35;
                c.HI = (uint)(a_35 >> 32);
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.SP + 72U);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 += c.V1;
                a.WriteU32(c.A0 + 24U, c.V0);
                c.V0 = a.ReadU32(c.SP + 60U);
                long a_36 = (long)((int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)a_36;
                c.HI = (uint)(a_36 >> 32);
                c.V0 = a.ReadU32(c.SP + 76U);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 += c.V1;
                a.WriteU32(c.A0 + 28U, c.V0);
                c.V0 = a.ReadU32(c.SP + 64U);
                long a_37 = (long)((int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)a_37;
                c.HI = (uint)(a_37 >> 32);
                c.V0 = a.ReadU32(c.SP + 80U);
                c.T1 = c.LO;
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 += c.V1;
                a.WriteU32(c.A0 + 32U, c.V0);
            }
            else
            {
                c.V0 = a.ReadU32(c.GP + 1136U);
                a.WriteU32(c.V0 + 224U, 0U);
                a.WriteU32(c.V0 + 228U, 0U);
                a.WriteU32(c.V0 + 232U, 0U);
            }
            // func_8003B088 receives P+24, the base, SP+48 and 0. The signed halfword at SP+50
            // replaces the word at S2+12, and S3 bit 3 causes the copy-back at lbl_3102C to be
            // skipped.
            c.A1 = c.SP + 72U;
            c.A2 = c.SP + 48U;
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.A3 = 0U;
            c.A0 += 24U;
            c.RA = 2147683120U;
            func_8003B088(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.SP + 50U);
            c.S3 |= 8U;
            a.WriteU32(c.S2 + 12U, c.V0);
            goto lbl_30EE8;
            lbl_30B40:
            c.A1 = a.ReadU32(c.S2 + 12U);
            c.A0 = c.S4;
            c.RA = 2147683148U;
            func_8005C6CC(c, m);
            c.V0 <<= 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 ^= c.V0;
            c.V1 -= c.V0;
            c.V1 = (uint)((int)c.V1 < 64 ? 1 : 0);
            if (c.V1 != 0U)
            {
                c.V0 = a.ReadU32(c.GP + 1376U);
                c.V0 = a.ReadU32(c.V0 + 128U);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 66U);
                c.A0 = c.S4;
                c.RA = 2147683208U;
                func_8005C6CC(c, m);
                c.V0 <<= 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 ^= c.V0;
                c.V1 -= c.V0;
                c.V1 = (uint)((int)c.V1 < 64 ? 1 : 0);
                if (c.V1 != 0U)
                {
                    c.V0 = c.S3 & 8U;
                    goto lbl_30EEC;
                }
                c.V0 = c.S3 & 8U;
            }
            // Otherwise the values at SP+88..96 become differences from the base. func_8009B1AC's
            // result minus 400, taken as a signed halfword, scales SP+56 and SP+64 into new P+24
            // and P+32. For example, 900 − 400 = 500, and SP+56 = 4096 then adds 500.
            c.A1 = a.ReadU32(c.SP + 88U);
            c.V0 = a.ReadU32(c.SP + 72U);
            c.A1 -= c.V0;
            long a_38 = (long)((int)c.A1 * (long)(int)c.A1);
            c.LO = (uint)a_38;
            c.HI = (uint)(a_38 >> 32);
            c.A0 = a.ReadU32(c.SP + 92U);
            c.V0 = a.ReadU32(c.SP + 76U);
            c.A3 = c.LO;
            c.A0 -= c.V0;
            long a_39 = (long)((int)c.A0 * (long)(int)c.A0);
            c.LO = (uint)a_39;
            c.HI = (uint)(a_39 >> 32);
            c.V1 = a.ReadU32(c.SP + 96U);
            c.V0 = a.ReadU32(c.SP + 80U);
            c.A2 = c.LO;
            c.V1 -= c.V0;
            long a_40 = (long)((int)c.V1 * (long)(int)c.V1);
            c.LO = (uint)a_40;
            c.HI = (uint)(a_40 >> 32);
            a.WriteU32(c.SP + 88U, c.A1);
            a.WriteU32(c.SP + 92U, c.A0);
            a.WriteU32(c.SP + 96U, c.V1);
            c.A0 = c.A3 + c.A2;
            c.T0 = c.LO;
            c.A0 += c.T0;
            c.RA = 2147683336U;
            func_8009B1AC(c, m);
            c.V0 -= 400U;
            c.V0 <<= 16;
            c.V1 = a.ReadU32(c.SP + 56U);
            c.V0 = (uint)((int)c.V0 >> 16);
            long a_41 = (long)((int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)a_41;
            c.HI = (uint)(a_41 >> 32);
            c.V1 = c.LO;
            c.A0 = (uint)((int)c.V1 >> 12);
            c.V1 = a.ReadU32(c.SP + 72U);
            c.A1 = a.ReadU32(c.GP + 1136U);
            c.V1 += c.A0;
            a.WriteU32(c.A1 + 24U, c.V1);
            c.V1 = a.ReadU32(c.SP + 64U);
            long a_42 = (long)((int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)a_42;
            c.HI = (uint)(a_42 >> 32);
            c.V0 = a.ReadU32(c.SP + 80U);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 += c.V1;
            a.WriteU32(c.A1 + 32U, c.V0);
            goto lbl_30D98;
            lbl_30C58:
            c.V0 = c.S3 & 4U;
            if (c.V0 != 0U)
            {
                c.A2 = 0U;
            }
            else
            {
                c.A2 = 0U;
                c.A1 = a.ReadU32(c.GP + 1136U);
                c.A3 = 8U;
                c.A0 = c.A1 + 24U;
                c.A1 = c.A1 + 40U;
                c.RA = 2147683448U;
                func_80049420(c, m);
                if (c.V0 != 0U)
                {
                    goto lbl_309DC;
                }
            }
            // S0 is the pass count. For counts above 0 other than 16, a nonzero FP sets flag bit 2
            // (4) on odd counts and bit 1 (2) on even counts, and S3 bit 0 adds S3 bit 4.
            if ((int)c.S0 <= 0)
            {
                c.V0 = 16U;
            }
            else
            {
                c.V0 = 16U;
                if (c.S0 != c.V0)
                {
                    if (c.FP == 0U)
                    {
                        c.V0 = c.S0 & 1U;
                    }
                    else
                    {
                        c.V0 = c.S0 & 1U;
                        c.V1 = a.ReadU32(c.S2 + 4U);
                        if (c.V0 != 0U)
                        {
                            c.V0 = c.V1 | 4U;
                        }
                        else
                        {
                            c.V0 = c.V1 | 4U;
                            c.V0 = c.V1 | 2U;
                        }
                        a.WriteU32(c.S2 + 4U, c.V0);
                    }
                    c.V0 = c.S3 & 1U;
                    if (c.V0 != 0U)
                    {
                        c.S3 |= 16U;
                    }
                }
            }
            // S1 is sign-extended from its low half and compared with S2+12 by func_8005C6CC, and
            // a result under 145 in magnitude ends here. Otherwise the word at S2+12 becomes S1 −
            // 144 for a positive result or S1 + 144 for a negative one; for example, a result of
            // 200 gives S1 − 144.
            c.A1 = a.ReadU32(c.S2 + 12U);
            c.V0 = c.S1 << 16;
            c.S1 = (uint)((int)c.V0 >> 16);
            c.A0 = c.S1;
            c.RA = 2147683536U;
            func_8005C6CC(c, m);
            c.S0 = c.V0;
            c.V1 = (uint)((int)c.S0 >> 31);
            c.V0 = c.S0 ^ c.V1;
            c.V0 -= c.V1;
            c.V0 = (uint)((int)c.V0 < 145 ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.V0 = c.S3 & 8U;
                goto lbl_30EEC;
            }
            c.V0 = c.S3 & 8U;
            if ((int)c.S0 >= 0)
            {
                c.V0 = 4294967152U;
            }
            else
            {
                c.V0 = 4294967152U;
                c.V0 = 144U;
            }
            c.V0 = c.S1 + c.V0;
            // The new value minus 2048, masked to 12 bits, indexes the table; for example, 100
            // gives −1948 & 4095 = 2148. The scaled pair is then added to the base for P+24 and
            // P+32.
            c.A0 = 2148401152U;
            c.A0 += 4576U;
            a.WriteU32(c.S2 + 12U, c.V0);
            c.V0 = c.V0 - 2048U;
            c.V0 &= 4095U;
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V1 = c.S6 << 16;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 16);
            long a_43 = (long)((int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)a_43;
            c.HI = (uint)(a_43 >> 32);
            c.T1 = c.LO;
            c.A1 = (uint)((int)c.T1 >> 12);
            a.WriteU32(c.SP + 16U, c.A1);
            c.V0 = a.ReadU32(c.S2 + 12U);
            c.V0 = c.V0 - 2048U;
            c.V0 &= 4095U;
            c.V0 <<= 2;
            c.V0 += c.A0;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
            long a_44 = (long)((int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)a_44;
            c.HI = (uint)(a_44 >> 32);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.T1 >> 12);
            a.WriteU32(c.SP + 24U, c.V0);
            c.V0 = a.ReadU32(c.SP + 72U);
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 += c.A1;
            a.WriteU32(c.A0 + 24U, c.V0);
            c.V0 = a.ReadU32(c.SP + 80U);
            c.V1 = a.ReadU32(c.SP + 24U);
            c.V0 += c.V1;
            a.WriteU32(c.A0 + 32U, c.V0);
            goto lbl_30EE8;
            lbl_30D98:
            c.V0 = 16U;
            if (c.S0 == c.V0)
            {
                goto lbl_309D0;
            }
            // P+24..32 minus the base go to SP+88..96. func_8009B1AC's result is compared with S6
            // as signed low halves, and at or above S6 the loop ends.
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.SP + 72U);
            c.V0 = a.ReadU32(c.A0 + 24U);
            c.V0 -= c.V1;
            long a_45 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_45;
            c.HI = (uint)(a_45 >> 32);
            a.WriteU32(c.SP + 88U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 28U);
            c.V1 = a.ReadU32(c.SP + 76U);
            c.A2 = c.LO;
            c.V0 -= c.V1;
            long a_46 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_46;
            c.HI = (uint)(a_46 >> 32);
            c.V1 = a.ReadU32(c.SP + 80U);
            a.WriteU32(c.SP + 92U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 32U);
            c.A1 = c.LO;
            c.V0 -= c.V1;
            long a_47 = (long)((int)c.V0 * (long)(int)c.V0);
            c.LO = (uint)a_47;
            c.HI = (uint)(a_47 >> 32);
            a.WriteU32(c.SP + 96U, c.V0);
            c.A0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.A0 += c.V1;
            c.RA = 2147683836U;
            func_8009B1AC(c, m);
            c.V0 = c.V0 << 16;
            c.V1 = c.S6 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0U)
            {
                c.A0 = c.S5 + 50U;
            }
            else
            {
                // Below S6, another pass runs: the count rises, the swing S5 grows by 50, and
                // S2+12 is set to S1 minus the swing on odd counts and plus it on even counts. For
                // example, S1 = 1000 gives 950, 1100, 850, 1200. The table entry for that value
                // minus 2048 repositions P+24 and P+32 before the jump back to lbl_308EC.
                c.A0 = c.S5 + 50U;
                c.S0 += 1U;
                c.V0 = c.S0 & 1U;
                if (c.V0 == 0U)
                {
                    c.S5 = c.A0;
                }
                else
                {
                    c.S5 = c.A0;
                    c.V1 = c.S1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 -= c.V0;
                    goto lbl_30E4C;
                }
                c.V1 = c.S1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 += c.V0;
                lbl_30E4C:
                a.WriteU32(c.S2 + 12U, c.V1);
                c.A0 = 2148401152U;
                c.A0 += 4576U;
                c.V0 = a.ReadU32(c.S2 + 12U);
                c.V1 = c.S6 << 16;
                c.V0 = c.V0 - 2048U;
                c.V0 &= 4095U;
                c.V0 <<= 2;
                c.V0 += c.A0;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.V1 = (uint)((int)c.V1 >> 16);
                long a_48 = (long)((int)c.V0 * (long)(int)c.V1);
                c.LO = (uint)a_48;
                c.HI = (uint)(a_48 >> 32);
                c.T1 = c.LO;
                c.A1 = (uint)((int)c.T1 >> 12);
                a.WriteU32(c.SP + 16U, c.A1);
                c.V0 = a.ReadU32(c.S2 + 12U);
                c.V0 = c.V0 - 2048U;
                c.V0 &= 4095U;
                c.V0 <<= 2;
                c.V0 += c.A0;
                c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 2));
                long a_49 = (long)((int)c.V0 * (long)(int)c.V1);
                c.LO = (uint)a_49;
                c.HI = (uint)(a_49 >> 32);
                c.T1 = c.LO;
                c.V0 = (uint)((int)c.T1 >> 12);
                a.WriteU32(c.SP + 24U, c.V0);
                c.V0 = a.ReadU32(c.SP + 72U);
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V0 += c.A1;
                a.WriteU32(c.A0 + 24U, c.V0);
                c.V0 = a.ReadU32(c.SP + 80U);
                c.V1 = a.ReadU32(c.SP + 24U);
                c.V0 += c.V1;
                a.WriteU32(c.A0 + 32U, c.V0);
                goto lbl_308EC;
            }
            lbl_30EE8:
            c.V0 = c.S3 & 8U;
            lbl_30EEC:
            if (c.V0 != 0U)
            {
                goto lbl_31044;
            }
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 &= 512U;
            if (c.V0 != 0U)
            {
                goto lbl_31044;
            }
            // func_800310DC is called with P's own vector. A1 and SP+36 receive the signed upper
            // half of the result minus 300.
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.V0 + 28U);
            a.WriteU32(c.SP + 20U, c.V1);
            c.A0 = a.ReadU32(c.V0 + 24U);
            c.A1 = a.ReadU32(c.V0 + 28U);
            c.A2 = a.ReadU32(c.V0 + 32U);
            c.RA = 2147684136U;
            func_800310DC(c, m);
            c.S4 = c.V0;
            c.V0 = (uint)((int)c.S4 >> 16);
            c.A1 = c.V0 - 300U;
            // With S3 bit 5 set, a result with bit 2 set or with low bits equal to 3 goes straight
            // to the code test. Otherwise, if the value is within 600 of the halfword at (word at
            // GP+1140)+40, P+28 is set to A1. The magnitude uses the 16-bit difference with the
            // sign mask taken from the full-word difference.
            c.V0 = c.S3 & 32U;
            if (c.V0 == 0U)
            {
                a.WriteU32(c.SP + 36U, c.A1);
            }
            else
            {
                a.WriteU32(c.SP + 36U, c.A1);
                c.V0 = c.S4 & 4U;
                if (c.V0 != 0U)
                {
                    c.V1 = c.S4 & 65527U;
                    goto lbl_30FB0;
                }
                c.V1 = c.S4 & 65527U;
                c.V1 = c.S4 & 3U;
                c.V0 = 3U;
                if (c.V1 == c.V0)
                {
                    c.V1 = c.S4 & 65527U;
                    goto lbl_30FB4;
                }
                c.V1 = c.S4 & 65527U;
                c.V1 = a.ReadU32(c.GP + 1140U);
                c.A0 = a.ReadU16(c.SP + 36U);
                c.V0 = a.ReadU16(c.V1 + 40U);
                c.V1 = a.ReadU32(c.V1 + 40U);
                c.V0 -= c.A0;
                c.V1 -= c.A1;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 ^= c.V1;
                c.V0 -= c.V1;
                c.V0 <<= 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 600 ? 1 : 0);
                if (c.V0 == 0U)
                {
                    c.V1 = c.S4 & 65527U;
                    goto lbl_30FB0;
                }
                c.V1 = c.S4 & 65527U;
                c.V0 = a.ReadU32(c.GP + 1136U);
                a.WriteU32(c.V0 + 28U, c.A1);
            }
            // V1 = result & 65527, which is the low 16 bits with bit 3 cleared. A code of 3 sets
            // flag bits 1 and 2 (value 6), a code of 4 goes to lbl_30FE0, and any other code goes
            // to the copy-back.
            c.V1 = c.S4 & 65527U;
            lbl_30FB0:
            c.V0 = 3U;
            lbl_30FB4:
            if (c.V1 == c.V0)
            {
                c.V0 = 4U;
            }
            else
            {
                c.V0 = 4U;
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S3 & 1U;
                    goto lbl_30FE0;
                }
                c.V0 = c.S3 & 1U;
                goto lbl_3102C;
            }
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 |= 6U;
            a.WriteU32(c.S2 + 4U, c.V0);
            goto lbl_3102C;
            lbl_30FE0:
            if (c.V0 == 0U)
            {
                c.V0 = 2148466688U;
            }
            else
            {
                c.V0 = 2148466688U;
                if (c.FP == 0U)
                {
                    goto lbl_3102C;
                }
            }
            c.V1 = a.ReadU32(c.V0 - 4564U);
            c.V0 = 22U;
            if (c.V1 != c.V0)
            {
                c.V0 = a.ReadU32(c.S2 + 4U);
                c.V0 &= 128U;
                if (c.V0 == 0U)
                {
                    goto lbl_309DC;
                }
            }
            lbl_3102C:
            c.V1 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.V1 + 24U);
            a.WriteU32(c.S2 + 28U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 28U);
            a.WriteU32(c.S2 + 32U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 32U);
            a.WriteU32(c.S2 + 36U, c.V0);
            lbl_31044:
            c.V0 = a.ReadU32(c.S2 + 4U);
            if (c.FP != 0U)
            {
                a.WriteU32(c.S2 + 8U, c.V0);
            }
            else
            {
                a.WriteU32(c.S2 + 8U, c.V0);
                // When FP is zero, the signed halfwords at P+240 and P+242 each lose a third. HI
                // of v × 1431655766 minus v's sign mask equals v / 3 truncated toward zero, so 300
                // becomes 200 and −9 becomes −6.
                c.A3 = a.ReadU32(c.GP + 1136U);
                c.T0 = 1431633920U;
                c.A2 = a.ReadU16(c.A3 + 240U);
                c.T0 |= 21846U;
                c.V1 = c.A2 << 16;
                c.V0 = (uint)((int)c.V1 >> 16);
                long a_50 = (long)((int)c.V0 * (long)(int)c.T0);
                c.LO = (uint)a_50;
                c.HI = (uint)(a_50 >> 32);
                c.A1 = a.ReadU16(c.A3 + 242U);
                c.T2 = c.HI;
                c.A0 = c.A1 << 16;
                c.V0 = (uint)((int)c.A0 >> 16);
                long a_51 = (long)((int)c.V0 * (long)(int)c.T0);
                c.LO = (uint)a_51;
                c.HI = (uint)(a_51 >> 32);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V1 = c.T2 - c.V1;
                c.A2 -= c.V1;
                a.WriteU16(c.A3 + 240U, (ushort)c.A2);
                c.V0 = c.HI;
                c.A0 = c.V0 - c.A0;
                c.A1 -= c.A0;
                a.WriteU16(c.A3 + 242U, (ushort)c.A1);
            }
            // S3 bit 4 writes 15 into the halfword at P+244.
            c.V0 = c.S3 & 16U;
            if (c.V0 == 0U)
            {
                c.V0 = 15U;
            }
            else
            {
                c.V0 = 15U;
                c.V1 = a.ReadU32(c.GP + 1136U);
                a.WriteU16(c.V1 + 244U, (ushort)c.V0);
            }
            // RA, FP and S0–S7 are reloaded from SP+104..140 and the 144-byte frame is released.
            // As a result, the S3 bits and the other saved registers revert for the caller, and
            // only memory writes and scratch registers carry results out.
            c.RA = a.ReadU32(c.SP + 140U);
            c.FP = a.ReadU32(c.SP + 136U);
            c.S7 = a.ReadU32(c.SP + 132U);
            c.S6 = a.ReadU32(c.SP + 128U);
            c.S5 = a.ReadU32(c.SP + 124U);
            c.S4 = a.ReadU32(c.SP + 120U);
            c.S3 = a.ReadU32(c.SP + 116U);
            c.S2 = a.ReadU32(c.SP + 112U);
            c.S1 = a.ReadU32(c.SP + 108U);
            c.S0 = a.ReadU32(c.SP + 104U);
            c.SP += 144U;
        }
    }
}
