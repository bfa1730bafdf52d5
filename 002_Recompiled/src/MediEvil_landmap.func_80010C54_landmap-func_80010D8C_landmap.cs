/*
 * Builds a bitmask from a four-entry table, then checks eight slots against it to refresh
 * per-entry state, and after the last entry works out a screen position and runs a fixed series of
 * game routines. func_80010C54_landmap prepares registers and starts the four-entry scan in
 * func_80010CCC. func_80010CAC is the point where that scan loops back, and func_80010D8C_landmap
 * re-enters the eight-slot test for one slot. The methods pass state only through the CpuContext
 * registers (S0–S7, FP, A0–A3) and through globals reached from the object pointer stored at
 * base+20376. FP becomes 1 whenever a slot matches, and the code after the last entry branches on
 * it.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class MediEvil_landmap
    {
        /// <summary>
        /// Sets FP to 1 only when the word at offset 3228 past the object plus S7 is nonzero and
        /// the word at 3236 equals the word at offset 56 of the current 12-byte entry. It then
        /// starts the scan with S0 = 3, so the scan runs down through indices 3, 2, 1, 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C54_landmap(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // V1 holds a base address here and is replaced by the object pointer that the rest of
            // the code reads from.
            c.V1 = a.ReadU32(c.V1 + 20376u);
            c.A0 = c.V1 + c.S7;
            c.V0 = a.ReadU32(c.A0 + 3228u);
            if (c.V0 == 0u)
            {
                // V0 gets the same entry address on both branches. Only the nonzero branch
                // compares the stored target with the entry's word at offset 56.
                c.V0 = c.V1 + c.S2;
            }
            else
            {
                c.V0 = c.V1 + c.S2;
                c.V1 = a.ReadU32(c.A0 + 3236u);
                c.V0 = a.ReadU32(c.V0 + 56u);
                if (c.V1 == c.V0)
                {
                    c.FP = 1u;
                }
            }
            c.S0 = 3u;
            c.V0 = 2147549184u;
            c.A3 = c.V0 + 20144u;
            c.T1 = 2148466688u;
            c.V0 = a.ReadU32(c.S6 + 20376u);
            // A2 is the global value that the scanned table words are compared against. It stays
            // in A2 for the whole four-entry scan.
            c.A2 = a.ReadU32(c.T1 - 9712u);
            c.A1 = c.V0;
            // The mask at offset 44 is cleared first, so a scan that finds no match leaves it at
            // zero.
            a.WriteU32(c.A1 + 44u, 0u);
            c.V0 = c.S0 << 16;
            // (S0<<16)>>14 sign-extends the low 16 bits of S0 and multiplies by 4. For example, S0
            // = 3 gives 12, the byte offset of the fourth word in the table at A3.
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.V0 + c.A3;
            c.V1 = a.ReadU32(c.V0);
            // The table word is a record index, and records are 32 bytes long. Index 5 gives byte
            // offset 160 from S5.
            c.V1 = c.V1 << 5;
            c.A0 = c.V1 + c.S5;
            // The signed halfword at offset 28 of the record picks which word of the record is
            // compared next.
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 28u);
            func_80010CCC(c, m);
            return;
        }
        /// <summary>
        /// Loop-back point of the four-entry scan. It is entered with V0 = S0&lt;&lt;16 and repeats
        /// the lookup steps of func_80010C54_landmap for the current S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010CAC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.V0 + c.A3;
            c.V1 = a.ReadU32(c.V0);
            c.V1 = c.V1 << 5;
            c.A0 = c.V1 + c.S5;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 28u);
            func_80010CCC(c, m);
            return;
        }
        /// <summary>
        /// Finishes one step of the scan and, once the scan is over, runs the eight-slot pass and
        /// everything after the last entry. A mismatch calls func_80010CAC, which calls back here,
        /// so nesting goes at most four levels deep. Only the innermost call runs the rest; the
        /// outer calls simply return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010CCC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            // Address = S5 + index*32 + halfword*4. The word compared is at offset 12 from there.
            // With index 1 and halfword 2, that is S5 + 32 + 8 + 12.
            c.V0 = c.V0 + c.S5;
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = c.A2 - 3u;
            // Looks for the first entry, from 3 down to 0, whose word equals A2 − 3 exactly.
            if (c.V1 != c.V0)
            {
                c.V0 = c.S0 - 1u;
                c.S0 = c.V0;
                c.V0 = c.V0 << 16;
                // A 16-bit S0 that goes below zero after the decrement ends the search without a
                // match, and execution falls through to the slot pass.
                if ((int)c.V0 >= 0)
                {
                    c.V0 = c.S0 << 16;
                    func_80010CAC(c, m);
                    return;
                }
                c.V0 = c.S0 << 16;
            }
            else
            {
                c.V0 = c.S0 - 1u;
                // The record's first word seeds the mask, and S0 is reset to 3 so that all four
                // entries are scanned again.
                c.V0 = a.ReadU32(c.A0);
                c.S0 = 3u;
                a.WriteU32(c.A1 + 44u, c.V0);
                c.V0 = c.S0 << 16;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.V0 >> 14);
                    c.V0 = c.V0 + c.A3;
                    c.V1 = a.ReadU32(c.V0);
                    c.V1 = c.V1 << 5;
                    c.A0 = c.V1 + c.S5;
                    c.V0 = (uint)(short)a.ReadU16(c.A0 + 28u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.S5;
                    c.V0 = a.ReadU32(c.V0 + 12u);
                    // The unsigned subtraction accepts words from A2 − 3 up to A2. With A2 = 100,
                    // a word of 98 gives 2 and is included. A word of 101 wraps to a huge value
                    // and is skipped.
                    c.V0 = c.A2 - c.V0;
                    c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S0 - 1u;
                    }
                    else
                    {
                        c.V0 = c.S0 - 1u;
                        c.V1 = a.ReadU32(c.A1 + 44u);
                        c.V0 = a.ReadU32(c.A0);
                        // Every entry in range adds its record's first word to the mask by OR.
                        c.V1 = c.V1 | c.V0;
                        a.WriteU32(c.A1 + 44u, c.V1);
                        c.V0 = c.S0 - 1u;
                    }
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    // The loop ends once S0, read as a signed 16-bit value, drops below zero after
                    // passing index 0.
                    if ((int)c.V0 < 0) break;
                    c.V0 = c.S0 << 16;
                }
                c.V0 = c.S0 << 16;
            }
            // Slot pass. S4 counts the slots 0 to 7. S3 is the current entry offset, and S0 walks
            // an eight-word table from base+20112.
            c.S4 = 0u;
            c.S3 = c.S2;
            c.V0 = 2147549184u;
            c.S0 = c.V0 + 20112u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = a.ReadU32(c.S6 + 20376u);
                c.V0 = 1u;
                c.A2 = c.A1 + c.S3;
                c.V1 = a.ReadU32(c.A2 + 64u);
                // Slot S4 takes part only if bit S4 of the entry word at offset 64 is set. Slot 2,
                // for example, tests bit value 4.
                c.V0 = c.V0 << ((int)c.S4 & 31);
                c.V1 = c.V1 & c.V0;
                if (c.V1 != 0u)
                {
                    c.V1 = a.ReadU32(c.A1 + 44u);
                    c.V0 = a.ReadU32(c.S0);
                    // The slot matches only when the mask built above equals this slot's table
                    // word exactly.
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.A1 + c.S7;
                    }
                    else
                    {
                        c.A0 = c.A1 + c.S7;
                        c.V0 = a.ReadU32(c.A0 + 3228u);
                        bool sameTarget = false;
                        // Any matching slot sets FP. That picks the first branch of the code that
                        // runs after the last entry.
                        c.FP = 1u;
                        if (c.V0 != 0u)
                        {
                            c.V1 = a.ReadU32(c.A0 + 3236u);
                            c.V0 = a.ReadU32(c.A2 + 56u);
                            sameTarget = c.V1 == c.V0;
                        }
                        // The stored state is refreshed only if the counter at 3228 is zero or the
                        // stored target differs from this entry's word at 56. Otherwise the same
                        // target is kept.
                        if (!sameTarget)
                        {
                            // Resets the counter and stores the object word at offset 24 and the
                            // entry's target word, in that order, before the two calls.
                            a.WriteU32(c.A0 + 3228u, 0u);
                            c.V0 = a.ReadU32(c.A1 + 24u);
                            a.WriteU32(c.A0 + 3232u, c.V0);
                            c.V0 = a.ReadU32(c.A2 + 56u);
                            a.WriteU32(c.A0 + 3236u, c.V0);
                            c.RA = 2147552768u;
                            Dispatcher.Call(c, m, 2147559296u);
                            c.A0 = 107u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16u, 0u);
                            c.RA = 2147552792u;
                            // Called with A0 = 107, A1 = A2 = A3 = 0, and 0 written to the stack
                            // argument slot at SP+16.
                            MediEvil_game.func_80066E28(c, m);
                        }
                        c.A0 = a.ReadU32(c.S6 + 20376u);
                        c.V0 = 3u;
                        // Mode 3 selects the interpolation branch of the position code below.
                        // Offsets 32 and 40 are zeroed here.
                        a.WriteU32(c.A0 + 16u, c.V0);
                        c.V0 = c.A0 + c.S7;
                        a.WriteU32(c.A0 + 40u, 0u);
                        a.WriteU32(c.A0 + 32u, 0u);
                        c.V1 = a.ReadU32(c.V0 + 3240u);
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        // Computes 60 times the word at offset 3240.
                        c.V0 = c.V0 << 2;
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = c.V0 + 31u;
                        }
                        // Adding 31 before the shift makes this a signed division by 32 that
                        // truncates toward zero. A value of 10 gives 600/32 = 18, and −10 gives
                        // −18.
                        c.V0 = (uint)((int)c.V0 >> 5);
                        a.WriteU32(c.A0 + 36u, c.V0);
                        c.V0 = 2147549184u;
                        a.WriteU32(c.A0 + 44u, 0u);
                        a.WriteU32(c.A0 + 48u, 0u);
                        a.WriteU32(c.V0 + 20320u, 0u);
                    }
                }
                c.S4 = c.S4 + 1u;
                c.V0 = (uint)(c.S4 < 8u ? 1 : 0);
                if (c.V0 == 0u) break;
                c.S0 = c.S0 + 4u;
            }
            // After the loop S0 has moved eight words in all, seven inside the loop and one here.
            c.S0 = c.S0 + 4u;
            c.V1 = 2147549184u;
            c.V0 = a.ReadU32(c.V1 + 20376u);
            c.V0 = a.ReadU32(c.V0 + 52u);
            c.S1 = c.S1 + 1u;
            // S1 counts entries against the signed count at object offset 52. While entries
            // remain, S2 moves to the next 12-byte entry and control is dispatched back for it.
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S2 = c.S2 + 12u;
                Dispatcher.Call(c, m, 2147552340u);
                return;
            }
            c.S2 = c.S2 + 12u;
            c.V0 = 2147549184u;
            c.A0 = a.ReadU32(c.V0 + 20376u);
            c.V0 = a.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 + 1u;
            // The branch depends on whether any slot matched during the pass. Both branches add 1
            // to the object word at offset 20.
            if (c.FP != 0u)
            {
                a.WriteU32(c.A0 + 20u, c.V0);
                // The counter at object+32768+3228 goes up by one and stops at 32767. A stored
                // value of 32767 gives 32768, which is larger, so 32767 is written again.
                c.A1 = 32767u;
                c.V0 = 32768u;
                c.A0 = c.A0 + c.V0;
                c.V1 = a.ReadU32(c.A0 + 3228u);
                c.V0 = 2148466688u;
                a.WriteU32(c.V0 - 9260u, 0u);
                c.V0 = c.A1;
                c.V1 = c.V1 + 1u;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A1 = c.V1;
                }
                a.WriteU32(c.A0 + 3228u, c.A1);
                c.V0 = 2147549184u;
            }
            else
            {
                a.WriteU32(c.A0 + 20u, c.V0);
                c.V0 = 32768u;
                c.V1 = 2148466688u;
                c.V1 = a.ReadU32(c.V1 - 9244u);
                c.V0 = c.A0 + c.V0;
                // Without a match the counter is cleared. The extra work runs only when both the
                // global at K−9244 and the word at base+20368 are zero.
                if (c.V1 != 0u)
                {
                    a.WriteU32(c.V0 + 3228u, 0u);
                }
                else
                {
                    a.WriteU32(c.V0 + 3228u, 0u);
                    c.V0 = 2147549184u;
                    c.V0 = a.ReadU32(c.V0 + 20368u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148335616u;
                        c.A1 = 2148466688u;
                        c.V1 = c.A1 - 3120u;
                        c.V0 = 2147549184u;
                        c.V0 = c.V0 + 420u;
                        c.A0 = 2148466688u;
                        a.WriteU32(c.V1 + 8u, c.V0);
                        c.V0 = 2147549184u;
                        c.V1 = a.ReadU32(c.A0 - 9260u);
                        c.V0 = c.V0 + 432u;
                        // Two fixed addresses are stored into the block at K−3120, at offsets 8
                        // and 0.
                        a.WriteU32(c.A1 - 3120u, c.V0);
                        c.V0 = c.V1 | 4u;
                        c.V1 = c.V1 | 5u;
                        a.WriteU32(c.A0 - 9260u, c.V0);
                        // The flag word is written twice, first with bit 2 set and then with bits
                        // 0 and 2 set. The second store must come last.
                        a.WriteU32(c.A0 - 9260u, c.V1);
                    }
                }
                c.V0 = 2148335616u;
                // The structure at A0 holds two slot pairs, a halfword index at 188 or 412 that
                // selects a word at 172 or 396. atStart becomes true when the selected word equals
                // the global at K−9712 and the halfword just after the index is zero.
                c.A0 = c.V0 - 8852u;
                c.V1 = 2148466688u;
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 188u);
                c.V1 = a.ReadU32(c.V1 - 9712u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = a.ReadU32(c.V0 + 172u);
                bool atStart = false;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)(short)a.ReadU16(c.A0 + 190u);
                    atStart = c.V0 == 0u;
                    // V0 must hold K after this block when atStart is true and base when it is
                    // false, because the next reads add their offsets to V0.
                    c.V0 = 2148466688u;
                }
                if (!atStart)
                {
                    c.V0 = (uint)(short)a.ReadU16(c.A0 + 412u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = a.ReadU32(c.V0 + 396u);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2147549184u;
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 414u);
                        atStart = c.V0 == 0u;
                    }
                    c.V0 = 2147549184u;
                    if (atStart)
                    {
                        c.V0 = 2148466688u;
                    }
                }
                bool checkArea = true;
                bool playSound = false;
                if (atStart)
                {
                    // Reading K−9356 depends on V0 = K, which was set when atStart became true.
                    c.V0 = a.ReadU32(c.V0 - 9356u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147549184u;
                    }
                    else
                    {
                        c.V0 = 2147549184u;
                        c.V0 = 2148466688u;
                        c.V0 = (uint)(short)a.ReadU16(c.V0 - 9240u);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2147549184u;
                        }
                        else
                        {
                            c.V0 = 2147549184u;
                            c.V0 = 2148466688u;
                            c.V1 = 2148466688u;
                            c.V0 = a.ReadU32(c.V0 - 9412u);
                            c.V1 = a.ReadU32(c.V1 - 8940u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU8(c.V0 + 52u);
                            // Bit 0 of the byte at offset 52 of the record ([K−9412] + [K−8940])
                            // picks between queuing call 516 and the mode-4 transition.
                            c.V0 = c.V0 & 1u;
                            // Clearing checkArea skips the second structure check, whichever way
                            // bit 0 falls.
                            checkArea = false;
                            if (c.V0 != 0u)
                            {
                                c.A0 = 516u;
                                playSound = true;
                            }
                            else
                            {
                                c.A0 = 516u;
                                c.A0 = 1u;
                                c.A1 = c.A0;
                                c.A2 = 40u;
                                c.V0 = 2147549184u;
                                c.V1 = a.ReadU32(c.V0 + 20376u);
                                c.V0 = 4u;
                                // Mode 4 is stored and the word at offset 20 is reset before
                                // func_8004E7B0 is called with (1, 1, 40), then func_80066E28 is
                                // called with 73.
                                a.WriteU32(c.V1 + 16u, c.V0);
                                a.WriteU32(c.V1 + 20u, 0u);
                                c.RA = 2147553280u;
                                MediEvil_game.func_8004E7B0(c, m);
                                c.A0 = 73u;
                                c.A1 = 0u;
                                c.A2 = c.A1;
                                c.A3 = c.A1;
                                a.WriteU32(c.SP + 16u, 0u);
                                c.RA = 2147553304u;
                                MediEvil_game.func_80066E28(c, m);
                                c.V0 = 2148466688u;
                                a.WriteU32(c.V0 - 9260u, 0u);
                                c.V0 = 2147549184u;
                            }
                        }
                    }
                }
                // Second check, made only when both base+20368 and K−9244 are zero. It uses the
                // slot pair at 220/204/222 and queues call 502.
                if (checkArea)
                {
                    c.V0 = a.ReadU32(c.V0 + 20368u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147549184u;
                    }
                    else
                    {
                        c.V0 = 2147549184u;
                        c.V0 = 2148466688u;
                        c.V0 = a.ReadU32(c.V0 - 9244u);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2147549184u;
                        }
                        else
                        {
                            c.V0 = 2147549184u;
                            c.V0 = 2148335616u;
                            c.A0 = c.V0 - 8852u;
                            c.V1 = 2148466688u;
                            c.V0 = (uint)(short)a.ReadU16(c.A0 + 220u);
                            c.V1 = a.ReadU32(c.V1 - 9712u);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = a.ReadU32(c.V0 + 204u);
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 2147549184u;
                            }
                            else
                            {
                                c.V0 = 2147549184u;
                                c.V0 = (uint)(short)a.ReadU16(c.A0 + 222u);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 2147549184u;
                                }
                                else
                                {
                                    c.V0 = 2147549184u;
                                    c.A0 = 502u;
                                    playSound = true;
                                }
                            }
                        }
                    }
                }
                // A0 is 516 or 502, whichever path set the flag. A3 = 32767 is passed as the
                // fourth argument.
                if (playSound)
                {
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = 32767u;
                    c.RA = 2147553432u;
                    MediEvil_game.func_8005E37C(c, m);
                    c.V0 = 2147549184u;
                }
            }
            // Every path above leaves V0 at base, so this reads the object pointer again.
            c.A1 = a.ReadU32(c.V0 + 20376u);
            c.V1 = a.ReadU32(c.A1 + 16u);
            c.V0 = 3u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2147549184u;
                c.A0 = a.ReadU32(c.A1 + 24u);
                c.V0 = c.V0 + 18708u;
                // Entries at base+18708 are 36 bytes long (index*9*4). Index 2 starts at offset
                // 72, and the halfwords at 4 and 8 become S0 and A1.
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.S0 = a.ReadU16(c.V1 + 4u);
                c.A1 = a.ReadU16(c.V1 + 8u);
            }
            else
            {
                c.V0 = 2147549184u;
                c.V1 = a.ReadU32(c.A1 + 32u);
                c.V0 = a.ReadU32(c.A1 + 36u);
                c.V1 = c.V1 << 11;
                // Signed division of ([obj+32] << 11) by [obj+36], with INT_MIN / −1 set to
                // INT_MIN. When the divisor is zero, LO keeps its previous value.
                if (c.V0 != 0u)
                {
                    if (c.V1 == 2147483648u && c.V0 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.A2 = 2147549184u;
                c.A0 = 32768u;
                c.A0 = c.A1 + c.A0;
                c.A2 = c.A2 + 18708u;
                c.A1 = a.ReadU32(c.A0 + 3236u);
                c.A0 = a.ReadU32(c.A0 + 3232u);
                c.V0 = 2148401152u;
                c.V0 = c.V0 + 4576u;
                c.V1 = c.V1 - 1024u;
                // (quotient − 1024) & 4095 indexes a 4096-entry table of 4-byte slots. A quotient
                // of 1024 gives index 0, and a quotient of 0 gives index 3072.
                c.V1 = c.V1 & 4095u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.A1 << 3;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                // A3 is the record for the target stored at 3236, and A2 is the record for the one
                // stored at 3232. Both are 36-byte entries from base+18708.
                c.A3 = c.V0 + c.A2;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.A2 = c.V0 + c.A2;
                c.A0 = (uint)(short)a.ReadU16(c.V1);
                c.V0 = a.ReadU32(c.A3 + 4u);
                c.V1 = a.ReadU32(c.A2 + 4u);
                // The weight is the table halfword + 4096, out of 8192.
                c.A0 = c.A0 + 4096u;
                c.V0 = c.V0 - c.V1;
                long b = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A1 = c.LO;
                if ((int)c.A1 < 0)
                {
                    // Adding 8191 before the shift makes this a division by 8192 that truncates
                    // toward zero. With weight 4096 and dx = 100, the step is 409600/8192 = 50.
                    c.A1 = c.A1 + 8191u;
                }
                c.V0 = a.ReadU32(c.A3 + 8u);
                c.V1 = a.ReadU32(c.A2 + 8u);
                c.V0 = c.V0 - c.V1;
                long e = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V0 = a.ReadU16(c.A2 + 4u);
                c.S1 = (uint)((int)c.A1 >> 13);
                c.A0 = c.LO;
                if ((int)c.A0 >= 0)
                {
                    c.S0 = c.V0 + c.S1;
                }
                else
                {
                    c.S0 = c.V0 + c.S1;
                    c.A0 = c.A0 + 8191u;
                }
                c.V0 = a.ReadU16(c.A2 + 8u);
                c.S1 = (uint)((int)c.A0 >> 13);
                // Each coordinate is the A2 record's halfword plus the weighted difference to the
                // A3 record, so S0 is x and A1 is y.
                c.A1 = c.V0 + c.S1;
            }
            c.V0 = 2147549184u;
            c.V1 = a.ReadU32(c.V0 + 20280u);
            c.V0 = c.V0 + 20280u;
            c.A0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.A0 = a.ReadU32(c.A0 + 20376u);
            // The pair at base+20280 holds values with 12 fractional bits, so >>12 keeps the whole
            // part. A value of 8192 adds 2.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V1 = c.S0 + c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            // Each sum is sign-extended to 16 bits. Then 256 is subtracted from x and 120 from y.
            c.V1 = c.V1 - 256u;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 120u;
            a.WriteU32(c.A0 + 0u, c.V1);
            a.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = c.V1;
            // x is clamped to 0 through 650. A value of −3 becomes 0 and 700 becomes 650. Values
            // in range are kept as they are.
            c.A1 = (uint)((int)c.V0 < 651 ? 1 : 0);
            if (c.A1 != 0u)
            {
                if ((int)c.V0 < 0)
                {
                    c.V1 = 0u;
                }
            }
            else
            {
                c.V1 = 650u;
            }
            c.V0 = 2147549184u;
            c.A1 = a.ReadU32(c.V0 + 20376u);
            a.WriteU32(c.A0 + 0u, c.V1);
            c.V0 = a.ReadU32(c.A1 + 4u);
            // y is read back from the object and clamped to 0 through 350 in the same way.
            c.A0 = (uint)((int)c.V0 < 351 ? 1 : 0);
            if (c.A0 != 0u)
            {
                c.V1 = 0u;
                if ((int)c.V0 >= 0)
                {
                    c.V1 = c.V0;
                }
            }
            else
            {
                c.V1 = 350u;
            }
            c.V0 = 2147549184u;
            c.V0 = a.ReadU32(c.V0 + 20360u);
            if (c.V0 != 0u)
            {
                a.WriteU32(c.A1 + 4u, c.V1);
            }
            else
            {
                a.WriteU32(c.A1 + 4u, c.V1);
                c.V0 = 2147549184u;
                // When base+20360 is zero and the counter at base+20272 is nonzero, the counter is
                // decremented and the pair at base+20304 is subtracted from the pair at
                // base+20280.
                c.A2 = a.ReadU32(c.V0 + 20272u);
                if (c.A2 == 0u) c.A2 = c.A2 - 1u;
                else
                {
                    c.A2 = c.A2 - 1u;
                    c.A3 = 2147549184u;
                    c.T0 = c.A3 + 20280u;
                    c.V1 = 2147549184u;
                    c.A1 = c.V1 + 20304u;
                    a.WriteU32(c.V0 + 20272u, c.A2);
                    c.V0 = a.ReadU32(c.A3 + 20280u);
                    c.A0 = a.ReadU32(c.V1 + 20304u);
                    c.V1 = a.ReadU32(c.T0 + 4u);
                    c.A1 = a.ReadU32(c.A1 + 4u);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = c.V1 - c.A1;
                    a.WriteU32(c.A3 + 20280u, c.V0);
                    // When the counter reaches zero the pair is zeroed, so a counter of 1 applies
                    // one last subtraction and then clears it.
                    if (c.A2 != 0u) a.WriteU32(c.T0 + 4u, c.V1);
                    else
                    {
                        a.WriteU32(c.T0 + 4u, c.V1);
                        a.WriteU32(c.A3 + 20280u, 0u);
                        a.WriteU32(c.T0 + 4u, 0u);
                    }
                }
            }
            c.A1 = 2147549184u;
            // Runs only when base+20344 equals 1, K−9356 is zero and the counter at base+20272 is
            // zero. The flag at base+20344 is cleared first.
            c.V1 = a.ReadU32(c.A1 + 20344u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9356u);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147549184u;
                }
                else
                {
                    c.V0 = 2147549184u;
                    c.V0 = a.ReadU32(c.V0 + 20272u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = 2148466688u;
                        c.A0 = a.ReadU32(c.V0 - 9412u);
                        c.V0 = a.ReadU32(c.V1 - 8940u);
                        a.WriteU32(c.A1 + 20344u, 0u);
                        c.A0 = c.A0 + c.V0;
                        c.V1 = a.ReadU8(c.A0 + 52u);
                        c.V0 = c.V1 & 16u;
                        // Bit 4 of the record byte is set only once. The call with 502 happens
                        // only on the pass that sets it.
                        if (c.V0 != 0u) c.V0 = c.V1 | 16u;
                        else
                        {
                            c.V0 = c.V1 | 16u;
                            a.WriteU8(c.A0 + 52u, (byte)c.V0);
                            c.A0 = 502u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = 32767u;
                            c.RA = 2147554688u;
                            MediEvil_game.func_8005E37C(c, m);
                        }
                    }
                }
            }
            // These routines always run in this order after the last entry. func_8009FD78 receives
            // the word at K−9292 in A0.
            c.RA = 2147554696u;
            MediEvil_game.func_8004E974(c, m);
            c.RA = 2147554704u;
            func_80014460(c, m);
            c.RA = 2147554712u;
            MediEvil_game.func_800610C4(c, m);
            c.RA = 2147554720u;
            MediEvil_game.func_800246C0(c, m);
            c.RA = 2147554728u;
            Dispatcher.Call(c, m, 2147560040u);
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9292u);
            c.RA = 2147554744u;
            MediEvil_game.func_8009FD78(c, m);
            // Restores the saved registers from the 80-byte frame at SP and then releases it. V0
            // takes the word at SP+32. The slot offsets must match where the registers were saved.
            c.V0 = a.ReadU32(c.SP + 32u);
            c.RA = a.ReadU32(c.SP + 76u);
            c.FP = a.ReadU32(c.SP + 72u);
            c.S7 = a.ReadU32(c.SP + 68u);
            c.S6 = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
            return;
        }
        /// <summary>
        /// Re-entry into the slot pass for slot S4. If the bit test fails or the mask differs from
        /// the table word at S0, it dispatches onward without refreshing. Otherwise it sets FP. It
        /// goes to func_80010DE4 when the counter at 3228 is zero, or loads the stored target into
        /// V1 and the entry's word at 56 into V0 for MediEvil_eh.func_80010DDC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D8C_landmap(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = a.ReadU32(c.S6 + 20376u);
            c.V0 = 1u;
            c.A2 = c.A1 + c.S3;
            c.V1 = a.ReadU32(c.A2 + 64u);
            c.V0 = c.V0 << ((int)c.S4 & 31);
            c.V1 = c.V1 & c.V0;
            if (c.V1 == 0u) { Dispatcher.Call(c, m, 2147552872u); return; }
            c.V1 = a.ReadU32(c.A1 + 44u);
            c.V0 = a.ReadU32(c.S0);
            if (c.V1 != c.V0) {
             c.A0 = c.A1 + c.S7;
             Dispatcher.Call(c, m, 2147552872u);
             return;
            }
            c.A0 = c.A1 + c.S7;
            c.V0 = a.ReadU32(c.A0 + 3228u);
            if (c.V0 == 0u) {
             c.FP = 1u;
             func_80010DE4(c, m);
             return;
            }
            c.FP = 1u;
            c.V1 = a.ReadU32(c.A0 + 3236u);
            c.V0 = a.ReadU32(c.A2 + 56u);
            MediEvil_eh.func_80010DDC(c, m);
        }
    }
}
