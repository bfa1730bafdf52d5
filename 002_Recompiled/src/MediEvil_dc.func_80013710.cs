/*
 * Starts a one-time action for the object at block+144 when a second object lies within a range
 * scaled from the first object's halfword at +292. It proceeds only in mode 13 and while the
 * object's word at +296 is not 1. It builds squared distances from the second object's words
 * +36/+40/+44 to this object's +44/+48/+52. If they fit, it calls func_800483F8, sets two
 * halfwords in the record at +288, and stores 1 at +296 so later calls return early.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_dc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013710(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.SP -= 64u;
        // func_800AC6D0 gets the 4-byte stack slot at SP+24 with 0 and 4; its byte at SP+27 is
        // then set to 40, and the whole word later becomes A1 for func_800483F8.
        c.A0 = c.SP + 24u;
        c.A1 = 0u;
        m.WriteU32(c.SP + 48u, c.S0);
        c.S0 = (c.S0 & 0u) + 528482304u;
        c.V0 = m.ReadU32(c.S0 + 164u);
        m.WriteU32(c.SP + 56u, c.RA);
        m.WriteU32(c.SP + 52u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 144u);
        c.A2 = 4u;
        c.RA = 2147563324u;
        MediEvil_game.func_800AC6D0(c, m);
        c.V1 = m.ReadU32(c.S0 + 164u);
        c.V0 = 40u;
        m.WriteU8(c.SP + 27u, unchecked((byte)c.V0));
        c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 92u);
        c.V0 = 13u;
        c.S0 = 1u;
        if (c.V1 != c.V0) goto L_80013840;
        c.V0 = m.ReadU32(c.S1 + 296u);
        if (c.V0 == c.S0)
        {
            c.V0 = (c.V0 & 0u) + 2148466688u;
            goto L_80013840;
        }
        c.V0 = (c.V0 & 0u) + 2148466688u;
        c.V0 = m.ReadU32(c.V0 - 9412u);
        // A0 keeps this second object until the func_800483F8 call, as nothing in between
        // reassigns it.
        c.A0 = m.ReadU32(c.V0 + 1328u);
        c.V1 = m.ReadU32(c.S1 + 44u);
        c.V0 = m.ReadU32(c.A0 + 36u);
        c.V0 = c.V0 - c.V1;
        {
            long _prod = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
        };
        // Each difference is saved at SP+32..+40 and squared, and only the low 32 bits of each
        // square (LO) are used.
        m.WriteU32(c.SP + 32u, c.V0);
        c.V0 = m.ReadU32(c.A0 + 40u);
        c.V1 = m.ReadU32(c.S1 + 48u);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _prod = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
        };
        m.WriteU32(c.SP + 36u, c.V0);
        c.V1 = m.ReadU32(c.S1 + 52u);
        c.V0 = m.ReadU32(c.A0 + 44u);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long _prod = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
        };
        m.WriteU32(c.SP + 40u, c.V0);
        // v*32 - v, then *4, then + v gives v*125, and >>9 scales it down; for 1024 that is 128000
        // >> 9 = 250, squared to 62500.
        c.V1 = (uint)(short)m.ReadU16(c.S1 + 292u);
        c.V0 = c.V1 << 5;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.A1 = c.LO;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 9);
        {
            long _prod = (long)((int)c.V0) * (long)((int)c.V0);
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
        };
        c.V0 = c.A3 + c.A2;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.LO;
        // This is an unsigned compare that skips the action only when the squared range is below
        // the summed squares, so equality still triggers; 62500 against 40000 + 10000 + 10000 =
        // 60000 triggers.
        c.V0 = (c.V1 < c.V0) ? 1u : 0u;
        c.A2 = 0u;
        if (c.V0 != 0u) goto L_80013840;
        // The fifth argument sits at SP+16, and A2 and A3 are both 0.
        m.WriteU32(c.SP + 16u, 0u);
        c.A1 = m.ReadU32(c.SP + 24u);
        c.A3 = c.A2;
        c.RA = 2147563536u;
        MediEvil_game.func_800483F8(c, m);
        c.V1 = m.ReadU32(c.S1 + 288u);
        c.V0 = 800u;
        m.WriteU16(c.V1 + 8u, unchecked((ushort)c.V0));
        c.V1 = m.ReadU32(c.S1 + 288u);
        c.V0 = 2u;
        m.WriteU16(c.V1 + 10u, unchecked((ushort)c.V0));
        m.WriteU32(c.S1 + 296u, c.S0);
    L_80013840:
        c.RA = m.ReadU32(c.SP + 56u);
        c.S1 = m.ReadU32(c.SP + 52u);
        c.S0 = m.ReadU32(c.SP + 48u);
        c.SP += 64u;
        return;
    }
}
