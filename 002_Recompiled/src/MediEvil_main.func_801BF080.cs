/*
 * Turns the six bytes of the buffer at the word at +32 into six output slots at +93 to +98, then
 * sets +70 to 254 and returns 0. For each index below the count at +233, it counts the buffer
 * bytes equal to that index and reads a limit from byte 2 of that index's five-byte entry in the
 * table at the word at +4, treating 0 as 1. Matches beyond the limit get 255, so only that many
 * slots carry the index.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF080(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU8(c.A0 + 233);
        if (c.V0 != 0) goto L_801BF0A4;
        c.T0 = 0;
        goto L_801BF144;
    L_801BF0A4:
        c.T0 = 0;
        c.T3 = 255;
        c.T2 = 0;
    L_801BF0B0:
        Interrupts.Poll(c, m);
        c.A1 = a.ReadU32(c.A0 + 32);
        c.A3 = 0;
        c.V1 = 5;
    L_801BF0C8:
        Interrupts.Poll(c, m);
        c.V0 = a.ReadU8(c.A1);
        if (c.V0 != c.T0) goto L_801BF0D8;
        c.A1 = c.A1 + 1;
        c.A3 = c.A3 + 1;
        goto L_801BF0E0;
    L_801BF0D8:
        c.A1 = c.A1 + 1;
    L_801BF0E0:
        c.V1 = c.V1 - 1;
        // c.V1 runs from 5 down to -1, so all six buffer bytes are counted.
        if ((int)c.V1 >= 0) goto L_801BF0C8;
        c.V0 = a.ReadU32(c.A0 + 4);
        c.V0 = c.T2 + c.V0;
        c.T1 = a.ReadU8(c.V0 + 2);
        c.A1 = a.ReadU32(c.A0 + 32);
        if (c.T1 != 0) goto L_801BF10C;
        c.V1 = 0;
        c.T1 = 1;
        goto L_801BF118;
    L_801BF10C:
        c.V1 = 0;
    L_801BF118:
        c.A2 = c.A0;
    L_801BF120:
        Interrupts.Poll(c, m);
        // Example: an index found in four slots with limit 1 writes 255 to the first three of them
        // and the index to the last.
        c.V0 = a.ReadU8(c.A1);
        if (c.V0 != c.T0) goto L_801BF13C;
        c.A1 = c.A1 + 1;
        // While the count of matches is above the limit, each matching slot gets 255; otherwise it
        // gets the index. A slot whose byte matches no index keeps its old value.
        c.V0 = ((int)c.T1 < (int)c.A3) ? 1u : 0u;
        if (c.V0 == 0) goto L_801BF138;
        a.WriteU8(c.A2 + 93, (byte)c.T3);
        c.A3 = c.A3 - 1;
        goto L_801BF140;
    L_801BF138:
        a.WriteU8(c.A2 + 93, (byte)c.T0);
        goto L_801BF140;
    L_801BF13C:
        c.A1 = c.A1 + 1;
    L_801BF140:
        c.V1 = c.V1 + 1;
        c.V0 = ((int)c.V1 < 6) ? 1u : 0u;
        if (c.V0 == 0) goto L_801BF158;
        c.A2 = c.A2 + 1;
        goto L_801BF120;
    L_801BF158:
        c.A2 = c.A2 + 1;
        c.V0 = a.ReadU8(c.A0 + 233);
        c.T0 = c.T0 + 1;
        c.V0 = (c.T0 < c.V0) ? 1u : 0u;
        if (c.V0 == 0) goto L_801BF190;
        // c.T2 steps by 5 to the next five-byte table entry, in step with c.T0.
        c.T2 = c.T2 + 5;
        goto L_801BF0B0;
    L_801BF190:
        c.T2 = c.T2 + 5;
    L_801BF144:
        c.V0 = 254;
        a.WriteU8(c.A0 + 70, (byte)c.V0);
        c.V0 = 0;
    }
}
