/*
 * Walks a linked list of groups rooted at word +0x14 of the structure that the global at
 * 0x800ADD8C points to. Each group holds a signed record count at +8 and 12-byte records from
 * +0xC, and each record points at a halfword block. func_80010128 copies each block's +2 and +6
 * halfwords into its record and stores a derived word at record+4. func_800101C4_gy2 then rewrites
 * those block halfwords from the copies, a table at 0x800A11E0 and the word at 0x800AEE1C, so the
 * copies must be taken first. The short methods each do one slice of the record loop and continue
 * through Dispatcher.Call, and func_8001032C and func_8001058C set up and use a second structure
 * reached through 0x800AE978.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010128(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is not a PSMemory; every method here
            // begins with it.
            PSMemory a = (PSMemory)m;

            // 0x800B0000 - 0x2274 is 0x800ADD8C; the word there points to the structure whose
            // +0x14 word is the first group.
            c.V0 = 0x800B_0000;
            c.V0 = a.ReadU32(c.V0 - 0x2274);
            // A3 walks the groups. The do-while reads the first group before any test, so the head
            // is used without a null check; only later links are tested.
            c.A3 = a.ReadU32(c.V0 + 0x14);
            do
            {
                Interrupts.Poll(c, m);
                // The count is compared as signed, so zero or a negative value skips the records
                // but still follows the next link.
                c.A2 = a.ReadU32(c.A3 + 0x8);
                if ((int)c.A2 <= 0) 
                {
                    c.A1 = c.A3 + 0xC; // generated from instruction "addiu $a1, $a3, 0xc";
                } 
                else 
                {
                    // Record layout: +0 points at a halfword block, +4 receives a derived word, +8
                    // and +0xA receive copies of block+2 and block+6. A1 walks the +0 slots and A0
                    // walks the +4 fields.
                    c.A1 = c.A3 + 0xC; // generated from instruction "addiu $a1, $a3, 0xc";
                    c.A0 = c.A3 + 0x10; // generated from instruction "addiu $a0, $a3, 0x10";
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.A1);
                        // $v0 = MEM_HU[$v0 + 0x2]
                        c.V0 = a.ReadU16(c.V0 + 0x2);
                        // Block+2 goes to record+8 (A0+4).
                        a.WriteU16(c.A0 + 0x4, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A1);
                        // $v0 = MEM_HU[$v0 + 0x6]
                        c.V0 = a.ReadU16(c.V0 + 0x6);
                        c.A2 = c.A2 - 0x1;
                        // Block+6 goes to record+0xA; func_800101C4_gy2 reads both copies back as
                        // its base values.
                        a.WriteU16(c.A0 + 0x6, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A1);
                        c.A1 = c.A1 + 0xC; // generated from instruction "addiu $a1, $a1, 0xc";
                        // $v1 = MEM_HU[$v0 + 0x0]
                        c.V1 = a.ReadU16(c.V0);
                        // $v0 = MEM_HU[$v0 + 0x4]
                        c.V0 = a.ReadU16(c.V0 + 0x4);
                        // Bits 4..8 of block+0 and block+4 (0..31 each) are added and doubled, so
                        // results run 0..124. E.g. 0x0123 gives 18 and 0x0456 gives 5, so record+4
                        // becomes (18+5)*2 = 46.
                        c.V1 = c.V1 >> 4;
                        c.V1 = c.V1 & 0x1f;
                        c.V0 = c.V0 >> 4;
                        c.V0 = c.V0 & 0x1f;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 1;
                        // Stored as a full word, which func_800101C4_gy2 reads back with ReadU32.
                        a.WriteU32(c.A0, c.V1);
                        // The count was decremented before this signed test, so a count of 3 fills
                        // exactly three records.
                        if ((int)c.A2 <= 0) 
                        {
                            break;
                        }
                        // Steps A0 to the next record's +4 field.
                        c.A0 = c.A0 + 0xC; // generated from instruction "addiu $a0, $a0, 0xc";
                    }
                    c.A0 = c.A0 + 0xC; // generated from instruction "addiu $a0, $a0, 0xc";
                }
                // The next-group link is at group+0; a zero link ends the walk.
                c.A3 = a.ReadU32(c.A3);
            } while (c.A3 != 0);
        }
        
        /// <summary>
        /// Starts the record loop with A3 already holding a group. With no records it sets A1 and
        /// continues at 0x8001014C. Otherwise it copies block+2 and block+6 of record 0, decrements
        /// the count and continues at 0x80010140 with V0 on the block and A1 on the next slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010138_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.A2 = a.ReadU32(c.A3 + 0x8);
            if ((int)c.A2 <= 0) 
            {
                c.A1 = c.A3 + 0xC; // generated from instruction "addiu $a1, $a3, 0xc";
                Dispatcher.Call(c, m, 0x8001_014C);
                return;
            } 
            c.A1 = c.A3 + 0xC; // generated from instruction "addiu $a1, $a3, 0xc";
            c.A0 = c.A3 + 0x10; // generated from instruction "addiu $a0, $a3, 0x10";
            c.V0 = a.ReadU32(c.A1);
            // $v0 = MEM_HU[$v0 + 0x2]
            c.V0 = a.ReadU16(c.V0 + 0x2);
            a.WriteU16(c.A0 + 0x4, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1);
            // $v0 = MEM_HU[$v0 + 0x6]
            c.V0 = a.ReadU16(c.V0 + 0x6);
            c.A2 = c.A2 - 0x1;
            a.WriteU16(c.A0 + 0x6, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1);
            c.A1 = c.A1 + 0xC; // generated from instruction "addiu $a1, $a1, 0xc";
            // A0 still points at record 0's +4 field and V0 at its block, the registers
            // func_80010180_gy2 reads on entry.
            Dispatcher.Call(c, m, 0x8001_0140);
        }
        
        /// <summary>
        /// Does the copy half of one record step: block+2 and block+6 (block from the slot at A1)
        /// go to A0+4 and A0+6, A2 is decremented, V0 keeps the block pointer and A1 moves to the
        /// next slot before continuing at 0x80010140.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010150(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = a.ReadU32(c.A1);
            // $v0 = MEM_HU[$v0 + 0x2]
            c.V0 = a.ReadU16(c.V0 + 0x2);
            a.WriteU16(c.A0 + 0x4, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1);
            // $v0 = MEM_HU[$v0 + 0x6]
            c.V0 = a.ReadU16(c.V0 + 0x6);
            // Decrementing here lets the caller's later signed A2 > 0 test tell whether another
            // record follows.
            c.A2 = c.A2 - 0x1;
            a.WriteU16(c.A0 + 0x6, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1);
            c.A1 = c.A1 + 0xC; // generated from instruction "addiu $a1, $a1, 0xc";
            Dispatcher.Call(c, m, 0x8001_0140);
        }
        
        /// <summary>
        /// Finishes one record from the block in V0, storing ((block[0]&gt;&gt;4)&amp;31 +
        /// (block[4]&gt;&gt;4)&amp;31)*2 at A0. If records remain it steps A0 and goes on through
        /// func_80010150; otherwise it steps A0, loads the next group and, if non-zero, continues
        /// at 0x800100F8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            // $v1 = MEM_HU[$v0 + 0x0]
            c.V1 = a.ReadU16(c.V0);
            // $v0 = MEM_HU[$v0 + 0x4]
            c.V0 = a.ReadU16(c.V0 + 0x4);
            c.V1 = c.V1 >> 4;
            c.V1 = c.V1 & 0x1f;
            c.V0 = c.V0 >> 4;
            c.V0 = c.V0 & 0x1f;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 1;
            // Same formula as func_80010128: fields 7 and 9 give (7+9)*2 = 32.
            a.WriteU32(c.A0, c.V1);
            // A2 was already decremented in the copy step, so this counts only the records still
            // left.
            if ((int)c.A2 > 0) 
            {
                c.A0 = c.A0 + 0xC; // generated from instruction "addiu $a0, $a0, 0xc";
                func_80010150(c, m);
                return;
            } 
            c.A0 = c.A0 + 0xC; // generated from instruction "addiu $a0, $a0, 0xc";
            // A3 must still hold the current group here, because its word +0 is the next link.
            c.A3 = a.ReadU32(c.A3);
            if (c.A3 != 0) 
            {
                Dispatcher.Call(c, m, 0x8001_00F8);
                return;
            } 
            return;
        }
        
        /// <summary>
        /// Loads the next group from the link at A3+0 and, when it is non-zero, continues at
        /// 0x800100F8; a zero link returns and ends the walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101AC_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.A3 = a.ReadU32(c.A3);
            if (c.A3 != 0) 
            {
                Dispatcher.Call(c, m, 0x8001_00F8);
                return;
            } 
            return;
        }
        
        /// <summary>
        /// Runs for every group whose flag halfword (first halfword of the structure at group+4)
        /// has bit 15 set. It rewrites each record's block+2 and, when the saved +6 copy is
        /// non-zero, block+6, from a table value. The new values come from the saved copies, not
        /// the current block contents, so repeated calls do not add up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101C4_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x800B_0000;
            c.V1 = 0x800A_0000;
            c.V0 = a.ReadU32(c.V0 - 0x2274);
            // T7 = 0x800A11E0, the table base, stays live for the whole walk; func_800101D8_gy2
            // depends on it being already set.
            c.T7 = c.V1 + 0x11E0; // generated from instruction "addiu $t7, $v1, 0x11e0";
            c.T2 = a.ReadU32(c.V0 + 0x14);
            do
            {
                Interrupts.Poll(c, m);
                // Groups without bit 15 are left untouched but are still walked.
                c.V0 = a.ReadU32(c.T2 + 0x4);
                // $v0 = MEM_HU[$v0 + 0x0]
                c.V0 = a.ReadU16(c.V0);
                c.V0 = c.V0 & 0x8000; // generated from: $v0 = $v0 & (1 << (0 + 15))
                if (c.V0 != 0)
                {
                    c.T3 = a.ReadU32(c.T2 + 0x8);
                    if ((int)c.T3 <= 0)
                    {
                        c.T5 = c.T2 + 0xC; // generated from instruction "addiu $t5, $t2, 0xc";
                    }
                    else
                    {
                        c.T5 = c.T2 + 0xC; // generated from instruction "addiu $t5, $t2, 0xc";
                        // T0 points at record 0's +8 field, so T0-4 is its derived word and T0+2
                        // its saved +6 copy; T5 walks the block-pointer slots.
                        c.T0 = c.T2 + 0x14; // generated from instruction "addiu $t0, $t2, 0x14";
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = 0x800B_0000;
                            c.V0 = a.ReadU32(c.V0 - 0x11E4);
                            c.V1 = a.ReadU32(c.T0 - 0x4);
                            c.T4 = a.ReadU32(c.T5);
                            // $a0 = MEM_HU[$t0 + 0x2]
                            c.A0 = a.ReadU16(c.T0 + 0x2);
                            // Index = ((word at 0x800AEE1C + derived) & 0x7F) * 128, one of 128
                            // entries 128 bytes apart. E.g. 5 and 46 give 51*128 = 0x1980, so the
                            // halfword at 0x800A11E0+0x1980 is read.
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 7;
                            c.V0 = c.V0 & 0x3f80;
                            c.V0 = c.V0 + c.T7;
                            c.V0 = a.ReadU16(c.V0);
                            c.T1 = c.T4 + 0x6; // generated from instruction "addiu $t1, $t4, 6";
                            // The <<16 then arithmetic >>21 sign-extends the table halfword and
                            // shifts it right 5, giving -1024..1023; T6 keeps this signed value
                            // for the +2 update.
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 21);
                            c.T6 = c.V0;
                            // Absolute value without a branch: V1 is 0 or all ones by sign, and (x
                            // ^ V1) - V1 is |x|, so -128 becomes 127 + 1 = 128.
                            c.V1 = (uint)((int)c.V0 >> 31);
                            c.V0 = c.V0 ^ c.V1;
                            // A saved +6 copy of zero leaves block+6 as it is; only the +2 update
                            // below runs.
                            if (c.A0 == 0)
                            {
                                c.A1 = c.V0 - c.V1;
                            }
                            else
                            {
                                c.A1 = c.V0 - c.V1;
                                // Bits 3..7 of the saved value, moved to bits 1..5, plus the
                                // magnitude; sums of 256 or more clamp to 0xFF. For saved 0x1234
                                // and magnitude 10 this is 12+10 = 22.
                                c.V0 = c.A0 & 0xf8;
                                c.V0 = c.V0 >> 2;
                                c.V0 = c.A1 + c.V0;
                                c.A2 = c.V0;
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // $v0 = $a0 & 0xf800
                                    c.V0 = c.A0 & 0xf800;
                                }
                                else
                                {
                                    // $v0 = $a0 & 0xf800
                                    c.V0 = c.A0 & 0xf800;
                                    c.A2 = 0xff;
                                }
                                // Bits 11..15 moved down to bits 1..5 plus the magnitude, clamped
                                // the same way; for 0x1234 this is 4+10 = 14.
                                c.V0 = c.V0 >> 10;
                                c.V0 = c.A1 + c.V0;
                                c.A3 = c.V0;
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // $v0 = $a0 & 0x700
                                    c.V0 = c.A0 & 0x700;
                                }
                                else
                                {
                                    // $v0 = $a0 & 0x700
                                    c.V0 = c.A0 & 0x700;
                                    c.A3 = 0xff;
                                }
                                // $v0 = $v0 >> 3
                                c.V0 = c.V0 >> 3;
                                // $v1 = $a0 & 0x3
                                c.V1 = c.A0 & 0x3;
                                // $v1 = $v1 << 3
                                c.V1 = c.V1 << 3;
                                // Bits 8..10 and 0..1 are gathered at bits 5..7 and 3..4 and then
                                // shifted right 2; for 0x1234 this is (0x40>>2)+10 = 26.
                                c.V0 = c.V0 | c.V1;
                                // $v0 = $v0 >> 2
                                c.V0 = (uint)((int)c.V0 >> 2);
                                c.V0 = c.A1 + c.V0;
                                c.A0 = c.V0;
                                // This sum is sign-extended from 16 bits before the < 256 test.
                                // With magnitude at most 1024 and the field at most 63 it never
                                // reaches 0x8000, so the test acts like the other two.
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // $v1 = $a2 & 0xf8
                                    c.V1 = c.A2 & 0xf8;
                                }
                                else
                                {
                                    // $v1 = $a2 & 0xf8
                                    c.V1 = c.A2 & 0xf8;
                                    c.A0 = 0xff;
                                }
                                // $v0 = $a0 & 0xe0
                                c.V0 = c.A0 & 0xe0;
                                c.V0 = c.V0 << 3;
                                c.V1 = c.V1 | c.V0;
                                // $v0 = $a0 & 0x18
                                c.V0 = c.A0 & 0x18;
                                c.V0 = c.V0 >> 3;
                                c.V1 = c.V1 | c.V0;
                                c.V0 = c.A3 & 0xf8;
                                c.V0 = c.V0 << 8;
                                c.V1 = c.V1 | c.V0;
                                // Repacked from the three sums: first sum bits 3..7 stay at bits
                                // 3..7, the third's bits 5..7 go to 8..10 and bits 3..4 to 0..1,
                                // and the second's bits 3..7 go to 11..15. For 0x1234 and
                                // magnitude 10: 0x10|0x3|0x800 = 0x813.
                                a.WriteU16(c.T4 + 0x6, (ushort)c.V1);
                            }
                            c.T3 = c.T3 - 0x1;
                            // $v1 = MEM_HU[$t0 + 0x0]
                            c.V1 = a.ReadU16(c.T0);
                            c.T0 = c.T0 + 0xC; // generated from instruction "addiu $t0, $t0, 0xc";
                            c.T5 = c.T5 + 0xC; // generated from instruction "addiu $t5, $t5, 0xc";
                            // Block+2 becomes the saved copy plus (T6 >> 3) + 0x28, using the
                            // signed value and not the magnitude. Table 0x1000 gives T6 = 128 and
                            // adds 16+40 = 56; table 0xF000 gives -128 and adds 24.
                            c.V0 = c.T6 << 16;
                            c.V0 = (uint)((int)c.V0 >> 19);
                            c.V0 = c.V0 + 0x28;
                            c.V1 = c.V1 + c.V0;
                            if ((int)c.T3 <= 0) 
                            {
                                break;
                            }
                            // T1 came from this record's block pointer before T0 and T5 advanced,
                            // so T1-4 is block+2.
                            a.WriteU16(c.T1 - 0x4, (ushort)c.V1);
                        }
                        // The last record leaves through the break before the in-loop store, so it
                        // is written here instead.
                        a.WriteU16(c.T1 - 0x4, (ushort)c.V1);
                    }
                }
                // Follows the next-group link at +0 and stops on zero.
                c.T2 = a.ReadU32(c.T2);
            } while (c.T2 != 0);
        }
        
        /// <summary>
        /// Runs the same group walk as func_800101C4_gy2 but skips its setup. It starts with the
        /// group already in T2 and needs T7 to hold the table base 0x800A11E0, because nothing here
        /// sets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_gy2(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            do
            {
                Interrupts.Poll(c, m);
                // As in the full routine, T2 is dereferenced before any null test, so the caller
                // must pass a real group.
                c.V0 = a.ReadU32(c.T2 + 0x4);
                // $v0 = MEM_HU[$v0 + 0x0]
                c.V0 = a.ReadU16(c.V0);
                c.V0 = c.V0 & 0x8000; // generated from: $v0 = $v0 & (1 << (0 + 15))
                if (c.V0 != 0)
                {
                    c.T3 = a.ReadU32(c.T2 + 0x8);
                    if ((int)c.T3 <= 0)
                    {
                        c.T5 = c.T2 + 0xC; // generated from instruction "addiu $t5, $t2, 0xc";
                    }
                    else
                    {
                        c.T5 = c.T2 + 0xC; // generated from instruction "addiu $t5, $t2, 0xc";
                        c.T0 = c.T2 + 0x14; // generated from instruction "addiu $t0, $t2, 0x14";
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = 0x800B_0000;
                            c.V0 = a.ReadU32(c.V0 - 0x11E4);
                            c.V1 = a.ReadU32(c.T0 - 0x4);
                            c.T4 = a.ReadU32(c.T5);
                            // $a0 = MEM_HU[$t0 + 0x2]
                            c.A0 = a.ReadU16(c.T0 + 0x2);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 7;
                            c.V0 = c.V0 & 0x3f80;
                            c.V0 = c.V0 + c.T7;
                            // The table read goes through the caller's T7.
                            c.V0 = a.ReadU16(c.V0);
                            c.T1 = c.T4 + 0x6; // generated from instruction "addiu $t1, $t4, 6";
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 21);
                            c.T6 = c.V0;
                            c.V1 = (uint)((int)c.V0 >> 31);
                            c.V0 = c.V0 ^ c.V1;
                            if (c.A0 == 0)
                            {
                                c.A1 = c.V0 - c.V1;
                            }
                            else
                            {
                                c.A1 = c.V0 - c.V1;
                                c.V0 = c.A0 & 0xf8;
                                c.V0 = c.V0 >> 2;
                                c.V0 = c.A1 + c.V0;
                                c.A2 = c.V0;
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // $v0 = $a0 & 0xf800
                                    c.V0 = c.A0 & 0xf800;
                                }
                                else
                                {
                                    // $v0 = $a0 & 0xf800
                                    c.V0 = c.A0 & 0xf800;
                                    c.A2 = 0xff;
                                }
                                c.V0 = c.V0 >> 10;
                                c.V0 = c.A1 + c.V0;
                                c.A3 = c.V0;
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // $v0 = $a0 & 0x700
                                    c.V0 = c.A0 & 0x700;
                                }
                                else
                                {
                                    // $v0 = $a0 & 0x700
                                    c.V0 = c.A0 & 0x700;
                                    c.A3 = 0xff;
                                }
                                // $v0 = $v0 >> 3
                                c.V0 = c.V0 >> 3;
                                // $v1 = $a0 & 0x3
                                c.V1 = c.A0 & 0x3;
                                // $v1 = $v1 << 3
                                c.V1 = c.V1 << 3;
                                c.V0 = c.V0 | c.V1;
                                // $v0 = $v0 >> 2
                                c.V0 = (uint)((int)c.V0 >> 2);
                                c.V0 = c.A1 + c.V0;
                                c.A0 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    // $v1 = $a2 & 0xf8
                                    c.V1 = c.A2 & 0xf8;
                                }
                                else
                                {
                                    // $v1 = $a2 & 0xf8
                                    c.V1 = c.A2 & 0xf8;
                                    c.A0 = 0xff;
                                }
                                // $v0 = $a0 & 0xe0
                                c.V0 = c.A0 & 0xe0;
                                c.V0 = c.V0 << 3;
                                c.V1 = c.V1 | c.V0;
                                // $v0 = $a0 & 0x18
                                c.V0 = c.A0 & 0x18;
                                c.V0 = c.V0 >> 3;
                                c.V1 = c.V1 | c.V0;
                                c.V0 = c.A3 & 0xf8;
                                c.V0 = c.V0 << 8;
                                c.V1 = c.V1 | c.V0;
                                a.WriteU16(c.T4 + 0x6, (ushort)c.V1);
                            }
                            c.T3 = c.T3 - 0x1;
                            // $v1 = MEM_HU[$t0 + 0x0]
                            c.V1 = a.ReadU16(c.T0);
                            c.T0 = c.T0 + 0xC; // generated from instruction "addiu $t0, $t0, 0xc";
                            c.T5 = c.T5 + 0xC; // generated from instruction "addiu $t5, $t5, 0xc";
                            c.V0 = c.T6 << 16;
                            c.V0 = (uint)((int)c.V0 >> 19);
                            c.V0 = c.V0 + 0x28;
                            c.V1 = c.V1 + c.V0;
                            if ((int)c.T3 <= 0) 
                            {
                                break;
                            }
                            // Stores through T1 taken before the advance, matching the store after
                            // the loop for the last record.
                            a.WriteU16(c.T1 - 0x4, (ushort)c.V1);
                        }
                        a.WriteU16(c.T1 - 0x4, (ushort)c.V1);
                    }
                }
                c.T2 = a.ReadU32(c.T2);
            } while (c.T2 != 0);
        }
        
        /// <summary>
        /// Sets up the structure that the word at 0x800AE978 points to. It saves the result of
        /// func_800A48D0 at +4 and, for three groups, fills two pointer lists through func_8005B078
        /// and adjusts each listed item. It then clears some fields and makes further calls on
        /// fixed data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001032C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            // The 0x48-byte frame holds RA and S0..S5 in its upper part; SP+0x10..0x20 carry extra
            // arguments for func_8005B078.
            c.SP = c.SP - 0x48;
            c.A0 = 0x8002_0000;
            c.V0 = 0x800B_0000;
            a.WriteU32(c.SP + 0x2C, c.S1);
            // S1 keeps the structure pointer for the whole method.
            c.S1 = a.ReadU32(c.V0 - 0x1688);
            c.A0 = c.A0 - 0x772C;
            a.WriteU32(c.SP + 0x40, c.RA);
            a.WriteU32(c.SP + 0x3C, c.S5);
            a.WriteU32(c.SP + 0x38, c.S4);
            a.WriteU32(c.SP + 0x34, c.S3);
            a.WriteU32(c.SP + 0x30, c.S2);
            a.WriteU32(c.SP + 0x28, c.S0);
            // RA is loaded with the address after each call before making it, so callees that save
            // and restore RA get that value.
            c.RA = 0x8001_0360;
            MediEvil_game.func_80094F98(c, m);
            c.A0 = 0x8002_0000;
            c.A0 = c.A0 - 0x6758;
            c.A1 = 0x800B_0000;
            c.A1 = c.A1 + 0x39A4;
            c.A2 = 0x80;
            c.A3 = 0x0;
            c.RA = 0x8001_037C;
            MediEvil_game.func_800A48D0(c, m);
            // The result is stored at structure+4, where func_8001058C reads it back.
            c.A0 = c.V0;
            c.A2 = 0x0;
            c.V0 = 0x800B_0000;
            c.A1 = a.ReadU32(c.V0 - 0x244C);
            // A2 is zeroed for func_8009F530's third argument and copied to S3, the group counter.
            c.S3 = c.A2;
            a.WriteU32(c.S1 + 0x4, c.A0);
            c.RA = 0x8001_0398;
            MediEvil_game.func_8009F530(c, m);
            c.V0 = 0x8002_0000;
            c.S5 = c.V0 - 0x7704;
            c.V0 = 0x8002_0000;
            // S5 = 0x800188FC holds one word per group; S4 = 0x800189F4 holds 12-byte entries
            // whose signed halfword at +4 is passed per group.
            c.S4 = c.V0 - 0x760C;
            c.A0 = 0x52;
            while (true)
            {
                Interrupts.Poll(c, m);
                // (S3 << 16) >> 16 sign-extends the 16-bit counter. For group i: S0 = 2i, S2 =
                // 64i, and the S4 entry is at S4 + 12i.
                c.V1 = c.S3 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.S0 = c.V1 << 1;
                c.V0 = c.S0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.S2 = c.V1 << 6;
                // $a3 = MEM_H[$v0 + 0x4]
                c.A3 = (uint)(short)a.ReadU16(c.V0 + 0x4);
                c.V0 = c.S2 + 0x14;
                c.V0 = c.S1 + c.V0;
                c.A2 = 0x10;
                // Stack arguments: 0, the first list at S1+0x14+64i, 0x10, the second list at
                // S1+0xDC+128i, 0x10. Consecutive groups' lists are 64 and 128 bytes apart, room
                // for sixteen 4-byte or sixteen 8-byte entries.
                a.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = c.V1 << 7;
                c.V0 = c.V0 + 0xDC; // generated from instruction "addiu $v0, $v0, 0xdc";
                c.V0 = c.S1 + c.V0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S5;
                a.WriteU32(c.SP + 0x10, 0x0);
                a.WriteU32(c.SP + 0x18, c.A2);
                a.WriteU32(c.SP + 0x1C, c.V0);
                a.WriteU32(c.SP + 0x20, c.A2);
                // $a2 = MEM_W[$v1 + 0x0]
                c.A2 = a.ReadU32(c.V1);
                c.A1 = 0x0;
                c.RA = 0x8001_040C;
                // Called with A0 = 0x52, A1 = 0, A2 = the group's word and A3 = the group's signed
                // halfword.
                MediEvil_game.func_8005B078(c, m);
                c.A1 = 0x0;
                c.A0 = c.S1 + c.S0;
                // The result holds two 16-bit counts: the low half goes to S1+0xD4+2i and the
                // arithmetic high half to S1+0x25C+2i, and both are read back as signed counts.
                a.WriteU16(c.A0 + 0xD4, (ushort)c.V0);
                // $v1 = MEM_H[$a0 + 0xd4]
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 0xD4);
                c.V0 = (uint)((int)c.V0 >> 16);
                if ((int)c.V1 <= 0)
                {
                    a.WriteU16(c.A0 + 0x25C, (ushort)c.V0);
                }
                else
                {
                    a.WriteU16(c.A0 + 0x25C, (ushort)c.V0);
                    c.A3 = c.S2;
                    c.A2 = c.A0;
                    c.V0 = c.A1 << 16;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // (j << 16) >> 14 is 4j, so pass j takes the pointer at S1+0x14+64i+4j and
                        // sets bit 2 (0x4) of the halfword at its +0xA.
                        c.V0 = (uint)((int)c.V0 >> 14);
                        c.V0 = c.V0 + c.A3;
                        c.V0 = c.S1 + c.V0;
                        c.A0 = a.ReadU32(c.V0 + 0x14);
                        c.V0 = c.A1 + 0x1;
                        c.A1 = c.V0;
                        // $v1 = MEM_HU[$a0 + 0xa]
                        c.V1 = a.ReadU16(c.A0 + 0xA);
                        c.V0 = c.V0 << 16;
                        c.V1 = c.V1 | 0x4;
                        a.WriteU16(c.A0 + 0xA, (ushort)c.V1);
                        // $v1 = MEM_H[$a2 + 0xd4]
                        c.V1 = (uint)(short)a.ReadU16(c.A2 + 0xD4);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // The count is reread from memory each pass and compared signed, so the
                        // loop runs count times.
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V0 = c.A1 << 16;
                    }
                    // $v0 = $a1 << 16
                    c.V0 = c.A1 << 16;
                }
                c.A3 = c.S3 << 16;
                c.V0 = (uint)((int)c.A3 >> 15);
                c.V0 = c.S1 + c.V0;
                // $v0 = MEM_H[$v0 + 0x25c]
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x25C);
                // A non-positive high count skips the second list.
                if ((int)c.V0 <= 0)
                {
                    c.A2 = 0x0;
                }
                else
                {
                    c.A2 = 0x0;
                    c.V0 = c.A2 << 16;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // (j << 16) >> 13 is 8j, so pass j takes the pointer at S1+0xDC+128i+8j.
                        c.V0 = (uint)((int)c.V0 >> 13);
                        c.A0 = (uint)((int)c.A3 >> 16);
                        c.V1 = c.A0 << 7;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.S1 + c.V0;
                        c.V1 = c.A2 + 0x1;
                        c.A2 = c.V1;
                        c.A0 = c.A0 << 1;
                        c.A1 = a.ReadU32(c.V0 + 0xDC);
                        c.A0 = c.S1 + c.A0;
                        c.V0 = a.ReadU16(c.A1 + 0x2);
                        c.V1 = c.V1 << 16;
                        c.V0 = c.V0 + 0x1C0; // generated from instruction "addiu $v0, $v0, 0x1c0";
                        // 0x1C0 is added to the halfword at the item's +2, wrapping within 16
                        // bits.
                        a.WriteU16(c.A1 + 0x2, (ushort)c.V0);
                        // $v0 = MEM_H[$a0 + 0x25c]
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x25C);
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 == 0)
                        {
                            break;
                        }
                        c.V0 = c.A2 << 16;
                    }
                    // $v0 = $a2 << 16
                    c.V0 = c.A2 << 16;
                }
                // $v0 = $s3 + 0x1
                c.V0 = c.S3 + 0x1;
                c.S3 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The counter is sign-extended and compared with 3, so groups 0, 1 and 2 are done.
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = 0x52;
            }
            c.A0 = 0x52;
            c.S0 = 0x8002_0000;
            c.S0 = c.S0 - 0x7590;
            c.A0 = c.S0;
            // Clears structure +8 and +0x3B8 and the halfwords at +0 and +2 before the calls
            // below.
            a.WriteU32(c.S1 + 0x8, 0x0);
            a.WriteU32(c.S1 + 0x3B8, 0x0);
            a.WriteU16(c.S1, (ushort)0x0);
            a.WriteU16(c.S1 + 0x2, (ushort)0x0);
            c.RA = 0x8001_0518;
            // func_800130F8 gets 0x80018A70, which S0 also keeps for the next three calls.
            func_800130F8(c, m);
            c.A0 = c.S1 + 0x264;
            c.A1 = c.S0;
            c.A2 = 0x0;
            c.RA = 0x8001_0528;
            // The blocks at S1+0x264, +0x2CC and +0x334 are 0x68 bytes apart; each goes to
            // 0x800131E0 with the same data pointer and index 0, 1 or 2.
            Dispatcher.Call(c, m, 0x8001_31E0);
            c.A0 = c.S1 + 0x2CC;
            c.A1 = c.S0;
            c.A2 = 0x1;
            c.RA = 0x8001_0538;
            Dispatcher.Call(c, m, 0x8001_31E0);
            c.A0 = c.S1 + 0x334;
            c.A1 = c.S0;
            c.A2 = 0x2;
            c.RA = 0x8001_0548;
            Dispatcher.Call(c, m, 0x8001_31E0);
            c.A0 = 0xB6F5;
            c.A1 = 0xC000;
            c.A2 = 0x0;
            c.RA = 0x8001_0558;
            // func_8004E730 runs with 0xB6F5 and then 0xB6F6, each with 0xC000 and 0.
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 0xB6F6;
            c.A1 = 0xC000;
            c.A2 = 0x0;
            c.RA = 0x8001_0568;
            MediEvil_game.func_8004E730(c, m);
            // Restores RA and S0..S5 from the frame and releases it, so SP is as it was on entry.
            c.RA = a.ReadU32(c.SP + 0x40);
            c.S5 = a.ReadU32(c.SP + 0x3C);
            c.S4 = a.ReadU32(c.SP + 0x38);
            c.S3 = a.ReadU32(c.SP + 0x34);
            c.S2 = a.ReadU32(c.SP + 0x30);
            c.S1 = a.ReadU32(c.SP + 0x2C);
            c.S0 = a.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x48; // generated from instruction "addiu $sp, $sp, 0x48";
        }
        
        /// <summary>
        /// Reads the structure pointer from 0x800AE978 and passes its +4 word, the value
        /// func_8001032C stores there, to func_800A4B40 inside a 0x18-byte frame that saves only
        /// RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001058C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x800B_0000;
            c.V0 = a.ReadU32(c.V0 - 0x1688);
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            // $a0 = MEM_W[$v0 + 0x4]
            c.A0 = a.ReadU32(c.V0 + 0x4);
            c.RA = 0x8001_05A8;
            MediEvil_game.func_800A4B40(c, m);
            // RA is restored so the caller's return address survives the nested call.
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18; // generated from instruction "addiu $sp, $sp, 0x18";
        }
    }
}
