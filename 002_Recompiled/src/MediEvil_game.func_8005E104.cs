/*
 * Subtracts A1 from the paired halfword of entry A0; a result of zero or less becomes 0 if the
 * entry has bit 0x2000, and -1 otherwise. When A2 is 1 and the entry's word at +16 is nonzero,
 * that word is called through the dispatcher with the entry's +12 word in A0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005e104 (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E104(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        c.A1 = c.A0 << 2;
        c.V0 = c.A1 + 128u;
        c.A1 = c.A1 + c.A0;
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.A1 = c.A1 << 2;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.A3 = c.V1 + c.V0;
        c.V0 = 2148401152u;
        c.V0 = c.V0 - 24760u;
        c.V1 = a.ReadU16(c.A3);
        c.V1 = c.V1 - c.S1;
        a.WriteU16(c.A3, (ushort)c.V1);
        // Shifting left by 16 tests the sign of the 16-bit result, so 2 - 5 counts as not
        // positive.
        c.V1 = c.V1 << 16;
        if ((int)c.V1 > 0) {
            c.S0 = c.A1 + c.V0;
        } else {
            c.S0 = c.A1 + c.V0;
            c.V0 = a.ReadU32(c.S0);
            c.V0 = c.V0 & 8192u;
            if (c.V0 != 0u) {
                c.V1 = 0u;
            } else {
                c.V1 = 0u;
                c.V1 = uint.MaxValue;
            }
            a.WriteU16(c.A3, (ushort)c.V1);
        }
        c.V0 = 1u;
        if (c.A2 == c.V0) {
            c.V0 = a.ReadU32(c.S0 + 16u);
            if (c.V0 != 0u) {
                // The callback runs A1 times, and an A1 of 0 still runs it once.
                if (c.S1 != 0u) {
                    c.S1 = c.S1 - 1u;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // A0 and the call target are reloaded on every pass because each call may
                        // change those registers.
                        c.A0 = a.ReadU32(c.S0 + 12u);
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        c.RA = 0x8005e1bc;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.V0 = c.S1;
                        if (c.V0 == 0u) break;
                        c.S1 = c.S1 - 1u;
                    }
                    c.S1 = c.S1 - 1u;
                } else {
                    c.S1 = c.S1 - 1u;
                    c.A0 = a.ReadU32(c.S0 + 12u);
                    c.RA = 0x8005e1a0;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
}
