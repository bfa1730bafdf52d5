/*
 * Runs the clearing loop with everything supplied by the caller, including the stride in A2, the
 * mode in T5 and the count in the low half of T8. On each pass the byte pairs at T1, T0, A3, and
 * at T4 when T5 is 4, are zeroed. Every pointer moves A2 bytes per pass, while T6 moves 2*A2-2. A0
 * then advances by A2*count rounded down to a multiple of 4, and T9 drops by T8. The low half of
 * T9 and the S1 count against the word at S2+12 choose between func_800B4004, func_800B3FF4 and
 * unwinding the 56-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B40C4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        if ((int)c.T5 <= 0) {
            c.V0 = c.T8 & 65535u;
        } else {
            c.V0 = c.T8 & 65535u;
            c.T2 = (c.T8 & 65535u) - 1u;
            if ((int)c.T2 < 0) {
                c.V0 = c.A2 << 1;
            } else {
                // For A2 = 24, T6 would step 46 bytes, and A1 = 23 would complete a 24-byte step
                // for the other pointers.
                c.V0 = c.A2 << 1;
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
        // The signed 64-bit product is split into LO and HI, and only LO is used below.
        var tmp1 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)tmp1;
        c.HI = (uint)(tmp1 >> 32);
        c.T9 = c.T9 - c.T8;
        c.S4 = c.LO;
        // The shift pair matters when A2*count is not a multiple of 4: A2 = 18 with a count of 3
        // gives 54, and A0 grows by 52.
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
        // This is an unsigned compare of the incremented S1's low 16 bits with the word read from
        // S2+12.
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
