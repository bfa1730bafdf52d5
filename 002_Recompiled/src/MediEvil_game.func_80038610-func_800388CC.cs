/*
 * Two geometry helpers over 96-byte blocks, each holding eight points followed by a centre at
 * offset 64. func_80038610 walks a run of 12-byte records. Each record names a source set of eight
 * points and six factor bytes; the points are scaled about their per-axis midpoint into the next
 * output block, and that block's centre is then recomputed. func_800388CC builds a GTE transform
 * from two func_8003B27C results, sends one block's centre through it, and returns 1 in V0 only
 * when the result lies within the paired-corner ranges of another block. Both save the
 * callee-saved registers they use on the stack and restore them before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes a table pointer in A0, where zero selects a default reached through a chain of
        /// pointers. For each of the N records counted at offset 70 of the structure at P+8, it
        /// rewrites one 96-byte output block of eight scaled points plus their centre.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80038610(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // P, read from the fixed base plus 164, roots the input structures at P+8 and P+12
            // and, through P+124, the output table.
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            // S1 carries each product in the inner loop and S0 the scratch base, so both are
            // spilled to the 8-byte frame here and restored at the end.
            c.SP = c.SP - 8u;
            mem.WriteU32(c.SP + 4u, c.S1);
            mem.WriteU32(c.SP + 0u, c.S0);
            c.T8 = mem.ReadU32(c.V1 + 8u);
            c.A1 = mem.ReadU32(c.V1 + 12u);
            // A nonzero A0 is used as the table itself. On either path T9 ends 16 bytes past the
            // chosen base, and each record later indexes it with a 44-byte stride.
            if (c.A0 != 0u)
            {
                c.T9 = c.A0 + 16u;
            }
            else
            {
                // Default path: a halfword index at offset 6 of the first entry reached through
                // P+116 selects a 4-byte pointer from the table at offset 24; index 3, for
                // example, reads the pointer at table+12.
                c.V0 = mem.ReadU32(c.V1 + 116u);
                c.V1 = mem.ReadU32(c.V0 + 4u);
                c.V0 = mem.ReadU32(c.V1 + 32u);
                c.V0 = mem.ReadU32(c.V0 + 0u);
                c.V1 = mem.ReadU32(c.V1 + 20u);
                c.V0 = mem.ReadU16(c.V0 + 6u);
                c.V1 = mem.ReadU32(c.V1 + 24u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU32(c.V0 + 0u);
                c.T9 = c.V0 + 16u;
            }
            // The starting record is the group byte at offset 6 of P+12's structure times N, at 12
            // bytes per record. Group 2 with N 5 starts at record 10, which is 120 bytes into the
            // array whose pointer is at offset 72.
            c.V1 = mem.ReadU8(c.A1 + 6u);
            c.A0 = mem.ReadU16(c.T8 + 70u);
            {
                long product = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // T4 walks the output blocks from the start of the table at P+124, 96 bytes per
            // record, and T6 counts the records done.
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 124u);
            c.T6 = 0u;
            c.T4 = mem.ReadU32(c.V0 + 4u);
            c.V1 = c.LO;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.T8 + 72u);
            c.V0 = c.V0 << 2;
            c.T5 = c.V1 + c.V0;
            // With N zero no block is touched. A2 points at offset 68 of the current block, so
            // A2-4, A2-2 and A2 hold the centre's three halfwords. T2 points at byte 9 of the
            // record, so T2-5 through T2 reach its six factor bytes.
            if (c.A0 != 0u)
            {
                c.S0 = 2148466688u;
                c.T1 = c.S0 - 6804u;
                c.A2 = c.T4 + 68u;
                c.T2 = c.T5 + 9u;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The record's first halfword k selects entry k of the table at T9, at k*44
                    // (built as 3k, 12k, 11k, 44k). The word at +12 of that entry leads, through
                    // +8, to the eight source points, 8 bytes each.
                    c.V1 = mem.ReadU16(c.T5 + 0u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T9;
                    c.V0 = mem.ReadU32(c.V0 + 12u);
                    c.A0 = mem.ReadU32(c.V0 + 8u);
                    // The starting centre is the per-axis midpoint of point 0 and the point
                    // differing on that axis: x from points 0 and 4 (offsets 0, 32), y from 0 and
                    // 2 (2, 18), z from 0 and 1 (4, 12). The shift is arithmetic, so a sum of -3
                    // gives -2.
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0u);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 32u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mem.WriteU16(c.A2 - 4u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 18u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mem.WriteU16(c.A2 - 2u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4u);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 12u);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mem.WriteU16(c.A2 + 0u, (ushort)c.V0);
                    // The six factor bytes fill a scratch table of eight 8-byte triples at
                    // S0-6804. Triple n takes its x factor from byte 4 or 5 by bit 2 of n, its y
                    // factor from byte 6 or 7 by bit 1, and its z factor from byte 8 or 9 by bit
                    // 0, matching the point order the centre uses.
                    c.V0 = mem.ReadU8(c.T2 - 5u);
                    mem.WriteU16(c.T1 + 24u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 16u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 8u, (ushort)c.V0);
                    mem.WriteU16(c.S0 - 6804u, (ushort)c.V0);
                    c.V0 = mem.ReadU8(c.T2 - 4u);
                    c.T7 = c.T4;
                    mem.WriteU16(c.T1 + 56u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 48u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 40u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 32u, (ushort)c.V0);
                    c.V0 = mem.ReadU8(c.T2 - 3u);
                    c.T3 = 0u;
                    mem.WriteU16(c.T1 + 42u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 34u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 10u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 2u, (ushort)c.V0);
                    c.V0 = mem.ReadU8(c.T2 - 2u);
                    c.T0 = c.T4;
                    mem.WriteU16(c.T1 + 58u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 50u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 26u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 18u, (ushort)c.V0);
                    c.V0 = mem.ReadU8(c.T2 - 1u);
                    c.A3 = c.T1;
                    mem.WriteU16(c.T1 + 52u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 36u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 20u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 4u, (ushort)c.V0);
                    c.V0 = mem.ReadU8(c.T2 + 0u);
                    c.A1 = c.A0;
                    mem.WriteU16(c.T1 + 60u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 44u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 28u, (ushort)c.V0);
                    mem.WriteU16(c.T1 + 12u, (ushort)c.V0);
                    // Each of the eight points is moved per axis as centre + ((point - centre) *
                    // factor >> 5) and written to the current block at 8 bytes per point. A factor
                    // of 32 leaves a point unchanged; point 100, centre 40 and factor 16 give 40 +
                    // (60*16 >> 5) = 70.
                    do
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 - 4u);
                        c.A0 = (uint)(short)mem.ReadU16(c.A3 + 0u);
                        c.V0 = c.V0 - c.V1;
                        {
                            long product = (long)(int)c.V0 * (long)(int)c.A0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        // The centre is re-read here as an unsigned halfword, but only the low 16
                        // bits of the sum are stored, so the result equals a signed add.
                        c.V0 = mem.ReadU16(c.A2 - 4u);
                        c.S1 = c.LO;
                        c.V1 = (uint)((int)c.S1 >> 5);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU16(c.T0 + 0u, (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 - 2u);
                        c.A0 = (uint)(short)mem.ReadU16(c.A3 + 2u);
                        c.V0 = c.V0 - c.V1;
                        {
                            long product = (long)(int)c.V0 * (long)(int)c.A0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.V0 = mem.ReadU16(c.A2 - 2u);
                        c.S1 = c.LO;
                        c.V1 = (uint)((int)c.S1 >> 5);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU16(c.T0 + 2u, (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                        c.V1 = (uint)(short)mem.ReadU16(c.A2 - 0u);
                        c.A0 = (uint)(short)mem.ReadU16(c.A3 + 4u);
                        c.V0 = c.V0 - c.V1;
                        {
                            long product = (long)(int)c.V0 * (long)(int)c.A0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.T3 = c.T3 + 1u;
                        c.A3 = c.A3 + 8u;
                        c.A1 = c.A1 + 8u;
                        c.V0 = mem.ReadU16(c.A2 - 0u);
                        c.S1 = c.LO;
                        c.V1 = (uint)((int)c.S1 >> 5);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU16(c.T0 + 4u, (ushort)c.V0);
                        // Each block gets exactly eight points. The counter is tested after the z
                        // write, so all three axes of the eighth point are stored.
                        c.V0 = (uint)(c.T3 < 8u ? 1 : 0);
                        c.T0 = c.T0 + 8u;
                    } while (c.V0 != 0u);
                    // Advance to the next record, its factor bytes and the next 96-byte block,
                    // while T7 and A2 still address the block just written.
                    c.T6 = c.T6 + 1u;
                    c.T2 = c.T2 + 12u;
                    c.T5 = c.T5 + 12u;
                    c.T4 = c.T4 + 96u;
                    // The stored centre is recomputed from the scaled points using the same pairs
                    // (T7+0/+32, +2/+18, +4/+12), replacing the source midpoint. A2 moves on only
                    // after these writes.
                    c.V0 = (uint)(short)mem.ReadU16(c.T7 + 0u);
                    c.V1 = (uint)(short)mem.ReadU16(c.A2 - 36u);
                    c.A0 = (uint)(short)mem.ReadU16(c.A2 - 50u);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(short)mem.ReadU16(c.A2 - 66u);
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mem.WriteU16(c.A2 - 4u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 - 64u);
                    c.V1 = c.V1 + c.A0;
                    c.A0 = (uint)(short)mem.ReadU16(c.A2 - 56u);
                    c.V1 = (uint)((int)c.V1 >> 1);
                    mem.WriteU16(c.A2 - 2u, (ushort)c.V1);
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    mem.WriteU16(c.A2 + 0u, (ushort)c.V0);
                    // The count at offset 70 is re-read on each pass and compared, unsigned, with
                    // the number of records done.
                    c.V0 = mem.ReadU16(c.T8 + 70u);
                    c.V0 = (uint)(c.T6 < c.V0 ? 1 : 0);
                    c.A2 = c.A2 + 96u;
                } while (c.V0 != 0u);
            }
            // Restore S1 and S0 and release the frame.
            c.S1 = mem.ReadU32(c.SP + 4u);
            c.S0 = mem.ReadU32(c.SP + 0u);
            c.SP = c.SP + 8u;
        }
        /// <summary>
        /// Takes two objects (A0, A2) and a block index for each (A1, A3). Returns 1 in V0 when the
        /// centre of A1's block, carried through a transform built from both objects, falls within
        /// the bounds of A3's block in A2's table, and 0 otherwise. FP, RA and every callee-saved
        /// register it uses are kept in a 56-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800388CC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 48u, c.FP);
            c.FP = c.A0;
            mem.WriteU32(c.SP + 44u, c.S7);
            c.S7 = c.A1;
            mem.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A3;
            // func_8003B27C is called with an object, the low 16 bits of its index and 1. S5 later
            // supplies five words from offset 0 and three from offset 20; S4 supplies a 3x3
            // halfword matrix at offset 0 and three words at offset 20.
            c.A1 = c.S7 & 65535u;
            c.A2 = 1u;
            mem.WriteU32(c.SP + 52u, c.RA);
            mem.WriteU32(c.SP + 40u, c.S6);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 20u, c.S1);
            c.RA = 0x80038914u;
            func_8003B27C(c, m);
            c.A0 = c.S2;
            c.A1 = c.S0 & 65535u;
            c.A2 = 1u;
            c.S5 = c.V0;
            c.RA = 0x80038928u;
            func_8003B27C(c, m);
            c.S4 = c.V0;
            // S6 addresses block A3 of the second object's table at 96 bytes per block (3*index <<
            // 5); here the full A3 is used, not just its low 16 bits.
            c.V0 = c.S0 << 1;
            c.V1 = mem.ReadU32(c.S2 + 124u);
            c.V0 = c.V0 + c.S0;
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 << 5;
            c.S6 = c.V1 + c.V0;
            // The signed halfword at offset 48 of the second object selects the path, and a value
            // of exactly 4096 skips the scaling below.
            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 48u);
            c.V0 = 4096u;
            if (c.V1 == c.V0)
            {
                // The 3x3 halfword matrix at S4 is copied transposed to the fixed base plus 96:
                // offsets 2/6, 4/12 and 10/14 swap, and the diagonal at 0, 8 and 16 is copied
                // straight.
                c.S1 = 528482304u;
                c.T0 = 528482304u;
                c.T0 = c.T0 + 96u;
                c.T4 = mem.ReadU16(c.S4 + 2u);
                c.T5 = mem.ReadU16(c.S4 + 6u);
                c.T6 = mem.ReadU16(c.S4 + 4u);
                c.T7 = mem.ReadU16(c.S4 + 12u);
                mem.WriteU16(c.T0 + 6u, (ushort)c.T4);
                mem.WriteU16(c.T0 + 2u, (ushort)c.T5);
                mem.WriteU16(c.T0 + 12u, (ushort)c.T6);
                mem.WriteU16(c.T0 + 4u, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S4 + 10u);
                c.T5 = mem.ReadU16(c.S4 + 14u);
                c.T6 = mem.ReadU16(c.S4 + 0u);
                c.T7 = mem.ReadU16(c.S4 + 8u);
                mem.WriteU16(c.T0 + 14u, (ushort)c.T4);
                mem.WriteU16(c.T0 + 10u, (ushort)c.T5);
                mem.WriteU16(c.T0 + 0u, (ushort)c.T6);
                mem.WriteU16(c.T0 + 8u, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S4 + 16u);
                mem.WriteU16(c.T0 + 16u, (ushort)c.T4);
            }
            else
            {
                c.S1 = 528482304u;
                // Any other value copies the matrix unchanged, as 18 bytes made of four words and
                // a halfword.
                c.V0 = mem.ReadU32(c.S4 + 0u);
                mem.WriteU32(c.S1 + 96u, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 4u);
                c.S1 = c.S1 + 96u;
                mem.WriteU32(c.S1 + 4u, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 8u);
                mem.WriteU32(c.S1 + 8u, c.V0);
                c.V0 = mem.ReadU32(c.S4 + 12u);
                mem.WriteU32(c.S1 + 12u, c.V0);
                c.V0 = mem.ReadU16(c.S4 + 16u);
                mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                // The scale is 16777216 divided by that value, signed. 2048 gives 8192, 8192 gives
                // 2048, and 4096 would give 4096. The divide runs only for a nonzero value.
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 48u);
                c.S0 = 16777216u;
                if (c.V0 != 0u)
                {
                    if (c.S0 == 2147483648u && c.V0 == 4294967295u) { c.LO = 2147483648u; c.HI = 0u; } else { c.LO = (uint)((int)c.S0 / (int)c.V0); c.HI = (uint)((int)c.S0 % (int)c.V0); }
                }
                c.S0 = c.LO;
                // The scale is written to the diagonal (offsets 0, 8, 16) of a 3x3 halfword matrix
                // at S3+14788. That matrix and the copied one are passed to func_800A4F4C; the
                // other entries of the scale matrix are not written here.
                c.S3 = 2148466688u;
                c.A1 = c.S1;
                c.S2 = c.S3 + 14788u;
                c.A0 = c.S2;
                mem.WriteU16(c.S3 + 14788u, (ushort)c.S0);
                mem.WriteU16(c.S2 + 8u, (ushort)c.S0);
                mem.WriteU16(c.S2 + 16u, (ushort)c.S0);
                c.RA = 0x800389C0u;
                func_800A4F4C(c, m);
                // Between the two calls the copied matrix is transposed in place. Each pair is
                // read before either half is written, so the swap loses no entry.
                c.T4 = mem.ReadU16(c.S1 + 2u);
                c.T5 = mem.ReadU16(c.S1 + 6u);
                c.T6 = mem.ReadU16(c.S1 + 4u);
                c.T7 = mem.ReadU16(c.S1 + 12u);
                mem.WriteU16(c.S1 + 6u, (ushort)c.T4);
                mem.WriteU16(c.S1 + 2u, (ushort)c.T5);
                mem.WriteU16(c.S1 + 12u, (ushort)c.T6);
                mem.WriteU16(c.S1 + 4u, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S1 + 10u);
                c.T5 = mem.ReadU16(c.S1 + 14u);
                c.T6 = mem.ReadU16(c.S1 + 0u);
                c.T7 = mem.ReadU16(c.S1 + 8u);
                mem.WriteU16(c.S1 + 14u, (ushort)c.T4);
                mem.WriteU16(c.S1 + 10u, (ushort)c.T5);
                mem.WriteU16(c.S1 + 0u, (ushort)c.T6);
                mem.WriteU16(c.S1 + 8u, (ushort)c.T7);
                c.T4 = mem.ReadU16(c.S1 + 16u);
                mem.WriteU16(c.S1 + 16u, (ushort)c.T4);
                // Before the second call, the arguments are reloaded from S2 and S1 and the same
                // diagonal is written again, so that call gets the same inputs as the first.
                c.A0 = c.S2;
                c.A1 = c.S1;
                mem.WriteU16(c.S3 + 14788u, (ushort)c.S0);
                mem.WriteU16(c.A0 + 8u, (ushort)c.S0);
                mem.WriteU16(c.A0 + 16u, (ushort)c.S0);
                c.RA = 0x80038A24u;
                func_800A4F4C(c, m);
            }
            // The GTE receives control registers 0 to 4 from five words of S5, registers 8 to 12
            // from the five words at the fixed base plus 96, and registers 5 to 7 from S5's words
            // at 20, 24 and 28 minus S4's words at the same offsets.
            c.T4 = mem.ReadU32(c.S5 + 0u);
            c.T5 = mem.ReadU32(c.S5 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147715720u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147715724u);
            c.T4 = mem.ReadU32(c.S5 + 8u);
            c.T5 = mem.ReadU32(c.S5 + 12u);
            c.T6 = mem.ReadU32(c.S5 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147715740u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147715744u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147715748u);
            c.T1 = 528482304u;
            c.T1 = c.T1 + 96u;
            c.T4 = mem.ReadU32(c.T1 + 0u);
            c.T5 = mem.ReadU32(c.T1 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(8, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(9, c.T5);
            c.T4 = mem.ReadU32(c.T1 + 8u);
            c.T5 = mem.ReadU32(c.T1 + 12u);
            c.T6 = mem.ReadU32(c.T1 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(10, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(11, c.T5);
            ZalriVel.Runtime.Gte.WriteControl(12, c.T6);
            c.A1 = mem.ReadU32(c.S5 + 20u);
            c.V0 = mem.ReadU32(c.S4 + 20u);
            c.V1 = mem.ReadU32(c.S5 + 24u);
            c.A2 = mem.ReadU32(c.S4 + 24u);
            c.A0 = mem.ReadU32(c.S4 + 28u);
            c.A1 = c.A1 - c.V0;
            c.V0 = mem.ReadU32(c.S5 + 28u);
            c.V1 = c.V1 - c.A2;
            c.V0 = c.V0 - c.A0;
            ZalriVel.Runtime.Gte.WriteControl(5, c.A1, 2147715836u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.V1, 2147715840u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.V0, 2147715844u);
            // The input point is the centre at offset 64 of block A1 in the first object's table,
            // using the same 96-byte stride. Two words go into data registers 0 and 1: the
            // halfwords at 64 and 66 in the first, and 68 in the low half of the second.
            c.V1 = c.S7 << 1;
            c.V0 = mem.ReadU32(c.FP + 124u);
            c.V1 = c.V1 + c.S7;
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V1 = c.V1 << 5;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + 64u;
            {
                uint value = mem.ReadU32(c.V0 + 0u);
                ZalriVel.Runtime.Gte.Write(0, value);
            }
            {
                uint value = mem.ReadU32(c.V0 + 4u);
                ZalriVel.Runtime.Gte.Write(1, value);
            }
            ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 0);
            ZalriVel.Runtime.Gte.MvmvaOp(12, false, 1, 3, 3);
            // Results are read only after both MvmvaOp calls, from data registers 9, 10 and 11.
            // They are saved as three words so the bounds test can compare them signed.
            c.T0 = 2148466688u;
            c.T0 = c.T0 - 6740u;
            {
                uint value = ZalriVel.Runtime.Gte.Read(9);
                mem.WriteU32(c.T0, value);
            }
            {
                uint value = ZalriVel.Runtime.Gte.Read(10);
                mem.WriteU32(c.T0 + 4u, value);
            }
            {
                uint value = ZalriVel.Runtime.Gte.Read(11);
                mem.WriteU32(c.T0 + 8u, value);
            }
            // Bounds test against block A3: each result word must be at least the corner-0 value
            // and at most the paired corner's value (x against offsets 0 and 32, y against 2 and
            // 18, z against 4 and 12). Both ends are inclusive, so x 50 against 0..50 passes. The
            // first failing test sets V0 to 0 and skips the rest.
            c.V1 = 2148466688u;
            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 0u);
            c.A0 = mem.ReadU32(c.V1 - 6740u);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            c.V1 = c.V1 - 6740u;
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = (uint)(short)mem.ReadU16(c.S6 + 32u);
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S6 + 2u);
                    c.A0 = mem.ReadU32(c.V1 + 4u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0u;
                    }
                    else
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 18u);
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0u;
                        }
                        else
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 4u);
                            c.A0 = mem.ReadU32(c.V1 + 8u);
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u;
                            }
                            else
                            {
                                // This last test sets V0 to 1 only when z is not above the
                                // offset-12 bound, after all five earlier tests have passed.
                                c.V1 = (uint)(short)mem.ReadU16(c.S6 + 12u);
                                c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                c.V0 = c.V1 == 0u ? 1u : 0u;
                            }
                        }
                    }
                }
            }
            // Restore every saved register, including RA, and release the 56-byte frame; V0 holds
            // the 0 or 1 result.
            c.RA = mem.ReadU32(c.SP + 52u);
            c.FP = mem.ReadU32(c.SP + 48u);
            c.S7 = mem.ReadU32(c.SP + 44u);
            c.S6 = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }
    }
}
