/*
 * Reads items through a byte cursor kept at SP+72 and turns each into a 24-byte entry addressed by
 * SP+76. It then lays those entries out in a block it obtains from func_800A403C and keeps at
 * GP+1552. A 53-word table chosen by V1 picks a case. Most cases turn an index from func_80060D48
 * into a signed halfword from one of several tables and pass it, with a kind code in S2, to
 * func_80060D04 through StoreEntry. After the switch the code either closes the current entry or
 * finishes a run, keeping running maxima in frame slots; unless S4 is nonzero it then sizes groups
 * and entries, carves the block into sub-areas, places every flagged entry and creates further
 * objects through func_800A6758 and func_800A78C0. Registers and frame slots are the shared state:
 * V1, the S registers, FP and many frame locals are read before this code writes them.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Works on the register set in c and on memory through PSMemory. Results are left in frame
    /// slots, in the block at GP+1552 and in registers. The default case and the S4 path return
    /// early without popping the frame; every other path ends with the restore at the bottom.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005FCF0(CpuContext c, IMemory m)
    {
        // The explicit cast is needed because the word, halfword and byte accessors used
        // throughout belong to PSMemory; an IMemory of any other type makes this cast throw
        // InvalidCastException.
        var __memory = (PSMemory)m;
        // This is an unsigned test, so any V1 of 53 or more, including values that are negative as
        // signed, skips the table and takes the finishing route. Example: V1 = 52 reads the last
        // word, at 0x800C0000 + 24492 + 208.
        c.V0 = c.V1 < 53u ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.V0 = 0x800C0000;
            // Sets the finish flag at SP+112. The block after the switch tests this flag to choose
            // its closing path.
            c.T2 = 0 + 1;
            __memory.WriteU32(c.SP + 112, c.T2);
        }
        else
        {
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 24492;
            // Scales the selector by 4 to index the word table. The word read is a code address
            // that the case labels match; for example, V1 = 3 reads the word at offset 12.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = __memory.ReadU32(c.V1);
            // Each case label is one address the table can hold. An address not listed goes to
            // Dispatcher.Call, and this method then returns at once.
            switch (c.V0)
            {
                case 0x8005FD18:
                    // func_80060D48 receives the address of the cursor slot SP+72, not its value,
                    // and returns an index in V0. The index is doubled to pick a signed halfword
                    // from the table at 0x800E0000 - 23596.
                    c.A0 = c.SP + 72;
                    c.RA = 0x8005FD20;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = 0x800E0000;
                    c.T2 = c.T2 - 23596;
                    c.V0 = c.V0 + c.T2;
                    c.S1 = (uint)(short)__memory.ReadU16(c.V0);
                    // Kind code 1. StoreEntry passes S2 as the third argument of func_80060D04.
                    c.S2 = 0 + 1;
                    c.A0 = c.S1;
                    StoreEntry();
                    break;
                case 0x8005FD3C:
                    c.A0 = c.SP + 72;
                    c.RA = 0x8005FD44;
                    func_80060D48(c, m);
                    c.A0 = 0x800E0000;
                    c.V1 = 0x800F0000;
                    c.A0 = c.A0 - 23572;
                    c.S2 = 0 + 1;
                    // The halfword at 0x800F0000 - 4514 selects a 4-byte row of a signed byte
                    // table at 0x800E0000 - 23572, and the index picks the byte within that row.
                    // Example: halfword 2 and index 1 read the byte at base + 9.
                    c.V1 = __memory.ReadU16(c.V1 - 4514);
                    c.T3 = 0x800E0000;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(sbyte)__memory.ReadU8(c.V0);
                    c.T3 = c.T3 - 23596;
                    // S2 is 1 here, so this doubles the sign-extended byte into a halfword offset.
                    // LoadTableEntry then adds the base held in T3.
                    c.V0 = c.V0 << ((int)c.S2 & 31);
                    LoadTableEntry();
                    StoreEntry();
                    break;
                case 0x8005FD78:
                    c.A0 = c.SP + 72;
                    c.RA = 0x8005FD80;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = 0x800E0000;
                    c.T2 = c.T2 - 23692;
                    c.V0 = c.V0 + c.T2;
                    c.S1 = (uint)(short)__memory.ReadU16(c.V0);
                    // Same lookup as the first case, but it reads the table at 0x800E0000 - 23692
                    // and uses kind code 3.
                    c.S2 = 0 + 3;
                    c.A0 = c.S1;
                    StoreEntry();
                    break;
                case 0x8005FD9C:
                    c.A0 = c.SP + 72;
                    c.RA = 0x8005FDA4;
                    func_80060D48(c, m);
                    // Keeps the raw index and also writes it into byte 10 of the current entry at
                    // SP+76, before the entry is passed on with kind 9.
                    c.S1 = c.V0;
                    c.S2 = 0 + 9;
                    c.T3 = 0x800E0000;
                    c.V0 = __memory.ReadU32(c.SP + 76);
                    c.T3 = c.T3 - 23692;
                    __memory.WriteU8(c.V0 + 10, (byte)c.S1);
                    c.V0 = c.S1 << 1;
                    LoadTableEntry();
                    StoreEntry();
                    break;
                case 0x8005FDD0:
                    c.A0 = c.SP + 72;
                    c.RA = 0x8005FDD8;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = 0x800E0000;
                    c.T2 = c.T2 - 23692;
                    c.V0 = c.V0 + c.T2;
                    c.S2 = 0 + 1;
                    // Kind 1 becomes kind 5 only when the word at SP+104 equals exactly 1. Any
                    // other value, including 0, keeps kind 1.
                    c.T3 = __memory.ReadU32(c.SP + 104);
                    c.S1 = (uint)(short)__memory.ReadU16(c.V0);
                    if (c.T3 != c.S2)
                    {
                        c.A0 = c.S1;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        c.S2 = 0 + 5;
                        c.A0 = c.S1;
                    }
                    StoreEntry();
                    break;
                case 0x8005FE30:
                    // Steps SP+76 back one 24-byte entry, so this case reopens the entry filled
                    // most recently before reading an index.
                    c.V0 = __memory.ReadU32(c.SP + 76);
                    c.A0 = c.SP + 72;
                    c.V0 = c.V0 - 24;
                    __memory.WriteU32(c.SP + 76, c.V0);
                    c.RA = 0x8005FE44;
                    func_80060D48(c, m);
                    c.T3 = __memory.ReadU32(c.SP + 92);
                    c.A1 = __memory.ReadU32(c.SP + 72);
                    c.V1 = __memory.ReadU32(c.SP + 76);
                    // The index goes to the halfword at the address held in SP+92. The halfwords
                    // around S7 are then reset: S7 - 2 gets FP, and S7 starts at 0 as a count that
                    // the loop below raises once per added entry.
                    __memory.WriteU16(c.T3, (ushort)c.V0);
                    __memory.WriteU16(c.S7 - 6, (ushort)0);
                    __memory.WriteU16(c.S7 - 4, (ushort)0);
                    __memory.WriteU16(c.S7 - 2, (ushort)c.FP);
                    __memory.WriteU16(c.S7, (ushort)0);
                    c.T2 = __memory.ReadU32(c.SP + 84);
                    // Turns the byte distance between the current entry and the array base at
                    // SP+84 into an entry number. The shifts and adds multiply by 0x55555555,
                    // which is minus one third modulo 2^32; negating and then shifting right by 3
                    // divides by 24. Example: distance 48 gives -16, negated 16, shifted 2, so
                    // entry 2 is stored at S7 + 2.
                    c.V1 = c.V1 - c.T2;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 << 8;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 << 16;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = 0u - c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    __memory.WriteU16(c.S7 + 2, (ushort)c.V0);
                    // The group loop runs only while the byte at the cursor is 118. If it is not,
                    // no entries are added and the count at S7 stays 0.
                    c.V1 = __memory.ReadU8(c.A1);
                    c.V0 = 0 + 118;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x800E0000;
                    }
                    else
                    {
                        c.V0 = 0x800E0000;
                        // S0 is the base of a table of 20-byte records. Each pass reads byte 5 of
                        // the record picked by the index; for example, index 3 reads base + 65.
                        c.S0 = c.V0 - 24760;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = c.SP + 72;
                            // Moves the cursor one byte past the 118 before the next index is
                            // read. func_80060D48 then sees the bytes that follow.
                            c.V0 = c.A1 + 1;
                            __memory.WriteU32(c.SP + 72, c.V0);
                            c.RA = 0x8005FEC0;
                            func_80060D48(c, m);
                            c.S1 = c.V0;
                            c.A1 = c.SP + 76;
                            // Kind code 73 and the sign-extended low half of S6 are the third and
                            // fourth arguments. FP is written to SP+16 as the fifth, the same way
                            // StoreEntry does it.
                            c.A2 = 0 + 73;
                            c.A3 = c.S6 << 16;
                            c.A3 = (uint)((int)c.A3 >> 16);
                            c.T3 = 0x800E0000;
                            c.V0 = __memory.ReadU32(c.SP + 76);
                            c.T3 = c.T3 - 23692;
                            // As in the 0x8005FD9C case, the raw index is recorded in byte 10 of
                            // the current entry before it is replaced by the looked-up halfword.
                            __memory.WriteU8(c.V0 + 10, (byte)c.S1);
                            c.V0 = c.S1 << 2;
                            c.V0 = c.V0 + c.S1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = __memory.ReadU8(c.V0 + 5);
                            c.T2 = __memory.ReadU16(c.SP + 176);
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.T3;
                            c.S1 = (uint)(short)__memory.ReadU16(c.V0);
                            // SP+176 counts every entry handed to func_80060D04. Later it sizes
                            // the area of the block that holds 56 bytes per entry.
                            c.T2 = c.T2 + 1;
                            __memory.WriteU16(c.SP + 176, (ushort)c.T2);
                            __memory.WriteU32(c.SP + 16, c.FP);
                            c.A0 = c.S1;
                            c.RA = 0x8005FF1C;
                            func_80060D04(c, m);
                            // Raises the group's count. It then rereads the cursor through SP+72,
                            // whose address func_80060D48 was given, to decide whether to go round
                            // again.
                            c.V0 = __memory.ReadU16(c.S7);
                            c.A1 = __memory.ReadU32(c.SP + 72);
                            c.V0 = c.V0 + 1;
                            __memory.WriteU16(c.S7, (ushort)c.V0);
                            c.V1 = __memory.ReadU8(c.A1);
                            c.V0 = 0 + 118;
                        }
                        while (c.V1 == c.V0);
                    }
                    // Closes the group. S7 and SP+92 both move on one 12-byte record, the finish
                    // flag is set, word 4 of the structure at SP+96 is raised by one as the group
                    // counter, and the cursor skips two more bytes.
                    c.S7 = c.S7 + 12;
                    c.T3 = __memory.ReadU32(c.SP + 92);
                    c.V1 = __memory.ReadU32(c.SP + 72);
                    c.T3 = c.T3 + 12;
                    __memory.WriteU32(c.SP + 92, c.T3);
                    c.T3 = __memory.ReadU32(c.SP + 96);
                    c.T2 = 0 + 1;
                    __memory.WriteU32(c.SP + 112, c.T2);
                    c.V0 = __memory.ReadU32(c.T3 + 4);
                    c.V1 = c.V1 + 2;
                    c.V0 = c.V0 + c.T2;
                    __memory.WriteU32(c.T3 + 4, c.V0);
                    __memory.WriteU32(c.SP + 72, c.V1);
                    break;
                case 0x8005FF74:
                    // This case only sets the finish flag; it reads nothing.
                    c.T2 = 0 + 1;
                    __memory.WriteU32(c.SP + 112, c.T2);
                    break;
                default:
                    // Hands the unmatched address to the dispatcher. Returning here skips all the
                    // closing and layout work below, including the stack pop.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }

        // Only the exact value 1 in SP+112 takes the finishing path. Any other value takes the
        // entry-closing path.
        c.T2 = __memory.ReadU32(c.SP + 112);
        c.T3 = 0 + 1;
        if (c.T2 != c.T3)
        {
            c.T2 = 0 + 1;
            // When SP+108 is 1, the current entry is closed. Both flags are cleared, the entry
            // counter at SP+168 is raised, SP+80 is set to 2, and the entry at SP+76 gets FP,
            // three zero halfwords, and the cursor as the word at offset 8.
            c.T3 = __memory.ReadU32(c.SP + 108);
            if (c.T3 == c.T2)
            {
                c.T3 = __memory.ReadU16(c.SP + 168);
                c.V0 = __memory.ReadU32(c.SP + 76);
                c.V1 = __memory.ReadU32(c.SP + 72);
                __memory.WriteU32(c.SP + 104, 0);
                __memory.WriteU32(c.SP + 108, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 0 + 2;
                __memory.WriteU16(c.SP + 168, (ushort)c.T3);
                __memory.WriteU32(c.SP + 80, c.T2);
                __memory.WriteU16(c.V0, (ushort)c.FP);
                __memory.WriteU16(c.V0 + 2, (ushort)0);
                __memory.WriteU16(c.V0 + 4, (ushort)0);
                __memory.WriteU16(c.V0 + 6, (ushort)0);
                __memory.WriteU32(c.V0 + 8, c.V1);
                // The signed halfword at SP+160 picks which word after offset 12 of the entry is
                // cleared. Shifting left by 16 and then arithmetic right by 14 both sign-extends
                // it and multiplies by 4, so 2 clears entry + 20.
                c.T3 = __memory.ReadU16(c.SP + 160);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // Moves SP+76 on to the next 24-byte entry and zeroes its flags halfword at +2.
                // The flag scan and the placement loop then treat it as unflagged until it is
                // filled.
                c.V0 = c.V0 + 24;
                __memory.WriteU32(c.V1 + 12, 0);
                __memory.WriteU32(c.SP + 76, c.V0);
                __memory.WriteU16(c.V0 + 2, (ushort)0);
            }
        }
        else
        {
            c.T2 = 0 + 1;
            // SP+116 chooses how the cursor ends. Any value but 1 steps it back two bytes; 1
            // overwrites the byte under the cursor with 64 and leaves the cursor in place. Either
            // way the cursor is saved to SP+100.
            c.T2 = __memory.ReadU32(c.SP + 116);
            if (c.T2 != c.T3)
            {
                c.V0 = 0 + 64;
                c.V0 = __memory.ReadU32(c.SP + 72);
                c.V0 = c.V0 - 2;
                __memory.WriteU32(c.SP + 72, c.V0);
            }
            else
            {
                c.V0 = 0 + 64;
                c.V1 = __memory.ReadU32(c.SP + 72);
                __memory.WriteU8(c.V1, (byte)c.V0);
            }
            // Both halfwords are shifted left by 16 before comparing, so the test is a signed
            // 16-bit compare; the same pattern is used throughout. SP+136 ends up as the larger of
            // itself and the low half of S6.
            c.V1 = c.S6 << 16;
            c.T2 = __memory.ReadU16(c.SP + 136);
            c.T3 = __memory.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                __memory.WriteU32(c.SP + 100, c.T3);
            }
            else
            {
                __memory.WriteU32(c.SP + 100, c.T3);
                __memory.WriteU16(c.SP + 136, (ushort)c.S6);
            }
            // SP+152 likewise keeps the largest S3 seen. That maximum is then added into the
            // running total at SP+128.
            c.T3 = __memory.ReadU16(c.SP + 152);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                __memory.WriteU16(c.SP + 152, (ushort)c.S3);
            }
            c.T2 = __memory.ReadU16(c.SP + 128);
            c.T3 = __memory.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            __memory.WriteU16(c.SP + 128, (ushort)c.T2);
            c.T2 = __memory.ReadU16(c.SP + 144);
            // FP rises once per finish, and SP+144 keeps its largest value. S6 and S3 are then
            // reset for the next run, SP+160 is cleared, SP+80 becomes 1 and the finish flag is
            // cleared.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S6 = 0;
            }
            else
            {
                c.S6 = 0;
                __memory.WriteU16(c.SP + 144, (ushort)c.FP);
            }
            c.S3 = c.S6;
            c.T3 = 0 + 1;
            __memory.WriteU16(c.SP + 160, (ushort)0);
            __memory.WriteU32(c.SP + 80, c.T3);
            __memory.WriteU32(c.SP + 112, 0);
        }

        // A nonzero word at SP+120 is ORed into the flags of the newest entry whose bit 0 is
        // clear. The scan starts at the entry before SP+76 and works back toward the base at
        // SP+84. It stops at the first such entry or when it passes the base, and the word is
        // cleared either way.
        c.T2 = __memory.ReadU32(c.SP + 120);
        if (c.T2 != 0)
        {
            c.V1 = __memory.ReadU32(c.SP + 76);
            c.T3 = __memory.ReadU32(c.SP + 84);
            c.V1 = c.V1 - 24;
            // This is an unsigned compare, so if the start address is already below the base the
            // scan does not run at all.
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = __memory.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0)
                    {
                        Interrupts.Poll(c, m);
                        c.T2 = __memory.ReadU32(c.SP + 120);
                        c.V0 = c.A0 | c.T2;
                        __memory.WriteU16(c.V1 + 2, (ushort)c.V0);
                        break;
                    }
                    c.T2 = __memory.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                }
                while (c.V0 == 0);
            }
            __memory.WriteU32(c.SP + 120, 0);
        }

        // A nonzero S4 hands control to func_8005F7B4 and returns. Everything below, including the
        // register restore, is skipped on that path.
        if (c.S4 != 0)
        {
            func_8005F7B4(c, m);
            return;
        }
        // Counts the entries up to SP+76 with the same divide-by-24 and adds one for the
        // terminator written next. Example: SP+76 at base + 72 gives 3 + 1 = 4, stored at SP+184.
        c.A0 = __memory.ReadU32(c.SP + 76);
        c.T3 = __memory.ReadU32(c.SP + 84);
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = 0u - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 + 1;
        __memory.WriteU16(c.SP + 184, (ushort)c.V0);
        // The terminator entry has 0xFFFF at offset 0 and clear flags, so the placement loop below
        // passes over it.
        c.V0 = uint.MaxValue;
        __memory.WriteU16(c.A0, (ushort)c.V0);
        __memory.WriteU16(c.A0 + 2, (ushort)0);
        // If the slot at SP+208 is larger than SP+152, it replaces SP+152, and SP+136 becomes 13
        // times it (times 3, times 4, plus itself). Example: 10 gives 130.
        c.T2 = __memory.ReadU16(c.SP + 152);
        c.T3 = __memory.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = (uint)((int)c.V1 >> 16);
        }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            __memory.WriteU16(c.SP + 152, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            __memory.WriteU16(c.SP + 136, (ushort)c.V0);
        }
        // Word 4 of the structure at SP+96 counts groups. With none, A1 stays 0 and the group
        // sizing is skipped.
        c.T3 = __memory.ReadU32(c.SP + 96);
        c.V0 = __memory.ReadU32(c.T3 + 4);
        if ((int)c.V0 <= 0)
        {
            c.A1 = 0;
        }
        else
        {
            c.A1 = 0;
            c.V0 = __memory.ReadU32(c.SP + 92);
            c.T3 = __memory.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            // When SP+92 already equals the group base at SP+88, there are no records to scan, but
            // SP+92 is still stepped back by 12.
            if (c.V0 == c.T3)
            {
                __memory.WriteU32(c.SP + 92, c.T2);
            }
            else
            {
                __memory.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                // Walks the 12-byte group records backward, from the one before SP+92 down to the
                // base at SP+88. In each record, the signed halfword at +8 is a member count and
                // the one at +10 is the index of its first 24-byte entry; A1 keeps the largest
                // count. On exit SP+92 sits one record before the base, which the offset pass
                // relies on later.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)__memory.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = __memory.ReadU16(c.A0 + 8);
                    if (c.V0 != 0)
                    {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)__memory.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)__memory.ReadU16(c.A0 + 10);
                    c.T2 = __memory.ReadU32(c.SP + 84);
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    // A count of 0 or less leaves S3 negative, so no member is visited.
                    if ((int)c.S3 < 0)
                    {
                        __memory.WriteU32(c.SP + 76, c.V1);
                    }
                    else
                    {
                        __memory.WriteU32(c.SP + 76, c.V1);
                        // Starts at the group's last member, base + (first + count - 1) * 24, and
                        // steps back 24 bytes each time. Example: first 2 and count 3 start at
                        // base + 96.
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // Word 8 of the structure at SP+96 keeps the largest byte found at
                            // offset 2 of the record that each member points to at +16. It is
                            // compared as a signed word against the unsigned byte.
                            c.V0 = __memory.ReadU32(c.V1 + 16);
                            c.T3 = __memory.ReadU32(c.SP + 96);
                            c.S1 = __memory.ReadU8(c.V0 + 2);
                            c.V0 = __memory.ReadU32(c.T3 + 8);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                __memory.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = __memory.ReadU32(c.SP + 92);
                    c.T3 = __memory.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3)
                    {
                        break;
                    }
                    __memory.WriteU32(c.SP + 92, c.T2);
                }
                __memory.WriteU32(c.SP + 92, c.T2);
            }
            // Multiplies that largest byte by the largest member count as signed 32-bit values.
            // Only the low word is kept, in S1.
            c.T2 = __memory.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = __memory.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            long widthProduct = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)widthProduct;
            c.HI = (uint)(widthProduct >> 32);
            c.T2 = __memory.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            // If S1 exceeds SP+136, SP+136 takes S1. If S1 also exceeds SP+192, SP+192 is rounded
            // up to an odd multiple of the largest byte.
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = c.S1 << 16;
            }
            else
            {
                c.V1 = c.S1 << 16;
                c.T3 = __memory.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    __memory.WriteU16(c.SP + 136, (ushort)c.S1);
                }
                else
                {
                    __memory.WriteU16(c.SP + 136, (ushort)c.S1);
                    c.T2 = __memory.ReadU32(c.SP + 96);
                    // Adds the divisor minus one before dividing so the quotient rounds up, ORs in
                    // 1 to make it odd, then multiplies back. Example: SP+192 = 41 with divisor 8
                    // gives 48 / 8 = 6, then 7, then 56; with 40 it gives 5 and 40. The dividend
                    // uses the low halfword of word 8, while the divisor A0 is the full word.
                    c.V0 = __memory.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A zero divisor skips the division and leaves LO and HI as they were. The one
                    // overflowing case, 0x80000000 divided by -1, yields LO 0x80000000 and HI 0.
                    // Every division below follows the same rule.
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    long roundedProduct = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)roundedProduct;
                    c.HI = (uint)(roundedProduct >> 32);
                    c.T2 = c.LO;
                    __memory.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // Whenever groups exist, SP+200 starts at the halfword at S5 + 72 plus 15.
            c.V0 = __memory.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            __memory.WriteU16(c.SP + 200, (ushort)c.V0);
        }
        // SP+192 is lowered to SP+136 when that is smaller. The product of SP+144 and the halfword
        // at S5 + 72 is kept in A0 for the next minimum.
        c.T2 = __memory.ReadU16(c.SP + 136);
        c.A2 = __memory.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = __memory.ReadU16(c.SP + 144);
        long rowProduct = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)rowProduct;
        c.HI = (uint)(rowProduct >> 32);
        c.T3 = __memory.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0)
        {
            c.T3 = __memory.ReadU16(c.SP + 136);
            __memory.WriteU16(c.SP + 192, (ushort)c.T3);
        }
        // SP+200 becomes the smaller of itself and that product, compared as signed halfwords.
        c.T2 = __memory.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = c.A2 << 16;
        }
        else
        {
            c.V1 = c.A2 << 16;
            __memory.WriteU16(c.SP + 200, (ushort)c.A0);
        }
        // S6 is SP+200 divided by the signed halfword at S5 + 72, rounded up. Example: 100 and 16
        // give (99 + 16) / 16 = 7.
        c.T3 = __memory.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0)
        {
            if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // The halfword at S5 + 90 is rewritten only when bit 0 of the halfword at S5 + 68 is set.
        // The dividend is the product from above, scaled by 4096.
        c.V1 = __memory.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        if (c.V1 == 0)
        {
            c.S6 = c.V0;
        }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint)(short)__memory.ReadU16(c.S5 + 90);
            if (c.A0 == 0)
            {
                // When S5 + 90 is zero, the divisor comes from the total at SP+128: times 75,
                // arithmetic shift right by 10, then times 60. Example: a total of 100 gives 7500,
                // 7, 420, and a product of 160 gives 655360 / 420 = 1560.
                c.V1 = c.A1 << 12;
                c.T2 = __memory.ReadU16(c.SP + 128);
                c.A1 = c.A1 << 12;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int)c.V1 >> 10);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                if (c.V0 != 0)
                {
                    if (c.A1 == 0x80000000 && c.V0 == uint.MaxValue)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                __memory.WriteU16(c.S5 + 90, (ushort)c.A1);
            }
            else
            {
                // Otherwise the existing value sets the divisor: times 15, then arithmetic shift
                // right by 6. Example: 64 gives 960 >> 6 = 15.
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000 && c.V0 == uint.MaxValue)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                __memory.WriteU16(c.S5 + 90, (ushort)c.V1);
            }
        }

        // Sizes the block. S4 is 24 bytes per entry, terminator included, and S3 is 56 bytes per
        // entry counted at SP+176 (times 14, then times 4). Add 4 bytes for each of S6 + 3 slots
        // and each of SP+168 + 1 slots, on top of a 196-byte head.
        c.T2 = __memory.ReadU16(c.SP + 184);
        c.T3 = __memory.ReadU16(c.SP + 176);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.S3 = c.V0 << 2;
        c.V1 = c.S3 + 196;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = __memory.ReadU16(c.SP + 168);
        c.T3 = __memory.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = __memory.ReadU32(c.T3 + 4);
        // The tail is 64 bytes with no groups, or 80 plus 12 per group. Example: 4 entries, 3
        // counted, S6 = 7, SP+168 = 2 and no groups give 196 + 96 + 168 + 40 + 12 + 64 = 576.
        if ((int)c.A0 <= 0)
        {
            c.S1 = c.V1 + 64;
        }
        else
        {
            c.S1 = c.V1 + 64;
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        // func_800A403C receives the size and 0. Its result is kept at GP+1552, and later steps
        // reread it from there rather than holding it across calls.
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        // func_800234C4 is called with the block, S5 and 196, which matches the 196-byte head.
        c.A0 = c.V0;
        c.A1 = c.S5;
        __memory.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 0 + 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        // Records where each sub-area starts, in layout order: +32 for entries, +44 for the
        // 56-byte area, +36 for the S6 + 3 slots, +40 for the SP+168 + 1 slots and +24 for the
        // tail. Each start is the previous start plus the previous size, so these additions must
        // follow the same order as the size sum.
        c.A1 = 0;
        c.A2 = 0 + 2;
        c.V0 = c.S2 << ((int)c.A2 & 31);
        c.T0 = __memory.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        __memory.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        __memory.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        __memory.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 = c.V0 + 4;
        __memory.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        __memory.WriteU32(c.T0 + 24, c.V1);
        // Halfwords +84 and +86 take SP+192 and SP+200 before func_8009EFC4 is called on block +
        // 80 with 0, 2 and 0. Its result is kept at +28.
        c.T2 = __memory.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        __memory.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = __memory.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        __memory.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        // +86 grows by 4 plus the halfwords at S5 + 104 and S5 + 106. It grows by 40 more when
        // word +8 of the block equals 0x800E0000 - 23524.
        c.A1 = __memory.ReadU32(c.GP + 1552);
        c.A0 = __memory.ReadU16(c.A1 + 86);
        __memory.WriteU32(c.A1 + 28, c.V0);
        c.A0 = c.A0 + 4;
        __memory.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = __memory.ReadU16(c.S5 + 104);
        c.V1 = __memory.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = __memory.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0)
        {
            __memory.WriteU16(c.A1 + 86, (ushort)c.A0);
        }
        else
        {
            __memory.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = c.A0 + 40;
            __memory.WriteU16(c.A1 + 86, (ushort)c.V0);
        }
        // +80 is 256 minus half of SP+192; the halfword is sign-extended before the arithmetic
        // shift by 17. Example: 100 gives 206.
        c.V0 = 0 + 256;
        c.T2 = __memory.ReadU16(c.SP + 192);
        c.A0 = __memory.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        __memory.WriteU16(c.A0 + 80, (ushort)c.V0);
        // +82 depends on SP+216. Nonzero gives 120 minus half of +86; zero gives 208 minus all of
        // +86. Example: with +86 = 60 this is 90 or 148.
        c.T3 = __memory.ReadU32(c.SP + 216);
        if (c.T3 != 0)
        {
            c.V0 = 0 + 120;
            c.V1 = __memory.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        }
        else
        {
            c.V0 = 0 + 120;
            c.V1 = __memory.ReadU16(c.A0 + 86);
            c.V0 = 0 + 208;
        }
        c.V0 = c.V0 - c.V1;
        __memory.WriteU16(c.A0 + 82, (ushort)c.V0);
        // With groups present, word 12 of the structure at SP+96 gets SP+192 divided by the
        // largest byte in word 8. Each group is then centred and its members spaced out.
        c.T2 = __memory.ReadU32(c.SP + 96);
        c.V0 = __memory.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0)
        {
            c.T3 = __memory.ReadU16(c.SP + 192);
            c.V0 = __memory.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0)
            {
                if (c.A0 == 0x80000000 && c.V0 == uint.MaxValue)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = __memory.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0)
            {
                __memory.WriteU32(c.T2 + 12, c.V0);
            }
            else
            {
                __memory.WriteU32(c.T2 + 12, c.V0);
                // Starts at the first record's count field. Because SP+92 sits one record before
                // the base, adding 8 and then 12 lands on base + 8.
                c.T2 = __memory.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = __memory.ReadU32(c.SP + 96);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A group's width is its count times the largest byte, cut to a signed
                    // halfword. Its left offset in SP+136 is half the room left in SP+192, or 0
                    // when the group is wider. Example: width 48 in 100 gives 26.
                    c.V1 = (uint)(short)__memory.ReadU16(c.A3);
                    c.V0 = __memory.ReadU32(c.T3 + 8);
                    long offsetProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)offsetProduct;
                    c.HI = (uint)(offsetProduct >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    __memory.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)(short)__memory.ReadU16(c.A3);
                    c.V1 = (uint)(short)__memory.ReadU16(c.A3 + 2);
                    c.T3 = __memory.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0)
                    {
                        __memory.WriteU32(c.SP + 76, c.V0);
                    }
                    else
                    {
                        __memory.WriteU32(c.SP + 76, c.V0);
                        c.T2 = __memory.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // Visits members from last to first, with A1 as the member number k. Each
                        // member's +4 and +8 halfwords both get k times the largest byte, plus
                        // half the gap between that byte and the member's own byte, plus the group
                        // offset; byte +11 gets the group number S3. Example: largest 16, k = 2,
                        // own byte 10 and offset 5 give 32 + 3 + 5 = 40.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = __memory.ReadU32(c.SP + 96);
                            c.A0 = __memory.ReadU32(c.T3 + 8);
                            long indexProduct = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)indexProduct;
                            c.HI = (uint)(indexProduct >> 32);
                            c.V1 = __memory.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = __memory.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = __memory.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            __memory.WriteU8(c.V1 + 11, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            __memory.WriteU16(c.V1 + 4, (ushort)c.S1);
                            if ((int)c.A1 < 0)
                            {
                                break;
                            }
                            __memory.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        __memory.WriteU16(c.V1 + 8, (ushort)c.S1);
                    }
                    c.T3 = __memory.ReadU32(c.SP + 96);
                    c.V0 = __memory.ReadU32(c.T3 + 4);
                    // S3 counts groups, and the loop stops once it reaches the count in word 4.
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // Points +48 and +52 at 64 and 80 bytes into the tail, then calls func_800234C4 twice.
            // The first call takes the structure at SP+96 and 16 bytes; the second takes the group
            // records at SP+88 and 12 bytes per group, which matches the tail size.
            c.A3 = __memory.ReadU32(c.GP + 1552);
            c.A2 = 0 + 16;
            c.V1 = __memory.ReadU32(c.A3 + 24);
            c.A1 = __memory.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            __memory.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            __memory.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = __memory.ReadU32(c.SP + 88);
            c.T2 = __memory.ReadU32(c.SP + 96);
            c.V0 = __memory.ReadU32(c.GP + 1552);
            c.V1 = __memory.ReadU32(c.T2 + 4);
            c.A0 = __memory.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // Stores S6 and SP+168 in the head at +134 and +136.
        c.V1 = __memory.ReadU32(c.GP + 1552);
        __memory.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = __memory.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000;
        __memory.WriteU16(c.V1 + 136, (ushort)c.T3);
        // Unless SP+220 holds 0x800E0000 + 21032, its three bytes become bytes 128 to 130 of the
        // block. Each is twice its complement, capped at 255. Example: 200 gives 110, while 100
        // gives 310, which is capped to 255.
        c.T2 = __memory.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        if (c.T2 == c.V0)
        {
            c.A0 = c.V1;
        }
        else
        {
            c.A0 = c.V1;
            c.V0 = __memory.ReadU8(c.T2);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = 0 + 255;
            }
            __memory.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = __memory.ReadU32(c.SP + 220);
            c.V0 = __memory.ReadU8(c.T3 + 1);
            c.A0 = __memory.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = 0 + 255;
            }
            __memory.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = __memory.ReadU32(c.SP + 220);
            c.V0 = __memory.ReadU8(c.T2 + 2);
            c.A0 = __memory.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = 0 + 255;
            }
            __memory.WriteU8(c.A0 + 130, (byte)c.V0);
        }
        // Fills fixed head fields: +124 = 128, +180 = 6, +96 from GP+2008, and +100 from the word
        // at 0x800F0000 + 6444 masked with 0xC0000. S0 then walks the S6 + 3 slot area.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = __memory.ReadU32(c.GP + 1552);
        c.V1 = __memory.ReadU32(c.GP + 2008);
        c.V0 = 0 + 128;
        __memory.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 0 + 6;
        __memory.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        __memory.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 0xC0000;
        c.V0 = __memory.ReadU32(c.V0 + 6444);
        c.S0 = __memory.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        // Runs S6 + 1 times, or not at all if the low half of S6 is negative. Each pass gets a
        // result from func_800A6758, using the table at 0x800D0000 - 6928, the word at +28,
        // SP+152, and stack arguments taken from +84 and S5 + 72. It stores the result in the next
        // slot, zeroes its halfword at +22, and calls func_800A78C0 on it twice, with 0, 1 and
        // then 1, 1.
        if ((int)c.S3 < 0)
        {
            __memory.WriteU32(c.A0 + 100, c.V0);
        }
        else
        {
            __memory.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = __memory.ReadU32(c.GP + 1552);
                c.T3 = __memory.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 6928;
                __memory.WriteU32(c.SP + 16, 0);
                __memory.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)__memory.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                __memory.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)__memory.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                __memory.WriteU32(c.SP + 28, c.V0);
                c.A2 = __memory.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                __memory.WriteU32(c.S0, c.V0);
                __memory.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = __memory.ReadU32(c.S0);
                c.A2 = 0 + 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 0 + 1;
                c.A2 = c.A1;
                c.A0 = __memory.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0)
                {
                    break;
                }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // Halfword +120 starts at S6 + 1, the number of slots filled so far, and rises for each
        // slot added below.
        c.S3 = 0 + 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = __memory.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        __memory.WriteU16(c.V1 + 120, (ushort)c.V0);
        // Makes two passes, over the halfwords at SP+34 and SP+32, paired with S5 + 106 and S5 +
        // 104. A zero halfword adds nothing. Otherwise bit 15 picks the table at 0x800D0000 - 6928
        // when clear or - 6916 when set, and the low 15 bits are passed on. These two optional
        // slots plus the S6 + 1 above fit the S6 + 3 area exactly.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)__memory.ReadU16(c.S1);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 & 32768;
            }
            else
            {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0)
                {
                    c.V0 = 0x800D0000;
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6928;
                }
                else
                {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6916;
                }
                c.A3 = __memory.ReadU16(c.S1);
                c.V0 = __memory.ReadU32(c.GP + 1552);
                __memory.WriteU32(c.SP + 16, 0);
                __memory.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)__memory.ReadU16(c.V0 + 84);
                __memory.WriteU32(c.SP + 24, c.V0);
                c.V1 = __memory.ReadU16(c.S5 + 72);
                c.V0 = __memory.ReadU16(c.S2 + 104);
                // The fourth stack argument here is the halfword at S5 + 72 times the paired
                // halfword, cut to signed 16 bits. A2 comes from GP+1504 rather than from the
                // block.
                long scaleProduct = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)scaleProduct;
                c.HI = (uint)(scaleProduct >> 32);
                c.A0 = 0;
                c.A2 = __memory.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                __memory.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 0 + 1;
                __memory.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 0 + 1;
                c.A0 = __memory.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = __memory.ReadU32(c.GP + 1552);
                c.V0 = __memory.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                __memory.WriteU16(c.V1 + 120, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0)
            {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // Places the entries. SP+76 goes back to the base and S4 walks the 56-byte area. The loop
        // visits every entry counted in SP+184, including the terminator.
        c.T3 = __memory.ReadU16(c.SP + 184);
        c.V1 = __memory.ReadU32(c.GP + 1552);
        c.T2 = __memory.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        __memory.WriteU32(c.SP + 76, c.T2);
        c.S4 = __memory.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0)
        {
            c.S6 = 0;
        }
        else
        {
            // S6 is set to 0 here and this loop does not write it, so adding it leaves positions
            // unchanged. SP+228 holds half of SP+192 and is used to centre entries that have flag
            // bit 1.
            c.S6 = 0;
            c.T3 = __memory.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            __memory.WriteU32(c.SP + 228, c.V0);
            c.FP = 0 + 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 512;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S1 = __memory.ReadU32(c.SP + 76);
                c.V0 = __memory.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                // Only entries with bit 0 of +2 set are placed. The terminator and any entry left
                // unflagged are passed over.
                if (c.V0 != 0)
                {
                    c.V0 = __memory.ReadU32(c.S1 + 16);
                    // Each placed entry gets a pointer to its 56 bytes at +12. Its +6 becomes the
                    // halfword at S5 + 74 minus half of byte 3 of its record.
                    c.V1 = __memory.ReadU16(c.S5 + 74);
                    c.A0 = __memory.ReadU16(c.S1 + 2);
                    c.V0 = __memory.ReadU8(c.V0 + 3);
                    __memory.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    // Bit 1 centres the entry in SP+192, using half of its record's byte 2.
                    // Otherwise bit 2 right-aligns it by the full byte. With neither bit set, +4
                    // moves right by half the last decimal digit of that byte.
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0)
                    {
                        __memory.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0)
                        {
                            c.V0 = __memory.ReadU32(c.S1 + 16);
                            c.V1 = __memory.ReadU8(c.V0 + 2);
                            // Multiplying by 0xCCCCCCCD and shifting HI right by 3 divides by 10;
                            // subtracting ten times the quotient leaves the remainder. Example: 37
                            // gives HI 29, quotient 3 and remainder 7, so +4 grows by 3.
                            c.V0 = 0xCCCC0000;
                            c.V0 = c.V0 | 0xCCCD;
                            ulong digitProduct = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)digitProduct;
                            c.HI = (uint)(digitProduct >> 32);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255;
                            c.V0 = __memory.ReadU16(c.S1 + 4);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            __memory.WriteU16(c.S1 + 4, (ushort)c.V1);
                        }
                        else
                        {
                            c.V0 = __memory.ReadU32(c.S1 + 16);
                            c.T3 = __memory.ReadU16(c.SP + 192);
                            c.V0 = __memory.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            __memory.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                    }
                    else
                    {
                        __memory.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = __memory.ReadU32(c.S1 + 16);
                        c.V0 = __memory.ReadU8(c.V0 + 2);
                        c.T2 = __memory.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        __memory.WriteU16(c.S1 + 4, (ushort)c.V0);
                    }
                    // Fills two 28-byte records in the entry's area: byte 3 is 1, word 4 is
                    // 0xE1000200, byte 11 is 4 and byte 15 is 100. After func_800A4CBC runs on the
                    // record and its +8 field, bit 1 is set in byte 15 and the entry's +4 is
                    // copied to record offset 16.
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 0 + 4;
                        __memory.WriteU8(c.S0 - 5, (byte)c.V0);
                        c.V0 = 0 + 100;
                        __memory.WriteU8(c.S0 - 13, (byte)c.FP);
                        __memory.WriteU32(c.S0 - 12, c.S7);
                        __memory.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = __memory.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        __memory.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = __memory.ReadU16(c.S1 + 4);
                        // S2 counts the records, and the loop ends after the second, so each
                        // placed entry uses exactly 56 bytes.
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        __memory.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    c.A1 = __memory.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    // func_80062178 then receives the entry and its record pointer.
                    func_80062178(c, m);
                }
                c.V0 = __memory.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0)
                {
                    break;
                }
                __memory.WriteU32(c.SP + 76, c.V0);
            }
            __memory.WriteU32(c.SP + 76, c.V0);
        }
        c.V0 = __memory.ReadU32(c.GP + 1552);
        // func_800234C4 receives the entries area at +32, the base at SP+84, and 24 bytes per
        // entry including the terminator.
        c.A1 = __memory.ReadU32(c.SP + 84);
        c.T3 = __memory.ReadU16(c.SP + 184);
        c.A0 = __memory.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        // func_80060DB8 is called with block + 80 and SP+40. The word at +128 is then stored at
        // 0x800E0000 - 23488, and func_80025BD8 is called with SP+40, 4 and the address 8 bytes
        // lower.
        c.S0 = c.SP + 40;
        c.A0 = __memory.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 0 + 4;
        c.V1 = 0x800E0000;
        c.V0 = __memory.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = __memory.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        __memory.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        // Its result is kept at +60, and +88 gets the halfword at result + 26 minus +82.
        c.A0 = __memory.ReadU32(c.GP + 1552);
        __memory.WriteU32(c.A0 + 60, c.V0);
        c.V0 = __memory.ReadU16(c.V0 + 26);
        c.V1 = __memory.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        __memory.WriteU16(c.A0 + 88, (ushort)c.V0);
        // A zero word at S5 + 8 clears +56. Otherwise func_80062798 and func_80062A98 run instead.
        c.V0 = __memory.ReadU32(c.S5 + 8);
        if (c.V0 == 0)
        {
            __memory.WriteU32(c.A0 + 56, 0);
        }
        else
        {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // Restores the saved registers from the top of the frame and pops all 272 bytes. The
        // values this code left in S registers and FP do not survive to the caller.
        c.RA = __memory.ReadU32(c.SP + 268);
        c.FP = __memory.ReadU32(c.SP + 264);
        c.S7 = __memory.ReadU32(c.SP + 260);
        c.S6 = __memory.ReadU32(c.SP + 256);
        c.S5 = __memory.ReadU32(c.SP + 252);
        c.S4 = __memory.ReadU32(c.SP + 248);
        c.S3 = __memory.ReadU32(c.SP + 244);
        c.S2 = __memory.ReadU32(c.SP + 240);
        c.S1 = __memory.ReadU32(c.SP + 236);
        c.S0 = __memory.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;

        // Shared tail of two cases. V0 must already hold a doubled index and T3 a table base; it
        // loads the signed halfword into S1 and A0 for StoreEntry.
        void LoadTableEntry()
        {
            c.V0 = c.V0 + c.T3;
            c.S1 = (uint)(short)__memory.ReadU16(c.V0);
            c.A0 = c.S1;
        }

        // Shared by every storing case. It passes A0 as the case set it, the address of the entry
        // slot SP+76, the kind in S2, the sign-extended low half of S6, and FP as the fifth
        // argument at SP+16, then raises the counter at SP+176. The caller must set A0 and S2
        // first.
        void StoreEntry()
        {
            c.A1 = c.SP + 76;
            c.A2 = c.S2;
            c.A3 = c.S6 << 16;
            c.A3 = (uint)((int)c.A3 >> 16);
            __memory.WriteU32(c.SP + 16, c.FP);
            c.RA = 0x8005FE1C;
            func_80060D04(c, m);
            c.T2 = __memory.ReadU16(c.SP + 176);
            c.T2 = c.T2 + 1;
            __memory.WriteU16(c.SP + 176, (ushort)c.T2);
        }
    }
}
