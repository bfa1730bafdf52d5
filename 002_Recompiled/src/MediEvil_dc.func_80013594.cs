/*
 * Applies per-frame state from an object to a shared block, then runs calls chosen by a mode. A
 * pointer at fixed base 528482304 + 164 leads to a shared block, and that block's word at +144 is
 * the object, kept in S0. While the object's word at +228 is zero, several steps run:
 * func_800A4880 is called, and three words of the record at object+4 are added to the block's
 * +36/+40/+44. Five more of that record's fields are copied to block +16..+32, a scaled value is
 * written three times, and func_800A4F4C runs on block+16. After that, the block's signed mode
 * byte at +92 selects func_8005605C on the object's word at +488 (mode 15) or +236 (mode 11).
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_dc
{
    /// <summary>
    /// Reads no argument registers; S0, S1 and RA are saved in a 32-byte frame and restored before
    /// return, so callers keep their S0 and S1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013594(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.SP -= 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = (c.S1 & 0u) + 528482304u;
        c.A2 = m.ReadU32(c.S1 + 164u);
        m.WriteU32(c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = m.ReadU32(c.A2 + 144u);
        c.V0 = m.ReadU32(c.S0 + 228u);
        c.A1 = c.S0 + 8u;
        if (c.V0 != 0u) goto L_80013610;
        c.A0 = m.ReadU32(c.S0 + 4u);
        c.A2 = c.A2 + 36u;
        c.RA = 2147562960u;
        MediEvil_game.func_800A4880(c, m);
        // The block pointer is read again from base+164 instead of reusing A2, which only served
        // as an argument to func_800A4880.
        c.A1 = m.ReadU32(c.S1 + 164u);
        c.V1 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.A1 + 36u);
        c.V1 = m.ReadU32(c.V1 + 20u);
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.A1 + 36u, c.V0);
        c.V1 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.A1 + 40u);
        c.V1 = m.ReadU32(c.V1 + 24u);
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.A1 + 40u, c.V0);
        c.V1 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.A1 + 44u);
        c.V1 = m.ReadU32(c.V1 + 28u);
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.A1 + 44u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.V0);
        m.WriteU32(c.A1 + 16u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.V0 + 4u);
        m.WriteU32(c.A1 + 20u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.V0 + 8u);
        m.WriteU32(c.A1 + 24u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.V0 = m.ReadU32(c.V0 + 12u);
        m.WriteU32(c.A1 + 28u, c.V0);
        c.V0 = m.ReadU32(c.S0 + 4u);
        c.V0 = (uint)(ushort)m.ReadU16(c.V0 + 16u);
        m.WriteU16(c.A1 + 32u, unchecked((ushort)c.V0));
        // The two signed halfwords are multiplied as 32-bit ints and shifted right by 12, so 4096
        // on either side leaves the other unchanged; for example 2048 and 6144 give 12582912 >> 12
        // = 3072.
        c.V1 = (uint)(short)m.ReadU16(c.S0 + 56u);
        c.V0 = (uint)(short)m.ReadU16(c.S0 + 58u);
        {
            long _prod = (long)((int)c.V1) * (long)((int)c.V0);
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
        };
        c.A1 = c.A1 + 16u;
        c.V1 = (c.V1 & 0u) + 2148466688u;
        c.A0 = c.V1 + 14788u;
        c.A3 = c.LO;
        c.V0 = (uint)((int)c.A3 >> 12);
        // The same low 16 bits go to three halfwords spaced 8 bytes apart; A0 keeps the first
        // address and A1 points at the block's +16 copy for func_800A4F4C.
        m.WriteU16(c.V1 + 14788u, unchecked((ushort)c.V0));
        m.WriteU16(c.A0 + 8u, unchecked((ushort)c.V0));
        m.WriteU16(c.A0 + 16u, unchecked((ushort)c.V0));
        c.RA = 2147563188u;
        MediEvil_game.func_800A4F4C(c, m);
    L_80013610:
        c.V0 = m.ReadU32(c.S1 + 164u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 15u;
        if (c.V1 != c.V0) goto L_80013638;
        c.A0 = m.ReadU32(c.S0 + 488u);
        c.RA = 2147563224u;
        MediEvil_game.func_8005605C(c, m);
    L_80013638:
        c.V0 = m.ReadU32(c.S1 + 164u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 11u;
        if (c.V1 != c.V0) goto L_80013670;
        c.A0 = m.ReadU32(c.S0 + 236u);
        c.RA = 2147563260u;
        MediEvil_game.func_8005605C(c, m);
    L_80013670:
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
        return;
    }
}
