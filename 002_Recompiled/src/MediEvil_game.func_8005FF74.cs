/*
 * Finishes a list of 24-byte records that the caller's stack frame is building, then lays the
 * records out and packs them into one newly allocated block. The first part updates running maxima
 * and counters in frame slots, closes the current record, and ORs pending flags from slot 0x78
 * into the nearest earlier record whose bit 0 is clear; if S4 is nonzero it then passes control to
 * func_8005F7B4 and returns. Otherwise it writes a terminator record, derives sizes, a row width
 * and a line count, and allocates a block through func_800A403C. The block's address is kept at
 * GP+0x610, and the block is carved into regions whose sizes are the same terms summed for the
 * allocation. It then places records in rows, fills pointer and entry regions through
 * func_800A6758, func_800A78C0 and func_800A4CBC, copies the records into the block, calls the
 * finishing routines, and restores S0–S7, FP and RA while releasing the caller's 0x110-byte frame.
 */
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005FF74(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation, so
            // every caller must pass PSMemory.
            var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Scratch for 64-bit multiply results, which are split into the LO and HI registers
            // the way the CPU model keeps them.
            long product;
            ulong unsignedProduct;
            // Slots such as 0x48 (write cursor), 0x4C (current record), 0x54 (record base) and
            // 0x60 are read here without being written first; they live in the caller's frame,
            // which this method also releases at the end.
            c.T2 = 0x00000001u;
            memory.WriteU32(c.SP + 0x00000070u, c.T2);
            c.T2 = memory.ReadU32(c.SP + 0x00000070u);
            c.T3 = 0x00000001u;
            // Slot 0x70 is set to 1 and read back; only a reloaded value other than 1 skips
            // straight to the record-closing block at L_80060074, with T2 = 1.
            if (c.T2 != c.T3)
            {
                c.T2 = 0x00000001u;
                goto L_80060074;
            }
            c.T2 = 0x00000001u;
            // Slot 0x74 picks the cursor step: when it equals 1, the byte 0x40 is stored at the
            // cursor address; otherwise the cursor word in slot 0x48 moves back by 2.
            c.T2 = memory.ReadU32(c.SP + 0x00000074u);
            if (c.T2 != c.T3) goto L_8005FFA8;
            c.V0 = 0x00000040u;
            c.V1 = memory.ReadU32(c.SP + 0x00000048u);
            memory.WriteU8(c.V1 + 0x00000000, (byte)c.V0);
            goto L_8005FFBC;
        L_8005FFA8:
            c.V0 = 0x00000040u;
            c.V0 = memory.ReadU32(c.SP + 0x00000048u);
            c.V0 = c.V0 - 0x00000002u;
            memory.WriteU32(c.SP + 0x00000048u, c.V0);
        L_8005FFBC:
            c.V1 = (uint)((int)c.S6 << 16);
            c.T2 = memory.ReadU16(c.SP + 0x00000088u);
            c.T3 = memory.ReadU32(c.SP + 0x00000048u);
            c.V0 = (uint)((int)c.T2 << 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) goto L_8005FFE4;
            memory.WriteU32(c.SP + 0x00000064u, c.T3);
            goto L_8005FFEC;
        L_8005FFE4:
            memory.WriteU32(c.SP + 0x00000064u, c.T3);
            memory.WriteU16(c.SP + 0x00000088u, (ushort)(c.S6 & 0xFFFF));
        L_8005FFEC:
            c.T3 = memory.ReadU16(c.SP + 0x00000098u);
            c.V1 = (uint)((int)c.S3 << 16);
            c.V0 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) goto L_80060000;
            memory.WriteU16(c.SP + 0x00000098u, (ushort)(c.S3 & 0xFFFF));
        L_80060000:
            c.T2 = memory.ReadU16(c.SP + 0x00000080u);
            c.T3 = memory.ReadU16(c.SP + 0x00000098u);
            c.T2 = (uint)((int)c.T2 + (int)c.T3);
            memory.WriteU16(c.SP + 0x00000080u, (ushort)(c.T2 & 0xFFFF));
            c.T2 = memory.ReadU16(c.SP + 0x00000090u);
            // FP is incremented first and slot 0x90 then becomes the maximum of itself and FP; for
            // example, slot 0x90 = 3 and FP 3 → 4 gives 3 < 4, so 4 is stored.
            c.FP = (uint)((int)c.FP + 1);
            c.V0 = (uint)((int)c.T2 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 != 0) goto L_80060030;
            // S6 and S3 restart at 0 for the next line, slot 0xA0 is cleared, slot 0x50 is set to
            // 1 and slot 0x70 to 0, and control goes to the pending-flag step.
            c.S6 = 0x00000000u;
            goto L_80060038;
        L_80060030:
            c.S6 = 0x00000000u;
            memory.WriteU16(c.SP + 0x00000090u, (ushort)(c.FP & 0xFFFF));
        L_80060038:
            c.S3 = c.S6 & 0xFFFFFFFFu;
            c.T3 = 0x00000001u;
            memory.WriteU16(c.SP + 0x000000A0u, 0);
            memory.WriteU32(c.SP + 0x00000050u, c.T3);
            memory.WriteU32(c.SP + 0x00000070u, 0x00000000u);
            goto L_800601A4;
        L_80060054:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.T2 = memory.ReadU32(c.SP + 0x00000078u);
            c.V0 = c.A0 | c.T2;
            memory.WriteU16(c.V1 + 0x00000002u, (ushort)c.V0);
            goto L_800601D0;
        L_80060074:
            c.T3 = memory.ReadU32(c.SP + 0x0000006Cu);
            if (c.T3 != c.T2) goto L_800601A4;
            c.T3 = memory.ReadU16(c.SP + 0x000000A8u);
            c.V0 = memory.ReadU32(c.SP + 0x0000004Cu);
            c.V1 = memory.ReadU32(c.SP + 0x00000048u);
            memory.WriteU32(c.SP + 0x00000068u, 0x00000000u);
            memory.WriteU32(c.SP + 0x0000006Cu, 0x00000000u);
            // Slot 0xA8 counts closed records, slots 0x68 and 0x6C reset, and slot 0x50 moves to
            // 2.
            c.T3 = (uint)((int)c.T3 + (int)c.T2);
            c.T2 = 0x00000002u;
            memory.WriteU16(c.SP + 0x000000A8u, (ushort)(c.T3 & 0xFFFF));
            memory.WriteU32(c.SP + 0x00000050u, c.T2);
            // Record layout written here: halfword +0 = FP, halfwords +2, +4 and +6 = 0, word +8 =
            // the write cursor from slot 0x48.
            memory.WriteU16(c.V0 + 0x00000000u, (ushort)(c.FP & 0xFFFF));
            memory.WriteU16(c.V0 + 0x00000002u, 0x0000);
            memory.WriteU16(c.V0 + 0x00000004u, 0x0000);
            memory.WriteU16(c.V0 + 0x00000006u, 0x0000);
            memory.WriteU32(c.V0 + 0x00000008u, c.V1);
            c.T3 = memory.ReadU16(c.SP + 0x000000A0u);
            // Shifting left 16 and then arithmetically right 14 sign-extends slot 0xA0 and
            // multiplies it by 4, selecting a word at +0xC in the record; slot 0xA0 = 0 clears
            // record+0xC.
            c.V1 = (uint)((int)c.T3 << 16);
            c.V1 = (uint)((int)c.V1 >> 14);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            // Slot 0x4C advances one 24-byte record, and the new record's flag halfword is
            // cleared, so a later backward scan sees bit 0 clear there.
            c.V0 = (uint)((int)c.V0 + 24);
            memory.WriteU32(c.V1 + 0x0000000Cu, 0x00000000u);
            memory.WriteU32(c.SP + 0x0000004Cu, c.V0);
            memory.WriteU16(c.V0 + 0x00000002u, 0x0000);
        L_800601A4:
            c.T2 = memory.ReadU32(c.SP + 0x00000078u);
            if (c.T2 == 0x00000000u) goto L_80060280;
            c.V1 = memory.ReadU32(c.SP + 0x0000004Cu);
            c.T3 = memory.ReadU32(c.SP + 0x00000054u);
            c.V1 = (uint)((int)c.V1 - 24);
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 != 0) goto L_800601D0;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Records with bit 0 set are stepped over 24 bytes at a time; the first one with
                // bit 0 clear receives the flags. If the base is passed first, the flags are
                // dropped when slot 0x78 is cleared.
                c.A0 = memory.ReadU16(c.V1 + 0x00000002u);
                c.V0 = (uint)(c.A0 & 1);
                if (c.V0 == 0) goto L_80060054;
                c.T2 = memory.ReadU32(c.SP + 0x00000054u);
                c.V1 = (uint)((int)c.V1 - 24);
                c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
            }
            while (c.V0 == 0);
        L_800601D0:
            memory.WriteU32(c.SP + 0x00000078u, 0x00000000u);
        L_80060280:
            if (c.S4 != 0x00000000u)
            {
                func_8005F7B4(c, m);
                return;
            }
            c.A0 = memory.ReadU32(c.SP + 0x0000004Cu);
            c.T3 = memory.ReadU32(c.SP + 0x00000054u);
            // Multiplies the byte distance by 5, 17, 257 and 65537, which is 0x55555555; because 3
            // × 0x55555555 wraps to −1, a distance of 24k gives −8k. Negating, shifting right 3
            // and adding 1 gives k + 1, so 72 bytes (3 records) stores 4, which includes the
            // terminator written next.
            c.V1 = (uint)((int)c.A0 - (int)c.T3);
            c.V0 = (uint)((int)c.V1 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = (uint)((int)c.V0 << 4);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = (uint)((int)c.V0 << 8);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V1 = (uint)((int)c.V0 << 16);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.V0 = (uint)((int)0 - (int)c.V0);
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = (uint)((int)c.V0 + 1);
            memory.WriteU16(c.SP + 0x000000B8u, (ushort)(c.V0 & 0xFFFF));
            // The terminator record at the current slot has halfword +0 = 0xFFFF and flags 0, so
            // later passes that test bit 0 skip it.
            c.V0 = 0xFFFFFFFFu;
            memory.WriteU16(c.A0 + 0x00000000u, (ushort)(c.V0 & 0xFFFF));
            memory.WriteU16(c.A0 + 0x00000002u, 0x0000);
            // When slot 0x98 is below slot 0xD0 (signed), slot 0x98 takes 0xD0's value and slot
            // 0x88 becomes 13 times it, built as ((2x + x) << 2) + x; for example, 10 gives 130.
            c.T2 = memory.ReadU16(c.SP + 0x00000098u);
            c.T3 = memory.ReadU16(c.SP + 0x000000D0u);
            c.V0 = (uint)((int)c.T2 << 16);
            c.V1 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) goto L_80060338;
            c.A0 = (uint)((int)c.V1 >> 16);
            goto L_8006033C;
        L_80060338:
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3 & 0xFFFFFFFFu;
            memory.WriteU16(c.SP + 0x00000098u, (ushort)(c.T2 & 0xFFFF));
            c.V0 = (uint)((int)c.A0 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.A0);
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.A0);
            memory.WriteU16(c.SP + 0x00000088u, (ushort)(c.V0 & 0xFFFF));
        L_8006033C:
            c.T3 = memory.ReadU32(c.SP + 0x00000060u);
            c.V0 = memory.ReadU32(c.T3 + 0x00000004u);
            if ((int)c.V0 <= 0)
            {
                c.A1 = 0x00000000u;
            }
            else
            {
                c.A1 = 0x00000000u;
                c.V0 = memory.ReadU32(c.SP + 0x0000005Cu);
                c.T3 = memory.ReadU32(c.SP + 0x00000058u);
                c.T2 = c.V0;
                c.T2 = (uint)((int)c.T2 - 12);
                // When slot 0x5C already equals slot 0x58, no entry is visited, and slot 0x5C
                // still ends 12 below slot 0x58, as it does after the loop.
                if (c.V0 == c.T3)
                {
                    memory.WriteU32(c.SP + 0x0000005Cu, c.T2);
                }
                else
                {
                    memory.WriteU32(c.SP + 0x0000005Cu, c.T2);
                    c.A0 = c.T2 & 0xFFFFFFFFu;
                    // The walk goes backward from the last entry, and A1 keeps the largest signed
                    // halfword at entry+8. The loop stops after processing the entry at slot 0x58,
                    // leaving slot 0x5C at 12 below it.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = (uint)((int)c.A1 << 16);
                        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 0x00000008u);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = memory.ReadU16(c.A0 + 0x00000008u);
                        if (c.V0 != 0)
                        {
                            c.A1 = c.V1 & 0xFFFFFFFFu;
                        }
                        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 0x00000008u);
                        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 0x0000000Au);
                        c.T2 = memory.ReadU32(c.SP + 0x00000054u);
                        // Halfword +8 is an item count and halfword +0xA is a start index into
                        // 24-byte records from slot 0x54; count 3 and start 5 visit records 7, 6
                        // and 5. A count of 0 gives S3 = −1 and skips the item loop.
                        c.S3 = (uint)((int)c.V0 - 1);
                        c.V0 = (uint)((int)c.V1 << 1);
                        c.V0 = (uint)((int)c.V0 + (int)c.V1);
                        c.V0 = (uint)((int)c.V0 << 3);
                        c.V1 = (uint)((int)c.T2 + (int)c.V0);
                        if ((int)c.S3 < 0)
                        {
                            memory.WriteU32(c.SP + 0x0000004Cu, c.V1);
                        }
                        else
                        {
                            memory.WriteU32(c.SP + 0x0000004Cu, c.V1);
                            c.V0 = (uint)((int)c.S3 << 1);
                            c.V0 = (uint)((int)c.V0 + (int)c.S3);
                            c.V0 = (uint)((int)c.V0 << 3);
                            c.V1 = (uint)((int)c.V0 + (int)c.V1);
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                // Each item's descriptor pointer at record+0x10 supplies byte +2,
                                // and word +8 of the slot-0x60 structure is raised to the largest
                                // such byte, compared as signed.
                                c.V0 = memory.ReadU32(c.V1 + 0x00000010u);
                                c.T3 = memory.ReadU32(c.SP + 0x00000060u);
                                c.S1 = memory.ReadU8(c.V0 + 0x00000002u);
                                c.V0 = memory.ReadU32(c.T3 + 0x00000008u);
                                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    memory.WriteU32(c.T3 + 0x00000008u, c.S1);
                                }
                                c.S3 = (uint)((int)c.S3 - 1);
                                if ((int)c.S3 < 0) break;
                                c.V1 = (uint)((int)c.V1 - 24);
                            }
                            c.V1 = (uint)((int)c.V1 - 24);
                        }
                        c.V0 = c.A0 & 0xFFFFFFFFu;
                        c.A0 = (uint)((int)c.A0 - 12);
                        c.T2 = memory.ReadU32(c.SP + 0x0000005Cu);
                        c.T3 = memory.ReadU32(c.SP + 0x00000058u);
                        c.T2 = (uint)((int)c.T2 - 12);
                        if (c.V0 == c.T3) break;
                        memory.WriteU32(c.SP + 0x0000005Cu, c.T2);
                    }
                    memory.WriteU32(c.SP + 0x0000005Cu, c.T2);
                }
                c.T2 = memory.ReadU32(c.SP + 0x00000060u);
                // S1 is the largest item count times the largest size byte; for example, 5 items
                // of size 12 give 60.
                c.V0 = (uint)((int)c.A1 << 16);
                c.A0 = memory.ReadU32(c.T2 + 0x00000008u);
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = memory.ReadU16(c.SP + 0x00000088u);
                c.V0 = (uint)((int)c.T2 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S1 = c.LO & 0xFFFFFFFFu;
                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                // Nothing changes when slot 0x88 already reaches S1. Otherwise slot 0x88 becomes
                // S1, and when slot 0xC0 is also below S1 it is rounded as shown next.
                if (c.V0 == 0)
                {
                    c.V1 = (uint)((int)c.S1 << 16);
                }
                else
                {
                    c.V1 = (uint)((int)c.S1 << 16);
                    c.T3 = memory.ReadU16(c.SP + 0x000000C0u);
                    c.V0 = (uint)((int)c.T3 << 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        memory.WriteU16(c.SP + 0x00000088u, (ushort)(c.S1 & 0xFFFF));
                    }
                    else
                    {
                        memory.WriteU16(c.SP + 0x00000088u, (ushort)(c.S1 & 0xFFFF));
                        // Slot 0xC0 is rounded up to a multiple of the size with an odd quotient;
                        // size 10 and slot 0xC0 = 35 give (10 + 34) / 10 = 4, then 4 | 1 = 5, then
                        // 50. A size of 0 skips the division, and LO still holds the earlier
                        // product 0, so slot 0xC0 becomes 0.
                        c.T2 = memory.ReadU32(c.SP + 0x00000060u);
                        c.V0 = memory.ReadU16(c.T2 + 0x00000008u);
                        c.V1 = (uint)((int)c.T3 - 1);
                        c.V0 = (uint)((int)c.V0 + (int)c.V1);
                        c.V0 = (uint)((int)c.V0 << 16);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.A0 != 0x00000000u)
                        {
                            // int.MinValue divided by −1 is given quotient 0x80000000 and
                            // remainder 0 here, because the C# division would throw
                            // OverflowException.
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0x00000000u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.V0 = c.LO & 0xFFFFFFFFu;
                        c.S1 = c.V0 | 0x00000001u;
                        product = (long)(int)c.S1 * (long)(int)c.A0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T2 = c.LO & 0xFFFFFFFFu;
                        memory.WriteU16(c.SP + 0x000000C0u, (ushort)(c.T2 & 0xFFFF));
                    }
                }
                // Slot 0xC8 is set to S5 halfword +0x48 plus 15, but only when the row measurement
                // ran.
                c.V0 = memory.ReadU16(c.S5 + 0x00000048u);
                c.V0 = (uint)((int)c.V0 + 15);
                memory.WriteU16(c.SP + 0x000000C8u, (ushort)(c.V0 & 0xFFFF));
            }
            // Slot 0xC0 is capped at slot 0x88, compared as signed 16-bit values.
            c.T2 = memory.ReadU16(c.SP + 0x00000088u);
            c.A2 = memory.ReadU16(c.S5 + 0x00000048u);
            c.V0 = (uint)((int)c.T2 << 16);
            c.T2 = memory.ReadU16(c.SP + 0x00000090u);
            // A0 is slot 0x90 times S5 halfword +0x48, both read as unsigned halfwords, keeping
            // the low 32 bits.
            product = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T3 = memory.ReadU16(c.SP + 0x000000C0u);
            c.V1 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO & 0xFFFFFFFFu;
            if (c.V0 != 0)
            {
                c.T3 = memory.ReadU16(c.SP + 0x00000088u);
                memory.WriteU16(c.SP + 0x000000C0u, (ushort)(c.T3 & 0xFFFF));
            }
            // Slot 0xC8 is capped at that product taken as a signed 16-bit value, and A1 keeps the
            // sign-extended product for the scale step below.
            c.T2 = memory.ReadU16(c.SP + 0x000000C8u);
            c.V0 = (uint)((int)c.A0 << 16);
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = (uint)((int)c.T2 << 16);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = (uint)((int)c.A2 << 16);
            }
            else
            {
                c.V1 = (uint)((int)c.A2 << 16);
                memory.WriteU16(c.SP + 0x000000C8u, (ushort)(c.A0 & 0xFFFF));
            }
            // S6 becomes the rounded-up quotient of slot 0xC8 over S5 halfword +0x48; 40 and 16
            // give (40 + 15) / 16 = 3. A zero divisor skips the division, leaving LO as the
            // product from the multiply above.
            c.T3 = memory.ReadU16(c.SP + 0x000000C8u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 - 1);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            if (c.V1 != 0x00000000u)
            {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0x00000000u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO & 0xFFFFFFFFu;
            // Only when bit 0 of S5 halfword +0x44 is set is the halfword at S5+0x5A recomputed,
            // always from A1 shifted left 12.
            c.V1 = memory.ReadU16(c.S5 + 0x00000044u);
            c.V1 = c.V1 & 0x00000001u;
            if (c.V1 == 0)
            {
                c.S6 = c.V0;
            }
            else
            {
                c.S6 = c.V0;
                c.A0 = (uint)(short)memory.ReadU16(c.S5 + 0x0000005Au);
                if (c.A0 == 0)
                {
                    // When S5+0x5A is 0, the divisor is ((75 × slot 0x80) >> 10) × 60, built with
                    // shifts; slot 0x80 = 100 gives 7 × 60 = 420, and A1 = 48 gives 196608 / 420 =
                    // 468.
                    c.V1 = (uint)((int)c.A1 << 12);
                    c.T2 = memory.ReadU16(c.SP + 0x00000080u);
                    c.A1 = (uint)((int)c.A1 << 12);
                    c.V0 = (uint)((int)c.T2 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.A0 = (uint)((int)c.V0 << 2);
                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                    c.V1 = (uint)((int)c.A0 << 4);
                    c.V1 = (uint)((int)c.V1 - (int)c.A0);
                    c.V1 = (uint)((int)c.V1 >> 10);
                    c.V0 = (uint)((int)c.V1 << 4);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    c.V0 = (uint)((int)c.V0 << 2);
                    if (c.V0 != 0x00000000u)
                    {
                        if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0x00000000u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.A1 / (int)c.V0);
                            c.HI = (uint)((int)c.A1 % (int)c.V0);
                        }
                    }
                    c.A1 = c.LO & 0xFFFFFFFFu;
                    memory.WriteU16(c.S5 + 0x0000005Au, (ushort)(c.A1 & 0xFFFF));
                }
                else
                {
                    // When S5+0x5A is nonzero, the divisor is (old × 15) >> 6; old = 468 gives
                    // 109, and A1 = 48 gives 196608 / 109 = 1803. Old values from 1 to 4 make the
                    // divisor 0, so LO keeps its last value.
                    c.V1 = (uint)((int)c.A1 << 12);
                    c.V0 = (uint)((int)c.A0 << 4);
                    c.V0 = (uint)((int)c.V0 - (int)c.A0);
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0x00000000u)
                    {
                        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0x00000000u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO & 0xFFFFFFFFu;
                    memory.WriteU16(c.S5 + 0x0000005Au, (ushort)(c.V1 & 0xFFFF));
                }
            }
            // Block size: S4 = 24 × slot 0xB8 (records with terminator), S3 = 56 × slot 0xB0, 4 ×
            // (S6 + 3), 4 × (slot 0xA8 + 1), plus 196 and 64. Values 4, 2, 3 and 2 give 196 + 96 +
            // 112 + 24 + 12 + 64 = 504.
            c.T2 = memory.ReadU16(c.SP + 0x000000B8u);
            c.T3 = memory.ReadU16(c.SP + 0x000000B0u);
            c.V1 = (uint)((int)c.T2 << 16);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = (uint)((int)c.V1 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.S4 = (uint)((int)c.V0 << 3);
            c.V0 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = (uint)((int)c.V0 << 1);
            c.V0 = (uint)((int)c.V0 << 4);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            c.S3 = (uint)((int)c.V0 << 2);
            c.V1 = (uint)((int)c.S3 + 196);
            c.V1 = (uint)((int)c.S4 + (int)c.V1);
            c.V0 = (uint)((int)c.S6 << 16);
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.S2 + 3);
            c.V0 = (uint)((int)c.V0 << 2);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.T2 = memory.ReadU16(c.SP + 0x000000A8u);
            c.T3 = memory.ReadU32(c.SP + 0x00000060u);
            c.V0 = (uint)((int)c.T2 << 16);
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.S0 + 1);
            c.V0 = (uint)((int)c.V0 << 2);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.A0 = memory.ReadU32(c.T3 + 0x00000004u);
            // With a positive row-entry count, the final 64 is replaced by 80 plus 12 bytes per
            // entry, which is room for the 16 and 12 × count bytes passed to func_800234C4 further
            // down.
            if ((int)c.A0 <= 0)
            {
                c.S1 = (uint)((int)c.V1 + 64);
            }
            else
            {
                c.S1 = (uint)((int)c.V1 + 64);
                c.V1 = (uint)((int)c.V1 + 80);
                c.V0 = (uint)((int)c.A0 << 1);
                c.V0 = (uint)((int)c.V0 + (int)c.A0);
                c.V0 = (uint)((int)c.V0 << 2);
                c.S1 = (uint)((int)c.V1 + (int)c.V0);
            }
            c.A0 = c.S1 & 0xFFFFFFFFu;
            c.A1 = 0x00000000u;
            c.RA = 0x800605B0u;
            // func_800A403C gets the size and 0, and its result is kept at GP+0x610; every later
            // step reloads the block address from there.
            func_800A403C(c, m);
            c.A0 = c.V0 & 0xFFFFFFFFu;
            c.A1 = c.S5 & 0xFFFFFFFFu;
            memory.WriteU32(c.GP + 0x00000610u, c.A0);
            c.A2 = 0x000000C4u;
            c.RA = 0x800605C4u;
            // func_800234C4 gets the block, S5 and 196, and the region pointers set next all start
            // 196 bytes into the block.
            func_800234C4(c, m);
            c.A1 = 0x00000000u;
            c.A2 = 0x00000002u;
            // Region pointers, each advanced by one term of the size: +0x20 = block + 196 (24 ×
            // records), +0x2C (56 × slot 0xB0), +0x24 (4 × S6 + 12), +0x28 (4 × slot 0xA8 + 4),
            // and +0x18 after that.
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = memory.ReadU32(c.GP + 0x00000610u);
            c.V0 = (uint)((int)c.V0 + 12);
            c.V1 = (uint)((int)c.T0 + 196);
            memory.WriteU32(c.T0 + 0x00000020u, c.V1);
            c.V1 = (uint)((int)c.V1 + (int)c.S4);
            memory.WriteU32(c.T0 + 0x0000002Cu, c.V1);
            c.V1 = (uint)((int)c.V1 + (int)c.S3);
            memory.WriteU32(c.T0 + 0x00000024u, c.V1);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = (uint)((int)c.V0 + 4);
            memory.WriteU32(c.T0 + 0x00000028u, c.V1);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            memory.WriteU32(c.T0 + 0x00000018u, c.V1);
            c.T2 = memory.ReadU16(c.SP + 0x000000C0u);
            c.A3 = c.A1 & 0xFFFFFFFFu;
            // Halfwords +0x54 and +0x56 take the capped row width from slot 0xC0 and the capped
            // height from slot 0xC8.
            memory.WriteU16(c.T0 + 0x00000054u, (ushort)(c.T2 & 0xFFFF));
            c.T3 = memory.ReadU16(c.SP + 0x000000C8u);
            c.A0 = (uint)((int)c.T0 + 80);
            memory.WriteU16(c.T0 + 0x00000056u, (ushort)(c.T3 & 0xFFFF));
            c.RA = 0x80060624u;
            // func_8009EFC4 receives block + 80, 0, 2 and 0, and its result is stored at
            // block+0x1C.
            func_8009EFC4(c, m);
            c.A1 = memory.ReadU32(c.GP + 0x00000610u);
            c.A0 = memory.ReadU16(c.A1 + 0x00000056u);
            memory.WriteU32(c.A1 + 0x0000001Cu, c.V0);
            // Halfword +0x56 grows by 4 plus S5 halfwords +0x68 and +0x6A, and by a further 40
            // when block word +8 equals the fixed address built in V0.
            c.A0 = (uint)((int)c.A0 + 4);
            memory.WriteU16(c.A1 + 0x00000056u, (ushort)(c.A0 & 0xFFFF));
            c.V0 = memory.ReadU16(c.S5 + 0x00000068u);
            c.V1 = memory.ReadU16(c.S5 + 0x0000006Au);
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V0 = 0x800E0000u;
            c.V1 = memory.ReadU32(c.A1 + 0x00000008u);
            c.V0 = c.V0 - 0x00005BE4u;
            if (c.V1 != c.V0)
            {
                memory.WriteU16(c.A1 + 0x00000056u, (ushort)(c.A0 & 0xFFFF));
            }
            else
            {
                memory.WriteU16(c.A1 + 0x00000056u, (ushort)(c.A0 & 0xFFFF));
                c.V0 = (uint)((int)c.A0 + 40);
                memory.WriteU16(c.A1 + 0x00000056u, (ushort)(c.V0 & 0xFFFF));
            }
            // Halfword +0x50 becomes 256 minus half of slot 0xC0, halved arithmetically by
            // shifting left 16 and right 17; a width of 100 gives 206.
            c.V0 = 0x00000100u;
            c.T2 = memory.ReadU16(c.SP + 0x000000C0u);
            c.A0 = memory.ReadU32(c.GP + 0x00000610u);
            c.V1 = (uint)((int)c.T2 << 16);
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            memory.WriteU16(c.A0 + 0x00000050u, (ushort)(c.V0 & 0xFFFF));
            // With slot 0xD8 nonzero, halfword +0x52 is 120 minus half of halfword +0x56 (signed);
            // otherwise it is 208 minus the unhalved unsigned halfword. A value of 80 gives 80 or
            // 128.
            c.T3 = memory.ReadU32(c.SP + 0x000000D8u);
            if (c.T3 != 0x00000000u)
            {
                c.V0 = 0x00000078u;
                c.V1 = memory.ReadU16(c.A0 + 0x00000056u);
                c.V1 = (uint)((int)c.V1 << 16);
                c.V1 = (uint)((int)c.V1 >> 17);
            }
            else
            {
                c.V0 = 0x00000078u;
                c.V1 = memory.ReadU16(c.A0 + 0x00000056u);
                c.V0 = 0x000000D0u;
            }
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            memory.WriteU16(c.A0 + 0x00000052u, (ushort)(c.V0 & 0xFFFF));
            // Row placement runs only for a positive entry count; word +0xC of the slot-0x60
            // structure gets slot 0xC0 divided by the maximum size, and a zero size leaves LO as
            // the last multiply or divide set it.
            c.T2 = memory.ReadU32(c.SP + 0x00000060u);
            c.V0 = memory.ReadU32(c.T2 + 0x00000004u);
            if ((int)c.V0 > 0)
            {
                c.T3 = memory.ReadU16(c.SP + 0x000000C0u);
                c.V0 = memory.ReadU32(c.T2 + 0x00000008u);
                c.V1 = (uint)((int)c.T3 << 16);
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0x00000000u)
                {
                    if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0x00000000u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO & 0xFFFFFFFFu;
                c.V1 = memory.ReadU32(c.T2 + 0x00000004u);
                c.S3 = 0x00000000u;
                if ((int)c.V1 <= 0)
                {
                    memory.WriteU32(c.T2 + 0x0000000Cu, c.V0);
                }
                else
                {
                    memory.WriteU32(c.T2 + 0x0000000Cu, c.V0);
                    // Slot 0x5C sits 12 below slot 0x58 after the measuring walk, so adding 8 and
                    // 12 points A3 at the count halfword of the first entry; A3 then steps 12 per
                    // entry, and S3 is the entry index.
                    c.T2 = memory.ReadU32(c.SP + 0x0000005Cu);
                    c.T1 = c.A0 & 0xFFFFFFFFu;
                    c.A3 = (uint)((int)c.T2 + 8);
                    c.A3 = (uint)((int)c.A3 + 12);
                    c.T3 = memory.ReadU32(c.SP + 0x00000060u);
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // The row margin is (slot 0xC0 − count × size) / 2, or 0 when the row is
                        // wider than slot 0xC0; width 100, 3 items and size 20 give 20, which is
                        // kept in slot 0x88.
                        c.V1 = (uint)(short)memory.ReadU16(c.A3 + 0x00000000u);
                        c.V0 = memory.ReadU32(c.T3 + 0x00000008u);
                        product = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T2 = c.LO & 0xFFFFFFFFu;
                        c.V0 = (uint)((int)c.T2 << 16);
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)c.T1 - (int)c.V1);
                            c.V0 = 0x00000000u;
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.T1 - (int)c.V1);
                            c.V0 = c.V0 >> 1;
                        }
                        memory.WriteU16(c.SP + 0x00000088u, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x00000000u);
                        c.V1 = (uint)(short)memory.ReadU16(c.A3 + 0x00000002u);
                        c.T3 = memory.ReadU32(c.SP + 0x00000054u);
                        // Items are placed from last to first: x = index × size + (size − byte +2)
                        // / 2 + margin, so index 2, size 20, byte 14 and margin 20 give 63. The
                        // value is written to +4 and +8 of every item, the last one included, and
                        // byte +0xB gets the entry index.
                        c.A1 = (uint)((int)c.V0 - 1);
                        c.V0 = (uint)((int)c.V1 << 1);
                        c.V0 = (uint)((int)c.V0 + (int)c.V1);
                        c.V0 = (uint)((int)c.V0 << 3);
                        c.V0 = (uint)((int)c.T3 + (int)c.V0);
                        if ((int)c.A1 < 0)
                        {
                            memory.WriteU32(c.SP + 0x0000004Cu, c.V0);
                        }
                        else
                        {
                            memory.WriteU32(c.SP + 0x0000004Cu, c.V0);
                            c.T2 = memory.ReadU16(c.SP + 0x00000088u);
                            c.V0 = (uint)((int)c.T2 << 16);
                            c.T0 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.A1 << 1);
                            c.V0 = (uint)((int)c.V0 + (int)c.A1);
                            c.A2 = (uint)((int)c.V0 << 3);
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.T3 = memory.ReadU32(c.SP + 0x00000060u);
                                c.A0 = memory.ReadU32(c.T3 + 0x00000008u);
                                product = (long)(int)c.A1 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = memory.ReadU32(c.SP + 0x0000004Cu);
                                c.V1 = (uint)((int)c.A2 + (int)c.V1);
                                c.V0 = memory.ReadU32(c.V1 + 0x00000010u);
                                c.A2 = (uint)((int)c.A2 - 24);
                                c.V0 = memory.ReadU8(c.V0 + 0x00000002u);
                                c.A1 = (uint)((int)c.A1 - 1);
                                memory.WriteU8(c.V1 + 0x0000000Bu, (byte)(c.S3 & 0xFF));
                                c.A0 = (uint)((int)c.A0 - (int)c.V0);
                                c.S1 = (uint)((int)c.A0 >> 1);
                                c.T2 = c.LO & 0xFFFFFFFFu;
                                c.V0 = (uint)((int)c.T2 + (int)c.S1);
                                c.S1 = (uint)((int)c.V0 + (int)c.T0);
                                memory.WriteU16(c.V1 + 0x00000004u, (ushort)(c.S1 & 0xFFFF));
                                if ((int)c.A1 < 0) break;
                                memory.WriteU16(c.V1 + 0x00000008u, (ushort)(c.S1 & 0xFFFF));
                            }
                            memory.WriteU16(c.V1 + 0x00000008u, (ushort)(c.S1 & 0xFFFF));
                        }
                        c.T3 = memory.ReadU32(c.SP + 0x00000060u);
                        c.V0 = memory.ReadU32(c.T3 + 0x00000004u);
                        c.S3 = (uint)((int)c.S3 + 1);
                        c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0) break;
                        c.A3 = (uint)((int)c.A3 + 12);
                    }
                    c.A3 = (uint)((int)c.A3 + 12);
                }
                // Words +0x30 and +0x34 point 64 and 80 bytes past region +0x18. The first
                // func_800234C4 call passes the slot-0x60 structure with 16, and the second passes
                // the entry list from slot 0x58 with 12 bytes per entry.
                c.A3 = memory.ReadU32(c.GP + 0x00000610u);
                c.A2 = 0x00000010u;
                c.V1 = memory.ReadU32(c.A3 + 0x00000018u);
                c.A1 = memory.ReadU32(c.SP + 0x00000060u);
                c.V0 = (uint)((int)c.V1 + 64);
                memory.WriteU32(c.A3 + 0x00000030u, c.V0);
                c.A0 = c.V0 & 0xFFFFFFFFu;
                c.V1 = (uint)((int)c.V1 + 80);
                memory.WriteU32(c.A3 + 0x00000034u, c.V1);
                c.RA = 0x80060824u;
                func_800234C4(c, m);
                c.A1 = memory.ReadU32(c.SP + 0x00000058u);
                c.T2 = memory.ReadU32(c.SP + 0x00000060u);
                c.V0 = memory.ReadU32(c.GP + 0x00000610u);
                c.V1 = memory.ReadU32(c.T2 + 0x00000004u);
                c.A0 = memory.ReadU32(c.V0 + 0x00000034u);
                c.A2 = (uint)((int)c.V1 << 1);
                c.A2 = (uint)((int)c.A2 + (int)c.V1);
                c.A2 = (uint)((int)c.A2 << 2);
                c.RA = 0x80060848u;
                func_800234C4(c, m);
            }
            // Halfword +0x86 keeps the line count S6, and halfword +0x88 keeps the closed-record
            // count from slot 0xA8.
            c.V1 = memory.ReadU32(c.GP + 0x00000610u);
            memory.WriteU16(c.V1 + 0x00000086u, (ushort)(c.S6 & 0xFFFF));
            c.T3 = memory.ReadU16(c.SP + 0x000000A8u);
            c.V0 = 0x800E0000u;
            memory.WriteU16(c.V1 + 0x00000088u, (ushort)(c.T3 & 0xFFFF));
            // Unless slot 0xDC equals the fixed address, each of its first three bytes b becomes
            // (255 − b) × 2, capped at 255, in block bytes +0x80 to +0x82; b = 200 gives 110, and
            // b = 100 gives 310, which is capped to 255.
            c.T2 = memory.ReadU32(c.SP + 0x000000DCu);
            c.V0 = c.V0 + 0x00005228u;
            if (c.T2 == c.V0)
            {
                c.A0 = c.V1 & 0xFFFFFFFFu;
            }
            else
            {
                c.A0 = c.V1 & 0xFFFFFFFFu;
                c.V0 = memory.ReadU8(c.T2 + 0x00000000u);
                c.V1 = ~c.V0;
                c.V0 = c.V1 & 0x000000FFu;
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0)
                {
                    // Below 256, the low byte of the inverted value shifted left once already
                    // equals (255 − b) × 2, so only the byte write narrows it.
                    c.V0 = (uint)((int)c.V1 << 1);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = 0x000000FFu;
                }
                memory.WriteU8(c.A0 + 0x00000080u, (byte)(c.V0 & 0xFF));
                c.T3 = memory.ReadU32(c.SP + 0x000000DCu);
                c.V0 = memory.ReadU8(c.T3 + 0x00000001u);
                c.A0 = memory.ReadU32(c.GP + 0x00000610u);
                c.V1 = ~c.V0;
                c.V0 = c.V1 & 0x000000FFu;
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)((int)c.V1 << 1);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = 0x000000FFu;
                }
                memory.WriteU8(c.A0 + 0x00000081u, (byte)(c.V0 & 0xFF));
                c.T2 = memory.ReadU32(c.SP + 0x000000DCu);
                c.V0 = memory.ReadU8(c.T2 + 0x00000002u);
                c.A0 = memory.ReadU32(c.GP + 0x00000610u);
                c.V1 = ~c.V0;
                c.V0 = c.V1 & 0x000000FFu;
                c.V0 = (uint)((int)c.V0 << 1);
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)((int)c.V1 << 1);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = 0x000000FFu;
                }
                memory.WriteU8(c.A0 + 0x00000082u, (byte)(c.V0 & 0xFF));
            }
            // Fixed header values: halfword +0x7C = 0x80, word +0xB4 = 6, word +0x60 from
            // GP+0x7D8, and word +0x64 taken from the word at 0x800F192C masked with 0x000C0000.
            c.V0 = (uint)((int)c.S6 << 16);
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = memory.ReadU32(c.GP + 0x00000610u);
            c.V1 = memory.ReadU32(c.GP + 0x000007D8u);
            c.V0 = 0x00000080u;
            memory.WriteU16(c.A0 + 0x0000007Cu, (ushort)(c.V0 & 0xFFFF));
            c.V0 = 0x00000006u;
            memory.WriteU32(c.A0 + 0x000000B4u, c.V0);
            c.V0 = 0x800F0000u;
            memory.WriteU32(c.A0 + 0x00000060u, c.V1);
            c.V1 = 0x000C0000u;
            c.V0 = memory.ReadU32(c.V0 + 0x0000192Cu);
            c.S0 = memory.ReadU32(c.A0 + 0x00000024u);
            c.V0 = c.V0 & c.V1;
            // S3 counts down from S6, so S6 + 1 calls are made, and none when S6 is negative as a
            // 16-bit value; S0 walks the pointer region starting at block+0x24, 4 bytes per
            // result.
            if ((int)c.S3 < 0)
            {
                memory.WriteU32(c.A0 + 0x00000064u, c.V0);
            }
            else
            {
                memory.WriteU32(c.A0 + 0x00000064u, c.V0);
                c.A0 = 0x00000000u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000u;
                    c.V1 = memory.ReadU32(c.GP + 0x00000610u);
                    c.T3 = memory.ReadU16(c.SP + 0x00000098u);
                    c.A1 = c.A1 - 0x00001B10u;
                    // Stack slots 0x10 to 0x1C carry the extra arguments 0, 0, block halfword
                    // +0x54 (signed) and S5 halfword +0x48 (signed); A2 is block word +0x1C, and
                    // A3 is slot 0x98 sign-extended.
                    memory.WriteU32(c.SP + 0x00000010u, 0x00000000u);
                    memory.WriteU32(c.SP + 0x00000014u, 0x00000000u);
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 0x00000054u);
                    c.S3 = (uint)((int)c.S3 - 1);
                    memory.WriteU32(c.SP + 0x00000018u, c.V0);
                    c.V0 = (uint)(short)memory.ReadU16(c.S5 + 0x00000048u);
                    c.A3 = (uint)((int)c.T3 << 16);
                    memory.WriteU32(c.SP + 0x0000001Cu, c.V0);
                    c.A2 = memory.ReadU32(c.V1 + 0x0000001Cu);
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.RA = 0x80060978u;
                    func_800A6758(c, m);
                    c.A1 = 0x00000000u;
                    // Each result is stored in the pointer region, its halfword +0x16 is cleared,
                    // and func_800A78C0 is called on it with (0, 1) and then (1, 1).
                    memory.WriteU32(c.S0 + 0x00000000u, c.V0);
                    memory.WriteU16(c.V0 + 0x00000016u, 0x0000);
                    c.A0 = memory.ReadU32(c.S0 + 0x00000000u);
                    c.A2 = 0x00000001u;
                    c.RA = 0x80060990u;
                    func_800A78C0(c, m);
                    c.A1 = 0x00000001u;
                    c.A2 = c.A1 & 0xFFFFFFFFu;
                    c.A0 = memory.ReadU32(c.S0 + 0x00000000u);
                    c.S0 = (uint)((int)c.S0 + 4);
                    c.RA = 0x800609A4u;
                    func_800A78C0(c, m);
                    if ((int)c.S3 < 0) break;
                    c.A0 = 0x00000000u;
                }
                c.A0 = 0x00000000u;
            }
            // Halfword +0x78 starts at S6 + 1, matching the calls just made. Two more passes read
            // frame halfwords 0x22 and then 0x20, each paired with S5 halfword +0x6A and then
            // +0x68 through S2.
            c.S3 = 0x00000001u;
            c.S2 = (uint)((int)c.S5 + 2);
            c.S1 = (uint)((int)c.SP + 0x00000022);
            c.V1 = memory.ReadU32(c.GP + 0x00000610u);
            c.V0 = (uint)((int)c.S6 + (int)c.S3);
            memory.WriteU16(c.V1 + 0x00000078u, (ushort)(c.V0 & 0xFFFF));
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)(short)memory.ReadU16(c.S1 + 0x00000000u);
                // A zero halfword adds nothing. Otherwise bit 15 picks one of two fixed addresses,
                // the low 15 bits go in A3, and the height argument is S5+0x48 times the paired
                // halfword, truncated to signed 16 bits.
                if (c.V0 == 0)
                {
                    c.V0 = c.V0 & 0x00008000u;
                }
                else
                {
                    c.V0 = c.V0 & 0x00008000u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 0x00001B10u;
                    }
                    else
                    {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 0x00001B04u;
                    }
                    c.A3 = memory.ReadU16(c.S1 + 0x00000000u);
                    c.V0 = memory.ReadU32(c.GP + 0x00000610u);
                    memory.WriteU32(c.SP + 0x00000010u, 0x00000000u);
                    memory.WriteU32(c.SP + 0x00000014u, 0x00000000u);
                    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x00000054u);
                    memory.WriteU32(c.SP + 0x00000018u, c.V0);
                    c.V1 = memory.ReadU16(c.S5 + 0x00000048u);
                    c.V0 = memory.ReadU16(c.S2 + 0x00000068u);
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = 0x00000000u;
                    c.A2 = memory.ReadU32(c.GP + 0x000005E0u);
                    c.A3 = c.A3 & 0x00007FFFu;
                    c.T2 = c.LO & 0xFFFFFFFFu;
                    c.V0 = (uint)((int)c.T2 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    memory.WriteU32(c.SP + 0x0000001Cu, c.V0);
                    c.RA = 0x80060A38u;
                    func_800A6758(c, m);
                    c.A0 = c.V0 & 0xFFFFFFFFu;
                    c.A1 = 0x00000000u;
                    c.A2 = 0x00000001u;
                    // Results continue in the same pointer region after the first loop's, and
                    // +0x78 is bumped for each. That makes at most S6 + 3 pointers, which is the 4
                    // × S6 + 12 bytes reserved at +0x24.
                    memory.WriteU32(c.S0 + 0x00000000u, c.A0);
                    c.RA = 0x80060A4Cu;
                    func_800A78C0(c, m);
                    c.A1 = 0x00000001u;
                    c.A0 = memory.ReadU32(c.S0 + 0x00000000u);
                    c.A2 = c.A1 & 0xFFFFFFFFu;
                    c.RA = 0x80060A5Cu;
                    func_800A78C0(c, m);
                    c.V1 = memory.ReadU32(c.GP + 0x00000610u);
                    c.V0 = memory.ReadU16(c.V1 + 0x00000078u);
                    c.S0 = (uint)((int)c.S0 + 4);
                    c.V0 = (uint)((int)c.V0 + 1);
                    memory.WriteU16(c.V1 + 0x00000078u, (ushort)(c.V0 & 0xFFFF));
                }
                c.S2 = (uint)((int)c.S2 - 2);
                c.S3 = (uint)((int)c.S3 - 1);
                if ((int)c.S3 < 0) break;
                c.S1 = (uint)((int)c.S1 - 2);
            }
            c.S1 = (uint)((int)c.S1 - 2);
            // S3 takes the record count that includes the terminator, slot 0x4C is rewound to the
            // base in slot 0x54, and S4 starts at the 56-bytes-per-record region at block+0x2C.
            c.T3 = memory.ReadU16(c.SP + 0x000000B8u);
            c.V1 = memory.ReadU32(c.GP + 0x00000610u);
            c.T2 = memory.ReadU32(c.SP + 0x00000054u);
            c.V0 = (uint)((int)c.T3 << 16);
            c.S3 = (uint)((int)c.V0 >> 16);
            memory.WriteU32(c.SP + 0x0000004Cu, c.T2);
            c.S4 = memory.ReadU32(c.V1 + 0x0000002Cu);
            if ((int)c.S3 <= 0)
            {
                c.S6 = 0x00000000u;
            }
            else
            {
                c.S6 = 0x00000000u;
                // Slot 0xE4 holds half of slot 0xC0 for centring; FP = 1 and S7 = 0xE1000200 are
                // the constants written into every entry below.
                c.T3 = memory.ReadU16(c.SP + 0x000000C0u);
                c.V0 = (uint)((int)c.T3 << 16);
                c.V0 = (uint)((int)c.V0 >> 17);
                memory.WriteU32(c.SP + 0x000000E4u, c.V0);
                c.FP = 0x00000001u;
                c.S7 = 0xE1000000u;
                c.S7 = c.S7 | 0x00000200u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S1 = memory.ReadU32(c.SP + 0x0000004Cu);
                    c.V0 = memory.ReadU16(c.S1 + 0x00000002u);
                    c.V0 = c.V0 & 1;
                    // Only records with bit 0 set produce output: word +0xC points at the record's
                    // entries, and y at +6 is S5 halfword +0x4A minus half of descriptor byte +3.
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU32(c.S1 + 0x00000010u);
                        c.V1 = memory.ReadU16(c.S5 + 0x0000004Au);
                        c.A0 = memory.ReadU16(c.S1 + 0x00000002u);
                        c.V0 = memory.ReadU8(c.V0 + 0x00000003u);
                        memory.WriteU32(c.S1 + 0x0000000Cu, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = (uint)((int)c.V1 - (int)c.V0);
                        // Flag bit 1 centres x on half the row width, bit 2 aligns the
                        // descriptor's size to the row width from slot 0xC0, and with neither bit
                        // the existing x at +4 is only nudged.
                        c.V0 = c.A0 & 2;
                        if (c.V0 == 0)
                        {
                            memory.WriteU16(c.S1 + 0x00000006u, (ushort)(c.V1 & 0xFFFF));
                        }
                        else
                        {
                            memory.WriteU16(c.S1 + 0x00000006u, (ushort)(c.V1 & 0xFFFF));
                            c.V0 = memory.ReadU32(c.S1 + 0x00000010u);
                            c.V0 = memory.ReadU8(c.V0 + 0x00000002u);
                            c.T2 = memory.ReadU32(c.SP + 0x000000E4u);
                            c.V0 = c.V0 >> 1;
                            c.V0 = (uint)((int)c.T2 - (int)c.V0);
                            goto ApplyOffset;
                        }
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0) goto WrapOffset;
                        c.V0 = memory.ReadU32(c.S1 + 0x00000010u);
                        c.T3 = memory.ReadU16(c.SP + 0x000000C0u);
                        c.V0 = memory.ReadU8(c.V0 + 0x00000002u);
                        c.V0 = (uint)((int)c.T3 - (int)c.V0);
                    ApplyOffset:
                        c.V0 = (uint)((int)c.S6 + (int)c.V0);
                        memory.WriteU16(c.S1 + 0x00000004u, (ushort)(c.V0 & 0xFFFF));
                        goto OffsetDone;
                    WrapOffset:
                        c.V0 = memory.ReadU32(c.S1 + 0x00000010u);
                        c.V1 = memory.ReadU8(c.V0 + 0x00000002u);
                        // The high word of the product with 0xCCCCCCCD, shifted right 3, is byte /
                        // 10, and subtracting 10 times it leaves byte % 10. For 47 that is 4 and
                        // 7, so x grows by 7 >> 1 = 3.
                        c.V0 = 0xCCCC0000u;
                        c.V0 = c.V0 | 0x0000CCCDu;
                        unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)unsignedProduct;
                        c.HI = (uint)(unsignedProduct >> 32);
                        c.T2 = c.HI & 0xFFFFFFFFu;
                        c.A0 = c.T2 >> 3;
                        c.V0 = (uint)((int)c.A0 << 2);
                        c.V0 = (uint)((int)c.V0 + (int)c.A0);
                        c.V0 = (uint)((int)c.V0 << 1);
                        c.V1 = (uint)((int)c.V1 - (int)c.V0);
                        c.V1 = c.V1 & 0x000000FFu;
                        c.V0 = memory.ReadU16(c.S1 + 0x00000004u);
                        c.V1 = c.V1 >> 1;
                        c.V1 = (uint)((int)c.V1 + (int)c.V0);
                        c.V1 = (uint)((int)c.S6 + (int)c.V1);
                        memory.WriteU16(c.S1 + 0x00000004u, (ushort)(c.V1 & 0xFFFF));
                    OffsetDone:
                        c.S2 = 0x00000000u;
                        c.S0 = (uint)((int)c.S4 + 16);
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A0 = c.S4 & 0xFFFFFFFFu;
                            c.A1 = (uint)((int)c.S4 + 8);
                            c.V0 = 0x00000004u;
                            memory.WriteU8(c.S0 - 0x00000005u, (byte)(c.V0 & 0xFF));
                            c.V0 = 0x00000064u;
                            memory.WriteU8(c.S0 - 0x0000000Du, (byte)(c.FP & 0xFF));
                            memory.WriteU32(c.S0 - 0x0000000Cu, c.S7);
                            memory.WriteU8(c.S0 - 0x00000001u, (byte)(c.V0 & 0xFF));
                            c.RA = 0x80060BC8u;
                            // func_800A4CBC receives the entry and entry + 8 before bit 1 is ORed
                            // into byte +0xF and the record's x is copied to halfword +0x10.
                            func_800A4CBC(c, m);
                            c.V0 = memory.ReadU8(c.S0 - 0x00000001u);
                            c.S4 = (uint)((int)c.S4 + 28);
                            c.V0 = c.V0 | 0x00000002u;
                            memory.WriteU8(c.S0 - 0x00000001u, (byte)(c.V0 & 0xFF));
                            c.V0 = (uint)((int)c.S2 + 1);
                            c.S2 = c.V0 & 0xFFFFFFFFu;
                            c.V0 = (uint)((int)c.V0 << 16);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = memory.ReadU16(c.S1 + 0x00000004u);
                            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                            memory.WriteU16(c.S0 + 0x00000000u, (ushort)(c.V1 & 0xFFFF));
                            if (c.V0 == 0) break;
                            c.S0 = (uint)((int)c.S0 + 28);
                        }
                        c.S0 = (uint)((int)c.S0 + 28);
                        c.A1 = memory.ReadU32(c.S1 + 0x00000010u);
                        c.A0 = c.S1 & 0xFFFFFFFFu;
                        c.RA = 0x80060C08u;
                        // func_80062178 gets the record and its descriptor pointer after both
                        // entries are built.
                        func_80062178(c, m);
                    }
                    // Slot 0x4C advances 24 bytes per record processed, and the final value is
                    // stored even when the loop ends.
                    c.V0 = memory.ReadU32(c.SP + 0x0000004Cu);
                    c.S3 = (uint)((int)c.S3 - 1);
                    c.V0 = (uint)((int)c.V0 + 24);
                    if ((int)c.S3 <= 0) break;
                    memory.WriteU32(c.SP + 0x0000004Cu, c.V0);
                }
                memory.WriteU32(c.SP + 0x0000004Cu, c.V0);
            }
            // The first region, at block+0x20, receives 24 bytes per record starting at the base
            // in slot 0x54, the terminator included, through func_800234C4.
            c.V0 = memory.ReadU32(c.GP + 0x00000610u);
            c.A1 = memory.ReadU32(c.SP + 0x00000054u);
            c.T3 = memory.ReadU16(c.SP + 0x000000B8u);
            c.A0 = memory.ReadU32(c.V0 + 0x00000020u);
            c.V0 = (uint)((int)c.T3 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = (uint)((int)c.V0 << 1);
            c.A2 = (uint)((int)c.A2 + (int)c.V0);
            c.A2 = (uint)((int)c.A2 << 3);
            c.RA = 0x80060C44u;
            func_800234C4(c, m);
            c.RA = 0x80060C4Cu;
            func_80062040(c, m);
            // Frame area SP+0x28 is passed to func_80060DB8 with block + 80 and then reused as the
            // first argument of func_80025BD8.
            c.S0 = (uint)((int)c.SP + 0x00000028);
            c.A0 = memory.ReadU32(c.GP + 0x00000610u);
            c.A1 = c.S0 & 0xFFFFFFFFu;
            c.A0 = (uint)((int)c.A0 + 80);
            c.RA = 0x80060C60u;
            func_80060DB8(c, m);
            c.A0 = c.S0 & 0xFFFFFFFFu;
            c.A1 = 0x00000004u;
            // Block word +0x80, whose low three bytes are the values computed above, is stored at
            // a fixed address; func_80025BD8 gets SP+0x28, 4 and that address minus 8.
            c.V1 = 0x800E0000u;
            c.V0 = memory.ReadU32(c.GP + 0x00000610u);
            c.A2 = c.V1 - 0x00005BC0u;
            c.V0 = memory.ReadU32(c.V0 + 0x00000080u);
            c.A2 = c.A2 - 0x00000008u;
            memory.WriteU32(c.V1 - 0x00005BC0u, c.V0);
            c.RA = 0x80060C84u;
            func_80025BD8(c, m);
            c.A0 = memory.ReadU32(c.GP + 0x00000610u);
            // The result is kept at +0x3C, and halfword +0x58 becomes its halfword +0x1A minus
            // block halfword +0x52.
            memory.WriteU32(c.A0 + 0x0000003Cu, c.V0);
            c.V0 = memory.ReadU16(c.V0 + 0x0000001Au);
            c.V1 = memory.ReadU16(c.A0 + 0x00000052u);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            memory.WriteU16(c.A0 + 0x00000058u, (ushort)(c.V0 & 0xFFFF));
            // A zero S5 word +8 clears block word +0x38; otherwise func_80062798 and func_80062A98
            // run instead.
            c.V0 = memory.ReadU32(c.S5 + 0x00000008u);
            if (c.V0 == 0x00000000u)
            {
                memory.WriteU32(c.A0 + 0x00000038u, 0x00000000u);
            }
            else
            {
                c.RA = 0x80060CC4u;
                func_80062798(c, m);
                c.RA = 0x80060CCCu;
                func_80062A98(c, m);
            }
            c.A0 = c.S5 & 0xFFFFFFFFu;
            c.RA = 0x80060CD4u;
            func_800A42B4(c, m);
            // The saved registers are reloaded from the caller's frame, 0x10C down to 0xE8, and SP
            // rises by 0x110, so the frame is released even though this method never allocated it;
            // RA is restored but no jump is made.
            c.RA = memory.ReadU32(c.SP + 0x0000010Cu);
            c.FP = memory.ReadU32(c.SP + 0x00000108u);
            c.S7 = memory.ReadU32(c.SP + 0x00000104u);
            c.S6 = memory.ReadU32(c.SP + 0x00000100u);
            c.S5 = memory.ReadU32(c.SP + 0x000000FCu);
            c.S4 = memory.ReadU32(c.SP + 0x000000F8u);
            c.S3 = memory.ReadU32(c.SP + 0x000000F4u);
            c.S2 = memory.ReadU32(c.SP + 0x000000F0u);
            c.S1 = memory.ReadU32(c.SP + 0x000000ECu);
            c.S0 = memory.ReadU32(c.SP + 0x000000E8u);
            c.SP = c.SP + 0x00000110u;
        }
    }
}
