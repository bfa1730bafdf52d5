/*
 * The routines work on globals at fixed offsets from the base 2148466688 (0x800F0000), and take
 * arguments and return results through the CpuContext registers, with V0 as the result. One
 * routine validates a slot and sub-index and publishes that slot's table words and an offset byte.
 * A second routine reads those published values when a record matches three keys, turning a signed
 * argument into a 16-bit pair for func_800BDD54 and storing the result per record. Another fills
 * two fixed address blocks from a halfword template and clears a 2048-byte table. The last applies
 * a request block whose first word selects fields, builds a 68-byte stack record scaled by
 * divisions by 127, and passes it to func_800C1F68.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Checks the slot index in A0 and the sub-index in A1. If both pass, it makes that slot
        /// current by copying its three table words and both indices into fixed globals. It returns
        /// 0 in V0 on success and 0xFFFFFFFF after any failed check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BC8E8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                c.A3 = c.A0;
                // Only the low 16 bits of A0 are tested, and they are tested as unsigned, so any
                // low half of 16 or more fails here, including negative shorts such as 0xFFFF; 15
                // passes and 16 returns -1.
                c.V0 = (uint)(c.A3 & 65535);
                c.V0 = (uint)(c.V0 < 16u ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.T0 = c.A1;
                    c.V0 = uint.MaxValue;
                    return;
                }
                c.T0 = c.A1;
                // Sign-extends the low half of A0 to index the per-slot tables; after the check
                // above the value lies in 0..15.
                c.V0 = c.A0 << 16;
                c.A0 = (uint)((int)c.V0 >> 16);
                c.V1 = 2148466688u;
                c.V1 += c.A0;
                // Per-slot status byte at base+28312: the slot is accepted only when this byte is
                // exactly 1, and any other value returns -1 without writing memory.
                c.V1 = mem.ReadU8(c.V1 + 28312u);
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.V0 = uint.MaxValue;
                    return;
                }
                c.V0 = uint.MaxValue;
                c.V1 = c.A1 << 16;
                c.V0 = 2148466688u;
                // Signed comparison of A1's low half against the signed limit halfword at
                // base+28480. A1 must be strictly less, so a limit of 0 or less rejects every
                // non-negative sub-index, and a negative sub-index passes whenever the limit is
                // positive.
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 28480u);
                c.A2 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = c.A0 << 2;
                    c.V0 = uint.MaxValue;
                    return;
                }
                // Byte offset index*4 into three parallel word tables at base+28068, base+28196
                // and base+28132; slot 3 reads offset 12 in each of them.
                c.V0 = c.A0 << 2;
                c.V1 = 2148466688u;
                c.V1 += c.V0;
                c.V1 = mem.ReadU32(c.V1 + 28068u);
                c.A1 = 2148466688u;
                c.A1 += c.V0;
                c.A1 = mem.ReadU32(c.A1 + 28196u);
                c.At = 2148466688u;
                c.At += c.V0;
                c.V0 = mem.ReadU32(c.At + 28132u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 28285u;
                // Current slot and sub-index are stored as bytes at base+28285 and base+28290, so
                // only their low 8 bits survive.
                mem.WriteU8(c.A0, (byte)c.A3);
                mem.WriteU8(c.A0 + 5u, (byte)c.T0);
                c.At = 2148466688u;
                // Publishes the table words: the +28132 entry goes to base+28468, which
                // func_800BC9A8 reads as a pointer to 32-byte entries; the +28068 entry goes to
                // base+28464 and the +28196 entry to base+28476.
                mem.WriteU32(c.At + 28468u, c.V0);
                // Address of the sub-index's 16-byte entry in the array that the +28196 word
                // points to; sub-index 2 gives pointer+32, and byte 8 of that entry is read next.
                c.V0 = c.A2 << 4;
                c.V0 = c.V0 + c.A1;
                c.At = 2148466688u;
                mem.WriteU32(c.At + 28464u, c.V1);
                c.At = 2148466688u;
                mem.WriteU32(c.At + 28476u, c.A1);
                c.V1 = mem.ReadU8(c.V0 + 8u);
                c.V0 = 0;
                // That byte lands at base+28291 (A0+6), which func_800BC9A8 reads back as a signed
                // offset; V0 was already cleared to 0 to report success.
                mem.WriteU8(c.A0 + 6u, (byte)c.V1);
            }
        }

        /// <summary>
        /// Compares record A0 against the three keys passed in A1, A2 and A3. On a match it turns a
        /// signed fifth argument into a base and fraction pair, passes them to func_800BDD54 and
        /// stores the result for that record. It returns 1 in V0 on a match and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BC9A8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                // 24-byte frame that saves RA and S0; S0 carries the record index across the call
                // to func_800BDD54.
                c.SP = c.SP - 24u;
                c.T1 = c.A0;
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                // Fifth argument: inside the 24-byte frame, SP+40 is the caller's SP+16 word.
                // Subtracting 64 makes an input of 64 produce 0, 96 produce +32 and 0 produce -64.
                c.V0 = mem.ReadU32(c.SP + 40u);
                c.A1 = c.A1 << 16;
                mem.WriteU32(c.SP + 20u, c.RA);
                mem.WriteU32(c.SP + 16u, c.S0);
                c.T0 = c.V0 - 64u;
                // Computes index*54 as ((i*8 - i)*4 - i)*2, the stride of the record array at
                // base+31326; record 2 starts at byte 108.
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.A0;
                c.A0 = c.V0 << 1;
                c.V0 = 2148466688u;
                c.V0 = c.V0 + c.A0;
                // The three tests compare halfwords at record offsets 2, 10 and 6 with A1, A2 and
                // A3 in that order, all sign-extended; the first mismatch exits with 0 and writes
                // nothing.
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 31328u);
                c.A1 = (uint)((int)c.A1 >> 16);
                if (c.V0 != c.A1)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.V1 = 2148466688u;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 31336u);
                    c.V0 = c.A2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = 0;
                        c.V1 = 2148466688u;
                        c.V1 = c.V1 + c.A0;
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 31332u);
                        c.V0 = c.A3 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 0;
                        }
                        else
                        {
                            c.V0 = 0;
                            c.V0 = 2148466688u;
                            // Signed byte that func_800BC8E8 stored at base+28291, scaled by 16
                            // and added to the record's offset-8 halfword. The sum numbers an
                            // entry in the 32-byte-entry table whose pointer func_800BC8E8 left at
                            // base+28468.
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 28291u);
                            c.V1 = 2148466688u;
                            c.V1 = c.V1 + c.A0;
                            c.V1 = mem.ReadU16(c.V1 + 31334u);
                            c.A2 = 2148466688u;
                            c.A2 = c.A2 + c.A0;
                            // The record's offset-0 halfword is the base value that receives the
                            // whole part of the scaled argument.
                            c.A2 = mem.ReadU16(c.A2 + 31326u);
                            c.V0 = c.V0 << 4;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.T0 << 16;
                            c.A1 = (uint)((int)c.V0 >> 16);
                            // Branches on the sign of the fifth argument minus 64. Exactly 0 keeps
                            // A2 as the record base and sets the fraction A1 to 0.
                            if ((int)c.A1 <= 0)
                            {
                                c.V0 = c.V1 & 65535u;
                                if ((int)c.A1 < 0)
                                {
                                    c.V0 = c.V1 & 65535u;
                                    c.V1 = 2148466688u;
                                    c.V1 = mem.ReadU32(c.V1 + 28468u);
                                    c.V0 = c.V0 << 5;
                                    c.V0 = c.V0 + c.V1;
                                    // The negative case scales by byte 12 of the selected 32-byte
                                    // entry; the positive case below uses byte 13.
                                    c.V0 = mem.ReadU8(c.V0 + 12u);
                                    long product = (long)(int)c.A1 * (long)(int)c.V0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.A0 = c.LO;
                                    // Signed divide by 64 rounding toward zero: adding 63 before
                                    // the arithmetic shift corrects negative values, so -100 gives
                                    // (-100+63)>>6 = -1 rather than -2.
                                    if ((int)c.A0 >= 0)
                                    {
                                        c.V0 = c.A0;
                                    }
                                    else
                                    {
                                        c.V0 = c.A0;
                                        c.V0 = c.A0 + 63u;
                                    }
                                    c.V0 = (uint)((int)c.V0 >> 6);
                                    // The whole part plus an extra -1 goes into A2, and the
                                    // remainder (0 down to -63) is doubled and added to 127. For a
                                    // product of -100 the quotient is -1 and the remainder -36, so
                                    // A2 drops by 2 and A1 becomes 55.
                                    c.V1 = c.A2 + c.V0;
                                    c.A2 = c.V1 - 1u;
                                    c.V0 = c.V0 << 6;
                                    c.V0 = c.A0 - c.V0;
                                    c.V0 = c.V0 << 1;
                                    c.A1 = c.V0 + 127u;
                                }
                                else
                                {
                                    c.A1 = 0;
                                }
                            }
                            else
                            {
                                c.V0 = c.V1 & 65535u;
                                c.V1 = 2148466688u;
                                c.V1 = mem.ReadU32(c.V1 + 28468u);
                                c.V0 = c.V0 << 5;
                                c.V0 = c.V0 + c.V1;
                                c.A0 = mem.ReadU8(c.V0 + 13u);
                                long product = (long)(int)c.A1 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.A0 = c.LO;
                                // Multiplies by 0x82082083, keeps the high word, adds the
                                // dividend, shifts by 5 and subtracts the sign bit. That sequence
                                // is a signed divide by 63, and the lines below subtract
                                // quotient*63 (q*64 - q) to get the remainder.
                                c.V0 = 2181562368u;
                                c.V0 = c.V0 | 8323u;
                                long quotient = (long)(int)c.A0 * (long)(int)c.V0;
                                c.LO = (uint)quotient;
                                c.HI = (uint)(quotient >> 32);
                                c.V1 = (uint)((int)c.A0 >> 31);
                                c.T2 = c.HI;
                                c.V0 = c.T2 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 5);
                                c.V0 = c.V0 - c.V1;
                                // The whole part is added to A2 and the remainder doubled into A1.
                                // For a product of 1000 the quotient is 15 and the remainder 55,
                                // so A2 grows by 15 and A1 becomes 110.
                                c.A2 = c.A2 + c.V0;
                                c.V1 = c.V0 << 6;
                                c.V1 = c.V1 - c.V0;
                                c.A0 = c.A0 - c.V1;
                                c.A1 = c.A0 << 1;
                            }
                            // S0 keeps the sign-extended record index across the call, and the
                            // 54-byte stride is recomputed from it.
                            c.S0 = c.T1 << 16;
                            c.S0 = (uint)((int)c.S0 >> 16);
                            c.V0 = c.S0 << 3;
                            c.V0 = c.V0 - c.S0;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.S0;
                            c.V0 = c.V0 << 1;
                            c.V1 = 2148466688u;
                            c.V1 = c.V1 + c.V0;
                            // The low byte of the record's offset-8 halfword is stored at
                            // base+28296, next to the 16-bit record index at base+28308.
                            c.V1 = mem.ReadU8(c.V1 + 31334u);
                            c.V0 = 2148466688u;
                            c.V0 = c.V0 + 28296u;
                            // Both arguments for func_800BDD54 are cut to 16 bits: A0 is the
                            // adjusted base and A1 the fraction.
                            c.A0 = c.A2 & 65535u;
                            c.A1 = c.A1 & 65535u;
                            mem.WriteU16(c.V0 + 12u, (ushort)c.T1);
                            mem.WriteU8(c.V0, (byte)c.V1);
                            c.RA = 2148256608u;
                            func_800BDD54(c, m);
                            c.V1 = c.S0 << 4;
                            c.At = 2148466688u;
                            c.At = c.At + c.V1;
                            // The call's V0 result is stored as a halfword in a 16-byte-per-record
                            // array at base+30840; record 3 writes base+30888.
                            mem.WriteU16(c.At + 30840u, (ushort)c.V0);
                            c.V1 = 2148466688u;
                            c.V1 = c.V1 + c.S0;
                            c.V1 = mem.ReadU8(c.V1 + 31224u);
                            // Sets bit 2 (value 4) in the record's flag byte at base+31224 and
                            // keeps its other bits.
                            c.V1 = c.V1 | 4u;
                            c.At = 2148466688u;
                            c.At = c.At + c.S0;
                            mem.WriteU8(c.At + 31224u, (byte)c.V1);
                            c.V0 = 1;
                        }
                    }
                }
                // Every exit restores RA and S0 and pops the frame, leaving V0 at 0 or 1.
                c.RA = mem.ReadU32(c.SP + 20u);
                c.S0 = mem.ReadU32(c.SP + 16u);
                c.SP = c.SP + 24u;
            }
        }

        /// <summary>
        /// Fills two fixed address blocks from a halfword template, calls func_800C1C18 with 24,
        /// clears a 2048-byte table and resets three words around it. It takes no arguments and
        /// sets no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BCBA4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                c.SP = c.SP - 24u;
                mem.WriteU32(c.SP + 16u, c.RA);
                // The first destination is 0x1F801C00 (528482304 | 7168), and the source is the
                // eight halfwords at base-13648.
                c.A2 = 528482304u;
                c.A2 = c.A2 | 7168u;
                c.A0 = 0;
                c.A3 = 2148466688u;
                c.A3 = c.A3 - 13648u;
                do
                {
                    // Interrupts.Poll is called on every pass of every loop here, as in the copy
                    // loops of func_800BCC94.
                    Interrupts.Poll(c, m);
                    c.A1 = 0;
                    // V1 is reset to the same source on each of the 24 outer passes, so every
                    // 16-byte destination group receives the same eight halfwords.
                    c.V1 = c.A3;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.V1);
                        c.V1 = c.V1 + 2u;
                        c.A1 = c.A1 + 1u;
                        mem.WriteU16(c.A2, (ushort)c.V0);
                        c.V0 = (uint)((int)c.A1 < 8 ? 1 : 0);
                        // The pointer bump is skipped on the last inner pass and made after the
                        // loop instead. Groups are therefore contiguous, and 24 groups of 16 bytes
                        // end exactly at 0x1F801D80.
                        if (c.V0 == 0)
                            break;
                        c.A2 = c.A2 + 2u;
                    }
                    c.A2 = c.A2 + 2u;
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                } while (c.V0 != 0);
                // The second block at 0x1F801D80 takes sixteen halfwords from base-13632, which
                // starts right after the eight-halfword template.
                c.A2 = 528482304u;
                c.A2 = c.A2 | 7552u;
                c.A0 = 0;
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 13632u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.V1);
                    c.V1 = c.V1 + 2u;
                    c.A0 = c.A0 + 1u;
                    mem.WriteU16(c.A2, (ushort)c.V0);
                    c.V0 = (uint)((int)c.A0 < 16 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.A2 = c.A2 + 2u;
                }
                c.A2 = c.A2 + 2u;
                // func_800C1C18 receives 24, the same count as the groups written by the first
                // copy.
                c.A0 = 24;
                c.RA = 2148256812u;
                func_800C1C18(c, m);
                c.A1 = 0;
                c.V1 = 2148466688u;
                c.V1 = c.V1 + 28496u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The inner counter runs from 15 down to -1, writing 16 words downward from
                    // block+60 to block+0, so each 64-byte block is cleared whole.
                    c.A0 = 15;
                    c.V0 = c.V1 + 60u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        mem.WriteU32(c.V0, 0u);
                        c.A0 = c.A0 - 1u;
                        if ((int)c.A0 < 0)
                            break;
                        c.V0 = c.V0 - 4u;
                    }
                    c.V0 = c.V0 - 4u;
                    c.A1 = c.A1 + 1u;
                    // 32 blocks of 64 bytes cover base+28496 up to base+30544, and the value 60 is
                    // stored at that end address next.
                    c.V0 = (uint)((int)c.A1 < 32 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.V1 = c.V1 + 64u;
                }
                c.V1 = c.V1 + 64u;
                c.V0 = 60;
                c.At = 2148466688u;
                mem.WriteU32(c.At + 30544u, c.V0);
                c.At = 2148466688u;
                mem.WriteU32(c.At + 30548u, 0u);
                c.At = 2148466688u;
                // base+28492, the word just before the cleared table, is also reset to 0.
                mem.WriteU32(c.At + 28492u, 0u);
                c.RA = mem.ReadU32(c.SP + 16u);
                c.SP = c.SP + 24u;
            }
        }

        /// <summary>
        /// Applies the request block pointed to by A0. Its first word is a bit mask choosing which
        /// fields to apply, and a mask of 0 applies all of them. It returns 0xFFFFFFFF in V0 when
        /// the requested mode is 10 or more or func_800BC730 returns non-zero, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BCC94(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                // Set by either early failure; it skips every later section, so only the saved
                // registers are restored.
                bool aborted = false;

                // 136-byte frame: SP+16..SP+83 holds a 68-byte working copy of one record, SP+88 a
                // local flag, and SP+96..SP+135 the saved registers.
                c.SP = c.SP - 136u;
                mem.WriteU32(c.SP + 104u, c.S2);
                c.S2 = c.A0;
                mem.WriteU32(c.SP + 124u, c.S7);
                // S7, S4, S6 and FP start at 0 and become flags. S4 marks that the bit 1 section
                // ran, S6 and FP that the bit 8 and bit 16 sections applied, and S7 that bit 7 of
                // the shared halfword was cleared.
                c.S7 = 0;
                mem.WriteU32(c.SP + 112u, c.S4);
                c.S4 = 0;
                mem.WriteU32(c.SP + 120u, c.S6);
                c.S6 = 0;
                mem.WriteU32(c.SP + 132u, c.RA);
                mem.WriteU32(c.SP + 128u, c.FP);
                mem.WriteU32(c.SP + 116u, c.S5);
                mem.WriteU32(c.SP + 108u, c.S3);
                mem.WriteU32(c.SP + 100u, c.S1);
                mem.WriteU32(c.SP + 96u, c.S0);
                mem.WriteU32(c.SP + 88u, 0u);
                c.S3 = mem.ReadU32(c.S2);
                c.FP = 0;
                // S5 is 1 when the mask word is 0. Every section below tests S5 together with its
                // own bit, so an empty mask acts like all bits set.
                c.S5 = (uint)(c.S3 < 1u ? 1 : 0);
                if (c.S5 != 0)
                {
                    mem.WriteU32(c.SP + 16u, 0u);
                }
                else
                {
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.V0 = c.S3 & 1u;
                }
                if (c.S5 != 0 || c.V0 != 0)
                {
                    c.S0 = mem.ReadU32(c.S2 + 4u);
                    // Bit 8 (value 256) of the mode word is cleared from S0 and remembered at
                    // SP+88, so a mode of 259 is handled as mode 3 and later also triggers
                    // func_800AEAB4.
                    c.V0 = c.S0 & 256u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 4294967039u;
                    }
                    else
                    {
                        c.V0 = 4294967039u;
                        c.S0 = c.S0 & c.V0;
                        c.T0 = 1u;
                        mem.WriteU32(c.SP + 88u, c.T0);
                    }
                    // Modes of 10 and above abort with -1 before anything is written; the
                    // comparison is unsigned.
                    c.V0 = (uint)(c.S0 < 10u ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0 << 2;
                        aborted = true;
                    }
                    else
                    {
                        c.V0 = c.S0 << 2;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 + c.V0;
                        // The mode's word from a 10-entry table at base-13308 is func_800BC730's
                        // argument; S1 keeps the table base for the lookup below.
                        c.A0 = mem.ReadU32(c.A0 - 13308u);
                        c.S1 = 2148466688u;
                        c.S1 = c.S1 - 13308u;
                        c.RA = 2148257080u;
                        func_800BC730(c, m);
                        // A non-zero result from func_800BC730 aborts with -1. S4 is set either
                        // way, but it only matters on success because an abort skips every later
                        // section.
                        aborted = c.V0 != 0;
                        c.S4 = 1;
                    }

                    if (aborted)
                    {
                        c.V0 = uint.MaxValue;
                    }
                    else
                    {
                        c.A2 = c.SP + 16u;
                        c.A1 = 67;
                        c.At = 2148466688u;
                        // Stores the mode at base-13752 and reads it back; the later sections and
                        // calls take the current mode from there.
                        mem.WriteU32(c.At - 13752u, c.S0);
                        c.V1 = 2148466688u;
                        c.V1 = mem.ReadU32(c.V1 - 13752u);
                        c.A3 = uint.MaxValue;
                        c.A0 = c.V1 << 2;
                        c.A0 = c.A0 + c.S1;
                        // mode*68, computed as ((m*16)+m)*4, selects a 68-byte record in the array
                        // at base-11964; mode 2 starts at byte 136.
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V1 = 2148466688u;
                        c.V1 = c.V1 - 11964u;
                        c.A0 = mem.ReadU32(c.A0);
                        c.V1 = c.V0 + c.V1;
                        c.At = 2148466688u;
                        // The mode's table entry is cached at base-13760 and is passed to
                        // func_800BC3D8 at the end.
                        mem.WriteU32(c.At - 13760u, c.A0);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.V1);
                            c.V1 = c.V1 + 1;
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.A2, (byte)c.V0);
                            // A1 counts from 67 down to -1, so exactly 68 bytes are copied into
                            // the stack buffer at SP+16.
                            if (c.A1 == c.A3)
                                break;
                            c.A2 = c.A2 + 1;
                        }
                        c.A2 = c.A2 + 1;
                        c.A0 = 2148466688u;
                        c.A0 = c.A0 - 13752u;
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = 7;
                        // Presets the words at base-13744 and base-13740. Mode 7 sets both to 127,
                        // mode 8 sets base-13744 to 127 and base-13740 to 0, and every other mode
                        // clears both.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 8;
                            c.V0 = 127;
                            mem.WriteU32(c.A0 + 12u, c.V0);
                            mem.WriteU32(c.A0 + 8u, c.V0);
                        }
                        else
                        {
                            c.V0 = 8;
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 127;
                                mem.WriteU32(c.A0 + 12u, 0u);
                                mem.WriteU32(c.A0 + 8u, c.V0);
                            }
                            else
                            {
                                c.V0 = 127;
                                c.V0 = 2148466688u;
                                c.V0 = c.V0 - 13740u;
                                mem.WriteU32(c.V0, 0u);
                                mem.WriteU32(c.V0 - 4u, 0u);
                            }
                        }
                    }
                }

                if (!aborted)
                {
                    c.V0 = c.S3 & 8u;
                    // This section acts only when the current mode is 7 or 8 (at least 7 and below
                    // 9); other modes leave S6 at 0.
                    if (c.S5 != 0 || c.V0 != 0)
                    {
                        c.V1 = 2148466688u;
                        c.V1 = mem.ReadU32(c.V1 - 13752u);
                        c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                if (c.S4 != 0)
                                {
                                    c.S6 = 1;
                                }
                                else
                                {
                                    // When the bit 1 section did not run, the buffer is filled
                                    // here from the current mode's record. Its first word is then
                                    // replaced by 0x0C011C00 (201392128 | 7168).
                                    c.S6 = 1;
                                    c.A1 = c.SP + 16u;
                                    c.A0 = 67;
                                    c.V0 = 2148466688u;
                                    c.V0 = mem.ReadU32(c.V0 - 13752u);
                                    c.A2 = uint.MaxValue;
                                    c.V1 = c.V0 << 4;
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = c.V1 << 2;
                                    c.V0 = 2148466688u;
                                    c.V0 = c.V0 - 11964u;
                                    c.V1 = c.V1 + c.V0;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU8(c.V1);
                                        c.V1 = c.V1 + 1;
                                        c.A0 = c.A0 - 1;
                                        mem.WriteU8(c.A1, (byte)c.V0);
                                        if (c.A0 == c.A2)
                                            break;
                                        c.A1 = c.A1 + 1;
                                    }
                                    c.A1 = c.A1 + 1;
                                    c.V0 = 201392128u;
                                    c.V0 = c.V0 | 7168u;
                                    mem.WriteU32(c.SP + 16u, c.V0);
                                }
                                c.A0 = 2164391936u;
                                // Reads the request word at offset 12 and stores it at base-13744.
                                c.V0 = mem.ReadU32(c.S2 + 12u);
                                // 0x81020409 is a multiply-high constant for signed division by
                                // 127 (shift 6 after adding the dividend). This gives q1 =
                                // value*8192/127 and q2 = value*4096/127, so a value of 127 yields
                                // 8192 and 4096.
                                c.A0 = c.A0 | 1033u;
                                c.V1 = c.V0 << 13;
                                long product = (long)(int)c.V1 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.A3 = c.HI;
                                c.A1 = c.V0 << 12;
                                long product2 = (long)(int)c.A1 * (long)(int)c.A0;
                                c.LO = (uint)product2;
                                c.HI = (uint)(product2 >> 32);
                                c.At = 2148466688u;
                                mem.WriteU32(c.At - 13744u, c.V0);
                                c.V0 = c.A3 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 6);
                                c.V1 = (uint)((int)c.V1 >> 31);
                                c.V0 = c.V0 - c.V1;
                                // Buffer halfword 24 becomes q1 minus halfword 4, and halfword 26
                                // becomes q2 minus halfword 6. Halfwords 36, 28, 58 and 56 become
                                // halfwords 38, 30, 62 and 60 plus q2.
                                c.A0 = mem.ReadU16(c.SP + 20u);
                                c.V1 = mem.ReadU16(c.SP + 54u);
                                c.V0 = c.V0 - c.A0;
                                mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 22u);
                                // HI still holds the second product's high word, so this result
                                // belongs to the value*4096 division.
                                c.A2 = c.HI;
                                c.A0 = c.A2 + c.A1;
                                c.A0 = (uint)((int)c.A0 >> 6);
                                c.A1 = (uint)((int)c.A1 >> 31);
                                c.A0 = c.A0 - c.A1;
                                c.V0 = c.A0 - c.V0;
                                mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 46u);
                                c.V1 = c.V1 + c.A0;
                                mem.WriteU16(c.SP + 52u, (ushort)c.V1);
                                c.V1 = mem.ReadU16(c.SP + 78u);
                                c.V0 = c.V0 + c.A0;
                                mem.WriteU16(c.SP + 44u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.SP + 76u);
                                c.V1 = c.V1 + c.A0;
                                mem.WriteU16(c.SP + 74u, (ushort)c.V1);
                                c.V0 = c.V0 + c.A0;
                                mem.WriteU16(c.SP + 72u, (ushort)c.V0);
                            }
                        }
                    }

                    c.V0 = c.S3 & 16u;
                    // Same 7-or-8 mode test as the bit 8 section; a match sets FP.
                    if (c.S5 != 0 || c.V0 != 0)
                    {
                        c.V1 = 2148466688u;
                        c.V1 = mem.ReadU32(c.V1 - 13752u);
                        c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                if (c.S4 != 0)
                                {
                                    c.FP = 1;
                                }
                                else
                                {
                                    c.FP = 1;
                                    // If the bit 8 section already filled the buffer, bit 7 (value
                                    // 128) is added to its first word. Otherwise the record is
                                    // copied and the first word becomes exactly 128.
                                    if (c.S6 != 0)
                                    {
                                        c.A1 = c.SP + 16u;
                                        c.V0 = mem.ReadU32(c.SP + 16u);
                                        c.V0 = c.V0 | 128u;
                                    }
                                    else
                                    {
                                        c.A1 = c.SP + 16u;
                                        c.A0 = 67;
                                        c.V0 = 2148466688u;
                                        c.V0 = mem.ReadU32(c.V0 - 13752u);
                                        c.A2 = uint.MaxValue;
                                        c.V1 = c.V0 << 4;
                                        c.V1 = c.V1 + c.V0;
                                        c.V1 = c.V1 << 2;
                                        c.V0 = 2148466688u;
                                        c.V0 = c.V0 - 11964u;
                                        c.V1 = c.V1 + c.V0;
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU8(c.V1);
                                            c.V1 = c.V1 + 1;
                                            c.A0 = c.A0 - 1;
                                            mem.WriteU8(c.A1, (byte)c.V0);
                                            if (c.A0 == c.A2)
                                                break;
                                            c.A1 = c.A1 + 1;
                                        }
                                        c.A1 = c.A1 + 1;
                                        c.V0 = 128;
                                    }
                                    mem.WriteU32(c.SP + 16u, c.V0);
                                }
                                c.A0 = 2164391936u;
                                c.V1 = mem.ReadU32(c.S2 + 16u);
                                c.A0 = c.A0 | 1033u;
                                // The request word at offset 16 is stored at base-13740, scaled by
                                // 256*129 and divided by 127 toward zero. A value of 127 gives
                                // 33024, which is written as buffer halfword 18.
                                c.V0 = c.V1 << 7;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 8;
                                long product = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.At = 2148466688u;
                                mem.WriteU32(c.At - 13740u, c.V1);
                                c.T0 = c.HI;
                                c.V1 = c.T0 + c.V0;
                                c.V1 = (uint)((int)c.V1 >> 6);
                                c.V0 = (uint)((int)c.V0 >> 31);
                                c.V1 = c.V1 - c.V0;
                                mem.WriteU16(c.SP + 34u, (ushort)c.V1);
                            }
                        }
                    }

                    // When the bit 1 section ran, the request's halfwords at offsets 8 and 10 are
                    // ignored, and both targets are zeroed instead.
                    if (c.S4 != 0)
                    {
                        c.V1 = 2148466688u;
                        c.V1 = mem.ReadU32(c.V1 - 13884u);
                        c.V0 = mem.ReadU16(c.V1 + 426u);
                        c.V0 = c.V0 >> 7;
                        // Reads the structure pointer at base-13884; S7 records bit 7 of its
                        // halfword at offset 426, which is cleared now and set again after
                        // func_800BC3D8 returns.
                        c.S7 = c.V0 & 1u;
                        if (c.S7 != 0)
                        {
                            c.V0 = mem.ReadU16(c.V1 + 426u);
                            c.V0 = c.V0 & 65407u;
                            mem.WriteU16(c.V1 + 426u, (ushort)c.V0);
                        }
                        c.V0 = 2148466688u;
                        c.V0 = mem.ReadU32(c.V0 - 13884u);
                        // Offsets 388 and 390 of that structure and their copies at base-13748 and
                        // base-13746 are zeroed together.
                        mem.WriteU16(c.V0 + 388u, (ushort)0);
                        mem.WriteU16(c.V0 + 390u, (ushort)0);
                        c.V0 = 2148466688u;
                        c.V0 = c.V0 - 13748u;
                        mem.WriteU16(c.V0, (ushort)0);
                        mem.WriteU16(c.V0 + 2u, (ushort)0);
                    }
                    else
                    {
                        c.V0 = c.S3 & 2u;
                        // Bits 2 and 4 copy the request halfwords at offsets 8 and 10 into the
                        // structure's offsets 388 and 390 and into the words at base-13748 and
                        // base-13746.
                        if (c.S5 != 0 || c.V0 != 0)
                        {
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 13884u);
                            c.V1 = mem.ReadU16(c.S2 + 8u);
                            mem.WriteU16(c.V0 + 388u, (ushort)c.V1);
                            c.V0 = mem.ReadU16(c.S2 + 8u);
                            c.At = 2148466688u;
                            mem.WriteU16(c.At - 13748u, (ushort)c.V0);
                        }
                        c.V0 = c.S3 & 4u;
                        if (c.S5 != 0 || c.V0 != 0)
                        {
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 13884u);
                            c.V1 = mem.ReadU16(c.S2 + 10u);
                            mem.WriteU16(c.V0 + 390u, (ushort)c.V1);
                            c.V0 = mem.ReadU16(c.S2 + 10u);
                            c.At = 2148466688u;
                            mem.WriteU16(c.At - 13746u, (ushort)c.V0);
                        }
                    }

                    // func_800C1F68 receives the stack buffer only when at least one section
                    // filled it.
                    if (c.S4 != 0 || c.S6 != 0 || c.FP != 0)
                    {
                        c.A0 = c.SP + 16u;
                        c.RA = 2148258008u;
                        func_800C1F68(c, m);
                    }
                    c.T0 = mem.ReadU32(c.SP + 88u);
                    // SP+88 is 1 only when the mode word carried bit 8, and then func_800AEAB4
                    // receives the current mode.
                    if (c.T0 != 0)
                    {
                        c.A0 = 2148466688u;
                        c.A0 = mem.ReadU32(c.A0 - 13752u);
                        c.RA = 2148258040u;
                        func_800AEAB4(c, m);
                    }
                    if (c.S4 == 0)
                    {
                        c.A0 = 209;
                    }
                    else
                    {
                        // After a mode change, func_800BC3D8 is called with 209, the cached table
                        // entry and 0.
                        c.A0 = 209;
                        c.A1 = 2148466688u;
                        c.A1 = mem.ReadU32(c.A1 - 13760u);
                        c.A2 = 0;
                        c.RA = 2148258064u;
                        func_800BC3D8(c, m);
                        c.V0 = 0;
                        // Restores bit 7 of the offset-426 halfword only if it was set before this
                        // section cleared it; the other bits are left as the calls left them.
                        if (c.S7 != 0)
                        {
                            c.V1 = 2148466688u;
                            c.V1 = mem.ReadU32(c.V1 - 13884u);
                            c.V0 = mem.ReadU16(c.V1 + 426u);
                            c.V0 = c.V0 | 128u;
                            mem.WriteU16(c.V1 + 426u, (ushort)c.V0);
                        }
                    }
                    // The success path returns 0 whatever the helper calls returned.
                    c.V0 = 0;
                }

                // Both the success and abort paths restore RA and every saved register from the
                // frame before popping it.
                c.RA = mem.ReadU32(c.SP + 132u);
                c.FP = mem.ReadU32(c.SP + 128u);
                c.S7 = mem.ReadU32(c.SP + 124u);
                c.S6 = mem.ReadU32(c.SP + 120u);
                c.S5 = mem.ReadU32(c.SP + 116u);
                c.S4 = mem.ReadU32(c.SP + 112u);
                c.S3 = mem.ReadU32(c.SP + 108u);
                c.S2 = mem.ReadU32(c.SP + 104u);
                c.S1 = mem.ReadU32(c.SP + 100u);
                c.S0 = mem.ReadU32(c.SP + 96u);
                c.SP = c.SP + 136u;
            }
        }
    }
}
