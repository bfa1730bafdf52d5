/*
 * Blends two triples of 16-bit values that live on a 4096-step circle and writes the per-component
 * results to A3. A0 holds the start triple, A1 the end triple, and the low 16 bits of A2 are a
 * fixed-point factor in which 4096 means 1.0. For offsets 2 and 4, one side is first raised by
 * 4096 when the two values differ by more than 2048, so the blend takes the shorter way round. The
 * result is then start plus (end minus start) times the factor, shifted right by 12. Afterwards
 * start, end and result are all masked back into 0..4095.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_gy2(CpuContext c, IMemory m)
        {
            // Offset 0 gets only the wrap step here: the value passed in V0 is masked to 12 bits
            // and stored at A1+0, and the value at A3+0 is masked in place.
            PSMemory a = (PSMemory)m;
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A1 + 0), (ushort)(c.V0));
            c.V0 = a.ReadU16((uint)((int)c.A3 + 0));
            /* andi         $v0, $v0, 0xfff */
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A3 + 0), (ushort)(c.V0));
            // The signed copies drive the comparisons, with T2 as end and T1 as start. The
            // unsigned T0 is the value that gets 4096 added.
            c.T2 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 2));
            c.T1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 2));
            c.T0 = a.ReadU16((uint)((int)c.A1 + 2));
            c.V0 = (uint)((int)c.T2 - (int)c.T1);
            // This is a branch-free absolute value. V1 is all ones when the difference is
            // negative, and the xor followed by the subtract negates it.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.V0 = (uint)((c.V0) ^ (c.V1));
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            // Differences of up to 2048 are blended directly; only larger gaps are adjusted.
            c.V0 = (uint)(((int)c.V0 < (int)2049) ? 1 : 0);
            c.V1 = a.ReadU16((uint)((int)c.A0 + 2));
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
                // The smaller side is raised by 4096. If start >= end, the end at A1 is raised;
                // otherwise the start at A0 is. For example, start 4000 and end 100 give an end of
                // 4196.
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)((int)c.V1 + 4096);
                    c.V0 = (uint)((int)c.T0 + 4096);
                    a.WriteU16((uint)((int)c.A1 + 2), (ushort)(c.V0));
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 + 4096);
                    a.WriteU16((uint)((int)c.A0 + 2), (ushort)(c.V0));
                }
            }
            c.V0 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 2));
            c.V1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 2));
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            c.V1 = (uint)(c.A2 & 65535);
            {
                // Only the low 32 bits of the product are used.
                long v = (long)((int)c.V0) * (int)c.V1;
                c.LO = (uint)(v);
                c.HI = (uint)(v >> 32);
            }
            c.V0 = a.ReadU16((uint)((int)c.A0 + 2));
            c.T3 = (uint)(c.LO);
            // Continuing the example with a factor of 2048 (one half): (4196 - 4000) * 2048 >> 12
            // = 98, so 4098 is stored. The mask below turns that into 2.
            c.V1 = (uint)((int)c.T3 >> 12);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU16((uint)((int)c.A3 + 2), (ushort)(c.V0));
            // Masking to 12 bits wraps any value raised by 4096 back into 0..4095. This changes
            // the inputs at A0 and A1 in memory, not just the result.
            c.V0 = a.ReadU16((uint)((int)c.A0 + 2));
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A0 + 2), (ushort)(c.V0));
            c.V0 = a.ReadU16((uint)((int)c.A1 + 2));
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A1 + 2), (ushort)(c.V0));
            c.V0 = a.ReadU16((uint)((int)c.A3 + 2));
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A3 + 2), (ushort)(c.V0));
            // Offset 4 repeats the same compare, raise, blend and wrap steps.
            c.T2 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 4));
            c.T1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 4));
            c.T0 = a.ReadU16((uint)((int)c.A1 + 4));
            c.V0 = (uint)((int)c.T2 - (int)c.T1);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.V0 = (uint)((c.V0) ^ (c.V1));
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            c.V0 = (uint)(((int)c.V0 < (int)2049) ? 1 : 0);
            c.V1 = a.ReadU16((uint)((int)c.A0 + 4));
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)c.T1 < (int)c.T2) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)((int)c.V1 + 4096);
                    c.V0 = (uint)((int)c.T0 + 4096);
                    a.WriteU16((uint)((int)c.A1 + 4), (ushort)(c.V0));
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 + 4096);
                    a.WriteU16((uint)((int)c.A0 + 4), (ushort)(c.V0));
                }
            }
            c.V0 = (uint)(short)a.ReadU16((uint)((int)c.A1 + 4));
            c.V1 = (uint)(short)a.ReadU16((uint)((int)c.A0 + 4));
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            c.V1 = (uint)(c.A2 & 65535);
            {
                long v = (long)((int)c.V0) * (int)c.V1;
                c.LO = (uint)(v);
                c.HI = (uint)(v >> 32);
            }
            c.V0 = a.ReadU16((uint)((int)c.A0 + 4));
            c.T3 = (uint)(c.LO);
            c.V1 = (uint)((int)c.T3 >> 12);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            a.WriteU16((uint)((int)c.A3 + 4), (ushort)(c.V0));
            c.V0 = a.ReadU16((uint)((int)c.A0 + 4));
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A0 + 4), (ushort)(c.V0));
            c.V0 = a.ReadU16((uint)((int)c.A1 + 4));
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A1 + 4), (ushort)(c.V0));
            c.V0 = a.ReadU16((uint)((int)c.A3 + 4));
            c.V0 = (uint)((c.V0) & 0xFFFu);
            a.WriteU16((uint)((int)c.A3 + 4), (ushort)(c.V0));
        }
    }
}
