/*
 * Returns -1 in V0 and unwinds a 56-byte stack frame, reloading the return address and saved
 * registers S0 through S7 from their stack slots.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800672CC(CpuContext c, IMemory m) {
            var r = (PSMemory)m;
            // All bits set, so a signed reading gives -1.
            c.V0 = unchecked(uint.MaxValue);
            c.RA = r.ReadU32(c.SP + unchecked(48u));
            c.S7 = r.ReadU32(c.SP + unchecked(44u));
            c.S6 = r.ReadU32(c.SP + unchecked(40u));
            c.S5 = r.ReadU32(c.SP + unchecked(36u));
            c.S4 = r.ReadU32(c.SP + unchecked(32u));
            c.S3 = r.ReadU32(c.SP + unchecked(28u));
            c.S2 = r.ReadU32(c.SP + unchecked(24u));
            c.S1 = r.ReadU32(c.SP + unchecked(20u));
            c.S0 = r.ReadU32(c.SP + unchecked(16u));
            // The frame is popped last because the reads above address their slots from the old
            // stack pointer.
            c.SP += unchecked(56u);
        }
}
