/*
 * Builds and refreshes grid data kept in fixed RAM blocks and GP-relative words. func_8005119C
 * lays out four 8-byte corner records and reads the grid width, height and a power-of-two cell
 * size from the header at pointer+108. It stores the negated half extents, finds the largest
 * signed +2 halfword in a list, gives each non-empty cell the smallest +2 halfword among the
 * entries its records reference, and resets two per-row arrays. func_800514FC calls func_80051698
 * only when one of three current/previous halfword pairs in the block at 0x800EEDC0 differs;
 * func_80051698 then copies current into previous, so the check passes until a value changes
 * again. func_800514FC then loads the GTE rotation and translation from scratchpad data.
 * func_800514CC and func_8005176C run a TerrainPatch hook first and skip their body when it
 * returns false.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Results go to memory only, from GP and fixed addresses. The first block writes four
        /// signed halfword pairs around B = 0x800EEA0C: B-8 = (-96, 120), B = (-96, -120), B+8 =
        /// (160, -120) and B+16 = (160, 120). Each pair is followed at +4 by the halfword at
        /// 0x800EEDE0, the same value func_80051738 copies into those slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005119C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.A3 = 0xFFFFFFA0u;
            ps.WriteU16(c.V0 - 5620u, (ushort)(c.A3 & 0xFFFFu));
            c.V0 = c.V0 - 5620u;
            c.A0 = 0xFFFFFF88u;
            c.V1 = 0xA0u;
            c.T0 = c.V0 + 8u;
            c.A2 = c.V0 + 16u;
            c.A1 = 0x78u;
            ps.WriteU16(c.V0 + 2u, (ushort)(c.A0 & 0xFFFFu));
            ps.WriteU16(c.V0 + 8u, (ushort)(c.V1 & 0xFFFFu));
            ps.WriteU16(c.T0 + 2u, (ushort)(c.A0 & 0xFFFFu));
            ps.WriteU16(c.V0 + 16u, (ushort)(c.V1 & 0xFFFFu));
            c.V1 = 0x800F0000u;
            c.A0 = 0x800F0000u;
            ps.WriteU16(c.A2 + 2u, (ushort)(c.A1 & 0xFFFFu));
            ps.WriteU16(c.V0 - 8u, (ushort)(c.A3 & 0xFFFFu));
            // T5 holds the pointer stored at 0x800EEE7C for the whole routine; its +108 word
            // points to the grid header and its +100 word to the list scanned below.
            c.T5 = ps.ReadU32(c.V1 - 4484u);
            c.V1 = ps.ReadU16(c.A0 - 4640u);
            c.A0 = c.V0 - 8u;
            ps.WriteU16(c.A0 + 2u, (ushort)(c.A1 & 0xFFFFu));
            ps.WriteU16(c.V0 + 4u, (ushort)(c.V1 & 0xFFFFu));
            ps.WriteU16(c.T0 + 4u, (ushort)(c.V1 & 0xFFFFu));
            ps.WriteU16(c.A2 + 4u, (ushort)(c.V1 & 0xFFFFu));
            ps.WriteU16(c.A0 + 4u, (ushort)(c.V1 & 0xFFFFu));
            // Header bytes: +0 is the column count (kept at GP+0x5C0) and +1 the row count
            // (GP+0x5C8). +4 is a shift giving the cell size 1 << shift; GP+0x5AC keeps the shift
            // and GP+0x5BC the size.
            c.V0 = ps.ReadU32(c.T5 + 108u);
            c.A1 = ps.ReadU8(c.V0 + 0u);
            ps.WriteU32(c.GP + 0x5C0u, c.A1);
            c.V1 = ps.ReadU8(c.V0 + 1u);
            ps.WriteU32(c.GP + 0x5C8u, c.V1);
            c.A2 = ps.ReadU8(c.V0 + 4u);
            c.A0 = 0x00000001u;
            c.A0 = c.A0 << ((int)c.A2 & 31);
            System.Int64 mult_1 = (System.Int64)((System.Int32)c.A1) * (System.Int64)((System.Int32)c.A0);
            c.LO = (uint)mult_1;
            c.HI = (uint)(mult_1 >> 32);
            c.V0 = c.LO;
            System.Int64 mult_2 = (System.Int64)((System.Int32)c.V1) * (System.Int64)((System.Int32)c.A0);
            c.LO = (uint)mult_2;
            c.HI = (uint)(mult_2 >> 32);
            ps.WriteU32(c.GP + 0x5ACu, c.A2);
            ps.WriteU32(c.GP + 0x5BCu, c.A0);
            // Negates columns*size and halves it, rounding toward zero by adding the sign bit
            // before the arithmetic shift. For example, 8 columns of size 1024 give -8192, then
            // -4096, which is stored as a halfword at GP+0x5B4. Rows get the same treatment below
            // into GP+0x5B8.
            c.V0 = (0x00000000u - c.V0);
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (System.UInt32)(((System.Int32)c.V0 >> 1));
            ps.WriteU16(c.GP + 0x5B4u, (ushort)(c.V0 & 0xFFFFu));
            c.A1 = c.LO;
            c.V0 = (0x00000000u - c.A1);
            c.V1 = c.V0 >> 31;
            c.V0 = c.V0 + c.V1;
            c.V0 = (System.UInt32)(((System.Int32)c.V0 >> 1));
            ps.WriteU16(c.GP + 0x5B8u, (ushort)(c.V0 & 0xFFFFu));
            // GP+0x5C4 becomes the largest signed halfword at +2 among the 8-byte entries starting
            // at the pointer in list+24, with the count taken from the u16 at list+16. It starts
            // at -32768, so an empty list leaves -32768.
            c.V1 = ps.ReadU32(c.T5 + 100u);
            c.V0 = 0xFFFF8000u;
            ps.WriteU32(c.GP + 0x5C4u, c.V0);
            c.A0 = ps.ReadU16(c.V1 + 16u);
            c.A2 = ps.ReadU32(c.V1 + 24u);
            c.V0 = c.A0;
            while (c.V0 != 0u)
            {
                c.A0 = c.A0 - 1u;
                Interrupts.Poll(c, m);
                c.V1 = (System.UInt32)((System.Int16)ps.ReadU16(c.A2 + 2u));
                c.A1 = ps.ReadU32(c.GP + 0x5C4u);
                // Keeps the stored maximum when the entry is smaller; otherwise the entry replaces
                // it.
                c.V0 = (((System.Int32)c.V1 < (System.Int32)c.A1) ? 1u : 0u);
                if (c.V0 != 0u)
                {
                    c.V1 = c.A1;
                }
                ps.WriteU32(c.GP + 0x5C4u, c.V1);
                c.A2 = c.A2 + 8u;
                c.V0 = c.A0;
            }
            c.A0 = c.A0 - 1u;
            // Row loop: T4 runs over rows and the inner loop over columns, so nothing is written
            // when either count is zero or negative. T1 caches the 8-byte entry table at GP+0x5A8,
            // and T6 caches the column count for the zero check.
            c.V0 = ps.ReadU32(c.GP + 0x5C8u);
            if ((System.Int32)c.V0 <= 0)
            {
                c.T4 = 0x00000000u;
            }
            else
            {
                c.T4 = 0x00000000u;
                c.T6 = ps.ReadU32(c.GP + 0x5C0u);
                c.T1 = ps.ReadU32(c.GP + 0x5A8u);
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = c.T6;
                    if ((System.Int32)c.V1 <= 0)
                    {
                        c.T0 = 0x00000000u;
                    }
                    else
                    {
                        c.T0 = 0x00000000u;
                        // LO holds row*columns, the start of this row in the cell index array; it
                        // is set again after each column from the freshly read column count.
                        System.Int64 mult_3 = (System.Int64)((System.Int32)c.T4) * (System.Int64)((System.Int32)c.V1);
                        c.LO = (uint)mult_3;
                        c.HI = (uint)(mult_3 >> 32);
                        for (;;)
                        {
                            Interrupts.Poll(c, m);
                            // Cell index is read as a signed halfword at header+8 + (row*columns +
                            // column)*2; e.g. row 2, column 3 with 8 columns reads offset 38. A
                            // negative index marks an empty cell, which is skipped without any
                            // write.
                            c.A2 = ps.ReadU32(c.T5 + 108u);
                            c.V1 = ps.ReadU32(c.A2 + 8u);
                            c.T7 = c.LO;
                            c.V0 = c.T0 + c.T7;
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.V0 + 0u)));
                            c.A0 = ps.ReadU16(c.V0 + 0u);
                            if ((System.Int32)c.V1 < 0)
                            {
                                c.A1 = 0x00007FFFu;
                            }
                            else
                            {
                                // For a non-empty cell, the 8-byte record at header+12 + index*8
                                // holds a count (low 15 bits) at +0 and, at +4, a pointer to that
                                // many u16 record numbers. A1 is the running minimum; it starts at
                                // 0x7FFF, so a zero count stores 0x7FFF.
                                c.A1 = 0x00007FFFu;
                                c.V1 = ps.ReadU32(c.A2 + 12u);
                                c.V0 = c.A0 << 3;
                                c.T3 = c.V1 + c.V0;
                                c.V0 = ps.ReadU16(c.T3 + 0u);
                                c.T2 = ps.ReadU32(c.T3 + 4u);
                                c.A3 = c.V0 & 32767u;
                                c.V0 = c.A3;
                                while (c.V0 != 0u)
                                {
                                    c.A3 = c.A3 - 1u;
                                    Interrupts.Poll(c, m);
                                    // Each record number n selects a 20-byte record ((n*5)*4) in
                                    // the table at GP+0x5A4. Its u16 fields at +0, +2 and +4 index
                                    // 8-byte entries of the GP+0x5A8 table, and the signed
                                    // halfword at +2 of each entry is folded into the minimum.
                                    c.V1 = ps.ReadU16(c.T2 + 0u);
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V1 = ps.ReadU32(c.GP + 0x5A4u);
                                    c.V0 = c.V0 << 2;
                                    c.A2 = c.V1 + c.V0;
                                    c.V0 = ps.ReadU16(c.A2 + 0u);
                                    c.T2 = c.T2 + 2u;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.T1;
                                    c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.V0 + 2u)));
                                    c.V0 = c.A1 << 16;
                                    c.V0 = (System.UInt32)(((System.Int32)c.V0 >> 16));
                                    // Takes the entry whenever it is not larger than the current
                                    // minimum, compared as signed 16-bit; e.g. a minimum of 0x7FFF
                                    // and an entry of -50 gives -50.
                                    c.V0 = (((System.Int32)c.V0 < (System.Int32)c.V1) ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.V1;
                                    }
                                    else
                                    {
                                        c.A0 = c.V1;
                                        c.A0 = c.A1;
                                    }
                                    c.V0 = ps.ReadU16(c.A2 + 2u);
                                    c.A1 = c.A0;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.T1;
                                    c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.V0 + 2u)));
                                    c.V0 = c.A1 << 16;
                                    c.V0 = (System.UInt32)(((System.Int32)c.V0 >> 16));
                                    c.V0 = (((System.Int32)c.V0 < (System.Int32)c.V1) ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.V1;
                                    }
                                    else
                                    {
                                        c.A0 = c.V1;
                                        c.A0 = c.A1;
                                    }
                                    c.V0 = ps.ReadU16(c.A2 + 4u);
                                    c.A1 = c.A0;
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.T1;
                                    c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.V0 + 2u)));
                                    c.V0 = c.A1 << 16;
                                    c.V0 = (System.UInt32)(((System.Int32)c.V0 >> 16));
                                    c.V0 = (((System.Int32)c.V0 < (System.Int32)c.V1) ? 1u : 0u);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.V1;
                                    }
                                    else
                                    {
                                        c.A0 = c.V1;
                                        c.A0 = c.A1;
                                    }
                                    // A fourth index at +6 is considered only when bit 0 of the
                                    // halfword at +10 is set.
                                    c.V0 = ps.ReadU16(c.A2 + 10u);
                                    c.V0 = c.V0 & 1u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A1 = c.A0;
                                    }
                                    else
                                    {
                                        c.A1 = c.A0;
                                        c.V0 = ps.ReadU16(c.A2 + 6u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.T1;
                                        c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.V0 + 2u)));
                                        c.V0 = c.A1 << 16;
                                        c.V0 = (System.UInt32)(((System.Int32)c.V0 >> 16));
                                        c.V0 = (((System.Int32)c.V0 < (System.Int32)c.V1) ? 1u : 0u);
                                        if (c.V0 == 0u)
                                        {
                                            c.A0 = c.V1;
                                        }
                                        else
                                        {
                                            c.A0 = c.V1;
                                            c.A0 = c.A1;
                                        }
                                        c.A1 = c.A0;
                                    }
                                    c.V0 = c.A3;
                                }
                                c.A3 = c.A3 - 1u;
                                // Stores the minimum in the halfword at +2 of the cell record,
                                // leaving the count at +0 unchanged.
                                ps.WriteU16(c.T3 + 2u, (ushort)(c.A1 & 0xFFFFu));
                            }
                            // The column bound is reread from GP+0x5C0 on every step rather than
                            // taken from T6.
                            c.V1 = ps.ReadU32(c.GP + 0x5C0u);
                            c.T0 = c.T0 + 1u;
                            c.V0 = (((System.Int32)c.T0 < (System.Int32)c.V1) ? 1u : 0u);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            System.Int64 mult_4 = (System.Int64)((System.Int32)c.T4) * (System.Int64)((System.Int32)c.V1);
                            c.LO = (uint)mult_4;
                            c.HI = (uint)(mult_4 >> 32);
                        }
                        System.Int64 mult_5 = (System.Int64)((System.Int32)c.T4) * (System.Int64)((System.Int32)c.V1);
                        c.LO = (uint)mult_5;
                        c.HI = (uint)(mult_5 >> 32);
                    }
                    c.V0 = ps.ReadU32(c.GP + 0x5C8u);
                    c.T4 = c.T4 + 1u;
                    c.V0 = (((System.Int32)c.T4 < (System.Int32)c.V0) ? 1u : 0u);
                } while (c.V0 != 0u);
            }
            // Fills two halfword arrays with one entry per row: 0x7FFF into the array at
            // 0x800EEBB8 and -32768 into the one at 0x800EECBC, the largest and smallest signed
            // 16-bit values. Nothing is written for zero or negative rows.
            c.A2 = ps.ReadU32(c.GP + 0x5C8u);
            if ((System.Int32)c.A2 <= 0)
            {
                c.A0 = 0x00000000u;
            }
            else
            {
                c.A0 = 0x00000000u;
                c.T0 = 0x00007FFFu;
                c.A3 = 0xFFFF8000u;
                c.V0 = 0x800F0000u;
                c.A1 = c.V0 - 4932u;
                c.V0 = 0x800F0000u;
                c.V1 = c.V0 - 5192u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    ps.WriteU16(c.V1 + 0u, (ushort)(c.T0 & 0xFFFFu));
                    ps.WriteU16(c.A1 + 0u, (ushort)(c.A3 & 0xFFFFu));
                    c.A1 = c.A1 + 2u;
                    c.A0 = c.A0 + 1u;
                    c.V0 = (((System.Int32)c.A0 < (System.Int32)c.A2) ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 2u;
                }
                c.V1 = c.V1 + 2u;
            }
            // Picks a word from a table of 100-byte records at 0x800DA674. The index i at
            // 0x800EEE2C is scaled by ((i*3)*8 + i)*4 = 100*i, so index 2 reads 0x800DA674 + 200 +
            // 84. The word at +84 of the chosen record goes to GP+0x5B0.
            c.A0 = 0x800E0000u;
            c.V0 = 0x800F0000u;
            c.V1 = ps.ReadU32(c.V0 - 4564u);
            c.A0 = c.A0 - 22924u;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = ps.ReadU32(c.V0 + 84u);
            ps.WriteU32(c.GP + 0x5B0u, c.V0);
        }

        /// <summary>
        /// Runs the TerrainPatch.ReleaseTerrain hook through PreHook.Run; when Run returns false,
        /// the routine's body is skipped entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800514CC(CpuContext c, IMemory m)
        {
            if (!ZalriVel.Runtime.Context.PreHook.Run((System.Action<ZalriVel.Runtime.Context.CpuContext, ZalriVel.Runtime.Memory.IMemory>)TerrainPatch.ReleaseTerrain, c, m))
            {
                return;
            }
            func_800514CC_Impl(c, m);
        }

        /// <summary>
        /// Passes the word at 0x800EEDC0, the first word of the block the other routines use, to
        /// func_800A42B4 and then calls func_8007A0C0. RA is saved in a 24-byte frame because both
        /// calls overwrite it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800514CC_Impl(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.V0 - 4672u);
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x800514E4u;
            func_800A42B4(c, m);
            c.RA = 0x800514ECu;
            func_8007A0C0(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// A0 is kept in S0 until its word at +124 is needed; the caller's S0 is saved first and
        /// restored together with RA at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800514FC(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.V0 = 0x800F0000u;
            // When the halfword at 0x800F17BE is nonzero, func_8007A2D4 runs before anything else.
            c.V0 = ps.ReadU16(c.V0 + 6078u);
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (c.V0 == 0u)
            {
                ps.WriteU32(c.SP + 20u, c.RA);
            }
            else
            {
                ps.WriteU32(c.SP + 20u, c.RA);
                c.RA = 0x80051520u;
                func_8007A2D4(c, m);
            }
            c.V0 = 0x800F0000u;
            c.A0 = c.V0 - 4672u;
            bool unchanged = false;
            // Compares three signed halfword pairs of the block at 0x800EEDC0: +32/+34, +36/+38
            // and +40/+42. If any pair differs, func_80051698 runs. Because it copies +32, +36 and
            // +40 into +34, +38 and +42, the next call skips it unless a value has changed.
            c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.A0 + 32u)));
            c.V0 = ((System.UInt32)((System.Int16)ps.ReadU16(c.A0 + 34u)));
            if (c.V1 == c.V0)
            {
                c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.A0 + 36u)));
                c.V0 = ((System.UInt32)((System.Int16)ps.ReadU16(c.A0 + 38u)));
                if (c.V1 == c.V0)
                {
                    c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.A0 + 40u)));
                    c.V0 = ((System.UInt32)((System.Int16)ps.ReadU16(c.A0 + 42u)));
                    if (c.V1 == c.V0)
                    {
                        unchanged = true;
                    }
                    c.V0 = 0x800F0000u;
                }
            }
            if (!unchanged)
            {
                c.RA = 0x8005156Cu;
                func_80051698(c, m);
            }
            c.V0 = 0x800F0000u;
            // Walks a zero-terminated array of pointers at 0x80300000 and clears bit 15 of the
            // halfword each one points to; an array whose first word is zero is left untouched.
            c.V1 = ps.ReadU32(0x80300000u);
            if (c.V1 == 0u)
            {
                c.A0 = 0x80300000u;
            }
            else
            {
                c.A0 = 0x80300000u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = ps.ReadU32(c.A0 + 0u);
                    c.V1 = ps.ReadU16(c.V0 + 0u);
                    c.A0 = c.A0 + 4u;
                    c.V1 = c.V1 & 32767u;
                    ps.WriteU16(c.V0 + 0u, (ushort)(c.V1 & 0xFFFFu));
                    c.V0 = ps.ReadU32(c.A0 + 0u);
                } while (c.V0 != 0u);
            }
            // Calls func_8005176C with A0 = the argument's +124 word, A1 = 100 and A2 = block+12.
            // Its V0 result is kept at block+48 and later decides whether func_80021CEC runs.
            c.A0 = ps.ReadU32(c.S0 + 124u);
            c.S0 = 0x800F0000u;
            c.S0 = c.S0 - 4672u;
            c.A2 = ps.ReadU32(c.S0 + 12u);
            c.A1 = 0x00000064u;
            c.RA = 0x800515C0u;
            func_8005176C(c, m);
            // Scratchpad words at 0x1F800008 and 0x1F800034 point to two structures. The second
            // receives at +20..+28 the negations of the three words at +180..+188 of the first.
            c.A2 = 0x1F800000u;
            c.A2 = ps.ReadU32(c.A2 + 8u);
            c.V1 = 0x1F800000u;
            c.V1 = ps.ReadU32(c.V1 + 52u);
            ps.WriteU32(c.S0 + 48u, c.V0);
            ps.WriteU32(c.S0 + 52u, 0x00000000u);
            ps.WriteU32(c.S0 + 56u, 0x00000000u);
            c.V0 = ps.ReadU32(c.A2 + 180u);
            c.A0 = c.A2 + 160u;
            c.V0 = (0x00000000u - c.V0);
            ps.WriteU32(c.V1 + 20u, c.V0);
            c.V0 = ps.ReadU32(c.A2 + 184u);
            c.A1 = c.V1 + 20u;
            c.V0 = (0x00000000u - c.V0);
            ps.WriteU32(c.V1 + 24u, c.V0);
            c.V0 = ps.ReadU32(c.A2 + 188u);
            c.A2 = c.A1;
            c.V0 = (0x00000000u - c.V0);
            ps.WriteU32(c.V1 + 28u, c.V0);
            // func_800A65F8 is called with A0 = first+160, and with A1 and A2 both set to
            // second+20.
            c.RA = 0x80051610u;
            func_800A65F8(c, m);
            c.V0 = 0x1F800000u;
            c.V0 = ps.ReadU32(c.V0 + 8u);
            c.V0 = c.V0 + 160u;
            // After that call, loads the five words at first+160 into GTE control registers 0-4
            // (the rotation matrix) and the three words at second+20 into registers 5-7 (the
            // translation).
            c.T4 = ps.ReadU32(c.V0 + 0u);
            c.T5 = ps.ReadU32(c.V0 + 4u);
            Gte.WriteControl(0, c.T4, 0x80051628u);
            Gte.WriteControl(1, c.T5, 0x8005162Cu);
            c.T4 = ps.ReadU32(c.V0 + 8u);
            c.T5 = ps.ReadU32(c.V0 + 12u);
            c.T6 = ps.ReadU32(c.V0 + 16u);
            Gte.WriteControl(2, c.T4, 0x8005163Cu);
            Gte.WriteControl(3, c.T5, 0x80051640u);
            Gte.WriteControl(4, c.T6, 0x80051644u);
            c.A3 = 0x1F800000u;
            c.A3 = ps.ReadU32(c.A3 + 52u);
            c.T4 = ps.ReadU32(c.A3 + 20u);
            c.T5 = ps.ReadU32(c.A3 + 24u);
            Gte.WriteControl(5, c.T4, 0x8005165Cu);
            c.T6 = ps.ReadU32(c.A3 + 28u);
            Gte.WriteControl(6, c.T5, 0x80051664u);
            Gte.WriteControl(7, c.T6, 0x80051668u);
            // Sets block+16 = block+12 + 800; func_80021CEC is called only when the func_8005176C
            // result stored at block+48 is nonzero.
            c.V0 = ps.ReadU32(c.S0 + 12u);
            c.V1 = ps.ReadU32(c.S0 + 48u);
            c.V0 = c.V0 + 800u;
            if (c.V1 == 0u)
            {
                ps.WriteU32(c.S0 + 16u, c.V0);
            }
            else
            {
                ps.WriteU32(c.S0 + 16u, c.V0);
                c.RA = 0x80051688u;
                func_80021CEC(c, m);
            }
            c.RA = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Publishes the block's current values and records them as seen. The +32 halfword goes to
        /// offset 192 of the structure pointed to by GP+0x5E0 and, through func_80051738, into all
        /// four corner records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051698(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = ps.ReadU32(c.GP + 0x5E0u);
            c.V0 = 0x800F0000u;
            ps.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.V0 - 4672u;
            ps.WriteU32(c.SP + 20u, c.RA);
            c.V0 = ps.ReadU16(c.S0 + 32u);
            ps.WriteU16(c.V1 + 192u, (ushort)(c.V0 & 0xFFFFu));
            c.RA = 0x800516BCu;
            func_80051738(c, m);
            // Computes A2 = min(v36 - 101, (v36*v40) >> 12) as signed values, so v40 = 4096 scales
            // by one. For example, v36 = 1000 with v40 = 2048 gives 500 against 899, so 500; with
            // v40 = 4096 it gives 1000 against 899, so 899. A3 is set to v36 - 1.
            c.V1 = ((System.UInt32)((System.Int16)ps.ReadU16(c.S0 + 36u)));
            c.V0 = ((System.UInt32)((System.Int16)ps.ReadU16(c.S0 + 40u)));
            System.Int64 mult_6 = (System.Int64)((System.Int32)c.V1) * (System.Int64)((System.Int32)c.V0);
            c.LO = (uint)mult_6;
            c.HI = (uint)(mult_6 >> 32);
            c.A3 = c.V1 - 1u;
            c.V1 = c.V1 - 101u;
            c.T0 = c.LO;
            c.A2 = ((System.UInt32)(((System.Int32)c.T0 >> 12)));
            c.V0 = (((System.Int32)c.V1 < (System.Int32)c.A2) ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.A0 = 0x00000000u;
            }
            else
            {
                c.A0 = 0x00000000u;
                c.A2 = c.V1;
            }
            // func_8007A0F0 receives A0 = 0, A1 = 0xFFF and the two results cut to 16 bits.
            c.A1 = 0x00000FFFu;
            c.A2 = c.A2 & 65535u;
            c.A3 = c.A3 & 65535u;
            c.RA = 0x800516FCu;
            func_8007A0F0(c, m);
            // Sets block+44 to v36 arithmetically shifted right by the low 5 bits of the
            // scratchpad halfword at 0x1F80008C; e.g. 1000 >> 2 = 250. It then copies +32, +36 and
            // +40 into +34, +38 and +42, so func_800514FC finds the pairs equal.
            c.A2 = ps.ReadU16(c.S0 + 36u);
            c.V0 = ((System.UInt32)((System.Int16)ps.ReadU16(c.S0 + 36u)));
            c.V1 = 0x1F800000u;
            c.V1 = ps.ReadU16(c.V1 + 140u);
            c.A0 = ps.ReadU16(c.S0 + 32u);
            c.A1 = ps.ReadU16(c.S0 + 40u);
            c.V0 = ((System.UInt32)(((System.Int32)c.V0 >> ((int)c.V1 & 31))));
            ps.WriteU32(c.S0 + 44u, c.V0);
            ps.WriteU16(c.S0 + 34u, (ushort)(c.A0 & 0xFFFFu));
            ps.WriteU16(c.S0 + 38u, (ushort)(c.A2 & 0xFFFFu));
            ps.WriteU16(c.S0 + 42u, (ushort)(c.A1 & 0xFFFFu));
            c.RA = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Copies the halfword at 0x800EEDE0 (block+32) into the +4 field of the four 8-byte
        /// records from 0x800EEA04 to 0x800EEA1C, the corner records func_8005119C lays out. The
        /// loop runs exactly four times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051738(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            c.A0 = 0x00000000u;
            c.V0 = 0x800F0000u;
            c.A1 = c.V0 - 4672u;
            c.V0 = 0x800F0000u;
            c.V1 = c.V0 - 5628u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU16(c.A1 + 32u);
                c.A0 = c.A0 + 1u;
                ps.WriteU16(c.V1 + 4u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = (((System.Int32)c.A0 < 4) ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 8u;
            }
            c.V1 = c.V1 + 8u;
        }

        /// <summary>
        /// Runs TerrainPatch.Capture through PreHook.Run first; when Run returns false,
        /// func_8005176C_Impl is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005176C(CpuContext c, IMemory m)
        {
            if (!ZalriVel.Runtime.Context.PreHook.Run((System.Func<ZalriVel.Runtime.Context.CpuContext, ZalriVel.Runtime.Memory.IMemory, bool>)TerrainPatch.Capture, c, m))
            {
                return;
            }
            func_8005176C_Impl(c, m);
        }
    }
}
