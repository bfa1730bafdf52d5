/*
 * These routines run on an emulated register context and memory, and most of them read a shared
 * record whose address is stored at a fixed base plus 164. Each one lowers SP to make a frame and
 * saves RA and any S registers it uses. It passes arguments in A0–A3 plus stack slots from SP+16
 * up, then restores the registers and SP. V0 carries the result where one is set: 0 or 1 in most
 * routines, while a few leave it as their last call left it. Several routines change flag words at
 * record offsets 76, 80 and 84 and the byte at 52, and bits set in one routine are cleared in
 * another. Two routines walk a circular list and count entries that match.
 */
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

#pragma warning disable IDE0059
#pragma warning disable CS0164

namespace Recompiled
{
    public static partial class MediEvil_sf
    {
        /// <summary>
        /// Copies the three words at record offsets 36, 40 and 44 into a stack buffer, lowering the
        /// middle one by 150. It then hands the buffer to a routine reached by address and calls
        /// func_80046F04. If the signed byte at offset 92 is 18 or 13, it finishes with
        /// func_80046D74(14, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012220(CpuContext c, IMemory m)
        {
            // The explicit cast to PSMemory throws if the IMemory passed in is of another type.
            PSMemory a = (PSMemory)m;
            c.SP -= 40u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 36u, c.RA);
            c.V0 = a.ReadU32(c.V1 + 36u);
            c.A0 = 1u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.A1 = (c.SP + 16u) & 0xFFFFFFFF;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.V0 -= 150u;
            // Slot SP+20 is written twice, so the callee sees only the adjusted value. For
            // example, 500 becomes 350, and a word below 150 wraps around as unsigned.
            a.WriteU32(c.SP + 20u, c.V0);
            a.WriteU32(c.SP + 24u, c.V1);
            // The call goes through the dispatcher by target address. A0 is 1 and A1 points at the
            // stack buffer, which stays valid until SP is raised at the end.
            c.RA = 0x80012260;Dispatcher.Call(c, m, 2147574512u);
            c.RA = 0x80012268;MediEvil_game.func_80046F04(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            // The byte is sign-extended, so values of 0x80 and above become negative and never
            // equal 18 or 13.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.V0 = 18u;
            bool isEighteen = c.V1 == c.V0;
            c.V0 = 13u;
            if (isEighteen || c.V1 == c.V0)
            {
                c.A0 = 14u;
                c.A1 = 1u;
                c.RA = 0x80012294;MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            // V0 is 1 whichever branch ran.
            c.V0 = 1u;
            c.SP += 40u;
        }

        /// <summary>
        /// Calls func_80046D74(14, 1) only when the signed halfword at record offset 98 is zero or
        /// negative, and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122A8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            // Sign extension matters here: 0xFFFF reads as -1, which is not positive, so the call
            // happens, while 5 skips it.
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
            if ((int)c.V0 > 0)
            {
                c.A0 = 14u;
            }
            else
            {
                c.A0 = 14u;
                c.A1 = 1u;
                c.RA = 0x800122D0;MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP += 24u;
        }

        /// <summary>
        /// Builds a three-word vector and passes it through func_8005C874. It offsets the result by
        /// the record's words at 36/40/44 and passes that to func_8003B088. It then copies one
        /// output halfword into the object at offset 128, sets flag bits there, writes 45 into the
        /// object at offset 144, and makes two more calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122E0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 56u;
            a.WriteU32(c.SP + 40u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 48u, c.RA);
            a.WriteU32(c.SP + 44u, c.S1);
            // S1 is loaded before the calls because it is callee-saved, and it is used again only
            // after the first two calls.
            c.S1 = a.ReadU32(c.V0 + 144u);
            c.A1 = a.ReadU32(c.V0 + 124u);
            // The halfwords at 20, 26 and 32 are sign-extended into the buffer at SP+16.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 20u);
            c.A0 = (c.SP + 16u) & 0xFFFFFFFF;
            a.WriteU32(c.SP + 16u, c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 26u);
            // A0 and A2 both point at the buffer, and A1 is the word at offset 124 plus 8.
            c.A2 = c.A0;
            a.WriteU32(c.SP + 20u, c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 32u);
            c.A1 = (c.A1 + 8u) & 0xFFFFFFFF;
            a.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x80012328;MediEvil_game.func_8005C874(c, m);

            // Each buffer word, as func_8005C874 left it, gets the matching record word added. For
            // example, -16 plus 1000 gives 984.
            c.A1 = (c.SP + 16u) & 0xFFFFFFFF;
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.SP + 16u);
            c.V1 = a.ReadU32(c.A0 + 36u);
            c.A2 = (c.SP + 32u) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = a.ReadU32(c.SP + 20u);
            c.V1 = a.ReadU32(c.A0 + 40u);
            c.A3 = 0u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.SP + 24u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            // A0 is record+36, A1 is the summed buffer, A2 is the output area at SP+32, and A3 is
            // 0.
            c.A0 = (c.A0 + 36u) & 0xFFFFFFFF;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x80012370;MediEvil_game.func_8003B088(c, m);

