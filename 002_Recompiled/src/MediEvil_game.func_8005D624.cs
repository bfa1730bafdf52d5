/*
 * Interpolates the signed halfword at offset 2 for the point at A0, using the three vertex
 * pointers that func_8005D35C writes at scratchpad 0x1F8000A8, +4 and +8. It finds the vertex
 * farthest from the point in the plane of offsets 0 and 4. It then extends a line from that vertex
 * through the point until it meets the opposite edge, and interpolates the offset-2 value at that
 * crossing in 8.8 fixed point. func_8009B1AC is applied to two squared planar distances from the
 * far vertex, one to the crossing and one to the point, and the ratio of the results scales the
 * offset-2 change. The result is returned in V0 as a sign-extended 16-bit value.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D624(CpuContext c, IMemory m)

    {
        // 0x8005D624: addiu       $sp, $sp, -0x40
        c.SP = c.SP - 64u;
        // 0x8005D628: addu        $t5, $zero, $a0
        c.T5 = c.A0;
        // 0x8005D62C: sw          $s0, 0x30($sp)
        m.WriteU32(c.SP + 48u, c.S0);
        // 0x8005D630: addu        $s0, $zero, $zero
        c.S0 = 0u;
        // 0x8005D634: addu        $t1, $zero, $s0
        c.T1 = c.S0;
        // 0x8005D638: addiu       $a1, $zero, 0x2
        c.A1 = 2u;
        // T0 starts at the last pointer slot (+8) and steps back to +0 while A1 counts 2, 1, 0, so
        // A1 is always the index of the slot being read.
        c.V0 = 528482304u;
        c.V0 = c.V0 + 168u;
        // 0x8005D644: addiu       $t0, $v0, 0x8
        c.T0 = c.V0 + 8u;
        // 0x8005D648: sw          $ra, 0x38($sp)
        m.WriteU32(c.SP + 56u, c.RA);
        // 0x8005D64C: sw          $s1, 0x34($sp)
        m.WriteU32(c.SP + 52u, c.S1);
        // 0x8005D650: lh          $t3, 0x0($t5)
        c.T3 = (uint)(short)m.ReadU16(c.T5);
        // 0x8005D654: lh          $t2, 0x4($t5)
        c.T2 = (uint)(short)m.ReadU16(c.T5 + 4u);
L_LOOP_8005D658:
        Interrupts.Poll(c, m);
        // 0x8005D658: lw          $v1, 0x0($t0)
        c.V1 = m.ReadU32(c.T0);
        // 0x8005D65C: lh          $v0, 0x0($v1)
        c.V0 = (uint)(short)m.ReadU16(c.V1);
        // 0x8005D660: subu        $a2, $t3, $v0
        c.A2 = c.T3 - c.V0;
        // 0x8005D664: mult        $a2, $a2
        {
            long r = (long)(int)c.A2 * (long)(int)c.A2;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        // 0x8005D668: lh          $v0, 0x4($v1)
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 4u);
        // 0x8005D66C: mflo        $a0
        c.A0 = c.LO;
        // 0x8005D670: subu        $a3, $t2, $v0
        c.A3 = c.T2 - c.V0;
        // 0x8005D674: mult        $a3, $a3
        {
            long r = (long)(int)c.A3 * (long)(int)c.A3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        // 0x8005D678: mflo        $v1
        c.V1 = c.LO;
        // 0x8005D67C: addu        $v1, $a0, $v1
        c.V1 = c.A0 + c.V1;
        // 0x8005D680: sltu        $v0, $s0, $v1
        c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
        // The comparison is unsigned and strict, so on a tie the higher slot index, visited first,
        // keeps the maximum. If every squared distance is 0, both T1 and S0 stay 0.
        if (c.V0 != 0u) {
            c.S0 = c.V1;
            c.T1 = c.A1;
        }
        // 0x8005D694: addiu       $a1, $a1, -0x1
        c.A1 = c.A1 - 1u;
        // 0x8005D698: bgez        $a1, L_8005D658
        if ((int)c.A1 >= 0) {
            // 0x8005D69C: addiu       $t0, $t0, -0x4
            c.T0 = c.T0 - 4u;
            goto L_LOOP_8005D658;
        }
        // 0x8005D69C: addiu       $t0, $t0, -0x4
        c.T0 = c.T0 - 4u;
        // S1 becomes the farthest vertex, and T1 and T0 the other two in slot order: index 0 gives
        // edge 1→2, index 1 gives 0→2, and index 2 gives 0→1.
        if (c.T1 == 0u) {
            c.V0 = 1u;
            c.V0 = 528482304u;
            c.S1 = m.ReadU32(c.V0 + 168u);
            c.V0 = c.V0 + 168u;
            c.T1 = m.ReadU32(c.V0 + 4u);
            c.T0 = m.ReadU32(c.V0 + 8u);
            goto L_8005D6D8;
        }
        c.V0 = 1u;
        if (c.T1 == c.V0) {
            c.V0 = 528482304u;
            c.V1 = c.V0 + 168u;
            c.S1 = m.ReadU32(c.V1 + 4u);
            c.T1 = m.ReadU32(c.V0 + 168u);
            c.T0 = m.ReadU32(c.V1 + 8u);
            goto L_8005D6D8;
        }
        c.V0 = 528482304u;
        c.V1 = c.V0 + 168u;
        c.S1 = m.ReadU32(c.V1 + 8u);
        c.T1 = m.ReadU32(c.V0 + 168u);
        c.T0 = m.ReadU32(c.V1 + 4u);
        L_8005D6D8:
        c.A1 = (uint)(short)m.ReadU16(c.T1 + 4u);
        c.A0 = (uint)(short)m.ReadU16(c.S1 + 4u);
        c.V1 = (uint)(short)m.ReadU16(c.T5);
        c.V0 = (uint)(short)m.ReadU16(c.S1);
        c.A2 = c.A1 - c.A0;
        c.A3 = c.V1 - c.V0;
        {
            long r = (long)(int)c.A2 * (long)(int)c.A3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A2 = (uint)(short)m.ReadU16(c.T1);
        c.V1 = (uint)(short)m.ReadU16(c.T5 + 4u);
        c.T4 = c.LO;
        c.V0 = c.A2 - c.V0;
        c.V1 = c.V1 - c.A0;
        {
            long r = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V0 = (uint)(short)m.ReadU16(c.T0);
        c.T2 = c.LO;
        c.A0 = c.V0 - c.A2;
        {
            long r = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V0 = (uint)(short)m.ReadU16(c.T0 + 4u);
        c.V1 = c.LO;
        c.T3 = c.V0 - c.A1;
        {
            long r = (long)(int)c.T3 * (long)(int)c.A3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A3 = c.LO;
        // This is the denominator for where the edge T1→T0 crosses the line from S1 through the
        // point, and T4 - T2 is the matching numerator.
        c.V0 = c.V1 - c.A3;
        // A zero denominator means the edge and the line are parallel, or the point coincides with
        // S1 in the plane. Either way, S1's offset-2 value is returned unchanged.
        if (c.V0 == 0u) {
            c.A1 = c.T4 - c.T2;
            goto L_8005D7C4;
        }
        c.A1 = c.T4 - c.T2;
        c.V1 = c.A1 << 8;
        if (c.V0 != 0u) {
            // int.MinValue / -1 would throw in C#, so that case sets LO to int.MinValue and HI to
            // 0 instead.
            if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                // t is the crossing's position along T1→T0 in 8.8 fixed point. For example,
                // numerator 50 over denominator 100 gives (50<<8)/100 = 128, which is half the
                // edge; with T1 at 0 and T0 at 10, the crossing lands at 0 + (128*10>>8) = 5.
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        c.V1 = c.LO;
        {
            long r = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A1 = c.LO;
        c.A0 = (uint)((int)c.A1 >> 8);
        // The crossing's coordinates for offsets 0, 2 and 4 are stored at SP+16, +20 and +24. Each
        // one is T1's value plus (t times the edge delta) >> 8.
        c.A0 = c.A2 + c.A0;
        m.WriteU32(c.SP + 16u, c.A0);
        c.A1 = (uint)(short)m.ReadU16(c.T1 + 2u);
        c.V0 = (uint)(short)m.ReadU16(c.T0 + 2u);
        c.V0 = c.V0 - c.A1;
        {
            long r = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.A3 = c.LO;
        {
            long r = (long)(int)c.V1 * (long)(int)c.T3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V0 = (uint)((int)c.A3 >> 8);
        c.A1 = c.A1 + c.V0;
        m.WriteU32(c.SP + 20u, c.A1);
        c.V1 = (uint)(short)m.ReadU16(c.T1 + 4u);
        c.A2 = c.LO;
        c.V0 = (uint)((int)c.A2 >> 8);
        c.V1 = c.V1 + c.V0;
        m.WriteU32(c.SP + 24u, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.S1);
        c.A0 = c.A0 - c.V0;
        {
            long r = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        // SP+32, +36 and +40 hold the crossing minus S1 for offsets 0, 2 and 4. Only +36 is read
        // back, for the final blend.
        m.WriteU32(c.SP + 32u, c.A0);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 2u);
        c.A1 = c.A1 - c.V0;
        m.WriteU32(c.SP + 36u, c.A1);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 4u);
        c.A2 = c.LO;
        c.V1 = c.V1 - c.V0;
        {
            long r = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        m.WriteU32(c.SP + 40u, c.V1);
        c.A1 = c.LO;
        // The first call gets the squared planar distance from S1 to the crossing, and its result
        // moves to S0. The second call gets S0's earlier value, the squared distance from the
        // point to S1 that the loop found.
        c.A0 = c.A2 + c.A1;
        c.RA = 0x8005D820u;
        func_8009B1AC(c, m);
        c.A0 = c.S0;
        c.S0 = c.V0;
        c.RA = 0x8005D82Cu;
        func_8009B1AC(c, m);
        // A zero first result would be a divisor, so in that case S1's offset-2 value is returned
        // instead.
        if (c.S0 != 0u) {
            c.V0 = c.V0 << 8;
            goto L_8005D7CC;
        }
        c.V0 = c.V0 << 8;
        L_8005D7C4:
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 2u);
        goto L_8005D7E4;
        L_8005D7CC:
        if (c.S0 != 0u) {
            if (c.V0 == 2147483648u && c.S0 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                // The ratio is second result / first result in 8.8 fixed point, e.g. (64<<8)/128 =
                // 128. The return value is S1's offset-2 value plus (ratio times the +36 delta) >>
                // 8, cut to 16 bits and sign-extended.
                c.LO = (uint)((int)c.V0 / (int)c.S0);
                c.HI = (uint)((int)c.V0 % (int)c.S0);
            }
        }
        c.V0 = c.LO;
        c.V1 = m.ReadU32(c.SP + 36u);
        {
            long r = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V0 = m.ReadU16(c.S1 + 2u);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 8);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        L_8005D7E4:
        c.RA = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP = c.SP + 64u;
        return;
    }
}
