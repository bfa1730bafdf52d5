/*
 * Handlers that work on one object whose address is kept in the word at 528482304 + 164, and on a
 * data block reached through that object's word at +144. Each method acts as a register machine
 * over CpuContext. It lowers c.SP to reserve a frame, saves RA and any S registers it uses, passes
 * arguments in A0–A3 with extra ones at SP+16 and up, reads results from V0, and restores the
 * saved registers before returning. Most handlers branch on the byte at +6 of the structure named
 * by the object's +12 word, or on the signed byte at object+92. Many of them end by calling
 * func_800485EC with the object's +36, +40 and +44 words in A0–A2 and A3 = 1. Handlers share the
 * data block's words: func_8001C124 stores a handle at block+12, which func_8001C0E4 reads and
 * func_8001C028 clears.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Runs only when byte +6 of the object's +12 structure is zero. It calls func_8003B27C
        /// with the object in A0 and zero A1/A2, and gets a pointer S0. It calls func_800A4880 to
        /// fill three words at SP+24..SP+32, then offsets them by S0's words at +20, +24 and +28.
        /// It hands that triple (A1 = SP+24) to func_80053CC0, with A0 = the data block's +4 word,
        /// A2 = A3 = 0 and a fifth argument of 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BABC(CpuContext c, IMemory m)
        {
            // The IMemory passed in must really be a PSMemory, or this cast throws
            // InvalidCastException; every method here begins the same way.
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = memory.ReadU32(c.V0 + 164u);
            // Opens a 56-byte frame; RA, S1 and S0 are parked at SP+48/44/40 and reloaded at the
            // end, so the calls below may reuse those registers.
            c.SP = c.SP - 56u;
            memory.WriteU32(c.SP + 48u, c.RA);
            memory.WriteU32(c.SP + 44u, c.S1);
            memory.WriteU32(c.SP + 40u, c.S0);
            c.V0 = memory.ReadU32(c.A0 + 12u);
            c.V0 = memory.ReadU8(c.V0 + 6u);

            if (c.V0 != 0u)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                // S1 keeps the data block pointer across both calls below, which is why S1 is
                // saved in the prologue.
                c.S1 = memory.ReadU32(c.A0 + 144u);
                c.A2 = c.A1;
                c.RA = 2147597048u;
                MediEvil_game.func_8003B27C(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A1 = 2147614720u;
                c.A1 = c.A1 + 2240u;
                // SP+24..SP+35 is a three-word scratch triple owned by this frame; func_800A4880
                // receives its address and the next lines read it back.
                c.A2 = c.SP + 24u;
                c.RA = 2147597072u;
                MediEvil_game.func_800A4880(c, m);
                // Each word gets the matching S0 word added with uint wraparound: a triple (10,
                // 20, 30) plus S0 words (100, 200, 300) becomes (110, 220, 330).
                c.V0 = memory.ReadU32(c.SP + 24u);
                c.V1 = memory.ReadU32(c.S0 + 20u);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.SP + 24u, c.V0);
                c.V0 = memory.ReadU32(c.SP + 28u);
                c.V1 = memory.ReadU32(c.S0 + 24u);
                c.A1 = c.SP + 24u;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.SP + 28u, c.V0);
                c.V0 = memory.ReadU32(c.SP + 32u);
                c.V1 = memory.ReadU32(c.S0 + 28u);
                c.A2 = 0u;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.SP + 32u, c.V0);
                // The value 3 at SP+16 is the fifth argument to func_80053CC0, placed above the
                // four register arguments.
                c.V0 = 3u;
                memory.WriteU32(c.SP + 16u, c.V0);
                c.A0 = memory.ReadU32(c.S1 + 4u);
                c.A3 = c.A2;
                c.RA = 2147597152u;
                MediEvil_game.func_80053CC0(c, m);
            }

            c.RA = memory.ReadU32(c.SP + 48u);
            c.S1 = memory.ReadU32(c.SP + 44u);
            c.S0 = memory.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Calls func_8003D808 with A0 pointing 8 bytes into the data block, but only when the
        /// block's first word equals exactly 1; any other value leaves memory untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BB74(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            memory.WriteU32(c.SP + 16u, c.RA);
            c.A0 = memory.ReadU32(c.V0 + 144u);
            c.V1 = memory.ReadU32(c.A0);
            c.V0 = 1u;

            if (c.V1 == c.V0)
            {
                c.A0 = c.A0 + 8u;
                c.RA = 2147597220u;
                MediEvil_game.func_8003D808(c, m);
            }

            c.RA = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_80046D74(1, 1) and then func_80043434 with the object's fields. It sets bit
        /// 262144 in the word at 2148466688 - 5744 + 40, calls func_800434EC, and stores that
        /// call's V0 in the data block's +4 word. A later handler in this file reads that word back
        /// as a pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BBB4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 40u;
            c.A0 = 1u;
            memory.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.V0 = memory.ReadU32(c.S0 + 164u);
            memory.WriteU32(c.SP + 32u, c.RA);
            memory.WriteU32(c.SP + 28u, c.S1);
            c.S1 = memory.ReadU32(c.V0 + 144u);
            c.A1 = c.A0;
            c.RA = 2147597276u;
            MediEvil_game.func_80046D74(c, m);
            // The object pointer is read again from 528482304 + 164 after func_80046D74 returns
            // instead of reusing the earlier V0; S0 still holds the base so this reload is
            // possible.
            c.V1 = memory.ReadU32(c.S0 + 164u);
            c.A1 = memory.ReadU32(c.V1 + 12u);
            c.V0 = memory.ReadU8(c.A1 + 6u);

            // The first argument is 0 when byte +6 of the +12 structure is non-zero, and 49 when
            // it is zero.
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A0 = 49u;
            }

            // These are 16-bit zero-extended reads of the object's +44, +36 and +40 fields, which
            // other handlers read as full words. Only their low halves reach func_80043434.
            c.V0 = memory.ReadU16(c.V1 + 44u);
            c.A1 = memory.ReadU8(c.A1 + 48u);
            c.A2 = memory.ReadU16(c.V1 + 36u);
            c.A3 = memory.ReadU16(c.V1 + 40u);
            memory.WriteU32(c.SP + 16u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 12u);
            // Byte +17 is scaled by 16 for the sixth argument at SP+20, so 3 becomes 48 and the
            // largest byte, 255, becomes 4080.
            c.V0 = memory.ReadU8(c.V0 + 17u);
            c.V0 = c.V0 << 4;
            memory.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147597360u;
            MediEvil_game.func_80043434(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 5744u;
            c.V0 = memory.ReadU32(c.V1 + 40u);
            c.A0 = 262144u;
            // OR keeps every other bit of that word and sets only bit 262144; running it twice has
            // no further effect.
            c.V0 = c.V0 | c.A0;
            memory.WriteU32(c.V1 + 40u, c.V0);
            c.RA = 2147597388u;
            MediEvil_game.func_800434EC(c, m);
            // func_800434EC's result becomes the data block's +4 word, which func_8001BE68 and
            // func_8001BD18 later dereference.
            memory.WriteU32(c.S1 + 4u, c.V0);
            c.RA = memory.ReadU32(c.SP + 32u);
            c.S1 = memory.ReadU32(c.SP + 28u);
            c.S0 = memory.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Acts on the signed byte at object+92. With 1, it calls func_800485EC with the object's
        /// +40 lowered by 1000, clears the data block's first word, and may copy a halfword across.
        /// With 2, it halves and negates the block's first word and clears its halfword at +8. Any
        /// other value does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BC64(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 32u;
            memory.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.V1 = memory.ReadU32(c.S1 + 164u);
            c.V0 = 1u;
            memory.WriteU32(c.SP + 24u, c.RA);
            memory.WriteU32(c.SP + 16u, c.S0);
            // Sign extension means a stored byte of 255 compares as -1, so only exact 1 or 2
            // select a branch.
            c.A0 = (uint)(sbyte)memory.ReadU8(c.V1 + 92u);
            c.S0 = memory.ReadU32(c.V1 + 144u);

            if (c.A0 == c.V0)
            {
                c.V0 = 2u;
                c.A3 = 1u;
                c.A1 = memory.ReadU32(c.V1 + 40u);
                c.A0 = memory.ReadU32(c.V1 + 36u);
                c.A2 = memory.ReadU32(c.V1 + 44u);
                // The subtraction wraps as uint, which equals signed subtraction in two's
                // complement: a +40 word of 300 is passed as -700.
                c.A1 = c.A1 - 1000u;
                c.RA = 2147597496u;
                MediEvil_game.func_800485EC(c, m);
                c.V0 = memory.ReadU32(c.S1 + 164u);
                // The data block's first word is zeroed after the call, whatever it held.
                memory.WriteU32(c.S0, 0u);
                c.A0 = memory.ReadU32(c.V0 + 12u);
                c.V0 = memory.ReadU8(c.A0 + 6u);

                // When byte +6 is zero, halfword +22 of the +12 structure is copied to halfword
                // +144 of the structure at +128 of the data block's +4 target. This needs block+4
                // to already hold a pointer.
                if (c.V0 == 0u)
                {
                    c.V0 = memory.ReadU32(c.S0 + 4u);
                    c.V1 = memory.ReadU32(c.V0 + 128u);
                    c.V0 = memory.ReadU16(c.A0 + 22u);
                    memory.WriteU16(c.V1 + 144u, (ushort)c.V0);
                }
            }
            else
            {
                c.V0 = 2u;

                if (c.A0 == c.V0)
                {
                    c.V0 = memory.ReadU32(c.S0);
                    memory.WriteU16(c.S0 + 8u, (ushort)0);
                    // The arithmetic shift halves with rounding toward negative infinity before
                    // negation: 1000 becomes -500, and -7 becomes -4 and then 4.
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V0 = 0u - c.V0;
                    memory.WriteU32(c.S0, c.V0);
                }
            }

            c.RA = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Advances the object along its +40 axis by a step that grows each call. When the data
        /// block's +4 word is null or its target's signed byte +54 is negative, it calls
        /// func_8004847C(object, 3) instead. Crossing a limit clamps the position and bounces or
        /// stops it. V0 is 0 on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BD18(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304u;
            c.A3 = memory.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            memory.WriteU32(c.SP + 24u, c.RA);
            memory.WriteU32(c.SP + 20u, c.S1);
            memory.WriteU32(c.SP + 16u, c.S0);
            c.A1 = memory.ReadU32(c.A3 + 144u);
            c.V0 = memory.ReadU32(c.A1 + 4u);
            // moving starts false and becomes true only when block+4 is non-null and the byte at
            // +54 of its target, read as signed, is zero or more.
            bool moving = false;

            if (c.V0 == 0u)
            {
                c.A0 = c.A3;
            }
            else
            {
                c.A0 = c.A3;
                c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 54u);
                moving = (int)c.V0 >= 0;
                c.V0 = 262144u;
            }

            if (!moving)
            {
                c.A1 = 3u;
                c.RA = 2147597668u;
                MediEvil_game.func_8004847C(c, m);
                c.V0 = 0u;
            }
            else
            {
                // The data block's first word grows by 262144 each call, and its upper 16 bits
                // give the step. A word of 196608 becomes 458752, whose step is 458752 >> 16 = 7.
                c.V1 = memory.ReadU32(c.A1);
                c.V1 = c.V1 + c.V0;
                memory.WriteU32(c.A1, c.V1);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = memory.ReadU32(c.A3 + 12u);
                c.A0 = memory.ReadU32(c.A3 + 40u);
                c.A2 = (uint)(short)memory.ReadU16(c.V0 + 22u);
                // S1 is the new candidate position: the object's +40 word plus the step. A2 is the
                // sign-extended halfword +22 of the +12 structure, which acts as the limit.
                c.S1 = c.A0 + c.V1;
                // Signed comparison, so a candidate still below the limit skips all clamping. For
                // example, +40 = 100, step 7 and limit 105 gives 107, which is not below the
                // limit, so it is clamped to 105.
                c.V0 = (uint)((int)c.S1 < (int)c.A2 ? 1 : 0);

                if (c.V0 != 0u)
                {
                    c.S0 = 528482304u;
                }
                else
                {
                    c.S0 = 528482304u;
                    c.V1 = (uint)(sbyte)memory.ReadU8(c.A3 + 92u);
                    c.V0 = 1u;
                    // Any object+92 value other than 1 clamps and counts. Value 1 clamps, calls
                    // func_80046D74(2, 1) and skips the counter.
                    if (c.V1 != c.V0)
                    {
                        c.S1 = c.A2;
                        // The 16-bit counter at block+8 goes up by one per clamp. Masking with
                        // 65535 matches the halfword store, so the count wraps at 65536.
                        c.V0 = memory.ReadU16(c.A1 + 8u);
                        c.V0 = c.V0 + 1u;
                        memory.WriteU16(c.A1 + 8u, (ushort)c.V0);
                        c.V0 = c.V0 & 65535u;
                        // The first clamp (count 1) reverses the motion by negating half the
                        // accumulated word, for example 458752 becoming -229376. The second clamp
                        // and later ones call func_8004847C(object, 3) instead.
                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);

                        if (c.V0 == 0u)
                        {
                            c.A0 = c.A3;
                            c.A1 = 3u;
                            c.RA = 2147597824u;
                            MediEvil_game.func_8004847C(c, m);
                        }
                        else
                        {
                            c.A0 = c.A3;
                            c.V0 = memory.ReadU32(c.A1);
                            c.V0 = (uint)((int)c.V0 >> 1);
                            c.V0 = 0u - c.V0;
                            memory.WriteU32(c.A1, c.V0);
                        }

                        c.A0 = 135u;
                    }
                    else
                    {
                        c.S1 = c.A2;
                        c.A0 = 2u;
                        c.A1 = c.V0;
                        c.RA = 2147597752u;
                        MediEvil_game.func_80046D74(c, m);
                        c.A0 = 135u;
                    }

                    // Both clamp branches end with func_80048548(135, 1); the unclamped path skips
                    // it.
                    c.A1 = 1u;
                    c.RA = 2147597836u;
                    MediEvil_game.func_80048548(c, m);
                    c.S0 = 528482304u;
                }

                c.V0 = memory.ReadU32(c.S0 + 164u);
                // The clamped or unclamped S1 is passed as the +40 coordinate, with the object's
                // own +36 and +44 words on either side.
                c.A1 = c.S1;
                c.A0 = memory.ReadU32(c.V0 + 36u);
                c.A2 = memory.ReadU32(c.V0 + 44u);
                c.A3 = 1u;
                c.RA = 2147597864u;
                MediEvil_game.func_800485EC(c, m);
                c.V0 = memory.ReadU32(c.S0 + 164u);
                c.V0 = memory.ReadU32(c.V0 + 12u);
                c.V0 = memory.ReadU8(c.V0 + 6u);

                // func_8001BE68 runs afterwards only when byte +6 of the +12 structure is zero.
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.RA = 2147597904u;
                    func_8001BE68(c, m);
                    c.V0 = 0u;
                }
            }

            c.RA = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Copies the object's +36, +40 and +44 words into a stack triple at SP+16..SP+24 and into
        /// the first three words of a structure T. T is found through the +144 word of the data
        /// block's +4 target. It then calls func_800485EC between func_80047F60 and func_80047F98,
        /// and writes the triple's low halfwords into halfwords +20/+22/+24 of the +4 target's +12
        /// structure. This requires block+4 to hold a valid pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BE68(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 48u;
            memory.WriteU32(c.SP + 36u, c.S1);
            c.S1 = 528482304u;
            c.V1 = memory.ReadU32(c.S1 + 164u);
            memory.WriteU32(c.SP + 40u, c.RA);
            memory.WriteU32(c.SP + 32u, c.S0);
            c.A0 = memory.ReadU32(c.V1 + 36u);
            c.S0 = memory.ReadU32(c.V1 + 144u);
            // The triple kept on the stack keeps the pre-call values; the reads after
            // func_80047F60 use it rather than the object.
            memory.WriteU32(c.SP + 16u, c.A0);
            c.V0 = memory.ReadU32(c.V1 + 40u);
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 44u);
            memory.WriteU32(c.SP + 24u, c.V0);
            c.V0 = memory.ReadU32(c.S0 + 4u);
            c.V1 = memory.ReadU32(c.V0 + 144u);
            memory.WriteU32(c.V1, c.A0);
            c.V0 = memory.ReadU32(c.SP + 20u);
            memory.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = memory.ReadU16(c.V1 + 16u);
            c.A0 = memory.ReadU32(c.SP + 24u);
            // Bit 2 of T's halfword +16 picks the second argument. When clear, the saved +40 value
            // is used. When set, the object's +40 word is read again after func_80047F60 returns,
            // so any change made by that call is picked up.
            c.V0 = c.V0 & 2u;

            if (c.V0 == 0u)
            {
                memory.WriteU32(c.V1 + 8u, c.A0);
                c.A0 = memory.ReadU32(c.S0 + 4u);
                c.RA = 2147598088u;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = memory.ReadU32(c.SP + 16u);
                c.A1 = memory.ReadU32(c.SP + 20u);
                c.A2 = memory.ReadU32(c.SP + 24u);
            }
            else
            {
                memory.WriteU32(c.V1 + 8u, c.A0);
                c.A0 = memory.ReadU32(c.S0 + 4u);
                c.RA = 2147598052u;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = memory.ReadU32(c.SP + 16u);
                c.V0 = memory.ReadU32(c.S1 + 164u);
                c.A2 = memory.ReadU32(c.SP + 24u);
                c.A1 = memory.ReadU32(c.V0 + 40u);
            }

            c.A3 = 1u;
            c.RA = 2147598108u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147598116u;
            MediEvil_game.func_80047F98(c, m);
            c.V0 = memory.ReadU32(c.S0 + 4u);
            c.V1 = memory.ReadU32(c.V0 + 12u);
            // Each 16-bit store takes the halfword at the first two bytes of a stack slot; values
            // wider than 16 bits are truncated here.
            c.V0 = memory.ReadU16(c.SP + 16u);
            memory.WriteU16(c.V1 + 20u, (ushort)c.V0);
            c.V0 = memory.ReadU32(c.S0 + 4u);
            c.V1 = memory.ReadU32(c.V0 + 12u);
            c.V0 = memory.ReadU16(c.SP + 20u);
            memory.WriteU16(c.V1 + 22u, (ushort)c.V0);
            c.V0 = memory.ReadU32(c.S0 + 4u);
            c.V1 = memory.ReadU32(c.V0 + 12u);
            c.V0 = memory.ReadU16(c.SP + 24u);
            memory.WriteU16(c.V1 + 24u, (ushort)c.V0);
            c.RA = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Empty body: calling it changes no register and no memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BF80(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Makes one call, func_8003BDC8(46173, 1, 0, 1), inside a 24-byte frame that only
        /// preserves RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BF88(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A0 = 46173u;
            c.A1 = 1u;
            c.A2 = 0u;
            memory.WriteU32(c.SP + 16u, c.RA);
            c.A3 = c.A1;
            c.RA = 2147598244u;
            MediEvil_game.func_8003BDC8(c, m);
            c.RA = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Runs func_80047F60 on the +1328 word of the structure whose address is kept at
        /// 2148466688 - 9412. It then calls func_800485EC(-145, 0, 262, 1). It sets halfword +66 of
        /// the object's +128 structure to 1880 and bit 131072 of that structure's first word, and
        /// ends with func_80047F98.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BFB4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 9412u);
            c.SP = c.SP - 24u;
            memory.WriteU32(c.SP + 16u, c.RA);
            c.A0 = memory.ReadU32(c.V0 + 1328u);
            c.RA = 2147598288u;
            MediEvil_game.func_80047F60(c, m);
            // 4294967151 is the uint form of -145, so the first coordinate is negative.
            c.A0 = 4294967151u;
            c.A1 = 0u;
            c.A2 = 262u;
            c.A3 = 1u;
            c.RA = 2147598308u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = 528482304u;
            c.A0 = memory.ReadU32(c.V0 + 164u);
            c.V1 = memory.ReadU32(c.A0 + 128u);
            c.V0 = 1880u;
            memory.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A0 = memory.ReadU32(c.A0 + 128u);
            c.V0 = memory.ReadU32(c.A0);
            c.V1 = 131072u;
            // OR leaves the other bits of the +128 structure's first word untouched; func_8001C124
            // sets the same bit.
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A0, c.V0);
            c.RA = 2147598360u;
            MediEvil_game.func_80047F98(c, m);
            c.RA = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_80047FC8, zeroes the data block's +12 handle, and calls func_80046D74(1, 1).
        /// It then calls func_800485EC with the object's +40 replaced by -1500. When byte +6 of the
        /// +12 structure is 2, it looks up a second object with func_80049B64(46021, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C028(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 32u;
            memory.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.V0 = memory.ReadU32(c.S1 + 164u);
            memory.WriteU32(c.SP + 24u, c.RA);
            memory.WriteU32(c.SP + 16u, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 144u);
            c.RA = 2147598412u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            // Zeroing block+12 means a later func_8001C0E4 will skip its DestroyFragments call.
            memory.WriteU32(c.S0 + 12u, 0u);
            c.RA = 2147598428u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = memory.ReadU32(c.S1 + 164u);
            // 4294965796 is the uint form of -1500, used as the second coordinate.
            c.A1 = 4294965796u;
            c.A0 = memory.ReadU32(c.V0 + 36u);
            c.A2 = memory.ReadU32(c.V0 + 44u);
            c.A3 = 1u;
            c.RA = 2147598452u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = memory.ReadU32(c.S1 + 164u);
            c.V0 = memory.ReadU32(c.V0 + 12u);
            c.V1 = memory.ReadU8(c.V0 + 6u);
            c.V0 = 2u;

            if (c.V1 != c.V0)
            {
                c.A0 = 46021u;
            }
            else
            {
                c.A0 = 46021u;
                c.A1 = 1u;
                c.RA = 2147598492u;
                MediEvil_game.func_80049B64(c, m);
                c.S0 = c.V0;

                // A zero result from func_80049B64 skips the rest. Otherwise S0 becomes the found
                // object: it is placed at its own +36/+44 with this object's +40 word. Then this
                // object's address is written into the first word of the found object's +144
                // block.
                if (c.S0 != 0u)
                {
                    c.A0 = memory.ReadU32(c.S0 + 36u);
                    c.V0 = memory.ReadU32(c.S1 + 164u);
                    c.A2 = memory.ReadU32(c.S0 + 44u);
                    c.A1 = memory.ReadU32(c.V0 + 40u);
                    c.A3 = 1u;
                    c.RA = 2147598528u;
                    MediEvil_game.func_800485EC(c, m);
                    c.V1 = memory.ReadU32(c.S0 + 144u);
                    c.V0 = memory.ReadU32(c.S1 + 164u);
                    memory.WriteU32(c.V1, c.V0);
                }
            }

            c.RA = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Passes the data block's +12 word to DestroyFragments only when it is non-zero, so a
        /// block cleared by func_8001C028 or never set leads to no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C0E4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            memory.WriteU32(c.SP + 16u, c.RA);
            c.V0 = memory.ReadU32(c.V0 + 144u);
            c.A0 = memory.ReadU32(c.V0 + 12u);

            if (c.A0 != 0u)
            {
                c.RA = 2147598612u;
                MediEvil_game.DestroyFragments(c, m);
            }

            c.RA = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Zeroes 8 bytes at SP+56 through func_800AC6D0(SP+56, 0, 8), then acts on the signed byte
        /// at object+92. With 2 it builds two stack records, stores a handle at block+12 and calls
        /// func_80066E28(131, …). With 3 it resets the block's motion words and makes the same
        /// call. With 1 it sets angle-like halfwords on the object's +128 structure. Other values
        /// do nothing after the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C124(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 88u;
            memory.WriteU32(c.SP + 76u, c.S3);
            // S3 keeps the address of the 8-byte area at SP+56 so it can be passed to
            // func_80054904 as A3.
            c.S3 = c.SP + 56u;
            c.A0 = c.S3;
            c.A1 = 0u;
            c.A2 = 8u;
            memory.WriteU32(c.SP + 80u, c.RA);
            memory.WriteU32(c.SP + 72u, c.S2);
            memory.WriteU32(c.SP + 68u, c.S1);
            memory.WriteU32(c.SP + 64u, c.S0);
            c.RA = 2147598672u;
            MediEvil_game.func_800AC6D0(c, m);
            c.S2 = 528482304u;
            c.A1 = memory.ReadU32(c.S2 + 164u);
            c.V0 = 2u;
            c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 92u);
            c.S1 = memory.ReadU32(c.A1 + 144u);

            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                // First record at SP+24: halfword 1 at +24, bytes 50 and 4/60 at +26 and +28/+29,
                // a zero halfword at +30, word 763 at +32 and the object pointer at +36.
                // func_800580B8 gets its address, and its V0 goes into block+12.
                c.A0 = c.SP + 24u;
                c.S0 = 1u;
                c.V0 = 50u;
                memory.WriteU8(c.SP + 26u, (byte)c.V0);
                c.V0 = 4u;
                memory.WriteU8(c.SP + 28u, (byte)c.V0);
                c.V0 = 60u;
                memory.WriteU8(c.SP + 29u, (byte)c.V0);
                c.V0 = 763u;
                memory.WriteU16(c.SP + 24u, (ushort)c.S0);
                memory.WriteU16(c.SP + 30u, (ushort)0);
                memory.WriteU32(c.SP + 32u, c.V0);
                memory.WriteU32(c.SP + 36u, c.A1);
                c.RA = 2147599040u;
                MediEvil_game.func_800580B8(c, m);
                // Second record at SP+40: bytes 1, 8, 0, 0 at +40..+43, word 0xFFFFFFFF at +44,
                // and bytes 64, 64, 64 at +48..+50. Its address goes to func_8002B980, whose V0 is
                // kept in S0.
                c.A0 = c.SP + 40u;
                memory.WriteU32(c.S1 + 12u, c.V0);
                c.V0 = 8u;
                memory.WriteU8(c.SP + 41u, (byte)c.V0);
                c.V0 = uint.MaxValue;
                memory.WriteU32(c.SP + 44u, c.V0);
                c.V0 = 64u;
                memory.WriteU8(c.SP + 40u, (byte)c.S0);
                memory.WriteU8(c.SP + 42u, (byte)0);
                memory.WriteU8(c.SP + 43u, (byte)0);
                memory.WriteU8(c.SP + 48u, (byte)c.V0);
                memory.WriteU8(c.SP + 49u, (byte)c.V0);
                memory.WriteU8(c.SP + 50u, (byte)c.V0);
                c.RA = 2147599096u;
                MediEvil_game.func_8002B980(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A2 = 2148401152u;
                c.A2 = c.A2 + 4144u;
                c.A3 = c.S3;
                c.A1 = memory.ReadU32(c.S2 + 164u);
                // The fifth argument to func_80054904 is 10, at SP+16. A0 is S0, A1 the object, A2
                // = 2148401152 + 4144 and A3 the zeroed area.
                c.V0 = 10u;
                memory.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147599132u;
                MediEvil_game.func_80054904(c, m);
                c.A0 = c.S0;
                c.RA = 2147599140u;
                MediEvil_game.func_8002BA9C(c, m);
                c.A0 = 131u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                // SP+16 is reused for func_80066E28's fifth argument, now zero.
                memory.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147599208u;
                MediEvil_game.func_80066E28(c, m);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                // Values from 3 upward land here, but only exact 3 acts. It zeroes block words +8,
                // +16 and +20, replaces +4 with its quarter negated (800 becomes -200), and calls
                // func_80066E28(131, 0, 0, 0, 0).
                if (c.V0 == 0u)
                {
                    c.V0 = 3u;
                    c.A0 = 131u;

                    if (c.V1 == c.V0)
                    {
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.V0 = memory.ReadU32(c.S1 + 4u);
                        c.A3 = c.A1;
                        memory.WriteU32(c.S1 + 8u, 0u);
                        memory.WriteU32(c.S1 + 16u, 0u);
                        memory.WriteU32(c.S1 + 20u, 0u);
                        c.V0 = (uint)((int)c.V0 >> 2);
                        c.V0 = 0u - c.V0;
                        memory.WriteU32(c.S1 + 4u, c.V0);
                        memory.WriteU32(c.SP + 16u, 0u);
                        c.RA = 2147599208u;
                        MediEvil_game.func_80066E28(c, m);
                    }
                }
                else
                {
                    c.V0 = 1u;

                    // Values below 3 act only when exactly 1; zero and negatives fall through
                    // untouched.
                    if (c.V1 == c.V0)
                    {
                        memory.WriteU32(c.S1 + 4u, 0u);
                        c.V0 = memory.ReadU32(c.A1 + 12u);
                        c.V0 = memory.ReadU8(c.V0 + 6u);

                        // With V1 = 1 this condition means byte +6 equals 1. Byte 0 and bytes of 2
                        // or more go to the other branch.
                        if (c.V0 != 0u && c.V0 == c.V1)
                        {
                            memory.WriteU16(c.S1, (ushort)0);
                            c.V0 = memory.ReadU32(c.A1 + 128u);
                            memory.WriteU16(c.V0 + 64u, (ushort)0);
                            c.V0 = memory.ReadU32(c.A1 + 12u);
                            c.V0 = memory.ReadU8(c.V0 + 17u);
                            c.V1 = memory.ReadU32(c.A1 + 128u);
                            c.V0 = c.V0 << 4;
                            // Halfword +66 becomes byte +17 times 16, the same scaling
                            // func_8001BBB4 uses.
                            memory.WriteU16(c.V1 + 66u, (ushort)c.V0);
                            c.RA = 2147598836u;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V1 = c.V0;
                            c.V0 = memory.ReadU32(c.S2 + 164u);
                            c.A1 = memory.ReadU32(c.V0 + 128u);
                            // Adding 511 before the shift makes negatives round toward zero, so
                            // the next three lines compute -(V1 % 512) - 512 with C# remainder.
                            // For 1300: 1024 - 1300 - 512 = -788. For -100: 0 + 100 - 512 = -412.
                            if ((int)c.V1 >= 0)
                            {
                                c.A0 = c.V1;
                            }
                            else
                            {
                                c.A0 = c.V1;
                                c.A0 = c.V1 + 511u;
                            }
                            c.V0 = (uint)((int)c.A0 >> 9);
                            c.V0 = c.V0 << 9;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 - 512u;
                            memory.WriteU16(c.A1 + 68u, (ushort)c.V0);
                        }
                        else
                        {
                            // Halfword 0 of the block becomes 5 when byte +6 is zero, and 0 when
                            // it is 2 or more.
                            if (c.V0 == 0u)
                            {
                                c.V0 = 5u;
                                memory.WriteU16(c.S1, (ushort)c.V0);
                            }
                            else
                            {
                                memory.WriteU16(c.S1, (ushort)0);
                            }

                            c.V0 = memory.ReadU32(c.A1 + 128u);
                            memory.WriteU16(c.V0 + 64u, (ushort)0);
                            c.RA = 2147598904u;
                            MediEvil_game.func_800A43B8(c, m);
                            c.A0 = memory.ReadU32(c.S2 + 164u);
                            c.V1 = memory.ReadU32(c.A0 + 128u);
                            // Masking keeps the func_800A43B8 result in 0..4095, so 5000 is stored
                            // as 904. Halfword +68 is then zeroed.
                            c.V0 = c.V0 & 4095u;
                            memory.WriteU16(c.V1 + 66u, (ushort)c.V0);
                            c.V0 = memory.ReadU32(c.A0 + 128u);
                            memory.WriteU16(c.V0 + 68u, (ushort)0);
                        }

                        // Both byte +6 cases end the same way: bit 131072 is set in the first word
                        // of the +128 structure, and halfword +98 of the object is set to 15.
                        c.V0 = 528482304u;
                        c.A1 = memory.ReadU32(c.V0 + 164u);
                        c.A0 = memory.ReadU32(c.A1 + 128u);
                        c.V0 = memory.ReadU32(c.A0);
                        c.V1 = 131072u;
                        c.V0 = c.V0 | c.V1;
                        memory.WriteU32(c.A0, c.V0);
                        c.V0 = 15u;
                        memory.WriteU16(c.A1 + 98u, (ushort)c.V0);
                    }
                }
            }

            c.RA = memory.ReadU32(c.SP + 80u);
            c.S3 = memory.ReadU32(c.SP + 76u);
            c.S2 = memory.ReadU32(c.SP + 72u);
            c.S1 = memory.ReadU32(c.SP + 68u);
            c.S0 = memory.ReadU32(c.SP + 64u);
            c.SP = c.SP + 88u;
        }
    }
}
