/*
 * Moves a point held in fixed-point words toward a target by one step, and then continues in
 * func_80071FB8. The current point is the words at S3, S0-4 and S0. The target is the words at
 * S0+8, +12 and +16 plus an offset entry on the stack selected by S2. The u16 at S0+24 selects how
 * the step size is derived: it is 0 for idle, 1 for accelerating, 2 for a distance divided by a
 * count, and 3 for a capped distance. The step is then clamped to the u16 at S0+28 and saved at
 * S0+32, so that mode 1 can grow it on the next call.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80071D88(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            long prod;

            c.V0 = a.ReadU16(c.S0 + 24u);
            // With the mode at zero, no movement happens and control passes straight to
            // func_80071FB8.
            if (c.V0 == 0u) {
                c.V0 = c.S2 << 4;
                func_80071FB8(c, m);
                return;
            }

            // Each stack entry is 16 bytes, so S2 = 3 selects the entry at SP+88.
            c.V0 = c.S2 << 4;
            c.A1 = c.SP + 40u;
            c.A1 = c.A1 + c.V0;

            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.A1);
            c.A0 = a.ReadU32(c.S3);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A0;
            // The difference is shifted right arithmetically to drop its 16 fraction bits, which
            // keeps the sign, so a difference of 0x00050000 gives 5. The whole part is saved at
            // SP+24/28/32 and squared for the sum passed at the call.
            c.V0 = (uint)((int)c.V0 >> 16);
            prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            a.WriteU32(c.SP + 24u, c.V0);

            c.V0 = a.ReadU32(c.S0 + 12u);
            c.V1 = a.ReadU32(c.A1 + 4u);
            c.A0 = a.ReadU32(c.S0 - 4u);
            c.V0 = c.V0 + c.V1;
            c.A3 = c.LO;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 16);
            prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            a.WriteU32(c.SP + 28u, c.V0);

            c.V1 = a.ReadU32(c.A1 + 8u);
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.A0 = a.ReadU32(c.S0);
            c.V0 = c.V0 + c.V1;
            c.A2 = c.LO;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 16);
            prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            a.WriteU32(c.SP + 32u, c.V0);

            c.A0 = c.A3 + c.A2;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 0x80071E18u;
            // The sum of the three squares goes in A0, and the result comes back in V0 and is kept
            // in S1 as the measure used by every mode below.
            func_8009B1AC(c, m);

            c.A0 = c.SP + 24u;
            c.A1 = c.A0;
            c.S1 = c.V0;
            c.RA = 0x80071E28u;
            // The same pointer is passed in A0 and A1, so func_800A4B9C reads and rewrites the
            // difference vector at SP+24 in place.
            func_800A4B9C(c, m);

            c.V1 = a.ReadU16(c.S0 + 24u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);

                c.V1 = a.ReadU16(c.S0 + 26u);
                c.V0 = c.S1 << 16;
                if (c.V1 != 0u) {
                    // Mode 2 sets the step to S1 in 16.16 form divided by the u16 count at S0+26,
                    // for example S1 = 10 and count 4 gives 0x28000.
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = 65535u;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                // A quotient of 0xFFFF or less is under one whole unit. In that case the point is
                // set exactly onto the target base, the mode is cleared, and the step becomes 0.
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    a.WriteU16(c.S0 + 24u, (ushort)0);
                    a.WriteU32(c.S3, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 12u);
                    c.V1 = a.ReadU32(c.S0 + 16u);
                    c.A0 = 0u;
                    a.WriteU32(c.S0 - 4u, c.V0);
                    a.WriteU32(c.S0, c.V1);
                }
            } else {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                c.A0 = 0u;
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.A0 = a.ReadU32(c.S0 + 32u);
                        // In mode 1, an unset step starts at 65536 (1.0). Otherwise the saved step
                        // is multiplied by (n+1)/n for the count n at S0+26, so 0x30000 with n = 2
                        // becomes 0x48000.
                        if (c.A0 == 0u) {
                            c.A0 = 65536u;
                        } else {
                            c.V0 = a.ReadU16(c.S0 + 26u);
                            c.V1 = c.V0 + 1u;
                            prod = (long)(int)c.A0 * (long)(int)c.V1;
                            c.LO = (uint)prod;
                            c.HI = (uint)(prod >> 32);
                            c.V1 = c.LO;
                            if (c.V0 != 0u) {
                                if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                                }
                            }
                            c.A0 = c.LO;
                        }
                        c.V0 = c.S1 << 16;
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        // Mode 1 ends once the step exceeds the measure in S1.
                        if (c.V0 != 0u) {
                            a.WriteU16(c.S0 + 24u, (ushort)0);
                        }
                    }
                } else {
                    c.V0 = 3u;
                    if (c.V1 == c.V0) {
                        c.V1 = a.ReadU16(c.S0 + 26u);
                        c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                        c.A0 = c.S1;
                        // In mode 3, a measure below the limit at S0+26 clears the mode and leaves
                        // the step as the raw S1. Otherwise the step is the limit in 16.16 form.
                        if (c.V0 != 0u) {
                            a.WriteU16(c.S0 + 24u, (ushort)0);
                        } else {
                            c.A0 = c.V1 << 16;
                        }
                    }
                }
            }

            c.V1 = a.ReadU16(c.S0 + 28u);
            // Only the whole part of the step is compared against the cap at S0+28, so a step of
            // 0x70000 with a cap of 5 becomes 0x50000.
            c.V0 = (uint)((int)c.A0 >> 16);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.V1 << 16;
            }
            a.WriteU32(c.S0 + 32u, c.A0);

            c.V0 = a.ReadU32(c.SP + 24u);
            c.V1 = (uint)((int)c.A0 >> 16);
            // Each component of the processed vector is multiplied by the whole part of the step
            // and shifted left by 4. The results are added to the three words of the current
            // point.
            prod = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A3 = c.LO;
            c.V0 = a.ReadU32(c.SP + 28u);
            prod = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.SP + 32u);
            prod = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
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
            c.V0 = a.ReadU32(c.S0);
            c.V1 = a.ReadU32(c.SP + 32u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0, c.V0);
            func_80071FB8(c, m);
        }
    }
}
