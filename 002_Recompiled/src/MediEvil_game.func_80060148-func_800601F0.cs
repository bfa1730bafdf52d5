/*
 * Two routines update a 16-bit field at V1+2: func_800601F0 reads it and tests bit 0, and when
 * clear func_80060148 ORs in a stack word, stores it and continues into func_80060218.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;


namespace Recompiled {
    public static partial class MediEvil_game {
        // func_80060148 @ 0x80060148
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060148(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.T2 = _m.ReadU32(c.SP + 120);
            c.V0 = c.A0 | c.T2;
            // The store keeps only the low 16 bits; for example, 0x00010003 is written as 0x0003.
            _m.WriteU16(c.V1 + 0x2, (ushort)(c.V0));
            func_80060218(c, m);
        }

        // func_800601F0 @ 0x800601f0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800601F0(CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            c.A0 = _m.ReadU16(c.V1 + 0x2);
            c.V0 = c.A0 & 0x1;
            // A0 still holds the field, so func_80060148 merges the stack word into it.
            if (c.V0 == 0x0) {
                func_80060148(c, m);
                return;
            }
            // Tail call
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80060204);
            return;
        }
    }
}
