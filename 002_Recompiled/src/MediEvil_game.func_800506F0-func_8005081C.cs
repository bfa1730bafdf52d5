/*
 * Two routines that work on memory through the CpuContext registers and PSMemory. func_800506F0
 * gets a block base from func_800A403C and fills two 32-entry word tables in it from func_800A43B8
 * values folded into fixed ranges. It also stores a func_8009EFC4 result at the end of the block,
 * calls MoveImage_game with two records from a GP-relative table, and returns the base in V0.
 * func_8005081C rewrites the point list of the record in A2: it stores either the target in A1 or
 * a computed point that func_800344A0 and func_80049420 both accept. It returns 1 when it stores a
 * point and 0 when neither computed point passes. Both non-empty functions save the S registers
 * and RA they use in their stack frame and restore them before returning.
 */
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Function at 0x800506F0 (not present in symbols like function_800506F0)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800506F0(CpuContext c, IMemory m)
        {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 40u;
    a.WriteU32(c.SP + 28u, c.S3);
    // A0 is kept in S3 across the calls; its only use is the final test that decides whether
    // offset 12 of the block gets 120.
    c.S3 = c.A0;
    c.A0 = 680u;
    c.A1 = 0u;
    a.WriteU32(c.SP + 32u, c.RA);
    a.WriteU32(c.SP + 24u, c.S2);
    a.WriteU32(c.SP + 20u, c.S1);
    a.WriteU32(c.SP + 16u, c.S0);
    c.RA = 2147813144u;
    func_800A403C(c, m);
        c.A0 = 0u;
    c.A1 = c.A0;
    c.A2 = 1u;
    // V0 from func_800A403C is kept in S2 as the block base. S0 = base+36 starts the first table
    // and is also stored at base+32.
    c.S2 = c.V0;
    c.S0 = c.S2 + 36u;
    c.A3 = c.A0;
    a.WriteU32(c.S2 + 32u, c.S0);
    c.RA = 2147813176u;
    func_8009EFC4(c, m);
        // S0 still equals base+36, so the result lands at base+676, the last word of the 680 bytes
        // passed in A0 above.
        a.WriteU32(c.S0 + 640u, c.V0);
    c.RA = 2147813184u;
    func_8009C094(c, m);
    // S1 counts passes 0..31 while S0 steps 4 bytes; the second table is 128 bytes further on, so
    // the tables fill base+36..163 and base+164..291.
    c.S1 = 0u;
    do
    {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.RA = 2147813196u;
        func_800A43B8(c, m);
        c.V1 = c.V0;
        // Signed remainder by 8 rounded toward zero: negatives get 7 added before the arithmetic
        // shift. For 13 the remainder is 13-8=5; for -13, (-6>>3)=-1 gives -13+8=-5.
        if ((int)c.V1 >= 0)
        {
            c.V0 = (uint)((int)c.V0 >> 3);
        }
        else
        {
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = c.V1 + 7u;
            c.V0 = (uint)((int)c.V0 >> 3);
        }
        c.V0 = c.V0 << 3;
        c.V0 = c.V1 - c.V0;
        // Adding 8 maps the remainder into 1..15: non-negative input gives 8..15 and negative
        // input gives 1..8. For example, 13 stores 13 and -13 stores 3.
        c.V0 = c.V0 + 8u;
        a.WriteU32(c.S0, c.V0);
        c.RA = 2147813236u;
        func_800A43B8(c, m);
        c.V1 = c.V0;
        // Same scheme with 128 (bias 127): the result is 128..255 for non-negative input and
        // 1..128 for negative input; 300 gives 300-256=44, stored as 172.
        if ((int)c.V1 >= 0)
        {
            c.V0 = (uint)((int)c.V0 >> 7);
        }
        else
        {
            c.V0 = (uint)((int)c.V0 >> 7);
            c.V0 = c.V1 + 127u;
            c.V0 = (uint)((int)c.V0 >> 7);
        }
        c.V0 = c.V0 << 7;
        c.V0 = c.V1 - c.V0;
        c.V0 = c.V0 + 128u;
        a.WriteU32(c.S0 + 128u, c.V0);
        c.S1 = c.S1 + 1u;
        // Signed compare; after the 32nd pass the loop exits before S0 advances.
        c.V0 = (uint)((int)c.S1 < 32 ? 1 : 0);
        if (c.V0 == 0u)
        {
            break;
        }
        c.S0 = c.S0 + 4u;
    }
    while (true);
    c.S0 = c.S0 + 4u;
    // The word read here is an index k. Records k and k^1 (0↔1, 2↔3) are 8 bytes each and start 20
    // bytes into the table whose pointer is at GP+1504.
    c.A0 = 528482304u;
    c.A0 = a.ReadU32(c.A0 + 4u);
    c.V1 = a.ReadU32(c.GP + 1504u);
    c.V0 = c.A0 ^ 1u;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + 20u;
    c.V0 = c.V1 + c.V0;
    c.A0 = c.A0 << 3;
    c.A0 = c.A0 + 20u;
    // A0 is record k's address; A1 and A2 are the sign-extended halfwords at offsets 0 and 2 of
    // its partner. With k=0, A0 is table+20 and the partner is read at table+28.
    c.A1 = (uint)(short)a.ReadU16(c.V0);
    c.A2 = (uint)(short)a.ReadU16(c.V0 + 2u);
    c.A0 = c.V1 + c.A0;
    c.RA = 2147813340u;
    MoveImage_game(c, m);
        // DrawSync_game is called with A0 = 0 once MoveImage_game returns.
        c.A0 = 0u;
    c.RA = 2147813348u;
    DrawSync_game(c, m);
    // A zero first argument writes 120 at block offset 12; either way V0 returns the block base.
    if (c.S3 != 0u)
    {
        c.V0 = c.S2;
    }
    else
    {
        c.V0 = c.S2;
        c.V0 = 120u;
        a.WriteU32(c.S2 + 12u, c.V0);
        c.V0 = c.S2;
    }
    c.RA = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Function at 0x80050814 (not present in symbols like function_80050814)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80050814(CpuContext c, IMemory m)
        {
            // Empty function body
        }

        /// <summary>
        /// Function at 0x8005081C (not present in symbols like function_8005081C)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005081C(CpuContext c, IMemory m)
        {
    PSMemory a = (PSMemory)m;
    // Bit 0x800000 of the word at offset 124, reached through two pointer loads, picks the mode.
    // When it is clear the target is stored directly; when it is set, candidates are tested first.
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 152u;
    a.WriteU32(c.SP + 136u, c.S2);
    c.S2 = c.A1;
    a.WriteU32(c.SP + 144u, c.RA);
    a.WriteU32(c.SP + 140u, c.S3);
    a.WriteU32(c.SP + 132u, c.S1);
    a.WriteU32(c.SP + 128u, c.S0);
    c.V0 = a.ReadU32(c.V0 + 8u);
    c.V0 = a.ReadU32(c.V0 + 124u);
    c.V1 = 8388608u;
    c.V0 = c.V0 & c.V1;
    if (c.V0 == 0u)
    {
        c.S0 = c.A2;
    }
    else
    {
        // Record layout: halfword +2 is the point count, +4 is zeroed on every rewrite, bit 0 of
        // +6 is set when a computed point was stored, and the word at +8 points to 8-byte entries
        // holding three halfwords at 0, 2 and 4.
        c.S0 = c.A2;
        c.V0 = a.ReadU16(c.S0 + 6u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
            goto L1;
        }
        c.S1 = 0u;
        // With bit 0 set, the start is the last entry, at base+count*8-8 (count 2 reads base+8).
        // Its halfwords are sign-extended into SP+24, SP+28 and SP+32.
        c.V0 = a.ReadU16(c.S0 + 2u);
        c.V1 = a.ReadU32(c.S0 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 - 8u);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU16(c.S0 + 2u);
        c.V1 = a.ReadU32(c.S0 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 - 6u);
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU16(c.S0 + 2u);
        c.V1 = a.ReadU32(c.S0 + 8u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 - 4u);
        a.WriteU32(c.SP + 32u, c.V0);
        goto L2;
        // Reached when func_80049420 returns 0 for start and target: the target's halfwords at
        // offsets 0, 4 and 8 go into entry S1, S1 is incremented, and bit 0 of +6 is cleared.
        L0: ;
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = c.S1 & 255u;
        c.S1 = c.S1 + 1u;
        c.V1 = c.V1 << 3;
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.A0 = a.ReadU16(c.S2);
        c.V0 = c.V1 + c.V0;
        a.WriteU16(c.V0, (ushort)c.A0);
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.A0 = a.ReadU16(c.S2 + 4u);
        c.V0 = c.V1 + c.V0;
        a.WriteU16(c.V0 + 2u, (ushort)c.A0);
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.A0 = a.ReadU16(c.S2 + 8u);
        c.V1 = c.V1 + c.V0;
        a.WriteU16(c.V1 + 4u, (ushort)c.A0);
        a.WriteU16(c.S0 + 6u, (ushort)0);
        goto L4;
        L1: ;
        // With bit 0 clear, the start point is the three words at A0.
        c.V0 = a.ReadU32(c.A0);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 4u);
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 8u);
        a.WriteU32(c.SP + 32u, c.V0);
        L2: ;
        // S1 is 0 on both paths into here, so execution continues into the loop.
        c.V0 = c.S1 & 255u;
        if (c.V0 != 0u)
        {
            c.V0 = c.S1 & 255u;
            goto L5;
        }
        c.V0 = c.S1 & 255u;
        c.S3 = c.SP + 104u;
        c.A0 = c.SP + 24u;
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // func_80049420 receives the start, the target, the SP+104 buffer and 3; a zero result
            // lets the target be stored directly.
            c.A1 = c.S2;
            c.A2 = c.S3;
            c.A3 = 3u;
            c.RA = 2147813712u;
            func_80049420(c, m);
            c.A2 = c.V0;
            if (c.A2 == 0u)
            {
                c.A0 = c.SP + 24u;
                goto L0;
            }
            c.A0 = c.SP + 24u;
            // Start minus target, per component, goes to SP+40..48 and is passed in A1 to
            // func_80050B80.
            c.V0 = a.ReadU32(c.SP + 24u);
            c.V1 = a.ReadU32(c.S2);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 40u, c.V0);
            c.V0 = a.ReadU32(c.SP + 28u);
            c.V1 = a.ReadU32(c.S2 + 4u);
            c.A1 = c.SP + 40u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 44u, c.V0);
            c.V0 = a.ReadU32(c.SP + 32u);
            c.V1 = a.ReadU32(c.S2 + 8u);
            c.A3 = c.S3;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 48u, c.V0);
            // SP+56 and SP+72 are passed as the fifth and sixth arguments in the stack slots at
            // SP+16 and SP+20; they are read back below as two three-word vectors.
            c.V0 = c.SP + 56u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = c.SP + 72u;
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147813804u;
            func_80050B80(c, m);
            c.A0 = c.SP + 120u;
            c.A1 = 0u;
            c.A2 = 49152u;
            // The first candidate is the SP+104 vector plus the SP+56 vector, stored at SP+88..96.
            // Its low halfwords are packed at SP+120 for func_800344A0, which is called with 0,
            // 49152 and 2048.
            c.V0 = a.ReadU32(c.SP + 104u);
            c.V1 = a.ReadU32(c.SP + 56u);
            c.A3 = a.ReadU32(c.SP + 60u);
            c.T0 = a.ReadU32(c.SP + 64u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 88u, c.V0);
            c.V0 = a.ReadU32(c.SP + 108u);
            c.V1 = a.ReadU32(c.SP + 112u);
            c.V0 = c.V0 + c.A3;
            a.WriteU32(c.SP + 92u, c.V0);
            c.V0 = a.ReadU16(c.SP + 88u);
            c.V1 = c.V1 + c.T0;
            a.WriteU32(c.SP + 96u, c.V1);
            c.V1 = a.ReadU16(c.SP + 92u);
            c.T0 = a.ReadU16(c.SP + 96u);
            c.A3 = 2048u;
            a.WriteU16(c.SP + 120u, (ushort)c.V0);
            a.WriteU16(c.SP + 122u, (ushort)c.V1);
            a.WriteU16(c.SP + 124u, (ushort)c.T0);
            c.RA = 2147813896u;
            func_800344A0(c, m);
            // A nonzero result rejects this candidate. A zero result still requires
            // func_80049420(start, candidate) to return 0 before the candidate is accepted at L3;
            // otherwise the second candidate is tried.
            if (c.V0 != 0u)
            {
                c.A0 = c.SP + 120u;
            }
            else
            {
                c.A0 = c.SP + 120u;
                c.A0 = c.SP + 24u;
                c.A1 = c.SP + 88u;
                c.A2 = 0u;
                c.A3 = 3u;
                c.RA = 2147813924u;
                func_80049420(c, m);
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 120u;
                    goto L3;
                }
                c.A0 = c.SP + 120u;
            }
            c.A1 = 0u;
            c.A2 = 49152u;
            // The second candidate is SP+104 plus SP+72, tested the same way. If it fails too, V0
            // = 0 is returned and the record is left unwritten.
            c.V0 = a.ReadU32(c.SP + 104u);
            c.V1 = a.ReadU32(c.SP + 72u);
            c.A3 = a.ReadU32(c.SP + 76u);
            c.T0 = a.ReadU32(c.SP + 80u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 88u, c.V0);
            c.V0 = a.ReadU32(c.SP + 108u);
            c.V1 = a.ReadU32(c.SP + 112u);
            c.V0 = c.V0 + c.A3;
            a.WriteU32(c.SP + 92u, c.V0);
            c.V0 = a.ReadU16(c.SP + 88u);
            c.V1 = c.V1 + c.T0;
            a.WriteU32(c.SP + 96u, c.V1);
            c.V1 = a.ReadU16(c.SP + 92u);
            c.T0 = a.ReadU16(c.SP + 96u);
            c.A3 = 2048u;
            a.WriteU16(c.SP + 120u, (ushort)c.V0);
            a.WriteU16(c.SP + 122u, (ushort)c.V1);
            a.WriteU16(c.SP + 124u, (ushort)c.T0);
            c.RA = 2147814020u;
            func_800344A0(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L7;
            }
            c.V0 = 0u;
            c.A0 = c.SP + 24u;
            c.A1 = c.SP + 88u;
            c.A2 = 0u;
            c.A3 = 3u;
            c.RA = 2147814048u;
            func_80049420(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L7;
            }
            c.V0 = 0u;
            L3: ;
            // An accepted candidate becomes the new start at SP+24 and is written into entry S1.
            // S1 is then incremented and bit 0 of +6 is set.
            c.V1 = a.ReadU32(c.SP + 92u);
            c.V0 = a.ReadU32(c.SP + 88u);
            c.A0 = a.ReadU32(c.SP + 96u);
            a.WriteU32(c.SP + 28u, c.V1);
            c.V1 = c.S1 & 255u;
            c.V1 = c.V1 << 3;
            a.WriteU32(c.SP + 24u, c.V0);
            a.WriteU32(c.SP + 32u, c.A0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.A0 = a.ReadU16(c.SP + 88u);
            c.V0 = c.V1 + c.V0;
            a.WriteU16(c.V0, (ushort)c.A0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.A0 = a.ReadU16(c.SP + 92u);
            c.V0 = c.V1 + c.V0;
            a.WriteU16(c.V0 + 2u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.A0 = a.ReadU16(c.SP + 96u);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.V1 + 4u, (ushort)c.A0);
            c.V0 = a.ReadU16(c.S0 + 6u);
            c.S1 = c.S1 + 1u;
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.S0 + 6u, (ushort)c.V0);
            // S1 is counted in 8 bits; it starts at 0 and is 1 here, so the loop exits after the
            // first accepted point.
            c.V0 = c.S1 & 255u;
            if (c.V0 != 0u)
            {
                break;
            }
            c.A0 = c.SP + 24u;
        }
        while (true);
        c.A0 = c.SP + 24u;
        L4: ;
        c.V0 = c.S1 & 255u;
        L5: ;
        // The count is stored as the low byte of S1 and +4 is zeroed; one stored point gives count
        // 1.
        a.WriteU16(c.S0 + 2u, (ushort)c.V0);
        a.WriteU16(c.S0 + 4u, (ushort)0);
        goto L6;
    }
    // Mode bit clear: the list becomes just the target with count 1 and +4 zeroed; +6 is left
    // unchanged.
    c.V1 = a.ReadU32(c.S0 + 8u);
    c.V0 = 1u;
    a.WriteU16(c.S0 + 2u, (ushort)c.V0);
    a.WriteU16(c.S0 + 4u, (ushort)0);
    c.V0 = a.ReadU16(c.S2);
    a.WriteU16(c.V1, (ushort)c.V0);
    c.V1 = a.ReadU32(c.S0 + 8u);
    c.V0 = a.ReadU16(c.S2 + 4u);
    a.WriteU16(c.V1 + 2u, (ushort)c.V0);
    c.V1 = a.ReadU32(c.S0 + 8u);
    c.V0 = a.ReadU16(c.S2 + 8u);
    a.WriteU16(c.V1 + 4u, (ushort)c.V0);
    L6: ;
    // Every path that stores a point returns 1; only the rejected-candidate paths skip this and
    // return 0.
    c.V0 = 1u;
    L7: ;
    c.RA = a.ReadU32(c.SP + 144u);
    c.S3 = a.ReadU32(c.SP + 140u);
    c.S2 = a.ReadU32(c.SP + 136u);
    c.S1 = a.ReadU32(c.SP + 132u);
    c.S0 = a.ReadU32(c.SP + 128u);
    c.SP = c.SP + 152u;
        }
    }
}
