/*
 * Resolves references in a set of 8-byte entry lists by matching 16-bit ids against a table of
 * 12-byte records. A0 points to a zero-terminated array of list pointers, and each list is walked
 * until it reaches an entry whose first byte is zero. For each entry whose first byte has bit 0
 * set, the entry's 16-bit id at offset 2 is compared with the 16-bit field at offset 6 of every
 * record. The address of a matching record is written into the entry's word at offset 4. If the
 * array is empty, the method returns at once with V0 set to 0x80060000.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800130F8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32((uint)((int)c.A0 + 0));
            if (c.V0 == 0x0u)
            {
                c.V0 = 0x80060000u;
                return;
            }
            // T2 is 0x80060000 minus 0x11C4, a fixed base. The record table is reached through the
            // word at T2+24 and then the pointer at offset 96 of what that word names.
            c.V0 = 0x80060000u;
            /* addiu        $t2, $v0, -0x11c4 */
            c.T2 = (uint)(((int)c.V0 + (-4548)));
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = a.ReadU32((uint)((int)c.A0 + 0));
                /* lbu          $v0, 0x0($t0) */
                c.V0 = a.ReadU8((uint)((int)c.T0 + 0));
                // A list whose first entry byte is zero has no entries and is skipped. A3 tracks
                // the word at offset 4 of the current entry.
                if (c.V0 != 0u)
                {
                    /* addiu        $a3, $t0, 0x4 */
                    c.A3 = (uint)((int)c.T0 + 4);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        /* andi         $v0, $v0, 0x1 */
                        c.V0 = (uint)((c.V0) & 0x1u);
                        if (c.V0 != 0u)
                        {
                            // The record count is the byte at offset 8 of the table header. With a
                            // count of zero no lookup runs and the entry is left unchanged.
                            c.V0 = a.ReadU32((uint)((int)c.T2 + 24));
                            /* lw           $v0, 0x60($v0) */
                            c.V0 = a.ReadU32((uint)((int)c.V0 + 96));
                            /* lbu          $v0, 0x8($v0) */
                            c.V0 = a.ReadU8((uint)((int)c.V0 + 8));
                            if (c.V0 == 0u)
                            {
                                /* or           $a1, $zero, $zero */
                                c.A1 = (uint)(0 | 0);
                            }
                            else
                            {
                                /* or           $a1, $zero, $zero */
                                c.A1 = (uint)(0 | 0);
                                // The id is read from entry offset 2, since A3 is entry+4. A2 is
                                // the byte offset of the current record and steps by 12.
                                c.T1 = a.ReadU16((uint)((int)c.A3 + -2));
                                /* addu         $a2, $a1, $zero */
                                c.A2 = (uint)((int)c.A1 + (int)0);
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU32((uint)((int)c.T2 + 24));
                                    /* lw           $v0, 0x60($v0) */
                                    c.V0 = a.ReadU32((uint)((int)c.V0 + 96));
                                    /* lw           $v0, 0xc($v0) */
                                    c.V0 = a.ReadU32((uint)((int)c.V0 + 12));
                                    /* addu         $v1, $a2, $v0 */
                                    c.V1 = (uint)((int)c.A2 + (int)c.V0);
                                    /* lhu          $v0, 0x6($v1) */
                                    c.V0 = a.ReadU16((uint)((int)c.V1 + 6));
                                    // There is no break on a match, so the last matching record
                                    // wins. With count 3 and records 0 and 2 both matching, the
                                    // entry ends up holding base + 24. If none match, offset 4
                                    // keeps its old value.
                                    if (c.T1 == c.V0)
                                        a.WriteU32((uint)((int)c.A3 + 0), (uint)(c.V1));
                                    c.V0 = a.ReadU32((uint)((int)c.T2 + 24));
                                    /* lw           $v0, 0x60($v0) */
                                    c.V0 = a.ReadU32((uint)((int)c.V0 + 96));
                                    /* lbu          $v0, 0x8($v0) */
                                    c.V0 = a.ReadU8((uint)((int)c.V0 + 8));
                                    /* addiu        $a1, $a1, 0x1 */
                                    c.A1 = (uint)((int)c.A1 + 1);
                                    // The next index is compared, signed, against the count, which
                                    // is reread from memory on each pass.
                                    c.V0 = (uint)(((int)c.A1 < (int)c.V0) ? 1 : 0);
                                    if (c.V0 == 0u)
                                        break;
                                    /* addiu        $a2, $a2, 0xc */
                                    c.A2 = (uint)((int)c.A2 + 12);
                                }
                                /* addiu        $a2, $a2, 0xc */
                                c.A2 = (uint)((int)c.A2 + 12);
                            }
                        }
                        /* addiu        $t0, $t0, 0x8 */
                        c.T0 = (uint)((int)c.T0 + 8);
                        /* lbu          $v0, 0x0($t0) */
                        c.V0 = a.ReadU8((uint)((int)c.T0 + 0));
                        // Entries are 8 bytes apart, and a zero first byte ends the list.
                        if (c.V0 == 0u)
                            break;
                        /* addiu        $a3, $a3, 0x8 */
                        c.A3 = (uint)((int)c.A3 + 8);
                    }
                    /* addiu        $a3, $a3, 0x8 */
                    c.A3 = (uint)((int)c.A3 + 8);
                }
                // This advances to the next list pointer; a zero word ends the outer loop.
                c.A0 = (uint)((int)c.A0 + 4);
                c.V0 = a.ReadU32((uint)((int)c.A0 + 0));
            } while (c.V0 != 0u);
        }
    }
}
