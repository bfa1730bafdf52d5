/*
 * Measures a run of 12-byte records and the 24-byte entries they index, then allocates one block,
 * keeps its address at GP+1552, and fills it with region pointers, sizes, positions and per-slot
 * handles before passing it to further routines. Inputs come from a stack frame built by the
 * caller: SP+84 points at the entry table, SP+88 and SP+92 bound the records, SP+96 points at a
 * descriptor, and halfwords at SP+136, SP+192 and SP+200 carry sizes that are raised, clamped and
 * rounded along the way. S5 points at a structure whose halfwords at 68, 72, 74, 90, 104 and 106
 * feed the layout. The order matters: the descriptor's maximum at +8 is found before the block is
 * sized, the block exists before any region is written, and entry positions are set before the
 * entry table is handed to func_800234C4. At the end the saved registers are reloaded and the
 * 272-byte frame is released.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Arguments arrive in CPU registers and in stack slots of c rather than as C# parameters.
        /// Results are left in memory, in registers, or in the block whose address is stored at
        /// GP+1552.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800602A0(CpuContext c, IMemory m)
        {
            // The cast needs m to really be a PSMemory; any other IMemory makes C# throw
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // These hold full 64-bit signed products, which are then split into LO and HI the way
            // a 32-bit multiply leaves them.
            long widthProduct;
            long roundedProduct;
            // Adds the incoming A0 to the incoming V0 and keeps only the low 16 bits at SP+136.
            // Later code reads this value back sign-extended, so anything above 32767 counts as
            // negative.
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136u, (ushort)c.V0);
            // SP+96 holds a descriptor pointer whose word at +4 is a record count. A count of zero
            // or less skips the whole measuring pass, leaving A1 at 0 and SP+136, SP+192 and
            // SP+200 unchanged.
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU32(c.T3 + 4);
            if ((int)c.V0 <= 0)
            {
                // A1 holds the running maximum entry count across records; on this path it stays
                // 0.
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                // The records sit 12 bytes apart. The scan starts one record below SP+92 and moves
                // down to the record at SP+88. Whether or not the loop runs, SP+92 ends up 12
                // bytes below SP+88, and the second pass further down relies on that.
                c.V0 = mem.ReadU32(c.SP + 92u);
                c.T3 = mem.ReadU32(c.SP + 88u);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12;
                if (c.V0 == c.T3)
                {
                    mem.WriteU32(c.SP + 92u, c.T2);
                }
                else
                {
                    mem.WriteU32(c.SP + 92u, c.T2);
                    c.A0 = c.T2;
                    // Each pass handles the record at A0, with SP+92 equal to A0 at the start of
                    // the pass. Example: with SP+92 = SP+88 + 36, the records at +24, +12 and +0
                    // are visited, and SP+92 then ends 12 below SP+88.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The count at +8 is compared as a signed 16-bit value against the running
                        // maximum, which starts at 0, so negative counts never replace it.
                        c.V0 = c.A1 << 16;
                        c.V1 = (0u | (uint)(short)mem.ReadU16(c.A0 + 8));
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                        c.V1 = mem.ReadU16(c.A0 + 8);
                        if (c.V0 != 0)
                        {
                            c.A1 = c.V1;
                        }
                        // The halfword at +8 is the entry count n and the one at +10 is the first
                        // entry index. The index times 24 (×3, then <<3) gives the byte offset
                        // into the table at SP+84. Example: index 5 gives 120.
                        c.V0 = (0u | (uint)(short)mem.ReadU16(c.A0 + 8));
                        c.V1 = (0u | (uint)(short)mem.ReadU16(c.A0 + 10));
                        c.T2 = mem.ReadU32(c.SP + 84u);
                        c.S3 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        // When n is 0 or less, none of this record's entries are looked at.
                        if ((int)c.S3 < 0)
                        {
                            mem.WriteU32(c.SP + 76u, c.V1);
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 76u, c.V1);
                            // V1 moves to the last entry, index n−1, and the inner loop then walks
                            // back 24 bytes per step down to index 0.
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Each entry's word at +16 is a pointer, and the byte at +2 of its
                                // target is compared as a signed value against descriptor +8. The
                                // field is only raised, never reset, so it ends as the maximum
                                // over every scanned entry and its starting value.
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.T3 = mem.ReadU32(c.SP + 96u);
                                c.S1 = 0u | (uint)(byte)mem.ReadU8(c.V0 + 2u);
                                c.V0 = mem.ReadU32(c.T3 + 8);
                                c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    mem.WriteU32(c.T3 + 8u, c.S1);
                                }
                                c.S3 = c.S3 - 1;
                                if ((int)c.S3 < 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 - 24;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12;
                        c.T2 = mem.ReadU32(c.SP + 92u);
                        c.T3 = mem.ReadU32(c.SP + 88u);
                        c.T2 = c.T2 - 12;
                        if (c.V0 == c.T3)
                        {
                            break;
                        }
                        mem.WriteU32(c.SP + 92u, c.T2);
                    }
                    mem.WriteU32(c.SP + 92u, c.T2);
                }
                // Multiplies the largest byte (descriptor +8) by the largest count, sign-extended
                // from 16 bits. Example: 8 × 12 gives 96 in LO.
                c.T2 = mem.ReadU32(c.SP + 96u);
                c.V0 = c.A1 << 16;
                c.A0 = mem.ReadU32(c.T2 + 8);
                c.V0 = (uint)((int)c.V0 >> 16);
                widthProduct = (long)(int)c.A0 * (int)c.V0;
                c.LO = (uint)widthProduct;
                c.HI = (uint)(widthProduct >> 32);
                // SP+136 is compared sign-extended against the product. Only a larger product
                // updates SP+136, and possibly SP+192 too.
                c.T2 = mem.ReadU16(c.SP + 136u);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S1 = c.LO;
                c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V1 = c.S1 << 16;
                }
                else
                {
                    c.V1 = c.S1 << 16;
                    c.T3 = mem.ReadU16(c.SP + 192u);
                    c.V0 = c.T3 << 16;
                    // This compares SP+192 with the low 16 bits of the product, both as signed
                    // values. It decides whether SP+192 must grow.
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        // In both branches SP+136 is raised to the product.
                        mem.WriteU16(c.SP + 136u, (ushort)c.S1);
                    }
                    else
                    {
                        mem.WriteU16(c.SP + 136u, (ushort)c.S1);
                        // Rounds SP+192 up to an odd multiple of descriptor +8. The ceiling is
                        // (max + SP+192 − 1) / max, bit 0 is forced on, and the result is
                        // multiplied back by max. Example: max 8 and SP+192 = 20 give 27/8 = 3, so
                        // 24. With SP+192 = 30, 37/8 = 4 becomes 5, so 40.
                        c.T2 = mem.ReadU32(c.SP + 96u);
                        c.V0 = mem.ReadU16(c.T2 + 8);
                        c.V1 = c.T3 - 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // With a zero divisor the division is skipped and LO keeps the product.
                        // Int.MinValue divided by −1 is handled separately because C# int division
                        // throws OverflowException there; it yields quotient 0x80000000 and
                        // remainder 0 instead.
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.A0 == unchecked((uint)-1))
                            { c.LO = 0x80000000u; c.HI = 0u; }
                            else
                            { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1u;
                        roundedProduct = (long)(int)c.S1 * (int)c.A0;
                        c.LO = (uint)roundedProduct;
                        c.HI = (uint)(roundedProduct >> 32);
                        c.T2 = c.LO;
                        mem.WriteU16(c.SP + 192u, (ushort)c.T2);
                    }
                }
                // SP+200 is set to the halfword at S5+72 plus 15, but only when records exist.
                c.V0 = mem.ReadU16(c.S5 + 72);
                c.V0 = c.V0 + 15;
                mem.WriteU16(c.SP + 200u, (ushort)c.V0);
            }
            c.T2 = mem.ReadU16(c.SP + 136u);
            // Multiplies SP+144 by S5+72, both read zero-extended, and keeps the product in A0.
            c.A2 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.T2 << 16;
            c.T2 = mem.ReadU16(c.SP + 144u);
            long heightProduct = (long)(int)c.T2 * (int)c.A2;
            c.LO = (uint)heightProduct;
            c.HI = (uint)(heightProduct >> 32);
            // SP+192 is lowered to SP+136 when SP+136 is smaller, compared as signed values. This
            // makes SP+192 the minimum of the two.
            c.T3 = mem.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            c.A0 = c.LO;
            if (c.V0 != 0)
            {
                c.T3 = mem.ReadU16(c.SP + 136u);
                mem.WriteU16(c.SP + 192u, (ushort)c.T3);
            }
            // SP+200 is lowered to the low 16 bits of the product when that is smaller. A1 keeps
            // the sign-extended product for the scale computed below.
            c.T2 = mem.ReadU16(c.SP + 200u);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V1 = c.A2 << 16;
            }
            else
            {
                c.V1 = c.A2 << 16;
                mem.WriteU16(c.SP + 200u, (ushort)c.A0);
            }
            // S6 becomes the ceiling of SP+200 divided by S5+72. Example: 100 and 16 give 115/16 =
            // 7. If S5+72 is zero, LO keeps whatever it held before.
            c.T3 = mem.ReadU16(c.SP + 200u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u)
            {
                if (c.V0 == 0x80000000u && c.V1 == unchecked((uint)-1))
                { c.LO = 0x80000000u; c.HI = 0u; }
                else
                { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
            }
            c.V0 = c.LO;
            // Bit 0 of S5+68 decides whether the halfword at S5+90 is recomputed; when it is
            // clear, S5+90 is left alone.
            c.V1 = (0u | (uint)(ushort)mem.ReadU16(c.S5 + 68));
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0)
            {
                c.S6 = c.V0;
            }
            else
            {
                c.S6 = c.V0;
                // When S5+90 is nonzero, it becomes (product << 12) / ((S5+90 × 15) >> 6).
                // Example: S5+90 = 64 gives divisor 960 >> 6 = 15, and product 32 gives 131072 /
                // 15 = 8738.
                c.A0 = (0u | (uint)(short)mem.ReadU16(c.S5 + 90));
                if (c.A0 != 0u)
                {
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0u)
                    {
                        if (c.V1 == 0x80000000u && c.V0 == unchecked((uint)-1))
                        { c.LO = 0x80000000u; c.HI = 0u; }
                        else
                        { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                    }
                    c.V1 = c.LO;
                    mem.WriteU16(c.S5 + 90u, (ushort)c.V1);
                }
                else
                {
                    // When S5+90 is zero, the divisor is built from the signed SP+128 value v as
                    // ((v × 75) >> 10) × 60. Example: v = 1024 gives 75, then 4500, and product 32
                    // gives 131072 / 4500 = 29. Any v below 14 gives divisor 0, and LO then keeps
                    // its earlier value.
                    c.V1 = c.A1 << 12;
                    c.T2 = mem.ReadU16(c.SP + 128u);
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
                    if (c.V0 != 0u)
                    {
                        if (c.A1 == 0x80000000u && c.V0 == unchecked((uint)-1))
                        { c.LO = 0x80000000u; c.HI = 0u; }
                        else
                        { c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0); }
                    }
                    c.A1 = c.LO;
                    mem.WriteU16(c.S5 + 90u, (ushort)c.A1);
                }
            }
            // S4 is SP+184 × 24, the bytes needed for that many 24-byte entries.
            c.T2 = mem.ReadU16(c.SP + 184u);
            c.T3 = mem.ReadU16(c.SP + 176u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            // S3 is SP+176 × 56, built as (v×16 − v×2) × 4.
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            // Running size: 196 + S4 + S3 + (S6 + 3) × 4 + (SP+168 + 1) × 4, with S6 and SP+168
            // taken as signed 16-bit values.
            c.V1 = c.S3 + 196u;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = mem.ReadU16(c.SP + 168u);
            c.T3 = mem.ReadU32(c.SP + 96u);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = mem.ReadU32(c.T3 + 4);
            // The tail adds 64 bytes when there are no records, or 80 plus 12 per record
            // otherwise. Example: SP+184 = 3, SP+176 = 1, S6 = 7, SP+168 = 2 and two records give
            // 196 + 72 + 56 + 40 + 12 + 80 + 24 = 480.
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
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 2147878320u;
            // func_800A403C gets the size and A1 = 0. Its V0 is stored at GP+1552, and all later
            // code re-reads the block base from GP+1552 rather than keeping it in a register.
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            mem.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196u;
            c.RA = 2147878340u;
            // func_800234C4 gets the new block, S5 and 196, which matches the 196 bytes reserved
            // at the start of the block.
            func_800234C4(c, m);
            // Regions are carved in order after those 196 bytes: +32 gets S4 bytes, +44 gets S3,
            // +36 gets (S6+3)×4, +40 gets (SP+168+1)×4, and +24 gets the tail. With the example
            // sizes above they start at offsets 196, 268, 324, 364 and 376.
            c.A1 = 0u;
            c.A2 = 2u;
            c.V0 = c.S2 << (int)c.A2;
            c.T0 = mem.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12;
            c.V1 = c.T0 + 196u;
            mem.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            mem.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            mem.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << (int)c.A2;
            c.V0 = c.V0 + 4;
            mem.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.T0 + 24u, c.V1);
            // Halfwords +84 and +86 take the clamped SP+192 and SP+200 values. func_8009EFC4 then
            // gets block+80, 0, 2 and 0, and its result is kept at +28.
            c.T2 = mem.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            mem.WriteU16(c.T0 + 84u, (ushort)c.T2);
            c.T3 = mem.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80;
            mem.WriteU16(c.T0 + 86u, (ushort)c.T3);
            c.RA = 2147878436u;
            func_8009EFC4(c, m);
            // +86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more when the
            // block's word at +8 equals the fixed address 0x800E0000 − 0x5BE4.
            c.A1 = mem.ReadU32(c.GP + 1552u);
            c.A0 = mem.ReadU16(c.A1 + 86);
            mem.WriteU32(c.A1 + 28u, c.V0);
            c.A0 = c.A0 + 4;
            mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
            c.V0 = (0u | (uint)(ushort)mem.ReadU16(c.S5 + 104));
            c.V1 = (0u | (uint)(ushort)mem.ReadU16(c.S5 + 106));
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000u;
            c.V1 = mem.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 0x5BE4;
            if (c.V1 != c.V0)
            {
                mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
            }
            else
            {
                mem.WriteU16(c.A1 + 86u, (ushort)c.A0);
                c.V0 = c.A0 + 40;
                mem.WriteU16(c.A1 + 86u, (ushort)c.V0);
            }
            // +80 becomes 256 minus half of the signed SP+192. Example: 40 gives 236.
            c.V0 = 256;
            c.T2 = mem.ReadU16(c.SP + 192u);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 80u, (ushort)c.V0);
            // If SP+216 is nonzero, +82 is 120 minus half of the signed +86; otherwise it is 208
            // minus the full +86. Example: +86 = 60 gives 90 or 148.
            c.T3 = mem.ReadU32(c.SP + 216u);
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
            mem.WriteU16(c.A0 + 82u, (ushort)c.V0);
            c.T2 = mem.ReadU32(c.SP + 96u);
            c.V0 = mem.ReadU32(c.T2 + 4);
            if ((int)c.V0 > 0)
            {
                // Descriptor +12 becomes the signed SP+192 divided by descriptor +8. Example: 40 /
                // 8 = 5. A zero divisor leaves LO unchanged.
                c.T3 = mem.ReadU16(c.SP + 192u);
                c.V0 = mem.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u)
                {
                    if (c.A0 == 0x80000000u && c.V0 == unchecked((uint)-1))
                    { c.LO = 0x80000000u; c.HI = 0u; }
                    else
                    { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); }
                }
                c.V0 = c.LO;
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.S3 = 0;
                if ((int)c.V1 <= 0)
                {
                    mem.WriteU32(c.T2 + 12u, c.V0);
                }
                else
                {
                    mem.WriteU32(c.T2 + 12u, c.V0);
                    // SP+92 was left 12 below SP+88, so adding 20 points A3 at the count halfword
                    // of the record at SP+88. This pass then walks upward 12 bytes at a time, with
                    // S3 as the record index.
                    c.T2 = mem.ReadU32(c.SP + 92u);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 12;
                    c.T3 = mem.ReadU32(c.SP + 96u);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The row span is n × descriptor +8, taken as signed 16 bits. The row
                        // offset is (SP+192 − span) >> 1 when the span fits, or 0 when it is
                        // wider, and it goes to SP+136. Example: 40, n = 3 and cell 8 give (40 −
                        // 24) >> 1 = 8.
                        c.V1 = (0u | (uint)(short)mem.ReadU16(c.A3));
                        c.V0 = mem.ReadU32(c.T3 + 8);
                        long rowProduct = (long)(int)c.V1 * (int)c.V0;
                        c.LO = (uint)rowProduct;
                        c.HI = (uint)(rowProduct >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = ((int)c.T1 < (int)c.V1) ? 1u : 0u;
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
                        mem.WriteU16(c.SP + 136u, (ushort)c.V0);
                        c.V0 = (0u | (uint)(short)mem.ReadU16(c.A3));
                        c.V1 = (0u | (uint)(short)mem.ReadU16(c.A3 + 2));
                        c.T3 = mem.ReadU32(c.SP + 84u);
                        c.A1 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)c.A1 < 0)
                        {
                            mem.WriteU32(c.SP + 76u, c.V0);
                        }
                        else
                        {
                            // T0 holds the row offset, and A2 starts at (n−1) × 24 so the entries
                            // are placed from last to first.
                            mem.WriteU32(c.SP + 76u, c.V0);
                            c.T2 = mem.ReadU16(c.SP + 136u);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.T3 = mem.ReadU32(c.SP + 96u);
                                c.A0 = mem.ReadU32(c.T3 + 8);
                                // Each entry's x is index × cell + ((cell − its byte at +2) >> 1)
                                // + row offset. It is written to both +4 and +8, and the record
                                // index goes to byte +11. Example: cell 8, byte 6, index 2 and
                                // offset 8 give 16 + 1 + 8 = 25.
                                long offsetProduct = (long)(int)c.A1 * (int)c.A0;
                                c.LO = (uint)offsetProduct;
                                c.HI = (uint)(offsetProduct >> 32);
                                c.V1 = mem.ReadU32(c.SP + 76u);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.A2 = c.A2 - 24;
                                c.V0 = 0u | (uint)(byte)mem.ReadU8(c.V0 + 2u);
                                c.A1 = c.A1 - 1;
                                mem.WriteU8(c.V1 + 11u, (byte)c.S3);
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)c.A0 >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                mem.WriteU16(c.V1 + 4u, (ushort)c.S1);
                                if ((int)c.A1 < 0)
                                {
                                    break;
                                }
                                // +8 is written here on every pass except the last; the last entry
                                // gets it after the break, so each entry receives it.
                                mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
                            }
                            mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
                        }
                        c.T3 = mem.ReadU32(c.SP + 96u);
                        c.V0 = mem.ReadU32(c.T3 + 4);
                        // The loop ends once S3 reaches the descriptor count re-read from +4.
                        c.S3 = c.S3 + 1;
                        c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A3 = c.A3 + 12;
                    }
                    c.A3 = c.A3 + 12;
                }
                // +48 and +52 point 64 and 80 bytes into the tail region at +24. The 16 bytes
                // between them and the 12 × count bytes after +80 match the tail size chosen
                // earlier.
                c.A3 = mem.ReadU32(c.GP + 1552u);
                c.A2 = 16;
                c.V1 = mem.ReadU32(c.A3 + 24);
                c.A1 = mem.ReadU32(c.SP + 96u);
                c.V0 = c.V1 + 64;
                mem.WriteU32(c.A3 + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                mem.WriteU32(c.A3 + 52u, c.V1);
                c.RA = 2147878948u;
                // func_800234C4 gets the +48 region, the descriptor and 16.
                func_800234C4(c, m);
                c.A1 = mem.ReadU32(c.SP + 88u);
                c.T2 = mem.ReadU32(c.SP + 96u);
                c.V0 = mem.ReadU32(c.GP + 1552u);
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 2147878984u;
                // func_800234C4 gets the +52 region, the first record at SP+88 and count × 12,
                // which covers every record.
                func_800234C4(c, m);
            }
            c.V1 = mem.ReadU32(c.GP + 1552u);
            // +134 keeps S6, because S6 is reused as a zero bias further down.
            mem.WriteU16(c.V1 + 134u, (ushort)c.S6);
            c.T3 = mem.ReadU16(c.SP + 168u);
            c.V0 = 0x800E0000u;
            mem.WriteU16(c.V1 + 136u, (ushort)c.T3);
            // Unless SP+220 equals the fixed address 0x800E0000 + 0x5228, each of its first three
            // bytes b becomes min(2 × (255 − b), 255) at +128, +129 and +130. Otherwise those
            // bytes are left as they were.
            c.T2 = mem.ReadU32(c.SP + 220u);
            c.V0 = c.V0 + 0x5228;
            if (c.T2 == c.V0)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.V0 = 0u | (uint)(byte)mem.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 0xFFu;
                c.V0 = c.V0 << 1;
                // The comparison passes when (255 − b) × 2 is below 256, that is when b is 128 or
                // more. Example: b = 200 gives 110, b = 100 gives 310 and clamps to 255, and b =
                // 255 gives 0.
                c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8(c.A0 + 128u, (byte)c.V0);
                c.T3 = mem.ReadU32(c.SP + 220u);
                c.V0 = 0u | (uint)(byte)mem.ReadU8(c.T3 + 1);
                c.A0 = mem.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 0xFFu;
                c.V0 = c.V0 << 1;
                c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8(c.A0 + 129u, (byte)c.V0);
                c.T2 = mem.ReadU32(c.SP + 220u);
                c.V0 = 0u | (uint)(byte)mem.ReadU8(c.T2 + 2);
                c.A0 = mem.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 0xFFu;
                c.V0 = c.V0 << 1;
                c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                mem.WriteU8(c.A0 + 130u, (byte)c.V0);
            }
            // Fixed fields are set: +124 = 128 and +180 = 6, +96 is copied from GP+2008, and +100
            // is the word at 0x800F192C masked with 0xC0000. S0 walks the slot array at +36.
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V1 = mem.ReadU32(c.GP + 2008);
            c.V0 = 128;
            mem.WriteU16(c.A0 + 124u, (ushort)c.V0);
            c.V0 = 6;
            mem.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = 0x800F0000u;
            mem.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432;
            c.V0 = mem.ReadU32(c.V0 + 0x192C);
            c.S0 = mem.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            // The loop runs S6 + 1 times, with S3 counting down to −1; a negative S6 runs it zero
            // times. The slot array was sized for S6 + 3 slots.
            if ((int)c.S3 < 0)
            {
                mem.WriteU32(c.A0 + 100u, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 100u, c.V0);
                c.A0 = 0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000u;
                    c.V1 = mem.ReadU32(c.GP + 1552u);
                    // Stack slots SP+16 to SP+28 carry extra arguments: 0, 0, the signed +84 and
                    // the signed S5+72. A0 is 0, A1 is the fixed address 0x800D0000 − 0x1B10, A2
                    // is the +28 result and A3 is the signed SP+152.
                    c.T3 = mem.ReadU16(c.SP + 152u);
                    c.A1 = c.A1 - 0x1B10;
                    mem.WriteU32(c.SP + 16u, 0u);
                    mem.WriteU32(c.SP + 20u, 0u);
                    c.V0 = (0u | (uint)(short)mem.ReadU16(c.V1 + 84));
                    c.S3 = c.S3 - 1;
                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = (0u | (uint)(short)mem.ReadU16(c.S5 + 72));
                    c.A3 = c.T3 << 16;
                    mem.WriteU32(c.SP + 28u, c.V0);
                    c.A2 = mem.ReadU32(c.V1 + 28u);
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.RA = 2147879288u;
                    func_800A6758(c, m);
                    c.A1 = 0;
                    // The returned value is stored in the next slot and used as an address: its
                    // halfword +22 is cleared, then func_800A78C0 is called with it and (0, 1),
                    // and again with (1, 1).
                    mem.WriteU32(c.S0, c.V0);
                    mem.WriteU16(c.V0 + 22u, (ushort)0);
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
                    {
                        break;
                    }
                    c.A0 = 0;
                }
                c.A0 = 0;
            }
            c.S3 = 1;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = mem.ReadU32(c.GP + 1552u);
            // +120 starts at S6 + 1, the number of slots filled so far. Each slot filled by the
            // loop below adds one.
            c.V0 = c.S6 + c.S3;
            mem.WriteU16(c.V1 + 120u, (ushort)c.V0);
            // There are two passes: S1 reads SP+34 then SP+32, and S2 + 104 reads S5+106 then
            // S5+104. A zero halfword fills no slot, so at most S6 + 3 slots are used.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (0u | (uint)(short)mem.ReadU16(c.S1));
                if (c.V0 == 0u)
                {
                    c.V0 = c.V0 & 0x8000u;
                }
                else
                {
                    // Bit 15 chooses between the fixed addresses 0x800D0000 − 0x1B10 and − 0x1B04.
                    // The low 15 bits go in A3, SP+28 gets the low 16 bits of S5+72 × the S5
                    // halfword, and A2 is the word at GP+1504.
                    c.V0 = c.V0 & 0x8000u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 0x1B10;
                    }
                    else
                    {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 0x1B04;
                    }
                    c.A3 = (0u | (uint)(ushort)mem.ReadU16(c.S1));
                    c.V0 = mem.ReadU32(c.GP + 1552u);
                    mem.WriteU32(c.SP + 16u, 0u);
                    mem.WriteU32(c.SP + 20u, 0u);
                    c.V0 = (0u | (uint)(short)mem.ReadU16(c.V0 + 84));
                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.V1 = (0u | (uint)(ushort)mem.ReadU16(c.S5 + 72));
                    c.V0 = (0u | (uint)(ushort)mem.ReadU16(c.S2 + 104));
                    long scaleProduct = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)scaleProduct;
                    c.HI = (uint)(scaleProduct >> 32);
                    c.A0 = 0;
                    c.A2 = mem.ReadU32(c.GP + 1504);
                    c.A3 = c.A3 & 32767;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mem.WriteU32(c.SP + 28u, c.V0);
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
                    c.V1 = mem.ReadU32(c.GP + 1552u);
                    c.V0 = mem.ReadU16(c.V1 + 120);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.V1 + 120u, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if ((int)c.S3 < 0)
                {
                    break;
                }
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // The loop runs over the SP+184 entries of the table at SP+84, with SP+76 as the
            // cursor. S4 walks the +44 region, and each flagged entry uses 56 bytes of it (two
            // 28-byte records).
            c.T3 = mem.ReadU16(c.SP + 184u);
            c.V1 = mem.ReadU32(c.GP + 1552u);
            c.T2 = mem.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 76u, c.T2);
            c.S4 = mem.ReadU32(c.V1 + 44u);
            if ((int)c.S3 <= 0)
            {
                c.S6 = 0u;
            }
            else
            {
                // S6 is now a zero bias added to x values. SP+228 holds half of the signed SP+192.
                // FP = 1 and S7 = 0xE1000200 are the constants written into each record.
                c.S6 = 0u;
                c.T3 = mem.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                mem.WriteU32(c.SP + 228u, c.V0);
                c.FP = 1;
                c.S7 = 3774873600u;
                c.S7 = c.S7 | 512u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.S1 = mem.ReadU32(c.SP + 76u);
                    // Entries with bit 0 of halfword +2 clear are skipped entirely, including
                    // their records.
                    c.V0 = mem.ReadU16(c.S1 + 2u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 != 0)
                    {
                        // +12 gets the entry's record pointer, and +6 becomes S5+74 minus half the
                        // byte at +3 of the entry's target.
                        c.V0 = mem.ReadU32(c.S1 + 16u);
                        c.V1 = (0u | (uint)(ushort)mem.ReadU16(c.S5 + 74));
                        c.A0 = (0u | (uint)(ushort)mem.ReadU16(c.S1 + 2u));
                        c.V0 = 0u | (uint)(byte)mem.ReadU8(c.V0 + 3u);
                        mem.WriteU32(c.S1 + 12u, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = c.A0 & 2u;
                        // With flag bit 1 set, x = SP+228 − (byte at +2 >> 1), centring the entry
                        // on half of SP+192. Example: 40 and byte 6 give 17.
                        if (c.V0 != 0)
                        {
                            mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
                            c.V0 = mem.ReadU32(c.S1 + 16u);
                            c.V0 = 0u | (uint)(byte)mem.ReadU8(c.V0 + 2u);
                            c.T2 = mem.ReadU32(c.SP + 228u);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                        }
                        else
                        {
                            mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
                            // With flag bit 2 set, x = SP+192 − the byte at +2, so the entry ends
                            // at SP+192. Example: 40 − 6 = 34.
                            c.V0 = c.A0 & 4u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU32(c.S1 + 16u);
                                c.T3 = mem.ReadU16(c.SP + 192u);
                                c.V0 = 0u | (uint)(byte)mem.ReadU8(c.V0 + 2u);
                                c.V0 = c.T3 - c.V0;
                                c.V0 = c.S6 + c.V0;
                                mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                            }
                            else
                            {
                                // With neither bit set, the high word of byte × 0xCCCCCCCD shifted
                                // right by 3 is byte / 10 for 8-bit values. Subtracting ten times
                                // that gives byte % 10, and half of it is added to the existing x.
                                // Example: 23 gives 2, then 3, then 1.
                                c.V0 = mem.ReadU32(c.S1 + 16u);
                                c.V1 = 0u | (uint)(byte)mem.ReadU8(c.V0 + 2u);
                                c.V0 = 3435921408u;
                                c.V0 = c.V0 | 52429u;
                                ulong reciprocalProduct = c.V1 * (ulong)c.V0;
                                c.LO = (uint)reciprocalProduct;
                                c.HI = (uint)(reciprocalProduct >> 32);
                                c.T2 = c.HI;
                                c.A0 = c.T2 >> 3;
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 1;
                                c.V1 = c.V1 - c.V0;
                                c.V1 = c.V1 & 0xFFu;
                                c.V0 = mem.ReadU16(c.S1 + 4u);
                                c.V1 = c.V1 >> 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.S6 + c.V1;
                                mem.WriteU16(c.S1 + 4u, (ushort)c.V1);
                            }
                        }
                        // Fills two 28-byte records: byte +3 = 1, word +4 = S7, byte +11 = 4 and
                        // byte +15 = 100. func_800A4CBC then gets the record and record + 8.
                        // Afterwards bit 1 of byte +15 is set and halfword +16 takes the entry's
                        // signed x.
                        c.S2 = 0;
                        c.S0 = c.S4 + 16;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = 4;
                            mem.WriteU8(c.S0 - 5u, (byte)c.V0);
                            c.V0 = 100;
                            mem.WriteU8(c.S0 - 13u, (byte)c.FP);
                            mem.WriteU32(c.S0 - 12u, c.S7);
                            mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                            c.RA = 2147879880u;
                            func_800A4CBC(c, m);
                            c.V0 = 0u | (uint)(byte)mem.ReadU8(c.S0 - 1u);
                            c.S4 = c.S4 + 28;
                            c.V0 = c.V0 | 2u;
                            mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                            c.V0 = c.S2 + 1;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = (0u | (uint)(short)mem.ReadU16(c.S1 + 4u));
                            // S2 counts the records filled for this entry, and the loop stops once
                            // it reaches 2.
                            c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                            mem.WriteU16(c.S0, (ushort)c.V1);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.S0 = c.S0 + 28;
                        }
                        c.S0 = c.S0 + 28;
                        // func_80062178 gets the entry and its +16 pointer.
                        c.A1 = mem.ReadU32(c.S1 + 16u);
                        c.A0 = c.S1;
                        c.RA = 2147879944u;
                        func_80062178(c, m);
                    }
                    // The cursor advances 24 bytes, and the loop makes exactly SP+184 passes when
                    // that value is positive.
                    c.V0 = mem.ReadU32(c.SP + 76u);
                    c.S3 = c.S3 - 1;
                    c.V0 = c.V0 + 24;
                    if ((int)c.S3 <= 0)
                    {
                        break;
                    }
                    mem.WriteU32(c.SP + 76u, c.V0);
                }
                mem.WriteU32(c.SP + 76u, c.V0);
            }
            // Once every position is set, func_800234C4 gets the +32 region, the table at SP+84
            // and SP+184 × 24, which is the S4 size reserved for it.
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.A1 = mem.ReadU32(c.SP + 84u);
            c.T3 = mem.ReadU16(c.SP + 184u);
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
            // func_80060DB8 gets block+80, where the halfwords +80, +82, +84 and +86 were set
            // above, and SP+40.
            c.S0 = c.SP + 40;
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 2147880032u;
            func_80060DB8(c, m);
            // The word at block +128, whose low bytes were set from SP+220, is stored at the fixed
            // address 0x800E0000 − 0x5BC0. func_80025BD8 then gets SP+40, 4 and that address minus
            // 8.
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 0x800E0000u;
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 0x5BC0;
            c.V0 = mem.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8;
            mem.WriteU32(c.V1 - 0x5BC0u, c.V0);
            c.RA = 2147880068u;
            func_80025BD8(c, m);
            // The result is kept at +60, and +88 becomes its halfword +26 minus +82.
            c.A0 = mem.ReadU32(c.GP + 1552u);
            mem.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = (0u | (uint)(ushort)mem.ReadU16(c.V0 + 26));
            c.V1 = (0u | (uint)(ushort)mem.ReadU16(c.A0 + 82));
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 88u, (ushort)c.V0);
            // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run in
            // that order.
            c.V0 = mem.ReadU32(c.S5 + 8u);
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.A0 + 56u, 0u);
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
            // Reloads RA, FP and S7 through S0 from SP+232 to SP+268 and releases the 272-byte
            // frame, so the caller gets its own register values back.
            c.RA = mem.ReadU32(c.SP + 268u);
            c.FP = mem.ReadU32(c.SP + 264u);
            c.S7 = mem.ReadU32(c.SP + 260u);
            c.S6 = mem.ReadU32(c.SP + 256u);
            c.S5 = mem.ReadU32(c.SP + 252u);
            c.S4 = mem.ReadU32(c.SP + 248u);
            c.S3 = mem.ReadU32(c.SP + 244u);
            c.S2 = mem.ReadU32(c.SP + 240u);
            c.S1 = mem.ReadU32(c.SP + 236u);
            c.S0 = mem.ReadU32(c.SP + 232u);
            c.SP = c.SP + 272;
        }
    }
}
