/*
 * Adds A1 to the paired halfword of entry A0, or sets it to A1 when it is zero or negative. It
 * then caps the result at 4096 if the entry has bit 4, or otherwise at the entry's signed +10
 * halfword; for example, 3 + 5 with a cap of 6 gives 6.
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
    /// Function at RAM 0x8005e07c (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005E07C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = c.A0 << 2;
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.V0 = c.V0 + 128u;
        c.A2 = c.V1 + c.V0;
        c.V0 = (uint)(short)a.ReadU16(c.A2);
        c.V1 = a.ReadU16(c.A2);
        // The sum is stored as 16 bits, and the cap test below reads it back as signed.
        if ((int)c.V0 > 0) {
            c.V0 = c.V1 + c.A1;
            a.WriteU16(c.A2, (ushort)c.V0);
        } else {
            c.V0 = c.V1 + c.A1;
            a.WriteU16(c.A2, (ushort)c.A1);
        }
        c.V0 = 2148401152u;
        c.V0 = c.V0 - 24760u;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 & 4u;
        if (c.V0 == 0u) {
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 10u);
        } else {
            c.V1 = 4096u;
        }
        c.V0 = (uint)(short)a.ReadU16(c.A2);
        // The comparison is signed, and only a cap below the current value replaces it.
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u) {
            a.WriteU16(c.A2, (ushort)c.V1);
        }
    }
}
}
