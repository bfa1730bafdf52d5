/*
 * Runs game logic on an emulated CPU register set (CpuContext) and memory: arguments arrive in
 * A0-A3, results leave in V0, and RA plus the callee-saved registers are kept in frames cut from
 * SP. Most routines start from the pointer word at the fixed address 528482304 + 164 (base+164
 * below). They follow its +144 word to a shared record R, whose fields such as +608, +748, +752,
 * +756 and +760 are read and written by several routines. func_800137A0 stores lengths at +4 of
 * entries 2-4 of a table of 12-byte entries, and two handles at +4 and +8 of the structure it is
 * given; func_80013958 depends on those lengths and on the same two structure offsets.
 * func_800134EC advances a countdown kept in R by one step per call.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

using static Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_zl {
        /// <summary>
        /// Takes V0, V1, A2 and A3 as inputs and returns 0 in V0. It expects SP to point at a
        /// 24-byte frame already holding RA at SP+16, and it releases that frame on exit instead of
        /// building one. The OR of V0 and V1 becomes the word at A2+84. When the word at A3+672
        /// exceeds 65535 (signed), it also zeroes A3+272, clears bit 17 of A2+84 and clears bit 0
        /// in five 104-byte records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_zl(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A2 + 84u, c.V0);
            c.V1 = a.ReadU32(c.A3 + 672u);
            c.V0 = 65535u;
            // V0 becomes 1 only when 65535 is less than the signed word at A3+672: 70000 gives 1,
            // while 65535 or any negative value gives 0.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            bool b0 = c.V0 == 0u;
            if (!b0) {
                // 0xFFFD0000 | 0xFFFF gives the mask 0xFFFDFFFF, which clears only bit 17 (value
                // 131072), the same bit func_800134EC tests at offset 84.
                c.V1 = 4294770688u;
                c.V1 = c.V1 | 65535u;
                c.A1 = 0u;
                a.WriteU32(c.A3 + 272u, 0u);
                c.V0 = a.ReadU32(c.A2 + 84u);
                c.A0 = c.A1;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A2 + 84u, c.V0);
                // A1 counts 1 to 5 while A0 steps 0, 104, ..., 416, so five consecutive 104-byte
                // records of the array at [[A3+284]+32] are touched; the array pointer is reloaded
                // on every pass.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A3 + 284u);
                    c.V1 = a.ReadU32(c.V0 + 32u);
                    c.A1 = c.A1 + 1u;
                    c.V1 = c.A0 + c.V1;
                    c.V0 = a.ReadU16(c.V1 + 28u);
                    // Masking with 65534 clears only bit 0 of the halfword at record offset 28 and
                    // keeps the other 15 bits.
                    c.V0 = c.V0 & 65534u;
                    a.WriteU16(c.V1 + 28u, (ushort)c.V0);
                    c.V0 = (uint)(c.A1 < 5u ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A0 = c.A0 + 104u;
                }
                c.A0 = c.A0 + 104u;
            } else {
                c.V1 = 4294770688u;
            }
            c.V0 = 528482304u;
            // Follows base+164 and then its +116 word to the object whose signed byte at +92 is
            // compared with 16.
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 116u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 = 16u;
            if (c.V1 != c.V0) {
                c.V0 = 150u;
            } else {
                // On a match the byte is cleared first, so a later call sees 0 and skips this
                // path; 150 goes to A3+668 and func_80046D74 is called with A0=4, A1=1.
                c.V0 = 150u;
                a.WriteU8(c.A0 + 92u, 0);
                c.A0 = 4u;
                c.A1 = 1u;
                a.WriteU32(c.A3 + 668u, c.V0);
                c.RA = 2147562532u;
                func_80046D74(c, m);
            }
            // Reloads the caller's RA from the frame and pops 24 bytes.
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Calls func_8003D838 on R+608 and branches on its V0. If V0 is nonzero, it looks up an
        /// 8-byte table entry, passes that entry's signed byte at +5 with A1=1 to func_80046D74,
        /// and then calls func_8003D808 on the same R+608. If V0 is zero and the signed byte at
        /// [base+164]+92 equals 18, it sets bit 10 (1024) of the word that [base+164]+128 points
        /// at. Returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013434(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            // S0 and S1 are callee-saved, so they are stored in the 32-byte frame before use and
            // reloaded at the end; S1 keeps R+608 alive across the call.
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.S1 = c.V0 + 608u;
            c.A0 = c.S1;
            c.RA = 2147562592u;
            func_8003D838(c, m);
            bool b0 = c.V0 != 0u;
            if (b0) {
                c.V0 = 18u;
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.A0 = a.ReadU32(c.V0 + 120u);
                // The signed byte at +92 times 8 is added to the table pointer at
                // [[base+164]+8]+120 → +12, and the signed byte at +5 of that entry is taken. For
                // index 3 the entry starts 24 bytes in; a negative byte gives a negative offset.
                c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92u);
                c.V1 = a.ReadU32(c.A0 + 12u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 5u);
                c.A1 = 1u;
                c.RA = 2147562700u;
                func_80046D74(c, m);
                c.A0 = c.S1;
                c.RA = 2147562708u;
                func_8003D808(c, m);
            } else {
                c.V0 = 18u;
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
                if (c.V1 == c.V0) {
                    c.V1 = a.ReadU32(c.A0 + 128u);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 1024u;
                    a.WriteU32(c.V1, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Returns 1 in V0 when the signed byte at [[base+164]+116]+92 is 16, and 0 otherwise. In
        /// the 16 case it calls func_80046F84 with a table byte when that byte is nonzero, then
        /// calls func_80046F04 and clears the +92 byte. Otherwise it steps a countdown at R+752,
        /// which starts at 2048 when bit 17 of [base+164]+84 is set. The countdown drops by 45 per
        /// call and ends by setting bit 8 of a halfword in the object stored at R+756.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800134EC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.A0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V1 = 16u;
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.S0 = a.ReadU32(c.A0 + 144u);
            bool b0 = c.V0 != c.V1;
            if (b0) {
                c.V1 = 131072u;
                c.V0 = a.ReadU32(c.A0 + 84u);
                c.V0 = c.V0 & c.V1;
                bool b2 = c.V0 == 0u;
                // While bit 17 is set, the countdown restarts on each call: 752 gets 2048, and 756
                // gets the V0 of func_800101A8 (A0 from [[base+164]+116]+4, a fixed table address
                // in A1, A2=18, A3=0). 748 is then zeroed and func_80048548(149, 1) runs. The bit
                // itself is not cleared here; func_80013384 clears bit 17 of the word at its
                // A2+84.
                if (!b2) {
                    c.V0 = 2048u;
                    c.A1 = 2147614720u;
                    c.A1 = c.A1 - 13124u;
                    a.WriteU32(c.S0 + 752u, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 116u);
                    c.A2 = 18u;
                    c.A0 = a.ReadU32(c.V0 + 4u);
                    c.A3 = 0u;
                    c.RA = 2147562916u;
                    func_800101A8(c, m);
                    c.A0 = 149u;
                    c.A1 = 1u;
                    a.WriteU32(c.S0 + 756u, c.V0);
                    a.WriteU32(c.S0 + 748u, 0u);
                    c.RA = 2147562936u;
                    func_80048548(c, m);
                }
                c.V0 = a.ReadU32(c.S0 + 752u);
                bool b3 = c.V0 != 0u;
                if (b3) {
                    // The unsigned test of value-1024 against 45 accepts only 1024..1068, because
                    // values below 1024 wrap to huge numbers. Counting down from 2048 in steps of
                    // 45, exactly one value, 1058, lands in this window, so func_8004E820 and
                    // func_80048548(183, 1) run once per countdown.
                    c.V0 = c.V0 - 1024u;
                    c.V0 = (uint)(c.V0 < 45u ? 1 : 0);
                    bool b4 = c.V0 != 0u;
                    if (!b4) {
                        c.A0 = 2147614720u;
                    } else {
                        c.A0 = 2147614720u;
                        c.A0 = c.A0 - 2088u;
                        c.RA = 2147562972u;
                        func_8004E820(c, m);
                        c.A0 = 183u;
                        c.A1 = 1u;
                        c.RA = 2147562984u;
                        func_80048548(c, m);
                    }
                    c.V0 = a.ReadU32(c.S0 + 752u);
                    // The new value is kept while it stays positive (signed). From 2048 it lasts
                    // 45 steps down to 23, and the 46th call yields -22 and takes the finishing
                    // branch.
                    c.V0 = c.V0 - 45u;
                    if ((int)c.V0 > 0) {
                        a.WriteU32(c.S0 + 752u, c.V0);
                        // The low 12 bits of the counter index a fixed table of 4-byte entries,
                        // whose first halfword is read signed.
                        c.A0 = 2148401152u;
                        c.A0 = c.A0 + 4576u;
                        c.V0 = c.V0 & 4095u;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = (uint)(short)a.ReadU16(c.V0);
                        // v*16 - v = v*15. Shifting left and then arithmetic right by 12 keeps the
                        // low 20 bits sign-extended, so an entry of -100 gives -1500. The result
                        // is written at +44 of the object that the +44 word of the R+756 object
                        // points at.
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V1 = a.ReadU32(c.S0 + 756u);
                        c.V0 = c.V0 << 12;
                        c.V1 = a.ReadU32(c.V1 + 44u);
                        c.V0 = (uint)((int)c.V0 >> 12);
                        a.WriteU32(c.V1 + 44u, c.V0);
                        c.V0 = a.ReadU32(c.S0 + 752u);
                        c.V0 = c.V0 & 4095u;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V1 = (uint)(short)a.ReadU16(c.V0);
                        // v*256 - v = v*255, then an arithmetic shift right by 12: an entry of
                        // 4096 gives 255 and 2048 gives 127. The low 16 bits go to the halfword at
                        // [R+132]+44.
                        c.V0 = c.V1 << 8;
                        c.V0 = c.V0 - c.V1;
                        c.V1 = a.ReadU32(c.S0 + 132u);
                        c.V0 = (uint)((int)c.V0 >> 12);
                        a.WriteU16(c.V1 + 44u, (ushort)c.V0);
                    } else {
                        // At zero or below, 752 ends as 0, so the outer nonzero test skips the
                        // countdown on later calls, and bit 8 (256) of the halfword at +10 of the
                        // R+756 object is set.
                        a.WriteU32(c.S0 + 752u, c.V0);
                        c.V1 = a.ReadU32(c.S0 + 756u);
                        a.WriteU32(c.S0 + 752u, 0u);
                        c.V0 = a.ReadU16(c.V1 + 10u);
                        c.V0 = c.V0 | 256u;
                        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
                    }
                }
                // Bit 0 of the word that [base+164]+128 points at is set only when R+748 holds 1;
                // the restart path above stores 0 there.
                c.V1 = a.ReadU32(c.S0 + 748u);
                c.V0 = 1u;
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V1 = a.ReadU32(c.V0 + 128u);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 1u;
                    a.WriteU32(c.V1, c.V0);
                    c.V0 = 0u;
                }
            } else {
                c.V1 = 131072u;
                // Uses the same 8-byte entry lookup as func_80013434, indexed by the signed byte
                // at [base+164]+92; a zero byte at +5 skips func_80046F84.
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V1 = a.ReadU32(c.V0 + 120u);
                c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
                c.V1 = a.ReadU32(c.V1 + 12u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 5u);
                bool b1 = c.A0 != 0u;
                if (b1) {
                    c.RA = 2147562832u;
                    func_80046F84(c, m);
                }
                c.RA = 2147562840u;
                func_80046F04(c, m);
                // The next call takes the countdown branch unless the byte at [[base+164]+116]+92
                // is set back to 16.
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V1 = a.ReadU32(c.V0 + 116u);
                c.V0 = 1u;
                a.WriteU8(c.V1 + 92u, 0);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Makes four calls on R in a fixed order: func_80048214 with the incoming argument
        /// registers, func_80053A48 with the word at R+4, func_800147FC with R+12 and func_800153E0
        /// with R+288. S0 holds R across the calls because it is callee-saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800136CC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.RA = 2147563244u;
            func_80048214(c, m);
            c.A0 = a.ReadU32(c.S0 + 4u);
            c.RA = 2147563256u;
            func_80053A48(c, m);
            c.A0 = c.S0 + 12u;
            c.RA = 2147563264u;
            func_800147FC(c, m);
            c.A0 = c.S0 + 288u;
            c.RA = 2147563272u;
            func_800153E0(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Calls func_8003D808 on R+608 only when the word at R+636 is nonzero, then func_80057104
        /// on the word at R+284 and func_8003C3F4 on R+712, and stores byte 1 at a fixed address.
        /// If R+760 is not -1, it passes that word with A1=0 to func_8006820C and then sets R+760
        /// to -1, so a repeat call skips that step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013718(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU32(c.S0 + 636u);
            bool b0 = c.V0 != 0u;
            if (b0) {
                c.A0 = c.S0 + 608u;
                c.RA = 2147563344u;
                func_8003D808(c, m);
            }
            c.A0 = a.ReadU32(c.S0 + 284u);
            c.S1 = 4294967295u;
            c.RA = 2147563356u;
            func_80057104(c, m);
            c.A0 = c.S0 + 712u;
            c.RA = 2147563364u;
            func_8003C3F4(c, m);
            c.V1 = 2148466688u;
            c.V0 = 1u;
            a.WriteU8(c.V1 - 5819u, (byte)c.V0);
            c.A0 = a.ReadU32(c.S0 + 760u);
            bool b1 = c.A0 != c.S1;
            if (b1) {
                c.A1 = 0u;
                c.RA = 2147563400u;
                func_8006820C(c, m);
                a.WriteU32(c.S0 + 760u, c.S1);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Takes a structure pointer in A0 and keeps it in S5. Each table entry holds at +8 a
        /// pointer to an object with signed x, y, z words at +20, +24 and +28. For each
        /// neighbouring pair among entries 2-5, it stores func_8009B1AC of the sum of squared
        /// coordinate differences at +4 of the earlier entry. It then builds a descriptor on the
        /// stack twice and calls func_800A403C(76, 0) for each, keeping the result at S5+4 or S5+8.
        /// Each result and its descriptor then go to func_800534A4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800137A0(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 68u, c.S5);
            c.S5 = c.A0;
            c.V1 = 2u;
            c.V0 = 2147614720u;
            a.WriteU32(c.SP + 56u, c.S2);
            c.S2 = c.V0 - 13732u;
            a.WriteU32(c.SP + 72u, c.RA);
            a.WriteU32(c.SP + 64u, c.S4);
            a.WriteU32(c.SP + 60u, c.S3);
            a.WriteU32(c.SP + 52u, c.S1);
            a.WriteU32(c.SP + 48u, c.S0);
            // An entry address is table + i*12, computed as (i*2+i)*4. V1 starts at 2 and S1 at 3,
            // so the pairs are (2,3), (3,4) and (4,5), and the results land at +4 of entries 2, 3
            // and 4.
            c.S1 = c.V1 + 1u;
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = c.S1 << 1;
                c.A0 = c.A0 + c.S1;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S2;
                c.S0 = c.V1 << 1;
                c.S0 = c.S0 + c.V1;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 + c.S2;
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V1 = a.ReadU32(c.S0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 20u);
                c.V1 = a.ReadU32(c.V1 + 20u);
                c.V0 = c.V0 - c.V1;
                // Only the low 32 bits (LO) of each 64-bit square are kept, so large differences
                // make the squares and their sum wrap past 2^32.
                long mulTemp = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(mulTemp);
                c.HI = (uint)(mulTemp >> 32);
                a.WriteU32(c.SP + 16u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V1 = a.ReadU32(c.S0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 24u);
                c.V1 = a.ReadU32(c.V1 + 24u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long mulTemp1 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(mulTemp1);
                c.HI = (uint)(mulTemp1 >> 32);
                a.WriteU32(c.SP + 20u, c.V0);
                c.V1 = a.ReadU32(c.S0 + 8u);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V1 = a.ReadU32(c.V1 + 28u);
                c.V0 = a.ReadU32(c.V0 + 28u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long mulTemp2 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(mulTemp2);
                c.HI = (uint)(mulTemp2 >> 32);
                a.WriteU32(c.SP + 24u, c.V0);
                c.A0 = c.A2 + c.A1;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 2147563628u;
                func_8009B1AC(c, m);
                c.V1 = c.S1;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = c.V1 + 1u;
            }
            c.S1 = c.V1 + 1u;
            // The descriptor at SP+32 holds bytes at 32-35, the word -1 at 36 and bytes at 40-42.
            // The first call uses 0, 9, 0, 64 with 110, 78, 26; the second uses 1, 9, 0, 42 with
            // 64, 64, 64.
            c.A0 = 76u;
            c.A1 = 0u;
            c.S4 = 9u;
            c.S1 = 64u;
            c.S3 = 4294967295u;
            c.V0 = 110u;
            a.WriteU8(c.SP + 40u, (byte)c.V0);
            c.V0 = 78u;
            a.WriteU8(c.SP + 41u, (byte)c.V0);
            c.V0 = 26u;
            a.WriteU8(c.SP + 32u, 0);
            a.WriteU8(c.SP + 33u, (byte)c.S4);
            a.WriteU8(c.SP + 34u, 0);
            a.WriteU8(c.SP + 35u, (byte)c.S1);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU8(c.SP + 42u, (byte)c.V0);
            c.RA = 2147563716u;
            func_800A403C(c, m);
            c.S2 = c.SP + 32u;
            c.A0 = c.S2;
            c.S0 = 2148466688u;
            c.S0 = c.S0 + 14756u;
            // The returned pointer is saved at S5+4 before its first halfword is zeroed, and S5+8
            // gets the second one the same way. S0 keeps the fixed address passed as A2 to both
            // func_800534A4 calls.
            a.WriteU32(c.S5 + 4u, c.V0);
            a.WriteU16(c.V0, 0);
            c.A1 = a.ReadU32(c.S5 + 4u);
            c.A2 = c.S0;
            c.RA = 2147563752u;
            func_800534A4(c, m);
            c.A0 = 76u;
            c.A1 = 0u;
            c.V0 = 1u;
            a.WriteU8(c.SP + 32u, (byte)c.V0);
            c.V0 = 42u;
            a.WriteU8(c.SP + 33u, (byte)c.S4);
            a.WriteU8(c.SP + 34u, 0);
            a.WriteU8(c.SP + 35u, (byte)c.V0);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU8(c.SP + 40u, (byte)c.S1);
            a.WriteU8(c.SP + 41u, (byte)c.S1);
            a.WriteU8(c.SP + 42u, (byte)c.S1);
            c.RA = 2147563804u;
            func_800A403C(c, m);
            c.A0 = c.S2;
            a.WriteU32(c.S5 + 8u, c.V0);
            a.WriteU16(c.V0, 0);
            c.A1 = a.ReadU32(c.S5 + 8u);
            c.A2 = c.S0;
            c.RA = 2147563828u;
            func_800534A4(c, m);
            c.RA = a.ReadU32(c.SP + 72u);
            c.S5 = a.ReadU32(c.SP + 68u);
            c.S4 = a.ReadU32(c.SP + 64u);
            c.S3 = a.ReadU32(c.SP + 60u);
            c.S2 = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 80u;
        }
        /// <summary>
        /// Keeps the A0 structure in S4 and reads its words at +4 and +8, the offsets func_800137A0
        /// fills. The first loop runs six times. Each pass picks entries k and k+1 with k = 2 +
        /// (func_800A43B8 result mod 3), passes their coordinate difference through func_800A4B9C,
        /// and moves from entry k's point by a fraction of the length stored at entry k's +4. That
        /// point goes to func_80053CC0 with the +4 word. The second loop runs twice and passes the
        /// coordinates of entry 6 + (result mod 4) with the +8 word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013958(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 72u, c.S4);
            c.S4 = c.A0;
            a.WriteU32(c.SP + 64u, c.S2);
            // S2 counts 5 down to 0 and the break comes after the S2 == 0 pass, so the body runs
            // six times.
            c.S2 = 5u;
            c.V0 = 2147614720u;
            a.WriteU32(c.SP + 68u, c.S3);
            c.S3 = c.V0 - 13732u;
            a.WriteU32(c.SP + 76u, c.RA);
            a.WriteU32(c.SP + 60u, c.S1);
            a.WriteU32(c.SP + 56u, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                c.RA = 2147563916u;
                func_800A43B8(c, m);
                // 0x55555556 is the multiplier for signed division by 3: HI minus the sign bit
                // gives the quotient q, and V0 - 3q gives the remainder. An input of 7 gives q = 2
                // and remainder 1; a negative input gives a remainder of -2..0, which puts the
                // index below 2.
                c.V1 = 1431633920u;
                c.V1 = c.V1 | 21846u;
                long mulTemp3 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulTemp3);
                c.HI = (uint)(mulTemp3 >> 32);
                c.A0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.HI;
                c.A0 = c.V1 - c.A0;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                // S0 is entry r+2 and A0 is entry r+3. The later point minus the earlier one is
                // written to SP+24, SP+28 and SP+32.
                c.V1 = c.V0 + 2u;
                c.S0 = c.V1 << 1;
                c.S0 = c.S0 + c.V1;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 + c.S3;
                c.V0 = c.V0 + 3u;
                c.A0 = c.V0 << 1;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S3;
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.S1 = a.ReadU32(c.S0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 20u);
                c.V1 = a.ReadU32(c.S1 + 20u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V1 = a.ReadU32(c.S1 + 24u);
                c.V0 = a.ReadU32(c.V0 + 24u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 28u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.A0 = c.SP + 24u;
                c.V1 = a.ReadU32(c.S1 + 28u);
                c.V0 = a.ReadU32(c.V0 + 28u);
                c.A1 = c.A0;
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 32u, c.V0);
                c.RA = 2147564076u;
                // A0 and A1 both point at SP+24, so func_800A4B9C gets the same vector as input
                // and output; the three words are reread after the call.
                func_800A4B9C(c, m);
                c.RA = 2147564084u;
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S0 + 4u);
                // The second func_800A43B8 result, masked to 0..4095, scales entry k's length as a
                // 12-bit fraction: 2048 with a length of 1000 gives t = 2048*1000 >> 12 = 500.
                c.V0 = c.V0 & 4095u;
                long mulTemp4 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulTemp4);
                c.HI = (uint)(mulTemp4 >> 32);
                c.V1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 24u);
                c.V1 = (uint)((int)c.V1 >> 12);
                long mulTemp5 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulTemp5);
                c.HI = (uint)(mulTemp5 >> 32);
                // Each vector component times t, arithmetic-shifted right by 12, is added to the
                // start point at S1+20..28, and the sum is stored at SP+40..48, whose address is
                // A1. With t = 500, a component of 4096 gives an offset of 500.
                c.T1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 28u);
                long mulTemp6 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulTemp6);
                c.HI = (uint)(mulTemp6 >> 32);
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.SP + 32u);
                long mulTemp7 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(mulTemp7);
                c.HI = (uint)(mulTemp7 >> 32);
                c.A1 = c.SP + 40u;
                c.A2 = 0u;
                c.V0 = a.ReadU32(c.S1 + 20u);
                c.V1 = (uint)((int)c.T1 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 40u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 24u);
                c.V1 = (uint)((int)c.A0 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 44u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 28u);
                c.A3 = c.LO;
                c.V1 = (uint)((int)c.A3 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 48u, c.V0);
                // A2 and A3 are 0, and the word at SP+16 supplies one more 0 argument to
                // func_80053CC0, whose A0 is the word at S4+4.
                a.WriteU32(c.SP + 16u, 0u);
                c.A0 = a.ReadU32(c.S4 + 4u);
                c.A3 = c.A2;
                c.RA = 2147564220u;
                func_80053CC0(c, m);
                c.V0 = c.S2;
                if (c.V0 == 0u) {
                    break;
                }
                c.S2 = c.S2 - 1u;
            }
            c.S2 = c.S2 - 1u;
            // S2 = 1 gives two passes of the second loop.
            c.S2 = 1u;
            c.V0 = 2147614720u;
            c.S0 = c.V0 - 13732u;
            while (true) {
                Interrupts.Poll(c, m);
                c.RA = 2147564252u;
                func_800A43B8(c, m);
                c.V1 = c.V0;
                // Signed mod 4 rounding toward zero: negative values get +3 before the shift, so 7
                // gives 3 and -5 gives -1. The index 6 + r is 6..9 for non-negative results.
                if ((int)c.V1 >= 0) {
                    c.V0 = (uint)((int)c.V0 >> 2);
                } else {
                    c.V0 = (uint)((int)c.V0 >> 2);
                    c.V0 = c.V1 + 3u;
                    c.V0 = (uint)((int)c.V0 >> 2);
                }
                c.V0 = c.V0 << 2;
                c.V0 = c.V1 - c.V0;
                c.V1 = c.V0 + 6u;
                c.A2 = 0u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S0;
                // A1 is the address of the x, y, z words at +20 of that entry's +8 object, and A0
                // is the word at S4+8.
                c.S1 = a.ReadU32(c.V0 + 8u);
                c.A3 = c.A2;
                a.WriteU32(c.SP + 16u, 0u);
                c.A0 = a.ReadU32(c.S4 + 8u);
                c.A1 = c.S1 + 20u;
                c.RA = 2147564328u;
                func_80053CC0(c, m);
                c.V0 = c.S2;
                if (c.V0 == 0u) {
                    break;
                }
                c.S2 = c.S2 - 1u;
            }
            c.S2 = c.S2 - 1u;
            // Restores S0-S4 and RA from the 80-byte frame before releasing it.
            c.RA = a.ReadU32(c.SP + 76u);
            c.S4 = a.ReadU32(c.SP + 72u);
            c.S3 = a.ReadU32(c.SP + 68u);
            c.S2 = a.ReadU32(c.SP + 64u);
            c.S1 = a.ReadU32(c.SP + 60u);
            c.S0 = a.ReadU32(c.SP + 56u);
            c.SP = c.SP + 80u;
        }
    }
}
