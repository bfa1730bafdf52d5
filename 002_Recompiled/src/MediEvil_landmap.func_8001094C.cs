/*
 * Runs one update step of a state block reached through the pointer word at 2147549184 + 20376. A
 * tick counter at +20 counts up to 30. When it gets there, the state at +16 is set to 1, a table
 * of 24 link entries is scanned for links that touch the current id at +24, each id found is
 * recorded in a list at +56, and the state is set to 2. Next a position is taken from a 36-byte
 * entry, or, in state 3, interpolated between two entries; a decaying offset is added, the result
 * is clamped and stored at +0/+4. The method then may fire a one-shot call, runs a fixed series of
 * calls and restores the saved registers.
 */
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    /// <summary>
    /// Recompiled code for the `landmap` overlay.
    /// </summary>
    public static partial class MediEvil_landmap
    {

        /// <summary>
        /// Recompiled function for `landmap` overlay segment.
        /// </summary>
        /// <param name="c">Reference to the CPU context.</param>
        /// <param name="m">Reference to the main RAM memory provider.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001094C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // All reads and writes go through the concrete PSMemory, but callees still receive m
            // unchanged.
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 2147549184u;
            // A0 holds the block pointer; the offsets below (+16 state, +20 tick, +24 current id)
            // are relative to it.
            c.A0 = a.ReadU32(c.V0 + 20376u);
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V1 = 30u;
            // The tick rises by one per call and only the exact value 30 takes the else path, e.g.
            // a stored 29 becomes 30; a stored value above 29 skips past it.
            c.V0 = c.V0 + 1u;
            if (c.V0 != c.V1)
            {
                a.WriteU32(c.A0 + 20u, c.V0);
            }
            else
            {
                a.WriteU32(c.A0 + 20u, c.V0);
                // On a hit the stored tick is reset to 0 and the state is set to 1 before the
                // rescan.
                c.V0 = 1u;
                a.WriteU32(c.A0 + 16u, c.V0);
                a.WriteU32(c.A0 + 20u, 0u);
                c.S0 = 2147549184u;
                c.V0 = a.ReadU32(c.S0 + 20376u);
                c.V0 = a.ReadU32(c.V0 + 20u);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147549184u;
                }
                else
                {
                    c.V0 = 2147549184u;
                    c.S3 = 0u;
                    c.RA = 0x8001099C;
                    func_800143FC(c, m);
                    c.A0 = a.ReadU32(c.S0 + 20376u);
                    c.S6 = c.S0;
                    c.A1 = a.ReadU32(c.A0 + 24u);
                    c.A0 = c.A0 + 27468u;
                    c.RA = 0x800109B0;
                    // func_80014394 receives A0 = block + 27468 and A1 = the current id.
                    func_80014394(c, m);
                    c.V0 = 2147549184u;
                    // S2 walks 24 entries of 24 bytes at 2147549184 + 19508. S0 trails it at +12,
                    // so S0 - 8 and S0 - 4 address fields +4 and +8.
                    c.S2 = c.V0 + 19508u;
                    c.V0 = a.ReadU32(c.S6 + 20376u);
                    c.S0 = c.S2 + 12u;
                    // S5 is the output slot pointer, starting at block + 208 and advanced by 5452
                    // for each link found; the link count at +52 is cleared first.
                    c.S5 = c.V0 + 208u;
                    a.WriteU32(c.V0 + 52u, 0u);
                    while (true)
                    {
                        // Polled on each pass so pending interrupts are serviced during the scan.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 2148466688u;
                        // Bit 0 of the byte at (word at 2148466688 - 9412) + 104 + index enables
                        // the entry; entries with the bit clear are skipped but still advance the
                        // pointers.
                        c.V0 = a.ReadU32(c.V0 - 9412u);
                        c.V0 = c.V0 + c.S3;
                        c.V0 = a.ReadU8(c.V0 + 104u);
                        c.V0 = c.V0 & 1u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = a.ReadU32(c.S6 + 20376u);
                            c.A0 = a.ReadU32(c.S2 + 0u);
                            c.V1 = a.ReadU32(c.V0 + 24u);
                            // An entry joins two ids at +0 and +4, and S1 gets whichever end is
                            // not the current id. For entry {+0:5, +4:7, +8:a, +12:b}, current 7
                            // gives S1 = 5, S4 = b, and current 5 gives S1 = 7, S4 = a.
                            if (c.A0 != c.V1)
                            {
                                c.S1 = uint.MaxValue;
                                c.V0 = a.ReadU32(c.S0 - 8u);
                                if (c.V0 == c.V1)
                                {
                                    c.S1 = c.A0;
                                    c.S4 = a.ReadU32(c.S0 + 0u);
                                }
                            }
                            else
                            {
                                c.S1 = uint.MaxValue;
                                c.S1 = a.ReadU32(c.S0 - 8u);
                                c.S4 = a.ReadU32(c.S0 - 4u);
                            }
                            // S1 stays uint.MaxValue, negative as int, when neither end matches,
                            // so nothing is recorded.
                            if ((int)c.S1 < 0)
                            {
                                c.A0 = c.S5;
                            }
                            else
                            {
                                c.A0 = c.S5;
                                c.A1 = c.S1;
                                c.RA = 0x80010A3C;
                                func_80014394(c, m);
                                // Record n sits at block + 56 + 12n: +56 neighbour id, +60 entry
                                // pointer, +64 paired value; 12n is formed as ((n << 1) + n) << 2,
                                // so n = 2 writes block + 80, 84 and 88.
                                c.A0 = a.ReadU32(c.S6 + 20376u);
                                c.V1 = a.ReadU32(c.A0 + 52u);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.A0 + c.V0;
                                a.WriteU32(c.V0 + 60u, c.S2);
                                c.V1 = a.ReadU32(c.A0 + 52u);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.A0 + c.V0;
                                a.WriteU32(c.V0 + 56u, c.S1);
                                c.V1 = a.ReadU32(c.A0 + 52u);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.A0 + c.V0;
                                a.WriteU32(c.V0 + 64u, c.S4);
                                c.V0 = a.ReadU32(c.A0 + 52u);
                                c.S5 = c.S5 + 5452u;
                                c.V0 = c.V0 + 1u;
                                // The count rises only after all three stores, so it never exceeds
                                // 24.
                                a.WriteU32(c.A0 + 52u, c.V0);
                            }
                        }
                        c.S3 = c.S3 + 1u;
                        c.S0 = c.S0 + 24u;
                        // The scan stops after index 23.
                        c.V0 = (uint)(c.S3 < 24u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S2 = c.S2 + 24u;
                    }
                    c.S2 = c.S2 + 24u;
                    c.V0 = 2147549184u;
                    c.V0 = a.ReadU32(c.V0 + 20376u);
                    c.V1 = 2u;
                    // State becomes 2, the tick is cleared and the word at block + 35996 (32768 +
                    // 3228) is zeroed.
                    a.WriteU32(c.V0 + 16u, c.V1);
                    c.V1 = 32768u;
                    a.WriteU32(c.V0 + 20u, 0u);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.V0 + 3228u, 0u);
                }
            }
            c.V0 = 2147549184u;
            c.A1 = a.ReadU32(c.V0 + 20376u);
            c.V1 = a.ReadU32(c.A1 + 16u);
            c.V0 = 3u;
            // Outside state 3 the position is read straight from a table of 36-byte entries at
            // 2147549184 + 18708, indexed by the current id: its 16-bit fields +4 and +8 go to S0
            // and A1. Id 2 reads table + 76 and + 80.
            if (c.V1 != c.V0)
            {
                c.V0 = 2147549184u;
                c.A0 = a.ReadU32(c.A1 + 24u);
                c.V0 = c.V0 + 18708u;
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.S0 = a.ReadU16(c.V1 + 4u);
                c.A1 = a.ReadU16(c.V1 + 8u);
            }
            else
            {
                c.V0 = 2147549184u;
                c.V1 = a.ReadU32(c.A1 + 32u);
                c.V0 = a.ReadU32(c.A1 + 36u);
                // Progress = (block[+32] << 11) / block[+36], signed. A zero divisor skips the
                // divide and leaves LO as it was; int.MinValue / -1 is set directly instead of
                // being computed. Example: 15 / 30 gives 1024.
                c.V1 = c.V1 << 11;
                if (c.V0 != 0u)
                {
                    if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.A2 = 2147549184u;
                c.A0 = 32768u;
                c.A0 = c.A1 + c.A0;
                c.A2 = c.A2 + 18708u;
                c.A1 = a.ReadU32(c.A0 + 3236u);
                c.A0 = a.ReadU32(c.A0 + 3232u);
                c.V0 = 2148401152u;
                c.V0 = c.V0 + 4576u;
                // The table index is (progress - 1024) & 4095 with a 4-byte stride at 2148401152 +
                // 4576; progress 0 gives 3072, 1024 gives 0, and 2048 gives 1024.
                c.V1 = c.V1 - 1024u;
                c.V1 = c.V1 & 4095u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 << 3;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                // A3 is the entry for the id at block + 35004 and A2 the entry for the id at block
                // + 35000, both in the 36-byte table.
                c.A3 = c.V0 + c.A2;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.A2 = c.V0 + c.A2;
                c.A0 = (uint)(short)a.ReadU16(c.V1 + 0u);
                c.V0 = a.ReadU32(c.A3 + 4u);
                c.V1 = a.ReadU32(c.A2 + 4u);
                // Weight = sign-extended table value + 4096, later divided by 8192; only the low
                // 32 bits of the signed 64-bit product are kept.
                c.A0 = c.A0 + 4096u;
                c.V0 = c.V0 - c.V1;
                ulong b = (ulong)((long)(int)c.A0 * (long)(int)c.V0);
                c.LO = ((uint)b);
                c.HI = ((uint)(b >> 32));
                c.A1 = c.LO;
                // For negatives, adding 8191 before the arithmetic >> 13 rounds toward zero, e.g.
                // -100 yields 0 rather than -1.
                if ((int)c.A1 < 0)
                {
                    c.A1 = c.A1 + 8191u;
                }
                c.V0 = a.ReadU32(c.A3 + 8u);
                c.V1 = a.ReadU32(c.A2 + 8u);
                c.V0 = c.V0 - c.V1;
                ulong e = (ulong)((long)(int)c.A0 * (long)(int)c.V0);
                c.LO = ((uint)e);
                c.HI = ((uint)(e >> 32));
                c.V0 = a.ReadU16(c.A2 + 4u);
                c.S1 = (uint)((int)c.A1 >> 13);
                c.A0 = c.LO;
                if ((int)c.A0 >= 0)
                {
                    // S0 = A2's 16-bit +4 value plus the weighted difference. A table value of 0
                    // gives weight 4096, so dx = 100 adds 409600 >> 13 = 50, halfway along. The
                    // differences come from 32-bit reads.
                    c.S0 = c.V0 + c.S1;
                }
                else
                {
                    c.S0 = c.V0 + c.S1;
                    c.A0 = c.A0 + 8191u;
                }
                c.V0 = a.ReadU16(c.A2 + 8u);
                c.S1 = (uint)((int)c.A0 >> 13);
                c.A1 = c.V0 + c.S1;
            }
            c.V0 = 2147549184u;
            c.V1 = a.ReadU32(c.V0 + 20280u);
            c.V0 = c.V0 + 20280u;
            c.A0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.A0 = a.ReadU32(c.A0 + 20376u);
            // The offset pair at 2147549184 + 20280/20284 is shifted right 12 and added; the sum
            // is truncated to signed 16 bits and then reduced by 256 or 120. S0 = 300 with offset
            // 8192 gives 46.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V1 = c.S0 + c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 - 256u;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 120u;
            // The unclamped pair is stored first; x is then overwritten with its clamped value.
            a.WriteU32(c.A0 + 0u, c.V1);
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = c.V1;
            // x is clamped to 0..650: 651 or more becomes 650, a negative becomes 0, and anything
            // else stays as it is in V1.
            c.A1 = (uint)((int)c.V0 < 651 ? 1 : 0);
            if (c.A1 != 0u)
            {
                if ((int)c.V0 < 0)
                {
                    c.V1 = 0u;
                }
            }
            else
            {
                c.V1 = 650u;
            }
            c.V0 = 2147549184u;
            c.A1 = a.ReadU32(c.V0 + 20376u);
            a.WriteU32(c.A0 + 0u, c.V1);
            c.V0 = a.ReadU32(c.A1 + 4u);
            // y is read back from block + 4 and clamped to 0..350.
            c.A0 = (uint)((int)c.V0 < 351 ? 1 : 0);
            if (c.A0 != 0u)
            {
                if ((int)c.V0 < 0)
                {
                    c.V1 = 0u;
                }
                else
                {
                    c.V1 = c.V0;
                }
            }
            else
            {
                c.V1 = 350u;
            }
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20360u);
            // When the word at 2147549184 + 20360 is nonzero the offset is left alone; otherwise
            // the countdown at + 20272 runs.
            if (c.V0 != 0u)
            {
                a.WriteU32(c.A1 + 4u, c.V1);
            }
            else
            {
                a.WriteU32(c.A1 + 4u, c.V1);
                c.V0 = 2147549184u;
                c.A2 = a.ReadU32(c.V0 + 20272u);
                // A zero countdown stores nothing, so the offset stays as it is.
                if (c.A2 == 0u)
                {
                    c.A2 = c.A2 - 1u;
                }
                else
                {
                    c.A2 = c.A2 - 1u;
                    c.A3 = 2147549184u;
                    c.T0 = c.A3 + 20280u;
                    c.V1 = 2147549184u;
                    c.A1 = c.V1 + 20304u;
                    a.WriteU32(c.V0 + 20272u, c.A2);
                    c.V0 = a.ReadU32(c.A3 + 20280u);
                    c.A0 = a.ReadU32(c.V1 + 20304u);
                    c.V1 = a.ReadU32(c.T0 + 4u);
                    c.A1 = a.ReadU32(c.A1 + 4u);
                    // Each step subtracts the pair at + 20304/20308 from the offset. When the
                    // count reaches 0 the offset is forced to 0, so count 3, step 10 and offset 30
                    // go 20, 10, 0.
                    c.V0 = c.V0 - c.A0;
                    c.V1 = c.V1 - c.A1;
                    a.WriteU32(c.A3 + 20280u, c.V0);
                    if (c.A2 != 0u)
                    {
                        a.WriteU32(c.T0 + 4u, c.V1);
                    }
                    else
                    {
                        a.WriteU32(c.T0 + 4u, c.V1);
                        a.WriteU32(c.A3 + 20280u, 0u);
                        a.WriteU32(c.T0 + 4u, 0u);
                    }
                }
            }
            c.A1 = 2147549184u;
            c.V1 = a.ReadU32(c.A1 + 20344u);
            c.V0 = 1u;
            // The one-shot needs the flag at 2147549184 + 20344 to be 1, the word at 2148466688 -
            // 9356 to be zero and the countdown to be finished; the flag is then cleared.
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9356u);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147549184u;
                }
                else
                {
                    c.V0 = 2147549184u;
                    c.V0 = a.ReadU32(c.V0 + 20272u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = 2148466688u;
                        c.A0 = a.ReadU32(c.V0 - 9412u);
                        c.V0 = a.ReadU32(c.V1 - 8940u);
                        a.WriteU32(c.A1 + 20344u, 0u);
                        c.A0 = c.A0 + c.V0;
                        c.V1 = a.ReadU8(c.A0 + 52u);
                        c.V0 = c.V1 & 16u;
                        // Bit 0x10 of the byte at +52 in the record at (word at 2148466688 - 9412)
                        // + (word at 2148466688 - 8940) is set before the call, so later triggers
                        // skip it.
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.V1 | 16u;
                        }
                        else
                        {
                            c.V0 = c.V1 | 16u;
                            a.WriteU8(c.A0 + 52u, (byte)c.V0);
                            c.A0 = 502u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = 32767u;
                            c.RA = 0x80011580;
                            // Arguments: A0 = 502, A1 = 0, A2 = 0, A3 = 32767.
                            MediEvil_game.func_8005E37C(c, m);
                        }
                    }
                }
            }
            // These calls run on every invocation in this order; RA is set beforehand to the
            // address the callee returns to.
            c.RA = 0x80011588;
            MediEvil_game.func_8004E974(c, m);
            c.RA = 0x80011590;
            func_80014460(c, m);
            c.RA = 0x80011598;
            MediEvil_game.func_800610C4(c, m);
            c.RA = 0x800115A0;
            MediEvil_game.func_800246C0(c, m);
            c.RA = 0x800115A8;
            // This call is resolved at run time by address through Dispatcher.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80012A68);
            c.V0 = 2148466688u;
            // A0 comes from the word at 2148466688 - 9292.
            c.A0 = a.ReadU32(c.V0 - 9292u);
            c.RA = 0x800115B8;
            MediEvil_game.func_8009FD78(c, m);
            // V0 is taken from SP + 32; RA, FP and S7 to S0 are restored from the frame, and 80
            // bytes are released.
            c.V0 = a.ReadU32(c.SP + 32u);
            c.RA = a.ReadU32(c.SP + 76u);
            c.FP = a.ReadU32(c.SP + 72u);
            c.S7 = a.ReadU32(c.SP + 68u);
            c.S6 = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
            return;
        }

    }
}
