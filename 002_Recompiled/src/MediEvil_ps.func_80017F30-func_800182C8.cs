/*
 * Two routines share one record found at offset 44 of an object. That record holds a table of
 * 40-byte entries, and an entry counts as live when its word at offset 32 is nonzero.
 * func_800182C8 walks the table through a wrapping index and fills only the entries whose word at
 * 32 is zero. Each filled entry gets positions scattered around a source block, with the integer
 * parts stored in the upper halfwords, plus spread values and a 0–7 size byte at offset 39.
 * func_80017F30 loads a 32-byte block into GTE control registers, projects the upper halfwords
 * (offsets 2, 6, 10) of every live entry, sizes a screen quad from depth, and links it into a
 * depth-indexed table of words. Each routine saves the S registers it uses on its own stack frame
 * and restores them on every exit path.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Hle.NativeProjection;

namespace Recompiled;

#pragma warning disable CS8981

public static partial class MediEvil_ps
{
    /// <summary>
    /// Draws the live entries of the record at offset 44 of the object in A1 into one of the
    /// object's output arrays. The output array is chosen from A0, and the table at offset 32 of
    /// A1's record supplies the entries. A caller-supplied A1 is kept in A2 so it can be handed to
    /// func_80055954 later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017F30(CpuContext ctx, IMemory mem)
    {
        var ps = (PSMemory)mem;
        // 64-byte frame: RA and S0–S4 are saved at 40–60, and bytes 16–35 are scratch space for
        // the vector, screen XY and depth of the current entry.
        ctx.SP = ctx.SP - 64u;
        ctx.V0 = 528482304u;
        ctx.V0 = ps.ReadU32(ctx.V0 + 4u);
        ctx.A2 = ctx.A1;
        ps.WriteU32(ctx.SP + 60u, ctx.RA);
        ps.WriteU32(ctx.SP + 56u, ctx.S4);
        ps.WriteU32(ctx.SP + 52u, ctx.S3);
        ps.WriteU32(ctx.SP + 48u, ctx.S2);
        ps.WriteU32(ctx.SP + 44u, ctx.S1);
        ps.WriteU32(ctx.SP + 40u, ctx.S0);
        ctx.A1 = ps.ReadU32(ctx.A0 + 8u);
        // Selects the output array: the word at 528482304+4 is a word index into pointers at
        // A0+12, so an index of 1 reads the pointer at A0+16.
        ctx.V0 = ctx.V0 << 2;
        ctx.A0 = ctx.A0 + ctx.V0;
        ctx.V0 = 2148466688u;
        ctx.S0 = ps.ReadU32(ctx.A0 + 12u);
        // S4 becomes entry number (word at record+48) of the table whose base is the word at
        // 2148466688-8812; bytes 2 and 3 of that entry later feed quad width and height.
        ctx.A0 = ps.ReadU32(ctx.V0 - 8812u);
        ctx.V0 = ps.ReadU16(ctx.A1 + 10u);
        ctx.S2 = ps.ReadU32(ctx.A1 + 44u);
        ctx.V0 = ctx.V0 & 64u;
        ctx.S3 = ps.ReadU32(ctx.S2 + 32u);
        ctx.V1 = ps.ReadU32(ctx.S2 + 48u);
        ctx.S1 = ps.ReadU16(ctx.S2 + 24u);
        ctx.V1 = ctx.V1 << 2;
        ctx.V1 = ctx.V1 + ctx.A0;
        ctx.S4 = ps.ReadU32(ctx.V1);
        // Halfword flag bit 64 at A1+10 skips everything; only the register restore runs.
        if (ctx.V0 == 0u)
        {
            ctx.V0 = ps.ReadU16(ctx.S2 + 2u);
            // Record flag bit 4 at S2+2 also skips all drawing.
            ctx.V0 = ctx.V0 & 4u;
            if (ctx.V0 != 0u)
            {
                ctx.V0 = 2148466688u;
            }
            else
            {
                ctx.V0 = 2148466688u;
                ctx.V0 = ps.ReadU32(ctx.V0 - 9312u);
                // A nonzero word at 2148466688-9312 means the 32-byte block is copied from
                // 2148466688-4612; otherwise func_80055954 is called instead.
                if (ctx.V0 != 0u)
                {
                    ctx.V0 = 528482304u;
                    ctx.V1 = 2148466688u;
                    ctx.A0 = ps.ReadU32(ctx.V0 + 52u);
                    ctx.V0 = ps.ReadU32(ctx.V1 - 4612u);
                    ctx.V1 = ctx.V1 - 4612u;
                    // Copies 32 bytes into the buffer pointed to by the word at 528482304+52;
                    // offset 16 is copied as a halfword, so bytes 18–19 of the target keep their
                    // old contents.
                    ps.WriteU32(ctx.A0, ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.V1 + 4u);
                    ps.WriteU32(ctx.A0 + 4u, ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.V1 + 8u);
                    ps.WriteU32(ctx.A0 + 8u, ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.V1 + 12u);
                    ps.WriteU32(ctx.A0 + 12u, ctx.V0);
                    ctx.V0 = ps.ReadU16(ctx.V1 + 16u);
                    ps.WriteU16(ctx.A0 + 16u, (ushort)ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.V1 + 20u);
                    ps.WriteU32(ctx.A0 + 20u, ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.V1 + 24u);
                    ps.WriteU32(ctx.A0 + 24u, ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.V1 + 28u);
                    ps.WriteU32(ctx.A0 + 28u, ctx.V0);
                    ctx.V0 = 528482304u;
                }
                else
                {
                    ctx.V0 = 528482304u;
                    // A0 gets the caller's original A1, which was saved in A2 before A1 was
                    // reused.
                    ctx.A0 = ctx.A2;
                    ctx.RA = 2147581896u;
                    MediEvil_game.func_80055954(ctx, mem);
                    ctx.V0 = 528482304u;
                }
                // On both paths the block behind the word at 528482304+52 is loaded into GTE
                // control registers 0–7, which Rtps uses as rotation matrix (0–4) and translation
                // (5–7); these loads must precede the loop's Rtps calls.
                ctx.V0 = ctx.V0 + 52u;
                ctx.T7 = ps.ReadU32(ctx.V0);
                ctx.T4 = ps.ReadU32(ctx.T7);
                ctx.T5 = ps.ReadU32(ctx.T7 + 4u);
                Gte.WriteControl(0, ctx.T4, 2147582032u);
                Gte.WriteControl(1, ctx.T5, 2147582036u);
                ctx.T4 = ps.ReadU32(ctx.T7 + 8u);
                ctx.T5 = ps.ReadU32(ctx.T7 + 12u);
                ctx.T6 = ps.ReadU32(ctx.T7 + 16u);
                Gte.WriteControl(2, ctx.T4, 2147582052u);
                Gte.WriteControl(3, ctx.T5, 2147582056u);
                Gte.WriteControl(4, ctx.T6, 2147582060u);
                ctx.T4 = ps.ReadU32(ctx.T7 + 20u);
                ctx.T5 = ps.ReadU32(ctx.T7 + 24u);
                Gte.WriteControl(5, ctx.T4, 2147582072u);
                ctx.T6 = ps.ReadU32(ctx.T7 + 28u);
                Gte.WriteControl(6, ctx.T5, 2147582080u);
                Gte.WriteControl(7, ctx.T6, 2147582084u);
                ctx.V0 = ctx.S1;
                // With a zero entry count the loop is skipped.
                if (ctx.V0 == 0u)
                {
                    ctx.S1 = ctx.S1 - 1u;
                }
                else
                {
                    ctx.S1 = ctx.S1 - 1u;
                    // T2 = 0x00FFFFFF and T3 = 0xFF000000 split a word into its low 24-bit link
                    // and its top byte for the table linking below.
                    ctx.T2 = 16711680u;
                    ctx.T2 = ctx.T2 | 65535u;
                    ctx.T3 = 4278190080u;
                    // Four cursors advance together by 40 per entry: T0 points at the live word
                    // (entry+32), S3 at the entry, S0 at the output item, and A2 at output+26.
                    ctx.A2 = ctx.S0 + 26u;
                    ctx.T0 = ctx.S3 + 32u;
                    while (true)
                    {
                        Interrupts.Poll(ctx, mem);
                        ctx.V0 = ps.ReadU32(ctx.T0);
                        // Entries whose word at 32 is zero are not drawn, but the cursors still
                        // advance.
                        if (ctx.V0 != 0u)
                        {
                            // Builds a 16-bit vector at SP+16 from entry halfwords 2, 6 and 10,
                            // which are the upper halves of the words func_800182C8 stores shifted
                            // left by 16; SP+22 is not written.
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.S3 + 2u);
                            ps.WriteU16(ctx.SP + 16u, (ushort)ctx.V0);
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.T0 - 26u);
                            ps.WriteU16(ctx.SP + 18u, (ushort)ctx.V0);
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.T0 - 22u);
                            ps.WriteU16(ctx.SP + 20u, (ushort)ctx.V0);
                            ctx.V0 = ctx.SP + 16u;
                            uint vectorXY = ps.ReadU32(ctx.V0);
                            Gte.Write(0, vectorXY);
                            uint vectorZ = ps.ReadU32(ctx.V0 + 4u);
                            Gte.Write(1, vectorZ);
                            // Rtps projects the vector; data register 19 is read as depth into
                            // SP+32.
                            Rtps(12, false);
                            ctx.V0 = ctx.SP + 32u;
                            uint screenZ = Gte.Read(19);
                            ps.WriteU32(ctx.V0, screenZ);
                            ctx.V0 = 528482304u;
                            ctx.V1 = ps.ReadU16(ctx.V0 + 140u);
                            ctx.V0 = ps.ReadU32(ctx.SP + 32u);
                            // Depth is shifted right arithmetically by the halfword at
                            // 528482304+140 (masked to 0–31); for example, 4096 with a shift of 2
                            // gives 1024.
                            ctx.A1 = (uint)((int)ctx.V0 >> ((int)ctx.V1 & 31));
                            // Depth of zero or below ends work on this entry after the value is
                            // stored.
                            if ((int)ctx.A1 <= 0)
                            {
                                ps.WriteU32(ctx.SP + 32u, ctx.A1);
                            }
                            else
                            {
                                ps.WriteU32(ctx.SP + 32u, ctx.A1);
                                ctx.V0 = 528482304u;
                                ctx.V0 = ps.ReadU16(ctx.V0 + 142u);
                                // Depth must also be below the halfword at 528482304+142, or the
                                // entry is skipped.
                                ctx.V0 = (uint)((int)ctx.A1 < (int)ctx.V0 ? 1 : 0);
                                if (ctx.V0 != 0u)
                                {
                                    // Width = (byte S4+2 + entry byte 39 + 2) × record word 44 /
                                    // depth, with the division unsigned. Example: (14+3+2)×64 =
                                    // 1216, and 1216/100 = 12. Depth is positive here, so the zero
                                    // guard always passes.
                                    ctx.A3 = ps.ReadU8(ctx.T0 + 7u);
                                    ctx.V0 = ps.ReadU8(ctx.S4 + 2u);
                                    ctx.A0 = ps.ReadU32(ctx.S2 + 44u);
                                    ctx.V1 = ctx.A3 + 2u;
                                    ctx.V0 = ctx.V0 + ctx.V1;
                                    long widthProduct = (long)(int)ctx.V0 * (long)(int)ctx.A0;
                                    ctx.LO = (uint)widthProduct;
                                    ctx.HI = (uint)(widthProduct >> 32);
                                    ctx.V0 = ctx.LO;
                                    if (ctx.A1 != 0u)
                                    {
                                        ctx.LO = ctx.V0 / ctx.A1;
                                        ctx.HI = ctx.V0 % ctx.A1;
                                    }
                                    ctx.T1 = ctx.LO;
                                    ctx.V0 = ctx.T1 << 16;
                                    ctx.V0 = (uint)((int)ctx.V0 >> 16);
                                    // The quad is kept only if the sign-extended low half of the
                                    // width is below 96.
                                    ctx.V0 = (uint)((int)ctx.V0 < 96 ? 1 : 0);
                                    if (ctx.V0 != 0u)
                                    {
                                        // Height uses byte S4+3 plus entry byte 39, without the
                                        // +2, scaled and divided the same way.
                                        ctx.V0 = ps.ReadU8(ctx.S4 + 3u);
                                        ctx.V0 = ctx.V0 + ctx.A3;
                                        long heightProduct = (long)(int)ctx.V0 * (long)(int)ctx.A0;
                                        ctx.LO = (uint)heightProduct;
                                        ctx.HI = (uint)(heightProduct >> 32);
                                        ctx.V0 = ctx.LO;
                                        if (ctx.A1 != 0u)
                                        {
                                            ctx.LO = ctx.V0 / ctx.A1;
                                            ctx.HI = ctx.V0 % ctx.A1;
                                        }
                                        ctx.A0 = ctx.LO;
                                        ctx.V0 = ctx.SP + 24u;
                                        // Screen XY from data register 14 goes to SP+24, with X at
                                        // SP+24 and Y at SP+26.
                                        uint screenXY = Gte.Read(14);
                                        uint storeAddress = ctx.V0;
                                        ps.WriteU32(storeAddress, screenXY);
                                        Store(14, storeAddress, screenXY, false);
                                        // Entry bytes 36–38 are halved into output bytes 4–6; 200
                                        // becomes 100.
                                        ctx.V0 = ps.ReadU8(ctx.T0 + 4u);
                                        ctx.V0 = ctx.V0 >> 1;
                                        ps.WriteU8(ctx.A2 - 22u, (byte)ctx.V0);
                                        ctx.V0 = ps.ReadU8(ctx.T0 + 5u);
                                        ctx.V0 = ctx.V0 >> 1;
                                        ps.WriteU8(ctx.A2 - 21u, (byte)ctx.V0);
                                        ctx.V0 = ps.ReadU8(ctx.T0 + 6u);
                                        ctx.V0 = ctx.V0 >> 1;
                                        ps.WriteU8(ctx.A2 - 20u, (byte)ctx.V0);
                                        // Growth factor = ((record halfword 30 − 2 × live word) >>
                                        // 5) + 1, computed unsigned. Example: (256 − 64) >> 5 = 6,
                                        // giving a factor of 7.
                                        ctx.V1 = ps.ReadU32(ctx.T0);
                                        ctx.V0 = ps.ReadU16(ctx.S2 + 30u);
                                        ctx.V1 = ctx.V1 << 1;
                                        ctx.V0 = ctx.V0 - ctx.V1;
                                        ctx.V0 = ctx.V0 >> 5;
                                        ctx.V0 = ctx.V0 + 1u;
                                        // Half-extents are width × factor and height × factor; a
                                        // width of 12 with factor 7 gives 84 pixels each side of
                                        // centre.
                                        long halfWidth = (long)(int)ctx.T1 * (long)(int)ctx.V0;
                                        ctx.LO = (uint)halfWidth;
                                        ctx.HI = (uint)(halfWidth >> 32);
                                        ctx.V1 = ctx.LO;
                                        long halfHeight = (long)(int)ctx.A0 * (long)(int)ctx.V0;
                                        ctx.LO = (uint)halfHeight;
                                        ctx.HI = (uint)(halfHeight >> 32);
                                        // Corner writes relative to the output item: (x−w, y−h) at
                                        // 8, (x+w, y−h) at 16, (x−w, y+h) at 24 and (x+w, y+h) at
                                        // 32, each as X then Y halfwords.
                                        ctx.V0 = ps.ReadU16(ctx.SP + 24u);
                                        ctx.V0 = ctx.V0 - ctx.V1;
                                        ps.WriteU16(ctx.A2 - 18u, (ushort)ctx.V0);
                                        ps.WriteU16(ctx.A2 - 2u, (ushort)ctx.V0);
                                        ctx.V0 = ps.ReadU16(ctx.SP + 24u);
                                        ctx.V0 = ctx.V0 + ctx.V1;
                                        ps.WriteU16(ctx.A2 - 10u, (ushort)ctx.V0);
                                        ps.WriteU16(ctx.A2 + 6u, (ushort)ctx.V0);
                                        ctx.V0 = ps.ReadU16(ctx.SP + 26u);
                                        ctx.A0 = ctx.LO;
                                        ctx.V0 = ctx.V0 - ctx.A0;
                                        ps.WriteU16(ctx.A2 - 16u, (ushort)ctx.V0);
                                        ps.WriteU16(ctx.A2 - 8u, (ushort)ctx.V0);
                                        ctx.V0 = ps.ReadU16(ctx.SP + 26u);
                                        ctx.V0 = ctx.V0 + ctx.A0;
                                        ps.WriteU16(ctx.A2 + 8u, (ushort)ctx.V0);
                                        ps.WriteU16(ctx.A2, (ushort)ctx.V0);
                                        ctx.V0 = 528482304u;
                                        ctx.A0 = ps.ReadU32(ctx.SP + 32u);
                                        // The table slot is base (word at 528482304+156) + depth ×
                                        // 4.
                                        ctx.V0 = ps.ReadU32(ctx.V0 + 156u);
                                        ctx.V1 = ps.ReadU32(ctx.S0);
                                        ctx.A0 = ctx.A0 << 2;
                                        ctx.A0 = ctx.A0 + ctx.V0;
                                        ctx.V0 = ps.ReadU32(ctx.A0);
                                        // The item's first word keeps its top byte and takes the
                                        // slot's low 24 bits. The slot then keeps its top byte and
                                        // takes the item address's low 24 bits, so each item is
                                        // pushed ahead of earlier items at the same depth.
                                        ctx.V1 = ctx.V1 & ctx.T3;
                                        ctx.V0 = ctx.V0 & ctx.T2;
                                        ctx.V1 = ctx.V1 | ctx.V0;
                                        ps.WriteU32(ctx.S0, ctx.V1);
                                        ctx.V0 = ps.ReadU32(ctx.A0);
                                        ctx.V1 = ctx.S0 & ctx.T2;
                                        ctx.V0 = ctx.V0 & ctx.T3;
                                        ctx.V0 = ctx.V0 | ctx.V1;
                                        ps.WriteU32(ctx.A0, ctx.V0);
                                    }
                                }
                            }
                        }
                        // Output items share the 40-byte stride of the entries.
                        ctx.T0 = ctx.T0 + 40u;
                        ctx.S3 = ctx.S3 + 40u;
                        ctx.A2 = ctx.A2 + 40u;
                        ctx.S0 = ctx.S0 + 40u;
                        // S1 starts at count−1 and the loop breaks when it reaches 0, so a count
                        // of 3 runs the body 3 times.
                        ctx.V0 = ctx.S1;
                        if (ctx.V0 == 0u)
                        {
                            break;
                        }
                        ctx.S1 = ctx.S1 - 1u;
                    }
                    ctx.S1 = ctx.S1 - 1u;
                }
            }
        }
        // Restores the saved registers and frees the 64-byte frame on every path, including the
        // early skips.
        ctx.RA = ps.ReadU32(ctx.SP + 60u);
        ctx.S4 = ps.ReadU32(ctx.SP + 56u);
        ctx.S3 = ps.ReadU32(ctx.SP + 52u);
        ctx.S2 = ps.ReadU32(ctx.SP + 48u);
        ctx.S1 = ps.ReadU32(ctx.SP + 44u);
        ctx.S0 = ps.ReadU32(ctx.SP + 40u);
        ctx.SP = ctx.SP + 64u;
    }

    /// <summary>
    /// Refills free entries of the record at A0+44 from source block A1. A2 == 1 selects the wider
    /// spread range. The routine takes 48 or 32 steps through the record's wrapping index, whether
    /// or not each step finds a free entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800182C8(CpuContext ctx, IMemory mem)
    {
        var ps = (PSMemory)mem;
        // 56-byte frame holding RA and S0–S7.
        ctx.SP = ctx.SP - 56u;
        ps.WriteU32(ctx.SP + 48u, ctx.RA);
        ps.WriteU32(ctx.SP + 44u, ctx.S7);
        ps.WriteU32(ctx.SP + 40u, ctx.S6);
        ps.WriteU32(ctx.SP + 36u, ctx.S5);
        ps.WriteU32(ctx.SP + 32u, ctx.S4);
        ps.WriteU32(ctx.SP + 28u, ctx.S3);
        ps.WriteU32(ctx.SP + 24u, ctx.S2);
        ps.WriteU32(ctx.SP + 20u, ctx.S1);
        ps.WriteU32(ctx.SP + 16u, ctx.S0);
        ctx.S3 = ps.ReadU32(ctx.A0 + 44u);
        ctx.S4 = ctx.A1;
        ctx.V0 = ps.ReadU16(ctx.S3 + 2u);
        ctx.V0 = ctx.V0 & 2u;
        // Record flag bit 2 at +2 skips all work.
        if (ctx.V0 != 0u)
        {
            ctx.S7 = ctx.A2;
        }
        else
        {
            ctx.S7 = ctx.A2;
            ctx.V0 = (uint)(short)ps.ReadU16(ctx.S3 + 26u);
            // A zero signed halfword at record+26 also skips all work.
            if (ctx.V0 == 0u)
            {
                ctx.V0 = 528482304u;
            }
            else
            {
                ctx.V0 = 528482304u;
                ctx.V0 = ps.ReadU32(ctx.V0 + 164u);
                ctx.V0 = ps.ReadU32(ctx.V0 + 12u);
                ctx.V1 = ps.ReadU16(ctx.V0 + 4u);
                ctx.V0 = 70u;
                // The step count is 32 when the halfword at +4 of the block behind word +12 of the
                // block at 528482304+164 equals 70, and 48 otherwise.
                if (ctx.V1 != ctx.V0)
                {
                    ctx.S5 = 48u;
                }
                else
                {
                    ctx.S5 = 48u;
                    ctx.S5 = 32u;
                }
                ctx.V0 = ctx.S5 - 1u;
                ctx.S5 = ctx.V0;
                ctx.V0 = ctx.V0 << 16;
                ctx.V0 = (uint)((int)ctx.V0 >> 16);
                ctx.V1 = uint.MaxValue;
                // S5 is one below the count and the loop exits when its sign-extended value
                // reaches −1, so 48 runs the body 48 times; a count of 0 would skip the loop.
                if (ctx.V0 == ctx.V1)
                {
                    ctx.S6 = 3926786048u;
                }
                else
                {
                    ctx.S6 = 3926786048u;
                    // S6 = 0xEA0EA0EB. With the add of V0 and the shift by 6 below, the high
                    // multiply yields V0/70 rounded toward zero.
                    ctx.S6 = ctx.S6 | 41195u;
                    do
                    {
                        Interrupts.Poll(ctx, mem);
                        // Uses the current index at record+52, then stores index+1, or 0 once it
                        // equals the count at record+24. With a count of 10, index 9 is used and 0
                        // is stored.
                        ctx.V1 = ps.ReadU16(ctx.S3 + 52u);
                        ctx.A0 = ctx.V1 + 1u;
                        // Entry address = table (word at record+32) + index × 40, built as
                        // (index×5)×8.
                        ctx.V0 = ctx.V1 << 2;
                        ctx.V0 = ctx.V0 + ctx.V1;
                        ctx.V1 = ps.ReadU32(ctx.S3 + 32u);
                        ctx.V0 = ctx.V0 << 3;
                        ps.WriteU16(ctx.S3 + 52u, (ushort)ctx.A0);
                        ctx.S2 = ctx.V1 + ctx.V0;
                        ctx.V0 = ps.ReadU16(ctx.S3 + 24u);
                        ctx.A0 = ctx.A0 & 65535u;
                        if (ctx.A0 == ctx.V0)
                        {
                            ps.WriteU16(ctx.S3 + 52u, 0);
                        }
                        ctx.V0 = ps.ReadU32(ctx.S2 + 32u);
                        // Occupied entries, with a nonzero word at 32, are left alone, but the
                        // step still counts.
                        if (ctx.V0 != 0u)
                        {
                            ctx.V0 = ctx.S5 - 1u;
                        }
                        else
                        {
                            ctx.V0 = ctx.S5 - 1u;
                            ctx.RA = 2147582896u;
                            MediEvil_game.func_800A43B8(ctx, mem);
                            ctx.A0 = ps.ReadU16(ctx.S3 + 28u);
                            ctx.V1 = ps.ReadU16(ctx.S3 + 30u);
                            // The live word becomes start (record+28) plus the signed remainder of
                            // V0 from func_800A43B8 by (end − start), where end is record+30.
                            // Example: start 10, end 40, V0 95 gives 95 % 30 = 5, so 15.
                            ctx.V1 = ctx.V1 - ctx.A0;
                            // With a zero span no division runs and HI keeps what it last held.
                            if (ctx.V1 != 0u)
                            {
                                // Handles int.MinValue / −1 explicitly so the C# division cannot
                                // overflow.
                                if (ctx.V0 == 2147483648u && ctx.V1 == uint.MaxValue)
                                {
                                    ctx.LO = 2147483648u;
                                    ctx.HI = 0u;
                                }
                                else
                                {
                                    ctx.LO = (uint)((int)ctx.V0 / (int)ctx.V1);
                                    ctx.HI = (uint)((int)ctx.V0 % (int)ctx.V1);
                                }
                            }
                            ctx.V1 = ctx.HI;
                            ctx.A0 = ctx.A0 + ctx.V1;
                            ps.WriteU32(ctx.S2 + 32u, ctx.A0);
                            ctx.RA = 2147582936u;
                            MediEvil_game.func_800A43B8(ctx, mem);
                            long scaledX = (long)(int)ctx.V0 * (long)(int)ctx.S6;
                            ctx.LO = (uint)scaledX;
                            ctx.HI = (uint)(scaledX >> 32);
                            // X = (S4+20) − 35 + (V0 mod 70), stored shifted left 16. Example: V0
                            // 150 gives q = 2 and remainder 10, so a base of 1000 becomes 975 <<
                            // 16.
                            ctx.A1 = ps.ReadU32(ctx.S4 + 20u);
                            ctx.A1 = ctx.A1 - 35u;
                            ctx.V1 = ctx.HI;
                            ctx.A0 = ctx.V1 + ctx.V0;
                            ctx.A0 = (uint)((int)ctx.A0 >> 6);
                            ctx.V1 = (uint)((int)ctx.V0 >> 31);
                            ctx.A0 = ctx.A0 - ctx.V1;
                            // ((q×8 + q)×4 − q)×2 is 70q, so subtracting it leaves V0 mod 70, in
                            // the range −69..69.
                            ctx.V1 = ctx.A0 << 3;
                            ctx.V1 = ctx.V1 + ctx.A0;
                            ctx.V1 = ctx.V1 << 2;
                            ctx.V1 = ctx.V1 - ctx.A0;
                            ctx.V1 = ctx.V1 << 1;
                            ctx.V0 = ctx.V0 - ctx.V1;
                            ctx.A1 = ctx.A1 + ctx.V0;
                            ctx.A1 = ctx.A1 << 16;
                            ps.WriteU32(ctx.S2, ctx.A1);
                            ctx.RA = 2147583012u;
                            MediEvil_game.func_800A43B8(ctx, mem);
                            long scaledY = (long)(int)ctx.V0 * (long)(int)ctx.S6;
                            ctx.LO = (uint)scaledY;
                            ctx.HI = (uint)(scaledY >> 32);
                            // Same computation for Y from S4+24, stored at entry+4.
                            ctx.A1 = ps.ReadU32(ctx.S4 + 24u);
                            ctx.A1 = ctx.A1 - 35u;
                            ctx.V1 = ctx.HI;
                            ctx.A0 = ctx.V1 + ctx.V0;
                            ctx.A0 = (uint)((int)ctx.A0 >> 6);
                            ctx.V1 = (uint)((int)ctx.V0 >> 31);
                            ctx.A0 = ctx.A0 - ctx.V1;
                            ctx.V1 = ctx.A0 << 3;
                            ctx.V1 = ctx.V1 + ctx.A0;
                            ctx.V1 = ctx.V1 << 2;
                            ctx.V1 = ctx.V1 - ctx.A0;
                            ctx.V1 = ctx.V1 << 1;
                            ctx.V0 = ctx.V0 - ctx.V1;
                            ctx.A1 = ctx.A1 + ctx.V0;
                            ctx.A1 = ctx.A1 << 16;
                            ps.WriteU32(ctx.S2 + 4u, ctx.A1);
                            ctx.RA = 2147583088u;
                            MediEvil_game.func_800A43B8(ctx, mem);
                            long scaledZ = (long)(int)ctx.V0 * (long)(int)ctx.S6;
                            ctx.LO = (uint)scaledZ;
                            ctx.HI = (uint)(scaledZ >> 32);
                            // Same for Z from S4+28; both branches below store it at entry+8.
                            ctx.A1 = ps.ReadU32(ctx.S4 + 28u);
                            ctx.A1 = ctx.A1 - 35u;
                            ctx.V1 = ctx.HI;
                            ctx.A0 = ctx.V1 + ctx.V0;
                            ctx.A0 = (uint)((int)ctx.A0 >> 6);
                            ctx.V1 = (uint)((int)ctx.V0 >> 31);
                            ctx.A0 = ctx.A0 - ctx.V1;
                            ctx.V1 = ctx.A0 << 3;
                            ctx.V1 = ctx.V1 + ctx.A0;
                            ctx.V1 = ctx.V1 << 2;
                            ctx.V1 = ctx.V1 - ctx.A0;
                            ctx.V1 = ctx.V1 << 1;
                            ctx.V0 = ctx.V0 - ctx.V1;
                            ctx.A1 = ctx.A1 + ctx.V0;
                            ctx.A1 = ctx.A1 << 16;
                            ctx.V0 = 1u;
                            // A2 (kept in S7) equal to 1 takes the wide range.
                            if (ctx.S7 != ctx.V0)
                            {
                                ps.WriteU32(ctx.S2 + 8u, ctx.A1);
                                ctx.RA = 2147583208u;
                                MediEvil_game.func_800A43B8(ctx, mem);
                                ctx.V0 = ctx.V0 & 63u;
                                // Narrow spread: (V0 & 63) − 31, in −31..32.
                                ctx.S1 = ctx.V0 - 31u;
                                ctx.RA = 2147583220u;
                                MediEvil_game.func_800A43B8(ctx, mem);
                                ctx.V0 = ctx.V0 & 63u;
                                ctx.S0 = ctx.V0 - 31u;
                            }
                            else
                            {
                                ps.WriteU32(ctx.S2 + 8u, ctx.A1);
                                ctx.RA = 2147583176u;
                                MediEvil_game.func_800A43B8(ctx, mem);
                                ctx.V0 = ctx.V0 & 255u;
                                // Wide spread: (V0 & 255) − 127, in −127..128.
                                ctx.S1 = ctx.V0 - 127u;
                                ctx.RA = 2147583188u;
                                MediEvil_game.func_800A43B8(ctx, mem);
                                ctx.V0 = ctx.V0 & 255u;
                                ctx.S0 = ctx.V0 - 127u;
                            }
                            // Both spreads are sign-extended from 16 bits; values in these ranges
                            // pass through unchanged.
                            ctx.S1 = ctx.S1 << 16;
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.S4);
                            ctx.S1 = (uint)((int)ctx.S1 >> 16);
                            // entry+16 = (S4 halfword 0 × S1 + halfword 4 × S0) × 4, with the
                            // halfwords signed. For example, 4096 × 10 + 0 gives 163840.
                            long productX0 = (long)(int)ctx.V0 * (long)(int)ctx.S1;
                            ctx.LO = (uint)productX0;
                            ctx.HI = (uint)(productX0 >> 32);
                            ctx.S0 = ctx.S0 << 16;
                            ctx.V1 = ctx.LO;
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.S4 + 4u);
                            ctx.S0 = (uint)((int)ctx.S0 >> 16);
                            long productX1 = (long)(int)ctx.V0 * (long)(int)ctx.S0;
                            ctx.LO = (uint)productX1;
                            ctx.HI = (uint)(productX1 >> 32);
                            ctx.T0 = ctx.LO;
                            ctx.V0 = ctx.V1 + ctx.T0;
                            ctx.V0 = ctx.V0 << 2;
                            ps.WriteU32(ctx.S2 + 16u, ctx.V0);
                            ctx.RA = 2147583284u;
                            MediEvil_game.func_800A43B8(ctx, mem);
                            // entry+20 uses halfwords 6 and 10, minus (V0 & 63) << 15 from a fresh
                            // call, so a low value of 2 subtracts 65536.
                            ctx.V1 = (uint)(short)ps.ReadU16(ctx.S4 + 6u);
                            long productY0 = (long)(int)ctx.V1 * (long)(int)ctx.S1;
                            ctx.LO = (uint)productY0;
                            ctx.HI = (uint)(productY0 >> 32);
                            ctx.A0 = ctx.LO;
                            ctx.V1 = (uint)(short)ps.ReadU16(ctx.S4 + 10u);
                            long productY1 = (long)(int)ctx.V1 * (long)(int)ctx.S0;
                            ctx.LO = (uint)productY1;
                            ctx.HI = (uint)(productY1 >> 32);
                            ctx.V0 = ctx.V0 & 63u;
                            ctx.V0 = ctx.V0 << 15;
                            ctx.V1 = ctx.LO;
                            ctx.V1 = ctx.A0 + ctx.V1;
                            ctx.V1 = ctx.V1 << 2;
                            ctx.V1 = ctx.V1 - ctx.V0;
                            ps.WriteU32(ctx.S2 + 20u, ctx.V1);
                            // entry+24 uses halfwords 12 and 16 in the same form, without the
                            // extra subtraction.
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.S4 + 12u);
                            long productZ0 = (long)(int)ctx.V0 * (long)(int)ctx.S1;
                            ctx.LO = (uint)productZ0;
                            ctx.HI = (uint)(productZ0 >> 32);
                            ctx.V1 = ctx.LO;
                            ctx.V0 = (uint)(short)ps.ReadU16(ctx.S4 + 16u);
                            long productZ1 = (long)(int)ctx.V0 * (long)(int)ctx.S0;
                            ctx.LO = (uint)productZ1;
                            ctx.HI = (uint)(productZ1 >> 32);
                            ctx.T0 = ctx.LO;
                            ctx.V0 = ctx.V1 + ctx.T0;
                            ctx.V0 = ctx.V0 << 2;
                            ps.WriteU32(ctx.S2 + 24u, ctx.V0);
                            ctx.RA = 2147583388u;
                            MediEvil_game.func_800A43B8(ctx, mem);
                            // Byte 39 gets V0 & 7 (0–7), which func_80017F30 adds to the quad's
                            // width and height bytes.
                            ctx.V0 = ctx.V0 & 7u;
                            ps.WriteU8(ctx.S2 + 39u, (byte)ctx.V0);
                            ctx.V0 = ctx.S5 - 1u;
                        }
                        // The counter is decremented on both the occupied and the filled path.
                        ctx.S5 = ctx.V0;
                        ctx.V0 = ctx.V0 << 16;
                        ctx.V0 = (uint)((int)ctx.V0 >> 16);
                        ctx.V1 = uint.MaxValue;
                    } while (ctx.V0 != ctx.V1);
                }
            }
        }
        // Restores RA and S0–S7 and frees the 56-byte frame.
        ctx.RA = ps.ReadU32(ctx.SP + 48u);
        ctx.S7 = ps.ReadU32(ctx.SP + 44u);
        ctx.S6 = ps.ReadU32(ctx.SP + 40u);
        ctx.S5 = ps.ReadU32(ctx.SP + 36u);
        ctx.S4 = ps.ReadU32(ctx.SP + 32u);
        ctx.S3 = ps.ReadU32(ctx.SP + 28u);
        ctx.S2 = ps.ReadU32(ctx.SP + 24u);
        ctx.S1 = ps.ReadU32(ctx.SP + 20u);
        ctx.S0 = ps.ReadU32(ctx.SP + 16u);
        ctx.SP = ctx.SP + 56u;
    }
}
