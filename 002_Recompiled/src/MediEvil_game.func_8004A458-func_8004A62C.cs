/*
 * Walks a chain of linked records and copies up to a requested number of 8-byte entries into an
 * output list, after first setting up where the walk starts. func_8004A62C zeroes the output
 * counters and builds two 16-byte blocks with func_80068ED0. Their source is a global structure or
 * the output list's first entry, chosen by bit 1 of the output flags. It turns those blocks into a
 * direction flag through func_8004A82C, then calls func_8004A458 to do the copy. func_8004A458
 * keeps its place in a 16-byte state block and moves it forward or backward: +0 is an index into a
 * 20-byte record table, +4 an index into a 12-byte record table, +8 a position in a byte list and
 * +12 an entry index.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Copies up to A0 entries into the output list at A3 by stepping the state block at A2: A1
        /// nonzero steps forward, zero steps backward. Output layout: u16 capacity at +0, u16 copy
        /// count at +2, u16 at +4, u16 flags at +6, entry-array pointer at +8. Returns V0 = 0 only
        /// when the chain runs out before any copy; every other exit returns 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004A458(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.T4 = c.A0;
            c.T5 = c.A1;
            c.T1 = 0u;
            c.V0 = 2148466688u;
            // T3 is a fixed global base; the word at T3+24 points to an object whose +88 and +96
            // words lead to the two record tables.
            c.T3 = c.V0 - 4508u;
            a.WriteU16(c.A3 + 2u, (ushort)(c.Zero));
            a.WriteU16(c.A3 + 4u, (ushort)(c.Zero));
            c.V1 = a.ReadU32(c.A2 + 4u);
            c.A1 = a.ReadU32(c.T3 + 24u);
            // T0 = table base + state[+4]*12: (v<<1)+v gives v*3, and <<2 makes it v*12, so index
            // 5 lands 60 bytes in.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 96u);
            c.A0 = a.ReadU32(c.A2);
            c.V1 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 << 2;
            c.T0 = c.V1 + c.V0;
            // T2 = table base + state[+0]*20 via ((v<<2)+v)<<2, so index 3 gives offset 60.
            c.V0 = c.A0 << 2;
            c.V1 = a.ReadU32(c.A1 + 88u);
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 << 2;
            c.T2 = c.V1 + c.V0;
            // A requested count of zero skips the loop, then clears flag bit 1 and returns V0 = 1.
            if (c.T4 != 0u)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    // Stops once the copies reach the capacity in the u16 at A3; a capacity of 0
                    // copies nothing.
                    c.V0 = a.ReadU16(c.A3);
                    c.V0 = (uint)((c.T1 < c.V0) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    bool atEnd = false;
                    if (c.T5 != 0u)
                    {
                        // Forward: the first byte of the 12-byte record is its entry count, and
                        // state[+12] advances up to count-1, so count 4 allows 0, 1, 2, 3.
                        c.V0 = a.ReadU8(c.T0);
                        c.V1 = a.ReadU32(c.A2 + 12u);
                        c.V0 = c.V0 - 1u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = c.V1 + 1u;
                            a.WriteU32(c.A2 + 12u, (uint)(c.V0));
                        }
                        else
                        {
                            c.V0 = c.V1 + 1u;
                            // Past the last entry, the walk moves to the next byte of the list
                            // whose length is the byte at T2+2; at the list's last byte the chain
                            // is exhausted.
                            c.V0 = a.ReadU8(c.T2 + 2u);
                            c.V1 = a.ReadU32(c.A2 + 8u);
                            c.V0 = c.V0 - 1u;
                            if (c.V1 == c.V0)
                            {
                                c.V1 = c.V1 + 1u;
                                atEnd = true;
                            }
                            else
                            {
                                c.V1 = c.V1 + 1u;
                                a.WriteU32(c.A2 + 8u, c.V1);
                                // The list is reached through a pointer to a pointer at T2+12; the
                                // byte found there becomes the new 12-byte record index in
                                // state[+4].
                                c.V0 = a.ReadU32(c.T2 + 12u);
                                c.V0 = a.ReadU32(c.V0);
                                c.V0 = c.V0 + c.V1;
                                c.V1 = a.ReadU8(c.V0);
                                a.WriteU32(c.A2 + 4u, c.V1);
                                c.V0 = a.ReadU32(c.T3 + 24u);
                                c.V0 = a.ReadU32(c.V0 + 96u);
                                c.A0 = a.ReadU32(c.V0 + 12u);
                                // The new record resumes at entry 1, not 0, so a forward walk
                                // never copies entry 0 of any record it moves into.
                                c.V0 = 1u;
                                a.WriteU32(c.A2 + 12u, (uint)(c.V0));
                                c.V0 = c.V1 << (int)(c.V0 & 31u);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.T0 = c.A0 + c.V0;
                            }
                        }
                    }
                    else
                    {
                        // Backward: state[+12] counts down; at 0 the walk steps to the previous
                        // list byte, and at list position 0 the chain is exhausted.
                        c.V0 = a.ReadU32(c.A2 + 12u);
                        if (c.V0 == 0u)
                        {
                            c.V1 = a.ReadU32(c.A2 + 8u);
                            if (c.V1 == 0u)
                            {
                                c.V1 = c.V1 - 1u;
                                atEnd = true;
                            }
                            else
                            {
                                c.V1 = c.V1 - 1u;
                                a.WriteU32(c.A2 + 8u, c.V1);
                                c.V0 = a.ReadU32(c.T2 + 12u);
                                c.V0 = a.ReadU32(c.V0);
                                c.V0 = c.V0 + c.V1;
                                c.V1 = a.ReadU8(c.V0);
                                a.WriteU32(c.A2 + 4u, c.V1);
                                c.A0 = a.ReadU32(c.T3 + 24u);
                                c.V0 = c.V1 << 1;
                                c.A0 = a.ReadU32(c.A0 + 96u);
                                c.V0 = c.V0 + c.V1;
                                c.V1 = a.ReadU32(c.A0 + 12u);
                                c.V0 = c.V0 << 2;
                                c.T0 = c.V1 + c.V0;
                                // The new record resumes at its count minus 2, skipping its last
                                // entry, mirroring the forward case.
                                c.V0 = a.ReadU8(c.T0);
                                c.V0 = c.V0 - 2u;
                                a.WriteU32(c.A2 + 12u, (uint)(c.V0));
                            }
                        }
                        else
                        {
                            c.V0 = c.V0 - 1u;
                            a.WriteU32(c.A2 + 12u, (uint)(c.V0));
                        }
                    }
                    if (atEnd)
                    {
                        // Exhaustion returns at once, with V0 = 1 if anything was copied and 0
                        // otherwise, and leaves flag bit 1 at A3+6 untouched.
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)((0u < c.T1) ? 1 : 0);
                        return;
                    }
                    // Copies the first 6 bytes (a word and a halfword) of the 8-byte entry at
                    // *(T0+8) + state[+12]*8 into output slot T1, also 8 bytes wide, so slot 2
                    // sits at offset 16.
                    c.A0 = c.T1 << 3;
                    c.V0 = a.ReadU32(c.A2 + 12u);
                    c.A1 = a.ReadU32(c.T0 + 8u);
                    c.V0 = c.V0 << 3;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = a.ReadU32(c.A3 + 8u);
                    c.V1 = a.ReadU32(c.A1);
                    c.V0 = c.A0 + c.V0;
                    a.WriteU32(c.V0, c.V1);
                    c.V0 = a.ReadU32(c.A3 + 8u);
                    c.V1 = a.ReadU16(c.A1 + 4u);
                    c.A0 = c.A0 + c.V0;
                    a.WriteU16(c.A0 + 4u, (ushort)(c.V1));
                    // The u16 at A3+2 was zeroed at entry, so it counts only the copies made in
                    // this call.
                    c.V0 = a.ReadU16(c.A3 + 2u);
                    c.T1 = c.T1 + 1u;
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.A3 + 2u, (ushort)(c.V0));
                    c.V0 = (uint)((c.T1 < c.T4) ? 1 : 0);
                } while (c.V0 != 0u);
            }
            // A normal exit clears flag bit 1 (mask 0xFFFD) and returns V0 = 1.
            c.V1 = a.ReadU16(c.A3 + 6u);
            c.V0 = 1u;
            c.V1 = c.V1 & 65533u;
            a.WriteU16(c.A3 + 6u, (ushort)(c.V1));
        }

        /// <summary>
        /// Sets up a walk and runs func_8004A458, returning its V0. A0 is the requested entry
        /// count, A1 a value whose low 16 bits go sign-extended to func_8004A82C, and A2 the output
        /// list. S0 to S2 and RA are saved in a 96-byte frame and restored before return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004A62C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 96u;
            a.WriteU32(c.SP + 88u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 84u, c.S1);
            c.S1 = c.A2;
            a.WriteU32(c.SP + 92u, c.RA);
            a.WriteU32(c.SP + 80u, c.S0);
            // Flag bit 1 at +6 picks the source for both func_80068ED0 calls. When clear, the
            // source is offset 36 of the structure whose address is the word at 0x1F800000+164.
            // When set, the source is the first entry already in the output list.
            c.V0 = a.ReadU16(c.S1 + 6u);
            c.S0 = c.A1;
            a.WriteU16(c.S1 + 2u, (ushort)(c.Zero));
            c.V0 = c.V0 & 2u;
            a.WriteU16(c.S1 + 4u, (ushort)(c.Zero));
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
                c.A2 = c.A0;
                c.A1 = 528482304u;
                c.A1 = a.ReadU32(c.A1 + 164u);
                c.A3 = c.SP + 16u;
                c.A1 = c.A1 + 36u;
            }
            else
            {
                // Builds a three-word vector at SP+56 from the entry's signed halfwords at +0, +2
                // and +4; the index read from +4 was just zeroed, so entry 0 is used.
                c.V0 = a.ReadU32(c.S1 + 8u);
                c.A0 = 0u;
                c.V0 = (uint)(short)(a.ReadU16(c.V0));
                c.A1 = c.SP + 56u;
                a.WriteU32(c.SP + 56u, (uint)(c.V0));
                c.V0 = a.ReadU16(c.S1 + 4u);
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)(a.ReadU16(c.V0 + 2u));
                c.A2 = c.A0;
                a.WriteU32(c.SP + 60u, (uint)(c.V0));
                c.V0 = a.ReadU16(c.S1 + 4u);
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)(a.ReadU16(c.V0 + 4u));
                c.A3 = c.SP + 16u;
                a.WriteU32(c.SP + 64u, (uint)(c.V0));
            }
            // RA is loaded with the return address the callee expects, as at each call below.
            c.RA = 2147788496u;
            // The first call is handed SP+16 as A3, and that block is passed on to func_8004A82C.
            func_80068ED0(c, m);
            c.A1 = 528482304u;
            // Copies the halfwords at +20, +26 and +32 of the global structure to SP+48, 50 and
            // 52, which the second call receives as A2.
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU16(c.A1 + 20u);
            a.WriteU16(c.SP + 48u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 26u);
            a.WriteU16(c.SP + 50u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.A1 + 32u);
            a.WriteU16(c.SP + 52u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.S1 + 6u);
            c.V0 = c.V0 & 2u;
            c.A0 = 0u;
            if (c.V0 == 0u)
            {
                c.A1 = c.A1 + 36u;
                c.A2 = c.SP + 48u;
                c.A3 = c.SP + 32u;
            }
            else
            {
                c.V0 = a.ReadU16(c.S1 + 4u);
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)(a.ReadU16(c.V0));
                c.A1 = c.SP + 56u;
                a.WriteU32(c.SP + 56u, (uint)(c.V0));
                c.V0 = a.ReadU16(c.S1 + 4u);
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)(a.ReadU16(c.V0 + 2u));
                c.A2 = c.SP + 48u;
                a.WriteU32(c.SP + 60u, (uint)(c.V0));
                c.V0 = a.ReadU16(c.S1 + 4u);
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)(a.ReadU16(c.V0 + 4u));
                c.A3 = c.SP + 32u;
                a.WriteU32(c.SP + 64u, (uint)(c.V0));
            }
            c.RA = 2147788672u;
            // The second call is handed SP+32, which later serves as func_8004A458's state block.
            func_80068ED0(c, m);
            // Sign-extends the low 16 bits of the saved A1, so 0xFFFF becomes -1.
            c.A0 = c.S0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A1 = c.SP + 16u;
            c.S0 = c.SP + 32u;
            c.A2 = c.S0;
            c.A3 = c.SP + 72u;
            c.RA = 2147788700u;
            // func_8004A82C gets both blocks and SP+72; the word at SP+72 afterwards becomes the
            // walk's direction flag.
            func_8004A82C(c, m);
            c.A0 = c.S2;
            c.A1 = a.ReadU32(c.SP + 72u);
            c.A2 = c.S0;
            c.A3 = c.S1;
            c.RA = 2147788720u;
            func_8004A458(c, m);
            c.S0 = c.V0;
            c.V0 = 1u;
            // func_8003C7AC runs only when the walk returned 1, copied at least 3 entries, and the
            // byte at +93 of the structure named by the global's +8 word is nonzero; that byte is
            // doubled and passed with the output list.
            if (c.S0 == c.V0)
            {
                c.V0 = a.ReadU16(c.S1 + 2u);
                c.V0 = (uint)((c.V0 < 3u) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V1 = a.ReadU32(c.V0 + 8u);
                    c.V0 = a.ReadU8(c.V1 + 93u);
                    c.A1 = c.S1;
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.V0;
                        c.A0 = c.A0 << 1;
                        c.RA = 2147788804u;
                        func_8003C7AC(c, m);
                    }
                }
            }
            // Flag bit 1 is cleared on every return from here, even after the exhausted-chain exit
            // that func_8004A458 leaves alone.
            c.V1 = a.ReadU16(c.S1 + 6u);
            c.V0 = c.S0;
            c.V1 = c.V1 & 65533u;
            a.WriteU16(c.S1 + 6u, (ushort)(c.V1));
            c.RA = a.ReadU32(c.SP + 92u);
            c.S2 = a.ReadU32(c.SP + 88u);
            c.S1 = a.ReadU32(c.SP + 84u);
            c.S0 = a.ReadU32(c.SP + 80u);
            c.SP = c.SP + 96u;
        }
    }
}
