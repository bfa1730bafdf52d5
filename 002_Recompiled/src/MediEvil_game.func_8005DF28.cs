/*
 * Resolves a table index through func_8005E048, called with the same A0 and A1. If that entry is
 * eligible, it calls func_80066E28, then consumes from the paired halfword through func_8005E104
 * and returns 1; otherwise it returns 0 and makes neither call. To be eligible, bit 0x20000 must
 * be clear, and with bit 0x40000 set the index must equal the signed halfword at GP+1560. With bit
 * 0x800000 set, field +12 of the object at GP+1384 must also differ from 8 and the paired halfword
 * must be nonzero.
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
    /// Function at RAM 0x8005df28 (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005DF28(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        a.WriteU32(c.SP + 24u, c.S0);
        c.RA = 0x8005df3c;
        func_8005E048(c, m);
        c.S0 = c.V0;
        // A1 = index*4 is reused below as the offset of the paired halfword in the object at
        // GP+1384.
        c.A1 = c.S0 << 2;
        c.V0 = c.A1 + c.S0;
        c.V0 = c.V0 << 2;
        c.V1 = 2148401152u;
        c.V1 = c.V1 - 24760u;
        c.S1 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.S1);
        c.V0 = 131072u;
        c.V0 = c.V1 & c.V0;
        if (c.V0 != 0u) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.V0 = 262144u;
            c.V0 = c.V1 & c.V0;
            // handle carries the eligibility result across the branches, and V0 = 0 is the return
            // value on any rejection.
            bool handle = true;
            if (c.V0 == 0u) {
                c.V0 = 8388608u;
            } else {
                c.V0 = 8388608u;
                c.V0 = (uint)(short)a.ReadU16(c.GP + 1560u);
                if (c.V0 != c.S0) {
                    c.V0 = 0u;
                    handle = false;
                } else {
                    c.V0 = 0u;
                    c.V0 = 8388608u;
                }
            }
            if (handle) {
                c.V0 = c.V1 & c.V0;
                if (c.V0 == 0u) {
                    c.V0 = 8u;
                    c.A0 = 112u;
                } else {
                    c.V0 = 8u;
                    c.A0 = a.ReadU32(c.GP + 1384u);
                    c.V1 = a.ReadU32(c.A0 + 12u);
                    if (c.V1 == c.V0) {
                        c.V0 = c.A0 + c.A1;
                        handle = false;
                    } else {
                        c.V0 = c.A0 + c.A1;
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 128u);
                        handle = c.V0 != 0u;
                        c.A0 = 112u;
                    }
                    if (!handle) {
                        c.V0 = 0u;
                    }
                }
            }
            if (handle) {
                // func_80066E28 receives 112 in A0, zeros in A1 to A3 and a zero stack argument at
                // SP+16.
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147868644u;
                func_80066E28(c, m);
                c.V1 = a.ReadU32(c.S1);
                // The amount consumed is 0 with bit 0x8000, the whole paired halfword with bit
                // 0x10000, and 1 otherwise. Passing A2 = 1 makes func_8005E104 also run the
                // entry's callback.
                c.V0 = c.V1 & 32768u;
                if (c.V0 != 0u) {
                    c.A1 = 0u;
                } else {
                    c.A1 = 0u;
                    c.V0 = 65536u;
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 == 0u) {
                        c.V1 = c.S0 << 2;
                        c.A1 = 1u;
                    } else {
                        c.V1 = c.S0 << 2;
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V0 = c.V0 + c.V1;
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 128u);
                    }
                }
                c.A0 = c.S0;
                c.A2 = 1u;
                c.RA = 2147868720u;
                func_8005E104(c, m);
                c.V0 = 1u;
            }
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
}
}
