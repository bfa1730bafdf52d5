/*
 * Routines that fill, tag and project arrays of 40-byte records held in emulated memory. Every
 * method reads its inputs from registers in the CpuContext c and returns results only through
 * registers and emulated memory. func_80014144 projects each record of a list through Gte, writes
 * four corner points around the projected point and links the record into a list chosen by its
 * depth. func_80014274, func_80014368_ac and func_80014404 run the same per-record loop as
 * continuation steps that call one another: S3 holds the records still to do, A2, A3, S2 and S4
 * step 40 bytes per record, and T0/T1 must hold the masks 0x00FFFFFF and 0xFF000000. Whichever of
 * them finishes last restores the saved registers from the 72-byte frame that func_80014144 built.
 */
using System;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ac
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // Every method downcasts m to PSMemory, so any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // When V0 is zero on entry, the only effect is V0 = 0x2E before the registers are
        // restored; no slot is filled.
        if (c.V0 == 0)
        {
            c.V0 = 0x2E;
        }
        else
        {
            c.V0 = 0x2E;
            // Only the path with a nonzero V0 writes the byte 0x2E at S5+3.
            mem.WriteU8(c.S5 + 3, (byte)c.V0);
            // The loop count is A2 - 1, kept in S2 and sign-extended from 16 bits, and the loop
            // stops once it reaches -1. So only the low 16 bits of A2 matter. For A2 = 3 the
            // counter goes 2, 1, 0, -1, giving three passes. For A2 = 0 the first value is already
            // -1 and the loop is skipped.
            c.V0 = c.A2 - 1;
            c.S2 = c.V0;
            c.V0 = (UInt32)c.V0 << 16;
            c.V0 = (UInt32)((Int32)c.V0 >> 16);
            c.V1 = 0xFFFFFFFFu;
            if (c.V0 != c.V1)
            {
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The halfword at S1+52 is a ring index into slots of 40 bytes at the base
                    // address held at S1+32. The slot address is index*5*8, so index 3 gives
                    // base+120.
                    c.V1 = mem.ReadU16(c.S1 + 52);
                    c.A0 = c.V1 + 1;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU32(c.S1 + 32);
                    c.V0 = c.V0 << 3;
                    // The incremented index is stored before the wrap check. It resets to 0 when
                    // it equals the slot count halfword at S1+24: with a count of 4 and index 3,
                    // slot 3 is filled and the stored index becomes 0.
                    mem.WriteU16(c.S1 + 52, (UInt16)c.A0);
                    c.S0 = c.V1 + c.V0;
                    c.V0 = mem.ReadU16(c.S1 + 24);
                    c.A0 = c.A0 & 0xFFFF;
                    if (c.A0 == c.V0)
                    {
                        mem.WriteU16(c.S1 + 52, (UInt16)0);
                    }
                    c.RA = 0x80014090;
                    MediEvil_game.func_800A43B8(c, m);
                    // func_800A43B8's result is left in V0. The halfwords at S1+28 and S1+30 give
                    // a low bound and an upper bound, and the slot's word at +32 is set to low +
                    // (V0 mod (high - low)). For low 10, high 14 and V0 7, that is 10 + 3 = 13.
                    c.A0 = mem.ReadU16(c.S1 + 28);
                    c.V1 = mem.ReadU16(c.S1 + 30);
                    c.V1 = c.V1 - c.A0;
                    // With equal bounds no division runs, so HI keeps whatever value it held
                    // before.
                    if (c.V1 != 0)
                    {
                        // C# throws OverflowException for int.MinValue / -1, so that pair is given
                        // its results directly: quotient 0x80000000 and remainder 0.
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            var hi = (UInt64)c.V0;
                            var lo = (UInt64)c.V1;
                            var result = (Int64)((Int32)hi / (Int32)lo);
                            var remainder = (Int64)((Int32)hi % (Int32)lo);
                            c.LO = (UInt32)result;
                            c.HI = (UInt32)remainder;
                        }
                    }
                    c.V1 = c.HI;
                    c.A0 = c.A0 + c.V1;
                    mem.WriteU32(c.S0 + 32, c.A0);
                    // The three words at S3 are shifted left 16 bits into the slot's +0, +4 and
                    // +8. The three words at S4 are copied unshifted into +16, +20 and +24. The
                    // word at S5 goes to +36.
                    c.V0 = mem.ReadU32(c.S3);
                    c.V0 = (UInt32)c.V0 << 16;
                    mem.WriteU32(c.S0, c.V0);
                    c.V0 = mem.ReadU32(c.S3 + 4);
                    c.V0 = (UInt32)c.V0 << 16;
                    mem.WriteU32(c.S0 + 4, c.V0);
                    c.V0 = mem.ReadU32(c.S3 + 8);
                    c.V0 = (UInt32)c.V0 << 16;
                    mem.WriteU32(c.S0 + 8, c.V0);
                    c.V0 = mem.ReadU32(c.S4);
                    // The countdown is decremented here, in the middle of the copies, and then
                    // sign-extended from 16 bits for the loop test.
                    c.V1 = c.S2 - 1;
                    mem.WriteU32(c.S0 + 16, c.V0);
                    c.V0 = mem.ReadU32(c.S4 + 4);
                    c.S2 = c.V1;
                    mem.WriteU32(c.S0 + 20, c.V0);
                    c.V0 = mem.ReadU32(c.S4 + 8);
                    c.V1 = (UInt32)c.V1 << 16;
                    mem.WriteU32(c.S0 + 24, c.V0);
                    c.V0 = mem.ReadU32(c.S5);
                    c.V1 = (UInt32)((Int32)c.V1 >> 16);
                    mem.WriteU32(c.S0 + 36, c.V0);
                    c.V0 = 0xFFFFFFFFu;
                }
                while (c.V1 != c.V0);
            }
        }
        // The method pops a 48-byte frame it did not push. Callers must have saved RA and S0–S5 at
        // SP+16..SP+40 before it runs.
        c.RA = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014144(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The word at 0x1F800000+4 picks which entry of the table starting at A0+12 becomes S2,
        // the first 40-byte output record.
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.SP = c.SP - 72;
        mem.WriteU32(c.SP + 44, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 68, c.RA);
        mem.WriteU32(c.SP + 64, c.S6);
        mem.WriteU32(c.SP + 60, c.S5);
        mem.WriteU32(c.SP + 56, c.S4);
        mem.WriteU32(c.SP + 52, c.S3);
        mem.WriteU32(c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 40, c.S0);
        c.A1 = mem.ReadU32(c.A0 + 8);
        c.V0 = (UInt32)c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800F0000;
        c.S2 = mem.ReadU32(c.A0 + 12);
        c.A0 = mem.ReadU32(c.V0 - 8812);
        // Bit 64 of the halfword at A1+10 set means nothing is projected. The same holds for bit 4
        // of the halfword at S5+2. In both cases only the registers are restored.
        c.V0 = mem.ReadU16(c.A1 + 10);
        c.S5 = mem.ReadU32(c.A1 + 44);
        c.V0 = c.V0 & 64;
        // S4 is the first source record, S3 the record count (halfword at S5+24), and S6 an entry
        // of the table whose base is the word at 0x800F0000-8812, indexed by the word at S5+48.
        // The bytes at S6+2 and S6+3 later scale each point's box.
        c.S4 = mem.ReadU32(c.S5 + 32);
        c.V1 = mem.ReadU32(c.S5 + 48);
        c.S3 = mem.ReadU16(c.S5 + 24);
        c.V1 = (UInt32)c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.S6 = mem.ReadU32(c.V1);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.S5 + 2);
            c.V0 = c.V0 & 4;
            if (c.V0 != 0)
            {
                c.S0 = 0x1F800000;
            }
            else
            {
                c.S0 = 0x1F800000;
                // The three words at S1+180, +184 and +188 are negated into +20, +24 and +28 of
                // the block pointed to by 0x1F800000+52. That vector is then passed to
                // func_800A65F8 as both A1 and A2, with A0 = S1+160.
                c.V0 = mem.ReadU32(c.S1 + 180);
                c.A1 = mem.ReadU32(c.S0 + 52);
                c.V0 = (UInt32)0u - c.V0;
                mem.WriteU32(c.A1 + 20, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 184);
                c.S0 = c.S0 + 52;
                c.V0 = (UInt32)0u - c.V0;
                mem.WriteU32(c.A1 + 24, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 188);
                c.S1 = c.S1 + 160;
                c.A0 = c.S1;
                c.V0 = (UInt32)0u - c.V0;
                mem.WriteU32(c.A1 + 28, c.V0);
                c.A1 = c.A1 + 20;
                c.A2 = c.A1;
                c.RA = 0x8001420C;
                MediEvil_game.func_800A65F8(c, m);
                // The five words from S1+160 go into Gte control registers 0–4. The three words at
                // +20..+28 of the same block, after func_800A65F8 has returned, go into registers
                // 5–7. The records below are projected with these values.
                c.T4 = mem.ReadU32(c.S1);
                c.T5 = mem.ReadU32(c.S1 + 4);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80014214);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80014218);
                c.T4 = mem.ReadU32(c.S1 + 8);
                c.T5 = mem.ReadU32(c.S1 + 12);
                c.T6 = mem.ReadU32(c.S1 + 16);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80014228);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x8001422C);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x80014230);
                c.S0 = mem.ReadU32(c.S0);
                c.T4 = mem.ReadU32(c.S0 + 20);
                c.T5 = mem.ReadU32(c.S0 + 24);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x80014244);
                c.T6 = mem.ReadU32(c.S0 + 28);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x8001424C);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x80014250);
                c.V0 = c.S3;
                // The loop runs exactly S3 times. For S3 = 2 it decrements to 1, runs, sees 1 and
                // decrements to 0, runs again, and breaks on 0. For S3 = 0 it does nothing, and S3
                // ends as 0xFFFFFFFF.
                if (c.V0 == 0)
                {
                    c.S3 = c.S3 - 1;
                }
                else
                {
                    c.S3 = c.S3 - 1;
                    // T0 = 0x00FFFFFF and T1 = 0xFF000000 split a word into its low 24 bits and
                    // its top byte for the list splicing below.
                    c.T0 = 0xFF0000;
                    c.T0 = c.T0 | 0xFFFF;
                    c.T1 = 0xFF000000;
                    // A3 points at +36 of the current source record and A2 at +4 of the current
                    // output record. Offsets such as A3-4 and A3-30 are therefore source fields
                    // +32 and +6.
                    c.A2 = c.S2 + 4;
                    c.A3 = c.S4 + 36;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A3 - 4);
                        // A record whose word at +32 is zero is skipped, though its cursors still
                        // advance.
                        if (c.V0 != 0)
                        {
                            // Signed halfwords from source offsets +2, +6 and +10 are packed into
                            // an 8-byte vector at SP+16 for Gte data registers 0 and 1.
                            c.V0 = (UInt32)(Int16)mem.ReadU16(c.S4 + 2);
                            mem.WriteU16(c.SP + 16, (UInt16)c.V0);
                            c.V0 = (UInt32)(Int16)mem.ReadU16(c.A3 - 30);
                            mem.WriteU16(c.SP + 18, (UInt16)c.V0);
                            c.V0 = (UInt32)(Int16)mem.ReadU16(c.A3 - 26);
                            mem.WriteU16(c.SP + 20, (UInt16)c.V0);
                            c.V0 = c.SP + 16;
                            {
                                var v = mem.ReadU32(c.V0); ZalriVel.Runtime.Gte.Write(0, v);
                                var v1 = mem.ReadU32(c.V0 + 4); ZalriVel.Runtime.Gte.Write(1, v1);
                            }
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32;
                            {
                                // Gte register 19 after Rtps is stored at SP+32 and shifted right,
                                // arithmetically, by the halfword at 0x1F800000+140 (taken mod
                                // 32). The result both gates the record and indexes the list
                                // table.
                                var v = ZalriVel.Runtime.Gte.Read(19); mem.WriteU32(c.V0, v);
                            }
                            c.V0 = 0x1F800000;
                            c.V1 = mem.ReadU16(c.V0 + 140);
                            c.V0 = mem.ReadU32(c.SP + 32);
                            c.V1 = (UInt32)((Int32)c.V0 >> ((Int32)c.V1 & 31));
                            // Only shifted values with 0 < v < halfword at 0x1F800000+142 go on.
                            // This also keeps the divisions below from having a zero divisor.
                            if ((Int32)c.V1 <= 0)
                            {
                                mem.WriteU32(c.SP + 32, c.V1);
                            }
                            else
                            {
                                mem.WriteU32(c.SP + 32, c.V1);
                                c.V0 = 0x1F800000;
                                c.V0 = mem.ReadU16(c.V0 + 142);
                                c.V0 = ((Int32)c.V1 < (Int32)c.V0) ? 1u : 0u;
                                if (c.V0 != 0)
                                {
                                    // Half-width = (byte S6+2 + 2) * word S5+44 / v, using the low
                                    // 32 bits of the product and unsigned division. For byte 6,
                                    // scale 256 and v 64, this gives 8*256/64 = 32.
                                    c.V0 = mem.ReadU8(c.S6 + 2);
                                    c.A1 = mem.ReadU32(c.S5 + 44);
                                    c.V0 = c.V0 + 2;
                                    {
                                        var product = (Int64)(Int32)c.V0 * (Int64)(Int32)c.A1;
                                        c.LO = (UInt32)product;
                                        c.HI = (UInt32)(product >> 32);
                                    }
                                    c.T3 = c.LO;
                                    if (c.V1 != 0)
                                    {
                                        c.LO = c.T3 / c.V1;
                                        c.HI = c.T3 % c.V1;
                                    }
                                    c.A0 = c.LO;
                                    c.V0 = (UInt32)c.A0 << 16;
                                    c.V0 = (UInt32)((Int32)c.V0 >> 16);
                                    // A half-width of 96 or more, read as a signed 16-bit value,
                                    // drops the record without writing anything.
                                    c.V0 = ((Int32)c.V0 < 96) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        // Half-height = byte S6+3 * word S5+44 / v, in the same
                                        // way but without the +2.
                                        c.V0 = mem.ReadU8(c.S6 + 3);
                                        {
                                            var product = (Int64)(Int32)c.V0 * (Int64)(Int32)c.A1;
                                            c.LO = (UInt32)product;
                                            c.HI = (UInt32)(product >> 32);
                                        }
                                        c.T3 = c.LO;
                                        if (c.V1 != 0)
                                        {
                                            c.LO = c.T3 / c.V1;
                                            c.HI = c.T3 % c.V1;
                                        }
                                        c.A1 = c.LO;
                                        c.V0 = c.SP + 24;
                                        {
                                            // The projected point from Gte register 14 is stored
                                            // at SP+24, with x at +24 and y at +26 as halfwords.
                                            var v = ZalriVel.Runtime.Gte.Read(14); mem.WriteU32(c.V0, v); ZalriVel.Runtime.Hle.NativeProjection.Store(14, c.V0, v, false);
                                        }
                                        c.V1 = mem.ReadU32(c.A3 - 4);
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        // A pad of (word at source +32) >> 3 is added to both half
                                        // sizes before the corners are written.
                                        c.V1 = (UInt32)c.V1 >> 3;
                                        c.A0 = c.A0 + c.V1;
                                        c.V0 = c.V0 - c.A0;
                                        // Corners are stored as 16-bit pairs: (x-w, y-h) at
                                        // A2+4/+6, (x+w, y-h) at +12/+14, (x-w, y+h) at +20/+22,
                                        // and (x+w, y+h) at +28/+30. Values wrap on truncation to
                                        // 16 bits.
                                        mem.WriteU16(c.A2 + 4, (UInt16)c.V0);
                                        mem.WriteU16(c.A2 + 20, (UInt16)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.A0;
                                        mem.WriteU16(c.A2 + 12, (UInt16)c.V0);
                                        mem.WriteU16(c.A2 + 28, (UInt16)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.A1 = c.A1 + c.V1;
                                        c.V0 = c.V0 - c.A1;
                                        mem.WriteU16(c.A2 + 6, (UInt16)c.V0);
                                        mem.WriteU16(c.A2 + 14, (UInt16)c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.A1;
                                        mem.WriteU16(c.A2 + 30, (UInt16)c.V0);
                                        mem.WriteU16(c.A2 + 22, (UInt16)c.V0);
                                        // The word at source +36 is copied to A2, which is the
                                        // output record's +4.
                                        c.V0 = mem.ReadU32(c.A3);
                                        mem.WriteU32(c.A2, c.V0);
                                        c.V0 = 0x1F800000;
                                        // The list head is the word at (word at 0x1F800000+156) +
                                        // v*4. The output record's low 24 bits take the head's old
                                        // link while keeping its own top byte. The head's low 24
                                        // bits then take the record's address while keeping the
                                        // head's top byte, which puts the record at the front of
                                        // that list.
                                        c.A0 = mem.ReadU32(c.SP + 32);
                                        c.V0 = mem.ReadU32(c.V0 + 156);
                                        c.V1 = mem.ReadU32(c.S2);
                                        c.A0 = (UInt32)c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T1;
                                        c.V0 = c.V0 & c.T0;
                                        c.V1 = c.V1 | c.V0;
                                        mem.WriteU32(c.S2, c.V1);
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.S2 & c.T0;
                                        c.V0 = c.V0 & c.T1;
                                        c.V0 = c.V0 | c.V1;
                                        mem.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // All four cursors step by the 40-byte record size whether or not the
                        // record was drawn.
                        c.A3 = c.A3 + 40;
                        c.S4 = c.S4 + 40;
                        c.A2 = c.A2 + 40;
                        c.S2 = c.S2 + 40;
                        c.V0 = c.S3;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S3 = c.S3 - 1;
                    }
                    // This extra decrement leaves S3 as 0xFFFFFFFF, but S3 is reloaded from the
                    // stack straight away.
                    c.S3 = c.S3 - 1;
                }
            }
        }
        // The registers saved at entry are restored and the 72-byte frame is released.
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
    public static void func_80014274(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // One record of func_80014144's loop, run as a stand-alone step: it expects that frame,
        // cursors, S3, S5, S6 and T0/T1 to be in place. Every skip path goes to func_80014404,
        // which advances and continues. Each further record adds nested C# calls, so call depth
        // grows with the record count.
        c.V0 = mem.ReadU32(c.A3 - 4);
        if (c.V0 == 0)
        {
            func_80014404(c, m);
            return;
        }
        c.V0 = (UInt32)(Int16)mem.ReadU16(c.S4 + 2);
        mem.WriteU16(c.SP + 16, (UInt16)c.V0);
        c.V0 = (UInt32)(Int16)mem.ReadU16(c.A3 - 30);
        mem.WriteU16(c.SP + 18, (UInt16)c.V0);
        c.V0 = (UInt32)(Int16)mem.ReadU16(c.A3 - 26);
        mem.WriteU16(c.SP + 20, (UInt16)c.V0);
        c.V0 = c.SP + 16;
        {
            var v = mem.ReadU32(c.V0); ZalriVel.Runtime.Gte.Write(0, v);
            var v1 = mem.ReadU32(c.V0 + 4); ZalriVel.Runtime.Gte.Write(1, v1);
        }
        // The gates are the same as in func_80014144: nonzero word at +32, then 0 < shifted value
        // < halfword at 0x1F800000+142, then half-width below 96.
        ZalriVel.Runtime.Gte.Rtps(12, false);
        c.V0 = c.SP + 32;
        {
            var v = ZalriVel.Runtime.Gte.Read(19); mem.WriteU32(c.V0, v);
        }
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU16(c.V0 + 140);
        c.V0 = mem.ReadU32(c.SP + 32);
        c.V1 = (UInt32)((Int32)c.V0 >> ((Int32)c.V1 & 31));
        if ((Int32)c.V1 <= 0)
        {
            mem.WriteU32(c.SP + 32, c.V1);
            func_80014404(c, m);
            return;
        }
        mem.WriteU32(c.SP + 32, c.V1);
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU16(c.V0 + 142);
        c.V0 = ((Int32)c.V1 < (Int32)c.V0) ? 1u : 0u;
        if (c.V0 == 0)
        {
            func_80014404(c, m);
            return;
        }
        c.V0 = mem.ReadU8(c.S6 + 2);
        c.A1 = mem.ReadU32(c.S5 + 44);
        c.V0 = c.V0 + 2;
        {
            var product = (Int64)(Int32)c.V0 * (Int64)(Int32)c.A1;
            c.LO = (UInt32)product;
            c.HI = (UInt32)(product >> 32);
        }
        c.T3 = c.LO;
        if (c.V1 != 0)
        {
            c.LO = c.T3 / c.V1;
            c.HI = c.T3 % c.V1;
        }
        c.A0 = c.LO;
        c.V0 = (UInt32)c.A0 << 16;
        c.V0 = (UInt32)((Int32)c.V0 >> 16);
        c.V0 = ((Int32)c.V0 < 96) ? 1u : 0u;
        if (c.V0 == 0)
        {
            func_80014404(c, m);
            return;
        }
        c.V0 = mem.ReadU8(c.S6 + 3);
        {
            var product = (Int64)(Int32)c.V0 * (Int64)(Int32)c.A1;
            c.LO = (UInt32)product;
            c.HI = (UInt32)(product >> 32);
        }
        c.T3 = c.LO;
        if (c.V1 != 0)
        {
            c.LO = c.T3 / c.V1;
            c.HI = c.T3 % c.V1;
        }
        c.A1 = c.LO;
        c.V0 = c.SP + 24;
        {
            var v = ZalriVel.Runtime.Gte.Read(14); mem.WriteU32(c.V0, v);
        }
        // V1 = the record's +32 word and V0 = the projected x. Together with A0 and A1, these are
        // exactly the register values that func_80014368_ac starts from.
        c.V1 = mem.ReadU32(c.A3 - 4);
        c.V0 = mem.ReadU16(c.SP + 24);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014368);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // This finishes one record: it pads the half sizes by V1 >> 3, writes the four corners and
        // the copied word, and splices the record into the list chosen by the value at SP+32. It
        // relies on A2, A3, S2 and T0/T1 set as in func_80014144.
        c.V1 = (UInt32)c.V1 >> 3;
        c.A0 = c.A0 + c.V1;
        c.V0 = c.V0 - c.A0;
        mem.WriteU16(c.A2 + 4, (UInt16)c.V0);
        mem.WriteU16(c.A2 + 20, (UInt16)c.V0);
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.A0;
        mem.WriteU16(c.A2 + 12, (UInt16)c.V0);
        mem.WriteU16(c.A2 + 28, (UInt16)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.A1 = c.A1 + c.V1;
        c.V0 = c.V0 - c.A1;
        mem.WriteU16(c.A2 + 6, (UInt16)c.V0);
        mem.WriteU16(c.A2 + 14, (UInt16)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.A2 + 30, (UInt16)c.V0);
        mem.WriteU16(c.A2 + 22, (UInt16)c.V0);
        c.V0 = mem.ReadU32(c.A3);
        mem.WriteU32(c.A2, c.V0);
        c.V0 = 0x1F800000;
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = mem.ReadU32(c.V0 + 156);
        c.V1 = mem.ReadU32(c.S2);
        c.A0 = (UInt32)c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S2, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.S2 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        c.A3 = c.A3 + 40;
        c.S4 = c.S4 + 40;
        c.A2 = c.A2 + 40;
        c.S2 = c.S2 + 40;
        // If S3 is still nonzero, it is decremented and func_80014274 handles the next record.
        // Otherwise the 72-byte frame is unwound, with the same restores as the end of
        // func_80014144.
        c.V0 = c.S3;
        if (c.V0 != 0)
        {
            c.S3 = c.S3 - 1;
            func_80014274(c, m);
            return;
        }
        c.S3 = c.S3 - 1;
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
    public static void func_80014404(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // This is the shared advance step for a skipped record: it moves all cursors by 40 and
        // either continues with func_80014274 or ends the walk and restores the frame.
        c.A3 = c.A3 + 40;
        c.S4 = c.S4 + 40;
        c.A2 = c.A2 + 40;
        c.S2 = c.S2 + 40;
        c.V0 = c.S3;
        if (c.V0 != 0)
        {
            c.S3 = c.S3 - 1;
            func_80014274(c, m);
            return;
        }
        c.S3 = c.S3 - 1;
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
    public static void func_80014448(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The method builds a 24-byte frame with RA at SP+16. It calls func_800A48D0 with the
        // fixed arguments set up below, keeps the returned pointer and the word at its +44, and
        // clears +56 of that second object. It then calls func_8009F530 on the returned pointer.
        c.SP = c.SP - 24;
        c.A0 = 0x80020000;
        c.A0 = c.A0 - 19160;
        c.A2 = 0;
        c.V0 = 0x800F0000;
        c.A3 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 - 4336);
        mem.WriteU32(c.SP + 16, c.RA);
        c.A3 = c.A3 - 9788;
        c.RA = 0x80014470;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;
        c.A2 = 0;
        c.V0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 - 9292);
        c.V1 = mem.ReadU32(c.A0 + 44);
        c.V0 = 0x80020000;
        // Both pointers are stored at fixed addresses, the returned pointer and the word at its
        // +44, so later code can reach them without the return value.
        mem.WriteU32(c.V0 - 13464, c.A0);
        c.V0 = 0x80020000;
        mem.WriteU32(c.V0 - 13440, c.V1);
        mem.WriteU32(c.V1 + 56, 0);
        c.RA = 0x8001449C;
        MediEvil_game.func_8009F530(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014468_ac(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // This runs the second half of func_80014448 on its own. The caller must already have
        // pushed the 24-byte frame with RA at SP+16 and set A0, A1 and A2, with A3 holding
        // 0x800F0000.
        c.A3 = c.A3 - 9788;
        c.RA = 0x80014470;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;
        c.A2 = 0;
        c.V0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 - 9292);
        c.V1 = mem.ReadU32(c.A0 + 44);
        c.V0 = 0x80020000;
        mem.WriteU32(c.V0 - 13464, c.A0);
        c.V0 = 0x80020000;
        mem.WriteU32(c.V0 - 13440, c.V1);
        mem.WriteU32(c.V1 + 56, 0);
        c.RA = 0x8001449C;
        MediEvil_game.func_8009F530(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800144AC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The record count is the halfword at ((word A0+8)+44)+24, doubled; a halfword of 3 means
        // 6 records, or 240 bytes. Records start at the word at A0+12. A count of zero returns
        // without writing.
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.V0 = mem.ReadU32(c.V0 + 44);
        c.V0 = mem.ReadU16(c.V0 + 24);
        c.V1 = mem.ReadU32(c.A0 + 12);
        c.A1 = (UInt32)c.V0 << 1;
        c.V0 = c.A1;
        if (c.V0 == 0)
        {
            c.A1 = c.A1 - 1;
            return;
        }
        c.A1 = c.A1 - 1;
        c.T0 = 0x800F0000;
        c.A3 = 9;
        c.A2 = 0x2E;
        // A0 points at record +7, so each record gets byte 9 at +3, the word from 0x800F0000-10556
        // at +4, and byte 0x2E at +7. Nothing else is changed.
        c.A0 = c.V1 + 7;
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = c.A1;
            c.V0 = mem.ReadU32(c.T0 - 10556);
            c.A1 = c.A1 - 1;
            mem.WriteU8(c.A0 - 4, (byte)c.A3);
            mem.WriteU32(c.A0 - 3, c.V0);
            mem.WriteU8(c.A0, (byte)c.A2);
            // The test uses the count from before the decrement, so exactly count passes run. With
            // count 2, A1 goes 1, 0 and the second pass breaks.
            if (c.V1 == 0)
            {
                break;
            }
            c.A0 = c.A0 + 40;
        }
        c.A0 = c.A0 + 40;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001450C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 4580);
        c.SP = c.SP - 24;
        // Only when the low 5 bits of the word at 0x800F0000-4580 are zero, as for 64 but not 65,
        // is the word at 0x80020000-13472 checked. func_80014550 is called only if that word
        // equals 1.
        c.V0 = c.V0 & 31;
        if (c.V0 != 0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = 0x80020000;
            c.V1 = mem.ReadU32(c.V0 - 13472);
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.RA = 0x80014540;
                func_80014550(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
