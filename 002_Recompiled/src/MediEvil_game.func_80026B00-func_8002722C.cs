/*
 * Maintains a linked list of nodes and fills per-node tables of 8-byte entries, working only
 * through the register context c and the memory m cast to PSMemory. func_80026B00 copies and
 * adjusts a run of 0x74-byte records and pushes the node in A3 onto a list whose head is word +4
 * of a fixed global record. When the word at S6+0x2C is nonzero, it also stores that node in the
 * slot at GP+0x460 and dispatches to that word. func_80026C6C, func_80026DF0 and func_80026E90 all
 * work on the node found in that slot, and func_80026C6C and func_80026E90 tag its word +4 with
 * 0x80000 or 0x100000. func_80026E20 tests those tags while walking the whole list, and leaves the
 * slot at zero. func_80026F74 builds a 0x58-byte record whose pointer it keeps in word +8 of the
 * same global record, and func_8002722C later passes that record's two buffers and then the record
 * to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Expects S4 as a starting index, S5 as a source, V0 as the offset giving the destination
    /// S5+V0, S6 as the base whose halfword +0xA and word +0x2C are read, S7 as a signed
    /// adjustment, A3 as a node, and a frame at SP whose word +0x14 is the end index; it leaves A3
    /// in V0 and pops 0x68 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026B00(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // A non-positive S7 skips the whole copy loop; with S7 > 0 the body runs at least once and
        // then stops when S4 reaches the word at SP+0x14, so S7 gates the loop but does not count
        // it.
        if((int)c.S7 <= 0)
        {
            c.S3 = c.S5 + c.V0;
        }
        else
        {
            // S3 walks the destination and S5 the source in steps of 0x74; S0 = S3+10 and S2 =
            // S5+6 let the halfword moves below use small fixed offsets.
            c.S3 = c.S5 + c.V0;
            c.S0 = c.S3 + 0x000Au;
            c.S2 = c.S5 + 0x0006u;
            while(true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S3; // Detected MIPS pseudo instruction: MOVE
                c.A1 = c.S5; // Detected MIPS pseudo instruction: MOVE
                c.A2 = 0x00000074u; // Detected MIPS pseudo instruction: LI
                // A3 is spilled before the call and reloaded afterwards so the node survives
                // func_800234C4.
                a.WriteU32(c.SP + 0x0000002Cu, c.A3);
                c.RA = 0x80026B24u; // Detected MIPS pseudo instruction: LA
                // Called with A0 = destination, A1 = source and A2 = 0x74, the same size used for
                // every stride in this loop.
                func_800234C4(c, m);
                // Swaps the two halfword pairs: destination +4/+6 take source +8/+10, and
                // destination +8/+10 take source +4/+6 (S0-6 is S3+4, S2+2 is S5+8).
                c.V0 = a.ReadU16(c.S2 + 0x0002u);
                a.WriteU16(c.S0 - 0x0006u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 0x0004u);
                a.WriteU16(c.S0 - 0x0004u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 - 0x0002u);
                a.WriteU16(c.S0 - 0x0002u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 0x0000u);
                a.WriteU16(c.S0 + 0x0000u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S6 + 0x000Au);
                c.A3 = a.ReadU32(c.SP + 0x0000002Cu);
                // When S4 is at or past the halfword at S6+0xA, S7 is also added to destination +4
                // and +6; below it only +8 and +10 get S7. Example: S7 = 3, S4 = 5, limit 4: all
                // four halfwords grow by 3, and each sum wraps at 16 bits when written back.
                c.V0 = (uint)((int)c.S4 < (int)c.V0 ? 1 : 0);
                if(c.V0 == 0u)
                {
                    c.V0 = a.ReadU16(c.S0 - 0x0006u);
                    c.V1 = a.ReadU16(c.S0 - 0x0004u);
                    c.V0 = c.V0 + c.S7;
                    c.V1 = c.V1 + c.S7;
                    a.WriteU16(c.S0 - 0x0006u, (ushort)c.V0);
                    a.WriteU16(c.S0 - 0x0004u, (ushort)c.V1);
                }
                c.V0 = a.ReadU16(c.S0 - 0x0002u);
                c.V1 = a.ReadU16(c.S0 + 0x0000u);
                c.V0 = c.V0 + c.S7;
                c.V1 = c.V1 + c.S7;
                a.WriteU16(c.S0 - 0x0002u, (ushort)c.V0);
                a.WriteU16(c.S0 + 0x0000u, (ushort)c.V1);
                c.V1 = a.ReadU32(c.S3 + 0x0000u);
                // Only records whose first word is 6 get the extra byte shuffle.
                c.V0 = 0x00000006u;
                if(c.V1 == c.V0)
                {
                    c.S1 = 0u; // Detected MIPS pseudo instruction: MOVE
                    // A1 starts at S3+0x25; each of the two passes swaps the byte at A1-0xC with
                    // A1+0xC and the byte at A1 with A1+0x18, then moves A1 on by 0x34. The first
                    // pass swaps record bytes 0x19/0x31 and 0x25/0x3D, the second 0x4D/0x65 and
                    // 0x59/0x71, all inside the 0x74-byte record.
                    c.A1 = c.S3 + 0x0025u;
                    while(true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = a.ReadU8(c.A1 + 0x000Cu);
                        c.V1 = a.ReadU8(c.A1 - 0x000Cu);
                        c.V0 = a.ReadU8(c.A1 + 0x0000u);
                        a.WriteU8(c.A1 - 0x000Cu, (byte)c.A0);
                        c.A0 = a.ReadU8(c.A1 + 0x0018u);
                        c.S1 = c.S1 + 1u;
                        a.WriteU8(c.A1 + 0x0018u, (byte)c.V0);
                        c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                        a.WriteU8(c.A1 + 0x000Cu, (byte)c.V1);
                        a.WriteU8(c.A1 + 0x0000u, (byte)c.A0);
                        if(c.V0 == 0u)
                        {
                            break;
                        }
                        c.A1 = c.A1 + 0x0034u;
                    }
                    c.A1 = c.A1 + 0x0034u;
                }
                // All four cursors advance one record; S4 counts records against the end index,
                // which is reloaded from SP+0x14 on every pass.
                c.S2 = c.S2 + 0x0074u;
                c.S5 = c.S5 + 0x0074u;
                c.S0 = c.S0 + 0x0074u;
                c.T6 = a.ReadU32(c.SP + 0x00000014u);
                c.S4 = c.S4 + 0x0001u;
                c.V0 = (uint)((int)c.S4 < (int)c.T6 ? 1 : 0);
                if(c.V0 == 0u)
                {
                    break;
                }
                c.S3 = c.S3 + 0x0074u;
            }
            c.S3 = c.S3 + 0x0074u;
        }
        // Pushes the node in A3 onto the list: its word +0 takes the old head from word +4 of the
        // fixed global record, then A3 becomes the new head. func_80026E20 walks this same list
        // through word +0.
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 - 0x1F84u;
        c.V1 = a.ReadU32(c.V0 + 0x0004u);
        a.WriteU32(c.A3 + 0x0000u, c.V1);
        a.WriteU32(c.V0 + 0x0004u, c.A3);
        // A nonzero word at S6+0x2C is used as a call target. The node is stored at GP+0x460
        // first, where the other methods here read it, and A3 is spilled and reloaded around the
        // call.
        c.V0 = a.ReadU32(c.S6 + 0x0000002Cu);
        if(c.V0 != 0u)
        {
            a.WriteU32(c.GP + 0x0460u, c.A3);
            a.WriteU32(c.SP + 0x0000002Cu, c.A3);
            c.RA = 0x80026C34u; // Detected MIPS pseudo instruction: LA
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A3 = a.ReadU32(c.SP + 0x0000002Cu);
        }
        // Restores the values kept at SP+0x40..0x64, then returns the node in V0 after popping the
        // 0x68-byte frame.
        c.RA = a.ReadU32(c.SP + 0x00000064u);
        c.FP = a.ReadU32(c.SP + 0x00000060u);
        c.S7 = a.ReadU32(c.SP + 0x0000005Cu);
        c.S6 = a.ReadU32(c.SP + 0x00000058u);
        c.S5 = a.ReadU32(c.SP + 0x00000054u);
        c.S4 = a.ReadU32(c.SP + 0x00000050u);
        c.S3 = a.ReadU32(c.SP + 0x0000004Cu);
        c.S2 = a.ReadU32(c.SP + 0x00000048u);
        c.S1 = a.ReadU32(c.SP + 0x00000044u);
        c.S0 = a.ReadU32(c.SP + 0x00000040u);
        c.V0 = c.A3; // Detected MIPS pseudo instruction: MOVE
        c.SP = c.SP + 0x00000068u;
    }

    /// <summary>
    /// Resets the current node's block and fills halfword +6 of entries in its 8-byte table from
    /// func_800A43B8 results through two signed-byte tables, then tags word +4 of the node with
    /// 0x80000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026C6C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x00000038u;
        a.WriteU32(c.SP + 0x00000028u, c.S6);
        // S6 is the node last stored at GP+0x460, for example by func_80026B00 before its
        // dispatch.
        c.S6 = a.ReadU32(c.GP + 0x0460u);
        a.WriteU32(c.SP + 0x00000030u, c.RA);
        a.WriteU32(c.SP + 0x0000002Cu, c.S7);
        a.WriteU32(c.SP + 0x00000024u, c.S5);
        a.WriteU32(c.SP + 0x00000020u, c.S4);
        a.WriteU32(c.SP + 0x0000001Cu, c.S3);
        a.WriteU32(c.SP + 0x00000018u, c.S2);
        a.WriteU32(c.SP + 0x00000014u, c.S1);
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        // Points node word +0xC at the block from word +0x24, then writes 0x1000, 0, 0x1000 and 0
        // into the block's first four words and 0x1000 into halfword +0x10. The pointer is
        // reloaded from +0xC before each store. func_80026E90 performs the same reset.
        c.V0 = a.ReadU32(c.S6 + 0x00000024u);
        c.V1 = 0x00001000u;
        a.WriteU32(c.S6 + 0x0000000Cu, c.V0);
        a.WriteU32(c.V0 + 0x0000u, c.V1);
        c.V0 = a.ReadU32(c.S6 + 0x0000000Cu);
        a.WriteU32(c.V0 + 0x0004u, 0x00000000u);
        c.V0 = a.ReadU32(c.S6 + 0x0000000Cu);
        a.WriteU32(c.V0 + 0x0008u, c.V1);
        c.V0 = a.ReadU32(c.S6 + 0x0000000Cu);
        a.WriteU32(c.V0 + 0x000Cu, 0x00000000u);
        c.V0 = a.ReadU32(c.S6 + 0x0000000Cu);
        a.WriteU16(c.V0 + 0x0010u, (ushort)c.V1);
        // S3 comes from node word +0x20. Its halfword +8 acts as a row total, word +0x18 as a
        // first row, and halfword +0xA as the entries per row; a total below 4 skips the fill.
        c.S3 = a.ReadU32(c.S6 + 0x00000020u);
        c.V0 = a.ReadU16(c.S3 + 0x0008u);
        c.V0 = (uint)(c.V0 < 0x00000004u ? 1 : 0);
        if(c.V0 != 0u)
        {
            c.V0 = 0xFE030000u;
        }
        else
        {
            c.V0 = 0xFE030000u;
            c.V1 = a.ReadU32(c.S3 + 0x0018u);
            c.V0 = a.ReadU16(c.S3 + 0x0008u);
            // When the total equals the first row there is nothing to fill. Otherwise rows S2 = 0
            // .. total-first-1 are processed, and the limit is compared unsigned.
            if(c.V0 == c.V1)
            {
                c.S2 = 0u; // Detected MIPS pseudo instruction: MOVE
            }
            else
            {
                c.S2 = 0u; // Detected MIPS pseudo instruction: MOVE
                // S7 here, and S5 and S4 below, index two signed-byte tables four bytes apart by
                // the row counter S2.
                c.V0 = 0x800D0000u;
                c.S7 = c.V0 + 0x495Cu;
                c.V0 = c.S2 + c.V1;
                while(true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.S3 + 0x000Au);
                    // Row S2 starts at entry (first + S2 + 1) * per-row, and each entry is 8
                    // bytes, so S1 is node word +0x18 plus that count times 8. Example: first 1,
                    // per-row 3 and S2 0 give entry 6, byte offset 48.
                    c.V0 = c.V0 + 1u;
                    long product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.S0 = 0u; // Detected MIPS pseudo instruction: MOVE
                    c.V1 = a.ReadU32(c.S6 + 0x00000018u);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 3;
                    // A zero per-row count skips the inner loop for this row.
                    if(c.A0 == 0u)
                    {
                        c.S1 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.S1 = c.V1 + c.V0;
                        c.S5 = c.S2 + c.S7;
                        c.V0 = 0x800D0000u;
                        c.V0 = c.V0 + 0x4960u;
                        c.S4 = c.S2 + c.V0;
                        while(true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.S0 = c.S0 + 1u;
                            c.RA = 0x80026D50u; // Detected MIPS pseudo instruction: LA
                            func_800A43B8(c, m);
                            // With a nonzero divisor from the second table, HI gets the remainder
                            // of func_800A43B8's V0 by it, truncated toward zero. The 0x80000000 /
                            // -1 case is set by hand because C# int division would throw on it.
                            c.V1 = (uint)(sbyte)a.ReadU8(c.S4 + 0x0000u);
                            if(c.V1 != 0u)
                            {
                                if(c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                                {
                                    c.LO = 0x80000000u;
                                    c.HI = 0x00000000u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            // Halfword +6 of the entry becomes the first-table byte plus that
                            // remainder. Example: byte 10, divisor 5 and V0 = 23 give 10 + 3 = 13;
                            // a negative V0 gives a remainder of 0 or below.
                            c.V0 = a.ReadU8(c.S5 + 0x0000u);
                            c.V0 = c.V0 << 24;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            c.V0 = c.V0 + c.V1;
                            a.WriteU16(c.S1 + 0x0006u, (ushort)c.V0);
                            c.V0 = a.ReadU16(c.S3 + 0x000Au);
                            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                            if(c.V0 == 0u)
                            {
                                break;
                            }
                            c.S1 = c.S1 + 0x0008u;
                        }
                        c.S1 = c.S1 + 0x0008u;
                    }
                    // The total and first row are reread from S3 on each pass rather than cached.
                    c.V1 = a.ReadU32(c.S3 + 0x0018u);
                    c.V0 = a.ReadU16(c.S3 + 0x0008u);
                    c.S2 = c.S2 + 1u;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                    if(c.V0 == 0u)
                    {
                        break;
                    }
                    c.V0 = c.S2 + c.V1;
                }
                c.V0 = c.S2 + c.V1;
            }
            c.V0 = 0xFE030000u;
        }
        // Clears bits 0x01FC0000 of node word +4 (mask 0xFE03FFFF) and sets 0x80000; every path
        // leaves 0xFE030000 in V0 before this point. func_80026E20 tests this bit.
        c.V1 = a.ReadU32(c.S6 + 0x0004u);
        c.V0 = c.V0 | 0x0000FFFFu;
        c.V1 = c.V1 & c.V0;
        c.V0 = 0x00080000u;
        c.V1 = c.V1 | c.V0;
        a.WriteU32(c.S6 + 0x0004u, c.V1);
        c.RA = a.ReadU32(c.SP + 0x00000030u);
        c.S7 = a.ReadU32(c.SP + 0x0000002Cu);
        c.S6 = a.ReadU32(c.SP + 0x00000028u);
        c.S5 = a.ReadU32(c.SP + 0x00000024u);
        c.S4 = a.ReadU32(c.SP + 0x00000020u);
        c.S3 = a.ReadU32(c.SP + 0x0000001Cu);
        c.S2 = a.ReadU32(c.SP + 0x00000018u);
        c.S1 = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP = c.SP + 0x00000038u;
        return;
    }

    /// <summary>
    /// Copies the words at +0x24, +0x28 and +0x2C of the record at GP+0x474 into +0x14..+0x1C of
    /// the block pointed to by word +0x24 of the current node at GP+0x460. Those words sit just
    /// after the ones that func_80026C6C and func_80026E90 reset at +0..+0x10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026DF0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 0x0460u);
        c.V1 = a.ReadU32(c.GP + 0x0474u);
        c.A0 = a.ReadU32(c.V0 + 0x0024u);
        c.V0 = a.ReadU32(c.V1 + 0x0024u);
        a.WriteU32(c.A0 + 0x0014u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x0028u);
        a.WriteU32(c.A0 + 0x0018u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x002Cu);
        a.WriteU32(c.A0 + 0x001Cu, c.V0);
        return;
    }

    /// <summary>
    /// Walks the whole list from word +4 of the global record, using GP+0x460 as the cursor, so the
    /// slot is zero on return; any later reader of GP+0x460 needs it stored again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026E20(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x1F80u);
        a.WriteU32(c.GP + 0x0460u, c.V0);
        // An empty list returns at once, with the slot already zero.
        if(c.V0 == 0u)
        {
            c.T0 = 0x00180000u;
        }
        else
        {
            c.T0 = 0x00180000u;
            c.A3 = 0x00000001u;
            c.A2 = 0xFFFFFFF7u;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = a.ReadU32(c.GP + 0x0460u);
                c.V1 = a.ReadU32(c.A1 + 0x0004u);
                // Only nodes with 0x80000 or 0x100000 in word +4, as set by func_80026C6C and
                // func_80026E90, are changed. A0 = 1 clears bit 0x8, and any other A0 sets it.
                c.V0 = c.V1 & c.T0;
                if(c.V0 != 0u)
                {
                    if(c.A0 != c.A3)
                    {
                        c.V0 = c.V1 | 0x00000008u;
                    }
                    else
                    {
                        c.V0 = c.V1 | 0x00000008u;
                        c.V0 = c.V1 & c.A2;
                    }
                    a.WriteU32(c.A1 + 0x0004u, c.V0);
                }
                // Advances the cursor through word +0 of the node, the link written by
                // func_80026B00.
                c.V0 = a.ReadU32(c.GP + 0x0460u);
                c.V0 = a.ReadU32(c.V0 + 0x0000u);
                a.WriteU32(c.GP + 0x0460u, c.V0);
            }
            while(c.V0 != 0u);
        }
        return;
    }

    /// <summary>
    /// Resets the current node's block the same way as func_80026C6C, then adds a repeating
    /// seven-entry halfword table to halfword +2 of entries in the node's 8-byte table, and marks
    /// word +4 with 0x100000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026E90(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A2 = a.ReadU32(c.GP + 0x0460u);
        c.V0 = a.ReadU32(c.A2 + 0x0024u);
        c.V1 = 0x00001000u;
        a.WriteU32(c.A2 + 0x000Cu, c.V0);
        a.WriteU32(c.V0 + 0x0000u, c.V1);
        c.V0 = a.ReadU32(c.A2 + 0x000Cu);
        a.WriteU32(c.V0 + 0x0004u, 0x00000000u);
        c.V0 = a.ReadU32(c.A2 + 0x000Cu);
        a.WriteU32(c.V0 + 0x0008u, c.V1);
        c.V0 = a.ReadU32(c.A2 + 0x000Cu);
        a.WriteU32(c.V0 + 0x000Cu, 0x00000000u);
        c.V0 = a.ReadU32(c.A2 + 0x000Cu);
        a.WriteU16(c.V0 + 0x0010u, (ushort)c.V1);
        // n is halfword +0xA of the record at node +0x20. A1 starts at halfword +2 of entry n and
        // moves forward while A0 counts n-1 down to 0, so entry n+k gets table[(n-1-k) mod 7].
        // Example: n = 3 updates entries 3, 4 and 5 with table[2], table[1] and table[0]; n = 0
        // skips the loop.
        c.V0 = a.ReadU32(c.A2 + 0x0020u);
        c.V0 = a.ReadU16(c.V0 + 0x000Au);
        c.V1 = a.ReadU32(c.A2 + 0x0018u);
        c.A0 = c.V0 - 1u;
        c.V0 = c.V0 << 3;
        if((int)c.A0 < 0)
        {
            c.V1 = c.V1 + c.V0;
        }
        else
        {
            c.V1 = c.V1 + c.V0;
            c.V0 = 0x800D0000u;
            c.T0 = c.V0 + 0x4964u;
            c.A3 = 0x92490000u;
            c.A3 = c.A3 | 0x00002493u;
            c.A1 = c.V1 + 0x0002u;
            while(true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Finds A0 mod 7 by multiply-high. For A0 = 10, HI is -5 because 0x92492493 is
                // negative as an int; -5+10 = 5, and >>2 gives quotient 1, so the remainder is
                // 10-7 = 3. Doubling the remainder gives the byte offset into the halfword table.
                long product = (long)(int)c.A0 * (long)(int)c.A3;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V0 = (uint)((int)c.A0 >> 31);
                c.T1 = c.HI;
                c.V1 = c.T1 + c.A0;
                c.V1 = (uint)((int)c.V1 >> 2);
                c.V1 = c.V1 - c.V0;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.A0 - c.V0;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.T0;
                c.V1 = a.ReadU16(c.A1 + 0x0000u);
                c.V0 = a.ReadU16(c.V0 + 0x0000u);
                c.A0 = c.A0 - 1u;
                // The sum wraps at 16 bits when stored.
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.A1 + 0x0000u, (ushort)c.V1);
                if((int)c.A0 < 0)
                {
                    break;
                }
                c.A1 = c.A1 + 0x0008u;
            }
            c.A1 = c.A1 + 0x0008u;
        }
        // Uses the same mask as func_80026C6C to clear bits 0x01FC0000 but sets 0x100000, so word
        // +4 shows which of the two methods ran last.
        c.V0 = 0xFE030000u;
        c.V1 = a.ReadU32(c.A2 + 0x0004u);
        c.V0 = c.V0 | 0x0000FFFFu;
        c.V1 = c.V1 & c.V0;
        c.V0 = 0x00100000u;
        c.V1 = c.V1 | c.V0;
        a.WriteU32(c.A2 + 0x0004u, c.V1);
        return;
    }

    /// <summary>
    /// Builds a 0x58-byte record from the parameter block in A0 and stores its pointer in word +8
    /// of the global record, where func_8002722C reads it back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026F74(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x00000030u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        // A0 is kept in S0 because A0 is reused for call arguments.
        c.S0 = c.A0; // Detected MIPS pseudo instruction: MOVE
        c.A0 = 0x00000058u;
        c.A1 = 0x00000000u;
        a.WriteU32(c.SP + 0x0000002Cu, c.RA);
        a.WriteU32(c.SP + 0x00000028u, c.S6);
        a.WriteU32(c.SP + 0x00000024u, c.S5);
        a.WriteU32(c.SP + 0x00000020u, c.S4);
        a.WriteU32(c.SP + 0x0000001Cu, c.S3);
        a.WriteU32(c.SP + 0x00000018u, c.S2);
        a.WriteU32(c.SP + 0x00000014u, c.S1);
        c.RA = 0x80026FA8u; // Detected MIPS pseudo instruction: LA
        // Called with A0 = 0x58 and A1 = 0; the V0 result is saved to the global record first and
        // then used as the record address S3.
        func_800A403C(c, m);
        c.A0 = 0x55550000u;
        c.V1 = 0x800F0000u;
        a.WriteU32(c.V1 - 0x1F7Cu, c.V0);
        // The record copies word +4 and halfword +8 of the parameter block. The count in word +0
        // is rounded toward zero to a multiple of 3 with a multiply-high by 0x55555556. Example:
        // 10 gives HI 3, minus the sign 0, times 3 = 9; -4 gives HI -2, minus -1 = -1, times 3 =
        // -3.
        c.S2 = a.ReadU32(c.S0 + 0x0000u);
        c.A0 = c.A0 | 0x00005556u;
        long product = (long)(int)c.S2 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A1 = 0x00000000u;
        c.V1 = a.ReadU32(c.S0 + 0x0004u);
        c.S3 = c.V0; // Detected MIPS pseudo instruction: MOVE
        a.WriteU32(c.S3 + 0x0000u, c.V1);
        c.V0 = a.ReadU16(c.S0 + 0x0008u);
        c.S1 = c.A1; // Detected MIPS pseudo instruction: MOVE
        a.WriteU16(c.S3 + 0x0004u, (ushort)c.V0);
        c.V0 = (uint)((int)c.S2 >> 31);
        c.T4 = c.HI;
        c.V0 = c.T4 - c.V0;
        c.V1 = c.V0 << 1;
        c.S2 = c.V1 + c.V0;
        // The count n, stored at +8 and +0xC, sizes two buffers: n*8 bytes for +0x10 and n*40
        // bytes for +0x14, both requested with A1 = 0. Example: n = 9 gives 72 and 360 bytes.
        c.A0 = c.S2 << 3;
        a.WriteU32(c.S3 + 0x000Cu, c.S2);
        a.WriteU32(c.S3 + 0x0008u, c.S2);
        c.RA = 0x80027000u; // Detected MIPS pseudo instruction: LA
        func_800A403C(c, m);
        c.A0 = c.S2 << 2;
        c.A0 = c.A0 + c.S2;
        c.A0 = c.A0 << 3;
        c.A1 = 0x00000000u;
        a.WriteU32(c.S3 + 0x0010u, c.V0);
        c.RA = 0x80027018u; // Detected MIPS pseudo instruction: LA
        func_800A403C(c, m);
        // A count of 0 or below skips both buffer fills.
        if((int)c.S2 <= 0)
        {
            a.WriteU32(c.S3 + 0x0014u, c.V0);
        }
        else
        {
            a.WriteU32(c.S3 + 0x0014u, c.V0);
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each 8-byte entry in the +0x10 buffer gets three halfwords at +0, +2 and +4,
                // each the low 10 bits (0..1023) of a separate func_800A43B8 result.
                c.S0 = c.S1 << 3;
                c.RA = 0x80027028u; // Detected MIPS pseudo instruction: LA
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S3 + 0x0010u);
                c.V0 = c.V0 & 0x000003FFu;
                c.V1 = c.S0 + c.V1;
                a.WriteU16(c.V1 + 0x0000u, (ushort)c.V0);
                c.RA = 0x8002703Cu; // Detected MIPS pseudo instruction: LA
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S3 + 0x0010u);
                c.V0 = c.V0 & 0x000003FFu;
                c.V1 = c.S0 + c.V1;
                a.WriteU16(c.V1 + 0x0002u, (ushort)c.V0);
                c.RA = 0x80027050u; // Detected MIPS pseudo instruction: LA
                func_800A43B8(c, m);
                c.S1 = c.S1 + 1u;
                c.V1 = a.ReadU32(c.S3 + 0x0010u);
                c.V0 = c.V0 & 0x000003FFu;
                c.S0 = c.S0 + c.V1;
                a.WriteU16(c.S0 + 0x0004u, (ushort)c.V0);
                c.V0 = (uint)((int)c.S1 < (int)c.S2 ? 1 : 0);
            }
            while(c.V0 != 0u);
        }
        // The second buffer holds 2n entries of 20 bytes in two halves of n; pass S1 fills entry
        // S1 and entry S1+n with the same values.
        c.S4 = a.ReadU32(c.S3 + 0x0014u);
        if((int)c.S2 <= 0)
        {
            c.S1 = 0u; // Detected MIPS pseudo instruction: MOVE
        }
        else
        {
            c.S1 = 0u; // Detected MIPS pseudo instruction: MOVE
            c.S6 = 0x00000004u; // Detected MIPS pseudo instruction: LI
            c.S5 = 0x00000052u; // Detected MIPS pseudo instruction: LI
            while(true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x8002708Cu; // Detected MIPS pseudo instruction: LA
                func_800A43B8(c, m);
                c.V1 = c.V0; // Detected MIPS pseudo instruction: MOVE
                // S0 = (V0 % 16) + 16 with signed truncation, because adding 15 before the shift
                // rounds negative values toward zero. Example: 37 gives 5+16 = 21 and -37 gives
                // -5+16 = 11, so S0 stays in 1..31.
                if((int)c.V1 >= 0)
                {
                    c.V0 = (uint)((int)c.V0 >> 4);
                }
                else
                {
                    c.V0 = (uint)((int)c.V0 >> 4);
                    c.V0 = c.V1 + 0x0000000Fu;
                    c.V0 = (uint)((int)c.V0 >> 4);
                }
                c.V0 = c.V0 << 4;
                c.V0 = c.V1 - c.V0;
                c.S0 = c.V0 + 0x00000010u;
                c.RA = 0x800270B0u; // Detected MIPS pseudo instruction: LA
                func_800A43B8(c, m);
                c.V1 = c.V0; // Detected MIPS pseudo instruction: MOVE
                // T0 = (V0 % 64) + 64 by the same method, so it lies in 1..127.
                if((int)c.V1 >= 0)
                {
                    c.A0 = c.V1;
                }
                else
                {
                    c.A0 = c.V1;
                    c.A0 = c.V1 + 0x0000003Fu;
                }
                c.V0 = 0x55550000u;
                c.V0 = c.V0 | 0x00005556u;
                // T2 = S1 mod 3 by the same multiply-high; for example, S1 = 5 gives quotient 1
                // and T2 = 2.
                long rowProduct = (long)(int)c.S1 * (long)(int)c.V0;
                c.LO = (uint)rowProduct;
                c.HI = (uint)(rowProduct >> 32);
                c.V0 = (uint)((int)c.A0 >> 6);
                c.V0 = c.V0 << 6;
                c.V0 = c.V1 - c.V0;
                c.T0 = c.V0 + 0x00000040u;
                c.A3 = 0x00000000u;
                c.T1 = 0x00FF0000u;
                c.T1 = c.T1 | 0x0000FFFFu;
                c.T3 = 0xFF000000u;
                c.A2 = c.A3; // Detected MIPS pseudo instruction: MOVE
                c.V1 = (uint)((int)c.S1 >> 31);
                c.T4 = c.HI;
                c.V1 = c.T4 - c.V1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.T2 = c.S1 - c.V0;
                while(true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.A2 << 2;
                    c.V0 = c.V0 + c.A2;
                    c.V0 = c.V0 << 2;
                    c.A1 = c.S4 + c.V0;
                    // Entry bytes are set as +3 = 4, +7 = 0x52, +4..+6 = S0 and +0xC..+0xE = T0.
                    a.WriteU8(c.A1 + 0x0003u, (byte)c.S6);
                    a.WriteU8(c.A1 + 0x0007u, (byte)c.S5);
                    a.WriteU8(c.A1 + 0x0004u, (byte)c.S0);
                    a.WriteU8(c.A1 + 0x0005u, (byte)c.S0);
                    a.WriteU8(c.A1 + 0x0006u, (byte)c.S0);
                    a.WriteU8(c.A1 + 0x000Cu, (byte)c.T0);
                    a.WriteU8(c.A1 + 0x000Du, (byte)c.T0);
                    // When S1 is a multiple of 3, the low 24 bits of word +0 are set to the next
                    // entry's address, and those of the next entry's word +0 to the entry after
                    // it, keeping each top byte (mask 0xFF000000). This chains entries in threes,
                    // 0→1→2, 3→4→5, and the third of each group gets no link here.
                    if(c.T2 != 0u)
                    {
                        a.WriteU8(c.A1 + 0x000Eu, (byte)c.T0);
                    }
                    else
                    {
                        a.WriteU8(c.A1 + 0x000Eu, (byte)c.T0);
                        c.V0 = c.A1 + 0x00000014u;
                        c.V0 = c.V0 & c.T1;
                        c.A0 = a.ReadU32(c.A1 + 0x0000u);
                        c.V1 = a.ReadU32(c.A1 + 0x0014u);
                        c.A0 = c.A0 & c.T3;
                        c.A0 = c.A0 | c.V0;
                        c.V1 = c.V1 & c.T3;
                        c.V0 = c.A1 + 0x00000028u;
                        c.V0 = c.V0 & c.T1;
                        c.V1 = c.V1 | c.V0;
                        a.WriteU32(c.A1 + 0x0000u, c.A0);
                        a.WriteU32(c.A1 + 0x0014u, c.V1);
                    }
                    c.A3 = c.A3 + 1u;
                    c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
                    if(c.V0 == 0u)
                    {
                        break;
                    }
                    // A2 steps by n, so the second inner pass addresses entry S1+n at S4 + n*20.
                    c.A2 = c.A2 + c.S2;
                }
                c.A2 = c.A2 + c.S2;
                c.S1 = c.S1 + 1u;
                c.V0 = (uint)((int)c.S1 < (int)c.S2 ? 1 : 0);
                if(c.V0 == 0u)
                {
                    break;
                }
                c.S4 = c.S4 + 0x00000014u;
            }
            c.S4 = c.S4 + 0x00000014u;
        }
        // Fills two 0x20-byte slots starting at record +0x1B. Each slot gets bytes 7 and 0x26,
        // halfwords of 0xFFFF, and two halfwords copied from the structure reached through
        // GP+0x7C0 and its word +0x3D4, which is reread on each pass; the second slot ends at
        // +0x53, inside the record.
        c.S1 = 0u; // Detected MIPS pseudo instruction: MOVE
        c.A3 = 0x00000007u;
        c.A2 = 0x00000026u;
        c.A1 = 0xFFFFFFFFu;
        c.A0 = c.S3 + 0x00000032u;
        while(true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            a.WriteU8(c.A0 - 0x0017u, (byte)c.A3);
            a.WriteU8(c.A0 - 0x0013u, (byte)c.A2);
            c.V1 = a.ReadU32(c.GP + 0x07C0u);
            c.V0 = a.ReadU32(c.V1 + 0x03D4u);
            c.V0 = a.ReadU16(c.V0 + 0x000Au);
            // The mask 0x19F keeps bits 0-4, 7 and 8, and the OR with 0x20 then sets bit 5, so bit
            // 6 ends clear. Example: 0x1FF becomes 0x1BF.
            c.V0 = c.V0 & 0x0000019Fu;
            c.V0 = c.V0 | 0x00000020u;
            a.WriteU16(c.A0 - 0x0004u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x03D4u);
            c.V0 = a.ReadU16(c.V0 + 0x0006u);
            c.S1 = c.S1 + 1u;
            a.WriteU16(c.A0 - 0x0012u, (ushort)c.A1);
            a.WriteU16(c.A0 - 0x0010u, (ushort)c.A1);
            a.WriteU16(c.A0 - 0x000Au, (ushort)c.A1);
            a.WriteU16(c.A0 - 0x0008u, (ushort)c.A1);
            a.WriteU16(c.A0 - 0x0002u, (ushort)c.A1);
            a.WriteU16(c.A0 + 0x0000u, (ushort)c.A1);
            a.WriteU16(c.A0 - 0x000Cu, (ushort)c.V0);
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if(c.V0 == 0u)
            {
                break;
            }
            c.A0 = c.A0 + 0x00000020u;
        }
        c.A0 = c.A0 + 0x00000020u;
        c.RA = a.ReadU32(c.SP + 0x0000002Cu);
        c.S6 = a.ReadU32(c.SP + 0x00000028u);
        c.S5 = a.ReadU32(c.SP + 0x00000024u);
        c.S4 = a.ReadU32(c.SP + 0x00000020u);
        c.S3 = a.ReadU32(c.SP + 0x0000001Cu);
        c.S2 = a.ReadU32(c.SP + 0x00000018u);
        c.S1 = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP = c.SP + 0x00000030u;
        return;
    }

    /// <summary>
    /// Takes the record saved in word +8 of the global record by func_80026F74 and passes its +0x10
    /// buffer, its +0x14 buffer and then the record itself to func_800A42B4, each as A0. The record
    /// pointer is reread from the global before every use, and the record goes last, after both of
    /// its fields have been read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002722C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x00000018u;
        a.WriteU32(c.SP + 0x00000010u, c.S0);
        c.S0 = 0x800F0000u;
        c.S0 = c.S0 - 0x1F84u;
        a.WriteU32(c.SP + 0x00000014u, c.RA);
        c.V0 = a.ReadU32(c.S0 + 0x0008u);
        c.A0 = a.ReadU32(c.V0 + 0x0010u);
        c.RA = 0x80027254u; // Detected MIPS pseudo instruction: LA
        func_800A42B4(c, m);
        c.V0 = a.ReadU32(c.S0 + 0x0008u);
        c.A0 = a.ReadU32(c.V0 + 0x0014u);
        c.RA = 0x80027268u; // Detected MIPS pseudo instruction: LA
        func_800A42B4(c, m);
        c.A0 = a.ReadU32(c.S0 + 0x0008u);
        c.RA = 0x80027274u; // Detected MIPS pseudo instruction: LA
        func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 0x00000014u);
        c.S0 = a.ReadU32(c.SP + 0x00000010u);
        c.SP = c.SP + 0x00000018u;
        return;
    }
}
