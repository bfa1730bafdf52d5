/*
 * Performs a shorter form of the record setup in func_80053854. It skips the three byte fields
 * derived from func_800A43B8 and stores a different address in the global block's +12 slot. The
 * S1+59 byte gets 44 instead of 46. The rest copies S2 and S3 fields into the block, calls
 * func_800A48D0, and links the result to S1 at offsets 60 and 64. The method then unwinds a
 * 40-byte frame it never allocated.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005391C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148401152u;
            c.V1 = 2147811328u;
            c.V1 = c.V1 + 9172u;
            // 2148401152 minus 30988 addresses block +12. Only this slot is written, with an
            // offset of 9172 rather than 9100.
            a.WriteU32(c.V0 - 30988u, c.V1);
            c.V0 = 44u;
            a.WriteU8(c.S1 + 59u, (byte)c.V0);
            c.V0 = 2148401152u;
            c.V1 = a.ReadU16(c.S2 + 4u);
            c.S0 = c.V0 - 31000u;
            a.WriteU16(c.S0 + 30u, (ushort)c.V1);
            c.RA = 2147825992u;
            func_800A43B8(c, m);
            c.A0 = a.ReadU8(c.S3 + 2u);
            c.V1 = c.A0 >> 3;
            // The divisor is the S3+2 byte divided by 8. When it is zero, HI is left untouched.
            // For example, byte 40 gives divisor 5, so a result of 23 adds 3.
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
            // Block +28 falls back to S3's first byte when the S2+3 byte is zero.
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
            // Flag bit 2 chooses the caller's S4 or a fixed address as A1.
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
            func_800A48D0(c, m);
            // Kept at S1+60 before func_80053A88, which may write through it.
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
            // S1+64 gets the new object's +44, whose +60 is set back to S1.
            c.A1 = a.ReadU32(c.GP + 1504u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            a.WriteU32(c.S1 + 64u, c.V0);
            a.WriteU32(c.V0 + 60u, c.S1);
            c.A0 = a.ReadU32(c.S1 + 60u);
            c.A2 = 0u;
            c.RA = 2147826216u;
            func_8009F530(c, m);
            // Restores registers saved by the caller's frame.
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
