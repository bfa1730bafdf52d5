/*
 * Finishes a layout pass over a list of 24-byte records that starts at the address in SP+84,
 * working only through the shared CpuContext registers, the stack frame at SP and memory. Once the
 * record pointer in V1 has stepped below that base and S4 is zero, it counts the records and
 * measures them against 12-byte group entries held between SP+88 and SP+92 and a struct at SP+96.
 * From these it settles the halfwords at SP+136, SP+192 and SP+200. It then obtains one block,
 * keeps its address at GP+1552, and splits it into back-to-back arrays. It fills the block with
 * sizes, offsets, objects from func_800A6758 and copies of the records, entries and struct. At the
 * end it restores the saved registers and releases a 272-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80060200(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if any IMemory other than PSMemory is passed.
            PSMemory mem = (PSMemory)m;
            // V1 walks the records downward 24 bytes at a time. While the stepped pointer is still
            // at or above the base in SP+84 (unsigned compare), control passes to func_800601F0
            // and this method does nothing more.
            c.T2 = mem.ReadU32(c.SP + 84);
            c.V1 = c.V1 - 24;
            c.V0 = c.V1 < c.T2 ? 1u : 0u;
            if (c.V0 == 0)
                { func_800601F0(c, m); return; }
            // SP+120 is cleared before the S4 test, so the word is zero on either of the two paths
            // that follow.
            mem.WriteU32(c.SP + 120, 0);
            // A nonzero S4 hands the rest of the work to func_8005F7B4.
            if (c.S4 != 0)
                { func_8005F7B4(c, m); return; }
            // SP+184 receives the number of records from the base at SP+84 up to and including the
            // one at A0, the address held in SP+76.
            c.A0 = mem.ReadU32(c.SP + 76);
            c.T3 = mem.ReadU32(c.SP + 84);
            c.V1 = c.A0 - c.T3;
            // The shift-and-add chain multiplies the byte distance by 0x55555555 (x5, x17, x257,
            // x65537). The negation turns that into a multiply by 0xAAAAAAAB, the inverse of 3
            // modulo 2^32. For a distance that is a multiple of 24, this divides exactly by 3, and
            // the arithmetic shift right by 3 then divides by 8. Example: a distance of 48 gives
            // 16, then 2, then 3 records after the +1.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.SP + 184, (ushort)c.V0);
            c.V0 = uint.MaxValue;
            // The last counted record gets 0xFFFF in its first halfword and a cleared halfword at
            // +2. Because bit 0 of +2 is then zero, the flagged-record loop further down skips
            // this record.
            mem.WriteU16(c.A0, (ushort)c.V0);
            mem.WriteU16(c.A0 + 2, (ushort)0);
            // The values at SP+152 and SP+208 are compared as signed 16-bit numbers through their
            // <<16 forms. When SP+152 is smaller, it is raised to SP+208, and SP+136 becomes 13
            // times that value (x3, x4, +x), so 10 gives 130.
            c.T2 = mem.ReadU16(c.SP + 152);
            c.T3 = mem.ReadU16(c.SP + 208);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.A0 = (uint)((int)c.V1 >> 16);
            }
            else
            {
                c.A0 = (uint)((int)c.V1 >> 16);
                c.T2 = c.T3;
                mem.WriteU16(c.SP + 152, (ushort)c.T2);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                mem.WriteU16(c.SP + 136, (ushort)c.V0);
            }
            // The first pass runs only when the group count at offset 4 of the SP+96 struct is
            // positive. It leaves the largest group size in A1 and raises the struct's offset-8
            // word to the largest byte found at offset 2 of any record's object.
            c.T3 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.T3 + 4);
            if ((int)c.V0 <= 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                // Group entries are 12 bytes long and lie from SP+88 up to SP+92; they are walked
                // from the top entry down. Each step also lowers SP+92 by 12, and the walk stops
                // only when the entry just handled sits exactly at SP+88. So on exit, in both
                // branches, SP+92 holds the address 12 bytes below SP+88.
                c.V0 = mem.ReadU32(c.SP + 92);
                c.T3 = mem.ReadU32(c.SP + 88);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12;
                if (c.V0 == c.T3)
                {
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                else
                {
                    mem.WriteU32(c.SP + 92, c.T2);
                    c.A0 = c.T2;
                    while (true)
                    {
                        // Interrupts.Poll runs at the top of every loop iteration, here and in
                        // each loop below.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = c.A1 << 16;
                        // In a group entry, halfword +8 is the record count and +10 is the index
                        // of the first record. A1 keeps the largest count seen, compared as signed
                        // 16-bit.
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                        c.V1 = mem.ReadU16(c.A0 + 8);
                        if (c.V0 != 0)
                        {
                            c.A1 = c.V1;
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                        c.T2 = mem.ReadU32(c.SP + 84);
                        // S3 starts at count-1, and V1 at the group's last record, base +
                        // (first+count-1)*24, where first*3<<3 is first*24. The inner loop visits
                        // the group's records backward, reading the byte at offset 2 of the object
                        // each record points to at +16. A group whose count is 0 skips the inner
                        // loop.
                        c.S3 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        if ((int)c.S3 < 0)
                        {
                            mem.WriteU32(c.SP + 76, c.V1);
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 76, c.V1);
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.T3 = mem.ReadU32(c.SP + 96);
                                c.S1 = mem.ReadU8(c.V0 + 2);
                                c.V0 = mem.ReadU32(c.T3 + 8);
                                c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    mem.WriteU32(c.T3 + 8, c.S1);
                                }
                                c.S3 = c.S3 - 1;
                                if ((int)c.S3 < 0)
                                    break;
                                c.V1 = c.V1 - 24;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12;
                        c.T2 = mem.ReadU32(c.SP + 92);
                        c.T3 = mem.ReadU32(c.SP + 88);
                        c.T2 = c.T2 - 12;
                        if (c.V0 == c.T3)
                            break;
                        mem.WriteU32(c.SP + 92, c.T2);
                    }
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                // S1 becomes the largest byte w (struct offset 8) times the largest group count.
                // When S1 exceeds the signed value at SP+136, SP+136 takes S1; if it also exceeds
                // SP+192, SP+192 is rounded up as well.
                c.T2 = mem.ReadU32(c.SP + 96);
                c.V0 = c.A1 << 16;
                c.A0 = mem.ReadU32(c.T2 + 8);
                c.V0 = (uint)((int)c.V0 >> 16);
                { long _t = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                c.T2 = mem.ReadU16(c.SP + 136);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S1 = c.LO;
                c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.S1 << 16;
                }
                else
                {
                    c.V1 = c.S1 << 16;
                    c.T3 = mem.ReadU16(c.SP + 192);
                    c.V0 = c.T3 << 16;
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        mem.WriteU16(c.SP + 136, (ushort)c.S1);
                    }
                    else
                    {
                        mem.WriteU16(c.SP + 136, (ushort)c.S1);
                        c.T2 = mem.ReadU32(c.SP + 96);
                        // SP+192 is rounded up to a multiple of w whose quotient is odd.
                        // ceil(SP+192 / w) is computed as (w + SP+192 - 1) / w using the low
                        // halfword of w, ORed with 1 and multiplied back by w. Example: w 8 and 20
                        // give 27/8 = 3, kept as 3, so 24; with 30 they give 37/8 = 4, then 5, so
                        // 40.
                        c.V0 = mem.ReadU16(c.T2 + 8);
                        c.V1 = c.T3 - 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // With w zero the divide is skipped and LO still holds the earlier product
                        // w*count, which is 0. S1 is then 1, and SP+192 becomes 0.
                        if (c.A0 != 0)
                        {
                            if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                                { c.LO = 0x80000000; c.HI = 0; }
                            else
                                { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1;
                        { long _t = (long)(int)c.S1 * (long)(int)c.A0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                        c.T2 = c.LO;
                        mem.WriteU16(c.SP + 192, (ushort)c.T2);
                    }
                }
                // Whenever the first pass ran, SP+200 starts at 15 more than the halfword at
                // S5+72.
                c.V0 = mem.ReadU16(c.S5 + 72);
                c.V0 = c.V0 + 15;
                mem.WriteU16(c.SP + 200, (ushort)c.V0);
            }
            // SP+192 is lowered to SP+136 when larger.
            c.T2 = mem.ReadU16(c.SP + 136);
            c.A2 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.T2 << 16;
            // A0 gets SP+144 times the S5+72 halfword. The low 16 bits of the product,
            // sign-extended, become A1 and are used to cap SP+200 below.
            c.T2 = mem.ReadU16(c.SP + 144);
            { long _t = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V1 = c.T3 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            c.A0 = c.LO;
            if (c.V0 != 0)
            {
                c.T3 = mem.ReadU16(c.SP + 136);
                mem.WriteU16(c.SP + 192, (ushort)c.T3);
            }
            // SP+200 drops to the product when the product, as a signed 16-bit value, is smaller.
            c.T2 = mem.ReadU16(c.SP + 200);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = c.A2 << 16;
            }
            else
            {
                c.V1 = c.A2 << 16;
                mem.WriteU16(c.SP + 200, (ushort)c.A0);
            }
            // S6 = ceil(SP+200 / d), with d the S5+72 halfword, computed as (SP+200 - 1 + d) / d.
            // For example, 40 and 16 give 55/16 = 3. With d zero the divide is skipped, and S6
            // takes whatever LO already held.
            c.T3 = mem.ReadU16(c.SP + 200);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue)
                    { c.LO = 0x80000000; c.HI = 0; }
                else
                    { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
            }
            c.V0 = c.LO;
            // The halfword at S5+90 is recomputed only when bit 0 of S5+68 is set. In both
            // branches the dividend is the capped product in A1 shifted left by 12.
            c.V1 = mem.ReadU16(c.S5 + 68);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0)
            {
                c.S6 = c.V0;
            }
            else
            {
                c.S6 = c.V0;
                c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
                if (c.A0 == 0)
                {
                    // With S5+90 zero, the divisor comes from the signed halfword x at SP+128:
                    // ((75*x) >> 10) * 60, built as 5x, times 15, shift, times 15, times 4.
                    // Example: x 1024 gives 75, then 4500, and an A1 of 10 gives 40960/4500 = 9.
                    c.V1 = c.A1 << 12;
                    c.T2 = mem.ReadU16(c.SP + 128);
                    c.A1 = c.A1 << 12;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.A0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 - c.A0;
                    c.V1 = (uint)((int)c.V1 >> 10);
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    // A zero divisor skips the divide, here and in the other branch, so the stored
                    // value is whatever LO last held.
                    if (c.V0 != 0)
                    {
                        if (c.A1 == 0x80000000 && c.V0 == uint.MaxValue)
                            { c.LO = 0x80000000; c.HI = 0; }
                        else
                            { c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0); }
                    }
                    c.A1 = c.LO;
                    mem.WriteU16(c.S5 + 90, (ushort)c.A1);
                }
                else
                {
                    // With S5+90 nonzero, the divisor is (15 * S5+90) >> 6. For example, 64 gives
                    // 960 >> 6 = 15, and an A1 of 10 gives 40960/15 = 2730.
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0x80000000 && c.V0 == uint.MaxValue)
                            { c.LO = 0x80000000; c.HI = 0; }
                        else
                            { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                    }
                    c.V1 = c.LO;
                    mem.WriteU16(c.S5 + 90, (ushort)c.V1);
                }
            }
            // The block size is summed from its parts. S4 = records*24 (from SP+184). S3 = 56 per
            // unit of SP+176, since x<<4 minus x<<1 is 14x, then <<2. Added to these are a
            // 196-byte head, (S6+3) four-byte pointers, (SP+168 + 1) four-byte words, and a tail.
            c.T2 = mem.ReadU16(c.SP + 184);
            c.T3 = mem.ReadU16(c.SP + 176);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = mem.ReadU16(c.SP + 168);
            c.T3 = mem.ReadU32(c.SP + 96);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = mem.ReadU32(c.T3 + 4);
            // The tail is 64 bytes when the group count n is not positive. Otherwise it is 64 + 16
            // + 12n, which leaves room for the 16-byte struct and the 12-byte group entries copied
            // in later. Example: n 2 gives a tail of 80 + 24 = 104.
            if ((int)c.A0 <= 0)
            {
                c.S1 = c.V1 + 64;
            }
            else
            {
                c.S1 = c.V1 + 64;
                c.V1 = c.V1 + 80;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            // func_800A403C is called with the size in A0 and 0 in A1. The V0 it returns is kept
            // at GP+1552, and every later use re-reads the block address from there.
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 2147878320u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            mem.WriteU32(c.GP + 1552, c.A0);
            c.A2 = 196;
            c.RA = 2147878340u;
            // func_800234C4 receives the block, S5 and 196, which matches the 196-byte head placed
            // before the first array.
            func_800234C4(c, m);
            c.A1 = 0;
            c.A2 = 2;
            // The arrays follow the head back to back: records at the pointer in +32 (S4 bytes),
            // the region at +44 (S3 bytes), pointers at +36 ((S6+3)*4, as S2<<2 + 12), words at
            // +40 ((SP+168+1)*4) and the tail at +24. Their sizes add up to the size passed to
            // func_800A403C.
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = mem.ReadU32(c.GP + 1552);
            c.V0 = c.V0 + 12;
            c.V1 = c.T0 + 196;
            mem.WriteU32(c.T0 + 32, c.V1);
            c.V1 = c.V1 + c.S4;
            mem.WriteU32(c.T0 + 44, c.V1);
            c.V1 = c.V1 + c.S3;
            mem.WriteU32(c.T0 + 36, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4;
            mem.WriteU32(c.T0 + 40, c.V1);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.T0 + 24, c.V1);
            // Offsets 84 and 86 take the final SP+192 and SP+200. func_8009EFC4 is then called
            // with block+80 in A0, 0 in A1 and A3, and 2 in A2, still left from the shift count;
            // its V0 goes to block+28.
            c.T2 = mem.ReadU16(c.SP + 192);
            c.A3 = c.A1;
            mem.WriteU16(c.T0 + 84, (ushort)c.T2);
            c.T3 = mem.ReadU16(c.SP + 200);
            c.A0 = c.T0 + 80;
            mem.WriteU16(c.T0 + 86, (ushort)c.T3);
            c.RA = 2147878436u;
            func_8009EFC4(c, m);
            c.A1 = mem.ReadU32(c.GP + 1552);
            // Offset 86 grows by 4 plus the S5+104 and S5+106 halfwords. It grows by 40 more when
            // the word at block+8 equals the fixed address built in V0. Both branches overwrite
            // the earlier +4 store with the sum.
            c.A0 = mem.ReadU16(c.A1 + 86);
            mem.WriteU32(c.A1 + 28, c.V0);
            c.A0 = c.A0 + 4;
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = mem.ReadU16(c.S5 + 104);
            c.V1 = mem.ReadU16(c.S5 + 106);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2148401152u;
            c.V1 = mem.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 23524;
            if (c.V1 != c.V0)
            {
                mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            }
            else
            {
                mem.WriteU16(c.A1 + 86, (ushort)c.A0);
                c.V0 = c.A0 + 40;
                mem.WriteU16(c.A1 + 86, (ushort)c.V0);
            }
            // Offset 80 is 256 minus half of SP+192, shifted arithmetically on the sign-extended
            // value; for example, 200 gives 156.
            c.V0 = 256;
            c.T2 = mem.ReadU16(c.SP + 192);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 80, (ushort)c.V0);
            // Offset 82 depends on SP+216. When SP+216 is nonzero, offset 82 is 120 minus half of
            // offset 86 (60 gives 90). Otherwise it is 208 minus offset 86 unhalved and
            // zero-extended (60 gives 148).
            c.T3 = mem.ReadU32(c.SP + 216);
            if (c.T3 != 0)
            {
                c.V0 = 120;
                c.V1 = mem.ReadU16(c.A0 + 86);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17);
            }
            else
            {
                c.V0 = 120;
                c.V1 = mem.ReadU16(c.A0 + 86);
                c.V0 = 208;
            }
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 82, (ushort)c.V0);
            // The second pass also runs only for a positive group count n. It stores SP+192 / w at
            // struct offset 12 and places every record of every group along SP+192.
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.T2 + 4);
            if ((int)c.V0 > 0)
            {
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = mem.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0)
                {
                    if (c.A0 == 0x80000000 && c.V0 == uint.MaxValue)
                        { c.LO = 0x80000000; c.HI = 0; }
                    else
                        { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); }
                }
                c.V0 = c.LO;
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.S3 = 0;
                if ((int)c.V1 <= 0)
                {
                    mem.WriteU32(c.T2 + 12, c.V0);
                }
                else
                {
                    mem.WriteU32(c.T2 + 12, c.V0);
                    // A3 starts at the count field (+8) of the entry at SP+88, because SP+92 was
                    // left 12 bytes below it, and advances 12 bytes per group. S3 is the group
                    // index, and it is written into byte 11 of each of that group's records.
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 12;
                    c.T3 = mem.ReadU32(c.SP + 96);
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // The group's span is count*w. SP+136 becomes half of what SP+192 leaves
                        // beyond that span (logical shift), or 0 when the span is wider, so the
                        // row is centred.
                        c.V1 = (uint)(short)mem.ReadU16(c.A3);
                        c.V0 = mem.ReadU32(c.T3 + 8);
                        { long _t = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = 0;
                        }
                        else
                        {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                        }
                        mem.WriteU16(c.SP + 136, (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3);
                        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                        c.T3 = mem.ReadU32(c.SP + 84);
                        c.A1 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)c.A1 < 0)
                        {
                            mem.WriteU32(c.SP + 76, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 76, c.V0);
                            // Records are walked from last to first. Each gets slot*w + (w - b)/2
                            // + SP+136 at both +4 and +8, where b is the byte at offset 2 of its
                            // object; the +8 store for slot 0 happens after the loop exits.
                            // Example: w 16, SP+192 100 and 4 records give SP+136 = 18, so slot 2
                            // with b 10 gets 32 + 3 + 18 = 53.
                            c.T2 = mem.ReadU16(c.SP + 136);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.T3 = mem.ReadU32(c.SP + 96);
                                c.A0 = mem.ReadU32(c.T3 + 8);
                                { long _t = (long)(int)c.A1 * (long)(int)c.A0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                                c.V1 = mem.ReadU32(c.SP + 76);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.A2 = c.A2 - 24;
                                c.V0 = mem.ReadU8(c.V0 + 2);
                                c.A1 = c.A1 - 1;
                                mem.WriteU8(c.V1 + 11, (byte)c.S3);
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)c.A0 >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                mem.WriteU16(c.V1 + 4, (ushort)c.S1);
                                if ((int)c.A1 < 0)
                                    break;
                                mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                            }
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        c.T3 = mem.ReadU32(c.SP + 96);
                        c.V0 = mem.ReadU32(c.T3 + 4);
                        c.S3 = c.S3 + 1;
                        c.V0 = (int)c.S3 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 == 0)
                            break;
                        c.A3 = c.A3 + 12;
                    }
                    c.A3 = c.A3 + 12;
                }
                // The tail's offsets 48 and 52 point 64 and 80 bytes into it. func_800234C4 is
                // called with the +48 pointer, the SP+96 struct and 16, then with the +52 pointer,
                // the entries at SP+88 and n*12.
                c.A3 = mem.ReadU32(c.GP + 1552);
                c.A2 = 16;
                c.V1 = mem.ReadU32(c.A3 + 24);
                c.A1 = mem.ReadU32(c.SP + 96);
                c.V0 = c.V1 + 64;
                mem.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                mem.WriteU32(c.A3 + 52, c.V1);
                c.RA = 2147878948u;
                func_800234C4(c, m);
                c.A1 = mem.ReadU32(c.SP + 88);
                c.T2 = mem.ReadU32(c.SP + 96);
                c.V0 = mem.ReadU32(c.GP + 1552);
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 2147878984u;
                func_800234C4(c, m);
            }
            // Offsets 134 and 136 take S6 and the SP+168 halfword.
            c.V1 = mem.ReadU32(c.GP + 1552);
            mem.WriteU16(c.V1 + 134, (ushort)c.S6);
            c.T3 = mem.ReadU16(c.SP + 168);
            c.V0 = 2148401152u;
            mem.WriteU16(c.V1 + 136, (ushort)c.T3);
            // When the pointer at SP+220 differs from the fixed address, each of its first three
            // bytes b gives min(255, 2*(255-b)) at offsets 128, 129 and 130. ~b masked to 8 bits
            // is 255-b, and the doubled value is kept only while it is below 256. Example: b 200
            // gives 110, and b 50 gives 255.
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = c.V0 + 21032;
            if (c.T2 == c.V0)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.V0 = mem.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (int)c.V0 < 256 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8(c.A0 + 128, (byte)c.V0);
                c.T3 = mem.ReadU32(c.SP + 220);
                c.V0 = mem.ReadU8(c.T3 + 1);
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (int)c.V0 < 256 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8(c.A0 + 129, (byte)c.V0);
                c.T2 = mem.ReadU32(c.SP + 220);
                c.V0 = mem.ReadU8(c.T2 + 2);
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (int)c.V0 < 256 ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8(c.A0 + 130, (byte)c.V0);
            }
            // Offset 124 becomes 128, 180 becomes 6, and 96 takes the word at GP+2008. Offset 100
            // takes a word read from a fixed address, masked with 786432 (0xC0000).
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.GP + 2008);
            c.V0 = 128;
            mem.WriteU16(c.A0 + 124, (ushort)c.V0);
            c.V0 = 6;
            mem.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 2148466688u;
            mem.WriteU32(c.A0 + 96, c.V1);
            c.V1 = 786432;
            c.V0 = mem.ReadU32(c.V0 + 6444);
            c.S0 = mem.ReadU32(c.A0 + 36);
            c.V0 = c.V0 & c.V1;
            // One object is made per step, for S6 down to 0: S6+1 in all, or none when S6 is
            // negative. Each comes from func_800A6758 and goes into the next slot of the pointer
            // array at block+36 (S0). Its halfword +22 is cleared, and it is passed to
            // func_800A78C0 twice, with (0, 1) and then (1, 1).
            if ((int)c.S3 < 0)
            {
                mem.WriteU32(c.A0 + 100, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 100, c.V0);
                c.A0 = 0;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 2148335616u;
                    c.V1 = mem.ReadU32(c.GP + 1552);
                    c.T3 = mem.ReadU16(c.SP + 152);
                    c.A1 = c.A1 - 6928;
                    // SP+16 to SP+28 are the outgoing stack argument slots: 0, 0, the block's
                    // offset-84 value and the S5+72 halfword. A2 comes from block+28 and A3 from
                    // SP+152.
                    mem.WriteU32(c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
                    c.S3 = c.S3 - 1;
                    mem.WriteU32(c.SP + 24, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
                    c.A3 = c.T3 << 16;
                    mem.WriteU32(c.SP + 28, c.V0);
                    c.A2 = mem.ReadU32(c.V1 + 28);
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.RA = 2147879288u;
                    func_800A6758(c, m);
                    c.A1 = 0;
                    mem.WriteU32(c.S0, c.V0);
                    mem.WriteU16(c.V0 + 22, (ushort)0);
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = 1;
                    c.RA = 2147879312u;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A2 = c.A1;
                    c.A0 = mem.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = 2147879332u;
                    func_800A78C0(c, m);
                    if ((int)c.S3 < 0)
                        break;
                    c.A0 = 0;
                }
                c.A0 = 0;
            }
            // Two optional slots follow, for the halfwords at SP+34 and SP+32 in that order.
            // block+120 starts at S6+1 and counts each slot filled, so at most S6+3 pointers are
            // written, the number the array was sized for.
            c.S3 = 1;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = mem.ReadU32(c.GP + 1552);
            c.V0 = c.S6 + c.S3;
            mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // A zero halfword leaves its slot unused. Otherwise bit 15 picks one of two fixed
                // addresses for A1, and the low 15 bits go in A3. The fourth stack argument is
                // S5+72 times the halfword at S5+106 (first slot) or S5+104 (second), truncated to
                // 16 bits.
                c.V0 = (uint)(short)mem.ReadU16(c.S1);
                if (c.V0 == 0)
                {
                    c.V0 = c.V0 & 32768;
                }
                else
                {
                    c.V0 = c.V0 & 32768;
                    if (c.V0 == 0)
                    {
                        c.V0 = 2148335616u;
                        c.A1 = c.V0 - 6928;
                    }
                    else
                    {
                        c.V0 = 2148335616u;
                        c.A1 = c.V0 - 6916;
                    }
                    c.A3 = mem.ReadU16(c.S1);
                    c.V0 = mem.ReadU32(c.GP + 1552);
                    mem.WriteU32(c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                    mem.WriteU32(c.SP + 24, c.V0);
                    c.V1 = mem.ReadU16(c.S5 + 72);
                    c.V0 = mem.ReadU16(c.S2 + 104);
                    { long _t = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                    c.A0 = 0;
                    c.A2 = mem.ReadU32(c.GP + 1504);
                    c.A3 = c.A3 & 32767;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mem.WriteU32(c.SP + 28, c.V0);
                    c.RA = 2147879480u;
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.A2 = 1;
                    mem.WriteU32(c.S0, c.A0);
                    c.RA = 2147879500u;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 2147879516u;
                    func_800A78C0(c, m);
                    c.V1 = mem.ReadU32(c.GP + 1552);
                    c.V0 = mem.ReadU16(c.V1 + 120);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.V1 + 120, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if ((int)c.S3 < 0)
                    break;
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // The record loop visits SP+184 records upward from the base, 24 bytes apart. S4 walks
            // the block+44 region in 28-byte entries, and SP+228 holds half of SP+192 for the
            // whole loop.
            c.T3 = mem.ReadU16(c.SP + 184);
            c.V1 = mem.ReadU32(c.GP + 1552);
            c.T2 = mem.ReadU32(c.SP + 84);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 76, c.T2);
            c.S4 = mem.ReadU32(c.V1 + 44);
            if ((int)c.S3 <= 0)
            {
                c.S6 = 0;
            }
            else
            {
                c.S6 = 0;
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                mem.WriteU32(c.SP + 228, c.V0);
                c.FP = 1;
                c.S7 = 3774873600u;
                c.S7 = c.S7 | 512;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S1 = mem.ReadU32(c.SP + 76);
                    c.V0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    // Only records with bit 0 of +2 set are handled. Each one takes two 28-byte
                    // entries (56 bytes), and its +12 word points at the first of them.
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        // +6 becomes the S5+74 halfword minus half of the byte at offset 3 of the
                        // record's object.
                        c.V1 = mem.ReadU16(c.S5 + 74);
                        c.A0 = mem.ReadU16(c.S1 + 2);
                        c.V0 = mem.ReadU8(c.V0 + 3);
                        mem.WriteU32(c.S1 + 12, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // The +4 value depends on the flags. With bit 1 set, it is half of SP+192
                        // minus half of b. With bit 2 set and bit 1 clear, it is SP+192 minus b.
                        // With neither, b mod 10, halved, is added to the existing +4. S6 is added
                        // in every case.
                        c.V0 = c.A0 & 2;
                        if (c.V0 == 0)
                        {
                            mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = c.A0 & 4;
                            if (c.V0 == 0)
                            {
                                c.V0 = mem.ReadU32(c.S1 + 16);
                                c.V1 = mem.ReadU8(c.V0 + 2);
                                // Multiplying by 0xCCCCCCCD (0xCCCC0000 | 0xCCCD) and shifting the
                                // high word right by 3 divides b by 10. Subtracting ten times that
                                // quotient gives b mod 10. Example: b 37 gives 3, then 7, and 3
                                // after halving.
                                c.V0 = 3435921408u;
                                c.V0 = c.V0 | 52429;
                                { ulong _t = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)_t; c.HI = (uint)(_t >> 32); }
                                c.T2 = c.HI;
                                c.A0 = c.T2 >> 3;
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 1;
                                c.V1 = c.V1 - c.V0;
                                c.V1 = c.V1 & 255;
                                c.V0 = mem.ReadU16(c.S1 + 4);
                                c.V1 = c.V1 >> 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.S6 + c.V1;
                                mem.WriteU16(c.S1 + 4, (ushort)c.V1);
                            }
                            else
                            {
                                c.V0 = mem.ReadU32(c.S1 + 16);
                                c.T3 = mem.ReadU16(c.SP + 192);
                                c.V0 = mem.ReadU8(c.V0 + 2);
                                c.V0 = c.T3 - c.V0;
                                c.V0 = c.S6 + c.V0;
                                mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                            }
                        }
                        else
                        {
                            mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.T2 = mem.ReadU32(c.SP + 228);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                        c.S2 = 0;
                        c.S0 = c.S4 + 16;
                        // Each entry gets byte +3 = 1 and word +4 = S7 (0xE1000200), then byte +11
                        // = 4 and byte +15 = 100. func_800A4CBC(entry, entry+8) follows.
                        // Afterwards +15 is read back and ORed with 2, and halfword +16 copies the
                        // record's +4.
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = 4;
                            mem.WriteU8(c.S0 - 5, (byte)c.V0);
                            c.V0 = 100;
                            mem.WriteU8(c.S0 - 13, (byte)c.FP);
                            mem.WriteU32(c.S0 - 12, c.S7);
                            mem.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.RA = 2147879880u;
                            func_800A4CBC(c, m);
                            c.V0 = mem.ReadU8(c.S0 - 1);
                            c.S4 = c.S4 + 28;
                            c.V0 = c.V0 | 2;
                            mem.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.V0 = c.S2 + 1;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = mem.ReadU16(c.S1 + 4);
                            c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                            mem.WriteU16(c.S0, (ushort)c.V1);
                            if (c.V0 == 0)
                                break;
                            c.S0 = c.S0 + 28;
                        }
                        c.S0 = c.S0 + 28;
                        // func_80062178 then receives the record and the object pointer from its
                        // +16.
                        c.A1 = mem.ReadU32(c.S1 + 16);
                        c.A0 = c.S1;
                        c.RA = 2147879944u;
                        func_80062178(c, m);
                    }
                    c.V0 = mem.ReadU32(c.SP + 76);
                    c.S3 = c.S3 - 1;
                    c.V0 = c.V0 + 24;
                    if ((int)c.S3 <= 0)
                        break;
                    mem.WriteU32(c.SP + 76, c.V0);
                }
                mem.WriteU32(c.SP + 76, c.V0);
            }
            // func_800234C4 gets the block's +32 pointer, the record base at SP+84 and records*24.
            // The call comes after the records' +4, +6, +8, +11 and +12 fields were set.
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A1 = mem.ReadU32(c.SP + 84);
            c.T3 = mem.ReadU16(c.SP + 184);
            c.A0 = mem.ReadU32(c.V0 + 32);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 2147880004u;
            func_800234C4(c, m);
            c.RA = 2147880012u;
            func_80062040(c, m);
            // func_80060DB8 gets block+80 and the stack area at SP+40. func_80025BD8 then receives
            // that same area, 4 and a fixed address minus 8. The word at block+128 is stored at
            // that fixed address first.
            c.S0 = c.SP + 40;
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 2147880032u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 2148401152u;
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A2 = c.V1 - 23488;
            c.V0 = mem.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8;
            mem.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 2147880068u;
            func_80025BD8(c, m);
            // The V0 of func_80025BD8 is kept at block+60, and block+88 becomes its halfword +26
            // minus block+82.
            c.A0 = mem.ReadU32(c.GP + 1552);
            mem.WriteU32(c.A0 + 60, c.V0);
            c.V0 = mem.ReadU16(c.V0 + 26);
            c.V1 = mem.ReadU16(c.A0 + 82);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 88, (ushort)c.V0);
            // A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 run
            // in its place.
            c.V0 = mem.ReadU32(c.S5 + 8);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.A0 + 56, 0);
            }
            else
            {
                c.RA = 2147880132u;
                func_80062798(c, m);
                c.RA = 2147880140u;
                func_80062A98(c, m);
            }
            c.A0 = c.S5;
            c.RA = 2147880148u;
            func_800A42B4(c, m);
            // RA, FP and S0 to S7 are reloaded from SP+232 to SP+268, and the 272-byte frame is
            // released before the method returns.
            c.RA = mem.ReadU32(c.SP + 268);
            c.FP = mem.ReadU32(c.SP + 264);
            c.S7 = mem.ReadU32(c.SP + 260);
            c.S6 = mem.ReadU32(c.SP + 256);
            c.S5 = mem.ReadU32(c.SP + 252);
            c.S4 = mem.ReadU32(c.SP + 248);
            c.S3 = mem.ReadU32(c.SP + 244);
            c.S2 = mem.ReadU32(c.SP + 240);
            c.S1 = mem.ReadU32(c.SP + 236);
            c.S0 = mem.ReadU32(c.SP + 232);
            c.SP = c.SP + 272;
        }
    }
}
