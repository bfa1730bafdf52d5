using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Copies the halfword at +8 of 43 records, 20 bytes apart, into 4-byte entries and zeroes each
    /// entry's other halfword. A1 counts from 42 while it stays non-negative. So record 42 (base +
    /// 840) lands at +296 of the block at GP+1384, and record 0 lands at +128.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D92C(CpuContext c, IMemory m)

    {
        // 0x8005D92C: addiu       $a1, $zero, 0x2A
        c.A1 = 42u;
        c.V1 = m.ReadU32(c.GP + 1384u);
        c.V0 = 2148401152u;
        c.V0 = c.V0 - 24760u;
        // 0x8005D93C: addiu       $a0, $v0, 0x348
        c.A0 = c.V0 + 840u;
        // 0x8005D940: addiu       $v1, $v1, 0xA8
        c.V1 = c.V1 + 168u;
        L_8005D958:
        Interrupts.Poll(c, m);
        // 0x8005D958: lhu         $v0, 0x8($a0)
        c.V0 = m.ReadU16(c.A0 + 8u);
        // 0x8005D95C: addiu       $a0, $a0, -0x14
        c.A0 = c.A0 - 20u;
        // 0x8005D960: addiu       $a1, $a1, -0x1
        c.A1 = c.A1 - 1u;
        // 0x8005D964: sh          $zero, 0x82($v1)
        m.WriteU16(c.V1 + 130u, (ushort)0);
        // 0x8005D968: bgez        $a1, L_8005D958
        // 0x8005D96C: sh          $v0, 0x80($v1)
        m.WriteU16(c.V1 + 128u, (ushort)c.V0);
        if ((int)c.A1 >= 0) {
            c.V1 = c.V1 - 4u;
            goto L_8005D958;
        }
        c.V1 = c.V1 - 4u;
        // 0x8005D974: addiu       $v0, $zero, -0x1
        c.V0 = uint.MaxValue;
        // 0x8005D978: sh          $v0, 0x618($gp)
        m.WriteU16(c.GP + 1560u, (ushort)c.V0);
        // 0x8005D97C: sh          $v0, 0x60C($gp)
        m.WriteU16(c.GP + 1548u, (ushort)c.V0);
        m.WriteU16(c.GP + 1576u, (ushort)c.V0);
        // 0x8005D980: sh          $v0, 0x62C($gp)
        m.WriteU16(c.GP + 1580u, (ushort)c.V0);
        return;
    }
}
