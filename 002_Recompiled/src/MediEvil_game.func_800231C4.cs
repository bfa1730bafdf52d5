/*
 * Updates a table of ten 4-byte entries in place and condenses the pass into two result bytes. For
 * each entry whose byte 2 is nonzero, byte 0 indexes a 4-byte-stride lookup table whose first byte
 * holds flags. The flags' high nibble picks a bit mask that is tested against the word at GP+1084,
 * and their low bits decide whether and how byte 3 steps byte 1. Two values survive the loop and
 * are stored after it. T2 is set to 1 when an entry's mask shares no bit with that word. T0 is the
 * largest byte 1 seen before stepping.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800231C4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // T1 counts down from 9 and the loop ends once it goes negative, so exactly ten entries
        // are visited. T2, T0 and the mask in A2 all start at 0, and A2 keeps its value across
        // entries whose nibble sets no mask.
        c.T1 = 9;
        c.T2 = 0;
        c.T0 = c.T2;
        c.A2 = c.T2;
        c.V0 = 2148466688U;
        c.A3 = c.V0 - 8200;
        c.V0 = 2148335616U;
        c.T3 = c.V0 - 8344;
        // A3 walks each entry's start and A1 its byte 2; both advance by 4 per entry, so bytes 1
        // and 3 are reached as A1-1 and A1+1.
        c.A1 = c.A3 + 2;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.A1);
            // Byte 2 is a countdown: entries with zero there are skipped entirely, and active ones
            // have it decremented once per call below.
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU8(c.A3);
                // Byte 0 times 4 plus T3 addresses the entry's lookup record; for example, index 3
                // reads the flag byte at T3+12.
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T3;
                c.A0 = a.ReadU8(c.V0);
                c.V1 = c.A0 & 240;
                // A zero high nibble skips the mask test, so such entries never set T2.
                if (c.V1 == 0)
                {
                    c.V0 = 32U;
                }
                else
                {
                    c.V0 = 32U;
                    // The mask is chosen by high nibble: 0x20 gives 1, 0x40 gives 3, 0x80 gives 7
                    // and 0x10 gives 0; any other nibble keeps the previous entry's mask.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (int)c.V1 < 33 ? 1U : 0U;
                        c.A2 = 1U;
                    }
                    else
                    {
                        c.V0 = (int)c.V1 < 33 ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = 64U;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 128U;
                                c.A2 = 3U;
                            }
                            else
                            {
                                c.V0 = 128U;
                                if (c.V1 == c.V0)
                                {
                                    c.A2 = 7U;
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 16U;
                            if (c.V1 == c.V0)
                            {
                                c.A2 = 0;
                            }
                        }
                    }

                    // T2 becomes 1 when the word at GP+1084 has none of the mask bits, so a 0x10
                    // entry, whose mask is 0, always sets it.
                    c.V0 = a.ReadU32(c.GP + 1084U);
                    c.V0 = c.V0 & c.A2;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A0 & 1U;
                        c.T2 = 1U;
                    }
                }

                c.V0 = c.A0 & 1U;
                // Flag bit 0 enables stepping byte 1 by byte 3.
                if (c.V0 != 0)
                {
                    c.V1 = a.ReadU8(c.A1 - 1U);
                    // Before stepping, T0 becomes the larger of itself and byte 1, so after the
                    // loop it holds the maximum pre-step byte 1 of the stepped entries.
                    c.V0 = c.V1 < c.T0 ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.A0 & 4U;
                    }
                    else
                    {
                        c.V0 = c.A0 & 4U;
                        c.V1 = c.T0;
                    }

                    // With flag bit 2 clear, byte 3 is added to byte 1 and then halved as a signed
                    // byte, rounding down. For example, 16 becomes 8, 0xF0 (-16) becomes 0xF8
                    // (-8), and 0xFF (-1) stays -1.
                    if (c.V0 == 0)
                    {
                        c.T0 = c.V1;
                        c.A0 = a.ReadU8(c.A1 + 1U);
                        c.V0 = a.ReadU8(c.A1 - 1U);
                        c.V1 = c.A0;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.V1 << 24;
                        c.V1 = (uint)((int)c.V1 >> 25);
                        a.WriteU8(c.A1 - 1U, (byte)c.V0);
                        a.WriteU8(c.A1 + 1U, (byte)c.V1);
                    }
                    else
                    {
                        // With flag bit 2 set, the step stays constant; byte 1 wraps modulo 256 in
                        // both branches.
                        c.T0 = c.V1;
                        c.V0 = a.ReadU8(c.A1 - 1U);
                        c.V1 = a.ReadU8(c.A1 + 1U);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU8(c.A1 - 1U, (byte)c.V0);
                    }

                    c.V0 = a.ReadU8(c.A1 - 1U);
                    // When byte 1 lands on 0, byte 2 is forced to 1, so the decrement below leaves
                    // it at 0 and the entry goes inactive.
                    if (c.V0 != 0)
                    {
                        c.V0 = 1U;
                    }
                    else
                    {
                        c.V0 = 1U;
                        a.WriteU8(c.A1, (byte)c.V0);
                    }
                }

                c.V0 = a.ReadU8(c.A1);
                c.V0 = c.V0 - 1U;
                a.WriteU8(c.A1, (byte)c.V0);
            }

            c.T1 = c.T1 - 1U;
            c.A1 = c.A1 + 4U;
            if ((int)c.T1 < 0)
            {
                break;
            }

            c.A3 = c.A3 + 4U;
        }

        c.A3 = c.A3 + 4U;
        c.V0 = 2148466688U;
        c.V0 = c.V0 + 6428U;
        // The results land at offsets 4 and 5 past the base+6428 address: first the mask-miss
        // flag, then the largest byte 1.
        a.WriteU8(c.V0 + 4U, (byte)c.T2);
        a.WriteU8(c.V0 + 5U, (byte)c.T0);
    }
}
