/*
 * Keeps a state record, found through field +144 of the context that the word at 528482304+164
 * points to, moving through a timed sequence. One routine fills the record, one arms a mode chosen
 * by the signed byte at context+92, and others advance it on each call. Two byte counters at
 * state+100 and state+101 cycle through 0–11 and index a table of 16-bit values. Each table entry
 * shifts the third halfword of a triple that is handed to func_800A7A3C together with state+8 or
 * state+40. The word at state+108 holds a value from func_80048548, or 4294967295 when nothing is
 * held, and is passed to func_8006820C once before it is reset.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// Fills the record. It calls func_80047FC8 and func_80046D74(1, 1), fills the blocks at
        /// state+8 and state+40 through func_800A7A3C, and copies context words +36/+40/+44 into
        /// state+28 and state+60. It then creates the entries stored at state+0 and state+4 and
        /// seeds the fields the step routines read. Those routines dereference state+0, +4 and +104
        /// and use +100, +101 and +108, so they see seeded values only after this has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015500_td(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // Reserves 56 bytes of emulated stack. RA and S0–S3 are saved at +32..+48 and restored
            // at the end, and SP+16..+28 hold scratch values.
            c.SP -= 56u;
            ram.WriteU32(c.SP + 48u, c.RA);
            ram.WriteU32(c.SP + 44u, c.S3);
            ram.WriteU32(c.SP + 40u, c.S2);
            ram.WriteU32(c.SP + 36u, c.S1);
            ram.WriteU32(c.SP + 32u, c.S0);
            c.RA = 2147570972u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147570984u;
            MediEvil_game.func_80046D74(c, m);
            // S2 keeps the context base so the context pointer is re-read after each call instead
            // of being cached.
            c.S2 = 528482304u;
            c.V1 = ram.ReadU32(c.S2 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.S0 = ram.ReadU32(c.V1 + 144u);
            // state+104 points 48 bytes past the block at context+12. func_80015B34 reads bytes +8
            // and +9 there as the targets for the two counters.
            c.V0 += 48u;
            ram.WriteU32(c.S0 + 104u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.V0 = ram.ReadU8(c.V0 + 16u);
            // Builds a triple of halfwords at SP+24 from bytes +16, +17 and +18 of that block,
            // each times 16, with 2048 added to the last. For example, bytes 5, 2, 3 give 80, 32,
            // 2096.
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 24u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            // S1 keeps the triple's address for the second fill, and S3 keeps state+8 for
            // func_800A8DC0 later.
            c.S1 = c.SP + 24u;
            c.V0 = ram.ReadU8(c.V0 + 17u);
            c.A0 = c.S1;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 26u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.S3 = c.S0 + 8u;
            c.V0 = ram.ReadU8(c.V0 + 18u);
            c.A1 = c.S3;
            c.V0 <<= 4;
            c.V0 += 2048u;
            ram.WriteU16(c.SP + 28u, (ushort)(c.V0));
            c.RA = 2147571092u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = ram.ReadU32(c.S2 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 36u);
            // Context words +36/+40/+44 are copied into state+28..+36 right after the block at
            // state+8 is filled.
            ram.WriteU32(c.S0 + 28u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 40u);
            ram.WriteU32(c.S0 + 32u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 44u);
            ram.WriteU32(c.S0 + 36u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.V0 = ram.ReadU8(c.V0 + 16u);
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 24u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.V0 = ram.ReadU8(c.V0 + 17u);
            // S1 still holds SP+24 here. It is repointed to state+40 only after A0 has taken the
            // old value.
            c.A0 = c.S1;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 26u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.S1 = c.S0 + 40u;
            c.V0 = ram.ReadU8(c.V0 + 18u);
            c.A1 = c.S1;
            c.V0 <<= 4;
            c.V0 += 2048u;
            ram.WriteU16(c.SP + 28u, (ushort)(c.V0));
            c.RA = 2147571216u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = ram.ReadU32(c.S2 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 36u);
            ram.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 40u);
            ram.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 44u);
            // func_800A8648 is called with 700 and then 701. The first result is parked at SP+16
            // because the second call overwrites V0.
            c.A0 = 700u;
            ram.WriteU32(c.S0 + 68u, c.V0);
            c.RA = 2147571264u;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = 701u;
            ram.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147571276u;
            MediEvil_game.func_800A8648(c, m);
            c.A1 = c.S3;
            c.A2 = 128u;
            c.A0 = ram.ReadU32(c.SP + 16u);
            c.A3 = 0u;
            ram.WriteU32(c.SP + 20u, c.V0);
            c.RA = 2147571300u;
            // Each result goes to func_800A8DC0 with one of the two blocks, 128 and 0. The returns
            // are stored at state+0 and state+4, and func_800157D8 later sets a flag in both.
            MediEvil_game.func_800A8DC0(c, m);
            c.A1 = c.S1;
            c.A2 = 128u;
            ram.WriteU32(c.S0, c.V0);
            c.A0 = ram.ReadU32(c.SP + 20u);
            c.A3 = 0u;
            c.RA = 2147571324u;
            MediEvil_game.func_800A8DC0(c, m);
            // S1 now holds a second base. The word 9292 below it is passed with each stored entry
            // to func_8009F530.
            c.S1 = 2148466688u;
            c.A0 = ram.ReadU32(c.S0);
            c.A1 = ram.ReadU32(c.S1 - 9292u);
            c.A2 = 0u;
            ram.WriteU32(c.S0 + 4u, c.V0);
            c.RA = 2147571348u;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = ram.ReadU32(c.S0 + 4u);
            c.A1 = ram.ReadU32(c.S1 - 9292u);
            c.A2 = 0u;
            c.RA = 2147571364u;
            MediEvil_game.func_8009F530(c, m);
            c.V1 = ram.ReadU32(c.S2 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 36u);
            // The three context words are stored shifted left by 16 at state+84, +88 and +92. The
            // step routines recover the whole value from the upper 16 bits; for example, 3 becomes
            // 196608, and 196608 >> 16 gives 3 again.
            c.V0 <<= 16;
            ram.WriteU32(c.S0 + 84u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 40u);
            c.V0 <<= 16;
            ram.WriteU32(c.S0 + 88u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 44u);
            c.V0 <<= 16;
            ram.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.V1 = ram.ReadU8(c.V0 + 16u);
            // Seeds the counters with 8 and 7, both inside the 0–11 range the step routines keep
            // them in.
            c.V0 = 8u;
            ram.WriteU8(c.S0 + 100u, (byte)(c.V0));
            c.V0 = 7u;
            ram.WriteU8(c.S0 + 101u, (byte)(c.V0));
            // 4294967295 marks +108 as holding nothing, and func_80015A34 and func_80015B34 skip
            // func_8006820C while it has this value.
            c.V0 = 4294967295u;
            ram.WriteU32(c.S0 + 108u, c.V0);
            // +102 gets block byte +16 times 16, the same value used as the first halfword of each
            // triple.
            c.V1 <<= 4;
            ram.WriteU16(c.S0 + 102u, (ushort)(c.V1));
            c.RA = ram.ReadU32(c.SP + 48u);
            c.S3 = ram.ReadU32(c.SP + 44u);
            c.S2 = ram.ReadU32(c.SP + 40u);
            c.S1 = ram.ReadU32(c.SP + 36u);
            c.S0 = ram.ReadU32(c.SP + 32u);
            c.SP += 56u;
        }

        /// <summary>
        /// Arms the mode given by the signed byte at context+92. Mode 2 sets a 30-call countdown at
        /// state+72, and mode 3 sets a 150-call countdown at state+76. Mode 1 calls
        /// func_80048548(143, 1), keeps the result at +108, zeroes the step counter +80 and calls
        /// func_80048548(163, 0). Mode 4 calls func_80048548(164, 0) and zeroes +80. Any other
        /// value, including 0, negatives and 5 or more, changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015724(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.SP -= 24u;
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.V1 = 2u;
            ram.WriteU32(c.SP + 20u, c.RA);
            ram.WriteU32(c.SP + 16u, c.S0);
            // Sign extension makes a byte of 255 compare as -1, so it takes the below-3 branch and
            // matches neither 1 nor 2.
            c.A0 = (uint)(sbyte)(ram.ReadU8(c.V0 + 92u));
            c.S0 = ram.ReadU32(c.V0 + 144u);
            if (c.A0 == c.V1) goto L0;
            c.V0 = (int)c.A0 < 3 ? 1u : 0u;
            if (c.V0 == 0u) goto A_1;
            c.V0 = 1u;
            if (c.A0 == c.V0)
            {
                c.A0 = 143u;
                goto L1;
            }
            c.A0 = 143u;
            goto L3;
        A_1:
            c.V0 = 3u;
            if (c.A0 == c.V0) goto L4;
            c.V0 = 4u;
            if (c.A0 == c.V0)
            {
                c.A0 = 164u;
                goto L5;
            }
            c.A0 = 164u;
            goto L3;
        L0:
            c.V0 = 30u;
            ram.WriteU32(c.S0 + 72u, c.V0);
            goto L3;
        L4:
            c.V0 = 150u;
            ram.WriteU32(c.S0 + 76u, c.V0);
            goto L3;
        L1:
            c.A1 = 1u;
            c.RA = 2147571616u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 163u;
            c.A1 = 0u;
            // The first call's return is stored before the second call overwrites V0.
            ram.WriteU32(c.S0 + 108u, c.V0);
            ram.WriteU32(c.S0 + 80u, 0u);
            c.RA = 2147571636u;
            MediEvil_game.func_80048548(c, m);
            goto L3;
        L5:
            c.A1 = 0u;
            c.RA = 2147571652u;
            MediEvil_game.func_80048548(c, m);
            ram.WriteU32(c.S0 + 80u, 0u);
        L3:
            c.RA = ram.ReadU32(c.SP + 20u);
            c.S0 = ram.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>
        /// Sets bit 256 in the halfword at +10 of both entries stored at state+0 and state+4, then
        /// calls func_80048214. It dereferences both pointers without checking them, relying on the
        /// setup routine having stored them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800157D8(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.SP -= 24u;
            ram.WriteU32(c.SP + 16u, c.RA);
            c.A0 = ram.ReadU32(c.V0 + 144u);
            c.V1 = ram.ReadU32(c.A0);
            c.V0 = ram.ReadU16(c.V1 + 10u);
            c.V0 |= 256u;
            ram.WriteU16(c.V1 + 10u, (ushort)(c.V0));
            c.V1 = ram.ReadU32(c.A0 + 4u);
            c.V0 = ram.ReadU16(c.V1 + 10u);
            c.V0 |= 256u;
            ram.WriteU16(c.V1 + 10u, (ushort)(c.V0));
            c.RA = 2147571748u;
            MediEvil_game.func_80048214(c, m);
            c.RA = ram.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>
        /// Runs once per call in the mode that counts state+80 up to 30. Unless bit 0 of the word
        /// 4580 below 2148466688 is set, it moves +100 up and +101 down with wraparound. It then
        /// rebuilds both triples and advances state+88 by func_8005AF44's return, passing the upper
        /// 16 bits to func_800485EC. Finally it recopies the context words and calls
        /// func_80046D74(2, 1) when the step counter reaches 30. It returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015834(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V1 = 528482304u;
            c.V0 = 2148466688u;
            c.V0 = ram.ReadU32(c.V0 - 4580u);
            c.V1 = ram.ReadU32(c.V1 + 164u);
            c.SP -= 40u;
            ram.WriteU32(c.SP + 36u, c.RA);
            ram.WriteU32(c.SP + 32u, c.S2);
            ram.WriteU32(c.SP + 28u, c.S1);
            ram.WriteU32(c.SP + 24u, c.S0);
            // With bit 0 set the counters stay put for this call, but the triples and everything
            // after are still updated.
            c.V0 &= 1u;
            c.S2 = ram.ReadU32(c.V1 + 144u);
            if (c.V0 == 0u) goto L0;
            c.S1 = 528482304u;
            goto L1;
        L0:
            c.S1 = 528482304u;
            c.V0 = ram.ReadU8(c.S2 + 100u);
            // +100 is incremented and wraps from 12 to 0. Only the wrapped value is written,
            // because below 12 the subtracted V0 is discarded; for example, 11 becomes 12 and then
            // 0.
            c.V0 += 1u;
            ram.WriteU8(c.S2 + 100u, (byte)(c.V0));
            c.V0 = ram.ReadU8(c.S2 + 101u);
            c.V1 = (uint)(sbyte)(ram.ReadU8(c.S2 + 100u));
            // +101 is decremented and gets 12 added when its signed value goes below 0, so 0
            // becomes 255 (-1) and then 11.
            c.V0 -= 1u;
            c.V1 = (int)c.V1 < 12 ? 1u : 0u;
            ram.WriteU8(c.S2 + 101u, (byte)(c.V0));
            c.V0 = ram.ReadU8(c.S2 + 100u);
            if (c.V1 == 0u) goto B_0;
            c.V0 -= 12u;
            goto C_0;
        B_0:
            c.V0 -= 12u;
            ram.WriteU8(c.S2 + 100u, (byte)(c.V0));
        C_0:
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.S2 + 101u));
            c.V1 = ram.ReadU8(c.S2 + 101u);
            if ((int)c.V0 >= 0) goto L1;
            c.V0 = c.V1 + 12u;
            ram.WriteU8(c.S2 + 101u, (byte)(c.V0));
        L1:
            c.V1 = ram.ReadU32(c.S1 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.A0 = c.SP + 16u;
            c.V0 = ram.ReadU8(c.V0 + 16u);
            c.A1 = c.S2 + 8u;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 16u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            // S0 is the base of a table of 16-bit entries, indexed by the signed counter times 2.
            c.S0 = 2147614720u;
            c.V0 = ram.ReadU8(c.V0 + 17u);
            c.S0 -= 15696u;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 18u, (ushort)(c.V0));
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.S2 + 100u));
            c.V1 = ram.ReadU32(c.V1 + 12u);
            c.V0 <<= 1;
            c.V0 += c.S0;
            c.V1 = ram.ReadU8(c.V1 + 18u);
            c.V0 = ram.ReadU16(c.V0 + 0u);
            c.V1 <<= 4;
            // The third halfword is byte +18 times 16 minus (table entry − 2048). Byte 3 with
            // entry 2048 gives 48; with entry 2100 it gives −4, stored as 65532.
            c.V0 -= 2048u;
            c.V1 -= c.V0;
            ram.WriteU16(c.SP + 20u, (ushort)(c.V1));
            c.RA = 2147571992u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = ram.ReadU32(c.S1 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.V0 = ram.ReadU8(c.V0 + 16u);
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 16u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.A0 = c.SP + 16u;
            c.V0 = ram.ReadU8(c.V0 + 17u);
            c.A1 = c.S2 + 40u;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 18u, (ushort)(c.V0));
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.S2 + 101u));
            c.V1 = ram.ReadU32(c.V1 + 12u);
            c.V0 <<= 1;
            c.V0 += c.S0;
            c.V1 = ram.ReadU8(c.V1 + 18u);
            c.V0 = ram.ReadU16(c.V0 + 0u);
            c.V1 <<= 4;
            c.V0 -= 2048u;
            c.V1 -= c.V0;
            ram.WriteU16(c.SP + 20u, (ushort)(c.V1));
            c.RA = 2147572092u;
            MediEvil_game.func_800A7A3C(c, m);
            // func_8005AF44 gets 1, 960, 30 and the step counter at +80, and its return is added
            // to state+88. func_800485EC then gets the signed halfwords at +86 and +94 in A0 and
            // A2, the arithmetic top 16 bits of +88 in A1, and 1 in A3.
            c.A0 = 1u;
            c.A1 = 960u;
            c.A3 = ram.ReadU32(c.S2 + 80u);
            c.A2 = 30u;
            c.RA = 2147572112u;
            MediEvil_game.func_8005AF44(c, m);
            c.A3 = 1u;
            c.A0 = (uint)(short)ram.ReadU16(c.S2 + 86u);
            c.V1 = ram.ReadU32(c.S2 + 88u);
            c.A2 = (uint)(short)ram.ReadU16(c.S2 + 94u);
            c.V1 += c.V0;
            c.A1 = (uint)((int)c.V1 >> 16);
            ram.WriteU32(c.S2 + 88u, c.V1);
            c.RA = 2147572144u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = ram.ReadU32(c.S1 + 164u);
            // The step counter is incremented after the copies. func_80046D74(2, 1) fires only on
            // the call where it becomes exactly 30, and later values of 31 and up pass by without
            // firing again.
            c.V1 = ram.ReadU32(c.S2 + 80u);
            c.V0 = ram.ReadU32(c.A0 + 36u);
            ram.WriteU32(c.S2 + 60u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40u);
            ram.WriteU32(c.S2 + 64u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 44u);
            ram.WriteU32(c.S2 + 68u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 36u);
            ram.WriteU32(c.S2 + 28u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40u);
            ram.WriteU32(c.S2 + 32u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 44u);
            c.V1 += 1u;
            ram.WriteU32(c.S2 + 80u, c.V1);
            ram.WriteU32(c.S2 + 36u, c.V0);
            c.V0 = 30u;
            if (c.V1 == c.V0) goto L2;
            c.A0 = 2u;
            goto L3;
        L2:
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147572248u;
            MediEvil_game.func_80046D74(c, m);
        L3:
            c.RA = ram.ReadU32(c.SP + 36u);
            c.S2 = ram.ReadU32(c.SP + 32u);
            c.S1 = ram.ReadU32(c.SP + 28u);
            c.S0 = ram.ReadU32(c.SP + 24u);
            // V0 is cleared so callers read 0 as the result.
            c.V0 = 0u;
            c.SP += 40u;
        }

        /// <summary>
        /// Like func_80015834 but leaves the counters alone, passes 0 as A0 to func_8005AF44, and
        /// subtracts its return from state+88. On the call where the step counter becomes 30, it
        /// calls func_8004847C with the context pointer and 3. It then clears word +24 of the
        /// record pointed to by the word 5768 below 2148466688. On every call it passes any value
        /// held at +108 to func_8006820C with 1 and resets the field to 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015A34(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.SP -= 32u;
            c.A0 = 0u;
            ram.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A1 = 960u;
            c.V0 = ram.ReadU32(c.S0 + 164u);
            ram.WriteU32(c.SP + 28u, c.RA);
            ram.WriteU32(c.SP + 24u, c.S2);
            ram.WriteU32(c.SP + 20u, c.S1);
            c.S1 = ram.ReadU32(c.V0 + 144u);
            c.V0 = 2148466688u;
            c.A3 = ram.ReadU32(c.S1 + 80u);
            // S2 keeps this pointer across the calls so word +24 can be cleared after
            // func_8004847C returns.
            c.S2 = ram.ReadU32(c.V0 - 5768u);
            c.A2 = 30u;
            c.RA = 2147572336u;
            MediEvil_game.func_8005AF44(c, m);
            c.A3 = 1u;
            c.A0 = (uint)(short)ram.ReadU16(c.S1 + 86u);
            c.V1 = ram.ReadU32(c.S1 + 88u);
            c.A2 = (uint)(short)ram.ReadU16(c.S1 + 94u);
            c.V1 -= c.V0;
            // The arithmetic shift keeps the sign, so an accumulated −65536 passes −1.
            c.A1 = (uint)((int)c.V1 >> 16);
            ram.WriteU32(c.S1 + 88u, c.V1);
            c.RA = 2147572368u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = ram.ReadU32(c.S0 + 164u);
            c.V1 = ram.ReadU32(c.S1 + 80u);
            c.V0 = ram.ReadU32(c.A0 + 36u);
            ram.WriteU32(c.S1 + 60u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40u);
            ram.WriteU32(c.S1 + 64u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 44u);
            ram.WriteU32(c.S1 + 68u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 36u);
            ram.WriteU32(c.S1 + 28u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 40u);
            ram.WriteU32(c.S1 + 32u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 44u);
            c.V1 += 1u;
            ram.WriteU32(c.S1 + 80u, c.V1);
            ram.WriteU32(c.S1 + 36u, c.V0);
            c.V0 = 30u;
            if (c.V1 != c.V0) goto L0;
            c.A1 = 3u;
            c.RA = 2147572472u;
            MediEvil_game.func_8004847C(c, m);
            ram.WriteU32(c.S2 + 24u, 0u);
        L0:
            c.A0 = ram.ReadU32(c.S1 + 108u);
            c.S0 = 4294967295u;
            if (c.A0 == c.S0) goto L1;
            c.A1 = 1u;
            c.RA = 2147572500u;
            MediEvil_game.func_8006820C(c, m);
            ram.WriteU32(c.S1 + 108u, c.S0);
        L1:
            c.RA = ram.ReadU32(c.SP + 28u);
            c.S2 = ram.ReadU32(c.SP + 24u);
            c.S1 = ram.ReadU32(c.SP + 20u);
            c.S0 = ram.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP += 32u;
        }

        /// <summary>
        /// Runs once per call, branching on the signed byte at context+92. In mode 2 it first runs
        /// the countdown at +72 while cycling the counters freely. After that it steps +100 and
        /// +101 toward target bytes +8 and +9 at state+104, and finishes once both match. In any
        /// other mode it counts down +76. Every path ends by rebuilding both triples, and it
        /// returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015B34(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.SP -= 48u;
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.A0 = 2u;
            ram.WriteU32(c.SP + 44u, c.RA);
            ram.WriteU32(c.SP + 40u, c.S2);
            ram.WriteU32(c.SP + 36u, c.S1);
            ram.WriteU32(c.SP + 32u, c.S0);
            c.V1 = (uint)(sbyte)(ram.ReadU8(c.V0 + 92u));
            c.S2 = ram.ReadU32(c.V0 + 144u);
            // S1 and S0 become 1 when +100 or +101 matches its target on this call. Both start at
            // 0, so paths that skip the comparison cannot reach the finishing step.
            c.S1 = 0u;
            if (c.V1 != c.A0) goto L7;
            c.S0 = c.S1;
            c.V0 = ram.ReadU32(c.S2 + 72u);
            // While +72 is nonzero it is decremented and the counters cycle as in func_80015834. A
            // countdown of 30 gives 30 such calls before targeted stepping begins.
            if (c.V0 == 0u) goto L1;
            c.V0 -= 1u;
            ram.WriteU32(c.S2 + 72u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = ram.ReadU32(c.V0 - 4580u);
            c.V0 &= 1u;
            // Bit 0 of the word 4580 below 2148466688 pauses counter movement here, as in
            // func_80015834.
            if (c.V0 != 0u) goto L2;
            c.V0 = ram.ReadU8(c.S2 + 100u);
            c.V0 += 1u;
            ram.WriteU8(c.S2 + 100u, (byte)(c.V0));
            c.V0 = ram.ReadU8(c.S2 + 101u);
            c.V1 = (uint)(sbyte)(ram.ReadU8(c.S2 + 100u));
            c.V0 -= 1u;
            c.V1 = (int)c.V1 < 12 ? 1u : 0u;
            ram.WriteU8(c.S2 + 101u, (byte)(c.V0));
            c.V0 = ram.ReadU8(c.S2 + 100u);
            if (c.V1 == 0u) goto B_0;
            c.V0 -= 12u;
            goto C_0;
        B_0:
            c.V0 -= 12u;
            ram.WriteU8(c.S2 + 100u, (byte)(c.V0));
        C_0:
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.S2 + 101u));
            c.V1 = ram.ReadU8(c.S2 + 101u);
            if ((int)c.V0 >= 0) goto D_0;
            c.V0 = c.V1 + 12u;
            ram.WriteU8(c.S2 + 101u, (byte)(c.V0));
        D_0:
            goto L2;
        L1:
            c.V0 = 2148466688u;
            c.V0 = ram.ReadU32(c.V0 - 4580u);
            c.V0 &= 1u;
            if (c.V0 != 0u) goto L2;
            c.V0 = ram.ReadU32(c.S2 + 104u);
            c.V1 = (uint)(sbyte)(ram.ReadU8(c.S2 + 100u));
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.V0 + 8u));
            c.A0 = ram.ReadU8(c.S2 + 100u);
            // Compares as signed bytes. If +100 differs from its target it is incremented, and a
            // result of 12 is written as (old − 11), wrapping 11 to 0, so it reaches the target by
            // counting upward only.
            if (c.V1 == c.V0) goto L4;
            c.V0 = c.A0 + 1u;
            ram.WriteU8(c.S2 + 100u, (byte)(c.V0));
            c.V0 <<= 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = (int)c.V0 < 12 ? 1u : 0u;
            if (c.V0 == 0u) goto A_0;
            c.V0 = c.A0 - 11u;
            goto B_1;
        A_0:
            c.V0 = c.A0 - 11u;
            ram.WriteU8(c.S2 + 100u, (byte)(c.V0));
            goto B_1;
        // On a match, S1 is set and func_80066E28 gets 120 with zero in A1–A3 and in the stack
        // slot at SP+16. Control then falls into the +101 check, so both counters are examined in
        // one call. The 120 call repeats on every later call that finds +100 matching.
        L4:
            c.S1 = 1u;
            ram.WriteU32(c.SP + 16u, 0u);
            c.A0 = 120u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 2147572812u;
            MediEvil_game.func_80066E28(c, m);
        B_1:
            c.V0 = ram.ReadU32(c.S2 + 104u);
            c.V1 = (uint)(sbyte)(ram.ReadU8(c.S2 + 101u));
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.V0 + 9u));
            c.A0 = ram.ReadU8(c.S2 + 101u);
            // +101 counts downward toward byte +9. It is decremented, and if its signed value
            // turns negative it is written as (old + 11), so 0 wraps to 11.
            if (c.V1 == c.V0) goto L5;
            c.V0 = c.A0 - 1u;
            ram.WriteU8(c.S2 + 101u, (byte)(c.V0));
            c.V0 <<= 24;
            if ((int)c.V0 < 0) goto B_2;
            c.V0 = c.A0 + 11u;
            goto C_1;
        B_2:
            c.V0 = c.A0 + 11u;
            ram.WriteU8(c.S2 + 101u, (byte)(c.V0));
        C_1:
            goto L2;
        // On a match, S0 is set and func_80066E28 gets 121, mirroring the 120 call for +100.
        L5:
            c.S0 = 1u;
            ram.WriteU32(c.SP + 16u, 0u);
            c.A0 = 121u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 2147572888u;
            MediEvil_game.func_80066E28(c, m);
        L2:
            if (c.S1 == 0u) goto L6;
            if (c.S0 == 0u) goto L6;
            c.A0 = 3u;
            c.A1 = 1u;
            c.RA = 2147572912u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = ram.ReadU32(c.S2 + 108u);
            c.S0 = 4294967295u;
            if (c.A0 == c.S0) goto L6;
            c.S1 = 528482304u;
            c.A1 = 1u;
            c.RA = 2147572936u;
            MediEvil_game.func_8006820C(c, m);
            ram.WriteU32(c.S2 + 108u, c.S0);
            goto L6;
        L7:
            c.V0 = ram.ReadU32(c.S2 + 76u);
            c.V0 -= 1u;
            if (c.V0 == 0u) goto L9;
            ram.WriteU32(c.S2 + 76u, c.V0);
            goto L6;
        L9:
            ram.WriteU32(c.S2 + 76u, c.V0);
            c.A0 = 4u;
            c.A1 = 1u;
            c.RA = 2147572976u;
            MediEvil_game.func_80046D74(c, m);
        L6:
            c.S1 = 528482304u;
            c.V1 = ram.ReadU32(c.S1 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.A0 = c.SP + 24u;
            c.V0 = ram.ReadU8(c.V0 + 16u);
            c.A1 = c.S2 + 8u;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 24u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.S0 = 2147614720u;
            c.V0 = ram.ReadU8(c.V0 + 17u);
            c.S0 -= 15696u;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 26u, (ushort)(c.V0));
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.S2 + 100u));
            c.V1 = ram.ReadU32(c.V1 + 12u);
            c.V0 <<= 1;
            c.V0 += c.S0;
            c.V1 = ram.ReadU8(c.V1 + 18u);
            c.V0 = ram.ReadU16(c.V0 + 0u);
            c.V1 <<= 4;
            c.V0 -= 2048u;
            c.V1 -= c.V0;
            ram.WriteU16(c.SP + 28u, (ushort)(c.V1));
            c.RA = 2147573080u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = ram.ReadU32(c.S1 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.V0 = ram.ReadU8(c.V0 + 16u);
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 24u, (ushort)(c.V0));
            c.V0 = ram.ReadU32(c.V1 + 12u);
            c.A0 = c.SP + 24u;
            c.V0 = ram.ReadU8(c.V0 + 17u);
            c.A1 = c.S2 + 40u;
            c.V0 <<= 4;
            ram.WriteU16(c.SP + 26u, (ushort)(c.V0));
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.S2 + 101u));
            c.V1 = ram.ReadU32(c.V1 + 12u);
            c.V0 <<= 1;
            c.V0 += c.S0;
            c.V1 = ram.ReadU8(c.V1 + 18u);
            c.V0 = ram.ReadU16(c.V0 + 0u);
            c.V1 <<= 4;
            c.V0 -= 2048u;
            c.V1 -= c.V0;
            ram.WriteU16(c.SP + 28u, (ushort)(c.V1));
            c.RA = 2147573180u;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = ram.ReadU32(c.SP + 44u);
            c.S2 = ram.ReadU32(c.SP + 40u);
            c.S1 = ram.ReadU32(c.SP + 36u);
            c.S0 = ram.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP += 48u;
        }
    }
}
