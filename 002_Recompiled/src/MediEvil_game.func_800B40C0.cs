/*
 * Clears byte pairs with the loop shared with func_800B40C4, but with a 28-byte stride fixed in
 * A2. T5, T6, T1, T0, A3, T4 and the count in the low half of T8 come from the caller. T4 is
 * cleared only when T5 is 4, and no pass runs when T5 is zero or less or the count is 0.
 * Afterwards A0 moves on by count*28 and T9 drops by T8. T9's low half and S1 against the word at
 * S2+12 then choose between func_800B4004, func_800B3FF4, or restoring S0 to S4 and releasing the
 * 56-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B40C0(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A2 = 28u;
        if ((int)c.T5 <= 0) {
            c.V0 = c.T8 & 65535u;
        } else {
            c.V0 = c.T8 & 65535u;
            // A zero count makes T2 0xFFFFFFFF, which is -1 as a signed value, so the loop is
            // skipped.
            c.T2 = (c.T8 & 65535u) - 1u;
            if ((int)c.T2 < 0) {
                c.V0 = c.A2 << 1;
            } else {
                c.V0 = c.A2 << 1;
                // T6 steps 54 bytes per pass, and A1 = 27 completes a 28-byte step for T1, T0, A3
                // and T4.
                c.T7 = c.V0 - 2u;
                c.A1 = c.A2 - 1u;
                // This runs (T8 & 0xFFFF) times. T2 is decremented before the test.
                do {
                    Interrupts.Poll(c, m);
                    // The word at GP+1984 is a table base; the halfword read at T6, times 4, picks
                    // the word loaded into V1.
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
            // V0 is reloaded from T8 here, so the multiply below uses the masked count whichever
            // branch ran.
            c.V0 = c.T8 & 65535u;
        }
        var tmp1 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)tmp1;
        c.HI = (uint)(tmp1 >> 32);
        c.T9 = c.T9 - c.T8;
        c.S4 = c.LO;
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
        c.S4 = memory.ReadU32(c.SP + 48u);
        c.S3 = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
