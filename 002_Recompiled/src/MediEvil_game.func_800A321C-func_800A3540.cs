/*
 * Fills an output block of halfwords at 528482304+96 from records picked out of tables the caller
 * supplies, then builds three halfwords at 528482304+128 from that block. func_800A321C picks
 * either one record or two records blended by a 12-bit weight, and calls helpers to fill the
 * block. func_800A3540 picks one 16-byte record and unpacks it inline. Both end in the same tail:
 * a linked record, found through the object in S6, either transforms the block or is transformed
 * by it, and the triple is built to match. Each expects RA and S0–S6 saved at SP+40 through SP+68,
 * pops 72 bytes on exit and returns the block address in V0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Takes these inputs. The low byte of A0 picks a word scale from the table at 2148401152+4088.
    /// A2 points to a descriptor. A3, T1 and S5 form the index A3*T1+S5 into the s16 table at
    /// A2+12. S6 is the owning object, whose record area base is the word reached through +20, +20,
    /// +12. Each s16 entry times the scale is a byte offset into that area.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A321C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148401152u;
        c.V0 = c.V0 + 4088u;
        // The low byte minus 48, times 4, is the offset into the word table; for example, a byte
        // of 50 reads the word at offset 8.
        c.S3 = c.A0 & 255u;
        c.V1 = c.S3 - 48u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A2 + 6u);
        c.T0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 & 2u;
        long prod1, prod2, prod3, prod4, prod5, prod6, prod7, prod8, prod9, prod10, prod11, prod12, prod13, prod14, prod15, prod16;
        // Bit 2 of the descriptor halfword at A2+6 chooses the two-record blend below; when it is
        // clear, execution falls through to the single-record path after this block.
        if (c.V0 == 0u)
        {
            c.V1 = c.A3 & 65535u;
        }
        else
        {
            c.V1 = c.A3 & 65535u;
            // The halfword at A1+8 indexes an array of 6-byte keys at A2+8, so key 3 sits at
            // offset 18. Each key holds two row numbers, at +0 and +2, and a blend weight at +4.
            c.V1 = mem.ReadU16(c.A1 + 8u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 << 1;
            c.A3 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.A3);
            c.V1 = c.T1 & 65535u;
            // Each row number times the row width T1, plus the column S5, indexes an s16 in the
            // table at A2+12; HI is kept only to mirror the full product.
            prod1 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod1;
            c.HI = (uint)(prod1 >> 32);
            c.T1 = c.LO;
            c.V0 = mem.ReadU16(c.A3 + 2u);
            prod2 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod2;
            c.HI = (uint)(prod2 >> 32);
            c.A0 = mem.ReadU32(c.A2 + 12u);
            c.V1 = c.S5 & 65535u;
            c.V0 = c.T1 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.A1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            // Each signed entry times the scale T0 is a byte offset; adding the record-area base
            // gives the first record in S0 and the second in S2.
            prod3 = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)prod3;
            c.HI = (uint)(prod3 >> 32);
            c.V1 = c.A1 + c.V1;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A0;
            c.T1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.V1);
            prod4 = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)prod4;
            c.HI = (uint)(prod4 >> 32);
            c.V0 = 528482304u;
            c.S4 = c.V0 + 96u;
            c.V0 = mem.ReadU32(c.S6 + 20u);
            c.S1 = mem.ReadU16(c.A3 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 20u);
            c.A3 = c.S1;
            c.V0 = mem.ReadU32(c.V0 + 12u);
            c.A2 = c.S4;
            c.S0 = c.V0 + c.T1;
            c.A0 = c.S0;
            c.V1 = c.LO;
            c.S2 = c.V0 + c.V1;
            c.A1 = c.S2;
            // func_800AC460 gets both records in A0 and A1, the output block in A2 and the weight
            // in A3; S0, S1, S2 and S4 are still needed after it returns.
            c.RA = 2148152056u;
            func_800AC460(c, m);
            c.V0 = 52u;
            // Only a selector byte of 52 takes the extra step, and only if bit 0 of byte 13 is set
            // in either record; otherwise control goes straight to L0.
            if (c.S3 != c.V0)
            {
                c.A0 = 4096u;
            }
            else
            {
                c.A0 = 4096u;
                c.V0 = mem.ReadU8(c.S0 + 13u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V1 = 4096u;
                }
                else
                {
                    c.V1 = 4096u;
                    c.V0 = mem.ReadU8(c.S2 + 13u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        goto L0;
                    }
                }
                // Bytes 10–12 of each record are signed and scaled by 128, then blended as
                // (a*(4096-w) + b*w) >> 12, so w = 0 gives the first record and w = 4096 the
                // second.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 10u);
                c.V1 = c.V1 - c.S1;
                c.V0 = c.V0 << 7;
                prod5 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prod5;
                c.HI = (uint)(prod5 >> 32);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S2 + 10u);
                c.T2 = c.LO;
                c.V0 = c.V0 << 7;
                prod6 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)prod6;
                c.HI = (uint)(prod6 >> 32);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 11u);
                c.T0 = c.LO;
                c.V0 = c.V0 << 7;
                prod7 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prod7;
                c.HI = (uint)(prod7 >> 32);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S2 + 11u);
                c.T1 = c.LO;
                c.V0 = c.V0 << 7;
                prod8 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)prod8;
                c.HI = (uint)(prod8 >> 32);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 12u);
                c.A3 = c.LO;
                c.V0 = c.V0 << 7;
                prod9 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prod9;
                c.HI = (uint)(prod9 >> 32);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S2 + 12u);
                c.A2 = c.LO;
                c.V0 = c.V0 << 7;
                prod10 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)prod10;
                c.HI = (uint)(prod10 >> 32);
                c.A1 = c.S4;
                c.V1 = 2148466688u;
                c.A0 = c.V1 + 14788u;
                c.V0 = c.T2 + c.T0;
                c.T0 = (uint)((int)c.V0 >> 12);
                c.V0 = c.T1 + c.A3;
                c.A3 = (uint)((int)c.V0 >> 12);
                // The three results go to halfwords 0, 8 and 16 of the block at 2148466688+14788,
                // which is passed to func_800A4F4C in A0 together with the output block in A1.
                mem.WriteU16(c.V1 + 14788u, (ushort)c.T0);
                mem.WriteU16(c.A0 + 8u, (ushort)c.A3);
                c.T7 = c.LO;
                c.V0 = c.A2 + c.T7;
                c.V0 = (uint)((int)c.V0 >> 12);
                mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
                c.RA = 2148152280u;
                func_800A4F4C(c, m);
                // A0 is reloaded because the call may overwrite it, and the blend below needs 4096
                // as the full weight.
                c.A0 = 4096u;
            }
            // Halfwords 4, 6 and 8 of the two records are blended with the same weights into
            // output halfwords 18, 20 and 22. With weight 1024, values 100 and 500 give (100*3072
            // + 500*1024) >> 12 = 200. The third result is stored at L1.
            L0:
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 4u);
            c.A0 = c.A0 - c.S1;
            prod11 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod11;
            c.HI = (uint)(prod11 >> 32);
            c.A1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
            prod12 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)prod12;
            c.HI = (uint)(prod12 >> 32);
            c.V1 = 528482304u;
            c.V1 = c.V1 + 96u;
            c.T0 = c.LO;
            c.V0 = c.A1 + c.T0;
            c.V0 = (uint)((int)c.V0 >> 12);
            mem.WriteU16(c.V1 + 18u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 6u);
            prod13 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod13;
            c.HI = (uint)(prod13 >> 32);
            c.A1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 6u);
            prod14 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)prod14;
            c.HI = (uint)(prod14 >> 32);
            c.T0 = c.LO;
            c.V0 = c.A1 + c.T0;
            c.V0 = (uint)((int)c.V0 >> 12);
            mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
            prod15 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)prod15;
            c.HI = (uint)(prod15 >> 32);
            c.A0 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 8u);
            prod16 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)prod16;
            c.HI = (uint)(prod16 >> 32);
            c.T0 = c.LO;
            c.V0 = c.A0 + c.T0;
            c.V0 = (uint)((int)c.V0 >> 12);
            goto L1;
        }
        // Single-record path: row A3*T1 plus column S5 indexes the s16 table at A2+12, and that
        // entry times T0 is the offset into the record area that gives S0.
        c.V0 = c.T1 & 65535u;
        long prod17 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)prod17;
        c.HI = (uint)(prod17 >> 32);
        c.V0 = c.S5 & 65535u;
        c.V1 = mem.ReadU32(c.A2 + 12u);
        c.T3 = c.LO;
        c.V0 = c.T3 + c.V0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)mem.ReadU16(c.V0);
        long prod18 = (long)(int)c.V0 * (long)(int)c.T0;
        c.LO = (uint)prod18;
        c.HI = (uint)(prod18 >> 32);
        c.V1 = 528482304u;
        c.V0 = mem.ReadU32(c.S6 + 20u);
        c.S1 = c.V1 + 96u;
        c.V0 = mem.ReadU32(c.V0 + 20u);
        c.A1 = c.S1;
        c.V0 = mem.ReadU32(c.V0 + 12u);
        c.T3 = c.LO;
        c.S0 = c.V0 + c.T3;
        c.A0 = c.S0;
        // func_800AC120 gets the record in A0 and the output block in A1.
        c.RA = 2148152508u;
        func_800AC120(c, m);
        c.V0 = 52u;
        // As on the blend path, selector 52 with bit 0 of byte 13 set copies bytes 10–12, signed
        // and times 128 but not blended, to halfwords 0, 8 and 16 of the 2148466688+14788 block,
        // then calls func_800A4F4C.
        if (c.S3 != c.V0)
        {
            c.V1 = 528482304u;
        }
        else
        {
            c.V1 = 528482304u;
            c.V0 = mem.ReadU8(c.S0 + 13u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.A2 = 2148466688u;
            }
            else
            {
                c.A2 = 2148466688u;
                c.A0 = c.A2 + 14788u;
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 10u);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.S0 + 12u);
                c.T0 = c.V0 << 7;
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 11u);
                c.A1 = c.S1;
                mem.WriteU16(c.A2 + 14788u, (ushort)c.T0);
                c.A3 = c.V0 << 7;
                c.V0 = c.V1 << 7;
                mem.WriteU16(c.A0 + 8u, (ushort)c.A3);
                mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
                c.RA = 2148152588u;
                func_800A4F4C(c, m);
                // V1 is reset because the call may overwrite it, and the copy below reaches the
                // output block through it.
                c.V1 = 528482304u;
            }
        }
        // Halfwords 4, 6 and 8 of the record are copied to output halfwords 18, 20 and 22; the
        // last store is shared with the blend path at L1.
        c.V0 = mem.ReadU16(c.S0 + 4u);
        c.V1 = c.V1 + 96u;
        mem.WriteU16(c.V1 + 18u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 6u);
        mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 8u);
        L1:
        mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
        // Shared tail: S2 and S3 start at zero, and at most one of them is set to a linked record
        // found through S6.
        c.V0 = 528482304u;
        c.S1 = c.V0 + 96u;
        c.S2 = 0u;
        // The lookup runs only when bit 32 of the halfword at S6+10 is set, the pointer table at
        // (S6+32)+32 is non-zero and its 4-byte slot S5 is non-zero.
        c.V0 = mem.ReadU16(c.S6 + 10u);
        c.V0 = c.V0 & 32u;
        if (c.V0 == 0u)
        {
            c.S3 = c.S2;
        }
        else
        {
            c.S3 = c.S2;
            c.A0 = mem.ReadU32(c.S6 + 32u);
            c.A1 = mem.ReadU32(c.A0 + 32u);
            if (c.A1 == 0u)
            {
                c.V1 = c.S5 & 65535u;
            }
            else
            {
                c.V1 = c.S5 & 65535u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.A1;
                c.A1 = mem.ReadU32(c.V0);
                if (c.A1 != 0u)
                {
                    // The flag byte for slot S5 is in the byte array at (S6+32)+20. Bit 2 puts the
                    // record in S2 and skips the bit-4 test; bit 4 alone puts it in S3.
                    c.V0 = mem.ReadU32(c.A0 + 20u);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU8(c.V0);
                    c.V0 = c.V1 & 2u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 & 4u;
                    }
                    else
                    {
                        c.V0 = c.V1 & 4u;
                        c.S2 = c.A1;
                        goto L2;
                    }
                    if (c.V0 != 0u)
                    {
                        c.S3 = c.A1;
                    }
                }
            }
        }
        // With S2 set, func_800A4E3C gets the block in A0, S2 in A1 and the block again in A2.
        // S2's halfwords 20, 24 and 28 are stored at 528482304+128..132 and passed with the block
        // to func_800A4880. That call fills SP+16, +20 and +24, whose halfwords plus output
        // halfwords 18–22 become the final triple.
        L2:
        if (c.S2 == 0u)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.S0 = 528482304u;
            c.S0 = c.S0 + 96u;
            c.A2 = c.S0;
            c.RA = 2148153140u;
            func_800A4E3C(c, m);
            c.V0 = mem.ReadU16(c.S2 + 20u);
            c.A0 = c.S1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 128u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 24u);
            c.A1 = 528482304u;
            c.A1 = c.A1 + 128u;
            c.At = 528482304u;
            mem.WriteU16(c.At + 130u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 28u);
            c.At = 528482304u;
            mem.WriteU16(c.At + 132u, (ushort)c.V0);
            c.A2 = c.SP + 16u;
            c.RA = 2148153196u;
            func_800A4880(c, m);
            c.V0 = mem.ReadU16(c.SP + 16u);
            c.V1 = mem.ReadU16(c.S1 + 18u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 128u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 20u);
            c.V1 = mem.ReadU16(c.S1 + 20u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 130u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 24u);
            c.V1 = mem.ReadU16(c.S1 + 22u);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            goto L3;
        }
        // With only S3 set, the operands swap: S3 goes in A0 and the block in A1. S3's halfwords
        // 20, 24 and 28, each added to output halfwords 18–22 and wrapped to 16 bits, form the
        // triple directly, with no func_800A4880 step.
        if (c.S3 == 0u)
        {
            c.A0 = c.S3;
        }
        else
        {
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.S0 = 528482304u;
            c.S0 = c.S0 + 96u;
            c.A2 = c.S0;
            c.RA = 2148153292u;
            func_800A4E3C(c, m);
            c.V0 = mem.ReadU16(c.S3 + 20u);
            c.V1 = mem.ReadU16(c.S1 + 18u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 128u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S3 + 24u);
            c.V1 = mem.ReadU16(c.S1 + 20u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 130u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S3 + 28u);
            c.V1 = mem.ReadU16(c.S1 + 22u);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            goto L3;
        }
        // With no linked record, output halfwords 18–22 are copied unchanged to
        // 528482304+128..132.
        c.A0 = c.S1;
        c.V0 = mem.ReadU16(c.A0 + 18u);
        c.At = 528482304u;
        mem.WriteU16(c.At + 128u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 20u);
        c.At = 528482304u;
        mem.WriteU16(c.At + 130u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 22u);
        L3:
        c.At = 528482304u;
        mem.WriteU16(c.At + 132u, (ushort)c.V0);
        // Restores RA and S0–S6 from SP+40..68 and pops 72 bytes, so SP must point at a frame laid
        // out that way on entry. V0 gets A0, which every path leaves as 528482304+96.
        c.RA = mem.ReadU32(c.SP + 68u);
        c.S6 = mem.ReadU32(c.SP + 64u);
        c.S5 = mem.ReadU32(c.SP + 60u);
        c.S4 = mem.ReadU32(c.SP + 56u);
        c.S3 = mem.ReadU32(c.SP + 52u);
        c.S2 = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.V0 = c.A0;
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Single-record variant with no scale table: the s16 entry at row A3*T1 plus column S5 of the
    /// table at A2+12 picks a 16-byte record, which is unpacked inline into the output block before
    /// the same tail as func_800A321C runs; A0 and T0 are not read as inputs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A3540(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = c.A3 & 65535u;
        c.V0 = c.T1 & 65535u;
        long prod = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)prod;
        c.HI = (uint)(prod >> 32);
        c.V0 = c.S5 & 65535u;
        c.V1 = mem.ReadU32(c.A2 + 12u);
        c.A0 = mem.ReadU32(c.S6 + 20u);
        c.T3 = c.LO;
        c.V0 = c.T3 + c.V0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.A0 + 20u);
        c.V0 = (uint)(short)mem.ReadU16(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 12u);
        // Entries are scaled by 16, so entry 3 selects the record at offset 48 from the
        // record-area base.
        c.V0 = c.V0 << 4;
        c.S0 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.S0);
        c.V1 = 528482304u;
        // Shifting left by 24 and then arithmetically right by 19 sign-extends the byte and
        // multiplies it by 32: 127 gives 4064 and 255 (that is, −1) gives −32. Bytes 0–8 fill
        // output halfwords 0 through 16 this way.
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 96u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 1u);
        c.V1 = c.V1 + 96u;
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 2u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 4u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 3u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 6u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 4u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 5u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 6u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 12u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 7u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.V0 = mem.ReadU8(c.S0 + 8u);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 19);
        mem.WriteU16(c.V1 + 16u, (ushort)c.V0);
        // Halfwords 10, 12 and 14 of the record are copied unchanged to output halfwords 18, 20
        // and 22; byte 9 is never read.
        c.V0 = mem.ReadU16(c.S0 + 10u);
        mem.WriteU16(c.V1 + 18u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 12u);
        mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 14u);
        c.S1 = c.V1;
        mem.WriteU16(c.S1 + 22u, (ushort)c.V0);
        // From here the tail matches func_800A321C. S6 may supply a linked record in S2 (flag bit
        // 2) or S3 (flag bit 4), and that choice decides how the triple at 528482304+128 is
        // formed.
        c.S2 = 0u;
        c.V0 = mem.ReadU16(c.S6 + 10u);
        c.V0 = c.V0 & 32u;
        if (c.V0 == 0u)
        {
            c.S3 = c.S2;
        }
        else
        {
            c.S3 = c.S2;
            c.A0 = mem.ReadU32(c.S6 + 32u);
            c.A1 = mem.ReadU32(c.A0 + 32u);
            if (c.A1 == 0u)
            {
                c.V1 = c.S5 & 65535u;
            }
            else
            {
                c.V1 = c.S5 & 65535u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.A1;
                c.A1 = mem.ReadU32(c.V0);
                if (c.A1 != 0u)
                {
                    c.V0 = mem.ReadU32(c.A0 + 20u);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU8(c.V0);
                    c.V0 = c.V1 & 2u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 & 4u;
                    }
                    else
                    {
                        c.V0 = c.V1 & 4u;
                        c.S2 = c.A1;
                        goto L0;
                    }
                    if (c.V0 != 0u)
                    {
                        c.S3 = c.A1;
                    }
                }
            }
        }
        // With S2 set, the block is combined with S2 by func_800A4E3C. The halfwords func_800A4880
        // leaves at SP+16, +20 and +24, plus output halfwords 18–22, become the triple.
        L0:
        if (c.S2 == 0u)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.S0 = 528482304u;
            c.S0 = c.S0 + 96u;
            c.A2 = c.S0;
            c.RA = 2148153140u;
            func_800A4E3C(c, m);
            c.V0 = mem.ReadU16(c.S2 + 20u);
            c.A0 = c.S1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 128u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 24u);
            c.A1 = 528482304u;
            c.A1 = c.A1 + 128u;
            c.At = 528482304u;
            mem.WriteU16(c.At + 130u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 28u);
            c.At = 528482304u;
            mem.WriteU16(c.At + 132u, (ushort)c.V0);
            c.A2 = c.SP + 16u;
            c.RA = 2148153196u;
            func_800A4880(c, m);
            c.V0 = mem.ReadU16(c.SP + 16u);
            c.V1 = mem.ReadU16(c.S1 + 18u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 128u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 20u);
            c.V1 = mem.ReadU16(c.S1 + 20u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 130u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 24u);
            c.V1 = mem.ReadU16(c.S1 + 22u);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            goto L1;
        }
        // With only S3 set, S3 is passed first and the block second, and S3's halfwords 20, 24 and
        // 28 plus output halfwords 18–22 form the triple.
        if (c.S3 == 0u)
        {
            c.A0 = c.S3;
        }
        else
        {
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.S0 = 528482304u;
            c.S0 = c.S0 + 96u;
            c.A2 = c.S0;
            c.RA = 2148153292u;
            func_800A4E3C(c, m);
            c.V0 = mem.ReadU16(c.S3 + 20u);
            c.V1 = mem.ReadU16(c.S1 + 18u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 128u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S3 + 24u);
            c.V1 = mem.ReadU16(c.S1 + 20u);
            c.V0 = c.V0 + c.V1;
            c.At = 528482304u;
            mem.WriteU16(c.At + 130u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S3 + 28u);
            c.V1 = mem.ReadU16(c.S1 + 22u);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            goto L1;
        }
        // With no linked record, output halfwords 18–22 are copied unchanged.
        c.A0 = c.S1;
        c.V0 = mem.ReadU16(c.A0 + 18u);
        c.At = 528482304u;
        mem.WriteU16(c.At + 128u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 20u);
        c.At = 528482304u;
        mem.WriteU16(c.At + 130u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 22u);
        L1:
        c.At = 528482304u;
        mem.WriteU16(c.At + 132u, (ushort)c.V0);
        // Same epilogue as func_800A321C: it restores RA and S0–S6 from SP+40..68, pops 72 bytes
        // and returns 528482304+96 in V0.
        c.RA = mem.ReadU32(c.SP + 68u);
        c.S6 = mem.ReadU32(c.SP + 64u);
        c.S5 = mem.ReadU32(c.SP + 60u);
        c.S4 = mem.ReadU32(c.SP + 56u);
        c.S3 = mem.ReadU32(c.SP + 52u);
        c.S2 = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.V0 = c.A0;
        c.SP = c.SP + 72u;
    }
}