            c.A0 = a.ReadU32(c.S0 + 164u);
            // The halfword at SP+34 comes from the output area. It is stored at offset 66 of the
            // object at 128, where func_8001253C_sf later reads it.
            c.V0 = a.ReadU16(c.SP + 34u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A0 = a.ReadU32(c.A0 + 128u);
            // OR-ing in 131072|1 sets two bits of the object's first word and leaves the rest
            // unchanged.
            c.V1 = 131072u;
            c.V0 = a.ReadU32(c.A0);
            c.V1 = c.V1 | 1u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0, c.V0);
            c.V0 = 45u;
            a.WriteU16(c.S1 + 36u, (ushort)c.V0);
            c.RA = 0x800123A8;MediEvil_game.func_80046F04(c, m);

            c.A0 = 127u;
            c.A1 = 1u;
            c.RA = 0x800123B4;MediEvil_game.func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.V0 = 0u;
            c.SP += 56u;
        }

        /// <summary>
        /// Checks a flag byte in a table entry chosen by the object at record offset 12. If the
        /// flag is set, the routine marks that object with 512 and calls func_80046D74 with A1 = 1.
        /// A0 is 14 when the object's byte at 6 is nonzero; otherwise A0 is 19 and two record flags
        /// are set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800123CC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A2 = a.ReadU32(c.V0 + 164u);
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.A2 + 12u);
            // The table base is 2148466688 minus 5844. The word at offset 48 of the object is
            // added as a byte offset, and the flag is the byte at +8 of the resulting address.
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.A0 + 48u);
            c.V0 -= 5844u;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1 + 8u);
            if (c.V0 != 0u)
            {
                c.V0 = a.ReadU32(c.A0 + 40u);
                c.V0 = c.V0 | 512u;
                a.WriteU32(c.A0 + 40u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 12u);
                c.V0 = a.ReadU8(c.V0 + 6u);
                // func_8001265C tests the same byte at offset 6 of this object.
                if (c.V0 != 0u)
                {
                    c.A0 = 14u;
                    c.A1 = 1u;
                }
                else
                {
                    c.A0 = 14u;
                    // A0 ends as 19 in this branch.
                    c.A0 = 19u;
                    c.A1 = 1u;
                    c.V0 = a.ReadU32(c.A2 + 80u);
                    c.V1 = a.ReadU32(c.A2 + 76u);
                    // The 4096 bit at +80 and the 64 bit at +76 set here are both cleared by
                    // func_80012468.
                    c.V0 = c.V0 | 4096u;
                    c.V1 = c.V1 | 64u;
                    a.WriteU32(c.A2 + 80u, c.V0);
                    a.WriteU32(c.A2 + 76u, c.V1);
                }
                c.RA = 0x80012458;MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP += 24u;
        }

        /// <summary>
        /// Works on the object at record offset 116. If its signed byte at 95 is 1, it calls
        /// func_8003C74C with halved coordinates. If its byte at 92 is 16, it resets that byte,
        /// clears record flags, sets a byte flag and calls func_80046D74(1, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012468(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.A0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 28u, c.RA);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 95u);
            c.V0 = 1u;
            c.A2 = 0u;
            if (c.V1 == c.V0)
            {
                c.A1 = a.ReadU16(c.A0 + 20u);
                c.A3 = a.ReadU16(c.A0 + 32u);
                a.WriteU32(c.SP + 16u, c.V1);
                a.WriteU32(c.SP + 20u, c.V1);
                // Shifting left 16 and then arithmetic-right 17 sign-extends the halfword and
                // halves it, rounding downward. For example, 200 becomes 100 and 0xFFFB (-5)
                // becomes -3.
                c.A1 = c.A1 << 16;
                c.A1 = (uint)((int)c.A1 >> 17);
                c.A3 = c.A3 << 16;
                c.A3 = (uint)((int)c.A3 >> 17);
                c.RA = 0x800124B8;MediEvil_game.func_8003C74C(c, m);
            }
            // The record and the object pointer are read again after the call rather than reused
            // from registers.
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A2 = a.ReadU32(c.V0 + 116u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A2 + 92u);
            c.V0 = 16u;
            c.T0 = 4294836224u;
            if (c.V1 == c.V0)
            {
                c.T0 = c.T0 | 65535u;
                c.A0 = 1u;
                c.A1 = c.A0;
                // Writing 0 to the byte means this block runs again only after the byte is set
                // back to 16.
                a.WriteU8(c.A2 + 92u, (byte)0);
                c.A2 = a.ReadU32(c.S0 + 164u);
                // The masks clear the 4096, 2048 and 16 bits at +80, the 65536 bit at +84 and the
                // 64 bit at +76. The byte at 52 then gains 8.
                c.A3 = 4294961135u;
                c.V0 = a.ReadU32(c.A2 + 80u);
                c.V1 = a.ReadU32(c.A2 + 84u);
                c.V0 = c.V0 & c.A3;
                c.V1 = c.V1 & c.T0;
                a.WriteU32(c.A2 + 80u, c.V0);
                c.V0 = a.ReadU32(c.A2 + 76u);
                c.A3 = 4294967231u;
                a.WriteU32(c.A2 + 84u, c.V1);
                c.V1 = a.ReadU8(c.A2 + 52u);
                c.V0 = c.V0 & c.A3;
                c.V1 = c.V1 | 8u;
                a.WriteU32(c.A2 + 76u, c.V0);
                a.WriteU8(c.A2 + 52u, (byte)c.V1);
                c.RA = 0x80012528;MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP += 32u;
        }

        /// <summary>
        /// Passes 22 and 0 to func_80043434, together with record halfwords 36 and 40 (the latter
        /// minus 150) and, on the stack, halfword 44 and the halfword at +66 of the object at 128.
        /// It then calls func_800434EC with whatever registers the first call leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001253C_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A0 = 22u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.V1 = a.ReadU16(c.V0 + 44u);
            c.A2 = a.ReadU16(c.V0 + 36u);
            c.A3 = a.ReadU16(c.V0 + 40u);
            c.A1 = 0u;
            a.WriteU32(c.SP + 16u, c.V1);
            c.V0 = a.ReadU32(c.V0 + 128u);
            // Subtracting and then masking keeps the result within 16 bits. For example, 100
            // becomes 65486.
            c.A3 -= 150u;
            c.V0 = a.ReadU16(c.V0 + 66u);
            c.A3 &= 65535u;
            a.WriteU32(c.SP + 20u, c.V0);
            c.RA = 0x8001257C;MediEvil_game.func_80043434(c, m);
            c.RA = 0x80012584;MediEvil_game.func_800434EC(c, m);

            c.RA = a.ReadU32(c.SP + 24u);
            c.SP += 32u;
        }

        /// <summary>
        /// Calls func_800485EC with the record words at 36, 40 and 44 and 1, then
        /// func_80066E28(127, 0, 0, 0) with a fifth argument of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012594(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP -= 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 36u);
            c.A1 = a.ReadU32(c.V0 + 40u);
            c.A2 = a.ReadU32(c.V0 + 44u);
            c.A3 = 1u;
            c.RA = 0x800125B8;MediEvil_game.func_800485EC(c, m);
            c.A0 = 127u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x800125D0;MediEvil_game.func_80066E28(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.SP += 32u;
        }

        /// <summary>
        /// Walks a circular list whose head sits at 2148466688 minus 6012, following the word at
        /// +4. It returns 0 once three nodes match and 1 otherwise, including when the list is
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125E0_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V1 = c.V0 - 6012u;
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 - 6012u;
            c.A0 = 0u;
            // If the head's next pointer is the head itself, the list is empty and V0 is 1.
            if (c.V1 != c.V0)
            {
                c.A3 = 22u;
                c.A2 = 1u;
                c.A1 = c.V0;
                do
                {
                    // Interrupts are polled on every node visited.
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 12u);
                    c.V0 = a.ReadU16(c.V0 + 4u);
                    // A node matches when the halfword at +4 of the object at node+12 is 22 and
                    // the node's signed byte at +92 is not 1.
                    if (c.V0 == c.A3)
                    {
                        c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
                        if (c.V0 != c.A2)
                        {
                            c.A0 = c.A0 + 1u;
                            // With two matching nodes the walk reaches the head and returns 1,
                            // while the third match returns 0 at once.
                            c.V0 = (uint)(c.A0 < 3u ? 1 : 0);
                            if (c.V0 == 0u) {c.V0 = 0u;return;}
                            c.V0 = 0u;
                        }
                    }
                    c.V1 = a.ReadU32(c.V1 + 4u);
                } while (c.V1 != c.A1);
            }
            c.V0 = 1u;
        }

        /// <summary>
        /// Runs the same loop from registers the caller sets: V0 is the head, V1 a first node that
        /// is not the head, A0 the count so far, A2 the excluded byte value and A3 the type to
        /// match. The do-while examines V1 before checking for the head.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_sf(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = c.V0;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.V0 = a.ReadU16(c.V0 + 4u);
                if (c.V0 == c.A3)
                {
                    c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
                    if (c.V0 != c.A2)
                    {
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint)(c.A0 < 3u ? 1 : 0);
                        if (c.V0 == 0u) {c.V0 = 0u;return;}
                        c.V0 = 0u;
                    }
                }
                c.V1 = a.ReadU32(c.V1 + 4u);
            } while (c.V1 != c.A1);
            c.V0 = 1u;
        }

        /// <summary>
        /// Calls func_80047FC8 and then fills the object at record offset 140. It zeroes words 0, 4
        /// and 24, calls func_80068788 on the block at +28, and writes fixed values and source
        /// bytes into words 40–68. It then calls func_80046D74 and adjusts flags, choosing the case
        /// by the byte at offset 6 of the object at record offset 12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001265C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            // S0 keeps the object from record+8 across the calls, and its bytes 91 and 90 are read
            // later.
            c.S0 = a.ReadU32(c.V0 + 8u);
            c.RA = 0x80012680;MediEvil_game.func_80047FC8(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V0 + 24u, 0u);
            c.V0 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V0 + 4u, 0u);
            a.WriteU32(c.V0, 0u);
            c.A1 = a.ReadU32(c.V1 + 140u);
            c.A0 = a.ReadU8(c.S0 + 91u);
            c.A1 = (c.A1 + 28u) & 0xFFFFFFFF;
            c.RA = 0x800126B4;MediEvil_game.func_80068788(c, m);

            c.V1 = a.ReadU32(c.S1 + 164u);
            c.A0 = a.ReadU32(c.V1 + 140u);
            c.V0 = 62u;
            a.WriteU32(c.A0 + 40u, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140u);
            c.V0 = 22u;
            a.WriteU32(c.A0 + 44u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V0 + 48u, 0u);
            c.A0 = a.ReadU32(c.V1 + 140u);
            c.V0 = 62500u;
            a.WriteU32(c.A0 + 52u, c.V0);
            c.V0 = 2148401152u;
            c.V0 = a.ReadU16(c.V0 + 4576u);
            c.A1 = a.ReadU32(c.V1 + 140u);
            // Copying the halfword into both halves gives, for example, 0x12341234 from 0x1234.
            c.A0 = c.V0 << 16;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.A1 + 56u, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140u);
            c.V0 = 327680u;
            a.WriteU32(c.A0 + 60u, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140u);
            c.V0 = a.ReadU8(c.S0 + 90u);
            a.WriteU32(c.A0 + 64u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V0 + 68u, 0u);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 6u);
            if (c.V0 != 0u)
            {
                c.A0 = 1u;
                c.A1 = c.A0;
                // In this branch the 16 bit at +84 is cleared and the 16 bit at +80 is set, which
                // func_80012468 clears again. The 4 and 8 bits of byte 52 are also cleared, and 8
                // is the bit func_80012468 sets.
                c.RA = 0x80012774;MediEvil_game.func_80046D74(c, m);
                c.A0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.A0 + 84u);
                c.V1 = 4294967279u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 84u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = a.ReadU8(c.A0 + 52u);
                c.V0 = c.V0 | 16u;
                c.V1 = c.V1 & 243u;
                a.WriteU32(c.A0 + 80u, c.V0);
                a.WriteU8(c.A0 + 52u, (byte)c.V1);
            }
            else
            {
                c.A0 = 1u;
                // A0 ends as 2 before func_80046D74, and the 32768 bit at +76 is set afterwards.
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 0x80012750;MediEvil_game.func_80046D74(c, m);
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V1 + 76u);
                c.V0 = c.V0 | 32768u;
                a.WriteU32(c.V1 + 76u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }
    }
}
