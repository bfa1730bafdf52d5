/*
 * Tests a probe position against the entity reached through the word at GP+1384 and then its +1328
 * word. func_80048DB8 picks its tests from flag bits: squared-distance limits, a dot-product sign,
 * a bounds check on two components after helper calls, and a segment test done by func_800491E4.
 * On success it writes the entity and the squared distance into the object's result block.
 * func_800490B0 is a lighter check, a horizontal radius plus a vertical band, that returns the
 * entity or 0. func_80049150 returns the sign bit of a dot product with three shorts from a global
 * block. func_800491E4 walks a byte-counted list of 16-bit indices into 44-byte records and
 * returns 1 as soon as func_80049824 reports 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    // Function: func_80048DB8
    // Class: MediEvil_game
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048DB8(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // Reserves a 144-byte frame. Slots 112–136 hold saved registers, 16–40 the delta and
        // multipliers, 48 a helper output buffer, 80–88 the target copy and 96–104 the adjusted
        // probe copy.
        c.SP = c.SP - 144u;
        p.WriteU32(c.SP + 120u, c.S2);
        // S2 is the flag word, S3 the object and S1 the probe position (three 32-bit words). A2
        // stays live and is read only by the flag-8 and flag-16 paths.
        c.S2 = c.A0;
        p.WriteU32(c.SP + 124u, c.S3);
        c.S3 = c.A1;
        p.WriteU32(c.SP + 116u, c.S1);
        c.S1 = c.A3;
        p.WriteU32(c.SP + 136u, c.RA);
        p.WriteU32(c.SP + 132u, c.S5);
        p.WriteU32(c.SP + 128u, c.S4);
        p.WriteU32(c.SP + 112u, c.S0);
        // A zero flag argument means the object's own 16-bit flags at +22 are used instead. A
        // nonzero argument replaces them entirely.
        if (c.S2 == 0u)
        {
            c.S2 = p.ReadU16(c.S3 + 22u);
        }
        c.V0 = c.S2 & 256u;
        // Flag 256 copies the probe to SP+96, with Y reduced by the signed 16-bit value at +88 of
        // the record reached through the global block. S1 is then repointed at the copy, so the
        // caller's vector is not modified.
        if (c.V0 != 0u)
        {
            c.V0 = p.ReadU32(c.S1);
            c.V1 = 528482304u;
            c.V1 = p.ReadU32(c.V1 + 164u);
            p.WriteU32(c.SP + 96u, c.V0);
            c.V0 = p.ReadU32(c.V1 + 8u);
            c.V1 = (uint)(short)p.ReadU16(c.V0 + 88u);
            c.V0 = p.ReadU32(c.S1 + 4u);
            c.V0 = c.V0 - c.V1;
            p.WriteU32(c.SP + 100u, c.V0);
            c.V0 = p.ReadU32(c.S1 + 8u);
            c.S1 = c.SP + 96u;
            p.WriteU32(c.SP + 104u, c.V0);
        }
        c.V0 = p.ReadU32(c.GP + 1384u);
        // Clears the success word first, so every early exit leaves it 0. Only the accept path
        // sets it to 1.
        p.WriteU32(c.S3 + 28u, 0u);
        c.S4 = p.ReadU32(c.V0 + 1328u);
        // A negative signed byte at +54 of the target skips all tests and returns 0.
        c.V0 = (uint)(sbyte)p.ReadU8(c.S4 + 54u);
        if ((int)c.V0 < 0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            // Copies the target position to SP+80 with Y reduced by half the signed 16-bit height
            // at [target+8]+88. The <<16 then arithmetic >>17 sign-extends and halves it, so
            // 0xFFF0 (-16) gives -8 and 40 gives 20.
            c.A0 = p.ReadU32(c.S4 + 36u);
            p.WriteU32(c.SP + 80u, c.A0);
            c.V1 = p.ReadU32(c.S4 + 40u);
            p.WriteU32(c.SP + 84u, c.V1);
            c.A1 = p.ReadU32(c.S4 + 44u);
            p.WriteU32(c.SP + 88u, c.A1);
            c.V0 = p.ReadU32(c.S4 + 8u);
            c.V0 = p.ReadU16(c.V0 + 88u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 = c.V1 - c.V0;
            p.WriteU32(c.SP + 84u, c.V1);
            c.V0 = p.ReadU32(c.S1);
            // Stores the delta, target minus probe per axis, at SP+16/20/24. Each square keeps
            // only the low 32 bits taken from LO.
            c.A0 = c.A0 - c.V0;
            {
                var t = (long)(int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)t; c.HI = (uint)(t >> 32);
            }
            p.WriteU32(c.SP + 16u, c.A0);
            c.V0 = p.ReadU32(c.S1 + 4u);
            c.A3 = c.LO;
            c.V1 = c.V1 - c.V0;
            {
                var t = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)t; c.HI = (uint)(t >> 32);
            }
            p.WriteU32(c.SP + 20u, c.V1);
            c.V0 = p.ReadU32(c.S1 + 8u);
            c.A0 = c.LO;
            c.A1 = c.A1 - c.V0;
            {
                var t = (long)(int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)t; c.HI = (uint)(t >> 32);
            }
            c.V0 = c.A3 + c.A0;
            c.V1 = c.LO;
            // S5 is the squared distance, compared as unsigned against the object's thresholds.
            // For example, delta (3,4,12) gives 9+16+144 = 169.
            c.S5 = c.V0 + c.V1;
            c.V0 = c.S2 & 2048u;
            p.WriteU32(c.SP + 24u, c.A1);

            // 0: test flag 32, 1: flag 32 already in V0, 2: line check, 3: reject, 4: accept
            int step;
            bool near = false;
            // Without flag 2048, a squared distance below the near threshold at object+12 goes
            // straight to the segment test with A0 = probe and skips every other check.
            if (c.V0 == 0u)
            {
                c.V0 = p.ReadU32(c.S3 + 12u);
                c.V0 = (uint)(c.S5 < c.V0 ? 1 : 0);
                c.A0 = c.S1;
                near = c.V0 != 0u;
            }
            if (near)
            {
                step = 2;
            }
            else
            {
                // Otherwise the squared distance must be below the range threshold at object+8, or
                // the test rejects.
                c.V0 = p.ReadU32(c.S3 + 8u);
                c.V0 = (uint)(c.S5 < c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S2 & 8u;
                    step = 3;
                }
                else
                {
                    c.V0 = c.S2 & 8u;
                    // Flag 8 decides by the sign of the dot product of the delta with the signed
                    // shorts at A2+4, +10 and +16. A positive sum continues to the flag-32 step;
                    // zero or negative rejects. For example, shorts (1,0,0) with delta x = 5 give
                    // 5, which passes.
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S2 & 16u;
                        c.V1 = (uint)(short)p.ReadU16(c.A2 + 4u);
                        c.V0 = p.ReadU32(c.SP + 16u);
                        {
                            var t = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)t; c.HI = (uint)(t >> 32);
                        }
                        p.WriteU32(c.SP + 32u, c.V1);
                        c.V1 = (uint)(short)p.ReadU16(c.A2 + 10u);
                        c.A1 = c.LO;
                        c.V0 = p.ReadU32(c.SP + 20u);
                        {
                            var t = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)t; c.HI = (uint)(t >> 32);
                        }
                        p.WriteU32(c.SP + 36u, c.V1);
                        c.V1 = (uint)(short)p.ReadU16(c.A2 + 16u);
                        c.A0 = c.LO;
                        c.V0 = p.ReadU32(c.SP + 24u);
                        {
                            var t = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)t; c.HI = (uint)(t >> 32);
                        }
                        c.V0 = c.A1 + c.A0;
                        c.T1 = c.LO;
                        c.V0 = c.V0 + c.T1;
                        p.WriteU32(c.SP + 40u, c.V1);
                        step = (int)c.V0 > 0 ? 0 : 3;
                    }
                    else
                    {
                        c.V0 = c.S2 & 16u;
                        c.A0 = c.A2;
                        // With neither flag 8 nor flag 16, a clear flag 4 accepts at once and a
                        // set flag 4 goes on to the flag-32 step.
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S2 & 4u;
                            step = c.V0 == 0u ? 4 : 0;
                        }
                        else
                        {
                            // Flag 16: func_800A45E8 fills the buffer at SP+48 from A2.
                            // func_800A65F8 is then called with that buffer and with the delta as
                            // both its second and third argument.
                            c.S0 = c.SP + 48u;
                            c.A1 = c.S0;
                            c.RA = 0x80048F90u;
                            func_800A45E8(c, m);
                            c.A0 = c.S0;
                            c.A1 = c.SP + 16u;
                            c.A2 = c.A1;
                            c.RA = 0x80048FA0u;
                            func_800A65F8(c, m);
                            c.V1 = p.ReadU32(c.SP + 24u);
                            c.A0 = c.SP + 16u;
                            // A negative third component of the delta rejects. Otherwise the
                            // signed short at object+20 is added to it, and func_800A4B9C is
                            // called with the delta as both arguments.
                            if ((int)c.V1 < 0)
                            {
                                step = 3;
                            }
                            else
                            {
                                c.V0 = (uint)(short)p.ReadU16(c.S3 + 20u);
                                c.A1 = c.A0;
                                c.V0 = c.V1 + c.V0;
                                p.WriteU32(c.SP + 24u, c.V0);
                                c.RA = 0x80048FC4u;
                                func_800A4B9C(c, m);
                                c.V0 = p.ReadU32(c.SP + 16u);
                                c.A0 = (uint)(short)p.ReadU16(c.S3 + 18u);
                                // Computes the absolute value without a branch: the sign mask m is
                                // 0 or all ones, and the result is x^m - m, so -7 becomes 6 - (-1)
                                // = 7. The first component's absolute value must be strictly below
                                // the signed short at object+18, or the test rejects.
                                c.V1 = (uint)((int)c.V0 >> 31);
                                c.V0 = c.V0 ^ c.V1;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    step = 3;
                                }
                                else
                                {
                                    // The second component's absolute value must be below the
                                    // signed short at object+16. On a pass, V0 already holds S2 &
                                    // 32 when step 1 begins.
                                    c.V0 = p.ReadU32(c.SP + 20u);
                                    c.A0 = (uint)(short)p.ReadU16(c.S3 + 16u);
                                    c.V1 = (uint)((int)c.V0 >> 31);
                                    c.V0 = c.V0 ^ c.V1;
                                    c.V0 = c.V0 - c.V1;
                                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                    bool inside = c.V0 != 0u;
                                    c.V0 = c.S2 & 32u;
                                    step = inside ? 1 : 3;
                                }
                            }
                        }
                    }
                }
            }
            // The steps run in order, so an earlier step falls into later ones; for example, step
            // 0 loads flag 32 and then runs step 1.
            if (step == 0)
            {
                c.V0 = c.S2 & 32u;
                step = 1;
            }
            if (step == 1)
            {
                c.A0 = c.S1;
                // A clear flag 32 accepts; a set flag 32 also requires the segment test.
                step = c.V0 == 0u ? 4 : 2;
            }
            if (step == 2)
            {
                // func_800491E4 gets the probe in A0, set before reaching here, and the target
                // copy at SP+80. A zero result accepts and a nonzero result rejects.
                c.A1 = c.SP + 80u;
                c.A2 = 0u;
                c.RA = 0x80049030u;
                func_800491E4(c, m);
                step = c.V0 == 0u ? 4 : 3;
            }
            // Reject returns 0 and leaves the success word at 0.
            if (step == 3)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V1 = 528482304u;
                c.V1 = p.ReadU32(c.V1 + 164u);
                // The mask 0xFFFFBFFF clears only bit 0x4000, in the word at +72 of the global
                // block and in the word at +40 of the record that the block's +12 word points to.
                c.A1 = 4294950911u;
                c.V0 = p.ReadU32(c.V1 + 72u);
                c.A0 = p.ReadU32(c.V1 + 12u);
                c.V0 = c.V0 & c.A1;
                p.WriteU32(c.V1 + 72u, c.V0);
                c.V0 = p.ReadU32(c.A0 + 40u);
                c.V0 = c.V0 & c.A1;
                p.WriteU32(c.A0 + 40u, c.V0);
                // The result block at object+32 receives the target pointer at +0 and the squared
                // distance at +4. The success word becomes 1, and V0 returns the target pointer.
                c.V0 = p.ReadU32(c.S3 + 32u);
                p.WriteU32(c.V0 + 4u, c.S5);
                c.V1 = p.ReadU32(c.S3 + 32u);
                c.V0 = c.S4;
                p.WriteU32(c.V1 + 0u, c.V0);
                c.V1 = 1u;
                p.WriteU32(c.S3 + 28u, c.V1);
            }
        }
        // Restores the saved registers on every path, including the early returns of 0.
        c.RA = p.ReadU32(c.SP + 136u);
        c.S5 = p.ReadU32(c.SP + 132u);
        c.S4 = p.ReadU32(c.SP + 128u);
        c.S3 = p.ReadU32(c.SP + 124u);
        c.S2 = p.ReadU32(c.SP + 120u);
        c.S1 = p.ReadU32(c.SP + 116u);
        c.S0 = p.ReadU32(c.SP + 112u);
        c.SP = c.SP + 144u;
    }

    // Function: func_800490B0
    // Class: MediEvil_game
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800490B0(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // Returns in V0 the same target entity as func_80048DB8 when it lies near the point at A0,
        // else 0. A1 is the unsigned squared-radius limit.
        c.V0 = p.ReadU32(c.GP + 1384u);
        c.A2 = p.ReadU32(c.V0 + 1328u);
        c.V1 = p.ReadU32(c.A0);
        c.V0 = p.ReadU32(c.A2 + 36u);
        c.V0 = c.V0 - c.V1;
        {
            var t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        c.SP = c.SP - 16u;
        p.WriteU32(c.SP + 0u, c.V0);
        c.V1 = p.ReadU32(c.A2 + 40u);
        c.V0 = p.ReadU32(c.A0 + 4u);
        c.A3 = c.V1 - c.V0;
        p.WriteU32(c.SP + 4u, c.A3);
        c.V0 = p.ReadU32(c.A2 + 44u);
        c.V1 = p.ReadU32(c.A0 + 8u);
        c.T0 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            var t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 8u, c.V0);
        c.V1 = c.LO;
        // Only X and Z are squared and summed, so the limit is horizontal and Y is tested
        // separately. For example, dx 60 and dz 80 give 10000, which passes for A1 = 10000 because
        // only A1 < sum rejects.
        c.V0 = c.T0 + c.V1;
        c.A1 = (uint)(c.A1 < c.V0 ? 1 : 0);
        if (c.A1 != 0u)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            // Vertical band: dy = target Y minus point Y must be at least -19 and strictly below
            // the signed height at [target+8]+88. With a height of 50, dy from -19 to 49 is
            // accepted.
            c.V0 = (uint)((int)c.A3 < -19 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = p.ReadU32(c.A2 + 8u);
                c.V1 = (uint)(short)p.ReadU16(c.V0 + 88u);
                c.V1 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                c.V0 = c.A2;
                if (c.V1 == 0u)
                {
                    c.V0 = 0u;
                }
            }
            else
            {
                c.V0 = 0u;
            }
        }
        c.SP = c.SP + 16u;
    }

    // Function: func_80049150
    // Class: MediEvil_game
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80049150(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // Returns 1 in V0 when the dot product of (A0 - A1) with (-s32, s26, s20) is negative,
        // else 0. Here sN is the signed short at offset N of the block whose pointer sits at
        // 528482304+164.
        c.A3 = p.ReadU32(c.A0);
        c.V0 = p.ReadU32(c.A1);
        c.SP = c.SP - 32u;
        c.A3 = c.A3 - c.V0;
        p.WriteU32(c.SP + 0u, c.A3);
        c.A2 = p.ReadU32(c.A0 + 4u);
        c.V0 = p.ReadU32(c.A1 + 4u);
        c.A2 = c.A2 - c.V0;
        p.WriteU32(c.SP + 4u, c.A2);
        c.A0 = p.ReadU32(c.A0 + 8u);
        c.V0 = p.ReadU32(c.A1 + 8u);
        c.V1 = 528482304u;
        c.V1 = p.ReadU32(c.V1 + 164u);
        c.A0 = c.A0 - c.V0;
        p.WriteU32(c.SP + 8u, c.A0);
        c.V0 = (uint)(short)p.ReadU16(c.V1 + 32u);
        // Negates the first multiplier before use; only the low 32 bits of each product are
        // summed.
        c.V0 = 0u - c.V0;
        {
            var t = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 16u, c.V0);
        c.A3 = c.LO;
        c.V0 = (uint)(short)p.ReadU16(c.V1 + 26u);
        {
            var t = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 20u, c.V0);
        c.A1 = c.LO;
        c.V0 = (uint)(short)p.ReadU16(c.V1 + 20u);
        {
            var t = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 24u, c.V0);
        c.V0 = c.A3 + c.A1;
        c.V1 = c.LO;
        c.V0 = c.V0 + c.V1;
        // A logical shift by 31 keeps only the sign bit of the sum. For example, delta (10,0,0)
        // with s32 = 5 gives -50 and returns 1, while a zero sum returns 0.
        c.V0 = c.V0 >> 31;
        c.SP = c.SP + 32u;
    }

    // Function: func_800491E4
    // Class: MediEvil_game
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800491E4(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // Saves S0–S7, FP and RA. The third argument is parked at SP+96, in the caller's frame,
        // and later handed to func_80049824 as a stack argument.
        c.SP = c.SP - 88u;
        p.WriteU32(c.SP + 52u, c.S1);
        c.S1 = c.A0;
        p.WriteU32(c.SP + 72u, c.S6);
        c.S6 = c.A1;
        p.WriteU32(c.SP + 84u, c.RA);
        p.WriteU32(c.SP + 80u, c.FP);
        p.WriteU32(c.SP + 76u, c.S7);
        p.WriteU32(c.SP + 68u, c.S5);
        p.WriteU32(c.SP + 64u, c.S4);
        p.WriteU32(c.SP + 60u, c.S3);
        p.WriteU32(c.SP + 56u, c.S2);
        p.WriteU32(c.SP + 48u, c.S0);
        p.WriteU32(c.SP + 96u, c.A2);
        // Passes the squared length of end (A1) minus start (A0) to func_8009B1AC, keeping the
        // deltas at SP+32..40. Its result S3 is squared into FP for the per-record filter and is
        // also passed to func_80049824.
        c.V0 = p.ReadU32(c.S6);
        c.V1 = p.ReadU32(c.S1);
        c.V0 = c.V0 - c.V1;
        {
            var t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 32u, c.V0);
        c.V0 = p.ReadU32(c.S6 + 4u);
        c.V1 = p.ReadU32(c.S1 + 4u);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            var t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 36u, c.V0);
        c.V1 = p.ReadU32(c.S1 + 8u);
        c.V0 = p.ReadU32(c.S6 + 8u);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            var t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        p.WriteU32(c.SP + 40u, c.V0);
        c.A0 = c.A1 + c.A0;
        c.V0 = 2148466688u;
        // S0 comes from a fixed global; its +80 word leads to the record array scanned below.
        c.S0 = p.ReadU32(c.V0 - 4484u);
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 0x80049284u;
        func_8009B1AC(c, m);
        // Calls func_8003BA6C with the start's first and third words and 0. A null result returns
        // 0 without scanning.
        c.A2 = 0u;
        c.A0 = p.ReadU32(c.S1);
        c.A1 = p.ReadU32(c.S1 + 8u);
        c.S3 = c.V0;
        c.RA = 0x80049298u;
        func_8003BA6C(c, m);
        c.A0 = c.V0;
        {
            var t = (long)(int)c.S3 * (long)(int)c.S3;
            c.LO = (uint)t; c.HI = (uint)(t >> 32);
        }
        if (c.A0 == 0u)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = p.ReadU32(c.V0 + 164u);
            // The result holds a pointer to 16-bit record indices at +0 and a byte count at +12.
            // Records are 44 bytes each, in the array at [[S0+80]+12].
            c.S2 = p.ReadU32(c.A0);
            c.V1 = p.ReadU32(c.S0 + 80u);
            c.S4 = p.ReadU8(c.A0 + 12u);
            c.V0 = p.ReadU8(c.V0 + 52u);
            c.S7 = p.ReadU32(c.V1 + 12u);
            // Bit 32 of the byte at +52 of the global block narrows the accepted record flags from
            // 3072 (0x800|0x400) to 1024.
            c.V0 = c.V0 & 32u;
            c.FP = c.LO;
            c.S5 = 3072u;
            if (c.V0 != 0u)
            {
                c.S5 = 1024u;
            }
            bool found = false;
            c.S0 = 0u;
            // A zero count skips the loop and returns 0.
            if (c.S4 != 0u)
            {
                while (true)
                {
                    // Interrupts.Poll runs once per entry, before that entry is read.
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU16(c.S2 + 0u);
                    // Multiplies the index by 44 using shifts: ((i*3)<<2 - i)<<2, so index 2 gives
                    // (24-2)*4 = 88.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.A3 = c.S7 + c.V0;
                    c.A0 = p.ReadU16(c.A3 + 32u);
                    c.V0 = 49152u;
                    // A record qualifies only when both 0xC000 bits of its flags at +32 are set,
                    // at least one S5 bit is set and bit 4096 is clear.
                    c.V1 = c.A0 & 49152u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.A0 & c.S5;
                    }
                    else
                    {
                        c.V0 = c.A0 & c.S5;
                        bool selected = c.V0 != 0u;
                        c.V0 = c.A0 & 4096u;
                        if (selected)
                        {
                            c.A0 = c.A3 + 20u;
                            if (c.V0 == 0u)
                            {
                                // Takes the per-axis difference between the record's 16-bit values
                                // at +20, +24 and +28 and the start's 16-bit reads at +0, +4 and
                                // +8, truncated to signed 16 bits before squaring. For example, 5
                                // minus 0xFFFE wraps to 7.
                                c.V1 = p.ReadU16(c.A3 + 20u);
                                c.V0 = p.ReadU16(c.S1 + 0u);
                                c.V1 = c.V1 - c.V0;
                                c.V0 = c.V1 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                {
                                    var t = (long)(int)c.V0 * (long)(int)c.V0;
                                    c.LO = (uint)t; c.HI = (uint)(t >> 32);
                                }
                                p.WriteU16(c.SP + 24u, (ushort)c.V1);
                                c.V1 = p.ReadU16(c.A0 + 4u);
                                c.V0 = p.ReadU16(c.S1 + 4u);
                                c.V1 = c.V1 - c.V0;
                                c.A2 = c.LO;
                                c.V0 = c.V1 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                {
                                    var t = (long)(int)c.V0 * (long)(int)c.V0;
                                    c.LO = (uint)t; c.HI = (uint)(t >> 32);
                                }
                                p.WriteU16(c.SP + 26u, (ushort)c.V1);
                                c.V1 = p.ReadU16(c.A0 + 8u);
                                c.V0 = p.ReadU16(c.S1 + 8u);
                                c.V1 = c.V1 - c.V0;
                                c.A1 = c.LO;
                                c.V0 = c.V1 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                {
                                    var t = (long)(int)c.V0 * (long)(int)c.V0;
                                    c.LO = (uint)t; c.HI = (uint)(t >> 32);
                                }
                                p.WriteU16(c.SP + 28u, (ushort)c.V1);
                                c.V1 = p.ReadU32(c.A3 + 40u);
                                c.V0 = c.A2 + c.A1;
                                c.T1 = c.LO;
                                c.V0 = c.V0 + c.T1;
                                // Squared distance minus FP, minus 100, minus the record word at
                                // +40 must be at most 0 (signed) for func_80049824 to run on this
                                // record.
                                c.V0 = c.V0 - c.FP;
                                c.V0 = c.V0 - 100u;
                                c.V0 = c.V0 - c.V1;
                                c.A0 = c.S1;
                                if ((int)c.V0 <= 0)
                                {
                                    c.A1 = c.S6;
                                    c.T0 = p.ReadU32(c.SP + 96u);
                                    c.A2 = c.S3;
                                    p.WriteU32(c.SP + 16u, c.T0);
                                    c.RA = 0x800493C8u;
                                    // func_80049824 receives start, end, S3 and the saved third
                                    // argument at SP+16. A result of exactly 1 ends the scan with
                                    // V0 = 1; any other result continues.
                                    func_80049824(c, m);
                                    c.V1 = 1u;
                                    if (c.V0 == c.V1)
                                    {
                                        c.V0 = 1u;
                                        found = true;
                                        break;
                                    }
                                    c.V0 = 1u;
                                }
                            }
                        }
                    }
                    // Compares only the counter's low 8 bits with the byte count, so at most 255
                    // entries are visited.
                    c.S0 = c.S0 + 1u;
                    c.V0 = c.S0 & 255u;
                    c.V1 = c.S4 & 255u;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S2 = c.S2 + 2u;
                }
                if (!found)
                {
                    c.S2 = c.S2 + 2u;
                }
            }
            // When no record reports a hit, the method returns 0.
            if (!found)
            {
                c.V0 = 0u;
            }
        }
        c.RA = p.ReadU32(c.SP + 84u);
        c.FP = p.ReadU32(c.SP + 80u);
        c.S7 = p.ReadU32(c.SP + 76u);
        c.S6 = p.ReadU32(c.SP + 72u);
        c.S5 = p.ReadU32(c.SP + 68u);
        c.S4 = p.ReadU32(c.SP + 64u);
        c.S3 = p.ReadU32(c.SP + 60u);
        c.S2 = p.ReadU32(c.SP + 56u);
        c.S1 = p.ReadU32(c.SP + 52u);
        c.S0 = p.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
    }
}
