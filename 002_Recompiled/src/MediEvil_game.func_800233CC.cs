/*
 * Prepares a data block at A1 by turning its stored offsets into addresses and counting its used
 * cells, and records A1 at field +108 of the object whose pointer is at base-4484. The header's
 * byte 0 times byte 1 gives the number of 16-bit cells at the address from +8. Cells not equal to
 * 0xFFFF are counted into the halfword at +6. That count then sizes a table of 8-byte records at
 * the address from +12, whose second words are rebased by A1. It always returns V0 = 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800233CC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688U;
        c.V0 = a.ReadU32(c.V0 - 4484);
        a.WriteU32(c.V0 + 108U, c.A1);
        c.V1 = a.ReadU8(c.A1);
        c.V0 = a.ReadU8(c.A1 + 1U);
        // The product of two bytes is at most 65025, so only LO is used; for example, 4 by 3 gives
        // 12 cells.
        long hilo = ((long)(int)c.V1) * ((long)(int)c.V0);
        c.LO = (uint)(hilo >> 0);
        c.HI = (uint)(hilo >> 32);
        c.A0 = 0U;
        a.WriteU16(c.A1 + 6U, 0);
        c.V0 = a.ReadU32(c.A1 + 8U);
        c.V1 = a.ReadU32(c.A1 + 12U);
        // Offsets are rebased in place by adding A1, so running this twice on the same block would
        // add the base again.
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        a.WriteU32(c.A1 + 8U, c.V0);
        c.A2 = c.LO;
        if (c.A2 != 0)
        {
            a.WriteU32(c.A1 + 12U, c.V1);
            c.A3 = 65535U;
            c.V1 = c.V0;

            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.V1);
                // 0xFFFF marks an unused cell; with 12 cells of which 5 are 0xFFFF, the halfword
                // at +6 ends at 7.
                if (c.V0 != c.A3)
                {
                    c.V0 = a.ReadU16(c.A1 + 6U);
                    c.V0 = c.V0 + 1U;
                    a.WriteU16(c.A1 + 6U, (ushort)c.V0);
                }

                c.A0 = c.A0 + 1U;
                c.V0 = c.A0 < c.A2 ? 1U : 0U;
                if (c.V0 == 0)
                {
                    break;
                }

                c.V1 = c.V1 + 2U;
            }

            c.V1 = c.V1 + 2U;
        }
        else
        {
            a.WriteU32(c.A1 + 12U, c.V1);
        }

        c.V0 = a.ReadU16(c.A1 + 6U);
        c.V1 = a.ReadU32(c.A1 + 12U);
        if (c.V0 != 0)
        {
            c.A0 = 0U;
            // Starting at +4 with stride 8 rebases only the second word of each record; the first
            // word of each record is left alone.
            c.V1 = c.V1 + 4U;

            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1);
                c.A0 = c.A0 + 1U;
                c.V0 = c.V0 + c.A1;
                a.WriteU32(c.V1, c.V0);
                c.V0 = a.ReadU16(c.A1 + 6U);
                // The count is reread from +6 on every pass, and a zero count skips this loop.
                c.V0 = c.A0 < c.V0 ? 1U : 0U;
                if (c.V0 == 0)
                {
                    break;
                }

                c.V1 = c.V1 + 8U;
            }

            c.V1 = c.V1 + 8U;
        }
        else
        {
            c.A0 = 0U;
        }

        c.V0 = 1U;
    }
}
