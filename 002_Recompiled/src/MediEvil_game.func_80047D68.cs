/*
 * Detaches every child of the current node and leaves the node's list empty. A child still marked
 * by bit 524288 at +80 is first made current and passed through func_80047B78, with the parent
 * pushed and popped around the call. Then the child's +60 is zeroed, bit 262144 of its flags is
 * cleared, and func_800428B0 is called with A1 = 1.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047D68(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = 524288u;
        a.WriteU32(c.SP + 24u, c.S2);
        // 4294639616 is 0xFFFB0000, so with 65535 the mask is 0xFFFBFFFF. It clears only bit
        // 262144 (0x40000), the bit func_80047BD0 sets.
        c.S2 = 4294639616u;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.S2 = c.S2 | 65535u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 60u);
        // There is no empty test, so the first child at +60 must be nonzero. The next child is
        // saved in S1 before the calls, since they may relink this one.
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 80u);
            c.S1 = a.ReadU32(c.S0 + 4u);
            c.V0 = c.V0 & c.S3;
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A0 = c.S0;
                c.RA = 0x80047DC0u;
                func_80047F60(c, m);
                c.RA = 0x80047DC8u;
                func_80047B78(c, m);
                c.RA = 0x80047DD0u;
                func_80047F98(c, m);
                c.A0 = c.S0;
            }
            // Flags are reread after func_80047B78, so a marked child ends with both 524288 and
            // 262144 cleared.
            c.V0 = a.ReadU32(c.S0 + 80u);
            c.A1 = 1u;
            a.WriteU32(c.A0 + 60u, 0u);
            c.V0 = c.V0 & c.S2;
            a.WriteU32(c.A0 + 80u, c.V0);
            c.RA = 0x80047DECu;
            func_800428B0(c, m);
            if (c.S1 == 0u)
            {
                break;
            }
            c.S0 = c.S1;
        }
        c.S0 = c.S1;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // The parent's list head is cleared only after every child has been handled.
        a.WriteU32(c.V0 + 60u, 0u);
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
