using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Context;
using global::ZalriVel.Runtime.Memory;
using global::ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Writes one output byte at A0-1: the byte at A2, with 0x02 ORed in when A1 is nonzero and the
    /// looked-up entry has bit 0 set. It then counts down A3 and T1 and tail-calls func_80099CDC or
    /// func_80099CA0 to go on, and returns to the caller only when both counts have run out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099D88(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        bool flagged = false;
        // With A1 zero the table is not read at all, so the byte is copied unchanged. Otherwise
        // the u16 at A0-6 indexes 4-byte pointers from the word at GP+0x7C0; index 5 reads the
        // pointer at that base + 20, and only bit 0 of the u16 it addresses matters.
        if (c.A1 != 0U) {
            // lhu         $v0, -0x0006($a0)
            c.V0 = memory.ReadU16((uint)(c.A0 + 0xFFFFFFFAU));
            // lw          $v1, 0x07C0($gp)
            c.V1 = memory.ReadU32((uint)(c.GP + 0x000007C0U));
            // sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // addu        $v0, $v0, $v1
            c.V0 = (uint)(c.V0 + c.V1);
            // lw          $v0, 0x0000($v0)
            c.V0 = memory.ReadU32((uint)(c.V0 + 0x00000000U));
            // lhu         $v0, 0x0000($v0)
            c.V0 = memory.ReadU16((uint)(c.V0 + 0x00000000U));
            // andi        $v0, $v0, 0x0001
            c.V0 = c.V0 & 0x00000001U;
            flagged = c.V0 != 0U;
        }
        // lbu         $v0, 0x0000($a2)
        c.V0 = memory.ReadU8((uint)(c.A2 + 0x00000000U));
        // Only bit 1 is forced on. The other source bits pass through, and a source byte that
        // already has 0x02 keeps it even when the flag is clear.
        if (flagged) {
            // ori         $v0, $v0, 0x0002
            c.V0 = c.V0 | 0x00000002U;
        }
        // sb          $v0, -0x0001($a0)
        memory.WriteU8((uint)((c.A0 + 0xFFFFFFFFU) & 0xFFFFFFFF), (byte)c.V0);
        // addiu       $v0, $a3, -0x0001
        c.V0 = (uint)((c.A3 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        // A3 keeps all 32 bits of the decrement, but the test against T4 uses only the low 16. For
        // example, A3 = 0x10000 becomes 0xFFFF and matches a T4 of 0xFFFF.
        c.A3 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        // T1 is decremented on both paths, so it counts bytes written whichever routine continues
        // the loop.
        if (c.V0 != c.T4) {
            // addiu       $t1, $t1, -0x0001
            c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            func_80099CDC(c, memory);
            return;
        }
        // addiu       $t1, $t1, -0x0001
        c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        // Once A3 has reached T4 and T1 is also zero, nothing more is called and control returns
        // to the caller.
        if (c.T1 != 0U) {
            func_80099CA0(c, memory);
            return;
        }
    }

    /// <summary>
    /// Same steps as func_80099D88, except that the table index is the u16 at A0-8 instead of A0-6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099DC8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        bool flagged = false;
        if (c.A1 != 0U) {
            // lhu         $v0, -0x0008($a0)
            c.V0 = memory.ReadU16((uint)(c.A0 + 0xFFFFFFF8U));
            // lw          $v1, 0x07C0($gp)
            c.V1 = memory.ReadU32((uint)(c.GP + 0x000007C0U));
            // sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // addu        $v0, $v0, $v1
            c.V0 = (uint)(c.V0 + c.V1);
            // lw          $v0, 0x0000($v0)
            c.V0 = memory.ReadU32((uint)(c.V0 + 0x00000000U));
            // lhu         $v0, 0x0000($v0)
            c.V0 = memory.ReadU16((uint)(c.V0 + 0x00000000U));
            // andi        $v0, $v0, 0x0001
            c.V0 = c.V0 & 0x00000001U;
            flagged = c.V0 != 0U;
        }
        // lbu         $v0, 0x0000($a2)
        c.V0 = memory.ReadU8((uint)(c.A2 + 0x00000000U));
        if (flagged) {
            // ori         $v0, $v0, 0x0002
            c.V0 = c.V0 | 0x00000002U;
        }
        // sb          $v0, -0x0001($a0)
        memory.WriteU8((uint)((c.A0 + 0xFFFFFFFFU) & 0xFFFFFFFF), (byte)c.V0);
        // addiu       $v0, $a3, -0x0001
        c.V0 = (uint)((c.A3 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        c.A3 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        if (c.V0 != c.T4) {
            // addiu       $t1, $t1, -0x0001
            c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            func_80099CDC(c, memory);
            return;
        }
        // addiu       $t1, $t1, -0x0001
        c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        if (c.T1 != 0U) {
            func_80099CA0(c, memory);
            return;
        }
    }

    /// <summary>
    /// The variant without the table lookup: the byte at A2 is stored at A0-1 unchanged, then the
    /// same A3/T1 countdown runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099E08(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // lbu         $v0, 0x0000($a2)
        c.V0 = memory.ReadU8((uint)(c.A2 + 0x00000000U));
        // sb          $v0, -0x0001($a0)
        memory.WriteU8((uint)((c.A0 + 0xFFFFFFFFU) & 0xFFFFFFFF), (byte)c.V0);
        // addiu       $v0, $a3, -0x0001
        c.V0 = (uint)((c.A3 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        c.A3 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        if (c.V0 != c.T4) {
            // addiu       $t1, $t1, -0x0001
            c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            func_80099CDC(c, memory);
            return;
        }
        // addiu       $t1, $t1, -0x0001
        c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        if (c.T1 != 0U) {
            func_80099CA0(c, memory);
            return;
        }
    }

    /// <summary>
    /// Entry point partway through the countdown. V0 must already hold A3 minus one, because it is
    /// copied into A3 without another decrement.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099E18(CpuContext c, IMemory m)
    {
        c.A3 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        if (c.V0 != c.T4) {
            // addiu       $t1, $t1, -0x0001
            c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            func_80099CDC(c, m);
            return;
        }
        // addiu       $t1, $t1, -0x0001
        c.T1 = (uint)((c.T1 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        if (c.T1 != 0U) {
            func_80099CA0(c, m);
            return;
        }
    }

    /// <summary>
    /// Entry point after T1 has already been decremented. It only decides whether to continue at
    /// func_80099CA0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099E28(CpuContext c, IMemory m)
    {
        if (c.T1 != 0U) {
            func_80099CA0(c, m);
            return;
        }
    }

    /// <summary>
    /// Builds drawing command records at A1 from the packed data described at A0. The u16 at A0+8
    /// is the total record count and the word at A0+0x10 points at the first block. Each block is a
    /// 4-byte header (u16 type, u16 count) followed by count source entries. On the normal exit V0
    /// holds the number of bytes written at A1, a multiple of 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099E38(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // lhu         $t2, 0x0008($a0)
        c.T2 = memory.ReadU16((uint)(c.A0 + 0x00000008U));
        // lw          $t1, 0x0010($a0)
        c.T1 = memory.ReadU32((uint)(c.A0 + 0x00000010U));
        // T7 keeps the output start for the size computed at the end. With a zero record count no
        // block is read and the size comes out as 0.
        if (c.T2 == 0U) {
            // addu        $t7, $a1, $zero
            c.T7 = c.A1;
        } else {
            // addu        $t7, $a1, $zero
            c.T7 = c.A1;
            // lui         $v0, hi(D_800C6A44)
            c.V0 = 2148270080U;
            // addiu       $t9, $v0, lo(D_800C6A44)
            c.T9 = (uint)((c.V0 + 0x00006A44U) & 0xFFFFFFFF);
            // addiu       $t6, $zero, 0xFFFF
            c.T6 = 0x0000FFFFU;
            // addiu       $t8, $zero, 0x0004
            c.T8 = 0x00000004U;
            // T2 is decremented once per record written, not once per block, and the loop ends
            // only when it is exactly zero after a block. It must therefore equal the sum of the
            // block counts. A block with count 0, a type of 16 or more, or a type whose entry is
            // 0x8009A260 consumes none of it.
            do {
                Interrupts.Poll(c, m);
                // lhu         $t0, 0x0002($t1)
                c.T0 = memory.ReadU16((uint)(c.T1 + 0x00000002U));
                // lhu         $v0, 0x0000($t1)
                c.V0 = memory.ReadU16((uint)(c.T1 + 0x00000000U));
                // andi        $v1, $v0, 0xFFFF
                c.V1 = c.V0 & 0x0000FFFFU;
                // sltiu       $v0, $v1, 0x0010
                c.V0 = (uint)((c.V1 < 0x00000010U) ? 1 : 0);
                // Types 16 and up lie outside the 16-entry table. Only the 4-byte header is
                // stepped over, so T1 then points at whatever follows it, and T2 is left
                // unchanged.
                if (c.V0 == 0U) {
                    // addiu       $t1, $t1, 0x0004
                    c.T1 = (uint)((c.T1 + 0x00000004U) & 0xFFFFFFFF);
                } else {
                    // addiu       $t1, $t1, 0x0004
                    c.T1 = (uint)((c.T1 + 0x00000004U) & 0xFFFFFFFF);
                    // sll         $v0, $v1, 2
                    c.V0 = c.V1 << 2;
                    // addu        $v0, $v0, $t9
                    c.V0 = (uint)(c.V0 + c.T9);
                    // lw          $v0, 0x0000($v0)
                    c.V0 = memory.ReadU32((uint)(c.V0 + 0x00000000U));
                    // The table base is 0x800C0000 + 0x6A44 = 0x800C6A44, and type 3 reads the
                    // entry at 0x800C6A50. The first three cases match the addresses of
                    // func_80099E8C, func_80099ED8 and func_80099F28 and repeat their loops, so a
                    // change to one has to be made to the other.
                    switch (c.V0) {
                        // 20-byte records from 12-byte source entries. The source is only stepped
                        // over: each record gets just byte 3 = 4 (from T8) and byte 7 = 0x20, and
                        // its other 18 bytes keep what was already in memory. Byte 3 is the record
                        // length in words after its first word, (20 - 4) / 4 = 4, and every case
                        // here keeps that relation.
                        case 0x80099E8CU:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            // The count is a u16, so count-1 masks to 0xFFFF exactly when it is
                            // zero. Such a block writes nothing and consumes no T2.
                            if (c.V0 == c.T6) {
                                // addiu       $v1, $a1, 0x0007
                                c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                                // In a do-while, continue goes to the T2 test, so every skipped
                                // block still ends the loop when T2 is already zero.
                                continue;
                            }
                            // addiu       $v1, $a1, 0x0007
                            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                            // addiu       $a3, $zero, 0x0020
                            c.A3 = 0x00000020U;
                            // addiu       $a0, $zero, 0xFFFF
                            c.A0 = 0x0000FFFFU;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // sb          $t8, -0x0004($v1)
                                memory.WriteU8((uint)((c.V1 + 0xFFFFFFFCU) & 0xFFFFFFFF), (byte)c.T8);
                                // sb          $a3, 0x0000($v1)
                                memory.WriteU8((uint)(c.V1 + 0x00000000U), (byte)c.A3);
                                // addiu       $v1, $v1, 0x0014
                                c.V1 = (uint)((c.V1 + 0x00000014U) & 0xFFFFFFFF);
                                // addiu       $a1, $a1, 0x0014
                                c.A1 = (uint)((c.A1 + 0x00000014U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x000C
                                c.T1 = (uint)((c.T1 + 0x0000000CU) & 0xFFFFFFFF);
                                // addiu       $v0, $t0, -0x0001
                                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                c.T0 = c.V0;
                                c.V0 = c.V0 & 0x0000FFFFU;
                                // Counting down to 0xFFFF in 16 bits runs the body exactly count
                                // times. T2 is decremented on count-1 of the passes and once more
                                // after the loop.
                                if (c.V0 == c.A0) {
                                    break;
                                }
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            }
                            // addiu       $t2, $t2, -0x0001
                            c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            continue;
                        // 24-byte records from 16-byte entries, header bytes only: byte 3 = 5 and
                        // byte 7 = 0x28, since (24 - 4) / 4 = 5.
                        case 0x80099ED8U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $v1, $a1, 0x0007
                                c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                                continue;
                            }
                            // addiu       $v1, $a1, 0x0007
                            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                            // addiu       $t3, $zero, 0x0005
                            c.T3 = 0x00000005U;
                            // addiu       $a3, $zero, 0x0028
                            c.A3 = 0x00000028U;
                            // addiu       $a0, $zero, 0xFFFF
                            c.A0 = 0x0000FFFFU;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // sb          $t3, -0x0004($v1)
                                memory.WriteU8((uint)((c.V1 + 0xFFFFFFFCU) & 0xFFFFFFFF), (byte)c.T3);
                                // sb          $a3, 0x0000($v1)
                                memory.WriteU8((uint)(c.V1 + 0x00000000U), (byte)c.A3);
                                // addiu       $v1, $v1, 0x0018
                                c.V1 = (uint)((c.V1 + 0x00000018U) & 0xFFFFFFFF);
                                // addiu       $a1, $a1, 0x0018
                                c.A1 = (uint)((c.A1 + 0x00000018U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x0010
                                c.T1 = (uint)((c.T1 + 0x00000010U) & 0xFFFFFFFF);
                                // addiu       $v0, $t0, -0x0001
                                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                c.T0 = c.V0;
                                c.V0 = c.V0 & 0x0000FFFFU;
                                if (c.V0 == c.A0) {
                                    break;
                                }
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            }
                            // addiu       $t2, $t2, -0x0001
                            c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            continue;
                        // 32-byte records from 24-byte entries. The words at entry +8 and +0xC go
                        // to record +0xC and +0x14, and the u16 at +0x10 goes to +0x1C. Bytes 3
                        // and 7 get 7 and 0x24, and the rest of the record is left as it was. A0
                        // and A3 run 0x1C and 0x10 ahead of the record and entry, so every access
                        // uses a small negative offset.
                        case 0x80099F28U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $t5, $zero, 0x0007
                                c.T5 = 0x00000007U;
                                continue;
                            }
                            // addiu       $t5, $zero, 0x0007
                            c.T5 = 0x00000007U;
                            // addiu       $t4, $zero, 0x0024
                            c.T4 = 0x00000024U;
                            // addiu       $t3, $zero, 0xFFFF
                            c.T3 = 0x0000FFFFU;
                            // addiu       $a3, $t1, 0x0010
                            c.A3 = (uint)((c.T1 + 0x00000010U) & 0xFFFFFFFF);
                            // addiu       $a0, $a1, 0x001C
                            c.A0 = (uint)((c.A1 + 0x0000001CU) & 0xFFFFFFFF);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // addiu       $a1, $a1, 0x0020
                                c.A1 = (uint)((c.A1 + 0x00000020U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x0018
                                c.T1 = (uint)((c.T1 + 0x00000018U) & 0xFFFFFFFF);
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // addiu       $v1, $t0, -0x0001
                                c.V1 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sb          $t5, -0x0019($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFE7U) & 0xFFFFFFFF), (byte)c.T5);
                                // sb          $t4, -0x0015($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFEBU) & 0xFFFFFFFF), (byte)c.T4);
                                // lw          $v0, -0x0008($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFF8U) & 0xFFFFFFFF));
                                c.T0 = c.V1;
                                // sw          $v0, -0x0010($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF0U) & 0xFFFFFFFF), c.V0);
                                // lw          $v0, -0x0004($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFFCU) & 0xFFFFFFFF));
                                // andi        $v1, $v1, 0xFFFF
                                c.V1 = c.V1 & 0x0000FFFFU;
                                // sw          $v0, -0x0008($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF8U) & 0xFFFFFFFF), c.V0);
                                // lhu         $v0, 0x0000($a3)
                                c.V0 = memory.ReadU16((uint)(c.A3 + 0x00000000U));
                                // addiu       $a3, $a3, 0x0018
                                c.A3 = (uint)((c.A3 + 0x00000018U) & 0xFFFFFFFF);
                                // sh          $v0, 0x0000($a0)
                                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V0);
                                // The exit test uses V1, the decremented count masked to 16 bits,
                                // while T0 keeps the unmasked value for the next pass.
                                if (c.V1 == c.T3) {
                                    break;
                                }
                                // addiu       $a0, $a0, 0x0020
                                c.A0 = (uint)((c.A0 + 0x00000020U) & 0xFFFFFFFF);
                            }
                            // addiu       $a0, $a0, 0x0020
                            c.A0 = (uint)((c.A0 + 0x00000020U) & 0xFFFFFFFF);
                            continue;
                        // 40-byte records from 28-byte entries. The words at +0xC and +0x10 go to
                        // +0xC and +0x14, and the u16s at +0x14 and +0x16 go to +0x24 and +0x1C.
                        // Bytes 3 and 7 get 9 and 0x2C.
                        case 0x80099F98U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $t5, $zero, 0x0009
                                c.T5 = 0x00000009U;
                                continue;
                            }
                            // addiu       $t5, $zero, 0x0009
                            c.T5 = 0x00000009U;
                            // addiu       $t4, $zero, 0x002C
                            c.T4 = 0x0000002CU;
                            // addiu       $t3, $zero, 0xFFFF
                            c.T3 = 0x0000FFFFU;
                            // addiu       $a3, $t1, 0x0016
                            c.A3 = (uint)((c.T1 + 0x00000016U) & 0xFFFFFFFF);
                            // addiu       $a0, $a1, 0x001C
                            c.A0 = (uint)((c.A1 + 0x0000001CU) & 0xFFFFFFFF);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // addiu       $a1, $a1, 0x0028
                                c.A1 = (uint)((c.A1 + 0x00000028U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x001C
                                c.T1 = (uint)((c.T1 + 0x0000001CU) & 0xFFFFFFFF);
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sb          $t5, -0x0019($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFE7U) & 0xFFFFFFFF), (byte)c.T5);
                                // sb          $t4, -0x0015($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFEBU) & 0xFFFFFFFF), (byte)c.T4);
                                // lw          $v0, -0x000A($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFF6U) & 0xFFFFFFFF));
                                // addiu       $v1, $t0, -0x0001
                                c.V1 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sw          $v0, -0x0010($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF0U) & 0xFFFFFFFF), c.V0);
                                // lw          $v0, -0x0006($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFFAU) & 0xFFFFFFFF));
                                c.T0 = c.V1;
                                // sw          $v0, -0x0008($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF8U) & 0xFFFFFFFF), c.V0);
                                // lhu         $v0, -0x0002($a3)
                                c.V0 = memory.ReadU16((uint)((c.A3 + 0xFFFFFFFEU) & 0xFFFFFFFF));
                                // andi        $v1, $v1, 0xFFFF
                                c.V1 = c.V1 & 0x0000FFFFU;
                                // sh          $v0, 0x0008($a0)
                                memory.WriteU16((uint)((c.A0 + 0x00000008U) & 0xFFFFFFFF), (ushort)c.V0);
                                // lhu         $v0, 0x0000($a3)
                                c.V0 = memory.ReadU16((uint)(c.A3 + 0x00000000U));
                                // addiu       $a3, $a3, 0x001C
                                c.A3 = (uint)((c.A3 + 0x0000001CU) & 0xFFFFFFFF);
                                // sh          $v0, 0x0000($a0)
                                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V0);
                                if (c.V1 == c.T3) {
                                    break;
                                }
                                // addiu       $a0, $a0, 0x0028
                                c.A0 = (uint)((c.A0 + 0x00000028U) & 0xFFFFFFFF);
                            }
                            // addiu       $a0, $a0, 0x0028
                            c.A0 = (uint)((c.A0 + 0x00000028U) & 0xFFFFFFFF);
                            continue;
                        // 28-byte records from 16-byte entries, header bytes only: 6 and 0x30,
                        // since (28 - 4) / 4 = 6.
                        case 0x8009A010U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $v1, $a1, 0x0007
                                c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                                continue;
                            }
                            // addiu       $v1, $a1, 0x0007
                            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                            // addiu       $t3, $zero, 0x0006
                            c.T3 = 0x00000006U;
                            // addiu       $a3, $zero, 0x0030
                            c.A3 = 0x00000030U;
                            // addiu       $a0, $zero, 0xFFFF
                            c.A0 = 0x0000FFFFU;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // sb          $t3, -0x0004($v1)
                                memory.WriteU8((uint)((c.V1 + 0xFFFFFFFCU) & 0xFFFFFFFF), (byte)c.T3);
                                // sb          $a3, 0x0000($v1)
                                memory.WriteU8((uint)(c.V1 + 0x00000000U), (byte)c.A3);
                                // addiu       $v1, $v1, 0x001C
                                c.V1 = (uint)((c.V1 + 0x0000001CU) & 0xFFFFFFFF);
                                // addiu       $a1, $a1, 0x001C
                                c.A1 = (uint)((c.A1 + 0x0000001CU) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x0010
                                c.T1 = (uint)((c.T1 + 0x00000010U) & 0xFFFFFFFF);
                                // addiu       $v0, $t0, -0x0001
                                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                c.T0 = c.V0;
                                c.V0 = c.V0 & 0x0000FFFFU;
                                if (c.V0 == c.A0) {
                                    break;
                                }
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            }
                            // addiu       $t2, $t2, -0x0001
                            c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            continue;
                        // 36-byte records from 20-byte entries, header bytes only: 8 and 0x38,
                        // since (36 - 4) / 4 = 8.
                        case 0x8009A060U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $v1, $a1, 0x0007
                                c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                                continue;
                            }
                            // addiu       $v1, $a1, 0x0007
                            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
                            // addiu       $t3, $zero, 0x0008
                            c.T3 = 0x00000008U;
                            // addiu       $a3, $zero, 0x0038
                            c.A3 = 0x00000038U;
                            // addiu       $a0, $zero, 0xFFFF
                            c.A0 = 0x0000FFFFU;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // sb          $t3, -0x0004($v1)
                                memory.WriteU8((uint)((c.V1 + 0xFFFFFFFCU) & 0xFFFFFFFF), (byte)c.T3);
                                // sb          $a3, 0x0000($v1)
                                memory.WriteU8((uint)(c.V1 + 0x00000000U), (byte)c.A3);
                                // addiu       $v1, $v1, 0x0024
                                c.V1 = (uint)((c.V1 + 0x00000024U) & 0xFFFFFFFF);
                                // addiu       $a1, $a1, 0x0024
                                c.A1 = (uint)((c.A1 + 0x00000024U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x0014
                                c.T1 = (uint)((c.T1 + 0x00000014U) & 0xFFFFFFFF);
                                // addiu       $v0, $t0, -0x0001
                                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                c.T0 = c.V0;
                                c.V0 = c.V0 & 0x0000FFFFU;
                                if (c.V0 == c.A0) {
                                    break;
                                }
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            }
                            // addiu       $t2, $t2, -0x0001
                            c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            continue;
                        // 40-byte records from 28-byte entries. The words at +0xC and +0x10 go to
                        // +0xC and +0x18, and the u16 at +0x14 goes to +0x24. Bytes 3 and 7 get 9
                        // and 0x34.
                        case 0x8009A0B0U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $t5, $zero, 0x0009
                                c.T5 = 0x00000009U;
                                continue;
                            }
                            // addiu       $t5, $zero, 0x0009
                            c.T5 = 0x00000009U;
                            // addiu       $t4, $zero, 0x0034
                            c.T4 = 0x00000034U;
                            // addiu       $t3, $zero, 0xFFFF
                            c.T3 = 0x0000FFFFU;
                            // addiu       $a3, $t1, 0x0014
                            c.A3 = (uint)((c.T1 + 0x00000014U) & 0xFFFFFFFF);
                            // addiu       $a0, $a1, 0x0024
                            c.A0 = (uint)((c.A1 + 0x00000024U) & 0xFFFFFFFF);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // addiu       $a1, $a1, 0x0028
                                c.A1 = (uint)((c.A1 + 0x00000028U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x001C
                                c.T1 = (uint)((c.T1 + 0x0000001CU) & 0xFFFFFFFF);
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // addiu       $v1, $t0, -0x0001
                                c.V1 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sb          $t5, -0x0021($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFDFU) & 0xFFFFFFFF), (byte)c.T5);
                                // sb          $t4, -0x001D($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFE3U) & 0xFFFFFFFF), (byte)c.T4);
                                // lw          $v0, -0x0008($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFF8U) & 0xFFFFFFFF));
                                c.T0 = c.V1;
                                // sw          $v0, -0x0018($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFE8U) & 0xFFFFFFFF), c.V0);
                                // lw          $v0, -0x0004($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFFCU) & 0xFFFFFFFF));
                                // andi        $v1, $v1, 0xFFFF
                                c.V1 = c.V1 & 0x0000FFFFU;
                                // sw          $v0, -0x000C($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF4U) & 0xFFFFFFFF), c.V0);
                                // lhu         $v0, 0x0000($a3)
                                c.V0 = memory.ReadU16((uint)(c.A3 + 0x00000000U));
                                // addiu       $a3, $a3, 0x001C
                                c.A3 = (uint)((c.A3 + 0x0000001CU) & 0xFFFFFFFF);
                                // sh          $v0, 0x0000($a0)
                                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V0);
                                if (c.V1 == c.T3) {
                                    break;
                                }
                                // addiu       $a0, $a0, 0x0028
                                c.A0 = (uint)((c.A0 + 0x00000028U) & 0xFFFFFFFF);
                            }
                            // addiu       $a0, $a0, 0x0028
                            c.A0 = (uint)((c.A0 + 0x00000028U) & 0xFFFFFFFF);
                            continue;
                        // 52-byte records from 36-byte entries. The words at +0x10 and +0x14 go to
                        // +0xC and +0x18, and the u16s at +0x18 and +0x1A go to +0x30 and +0x24.
                        // Bytes 3 and 7 get 0xC and 0x3C, since (52 - 4) / 4 = 12.
                        case 0x8009A120U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                // addiu       $t5, $zero, 0x000C
                                c.T5 = 0x0000000CU;
                                continue;
                            }
                            // addiu       $t5, $zero, 0x000C
                            c.T5 = 0x0000000CU;
                            // addiu       $t4, $zero, 0x003C
                            c.T4 = 0x0000003CU;
                            // addiu       $t3, $zero, 0xFFFF
                            c.T3 = 0x0000FFFFU;
                            // addiu       $a3, $t1, 0x001A
                            c.A3 = (uint)((c.T1 + 0x0000001AU) & 0xFFFFFFFF);
                            // addiu       $a0, $a1, 0x0024
                            c.A0 = (uint)((c.A1 + 0x00000024U) & 0xFFFFFFFF);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // addiu       $a1, $a1, 0x0034
                                c.A1 = (uint)((c.A1 + 0x00000034U) & 0xFFFFFFFF);
                                // addiu       $t1, $t1, 0x0024
                                c.T1 = (uint)((c.T1 + 0x00000024U) & 0xFFFFFFFF);
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sb          $t5, -0x0021($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFDFU) & 0xFFFFFFFF), (byte)c.T5);
                                // sb          $t4, -0x001D($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFE3U) & 0xFFFFFFFF), (byte)c.T4);
                                // lw          $v0, -0x000A($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFF6U) & 0xFFFFFFFF));
                                // addiu       $v1, $t0, -0x0001
                                c.V1 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sw          $v0, -0x0018($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFE8U) & 0xFFFFFFFF), c.V0);
                                // lw          $v0, -0x0006($a3)
                                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFFAU) & 0xFFFFFFFF));
                                c.T0 = c.V1;
                                // sw          $v0, -0x000C($a0)
                                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF4U) & 0xFFFFFFFF), c.V0);
                                // lhu         $v0, -0x0002($a3)
                                c.V0 = memory.ReadU16((uint)((c.A3 + 0xFFFFFFFEU) & 0xFFFFFFFF));
                                // andi        $v1, $v1, 0xFFFF
                                c.V1 = c.V1 & 0x0000FFFFU;
                                // sh          $v0, 0x000C($a0)
                                memory.WriteU16((uint)((c.A0 + 0x0000000CU) & 0xFFFFFFFF), (ushort)c.V0);
                                // lhu         $v0, 0x0000($a3)
                                c.V0 = memory.ReadU16((uint)(c.A3 + 0x00000000U));
                                // addiu       $a3, $a3, 0x0024
                                c.A3 = (uint)((c.A3 + 0x00000024U) & 0xFFFFFFFF);
                                // sh          $v0, 0x0000($a0)
                                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V0);
                                if (c.V1 == c.T3) {
                                    break;
                                }
                                // addiu       $a0, $a0, 0x0034
                                c.A0 = (uint)((c.A0 + 0x00000034U) & 0xFFFFFFFF);
                            }
                            // addiu       $a0, $a0, 0x0034
                            c.A0 = (uint)((c.A0 + 0x00000034U) & 0xFFFFFFFF);
                            continue;
                        // 40-byte records. The 24-byte source entries are skipped unread. Bytes 3
                        // and 7 get 9 and 0x34, and the u16s at +6 and +0xA of the structure
                        // pointed to by the word at GP+0x7C4 go to record +0xE and +0x1A.
                        case 0x8009A198U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                continue;
                            }
                            // addiu       $t4, $zero, 0x0009
                            c.T4 = 0x00000009U;
                            // addiu       $t3, $zero, 0x0034
                            c.T3 = 0x00000034U;
                            // addiu       $a3, $zero, 0xFFFF
                            c.A3 = 0x0000FFFFU;
                            // addiu       $a0, $a1, 0x000E
                            c.A0 = (uint)((c.A1 + 0x0000000EU) & 0xFFFFFFFF);
                            // The pointer at GP+0x7C4 is reloaded for every record, so the two
                            // values are read afresh each time rather than once per block.
                            while (true) {
                                Interrupts.Poll(c, m);
                                // addiu       $a1, $a1, 0x0028
                                c.A1 = (uint)((c.A1 + 0x00000028U) & 0xFFFFFFFF);
                                // sb          $t4, -0x000B($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFF5U) & 0xFFFFFFFF), (byte)c.T4);
                                // sb          $t3, -0x0007($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFF9U) & 0xFFFFFFFF), (byte)c.T3);
                                // lw          $v1, 0x07C4($gp)
                                c.V1 = memory.ReadU32((uint)(c.GP + 0x000007C4U));
                                // addiu       $t1, $t1, 0x0018
                                c.T1 = (uint)((c.T1 + 0x00000018U) & 0xFFFFFFFF);
                                // lhu         $v0, 0x000A($v1)
                                c.V0 = memory.ReadU16((uint)(c.V1 + 0x0000000AU));
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sh          $v0, 0x000C($a0)
                                memory.WriteU16((uint)((c.A0 + 0x0000000CU) & 0xFFFFFFFF), (ushort)c.V0);
                                // addiu       $v0, $t0, -0x0001
                                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                c.T0 = c.V0;
                                // lhu         $v1, 0x0006($v1)
                                c.V1 = memory.ReadU16((uint)(c.V1 + 0x00000006U));
                                // andi        $v0, $v0, 0xFFFF
                                c.V0 = c.V0 & 0x0000FFFFU;
                                // sh          $v1, 0x0000($a0)
                                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V1);
                                if (c.V0 == c.A3) {
                                    break;
                                }
                                // addiu       $a0, $a0, 0x0028
                                c.A0 = (uint)((c.A0 + 0x00000028U) & 0xFFFFFFFF);
                            }
                            // addiu       $a0, $a0, 0x0028
                            c.A0 = (uint)((c.A0 + 0x00000028U) & 0xFFFFFFFF);
                            continue;
                        // Same as the previous case, but with 52-byte records, 28-byte entries
                        // skipped, and bytes 0xC and 0x3C.
                        case 0x8009A200U:
                            // addiu       $v0, $t0, -0x0001
                            c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFFU;
                            if (c.V0 == c.T6) {
                                continue;
                            }
                            // addiu       $t4, $zero, 0x000C
                            c.T4 = 0x0000000CU;
                            // addiu       $t3, $zero, 0x003C
                            c.T3 = 0x0000003CU;
                            // addiu       $a3, $zero, 0xFFFF
                            c.A3 = 0x0000FFFFU;
                            // addiu       $a0, $a1, 0x000E
                            c.A0 = (uint)((c.A1 + 0x0000000EU) & 0xFFFFFFFF);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // addiu       $a1, $a1, 0x0034
                                c.A1 = (uint)((c.A1 + 0x00000034U) & 0xFFFFFFFF);
                                // sb          $t4, -0x000B($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFF5U) & 0xFFFFFFFF), (byte)c.T4);
                                // sb          $t3, -0x0007($a0)
                                memory.WriteU8((uint)((c.A0 + 0xFFFFFFF9U) & 0xFFFFFFFF), (byte)c.T3);
                                // lw          $v1, 0x07C4($gp)
                                c.V1 = memory.ReadU32((uint)(c.GP + 0x000007C4U));
                                // addiu       $t1, $t1, 0x001C
                                c.T1 = (uint)((c.T1 + 0x0000001CU) & 0xFFFFFFFF);
                                // lhu         $v0, 0x000A($v1)
                                c.V0 = memory.ReadU16((uint)(c.V1 + 0x0000000AU));
                                // addiu       $t2, $t2, -0x0001
                                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                // sh          $v0, 0x000C($a0)
                                memory.WriteU16((uint)((c.A0 + 0x0000000CU) & 0xFFFFFFFF), (ushort)c.V0);
                                // addiu       $v0, $t0, -0x0001
                                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                                c.T0 = c.V0;
                                // lhu         $v1, 0x0006($v1)
                                c.V1 = memory.ReadU16((uint)(c.V1 + 0x00000006U));
                                // andi        $v0, $v0, 0xFFFF
                                c.V0 = c.V0 & 0x0000FFFFU;
                                // sh          $v1, 0x0000($a0)
                                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V1);
                                if (c.V0 == c.A3) {
                                    break;
                                }
                                // addiu       $a0, $a0, 0x0034
                                c.A0 = (uint)((c.A0 + 0x00000034U) & 0xFFFFFFFF);
                            }
                            // addiu       $a0, $a0, 0x0034
                            c.A0 = (uint)((c.A0 + 0x00000034U) & 0xFFFFFFFF);
                            continue;
                        // Only the header is consumed. No records are written and T2 is unchanged.
                        case 0x8009A260U:
                            continue;
                        // Any other table entry is called through the dispatcher, and this routine
                        // returns without running the copy and size steps below.
                        default:
                            Dispatcher.Call(c, memory, c.V0);
                            return;
                    }
                }
            } while (c.T2 != 0U);
        }
        // ori         $v0, $zero, 0x0001
        c.V0 = 0x00000001U;
        // With A2 equal to 1, the words written are copied again, in order, into the space just
        // past them. Otherwise the output is left as built.
        if (c.A2 != c.V0) {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        } else {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
            // sra         $v0, $v0, 2
            c.V0 = (uint)((int)c.V0 >> 2);
            // addiu       $v0, $v0, -0x0001
            c.V0 = (uint)((c.V0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFFU;
            // ori         $v1, $zero, 0xFFFF
            c.V1 = 0x0000FFFFU;
            // The word count is n = (A1 - T7) / 4, tested through n-1 in 16 bits. n = 0 skips the
            // copy, and in general n mod 65536 words are copied, so exactly 65536 words copies
            // none.
            if (c.V0 == c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                // The source T7 runs from the output start and the destination A1 from its end,
                // both by 4, so the two ranges do not overlap. A1 - T7 is the same after the loop
                // as before it.
                while (true) {
                    Interrupts.Poll(c, m);
                    // lw          $v1, 0x0000($t7)
                    c.V1 = memory.ReadU32((uint)(c.T7 + 0x00000000U));
                    // addiu       $t7, $t7, 0x0004
                    c.T7 = (uint)((c.T7 + 0x00000004U) & 0xFFFFFFFF);
                    // addiu       $v0, $t0, -0x0001
                    c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFFU;
                    // sw          $v1, 0x0000($a1)
                    memory.WriteU32((uint)(c.A1 + 0x00000000U), c.V1);
                    if (c.V0 == c.A0) {
                        break;
                    }
                    // addiu       $a1, $a1, 0x0004
                    c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
                }
                // addiu       $a1, $a1, 0x0004
                c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
            }
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        }
        // sra         $v0, $v0, 2
        c.V0 = (uint)((int)c.V0 >> 2);
        // The shift pair clears the low two bits of the byte difference. Every layout writes a
        // multiple of 4 bytes, so for three 20-byte records V0 = 60.
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Loop head used when a record routine finishes with T2 nonzero. It reads the next block
    /// header and dispatches on its table entry, relying on T9 still holding the table base set by
    /// func_80099E38.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099E58(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        while (true) {
            // lhu         $t0, 0x0002($t1)
            c.T0 = memory.ReadU16((uint)(c.T1 + 0x00000002U));
            // lhu         $v0, 0x0000($t1)
            c.V0 = memory.ReadU16((uint)(c.T1 + 0x00000000U));
            // andi        $v1, $v0, 0xFFFF
            c.V1 = c.V0 & 0x0000FFFFU;
            // sltiu       $v0, $v1, 0x0010
            c.V0 = (uint)((c.V1 < 0x00000010U) ? 1 : 0);
            // Types 16 and up skip just the header and go to func_8009A260.
            if (c.V0 == 0U) {
                // addiu       $t1, $t1, 0x0004
                c.T1 = (uint)((c.T1 + 0x00000004U) & 0xFFFFFFFF);
                func_8009A260(c, memory);
                return;
            }
            // addiu       $t1, $t1, 0x0004
            c.T1 = (uint)((c.T1 + 0x00000004U) & 0xFFFFFFFF);
            do {
                // sll         $v0, $v1, 2
                c.V0 = c.V1 << 2;
                // addu        $v0, $v0, $t9
                c.V0 = (uint)(c.V0 + c.T9);
                // lw          $v0, 0x0000($v0)
                c.V0 = memory.ReadU32((uint)(c.V0 + 0x00000000U));
            } while (c.V0 == 0x80099E74U);
            // An entry equal to this routine's own address skips only the header and reads the
            // next one, without decrementing or testing T2.
            if (c.V0 == 0x80099E58U) {
                continue;
            }
            break;
        }
        // Any other entry is entered through the dispatcher, with T1 just past the header and T0
        // holding the block count.
        Dispatcher.Call(c, memory, c.V0);
    }

    /// <summary>
    /// Writes one block of 20-byte records, as the first case of func_80099E38's switch does. It
    /// expects the registers that routine sets: T0 the count, T1 the entry pointer, A1 the output
    /// pointer, T6 = 0xFFFF, T8 = 4, T2 the records still due, and T7 the output start.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099E8C(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // addiu       $v0, $t0, -0x0001
        c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        if (c.V0 == c.T6) {
            // addiu       $v1, $a1, 0x0007
            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
        } else {
            // addiu       $v1, $a1, 0x0007
            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
            // addiu       $a3, $zero, 0x0020
            c.A3 = 0x00000020U;
            // addiu       $a0, $zero, 0xFFFF
            c.A0 = 0x0000FFFFU;
            while (true) {
                Interrupts.Poll(c, m);
                // sb          $t8, -0x0004($v1)
                memory.WriteU8((uint)((c.V1 + 0xFFFFFFFCU) & 0xFFFFFFFF), (byte)c.T8);
                // sb          $a3, 0x0000($v1)
                memory.WriteU8((uint)(c.V1 + 0x00000000U), (byte)c.A3);
                // addiu       $v1, $v1, 0x0014
                c.V1 = (uint)((c.V1 + 0x00000014U) & 0xFFFFFFFF);
                // addiu       $a1, $a1, 0x0014
                c.A1 = (uint)((c.A1 + 0x00000014U) & 0xFFFFFFFF);
                // addiu       $t1, $t1, 0x000C
                c.T1 = (uint)((c.T1 + 0x0000000CU) & 0xFFFFFFFF);
                // addiu       $v0, $t0, -0x0001
                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                c.T0 = c.V0;
                c.V0 = c.V0 & 0x0000FFFFU;
                if (c.V0 == c.A0) {
                    break;
                }
                // addiu       $t2, $t2, -0x0001
                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            }
            // addiu       $t2, $t2, -0x0001
            c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        }
        // While records are still due, control goes back through func_80099E58 for the next
        // header. Only the block that brings T2 to zero reaches the copy and size steps below.
        if (c.T2 != 0U) {
            func_80099E58(c, memory);
            return;
        }
        // ori         $v0, $zero, 0x0001
        c.V0 = 0x00000001U;
        // The A2 == 1 copy and the size computation here are the same as at the end of
        // func_80099E38.
        if (c.A2 != c.V0) {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        } else {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
            // sra         $v0, $v0, 2
            c.V0 = (uint)((int)c.V0 >> 2);
            // addiu       $v0, $v0, -0x0001
            c.V0 = (uint)((c.V0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFFU;
            // ori         $v1, $zero, 0xFFFF
            c.V1 = 0x0000FFFFU;
            if (c.V0 == c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                while (true) {
                    Interrupts.Poll(c, m);
                    // lw          $v1, 0x0000($t7)
                    c.V1 = memory.ReadU32((uint)(c.T7 + 0x00000000U));
                    // addiu       $t7, $t7, 0x0004
                    c.T7 = (uint)((c.T7 + 0x00000004U) & 0xFFFFFFFF);
                    // addiu       $v0, $t0, -0x0001
                    c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFFU;
                    // sw          $v1, 0x0000($a1)
                    memory.WriteU32((uint)(c.A1 + 0x00000000U), c.V1);
                    if (c.V0 == c.A0) {
                        break;
                    }
                    // addiu       $a1, $a1, 0x0004
                    c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
                }
                // addiu       $a1, $a1, 0x0004
                c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
            }
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        }
        // sra         $v0, $v0, 2
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Writes one block of 24-byte records with bytes 3 and 7 set to 5 and 0x28, then continues as
    /// func_80099E8C does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099ED8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // addiu       $v0, $t0, -0x0001
        c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        if (c.V0 == c.T6) {
            // addiu       $v1, $a1, 0x0007
            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
        } else {
            // addiu       $v1, $a1, 0x0007
            c.V1 = (uint)((c.A1 + 0x00000007U) & 0xFFFFFFFF);
            // addiu       $t3, $zero, 0x0005
            c.T3 = 0x00000005U;
            // addiu       $a3, $zero, 0x0028
            c.A3 = 0x00000028U;
            // addiu       $a0, $zero, 0xFFFF
            c.A0 = 0x0000FFFFU;
            while (true) {
                Interrupts.Poll(c, m);
                // sb          $t3, -0x0004($v1)
                memory.WriteU8((uint)((c.V1 + 0xFFFFFFFCU) & 0xFFFFFFFF), (byte)c.T3);
                // sb          $a3, 0x0000($v1)
                memory.WriteU8((uint)(c.V1 + 0x00000000U), (byte)c.A3);
                // addiu       $v1, $v1, 0x0018
                c.V1 = (uint)((c.V1 + 0x00000018U) & 0xFFFFFFFF);
                // addiu       $a1, $a1, 0x0018
                c.A1 = (uint)((c.A1 + 0x00000018U) & 0xFFFFFFFF);
                // addiu       $t1, $t1, 0x0010
                c.T1 = (uint)((c.T1 + 0x00000010U) & 0xFFFFFFFF);
                // addiu       $v0, $t0, -0x0001
                c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                c.T0 = c.V0;
                c.V0 = c.V0 & 0x0000FFFFU;
                if (c.V0 == c.A0) {
                    break;
                }
                // addiu       $t2, $t2, -0x0001
                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            }
            // addiu       $t2, $t2, -0x0001
            c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        }
        if (c.T2 != 0U) {
            func_80099E58(c, memory);
            return;
        }
        // ori         $v0, $zero, 0x0001
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0) {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        } else {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
            // sra         $v0, $v0, 2
            c.V0 = (uint)((int)c.V0 >> 2);
            // addiu       $v0, $v0, -0x0001
            c.V0 = (uint)((c.V0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFFU;
            // ori         $v1, $zero, 0xFFFF
            c.V1 = 0x0000FFFFU;
            if (c.V0 == c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                while (true) {
                    Interrupts.Poll(c, m);
                    // lw          $v1, 0x0000($t7)
                    c.V1 = memory.ReadU32((uint)(c.T7 + 0x00000000U));
                    // addiu       $t7, $t7, 0x0004
                    c.T7 = (uint)((c.T7 + 0x00000004U) & 0xFFFFFFFF);
                    // addiu       $v0, $t0, -0x0001
                    c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFFU;
                    // sw          $v1, 0x0000($a1)
                    memory.WriteU32((uint)(c.A1 + 0x00000000U), c.V1);
                    if (c.V0 == c.A0) {
                        break;
                    }
                    // addiu       $a1, $a1, 0x0004
                    c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
                }
                // addiu       $a1, $a1, 0x0004
                c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
            }
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        }
        // sra         $v0, $v0, 2
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Writes one block of 32-byte records with the same layout as the matching case in
    /// func_80099E38, then continues as func_80099E8C does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099F28(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // addiu       $v0, $t0, -0x0001
        c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFFU;
        if (c.V0 == c.T6) {
            // addiu       $t5, $zero, 0x0007
            c.T5 = 0x00000007U;
        } else {
            // addiu       $t5, $zero, 0x0007
            c.T5 = 0x00000007U;
            // addiu       $t4, $zero, 0x0024
            c.T4 = 0x00000024U;
            // addiu       $t3, $zero, 0xFFFF
            c.T3 = 0x0000FFFFU;
            // addiu       $a3, $t1, 0x0010
            c.A3 = (uint)((c.T1 + 0x00000010U) & 0xFFFFFFFF);
            // addiu       $a0, $a1, 0x001C
            c.A0 = (uint)((c.A1 + 0x0000001CU) & 0xFFFFFFFF);
            while (true) {
                Interrupts.Poll(c, m);
                // addiu       $a1, $a1, 0x0020
                c.A1 = (uint)((c.A1 + 0x00000020U) & 0xFFFFFFFF);
                // addiu       $t1, $t1, 0x0018
                c.T1 = (uint)((c.T1 + 0x00000018U) & 0xFFFFFFFF);
                // addiu       $t2, $t2, -0x0001
                c.T2 = (uint)((c.T2 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                // addiu       $v1, $t0, -0x0001
                c.V1 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                // sb          $t5, -0x0019($a0)
                memory.WriteU8((uint)((c.A0 + 0xFFFFFFE7U) & 0xFFFFFFFF), (byte)c.T5);
                // sb          $t4, -0x0015($a0)
                memory.WriteU8((uint)((c.A0 + 0xFFFFFFEBU) & 0xFFFFFFFF), (byte)c.T4);
                // lw          $v0, -0x0008($a3)
                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFF8U) & 0xFFFFFFFF));
                c.T0 = c.V1;
                // sw          $v0, -0x0010($a0)
                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF0U) & 0xFFFFFFFF), c.V0);
                // lw          $v0, -0x0004($a3)
                c.V0 = memory.ReadU32((uint)((c.A3 + 0xFFFFFFFCU) & 0xFFFFFFFF));
                // andi        $v1, $v1, 0xFFFF
                c.V1 = c.V1 & 0x0000FFFFU;
                // sw          $v0, -0x0008($a0)
                memory.WriteU32((uint)((c.A0 + 0xFFFFFFF8U) & 0xFFFFFFFF), c.V0);
                // lhu         $v0, 0x0000($a3)
                c.V0 = memory.ReadU16((uint)(c.A3 + 0x00000000U));
                // addiu       $a3, $a3, 0x0018
                c.A3 = (uint)((c.A3 + 0x00000018U) & 0xFFFFFFFF);
                // sh          $v0, 0x0000($a0)
                memory.WriteU16((uint)(c.A0 + 0x00000000U), (ushort)c.V0);
                if (c.V1 == c.T3) {
                    break;
                }
                // addiu       $a0, $a0, 0x0020
                c.A0 = (uint)((c.A0 + 0x00000020U) & 0xFFFFFFFF);
            }
            // addiu       $a0, $a0, 0x0020
            c.A0 = (uint)((c.A0 + 0x00000020U) & 0xFFFFFFFF);
        }
        if (c.T2 != 0U) {
            func_80099E58(c, memory);
            return;
        }
        // ori         $v0, $zero, 0x0001
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0) {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        } else {
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
            // sra         $v0, $v0, 2
            c.V0 = (uint)((int)c.V0 >> 2);
            // addiu       $v0, $v0, -0x0001
            c.V0 = (uint)((c.V0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFFU;
            // ori         $v1, $zero, 0xFFFF
            c.V1 = 0x0000FFFFU;
            if (c.V0 == c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                while (true) {
                    Interrupts.Poll(c, m);
                    // lw          $v1, 0x0000($t7)
                    c.V1 = memory.ReadU32((uint)(c.T7 + 0x00000000U));
                    // addiu       $t7, $t7, 0x0004
                    c.T7 = (uint)((c.T7 + 0x00000004U) & 0xFFFFFFFF);
                    // addiu       $v0, $t0, -0x0001
                    c.V0 = (uint)((c.T0 + 0xFFFFFFFFU) & 0xFFFFFFFF);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFFU;
                    // sw          $v1, 0x0000($a1)
                    memory.WriteU32((uint)(c.A1 + 0x00000000U), c.V1);
                    if (c.V0 == c.A0) {
                        break;
                    }
                    // addiu       $a1, $a1, 0x0004
                    c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
                }
                // addiu       $a1, $a1, 0x0004
                c.A1 = (uint)((c.A1 + 0x00000004U) & 0xFFFFFFFF);
            }
            // subu        $v0, $a1, $t7
            c.V0 = (uint)(c.A1 - c.T7);
        }
        // sra         $v0, $v0, 2
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V0 = c.V0 << 2;
    }
}
