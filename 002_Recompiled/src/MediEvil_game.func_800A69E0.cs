/*
 * Clears the 32-bit word at offset 0x10 of the record addressed by A0 and stores 2 into its 16-bit
 * field at offset 0x78, leaving 2 in V0 as well.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>0x800A69E0</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A69E0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 2;
            a.WriteU32(c.A0 + 0x10, 0);
            a.WriteU16(c.A0 + 0x78, (ushort) c.V0);
        }
    }
}
