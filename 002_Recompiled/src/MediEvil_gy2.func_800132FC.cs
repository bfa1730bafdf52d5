using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        /// <summary>
        /// Blends three 12-bit angles at A0 toward those at A1, where a full turn is 4096. The
        /// factor is A2's low 16 bits: 0 keeps the current value, 0x1000 reaches the target, and
        /// larger factors overshoot it. Results go to A3. A0 and A1 are rewritten in place, and all
        /// three triples are masked to 0..4095 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132FC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            /* lh           $t2, 0x0($a1) */
            c.T2 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 0));
            /* lh           $t1, 0x0($a0) */
            c.T1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 0));
            /* lhu          $t0, 0x0($a1) */
            c.T0 = a.ReadU16((uint)((int)c.A1 + 0));
            /* subu         $v0, $t2, $t1 */
            c.V0 = (uint)((int)c.T2 - (int)c.T1);
            /* sra          $v1, $v0, 31 */
            c.V1 = (uint)((int)c.V0 >> 31);
            /* xor          $v0, $v0, $v1 */
            c.V0 = (uint)((c.V0) ^ (c.V1));
            /* subu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            /* slti         $v0, $v0, 0x801 */
            c.V0 = (uint)(((int)c.V0 < (int)2049) ? 1 : 0);
            /* lhu          $v1, 0x0($a0) */
            c.V1 = a.ReadU16((uint)((int)c.A0 + 0));
            // A gap over 2048 means the direct path is longer than half a turn, so 4096 is added
            // to the smaller value to go the short way round. A gap of exactly 2048 is left alone.
            // One such addition is enough only when both inputs are already in 0..4095.
            if (c.V0 != 0u)
            {
                /* slt          $v0, $t1, $t2 */
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
            }
            else
            {
                /* slt          $v0, $t1, $t2 */
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
                // Here the current value is not below the target, so the target is raised and
                // written back into A1's halfword. Otherwise the current value at A0 is raised.
                if (c.V0 == 0u)
                {
                    /* addiu        $v0, $v1, 0x1000 */
                    c.V0 = (uint)((int)c.V1 + 4096);
                    /* addiu        $v0, $t0, 0x1000 */
                    c.V0 = (uint)((int)c.T0 + 4096);
                    /* sh           $v0, 0x0($a1) */
                    a.WriteU16((uint)((int)c.A1 + 0), (ushort)(c.V0));
                }
                else
                {
                    /* addiu        $v0, $v1, 0x1000 */
                    c.V0 = (uint)((int)c.V1 + 4096);
                    /* sh           $v0, 0x0($a0) */
                    a.WriteU16((uint)((int)c.A0 + 0), (ushort)(c.V0));
                }
            }
            // The blend must read the values as just adjusted, before any masking, or the +4096
            // would be lost and the blend would take the long way round. Example: current 4000,
            // target 100 is raised to 4196, a gap of 196. With factor 0x800, 196 * 2048 >> 12 =
            // 98, giving 4098, which is stored masked as 2.
            c.V0 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 0));
            /* lh           $v1, 0x0($a0) */
            c.V1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 0));
            /* subu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            /* andi         $v1, $a2, 0xffff */
            c.V1 = (uint)(c.A2 & 65535);
            /* mult         $v0, $v1 */
            {
                // With both inputs in 0..4095, the gap after the fix-up is at most 2048. Times a
                // factor of at most 65535, it stays inside 32 bits, so only LO is used. The shift
                // is arithmetic, so a negative step rounds toward minus infinity: -1 * 1 >> 12 is
                // -1.
                long v = (long)((int)c.V0) * (int)c.V1;
                c.LO = (uint)(v);
                c.HI = (uint)(v >> 32);
            }
            /* lhu          $v0, 0x0($a0) */
            c.V0 = a.ReadU16((uint)((int)c.A0 + 0));
            /* mflo         $t3 */
            c.T3 = (uint)(c.LO);
            /* sra          $v1, $t3, 12 */
            c.V1 = (uint)((int)c.T3 >> 12);
            /* addu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            /* sh           $v0, 0x0($a3) */
            a.WriteU16((uint)((int)c.A3 + 0), (ushort)(c.V0));
            /* lhu          $v0, 0x0($a0) */
            c.V0 = a.ReadU16((uint)((int)c.A0 + 0));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x0($a0) */
            a.WriteU16((uint)((int)c.A0 + 0), (ushort)(c.V0));
            /* lhu          $v0, 0x0($a1) */
            c.V0 = a.ReadU16((uint)((int)c.A1 + 0));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x0($a1) */
            a.WriteU16((uint)((int)c.A1 + 0), (ushort)(c.V0));
            /* lhu          $v0, 0x0($a3) */
            c.V0 = a.ReadU16((uint)((int)c.A3 + 0));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x0($a3) */
            a.WriteU16((uint)((int)c.A3 + 0), (ushort)(c.V0));
            /* lh           $t2, 0x2($a1) */
            c.T2 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 2));
            /* lh           $t1, 0x2($a0) */
            c.T1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 2));
            /* lhu          $t0, 0x2($a1) */
            c.T0 = a.ReadU16((uint)((int)c.A1 + 2));
            /* subu         $v0, $t2, $t1 */
            c.V0 = (uint)((int)c.T2 - (int)c.T1);
            /* sra          $v1, $v0, 31 */
            c.V1 = (uint)((int)c.V0 >> 31);
            /* xor          $v0, $v0, $v1 */
            c.V0 = (uint)((c.V0) ^ (c.V1));
            /* subu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            /* slti         $v0, $v0, 0x801 */
            c.V0 = (uint)(((int)c.V0 < (int)2049) ? 1 : 0);
            /* lhu          $v1, 0x2($a0) */
            c.V1 = a.ReadU16((uint)((int)c.A0 + 2));
            // Second component, at +2, by the same rules.
            if (c.V0 != 0u)
            {
                /* slt          $v0, $t1, $t2 */
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
            }
            else
            {
                /* slt          $v0, $t1, $t2 */
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
                // Target raised when the current value is not below it, as for +0.
                if (c.V0 == 0u)
                {
                    /* addiu        $v0, $v1, 0x1000 */
                    c.V0 = (uint)((int)c.V1 + 4096);
                    /* addiu        $v0, $t0, 0x1000 */
                    c.V0 = (uint)((int)c.T0 + 4096);
                    /* sh           $v0, 0x2($a1) */
                    a.WriteU16((uint)((int)c.A1 + 2), (ushort)(c.V0));
                }
                else
                {
                    /* addiu        $v0, $v1, 0x1000 */
                    c.V0 = (uint)((int)c.V1 + 4096);
                    /* sh           $v0, 0x2($a0) */
                    a.WriteU16((uint)((int)c.A0 + 2), (ushort)(c.V0));
                }
            }
            // Blend for +2; masking again follows the output write.
            c.V0 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 2));
            /* lh           $v1, 0x2($a0) */
            c.V1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 2));
            /* subu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            /* andi         $v1, $a2, 0xffff */
            c.V1 = (uint)(c.A2 & 65535);
            /* mult         $v0, $v1 */
            {
                long v = (long)((int)c.V0) * (int)c.V1;
                c.LO = (uint)(v);
                c.HI = (uint)(v >> 32);
            }
            /* lhu          $v0, 0x2($a0) */
            c.V0 = a.ReadU16((uint)((int)c.A0 + 2));
            /* mflo         $t3 */
            c.T3 = (uint)(c.LO);
            /* sra          $v1, $t3, 12 */
            c.V1 = (uint)((int)c.T3 >> 12);
            /* addu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            /* sh           $v0, 0x2($a3) */
            a.WriteU16((uint)((int)c.A3 + 2), (ushort)(c.V0));
            /* lhu          $v0, 0x2($a0) */
            c.V0 = a.ReadU16((uint)((int)c.A0 + 2));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x2($a0) */
            a.WriteU16((uint)((int)c.A0 + 2), (ushort)(c.V0));
            /* lhu          $v0, 0x2($a1) */
            c.V0 = a.ReadU16((uint)((int)c.A1 + 2));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x2($a1) */
            a.WriteU16((uint)((int)c.A1 + 2), (ushort)(c.V0));
            /* lhu          $v0, 0x2($a3) */
            c.V0 = a.ReadU16((uint)((int)c.A3 + 2));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x2($a3) */
            a.WriteU16((uint)((int)c.A3 + 2), (ushort)(c.V0));
            /* lh           $t2, 0x4($a1) */
            c.T2 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 4));
            /* lh           $t1, 0x4($a0) */
            c.T1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 4));
            /* lhu          $t0, 0x4($a1) */
            c.T0 = a.ReadU16((uint)((int)c.A1 + 4));
            /* subu         $v0, $t2, $t1 */
            c.V0 = (uint)((int)c.T2 - (int)c.T1);
            /* sra          $v1, $v0, 31 */
            c.V1 = (uint)((int)c.V0 >> 31);
            /* xor          $v0, $v0, $v1 */
            c.V0 = (uint)((c.V0) ^ (c.V1));
            /* subu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            /* slti         $v0, $v0, 0x801 */
            c.V0 = (uint)(((int)c.V0 < (int)2049) ? 1 : 0);
            /* lhu          $v1, 0x4($a0) */
            c.V1 = a.ReadU16((uint)((int)c.A0 + 4));
            // Third component, at +4.
            if (c.V0 != 0u)
            {
                /* slt          $v0, $t1, $t2 */
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
            }
            else
            {
                /* slt          $v0, $t1, $t2 */
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    /* addiu        $v0, $v1, 0x1000 */
                    c.V0 = (uint)((int)c.V1 + 4096);
                    /* addiu        $v0, $t0, 0x1000 */
                    c.V0 = (uint)((int)c.T0 + 4096);
                    /* sh           $v0, 0x4($a1) */
                    a.WriteU16((uint)((int)c.A1 + 4), (ushort)(c.V0));
                }
                else
                {
                    /* addiu        $v0, $v1, 0x1000 */
                    c.V0 = (uint)((int)c.V1 + 4096);
                    /* sh           $v0, 0x4($a0) */
                    a.WriteU16((uint)((int)c.A0 + 4), (ushort)(c.V0));
                }
            }
            // Last blend. After its masks, all nine halfwords lie in 0..4095, which the next
            // call's single +4096 fix-up relies on.
            c.V0 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 4));
            /* lh           $v1, 0x4($a0) */
            c.V1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 4));
            /* subu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            /* andi         $v1, $a2, 0xffff */
            c.V1 = (uint)(c.A2 & 65535);
            /* mult         $v0, $v1 */
            {
                long v = (long)((int)c.V0) * (int)c.V1;
                c.LO = (uint)(v);
                c.HI = (uint)(v >> 32);
            }
            /* lhu          $v0, 0x4($a0) */
            c.V0 = a.ReadU16((uint)((int)c.A0 + 4));
            /* mflo         $t3 */
            c.T3 = (uint)(c.LO);
            /* sra          $v1, $t3, 12 */
            c.V1 = (uint)((int)c.T3 >> 12);
            /* addu         $v0, $v0, $v1 */
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            /* sh           $v0, 0x4($a3) */
            a.WriteU16((uint)((int)c.A3 + 4), (ushort)(c.V0));
            /* lhu          $v0, 0x4($a0) */
            c.V0 = a.ReadU16((uint)((int)c.A0 + 4));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x4($a0) */
            a.WriteU16((uint)((int)c.A0 + 4), (ushort)(c.V0));
            /* lhu          $v0, 0x4($a1) */
            c.V0 = a.ReadU16((uint)((int)c.A1 + 4));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x4($a1) */
            a.WriteU16((uint)((int)c.A1 + 4), (ushort)(c.V0));
            /* lhu          $v0, 0x4($a3) */
            c.V0 = a.ReadU16((uint)((int)c.A3 + 4));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            /* sh           $v0, 0x4($a3) */
            a.WriteU16((uint)((int)c.A3 + 4), (ushort)(c.V0));
        }
    }
}
