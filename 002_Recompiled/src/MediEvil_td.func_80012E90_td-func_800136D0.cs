/*
 * These routines work on a CpuContext and PSMemory, around two shared pieces of state. One is an
 * object C, whose address is read from 528482304+164. The other is a record R, whose address is
 * stored at C+144. func_80012E90_td fills R's slots at +8, +12 and +84 with call results.
 * func_80012F0C_td flags the objects at +8 and +12 and empties +84 back to -1. func_80012F90_td
 * reads R+0 and R+2 as two 16-bit counters that it steps by 15, copies C's fields into R's two
 * blocks, and hands each block to func_800A8C80. Four other routines read R's first word as a
 * pointer P, which func_800135D8 sets; func_800132BC, func_800133F4 and func_800136D0 then step
 * P's halfwords +0, +2 and +4 and move its word +8 between the values 2 and 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;
using static Recompiled.MediEvil_game;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// Expects S1 to hold R, and SP to point at a 32-byte frame with RA, S1 and S0 saved at
        /// +24, +20 and +16, which it reloads at the end. The incoming S0 becomes the first
        /// argument of the first func_800A8DC0 call. The incoming V0 is moved into S0, and the
        /// second call takes its A0 from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_td(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = c.S0;
            // Both func_800A8DC0 calls pass a block inside R (R+16, then R+48) together with 128
            // and 0. Their results go to R+8 and R+12, which func_80012F0C_td later reads.
            c.A1 = c.S1 + 16u;
            c.A2 = 128u;
            c.A3 = 0u;
            c.S0 = c.V0;
            c.RA = 2147561128u;
            func_800A8DC0(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1 + 48u;
            c.A2 = 128u;
            c.A3 = 0u;
            // The first result is stored only after the second call's arguments are loaded, while
            // V0 still holds it.
            mem.WriteU32(c.S1 + 8u, (uint)c.V0);
            c.RA = 2147561152u;
            func_800A8DC0(c, m);
            // S0 is loaded with a fixed base that both func_8009F530 calls use. Before each call,
            // the word at base-9292 is loaded again as A1.
            c.S0 = 2148466688u;
            c.A0 = (uint)mem.ReadU32(c.S1 + 8u);
            c.A1 = (uint)mem.ReadU32(c.S0 - 9292u);
            c.A2 = 0u;
            mem.WriteU32(c.S1 + 12u, (uint)c.V0);
            c.RA = 2147561176u;
            func_8009F530(c, m);
            c.A0 = (uint)mem.ReadU32(c.S1 + 12u);
            c.A1 = (uint)mem.ReadU32(c.S0 - 9292u);
            c.A2 = 0u;
            c.RA = 2147561192u;
            func_8009F530(c, m);
            // The result of func_80048548(125, 1) is kept at R+84. func_80012F0C_td treats
            // 4294967295 (-1) in that slot as empty, and func_80012F90_td passes the slot's word
            // to func_8006839C.
            c.A0 = 125u;
            c.A1 = 1u;
            c.RA = 2147561204u;
            func_80048548(c, m);
            mem.WriteU32(c.S1 + 84u, (uint)c.V0);
            c.RA = (uint)mem.ReadU32(c.SP + 24u);
            c.S1 = (uint)mem.ReadU32(c.SP + 20u);
            c.S0 = (uint)mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Sets bit 256 in the halfword at +10 of each object stored at R+8 and R+12, then calls
        /// func_80048214. If R+84 is not -1, it passes that word with 1 to func_8006820C and then
        /// writes -1 back, so a repeated call skips the release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F0C_td(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = (uint)mem.ReadU32(c.V0 + 164u);
            // Opens a 32-byte frame. RA, S1 and S0 are saved here because the calls below
            // overwrite RA, and the code keeps R in S0 and the -1 marker in S1.
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, (uint)c.RA);
            mem.WriteU32(c.SP + 20u, (uint)c.S1);
            mem.WriteU32(c.SP + 16u, (uint)c.S0);
            c.S0 = (uint)mem.ReadU32(c.V0 + 144u);
            c.V1 = (uint)mem.ReadU32(c.S0 + 8u);
            c.V0 = (uint)mem.ReadU16(c.V1 + 10u);
            // The OR keeps the halfword's other bits, and the 16-bit write leaves the neighbouring
            // bytes untouched.
            c.V0 = c.V0 | 256u;
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.V1 = (uint)mem.ReadU32(c.S0 + 12u);
            c.V0 = (uint)mem.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 | 256u;
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.RA = 2147561312u;
            func_80048214(c, m);
            c.A0 = (uint)mem.ReadU32(c.S0 + 84u);
            // 4294967295 is -1 as a 32-bit value, the empty marker for R+84. S1 keeps it so it can
            // be written into the slot after func_8006820C.
            c.S1 = 4294967295u;
            if (c.A0 != c.S1)
            {
                c.A1 = 1u;
                c.RA = 2147561336u;
                func_8006820C(c, m);
                mem.WriteU32(c.S0 + 84u, (uint)c.S1);
            }
            c.RA = (uint)mem.ReadU32(c.SP + 24u);
            c.S1 = (uint)mem.ReadU32(c.SP + 20u);
            c.S0 = (uint)mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Steps the signed 16-bit counters at R+0 and R+2 toward each other by 15 per call; the
        /// word at R+4 picks the direction. It derives a value in A2 and calls func_8006839C(R+84,
        /// 1, A2). It then rebuilds R's two copies of C's fields and passes each copy to
        /// func_800A8C80, together with a vector built from one counter. Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F90_td(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // startSound marks the two turn-around cases. On those, func_80048548 is called with
            // 126 and 1, and A2 for func_8006839C becomes 0.
            bool startSound = false;
            c.V0 = 528482304u;
            c.V0 = (uint)mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 36u, (uint)c.RA);
            mem.WriteU32(c.SP + 32u, (uint)c.S0);
            c.S0 = (uint)mem.ReadU32(c.V0 + 144u);
            c.V0 = (uint)mem.ReadU32(c.S0 + 4u);
            // A nonzero R+4 means R+0 shrinks while R+2 grows; zero means the reverse.
            if (c.V0 != 0u)
            {
                c.V0 = (uint)mem.ReadU16(c.S0);
                c.V0 = (uint)(short)c.V0;
                c.V1 = (uint)mem.ReadU16(c.S0);
                // If R+0 is below 15 (signed), the direction flips: R+4 becomes 0 and neither
                // counter changes on this call.
                c.V0 = (int)c.V0 < 15 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.A0 = 126u;
                    c.A1 = 1u;
                    mem.WriteU32(c.S0 + 4u, 0u);
                    startSound = true;
                }
                else
                {
                    c.A0 = 126u;
                    // Subtracting 15 from the unsigned read and storing 16 bits gives the same
                    // bits as signed arithmetic. Example: R+0 = 2000 and R+2 = 100 become R+0 =
                    // 1985 and R+2 = 115.
                    c.V0 = c.V1 - 15u;
                    mem.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = (uint)mem.ReadU16(c.S0 + 2u);
                    c.V1 = (uint)mem.ReadU16(c.S0);
                    c.A0 = c.V0 + 15u;
                    // Shifting left 16 and then arithmetic right 16 sign-extends the new R+0. The
                    // later arithmetic shift right by 20 of the same V1 gives that value divided
                    // by 16, rounded toward minus infinity.
                    c.V1 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V1 >> 16);
                    // While the shrinking counter is below 1024, A2 = new R+0 >> 4, and a negative
                    // result becomes 0. Example: R+0 = 1030 becomes 1015, so A2 = 63.
                    c.V0 = (int)c.V0 < 1024 ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        mem.WriteU16(c.S0 + 2u, (ushort)c.A0);
                        c.V0 = (uint)((int)c.V1 >> 20);
                        if ((int)c.V0 >= 0)
                        {
                            c.A2 = c.V0;
                        }
                        else
                        {
                            // The first assignment is overwritten, so a negative quotient ends up
                            // as 0.
                            c.A2 = c.V0;
                            c.A2 = 0u;
                        }
                        c.A0 = (uint)mem.ReadU32(c.S0 + 84u);
                        c.A1 = 1u;
                        // The two shifts sign-extend A2 from 16 bits before the call.
                        c.A2 = c.A2 << 16;
                        c.A2 = (uint)((int)c.A2 >> 16);
                    }
                    else
                    {
                        mem.WriteU16(c.S0 + 2u, (ushort)c.A0);
                        // At 1024 and above, A2 comes from the growing counter: (short)(R+2 + 15)
                        // >> 2, capped at 30. Example: R+2 = 100 becomes 115, so A2 = 28. R+2 =
                        // 200 becomes 215, which gives 53, capped to 30.
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 18);
                        c.A2 = c.V0;
                        c.V0 = (int)c.V0 < 31 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.A2 = 30u;
                        }
                        c.A0 = (uint)mem.ReadU32(c.S0 + 84u);
                        c.A1 = 1u;
                        c.A2 = c.A2 << 16;
                        c.A2 = (uint)((int)c.A2 >> 16);
                    }
                }
            }
            else
            {
                // Mirror of the branch above with the two counters' roles swapped. Here R+2
                // shrinks, and if it is below 15 the code sets R+4 to 1 and changes neither
                // counter.
                c.V0 = (uint)mem.ReadU16(c.S0 + 2u);
                c.V0 = (uint)(short)c.V0;
                c.V0 = (int)c.V0 < 15 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.A0 = 126u;
                    c.A1 = 1u;
                    c.V0 = c.A1;
                    mem.WriteU32(c.S0 + 4u, (uint)c.V0);
                    startSound = true;
                }
                else
                {
                    c.A0 = 126u;
                    c.V0 = (uint)mem.ReadU16(c.S0);
                    c.V1 = (uint)mem.ReadU16(c.S0 + 2u);
                    // Both counters are stored before the range test, which then checks the new
                    // R+2.
                    c.V0 = c.V0 + 15u;
                    c.V1 = c.V1 - 15u;
                    mem.WriteU16(c.S0 + 2u, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    mem.WriteU16(c.S0, (ushort)c.V0);
                    c.V0 = (uint)((int)c.V1 >> 16);
                    c.V0 = (int)c.V0 < 1024 ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)((int)c.V1 >> 20);
                        if ((int)c.V0 >= 0)
                        {
                            c.A2 = c.V0;
                        }
                        else
                        {
                            c.A2 = c.V0;
                            c.A2 = 0u;
                        }
                        c.A0 = (uint)mem.ReadU32(c.S0 + 84u);
                        c.A1 = 1u;
                        c.A2 = c.A2 << 16;
                        c.A2 = (uint)((int)c.A2 >> 16);
                    }
                    else
                    {
                        // The shifted value put in V0 is replaced at once. A2 is taken from the
                        // R+0 just written: (short)(new R+0) >> 2, capped at 30.
                        c.V0 = (uint)((int)c.V1 >> 20);
                        c.V0 = (uint)mem.ReadU16(c.S0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 18);
                        c.A2 = c.V0;
                        c.V0 = (int)c.V0 < 31 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            c.A2 = 30u;
                        }
                        c.A0 = (uint)mem.ReadU32(c.S0 + 84u);
                        c.A1 = 1u;
                        c.A2 = c.A2 << 16;
                        c.A2 = (uint)((int)c.A2 >> 16);
                    }
                }
            }
            // After func_80048548(126, 1), A0 is reloaded from R+84 and A2 is set to 0.
            // func_8006839C then gets the same argument layout as on the stepping paths.
            if (startSound)
            {
                c.RA = 2147561732u;
                func_80048548(c, m);
                c.A1 = 1u;
                c.A0 = (uint)mem.ReadU32(c.S0 + 84u);
                c.A2 = 0u;
            }
            // Every path arrives here with A0 = the word at R+84, A1 = 1 and A2 holding the
            // derived value.
            c.RA = 2147561752u;
            func_8006839C(c, m);
            // Copies C's words at +16..+28, its halfword at +32 and its words at +36..+44 into
            // R+16..+44. The same fields go again into R+48..+76. At R+32 and R+64 only a halfword
            // is written, so the other half of those words keeps its old value.
            c.V0 = 528482304u;
            c.V0 = (uint)mem.ReadU32(c.V0 + 164u);
            c.V1 = (uint)mem.ReadU32(c.V0 + 16u);
            mem.WriteU32(c.S0 + 16u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 20u);
            mem.WriteU32(c.S0 + 20u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 24u);
            mem.WriteU32(c.S0 + 24u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 28u);
            mem.WriteU32(c.S0 + 28u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU16(c.V0 + 32u);
            mem.WriteU16(c.S0 + 32u, (ushort)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 36u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 40u);
            mem.WriteU32(c.S0 + 40u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 44u);
            mem.WriteU32(c.S0 + 44u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 16u);
            mem.WriteU32(c.S0 + 48u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 20u);
            mem.WriteU32(c.S0 + 52u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 24u);
            mem.WriteU32(c.S0 + 56u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 28u);
            mem.WriteU32(c.S0 + 60u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU16(c.V0 + 32u);
            mem.WriteU16(c.S0 + 64u, (ushort)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 68u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 40u);
            mem.WriteU32(c.S0 + 72u, (uint)c.V1);
            c.V1 = (uint)mem.ReadU32(c.V0 + 44u);
            // The two copies then differ in one field. The word taken from C+40 is lowered by 256
            // in the first copy (R+40) and by 94 in the second (R+72).
            c.V0 = (uint)mem.ReadU32(c.S0 + 40u);
            c.V0 = c.V0 - 256u;
            mem.WriteU32(c.S0 + 76u, (uint)c.V1);
            mem.WriteU32(c.S0 + 40u, (uint)c.V0);
            c.V0 = (uint)mem.ReadU32(c.S0 + 72u);
            // The first vector, at SP+16, +20 and +24, holds sign-extended R+0 in all three words
            // and goes with R+16 to func_800A8C80. The second vector uses R+2 and goes with R+48.
            // Both use the counters as they stand after this call's step.
            c.V1 = (uint)mem.ReadU16(c.S0);
            c.V1 = (uint)(short)c.V1;
            c.V0 = c.V0 - 94u;
            mem.WriteU32(c.S0 + 72u, (uint)c.V0);
            mem.WriteU32(c.SP + 16u, (uint)c.V1);
            c.V0 = (uint)mem.ReadU16(c.S0);
            c.V0 = (uint)(short)c.V0;
            c.A0 = c.S0 + 16u;
            mem.WriteU32(c.SP + 20u, (uint)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S0);
            c.V0 = (uint)(short)c.V0;
            c.A1 = c.SP + 16u;
            mem.WriteU32(c.SP + 24u, (uint)c.V0);
            c.RA = 2147562016u;
            func_800A8C80(c, m);
            c.V0 = (uint)mem.ReadU16(c.S0 + 2u);
            c.V0 = (uint)(short)c.V0;
            mem.WriteU32(c.SP + 16u, (uint)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S0 + 2u);
            c.V0 = (uint)(short)c.V0;
            c.A0 = c.S0 + 48u;
            mem.WriteU32(c.SP + 20u, (uint)c.V0);
            c.V0 = (uint)mem.ReadU16(c.S0 + 2u);
            c.V0 = (uint)(short)c.V0;
            c.A1 = c.SP + 16u;
            mem.WriteU32(c.SP + 24u, (uint)c.V0);
            c.RA = 2147562056u;
            func_800A8C80(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 36u);
            c.S0 = (uint)mem.ReadU32(c.SP + 32u);
            // V0 = 0 is the return value. S0 and RA are reloaded from the 40-byte frame before it
            // is released.
            c.V0 = 0u;
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Calls func_80047FC8, then func_80046D74 with 1 and 1. If the byte at +6 of C's +12
        /// object equals 1, it clears the bits worth 4 and 8 in C's byte at +52; masking with 243
        /// keeps every other bit. func_800135D8 starts with the same two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001325C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, (uint)c.RA);
            c.RA = 2147562092u;
            func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147562104u;
            func_80046D74(c, m);
            c.V0 = 528482304u;
            c.A0 = (uint)mem.ReadU32(c.V0 + 164u);
            c.V0 = (uint)mem.ReadU32(c.A0 + 12u);
            c.V1 = (uint)mem.ReadU8(c.V0 + 6u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)mem.ReadU8(c.A0 + 52u);
                c.V0 = c.V0 & 243u;
                mem.WriteU8(c.A0 + 52u, (byte)c.V0);
            }
            c.RA = (uint)mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Expects A0 to hold C, V0 the byte from C+52, and SP to point at a 24-byte frame with RA
        /// at +16. It clears the bits worth 4 and 8, stores the byte, reloads RA and releases the
        /// frame, the same steps that end func_8001325C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132A4_td(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = c.V0 & 243u;
            mem.WriteU8(c.A0 + 52u, (byte)c.V0);
            c.RA = (uint)mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Acts only when the halfword behind the pointer at base-9432 equals 1 and P+8 also equals
        /// 1. It then picks a byte from a table with 6-byte entries, indexed by the word i at Q+12
        /// (Q being the word at base-9412), and passes it to func_80066E28 with zeros in A1 to A3
        /// and in the stack slot. func_80047210 is called on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132BC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = (uint)mem.ReadU32(c.V0 + 164u);
            c.V1 = (uint)mem.ReadU32(c.V1 - 9432u);
            c.A1 = 2148466688u;
            mem.WriteU32(c.SP + 28u, (uint)c.S1);
            // S1 keeps the word at base-5768. When func_80076550 returns -1, that object's +8 word
            // decides whether P is reset. func_800133F4 reads the same word into S0.
            c.S1 = (uint)mem.ReadU32(c.A1 - 5768u);
            c.A0 = 1u;
            mem.WriteU32(c.SP + 32u, (uint)c.RA);
            mem.WriteU32(c.SP + 24u, (uint)c.S0);
            c.V1 = (uint)mem.ReadU16(c.V1);
            c.S0 = (uint)mem.ReadU32(c.V0 + 144u);
            // A0 and V1 both hold 1 here, so the inner test compares P+8 against 1.
            if (c.V1 == c.A0)
            {
                c.V0 = (uint)mem.ReadU32(c.S0);
                c.V0 = (uint)mem.ReadU32(c.V0 + 8u);
                if (c.V0 != c.V1)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V0 = (uint)mem.ReadU32(c.V0 - 9412u);
                    c.V1 = 2148401152u;
                    // The index selects a 48-byte entry: i*2 + i = 3i, then 3i << 4 = 48i.
                    // Example: i = 2 reads the word at offset 96, and only its bit 0 is used.
                    c.A0 = (uint)mem.ReadU32(c.V0 + 12u);
                    c.V1 = c.V1 - 3324u;
                    c.V0 = c.A0 << 1;
                    c.A0 = c.V0 + c.A0;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)mem.ReadU32(c.V0);
                    c.V0 = c.V0 & 1u;
                    // With bit 0 clear, the byte at offset 6i+1 of the second table is used
                    // directly (i = 2 gives offset 13), and A1 and A2 are 0.
                    if (c.V0 == 0u)
                    {
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.V0 = 2148401152u;
                        c.V0 = c.V0 - 32664u;
                        // A0 still holds 3i here, so shifting left by 1 gives 6i.
                        c.V1 = c.A0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.A0 = (uint)mem.ReadU8(c.V1 + 1u);
                    }
                    else
                    {
                        bool skipReset = false;
                        c.A1 = 0u;
                        c.A0 = 2u;
                        c.RA = 2147562316u;
                        func_80076550(c, m);
                        c.V1 = 4294967295u;
                        // Any result other than -1 resets P: +4 to 0 and +8 to 2, the state in
                        // which func_800133F4 steps P+4. On -1 the reset happens only when the
                        // word at +8 of the S1 object is nonzero.
                        if (c.V0 == c.V1)
                        {
                            c.V0 = (uint)mem.ReadU32(c.S1 + 8u);
                            skipReset = c.V0 == 0u;
                            c.A1 = 0u;
                        }
                        if (!skipReset)
                        {
                            c.V0 = (uint)mem.ReadU32(c.S0);
                            mem.WriteU16(c.V0 + 4u, (ushort)0);
                            c.V1 = (uint)mem.ReadU32(c.S0);
                            c.V0 = 2u;
                            mem.WriteU32(c.V1 + 8u, (uint)c.V0);
                            c.A1 = 0u;
                        }
                        // i is read from Q again after the call, and the offset is rebuilt as (i*2
                        // + i)*2 = 6i. This selects the same byte as the other branch.
                        c.V0 = 2148466688u;
                        c.V0 = (uint)mem.ReadU32(c.V0 - 9412u);
                        c.V1 = 2148401152u;
                        c.A0 = (uint)mem.ReadU32(c.V0 + 12u);
                        c.V1 = c.V1 - 32664u;
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = (uint)mem.ReadU8(c.V0 + 1u);
                        c.A2 = c.A1;
                    }
                    // A3 and the stack argument at SP+16 are 0, and A1 and A2 are 0 on both
                    // branches.
                    c.A3 = c.A1;
                    mem.WriteU32(c.SP + 16u, (uint)0u);
                    c.RA = 2147562456u;
                    func_80066E28(c, m);
                }
            }
            c.RA = 2147562464u;
            func_80047210(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 32u);
            c.S1 = (uint)mem.ReadU32(c.SP + 28u);
            c.S0 = (uint)mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Expects A1 to hold the value wanted in A1 to A3, and SP to point at a 40-byte frame with
        /// RA, S1 and S0 at +32, +28 and +24. It picks the byte at offset 6i+1 as func_800132BC
        /// does, calls func_80066E28 and then func_80047210, and finally reloads the saved
        /// registers and releases the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_td(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = (uint)mem.ReadU32(c.V0 - 9412u);
            c.V1 = 2148401152u;
            c.A0 = (uint)mem.ReadU32(c.V0 + 12u);
            c.V1 = c.V1 - 32664u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)mem.ReadU8(c.V0 + 1u);
            c.A2 = c.A1;
            c.A3 = c.A1;
            mem.WriteU32(c.SP + 16u, (uint)0u);
            c.RA = 2147562456u;
            func_80066E28(c, m);
            c.RA = 2147562464u;
            func_80047210(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 32u);
            c.S1 = (uint)mem.ReadU32(c.SP + 28u);
            c.S0 = (uint)mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// If the byte at +6 of C's +12 object is 0, it switches two flag groups in opposite
        /// directions. While P+8 is 2, it also advances P+4 and builds a value from a table; when
        /// P+4 reaches 2048 it sets P+8 to 1 and updates P+0 and P+2. Finally it passes the vector
        /// (0, A3, 0) with C+16 to func_800A7A3C and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800133F4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 28u, (uint)c.S1);
            c.S1 = 528482304u;
            c.V0 = (uint)mem.ReadU32(c.S1 + 164u);
            c.A0 = 2148466688u;
            mem.WriteU32(c.SP + 36u, (uint)c.RA);
            mem.WriteU32(c.SP + 32u, (uint)c.S2);
            mem.WriteU32(c.SP + 24u, (uint)c.S0);
            c.V1 = (uint)mem.ReadU32(c.V0 + 12u);
            c.S2 = (uint)mem.ReadU32(c.V0 + 144u);
            c.V0 = (uint)mem.ReadU8(c.V1 + 6u);
            c.S0 = (uint)mem.ReadU32(c.A0 - 5768u);
            if (c.V0 == 0u)
            {
                // clearFlags becomes true only when the word at S0+12 is 0, func_80076550 returns
                // -1, and the word at S0+8 is not 1.
                bool clearFlags = false;
                c.V0 = (uint)mem.ReadU32(c.S0 + 12u);
                if (c.V0 != 0u)
                {
                    c.A0 = 528482304u;
                }
                else
                {
                    c.A0 = 528482304u;
                    c.A0 = 2u;
                    c.RA = 2147562564u;
                    func_80076550(c, m);
                    c.V1 = 4294967295u;
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        c.V1 = (uint)mem.ReadU32(c.S0 + 8u);
                        clearFlags = c.V1 != c.V0;
                    }
                    // A0 gets the fixed base again after the call because the non-clearFlags path
                    // reads C through A0+164.
                    c.A0 = 528482304u;
                }
                // The two outcomes are opposite. With clearFlags, the bits worth 4 and 8 of C+52
                // are cleared and bit 4 is set in the halfword at +78 of the object reached
                // through C+124 and then +4. Otherwise those byte bits are set and the halfword
                // bit is cleared; 65531 keeps every bit but 4.
                if (clearFlags)
                {
                    c.V1 = (uint)mem.ReadU32(c.S1 + 164u);
                    c.V0 = (uint)mem.ReadU8(c.V1 + 52u);
                    c.V0 = c.V0 & 243u;
                    mem.WriteU8(c.V1 + 52u, (byte)c.V0);
                    c.V0 = (uint)mem.ReadU32(c.S1 + 164u);
                    c.V0 = (uint)mem.ReadU32(c.V0 + 124u);
                    c.V1 = (uint)mem.ReadU32(c.V0 + 4u);
                    c.V0 = (uint)mem.ReadU16(c.V1 + 78u);
                    c.V0 = c.V0 | 4u;
                }
                else
                {
                    c.V1 = (uint)mem.ReadU32(c.A0 + 164u);
                    c.V0 = (uint)mem.ReadU8(c.V1 + 52u);
                    c.V0 = c.V0 | 12u;
                    mem.WriteU8(c.V1 + 52u, (byte)c.V0);
                    c.V0 = (uint)mem.ReadU32(c.A0 + 164u);
                    c.V0 = (uint)mem.ReadU32(c.V0 + 124u);
                    c.V1 = (uint)mem.ReadU32(c.V0 + 4u);
                    c.V0 = (uint)mem.ReadU16(c.V1 + 78u);
                    c.V0 = c.V0 & 65531u;
                }
                mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
            }
            c.A1 = (uint)mem.ReadU32(c.S2);
            c.V1 = (uint)mem.ReadU32(c.A1 + 8u);
            c.V0 = 2u;
            // When P+8 is not 2, A3 is simply P+2, and P stays unchanged.
            if (c.V1 != c.V0)
            {
                c.V1 = 2148401152u;
                c.A3 = (uint)mem.ReadU16(c.A1 + 2u);
            }
            else
            {
                c.V1 = 2148401152u;
                // P+4, masked to 0..4095, indexes a table of 4-byte entries. The signed halfword
                // at +2 of the chosen entry gives s, and A3 becomes P+2 + ((4096 - s) >> 3).
                c.A0 = (uint)mem.ReadU16(c.A1 + 4u);
                c.V1 = c.V1 + 4576u;
                c.V0 = c.A0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)mem.ReadU16(c.V0 + 2u);
                c.V0 = (uint)(short)c.V0;
                // P+4 grows by 160 per call. Starting from 0, as func_800132BC sets it, it is 1920
                // after 12 calls and 2080 after the 13th, the first value not below 2048.
                c.A0 = c.A0 + 160u;
                mem.WriteU16(c.A1 + 4u, (ushort)c.A0);
                c.A2 = (uint)mem.ReadU32(c.S2);
                c.A0 = (uint)mem.ReadU16(c.A1 + 2u);
                c.V0 = 0u - c.V0;
                c.V0 = c.V0 + 4096u;
                c.V0 = (uint)((int)c.V0 >> 3);
                // The test reads P+4 back after the write, so it checks the advanced value as a
                // signed 16-bit number.
                c.V1 = (uint)mem.ReadU16(c.A2 + 4u);
                c.V1 = (uint)(short)c.V1;
                c.V1 = (int)c.V1 < 2048 ? 1u : 0u;
                c.A3 = c.A0 + c.V0;
                // At 2048 or more, P+8 becomes 1, the value func_800132BC tests for. P+2 is
                // advanced by 1024 and masked to 0..4095, and P+0 = (P+2 - 512) >> 10, signed.
                // Example: P+2 = 600 becomes 1624, giving P+0 = 1; P+2 = 3500 becomes 428, giving
                // P+0 = -1. A3 still uses the P+2 read before this change.
                if (c.V1 == 0u)
                {
                    c.V0 = 1u;
                    mem.WriteU32(c.A2 + 8u, (uint)c.V0);
                    c.V1 = (uint)mem.ReadU32(c.S2);
                    c.V0 = (uint)mem.ReadU16(c.V1 + 2u);
                    c.V0 = c.V0 + 1024u;
                    mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                    c.V1 = (uint)mem.ReadU32(c.S2);
                    c.V0 = (uint)mem.ReadU16(c.V1 + 2u);
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                    c.V1 = (uint)mem.ReadU32(c.S2);
                    c.V0 = (uint)mem.ReadU16(c.V1 + 2u);
                    c.V0 = (uint)(short)c.V0;
                    c.V0 = c.V0 - 512u;
                    c.V0 = (uint)((int)c.V0 >> 10);
                    mem.WriteU16(c.V1 + 0u, (ushort)c.V0);
                }
            }
            c.V0 = 528482304u;
            c.A1 = (uint)mem.ReadU32(c.V0 + 164u);
            c.A0 = c.SP + 16u;
            // Of the three halfwords, only the middle one is nonzero.
            mem.WriteU16(c.SP + 16u, (ushort)0u);
            mem.WriteU16(c.SP + 18u, (ushort)c.A3);
            mem.WriteU16(c.SP + 20u, (ushort)0u);
            c.A1 = c.A1 + 16u;
            c.RA = 2147562940u;
            func_800A7A3C(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 36u);
            c.S2 = (uint)mem.ReadU32(c.SP + 32u);
            c.S1 = (uint)mem.ReadU32(c.SP + 28u);
            c.S0 = (uint)mem.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// After the same func_80047FC8 and func_80046D74(1, 1) calls as func_8001325C, it stores
        /// in R's first word the address of C's +12 object plus 48; the other routines use this as
        /// P. If that object's byte at +6 is 0, it also calls func_800472F8, fills five linked
        /// entries from a table, and sets P+0 to 30 and P+2 to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800135D8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, (uint)c.RA);
            mem.WriteU32(c.SP + 20u, (uint)c.S1);
            mem.WriteU32(c.SP + 16u, (uint)c.S0);
            c.RA = 2147562988u;
            func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147563000u;
            func_80046D74(c, m);
            c.S1 = 528482304u;
            c.V1 = (uint)mem.ReadU32(c.S1 + 164u);
            c.V0 = (uint)mem.ReadU32(c.V1 + 12u);
            c.S0 = (uint)mem.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 + 48u;
            // P is stored before the byte test, so it is set on both paths.
            mem.WriteU32(c.S0 + 0u, (uint)c.V0);
            c.V0 = (uint)mem.ReadU32(c.V1 + 12u);
            c.V0 = (uint)mem.ReadU8(c.V0 + 6u);
            if (c.V0 != 0u)
            {
                c.A0 = 5u;
            }
            else
            {
                c.A0 = 5u;
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 16700u;
                c.A2 = 0u;
                c.RA = 2147563068u;
                func_800472F8(c, m);
                c.A2 = 0u;
                c.V0 = 2147614720u;
                c.V1 = (uint)mem.ReadU32(c.S1 + 164u);
                // A3 points at a table of 4-byte entries. A1 starts at the word at C+60 and then
                // follows each entry's link at +4.
                c.A3 = c.V0 - 16600u;
                c.A1 = (uint)mem.ReadU32(c.V1 + 60u);
                c.V1 = c.A2 << 16;
                // The loop runs five passes, with A2 going from 0 to 4. Each pass copies the two
                // halfwords of table entry A2 to +48 and +50 of the object at the current link's
                // +12, then moves to the next link. No link is checked, so the chain from C+60
                // must hold at least five entries.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.A3;
                    c.V1 = c.V1 << 2;
                    // idx << 2 has its two low bits clear, so ORing in 2 equals adding 2, which
                    // addresses the entry's second halfword.
                    c.V1 = c.V1 | 2u;
                    c.A0 = (uint)mem.ReadU32(c.A1 + 12u);
                    c.V0 = (uint)mem.ReadU16(c.V0);
                    c.V1 = c.V1 + c.A3;
                    mem.WriteU16(c.A0 + 48u, (ushort)c.V0);
                    c.V0 = c.A2 + 1u;
                    c.A2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.A0 = (uint)mem.ReadU32(c.A1 + 12u);
                    c.V1 = (uint)mem.ReadU16(c.V1);
                    // The test uses the incremented counter, so the loop ends after the pass for
                    // index 4.
                    c.V0 = (int)c.V0 < 5 ? 1u : 0u;
                    mem.WriteU16(c.A0 + 50u, (ushort)c.V1);
                    c.A1 = (uint)mem.ReadU32(c.A1 + 4u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.A2 << 16;
                }
                c.V1 = c.A2 << 16;
                c.V0 = (uint)mem.ReadU32(c.S0 + 0u);
                // P+0 = 30 is the step that func_800136D0 adds to P+2 on each call, and P+2 starts
                // at 0.
                c.V1 = 30u;
                mem.WriteU16(c.V0 + 0u, (ushort)c.V1);
                c.V0 = (uint)mem.ReadU32(c.S0 + 0u);
                mem.WriteU16(c.V0 + 2u, (ushort)0);
            }
            c.RA = (uint)mem.ReadU32(c.SP + 24u);
            c.S1 = (uint)mem.ReadU32(c.SP + 20u);
            c.S0 = (uint)mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Adds P+0 to P+2 modulo 4096, then passes the vector (0, P+2 before the add, 0) with C+16
        /// to func_800A7A3C. Example: P+0 = 30 and P+2 = 4080 store 14 and send 4080. It then calls
        /// func_800A43B8, and calls func_80023058 with 12 and C+36 only when the low three bits of
        /// that result are 0. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800136D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, (uint)c.S0);
            c.S0 = 528482304u;
            c.A1 = (uint)mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 28u, (uint)c.RA);
            c.V0 = (uint)mem.ReadU32(c.A1 + 144u);
            c.V1 = (uint)mem.ReadU32(c.V0 + 0u);
            c.A0 = c.SP + 16u;
            c.A2 = (uint)mem.ReadU16(c.V1 + 2u);
            c.V0 = (uint)mem.ReadU16(c.V1 + 0u);
            c.A1 = c.A1 + 16u;
            c.V0 = c.A2 + c.V0;
            c.V0 = c.V0 & 4095u;
            // P+2 is written before the vector is built, but the vector takes the old value kept
            // in A2.
            mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
            mem.WriteU16(c.SP + 16u, (ushort)0u);
            mem.WriteU16(c.SP + 18u, (ushort)c.A2);
            mem.WriteU16(c.SP + 20u, (ushort)0u);
            c.RA = 2147563292u;
            func_800A7A3C(c, m);
            c.RA = 2147563300u;
            func_800A43B8(c, m);
            // Only the low three bits of func_800A43B8's result decide whether func_80023058 is
            // called.
            c.V0 = c.V0 & 7u;
            if (c.V0 != 0u)
            {
                c.A0 = 12u;
            }
            else
            {
                c.A0 = 12u;
                c.A1 = (uint)mem.ReadU32(c.S0 + 164u);
                c.A1 = c.A1 + 36u;
                c.RA = 2147563324u;
                func_80023058(c, m);
            }
            c.RA = (uint)mem.ReadU32(c.SP + 28u);
            c.S0 = (uint)mem.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
            return;
        }
    }
}
