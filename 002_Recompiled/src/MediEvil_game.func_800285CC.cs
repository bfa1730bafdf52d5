/*
 * Runs one step of a nested pass over records: when the byte at S3-14 equals 1, it copies three
 * values from a fixed global table into the record at S0. It then bumps the index byte at S0-1,
 * derives the bytes at S0+1 and S0 from the table at S6, calls func_800289A0 on S2, and advances
 * the loop. S4 counts inner steps of 156 bytes; S7 counts outer steps of 488 bytes.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800285CC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU8(c.S3 - 14u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            // Each halfword is sign-extended before the 32-bit store, so negative table values
            // stay negative in the words at S0+45, +49 and +53.
            c.V1 = (uint)(short)mem.ReadU16(c.V0 - 5752u);
            c.V0 = c.V0 - 5752u;
            mem.WriteU32(c.S0 + 45u, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2u);
            mem.WriteU32(c.S0 + 49u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4u);
            mem.WriteU32(c.S0 + 53u, c.V0);
        }
        c.V0 = mem.ReadU8(c.S0 - 1u);
        mem.WriteU16(c.S0 - 5u, (ushort)0);
        c.V0 = c.V0 + 1u;
        mem.WriteU8(c.S0 - 1u, (byte)c.V0);
        c.RA = 2147649136u;
        func_800A43B8(c, m);
        c.V1 = mem.ReadU8(c.S0 - 1u);
        c.V1 = c.V1 << 2;
        // Entries in the table at S6 are 4 bytes wide, so index 2 selects S6+8.
        c.V1 = c.V1 + c.S6;
        c.A0 = mem.ReadU8(c.V1 + 2u);
        c.V1 = c.A0 >> 1;
        c.V0 = c.V0 & c.V1;
        c.V1 = mem.ReadU8(c.S0 - 1u);
        // Adds to the entry's byte +2 the value func_800A43B8 left in V0, masked by half that
        // byte; with a base of 6 the mask is 3, so S0+1 gets 6 to 9.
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
        // While fewer than 3 inner steps are done, control resumes at func_80028434; otherwise the
        // outer record advances and is tested against 6.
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
        // When both loops are done, this restores RA and S0-S7 and frees the 64-byte frame.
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
