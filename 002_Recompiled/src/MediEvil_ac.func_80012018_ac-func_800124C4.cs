/*
 * These routines work on a structure reached through a pointer kept at offset 164 of a fixed base
 * address; P below means that pointer. The methods read and write through PSMemory, and the
 * register fields of CpuContext carry their arguments and results. func_8001215C_ac fills in state
 * on P's +144 object and sets its word at +104 to uint.MaxValue. func_80012320 later uses the byte
 * at P+92 to pick one of ten branches through a table in memory, and func_800122A0 passes a filled
 * +104 word to func_8006820C and then empties it. func_80012018_ac scans a 96-byte-stride entry
 * array for a flagged entry. func_8001203C_ac, func_80012478, func_80012488 and func_800124C4
 * repeat tails of those routines and restore stack frames they never push.
 */
using System.Runtime.CompilerServices;

namespace Recompiled
{
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime.Dispatch;

    public static partial class MediEvil_ac
    {
        /// <summary>
        /// Keeps a 32-byte frame with RA at SP+28 and S0 at SP+24. The search runs only when the
        /// signed halfword at P+98 is zero and bit 3 of the byte at +164 of P's +128 object is set;
        /// it then stores 10 at P+98 and scans the entry array. A match yields a value for P's +140
        /// object. The tail mirrors that value into the +128 object and sets flags. func_80046F04
        /// runs when no entry matched or when P+98 ends up negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012018_ac(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // runTail and notify carry the branch outcome: a failed search skips the tail but
            // still calls func_80046F04, while the tail sets notify from the sign of P+98.
            bool runTail = true;
            bool notify = true;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            // This is a signed read, so any nonzero value, positive or negative, skips the search
            // and goes straight to the tail.
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 98u);
            c.A1 = 0u;
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.A0 + 128u);
                c.V0 = a.ReadU8(c.V0 + 164u);
                c.V0 = c.V0 & 8u;
                // V1 holds 10 before the flag test but is written to P+98 only when the flag is
                // set, so a successful search normally reaches the tail with P+98 at 10 and notify
                // false.
                c.V1 = 10u;
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.A0 + 124u);
                    a.WriteU16(c.A0 + 98u, (ushort)c.V1);
                    // The count at +48 of the +124 object bounds the scan and the pointer at +4 is
                    // the array base; a count of zero skips the loop and leaves A1 at 0, which
                    // skips the tail.
                    c.A0 = a.ReadU16(c.V0 + 48u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V1 = (uint)(c.A1 < c.A0 ? 1 : 0);
                    c.A2 = c.A1;
                    if (c.V1 != 0u) {
                        c.A3 = c.A0;
                        // V1 walks the flag halfword at offset 78 of each 96-byte entry, and V1 -
                        // 6 reads that entry's word at offset 72; with a count of 3, the flags
                        // checked are at base+78, base+174 and base+270.
                        c.V1 = c.V0 + 78u;
                        while (true) {
                            // Interrupts.Poll runs on every pass and once more after the scan.
                            Interrupts.Poll(c, m);
                            c.A0 = a.ReadU32(c.V1 - 6u);
                            // An entry matches only if its word at +72 is nonzero and bit 1 of its
                            // flag halfword is set; the first match wins and its word becomes A1.
                            if (c.A0 != 0u) {
                                c.V0 = a.ReadU16(c.V1);
                                c.V0 = c.V0 & 2u;
                                if (c.V0 != 0u) {
                                    c.A1 = c.A0;
                                    break;
                                }
                            }
                            c.A2 = c.A2 + 1u;
                            c.V0 = (uint)(c.A2 < c.A3 ? 1 : 0);
                            c.V1 = c.V1 + 96u;
                            if (c.V0 == 0u) {
                                break;
                            }
                        }
                    }
                    Interrupts.Poll(c, m);
                    c.S0 = 528482304u;
                    // A1 is zero when nothing matched, whether the array was empty or every entry
                    // failed the test.
                    if (c.A1 != 0u) {
                        // func_8003B088 gets P+36 and the matched object's +36 in A0 and A1, with
                        // A3 set to 0. A2 points at the stack slots from SP+16, and the halfword
                        // at SP+18 is read back after the call.
                        c.A1 = c.A1 + 36u;
                        c.A2 = c.SP + 16u;
                        c.A0 = a.ReadU32(c.S0 + 164u);
                        c.A3 = 0u;
                        c.A0 = c.A0 + 36u;
                        c.RA = 2147557600u;
                        MediEvil_game.func_8003B088(c, m);
                        c.V0 = a.ReadU16(c.SP + 18u);
                        c.V1 = a.ReadU32(c.S0 + 164u);
                        // Adds 2048 and keeps the low 12 bits, so 1000 becomes 3048 and 3000
                        // becomes 952 (5048 & 4095).
                        c.V0 = c.V0 + 2048u;
                        c.V1 = a.ReadU32(c.V1 + 140u);
                        c.V0 = c.V0 & 4095u;
                        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                    } else {
                        runTail = false;
                    }
                }
            }
            if (runTail) {
                c.V0 = 528482304u;
                // The tail copies the halfword at +78 of the +140 object into +10 of the +128
                // object, then ORs 513 (bits 0 and 9) into the first word of the +128 object.
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 140u);
                c.A0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU16(c.V0 + 78u);
                a.WriteU16(c.A0 + 10u, (ushort)c.V0);
                c.A0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = c.V0 | 513u;
                a.WriteU32(c.A0, c.V0);
                // P+98 is read again here, so the value it holds after the search decides notify;
                // only a negative value calls func_80046F04.
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
                notify = (int)c.V0 < 0;
                c.V0 = 0u;
            }
            if (notify) {
                c.RA = 2147557704u;
                MediEvil_game.func_80046F04(c, m);
                c.V0 = 0u;
            }
            // Restores RA and S0 and releases the 32-byte frame on every path.
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Runs the same search and tail as func_80012018_ac, entered with A0 already holding P and
        /// without the zero test on P+98. A1 is taken as given: it is both the starting index of
        /// the scan and the result when nothing matches, and func_80012018_ac sets it to 0. The
        /// method never pushes a frame, yet it restores RA and S0 from SP+28 and SP+24 and adds 32
        /// to SP, so the caller must already have built that 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_ac(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            bool runTail = true;
            bool notify = true;
            c.V0 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU8(c.V0 + 164u);
            c.V0 = c.V0 & 8u;
            c.V1 = 10u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.A0 + 124u);
                a.WriteU16(c.A0 + 98u, (ushort)c.V1);
                c.A0 = a.ReadU16(c.V0 + 48u);
                c.V0 = a.ReadU32(c.V0 + 4u);
                // If A1 is not below the count, the loop is skipped and A1 itself is used as the
                // result.
                c.V1 = (uint)(c.A1 < c.A0 ? 1 : 0);
                c.A2 = c.A1;
                if (c.V1 != 0u) {
                    c.A3 = c.A0;
                    c.V1 = c.V0 + 78u;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = a.ReadU32(c.V1 - 6u);
                        if (c.A0 != 0u) {
                            c.V0 = a.ReadU16(c.V1);
                            c.V0 = c.V0 & 2u;
                            if (c.V0 != 0u) {
                                c.A1 = c.A0;
                                break;
                            }
                        }
                        c.A2 = c.A2 + 1u;
                        c.V0 = (uint)(c.A2 < c.A3 ? 1 : 0);
                        c.V1 = c.V1 + 96u;
                        if (c.V0 == 0u) {
                            break;
                        }
                    }
                }
                Interrupts.Poll(c, m);
                c.S0 = 528482304u;
                if (c.A1 != 0u) {
                    c.A1 = c.A1 + 36u;
                    c.A2 = c.SP + 16u;
                    c.A0 = a.ReadU32(c.S0 + 164u);
                    c.A3 = 0u;
                    c.A0 = c.A0 + 36u;
                    c.RA = 2147557600u;
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = a.ReadU16(c.SP + 18u);
                    c.V1 = a.ReadU32(c.S0 + 164u);
                    c.V0 = c.V0 + 2048u;
                    c.V1 = a.ReadU32(c.V1 + 140u);
                    c.V0 = c.V0 & 4095u;
                    a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                } else {
                    runTail = false;
                }
            }
            if (runTail) {
                c.V0 = 528482304u;
                c.V1 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 140u);
                c.A0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU16(c.V0 + 78u);
                a.WriteU16(c.A0 + 10u, (ushort)c.V0);
                c.A0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = c.V0 | 513u;
                a.WriteU32(c.A0, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
                notify = (int)c.V0 < 0;
                c.V0 = 0u;
            }
            if (notify) {
                c.RA = 2147557704u;
                MediEvil_game.func_80046F04(c, m);
                c.V0 = 0u;
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Sets up P's +144 object, held in S1. After four calls that use S1+108 and P, it clears a
        /// global record and stores 120 at S1+96 and S1+98. It then passes values from P's +8
        /// object to func_8003C344, fills S1+36 to S1+40, keeps the result of func_80094F98 in the
        /// global record and sets S1+104 to uint.MaxValue. RA and S0 to S3 are saved in a 64-byte
        /// frame and restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001215C_ac(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 64u;
            a.WriteU32(c.SP + 52u, c.S3);
            c.S3 = 528482304u;
            c.V0 = a.ReadU32(c.S3 + 164u);
            a.WriteU32(c.SP + 56u, c.RA);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            // S2 and S1 are relied on after every call below; their caller values are saved in
            // this frame and read back at the end.
            c.S2 = a.ReadU32(c.V0 + 8u);
            c.S1 = a.ReadU32(c.V0 + 144u);
            c.S0 = c.S1 + 108u;
            c.RA = 2147557772u;
            MediEvil_game.func_80047FC8(c, m);
            c.A1 = 0u;
            c.A0 = a.ReadU32(c.S3 + 164u);
            c.A2 = c.A1;
            c.RA = 2147557788u;
            // func_800361B4 gets P with 0 in A1 and A2, and its V0 goes straight to func_800234C4
            // along with S1+108 and 20.
            MediEvil_game.func_800361B4(c, m);
            c.A0 = c.S0;
            c.A1 = c.V0;
            c.A2 = 20u;
            c.RA = 2147557804u;
            MediEvil_game.func_800234C4(c, m);
            c.A0 = c.S0;
            c.RA = 2147557812u;
            MediEvil_game.func_8004B808(c, m);
            c.A0 = 0u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 10560u;
            c.A2 = c.A0;
            c.RA = 2147557832u;
            MediEvil_game.func_8004B54C(c, m);
            c.A0 = 13u;
            c.A1 = 1u;
            c.RA = 2147557844u;
            MediEvil_game.func_80046D74(c, m);
            // The record at the constant minus 13456 gets its word at +0 and its halfwords at +4
            // and +6 cleared. S0 keeps that address for the store at +8 near the end, and one
            // branch of func_80012320 later sets the same word to 1.
            c.S0 = 2147614720u;
            a.WriteU32(c.S0 - 13456u, 0u);
            c.S0 = c.S0 - 13456u;
            c.V0 = 120u;
            c.A0 = 432u;
            a.WriteU16(c.S0 + 4u, (ushort)0);
            a.WriteU16(c.S0 + 6u, (ushort)0);
            a.WriteU16(c.S1 + 96u, (ushort)c.V0);
            a.WriteU16(c.S1 + 98u, (ushort)c.V0);
            // Four arguments travel in A0 to A3 (432, 32, 0, 0). The rest are stacked from SP+16:
            // the word at +100 of the +8 object, its signed halfwords at +94, +96 and +98 widened
            // to words, then 1 and S1.
            c.V0 = a.ReadU32(c.S2 + 100u);
            c.A1 = 32u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 94u);
            c.A2 = 0u;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 96u);
            c.A3 = c.A2;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.S2 + 98u);
            c.V0 = 1u;
            a.WriteU32(c.SP + 32u, c.V0);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 28u, c.V1);
            c.RA = 2147557940u;
            MediEvil_game.func_8003C344(c, m);
            // P is read again after the call. The bytes at +16 and +17 of its +12 object are
            // multiplied by 16 (a byte of 5 gives 80) and stored at S1+36 and S1+38, and S1+40 is
            // cleared.
            c.V1 = a.ReadU32(c.S3 + 164u);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 16u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S1 + 36u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.A0 = 2147614720u;
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A0 = c.A0 - 19052u;
            a.WriteU16(c.S1 + 40u, (ushort)0);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S1 + 38u, (ushort)c.V0);
            c.RA = 2147558004u;
            // The V0 from func_80094F98 is kept at +8 of the global record, which is the word
            // func_800122A0 reads at the constant minus 13448.
            MediEvil_game.func_80094F98(c, m);
            a.WriteU32(c.S0 + 8u, c.V0);
            // uint.MaxValue at S1+104 is the value func_800122A0 treats as nothing to pass to
            // func_8006820C.
            c.V0 = uint.MaxValue;
            a.WriteU8(c.S1 + 100u, (byte)0);
            a.WriteU32(c.S1 + 104u, c.V0);
            c.RA = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }
        /// <summary>
        /// Works on P's +144 object, held in S0 across the calls. It calls func_8003C3F4 with that
        /// object and func_8002EB88 with three zeros, then sets bit 1 at +8 of the object stored by
        /// func_8001215C_ac. It finally empties the +104 slot if it is filled. The 32-byte frame
        /// saves RA, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800122A0(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = c.S0;
            c.RA = 2147558084u;
            MediEvil_game.func_8003C3F4(c, m);
            c.A0 = 0u;
            c.A1 = c.A0;
            c.A2 = c.A0;
            c.RA = 2147558100u;
            MediEvil_game.func_8002EB88(c, m);
            c.V0 = 2147614720u;
            // The constant minus 13448 is 8 bytes past the record func_8001215C_ac clears, so this
            // loads the V0 that func_80094F98 returned there.
            c.V1 = a.ReadU32(c.V0 - 13448u);
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 2u;
            a.WriteU32(c.V1 + 8u, c.V0);
            // +104 holds uint.MaxValue after func_8001215C_ac, or the V0 that one branch of
            // func_80012320 stored. Only a different value reaches func_8006820C, and the slot is
            // reset afterwards so each stored value is passed once.
            c.A0 = a.ReadU32(c.S0 + 104u);
            c.S1 = uint.MaxValue;
            if (c.A0 != c.S1) {
                c.A1 = 1u;
                c.RA = 2147558152u;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S0 + 104u, c.S1);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Uses a 40-byte frame with S0 at SP+24, S1 (P's +144 object) at SP+28 and RA at SP+32. It
        /// stores a value derived from func_800A43B8 at P+98 and changes flag bits on the first
        /// four entries of the array under P's +124 object and on P+52 and P+80. The byte at P+92
        /// then picks a branch through a table of ten words in memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012320(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = a.ReadU32(c.V0 + 144u);
            c.RA = 2147558212u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640u;
            // V0 is reduced modulo 150 with truncation toward zero. The high word of V0 times this
            // multiplier, shifted right 4 and corrected by the sign bit, is V0 / 150; the steps
            // below rebuild 150 times it (q*5, then *15, then *2) and subtract. For 400 the
            // quotient is 2 and 100 is stored; for -400 it is -2 and -100 is stored, a negative
            // value that makes func_80012018_ac call func_80046F04.
            c.V1 = c.V1 | 33205u;
            {
                long result = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            // Offsets 78, 174, 270 and 366 are the flag halfwords of entries 0 to 3 of the array
            // func_80012018_ac scans. Entries 0 and 1 get bit 2 set, entries 2 and 3 get bit 0
            // set, and entry 0 loses bit 7 (mask 65407).
            c.V1 = a.ReadU32(c.A1 + 124u);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 98u, (ushort)c.V0);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = a.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 | 4u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 174u);
            c.V0 = c.V0 | 4u;
            a.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 270u);
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.V1 + 270u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 366u);
            c.V0 = c.V0 | 1u;
            a.WriteU16(c.V1 + 366u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 & 65407u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            // Mask 243 clears bits 2 and 3 of the byte at P+52, and bit 1 of the word at P+80 is
            // set; one table branch reverses both, along with bit 7 of entry 0.
            c.V0 = a.ReadU8(c.A1 + 52u);
            c.V0 = c.V0 & 243u;
            a.WriteU8(c.A1 + 52u, (byte)c.V0);
            c.V0 = a.ReadU32(c.A1 + 80u);
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 | 2u;
            a.WriteU32(c.A1 + 80u, c.V0);
            // The byte minus 11 is sign-extended from 8 bits and compared unsigned with 10, so
            // only bytes 11 to 20 give indexes 0 to 9. A byte of 13 gives index 2, while 5 becomes
            // -6 and 200 becomes -67; both are huge as unsigned and go to the epilogue.
            c.V0 = a.ReadU8(c.V1 + 92u);
            c.V0 = c.V0 - 11u;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.V1 < 10u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2147549184u;
            } else {
                // The index times 4 selects a word from the table at the constant plus 176; the
                // loaded word, not the index, chooses the case below.
                c.V0 = 2147549184u;
                c.V0 = c.V0 + 176u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                switch (c.V0) {
                    // Clears bit 2 again on entries 0 and 1, reversing the set made above.
                    case 2147558520u:
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 78u);
                        c.V0 = c.V0 & 65531u;
                        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 174u);
                        c.V0 = c.V0 & 65531u;
                        a.WriteU16(c.V1 + 174u, (ushort)c.V0);
                        break;
                    // Calls func_80013ADC with 1 and func_80066E28 with 134, three zeros and a
                    // zero fifth argument at SP+16. It then sets the global word func_8001215C_ac
                    // cleared to 1 and stores the low 16 bits of the constant (32784) in a global
                    // halfword.
                    case 2147558536u:
                        c.A0 = 1u;
                        c.RA = 2147558544u;
                        func_80013ADC(c, m);
                        c.A0 = 134u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        a.WriteU32(c.SP + 16u, 0u);
                        c.RA = 2147558568u;
                        MediEvil_game.func_80066E28(c, m);
                        c.V1 = 2147614720u;
                        c.V0 = 1u;
                        a.WriteU32(c.V1 - 13456u, c.V0);
                        c.V1 = 2148466688u;
                        c.V0 = 4294934544u;
                        a.WriteU16(c.V1 - 4356u, (ushort)c.V0);
                        break;
                    // After its calls, also clears bit 2 on entries 0 and 1. S1+44 gets the byte
                    // at +16 of the +12 object times 16, the same value func_8001215C_ac put at
                    // S1+36.
                    case 2147558596u:
                        c.A0 = 0u;
                        c.RA = 2147558604u;
                        func_80013ADC(c, m);
                        c.A0 = 5u;
                        c.A1 = 0u;
                        c.RA = 2147558616u;
                        MediEvil_game.func_8006CF74(c, m);
                        c.A0 = 0u;
                        c.A1 = c.A0;
                        c.A2 = c.A0;
                        c.RA = 2147558632u;
                        MediEvil_game.func_8002EB88(c, m);
                        c.A0 = 136u;
                        c.A1 = 1u;
                        a.WriteU16(c.S1 + 58u, (ushort)0);
                        a.WriteU16(c.S1 + 56u, (ushort)0);
                        c.RA = 2147558652u;
                        MediEvil_game.func_80048548(c, m);
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.A0 + 12u);
                        c.V0 = a.ReadU8(c.V0 + 16u);
                        c.V0 = c.V0 << 4;
                        a.WriteU16(c.S1 + 44u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 78u);
                        c.V0 = c.V0 & 65531u;
                        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 174u);
                        c.V0 = c.V0 & 65531u;
                        a.WriteU16(c.V1 + 174u, (ushort)c.V0);
                        break;
                    // S1+44 becomes S1+36 plus 512, truncated to 16 bits, so 80 gives 592. S1+56
                    // and S1+58 get 5, and the words at S1+52 and S1+60 are cleared.
                    case 2147558756u:
                        c.V1 = a.ReadU16(c.S1 + 36u);
                        c.V0 = 5u;
                        a.WriteU32(c.S1 + 52u, 0u);
                        a.WriteU16(c.S1 + 56u, (ushort)c.V0);
                        a.WriteU16(c.S1 + 58u, (ushort)c.V0);
                        a.WriteU32(c.S1 + 60u, 0u);
                        c.V1 = c.V1 + 512u;
                        a.WriteU16(c.S1 + 44u, (ushort)c.V1);
                        break;
                    // Does the same as the previous case but leaves S1+44 and S1+52 unchanged.
                    case 2147558792u:
                        c.V0 = 5u;
                        a.WriteU16(c.S1 + 56u, (ushort)c.V0);
                        a.WriteU16(c.S1 + 58u, (ushort)c.V0);
                        a.WriteU32(c.S1 + 60u, 0u);
                        break;
                    // The V0 of the second func_80048548 call, made with 142, is kept at S1+104,
                    // where func_800122A0 later finds it. The end sets bit 7 of entry 0, clears
                    // bit 1 of P+80 (mask 4294967293) and sets bits 2 and 3 of P+52, undoing those
                    // steps from earlier in this method.
                    case 2147558812u:
                        c.A0 = 1u;
                        c.A1 = 2u;
                        c.A2 = uint.MaxValue;
                        c.V0 = 10u;
                        a.WriteU16(c.S1 + 56u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S1 + 36u);
                        c.V1 = 30u;
                        a.WriteU32(c.S1 + 52u, 0u);
                        a.WriteU16(c.S1 + 58u, (ushort)c.V1);
                        c.V0 = c.V0 + 512u;
                        a.WriteU16(c.S1 + 44u, (ushort)c.V0);
                        c.RA = 2147558860u;
                        MediEvil_game.func_8002EB88(c, m);
                        c.A0 = 136u;
                        c.A1 = 1u;
                        c.RA = 2147558872u;
                        MediEvil_game.func_80048548(c, m);
                        c.A0 = 142u;
                        c.A1 = 1u;
                        c.RA = 2147558884u;
                        MediEvil_game.func_80048548(c, m);
                        c.A0 = 0u;
                        a.WriteU32(c.S1 + 104u, c.V0);
                        c.RA = 2147558896u;
                        func_80013ADC(c, m);
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 78u);
                        c.A1 = 4294967293u;
                        c.V0 = c.V0 | 128u;
                        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 80u);
                        c.V1 = a.ReadU8(c.A0 + 52u);
                        c.V0 = c.V0 & c.A1;
                        c.V1 = c.V1 | 12u;
                        a.WriteU32(c.A0 + 80u, c.V0);
                        a.WriteU8(c.A0 + 52u, (byte)c.V1);
                        break;
                    // Stores 64 at S1+58 and 0 at S1+56 and makes three calls. It then writes the
                    // low 16 bits (32794) of its constant to the same global halfword used by the
                    // branch that sets the global word to 1.
                    case 2147558968u:
                        c.A0 = 0u;
                        c.V0 = 64u;
                        a.WriteU16(c.S1 + 58u, (ushort)c.V0);
                        a.WriteU16(c.S1 + 56u, (ushort)0);
                        c.RA = 2147558988u;
                        MediEvil_game.func_800482FC(c, m);
                        c.A0 = 43185u;
                        c.RA = 2147558996u;
                        func_80013A84(c, m);
                        c.A0 = 46439u;
                        c.A1 = 1u;
                        c.A2 = 0u;
                        c.A3 = c.A1;
                        c.RA = 2147559016u;
                        MediEvil_game.func_8003BDC8(c, m);
                        c.V1 = 2148466688u;
                        c.V0 = 4294934554u;
                        a.WriteU16(c.V1 - 4356u, (ushort)c.V0);
                        break;
                    // Clears bit 0 again on entries 2 and 3, reversing the set made above.
                    case 2147559032u:
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 270u);
                        c.V0 = c.V0 & 65534u;
                        a.WriteU16(c.V1 + 270u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 124u);
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        c.V0 = a.ReadU16(c.V1 + 366u);
                        c.V0 = c.V0 & 65534u;
                        a.WriteU16(c.V1 + 366u, (ushort)c.V0);
                        break;
                    // This table word leads to no work at all.
                    case 2147559108u:
                        break;
                    // A table word that matches no case is run through Dispatcher.Call, and this
                    // method returns at once without running the restore below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Restores S0, S1 and RA and releases the 40-byte frame.
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Repeats the table branch that clears bit 2 on entries 0 and 1, followed by the epilogue
        /// of func_80012320. It pushes nothing yet pops 40 bytes and reloads RA, S1 and S0 from
        /// SP+32, SP+28 and SP+24, so it works only with that method's frame in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012478(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 & 65531u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 174u);
            c.V0 = c.V0 & 65531u;
            a.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Repeats the table branch that calls func_80013ADC with 1 and then func_80066E28, ending
        /// with the epilogue of func_80012320. It relies on that 40-byte frame, which also holds
        /// the SP+16 slot it writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012488(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A0 = 1u;
            c.RA = 2147558544u;
            func_80013ADC(c, m);
            c.A0 = 134u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147558568u;
            MediEvil_game.func_80066E28(c, m);
            c.V1 = 2147614720u;
            c.V0 = 1u;
            a.WriteU32(c.V1 - 13456u, c.V0);
            c.V1 = 2148466688u;
            c.V0 = 4294934544u;
            a.WriteU16(c.V1 - 4356u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Repeats the table branch that starts by calling func_80013ADC with 0. Besides the
        /// 40-byte frame of func_80012320, it needs S1 already holding P's +144 object, because it
        /// writes S1+56, S1+58 and S1+44 without loading S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124C4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.A0 = 0u;
            c.RA = 2147558604u;
            func_80013ADC(c, m);
            c.A0 = 5u;
            c.A1 = 0u;
            c.RA = 2147558616u;
            MediEvil_game.func_8006CF74(c, m);
            c.A0 = 0u;
            c.A1 = c.A0;
            c.A2 = c.A0;
            c.RA = 2147558632u;
            MediEvil_game.func_8002EB88(c, m);
            c.A0 = 136u;
            c.A1 = 1u;
            a.WriteU16(c.S1 + 58u, (ushort)0);
            a.WriteU16(c.S1 + 56u, (ushort)0);
            c.RA = 2147558652u;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V0 = a.ReadU8(c.V0 + 16u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S1 + 44u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 & 65531u;
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 124u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.V1 + 174u);
            c.V0 = c.V0 & 65531u;
            a.WriteU16(c.V1 + 174u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
    }
}
