/*
 * Works on a state block reached through the word at +144 of the record whose pointer is stored at
 * 528482304+164. Each method saves its callee-saved registers and RA on the emulated stack and
 * restores them before returning. func_80017BF8 searches a table of 96-byte entries for one whose
 * word at +72 equals that record pointer, and on a match runs func_800178C4. func_800178C4 picks
 * one of four cases from two position differences, tests a func_8005C6CC result against a limit,
 * and may set block+4 to 20 or -20. func_80017CB0 resets the block, func_80017DA0 stores a handle
 * at block+12, and func_80017E74 and func_80017EBC act on that handle only while it is non-zero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_dc {
        /// <summary>
        /// Returns at once unless bit value 1 is set in the word at +4 of the +128 structure of the
        /// +1328 entry. Uses a 64-byte frame and keeps the two differences at SP+24 and SP+32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800178C4(CpuContext c, IMemory m) {
            var a = (PSMemory) m;
            c.V0 = 2148466688u;
            // A3 holds the global record pointer, which is used again for the +1328 entry and the
            // halfword at +1694.
            c.A3 = a.ReadU32(c.V0 - 9412u);
            c.SP = c.SP - 64u;
            a.WriteU32(c.SP + 56u, c.RA);
            a.WriteU32(c.SP + 52u, c.S3);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            c.A1 = a.ReadU32(c.A3 + 1328u);
            c.V1 = 528482304u;
            c.V0 = a.ReadU32(c.A1 + 128u);
            c.A0 = a.ReadU32(c.V1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.S1 = a.ReadU32(c.A0 + 144u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) goto l6;
            c.V1 = a.ReadU32(c.A0 + 36u);
            c.V0 = a.ReadU32(c.A1 + 36u);
            // A2 is the record's word at +36 minus the +1328 entry's word at +36. A1 below is the
            // same difference for +44.
            c.A2 = c.V1 - c.V0;
            a.WriteU32(c.SP + 24u, c.A2);
            c.V0 = a.ReadU32(c.A3 + 1328u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.A1 = c.V1 - c.V0;
            // Absolute value through a sign mask: for A2 = -5 the mask is all ones, -5 ^ mask = 4,
            // and 4 - (-1) = 5. Positive values pass through unchanged, and A1 is handled the same
            // way next.
            c.V0 = (uint)((int) c.A2 >> 31);
            c.V1 = c.A2 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.A0 = (uint)((int) c.A1 >> 31);
            c.V0 = c.A1 ^ c.A0;
            c.V0 = c.V0 - c.A0;
            // The A1 difference decides only when |A2| < |A1|, so ties go to the A2 branch. The
            // case index goes to S0 and a base value to +1694: A2 > 0 gives 3 and 1024, otherwise
            // 1 and 3072; A1 > 0 gives 2 and 0, otherwise 0 and 2048.
            c.V1 = (uint)((int) c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V1 != 0u) goto l1;
            a.WriteU32(c.SP + 32u, c.A1);
            if ((int) c.A2 <= 0) goto l0;
            c.S0 = 3u;
            c.V0 = 1024u;
            goto l2;
            l0:
            c.S0 = 1u;
            c.V0 = 3072u;
            goto l2;
            l1:
            a.WriteU32(c.SP + 32u, c.A1);
            if ((int) c.A1 <= 0) goto l3;
            c.S0 = 2u;
            // Case 2 writes its 0 here and skips the shared store at l2.
            a.WriteU16(c.A3 + 1694u, (ushort)0);
            goto l4;
            l3:
            c.S0 = 0u;
            c.V0 = 2048u;
            l2:
            a.WriteU16(c.A3 + 1694u, (ushort)c.V0);
            l4:
            c.S3 = 2148466688u;
            c.S2 = 528482304u;
            c.V0 = a.ReadU32(c.S2 + 164u);
            c.V1 = a.ReadU32(c.S3 - 9412u);
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.A0 = a.ReadU16(c.V1 + 1694u);
            c.V0 = a.ReadU16(c.V0 + 66u);
            // Adds the halfword at +66 and keeps 12 bits, writing the result back to +1694: 3072 +
            // 2000 = 5072, masked to 976.
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.A0 = c.A0 & 4095u;
            a.WriteU16(c.V1 + 1694u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.V0 + 128u);
            // func_8005C6CC receives the masked value in A0 and the +66 halfword, sign-extended,
            // in A1.
            c.A1 = (uint)(short) a.ReadU16(c.V0 + 66u);
            c.RA = 2147580368u;
            MediEvil_game.func_8005C6CC(c, m);
            // The result is read as signed 16 bits and its magnitude must be under 512. A result
            // of -512 gives 512 and exits through l6, while -511 continues.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int) c.V0 >> 16);
            c.V0 = (uint)((int) c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int) c.V1 < 512 ? 1 : 0);
            c.V0 = 10u;
            if (c.V1 == 0u) goto l6;
            c.V1 = a.ReadU32(c.S3 - 9412u);
            // Stores 10 at +1692 before dispatching on S0. V1 stays 1 and serves as the compare
            // value in cases 0, 1 and 3.
            a.WriteU16(c.V1 + 1692u, (ushort)c.V0);
            c.V1 = 1u;
            if (c.S0 == c.V1) goto l8;
            if (c.S0 == 0u) goto l7;
            c.V0 = 2u;
            if (c.S0 == c.V0) goto l9;
            c.V0 = 3u;
            if (c.S0 != c.V0) goto l14;
            goto l16;
            // Case 0: if the record's signed byte at +92 is 1 and block+12 is 1, calls
            // func_80046D74(2, 1), clears block word 0 and stores 20 at +4. Otherwise, with the
            // byte equal to 2 and block+8 zero, it stores 20 through l12.
            l7:
            c.V0 = a.ReadU32(c.S2 + 164u);
            c.V0 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            if (c.V0 != c.V1) goto l10;
            c.V0 = a.ReadU32(c.S1 + 12u);
            if (c.V0 != c.V1) goto l10;
            c.V0 = 528482304u;
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147580508u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 20u;
            a.WriteU32(c.S1, 0u);
            goto l11;
            l10:
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            c.V0 = 2u;
            if (c.V1 != c.V0) goto l14;
            c.V0 = a.ReadU32(c.S1 + 8u);
            goto l12;
            // Case 1: byte 1 with block+8 zero stores -20 (4294967276) at +4. Byte 2 with block+12
            // equal to 1 calls func_80046D74(1, 1), then stores -20 at +4 and copies a global word
            // into block word 0.
            l8:
            c.V0 = a.ReadU32(c.S2 + 164u);
            c.V0 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            if (c.V0 != c.V1) goto l13;
            c.V0 = a.ReadU32(c.S1 + 8u);
            if (c.V0 != 0u) goto l13;
            c.V0 = 4294967276u;
            goto l11;
            l13:
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            c.V0 = 2u;
            if (c.V1 != c.V0) goto l14;
            c.V0 = 1u;
            c.V1 = a.ReadU32(c.S1 + 12u);
            if (c.V1 != c.V0) goto l14;
            c.A0 = c.V0;
            c.A1 = c.V0;
            c.RA = 2147580652u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 2147614720u;
            c.V1 = a.ReadU32(c.V0 - 15544u);
            c.V0 = 4294967276u;
            a.WriteU32(c.S1 + 4u, c.V0);
            a.WriteU32(c.S1, c.V1);
            goto l14;
            // Case 2: byte 2, compared against S0 because S0 is 2 here, together with block+12
            // zero stores -20 at +4.
            l9:
            c.V0 = a.ReadU32(c.S2 + 164u);
            c.V0 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            if (c.V0 != c.S0) goto l14;
            c.V0 = a.ReadU32(c.S1 + 12u);
            if (c.V0 != 0u) goto l14;
            c.V0 = 4294967276u;
            a.WriteU32(c.S1 + 4u, c.V0);
            goto l14;
            // Case 3: byte 1 with block+12 zero stores 20 at +4 through the shared test at l12.
            l16:
            c.V0 = a.ReadU32(c.S2 + 164u);
            c.V0 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            if (c.V0 != c.V1) goto l14;
            c.V0 = a.ReadU32(c.S1 + 12u);
            l12:
            if (c.V0 != 0u) goto l14;
            c.V0 = 20u;
            l11:
            a.WriteU32(c.S1 + 4u, c.V0);
            // Every case that does not exit early reaches this point. When +4 holds 20 or -20 and
            // block+16 is all ones, func_80066E28 gets 157, 0, the address of the record's +36,
            // the address of block+16 and a zero fifth argument at SP+16. Its result replaces
            // block+16.
            l14:
            c.V1 = a.ReadU32(c.S1 + 4u);
            c.V0 = 20u;
            if (c.V1 == c.V0) goto l17;
            c.V0 = 4294967276u;
            if (c.V1 != c.V0) goto l18;
            l17:
            c.V1 = a.ReadU32(c.S1 + 16u);
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0) goto l18;
            c.A0 = 157u;
            c.V0 = 528482304u;
            c.A1 = 0u;
            c.A2 = a.ReadU32(c.V0 + 164u);
            c.A3 = c.S1 + 16u;
            a.WriteU32(c.SP + 16u, 0u);
            c.A2 = c.A2 + 36u;
            c.RA = 2147580840u;
            MediEvil_game.func_80066E28(c, m);
            a.WriteU32(c.S1 + 16u, c.V0);
            // Copies block word 0's low halfword to +80, and the record's +92 byte sign-extended
            // to +82, of the structure pointed to from 2148466688-5844+76.
            l18:
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 5844u;
            c.A0 = 528482304u;
            c.A1 = a.ReadU32(c.V1 + 76u);
            c.V0 = a.ReadU16(c.S1);
            c.A0 = a.ReadU32(c.A0 + 164u);
            a.WriteU16(c.A1 + 80u, (ushort)c.V0);
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.V1 = a.ReadU32(c.V1 + 76u);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int) c.V0 >> 24);
            a.WriteU16(c.V1 + 82u, (ushort)c.V0);
            // Common exit for the early returns and for a failed magnitude test.
            l6:
            c.RA = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Returns early if bit value 16 of the record's word at +80 is set, or if bit value 8 of
        /// the byte at +164 of the +1328 entry's +128 structure is clear. Otherwise it walks N
        /// 96-byte entries, starting at the pointer at +4 of the +124 structure; N is the halfword
        /// at +70 of the +8 structure, and zero skips the walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017BF8(CpuContext c, IMemory m) {
            var a = (PSMemory) m;
            c.A3 = 528482304u;
            c.V0 = a.ReadU32(c.A3 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 80u);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                goto l3;
            }
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A2 = a.ReadU32(c.V0 + 1328u);
            c.V0 = a.ReadU32(c.A2 + 128u);
            c.V0 = a.ReadU8(c.V0 + 164u);
            c.V0 = c.V0 & 8u;
            if (c.V0 == 0u) goto l3;
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V1 = a.ReadU32(c.A2 + 124u);
            c.V0 = a.ReadU16(c.V0 + 70u);
            c.A1 = a.ReadU32(c.V1 + 4u);
            c.A0 = 0u;
            if (c.V0 == 0u) goto l3;
            l1:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.A1 + 72u);
            c.V0 = a.ReadU32(c.A3 + 164u);
            if (c.V1 == c.V0) goto l0;
            c.A0 = c.A0 + 1u;
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V0 = a.ReadU16(c.V0 + 70u);
            // Unsigned compare of the incremented index with N, which is reread on each pass. For
            // N = 3, entries 0, 1 and 2 are tested.
            c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            if (c.V0 == 0u) goto l2;
            c.A1 = c.A1 + 96u;
            goto l1;
            l0:
            c.A0 = c.A0 + 1u;
            c.RA = 2147581052u;
            func_800178C4(c, m);
            goto l3;
            l2:
            c.A1 = c.A1 + 96u;
            l3:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Resets the block: word 0 becomes 8192 and +4, +8 and +12 become zero, while +16 is left
        /// as it is. Then calls func_80047FC8 and func_80046D74(1, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017CB0(CpuContext c, IMemory m) {
            var a = (PSMemory) m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S1);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.V1 = 8192u;
            a.WriteU32(c.V0, c.V1);
            a.WriteU32(c.V0 + 4u, 0u);
            a.WriteU32(c.V0 + 8u, 0u);
            a.WriteU32(c.V0 + 12u, 0u);
            c.RA = 2147581156u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147581168u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 2148466688u;
            c.S1 = c.V0 - 5844u;
            c.V0 = a.ReadU32(c.S1 + 76u);
            c.V0 = a.ReadU32(c.V0 + 76u);
            c.A0 = 153u;
            // A new value is made only when the word at +76 of the structure pointed from
            // 2148466688-5844+76 is zero. func_80043434 gets 153 and 0, the record's +36 and +40
            // halfwords in A2 and A3, and +44 and zero at SP+16 and SP+20.
            if (c.V0 != 0u) goto l0;
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A2 = a.ReadU16(c.V0 + 36u);
            c.A3 = a.ReadU16(c.V0 + 40u);
            c.V0 = a.ReadU16(c.V0 + 44u);
            c.A1 = 0u;
            a.WriteU32(c.SP + 20u, 0u);
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147581236u;
            MediEvil_game.func_80043434(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 5744u;
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.A0 = a.ReadU32(c.V1 + 44u);
            // Sets bit values 32 and 64 in two words of another global area before calling
            // func_800434EC. Its result is stored at +76, so later calls skip this branch while it
            // stays non-zero.
            c.V0 = c.V0 | 32u;
            c.A0 = c.A0 | 64u;
            a.WriteU32(c.V1 + 40u, c.V0);
            a.WriteU32(c.V1 + 44u, c.A0);
            c.RA = 2147581272u;
            MediEvil_game.func_800434EC(c, m);
            c.V1 = a.ReadU32(c.S1 + 76u);
            a.WriteU32(c.V1 + 76u, c.V0);
            l0:
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 112u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 14u);
            // OR with 10 sets bit values 2 and 8 in the halfword at +14 of the structure at +4 of
            // the record's +112 pointer, on both paths.
            c.V0 = c.V0 | 10u;
            a.WriteU16(c.V1 + 14u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Does nothing unless the record's signed byte at +92 is 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017DA0(CpuContext c, IMemory m) {
            var a = (PSMemory) m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.A0 = a.ReadU32(c.S1 + 164u);
            c.V1 = 2u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = (uint)(sbyte) a.ReadU8(c.A0 + 92u);
            c.S0 = a.ReadU32(c.A0 + 144u);
            if (c.V0 != c.V1) goto l0;
            c.V0 = a.ReadU32(c.A0 + 112u);
            c.A0 = a.ReadU32(c.V0 + 4u);
            c.RA = 2147581408u;
            // func_80058614 receives the structure at +4 of the +112 pointer. Its result goes to
            // block+12 and then to func_80058BB8 along with 30, 10 and 0; this block+12 value is
            // what func_80017E74 and func_80017EBC test.
            MediEvil_game.func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 30u;
            c.A2 = 10u;
            c.A3 = 0u;
            a.WriteU32(c.S0 + 12u, c.A0);
            c.RA = 2147581432u;
            MediEvil_game.func_80058BB8(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 5768u);
            c.A0 = a.ReadU32(c.V0 + 76u);
            c.RA = 2147581456u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147581468u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147581476u;
            MediEvil_game.func_80047F98(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 76u);
            c.A0 = a.ReadU32(c.V1 + 8u);
            // Sets bit value 32768 in the record's word at +76.
            c.V0 = c.V0 | 32768u;
            a.WriteU32(c.V1 + 76u, c.V0);
            // Three func_80048548 calls follow: the byte at +67 of the +8 structure with 1, then
            // 49 with 1, then 164 with 0.
            c.A0 = a.ReadU8(c.A0 + 67u);
            c.A1 = 1u;
            c.RA = 2147581512u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 49u;
            c.A1 = 1u;
            c.RA = 2147581524u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 164u;
            c.A1 = 0u;
            c.RA = 2147581536u;
            MediEvil_game.func_80048548(c, m);
            l0:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// If block+12 is non-zero, passes it to func_80058688 and then zeroes it, so a repeat call
        /// skips the call until block+12 is set again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017E74(CpuContext c, IMemory m) {
            var a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.S0 + 12u);
            if (c.A0 == 0u) goto l0;
            c.RA = 2147581608u;
            MediEvil_game.func_80058688(c, m);
            a.WriteU32(c.S0 + 12u, 0u);
            l0:
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Passes block+12 to func_80058E2C when it is non-zero but, unlike func_80017E74, leaves
        /// it unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017EBC(CpuContext c, IMemory m) {
            var a = (PSMemory) m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.V0 + 12u);
            if (c.A0 == 0u) goto l0;
            c.RA = 2147581676u;
            MediEvil_game.func_80058E2C(c, m);
            l0:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

    }
}
