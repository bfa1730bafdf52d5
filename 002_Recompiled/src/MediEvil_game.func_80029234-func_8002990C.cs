/*
 * Six routines work on the emulated CPU state: each takes the register file and memory, reserves a
 * frame below c.SP for the registers it changes, and restores them before returning. func_80029234
 * and func_8002984C copy a 44-byte table onto the stack, pass it through func_800A403C and
 * func_800A48D0, and keep the resulting pointer at offset 28 or 32 of a shared block.
 * func_800292F4 and func_8002990C later hand that same stored pointer to func_800A4B5C and
 * func_800A42B4, so each must run after its matching setup. func_80029338 fills one 40-byte record
 * in a ring reached through a global pointer. func_80029470 walks a ring with the same layout,
 * projects each live record with the GTE and turns it into a depth-sorted screen quad.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80029234(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;


        // The 72-byte frame holds the copied table in bytes 16–59 and saves S0 and RA at 64 and
        // 68.
        c.SP = c.SP - 72;
        c.V1 = c.SP + 16;
        // V0 walks the source table, and A0 marks the point 32 bytes in, where the 16-byte block
        // loop stops.
        c.V0 = 2148270080u;
        c.V0 = c.V0 + 21772;
        c.A0 = c.V0 + 32;
        mem.WriteU32(c.SP + 68, c.RA);
        mem.WriteU32(c.SP + 64, c.S0);
        // Two 16-byte blocks are copied. After the second, V0 equals A0 and the loop exits before
        // V1 advances, so V1 is bumped below to SP+48.
        do
        {
            Interrupts.Poll(c, m);
        c.T0 = mem.ReadU32(c.V0);
        c.T1 = mem.ReadU32(c.V0 + 4);
        c.T2 = mem.ReadU32(c.V0 + 8);
        c.T3 = mem.ReadU32(c.V0 + 12);
        mem.WriteU32(c.V1, c.T0);
        mem.WriteU32(c.V1 + 4, c.T1);
        mem.WriteU32(c.V1 + 8, c.T2);
        mem.WriteU32(c.V1 + 12, c.T3);
        c.V0 = c.V0 + 16;
        if (c.V0 == c.A0) break;
        c.V1 = c.V1 + 16;
        } while (true);
        c.V1 = c.V1 + 16;
        c.A0 = 4;
        c.A1 = 0;
        // The last 12 bytes complete a 44-byte copy. The source starts 44 bytes before
        // func_8002984C's, so the two tables sit back to back.
        c.T0 = mem.ReadU32(c.V0);
        c.T1 = mem.ReadU32(c.V0 + 4);
        c.T2 = mem.ReadU32(c.V0 + 8);
        mem.WriteU32(c.V1, c.T0);
        mem.WriteU32(c.V1 + 4, c.T1);
        mem.WriteU32(c.V1 + 8, c.T2);
        // RA is set to the return address before each call, so the callee sees the register as the
        // hardware would.
        c.RA = 0x800292A0u;
        func_800A403C(c, m);
        c.A0 = c.SP + 16;
        c.A1 = 2148466688u;
        c.A1 = c.A1 + 14756;
        c.A2 = 128;
        c.S0 = 2148466688u;
        c.S0 = c.S0 - 8068;
        c.A3 = 0;
        // The result of func_800A403C, called with 4 and 0, is kept at S0+28, where func_800292F4
        // reads it later.
        mem.WriteU32(c.S0 + 28, c.V0);
        c.RA = 0x800292C4u;
        // This call receives the stack copy, a second table address, 128 and 0. Its result is
        // stored into the first word of the object held at S0+28.
        func_800A48D0(c, m);
        c.V1 = mem.ReadU32(c.S0 + 28);
        mem.WriteU32(c.V1, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 28);
        c.A1 = mem.ReadU32(c.GP + 1504);
        c.A0 = mem.ReadU32(c.V0);
        c.A2 = 0;
        c.RA = 0x800292E4u;
        // That first word is read back and passed along with the global word at GP+1504.
        func_8009F530(c, m);
        c.RA = mem.ReadU32(c.SP + 68);
        c.S0 = mem.ReadU32(c.SP + 64);
        c.SP = c.SP + 72;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800292F4(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;


        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148466688u;
        c.S0 = c.S0 - 8068;
        mem.WriteU32(c.SP + 20, c.RA);
        // This uses the same shared block as func_80029234. The word inside the object goes to
        // func_800A4B5C first, then the object pointer itself goes to func_800A42B4.
        c.V0 = mem.ReadU32(c.S0 + 28);
        c.A0 = mem.ReadU32(c.V0);
        c.RA = 0x8002931Cu;
        func_800A4B5C(c, m);
        c.A0 = mem.ReadU32(c.S0 + 28);
        c.RA = 0x80029328u;
        func_800A42B4(c, m);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80029338(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;


        c.V0 = 2148466688u;
        // A double indirection through a global reaches a header whose word at +44 is read next.
        // In that ring, +32 is the record array, +24 the record count and +52 the next index.
        c.V0 = mem.ReadU32(c.V0 - 8040);
        c.SP = c.SP - 40;
        mem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        mem.WriteU32(c.SP + 36, c.RA);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = mem.ReadU32(c.V0);

        c.S3 = c.A1;
        c.S0 = mem.ReadU32(c.V0 + 44);
        c.S4 = c.A2;
        c.A0 = mem.ReadU16(c.S0 + 52);
        c.V1 = mem.ReadU32(c.S0 + 32);
        // The index is multiplied by 40 using shifts, as (i*4+i)*8. For i = 3 that is 120, so S1 =
        // base+120.
        c.V0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 3;
        c.S1 = c.V1 + c.V0;
        // With A3 zero, the record is filled only when its word at +32 is zero. Any nonzero A3
        // forces the overwrite.
        if (c.A3 == 0)
        {
            c.V0 = mem.ReadU32(c.S1 + 32);
        }
        if (c.A3 != 0 || c.V0 == 0)
        {
        c.V1 = mem.ReadU16(c.S0 + 24);

        // The advanced index is stored first and reset to 0 if it reached the count, so with a
        // count of 8, index 7 wraps to 0.
        c.V0 = c.A0 + 1;
        mem.WriteU16(c.S0 + 52, (ushort)(c.V0));
        c.V0 = c.V0 & 0xFFFF;
        if (c.V0 == c.V1)
        {
            mem.WriteU16(c.S0 + 52, (ushort)(0));
        }
        c.RA = 0x800293C0u;
        func_800A43B8(c, m);
        c.A0 = mem.ReadU16(c.S0 + 28);
        c.V1 = mem.ReadU16(c.S0 + 30);
        // V1 is the span between the u16 bounds at +28 and +30.
        c.V1 = c.V1 - c.A0;
            if (c.V1 != 0)
            {
                // C# would throw on int.MinValue / -1, so that case gets fixed results here
                // instead.
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0x00000000;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            // The word at +32 becomes the low bound plus the signed remainder of func_800A43B8's
            // result divided by the span. Bounds 10 and 30 with a result of 47 give 10 + 47 % 20 =
            // 17. A result that is negative as an int yields a negative remainder.
            c.V1 = c.HI;

        c.A0 = c.A0 + c.V1;
        mem.WriteU32(c.S1 + 32, c.A0);
        // Three words from the A0 argument are stored shifted left 16 at +0, +4 and +8. Three
        // words from A1 go unchanged to +16..+24, and one word from A2 goes to +36.
        c.V0 = mem.ReadU32(c.S2);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S1, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 4);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S1 + 4, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 8);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S1 + 8, c.V0);
        c.V0 = mem.ReadU32(c.S3);
        mem.WriteU32(c.S1 + 16, c.V0);
        c.V0 = mem.ReadU32(c.S3 + 4);
        mem.WriteU32(c.S1 + 20, c.V0);
        c.V0 = mem.ReadU32(c.S3 + 8);
        mem.WriteU32(c.S1 + 24, c.V0);
        c.V0 = mem.ReadU32(c.S4);
        mem.WriteU32(c.S1 + 36, c.V0);
        c.RA = 0x80029444u;
        func_800A43B8(c, m);
        // A second func_800A43B8 result gives a byte from 4 to 11 at +39. That byte lies inside
        // the word written at +36, so it must be written after it.
        c.V0 = c.V0 & 0x7;
        c.V0 = c.V0 + 4;
        mem.WriteU8(c.S1 + 39, (byte)(c.V0));
        }
        c.RA = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80029470(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;


        // A global word selects one pointer from the array at A0+12. That pointer becomes S1, the
        // output records written 40 bytes apiece.
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.SP = c.SP - 72;
        mem.WriteU32(c.SP + 56, c.S4);
        c.S4 = c.A1;
        mem.WriteU32(c.SP + 68, c.RA);
        mem.WriteU32(c.SP + 64, c.S6);
        mem.WriteU32(c.SP + 60, c.S5);
        mem.WriteU32(c.SP + 52, c.S3);
        mem.WriteU32(c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 44, c.S1);
        mem.WriteU32(c.SP + 40, c.S0);
        c.A1 = mem.ReadU32(c.A0 + 8);
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.S5 = mem.ReadU32(c.A1 + 44);
        c.S1 = mem.ReadU32(c.A0 + 12);
        c.V0 = mem.ReadU16(c.A1 + 10);
        // S6 is the entry of the table at GP+1984 chosen by the header's word at +48. Its bytes at
        // +2 and +3 are base sizes used below.
        c.A0 = mem.ReadU32(c.GP + 1984);
        c.V0 = c.V0 & 0x40;
        c.S3 = mem.ReadU32(c.S5 + 32);
        c.V1 = mem.ReadU32(c.S5 + 48);
        c.S2 = mem.ReadU16(c.S5 + 24);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.S6 = mem.ReadU32(c.V1);
        // Nothing is built when bit 0x40 of the u16 at A1+10 is set, or when bit 0x4 of the
        // header's u16 at +2 is set.
        if (c.V0 == 0)
        {
        c.V0 = mem.ReadU16(c.S5 + 2);

        c.V0 = c.V0 & 0x4;
        if (c.V0 != 0)
        {
            c.S0 = c.S4 + 160;
        }
        else
        {
        c.S0 = c.S4 + 160;
        c.A1 = mem.ReadU32(c.A1 + 12);
        c.A2 = 528482304u;
        c.A2 = mem.ReadU32(c.A2 + 52);
        c.At = 528482304u;
        mem.WriteU32(c.At + 56, c.A1);
        c.A0 = c.S0;
        c.RA = 0x80029510u;
        // func_800A4E3C works on S4+160, using the word from A1+12 and the block pointed to by the
        // global at +52.
        func_800A4E3C(c, m);
        c.A2 = 528482304u;
        c.A2 = mem.ReadU32(c.A2 + 56);
        c.V1 = mem.ReadU32(c.S4 + 124);
        c.V0 = mem.ReadU16(c.A2 + 20);
        c.V1 = mem.ReadU16(c.V1 + 116);
        c.A0 = c.S0;
        // Three u16 differences form a vector at SP+16: the object at global+56 (offsets 20, 24,
        // 28) minus the one at S4+124 (offsets 116, 120, 124). func_800A4880 receives this vector,
        // S4+160 and the block's offset 20.
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 16, (ushort)(c.V0));
        c.V1 = mem.ReadU32(c.S4 + 124);
        c.V0 = mem.ReadU16(c.A2 + 24);
        c.V1 = mem.ReadU16(c.V1 + 120);
        c.A1 = c.SP + 16;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 18, (ushort)(c.V0));
        c.V1 = mem.ReadU32(c.S4 + 124);
        c.V0 = mem.ReadU16(c.A2 + 28);
        c.A2 = 528482304u;
        c.A2 = mem.ReadU32(c.A2 + 52);
        c.V1 = mem.ReadU16(c.V1 + 124);
        c.A2 = c.A2 + 20;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        c.RA = 0x8002956Cu;
        func_800A4880(c, m);
        // Eight words of that block load GTE control registers 0–7, with the rotation matrix in
        // 0–4 and the translation in 5–7. Every RTPS below uses them.
        c.T7 = 528482304u;
        c.T7 = mem.ReadU32(c.T7 + 52);
        c.T4 = mem.ReadU32(c.T7);
        c.T5 = mem.ReadU32(c.T7 + 4);
        Gte.WriteControl(0, c.T4, 0x80029580u);
        Gte.WriteControl(1, c.T5, 0x80029584u);
        c.T4 = mem.ReadU32(c.T7 + 8);
        c.T5 = mem.ReadU32(c.T7 + 12);
        c.T6 = mem.ReadU32(c.T7 + 16);
        Gte.WriteControl(2, c.T4, 0x80029594u);
        Gte.WriteControl(3, c.T5, 0x80029598u);
        Gte.WriteControl(4, c.T6, 0x8002959Cu);
        c.T4 = mem.ReadU32(c.T7 + 20);
        c.T5 = mem.ReadU32(c.T7 + 24);
        Gte.WriteControl(5, c.T4, 0x800295A8u);
        c.T6 = mem.ReadU32(c.T7 + 28);
        Gte.WriteControl(6, c.T5, 0x800295B0u);
        Gte.WriteControl(7, c.T6, 0x800295B4u);
        // The loop runs once per record. S2 is count-1 on entry and the exit test runs before each
        // decrement, so a count of 3 gives passes at 2, 1 and 0. A count of 0 skips the loop.
        c.V0 = c.S2;
        if (c.V0 == 0)
        {
            c.S2 = c.S2 - 1;
        }
        else
        {
        c.S2 = c.S2 - 1;
        c.V0 = 2148401152u;
        c.T4 = c.V0 - 11048;
        // T2 keeps the low 24 bits of a word and T3 keeps the top 8.
        c.T2 = 16711680u;
        c.T2 = c.T2 | 65535;
        c.T3 = 4278190080u;
        // Setting T0 = record+38 and A2 = output+26 lets fixed offsets reach both records. T0-6 is
        // the record's word at +32, which must be nonzero for the record to be drawn.
        c.A2 = c.S1 + 26;
        c.T0 = c.S3 + 38;
        do
        {
            Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.T0 - 6);
        if (c.V0 != 0)
        {
        // Signed halves at record offsets 2, 6 and 10 form the vertex passed to RTPS through GTE
        // data registers 0 and 1.
        c.V0 = (uint)(int)(short)mem.ReadU16(c.S3 + 2);
        mem.WriteU16(c.SP + 16, (ushort)(c.V0));
        c.V0 = (uint)(int)(short)mem.ReadU16(c.T0 - 32);
        mem.WriteU16(c.SP + 18, (ushort)(c.V0));
        c.V0 = (uint)(int)(short)mem.ReadU16(c.T0 - 28);
        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
        c.V0 = c.SP + 16;
        {
            uint v = mem.ReadU32(c.V0); Gte.Write(0, v);
        }
        {
            uint v = mem.ReadU32(c.V0 + 4); Gte.Write(1, v);
        }
        NativeProjection.Rtps(12, false);
        c.V0 = c.SP + 32;
        {
            // Data register 19 (SZ3) gives the depth, which is stored at SP+32.
            var v = Gte.Read(19);
            mem.WriteU32(c.V0, v);
        }
        c.A0 = mem.ReadU32(c.SP + 32);
        // Records with depth below 3, or not below the u16 at global+142, are skipped.
        c.V0 = ((int)c.A0 < 3) ? 1u : 0u;
        if (c.V0 == 0)
        {
        c.V0 = 528482304u;
        c.V0 = mem.ReadU16(c.V0 + 142);
        c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
        if (c.V0 != 0)
        {
        // The half-width is T1 = (S6 byte 2 + record byte 39 + 4) × header word 44 ÷ depth, so
        // (4+6+4)×256÷512 = 7. The division is unsigned and runs only for a nonzero depth.
        c.A3 = mem.ReadU8(c.T0 + 1);
        c.V0 = mem.ReadU8(c.S6 + 2);
        c.A1 = mem.ReadU32(c.S5 + 44);
        c.V1 = c.A3 + 4;
        c.V0 = c.V0 + c.V1;
        long Div64_0 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)Div64_0;
        c.HI = (uint)(Div64_0 >> 32);
        c.V1 = c.LO;
        if (c.A0 != 0u) {
            c.LO = c.V1 / c.A0; c.HI = c.V1 % c.A0;
        }
        c.V0 = c.LO;
        c.T1 = c.V0;
        // Only the low 16 bits, read as signed, are compared, so results of 13 or more are clamped
        // to 12.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.V0 < 13) ? 1u : 0u;
        if (c.V0 == 0)
        {
            c.T1 = 12;
        }
        // The half-height A3 uses S6 byte 3 plus record byte 39, without the +4, and is clamped to
        // 8 the same way.
        c.V0 = mem.ReadU8(c.S6 + 3);
        c.V0 = c.V0 + c.A3;
        long Div64_1 = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)Div64_1;
        c.HI = (uint)(Div64_1 >> 32);
        c.V1 = c.LO;
        if (c.A0 != 0u) {
            c.LO = c.V1 / c.A0; c.HI = c.V1 % c.A0;
        }
        c.V0 = c.LO;
        c.A3 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.V0 < 9) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.V0 = c.SP + 24;
        }
        else
        {
            c.V0 = c.SP + 24;
            c.A3 = 8;
        }
        {
            // Data register 14 (SXY2) holds the projected screen X, stored at SP+24, and Y, stored
            // at SP+26.
            var v = Gte.Read(14);
            mem.WriteU32(c.V0, v);
            NativeProjection.Store(14, c.V0, v, false);
        }
        // The low 4 bits of the record word at +32 pick a 16-byte entry of the table at T4, and
        // that entry's word shifted right 11 becomes an offset. The record word itself, capped at
        // 32, is the scale.
        c.V1 = mem.ReadU32(c.T0 - 6);
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 & 0xF0;
        c.V0 = c.V0 + c.T4;
        c.V0 = mem.ReadU32(c.V0);
        c.A0 = 32;
        c.A1 = (uint)((int)c.V0 >> 11);
        c.V0 = (c.V1 < c.A0) ? 1u : 0u;
        if (c.V0 != 0)
        {
            c.A0 = c.V1;
        }
        // Each of record bytes 36–38 is multiplied by the scale, shifted right 6, added to the
        // offset and written to output bytes 4–6. A scale of 32 and a byte of 200 give 6400 >> 6 =
        // 100.
        c.V0 = mem.ReadU8(c.T0 - 2);
        long Mult64_0 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)Mult64_0;
        c.HI = (uint)(Mult64_0 >> 32);
        c.T7 = c.LO;
        c.V0 = c.T7 >> 6;
        c.V0 = c.A1 + c.V0;
        mem.WriteU8(c.A2 - 22, (byte)(c.V0));
        c.V0 = mem.ReadU8(c.T0 - 1);
        long Mult64_1 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)Mult64_1;
        c.HI = (uint)(Mult64_1 >> 32);
        c.T7 = c.LO;
        c.V0 = c.T7 >> 6;
        c.V0 = c.A1 + c.V0;
        mem.WriteU8(c.A2 - 21, (byte)(c.V0));
        c.V0 = mem.ReadU8(c.T0 + 0);
        long Mult64_2 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)Mult64_2;
        c.HI = (uint)(Mult64_2 >> 32);
        c.T7 = c.LO;
        c.V0 = c.T7 >> 6;
        c.V0 = c.A1 + c.V0;
        mem.WriteU8(c.A2 - 20, (byte)(c.V0));
        // The four corners surround the screen point: (x−T1, y−A3) at output+8, (x+T1, y−A3) at
        // +16, (x−T1, y+A3) at +24 and (x+T1, y+A3) at +32.
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.T1;
        mem.WriteU16(c.A2 - 18, (ushort)(c.V0));
        mem.WriteU16(c.A2 - 2, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.T1;
        mem.WriteU16(c.A2 - 10, (ushort)(c.V0));
        mem.WriteU16(c.A2 + 6, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.A2 - 16, (ushort)(c.V0));
        mem.WriteU16(c.A2 - 8, (ushort)(c.V0));
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.A3;
        mem.WriteU16(c.A2 + 8, (ushort)(c.V0));
        mem.WriteU16(c.A2 + 0, (ushort)(c.V0));
        // The depth indexes the word table at global+156. The output's low 24 bits take that
        // entry's link, and the entry's low 24 bits take the output's address, each keeping its
        // own top byte, so the record joins the front of that depth's list.
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 156);
        c.V1 = mem.ReadU32(c.S1);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 & c.T3;
        c.V0 = c.V0 & c.T2;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S1, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.S1 & c.T2;
        c.V0 = c.V0 & c.T3;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        }
        }
        }
        // All four cursors step 40 bytes even for skipped records, so input and output records
        // stay paired by index.
        c.T0 = c.T0 + 40;
        c.S3 = c.S3 + 40;
        c.A2 = c.A2 + 40;
        c.S1 = c.S1 + 40;
        c.V0 = c.S2;
        if (c.V0 == 0) break;
        c.S2 = c.S2 - 1;
        } while (true);
        c.S2 = c.S2 - 1;
        }
        }
        }
        c.RA = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 72;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002984C(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;


        // These are the same steps as func_80029234, with the source table 44 bytes further on and
        // the result kept at S0+32 instead of +28.
        c.SP = c.SP - 72;
        c.V1 = c.SP + 16;
        c.V0 = 2148270080u;
        c.V0 = c.V0 + 21816;
        c.A0 = c.V0 + 32;
        mem.WriteU32(c.SP + 68, c.RA);
        mem.WriteU32(c.SP + 64, c.S0);
        do
        {
            Interrupts.Poll(c, m);
        c.T0 = mem.ReadU32(c.V0);
        c.T1 = mem.ReadU32(c.V0 + 4);
        c.T2 = mem.ReadU32(c.V0 + 8);
        c.T3 = mem.ReadU32(c.V0 + 12);
        mem.WriteU32(c.V1, c.T0);
        mem.WriteU32(c.V1 + 4, c.T1);
        mem.WriteU32(c.V1 + 8, c.T2);
        mem.WriteU32(c.V1 + 12, c.T3);
        c.V0 = c.V0 + 16;
        if (c.V0 == c.A0) break;
        c.V1 = c.V1 + 16;
        } while (true);
        c.V1 = c.V1 + 16;
        c.A0 = 4;
        c.A1 = 0;
        c.T0 = mem.ReadU32(c.V0);
        c.T1 = mem.ReadU32(c.V0 + 4);
        c.T2 = mem.ReadU32(c.V0 + 8);
        mem.WriteU32(c.V1, c.T0);
        mem.WriteU32(c.V1 + 4, c.T1);
        mem.WriteU32(c.V1 + 8, c.T2);
        c.RA = 0x800298B8u;
        func_800A403C(c, m);
        c.A0 = c.SP + 16;
        c.A1 = 2148466688u;
        c.A1 = c.A1 + 14756;
        c.A2 = 128;
        c.S0 = 2148466688u;
        c.S0 = c.S0 - 8068;
        c.A3 = 0;
        mem.WriteU32(c.S0 + 32, c.V0);
        c.RA = 0x800298DCu;
        func_800A48D0(c, m);
        c.V1 = mem.ReadU32(c.S0 + 32);
        mem.WriteU32(c.V1, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 32);
        c.A1 = mem.ReadU32(c.GP + 1504);
        c.A0 = mem.ReadU32(c.V0);
        c.A2 = 0;
        c.RA = 0x800298FCu;
        func_8009F530(c, m);
        c.RA = mem.ReadU32(c.SP + 68);
        c.S0 = mem.ReadU32(c.SP + 64);
        c.SP = c.SP + 72;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002990C(CpuContext c, IMemory m)
    {
            var mem = (PSMemory)m;


        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148466688u;
        c.S0 = c.S0 - 8068;
        mem.WriteU32(c.SP + 20, c.RA);
        // This matches func_800292F4, but for the object saved at S0+32 by func_8002984C.
        c.V0 = mem.ReadU32(c.S0 + 32);
        c.A0 = mem.ReadU32(c.V0);
        c.RA = 0x80029934u;
        func_800A4B5C(c, m);
        c.A0 = mem.ReadU32(c.S0 + 32);
        c.RA = 0x80029940u;
        func_800A42B4(c, m);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
}
