/*
 * Angle, distance and flag helpers that work on 16-bit angles wrapping at 4096 and on objects with
 * a flag word at offset 72. func_8003BC2C steps one angle toward another by the shorter way round.
 * func_8003BCC8 and func_8003C2B0 compute a step or a target before calling it. func_8003BF2C and
 * func_8003C070 turn clamped components into angles through a halfword table at 0x800E0000+21148
 * and pass them to func_800A7A3C or func_800A7C4C. Arguments and results travel in CpuContext
 * registers, with V0 as the return value, and through scratch words at 0x1F800000+56 and +96.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Fills 2×N records of 40 bytes at the buffer pointed to by [A0+12]. N is the halfword at +24
    /// of the block reached through [[A0+8]+44]. The source is the entry, picked by that block's
    /// word at +48, in the word table at [GP+1984]. The source pointer never advances, so every
    /// record gets the same copied words and halfwords plus the fixed bytes 9 and 46. For example,
    /// N=3 writes 6 records covering 240 bytes; N=0 writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BB18(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.A0 + 8);
        c.V1 = ram.ReadU32(c.V0 + 44);
        c.V0 = ram.ReadU16(c.V1 + 24);
        c.A3 = (c.V0 << 1);
        c.A1 = c.A3;
        c.V0 = ram.ReadU32(c.V1 + 48);
        c.V1 = ram.ReadU32(c.GP + 1984);
        c.V0 = (c.V0 << 2);
        c.V0 = c.V0 + c.V1;
        c.V1 = ram.ReadU32(c.A0 + 12);
        c.A2 = ram.ReadU32(c.V0);
        if (c.A1 != 0)
        {
            // A3 counts down from 2N-1. V1 takes its value before each decrement and the loop
            // stops after the pass that saw 0, which gives exactly 2N passes. In both branches A3
            // ends at 0xFFFFFFFF.
            c.A3 = c.A3 - 1;
            c.T0 = 9;
            c.A1 = 46;
            // A0 points at the record's last field (offset 36), so the earlier fields land at
            // offsets 3, 7, 12, 20 and 28 through negative displacements.
            c.A0 = c.V1 + 36;
            do
            {
                Interrupts.Poll(c, m);
                ram.WriteU8(c.A0 - 33, (byte)c.T0);
                ram.WriteU8(c.A0 - 29, (byte)c.A1);
                c.V0 = ram.ReadU32(c.A2 + 4);
                ram.WriteU32(c.A0 - 24, c.V0);
                c.V0 = ram.ReadU32(c.A2 + 8);
                ram.WriteU32(c.A0 - 16, c.V0);
                c.V0 = ram.ReadU16(c.A2 + 12);
                c.V1 = c.A3;
                ram.WriteU16(c.A0 - 8, (ushort)c.V0);
                c.V0 = ram.ReadU16(c.A2 + 14);
                c.A3 = c.A3 - 1;
                ram.WriteU16(c.A0, (ushort)c.V0);
                if (c.V1 == 0)
                {
                    break; // Exit do-while
                }
                c.A0 = c.A0 + 40;
            } while(true);
            c.A0 = c.A0 + 40;
        }
        else
        {
            c.A3 = c.A3 - 1;
        }
    }

    /// <summary>
    /// Returns in V0 the squared distance between the three-word point at A0 and the point at
    /// offsets 36/40/44 of the object stored at +1328 of [GP+1384]. Each difference is squared as a
    /// signed 64-bit product, but only LO is kept and the sum wraps in 32 bits. Example: dx=3,
    /// dy=4, dz=12 gives 9+16+144=169.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BBAC(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.A1 = ram.ReadU32(c.GP + 1384);
        c.V1 = ram.ReadU32(c.A1 + 1328);
        c.V0 = ram.ReadU32(c.A0);
        c.V1 = ram.ReadU32(c.V1 + 36);
        c.V0 = c.V0 - c.V1;
        {var r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
        // The 16-byte frame only receives the three differences at SP+0/4/8 and is released before
        // returning; nothing here reads them back.
        c.SP = c.SP - 16;
        ram.WriteU32(c.SP + 0, c.V0);
        c.V1 = ram.ReadU32(c.A1 + 1328);
        c.V0 = ram.ReadU32(c.A0 + 4);
        c.V1 = ram.ReadU32(c.V1 + 40);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        {var r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
        ram.WriteU32(c.SP + 4, c.V0);
        c.V1 = ram.ReadU32(c.A1 + 1328);
        c.V1 = ram.ReadU32(c.V1 + 44);
        c.V0 = ram.ReadU32(c.A0 + 8);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {var r = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
        ram.WriteU32(c.SP + 8, c.V0);
        c.V0 = c.A3 + c.A2;
        c.V1 = c.LO;
        c.V0 = c.V0 + c.V1;
        c.SP = c.SP + 16;
    }

    /// <summary>
    /// Moves angle A0 toward angle A1 by at most A2 units, going the shorter way round a 4096-unit
    /// circle, and returns (A0+step)&amp;4095 in V0. Example: a=4000, b=100, step 50 gives 4050.
    /// With step 300 the 196-unit gap is smaller than the step, so the result snaps to 100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BC2C(CpuContext c, IMemory m)
    {
        c.V0 = c.A1 << 16;
        c.T0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.A0 << 16;
        c.A3 = (uint)((int)c.V0 >> 16);
        c.V0 = c.T0 - c.A3;
        // A masked difference of 2048 or less means b is at most half a turn ahead, so the forward
        // branch adds a positive step.
        c.V0 = c.V0 & 4095;
        c.V0 = (int)(c.V0) < (int)2049 ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.T1 = c.A0;
            // If b is numerically below a, the forward gap crosses the wrap and is 4096-(a-b);
            // otherwise it is b-a.
            c.V0 = (int)(c.T0) < (int)c.A3 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V1 = c.A0 - c.A1;
                c.A0 = c.A1 - c.A0;
            }
            else
            {
                c.V1 = c.A0 - c.A1;
                c.V0 = 4096;
                c.A0 = c.V0 - c.V1;
            }
            c.V0 = c.A0 << 16;
            c.V1 = c.A2 << 16;
            // Compares the low halfwords as signed values. When the remaining gap is smaller than
            // the step, the gap replaces the step so the angle lands exactly on b.
            c.V0 = (int)(c.V0) < (int)c.V1 ? 1U : 0U;
            if (c.V0 != 0)
            {
                c.A2 = c.A0;
            }
        }
        else
        {
            c.T1 = c.A0;
            // Backward branch: the gap is a-b, or 4096-(b-a) across the wrap, and the step is
            // negated. When the gap is smaller than the step, -gap is used instead.
            c.V0 = (int)(c.A3) < (int)c.T0 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V1 = c.A1 - c.A0;
                c.A0 = c.A0 - c.A1;
            }
            else
            {
                c.V1 = c.A1 - c.A0;
                c.V0 = 4096;
                c.A0 = c.V0 - c.V1;
            }
            c.V0 = c.A0 << 16;
            c.V1 = c.A2 << 16;
            c.V0 = (int)(c.V0) < (int)c.V1 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.A2 = 0u - c.A2;
            }
            else
            {
                c.A2 = 0u - c.A2;
                c.A2 = 0u - c.A0;
            }
        }
        // T1 kept the original a, because A0 was overwritten with the gap.
        c.V0 = c.T1 + c.A2;
        c.V0 = c.V0 & 4095;
    }

    /// <summary>
    /// Steps angle A0 toward A1 through func_8003BC2C. The step is A2, except when A1 is more than
    /// the fifth argument (the caller's SP+16, read as SP+40 here) away from reference A3. In that
    /// case the step is capped at limit minus A0's own distance from A3. Example: A3=0, A0=450,
    /// A1=1000, limit 500, A2=100: the cap 500-450=50 gives 500.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BCC8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        c.T1 = c.A2;
        c.A2 = c.T1;
        c.V1 = c.A0 - c.A3;
        c.T0 = c.V1;
        c.T3 = c.A1;
        c.T2 = ram.ReadU32(c.SP + 40);
        c.V0 = c.V1 << 16;
        // A negative low half gets 4096 added, bringing the difference into 0..4095 before
        // folding.
        if ((int)(c.V0) >= 0)
        {
            ram.WriteU32(c.SP + 16, (uint)c.RA);
        }
        else
        {
            ram.WriteU32(c.SP + 16, (uint)c.RA);
            c.T0 = c.V1 + 4096;
        }
        c.V0 = c.T0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // Values above 2048 are folded to 4096-x, so T0 becomes the shorter distance in 0..2048.
        c.V0 = (int)(c.V0) < (int)2049 ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.V0 = 4096;
        }
        else
        {
            c.V0 = 4096;
            c.T0 = c.V0 - c.T0;
        }
        c.A1 = c.A1 - c.A3;
        c.V0 = c.A1 << 16;
        if ((int)(c.V0) >= 0)
        {
            c.V1 = c.A1;
        }
        else
        {
            c.V1 = c.A1;
            c.V1 = c.A1 + 4096;
        }
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)(c.V0) < (int)2049 ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.V0 = 4096;
        }
        else
        {
            c.V0 = 4096;
            c.V1 = c.V0 - c.V1;
        }
        c.V1 = c.V1 << 16;
        c.V0 = c.T2 << 16;
        c.A3 = (uint)((int)c.V0 >> 16);
        // Only when the limit is below A1's folded distance does the step change, to min(limit-d0,
        // A2). Otherwise A2 keeps the original third argument.
        c.V0 = (int)(c.V0) < (int)c.V1 ? 1U : 0U;
        if (c.V0 == 0)
        {
            c.V0 = c.T0 << 16;
        }
        else
        {
            c.V0 = c.T0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.A3 - c.V0;
            c.V0 = c.T1 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)(c.V1) < (int)c.A2 ? 1U : 0U;
            if (c.V0 != 0)
            {
                c.A2 = c.V1;
            }
        }
        // func_8003BC2C compares low halfwords, so all three arguments are sign-extended from 16
        // bits first; its result is sign-extended again on return.
        c.A0 = c.A0 << 16;
        c.A1 = c.T3 << 16;
        c.A2 = c.A2 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = (uint)((int)c.A1 >> 16);
        c.A2 = (uint)((int)c.A2 >> 16);
        c.RA = 2147728780u;
        func_8003BC2C(c, m);
        c.V0 = c.V0 << 16;
        c.RA = ram.ReadU32(c.SP + 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Sets bit 0x8000 in the flag word at +72, stores byte A1 at +48 of the structure at [A0+12],
    /// and stores at +50 the first halfword of the data pointed to by [A2+12].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BDA0(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.A0 + 72);
        c.V1 = ram.ReadU32(c.A0 + 12);
        c.V0 = c.V0 | 32768;
        ram.WriteU32(c.A0 + 72, (uint)c.V0);
        ram.WriteU8(c.V1 + 48, (byte)c.A1);
        c.V0 = ram.ReadU32(c.A2 + 12);
        c.V0 = ram.ReadU16(c.V0);
        ram.WriteU16(c.V1 + 50, (ushort)c.V0);
    }

    /// <summary>
    /// Looks up an object through func_80049B64 with A0 unchanged and A1 = 8 when A3 is 0, else 0.
    /// The flag updates then depend on which arguments equal 1. Callee-saved S0–S3 keep the four
    /// arguments across the calls and are restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BDC8(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = (uint)(c.SP - 40);
        ram.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A0;
        ram.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        ram.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A2;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A3;
        // S0 is unsigned, so S0 < 1 holds only for 0; shifting by 3 turns that into 8.
        c.A1 = (uint)(c.S0 < 1 ? 1 : 0);
        ram.WriteU32(c.SP + 32, (uint)c.RA);
        c.A1 = (c.A1 << 3);
        c.RA = 2147728892u; // set return address for func_80049B64
        func_80049B64(c, m);
        c.A0 = c.V0;
        // With no object found, only the case A3 == A1 == 1 acts. It clears bit 8 at +40 of
        // func_8005BBE0's result and stores 1 at GP+1360.
        if (c.A0 == 0)
        {
            c.A1 = 4294967287U;
            c.V0 = 1U;
            if (c.S0 == c.V0 && c.S1 == c.S0)
            {
                c.A0 = c.S2;
                c.RA = 2147729052u; // set return address for func_8005BBE0
                func_8005BBE0(c, m);
                c.V1 = ram.ReadU32(c.V0 + 40);
                c.A0 = 4294967287U;
                ram.WriteU32(c.GP + 1360, (uint)c.S1);
                c.V1 = c.V1 & c.A0;
                ram.WriteU32(c.V0 + 40, (uint)c.V1);
            }
        }
        else
        {
            // 0xFFFFFFF7 clears bit value 8: always at the object's +72, and also at +40 of
            // [object+12] when A1 is 1.
            c.A1 = 4294967287U;
            c.V0 = ram.ReadU32(c.A0 + 72);
            c.A2 = 1U;
            c.V0 = c.V0 & c.A1;
            if (c.S1 != c.A2)
            {
                ram.WriteU32(c.A0 + 72, (uint)c.V0);
            }
            else
            {
                ram.WriteU32(c.A0 + 72, (uint)c.V0);
                c.V1 = ram.ReadU32(c.A0 + 12);
                c.V0 = ram.ReadU32(c.V1 + 40);
                c.V0 = c.V0 & c.A1;
                ram.WriteU32(c.V1 + 40, (uint)c.V0);
            }
            // Only when A3 is 0 is bit 0x10000 at +72 rebuilt, keeping the other bits. It is set
            // when bit 0 of the word at 0x800F0000-4580 is clear and left cleared otherwise.
            if (c.S0 != 0)
            {
                c.V0 = 4294836224U;
            }
            else
            {
                c.V0 = 4294836224U;
                c.V1 = ram.ReadU32(c.A0 + 72);
                c.V0 = c.V0 | 65535;
                c.V1 = c.V1 & c.V0;
                c.V0 = 2148466688U;
                ram.WriteU32(c.A0 + 72, (uint)c.V1);
                c.V0 = ram.ReadU32(c.V0 - 4580);
                c.V0 = c.V0 & 1U;
                if (c.V0 != 0)
                {
                    c.V0 = 65536U;
                }
                else
                {
                    c.V0 = 65536U;
                    c.V1 = c.V1 | c.V0;
                }
                // When the third argument was 1, func_800439A4 runs after the flag store, with A0
                // still holding the found object.
                if (c.S3 != c.A2)
                {
                    ram.WriteU32(c.A0 + 72, (uint)c.V1);
                }
                else
                {
                    ram.WriteU32(c.A0 + 72, (uint)c.V1);
                    c.RA = 2147729016u; // set return address for func_800439A4
                    func_800439A4(c, m);
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 32);
        c.S3 = ram.ReadU32(c.SP + 28);
        c.S2 = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 40);
    }

    /// <summary>
    /// Calls func_80027F40 with A0 = 0 and A1 = the object. Only when it returns 1 does it set bit
    /// 8 at +72 and update the word at +84.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BECC(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 0;
        ram.WriteU32(c.SP + 20, (uint)c.RA);
        c.A1 = c.S0;
        c.RA = 2147729128u;
        func_80027F40(c, m);
        c.V1 = 1;
        if (c.V0 != c.V1)
        {
            c.V1 = 67108864;
        }
        else
        {
            c.V1 = 67108864;
            c.V0 = ram.ReadU32(c.S0 + 72);
            c.V0 = c.V0 | 8;
            ram.WriteU32(c.S0 + 72, (uint)c.V0);
            c.V0 = ram.ReadU32(c.S0 + 84);
            c.V0 = c.V0 | c.V1;
            // The word at +84 gets 0x4000000 set and then bits 16 and 32 cleared by 0xFFFFFFCF.
            c.V1 = 4294967247U;
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.S0 + 84, (uint)c.V0);
        }
        c.RA = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Builds two halfwords at A1 and A1+4 from table lookups on components of A2, and hands them
    /// to func_800A7A3C with the object from A0. It then passes a nine-halfword block, built from
    /// the halfword at A1+2, to func_800A4CFC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003BF2C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 64;
        ram.WriteU32(c.SP + 48, c.S0);
        c.S0 = c.A1;
        ram.WriteU32(c.SP + 56, (uint)c.RA);
        ram.WriteU32(c.SP + 52, c.S1);
        // The halfword at A1+2 is saved in S1 and zeroed, so func_800A7A3C sees 0 there; it is
        // written back just before returning.
        c.S1 = ram.ReadU16(c.S0 + 2);
        ram.WriteU16(c.S0 + 2, (ushort)0);
        c.V0 = ram.ReadU16(c.A2 + 4);
        c.V0 = (uint)(short)c.V0;
        // A0 is parked at 0x1F800038 because A0 is reused for the table base and call arguments;
        // it is read back for both calls.
        c.At = 528482304 /* 0x1F800000 */;
        ram.WriteU32(c.At + 56, c.A0);
        c.V1 = 0u - c.V0;
        c.V0 = 2148401152 /* 0x800E0000 */;
        c.A0 = c.V0 + 21148;
        // The negated component is clamped to -4096..4096 and becomes index value+4096 into the
        // halfword table. Example: 5000 clamps to 4096, index 8192, byte offset 16384; 0 gives
        // offset 8192.
        c.V0 = (int)(c.V1) < -4096 ? 1U : 0U;
        if (c.V0 == 0)
        {
            c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
        }
        else
        {
            c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
            c.V1 = 4294963200U;
            c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
        }
        if (c.V0 != 0)
        {
            c.V0 = c.V1 + 4096;
        }
        else
        {
            c.V0 = c.V1 + 4096;
            c.V1 = 4096;
            c.V0 = c.V1 + 4096;
        }
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V1 = ram.ReadU16(c.V0);
        c.V0 = 1024;
        c.V0 = c.V0 - c.V1;
        ram.WriteU16(c.S0, (ushort)c.V0);
        c.A2 = ram.ReadU16(c.A2);
        c.A2 = (uint)(short)c.A2;
        // Same clamp on the second component without negation: values of -4096 or less use offset
        // 0 and values of 4096 or more use offset 16384.
        c.V1 = (int)(c.A2) < -4095 ? 1U : 0U;
        if (c.V1 != 0)
        {
            c.A3 = c.A0;
            c.V0 = 0;
        }
        else
        {
            c.A3 = c.A0;
            c.V0 = (int)(c.A2) < (int)4096 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.V0 = 16384;
            }
            else
            {
                c.V0 = c.A2 + 4096;
                c.V0 = c.V0 << 1;
            }
        }
        c.A0 = c.S0;
        c.V0 = c.A3 + c.V0;
        c.V1 = ram.ReadU16(c.V0);
        c.V0 = 1024;
        c.A1 = 528482304 /* 0x1F800000 */;
        c.A1 = ram.ReadU32(c.A1 + 56);
        c.V0 = c.V0 - c.V1;
        ram.WriteU16(c.S0 + 4, (ushort)c.V0);
        c.RA = 2147729404u;
        func_800A7A3C(c, m);
        // Nine halfwords at SP+16 are zeroed and then filled: cos-slot A2 at 0 and 8 words apart
        // (SP+16, SP+32), V1 at SP+20, -V1 at SP+28, and 4096 in the centre at SP+24.
        c.A1 = c.SP + 16;
        c.V1 = 2148401152 /* 0x800E0000 */;
        c.V1 = c.V1 + 4576;
        c.V0 = c.S1 & 4095;
        c.V0 = c.V0 << 2;
        c.A0 = 528482304 /* 0x1F800000 */;
        c.A0 = ram.ReadU32(c.A0 + 56);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.SP + 16, 0);
        ram.WriteU32(c.SP + 20, 0);
        ram.WriteU32(c.SP + 24, 0);
        ram.WriteU32(c.SP + 28, 0);
        ram.WriteU16(c.SP + 32, (ushort)0);
        // The table at 0x800E0000+4576 has 4-byte entries of two signed halfwords, indexed by the
        // saved halfword's low 12 bits.
        c.V1 = ram.ReadU16(c.V0);
        c.V1 = (uint)(short)c.V1;
        c.A2 = ram.ReadU16(c.V0 + 2);
        c.A2 = (uint)(short)c.A2;
        c.V0 = 4096;
        ram.WriteU16(c.SP + 24, (ushort)c.V0);
        c.V0 = 0u - c.V1;
        ram.WriteU16(c.SP + 16, (ushort)c.A2);
        ram.WriteU16(c.SP + 28, (ushort)c.V0);
        ram.WriteU16(c.SP + 20, (ushort)c.V1);
        ram.WriteU16(c.SP + 32, (ushort)c.A2);
        c.RA = 2147729496u;
        func_800A4CFC(c, m);
        ram.WriteU16(c.S0 + 2, (ushort)c.S1);
        c.RA = ram.ReadU32(c.SP + 56);
        c.S1 = ram.ReadU32(c.SP + 52);
        c.S0 = ram.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Restores RA, S1 and S0 from offsets 56/52/48 and pops 64 bytes, the same frame layout
    /// func_8003BF2C saves. It allocates no frame of its own, so the stack must already hold such a
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C05C(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.RA = ram.ReadU32(c.SP + 56);
        c.S1 = ram.ReadU32(c.SP + 52);
        c.S0 = ram.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Replaces the three-word point at A1 with the object's position (+20/+24/+28) plus a vector
    /// of length 4096 along the third axis. That vector is turned by angles derived from the
    /// point's direction relative to the object and clamped to ±A3 and ±A2, then passed through
    /// func_800A65F8 with the scratch block at 0x1F800060 and with the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C070(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 64;
        ram.WriteU32(c.SP + 48, c.S2);
        c.S2 = c.A1;
        ram.WriteU32(c.SP + 60, (uint)c.RA);
        ram.WriteU32(c.SP + 56, c.S4);
        ram.WriteU32(c.SP + 52, c.S3);
        ram.WriteU32(c.SP + 44, c.S1);
        ram.WriteU32(c.SP + 40, c.S0);
        c.V1 = ram.ReadU32(c.S2);
        ram.WriteU32(c.SP + 16, c.V1);
        c.A1 = ram.ReadU32(c.S2 + 4);
        c.S4 = c.A2;
        ram.WriteU32(c.SP + 20, c.A1);
        c.A2 = ram.ReadU32(c.S2 + 8);
        c.S0 = c.A0;
        ram.WriteU32(c.SP + 24, c.A2);
        c.V0 = ram.ReadU32(c.S0 + 20);
        c.S3 = c.A3;
        // The point is made relative to the object before func_800A45E8, func_800A65F8 and
        // func_800A4B9C process it in place at SP+16.
        c.V1 = c.V1 - c.V0;
        ram.WriteU32(c.SP + 16, c.V1);
        c.V0 = ram.ReadU32(c.S0 + 24);
        c.A1 = c.A1 - c.V0;
        c.V0 = 528482304 /* 0x1F800000 */;
        c.S1 = c.V0 + 96;
        ram.WriteU32(c.SP + 20, c.A1);
        c.V0 = ram.ReadU32(c.S0 + 28);
        c.A1 = c.S1;
        c.A2 = c.A2 - c.V0;
        ram.WriteU32(c.SP + 24, c.A2);
        c.RA = 2147729648u;
        func_800A45E8(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 16;
        c.A2 = c.A1;
        c.RA = 2147729664u;
        func_800A65F8(c, m);
        c.A0 = c.SP + 16;
        c.A1 = c.A0;
        c.RA = 2147729676u;
        func_800A4B9C(c, m);
        c.V0 = 2148401152 /* 0x800E0000 */;
        c.V1 = ram.ReadU32(c.SP + 20);
        c.A0 = c.V0 + 21148;
        // The Y component uses the same clamp and table as func_8003BF2C, but here entry-1024 is
        // kept, the opposite sign of the X result below.
        c.V0 = (int)(c.V1) < -4096 ? 1U : 0U;
        if (c.V0 == 0)
        {
            c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
        }
        else
        {
            c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
            c.V1 = 4294963200U;
            c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
        }
        if (c.V0 != 0)
        {
            c.V0 = c.V1 + 4096;
        }
        else
        {
            c.V0 = c.V1 + 4096;
            c.V1 = 4096;
            c.V0 = c.V1 + 4096;
        }
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = ram.ReadU32(c.SP + 16);
        c.A3 = c.V0 - 1024;
        c.V0 = (int)(c.V1) < -4096 ? 1U : 0U;
        if (c.V0 == 0)
        {
            ram.WriteU16(c.SP + 32, (ushort)c.A3);
        }
        else
        {
            ram.WriteU16(c.SP + 32, (ushort)c.A3);
            c.V1 = 4294963200U;
        }
        c.V0 = (int)(c.V1) < (int)4097 ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.V0 = c.V1 + 4096;
        }
        else
        {
            c.V0 = c.V1 + 4096;
            c.V1 = 4096;
            c.V0 = c.V1 + 4096;
        }
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.A0;
        // The first angle is clamped to -sext(A3)..sext(A3). Example: a limit of 300 and an angle
        // of 500 store 300.
        c.V1 = c.S3 << 16;
        c.A1 = (uint)((int)c.V1 >> 16);
        c.A0 = 0u - c.A1;
        c.V1 = ram.ReadU16(c.V0);
        c.V0 = 1024;
        ram.WriteU16(c.SP + 36, (ushort)0);
        c.A2 = c.V0 - c.V1;
        c.V0 = c.A3 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)(c.A0) < (int)c.V1 ? 1U : 0U;
        if (c.V0 == 0)
        {
            ram.WriteU16(c.SP + 34, (ushort)c.A2);
        }
        else
        {
            ram.WriteU16(c.SP + 34, (ushort)c.A2);
            c.A0 = c.V1;
        }
        c.V0 = (int)(c.A1) < (int)c.A0 ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.A0 = c.A1;
        }
        ram.WriteU16(c.SP + 32, (ushort)c.A0);
        // The second angle is clamped the same way to ±sext(A2); the third halfword at SP+36 stays
        // 0.
        c.V0 = c.S4 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        c.V1 = 0u - c.A0;
        c.V0 = c.A2 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)(c.V1) < (int)c.A1 ? 1U : 0U;
        if (c.V0 == 0)
        {
            c.V0 = (int)(c.A0) < (int)c.V1 ? 1U : 0U;
        }
        else
        {
            c.V0 = (int)(c.A0) < (int)c.V1 ? 1U : 0U;
            c.V1 = c.A1;
            c.V0 = (int)(c.A0) < (int)c.V1 ? 1U : 0U;
        }
        if (c.V0 != 0)
        {
            c.V1 = c.A0;
        }
        c.A0 = c.SP + 32;
        c.A1 = c.S1;
        ram.WriteU16(c.SP + 34, (ushort)c.V1);
        c.RA = 2147729928u;
        func_800A7C4C(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 16;
        c.A2 = c.A1;
        // The vector (0,0,4096) is transformed first by the freshly built block at 0x1F800060,
        // then by the object.
        c.V0 = 4096;
        ram.WriteU32(c.SP + 16, 0);
        ram.WriteU32(c.SP + 20, 0);
        ram.WriteU32(c.SP + 24, c.V0);
        c.RA = 2147729960u;
        func_800A65F8(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16;
        c.A2 = c.A1;
        c.RA = 2147729976u;
        func_800A65F8(c, m);
        // The object's position is added back, and the sum overwrites the caller's point at A1.
        c.A0 = ram.ReadU32(c.SP + 16);
        c.V0 = ram.ReadU32(c.S0 + 20);
        c.A0 = c.A0 + c.V0;
        c.V0 = ram.ReadU32(c.SP + 20);
        ram.WriteU32(c.SP + 16, c.A0);
        c.V1 = ram.ReadU32(c.S0 + 24);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.SP + 20, c.V0);
        c.V0 = ram.ReadU32(c.SP + 24);
        c.V1 = ram.ReadU32(c.S0 + 28);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.SP + 24, c.V0);
        ram.WriteU32(c.S2, c.A0);
        c.V0 = ram.ReadU32(c.SP + 20);
        ram.WriteU32(c.S2 + 4, c.V0);
        c.V0 = ram.ReadU32(c.SP + 24);
        ram.WriteU32(c.S2 + 8, c.V0);
        c.RA = ram.ReadU32(c.SP + 60);
        c.S4 = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Gets two target angles at SP+16 and SP+18 from func_8003B088, using the object's +20, A2 and
    /// the flag 1. It then turns the halfwords at A1 and A1+2 toward those targets through
    /// func_8003BC2C, with step A3 for the first and the fifth argument (caller SP+16) for the
    /// second. Finally it calls func_800A7C4C with the angles and the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C2B0(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 48;
        ram.WriteU32(c.SP + 36, c.S3);
        c.S3 = c.A0;
        ram.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A1;
        c.A0 = c.S3 + 20;
        c.A1 = c.A2;
        c.A2 = c.SP + 16;
        ram.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A3;
        ram.WriteU32(c.SP + 28, c.S1);
        c.S1 = ram.ReadU32(c.SP + 64);
        ram.WriteU32(c.SP + 40, (uint)c.RA);
        c.A3 = 1;
        c.RA = 2147730156u;
        func_8003B088(c, m);
        c.S0 = c.S0 << 16;
        c.A0 = ram.ReadU16(c.S2);
        c.A0 = (uint)(short)c.A0;
        c.A1 = ram.ReadU16(c.SP + 16);
        c.A1 = (uint)(short)c.A1;
        c.A2 = (uint)((int)c.S0 >> 16);
        c.RA = 2147730176u;
        func_8003BC2C(c, m);
        c.A0 = ram.ReadU16(c.S2 + 2);
        c.S1 = c.S1 << 16;
        ram.WriteU16(c.S2, (ushort)c.V0);
        c.A0 = (uint)(short)c.A0;
        c.A1 = ram.ReadU16(c.SP + 18);
        c.A1 = (uint)(short)c.A1;
        c.A2 = (uint)((int)c.S1 >> 16);
        c.RA = 2147730200u;
        func_8003BC2C(c, m);
        c.A0 = c.S2;
        c.A1 = c.S3;
        ram.WriteU16(c.A0 + 2, (ushort)c.V0);
        c.RA = 2147730216u;
        func_800A7C4C(c, m);
        c.RA = ram.ReadU32(c.SP + 40);
        c.S3 = ram.ReadU32(c.SP + 36);
        c.S2 = ram.ReadU32(c.SP + 32);
        c.S1 = ram.ReadU32(c.SP + 28);
        c.S0 = ram.ReadU32(c.SP + 24);
        c.SP = c.SP + 48;
    }
}
