/*
 * Runs a set of game routines over an emulated MIPS register file (CpuContext) and PS memory. Each
 * routine takes its arguments in A0–A3, returns in V0, and keeps RA and the S registers it uses in
 * a frame it carves from SP and pops before returning; func_80012E90_dc is the exception and pops
 * a frame its caller built. Most routines reach one shared record through the word stored at
 * 528482304 + 164, plus the records its +116 and +144 fields point to. Several routines turn a
 * 12-bit angle (0–4095) into a point by reading a pair of signed halfwords from the table at
 * 2148401152 + 4576, scaling them and adding them to fixed offsets. func_80012B08 and
 * func_80012F2C both use the point (-21257, 20387) as that offset or centre.
 */
#nullable enable
#pragma warning disable CS8632

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Runs exactly 100 passes, each filling a stack record at SP+16 and passing it to
        /// func_800168A4, then updates flags on the shared record and makes a fixed series of game
        /// calls. RA and S0–S4 are saved in a 96-byte frame and restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012914(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP -= 96u;
            memory.WriteU32(c.SP + 76u, c.S1);
            c.S1 = 0u;
            // S3 is read once here, from field +144 of the shared record, so every pass calls
            // func_800168A4 with the same A0 (S3 + 320).
            c.V0 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 + 164u);
            c.V1 = 2147614720u;
            memory.WriteU32(c.SP + 88u, c.S4);
            // S4 is the base of a table of 32-bit words, indexed below by a value taken modulo 5.
            c.S4 = c.V1 - 15660u;
            memory.WriteU32(c.SP + 92u, c.RA);
            memory.WriteU32(c.SP + 84u, c.S3);
            memory.WriteU32(c.SP + 80u, c.S2);
            memory.WriteU32(c.SP + 72u, c.S0);
            c.S3 = memory.ReadU32(c.V0 + 144u);
            // Only the halfwords at SP+44 and SP+48 and the word at SP+52 are written inside the
            // loop; these fields are set once before it starts.
            c.V0 = 0xFFFFFFFFu;
            memory.WriteU16(c.SP + 16u, (ushort)c.V0);
            memory.WriteU16(c.SP + 36u, (ushort)0);
            memory.WriteU16(c.SP + 38u, (ushort)0);
            memory.WriteU16(c.SP + 40u, (ushort)0);
            memory.WriteU16(c.SP + 46u, (ushort)0);
            while (true)
            {
                // Polled once per pass so pending interrupt work runs during the 100 passes.
                Interrupts.Poll(c, m);

                c.S2 = 528482304u;
                c.RA = 2147559784u;
                MediEvil_game.func_800A43B8(c, m);
                // Low 8 bits minus 128 puts S0 in the range -128..127.
                c.S0 = c.V0 & 255u;
                c.S0 = c.S0 - 128u;
                c.RA = 2147559796u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = memory.ReadU32(c.S2 + 164u);
                // SP+44 becomes (h16*S0 + h20*V0) >> 12, where h16 and h20 are the signed
                // halfwords at +16 and +20 of the shared record and V0 is the second call's low 9
                // bits minus 128 (-128..383). Example: h16=4096, h20=0, S0=-5 gives -5.
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 16u);
                // The full 64-bit product is split into LO and HI as the MIPS mult does; only LO
                // is used here.
                long b = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V0 = c.V0 & 511u;
                c.A1 = c.LO;
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 20u);
                c.V0 = c.V0 - 128u;
                long e = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V1 = c.LO;
                c.V1 = c.A1 + c.V1;
                c.V1 = (uint)((int)c.V1 >> 12);
                memory.WriteU16(c.SP + 44u, (ushort)c.V1);
                // Same weighting with the halfwords at +28 and +32 gives the value stored at
                // SP+48.
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 28u);
                long n = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)n;
                c.HI = (uint)(n >> 32);
                c.A1 = c.LO;
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 32u);
                long p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                c.V1 = c.LO;
                c.V0 = c.A1 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 12);
                memory.WriteU16(c.SP + 48u, (ushort)c.V0);
                c.RA = 2147559900u;
                MediEvil_game.func_800A43B8(c, m);
                // 0x66666667 is the divide-by-5 multiplier: HI >> 1, minus the sign bit, truncates
                // V0/5, and V0 - 5*quotient is the remainder. Example: V0=17 gives quotient 3 and
                // remainder 2, so the word at S4+8 is stored at SP+52.
                c.V1 = 1717960704u;
                c.V1 = c.V1 | 26215u;
                long r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)r;
                c.HI = (uint)(r >> 32);
                // S1 counts passes and is incremented before the call, so the test below ends the
                // loop after the 100th call.
                c.S1 = c.S1 + 1u;
                c.A0 = c.S3 + 320u;
                c.A1 = c.SP + 16u;
                c.V1 = c.HI;
                c.A2 = (uint)((int)c.V1 >> 1);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A2 = c.A2 - c.V1;
                c.V1 = c.A2 << 2;
                c.V1 = c.V1 + c.A2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.V0 = memory.ReadU32(c.V0);
                c.A2 = 1u;
                memory.WriteU32(c.SP + 52u, c.V0);
                c.RA = 2147559976u;
                func_800168A4(c, m);
                c.V0 = (uint)(c.S1 < 100u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                // A0 is set to 122 on both exits, ready for the func_80048548 call after the loop.
                c.A0 = 122u;
            }
            c.A0 = 122u;
            // After the loop, bit 0x1000 is cleared (mask 61439) in the halfword at +8 of the
            // record reached through +116 then +4, and bit 0x10 is set in the shared record's word
            // at +80.
            c.V1 = memory.ReadU32(c.S2 + 164u);
            c.V0 = memory.ReadU32(c.V1 + 116u);
            c.A1 = memory.ReadU32(c.V0 + 4u);
            c.V0 = memory.ReadU16(c.A1 + 8u);
            c.V0 = c.V0 & 61439u;
            memory.WriteU16(c.A1 + 8u, (ushort)c.V0);
            c.V0 = memory.ReadU32(c.V1 + 80u);
            c.A1 = 1u;
            c.V0 = c.V0 | 16u;
            memory.WriteU32(c.V1 + 80u, c.V0);
            c.RA = 2147560048u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 44296u;
            c.A1 = 1u;
            c.A2 = c.A1;
            c.A3 = 0u;
            c.RA = 2147560068u;
            // Called with A0=44296, A1=A2=1, A3=0.
            MediEvil_game.func_8003BDC8(c, m);
            c.A0 = 44296u;
            c.A1 = 0u;
            c.RA = 2147560080u;
            // The V0 this call returns is passed as A0 to func_80047F60 below.
            MediEvil_game.func_80049B64(c, m);
            // The shared record's three words at +36/+40/+44 are parked in the frame because the
            // call to func_80047F60 comes in between; they are reloaded as A0–A2 for func_800485EC
            // with A3=1.
            c.A0 = memory.ReadU32(c.S2 + 164u);
            c.V1 = memory.ReadU32(c.A0 + 36u);
            memory.WriteU32(c.SP + 56u, c.V1);
            c.V1 = memory.ReadU32(c.A0 + 40u);
            memory.WriteU32(c.SP + 60u, c.V1);
            c.V1 = memory.ReadU32(c.A0 + 44u);
            c.A0 = c.V0;
            memory.WriteU32(c.SP + 64u, c.V1);
            c.RA = 2147560128u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = memory.ReadU32(c.SP + 56u);
            c.A1 = memory.ReadU32(c.SP + 60u);
            c.A2 = memory.ReadU32(c.SP + 64u);
            c.A3 = 1u;
            c.RA = 2147560148u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147560156u;
            MediEvil_game.func_80047F98(c, m);
            c.V1 = 2148466688u;
            c.RA = memory.ReadU32(c.SP + 92u);
            c.S4 = memory.ReadU32(c.SP + 88u);
            c.S3 = memory.ReadU32(c.SP + 84u);
            c.S2 = memory.ReadU32(c.SP + 80u);
            c.S1 = memory.ReadU32(c.SP + 76u);
            c.S0 = memory.ReadU32(c.SP + 72u);
            // Written after the saved registers are reloaded and just before the frame is popped;
            // only the low 16 bits of this constant are stored.
            c.V0 = 4294934554u;
            memory.WriteU16(c.V1 - 4356u, (ushort)c.V0);
            c.SP = c.SP + 96u;
        }

        /// <summary>
        /// A0 points to three words and A1 selects the mode. With A1 != 1 the loop runs once. With
        /// A1 == 1 it keeps advancing the angle at S0+2 and recomputing until the halfword at
        /// S0+0x208 falls below 205. Results go into the record S0 (shared record field +0x90) at
        /// +0x1E4..+0x208.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012B08(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 + 164u);
            c.SP -= 64u;

            memory.WriteU32(c.SP + 56u, c.RA);
            memory.WriteU32(c.SP + 52u, c.S1);
            memory.WriteU32(c.SP + 48u, c.S0);

            // The three input words are copied to SP+32..40, but the middle one is then replaced
            // by the sign-extended halfword at S0+0x1DC, so the second input word does not affect
            // the result.
            c.V1 = memory.ReadU32(c.A0);
            c.S0 = memory.ReadU32(c.V0 + 0x90u);
            memory.WriteU32(c.SP + 32u, c.V1);
            c.V0 = memory.ReadU32(c.A0 + 4u);
            memory.WriteU32(c.SP + 36u, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 8u);
            memory.WriteU32(c.SP + 40u, c.V0);
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 0x1DCu);
            c.S1 = c.A1;
            memory.WriteU32(c.SP + 36u, c.V0);

            while (true)
            {
                Interrupts.Poll(c, m);
                
                c.V0 = 528482304u;
                c.A1 = memory.ReadU32(c.V0 + 164u);
                // The halfword at S0+0x204 is cleared on every pass.
                memory.WriteU16(c.S0 + 0x204u, (ushort)0);
                c.V0 = memory.ReadU32(c.SP + 32u);
                // The shared record's words at +0x24/+0x28/+0x2C minus the working point give a
                // delta, kept at SP+16..24.
                c.A0 = memory.ReadU32(c.A1 + 0x24u);
                c.V1 = memory.ReadU32(c.SP + 36u);
                c.A0 = c.A0 - c.V0;
                memory.WriteU32(c.SP + 16u, c.A0);
                c.V0 = memory.ReadU32(c.A1 + 0x28u);
                c.V0 = c.V0 - c.V1;
                memory.WriteU32(c.SP + 20u, c.V0);
                c.V0 = memory.ReadU32(c.A1 + 0x2Cu);
                c.V1 = memory.ReadU32(c.SP + 40u);
                // Each delta is halved with an arithmetic shift and stored at S0+0x1F4..0x1FC; the
                // working point plus each half is stored at S0+0x1E4..0x1EC as the midpoint.
                // Example: point x=100 and record x=300 give delta 200, half 100, midpoint 200.
                c.A0 = (uint)((int)c.A0 >> 1);
                c.V0 = c.V0 - c.V1;
                memory.WriteU32(c.SP + 24u, c.V0);
                memory.WriteU32(c.S0 + 0x1F4u, c.A0);
                c.V0 = c.A0;
                long b = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V0 = memory.ReadU32(c.SP + 20u);
                c.A2 = c.LO;
                c.V0 = (uint)((int)c.V0 >> 1);
                long e = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                memory.WriteU32(c.S0 + 0x1F8u, c.V0);
                c.V0 = memory.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.V0 >> 1);
                memory.WriteU32(c.S0 + 0x1FCu, c.V0);
                c.V0 = c.A0;
                c.V1 = memory.ReadU32(c.SP + 32u);
                c.A1 = c.LO;
                c.A0 = memory.ReadU32(c.S0 + 0x1FCu);
                c.V0 = c.V0 + c.V1;
                long n = (long)(int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)n;
                c.HI = (uint)(n >> 32);
                memory.WriteU32(c.S0 + 0x1E4u, c.V0);
                c.V0 = memory.ReadU32(c.S0 + 0x1F8u);
                c.V1 = memory.ReadU32(c.SP + 36u);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S0 + 0x1E8u, c.V0);
                c.V1 = memory.ReadU32(c.SP + 40u);
                c.V0 = c.A0;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S0 + 0x1ECu, c.V0);
                // A0 is the sum of the three squared halves, and the value func_8009B1AC returns
                // in V0 drives the rest of the pass.
                c.A0 = c.A2 + c.A1;
                c.T0 = c.LO;
                c.A0 = c.A0 + c.T0;
                c.RA = 2147560472u;
                MediEvil_game.func_8009B1AC(c, m);

                // 0x88888889 is the divide-by-30 multiplier: HI plus V1, shifted right 4, minus
                // the sign bit, truncates V1/30. V1 is V0's sign-extended low 16 bits times 512
                // (<<16 then >>7). Example: V0=1500 gives V1=768000 and a quotient of 25600.
                c.A0 = 2290614272u;
                c.A0 = c.A0 | 34953u;
                c.V1 = c.V0 << 16;
                c.V1 = (uint)((int)c.V1 >> 7);
                long p = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                c.A2 = c.HI;
                c.A0 = c.A2 + c.V1;
                c.A0 = (uint)((int)c.A0 >> 4);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.A0 = c.A0 - c.V1;
                // 524288 is then divided by that quotient. Example: 524288 / 25600 = 20, which is
                // stored at S0+0x208.
                c.V1 = 524288u;
                // When the quotient is zero the division is skipped, so LO keeps whatever value it
                // already held.
                if (c.A0 != 0u)
                {
                    // This branch keeps C# from throwing on the one overflowing signed case,
                    // int.MinValue / -1. It cannot be reached here because the dividend is always
                    // 524288.
                    if (c.V1 == 2147483648u && c.A0 == 0xFFFFFFFFu)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.A0);
                        c.HI = (uint)((int)c.V1 % (int)c.A0);
                    }
                }
                c.A0 = c.LO;
                memory.WriteU16(c.S0 + 0x206u, (ushort)c.V0);
                c.V0 = 1u;
                // In any mode other than 1, the store is made and the loop ends after a single
                // pass.
                if (c.S1 != c.V0)
                {
                    memory.WriteU16(c.S0 + 0x208u, (ushort)c.A0);
                    break;
                }
                memory.WriteU16(c.S0 + 0x208u, (ushort)c.A0);
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // In mode 1 the loop stops once the signed 16-bit value at S0+0x208 is below 205.
                c.V0 = (uint)((int)c.V0 < 205 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = 2148401152u;
                    break;
                }
                c.A0 = 2148401152u;
                // Otherwise the angle at S0+2 is advanced by 1024, a quarter of the 4096 range,
                // and wrapped. Example: 3500 becomes 428.
                c.V0 = memory.ReadU16(c.S0 + 2u);
                c.A0 = c.A0 + 4576u;
                c.V0 = c.V0 + 1024u;
                c.V0 = c.V0 & 4095u;
                memory.WriteU16(c.S0 + 2u, (ushort)c.V0);
                c.V0 = c.V0 << 2;
                // The new point's first word is the table's first halfword for that angle, times
                // 45, shifted right 8, minus 21257. Example: 4096*45 = 184320, >> 8 = 720, - 21257
                // = -20537.
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)(short)memory.ReadU16(c.V0);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 8);
                c.V0 = c.V0 - 21257u;
                memory.WriteU32(c.SP + 32u, c.V0);
                // The middle word again comes from S0+0x1DC, so only the outer two words move as
                // the angle turns.
                c.V0 = (uint)(short)memory.ReadU16(c.S0 + 0x1DCu);
                memory.WriteU32(c.SP + 36u, c.V0);
                c.V0 = memory.ReadU16(c.S0 + 2u);
                c.V0 = c.V0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                // The third word uses the table's second halfword the same way, plus 20387.
                c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2u);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 8);
                c.V0 = c.V0 + 20387u;
                memory.WriteU32(c.SP + 40u, c.V0);
            }

            c.RA = memory.ReadU32(c.SP + 56u);
            c.S1 = memory.ReadU32(c.SP + 52u);
            c.S0 = memory.ReadU32(c.SP + 48u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// A0 points to a three-word output and the method returns 1 or 0 in V0. When the signed
        /// byte at +95 of the +116 record is not 1, it copies the shared record's +36/+40/+44 words
        /// to A0 and returns 1. Otherwise it steps a counter, computes a point from it and passes
        /// that point to func_800485EC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void func_80012D0C(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;

            c.V0 = 528482304u;
            c.V1 = memory.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 48u;
            memory.WriteU32(c.SP + 40u, c.S2);
            memory.WriteU32(c.SP + 44u, c.RA);
            memory.WriteU32(c.SP + 36u, c.S1);
            memory.WriteU32(c.SP + 32u, c.S0);
            c.V0 = memory.ReadU32(c.V1 + 116u);
            c.S1 = 1u;
            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 95u);
            c.S0 = memory.ReadU32(c.V1 + 144u);

            // In this path S2 stays 0 and V0 is 1 on return; the output at A0 is written only
            // here.
            if (c.V0 != c.S1)
            {
                c.S2 = 0u;
                c.V0 = memory.ReadU32(c.V1 + 36u);
                memory.WriteU32(c.A0, c.V0);
                c.V0 = memory.ReadU32(c.V1 + 40u);
                memory.WriteU32(c.A0 + 4u, c.V0);
                c.V1 = memory.ReadU32(c.V1 + 44u);
                c.V0 = c.S1;
                memory.WriteU32(c.A0 + 8u, c.V1);
            }
            else
            {
                c.S2 = 0u;
                // The step in the halfword at S0+520 is added to the counter in the halfword at
                // S0+516.
                c.V0 = memory.ReadU16(c.S0 + 516u);
                c.V1 = memory.ReadU16(c.S0 + 520u);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S0 + 516u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Once the signed counter reaches 2048 and the step is nonzero, the counter is
                // clamped to 2048, the step is zeroed, S2 is set to 1 and func_80048548(158, 1) is
                // called. Example: 2040 + 16 = 2056 is clamped to 2048. With a zero step the
                // counter is left as it is.
                c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V1 = 2148401152u;
                }
                else
                {
                    c.V1 = 2148401152u;
                    c.V0 = (uint)(short)memory.ReadU16(c.S0 + 520u);
                    if (c.V0 == 0u)
                    {
                        c.A0 = 158u;
                    }
                    else
                    {
                        c.A0 = 158u;
                        c.S2 = 1u;
                        c.A1 = c.S2;
                        c.V0 = 2048u;
                        memory.WriteU16(c.S0 + 516u, (ushort)c.V0);
                        memory.WriteU16(c.S0 + 520u, (ushort)0);
                        c.RA = 2147560888u;
                        MediEvil_game.func_80048548(c, m);
                        c.V1 = 2148401152u;
                    }
                }

                // The counter's low 12 bits select a pair of signed halfwords, t0 and t1, from the
                // angle table.
                c.V0 = memory.ReadU16(c.S0 + 516u);
                c.V1 = c.V1 + 4576u;
                c.V0 = c.V0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                // X = (w500*t1 >> 12) + w484; Y = (w504*t1 >> 12) - (h518*t0 >> 12) + w488; Z =
                // (w508*t1 >> 12) + w492. All fields are on S0, and each value is both stored at
                // SP+16..24 and left in A0–A2.
                c.A2 = (uint)(short)memory.ReadU16(c.V0 + 2u);
                c.V1 = memory.ReadU32(c.S0 + 500u);
                long b = (long)(int)c.V1 * (long)(int)c.A2;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V1 = memory.ReadU16(c.V0);
                c.T1 = c.LO;
                c.A0 = (uint)((int)c.T1 >> 12);
                memory.WriteU32(c.SP + 16u, c.A0);
                c.V0 = memory.ReadU32(c.S0 + 504u);
                long e = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V1 = c.V1 << 16;
                c.A1 = c.LO;
                c.V0 = (uint)(short)memory.ReadU16(c.S0 + 518u);
                c.V1 = (uint)((int)c.V1 >> 16);
                long n = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)n;
                c.HI = (uint)(n >> 32);
                c.A1 = (uint)((int)c.A1 >> 12);
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 12);
                c.A1 = c.A1 - c.V0;
                memory.WriteU32(c.SP + 20u, c.A1);
                c.V0 = memory.ReadU32(c.S0 + 508u);
                long p = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                c.V1 = c.LO;
                c.A2 = (uint)((int)c.V1 >> 12);
                memory.WriteU32(c.SP + 24u, c.A2);
                c.V0 = memory.ReadU32(c.S0 + 484u);
                c.A0 = c.A0 + c.V0;
                memory.WriteU32(c.SP + 16u, c.A0);
                c.V0 = memory.ReadU32(c.S0 + 488u);
                c.A1 = c.A1 + c.V0;
                memory.WriteU32(c.SP + 20u, c.A1);
                c.V0 = memory.ReadU32(c.S0 + 492u);
                // A3=1 is the fourth argument to func_800485EC, which receives X, Y and Z in
                // A0–A2.
                c.A3 = 1u;
                c.A2 = c.A2 + c.V0;
                memory.WriteU32(c.SP + 24u, c.A2);
                c.RA = 2147561072u;
                MediEvil_game.func_800485EC(c, m);
                // The check looks four steps ahead: if counter + 4*step >= 2048, bit 0x20000 is
                // set in the shared record's word at +84. Example: 2000 + 4*16 = 2064 sets it.
                c.V1 = (uint)(short)memory.ReadU16(c.S0 + 520u);
                c.V0 = (uint)(short)memory.ReadU16(c.S0 + 516u);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    c.V0 = 528482304u;
                    c.A0 = memory.ReadU32(c.V0 + 164u);
                    c.V0 = memory.ReadU32(c.A0 + 84u);
                    c.V1 = 131072u;
                    c.V0 = c.V0 | c.V1;
                    memory.WriteU32(c.A0 + 84u, c.V0);
                    c.V0 = 1u;
                }

                // Only on a call that clamped the counter (S2 == 1) is bit 0x40000 set, followed
                // by func_8002EB88(2, 0, 0) and func_80048548(158, 1).
                if (c.S2 != c.V0)
                {
                    c.V0 = 528482304u;
                }
                else
                {
                    c.V0 = 528482304u;
                    c.A0 = 2u;
                    c.A1 = 0u;
                    c.A3 = memory.ReadU32(c.V0 + 164u);
                    c.A2 = c.A1;
                    c.V0 = memory.ReadU32(c.A3 + 84u);
                    c.V1 = 262144u;
                    c.V0 = c.V0 | c.V1;
                    memory.WriteU32(c.A3 + 84u, c.V0);
                    c.RA = 2147561176u;
                    MediEvil_game.func_8002EB88(c, m);
                    c.A0 = 158u;
                    c.A1 = 1u;
                    c.RA = 2147561188u;
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = 528482304u;
                }

                c.V0 = memory.ReadU32(c.V0 + 164u);
                c.A0 = memory.ReadU32(c.V0 + 116u);
                // If the signed byte at +92 of the +116 record equals 16, it is cleared and the
                // method returns 0 instead of 1.
                c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
                c.V0 = 16u;
                if (c.V1 != c.V0)
                {
                    c.V0 = c.S1;
                }
                else
                {
                    c.V0 = c.S1;
                    memory.WriteU8(c.A0 + 92u, (byte)0);
                    c.S1 = 0u;
                    c.V0 = c.S1;
                }
            }

            c.RA = memory.ReadU32(c.SP + 44u);
            c.S2 = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Runs the same steps as the closing part of func_80012D0C, starting at the setting of bit
        /// 0x20000. It builds no frame: V0 must already hold 528482304, S1 and S2 must hold the
        /// values that method uses, and a 48-byte frame with RA and S0–S2 at +44..+32 must already
        /// be on SP, because this method pops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_dc(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;

            // The shared record's address is read through the caller's V0, which must equal
            // 528482304.
            c.A0 = memory.ReadU32(c.V0 + 164u);
            c.V0 = memory.ReadU32(c.A0 + 84u);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A0 + 84u, c.V0);
            c.V0 = 1u;

            // S2 comes from the caller; only a value of 1 triggers the flag and the two calls.
            if (c.S2 != c.V0)
            {
                c.V0 = 528482304u;
            }
            else
            {
                c.V0 = 528482304u;
                c.A0 = 2u;
                c.A1 = 0u;
                c.A3 = memory.ReadU32(c.V0 + 164u);
                c.A2 = c.A1;
                c.V0 = memory.ReadU32(c.A3 + 84u);
                c.V1 = 262144u;
                c.V0 = c.V0 | c.V1;
                memory.WriteU32(c.A3 + 84u, c.V0);

                c.RA = 2147561176u;
                MediEvil_game.func_8002EB88(c, m);
                c.A0 = 158u;
                c.A1 = 1u;
                c.RA = 2147561188u;
                MediEvil_game.func_80048548(c, m);
                c.V0 = 528482304u;
            }
            c.V0 = memory.ReadU32(c.V0 + 164u);
            c.A0 = memory.ReadU32(c.V0 + 116u);
            c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
            c.V0 = 16u;

            if (c.V1 != c.V0)
            {
                // V0 returns the caller's S1, or 0 when the byte at +92 was 16.
                c.V0 = c.S1;
            }
            else
            {
                c.V0 = c.S1;
                memory.WriteU8(c.A0 + 92u, (byte)0);
                c.S1 = 0u;
                c.V0 = c.S1;
            }

            // Restores registers from, and pops, the frame the caller built.
            c.RA = memory.ReadU32(c.SP + 44u);
            c.S2 = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// The object is reached through the word at 2148466688 - 9412 and then the pointer at
        /// +1328. When that object is more than 300 units from (-21257, 20387) on its first and
        /// third words, func_8003B088 is used to reset the angle at S0+2. Either way, S0+4 is then
        /// set to the opposite angle and S0+6 to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F2C(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;

            c.V0 = 2148466688u;
            c.V0 = memory.ReadU32(c.V0 - 9412u);
            c.SP = c.SP - 48u;
            memory.WriteU32(c.SP + 44u, c.RA);
            memory.WriteU32(c.SP + 40u, c.S0);
            c.A1 = memory.ReadU32(c.V0 + 1328u);
            c.V0 = memory.ReadU32(c.A1 + 36u);
            // Adding 21257 and subtracting 20387 measures the object's offset from (-21257,
            // 20387), the same centre func_80012B08 adds its table points to.
            c.V0 = c.V0 + 21257u;
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = memory.ReadU32(c.A1 + 44u);
            c.A0 = c.LO;
            c.V0 = c.V0 - 20387u;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.V1 = 528482304u;
            c.V1 = memory.ReadU32(c.V1 + 164u);
            c.S0 = memory.ReadU32(c.V1 + 144u);
            // 65536 | 24464 = 90000 = 300 squared. The unsigned compare takes the branch only when
            // the squared distance is strictly greater.
            c.V0 = 65536u;
            c.V0 = c.V0 | 24464u;
            c.T1 = c.LO;
            c.A0 = c.A0 + c.T1;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 4294946039u;
            }
            else
            {
                // 4294946039 is -21257 as a 32-bit value, so the frame at SP+16 holds the point
                // (-21257, object's word at +40, 20387).
                c.V0 = 4294946039u;
                memory.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 20387u;
                c.A0 = c.A1 + 36u;
                c.V1 = memory.ReadU32(c.A1 + 40u);
                c.A1 = c.SP + 16u;
                c.A2 = c.SP + 32u;
                c.A3 = 0u;
                memory.WriteU32(c.SP + 24u, c.V0);
                memory.WriteU32(c.SP + 20u, c.V1);
                c.RA = 2147561408u;
                // Called as func_8003B088(object + 36, SP+16, SP+32, 0); the halfword it leaves at
                // SP+34 becomes the new angle at S0+2.
                MediEvil_game.func_8003B088(c, m);
                c.V0 = memory.ReadU16(c.SP + 34u);
                memory.WriteU16(c.S0 + 2u, (ushort)c.V0);
            }
            // Within the 300-unit radius, S0+2 keeps its old value. S0+4 gets that angle plus half
            // the 4096 range. Example: 3000 + 2048 = 5048, & 4095 = 952.
            c.V0 = memory.ReadU16(c.S0 + 2u);
            c.V1 = 1u;
            memory.WriteU16(c.S0 + 6u, (ushort)c.V1);
            c.V0 = c.V0 + 2048u;
            c.V0 = c.V0 & 4095u;
            memory.WriteU16(c.S0 + 4u, (ushort)c.V0);
            c.RA = memory.ReadU32(c.SP + 44u);
            c.S0 = memory.ReadU32(c.SP + 40u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Calls func_80046D74 with A1=1 and A0 set to 14 or 15. 15 is chosen only when
        /// func_800A43B8 returns an odd value and the object is more than 300 units from the shared
        /// record on their first and third words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012FF4(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;

            c.V0 = 2148466688u;
            c.V1 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 - 9412u);
            c.A1 = memory.ReadU32(c.V1 + 164u);
            c.SP = c.SP - 24u;
            memory.WriteU32(c.SP + 20u, c.RA);
            memory.WriteU32(c.SP + 16u, c.S0);
            c.A0 = memory.ReadU32(c.V0 + 1328u);
            c.V1 = memory.ReadU32(c.A1 + 36u);
            c.V0 = memory.ReadU32(c.A0 + 36u);
            // The squared distance is kept in S0 so it survives the func_800A43B8 call.
            c.V0 = c.V0 - c.V1;
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = memory.ReadU32(c.A0 + 44u);
            c.V1 = memory.ReadU32(c.A1 + 44u);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.V1 = c.LO;
            c.S0 = c.A2 + c.V1;
            c.RA = 2147561548u;
            MediEvil_game.func_800A43B8(c, m);

            // Only bit 0 of the returned value is tested. A squared distance of exactly 90000
            // still gives 14 because the compare is strict.
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.A0 = 14u;
            }
            else
            {
                c.A0 = 14u;
                c.V0 = 65536u;
                c.V0 = c.V0 | 24464u;
                c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A0 = 15u;
                }
            }
            c.A1 = 1u;
            c.RA = 2147561592u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Makes the same two calls, func_8002EB88(2, 0, 0) then func_80048548(158, 1), that
        /// func_80012D0C makes when its counter is clamped. The 24-byte frame saves only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void func_80013088(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            
            c.SP = c.SP - 24u;
            c.A0 = 2u;
            c.A1 = 0u;
            memory.WriteU32(c.SP + 16u, c.RA);
            c.A2 = c.A1;
            c.RA = 2147561632u;
            MediEvil_game.func_8002EB88(c, m);
            c.A0 = 158u;
            c.A1 = 1u;
            c.RA = 2147561644u;
            MediEvil_game.func_80048548(c, m);
            c.RA = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
