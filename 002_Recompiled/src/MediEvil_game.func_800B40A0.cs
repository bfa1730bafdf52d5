/*
 * Builds every pointer from A0 before running the clearing loop: T1, T0, A3 and T4 point 16, 20,
 * 24 and 26 bytes in, T6 points 28 bytes in, and the stride is 36. T5 is fixed at 4, so all four
 * byte pairs are cleared on each of the (T8 & 0xFFFF) passes. A0 then moves past count*36 bytes
 * and T9 drops by T8. A nonzero low half of T9 goes to func_800B4004. Otherwise S1 is counted
 * against the word at S2+12 and S0 steps by 44, leading either to func_800B3FF4 or to restoring S0
 * to S4 and freeing the 56-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B40A0(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.T5 = 4u;
        c.T6 = c.A0 + 28u;
        c.T1 = c.A0 + 16u;
        c.T0 = c.A0 + 20u;
        c.A3 = c.A0 + 24u;
        c.T4 = c.A0 + 26u;
        c.A2 = 36u;
        // T5 is 4 here, so this branch is never taken.
        if ((int)c.T5 <= 0) {
            c.V0 = c.T8 & 65535u;
        } else {
            c.V0 = c.T8 & 65535u;
            c.T2 = (c.T8 & 65535u) - 1u;
            if ((int)c.T2 < 0) {
                c.V0 = c.A2 << 1;
            } else {
                c.V0 = c.A2 << 1;
                // T6 steps 2*36-2 = 70 bytes per pass, and A1 = 35 gives the other four pointers a
                // 36-byte step.
                c.T7 = c.V0 - 2u;
                c.A1 = c.A2 - 1u;
                // This runs (T8 & 0xFFFF) times.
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
                    // With T5 fixed at 4 this test always fails, so the bytes at T4 are cleared on
                    // every pass.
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
        // A count of 3 gives 108, a multiple of 4, so A0 advances by 108.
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
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.S0 = c.S0 + 44u;
            func_800B3FF4(c, m);
            return;
        }
        c.S0 = c.S0 + 44u;
        // S0 to S4 are reloaded from SP+32 through SP+48 and SP rises by 56, so this path ends the
        // frame.
        c.S4 = memory.ReadU32(c.SP + 48u);
        c.S3 = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
