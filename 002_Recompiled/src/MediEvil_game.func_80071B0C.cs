/*
 * Steps a pointer through a table of 8-byte entries and keeps a 16-bit countdown. When a step
 * value in S6 is still pending, it hands off to func_80071808. Otherwise it runs a full pass. That
 * pass moves two 44-byte records at 0x800F0000+4232 toward their targets under one of three speed
 * modes. It then builds a transform from S4, S5 and object data, loads it into the GTE and
 * refreshes and offsets a vertex array using a 64-entry phase table. Triangle and quad face groups
 * are projected into 28- and 36-byte packets, which are pushed onto list slot 1 or 2 of the table
 * whose address is at scratchpad+156. The packet write pointer at scratchpad+16 is read once and
 * written back only at the end, and the caller must supply S2, S4, S5, S6 and a 240-byte frame
 * holding the saved registers at SP+200..+236.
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
        /// The JIT is told not to inline this large body into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071B0C(CpuContext c, IMemory m)
        {
            // Every memory access below goes through the PSMemory view of m; the cast throws
            // InvalidCastException if m is another IMemory implementation.
            PSMemory a = (PSMemory)m;
            // S2 points at a control block: +160 holds a pointer into a table of 8-byte entries,
            // +164 the table base and +168 a 16-bit countdown. The signed halfword at offset 2 of
            // the current entry decides whether the countdown is touched at all.
            c.V0 = a.ReadU32(c.S2 + 160u);
            c.V0 = unchecked((uint)(short)a.ReadU16(c.V0 + 2u));
            // Only an entry whose halfword is zero costs a tick; a nonzero halfword goes straight
            // to rewinding the pointer.
            if (c.V0 == 0u)
            {
                c.V0 = unchecked((uint)a.ReadU16(c.S2 + 168u));
                // The countdown is decremented and stored as 16 bits, and the shift left 16 tests
                // it as a signed short: 1 becomes 0 and ends it, and 0 wraps to 0xFFFF, which
                // reads as −1 and ends it too.
                c.V0 = c.V0 - 1u;
                a.WriteU16(c.S2 + 168u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (unchecked((int)c.V0) <= 0) goto L0;
            }
            // While the countdown still runs, or the entry's halfword is nonzero, the pointer is
            // rewound to one entry before the table base, so adding S6*8 below lands on entry
            // S6−1; e.g. S6 = 3 gives base + 16.
            c.V0 = a.ReadU32(c.S2 + 164u);
            c.V0 = c.V0 - 8u;
            goto L1;
        // Expired countdown: S6 is forced to zero so the pointer is stored back unchanged and
        // control falls into the full pass below.
        L0:
            c.S6 = 0x0u;
            goto L2;
        L1:
            a.WriteU32(c.S2 + 160u, c.V0);
        L2:
            c.V0 = a.ReadU32(c.S2 + 160u);
            // The pointer advances by S6 entries of 8 bytes each; with S6 = 0 it stays where it
            // was.
            c.V1 = c.S6 << 3;
            c.V0 = c.V0 + c.V1;
            // A nonzero step means the countdown did not expire. The new pointer is stored and
            // work continues in func_80071808 with the same context, so none of the code below
            // runs on this path.
            if (c.S6 != 0u)
            {
                a.WriteU32(c.S2 + 160u, c.V0);
                func_80071808(c, m);
                return;
            }
            a.WriteU32(c.S2 + 160u, c.V0);
            // From here S2 counts records 0 and 1, S3 points at the current record and S0 = S3 +
            // 8. Each 44-byte record keeps its position at S3+0/+4/+8 and its target at
            // +16/+20/+24. It also holds a mode halfword at +32, a divisor n at +34, a cap at +36
            // and a 16.16 speed word at +40.
            c.S2 = 0x0u;
            c.V0 = 0x800f0000u;
            c.S3 = c.V0 + 4232u;
            c.S0 = c.S3 + 8u;
            // These stack words are the per-record offsets added to the target: record 0 reads
            // SP+40..+48 and record 1 reads SP+56..+64. SP+56 and SP+60 are read again later when
            // the translation is adjusted.
            a.WriteU32(c.SP + 44u, 0x0u);
            a.WriteU32(c.SP + 48u, 0x0u);
            a.WriteU32(c.SP + 56u, 0x0u);
            a.WriteU32(c.SP + 60u, 0x0u);
            a.WriteU32(c.SP + 64u, 0x0u);
            while (true)
            {
                Interrupts.Poll(c, m);
                // A zero mode marks the record idle: its position and speed are left alone and
                // only the loop pointers advance.
                c.V0 = unchecked((uint)a.ReadU16(c.S0 + 24u));
                if (c.V0 == 0u)
                {
                    c.V0 = c.S2 << 4;
                }
                else
                {
                    // Each axis delta is (target + offset − position) shifted right 16 with sign,
                    // turning 16.16 coordinates into whole units; e.g. target 0x00050000, position
                    // 0x00020000 and zero offset give dx = 3. The integer deltas are kept at
                    // SP+24/+28/+32.
                    c.V0 = c.S2 << 4;
                    c.A1 = c.SP + 40u;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    c.V1 = a.ReadU32(c.A1);
                    c.A0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    // Only LO of each square is kept, so dx²+dy²+dz² is summed in 32 bits and
                    // wraps once it passes 2^32; e.g. three deltas of 40,000 give 4.8e9, which
                    // does not fit.
                    long _mult0 = (long)unchecked((int)c.V0) * (long)unchecked((int)c.V0);
                    c.LO = (uint)_mult0;
                    c.HI = (uint)(_mult0 >> 32);
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 12u);
                    c.V1 = a.ReadU32(c.A1 + 4u);
                    c.A0 = a.ReadU32(c.S0 - 4u);
                    c.V0 = c.V0 + c.V1;
                    c.A3 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    long _mult1 = (long)unchecked((int)c.V0) * (long)unchecked((int)c.V0);
                    c.LO = (uint)_mult1;
                    c.HI = (uint)(_mult1 >> 32);
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.V1 = a.ReadU32(c.A1 + 8u);
                    c.V0 = a.ReadU32(c.S0 + 16u);
                    c.A0 = a.ReadU32(c.S0 + 0u);
                    c.V0 = c.V0 + c.V1;
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    long _mult2 = (long)unchecked((int)c.V0) * (long)unchecked((int)c.V0);
                    c.LO = (uint)_mult2;
                    c.HI = (uint)(_mult2 >> 32);
                    a.WriteU32(c.SP + 32u, c.V0);
                    // func_8009B1AC receives the sum of squares in A0. Its V0 result is kept in S1
                    // as the distance figure the mode tests compare against.
                    c.A0 = c.A3 + c.A2;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 0x80071e18u;
                    func_8009B1AC(c, m);
                    // func_800A4B9C gets the delta vector address in both A0 and A1. The values at
                    // SP+24..+32 after it returns are the ones multiplied by the speed at L5.
                    c.A0 = c.SP + 24u;
                    c.A1 = c.A0;
                    c.S1 = c.V0;
                    c.RA = 0x80071e28u;
                    func_800A4B9C(c, m);
                    // The mode is re-read after the calls. Mode 2 falls through past this block,
                    // mode 1 goes to L3 and mode 3 to L4. Any mode above 3 reaches L5 with A0 = 0,
                    // so the record does not move and its speed word becomes 0.
                    c.V1 = unchecked((uint)a.ReadU16(c.S0 + 24u));
                    c.V0 = 0x2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = unchecked((int)c.V1) < 3 ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = unchecked((int)c.V1) < 3 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x1u;
                        }
                        else
                        {
                            c.V0 = 0x1u;
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0x0u;
                                goto L3;
                            }
                            c.A0 = 0x0u;
                            goto L5;
                        }
                        c.V0 = 0x3u;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0x0u;
                            goto L4;
                        }
                        c.A0 = 0x0u;
                        goto L5;
                    L3:
                        c.A0 = a.ReadU32(c.S0 + 32u);
                        if (c.A0 == 0u)
                        {
                            c.A0 = 0x10000u;
                        }
                        else
                        {
                            c.V0 = unchecked((uint)a.ReadU16(c.S0 + 26u));
                            c.V1 = c.V0 + 1u;
                            long _mult3 = (long)unchecked((int)c.A0) * (long)unchecked((int)c.V1);
                            c.LO = (uint)_mult3;
                            c.HI = (uint)(_mult3 >> 32);
                            c.V1 = c.LO;
                            if (c.V0 != 0u)
                            {
                                if (c.V1 == 0x80000000u && c.V0 == 0xffffffffu) { c.LO = c.V1; c.HI = 0; } else { c.LO = unchecked((uint)((int)c.V1 / (int)c.V0)); c.HI = unchecked((uint)((int)c.V1 % (int)c.V0)); }
                            }
                            c.A0 = c.LO;
                        }
                        // S1<<16 puts the distance on the 16.16 scale. Once the speed exceeds it
                        // (unsigned compare) the mode is cleared to 0, but the capped move at L5
                        // still happens this frame.
                        c.V0 = c.S1 << 16;
                        c.V0 = c.V0 < c.A0 ? 1u : 0u;
                        if (c.V0 == 0u) goto L5;
                        a.WriteU16(c.S0 + 24u, (ushort)(0));
                        goto L5;
                    }
                    // Mode 2 sets the speed to (distance<<16)/n with an unsigned divide, covering
                    // 1/n of the remaining gap per frame; e.g. distance 10 with n = 4 gives
                    // 0x28000, 2.5 units. With n = 0 LO is not rewritten and keeps the last
                    // product, dz².
                    c.V1 = unchecked((uint)a.ReadU16(c.S0 + 26u));
                    c.V0 = c.S1 << 16;
                    if (c.V1 != 0u)
                    {
                        c.LO = c.V0 / c.V1;
                        c.HI = c.V0 % c.V1;
                    }
                    c.A0 = c.LO;
                    // A step of 0xFFFF or less, under one unit, ends the approach: the target is
                    // copied into the position, the mode is cleared and A0 is zeroed so L5 adds
                    // nothing.
                    c.V0 = 0xffffu;
                    c.V0 = unchecked((int)c.V0) < unchecked((int)c.A0) ? 1u : 0u;
                    if (c.V0 != 0u) goto L5;
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    a.WriteU16(c.S0 + 24u, (ushort)(0));
                    a.WriteU32(c.S3, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 12u);
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.A0 = 0x0u;
                    a.WriteU32(c.S0 - 4u, c.V0);
                    a.WriteU32(c.S0 + 0u, c.V1);
                    goto L5;
                L4:
                    c.V1 = unchecked((uint)a.ReadU16(c.S0 + 26u));
                    c.V0 = c.S1 < c.V1 ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        a.WriteU16(c.S0 + 24u, (ushort)(0));
                        goto L5;
                    }
                    c.A0 = c.V1 << 16;
                L5:
                    c.V1 = unchecked((uint)a.ReadU16(c.S0 + 28u));
                    c.V0 = unchecked((uint)((int)c.A0 >> 16));
                    c.V0 = unchecked((int)c.V1) < unchecked((int)c.V0) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.V1 << 16;
                    }
                    a.WriteU32(c.S0 + 32u, c.A0);
                    c.V0 = a.ReadU32(c.SP + 24u);
                    c.V1 = unchecked((uint)((int)c.A0 >> 16));
                    long _mult4 = (long)unchecked((int)c.V0) * (long)unchecked((int)c.V1);
                    c.LO = (uint)_mult4;
                    c.HI = (uint)(_mult4 >> 32);
                    c.A3 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 28u);
                    long _mult5 = (long)unchecked((int)c.V0) * (long)unchecked((int)c.V1);
                    c.LO = (uint)_mult5;
                    c.HI = (uint)(_mult5 >> 32);
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 32u);
                    long _mult6 = (long)unchecked((int)c.V0) * (long)unchecked((int)c.V1);
                    c.LO = (uint)_mult6;
                    c.HI = (uint)(_mult6 >> 32);
                    // Each product is shifted left 4, saved back to SP+24..+32 and added to the
                    // matching position word; e.g. component 0x800 at speed 3 adds 0x18000.
                    c.V1 = c.A3 << 4;
                    c.V0 = c.A0 << 4;
                    a.WriteU32(c.SP + 24u, c.V1);
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 4;
                    a.WriteU32(c.SP + 32u, c.V0);
                    c.V0 = a.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S3, c.V0);
                    c.V0 = a.ReadU32(c.S0 - 4u);
                    c.V1 = a.ReadU32(c.SP + 28u);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 - 4u, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 0u);
                    c.V1 = a.ReadU32(c.SP + 32u);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 + 0u, c.V0);
                }
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 44u;
                c.V0 = c.S2 < 2u ? 1u : 0u;
                if (c.V0 == 0u) break;
                c.S3 = c.S3 + 44u;
            }
            // S0 and S3 are reassigned further down, so their values after the loop are not used
            // for the records again.
            c.S3 = c.S3 + 44u;
            c.A0 = c.SP + 16u;
            // S4 points at three signed halfwords at +2, +6 and +10. Each is masked to 12 bits, so
            // 4096 wraps to 0 and −1 becomes 0xFFF. The triple at SP+16 goes to func_800A7A3C with
            // SP+72 as the second argument.
            c.V0 = unchecked((uint)(short)a.ReadU16(c.S4 + 2u));
            c.A1 = c.SP + 72u;
            c.V0 = c.V0 & 0xfffu;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = unchecked((uint)(short)a.ReadU16(c.S4 + 6u));
            c.V1 = unchecked((uint)(short)a.ReadU16(c.S4 + 10u));
            c.V0 = c.V0 & 0xfffu;
            c.V1 = c.V1 & 0xfffu;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            a.WriteU16(c.SP + 20u, (ushort)c.V1);
            c.RA = 0x80071ffcu;
            func_800A7A3C(c, m);
            // The word at GP+1504 leads to an object whose word at +124 points at a block of
            // halfwords. The signed elements at +16, +22 and +28 are each multiplied by (signed
            // halfword S5+10 + 1000) and shifted right 12; e.g. 2048 with S5+10 = 0 gives
            // 2048×1000>>12 = 500.
            c.A2 = a.ReadU32(c.GP + 1504u);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.A0 = unchecked((uint)a.ReadU16(c.V0 + 16u));
            c.V0 = unchecked((uint)(short)a.ReadU16(c.S5 + 10u));
            c.V1 = c.A0 << 16;
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            c.V0 = c.V0 + 1000u;
            long _mult7 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
            c.LO = (uint)_mult7;
            c.HI = (uint)(_mult7 >> 32);
            // The raw halfwords stored at SP+16/+18/+20 here are overwritten by the scaled results
            // further down, so only the final vector remains in the triple.
            a.WriteU16(c.SP + 16u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.A0 = unchecked((uint)a.ReadU16(c.V0 + 22u));
            c.V0 = unchecked((uint)(short)a.ReadU16(c.S5 + 10u));
            c.V1 = c.A0 << 16;
            c.A3 = c.LO;
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            c.V0 = c.V0 + 1000u;
            long _mult8 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
            c.LO = (uint)_mult8;
            c.HI = (uint)(_mult8 >> 32);
            a.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.A0 = unchecked((uint)a.ReadU16(c.V0 + 28u));
            c.V0 = unchecked((uint)(short)a.ReadU16(c.S5 + 10u));
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            c.V0 = c.V0 + 1000u;
            long _mult9 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
            c.LO = (uint)_mult9;
            c.HI = (uint)(_mult9 >> 32);
            a.WriteU16(c.SP + 20u, (ushort)c.A0);
            c.V1 = unchecked((uint)((int)c.A3 >> 12));
            c.A0 = unchecked((uint)((int)c.A1 >> 12));
            a.WriteU16(c.SP + 16u, (ushort)c.V1);
            a.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = unchecked((uint)((int)c.T0 >> 12));
            a.WriteU16(c.SP + 20u, (ushort)c.A1);
            // To each scaled component the block's halfwords at +32/+36/+40 are added and those at
            // +116/+120/+124 subtracted. The sums are formed in 32-bit registers but only their
            // low 16 bits are stored.
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V0 = unchecked((uint)a.ReadU16(c.V0 + 32u));
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V0 = unchecked((uint)a.ReadU16(c.V0 + 36u));
            c.A0 = c.A0 + c.V0;
            a.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V0 = unchecked((uint)a.ReadU16(c.V0 + 40u));
            c.A1 = c.A1 + c.V0;
            a.WriteU16(c.SP + 20u, (ushort)c.A1);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V0 = unchecked((uint)a.ReadU16(c.V0 + 116u));
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V0 = unchecked((uint)a.ReadU16(c.V0 + 120u));
            c.A0 = c.A0 - c.V0;
            a.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.A2 + 124u);
            c.V0 = unchecked((uint)a.ReadU16(c.V0 + 124u));
            c.A1 = c.A1 - c.V0;
            a.WriteU16(c.SP + 20u, (ushort)c.A1);
            // Bit 0x200000 of the word at +20 of the object at GP+1136 picks the path. Both paths
            // call func_800A45E8 with the word at GP+1140 plus 16 and with SP+160. Only the set
            // path also calls func_800A4F4C with (GP+1136)+116 and SP+160.
            c.V0 = a.ReadU32(c.GP + 1136u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V1 = 0x200000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.S0 = c.SP + 160u;
            }
            else
            {
                c.S0 = c.SP + 160u;
                c.A0 = a.ReadU32(c.GP + 1140u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16u;
                c.RA = 0x80072150u;
                func_800A45E8(c, m);
                c.A0 = a.ReadU32(c.GP + 1136u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 116u;
                c.RA = 0x80072160u;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
                goto L6;
            }
            c.A0 = a.ReadU32(c.GP + 1140u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 0x80072178u;
            func_800A45E8(c, m);
            c.A0 = c.S0;
        L6:
            c.A1 = c.SP + 16u;
            c.A2 = c.SP + 92u;
            c.RA = 0x80072188u;
            func_800A4880(c, m);
            c.S1 = c.SP + 72u;
            c.A0 = c.S1;
            c.S0 = c.SP + 104u;
            c.A1 = c.S0;
            c.A2 = a.ReadU32(c.S5 + 0u);
            c.V0 = a.ReadU32(c.SP + 56u);
            c.V1 = a.ReadU32(c.S5 + 4u);
            c.A3 = a.ReadU32(c.SP + 60u);
            // The adjustments are (S5+0 − SP+56)>>16 and (S5+4 − SP+60)>>16; e.g. S5+0 =
            // 0x00120000 with SP+56 = 0 adds 0x12 to the word at SP+92.
            c.A2 = c.A2 - c.V0;
            c.A2 = unchecked((uint)((int)c.A2 >> 16));
            c.V0 = a.ReadU32(c.SP + 92u);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            a.WriteU32(c.SP + 92u, c.V0);
            c.V0 = a.ReadU32(c.SP + 96u);
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 96u, c.V0);
            // func_800A45E8 is called a second time, now with SP+72 and SP+104.
            c.RA = 0x800721d4u;
            func_800A45E8(c, m);
            // The same 0x200000 flag is read again from the object. Set, it passes (GP+1136)+116
            // to func_800A4E3C; clear, it passes the word at GP+1504 plus 0x80. SP+104 and SP+72
            // are the other two arguments either way.
            c.A0 = a.ReadU32(c.GP + 1136u);
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V1 = 0x200000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.A0 = c.A0 + 116u;
            }
            else
            {
                c.A0 = c.A0 + 116u;
                c.A1 = c.S0;
                c.A2 = c.S1;
                goto L7;
            }
            c.A1 = c.S0;
            c.A0 = a.ReadU32(c.GP + 1504u);
            c.A2 = c.S1;
            c.A0 = c.A0 + 0x80u;
        L7:
            c.S2 = 0x0u;
            c.RA = 0x80072214u;
            func_800A4E3C(c, m);
            // The eight words at SP+72 go into GTE control registers 0–7, the rotation matrix and
            // translation that Rtpt and Rtps apply. Every projection in this method uses this one
            // transform, so it must be loaded before the face loops.
            c.V0 = c.SP + 72u;
            c.T4 = a.ReadU32(c.V0 + 0u);
            c.T5 = a.ReadU32(c.V0 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147951136u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147951140u);
            c.T4 = a.ReadU32(c.V0 + 8u);
            c.T5 = a.ReadU32(c.V0 + 12u);
            c.T6 = a.ReadU32(c.V0 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147951156u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147951160u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147951164u);
            c.T4 = a.ReadU32(c.V0 + 20u);
            c.T5 = a.ReadU32(c.V0 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147951176u);
            c.T6 = a.ReadU32(c.V0 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147951184u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147951188u);
            // The block at 0x800F0000+4060 holds the model state. Its +4 points at a descriptor
            // with the vertex count at +4, the face count at +8, a word at +12 pointing to the
            // source list and the face stream at +16. It also holds a per-face flag array at +16,
            // the 16-byte vertex records at +20, a value subtracted from every depth at +260, a
            // depth cap at +264, byte triplets at +268 and +272, a phase step at +276 and an XOR
            // byte at +278.
            c.V0 = 0x800f0000u;
            c.A0 = c.V0 + 4060u;
            c.A1 = a.ReadU32(c.A0 + 4u);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.S7 = a.ReadU32(c.A0 + 260u);
            c.V1 = a.ReadU32(c.V0 + 0u);
            // The +260 value is parked at SP+192 because S7 is scratch in the loops, and every
            // later use reloads it from the stack.
            a.WriteU32(c.SP + 192u, c.S7);
            c.S5 = a.ReadU32(c.A0 + 264u);
            c.T8 = unchecked((uint)a.ReadU16(c.A1 + 4u));
            c.S3 = a.ReadU32(c.A0 + 20u);
            // A vertex count of zero skips the refresh loop entirely.
            if (c.T8 == 0u)
            {
                c.V0 = 0x800e0000u;
            }
            else
            {
                c.V0 = 0x800e0000u;
                // T1 is the base of a word table indexed by each vertex's phase halfword at record
                // +0. A3 is the range (+264 value minus +260 value) used as the divisor below.
                c.T1 = c.V0 - 11048u;
                c.S7 = a.ReadU32(c.SP + 192u);
                c.T0 = c.A0;
                c.A1 = c.S3 + 4u;
                c.A2 = c.V1;
                c.A3 = c.S5 - c.S7;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each vertex is refreshed from its 8-byte source entry: the word at +0 goes
                    // to record +8 and the halfword at +4 to record +12. Because record +10 lies
                    // inside the copied word, the offset added to it below starts from a fresh
                    // value each pass instead of accumulating.
                    c.V0 = a.ReadU32(c.A2 + 0u);
                    a.WriteU32(c.A1 + 4u, c.V0);
                    c.V0 = unchecked((uint)a.ReadU16(c.A2 + 4u));
                    a.WriteU16(c.A1 + 8u, (ushort)c.V0);
                    c.V0 = unchecked((uint)a.ReadU16(c.S3 + 0u));
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = a.ReadU32(c.V0 + 0u);
                    // The table value is multiplied by 50 with shifts and adds (×3, ×24, ×25, ×50)
                    // and then shifted right 16; e.g. 0x8000 gives A0 = 25.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.A0 = unchecked((uint)((int)c.V0 >> 16));
                    // Record +4 receives ((A0×4 + 255) << 16) / range as a signed divide; e.g. A0
                    // = 25 and range 0x1000 give (355<<16)/4096 = 5680. A zero range skips the
                    // divide and the stale LO is stored.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + 255u;
                    c.V0 = c.V0 << 16;
                    if (c.A3 != 0u)
                    {
                        if (c.V0 == 0x80000000u && c.A3 == 0xffffffffu) { c.LO = c.V0; c.HI = 0; } else { c.LO = unchecked((uint)((int)c.V0 / (int)c.A3)); c.HI = unchecked((uint)((int)c.V0 % (int)c.A3)); }
                    }
                    c.V0 = c.LO;
                    c.S2 = c.S2 + 1u;
                    c.V1 = unchecked((uint)a.ReadU16(c.A1 + 6u));
                    c.A2 = c.A2 + 8u;
                    // The same A0 is added to the halfword at record +10, offsetting that
                    // coordinate of the vertex.
                    c.V1 = c.V1 + c.A0;
                    a.WriteU16(c.A1 + 6u, (ushort)c.V1);
                    a.WriteU32(c.A1 + 0u, c.V0);
                    // The phase advances by the halfword at block +276 and wraps with & 0x3F, so
                    // it stays within the first 64 table entries; e.g. phase 62 with step 5
                    // becomes 3.
                    c.V0 = unchecked((uint)a.ReadU16(c.S3 + 0u));
                    c.V1 = unchecked((uint)a.ReadU16(c.T0 + 276u));
                    c.A1 = c.A1 + 16u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0x3fu;
                    a.WriteU16(c.S3 + 0u, (ushort)c.V0);
                    c.V0 = c.S2 < c.T8 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.S3 = c.S3 + 16u;
                }
                c.S3 = c.S3 + 16u;
            }
            // T2 is the packet write pointer from scratchpad+16. S2 walks the per-face flag words,
            // T8 holds the faces still to consume and T7 walks the face stream.
            c.V0 = 0x800f0000u;
            c.V1 = c.V0 + 4060u;
            c.T2 = 0x1f800000u;
            c.T2 = a.ReadU32(c.T2 + 16u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.S2 = a.ReadU32(c.V1 + 16u);
            c.T8 = unchecked((uint)a.ReadU16(c.V0 + 8u));
            c.T7 = a.ReadU32(c.V0 + 16u);
            // A face count of zero skips all face work, but the pointer write-back and the two
            // end-of-list splices below still happen.
            if (c.T8 == 0u)
            {
                c.S6 = c.V1;
            }
            else
            {
                c.S6 = c.V1;
                c.T9 = c.SP + 136u;
                // S1 = 0x00FFFFFF and FP = 0xFF000000 are the masks for list splicing: the low 24
                // bits of a link word are replaced and its top byte is kept.
                c.S1 = 0xff0000u;
                c.S1 = c.S1 | 0xffffu;
                c.FP = 0xff000000u;
                do
                {
                    Interrupts.Poll(c, m);
                    // Each group starts with a 4-byte header: a signed type at +0 and a face count
                    // at +2. Type 4 is a triangle group and type 5 a quad group. Any other type
                    // skips just the header without reducing T8, and the do-while condition then
                    // reads the next header.
                    c.A0 = unchecked((uint)a.ReadU16(c.T7 + 2u));
                    c.V0 = unchecked((uint)a.ReadU16(c.T7 + 0u));
                    c.V0 = c.V0 << 16;
                    c.V1 = unchecked((uint)((int)c.V0 >> 16));
                    c.V0 = 0x4u;
                    if (c.V1 == c.V0)
                    {
                        c.T7 = c.T7 + 4u;
                    }
                    else
                    {
                        c.T7 = c.T7 + 4u;
                        c.V0 = 0x5u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 << 16;
                            goto L11;
                        }
                        c.V0 = c.A0 << 16;
                        continue;
                    }
                    c.V0 = c.A0 << 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    // T8 drops by the whole group count at once. S4 counts down from count−1,
                    // tested as a signed 16-bit value, so a count of 0 gives −1 and the group body
                    // is skipped with every pointer unchanged.
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 1u;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.S7 = 0xffffffffu;
                    if (c.V0 == c.S7)
                    {
                        c.T3 = c.T2;
                        goto L15;
                    }
                    c.T3 = c.T2;
                    // T6 trails T7 by 4 so that T6−2 and T6+0 give the second and third vertex
                    // indices. A1 = T3+7 moves in step with the packet pointer, so A1+1, +9, +17
                    // address the packet's x halfwords and A1+3, +11, +19 its y halfwords.
                    c.T6 = c.T7 + 4u;
                    c.A1 = c.T2 + 7u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Each index times 16 selects a vertex record, and the two words at record
                        // +8 load one GTE input vector. Rtpt projects all three, leaving screen xy
                        // in data registers 12–14 and depths in 17–19.
                        c.V0 = unchecked((uint)a.ReadU16(c.T7 + 0u));
                        c.A0 = a.ReadU32(c.S6 + 20u);
                        c.V1 = unchecked((uint)a.ReadU16(c.T6 - 2u));
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A0 + c.V0;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A0 + c.V1;
                        c.V0 = unchecked((uint)a.ReadU16(c.T6 + 0u));
                        c.V1 = c.T4 + 8u;
                        c.V0 = c.V0 << 4;
                        c.T5 = c.A0 + c.V0;
                        c.A0 = c.S3 + 8u;
                        c.V0 = c.T5 + 8u;
                        ZalriVel.Runtime.Gte.Write(0, a.ReadU32(c.A0 + 0u));
                        ZalriVel.Runtime.Gte.Write(1, a.ReadU32(c.A0 + 4u));
                        ZalriVel.Runtime.Gte.Write(2, a.ReadU32(c.V1 + 0u));
                        ZalriVel.Runtime.Gte.Write(3, a.ReadU32(c.V1 + 4u));
                        ZalriVel.Runtime.Gte.Write(4, a.ReadU32(c.V0 + 0u));
                        ZalriVel.Runtime.Gte.Write(5, a.ReadU32(c.V0 + 4u));
                        ZalriVel.Runtime.Gte.Rtpt(12, false);
                        // A per-face flag word of exactly 1 selects list slot 1 and the byte
                        // triplet at block +268. Any other value selects slot 2 and the triplet at
                        // +272.
                        c.V1 = a.ReadU32(c.S2 + 0u);
                        c.V0 = 0x1u;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 0x2u;
                        }
                        else
                        {
                            c.A0 = 0x2u;
                            c.A0 = c.V0;
                            c.T0 = c.S6 + 268u;
                            goto L8;
                        }
                        c.T0 = c.S6 + 272u;
                    L8:
                        a.WriteU32(c.T3 + 8u, ZalriVel.Runtime.Gte.Read(12));
                        a.WriteU32(c.T3 + 16u, ZalriVel.Runtime.Gte.Read(13));
                        a.WriteU32(c.T3 + 24u, ZalriVel.Runtime.Gte.Read(14));
                        // The x test drops a face only when all three x are negative, or all three
                        // are at or past the signed bound at scratchpad+152; a face straddling
                        // either edge is kept. E.g. x = −5, 10, 400 against 320 passes, since not
                        // all are negative and −5 is below 320.
                        c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 1u));
                        if (unchecked((int)c.V0) < 0)
                        {
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 9u));
                            if (unchecked((int)c.V0) < 0)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 17u));
                                if (unchecked((int)c.V0) < 0) goto L10;
                            }
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 1u));
                        }
                        c.V1 = 0x1f800000u;
                        c.V1 = unchecked((uint)(short)a.ReadU16(c.V1 + 152u));
                        c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 9u));
                            c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 17u));
                                c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0u) goto L10;
                            }
                        }
                        // The y test works the same way, using the bound at scratchpad+154.
                        c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 3u));
                        if (unchecked((int)c.V0) < 0)
                        {
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 11u));
                            if (unchecked((int)c.V0) < 0)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 19u));
                                if (unchecked((int)c.V0) < 0) goto L10;
                            }
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 3u));
                        }
                        c.V1 = 0x1f800000u;
                        c.V1 = unchecked((uint)(short)a.ReadU16(c.V1 + 154u));
                        c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 11u));
                            c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A1 + 19u));
                                c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0u) goto L10;
                            }
                        }
                        // The three depths go to SP+136/+140/+144 and are walked from the last
                        // down. Each has the SP+192 value subtracted; a negative result becomes 0
                        // and one above S5 is clamped to S5. E.g. depth 900 with 100 subtracted
                        // and S5 = 500 gives 500.
                        a.WriteU32(c.T9 + 0u, ZalriVel.Runtime.Gte.Read(17));
                        a.WriteU32(c.T9 + 4u, ZalriVel.Runtime.Gte.Read(18));
                        a.WriteU32(c.T9 + 8u, ZalriVel.Runtime.Gte.Read(19));
                        c.S0 = 0x2u;
                        c.V1 = c.T9 + 8u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1 + 0u);
                            // S7 is reloaded from SP+192 on every pass because it holds other
                            // values between uses.
                            c.S7 = a.ReadU32(c.SP + 192u);
                            c.V0 = c.V0 - c.S7;
                            if (unchecked((int)c.V0) >= 0)
                            {
                                a.WriteU32(c.V1 + 0u, c.V0);
                            }
                            else
                            {
                                a.WriteU32(c.V1 + 0u, c.V0);
                                // The difference is stored and then replaced by zero, and the
                                // clamp to S5 is skipped for a negative value.
                                a.WriteU32(c.V1 + 0u, 0x0u);
                                goto L9;
                            }
                            c.V0 = unchecked((uint)((int)c.S5 < (int)c.V0 ? 1 : 0));
                            if (c.V0 != 0u)
                            {
                                a.WriteU32(c.V1 + 0u, c.S5);
                            }
                        L9:
                            c.S0 = c.S0 - 1u;
                            if (unchecked((int)c.S0) < 0) break;
                            c.V1 = c.V1 - 4u;
                        }
                        c.V1 = c.V1 - 4u;
                        // Each shade is (vertex record +4 word × clamped depth) >> 16, taken
                        // unsigned, so any result of 256 or more, including one from a negative
                        // product, saturates to 0xFF. It is then XORed with the byte at block
                        // +278; e.g. 5680 × 500 >> 16 = 43.
                        c.V1 = a.ReadU32(c.S3 + 4u);
                        c.V0 = a.ReadU32(c.SP + 136u);
                        long _mult10 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                        c.LO = (uint)_mult10;
                        c.HI = (uint)(_mult10 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = c.V1 < 0x100u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.V1 = 0xffu;
                        }
                        c.A3 = a.ReadU8(c.S6 + 278u);
                        c.V0 = a.ReadU32(c.SP + 140u);
                        // SP+152 briefly holds the value before the XOR and is then overwritten.
                        // The three final shades sit at SP+152, +153 and +154.
                        a.WriteU8(c.SP + 152u, (byte)c.V1);
                        c.T1 = (uint)(c.V1 ^ c.A3);
                        a.WriteU8(c.SP + 152u, (byte)c.T1);
                        c.V1 = a.ReadU32(c.T4 + 4u);
                        long _mult11 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                        c.LO = (uint)_mult11;
                        c.HI = (uint)(_mult11 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = c.V1 < 0x100u ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.A2 = (uint)(c.V1 ^ c.A3);
                        }
                        else
                        {
                            c.A2 = (uint)(c.V1 ^ c.A3);
                            c.V1 = 0xffu;
                            c.A2 = (uint)(c.V1 ^ c.A3);
                        }
                        a.WriteU8(c.SP + 153u, (byte)c.A2);
                        c.V1 = a.ReadU32(c.T5 + 4u);
                        c.V0 = a.ReadU32(c.SP + 144u);
                        long _mult12 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                        c.LO = (uint)_mult12;
                        c.HI = (uint)(_mult12 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = c.V1 < 0x100u ? 1u : 0u;
                        if (c.V0 != 0u)
                        {
                            c.V1 = (uint)(c.V1 ^ c.A3);
                        }
                        else
                        {
                            c.V1 = (uint)(c.V1 ^ c.A3);
                            c.V1 = 0xffu;
                            c.V1 = (uint)(c.V1 ^ c.A3);
                        }
                        // A face whose three shades are all zero after the XOR is dropped, and no
                        // packet space is used for it.
                        c.V0 = c.T1 & 0xffu;
                        if (c.V0 != 0u)
                        {
                            a.WriteU8(c.SP + 154u, (byte)c.V1);
                        }
                        else
                        {
                            a.WriteU8(c.SP + 154u, (byte)c.V1);
                            c.V0 = c.A2 & 0xffu;
                            if (c.V0 != 0u)
                            {
                                c.V0 = c.V1 & 0xffu;
                            }
                            else
                            {
                                c.V0 = c.V1 & 0xffu;
                                if (c.V0 == 0u) goto L10;
                            }
                        }
                        // Each shade is ANDed with the three bytes of the selected triplet and
                        // written into that vertex's shade bytes; e.g. shade 0x43 with triplet
                        // 0xFF, 0x0F, 0x00 gives 0x43, 0x03, 0x00.
                        c.V0 = a.ReadU8(c.SP + 152u);
                        c.V1 = a.ReadU8(c.T0 + 0u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 - 3u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 152u);
                        c.V1 = a.ReadU8(c.T0 + 1u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 - 2u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 152u);
                        c.V1 = a.ReadU8(c.T0 + 2u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 - 1u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 153u);
                        c.V1 = a.ReadU8(c.T0 + 0u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 5u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 153u);
                        c.V1 = a.ReadU8(c.T0 + 1u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 6u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 153u);
                        c.V1 = a.ReadU8(c.T0 + 2u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 7u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 154u);
                        c.V1 = a.ReadU8(c.T0 + 0u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 13u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 154u);
                        c.V1 = a.ReadU8(c.T0 + 1u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 14u, (byte)c.V0);
                        c.V0 = a.ReadU8(c.SP + 154u);
                        c.V1 = a.ReadU8(c.T0 + 2u);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU8(c.A1 + 15u, (byte)c.V0);
                        // The packet is pushed onto the head of slot A0 (1 or 2) of the table
                        // whose address is at scratchpad+156. Its link word takes the slot's old
                        // low 24 bits, and the slot's low 24 bits then take the packet address,
                        // each keeping its own top byte. Packets added to a slot later come before
                        // earlier ones.
                        c.V0 = 0x1f800000u;
                        c.V0 = a.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = a.ReadU32(c.T3 + 0u);
                        c.V1 = a.ReadU32(c.A0 + 0u);
                        c.V0 = c.V0 & c.FP;
                        c.V1 = c.V1 & c.S1;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.T3 & c.S1;
                        a.WriteU32(c.T3 + 0u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 0u);
                        // The pointer moves on 28 bytes only for an accepted face. The fixed bytes
                        // 6 (the link word's top byte at packet +3) and 0x32 (packet +7) are
                        // written after the splice, replacing whatever top byte the splice kept.
                        c.T3 = c.T3 + 28u;
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0 + 0u, c.V0);
                        c.V0 = 0x6u;
                        a.WriteU8(c.A1 - 4u, (byte)c.V0);
                        c.V0 = 0x32u;
                        a.WriteU8(c.A1 + 0u, (byte)c.V0);
                        c.A1 = c.A1 + 28u;
                    L10:
                        c.T6 = c.T6 + 16u;
                        c.T7 = c.T7 + 16u;
                        c.V0 = c.S4 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        c.S7 = 0xffffffffu;
                        // The test sign-extends the low 16 bits of S4, so the body runs exactly
                        // count times for any count from 1 to 65535.
                        if (c.V0 == c.S7) break;
                        c.S2 = c.S2 + 4u;
                    }
                    // After the last face, S2 gets the 4-byte step the break skipped, and T2 takes
                    // the packet pointer for the next group.
                    c.S2 = c.S2 + 4u;
                    c.T2 = c.T3;
                    continue;
                // Quad groups follow the triangle path with four indices at +0/+2/+4/+6 of each
                // 20-byte face record and 36-byte packets. Rtpt projects the first, second and
                // fourth indexed vertices and Rtps then the third. The packet's third xy therefore
                // comes from the fourth index, and its fourth xy, at +32, from the third.
                L11:
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 1u;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.S7 = 0xffffffffu;
                    if (c.V0 == c.S7)
                    {
                        c.T3 = c.T2;
                    }
                    else
                    {
                        c.T3 = c.T2;
                        c.T6 = c.T7 + 6u;
                        c.A2 = c.T2 + 7u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = unchecked((uint)a.ReadU16(c.T7 + 0u));
                            c.A1 = a.ReadU32(c.S6 + 20u);
                            c.V1 = unchecked((uint)a.ReadU16(c.T6 - 4u));
                            c.A0 = unchecked((uint)a.ReadU16(c.T6 - 2u));
                            c.V0 = c.V0 << 4;
                            c.S3 = c.A1 + c.V0;
                            c.V1 = c.V1 << 4;
                            c.T4 = c.A1 + c.V1;
                            c.A0 = c.A0 << 4;
                            c.T5 = c.A1 + c.A0;
                            c.A0 = c.S3 + 8u;
                            c.V0 = unchecked((uint)a.ReadU16(c.T6 + 0u));
                            c.V1 = c.T4 + 8u;
                            c.V0 = c.V0 << 4;
                            c.A1 = c.A1 + c.V0;
                            c.V0 = c.A1 + 8u;
                            ZalriVel.Runtime.Gte.Write(0, a.ReadU32(c.A0 + 0u));
                            ZalriVel.Runtime.Gte.Write(1, a.ReadU32(c.A0 + 4u));
                            ZalriVel.Runtime.Gte.Write(2, a.ReadU32(c.V1 + 0u));
                            ZalriVel.Runtime.Gte.Write(3, a.ReadU32(c.V1 + 4u));
                            ZalriVel.Runtime.Gte.Write(4, a.ReadU32(c.V0 + 0u));
                            ZalriVel.Runtime.Gte.Write(5, a.ReadU32(c.V0 + 4u));
                            ZalriVel.Runtime.Gte.Rtpt(12, false);
                            c.V1 = a.ReadU32(c.S2 + 0u);
                            c.V0 = 0x1u;
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 0x2u;
                            }
                            else
                            {
                                c.A0 = 0x2u;
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 268u;
                                goto L12;
                            }
                            c.T0 = c.S6 + 272u;
                        L12:
                            a.WriteU32(c.T3 + 8u, ZalriVel.Runtime.Gte.Read(12));
                            a.WriteU32(c.T3 + 16u, ZalriVel.Runtime.Gte.Read(13));
                            a.WriteU32(c.T3 + 24u, ZalriVel.Runtime.Gte.Read(14));
                            // Rtps pushes one more depth into the GTE depth FIFO, so registers
                            // 16–19 now hold the four depths in packet order. They are copied to
                            // SP+136..+148.
                            c.V0 = c.T5 + 8u;
                            ZalriVel.Runtime.Gte.Write(0, a.ReadU32(c.V0 + 0u));
                            ZalriVel.Runtime.Gte.Write(1, a.ReadU32(c.V0 + 4u));
                            ZalriVel.Runtime.Gte.Rtps(12, false);
                            c.V0 = c.T3 + 32u;
                            a.WriteU32(c.V0 + 0u, ZalriVel.Runtime.Gte.Read(14));
                            a.WriteU32(c.T9 + 0u, ZalriVel.Runtime.Gte.Read(16));
                            a.WriteU32(c.T9 + 4u, ZalriVel.Runtime.Gte.Read(17));
                            a.WriteU32(c.T9 + 8u, ZalriVel.Runtime.Gte.Read(18));
                            a.WriteU32(c.T9 + 12u, ZalriVel.Runtime.Gte.Read(19));
                            // A quad is culled only when all four x, or all four y, lie on the
                            // same outside side of 0 or of the scratchpad bounds at +152/+154.
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 1u));
                            if (unchecked((int)c.V0) < 0)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 9u));
                                if (unchecked((int)c.V0) < 0)
                                {
                                    c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 17u));
                                    if (unchecked((int)c.V0) < 0)
                                    {
                                        c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 25u));
                                        if (unchecked((int)c.V0) < 0) goto L14;
                                    }
                                }
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 1u));
                            }
                            c.V1 = 0x1f800000u;
                            c.V1 = unchecked((uint)(short)a.ReadU16(c.V1 + 152u));
                            c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 9u));
                                c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 17u));
                                    c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 25u));
                                        c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                        if (c.V0 == 0u) goto L14;
                                    }
                                }
                            }
                            c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 3u));
                            if (unchecked((int)c.V0) < 0)
                            {
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 11u));
                                if (unchecked((int)c.V0) < 0)
                                {
                                    c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 19u));
                                    if (unchecked((int)c.V0) < 0)
                                    {
                                        c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 27u));
                                        if (unchecked((int)c.V0) < 0) goto L14;
                                    }
                                }
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 3u));
                            }
                            c.V1 = 0x1f800000u;
                            c.V1 = unchecked((uint)(short)a.ReadU16(c.V1 + 154u));
                            c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                // S0 = 3 is set on both branches so the depth loop below clamps
                                // four values, from SP+148 down to SP+136.
                                c.S0 = 0x3u;
                            }
                            else
                            {
                                c.S0 = 0x3u;
                                c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 11u));
                                c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 19u));
                                    c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = unchecked((uint)(short)a.ReadU16(c.A2 + 27u));
                                        c.V0 = unchecked((int)c.V0) < unchecked((int)c.V1) ? 1u : 0u;
                                        if (c.V0 == 0u) goto L14;
                                    }
                                }
                            }
                            c.V1 = c.T9 + 12u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1 + 0u);
                                c.S7 = a.ReadU32(c.SP + 192u);
                                c.V0 = c.V0 - c.S7;
                                if (unchecked((int)c.V0) >= 0)
                                {
                                    a.WriteU32(c.V1 + 0u, c.V0);
                                }
                                else
                                {
                                    a.WriteU32(c.V1 + 0u, c.V0);
                                    a.WriteU32(c.V1 + 0u, 0x0u);
                                    goto L13;
                                }
                                c.V0 = unchecked((uint)((int)c.S5 < (int)c.V0 ? 1 : 0));
                                if (c.V0 != 0u)
                                {
                                    a.WriteU32(c.V1 + 0u, c.S5);
                                }
                            L13:
                                c.S0 = c.S0 - 1u;
                                if (unchecked((int)c.S0) < 0) break;
                                c.V1 = c.V1 - 4u;
                            }
                            c.V1 = c.V1 - 4u;
                            c.V1 = a.ReadU32(c.S3 + 4u);
                            c.V0 = a.ReadU32(c.SP + 136u);
                            long _mult13 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                            c.LO = (uint)_mult13;
                            c.HI = (uint)(_mult13 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = c.V1 < 0x100u ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.V1 = 0xffu;
                            }
                            c.A3 = a.ReadU8(c.S6 + 278u);
                            c.V0 = a.ReadU32(c.SP + 140u);
                            a.WriteU8(c.SP + 152u, (byte)c.V1);
                            // T2 holds shade 0 here and T1 shade 1. The packet pointer survives in
                            // T3 and T2 is reloaded from it at L15, so nothing in between may use
                            // T2 as the write pointer.
                            c.T2 = (uint)(c.V1 ^ c.A3);
                            a.WriteU8(c.SP + 152u, (byte)c.T2);
                            c.V1 = a.ReadU32(c.T4 + 4u);
                            long _mult14 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                            c.LO = (uint)_mult14;
                            c.HI = (uint)(_mult14 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = c.V1 < 0x100u ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.T1 = (uint)(c.V1 ^ c.A3);
                            }
                            else
                            {
                                c.T1 = (uint)(c.V1 ^ c.A3);
                                c.V1 = 0xffu;
                                c.T1 = (uint)(c.V1 ^ c.A3);
                            }
                            a.WriteU8(c.SP + 153u, (byte)c.T1);
                            // The third shade uses the fourth-index vertex's factor (A1+4) with
                            // the depth at SP+144, and the fourth uses the third-index vertex
                            // (T5+4) with SP+148, matching the swapped projection order.
                            c.V1 = a.ReadU32(c.A1 + 4u);
                            c.V0 = a.ReadU32(c.SP + 144u);
                            long _mult15 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                            c.LO = (uint)_mult15;
                            c.HI = (uint)(_mult15 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = c.V1 < 0x100u ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.A1 = (uint)(c.V1 ^ c.A3);
                            }
                            else
                            {
                                c.A1 = (uint)(c.V1 ^ c.A3);
                                c.V1 = 0xffu;
                                c.A1 = (uint)(c.V1 ^ c.A3);
                            }
                            a.WriteU8(c.SP + 154u, (byte)c.A1);
                            c.V1 = a.ReadU32(c.T5 + 4u);
                            c.V0 = a.ReadU32(c.SP + 148u);
                            long _mult16 = (long)unchecked((int)c.V1) * (long)unchecked((int)c.V0);
                            c.LO = (uint)_mult16;
                            c.HI = (uint)(_mult16 >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = c.V1 < 0x100u ? 1u : 0u;
                            if (c.V0 != 0u)
                            {
                                c.V1 = (uint)(c.V1 ^ c.A3);
                            }
                            else
                            {
                                c.V1 = (uint)(c.V1 ^ c.A3);
                                c.V1 = 0xffu;
                                c.V1 = (uint)(c.V1 ^ c.A3);
                            }
                            // The quad is dropped only when all four shades are zero after the
                            // XOR.
                            c.V0 = c.T2 & 0xffu;
                            if (c.V0 != 0u)
                            {
                                a.WriteU8(c.SP + 155u, (byte)c.V1);
                            }
                            else
                            {
                                a.WriteU8(c.SP + 155u, (byte)c.V1);
                                c.V0 = c.T1 & 0xffu;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.A1 & 0xffu;
                                }
                                else
                                {
                                    c.V0 = c.A1 & 0xffu;
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.V1 & 0xffu;
                                    }
                                    else
                                    {
                                        c.V0 = c.V1 & 0xffu;
                                        if (c.V0 == 0u) goto L14;
                                    }
                                }
                            }
                            // The masked shade bytes go to packet +4..+6, +12..+14, +20..+22 and
                            // +28..+30, that is from A2−3 onward in 8-byte steps.
                            c.V0 = a.ReadU8(c.SP + 152u);
                            c.V1 = a.ReadU8(c.T0 + 0u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 - 3u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 152u);
                            c.V1 = a.ReadU8(c.T0 + 1u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 - 2u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 152u);
                            c.V1 = a.ReadU8(c.T0 + 2u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 - 1u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 153u);
                            c.V1 = a.ReadU8(c.T0 + 0u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 5u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 153u);
                            c.V1 = a.ReadU8(c.T0 + 1u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 6u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 153u);
                            c.V1 = a.ReadU8(c.T0 + 2u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 7u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 154u);
                            c.V1 = a.ReadU8(c.T0 + 0u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 13u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 154u);
                            c.V1 = a.ReadU8(c.T0 + 1u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 14u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 154u);
                            c.V1 = a.ReadU8(c.T0 + 2u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 15u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 155u);
                            c.V1 = a.ReadU8(c.T0 + 0u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 21u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 155u);
                            c.V1 = a.ReadU8(c.T0 + 1u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 22u, (byte)c.V0);
                            c.V0 = a.ReadU8(c.SP + 155u);
                            c.V1 = a.ReadU8(c.T0 + 2u);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU8(c.A2 + 23u, (byte)c.V0);
                            // This is the same head-of-slot splice as for triangles. The pointer
                            // then moves on 36 bytes, and the fixed bytes 8 (link top byte) and
                            // 0x3A (packet +7) are written.
                            c.V0 = 0x1f800000u;
                            c.V0 = a.ReadU32(c.V0 + 156u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = a.ReadU32(c.T3 + 0u);
                            c.V1 = a.ReadU32(c.A0 + 0u);
                            c.V0 = c.V0 & c.FP;
                            c.V1 = c.V1 & c.S1;
                            c.V0 = c.V0 | c.V1;
                            c.V1 = c.T3 & c.S1;
                            a.WriteU32(c.T3 + 0u, c.V0);
                            c.V0 = a.ReadU32(c.A0 + 0u);
                            c.T3 = c.T3 + 36u;
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.A0 + 0u, c.V0);
                            c.V0 = 0x8u;
                            a.WriteU8(c.A2 - 4u, (byte)c.V0);
                            c.V0 = 0x3au;
                            a.WriteU8(c.A2 + 0u, (byte)c.V0);
                            c.A2 = c.A2 + 36u;
                        L14:
                            c.T6 = c.T6 + 20u;
                            c.T7 = c.T7 + 20u;
                            c.V0 = c.S4 - 1u;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = unchecked((uint)((int)c.V0 >> 16));
                            c.S7 = 0xffffffffu;
                            if (c.V0 == c.S7) break;
                            c.S2 = c.S2 + 4u;
                        }
                        c.S2 = c.S2 + 4u;
                    }
                // Triangle, quad and empty groups all pass here, so T2 holds the current packet
                // pointer before the next header is read. The do-while ends once T8, reduced by
                // each group's count, reaches 0.
                L15:
                    c.T2 = c.T3;
                } while (c.T8 != 0u);
            }
            // The final packet pointer is stored back to scratchpad+16. The index at scratchpad+4,
            // times 32, then picks one entry from each of two arrays at 0x800F0000+4084 and +4148.
            // The first is spliced at the head of slot 1 and the second at slot 2, so in those
            // slots they come before every face packet added in this pass.
            c.T0 = 0xff0000u;
            c.T0 = c.T0 | 0xffffu;
            c.A2 = 0x800f0000u;
            c.A2 = c.A2 + 4084u;
            c.A0 = 0x1f800000u;
            c.A0 = a.ReadU32(c.A0 + 4u);
            c.A3 = 0x1f800000u;
            c.A3 = a.ReadU32(c.A3 + 156u);
            c.T1 = 0xff000000u;
            c.At = 0x1f800000u;
            a.WriteU32(c.At + 16u, c.T2);
            c.A0 = c.A0 << 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64u;
            c.A0 = c.A0 + c.A2;
            c.V1 = a.ReadU32(c.A1 + 0u);
            c.V0 = a.ReadU32(c.A3 + 4u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A1 + 0u, c.V1);
            c.V0 = a.ReadU32(c.A3 + 4u);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            a.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 0u);
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.A0 + 0u, c.V1);
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.A3 + 8u, c.V0);
            // The saved registers are restored from SP+200..+236 and the 240-byte frame is
            // released. RA is reloaded but nothing here jumps through it; control returns to the
            // C# caller.
            c.RA = a.ReadU32(c.SP + 236u);
            c.FP = a.ReadU32(c.SP + 232u);
            c.S7 = a.ReadU32(c.SP + 228u);
            c.S6 = a.ReadU32(c.SP + 224u);
            c.S5 = a.ReadU32(c.SP + 220u);
            c.S4 = a.ReadU32(c.SP + 216u);
            c.S3 = a.ReadU32(c.SP + 212u);
            c.S2 = a.ReadU32(c.SP + 208u);
            c.S1 = a.ReadU32(c.SP + 204u);
            c.S0 = a.ReadU32(c.SP + 200u);
            c.SP = c.SP + 240u;
        }
    }
}
