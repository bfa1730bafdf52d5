/*
 * Helpers that reach a shared record through the address stored at 0x1F8000A4. They use its flag
 * word at +0x50, its three halfwords at +0x24/+0x28/+0x2C and the pointers at +0x74, +0x7C, +0x80
 * and +0x88. func_80046668 scales three bytes by fixed-point factors and copies the result into
 * linked records, and func_800467E8 rebuilds a table of 32-byte entries through a dispatched call.
 * func_80046A9C sets or clears flag bit 0x10000000 and keeps halfword snapshots in the +0x88
 * record, and func_800468EC acts on that record only while the bit is set. func_80046D74,
 * func_80046E14 and func_80046F04 change a current index byte at +0x5C and mark +0x5D, and the
 * last two push to and pop from a four-byte history at +0x64.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Partial class for functions in the 0x80046668-0x80046F04 memory range.
    /// </summary>
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Decompiled from MIPS function at 0x80046668.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046668(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory; every
            // method here starts with the same cast.
            PSMemory memory = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
            c.V0 = memory.ReadU32((uint)(c.V0 + 0x54));
            // Bit 3 of the shared record's word at +0x54 skips the whole scaling step, so the
            // bytes at S1+0x10..+0x12 keep their values when it is set.
            c.V0 = c.V0 & 8;
            if (c.V0 == 0)
            {
                c.A0 = memory.ReadU32((uint)(c.S0 + 0x18));
                // A zero pointer at S0+0x18 also skips both the call and the scaling;
                // func_8004B30C receives that pointer in A0.
                if (c.A0 != 0)
                {
                    c.RA = 0x800466A0;
                    func_8004B30C(c, m);
                    c.V1 = memory.ReadU16((uint)(c.S0 + 0x4));
                    c.V0 = memory.ReadU8((uint)(c.S1 + 0x10));
                    // Each byte is scaled by a 1.15 fixed-point factor: the halfword from S0 times
                    // the byte from S1, shifted right by 15. A factor of 0x8000 leaves the byte
                    // unchanged, and 0x4000 halves it, so 200 becomes 100.
                    c.LO = c.V1 * c.V0;
                    c.HI = (uint)(((long)(c.V1 * c.V0)) >> 32);
                    c.A2 = c.LO;
                    c.V1 = (uint)(c.A2 >> 15);
                    // Results of 0x100 or more saturate to 0xFF, because A0 starts at 0xFF and
                    // takes the shifted product only below 0x100. So 0xFFFF * 255 >> 15 = 509
                    // stores 255 rather than the wrapped low byte 0xFD.
                    c.V0 = c.V1 < 0x100 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = 0xFF;
                    }
                    else
                    {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    memory.WriteU8((uint)(c.S1 + 0x10), (byte)c.A0);
                    // The second byte repeats the same scale and clamp, with the factor at S0+0x6
                    // and the byte at S1+0x11.
                    c.V1 = memory.ReadU16((uint)(c.S0 + 0x6));
                    c.V0 = memory.ReadU8((uint)(c.S1 + 0x11));
                    c.LO = c.V1 * c.V0;
                    c.HI = (uint)(((long)(c.V1 * c.V0)) >> 32);
                    c.A2 = c.LO;
                    c.V1 = (uint)(c.A2 >> 15);
                    c.V0 = c.V1 < 0x100 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = 0xFF;
                    }
                    else
                    {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    memory.WriteU8((uint)(c.S1 + 0x11), (byte)c.A0);
                    // The third byte uses the factor at S0+0x8 and the byte at S1+0x12.
                    c.V1 = memory.ReadU16((uint)(c.S0 + 0x8));
                    c.V0 = memory.ReadU8((uint)(c.S1 + 0x12));
                    c.LO = c.V1 * c.V0;
                    c.HI = (uint)(((long)(c.V1 * c.V0)) >> 32);
                    c.A2 = c.LO;
                    c.V1 = (uint)(c.A2 >> 15);
                    c.V0 = c.V1 < 0x100 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.A0 = 0xFF;
                    }
                    else
                    {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    memory.WriteU8((uint)(c.S1 + 0x12), (byte)c.A0);
                }
            }
            c.V0 = 0x1F800000u;
            c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
            // The halfword at +0x30 is sign-extended and compared with 0x1000. Only when it
            // differs is the word at S1+0x10 (the three scaled bytes plus the byte after them)
            // copied to S0+0x10 and func_8004B978 called with A0 = S0 and A1 = S1.
            c.V1 = (uint)((short)memory.ReadU16((uint)(c.V0 + 0x30)));
            c.V0 = 0x1000u;
            if (c.V1 == c.V0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.V0 = memory.ReadU32((uint)(c.S1 + 0x10));
                c.A1 = c.S1;
                memory.WriteU32((uint)(c.A0 + 0x10), c.V0);
                c.RA = 0x80046754;
                func_8004B978(c, m);
            }
            // A non-zero pointer at +0x74 leads through its +0x60 field to a chain of nodes, each
            // linked by its own +0x60 field and ended by a zero link.
            c.V0 = 0x1F800000u;
            c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
            c.V0 = memory.ReadU32((uint)(c.V0 + 0x74));
            if (c.V0 != 0)
            {
                c.V0 = memory.ReadU32((uint)(c.V0 + 0x60));
                if (c.V0 != 0)
                {
                    c.A0 = c.V0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        // For each node, the path node+0x8, then +0x14, then the word stored there
                        // gives a target record. The words at S1+0x10 and S1+0x14 are copied to
                        // that target's +0x10 and +0x14, and the path is walked again before the
                        // second copy.
                        c.V0 = memory.ReadU32((uint)(c.A0 + 0x8));
                        c.V0 = memory.ReadU32((uint)(c.V0 + 0x14));
                        c.V1 = memory.ReadU32((uint)c.V0);
                        c.V0 = memory.ReadU32((uint)(c.S1 + 0x10));
                        memory.WriteU32((uint)(c.V1 + 0x10), c.V0);
                        c.V0 = memory.ReadU32((uint)(c.A0 + 0x8));
                        c.V0 = memory.ReadU32((uint)(c.V0 + 0x14));
                        c.V1 = memory.ReadU32((uint)c.V0);
                        c.V0 = memory.ReadU32((uint)(c.S1 + 0x14));
                        memory.WriteU32((uint)(c.V1 + 0x14), c.V0);
                        // Moves to the next node through the +0x60 link; a zero link ends the
                        // walk.
                        c.A0 = memory.ReadU32((uint)(c.A0 + 0x60));
                    } while (c.A0 != 0);
                }
            }
            // Restores RA, S1 and S0 from SP+0x18/+0x14/+0x10 and pops 0x20 bytes without having
            // pushed them. So the method must be entered with a frame of that layout already on
            // the stack, and with S0 and S1 set to the two records used above.
            c.RA = memory.ReadU32((uint)(c.SP + 0x18));
            c.S1 = memory.ReadU32((uint)(c.SP + 0x14));
            c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
            c.SP = (uint)(c.SP + 0x20);
        }

        /// <summary>
        /// Decompiled from MIPS function at 0x800467E8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800467E8(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // Saves RA and S1-S3 here and S0 in either branch, and all five are restored before
            // returning.
            c.SP = (uint)(c.SP - 0x28);
            c.V0 = 0x1u;
            memory.WriteU32((uint)(c.SP + 0x20), c.RA);
            memory.WriteU32((uint)(c.SP + 0x1C), c.S3);
            memory.WriteU32((uint)(c.SP + 0x18), c.S2);
            memory.WriteU32((uint)(c.SP + 0x14), c.S1);
            // A0 selects the per-entry routine held in S3. A0 = 1 gives 0x80040000 - 0x4C6C =
            // 0x8003B394. Any other value gives 0x80040000 - 0x4D84 = 0x8003B27C, the address of
            // func_8003B27C, which other methods here also call with A2 = 1.
            if (c.A0 != c.V0)
            {
                memory.WriteU32((uint)(c.SP + 0x10), c.S0);
                c.V0 = 0x80040000u;
                c.S3 = (uint)(c.V0 - 0x4D84);
            }
            else
            {
                memory.WriteU32((uint)(c.SP + 0x10), c.S0);
                c.V0 = 0x80040000u;
                c.S3 = (uint)(c.V0 - 0x4C6C);
            }
            // The table header is the pointer at +0x7C of the shared record: its word at +0 is the
            // destination array and its halfword at +0x30 is the entry count. A count of zero
            // copies nothing.
            c.A0 = 0x1F800000u;
            c.A0 = memory.ReadU32((uint)(c.A0 + 0xA4));
            c.V0 = memory.ReadU32((uint)(c.A0 + 0x7C));
            c.V1 = memory.ReadU16((uint)(c.V0 + 0x30));
            c.S2 = memory.ReadU32((uint)(c.V0 + 0x00));
            if (c.V1 == 0)
            {
                c.S1 = 0;
            }
            else
            {
                c.S1 = 0;
                c.S0 = (uint)(c.S2 + 0x1C);
                while (true)
                {
                    // For index i from 0, the routine in S3 is called with A0 = the shared record
                    // pointer, A1 = i masked to 16 bits and A2 = 1. The loop reads V0 afterwards
                    // as the address of a 32-byte source entry.
                    Interrupts.Poll(c, m);
                    c.A1 = c.S1 & 0xFFFF;
                    c.A2 = 0x1;
                    c.RA = 0x80046850;
                    Dispatcher.Call(c, m, c.S3);
                    // Each source entry is copied into destination entry i at S2, with S0 kept at
                    // S2+0x1C so the writes at S0-0x18..S0 land on S2+0x4..S2+0x1C. Offset 0x10 is
                    // copied as a halfword only, so bytes 0x12-0x13 of each destination entry keep
                    // their old contents.
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x0));
                    c.A0 = 0x1F800000u;
                    c.A0 = memory.ReadU32((uint)(c.A0 + 0xA4));
                    memory.WriteU32((uint)(c.S2 + 0x0), c.V1);
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x4));
                    memory.WriteU32((uint)(c.S0 - 0x18), c.V1);
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x8));
                    memory.WriteU32((uint)(c.S0 - 0x14), c.V1);
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0xC));
                    memory.WriteU32((uint)(c.S0 - 0x10), c.V1);
                    c.V1 = memory.ReadU16((uint)(c.V0 + 0x10));
                    memory.WriteU16((uint)(c.S0 - 0xC), (ushort)c.V1);
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x14));
                    memory.WriteU32((uint)(c.S0 - 0x8), c.V1);
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x18));
                    memory.WriteU32((uint)(c.S0 - 0x4), c.V1);
                    c.V0 = memory.ReadU32((uint)(c.V0 + 0x1C));
                    c.S1 = c.S1 + 0x1;
                    memory.WriteU32((uint)(c.S0 + 0x0), c.V0);
                    // The header pointer and its count are re-read on every pass, while S2 keeps
                    // advancing through the array found at the start. With a count of 3, the loop
                    // runs for i = 0, 1, 2 and stops when i reaches 3.
                    c.V0 = memory.ReadU32((uint)(c.A0 + 0x7C));
                    c.S2 = c.S2 + 0x20;
                    c.V0 = memory.ReadU16((uint)(c.V0 + 0x30));
                    c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = c.S0 + 0x20;
                }
                c.S0 = (uint)(c.S0 + 0x20);
            }
            c.RA = memory.ReadU32((uint)(c.SP + 0x20));
            c.S3 = memory.ReadU32((uint)(c.SP + 0x1C));
            c.S2 = memory.ReadU32((uint)(c.SP + 0x18));
            c.S1 = memory.ReadU32((uint)(c.SP + 0x14));
            c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
            c.SP = (uint)(c.SP + 0x28);
        }

        /// <summary>
        /// Decompiled from MIPS function at 0x800468EC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800468EC(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A1 = 0x1F800000u;
            c.A1 = memory.ReadU32((uint)(c.A1 + 0xA4));
            c.SP = (uint)(c.SP - 0x30);
            memory.WriteU32((uint)(c.SP + 0x2C), c.RA);
            memory.WriteU32((uint)(c.SP + 0x28), c.S2);
            memory.WriteU32((uint)(c.SP + 0x24), c.S1);
            memory.WriteU32((uint)(c.SP + 0x20), c.S0);
            // Nothing is done when the flag word at +0x50 has either of bits 0x60 set, or when bit
            // 0x10000000 is clear; func_80046A9C sets and clears that bit.
            c.V1 = memory.ReadU32((uint)(c.A1 + 0x50));
            c.V0 = c.V1 & 0x60;
            if (c.V0 != 0)
            {
                c.V0 = 0x10000000u;
            }
            else
            {
                c.V0 = 0x10000000u;
                // S1 is the record at +0x88 of the shared record. Its +0 holds an object pointer,
                // +4 a halfword index, +8 the data passed to func_800A4880, and +0x10..+0x14 three
                // halfwords saved below.
                c.S1 = memory.ReadU32((uint)(c.A1 + 0x88));
                c.V0 = c.V1 & c.V0;
                if (c.V0 == 0)
                {
                    c.S2 = 0x20000;
                }
                else
                {
                    c.S2 = 0x20000;
                    c.V0 = memory.ReadU32((uint)(c.S1 + 0x00));
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x4C));
                    // Bit 0x20000 is set in the object's word at +0x4C before any further test, so
                    // the object is marked even when the update below is skipped.
                    c.V1 = c.V1 | c.S2;
                    memory.WriteU32((uint)(c.V0 + 0x4C), c.V1);
                    c.A0 = memory.ReadU32((uint)(c.S1 + 0x00));
                    c.V0 = memory.ReadU32((uint)(c.A0 + 0x80));
                    // The update needs a non-zero pointer at object+0x80. It is also skipped when
                    // bit 0x10 of object byte +0x34 is set and the word at 0x800F0000 - 0x1190 =
                    // 0x800EEE70 equals 2.
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU8((uint)(c.A0 + 0x34));
                        c.V0 = c.V0 & 0x10;
                        bool skipUpdate = false;
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x800F0000u;
                        }
                        else
                        {
                            c.V0 = 0x800F0000u;
                            c.V1 = memory.ReadU32((uint)(c.V0 - 0x1190));
                            c.V0 = 0x2;
                            skipUpdate = c.V1 == c.V0;
                        }
                        if (!skipUpdate)
                        {
                            // func_8003B27C is called with the object, the index from S1+4 and 1,
                            // and its result is kept in S0. func_800A4880 then fills three words
                            // at SP+0x10..+0x18 from that result and the data at S1+8.
                            c.A1 = memory.ReadU16((uint)(c.S1 + 0x4));
                            c.A2 = 0x1;
                            c.RA = 0x8004698C;
                            func_8003B27C(c, m);
                            c.S0 = c.V0;
                            c.A0 = c.S0;
                            c.A1 = (uint)(c.S1 + 0x8);
                            c.A2 = (uint)(c.SP + 0x10);
                            c.RA = 0x800469A0;
                            func_800A4880(c, m);
                            // The three words are offset by S0+0x14, +0x18 and +0x1C in turn. The
                            // sums go to func_800485EC in A0, A1 and A2 with A3 = 0; the stack
                            // copies are also updated but are not read again here.
                            c.A0 = memory.ReadU32((uint)(c.SP + 0x10));
                            c.V0 = memory.ReadU32((uint)(c.S0 + 0x14));
                            c.A1 = memory.ReadU32((uint)(c.SP + 0x14));
                            c.A0 = c.A0 + c.V0;
                            memory.WriteU32((uint)(c.SP + 0x10), c.A0);
                            c.V0 = memory.ReadU32((uint)(c.S0 + 0x18));
                            c.A2 = memory.ReadU32((uint)(c.SP + 0x18));
                            c.A1 = c.A1 + c.V0;
                            memory.WriteU32((uint)(c.SP + 0x14), c.A1);
                            c.V0 = memory.ReadU32((uint)(c.S0 + 0x1C));
                            c.A3 = 0;
                            c.A2 = c.A2 + c.V0;
                            memory.WriteU32((uint)(c.SP + 0x18), c.A2);
                            c.RA = 0x800469D8;
                            func_800485EC(c, m);
                            // The signed difference of halfwords +0x42 and +0x72 in the object's
                            // +0x80 record is added to +0x42 of the shared record's +0x80 record
                            // and masked to 12 bits. For example, 0x100 added to 0xF80 gives
                            // 0x1080 & 0xFFF = 0x080. Bit 0x20000 is then set in that record's
                            // word +0, and a zero difference skips all of this.
                            c.V0 = memory.ReadU32((uint)(c.S1 + 0x0));
                            c.V0 = memory.ReadU32((uint)(c.V0 + 0x80));
                            c.V1 = (uint)((short)memory.ReadU16((uint)(c.V0 + 0x42)));
                            c.V0 = (uint)((short)memory.ReadU16((uint)(c.V0 + 0x72)));
                            c.A1 = c.V1 - c.V0;
                            if (c.A1 != 0)
                            {
                                c.A0 = 0x1F800000u;
                                c.A0 = memory.ReadU32((uint)(c.A0 + 0xA4));
                                c.V1 = memory.ReadU32((uint)(c.A0 + 0x80));
                                c.V0 = memory.ReadU16((uint)(c.V1 + 0x42));
                                c.V0 = c.V0 + c.A1;
                                memory.WriteU16((uint)(c.V1 + 0x42), (ushort)c.V0);
                                c.V1 = memory.ReadU32((uint)(c.A0 + 0x80));
                                c.V0 = memory.ReadU16((uint)(c.V1 + 0x42));
                                c.V0 = c.V0 & 0xFFF;
                                memory.WriteU16((uint)(c.V1 + 0x42), (ushort)c.V0);
                                c.V1 = memory.ReadU32((uint)(c.A0 + 0x80));
                                c.V0 = memory.ReadU32((uint)(c.V1 + 0x00));
                                c.V0 = c.V0 | c.S2;
                                memory.WriteU32((uint)(c.V1 + 0x00), c.V0);
                            }
                            // The shared halfwords +0x24, +0x28 and +0x2C are saved into
                            // S1+0x10..+0x14; func_80046A9C uses these saved values as the base of
                            // its differences.
                            c.V1 = 0x1F800000u;
                            c.V1 = memory.ReadU32((uint)(c.V1 + 0xA4));
                            c.V0 = memory.ReadU16((uint)(c.V1 + 0x24));
                            memory.WriteU16((uint)(c.S1 + 0x10), (ushort)c.V0);
                            c.V0 = memory.ReadU16((uint)(c.V1 + 0x28));
                            memory.WriteU16((uint)(c.S1 + 0x12), (ushort)c.V0);
                            c.V0 = memory.ReadU16((uint)(c.V1 + 0x2C));
                            memory.WriteU16((uint)(c.S1 + 0x14), (ushort)c.V0);
                        }
                    }
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 0x2C));
            c.S2 = memory.ReadU32((uint)(c.SP + 0x28));
            c.S1 = memory.ReadU32((uint)(c.SP + 0x24));
            c.S0 = memory.ReadU32((uint)(c.SP + 0x20));
            c.SP = (uint)(c.SP + 0x30);
        }

        /// <summary>
        /// Decompiled from MIPS function at 0x80046A9C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046A9C(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A1 = 0x1F800000u;
            c.A1 = memory.ReadU32((uint)(c.A1 + 0xA4));
            c.SP = (uint)(c.SP - 0x48);
            memory.WriteU32((uint)(c.SP + 0x44), c.RA);
            memory.WriteU32((uint)(c.SP + 0x40), c.S2);
            memory.WriteU32((uint)(c.SP + 0x3C), c.S1);
            memory.WriteU32((uint)(c.SP + 0x38), c.S0);
            // Each call decides whether the +0x88 record (S0) follows the +0x80 record (S2) and
            // keeps flag bit 0x10000000 of +0x50 in step with that. Either of bits 0x60 skips
            // everything, leaving the flag and both records untouched.
            c.A2 = memory.ReadU32((uint)(c.A1 + 0x50));
            c.V0 = c.A2 & 0x60;
            if (c.V0 != 0)
            {
                c.V0 = 0x800D0000u;
            }
            else
            {
                c.V0 = 0x800D0000u;
                // Attaching needs S2+0x80 to hold exactly 0x800D0000 + 0x4FB4 = 0x800D4FB4 and bit
                // 0x100000 of the flag word to be clear. Otherwise, the branch at the end clears
                // S0+0 and bit 0x10000000.
                c.V0 = (uint)(c.V0 + 0x4FB4);
                c.S2 = memory.ReadU32((uint)(c.A1 + 0x80));
                c.S0 = memory.ReadU32((uint)(c.A1 + 0x88));
                c.V1 = memory.ReadU32((uint)(c.S2 + 0x80));
                bool attached = false;
                if (c.V1 != c.V0)
                {
                    c.A0 = (uint)(c.S2 + 0x80);
                }
                else
                {
                    c.A0 = (uint)(c.S2 + 0x80);
                    c.V0 = 0x100000;
                    c.V0 = c.A2 & c.V0;
                    if (c.V0 == 0)
                    {
                        attached = true;
                        // When S0 already names an object, bit 0x10000000 is cleared unless both
                        // the pointer (S0+0 against S2+0x88) and the index (S0+4 against S2+0x8C)
                        // match. The mask 0xEFFFFFFF is applied to the flag word read at entry,
                        // and a zero S0+0 leaves the bit as it was.
                        c.V1 = memory.ReadU32((uint)(c.S0 + 0x00));
                        if (c.V1 != 0)
                        {
                            c.V0 = memory.ReadU32((uint)(c.A0 + 0x08));
                            bool sameEntry = false;
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0xEFFF0000u;
                            }
                            else
                            {
                                c.V0 = 0xEFFF0000u;
                                c.V1 = memory.ReadU16((uint)(c.S0 + 0x04));
                                c.V0 = memory.ReadU16((uint)(c.A0 + 0x0C));
                                sameEntry = c.V1 == c.V0;
                                c.V0 = 0xEFFF0000u;
                            }
                            if (!sameEntry)
                            {
                                c.V0 |= 0xFFFF;
                                c.V0 = c.A2 & c.V0;
                                memory.WriteU32((uint)(c.A1 + 0x50), c.V0);
                            }
                        }
                        // S0 then takes S2's current object pointer and index, overwriting
                        // whatever it held.
                        c.V0 = memory.ReadU32((uint)(c.A0 + 0x08));
                        memory.WriteU32((uint)(c.S0 + 0x00), c.V0);
                        c.V0 = memory.ReadU16((uint)(c.A0 + 0x0C));
                        c.A0 = memory.ReadU32((uint)(c.S0 + 0x00));
                        memory.WriteU16((uint)(c.S0 + 0x04), (ushort)c.V0);
                        c.V0 = memory.ReadU32((uint)(c.A0 + 0x80));
                        // This is the same gate as in func_800468EC: a zero object+0x80, or object
                        // byte +0x34 bit 0x10 with the word at 0x800EEE70 equal to 2, skips the
                        // update. The flag bits below are still set in that case.
                        if (c.V0 != 0)
                        {
                            c.V0 = memory.ReadU8((uint)(c.A0 + 0x34));
                            c.V0 = c.V0 & 0x10;
                            bool skipUpdate = false;
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x800F0000u;
                            }
                            else
                            {
                                c.V0 = 0x800F0000u;
                                c.V1 = memory.ReadU32((uint)(c.V0 - 0x1190));
                                c.V0 = 0x2;
                                skipUpdate = c.V1 == c.V0;
                            }
                            if (!skipUpdate)
                            {
                                // func_8003B27C is called with the object, the index and 1, and
                                // its result goes to S1. func_800A45E8 fills a block at SP+0x10
                                // from S1, and that block is passed as A0 to func_800A4588 below.
                                c.A1 = memory.ReadU16((uint)(c.S0 + 0x4));
                                c.A2 = 0x1;
                                c.RA = 0x80046B90;
                                func_8003B27C(c, m);
                                c.S1 = c.V0;
                                c.A0 = c.S1;
                                c.A1 = (uint)(c.SP + 0x10);
                                c.RA = 0x80046BA0;
                                func_800A45E8(c, m);
                                c.A2 = 0x1F800000u;
                                c.A2 = memory.ReadU32((uint)(c.A2 + 0xA4));
                                // The flag bit is re-read after the possible clear above, so it is
                                // still set only if it was set before and the same object and
                                // index were kept. That case adds a movement to S0+8..+0xC, and
                                // the other case resets those halfwords.
                                c.V0 = memory.ReadU32((uint)(c.A2 + 0x50));
                                c.V1 = 0x10000000u;
                                c.V0 = c.V0 & c.V1;
                                if (c.V0 != 0)
                                {
                                    c.A0 = (uint)(c.SP + 0x10);
                                    // The movement runs only if any of S2's halfword +0xB8, words
                                    // +0xBC, +0xC0, +0xC4 or byte +0xA4 is non-zero. Each later
                                    // field is read only while every earlier one was zero.
                                    c.V0 = (uint)((short)memory.ReadU16((uint)(c.S2 + 0xB8)));
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = memory.ReadU32((uint)(c.S2 + 0xBC));
                                    }
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = memory.ReadU32((uint)(c.S2 + 0xC0));
                                    }
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = memory.ReadU32((uint)(c.S2 + 0xC4));
                                    }
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = memory.ReadU8((uint)(c.S2 + 0xA4));
                                    }
                                    if (c.V0 != 0)
                                    {
                                        c.A2 = 0x1F800000u;
                                        c.A2 = memory.ReadU32((uint)(c.A2 + 0xA4));
                                        // The change in shared halfwords +0x24/+0x28/+0x2C since
                                        // the snapshot at S0+0x10..+0x14 is stored at
                                        // SP+0x30..+0x34; for example, 0x0120 against 0x0100 gives
                                        // 0x0020. func_800A4588 gets A1 = A2 = SP+0x30, and its
                                        // output there is added into S0+8, +0xA and +0xC. The
                                        // snapshot is not refreshed in this branch.
                                        c.V1 = memory.ReadU16((uint)(c.S0 + 0x10));
                                        c.V0 = memory.ReadU16((uint)(c.A2 + 0x24));
                                        c.A0 = (uint)(c.SP + 0x10);
                                        c.V0 = c.V0 - c.V1;
                                        memory.WriteU16((uint)(c.SP + 0x30), (ushort)c.V0);
                                        c.V0 = memory.ReadU16((uint)(c.A2 + 0x28));
                                        c.V1 = memory.ReadU16((uint)(c.S0 + 0x12));
                                        c.A1 = (uint)(c.SP + 0x30);
                                        c.V0 = c.V0 - c.V1;
                                        memory.WriteU16((uint)(c.SP + 0x32), (ushort)c.V0);
                                        c.V0 = memory.ReadU16((uint)(c.A2 + 0x2C));
                                        c.V1 = memory.ReadU16((uint)(c.S0 + 0x14));
                                        c.A2 = c.A1;
                                        c.V0 = c.V0 - c.V1;
                                        memory.WriteU16((uint)(c.SP + 0x34), (ushort)c.V0);
                                        c.RA = 0x80046CC8;
                                        func_800A4588(c, m);
                                        c.V0 = memory.ReadU16((uint)(c.S0 + 0x8));
                                        c.V1 = memory.ReadU16((uint)(c.SP + 0x30));
                                        c.V0 = c.V0 + c.V1;
                                        memory.WriteU16((uint)(c.S0 + 0x8), (ushort)c.V0);
                                        c.V0 = memory.ReadU16((uint)(c.S0 + 0xA));
                                        c.V1 = memory.ReadU16((uint)(c.SP + 0x32));
                                        c.V0 = c.V0 + c.V1;
                                        memory.WriteU16((uint)(c.S0 + 0xA), (ushort)c.V0);
                                        c.V0 = memory.ReadU16((uint)(c.S0 + 0xC));
                                        c.V1 = memory.ReadU16((uint)(c.SP + 0x34));
                                        c.V0 = c.V0 + c.V1;
                                        memory.WriteU16((uint)(c.S0 + 0xC), (ushort)c.V0);
                                    }
                                }
                                else
                                {
                                    // For a new or changed object, the difference is taken against
                                    // the halfwords at S1+0x14, +0x18 and +0x1C, and func_800A4588
                                    // writes its output straight into S0+8. The current shared
                                    // halfwords then become S0's new snapshot.
                                    c.A0 = (uint)(c.SP + 0x10);
                                    c.V0 = memory.ReadU16((uint)(c.A2 + 0x24));
                                    c.V1 = memory.ReadU16((uint)(c.S1 + 0x14));
                                    c.V0 = c.V0 - c.V1;
                                    memory.WriteU16((uint)(c.SP + 0x30), (ushort)c.V0);
                                    c.V0 = memory.ReadU16((uint)(c.A2 + 0x28));
                                    c.V1 = memory.ReadU16((uint)(c.S1 + 0x18));
                                    c.A1 = (uint)(c.SP + 0x30);
                                    c.V0 = c.V0 - c.V1;
                                    memory.WriteU16((uint)(c.SP + 0x32), (ushort)c.V0);
                                    c.V0 = memory.ReadU16((uint)(c.A2 + 0x2C));
                                    c.V1 = memory.ReadU16((uint)(c.S1 + 0x1C));
                                    c.A2 = (uint)(c.S0 + 0x8);
                                    c.V0 = c.V0 - c.V1;
                                    memory.WriteU16((uint)(c.SP + 0x34), (ushort)c.V0);
                                    c.RA = 0x80046C00;
                                    func_800A4588(c, m);
                                    c.V1 = 0x1F800000u;
                                    c.V1 = memory.ReadU32((uint)(c.V1 + 0xA4));
                                    c.V0 = memory.ReadU16((uint)(c.V1 + 0x24));
                                    memory.WriteU16((uint)(c.S0 + 0x10), (ushort)c.V0);
                                    c.V0 = memory.ReadU16((uint)(c.V1 + 0x28));
                                    memory.WriteU16((uint)(c.S0 + 0x12), (ushort)c.V0);
                                    c.V0 = memory.ReadU16((uint)(c.V1 + 0x2C));
                                    memory.WriteU16((uint)(c.S0 + 0x14), (ushort)c.V0);
                                }
                            }
                        }
                        // While attached, bit 0x10000000 is set again after all of the above, and
                        // bit 0x20000 is set on the object now at S0+0, so func_800468EC's test on
                        // that bit passes.
                        c.A0 = 0x1F800000u;
                        c.A0 = memory.ReadU32((uint)(c.A0 + 0xA4));
                        c.V0 = memory.ReadU32((uint)(c.A0 + 0x50));
                        c.V1 = 0x10000000u;
                        c.V0 = c.V0 | c.V1;
                        memory.WriteU32((uint)(c.A0 + 0x50), c.V0);
                        c.A0 = memory.ReadU32((uint)(c.S0 + 0x00));
                        c.V0 = memory.ReadU32((uint)(c.A0 + 0x4C));
                        c.V1 = 0x20000;
                        c.V0 = c.V0 | c.V1;
                        memory.WriteU32((uint)(c.A0 + 0x4C), c.V0);
                    }
                }
                // When not attached, S0+0 is zeroed and bit 0x10000000 cleared, so any later
                // attachment takes the reset path above.
                if (!attached)
                {
                    c.V0 = 0x1F800000u;
                    c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
                    c.A0 = 0xEFFF0000u;
                    memory.WriteU32((uint)(c.S0 + 0x00), (uint)0);
                    c.V1 = memory.ReadU32((uint)(c.V0 + 0x50));
                    c.A0 = c.A0 | 0xFFFF;
                    c.V1 = c.V1 & c.A0;
                    memory.WriteU32((uint)(c.V0 + 0x50), c.V1);
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 0x44));
            c.S2 = memory.ReadU32((uint)(c.SP + 0x40));
            c.S1 = memory.ReadU32((uint)(c.SP + 0x3C));
            c.S0 = memory.ReadU32((uint)(c.SP + 0x38));
            c.SP = (uint)(c.SP + 0x48);
        }

        /// <summary>
        /// Decompiled from MIPS function at 0x80046D74.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046D74(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A2 = 0x1F800000u;
            c.A2 = memory.ReadU32((uint)(c.A2 + 0xA4));
            // Sets the current index byte at +0x5C to A0 when moving to an entry of higher rank,
            // or to any entry of equal or lower rank when A1 is 1. Nothing happens when the
            // pointer at +0x78 of the record at +0x8 is zero, or when A0 already equals the signed
            // current index.
            c.V0 = memory.ReadU32((uint)(c.A2 + 0x08));
            c.V1 = memory.ReadU32((uint)(c.V0 + 0x78));
            if (c.V1 == 0)
            {
                c.A3 = c.A0;
                return;
            }
            c.A3 = c.A0;
            c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A2 + 0x5C)));
            if (c.A3 == c.V0)
            {
                c.V0 = c.V0 << 3;
                return;
            }
            c.V0 = c.V0 << 3;
            // Entries are 8 bytes in the table at +0xC of the +0x78 record, so index i sits at
            // table + i*8, and byte +6 is the rank, compared unsigned. For example, current 2 with
            // rank 3 and A0 = 5 with rank 4 passes; with rank 3 for both, it passes only when A1 =
            // 1.
            c.A0 = memory.ReadU32((uint)(c.V1 + 0x0C));
            c.V1 = c.A3 << 3;
            c.V0 = c.V0 + c.A0;
            c.A0 = c.V1 + c.A0;
            c.V0 = memory.ReadU8((uint)(c.V0 + 0x06));
            c.V1 = memory.ReadU8((uint)(c.A0 + 0x06));
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = 0x1u;
            }
            else
            {
                c.V0 = 0x1u;
                if (c.A1 != c.V0) return;
            }
            // A target whose signed byte +5 is -1 is never selected.
            c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A0 + 0x05)));
            c.A0 = 0xFFFFFFFF;
            if (c.V0 == c.A0)
            {
                c.V1 = 0x1u;
                return;
            }
            c.V1 = 0x1u;
            // On a switch, +0x5D is set to 1 and the bytes +0x64..+0x67 are all set to 0xFF. This
            // empties the history that func_80046E14 pushes to and func_80046F04 pops from.
            memory.WriteU8((uint)(c.A2 + 0x5C), (byte)c.A3);
            c.V0 = 0x1F800000u;
            c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
            memory.WriteU8((uint)(c.V0 + 0x5D), (byte)c.V1);
            c.V0 = 0x1F800000u;
            c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
            memory.WriteU32((uint)(c.V0 + 0x64), c.A0);
        }

        /// <summary>
        /// Decompiled from MIPS function at 0x80046E14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046E14(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A2 = 0x1F800000u;
            c.A2 = memory.ReadU32((uint)(c.A2 + 0xA4));
            // Works like func_80046D74 but with the rank test reversed and with a history. A
            // target ranked the same as or higher than the current entry is taken freely, while a
            // lower one needs A1 = 1.
            c.V0 = memory.ReadU32((uint)(c.A2 + 0x08));
            c.V1 = memory.ReadU32((uint)(c.V0 + 0x78));
            if (c.V1 == 0)
            {
                c.A3 = c.A0;
                return;
            }
            c.A3 = c.A0;
            c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A2 + 0x5C)));
            if (c.A3 == c.V0)
            {
                c.V0 = c.V0 << 3;
                return;
            }
            c.V0 = c.V0 << 3;
            c.A0 = memory.ReadU32((uint)(c.V1 + 0x0C));
            c.V1 = c.A3 << 3;
            c.V0 = c.V0 + c.A0;
            c.A0 = c.V1 + c.A0;
            // Here V1 is the current rank and V0 the target's. So current rank 4 and target rank 4
            // pass without A1, unlike func_80046D74, where an equal rank needs A1 = 1.
            c.V1 = memory.ReadU8((uint)(c.V0 + 0x06));
            c.V0 = memory.ReadU8((uint)(c.A0 + 0x06));
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 0x1u;
            }
            else
            {
                c.V0 = 0x1u;
                if (c.A1 != c.V0) return;
            }
            // A target with signed byte +5 equal to -1, or one already among the four history
            // bytes +0x64..+0x67 (compared signed), leaves everything unchanged.
            c.V1 = (uint)((sbyte)memory.ReadU8((uint)(c.A0 + 0x05)));
            c.V0 = 0xFFFFFFFF;
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A2 + 0x64)));
                if (c.V0 != c.A3)
                {
                    c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A2 + 0x65)));
                    if (c.V0 != c.A3)
                    {
                        c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A2 + 0x66)));
                        if (c.V0 != c.A3)
                        {
                            c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.A2 + 0x67)));
                            if (c.V0 != c.A3)
                            {
                                // Pushes the old current index. Shifting the word at +0x64 left by
                                // 8 moves each byte one place toward +0x67 and drops the byte
                                // there, on the little-endian layout that func_80046F04's pop also
                                // relies on; the freed byte +0x64 then takes the old index. For
                                // example, history 3,7,FF,FF with current 1 and target 4 becomes
                                // 1,3,7,FF with current 4.
                                c.V0 = memory.ReadU32((uint)(c.A2 + 0x64));
                                c.V1 = memory.ReadU8((uint)(c.A2 + 0x5C));
                                c.V0 = c.V0 << 8;
                                memory.WriteU32((uint)(c.A2 + 0x64), c.V0);
                                memory.WriteU8((uint)(c.A2 + 0x64), (byte)c.V1);
                                c.V0 = 0x1F800000u;
                                c.V0 = memory.ReadU32((uint)(c.V0 + 0xA4));
                                // As in func_80046D74, a change also sets +0x5D to 1.
                                memory.WriteU8((uint)(c.V0 + 0x5C), (byte)c.A3);
                                c.V1 = 0x1F800000u;
                                c.V1 = memory.ReadU32((uint)(c.V1 + 0xA4));
                                c.V0 = 0x1u;
                                memory.WriteU8((uint)(c.V1 + 0x5D), (byte)c.V0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decompiled from MIPS function at 0x80046F04.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80046F04(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V1 = 0x1F800000u;
            c.V1 = memory.ReadU32((uint)(c.V1 + 0xA4));
            // Pops the newest history byte at +0x64 back into the current index at +0x5C, under
            // the same non-zero +0x78 condition as the push. An empty history, where +0x64 reads
            // as -1, is left alone.
            c.V0 = memory.ReadU32((uint)(c.V1 + 0x08));
            c.V0 = memory.ReadU32((uint)(c.V0 + 0x78));
            if (c.V0 == 0)
            {
                c.A2 = 0xFFFFFFFF;
                return;
            }
            c.A2 = 0xFFFFFFFF;
            c.A1 = (uint)((sbyte)memory.ReadU8((uint)(c.V1 + 0x64)));
            c.A0 = memory.ReadU8((uint)(c.V1 + 0x64));
            if (c.A1 == c.A2) return;
            c.V0 = (uint)((sbyte)memory.ReadU8((uint)(c.V1 + 0x5C)));
            // +0x5C and the +0x5D flag are written only when the popped index differs from the
            // current one; the pop itself happens in both cases.
            if (c.V0 == c.A1)
            {
                c.V0 = 0x1u;
            }
            else
            {
                c.V0 = 0x1u;
                memory.WriteU8((uint)(c.V1 + 0x5C), (byte)c.A0);
                c.V1 = 0x1F800000u;
                c.V1 = memory.ReadU32((uint)(c.V1 + 0xA4));
                memory.WriteU8((uint)(c.V1 + 0x5D), (byte)c.V0);
                c.V1 = 0x1F800000u;
                c.V1 = memory.ReadU32((uint)(c.V1 + 0xA4));
            }
            // The arithmetic shift right by 8 moves bytes +0x65..+0x67 down one place, and the
            // 0xFF stored at +0x67 marks the freed slot empty. So 1,3,7,FF becomes 3,7,FF,FF, and
            // the current index becomes 1.
            c.V0 = memory.ReadU32((uint)(c.V1 + 0x64));
            c.V0 = (uint)((int)c.V0 >> 8);
            memory.WriteU32((uint)(c.V1 + 0x64), c.V0);
            memory.WriteU8((uint)(c.V1 + 0x67), (byte)c.A2);
        }
    }
}
