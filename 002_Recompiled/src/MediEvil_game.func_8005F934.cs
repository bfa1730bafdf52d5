/*
 * Lays out and fills one memory block from values gathered in the caller's stack frame. It first
 * settles a mode from func_80060D48 through a table of addresses. It then folds running maxima and
 * sums into frame slots between SP+72 and SP+228, and keeps a list of 24-byte entries that grows
 * upward from SP+84, with SP+76 pointing at the next free slot; 12-byte records from SP+88 to
 * SP+92 each name a run of those entries. From these figures it sizes a block, gets it from
 * func_800A403C, keeps its address at GP+1552 and carves it into areas whose starts go to block
 * offsets +24, +32, +36, +40 and +44. Values pass between steps mostly through stack slots and S
 * registers rather than arguments, so the order of steps matters. It ends by reloading RA, FP and
 * S0 to S7 and releasing 272 bytes of stack, unless S4 is non-zero or the table word matches no
 * case, in which case another routine takes over.
 */
using Recompiled;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005F934(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException before any register or memory is touched.
            PSMemory mem = (PSMemory)m;

            // The word at S5+64 is forced to 1 only when it reads zero; a non-zero value is kept,
            // so after this step it is never zero. T3 ends as 1 on both paths.
            c.V0 = mem.ReadU32((c.S5) + 64u);

            bool _bc1 = (c.V0) != 0u;
            if (_bc1)
            {
                c.T3 = 1u;
            }
            else
            {
                c.T3 = 1u;
                mem.WriteU32((c.S5) + 64u, c.T3);
            }
            // func_80060D48 receives the address of the frame slot SP+72 and returns its result in
            // V0; later steps read SP+72 again, so this call has to stay before them.
            c.A0 = (c.SP) + 72u;
            c.RA = 0x8005F950u;
            func_80060D48(c, m);
            c.V1 = c.V0;
            // Unsigned compare: only results 0 to 4 reach the table; 5 or more, including values
            // that would be negative as signed, skip all five cases and leave S5+68 and S5+164
            // unchanged.
            c.V0 = (c.V1 < 5u) ? 1u : 0u;

            bool _bc2 = (c.V0) == 0u;
            if (_bc2)
            {
                c.V1 = (c.V1) << 2;
            }
            else
            {
                // The result times 4 indexes a table of 32-bit addresses at 0x800C0000 + 24468;
                // e.g. a result of 3 reads the word at table + 12. The loaded address, not the
                // index, picks the case below.
                c.V1 = (c.V1) << 2;
                c.V0 = 0x800C0000u;
                c.V0 = (c.V0) + 24468u;
                c.V1 = (c.V1) + (c.V0);
                c.V0 = mem.ReadU32((c.V1));

                uint _swtmp = c.V0;
                switch (_swtmp)
                {
                    case 0x8005F97Cu:
                    {
                        goto case_0;
                    }
                    case 0x8005F984u:
                    {
                        goto case_1;
                    }
                    case 0x8005F990u:
                    {
                        goto case_2;
                    }
                    case 0x8005F9A4u:
                    {
                        goto case_4;
                    }
                    case 0x80060084u:
                    {
                        goto case_5;
                    }
                    // A table word matching none of the five addresses is handed to
                    // Dispatcher.Call and the method returns at once, so none of the frame
                    // updates, the block building or the register restore further down run in that
                    // case.
                    default:
                    {
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
                    }
                }
                // Case bodies: the first clears the word S5+164; the second ORs 516 (bits 2 and 9)
                // into the halfword S5+68; the third does both; the label after it, which no table
                // address selects directly, is where the second and third store that halfword; the
                // fourth sets S5+164 to 1048576 and falls through into the last, which does
                // nothing.
                case_0:
                mem.WriteU32((c.S5) + 164u, 0u);
                goto case_5;
                case_1:
                c.V0 = mem.ReadU16((c.S5) + 68u);
                c.V0 = (c.V0) | 516u;
                goto case_3;
                case_2:
                c.V0 = mem.ReadU16((c.S5) + 68u);
                mem.WriteU32((c.S5) + 164u, 0u);
                c.V0 = (c.V0) | 516u;
                case_3:
                mem.WriteU16((c.S5) + 68u, (ushort)c.V0);
                goto case_5;
                case_4:
                c.V0 = 1048576u;
                mem.WriteU32((c.S5) + 164u, c.V0);
                case_5:;
            }
            // SP+112 equal to 1 enables the adjustment of SP+72 below; any other value goes
            // straight to _label1 with T2 and T3 both 1, skipping everything from there down to
            // the reset of SP+112.
            c.T2 = mem.ReadU32((c.SP) + 112u);
            c.T3 = 1u;

            bool _bc3 = (c.T2) != (c.T3);
            if (_bc3)
            {
                c.T2 = 1u;

                goto _label1;
            }
            // With SP+112 at 1, SP+116 chooses: 1 writes the byte 64 at the address held in SP+72
            // and leaves that address alone; any other value lowers the word in SP+72 by 2, e.g.
            // 1000 becomes 998, and writes nothing.
            c.T2 = 1u;
            c.T2 = mem.ReadU32((c.SP) + 116u);

            bool _bc4 = (c.T2) != (c.T3);
            if (_bc4)
            {
                c.V0 = 64u;
            }
            else
            {
                c.V0 = 64u;
                c.V1 = mem.ReadU32((c.SP) + 72u);
                mem.WriteU8(c.V1, (byte)c.V0);

                goto _label0;
            }

            c.V0 = mem.ReadU32((c.SP) + 72u);
            c.V0 = (c.V0) - 2u;
            mem.WriteU32((c.SP) + 72u, c.V0);
            _label0:;
            // Shifting both values left by 16 compares their low halfwords as signed 16-bit
            // numbers; SP+136 is raised to S6 when smaller, e.g. 5 against S6 = 9 stores 9, while
            // SP+100 takes the word in SP+72 either way.
            c.V1 = (c.S6) << 16;
            c.T2 = mem.ReadU16((c.SP) + 136u);
            c.T3 = mem.ReadU32((c.SP) + 72u);
            c.V0 = (c.T2) << 16;

            bool _bc5 = ((int)(c.V0)) < ((int)(c.V1));
            c.V0 = _bc5 ? 1u : 0u;

            bool _bc6 = (c.V0) == 0u;
            if (_bc6)
            {
                mem.WriteU32((c.SP) + 100u, c.T3);
            }
            else
            {
                mem.WriteU32((c.SP) + 100u, c.T3);
                mem.WriteU16((c.SP) + 136u, (ushort)c.S6);
            }
            // The same signed 16-bit maximum is kept for SP+152 against S3, and the result is then
            // added into SP+128, which wraps at 16 bits.
            c.T3 = mem.ReadU16((c.SP) + 152u);
            c.V1 = (c.S3) << 16;
            c.V0 = (c.T3) << 16;

            bool _bc7 = ((int)(c.V0)) < ((int)(c.V1));
            c.V0 = _bc7 ? 1u : 0u;

            bool _bc8 = (c.V0) != 0u;
            if (_bc8)
            {
                mem.WriteU16((c.SP) + 152u, (ushort)c.S3);
            }
            c.T2 = mem.ReadU16((c.SP) + 128u);
            c.T3 = mem.ReadU16((c.SP) + 152u);
            c.T2 = (c.T2) + (c.T3);
            mem.WriteU16((c.SP) + 128u, (ushort)c.T2);
            // FP is advanced by one and SP+144 keeps the larger of its signed halfword and FP;
            // e.g. SP+144 = 3 with FP going from 3 to 4 stores 4. S6 is zeroed on both paths.
            c.T2 = mem.ReadU16((c.SP) + 144u);
            c.FP = (c.FP) + 1u;
            c.V0 = (c.T2) << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);

            bool _bc9 = ((int)(c.V0)) < ((int)(c.FP));
            c.V0 = _bc9 ? 1u : 0u;

            bool _bc10 = (c.V0) == 0u;
            if (_bc10)
            {
                c.S6 = 0u;
            }
            else
            {
                c.S6 = 0u;
                mem.WriteU16((c.SP) + 144u, (ushort)c.FP);
            }
            // S3 and S6 become 0, SP+160 and SP+112 are cleared and SP+80 is set to 1; control
            // then jumps past _label2 and _label1 to the check of SP+120.
            c.S3 = c.S6;
            c.T3 = 1u;
            mem.WriteU16((c.SP) + 160u, (ushort)0);
            mem.WriteU32((c.SP) + 80u, c.T3);
            mem.WriteU32((c.SP) + 112u, 0u);

            goto _label5;
            // _label2 is reached only from the backward scan below, with V1 at the entry whose
            // flag halfword at +2 had bit 0 clear and A0 holding that halfword; the value in
            // SP+120 is ORed into it, and _label3 then clears SP+120.
            _label2:;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.T2 = mem.ReadU32((c.SP) + 120u);
            c.V0 = (c.A0) | (c.T2);
            mem.WriteU16((c.V1) + 2u, (ushort)c.V0);

            goto _label3;
            // _label1 is entered only when SP+112 was not 1, and does its work only if SP+108
            // equals T2 (1): it adds 1 to SP+168, clears SP+104 and SP+108, sets SP+80 to 2 and
            // fills a new 24-byte entry at the cursor SP+76.
            _label1:;
            c.T3 = mem.ReadU32((c.SP) + 108u);

            bool _bc11 = (c.T3) != (c.T2);
            if (_bc11)
            {
                goto _label4;
            }
            c.T3 = mem.ReadU16((c.SP) + 168u);
            c.V0 = mem.ReadU32((c.SP) + 76u);
            c.V1 = mem.ReadU32((c.SP) + 72u);
            mem.WriteU32((c.SP) + 104u, 0u);
            mem.WriteU32((c.SP) + 108u, 0u);
            c.T3 = (c.T3) + (c.T2);
            c.T2 = 2u;
            mem.WriteU16((c.SP) + 168u, (ushort)c.T3);
            mem.WriteU32((c.SP) + 80u, c.T2);
            // Entry layout written here: halfword FP at +0, zero halfwords at +2, +4 and +6, and
            // the word from SP+72 at +8.
            mem.WriteU16((c.V0), (ushort)c.FP);
            mem.WriteU16((c.V0) + 2u, (ushort)0);
            mem.WriteU16((c.V0) + 4u, (ushort)0);
            mem.WriteU16((c.V0) + 6u, (ushort)0);
            mem.WriteU32((c.V0) + 8u, c.V1);
            // (x << 16) >> 14 sign-extends the halfword SP+160 and multiplies it by 4, so the
            // zeroed word sits at entry + 12 + 4 × SP+160; with SP+160 = 2 that is entry + 20.
            c.T3 = mem.ReadU16((c.SP) + 160u);
            c.V1 = (c.T3) << 16;
            c.V1 = (uint)((int)(c.V1) >> 14);
            c.V1 = (c.V1) + (c.V0);
            // The cursor SP+76 moves up 24 bytes, and the flag halfword at +2 of the slot it now
            // points at is zeroed.
            c.V0 = (c.V0) + 24u;
            mem.WriteU32((c.V1) + 12u, 0u);
            mem.WriteU32((c.SP) + 76u, c.V0);
            mem.WriteU16((c.V0) + 2u, (ushort)0);
            _label4:;
            _label5:;
            // A zero SP+120 skips the scan and stays zero. Otherwise the scan starts at the entry
            // just below the cursor and walks down 24 bytes at a time while the address stays at
            // or above the base in SP+84 (unsigned compare), stopping at the first entry whose
            // halfword at +2 has bit 0 clear; if none has, SP+120 is cleared without being stored
            // anywhere.
            c.T2 = mem.ReadU32((c.SP) + 120u);

            bool _bc12 = (c.T2) == 0u;
            if (_bc12)
            {
                goto _label6;
            }
            c.V1 = mem.ReadU32((c.SP) + 76u);
            c.T3 = mem.ReadU32((c.SP) + 84u);
            c.V1 = (c.V1) - 24u;
            c.V0 = (c.V1 < c.T3) ? 1u : 0u;

            bool _bc13 = (c.V0) == 0u;
            if (_bc13)
            {
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16((c.V1) + 2u);
                    c.V0 = (c.A0) & 1u;

                    bool _bc14 = (c.V0) == 0u;
                    if (_bc14)
                    {
                        goto _label2;
                    }
                    c.T2 = mem.ReadU32((c.SP) + 84u);
                    c.V1 = (c.V1) - 24u;
                    c.V0 = (c.V1 < c.T2) ? 1u : 0u;
                } while ((c.V0) == 0u);
            }
            _label3:;
            mem.WriteU32((c.SP) + 120u, 0u);
            _label6:;
            // A non-zero S4 hands control to func_8005F7B4 and this method then returns, so that
            // path skips the block building and neither reloads the saved registers nor releases
            // the stack.
            bool _bc15 = (c.S4) != 0u;
            if (_bc15)
            {
                func_8005F7B4(c, m);
                return;
            }
            // Division by 24 without a divide: the byte distance d from the base SP+84 to the
            // cursor SP+76 is multiplied by 0x55555555 through the shift-and-add chain (×5, ×17,
            // ×257, ×65537), negated, shifted right by 3 and incremented. For d a multiple of 24
            // this gives d / 24 + 1; e.g. d = 48 yields −16 after the chain, 16 after negating, 2
            // after the shift and 3 stored in SP+184.
            c.A0 = mem.ReadU32((c.SP) + 76u);
            c.T3 = mem.ReadU32((c.SP) + 84u);
            c.V1 = (c.A0) - (c.T3);
            c.V0 = (c.V1) << 2;
            c.V0 = (c.V0) + (c.V1);
            c.V1 = (c.V0) << 4;
            c.V0 = (c.V0) + (c.V1);
            c.V1 = (c.V0) << 8;
            c.V0 = (c.V0) + (c.V1);
            c.V1 = (c.V0) << 16;
            c.V0 = (c.V0) + (c.V1);
            c.V0 = (0u) - (c.V0);
            c.V0 = (uint)((int)(c.V0) >> 3);
            c.V0 = (c.V0) + 1u;
            mem.WriteU16((c.SP) + 184u, (ushort)c.V0);
            // The entry at the cursor gets 0xFFFF at +0 and a zero flag halfword, so it is counted
            // in SP+184 but has bit 0 clear in later passes over the entries.
            c.V0 = 0xFFFFFFFFu;
            mem.WriteU16(c.A0, (ushort)c.V0);
            mem.WriteU16((c.A0) + 2u, (ushort)0);
            // When SP+208 (signed 16-bit) exceeds SP+152, SP+152 takes it and SP+136 is set to 13
            // times it, built as ((x × 2 + x) × 4) + x; e.g. 10 gives 130.
            c.T2 = mem.ReadU16((c.SP) + 152u);
            c.T3 = mem.ReadU16((c.SP) + 208u);
            c.V0 = (c.T2) << 16;
            c.V1 = (c.T3) << 16;

            bool _bc16 = ((int)(c.V0)) < ((int)(c.V1));
            c.V0 = _bc16 ? 1u : 0u;

            bool _bc17 = (c.V0) == 0u;
            if (_bc17)
            {
                c.A0 = (uint)((int)(c.V1) >> 16);
            }
            else
            {
                c.A0 = (uint)((int)(c.V1) >> 16);
                c.T2 = c.T3;
                mem.WriteU16((c.SP) + 152u, (ushort)c.T2);
                c.V0 = (c.A0) << 1;
                c.V0 = (c.V0) + (c.A0);
                c.V0 = (c.V0) << 2;
                c.V0 = (c.V0) + (c.A0);
                mem.WriteU16((c.SP) + 136u, (ushort)c.V0);
            }
            // SP+96 holds a pointer, called P in these comments: the word at P+4 is a record count
            // and P+8 a running maximum. Only a positive count enters this block; A1 collects the
            // largest signed halfword found at +8 of the 12-byte records.
            c.T3 = mem.ReadU32((c.SP) + 96u);
            c.V0 = mem.ReadU32((c.T3) + 4u);

            bool _bc18 = ((int)(c.V0)) <= 0;
            if (_bc18)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                // Records are walked downward from SP+92 − 12 to the record at SP+88 inclusive,
                // SP+92 being lowered 12 bytes ahead of each; whether or not any record is
                // visited, SP+92 ends at SP+88 − 12. E.g. with SP+92 = SP+88 + 24 the records at
                // +12 and +0 are read.
                c.V0 = mem.ReadU32((c.SP) + 92u);
                c.T3 = mem.ReadU32((c.SP) + 88u);
                c.T2 = c.V0;
                c.T2 = (c.T2) - 12u;

                bool _bc19 = (c.V0) == (c.T3);
                if (_bc19)
                {
                    mem.WriteU32((c.SP) + 92u, c.T2);
                }
                else
                {
                    mem.WriteU32((c.SP) + 92u, c.T2);
                    c.A0 = c.T2;
                    _label8:;
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (c.A1) << 16;
                    c.V1 = (uint)(short)mem.ReadU16((c.A0) + 8u);
                    c.V0 = (uint)((int)(c.V0) >> 16);

                    bool _bc20 = ((int)(c.V0)) < ((int)(c.V1));
                    c.V0 = _bc20 ? 1u : 0u;
                    c.V1 = mem.ReadU16((c.A0) + 8u);

                    bool _bc21 = (c.V0) != 0u;
                    if (_bc21)
                    {
                        c.A1 = c.V1;
                    }
                    // Each record names a run of entries: its halfword at +8 is the length and the
                    // one at +10 the first index, so the run starts at SP+84 + 24 × index, built
                    // as ((i × 2 + i) << 3); SP+76 is left pointing at it.
                    c.V0 = (uint)(short)mem.ReadU16((c.A0) + 8u);
                    c.V1 = (uint)(short)mem.ReadU16((c.A0) + 10u);
                    c.T2 = mem.ReadU32((c.SP) + 84u);
                    c.S3 = (c.V0) - 1u;
                    c.V0 = (c.V1) << 1;
                    c.V0 = (c.V0) + (c.V1);
                    c.V0 = (c.V0) << 3;
                    c.V1 = (c.T2) + (c.V0);

                    bool _bc22 = ((int)(c.S3)) < 0;
                    if (_bc22)
                    {
                        mem.WriteU32((c.SP) + 76u, c.V1);
                    }
                    else
                    {
                        mem.WriteU32((c.SP) + 76u, c.V1);
                        c.V0 = (c.S3) << 1;
                        c.V0 = (c.V0) + (c.S3);
                        c.V0 = (c.V0) << 3;
                        c.V1 = (c.V0) + (c.V1);
                        // The run is visited from its last entry to its first; for each, the byte
                        // at +2 of the structure whose address is at entry + 16 replaces P+8 when
                        // larger (signed compare), so P+8 ends at least as large as every such
                        // byte in every run.
                        _label9:;
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32((c.V1) + 16u);
                        c.T3 = mem.ReadU32((c.SP) + 96u);
                        c.S1 = mem.ReadU8((c.V0) + 2u);
                        c.V0 = mem.ReadU32((c.T3) + 8u);

                        bool _bc23 = ((int)(c.V0)) < ((int)(c.S1));
                        c.V0 = _bc23 ? 1u : 0u;

                        bool _bc24 = (c.V0) != 0u;
                        if (_bc24)
                        {
                            mem.WriteU32((c.T3) + 8u, c.S1);
                        }
                        c.S3 = (c.S3) - 1u;

                        bool _bc25 = ((int)(c.S3)) < 0;
                        if (_bc25)
                        {
                            goto _label10;
                        }
                        else
                        {
                            c.V1 = (c.V1) - 24u;

                            goto _label9;
                        }
                        _label10:;
                        c.V1 = (c.V1) - 24u;
                    }
                    c.V0 = c.A0;
                    c.A0 = (c.A0) - 12u;
                    c.T2 = mem.ReadU32((c.SP) + 92u);
                    c.T3 = mem.ReadU32((c.SP) + 88u);
                    c.T2 = (c.T2) - 12u;

                    bool _bc26 = (c.V0) == (c.T3);
                    if (_bc26)
                    {
                        goto _label7;
                    }
                    mem.WriteU32((c.SP) + 92u, c.T2);

                    goto _label8;
                    _label7:;
                    mem.WriteU32((c.SP) + 92u, c.T2);
                }
                // S1 = P+8 × A1, the largest byte times the longest run, kept as the low word of a
                // signed 64-bit product; e.g. 12 and 5 give 60.
                c.T2 = mem.ReadU32((c.SP) + 96u);
                c.V0 = (c.A1) << 16;
                c.A0 = mem.ReadU32((c.T2) + 8u);
                c.V0 = (uint)((int)(c.V0) >> 16);
                {
                    System.Int64 _ms = (System.Int64)(int)(c.A0) * (System.Int64)(int)(c.V0);
                    c.LO = (uint)(_ms);
                    c.HI = (uint)((ulong)_ms >> 32);
                }
                c.T2 = mem.ReadU16((c.SP) + 136u);
                c.V0 = (c.T2) << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.S1 = c.LO;

                // Only when S1 exceeds signed SP+136 does anything change: SP+136 takes S1, and if
                // S1 also exceeds SP+192, SP+192 is rounded up to an odd multiple of P+8: (P+8 +
                // SP+192 − 1) / P+8, ORed with 1, times P+8. E.g. SP+192 = 100 and P+8 = 8 give
                // 107 / 8 = 13, stored 104; P+8 = 10 gives 10, made 11, stored 110.
                bool _bc27 = ((int)(c.V0)) < ((int)(c.S1));
                c.V0 = _bc27 ? 1u : 0u;

                bool _bc28 = (c.V0) == 0u;
                if (_bc28)
                {
                    c.V1 = (c.S1) << 16;
                }
                else
                {
                    c.V1 = (c.S1) << 16;
                    c.T3 = mem.ReadU16((c.SP) + 192u);
                    c.V0 = (c.T3) << 16;

                    bool _bc29 = ((int)(c.V0)) < ((int)(c.V1));
                    c.V0 = _bc29 ? 1u : 0u;

                    bool _bc30 = (c.V0) == 0u;
                    if (_bc30)
                    {
                        mem.WriteU16((c.SP) + 136u, (ushort)c.S1);
                    }
                    else
                    {
                        mem.WriteU16((c.SP) + 136u, (ushort)c.S1);
                        c.T2 = mem.ReadU32((c.SP) + 96u);
                        c.V0 = mem.ReadU16((c.T2) + 8u);
                        c.V1 = (c.T3) - 1u;
                        c.V0 = (c.V0) + (c.V1);
                        c.V0 = (c.V0) << 16;
                        c.V0 = (uint)((int)(c.V0) >> 16);

                        // When P+8 is zero the division is skipped and LO still holds the product
                        // from above, which is then ORed with 1 and used instead. The guarded pair
                        // yields quotient 0x80000000 and remainder 0 for 0x80000000 / −1, a case
                        // where C# integer division throws OverflowException.
                        bool _bc31 = (c.A0) != 0u;
                        if (_bc31)
                        {
                            if(c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = (c.V0) | 1u;
                        {
                            System.Int64 _ms = (System.Int64)(int)(c.S1) * (System.Int64)(int)(c.A0);
                            c.LO = (uint)(_ms);
                            c.HI = (uint)((ulong)_ms >> 32);
                        }
                        c.T2 = c.LO;
                        mem.WriteU16((c.SP) + 192u, (ushort)c.T2);
                    }
                }
                // Inside this block SP+200 is reset to the halfword at S5+72 plus 15 before the
                // clamps below; without a positive record count it keeps its earlier value.
                c.V0 = mem.ReadU16((c.S5) + 72u);
                c.V0 = (c.V0) + 15u;
                mem.WriteU16((c.SP) + 200u, (ushort)c.V0);
            }
            c.T2 = mem.ReadU16((c.SP) + 136u);
            // A0 is the line count at SP+144 × the line height. SP+192 takes SP+136 if smaller, and
            // SP+200 takes A0 if smaller.
            c.A2 = mem.ReadU16((c.S5) + 72u);
            c.V0 = (c.T2) << 16;
            c.T2 = mem.ReadU16((c.SP) + 144u);
            {
                System.Int64 _ms = (System.Int64)(int)(c.T2) * (System.Int64)(int)(c.A2);
                c.LO = (uint)(_ms);
                c.HI = (uint)((ulong)_ms >> 32);
            }
            c.T3 = mem.ReadU16((c.SP) + 192u);
            c.V1 = (c.T3) << 16;

            bool _bc32 = ((int)(c.V0)) < ((int)(c.V1));
            c.V0 = _bc32 ? 1u : 0u;
            c.A0 = c.LO;

            bool _bc33 = (c.V0) != 0u;
            if (_bc33)
            {
                c.T3 = mem.ReadU16((c.SP) + 136u);
                mem.WriteU16((c.SP) + 192u, (ushort)c.T3);
            }
            c.T2 = mem.ReadU16((c.SP) + 200u);
            c.V0 = (c.A0) << 16;
            c.A1 = (uint)((int)(c.V0) >> 16);
            c.V1 = (c.T2) << 16;

            bool _bc34 = ((int)(c.V0)) < ((int)(c.V1));
            c.V0 = _bc34 ? 1u : 0u;

            bool _bc35 = (c.V0) == 0u;
            if (_bc35)
            {
                c.V1 = (c.A2) << 16;
            }
            else
            {
                c.V1 = (c.A2) << 16;
                mem.WriteU16((c.SP) + 200u, (ushort)c.A0);
            }
            // S6 becomes the ceiling of signed SP+200 over signed S5+72, computed as (SP+200 − 1 +
            // S5+72) / S5+72; e.g. 100 and 12 give 111 / 12 = 9. A zero S5+72 skips the divide,
            // leaving LO as the product from the multiply above.
            c.T3 = mem.ReadU16((c.SP) + 200u);
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = (c.T3) << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = (c.V0) - 1u;
            c.V0 = (c.V0) + (c.V1);

            bool _bc36 = (c.V1) != 0u;
            if (_bc36)
            {
                if(c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                    c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                }
            }
            c.V0 = c.LO;
            // Bit 0 of the halfword at S5+68 turns on the update of S5+90 from A1, the signed low
            // halfword of A0, scaled by 4096. A non-zero signed S5+90 divides by (S5+90 × 15) >>
            // 6; e.g. 128 gives 1920 >> 6 = 30, and A1 = 40 then stores 163840 / 30 = 5461.
            c.V1 = mem.ReadU16((c.S5) + 68u);
            c.V1 = (c.V1) & 1u;

            bool _bc37 = (c.V1) == 0u;
            if (_bc37)
            {
                c.S6 = c.V0;
            }
            else
            {
                c.S6 = c.V0;
                c.A0 = (uint)(short)mem.ReadU16((c.S5) + 90u);

                bool _bc38 = (c.A0) == 0u;
                if (_bc38)
                {
                    c.V1 = (c.A1) << 12;
                }
                else
                {
                    c.V1 = (c.A1) << 12;
                    c.V0 = (c.A0) << 4;
                    c.V0 = (c.V0) - (c.A0);
                    c.V0 = (uint)((int)(c.V0) >> 6);

                    bool _bc39 = (c.V0) != 0u;
                    if (_bc39)
                    {
                        if(c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)(c.V1) / (int)(c.V0));
                            c.HI = (uint)((int)(c.V1) % (int)(c.V0));
                        }
                    }
                    c.V1 = c.LO;
                    mem.WriteU16((c.S5) + 90u, (ushort)c.V1);

                    goto _label11;
                }
                // With S5+90 zero the divisor comes from the signed halfword SP+128 instead: ((x ×
                // 75) >> 10) × 60, e.g. 100 gives 7500 >> 10 = 7 and then 420, so A1 = 40 stores
                // 163840 / 420 = 390. In either branch a zero divisor skips the divide and LO
                // keeps its previous value.
                c.T2 = mem.ReadU16((c.SP) + 128u);
                c.A1 = (c.A1) << 12;
                c.V0 = (c.T2) << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.A0 = (c.V0) << 2;
                c.A0 = (c.A0) + (c.V0);
                c.V1 = (c.A0) << 4;
                c.V1 = (c.V1) - (c.A0);
                c.V1 = (uint)((int)(c.V1) >> 10);
                c.V0 = (c.V1) << 4;
                c.V0 = (c.V0) - (c.V1);
                c.V0 = (c.V0) << 2;

                bool _bc40 = (c.V0) != 0u;
                if (_bc40)
                {
                    if(c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)(c.A1) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A1) % (int)(c.V0));
                    }
                }
                c.A1 = c.LO;
                mem.WriteU16((c.S5) + 90u, (ushort)c.A1);
            }
            _label11:;
            // Block size is summed here: S4 = 24 × SP+184 for the entries, S3 = 56 × SP+176 for
            // 28-byte records, 196 header bytes, 4 × (S6 + 3) and 4 × (SP+168 + 1) for two word
            // lists, then a tail of 64 bytes, or 80 plus 12 per record when P+4 is positive. E.g.
            // 3, 2, 5, 4 and no records give 72 + 112 + 196 + 32 + 20 + 64 = 496.
            c.T2 = mem.ReadU16((c.SP) + 184u);
            c.T3 = mem.ReadU16((c.SP) + 176u);
            c.V1 = (c.T2) << 16;
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = (c.V1) << 1;
            c.V0 = (c.V0) + (c.V1);
            c.S4 = (c.V0) << 3;
            c.V0 = (c.T3) << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V1 = (c.V0) << 1;
            c.V0 = (c.V0) << 4;
            c.V0 = (c.V0) - (c.V1);
            c.S3 = (c.V0) << 2;
            c.V1 = (c.S3) + 196u;
            c.V1 = (c.S4) + (c.V1);
            c.V0 = (c.S6) << 16;
            c.S2 = (uint)((int)(c.V0) >> 16);
            c.V0 = (c.S2) + 3u;
            c.V0 = (c.V0) << 2;
            c.V1 = (c.V1) + (c.V0);
            c.T2 = mem.ReadU16((c.SP) + 168u);
            c.T3 = mem.ReadU32((c.SP) + 96u);
            c.V0 = (c.T2) << 16;
            c.S0 = (uint)((int)(c.V0) >> 16);
            c.V0 = (c.S0) + 1u;
            c.V0 = (c.V0) << 2;
            c.V1 = (c.V1) + (c.V0);
            c.A0 = mem.ReadU32((c.T3) + 4u);

            bool _bc41 = ((int)(c.A0)) <= 0;
            if (_bc41)
            {
                c.S1 = (c.V1) + 64u;

                goto _label12;
            }
            c.S1 = (c.V1) + 64u;
            c.V1 = (c.V1) + 80u;
            c.V0 = (c.A0) << 1;
            c.V0 = (c.V0) + (c.A0);
            c.V0 = (c.V0) << 2;
            c.S1 = (c.V1) + (c.V0);
            _label12:;
            // func_800A403C receives the size in A0 and 0 in A1; the address it returns is the
            // block, kept in the global word at GP+1552, which later steps reread instead of
            // holding it in a register.
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 0x800605B0u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            mem.WriteU32((c.GP) + 1552u, c.A0);
            // func_800234C4 is called with the block, S5 and 196, the same 196 bytes that the
            // layout reserves at the start of the block.
            c.A2 = 196u;
            c.RA = 0x800605C4u;
            func_800234C4(c, m);
            // Area starts are stored in the block in order: +32 at block + 196 (S4 bytes), +44
            // after it (S3 bytes), +36 next (4 × (S6 + 3) bytes), +40 next (4 × (SP+168 + 1)
            // bytes) and +24 for the tail. A2 = 2 serves as the shift count that makes the ×4.
            c.A1 = 0u;
            c.A2 = 2u;
            c.V0 = (c.S2) << ((int)(c.A2) & 31);
            c.T0 = mem.ReadU32((c.GP) + 1552u);
            c.V0 = (c.V0) + 12u;
            c.V1 = (c.T0) + 196u;
            mem.WriteU32((c.T0) + 32u, c.V1);
            c.V1 = (c.V1) + (c.S4);
            mem.WriteU32((c.T0) + 44u, c.V1);
            c.V1 = (c.V1) + (c.S3);
            mem.WriteU32((c.T0) + 36u, c.V1);
            c.V1 = (c.V1) + (c.V0);
            c.V0 = (c.S0) << ((int)(c.A2) & 31);
            c.V0 = (c.V0) + 4u;
            mem.WriteU32((c.T0) + 40u, c.V1);
            c.V1 = (c.V1) + (c.V0);
            mem.WriteU32((c.T0) + 24u, c.V1);
            // The clamped halfwords SP+192 and SP+200 go to block +84 and +86 before func_8009EFC4
            // is called with block + 80 and zeros in A1 and A3; its result is stored at block +28,
            // and +86 then grows by 4.
            c.T2 = mem.ReadU16((c.SP) + 192u);
            c.A3 = c.A1;
            mem.WriteU16((c.T0) + 84u, (ushort)c.T2);
            c.T3 = mem.ReadU16((c.SP) + 200u);
            c.A0 = (c.T0) + 80u;
            mem.WriteU16((c.T0) + 86u, (ushort)c.T3);
            c.RA = 0x80060624u;
            func_8009EFC4(c, m);
            c.A1 = mem.ReadU32((c.GP) + 1552u);
            c.A0 = mem.ReadU16((c.A1) + 86u);
            mem.WriteU32((c.A1) + 28u, c.V0);
            c.A0 = (c.A0) + 4u;
            mem.WriteU16((c.A1) + 86u, (ushort)c.A0);
            // Block +86 grows further by the halfwords at S5+104 and S5+106, plus 40 more when the
            // word at block +8 equals the fixed address 0x800E0000 − 23524; e.g. 60, 10 and 6 give
            // 80, or 120 on a match.
            c.V0 = mem.ReadU16((c.S5) + 104u);
            c.V1 = mem.ReadU16((c.S5) + 106u);
            c.V0 = (c.V0) + (c.V1);
            c.A0 = (c.A0) + (c.V0);
            c.V0 = 0x800E0000u;
            c.V1 = mem.ReadU32((c.A1) + 8u);
            c.V0 = (c.V0) - 23524u;

            bool _bc42 = (c.V1) != (c.V0);
            if (_bc42)
            {
                mem.WriteU16((c.A1) + 86u, (ushort)c.A0);
            }
            else
            {
                mem.WriteU16((c.A1) + 86u, (ushort)c.A0);
                c.V0 = (c.A0) + 40u;
                mem.WriteU16((c.A1) + 86u, (ushort)c.V0);
            }
            // (x << 16) >> 17 halves the signed halfword, rounding toward minus infinity, so block
            // +80 = 256 − SP+192 / 2; e.g. 200 gives 156.
            c.V0 = 256u;
            c.T2 = mem.ReadU16((c.SP) + 192u);
            c.A0 = mem.ReadU32((c.GP) + 1552u);
            c.V1 = (c.T2) << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            c.V0 = (c.V0) - (c.V1);
            mem.WriteU16((c.A0) + 80u, (ushort)c.V0);
            // A non-zero SP+216 sets block +82 to 120 minus half of signed +86; a zero one sets it
            // to 208 minus the full unsigned halfword. E.g. +86 = 80 gives 80 or 128.
            c.T3 = mem.ReadU32((c.SP) + 216u);

            bool _bc43 = (c.T3) != 0u;
            if (_bc43)
            {
                c.V0 = 120u;
            }
            else
            {
                c.V0 = 120u;
                c.V1 = mem.ReadU16((c.A0) + 86u);
                c.V0 = 208u;

                goto _label13;
            }
            c.V1 = mem.ReadU16((c.A0) + 86u);
            c.V1 = (c.V1) << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            _label13:;
            c.V0 = (c.V0) - (c.V1);
            mem.WriteU16((c.A0) + 82u, (ushort)c.V0);
            // With records present, P+12 gets signed SP+192 divided by P+8 (skipped when P+8 is
            // zero, leaving LO as it was), and S3 numbers records from 0. A3 starts at SP+92 + 20,
            // which after the walk above is the +8 field of the record at SP+88, so records are
            // now visited upward, 12 bytes per step.
            c.T2 = mem.ReadU32((c.SP) + 96u);
            c.V0 = mem.ReadU32((c.T2) + 4u);

            bool _bc44 = ((int)(c.V0)) > 0;
            if (_bc44)
            {
                c.T3 = mem.ReadU16((c.SP) + 192u);
                c.V0 = mem.ReadU32((c.T2) + 8u);
                c.V1 = (c.T3) << 16;
                c.A0 = (uint)((int)(c.V1) >> 16);

                bool _bc45 = (c.V0) != 0u;
                if (_bc45)
                {
                    if(c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)(c.A0) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A0) % (int)(c.V0));
                    }
                }
                c.V0 = c.LO;
                c.V1 = mem.ReadU32((c.T2) + 4u);
                c.S3 = 0u;

                bool _bc46 = ((int)(c.V1)) <= 0;
                if (_bc46)
                {
                    mem.WriteU32((c.T2) + 12u, c.V0);

                    goto _label14;
                }
                mem.WriteU32((c.T2) + 12u, c.V0);
                c.T2 = mem.ReadU32((c.SP) + 92u);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8u;
                c.A3 = (c.A3) + 12u;
                c.T3 = mem.ReadU32((c.SP) + 96u);
                _label15:;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each record's run width is its count × P+8 as a signed halfword; SP+136 gets
                // half the space SP+192 leaves beyond that width, or 0 when the width is larger.
                // E.g. SP+192 = 100, count 3 and P+8 = 20 give width 60 and offset 20.
                c.V1 = (uint)(short)mem.ReadU16(c.A3);
                c.V0 = mem.ReadU32((c.T3) + 8u);
                {
                    System.Int64 _ms = (System.Int64)(int)(c.V1) * (System.Int64)(int)(c.V0);
                    c.LO = (uint)(_ms);
                    c.HI = (uint)((ulong)_ms >> 32);
                }
                c.T2 = c.LO;
                c.V0 = (c.T2) << 16;
                c.V1 = (uint)((int)(c.V0) >> 16);

                bool _bc47 = ((int)(c.T1)) < ((int)(c.V1));
                c.V0 = _bc47 ? 1u : 0u;

                bool _bc48 = (c.V0) != 0u;
                if (_bc48)
                {
                    c.V0 = (c.T1) - (c.V1);
                }
                else
                {
                    c.V0 = (c.T1) - (c.V1);
                    c.V0 = (c.V0) >> 1;

                    goto _label16;
                }
                c.V0 = 0u;
                _label16:;
                mem.WriteU16((c.SP) + 136u, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3);
                c.V1 = (uint)(short)mem.ReadU16((c.A3) + 2u);
                c.T3 = mem.ReadU32((c.SP) + 84u);
                c.A1 = (c.V0) - 1u;
                c.V0 = (c.V1) << 1;
                c.V0 = (c.V0) + (c.V1);
                c.V0 = (c.V0) << 3;
                c.V0 = (c.T3) + (c.V0);

                bool _bc49 = ((int)(c.A1)) < 0;
                if (_bc49)
                {
                    mem.WriteU32((c.SP) + 76u, c.V0);

                    goto _label17;
                }
                mem.WriteU32((c.SP) + 76u, c.V0);
                c.V0 = mem.ReadU16((c.SP) + 136u);
                c.V0 = (c.V0) << 16;
                c.T0 = (uint)((int)(c.V0) >> 16);
                c.V0 = (c.A1) << 1;
                c.V0 = (c.V0) + (c.A1);
                c.A2 = (c.V0) << 3;
                // The run's entries are visited last to first; entry i gets the record number S3
                // in its byte at +11 and, at +4 and +8, the halfword i × P+8 + (P+8 − w) / 2 +
                // offset, w being the byte at +2 of the structure at entry + 16. E.g. P+8 = 20, w
                // = 12, i = 2 and offset 20 give 40 + 4 + 20 = 64.
                _label18:;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.T3 = mem.ReadU32((c.SP) + 96u);
                c.A0 = mem.ReadU32((c.T3) + 8u);
                {
                    System.Int64 _ms = (System.Int64)(int)(c.A1) * (System.Int64)(int)(c.A0);
                    c.LO = (uint)(_ms);
                    c.HI = (uint)((ulong)_ms >> 32);
                }
                c.V1 = mem.ReadU32((c.SP) + 76u);
                c.V1 = (c.A2) + (c.V1);
                c.V0 = mem.ReadU32((c.V1) + 16u);
                c.A2 = (c.A2) - 24u;
                c.V0 = mem.ReadU8((c.V0) + 2u);
                c.A1 = (c.A1) - 1u;
                mem.WriteU8((c.V1) + 11u, (byte)c.S3);
                c.A0 = (c.A0) - (c.V0);
                c.S1 = (uint)((int)(c.A0) >> 1);
                c.T2 = c.LO;
                c.V0 = (c.T2) + (c.S1);
                c.S1 = (c.V0) + (c.T0);
                mem.WriteU16((c.V1) + 4u, (ushort)c.S1);

                bool _bc50 = ((int)(c.A1)) < 0;
                if (_bc50)
                {
                    goto _label19;
                }
                mem.WriteU16((c.V1) + 8u, (ushort)c.S1);

                goto _label18;
                _label19:;
                mem.WriteU16((c.V1) + 8u, (ushort)c.S1);
                _label17:;
                c.T3 = mem.ReadU32((c.SP) + 96u);
                c.V0 = mem.ReadU32((c.T3) + 4u);
                c.S3 = (c.S3) + 1u;
                c.V0 = ((int)(c.S3) < (int)(c.V0)) ? 1u : 0u;

                bool _bc51 = (c.V0) == 0u;
                if (_bc51)
                {
                    goto _label20;
                }
                c.A3 = (c.A3) + 12u;

                goto _label15;
                _label20:;
                c.A3 = (c.A3) + 12u;
                // Tail of the block: +48 is set to +24 + 64 and +52 to +24 + 80; func_800234C4 is
                // then called with +48, P and 16, and with +52, SP+88 and 12 × P+4, matching the
                // 16 bytes and 12 bytes per record that the size sum reserved.
                _label14:;
                c.A3 = mem.ReadU32((c.GP) + 1552u);
                c.A2 = 16u;
                c.V1 = mem.ReadU32((c.A3) + 24u);
                c.A1 = mem.ReadU32((c.SP) + 96u);
                c.V0 = (c.V1) + 64u;
                mem.WriteU32((c.A3) + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = (c.V1) + 80u;
                mem.WriteU32((c.A3) + 52u, c.V1);
                c.RA = 0x80060824u;
                func_800234C4(c, m);
                c.A1 = mem.ReadU32((c.SP) + 88u);
                c.T2 = mem.ReadU32((c.SP) + 96u);
                c.V0 = mem.ReadU32((c.GP) + 1552u);
                c.V1 = mem.ReadU32((c.T2) + 4u);
                c.A0 = mem.ReadU32((c.V0) + 52u);
                c.A2 = (c.V1) << 1;
                c.A2 = (c.A2) + (c.V1);
                c.A2 = (c.A2) << 2;
                c.RA = 0x80060848u;
                func_800234C4(c, m);
            }
            // S6 from the ceiling division goes to block +134 and SP+168 to block +136.
            c.V1 = mem.ReadU32((c.GP) + 1552u);
            mem.WriteU16((c.V1) + 134u, (ushort)c.S6);
            c.T3 = mem.ReadU16((c.SP) + 168u);
            c.V0 = 0x800E0000u;
            mem.WriteU16((c.V1) + 136u, (ushort)c.T3);
            // Unless SP+220 equals the fixed address 0x800E0000 + 21032, each of its first three
            // bytes b becomes min(2 × (255 − b), 255) at block +128, +129 and +130; e.g. b = 200
            // gives 110 and b = 100 gives 255.
            c.T2 = mem.ReadU32((c.SP) + 220u);
            c.V0 = (c.V0) + 21032u;

            bool _bc52 = (c.T2) == (c.V0);
            if (_bc52)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.V0 = mem.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = (c.V1) & 255u;
                c.V0 = (c.V0) << 1;
                c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);

                bool _bc53 = (c.V0) != 0u;
                if (_bc53)
                {
                    c.V0 = (c.V1) << 1;
                }
                else
                {
                    c.V0 = (c.V1) << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8((c.A0) + 128u, (byte)c.V0);
                c.T3 = mem.ReadU32((c.SP) + 220u);
                c.V0 = mem.ReadU8((c.T3) + 1u);
                c.A0 = mem.ReadU32((c.GP) + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = (c.V1) & 255u;
                c.V0 = (c.V0) << 1;
                c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);

                bool _bc54 = (c.V0) != 0u;
                if (_bc54)
                {
                    c.V0 = (c.V1) << 1;
                }
                else
                {
                    c.V0 = (c.V1) << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8((c.A0) + 129u, (byte)c.V0);
                c.T2 = mem.ReadU32((c.SP) + 220u);
                c.V0 = mem.ReadU8((c.T2) + 2u);
                c.A0 = mem.ReadU32((c.GP) + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = (c.V1) & 255u;
                c.V0 = (c.V0) << 1;
                c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);

                bool _bc55 = (c.V0) != 0u;
                if (_bc55)
                {
                    c.V0 = (c.V1) << 1;
                }
                else
                {
                    c.V0 = (c.V1) << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8((c.A0) + 130u, (byte)c.V0);
            }
            // Fixed settings: block +124 = 128, +180 = 6, +96 = the word at GP+2008, +100 = the
            // word at 0x800F0000 + 6444 masked with 786432. S0 walks the word list whose start is
            // at block +36.
            c.V0 = (c.S6) << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            c.A0 = mem.ReadU32((c.GP) + 1552u);
            c.V1 = mem.ReadU32((c.GP) + 2008u);
            c.V0 = 128u;
            mem.WriteU16((c.A0) + 124u, (ushort)c.V0);
            c.V0 = 6u;
            mem.WriteU32((c.A0) + 180u, c.V0);
            c.V0 = 0x800F0000u;
            mem.WriteU32((c.A0) + 96u, c.V1);
            c.V1 = 786432u;
            c.V0 = mem.ReadU32((c.V0) + 6444u);
            c.S0 = mem.ReadU32((c.A0) + 36u);
            c.V0 = (c.V0) & c.V1;

            bool _bc56 = ((int)(c.S3)) < 0;
            if (_bc56)
            {
                mem.WriteU32((c.A0) + 100u, c.V0);

                goto _label21;
            }
            mem.WriteU32((c.A0) + 100u, c.V0);
            // Runs S6 + 1 times, S3 counting from S6 down to 0, filling one word of that list per
            // pass. func_800A6758 gets A0 = 0, a fixed A1, A2 = block +28 and A3 = signed SP+152,
            // with 0, 0, signed block +84 and signed S5+72 at SP+16..SP+28; its result is stored,
            // its halfword at +22 cleared, and it goes to func_800A78C0 with (0, 1) and then (1,
            // 1).
            c.A0 = 0u;
            _label22:;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0x800D0000u;
            c.V1 = mem.ReadU32((c.GP) + 1552u);
            c.T3 = mem.ReadU16((c.SP) + 152u);
            c.A1 = (c.A1) - 6928u;
            mem.WriteU32((c.SP) + 16u, 0u);
            mem.WriteU32((c.SP) + 20u, 0u);
            c.V0 = (uint)(short)mem.ReadU16((c.V1) + 84u);
            c.S3 = (c.S3) - 1u;
            mem.WriteU32((c.SP) + 24u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16((c.S5) + 72u);
            c.A3 = (c.T3) << 16;
            mem.WriteU32((c.SP) + 28u, c.V0);
            c.A2 = mem.ReadU32((c.V1) + 28u);
            c.A3 = (uint)((int)(c.A3) >> 16);
            c.RA = 0x80060978u;
            func_800A6758(c, m);
            c.A1 = 0u;
            mem.WriteU32(c.S0, c.V0);
            mem.WriteU16((c.V0) + 22u, (ushort)0);
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = 1u;
            c.RA = 0x80060990u;
            func_800A78C0(c, m);
            c.A1 = 1u;
            c.A2 = c.A1;
            c.A0 = mem.ReadU32(c.S0);
            c.S0 = (c.S0) + 4u;
            c.RA = 0x800609A4u;
            func_800A78C0(c, m);

            bool _bc57 = ((int)(c.S3)) < 0;
            if (_bc57)
            {
                goto _label23;
            }
            c.A0 = 0u;

            goto _label22;
            _label23:;
            c.A0 = 0u;
            _label21:;
            // Block +120 counts the words in that list, S6 + 1 so far. The next loop visits two
            // halfwords, SP+34 then SP+32, paired with S5+106 then S5+104 through S2 + 104; the
            // list holds 4 × (S6 + 3) bytes, which leaves room for these two.
            c.S3 = 1u;
            c.S2 = (c.S5) + 2u;
            c.S1 = (c.SP) + 34u;
            c.V1 = mem.ReadU32((c.GP) + 1552u);
            c.V0 = (c.S6) + (c.S3);
            mem.WriteU16((c.V1) + 120u, (ushort)c.V0);
            _label24:;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // A zero halfword adds nothing. Otherwise bit 15 picks A1 (0x800D0000 − 6916 when set,
            // − 6928 when clear), the low 15 bits go in A3, A2 is the word at GP+1504 and SP+28
            // holds S5+72 × the paired halfword as a signed 16-bit result; e.g. 0x8005 passes 5
            // with the first address.
            c.V0 = (uint)(short)mem.ReadU16(c.S1);

            bool _bc58 = (c.V0) == 0u;
            if (_bc58)
            {
                c.V0 = (c.V0) & 32768u;

                goto _label25;
            }
            c.V0 = (c.V0) & 32768u;

            bool _bc59 = (c.V0) == 0u;
            if (_bc59)
            {
                c.V0 = 0x800D0000u;
            }
            else
            {
                c.V0 = 0x800D0000u;
                c.A1 = (c.V0) - 6916u;

                goto _label26;
            }
            c.V0 = 0x800D0000u;
            c.A1 = (c.V0) - 6928u;
            _label26:;
            c.A3 = mem.ReadU16(c.S1);
            c.V0 = mem.ReadU32((c.GP) + 1552u);
            mem.WriteU32((c.SP) + 16u, 0u);
            mem.WriteU32((c.SP) + 20u, 0u);
            c.V0 = (uint)(short)mem.ReadU16((c.V0) + 84u);
            mem.WriteU32((c.SP) + 24u, c.V0);
            c.V1 = mem.ReadU16((c.S5) + 72u);
            c.V0 = mem.ReadU16((c.S2) + 104u);
            {
                System.Int64 _ms = (System.Int64)(int)(c.V1) * (System.Int64)(int)(c.V0);
                c.LO = (uint)(_ms);
                c.HI = (uint)((ulong)_ms >> 32);
            }
            c.A0 = 0u;
            c.A2 = mem.ReadU32((c.GP) + 1504u);
            c.A3 = (c.A3) & 32767u;
            c.T2 = c.LO;
            c.V0 = (c.T2) << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            mem.WriteU32((c.SP) + 28u, c.V0);
            c.RA = 0x80060A38u;
            func_800A6758(c, m);
            c.A0 = c.V0;
            c.A1 = 0u;
            c.A2 = 1u;
            mem.WriteU32(c.S0, c.A0);
            c.RA = 0x80060A4Cu;
            func_800A78C0(c, m);
            c.A1 = 1u;
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = c.A1;
            c.RA = 0x80060A5Cu;
            func_800A78C0(c, m);
            // Only a stored word advances S0 and block +120, so the list stays packed when a
            // halfword is zero.
            c.V1 = mem.ReadU32((c.GP) + 1552u);
            c.V0 = mem.ReadU16((c.V1) + 120u);
            c.S0 = (c.S0) + 4u;
            c.V0 = (c.V0) + 1u;
            mem.WriteU16((c.V1) + 120u, (ushort)c.V0);
            _label25:;
            c.S2 = (c.S2) - 2u;
            c.S3 = (c.S3) - 1u;

            bool _bc60 = ((int)(c.S3)) < 0;
            if (_bc60)
            {
                goto _label27;
            }
            c.S1 = (c.S1) - 2u;

            goto _label24;
            _label27:;
            c.S1 = (c.S1) - 2u;
            // S3 = SP+184 counts the passes, SP+76 is reset to the base SP+84 and S4 takes the
            // record area from block +44; the last entry visited is the one marked 0xFFFF, whose
            // cleared flag makes it add no records. S6 stays 0 through the loop, SP+228 holds half
            // of SP+192, and FP = 1 and S7 = 0xE1000200 are the values stored into each record.
            c.T3 = mem.ReadU16((c.SP) + 184u);
            c.V1 = mem.ReadU32((c.GP) + 1552u);
            c.T2 = mem.ReadU32((c.SP) + 84u);
            c.V0 = (c.T3) << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            mem.WriteU32((c.SP) + 76u, c.T2);
            c.S4 = mem.ReadU32((c.V1) + 44u);

            bool _bc61 = ((int)(c.S3)) <= 0;
            if (_bc61)
            {
                c.S6 = 0u;

                goto _label28;
            }
            c.S6 = 0u;
            c.T3 = mem.ReadU16((c.SP) + 192u);
            c.V0 = (c.T3) << 16;
            c.V0 = (uint)((int)(c.V0) >> 17);
            mem.WriteU32((c.SP) + 228u, c.V0);
            c.FP = 1u;
            c.S7 = 0xE1000200u;
            _label29:;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S1 = mem.ReadU32((c.SP) + 76u);
            // Only entries with bit 0 of the halfword at +2 are laid out: +12 gets the current
            // record address and +6 gets S5+74 minus half the byte at +3 of the structure at +16.
            // Bit 1 sets +4 to SP+228 − w / 2 and bit 2 to SP+192 − w, w being that structure's
            // byte at +2; bit 1 wins when both are set.
            c.V0 = mem.ReadU16((c.S1) + 2u);
            c.V0 = (c.V0) & 1u;

            bool _bc62 = (c.V0) != 0u;
            if (_bc62)
            {
                c.V0 = mem.ReadU32((c.S1) + 16u);
                c.V1 = mem.ReadU16((c.S5) + 74u);
                c.A0 = mem.ReadU16((c.S1) + 2u);
                c.V0 = mem.ReadU8((c.V0) + 3u);
                mem.WriteU32((c.S1) + 12u, c.S4);
                c.V0 = (c.V0) >> 1;
                c.V1 = (c.V1) - (c.V0);
                c.V0 = (c.A0) & 2u;

                bool _bc63 = (c.V0) == 0u;
                if (_bc63)
                {
                    mem.WriteU16((c.S1) + 6u, (ushort)c.V1);
                }
                else
                {
                    mem.WriteU16((c.S1) + 6u, (ushort)c.V1);
                    c.V0 = mem.ReadU32((c.S1) + 16u);
                    c.V0 = mem.ReadU8((c.V0) + 2u);
                    c.T2 = mem.ReadU32((c.SP) + 228u);
                    c.V0 = (c.V0) >> 1;
                    c.V0 = (c.T2) - (c.V0);

                    goto _label36;
                }
                c.V0 = (c.A0) & 4u;

                bool _bc64 = (c.V0) == 0u;
                if (_bc64)
                {
                    goto _label31;
                }
                c.V0 = mem.ReadU32((c.S1) + 16u);
                c.T3 = mem.ReadU16((c.SP) + 192u);
                c.V0 = mem.ReadU8((c.V0) + 2u);
                c.V0 = (c.T3) - (c.V0);
                _label36:;
                c.V0 = (c.S6) + (c.V0);
                mem.WriteU16((c.S1) + 4u, (ushort)c.V0);

                goto _label30;
                _label31:;
                // With neither bit set, +4 is raised by half of w mod 10: the high word of w ×
                // 0xCCCCCCCD shifted right by 3 is w / 10 for any byte, and w minus ten times that
                // is the remainder. E.g. w = 37 gives 3, remainder 7, and adds 3.
                c.V0 = mem.ReadU32((c.S1) + 16u);
                c.V1 = mem.ReadU8((c.V0) + 2u);
                c.V0 = 3435921408u;
                c.V0 = (c.V0) | 52429u;
                {
                    System.UInt64 _mu = (System.UInt64)(uint)(c.V1) * (System.UInt64)(uint)(c.V0);
                    c.LO = (uint)(_mu);
                    c.HI = (uint)((ulong)_mu >> 32);
                }
                c.T2 = c.HI;
                c.A0 = (c.T2) >> 3;
                c.V0 = (c.A0) << 2;
                c.V0 = (c.V0) + (c.A0);
                c.V0 = (c.V0) << 1;
                c.V1 = (c.V1) - (c.V0);
                c.V1 = (c.V1) & 255u;
                c.V0 = mem.ReadU16((c.S1) + 4u);
                c.V1 = (c.V1) >> 1;
                c.V1 = (c.V1) + (c.V0);
                c.V1 = (c.S6) + (c.V1);
                mem.WriteU16((c.S1) + 4u, (ushort)c.V1);
                _label30:;
                // Two 28-byte records are written per entry at S4, with S0 kept 16 bytes ahead:
                // byte 1 at +3, the word S7 at +4, byte 4 at +11 and byte 100 at +15;
                // func_800A4CBC is then called with the record and record + 8, after which bit 1
                // is set in the byte at +15 and the entry's +4 halfword is copied to +16.
                c.S2 = 0u;
                c.S0 = (c.S4) + 16u;
                _label32:;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S4;
                c.A1 = (c.S4) + 8u;
                c.V0 = 4u;
                mem.WriteU8((c.S0) - 5u, (byte)c.V0);
                c.V0 = 100u;
                mem.WriteU8((c.S0) - 13u, (byte)c.FP);
                mem.WriteU32((c.S0) - 12u, c.S7);
                mem.WriteU8((c.S0) - 1u, (byte)c.V0);
                c.RA = 0x80060BC8u;
                func_800A4CBC(c, m);
                c.V0 = mem.ReadU8((c.S0) - 1u);
                c.S4 = (c.S4) + 28u;
                c.V0 = (c.V0) | 2u;
                mem.WriteU8((c.S0) - 1u, (byte)c.V0);
                c.V0 = (c.S2) + 1u;
                c.S2 = c.V0;
                c.V0 = (c.V0) << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.V1 = mem.ReadU16((c.S1) + 4u);
                c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
                mem.WriteU16(c.S0, (ushort)c.V1);

                bool _bc65 = (c.V0) == 0u;
                if (_bc65)
                {
                    goto _label33;
                }
                c.S0 = (c.S0) + 28u;

                goto _label32;
                _label33:;
                c.S0 = (c.S0) + 28u;
                // After both records, func_80062178 gets the entry and the address in its +16
                // word.
                c.A1 = mem.ReadU32((c.S1) + 16u);
                c.A0 = c.S1;
                c.RA = 0x80060C08u;
                func_80062178(c, m);
            }
            // The cursor steps 24 bytes per pass whether or not the entry was laid out, so passes
            // and entries stay in step.
            c.V0 = mem.ReadU32((c.SP) + 76u);
            c.S3 = (c.S3) - 1u;
            c.V0 = (c.V0) + 24u;

            bool _bc66 = ((int)(c.S3)) <= 0;
            if (_bc66)
            {
                goto _label34;
            }
            mem.WriteU32((c.SP) + 76u, c.V0);

            goto _label29;
            _label34:;
            mem.WriteU32((c.SP) + 76u, c.V0);
            _label28:;
            // The updated entries, 24 × SP+184 bytes from SP+84, are passed with block +32 to
            // func_800234C4, the size that area was given in the layout.
            c.V0 = mem.ReadU32((c.GP) + 1552u);
            c.A1 = mem.ReadU32((c.SP) + 84u);
            c.T3 = mem.ReadU16((c.SP) + 184u);
            c.A0 = mem.ReadU32((c.V0) + 32u);
            c.V0 = (c.T3) << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.A2 = (c.V0) << 1;
            c.A2 = (c.A2) + (c.V0);
            c.A2 = (c.A2) << 3;
            c.RA = 0x80060C44u;
            func_800234C4(c, m);
            c.RA = 0x80060C4Cu;
            func_80062040(c, m);
            // func_80060DB8 gets block + 80 and the frame slot SP+40; SP+40 then goes to
            // func_80025BD8 with 4 and the address 0x800E0000 − 23496, just after the word at
            // block +128 is stored at 0x800E0000 − 23488.
            c.S0 = (c.SP) + 40u;
            c.A0 = mem.ReadU32((c.GP) + 1552u);
            c.A1 = c.S0;
            c.A0 = (c.A0) + 80u;
            c.RA = 0x80060C60u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            c.V1 = 0x800E0000u;
            c.V0 = mem.ReadU32((c.GP) + 1552u);
            c.A2 = (c.V1) - 23488u;
            c.V0 = mem.ReadU32((c.V0) + 128u);
            c.A2 = (c.A2) - 8u;
            mem.WriteU32((c.V1) - 23488u, c.V0);
            c.RA = 0x80060C84u;
            func_80025BD8(c, m);
            // The result of func_80025BD8 goes to block +60, and block +88 becomes its halfword at
            // +26 minus block +82.
            c.A0 = mem.ReadU32((c.GP) + 1552u);
            mem.WriteU32((c.A0) + 60u, c.V0);
            c.V0 = mem.ReadU16((c.V0) + 26u);
            c.V1 = mem.ReadU16((c.A0) + 82u);
            c.V0 = (c.V0) - (c.V1);
            mem.WriteU16((c.A0) + 88u, (ushort)c.V0);
            // A zero word at S5+8 clears block +56; otherwise func_80062798 and func_80062A98 are
            // called in that order.
            c.V0 = mem.ReadU32((c.S5) + 8u);

            bool _bc67 = (c.V0) == 0u;
            if (_bc67)
            {
                mem.WriteU32((c.A0) + 56u, 0u);

                goto _label35;
            }
            c.RA = 0x80060CC4u;
            func_80062798(c, m);
            c.RA = 0x80060CCCu;
            func_80062A98(c, m);
            _label35:;
            // func_800A42B4 is called with S5 last; then RA, FP and S7 to S0 are reloaded from
            // SP+232..SP+268 and the 272-byte frame whose slots this method used is released, so
            // no SP-relative slot of that frame may be read after this.
            c.A0 = c.S5;
            c.RA = 0x80060CD4u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32((c.SP) + 268u);
            c.FP = mem.ReadU32((c.SP) + 264u);
            c.S7 = mem.ReadU32((c.SP) + 260u);
            c.S6 = mem.ReadU32((c.SP) + 256u);
            c.S5 = mem.ReadU32((c.SP) + 252u);
            c.S4 = mem.ReadU32((c.SP) + 248u);
            c.S3 = mem.ReadU32((c.SP) + 244u);
            c.S2 = mem.ReadU32((c.SP) + 240u);
            c.S1 = mem.ReadU32((c.SP) + 236u);
            c.S0 = mem.ReadU32((c.SP) + 232u);
            c.SP = (c.SP) + 272u;
        }
    }
}
