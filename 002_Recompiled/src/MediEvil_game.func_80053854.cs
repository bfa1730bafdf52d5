/*
 * Builds the record in S1 from the records in S2 and S3 and a global block at 2148401152 minus
 * 31000. It puts two addresses and fields from S2 and S3 into that block, and derives three byte
 * fields of S1 from results of func_800A43B8. It then passes the block to func_800A48D0, links the
 * returned object to S1 through offsets 60 and 64, and calls func_8009F530. No frame is allocated
 * here, yet the end restores RA and S0–S4 and pops 40 bytes, so the caller must have saved them
 * and set S1–S4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80053854(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The base minus 31000 is recomputed into S0 and A0 later, so every block offset below
            // (+12 to +43) addresses this one block.
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 31000u;
            c.V1 = 2147811328u;
            c.V1 = c.V1 + 9100u;
            a.WriteU32(c.V0 + 12u, c.V1);
            c.V1 = 2147811328u;
            c.V1 = c.V1 + 31692u;
            a.WriteU32(c.V0 + 16u, c.V1);
            c.RA = 2147825808u;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            // Signed remainder mod 8, truncated toward zero: a negative result gets +7 before the
            // arithmetic shift. Nonnegative results end in 8..15 after the +8, negative ones in
            // 1..8. For example, 13 gives 13-8+8=13, and -3 gives (-3+7)>>3=0, so -3-0+8=5.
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
            c.V0 = c.V0 + 8u;
            a.WriteU8(c.S1 + 5u, (byte)c.V0);
            c.RA = 2147825848u;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            // The same pattern mod 16, plus 2. For example, 37 gives 37-32+2=7 at S1+6.
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 4);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 4);
                c.V0 = c.V1 + 15u;
                c.V0 = (uint)((int)c.V0 >> 4);
            }
            c.V0 = c.V0 << 4;
            c.V0 = c.V1 - c.V0;
            c.V0 = c.V0 + 2u;
            a.WriteU8(c.S1 + 6u, (byte)c.V0);
            c.RA = 2147825888u;
            func_800A43B8(c, m);
            // A third remainder mod 8, plus 8, plus four times the byte at S2+1, truncated to a
            // byte at S1+7. For example, remainder 3 with a byte of 2 gives 3+8+8=19.
            c.A0 = c.V0;
            if ((int)c.A0 >= 0)
            {
                c.A1 = c.A0;
            }
            else
            {
                c.A1 = c.A0;
                c.A1 = c.A0 + 7u;
            }
            c.V1 = a.ReadU8(c.S2 + 1u);
            c.V0 = 46u;
            a.WriteU8(c.S1 + 59u, (byte)c.V0);
            c.V0 = (uint)((int)c.A1 >> 3);
            c.V0 = c.V0 << 3;
            c.V0 = c.A0 - c.V0;
            c.V0 = c.V0 + 8u;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            a.WriteU8(c.S1 + 7u, (byte)c.V0);
            c.V0 = 2148401152u;
            c.V1 = a.ReadU16(c.S2 + 4u);
            c.S0 = c.V0 - 31000u;
            a.WriteU16(c.S0 + 30u, (ushort)c.V1);
            c.RA = 2147825992u;
            func_800A43B8(c, m);
            c.A0 = a.ReadU8(c.S3 + 2u);
            c.V1 = c.A0 >> 3;
            // The divisor is the S3+2 byte shifted right by 3 (0..31). When it is zero the
            // division is skipped and HI keeps its earlier value. For example, byte 40 gives
            // divisor 5, and a result of 23 adds remainder 3, storing 43 at +34.
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.A0 = c.A0 + c.V1;
            a.WriteU16(c.S0 + 34u, (ushort)c.A0);
            c.V0 = a.ReadU8(c.S3 + 1u);
            a.WriteU16(c.S0 + 32u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S3 + 4u);
            a.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = a.ReadU8(c.S2 + 3u);
            // Block +28 takes the S2+3 byte when it is nonzero; otherwise it falls back to the
            // first byte of S3.
            if (c.V0 != 0u)
            {
                c.V0 = a.ReadU8(c.S2 + 3u);
                a.WriteU16(c.S0 + 28u, (ushort)c.V0);
            }
            else
            {
                c.V0 = a.ReadU8(c.S3);
                a.WriteU16(c.S0 + 28u, (ushort)c.V0);
            }
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 2u;
            // Bit 2 of the S1 flag halfword picks A1: the caller's S4 when set, a fixed address
            // when clear.
            if (c.V0 == 0u)
            {
                c.A0 = 2148401152u;
            }
            else
            {
                c.A0 = 2148401152u;
                c.A0 = c.A0 - 31000u;
                c.A1 = c.S4;
                goto L0;
            }
            c.A0 = c.A0 - 31000u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + 14756u;

        L0:
            c.A3 = 2148466688u;
            c.A3 = c.A3 - 9788u;
            c.A2 = 128u;
            c.RA = 2147826148u;
            // The result is stored at S1+60 before func_80053A88 runs, because with bit 2 set that
            // method writes through S1+60.
            func_800A48D0(c, m);
            a.WriteU32(c.S1 + 60u, c.V0);
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u)
            {
                c.A0 = c.S1;
                c.RA = 2147826180u;
                func_80053A88(c, m);
            }
            c.V0 = a.ReadU32(c.S1 + 60u);
            // The returned object's +44 goes to S1+64, and that object's +60 is pointed back at
            // S1. func_80053B1C follows the same +44/+60 link.
            c.A1 = a.ReadU32(c.GP + 1504u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            a.WriteU32(c.S1 + 64u, c.V0);
            a.WriteU32(c.V0 + 60u, c.S1);
            c.A0 = a.ReadU32(c.S1 + 60u);
            c.A2 = 0u;
            c.RA = 2147826216u;
            func_8009F530(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
