/*
 * Game-state routines that run on an emulated MIPS context. Each one takes its arguments from
 * CpuContext registers, keeps a MIPS-style stack frame in PSMemory for saved registers and locals,
 * and sets RA to the return address before calling another routine. Most of them reach shared
 * state through the word at 0x800F0000 - 5768. That structure's +108 field holds an object
 * pointer: func_8001414C stores it and the others dereference it. Its +112 field is cleared by
 * func_80013D38 and set to 1 by func_80013EE0_hh, and func_80013D04_hh chooses between those two
 * by A0. func_80013F44 lays out an evenly spaced run of calls around the object's position.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{

    public static partial class MediEvil_hh
    {

        // Function 0x80013C94
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C94(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            // Scratchpad address
            c.V0 = 0x1F800000u;
            // Receive the pointer to the scratch structure from 0x1F800000(V0), plus 164 (0xA4)
            c.A0 = m.ReadU32(c.V0 + 164u);

            // This follows a chain of pointers: the word at A0+144, then the word at +4 of that,
            // then the word at +144 of that. The result becomes the destination V1 for the three
            // copied words.
            c.V0 = m.ReadU32(c.A0 + 144u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            // Get V1 from V0, from offset 144. (0x90)
            c.V1 = m.ReadU32(c.V0 + 144u);

            // Copy 4 bytes from A0 (36) to the destination (V1)
            c.V0 = m.ReadU32(c.A0 + 36u);
            // The words at A0+36, +40 and +44 land at V1+0, +4 and +8 in the same order, so the
            // 12-byte block keeps its layout. V0 is left holding the word from +44 on return.
            m.WriteU32(c.V1, c.V0);
            // Copy 4 bytes from A0 (40) to an offset of V1 (4)
            c.V0 = m.ReadU32(c.A0 + 40u);
            m.WriteU32(c.V1 + 4u, c.V0);
            // Copy 4 bytes from A0 (44) to an offset of V1 (8)
            c.V0 = m.ReadU32(c.A0 + 44u);
            m.WriteU32(c.V1 + 8u, c.V0);
        }

        // Queue Sound Effect, by Sound Effect ID
        // Function 0x80013CD8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013CD8(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;

            // Opens a 24-byte frame. RA goes to SP+16 because the call below overwrites RA, and it
            // is read back before the frame is released.
            c.SP -= 24;
            
            // 0x1F9 - type, 1 - pitch, 0 - priority, 0x7FFF - volume
            c.A0 = 505u;    // sound effect ID
            c.A1 = 1u;      // sound pitch
            c.A2 = 0u;      // sound priority
            m.WriteU32(c.SP + 16, c.RA);

            c.A3 = 32767u;  // volume
            // Queue the special sound, utilising the arguments of:
            // Sound Effect ID (The sound effect index itself)
            // Sound pitch (base is 1, presumably)
            // Sound priority (0 is standard; higher, and it's more important)
            // Volume (2^15 - 1, or 32767)
            c.RA = 0x80013CF4;
            // V0 is not touched after this call, so whatever func_8005E37C leaves there is handed
            // back to this routine's caller.
            MediEvil_game.func_8005E37C(c, m);


            // Return to parent function.
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Chooses one of two routines by A0: any nonzero value goes through the dispatcher to
        /// 0x80013EE0, and zero calls func_80013D38 directly. A0 is passed on unchanged. Both
        /// branches save RA in the same slot, so the shared epilogue restores it either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D04_hh(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.SP -= 24;
            if (c.A0 != 0)
            {
                m.WriteU32(c.SP + 16, c.RA);
                c.RA = 0x80013D28;
                // The call goes by address through Dispatcher rather than by method. RA is still
                // set to the following address, as at every other call here.
                Dispatcher.Call(c, m, 0x80013EE0);
            }
            else
            {
                m.WriteU32(c.SP + 16, c.RA);
                c.RA = 0x80013D18;
                func_80013D38(c, m);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Sets the word at 0x800F0000 - 9200 to 1 and flags matching entries in an array and in
        /// two circular lists, between calls to func_80047F60 and func_80047F98. It then clears
        /// field +112 of the shared structure and calls func_80094A40 with A0 = 0. In both the
        /// array and the lists, an entry matches when a 16-bit type value equals 244. S0–S4 and RA
        /// are saved in a 40-byte frame because the walks keep their state in those registers
        /// across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D38(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.SP -= 40;
            c.V0 = 2148466688U; // 0x800F0000
            m.WriteU32(c.SP + 32, c.S4);
            // S4 keeps the shared structure pointer for the whole routine, so later field accesses
            // such as +108 and +112 use the value read here.
            c.S4 = m.ReadU32(c.V0 - 5768);
            c.A0 = 1;
            m.WriteU32(c.SP + 36, c.RA);
            m.WriteU32(c.SP + 28, c.S3);
            m.WriteU32(c.SP + 24, c.S2);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x80013D64;
            MediEvil_game.func_8006226C(c, m);
            c.V0 = 2148466688U; // 0x800F0000
            c.V0 = m.ReadU32(c.V0 - 4484);
            c.V1 = 2148466688U; // 0x800F0000
            c.A0 = m.ReadU32(c.V0 + 84);
            c.V0 = 1;
            // Both this routine and func_80013EE0_hh store 1 here right after func_8006226C.
            m.WriteU32(c.V1 - 9200, c.V0);
            // The record at [0x800F0000 - 4484]+84 describes an array: a 16-bit count at +8 and a
            // base pointer at +12. Entries are 64 bytes apart, since V1 advances by 64.
            c.A1 = m.ReadU16(c.A0 + 8);
            c.V1 = m.ReadU32(c.A0 + 12);
            c.V0 = c.A1;
            // A zero count skips the array. A1 still ends as count - 1, which wraps to 0xFFFFFFFF,
            // the same value it has after the loop.
            if (c.V0 == 0)
            {
                c.A1 = c.A1 - 1;
            }
            else
            {
                c.A1 = c.A1 - 1;
                c.A0 = 244;
                // V1 points 40 bytes into the current entry. The 16-bit type at V1 - 36 is
                // therefore entry offset +4, and the flags word at V1 is entry offset +40.
                c.V1 = c.V1 + 40;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = m.ReadU16(c.V1 - 36);
                    if (c.V0 == c.A0)
                    {
                        c.V0 = m.ReadU32(c.V1);
                        // Only bit 0 of the flags word is set; the other bits are kept.
                        c.V0 = c.V0 | 1;
                        m.WriteU32(c.V1, c.V0);
                    }
                    c.V1 = c.V1 + 64;
                    c.V0 = c.A1;
                    // The counter is tested before it is decremented, so the loop runs exactly
                    // count times. With count 2, A1 starts at 1 and entry 0 runs; A1 becomes 0 and
                    // entry 1 runs; then the test breaks.
                    if (c.V0 == 0)
                        break;
                    c.A1 = c.A1 - 1;
                }
                c.A1 = c.A1 - 1;
            }
            c.A0 = m.ReadU32(c.S4 + 108);
            c.RA = 0x80013DD4;
            // Receives the object pointer from the shared structure's +108. func_80047F98 is
            // called after both list walks, so the walks run between this pair of calls.
            MediEvil_game.func_80047F60(c, m);
            c.V0 = 2148466688U; // 0x800F0000
            // The list head lives at 0x800F0000 - 6012, with its next pointer at +4. The walk
            // starts at head.next and stops when it returns to the head address, so a list whose
            // head points to itself is skipped entirely.
            c.S0 = c.V0 - 6012;
            c.S0 = m.ReadU32(c.S0 + 4);
            c.V0 = c.V0 - 6012;
            if (c.S0 == c.V0)
            {
                c.S3 = 0x1F800000u;
            }
            else
            {
                c.S3 = 0x1F800000u;
                c.S2 = 244;
                c.S1 = c.V0;
                do
                {
                    Interrupts.Poll(c, m);
                    // A node whose address equals the word at scratchpad 0x1F800000 + 164 is
                    // passed over. That is the same word func_80013C94 reads.
                    c.V0 = m.ReadU32(c.S3 + 164);
                    if (c.S0 != c.V0)
                    {
                        c.V0 = m.ReadU32(c.S0 + 12);
                        c.V0 = m.ReadU16(c.V0 + 4);
                        // A node matches when the 16-bit value at +4 of the record in its +12
                        // field equals 244. Non-matching nodes only load A0 and make no call.
                        if (c.V0 != c.S2)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 76);
                            c.A1 = 3;
                            // Bit 0x8000 of the node's word at +76 is set before func_8004847C is
                            // called with the node in A0 and 3 in A1.
                            c.V0 = c.V0 | 32768;
                            m.WriteU32(c.S0 + 76, c.V0);
                            c.RA = 0x80013E30;
                            MediEvil_game.func_8004847C(c, m);
                        }
                    }
                    // The next link is read after func_8004847C returns, so it reflects the node's
                    // +4 field as that call left it.
                    c.S0 = m.ReadU32(c.S0 + 4);
                } while (c.S0 != c.S1);
            }
            c.V0 = 2148466688U; // 0x800F0000
            // A second walk, identical to the first, over the list whose head is at 0x800F0000 -
            // 6164. Only the RA values differ, because they name different return addresses.
            c.S0 = c.V0 - 6164;
            c.S0 = m.ReadU32(c.S0 + 4);
            c.V0 = c.V0 - 6164;
            if (c.S0 == c.V0)
            {
                c.S3 = 0x1F800000u;
            }
            else
            {
                c.S3 = 0x1F800000u;
                c.S2 = 244;
                c.S1 = c.V0;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = m.ReadU32(c.S3 + 164);
                    if (c.S0 != c.V0)
                    {
                        c.V0 = m.ReadU32(c.S0 + 12);
                        c.V0 = m.ReadU16(c.V0 + 4);
                        if (c.V0 != c.S2)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = m.ReadU32(c.S0 + 76);
                            c.A1 = 3;
                            c.V0 = c.V0 | 32768;
                            m.WriteU32(c.S0 + 76, c.V0);
                            c.RA = 0x80013E9C;
                            MediEvil_game.func_8004847C(c, m);
                        }
                    }
                    c.S0 = m.ReadU32(c.S0 + 4);
                } while (c.S0 != c.S1);
            }
            c.RA = 0x80013EB4;
            MediEvil_game.func_80047F98(c, m);
            c.A0 = 0;
            // Field +112 of the shared structure is cleared here; func_80013EE0_hh writes 1 to the
            // same field instead.
            m.WriteU32(c.S4 + 112, 0);
            c.RA = 0x80013EC0;
            MediEvil_game.func_80094A40(c, m);
            c.RA = m.ReadU32(c.SP + 36);
            c.S4 = m.ReadU32(c.SP + 32);
            c.S3 = m.ReadU32(c.SP + 28);
            c.S2 = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        /// <summary>
        /// Runs the same opening steps as func_80013D38: func_8006226C with A0 = 1, the 1 stored at
        /// 0x800F0000 - 9200, and func_80047F60 on the +108 object. It does no array or list walks.
        /// Instead it calls func_80046D74 with A0 = A1 = 1 before func_80047F98, then sets +112 to
        /// 1 and clears +108. S1 carries the constant 1 across the calls, which is why it is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013EE0_hh(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.SP = c.SP - 32u;
            c.V0 = 0x800F0000u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.V0 - 5768u);
            c.A0 = 1u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            c.RA = 0x80013F00u;
            MediEvil_game.func_8006226C(c, m);
            c.V0 = 0x800F0000u;
            // A0 is loaded from +108 before that field is cleared at the end, so func_80047F60
            // still receives the object pointer.
            c.A0 = m.ReadU32(c.S0 + 108u);
            c.S1 = 1u;
            m.WriteU32(c.V0 - 9200u, c.S1);
            c.RA = 0x80013F14u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = c.S1;
            c.A1 = c.S1;
            c.RA = 0x80013F20u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80013F28u;
            MediEvil_game.func_80047F98(c, m);
            m.WriteU32(c.S0 + 112u, c.S1);
            // In this code, func_8001414C is the routine that stores a new value into +108.
            m.WriteU32(c.S0 + 108u, 0u);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Spreads a run of calls evenly around the current object's position. It selects an 8-byte
        /// record with a count at +4, derives a per-axis step from three signed 16-bit object
        /// values, and starts at the object's position minus half the total span. On each of count
        /// passes it calls func_80043434 and func_800434EC, then adds the steps. Steps sit at
        /// SP+24/28/32 and positions at SP+40/44/48. SP+16 and SP+20 are the fifth and sixth o32
        /// argument slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013F44(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.V0 = 2148466688U; // 0x800F0000
            c.A3 = m.ReadU32(c.V0 - 5768);
            c.SP -= 72;
            m.WriteU32(c.SP + 68, c.RA);
            m.WriteU32(c.SP + 64, c.S2);
            m.WriteU32(c.SP + 60, c.S1);
            m.WriteU32(c.SP + 56, c.S0);
            c.A2 = m.ReadU32(c.A3 + 108);
            c.V1 = m.ReadU32(c.A2 + 12);
            // 0x80020000 - 26656 is the base of a table of 20-byte entries, indexed by the byte at
            // +6 of the object's +12 record. The shifts compute index*20 as (i*4 + i)*4; for
            // example, index 3 gives 60.
            c.V0 = 2147614720U;
            c.A1 = m.ReadU8(c.V1 + 6);
            c.V0 = c.V0 - 26656;
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = 2148466688U; // 0x800F0000
            c.A0 = m.ReadU32(c.V0 - 9412);
            c.V0 = (uint)(short)m.ReadU16(c.A2 + 16);
            c.T0 = m.ReadU32(c.V1 + 12);
            // The same index is added to the word at 0x800F0000 - 9412. The byte at +32 from that
            // sum selects which 8-byte record in the table entry's +12 array S1 points at (via A2
            // << 3 below).
            c.A0 = c.A0 + c.A1;
            // Each step is 25*v >> 10, where v is the signed 16-bit value at +16, +22 or +28 of
            // the object: (v*2 + v)*8 + v = 25v. The arithmetic shift floors toward negative
            // values. For v = 4096 the step is 102400 >> 10 = 100; for v = -41 it is -1025 >> 10 =
            // -2.
            c.A1 = c.V0 << 1;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 + c.V0;
            c.A2 = m.ReadU8(c.A0 + 32);
            c.A1 = (uint)((int)c.A1 >> 10);
            m.WriteU32(c.SP + 24, c.A1);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 22);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 10);
            m.WriteU32(c.SP + 28, c.V1);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.A2 = c.A2 << 3;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 28);
            c.S1 = c.T0 + c.A2;
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 10);
            m.WriteU32(c.SP + 32, c.A0);
            c.V0 = m.ReadU16(c.S1 + 4);
            // (count - 1) * 128, followed by the later >> 8, offsets the start by
            // step*(count-1)/2, which centres the points on the object's position. With step 100
            // and count 3: 2*128 = 256, and 100*256 >> 8 = 100, giving points at pos-100, pos and
            // pos+100.
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 7;
            // Products pass through LO as a MIPS mult would, and only their low 32 bits are used.
            // The third product is read from LO further down, after two loads.
            long temp_hi_lo = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo;
            c.HI = (uint)(temp_hi_lo >> 32);
            c.T0 = c.LO;
            long temp_hi_lo2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo2;
            c.HI = (uint)(temp_hi_lo2 >> 32);
            c.V1 = m.ReadU32(c.A3 + 108);
            c.A2 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 8);
            c.V1 = m.ReadU32(c.V1 + 36);
            long temp_hi_lo3 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo3;
            c.HI = (uint)(temp_hi_lo3 >> 32);
            // The object's position words at +36, +40 and +44, minus these offsets, give the start
            // point stored at SP+40, +44 and +48.
            c.V1 = c.V1 - c.A1;
            m.WriteU32(c.SP + 40, c.V1);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = m.ReadU32(c.V0 + 40);
            c.V1 = (uint)((int)c.A2 >> 8);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 44, c.V0);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = m.ReadU32(c.V0 + 44);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 8);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 48, c.V0);
            // A zero count skips the loop entirely. In that case the subtraction above produced
            // -128, and the start values written to the frame go unused.
            c.V0 = m.ReadU16(c.S1 + 4);
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.V0 = 2148466688U; // 0x800F0000
                // S2 = 0x800F0000 - 5744. On each pass its +48 word receives the record's 16-bit
                // field at +2, between the calls to func_80043434 and func_800434EC.
                c.S2 = c.V0 - 5744;
                do
                {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S0 + 1;
                    c.RA = 0x8001409C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = 291;
                    c.A1 = m.ReadU8(c.S1);
                    // Only 16 bits of each 32-bit position are passed, taken from the slot's first
                    // halfword. The full 32-bit values keep accumulating in the frame.
                    c.A2 = m.ReadU16(c.SP + 40);
                    c.A3 = m.ReadU16(c.SP + 44);
                    c.V1 = m.ReadU16(c.SP + 48);
                    // The result of func_800A43B8 is cut to its low 12 bits (0..4095) and passed
                    // as the sixth argument. The current z goes in the fifth slot.
                    c.V0 = c.V0 & 4095;
                    m.WriteU32(c.SP + 20, c.V0);
                    m.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x800140C0;
                    MediEvil_game.func_80043434(c, m);
                    c.V0 = m.ReadU16(c.S1 + 2);
                    m.WriteU32(c.S2 + 48, c.V0);
                    c.RA = 0x800140CC;
                    MediEvil_game.func_800434EC(c, m);
                    c.V0 = m.ReadU32(c.SP + 40);
                    c.V1 = m.ReadU32(c.SP + 24);
                    c.A0 = m.ReadU32(c.SP + 28);
                    c.A1 = m.ReadU32(c.SP + 32);
                    // Positions advance after the calls, so the first pass uses the start point
                    // and the last uses start + (count-1)*step.
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.SP + 40, c.V0);
                    c.V0 = m.ReadU32(c.SP + 44);
                    c.V1 = m.ReadU32(c.SP + 48);
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 + c.A1;
                    m.WriteU32(c.SP + 44, c.V0);
                    m.WriteU32(c.SP + 48, c.V1);
                    c.V0 = m.ReadU16(c.S1 + 4);
                    // An unsigned compare of the 1-based pass counter against the count, which is
                    // reread from the record on every pass.
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            }
            // After the loop, func_8004E820 receives 0x80020000 - 25476. func_80066E28 then
            // receives 123, with A1, A2, A3 and the fifth-argument slot all zero.
            c.A0 = 2147614720U; // 0x80020000
            c.A0 = c.A0 - 25476;
            c.RA = 0x8001411C;
            MediEvil_game.func_8004E820(c, m);
            c.A0 = 123;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            m.WriteU32(c.SP + 16, 0);
            c.RA = 0x80014134;
            MediEvil_game.func_80066E28(c, m);
            c.RA = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP += 72;
        }

        /// <summary>
        /// Repeats func_80013F44 from the (count - 1) &lt;&lt; 7 step onward, with no prologue. On
        /// entry, V0 must hold count - 1; A1, V1 and A0 the three steps; A3 the shared structure
        /// pointer; and S1 the record pointer. SP must point at a 72-byte frame laid out as in
        /// func_80013F44, because the epilogue restores RA and S0–S2 from SP+56..68 and releases 72
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014014_hh(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.V0 = c.V0 << 7;
            long temp_hi_lo = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo;
            c.HI = (uint)(temp_hi_lo >> 32);
            c.T0 = c.LO;
            long temp_hi_lo2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo2;
            c.HI = (uint)(temp_hi_lo2 >> 32);
            c.V1 = m.ReadU32(c.A3 + 108);
            c.A2 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 8);
            c.V1 = m.ReadU32(c.V1 + 36);
            long temp_hi_lo3 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo3;
            c.HI = (uint)(temp_hi_lo3 >> 32);
            c.V1 = c.V1 - c.A1;
            m.WriteU32(c.SP + 40, c.V1);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = m.ReadU32(c.V0 + 40);
            c.V1 = (uint)((int)c.A2 >> 8);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 44, c.V0);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = m.ReadU32(c.V0 + 44);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 8);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 48, c.V0);
            c.V0 = m.ReadU16(c.S1 + 4);
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.V0 = 2148466688U; // 0x800F0000
                c.S2 = c.V0 - 5744;
                do
                {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S0 + 1;
                    c.RA = 0x8001409C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = 291;
                    c.A1 = m.ReadU8(c.S1);
                    c.A2 = m.ReadU16(c.SP + 40);
                    c.A3 = m.ReadU16(c.SP + 44);
                    c.V1 = m.ReadU16(c.SP + 48);
                    c.V0 = c.V0 & 4095;
                    m.WriteU32(c.SP + 20, c.V0);
                    m.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x800140C0;
                    MediEvil_game.func_80043434(c, m);
                    c.V0 = m.ReadU16(c.S1 + 2);
                    m.WriteU32(c.S2 + 48, c.V0);
                    c.RA = 0x800140CC;
                    MediEvil_game.func_800434EC(c, m);
                    c.V0 = m.ReadU32(c.SP + 40);
                    c.V1 = m.ReadU32(c.SP + 24);
                    c.A0 = m.ReadU32(c.SP + 28);
                    c.A1 = m.ReadU32(c.SP + 32);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.SP + 40, c.V0);
                    c.V0 = m.ReadU32(c.SP + 44);
                    c.V1 = m.ReadU32(c.SP + 48);
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 + c.A1;
                    m.WriteU32(c.SP + 44, c.V0);
                    m.WriteU32(c.SP + 48, c.V1);
                    c.V0 = m.ReadU16(c.S1 + 4);
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            }

            c.A0 = 2147614720U; // 0x80020000
            c.A0 = c.A0 - 25476;
            c.RA = 0x8001411C;
            MediEvil_game.func_8004E820(c, m);
            c.A0 = 123;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            m.WriteU32(c.SP + 16, 0);
            c.RA = 0x80014134;
            MediEvil_game.func_80066E28(c, m);
            c.RA = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP += 72;
        }

        /// <summary>
        /// Repeats the same tail one step later, after the first product. T0 must hold the x step
        /// times the scaled count, V0 the scaled count ((count-1) &lt;&lt; 7), and V1 and A0 the y
        /// and z steps. A3, S1 and the 72-byte frame must be set up as for func_80014014_hh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014024_hh(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            long temp_hi_lo = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo;
            c.HI = (uint)(temp_hi_lo >> 32);
            c.V1 = m.ReadU32(c.A3 + 108);
            c.A2 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 8);
            c.V1 = m.ReadU32(c.V1 + 36);
            long temp_hi_lo2 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)temp_hi_lo2;
            c.HI = (uint)(temp_hi_lo2 >> 32);
            c.V1 = c.V1 - c.A1;
            m.WriteU32(c.SP + 40, c.V1);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = m.ReadU32(c.V0 + 40);
            c.V1 = (uint)((int)c.A2 >> 8);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 44, c.V0);
            c.V0 = m.ReadU32(c.A3 + 108);
            c.V0 = m.ReadU32(c.V0 + 44);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 8);
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.SP + 48, c.V0);
            c.V0 = m.ReadU16(c.S1 + 4);
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.V0 = 2148466688U; // 0x800F0000
                c.S2 = c.V0 - 5744;
                do
                {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S0 + 1;
                    c.RA = 0x8001409C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = 291;
                    c.A1 = m.ReadU8(c.S1);
                    c.A2 = m.ReadU16(c.SP + 40);
                    c.A3 = m.ReadU16(c.SP + 44);
                    c.V1 = m.ReadU16(c.SP + 48);
                    c.V0 = c.V0 & 4095;
                    m.WriteU32(c.SP + 20, c.V0);
                    m.WriteU32(c.SP + 16, c.V1);
                    c.RA = 0x800140C0;
                    MediEvil_game.func_80043434(c, m);
                    c.V0 = m.ReadU16(c.S1 + 2);
                    m.WriteU32(c.S2 + 48, c.V0);
                    c.RA = 0x800140CC;
                    MediEvil_game.func_800434EC(c, m);
                    c.V0 = m.ReadU32(c.SP + 40);
                    c.V1 = m.ReadU32(c.SP + 24);
                    c.A0 = m.ReadU32(c.SP + 28);
                    c.A1 = m.ReadU32(c.SP + 32);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.SP + 40, c.V0);
                    c.V0 = m.ReadU32(c.SP + 44);
                    c.V1 = m.ReadU32(c.SP + 48);
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 + c.A1;
                    m.WriteU32(c.SP + 44, c.V0);
                    m.WriteU32(c.SP + 48, c.V1);
                    c.V0 = m.ReadU16(c.S1 + 4);
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            }
            c.A0 = 2147614720U; // 0x80020000
            c.A0 = c.A0 - 25476;
            c.RA = 0x8001411C;
            MediEvil_game.func_8004E820(c, m);
            c.A0 = 123;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            m.WriteU32(c.SP + 16, 0);
            c.RA = 0x80014134;
            MediEvil_game.func_80066E28(c, m);
            c.RA = m.ReadU32(c.SP + 68);
            c.S2 = m.ReadU32(c.SP + 64);
            c.S1 = m.ReadU32(c.SP + 60);
            c.S0 = m.ReadU32(c.SP + 56);
            c.SP += 72;
        }

        /// <summary>
        /// Asks func_80049B64 for an object, passing A0 as received and A1 = 1. The returned V0
        /// becomes the shared structure's +108 pointer. The byte at +6 of that object's +12 record
        /// is then copied into +120; it is the same byte func_80013F44 uses as its table index. S0
        /// holds the shared pointer across the call, so it is saved in the 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001414C(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.SP -= 24;
            c.V0 = 2148466688U; // 0x800F0000
            m.WriteU32(c.SP + 16, c.S0);
            c.S0 = m.ReadU32(c.V0 - 5768);
            m.WriteU32(c.SP + 20, c.RA);
            c.A1 = 1;
            c.RA = 0x80014168;
            MediEvil_game.func_80049B64(c, m);
            m.WriteU32(c.S0 + 108, c.V0);
            c.V0 = m.ReadU32(c.V0 + 12);
            c.V0 = m.ReadU8(c.V0 + 6);
            m.WriteU32(c.S0 + 120, c.V0);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Stores A0 into the word at +248 of the block named by the +144 field of the shared
        /// structure's +108 object. It is a leaf routine with no frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014190_hh(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.V0 = 2148466688U; // 0x800F0000
            c.V0 = m.ReadU32(c.V0 - 5768);
            c.V0 = m.ReadU32(c.V0 + 108);
            c.V0 = m.ReadU32(c.V0 + 144);
            m.WriteU32(c.V0 + 248, c.A0);
            return;
        }

        /// <summary>
        /// Fills an 8-byte slot at +228 of the block reached from [0x800F0000 - 9412]+1328 and then
        /// its +144 field. The slot holds a word at +0, a halfword at +4 and a 16-bit marker at +6.
        /// A0 = 0 only clears the marker. A0 = 2 copies from the shared structure's +124, and any
        /// other nonzero value (1, 3, ...) copies from +132.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800141B0(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.V0 = 2148466688U; // 0x800F0000
            c.V0 = m.ReadU32(c.V0 - 9412);
            c.V0 = m.ReadU32(c.V0 + 1328);
            c.V1 = 2148466688U; // 0x800F0000
            c.V0 = m.ReadU32(c.V0 + 144);
            c.V1 = m.ReadU32(c.V1 - 5768);
            if (c.A0 != 0)
            {
                c.A1 = c.V0 + 228;
            }
            else
            {
                c.A1 = c.V0 + 228;
                m.WriteU16(c.A1 + 6, 0);
                return;
            }
            c.V0 = 2;
            if (c.A0 == c.V0)
            {
                c.V1 = c.V1 + 124;
            }
            else
            {
                c.V1 = c.V1 + 132;
            }
            // Six bytes are copied: the word at source+0 and the halfword at source+4.
            c.V0 = m.ReadU32(c.V1);
            m.WriteU32(c.A1, c.V0);
            c.V1 = m.ReadU16(c.V1 + 4);
            // uint.MaxValue written as a halfword stores 0xFFFF. A filled slot therefore has
            // 0xFFFF at +6, and a cleared one has 0.
            c.V0 = uint.MaxValue;
            m.WriteU16(c.A1 + 6, (ushort)c.V0);
            m.WriteU16(c.A1 + 4, (ushort)c.V1);
        }

    }

}
