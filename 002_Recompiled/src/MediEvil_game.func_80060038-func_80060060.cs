/*
 * Walks bytes backward from a pointer kept at SP+72, looks each byte up in a table at A0 with
 * 4-byte stride, and subtracts the found value from S6 while counting S3 down. The two methods
 * call each other until a byte equals A1, then store 32, 1 and 1 on the stack and go on to
 * func_80060084.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060038(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory) m;
            c.V1 = psMem.ReadU32((uint)(c.SP +  72));
            c.V0 = (uint)(c.V1 - 1);
            psMem.WriteU32((uint)(c.SP +  72), c.V0);
            // The old pointer minus one is the address the decremented pointer now holds.
            c.S4 = psMem.ReadU8((uint)(c.V1 +  (-1)));
            c.V1 = (uint)(c.S4 & 255);
            c.V0 = (uint)(c.V1 << 2);
            c.V0 = (uint)(c.V0 + c.A0);
            // For byte 3 and A0 = 0x1000, this reads 0x1000 + 12 - 126.
            c.V0 = psMem.ReadU8((uint)(c.V0 +  (-126)));
            func_80060060(c, m);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060060(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory) m;
            c.S3 = (uint)(c.S3 - 1);
            // A1 is the stop byte; S6 is reduced on both paths.
            if (c.V1 != c.A1) {
                c.S6 = (uint)(c.S6 - c.V0);
                func_80060038(c, m);
                return;
            }
            c.S6 = (uint)(c.S6 - c.V0);
            c.T3 = 32;
            c.T2 = 1;
            psMem.WriteU32((uint)(c.SP +  120), c.T3);
            c.T3 = c.T2;
            psMem.WriteU32((uint)(c.SP +  116), c.T2);
            psMem.WriteU32((uint)(c.SP +  112), c.T3);
            func_80060084(c, m);
            return;
        }
    }
}
