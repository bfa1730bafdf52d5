/*
 * Runs one step of a state machine whose current state is the word at 0x800F0000 - 4360.
 * func_80031D70 saves RA, S1 and S0 in a 32-byte stack frame, looks the state up in a ten-entry
 * address table at 0x800C0000 + 22020, and runs the case whose address matches the table word.
 * Most cases select a 12-byte entry from a list whose pointer sits at offset 80 of a 100-byte
 * record in an array at 0x800E0000 - 22924. The record is chosen by the index at offset 16 and the
 * entry by the signed halfword index at offset 32 of the block at 0x800F0000 - 4580. Each case
 * passes data from that entry to other routines and writes the next state, while the counter at GP
 * + 1636 is shared by two of the cases. func_80031DB0, func_80031E6C, func_80031E84, func_80031E94
 * and func_80031F5C repeat single cases as separate entry points and end by releasing the same
 * 32-byte frame without allocating one.
 */
using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Dispatches on the state word. Values 0 through 9, compared unsigned, index the table,
        /// and any other value restores the frame and returns without doing work. The last five
        /// table addresses only set flags in S2, S3 and S4 and continue in a common tail instead of
        /// returning after the switch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031D70(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Set by the five flag-setting cases so that control reaches the common tail after the
            // switch instead of the 32-byte frame restore.
            bool sharedTail = false;

            // func_80031D70 at 0x80031D70
            c.V0 = 0x800F0000u;
            // The state word is read before the frame is made; V1 keeps it for both the range
            // check and the table index.
            c.V1 = mem.ReadU32(c.V0 - 4360);
            // Allocates 32 bytes with RA at +24 and S1 at +20; S0 goes to +16 on both branches
            // below, so the restore after the switch finds all three.
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            // Unsigned compare, so a state of 10 or more, including any value with the top bit
            // set, gives 0 and skips the table. State 12 yields 0 and state 3 yields 1.
            c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
            if (c.V0 == 0)
            {
                // S0 is saved on this path too, because the restore after the switch reloads it
                // whichever branch ran.
                mem.WriteU32(c.SP + 16, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.S0);
                // The table slot is 0x800C0000 + 22020 + state * 4; state 3 reads the word 12
                // bytes past the base. That word is a code address matched against the cases
                // below.
                c.V0 = 0x800C0000u;
                c.V0 = c.V0 + 22020;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                switch (c.V0)
                {
                    // Deducts the current entry's halfword at +8 from the counter at GP + 1636
                    // with a floor of zero. It then passes the counter to func_8006DBD8 and calls
                    // func_8006D060, and moves to state 2 once the counter is zero.
                    case 0x80031DB0:
                        c.A1 = 0x800E0000u;
                        c.A0 = 0x800F0000u;
                        c.A0 = c.A0 - 4580;
                        c.A1 = c.A1 - 22924;
                        c.V1 = mem.ReadU32(c.A0 + 16);
                        // The entry index is loaded as a signed halfword, so 0xFFFF becomes -1 and
                        // the entry offset below becomes -12.
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                        // V0 = ((3 * i) * 8 + i) * 4 = 100 * i, so records in the array at
                        // 0x800E0000 - 22924 are 100 bytes apart; i = 2 gives offset 200.
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A1;
                        // V1 = (3 * j) * 4 = 12 * j, the byte offset of entry j in the list whose
                        // pointer is read from record offset 80; j = 3 gives 36.
                        c.V1 = c.A0 << 1;
                        c.V1 = c.V1 + c.A0;
                        c.V1 = c.V1 << 2;
                        c.V0 = mem.ReadU32(c.V0 + 80);
                        c.A0 = mem.ReadU16(c.GP + 1636);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU16(c.V1 + 8);
                        // Both operands are zero-extended halfwords, so the 32-bit difference is
                        // negative exactly when the deduction exceeds the counter. A counter of 5
                        // minus 8 gives -3, and 0 is stored instead of a wrapped value.
                        c.A0 = c.A0 - c.V0;
                        if ((int)c.A0 >= 0)
                        {
                            mem.WriteU16(c.GP + 1636, (ushort)c.A0);
                        }
                        else
                        {
                            mem.WriteU16(c.GP + 1636, (ushort)0);
                        }
                        // Re-read so that func_8006DBD8 receives the stored, clamped counter.
                        c.A0 = mem.ReadU16(c.GP + 1636);
                        c.RA = 0x80031E28;
                        func_8006DBD8(c, m);
                        c.RA = 0x80031E30;
                        func_8006D060(c, m);
                        // Read again after the two calls, so the value in memory at this point
                        // decides whether the state changes.
                        c.V0 = mem.ReadU16(c.GP + 1636);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x800F0000u;
                        }
                        else
                        {
                            c.V0 = 0x800F0000u;
                            // Both branches write state 2. Only when the word at GP + 1604 is zero
                            // does it also call func_8006CF74 with A0 = 5 and A1 = 0, then
                            // func_8006D960.
                            c.A0 = mem.ReadU32(c.GP + 1604);
                            c.V1 = 2;
                            if (c.A0 != 0)
                            {
                                mem.WriteU32(c.V0 - 4360, c.V1);
                            }
                            else
                            {
                                mem.WriteU32(c.V0 - 4360, c.V1);
                                c.A0 = 5;
                                c.A1 = 0;
                                c.RA = 0x80031E5C;
                                func_8006CF74(c, m);
                                c.RA = 0x80031E64;
                                func_8006D960(c, m);
                            }
                        }
                        break;
                    // When the word at GP + 1804 is nonzero, calls func_8006D060 and keeps the
                    // state; otherwise it moves to state 3 without the call.
                    case 0x80031E6C:
                        c.V0 = mem.ReadU32(c.GP + 1804);
                        if (c.V0 != 0)
                        {
                            c.V1 = 0x800F0000u;
                            c.RA = 0x80031E8C;
                            func_8006D060(c, m);
                        }
                        else
                        {
                            c.V1 = 0x800F0000u;
                            c.V0 = 3;
                            mem.WriteU32(c.V1 - 4360, c.V0);
                        }
                        break;
                    // Calls func_8006D060 unconditionally and leaves the state word unchanged.
                    case 0x80031E84:
                        c.RA = 0x80031E8C;
                        func_8006D060(c, m);
                        break;
                    // Calls func_8006D5C4 first, then takes the next state from bit 1 (mask 2) of
                    // the current entry's halfword at +6: 4 when set, 5 when clear. The entry's
                    // first word is then passed in A0 to func_800A8564.
                    case 0x80031E94:
                        c.RA = 0x80031E9C;
                        func_8006D5C4(c, m);
                        c.A1 = 0x800E0000u;
                        c.A0 = 0x800F0000u;
                        c.A0 = c.A0 - 4580;
                        c.A1 = c.A1 - 22924;
                        c.V0 = mem.ReadU32(c.A0 + 16);
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 3;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.A1;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = mem.ReadU32(c.V1 + 80);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU16(c.V0 + 6);
                        c.V0 = c.V0 & 2;
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x800F0000u;
                            c.V0 = 5;
                        }
                        else
                        {
                            c.V1 = 0x800F0000u;
                            c.V0 = 4;
                        }
                        mem.WriteU32(c.V1 - 4360, c.V0);
                        // The entry address is rebuilt because V0 was replaced by the flag read
                        // and then the new state.
                        c.A1 = 0x800E0000u;
                        c.A0 = 0x800F0000u;
                        c.A0 = c.A0 - 4580;
                        c.A1 = c.A1 - 22924;
                        c.V0 = mem.ReadU32(c.A0 + 16);
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 3;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.A1;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = mem.ReadU32(c.V1 + 80);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = mem.ReadU32(c.V0);
                        c.RA = 0x80031F54;
                        func_800A8564(c, m);
                        break;
                    // Acts only when the word at GP + 1160 equals 1. If bit 0 of the entry's
                    // halfword at +6 is set, the state becomes 5. If it is clear, the entry index
                    // is advanced, the new entry goes to func_800A804C and then func_800A83E0, the
                    // state becomes 7 and GP + 1160 is cleared.
                    case 0x80031F5C:
                        c.V1 = mem.ReadU32(c.GP + 1160);
                        c.V0 = 1;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0x800F0000u;
                        }
                        else
                        {
                            c.V0 = 0x800F0000u;
                            c.A0 = 0x800E0000u;
                            // S0 and S1 keep the index block and record array bases across the
                            // calls below; their earlier values sit in the frame and are reloaded
                            // at the end.
                            c.S0 = c.V0 - 4580;
                            c.S1 = c.A0 - 22924;
                            c.V1 = mem.ReadU32(c.S0 + 16);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32);
                            c.A0 = c.V0 + c.S1;
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = mem.ReadU32(c.A0 + 80);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = mem.ReadU16(c.V0 + 6);
                            // Unsigned copy of the entry index, taken before the branch so that
                            // the increment below can use it.
                            c.V1 = mem.ReadU16(c.S0 + 32);
                            c.V0 = c.V0 & 1;
                            if (c.V0 == 0)
                            {
                                c.V0 = 5;
                                // Advances and stores the entry index, then sign-extends it from
                                // 16 bits; 0x7FFF plus 1 therefore becomes -32768.
                                c.V0 = c.V1 + 1;
                                mem.WriteU16(c.S0 + 32, (ushort)c.V0);
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V1 = c.V0 << 1;
                                c.V1 = c.V1 + c.V0;
                                // A0 still holds the record address, so the list pointer is
                                // reloaded without recomputing 100 * i.
                                c.V0 = mem.ReadU32(c.A0 + 80);
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + c.V0;
                                c.A0 = mem.ReadU32(c.V1);
                                c.RA = 0x80031FFC;
                                func_800A804C(c, m);
                                // The record and entry indices are read back after func_800A804C,
                                // so the lookup uses whatever values are in memory after that
                                // call.
                                c.V0 = mem.ReadU32(c.S0 + 16);
                                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 32);
                                c.V1 = c.V0 << 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 << 3;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + c.S1;
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.A0;
                                c.V1 = mem.ReadU32(c.V1 + 80);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.A0 = mem.ReadU32(c.V0);
                                c.RA = 0x8003203C;
                                func_800A83E0(c, m);
                                c.V1 = 0x800F0000u;
                                c.V0 = 7;
                                mem.WriteU32(c.V1 - 4360, c.V0);
                                // Clearing GP + 1160 makes later passes through this case do
                                // nothing until that word is 1 again.
                                mem.WriteU32(c.GP + 1160, 0);
                            }
                            else
                            {
                                c.V0 = 5;
                                c.V1 = 0x800F0000u;
                                mem.WriteU32(c.V1 - 4360, c.V0);
                            }
                        }
                        break;
                    // Increments the entry index and passes the new entry's first word to
                    // func_800A80E0. It then sets state 9 without looking at any result.
                    case 0x80032054:
                        c.V0 = 0x800F0000u;
                        c.V0 = c.V0 - 4580;
                        c.A1 = 0x800E0000u;
                        c.A0 = mem.ReadU16(c.V0 + 32);
                        c.A1 = c.A1 - 22924;
                        c.A0 = c.A0 + 1;
                        mem.WriteU16(c.V0 + 32, (ushort)c.A0);
                        // A shift left by 16 followed by an arithmetic shift right by 16
                        // sign-extends the incremented halfword, matching the signed loads used
                        // elsewhere.
                        c.A0 = c.A0 << 16;
                        c.V0 = mem.ReadU32(c.V0 + 16);
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 3;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.A1;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = mem.ReadU32(c.V1 + 80);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = mem.ReadU32(c.V0);
                        c.RA = 0x800320B4;
                        func_800A80E0(c, m);
                        c.V1 = 0x800F0000u;
                        c.V0 = 9;
                        mem.WriteU32(c.V1 - 4360, c.V0);
                        break;
                    // Passes the current entry's first word to func_800A8338 and moves to state 6
                    // only if V0 is zero after that call. A nonzero V0 leaves the state word as it
                    // was.
                    case 0x800320C0:
                        c.A1 = 0x800E0000u;
                        c.A0 = 0x800F0000u;
                        c.A0 = c.A0 - 4580;
                        c.A1 = c.A1 - 22924;
                        c.V0 = mem.ReadU32(c.A0 + 16);
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 3;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.A1;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = mem.ReadU32(c.V1 + 80);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = mem.ReadU32(c.V0);
                        c.RA = 0x80032110;
                        func_800A8338(c, m);
                        if (c.V0 != 0)
                        {
                            c.V1 = 0x800F0000u;
                        }
                        else
                        {
                            c.V1 = 0x800F0000u;
                            c.V0 = 6;
                            mem.WriteU32(c.V1 - 4360, c.V0);
                        }
                        break;
                    // Passes the current entry's first word to func_800A83E0 and sets state 7
                    // regardless of the result.
                    case 0x80032120:
                        c.A1 = 0x800E0000u;
                        c.A0 = 0x800F0000u;
                        c.A0 = c.A0 - 4580;
                        c.A1 = c.A1 - 22924;
                        c.V0 = mem.ReadU32(c.A0 + 16);
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 3;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.A1;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = mem.ReadU32(c.V1 + 80);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = mem.ReadU32(c.V0);
                        c.RA = 0x80032170;
                        func_800A83E0(c, m);
                        c.V1 = 0x800F0000u;
                        c.V0 = 7;
                        mem.WriteU32(c.V1 - 4360, c.V0);
                        break;
                    // Calls func_8006D518, then copies the current entry's halfword at +4
                    // according to the word at GP + 1604. When that word is nonzero the halfword
                    // goes unchanged to 0x800F0000 - 4352; when it is zero it goes with bit 15 set
                    // to 0x800F0000 - 4356. The counter is then reloaded and the state becomes 8.
                    case 0x8003217C:
                        c.RA = 0x80032184;
                        func_8006D518(c, m);
                        c.V0 = mem.ReadU32(c.GP + 1604);
                        if (c.V0 != 0)
                        {
                            c.A1 = 0x800E0000u;
                            c.A0 = 0x800F0000u;
                            c.A0 = c.A0 - 4580;
                            c.A1 = c.A1 - 22924;
                            c.V0 = mem.ReadU32(c.A0 + 16);
                            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                            c.V1 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 << 3;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.A1;
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = mem.ReadU32(c.V1 + 80);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = mem.ReadU16(c.V0 + 4);
                            c.V0 = 0x800F0000u;
                            mem.WriteU16(c.V0 - 4352, (ushort)c.V1);
                        }
                        else
                        {
                            c.A1 = 0x800E0000u;
                            c.A0 = 0x800F0000u;
                            c.A0 = c.A0 - 4580;
                            c.A1 = c.A1 - 22924;
                            c.V0 = mem.ReadU32(c.A0 + 16);
                            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
                            c.V1 = c.V0 << 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 << 3;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.A1;
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V1 = mem.ReadU32(c.V1 + 80);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = mem.ReadU16(c.V0 + 4);
                            c.V1 = 0x800F0000u;
                            // OR with 0x8000 sets bit 15, so 0x0012 is stored as 0x8012.
                            c.V0 = c.V0 | 0x8000;
                            mem.WriteU16(c.V1 - 4356, (ushort)c.V0);
                        }
                        // The counter at GP + 1636 is reset from the halfword at 0x800F0000 -
                        // 4524.
                        c.V0 = 0x800F0000u;
                        c.V0 = mem.ReadU16(c.V0 - 4524);
                        mem.WriteU16(c.GP + 1636, (ushort)c.V0);
                        // Masking to 16 bits matches the halfword just stored, so func_8006DBD8
                        // receives the same value as the counter.
                        c.A0 = c.V0 & 65535;
                        c.RA = 0x8003224C;
                        func_8006DBD8(c, m);
                        c.V1 = 0x800F0000u;
                        c.V0 = 8;
                        mem.WriteU32(c.V1 - 4360, c.V0);
                        break;
                    // The next five cases set S2, S3 and S4 to 1 in different combinations and
                    // leave the other flag registers as they were on entry. The common tail passes
                    // them to func_80032598.
                    case 0x80032328:
                        c.S3 = 1;
                        sharedTail = true;
                        break;
                    case 0x80032330:
                        c.S3 = 1;
                        c.S2 = 1;
                        sharedTail = true;
                        break;
                    case 0x80032334:
                        c.S2 = 1;
                        sharedTail = true;
                        break;
                    // Sets S2, S3 and S4 all to 1 by copying S3.
                    case 0x8003233C:
                        c.S3 = 1;
                        c.S2 = c.S3;
                        c.S4 = c.S3;
                        sharedTail = true;
                        break;
                    case 0x80032348:
                        sharedTail = true;
                        break;
                    // A table word matching none of the listed addresses is handed to the runtime
                    // dispatcher as a call target. The method returns right after, skipping both
                    // the frame restore and the common tail.
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Every case that did not set sharedTail, and every state of 10 or more, ends here by
            // reloading RA, S1 and S0 and releasing the 32-byte frame.
            if (!sharedTail)
            {
                c.RA = mem.ReadU32(c.SP + 24);
                c.S1 = mem.ReadU32(c.SP + 20);
                c.S0 = mem.ReadU32(c.SP + 16);
                c.SP = c.SP + 32;
                return;
            }
            c.A1 = 0;
            c.S0 = 0xFFFFFFFFu;
            // Stores the word at GP + 1192 plus 100 into GP + 1176 before any call in the tail.
            c.V0 = mem.ReadU32(c.GP + 1192);
            c.V0 = c.V0 + 100;
            mem.WriteU32(c.GP + 1176, c.V0);
            if (c.A1 != 0)
            {
                c.A2 = c.S3;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A3 = c.S2;
                    c.V1 = c.S0 << 2;
                    c.V0 = c.SP + c.S0;
                    c.S0 = c.S0 + 1;
                    c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 48);
                    c.V0 = c.SP + c.V1;
                    mem.WriteU32(c.SP + 16, c.S4);
                    c.A0 = mem.ReadU32(c.V0 + 24);
                    c.S1 = c.S1 - 1;
                    c.RA = 0x800324DC;
                    func_80032598(c, m);
                    if (c.S1 == 0)
                    {
                        c.A0 = 132;
                        break;
                    }
                    c.A0 = 132;
                    c.A1 = 0;
                    c.RA = 0x800324EC;
                    func_800A403C(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.V0 = mem.ReadU32(c.GP + 1192);
                    c.A2 = 132;
                    mem.WriteU32(c.V0 + 96, c.A0);
                    c.RA = 0x80032504;
                    func_8002348C(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1192);
                    c.V0 = mem.ReadU32(c.V0 + 96);
                    c.A0 = c.S5;
                    c.A1 = c.V0 + 100;
                    mem.WriteU32(c.GP + 1192, c.V0);
                    mem.WriteU32(c.V0, c.S5);
                    c.RA = 0x80032524;
                    func_8003414C(c, m);
                    c.A2 = c.S3;
                }
            }
            else
            {
                // Calls func_80032598 with A0 = 0, A1 = 1, A2 = S3 and A3 = S2. S4 is written at
                // SP + 16, the stack slot MIPS callers use for a fifth argument.
                c.A2 = c.S3;
                mem.WriteU32(c.SP + 16, c.S4);
                c.A0 = 0;
                c.A1 = 1;
                c.A3 = c.S2;
                c.RA = 0x800324AC;
                func_80032598(c, m);
            }
            // Reads a pointer from offset 164 of the PlayStation scratchpad at 0x1F800000. If the
            // word at +128 of that structure is nonzero, it calls func_800A7A3C with A0 = that
            // word + 64 and A1 = the structure address + 16.
            c.A1 = 0x1F800000u;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.A0 = mem.ReadU32(c.A1 + 128);
            if (c.A0 == 0)
            {
                c.A0 = c.A0 + 64;
            }
            else
            {
                c.A0 = c.A0 + 64;
                c.A1 = c.A1 + 16;
                c.RA = 0x80032550;
                func_800A7A3C(c, m);
            }
            // The scratchpad pointer is read again because A1 was advanced by 16 on one path.
            // func_80038610 is called with A0 = 0 only when the word at +124 is nonzero.
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 124);
            if (c.V0 != 0)
            {
                c.A0 = 0;
                c.RA = 0x80032574;
                func_80038610(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 80);
            c.S5 = mem.ReadU32(c.SP + 76);
            c.S4 = mem.ReadU32(c.SP + 72);
            c.S3 = mem.ReadU32(c.SP + 68);
            c.S2 = mem.ReadU32(c.SP + 64);
            c.S1 = mem.ReadU32(c.SP + 60);
            c.S0 = mem.ReadU32(c.SP + 56);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Runs the table entry 0x80031DB0 case on its own, with the same deduction, calls and
        /// state writes. It allocates no frame but reloads RA, S1 and S0 from SP + 16 to SP + 24
        /// and adds 32 to SP. It must therefore be entered with SP at a frame laid out as in
        /// func_80031D70.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031DB0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // func_80031DB0 at 0x80031DB0
            c.A1 = 0x800E0000u;
            c.A0 = 0x800F0000u;
            c.A0 = c.A0 - 4580;
            c.A1 = c.A1 - 22924;
            c.V1 = mem.ReadU32(c.A0 + 16);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
            // V0 becomes 100 * i, the byte offset of the record chosen by the index at offset 16.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            // V1 becomes 12 * j; entry j = 2 sits 24 bytes into the list.
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V0 = mem.ReadU32(c.V0 + 80);
            c.A0 = mem.ReadU16(c.GP + 1636);
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.V1 + 8);
            c.A0 = c.A0 - c.V0;
            // Signed test on the 32-bit difference of two zero-extended halfwords. A counter of 3
            // minus 3 gives 0, which is stored; 3 minus 4 gives -1, so 0 is stored instead.
            if ((int)c.A0 >= 0)
            {
                mem.WriteU16(c.GP + 1636, (ushort)c.A0);
            }
            else
            {
                mem.WriteU16(c.GP + 1636, (ushort)0);
            }
            c.A0 = mem.ReadU16(c.GP + 1636);
            c.RA = 0x80031E28;
            func_8006DBD8(c, m);
            c.RA = 0x80031E30;
            func_8006D060(c, m);
            // The counter is read again after the two calls so that the zero test uses what is in
            // memory at that point.
            c.V0 = mem.ReadU16(c.GP + 1636);
            if (c.V0 != 0)
            {
                c.V0 = 0x800F0000u;
            }
            else
            {
                c.V0 = 0x800F0000u;
                // Both branches write state 2; func_8006CF74 (A0 = 5, A1 = 0) and func_8006D960
                // run only when the word at GP + 1604 is zero.
                c.A0 = mem.ReadU32(c.GP + 1604);
                c.V1 = 2;
                if (c.A0 != 0)
                {
                    mem.WriteU32(c.V0 - 4360, c.V1);
                }
                else
                {
                    mem.WriteU32(c.V0 - 4360, c.V1);
                    c.A0 = 5;
                    c.A1 = 0;
                    c.RA = 0x80031E5C;
                    func_8006CF74(c, m);
                    c.RA = 0x80031E64;
                    func_8006D960(c, m);
                }
            }
            // Releases the caller's 32-byte frame, reloading RA, S1 and S0 from it.
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Standalone form of the table entry 0x80031E6C case. It calls func_8006D060 when the word
        /// at GP + 1804 is nonzero and otherwise writes state 3 without calling. Like its siblings,
        /// it ends by reloading RA, S1 and S0 and releasing a 32-byte frame that it did not
        /// allocate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031E6C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // func_80031E6C at 0x80031E6C
            c.V0 = mem.ReadU32(c.GP + 1804);
            if (c.V0 != 0)
            {
                c.V1 = 0x800F0000u;
                c.RA = 0x80031E8C;
                func_8006D060(c, m);
            }
            else
            {
                c.V1 = 0x800F0000u;
                c.V0 = 3;
                mem.WriteU32(c.V1 - 4360, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Calls func_8006D060 and then releases the caller's 32-byte frame, reloading RA, S1 and
        /// S0; the state word is not touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031E84(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // func_80031E84 at 0x80031E84
            c.RA = 0x80031E8C;
            func_8006D060(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Standalone form of the table entry 0x80031E94 case. After func_8006D5C4, bit 1 of the
        /// current entry's halfword at +6 selects state 4 when set or 5 when clear. The entry's
        /// first word then goes to func_800A8564 before the caller's frame is released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031E94(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // func_80031E94 at 0x80031E94
            c.RA = 0x80031E9C;
            func_8006D5C4(c, m);
            c.A1 = 0x800E0000u;
            c.A0 = 0x800F0000u;
            c.A0 = c.A0 - 4580;
            c.A1 = c.A1 - 22924;
            c.V0 = mem.ReadU32(c.A0 + 16);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = mem.ReadU32(c.V1 + 80);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU16(c.V0 + 6);
            // Mask 2 keeps bit 1: a flag halfword of 0x0003 gives 2 and state 4, while 0x0001
            // gives 0 and state 5.
            c.V0 = c.V0 & 2;
            if (c.V0 == 0)
            {
                c.V1 = 0x800F0000u;
                c.V0 = 5;
            }
            else
            {
                c.V1 = 0x800F0000u;
                c.V0 = 4;
            }
            mem.WriteU32(c.V1 - 4360, c.V0);
            // The entry address is rebuilt because V0 now holds the state and A0 and A1 were
            // reused for the bases.
            c.A1 = 0x800E0000u;
            c.A0 = 0x800F0000u;
            c.A0 = c.A0 - 4580;
            c.A1 = c.A1 - 22924;
            c.V0 = mem.ReadU32(c.A0 + 16);
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 32);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = mem.ReadU32(c.V1 + 80);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = mem.ReadU32(c.V0);
            c.RA = 0x80031F54;
            func_800A8564(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Standalone form of the table entry 0x80031F5C case, which does nothing unless the word
        /// at GP + 1160 is 1. It changes S0 and S1 and relies on the reload from the caller's frame
        /// at the end to restore them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80031F5C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // func_80031F5C at 0x80031F5C
            c.V1 = mem.ReadU32(c.GP + 1160);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x800F0000u;
            }
            else
            {
                c.V0 = 0x800F0000u;
                c.A0 = 0x800E0000u;
                // S0 and S1 hold the index block and record array bases so they survive the calls
                // to func_800A804C and func_800A83E0.
                c.S0 = c.V0 - 4580;
                c.S1 = c.A0 - 22924;
                c.V1 = mem.ReadU32(c.S0 + 16);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32);
                c.A0 = c.V0 + c.S1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.A0 + 80);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU16(c.V0 + 6);
                c.V1 = mem.ReadU16(c.S0 + 32);
                // Bit 0 of the entry's halfword at +6 chooses the path: set leads to state 5 with
                // nothing else done, clear advances to the next entry.
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.V0 = 5;
                    // The incremented entry index is stored before use; the sign extension that
                    // follows makes 0x7FFF plus 1 wrap to -32768.
                    c.V0 = c.V1 + 1;
                    mem.WriteU16(c.S0 + 32, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.A0 + 80);
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.A0 = mem.ReadU32(c.V1);
                    c.RA = 0x80031FFC;
                    func_800A804C(c, m);
                    // Indices are read back from memory after func_800A804C, so the entry passed
                    // to func_800A83E0 reflects any change that call made.
                    c.V0 = mem.ReadU32(c.S0 + 16);
                    c.A0 = (uint)(short)mem.ReadU16(c.S0 + 32);
                    c.V1 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S1;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = mem.ReadU32(c.V1 + 80);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = mem.ReadU32(c.V0);
                    c.RA = 0x8003203C;
                    func_800A83E0(c, m);
                    c.V1 = 0x800F0000u;
                    c.V0 = 7;
                    mem.WriteU32(c.V1 - 4360, c.V0);
                    // Clearing GP + 1160 makes later calls return without action until that word
                    // is set to 1 again.
                    mem.WriteU32(c.GP + 1160, 0);
                }
                else
                {
                    c.V0 = 5;
                    c.V1 = 0x800F0000u;
                    mem.WriteU32(c.V1 - 4360, c.V0);
                }
            }
            // Reloads RA, S1 and S0 from the caller's frame and adds 32 to SP, matching the layout
            // that func_80031D70 sets up.
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
    }
}
