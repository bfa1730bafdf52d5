/*
 * Raises A1 to at least the signed halfword at A0+8, sets S3 to that halfword minus one and V1 to
 * a 24-byte-stride address, then tail-calls one of two continuations that read these registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800602DC(CpuContext cpuContext, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            cpuContext.V0 = cpuContext.A1 << 16;
            cpuContext.V1 = (uint)(short)mem.ReadU16(cpuContext.A0 + 8);
            cpuContext.V0 = (uint)((int)cpuContext.V0 >> 16);
            // Compares as signed 16-bit values, because the shift up and arithmetic shift down
            // sign-extend A1's low half.
            cpuContext.V0 = (uint)((int)cpuContext.V0 < (int)cpuContext.V1 ? 1 : 0);
            cpuContext.V1 = mem.ReadU16(cpuContext.A0 + 8);
            if (cpuContext.V0 != 0)
            {
                // A1 takes the zero-extended halfword, not the sign-extended copy.
                cpuContext.A1 = cpuContext.V1;
            }
            cpuContext.V0 = (uint)(short)mem.ReadU16(cpuContext.A0 + 8);
            cpuContext.V1 = (uint)(short)mem.ReadU16(cpuContext.A0 + 10);
            cpuContext.T2 = mem.ReadU32(cpuContext.SP + 84);
            cpuContext.S3 = cpuContext.V0 - 1;
            cpuContext.V0 = cpuContext.V1 << 1;
            cpuContext.V0 = cpuContext.V0 + cpuContext.V1;
            // (x*2 + x) << 3 is x*24, so an index of 5 at A0+10 lands 120 bytes past the pointer
            // loaded from SP+84.
            cpuContext.V0 = cpuContext.V0 << 3;
            cpuContext.V1 = cpuContext.T2 + cpuContext.V0;
            // S3 is negative when the halfword at A0+8 is zero or below.
            if ((int)cpuContext.S3 < 0)
            {
                func_80060364(cpuContext, m);
                return;
            }
            func_80060320(cpuContext, m);
        }
    }
}
