/*
 * Game routines that work on a shared register context c and a memory image. Arguments and results
 * pass through c.A0–c.A3 and c.V0, and each routine lowers c.SP to save the registers it
 * overwrites, restoring them on exit. One routine claims the first free 68-byte slot of an array
 * and fills it from a type table and a three-word argument. Another walks a circular node list,
 * builds up to 50 keyed 16-byte records, then orders pointers to them by key. The rest pick a
 * halfword or an id by index and pass it on; the small entry functions at the end close the
 * 24-byte frame that func_80082F20 opens.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Finds the first slot in an array of 68-byte records whose halfword flag at offset 0 has
        /// bit 0 clear, marks it used and initialises it, so at most one slot is claimed per call.
        /// c.A0 must point to three readable words. If the slot count is zero or every slot already
        /// has bit 0 set, nothing is written.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082850(CpuContext c, IMemory memory)
        {
            // The cast means memory must be a PSMemory instance; any other IMemory implementation
            // makes this line throw InvalidCastException.
            PSMemory m = (PSMemory)memory;

            // The slot count (halfword at +342) and the array base (word at +400) live in the
            // record reached by following the word at GP+1384, then its word at +1328, then that
            // record's word at +144.
            c.V0 = m.ReadU32(c.GP + 1384);
            // Opens a 32-byte frame and saves RA, S1 and S0, since this routine overwrites S0 and
            // S1 and calls other routines.
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.RA);
            m.WriteU32(c.SP + 20, c.S1);
            m.WriteU32(c.SP + 16, c.S0);
            c.V0 = m.ReadU32(c.V0 + 1328);
            c.A3 = m.ReadU32(c.V0 + 144);
            c.V0 = m.ReadU16(c.A3 + 342);
            if (c.V0 != 0)
            {
                c.A2 = m.ReadU32(c.A3 + 400);
                c.A1 = 0;
                if (c.V0 != 0)
                {
                    // S1 holds the constant 1 for the type test below. T0 is the base of a table
                    // of 20-byte entries indexed by a slot's type word, and T1 is T0 + 40, the
                    // start of entry 2.
                    c.S1 = 1;
                    c.V0 = 0x800E0000;
                    c.T0 = c.V0 - 0x1F28;
                    c.T1 = c.T0 + 0x28;
                    // S0 is the slot base plus 28, so S0-24 is slot offset +4, S0-20 is +8, S0-16
                    // is +12 and S0+36 is +64; it advances by 68 in step with A2.
                    c.S0 = c.A2 + 0x1C;
                    do
                    {
                        Poll(c, memory);
                        c.V1 = m.ReadU16(c.A2 + 0);
                        c.V0 = c.V1 & 0x1;
                        // A clear bit 0 marks a free slot; the bit is set right away, before any
                        // other field of the slot is filled.
                        if (c.V0 == 0)
                        {
                            c.V0 = c.V1 | 0x1;
                            m.WriteU16(c.A2 + 0, (ushort)c.V0);
                            // The table offset is type*20, built as ((type<<2)+type)<<2; for type
                            // 2 that is 40. The halfword at entry+6 goes to slot +8, and the
                            // halfword at entry+2, shifted left 16, goes to +12.
                            c.V1 = m.ReadU32(c.S0 - 24);
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T0;
                            c.V0 = m.ReadU16(c.V0 + 6);
                            m.WriteU32(c.S0 - 20, c.V0);
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T0;
                            c.V0 = m.ReadU16(c.V0 + 2);
                            // Words +32, +36, +40, +44 and halfword +48 are zeroed so that nothing
                            // from a previous use of the slot survives.
                            m.WriteU32(c.S0 + 4, 0);
                            m.WriteU32(c.S0 + 8, 0);
                            m.WriteU32(c.S0 + 12, 0);
                            m.WriteU32(c.S0 + 16, 0);
                            m.WriteU16(c.S0 + 20, 0);
                            c.V0 = c.V0 << 16;
                            m.WriteU32(c.S0 - 16, c.V0);
                            // The three words at c.A0 are copied into +52, +56 and +60. This must
                            // happen before the bit-2 block, which reuses A0 as a pointer.
                            c.V0 = m.ReadU32(c.A0 + 0);
                            m.WriteU32(c.S0 + 24, c.V0);
                            c.V0 = m.ReadU32(c.A0 + 4);
                            m.WriteU32(c.S0 + 28, c.V0);
                            c.V0 = m.ReadU32(c.A0 + 8);
                            m.WriteU32(c.S0 + 32, c.V0);
                            c.V0 = m.ReadU16(c.A2 + 0);
                            c.V0 = c.V0 & 0x4;
                            // When flag bit 2 is set, the word at slot +64 points to another
                            // record. Bit 3 of that record's word +4 is cleared (mask 0xFFFFFFF7),
                            // its halfwords +8 and +10 become 0xFF and 2, and slot halfword +2
                            // becomes 0xFF00.
                            if (c.V0 != 0)
                            {
                                c.V1 = 0xFFFFFFF7;
                                c.A0 = m.ReadU32(c.S0 + 36);
                                c.V0 = m.ReadU32(c.A0 + 4);
                                c.V0 = c.V0 & c.V1;
                                m.WriteU32(c.A0 + 4, c.V0);
                                c.V1 = m.ReadU32(c.S0 + 36);
                                c.V0 = 0xFF;
                                m.WriteU16(c.V1 + 8, (ushort)c.V0);
                                c.V1 = m.ReadU32(c.S0 + 36);
                                c.V0 = 0xFF00;
                                m.WriteU16(c.S0 - 26, (ushort)c.V0);
                                c.V0 = 0x2;
                                m.WriteU16(c.V1 + 10, (ushort)c.V0);
                            }
                            // Dispatch on the type word at +4. Type 1 resets halfwords +16, +18,
                            // +20 and +24, type 2 calls func_8002EB88, and any other type returns
                            // right after the common set-up.
                            c.V1 = m.ReadU32(c.S0 - 24);
                            if (c.V1 == c.S1)
                            {
                                c.V0 = 0x2;
                            }
                            else
                            {
                                c.V0 = 0x2;
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = 0x1;
                                    goto L0;
                                }
                                c.A0 = 0x1;
                                goto L1;
                            }
                            m.WriteU16(c.S0 - 12, (ushort)0);
                            m.WriteU16(c.S0 - 10, (ushort)0);
                            m.WriteU16(c.S0 - 8, (ushort)0);
                            m.WriteU16(c.S0 - 4, (ushort)0);
                            // Only the low 6 bits of the value func_800A43B8 returns in V0 are
                            // kept, and 32 is subtracted, giving -32..31. For example 45 stays 45
                            // after the mask and becomes 13, which is stored as halfword +26.
                            c.RA = 0x800829B4;
                            func_800A43B8(c, memory);
                            c.V0 = c.V0 & 0x3F;
                            c.V0 = c.V0 - 0x20;
                            m.WriteU16(c.S0 - 2, (ushort)c.V0);
                            m.WriteU16(c.S0 - 0, (ushort)0);
                            goto L1;
L0:
                            c.A2 = m.ReadU16(c.T1 + 6);
                            c.A1 = c.A0;
                            c.RA = 0x800829D4;
                            func_8002EB88(c, memory);
                            m.WriteU32(c.GP + 1944, c.S1);
                            goto L1;
                        }
                        // Moves to the next slot. The count is re-read on every pass and compared
                        // as a signed value; with 4 slots, indexes 0..3 are checked, and slot 3
                        // starts at base+204.
                        c.A1 = c.A1 + 1;
                        c.S0 = c.S0 + 68;
                        c.V0 = m.ReadU16(c.A3 + 342);
                        c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A2 = c.A2 + 68;
                    } while (true);
                    c.A2 = c.A2 + 68;
                }
            }
L1:
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP += 32;
            return;
        }
        /// <summary>
        /// Rebuilds, from scratch, a table of up to 50 16-byte records, one per qualifying node of
        /// a circular list; the count at S4+468 and the halfword counter at S4+474 are reset first.
        /// Each record holds a sort key (+0), flag bits (+4), three derived halfwords (+6, +8, +10)
        /// and the node pointer (+12). Afterwards, pointers to the records are written at S4+1276
        /// and ordered by key, largest first.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082A10(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;

            c.V1 = 0x1F800000;
            c.V1 = m.ReadU32(c.V1 + 164);
            // Opens a 160-byte frame and saves RA, FP and S0–S7, all of which are reused during
            // the node walk.
            c.SP -= 160;
            m.WriteU32(c.SP + 156, c.RA);
            m.WriteU32(c.SP + 152, c.FP);
            m.WriteU32(c.SP + 148, c.S7);
            m.WriteU32(c.SP + 144, c.S6);
            m.WriteU32(c.SP + 140, c.S5);
            m.WriteU32(c.SP + 136, c.S4);
            m.WriteU32(c.SP + 132, c.S3);
            m.WriteU32(c.SP + 128, c.S2);
            m.WriteU32(c.SP + 124, c.S1);
            m.WriteU32(c.SP + 120, c.S0);
            c.S4 = m.ReadU32(c.V1 + 144);
            c.T2 = 0x00010000;
            m.WriteU32(c.S4 + 468, 0);
            m.WriteU16(c.S4 + 472, (ushort)0);
            m.WriteU16(c.S4 + 474, (ushort)0);
            // The reference point is kept on the stack: the first component comes from V1+36
            // (SP+16), the second from S4+304 (SP+20) and the third from V1+44 (SP+24).
            c.V0 = m.ReadU32(c.V1 + 36);
            c.T2 = c.T2 | 0x5F90;
            // SP+112 holds 0x15F90 (90000) and SP+116 holds 0xF4240 (1000000), the two inner
            // limits that the squared distance is compared against.
            m.WriteU32(c.SP + 112, c.T2);
            c.T2 = 0x000F0000;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = m.ReadU32(c.S4 + 304);
            c.T2 = c.T2 | 0x4240;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = m.ReadU32(c.V1 + 44);
            // S3 walks the key field of each record, starting at S4+476, and S0 walks the flag
            // field, S0 = S3 + 4.
            c.S3 = c.S4 + 476;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = m.ReadU32(c.GP + 1384);
            c.V1 = 0x800E0000;
            m.WriteU32(c.SP + 116, c.T2);
            // The table entry is base + index*48, built as ((i<<1)+i)<<4; index 2 gives 96 bytes
            // in. Bit 1 of the entry's first word goes to S7, and its word +24 becomes FP, the
            // outer distance limit.
            c.A0 = m.ReadU32(c.V0 + 12);
            c.V1 = c.V1 - 0xCFC;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = m.ReadU32(c.V0 + 0);
            c.FP = m.ReadU32(c.V0 + 24);
            c.S7 = c.V1 >> 1;
            c.S7 = c.S7 & 0x1;
            c.A0 = c.FP;
            c.RA = 0x80082AC0;
            // S6 receives func_8009B1AC(FP) and later serves as the divisor for every record's +8
            // field.
            func_8009B1AC(c, memory);
            c.A0 = 0x1F800000;
            c.A0 = m.ReadU32(c.A0 + 164);
            c.S6 = c.V0;
            c.A0 = c.A0 + 16;
            c.A1 = c.SP + 80;
            c.RA = 0x80082AD8;
            // func_800A45E8 fills a block at SP+80 from the record at (word at 0x1F800000+164)+16;
            // that block is passed to func_800A65F8 for each node.
            func_800A45E8(c, memory);
            // The list head sits at a fixed address, and nodes are chained through their word at
            // +4. The walk ends when it returns to the head, so an empty list skips the loop
            // entirely.
            c.V0 = 0x800F0000;
            c.S1 = c.V0 - 0x177C;
            c.S1 = m.ReadU32(c.S1 + 4);
            c.V0 = c.V0 - 0x177C;
            if (c.S1 != c.V0)
            {
                c.S5 = c.SP + 48;
                c.S0 = c.S4 + 480;
                do
                {
                    Poll(c, memory);
                    c.V0 = m.ReadU8(c.S1 + 52);
                    c.V0 = c.V0 & 0x8;
                    // A node is used only if bit 3 of its flag byte +52 is set and its signed byte
                    // +54 is zero or positive.
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 54);
                        if ((int)c.V0 >= 0)
                        {
                            // The offsets are dx = node+36 - ref, dy = (node+40 minus the signed
                            // halfword +88 of the object at node+8) - ref, and dz = node+44 - ref.
                            // Only the low 32 bits (LO) of each square are kept, so S2 =
                            // dx²+dy²+dz² wraps for very large offsets.
                            c.V0 = m.ReadU32(c.S1 + 36);
                            c.A1 = m.ReadU32(c.SP + 16);
                            c.A1 = c.V0 - c.A1;
                            {
                                long mulResult = (long)(int)c.A1 * (long)(int)c.A1;
                                c.LO = (uint)mulResult;
                                c.HI = (uint)(mulResult >> 32);
                            }
                            m.WriteU32(c.SP + 32, c.V0);
                            c.V0 = m.ReadU32(c.S1 + 8);
                            c.V1 = m.ReadU32(c.SP + 20);
                            c.A0 = (uint)(short)m.ReadU16(c.V0 + 88);
                            c.V0 = m.ReadU32(c.S1 + 40);
                            c.A3 = c.LO;
                            c.V0 = c.V0 - c.A0;
                            c.V1 = c.V0 - c.V1;
                            {
                                long mulResult = (long)(int)c.V1 * (long)(int)c.V1;
                                c.LO = (uint)mulResult;
                                c.HI = (uint)(mulResult >> 32);
                            }
                            m.WriteU32(c.SP + 36, c.V0);
                            c.A0 = m.ReadU32(c.S1 + 44);
                            c.V0 = m.ReadU32(c.SP + 24);
                            c.A2 = c.LO;
                            c.V0 = c.A0 - c.V0;
                            {
                                long mulResult = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)mulResult;
                                c.HI = (uint)(mulResult >> 32);
                            }
                            // The raw node components go to SP+32..+40 and the offsets to
                            // SP+48..+56; the offset vector at SP+48 is transformed in place
                            // further down.
                            m.WriteU32(c.SP + 48, c.A1);
                            m.WriteU32(c.SP + 52, c.V1);
                            m.WriteU32(c.SP + 40, c.A0);
                            m.WriteU32(c.SP + 56, c.V0);
                            // The key is zeroed before the range test. A node with S2 >= FP only
                            // writes flag 0 into the current slot and does not advance the count,
                            // so the next node reuses that slot.
                            m.WriteU32(c.S3 + 0, 0);
                            c.V0 = c.A3 + c.A2;
                            c.T0 = c.LO;
                            c.S2 = c.V0 + c.T0;
                            c.V0 = (int)c.S2 < (int)c.FP ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                m.WriteU16(c.S0 + 0, (ushort)0);
                            }
                            else
                            {
                                // Flag levels: 1 when S2 < FP; 5 when also S2 < 1000000; 7 when
                                // also S2 < 90000, node+40 exceeds the reference, and the adjusted
                                // second component is below word +40 of the 0x1F800000+164 record.
                                // Example: dx=300, dy=400, dz=0 gives S2=250000, which is level 5.
                                // Only level 7 increments S4+474.
                                m.WriteU16(c.S0 + 0, (ushort)0);
                                c.V0 = 0x1;
                                m.WriteU16(c.S0 + 0, (ushort)c.V0);
                                c.T2 = m.ReadU32(c.SP + 116);
                                c.V0 = (int)c.S2 < (int)c.T2 ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0x5;
                                }
                                else
                                {
                                    c.V0 = 0x5;
                                    m.WriteU16(c.S0 + 0, (ushort)c.V0);
                                    c.T2 = m.ReadU32(c.SP + 112);
                                    c.V0 = (int)c.S2 < (int)c.T2 ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = m.ReadU32(c.S1 + 40);
                                        c.V0 = m.ReadU32(c.SP + 20);
                                        c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = m.ReadU32(c.S1 + 8);
                                            c.V1 = 0x1F800000;
                                            c.V1 = m.ReadU32(c.V1 + 164);
                                            c.V0 = (uint)(short)m.ReadU16(c.V0 + 88);
                                            c.V1 = m.ReadU32(c.V1 + 40);
                                            c.V0 = c.A0 - c.V0;
                                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = 0x7;
                                            }
                                            else
                                            {
                                                c.V0 = 0x7;
                                                m.WriteU16(c.S0 + 0, (ushort)c.V0);
                                                c.V0 = m.ReadU16(c.S4 + 474);
                                                c.V0 = c.V0 + 1;
                                                m.WriteU16(c.S4 + 474, (ushort)c.V0);
                                            }
                                        }
                                    }
                                }
                                // The sum dx*short(node+20) + dz*short(node+32) is computed, and a
                                // negative result sets flag 0x10.
                                c.V1 = (uint)(short)m.ReadU16(c.S1 + 20);
                                c.V0 = m.ReadU32(c.SP + 48);
                                {
                                    long mulResult = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)mulResult;
                                    c.HI = (uint)(mulResult >> 32);
                                }
                                c.V1 = (uint)(short)m.ReadU16(c.S1 + 32);
                                c.A0 = c.LO;
                                c.V0 = m.ReadU32(c.SP + 56);
                                {
                                    long mulResult = (long)(int)c.V0 * (long)(int)c.V1;
                                    c.LO = (uint)mulResult;
                                    c.HI = (uint)(mulResult >> 32);
                                }
                                c.V1 = c.LO;
                                c.V0 = c.A0 + c.V1;
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = m.ReadU16(c.S0 + 0);
                                    c.V0 = c.V0 | 0x10;
                                    m.WriteU16(c.S0 + 0, (ushort)c.V0);
                                }
                                // Bit 1 of node byte +52 adds flag 0x20; both branches also load
                                // A0 with the block at SP+80 for the next call.
                                c.V0 = m.ReadU8(c.S1 + 52);
                                c.V0 = c.V0 & 0x2;
                                if (c.V0 == 0)
                                {
                                    c.A0 = c.SP + 80;
                                }
                                else
                                {
                                    c.A0 = c.SP + 80;
                                    c.V0 = m.ReadU16(c.S0 + 0);
                                    c.V0 = c.V0 | 0x20;
                                    m.WriteU16(c.S0 + 0, (ushort)c.V0);
                                }
                                // func_800A65F8 receives SP+80, plus the offset vector at SP+48 as
                                // both its second and third argument, so the vector is replaced by
                                // the result. Flag 0x8 is then set when the result's third
                                // component is negative.
                                c.A1 = c.S5;
                                c.A2 = c.S5;
                                c.RA = 0x80082C94;
                                func_800A65F8(c, memory);
                                c.V0 = m.ReadU32(c.SP + 56);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = m.ReadU16(c.S0 + 0);
                                    c.V0 = c.V0 | 0x8;
                                    m.WriteU16(c.S0 + 0, (ushort)c.V0);
                                }
                                // func_800A4B9C reads the transformed vector and writes words at
                                // SP+64 and SP+72, which later become the two arguments of
                                // func_800A8B00.
                                c.A0 = c.S5;
                                c.A1 = c.SP + 64;
                                c.RA = 0x80082CC0;
                                func_800A4B9C(c, memory);
                                // func_8009B1AC(S2) is stored at record +6 and, masked to 16 bits,
                                // shifted left 12 and divided by S6, at +8. For example, 2048<<12
                                // = 8388608, divided by 4096, gives 2048.
                                c.A0 = c.S2;
                                c.RA = 0x80082CC8;
                                func_8009B1AC(c, memory);
                                m.WriteU16(c.S0 + 2, (ushort)c.V0);
                                // The signed divide runs only when S6 is non-zero, otherwise LO is
                                // left unchanged. The 0x80000000 / -1 case is set by hand because
                                // C# integer division throws OverflowException on it.
                                if (c.S6 != 0)
                                {
                                    c.V0 = c.V0 & 0xFFFF;
                                    c.V0 = c.V0 << 12;
                                    if (c.V0 == 0x80000000 && c.S6 == 0xFFFFFFFF)
                                    {
                                        c.LO = 0x80000000;
                                        c.HI = 0x00000000;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V0 / (int)c.S6);
                                        c.HI = (uint)((int)c.V0 % (int)c.S6);
                                    }
                                }
                                c.V0 = c.LO;
                                m.WriteU16(c.S0 + 4, (ushort)c.V0);
                                c.A0 = m.ReadU32(c.SP + 64);
                                c.A1 = m.ReadU32(c.SP + 72);
                                c.RA = 0x80082CF4;
                                // The value func_800A8B00 returns is stored at +10, and the node
                                // pointer is stored at +12.
                                func_800A8B00(c, memory);
                                c.V1 = m.ReadU16(c.S0 + 4);
                                m.WriteU16(c.S0 + 6, (ushort)c.V0);
                                // The sort key starts as 4096 minus the unsigned halfword at +8.
                                // When S7 is 1, it also gains half the absolute value of the word
                                // at SP+64: (x ^ (x>>31)) - (x>>31) is |x|, so -300 gives 300 and
                                // adds 150.
                                c.V0 = 0x1000;
                                m.WriteU32(c.S0 + 8, c.S1);
                                c.A0 = c.V0 - c.V1;
                                c.V0 = 0x1;
                                if (c.S7 != c.V0)
                                {
                                    m.WriteU32(c.S3 + 0, c.A0);
                                }
                                else
                                {
                                    m.WriteU32(c.S3 + 0, c.A0);
                                    c.V0 = m.ReadU32(c.SP + 64);
                                    c.V1 = (uint)((int)c.V0 >> 31);
                                    c.V0 = c.V0 ^ c.V1;
                                    c.V0 = c.V0 - c.V1;
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    c.V0 = c.A0 + c.V0;
                                    m.WriteU32(c.S3 + 0, c.V0);
                                }
                                // Only when flags 0x10 and 0x20 are both set does the key gain
                                // 400, plus the four byte values of (node+8 pointer + 0x80). A
                                // pointer of 0x80123456 gives 0x801234D6, so 0xD6+0x34+0x12+0x80 =
                                // 412. A further 400 is added when flag bit 0x2 is set, which of
                                // the levels only 7 has.
                                c.V0 = m.ReadU16(c.S0 + 0);
                                c.V1 = 0x30;
                                c.V0 = c.V0 & 0x30;
                                if (c.V0 == c.V1)
                                {
                                    c.A0 = m.ReadU32(c.S3 + 0);
                                    c.A0 = c.A0 + 0x190;
                                    m.WriteU32(c.S3 + 0, c.A0);
                                    c.V1 = m.ReadU32(c.S1 + 8);
                                    c.V1 = c.V1 + 0x80;
                                    c.V0 = c.V1 & 0xFF;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = c.V1 >> 8;
                                    c.V0 = c.V0 & 0xFF;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = c.V1 >> 16;
                                    c.V0 = c.V0 & 0xFF;
                                    c.A0 = c.A0 + c.V0;
                                    c.V1 = c.V1 >> 24;
                                    c.A0 = c.A0 + c.V1;
                                    m.WriteU32(c.S3 + 0, c.A0);
                                    c.V0 = m.ReadU16(c.S0 + 0);
                                    c.V0 = c.V0 & 0x2;
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = c.A0 + 0x190;
                                    }
                                    else
                                    {
                                        c.V0 = c.A0 + 0x190;
                                        m.WriteU32(c.S3 + 0, c.V0);
                                    }
                                }
                                // Advances to the next record and stores the count each time; the
                                // walk stops once 50 (0x32) records exist, even if more nodes
                                // remain.
                                c.S0 = c.S0 + 16;
                                c.S3 = c.S3 + 16;
                                c.V1 = m.ReadU32(c.S4 + 468);
                                c.V0 = 0x32;
                                c.V1 = c.V1 + 1;
                                if (c.V1 == c.V0)
                                {
                                    m.WriteU32(c.S4 + 468, c.V1);
                                    break;
                                }
                                m.WriteU32(c.S4 + 468, c.V1);
                            }
                        }
                    }
                    c.S1 = m.ReadU32(c.S1 + 4);
                    c.V0 = 0x800F0000;
                    c.V0 = c.V0 - 0x177C;
                } while (c.S1 != c.V0);
            }
            // Pointers S3+16*i are written into the array at S4+1276, from the last index down to
            // 0. With 3 records, entries 2, 1, 0 receive S4+508, S4+492 and S4+476.
            c.V0 = m.ReadU32(c.S4 + 468);
            if (c.V0 == 0)
            {
                c.S3 = c.S4 + 476;
            }
            else
            {
                c.S3 = c.S4 + 476;
                c.T0 = c.V0 - 1;
                if ((int)c.T0 < 0)
                {
                    c.T1 = c.S4 + 1276;
                }
                else
                {
                    c.T1 = c.S4 + 1276;
                    c.V0 = c.T0 << 2;
                    c.V1 = c.V0 + c.T1;
                    c.V0 = c.T0 << 4;
                    c.V0 = c.V0 + c.S3;
                    while (true)
                    {
                        Poll(c, memory);
                        m.WriteU32(c.V1 + 0, c.V0);
                        c.V1 = c.V1 - 4;
                        c.T0 = c.T0 - 1;
                        if ((int)c.T0 < 0)
                        {
                            break;
                        }
                        c.V0 = c.V0 - 16;
                    }
                    c.V0 = c.V0 - 16;
                    c.V0 = m.ReadU32(c.S4 + 468);
                    c.T0 = c.V0 - 1;
                }
                // Sorts the pointers by the unsigned key at record +0, largest first. Each pass
                // walks j from T0-1 down to 0 and swaps neighbours when entry j's key is below
                // entry j+1's. Passes run for T0 = count-1 down to 2, so with two or fewer records
                // no swap happens.
                c.V0 = (int)c.T0 < 0x2 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    do
                    {
                        Poll(c, memory);
                        c.A3 = c.T0 - 1;
                        if ((int)c.A3 < 0)
                        {
                            c.V0 = c.A3 << 2;
                        }
                        else
                        {
                            c.V0 = c.A3 << 2;
                            c.A0 = c.V0 + c.T1;
                            do
                            {
                                Poll(c, memory);
                                c.A1 = m.ReadU32(c.A0 + 0);
                                c.A2 = m.ReadU32(c.A0 + 4);
                                c.V0 = m.ReadU32(c.A1 + 0);
                                c.V1 = m.ReadU32(c.A2 + 0);
                                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    m.WriteU32(c.A0 + 4, c.A1);
                                    m.WriteU32(c.A0 + 0, c.A2);
                                }
                                c.A3 = c.A3 - 1;
                                if ((int)c.A3 < 0)
                                {
                                    break;
                                }
                                c.A0 = c.A0 - 4;
                            } while (true);
                            c.A0 = c.A0 - 4;
                        }
                        c.T0 = c.T0 - 1;
                        c.V0 = (int)c.T0 < 0x2 ? 1u : 0u;
                    } while (c.V0 == 0);
                }
            }
            // Restores every saved register and frees the 160-byte frame; stack slots SP+16..+116
            // served only as scratch for this call.
            c.RA = m.ReadU32(c.SP + 156);
            c.FP = m.ReadU32(c.SP + 152);
            c.S7 = m.ReadU32(c.SP + 148);
            c.S6 = m.ReadU32(c.SP + 144);
            c.S5 = m.ReadU32(c.SP + 140);
            c.S4 = m.ReadU32(c.SP + 136);
            c.S3 = m.ReadU32(c.SP + 132);
            c.S2 = m.ReadU32(c.SP + 128);
            c.S1 = m.ReadU32(c.SP + 124);
            c.S0 = m.ReadU32(c.SP + 120);
            c.SP += 160;
            return;
        }
        /// <summary>
        /// Takes the V0 result of func_800A43B8 and reduces it mod 3 to index a halfword table.
        /// That halfword is passed to func_80066E28 with A1, A2, A3 and the stack argument at SP+16
        /// all zero.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082EB4(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            // Opens a 32-byte frame; only RA needs saving, since no saved register is changed.
            c.SP -= 32;
            m.WriteU32(c.SP + 24, c.RA);
            c.RA = 0x80082EC4;
            func_800A43B8(c, memory);
            // Taking HI of V0*0x55555556 and subtracting the sign word (-1 for negative input)
            // gives V0/3, truncated. V0 minus 3 times that quotient is the remainder, and doubling
            // it gives the byte offset. Example: 7*0x55555556 = 0x255555562, HI = 2, 7 - 6 = 1, so
            // offset 2 is read. A negative V0 yields a zero or negative remainder.
            c.V1 = 0x55550000;
            c.V1 = c.V1 | 0x5556;
            {
                long mulResult = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mulResult;
                c.HI = (uint)(mulResult >> 32);
            }
            c.A0 = (uint)((int)c.V0 >> 31);
            c.A1 = 0x00000000;
            c.A2 = c.A1;
            c.T0 = c.HI;
            c.A0 = c.T0 - c.A0;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V1 = 0x800F0000;
            c.V1 = c.V1 - 0x26AC;
            c.V0 = c.V0 + c.V1;
            c.A0 = m.ReadU16(c.V0 + 0);
            c.A3 = c.A1;
            m.WriteU32(c.SP + 16, c.A1);
            c.RA = 0x80082F10;
            func_80066E28(c, memory);
            c.RA = m.ReadU32(c.SP + 24);
            c.SP += 32;
            return;
        }
        /// <summary>
        /// Maps c.A0 through a word table of label addresses to an id from 0x171 to 0x17F, then
        /// calls func_8005E37C(id, 1, 0, 0x7FFF). A0 of 15 or more, including negative values that
        /// the unsigned compare sees as large, only pushes and pops the 24-byte frame.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F20(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            // Opens a 24-byte frame with RA saved at SP+16; both branches store RA so the shared
            // epilogue can reload it.
            c.SP -= 24;
            c.V0 = c.A0 < 0xF ? 1u : 0u;
            if (c.V0 == 0)
            {
                m.WriteU32(c.SP + 16, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 16, c.RA);
                c.V0 = 0x800C0000;
                c.V0 = c.V0 + 0x677C;
                // The table entry address is base + A0*4; A0 = 3 reads the word at base+12.
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1 + 0);
                // Each recognised address jumps to its label. Any other value goes to
                // Dispatcher.Call, and the method returns at once without popping its frame; the
                // entry functions below, whose names match these addresses, pop it themselves.
                switch (c.V0)
                {
                    case 0x80082F50: goto L0;
                    case 0x80082F58: goto L1;
                    case 0x80082F60: goto L2;
                    case 0x80082F68: goto L3;
                    case 0x80082F70: goto L4;
                    case 0x80082F78: goto L5;
                    case 0x80082F80: goto L6;
                    case 0x80082F88: goto L7;
                    case 0x80082F90: goto L8;
                    case 0x80082F98: goto L9;
                    case 0x80082FA0: goto L10;
                    case 0x80082FA8: goto L11;
                    case 0x80082FB0: goto L12;
                    case 0x80082FB8: goto L13;
                    case 0x80082FC0: goto L14;
                }
                Dispatcher.Call(c, memory, c.V0);
                return;
L0:
                c.A0 = 0x171;
                goto L15;
L1:
                c.A0 = 0x172;
                goto L15;
L2:
                c.A0 = 0x173;
                goto L15;
L3:
                c.A0 = 0x174;
                goto L15;
L4:
                c.A0 = 0x175;
                goto L15;
L5:
                c.A0 = 0x176;
                goto L15;
L6:
                c.A0 = 0x177;
                goto L15;
L7:
                c.A0 = 0x178;
                goto L15;
L8:
                c.A0 = 0x179;
                goto L15;
L9:
                c.A0 = 0x17A;
                goto L15;
L10:
                c.A0 = 0x17B;
                goto L15;
L11:
                c.A0 = 0x17C;
                goto L15;
L12:
                c.A0 = 0x17D;
                goto L15;
L13:
                c.A0 = 0x17E;
                goto L15;
L14:
                c.A0 = 0x17F;
// Every case arrives here with its id in A0; A1 = 1, A2 = 0 and A3 = 0x7FFF are the fixed
// remaining arguments.
L15:
                c.A1 = 0x00000001;
                c.A2 = 0x00000000;
                c.A3 = 0x00007FFF;
                c.RA = 0x80082FD4;
                func_8005E37C(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Repeats label L0 of func_80082F20 for id 0x171: it calls func_8005E37C, reloads RA from
        /// SP+16 and pops 24 bytes. SP must therefore already be 24 below the caller's value, with
        /// RA stored at SP+16.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F50(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x171;
            c.A1 = 0x00000001;
            c.A2 = 0x00000000;
            c.A3 = 0x00007FFF;
            c.RA = 0x80082FD4;
            func_8005E37C(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Same as func_80082F50 but for id 0x172, with the same frame requirement.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F58(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x172;
            c.A1 = 0x00000001;
            c.A2 = 0x00000000;
            c.A3 = 0x00007FFF;
            c.RA = 0x80082FD4;
            func_8005E37C(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Same as func_80082F50 but for id 0x173, with the same frame requirement.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F60(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x173;
            c.A1 = 0x00000001;
            c.A2 = 0x00000000;
            c.A3 = 0x00007FFF;
            c.RA = 0x80082FD4;
            func_8005E37C(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Same as func_80082F50 but for id 0x174, with the same frame requirement.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F68(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x174;
            c.A1 = 0x00000001;
            c.A2 = 0x00000000;
            c.A3 = 0x00007FFF;
            c.RA = 0x80082FD4;
            func_8005E37C(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Same as func_80082F50 but for id 0x175, with the same frame requirement.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F70(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x175;
            c.A1 = 0x00000001;
            c.A2 = 0x00000000;
            c.A3 = 0x00007FFF;
            c.RA = 0x80082FD4;
            func_8005E37C(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
        /// <summary>
        /// Same as func_80082F50 but for id 0x176, with the same frame requirement.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80082F78(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            c.A0 = 0x176;
            c.A1 = 0x00000001;
            c.A2 = 0x00000000;
            c.A3 = 0x00007FFF;
            c.RA = 0x80082FD4;
            func_8005E37C(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }
    }
}
