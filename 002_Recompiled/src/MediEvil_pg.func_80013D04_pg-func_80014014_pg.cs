/*
 * Updates a few counters and an amplitude kept in a state block at S0, then rewrites 16-bit fields
 * of a run of 48-byte records using a table of signed halfwords at 2148401152+4576, and may end
 * with a call to func_80096848. func_80013F88 is the complete routine: it pushes a 40-byte frame,
 * finds the state block through the global object stored at 528482304+164, and asks func_80048DB8
 * and a flag bit whether to update at all. func_80013D04_pg and func_80014014_pg begin partway
 * through such a routine and take A0, A1, A3 (and V1, S2) as already loaded. They pop a 40-byte
 * frame they never push, so SP must already hold one laid out like func_80013F88's. On the update
 * path the amplitude at +48 is clamped and lowered by 3 in func_80013D04_pg but raised by 7 in the
 * other two, which also count down a halfword at S2+8.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_pg {
        /// <summary>
        /// Entered with S0 pointing at the state block and A0, A1, A3 holding base values; it
        /// stores A1+7 at +40, A0+13 at +44 and A3+3 at +52, adjusts the +48 amplitude, fills the
        /// records, runs the call test, then restores RA and S0–S3 from SP+16..+32 and pops 40
        /// bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013D04_pg(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = c.A1 + 7u;
            mem.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = c.A0 + 13u;
            mem.WriteU32(c.S0 + 44u, c.V0);
            // An amplitude of 512 or more is cut to 511; +52 gets A3+3 whichever way the test
            // goes.
            c.V0 = mem.ReadU32(c.S0 + 48u);
            c.V1 = c.A3 + 3u;
            c.V0 = (c.V0 < 512u) ? 1u : 0u;
            if (c.V0 != 0u) {
                mem.WriteU32(c.S0 + 52u, c.V1);
            }
            else {
                mem.WriteU32(c.S0 + 52u, c.V1);
                c.V0 = 511u;
                mem.WriteU32(c.S0 + 48u, c.V0);
            }
            // A second step lowers the amplitude by 3 only when it is at least 128; e.g. 600 is
            // clamped to 511 and stored as 508, while 100 stays 100, so repeated calls bring a
            // large value down to 125, 126 or 127 and leave it there.
            c.V1 = mem.ReadU32(c.S0 + 48u);
            c.V0 = (c.V1 < 128u) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 3u;
            }
            else {
                c.V0 = c.V1 - 3u;
                mem.WriteU32(c.S0 + 48u, c.V0);
            }
            // [S0] is an object whose +8 pointer gives a record count byte at +3 (S1) and a base
            // halfword at +0 (T9) added into every +32 field; the object's +44 word is the base of
            // the record array.
            c.V0 = mem.ReadU32(c.S0 + 0u);
            c.T0 = 1u;
            c.V1 = mem.ReadU32(c.V0 + 8u);
            c.A2 = mem.ReadU32(c.S0 + 48u);
            c.S1 = mem.ReadU8(c.V1 + 3u);
            c.T9 = mem.ReadU16(c.V1 + 0u);
            // With a count of 0 or 1 the loop is skipped, no record is written and A3 keeps its
            // entry value.
            c.V0 = (c.T0 < c.S1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2148401152u;
            }
            else {
                c.V0 = 2148401152u;
                // Each phase starts one step past a value just stored: T3 is +40 plus 1024, T7 is
                // +40 plus 8, T6 is +44 plus 1024, T4 is +44 plus 8, T8 is +44 plus 4 and T5 is
                // +52 plus 4, matching the per-record increments at the end of the loop, so record
                // i uses the stored phase plus i steps.
                c.T2 = c.V0 + 4576u;
                c.T8 = c.A0 + 17u;
                c.T7 = c.A1 + 15u;
                c.T6 = c.A0 + 1037u;
                c.T5 = c.A3 + 7u;
                c.T4 = c.A0 + 21u;
                c.T3 = c.A1 + 1031u;
                // A3 is the byte offset of the record being written; starting at 48 leaves record
                // 0 untouched, and records 1 to count-1 are written.
                c.A3 = 48u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // The weight A1 becomes min(T0, count>>1), rising with the record index up to
                    // half the count and then staying flat; for a count of 10, records 1 to 9 get
                    // 1,2,3,4,5,5,5,5,5.
                    c.A1 = c.S1 >> 1;
                    c.V0 = (c.T0 < c.A1) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = c.T3 & 4095u;
                    }
                    else {
                        c.V0 = c.T3 & 4095u;
                        c.A1 = c.T0;
                    }
                    // The three lookups use different strides: (T3 & 4095)*4 here, (T4 & 1023)*16
                    // through the 16368 mask and (T5 & 511)*32 through 16352, so every byte offset
                    // stays below 16384 from the table base.
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    // Table entries are sign-extended halfwords multiplied by the amplitude in A2;
                    // only LO of each 64-bit product is used and HI is ignored.
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T4 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T5 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.S3 = c.LO;
                    // The second and third products are shifted down 16 and scaled by the weight,
                    // while the first is shifted down 12 and left unweighted.
                    c.V0 = c.V1 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.A0 = c.LO;
                    c.V0 = c.S3 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    // The record array base is read again from [[S0]+44] before each store instead
                    // of being kept in a register.
                    c.V0 = mem.ReadU32(c.S0 + 0u);
                    c.V1 = mem.ReadU32(c.V0 + 44u);
                    // The +32 field is (p1>>12) + (p2>>16)*w + (p3>>16)*w + base; the shifts are
                    // unsigned, but because only the low 16 bits are stored, the halfword is the
                    // same as with signed shifts.
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S3 = c.LO;
                    c.V0 = c.V0 + c.S3;
                    c.V0 = c.V0 + c.T9;
                    mem.WriteU16(c.V1 + 32u, (ushort)(c.V0));
                    // The second half repeats the three lookups with T6, T7 and T8 and stores the
                    // sum at +34, this time without the base halfword.
                    c.V0 = c.T6 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T7 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T8 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.S3 = c.LO;
                    c.V0 = c.V1 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.A0 = c.LO;
                    c.V0 = c.S3 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    // Phases advance for the next record: T3 and T6 by 1024, which repeats every 4
                    // records under the 4095 mask, T4 and T7 by 8, and T5 and T8 by 4.
                    c.T3 = c.T3 + 1024u;
                    c.T0 = c.T0 + 1u;
                    c.T4 = c.T4 + 8u;
                    c.T5 = c.T5 + 4u;
                    c.V0 = mem.ReadU32(c.S0 + 0u);
                    c.T6 = c.T6 + 1024u;
                    c.V1 = mem.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S3 = c.LO;
                    c.V0 = c.V0 + c.S3;
                    mem.WriteU16(c.V1 + 34u, (ushort)(c.V0));
                    c.V0 = mem.ReadU32(c.S0 + 0u);
                    c.T7 = c.T7 + 8u;
                    c.V0 = mem.ReadU32(c.V0 + 44u);
                    c.T8 = c.T8 + 4u;
                    c.V0 = c.A3 + c.V0;
                    // The +36 field of every written record is cleared to zero.
                    mem.WriteU16(c.V0 + 36u, (ushort)(0u));
                    // The loop exits after record count-1; for a count of 4, records at offsets
                    // 48, 96 and 144 are written.
                    c.V0 = (c.T0 < c.S1) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A3 = c.A3 + 48u;
                }
                // On exit A3 points one record past the last one written, and that value is still
                // in A3 when func_80096848 is called.
                c.A3 = c.A3 + 48u;
            }
            // The follow-up call runs when the halfword at +98 of the global object is zero.
            // Otherwise bit 16 of its word at +72 must match bit 0 of the global flag word, and
            // the word at [S0+36]+4 must be below twice the word at [obj+8]+84, compared unsigned.
            c.V0 = 528482304u;
            // From here on A2 holds the global object pointer instead of the amplitude.
            c.A2 = mem.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(int)(short)mem.ReadU16(c.A2 + 98u);
            bool callPending = true;
            if (c.V0 == 0u) {
                c.A0 = 65536u;
            }
            else {
                c.A0 = 65536u;
                c.V0 = 2148466688u;
                c.V1 = mem.ReadU32(c.A2 + 72u);
                // Bit 0 of the word at 2148466688-4580 is shifted to bit 16 so it can be compared
                // directly with the masked +72 word.
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.V1 = c.V1 & c.A0;
                c.V0 = c.V0 & 1u;
                c.V0 = c.V0 << 16;
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                    callPending = false;
                }
                else {
                    c.V0 = 0u;
                    c.V0 = mem.ReadU32(c.A2 + 8u);
                    c.V1 = mem.ReadU32(c.S0 + 36u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V1 = mem.ReadU32(c.V1 + 4u);
                    // The limit is twice the +84 word; e.g. 100 there lets the call run only while
                    // the +4 word is 0 to 199.
                    c.V0 = c.V0 << 1;
                    c.V1 = (c.V1 < c.V0) ? 1u : 0u;
                    if (c.V1 == 0u) {
                        c.V0 = 0u;
                        callPending = false;
                    }
                    else {
                        c.V0 = 0u;
                    }
                }
            }
            if (callPending) {
                // The call receives A0 = [S0], A1 = 1 and A2 = global object + 16; RA is set to
                // the point the call returns to.
                c.A0 = mem.ReadU32(c.S0 + 0u);
                c.A1 = 1u;
                c.A2 = c.A2 + 16u;
                c.RA = 0x80013F68u;
                Recompiled.MediEvil_game.func_80096848(c, m);
                c.V0 = 0u;
            }
            // Restores RA and S0–S3 from the frame at SP and pops it; V0 is 0 on every path that
            // reaches here.
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Pushes a 40-byte frame saving S0–S4 and RA, loads the global object g from
        /// 528482304+164, takes g's +144 word as the state block S0 and that block's +56 word as
        /// S2, then calls func_80048DB8 with A0=0, A1=S0+4, A2=g+16, A3=g+36 to decide whether to
        /// update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013F88(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.A3 = mem.ReadU32(c.S1 + 164u);
            c.A0 = 0u;
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.A2 = c.A3 + 16u;
            c.S0 = mem.ReadU32(c.A3 + 144u);
            c.A3 = c.A3 + 36u;
            // S2 and S0 are fetched before the call and, being saved registers, are used after it
            // for the countdown and the update.
            c.S2 = mem.ReadU32(c.S0 + 56u);
            c.A1 = c.S0 + 4u;
            c.RA = 0x80013FC8u;
            Recompiled.MediEvil_game.func_80048DB8(c, m);
            // The update runs only when func_80048DB8 returned nonzero and bit 4 (mask 16) of g's
            // +80 word is clear; otherwise func_80046D74 runs with A0 = A1 = 1 and no record is
            // touched.
            bool animate = false;
            if (c.V0 == 0u) {
                c.A0 = 1u;
            }
            else {
                c.A0 = 1u;
                // g is read again from 528482304+164 after the call instead of being reused.
                c.V0 = mem.ReadU32(c.S1 + 164u);
                c.V0 = mem.ReadU32(c.V0 + 80u);
                c.V0 = c.V0 & 16u;
                animate = c.V0 == 0u;
            }
            if (!animate) {
                c.A1 = c.A0;
                c.RA = 0x80013FF4u;
                Recompiled.MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
            }
            else {
                // Phases advance by fixed steps on each update: +40 by 14, +44 by 10 and +52 by 6;
                // A0, A1 and A3 keep the old values for the phase setup below.
                c.A1 = mem.ReadU32(c.S0 + 40u);
                c.A0 = mem.ReadU32(c.S0 + 44u);
                c.A3 = mem.ReadU32(c.S0 + 52u);
                c.V1 = mem.ReadU32(c.S0 + 48u);
                c.V0 = c.A1 + 14u;
                mem.WriteU32(c.S0 + 40u, c.V0);
                c.V0 = c.A0 + 10u;
                mem.WriteU32(c.S0 + 44u, c.V0);
                c.V0 = c.A3 + 6u;
                mem.WriteU32(c.S0 + 52u, c.V0);
                // The amplitude grows by 7 only while below 511, so it can overshoot: 504 becomes
                // 511 and then stays, while 510 becomes 517.
                c.V0 = (c.V1 < 511u) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = c.V1 + 7u;
                }
                else {
                    c.V0 = c.V1 + 7u;
                    mem.WriteU32(c.S0 + 48u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S0 + 0u);
                c.T0 = 1u;
                c.V1 = mem.ReadU32(c.V0 + 8u);
                c.A2 = mem.ReadU32(c.S0 + 48u);
                // Here the count goes to T9 and the base halfword to S1, the reverse of
                // func_80013D04_pg's registers.
                c.T9 = mem.ReadU8(c.V1 + 3u);
                c.S1 = mem.ReadU16(c.V1 + 0u);
                c.V0 = (c.T0 < c.T9) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = 2148401152u;
                }
                else {
                    c.V0 = 2148401152u;
                    c.T2 = c.V0 + 4576u;
                    // The starting phases again equal the new stored values plus one step: T3 =
                    // old +40 +14 +1024, T7 = old +40 +14 +8, T4 = old +44 +10 +8, T8 = old +44
                    // +10 +4, T6 = old +44 +10 +1024 and T5 = old +52 +6 +4.
                    c.T8 = c.A0 + 14u;
                    c.T7 = c.A1 + 22u;
                    c.T6 = c.A0 + 1034u;
                    c.T5 = c.A3 + 10u;
                    c.T4 = c.A0 + 18u;
                    c.T3 = c.A1 + 1038u;
                    c.A3 = 48u;
                    // The per-record computation is the same as in func_80013D04_pg, with S4 as
                    // the scratch register and S1 as the base added into +32.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // With a count of 3 the half-count is 1, so records 1 and 2 both get
                        // weight 1.
                        c.A1 = c.T9 >> 1;
                        c.V0 = (c.T0 < c.A1) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.V0 = c.T3 & 4095u;
                        }
                        else {
                            c.V0 = c.T3 & 4095u;
                            c.A1 = c.T0;
                        }
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A2);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.V0 = c.T4 << 4;
                        c.V0 = c.V0 & 16368u;
                        c.V0 = c.V0 + c.T2;
                        c.T1 = c.LO;
                        c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A2);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.V0 = c.T5 << 5;
                        c.V0 = c.V0 & 16352u;
                        c.V0 = c.V0 + c.T2;
                        c.V1 = c.LO;
                        c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A2);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.S4 = c.LO;
                        c.V0 = c.V1 >> 16;
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A1);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.A0 = c.LO;
                        c.V0 = c.S4 >> 16;
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A1);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.V0 = mem.ReadU32(c.S0 + 0u);
                        c.V1 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = c.T1 >> 12;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.A3 + c.V1;
                        c.S4 = c.LO;
                        c.V0 = c.V0 + c.S4;
                        c.V0 = c.V0 + c.S1;
                        mem.WriteU16(c.V1 + 32u, (ushort)(c.V0));
                        c.V0 = c.T6 & 4095u;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T2;
                        c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A2);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.V0 = c.T7 << 4;
                        c.V0 = c.V0 & 16368u;
                        c.V0 = c.V0 + c.T2;
                        c.T1 = c.LO;
                        c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A2);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.V0 = c.T8 << 5;
                        c.V0 = c.V0 & 16352u;
                        c.V0 = c.V0 + c.T2;
                        c.V1 = c.LO;
                        c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A2);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.S4 = c.LO;
                        c.V0 = c.V1 >> 16;
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A1);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.A0 = c.LO;
                        c.V0 = c.S4 >> 16;
                        {
                            long _p = (long)((int)c.V0) * (long)((int)c.A1);
                            c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                        }
                        c.T3 = c.T3 + 1024u;
                        c.T0 = c.T0 + 1u;
                        c.T4 = c.T4 + 8u;
                        c.T5 = c.T5 + 4u;
                        c.V0 = mem.ReadU32(c.S0 + 0u);
                        c.T6 = c.T6 + 1024u;
                        c.V1 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = c.T1 >> 12;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.A3 + c.V1;
                        c.S4 = c.LO;
                        c.V0 = c.V0 + c.S4;
                        mem.WriteU16(c.V1 + 34u, (ushort)(c.V0));
                        c.V0 = mem.ReadU32(c.S0 + 0u);
                        c.T7 = c.T7 + 8u;
                        c.V0 = mem.ReadU32(c.V0 + 44u);
                        c.T8 = c.T8 + 4u;
                        c.V0 = c.A3 + c.V0;
                        mem.WriteU16(c.V0 + 36u, (ushort)(0u));
                        c.V0 = (c.T0 < c.T9) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.A3 = c.A3 + 48u;
                    }
                    c.A3 = c.A3 + 48u;
                }
                // The call test is the same as in func_80013D04_pg except that the halfword at
                // g+98 is not checked, so only the flag-bit match and the unsigned [S0+36]+4 <
                // 2*[g+8]+84 comparison decide whether func_80096848 runs.
                c.V0 = 528482304u;
                c.A2 = mem.ReadU32(c.V0 + 164u);
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.A0 = 65536u;
                c.V0 = c.V0 & 1u;
                c.V1 = mem.ReadU32(c.A2 + 72u);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 & c.A0;
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.A2 + 8u);
                    c.V1 = mem.ReadU32(c.S0 + 36u);
                    c.V0 = mem.ReadU32(c.V0 + 84u);
                    c.V1 = mem.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 << 1;
                    c.V1 = (c.V1 < c.V0) ? 1u : 0u;
                    if (c.V1 == 0u) {
                        c.A1 = 1u;
                    }
                    else {
                        c.A1 = 1u;
                        // Arguments are A0 = [S0], A1 = 1 and A2 = g+16.
                        c.A0 = mem.ReadU32(c.S0 + 0u);
                        c.A2 = c.A2 + 16u;
                        c.RA = 0x80014240u;
                        Recompiled.MediEvil_game.func_80096848(c, m);
                    }
                }
                // The countdown halfword at S2+8 is decremented and stored on every update; when
                // it reads negative as a signed 16-bit value (e.g. 0 becomes 0xFFFF) and the
                // halfword at S2+10 is 2, +10 is reset to 0 and +8 is reloaded with 30.
                c.V0 = mem.ReadU16(c.S2 + 8u);
                c.V0 = c.V0 - 1u;
                mem.WriteU16(c.S2 + 8u, (ushort)(c.V0));
                // Shifting left 16 puts bit 15 of the stored halfword in the sign bit, so the test
                // sees the 16-bit value and not the 32-bit difference.
                c.V0 = c.V0 << 16;
                if ((int)c.V0 >= 0) {
                    c.V0 = 0u;
                }
                else {
                    c.V0 = 0u;
                    c.V1 = (uint)(int)(short)mem.ReadU16(c.S2 + 10u);
                    c.V0 = 2u;
                    if (c.V1 != c.V0) {
                        c.V0 = 0u;
                    }
                    else {
                        c.V0 = 0u;
                        c.V0 = 30u;
                        mem.WriteU16(c.S2 + 10u, (ushort)(0u));
                        mem.WriteU16(c.S2 + 8u, (ushort)(c.V0));
                        c.V0 = 0u;
                    }
                }
            }
            // Pops the frame pushed at entry; V0 is 0 on every path.
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Resumes func_80013F88's update branch just after its +40 store: it expects A0, A1, A3
        /// and V1 to hold the old +44, +40, +52 and +48 values, S0 the state block, S2 the
        /// countdown block and SP the 40-byte frame, and it leaves +40 unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80014014_pg(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // From here the steps match func_80013F88's update branch: +44 by 10, +52 by 6, the
            // amplitude +7 while below 511, the record loop, the call test and the countdown.
            c.V0 = c.A0 + 10u;
            mem.WriteU32(c.S0 + 44u, c.V0);
            c.V0 = c.A3 + 6u;
            mem.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = (c.V1 < 511u) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 + 7u;
            }
            else {
                c.V0 = c.V1 + 7u;
                mem.WriteU32(c.S0 + 48u, c.V0);
            }
            c.V0 = mem.ReadU32(c.S0 + 0u);
            c.T0 = 1u;
            c.V1 = mem.ReadU32(c.V0 + 8u);
            c.A2 = mem.ReadU32(c.S0 + 48u);
            c.T9 = mem.ReadU8(c.V1 + 3u);
            c.S1 = mem.ReadU16(c.V1 + 0u);
            c.V0 = (c.T0 < c.T9) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2148401152u;
            }
            else {
                c.V0 = 2148401152u;
                c.T2 = c.V0 + 4576u;
                // T3 and T7 are derived from A1 even though +40 is not written here, so they sit
                // one step past A1+14.
                c.T8 = c.A0 + 14u;
                c.T7 = c.A1 + 22u;
                c.T6 = c.A0 + 1034u;
                c.T5 = c.A3 + 10u;
                c.T4 = c.A0 + 18u;
                c.T3 = c.A1 + 1038u;
                c.A3 = 48u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = c.T9 >> 1;
                    c.V0 = (c.T0 < c.A1) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = c.T3 & 4095u;
                    }
                    else {
                        c.V0 = c.T3 & 4095u;
                        c.A1 = c.T0;
                    }
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T4 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T5 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.S4 = c.LO;
                    c.V0 = c.V1 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.A0 = c.LO;
                    c.V0 = c.S4 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = mem.ReadU32(c.S0 + 0u);
                    c.V1 = mem.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S4 = c.LO;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = c.V0 + c.S1;
                    mem.WriteU16(c.V1 + 32u, (ushort)(c.V0));
                    c.V0 = c.T6 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T7 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.V0 = c.T8 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)(int)(short)mem.ReadU16(c.V0 + 0u);
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A2);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.S4 = c.LO;
                    c.V0 = c.V1 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.A0 = c.LO;
                    c.V0 = c.S4 >> 16;
                    {
                        long _p = (long)((int)c.V0) * (long)((int)c.A1);
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    c.T3 = c.T3 + 1024u;
                    c.T0 = c.T0 + 1u;
                    c.T4 = c.T4 + 8u;
                    c.T5 = c.T5 + 4u;
                    c.V0 = mem.ReadU32(c.S0 + 0u);
                    c.T6 = c.T6 + 1024u;
                    c.V1 = mem.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S4 = c.LO;
                    c.V0 = c.V0 + c.S4;
                    mem.WriteU16(c.V1 + 34u, (ushort)(c.V0));
                    c.V0 = mem.ReadU32(c.S0 + 0u);
                    c.T7 = c.T7 + 8u;
                    c.V0 = mem.ReadU32(c.V0 + 44u);
                    c.T8 = c.T8 + 4u;
                    c.V0 = c.A3 + c.V0;
                    mem.WriteU16(c.V0 + 36u, (ushort)(0u));
                    c.V0 = (c.T0 < c.T9) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A3 = c.A3 + 48u;
                }
                c.A3 = c.A3 + 48u;
            }
            // The call test reads g afresh from 528482304+164, since A2's amplitude is no longer
            // needed after the loop.
            c.V0 = 528482304u;
            c.A2 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.A0 = 65536u;
            c.V0 = c.V0 & 1u;
            c.V1 = mem.ReadU32(c.A2 + 72u);
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 & c.A0;
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU32(c.A2 + 8u);
                c.V1 = mem.ReadU32(c.S0 + 36u);
                c.V0 = mem.ReadU32(c.V0 + 84u);
                c.V1 = mem.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 << 1;
                c.V1 = (c.V1 < c.V0) ? 1u : 0u;
                if (c.V1 == 0u) {
                    c.A1 = 1u;
                }
                else {
                    c.A1 = 1u;
                    c.A0 = mem.ReadU32(c.S0 + 0u);
                    c.A2 = c.A2 + 16u;
                    c.RA = 0x80014240u;
                    Recompiled.MediEvil_game.func_80096848(c, m);
                }
            }
            // S2 is never set in this method, so the countdown acts on whatever block S2 holds on
            // entry.
            c.V0 = mem.ReadU16(c.S2 + 8u);
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S2 + 8u, (ushort)(c.V0));
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) {
                c.V0 = 0u;
            }
            else {
                c.V0 = 0u;
                c.V1 = (uint)(int)(short)mem.ReadU16(c.S2 + 10u);
                c.V0 = 2u;
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                }
                else {
                    c.V0 = 0u;
                    c.V0 = 30u;
                    mem.WriteU16(c.S2 + 10u, (ushort)(0u));
                    mem.WriteU16(c.S2 + 8u, (ushort)(c.V0));
                    c.V0 = 0u;
                }
            }
            // Pops a frame this method did not push, restoring RA and S0–S4 from SP+16..+36.
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
