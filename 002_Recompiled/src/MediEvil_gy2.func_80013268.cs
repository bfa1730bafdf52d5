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
        /// Calls func_80013674 with A1 = 0, then copies the three halfwords at +0x54..+0x58 to
        /// +0x4C..+0x50. The same three go to +0x40..+0x44 of the object at +0x80 of the record
        /// whose pointer sits at 0x1F8000A4. It then calls func_800A7C4C on that copy and sets bit
        /// 0x20000 in the object's first word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013268(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            /* addiu        $sp, $sp, -0x20 */
            c.SP = (uint)((int)c.SP + (-32));
            /* sw           $s0, 0x10($sp) */
            a.WriteU32((uint)((int)c.SP + 16), (uint)(c.S0));
            /* sw           $ra, 0x18($sp) */
            a.WriteU32((uint)((int)c.SP + 24), (uint)(c.RA));
            /* sw           $s1, 0x14($sp) */
            a.WriteU32((uint)((int)c.SP + 20), (uint)(c.S1));
            /* addu         $s0, $a0, $zero */
            c.S0 = (uint)((int)c.A0 + (int)0);
            /* addu         $a1, $zero, $zero */
            c.A1 = (uint)((int)0 + (int)0);
            /* jal          0x80013674 */
            c.RA = 0x80013284u;
            // S0 keeps A0 across this call, and everything after it reaches the state through S0.
            func_80013674(c, m);
            /* lui          $s1, 0x1f80 */
            c.S1 = (uint)(528482304);
            /* lw           $v0, 0x54($s0) */
            c.V0 = a.ReadU32((uint)((int)c.S0 + 84));
            /* lhu          $v1, 0x58($s0) */
            c.V1 = a.ReadU16((uint)((int)c.S0 + 88));
            /* lw           $a1, 0xa4($s1) */
            c.A1 = a.ReadU32((uint)((int)c.S1 + 164));
            /* sw           $v0, 0x4c($s0) */
            a.WriteU32((uint)((int)c.S0 + 76), (uint)(c.V0));
            /* sh           $v1, 0x50($s0) */
            a.WriteU16((uint)((int)c.S0 + 80), (ushort)(c.V1));
            /* lw           $v1, 0x80($a1) */
            c.V1 = a.ReadU32((uint)((int)c.A1 + 128));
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
            // Passes object+0x40 and the record's +0x10. The record is reloaded through S1
            // afterwards, because S1 survives the call while A1 and V1 are not preserved across
            // calls.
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
