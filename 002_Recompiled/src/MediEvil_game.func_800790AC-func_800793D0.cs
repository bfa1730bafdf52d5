/*
 * Projects a 3D point with the GTE, fills a record of start and end values from that projection or
 * from a source block, steps the record's 16.16 accumulators, and builds a row of up to six
 * entries chosen by a bit mask after a short delay. func_800791C4 calls func_800790AC for a screen
 * position and depth, and func_800792E0 then adds one func_8005AF44 result per channel on each
 * call. func_800792E0 needs func_800791C4 to have run first on the same record, because it reads
 * the source pointer and step counter stored there. func_800793D0 calls none of the other three
 * and keeps its state in words addressed off GP. Every method follows the MIPS convention on
 * CpuContext: arguments in A0–A3, result in V0, callee-saved registers spilled to the stack and
 * restored before returning.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Transforms the point whose X, Y and Z are the low halfwords of the three words at A0,
        /// stores the packed screen XY word at A1 and returns the depth in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800790AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 36u, c.S1);
            c.S1 = c.A1;
            // P is the pointer word at 528482304+8. The halfwords at P+180, P+184 and P+188 are
            // negated into the short vector at SP+16..20, which goes to func_800A4880 as A1, with
            // A0 = P+160 and A2 = (pointer word at 528482304+52) + 20.
            c.A0 = 528482304u;
            c.A0 = a.ReadU32((c.A0 + 8u));
            c.A1 = c.SP + 16u;
            a.WriteU32(c.SP + 40u, c.RA);
            c.V0 = a.ReadU16((c.A0 + 180u));
            c.A2 = 528482304u;
            c.A2 = a.ReadU32((c.A2 + 52u));
            c.V0 = 0u - c.V0;
            a.WriteU16(c.SP + 16u, (ushort)(c.V0));
            c.V0 = a.ReadU16((c.A0 + 184u));
            c.A2 = c.A2 + 20u;
            c.V0 = 0u - c.V0;
            a.WriteU16(c.SP + 18u, (ushort)(c.V0));
            c.V0 = a.ReadU16((c.A0 + 188u));
            c.A0 = c.A0 + 160u;
            c.V0 = 0u - c.V0;
            a.WriteU16(c.SP + 20u, (ushort)(c.V0));
            c.RA = 2147979528u;
            MediEvil_game.func_800A4880(c, m);
            // The five matrix words are read from P+160 only after func_800A4880 returns, so they
            // hold whatever that call left there. Control registers 5–7 take the three words at
            // (pointer at 528482304+52)+20.
            c.V0 = 528482304u;
            c.V0 = a.ReadU32((c.V0 + 8u));
            c.V0 = c.V0 + 160u;
            c.T4 = a.ReadU32(c.V0);
            c.T5 = a.ReadU32((c.V0 + 4u));
            Gte.WriteControl(0, c.T4, 2147979552u);
            Gte.WriteControl(1, c.T5, 2147979556u);
            c.T4 = a.ReadU32((c.V0 + 8u));
            c.T5 = a.ReadU32((c.V0 + 12u));
            c.T6 = a.ReadU32((c.V0 + 16u));
            Gte.WriteControl(2, c.T4, 2147979572u);
            Gte.WriteControl(3, c.T5, 2147979576u);
            Gte.WriteControl(4, c.T6, 2147979580u);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32((c.V1 + 52u));
            c.T4 = a.ReadU32((c.V1 + 20u));
            c.T5 = a.ReadU32((c.V1 + 24u));
            Gte.WriteControl(5, c.T4, 2147979604u);
            c.T6 = a.ReadU32((c.V1 + 28u));
            Gte.WriteControl(6, c.T5, 2147979612u);
            Gte.WriteControl(7, c.T6, 2147979616u);
            // The stack vector at SP+16 is reused for the input point, overwriting the negated
            // vector once the call has consumed it. Only the low 16 bits of each input word are
            // kept.
            c.V0 = a.ReadU16((c.S0));
            a.WriteU16(c.SP + 16u, (ushort)(c.V0));
            c.V0 = a.ReadU16((c.S0 + 4u));
            a.WriteU16(c.SP + 18u, (ushort)(c.V0));
            c.V0 = a.ReadU16((c.S0 + 8u));
            a.WriteU16(c.SP + 20u, (ushort)(c.V0));
            c.V0 = c.SP + 16u;
            uint b = a.ReadU32((c.V0));
            Gte.Write(0, b);
            uint e = a.ReadU32((c.V0 + 4u));
            Gte.Write(1, e);
            // After Rtps, data register 14 holds the projected screen pair, written as one word to
            // A1. Register 19 holds the depth, which is passed back through SP+24 into V0.
            Gte.Rtps(12, false);
            uint n = Gte.Read(14);
            a.WriteU32((c.S1), n);
            c.V0 = c.SP + 24u;
            uint p = Gte.Read(19);
            a.WriteU32((c.V0), p);
            c.V0 = a.ReadU32(c.SP + 24u);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }
        
        /// <summary>
        /// Fills the record at A0 from the source block at A1. When a source position word is zero,
        /// that point is projected from the vector at A2 instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800791C4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            a.WriteU32(c.SP + 24u, c.RA);
            // The source pointer is kept at record+12 because func_800792E0 reads its per-channel
            // data from there.
            a.WriteU32((c.S0 + 12u), c.S1);
            c.V1 = a.ReadU32((c.S1 + 4u));
            c.A0 = c.A2;
            // A zero word at source+4 means the start point is projected into record+0 and the
            // start value is derived from depth. Otherwise the start point is source+4 and the
            // start value is source+18.
            if (c.V1 == 0u)
            {
                c.A1 = c.S0;
                c.RA = 2147979768u;
                MediEvil_game.func_800790AC(c, m);
                // Depth maps to 4096 - 4*(depth-1000), clamped below at 0 but not above. Depth
                // 1200 gives 3296, 2024 gives 0, 2100 gives -304 and is stored as 0, and 800 gives
                // 4896.
                c.V0 = c.V0 - 1000u;
                c.V0 = c.V0 << 2;
                c.V1 = 4096u;
                c.V1 = c.V1 - c.V0;
                if ((int)c.V1 >= 0)
                {
                    a.WriteU16((c.S0 + 8u), (ushort)(c.V1));
                }
                else
                {
                    a.WriteU16((c.S0 + 8u), (ushort)(0u));
                }
                // On this branch the end point and end value are copied from source+8 and
                // source+20.
                c.V0 = a.ReadU32((c.S1 + 8u));
                a.WriteU32((c.S0 + 4u), c.V0);
                c.V0 = a.ReadU16((c.S1 + 20u));
                a.WriteU16((c.S0 + 10u), (ushort)(c.V0));
            }
            else
            {
                // A1 points at record+4, so a projection on this branch fills the end point rather
                // than the start.
                c.V0 = a.ReadU32((c.S1 + 8u));
                c.A1 = c.S0 + 4u;
                if (c.V0 == 0u)
                {
                    a.WriteU32((c.S0), c.V1);
                    c.V0 = a.ReadU16((c.S1 + 18u));
                    a.WriteU16((c.S0 + 8u), (ushort)(c.V0));
                    c.RA = 2147979848u;
                    MediEvil_game.func_800790AC(c, m);
                    c.V0 = c.V0 - 1000u;
                    c.V0 = c.V0 << 2;
                    c.V1 = 4096u;
                    c.V1 = c.V1 - c.V0;
                    if ((int)c.V1 >= 0)
                    {
                        a.WriteU16((c.S0 + 10u), (ushort)(c.V1));
                    }
                    else
                    {
                        a.WriteU16((c.S0 + 10u), (ushort)(0u));
                    }
                }
                else
                {
                    // With both source words nonzero, all four fields are copied and nothing is
                    // projected.
                    a.WriteU32((c.S0), c.V1);
                    c.V0 = a.ReadU32((c.S1 + 8u));
                    a.WriteU32((c.S0 + 4u), c.V0);
                    c.V0 = a.ReadU16((c.S1 + 18u));
                    a.WriteU16((c.S0 + 8u), (ushort)(c.V0));
                    c.V0 = a.ReadU16((c.S1 + 20u));
                    a.WriteU16((c.S0 + 10u), (ushort)(c.V0));
                }
            }
            // All paths end here. Start X, start Y and start value become 16.16 values by shifting
            // the sign-extended halfword left 16 (-5 becomes 0xFFFB0000). The fourth accumulator
            // starts from source+12, and the step counter at record+18 is reset to 0.
            c.V0 = (uint)(short)a.ReadU16((c.S0));
            c.V1 = (uint)(short)a.ReadU16((c.S0 + 8u));
            c.V0 = c.V0 << 16;
            a.WriteU32((c.S0 + 20u), c.V0);
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 2u));
            c.V1 = c.V1 << 16;
            a.WriteU32((c.S0 + 28u), c.V1);
            c.V0 = c.V0 << 16;
            a.WriteU32((c.S0 + 24u), c.V0);
            c.V0 = (uint)(short)a.ReadU16((c.S1 + 12u));
            a.WriteU16((c.S0 + 18u), (ushort)(0u));
            c.V0 = c.V0 << 16;
            a.WriteU32((c.S0 + 32u), c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }
        
        /// <summary>
        /// Advances the record at A0 by one step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800792E0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            // Each of the four channels calls func_8005AF44 with A0 = a signed byte from
            // source+0..3, A1 = end minus start, A2 = the step count at source+16 and A3 = the
            // current counter. V0 is added to the matching accumulator at record+20, +24, +28 or
            // +32.
            c.S0 = a.ReadU32((c.S1 + 12u));
            c.A3 = (uint)(short)a.ReadU16((c.S1 + 18u));
            c.V0 = (uint)(short)a.ReadU16((c.S1 + 4u));
            c.A1 = (uint)(short)a.ReadU16((c.S1));
            c.A0 = (uint)(sbyte)a.ReadU8((c.S0));
            c.A2 = (uint)(short)a.ReadU16((c.S0 + 16u));
            // For example, start X 10 and end X 74 give A1 = 64 for the X channel.
            c.A1 = c.V0 - c.A1;
            c.RA = 2147980052u;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32((c.S1 + 20u));
            c.A3 = (uint)(short)a.ReadU16((c.S1 + 18u));
            c.A1 = (uint)(short)a.ReadU16((c.S1 + 2u));
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.S1 + 20u), c.V1);
            c.A0 = (uint)(sbyte)a.ReadU8((c.S0 + 1u));
            c.V0 = (uint)(short)a.ReadU16((c.S1 + 6u));
            c.A2 = (uint)(short)a.ReadU16((c.S0 + 16u));
            c.A1 = c.V0 - c.A1;
            c.RA = 2147980092u;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32((c.S1 + 24u));
            c.A3 = (uint)(short)a.ReadU16((c.S1 + 18u));
            c.A1 = (uint)(short)a.ReadU16((c.S1 + 8u));
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.S1 + 24u), c.V1);
            c.A0 = (uint)(sbyte)a.ReadU8((c.S0 + 2u));
            c.V0 = (uint)(short)a.ReadU16((c.S1 + 10u));
            c.A2 = (uint)(short)a.ReadU16((c.S0 + 16u));
            c.A1 = c.V0 - c.A1;
            c.RA = 2147980132u;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32((c.S1 + 28u));
            c.A3 = (uint)(short)a.ReadU16((c.S1 + 18u));
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.S1 + 28u), c.V1);
            // The fourth channel's span comes from the source itself (halfword +14 minus +12),
            // matching the start value func_800791C4 put in record+32.
            c.A0 = (uint)(sbyte)a.ReadU8((c.S0 + 3u));
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 14u));
            c.A1 = (uint)(short)a.ReadU16((c.S0 + 12u));
            c.A2 = (uint)(short)a.ReadU16((c.S0 + 16u));
            c.A1 = c.V0 - c.A1;
            c.RA = 2147980172u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = a.ReadU32((c.S1 + 32u));
            c.V1 = a.ReadU16((c.S1 + 18u));
            c.A0 = c.A0 + c.V0;
            // The counter is incremented and then compared sign-extended with the step count. With
            // a count of 3, the steps run with counters 0, 1 and 2. After the third step the
            // counter reaches 3 and is set to 0xFFFF, which reads back as -1.
            c.V1 = c.V1 + 1u;
            a.WriteU16((c.S1 + 18u), (ushort)(c.V1));
            c.V1 = c.V1 << 16;
            a.WriteU32((c.S1 + 32u), c.A0);
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 16u));
            c.V1 = (uint)((int)c.V1 >> 16);
            if (c.V1 == c.V0)
            {
                // V0 ends as 0xFFFFFFFF on both branches, so the return value does not signal
                // whether the last step was reached.
                c.V0 = 4294967295u;
                a.WriteU16((c.S1 + 18u), (ushort)(c.V0));
            }
            else
            {
                c.V0 = 4294967295u;
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800793D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // GP+1860 keeps the last mask seen at GP+1536. When the mask changes, the new mask is
            // stored there and the delay counter at GP+1864 is reloaded with 4.
            c.V1 = a.ReadU32((c.GP + 1536u));
            c.V0 = a.ReadU32((c.GP + 1860u));
            c.SP = c.SP - 160u;
            a.WriteU32(c.SP + 156u, c.RA);
            a.WriteU32(c.SP + 152u, c.FP);
            a.WriteU32(c.SP + 148u, c.S7);
            a.WriteU32(c.SP + 144u, c.S6);
            a.WriteU32(c.SP + 140u, c.S5);
            a.WriteU32(c.SP + 136u, c.S4);
            a.WriteU32(c.SP + 132u, c.S3);
            a.WriteU32(c.SP + 128u, c.S2);
            a.WriteU32(c.SP + 124u, c.S1);
            a.WriteU32(c.SP + 120u, c.S0);
            if (c.V1 != c.V0)
            {
                c.V0 = 4u;
                a.WriteU32((c.GP + 1860u), c.V1);
                a.WriteU16((c.GP + 1864u), (ushort)(c.V0));
            }
            // The counter is read as signed. A positive value is decremented, and zero or a
            // negative value is stored as 0. Counting the call that saw the change, the list is
            // built on the fourth call (4→3, 2, 1, 0) and on every later call while the mask stays
            // the same.
            c.V0 = (uint)(short)a.ReadU16((c.GP + 1864u));
            c.V1 = a.ReadU16((c.GP + 1864u));
            if ((int)c.V0 > 0)
            {
                c.V0 = c.V1 - 1u;
            }
            else
            {
                c.V0 = 0u;
            }
            c.V1 = a.ReadU32((c.GP + 1536u));
            a.WriteU16((c.GP + 1864u), (ushort)(c.V0));
            c.V0 = c.V0 << 16;
            // Nothing further happens while the mask is zero or the delay has not run out.
            if (c.V1 != 0u)
            {
                c.S1 = 0u;
                if (c.V0 == 0u)
                {
                    c.S3 = c.S1;
                    c.A1 = 1u;
                    c.A0 = c.V1;
                    c.V1 = c.SP + 16u;
                    // Bits 0–5 are scanned from low to high, and each set bit's index is appended
                    // as a halfword to the list at SP+16, with S3 as the count. Mask 0b101001
                    // gives the list 0, 3, 5 and a count of 3.
                    c.V0 = c.A1 << ((int)(c.S1 & 0x1F));
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = c.A0 & c.V0;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.S3;
                            c.S3 = c.S3 + 1u;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 15);
                            c.V0 = c.V1 + c.V0;
                            a.WriteU16((c.V0), (ushort)(c.S1));
                        }
                        c.S1 = c.S1 + 1u;
                        c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V0 = c.A1 << ((int)(c.S1 & 0x1F));
                    }
                    c.V0 = c.A1 << ((int)(c.S1 & 0x1F));
                    c.A0 = 2148335616u;
                    c.A1 = c.S3 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    // The slot width is 512/(count+1). The count is at most 6, so the divisor is
                    // between 1 and 7. A count of 3 gives 128, with slot centres at 128, 256 and
                    // 384.
                    c.V0 = c.A1 + 1u;
                    c.V1 = 512u;
                    if (c.V0 != 0u)
                    {
                        if (c.V1 == 2147483648u && c.V0 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)(c.V0));
                            c.HI = (uint)((int)c.V1 % (int)(c.V0));
                        }
                    }
                    c.V1 = c.LO;
                    // Builds the block at SP+88 that is passed to func_800788E0. Its fields are:
                    // +88 an address (also held in S6, whose word at +4 goes to func_80078460),
                    // +92 = 0x00FFFFFF, +96 = 0, +100 the per-entry X, +102 = 218, +104 = 0, and
                    // +108 the word from GP+1504.
                    c.V0 = 16711680u;
                    c.V0 = c.V0 | 65535u;
                    c.A2 = c.A0 - 6916u;
                    c.A0 = a.ReadU32((c.GP + 1504u));
                    c.S1 = 0u;
                    a.WriteU32(c.SP + 92u, c.V0);
                    c.V0 = 218u;
                    a.WriteU32(c.SP + 88u, c.A2);
                    a.WriteU32(c.SP + 96u, 0u);
                    a.WriteU16(c.SP + 104u, (ushort)(0u));
                    a.WriteU16(c.SP + 102u, (ushort)(c.V0));
                    a.WriteU32(c.SP + 108u, c.A0);
                    c.S5 = c.V1;
                    if ((int)c.A1 > 0)
                    {
                        // SP+24 is a byte buffer, and SP+112 holds a write cursor into it, passed
                        // by address to func_800234EC. FP and S7 are the bases of two word tables,
                        // both indexed by bit index times 4.
                        c.S2 = c.SP + 24u;
                        c.S4 = c.SP + 112u;
                        c.V0 = 2148401152u;
                        c.FP = c.V0 - 9784u;
                        c.V0 = 2148466688u;
                        c.S7 = c.V0 - 3120u;
                        c.S6 = c.A2;
                        c.V0 = c.S1 << 1;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = c.SP + c.V0;
                            c.S0 = (uint)(short)a.ReadU16((c.V0 + 16u));
                            c.A0 = c.S4;
                            c.S0 = c.S0 << 2;
                            c.V0 = c.S0 + c.FP;
                            c.A1 = a.ReadU32((c.V0));
                            c.A2 = 0u;
                            // The cursor is reset to the buffer start before the first call.
                            // Before the second call, which uses the S7 table entry, the cursor is
                            // stepped back one byte.
                            a.WriteU32(c.SP + 112u, c.S2);
                            c.RA = 2147980572u;
                            MediEvil_game.func_800234EC(c, m);
                            c.A0 = c.S4;
                            c.A2 = 0u;
                            c.S0 = c.S0 + c.S7;
                            c.V0 = a.ReadU32(c.SP + 112u);
                            c.A1 = a.ReadU32((c.S0));
                            c.V0 = c.V0 - 1u;
                            a.WriteU32(c.SP + 112u, c.V0);
                            c.RA = 2147980604u;
                            MediEvil_game.func_800234EC(c, m);
                            c.A0 = c.S2;
                            c.A1 = a.ReadU32((c.S6 + 4u));
                            c.A2 = 0u;
                            c.RA = 2147980620u;
                            // func_80078460 receives the buffer and the word at S6+4. Half of its
                            // V0 is subtracted from the slot centre and 4 is added, so a centre of
                            // 128 with V0 = 60 gives X = 102.
                            MediEvil_game.func_80078460(c, m);
                            c.V1 = c.S5 << 16;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.A0 = c.S1 + 1u;
                            long b = (long)(int)c.V1 * (long)(int)c.A0;
                            c.LO = (uint)b;
                            c.HI = (uint)(b >> 32);
                            c.S1 = c.A0;
                            c.A0 = c.S4;
                            c.A2 = 0u;
                            c.A1 = 528482304u;
                            c.A1 = a.ReadU32((c.A1 + 16u));
                            c.V0 = (uint)((int)c.V0 >> 1);
                            // After that measurement, the cursor is reset to the buffer start and
                            // func_800234EC runs with the word at 528482304+16. func_800788E0 then
                            // gets the block at SP+88, the buffer and 127.
                            a.WriteU32(c.SP + 112u, c.S2);
                            c.A3 = c.LO;
                            c.V0 = c.A3 - c.V0;
                            c.V0 = c.V0 + 4u;
                            a.WriteU16(c.SP + 100u, (ushort)(c.V0));
                            c.RA = 2147980684u;
                            MediEvil_game.func_800234EC(c, m);
                            c.A0 = c.SP + 88u;
                            c.A1 = c.S2;
                            c.A2 = 127u;
                            c.RA = 2147980700u;
                            MediEvil_game.func_800788E0(c, m);
                            c.V0 = c.S3 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // The loop stops once the advanced index reaches the entry count.
                            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.V0 = c.S1 << 1;
                        }
                        c.V0 = c.S1 << 1;
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 156u);
            c.FP = a.ReadU32(c.SP + 152u);
            c.S7 = a.ReadU32(c.SP + 148u);
            c.S6 = a.ReadU32(c.SP + 144u);
            c.S5 = a.ReadU32(c.SP + 140u);
            c.S4 = a.ReadU32(c.SP + 136u);
            c.S3 = a.ReadU32(c.SP + 132u);
            c.S2 = a.ReadU32(c.SP + 128u);
            c.S1 = a.ReadU32(c.SP + 124u);
            c.S0 = a.ReadU32(c.SP + 120u);
            c.SP = c.SP + 160u;
            return;
        }
        
    }
}
