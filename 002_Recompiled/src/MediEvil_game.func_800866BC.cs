/*
 * Returns 1 in V0 only when word 0x1D0 of the object reached through GP+0x568, +0x530 and +0x90 is
 * zero and func_8005E1DC returns 1; on that path it calls func_80046D74(2, 1) and fills 0x1D0 from
 * the pointer at 0x1F8000A4, otherwise it returns 0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800866BC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;


        c.A0 = mem.ReadU32(c.GP + 0x568);
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x14, c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.V0 = mem.ReadU32(c.A0 + 0x530);
        c.S0 = mem.ReadU32(c.V0 + 0x90);
        c.V0 = mem.ReadU32(c.S0 + 0x1D0);
        // A nonzero 0x1D0 returns 0 at once, so once a nonzero pointer has been stored, later
        // calls no longer succeed.
        if (c.V0 != 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.V1 = 0x800E0000u;
            c.A0 = mem.ReadU32(c.A0 + 0xC);
            c.V1 = c.V1 - 0xCFC;
            // Entry address is 0x800DF304 + index*48 (index*3, shifted left 4); index 2 gives
            // 0x800DF364, and its signed halfword at +0x2C is the argument to func_8005E1DC.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x2C);
            c.RA = 0x80086714;
            func_8005E1DC(c, m);
            c.V1 = 1u;
            if (c.V0 != c.V1) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.A0 = 2u;
                c.A1 = c.V1;
                c.RA = 0x8008672C;
                func_80046D74(c, m);
                c.V1 = 0x1F800000u;
                c.V1 = mem.ReadU32(c.V1 + 0xA4);
                c.V0 = 1u;
                mem.WriteU32(c.S0 + 0x1D0, c.V1);
            }
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }
}
