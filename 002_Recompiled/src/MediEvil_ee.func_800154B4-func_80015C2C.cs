/*
 * Moves a point along a path stored as a table of 8-byte points, one step per call. func_800154B4
 * steps forward and func_80015774 steps backward, and both work on the record reached through the
 * word at 0x1F8000A4 and its field at +144. That record holds a signed 16-bit phase at +0, which
 * moves in steps of 256 through a 4096-wide segment, and a segment index at +2. It also holds
 * start and end values copied from consecutive table entries. From these each step interpolates
 * three values in 12-bit fixed point, passes them to MediEvil_game routines, and may call
 * func_80015ACC once per segment. func_80015C2C fills such a record before stepping, func_80015B44
 * links list entries to 12-byte records, and func_80015A3C and func_80015A80 are a small countdown
 * and a flag check.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
        /// <summary>
        /// Adds 256 to the phase; on reaching 4096 it moves to the next segment and reloads that
        /// segment's endpoints, then positions by interpolation. No inputs come in registers:
        /// everything is read through the record at [[0x1F8000A4]+144], which S1 holds for the
        /// whole call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800154B4(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            ctx.V0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.V0 + 164u);
            // Opens a 32-byte frame and saves RA, S1 and S0 in the slots restored at the end,
            // because the calls below may overwrite these registers.
            ctx.SP = ctx.SP - 32u;
            mem.WriteU32(ctx.SP + 24u, ctx.RA);
            mem.WriteU32(ctx.SP + 20u, ctx.S1);
            mem.WriteU32(ctx.SP + 16u, ctx.S0);
            ctx.S1 = mem.ReadU32(ctx.V0 + 144u);
            ctx.V0 = mem.ReadU16(ctx.S1);
            // The phase is a halfword, so the sum is truncated on store, and the shift pair
            // re-sign-extends it for a signed test. Example: 3840 + 256 = 4096 is not below 4096,
            // so the segment change runs. That gives 16 steps per segment, with phases 0 to 3840
            // used for interpolation.
            ctx.V0 = ctx.V0 + 256u;
            mem.WriteU16(ctx.S1, (ushort)ctx.V0);
            ctx.V0 = ctx.V0 << 16;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            ctx.V0 = (uint)((int)ctx.V0 < 4096 ? 1 : 0);
            long _prod;
            if (ctx.V0 == 0u)
            {
                ctx.RA = 0x80015500u;
                // The V0 this call returns feeds the multiple-of-7 test below.
                MediEvil_game.func_800A43B8(ctx, memory);
                ctx.V1 = 0x92490000u;
                ctx.V1 = ctx.V1 | 0x2493u;
                // A signed multiply by 0x92492493 keeps HI; adding V0, shifting right by 2 and
                // subtracting the sign bit gives V0/7 rounded toward zero. x*8-x rebuilds
                // quotient*7, which equals V0 only for multiples of 7. Example: V0=14 gives HI=-6,
                // (-6+14)>>2=2, 2*7=14, equal. V0=15 gives HI=-7, 8>>2=2, 14≠15.
                _prod = ((long)(int)ctx.V0 * (long)(int)ctx.V1);
                ctx.LO = (uint)_prod;
                ctx.HI = (uint)(_prod >> 32);
                ctx.V1 = (uint)((int)ctx.V0 >> 31);
                ctx.T3 = ctx.HI;
                ctx.A0 = ctx.T3 + ctx.V0;
                ctx.A0 = (uint)((int)ctx.A0 >> 2);
                ctx.A0 = ctx.A0 - ctx.V1;
                ctx.V1 = ctx.A0 << 3;
                ctx.V1 = ctx.V1 - ctx.A0;
                // When the value is a multiple of 7, func_80048548(0x85, 1) is skipped; otherwise
                // it is called. A0 is loaded on both paths.
                if (ctx.V0 == ctx.V1)
                {
                    ctx.A0 = 0x85u;
                }
                else
                {
                    ctx.A0 = 0x85u;
                    ctx.A1 = 0x1u;
                    ctx.RA = 0x80015538u;
                    MediEvil_game.func_80048548(ctx, memory);
                }
                // Clears the phase and increments the index. The index is then read back as a
                // signed halfword, so every offset below uses the stored 16-bit value.
                ctx.V0 = mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU16(ctx.S1, (ushort)0u);
                ctx.V0 = ctx.V0 + 1u;
                mem.WriteU16(ctx.S1 + 2u, (ushort)ctx.V0);
                // The header pointer at +36 holds, at its +8, the address of the point array;
                // index<<3 selects an 8-byte entry. Halfwords +0, +2 and +4 of entry index become
                // the start values at +4, +8 and +12. Halfwords +8, +10 and +12 lie in entry
                // index+1 and become the end values at +20, +24 and +28. Example: index 2 reads
                // bytes 16-21 for the start and 24-29 for the end.
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0);
                // Each halfword is sign-extended to 32 bits before it is stored, and the header
                // pointer is re-read before every lookup.
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 4u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 2u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 8u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 4u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 12u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 8u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                ctx.A0 = 0u;
                mem.WriteU32(ctx.S1 + 20u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 10u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                ctx.A1 = ctx.S1 + 4u;
                mem.WriteU32(ctx.S1 + 24u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 12u);
                // func_800361B4 is called with A0=0, A1=the start triple and A2=0; the signed
                // halfword at +16 of the pointer it returns becomes +40. The same call on the end
                // triple fills +44. Together they form the range for the second interpolated
                // value.
                ctx.A2 = ctx.A0;
                mem.WriteU32(ctx.S1 + 28u, ctx.V0);
                ctx.RA = 0x80015600u;
                MediEvil_game.func_800361B4(ctx, memory);
                ctx.A0 = 0u;
                ctx.A1 = ctx.S1 + 20u;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 16u);
                ctx.A2 = ctx.A0;
                mem.WriteU32(ctx.S1 + 40u, ctx.V0);
                ctx.RA = 0x80015618u;
                MediEvil_game.func_800361B4(ctx, memory);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 16u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 44u, ctx.V0);
                // Byte 0 of the header is the point count. func_80046D74(0xE, 1) runs only when
                // the new index is not below count-1. Example: with count 5, indexes 0-3 skip it
                // and index 4 calls it.
                ctx.V0 = mem.ReadU8(ctx.V1);
                ctx.V1 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V0 = ctx.V0 - 1u;
                ctx.V1 = (uint)((int)ctx.V1 < (int)ctx.V0 ? 1 : 0);
                if (ctx.V1 != 0u)
                {
                    ctx.A0 = 0xFu;
                }
                else
                {
                    ctx.A0 = 0xFu;
                    ctx.A0 = 0xEu;
                    ctx.A1 = 0x1u;
                    ctx.RA = 0x80015648u;
                    MediEvil_game.func_80046D74(ctx, memory);
                    ctx.A0 = 0xFu;
                }
                // func_80046E14(0xF, 1) runs on every forward segment change, whichever branch
                // came before.
                ctx.A1 = 0x1u;
                ctx.RA = 0x80015654u;
                MediEvil_game.func_80046E14(ctx, memory);
            }
            // This runs on every call, with t being the signed phase. Each output is start + ((end
            // - start) * t >> 12), and only LO of the signed product is used. Example: start 100,
            // end 300, t 2048 gives 200*2048 = 409600, >>12 = 100, result 200.
            ctx.V0 = mem.ReadU32(ctx.S1 + 20u);
            ctx.T0 = mem.ReadU32(ctx.S1 + 4u);
            ctx.V1 = mem.ReadU16(ctx.S1);
            ctx.V0 = ctx.V0 - ctx.T0;
            ctx.V1 = ctx.V1 << 16;
            ctx.A1 = (uint)((int)ctx.V1 >> 16);
            _prod = ((long)(int)ctx.V0 * (long)(int)ctx.A1);
            ctx.LO = (uint)_prod;
            ctx.HI = (uint)(_prod >> 32);
            ctx.A2 = mem.ReadU32(ctx.S1 + 40u);
            ctx.V0 = mem.ReadU32(ctx.S1 + 44u);
            ctx.T1 = ctx.LO;
            ctx.V0 = ctx.V0 - ctx.A2;
            _prod = ((long)(int)ctx.V0 * (long)(int)ctx.A1);
            ctx.LO = (uint)_prod;
            ctx.HI = (uint)(_prod >> 32);
            ctx.A3 = 0x1u;
            ctx.A0 = (uint)((int)ctx.T1 >> 12);
            ctx.V0 = mem.ReadU32(ctx.S1 + 28u);
            ctx.T1 = mem.ReadU32(ctx.S1 + 12u);
            ctx.T2 = ctx.LO;
            // The phase also indexes the halfword table at 0x800E11E0. t<<16>>15 is 2t
            // sign-extended, and masking with 0x3FFC makes it a multiple of 4 below 16384. So the
            // read is the low halfword of 4-byte entry t>>1; for example t=2048 reads offset 4096.
            ctx.V1 = (uint)((int)ctx.V1 >> 15);
            ctx.V0 = ctx.V0 - ctx.T1;
            _prod = ((long)(int)ctx.V0 * (long)(int)ctx.A1);
            ctx.LO = (uint)_prod;
            ctx.HI = (uint)(_prod >> 32);
            ctx.V1 = ctx.V1 & 16380u;
            ctx.A0 = ctx.T0 + ctx.A0;
            ctx.T0 = (uint)((int)ctx.T2 >> 12);
            ctx.V0 = 0x800E0000u;
            ctx.V0 = ctx.V0 + 4576u;
            ctx.V1 = ctx.V1 + ctx.V0;
            ctx.A1 = mem.ReadU16(ctx.V1);
            // The table halfword, sign-extended and divided by 16 through the <<16 >>20 pair, is
            // subtracted from the second interpolated value.
            ctx.A2 = ctx.A2 + ctx.T0;
            ctx.A1 = ctx.A1 << 16;
            ctx.A1 = (uint)((int)ctx.A1 >> 20);
            ctx.A1 = ctx.A2 - ctx.A1;
            ctx.T4 = ctx.LO;
            ctx.A2 = (uint)((int)ctx.T4 >> 12);
            ctx.A2 = ctx.T1 + ctx.A2;
            ctx.RA = 0x800156E4u;
            // A0, A1 and A2 carry the three interpolated values, and A3 is 1.
            MediEvil_game.func_800485EC(ctx, memory);
            // A0 is the start triple, A1 the end triple, A2 the pointer at +128 of the 0x1F8000A4
            // block plus 64, and A3 is 0. The backward step passes A0 and A1 in the opposite
            // order.
            ctx.A0 = ctx.S1 + 4u;
            ctx.S0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.S0 + 164u);
            ctx.A1 = ctx.S1 + 20u;
            ctx.A2 = mem.ReadU32(ctx.V0 + 128u);
            ctx.A3 = 0u;
            ctx.A2 = ctx.A2 + 64u;
            ctx.RA = 0x80015704u;
            MediEvil_game.func_8003B088(ctx, memory);
            // Sets bit 0x20000 in the first word of the object at +128 of that block, keeping its
            // other bits.
            ctx.A3 = mem.ReadU32(ctx.S0 + 164u);
            ctx.A0 = mem.ReadU32(ctx.A3 + 128u);
            ctx.V0 = mem.ReadU32(ctx.A0);
            ctx.V1 = 0x20000u;
            ctx.V0 = ctx.V0 | ctx.V1;
            mem.WriteU32(ctx.A0, ctx.V0);
            // Because the phase moves in whole 256s, (phase & 0xF00) == 0x400 holds on exactly one
            // step per segment: 0x400 counting up from 0, or 0x4FF counting down from 0xFFF. Only
            // then does func_80048DB8 run, with A1 = record+48 and A2 and A3 pointing at +16 and
            // +36 of the 0x1F8000A4 block. A nonzero V0 from it triggers func_80015ACC.
            ctx.V0 = mem.ReadU16(ctx.S1);
            ctx.V1 = 0x400u;
            ctx.V0 = ctx.V0 & 3840u;
            if (ctx.V0 != ctx.V1)
            {
                ctx.A0 = 0u;
            }
            else
            {
                ctx.A0 = 0u;
                ctx.A1 = ctx.S1 + 48u;
                ctx.A2 = ctx.A3 + 16u;
                ctx.A3 = ctx.A3 + 36u;
                ctx.RA = 0x80015748u;
                MediEvil_game.func_80048DB8(ctx, memory);
                if (ctx.V0 != 0u)
                {
                    ctx.RA = 0x80015758u;
                    func_80015ACC(ctx, memory);
                }
            }
            ctx.RA = 0x80015760u;
            // func_8003F4EC runs on every path before the saved registers are restored.
            MediEvil_game.func_8003F4EC(ctx, memory);
            ctx.RA = mem.ReadU32(ctx.SP + 24u);
            ctx.S1 = mem.ReadU32(ctx.SP + 20u);
            ctx.S0 = mem.ReadU32(ctx.SP + 16u);
            ctx.SP = ctx.SP + 32u;
        }

        /// <summary>
        /// Mirror of the forward step: it lowers the phase by 256 and, when the phase goes
        /// negative, steps the index back and reloads the segment. The count comparison and the
        /// multiple-of-7 test are placed as shown here, not as in the forward step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015774(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            ctx.V0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.V0 + 164u);
            ctx.SP = ctx.SP - 32u;
            mem.WriteU32(ctx.SP + 24u, ctx.RA);
            mem.WriteU32(ctx.SP + 20u, ctx.S1);
            mem.WriteU32(ctx.SP + 16u, ctx.S0);
            ctx.S1 = mem.ReadU32(ctx.V0 + 144u);
            ctx.V0 = mem.ReadU16(ctx.S1);
            ctx.V0 = ctx.V0 - 256u;
            mem.WriteU16(ctx.S1, (ushort)ctx.V0);
            ctx.V0 = ctx.V0 << 16;
            long _prod;
            // This is a signed test on the low 16 bits. Starting from 0xFFF, 16 subtractions reach
            // 0xFFFF (-1), which triggers the segment change; for example 0x0FF - 256 = 0xFFFF.
            if ((int)ctx.V0 < 0)
            {
                ctx.RA = 0x800157B8u;
                MediEvil_game.func_800A43B8(ctx, memory);
                ctx.V1 = 0x92490000u;
                ctx.V1 = ctx.V1 | 0x2493u;
                _prod = ((long)(int)ctx.V0 * (long)(int)ctx.V1);
                ctx.LO = (uint)_prod;
                ctx.HI = (uint)(_prod >> 32);
                ctx.V1 = (uint)((int)ctx.V0 >> 31);
                ctx.T3 = ctx.HI;
                ctx.A0 = ctx.T3 + ctx.V0;
                ctx.A0 = (uint)((int)ctx.A0 >> 2);
                ctx.A0 = ctx.A0 - ctx.V1;
                ctx.V1 = ctx.A0 << 3;
                ctx.V1 = ctx.V1 - ctx.A0;
                if (ctx.V0 == ctx.V1)
                {
                    ctx.A0 = 0x85u;
                }
                else
                {
                    ctx.A0 = 0x85u;
                    ctx.A1 = 0x1u;
                    ctx.RA = 0x800157F0u;
                    MediEvil_game.func_80048548(ctx, memory);
                }
                // The index is decremented and re-read signed to decide whether the path start has
                // been passed.
                ctx.V0 = mem.ReadU16(ctx.S1 + 2u);
                ctx.V0 = ctx.V0 - 1u;
                mem.WriteU16(ctx.S1 + 2u, (ushort)ctx.V0);
                ctx.V1 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V0 = 0xFFFu;
                // While the index stays at 0 or above, the phase restarts at 0xFFF, near the end
                // of the earlier segment, and func_80046E14(0xF, 1) runs.
                if ((int)ctx.V1 >= 0)
                {
                    mem.WriteU16(ctx.S1, (ushort)ctx.V0);
                    ctx.A0 = 0xFu;
                    ctx.A1 = 0x1u;
                    ctx.RA = 0x80015840u;
                    MediEvil_game.func_80046E14(ctx, memory);
                }
                else
                {
                    // Below 0, func_80046D74(0xD, 1) and func_80046E14(0xF, 1) run, and both phase
                    // and index are then cleared. The reload and interpolation below therefore
                    // give entry 0's start values.
                    mem.WriteU16(ctx.S1, (ushort)ctx.V0);
                    ctx.A0 = 0xDu;
                    ctx.A1 = 0x1u;
                    ctx.RA = 0x8001581Cu;
                    MediEvil_game.func_80046D74(ctx, memory);
                    ctx.A0 = 0xFu;
                    ctx.A1 = 0x1u;
                    ctx.RA = 0x80015828u;
                    MediEvil_game.func_80046E14(ctx, memory);
                    mem.WriteU16(ctx.S1, (ushort)0u);
                    mem.WriteU16(ctx.S1 + 2u, (ushort)0u);
                }
                // Same reload as the forward step: start values from entry index, end values from
                // entry index+1, then the two func_800361B4 results at +40 and +44.
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 4u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 2u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 8u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 4u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                mem.WriteU32(ctx.S1 + 12u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 8u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                ctx.A0 = 0u;
                mem.WriteU32(ctx.S1 + 20u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 10u);
                ctx.V1 = mem.ReadU32(ctx.S1 + 36u);
                ctx.A1 = ctx.S1 + 4u;
                mem.WriteU32(ctx.S1 + 24u, ctx.V0);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.S1 + 2u);
                ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
                ctx.V0 = ctx.V0 << 3;
                ctx.V0 = ctx.V0 + ctx.V1;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 12u);
                ctx.A2 = ctx.A0;
                mem.WriteU32(ctx.S1 + 28u, ctx.V0);
                ctx.RA = 0x800158F8u;
                MediEvil_game.func_800361B4(ctx, memory);
                ctx.A0 = 0u;
                ctx.A1 = ctx.S1 + 20u;
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 16u);
                ctx.A2 = ctx.A0;
                mem.WriteU32(ctx.S1 + 40u, ctx.V0);
                ctx.RA = 0x80015910u;
                MediEvil_game.func_800361B4(ctx, memory);
                ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 16u);
                mem.WriteU32(ctx.S1 + 44u, ctx.V0);
            }
            // Same interpolation and table lookup as the forward step; here t runs from 0xFFF down
            // in 256s, or is 0 after the start is passed.
            ctx.V0 = mem.ReadU32(ctx.S1 + 20u);
            ctx.T0 = mem.ReadU32(ctx.S1 + 4u);
            ctx.V1 = mem.ReadU16(ctx.S1);
            ctx.V0 = ctx.V0 - ctx.T0;
            ctx.V1 = ctx.V1 << 16;
            ctx.A1 = (uint)((int)ctx.V1 >> 16);
            _prod = ((long)(int)ctx.V0 * (long)(int)ctx.A1);
            ctx.LO = (uint)_prod;
            ctx.HI = (uint)(_prod >> 32);
            ctx.A2 = mem.ReadU32(ctx.S1 + 40u);
            ctx.V0 = mem.ReadU32(ctx.S1 + 44u);
            ctx.T1 = ctx.LO;
            ctx.V0 = ctx.V0 - ctx.A2;
            _prod = ((long)(int)ctx.V0 * (long)(int)ctx.A1);
            ctx.LO = (uint)_prod;
            ctx.HI = (uint)(_prod >> 32);
            ctx.A3 = 0x1u;
            ctx.A0 = (uint)((int)ctx.T1 >> 12);
            ctx.V0 = mem.ReadU32(ctx.S1 + 28u);
            ctx.T1 = mem.ReadU32(ctx.S1 + 12u);
            ctx.T2 = ctx.LO;
            ctx.V1 = (uint)((int)ctx.V1 >> 15);
            ctx.V0 = ctx.V0 - ctx.T1;
            _prod = ((long)(int)ctx.V0 * (long)(int)ctx.A1);
            ctx.LO = (uint)_prod;
            ctx.HI = (uint)(_prod >> 32);
            ctx.V1 = ctx.V1 & 16380u;
            ctx.A0 = ctx.T0 + ctx.A0;
            ctx.T0 = (uint)((int)ctx.T2 >> 12);
            ctx.V0 = 0x800E0000u;
            ctx.V0 = ctx.V0 + 4576u;
            ctx.V1 = ctx.V1 + ctx.V0;
            ctx.A1 = mem.ReadU16(ctx.V1);
            ctx.A2 = ctx.A2 + ctx.T0;
            ctx.A1 = ctx.A1 << 16;
            ctx.A1 = (uint)((int)ctx.A1 >> 20);
            ctx.A1 = ctx.A2 - ctx.A1;
            ctx.T4 = ctx.LO;
            ctx.A2 = (uint)((int)ctx.T4 >> 12);
            ctx.A2 = ctx.T1 + ctx.A2;
            ctx.RA = 0x800159ACu;
            MediEvil_game.func_800485EC(ctx, memory);
            // The argument order is reversed from the forward step: A0 is the end triple at +20
            // and A1 the start triple at +4.
            ctx.A0 = ctx.S1 + 20u;
            ctx.S0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.S0 + 164u);
            ctx.A1 = ctx.S1 + 4u;
            ctx.A2 = mem.ReadU32(ctx.V0 + 128u);
            ctx.A3 = 0u;
            ctx.A2 = ctx.A2 + 64u;
            ctx.RA = 0x800159CCu;
            MediEvil_game.func_8003B088(ctx, memory);
            ctx.A3 = mem.ReadU32(ctx.S0 + 164u);
            ctx.A0 = mem.ReadU32(ctx.A3 + 128u);
            ctx.V0 = mem.ReadU32(ctx.A0);
            ctx.V1 = 0x20000u;
            ctx.V0 = ctx.V0 | ctx.V1;
            mem.WriteU32(ctx.A0, ctx.V0);
            // The same once-per-segment test; counting down from 0xFFF it matches at 0x4FF.
            ctx.V0 = mem.ReadU16(ctx.S1);
            ctx.V1 = 0x400u;
            ctx.V0 = ctx.V0 & 3840u;
            if (ctx.V0 != ctx.V1)
            {
                ctx.A0 = 0u;
            }
            else
            {
                ctx.A0 = 0u;
                ctx.A1 = ctx.S1 + 48u;
                ctx.A2 = ctx.A3 + 16u;
                ctx.A3 = ctx.A3 + 36u;
                ctx.RA = 0x80015A10u;
                MediEvil_game.func_80048DB8(ctx, memory);
                if (ctx.V0 != 0u)
                {
                    ctx.RA = 0x80015A20u;
                    func_80015ACC(ctx, memory);
                }
            }
            ctx.RA = 0x80015A28u;
            MediEvil_game.func_8003F4EC(ctx, memory);
            ctx.RA = mem.ReadU32(ctx.SP + 24u);
            ctx.S1 = mem.ReadU32(ctx.SP + 20u);
            ctx.S0 = mem.ReadU32(ctx.SP + 16u);
            ctx.SP = ctx.SP + 32u;
        }
        /// <summary>
        /// Decrements the 32-bit counter at +84 of the path record and always stores the result.
        /// Only a result of exactly 0 calls func_80046F04. Example: 1 becomes 0 and triggers the
        /// call; 0 wraps to 0xFFFFFFFF and does not. V0 is 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015A3C(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            ctx.V0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.V0 + 164u);
            ctx.SP = ctx.SP - 24u;
            mem.WriteU32(ctx.SP + 16u, ctx.RA);
            ctx.V1 = mem.ReadU32(ctx.V0 + 144u);
            ctx.V0 = mem.ReadU32(ctx.V1 + 84u);
            // The store happens on both branches, so the counter keeps falling past zero on later
            // calls.
            ctx.V0 = ctx.V0 - 1u;
            if (ctx.V0 != 0u)
            {
                mem.WriteU32(ctx.V1 + 84u, ctx.V0);
            }
            else
            {
                mem.WriteU32(ctx.V1 + 84u, ctx.V0);
                ctx.RA = 0x80015A70u;
                MediEvil_game.func_80046F04(ctx, memory);
            }
            ctx.RA = mem.ReadU32(ctx.SP + 16u);
            ctx.V0 = 0u;
            ctx.SP = ctx.SP + 24u;
        }
        /// <summary>
        /// Reads a flag byte selected by the object at +12 of the 0x1F8000A4 block; if it is
        /// nonzero, calls func_80046D74(0xD, 1). V0 is 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015A80(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            ctx.V0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.V0 + 164u);
            ctx.SP = ctx.SP - 24u;
            mem.WriteU32(ctx.SP + 16u, ctx.RA);
            ctx.V1 = mem.ReadU32(ctx.V0 + 12u);
            // The halfword at +50 of that object is a byte offset into the data at 0x800EE92C
            // (0x800F0000 - 5844); the flag is the byte at offset+8.
            ctx.V0 = 0x800F0000u;
            ctx.V1 = mem.ReadU16(ctx.V1 + 50u);
            ctx.V0 = ctx.V0 - 5844u;
            ctx.V1 = ctx.V1 + ctx.V0;
            ctx.V0 = mem.ReadU8(ctx.V1 + 8u);
            if (ctx.V0 == 0u)
            {
                ctx.A0 = 0xdu;
            }
            else
            {
                ctx.A0 = 0xdu;
                ctx.A1 = 0x1u;
                ctx.RA = 0x80015ABCu;
                MediEvil_game.func_80046D74(ctx, memory);
            }
            ctx.RA = mem.ReadU32(ctx.SP + 16u);
            ctx.V0 = 0u;
            ctx.SP = ctx.SP + 24u;
        }
        /// <summary>
        /// Runs func_80043434, then func_800434EC, updates the record found through the latter's
        /// result, and ends with func_80048548(0x9E, 1). S0 keeps the 0x1F800000 base across the
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015ACC(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            ctx.SP = ctx.SP - 32u;
            mem.WriteU32(ctx.SP + 24u, ctx.S0);
            ctx.S0 = 0x1F800000u;
            ctx.V0 = mem.ReadU32(ctx.S0 + 164u);
            ctx.A0 = 0x1Eu;
            mem.WriteU32(ctx.SP + 28u, ctx.RA);
            // A0=0x1E and A1=0; A2 and A3 are the halfwords at +36 and +40 of the 0x1F8000A4
            // block.
            ctx.A2 = mem.ReadU16(ctx.V0 + 36u);
            ctx.A3 = mem.ReadU16(ctx.V0 + 40u);
            ctx.V0 = mem.ReadU16(ctx.V0 + 44u);
            ctx.A1 = 0u;
            // The stack slots at SP+16 and SP+20 carry the fifth and sixth arguments: the halfword
            // at +44, then 0.
            mem.WriteU32(ctx.SP + 20u, 0u);
            mem.WriteU32(ctx.SP + 16u, ctx.V0);
            ctx.RA = 0x80015B00u;
            MediEvil_game.func_80043434(ctx, memory);
            ctx.RA = 0x80015B08u;
            MediEvil_game.func_800434EC(ctx, memory);
            ctx.A0 = 0x9Eu;
            ctx.A1 = 0x1u;
            // The word at +144 of the pointer returned by func_800434EC names a record. That
            // record gets 8 in its halfword at +2 and the 0x1F8000A4 block pointer in its word at
            // +4.
            ctx.A2 = mem.ReadU32(ctx.V0 + 144u);
            ctx.A3 = mem.ReadU32(ctx.S0 + 164u);
            ctx.V1 = mem.ReadU16(ctx.A2);
            ctx.V0 = 0x8u;
            mem.WriteU16(ctx.A2 + 2u, (ushort)ctx.V0);
            mem.WriteU32(ctx.A2 + 4u, ctx.A3);
            // ORs 0x47 into the record's first halfword, so bits already set there stay set.
            ctx.V1 = ctx.V1 | 0x47u;
            mem.WriteU16(ctx.A2, (ushort)ctx.V1);
            ctx.RA = 0x80015B34u;
            MediEvil_game.func_80048548(ctx, memory);
            ctx.RA = mem.ReadU32(ctx.SP + 28u);
            ctx.S0 = mem.ReadU32(ctx.SP + 24u);
            ctx.SP = ctx.SP + 32u;
        }
        /// <summary>
        /// A0 points to an array of pointers ending at a zero word, and each pointer leads to a
        /// list of 8-byte entries ending at an entry whose first byte is 0. Entries with bit 0 of
        /// that byte set get, in their word at +4, the address of a matching 12-byte record; other
        /// entries are not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015B44(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            // An array whose first word is 0 returns at once.
            ctx.V0 = mem.ReadU32(ctx.A0);
            if (ctx.V0 == 0u)
            {
                ctx.V0 = 0x800F0000u;
            }
            else
            {
                ctx.V0 = 0x800F0000u;
                ctx.T2 = ctx.V0 - 4508u;
                do
                {
                    Interrupts.Poll(ctx, memory);
                    ctx.T0 = mem.ReadU32(ctx.A0);
                    ctx.V0 = mem.ReadU8(ctx.T0);
                    if (ctx.V0 != 0u)
                    {
                        // A3 moves in step with T0 at entry+4; A3-2 is the entry's halfword at +2,
                        // which is the key.
                        ctx.A3 = ctx.T0 + 4u;
                        do
                        {
                            Interrupts.Poll(ctx, memory);
                            ctx.V0 = ctx.V0 & 1u;
                            if (ctx.V0 != 0u)
                            {
                                // The record table is reached through the word at 0x800EEE64+24
                                // and its +96 field. Its count byte is at +8 and the record base
                                // at +12; a count of 0 skips the scan.
                                ctx.V0 = mem.ReadU32(ctx.T2 + 24u);
                                ctx.V0 = mem.ReadU32(ctx.V0 + 96u);
                                ctx.V0 = mem.ReadU8(ctx.V0 + 8u);
                                if (ctx.V0 == 0u)
                                {
                                    ctx.A1 = 0u;
                                }
                                else
                                {
                                    ctx.A1 = 0u;
                                    // A2 is the byte offset of the current record, advancing by 12
                                    // per record.
                                    ctx.T1 = mem.ReadU16(ctx.A3 - 2u);
                                    ctx.A2 = ctx.A1;
                                    do
                                    {
                                        Interrupts.Poll(ctx, memory);
                                        ctx.V0 = mem.ReadU32(ctx.T2 + 24u);
                                        ctx.V0 = mem.ReadU32(ctx.V0 + 96u);
                                        ctx.V0 = mem.ReadU32(ctx.V0 + 12u);
                                        ctx.V1 = ctx.A2 + ctx.V0;
                                        ctx.V0 = mem.ReadU16(ctx.V1 + 6u);
                                        // The scan does not stop at a match, so the last record
                                        // whose halfword at +6 equals the key wins. With no match,
                                        // entry+4 keeps its old value.
                                        if (ctx.T1 == ctx.V0)
                                        {
                                            mem.WriteU32(ctx.A3, ctx.V1);
                                        }
                                        ctx.V0 = mem.ReadU32(ctx.T2 + 24u);
                                        ctx.V0 = mem.ReadU32(ctx.V0 + 96u);
                                        ctx.V0 = mem.ReadU8(ctx.V0 + 8u);
                                        // The record count is re-read on every pass and compared
                                        // signed against the counter in A1.
                                        ctx.A1 = ctx.A1 + 1u;
                                        ctx.V0 = (uint)((int)ctx.A1 < (int)ctx.V0 ? 1 : 0);
                                        if (ctx.V0 == 0u) break;
                                        ctx.A2 = ctx.A2 + 12u;
                                    } while (true);
                                    ctx.A2 = ctx.A2 + 12u;
                                }
                            }
                            ctx.T0 = ctx.T0 + 8u;
                            ctx.V0 = mem.ReadU8(ctx.T0);
                            if (ctx.V0 == 0u) break;
                            ctx.A3 = ctx.A3 + 8u;
                        } while (true);
                        ctx.A3 = ctx.A3 + 8u;
                    }
                    ctx.A0 = ctx.A0 + 4u;
                    ctx.V0 = mem.ReadU32(ctx.A0);
                } while (ctx.V0 != 0u);
            }
        }
        /// <summary>
        /// Prepares the path record at A0 for the step methods and loads its first segment. A1 is
        /// stored at +92 and A2 at +48, the value later passed to func_80048DB8. The word at +36 is
        /// read, not written, here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015C2C(CpuContext ctx, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            ctx.SP = ctx.SP - 24u;
            mem.WriteU32(ctx.SP + 16u, ctx.S0);
            ctx.S0 = ctx.A0;
            ctx.V0 = 0x1000u;
            mem.WriteU32(ctx.SP + 20u, ctx.RA);
            // Clears the phase and index, sets the halfword at +88 to 0x1000, and zeroes the other
            // listed fields.
            mem.WriteU16(ctx.S0 + 2u, (ushort)0u);
            mem.WriteU16(ctx.S0, (ushort)0u);
            mem.WriteU32(ctx.S0 + 48u, ctx.A2);
            mem.WriteU32(ctx.S0 + 52u, 0u);
            mem.WriteU16(ctx.S0 + 86u, (ushort)0u);
            mem.WriteU16(ctx.S0 + 88u, (ushort)ctx.V0);
            mem.WriteU32(ctx.S0 + 56u, 0u);
            mem.WriteU16(ctx.S0 + 68u, (ushort)0u);
            mem.WriteU16(ctx.S0 + 70u, (ushort)0u);
            mem.WriteU16(ctx.S0 + 72u, (ushort)0u);
            mem.WriteU16(ctx.S0 + 76u, (ushort)0u);
            mem.WriteU16(ctx.S0 + 78u, (ushort)0u);
            mem.WriteU16(ctx.S0 + 80u, (ushort)0u);
            mem.WriteU32(ctx.S0 + 92u, ctx.A1);
            // Calls func_80015F28 with the record repeatedly until it returns a nonzero V0.
            do
            {
                Interrupts.Poll(ctx, memory);
                ctx.A0 = ctx.S0;
                ctx.RA = 0x80015C80u;
                func_80015F28(ctx, memory);
            } while (ctx.V0 == 0u);
            // Copies the endpoints for whatever index is at +2 after that loop: start from entry
            // index, end from index+1. This method does not write +40 or +44.
            ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
            ctx.V0 = ctx.V0 << 3;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0);
            ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
            mem.WriteU32(ctx.S0 + 4u, ctx.V0);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
            ctx.V0 = ctx.V0 << 3;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
            mem.WriteU32(ctx.S0 + 8u, ctx.V0);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
            ctx.V0 = ctx.V0 << 3;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 4u);
            ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
            mem.WriteU32(ctx.S0 + 12u, ctx.V0);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
            ctx.V0 = ctx.V0 << 3;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 8u);
            ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
            mem.WriteU32(ctx.S0 + 20u, ctx.V0);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
            ctx.V0 = ctx.V0 << 3;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 10u);
            ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
            mem.WriteU32(ctx.S0 + 24u, ctx.V0);
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.S0 + 2u);
            ctx.V1 = mem.ReadU32(ctx.V1 + 8u);
            ctx.V0 = ctx.V0 << 3;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 12u);
            mem.WriteU32(ctx.S0 + 28u, ctx.V0);
            ctx.RA = mem.ReadU32(ctx.SP + 20u);
            ctx.S0 = mem.ReadU32(ctx.SP + 16u);
            ctx.SP = ctx.SP + 24u;
        }
    }
}
