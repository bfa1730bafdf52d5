/*
 * Static routines that work on a CPU register context and a memory interface. Each routine takes
 * its arguments in A0–A3 and returns in V0, and sets RA before calling another routine. Most state
 * is reached through a pointer held at 0x1F8000A4, and through a table of 48-byte entries at
 * 0x800DF304 indexed by words in an object. func_800804D0 undoes the effects of the index that
 * object held on its previous run, applies those of the current index (using func_800809DC for
 * some entries), then records the current index. func_800806A4 enters partway into those same
 * steps and depends on its caller's registers and stack frame. The two small routines test a
 * signed halfword and clear one bit in the shared structure.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Translated MIPS Functions from MediEvil.
    /// </summary>
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Returns 1 in V0 when the signed 16-bit value at offset 0x4e of the structure at
        /// [[0x1F8000A4]+0x80] is at least the sign-extended low byte of A0, and 0 otherwise. Both
        /// sides are compared as signed numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///80080484h (returns bool)
        public static void func_80080484(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x80);
            // Shifting left by 24 and then arithmetically right by 24 keeps only the low byte of
            // A0 and sign-extends it. For example, A0 = 0x1FF gives 0xFF, which becomes -1, so a
            // stored value of 0 yields 1.
            c.A0 = c.A0 << 24;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4e);
            c.A0 = (uint)((int)c.A0 >> 24);
            // This produces (value < A0) as 0 or 1, and the XOR with 1 turns it into (value >=
            // A0).
            c.V0 = (uint)(((int)c.V0 < unchecked((int)c.A0)) ? 1 : 0);
            c.V0 = c.V0 ^ 1;
        }
        
        /// <summary>
        /// Clears bit (A0 mod 32) of the word at offset 0x50 of the structure pointed to by
        /// 0x1F8000A4 and leaves the other bits alone. If the bit is already clear, the word is
        /// written back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///800804ACh
        public static void func_800804AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 1;
            c.A1 = 0x1F800000;
            c.A1 = a.ReadU32(c.A1 + 0xA4);
            // Only the low five bits of A0 count as the shift amount, so A0 = 35 acts like 3 and
            // builds the mask 0x8.
            c.V0 = c.V0 << ((int)c.A0 & 31);
            c.V1 = a.ReadU32(c.A1 + 0x50);
            // ORing with zero and then inverting gives the inverted mask, so 0x8 becomes
            // 0xFFFFFFF7 and the AND below clears only that bit.
            c.V0 = ~(0u | c.V0);
            c.V1 = c.V1 & c.V0;
            a.WriteU32(c.A1 + 0x50, c.V1);
        }
        
        /// <summary>
        /// Works on the object whose pointer sits at offset 0x90 of the shared structure. Word 0 of
        /// the object is its current index, and word 4 is the index this routine saved at the end
        /// of its last run; each picks a 48-byte entry from 0x800DF304. The steps run in a fixed
        /// order: drop the buffer at 0x1c0, possibly create a new one, undo the old index's
        /// effects, apply the new index's effects, then copy word 0 into word 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///800804D0h
        public static void func_800804D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x1F800000;
            c.V1 = a.ReadU32(c.V1 + 0xA4);
            // Reserves 0x28 bytes of stack, saving RA, S2, S1 and S0 at 0x18–0x24, with 0x10 used
            // as the fifth-argument slot for func_800683F4. func_800806A4 unwinds this same frame.
            c.SP = c.SP - 0x28;
            a.WriteU32(c.SP + 0x24, c.RA);
            a.WriteU32(c.SP + 0x20, c.S2);
            a.WriteU32(c.SP + 0x1C, c.S1);
            a.WriteU32(c.SP + 0x18, c.S0);
            // S1 becomes [[[[P+0x74]+0x60]+4]+0x20]. It is used only when the old index is 8, and
            // it is overwritten with the table base before any later use.
            c.V0 = a.ReadU32(c.V1 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x60);
            c.S0 = a.ReadU32(c.V1 + 0x90);
            c.V0 = a.ReadU32(c.V0 + 0x04);
            c.S1 = a.ReadU32(c.V0 + 0x20);
            c.A0 = c.S0 + 0x150;
            c.RA = 0x80080510;
            func_80081674(c, m);
            // A nonzero word at 0x1c0 is passed to func_8008D56C and then to func_800A42B4. It is
            // then zeroed so that a later run does not pass it again, and so the step below can
            // store a fresh value there.
            c.A0 = a.ReadU32(c.S0 + 0x1c0);
            if (c.A0 == 0x0)
            {
                c.V0 = 0x800E0000;
            }
            else
            {
                c.V0 = 0x800E0000;
                c.RA = 0x80080528;
                func_8008D56C(c, m);
                c.A0 = a.ReadU32(c.S0 + 0x1c0);
                c.RA = 0x80080534;
                func_800A42B4(c, m);
                a.WriteU32(c.S0 + 0x1c0, 0x0);
                c.V0 = 0x800E0000;
            }
            c.V1 = a.ReadU32(c.S0 + 0x0);
            // S2 = 0x800E0000 - 0xCFC = 0x800DF304, the table base. An entry's address is base +
            // index*48: index*2 + index gives index*3, and the shift by 4 multiplies that by 16.
            // For example, index 5 gives 0x800DF304 + 0xF0.
            c.S2 = c.V0 - 0xcfc;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.S2;
            c.V0 = a.ReadU32(c.V0 + 0x00);
            // When bit 0x4 of the current entry's first word is set, func_800A403C is called with
            // 0x3c and 0, and its result is stored at 0x1c0.
            c.V0 = c.V0 & 0x4;
            if (c.V0 == 0x0)
            {
                c.A0 = 0x3c;
            }
            else
            {
                c.A0 = 0x3c;
                c.A1 = 0x0;
                c.RA = 0x80080570;
                func_800A403C(c, m);
                c.A0 = 0x800E0000;
                c.A0 = c.A0 - 0x13c;
                c.A2 = c.S0 + 0x1a0;
                a.WriteU32(c.S0 + 0x1c0, c.V0);
                c.A1 = c.V0;
                c.V1 = a.ReadU32(c.S0 + 0x60);
                c.A3 = a.ReadU32(c.S0 + 0x64);
                c.T0 = a.ReadU32(c.S0 + 0x68);
                // Fills the block at 0x1a0 with 0x1000, 0, 0x1000, 0, and a 16-bit 0x1000 at
                // 0x1b0. It then copies the words at 0x60–0x68 into 0x1b4–0x1bc. The block's
                // address goes to func_8008D480 as A2, with A0 = 0x800DFEC4 and A1 set to the new
                // result.
                c.V0 = 0x1000;
                a.WriteU32(c.S0 + 0x1a0, c.V0);
                a.WriteU32(c.S0 + 0x1a4, 0x0);
                a.WriteU32(c.S0 + 0x1a8, c.V0);
                a.WriteU32(c.S0 + 0x1ac, 0x0);
                a.WriteU16(c.S0 + 0x1b0, (ushort)c.V0);
                a.WriteU32(c.S0 + 0x1b4, c.V1);
                a.WriteU32(c.S0 + 0x1b8, c.A3);
                a.WriteU32(c.S0 + 0x1bc, c.T0);
                c.RA = 0x800805B8;
                func_8008D480(c, m);
            }
            // From here, word 4 (the index saved on the last run) selects the entry. An old index
            // of 0x13 skips all of the teardown below.
            c.V1 = a.ReadU32(c.S0 + 0x4);
            c.V0 = 0x13;
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.S2;
                // A halfword of 0xFFFF at entry offset 8 means the setup further down never
                // created the values at 0x10 and 0x14. Otherwise the word at 0x10 is passed to
                // func_800A8EB4, and both 0x10 and 0x14 are cleared.
                c.V1 = a.ReadU16(c.V0 + 0x08);
                c.V0 = 0xffff;
                if (c.V1 != c.V0)
                {
                    c.A0 = a.ReadU32(c.S0 + 0x10);
                    c.RA = 0x800805F0;
                    func_800A8EB4(c, m);
                    a.WriteU32(c.S0 + 0x10, 0x0);
                    a.WriteU32(c.S0 + 0x14, 0x0);
                }
                c.V1 = a.ReadU32(c.S0 + 0x4);
                c.V0 = 0x8;
                // An old index of 8 sets bit 0 in bytes 6 and 7 of the structure at [S1+0x14].
                // Word 4 is then re-read so V1 holds the index again for the 0x10 test.
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x10;
                }
                else
                {
                    c.V0 = 0x10;
                    c.V1 = a.ReadU32(c.S1 + 0x14);
                    c.V0 = a.ReadU8(c.V1 + 0x6);
                    c.V0 = c.V0 | 0x1;
                    a.WriteU8(c.V1 + 0x6, (byte)c.V0);
                    c.V1 = a.ReadU32(c.S1 + 0x14);
                    c.V0 = a.ReadU8(c.V1 + 0x7);
                    c.V0 = c.V0 | 0x1;
                    a.WriteU8(c.V1 + 0x7, (byte)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x4);
                    c.V0 = 0x10;
                }
                // An old index of 0x10 calls func_80080F7C(0, 1) and then func_8008C7E4 on the
                // block at offset 0x18. This pairs with the func_80080F7C(1, 1) and func_8008C700
                // calls made when the new index is 0x10.
                if (c.V1 != c.V0)
                {
                    c.A0 = 0x0;
                }
                else
                {
                    c.A0 = 0x0;
                    c.A1 = 0x1;
                    c.RA = 0x80080650;
                    func_80080F7C(c, m);
                    c.A0 = c.S0 + 0x18;
                    c.RA = 0x80080658;
                    func_8008C7E4(c, m);
                    // A word of 0xFFFFFFFF at 0x5c8 skips the call. Any other value is passed to
                    // func_800683F4 with A1 = 1, A2 = 0x7f, A3 = 0, and a fifth argument of 0xa
                    // stored at SP+0x10.
                    c.V1 = a.ReadU32(c.S0 + 0x5c8);
                    c.V0 = 0xffffffff;
                    if (c.V1 == c.V0)
                    {
                        c.A1 = 0x1;
                    }
                    else
                    {
                        c.A1 = 0x1;
                        c.A2 = 0x7f;
                        c.V0 = 0xa;
                        a.WriteU32(c.SP + 0x10, c.V0);
                        c.A0 = a.ReadU32(c.S0 + 0x5c8);
                        c.A3 = 0x0;
                        c.RA = 0x80080680;
                        func_800683F4(c, m);
                    }
                }
            }
            // The next checks on the old entry run only when the word at offset 0x3c of the shared
            // structure is nonzero. S1 is reloaded here with the table base 0x800DF304.
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x3c);
            if (c.V0 == 0x0)
            {
                c.V0 = 0x800E0000;
            }
            else
            {
                c.V0 = 0x800E0000;
                c.V1 = a.ReadU32(c.S0 + 0x4);
                c.S1 = c.V0 - 0xcfc;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V1 = c.V0 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 0x00);
                // If bit 0x1 is set, the halfword at entry+0xa and the byte at +0xc go to
                // func_80047CA4. If bit 0x2 is set, the same is done with +0x10 and +0x12, and
                // when that halfword equals 0xd, func_80080B8C is also called with the object.
                c.V0 = c.V0 & 0x1;
                if (c.V0 != 0x0)
                {
                    c.A0 = a.ReadU16(c.V1 + 0xa);
                    c.A1 = a.ReadU8(c.V1 + 0xc);
                    c.RA = 0x800806D8;
                    func_80047CA4(c, m);
                }
                c.V0 = a.ReadU32(c.S0 + 0x4);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 0x00);
                c.V0 = c.V0 & 0x2;
                if (c.V0 != 0x0)
                {
                    c.A0 = a.ReadU16(c.V1 + 0x10);
                    c.A1 = a.ReadU8(c.V1 + 0x12);
                    c.RA = 0x80080714;
                    func_80047CA4(c, m);
                    // The call above may overwrite V1, so the entry address is rebuilt from word 4
                    // before +0x10 is read again.
                    c.V1 = a.ReadU32(c.S0 + 0x4);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V1 = a.ReadU16(c.V0 + 0x10);
                    c.V0 = 0xd;
                    if (c.V1 != c.V0)
                    {
                        c.V1 = 0x800E0000;
                    }
                    else
                    {
                        c.V1 = 0x800E0000;
                        c.A0 = c.S0;
                        c.RA = 0x80080744;
                        func_80080B8C(c, m);
                    }
                }
            }
            // Now the current index (word 0) picks the entry. If bit 0x2 is set and the halfword
            // at +0x10 is 0xd, func_800809DC is called with the halfword at +0x12 in A0 and the
            // object in A1.
            c.V1 = 0x800E0000;
            c.A0 = a.ReadU32(c.S0 + 0x0);
            c.V1 = c.V1 - 0xcfc;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.A0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.A0 + 0x00);
            c.V0 = c.V0 & 0x2;
            if (c.V0 == 0x0)
            {
                c.V0 = 0xd;
            }
            else
            {
                c.V0 = 0xd;
                c.V1 = a.ReadU16(c.A0 + 0x10);
                if (c.V1 == c.V0)
                {
                    c.A0 = a.ReadU16(c.A0 + 0x12);
                    c.A1 = c.S0;
                    c.RA = 0x80080790;
                    func_800809DC(c, m);
                }
            }
            // A current index of 0x12 skips all setup for the new entry but still reaches the
            // common calls at the end.
            c.V1 = a.ReadU32(c.S0 + 0x0);
            c.V0 = 0x12;
            if (c.V1 == c.V0)
            {
                c.A2 = 0x800E0000;
            }
            else
            {
                c.A2 = 0x800E0000;
                // A second table at 0x800DDEF4 has 8-byte rows. The signed halfwords at row
                // offsets 0, 2 and 4 are sign-extended into words 0x80, 0x84 and 0x88 of the
                // object. For example, index 2 reads the row at 0x800DDF04, and a stored 0xFFFF
                // becomes 0xFFFFFFFF.
                c.A2 = c.A2 - 0x210c;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.A2;
                c.A1 = c.S0 + 0x6c;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x0);
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.A0 = 0x800E0000;
                c.V0 = c.V0 << 3;
                c.V0 = c.A2 + c.V0;
                a.WriteU32(c.S0 + 0x80, c.V1);
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x2);
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.A0 = c.A0 - 0x21a4;
                c.V0 = c.V0 << 3;
                c.A2 = c.A2 + c.V0;
                a.WriteU32(c.S0 + 0x84, c.V1);
                c.V1 = a.ReadU32(c.S0 + 0x0);
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x4);
                c.V1 = c.V1 << 3;
                c.A0 = c.V1 + c.A0;
                a.WriteU32(c.S0 + 0x88, c.V0);
                // func_800A7A3C receives A0 = 0x800DDE5C + index*8, from a second table with
                // 8-byte rows, and A1 = the object plus 0x6c.
                c.RA = 0x800807F8;
                func_800A7A3C(c, m);
                c.V0 = 0x800E0000;
                c.V1 = a.ReadU32(c.S0 + 0x0);
                c.S1 = c.V0 - 0xcfc;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.S1;
                c.A0 = a.ReadU16(c.V0 + 0x8);
                c.V0 = 0xffff;
                // When entry+8 is not 0xFFFF, it goes to func_800A8648. That result, together with
                // the object plus 0x4c, 0xa0 and 0, goes to func_800A8DC0, whose result is kept at
                // 0x10. The 0x10 value and the word at GP+0x5e0 then go to func_8009F530; its
                // result is kept at 0x14 and has bits 0x3 set in its halfword at 0x1e.
                if (c.A0 != c.V0)
                {
                    c.RA = 0x8008082C;
                    func_800A8648(c, m);
                    c.A0 = c.V0;
                    c.A1 = c.S0 + 0x4c;
                    c.A2 = 0xa0;
                    c.A3 = 0x0;
                    c.RA = 0x80080840;
                    func_800A8DC0(c, m);
                    c.A0 = c.V0;
                    c.A1 = a.ReadU32(c.GP + 0x5e0);
                    c.A2 = 0x0;
                    a.WriteU32(c.S0 + 0x10, c.A0);
                    c.RA = 0x80080854;
                    func_8009F530(c, m);
                    a.WriteU32(c.S0 + 0x14, c.V0);
                    c.V1 = a.ReadU16(c.V0 + 0x1e);
                    c.V1 = c.V1 | 0x3;
                    a.WriteU16(c.V0 + 0x1e, (ushort)c.V1);
                }
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 0x00);
                c.V0 = c.V0 & 0x1;
                // If bit 0x1 is set, the halfword at +0xa is copied to 0x800DDE48 and the byte at
                // +0xc to 0x800DDE4A. func_800472F8 then receives A0 = 1, A1 = 0x800DDE48 and A2 =
                // 1.
                if (c.V0 == 0x0)
                {
                    c.A0 = 0x1;
                }
                else
                {
                    c.A0 = 0x1;
                    c.V0 = a.ReadU16(c.V1 + 0xa);
                    c.A1 = 0x800E0000;
                    a.WriteU16(c.A1 - 0x21b8, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x0);
                    c.A2 = c.A0;
                    // The shift amount here is A0 = 1, so this is the same index*2 step and the
                    // same 48-byte stride used elsewhere.
                    c.V0 = c.V1 << ((int)c.A0 & 31);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = a.ReadU8(c.V0 + 0xc);
                    c.A1 = c.A1 - 0x21b8;
                    a.WriteU8(c.A1 + 0x2, (byte)c.V0);
                    c.RA = 0x800808C8;
                    func_800472F8(c, m);
                }
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 0x00);
                c.V0 = c.V0 & 0x2;
                // If bit 0x2 is set, 0x800DDE48 and 0x800DDE4A are filled from +0x10 and +0x12
                // instead, and A0 for func_800472F8 comes from the halfword at +0xe. Because this
                // runs after the bit 0x1 case, it overwrites those bytes when both bits are set.
                if (c.V0 == 0x0)
                {
                    c.A1 = 0x800E0000;
                }
                else
                {
                    c.A1 = 0x800E0000;
                    c.V0 = a.ReadU16(c.V1 + 0x10);
                    a.WriteU16(c.A1 - 0x21b8, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = a.ReadU8(c.V0 + 0x12);
                    c.A1 = c.A1 - 0x21b8;
                    a.WriteU8(c.A1 + 0x2, (byte)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.A0 = a.ReadU16(c.V0 + 0xe);
                    c.A2 = 0x1;
                    c.RA = 0x80080948;
                    func_800472F8(c, m);
                }
                // A current index of 0x10 calls func_80080F7C(1, 1), then func_8008C700 with
                // 0x800DFE54, the object plus 0x18, and the object plus 0x4c.
                c.V1 = a.ReadU32(c.S0 + 0x0);
                c.V0 = 0x10;
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x1;
                    c.A1 = c.A0;
                    c.RA = 0x80080964;
                    func_80080F7C(c, m);
                    c.A0 = 0x800E0000;
                    c.A0 = c.A0 - 0x1ac;
                    c.A1 = c.S0 + 0x18;
                    c.A2 = c.S0 + 0x4c;
                    c.RA = 0x80080978;
                    func_8008C700(c, m);
                }
            }
            // The remaining calls run for every index. First func_80080ADC, then func_800234C4
            // with 0x800DF030, the word at +4 of the current entry and 0x10, then
            // func_80075E30(0).
            c.RA = 0x80080980;
            func_80080ADC(c, m);
            c.A0 = 0x800E0000;
            c.A0 = c.A0 - 0xfd0;
            c.V1 = 0x800E0000;
            c.A1 = a.ReadU32(c.S0 + 0x0);
            c.V1 = c.V1 - 0xcfc;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = a.ReadU32(c.V0 + 0x04);
            c.A2 = 0x10;
            c.RA = 0x800809B0;
            func_800234C4(c, m);
            c.A0 = 0x0;
            c.RA = 0x800809B8;
            func_80075E30(c, m);
            // Copying word 0 into word 4 is what lets the next run undo what this run set up. It
            // must come last because the steps above read word 4 as the old index.
            c.V0 = a.ReadU32(c.S0 + 0x0);
            a.WriteU32(c.S0 + 0x4, c.V0);
            c.RA = a.ReadU32(c.SP + 0x24);
            c.S2 = a.ReadU32(c.SP + 0x20);
            c.S1 = a.ReadU32(c.SP + 0x1C);
            c.S0 = a.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
        }
        
        /// <summary>
        /// Runs the steps of func_800804D0 from the old-entry checks inside the offset 0x3c test
        /// through to the end. The caller must have set S0 to the object, S1 to 0x800DF304 and V1
        /// to the object's word 4. It must also have built func_800804D0's 0x28-byte frame, because
        /// this routine restores RA, S2, S1 and S0 from that frame and pops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///800806A4h
        public static void func_800806A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // V1*48 + S1 gives the old entry's address when V1 and S1 hold the values described
            // above.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V1 = c.V0 + c.S1;
            c.V0 = a.ReadU32(c.V1 + 0x00);
            c.V0 = c.V0 & 0x1;
            if (c.V0 != 0x0)
            {
                c.A0 = a.ReadU16(c.V1 + 0xa);
                c.A1 = a.ReadU8(c.V1 + 0xc);
                c.RA = 0x800806D8;
                func_80047CA4(c, m);
            }
            // Word 4 is re-read rather than reusing V1, because the call to func_80047CA4 may have
            // changed V1.
            c.V0 = a.ReadU32(c.S0 + 0x4);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 + c.S1;
            c.V0 = a.ReadU32(c.V1 + 0x00);
            c.V0 = c.V0 & 0x2;
            if (c.V0 != 0x0)
            {
                c.A0 = a.ReadU16(c.V1 + 0x10);
                c.A1 = a.ReadU8(c.V1 + 0x12);
                c.RA = 0x80080714;
                func_80047CA4(c, m);
                c.V1 = a.ReadU32(c.S0 + 0x4);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.S1;
                c.V1 = a.ReadU16(c.V0 + 0x10);
                c.V0 = 0xd;
                if (c.V1 != c.V0)
                {
                    c.V1 = 0x800E0000;
                }
                else
                {
                    c.V1 = 0x800E0000;
                    c.A0 = c.S0;
                    c.RA = 0x80080744;
                    func_80080B8C(c, m);
                }
            }
            // From here each step matches func_800804D0: handling of the new entry, the index 0x12
            // test, the common calls, and the final copy of word 0 into word 4.
            c.V1 = 0x800E0000;
            c.A0 = a.ReadU32(c.S0 + 0x0);
            c.V1 = c.V1 - 0xcfc;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.A0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.A0 + 0x00);
            c.V0 = c.V0 & 0x2;
            if (c.V0 == 0x0)
            {
                c.V0 = 0xd;
            }
            else
            {
                c.V0 = 0xd;
                c.V1 = a.ReadU16(c.A0 + 0x10);
                if (c.V1 == c.V0)
                {
                    c.A0 = a.ReadU16(c.A0 + 0x12);
                    c.A1 = c.S0;
                    c.RA = 0x80080790;
                    func_800809DC(c, m);
                }
            }
            c.V1 = a.ReadU32(c.S0 + 0x0);
            c.V0 = 0x12;
            if (c.V1 == c.V0)
            {
                c.A2 = 0x800E0000;
            }
            else
            {
                c.A2 = 0x800E0000;
                c.A2 = c.A2 - 0x210c;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 + c.A2;
                c.A1 = c.S0 + 0x6c;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x0);
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.A0 = 0x800E0000;
                c.V0 = c.V0 << 3;
                c.V0 = c.A2 + c.V0;
                a.WriteU32(c.S0 + 0x80, c.V1);
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x2);
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.A0 = c.A0 - 0x21a4;
                c.V0 = c.V0 << 3;
                c.A2 = c.A2 + c.V0;
                a.WriteU32(c.S0 + 0x84, c.V1);
                c.V1 = a.ReadU32(c.S0 + 0x0);
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x4);
                c.V1 = c.V1 << 3;
                c.A0 = c.V1 + c.A0;
                a.WriteU32(c.S0 + 0x88, c.V0);
                c.RA = 0x800807F8;
                func_800A7A3C(c, m);
                c.V0 = 0x800E0000;
                c.V1 = a.ReadU32(c.S0 + 0x0);
                c.S1 = c.V0 - 0xcfc;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.S1;
                c.A0 = a.ReadU16(c.V0 + 0x8);
                c.V0 = 0xffff;
                if (c.A0 != c.V0)
                {
                    c.RA = 0x8008082C;
                    func_800A8648(c, m);
                    c.A0 = c.V0;
                    c.A1 = c.S0 + 0x4c;
                    c.A2 = 0xa0;
                    c.A3 = 0x0;
                    c.RA = 0x80080840;
                    func_800A8DC0(c, m);
                    c.A0 = c.V0;
                    c.A1 = a.ReadU32(c.GP + 0x5e0);
                    c.A2 = 0x0;
                    a.WriteU32(c.S0 + 0x10, c.A0);
                    c.RA = 0x80080854;
                    func_8009F530(c, m);
                    a.WriteU32(c.S0 + 0x14, c.V0);
                    c.V1 = a.ReadU16(c.V0 + 0x1e);
                    c.V1 = c.V1 | 0x3;
                    a.WriteU16(c.V0 + 0x1e, (ushort)c.V1);
                }
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 0x00);
                c.V0 = c.V0 & 0x1;
                if (c.V0 == 0x0)
                {
                    c.A0 = 0x1;
                }
                else
                {
                    c.A0 = 0x1;
                    c.V0 = a.ReadU16(c.V1 + 0xa);
                    c.A1 = 0x800E0000;
                    a.WriteU16(c.A1 - 0x21b8, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x0);
                    c.A2 = c.A0;
                    c.V0 = c.V1 << ((int)c.A0 & 31);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = a.ReadU8(c.V0 + 0xc);
                    c.A1 = c.A1 - 0x21b8;
                    a.WriteU8(c.A1 + 0x2, (byte)c.V0);
                    c.RA = 0x800808C8;
                    func_800472F8(c, m);
                }
                c.V0 = a.ReadU32(c.S0 + 0x0);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU32(c.V1 + 0x00);
                c.V0 = c.V0 & 0x2;
                if (c.V0 == 0x0)
                {
                    c.A1 = 0x800E0000;
                }
                else
                {
                    c.A1 = 0x800E0000;
                    c.V0 = a.ReadU16(c.V1 + 0x10);
                    a.WriteU16(c.A1 - 0x21b8, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = a.ReadU8(c.V0 + 0x12);
                    c.A1 = c.A1 - 0x21b8;
                    a.WriteU8(c.A1 + 0x2, (byte)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 0x0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S1;
                    c.A0 = a.ReadU16(c.V0 + 0xe);
                    c.A2 = 0x1;
                    c.RA = 0x80080948;
                    func_800472F8(c, m);
                }
                c.V1 = a.ReadU32(c.S0 + 0x0);
                c.V0 = 0x10;
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x1;
                    c.A1 = c.A0;
                    c.RA = 0x80080964;
                    func_80080F7C(c, m);
                    c.A0 = 0x800E0000;
                    c.A0 = c.A0 - 0x1ac;
                    c.A1 = c.S0 + 0x18;
                    c.A2 = c.S0 + 0x4c;
                    c.RA = 0x80080978;
                    func_8008C700(c, m);
                }
            }
            c.RA = 0x80080980;
            func_80080ADC(c, m);
            c.A0 = 0x800E0000;
            c.A0 = c.A0 - 0xfd0;
            c.V1 = 0x800E0000;
            c.A1 = a.ReadU32(c.S0 + 0x0);
            c.V1 = c.V1 - 0xcfc;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A1 = a.ReadU32(c.V0 + 0x04);
            c.A2 = 0x10;
            c.RA = 0x800809B0;
            func_800234C4(c, m);
            c.A0 = 0x0;
            c.RA = 0x800809B8;
            func_80075E30(c, m);
            c.V0 = a.ReadU32(c.S0 + 0x0);
            a.WriteU32(c.S0 + 0x4, c.V0);
            // Restores the registers saved by func_800804D0's prologue and releases its 0x28
            // bytes. Without that frame on the stack, the values loaded here would be whatever
            // words happen to be there.
            c.RA = a.ReadU32(c.SP + 0x24);
            c.S2 = a.ReadU32(c.SP + 0x20);
            c.S1 = a.ReadU32(c.SP + 0x1C);
            c.S0 = a.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
        }
        
        /// <summary>
        /// Takes a value k in A0 (the halfword at entry+0x12 when called from func_800804D0) and an
        /// object in A1. It stores up to two results of func_800A48D0 at 0x1c8 and 0x1cc, and for k
        /// = 5 a result of func_800A403C at 0x1c4. Word 0x1d0 is cleared on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ///800809DCh
        public static void func_800809DC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Saves S1, S0 and RA first so that k and the object can stay in S1 and S0 across the
            // calls.
            c.SP = c.SP - 0x20;
            a.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A1;
            // The unsigned test (k - 7) < 2 holds only for k = 7 or 8. For example, k = 3 wraps to
            // 0xFFFFFFFC and fails, and k = 9 gives 2 and fails.
            c.V0 = c.S1 - 0x7;
            c.V0 = (uint)((c.V0 < 0x2) ? 1 : 0);
            a.WriteU32(c.SP + 0x18, c.RA);
            if (c.V0 == 0x0)
            {
                // For any other k, slot 0x1c8 is zeroed. Slots 0x1cc and 0x1c4 are not written
                // when their conditions below fail, so they keep their earlier values.
                a.WriteU32(c.S0 + 0x1d0, 0x0);
                a.WriteU32(c.S0 + 0x1c8, 0x0);
                c.V1 = 0x800E0000;
            }
            else
            {
                // For k = 7 or 8, func_800A48D0 runs with A0 = 0x800DDF8C, A1 = 0x800F39A4, A2 =
                // 0x80 and A3 = 0, and its result is stored at 0x1c8. k is written at offset 0x38
                // of the structure that the result's word 0x2c points to. The result then goes to
                // func_8009F530 with the word at GP+0x5e0 and 0.
                a.WriteU32(c.S0 + 0x1d0, 0x0);
                c.A0 = 0x800E0000;
                c.A0 = c.A0 - 0x2074;
                c.A1 = 0x800F0000;
                c.A1 = c.A1 + 0x39a4;
                c.A2 = 0x80;
                c.A3 = 0x0;
                c.RA = 0x80080A20;
                func_800A48D0(c, m);
                a.WriteU32(c.S0 + 0x1c8, c.V0);
                c.V0 = a.ReadU32(c.V0 + 0x2c);
                c.A1 = a.ReadU32(c.GP + 0x5e0);
                a.WriteU32(c.V0 + 0x38, c.S1);
                c.A0 = a.ReadU32(c.S0 + 0x1c8);
                c.A2 = 0x0;
                c.RA = 0x80080A3C;
                func_8009F530(c, m);
                c.V1 = 0x800E0000;
            }
            // The table at 0x800DF694 holds one word per k, at k*4 bytes in; for example, k = 5
            // reads 0x800DF6A8. A zero entry skips the second func_800A48D0 call. Otherwise the
            // entry is passed as A0, and the result goes to 0x1cc with the same follow-up as
            // above.
            c.V1 = c.V1 - 0x96c;
            c.V0 = c.S1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU32(c.V0 + 0x00);
            if (c.A0 == 0x0)
            {
                c.A1 = 0x800F0000;
            }
            else
            {
                c.A1 = 0x800F0000;
                c.A1 = c.A1 + 0x39a4;
                c.A2 = 0x80;
                c.A3 = 0x0;
                c.RA = 0x80080A78;
                func_800A48D0(c, m);
                a.WriteU32(c.S0 + 0x1cc, c.V0);
                c.V0 = a.ReadU32(c.V0 + 0x2c);
                c.A1 = a.ReadU32(c.GP + 0x5e0);
                a.WriteU32(c.V0 + 0x38, c.S1);
                c.A0 = a.ReadU32(c.S0 + 0x1cc);
                c.A2 = 0x0;
                c.RA = 0x80080A94;
                func_8009F530(c, m);
            }
            // Only k = 5 calls func_800A403C(0x4c, 0). The result is stored at 0x1c4, gets a zero
            // halfword written at its start, and is passed as A1 to func_800534A4 with A0 =
            // 0x800DF6B8 and A2 = 0x800F39A4.
            c.V0 = 0x5;
            if (c.S1 != c.V0)
            {
                c.A0 = 0x4c;
            }
            else
            {
                c.A0 = 0x4c;
                c.A1 = 0x0;
                c.RA = 0x80080AA8;
                func_800A403C(c, m);
                c.A0 = 0x800E0000;
                c.A0 = c.A0 - 0x948;
                c.A2 = 0x800F0000;
                a.WriteU32(c.S0 + 0x1c4, c.V0);
                a.WriteU16(c.V0, (ushort)0x0);
                c.A1 = a.ReadU32(c.S0 + 0x1c4);
                c.A2 = c.A2 + 0x39a4;
                c.RA = 0x80080AC8;
                func_800534A4(c, m);
            }
            // Restores RA, S1 and S0 and releases the 0x20-byte frame built on entry.
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x20;
        }
    }
}
