/*
 * Runs one step of a command interpreter for the record whose address is the word at GP+1192.
 * First, if the word at GP+1184 names a different record, it copies that record's state across and
 * returns. Otherwise it settles any pending wait kept in bytes 64 and 65 and halfword 66. It then
 * adds the step in halfword 38 to the accumulator in halfword 40 and treats the accumulator's high
 * byte as a budget of whole units for this call. With bit 0 of the flags halfword at offset 36
 * set, the budget moves the position in halfword 26 directly; otherwise commands are read at the
 * cursor in word 44 until the budget runs out or a command holds. The results go out through
 * func_800A3980 and func_800A39D4, each given the word at GP+1172, and through bits in words 80
 * and 84 of the record whose address is stored at 0x1F800000+164 (called the shared record below).
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_game
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032C58(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // makes it throw InvalidCastException before any state changes.
            var mem = (PSMemory)m;
            // V1 gets the word at GP+1184; zero means there is no other record to reconcile with,
            // and the interpreter path runs directly.
            c.V1 = mem.ReadU32(c.GP + 1184u);
            // Reserves a 56-byte frame: bytes 32 to 51 hold S0 to S3 and RA, SP+16 is used as a
            // call argument slot and SP+24 to SP+26 as a small byte buffer.
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S3);
            mem.WriteU32(c.SP + 40u, c.S2);
            mem.WriteU32(c.SP + 36u, c.S1);
            // S0 is saved on both branches, so the epilogue can restore it whichever way control
            // goes.
            if (c.V1 == 0u)
            {
                mem.WriteU32(c.SP + 32u, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 32u, c.S0);
                c.V0 = mem.ReadU32(c.GP + 1192u);
                // The two records differ, so this call only hands state from the record at GP+1184
                // to the current one and then leaves.
                if (c.V0 != c.V1)
                {
                    // A nonzero word 72 in the current record, stored by one of the commands
                    // below, makes func_80033F30 run before the hand-over.
                    c.V0 = mem.ReadU32(c.V0 + 72u);
                    if (c.V0 != 0u)
                    {
                        c.RA = 2147691680u;
                        func_80033F30(c, m);
                    }
                    // All three GP words are read again after the possible call instead of reusing
                    // registers loaded before it.
                    c.A1 = mem.ReadU32(c.GP + 1184u);
                    c.V1 = mem.ReadU32(c.GP + 1192u);
                    c.A0 = mem.ReadU32(c.GP + 1172u);
                    // Copies the accumulator halfword 40 from the other record into the current
                    // one.
                    c.V0 = mem.ReadU16(c.A1 + 40u);
                    mem.WriteU16(c.V1 + 40u, (UInt16)(c.V0));
                    // Applies the other record's halfword 20 through func_800A3980, with the
                    // GP+1172 word in A0.
                    c.A1 = (UInt32)((Int16)(mem.ReadU16(c.A1 + 20u)));
                    c.RA = 2147691716u;
                    func_800A3980(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1164u);
                    // A positive word at GP+1164, set by a command, overrides the other record's
                    // position. For example, 7 there passes 7, while -1 passes the other record's
                    // halfword 26.
                    if ((Int32)(c.V0) > 0)
                    {
                        c.A0 = mem.ReadU32(c.GP + 1172u);
                        // Only the low halfword of the GP+1164 word is used, sign-extended.
                        c.A1 = (UInt32)((Int16)(mem.ReadU16(c.GP + 1164u)));
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.GP + 1184u);
                        c.A0 = mem.ReadU32(c.GP + 1172u);
                        c.A1 = (UInt32)((Int16)(mem.ReadU16(c.V0 + 26u)));
                    }
                    c.RA = 2147691768u;
                    func_800A39D4(c, m);
                    c.V1 = mem.ReadU32(c.GP + 1192u);
                    // Writes 0xFFFF to halfword 22 so it no longer matches halfword 20. The check
                    // before the command loop then reapplies halfword 20 on the next interpreted
                    // call, unless 20 is itself 0xFFFF.
                    c.V0 = 65535U;
                    mem.WriteU16(c.V1 + 22u, (UInt16)(c.V0));
                    // Skips the wait check and the interpreter entirely for this call.
                    goto epilogue;
                }
                // The records are the same, so GP+1164 is reset to -1. The override test above
                // then falls back to halfword 26 the next time the records differ.
                c.V0 = uint.MaxValue;
                mem.WriteU32(c.GP + 1164u, c.V0);
            }
            c.V1 = mem.ReadU32(c.GP + 1192u);
            // Byte 64 holds the wait state; 0 means no wait is pending, and control goes straight
            // to the accumulator update.
            c.V0 = mem.ReadU8(c.V1 + 64u);
            if (c.V0 == 0u)
            {
                c.A0 = 1U;
            }
            else
            {
                c.A0 = 1U;
                // S0 becomes the mask for the bit number in byte 65. For example, byte 65 = 5
                // gives 1 << 5 = 0x20; only the low five bits of the number count.
                c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 65u)));
                c.V1 = mem.ReadU8(c.V1 + 64u);
                c.S0 = c.A0 << (Int32)(c.V0 & 0x1F);
                c.V1 = c.V1 - 1u;
                // States 1 to 5 are looked up in the table. States 6 to 255 leave S1 = 0, which
                // never matches 1 at waitChecked, so those waits stay pending.
                c.V0 = c.V1 < 5u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.S1 = 0u;
                }
                else
                {
                    c.S1 = 0u;
                    // The table starts at 0x800C0000 + 22116, and entry (state - 1) * 4 holds the
                    // address to switch on.
                    c.V0 = 0x800C0000U;
                    c.V0 = c.V0 + 22116u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1);
                    switch (c.V0)
                    {
                        case 2147691876u: goto wait_80032D64;
                        case 2147691916u: goto wait_80032D8C;
                        case 2147691956u: goto wait_80032DB4;
                        case 2147691980u: goto wait_80032DCC;
                        case 2147692004u: goto wait_80032DE4;
                        // A table value not listed here is handed to Dispatcher.Call, and this
                        // method returns at once.
                        default: Dispatcher.Call(c, m, c.V0); return;
                    }
                    // State 1 keeps waiting while the masked bit of word 80 of the shared record
                    // is set; once the bit is clear, S1 = 1 ends the wait.
                    wait_80032D64:
                    c.V0 = 0x1F800000U;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 80u);
                    c.V0 = c.V0 & c.S0;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1u;
                        goto waitChecked;
                    }
                    c.V0 = 1u;
                    c.S1 = 1u;
                    goto waitChecked;
                    // State 2 is the same test on word 84.
                    wait_80032D8C:
                    c.V0 = 0x1F800000U;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V0 = c.V0 & c.S0;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1u;
                        goto waitChecked;
                    }
                    c.V0 = 1u;
                    c.S1 = 1u;
                    goto waitChecked;
                    // State 3 is the reverse of state 1: the wait ends once the masked bit in word
                    // 80 is set.
                    wait_80032DB4:
                    c.V0 = 0x1F800000U;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 80u);
                    c.V0 = c.V0 & c.S0;
                    goto waitTest;
                    // State 4 is the reverse test on word 84.
                    wait_80032DCC:
                    c.V0 = 0x1F800000U;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V0 = c.V0 & c.S0;
                    goto waitTest;
                    // State 5 calls the address stored in word 60, with signed byte 65 in A0. A
                    // nonzero result in V0 ends the wait.
                    wait_80032DE4:
                    c.V0 = mem.ReadU32(c.GP + 1192u);
                    c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 65u)));
                    c.V0 = mem.ReadU32(c.V0 + 60u);
                    c.RA = 2147692032u;
                    Dispatcher.Call(c, m, c.V0);
                    // A nonzero V0 here means the awaited condition holds, so S1 is set to 1.
                    waitTest:
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                        goto waitChecked;
                    }
                    c.V0 = 1u;
                    c.S1 = 1u;
                }
                // States above 5 arrive here with S1 = 0, so the comparison below fails and
                // nothing is cleared.
                c.V0 = 1u;
                // S1 equal to 1 means the wait is over, so func_80033EF8 runs and the wait fields
                // are reset.
                waitChecked:
                if (c.S1 == c.V0)
                {
                    c.RA = 2147692064u;
                    func_80033EF8(c, m);
                    // Clears wait state 64, bit number 65 and callee word 60.
                    c.V1 = mem.ReadU32(c.GP + 1192u);
                    mem.WriteU8(c.V1 + 64u, (Byte)0);
                    c.A0 = mem.ReadU32(c.GP + 1192u);
                    c.V0 = 256U;
                    // Sets accumulator 40 to exactly one unit, so the budget computed below is at
                    // least 1 for a step below 0x7F00. For example, a step of 1 gives 257, which
                    // has a high byte of 1.
                    mem.WriteU16(c.V1 + 40u, (UInt16)(c.V0));
                    mem.WriteU8(c.A0 + 65u, (Byte)0);
                    c.V0 = mem.ReadU32(c.GP + 1192u);
                    mem.WriteU32(c.V0 + 60u, 0u);
                }
            }
            // Adds step 38 to accumulator 40 in 16 bits, and S2 becomes the sign-extended high
            // byte of the sum. For example, 0x00F0 + 0x0020 = 0x0110 gives S2 = 1, and 0xFF00
            // gives S2 = -1.
            c.A2 = mem.ReadU32(c.GP + 1192u);
            c.V0 = mem.ReadU16(c.A2 + 40u);
            c.V1 = mem.ReadU16(c.A2 + 38u);
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.S2 = (UInt32)((Int32)(c.V1) >> 24);
            // With no whole unit available, only the new sum is stored and the call ends with
            // nothing run.
            if ((Int32)(c.S2) <= 0)
            {
                mem.WriteU16(c.A2 + 40u, (UInt16)(c.V0));
            }
            else
            {
                mem.WriteU16(c.A2 + 40u, (UInt16)(c.V0));
                c.V0 = mem.ReadU16(c.A2 + 36u);
                // Flags bit 8 marks the record as finished. In that case the sum is stored but
                // neither the position nor the commands move.
                c.V0 = c.V0 & 8u;
                if (c.V0 == 0u)
                {
                    c.V1 = mem.ReadU16(c.A2 + 20u);
                    c.V0 = mem.ReadU16(c.A2 + 22u);
                    // Halfword 22 remembers the last value of 20 that was applied. A mismatch
                    // reapplies 20 through func_800A3980, and 22 is updated first so the call
                    // happens once per change.
                    if (c.V0 != c.V1)
                    {
                        c.A0 = mem.ReadU32(c.GP + 1172u);
                        c.A1 = (UInt32)((Int16)(mem.ReadU16(c.A2 + 20u)));
                        mem.WriteU16(c.A2 + 22u, (UInt16)(c.V1));
                        c.RA = 2147692200u;
                        func_800A3980(c, m);
                    }
                    c.A1 = mem.ReadU32(c.GP + 1192u);
                    // Removes the whole units being spent and keeps the low byte. For example,
                    // 0x0234 with S2 = 2 becomes 0x0034.
                    c.V0 = c.S2 << 8;
                    c.V1 = mem.ReadU16(c.A1 + 40u);
                    c.A0 = mem.ReadU16(c.A1 + 36u);
                    c.V1 = c.V1 - c.V0;
                    // Flags bit 0 picks the direct mode, which adds the budget to position 26
                    // instead of running commands.
                    c.A0 = c.A0 & 1u;
                    if (c.A0 == 0u)
                    {
                        mem.WriteU16(c.A1 + 40u, (UInt16)(c.V1));
                    }
                    else
                    {
                        mem.WriteU16(c.A1 + 40u, (UInt16)(c.V1));
                        c.V0 = mem.ReadU16(c.A1 + 26u);
                        c.V1 = mem.ReadU16(c.A1 + 24u);
                        // Position 26 grows by S2 and is compared, signed, with limit 24. Below
                        // the limit it is applied at once.
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.A1 + 26u, (UInt16)(c.V0));
                        c.V0 = c.V0 << 16;
                        c.V0 = (UInt32)((Int32)(c.V0) >> 16);
                        c.V0 = (UInt32)((Int32)(c.V0) < (Int32)(c.V1) ? 1 : 0);
                        if (c.V0 != 0u) goto applyFrame;
                        c.V0 = mem.ReadU16(c.A1 + 36u);
                        // Reaching the limit sets flags bit 8, so later calls stop at the finished
                        // check above.
                        c.V0 = c.V0 | 8u;
                        mem.WriteU16(c.A1 + 36u, (UInt16)(c.V0));
                        // With flags bit 4 the position stops on the last value, limit minus 1.
                        c.V0 = c.V0 & 4u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = mem.ReadU16(c.A1 + 24u);
                            c.V0 = c.V0 - 1u;
                            mem.WriteU16(c.A1 + 26u, (UInt16)(c.V0));
                            goto applyFrame;
                        }
                        // Without bit 4 the position wraps by subtracting the limit. For example,
                        // position 5 plus 2 with limit 6 gives 7 - 6 = 1.
                        c.V0 = mem.ReadU16(c.A1 + 26u);
                        c.V1 = mem.ReadU16(c.A1 + 24u);
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.A1 + 26u, (UInt16)(c.V0));
                        goto applyFrame;
                    }
                    // S1 carries each command's outcome and starts at 1, meaning advance. S3 stays
                    // 1 throughout, as the value shifted into bit masks and as the advance code
                    // compared at nextCommand.
                    c.S1 = 1u;
                    c.S3 = c.S1;
                    do
                    {
                        // Interrupts are polled before every command.
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.GP + 1192u);
                        c.V0 = mem.ReadU32(c.V1 + 44u);
                        c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0)));
                        // Opcode 0 marks the end of the stream and sets flags bit 8. With bit 4
                        // the loop stops; otherwise the cursor goes back to the start address in
                        // word 48 and the index in halfword 42 goes back to 0.
                        if (c.V0 == 0u)
                        {
                            c.V0 = mem.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 | 8u;
                            mem.WriteU16(c.V1 + 36u, (UInt16)(c.V0));
                            c.V0 = c.V0 & 4u;
                            if (c.V0 != 0u) break;
                            c.V0 = mem.ReadU32(c.V1 + 48u);
                            mem.WriteU16(c.V1 + 42u, (UInt16)0);
                            mem.WriteU32(c.V1 + 44u, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.GP + 1192u);
                        c.V0 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = mem.ReadU8(c.V0);
                        // Computes opcode minus 1 as a signed byte and tests it unsigned against
                        // 71, so opcodes 1 to 71 use the table. Opcode 0 becomes -1, which is far
                        // above 71.
                        c.V0 = c.V0 - 1u;
                        c.V0 = c.V0 << 24;
                        c.V1 = (UInt32)((Int32)(c.V0) >> 24);
                        c.V0 = c.V1 < 71u ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            // Opcodes outside 1 to 71 do nothing; S1 is still 1, so nextCommand
                            // steps past them.
                            c.V0 = 0x800C0000U;
                        }
                        else
                        {
                            c.V0 = 0x800C0000U;
                            // The command table starts at 0x800C0000 + 22140, with entry (opcode -
                            // 1) * 4.
                            c.V0 = c.V0 + 22140u;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU32(c.V1);
                            switch (c.V0)
                            {
                                case 2147692496u: goto cmd_80032FD0;
                                case 2147692536u: goto cmd_80032FF8;
                                case 2147692572u: goto cmd_8003301C;
                                case 2147692596u: goto cmd_80033034;
                                case 2147692636u: goto cmd_8003305C;
                                case 2147692716u: goto cmd_800330AC;
                                case 2147692812u: goto cmd_8003310C;
                                case 2147692952u: goto cmd_80033198;
                                case 2147693040u: goto cmd_800331F0;
                                case 2147693068u: goto cmd_8003320C;
                                case 2147693116u: goto cmd_8003323C;
                                case 2147693164u: goto cmd_8003326C;
                                case 2147693224u: goto cmd_800332A8;
                                case 2147693284u: goto cmd_800332E4;
                                case 2147693312u: goto cmd_80033300;
                                case 2147693380u: goto cmd_80033344;
                                case 2147693412u: goto cmd_80033364;
                                case 2147693436u: goto cmd_8003337C;
                                case 2147693468u: goto cmd_8003339C;
                                case 2147693488u: goto cmd_800333B0;
                                case 2147693528u: goto cmd_800333D8;
                                case 2147693576u: goto cmd_80033408;
                                case 2147693612u: goto cmd_8003342C;
                                case 2147693640u: goto cmd_80033448;
                                case 2147693676u: goto cmd_8003346C;
                                case 2147693716u: goto cmd_80033494;
                                case 2147693760u: goto cmd_800334C0;
                                case 2147693828u: goto cmd_80033504;
                                case 2147693868u: goto cmd_8003352C;
                                case 2147693912u: goto cmd_80033558;
                                case 2147693940u: goto cmd_80033574;
                                case 2147693976u: goto cmd_80033598;
                                case 2147694096u: goto cmd_80033610;
                                case 2147694192u: goto cmd_80033670;
                                case 2147694232u: goto cmd_80033698;
                                case 2147694268u: goto cmd_800336BC;
                                case 2147694328u: goto cmd_800336F8;
                                case 2147694428u: goto cmd_8003375C;
                                case 2147694452u: goto cmd_80033774;
                                case 2147694548u: goto cmd_800337D4;
                                case 2147694632u: goto cmd_80033828;
                                case 2147694712u: goto cmd_80033878;
                                case 2147694736u: goto cmd_80033890;
                                case 2147694760u: goto cmd_800338A8;
                                case 2147694784u: goto cmd_800338C0;
                                case 2147694924u: goto cmd_8003394C;
                                case 2147694968u: goto cmd_80033978;
                                case 2147695004u: goto cmd_8003399C;
                                case 2147695028u: goto cmd_800339B4;
                                case 2147695052u: goto cmd_800339CC;
                                case 2147695076u: goto cmd_800339E4;
                                case 2147695148u: goto cmd_80033A2C;
                                case 2147695204u: goto cmd_80033A64;
                                case 2147695252u: goto cmd_80033A94;
                                case 2147695328u: goto cmd_80033AE0;
                                case 2147695372u: goto cmd_80033B0C;
                                case 2147695420u: goto cmd_80033B3C;
                                case 2147695464u: goto cmd_80033B68;
                                case 2147695512u: goto cmd_80033B98;
                                case 2147695584u: goto cmd_80033BE0;
                                case 2147695664u: goto cmd_80033C30;
                                case 2147695756u: goto cmd_80033C8C;
                                case 2147695868u: goto cmd_80033CFC;
                                case 2147696056u: goto cmd_80033DB8;
                                case 2147696096u: goto cmd_80033DE0;
                                // One table value leads straight to nextCommand and acts as a
                                // no-op.
                                case 2147696104u: goto nextCommand;
                                // Any other table value goes to Dispatcher.Call, and the method
                                // returns immediately.
                                default: Dispatcher.Call(c, m, c.V0); return;
                            }
                            // Sets position 26 to signed byte 2 and spends one unit of the budget.
                            // For example, byte 0xFE stores -2.
                            cmd_80032FD0:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            c.S2 = c.S2 - 1u;
                            c.V0 = c.V0 << 24;
                            c.V0 = (UInt32)((Int32)(c.V0) >> 24);
                            mem.WriteU16(c.V1 + 26u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Stores signed byte 2 in the word at GP+1164. A positive value is
                            // what the hand-over path at the top passes to func_800A39D4.
                            cmd_80032FF8:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            mem.WriteU32(c.GP + 1164u, c.V0);
                            goto nextCommand;
                            // Sets step 38 to 1 and zeroes S2 and S1, which stops the loop with
                            // the cursor still on this command, so the command runs again the next
                            // time the loop reaches it.
                            cmd_8003301C:
                            c.S2 = 0u;
                            c.S1 = c.S2;
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = 1U;
                            mem.WriteU16(c.V1 + 38u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Sets a delay: accumulator 40 becomes -(byte 2 × 256), and S2 = 0
                            // ends the loop after advancing. For example, byte 3 gives 0xFD00;
                            // with a step of 0x0100, the next three calls get S2 of -2, -1 and 0,
                            // and the fourth gets 1.
                            cmd_80033034:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            c.S2 = 0u;
                            c.V0 = c.V0 << 8;
                            c.V0 = 0u - c.V0;
                            mem.WriteU16(c.V1 + 40u, (UInt16)(c.V0));
                            goto nextCommand;
                            // A timed hold with a varied length. If countdown 68 is already
                            // running it is just ticked; otherwise it is seeded from byte 2 plus a
                            // remainder.
                            cmd_8003305C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.V0 + 68u);
                            if (c.V0 != 0u) goto timerReload;
                            c.RA = 2147692668u;
                            func_800A43B8(c, m);
                            c.A1 = mem.ReadU32(c.GP + 1192u);
                            c.A0 = mem.ReadU32(c.A1 + 44u);
                            c.V1 = mem.ReadU8(c.A0 + 3u);
                            if (c.V1 != 0u)
                            {
                                // Signed division that leaves the remainder in HI. The guard gives
                                // remainder 0 for int.MinValue / -1, which C# would otherwise
                                // throw on. If byte 3 is zero the division is skipped and HI keeps
                                // its earlier value.
                                if (c.V0 == 0x80000000U && c.V1 == 0xffffffffU) { c.LO = 0x80000000U; c.HI = 0u; } else { c.LO = (UInt32)((Int32)c.V0 / (Int32)c.V1); c.HI = (UInt32)((Int32)c.V0 % (Int32)c.V1); }
                            }
                            c.V1 = c.HI;
                            c.V0 = mem.ReadU8(c.A0 + 2u);
                            c.V0 = c.V0 + c.V1;
                            // For example, byte 2 = 4, byte 3 = 3 and V0 = 8 give 4 + 8 % 3 = 6.
                            // Control then falls into the plain timer below, which finds a nonzero
                            // count and ticks it.
                            mem.WriteU16(c.A1 + 68u, (UInt16)(c.V0));
                            // A plain timed hold: an idle countdown 68 is loaded from byte 2, and
                            // every visit ticks it once. For example, byte 2 = 3 holds for two
                            // calls (counts 2 and 1) and advances on the third.
                            cmd_800330AC:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.V1 + 68u);
                            if (c.V0 != 0u) goto timerTick;
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            mem.WriteU16(c.V1 + 68u, (UInt16)(c.V0));
                            timerReload:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            // Decrements countdown 68 in 16 bits. The masked test means a count of
                            // 0 wraps to 0xFFFF and keeps holding.
                            timerTick:
                            c.V0 = mem.ReadU16(c.V1 + 68u);
                            c.V0 = c.V0 - 1u;
                            mem.WriteU16(c.V1 + 68u, (UInt16)(c.V0));
                            c.V0 = c.V0 & 0xFFFFU;
                            if (c.V0 != 0u)
                            {
                                // Still counting, so accumulator 40 is set to one unit for the
                                // next call and this call ends holding on the command.
                                c.V0 = 256U;
                                goto timerPending;
                            }
                            c.V0 = 256U;
                            // The shared tail for commands that use one unit: it polls interrupts,
                            // takes one from S2, and leaves S1 to decide at nextCommand whether to
                            // advance or hold.
                            yieldFrame:
                            Interrupts.Poll(c, m);
                            c.S2 = c.S2 - 1u;
                            goto nextCommand;
                            // Reached only while a countdown is running; endFrame then zeroes S2
                            // and S1.
                            timerPending:
                            mem.WriteU16(c.V1 + 40u, (UInt16)(c.V0));
                            goto endFrame;
                            // Steps position 26 forward by one and holds until it equals a target.
                            // The target is byte 2, or limit 24 minus 1 when byte 2 is 0xFF.
                            cmd_8003310C:
                            c.A1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.A1 + 44u);
                            c.A0 = uint.MaxValue;
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            if (c.V1 != c.A0)
                            {
                                c.A1 = c.V0;
                            }
                            else
                            {
                                c.V0 = mem.ReadU8(c.A1 + 24u);
                                c.A1 = c.V0 - 1u;
                            }
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.A0 + 26u);
                            c.V1 = mem.ReadU16(c.A0 + 24u);
                            c.V0 = c.V0 + 1u;
                            mem.WriteU16(c.A0 + 26u, (UInt16)(c.V0));
                            c.V0 = c.V0 << 16;
                            c.V0 = (UInt32)((Int32)(c.V0) >> 16);
                            // The new position, sign-extended, is compared with the unsigned
                            // limit. For example, with limit 4, position 3 becomes 4, which is
                            // reset to 0 and sets flags bit 8.
                            if (c.V0 == c.V1)
                            {
                                c.V0 = mem.ReadU16(c.A0 + 36u);
                                mem.WriteU16(c.A0 + 26u, (UInt16)0);
                                c.V0 = c.V0 | 8u;
                                mem.WriteU16(c.A0 + 36u, (UInt16)(c.V0));
                            }
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            // Only the low byte of the target is compared, sign-extended. A
                            // mismatch clears S1 so the command repeats, and every pass costs one
                            // unit. For example, with limit 4, target 3 and position 1, the passes
                            // give 2 (hold) and then 3 (advance).
                            c.V1 = c.A1 << 24;
                            c.V0 = (UInt32)((Int16)(mem.ReadU16(c.V0 + 26u)));
                            c.V1 = (UInt32)((Int32)(c.V1) >> 24);
                            if (c.V0 == c.V1) goto yieldFrame;
                            c.S1 = 0u;
                            goto yieldFrame;
                            // Steps position 26 back by one, wrapping from -1 to limit 24 minus 1,
                            // and holds until it equals signed byte 2. This wrap sets no flag bit.
                            cmd_80033198:
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.A0 + 44u);
                            c.V0 = mem.ReadU16(c.A0 + 26u);
                            c.A1 = mem.ReadU8(c.V1 + 2u);
                            c.V0 = c.V0 - 1u;
                            mem.WriteU16(c.A0 + 26u, (UInt16)(c.V0));
                            // Shifting bit 15 of the 16-bit result into bit 31 detects the step
                            // below zero.
                            c.V0 = c.V0 << 16;
                            if ((Int32)(c.V0) < 0)
                            {
                                c.V0 = mem.ReadU16(c.A0 + 24u);
                                c.V0 = c.V0 - 1u;
                                mem.WriteU16(c.A0 + 26u, (UInt16)(c.V0));
                            }
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = c.A1 << 24;
                            c.V0 = (UInt32)((Int16)(mem.ReadU16(c.V0 + 26u)));
                            c.V1 = (UInt32)((Int32)(c.V1) >> 24);
                            if (c.V0 == c.V1) goto yieldFrame;
                            c.S1 = 0u;
                            goto yieldFrame;
                            // Copies the halfword at offset 2 into step 38, which changes how fast
                            // accumulator 40 fills on later calls.
                            cmd_800331F0:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 44u);
                            c.V1 = mem.ReadU16(c.V1 + 2u);
                            mem.WriteU16(c.V0 + 38u, (UInt16)(c.V1));
                            goto nextCommand;
                            // Clears bit 0 of one byte in the array whose address is word 20 of
                            // the record at GP+1180, indexed by signed byte 2.
                            cmd_8003320C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.GP + 1180u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V1 = mem.ReadU32(c.V1 + 20u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU8(c.V1);
                            c.V0 = c.V0 & 0xFEU;
                            mem.WriteU8(c.V1, (Byte)(c.V0));
                            goto nextCommand;
                            // Sets bit 0 of the same indexed byte.
                            cmd_8003323C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.GP + 1180u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V1 = mem.ReadU32(c.V1 + 20u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU8(c.V1);
                            c.V0 = c.V0 | 1u;
                            mem.WriteU8(c.V1, (Byte)(c.V0));
                            goto nextCommand;
                            // A conditional jump. If byte 88 + signed byte 2 of the current record
                            // differs from signed byte 3, the command advances. If they are equal,
                            // S1 becomes signed byte 4, which nextCommand reads as 0 to hold, 1 to
                            // advance, or any other value to jump relative.
                            cmd_8003326C:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.A0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 2u)));
                            c.V1 = c.V1 + c.V0;
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 88u)));
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 3u)));
                            if (c.V1 != c.V0)
                            {
                                c.S1 = 1u;
                                goto nextCommand;
                            }
                            c.S1 = 1u;
                            c.S1 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 4u)));
                            goto nextCommand;
                            // The same test with the sense reversed: equality advances, and a
                            // mismatch applies byte 4.
                            cmd_800332A8:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.A0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 2u)));
                            c.V1 = c.V1 + c.V0;
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 88u)));
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 3u)));
                            if (c.V1 == c.V0)
                            {
                                c.S1 = 1u;
                                goto nextCommand;
                            }
                            c.S1 = 1u;
                            c.S1 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 4u)));
                            goto nextCommand;
                            // An unconditional relative jump by signed byte 2, resolved at
                            // nextCommand. For example, byte 2 = -3 at index 10 calls
                            // func_80033EA8 with 7.
                            cmd_800332E4:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.S1 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            goto nextCommand;
                            // Sets halfwords 20 and 22 to signed byte 2 and applies the value at
                            // once through func_800A3980. Making 22 equal 20 keeps the pre-loop
                            // check from applying it a second time.
                            cmd_80033300:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            c.A0 = mem.ReadU32(c.GP + 1172u);
                            c.V0 = c.V0 << 24;
                            c.V0 = (UInt32)((Int32)(c.V0) >> 24);
                            mem.WriteU16(c.V1 + 20u, (UInt16)(c.V0));
                            c.A1 = (UInt32)((Int16)(mem.ReadU16(c.V1 + 20u)));
                            mem.WriteU16(c.V1 + 22u, (UInt16)(c.V0));
                            c.RA = 2147693360u;
                            func_800A3980(c, m);
                            // After that call, limit 24 is loaded from halfword 10 of the record
                            // at GP+1180.
                            c.V0 = mem.ReadU32(c.GP + 1180u);
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.V0 + 10u);
                            mem.WriteU16(c.V1 + 24u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Stores byte 2 in byte 32; zeroing S2 ends the loop once this command
                            // has advanced.
                            cmd_80033344:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 44u);
                            c.V1 = mem.ReadU8(c.V1 + 2u);
                            c.S2 = 0u;
                            mem.WriteU8(c.V0 + 32u, (Byte)(c.V1));
                            goto nextCommand;
                            // Calls func_8004847C with the shared record's address and 2.
                            cmd_80033364:
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.A1 = 2U;
                            c.RA = 2147693428u;
                            func_8004847C(c, m);
                            goto nextCommand;
                            // The same call with 3, but zeroing S2 and S1 ends the call without
                            // advancing, so the command runs again the next time the loop reaches
                            // it.
                            cmd_8003337C:
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.A1 = 3U;
                            c.S2 = 0u;
                            c.S1 = c.S2;
                            c.RA = 2147693460u;
                            func_8004847C(c, m);
                            goto nextCommand;
                            // Sends byte 2, with 1, to func_80048548 through the shared tail at
                            // useByteArgument.
                            cmd_8003339C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            goto useByteArgument;
                            // Calls func_80066E28 with byte 2 in A0, zeros in A1 to A3, and a zero
                            // word in the frame slot at SP+16.
                            cmd_800333B0:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.A1 = 0u;
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A2 = c.A1;
                            c.A0 = mem.ReadU8(c.V0 + 2u);
                            c.A3 = c.A1;
                            mem.WriteU32(c.SP + 16u, 0u);
                            c.RA = 2147693520u;
                            func_80066E28(c, m);
                            goto nextCommand;
                            // Picks one of the four argument bytes at offsets 2 to 5 using the low
                            // two bits of func_800A43B8's V0, and passes it with 1 to
                            // func_80048548. For example, V0 = 6 gives 6 & 3 = 2, so byte 4 is
                            // used.
                            cmd_800333D8:
                            c.RA = 2147693536u;
                            func_800A43B8(c, m);
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = c.V0 & 3u;
                            c.V0 = c.V0 + c.V1;
                            // V0 holds the cursor, or the cursor plus 0 to 3, so this reads the
                            // chosen argument byte.
                            useByteArgument:
                            c.A0 = mem.ReadU8(c.V0 + 2u);
                            c.A1 = 1U;
                            c.RA = 2147693568u;
                            func_80048548(c, m);
                            goto nextCommand;
                            // Writes byte 3 into byte 88 + signed byte 2 of the current record;
                            // these are the bytes the two conditional jumps above compare.
                            cmd_80033408:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 2u)));
                            c.V1 = mem.ReadU8(c.V1 + 3u);
                            c.V0 = c.V0 + c.A0;
                            mem.WriteU8(c.V0 + 88u, (Byte)(c.V1));
                            goto nextCommand;
                            // Calls func_8002348C with the address of offset 92 of the current
                            // record, 0 and 4.
                            cmd_8003342C:
                            c.A1 = 0u;
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.A2 = 4U;
                            c.A0 = c.A0 + 92u;
                            c.RA = 2147693632u;
                            func_8002348C(c, m);
                            goto nextCommand;
                            // Writes byte 3 into byte 92 + signed byte 2 of the current record.
                            cmd_80033448:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 2u)));
                            c.V1 = mem.ReadU8(c.V1 + 3u);
                            c.V0 = c.V0 + c.A0;
                            mem.WriteU8(c.V0 + 92u, (Byte)(c.V1));
                            goto nextCommand;
                            // Calls the address in the command's word at offset 4 through
                            // Dispatcher.Call. A0 is not set, so it holds whatever the earlier
                            // steps left in it.
                            cmd_8003346C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            c.RA = 2147693708u;
                            Dispatcher.Call(c, m, c.V0);
                            goto nextCommand;
                            // The same call, with the command's word at offset 8 in A0.
                            cmd_80033494:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = mem.ReadU32(c.V0 + 8u);
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            c.RA = 2147693752u;
                            Dispatcher.Call(c, m, c.V0);
                            goto nextCommand;
                            // The same call with an argument, whose result is stored in flags bit
                            // 0x10: set for a nonzero V0 and cleared for zero, for the branch
                            // commands that test that bit.
                            cmd_800334C0:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = mem.ReadU32(c.V0 + 8u);
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            c.RA = 2147693796u;
                            Dispatcher.Call(c, m, c.V0);
                            if (c.V0 == 0u)
                            {
                                c.V1 = mem.ReadU32(c.GP + 1192u);
                                goto clearConditionFlag;
                            }
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            goto setConditionFlag;
                            // Sets bit (byte 2 & 31) in flags 36 by shifting S3 = 1. Bits above 15
                            // are lost in the halfword store.
                            cmd_80033504:
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.A0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = mem.ReadU16(c.A0 + 36u);
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU16(c.A0 + 36u, (UInt16)(c.V1));
                            goto nextCommand;
                            // Clears that flag bit by ANDing with the inverted mask.
                            cmd_8003352C:
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.A0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = mem.ReadU16(c.A0 + 36u);
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V0 = ~(0u | c.V0);
                            c.V1 = c.V1 & c.V0;
                            mem.WriteU16(c.A0 + 36u, (UInt16)(c.V1));
                            goto nextCommand;
                            // Restarts the stream: cursor 44 is set back to word 48 and index 42
                            // to 0. S1 = 0 keeps nextCommand from stepping past the first command.
                            cmd_80033558:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 48u);
                            c.S1 = 0u;
                            mem.WriteU16(c.V0 + 42u, (UInt16)0);
                            mem.WriteU32(c.V0 + 44u, c.V1);
                            goto nextCommand;
                            // Opens a counted loop: the count in byte 3 goes to byte 80 + signed
                            // byte 2, and storeLoopStart records where to jump back to.
                            cmd_80033574:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 2u)));
                            c.V1 = mem.ReadU8(c.V1 + 3u);
                            c.V0 = c.V0 + c.A0;
                            mem.WriteU8(c.V0 + 80u, (Byte)(c.V1));
                            goto storeLoopStart;
                            // Opens a counted loop whose count is signed byte 3 plus the remainder
                            // of func_800A43B8's V0 divided by signed byte 4.
                            cmd_80033598:
                            c.RA = 2147693984u;
                            func_800A43B8(c, m);
                            c.A1 = mem.ReadU32(c.GP + 1192u);
                            c.A0 = mem.ReadU32(c.A1 + 44u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 4u)));
                            if (c.V1 != 0u)
                            {
                                // The guard gives remainder 0 for int.MinValue / -1 instead of a
                                // C# overflow. If byte 4 is 0 the division is skipped and HI keeps
                                // its earlier value.
                                if (c.V0 == 0x80000000U && c.V1 == 0xffffffffU) { c.LO = 0x80000000U; c.HI = 0u; } else { c.LO = (UInt32)((Int32)c.V0 / (Int32)c.V1); c.HI = (UInt32)((Int32)c.V0 % (Int32)c.V1); }
                            }
                            c.V1 = c.HI;
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 3u)));
                            c.S0 = c.V0 + c.V1;
                            // A sum of 0 becomes 1, because at the loop end a stored 0 would
                            // decrement to 255 instead of finishing. For example, V0 = 10, byte 4
                            // = 3 and byte 3 = 2 give 2 + 1 = 3.
                            if (c.S0 == 0u)
                            {
                                c.S0 = 1U;
                            }
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A0 + 2u)));
                            c.V0 = c.A1 + c.V0;
                            mem.WriteU8(c.V0 + 80u, (Byte)(c.S0));
                            // Saves index 42 plus 1, the command after this one, in byte 84 +
                            // signed byte 2 as the jump-back target. Only the low byte is kept.
                            storeLoopStart:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = mem.ReadU8(c.V1 + 42u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = c.V0 + 1u;
                            mem.WriteU8(c.V1 + 84u, (Byte)(c.V0));
                            goto nextCommand;
                            // Closes a counted loop: byte 80 + signed byte 2 is decremented, and
                            // the command advances at 0 or otherwise jumps to the index saved in
                            // byte 84. For example, a count of 3 runs the body three times and
                            // jumps back after the first two.
                            cmd_80033610:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU8(c.V1 + 80u);
                            c.V0 = c.V0 - 1u;
                            mem.WriteU8(c.V1 + 80u, (Byte)(c.V0));
                            c.V0 = c.V0 & 0xFFU;
                            if (c.V0 == 0u) goto nextCommand;
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.V0 + 44u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 2u)));
                            c.V0 = c.V0 + c.V1;
                            c.A0 = mem.ReadU8(c.V0 + 84u);
                            goto jumpToCommand;
                            // Copies the command's word at offset 4 into word 52 and its halfword
                            // at offset 2 into halfword 56.
                            cmd_80033670:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.A0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            mem.WriteU32(c.V1 + 52u, c.V0);
                            c.V0 = mem.ReadU16(c.A0 + 2u);
                            mem.WriteU16(c.V1 + 56u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Jumps by signed byte 2 commands when flags bit 0x10 is set, and
                            // otherwise advances.
                            cmd_80033698:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 & 0x10U;
                            if (c.V0 != 0u) goto jumpRelative;
                            goto nextCommand;
                            // Jumps by signed byte 2 when bit 0x10 is clear, and advances when it
                            // is set.
                            cmd_800336BC:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 & 0x10U;
                            if (c.V0 != 0u) goto nextCommand;
                            // The target is signed index 42 plus signed byte 2, given to
                            // func_80033EA8. S1 = 0 stops nextCommand from stepping as well. For
                            // example, index 6 and byte 2 = -4 give 2.
                            jumpRelative:
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V1 = (UInt32)((Int16)(mem.ReadU16(c.V1 + 42u)));
                            c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.S1 = 0u;
                            c.A0 = c.V1 + c.A0;
                            c.RA = 2147694320u;
                            func_80033EA8(c, m);
                            goto nextCommand;
                            // Sets flags bit 0x10 when the remainder of func_800A43B8's V0 divided
                            // by byte 2 is below byte 3, and otherwise clears it. For example, V0
                            // = 7, byte 2 = 4 and byte 3 = 2 give 3, so the bit is cleared.
                            cmd_800336F8:
                            c.RA = 2147694336u;
                            func_800A43B8(c, m);
                            c.A1 = mem.ReadU32(c.GP + 1192u);
                            c.A0 = mem.ReadU32(c.A1 + 44u);
                            c.V1 = mem.ReadU8(c.A0 + 2u);
                            if (c.V1 != 0u)
                            {
                                if (c.V0 == 0x80000000U && c.V1 == 0xffffffffU) { c.LO = 0x80000000U; c.HI = 0u; } else { c.LO = (UInt32)((Int32)c.V0 / (Int32)c.V1); c.HI = (UInt32)((Int32)c.V0 % (Int32)c.V1); }
                            }
                            c.V1 = c.HI;
                            c.V0 = mem.ReadU8(c.A0 + 3u);
                            c.V1 = (UInt32)((Int32)(c.V1) < (Int32)(c.V0) ? 1 : 0);
                            if (c.V1 != 0u)
                            {
                                c.V0 = mem.ReadU16(c.A1 + 36u);
                                c.V0 = c.V0 | 0x10U;
                                mem.WriteU16(c.A1 + 36u, (UInt16)(c.V0));
                                goto nextCommand;
                            }
                            c.V0 = mem.ReadU16(c.A1 + 36u);
                            c.V0 = c.V0 & 0xFFEFU;
                            mem.WriteU16(c.A1 + 36u, (UInt16)(c.V0));
                            goto nextCommand;
                            // S0 takes word 80 of the shared record for the bit test below.
                            cmd_8003375C:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.S0 = mem.ReadU32(c.V0 + 80u);
                            goto testFlagBit;
                            // The same with word 84.
                            cmd_80033774:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.S0 = mem.ReadU32(c.V0 + 84u);
                            // Copies bit (byte 2 & 31) of S0 into flags bit 0x10.
                            testFlagBit:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0u) goto clearConditionFlag;
                            // Shared tails that set or clear flags bit 0x10 of the record in V1;
                            // every jump here has already loaded V1 with the current record.
                            setConditionFlag:
                            c.V0 = mem.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 | 0x10U;
                            mem.WriteU16(c.V1 + 36u, (UInt16)(c.V0));
                            goto nextCommand;
                            clearConditionFlag:
                            c.V0 = mem.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 & 0xFFEFU;
                            mem.WriteU16(c.V1 + 36u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Sets flags bit 0x10 when the byte at 0x800F0000 - 5844 + signed byte
                            // 2 + 8 is nonzero, and otherwise clears it.
                            cmd_800337D4:
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.V1 = mem.ReadU32(c.A0 + 44u);
                            c.V0 = 0x800F0000U;
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 2u)));
                            c.V0 = c.V0 - 5844u;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU8(c.V1 + 8u);
                            if (c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU16(c.A0 + 36u);
                                c.V0 = c.V0 | 0x10U;
                                mem.WriteU16(c.A0 + 36u, (UInt16)(c.V0));
                                goto nextCommand;
                            }
                            c.V0 = mem.ReadU16(c.A0 + 36u);
                            c.V0 = c.V0 & 0xFFEFU;
                            mem.WriteU16(c.A0 + 36u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Calls the word at offset 4 with signed byte 2. A nonzero result goes
                            // to skipWait. A zero result arms wait state 5, storing the callee in
                            // word 60 and byte 2 in byte 65, so the pre-loop check calls it again
                            // until it returns nonzero.
                            cmd_80033828:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.S0 = mem.ReadU32(c.V0 + 4u);
                            c.A0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.RA = 2147694664u;
                            Dispatcher.Call(c, m, c.S0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 5U;
                                goto skipWait;
                            }
                            c.V0 = 5U;
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            mem.WriteU8(c.V1 + 64u, (Byte)(c.V0));
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            mem.WriteU32(c.V1 + 60u, c.S0);
                            c.V0 = mem.ReadU32(c.A0 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            mem.WriteU8(c.A0 + 65u, (Byte)(c.V0));
                            goto storeWaitReturn;
                            // Arms wait state 1 when bit (byte 2) of word 80 is set now; the
                            // pre-loop check then waits for that bit to clear.
                            cmd_80033878:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.S0 = mem.ReadU32(c.V0 + 80u);
                            c.A0 = 1U;
                            goto testWaitMask;
                            // Wait state 2: the same test on word 84.
                            cmd_80033890:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.S0 = mem.ReadU32(c.V0 + 84u);
                            c.A0 = 2U;
                            goto testWaitMask;
                            // Wait state 3: the inverted mask arms the wait when the bit in word
                            // 80 is clear, and the pre-loop check waits for it to be set.
                            cmd_800338A8:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V0 = mem.ReadU32(c.V0 + 80u);
                            c.A0 = 3U;
                            goto invertWaitMask;
                            // Wait state 4: the inverted test on word 84.
                            cmd_800338C0:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V0 = mem.ReadU32(c.V0 + 84u);
                            c.A0 = 4U;
                            invertWaitMask:
                            c.S0 = ~(0u | c.V0);
                            // A zero test means the awaited condition already holds, so the wait
                            // is skipped. Otherwise the state number in A0 goes to byte 64 and the
                            // bit number to byte 65.
                            testWaitMask:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0u) goto skipWait;
                            mem.WriteU8(c.V1 + 64u, (Byte)(c.A0));
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            mem.WriteU8(c.V1 + 65u, (Byte)(c.V0));
                            // Saves index 42 plus 1, the following command, in halfword 66; the
                            // pending-wait jump command below jumps there.
                            storeWaitReturn:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU16(c.V1 + 42u);
                            c.V0 = c.V0 + 1u;
                            mem.WriteU16(c.V1 + 66u, (UInt16)(c.V0));
                            goto nextCommand;
                            // An unneeded wait: S1 = 0 stops nextCommand from advancing, and
                            // func_80033EF8, the same call made when a pending wait ends before
                            // the loop, runs.
                            skipWait:
                            c.S1 = 0u;
                            c.RA = 2147694916u;
                            func_80033EF8(c, m);
                            goto nextCommand;
                            // While a wait is pending (byte 64 nonzero), jumps to the index saved
                            // in halfword 66; with no wait, the command just advances.
                            cmd_8003394C:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU8(c.V1 + 64u);
                            if (c.V0 == 0u) goto nextCommand;
                            c.A0 = mem.ReadU16(c.V1 + 66u);
                            // An absolute jump: the command index in A0 goes to func_80033EA8, and
                            // S1 = 0 prevents nextCommand's own step.
                            jumpToCommand:
                            c.S1 = 0u;
                            c.RA = 2147694960u;
                            func_80033EA8(c, m);
                            goto nextCommand;
                            // Cancels any pending wait by zeroing bytes 64 and 65, then calls
                            // func_80033EF8 with S1 = 0 so nextCommand does not advance.
                            cmd_80033978:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            mem.WriteU8(c.V0 + 64u, (Byte)0);
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.S1 = 0u;
                            mem.WriteU8(c.V0 + 65u, (Byte)0);
                            c.RA = 2147694996u;
                            func_80033EF8(c, m);
                            goto nextCommand;
                            // Holds until bit (byte 2) of word 80 is set; the next three variants
                            // wait for it to be clear, for word 84 set, and for word 84 clear.
                            cmd_8003399C:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.S0 = mem.ReadU32(c.V0 + 80u);
                            goto testHoldMask;
                            cmd_800339B4:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V0 = mem.ReadU32(c.V0 + 80u);
                            c.S0 = ~(0u | c.V0);
                            goto testHoldMask;
                            cmd_800339CC:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.S0 = mem.ReadU32(c.V0 + 84u);
                            goto testHoldMask;
                            cmd_800339E4:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V0 = mem.ReadU32(c.V0 + 84u);
                            c.S0 = ~(0u | c.V0);
                            // A set bit lets the command advance. Otherwise S2 = 0 and S1 = 0 end
                            // the call with the cursor unchanged, so the test repeats on a later
                            // call.
                            testHoldMask:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 != 0u) goto nextCommand;
                            c.S2 = 0u;
                            goto holdCommand;
                            // Reads signed halfword 78 of the record at word 128 of the shared
                            // record. While it is below signed byte 2 the call ends holding here;
                            // otherwise the command advances.
                            cmd_80033A2C:
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 128u);
                            c.V1 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = (UInt32)((Int16)(mem.ReadU16(c.V0 + 78u)));
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 2u)));
                            c.V0 = (UInt32)((Int32)(c.V0) < (Int32)(c.V1) ? 1 : 0);
                            if (c.V0 == 0u) goto nextCommand;
                            // Zeroing the budget and then S1 stops the loop without advancing;
                            // holdCommand entered alone only clears S1.
                            endFrame:
                            c.S2 = 0u;
                            holdCommand:
                            c.S1 = 0u;
                            goto nextCommand;
                            // Sets bit (byte 2 + 17) of the word at GP+1168, so byte 2 = 0 maps to
                            // bit 17; bit numbers wrap modulo 32.
                            cmd_80033A64:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = mem.ReadU32(c.GP + 1168u);
                            c.V0 = c.V0 + 17u;
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU32(c.GP + 1168u, c.V1);
                            goto nextCommand;
                            // When bit (byte 2 + 17) of word 84 of the shared record is set, the
                            // call stops holding here and sets flags bit 8; otherwise the command
                            // advances.
                            cmd_80033A94:
                            c.A0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.A0 + 44u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V1 = c.V1 + 17u;
                            c.V0 = mem.ReadU32(c.V0 + 84u);
                            c.V1 = c.S3 << (Int32)(c.V1 & 0x1F);
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0u) goto nextCommand;
                            c.S2 = 0u;
                            c.V0 = mem.ReadU16(c.A0 + 36u);
                            c.S1 = c.S2;
                            c.V0 = c.V0 | 8u;
                            mem.WriteU16(c.A0 + 36u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Sets bit (byte 2) in word 80 of the shared record, one of the bits
                            // that the wait and hold commands test.
                            cmd_80033AE0:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = mem.ReadU32(c.A0 + 80u);
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU32(c.A0 + 80u, c.V1);
                            goto nextCommand;
                            // Clears that bit in word 80.
                            cmd_80033B0C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = mem.ReadU32(c.A0 + 80u);
                            c.V1 = c.S3 << (Int32)(c.V1 & 0x1F);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU32(c.A0 + 80u, c.V0);
                            goto nextCommand;
                            // Sets the bit in word 84.
                            cmd_80033B3C:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V1 = mem.ReadU32(c.A0 + 84u);
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU32(c.A0 + 84u, c.V1);
                            goto nextCommand;
                            // Clears it in word 84.
                            cmd_80033B68:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            c.V0 = mem.ReadU32(c.A0 + 84u);
                            c.V1 = c.S3 << (Int32)(c.V1 & 0x1F);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU32(c.A0 + 84u, c.V0);
                            goto nextCommand;
                            // Sets bit (byte 3) in halfword 78 of entry (signed byte 2) of an
                            // array with a 96-byte stride, whose base is word 4 of the record at
                            // word 124 of the shared record.
                            cmd_80033B98:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.A1 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = 0x1F800000U;
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.A1 + 2u)));
                            c.V0 = mem.ReadU32(c.V0 + 124u);
                            // (n << 1) + n, then << 5, computes n × 96. For example, byte 2 = 2
                            // gives offset 192.
                            c.A0 = c.V1 << 1;
                            c.A0 = c.A0 + c.V1;
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            c.A0 = c.A0 << 5;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A1 + 3u)));
                            c.V1 = mem.ReadU16(c.A0 + 78u);
                            c.V0 = c.S3 << (Int32)(c.V0 & 0x1F);
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU16(c.A0 + 78u, (UInt16)(c.V1));
                            goto nextCommand;
                            // Clears that bit in the same entry.
                            cmd_80033BE0:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.A1 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.A1 + 2u)));
                            c.V1 = 0x1F800000U;
                            c.V1 = mem.ReadU32(c.V1 + 164u);
                            c.A0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 5;
                            c.V0 = mem.ReadU32(c.V1 + 124u);
                            c.V1 = (UInt32)((sbyte)(mem.ReadU8(c.A1 + 3u)));
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            c.V1 = c.S3 << (Int32)(c.V1 & 0x1F);
                            c.A0 = c.A0 + c.V0;
                            c.V0 = mem.ReadU16(c.A0 + 78u);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU16(c.A0 + 78u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Acts only when byte 2 is 0: it calls func_80027F40 with 1 unless
                            // halfword 30 of the record at word 8 of the shared record is 0 or 4.
                            cmd_80033C30:
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 44u);
                            c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 2u)));
                            if (c.V0 != 0u) goto nextCommand;
                            c.A1 = 0x1F800000U;
                            c.A1 = mem.ReadU32(c.A1 + 164u);
                            c.V0 = mem.ReadU32(c.A1 + 8u);
                            c.V1 = mem.ReadU16(c.V0 + 30u);
                            if (c.V1 == 0u)
                            {
                                c.V0 = 4U;
                                goto nextCommand;
                            }
                            c.V0 = 4U;
                            if (c.V1 == c.V0) goto nextCommand;
                            c.A0 = 1U;
                            c.RA = 2147695748u;
                            func_80027F40(c, m);
                            goto nextCommand;
                            // Follows words 116, 8 and 20 of the shared record to a target, clears
                            // bits 1 to 5 of its halfword 14 and ORs in the command's halfword at
                            // offset 2. For example, 0x003F with 0x0004 becomes 0x0005.
                            cmd_80033C8C:
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = mem.ReadU32(c.A0 + 116u);
                            c.V0 = mem.ReadU32(c.V0 + 8u);
                            c.V0 = mem.ReadU32(c.V0 + 20u);
                            c.V1 = mem.ReadU32(c.V0);
                            c.V0 = mem.ReadU16(c.V1 + 14u);
                            c.V0 = c.V0 & 0xFFC1U;
                            mem.WriteU16(c.V1 + 14u, (UInt16)(c.V0));
                            c.V0 = mem.ReadU32(c.A0 + 116u);
                            c.V0 = mem.ReadU32(c.V0 + 8u);
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V0 + 20u);
                            c.V1 = mem.ReadU32(c.V1 + 44u);
                            c.A0 = mem.ReadU32(c.V0);
                            c.V1 = mem.ReadU16(c.V1 + 2u);
                            c.V0 = mem.ReadU16(c.A0 + 14u);
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU16(c.A0 + 14u, (UInt16)(c.V0));
                            goto nextCommand;
                            // Does nothing while bit 0x10000000 of word 84 of the shared record is
                            // set.
                            cmd_80033CFC:
                            c.A0 = 0x1F800000U;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                            c.V0 = mem.ReadU32(c.A0 + 84u);
                            c.V1 = 0x10000000U;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0u) goto nextCommand;
                            c.V0 = mem.ReadU32(c.A0 + 116u);
                            // With a nonzero word 116, sets bit 0x10 of halfword 14 on the same
                            // target as the previous command and passes that target to
                            // func_8003BAF0.
                            if (c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU32(c.V0 + 8u);
                                c.V0 = mem.ReadU32(c.V0 + 20u);
                                c.V1 = mem.ReadU32(c.V0);
                                c.V0 = mem.ReadU16(c.V1 + 14u);
                                c.V0 = c.V0 | 0x10U;
                                mem.WriteU16(c.V1 + 14u, (UInt16)(c.V0));
                                c.V0 = mem.ReadU32(c.A0 + 116u);
                                c.V0 = mem.ReadU32(c.V0 + 8u);
                                c.V0 = mem.ReadU32(c.V0 + 20u);
                                c.A0 = mem.ReadU32(c.V0);
                                c.RA = 2147695992u;
                                func_8003BAF0(c, m);
                            }
                            // Fills SP+24 to SP+26 with byte 2 and passes that address to
                            // func_8004B54C, with 2 in A0 and signed byte 3 in A2.
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            mem.WriteU8(c.SP + 26u, (Byte)(c.V0));
                            mem.WriteU8(c.SP + 25u, (Byte)(c.V0));
                            mem.WriteU8(c.SP + 24u, (Byte)(c.V0));
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.A0 = 2U;
                            c.A2 = (UInt32)((sbyte)(mem.ReadU8(c.V0 + 3u)));
                            c.A1 = c.SP + 24u;
                            c.RA = 2147696048u;
                            func_8004B54C(c, m);
                            goto nextCommand;
                            // Stores the command's words at offsets 4 and 8 into words 72 and 76.
                            // A nonzero word 72 makes the hand-over path at the top call
                            // func_80033F30.
                            cmd_80033DB8:
                            c.V1 = mem.ReadU32(c.GP + 1192u);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.A0 = mem.ReadU32(c.V1 + 44u);
                            c.V0 = mem.ReadU32(c.V0 + 4u);
                            mem.WriteU32(c.V1 + 72u, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 8u);
                            mem.WriteU32(c.V1 + 76u, c.V0);
                            goto nextCommand;
                            // Calls func_80033F30, then falls through to nextCommand and advances.
                            cmd_80033DE0:
                            c.RA = 2147696104u;
                            func_80033F30(c, m);
                        }
                        // S1 decides what follows a command: 0 keeps the cursor, 1 (equal to S3)
                        // advances one command, and any other value jumps relative to the current
                        // index.
                        nextCommand:
                        if (c.S1 != 0u)
                        {
                            if (c.S1 == c.S3)
                            {
                                c.A0 = mem.ReadU32(c.GP + 1192u);
                                c.V0 = mem.ReadU16(c.A0 + 42u);
                                c.V1 = mem.ReadU32(c.A0 + 44u);
                                c.V0 = c.V0 + 1u;
                                mem.WriteU16(c.A0 + 42u, (UInt16)(c.V0));
                                // Moves the cursor by signed byte 1 words. For example, byte 1 = 3
                                // moves 12 bytes, and a negative byte moves backwards.
                                c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V1 + 1u)));
                                c.V0 = c.V0 << 2;
                                c.V1 = c.V1 + c.V0;
                                mem.WriteU32(c.A0 + 44u, c.V1);
                                // Inside a do-while, continue goes to the S2 > 0 test; S1 is
                                // already 1 on this path.
                                continue;
                            }
                            // Relative jump: signed index 42 plus S1 goes to func_80033EA8. For
                            // example, index 8 with S1 = -2 gives 6.
                            c.V0 = mem.ReadU32(c.GP + 1192u);
                            c.A0 = (UInt32)((Int16)(mem.ReadU16(c.V0 + 42u)));
                            c.A0 = c.A0 + c.S1;
                            c.RA = 2147696188u;
                            func_80033EA8(c, m);
                        }
                        // Puts S1 back to 1 so the next command advances unless it decides
                        // otherwise.
                        c.S1 = 1u;
                    } while ((Int32)(c.S2) > 0);
                    // After the loop, or after the break on an end marker with bit 4 set, flags
                    // bit 8 is set if the cursor sits on opcode 0.
                    c.V1 = mem.ReadU32(c.GP + 1192u);
                    c.V0 = mem.ReadU32(c.V1 + 44u);
                    c.V0 = (UInt32)((sbyte)(mem.ReadU8(c.V0)));
                    if (c.V0 == 0u)
                    {
                        c.V0 = mem.ReadU16(c.V1 + 36u);
                        c.V0 = c.V0 | 8u;
                        mem.WriteU16(c.V1 + 36u, (UInt16)(c.V0));
                    }
                    // Both modes end by passing position 26, sign-extended, with the GP+1172 word,
                    // to func_800A39D4.
                    applyFrame:
                    c.V0 = mem.ReadU32(c.GP + 1192u);
                    c.A0 = mem.ReadU32(c.GP + 1172u);
                    c.A1 = (UInt32)((Int16)(mem.ReadU16(c.V0 + 26u)));
                    c.RA = 2147696268u;
                    func_800A39D4(c, m);
                }
            }
            // Restores S0 to S3 and RA from the frame and releases its 56 bytes; the early exit
            // from the hand-over path also ends here.
            epilogue:
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S3 = mem.ReadU32(c.SP + 44u);
            c.S2 = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
    }
}
