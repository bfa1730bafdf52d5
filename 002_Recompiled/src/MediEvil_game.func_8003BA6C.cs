/*
 * Maps the coordinates in A0 and A1 to a cell of the grid record found at word 0x4C of the global
 * pointer at 0x800EEE7C. Each coordinate plus 0x8000 is shifted right by the signed byte at +0xC,
 * and the cell number is x + y × (width byte at +0x8). For example, with shift 10, A0 = 0 and A1 =
 * 0x400, the cell is 32 + 33 × width. The cell's halfword in the array at +0x10 is written to A2
 * when A2 is nonzero. A halfword of −1 returns 0; any other value returns the base at +0x14 plus
 * value × 24.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BA6C(ZalriVel.Runtime.Context.CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.T0 = c.A2;

        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x1184);

        c.A2 = 0x8000;

        c.A3 = mem.ReadU32(c.V0 + 0x4C);
        c.A1 = c.A1 + c.A2;

        c.V1 = (uint)(sbyte)mem.ReadU8(c.A3 + 0xC);

        c.V0 = mem.ReadU8(c.A3 + 0x8);

        c.A1 = (uint)((int)c.A1 >> ((int)c.V1 & 31));

        long product = (long)(int)c.A1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);

        c.A0 = c.A0 + c.A2;

        c.A0 = (uint)((int)c.A0 >> ((int)c.V1 & 31));

        c.V0 = mem.ReadU32(c.A3 + 0x10);

        c.T1 = c.LO;

        c.A0 = c.A0 + c.T1;

        c.A0 = c.A0 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0xFFFFFFFF;
        c.V1 = (uint)(short)mem.ReadU16(c.A0);
        c.A0 = mem.ReadU16(c.A0);
        if (c.V1 == c.V0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A3 + 0x14);
            c.V0 = c.V0 << 3;
            c.V0 = c.V1 + c.V0;
            goto L0_T1;
        }

        c.V0 = 0;

        L0_T1:
        if (c.T0 != 0)
        {
            mem.WriteU16(c.T0, (ushort)c.A0);
        }
    }
}
