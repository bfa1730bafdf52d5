/*
 * Works on an object whose address is stored at 528482304+164 (called P below) and on a state
 * block whose address is at P+144 (called Q). func_800132C0, func_80013520_gs and func_80013740
 * first call func_80047FC8 and then fill Q from the record at [P+12]+48. func_800132C0 and
 * func_80013740 also set or clear flag bits in blocks reached through pointer chains that start at
 * P+116. func_80013520_gs stores two call results at Q+12 and Q+16, and func_80013654 later sets a
 * bit in both. func_800134A4, func_8001369C and func_8001394C move the counters at Q+0 and Q+4,
 * and several branches call func_80046D74 with 1, 2 or 3 and 1. Each method that makes calls opens
 * a frame below SP, saves RA and any S registers it uses there, and restores them before
 * returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gs
    {
        /// <summary>
        /// Calls func_80047FC8 and func_80046D74(1, 1). It then points Q at the record at
        /// [P+12]+48, clears bit 0 in five flag bytes, and sets one bit and clears another through
        /// chains from P+116.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800132C0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Opens a 24-byte frame and keeps RA at SP+16 so the two calls below can overwrite RA.
            // The same slot is reloaded just before returning.
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147562192u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147562204u;
            MediEvil_game.func_80046D74(c, m);
            // A2 keeps the base from here on. Each later step re-reads the pointer at base+164
            // through it instead of holding on to the earlier chain, so every write goes through
            // the pointers as they are at that moment.
            c.A2 = 528482304u;
            // Q+4 receives the record address [P+12]+48 and Q+0 receives the word stored at that
            // address.
            c.V1 = a.ReadU32(c.A2 + 164u);
            c.A0 = a.ReadU32(c.V1 + 12u);
            c.A1 = a.ReadU32(c.V1 + 144u);
            c.V0 = c.A0 + 48u;
            a.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 48u);
            a.WriteU32(c.A1 + 0u, c.V0);
            // Five passes walk P+116 → +4 → +32 → +20 to one byte block and clear bit 0 of its
            // bytes at offsets 4, 2, 1, 0 and 3, in that order. Other bits are kept, so 0x27
            // becomes 0x26.
            c.V0 = a.ReadU32(c.V1 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 4u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 4u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 2u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 2u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 1u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 1u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 0u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 0u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 3u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 3u, (byte)c.V0);
            // Sets bit 3 (value 8) of the word reached via P+116 → +8 → +20 → +0 → +8 → +44 and
            // leaves its other bits unchanged.
            c.A0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 44u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | 8u;
            a.WriteU32(c.V1 + 0u, c.V0);
            // Clears bit 0 of the halfword at offset 2 of the block reached via P+116 → +4 → +24 →
            // +8.
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            c.V1 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU16(c.V1 + 2u);
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
            return;
        }

        /// <summary>
        /// Repeats the steps of func_800132C0 from the byte-1 clear onward, so it needs that
        /// method's state on entry. V0 must hold the pointer read from [P+116]+4, A2 must hold the
        /// base, and a 24-byte frame with RA at SP+16 must be open, because this method pops it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013384_gs(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 1u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 1u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 0u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 0u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 3u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 3u, (byte)c.V0);
            c.A0 = a.ReadU32(c.A2 + 164u);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 44u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | 8u;
            a.WriteU32(c.V1 + 0u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            c.V1 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU16(c.V1 + 2u);
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
            return;
        }

        /// <summary>
        /// Returns at once without touching registers or memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001349C_gs(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// Adds a signed step to Q+0 and wraps the sum into 0..4095, then copies the result into
        /// the object at P+128 and flags it. It makes no calls and needs no stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800134A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.A1 + 144u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            // The step is the halfword at [Q+4]+4, read sign-extended, so it can be negative.
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 + c.A0;
            // Masking with 4095 wraps the sum into 0..4095. For example, 4090 + 10 gives 4, and 5
            // - 10 gives 4091.
            c.V0 = c.V0 & 4095u;
            a.WriteU32(c.V1 + 0u, c.V0);
            // Through P+128 it writes 0, the low 16 bits of the new Q+0, and 0 as halfwords at
            // offsets 64, 66 and 68. It then sets bit 17 (value 131072) in that object's first
            // word.
            c.V0 = a.ReadU32(c.A1 + 128u);
            a.WriteU16(c.V0 + 64u, (ushort)0);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU16(c.V1 + 0u);
            a.WriteU16(c.A0 + 66u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 128u);
            a.WriteU16(c.V0 + 68u, (ushort)0);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.A0 + 0u);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0 + 0u, c.V0);
            c.V0 = 0u;
            return;
        }

        /// <summary>
        /// Calls func_80047FC8 and func_80046D74(1, 1), then fills Q from P and from a fixed block.
        /// It then gets two values through func_800A8648 and func_800A8DC0 and stores them at Q+12
        /// and Q+16, the two slots that func_80013654 reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013520_gs(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Saves RA and S0–S2 because S0 holds Q, S1 carries call results and S2 holds the base
            // across the calls.
            c.SP -= 32u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147562808u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147562820u;
            MediEvil_game.func_80046D74(c, m);
            c.S2 = 528482304u;
            c.A0 = a.ReadU32(c.S2 + 164u);
            c.V1 = a.ReadU32(c.A0 + 12u);
            c.S0 = a.ReadU32(c.A0 + 144u);
            // Unlike func_800132C0, this puts the record address [P+12]+48 at Q+8 and copies the
            // word stored there to Q+0.
            c.V0 = c.V1 + 48u;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 48u);
            a.WriteU32(c.S0 + 0u, c.V0);
            // Copies 18 bytes (four words and a halfword) from the fixed address 2148466688+14756
            // into Q+20..Q+37. It then copies the words at P+36, P+40 and P+44 into Q+40, Q+44 and
            // Q+48.
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 + 14756u);
            c.V0 += 14756u;
            a.WriteU32(c.S0 + 20u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.S0 + 24u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.S0 + 28u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 12u);
            a.WriteU32(c.S0 + 32u, c.V1);
            c.V0 = a.ReadU16(c.V0 + 16u);
            a.WriteU16(c.S0 + 36u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 36u);
            a.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 40u);
            a.WriteU32(c.S0 + 44u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 44u);
            c.A0 = 637u;
            a.WriteU32(c.S0 + 48u, c.V0);
            c.RA = 2147562964u;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = 636u;
            // The result for 637 is kept in S1 while func_800A8648 runs again for 636.
            c.S1 = c.V0;
            c.RA = 2147562976u;
            MediEvil_game.func_800A8648(c, m);
            // func_800A8DC0 first gets the 637 result with Q+20 (the copied block), 128 and 0, and
            // its return is stored at Q+12. The second call pairs the 636 result with P+16, and
            // its return goes to Q+16.
            c.A0 = c.S1;
            c.A1 = c.S0 + 20u;
            c.A2 = 128u;
            c.A3 = 0u;
            c.S1 = c.V0;
            c.RA = 2147563000u;
            MediEvil_game.func_800A8DC0(c, m);
            c.A0 = c.S1;
            c.A2 = 128u;
            c.A1 = a.ReadU32(c.S2 + 164u);
            c.A3 = 0u;
            a.WriteU32(c.S0 + 12u, c.V0);
            c.A1 += 16u;
            c.RA = 2147563028u;
            MediEvil_game.func_800A8DC0(c, m);
            // Each stored result is passed in turn to func_8009F530 together with the word at
            // 2148466688-9292 and 0. That word is read again for the second call rather than kept
            // in a register.
            c.S1 = 2148466688u;
            c.A0 = a.ReadU32(c.S0 + 12u);
            c.A1 = a.ReadU32(c.S1 - 9292u);
            c.A2 = 0u;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.RA = 2147563052u;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = a.ReadU32(c.S0 + 16u);
            c.A1 = a.ReadU32(c.S1 - 9292u);
            c.A2 = 0u;
            c.RA = 2147563068u;
            MediEvil_game.func_8009F530(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
            return;
        }

        /// <summary>
        /// Sets bit 8 (value 256) in the halfword at offset 10 of the two objects whose pointers
        /// func_80013520_gs stored at Q+12 and Q+16. All other bits stay as they were.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013654(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 144u);
            c.V1 = a.ReadU32(c.A0 + 12u);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 | 256u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            c.V1 = a.ReadU32(c.A0 + 16u);
            c.V0 = a.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 | 256u;
            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            return;
        }

        /// <summary>
        /// Advances Q+4 by the step at [Q+8]+10, turns the result into a value taken from a table,
        /// and passes a block of three halfwords to func_800A7C4C. It returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001369C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.SP -= 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A2 = a.ReadU32(c.A1 + 144u);
            c.V0 = a.ReadU32(c.A2 + 8u);
            // Q+4 accumulates the signed halfword at [Q+8]+10 on each call, and the new sum is
            // stored before the table lookup.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 10u);
            c.V0 = a.ReadU32(c.A2 + 4u);
            c.V0 = c.V0 + c.V1;
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576u;
            a.WriteU32(c.A2 + 4u, c.V0);
            // Masking with 16380 keeps bits 2..13, which gives a 4-byte-aligned offset below 16384
            // into the table at 2148401152+4576. The index therefore repeats every 16384 steps of
            // Q+4; for example, 16388 maps to offset 4.
            c.V0 = c.V0 & 16380u;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU16(c.V0 + 0u);
            c.A0 = c.SP + 16u;
            // Shifting left 16 and then arithmetically right 21 sign-extends the 16-bit entry and
            // divides it by 32, rounding down. An entry of 320 gives 10, and 0xFFE0 (-32) gives
            // -1.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 21);
            // Builds three halfwords at SP+16: the scaled table value, the low half of Q+0 at
            // SP+18, and 0 at SP+20. A0 points at this block and A1 is P+16 for func_800A7C4C.
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A2 + 0u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.SP + 20u, (ushort)0);
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.RA = 2147563272u;
            MediEvil_game.func_800A7C4C(c, m);
            // The first halfword is read back after the call, so whatever func_800A7C4C leaves
            // there decides the branch. The extra pair of calls runs only when that halfword is
            // zero.
            c.V0 = (uint)(short)a.ReadU16(c.SP + 16u);
            if (c.V0 == 0u)
            {
                c.RA = 2147563296u;
                MediEvil_game.func_800A43B8(c, m);
                // The low bit of func_800A43B8's result picks 133 or 134 as the first argument to
                // func_80048548, with 1 as the second.
                c.V0 = c.V0 & 1u;
                c.A0 = c.V0 + 133u;
                c.A1 = 1u;
                c.RA = 2147563312u;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP += 32u;
            return;
        }

        /// <summary>
        /// Like func_800132C0, this calls func_80047FC8 first. It then resets Q to the record
        /// address with a zero counter, clears a different set of flag bits, sets two bits, and
        /// ends with func_800485EC and func_80046D74(3, 1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013740(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2147563344u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 528482304u;
            c.V1 = a.ReadU32(c.A0 + 164u);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A1 = a.ReadU32(c.V1 + 144u);
            // Q+0 receives the address [P+12]+48 itself, not the word stored there, and Q+4 is
            // reset to 0. func_8001394C later reads Q+0 as a record pointer and Q+4 as a counter.
            c.V0 = c.V0 + 48u;
            a.WriteU32(c.A1 + 0u, c.V0);
            a.WriteU32(c.A1 + 4u, 0u);
            // Clears bit 0 of bytes 1, 2 and 0 in the block at P+116 → +4 → +32 → +20. Bytes 3 and
            // 4, which func_800132C0 clears, are left alone here.
            c.V0 = a.ReadU32(c.V1 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 1u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 1u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 2u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 2u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 0u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 0u, (byte)c.V0);
            // From here A0 holds P. Bits 3 and 4 (values 8 and 16) are set in the same word,
            // reached via P+116 → +8 → +20 → +0 → +8 → +44, and each bit is set after a fresh walk
            // of the chain.
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 44u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | 8u;
            a.WriteU32(c.V1 + 0u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V0 + 44u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.A3 = 1u;
            c.V0 = c.V0 | 16u;
            a.WriteU32(c.V1 + 0u, c.V0);
            // The arguments for func_800485EC are signed halfwords at offsets 20, 22 and 24 of
            // [P+12], and A3 is 1. The second argument is the offset-22 value minus Q+4, which was
            // just set to 0, so it passes through unchanged.
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.A1 = a.ReadU32(c.A1 + 4u);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 22u);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 20u);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.A1 = c.V1 - c.A1;
            c.RA = 2147563700u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 3u;
            c.A1 = 1u;
            c.RA = 2147563712u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
            return;
        }

        /// <summary>
        /// Passes the value at P+64 on once and marks the slot empty. For state byte 0 or 1 at
        /// P+92, it also calls func_80048548(125, 0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800138D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            c.A0 = a.ReadU32(c.V0 + 64u);
            // All-ones at P+64 means there is nothing to pass. Any other value goes to
            // func_8006820C with 1 and the slot is reset to all-ones, so a repeated call does not
            // pass the same value again.
            c.S1 = uint.MaxValue;
            if (c.A0 != c.S1)
            {
                c.A1 = 1u;
                c.RA = 2147563776u;
                MediEvil_game.func_8006820C(c, m);
                c.V0 = a.ReadU32(c.S0 + 164u);
                a.WriteU32(c.V0 + 64u, c.S1);
            }
            c.V0 = a.ReadU32(c.S0 + 164u);
            // The byte at P+92 is read as signed, so 0x80..0xFF count as negative. Only 0 and 1
            // reach func_80048548(125, 0); negative values and values of 2 or more skip it.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0u)
            {
                if ((int)c.V1 < 0)
                {
                    c.A0 = 125u;
                }
                else
                {
                    c.A0 = 125u;
                    c.A1 = 0u;
                    c.RA = 2147563832u;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 32u;
            return;
        }

        /// <summary>
        /// Steps Q+4 according to the state byte at P+92. When the counter reaches an end, it
        /// switches Q+8 and calls func_80046D74(2, 1). It then calls func_800485EC, sometimes calls
        /// func_80023058, and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001394C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP -= 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // The signed byte at P+92 selects the direction: 0 counts Q+4 up and 1 counts it down.
            // Any other value leaves Q+4 unchanged but still runs the common tail.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.S0 = a.ReadU32(c.V0 + 144u);
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
                // The record at Q+0 supplies the step as an unsigned halfword at offset 6 and the
                // upper limit as the word at offset 0.
                c.V0 = a.ReadU32(c.S0 + 0u);
                c.V1 = a.ReadU16(c.V0 + 6u);
                c.V0 = a.ReadU32(c.S0 + 4u);
                c.A0 = a.ReadU32(c.S0 + 0u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V1 = a.ReadU32(c.A0 + 0u);
                // The limit check is signed. With Q+4 at 90, a step of 20 and a limit of 100, the
                // sum 110 is not below 100, so Q+4 is clamped to 100, func_80046D74(2, 1) runs,
                // and the word at record+8 goes to Q+8.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S1 = 528482304u;
                    c.A0 = 2u;
                    c.A1 = 1u;
                    a.WriteU32(c.S0 + 4u, c.V1);
                    c.RA = 2147563972u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = a.ReadU32(c.S0 + 0u);
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    a.WriteU32(c.S0 + 8u, c.V0);
                }
            }
            else
            {
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.S1 = 528482304u;
                    c.V0 = a.ReadU32(c.S0 + 0u);
                    c.V1 = a.ReadU16(c.V0 + 6u);
                    c.V0 = a.ReadU32(c.S0 + 4u);
                    // Counting down, Q+4 keeps the difference while it stays above 0 (signed
                    // comparison). At 0 or below, for example 15 - 20 = -5, Q+4 is set to 0,
                    // func_80046D74(2, 1) runs, and the word at record+12 goes to Q+8.
                    c.V0 = c.V0 - c.V1;
                    if ((int)c.V0 > 0)
                    {
                        a.WriteU32(c.S0 + 4u, c.V0);
                    }
                    else
                    {
                        a.WriteU32(c.S0 + 4u, c.V0);
                        c.A0 = 2u;
                        c.A1 = 1u;
                        a.WriteU32(c.S0 + 4u, 0u);
                        c.RA = 2147564040u;
                        MediEvil_game.func_80046D74(c, m);
                        c.V0 = a.ReadU32(c.S0 + 0u);
                        c.V0 = a.ReadU32(c.V0 + 12u);
                        a.WriteU32(c.S0 + 8u, c.V0);
                    }
                }
            }
            // The common tail makes the same func_800485EC call as func_80013740. Its second
            // argument is the offset-22 halfword of [P+12] minus the current Q+4, so a larger Q+4
            // lowers that value.
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A3 = 1u;
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A1 = a.ReadU32(c.S0 + 4u);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 22u);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 20u);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.A1 = c.V1 - c.A1;
            c.RA = 2147564100u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147564108u;
            MediEvil_game.func_800A43B8(c, m);
            // func_80023058 runs only when the low two bits of func_800A43B8's result equal 1, and
            // it gets 17 and the address P+36 as arguments.
            c.V0 = c.V0 & 3u;
            c.V1 = 1u;
            if (c.V0 != c.V1)
            {
                c.A0 = 17u;
            }
            else
            {
                c.A0 = 17u;
                c.A1 = a.ReadU32(c.S1 + 164u);
                c.A1 = c.A1 + 36u;
                c.RA = 2147564136u;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP += 32u;
            return;
        }

        /// <summary>
        /// Compares the squared distance between P's words at 36, 40 and 44 and the matching words
        /// of another object. It calls func_80046D74(3, 1) only when that distance is above 16384,
        /// and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013A80(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 528482304u;
            c.V0 = 2148466688u;
            // The other object is the word at offset 1328 of the structure whose address is stored
            // at 2148466688-9412. Its words at 36, 40 and 44 are subtracted from P's matching
            // words.
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.A1 = a.ReadU32(c.V1 + 164u);
            c.SP -= 40u;
            a.WriteU32(c.SP + 32u, c.RA);
            c.V1 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.A1 + 36u);
            c.V1 = a.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 - c.V1;
            // Each difference is squared as a signed 64-bit product, with the halves kept in LO
            // and HI, and only LO is used afterward. The three differences are also stored at
            // SP+16, SP+20 and SP+24.
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 1328u);
            c.V0 = a.ReadU32(c.A1 + 40u);
            c.V1 = a.ReadU32(c.V1 + 40u);
            c.A3 = c.LO;
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            a.WriteU32(c.SP + 20u, c.V0);
            c.V1 = a.ReadU32(c.A0 + 1328u);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.V0 = a.ReadU32(c.A1 + 44u);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long n = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            // The sum of the three low words is compared, as signed, against 16385. A dx of 128
            // with dy and dz at 0 gives 16384, so no call is made; a dx of 129 gives 16641, so
            // func_80046D74(3, 1) runs.
            c.V0 = c.A3 + c.A2;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 < 16385 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A0 = 3u;
            }
            else
            {
                c.A0 = 3u;
                c.A1 = 1u;
                c.RA = 2147564312u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP += 40u;
            return;
        }
    }
}
