/*
 * Moves rectangles of 16-bit data and command words through words whose addresses are read from
 * the pointers at 0x800E0FAC to 0x800E0FBC, and queues deferred calls in a 64-slot ring.
 * func_8009D848 sends a rectangle from a buffer and func_8009DA84 fills a buffer from one. Both
 * clamp the rectangle's size halfwords, move leftover words one at a time, and hand whole 16-word
 * blocks to the words behind 0x0FB4, 0x0FB8 and 0x0FBC. func_8009DE18 either calls a function at
 * once through Dispatcher or records it in a 96-byte entry at 0x800F1DBC, indexed by the head at
 * 0x800E0FD0 and checked against the tail at 0x800E0FD4. The waits that call gpu_sync_game give up
 * with V0 = -1 when it returns nonzero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Sends a rectangle: A0 points at a record whose word at +0 is written out as is, and whose
    /// halfwords at +4 and +6 are clamped in place. A1 points at the packed 16-bit source data. V0
    /// is 0 on success, or -1 when the area is empty or the wait is aborted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009D848(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // Callee-saved registers are spilled here and reloaded at after_3, so the early -1 exits
        // restore them too.
        c.SP -= 48;
        memory.WriteU32(c.SP + 20, c.S1);
        // The arguments are moved into S1 and S2 before func_8009E5B4 runs, so they survive that
        // call.
        c.S1 = c.A0;
        memory.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        memory.WriteU32(c.SP + 40, c.RA);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x8009D874;
        func_8009E5B4(c, m);
        // A negative width becomes 0. A width above the signed limit at 0x800E0EAC becomes that
        // limit. Otherwise the width is kept. For example, 0xFFF0 (-16) gives 0.
        c.A1 = unchecked((uint)(short)memory.ReadU16(c.S1 + 0x0004));
        c.V1 = memory.ReadU16(c.S1 + 0x0004);
        if (unchecked((int)c.A1 < 0)) {
            c.S5 = 0x00000000;
        }
        else {
            c.S5 = 0x00000000;
            c.A0 = c.V1;
            c.V0 = 0x800E0000;
            c.V0 = unchecked((uint)(short)memory.ReadU16(c.V0 + 0x0EAC));
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU16(c.V1 + 0x0EAC);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.A1 ? 1 : 0));
            if (c.V0 != 0) {
                c.A0 = c.V1;
            }
            goto after_0;
        }
        c.A0 = 0x00000000;
        after_0:
        c.A1 = unchecked((uint)(short)memory.ReadU16(c.S1 + 0x0006));
        c.V1 = memory.ReadU16(c.S1 + 0x0006);
        if (unchecked((int)c.A1 < 0)) {
            memory.WriteU16(c.S1 + 0x0004, (ushort)c.A0);
        }
        else {
            memory.WriteU16(c.S1 + 0x0004, (ushort)c.A0);
            c.A0 = c.V1;
            c.V0 = 0x800E0000;
            c.V0 = unchecked((uint)(short)memory.ReadU16(c.V0 + 0x0EAE));
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU16(c.V1 + 0x0EAE);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.A1 ? 1 : 0));
            if (c.V0 == 0) {
                c.V0 = c.A0 << 16;
                goto after_2;
            }
            c.V0 = c.A0 << 16;
            c.A0 = c.V1;
            goto after_1;
        }
        c.A0 = 0x00000000;
        after_1:
        c.V0 = c.A0 << 16;
        after_2:
        c.V1 = unchecked((uint)(short)memory.ReadU16(c.S1 + 0x0004));
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        {
            // Width times height, signed, is the number of 16-bit elements. Only LO is used.
            var temp = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(temp);
            c.HI = (uint)(temp >> 32);
        }
        memory.WriteU16(c.S1 + 0x0006, (ushort)c.A0);
        c.A2 = c.LO;
        // (n+1)/2 rounded toward zero gives the 32-bit word count. For 10×5 = 50 elements, V1 = 51
        // and A0 = 25.
        c.V1 = c.A2 + 1;
        c.V0 = c.V1 >> 31;
        c.V1 = c.V1 + c.V0;
        c.A0 = unchecked((uint)((int)c.V1 >> 1));
        // A word count of zero or less returns -1 without touching the registers.
        if (unchecked((int)c.A0 > 0)) {
            c.S0 = unchecked((uint)((int)c.V1 >> 5));
        }
        else {
            c.S0 = unchecked((uint)((int)c.V1 >> 5));
            c.V0 = 0xFFFFFFFF;
            goto after_3;
        }
        // S4 counts whole 16-word blocks and S0 the words left over. With 25 words, 51>>5 = 1
        // block and 25-16 = 9 loose words.
        c.V1 = c.S0;
        c.V0 = c.V1 << 4;
        c.S0 = c.A0 - c.V0;
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
        c.S4 = c.V1;
        c.V0 = memory.ReadU32(c.V0 + 0x0000);
        c.V1 = 0x04000000;
        c.V0 = c.V0 & c.V1;
        // Spins until bit 0x04000000 of the word behind 0x800E0FB0 is set. Each pass polls
        // interrupts and lets gpu_sync_game abort the transfer.
        if (c.V0 == 0) {
            c.A0 = 0xA0000000;
            c.S3 = 0x04000000;
            do {
                Interrupts.Poll(c, m);
                c.RA = 0x8009D95C;
                gpu_sync_game(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    goto after_3;
                }
                c.V0 = 0xFFFFFFFF;
                c.V0 = 0x800E0000;
                c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
                c.V0 = memory.ReadU32(c.V0 + 0x0000);
                c.V0 = c.V0 & c.S3;
                c.A0 = 0xA0000000;
            } while (c.V0 == 0);
        }
        else {
            c.A0 = 0xA0000000;
        }
        // The order matters. The 0xFB0 word is set, then 0x01000000, the 0xA0000000 command, the
        // record's first word and the clamped size word are written to the 0xFAC word, and only
        // then the data.
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FB0);
        c.V0 = 0x04000000;
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        c.V0 = 0x01000000;
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FAC);
        if (c.S5 != 0) {
            c.A0 = 0xB0000000;
        }
        memory.WriteU32(c.V0 + 0x0000, c.A0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        // The +4 word carries the halfwords clamped above, not the caller's values.
        c.V0 = memory.ReadU32(c.S1 + 0x0000);
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        c.V0 = memory.ReadU32(c.S1 + 0x0004);
        // The loop reads one word ahead and exits before writing it. The write after the loop
        // sends that last word, so exactly S0 words go out, and none when S0 is 0.
        c.S0 = c.S0 - 1;
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V0 = 0xFFFFFFFF;
        if (c.S0 != c.V0) {
            c.A0 = 0xFFFFFFFF;
            do {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.S2 + 0x0000);
                c.S2 = c.S2 + 4;
                c.V0 = 0x800E0000;
                c.V0 = memory.ReadU32(c.V0 + 0x0FAC);
                c.S0 = c.S0 - 1;
                if (c.S0 == c.A0) {
                    break;
                }
                memory.WriteU32(c.V0 + 0x0000, c.V1);
            } while (true);
            memory.WriteU32(c.V0 + 0x0000, c.V1);
        }
        // The remaining blocks start where the loose words ended, since S2 now points past them.
        // The block count goes in the upper halfword of the 0xFB8 word with 0x10 in the lower one.
        // No blocks means nothing more is written.
        if (c.S4 == 0) {
            c.V1 = 0x04000000;
        }
        else {
            c.V1 = 0x04000000;
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
            c.V1 = c.V1 | 0x02;
            memory.WriteU32(c.V0 + 0x0000, c.V1);
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FB4);
            c.A0 = 0x01000000;
            memory.WriteU32(c.V0 + 0x0000, c.S2);
            c.V0 = c.S4 << 16;
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU32(c.V1 + 0x0FB8);
            c.V0 = c.V0 | 0x10;
            memory.WriteU32(c.V1 + 0x0000, c.V0);
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FBC);
            c.A0 = c.A0 | 0x201;
            memory.WriteU32(c.V0 + 0x0000, c.A0);
        }
        // V0 = 0 reports success. All paths meet at after_3 to unwind the frame.
        c.V0 = 0;
        after_3:
        c.RA = memory.ReadU32(c.SP + 40);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Reads a rectangle back into the buffer at A1, using the same record layout, clamping and
    /// word/block split as func_8009D848. V0 is 0, or -1 on an empty area or an aborted wait.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DA84(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP -= 40;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        memory.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        memory.WriteU32(c.SP + 36, c.RA);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 16, c.S0);
        c.RA = 0x8009DAAC;
        func_8009E5B4(c, m);
        // Same clamping as the sending path: a negative value becomes 0, and a value over the
        // limit becomes the limit.
        c.A1 = unchecked((uint)(short)memory.ReadU16(c.S1 + 0x0004));
        c.V1 = memory.ReadU16(c.S1 + 0x0004);
        if (unchecked((int)c.A1 < 0)) {
            c.A0 = c.V1;
        }
        else {
            c.A0 = c.V1;
            c.V0 = 0x800E0000;
            c.V0 = unchecked((uint)(short)memory.ReadU16(c.V0 + 0x0EAC));
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU16(c.V1 + 0x0EAC);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.A1 ? 1 : 0));
            if (c.V0 != 0) {
                c.A0 = c.V1;
            }
            goto after_0;
        }
        c.A0 = 0x00000000;
        after_0:
        c.A1 = unchecked((uint)(short)memory.ReadU16(c.S1 + 0x0006));
        c.V1 = memory.ReadU16(c.S1 + 0x0006);
        if (unchecked((int)c.A1 < 0)) {
            memory.WriteU16(c.S1 + 0x0004, (ushort)c.A0);
        }
        else {
            memory.WriteU16(c.S1 + 0x0004, (ushort)c.A0);
            c.A0 = c.V1;
            c.V0 = 0x800E0000;
            c.V0 = unchecked((uint)(short)memory.ReadU16(c.V0 + 0x0EAE));
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU16(c.V1 + 0x0EAE);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.A1 ? 1 : 0));
            if (c.V0 == 0) {
                c.V0 = c.A0 << 16;
                goto after_2;
            }
            c.V0 = c.A0 << 16;
            c.A0 = c.V1;
            goto after_1;
        }
        c.A0 = 0x00000000;
        after_1:
        c.V0 = c.A0 << 16;
        after_2:
        c.V1 = unchecked((uint)(short)memory.ReadU16(c.S1 + 0x0004));
        c.V0 = unchecked((uint)((int)c.V0 >> 16));
        {
            var temp = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(temp);
            c.HI = (uint)(temp >> 32);
        }
        memory.WriteU16(c.S1 + 0x0006, (ushort)c.A0);
        c.A2 = c.LO;
        c.V1 = c.A2 + 1;
        c.V0 = c.V1 >> 31;
        c.V1 = c.V1 + c.V0;
        c.A0 = unchecked((uint)((int)c.V1 >> 1));
        if (unchecked((int)c.A0 > 0)) {
            c.S0 = unchecked((uint)((int)c.V1 >> 5));
        }
        else {
            c.S0 = unchecked((uint)((int)c.V1 >> 5));
            c.V0 = 0xFFFFFFFF;
            goto after_3;
        }
        c.V1 = c.S0;
        c.V0 = c.V1 << 4;
        c.S0 = c.A0 - c.V0;
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
        c.S4 = c.V1;
        c.V0 = memory.ReadU32(c.V0 + 0x0000);
        c.V1 = 0x04000000;
        c.V0 = c.V0 & c.V1;
        // Same wait on bit 0x04000000 as the sending path, with the same gpu_sync_game abort.
        if (c.V0 == 0) {
            c.S3 = 0x04000000;
            do {
                Interrupts.Poll(c, m);
                c.RA = 0x8009DB90;
                gpu_sync_game(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    goto after_3;
                }
                c.V0 = 0xFFFFFFFF;
                c.V0 = 0x800E0000;
                c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
                c.V0 = memory.ReadU32(c.V0 + 0x0000);
                c.V0 = c.V0 & c.S3;
            } while (c.V0 == 0);
        }
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FB0);
        c.V0 = 0x04000000;
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        c.V0 = 0x01000000;
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        // The command word here is 0xC0000000, where the sending path uses 0xA0000000.
        c.V0 = 0xC0000000;
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        c.V0 = memory.ReadU32(c.S1 + 0x0000);
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FAC);
        c.V0 = memory.ReadU32(c.S1 + 0x0004);
        memory.WriteU32(c.V1 + 0x0000, c.V0);
        // A second wait, this time on bit 0x08000000, is needed before any word can be read back
        // from the 0xFAC word.
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
        c.V0 = memory.ReadU32(c.V0 + 0x0000);
        c.V1 = 0x08000000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            c.S1 = 0x08000000;
            do {
                Interrupts.Poll(c, m);
                c.RA = 0x8009DC3C;
                gpu_sync_game(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFF;
                    goto after_3;
                }
                c.V0 = 0xFFFFFFFF;
                c.V0 = 0x800E0000;
                c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
                c.V0 = memory.ReadU32(c.V0 + 0x0000);
                c.V0 = c.V0 & c.S1;
            } while (c.V0 == 0);
        }
        // Reads S0 loose words from the 0xFAC word and stores them at S2. S2 ends just past the
        // last stored word, including after the final break.
        c.S0 = c.S0 - 1;
        c.V0 = 0xFFFFFFFF;
        if (c.S0 == c.V0) {
            c.V1 = 0xFFFFFFFF;
        }
        else {
            c.V1 = 0xFFFFFFFF;
            do {
                Interrupts.Poll(c, m);
                c.V0 = 0x800E0000;
                c.V0 = memory.ReadU32(c.V0 + 0x0FAC);
                c.V0 = memory.ReadU32(c.V0 + 0x0000);
                c.S0 = c.S0 - 1;
                memory.WriteU32(c.S2 + 0x0000, c.V0);
                if (c.S0 == c.V1) {
                    break;
                }
                c.S2 = c.S2 + 4;
            } while (true);
            c.S2 = c.S2 + 4;
        }
        // The block tail uses 0x04000003 and 0x01000200, where the sending path uses 0x04000002
        // and 0x01000201. The destination is the buffer position after the loose words.
        if (c.S4 == 0) {
            c.V1 = 0x04000000;
        }
        else {
            c.V1 = 0x04000000;
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
            c.V1 = c.V1 | 0x03;
            memory.WriteU32(c.V0 + 0x0000, c.V1);
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FB4);
            c.A0 = 0x01000000;
            memory.WriteU32(c.V0 + 0x0000, c.S2);
            c.V0 = c.S4 << 16;
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU32(c.V1 + 0x0FB8);
            c.V0 = c.V0 | 0x10;
            memory.WriteU32(c.V1 + 0x0000, c.V0);
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FBC);
            c.A0 = c.A0 | 0x200;
            memory.WriteU32(c.V0 + 0x0000, c.A0);
        }
        c.V0 = 0;
        after_3:
        c.RA = memory.ReadU32(c.SP + 36);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Writes A0 to the word behind 0x800E0FB0. It also records A0's low byte in a 256-entry byte
    /// table at 0x800F1CB4, indexed by A0's top byte. For example, 0xE1000123 stores 0x23 at index
    /// 0xE1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DD04(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
        memory.WriteU32(c.V0 + 0x0000, c.A0);
        c.V0 = c.A0 >> 24;
        c.At = 0x800F0000;
        c.At = c.At + c.V0;
        memory.WriteU8(c.At + 0x1CB4, (byte)c.A0);
    }
    /// <summary>
    /// Returns in V0 the byte that func_8009DD04 last stored for index A0 in the table at
    /// 0x800F1CB4. A0 is used without a range check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DD28(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = c.V0 + c.A0;
        c.V0 = memory.ReadU8(c.V0 + 0x1CB4);
    }
    /// <summary>
    /// Writes 0x04000000 to the 0xFB0 word, then sends A1 words from A0 to the 0xFAC word one at a
    /// time. A1 = 0 sends none, and V0 is always 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DD3C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.A2 = c.A1 - 1;
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FB0);
        c.V0 = 0x04000000;
        if (c.A1 == 0) {
            memory.WriteU32(c.V1 + 0x0000, c.V0);
        }
        else {
            memory.WriteU32(c.V1 + 0x0000, c.V0);
            c.A1 = 0xFFFFFFFF;
            // The read-ahead pattern matches func_8009D848: the exit test comes before the write,
            // and the write after the loop sends the final word.
            do {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.A0 + 0x0000);
                c.A0 = c.A0 + 4;
                c.V0 = 0x800E0000;
                c.V0 = memory.ReadU32(c.V0 + 0x0FAC);
                c.A2 = c.A2 - 1;
                if (c.A2 == c.A1) {
                    break;
                }
                memory.WriteU32(c.V0 + 0x0000, c.V1);
            } while (true);
            memory.WriteU32(c.V0 + 0x0000, c.V1);
        }
        c.V0 = 0;
    }
    /// <summary>
    /// Starts a block transfer from address A0. It writes 0x04000002 to the 0xFB0 word, A0 to
    /// 0xFB4, zero to 0xFB8 and 0x01000401 to 0xFBC, and sets no return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DD7C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V1 = 0x04000000;
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB0);
        c.V1 = c.V1 | 0x02;
        memory.WriteU32(c.V0 + 0x0000, c.V1);
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB4);
        memory.WriteU32(c.V0 + 0x0000, c.A0);
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FB8);
        c.V1 = 0x01000000;
        memory.WriteU32(c.V0 + 0x0000, 0);
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FBC);
        c.V1 = c.V1 | 0x401;
        memory.WriteU32(c.V0 + 0x0000, c.V1);
    }
    /// <summary>
    /// Writes A0 with bit 0x10000000 set to the 0xFB0 word. It then returns the low 24 bits of the
    /// 0xFAC word in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DDC4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x10000000;
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FB0);
        c.A0 = c.A0 | c.V0;
        memory.WriteU32(c.V1 + 0x0000, c.A0);
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FAC);
        c.V1 = 0x00FF0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0000);
        c.V1 = c.V1 | 0xFFFF;
        c.V0 = c.V0 & c.V1;
    }
    /// <summary>
    /// Forwards to func_8009DE18 with A0 and A1 unchanged, the caller's A2 moved to A3, and A2 set
    /// to zero. With a zero byte count the A1 pointer is stored in the queue entry as is, not
    /// copied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DDF4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.A3 = c.A2;
        c.A2 = 0x00000000;
        c.RA = 0x8009DE08;
        func_8009DE18(c, m);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// A0 is a function address, A1 its first argument or a pointer to argument words, A2 a byte
    /// count to copy, and A3 a second argument. If a ring entry is used, V0 returns the pending
    /// count; if the call runs at once it returns 0; if a full-queue wait is aborted it returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009DE18(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP -= 40;
        memory.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A0;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A2;
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 32, c.RA);
        c.S2 = c.A3;
        c.RA = 0x8009DE44;
        func_8009E5B4(c, m);
        goto after_0;
        wait0:
        Interrupts.Poll(c, m);
        c.RA = 0x8009DE54;
        gpu_sync_game(c, m);
        if (c.V0 != 0) {
            c.V0 = 0xFFFFFFFF;
            goto after_2;
        }
        c.V0 = 0xFFFFFFFF;
        c.RA = 0x8009DE64;
        func_8009E0C8(c, m);
        // The ring is full when head+1, masked to 0..63, equals the tail. For example, head 63 and
        // tail 0 is full, so at most 63 entries can be pending. While full, each pass polls, may
        // abort through gpu_sync_game, and calls func_8009E0C8.
        after_0:
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FD0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FD4);
        c.V0 = c.V0 + 1;
        c.V0 = c.V0 & 0x3F;
        if (c.V0 == c.V1) {
            goto wait0;
        }
        // func_800A92F4 is called with 0 and its result is kept at 0x800E0FD8. That saved value is
        // passed back to func_800A92F4 on both the immediate and the queued path.
        c.A0 = 0x00000000;
        c.RA = 0x8009DE8C;
        func_800A92F4(c, m);
        c.A0 = 0x800E0000;
        c.A0 = c.A0 + 0x0EA8;
        c.At = 0x800E0000;
        memory.WriteU32(c.At + 0x0FD8, c.V0);
        // The struct at 0x800E0EA8 gets 1 written at +8. If its byte at +1 is zero, the call runs
        // at once. Otherwise it runs at once only when the ring is empty, bit 0x01000000 of the
        // 0xFBC word is clear, and the word at +0x0C is zero; any other case queues it.
        c.V1 = memory.ReadU8(c.A0 + 0x0001);
        c.V0 = 0x00000001;
        if (c.V1 == 0) {
            memory.WriteU32(c.A0 + 0x0008, c.V0);
        }
        else {
            memory.WriteU32(c.A0 + 0x0008, c.V0);
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU32(c.V1 + 0x0FD0);
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FD4);
            if (c.V1 != c.V0) {
                goto after_1;
            }
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FBC);
            c.V0 = memory.ReadU32(c.V0 + 0x0000);
            c.V1 = 0x01000000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                goto after_1;
            }
            c.V0 = memory.ReadU32(c.A0 + 0x000C);
            if (c.V0 != 0) {
                goto after_1;
            }
        }
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FB0);
        c.A0 = 0x04000000;
        // This wait has no abort: it polls until bit 0x04000000 of the 0xFB0 word is set.
        do {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.V1 + 0x0000);
            c.V0 = c.V0 & c.A0;
        } while (c.V0 == 0);
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.RA = 0x8009DF24;
        // The target receives S0 in A0 and S2 in A1. The copy count S1 is not used on this path.
        Dispatcher.Call(c, m, c.S3);
        c.A0 = 0x800E0000;
        c.A0 = memory.ReadU32(c.A0 + 0x0FD8);
        c.RA = 0x8009DF34;
        func_800A92F4(c, m);
        c.V0 = 0x00000000;
        goto after_2;
        // func_800A9250 gets 2 and 0x800A0000 - 0x1F38 = 0x8009E0C8, the same number that names
        // func_8009E0C8.
        after_1:
        c.A1 = 0x800A0000;
        c.A1 = c.A1 - 0x1F38;
        c.A0 = 0x00000002;
        c.RA = 0x8009DF4C;
        func_800A9250(c, m);
        if (c.S1 == 0) {
            c.A2 = 0x00000000;
        }
        else {
            c.A2 = 0x00000000;
            c.T0 = 0x800F0000;
            c.T0 = c.T0 + 0x1DC8;
            c.A3 = c.S0;
            c.V0 = c.S1;
            do {
                Interrupts.Poll(c, m);
                // Adding 3 before the arithmetic shift makes the byte count divide by 4 toward
                // zero. For example, 10 bytes copy 2 words and the last 2 bytes are dropped.
                if (unchecked((int)c.V0 < 0)) {
                    c.V0 = c.V0 + 3;
                }
                c.V0 = unchecked((uint)((int)c.V0 >> 2));
                c.V0 = unchecked((uint)((int)c.A2 < (int)c.V0 ? 1 : 0));
                if (c.V0 == 0) {
                    c.A0 = c.A2 << 2;
                    break;
                }
                c.A0 = c.A2 << 2;
                c.A1 = memory.ReadU32(c.A3 + 0x0000);
                c.A3 = c.A3 + 4;
                c.V1 = 0x800E0000;
                c.V1 = memory.ReadU32(c.V1 + 0x0FD0);
                c.A2 = c.A2 + 1;
                // head*3<<5 is head*96, the entry stride. The copied words start at 0x800F1DC8,
                // which is 12 bytes into entry head.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + c.T0;
                c.A0 = c.A0 + c.V0;
                memory.WriteU32(c.A0 + 0x0000, c.A1);
                c.V0 = c.S1;
            } while (true);
            // The entry's pointer field at +4 (0x800F1DC0) is aimed at the entry's own copy, so
            // the caller's buffer may change after this returns.
            c.V0 = 0x800E0000;
            c.V0 = memory.ReadU32(c.V0 + 0x0FD0);
            c.V1 = 0x800E0000;
            c.V1 = memory.ReadU32(c.V1 + 0x0FD0);
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 5;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 5;
            c.V1 = 0x800F0000;
            c.V1 = c.V1 + 0x1DC8;
            c.V0 = c.V0 + c.V1;
            c.At = 0x800F0000;
            c.At = c.At + c.A0;
            memory.WriteU32(c.At + 0x1DC0, c.V0);
            goto after_4;
        }
        // With no copy, +4 holds the caller's A1 value directly.
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FD0);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 5;
        c.At = 0x800F0000;
        c.At = c.At + c.V0;
        memory.WriteU32(c.At + 0x1DC0, c.S0);
        after_4:
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FD0);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 5;
        c.At = 0x800F0000;
        c.At = c.At + c.V0;
        memory.WriteU32(c.At + 0x1DC4, c.S2);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FD0);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 5;
        c.At = 0x800F0000;
        c.At = c.At + c.V0;
        memory.WriteU32(c.At + 0x1DBC, c.S3);
        // The head advances with wrap-around only after the entry is fully written, then the saved
        // value goes back to func_800A92F4 and func_8009E0C8 runs.
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FD0);
        c.A0 = 0x800E0000;
        c.A0 = memory.ReadU32(c.A0 + 0x0FD8);
        c.V0 = c.V0 + 1;
        c.V0 = c.V0 & 0x3F;
        c.At = 0x800E0000;
        memory.WriteU32(c.At + 0x0FD0, c.V0);
        c.RA = 0x8009E088;
        func_800A92F4(c, m);
        c.RA = 0x8009E090;
        func_8009E0C8(c, m);
        c.V0 = 0x800E0000;
        c.V0 = memory.ReadU32(c.V0 + 0x0FD0);
        c.V1 = 0x800E0000;
        c.V1 = memory.ReadU32(c.V1 + 0x0FD4);
        // Returns (head - tail) & 63, the number of pending entries. For example, head 1 and tail
        // 62 give 3.
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 & 0x3F;
        after_2:
        c.RA = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
}
