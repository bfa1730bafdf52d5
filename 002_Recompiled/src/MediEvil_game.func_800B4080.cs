/*
 * Zeroes byte pairs at T1, T0, A3, and at T4 only when T5 is 4, for each of (T8 & 0xFFFF) entries
 * spaced 20 bytes apart. On every pass it reads a word through the table at GP+1984. It then moves
 * A0 on by 20 times the count, takes T8 from T9, and continues in func_800B4004 if T9's low 16
 * bits are still nonzero. When they reach zero, S1 is counted up against the word at S2+12 and S0
 * steps by 44. Below that limit control goes to func_800B3FF4; otherwise S0 to S4 are reloaded and
 * the 56-byte frame is released.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B4080(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A2 = 20u;
        if ((int)c.T5 <= 0) {
            c.V0 = c.T8 & 65535u;
        } else {
            c.V0 = c.T8 & 65535u;
            c.T2 = c.V0 - 1u;
            if ((int)c.T2 < 0) {
                c.V0 = c.A2 << 1;
            } else {
                c.V0 = c.A2 << 1;
                // With A2 = 20, T6 steps 38 bytes per pass, while A1 = 19 finishes a 20-byte step
                // for T1, T0, A3 and T4.
                c.T7 = c.V0 - 2u;
                c.A1 = c.A2 - 1u;
                // This runs (T8 & 0xFFFF) times. A count of 0 skips it above.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU16(c.T6);
                    c.V1 = memory.ReadU32(c.GP + 1984u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = memory.ReadU32(c.V0);
                    c.T6 = c.T6 + c.T7;
                    memory.WriteU8((uint)c.T1, (byte)0x00);
                    memory.WriteU8((uint)c.T1, (byte)0x00);
                    c.T1 = c.T1 + 1;
                    memory.WriteU8((uint)c.T1, (byte)0x00);
                    memory.WriteU8((uint)c.T1, (byte)0x00);
                    c.T1 = c.T1 + c.A1;
                    memory.WriteU8((uint)c.T0, (byte)0x00);
                    memory.WriteU8((uint)c.T0, (byte)0x00);
                    c.T0 = c.T0 + 1;
                    memory.WriteU8((uint)c.T0, (byte)0x00);
                    memory.WriteU8((uint)c.T0, (byte)0x00);
                    c.T0 = c.T0 + c.A1;
                    memory.WriteU8((uint)c.A3, (byte)0x00);
                    memory.WriteU8((uint)c.A3, (byte)0x00);
                    c.A3 = c.A3 + 1;
                    memory.WriteU8((uint)c.A3, (byte)0x00);
                    memory.WriteU8((uint)c.A3, (byte)0x00);
                    c.V0 = 4u;
                    // T4 is cleared only when T5 is exactly 4; for any other positive T5, its
                    // bytes and pointer stay as they are.
                    if (c.T5 != c.V0) {
                        c.A3 = c.A3 + c.A1;
                    } else {
                        c.A3 = c.A3 + c.A1;
                        memory.WriteU8((uint)c.T4, (byte)0x00);
                        memory.WriteU8((uint)c.T4, (byte)0x00);
                        c.T4 = c.T4 + 1;
                        memory.WriteU8((uint)c.T4, (byte)0x00);
                        memory.WriteU8((uint)c.T4, (byte)0x00);
                        c.T4 = c.T4 + c.A1;
                    }
                    c.T2 = c.T2 - 1;
                } while ((int)c.T2 >= 0);
            }
            c.V0 = c.T8 & 65535u;
        }
        var tmp1 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)tmp1;
        c.HI = (uint)(tmp1 >> 32);
        c.T9 = c.T9 - c.T8;
        c.S4 = c.LO;
        // For a count of 3 the product 60 is already a multiple of 4, so A0 grows by exactly 60.
        c.V0 = c.S4 >> 2;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = c.T9 & 65535u;
        if (c.V0 != 0) {
            func_800B4004(c, m);
            return;
        }
        c.S1 = c.S1 + 1u;
        c.V1 = memory.ReadU32(c.S2 + 12u);
        c.V0 = c.S1 & 65535u;
        // This is an unsigned test on the low 16 bits of the bumped S1: with a limit of 2, an S1
        // of 0 becomes 1 and continues, while an S1 of 1 becomes 2 and ends.
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.S0 = c.S0 + 44u;
            func_800B3FF4(c, m);
            return;
        }
        c.S0 = c.S0 + 44u;
        c.S4 = memory.ReadU32(c.SP + 48u);
        c.S3 = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
