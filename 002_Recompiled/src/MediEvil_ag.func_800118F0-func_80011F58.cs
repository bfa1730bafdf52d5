/*
 * Converts between signed 16-bit positions and small cell indices, moves a record one cell at a
 * time, and fills a ring of 40-byte records from a three-word block. The first four methods share
 * record P, whose address is the word at 0x1F8000A4, and record Q, which P+0x90 points to.
 * func_80011A38_ag turns two positions into cells at Q+0x24 and Q+0x26. func_80011AC4 picks a
 * neighbouring cell pair into Q+0x28/0x2A and its position into Q+0x2C..0x30, and func_800118F0
 * tests P's position against that stored position. The last four methods use the record at
 * object+0x2C, whose word at +0x3C points to three words kept in 0..63.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class MediEvil_ag
    {
        /// <summary>
        /// Tests whether P is near the position stored at Q+0x2C (first axis) and Q+0x30 (second
        /// axis). When the squared distance is below 100, it records P's current cells in
        /// Q+0x24/0x26 and calls func_80046D74. Otherwise it copies the stored position into the
        /// record at P+0x80 and sets bits in that record's first word. In both cases it returns 0
        /// in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800118F0(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.V0 = 0x1F800000U;
            c.A3 = memory.ReadU32(c.V0 + 0xA4);
            // A 24-byte frame holds RA at SP+16, because the near branch makes two calls that
            // overwrite RA. The register is restored at the end.
            c.SP = c.SP - 24U;
            memory.WriteU32((uint)(c.SP + 16U), c.RA);
            c.A2 = memory.ReadU32((uint)(c.A3 + 0x90U));
            c.A0 = memory.ReadU32((uint)(c.A3 + 0x24U));
            c.V0 = (uint)(short)memory.ReadU16((uint)(c.A2 + 0x2CU));
            c.V0 = c.A0 - c.V0;
            // The signed 64-bit product is split into LO and HI, but only LO is used afterwards.
            // Each square is therefore taken modulo 2^32.
            var __mul0 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)__mul0;
            c.HI = (uint)(__mul0 >> 32);
            c.A1 = memory.ReadU32((uint)(c.A3 + 0x2CU));
            c.V0 = (uint)(short)memory.ReadU16((uint)(c.A2 + 0x30U));
            c.V1 = c.LO;
            c.V0 = c.A1 - c.V0;
            var __mul1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)__mul1;
            c.HI = (uint)(__mul1 >> 32);
            c.T1 = c.LO;
            c.V0 = c.V1 + c.T1;
            // Worked example: dx=6 and dz=8 give 36+64=100, which is not below 100, so the far
            // branch runs. dx=6 and dz=7 give 85, which takes the near branch.
            c.V0 = (int)c.V0 < 100 ? 1U : 0U;
            if (c.V0 != 0U)
            {
                // A0 and A1 still hold P's words at +0x24 and +0x2C. Pointing A2 at Q+0x24 makes
                // the dispatched 0x80011A38 routine, func_80011A38_ag, write the two cell indices
                // there.
                c.A2 = c.A2 + 0x24U;
                c.RA = 0x8001194CU;
                Dispatcher.Call(c, m, 0x80011A38U);
                // func_80046D74 is called with both A0 and A1 set to 1.
                c.A0 = 1U;
                c.A1 = c.A0;
                c.RA = 0x80011958U;
                MediEvil_game.func_80046D74(c, m);
            }
            else
            {
                c.V1 = memory.ReadU32((uint)(c.A3 + 0x80U));
                // This 32-bit copy moves both halves, Q+0x2C and Q+0x2E, into R+8..R+0xB. The
                // second-axis half then goes to R+0xC.
                c.V0 = memory.ReadU32(c.A2 + 0x2CU);
                memory.WriteU32((uint)(c.V1 + 0x8U), c.V0);
                c.V0 = memory.ReadU16(c.A2 + 0x30U);
                c.A0 = memory.ReadU32((uint)(c.V1 + 0x0U));
                memory.WriteU16((uint)(c.V1 + 0xCU), (ushort)c.V0);
                // The OR keeps every bit that was already set in R's first word and adds 0x1101.
                c.V0 = c.A0 | 0x1101U;
                memory.WriteU32((uint)(c.V1 + 0x0U), c.V0);
                c.V0 = memory.ReadU32((uint)(c.A3 + 0xCU));
                c.V0 = memory.ReadU32((uint)(c.V0 + 0x28U));
                // Bit 0x200 of the word at (P+0xC)+0x28 selects the second store, which writes the
                // old word ORed with 0x1501.
                c.V0 = c.V0 & 512U;
                if (c.V0 == 0U)
                {
                    c.V0 = c.A0 | 0x1501U;
                }
                else
                {
                    c.V0 = c.A0 | 0x1501U;
                    memory.WriteU32((uint)(c.V1 + 0x0U), c.V0);
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 16U));
            c.V0 = 0U;
            c.SP = c.SP + 24U;
            return;
        }

        /// <summary>
        /// If the signed byte at P+0x5C equals 2, writes the position of Q's cell pair (Q+0x28,
        /// Q+0x2A) into the record at P+0xC as three halves at +0x1C, +0x1E and +0x20. It keeps no
        /// frame and sets no return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800119B4_ag(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.V0 = 0x1F800000U;
            c.A0 = memory.ReadU32(c.V0 + 0xA4);
            c.V1 = 2U;
            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 0x5CU);
            c.A1 = memory.ReadU32((uint)(c.A0 + 0x90U));
            if (c.V0 == c.V1)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x28U);
                // The shifts and adds compute 150*n: n*4+n = 5n, then 5n*16-5n = 75n, then
                // doubled. Example: cell 3 gives 450, and subtracting 1480 gives -1030.
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                c.V1 = memory.ReadU32((uint)(c.A0 + 0xCU));
                c.V0 = c.V0 - 1480U;
                memory.WriteU16((uint)(c.V1 + 0x1CU), (ushort)c.V0);
                c.V1 = memory.ReadU32((uint)(c.A0 + 0xCU));
                // The middle half is copied straight from P+0x28; it does not come from Q.
                c.V0 = memory.ReadU16(c.A0 + 0x28U);
                memory.WriteU16((uint)(c.V1 + 0x1EU), (ushort)c.V0);
                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x2AU);
                c.V1 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                c.V1 = memory.ReadU32((uint)(c.A0 + 0xCU));
                // The second axis uses the offset +7105. Example: cell 2 gives 300+7105 = 7405.
                c.V0 = c.V0 + 7105U;
                memory.WriteU16((uint)(c.V1 + 0x20U), (ushort)c.V0);
            }
        }

        /// <summary>
        /// Maps the position in A0 and A1 to two cell indices stored as halves at A2+0 and A2+2,
        /// inverting 150*n-1480 and 150*n+7105. Each index is in 0..7, or 0xFFFF when the shifted
        /// position is negative. It clobbers A0, A3, V0, V1, LO and HI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A38_ag(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            // Adding 0x613 (1555) moves the lowest accepted position, -1555, to 0. Anything below
            // -1555 turns negative and is stored as 0xFFFF.
            c.A0 = c.A0 + 0x613U;
            var temp_v0_2 = (int)c.A0 < 0;
            c.V0 = 0x1B4E0000U;
            if (temp_v0_2)
            {
                c.V0 = 0xFFFFFFFFU;
                memory.WriteU16((uint)(c.A2 + 0x0U), (ushort)c.V0);
            }
            else
            {
                c.V0 = c.V0 | 0x81B5U;
                // Taking HI of the product with 0x1B4E81B5 and shifting it right by 4 divides by
                // 150. Subtracting the sign word would adjust negative values, but only
                // non-negative values reach this point. Example: -1480 gives 75, which becomes
                // cell 0; -1030 gives 525, which becomes cell 3.
                c.LO = (uint)((long)(int)c.A0 * (long)(int)c.V0);
                c.HI = (uint)(((long)(int)c.A0 * (long)(int)c.V0) >> 32);
                c.V0 = (uint)((int)c.A0 >> 31);
                c.A3 = c.HI;
                c.V1 = (uint)((int)c.A3 >> 4);
                c.V1 = c.V1 - c.V0;
                // Quotients of 8 or more are clamped to 7. Example: position 0 gives 1555/150 =
                // 10, which is stored as 7.
                c.V0 = (int)c.V1 < 8 ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    c.V1 = 7U;
                }
                memory.WriteU16((uint)(c.A2 + 0x0U), (ushort)c.V1);
            }
            // The second position is offset by -0x1B76 (-7030) and then uses the same divide and
            // clamp. Example: 7405 gives 375, which becomes cell 2.
            c.A0 = c.A1 - 0x1B76U;
            var temp_v0_4 = (int)c.A0 < 0;
            c.V0 = 0x1B4E0000U;
            if (temp_v0_4)
            {
                c.V0 = 0xFFFFFFFFU;
                memory.WriteU16((uint)(c.A2 + 0x2U), (ushort)c.V0);
                return;
            }
            c.V0 = c.V0 | 0x81B5U;
            c.LO = (uint)((long)(int)c.A0 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.A0 * (long)(int)c.V0) >> 32);
            c.V0 = (uint)((int)c.A0 >> 31);
            c.A3 = c.HI;
            c.V1 = (uint)((int)c.A3 >> 4);
            c.V1 = c.V1 - c.V0;
            c.V0 = (int)c.V1 < 8 ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.V1 = 7U;
            }
            memory.WriteU16((uint)(c.A2 + 0x2U), (ushort)c.V1);
        }

        /// <summary>
        /// Reads a byte pair at A0+0 and A0+2, derives a step of -1..1 per axis from Q's current
        /// cells, and looks the step pair up in an 8-entry table. If the pair is listed, the cell
        /// reached by the step is range-checked and tested against a byte map. On success it writes
        /// the cell to Q+0x28/0x2A and its position to Q+0x2C..0x30 and returns 1 in V0. Every
        /// other path returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011AC4(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.V0 = 0x1F800000U;
            c.V0 = memory.ReadU32(c.V0 + 0xA4);
            c.T3 = memory.ReadU32((uint)(c.V0 + 0x90U));
            c.V0 = memory.ReadU8(c.A0 + 0x0U);
            c.T1 = c.T3 + 0x24U;
            c.V1 = memory.ReadU8(c.T3 + 0x24U);
            // The difference is current minus argument, taken from unsigned bytes and then
            // sign-extended from its low 8 bits. Example: 3-4 gives 0xFFFFFFFF, which reads as -1.
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            // The branches clamp the difference to a step: above 0 gives 1, below -1 gives -1, and
            // -1 or 0 are kept. Example: 5-2 = 3 gives step 1. The step ends up in A1 and is later
            // copied to T2.
            c.A2 = (int)c.V0 < -1 ? 1U : 0U;
            var temp_v0_6 = c.A2 != 0U;
            c.A3 = c.T3 + 0x28U;
            if (!temp_v0_6)
            {
                c.A3 = c.T3 + 0x28U;
                if ((int)c.V0 > 0)
                {
                    c.A1 = 1U;
                    goto L23;
                }
                c.A1 = 1U;
            }
            if (temp_v0_6)
            {
                c.A1 = c.V1;
                c.A1 = 0xFFFFFFFFU;
            }
            else
            {
                c.A1 = c.V1;
            }
            L23:
            c.V1 = memory.ReadU8(c.T1 + 0x2U);
            c.V0 = memory.ReadU8(c.A0 + 0x2U);
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.A0 = (int)c.V0 < -1 ? 1U : 0U;
            var temp_v0_7 = c.A0 != 0U;
            if (!temp_v0_7)
            {
                c.T2 = c.A1;
                if ((int)c.V0 > 0)
                {
                    c.A1 = 0U;
                    goto L26;
                }
                c.A1 = 0U;
            }
            else
            {
                c.T2 = c.A1;
            }
            if (!temp_v0_7)
            {
                c.A1 = 0U;
                goto L28;
            }
            c.A1 = 0U;
            c.V1 = 0xFFFFFFFFU;
            goto L28;
            L26:
            c.V1 = 1U;
            L28:
            c.V0 = c.T2 << 24;
            c.A2 = (uint)((int)c.V0 >> 24);
            c.V0 = 0x1F800000U;
            c.T0 = c.V1;
            c.V0 = memory.ReadU32(c.V0 + 0xA4);
            c.A0 = c.T0 << 24;
            c.V0 = memory.ReadU32((uint)(c.V0 + 0xCU));
            c.A0 = (uint)((int)c.A0 >> 24);
            // The table rows start at 0x80018184, 16 bytes each, selected by the byte at
            // (P+0xC)+6. A row is 8 pairs of signed bytes.
            c.V1 = memory.ReadU8(c.V0 + 0x6U);
            c.V0 = 0x80020000U;
            c.V0 = c.V0 - 0x7E7CU;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 + c.V0;
            // Linear search for the pair (A2, A0). A1 ends at the matching index, or at 8 when no
            // pair matches, and interrupts are polled on each pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 0x0U);
                if (c.V0 == c.A2)
                {
                    c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 0x1U);
                    if (c.V0 == c.A0)
                    {
                        c.V0 = 0x8U;
                        goto L31;
                    }
                    c.V0 = 0x8U;
                }
                c.A1 = c.A1 + 0x1U;
                c.V0 = (int)c.A1 < 8 ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    break;
                }
                c.V1 = c.V1 + 0x2U;
                continue;
            }
            c.V1 = c.V1 + 0x2U;
            c.V0 = 0x8U;
            L31:
            if (c.A1 != c.V0)
            {
                c.V0 = c.T2 << 24;
                goto L35;
            }
            c.V0 = c.T2 << 24;
            L34:
            Interrupts.Poll(c, m);
            c.V0 = 0U;
            return;
            L35:
            c.V1 = (ushort)memory.ReadU16(c.T1 + 0x0U);
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.T0 << 24;
            memory.WriteU16((uint)(c.A3 + 0x0U), (ushort)c.V1);
            c.V1 = memory.ReadU16(c.T1 + 0x2U);
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = c.V1 + c.V0;
            memory.WriteU16((uint)(c.A3 + 0x2U), (ushort)c.V1);
            // Each candidate is clamped to 0..6: negative values become 0 and values of 6 or more
            // become 6. This range is one smaller than the 0..7 used by func_80011A38_ag.
            c.V1 = (uint)(short)memory.ReadU16(c.A3 + 0x0U);
            c.A0 = memory.ReadU16(c.A3 + 0x0U);
            var temp_v0_9 = (int)c.V1 < 0;
            if (temp_v0_9)
            {
                c.V0 = ((int)c.V1 < 6 ? 1U : 0U);
            }
            else
            {
                c.V0 = ((int)c.V1 < 6 ? 1U : 0U);
                if (c.V0 == 0U)
                {
                    c.V0 = 0x6U;
                    goto L37;
                }
                c.V0 = 0x6U;
            }
            if (!temp_v0_9)
            {
                c.V0 = c.A0;
            }
            else
            {
                c.V0 = c.A0;
                c.V0 = 0U;
            }
            L37:
            c.V1 = (uint)(short)memory.ReadU16(c.A3 + 0x2U);
            c.A0 = memory.ReadU16(c.A3 + 0x2U);
            temp_v0_9 = (int)c.V1 < 0;
            if (!temp_v0_9)
            {
                memory.WriteU16((uint)(c.A3 + 0x0U), (ushort)c.V0);
                c.V0 = (int)c.V1 < 6 ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    goto L38;
                }
            }
            else
            {
                memory.WriteU16((uint)(c.A3 + 0x0U), (ushort)c.V0);
            }
            if (!temp_v0_9)
            {
                c.V1 = c.T2 << 24;
                goto L39;
            }
            c.V1 = c.T2 << 24;
            c.A0 = 0U;
            goto L39;
            L38:
            c.A0 = 6U;
            c.V1 = c.T2 << 24;
            L39:
            c.V1 = (uint)((int)c.V1 >> 24);
            memory.WriteU16((uint)(c.A3 + 0x2U), (ushort)c.A0);
            // The move is rejected with 0 if clamping changed either value. Example: current cell
            // 6 with step +1 gives 7, which is clamped to 6 and no longer matches 7. The clamped
            // values are left in Q+0x28/0x2A even then.
            c.V0 = (uint)(short)memory.ReadU16(c.T1 + 0x0U);
            c.A1 = (uint)(short)memory.ReadU16(c.A3 + 0x0U);
            c.V0 = c.V0 + c.V1;
            var temp_v0_10 = c.A1 != c.V0;
            c.V0 = c.A0 << 16;
            if (temp_v0_10)
            {
                goto L34;
            }
            c.V0 = c.A0 << 16;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V1 = (uint)(short)memory.ReadU16(c.T1 + 0x2U);
            c.V0 = c.T0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = c.V1 + c.V0;
            temp_v0_10 = c.A0 != c.V1;
            c.V1 = 0x800F0000U;
            if (temp_v0_10)
            {
                goto L34;
            }
            c.V1 = 0x800F0000U;
            // The map byte sits at offset second + 7*first + 0xE from the pointer held in the word
            // at 0x800EE978. Example: cell (2,3) reads offset 17+0xE. A nonzero byte makes the
            // method return 0.
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 - c.A1;
            c.V1 = memory.ReadU32(c.V1 - 0x1688U);
            c.V0 = c.A0 + c.V0;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 0xEU);
            if (c.V0 != 0U)
            {
                c.V1 = c.A1 << 2;
            }
            else
            {
                // The position is derived as in func_800119B4_ag: first cell 4 gives 600-1480 =
                // -880, the middle half comes from P+0x28, and the second axis uses 150*n+7105. V0
                // is then set to 1.
                c.V1 = c.A1 << 2;
                c.V1 = c.V1 + c.A1;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 1;
                c.V1 = 0x1F800000U;
                c.V1 = memory.ReadU32(c.V1 + 0xA4);
                c.V0 = c.V0 - 1480U;
                memory.WriteU16((uint)(c.T3 + 0x2CU), (ushort)c.V0);
                c.V0 = memory.ReadU16(c.V1 + 0x28U);
                memory.WriteU16((uint)(c.T3 + 0x2EU), (ushort)c.V0);
                c.V1 = (uint)(short)memory.ReadU16(c.A3 + 0x2U);
                c.V0 = 1U;
                c.A0 = c.V1 << 2;
                c.A0 = c.A0 + c.V1;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 1;
                c.V1 = c.V1 + 7105U;
                memory.WriteU16((uint)(c.T3 + 0x30U), (ushort)c.V1);
                return;
            }
            c.V0 = 0U;
        }

        /// <summary>
        /// Calls func_800523D4 with the object in A0, then follows the object's +8 pointer to a
        /// record. It stores the result of func_800A403C(12, 0) at that record's +0x3C and fills
        /// the three words there with func_800A43B8 results masked to 0..63.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011CFC(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.SP = c.SP - 24U;
            memory.WriteU32((uint)(c.SP + 16U), c.S0);
            memory.WriteU32((uint)(c.SP + 20U), c.RA);
            c.S0 = c.A0;
            c.RA = 0x80011D10U;
            MediEvil_game.func_800523D4(c, m);
            c.A0 = 0xCU;
            c.V0 = memory.ReadU32(c.S0 + 0x8U);
            c.S0 = memory.ReadU32(c.V0 + 0x2CU);
            c.A1 = 0U;
            c.RA = 0x80011D28U;
            // The returned value is saved at S0+0x3C and reread before each store. The three words
            // at +0, +4 and +8 fit the 12 passed in A0.
            MediEvil_game.func_800A403C(c, m);
            memory.WriteU32((uint)(c.S0 + 0x3CU), c.V0);
            c.RA = 0x80011D30U;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S0 + 0x3CU);
            // Masking with 63 keeps each word in 0..63. func_80011F58 keeps the same range when it
            // advances them.
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.V1 + 0x0U), c.V0);
            c.RA = 0x80011D40U;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S0 + 0x3CU);
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.V1 + 0x4U), c.V0);
            c.RA = 0x80011D50U;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S0 + 0x3CU);
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.V1 + 0x8U), c.V0);
            c.RA = memory.ReadU32((uint)(c.SP + 20U));
            c.S0 = memory.ReadU32((uint)(c.SP + 16U));
            c.SP = c.SP + 24U;
        }

        /// <summary>
        /// Takes the object in A0, a three-word source in A1, a count in A2 and a mode in A3. It
        /// ensures the record at object+0x2C has its three-word block at +0x3C, then fills count
        /// successive 40-byte records from a ring with scaled source words and spread values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011D6C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            // The 48-byte frame saves RA and S0–S5 at fixed offsets, and func_80011DB8_ag restores
            // from exactly this layout.
            c.SP = c.SP - 48U;
            memory.WriteU32((uint)(c.SP + 28U), c.S3);
            c.S3 = c.A1;
            memory.WriteU32((uint)(c.SP + 40U), c.RA);
            memory.WriteU32((uint)(c.SP + 36U), c.S5);
            memory.WriteU32((uint)(c.SP + 32U), c.S4);
            memory.WriteU32((uint)(c.SP + 24U), c.S2);
            memory.WriteU32((uint)(c.SP + 20U), c.S1);
            memory.WriteU32((uint)(c.SP + 16U), c.S0);
            c.S1 = memory.ReadU32(c.A0 + 0x2CU);
            c.S2 = c.A2;
            c.V0 = memory.ReadU32(c.S1 + 0x3CU);
            // The block is created only when the word at +0x3C is zero, using the same steps as
            // func_80011CFC minus the func_800523D4 call.
            var temp_v0 = c.V0 != 0U;
            c.S5 = c.A3;
            if (!temp_v0)
            {
                c.A0 = 12U;
                c.A1 = 0U;
                c.RA = 0x80011DB4U;
                MediEvil_game.func_800A403C(c, m);
                memory.WriteU32((uint)(c.S1 + 0x3CU), c.V0);
                c.RA = 0x80011DBCU;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = memory.ReadU32(c.S1 + 0x3CU);
                c.V0 = c.V0 & 63U;
                memory.WriteU32((uint)(c.V1 + 0x0U), c.V0);
                c.RA = 0x80011DCCU;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = memory.ReadU32(c.S1 + 0x3CU);
                c.V0 = c.V0 & 63U;
                memory.WriteU32((uint)(c.V1 + 0x4U), c.V0);
                c.RA = 0x80011DDCU;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = memory.ReadU32(c.S1 + 0x3CU);
                c.V0 = c.V0 & 63U;
                memory.WriteU32((uint)(c.V1 + 0x8U), c.V0);
            }
            // The count is unsigned, and 0 skips the loop. Otherwise S2 is decremented before each
            // test, so the body runs count times. Example: count 3 runs with S2 equal to 2, 1 and
            // 0.
            c.V0 = c.S2;
            if (c.V0 == 0U)
            {
                c.S2 = c.S2 - 1U;
            }
            else
            {
                c.S2 = c.S2 - 1U;
                c.S4 = 4096U;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The 16-bit index at +0x34 selects record index*40 from the base at word
                    // +0x20. The index then advances, wrapping to 0 when it equals the half at
                    // +0x18. Example: limit 4 and index 3 use base+120, and the index resets to 0.
                    c.V1 = (ushort)memory.ReadU16(c.S1 + 0x34U);
                    c.A0 = c.V1 + 1U;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = memory.ReadU32(c.S1 + 0x20U);
                    c.V0 = c.V0 << 3;
                    memory.WriteU16((uint)(c.S1 + 0x34U), (ushort)c.A0);
                    c.S0 = c.V1 + c.V0;
                    c.V0 = (ushort)memory.ReadU16(c.S1 + 0x18U);
                    c.A0 = c.A0 & 0xffffU;
                    if (c.A0 == c.V0)
                    {
                        memory.WriteU16((uint)(c.S1 + 0x34U), (ushort)0U);
                    }
                    c.RA = 0x80011E38U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = (ushort)memory.ReadU16(c.S1 + 0x1CU);
                    c.V1 = memory.ReadU16(c.S1 + 0x1EU);
                    // The range is half +0x1E minus half +0x1C. The word at +0x20 receives low
                    // plus the remainder, which takes the sign of the dividend. Example: low 10,
                    // high 30 and value 47 give 47%20 = 7, so 17 is stored. With a zero range the
                    // division is skipped and HI keeps its prior value.
                    c.V1 = c.V1 - c.A0;
                    if (c.V1 != 0U)
                    {
                        if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFFU)
                        {
                            c.LO = 0x80000000U;
                            c.HI = 0U;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.A0 = c.A0 + c.V1;
                    memory.WriteU32((uint)(c.S0 + 0x20U), c.A0);
                    // The three source words are each shifted left 16 before being stored at +0,
                    // +4 and +8.
                    c.V0 = memory.ReadU32(c.S3);
                    c.V0 = c.V0 << 16;
                    memory.WriteU32((uint)(c.S0 + 0x0U), c.V0);
                    c.V0 = memory.ReadU32(c.S3 + 0x4U);
                    c.V0 = c.V0 << 16;
                    memory.WriteU32((uint)(c.S0 + 0x4U), c.V0);
                    c.V0 = memory.ReadU32(c.S3 + 0x8U);
                    c.V0 = c.V0 << 16;
                    // Mode 0 scales the three spread values by shifts of 9, 10 and 9, and mode 1
                    // by 8, 9 and 8. Any other mode leaves +0x10..+0x18 unwritten.
                    if (c.S5 == 0U)
                    {
                        memory.WriteU32((uint)(c.S0 + 0x8U), c.V0);
                    }
                    else
                    {
                        memory.WriteU32((uint)(c.S0 + 0x8U), c.V0);
                        c.V0 = 1U;
                        if (c.S5 == c.V0)
                        {
                            c.V0 = c.S2;
                            goto L7;
                        }
                        c.V0 = c.S2;
                        goto LA;
                    }
                    c.RA = 0x80011EACU;
                    MediEvil_game.func_800A43B8(c, m);
                    // (value & 8191) - 4096 lies in -4096..4095. Example: 5000 gives 904, and
                    // 904<<9 = 462848.
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 9;
                    memory.WriteU32((uint)(c.S0 + 0x10U), c.V0);
                    c.RA = 0x80011EC0U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    // 4096 - (value & 8191) lies in -4095..4096, so larger inputs give smaller or
                    // negative results.
                    c.V0 = c.S4 - c.V0;
                    c.V0 = c.V0 << 10;
                    memory.WriteU32((uint)(c.S0 + 0x14U), c.V0);
                    c.RA = 0x80011ED4U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 9;
                    goto L8;
                    L7:
                    c.RA = 0x80011EECU;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 8;
                    memory.WriteU32((uint)(c.S0 + 0x10U), c.V0);
                    c.RA = 0x80011F00U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.S4 - c.V0;
                    c.V0 = c.V0 << 9;
                    memory.WriteU32((uint)(c.S0 + 0x14U), c.V0);
                    c.RA = 0x80011F14U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 8;
                    L8:
                    c.V0 = 0U - c.V0;
                    memory.WriteU32((uint)(c.S0 + 0x18U), c.V0);
                    c.V0 = c.S2;
                    LA:
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    c.S2 = c.S2 - 1U;
                    continue;
                }
                c.S2 = c.S2 - 1U;
            }
            c.RA = memory.ReadU32((uint)(c.SP + 40U));
            c.S5 = memory.ReadU32((uint)(c.SP + 36U));
            c.S4 = memory.ReadU32((uint)(c.SP + 32U));
            c.S3 = memory.ReadU32((uint)(c.SP + 28U));
            c.S2 = memory.ReadU32((uint)(c.SP + 24U));
            c.S1 = memory.ReadU32((uint)(c.SP + 20U));
            c.S0 = memory.ReadU32((uint)(c.SP + 16U));
            c.SP = c.SP + 48U;
        }

        /// <summary>
        /// Repeats the rest of func_80011D6C from the point where func_800A403C has returned in the
        /// block-creation branch. It expects V0 to hold the new block, S1 the record, S2 the count,
        /// S3 the source and S5 the mode. func_80011D6C's 48-byte frame must already be on the
        /// stack, since this method restores S0–S5 and RA from it and pops 48 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DB8_ag(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            memory.WriteU32((uint)(c.S1 + 0x3CU), c.V0);
            c.V1 = memory.ReadU32(c.S1 + 0x3CU);
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.V1 + 0x0U), c.V0);
            c.RA = 0x80011DCCU;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S1 + 0x3CU);
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.V1 + 0x4U), c.V0);
            c.RA = 0x80011DDCU;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S1 + 0x3CU);
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.V1 + 0x8U), c.V0);
            c.V0 = c.S2;
            if (c.V0 == 0U)
            {
                c.S2 = c.S2 - 1U;
            }
            else
            {
                c.S2 = c.S2 - 1U;
                c.S4 = 4096U;
                while (true)
                {
                    // Each pass polls interrupts, takes the next ring record and wraps the index.
                    // It then applies the same range, copy and mode rules as the matching loop in
                    // func_80011D6C.
                    Interrupts.Poll(c, m);
                    c.V1 = (ushort)memory.ReadU16(c.S1 + 0x34U);
                    c.A0 = c.V1 + 1U;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = memory.ReadU32(c.S1 + 0x20U);
                    c.V0 = c.V0 << 3;
                    memory.WriteU16((uint)(c.S1 + 0x34U), (ushort)c.A0);
                    c.S0 = c.V1 + c.V0;
                    c.V0 = (ushort)memory.ReadU16(c.S1 + 0x18U);
                    c.A0 = c.A0 & 0xffffU;
                    if (c.A0 == c.V0)
                    {
                        memory.WriteU16((uint)(c.S1 + 0x34U), (ushort)0U);
                    }
                    c.RA = 0x80011E38U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = (ushort)memory.ReadU16(c.S1 + 0x1CU);
                    c.V1 = memory.ReadU16(c.S1 + 0x1EU);
                    c.V1 = c.V1 - c.A0;
                    if (c.V1 != 0U)
                    {
                        if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFFU)
                        {
                            c.LO = 0x80000000U;
                            c.HI = 0U;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.A0 = c.A0 + c.V1;
                    memory.WriteU32((uint)(c.S0 + 0x20U), c.A0);
                    c.V0 = memory.ReadU32(c.S3);
                    c.V0 = c.V0 << 16;
                    memory.WriteU32((uint)(c.S0 + 0x0U), c.V0);
                    c.V0 = memory.ReadU32(c.S3 + 0x4U);
                    c.V0 = c.V0 << 16;
                    memory.WriteU32((uint)(c.S0 + 0x4U), c.V0);
                    c.V0 = memory.ReadU32(c.S3 + 0x8U);
                    c.V0 = c.V0 << 16;
                    if (c.S5 == 0U)
                    {
                        memory.WriteU32((uint)(c.S0 + 0x8U), c.V0);
                    }
                    else
                    {
                        memory.WriteU32((uint)(c.S0 + 0x8U), c.V0);
                        c.V0 = 1U;
                        if (c.S5 == c.V0)
                        {
                            c.V0 = c.S2;
                            goto L7;
                        }
                        c.V0 = c.S2;
                        goto LA;
                    }
                    c.RA = 0x80011EACU;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 9;
                    memory.WriteU32((uint)(c.S0 + 0x10U), c.V0);
                    c.RA = 0x80011EC0U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.S4 - c.V0;
                    c.V0 = c.V0 << 10;
                    memory.WriteU32((uint)(c.S0 + 0x14U), c.V0);
                    c.RA = 0x80011ED4U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 9;
                    goto L8;
                    L7:
                    c.RA = 0x80011EECU;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 8;
                    memory.WriteU32((uint)(c.S0 + 0x10U), c.V0);
                    c.RA = 0x80011F00U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.S4 - c.V0;
                    c.V0 = c.V0 << 9;
                    memory.WriteU32((uint)(c.S0 + 0x14U), c.V0);
                    c.RA = 0x80011F14U;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191U;
                    c.V0 = c.V0 - 4096U;
                    c.V0 = c.V0 << 8;
                    L8:
                    c.V0 = 0U - c.V0;
                    memory.WriteU32((uint)(c.S0 + 0x18U), c.V0);
                    c.V0 = c.S2;
                    LA:
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    c.S2 = c.S2 - 1U;
                    continue;
                }
                c.S2 = c.S2 - 1U;
            }
            c.RA = memory.ReadU32((uint)(c.SP + 40U));
            c.S5 = memory.ReadU32((uint)(c.SP + 36U));
            c.S4 = memory.ReadU32((uint)(c.SP + 32U));
            c.S3 = memory.ReadU32((uint)(c.SP + 28U));
            c.S2 = memory.ReadU32((uint)(c.SP + 24U));
            c.S1 = memory.ReadU32((uint)(c.SP + 20U));
            c.S0 = memory.ReadU32((uint)(c.SP + 16U));
            c.SP = c.SP + 48U;
        }

        /// <summary>
        /// Advances the three words of the block at (object+0x2C)+0x3C by 5, 1 and 1, each wrapping
        /// within 0..63. Example: 62+5 = 67, and 67&amp;63 = 3. It then calls func_8005250C with
        /// the object still in A0 and the block pointer in A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011F58(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.SP = c.SP - 24U;
            memory.WriteU32((uint)(c.SP + 16U), c.RA);
            c.V0 = memory.ReadU32(c.A0 + 0x2CU);
            c.A1 = memory.ReadU32(c.V0 + 0x3CU);
            c.V0 = memory.ReadU32(c.A1 + 0x0U);
            c.V1 = memory.ReadU32(c.A1 + 0x4U);
            c.V0 = c.V0 + 0x5U;
            c.V0 = c.V0 & 63U;
            c.V1 = c.V1 + 0x1U;
            memory.WriteU32((uint)(c.A1 + 0x0U), c.V0);
            c.V0 = memory.ReadU32(c.A1 + 0x8U);
            c.V1 = c.V1 & 63U;
            memory.WriteU32((uint)(c.A1 + 0x4U), c.V1);
            c.V0 = c.V0 + 0x1U;
            c.V0 = c.V0 & 63U;
            memory.WriteU32((uint)(c.A1 + 0x8U), c.V0);
            c.RA = 0x80011FA4U;
            MediEvil_game.func_8005250C(c, m);
            c.RA = memory.ReadU32((uint)(c.SP + 16U));
            c.SP = c.SP + 24U;
        }
    }
}
