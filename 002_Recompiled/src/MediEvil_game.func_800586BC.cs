/*
 * Builds an array of 88-byte vertex records from an indexed mesh block. Through jump-table
 * targets, it also emits GTE-projected drawing packets linked into a depth table. The block at A0
 * supplies a record count (u16 at +24), a pointer to a pointer to an 8-byte-per-entry vertex table
 * (+28) and a stream of 4-byte headers (+32); the count is also stored at the word A1 points to.
 * Space of 88 bytes per record comes from func_800A403C, whose result is returned in V0. Header
 * types below 16 are dispatched through a 16-entry address table: two targets fill records with
 * three or four looked-up vertices and recentre them, one does nothing, and the others project
 * records with the GTE, write packets at S1 and end by handing off to func_80059C98 or the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Inputs come in registers: A0 points at the mesh block and A1 at a word that receives the
        /// record count. On the exit that finishes the header loop, V0 holds the buffer base from
        /// func_800A403C, and SP, RA and S0–S2 are back to their entry values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800586BC(CpuContext c, IMemory m)
        {
            // The cast assumes m is a PSMemory; any other IMemory implementation makes it throw
            // InvalidCastException before any register or memory changes.
            PSMemory a = (PSMemory)m;
            // Opens a 32-byte frame whose slots SP+16, +20, +24 and +28 keep S0, S1, S2 and RA, so
            // the loops below can reuse those registers. The copy of S2 at SP+24 is also read back
            // later by the packet-emitting cases as the index into the depth table.
            c.SP = c.SP - 32u;
            // V1 points 16 bytes into the mesh block, so V1+8, V1+12 and V1+16 address block
            // offsets 24, 28 and 32.
            c.V1 = c.A0 + 16u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // Record count, an unsigned 16-bit value from block offset 24, so 0 to 65535; S2 then
            // serves as the number of records still to be covered by headers.
            c.V0 = a.ReadU16(c.V1 + 8u);
            c.S2 = c.V0;
            // These shifts and adds form 88 × count without a multiply: ((2n + n)·4 − n)·8 =
            // 11n·8. For n = 3 the steps give 6, 9, 36, 33 and finally 264 = 88·3.
            c.A0 = (uint)(c.S2 << 1);
            c.A0 = c.A0 + c.S2;
            c.A0 = (uint)(c.A0 << 2);
            c.A0 = c.A0 - c.S2;
            c.A0 = (uint)(c.A0 << 3);
            // The count is written to the caller's A1 word before A1 is overwritten as the second
            // call argument.
            a.WriteU32(c.A1 + 0u, c.S2);
            // V0 is the pointer stored at block offset 28; the vertex table base is the word it
            // points to, loaded into S1 two steps below.
            c.V0 = a.ReadU32(c.V1 + 12u);
            // S0 walks the header and index stream starting at block offset 32; it only moves
            // forward.
            c.S0 = a.ReadU32(c.V1 + 16u);
            // Vertex entries are 8 bytes each: packed x/y as a 32-bit word at +0 and z as a 16-bit
            // value at +4, addressed as index·8 + S1, so index 5 reads S1+40 and S1+44.
            c.S1 = a.ReadU32(c.V0 + 0u);
            // Second argument zero; A0 already holds the byte size computed above.
            c.A1 = 0u;
            // RA is set to the address following the call, the value a jump-and-link would leave,
            // before func_800A403C runs.
            c.RA = 0x8005870Cu;
            func_800A403C(c, m);
            // T6 keeps the buffer base for the final return value; T0 is the write cursor that
            // advances 88 bytes per record.
            c.T6 = c.V0;
            // With zero records the header stream is never read and the method returns the buffer
            // base with nothing written into it.
            if (c.S2 == 0u)
            {
                c.T0 = c.T6;
            }
            else
            {
                c.T0 = c.T6;
                // T7 becomes 0x800C5CD4, the base of the type-to-target address table, and T5 (two
                // steps below) becomes 0x800E0B34, a table of 16-bit per-type values used to step
                // S0 past each record's index data.
                c.V0 = 0x800C0000u;
                c.T7 = c.V0 + 23764;
                // T3 becomes 0x55555556 after the OR (0x55550000 | 0x5556). Multiplying a signed
                // sum by it, keeping the high 32 bits and subtracting the sum's sign word gives
                // the sum divided by 3, truncated toward zero; the three-index case below uses
                // this.
                c.T3 = 1431633920u;
                c.T3 = c.T3 | 21846u;
                c.V0 = 0x800E0000u;
                c.T5 = c.V0 + 2868;
                // Each pass consumes one 4-byte header (u16 type at +0, u16 run length at +2),
                // subtracts the run length from the remaining count S2 and runs the target chosen
                // by the type. The loop ends when S2 becomes zero after a pass.
                do
                {
                    // Interrupts are polled once per header, and the inner loops below poll once
                    // per record as well.
                    Interrupts.Poll(c, m);
                    c.T1 = a.ReadU16(c.S0 + 2u);
                    c.V1 = a.ReadU16(c.S0 + 0u);
                    c.S0 = c.S0 + 4u;
                    // Types 16 and above have no table entry: the run length is still subtracted,
                    // but no record is written and S0 stays just past the header.
                    c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // The run length is subtracted before dispatch in both branches, so the
                        // loop test sees the updated remaining count whichever target runs.
                        c.S2 = c.S2 - c.T1;
                        continue;
                    }

                    c.S2 = c.S2 - c.T1;
                    // Type·4 indexes the 32-bit address table at T7; the loaded address picks the
                    // case below. For type 2 the word at 0x800C5CDC is read.
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.T7;
                    c.V0 = a.ReadU32(c.V0 + 0u);
                    // Cases are matched by target address, not by type number; an address not
                    // listed goes to the default branch and the dispatcher.
                    switch (c.V0)
                    {
                        // Three-index records: for each of T1 records, three 16-bit indices at S0,
                        // S0+2 and S0+4 are looked up in the vertex table and copied into an
                        // 88-byte record at T0. The three points are then re-expressed relative to
                        // their per-axis average.
                        case 0x80058760u:
                            // A zero run length writes no record; T1 is still decremented to
                            // 0xFFFFFFFF, but it is reloaded from the next header before it is
                            // used again.
                            c.V0 = c.T1;
                            if (c.V0 == 0u)
                            {
                                c.T1 = c.T1 - 1u;
                                continue;
                            }

                            // Loop control: with run length n, T1 becomes n−1 and each pass tests
                            // the pre-decrement copy A2, so the body runs exactly n times; for n =
                            // 2, A2 is 1 on the first pass and 0 on the second, which breaks.
                            c.T1 = c.T1 - 1u;
                            // T4 points at this type's 16-bit stride entry in the T5 table, two
                            // bytes per type. A3 = T0+20 lets every record field be reached at a
                            // small offset from it.
                            c.V0 = c.V1 << 1;
                            c.T4 = c.V0 + c.T5;
                            c.A3 = c.T0 + 20u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                // Record layout: the first vertex's x/y word and z go to +0 and
                                // +4, the second's to +8 and +12 (A3−12, A3−8), and the third's to
                                // +16 and +20 (A3−4, A3+0).
                                c.V0 = a.ReadU16(c.S0 + 0u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.T0 + 0u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 0u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 - 16u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.S0 + 2u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.A3 - 12u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 2u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 - 8u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.S0 + 4u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.A3 - 4u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 4u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 + 0u, (ushort)(c.V0 >> 0));
                                // Signed 16-bit x values from record +0, +8 and +16 are summed;
                                // the sign extension keeps negative coordinates correct in the
                                // 32-bit sum.
                                c.A0 = (uint)(short)a.ReadU16(c.T0 + 0u);
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 12u);
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 4u);
                                c.A0 = c.A0 + c.V0;
                                c.A0 = c.A0 + c.V1;
                                // 64-bit signed product of the x sum and T3; HI keeps bits 32–63,
                                // as the CPU's multiply unit would, and LO the low half.
                                long xProduct = (long)(int)c.A0 * (long)(int)c.T3;
                                c.LO = (uint)xProduct;
                                c.HI = (uint)(xProduct >> 32);
                                // y values come from record +2, +10 and +18 (A3−18, A3−10, A3−2)
                                // and are summed the same way; z values follow from +4, +12 and
                                // +20.
                                c.A1 = (uint)(short)a.ReadU16(c.A3 - 2u);
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 18u);
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 10u);
                                c.T2 = c.HI;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 + c.A1;
                                long yProduct = (long)(int)c.V0 * (long)(int)c.T3;
                                c.LO = (uint)yProduct;
                                c.HI = (uint)(yProduct >> 32);
                                c.A2 = (uint)(short)a.ReadU16(c.A3 + 0u);
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 16u);
                                c.A1 = (uint)(short)a.ReadU16(c.A3 - 8u);
                                c.T9 = c.HI;
                                c.V1 = c.V1 + c.A1;
                                c.V1 = c.V1 + c.A2;
                                long zProduct = (long)(int)c.V1 * (long)(int)c.T3;
                                c.LO = (uint)zProduct;
                                c.HI = (uint)(zProduct >> 32);
                                // Each average is HI minus the sum's sign word (0 or 0xFFFFFFFF),
                                // which fixes the rounding for negative sums. An x sum of 63 gives
                                // 21; a sum of −7 gives a high word of −3, and −3 − (−1) = −2, the
                                // truncated quotient.
                                c.A0 = (uint)((int)c.A0 >> 31);
                                c.A2 = c.T1;
                                c.T1 = c.T1 - 1u;
                                c.V0 = (uint)((int)c.V0 >> 31);
                                c.A0 = c.T2 - c.A0;
                                // The three averages are stored as 16-bit values at record +32,
                                // +34 and +36 (A3+12, +14, +16).
                                a.WriteU16(c.A3 + 12u, (ushort)(c.A0 >> 0));
                                c.V0 = c.T9 - c.V0;
                                c.V1 = (uint)((int)c.V1 >> 31);
                                a.WriteU16(c.A3 + 14u, (ushort)(c.V0 >> 0));
                                c.A1 = c.HI;
                                c.V1 = c.A1 - c.V1;
                                a.WriteU16(c.A3 + 16u, (ushort)(c.V1 >> 0));
                                // Every coordinate is then reduced by its axis average, so the
                                // points become offsets from their centre: x values 10, 20 and 33
                                // (average 21) become −11, −1 and 12. Results are truncated to 16
                                // bits.
                                c.V0 = a.ReadU16(c.T0 + 0u);
                                c.V1 = c.A0;
                                c.V0 = c.V0 - c.V1;
                                a.WriteU16(c.T0 + 0u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 18u);
                                c.V1 = a.ReadU16(c.A3 + 14u);
                                // T0 moves to the next record here; the remaining subtractions go
                                // through A3, which still points into the current record until it
                                // is advanced below.
                                c.T0 = c.T0 + 88u;
                                c.V0 = c.V0 - c.V1;
                                a.WriteU16(c.A3 - 18u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 16u);
                                c.V1 = a.ReadU16(c.A3 + 16u);
                                c.A0 = a.ReadU16(c.A3 + 12u);
                                c.A1 = a.ReadU16(c.A3 + 14u);
                                c.V0 = c.V0 - c.V1;
                                a.WriteU16(c.A3 - 16u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 12u);
                                c.V1 = a.ReadU16(c.A3 - 10u);
                                c.V0 = c.V0 - c.A0;
                                a.WriteU16(c.A3 - 12u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 8u);
                                c.A0 = a.ReadU16(c.A3 + 16u);
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 10u, (ushort)(c.V1 >> 0));
                                c.V1 = a.ReadU16(c.A3 - 4u);
                                c.A1 = a.ReadU16(c.A3 + 12u);
                                c.V0 = c.V0 - c.A0;
                                a.WriteU16(c.A3 - 8u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 2u);
                                c.A0 = a.ReadU16(c.A3 + 14u);
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 4u, (ushort)(c.V1 >> 0));
                                c.V1 = a.ReadU16(c.A3 + 0u);
                                c.A1 = a.ReadU16(c.A3 + 16u);
                                c.V0 = c.V0 - c.A0;
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 2u, (ushort)(c.V0 >> 0));
                                a.WriteU16(c.A3 + 0u, (ushort)(c.V1 >> 0));
                                // S0 is advanced by the type's stride entry × 4 bytes after every
                                // record, including the last one on the break path below. A stride
                                // entry of 2 moves S0 by 8 bytes.
                                c.V0 = a.ReadU16(c.T4 + 0u);
                                c.A3 = c.A3 + 88u;
                                c.V0 = (uint)(c.V0 << 2);
                                if (c.A2 == 0)
                                {
                                    break;
                                }

                                c.S0 = c.S0 + c.V0;
                            } while (true);

                            // The last record's stride step happens here; control then returns to
                            // the header loop test with S2 already reduced by the run length.
                            c.S0 = c.S0 + c.V0;
                            continue;

                        // Four-index records: the same scheme with indices at S0, S0+2, S0+4 and
                        // S0+6, four vertices per 88-byte record, and the averages at +32, +34 and
                        // +36, dividing by 4 with an arithmetic shift instead of the T3 multiply.
                        case 0x80058950u:
                            c.V0 = c.T1;
                            if (c.V0 == 0u)
                            {
                                c.T1 = c.T1 - 1u;
                                continue;
                            }

                            c.T1 = c.T1 - 1u;
                            // T2 points at the stride entry for this type. A3 = T0+28, so the
                            // fourth vertex's z sits at A3+0 and the averages at A3+4, +6 and +8.
                            c.V0 = c.V1 << 1;
                            c.T2 = c.V0 + c.T5;
                            c.A3 = c.T0 + 28u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                // Layout: vertex k takes record +8k for its x/y word and +8k+4 for
                                // z, for k = 0..3.
                                c.V0 = a.ReadU16(c.S0 + 0u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.T0 + 0u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 0u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 - 24u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.S0 + 2u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.A3 - 20u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 2u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 - 16u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.S0 + 4u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.A3 - 12u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 4u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 - 8u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.S0 + 6u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU32(c.V0 + 0u);
                                a.WriteU32(c.A3 - 4u, c.V0);
                                c.V0 = a.ReadU16(c.S0 + 6u);
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 20u);
                                c.V0 = (uint)(c.V0 << 3);
                                c.V0 = c.V0 + c.S1;
                                c.V0 = a.ReadU16(c.V0 + 4u);
                                a.WriteU16(c.A3 + 0u, (ushort)(c.V0 >> 0));
                                // x sum from record +0, +8, +16 and +24. The shift by 2 rounds
                                // toward negative infinity, unlike the three-index division:
                                // 10+20+30+41 = 101 averages to 25, while a sum of −5 gives −2.
                                c.V0 = (uint)(short)a.ReadU16(c.T0 + 0u);
                                c.V0 = c.V0 + c.V1;
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 12u);
                                c.A0 = (uint)(short)a.ReadU16(c.A3 - 4u);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 + c.A0;
                                // y sum from +2, +10, +18 and +26 and z sum from +4, +12, +20 and
                                // +28; their averages land at +34 and +36.
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 26u);
                                c.A0 = (uint)(short)a.ReadU16(c.A3 - 18u);
                                c.V0 = (uint)((int)c.V0 >> 2);
                                a.WriteU16(c.A3 + 4u, (ushort)(c.V0 >> 0));
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 10u);
                                c.V1 = c.V1 + c.A0;
                                c.A0 = (uint)(short)a.ReadU16(c.A3 - 2u);
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = (uint)((int)c.V1 >> 2);
                                a.WriteU16(c.A3 + 6u, (ushort)(c.V1 >> 0));
                                c.V0 = (uint)(short)a.ReadU16(c.A3 - 24u);
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 16u);
                                c.A2 = c.T1;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = (uint)(short)a.ReadU16(c.A3 - 8u);
                                c.A0 = (uint)(short)a.ReadU16(c.A3 + 0u);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                a.WriteU16(c.A3 + 8u, (ushort)(c.V0 >> 0));
                                // As in the three-index case, every coordinate of all four
                                // vertices is reduced by its axis average, truncated to 16 bits.
                                c.V0 = a.ReadU16(c.T0 + 0u);
                                c.V1 = a.ReadU16(c.A3 + 4u);
                                c.T1 = c.T1 - 1u;
                                c.V0 = c.V0 - c.V1;
                                a.WriteU16(c.T0 + 0u, (ushort)(c.V0 >> 0));
                                // The subtractions that follow address the record through A3, so
                                // advancing T0 here does not change which record they touch.
                                c.T0 = c.T0 + 88u;
                                c.V0 = a.ReadU16(c.A3 - 26u);
                                c.V1 = a.ReadU16(c.A3 + 6u);
                                c.A0 = a.ReadU16(c.A3 + 8u);
                                c.A1 = a.ReadU16(c.A3 + 4u);
                                c.V0 = c.V0 - c.V1;
                                a.WriteU16(c.A3 - 26u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 24u);
                                c.V1 = a.ReadU16(c.A3 - 20u);
                                c.V0 = c.V0 - c.A0;
                                a.WriteU16(c.A3 - 24u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 18u);
                                c.A0 = a.ReadU16(c.A3 + 6u);
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 20u, (ushort)(c.V1 >> 0));
                                c.V1 = a.ReadU16(c.A3 - 16u);
                                c.A1 = a.ReadU16(c.A3 + 8u);
                                c.V0 = c.V0 - c.A0;
                                a.WriteU16(c.A3 - 18u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 12u);
                                c.A0 = a.ReadU16(c.A3 + 4u);
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 16u, (ushort)(c.V1 >> 0));
                                c.V1 = a.ReadU16(c.A3 - 10u);
                                c.A1 = a.ReadU16(c.A3 + 6u);
                                c.V0 = c.V0 - c.A0;
                                a.WriteU16(c.A3 - 12u, (ushort)(c.V0 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 8u);
                                c.A0 = a.ReadU16(c.A3 + 8u);
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 10u, (ushort)(c.V1 >> 0));
                                c.V1 = a.ReadU16(c.A3 - 4u);
                                c.A1 = a.ReadU16(c.A3 + 4u);
                                c.V0 = c.V0 - c.A0;
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 8u, (ushort)(c.V0 >> 0));
                                a.WriteU16(c.A3 - 4u, (ushort)(c.V1 >> 0));
                                c.V0 = a.ReadU16(c.A3 - 2u);
                                c.A0 = a.ReadU16(c.A3 + 6u);
                                c.V1 = a.ReadU16(c.A3 + 0u);
                                c.A1 = a.ReadU16(c.A3 + 8u);
                                c.V0 = c.V0 - c.A0;
                                c.V1 = c.V1 - c.A1;
                                a.WriteU16(c.A3 - 2u, (ushort)(c.V0 >> 0));
                                a.WriteU16(c.A3 + 0u, (ushort)(c.V1 >> 0));
                                // Stride step and loop test match the three-index case: exactly n
                                // passes for run length n, with S0 advanced after each.
                                c.V0 = a.ReadU16(c.T2 + 0u);
                                c.A3 = c.A3 + 88u;
                                c.V0 = (uint)(c.V0 << 2);
                                if (c.A2 == 0)
                                {
                                    break;
                                }

                                c.S0 = c.S0 + c.V0;
                            } while (true);

                            c.S0 = c.S0 + c.V0;
                            continue;

                        // This target only consumes the header: the run length was already
                        // subtracted from S2, and no record, cursor or S0 change follows.
                        case 0x80058B94u:
                            continue;

                        // Packet case with three projected points per element. Here T0 is a pass
                        // count, A1 walks 88-byte records, S2 walks 12-byte source elements, S1 is
                        // the packet cursor, S0 picks the code variant, T7 is where each depth
                        // value is stored and T2/T3 are bit masks, all as the registers stand at
                        // this point.
                        case 0x80059010u:
                        {
                            // A zero count writes nothing and goes straight to func_80059C98. Like
                            // the loop exit below, this leaves T0 at 0xFFFFFFFF.
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            // A2 = S1+16, so A2−13, A2−12 and A2−9 address packet bytes +3, +4 and
                            // +7. A3 = A1+16 reaches the record's third vertex and its words at
                            // +40, +44 and +48.
                            c.A2 = c.S1 + 16u;
                            c.A3 = c.A1 + 16u;
                            // Runs exactly T0 passes: the count is decremented once before the
                            // loop and then tested before each further decrement, so a count of 2
                            // gives two passes.
                            do
                            {
                                Interrupts.Poll(c, m);
                                // The word at 0x1F800000+52 points at a block whose +20, +24 and
                                // +28 receive the record's words at +40, +44 and +48 (A3+24, +28,
                                // +32). They are read back from there into T4–T6.
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.A3 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                // GTE control registers 5–7 are the translation vector. They are
                                // loaded before the vertices are projected so the transform uses
                                // this record's values.
                                Gte.WriteControl(5, c.T4, 0x80059058u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x80059060u);
                                Gte.WriteControl(7, c.T6, 0x80059064u);
                                c.V0 = c.A1 + 8u;
                                // GTE data registers 0–5 take the three vertices as x/y word and z
                                // pairs: record +0/+4, +8/+12 and +16/+20.
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.A3 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.A3 + 4u);
                                Gte.Write(5, vz2);
                                // Rtpt projects all three points at once; Avsz3 below averages
                                // their depths into data register 7.
                                Gte.Rtpt(12, false);
                                // Packet header: byte +3 = 4 and the word at S2+8 goes to +4, then
                                // byte +7 is set to 32, or 34 when S0 is nonzero. The byte is
                                // written after the word, which would otherwise overwrite it.
                                c.V1 = a.ReadU32(c.S2 + 8u);
                                c.V0 = 4u;
                                a.WriteU8(c.A2 - 13u, (byte)(c.V0 >> 0));
                                c.V0 = 32u;
                                a.WriteU32(c.A2 - 12u, c.V1);
                                // Both branches write 32 first; the nonzero-S0 branch then
                                // replaces it with 34.
                                if (c.S0 == 0u)
                                {
                                    a.WriteU8(c.A2 - 9u, (byte)(c.V0 >> 0));
                                }
                                else
                                {
                                    a.WriteU8(c.A2 - 9u, (byte)(c.V0 >> 0));
                                    c.V0 = 34u;
                                    a.WriteU8(c.A2 - 9u, (byte)(c.V0 >> 0));
                                }

                                // The record pointers can advance now because all three vertices
                                // are already in the GTE.
                                c.A3 = c.A3 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz3();
                                // Register 7 holds the averaged depth; it is stored to the word at
                                // T7, which never moves, so each pass overwrites the previous
                                // value.
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                c.V0 = c.S1 + 8u;
                                c.V1 = c.S1 + 12u;
                                // Screen coordinates from GTE registers 12–14 go to packet +8, +12
                                // and +16, the last through A2.
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.V0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.A2 - 0u, sxy2);
                                // Linking uses the word at SP+24, the S2 saved at entry. Values
                                // below 3 (signed), or not below the 16-bit limit at
                                // 0x1F800000+142, skip linking; then S1 and A2 stay put and the
                                // next pass rebuilds its packet over the same bytes.
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        // Insertion into a table of 32-bit slots whose base is the
                                        // word at 0x1F800000+156, with slot address = value·4 +
                                        // base. The packet's first word keeps its T3 bits and
                                        // takes the slot's T2 bits. The slot then keeps its T3
                                        // bits and takes S1's T2 bits. A value of 5 with base B
                                        // updates the word at B+20.
                                        c.A0 = (uint)(c.A0 << 2);
                                        // Only a linked packet moves A2 and, below, S1 on by the
                                        // 20-byte packet size.
                                        c.A2 = c.A2 + 20u;
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        c.V1 = c.S1 & c.T2;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.S1 = c.S1 + 20u;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                    }
                                }

                                // Source elements are 12 bytes apart; the records advanced by 88
                                // above.
                                c.S2 = c.S2 + 12u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            // After the last pass the count wraps to 0xFFFFFFFF. func_80059C98
                            // then runs with the registers as left here, and this method returns
                            // at once without passing through the frame restore at its end.
                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // Same pattern with 32-byte packets and 24-byte source elements: byte +3 =
                        // 7, the word at S2+20 at +4, byte +7 = 36 or 38, and the screen points at
                        // +8, +16 and +24.
                        case 0x80059168u:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            // T1 = S2+16 and A2 = S1+28, so A2−25, A2−24 and A2−21 are packet +3,
                            // +4 and +7; T1 advances in step with S2.
                            c.T1 = c.S2 + 16u;
                            c.A2 = c.S1 + 28u;
                            c.A3 = c.A1 + 16u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.A3 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                Gte.WriteControl(5, c.T4, 0x800591B4u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x800591BCu);
                                Gte.WriteControl(7, c.T6, 0x800591C0u);
                                c.V0 = c.A1 + 8u;
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.A3 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.A3 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                // The colour word is read from T1+4, which is S2+20.
                                c.V1 = a.ReadU32(c.T1 + 4u);
                                c.V0 = 7u;
                                a.WriteU8(c.A2 - 25u, (byte)(c.V0 >> 0));
                                c.V0 = 36u;
                                a.WriteU32(c.A2 - 24u, c.V1);
                                if (c.S0 == 0u)
                                {
                                    a.WriteU8(c.A2 - 21u, (byte)(c.V0 >> 0));
                                }
                                else
                                {
                                    a.WriteU8(c.A2 - 21u, (byte)(c.V0 >> 0));
                                    c.V0 = 38u;
                                    a.WriteU8(c.A2 - 21u, (byte)(c.V0 >> 0));
                                }

                                c.A3 = c.A3 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz3();
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                c.A0 = c.S1 + 8u;
                                c.V1 = c.S1 + 16u;
                                c.V0 = c.S1 + 24u;
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.A0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, sxy2);
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.S1 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                        // Only when the packet is linked are the words at S2+8 and
                                        // S2+12 and the halfword at S2+16 copied to packet +12,
                                        // +20 and +28. An unlinked packet leaves those bytes
                                        // untouched.
                                        c.V0 = a.ReadU32(c.T1 - 8u);
                                        a.WriteU32(c.A2 - 16u, c.V0);
                                        c.V0 = a.ReadU32(c.T1 - 4u);
                                        a.WriteU32(c.A2 - 8u, c.V0);
                                        c.V0 = a.ReadU16(c.T1 + 0u);
                                        // S1 is advanced before the last store, which therefore
                                        // goes through A2 (still the old S1 + 28) and not through
                                        // S1.
                                        c.S1 = c.S1 + 32u;
                                        a.WriteU16(c.A2 - 0u, (ushort)(c.V0 >> 0));
                                        c.A2 = c.A2 + 32u;
                                    }
                                }

                                c.T1 = c.T1 + 24u;
                                c.S2 = c.S2 + 24u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // 28-byte packets from 16-byte source elements: the word at S2+12 is
                        // repeated at +4, +12 and +20, byte +3 = 6, byte +7 = 48 or 50, and the
                        // screen points go to +8, +16 and +24.
                        case 0x800592ECu:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            c.T1 = c.S2 + 12u;
                            c.A2 = c.S1 + 24u;
                            c.A3 = c.A1 + 16u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.A3 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                Gte.WriteControl(5, c.T4, 0x80059338u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x80059340u);
                                Gte.WriteControl(7, c.T6, 0x80059344u);
                                c.V0 = c.A1 + 8u;
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.A3 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.A3 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                // The word at T1 (S2+12) is written three times; its copy at +4
                                // then has its top byte replaced by the code written at +7 just
                                // below.
                                c.V0 = a.ReadU32(c.T1 + 0u);
                                a.WriteU32(c.A2 - 20u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 0u);
                                a.WriteU32(c.A2 - 12u, c.V0);
                                c.V1 = a.ReadU32(c.T1 + 0u);
                                c.V0 = 6u;
                                a.WriteU8(c.A2 - 21u, (byte)(c.V0 >> 0));
                                c.V0 = 48u;
                                a.WriteU8(c.A2 - 17u, (byte)(c.V0 >> 0));
                                // The third copy goes to +20 (A2−4) in either branch; only the
                                // code byte differs.
                                if (c.S0 == 0u)
                                {
                                    a.WriteU32(c.A2 - 4u, c.V1);
                                }
                                else
                                {
                                    a.WriteU32(c.A2 - 4u, c.V1);
                                    c.V0 = 50u;
                                    a.WriteU8(c.A2 - 17u, (byte)(c.V0 >> 0));
                                }

                                c.A3 = c.A3 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz3();
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                c.V0 = c.S1 + 8u;
                                c.V1 = c.S1 + 16u;
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.V0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.A2 - 0u, sxy2);
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                        // Linked packets advance A2 and S1 by 28, the packet size.
                                        c.A2 = c.A2 + 28u;
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        c.V1 = c.S1 & c.T2;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.S1 = c.S1 + 28u;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                    }
                                }

                                // T1 and S2 both move 16 bytes, keeping T1 at S2+12.
                                c.T1 = c.T1 + 16u;
                                c.S2 = c.S2 + 16u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // 40-byte packets from 28-byte source elements: byte +3 = 9, the word at
                        // S2+24 at +4, +16 and +28, byte +7 = 52 or 54, and the screen points at
                        // +8, +20 and +32.
                        case 0x80059464u:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            // A3 = S2+20 and A2 = S1+36; in this case T1, not A3, walks the
                            // 88-byte records alongside A1.
                            c.A3 = c.S2 + 20u;
                            c.A2 = c.S1 + 36u;
                            c.T1 = c.A1 + 16u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.T1 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                Gte.WriteControl(5, c.T4, 0x800594B0u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x800594B8u);
                                Gte.WriteControl(7, c.T6, 0x800594BCu);
                                c.V0 = c.A1 + 8u;
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.T1 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.T1 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                // A3+4 is S2+24; A2−32, A2−20 and A2−8 are packet +4, +16 and +28.
                                c.V0 = a.ReadU32(c.A3 + 4u);
                                a.WriteU32(c.A2 - 32u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 4u);
                                a.WriteU32(c.A2 - 20u, c.V0);
                                c.V1 = a.ReadU32(c.A3 + 4u);
                                c.V0 = 9u;
                                a.WriteU8(c.A2 - 33u, (byte)(c.V0 >> 0));
                                c.V0 = 52u;
                                a.WriteU8(c.A2 - 29u, (byte)(c.V0 >> 0));
                                if (c.S0 == 0u)
                                {
                                    a.WriteU32(c.A2 - 8u, c.V1);
                                }
                                else
                                {
                                    a.WriteU32(c.A2 - 8u, c.V1);
                                    c.V0 = 54u;
                                    a.WriteU8(c.A2 - 29u, (byte)(c.V0 >> 0));
                                }

                                c.T1 = c.T1 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz3();
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                c.A0 = c.S1 + 8u;
                                c.V1 = c.S1 + 20u;
                                c.V0 = c.S1 + 32u;
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.A0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, sxy2);
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.S1 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                        // Linked packets also get the word at S2+12 at +12, the
                                        // word at S2+16 at +24 and the halfword at S2+20 at +36,
                                        // stored through A2 before it moves on by 40.
                                        c.V0 = a.ReadU32(c.A3 - 8u);
                                        a.WriteU32(c.A2 - 24u, c.V0);
                                        c.V0 = a.ReadU32(c.A3 - 4u);
                                        a.WriteU32(c.A2 - 12u, c.V0);
                                        c.V0 = a.ReadU16(c.A3 + 0u);
                                        c.S1 = c.S1 + 40u;
                                        a.WriteU16(c.A2 - 0u, (ushort)(c.V0 >> 0));
                                        c.A2 = c.A2 + 40u;
                                    }
                                }

                                c.A3 = c.A3 + 28u;
                                c.S2 = c.S2 + 28u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // Four-point packets of 24 bytes from 16-byte source elements: byte +3 =
                        // 5, the word at S2+12 at +4, byte +7 = 40 or 42, and screen points at +8,
                        // +12, +16 and +20.
                        case 0x80059600u:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            c.A2 = c.S1 + 20u;
                            c.A3 = c.A1 + 16u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.A3 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                Gte.WriteControl(5, c.T4, 0x80059648u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x80059650u);
                                Gte.WriteControl(7, c.T6, 0x80059654u);
                                // The first Rtpt takes record +0, +8 and +24; the point at record
                                // +16 is projected on its own afterwards.
                                c.V1 = c.A1 + 8u;
                                c.V0 = c.A1 + 24u;
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V1 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V1 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                c.V1 = a.ReadU32(c.S2 + 12u);
                                c.V0 = 5u;
                                a.WriteU8(c.A2 - 17u, (byte)(c.V0 >> 0));
                                c.V0 = 40u;
                                a.WriteU32(c.A2 - 16u, c.V1);
                                if (c.S0 == 0u)
                                {
                                    a.WriteU8(c.A2 - 13u, (byte)(c.V0 >> 0));
                                }
                                else
                                {
                                    a.WriteU8(c.A2 - 13u, (byte)(c.V0 >> 0));
                                    c.V0 = 42u;
                                    a.WriteU8(c.A2 - 13u, (byte)(c.V0 >> 0));
                                }

                                // The first three screen points are stored to +8, +12 and +16
                                // before the fourth projection shifts them out of the GTE's
                                // screen-coordinate registers.
                                c.A0 = c.S1 + 8u;
                                c.V1 = c.S1 + 12u;
                                c.V0 = c.S1 + 16u;
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.A0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, sxy2);
                                // Rtps projects the point at record +16 alone; register 14 then
                                // holds its screen position, and Avsz4 averages the four depths
                                // into register 7.
                                uint vxy3 = a.ReadU32(c.A3 + 0u);
                                Gte.Write(0, vxy3);
                                uint vz3 = a.ReadU32(c.A3 + 4u);
                                Gte.Write(1, vz3);
                                Gte.Rtps(12, false);
                                c.A3 = c.A3 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz4();
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                uint sxy3 = Gte.Read(14);
                                // The fourth point lands at +20, the last word of the 24-byte
                                // packet.
                                a.WriteU32(c.A2 + 0u, sxy3);
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                        // Linked packets advance A2 and S1 by 24.
                                        c.A2 = c.A2 + 24u;
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        c.V1 = c.S1 & c.T2;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.S1 = c.S1 + 24u;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                    }
                                }

                                c.S2 = c.S2 + 16u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // 40-byte four-point packets from 28-byte source elements: byte +3 = 9,
                        // the word at S2+24 at +4, byte +7 = 44 or 46, and screen points at +8,
                        // +16, +24 and +32.
                        case 0x80059778u:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            // A3 = S2+22, so A3+2 reads S2+24, and A3−10, A3−6, A3−2 and A3 read
                            // S2+12, +16, +20 and +22; T1 walks the records.
                            c.A3 = c.S2 + 22u;
                            c.A2 = c.S1 + 36u;
                            c.T1 = c.A1 + 16u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.T1 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                Gte.WriteControl(5, c.T4, 0x800597C4u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x800597CCu);
                                Gte.WriteControl(7, c.T6, 0x800597D0u);
                                c.V1 = c.A1 + 8u;
                                c.V0 = c.A1 + 24u;
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V1 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V1 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                c.V1 = a.ReadU32(c.A3 + 2u);
                                c.V0 = 9u;
                                a.WriteU8(c.A2 - 33u, (byte)(c.V0 >> 0));
                                c.V0 = 44u;
                                a.WriteU32(c.A2 - 32u, c.V1);
                                if (c.S0 == 0u)
                                {
                                    a.WriteU8(c.A2 - 29u, (byte)(c.V0 >> 0));
                                }
                                else
                                {
                                    a.WriteU8(c.A2 - 29u, (byte)(c.V0 >> 0));
                                    c.V0 = 46u;
                                    a.WriteU8(c.A2 - 29u, (byte)(c.V0 >> 0));
                                }

                                // The first three screen points go to +8, +16 and +24; the fourth,
                                // projected next from record +16, goes to +32.
                                c.A0 = c.S1 + 8u;
                                c.V1 = c.S1 + 16u;
                                c.V0 = c.S1 + 24u;
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.A0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, sxy2);
                                uint vxy3 = a.ReadU32(c.T1 + 0u);
                                Gte.Write(0, vxy3);
                                uint vz3 = a.ReadU32(c.T1 + 4u);
                                Gte.Write(1, vz3);
                                Gte.Rtps(12, false);
                                c.T1 = c.T1 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz4();
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                c.V0 = c.S1 + 32u;
                                uint sxy3 = Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, sxy3);
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.V1 = c.S1 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                        // Linked packets also get the word at S2+12 at +12, the
                                        // word at S2+16 at +20, and the halfwords at S2+20 and
                                        // S2+22 at +28 and +36.
                                        c.V0 = a.ReadU32(c.A3 - 10u);
                                        a.WriteU32(c.A2 - 24u, c.V0);
                                        c.V0 = a.ReadU32(c.A3 - 6u);
                                        a.WriteU32(c.A2 - 16u, c.V0);
                                        c.V0 = a.ReadU16(c.A3 - 2u);
                                        a.WriteU16(c.A2 - 8u, (ushort)(c.V0 >> 0));
                                        c.V0 = a.ReadU16(c.A3 + 0u);
                                        c.S1 = c.S1 + 40u;
                                        a.WriteU16(c.A2 - 0u, (ushort)(c.V0 >> 0));
                                        c.A2 = c.A2 + 40u;
                                    }
                                }

                                c.A3 = c.A3 + 28u;
                                c.S2 = c.S2 + 28u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // 36-byte four-point packets from 20-byte source elements: the word at
                        // S2+16 is repeated at +4, +12, +20 and +28, byte +3 = 8, byte +7 = 56 or
                        // 58, and screen points at +8, +16, +24 and +32.
                        case 0x80059928u:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            c.T1 = c.S2 + 16u;
                            c.A2 = c.S1 + 32u;
                            c.A3 = c.A1 + 16u;
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 52u);
                                c.V0 = a.ReadU32(c.A3 + 24u);
                                a.WriteU32(c.V1 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 28u);
                                a.WriteU32(c.V1 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 32u);
                                c.T8 = c.V1;
                                a.WriteU32(c.V1 + 28u, c.V0);
                                c.T4 = a.ReadU32(c.T8 + 20u);
                                c.T5 = a.ReadU32(c.T8 + 24u);
                                Gte.WriteControl(5, c.T4, 0x80059974u);
                                c.T6 = a.ReadU32(c.T8 + 28u);
                                Gte.WriteControl(6, c.T5, 0x8005997Cu);
                                Gte.WriteControl(7, c.T6, 0x80059980u);
                                c.V1 = c.A1 + 8u;
                                c.V0 = c.A1 + 24u;
                                uint vxy0 = a.ReadU32(c.A1 + 0u);
                                Gte.Write(0, vxy0);
                                uint vz0 = a.ReadU32(c.A1 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = a.ReadU32(c.V1 + 0u);
                                Gte.Write(2, vxy1);
                                uint vz1 = a.ReadU32(c.V1 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = a.ReadU32(c.V0 + 0u);
                                Gte.Write(4, vxy2);
                                uint vz2 = a.ReadU32(c.V0 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                // Each repeat of the word at T1 is written before byte +7, so the
                                // code byte written below is the one that survives at +7.
                                c.V0 = a.ReadU32(c.T1 + 0u);
                                a.WriteU32(c.A2 - 28u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 0u);
                                a.WriteU32(c.A2 - 20u, c.V0);
                                c.V0 = a.ReadU32(c.T1 + 0u);
                                a.WriteU32(c.A2 - 12u, c.V0);
                                c.V1 = a.ReadU32(c.T1 + 0u);
                                c.V0 = 8u;
                                a.WriteU8(c.A2 - 29u, (byte)(c.V0 >> 0));
                                c.V0 = 56u;
                                a.WriteU8(c.A2 - 25u, (byte)(c.V0 >> 0));
                                if (c.S0 == 0u)
                                {
                                    a.WriteU32(c.A2 - 4u, c.V1);
                                }
                                else
                                {
                                    a.WriteU32(c.A2 - 4u, c.V1);
                                    c.V0 = 58u;
                                    a.WriteU8(c.A2 - 25u, (byte)(c.V0 >> 0));
                                }

                                c.A0 = c.S1 + 8u;
                                c.V1 = c.S1 + 16u;
                                c.V0 = c.S1 + 24u;
                                uint sxy0 = Gte.Read(12);
                                a.WriteU32(c.A0 + 0u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, sxy2);
                                uint vxy3 = a.ReadU32(c.A3 + 0u);
                                Gte.Write(0, vxy3);
                                uint vz3 = a.ReadU32(c.A3 + 4u);
                                Gte.Write(1, vz3);
                                Gte.Rtps(12, false);
                                c.A3 = c.A3 + 88u;
                                c.A1 = c.A1 + 88u;
                                Gte.Avsz4();
                                uint otz = Gte.Read(7);
                                a.WriteU32(c.T7 + 0u, otz);
                                uint sxy3 = Gte.Read(14);
                                a.WriteU32(c.A2 + 0u, sxy3);
                                c.A0 = a.ReadU32(c.SP + 24u);
                                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 0x1F800000u;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                    }
                                    else
                                    {
                                        c.A0 = (uint)(c.A0 << 2);
                                        // Linked packets advance A2 and S1 by 36; T1 and S2
                                        // advance by 20 either way.
                                        c.A2 = c.A2 + 36u;
                                        c.V0 = 0x1F800000u;
                                        c.V0 = a.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = a.ReadU32(c.S1 + 0u);
                                        c.V1 = a.ReadU32(c.A0 + 0u);
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        c.V1 = c.S1 & c.T2;
                                        a.WriteU32(c.S1 + 0u, c.V0);
                                        c.V0 = a.ReadU32(c.A0 + 0u);
                                        c.S1 = c.S1 + 36u;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 0u, c.V0);
                                    }
                                }

                                c.T1 = c.T1 + 20u;
                                c.S2 = c.S2 + 20u;
                                c.V0 = c.T0;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.T0 = c.T0 - 1u;
                            } while (true);

                            c.T0 = c.T0 - 1u;
                            func_80059C98(c, m);
                            return;
                        }

                        // Only the first element is handled here: the count is tested once and
                        // then a single record's first three points are projected. Byte +3 = 12,
                        // the word at S2+32 goes to +4, +16, +28 and +40, byte +7 = 60 or 62, and
                        // the screen points go to +8, +20 and +32.
                        case 0x80059ACCu:
                        {
                            c.V0 = c.T0;
                            if (c.V0 == 0u)
                            {
                                c.T0 = c.T0 - 1u;
                                func_80059C98(c, m);
                                return;
                            }

                            c.T0 = c.T0 - 1u;
                            // A3 = S2+26, so A3+6 is S2+32; A2 = S1+48, so A2−45, A2−44 and A2−41
                            // are packet +3, +4 and +7.
                            c.A3 = c.S2 + 26u;
                            c.A2 = c.S1 + 48u;
                            c.T1 = c.A1 + 16u;
                            // The translation, vertex and header steps match the looping cases but
                            // run once, outside any loop.
                            c.V1 = 0x1F800000u;
                            c.V1 = a.ReadU32(c.V1 + 52u);
                            c.V0 = a.ReadU32(c.T1 + 24u);
                            a.WriteU32(c.V1 + 20u, c.V0);
                            c.V0 = a.ReadU32(c.T1 + 28u);
                            a.WriteU32(c.V1 + 24u, c.V0);
                            c.V0 = a.ReadU32(c.T1 + 32u);
                            c.T8 = c.V1;
                            a.WriteU32(c.V1 + 28u, c.V0);
                            c.T4 = a.ReadU32(c.T8 + 20u);
                            c.T5 = a.ReadU32(c.T8 + 24u);
                            Gte.WriteControl(5, c.T4, 0x80059B18u);
                            c.T6 = a.ReadU32(c.T8 + 28u);
                            Gte.WriteControl(6, c.T5, 0x80059B20u);
                            Gte.WriteControl(7, c.T6, 0x80059B24u);
                            c.V1 = c.A1 + 8u;
                            c.V0 = c.A1 + 24u;
                            uint vxy0 = a.ReadU32(c.A1 + 0u);
                            Gte.Write(0, vxy0);
                            uint vz0 = a.ReadU32(c.A1 + 4u);
                            Gte.Write(1, vz0);
                            uint vxy1 = a.ReadU32(c.V1 + 0u);
                            Gte.Write(2, vxy1);
                            uint vz1 = a.ReadU32(c.V1 + 4u);
                            Gte.Write(3, vz1);
                            uint vxy2 = a.ReadU32(c.V0 + 0u);
                            Gte.Write(4, vxy2);
                            uint vz2 = a.ReadU32(c.V0 + 4u);
                            Gte.Write(5, vz2);
                            Gte.Rtpt(12, false);
                            c.V0 = a.ReadU32(c.A3 + 6u);
                            a.WriteU32(c.A2 - 44u, c.V0);
                            c.V0 = a.ReadU32(c.A3 + 6u);
                            a.WriteU32(c.A2 - 32u, c.V0);
                            c.V0 = a.ReadU32(c.A3 + 6u);
                            a.WriteU32(c.A2 - 20u, c.V0);
                            c.V1 = a.ReadU32(c.A3 + 6u);
                            c.V0 = 12u;
                            a.WriteU8(c.A2 - 45u, (byte)(c.V0 >> 0));
                            c.V0 = 60u;
                            a.WriteU8(c.A2 - 41u, (byte)(c.V0 >> 0));
                            if (c.S0 == 0u)
                            {
                                a.WriteU32(c.A2 - 8u, c.V1);
                            }
                            else
                            {
                                a.WriteU32(c.A2 - 8u, c.V1);
                                c.V0 = 62u;
                                a.WriteU8(c.A2 - 41u, (byte)(c.V0 >> 0));
                            }

                            c.A0 = c.S1 + 8u;
                            c.V1 = c.S1 + 20u;
                            c.V0 = c.S1 + 32u;
                            uint sxy0 = Gte.Read(12);
                            a.WriteU32(c.A0 + 0u, sxy0);
                            uint sxy1 = Gte.Read(13);
                            a.WriteU32(c.V1 + 0u, sxy1);
                            uint sxy2 = Gte.Read(14);
                            a.WriteU32(c.V0 + 0u, sxy2);
                            // Only the fourth point's x/y word is loaded into GTE register 0
                            // before the dispatcher continues at 0x80059BB8. This method returns
                            // right after that call, without the frame restore below.
                            uint vxy3 = a.ReadU32(c.T1 + 0u);
                            Gte.Write(0, vxy3);
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80059BB8u);
                            return;
                        }

                        // Any address not matched above is run through the dispatcher with the
                        // registers as they stand, and this method returns right after that call.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                } while (c.S2 != 0u);
            }

            // Normal exit after S2 reaches zero: restores RA and S0–S2 from the frame, returns the
            // buffer base from func_800A403C in V0 and pops the 32 bytes.
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = c.T6;
            c.SP += 32u;
            return;
        }
    }
}
