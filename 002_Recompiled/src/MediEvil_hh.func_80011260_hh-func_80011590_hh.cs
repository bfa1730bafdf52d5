/*
 * Scales one record's vertex data by a fixed-point factor, runs its vertices through the Gte
 * coprocessor, and stores one projected word per vertex into an output array. Then it either moves
 * on to the next record or unwinds the shared 160-byte stack frame. func_80011260_hh and
 * func_80011298_hh both do the per-record work; the second starts partway in, with A0 and S0
 * already set by its caller. Both end in func_800114CC, which advances FP by one 44-byte record,
 * adds the vertex count to S4 and loops through func_80010950 or pops the frame. All four methods
 * rely on the caller's frame layout at SP+16 to SP+164.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
        // func_80011260_hh
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011260_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // The two signed 32-bit values multiplied here give the scale. Only the low word is
            // used: shifted right logically by 12 and offset by 4096, so S0 is a 4.12 fixed-point
            // factor around 1.0. Example: 8192 * 2048 = 16777216, >> 12 = 4096, so S0 = 8192.
            c.V0 = mem.ReadU32(c.SP + 56u);
            c.V1 = mem.ReadU32(c.T9 + 44u);
            long __Mult_result = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)__Mult_result;
            c.HI = (uint)(__Mult_result >> 32);
            c.T8 = c.LO;
            c.V0 = c.T8 >> 12;
            c.S0 = c.V0 + 4096u;
            c.T9 = 528482304u;
            c.V0 = 2148466688u;
            c.A1 = mem.ReadU32(c.T9 + 52u);
            // If A0 is a 3x3 matrix of 16-bit entries stored row by row, with a 6-byte row stride,
            // then offsets 0, 8 and 16 are its diagonal. The three writes below fill it with S0 as
            // a uniform scale.
            c.A0 = c.V0 + 14788u;
            mem.WriteU16(c.V0 + 14788u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 8u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 16u, (ushort)c.S0);
            c.RA = 2147553948u;
            // Receives that matrix in A0 and the word stored at 528482304 + 52 in A1, which is the
            // same transform structure that is updated and loaded into the Gte further down.
            MediEvil_game.func_800A4F4C(c, m);
            // FP points at the current record. The word at its offset 8 leads to a second pointer,
            // and A0 then addresses two vectors of three signed halfwords, at A0 and A0 + 56.
            c.V0 = mem.ReadU32(c.FP + 8u);
            c.A0 = mem.ReadU32(c.V0 + 8u);
            c.V1 = (uint)(short)(mem.ReadU16(c.A0));
            c.V0 = (uint)(short)(mem.ReadU16(c.A0 + 56u));
            // A1 recovers the bare scale (product >> 12) without the 4096 bias. Each component
            // below is the sum of the two vectors' components times A1, negated and arithmetically
            // shifted by 13. That is half of a >> 12 product, so it is the negated scaled
            // midpoint. Example: sum 100, A1 2048 gives 204800 >> 13 = 25, stored as -25.
            c.A1 = c.S0 - 4096u;
            c.V1 = c.V1 + c.V0;
            long __Mult_result0 = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)__Mult_result0;
            c.HI = (uint)(__Mult_result0 >> 32);
            c.A2 = c.A0 + 56u;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            // The three negated halfwords go to SP+16, SP+18 and SP+20 and form the vector handed
            // to the two calls below.
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)(short)(mem.ReadU16(c.A0 + 2u));
            c.V1 = (uint)(short)(mem.ReadU16(c.A2 + 2u));
            c.V0 = c.V0 + c.V1;
            long __Mult_result1 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)__Mult_result1;
            c.HI = (uint)(__Mult_result1 >> 32);
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = (uint)(short)(mem.ReadU16(c.A0 + 4u));
            c.V1 = (uint)(short)(mem.ReadU16(c.A2 + 4u));
            c.V0 = c.V0 + c.V1;
            long __Mult_result2 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)__Mult_result2;
            c.HI = (uint)(__Mult_result2 >> 32);
            c.A0 = c.S5;
            c.A1 = c.SP + 16u;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147554092u;
            // A1 and A2 both point at SP+16, so func_800A4588 reads and writes the same 3-halfword
            // buffer, with S5 as its first argument.
            MediEvil_game.func_800A4588(c, m);
            c.A1 = c.SP + 16u;
            // SP+164 lies just above this 160-byte frame. Offset 160 of the pointer found there is
            // passed as A0, with the vector at SP+16 as input and SP+24 as the place for three
            // words.
            c.T8 = mem.ReadU32(c.SP + 164u);
            c.A2 = c.SP + 24u;
            c.A0 = c.T8 + 160u;
            c.RA = 2147554112u;
            MediEvil_game.func_800A4880(c, m);
            c.T9 = 528482304u;
            c.A0 = mem.ReadU32(c.T9 + 52u);
            // The three words left at SP+24, SP+28 and SP+32 are added into offsets 20, 24 and 28
            // of the transform structure, so its translation now includes this record's offset.
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 24u);
            c.V1 = mem.ReadU32(c.SP + 28u);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 28u);
            c.V1 = mem.ReadU32(c.SP + 32u);
            c.T8 = c.T8 + 52u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 28u, c.V0);
            // The structure is loaded into Gte control registers: five words from offsets 0 to 16
            // go to registers 0 to 4 and the updated words at 20 to 28 go to 5 to 7. The loads
            // must follow the additions above, or the old translation would be used.
            c.T8 = mem.ReadU32(c.T8);
            c.T4 = mem.ReadU32(c.T8);
            c.T5 = mem.ReadU32(c.T8 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147554196u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147554200u);
            c.T4 = mem.ReadU32(c.T8 + 8u);
            c.T5 = mem.ReadU32(c.T8 + 12u);
            c.T6 = mem.ReadU32(c.T8 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147554216u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147554220u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147554224u);
            c.T9 = c.T9 + 52u;
            c.T9 = mem.ReadU32(c.T9);
            c.T4 = mem.ReadU32(c.T9 + 20u);
            c.T5 = mem.ReadU32(c.T9 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147554248u);
            c.T6 = mem.ReadU32(c.T9 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147554256u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147554260u);
            // S3 is the input vertex array, 8 bytes (two words) per vertex. The vertex count is
            // the 16-bit value at the start of the record.
            c.A2 = c.S3;
            c.V1 = mem.ReadU16(c.FP);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            // The high word of count * 2863311531, shifted right by 1, gives count / 3. Example:
            // count 7 gives a high word of 4, and 4 >> 1 = 2. The first loop handles that many
            // groups of three vertices.
            ulong __Mult_result3 = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)__Mult_result3;
            c.HI = (uint)(__Mult_result3 >> 32);
            // The output base is the word at offset 8 of the block at 2147614720 - 15888, plus
            // four times the word at that block's start, plus four times S4. S4 is the running
            // output index, so each record continues where the previous one ended.
            c.V0 = 2147614720u;
            c.A0 = c.V0 - 15888u;
            c.V1 = mem.ReadU32(c.V0 - 15888u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            // Three interleaved output pointers start 12, 8 and 4 bytes before the base. Each
            // iteration adds 12 to them before storing, so the first group lands at base, base+4
            // and base+8.
            c.A0 = c.V0 - 12u;
            c.V1 = c.V0 - 8u;
            c.A1 = c.V0 - 4u;
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            c.S0 = c.V0 & 65535u;

            // S0 is tested before the decrement, so a count of 0 runs no iteration. The decrement
            // on exit leaves S0 at uint.MaxValue, and func_800114CC restores S0 from the stack
            // without reading it.
            while (true)
            {
                c.V0 = c.S0;

                if (c.V0 == 0)
                {
                    c.S0 = c.S0 - 1u;
                    break;
                }

                c.S0 = c.S0 - 1u;

                // Polling on every iteration lets pending interrupts be serviced during long
                // vertex runs.
                ZalriVel.Runtime.Interrupts.Poll(c, m);

                {
                    uint tmp0 = mem.ReadU32(c.A2);
                    // Six words, three vertices of 8 bytes, go into Gte data registers 0 to 5.
                    // Rtpt then transforms all three at once through the matrix and translation
                    // loaded above.
                    ZalriVel.Runtime.Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.A2 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, tmp1);
                    uint tmp2 = mem.ReadU32(c.A2 + 8u);
                    ZalriVel.Runtime.Gte.Write(2, tmp2);
                    uint tmp3 = mem.ReadU32(c.A2 + 12u);
                    ZalriVel.Runtime.Gte.Write(3, tmp3);
                    uint tmp4 = mem.ReadU32(c.A2 + 16u);
                    ZalriVel.Runtime.Gte.Write(4, tmp4);
                    uint tmp5 = mem.ReadU32(c.A2 + 20u);
                    ZalriVel.Runtime.Gte.Write(5, tmp5);
                    ZalriVel.Runtime.Gte.Rtpt(12, false);
                }

                c.A0 = c.A0 + 12u;
                c.V1 = c.V1 + 12u;
                c.A1 = c.A1 + 12u;
                c.A2 = c.A2 + 24u;

                {
                    // Results come back from data registers 12 to 14 and go to three consecutive
                    // words, keeping one output word per vertex in input order.
                    uint tmp0 = ZalriVel.Runtime.Gte.Read(12);
                    mem.WriteU32(c.A0, tmp0);
                    uint tmp1 = ZalriVel.Runtime.Gte.Read(13);
                    mem.WriteU32(c.V1, tmp1);
                    uint tmp2 = ZalriVel.Runtime.Gte.Read(14);
                    mem.WriteU32(c.A1, tmp2);
                }
            }

            // The count is read again to get count mod 3: q = (high word >> 1), then count - (q*2
            // + q). Example: 7 - 6 = 1, so one vertex is left for single transforms.
            c.A0 = mem.ReadU16(c.FP);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            ulong __Mult_result4 = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)__Mult_result4;
            c.HI = (uint)(__Mult_result4 >> 32);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 65535u;

            // The vertices left over from the groups of three go through Rtps one at a time. A2
            // and A1 carry on from where the first loop stopped, and A1 advances by 4 before each
            // store, so the output stays contiguous.
            while (true)
            {
                c.V0 = c.S0;

                if (c.V0 == 0)
                {
                    c.S0 = c.S0 - 1u;
                    break;
                }

                c.S0 = c.S0 - 1u;

                ZalriVel.Runtime.Interrupts.Poll(c, m);

                {
                    uint tmp0 = mem.ReadU32(c.A2);
                    ZalriVel.Runtime.Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.A2 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, tmp1);
                    ZalriVel.Runtime.Gte.Rtps(12, false);
                }

                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 + 8u;

                {
                    uint tmp0 = ZalriVel.Runtime.Gte.Read(14);
                    mem.WriteU32(c.A1, tmp0);
                }
            }

            // Hands the shared stack frame and registers to the common tail, which chooses between
            // looping to the next record and returning.
            func_800114CC(c, m);
        }

        // func_80011298_hh
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011298_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // Takes over at the third diagonal write of func_80011260_hh, with A0 and S0 already
            // set by the caller, and from there runs the same midpoint, transform, Gte load and
            // two-loop projection steps.
            mem.WriteU16(c.A0 + 16u, (ushort)c.S0);
            c.V0 = mem.ReadU32(c.FP + 8u);
            c.A0 = mem.ReadU32(c.V0 + 8u);
            c.V1 = (uint)(short)(mem.ReadU16(c.A0));
            c.V0 = (uint)(short)(mem.ReadU16(c.A0 + 56u));
            c.A1 = c.S0 - 4096u;
            c.V1 = c.V1 + c.V0;
            long __Mult_result = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)__Mult_result;
            c.HI = (uint)(__Mult_result >> 32);
            c.A2 = c.A0 + 56u;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)(short)(mem.ReadU16(c.A0 + 2u));
            c.V1 = (uint)(short)(mem.ReadU16(c.A2 + 2u));
            c.V0 = c.V0 + c.V1;
            long __Mult_result0 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)__Mult_result0;
            c.HI = (uint)(__Mult_result0 >> 32);
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = (uint)(short)(mem.ReadU16(c.A0 + 4u));
            c.V1 = (uint)(short)(mem.ReadU16(c.A2 + 4u));
            c.V0 = c.V0 + c.V1;
            long __Mult_result1 = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)__Mult_result1;
            c.HI = (uint)(__Mult_result1 >> 32);
            c.A0 = c.S5;
            c.A1 = c.SP + 16u;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147554092u;
            // As in func_80011260_hh, the SP+16 vector is both input and output of this call.
            MediEvil_game.func_800A4588(c, m);
            c.A1 = c.SP + 16u;
            c.T8 = mem.ReadU32(c.SP + 164u);
            c.A2 = c.SP + 24u;
            c.A0 = c.T8 + 160u;
            c.RA = 2147554112u;
            MediEvil_game.func_800A4880(c, m);
            c.T9 = 528482304u;
            c.A0 = mem.ReadU32(c.T9 + 52u);
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 24u);
            c.V1 = mem.ReadU32(c.SP + 28u);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 28u);
            c.V1 = mem.ReadU32(c.SP + 32u);
            c.T8 = c.T8 + 52u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 28u, c.V0);
            c.T8 = mem.ReadU32(c.T8);
            c.T4 = mem.ReadU32(c.T8);
            c.T5 = mem.ReadU32(c.T8 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147554196u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147554200u);
            c.T4 = mem.ReadU32(c.T8 + 8u);
            c.T5 = mem.ReadU32(c.T8 + 12u);
            c.T6 = mem.ReadU32(c.T8 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147554216u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147554220u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147554224u);
            c.T9 = c.T9 + 52u;
            c.T9 = mem.ReadU32(c.T9);
            c.T4 = mem.ReadU32(c.T9 + 20u);
            c.T5 = mem.ReadU32(c.T9 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147554248u);
            c.T6 = mem.ReadU32(c.T9 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147554256u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147554260u);
            // The same triple-then-single projection follows, using the count at FP and the output
            // base derived from S4.
            c.A2 = c.S3;
            c.V1 = mem.ReadU16(c.FP);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            ulong __Mult_result2 = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)__Mult_result2;
            c.HI = (uint)(__Mult_result2 >> 32);
            c.V0 = 2147614720u;
            c.A0 = c.V0 - 15888u;
            c.V1 = mem.ReadU32(c.V0 - 15888u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0 - 12u;
            c.V1 = c.V0 - 8u;
            c.A1 = c.V0 - 4u;
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            c.S0 = c.V0 & 65535u;

            while (true)
            {
                c.V0 = c.S0;

                if (c.V0 == 0)
                {
                    c.S0 = c.S0 - 1u;
                    break;
                }

                c.S0 = c.S0 - 1u;

                ZalriVel.Runtime.Interrupts.Poll(c, m);

                {
                    uint tmp0 = mem.ReadU32(c.A2);
                    ZalriVel.Runtime.Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.A2 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, tmp1);
                    uint tmp2 = mem.ReadU32(c.A2 + 8u);
                    ZalriVel.Runtime.Gte.Write(2, tmp2);
                    uint tmp3 = mem.ReadU32(c.A2 + 12u);
                    ZalriVel.Runtime.Gte.Write(3, tmp3);
                    uint tmp4 = mem.ReadU32(c.A2 + 16u);
                    ZalriVel.Runtime.Gte.Write(4, tmp4);
                    uint tmp5 = mem.ReadU32(c.A2 + 20u);
                    ZalriVel.Runtime.Gte.Write(5, tmp5);
                    ZalriVel.Runtime.Gte.Rtpt(12, false);
                }

                c.A0 = c.A0 + 12u;
                c.V1 = c.V1 + 12u;
                c.A1 = c.A1 + 12u;
                c.A2 = c.A2 + 24u;

                {
                    uint tmp0 = ZalriVel.Runtime.Gte.Read(12);
                    mem.WriteU32(c.A0, tmp0);
                    uint tmp1 = ZalriVel.Runtime.Gte.Read(13);
                    mem.WriteU32(c.V1, tmp1);
                    uint tmp2 = ZalriVel.Runtime.Gte.Read(14);
                    mem.WriteU32(c.A1, tmp2);
                }
            }

            c.A0 = mem.ReadU16(c.FP);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            ulong __Mult_result3 = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)__Mult_result3;
            c.HI = (uint)(__Mult_result3 >> 32);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 65535u;

            while (true)
            {
                c.V0 = c.S0;

                if (c.V0 == 0)
                {
                    c.S0 = c.S0 - 1u;
                    break;
                }

                c.S0 = c.S0 - 1u;

                ZalriVel.Runtime.Interrupts.Poll(c, m);

                {
                    uint tmp0 = mem.ReadU32(c.A2);
                    ZalriVel.Runtime.Gte.Write(0, tmp0);
                    uint tmp1 = mem.ReadU32(c.A2 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, tmp1);
                    ZalriVel.Runtime.Gte.Rtps(12, false);
                }

                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 + 8u;

                {
                    uint tmp0 = ZalriVel.Runtime.Gte.Read(14);
                    mem.WriteU32(c.A1, tmp0);
                }
            }

            // Continues in the shared tail, exactly like func_80011260_hh.
            func_800114CC(c, m);
        }

        // func_800114CC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800114CC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // If bit 0x8000 of the halfword at offset 2 of the object saved at SP+64 is set, and
            // bit 0x10 at offset 10 of the object saved at SP+72 is also set, the word at SP+92
            // grows by 32. It is left unchanged if either bit is clear.
            c.T9 = mem.ReadU32(c.SP + 64u);
            c.V0 = mem.ReadU16(c.T9 + 2u);
            c.V0 = c.V0 & 32768u;

            if (c.V0 != 0)
            {
                c.T8 = mem.ReadU32(c.SP + 72u);
                c.V0 = mem.ReadU16(c.T8 + 10u);
                c.V0 = c.V0 & 16u;

                if (c.V0 != 0)
                {
                    c.T9 = mem.ReadU32(c.SP + 92u);
                    c.T9 = c.T9 + 32u;
                    mem.WriteU32(c.SP + 92u, c.T9);
                }
            }

            // FP moves forward by 44 bytes to the next record, and the record's vertex count is
            // added to S4, the output index, on both paths below.
            c.V1 = mem.ReadU16(c.FP);
            c.FP = c.FP + 44u;
            // The counter at SP+88 is incremented and stored before the comparison. While it stays
            // below the word at offset 12 of the object saved at SP+80, control goes back through
            // func_80010950 for another record.
            c.T8 = mem.ReadU32(c.SP + 88u);
            c.T9 = mem.ReadU32(c.SP + 80u);
            c.T8 = c.T8 + 1u;
            mem.WriteU32(c.SP + 88u, c.T8);
            c.V0 = mem.ReadU32(c.T9 + 12u);
            c.V0 = (c.T8 < c.V0) ? 1u : 0u;

            if (c.V0 != 0)
            {
                c.S4 = c.S4 + c.V1;
                func_80010950(c, m);
                return;
            }

            c.S4 = c.S4 + c.V1;
            c.T8 = mem.ReadU32(c.SP + 100u);

            // When the word at SP+100 is nonzero, nothing is stored here and the method goes
            // straight to the epilogue.
            if (c.T8 != 0)
            {
                c.V0 = 528482304u;
            }
            else
            {
                // A1 is the halfword at offset 142 minus 1. S7 is shifted right arithmetically by
                // the halfword at offset 140, masked to 0 to 31.
                c.V0 = 528482304u;
                c.V0 = mem.ReadU16(c.V0 + 142u);
                c.V1 = 2147614720u;
                c.A1 = c.V0 - 1u;
                c.V0 = 528482304u;
                c.V0 = mem.ReadU16(c.V0 + 140u);
                c.V1 = c.V1 - 15888u;
                c.A0 = (uint)((int)c.S7 >> (int)(c.V0 & 31));
                // The word finally left at offset 16 is the signed minimum of the shifted S7 and
                // that limit. Example: S7 = 20480 and shift 8 give 80. A limit of 64 stores 63,
                // while a limit of 200 stores 80.
                c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;

                if (c.V0 == 0)
                {
                    mem.WriteU32(c.V1 + 16u, c.A0);
                }
                else
                {
                    mem.WriteU32(c.V1 + 16u, c.A0);
                    c.A1 = c.A0;
                }

                mem.WriteU32(c.V1 + 16u, c.A1);
            }

            // Restores RA, FP and S0 to S7 from SP+120 to SP+156 and pops the 160-byte frame.
            // Callers must have saved them at these offsets.
            c.RA = mem.ReadU32(c.SP + 156u);
            c.FP = mem.ReadU32(c.SP + 152u);
            c.S7 = mem.ReadU32(c.SP + 148u);
            c.S6 = mem.ReadU32(c.SP + 144u);
            c.S5 = mem.ReadU32(c.SP + 140u);
            c.S4 = mem.ReadU32(c.SP + 136u);
            c.S3 = mem.ReadU32(c.SP + 132u);
            c.S2 = mem.ReadU32(c.SP + 128u);
            c.S1 = mem.ReadU32(c.SP + 124u);
            c.S0 = mem.ReadU32(c.SP + 120u);
            c.SP = c.SP + 160u;

            return;
        }

        // func_80011590_hh
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011590_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // Pops the same 160-byte frame but restores only S0 to S5. RA, FP, S6 and S7 keep
            // their current values.
            c.S5 = mem.ReadU32(c.SP + 140u);
            c.S4 = mem.ReadU32(c.SP + 136u);
            c.S3 = mem.ReadU32(c.SP + 132u);
            c.S2 = mem.ReadU32(c.SP + 128u);
            c.S1 = mem.ReadU32(c.SP + 124u);
            c.S0 = mem.ReadU32(c.SP + 120u);
            c.SP = c.SP + 160u;

            return;
        }
    }
}
