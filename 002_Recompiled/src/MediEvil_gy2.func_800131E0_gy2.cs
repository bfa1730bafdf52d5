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
        /// Sets up the sequence state at A0 and runs it until a step reports a stop. A1 is stored
        /// at +0x64 as the table of sequence pointers, and A2 at +0x30 as the starting sequence
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800131E0_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            /* addiu        $sp, $sp, -0x18 */
            c.SP = (uint)((int)c.SP + (-24));
            /* sw           $s0, 0x10($sp) */
            a.WriteU32((uint)((int)c.SP + 16), (uint)(c.S0));
            /* addu         $s0, $a0, $zero */
            c.S0 = (uint)((int)c.A0 + (int)0);
            c.V0 = 0x1000u;
            // The entry index at +0x34 starts at -1 because a forward step adds 1 before reading
            // while +0x44 is 0. The first entry read is therefore entry 0.
            c.V1 = 0xFFFFFFFFu;
            /* sw           $ra, 0x14($sp) */
            a.WriteU32((uint)((int)c.SP + 20), (uint)(c.RA));
            /* sh           $v0, 0x0($s0) */
            a.WriteU16((uint)((int)c.S0 + 0), (ushort)(c.V0));
            /* sh           $v0, 0x60($s0) */
            a.WriteU16((uint)((int)c.S0 + 96), (ushort)(c.V0));
            /* addiu        $v0, $zero, 0x1 */
            c.V0 = (uint)((int)0 + 1);
            /* sh           $zero, 0x2($s0) */
            a.WriteU16((uint)((int)c.S0 + 2), (ushort)(0));
            /* sw           $a2, 0x30($s0) */
            a.WriteU32((uint)((int)c.S0 + 48), (uint)(c.A2));
            /* sw           $v1, 0x34($s0) */
            a.WriteU32((uint)((int)c.S0 + 52), (uint)(c.V1));
            /* sh           $zero, 0x5e($s0) */
            a.WriteU16((uint)((int)c.S0 + 94), (ushort)(0));
            /* sw           $zero, 0x38($s0) */
            a.WriteU32((uint)((int)c.S0 + 56), (uint)(0));
            /* sw           $zero, 0x44($s0) */
            a.WriteU32((uint)((int)c.S0 + 68), (uint)(0));
            /* sw           $v0, 0x48($s0) */
            a.WriteU32((uint)((int)c.S0 + 72), (uint)(c.V0));
            /* sh           $zero, 0x4c($s0) */
            a.WriteU16((uint)((int)c.S0 + 76), (ushort)(0));
            /* sh           $zero, 0x4e($s0) */
            a.WriteU16((uint)((int)c.S0 + 78), (ushort)(0));
            /* sh           $zero, 0x50($s0) */
            a.WriteU16((uint)((int)c.S0 + 80), (ushort)(0));
            /* sh           $zero, 0x54($s0) */
            a.WriteU16((uint)((int)c.S0 + 84), (ushort)(0));
            /* sh           $zero, 0x56($s0) */
            a.WriteU16((uint)((int)c.S0 + 86), (ushort)(0));
            /* sh           $zero, 0x58($s0) */
            a.WriteU16((uint)((int)c.S0 + 88), (ushort)(0));
            /* sw           $a1, 0x64($s0) */
            a.WriteU32((uint)((int)c.S0 + 100), (uint)(c.A1));
            /* addu         $a0, $s0, $zero */
            c.A0 = (uint)((int)c.S0 + (int)0);
            // Each pass steps forward with A1 = 1. Only a nonzero V0 ends the loop: a bit 0 entry,
            // or a bit 3 entry with a nonzero word at +4. A sequence with neither never returns.
            while (true)
            {
                Interrupts.Poll(c, m);
                /* addiu        $a1, $zero, 0x1 */
                c.A1 = (uint)((int)0 + 1);
                c.RA = 0x80013248u;
                func_800134E0(c, m);
                if (c.V0 != 0u)
                    break;
                /* addu         $a0, $s0, $zero */
                c.A0 = (uint)((int)c.S0 + (int)0);
            }
            /* addu         $a0, $s0, $zero */
            c.A0 = (uint)((int)c.S0 + (int)0);
            /* addiu        $a1, $zero, 0x1 */
            c.A1 = (uint)((int)0 + 1);
            c.RA = 0x80013258u;
            // Runs once after the stop, with A1 = 1, where func_80013268 passes 0.
            func_80013674(c, m);
            /* lw           $ra, 0x14($sp) */
            c.RA = a.ReadU32((uint)((int)c.SP + 20));
            /* lw           $s0, 0x10($sp) */
            c.S0 = a.ReadU32((uint)((int)c.SP + 16));
            /* addiu        $sp, $sp, 0x18 */
            c.SP = (uint)((int)c.SP + 24);
        }
    }
}
