/*
 * Runs one update pass over the record whose pointer is stored at GP+1136, steered by that
 * record's flag word at offset 20 and by pointers kept at fixed GP offsets (1136, 1140, 1156,
 * 1376, 1384 and 1504). It first counts down halfword timers and sets or clears flag bits from
 * comparisons. It then fixes a selector in S3, which is 0x20 by default and is otherwise 0x1F,
 * 0x21 or a value read from memory; that selector decides whether the entry at GP+1156 is replaced
 * from the list at record+92. A loop of at most two passes fills the vector at record+224..232
 * from table lookups and may retry once with S3 reset to 0x20. Rounded division steps then move
 * record +56..64 and the GP+1140 object's +36..44 toward their targets, and the results are copied
 * into the blocks held in S4 and S5, with S0–S7, FP and RA restored on return.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002D21C_Impl(CpuContext c, IMemory m)
        {
            // All memory access below goes through this PSMemory view; the cast throws
            // InvalidCastException if m is some other IMemory implementation.
            PSMemory a = (PSMemory)m;

            // Reserves a 112-byte frame: SP+16..60 hold local vectors and halfword triples, SP+64
            // holds a saved flag word, and SP+72..108 hold the saved S0–S7, FP and RA that the
            // epilogue restores.
            c.SP = c.SP - 112U;
            c.V0 = a.ReadU32(c.GP + 1140U);
            c.V1 = 0x800F0000U;
            // S4 is saved before the next line overwrites it with the pointer read from
            // 0x800F0000-4336; S4 keeps that pointer for the whole method and is the target of the
            // final block copy.
            a.WriteU32(c.SP + 88U, c.S4);
            c.S4 = a.ReadU32(c.V1 - 4336U);
            a.WriteU32(c.SP + 108U, c.RA);
            a.WriteU32(c.SP + 104U, c.FP);
            a.WriteU32(c.SP + 100U, c.S7);
            a.WriteU32(c.SP + 96U, c.S6);
            a.WriteU32(c.SP + 92U, c.S5);
            a.WriteU32(c.SP + 84U, c.S3);
            a.WriteU32(c.SP + 80U, c.S2);
            a.WriteU32(c.SP + 76U, c.S1);
            a.WriteU32(c.SP + 72U, c.S0);
            // Clears SP+64, the slot that later holds a copy of the record's flag word, taken
            // before the selection calls and written back to the record on a retry pass.
            a.WriteU32(c.SP + 64U, 0U);
            // S5 keeps the pointer found at offset 128 of the GP+1140 object until the end; its
            // halfwords +64..68 and +120..124 and its first word are written further down.
            c.S5 = a.ReadU32(c.V0 + 128U);
            c.At = 0x1F800000U;
            // Publishes the GP+1140 object pointer at the fixed address 0x1F800000+164.
            a.WriteU32(c.At + 164U, c.V0);
            // The halfword at GP+1132 is a countdown that stops at zero. It is read signed for the
            // test and unsigned for the decrement, so 3 becomes 2 and 0 stays 0. It is read again
            // near the end, where one extra check runs only once it has reached zero.
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1132U);
            c.V1 = a.ReadU16(c.GP + 1132U);
            if (c.V0 == 0U)
            {
                // S3 is the selector for the rest of the method. When it is still 0x20 at the
                // selection step, the list handling, the retry and the list walk after the loop
                // are all skipped.
                c.S3 = 0x20U;
            }
            else
            {
                c.S3 = 0x20U;
                c.V0 = c.V1 - 1U;
                a.WriteU16(c.GP + 1132U, (ushort)(c.V0));
            }
            // The record's word at +20 is a flag word that almost every step below tests or
            // changes.
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V1 = 0xFFFFFFFDU;
            c.V0 = a.ReadU32(c.A0 + 20U);
            c.A1 = a.ReadU16(c.A0 + 244U);
            // Bit 0x2 of the flag word is cleared on every call, whatever halfword +244 holds.
            c.V0 = c.V0 & c.V1;
            // Halfword +244 counts down to zero like GP+1132. In this method it is reloaded to 15
            // only at L1.
            if (c.A1 == 0)
            {
                a.WriteU32(c.A0 + 20U, c.V0);
            }
            else
            {
                a.WriteU32(c.A0 + 20U, c.V0);
                c.V0 = c.A1 - 1U;
                a.WriteU16(c.A0 + 244U, (ushort)(c.V0));
            }
            c.V1 = a.ReadU32(c.GP + 1136U);
            // Halfword +246 counts down the same way. When it is already zero, V0 wraps to
            // 0xFFFFFFFF but is not stored, so it stays at 0. Two of the L2 paths reset it to 15.
            c.V0 = a.ReadU16(c.V1 + 246U);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1U;
            }
            else
            {
                c.V0 = c.V0 - 1U;
                a.WriteU16(c.V1 + 246U, (ushort)(c.V0));
            }
            // Bit 0x400 of the flag word is set when the word at GP+1376 equals the word at offset
            // 1328 of the GP+1384 object, and cleared otherwise; many later branches test it.
            c.V0 = a.ReadU32(c.GP + 1384U);
            c.V1 = a.ReadU32(c.GP + 1376U);
            c.V0 = a.ReadU32(c.V0 + 1328U);
            if (c.V1 != c.V0)
            {
                c.A0 = 0xFFFFFBFFU;
            }
            else
            {
                c.A0 = 0xFFFFFBFFU;
                c.V1 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.V1 + 20U);
                c.V0 = c.V0 | 0x400U;
                a.WriteU32(c.V1 + 20U, c.V0);
                goto L0;
            }
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.V0 + 20U);
            c.V1 = c.V1 & c.A0;
            a.WriteU32(c.V0 + 20U, c.V1);

        L0:
            c.V0 = a.ReadU32(c.GP + 1136U);
            // Stores the difference of halfwords +212 and +214 into halfword +196 of the GP+1504
            // object and mirrors whether it is nonzero into bit 0x100 of that object's halfword
            // +8. The shift by 16 makes the test look only at the low 16 bits: 7-7 gives 0 and
            // clears the bit, while 7-3 gives 4 and sets it.
            c.V1 = a.ReadU16(c.V0 + 212U);
            c.V0 = a.ReadU16(c.V0 + 214U);
            c.A0 = a.ReadU32(c.GP + 1504U);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.A0 + 196U, (ushort)(c.V1));
            c.V1 = c.V1 << 16;
            if (c.V1 != 0)
            {
                c.V0 = a.ReadU16(c.A0 + 8U);
                c.V0 = c.V0 | 0x100U;
            }
            else
            {
                c.V0 = a.ReadU16(c.A0 + 8U);
                c.V0 = c.V0 & 0xFEFFU;
            }
            a.WriteU16(c.A0 + 8U, (ushort)(c.V0));
            c.A1 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.GP + 1156U);
            c.V0 = a.ReadU16(c.A1 + 214U);
            // Copies halfword +214 into +216 after its use in the difference above.
            a.WriteU16(c.A1 + 216U, (ushort)(c.V0));
            // The first word of the GP+1156 entry is compared with 0x10. When they are equal, the
            // whole check of the word at 0x800F0000+6444 is skipped and control goes to L3.
            c.V0 = a.ReadU32(c.V1);
            c.A2 = 0x10U;
            if (c.V0 == c.A2)
            {
                c.V0 = 0x800F0000U;
            }
            else
            {
                c.V0 = 0x800F0000U;
                // Only bits 0x08000000 and 0x02000000 of the word at 0x800F0000+6444 are kept,
                // which gives four cases. 0x08000000 or 0x02000000 go to L1, 0x0A000000 goes to
                // L2, and 0 goes straight to L3.
                c.V0 = a.ReadU32(c.V0 + 6444U);
                c.A0 = 0xA000000U;
                c.V1 = c.V0 & c.A0;
                c.V0 = 0x8000000U;
                if (c.V1 == c.V0)
                {
                    c.V0 = (c.V0 < c.V1) ? 1U : 0U;
                }
                else
                {
                    c.V0 = (c.V0 < c.V1) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x2000000U;
                    }
                    else
                    {
                        c.V0 = 0x2000000U;
                        if (c.V1 != c.V0)
                        {
                            goto L3;
                        }
                        goto L1;
                    }
                    if (c.V1 == c.A0)
                    {
                        c.V0 = 0x800D0000U;
                        goto L2;
                    }
                    c.V0 = 0x800D0000U;
                    goto L3;
                }

            // L1: if flag bit 0x1000000 is clear, halfword +244 is reloaded with 15; when the bit
            // is set, +244 is left alone.
            L1:
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.A0 + 20U);
                c.V1 = 0x1000000U;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = 0xFU;
                    goto L3;
                }
                c.V0 = 0xFU;
                a.WriteU16(c.A0 + 244U, (ushort)(c.V0));
                goto L3;

            L2:
                c.V1 = c.V0 - 0x2294U;
                c.V0 = a.ReadU32(c.V1 + 324U);
                c.V0 = ((int)c.V0 < 11) ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    c.V0 = a.ReadU32(c.V1 + 356U);
                    c.V0 = ((int)c.V0 < 11) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V1 = 0x2000000U;
                    }
                    else
                    {
                        c.V1 = 0x2000000U;
                        // With flag bit 0x2000000 set, or with any of the bits 0x38F set in the
                        // word at 0x800F0000-4572, only halfword +246 is reloaded with 15.
                        c.V0 = a.ReadU32(c.A1 + 20U);
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x800F0000U;
                        }
                        else
                        {
                            c.V0 = 0x800F0000U;
                            c.V0 = a.ReadU32(c.V0 - 4572U);
                            c.V0 = c.V0 & 0x38FU;
                            if (c.V0 == 0)
                            {
                                // When those bits are all clear, A2 still holds 0x10 from the
                                // GP+1156 test. So +220 becomes 0x10, and halfwords +24, +28 and
                                // +32 are copied into +256, +258 and +260.
                                c.V0 = a.ReadU16(c.A1 + 24U);
                                c.V1 = a.ReadU16(c.A1 + 28U);
                                c.A0 = a.ReadU16(c.A1 + 32U);
                                a.WriteU32(c.A1 + 220U, c.A2);
                                a.WriteU16(c.A1 + 256U, (ushort)(c.V0));
                                a.WriteU16(c.A1 + 258U, (ushort)(c.V1));
                                a.WriteU16(c.A1 + 260U, (ushort)(c.A0));
                                goto L3;
                            }
                        }
                        c.V1 = a.ReadU32(c.GP + 1136U);
                        c.V0 = 0xFU;
                        a.WriteU16(c.V1 + 246U, (ushort)(c.V0));
                    }
                }
            }

        // L3: with flag bit 0x100 clear, the bit can be set below only if bit 0x2000000 is clear,
        // bit 0x400 is set and the signed byte at +54 of the GP+1376 object is -2 or less. With
        // bit 0x100 already set, control goes to the block after this one instead.
        L3:
            c.A2 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.A2 + 20U);
            c.V0 = c.V1 & 0x100U;
            if (c.V0 != 0)
            {
                c.V0 = 0x2000000U;
            }
            else
            {
                c.V0 = 0x2000000U;
                c.V0 = c.V1 & c.V0;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 0x400U;
                    goto L4;
                }
                c.V0 = c.V1 & 0x400U;
                if (c.V0 == 0)
                {
                    goto L4;
                }
                c.A3 = a.ReadU32(c.GP + 1376U);
                c.V0 = (uint)((sbyte)(a.ReadU8(c.A3 + 54U)));
                // The test is byte < -1, so -1 and 0 leave everything unchanged and only -2 or
                // lower proceeds.
                c.V0 = ((int)c.V0 < -1) ? 1U : 0U;
                if (c.V0 == 0)
                {
                    c.V0 = 0x1AU;
                    goto L4;
                }
                c.V0 = 0x1AU;
                // Sets +220 to 0x1A and sets flag bit 0x100. It also saves halfwords +24, +28 and
                // +32 of the record and halfword +40 of the GP+1376 object into +248..254.
                a.WriteU32(c.A2 + 220U, c.V0);
                c.V0 = c.V1;
                c.V1 = a.ReadU16(c.A2 + 24U);
                c.A0 = a.ReadU16(c.A2 + 28U);
                c.A1 = a.ReadU16(c.A2 + 32U);
                c.V0 = c.V0 | 0x100U;
                a.WriteU32(c.A2 + 20U, c.V0);
                a.WriteU16(c.A2 + 248U, (ushort)(c.V1));
                a.WriteU16(c.A2 + 250U, (ushort)(c.A0));
                a.WriteU16(c.A2 + 252U, (ushort)(c.A1));
                c.V0 = a.ReadU16(c.A3 + 40U);
                a.WriteU16(c.A2 + 254U, (ushort)(c.V0));
                goto L4;
            }
            // Reached only when bit 0x100 was already set. If the signed byte at +54 of the object
            // found through GP+1384 offset 1328 is zero or positive, flag bit 0x80 is set; a
            // negative byte leaves the flags as they are.
            c.V0 = a.ReadU32(c.GP + 1384U);
            c.V0 = a.ReadU32(c.V0 + 1328U);
            c.V0 = (uint)((sbyte)(a.ReadU8(c.V0 + 54U)));
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V1 | 0x80U;
            }
            else
            {
                c.V0 = c.V1 | 0x80U;
                a.WriteU32(c.A2 + 20U, c.V0);
            }

        // L4: a set bit 0x80 is consumed here and cleared before func_8002EA0C runs. A0 is
        // reloaded afterwards because A0 is a register the call can overwrite.
        L4:
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.A0 + 20U);
            c.V0 = c.V1 & 0x80U;
            if (c.V0 == 0)
            {
                c.V0 = 0xFFFFFF7FU;
            }
            else
            {
                c.V0 = 0xFFFFFF7FU;
                c.V0 = c.V1 & c.V0;
                a.WriteU32(c.A0 + 20U, c.V0);
                // Each call first loads RA with a return-address constant; the callee gets every
                // argument and result through c.
                c.RA = 0x8002D520U;
                func_8002EA0C(c, m);
                c.A0 = a.ReadU32(c.GP + 1136U);
            }
            c.V0 = a.ReadU32(c.GP + 1156U);
            c.V1 = a.ReadU32(c.A0 + 220U);
            c.V0 = a.ReadU32(c.V0);
            // If +220 differs from the first word of the GP+1156 entry, that value becomes the
            // selector S3 and the lookup below is skipped.
            if (c.V1 == c.V0)
            {
                c.V0 = 0x20U;
            }
            else
            {
                c.V0 = 0x20U;
                c.S3 = c.V1;
                goto L5;
            }
            // S3 still holds 0x20 here, so this block runs whenever +220 already matches. It is
            // skipped when flag bit 0x40 or 0x100 is set. It is also skipped when bit 0x400 is
            // set, halfword 1616 of the GP+1384 object is 0xFFFF, and bit 0x100000 of the GP+1376
            // object's word +80 is set.
            if (c.S3 == c.V0)
            {
                c.V1 = a.ReadU32(c.A0 + 20U);
                c.V0 = c.V1 & 0x140U;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 & 0x400U;
                }
                else
                {
                    c.V0 = c.V1 & 0x400U;
                    if (c.V0 == 0)
                    {
                        c.A0 = c.SP + 56U;
                    }
                    else
                    {
                        c.A0 = c.SP + 56U;
                        c.V0 = a.ReadU32(c.GP + 1384U);
                        c.V1 = a.ReadU16(c.V0 + 1616U);
                        c.V0 = 0xFFFFU;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = a.ReadU32(c.GP + 1376U);
                            c.V0 = a.ReadU32(c.V0 + 80U);
                            c.V1 = 0x100000U;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0)
                            {
                                goto L5;
                            }
                        }
                    }
                    c.V0 = 0x800F0000U;
                    c.V1 = a.ReadU32(c.GP + 1376U);
                    // Builds a halfword triple at SP+56..60 from the low halves of the GP+1376
                    // object's words +36, +40 and +44 and sets record +84 to -1. It then calls
                    // func_800344A0 with A0 = SP+56, A1 = 0x800F0000-0x1CD8 (kept in S0), A2 =
                    // 0x8000 and A3 = 0x800.
                    c.S0 = c.V0 - 0x1CD8U;
                    c.V0 = a.ReadU16(c.V1 + 36U);
                    c.A1 = c.S0;
                    a.WriteU16(c.SP + 56U, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.V1 + 40U);
                    c.A2 = 0x8000U;
                    a.WriteU16(c.SP + 58U, (ushort)(c.V0));
                    c.V0 = a.ReadU16(c.V1 + 44U);
                    c.V1 = a.ReadU32(c.GP + 1136U);
                    c.A3 = 0x800U;
                    a.WriteU16(c.SP + 60U, (ushort)(c.V0));
                    c.V0 = 0xFFFFFFFFU;
                    a.WriteU32(c.V1 + 84U, c.V0);
                    c.RA = 0x8002D5DCU;
                    func_800344A0(c, m);
                    // Only a return value of 1 leads to reading the word at S0+24 as a pointer
                    // whose halfword +32 is examined.
                    c.V1 = 1U;
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 0x8800U;
                    }
                    else
                    {
                        c.V0 = 0x8800U;
                        c.A1 = a.ReadU32(c.S0 + 24U);
                        c.A2 = a.ReadU16(c.A1 + 32U);
                        // When the high byte of that halfword is 0x88, its low byte is the
                        // candidate selector, and record +84 takes the signed halfword at +18 of
                        // the same object. For example, 0x8812 gives 0x12. S3 becomes 0x12 unless
                        // the GP+1156 entry's first word already equals 0x12, and control goes to
                        // L5 either way.
                        c.V1 = c.A2 & 0xFF00U;
                        if (c.V1 != c.V0)
                        {
                            c.S0 = c.A2 & 0xFFU;
                        }
                        else
                        {
                            c.S0 = c.A2 & 0xFFU;
                            c.A0 = a.ReadU32(c.GP + 1136U);
                            c.V0 = (uint)((short)(a.ReadU16(c.A1 + 18U)));
                            c.V1 = a.ReadU32(c.GP + 1156U);
                            a.WriteU32(c.A0 + 84U, c.V0);
                            c.V0 = a.ReadU32(c.V1);
                            if (c.S0 == c.V0)
                            {
                                goto L5;
                            }
                            c.S3 = c.S0;
                            goto L5;
                        }
                    }
                    // Any other outcome, including a high byte other than 0x88, sets S3 to 0x1F
                    // when record +88 is nonzero and leaves it at 0x20 when +88 is zero.
                    c.V0 = a.ReadU32(c.GP + 1136U);
                    c.V0 = a.ReadU32(c.V0 + 88U);
                    if (c.V0 != 0)
                    {
                        c.S3 = 0x1FU;
                    }
                }
            }

        // L5: S1 starts as the GP+1376 object's word +40. With flag bit 0x400 set, bit 0x800 is
        // set when bit 0x8000 of that object's word +80 is set, and cleared again when its bit
        // 0x100000 is clear.
        L5:
            c.A1 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.GP + 1376U);
            c.A0 = a.ReadU32(c.A1 + 20U);
            c.S1 = a.ReadU32(c.V1 + 40U);
            c.V0 = c.A0 & 0x400U;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32(c.V1 + 80U);
                c.V0 = c.V0 & 0x8000U;
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 | 0x800U;
                }
                else
                {
                    c.V0 = c.A0 | 0x800U;
                    a.WriteU32(c.A1 + 20U, c.V0);
                }
                c.A0 = a.ReadU32(c.GP + 1376U);
                c.V0 = a.ReadU32(c.A0 + 80U);
                c.V1 = 0x100000U;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32(c.GP + 1136U);
                    c.V0 = a.ReadU32(c.V0 + 20U);
                    c.V0 = c.V0 & 0x800U;
                    if (c.V0 != 0)
                    {
                        goto L6;
                    }
                    // With bit 0x100000 set and bit 0x800 clear, S1 is pulled three quarters of
                    // the way toward the signed halfword at 1676 of the GP+1384 object, and only
                    // upward. For a target of 1000 and word +40 of 600, S0 = 400 and S1 = 1000 -
                    // 100 = 900; a target at or below +40 leaves S1 unchanged.
                    c.V0 = a.ReadU32(c.GP + 1384U);
                    c.V1 = (uint)((short)(a.ReadU16(c.V0 + 1676U)));
                    c.V0 = a.ReadU32(c.A0 + 40U);
                    c.S0 = c.V1 - c.V0;
                    if ((int)c.S0 <= 0)
                    {
                        c.V0 = (uint)((int)c.S0 >> 2);
                        goto L6;
                    }
                    c.V0 = (uint)((int)c.S0 >> 2);
                    c.S1 = c.V1 - c.V0;
                    goto L6;
                }
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.V1 = a.ReadU32(c.V0 + 20U);
                c.A0 = 0xFFFFF7FFU;
                c.V1 = c.V1 & c.A0;
                a.WriteU32(c.V0 + 20U, c.V1);
            }
            c.A0 = a.ReadU32(c.GP + 1376U);

        // L6: record +40 takes the GP+1376 object's word +36, and record +48 takes its word +44.
        // S1 is lowered by three times a quarter of the signed halfword +88 of the object at that
        // object's +8. A halfword of 40 gives 40>>2 = 10, so S1 drops by 30.
        L6:
            c.A1 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.A0 + 8U);
            c.V1 = a.ReadU32(c.A0 + 36U);
            c.V0 = a.ReadU16(c.V0 + 88U);
            a.WriteU32(c.A1 + 40U, c.V1);
            c.A0 = a.ReadU32(c.A0 + 44U);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 18);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.A1 + 20U);
            c.S1 = c.S1 - c.V1;
            c.V0 = c.V0 & 4U;
            // With flag bit 0x4 set, record +44 jumps straight to S1. Otherwise it moves an eighth
            // of the way: from 800 toward 960 it becomes 800 + (160>>3) = 820. The arithmetic
            // shift rounds toward minus infinity, so a gap of -1..-7 still moves it down by 1,
            // while a gap of 1..7 does not move it.
            if (c.V0 == 0)
            {
                a.WriteU32(c.A1 + 48U, c.A0);
            }
            else
            {
                a.WriteU32(c.A1 + 48U, c.A0);
                a.WriteU32(c.A1 + 44U, c.S1);
                goto L7;
            }
            c.V1 = a.ReadU32(c.A1 + 44U);
            c.V0 = c.S1 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1 + 44U, c.V1);

        // L7: stores the negated signed halfwords +20, +26 and +32 of the GP+1140 object as words
        // at 0x800F0000-7592, +4 and +8. It then passes that address as both A0 and A1 to
        // func_800A4B9C; the later dot products read words 0 and 8 of this vector.
        L7:
            c.V1 = a.ReadU32(c.GP + 1140U);
            c.V0 = (uint)((short)(a.ReadU16(c.V1 + 20U)));
            c.A0 = 0x800F0000U;
            c.V0 = 0 - c.V0;
            a.WriteU32(c.A0 - 7592U, c.V0);
            c.V0 = (uint)((short)(a.ReadU16(c.V1 + 26U)));
            c.A0 = c.A0 - 7592U;
            c.V0 = 0 - c.V0;
            a.WriteU32(c.A0 + 4U, c.V0);
            c.V0 = (uint)((short)(a.ReadU16(c.V1 + 32U)));
            c.A1 = c.A0;
            c.V0 = 0 - c.V0;
            a.WriteU32(c.A0 + 8U, c.V0);
            c.RA = 0x8002D790U;
            func_800A4B9C(c, m);
            c.V0 = 0x20U;
            // Selection runs only when S3 differs from 0x20. With 0x20, this step only checks
            // whether flag bits 0x1000000 and 0x200 are both set.
            if (c.S3 == c.V0)
            {
                c.A0 = 0x800F0000U;
            }
            else
            {
                c.A0 = 0x800F0000U;
                // Before anything changes, the GP+1156 entry is kept in S2 and the flag word in
                // SP+64. func_800234C4 is then called with A0 = 0x800F0000-7640, A1 = record+24
                // and A2 = 0x30; the retry path later calls it with those two addresses swapped.
                c.A0 = c.A0 - 7640U;
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.S2 = a.ReadU32(c.GP + 1156U);
                c.A1 = c.V0 + 24U;
                c.V0 = a.ReadU32(c.V0 + 20U);
                c.A2 = 0x30U;
                a.WriteU32(c.SP + 64U, c.V0);
                c.RA = 0x8002D7BCU;
                func_800234C4(c, m);
                c.V1 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.GP + 1156U);
                // S1 takes record +88. The backward search below scans list slots at record+92
                // from index +88 minus 1 down to 0.
                c.A0 = a.ReadU32(c.V1 + 220U);
                c.V0 = a.ReadU32(c.V0);
                c.S1 = a.ReadU32(c.V1 + 88U);
                // If +220 no longer matches the GP+1156 entry's first word, func_8002E758 is
                // called and the list is not searched. S2 is refreshed from GP+1156 when the saved
                // flags had bit 0x40, and any selector other than 0x10 is reset to 0x20.
                if (c.A0 == c.V0)
                {
                    c.V0 = 0x1FU;
                }
                else
                {
                    c.V0 = 0x1FU;
                    c.RA = 0x8002D7E0U;
                    func_8002E758(c, m);
                    c.T2 = a.ReadU32(c.SP + 64U);
                    c.V0 = c.T2 & 0x40U;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x10U;
                    }
                    else
                    {
                        c.V0 = 0x10U;
                        c.S2 = a.ReadU32(c.GP + 1156U);
                    }
                    if (c.S3 == c.V0)
                    {
                        goto L10;
                    }
                    c.S3 = 0x20U;
                    goto L10;
                }
                // A selector of 0x1F picks slot 0 of the list at record+92 directly. Other values
                // are looked up by scanning backward for an entry whose first word equals S3.
                if (c.S3 == c.V0)
                {
                    c.V0 = a.ReadU32(c.V1 + 92U);
                }
                else
                {
                    // For example, with +88 = 3 the scan looks at slots 2, 1 and 0. A match leaves
                    // its index in S1; a miss leaves S1 at -1 and goes to L9, as does +88 = 0.
                    c.S1 = c.S1 - 1U;
                    if ((int)c.S1 < 0)
                    {
                        c.A0 = c.V1;
                        goto L9;
                    }
                    c.A0 = c.V1;
                    c.V0 = c.S1 << 2;
                    c.V1 = c.V0 + c.A0;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.V1 + 92U);
                        c.V0 = a.ReadU32(c.V0);
                        if (c.S3 == c.V0)
                        {
                            goto L8;
                        }
                        c.S1 = c.S1 - 1U;
                        if ((int)c.S1 < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 - 4U;
                    }
                    c.V1 = c.V1 - 4U;

                L8:
                    if ((int)c.S1 < 0)
                    {
                        c.V0 = c.S1 << 2;
                        goto L9;
                    }
                    c.V0 = c.S1 << 2;
                    c.V0 = c.A0 + c.V0;
                    c.V0 = a.ReadU32(c.V0 + 92U);
                    // A match installs that slot and sets S3 to 0x21, which is one of the two
                    // selectors that later decide how GP+1156 is restored.
                    c.S3 = 0x21U;
                }
                // The chosen slot becomes the GP+1156 entry, and func_8002E8C8 is called
                // afterwards.
                a.WriteU32(c.GP + 1156U, c.V0);
                c.RA = 0x8002D874U;
                func_8002E8C8(c, m);
                goto L10;

            // L9: no slot matched, so func_8002E7EC is called with the selector in A0 instead.
            L9:
                c.A0 = c.S3;
                c.RA = 0x8002D884U;
                func_8002E7EC(c, m);

            // L10: with flag bit 0x1000000 clear, control goes directly to L13. With that bit set,
            // bit 0x200 selects func_80073644 followed by func_8002E690 with A0 = 1; otherwise the
            // change of record +88 against S1 is checked.
            L10:
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V1 = a.ReadU32(c.A0 + 20U);
                c.A1 = 0x1000000U;
                c.V0 = c.V1 & c.A1;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 0x200U;
                    goto L13;
                }
                c.V0 = c.V1 & 0x200U;
                if (c.V0 != 0)
                {
                    c.RA = 0x8002D8B0U;
                    func_80073644(c, m);
                    c.A0 = 1U;
                }
                else
                {
                    c.V0 = a.ReadU32(c.A0 + 88U);
                    c.T2 = a.ReadU32(c.SP + 64U);
                    // |S0| is formed as (S0 ^ sign) - sign: S0 = -1 gives sign = -1, 0 after the
                    // xor and 1 after the subtract. A change of at most 1, with saved bit
                    // 0x1000000 set, skips func_8002E690. If GP+1156 no longer equals S2 in that
                    // case, func_800234C4 is called with the words at +12 of the new and old
                    // entries and 0x30.
                    c.S0 = c.V0 - c.S1;
                    c.V0 = c.T2 & c.A1;
                    if (c.V0 == 0)
                    {
                        c.V1 = (uint)((int)c.S0 >> 31);
                    }
                    else
                    {
                        c.V1 = (uint)((int)c.S0 >> 31);
                        c.V0 = c.S0 ^ c.V1;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = ((int)c.V0 < 2) ? 1U : 0U;
                        if (c.V0 != 0)
                        {
                            c.V0 = a.ReadU32(c.GP + 1156U);
                            if (c.V0 == c.S2)
                            {
                                goto L11;
                            }
                            c.A0 = a.ReadU32(c.V0 + 12U);
                            c.A1 = a.ReadU32(c.S2 + 12U);
                            c.A2 = 0x30U;
                            c.RA = 0x8002D904U;
                            func_800234C4(c, m);
                            goto L11;
                        }
                    }
                    // Otherwise flag bit 0x4000000 is set and func_8002E690 is called with A0 = 0.
                    // All three paths through this block then reach L11 and call func_8002FB68.
                    c.V0 = a.ReadU32(c.GP + 1136U);
                    c.A0 = 0U;
                    c.V1 = a.ReadU32(c.V0 + 20U);
                    c.A1 = 0x4000000U;
                    c.V1 = c.V1 | c.A1;
                    a.WriteU32(c.V0 + 20U, c.V1);
                }
                c.RA = 0x8002D92CU;
                func_8002E690(c, m);

            L11:
                c.RA = 0x8002D934U;
                func_8002FB68(c, m);
                goto L12;
            }
            // For S3 = 0x20, func_80073644 followed by func_8002E690 (A0 = 1) runs only when bits
            // 0x1000000 and 0x200 are both set.
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V1 = 0x1000000U;
            c.V0 = a.ReadU32(c.V0 + 20U);
            c.V1 = c.V1 | 0x200U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == c.V1)
            {
                c.RA = 0x8002D960U;
                func_80073644(c, m);
                c.A0 = 1U;
                c.RA = 0x8002D968U;
                func_8002E690(c, m);
            }

        L12:
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.A0 + 20U);

        // L13: clears flag bit 0x1 and calls func_80073644 when bit 0x2000 is clear. V1 must hold
        // the current flag word here, which is why L12 reloads it.
        L13:
            c.V0 = 0xFFFFFFFEU;
            c.V0 = c.V1 & c.V0;
            c.V1 = c.V1 & 0x2000U;
            if (c.V1 != 0)
            {
                a.WriteU32(c.A0 + 20U, c.V0);
            }
            else
            {
                a.WriteU32(c.A0 + 20U, c.V0);
                c.RA = 0x8002D990U;
                func_80073644(c, m);
            }

            // The loop body runs at most twice: its only way back to the top sets S3 to 0x20, and
            // with S3 at 0x20 the next pass leaves through L22.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.GP + 1156U);
                c.V1 = a.ReadU32(c.GP + 1376U);
                // FP holds the word at +4 of the GP+1156 entry. SP+32..40 is zeroed so that it
                // stays a zero vector when the block below is skipped.
                c.FP = a.ReadU32(c.V0 + 4U);
                a.WriteU32(c.SP + 32U, 0U);
                a.WriteU32(c.SP + 36U, 0U);
                a.WriteU32(c.SP + 40U, 0U);
                // The vector work runs only when the GP+1376 object's word +128 is nonzero; S0
                // points at +16 of that object.
                c.V0 = a.ReadU32(c.V1 + 128U);
                if (c.V0 == 0)
                {
                    c.S0 = c.V1 + 16U;
                }
                else
                {
                    c.S0 = c.V1 + 16U;
                    // Builds (signed halfword S0+4, 0, signed halfword S0+16) at SP+16 and
                    // transforms it in place with func_800A4B9C.
                    c.V0 = (uint)((short)(a.ReadU16(c.S0 + 4U)));
                    c.A0 = c.SP + 16U;
                    a.WriteU32(c.SP + 20U, 0U);
                    a.WriteU32(c.SP + 16U, c.V0);
                    c.V0 = (uint)((short)(a.ReadU16(c.S0 + 16U)));
                    c.A1 = c.A0;
                    a.WriteU32(c.SP + 24U, c.V0);
                    c.RA = 0x8002D9D8U;
                    func_800A4B9C(c, m);
                    c.S2 = 0x800F0000U;
                    c.V1 = a.ReadU32(c.SP + 16U);
                    c.V0 = a.ReadU32(c.S2 - 7592U);
                    // Takes the dot product of SP+16 and SP+24 with words 0 and 8 of the vector at
                    // 0x800F0000-7592 and scales it down by >>12. Only LO of each product is used.
                    long prod0 = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)prod0; c.HI = (uint)(prod0 >> 32);
                    c.S6 = c.S2 - 7592U;
                    c.V1 = a.ReadU32(c.SP + 24U);
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.S6 + 8U);
                    long prod1 = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)prod1; c.HI = (uint)(prod1 >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A0 + c.V1;
                    c.V1 = (uint)((int)c.V0 >> 12);
                    c.V0 = 0x800E0000U;
                    c.S7 = c.V0 + 0x529CU;
                    // The result is clamped to -4096..4096 and turned into a byte offset into the
                    // halfword table at 0x800E529C. For example, -5000 clamps to -4096 and gives
                    // offset 0, 100 gives (100+4096)*2 = 0x20C8, and 5000 gives 0x4000. The
                    // halfword found there is stored at GP+1148.
                    c.V0 = ((int)c.V1 < -4096) ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                    }
                    else
                    {
                        c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                        c.V1 = 0xFFFFF000U;
                        c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                    }
                    if (c.V0 != 0)
                    {
                        c.V1 = c.V1 + 0x1000U;
                    }
                    else
                    {
                        c.V1 = c.V1 + 0x1000U;
                        c.V1 = 0x1000U;
                        c.V1 = c.V1 + 0x1000U;
                    }
                    c.V1 = c.V1 << 1;
                    c.A1 = a.ReadU32(c.GP + 1376U);
                    c.V1 = c.V1 + c.S7;
                    c.V0 = a.ReadU32(c.A1 + 128U);
                    c.A2 = a.ReadU16(c.V1);
                    c.A0 = (uint)((short)(a.ReadU16(c.V0 + 120U)));
                    c.V0 = a.ReadU32(c.S0 + 20U);
                    a.WriteU16(c.GP + 1148U, (ushort)(c.A2));
                    // SP+16 and SP+24 are refilled with words S0+20 and S0+28 minus the signed
                    // halfwords +120 and +124 of the object at the GP+1376 object's +128, and the
                    // vector is transformed again.
                    c.V0 = c.V0 - c.A0;
                    a.WriteU32(c.SP + 16U, c.V0);
                    c.V0 = a.ReadU32(c.A1 + 128U);
                    c.A0 = c.SP + 16U;
                    c.V1 = (uint)((short)(a.ReadU16(c.V0 + 124U)));
                    c.V0 = a.ReadU32(c.S0 + 28U);
                    c.A1 = c.A0;
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 24U, c.V0);
                    c.RA = 0x8002DA84U;
                    func_800A4B9C(c, m);
                    c.V1 = a.ReadU32(c.SP + 16U);
                    c.A0 = a.ReadU32(c.SP + 24U);
                    c.V0 = c.V1 | c.A0;
                    // When both components are zero, GP+1152 gets 0xFFFF, which is read back as -1
                    // later to skip the +72 update. Otherwise the same dot product, clamp and
                    // table lookup used for GP+1148 supply the value.
                    if (c.V0 == 0)
                    {
                        c.V0 = 0xFFFFFFFFU;
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFFFU;
                        c.V0 = a.ReadU32(c.S2 - 7592U);
                        long prod2 = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)prod2; c.HI = (uint)(prod2 >> 32);
                        c.V1 = c.LO;
                        c.V0 = a.ReadU32(c.S6 + 8U);
                        long prod3 = ((long)(int)c.A0 * (long)(int)c.V0); c.LO = (uint)prod3; c.HI = (uint)(prod3 >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.V1 + c.T0;
                        c.V1 = (uint)((int)c.V0 >> 12);
                        c.V0 = ((int)c.V1 < -4096) ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                        }
                        else
                        {
                            c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                            c.V1 = 0xFFFFF000U;
                            c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                        }
                        if (c.V0 != 0)
                        {
                            c.V0 = c.V1 + 0x1000U;
                        }
                        else
                        {
                            c.V0 = c.V1 + 0x1000U;
                            c.V1 = 0x1000U;
                            c.V0 = c.V1 + 0x1000U;
                        }
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S7;
                        c.V0 = a.ReadU16(c.V0);
                    }
                    a.WriteU16(c.GP + 1152U, (ushort)(c.V0));
                    c.V0 = a.ReadU32(c.GP + 1136U);
                    c.V1 = 0x400000U;
                    c.V0 = a.ReadU32(c.V0 + 20U);
                    c.V1 = c.V1 | 0x1000U;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = 0x1000U;
                    // This block needs flag bit 0x1000 set, bit 0x400000 clear, and a signed byte
                    // of zero or more at +54 of the GP+1376 object.
                    if (c.V0 == c.V1)
                    {
                        c.A0 = a.ReadU32(c.GP + 1376U);
                        c.V0 = (uint)((sbyte)(a.ReadU8(c.A0 + 54U)));
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = a.ReadU32(c.A0 + 128U);
                            c.V0 = (uint)((short)(a.ReadU16(c.V0 + 152U)));
                            // SP+48..52 gets a halfword triple built from the object at the
                            // GP+1376 object's +128. Its entries are 0x400 minus the table value
                            // for the negated halfword +152, then 0, then 0x400 minus the table
                            // value for halfword +148.
                            c.V1 = 0 - c.V0;
                            c.V0 = 0x800E0000U;
                            c.A1 = c.V0 + 0x529CU;
                            c.V0 = ((int)c.V1 < -4096) ? 1U : 0U;
                            if (c.V0 == 0)
                            {
                                c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                            }
                            else
                            {
                                c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                                c.V1 = 0xFFFFF000U;
                                c.V0 = ((int)c.V1 < 4097) ? 1U : 0U;
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = c.V1 + 0x1000U;
                            }
                            else
                            {
                                c.V0 = c.V1 + 0x1000U;
                                c.V1 = 0x1000U;
                                c.V0 = c.V1 + 0x1000U;
                            }
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V1 = a.ReadU16(c.V0);
                            c.V0 = 0x400U;
                            a.WriteU16(c.SP + 50U, (ushort)(0));
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 48U, (ushort)(c.V0));
                            c.V0 = a.ReadU32(c.A0 + 128U);
                            c.V1 = (uint)((short)(a.ReadU16(c.V0 + 148U)));
                            // This clamp is written differently but gives the same offsets. Values
                            // from -4095 to 4095 map to (v+4096)*2, anything from -4096 down gives
                            // 0, and anything from 4096 up gives 0x4000.
                            c.A0 = ((int)c.V1 < -4095) ? 1U : 0U;
                            if (c.A0 != 0)
                            {
                                c.A2 = c.A1;
                            }
                            else
                            {
                                c.A2 = c.A1;
                                c.V0 = ((int)c.V1 < 4096) ? 1U : 0U;
                                if (c.V0 == 0)
                                {
                                    goto L14;
                                }
                                if (c.A0 != 0)
                                {
                                    c.V0 = c.V1 + 0x1000U;
                                }
                                else
                                {
                                    c.V0 = c.V1 + 0x1000U;
                                    c.V0 = c.V0 << 1;
                                    goto L15;
                                }
                            }
                            c.V0 = 0U;
                            goto L15;

                        L14:
                            c.V0 = 0x4000U;

                        L15:
                            c.A0 = c.SP + 48U;
                            c.A1 = 0x1F800000U;
                            c.A1 = c.A1 + 96U;
                            c.V0 = c.A2 + c.V0;
                            c.V1 = a.ReadU16(c.V0);
                            c.V0 = 0x400U;
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 52U, (ushort)(c.V0));
                            c.RA = 0x8002DBF8U;
                            // func_800A7A3C gets the triple at SP+48 in A0 and 0x1F800000+96 in
                            // A1; that fixed address is passed again to func_800A65F8 below.
                            func_800A7A3C(c, m);
                            c.V0 = a.ReadU32(c.GP + 1376U);
                            c.V0 = a.ReadU32(c.V0 + 128U);
                            c.V0 = a.ReadU32(c.V0 + 108U);
                            // A1 becomes the signed halfword +18 of FP, capped by (halfword * word
                            // +108) >> 16 when word +108 of the +128 object is nonzero. The
                            // comparison is unsigned. With 200 and 0x8000 the cap is 100, so 100
                            // is kept; with 0x20000 it is 400, so 200 is kept.
                            if (c.V0 != 0)
                            {
                                c.V1 = (uint)((short)(a.ReadU16(c.FP + 18U)));
                                long prod4 = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)prod4; c.HI = (uint)(prod4 >> 32);
                                c.T2 = c.LO;
                                c.A1 = c.T2 >> 16;
                                c.V0 = (c.V1 < c.A1) ? 1U : 0U;
                                if (c.V0 != 0)
                                {
                                    c.A1 = c.V1;
                                }
                            }
                            else
                            {
                                c.A1 = (uint)((short)(a.ReadU16(c.FP + 18U)));
                            }
                            // If the signed halfword at GP+1148 is below 1024, A1 is scaled by the
                            // signed halfword at 0x800E11E0 + (value & 0xFFF)*4 and then shifted
                            // right by 12. At 1024 or above, A1 stays as it is.
                            c.V0 = (uint)((short)(a.ReadU16(c.GP + 1148U)));
                            c.A0 = a.ReadU16(c.GP + 1148U);
                            c.V0 = ((int)c.V0 < 1024) ? 1U : 0U;
                            if (c.V0 == 0)
                            {
                                c.V1 = 0x800E0000U;
                            }
                            else
                            {
                                c.V1 = 0x800E0000U;
                                c.V1 = c.V1 + 0x11E0U;
                                c.V0 = c.A0 & 0xFFFU;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = (uint)((short)(a.ReadU16(c.V0)));
                                long prod5 = ((long)(int)c.A1 * (long)(int)c.V0); c.LO = (uint)prod5; c.HI = (uint)(prod5 >> 32);
                                c.T2 = c.LO;
                                c.A1 = (uint)((int)c.T2 >> 12);
                            }
                            c.A2 = a.ReadU32(c.GP + 1136U);
                            c.V0 = a.ReadU32(c.A2 + 20U);
                            c.V1 = 0x40000U;
                            c.V0 = c.V0 & c.V1;
                            // With flag bit 0x40000 set and GP+1152 not -1, record +72 is
                            // rewritten. Below 1024, it becomes the signed halfword +20 of the
                            // object at the GP+1156 entry's +4, times the same 4-byte-stride table
                            // at index (0x400 - value) & 0xFFF, shifted right by 12. At 1024 or
                            // above, it is quartered with an arithmetic shift.
                            if (c.V0 == 0)
                            {
                                c.V0 = 0xFFFFFFFFU;
                            }
                            else
                            {
                                c.V0 = 0xFFFFFFFFU;
                                c.A0 = (uint)((short)(a.ReadU16(c.GP + 1152U)));
                                if (c.A0 == c.V0)
                                {
                                    c.V0 = ((int)c.A0 < 1024) ? 1U : 0U;
                                }
                                else
                                {
                                    c.V0 = ((int)c.A0 < 1024) ? 1U : 0U;
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0x800E0000U;
                                    }
                                    else
                                    {
                                        c.V1 = 0x800E0000U;
                                        c.V1 = c.V1 + 0x11E0U;
                                        c.V0 = 0x400U;
                                        c.V0 = c.V0 - c.A0;
                                        c.V0 = c.V0 & 0xFFFU;
                                        c.V0 = c.V0 << 2;
                                        c.A0 = a.ReadU32(c.GP + 1156U);
                                        c.V0 = c.V0 + c.V1;
                                        c.A0 = a.ReadU32(c.A0 + 4U);
                                        c.V0 = (uint)((short)(a.ReadU16(c.V0)));
                                        c.V1 = (uint)((short)(a.ReadU16(c.A0 + 20U)));
                                        long prod6 = ((long)(int)c.V1 * (long)(int)c.V0); c.LO = (uint)prod6; c.HI = (uint)(prod6 >> 32);
                                        c.T2 = c.LO;
                                        c.V0 = (uint)((int)c.T2 >> 12);
                                        goto L16;
                                    }
                                    c.V0 = a.ReadU32(c.A2 + 72U);
                                    c.V0 = (uint)((int)c.V0 >> 2);

                                L16:
                                    a.WriteU32(c.A2 + 72U, c.V0);
                                }
                            }
                            // The output vector at SP+32 is (A1*SP16 >> 12, 0, A1*SP24 >> 12).
                            // func_800A65F8 is then called with A0 = 0x1F800000+96 and SP+32 as
                            // both A1 and A2.
                            c.V0 = a.ReadU32(c.SP + 16U);
                            long prod7 = ((long)(int)c.A1 * (long)(int)c.V0); c.LO = (uint)prod7; c.HI = (uint)(prod7 >> 32);
                            c.T0 = c.LO;
                            c.V0 = a.ReadU32(c.SP + 24U);
                            long prod8 = ((long)(int)c.A1 * (long)(int)c.V0); c.LO = (uint)prod8; c.HI = (uint)(prod8 >> 32);
                            c.A0 = 0x1F800000U;
                            c.A0 = c.A0 + 96U;
                            a.WriteU32(c.SP + 36U, 0U);
                            c.A1 = c.SP + 32U;
                            c.A2 = c.A1;
                            c.V0 = (uint)((int)c.T0 >> 12);
                            a.WriteU32(c.SP + 32U, c.V0);
                            c.V1 = c.LO;
                            c.V0 = (uint)((int)c.V1 >> 12);
                            a.WriteU32(c.SP + 40U, c.V0);
                            c.RA = 0x8002DD44U;
                            func_800A65F8(c, m);
                        }
                    }
                }
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.A0 + 20U);
                c.V1 = 0x400000U;
                c.V0 = c.V0 & c.V1;
                // Unless flag bit 0x400000 is set, the vector at SP+32..40 is stored as record
                // +224..232; it is zero when the block above was skipped.
                if (c.V0 == 0)
                {
                    c.V0 = a.ReadU32(c.SP + 32U);
                    a.WriteU32(c.A0 + 224U, c.V0);
                    c.V0 = a.ReadU32(c.SP + 36U);
                    a.WriteU32(c.A0 + 228U, c.V0);
                    c.V0 = a.ReadU32(c.SP + 40U);
                    a.WriteU32(c.A0 + 232U, c.V0);
                    c.A0 = a.ReadU32(c.GP + 1136U);
                }
                c.V1 = a.ReadU32(c.GP + 1156U);
                c.V0 = 0x18U;
                // +240 and +242 are reset to 24 and 16 on every pass. They are the divisors for
                // the stepping after L22, where bit 0x400 may halve them.
                a.WriteU16(c.A0 + 240U, (ushort)(c.V0));
                c.V0 = 0x10U;
                a.WriteU16(c.A0 + 242U, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.V1 + 4U);
                c.V0 = a.ReadU32(c.V0 + 12U);
                // A nonzero word at +12 of the object found through the GP+1156 entry's +4 is
                // called indirectly through Dispatcher.Call, with A0 still holding the record.
                // When that word is zero, record +24..32 are filled from the three words at
                // 0x800F0000+5540 instead.
                if (c.V0 != 0)
                {
                    c.RA = 0x8002DDBCU;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.V0 = 0x20U;
                }
                else
                {
                    c.V0 = 0x800F0000U;
                    c.V1 = a.ReadU32(c.V0 + 5540U);
                    c.V0 = c.V0 + 5540U;
                    a.WriteU32(c.A0 + 24U, c.V1);
                    c.V1 = a.ReadU32(c.V0 + 4U);
                    a.WriteU32(c.A0 + 28U, c.V1);
                    c.V0 = a.ReadU32(c.V0 + 8U);
                    a.WriteU32(c.A0 + 32U, c.V0);
                    c.V0 = 0x20U;
                }
                // With the selector still 0x20, the pass ends at L22 and skips the checks and the
                // list walk below.
                if (c.S3 == c.V0)
                {
                    c.V1 = 0x4000000U;
                    goto L22;
                }
                c.V1 = 0x4000000U;
                c.V0 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.V0 + 20U);
                c.V1 = c.V1 | 0x204U;
                c.V0 = c.V0 & c.V1;
                c.V1 = 0x4000000U;
                // When flag bit 0x4000000 is set and bits 0x200 and 0x4 are clear, a func_8002E5AC
                // result above 0x200 (signed) sets bit 0x80.
                if (c.V0 == c.V1)
                {
                    c.RA = 0x8002DE20U;
                    func_8002E5AC(c, m);
                    c.V0 = ((int)c.V0 < 0x201) ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        c.V1 = a.ReadU32(c.GP + 1136U);
                        c.V0 = a.ReadU32(c.V1 + 20U);
                        c.V0 = c.V0 | 0x80U;
                        a.WriteU32(c.V1 + 20U, c.V0);
                    }
                }
                // Bit 0x200 is cleared either way. Without bit 0x80 the loop ends and the list
                // walk after it runs; with bit 0x80 the loop makes a retry pass.
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V1 = a.ReadU32(c.A0 + 20U);
                c.V0 = 0xFFFFFDFFU;
                c.V0 = c.V1 & c.V0;
                c.V1 = c.V1 & 0x80U;
                if (c.V1 == 0)
                {
                    a.WriteU32(c.A0 + 20U, c.V0);
                    break;
                }
                a.WriteU32(c.A0 + 20U, c.V0);
                c.V0 = 0x1FU;
                // For selector 0x1F or 0x21, GP+1156 is put back to the slot at record+92 indexed
                // by record +88. Any other selector calls func_8002EA0C instead.
                if (c.S3 == c.V0)
                {
                    c.V0 = 0x21U;
                }
                else
                {
                    c.V0 = 0x21U;
                    if (c.S3 != c.V0)
                    {
                        goto L17;
                    }
                }
                c.V0 = a.ReadU32(c.A0 + 88U);
                c.V0 = c.V0 << 2;
                c.V0 = c.A0 + c.V0;
                c.V0 = a.ReadU32(c.V0 + 92U);
                a.WriteU32(c.GP + 1156U, c.V0);
                c.A1 = 0x800F0000U;
                goto L18;

            L17:
                c.RA = 0x8002DEA4U;
                func_8002EA0C(c, m);
                c.A1 = 0x800F0000U;

            // Calls func_800234C4 with A0 = record+24, A1 = 0x800F0000-7640 and A2 = 0x30, the
            // reverse of the call made before selection. It then writes back the flag word saved
            // at SP+64, resets S3 to 0x20 and sets +220 from the GP+1156 entry's first word before
            // the second pass.
            L18:
                c.A1 = c.A1 - 7640U;
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.A2 = 0x30U;
                c.A0 = c.A0 + 24U;
                c.RA = 0x8002DEBCU;
                func_800234C4(c, m);
                c.V1 = a.ReadU32(c.GP + 1136U);
                c.T2 = a.ReadU32(c.SP + 64U);
                c.S2 = a.ReadU32(c.GP + 1156U);
                a.WriteU32(c.V1 + 20U, c.T2);
                c.V0 = a.ReadU32(c.S2);
                c.S3 = 0x20U;
                a.WriteU32(c.V1 + 220U, c.V0);
            }
            // After a normal loop exit, S0 is the target value for record +88. It is 0 for
            // selector 0x1F, S1 for 0x21, and record +88 itself for any other selector, in which
            // case the walk below makes no call.
            c.V0 = 0x1FU;
            if (c.S3 == c.V0)
            {
                c.V0 = 0x21U;
            }
            else
            {
                c.V0 = 0x21U;
                if (c.S3 == c.V0)
                {
                    c.S0 = c.S1;
                    goto L21;
                }
                c.S0 = c.S1;
                goto L19;
            }
            c.S0 = 0U;
            goto L21;

        L19:
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.S0 = a.ReadU32(c.V0 + 88U);
            goto L21;

        // L20: each step installs the slot at record+92 indexed by the current +88 as the GP+1156
        // entry and calls func_8002EA0C. This method never writes +88, so the walk ends only once
        // that call has brought +88 to S0.
        L20:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V0 + 92U);
            a.WriteU32(c.GP + 1156U, c.V0);
            c.RA = 0x8002DF2CU;
            func_8002EA0C(c, m);

        L21:
            c.V1 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.V1 + 88U);
            if (c.V0 != c.S0)
            {
                c.V0 = c.V0 << 2;
                goto L20;
            }
            c.V0 = c.V0 << 2;
            // Once +88 equals S0, +220 is set from the first word of the GP+1156 entry.
            c.V0 = a.ReadU32(c.GP + 1156U);
            c.V1 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.V0);
            a.WriteU32(c.V1 + 220U, c.V0);

        // L22: clears flag bit 0x200 and copies halfwords +36, +40 and +44 of the GP+1140 object
        // into S5+120..124.
        L22:
            c.A1 = a.ReadU32(c.GP + 1136U);
            c.A0 = 0xFFFFFDFFU;
            c.V0 = a.ReadU32(c.A1 + 20U);
            c.V1 = a.ReadU32(c.GP + 1140U);
            c.V0 = c.V0 & c.A0;
            a.WriteU32(c.A1 + 20U, c.V0);
            c.V0 = a.ReadU16(c.V1 + 36U);
            a.WriteU16(c.S5 + 120U, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.V1 + 40U);
            a.WriteU16(c.S5 + 122U, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.V1 + 44U);
            a.WriteU16(c.S5 + 124U, (ushort)(c.V0));
            c.A0 = a.ReadU32(c.A1 + 20U);
            c.V0 = 4U;
            // Flag bit 0x4 with bit 0x80 clear calls func_8002E53C and skips all the stepping,
            // going straight to L26.
            c.V1 = c.A0 & 0x84U;
            if (c.V1 != c.V0)
            {
                c.V0 = c.A0 & 0x400U;
            }
            else
            {
                c.V0 = c.A0 & 0x400U;
                c.RA = 0x8002DFB0U;
                func_8002E53C(c, m);
                goto L26;
            }
            // With bit 0x400 set and word 1720 of the GP+1384 object positive, both divisors are
            // halved with an arithmetic shift: 24 becomes 12 and 16 becomes 8.
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32(c.GP + 1384U);
                c.V0 = a.ReadU32(c.V0 + 1720U);
                if ((int)c.V0 > 0)
                {
                    c.V0 = a.ReadU16(c.A1 + 240U);
                    c.V1 = a.ReadU16(c.A1 + 242U);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    a.WriteU16(c.A1 + 240U, (ushort)(c.V0));
                    a.WriteU16(c.A1 + 242U, (ushort)(c.V1));
                }
            }
            // Each of record +56, +60 and +64 moves toward +224, +228 and +232 by (current -
            // target - 1 + d) / d, where d is the signed halfword +240. For current 100, target 0
            // and d 24, this is 123/24 = 5, so +56 becomes 95. Adding d - 1 rounds positive gaps
            // up, so a gap of 1 still moves by 1.
            c.A2 = a.ReadU32(c.GP + 1136U);
            c.T1 = a.ReadU32(c.A2 + 56U);
            c.A1 = a.ReadU32(c.A2 + 224U);
            c.V0 = (uint)((short)(a.ReadU16(c.A2 + 240U)));
            c.A1 = c.T1 - c.A1;
            c.A1 = c.A1 - 1U;
            c.A1 = c.A1 + c.V0;
            if (c.V0 != 0)
            {
                // An int.MinValue / -1 division is handled explicitly and leaves 0x80000000 in LO
                // and 0 in HI, because C# integer division would throw OverflowException there.
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            c.T0 = a.ReadU32(c.A2 + 60U);
            c.A0 = a.ReadU32(c.A2 + 228U);
            c.A0 = c.T0 - c.A0;
            c.V0 = (uint)((short)(a.ReadU16(c.A2 + 240U)));
            c.A0 = c.A0 - 1U;
            c.A0 = c.A0 + c.V0;
            if (c.V0 != 0)
            {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.A0 = c.LO;
            c.A3 = a.ReadU32(c.A2 + 64U);
            c.V0 = a.ReadU32(c.A2 + 232U);
            c.V1 = (uint)((short)(a.ReadU16(c.A2 + 240U)));
            c.V0 = c.A3 - c.V0;
            c.V0 = c.V0 - 1U;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(c.GP + 1140U);
            // The three quotients are subtracted only after all of them are computed; T1, T0 and
            // A3 still hold the words as they were before the step.
            c.T1 = c.T1 - c.A1;
            c.A1 = a.ReadU32(c.A2 + 24U);
            a.WriteU32(c.A2 + 56U, c.T1);
            c.T0 = c.T0 - c.A0;
            a.WriteU32(c.A2 + 60U, c.T0);
            c.A3 = c.A3 - c.V0;
            a.WriteU32(c.A2 + 64U, c.A3);
            // Steps for the GP+1140 object's words +36, +40 and +44 toward record +24, +28 and +32
            // use divisor +242. They are stored at SP+16, +20 and +24 rather than applied right
            // away.
            c.V0 = a.ReadU32(c.V1 + 36U);
            c.A1 = c.A1 - c.V0;
            c.V0 = (uint)((short)(a.ReadU16(c.A2 + 242U)));
            c.A1 = c.A1 - 1U;
            c.A1 = c.A1 + c.V0;
            if (c.V0 != 0)
            {
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            a.WriteU32(c.SP + 16U, c.A1);
            c.A0 = a.ReadU32(c.A2 + 28U);
            c.V0 = a.ReadU32(c.V1 + 40U);
            c.A0 = c.A0 - c.V0;
            c.V0 = (uint)((short)(a.ReadU16(c.A2 + 242U)));
            c.A0 = c.A0 - 1U;
            c.A0 = c.A0 + c.V0;
            if (c.V0 != 0)
            {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.A0 = c.LO;
            a.WriteU32(c.SP + 20U, c.A0);
            c.V0 = a.ReadU32(c.A2 + 32U);
            c.V1 = a.ReadU32(c.V1 + 44U);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint)((short)(a.ReadU16(c.A2 + 242U)));
            c.V0 = c.V0 - 1U;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // The sum of the squares of those three steps, low 32 bits only, is passed in A0 to
            // func_8009B1AC. Its result in V0, copied to A1, decides bit 0x10.
            long prod9 = ((long)(int)c.A1 * (long)(int)c.A1); c.LO = (uint)prod9; c.HI = (uint)(prod9 >> 32);
            c.A1 = c.LO;
            long prod10 = ((long)(int)c.A0 * (long)(int)c.A0); c.LO = (uint)prod10; c.HI = (uint)(prod10 >> 32);
            c.T0 = c.LO;
            long prod11 = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)prod11; c.HI = (uint)(prod11 >> 32);
            c.A0 = c.A1 + c.T0;
            a.WriteU32(c.SP + 24U, c.V0);
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 0x8002E13CU;
            func_8009B1AC(c, m);
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V1 = a.ReadU32(c.A0 + 20U);
            c.A1 = c.V0;
            // Bit 0x10 rule: with flag bit 0x1 set, bit 0x10 is set if bit 0x4000 is clear and
            // cleared otherwise. With bit 0x1 clear, a result below 26 leaves it as it is; from 26
            // up, it is cleared if bit 0x8000 is set and set otherwise.
            c.V0 = c.V1 & 0x1U;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0x4000U;
            }
            else
            {
                c.V0 = c.V1 & 0x4000U;
                if (c.V0 == 0)
                {
                    c.V0 = 0xFFFFFFEFU;
                    goto L23;
                }
                c.V0 = 0xFFFFFFEFU;
                c.V0 = c.V1 & c.V0;
                goto L24;
            }
            c.V0 = ((int)c.A1 < 0x1A) ? 1U : 0U;
            if (c.V0 != 0)
            {
                c.V0 = c.V1 & 0x8000U;
                goto L25;
            }
            c.V0 = c.V1 & 0x8000U;
            if (c.V0 == 0)
            {
                c.V0 = 0xFFFFFFEFU;
            }
            else
            {
                c.V0 = 0xFFFFFFEFU;
                c.V0 = c.V1 & c.V0;
                goto L24;
            }

        L23:
            c.V0 = c.V1 | 0x10U;

        L24:
            a.WriteU32(c.A0 + 20U, c.V0);

        L25:
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.A0 + 20U);
            c.V0 = c.V0 & 0x10U;
            // With bit 0x10 set, the steps are added to the GP+1140 object's +36..44; with it
            // clear, record +24..32 are copied there directly.
            if (c.V0 != 0)
            {
                c.A0 = a.ReadU32(c.GP + 1140U);
                c.V1 = a.ReadU32(c.SP + 16U);
                c.V0 = a.ReadU32(c.A0 + 36U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 36U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 40U);
                c.V1 = a.ReadU32(c.SP + 20U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 40U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 44U);
                c.V1 = a.ReadU32(c.SP + 24U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 44U, c.V0);
            }
            else
            {
                c.V1 = a.ReadU32(c.GP + 1140U);
                c.V0 = a.ReadU32(c.A0 + 24U);
                a.WriteU32(c.V1 + 36U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 28U);
                a.WriteU32(c.V1 + 40U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 32U);
                a.WriteU32(c.V1 + 44U, c.V0);
            }

        // L26: SP+32..40 gets record +40..48 plus +224..232 when flag bit 0x400000 is set, and
        // record +40..48 plus +56..64 otherwise.
        L26:
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.A0 + 20U);
            c.V1 = 0x400000U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32(c.A0 + 40U);
                c.V1 = a.ReadU32(c.A0 + 224U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 32U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 44U);
                c.V1 = a.ReadU32(c.A0 + 228U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 36U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 48U);
                c.V1 = a.ReadU32(c.A0 + 232U);
                c.V0 = c.V0 + c.V1;
            }
            else
            {
                c.V0 = a.ReadU32(c.A0 + 40U);
                c.V1 = a.ReadU32(c.A0 + 56U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 32U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 44U);
                c.V1 = a.ReadU32(c.A0 + 60U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 36U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 48U);
                c.V1 = a.ReadU32(c.A0 + 64U);
                c.V0 = c.V0 + c.V1;
            }
            a.WriteU32(c.SP + 40U, c.V0);
            // With flag bits 0x10000 and 0x4 both clear and the GP+1132 countdown at zero, a
            // func_8002E5AC result above 0x600 triggers func_8002E53C and then func_8004E820 with
            // A0 = 0x800D4CEC.
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V1 = 0x10000U;
            c.V0 = a.ReadU32(c.V0 + 20U);
            c.V1 = c.V1 | 0x4U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((short)(a.ReadU16(c.GP + 1132U)));
                if (c.V0 == 0)
                {
                    c.RA = 0x8002E2D8U;
                    func_8002E5AC(c, m);
                    c.V0 = ((int)c.V0 < 0x601) ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        c.RA = 0x8002E2ECU;
                        func_8002E53C(c, m);
                        c.A0 = 0x800D0000U;
                        c.A0 = c.A0 + 0x4CECU;
                        c.RA = 0x8002E2F8U;
                        func_8004E820(c, m);
                    }
                }
            }
            // With flag bit 0x20000 clear, func_800A0C3C gets the GP+1140 object +16, SP+32 and
            // 0x800E0000-0x78B4. func_8003B088 then gets the object +36, SP+32, SP+48 and 1. The
            // halfwords it leaves at SP+48 and SP+50 go to S5+64 and S5+66, and S5+68 is zeroed.
            c.V0 = a.ReadU32(c.GP + 1136U);
            c.V0 = a.ReadU32(c.V0 + 20U);
            c.V1 = 0x20000U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0)
            {
                c.S0 = c.SP + 32U;
            }
            else
            {
                c.S0 = c.SP + 32U;
                c.A1 = c.S0;
                c.A2 = 0x800E0000U;
                c.A0 = a.ReadU32(c.GP + 1140U);
                c.A2 = c.A2 - 0x78B4U;
                c.A0 = c.A0 + 0x10U;
                c.RA = 0x8002E32CU;
                func_800A0C3C(c, m);
                c.A1 = c.S0;
                c.A2 = c.SP + 48U;
                c.A0 = a.ReadU32(c.GP + 1140U);
                c.A3 = 1U;
                c.A0 = c.A0 + 36U;
                c.RA = 0x8002E344U;
                func_8003B088(c, m);
                c.V0 = a.ReadU16(c.SP + 48U);
                a.WriteU16(c.S5 + 64U, (ushort)(c.V0));
                c.V0 = a.ReadU16(c.SP + 50U);
                a.WriteU16(c.S5 + 68U, (ushort)(0));
                a.WriteU16(c.S5 + 66U, (ushort)(c.V0));
                goto L27;
            }
            // With that flag bit set, func_800A7C4C(S5+64, GP+1140 object +16) runs only when the
            // word at S5 also has bit 0x20000 set.
            c.V0 = a.ReadU32(c.S5);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.A0 = c.S5 + 64U;
            }
            else
            {
                c.A0 = c.S5 + 64U;
                c.A1 = a.ReadU32(c.GP + 1140U);
                c.A1 = c.A1 + 16U;
                c.RA = 0x8002E380U;
                func_800A7C4C(c, m);
            }

        // L27: clears bit 0x20000 in the word at S5 and moves record +76 an eighth of the way
        // toward +80, rounded up. For example, 20 toward 100 gives (80+7)>>3 = 10, so +76 becomes
        // 30. Its halfword is copied to 0x800F0000-4640 and to +192 of the GP+1504 object.
        L27:
            c.V1 = 0xFFFD0000U;
            c.V1 = c.V1 | 0xFFFFU;
            c.V0 = a.ReadU32(c.S5);
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.S5, c.V0);
            c.V0 = a.ReadU32(c.A0 + 80U);
            c.V1 = a.ReadU32(c.A0 + 76U);
            c.A1 = a.ReadU32(c.GP + 1504U);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 7U;
            c.S0 = (uint)((int)c.V0 >> 3);
            c.V1 = c.V1 + c.S0;
            a.WriteU32(c.A0 + 76U, c.V1);
            c.V1 = a.ReadU16(c.A0 + 76U);
            c.V0 = 0x800F0000U;
            a.WriteU16(c.V0 - 4640U, (ushort)(c.V1));
            a.WriteU16(c.A1 + 192U, (ushort)(c.V1));
            // func_8002EC14 is called only when the record's first word is nonzero and the word at
            // 0x800F0000-4496 is zero.
            c.V0 = a.ReadU32(c.A0);
            if (c.V0 == 0)
            {
                c.V0 = 0x800F0000U;
            }
            else
            {
                c.V0 = 0x800F0000U;
                c.V0 = a.ReadU32(c.V0 - 4496U);
                if (c.V0 == 0)
                {
                    c.RA = 0x8002E3F0U;
                    func_8002EC14(c, m);
                }
            }
            // Copies words +16..28, halfword +32 and words +36..44 of the GP+1140 object into
            // S4+12..40. It then stores the signed halfwords S5+64..68, shifted left by 16, into
            // S4+48..56.
            c.V1 = a.ReadU32(c.GP + 1140U);
            c.V0 = a.ReadU32(c.V1 + 16U);
            a.WriteU32(c.S4 + 12U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20U);
            a.WriteU32(c.S4 + 16U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 24U);
            a.WriteU32(c.S4 + 20U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 28U);
            a.WriteU32(c.S4 + 24U, c.V0);
            c.V0 = a.ReadU16(c.V1 + 32U);
            a.WriteU16(c.S4 + 28U, (ushort)(c.V0));
            c.V0 = a.ReadU32(c.V1 + 36U);
            a.WriteU32(c.S4 + 32U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40U);
            a.WriteU32(c.S4 + 36U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44U);
            a.WriteU32(c.S4 + 40U, c.V0);
            c.V0 = (uint)((short)(a.ReadU16(c.S5 + 64U)));
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S4 + 48U, c.V0);
            c.V0 = (uint)((short)(a.ReadU16(c.S5 + 66U)));
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S4 + 52U, c.V0);
            c.V0 = (uint)((short)(a.ReadU16(c.S5 + 68U)));
            c.A0 = a.ReadU32(c.GP + 1136U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S4 + 56U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 20U);
            // With flag bit 0x200000 set, func_800A4F4C gets record+148 and S4+12. Record
            // +168..176 are then added to S4+32..40, and record +116..128 and halfword +132 are
            // copied into +180..196.
            c.V1 = 0x200000U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.A0 = c.A0 + 148U;
            }
            else
            {
                c.A0 = c.A0 + 148U;
                c.A1 = c.S4 + 12U;
                c.RA = 0x8002E4A4U;
                func_800A4F4C(c, m);
                c.A0 = a.ReadU32(c.GP + 1136U);
                c.V0 = a.ReadU32(c.S4 + 32U);
                c.V1 = a.ReadU32(c.A0 + 168U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S4 + 32U, c.V0);
                c.V0 = a.ReadU32(c.S4 + 36U);
                c.V1 = a.ReadU32(c.A0 + 172U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S4 + 36U, c.V0);
                c.V0 = a.ReadU32(c.S4 + 40U);
                c.V1 = a.ReadU32(c.A0 + 176U);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S4 + 40U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 116U);
                c.V1 = a.ReadU32(c.A0 + 120U);
                c.A1 = a.ReadU32(c.A0 + 124U);
                c.A2 = a.ReadU32(c.A0 + 128U);
                c.A3 = a.ReadU16(c.A0 + 132U);
                a.WriteU32(c.A0 + 180U, c.V0);
                a.WriteU32(c.A0 + 184U, c.V1);
                a.WriteU32(c.A0 + 188U, c.A1);
                a.WriteU32(c.A0 + 192U, c.A2);
                a.WriteU16(c.A0 + 196U, (ushort)(c.A3));
            }
            // Restores RA, FP and S0–S7 from the frame and releases the 112 bytes, so callers see
            // those registers unchanged.
            c.RA = a.ReadU32(c.SP + 108U);
            c.FP = a.ReadU32(c.SP + 104U);
            c.S7 = a.ReadU32(c.SP + 100U);
            c.S6 = a.ReadU32(c.SP + 96U);
            c.S5 = a.ReadU32(c.SP + 92U);
            c.S4 = a.ReadU32(c.SP + 88U);
            c.S3 = a.ReadU32(c.SP + 84U);
            c.S2 = a.ReadU32(c.SP + 80U);
            c.S1 = a.ReadU32(c.SP + 76U);
            c.S0 = a.ReadU32(c.SP + 72U);
            c.SP = c.SP + 112U;
            return;
        }
    }
}
