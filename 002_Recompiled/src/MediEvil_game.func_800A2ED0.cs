/*
 * Picks a record, or two records blended by a weight, and builds a work area at 0x1F800060. It
 * returns that address in V0. When bit 1 of the halfword at A2+6 is clear, one record at a table
 * offset is used. When it is set, two records and a weight are combined through func_800AC210, a
 * weighted blend of bytes 14–16 and a GTE interpolation of halfwords 8–12. An optional entry
 * reached through S6 can then add an offset before the halfwords at 0x1F800080–0x84 are written.
 * A1, A2, A3, T1, S5 and S6 are inputs that the caller must set.
 */
#pragma warning disable MA0048
#pragma warning disable RCS1021

using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2ED0(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException if m is any IMemory other than PSMemory.
        var mem = (PSMemory)m;
        c.V0 = 0x800E0000;
        c.V0 = c.V0 + 0xFF8;
        // S4 keeps the low byte of A0 for the later test against 53. The table word T0 is read
        // from 0x800E0FF8 + (S4 - 48) * 4, so S4 = 50 reads 0x800E1000. T0 later scales every
        // table offset.
        c.S4 = c.A0 & 0xFF;
        c.V1 = c.S4 - 48;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A2 + 6);
        c.T0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 & 2;
        // Bit 1 of the halfword at A2+6 chooses the path. When it is clear, this branch only sets
        // S0 and control continues at the single-record code below.
        if (c.V0 == 0)
        {
            c.S0 = c.SP + 32;
        }
        else
        {
            c.S0 = c.SP + 32;
            // The halfword at A1+8 selects a 6-byte entry of three halfwords in the array at
            // ReadU32(A2+8). For example, a value of 3 gives byte offset 18. The entry's third
            // halfword becomes the weight S1.
            c.V1 = mem.ReadU16(c.A1 + 8);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A2 + 8);
            c.V0 = c.V0 << 1;
            c.A3 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.A3);
            c.V1 = c.T1 & 0xFFFF;
            // Each product is a signed 32-bit multiply into LO and HI. Only LO is used afterwards.
            long d0 = (long) (int) c.V0 * (long) (int) c.V1;
            c.LO = (uint) d0;
            c.HI = (uint) (d0 >> 32);
            c.T1 = c.LO;
            c.V0 = mem.ReadU16(c.A3 + 2);
            long d1 = (long) (int) c.V0 * (long) (int) c.V1;
            c.LO = (uint) d1;
            c.HI = (uint) (d1 >> 32);
            c.A0 = mem.ReadU32(c.A2 + 12);
            c.V1 = c.S5 & 0xFFFF;
            // Each scaled entry halfword, plus S5 & 0xFFFF, indexes the signed-halfword table at
            // ReadU32(A2+12). The table value times T0 is a byte offset.
            c.V0 = c.T1 + c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.A1 = c.LO;
            c.V0 = (uint) (short) mem.ReadU16(c.V0);
            long d2 = (long) (int) c.V0 * (long) (int) c.T0;
            c.LO = (uint) d2;
            c.HI = (uint) (d2 >> 32);
            c.V1 = c.A1 + c.V1;
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 + c.A0;
            c.T1 = c.LO;
            c.V0 = (uint) (short) mem.ReadU16(c.V1);
            long d3 = (long) (int) c.V0 * (long) (int) c.T0;
            c.LO = (uint) d3;
            c.HI = (uint) (d3 >> 32);
            c.V0 = mem.ReadU32(c.S6 + 20);
            c.A2 = c.S0;
            c.V0 = mem.ReadU32(c.V0 + 20);
            c.S1 = mem.ReadU16(c.A3 + 4);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.A3 = c.S1;
            // S2 and S3 are the two records, each at its offset from the base found by following
            // ReadU32(S6+20), then +20, then +12.
            c.S2 = c.V0 + c.T1;
            c.A0 = c.S2;
            c.V1 = c.LO;
            c.S3 = c.V0 + c.V1;
            c.A1 = c.S3;
            // func_800AC210 receives the two records in A0 and A1, the stack buffer SP+32 in A2
            // and the weight in A3. That buffer is then passed with 0x1F800060 to func_800AC00C.
            c.RA = 0x800A2FA4;
            func_800AC210(c, m);
            c.A0 = c.S0;
            c.V0 = 0x1F800000;
            c.S0 = c.V0 + 0x60;
            c.A1 = c.S0;
            c.RA = 0x800A2FB8;
            func_800AC00C(c, m);
            // Bytes 14–16 are blended only when S4 is 53 and bit 0 of byte 17 is set in either
            // record. Otherwise control reaches L0 with A0 already set to 0x1F800000.
            c.V0 = 53;
            if (c.S4 != c.V0)
            {
                c.A0 = 0x1F800000;
            }
            else
            {
                c.A0 = 0x1F800000;
                c.V0 = mem.ReadU8(c.S2 + 17);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0)
                {
                    c.V1 = 0x1000;
                }
                else
                {
                    c.V1 = 0x1000;
                    c.V0 = mem.ReadU8(c.S3 + 17);
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0)
                    {
                        goto L0;
                    }
                }

                // Each signed byte is shifted left by 7 and weighted: the first record's by 0x1000
                // - S1 and the second's by S1. The two are summed and shifted right by 12. With S1
                // = 0x800 and bytes 10 and 20: (1280*2048 + 2560*2048) >> 12 = 1920, which is 15
                // << 7.
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S2 + 14);
                c.V1 = c.V1 - c.S1;
                c.V0 = c.V0 << 7;
                long d4 = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) d4;
                c.HI = (uint) (d4 >> 32);
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S3 + 14);
                c.T2 = c.LO;
                c.V0 = c.V0 << 7;
                long d5 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) d5;
                c.HI = (uint) (d5 >> 32);
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S2 + 15);
                c.T0 = c.LO;
                c.V0 = c.V0 << 7;
                long d6 = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) d6;
                c.HI = (uint) (d6 >> 32);
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S3 + 15);
                c.T1 = c.LO;
                c.V0 = c.V0 << 7;
                long d7 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) d7;
                c.HI = (uint) (d7 >> 32);
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S2 + 16);
                c.A3 = c.LO;
                c.V0 = c.V0 << 7;
                long d8 = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) d8;
                c.HI = (uint) (d8 >> 32);
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S3 + 16);
                c.A2 = c.LO;
                c.V0 = c.V0 << 7;
                long d9 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) d9;
                c.HI = (uint) (d9 >> 32);
                c.A1 = c.S0;
                c.V1 = 0x800F0000;
                c.A0 = c.V1 + 0x39C4;
                c.V0 = c.T2 + c.T0;
                c.T0 = (uint) ((int) c.V0 >> 12);
                c.V0 = c.T1 + c.A3;
                c.A3 = (uint) ((int) c.V0 >> 12);
                // The three blended values are stored at 0x800F39C4, +8 and +16. func_800A4F4C is
                // then called with that block in A0 and 0x1F800060 in A1.
                mem.WriteU16(c.V1 + 0x39C4, (ushort) (c.T0 & 0xFFFF));
                mem.WriteU16(c.A0 + 8, (ushort) (c.A3 & 0xFFFF));
                c.T7 = c.LO;
                c.V0 = c.A2 + c.T7;
                c.V0 = (uint) ((int) c.V0 >> 12);
                mem.WriteU16(c.A0 + 16, (ushort) (c.V0 & 0xFFFF));
                c.RA = 0x800A3098;
                func_800A4F4C(c, m);
                c.A0 = 0x1F800000;
            }

            // L0 stores the second record's halfwords 8, 10 and 12 minus the first record's into
            // 0x1F800072–0x76. The differences wrap to 16 bits.
            L0:
            c.V0 = mem.ReadU16(c.S3 + 8);
            c.V1 = mem.ReadU16(c.S2 + 8);
            c.A0 = c.A0 + 96;
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 18, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.S3 + 10);
            c.V1 = mem.ReadU16(c.S2 + 10);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 20, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.S3 + 12);
            c.V1 = mem.ReadU16(c.S2 + 12);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 22, (ushort) (c.V0 & 0xFFFF));
            // The GTE gets the first record's halfwords 8–12 in registers 25–27, the differences
            // in 9–11 and the weight S1 in 8. After Gpl, registers 25–27 overwrite the differences
            // at 0x1F800072.
            c.V0 = c.S2 + 8;
            c.T4 = mem.ReadU16(c.V0);
            c.T5 = mem.ReadU16(c.V0 + 2);
            c.T6 = mem.ReadU16(c.V0 + 4);
            Gte.Write(25, c.T4);
            Gte.Write(26, c.T5);
            Gte.Write(27, c.T6);
            c.T3 = 0x1F800000;
            c.T3 = c.T3 + 0x72;
            c.T4 = mem.ReadU16(c.T3);
            c.T5 = mem.ReadU16(c.T3 + 2);
            c.T6 = mem.ReadU16(c.T3 + 4);
            Gte.Write(9, c.T4);
            Gte.Write(10, c.T5);
            Gte.Write(11, c.T6);
            Gte.Write(8, c.S1);
            Gte.Gpl(12, false);
            c.T3 = 0x1F800000;
            c.T3 = c.T3 + 0x72;
            c.T4 = Gte.Read(25);
            c.T5 = Gte.Read(26);
            c.T6 = Gte.Read(27);
            mem.WriteU16(c.T3, (ushort) (c.T4 & 0xFFFF));
            mem.WriteU16(c.T3 + 2, (ushort) (c.T5 & 0xFFFF));
            mem.WriteU16(c.T3 + 4, (ushort) (c.T6 & 0xFFFF));
            // Both paths reach L1 with V0 = 0x1F800000.
            c.V0 = 0x1F800000;
            goto L1;
        }

        // The single-record index is (A3 & 0xFFFF) * (T1 & 0xFFFF) + (S5 & 0xFFFF). For example,
        // A3 = 2, T1 = 10 and S5 = 3 give index 23, which is byte 46 of the table at
        // ReadU32(A2+12).
        c.V1 = c.A3 & 0xFFFF;
        c.V0 = c.T1 & 0xFFFF;
        long d10 = (long) (int) c.V1 * (long) (int) c.V0;
        c.LO = (uint) d10;
        c.HI = (uint) (d10 >> 32);
        c.V0 = c.S5 & 0xFFFF;
        c.V1 = mem.ReadU32(c.A2 + 12);
        c.T3 = c.LO;
        c.V0 = c.T3 + c.V0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint) (short) mem.ReadU16(c.V0);
        long d11 = (long) (int) c.V0 * (long) (int) c.T0;
        c.LO = (uint) d11;
        c.HI = (uint) (d11 >> 32);
        c.V1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S6 + 20);
        c.S1 = c.V1 + 0x60;
        c.V0 = mem.ReadU32(c.V0 + 20);
        c.A1 = c.S1;
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.T3 = c.LO;
        // The table value times T0 locates the record S0 from the same base the blended path uses.
        c.S0 = c.V0 + c.T3;
        c.A0 = c.S0;
        c.RA = 0x800A31A4;
        // Here the record itself, not a stack buffer, is passed to func_800AC00C along with
        // 0x1F800060.
        func_800AC00C(c, m);
        c.V0 = 53;
        if (c.S4 != c.V0)
        {
            c.V1 = 0x1F800000;
        }
        else
        {
            c.V1 = 0x1F800000;
            c.V0 = mem.ReadU8(c.S0 + 17);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0)
            {
                c.A2 = 0x800F0000;
            }
            else
            {
                // With S4 = 53 and bit 0 of byte 17 set, bytes 14–16 are stored unblended, each
                // sign-extended and shifted left by 7. For example, -3 becomes -384, stored as
                // 0xFE80. The same func_800A4F4C call follows.
                c.A2 = 0x800F0000;
                c.A0 = c.A2 + 0x39C4;
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S0 + 14);
                c.V1 = (uint) (sbyte) mem.ReadU8(c.S0 + 16);
                c.T0 = c.V0 << 7;
                c.V0 = (uint) (sbyte) mem.ReadU8(c.S0 + 15);
                c.A1 = c.S1;
                mem.WriteU16(c.A2 + 0x39C4, (ushort) (c.T0 & 0xFFFF));
                c.A3 = c.V0 << 7;
                c.V0 = c.V1 << 7;
                mem.WriteU16(c.A0 + 8, (ushort) (c.A3 & 0xFFFF));
                mem.WriteU16(c.A0 + 16, (ushort) (c.V0 & 0xFFFF));
                c.RA = 0x800A31F4;
                func_800A4F4C(c, m);
                c.V1 = 0x1F800000;
            }
        }

        // The record's halfwords 8, 10 and 12 are copied unchanged into 0x1F800072–0x76, the slot
        // the other path fills through the GTE.
        c.V0 = mem.ReadU16(c.S0 + 8);
        c.V1 = c.V1 + 96;
        mem.WriteU16(c.V1 + 18, (ushort) (c.V0 & 0xFFFF));
        c.V0 = mem.ReadU16(c.S0 + 10);
        mem.WriteU16(c.V1 + 20, (ushort) (c.V0 & 0xFFFF));
        c.V0 = mem.ReadU16(c.S0 + 12);
        mem.WriteU16(c.V1 + 22, (ushort) (c.V0 & 0xFFFF));
        c.V0 = 0x1F800000;

        L1:
        c.S1 = c.V0 + 96;
        // S2 and S3 stay 0 unless three things hold: bit 5 of the halfword at S6+10 is set, the
        // table at ReadU32(ReadU32(S6+32)+32) is nonzero, and its word at index S5 & 0xFFFF is
        // nonzero.
        c.S2 = 0;
        c.V0 = mem.ReadU16(c.S6 + 10);
        c.V0 = c.V0 & 0x20;
        if (c.V0 == 0)
        {
            c.S3 = c.S2;
        }
        else
        {
            c.S3 = c.S2;
            c.A0 = mem.ReadU32(c.S6 + 32);
            c.A1 = mem.ReadU32(c.A0 + 32);
            if (c.A1 == 0)
            {
                c.V1 = c.S5 & 0xFFFF;
            }
            else
            {
                c.V1 = c.S5 & 0xFFFF;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.A1;
                c.A1 = mem.ReadU32(c.V0);
                if (c.A1 != 0)
                {
                    // The flag byte at ReadU32(A0+20) + index sets the entry's role: bit 1 makes
                    // it S2, otherwise bit 2 makes it S3. If both bits are set, S2 wins because
                    // the goto skips the bit 2 test.
                    c.V0 = mem.ReadU32(c.A0 + 20);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU8(c.V0);
                    c.V0 = c.V1 & 2;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 & 4;
                    }
                    else
                    {
                        c.V0 = c.V1 & 4;
                        c.S2 = c.A1;
                        goto L2;
                    }

                    if (c.V0 != 0)
                    {
                        c.S3 = c.A1;
                    }
                }
            }
        }

        L2:
        if (c.S2 == 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            // With S2 set, func_800A4E3C gets 0x1F800060 in A0 and A2 and the entry in A1. The
            // entry's halfwords 20, 24 and 28 are staged at 0x1F800080 for func_800A4880.
            c.A0 = c.S1;
            c.A1 = c.S2;
            c.S0 = 0x1F800000;
            c.S0 = c.S0 + 0x60;
            c.A2 = c.S0;
            c.RA = 0x800A3734;
            func_800A4E3C(c, m);
            c.V0 = mem.ReadU16(c.S2 + 20);
            c.A0 = c.S1;
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x80, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.S2 + 24);
            c.A1 = 0x1F800000;
            c.A1 = c.A1 + 0x80;
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x82, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.S2 + 28);
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x84, (ushort) (c.V0 & 0xFFFF));
            c.A2 = c.SP + 16;
            c.RA = 0x800A376C;
            // func_800A4880 takes 0x1F800060 and the staged 0x1F800080 and fills SP+16, +20 and
            // +24.
            func_800A4880(c, m);
            // Each stack result is added to the matching halfword at 0x72–0x76 and stored over
            // 0x80–0x84.
            c.V0 = mem.ReadU16(c.SP + 16);
            c.V1 = mem.ReadU16(c.S1 + 18);
            c.V0 = c.V0 + c.V1;
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x80, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.SP + 20);
            c.V1 = mem.ReadU16(c.S1 + 20);
            c.V0 = c.V0 + c.V1;
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x82, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.SP + 24);
            c.V1 = mem.ReadU16(c.S1 + 22);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            goto L3;
        }

        if (c.S3 == 0)
        {
            c.A0 = c.S3;
        }
        else
        {
            // With only S3 set, func_800A4E3C takes the entry first and 0x1F800060 second. The
            // entry's halfwords 20, 24 and 28 are added directly to 0x72–0x76, with no
            // func_800A4880 call.
            c.A0 = c.S3;
            c.A1 = c.S1;
            c.S0 = 0x1F800000;
            c.S0 = c.S0 + 0x60;
            c.A2 = c.S0;
            c.RA = 0x800A37CC;
            func_800A4E3C(c, m);
            c.V0 = mem.ReadU16(c.S3 + 20);
            c.V1 = mem.ReadU16(c.S1 + 18);
            c.V0 = c.V0 + c.V1;
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x80, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.S3 + 24);
            c.V1 = mem.ReadU16(c.S1 + 20);
            c.V0 = c.V0 + c.V1;
            c.At = 0x1F800000;
            mem.WriteU16(c.At + 0x82, (ushort) (c.V0 & 0xFFFF));
            c.V0 = mem.ReadU16(c.S3 + 28);
            c.V1 = mem.ReadU16(c.S1 + 22);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            goto L3;
        }

        // With neither entry set, 0x72–0x76 are copied to 0x80–0x84 as they are.
        c.A0 = c.S1;
        c.V0 = mem.ReadU16(c.A0 + 18);
        c.At = 0x1F800000;
        mem.WriteU16(c.At + 0x80, (ushort) (c.V0 & 0xFFFF));
        c.V0 = mem.ReadU16(c.A0 + 20);
        c.At = 0x1F800000;
        mem.WriteU16(c.At + 0x82, (ushort) (c.V0 & 0xFFFF));
        c.V0 = mem.ReadU16(c.A0 + 22);
        // All three branches arrive at L3 with the third sum in V0 and store it at 0x1F800084.
        L3:
        c.At = 0x1F800000;
        mem.WriteU16(c.At + 0x84, (ushort) (c.V0 & 0xFFFF));
        // RA and S0–S6 are restored from SP+40 through SP+68, and the 72-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        // The return value is A0, which every branch leaves at 0x1F800060.
        c.V0 = c.A0;
        c.SP = c.SP + 72;
    }
}
