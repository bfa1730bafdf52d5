/*
 * Clears byte pairs at the pointers T1, T0 and A3, and also at T4 when T5 is 4. It does this once
 * for each of (T8 & 0xFFFF) entries, with a 16-byte stride fixed in A2. It then advances A0 by A2
 * times that count and subtracts T8 from T9; while the low half of T9 is nonzero, it carries on in
 * func_800B4004. Otherwise S1 is counted against the word at S2+12 and S0 moves 44 bytes on. Below
 * that limit control goes to func_800B3FF4; otherwise S0 to S4 are reloaded and the 56-byte stack
 * frame is released. T5, T8, T9 and every pointer come from the caller.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B4078(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A2 = 16u;
        // A T5 of zero or less clears nothing, but A0 and T9 are still advanced by the full count
        // below.
        if ((int)c.T5 <= 0) {
            c.V0 = c.T8 & 65535u;
        } else {
            c.V0 = c.T8 & 65535u;
            c.T2 = (c.T8 & 65535u) - 1u;
            if ((int)c.T2 < 0) {
                c.V0 = c.A2 << 1;
            } else {
                c.V0 = c.A2 << 1;
                // T6 moves 2*16-2 = 30 bytes per pass, and A1 = 15 adds to each +1 so that T1, T0,
                // A3 and T4 move 16 bytes.
                c.T7 = c.V0 - 2u;
                c.A1 = c.A2 - 1;
                // T2 counts down through zero, so this runs (T8 & 0xFFFF) times.
                do {
                    Interrupts.Poll(c, m);
                    // The halfword at T6 times 4 indexes the word table whose base is stored at
                    // GP+1984, so halfword 5 reads base+20 into V1.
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
        var tmp1 = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO = (uint)tmp1;
        c.HI = (uint)(tmp1 >> 32);
        c.T9 = c.T9 - c.T8;
        c.S4 = c.LO;
        // Clearing the low two bits rounds down to a multiple of 4: a count of 3 gives 48, so A0
        // grows by 48.
        c.V0 = c.S4 >> 2;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = c.T9 & 65535u;
        if (c.V0 != 0) {
            func_800B4004(c, m);
            return;
        }
        c.S1 = c.S1 + 1;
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
