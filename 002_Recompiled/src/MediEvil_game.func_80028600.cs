/*
 * Runs one step of the same nested record pass, first copying three signed halfwords from S3-4,
 * S3-2 and S3 into the words at S0+45, +49 and +53. It then bumps the index byte at S0-1, derives
 * S0+1 and S0 from the S6 table, calls func_800289A0, and advances S4 (inner, under 3) and S7
 * (outer, under 6).
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028600(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Sign extension keeps negative halfwords negative when they are widened to 32-bit words.
        c.V0 = (uint)(short)mem.ReadU16(c.S3 - 4u);
        mem.WriteU32(c.S0 + 45u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S3 - 2u);
        mem.WriteU32(c.S0 + 49u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S3);
        mem.WriteU32(c.S0 + 53u, c.V0);
        c.V0 = mem.ReadU8(c.S0 - 1u);
        mem.WriteU16(c.S0 - 5u, (ushort)0);
        c.V0 = c.V0 + 1u;
        mem.WriteU8(c.S0 - 1u, (byte)c.V0);
        c.RA = 2147649136u;
        func_800A43B8(c, m);
        c.V1 = mem.ReadU8(c.S0 - 1u);
        c.V1 = c.V1 << 2;
        // The incremented index scales by 4 to pick its entry in the S6 table.
        c.V1 = c.V1 + c.S6;
        c.A0 = mem.ReadU8(c.V1 + 2u);
        c.V1 = c.A0 >> 1;
        c.V0 = c.V0 & c.V1;
        c.V1 = mem.ReadU8(c.S0 - 1u);
        // Base byte plus (V0 & base>>1): a base of 8 adds 0 to 4, giving 8 to 12.
        c.A0 = c.A0 + c.V0;
        mem.WriteU8(c.S0 + 1u, (byte)c.A0);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S6;
        c.V0 = mem.ReadU8(c.V1 + 3u);
        mem.WriteU8(c.S0, (byte)c.V0);
        c.A0 = c.S2;
        c.RA = 2147649208u;
        func_800289A0(c, m);
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        // Inner records are 156 bytes apart; after 3 of them, the 488-byte outer stride is taken.
        c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }
        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;
        // At the end of the pass, the saved registers are reloaded and SP moves back by 64.
        c.RA = mem.ReadU32(c.SP + 56u);
        c.S7 = mem.ReadU32(c.SP + 52u);
        c.S6 = mem.ReadU32(c.SP + 48u);
        c.S5 = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
}
