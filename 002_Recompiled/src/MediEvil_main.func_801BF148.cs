/*
 * Starts a second kind of transfer: once the routine at 0x801D0000 + 1096 returns 0, it sets +70
 * to 1, stores 0x801BF1E0 and 0x801BF234 at +20 and +24, keeps the low bytes of c.A1 and c.A2 at
 * +81 and +82, and returns 1; a nonzero result returns 0 with no change.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF148(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A2;
        a.WriteU32(c.SP + 28, c.S3);
        c.V0 = 0x801D0000;
        c.V0 = a.ReadU32(c.V0 + 1096);
        a.WriteU32(c.SP + 32, c.RA);
        c.S3 = c.S1;
        c.RA = 0x801BF17C;
        Dispatcher.Call(c, m, c.V0);
        if (c.V0 != 0) {
            c.V0 = 0;
            goto L_801BF234;
        }
        c.V0 = 0;
        c.V0 = 1;
        c.A0 = a.ReadU8(c.S0 + 228);
        c.V1 = 1;
        a.WriteU8(c.S0 + 70, (byte)c.V1);
        c.V1 = 0x801C0000;
        c.V1 = c.V1 - 3616;
        a.WriteU32(c.S0 + 20, c.V1);
        c.V1 = 0x801C0000;
        c.V1 = c.V1 - 3532;
        a.WriteU32(c.S0 + 24, c.V1);
        // +83 becomes 1 only when the low byte of c.A1 equals the byte at +228, since their
        // exclusive-or is then 0; for example, 5 and 5 give 1.
        c.V1 = c.S3 & 0xFF;
        a.WriteU8(c.S0 + 81, (byte)c.S1);
        a.WriteU8(c.S0 + 82, (byte)c.S2);
        c.V1 = c.V1 ^ c.A0;
        c.V1 = (c.V1 < 1u) ? 1u : 0u;
        a.WriteU8(c.S0 + 83, (byte)c.V1);
    L_801BF234:
        c.RA = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
