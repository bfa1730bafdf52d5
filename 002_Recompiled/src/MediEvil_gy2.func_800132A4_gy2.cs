using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        /// <summary>
        /// Starts inside the body of func_80013268 and finishes it. V0 is the word to store at
        /// V1+0x40, and A1, S0 and S1 must hold what that routine set. No frame is pushed here, yet
        /// one is popped, so the caller must already have a 32-byte frame with S0, S1 and RA at
        /// +16, +20 and +24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132A4_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            /* sw           $v0, 0x40($v1) */
            a.WriteU32((uint)((int)c.V1 + 64), (uint)(c.V0));
            /* lw           $v1, 0x80($a1) */
            c.V1 = a.ReadU32((uint)((int)c.A1 + 128));
            /* lhu          $v0, 0x58($s0) */
            c.V0 = a.ReadU16((uint)((int)c.S0 + 88));
            /* sh           $v0, 0x44($v1) */
            a.WriteU16((uint)((int)c.V1 + 68), (ushort)(c.V0));
            /* lw           $a0, 0x80($a1) */
            c.A0 = a.ReadU32((uint)((int)c.A1 + 128));
            /* addiu        $a1, $a1, 0x10 */
            c.A1 = (uint)((int)c.A1 + 16);
            /* addiu        $a0, $a0, 0x40 */
            c.A0 = (uint)((int)c.A0 + 64);
            /* jal          0x800a7c4c */
            c.RA = 0x800132C8u;
            // Same call and flag set as in func_80013268.
            MediEvil_game.func_800A7C4C(c, m);
            /* lw           $v0, 0xa4($s1) */
            c.V0 = a.ReadU32((uint)((int)c.S1 + 164));
            /* lw           $a0, 0x80($v0) */
            c.A0 = a.ReadU32((uint)((int)c.V0 + 128));
            /* lw           $v0, 0x0($a0) */
            c.V0 = a.ReadU32((uint)((int)c.A0 + 0));
            /* lui          $v1, 0x2 */
            c.V1 = (uint)(2 << 16);
            /* or           $v0, $v0, $v1 */
            c.V0 = (uint)((c.V0) | (c.V1));
            /* sw           $v0, 0x0($a0) */
            a.WriteU32((uint)((int)c.A0 + 0), (uint)(c.V0));
            /* lw           $ra, 0x18($sp) */
            c.RA = a.ReadU32((uint)((int)c.SP + 24));
            /* lw           $s1, 0x14($sp) */
            c.S1 = a.ReadU32((uint)((int)c.SP + 20));
            /* lw           $s0, 0x10($sp) */
            c.S0 = a.ReadU32((uint)((int)c.SP + 16));
            /* addiu        $sp, $sp, 0x20 */
            c.SP = (uint)((int)c.SP + 32);
        }
    }
}
