/*
 * Advances a step counter in a record whose address is stored at 0x80010000+20376, works out a
 * position for that record, clamps it, and then runs a fixed chain of calls into MediEvil_game and
 * the dispatcher. func_800110F4 increments the count at record+32 and passes the fraction
 * count/total to func_80012590. When the count reaches the total at record+36, it loads a table
 * entry into the record and resets several fields. func_80011264_landmap instead increments
 * record+20 and may call DrawSync_game. Both then share one tail: they interpolate or copy the
 * position from 36-byte entries of the table at 0x80010000+18708, add a global offset, clamp the
 * result, step a countdown, restore an 80-byte stack frame and return the word at SP+32 in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_landmap
    {
        /// <summary>
        /// Takes its inputs from memory and CPU registers. S2 keeps 0x80010000 and S3 keeps 0x8000,
        /// and both are used again after the calls. A3 hands func_80012590 an output area at SP+24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800110F4(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            c.S2 = 0x80010000u;
            // A1 is the record pointer, and A2 below is record+0x8000, the base of the words at
            // +3228, +3232 and +3236.
            c.A1 = r.ReadU32(c.S2 + 20376);
            c.S3 = 0x8000;
            c.A2 = c.A1 + c.S3;
            c.V0 = r.ReadU32(c.A2 + 3228);
            // This is a saturating increment using a signed compare: the word grows by one but
            // never past 0x7FFF. For example, 0x7FFE becomes 0x7FFF, and 0x7FFF stays 0x7FFF.
            c.A0 = 0x7FFF;
            c.V1 = c.V0 + 1;
            c.V0 = c.A0;
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 == 0) { c.A0 = c.V1; }
            r.WriteU32(c.A2 + 3228, c.A0);
            c.V1 = r.ReadU32(c.A1 + 32);
            c.A0 = r.ReadU32(c.A1 + 36);

            // Computes the new count over the total in 4096ths. A count of 3 becomes 4, and with a
            // total of 16 this gives (4<<12)/16 = 1024.
            c.V1 = c.V1 + 1;
            c.V0 = c.V1 << 12;
            if (c.A0 != 0) {
                // If the divisor is zero, the division is skipped and LO keeps its earlier value.
                // The MinValue/-1 case is fixed at 0x80000000 with remainder 0, so C# never
                // throws.
                if (((int)c.V0 == unchecked((int)0x80000000)) && ((int)c.A0 == -1)) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
            }
            c.S1 = c.LO;

            // func_80012590 fills two signed halfwords at SP+24 and SP+26, which are read back
            // after the call.
            c.A3 = c.SP + 24;
            r.WriteU32(c.A1 + 32, c.V1);

            // Both words are read through A2 before A2 is replaced by the fraction. Reversing
            // these steps would read from the wrong address.
            c.A0 = r.ReadU32(c.A2 + 3232);
            c.A1 = r.ReadU32(c.A2 + 3236);
            c.A2 = c.S1;
            c.RA = 0x80011158;
            func_80012590(c, m);
            c.V0 = c.S2;
            c.V1 = 0x8000;

            c.A0 = r.ReadU32(c.V0 + 20376);
            // Each halfword is sign-extended and then shifted left 16 before it is stored, so -3
            // is written as 0xFFFD0000.
            c.V0 = (uint)(short)r.ReadU16(c.SP + 24);
            c.V1 = c.A0 + c.V1;
            c.V0 = c.V0 << 16;
            r.WriteU32(c.V1 + 10604, c.V0);
            c.V0 = (uint)(short)r.ReadU16(c.SP + 26);
            c.V0 = c.V0 << 16;
            r.WriteU32(c.V1 + 10608, c.V0);
            // Counts whose low three bits equal 1 (1, 9, 17, ...) call func_80066E28 with A0=0x45,
            // A1 to A3 zero, and a zero fifth argument at SP+16.
            c.V0 = r.ReadU32(c.A0 + 32);
            c.S0 = 0x1;
            c.V0 = c.V0 & 0x7;
            if (c.V0 != c.S0) {
                c.A0 = 0x45;
            }
            else {
                c.A0 = 0x45;
                r.WriteU32(c.SP + 16, 0);
                c.A1 = 0;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 0x800111AC;
                MediEvil_game.func_80066E28(c, m);
            }
            // The record pointer is reloaded from memory because A2 does not survive the call.
            c.A2 = r.ReadU32(c.S2 + 20376);
            c.V0 = r.ReadU32(c.A2 + 32);
            c.V1 = r.ReadU32(c.A2 + 36);
            // This is a signed compare. While the count is below the total nothing changes here;
            // once count >= total, the record takes the entry indexed by record+0x8000+3236.
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = 0x80010000;
            } else {
            c.V0 = 0x80010000;
            c.A0 = 0x80010000;
            c.A1 = c.A2 + c.S3;
            c.V1 = r.ReadU32(c.A1 + 3236);
            c.A0 = c.A0 + 18708;
            // The index times 36 (x<<3 plus x, then <<2) selects a 36-byte entry of the table at
            // 0x80010000+18708. For example, index 2 is at offset 72.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = r.ReadU32(c.V0 + 4);
            r.WriteU32(c.A2, c.V0);
            c.V1 = r.ReadU32(c.A1 + 3236);
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = r.ReadU32(c.V0 + 8);
            r.WriteU32(c.A2 + 4, c.V0);
            c.V0 = r.ReadU32(c.A2);
            c.V1 = r.ReadU32(c.A2 + 4);
            // The copied words are shifted by -256 and -120, the same offsets the interpolated
            // position gets below.
            c.V0 = c.V0 - 256;
            c.V1 = c.V1 - 120;
            r.WriteU32(c.A2, c.V0);
            r.WriteU32(c.A2 + 4, c.V1);
            // The index is kept at record+24 so that later calls outside state 3 can read this
            // entry again.
            c.V1 = r.ReadU32(c.A1 + 3236);
            c.V0 = 0x80010000;
            // Sets the global word at 0x80010000+20320 to 1, the value held in S0.
            r.WriteU32(c.V0 + 20320, c.S0);
            r.WriteU32(c.A2 + 24, c.V1);
            // Resets the saturating counter, sets record+16 to 1 and clears record+20.
            r.WriteU32(c.A1 + 3228, 0);
            c.V0 = r.ReadU32(c.A2 + 12);
            // The mask 0xFFFFFFFB clears only bit 2 (value 4) of record+12 and leaves the other
            // bits as they were.
            c.V1 = 0xFFFFFFFB;
            r.WriteU32(c.A2 + 16, c.S0);
            r.WriteU32(c.A2 + 20, 0);
            c.V0 = c.V0 & c.V1;
            r.WriteU32(c.A2 + 12, c.V0);
            c.V0 = 0x80010000;
            }

            // State 3 in record+16 interpolates between two table entries. Any other state uses
            // the entry stored at record+24 unchanged.
            c.A1 = r.ReadU32(c.V0 + 20376);
            c.V1 = r.ReadU32(c.A1 + 16);
            c.V0 = 0x3;
            if (c.V1 != c.V0) {
                c.V0 = 0x80010000;
            } else {
            c.V0 = 0x80010000;
            c.V1 = r.ReadU32(c.A1 + 32);
            c.V0 = r.ReadU32(c.A1 + 36);
            // Computes the fraction in 2048ths; subtracting 1024 and masking with 0xFFF gives an
            // index into 4-byte slots at 0x800E0000+4576. Count 8 of 16 gives 1024, which becomes
            // index 0. Count 4 of 16 gives 512, which becomes 0xE00, byte offset 14336.
            c.V1 = c.V1 << 11;
            if (c.V0 != 0) {
                if (((int)c.V1 == unchecked((int)0x80000000)) && ((int)c.V0 == -1)) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
            }
            c.V1 = c.LO;
            c.A2 = 0x80010000;
            c.A0 = 0x8000;
            c.A0 = c.A1 + c.A0;
            c.A2 = c.A2 + 18708;
            c.A1 = r.ReadU32(c.A0 + 3236);
            c.A0 = r.ReadU32(c.A0 + 3232);
            c.V0 = 0x800E0000;
            c.V0 = c.V0 + 4576;
            c.V1 = c.V1 - 1024;
            c.V1 = c.V1 & 0xFFF;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            // A3 is the entry for the index at +3236 and A2 is the entry for the index at +3232,
            // each 36 bytes long.
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A3 = c.V0 + c.A2;
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A2 = c.V0 + c.A2;
            c.A0 = (uint)(short)r.ReadU16(c.V1);
            c.V0 = r.ReadU32(c.A3 + 4);
            c.V1 = r.ReadU32(c.A2 + 4);
            // The weight is the signed halfword plus 4096, and it multiplies the difference
            // between the two entries' +4 words. The product is later divided by 8192, so a weight
            // of 8192 gives the whole difference and 4096 gives half.
            c.A0 = c.A0 + 4096;
            c.V0 = c.V0 - c.V1;
            { long p_ = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); }
            c.A1 = c.LO;
            // Adding 8191 before the arithmetic shift right by 13 makes negative products round
            // toward zero. For example, -8193 becomes -2 and shifts to -1, where a plain shift
            // would give -2.
            if ((int)(c.A1) < 0) { c.A1 = c.A1 + 8191; }
            c.V0 = r.ReadU32(c.A3 + 8);
            c.V1 = r.ReadU32(c.A2 + 8);
            c.V0 = c.V0 - c.V1;
            { long p_ = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); }
            // The base is the low unsigned halfword of entry A2's +4 word. The sum is cut to 16
            // bits later.
            c.V0 = r.ReadU16(c.A2 + 4);
            c.S1 = (uint)((int)c.A1 >> 13);
            c.A0 = c.LO;
            // Both branches set S0. Only a negative product gets the rounding bias.
            if ((int)(c.A0) >= 0) {
                c.S0 = c.V0 + c.S1;
            }
            else {
                c.S0 = c.V0 + c.S1;
                c.A0 = c.A0 + 8191;
            }
            c.V0 = r.ReadU16(c.A2 + 8);
            c.S1 = (uint)((int)c.A0 >> 13);
            c.A1 = c.V0 + c.S1;
            goto L0;
            }
            // Outside state 3, S0 and A1 are the low halfwords of the +4 and +8 words of the entry
            // indexed by record+24.
            c.A0 = r.ReadU32(c.A1 + 24);
            c.V0 = c.V0 + 18708;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.S0 = r.ReadU16(c.V1 + 4);
            c.A1 = r.ReadU16(c.V1 + 8);

            // L0
        L0:
            c.V0 = 0x80010000;
            // The pair at 0x80010000+20280/+20284 is shifted right 12 before it is added, so 4096
            // of offset moves the position by one.
            c.V1 = r.ReadU32(c.V0 + 20280);
            c.V0 = c.V0 + 20280;
            c.A0 = 0x80010000;
            c.V0 = r.ReadU32(c.V0 + 4);
            c.A0 = r.ReadU32(c.A0 + 20376);
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V1 = c.S0 + c.V1;
            // Shifting left 16 and then arithmetically right 16 keeps a signed 16-bit value;
            // 0x18000 becomes -32768.
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 - 256;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 120;
            r.WriteU32(c.A0, c.V1);
            r.WriteU32(c.A0 + 4, c.V0);
            c.V0 = c.V1;
            // Clamps X to the range 0 to 0x28A. For example, 700 is stored as 650, -5 as 0, and
            // 300 unchanged; V1 carries the chosen value.
            c.A1 = ((int)(c.V0) < 0x28B) ? 1u : 0u;
            if (c.A1 != 0) {
                if ((int)(c.V0) < 0) { goto L1; }
                if (c.A1 != 0) {
                    c.V0 = 0x80010000;
                    goto L3;
                }
                c.V0 = 0x80010000;
            }
            c.V1 = 0x28A;
            goto L2;

            // L1
        L1:
            c.V1 = 0;

            // L2
        L2:
            c.V0 = 0x80010000;

            // L3
        L3:
            c.A1 = r.ReadU32(c.V0 + 20376);
            // A0 still holds the record pointer that was loaded before the clamp.
            r.WriteU32(c.A0, c.V1);
            c.V0 = r.ReadU32(c.A1 + 4);
            // Clamps Y to the range 0 to 0x15E. For example, 400 becomes 350 and -1 becomes 0.
            c.A0 = ((int)(c.V0) < 0x15F) ? 1u : 0u;
            if (c.A0 != 0) {
                if ((int)(c.V0) < 0) {
                    c.V1 = 0;
                    goto L4;
                }
                c.V1 = 0;
                if (c.A0 != 0) {
                    c.V1 = c.V0;
                    goto L4;
                }
                c.V1 = c.V0;
            }
            c.V1 = 0x15E;

            // L4
        L4:
            c.V0 = 0x80010000;
            // Runs only when the word at 0x80010000+20360 is zero. Each call decrements the
            // countdown at +20272 and subtracts the pair at +20304/+20308 from the offset pair.
            // When the countdown reaches zero, the offset is zeroed, so count 2 gives one
            // subtraction and then a reset. The position above already used the old offset.
            c.V0 = r.ReadU32(c.V0 + 20360);
            if (c.V0 != 0) {
                r.WriteU32(c.A1 + 4, c.V1);
            } else {
                r.WriteU32(c.A1 + 4, c.V1);
                c.V0 = 0x80010000;
                c.A2 = r.ReadU32(c.V0 + 20272);
                if (c.A2 == 0) {
                    // The decrement stays in the register and is never stored, so a countdown of
                    // zero remains zero.
                    c.A2 = c.A2 - 1;
                    goto L5_inner;
                }
                c.A2 = c.A2 - 1;
                c.A3 = 0x80010000;
                c.T0 = c.A3 + 20280;
                c.V1 = 0x80010000;
                c.A1 = c.V1 + 20304;
                r.WriteU32(c.V0 + 20272, c.A2);
                c.V0 = r.ReadU32(c.A3 + 20280);
                c.A0 = r.ReadU32(c.V1 + 20304);
                c.V1 = r.ReadU32(c.T0 + 4);
                c.A1 = r.ReadU32(c.A1 + 4);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V1 - c.A1;
                r.WriteU32(c.A3 + 20280, c.V0);
                if (c.A2 != 0) {
                    r.WriteU32(c.T0 + 4, c.V1);
                }
                else {
                    r.WriteU32(c.T0 + 4, c.V1);
                    r.WriteU32(c.A3 + 20280, 0);
                    r.WriteU32(c.T0 + 4, 0);
                }
            L5_inner: ;
            }

            // The flag at 0x80010000+20344 is cleared and acted on only when it equals 1 and both
            // the word at 0x800F0000-9356 and the countdown are zero.
            c.A1 = 0x80010000;
            c.V1 = r.ReadU32(c.A1 + 20344);
            c.V0 = 0x1;
            if (c.V1 != c.V0) {
                c.V0 = 0x800F0000;
            } else {
            c.V0 = 0x800F0000;
            c.V0 = r.ReadU32(c.V0 - 9356);
            if (c.V0 != 0) {
                c.V0 = 0x80010000;
            } else {
            c.V0 = 0x80010000;
            c.V0 = r.ReadU32(c.V0 + 20272);
            if (c.V0 != 0) {
                c.V0 = 0x800F0000;
            } else {
            c.V0 = 0x800F0000;
            c.V1 = 0x800F0000;
            c.A0 = r.ReadU32(c.V0 - 9412);
            c.V0 = r.ReadU32(c.V1 - 8940);
            r.WriteU32(c.A1 + 20344, 0);
            c.A0 = c.A0 + c.V0;
            // The byte at +52 of the summed address decides the next step: if its bit 0x10 is
            // clear, the bit is set and func_8005E37C is called with 0x1F6, 0, 0, 0x7FFF. If the
            // bit is already set, both steps are skipped.
            c.V1 = r.ReadU8(c.A0 + 52);
            c.V0 = c.V1 & 0x10;
            if (c.V0 != 0) {
                c.V0 = c.V1 | 0x10;
            } else {
            c.V0 = c.V1 | 0x10;
            r.WriteU8(c.A0 + 52, (byte)c.V0);
            c.A0 = 0x1F6;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = 0x7FFF;
            c.RA = 0x80011580;
            MediEvil_game.func_8005E37C(c, m);
            }
            }
            }
            }
            // This call chain runs on every path and in a fixed order. func_8009FD78 receives the
            // word at 0x800F0000-9292 in A0.
            c.RA = 0x80011588;
            MediEvil_game.func_8004E974(c, m);
            c.RA = 0x80011590;
            func_80014460(c, m);
            c.RA = 0x80011598;
            MediEvil_game.func_800610C4(c, m);
            c.RA = 0x800115A0;
            MediEvil_game.func_800246C0(c, m);
            c.RA = 0x800115A8;
            Dispatcher.Call(c, m, 0x80012A68);
            c.V0 = 0x800F0000;
            c.A0 = r.ReadU32(c.V0 - 9292);
            c.RA = 0x800115B8;
            MediEvil_game.func_8009FD78(c, m);
            // The word at SP+32 becomes the result in V0. S0 to S7, FP and RA are restored from
            // the frame, and SP is raised by 80.
            c.V0 = r.ReadU32(c.SP + 32);
            c.RA = r.ReadU32(c.SP + 76);
            c.FP = r.ReadU32(c.SP + 72);
            c.S7 = r.ReadU32(c.SP + 68);
            c.S6 = r.ReadU32(c.SP + 64);
            c.S5 = r.ReadU32(c.SP + 60);
            c.S4 = r.ReadU32(c.SP + 56);
            c.S3 = r.ReadU32(c.SP + 52);
            c.S2 = r.ReadU32(c.SP + 48);
            c.S1 = r.ReadU32(c.SP + 44);
            c.S0 = r.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }

        /// <summary>
        /// This entry stores V0 at A2+12 and then continues into func_80011264_landmap through the
        /// dispatcher, so its callers get that store plus the whole body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011260_landmap(CpuContext c, IMemory m)
        {
            ((PSMemory)m).WriteU32(c.A2 + 12, c.V0); Dispatcher.Call(c, m, 0x80011264);
        }

        /// <summary>
        /// Increments record+20, may run DrawSync_game, and then uses the same position, clamp,
        /// countdown and call tail as func_800110F4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011264_landmap(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            c.A0 = 0x80010000;
            c.V1 = r.ReadU32(c.A0 + 20376);
            c.V0 = r.ReadU32(c.V1 + 20);
            // When record+20 is still zero, the saturating counter at record+0x8000+3228 is
            // cleared before record+20 is incremented.
            if (c.V0 != 0) {
                c.V0 = 0x8000;
            }
            else {
            c.V0 = 0x8000;
            c.V0 = c.V1 + c.V0;
            r.WriteU32(c.V0 + 3228, 0);
            }
            c.A0 = r.ReadU32(c.A0 + 20376);
            c.V1 = 0x800F0000;
            c.V0 = r.ReadU32(c.A0 + 20);
            // Reads a pointer at 0x800F0000-9356. The DrawSync path needs it to be nonzero, bit 1
            // of its first word to be set, and its words at +8 and +20 to both equal 1.
            c.V1 = r.ReadU32(c.V1 - 9356);
            c.V0 = c.V0 + 1;
            if (c.V1 == 0) {
                r.WriteU32(c.A0 + 20, c.V0);
            }
            else {
                r.WriteU32(c.A0 + 20, c.V0);
            c.V0 = r.ReadU32(c.V1);
            c.V0 = c.V0 & 0x2;
            if (c.V0 == 0) {
                c.V0 = 0x1;
            }
            else {
            c.V0 = 0x1;
            c.A0 = r.ReadU32(c.V1 + 8);
            if (c.A0 != c.V0) {
                c.V0 = 0x80010000;
                goto L0;
            }
            c.V0 = 0x80010000;
            c.V0 = r.ReadU32(c.V1 + 20);
            if (c.V0 != c.A0) {
                c.V0 = 0x80010000;
                goto L0;
            }
            c.V0 = 0x80010000;
            // Calls DrawSync_game with A0=0, stores 1 at SP+32 so that this path returns V0=1, and
            // copies the word at 0x800F0000-8940 to 0x800F0000-4560. Other paths leave SP+32 as it
            // was.
            c.A0 = 0;
            c.RA = 0x800112E0;
            MediEvil_game.DrawSync_game(c, m);
            c.T1 = 0x1;
            c.V0 = 0x800F0000;
            c.V1 = r.ReadU32(c.V0 - 8940);
            c.V0 = 0x800F0000;
            r.WriteU32(c.SP + 32, c.T1);
            r.WriteU32(c.V0 - 4560, c.V1);
            }
            }
            c.V0 = 0x80010000;

            // L0
        L0:
            c.A1 = r.ReadU32(c.V0 + 20376);
            // This block repeats func_800110F4's calculation step for step. A change to one copy
            // has to be made to both to keep the results equal.
            c.V1 = r.ReadU32(c.A1 + 16);
            c.V0 = 0x3;
            if (c.V1 != c.V0) {
                c.V0 = 0x80010000;
            } else {
            c.V0 = 0x80010000;
            c.V1 = r.ReadU32(c.A1 + 32);
            c.V0 = r.ReadU32(c.A1 + 36);
            c.V1 = c.V1 << 11;
            if (c.V0 != 0) {
                if (((int)c.V1 == unchecked((int)0x80000000)) && ((int)c.V0 == -1)) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
            }
            c.V1 = c.LO;
            c.A2 = 0x80010000;
            c.A0 = 0x8000;
            c.A0 = c.A1 + c.A0;
            c.A2 = c.A2 + 18708;
            c.A1 = r.ReadU32(c.A0 + 3236);
            c.A0 = r.ReadU32(c.A0 + 3232);
            c.V0 = 0x800E0000;
            c.V0 = c.V0 + 4576;
            // The fraction is taken as count<<11 over the total, with the same zero-divisor and
            // MinValue/-1 handling as above.
            c.V1 = c.V1 - 1024;
            c.V1 = c.V1 & 0xFFF;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A3 = c.V0 + c.A2;
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A2 = c.V0 + c.A2;
            c.A0 = (uint)(short)r.ReadU16(c.V1);
            c.V0 = r.ReadU32(c.A3 + 4);
            c.V1 = r.ReadU32(c.A2 + 4);
            c.A0 = c.A0 + 4096;
            c.V0 = c.V0 - c.V1;
            { long p_ = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); }
            c.A1 = c.LO;
            // Uses the same round-toward-zero bias before the shift right by 13 as in
            // func_800110F4.
            if ((int)(c.A1) < 0) { c.A1 = c.A1 + 8191; }
            c.V0 = r.ReadU32(c.A3 + 8);
            c.V1 = r.ReadU32(c.A2 + 8);
            c.V0 = c.V0 - c.V1;
            { long p_ = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); }
            c.V0 = r.ReadU16(c.A2 + 4);
            c.S1 = (uint)((int)c.A1 >> 13);
            c.A0 = c.LO;
            if ((int)(c.A0) >= 0) {
                c.S0 = c.V0 + c.S1;
            }
            else {
                c.S0 = c.V0 + c.S1;
                c.A0 = c.A0 + 8191;
            }
            c.V0 = r.ReadU16(c.A2 + 8);
            c.S1 = (uint)((int)c.A0 >> 13);
            c.A1 = c.V0 + c.S1;
            goto L1;
            }
            c.A0 = r.ReadU32(c.A1 + 24);
            c.V0 = c.V0 + 18708;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.S0 = r.ReadU16(c.V1 + 4);
            c.A1 = r.ReadU16(c.V1 + 8);

            // L1
        L1:
            c.V0 = 0x80010000;
            c.V1 = r.ReadU32(c.V0 + 20280);
            c.V0 = c.V0 + 20280;
            c.A0 = 0x80010000;
            c.V0 = r.ReadU32(c.V0 + 4);
            c.A0 = r.ReadU32(c.A0 + 20376);
            // The offset pair is shifted right 12 and added, then the sums are cut to signed 16
            // bits and shifted by -256 and -120.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V1 = c.S0 + c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 - 256;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 120;
            r.WriteU32(c.A0, c.V1);
            r.WriteU32(c.A0 + 4, c.V0);
            c.V0 = c.V1;
            // Applies the same 0 to 0x28A clamp on X, followed by the 0 to 0x15E clamp on Y.
            c.A1 = ((int)(c.V0) < 0x28B) ? 1u : 0u;
            if (c.A1 != 0) {
                if ((int)(c.V0) < 0) { goto L2; }
                if (c.A1 != 0) {
                    c.V0 = 0x80010000;
                    goto L4;
                }
                c.V0 = 0x80010000;
            }
            c.V1 = 0x28A;
            goto L3;

            // L2
        L2:
            c.V1 = 0;

            // L3
        L3:
            c.V0 = 0x80010000;

            // L4
        L4:
            c.A1 = r.ReadU32(c.V0 + 20376);
            r.WriteU32(c.A0, c.V1);
            c.V0 = r.ReadU32(c.A1 + 4);
            c.A0 = ((int)(c.V0) < 0x15F) ? 1u : 0u;
            if (c.A0 != 0) {
                if ((int)(c.V0) < 0) {
                    c.V1 = 0;
                    goto L5;
                }
                c.V1 = 0;
                if (c.A0 != 0) {
                    c.V1 = c.V0;
                    goto L5;
                }
                c.V1 = c.V0;
            }
            c.V1 = 0x15E;

            // L5
        L5:
            c.V0 = 0x80010000;
            // The countdown only advances while the word at 0x80010000+20360 is zero. The offset
            // is zeroed when the countdown reaches zero.
            c.V0 = r.ReadU32(c.V0 + 20360);
            if (c.V0 != 0) {
                r.WriteU32(c.A1 + 4, c.V1);
            } else {
                r.WriteU32(c.A1 + 4, c.V1);
                c.V0 = 0x80010000;
                c.A2 = r.ReadU32(c.V0 + 20272);
                if (c.A2 == 0) {
                    c.A2 = c.A2 - 1;
                    goto L6_inner;
                }
                c.A2 = c.A2 - 1;
                c.A3 = 0x80010000;
                c.T0 = c.A3 + 20280;
                c.V1 = 0x80010000;
                c.A1 = c.V1 + 20304;
                r.WriteU32(c.V0 + 20272, c.A2);
                c.V0 = r.ReadU32(c.A3 + 20280);
                c.A0 = r.ReadU32(c.V1 + 20304);
                c.V1 = r.ReadU32(c.T0 + 4);
                c.A1 = r.ReadU32(c.A1 + 4);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V1 - c.A1;
                r.WriteU32(c.A3 + 20280, c.V0);
                if (c.A2 != 0) {
                    r.WriteU32(c.T0 + 4, c.V1);
                }
                else {
                    r.WriteU32(c.T0 + 4, c.V1);
                    r.WriteU32(c.A3 + 20280, 0);
                    r.WriteU32(c.T0 + 4, 0);
                }
            L6_inner: ;
            }

            // The flag is cleared only when the other two conditions hold. Bit 0x10 then controls
            // whether func_8005E37C is called.
            c.A1 = 0x80010000;
            c.V1 = r.ReadU32(c.A1 + 20344);
            c.V0 = 0x1;
            if (c.V1 != c.V0) {
                c.V0 = 0x800F0000;
            } else {
            c.V0 = 0x800F0000;
            c.V0 = r.ReadU32(c.V0 - 9356);
            if (c.V0 != 0) {
                c.V0 = 0x80010000;
            } else {
            c.V0 = 0x80010000;
            c.V0 = r.ReadU32(c.V0 + 20272);
            if (c.V0 != 0) {
                c.V0 = 0x800F0000;
            } else {
            c.V0 = 0x800F0000;
            c.V1 = 0x800F0000;
            c.A0 = r.ReadU32(c.V0 - 9412);
            c.V0 = r.ReadU32(c.V1 - 8940);
            r.WriteU32(c.A1 + 20344, 0);
            c.A0 = c.A0 + c.V0;
            c.V1 = r.ReadU8(c.A0 + 52);
            c.V0 = c.V1 & 0x10;
            if (c.V0 != 0) {
                c.V0 = c.V1 | 0x10;
            } else {
            c.V0 = c.V1 | 0x10;
            r.WriteU8(c.A0 + 52, (byte)c.V0);
            c.A0 = 0x1F6;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = 0x7FFF;
            c.RA = 0x80011580;
            MediEvil_game.func_8005E37C(c, m);
            }
            }
            }
            }
            // Uses the same fixed call order as in func_800110F4.
            c.RA = 0x80011588;
            MediEvil_game.func_8004E974(c, m);
            c.RA = 0x80011590;
            func_80014460(c, m);
            c.RA = 0x80011598;
            MediEvil_game.func_800610C4(c, m);
            c.RA = 0x800115A0;
            MediEvil_game.func_800246C0(c, m);
            c.RA = 0x800115A8;
            Dispatcher.Call(c, m, 0x80012A68);
            c.V0 = 0x800F0000;
            c.A0 = r.ReadU32(c.V0 - 9292);
            c.RA = 0x800115B8;
            MediEvil_game.func_8009FD78(c, m);
            // Returns 1 after the DrawSync path; otherwise it returns whatever SP+32 already held.
            c.V0 = r.ReadU32(c.SP + 32);
            c.RA = r.ReadU32(c.SP + 76);
            c.FP = r.ReadU32(c.SP + 72);
            c.S7 = r.ReadU32(c.SP + 68);
            c.S6 = r.ReadU32(c.SP + 64);
            c.S5 = r.ReadU32(c.SP + 60);
            c.S4 = r.ReadU32(c.SP + 56);
            c.S3 = r.ReadU32(c.SP + 52);
            c.S2 = r.ReadU32(c.SP + 48);
            c.S1 = r.ReadU32(c.SP + 44);
            c.S0 = r.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
        }
    }
}
