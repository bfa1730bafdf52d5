/*
 * Detaches the record at A0 from a doubly linked chain and then passes the same record, still in
 * A0, to func_800A42B4. Offset 0 holds the next record and offset 4 holds the address of the word
 * that receives the next pointer.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>0x800A69F0</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A69F0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.V1 = a.ReadU32(c.A0 + 4);
            c.V0 = a.ReadU32(c.A0);
            a.WriteU32(c.A0 + 0x10, 0);
            a.WriteU32(c.V1, c.V0);
            c.V1 = a.ReadU32(c.A0);
            // A null next pointer ends the chain, so no back field needs patching.
            if (c.V1 != 0) {
                c.V0 = a.ReadU32(c.A0 + 4);
                a.WriteU32(c.V1 + 0x4, c.V0);
            }
            c.RA = (uint) 0x800A6A2C;
            func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 24;
        }
    }
}
