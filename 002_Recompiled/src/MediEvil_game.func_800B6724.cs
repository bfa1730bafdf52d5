/*
 * Turns a run of 36-byte records, each naming four vertex entries, into 52-byte output packets.
 * For each record it projects the four 8-byte entries of the A0 array with Gte, tests Nclip signs,
 * the scaled average depth and the stored screen halfwords, and skips records that fail. Survivors
 * get colour words, either a shared word or Gte colour results from 8-byte entries of the A1
 * array, and are linked into a list whose heads start at the word stored at T1+32. The stack
 * arguments are the work block T1, the op selector S7 and the flag word S1. On exit T1+64 holds
 * the next record address and the word at 528482304+16 holds the next free packet address.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Hle;

namespace Recompiled;

public static partial class MediEvil_game
{
    // Function 583 (func_800B6724)
    // raw virtual range 0x800B6724-0x800B6B84
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B6724(CpuContext c, IMemory m)
    {
        // The memory object is cast once because the body only uses PSMemory reads and writes
        // through this local.
        var mem = (PSMemory)m;
        // Opens an 88-byte frame: S0–S7 are saved at SP+56..84 and SP+0..36 is scratch. Caller
        // stack arguments therefore appear at SP+104, +108 and +112.
        c.SP -= 88u;

        // Move
        c.T9 = c.A0;
        // Move
        c.T5 = c.A2;

        // Each saved S register is reloaded from the same slot before either return, so callers
        // see S0–S7 unchanged.
        mem.WriteU32(c.SP + 84u, c.S7);
        mem.WriteU32(c.SP + 80u, c.S6);
        mem.WriteU32(c.SP + 76u, c.S5);
        mem.WriteU32(c.SP + 72u, c.S4);
        mem.WriteU32(c.SP + 68u, c.S3);
        mem.WriteU32(c.SP + 64u, c.S2);
        mem.WriteU32(c.SP + 60u, c.S1);
        mem.WriteU32(c.SP + 56u, c.S0);
        // Index halfwords sit at record offsets 0, 2, 4 and 6, and the record count is the
        // halfword just before the first record.
        c.V0 = mem.ReadU16(c.T5);
        // Load
        c.T6 = mem.ReadU16(c.T5 - 2u);
        // Load
        c.T1 = mem.ReadU32(c.SP + 104u);

        // SLL
        c.V0 <<= 3;
        // Each index selects an 8-byte entry of the A0 array, so an index of 5 gives A0+40. The
        // four addresses go to T1+0, +4, +8 and +12, filled here for the first record because the
        // loop fills them one record ahead.
        c.V0 = c.T9 + c.V0;
        mem.WriteU32(c.T1, c.V0);
        // T7 is the signed upper limit for the screen halfword tests further down.
        c.V0 = mem.ReadU16(c.T5 + 2u);
        // LUI
        c.T7 = 528482304u;
        // Load
        c.T7 = mem.ReadU16(c.T7 + 154u);

        // SLL
        c.V0 <<= 3;
        c.V0 = c.T9 + c.V0;
        mem.WriteU32(c.T1 + 4u, c.V0);
        c.V0 = mem.ReadU16(c.T5 + 4u);
        // Load
        c.T4 = mem.ReadU32(c.T1 + 32u);

        // SLL
        c.V0 <<= 3;
        c.V0 = c.T9 + c.V0;
        mem.WriteU32(c.T1 + 8u, c.V0);
        c.V0 = mem.ReadU16(c.T5 + 6u);
        // Load
        c.S4 = mem.ReadU16(c.T1 + 36u);

        // SLL
        c.V0 <<= 3;
        c.V0 = c.T9 + c.V0;
        mem.WriteU32(c.T1 + 12u, c.V0);
        // Load
        c.S7 = mem.ReadU32(c.SP + 108u);
        // Load
        c.S1 = mem.ReadU32(c.SP + 112u);
        // Move
        c.T0 = c.A3;
        // The halfword at T1+36 (depth shift) and the words at T1+40 (upper depth bound) and T1+44
        // (lower depth bound) are copied to SP+40, +44 and +48, because S4–S6 are reused inside
        // the loop.
        mem.WriteU32(c.SP + 40u, c.S4);
        // Load
        c.S5 = mem.ReadU32(c.T1 + 40u);
        // Move
        c.V1 = c.T6;
        mem.WriteU32(c.SP + 44u, c.S5);
        // Load
        c.S6 = mem.ReadU32(c.T1 + 44u);
        // T6 counts the iterations still to run after the current one.
        c.T6 -= 1;
        // With a zero count no record is read or written: T1+64 gets the unchanged record pointer
        // and the fixed word gets the unchanged packet pointer.
        if (c.V1 == 0)
        {
            mem.WriteU32(c.SP + 48u, c.S6);
            mem.WriteU32(c.T1 + 64u, c.T5);
            // Load
            c.S7 = mem.ReadU32(c.SP + 84u);
            // Load
            c.S6 = mem.ReadU32(c.SP + 80u);
            // Load
            c.S5 = mem.ReadU32(c.SP + 76u);
            // Load
            c.S4 = mem.ReadU32(c.SP + 72u);
            // Load
            c.S3 = mem.ReadU32(c.SP + 68u);
            // Load
            c.S2 = mem.ReadU32(c.SP + 64u);
            // Load
            c.S1 = mem.ReadU32(c.SP + 60u);
            // Load
            c.S0 = mem.ReadU32(c.SP + 56u);
            // LUI
            c.At = 528482304u;
            // This fixed word receives the packet address after the last one written, here the
            // input A3.
            mem.WriteU32(c.At + 16u, c.T0);
            c.SP += 88u;
            return;
        }
        // S2 addresses T1+52, where each Nclip result is stored and later tested.
        mem.WriteU32(c.SP + 48u, c.S6);
        c.S2 = c.T1 + 52u;
        // S0 equals S3 only when both bits 1 and 2 of S1 are set. Only that case switches to the
        // negated A1 entries.
        c.S0 = c.S1 & 6u;
        c.S3 = 6u;
        // LUI
        c.T2 = 16711680u;
        // T2 becomes 0x00FFFFFF and T8 0xFF000000. The link steps use them to split a word into a
        // 24-bit address part and a top byte.
        c.T2 |= 65535u;
        // LUI
        c.T8 = 4278190080u;
        // A2 now points 26 bytes into the current record, so A2+10 is the next record's first
        // index and A2-18 is the current record's offset 8. A3 runs 36 bytes ahead of the packet
        // pointer T0.
        c.A2 = c.A2 + 26u;
        c.A3 = c.A3 + 36u;
        while (true)
        {
            // Pending interrupts are serviced once per record, before any Gte state for that
            // record is set up.
            Interrupts.Poll(c, m);
            c.S4 = mem.ReadU32(c.T1);
            // Load
            c.S5 = mem.ReadU32(c.T1 + 4u);
            // Load
            c.S6 = mem.ReadU32(c.T1 + 12u);
            // The entries from T1+0, +4 and +12 (record offsets 0, 2 and 6) fill Gte slots 0–5 for
            // the three-vertex projection.
            uint gte_w0 = mem.ReadU32(c.S4);
            Gte.Write(0, gte_w0);
            uint gte_w1 = mem.ReadU32(c.S4 + 4u);
            Gte.Write(1, gte_w1);
            uint gte_w2 = mem.ReadU32(c.S5);
            Gte.Write(2, gte_w2);
            uint gte_w3 = mem.ReadU32(c.S5 + 4u);
            Gte.Write(3, gte_w3);
            uint gte_w4 = mem.ReadU32(c.S6);
            Gte.Write(4, gte_w4);
            uint gte_w5 = mem.ReadU32(c.S6 + 4u);
            Gte.Write(5, gte_w5);
            NativeProjection.Rtpt(12, false);
            // The next record's offsets 0, 2 and 6 are resolved into T1 now, after the current
            // pointers were consumed.
            c.V0 = mem.ReadU16(c.A2 + 10u);

            // SLL
            c.V0 <<= 3;
            c.V0 = c.T9 + c.V0;
            mem.WriteU32(c.T1, c.V0);
            c.V0 = mem.ReadU16(c.A2 + 12u);

            // SLL
            c.V0 <<= 3;
            c.V0 = c.T9 + c.V0;
            mem.WriteU32(c.T1 + 4u, c.V0);
            c.V0 = mem.ReadU16(c.A2 + 16u);

            // SLL
            c.V0 <<= 3;
            c.V0 = c.T9 + c.V0;
            mem.WriteU32(c.T1 + 12u, c.V0);
            // T3 is cleared per record. It is set later only when both Nclip results are
            // non-positive and the second is zero or positive.
            Gte.Nclip();
            c.T3 = 0u;
            // The current record's fourth entry is read from T1+8 before that slot is overwritten
            // with the next record's address.
            c.S4 = mem.ReadU32(c.T1 + 8u);
            uint gte_w6 = mem.ReadU32(c.S4);
            Gte.Write(0, gte_w6);
            uint gte_w7 = mem.ReadU32(c.S4 + 4u);
            Gte.Write(1, gte_w7);
            uint gte_m0 = Gte.Read(24);
            mem.WriteU32(c.S2, gte_m0);
            // Register 12 is copied to T0+8 before Rtps. With registers 12–14 stored later at
            // T0+20, +32 and +44, this puts four screen words 12 bytes apart.
            c.V0 = c.T0 + 8u;
            uint gte_m1 = Gte.Read(12);
            uint gte_a = c.V0;
            mem.WriteU32(gte_a, gte_m1);
            NativeProjection.Store(12, gte_a, gte_m1, false);
            NativeProjection.Rtps(12, false);
            // The word at record offset 32 is copied to SP+0. It feeds Gte slot 6 and is the
            // shared colour word on the flat path.
            c.V0 = mem.ReadU32(c.A2 + 6u);
            mem.WriteU32(c.SP, c.V0);
            // Either S1 bit 3 or bit 4 sets bit 1 of the copied word's top byte, leaving the
            // record itself unchanged.
            c.V0 = c.S1 & 24u;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU8(c.SP + 3u);
                c.V0 |= 2u;
                mem.WriteU8(c.SP + 3u, (byte)c.V0);
            }
            uint gte_w8 = mem.ReadU32(c.SP);
            Gte.Write(6, gte_w8);
            // T1+8 is refilled with the next record's offset-4 entry on both branches below.
            c.V0 = mem.ReadU16(c.A2 + 14u);

            // SLL
            c.V0 <<= 3;
            // Load
            c.V1 = mem.ReadU32(c.T1 + 52u);
            c.V0 = c.T9 + c.V0;
            // A positive first Nclip result keeps the record without a second test and leaves T3
            // at zero.
            if ((int)c.V1 > 0)
            {
                mem.WriteU32(c.T1 + 8u, c.V0);
            }
            else
            {
                // For a zero or negative first result, Nclip is run again after the single
                // projection and its result replaces T1+52.
                mem.WriteU32(c.T1 + 8u, c.V0);
                Gte.Nclip();
                uint gte_d0 = Gte.Read(24);
                mem.WriteU32(c.S2, gte_d0);
                // Load
                c.V0 = mem.ReadU32(c.T1 + 52u);
                // A negative second result keeps T3 at zero. Zero or positive sets T3, marking the
                // case that later uses negated A1 entries.
                if ((int)c.V0 < 0)
                {
                    c.V0 = c.S1 & 2u;
                }
                else { /* Fill delay slot */
                    c.V0 = c.S1 & 2u;
                    c.T3 = 1u;
                }

                // With T3 set and S1 bit 1 clear, the record is dropped without a packet, and the
                // record and counter steps at L3 still run.
                if (c.V0 == 0 && c.T3 != 0)
                {
                    goto L3;
                }
            }
            // Avsz4 averages the depth of the four projected points, and register 7 holds the
            // result stored at T1+56.
            Gte.Avsz4();
            c.V0 = c.T1 + 56u;
            uint gte_d1 = Gte.Read(7);
            mem.WriteU32(c.V0, gte_d1);
            // Load
            c.V0 = mem.ReadU32(c.T1 + 56u);
            // Load
            c.S5 = mem.ReadU32(c.SP + 40u);
            // Load
            c.V1 = (uint)(short)mem.ReadU16(c.T1 + 38u);
            // The depth becomes (average >> shift) + signed bias from T1+38. For example, 400 with
            // a shift of 2 and a bias of 5 gives 105, which is both the stored key and the list
            // index.
            c.V0 = (uint)((int)c.V0 >> ((int)c.S5 & 0x1F));
            c.V1 = c.V0 + c.V1;
            mem.WriteU32(c.T1 + 56u, c.V1);
            // Load
            c.S6 = mem.ReadU32(c.SP + 48u);
            // Records are kept only when lower ≤ key < upper in signed compares. Keys outside that
            // range jump to L3 with no packet.
            c.V0 = (uint)((int)c.V1 < (int)c.S6 ? 1 : 0);
            if (c.V0 == 0)
            {
                // Load
                c.S4 = mem.ReadU32(c.SP + 44u);
                c.V0 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.T0 + 20u;
                }
                else
                {
                    // The three screen words produced by the single projection go to T0+20, +32
                    // and +44, completing the four at 12-byte spacing.
                    c.A0 = c.T0 + 20u;
                    c.V1 = c.T0 + 32u;
                    c.V0 = c.T0 + 44u;
                    uint gte_d2 = Gte.Read(12);
                    uint gte_a1 = c.A0;
                    mem.WriteU32(gte_a1, gte_d2);
                    NativeProjection.Store(12, gte_a1, gte_d2, false);
                    uint gte_d3 = Gte.Read(13);
                    uint gte_d4 = c.V1;
                    mem.WriteU32(gte_d4, gte_d3);
                    NativeProjection.Store(13, gte_d4, gte_d3, false);
                    uint gte_d5 = Gte.Read(14);
                    uint gte_a2 = c.V0;
                    mem.WriteU32(gte_a2, gte_d5);
                    NativeProjection.Store(14, gte_a2, gte_d5, false);
                    // A3-26, -14, -2 and +10 are T0+10, +22, +34 and +46, the upper halfwords of
                    // the four screen words.
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 - 26u);
                    if ((int)c.V0 >= 0)
                    {

                        c.V0 = (uint)((int)c.V0 < (int)c.T7 ? 1 : 0);
                    }
                    else /* Fill delay slot */
                    {
                        c.V0 = (uint)((int)c.V0 < (int)c.T7 ? 1 : 0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 - 14u);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 2u);
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 10u);
                                if ((int)c.V0 < 0)
                                {
                                    goto L3;
                                }
                            }
                        }
                        // The record was not rejected by the all-negative test, so T0+10 is
                        // compared again for the next test.
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 - 26u);
                        c.V0 = (uint)((int)c.V0 < (int)c.T7 ? 1 : 0);
                    }

                    // This chain keeps the record if any of the four halfwords is below T7. If all
                    // are at or above T7, the record goes to L3.
                    if (c.V0 != 0)
                    {
                        c.V0 = c.S1 & 32u;
                    }
                    else { /* Fill delay slot */
                        c.V0 = c.S1 & 32u;
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 - 14u);
                        c.V0 = (uint)((int)c.V0 < (int)c.T7 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.S1 & 32u;
                        }
                        else { /* Fill delay slot */
                            c.V0 = c.S1 & 32u;
                            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 2u);
                            c.V0 = (uint)((int)c.V0 < (int)c.T7 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = c.S1 & 32u;
                            }
                            else { /* Fill delay slot */
                                c.V0 = c.S1 & 32u;
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 10u);
                                c.V0 = (uint)((int)c.V0 < (int)c.T7 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.S1 & 32u;
                                    goto L3;
                                }
                                else { /* Fill delay slot */
                                    c.V0 = c.S1 & 32u;
                                }
                            }
                        }
                    }

                    // S1 bit 5 clear selects the path with Gte colour ops. When set, the flat path
                    // copies the SP+0 word to all four colour slots.
                    if (c.V0 == 0)
                    {
                        // Negated entries are built only when both S1 bits 1 and 2 are set and T3
                        // was set by the second Nclip test.
                        if (c.S0 == c.S3)
                        {
                            if (c.T3 == 0)
                            {
                                c.A0 = c.SP + 8u;

                            }
                            else { /* Fill delay slot */
                                // The A1 entries at record offsets 8, 10, 12 and 14 are each
                                // negated component by component into SP+8, +16, +24 and +32. For
                                // example, a component of 3 is stored as 0xFFFD.
                                c.A0 = c.SP + 8u;
                                c.V0 = mem.ReadU16(c.A2 - 18u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 8u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 18u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 2u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 10u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 18u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 4u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 12u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 16u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 16u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 16u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 2u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 18u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 16u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 4u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 14u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 14u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 2u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 14u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 4u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 12u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 12u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 2u);

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                                c.V0 = mem.ReadU16(c.A2 - 12u);

                                // SLL
                                c.V0 <<= 3;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU16(c.V0 + 4u);
                                c.V1 = c.SP + 16u;

                                // SUBU
                                c.V0 = 0u - c.V0;
                                mem.WriteU16(c.SP + 36u, (ushort)c.V0);
                                c.V0 = c.SP + 32u;
                                // Gte slots 0–5 receive the negated copies for offsets 8, 10 and
                                // 14, the same order used for the vertex indices at 0, 2 and 6.
                                uint gte_g0 = mem.ReadU32(c.A0);
                                Gte.Write(0, gte_g0);
                                uint gte_g1 = mem.ReadU32(c.A0 + 4u);
                                Gte.Write(1, gte_g1);
                                uint gte_g2 = mem.ReadU32(c.V1);
                                Gte.Write(2, gte_g2);
                                uint gte_g3 = mem.ReadU32(c.V1 + 4u);
                                Gte.Write(3, gte_g3);
                                uint gte_g4 = mem.ReadU32(c.V0);
                                Gte.Write(4, gte_g4);
                                uint gte_g5 = mem.ReadU32(c.V0 + 4u);
                                Gte.Write(5, gte_g5);
                                goto L0;
                            }
                        }
                        // The unnegated A1 entries for offsets 8, 10 and 14 are loaded into the
                        // same slots.
                        c.A0 = mem.ReadU16(c.A2 - 18u);
                        c.V1 = mem.ReadU16(c.A2 - 16u);
                        c.V0 = mem.ReadU16(c.A2 - 12u);

                        // SLL
                        c.A0 <<= 3;
                        c.A0 = c.A1 + c.A0;

                        // SLL
                        c.V1 <<= 3;
                        c.V1 = c.A1 + c.V1;

                        // SLL
                        c.V0 <<= 3;
                        c.V0 = c.A1 + c.V0;
                        uint gte_g6 = mem.ReadU32(c.A0);
                        Gte.Write(0, gte_g6);
                        uint gte_g7 = mem.ReadU32(c.A0 + 4u);
                        Gte.Write(1, gte_g7);
                        uint gte_g8 = mem.ReadU32(c.V1);
                        Gte.Write(2, gte_g8);
                        uint gte_g9 = mem.ReadU32(c.V1 + 4u);
                        Gte.Write(3, gte_g9);
                        uint gte_g10 = mem.ReadU32(c.V0);
                        Gte.Write(4, gte_g10);
                        uint gte_g11 = mem.ReadU32(c.V0 + 4u);
                        Gte.Write(5, gte_g11);
                    L0:
                        ;
                        // A non-zero S7 selects NcdtOp and NcdsOp. Zero selects NcctOp and NccsOp.
                        // Both branches link and store results in the same way.
                        if (c.S7 != 0)
                        {
                            Gte.NcdtOp(12, true);
                            // Link step: the key times 4 indexes the head array at T1+32. A key of
                            // 105 selects the word at head base + 420.
                            c.V0 = mem.ReadU32(c.T1 + 56u);
                            c.V1 = mem.ReadU32(c.T0);

                            // SLL
                            c.V0 <<= 2;
                            c.V0 = c.V0 + c.T4;
                            c.V0 = mem.ReadU32(c.V0);

                            // AND
                            c.V1 = c.V1 & c.T8;

                            // AND
                            c.V0 = c.V0 & c.T2;

                            // OR
                            c.V1 |= c.V0;
                            // The packet's low 24 bits take the head's previous link and the
                            // packet keeps its top byte.
                            mem.WriteU32(c.T0, c.V1);

                            // Load
                            c.A0 = mem.ReadU32(c.T1 + 56u);

                            // SLL
                            c.A0 <<= 2;
                            c.A0 = c.A0 + c.T4;
                            c.V0 = mem.ReadU32(c.A0);

                            // AND
                            c.V1 = c.T0 & c.T2;

                            // AND
                            c.V0 = c.V0 & c.T8;

                            // OR
                            c.V0 |= c.V1;
                            // The head keeps its top byte and its low 24 bits now hold T0, so the
                            // newest packet comes first in that list.
                            mem.WriteU32(c.A0, c.V0);
                            // Registers 20–22 from the three-entry op give the colour words at
                            // T0+4, +16 and +28.
                            uint gte_m2 = Gte.Read(20);
                            mem.WriteU32(c.T0 + 4u, gte_m2);
                            uint gte_m3 = Gte.Read(21);
                            mem.WriteU32(c.T0 + 16u, gte_m3);
                            uint gte_m4 = Gte.Read(22);
                            mem.WriteU32(c.T0 + 28u, gte_m4);
                            // The fourth entry, record offset 12, is taken from the negated copy
                            // at SP+24 under the same condition as before. Otherwise it is read
                            // from the A1 array.
                            if (c.S0 == c.S3)
                            {
                                if (c.T3 == 0)
                                {
                                    c.V0 = c.SP + 24u;
                                }
                                else { /* Fill delay slot */
                                    c.V0 = c.SP + 24u;
                                    uint gte_g12 = mem.ReadU32(c.V0);
                                    Gte.Write(0, gte_g12);
                                    uint gte_g13 = mem.ReadU32(c.V0 + 4u);
                                    Gte.Write(1, gte_g13);
                                    goto L1;
                                }
                            }
                            // Load
                            c.V0 = mem.ReadU16(c.A2 - 14u);

                            // SLL
                            c.V0 <<= 3;
                            c.V0 = c.A1 + c.V0;
                            uint gte_g14 = mem.ReadU32(c.V0);
                            Gte.Write(0, gte_g14);
                            uint gte_g15 = mem.ReadU32(c.V0 + 4u);
                            Gte.Write(1, gte_g15);
                        L1:
                            ;
                            // The single-entry op's result is stored at T0+40, which V0 addresses
                            // after either branch.
                            Gte.NcdsOp(12, true);
                            c.V0 = c.T0 + 40u;

                        }
                        else { /* Fill delay slot */
                            // This branch repeats the link and store steps using the other op
                            // pair.
                            Gte.NcctOp(12, true);
                            c.V0 = mem.ReadU32(c.T1 + 56u);
                            c.V1 = mem.ReadU32(c.T0);

                            // SLL
                            c.V0 <<= 2;
                            c.V0 = c.V0 + c.T4;
                            c.V0 = mem.ReadU32(c.V0);

                            // AND
                            c.V1 = c.V1 & c.T8;

                            // AND
                            c.V0 = c.V0 & c.T2;

                            // OR
                            c.V1 |= c.V0;
                            mem.WriteU32(c.T0, c.V1);

                            // Load
                            c.A0 = mem.ReadU32(c.T1 + 56u);

                            // SLL
                            c.A0 <<= 2;
                            c.A0 = c.A0 + c.T4;
                            c.V0 = mem.ReadU32(c.A0);

                            // AND
                            c.V1 = c.T0 & c.T2;

                            // AND
                            c.V0 = c.V0 & c.T8;

                            // OR
                            c.V0 |= c.V1;
                            mem.WriteU32(c.A0, c.V0);
                            uint gte_g16 = Gte.Read(20);
                            mem.WriteU32(c.T0 + 4u, gte_g16);
                            uint gte_g17 = Gte.Read(21);
                            mem.WriteU32(c.T0 + 16u, gte_g17);
                            uint gte_g18 = Gte.Read(22);
                            mem.WriteU32(c.T0 + 28u, gte_g18);
                            if (c.S0 == c.S3)
                            {
                                if (c.T3 == 0)
                                {
                                    c.V0 = c.SP + 24u;
                                }
                                else { /* Fill delay slot */
                                    c.V0 = c.SP + 24u;
                                    uint gte_g19 = mem.ReadU32(c.V0);
                                    Gte.Write(0, gte_g19);
                                    uint gte_g20 = mem.ReadU32(c.V0 + 4u);
                                    Gte.Write(1, gte_g20);
                                    goto L2;
                                }
                            }
                            // Load
                            c.V0 = mem.ReadU16(c.A2 - 14u);

                            // SLL
                            c.V0 <<= 3;
                            c.V0 = c.A1 + c.V0;
                            uint gte_g21 = mem.ReadU32(c.V0);
                            Gte.Write(0, gte_g21);
                            uint gte_g22 = mem.ReadU32(c.V0 + 4u);
                            Gte.Write(1, gte_g22);
                        L2:
                            ;
                            Gte.NccsOp(12, true);
                            c.V0 = c.T0 + 40u;
                        }
                        // Register 22 holds the single-entry result. V0 becomes 12, the value
                        // later written to the packet's top byte on both paths.
                        uint gte_g23 = Gte.Read(22);
                        mem.WriteU32(c.V0, gte_g23);
                        c.V0 = 12u;

                    }
                    else
                    {
                        // Load
                        c.V0 = mem.ReadU32(c.SP);
                        // The colour word prepared at SP+0, including any bit set from S1, goes to
                        // all four colour slots, at T0+4, +16, +28 and +40.
                        mem.WriteU32(c.A3 - 32u, c.V0);
                        // Load
                        c.V0 = mem.ReadU32(c.SP);
                        mem.WriteU32(c.A3 - 20u, c.V0);
                        // Load
                        c.V0 = mem.ReadU32(c.SP);
                        mem.WriteU32(c.A3 - 8u, c.V0);
                        // Load
                        c.V0 = mem.ReadU32(c.SP);
                        mem.WriteU32(c.A3 + 4u, c.V0);
                        // The flat path links the packet into the list exactly as the lit path
                        // does.
                        c.V0 = mem.ReadU32(c.T1 + 56u);
                        c.V1 = mem.ReadU32(c.T0);

                        // SLL
                        c.V0 <<= 2;
                        c.V0 = c.V0 + c.T4;
                        c.V0 = mem.ReadU32(c.V0);

                        // AND
                        c.V1 = c.V1 & c.T8;

                        // AND
                        c.V0 = c.V0 & c.T2;

                        // OR
                        c.V1 |= c.V0;
                        mem.WriteU32(c.T0, c.V1);

                        // Load
                        c.A0 = mem.ReadU32(c.T1 + 56u);

                        // SLL
                        c.A0 <<= 2;
                        c.A0 = c.A0 + c.T4;
                        c.V0 = mem.ReadU32(c.A0);

                        // AND
                        c.V1 = c.T0 & c.T2;

                        // AND
                        c.V0 = c.V0 & c.T8;

                        // OR
                        c.V0 |= c.V1;
                        mem.WriteU32(c.A0, c.V0);
                        c.V0 = 12u;

                    }
                    // The byte at T0+3, the link word's top byte, is set to 12 after linking. The
                    // link steps never change the packet's top byte.
                    mem.WriteU8(c.A3 - 33u, (byte)c.V0);
                    // Record offsets 16, 20, 24 and 26 fill packet offsets 12, 24, 48 and 36,
                    // between the colour and screen words.
                    c.V0 = mem.ReadU32(c.A2 - 10u);
                    mem.WriteU32(c.A3 - 24u, c.V0);
                    c.V0 = mem.ReadU32(c.A2 - 6u);
                    mem.WriteU32(c.A3 - 12u, c.V0);
                    c.V0 = mem.ReadU16(c.A2 - 2u);
                    mem.WriteU16(c.A3 + 12u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.A2);
                    // Both packet pointers advance by one 52-byte packet only when a packet was
                    // written. Dropped records reuse the same space.
                    c.T0 = c.T0 + 52u;
                    mem.WriteU16(c.A3, (ushort)c.V0);
                    c.A3 = c.A3 + 52u;
                }
            }
        L3:
            ;
            // Both record pointers advance for every record, whether or not it was dropped.
            c.A2 = c.A2 + 36u;
            c.T5 = c.T5 + 36u;
            // Load
            c.V0 = mem.ReadU32(c.T1 + 68u);
            // Move
            c.V1 = c.T6;
            // The counter at T1+68 is decreased once per record, so a count of 3 lowers it by 3.
            // The last decrement is stored after the loop exits.
            c.T6 -= 1;
            c.V0 -= 1;
            // The loop ends after the record whose pre-decrement count value was zero, so exactly
            // count records are processed. For example, a count of 3 stops on the third pass.
            if (c.V1 == 0)
            {
                break;
            }
            mem.WriteU32(c.T1 + 68u, c.V0);
        }
        mem.WriteU32(c.T1 + 68u, c.V0);
        // T1+64 receives the address just past the last record handled, which a later call can use
        // to continue.
        mem.WriteU32(c.T1 + 64u, c.T5);
        // Load
        c.S7 = mem.ReadU32(c.SP + 84u);
        // Load
        c.S6 = mem.ReadU32(c.SP + 80u);
        // Load
        c.S5 = mem.ReadU32(c.SP + 76u);
        // Load
        c.S4 = mem.ReadU32(c.SP + 72u);
        // Load
        c.S3 = mem.ReadU32(c.SP + 68u);
        // Load
        c.S2 = mem.ReadU32(c.SP + 64u);
        // Load
        c.S1 = mem.ReadU32(c.SP + 60u);
        // Load
        c.S0 = mem.ReadU32(c.SP + 56u);
        // LUI
        c.At = 528482304u;
        // The fixed word receives the first packet address not written by this call.
        mem.WriteU32(c.At + 16u, c.T0);
        c.SP += 88u;
        return;
    }
}
