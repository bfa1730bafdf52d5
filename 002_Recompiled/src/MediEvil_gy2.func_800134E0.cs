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
        /// Moves the sequence state at A0 by one entry and acts on that entry. A1 == 1 steps
        /// forward; any other value steps back. V0 returns 1 for a stop entry, the entry's word at
        /// +4 for a bit 3 entry, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800134E0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            {
                /* addiu        $sp, $sp, -0x20 */
                c.SP = (uint)((int)c.SP + (-32));
                /* sw           $s1, 0x14($sp) */
                a.WriteU32((uint)((int)c.SP + 20), (uint)(c.S1));
                /* addu         $s1, $a0, $zero */
                c.S1 = (uint)((int)c.A0 + (int)0);
            }
            // A0 is reused as the constant 1 from here on. The stores to +0x3C and +0x44 and the
            // dispatched call all see A0 = 1.
            c.V1 = 0xFFFFFFFFu;
            /* addiu        $a0, $zero, 0x1 */
            c.A0 = (uint)((int)0 + 1);
            /* sw           $ra, 0x18($sp) */
            a.WriteU32((uint)((int)c.SP + 24), (uint)(c.RA));
            if (c.A1 != c.A0)
            {
                /* sw           $s0, 0x10($sp) */
                a.WriteU32((uint)((int)c.SP + 16), (uint)(c.S0));
            }
            else
            {
                /* sw           $s0, 0x10($sp) */
                a.WriteU32((uint)((int)c.SP + 16), (uint)(c.S0));
                c.V1 = (uint)((int)c.A0 + (int)0);
            }
            /* lw           $v0, 0x44($s1) */
            c.V0 = a.ReadU32((uint)((int)c.S1 + 68));
            // +0x44 is set only by a jump and cleared on every call. The step right after a jump
            // therefore reads the jump target instead of skipping past it.
            if (c.V0 == 0u)
            {
                /* lw           $v0, 0x34($s1) */
                c.V0 = a.ReadU32((uint)((int)c.S1 + 52));
                /* addu         $v0, $v0, $v1 */
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                /* sw           $v0, 0x34($s1) */
                a.WriteU32((uint)((int)c.S1 + 52), (uint)(c.V0));
            }
            /* lw           $v1, 0x30($s1) */
            c.V1 = a.ReadU32((uint)((int)c.S1 + 48));
            /* lw           $v0, 0x64($s1) */
            c.V0 = a.ReadU32((uint)((int)c.S1 + 100));
            /* sw           $zero, 0x44($s1) */
            a.WriteU32((uint)((int)c.S1 + 68), (uint)(0));
            /* sll          $v1, $v1, 2 */
            c.V1 = (uint)((int)c.V1 << 2);
            /* addu         $v1, $v1, $v0 */
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            /* lw           $v0, 0x34($s1) */
            c.V0 = a.ReadU32((uint)((int)c.S1 + 52));
            /* lw           $v1, 0x0($v1) */
            c.V1 = a.ReadU32((uint)((int)c.V1 + 0));
            /* sll          $v0, $v0, 3 */
            c.V0 = (uint)((int)c.V0 << 3);
            /* addu         $s0, $v1, $v0 */
            c.S0 = (uint)((int)c.V1 + (int)c.V0);
            /* lbu          $v1, 0x0($s0) */
            c.V1 = a.ReadU8((uint)((int)c.S0 + 0));
            /* andi         $v0, $v1, 0x1 */
            c.V0 = (uint)((c.V1) & 0x1u);
            // The word at +0x64 is a table of 4-byte sequence pointers indexed by +0x30, and
            // entries are 8 bytes indexed by +0x34. With +0x30 = 2 and +0x34 = 5, the entry is at
            // table[2] + 40. Bit 0 marks a stop.
            if (c.V0 != 0u)
            {
                /* andi         $v0, $v1, 0x2 */
                c.V0 = (uint)((c.V1) & 0x2u);
                /* lw           $v0, 0x4($s0) */
                c.V0 = a.ReadU32((uint)((int)c.S0 + 4));
                /* sw           $v0, 0x24($s1) */
                a.WriteU32((uint)((int)c.S1 + 36), (uint)(c.V0));
                // Byte 1 is scaled by 16, so 255 becomes 4080 and always fits the halfword.
                c.V0 = a.ReadU8((uint)((int)c.S0 + 1));
                c.V0 = (uint)((int)c.V0 << 4);
                a.WriteU16((uint)((int)c.S1 + 92), (ushort)(c.V0));
                /* lbu          $v0, 0x0($s0) */
                c.V0 = a.ReadU8((uint)((int)c.S0 + 0));
                /* andi         $v0, $v0, 0x10 */
                c.V0 = (uint)((c.V0) & 0x10u);
                if (c.V0 != 0u)
                    a.WriteU32((uint)((int)c.S1 + 60), (uint)(c.A0));
                else
                    a.WriteU32((uint)((int)c.S1 + 60), (uint)(0));
                /* addiu        $v0, $zero, 0x1 */
                c.V0 = (uint)((int)0 + 1);
            }
            else
            {
                /* andi         $v0, $v1, 0x2 */
                c.V0 = (uint)((c.V1) & 0x2u);
                // Bit 1 is a jump to the sequence at +2 and the entry at +4. With bit 2 also set,
                // the jump happens only when byte 1 equals +0x38, which is then cleared.
                if (c.V0 != 0u)
                {
                    bool stateMismatch = false;
                    c.V0 = (uint)((c.V1) & 0x4u);
                    if (c.V0 != 0u)
                    {
                        /* lbu          $v1, 0x1($s0) */
                        c.V1 = a.ReadU8((uint)((int)c.S0 + 1));
                        /* lw           $v0, 0x38($s1) */
                        c.V0 = a.ReadU32((uint)((int)c.S1 + 56));
                        stateMismatch = c.V0 != c.V1;
                        c.V0 = (uint)((int)0 + (int)0);
                    }
                    // On a mismatch nothing changes, and the next call steps on normally.
                    if (!stateMismatch)
                    {
                        /* lhu          $v0, 0x2($s0) */
                        c.V0 = a.ReadU16((uint)((int)c.S0 + 2));
                        /* sw           $v0, 0x30($s1) */
                        a.WriteU32((uint)((int)c.S1 + 48), (uint)(c.V0));
                        c.V0 = a.ReadU32((uint)((int)c.S0 + 4));
                        a.WriteU32((uint)((int)c.S1 + 52), (uint)(c.V0));
                        /* lbu          $v0, 0x0($s0) */
                        c.V0 = a.ReadU8((uint)((int)c.S0 + 0));
                        /* andi         $v0, $v0, 0x4 */
                        c.V0 = (uint)((c.V0) & 0x4u);
                        if (c.V0 != 0u)
                        {
                            /* sw           $zero, 0x38($s1) */
                            a.WriteU32((uint)((int)c.S1 + 56), (uint)(0));
                        }
                        /* sw           $a0, 0x44($s1) */
                        a.WriteU32((uint)((int)c.S1 + 68), (uint)(c.A0));
                        c.V0 = (uint)((int)0 + (int)0);
                    }
                }
                else
                {
                    c.V0 = (uint)((c.V1) & 0x4u);
                    /* andi         $v0, $v1, 0x8 */
                    c.V0 = (uint)((c.V1) & 0x8u);
                    // Bit 3 calls func_80046D74 with the halfword at +2 and the byte at +1, then
                    // clears +0x48. It returns the word at +4, and a nonzero word stops the loop
                    // in func_800131E0_gy2.
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)((c.V1) & 0x20u);
                        /* lhu          $a0, 0x2($s0) */
                        c.A0 = a.ReadU16((uint)((int)c.S0 + 2));
                        /* lbu          $a1, 0x1($s0) */
                        c.A1 = a.ReadU8((uint)((int)c.S0 + 1));
                        c.RA = 0x80013618u;
                        MediEvil_game.func_80046D74(c, m);
                        /* sw           $zero, 0x48($s1) */
                        a.WriteU32((uint)((int)c.S1 + 72), (uint)(0));
                        /* lw           $v0, 0x4($s0) */
                        c.V0 = a.ReadU32((uint)((int)c.S0 + 4));
                    }
                    else
                    {
                        c.V0 = (uint)((c.V1) & 0x20u);
                        // Bit 5 calls the routine whose address is the word at +4. It uses the
                        // same byte 1 versus +0x38 test as a jump but leaves +0x38 as it is.
                        if (c.V0 != 0u)
                        {
                            bool stateMismatch = false;
                            c.V0 = (uint)((c.V1) & 0x4u);
                            if (c.V0 != 0u)
                            {
                                /* lbu          $v1, 0x1($s0) */
                                c.V1 = a.ReadU8((uint)((int)c.S0 + 1));
                                /* lw           $v0, 0x38($s1) */
                                c.V0 = a.ReadU32((uint)((int)c.S1 + 56));
                                stateMismatch = c.V0 != c.V1;
                                c.V0 = (uint)((int)0 + (int)0);
                            }
                            if (!stateMismatch)
                            {
                                /* lw           $v0, 0x4($s0) */
                                c.V0 = a.ReadU32((uint)((int)c.S0 + 4));
                                c.RA = 0x8001365Cu;
                                // The callee's V0 is discarded; this step returns 0 either way.
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = (uint)((c.V1) & 0x4u);
                        }
                        // Entries with none of bits 0, 1, 3 or 5 do nothing and return 0.
                        c.V0 = (uint)((int)0 + (int)0);
                    }
                }
            }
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
