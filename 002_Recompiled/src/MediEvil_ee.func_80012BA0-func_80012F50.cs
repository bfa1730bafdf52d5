/*
 * Five routines work on one record, reached by reading the word at scratchpad address
 * 0x1F800000+164 and then the word at +144 of that. Each takes the emulated CPU registers in c and
 * memory in m, keeps a MIPS-style stack frame in memory, and passes arguments and results in A0–A3
 * and V0. func_80012BA0 fills four rows of interpolated 16-bit points in a buffer the record
 * points to, and func_80012D68_ee compares two distances along one axis without calling anything.
 * func_80012E28_ee stores call results at record+20 and +24 and sets +32 and +36 to -1, and
 * func_80012F50 later reads those same four fields back and hands them to other calls.
 * func_80012E90_ee runs the tail of func_80012E28_ee inside a frame that function has already
 * built.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable CS0219
#pragma warning disable CS0164
#pragma warning disable CS0162

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
        /// <summary>
        /// Builds four rows of ten 16-bit xyz points, 8 bytes per point and 80 bytes per row, in
        /// the buffer whose address is the record's word at +24. Point 0 is copied from an object,
        /// point 9 comes from func_800A4880 plus offsets, and points 1 to 8 are interpolated
        /// between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012BA0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // The 72-byte frame holds S0–S6 and RA at +40..+68, restored from the same slots
            // before return, while +16..+32 serve as scratch for the end point and the deltas.
            c.SP = c.SP - 72u;
            c.A1 = 3u;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32((c.V0 + 164u));
            c.A2 = 0u;
            a.WriteU32((c.SP + 56u), c.S4);
            c.S4 = c.A2;
            a.WriteU32((c.SP + 64u), c.S6);
            a.WriteU32((c.SP + 68u), c.RA);
            a.WriteU32((c.SP + 60u), c.S5);
            a.WriteU32((c.SP + 52u), c.S3);
            a.WriteU32((c.SP + 48u), c.S2);
            a.WriteU32((c.SP + 44u), c.S1);
            a.WriteU32((c.SP + 40u), c.S0);
            // S5 is the record; func_8003B27C is called with A0 = the base pointer, A1 = 3 and A2
            // = 0, and its result kept in S3 supplies the offsets at +20, +24 and +28 used below.
            c.S5 = a.ReadU32((c.A0 + 144u));
            // S6 = 7281, just under 65536/9, is the step for 16.16 fixed-point interpolation in
            // ninths.
            c.S6 = 7281u;
            c.RA = 2147560420u;
            MediEvil_game.func_8003B27C(c, m);
            c.S3 = c.V0;
            c.S1 = a.ReadU32((c.S5 + 24u));
            c.S2 = c.S5;
            // S1 points at the row's point 0 and S0 at its z halfword (S1+4); S2 walks the pointer
            // array at record+28, one entry per row, and S4 is the row index 0..3.
            c.S0 = (c.S1 + 4u);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S3;
                c.V0 = a.ReadU32((c.S2 + 28u));
                c.A1 = (c.S4 << 3);
                c.V0 = a.ReadU32((c.V0 + 20u));
                c.A1 = (c.A1 + 44u);
                // The 32-bit store writes the x and y halfwords of point 0 at once; z follows at
                // S1+4.
                a.WriteU32(c.S1, c.V0);
                c.V0 = a.ReadU32((c.S2 + 28u));
                c.A1 = (c.S5 + c.A1);
                c.V0 = a.ReadU16((c.V0 + 24u));
                c.A2 = (c.SP + 24u);
                a.WriteU16(c.S0, (ushort)c.V0);
                c.RA = 2147560484u;
                // Called with A0 = S3, A1 = record+44+row*8 and A2 = SP+24, it fills the three
                // words at SP+24..+32 that are then offset by S3's words.
                MediEvil_game.func_800A4880(c, m);
                c.V0 = a.ReadU32((c.SP + 24u));
                c.V1 = a.ReadU32((c.S3 + 20u));
                c.V0 = (c.V0 + c.V1);
                a.WriteU32((c.SP + 24u), c.V0);
                c.V0 = a.ReadU32((c.SP + 28u));
                c.V1 = a.ReadU32((c.S3 + 24u));
                c.V0 = (c.V0 + c.V1);
                a.WriteU32((c.SP + 28u), c.V0);
                c.V0 = a.ReadU32((c.SP + 32u));
                c.V1 = a.ReadU32((c.S3 + 28u));
                c.A0 = a.ReadU16((c.SP + 24u));
                c.V0 = (c.V0 + c.V1);
                a.WriteU32((c.SP + 32u), c.V0);
                // Only the low 16 bits of each sum are kept, written as point 9 at S1+72, +74 and
                // +76.
                a.WriteU16((c.S0 + 68u), (ushort)c.A0);
                c.V0 = a.ReadU16((c.SP + 28u));
                a.WriteU16((c.S0 + 70u), (ushort)c.V0);
                c.V0 = a.ReadU16((c.SP + 32u));
                c.A1 = 7281u;
                a.WriteU16((c.S0 + 72u), (ushort)c.V0);
                c.V1 = a.ReadU16((c.S1 + 0u));
                c.V0 = c.A0;
                c.V0 = (c.V0 - c.V1);
                // End minus start per axis is stored as 16 bits at SP+16, +18 and +20 and
                // sign-extended on reading, so a negative delta stays negative.
                a.WriteU16((c.SP + 16u), (ushort)c.V0);
                c.V0 = a.ReadU16((c.S0 + 70u));
                c.V1 = a.ReadU16((c.S0 - 2u));
                c.A2 = 1u;
                c.V0 = (c.V0 - c.V1);
                a.WriteU16((c.SP + 18u), (ushort)c.V0);
                c.V0 = a.ReadU16((c.S0 + 72u));
                c.V1 = a.ReadU16((c.S0 + 0u));
                c.A0 = (c.S1 + 8u);
                c.V0 = (c.V0 - c.V1);
                a.WriteU16((c.SP + 20u), (ushort)c.V0);
                // A2 counts 1..8 and A1 equals 7281*A2; each pass writes start + ((delta*A1)>>16)
                // per axis into the point at A0. Example: start x 100, end x 190, delta 90: at
                // A2=1, 90*7281 = 655290, shifted gives 9, x = 109; at A2=8, 90*58248 = 5242320,
                // giving 79 and x = 179.
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(int)((short)a.ReadU16((c.SP + 16u)));
                    ulong tmp_0;
                    // With |delta| at most 32768 and A1 at most 58248 the product stays below
                    // 2^31, so LO alone holds it. The arithmetic shift rounds toward minus
                    // infinity: a delta of -90 gives -10 at step 1, not -9.
                    tmp_0 = (ulong)((long)((int)c.V0) * (long)((int)c.A1));
                    c.LO = (uint)(tmp_0 >> 0);
                    c.HI = (uint)(tmp_0 >> 32);
                    c.V0 = a.ReadU16((c.S1 + 0u));
                    c.A3 = c.LO;
                    c.V1 = (uint)(((int)(c.A3)) >> 16);
                    c.V0 = (c.V0 + c.V1);
                    a.WriteU16((c.A0 + 0u), (ushort)c.V0);
                    c.V0 = (uint)(int)((short)a.ReadU16((c.SP + 18u)));
                    ulong tmp_1;
                    tmp_1 = (ulong)((long)((int)c.V0) * (long)((int)c.A1));
                    c.LO = (uint)(tmp_1 >> 0);
                    c.HI = (uint)(tmp_1 >> 32);
                    c.V0 = a.ReadU16((c.S0 - 2u));
                    c.A3 = c.LO;
                    c.V1 = (uint)(((int)(c.A3)) >> 16);
                    c.V0 = (c.V0 + c.V1);
                    a.WriteU16((c.A0 + 2u), (ushort)c.V0);
                    c.V0 = (uint)(int)((short)a.ReadU16((c.SP + 20u)));
                    ulong tmp_2;
                    tmp_2 = (ulong)((long)((int)c.V0) * (long)((int)c.A1));
                    c.LO = (uint)(tmp_2 >> 0);
                    c.HI = (uint)(tmp_2 >> 32);
                    c.A2 = (c.A2 + 1u);
                    c.A1 = (c.A1 + c.S6);
                    c.V0 = a.ReadU16((c.S0 + 0u));
                    c.A3 = c.LO;
                    c.V1 = (uint)(((int)(c.A3)) >> 16);
                    c.V0 = (c.V0 + c.V1);
                    a.WriteU16((c.A0 + 4u), (ushort)c.V0);
                    // The loop ends once A2 reaches 9, after eight points, since point 9 is
                    // already in place.
                    c.V0 = ((c.A2 < 9u) ? 1u : 0u);
                    if (c.V0 == 0) break;
                    c.A0 = (c.A0 + 8u);
                }
                c.A0 = (c.A0 + 8u);
                c.S2 = (c.S2 + 4u);
                c.S4 = (c.S4 + 1u);
                // Advances S0 and S1 to the next 80-byte row; the outer loop stops after row 3.
                c.S0 = (c.S0 + 80u);
                c.V0 = ((c.S4 < 4u) ? 1u : 0u);
                if (c.V0 == 0) break;
                c.S1 = (c.S1 + 80u);
            }
            c.S1 = (c.S1 + 80u);
            c.RA = a.ReadU32((c.SP + 68u));
            c.S6 = a.ReadU32((c.SP + 64u));
            c.S5 = a.ReadU32((c.SP + 60u));
            c.S4 = a.ReadU32((c.SP + 56u));
            c.S3 = a.ReadU32((c.SP + 52u));
            c.S2 = a.ReadU32((c.SP + 48u));
            c.S1 = a.ReadU32((c.SP + 44u));
            c.S0 = a.ReadU32((c.SP + 40u));
            c.SP = c.SP + 72u;
            return;
        }

        /// <summary>
        /// Sets V0 to 1 when the distance on the second halfword axis from the point at (word at
        /// 0x80100000−9412)+1754 to the record's point at +84 is smaller than to its point at +76,
        /// else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012D68_ee(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 8u;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32((c.V0 + 164u));
            c.A2 = a.ReadU32((c.V1 - 9412u));
            c.A1 = a.ReadU32((c.V0 + 144u));
            c.V0 = a.ReadU16((c.A2 + 1754u));
            c.V1 = a.ReadU16((c.A1 + 76u));
            c.A3 = (c.A2 + 1754u);
            c.V0 = (c.V0 - c.V1);
            a.WriteU16((c.SP + 0u), (ushort)c.V0);
            c.V0 = a.ReadU16((c.A3 + 2u));
            c.V1 = a.ReadU16((c.A1 + 78u));
            c.V0 = (c.V0 - c.V1);
            a.WriteU16((c.SP + 2u), (ushort)c.V0);
            c.V0 = a.ReadU16((c.A3 + 4u));
            c.V1 = a.ReadU16((c.A1 + 80u));
            c.V0 = (c.V0 - c.V1);
            a.WriteU16((c.SP + 4u), (ushort)c.V0);
            // A0 gets the record's +78 halfword minus the point's second halfword, both
            // sign-extended.
            c.A0 = (uint)(int)((short)a.ReadU16((c.A1 + 78u)));
            c.V0 = a.ReadU16((c.A2 + 1754u));
            c.V1 = a.ReadU16((c.A1 + 84u));
            c.A2 = (uint)(int)((short)a.ReadU16((c.A3 + 2u)));
            c.V0 = (c.V0 - c.V1);
            c.A0 = (c.A0 - c.A2);
            a.WriteU16((c.SP + 0u), (ushort)c.V0);
            c.V0 = a.ReadU16((c.A3 + 2u));
            c.V1 = a.ReadU16((c.A1 + 86u));
            // Branch-free absolute value: the mask is 0 when non-negative and all ones when
            // negative, and (x ^ mask) - mask negates only negatives; for x = -5, mask -1, -5 ^ -1
            // = 4, 4 - (-1) = 5.
            c.A2 = (uint)(((int)(c.A0)) >> 31);
            c.V0 = (c.V0 - c.V1);
            a.WriteU16((c.SP + 2u), (ushort)c.V0);
            c.V0 = a.ReadU16((c.A3 + 4u));
            c.V1 = a.ReadU16((c.A1 + 88u));
            c.A0 = (c.A0 ^ c.A2);
            c.V0 = (c.V0 - c.V1);
            a.WriteU16((c.SP + 4u), (ushort)c.V0);
            c.V0 = (uint)(int)((short)a.ReadU16((c.A1 + 86u)));
            c.V1 = (uint)(int)((short)a.ReadU16((c.A3 + 2u)));
            c.A0 = (c.A0 - c.A2);
            c.V0 = (c.V0 - c.V1);
            c.V1 = (uint)(((int)(c.V0)) >> 31);
            c.V0 = (c.V0 ^ c.V1);
            c.V0 = (c.V0 - c.V1);
            // Signed compare, so equal distances give 0.
            c.V0 = ((((int)(c.V0)) < ((int)(c.A0))) ? 1u : 0u);
            c.SP = c.SP + 8u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E28_ee(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32((c.SP + 24u), c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32((c.S0 + 164u));
            a.WriteU32((c.SP + 32u), c.RA);
            a.WriteU32((c.SP + 28u), c.S1);
            c.S1 = a.ReadU32((c.V0 + 144u));
            c.RA = 2147561036u;
            // A0 is passed to func_80047FC8 unchanged from the caller.
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 2u;
            c.A2 = a.ReadU32((c.S0 + 164u));
            c.A1 = 11u;
            c.A2 = (c.A2 + 16u);
            c.RA = 2147561056u;
            // Called with A0 = 2, A1 = 11 and A2 = base+16; its result goes to record+20 and to
            // +32 of the object at [[base+112]+4], and that result's +40 word is then set to 600.
            MediEvil_game.func_800B2F7C(c, m);
            c.A0 = a.ReadU32((c.S0 + 164u));
            a.WriteU32((c.S1 + 20u), c.V0);
            c.V1 = a.ReadU32((c.A0 + 112u));
            c.V1 = a.ReadU32((c.V1 + 4u));
            a.WriteU32((c.V1 + 32u), c.V0);
            c.V0 = a.ReadU32((c.A0 + 112u));
            c.V0 = a.ReadU32((c.V0 + 4u));
            c.V1 = a.ReadU32((c.V0 + 32u));
            c.V0 = 600u;
            a.WriteU32((c.V1 + 40u), c.V0);
            c.V0 = a.ReadU32((c.A0 + 12u));
            c.V0 = a.ReadU32((c.V0 + 40u));
            // Bit 512 of the word at +40 of the object at base+12 selects 6 instead of 1 as
            // func_80046D74's first argument; the second is 1.
            c.V0 = (c.V0 & 512u);
            if (c.V0 == 0)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A0 = 6u;
            }
            c.A1 = 1u;
            c.RA = 2147561152u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 18u;
            c.RA = 2147561160u;
            MediEvil_game.func_8005E1DC(c, m);
            // S0 = -1 on both branches and is written to record+32 and +36 at the end, the value
            // func_80012F50 checks before using those slots.
            c.S0 = 4294967295u;
            if (c.V0 != c.S0)
            {
                c.V0 = 528482304u;
            }
            else
            {
                // Runs only when func_8005E1DC(18) returns -1. func_80043434 gets A0 = 17, A1 = 3,
                // A2 = base halfword +36, A3 = base halfword +40 minus 200, and at SP+16 and SP+20
                // the base halfword +44 and 0, the fifth and sixth argument slots of the MIPS
                // convention.
                c.V0 = 528482304u;
                c.V0 = a.ReadU32((c.V0 + 164u));
                c.A0 = 17u;
                c.A2 = a.ReadU16((c.V0 + 36u));
                c.A3 = a.ReadU16((c.V0 + 40u));
                c.V0 = a.ReadU16((c.V0 + 44u));
                c.A1 = 3u;
                a.WriteU32((c.SP + 20u), 0u);
                c.A3 = (c.A3 - 200u);
                // The mask keeps A3 16 bits wide: 150 gives 150 - 200 = -50, stored as 65486.
                c.A3 = (c.A3 & 65535u);
                a.WriteU32((c.SP + 16u), c.V0);
                c.RA = 2147561216u;
                MediEvil_game.func_80043434(c, m);
                c.RA = 2147561224u;
                MediEvil_game.func_800434EC(c, m);
                // func_800434EC's result is kept at record+24, gains bit 0x1000 in its +80 word
                // and bit 0x40 in its +76 word, and is later passed to func_80042A34 by
                // func_80012F50.
                a.WriteU32((c.S1 + 24u), c.V0);
                c.V1 = a.ReadU32((c.V0 + 80u));
                c.V1 = (c.V1 | 4096u);
                a.WriteU32((c.V0 + 80u), c.V1);
                c.V1 = a.ReadU32((c.S1 + 24u));
                c.V0 = a.ReadU32((c.V1 + 76u));
                c.V0 = (c.V0 | 64u);
                a.WriteU32((c.V1 + 76u), c.V0);
            }
            a.WriteU32((c.S1 + 32u), c.S0);
            a.WriteU32((c.S1 + 36u), c.S0);
            c.RA = a.ReadU32((c.SP + 32u));
            c.S1 = a.ReadU32((c.SP + 28u));
            c.S0 = a.ReadU32((c.SP + 24u));
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Repeats func_80012E28_ee from the store of 600 onward without allocating a frame. On
        /// entry V1 must point at the object receiving 600 at +40, A0 must hold the base pointer,
        /// S1 the record, and SP a 40-byte frame with S0, S1 and RA saved at +24, +28 and +32,
        /// since it restores them and pops 40 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_ee(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 600u;
            a.WriteU32((c.V1 + 40u), c.V0);
            c.V0 = a.ReadU32((c.A0 + 12u));
            c.V0 = a.ReadU32((c.V0 + 40u));
            c.V0 = (c.V0 & 512u);
            if (c.V0 == 0)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A0 = 6u;
            }
            c.A1 = 1u;
            c.RA = 2147561152u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 18u;
            c.RA = 2147561160u;
            MediEvil_game.func_8005E1DC(c, m);
            c.S0 = 4294967295u;
            if (c.V0 != c.S0)
            {
                c.V0 = 528482304u;
            }
            else
            {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32((c.V0 + 164u));
                c.A0 = 17u;
                c.A2 = a.ReadU16((c.V0 + 36u));
                c.A3 = a.ReadU16((c.V0 + 40u));
                c.V0 = a.ReadU16((c.V0 + 44u));
                c.A1 = 3u;
                a.WriteU32((c.SP + 20u), 0u);
                c.A3 = (c.A3 - 200u);
                c.A3 = (c.A3 & 65535u);
                a.WriteU32((c.SP + 16u), c.V0);
                c.RA = 2147561216u;
                MediEvil_game.func_80043434(c, m);
                c.RA = 2147561224u;
                MediEvil_game.func_800434EC(c, m);
                a.WriteU32((c.S1 + 24u), c.V0);
                c.V1 = a.ReadU32((c.V0 + 80u));
                c.V1 = (c.V1 | 4096u);
                a.WriteU32((c.V0 + 80u), c.V1);
                c.V1 = a.ReadU32((c.S1 + 24u));
                c.V0 = a.ReadU32((c.V1 + 76u));
                c.V0 = (c.V0 | 64u);
                a.WriteU32((c.V1 + 76u), c.V0);
            }
            a.WriteU32((c.S1 + 32u), c.S0);
            a.WriteU32((c.S1 + 36u), c.S0);
            c.RA = a.ReadU32((c.SP + 32u));
            c.S1 = a.ReadU32((c.SP + 28u));
            c.S0 = a.ReadU32((c.SP + 24u));
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Hands back what func_80012E28_ee stored in the record: the word at +20 always, the one
        /// at +24 under two conditions, and the slots at +32 and +36 when not -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F50(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32((c.V0 + 164u));
            c.SP = c.SP - 32u;
            a.WriteU32((c.SP + 24u), c.RA);
            a.WriteU32((c.SP + 20u), c.S1);
            a.WriteU32((c.SP + 16u), c.S0);
            c.S0 = a.ReadU32((c.V0 + 144u));
            c.A0 = a.ReadU32((c.S0 + 20u));
            c.RA = 2147561340u;
            // A0 is the value func_80012E28_ee stored at record+20.
            MediEvil_game.func_800B3078(c, m);
            c.A0 = 18u;
            c.RA = 2147561348u;
            MediEvil_game.func_8005E1DC(c, m);
            c.V1 = 4294967295u;
            // Same test as in func_80012E28_ee; only if func_8005E1DC(18) returns -1 and the word
            // at 0x80100000−4500 is zero is the pointer at record+24 passed to func_80042A34 with
            // A1 = -3.
            if (c.V0 != c.V1)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32((c.V0 - 4500u));
                if (c.V0 == 0)
                {
                    c.A0 = a.ReadU32((c.S0 + 24u));
                    c.A1 = 4294967293u;
                    c.RA = 2147561388u;
                    MediEvil_game.func_80042A34(c, m);
                }
            }
            c.A0 = a.ReadU32((c.S0 + 32u));
            // Each slot at +32 and +36 that is not -1 goes to func_8006820C with A1 = 1 and is
            // then reset to -1, so a second call finds -1 and skips both.
            c.S1 = 4294967295u;
            if (c.A0 != c.S1)
            {
                c.A1 = 1u;
                c.RA = 2147561412u;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32((c.S0 + 32u), c.S1);
            }
            c.A0 = a.ReadU32((c.S0 + 36u));
            if (c.A0 != c.S1)
            {
                c.A1 = 1u;
                c.RA = 2147561440u;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32((c.S0 + 36u), c.S1);
            }
            c.RA = a.ReadU32((c.SP + 24u));
            c.S1 = a.ReadU32((c.SP + 20u));
            c.S0 = a.ReadU32((c.SP + 16u));
            c.SP = c.SP + 32u;
            return;
        }
    }
}
