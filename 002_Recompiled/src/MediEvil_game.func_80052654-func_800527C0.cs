/*
 * Two entry points into one setup routine that works from a root record whose address is stored at
 * offset 164 of the fixed base 528482304. func_80052654 builds a 64-byte stack frame and resets
 * fields of the record at root+144, kept in S1. It calls func_80047FC8 and func_80046D74, then
 * picks a 12-byte table entry, kept in S0, by the index byte at [root+12]+6, and marks which of
 * its 16-byte sub-entries apply in a bit mask at S1+8. It sums products of two 16-bit fields for
 * the marked sub-entries, fills the shared record at 0x800E0000 - 31024 from the entry and from
 * func_800A4880, and passes that record to func_80027698, storing results at S1+72, +76, +80 and
 * +84. func_800527C0 repeats func_80052654 from its fallback mask step onward and takes S0, S1, S2
 * and the saved frame as already set up, so it may only be entered with that state in place.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
namespace Recompiled
{
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052654(CpuContext c, IMemory m)
        {
            // Every access goes through PSMemory, so the cast throws if any other IMemory is
            // passed in.
            PSMemory mm = (PSMemory)m;
            // V1 becomes the root pointer read from offset 164 of the fixed base; later code
            // reloads it after each call rather than keeping it in a register.
            c.V1 = 528482304u;
            c.V1 = mm.ReadU32(c.V1 + 164u);
            // Allocates the 64-byte frame: RA and S0-S2 are saved at SP+48..60, SP+16..33 later
            // holds a copy of root+16..33, and SP+36..44 receives three words from func_800A4880.
            c.SP = c.SP - 64u;
            mm.WriteU32(c.SP + 60u, c.RA);
            mm.WriteU32(c.SP + 56u, c.S2);
            mm.WriteU32(c.SP + 52u, c.S1);
            mm.WriteU32(c.SP + 48u, c.S0);
            // S1 holds the record at root+144 for the rest of the routine. Its field +80 is set to
            // all ones here and is replaced by func_80048548's result only at the end, so the
            // early return leaves it at 0xFFFFFFFF.
            c.S1 = mm.ReadU32(c.V1 + 144u);
            c.V0 = uint.MaxValue;
            mm.WriteU32(c.S1 + 80u, c.V0);
            // Looks up an 8-byte slot in the table at [root+8]+176 using the index byte at
            // [root+12]+6; for index 5 the u16 is read at table+40.
            c.V0 = mm.ReadU32(c.V1 + 12u);
            c.V1 = mm.ReadU32(c.V1 + 8u);
            c.V0 = mm.ReadU8(c.V0 + 6u);
            c.V1 = mm.ReadU32(c.V1 + 176u);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = mm.ReadU16(c.V0);
            // A zero u16 skips func_80047FC8. S2, the count of matched sub-entries, starts at zero
            // on both paths.
            if (c.V0 == 0u)
            {
                c.S2 = 0u;
            }
            else
            {
                c.S2 = 0u;
                // RA is set to the return address the callee would see, as at each call below.
                c.RA = 0x800526ACu;
                func_80047FC8(c, m);
            }
            c.V0 = 528482304u;
            c.V0 = mm.ReadU32(c.V0 + 164u);
            c.V0 = mm.ReadU32(c.V0 + 12u);
            c.V0 = mm.ReadU32(c.V0 + 40u);
            // Bit 9 (512) of the word at [root+12]+40 selects func_80046D74(3, 1) followed by a
            // jump to the epilogue, which skips all setup below. Otherwise func_80046D74(1, 1) is
            // called and setup continues.
            c.V0 = c.V0 & 512u;
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A0 = 3u;
                c.A1 = 1u;
                c.RA = 0x800526E0u;
                func_80046D74(c, m);
                goto L2;
            }
            c.A1 = c.A0;
            c.RA = 0x800526F0u;
            func_80046D74(c, m);
            // func_8005C20C gets the address root+36, the same three words later added to
            // func_800A4880's output; its V0 result is kept at S1+84.
            c.A0 = 528482304u;
            c.A0 = mm.ReadU32(c.A0 + 164u);
            c.A0 = c.A0 + 36u;
            c.RA = 0x80052700u;
            func_8005C20C(c, m);
            c.V1 = 528482304u;
            c.V1 = mm.ReadU32(c.V1 + 164u);
            mm.WriteU32(c.S1 + 84u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 12u);
            c.V0 = mm.ReadU8(c.V0 + 6u);
            // S1+72 is cleared here because the second loop accumulates into it.
            mm.WriteU32(c.S1 + 72u, 0u);
            // S0 = 0x800E0000 - 31192 + index*12, computed as ((index<<1)+index)<<2. Index 5 gives
            // base + 60. The entry address is also stored at S1+4.
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800E0000u;
            c.V0 = c.V0 - 31192u;
            c.V1 = c.V1 + c.V0;
            c.S0 = c.V1;
            mm.WriteU32(c.S1 + 4u, c.V1);
            // The byte at S0+4 is the sub-entry count. Both loops count A0 up from 0 while it is
            // below this value and are skipped when it is zero.
            c.V0 = mm.ReadU8(c.S0 + 4u);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A1 = 1u;
                do
                {
                    Interrupts.Poll(c, m);
                    // Sub-entry A0 is the 16 bytes at [S0+8] + A0*16. Its byte +2 is a divisor,
                    // and a zero there means the sub-entry always matches.
                    c.V0 = mm.ReadU32(c.S0 + 8u);
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mm.ReadU8(c.V1 + 2u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 528482304u;
                        c.V0 = mm.ReadU32(c.V0 + 164u);
                        c.V0 = mm.ReadU32(c.V0 + 12u);
                        c.V1 = mm.ReadU8(c.V1 + 2u);
                        c.V0 = mm.ReadU32(c.V0);
                        if (c.V1 != 0u)
                        {
                            // Performs a signed division of the word at [root+12] by the divisor,
                            // with HI taking the remainder. The MinValue / -1 case is set by hand
                            // because C# integer division throws on it.
                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        // A nonzero remainder skips the sub-entry. For value 9 and divisor 3 the
                        // remainder is 0 and it matches; for value 7 it is 1 and it is skipped.
                        if (c.V1 != 0u)
                        {
                            goto L0;
                        }
                    }
                    // A match counts in S2 and sets bit A0 in the mask byte at S1+8. The shift is
                    // taken mod 32, but the byte write keeps only bits 0-7.
                    c.S2 = c.S2 + 1u;
                    c.V0 = mm.ReadU8(c.S1 + 8u);
                    c.V1 = c.A1 << (int)((int)c.A0 & 31);
                    c.V0 = c.V0 | c.V1;
                    mm.WriteU8(c.S1 + 8u, (byte)c.V0);
                    L0:
                    c.V0 = mm.ReadU8(c.S0 + 4u);
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                } while (c.V0 != 0);
            }
            // If no sub-entry matched, one is chosen by the word at [root+12] modulo the count:
            // value 10 with 4 sub-entries sets bit 2.
            if (c.S2 == 0u)
            {
                c.V0 = 528482304u;
                c.V0 = mm.ReadU32(c.V0 + 164u);
                c.V0 = mm.ReadU32(c.V0 + 12u);
                c.V1 = mm.ReadU8(c.S0 + 4u);
                c.V0 = mm.ReadU32(c.V0);
                if (c.V1 != 0u)
                {
                    if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.A0 = c.HI;
                c.V0 = 1u;
                c.V1 = mm.ReadU8(c.S1 + 8u);
                c.V0 = c.V0 << (int)((int)c.A0 & 31);
                c.V1 = c.V1 | c.V0;
                mm.WriteU8(c.S1 + 8u, (byte)c.V1);
            }
            c.RA = 0x8005280Cu;
            // func_800532F8 runs after the mask is complete and before it is read back below.
            func_800532F8(c, m);
            c.V0 = mm.ReadU8(c.S0 + 4u);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                // A2 holds the mask read once, as it stood after func_800532F8. A1 steps 4 bytes
                // per sub-entry from S1, so [A1+60] reads slot A0 of a pointer array at S1+60.
                c.A2 = mm.ReadU8(c.S1 + 8u);
                c.A3 = 2u;
                c.A1 = c.S1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.A2 >> (int)((int)c.A0 & 31));
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.A0 << 4;
                    }
                    else
                    {
                        c.V1 = c.A0 << 4;
                        c.V0 = mm.ReadU32(c.S0 + 8u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mm.ReadU8(c.V1 + 0u);
                        // Marked sub-entries whose first byte is not 2 add the product of the u16
                        // fields at +24 and +30 of the object at [[S1+60+4*A0]+64] to S1+72;
                        // fields of 16 and 20 add 320.
                        if (c.V0 != c.A3)
                        {
                            c.V0 = mm.ReadU32(c.A1 + 60u);
                            c.V0 = mm.ReadU32(c.V0 + 64u);
                            c.V1 = mm.ReadU16(c.V0 + 24u);
                            c.V0 = mm.ReadU16(c.V0 + 30u);
                            {
                                // Only the low 32 bits of the product, taken from LO, are added.
                                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)mul;
                                c.HI = (uint)(mul >> 32);
                            }
                            c.V0 = mm.ReadU32(c.S1 + 72u);
                            c.T0 = c.LO;
                            c.V0 = c.V0 + c.T0;
                            mm.WriteU32(c.S1 + 72u, c.V0);
                        }
                    }
                    c.V0 = mm.ReadU8(c.S0 + 4u);
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 4u;
                }
                c.A1 = c.A1 + 4u;
            }
            // Copies four words and a halfword from root+16..33 into SP+16..33, then passes that
            // copy in A0, [S0+8]+8 in A1 and the output area SP+36 in A2 to func_800A4880.
            c.V1 = 528482304u;
            c.V1 = mm.ReadU32(c.V1 + 164u);
            c.V0 = mm.ReadU32(c.V1 + 16u);
            mm.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 20u);
            mm.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 24u);
            mm.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 28u);
            mm.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mm.ReadU16(c.V1 + 32u);
            c.A0 = c.SP + 16u;
            mm.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.A1 = mm.ReadU32(c.S0 + 8u);
            c.A2 = c.SP + 36u;
            c.A1 = c.A1 + 8u;
            c.RA = 0x800528F0u;
            func_800A4880(c, m);
            // Each of the three words func_800A4880 wrote at SP+36, +40 and +44 is offset by the
            // matching word at root+36, +40 or +44, with 32-bit wraparound.
            c.A1 = 528482304u;
            c.A1 = mm.ReadU32(c.A1 + 164u);
            c.V0 = mm.ReadU32(c.SP + 36u);
            c.V1 = mm.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 + c.V1;
            mm.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mm.ReadU32(c.SP + 40u);
            c.V1 = mm.ReadU32(c.A1 + 40u);
            c.V0 = c.V0 + c.V1;
            mm.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mm.ReadU32(c.SP + 44u);
            c.V1 = mm.ReadU32(c.A1 + 44u);
            c.V0 = c.V0 + c.V1;
            mm.WriteU32(c.SP + 44u, c.V0);
            // When bit 2 of the u16 flags at S0+0 is set, the first halfword of the shared record
            // at 0x800E0000 - 31024 becomes 4 and root+36 is later passed as func_80027698's
            // second argument. When it is clear, the halfword is 0 and the argument is 0.
            c.V0 = mm.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u)
            {
                c.V1 = 0x800E0000u;
            }
            else
            {
                c.V1 = 0x800E0000u;
                c.V0 = 4u;
                mm.WriteU16(c.V1 - 31024u, (ushort)c.V0);
                c.A3 = c.A1 + 36u;
                goto L1;
            }
            c.V0 = 0x800E0000u;
            mm.WriteU16(c.V0 - 31024u, (ushort)0);
            c.A3 = 0u;
            L1:
            c.A0 = 0x800E0000u;
            c.V0 = mm.ReadU16(c.S0 + 6u);
            c.V1 = mm.ReadU16(c.SP + 36u);
            c.A1 = mm.ReadU16(c.SP + 40u);
            c.A2 = mm.ReadU16(c.SP + 44u);
            c.A0 = c.A0 - 31024u;
            mm.WriteU16(c.A0 + 2u, (ushort)c.V0);
            mm.WriteU16(c.A0 + 12u, (ushort)c.V1);
            mm.WriteU16(c.A0 + 14u, (ushort)c.A1);
            mm.WriteU16(c.A0 + 16u, (ushort)c.A2);
            // Bytes +20, +21 and +22 are bytes 4, 5 and 6 at [S0+8] scaled by the signed byte S0+5
            // and shifted right 4 with sign. For example, 200 and 8 give 1600 >> 4 = 100. The byte
            // write keeps only the low 8 bits.
            c.V0 = mm.ReadU32(c.S0 + 8u);
            c.V1 = mm.ReadU8(c.V0 + 4u);
            c.V0 = (uint)(sbyte)mm.ReadU8(c.S0 + 5u);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mm.WriteU8(c.A0 + 20u, (byte)c.V0);
            c.V0 = mm.ReadU32(c.S0 + 8u);
            c.V1 = mm.ReadU8(c.V0 + 5u);
            c.V0 = (uint)(sbyte)mm.ReadU8(c.S0 + 5u);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mm.WriteU8(c.A0 + 21u, (byte)c.V0);
            c.V0 = mm.ReadU32(c.S0 + 8u);
            c.V1 = mm.ReadU8(c.V0 + 6u);
            c.V0 = (uint)(sbyte)mm.ReadU8(c.S0 + 5u);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            // A1 takes the value chosen by the bit-2 test, and A0 still points at the shared
            // record when func_80027698 is called.
            c.A1 = c.A3;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mm.WriteU8(c.A0 + 22u, (byte)c.V0);
            c.RA = 0x80052A00u;
            func_80027698(c, m);
            // func_80027698's result goes to S1+76. The sum in S1+72 is multiplied by 8 after the
            // call, so 320 becomes 2560.
            c.V1 = mm.ReadU32(c.S1 + 72u);
            mm.WriteU32(c.S1 + 76u, c.V0);
            c.V1 = c.V1 << 3;
            mm.WriteU32(c.S1 + 72u, c.V1);
            // Bit 0 of the S0 flags sets bit 2 and clears bit 0 of the u16 at [[root+124]+4]+78,
            // and clears bit 4 of the word at root+80.
            c.V0 = mm.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.A0 = 528482304u;
                c.A0 = mm.ReadU32(c.A0 + 164u);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 4u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65534u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 80u);
                c.V1 = 0xFFFFFFEFu;
                c.V0 = c.V0 & c.V1;
                mm.WriteU32(c.A0 + 80u, c.V0);
            }
            // Bit 1 does the same with bit 7 (128) in place of bit 2, and also writes 3 to the u16
            // at S1+0 and 0 to the u16 at S1+2. Both flags may apply, one after the other.
            c.V0 = mm.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u)
            {
                c.A0 = 61u;
            }
            else
            {
                c.A0 = 61u;
                // A0 is borrowed for the root pointer here and reset to 61 before the call.
                c.A0 = 528482304u;
                c.A0 = mm.ReadU32(c.A0 + 164u);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 128u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65534u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 80u);
                c.V1 = 0xFFFFFFEFu;
                c.V0 = c.V0 & c.V1;
                mm.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = 3u;
                mm.WriteU16(c.S1 + 0u, (ushort)c.V0);
                mm.WriteU16(c.S1 + 2u, (ushort)0);
                c.A0 = 61u;
            }
            // func_80048548(61, 1) returns the value kept at S1+80, replacing the all-ones marker,
            // and the byte at S1+9 is then cleared.
            c.A1 = 1u;
            c.RA = 0x80052B08u;
            func_80048548(c, m);
            mm.WriteU32(c.S1 + 80u, c.V0);
            mm.WriteU8(c.S1 + 9u, (byte)0);
            L2:
            c.RA = mm.ReadU32(c.SP + 60u);
            c.S2 = mm.ReadU32(c.SP + 56u);
            c.S1 = mm.ReadU32(c.SP + 52u);
            c.S0 = mm.ReadU32(c.SP + 48u);
            c.SP = c.SP + 64u;
        }
        /// <summary>
        /// Runs the same steps as func_80052654 from its fallback mask step to the end, epilogue
        /// included. It allocates no frame, yet it restores RA and S0-S2 from SP+48..60 and adds 64
        /// to SP. The caller must therefore have built that frame and set S0 to the table entry, S1
        /// to the root+144 record and S2 to the match count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800527C0(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            // With S2 zero, the bit given by the word at [root+12] modulo the count at S0+4 is set
            // in the mask byte at S1+8.
            if (c.S2 == 0u)
            {
                c.V0 = 528482304u;
                c.V0 = mm.ReadU32(c.V0 + 164u);
                c.V0 = mm.ReadU32(c.V0 + 12u);
                c.V1 = mm.ReadU8(c.S0 + 4u);
                c.V0 = mm.ReadU32(c.V0);
                if (c.V1 != 0u)
                {
                    if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.A0 = c.HI;
                c.V0 = 1u;
                c.V1 = mm.ReadU8(c.S1 + 8u);
                c.V0 = c.V0 << (int)((int)c.A0 & 31);
                c.V1 = c.V1 | c.V0;
                mm.WriteU8(c.S1 + 8u, (byte)c.V1);
            }
            // The RA values match the call sites in func_80052654, so each callee sees the same
            // return address from either entry.
            c.RA = 0x8005280Cu;
            func_800532F8(c, m);
            c.V0 = mm.ReadU8(c.S0 + 4u);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                // Sums the products for marked sub-entries into S1+72, reading the pointer slots
                // at S1+60 in step with the sub-entry index.
                c.A2 = mm.ReadU8(c.S1 + 8u);
                c.A3 = 2u;
                c.A1 = c.S1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.A2 >> (int)((int)c.A0 & 31));
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.A0 << 4;
                    }
                    else
                    {
                        c.V1 = c.A0 << 4;
                        c.V0 = mm.ReadU32(c.S0 + 8u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mm.ReadU8(c.V1 + 0u);
                        if (c.V0 != c.A3)
                        {
                            c.V0 = mm.ReadU32(c.A1 + 60u);
                            c.V0 = mm.ReadU32(c.V0 + 64u);
                            c.V1 = mm.ReadU16(c.V0 + 24u);
                            c.V0 = mm.ReadU16(c.V0 + 30u);
                            {
                                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)mul;
                                c.HI = (uint)(mul >> 32);
                            }
                            c.V0 = mm.ReadU32(c.S1 + 72u);
                            c.T0 = c.LO;
                            c.V0 = c.V0 + c.T0;
                            mm.WriteU32(c.S1 + 72u, c.V0);
                        }
                    }
                    c.V0 = mm.ReadU8(c.S0 + 4u);
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 4u;
                }
                c.A1 = c.A1 + 4u;
            }
            // Builds the input copy at SP+16 and reads func_800A4880's three output words at
            // SP+36..44, using the caller's frame.
            c.V1 = 528482304u;
            c.V1 = mm.ReadU32(c.V1 + 164u);
            c.V0 = mm.ReadU32(c.V1 + 16u);
            mm.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 20u);
            mm.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 24u);
            mm.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mm.ReadU32(c.V1 + 28u);
            mm.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mm.ReadU16(c.V1 + 32u);
            c.A0 = c.SP + 16u;
            mm.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.A1 = mm.ReadU32(c.S0 + 8u);
            c.A2 = c.SP + 36u;
            c.A1 = c.A1 + 8u;
            c.RA = 0x800528F0u;
            func_800A4880(c, m);
            c.A1 = 528482304u;
            c.A1 = mm.ReadU32(c.A1 + 164u);
            c.V0 = mm.ReadU32(c.SP + 36u);
            c.V1 = mm.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 + c.V1;
            mm.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mm.ReadU32(c.SP + 40u);
            c.V1 = mm.ReadU32(c.A1 + 40u);
            c.V0 = c.V0 + c.V1;
            mm.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mm.ReadU32(c.SP + 44u);
            c.V1 = mm.ReadU32(c.A1 + 44u);
            c.V0 = c.V0 + c.V1;
            mm.WriteU32(c.SP + 44u, c.V0);
            // Flag bit 2 at S0+0 sets both the first halfword of the shared record and the second
            // argument later given to func_80027698.
            c.V0 = mm.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u)
            {
                c.V1 = 0x800E0000u;
            }
            else
            {
                c.V1 = 0x800E0000u;
                c.V0 = 4u;
                mm.WriteU16(c.V1 - 31024u, (ushort)c.V0);
                c.A3 = c.A1 + 36u;
                goto L0;
            }
            c.V0 = 0x800E0000u;
            mm.WriteU16(c.V0 - 31024u, (ushort)0);
            c.A3 = 0u;
            L0:
            c.A0 = 0x800E0000u;
            c.V0 = mm.ReadU16(c.S0 + 6u);
            c.V1 = mm.ReadU16(c.SP + 36u);
            c.A1 = mm.ReadU16(c.SP + 40u);
            c.A2 = mm.ReadU16(c.SP + 44u);
            c.A0 = c.A0 - 31024u;
            mm.WriteU16(c.A0 + 2u, (ushort)c.V0);
            mm.WriteU16(c.A0 + 12u, (ushort)c.V1);
            mm.WriteU16(c.A0 + 14u, (ushort)c.A1);
            mm.WriteU16(c.A0 + 16u, (ushort)c.A2);
            // Each scaled byte is (unsigned byte × signed byte S0+5) >> 4, truncated to 8 bits on
            // write.
            c.V0 = mm.ReadU32(c.S0 + 8u);
            c.V1 = mm.ReadU8(c.V0 + 4u);
            c.V0 = (uint)(sbyte)mm.ReadU8(c.S0 + 5u);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mm.WriteU8(c.A0 + 20u, (byte)c.V0);
            c.V0 = mm.ReadU32(c.S0 + 8u);
            c.V1 = mm.ReadU8(c.V0 + 5u);
            c.V0 = (uint)(sbyte)mm.ReadU8(c.S0 + 5u);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mm.WriteU8(c.A0 + 21u, (byte)c.V0);
            c.V0 = mm.ReadU32(c.S0 + 8u);
            c.V1 = mm.ReadU8(c.V0 + 6u);
            c.V0 = (uint)(sbyte)mm.ReadU8(c.S0 + 5u);
            {
                long mul = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mul;
                c.HI = (uint)(mul >> 32);
            }
            c.A1 = c.A3;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mm.WriteU8(c.A0 + 22u, (byte)c.V0);
            c.RA = 0x80052A00u;
            func_80027698(c, m);
            // S1+76 takes func_80027698's result, and the accumulated sum at S1+72 is multiplied
            // by 8.
            c.V1 = mm.ReadU32(c.S1 + 72u);
            mm.WriteU32(c.S1 + 76u, c.V0);
            c.V1 = c.V1 << 3;
            mm.WriteU32(c.S1 + 72u, c.V1);
            // Flag bits 0 and 1 set bit 2 or bit 7 and clear bit 0 of the u16 at
            // [[root+124]+4]+78, and clear bit 4 of the word at root+80; bit 1 also writes 3 and 0
            // into S1+0 and S1+2.
            c.V0 = mm.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.A0 = 528482304u;
                c.A0 = mm.ReadU32(c.A0 + 164u);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 4u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65534u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 80u);
                c.V1 = 0xFFFFFFEFu;
                c.V0 = c.V0 & c.V1;
                mm.WriteU32(c.A0 + 80u, c.V0);
            }
            c.V0 = mm.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u)
            {
                c.A0 = 61u;
            }
            else
            {
                c.A0 = 61u;
                c.A0 = 528482304u;
                c.A0 = mm.ReadU32(c.A0 + 164u);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 128u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 124u);
                c.V1 = mm.ReadU32(c.V0 + 4u);
                c.V0 = mm.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65534u;
                mm.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mm.ReadU32(c.A0 + 80u);
                c.V1 = 0xFFFFFFEFu;
                c.V0 = c.V0 & c.V1;
                mm.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = 3u;
                mm.WriteU16(c.S1 + 0u, (ushort)c.V0);
                mm.WriteU16(c.S1 + 2u, (ushort)0);
                c.A0 = 61u;
            }
            // As in func_80052654, the result of func_80048548(61, 1) goes to S1+80 and the byte
            // at S1+9 is cleared.
            c.A1 = 1u;
            c.RA = 0x80052B08u;
            func_80048548(c, m);
            mm.WriteU32(c.S1 + 80u, c.V0);
            mm.WriteU8(c.S1 + 9u, (byte)0);
            // The epilogue pops the 64-byte frame the caller built and restores the caller's saved
            // registers.
            c.RA = mm.ReadU32(c.SP + 60u);
            c.S2 = mm.ReadU32(c.SP + 56u);
            c.S1 = mm.ReadU32(c.SP + 52u);
            c.S0 = mm.ReadU32(c.SP + 48u);
            c.SP = c.SP + 64u;
        }
    }
}
