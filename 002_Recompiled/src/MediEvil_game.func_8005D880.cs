/*
 * Returns in V0 the mean of the signed halfword at offset 2 of the 8-byte vertex entries indexed
 * by the record at A0. The indices are its halfwords at offsets 0, 2 and 4, plus offset 6 when bit
 * 0 of the flags at offset 10 is set. The entry table is the word at offset 24 of the structure
 * reached through the global word at 0x800EEE7C and that structure's offset 100.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D880(CpuContext c, IMemory m)

    {
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 - 4484u);
        c.V1 = m.ReadU32(c.V0 + 100u);
        c.V0 = m.ReadU16(c.A0);
        c.V0 = c.V0 << 3;
        c.A3 = m.ReadU32(c.V1 + 24u);
        c.V1 = m.ReadU16(c.A0 + 4u);
        c.A1 = c.A3 + c.V0;
        c.V1 = c.V1 << 3;
        c.V0 = m.ReadU16(c.A0 + 2u);
        c.A2 = (uint)(short)m.ReadU16(c.A1 + 2u);
        // 0x8005D8AC: sll         $v0, $v0, 3
        c.V0 = c.V0 << 3;
        // 0x8005D8AC: addu        $a1, $a3, $v0
        c.A1 = c.A3 + c.V0;
        // 0x8005D8B0: lh          $v0, 0x2($a1)
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 2u);
        c.A1 = c.A3 + c.V1;
        c.V1 = (uint)(short)m.ReadU16(c.A1 + 2u);
        c.A2 = c.A2 + c.V0;
        c.V0 = m.ReadU16(c.A0 + 10u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
            c.A2 = c.A2 + c.V1;
            goto L_8005D8FC;
        }
        c.A2 = c.A2 + c.V1;
        // 0x55555556 is 2^32/3 rounded up. Taking HI and subtracting the sign bit divides by 3
        // toward zero: a sum of 7 gives 2, and -7 gives -3 + 1 = -2.
        c.V0 = 1431633920u;
        c.V0 = c.V0 | 21846u;
        {
            long r = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V0 = (uint)((int)c.A2 >> 31);
        c.T0 = c.HI;
        c.V0 = c.T0 - c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        return;
        L_8005D8FC:
        c.V0 = m.ReadU16(c.A0 + 6u);
        c.V0 = c.V0 << 3;
        c.A1 = c.A3 + c.V0;
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 2u);
        c.A2 = c.A2 + c.V0;
        // The four-vertex path divides by 4 with an arithmetic shift, which rounds down (a sum of
        // -6 gives -2). It keeps only the low 16 bits, sign-extended.
        c.V0 = c.A2 << 14;
        c.V0 = (uint)((int)c.V0 >> 16);
    }
}
