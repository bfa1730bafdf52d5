/*
 * Seven handlers that each read the record whose pointer is stored at 528482304+164, together with
 * the records it links to at +12, +124, +128, +140 and +144. They act on flag bits, a 16-bit
 * countdown and position triples, call into other game routines, and return 0 in V0. Arguments and
 * results pass through CpuContext registers. Each method saves the callee-saved registers and RA
 * in its own stack frame and restores them before returning. func_8001A148 sets the countdown at
 * +144 record +112 to 300. func_8001A604 and func_8001A7B0 decrement it. func_8001A4C0 and
 * func_8001A604 end by refreshing the same word at +140 record +24.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
// func_8001A148
// func_8001A4C0
// func_8001A604
// func_8001A7B0
// func_8001A8B8
// func_8001A91C
// func_8001A9D8
namespace Recompiled { 
    public static partial class MediEvil_dc {
        /// <summary>
        /// Copies three halfwords from a linked record into the +128 record and sets flag bits
        /// there. When the byte and flag tests pass, it searches the +124 entry list for one that
        /// matches a second global record. On a match while the +144 record's kind word is 18, it
        /// builds that record through a chain of game calls and skips the closing check. Otherwise
        /// it ends by calling func_80046D74(4,1) when the +116 record's byte at +92 is 16 and flag
        /// 0x100000 at +80 is clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A148(CpuContext c, IMemory m) { 
            // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass
            // that concrete type.
            PSMemory a = (PSMemory)m; 
            // The 56-byte frame holds RA and S0–S3 at SP+32..48. Words at SP+16 and SP+20 carry
            // extra call arguments, and SP+24..28 hold three halfwords for func_800A7A3C.
            c.SP = c.SP - 56u;
            a.WriteU32(c.SP + 40u, c.S2);
            // S2 keeps the base address so the record pointer at +164 can be reloaded after calls
            // that may overwrite other registers.
            c.S2 = 528482304u;
            c.V1 = a.ReadU32(c.S2 + 164u);
            a.WriteU32(c.SP + 48u, c.RA);
            a.WriteU32(c.SP + 44u, c.S3);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            // Each halfword (offsets 36, 40, 44) is fetched through two pointer hops from +140,
            // and the pointer is re-read before each one.
            c.V0 = a.ReadU32(c.V1 + 140u);
            c.A1 = a.ReadU32(c.V1 + 128u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.S0 = a.ReadU32(c.V1 + 144u);
            c.V0 = a.ReadU16(c.V0 + 36u);
            a.WriteU16(c.A1 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.V0 = a.ReadU16(c.V0 + 40u);
            a.WriteU16(c.A1 + 10u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 140u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.A2 = a.ReadU32(c.A1 + 0u);
            c.A0 = a.ReadU16(c.V0 + 44u);
            // A2 keeps the flags as they were before bit 256 was added; the later OR with 1281
            // starts again from this older value.
            c.V0 = c.A2 | 256u;
            a.WriteU32(c.A1 + 0u, c.V0);
            a.WriteU16(c.A1 + 12u, (ushort)c.A0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            // S1 holds the byte at +6 of the +12 record. The inner branch is taken only when it
            // equals 1, so S1 is 1 wherever it is compared below.
            c.S1 = a.ReadU8(c.V0 + 6u);
            c.V0 = 1u;
            if (c.S1 != c.V0) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V0 = a.ReadU8(c.A1 + 164u);
                // 1281 contains bit 256, so the bit set earlier survives this rewrite. Both inner
                // branches store the same value; they differ only in whether the list search
                // follows.
                c.V1 = c.A2 | 1281u;
                c.V0 = c.V0 & 8u;
                if (c.V0 == 0u) {
                    a.WriteU32(c.A1 + 0u, c.V1);
                } else {
                    a.WriteU32(c.A1 + 0u, c.V1);
                    c.RA = 2147590644u;
                    // The search runs only if func_8001AEE4 returns the value in S1, which is 1.
                    // Any other result goes straight to the closing check.
                    func_8001AEE4(c,m);
                    if (c.V0 != c.S1) {
                        c.V0 = 528482304u;
                        goto L0;
                    }
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.S2 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 124u);
                    c.V0 = a.ReadU16(c.V0 + 48u);
                    // A zero entry count skips the loop. A1 doubles as the loop index starting at
                    // 0.
                    if (c.V0 == 0u) {
                        c.A1 = 0u;
                    } else {
                        c.A1 = 0u;
                        // Four table bases are fixed before the loop: T0 has 48-byte entries, T2
                        // has 20-byte entries, T1 is indexed by 4, and S1/S3 address an
                        // 8-byte-entry table and its field at +4.
                        c.V0 = 2148401152u;
                        c.T0 = c.V0 - 3324u;
                        c.V0 = 2148401152u;
                        c.T1 = c.V0 - 26436u;
                        c.V0 = 2148401152u;
                        c.T2 = c.V0 - 24760u;
                        c.V0 = 2147614720u;
                        c.S1 = c.V0 - 10168u;
                        c.S3 = c.S1 + 4u;
                        do {
                            Interrupts.Poll(c,m);
                            c.V1 = a.ReadU32(c.S2 + 164u);
                            // Entry address is index*96 plus the list base at +124 record +4. For
                            // index 2: (2<<1)+2 = 6, then 6<<5 = 192.
                            c.V0 = c.A1 << 1;
                            c.V1 = a.ReadU32(c.V1 + 124u);
                            c.V0 = c.V0 + c.A1;
                            c.V1 = a.ReadU32(c.V1 + 4u);
                            c.V0 = c.V0 << 5;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = 2148466688u;
                            c.A0 = a.ReadU32(c.V1 - 9412u);
                            c.V1 = a.ReadU32(c.V0 + 72u);
                            c.V0 = a.ReadU32(c.A0 + 1328u);
                            // An entry matches when its word at +72 equals the word at +1328 of
                            // the record pointed to from 2148466688-9412. A mismatch, or a kind
                            // word other than 18, moves on to the next entry.
                            if (c.V1 != c.V0) {
                                c.V0 = 18u;
                            } else {
                                c.V0 = 18u;
                                c.V1 = a.ReadU32(c.S0 + 0u);
                                if (c.V1 != c.V0) {
                                    c.A3 = 1048576u;
                                } else {
                                    c.A3 = 1048576u;
                                    // The kind word at S0+0 is replaced with the value at +12 of
                                    // the second global record, and that value then indexes every
                                    // table below.
                                    c.V0 = a.ReadU32(c.A0 + 12u);
                                    a.WriteU32(c.S0 + 0u, c.V0);
                                    c.V1 = a.ReadU32(c.A0 + 12u);
                                    // (k<<1)+k then <<4 gives k*48. For k=3 that is byte 144 of
                                    // the T0 table, whose signed halfword at +44 becomes an index.
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V0 + c.T0;
                                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 44u);
                                    c.A1 = 0u;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.A0 + c.V1;
                                    c.V0 = a.ReadU16(c.V1 + 128u);
                                    c.A2 = c.A1;
                                    // Sets the top bit of the halfword at +128 + index*4 in the
                                    // second global record without disturbing its lower 15 bits.
                                    c.V0 = c.V0 | 32768u;
                                    a.WriteU16(c.V1 + 128u, (ushort)c.V0);
                                    // Stack word SP+16 gets 4096 and SP+20 gets T1 + 4*(signed
                                    // halfword at +6 of the 20-byte T2 entry). These are the fifth
                                    // and sixth arguments to func_80078208.
                                    c.V0 = 4096u;
                                    a.WriteU32(c.SP + 16u, c.V0);
                                    c.V1 = a.ReadU32(c.A0 + 12u);
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V0 + c.T0;
                                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 44u);
                                    // A3 becomes 1048576|24800 = 1073376. A1 and A2 were both
                                    // zeroed above.
                                    c.A3 = c.A3 | 24800u;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.T2;
                                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 6u);
                                    c.A0 = a.ReadU32(c.T1 + 1364u);
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.T1;
                                    a.WriteU32(c.SP + 20u, c.V0);
                                    c.RA = 2147590940u;
                                    MediEvil_game.func_80078208(c,m);
                                    c.A0 = 18u;
                                    c.RA = 2147590948u;
                                    MediEvil_game.func_8006B034(c,m);
                                    // The kind word selects an 8-byte entry (kind<<3). Its three
                                    // signed halfwords at +0, +2 and +4 go sign-extended into
                                    // S0+64, +68 and +72. For kind 3 the entry starts at S1+24.
                                    c.V0 = a.ReadU32(c.S0 + 0u);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.S1;
                                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
                                    c.V0 = a.ReadU32(c.S0 + 0u);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.S1 + c.V0;
                                    a.WriteU32(c.S0 + 64u, c.V1);
                                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                                    c.V0 = a.ReadU32(c.S0 + 0u);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.S3;
                                    a.WriteU32(c.S0 + 68u, c.V1);
                                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 0u);
                                    c.A0 = c.SP + 24u;
                                    a.WriteU32(c.S0 + 72u, c.V0);
                                    c.V0 = 1024u;
                                    // Builds halfwords 0, 1024 and a third value at SP+24 and
                                    // passes their address with S0+44 to func_800A7A3C.
                                    a.WriteU16(c.SP + 24u, (ushort)0);
                                    a.WriteU16(c.SP + 26u, (ushort)c.V0);
                                    c.V0 = a.ReadU32(c.S0 + 0u);
                                    c.A1 = c.S0 + 44u;
                                    // XOR with 10 is zero only when the kind is 10. The <1 test
                                    // turns that into 1, and <<10 makes 1024, so the third
                                    // halfword is 1024 for kind 10 and 0 otherwise.
                                    c.V0 = c.V0 ^ 10u;
                                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                                    c.V0 = c.V0 << 10;
                                    a.WriteU16(c.SP + 28u, (ushort)c.V0);
                                    c.RA = 2147591064u;
                                    MediEvil_game.func_800A7A3C(c,m);
                                    // The 4-byte table at 2147614720-10244 is indexed by the kind
                                    // (kind<<2). The word read there is passed to func_800A8648.
                                    c.V1 = 2147614720u;
                                    c.V0 = a.ReadU32(c.S0 + 0u);
                                    c.V1 = c.V1 - 10244u;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.A0 = a.ReadU32(c.V0 + 0u);
                                    c.RA = 2147591096u;
                                    MediEvil_game.func_800A8648(c,m);
                                    c.A0 = c.V0;
                                    c.A1 = c.S0 + 12u;
                                    c.A2 = 160u;
                                    c.A3 = 0u;
                                    c.RA = 2147591116u;
                                    // func_800A8DC0 receives the func_800A8648 result, S0+12, 160
                                    // and 0. Its result is stored at S0+4 and also passed on to
                                    // func_8009F530.
                                    MediEvil_game.func_800A8DC0(c,m);
                                    c.A0 = c.V0;
                                    c.V0 = 2148466688u;
                                    c.A1 = a.ReadU32(c.V0 - 9292u);
                                    c.A2 = 0u;
                                    a.WriteU32(c.S0 + 4u, c.A0);
                                    c.RA = 2147591140u;
                                    MediEvil_game.func_8009F530(c,m);
                                    c.A0 = 192u;
                                    // The func_8009F530 result is kept at S0+8, and the two low
                                    // bits of its halfword at +30 are set.
                                    a.WriteU32(c.S0 + 8u, c.V0);
                                    c.V1 = a.ReadU16(c.V0 + 30u);
                                    c.A1 = 1u;
                                    c.V1 = c.V1 | 3u;
                                    a.WriteU16(c.V0 + 30u, (ushort)c.V1);
                                    c.RA = 2147591168u;
                                    MediEvil_game.func_80048548(c,m);
                                    c.A0 = 14u;
                                    c.A1 = 1u;
                                    c.RA = 2147591180u;
                                    MediEvil_game.func_80046D74(c,m);
                                    c.V0 = 0u;
                                    c.A1 = a.ReadU32(c.S2 + 164u);
                                    // Seeds the countdown that func_8001A604 and func_8001A7B0
                                    // decrement.
                                    c.V1 = 300u;
                                    a.WriteU16(c.S0 + 112u, (ushort)c.V1);
                                    c.V1 = a.ReadU32(c.A1 + 80u);
                                    c.A0 = a.ReadU32(c.A1 + 76u);
                                    // Sets bit 4096 in the word at +80 and bit 64 in the word at
                                    // +76 of the main record.
                                    c.V1 = c.V1 | 4096u;
                                    c.A0 = c.A0 | 64u;
                                    a.WriteU32(c.A1 + 80u, c.V1);
                                    a.WriteU32(c.A1 + 76u, c.A0);
                                    // A completed setup returns here without the closing check.
                                    goto L1;
                                }
                            }
                            // The count is reloaded on every pass, so the bound follows any change
                            // made while the loop runs. The loop ends when the index reaches it.
                            c.V0 = a.ReadU32(c.S2 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 124u);
                            c.V0 = a.ReadU16(c.V0 + 48u);
                            c.A1 = c.A1 + 1u;
                            c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                        } while (c.V0 != 0u);
                    }
                }
                // Every path into L0 leaves the base address in V0, and the closing check depends
                // on it.
                c.V0 = 528482304u;
            }
            L0: ;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 116u);
            // Signed byte at +92 of the +116 record; only the value 16 continues.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.V0 = 16u;
            if (c.V1 != c.V0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.V0 = a.ReadU32(c.A0 + 80u);
                // 1048576 is bit 20 of the word at +80. When it is set, func_80046D74 is not
                // called.
                c.V1 = 1048576u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147591328u;
                    MediEvil_game.func_80046D74(c,m);
                    c.V0 = 0u;
                }
            }
            L1: ;
            // Restores the saved registers. V0 is 0 on both exits.
            c.RA = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Chooses a code for func_80046D74 from flag bits and signed values, or refreshes the +140
        /// record's word at +24. When flag 2048 at +104 is set and the halfword at +98 is negative,
        /// it calls func_80046D74(1 or 2, 1) and returns. If func_8001ACB4(0) returns 1, it calls
        /// func_80046D74(4, 1) and returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A4C0(CpuContext c, IMemory m) { 
            PSMemory a = (PSMemory)m; 
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S1);
            a.WriteU32(c.SP + 24u, c.S0);
            c.A0 = a.ReadU32(c.V1 + 104u);
            c.S1 = a.ReadU32(c.V1 + 8u);
            c.V0 = c.A0 & 2048u;
            if (c.V0 == 0u) { goto L1; }
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            // A non-negative halfword sends control to the func_8001ACB4 test, with V0 already
            // holding the 8192 bit test that is unused on that path.
            if ((int)c.V0 >= 0) { c.V0 = c.A0 & 8192u; goto L1; }
            c.V0 = c.A0 & 8192u;
            // Bit 8192 of the +104 flags picks 2 instead of 1 as the first argument.
            if (c.V0 == 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A0 = 2u;
            }
            // Shared exit for the flag case and for the func_8001ACB4 result 1, which arrives with
            // A0 = 4.
            L0: ;
            Interrupts.Poll(c,m);
            c.A1 = 1u;
            c.RA = 2147591440u;
            MediEvil_game.func_80046D74(c,m);
            c.V0 = 0u;
            goto L3;
            L1: ;
            c.A0 = 0u;
            c.RA = 2147591456u;
            func_8001ACB4(c,m);
            c.V1 = 1u;
            if (c.V0 != c.V1) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.A0 = 4u;
                goto L0;
            }
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V0 = a.ReadU32(c.V0 + 1328u);
            // A negative signed byte at +54 of the second global record triggers func_80046D74(1
            // or 2, 1). Execution then continues to the update below.
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54u);
            if ((int)c.V0 >= 0) {
                c.S0 = 528482304u;
            } else {
                c.S0 = 528482304u;
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 104u);
                c.V0 = c.V0 & 8192u;
                if (c.V0 == 0u) {
                    c.A0 = 1u;
                } else {
                    c.A0 = 1u;
                    c.A0 = 2u;
                }
                c.A1 = 1u;
                c.RA = 2147591552u;
                MediEvil_game.func_80046D74(c,m);
                c.S0 = 528482304u;
            }
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A3 = a.ReadU32(c.V0 + 140u);
            c.V0 = a.ReadU32(c.A3 + 24u);
            // A zero word at +24 calls func_8004A62C(byte at +8 record +91, signed halfword +78,
            // record+28). A non-zero word calls func_8004A2E0 instead, with a stack argument of
            // 1025. Whichever runs, its V0 result overwrites the word.
            if (c.V0 != 0u) {
                c.A0 = 2148401152u;
            } else {
                c.A0 = 2148401152u;
                c.A0 = a.ReadU8(c.S1 + 91u);
                c.A1 = (uint)(short)a.ReadU16(c.A3 + 78u);
                c.A2 = c.A3 + 28u;
                c.RA = 2147591604u;
                MediEvil_game.func_8004A62C(c,m);
                goto L2;
            }
            c.A0 = c.A0 + 4144u;
            c.A2 = 0u;
            c.V0 = 1025u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.A1 = a.ReadU32(c.S1 + 112u);
            c.A3 = c.A3 + 28u;
            c.RA = 2147591640u;
            MediEvil_game.func_8004A2E0(c,m);
            // The pointer chain is reloaded after the call before the result is stored.
            L2: ;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V1 + 24u, c.V0);
            c.V0 = 0u;
            L3: ;
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Decrements the countdown and computes a squared distance to the second global record.
        /// When that record is far away and bit 32 of the word returned in SP+32 by func_80049D68
        /// is clear, it calls func_80046D74(13, 1) and returns. Otherwise it copies the record's
        /// three position words into +140 record +8..16, stores a value from func_8003B088 at +78
        /// and refreshes the word at +24 the same way func_8001A4C0 does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A604(CpuContext c, IMemory m) { 
            PSMemory a = (PSMemory)m; 
            c.V0 = 528482304u;
            c.T0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 56u;
            a.WriteU32(c.SP + 52u, c.RA);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            c.V1 = a.ReadU32(c.T0 + 144u);
            c.V0 = a.ReadU16(c.V1 + 112u);
            c.S2 = a.ReadU32(c.T0 + 8u);
            // The counter is 16 bits but is tested as signed after <<16. A stored 0 becomes 0xFFFF
            // and ends the method. Starting from 300, calls 1 to 300 continue and call 301 calls
            // func_80046D74(22, 1).
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.V1 + 112u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) { c.V0 = 2148466688u; goto L1; }
            c.V0 = 2148466688u;
            c.A0 = 22u;
            L0: ;
            Interrupts.Poll(c,m);
            c.A1 = 1u;
            c.RA = 2147591760u;
            MediEvil_game.func_80046D74(c,m);
            c.V0 = 0u;
            goto L4;
            L1: ;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.S1 = a.ReadU32(c.V0 + 1328u);
            c.V1 = a.ReadU32(c.T0 + 36u);
            c.V0 = a.ReadU32(c.S1 + 36u);
            // dx and dz are signed differences of the words at +36 and +44. Only the low 32 bits
            // of each square are added into S0.
            c.V0 = c.V0 - c.V1;
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)((ulong)b >> 32);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.V1 = a.ReadU32(c.T0 + 44u);
            c.T1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)((ulong)e >> 32);
            c.A0 = 2u;
            c.A1 = c.SP + 32u;
            c.A2 = 0u;
            c.A3 = c.A2;
            c.V0 = c.T0 + 36u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V1 = c.LO;
            c.S0 = c.T1 + c.V1;
            c.RA = 2147591860u;
            MediEvil_game.func_80049D68(c,m);
            // 196608|53391 = 249999. For dx=300 and dz=400 the sum is 250000, which exceeds it;
            // dz=399 gives 249201, which does not. The unsigned comparison treats a wrapped sum as
            // large.
            c.V0 = 196608u;
            c.V0 = c.V0 | 53391u;
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.S0 = 528482304u;
            } else {
                c.S0 = 528482304u;
                c.V0 = a.ReadU32(c.SP + 32u);
                c.V0 = c.V0 & 32u;
                // Bit 32 of the word written to SP+32 by func_80049D68 keeps the far case on the
                // normal path.
                if (c.V0 != 0u) { c.A0 = c.S1 + 36u; goto L2; }
                c.A0 = c.S1 + 36u;
                c.A0 = 13u;
                goto L0;
            }
            c.A0 = c.S1 + 36u;
            L2: ;
            // The +140 record pointer is re-read for each of the three copies.
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.S1 + 36u);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.A2 = c.SP + 24u;
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.S1 + 40u);
            c.A3 = 0u;
            a.WriteU32(c.V1 + 12u, c.V0);
            c.V1 = a.ReadU32(c.A1 + 140u);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.A1 = c.A1 + 36u;
            a.WriteU32(c.V1 + 16u, c.V0);
            c.RA = 2147591968u;
            // func_8003B088 gets the target position first and this record's position second. The
            // halfword it leaves at SP+26 goes to +140 record +78.
            MediEvil_game.func_8003B088(c,m);
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU16(c.SP + 26u);
            c.V1 = a.ReadU32(c.A0 + 140u);
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.A3 = a.ReadU32(c.A0 + 140u);
            c.V0 = a.ReadU32(c.A3 + 24u);
            // Uses the +24 refresh logic of func_8001A4C0, with S2 (the word at +8) supplying the
            // byte at +91 and the word at +112.
            if (c.V0 != 0u) {
                c.A0 = 2148401152u;
            } else {
                c.A0 = 2148401152u;
                c.A0 = a.ReadU8(c.S2 + 91u);
                c.A1 = (uint)(short)a.ReadU16(c.A3 + 78u);
                c.A2 = c.A3 + 28u;
                c.RA = 2147592028u;
                MediEvil_game.func_8004A62C(c,m);
                goto L3;
            }
            c.A0 = c.A0 + 4144u;
            c.A2 = 0u;
            c.V0 = 1025u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.A1 = a.ReadU32(c.S2 + 112u);
            c.A3 = c.A3 + 28u;
            c.RA = 2147592064u;
            MediEvil_game.func_8004A2E0(c,m);
            L3: ;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V1 + 140u);
            a.WriteU32(c.V1 + 24u, c.V0);
            c.V0 = 0u;
            L4: ;
            c.RA = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }
        /// <summary>
        /// Decrements the same countdown, ending with func_80046D74(22, 1) once it goes negative.
        /// When the squared distance is 249999 or less, it calls func_80046D74(14, 1) and still
        /// continues. It then stores a func_8003B088 result at +128 record +66 and sets flag 131072
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A7B0(CpuContext c, IMemory m) { 
            PSMemory a = (PSMemory)m; 
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.A0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.V1 = a.ReadU32(c.A0 + 144u);
            c.V0 = a.ReadU16(c.V1 + 112u);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.V1 + 112u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.A0 = 22u;
                c.A1 = 1u;
                c.RA = 2147592184u;
                MediEvil_game.func_80046D74(c,m);
                c.V0 = 0u;
                goto L0;
            }
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.S0 = a.ReadU32(c.V0 + 1328u);
            c.V1 = a.ReadU32(c.A0 + 36u);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.V0 = c.V0 - c.V1;
            long b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)((ulong)b >> 32);
            c.V0 = a.ReadU32(c.S0 + 44u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)((ulong)e >> 32);
            c.V0 = 196608u;
            c.V0 = c.V0 | 53391u;
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A1 = c.S0 + 36u;
            } else {
                c.A1 = c.S0 + 36u;
                c.A0 = 14u;
                c.A1 = 1u;
                c.RA = 2147592288u;
                MediEvil_game.func_80046D74(c,m);
                c.A1 = c.S0 + 36u;
            }
            c.A2 = c.SP + 16u;
            // The argument order is the reverse of func_8001A604: this record's position first,
            // then the target's.
            c.A0 = a.ReadU32(c.S1 + 164u);
            c.A3 = 0u;
            c.A0 = c.A0 + 36u;
            c.RA = 2147592312u;
            MediEvil_game.func_8003B088(c,m);
            c.A0 = a.ReadU32(c.S1 + 164u);
            // The halfword left at SP+18 is stored at +66.
            c.V0 = a.ReadU16(c.SP + 18u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            a.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A1 = a.ReadU32(c.A0 + 128u);
            c.V0 = 0u;
            c.V1 = a.ReadU32(c.A1 + 0u);
            c.A0 = 131072u;
            c.V1 = c.V1 | c.A0;
            a.WriteU32(c.A1 + 0u, c.V1);
            L0: ;
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Acts only when bit 65536 of the +128 record's flags and bit 1048576 of the word at +80
        /// are both clear. It then clears bits 2064 from +80 and calls func_80046D74(4, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A8B8(CpuContext c, IMemory m) { 
            PSMemory a = (PSMemory)m; 
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            c.V1 = 65536u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                c.V0 = 1048576u;
            } else {
                c.V0 = 1048576u;
                c.V1 = a.ReadU32(c.A0 + 80u);
                c.V0 = c.V1 & c.V0;
                if (c.V0 != 0u) {
                    // 4294965231 is the complement of 2064 (0x810), so the AND clears bits 16 and
                    // 2048 and keeps all others.
                    c.V0 = 4294965231u;
                } else {
                    c.V0 = 4294965231u;
                    c.V0 = c.V1 & c.V0;
                    a.WriteU32(c.A0 + 80u, c.V0);
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147592460u;
                    MediEvil_game.func_80046D74(c,m);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Runs only when the words at +36, +40 and +44 equal the sign-extended halfwords at +128
        /// record +120, +122 and +124.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A91C(CpuContext c, IMemory m) { 
            PSMemory a = (PSMemory)m; 
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.A0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.A0 + 36u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 120u);
            if (c.V0 == c.V1) {
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 122u);
                c.V0 = a.ReadU32(c.A0 + 40u);
                if (c.V0 == c.V1) {
                    c.V1 = (uint)(short)a.ReadU16(c.S0 + 124u);
                    c.V0 = a.ReadU32(c.A0 + 44u);
                    if (c.V0 == c.V1) {
                        c.V0 = a.ReadU32(c.A0 + 140u);
                        c.A0 = (uint)(short)a.ReadU16(c.S0 + 66u);
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 78u);
                        c.A2 = 256u;
                        c.RA = 2147592584u;
                        // func_8003BC2C gets the current halfword at +66, the target halfword at
                        // +140 record +78, and 256. Its result replaces +66, and flag 131072 is
                        // set.
                        MediEvil_game.func_8003BC2C(c,m);
                        c.V1 = 131072u;
                        a.WriteU16(c.S0 + 66u, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.S0 + 0u);
                        c.A0 = a.ReadU32(c.S1 + 164u);
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.S0 + 0u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 140u);
                        c.V1 = (uint)(short)a.ReadU16(c.S0 + 66u);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 78u);
                        // When the new +66 value equals +78, func_80046D74(15, 1) is called.
                        if (c.V1 != c.V0) {
                            c.A0 = 15u;
                        } else {
                            c.A0 = 15u;
                            c.A1 = 1u;
                            c.RA = 2147592640u;
                            MediEvil_game.func_80046D74(c,m);
                        }
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Reads a word at +48 of the +12 record and uses it as a byte offset into the table at
        /// 2148466688-5844.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A9D8(CpuContext c, IMemory m) { 
            PSMemory a = (PSMemory)m; 
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 + 48u);
            c.V0 = c.V0 - 5844u;
            c.V1 = c.V1 + c.V0;
            // A non-zero byte at offset 8 from that table position calls func_80046D74(20, 1). The
            // method returns 0 either way.
            c.V0 = a.ReadU8(c.V1 + 8u);
            if (c.V0 == 0u) {
                c.A0 = 20u;
            } else {
                c.A0 = 20u;
                c.A1 = 1u;
                c.RA = 2147592724u;
                MediEvil_game.func_80046D74(c,m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
    }
}
