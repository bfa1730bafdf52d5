/*
 * Sets up state for the object whose address sits at offset 144 of the shared record R (R's
 * address is read from 528482304+164), then runs one of several handlers chosen by a type byte.
 * func_800930F8 saves RA and S0–S7 in a 56-byte frame, seeds the object, then uses the byte at
 * offset 6 of the record at R+12 to index a word table whose value selects a case; bytes of 14 or
 * more skip the table. Most cases end in a shared tail that acts on flag bits 1, 2 and 3 of the
 * halfword at S1+16 and restores the frame. Other cases take a shorter exit that calls helpers
 * chosen by S2 and S1, and unmatched table values go to Dispatcher.Call. func_800931D0 and
 * func_800931D8 run parts of the same work without a frame of their own, so they need SP and S1 as
 * func_800930F8 leaves them after its prologue.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Entry point. After this prologue S1 holds the object pointer, and every later step
        /// writes through it. Because S1 is one of the saved registers, it survives the helper
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800930F8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Reserves 56 bytes. RA goes to SP+48 and S7 down to S0 go to SP+44 through SP+16, and
            // every full exit below reloads those same slots.
            c.SP = c.SP - 56u;
            c.A0 = 1u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S7);
            mem.WriteU32(c.SP + 40u, c.S6);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.A1 = c.A0;
            c.RA = 2148086072u;
            // Calls func_80046D74 with A0 and A1 both 1 before the object is touched.
            func_80046D74(c, m);
            // Clears the byte at +18 and the flag halfword at +16, so the tail sees no flags
            // unless a case sets them.
            mem.WriteU8(c.S1 + 18u, (byte)0);
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            mem.WriteU16(c.S1 + 16u, (ushort)0);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            // Copies the three words at R+36, R+40 and R+44 into S1+0, +4 and +8. The tail later
            // uses the copy at +4.
            mem.WriteU32(c.S1 + 0u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            mem.WriteU32(c.S1 + 4u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            mem.WriteU32(c.S1 + 8u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V1 = mem.ReadU8(c.V0 + 6u);
            c.V0 = 8u;
            // func_80047FC8 runs only when the type byte is not 8.
            if (c.V1 != c.V0) {
                c.RA = 2148086156u;
                func_80047FC8(c, m);
            }
            // Re-reads R and the type byte after the calls above, so any change made by those
            // calls is seen here.
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            c.V1 = mem.ReadU8(c.V0 + 6u);
            // V0 becomes 1 only for bytes 0 to 13, which have table entries. Any larger byte only
            // sets flag bits 0 and 1.
            c.V0 = (uint)(c.V1 < 14u ? 1 : 0);
            bool useShortEpilogue = false;
            if (c.V0 == 0u) {
                c.V0 = 2148270080u;
                c.V0 = mem.ReadU16(c.S1 + 16u);
                c.V0 = c.V0 | 3u;
                mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
            } else {
                // The table starts at 2148270080+26916 and has 4-byte entries. For example, byte 3
                // reads the word 12 bytes past the start.
                c.V0 = 2148270080u;
                c.V0 = c.V0 + 26916u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // The loaded word is compared against the known targets below. Any other value is
                // handled by the default arm.
                switch (c.V0) {
                    case 2148086224u:
                        // This case leaves the flags at 0, so the tail makes no flag-driven calls.
                        mem.WriteU16(c.S1 + 16u, (ushort)0);
                        break;
                    case 2148086232u:
                        c.A0 = 528482304u;
                        c.A0 = mem.ReadU32(c.A0 + 164u);
                        c.V1 = mem.ReadU32(c.A0 + 12u);
                        c.V0 = mem.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 & 512u;
                        // Bit 512 of the word at offset 40 of R+12's record acts as a first-time
                        // marker. On the first run the duration-like value 600 is stored at +20
                        // and the bit is set. On later runs the value is taken from offset 48 of
                        // the same record instead.
                        if (c.V0 == 0u) {
                            c.V0 = 600u;
                            mem.WriteU32(c.S1 + 20u, c.V0);
                            c.V1 = mem.ReadU32(c.A0 + 12u);
                            c.V0 = mem.ReadU32(c.V1 + 40u);
                            c.V0 = c.V0 | 512u;
                            mem.WriteU32(c.V1 + 40u, c.V0);
                        } else {
                            c.V0 = 600u;
                            c.V0 = mem.ReadU32(c.V1 + 48u);
                            mem.WriteU32(c.S1 + 20u, c.V0);
                        }
                        c.V1 = mem.ReadU32(c.S1 + 20u);
                        c.V0 = 300u;
                        mem.WriteU16(c.S1 + 26u, (ushort)0);
                        // Computes 300 minus the value at +20. A negative result is clamped to 0,
                        // and the halfword at +24 is cleared either way.
                        c.V1 = c.V0 - c.V1;
                        if ((int)c.V1 >= 0) {
                            mem.WriteU16(c.S1 + 24u, (ushort)0);
                        } else {
                            mem.WriteU16(c.S1 + 24u, (ushort)0);
                            c.V1 = 0u;
                        }
                        c.A0 = 72u;
                        c.A1 = 0u;
                        c.S7 = c.A1;
                        c.S6 = c.S1;
                        c.S2 = c.S1;
                        c.S5 = 44u;
                        c.S4 = 28u;
                        c.V0 = 528482304u;
                        c.V0 = mem.ReadU32(c.V0 + 164u);
                        // The arithmetic shift by 6 divides by 64, rounding down. For example, a
                        // value of 44 at +20 gives 256 >> 6 = 4 at +26, and 600 gives 0.
                        c.V1 = (uint)((int)c.V1 >> 6);
                        mem.WriteU16(c.S1 + 26u, (ushort)c.V1);
                        c.V1 = mem.ReadU32(c.V0 + 84u);
                        c.S3 = c.S1;
                        // R+132 is zeroed and bit 3 of R+84 is set before func_80048548 is called
                        // with 72 and 0.
                        mem.WriteU32(c.V0 + 132u, 0u);
                        c.V1 = c.V1 | 8u;
                        mem.WriteU32(c.V0 + 84u, c.V1);
                        c.RA = 2148086408u;
                        func_80048548(c, m);
                        // Runs exactly twice, as S7 goes 0, 1, 2. Pass i uses the 8-byte slot at
                        // S1+28+8i, the 32-byte block at S1+44+32i and the word at S1+108+4i.
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // Clears the first halfword of this pass's slot. The low 12 bits of
                            // func_800A43B8's result then go into the next halfword, and the third
                            // halfword is cleared.
                            mem.WriteU16(c.S3 + 28u, (ushort)0);
                            c.RA = 2148086416u;
                            func_800A43B8(c, m);
                            c.A0 = c.S1 + c.S4;
                            c.S0 = c.S1 + c.S5;
                            c.A1 = c.S0;
                            c.V1 = c.S3 + 28u;
                            c.V0 = c.V0 & 4095u;
                            mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                            mem.WriteU16(c.V1 + 4u, (ushort)0);
                            c.RA = 2148086448u;
                            // func_800A7A3C receives the slot at S1+28+8i and the block at
                            // S1+44+32i.
                            func_800A7A3C(c, m);
                            c.A0 = 2148401152u;
                            c.A0 = c.A0 + 896u;
                            c.A1 = c.S0;
                            c.A2 = 128u;
                            c.A3 = 0u;
                            c.V1 = 528482304u;
                            c.V1 = mem.ReadU32(c.V1 + 164u);
                            // The strides advance here, but A1 already holds the old block
                            // address, so func_800A48D0 still gets this pass's block.
                            c.S5 = c.S5 + 32u;
                            c.V0 = mem.ReadU32(c.V1 + 36u);
                            c.S4 = c.S4 + 8u;
                            // Copies R+36..44 into the block at offsets +20..+28, that is
                            // S1+64+32i through S1+72+32i.
                            mem.WriteU32(c.S2 + 64u, c.V0);
                            c.V0 = mem.ReadU32(c.V1 + 40u);
                            c.S3 = c.S3 + 8u;
                            mem.WriteU32(c.S2 + 68u, c.V0);
                            c.V0 = mem.ReadU32(c.V1 + 44u);
                            c.S7 = c.S7 + 1u;
                            mem.WriteU32(c.S2 + 72u, c.V0);
                            c.RA = 2148086520u;
                            // Called with the fixed address 2148401152+896, the block, 128 and 0.
                            // Its result is kept at S1+108+4i and passed to func_8009F530 along
                            // with the word at GP+1504 and 0.
                            func_800A48D0(c, m);
                            c.A0 = c.V0;
                            c.A2 = 0u;
                            mem.WriteU32(c.S6 + 108u, c.A0);
                            c.S6 = c.S6 + 4u;
                            c.A1 = mem.ReadU32(c.GP + 1504u);
                            c.S2 = c.S2 + 32u;
                            c.RA = 2148086548u;
                            func_8009F530(c, m);
                            // The loop exits once S7 reaches 2.
                            c.V0 = (uint)((int)c.S7 < 2 ? 1 : 0);
                            if (c.V0 == 0u) {
                                break;
                            }
                            // On the second pass, func_800A43B8 receives this 15 in A0.
                            c.A0 = 15u;
                        }
                        c.A0 = 15u;
                        c.A1 = 1u;
                        c.RA = 2148086568u;
                        // After both passes, func_80046D74 is called with 15 and 1, and control
                        // falls through to the shared tail.
                        func_80046D74(c, m);
                        break;
                    case 2148086576u:
                        // This case sets flag bits 0 and 1. It stores func_800A403C(64, 0)'s
                        // result at +116 and passes that result on to func_80094430.
                        c.A0 = 64u;
                        c.V0 = mem.ReadU16(c.S1 + 16u);
                        c.A1 = 0u;
                        c.V0 = c.V0 | 3u;
                        mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                        c.RA = 2148086600u;
                        func_800A403C(c, m);
                        c.A0 = c.V0;
                        mem.WriteU32(c.S1 + 116u, c.A0);
                        c.RA = 2148086612u;
                        func_80094430(c, m);
                        break;
                    case 2148086620u:
                        // This case only sets flag bits 0 and 1, so the tail makes the
                        // func_800485EC call.
                        c.V0 = mem.ReadU16(c.S1 + 16u);
                        c.V0 = c.V0 | 3u;
                        mem.WriteU16(c.S1 + 16u, (ushort)c.V0);
                        break;
                    case 2148088756u:
                        // The record at GP+1384 holds a counter at +0, a total at +4 and a cap at
                        // +8. Each visit adds 225 to the counter. A sum of 300 or less is stored
                        // as is.
                        c.A0 = mem.ReadU32(c.GP + 1384u);
                        c.V0 = mem.ReadU32(c.A0);
                        c.S1 = 74u;
                        c.A1 = c.V0 + 225u;
                        c.V0 = (uint)((int)c.A1 < 301 ? 1 : 0);
                        if (c.V0 != 0u) {
                            mem.WriteU32(c.A0, c.A1);
                        } else {
                            mem.WriteU32(c.A0, c.A1);
                            c.V0 = 458096640u;
                            c.V0 = c.V0 | 33205u;
                            // Signed 64-bit product, split into LO and HI. Only HI is used: it is
                            // shifted right by 5 and corrected for sign to form a quotient q.
                            long product = ((long)(int)c.A1 * (int)c.V0);
                            c.LO = (uint)product;
                            c.HI = (uint)((ulong)product >> 32);
                            // V1 is 0 for non-negative sums and all ones for negative ones.
                            // Subtracting it adds 1 to a negative quotient.
                            c.V1 = (uint)((int)c.A1 >> 31);
                            c.A2 = mem.ReadU32(c.A0 + 8u);
                            c.T0 = c.HI;
                            c.V0 = (uint)((int)c.T0 >> 5);
                            c.V0 = c.V0 - c.V1;
                            // Forms q*300 from shifts and adds: q*5, then times 15 (×16 minus
                            // one), then times 4.
                            c.V1 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.V1 << 4;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V1 = mem.ReadU32(c.A0 + 4u);
                            // The remainder is added to the total. For example, a counter of 100
                            // gives a sum of 325, HI 34, q 1 and remainder 25, so the total grows
                            // by 25.
                            c.V0 = c.A1 - c.V0;
                            c.V1 = c.V1 + c.V0;
                            // Keeps the smaller of the new total and the cap in A2. That value is
                            // stored at +4, and the counter is reset to 300.
                            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                            if (c.V0 == 0u) {
                                mem.WriteU32(c.A0 + 4u, c.V1);
                            } else {
                                mem.WriteU32(c.A0 + 4u, c.V1);
                                c.A2 = c.V1;
                            }
                            c.V0 = 300u;
                            mem.WriteU32(c.A0 + 4u, c.A2);
                            mem.WriteU32(c.A0, c.V0);
                        }
                        c.A0 = 2u;
                        c.RA = 2148088888u;
                        // Calls func_80075E30(2). The following call to func_80078208 takes stack
                        // arguments 4096 and 2148401152-26436+1180 at SP+16 and SP+20.
                        func_80075E30(c, m);
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = 1048576u;
                        c.A3 = c.A3 | 24800u;
                        c.V0 = 2148401152u;
                        c.V0 = c.V0 - 26436u;
                        c.V1 = 4096u;
                        c.A0 = mem.ReadU32(c.V0 + 1388u);
                        c.V0 = c.V0 + 1180u;
                        mem.WriteU32(c.SP + 16u, c.V1);
                        mem.WriteU32(c.SP + 20u, c.V0);
                        c.RA = 2148088936u;
                        func_80078208(c, m);
                        // S1 was set to 74 above, so the short exit also calls func_80066E28 with
                        // 74.
                        useShortEpilogue = true;
                        break;
                    case 2148088944u:
                        c.A0 = 1u;
                        c.RA = 2148088952u;
                        // Calls func_80094A40(1) first. It then sets bit 1 of byte +52 in the
                        // element whose offset comes from the word at 2148466688-4564, added to
                        // the pointer at GP+1384.
                        func_80094A40(c, m);
                        c.S1 = 96u;
                        c.A1 = 0u;
                        c.V0 = 2148466688u;
                        c.V1 = mem.ReadU32(c.GP + 1384u);
                        c.V0 = mem.ReadU32(c.V0 - 4564u);
                        c.A2 = c.A1;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1 + 52u);
                        c.A3 = 1048576u;
                        c.V0 = c.V0 | 2u;
                        mem.WriteU8(c.V1 + 52u, (byte)c.V0);
                        c.V0 = 2148401152u;
                        c.A0 = mem.ReadU32(c.V0 - 25080u);
                        c.A3 = c.A3 | 24800u;
                        mem.WriteU32(c.SP + 16u, 0u);
                        mem.WriteU32(c.SP + 20u, 0u);
                        c.RA = 2148089020u;
                        // func_80078208 gets the word at 2148401152-25080, zeros in A1 and A2, and
                        // 1048576|24800, with both stack arguments 0.
                        func_80078208(c, m);
                        useShortEpilogue = true;
                        break;
                    case 2148089028u:
                        // Adds 300 to both +4 and +8 of the record at GP+1384, then calls
                        // func_80075E30(2).
                        c.A1 = mem.ReadU32(c.GP + 1384u);
                        c.A0 = 2u;
                        c.V0 = mem.ReadU32(c.A1 + 4u);
                        c.V1 = mem.ReadU32(c.A1 + 8u);
                        c.V0 = c.V0 + 300u;
                        c.V1 = c.V1 + 300u;
                        mem.WriteU32(c.A1 + 4u, c.V0);
                        mem.WriteU32(c.A1 + 8u, c.V1);
                        c.RA = 2148089064u;
                        func_80075E30(c, m);
                        c.V1 = 528482304u;
                        c.V1 = mem.ReadU32(c.V1 + 164u);
                        c.V0 = mem.ReadU32(c.V1 + 36u);
                        // Builds a three-word vector at SP+24 from R+36..44.
                        mem.WriteU32(c.SP + 24u, c.V0);
                        c.A2 = mem.ReadU32(c.V1 + 40u);
                        mem.WriteU32(c.SP + 28u, c.A2);
                        c.V0 = mem.ReadU32(c.V1 + 44u);
                        mem.WriteU32(c.SP + 32u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 8u);
                        c.A0 = 42u;
                        c.V0 = mem.ReadU16(c.V0 + 88u);
                        c.A1 = c.SP + 24u;
                        // The shift left by 16 then arithmetic right by 17 sign-extends the
                        // halfword and halves it, rounding down. For example, 40 gives 20 and
                        // 65516 gives -10; that amount is subtracted from the middle word.
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 17);
                        c.A2 = c.A2 - c.V0;
                        mem.WriteU32(c.SP + 28u, c.A2);
                        c.RA = 2148089148u;
                        func_80076B68(c, m);
                        useShortEpilogue = true;
                        break;
                    case 2148089156u:
                        // These cases only choose the arguments for the short exit. S2 is used for
                        // func_80075FBC and S1 for func_80066E28.
                        c.S2 = 10u;
                        c.S1 = 75u;
                        useShortEpilogue = true;
                        break;
                    case 2148089168u:
                        c.S2 = 50u;
                        c.S1 = 81u;
                        c.V0 = 72u;
                        mem.WriteU32(c.SP + 16u, c.V0);
                        c.A0 = 75u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        c.RA = 2148089204u;
                        // Calls func_80066E28 with 75, zeros and a stack argument of 72. The short
                        // exit then calls it again with 81.
                        func_80066E28(c, m);
                        useShortEpilogue = true;
                        break;
                    case 2148089212u:
                        c.S2 = 1u;
                        c.S1 = 75u;
                        useShortEpilogue = true;
                        break;
                    case 2148089224u:
                        c.V0 = 2148401152u;
                        c.V1 = c.V0 + 1000u;
                        c.V0 = 2148401152u;
                        c.A1 = c.V0 - 24760u;
                        c.S0 = c.V1 + 2u;
                        // Walks 4-byte entries from 2148401152+1000 until the first halfword of an
                        // entry equals A0. There is no bound, so a match must exist. S0 tracks
                        // each entry's second halfword.
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU16(c.V1);
                            if (c.V0 == c.A0) {
                                c.V1 = 528482304u;
                                c.V1 = mem.ReadU32(c.V1 + 164u);
                                c.V0 = mem.ReadU32(c.V1 + 36u);
                                mem.WriteU32(c.SP + 24u, c.V0);
                                c.A0 = mem.ReadU32(c.V1 + 40u);
                                mem.WriteU32(c.SP + 28u, c.A0);
                                c.V0 = mem.ReadU32(c.V1 + 44u);
                                mem.WriteU32(c.SP + 32u, c.V0);
                                c.V0 = mem.ReadU32(c.V1 + 8u);
                                c.V0 = mem.ReadU16(c.V0 + 88u);
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 17);
                                c.A0 = c.A0 - c.V0;
                                mem.WriteU32(c.SP + 28u, c.A0);
                                c.A0 = mem.ReadU16(c.S0);
                                // The entry's second halfword k selects a 20-byte record from
                                // 2148401152-24760. For example, k=3 gives an offset of 60.
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.A1;
                                c.V0 = mem.ReadU32(c.V0);
                                c.V0 = c.V0 & 8u;
                                // When bit 3 of that record's first word is clear, func_80076B68
                                // is called with k and the adjusted vector at SP+24. In every case
                                // func_8005E07C(k, 1) then runs.
                                if (c.V0 == 0u) {
                                    c.A1 = c.SP + 24u;
                                    c.RA = 2148089392u;
                                    func_80076B68(c, m);
                                    c.A0 = mem.ReadU16(c.S0);
                                }
                                c.A1 = 1u;
                                c.RA = 2148089404u;
                                func_8005E07C(c, m);
                                break;
                            }
                            c.S0 = c.S0 + 4u;
                            c.V1 = c.V1 + 4u;
                        }
                        useShortEpilogue = true;
                        break;
                    default:
                        // Unmatched targets are run through Dispatcher.Call, and this method
                        // returns at once without any exit code.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            if (useShortEpilogue) {
                // A nonzero S2 calls func_80075FBC with R+36, S2 and 1. A nonzero S1 calls
                // func_80066E28 with S1, zeros and a stack argument of 0.
                if (c.S2 == 0u) {
                    c.A1 = c.S2;
                } else {
                    c.A1 = c.S2;
                    c.A0 = 528482304u;
                    c.A0 = mem.ReadU32(c.A0 + 164u);
                    c.A2 = 1u;
                    c.A0 = c.A0 + 36u;
                    c.RA = 2148089452u;
                    func_80075FBC(c, m);
                }
                if (c.S1 == 0u) {
                    c.A0 = c.S1;
                } else {
                    c.A0 = c.S1;
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 2148089480u;
                    func_80066E28(c, m);
                }
                // Reloads RA from SP+52 and S2 to S0 from SP+48 to SP+40, then pops the 56-byte
                // frame.
                c.RA = mem.ReadU32(c.SP + 52u);
                c.S2 = mem.ReadU32(c.SP + 48u);
                c.S1 = mem.ReadU32(c.SP + 44u);
                c.S0 = mem.ReadU32(c.SP + 40u);
                c.SP = c.SP + 56u;
                return;
            }
            // Flag bit 1 calls func_800485EC with R+36, the copy at +4 minus 125, R+44 and 1. For
            // example, a copy of 500 passes 375.
            c.V0 = mem.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.A3 = 1u;
            } else {
                c.A3 = 1u;
                c.V0 = 528482304u;
                c.V0 = mem.ReadU32(c.V0 + 164u);
                c.A1 = mem.ReadU32(c.S1 + 4u);
                c.A0 = mem.ReadU32(c.V0 + 36u);
                c.A2 = mem.ReadU32(c.V0 + 44u);
                c.A1 = c.A1 - 125u;
                c.RA = 2148086684u;
                func_800485EC(c, m);
            }
            // Bit 2 takes priority over bit 3. Each picks a different table of 4-byte entries,
            // indexed by the byte at +18. When neither bit is set, func_8004B54C is skipped.
            c.V1 = mem.ReadU16(c.S1 + 16u);
            c.V0 = c.V1 & 4u;
            bool callTableEntry = true;
            if (c.V0 == 0u) {
                c.A0 = 0u;
                c.V0 = c.V1 & 8u;
                c.A2 = c.A0;
                if (c.V0 == 0u) {
                    callTableEntry = false;
                } else {
                    c.A1 = mem.ReadU8(c.S1 + 18u);
                    c.V0 = 2148466688u;
                    c.V0 = c.V0 - 9832u;
                }
            } else {
                c.A0 = 0u;
                c.A1 = mem.ReadU8(c.S1 + 18u);
                c.V0 = 2148466688u;
                // The bit-2 table starts 8 bytes below the bit-3 table. For example, a byte of 2
                // on the bit-2 path reaches the same address as entry 0 on the bit-3 path.
                c.V0 = c.V0 - 9840u;
                c.A2 = c.A0;
            }
            if (callTableEntry) {
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V0;
                c.RA = 2148086760u;
                func_8004B54C(c, m);
            }
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.A1 = mem.ReadU32(c.A0 + 12u);
            c.V1 = mem.ReadU8(c.A1 + 6u);
            c.V0 = 8u;
            // func_80046D74(13, 1) runs only when three conditions hold: the type byte is not 8,
            // bit 15 of R+72 is set, and byte +48 of the R+12 record is 4.
            if (c.V1 != c.V0) {
                c.V0 = mem.ReadU32(c.A0 + 72u);
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 4u;
                } else {
                    c.V0 = 4u;
                    c.V1 = mem.ReadU8(c.A1 + 48u);
                    if (c.V1 != c.V0) {
                        c.A0 = 13u;
                    } else {
                        c.A0 = 13u;
                        c.A1 = 1u;
                        c.RA = 2148086840u;
                        func_80046D74(c, m);
                    }
                }
            }
            // Restores RA and S7–S0 from the slots the prologue wrote, and releases the frame.
            c.RA = mem.ReadU32(c.SP + 48u);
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

        /// <summary>
        /// Runs only the shared tail, after clearing the flags. It reads the object from S1 and the
        /// saved registers from func_800930F8's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800931D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // With the flags just set to 0, the bit 1, 2 and 3 tests all fail. Only the final
            // type-byte check can still make a call.
            mem.WriteU16(c.S1 + 16u, (ushort)0);
            c.V0 = mem.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.A3 = 1u;
            } else {
                c.A3 = 1u;
                c.V0 = 528482304u;
                c.V0 = mem.ReadU32(c.V0 + 164u);
                c.A1 = mem.ReadU32(c.S1 + 4u);
                c.A0 = mem.ReadU32(c.V0 + 36u);
                c.A2 = mem.ReadU32(c.V0 + 44u);
                c.A1 = c.A1 - 125u;
                c.RA = 2148086684u;
                func_800485EC(c, m);
            }
            c.V1 = mem.ReadU16(c.S1 + 16u);
            c.V0 = c.V1 & 4u;
            bool callTableEntry = true;
            if (c.V0 == 0u) {
                c.A0 = 0u;
                c.V0 = c.V1 & 8u;
                c.A2 = c.A0;
                if (c.V0 == 0u) {
                    callTableEntry = false;
                } else {
                    c.A1 = mem.ReadU8(c.S1 + 18u);
                    c.V0 = 2148466688u;
                    c.V0 = c.V0 - 9832u;
                }
            } else {
                c.A0 = 0u;
                c.A1 = mem.ReadU8(c.S1 + 18u);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 9840u;
                c.A2 = c.A0;
            }
            if (callTableEntry) {
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V0;
                c.RA = 2148086760u;
                func_8004B54C(c, m);
            }
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.A1 = mem.ReadU32(c.A0 + 12u);
            c.V1 = mem.ReadU8(c.A1 + 6u);
            c.V0 = 8u;
            if (c.V1 != c.V0) {
                c.V0 = mem.ReadU32(c.A0 + 72u);
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 4u;
                } else {
                    c.V0 = 4u;
                    c.V1 = mem.ReadU8(c.A1 + 48u);
                    if (c.V1 != c.V0) {
                        c.A0 = 13u;
                    } else {
                        c.A0 = 13u;
                        c.A1 = 1u;
                        c.RA = 2148086840u;
                        func_80046D74(c, m);
                    }
                }
            }
            // Pops 56 bytes that this method never pushed, which is why the caller's frame must be
            // live.
            c.RA = mem.ReadU32(c.SP + 48u);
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

        /// <summary>
        /// Runs the first-time/duration setup and the two-pass loop from case 2148086232, followed
        /// by the shared tail. It relies on func_800930F8's frame and on S1 being set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800931D8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.V1 = mem.ReadU32(c.A0 + 12u);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 & 512u;
            if (c.V0 == 0u) {
                c.V0 = 600u;
                mem.WriteU32(c.S1 + 20u, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 12u);
                c.V0 = mem.ReadU32(c.V1 + 40u);
                c.V0 = c.V0 | 512u;
                mem.WriteU32(c.V1 + 40u, c.V0);
            } else {
                c.V0 = 600u;
                c.V0 = mem.ReadU32(c.V1 + 48u);
                mem.WriteU32(c.S1 + 20u, c.V0);
            }
            // Clamped as in the case above: 300 minus the value at +20, never below 0, then
            // shifted right by 6 into +26.
            c.V1 = mem.ReadU32(c.S1 + 20u);
            c.V0 = 300u;
            mem.WriteU16(c.S1 + 26u, (ushort)0);
            c.V1 = c.V0 - c.V1;
            if ((int)c.V1 >= 0) {
                mem.WriteU16(c.S1 + 24u, (ushort)0);
            } else {
                mem.WriteU16(c.S1 + 24u, (ushort)0);
                c.V1 = 0u;
            }
            c.A0 = 72u;
            c.A1 = 0u;
            c.S7 = c.A1;
            c.S6 = c.S1;
            c.S2 = c.S1;
            c.S5 = 44u;
            c.S4 = 28u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = (uint)((int)c.V1 >> 6);
            mem.WriteU16(c.S1 + 26u, (ushort)c.V1);
            c.V1 = mem.ReadU32(c.V0 + 84u);
            c.S3 = c.S1;
            mem.WriteU32(c.V0 + 132u, 0u);
            c.V1 = c.V1 | 8u;
            mem.WriteU32(c.V0 + 84u, c.V1);
            c.RA = 2148086408u;
            func_80048548(c, m);
            // Same two passes, with the same slot, block and result strides as the case body.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                mem.WriteU16(c.S3 + 28u, (ushort)0);
                c.RA = 2148086416u;
                func_800A43B8(c, m);
                c.A0 = c.S1 + c.S4;
                c.S0 = c.S1 + c.S5;
                c.A1 = c.S0;
                c.V1 = c.S3 + 28u;
                c.V0 = c.V0 & 4095u;
                mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                mem.WriteU16(c.V1 + 4u, (ushort)0);
                c.RA = 2148086448u;
                func_800A7A3C(c, m);
                c.A0 = 2148401152u;
                c.A0 = c.A0 + 896u;
                c.A1 = c.S0;
                c.A2 = 128u;
                c.A3 = 0u;
                c.V1 = 528482304u;
                c.V1 = mem.ReadU32(c.V1 + 164u);
                c.S5 = c.S5 + 32u;
                c.V0 = mem.ReadU32(c.V1 + 36u);
                c.S4 = c.S4 + 8u;
                mem.WriteU32(c.S2 + 64u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40u);
                c.S3 = c.S3 + 8u;
                mem.WriteU32(c.S2 + 68u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 44u);
                c.S7 = c.S7 + 1u;
                mem.WriteU32(c.S2 + 72u, c.V0);
                c.RA = 2148086520u;
                func_800A48D0(c, m);
                c.A0 = c.V0;
                c.A2 = 0u;
                mem.WriteU32(c.S6 + 108u, c.A0);
                c.S6 = c.S6 + 4u;
                c.A1 = mem.ReadU32(c.GP + 1504u);
                c.S2 = c.S2 + 32u;
                c.RA = 2148086548u;
                func_8009F530(c, m);
                c.V0 = (uint)((int)c.S7 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = 15u;
            }
            c.A0 = 15u;
            c.A1 = 1u;
            c.RA = 2148086568u;
            func_80046D74(c, m);
            // From here on, the flag-driven tail matches func_800930F8's. Whichever flags are set
            // at +16 decide which helpers run.
            c.V0 = mem.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.A3 = 1u;
            } else {
                c.A3 = 1u;
                c.V0 = 528482304u;
                c.V0 = mem.ReadU32(c.V0 + 164u);
                c.A1 = mem.ReadU32(c.S1 + 4u);
                c.A0 = mem.ReadU32(c.V0 + 36u);
                c.A2 = mem.ReadU32(c.V0 + 44u);
                c.A1 = c.A1 - 125u;
                c.RA = 2148086684u;
                func_800485EC(c, m);
            }
            c.V1 = mem.ReadU16(c.S1 + 16u);
            c.V0 = c.V1 & 4u;
            bool callTableEntry = true;
            if (c.V0 == 0u) {
                c.A0 = 0u;
                c.V0 = c.V1 & 8u;
                c.A2 = c.A0;
                if (c.V0 == 0u) {
                    callTableEntry = false;
                } else {
                    c.A1 = mem.ReadU8(c.S1 + 18u);
                    c.V0 = 2148466688u;
                    c.V0 = c.V0 - 9832u;
                }
            } else {
                c.A0 = 0u;
                c.A1 = mem.ReadU8(c.S1 + 18u);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 9840u;
                c.A2 = c.A0;
            }
            if (callTableEntry) {
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V0;
                c.RA = 2148086760u;
                func_8004B54C(c, m);
            }
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.A1 = mem.ReadU32(c.A0 + 12u);
            c.V1 = mem.ReadU8(c.A1 + 6u);
            c.V0 = 8u;
            if (c.V1 != c.V0) {
                c.V0 = mem.ReadU32(c.A0 + 72u);
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 4u;
                } else {
                    c.V0 = 4u;
                    c.V1 = mem.ReadU8(c.A1 + 48u);
                    if (c.V1 != c.V0) {
                        c.A0 = 13u;
                    } else {
                        c.A0 = 13u;
                        c.A1 = 1u;
                        c.RA = 2148086840u;
                        func_80046D74(c, m);
                    }
                }
            }
            // Frees the 56 bytes reserved by func_800930F8 and reloads the registers it saved.
            c.RA = mem.ReadU32(c.SP + 48u);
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
