/*
 * Computes points along a bent path between two entries of a table at 0x80014914 (36 bytes per
 * entry), and runs fixed call sequences over the structure whose address is held at 0x80014F98
 * (called base below). All state lives in emulated MIPS registers in CpuContext and in emulated
 * memory. Arguments travel in A0–A3, S registers and RA are saved on the emulated stack around
 * calls, and RA is loaded with a return address before each call. func_80012780_landmap reads two
 * entry indices at base+0x8CA0 and base+0x8CA4, stores a point count at base+0x8CA8, and calls
 * func_80012590 once per point to fill 16-bit x/z pairs from base+0x8CAC. func_800128D0_landmap
 * and func_80012A68_landmap call other routines in a fixed order, and the latter then patches two
 * 24-bit links.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_landmap
{
    /// <summary>
    /// Writes a 16-bit x at A3 and a 16-bit z at A3+2 for parameter t in A2, where t runs from 0 to
    /// 0x1000 (1.0 in 12-bit fixed point), along the path between the table entries indexed by A0
    /// and A1. Entry addresses are 0x80014914 + index*36, with x read at +4 and z at +8. The path
    /// is pushed sideways by a value taken from a lookup table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012590(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // T0 holds 1.0 in 12-bit fixed point. T4 keeps the original A0 because A0 is reused for
        // addresses below.
        c.T0 = 0x1000;
        c.T4 = c.A0;
        // At exactly t = 1.0, the result is the A1 entry's own x and z halves, copied without any
        // curve math.
        if (c.A2 == c.T0)
        {
            c.V1 = 0x80010000 + 0x4914u;
            // The index is multiplied by 9 and then by 4 to get the 36-byte stride; for example,
            // index 3 gives offset 108.
            c.V0 = c.A1 << 3;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU16((uint)(c.V0 + 4u));
            a.WriteU16((uint)(c.A3), (ushort)(c.V1));
            c.V0 = a.ReadU16((uint)(c.V0 + 8u));
            a.WriteU16((uint)(c.A3 + 2u), (ushort)(c.V0));
            return;
        }
        // When A1 is below A0 (signed), the start entry comes from the word at base+0x8CA4 and the
        // end from base+0x8CA0, and t is mirrored to 0x1000 - t, so both directions trace the same
        // curve. Endpoints are read from these words, not from A0/A1.
        c.V0 = (uint)((int)c.A1 < (int)c.T4 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0x80010000u;
            c.A0 = a.ReadU32((uint)(c.V0 + 0x4F98u));
            c.V0 = 0x8000;
            c.A0 = c.A0 + c.V0;
            c.V1 = a.ReadU32((uint)(c.A0 + 0xCA4u));
            c.A0 = a.ReadU32((uint)(c.A0 + 0xCA0u));
            c.A2 = c.T0 - c.A2;
        }
        else
        {
            c.V0 = 0x80010000u;
            c.A0 = a.ReadU32((uint)(c.V0 + 0x4F98u));
            c.V0 = 0x8000;
            c.A0 = c.A0 + c.V0;
            c.V1 = a.ReadU32((uint)(c.A0 + 0xCA0u));
            c.A0 = a.ReadU32((uint)(c.A0 + 0xCA4u));
        }
        // T3 becomes the start entry's address and A0 the end entry's address.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = 0x80010000u;
        c.V1 = c.V1 + 0x4914u;
        c.T3 = c.V0 + c.V1;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.A0 = c.V0 + c.V1;
        c.V1 = a.ReadU32((uint)(c.A0 + 4u));
        c.V0 = a.ReadU32((uint)(c.T3 + 4u));
        // T1 is dx and T2 is dz; T0 becomes dx*dx + dz*dz, taken from the LO halves of the
        // products.
        c.T1 = c.V1 - c.V0;
        {
            long __prod = (long)(int)c.T1 * (long)(int)c.T1; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V1 = a.ReadU32((uint)(c.A0 + 8u));
        c.V0 = a.ReadU32((uint)(c.T3 + 8u));
        c.T0 = c.LO;
        c.T2 = c.V1 - c.V0;
        {
            long __prod = (long)(int)c.T2 * (long)(int)c.T2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = c.LO;
        c.T0 = c.T0 + c.V0;
        // A squared length up to 9216 (96 squared) selects shift 3 and multiplier 1; a longer one
        // selects shift 4 and multiplier 3. Example: dx=60, dz=72 gives 3600+5184=8784, the short
        // case.
        c.V0 = (uint)((int)c.T0 < 9217 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = c.T4 + c.A1;
            c.T0 = 3u;
            c.V1 = 1u;
            c.V0 = c.A0 & c.V1;
        }
        else
        {
            c.A0 = c.T4 + c.A1;
            c.T0 = 4u;
            c.V1 = 3u;
            c.V0 = c.A0 & 1u;
        }
        // The sum of the original A0 and A1 decides two things. An odd sum sets the multiplier to
        // 2 in either case. Bit 1 of the sum picks the amplitude ramp: clear runs from 2.0 down to
        // 0, set runs from 0 up to 1.0.
        if (c.V0 == 0)
        {
            c.V0 = c.A0 & 2u;
        }
        else
        {
            c.V0 = c.A0 & 2u;
            c.V1 = 2u;
        }
        if (c.V0 == 0)
        {
            c.A0 = 2u;
            c.A1 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A1 = 1u;
        }
        // The phase is (t>>1) times the multiplier, later masked to 12 bits. Example: t=2048 with
        // multiplier 3 gives 3072.
        c.V0 = (uint)((int)c.A2 >> 1);
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.T4 = c.LO;
        c.V0 = c.A1 - c.A0;
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        // Amplitude = from*4096 + (to-from)*t. Example: from 2, to 0, t=1024 gives 8192-2048=6144,
        // which is 1.5.
        c.A0 = c.A0 << 12;
        c.V1 = 0x800E0000u;
        c.V1 = c.V1 + 0x11E0u;
        c.V0 = c.T4 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.LO;
        // Reads a signed 16-bit value from the table at 0x800E11E0, which has 4-byte entries
        // indexed 0..4095.
        c.V0 = (uint)(short)a.ReadU16((uint)(c.V0));
        c.A0 = c.A0 + c.A1;
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        // The sideways direction is (-dz, dx) shifted right by 3 or 4, that is, the segment
        // direction turned a quarter turn and scaled down by 8 or 16.
        c.V0 = 0u - c.T2;
        c.A0 = (uint)((int)c.V0 >> (int)(c.T0 & 31));
        c.V1 = c.LO;
        // Negative products get 0xFFF added before the arithmetic >>12, so dividing by 4096 rounds
        // toward zero just as it does for positives. Example: -5000 becomes -905, and >>12 gives
        // -1; without the add it would give -2. The same step follows every product below.
        if ((int)c.V1 < 0)
        {
            c.A1 = (uint)((int)c.T1 >> (int)(c.T0 & 31));
            c.V1 = c.V1 + 0xFFF;
        }
        else
        {
            c.A1 = (uint)((int)c.T1 >> (int)(c.T0 & 31));
        }
        {
            long __prod = (long)(int)c.T1 * (long)(int)c.A2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = c.LO;
        if ((int)c.V0 < 0)
        {
            // T0 is the sideways magnitude: table value times amplitude, divided by 4096.
            c.T0 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + 0xFFF;
        }
        else
        {
            c.T0 = (uint)((int)c.V1 >> 12);
        }
        {
            long __prod = (long)(int)c.A0 * (long)(int)c.T0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        // x = start x + dx*t/4096 + (-dz>>shift)*magnitude/4096, stored as 16 bits. Example: start
        // x 100, dx 60, t 2048 gives 130 before the sideways term.
        c.V1 = a.ReadU16((uint)(c.T3 + 4u));
        c.V0 = (uint)((int)c.V0 >> 12);
        c.A0 = c.LO;
        if ((int)c.A0 < 0)
        {
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 + 0xFFF;
        }
        else
        {
            c.V1 = c.V1 + c.V0;
        }
        {
            long __prod = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = (uint)((int)c.A0 >> 12);
        c.V0 = c.V1 + c.V0;
        c.A2 = c.LO;
        if ((int)c.A2 < 0)
        {
            a.WriteU16((uint)(c.A3), (ushort)(c.V0));
            c.A2 = c.A2 + 0xFFF;
        }
        else
        {
            a.WriteU16((uint)(c.A3), (ushort)(c.V0));
        }
        {
            long __prod = (long)(int)c.A1 * (long)(int)c.T0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        // z is built the same way from start z and dz*t/4096, using dx>>shift as the sideways
        // component, and is stored at A3+2.
        c.V1 = a.ReadU16((uint)(c.T3 + 8u));
        c.V0 = (uint)((int)c.A2 >> 12);
        c.A0 = c.LO;
        if ((int)c.A0 < 0)
        {
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 + 0xFFF;
        }
        else
        {
            c.V1 = c.V1 + c.V0;
        }
        c.V0 = (uint)((int)c.A0 >> 12);
        c.V0 = c.V1 + c.V0;
        a.WriteU16((uint)(c.A3 + 2u), (ushort)(c.V0));
    }

    /// <summary>
    /// Repeats the curve math of func_80012590 without the t=1.0 shortcut or the swap. Endpoint
    /// indices come from the words at A0+0xCA0 and A0+0xCA4, t is in A2 and the output pointer is
    /// in A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_landmap(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V1 = a.ReadU32((uint)(c.A0 + 0xCA0u));
        c.A0 = a.ReadU32((uint)(c.A0 + 0xCA4u));
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = 0x80010000u;
        c.V1 = c.V1 + 0x4914u;
        c.T3 = c.V0 + c.V1;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.A0 = c.V0 + c.V1;
        c.V1 = a.ReadU32((uint)(c.A0 + 4u));
        c.V0 = a.ReadU32((uint)(c.T3 + 4u));
        c.T1 = c.V1 - c.V0;
        {
            long __prod = (long)(int)c.T1 * (long)(int)c.T1; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V1 = a.ReadU32((uint)(c.A0 + 8u));
        c.V0 = a.ReadU32((uint)(c.T3 + 8u));
        c.T0 = c.LO;
        c.T2 = c.V1 - c.V0;
        {
            long __prod = (long)(int)c.T2 * (long)(int)c.T2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = c.LO;
        c.T0 = c.T0 + c.V0;
        // The same 9216 threshold picks shift and multiplier. The parity test uses T4 and A1 as
        // they stand on entry.
        c.V0 = (uint)((int)c.T0 < 9217 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = c.T4 + c.A1;
            c.T0 = 3u;
            c.V1 = 1u;
            c.V0 = c.A0 & c.V1;
        }
        else
        {
            c.A0 = c.T4 + c.A1;
            c.T0 = 4u;
            c.V1 = 3u;
            c.V0 = c.A0 & 1u;
        }
        if (c.V0 == 0)
        {
            c.V0 = c.A0 & 2u;
        }
        else
        {
            c.V0 = c.A0 & 2u;
            c.V1 = 2u;
        }
        if (c.V0 == 0)
        {
            c.A0 = 2u;
            c.A1 = 0u;
        }
        else
        {
            c.A0 = 0u;
            c.A1 = 1u;
        }
        // From here on, phase, amplitude, rounding and output follow func_80012590 step by step.
        c.V0 = (uint)((int)c.A2 >> 1);
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.T4 = c.LO;
        c.V0 = c.A1 - c.A0;
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.A0 = c.A0 << 12;
        c.V1 = 0x800E0000u;
        c.V1 = c.V1 + 0x11E0u;
        c.V0 = c.T4 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.LO;
        c.V0 = (uint)(short)a.ReadU16((uint)(c.V0));
        c.A0 = c.A0 + c.A1;
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = 0u - c.T2;
        c.A0 = (uint)((int)c.V0 >> (int)(c.T0 & 31));
        c.V1 = c.LO;
        if ((int)c.V1 < 0)
        {
            c.A1 = (uint)((int)c.T1 >> (int)(c.T0 & 31));
            c.V1 = c.V1 + 0xFFF;
        }
        else
        {
            c.A1 = (uint)((int)c.T1 >> (int)(c.T0 & 31));
        }
        {
            long __prod = (long)(int)c.T1 * (long)(int)c.A2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = c.LO;
        if ((int)c.V0 < 0)
        {
            c.T0 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + 0xFFF;
        }
        else
        {
            c.T0 = (uint)((int)c.V1 >> 12);
        }
        {
            long __prod = (long)(int)c.A0 * (long)(int)c.T0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V1 = a.ReadU16((uint)(c.T3 + 4u));
        c.V0 = (uint)((int)c.V0 >> 12);
        c.A0 = c.LO;
        if ((int)c.A0 < 0)
        {
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 + 0xFFF;
        }
        else
        {
            c.V1 = c.V1 + c.V0;
        }
        {
            long __prod = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = (uint)((int)c.A0 >> 12);
        c.V0 = c.V1 + c.V0;
        c.A2 = c.LO;
        if ((int)c.A2 < 0)
        {
            a.WriteU16((uint)(c.A3), (ushort)(c.V0));
            c.A2 = c.A2 + 0xFFF;
        }
        else
        {
            a.WriteU16((uint)(c.A3), (ushort)(c.V0));
        }
        {
            long __prod = (long)(int)c.A1 * (long)(int)c.T0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V1 = a.ReadU16((uint)(c.T3 + 8u));
        c.V0 = (uint)((int)c.A2 >> 12);
        c.A0 = c.LO;
        if ((int)c.A0 < 0)
        {
            c.V1 = c.V1 + c.V0;
            c.A0 = c.A0 + 0xFFF;
        }
        else
        {
            c.V1 = c.V1 + c.V0;
        }
        c.V0 = (uint)((int)c.A0 >> 12);
        c.V0 = c.V1 + c.V0;
        a.WriteU16((uint)(c.A3 + 2u), (ushort)(c.V0));
    }

    /// <summary>
    /// Fills the point array for the endpoint pair at base+0x8CA0/base+0x8CA4 by calling
    /// func_80012590 once per point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012780_landmap(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Takes a 0x30-byte frame and saves RA and S0–S5, because the loop keeps its counters and
        // pointers in S registers across calls.
        c.SP = c.SP - 0x30u;
        c.V0 = 0x80010000u;
        c.A0 = a.ReadU32((uint)(c.V0 + 0x4F98u));
        c.V0 = 0x8000;
        c.V1 = 0x80010000u;
        c.V1 = c.V1 + 0x4914u;
        a.WriteU32((uint)(c.SP + 0x28u), c.RA);
        a.WriteU32((uint)(c.SP + 0x24u), c.S5);
        a.WriteU32((uint)(c.SP + 0x20u), c.S4);
        a.WriteU32((uint)(c.SP + 0x1Cu), c.S3);
        a.WriteU32((uint)(c.SP + 0x18u), c.S2);
        a.WriteU32((uint)(c.SP + 0x14u), c.S1);
        a.WriteU32((uint)(c.SP + 0x10u), c.S0);
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU32((uint)(c.A0 + 0xCA0u));
        c.A0 = a.ReadU32((uint)(c.A0 + 0xCA4u));
        c.A1 = c.V0 << 3;
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 << 2;
        c.A1 = c.A1 + c.V1;
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32((uint)(c.V0 + 4u));
        c.A0 = a.ReadU32((uint)(c.A1 + 4u));
        c.V1 = c.V1 - c.A0;
        {
            long __prod = (long)(int)c.V1 * (long)(int)c.V1; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V0 = a.ReadU32((uint)(c.V0 + 8u));
        c.V1 = a.ReadU32((uint)(c.A1 + 8u));
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long __prod = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
        }
        c.V1 = c.LO;
        // A0 is the squared distance between the two entries; func_8009B1AC receives it, and its
        // V0 result sets the count.
        c.A0 = c.A0 + c.V1;
        c.RA = 0x80012818u;
        MediEvil_game.func_8009B1AC(c, m);
        c.A2 = c.V0;
        // Below 192, the count is the result divided by 6. It multiplies by 0x2AAAAAAB, takes HI,
        // and subtracts the sign bit to round toward zero: 100 gives 16, and -7 gives -2-(-1) =
        // -1. Otherwise the count is capped at 32, which is 192/6.
        c.V0 = (uint)((int)c.A2 < 192 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 0x2AAA0000u;
            c.V0 = c.V0 | 0xAAABu;
            {
                long __prod = (long)(int)c.A2 * (long)(int)c.V0; c.LO = (uint)__prod; c.HI = (uint)(__prod >> 32);
            }
            c.V0 = (uint)((int)c.A2 >> 31);
            c.T0 = c.HI;
            c.S3 = c.T0 - c.V0;
        }
        else
        {
            c.V0 = 0x2AAA0000u;
            c.S3 = 0x20u;
        }
        c.S0 = 0u;
        c.A0 = 0x80010000u;
        c.V0 = a.ReadU32((uint)(c.A0 + 0x4F98u));
        c.V1 = 0x8CAC;
        // S1 points at base+0x8CAC, the first x/z pair, right after the count slot at base+0x8CA8.
        c.S1 = c.V0 + c.V1;
        c.V1 = 0x8000;
        c.V0 = c.V0 + c.V1;
        // The count is stored in both branches; a count of zero or less writes no points.
        if ((int)c.S3 <= 0)
        {
            a.WriteU32((uint)(c.V0 + 0xCA8u), c.S3);
        }
        else
        {
            a.WriteU32((uint)(c.V0 + 0xCA8u), c.S3);
            c.S2 = c.S3 - 1u;
            c.S5 = c.A0;
            c.S4 = c.V1;
            c.V0 = c.S0 << 12;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Computes t = i*4096/(count-1), giving 0 for the first point and 0x1000 for the
                // last; for count 5 that is 0, 1024, 2048, 3072, 4096. The special case follows
                // the MIPS rule for dividing 0x80000000 by -1.
                if (c.S2 != 0)
                {
                    if (c.V0 == 0x80000000 && c.S2 == uint.MaxValue)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.S2);
                        c.HI = (uint)((int)c.V0 % (int)c.S2);
                    }
                }
                c.A2 = c.LO;
                c.A3 = c.S1;
                c.V0 = a.ReadU32((uint)(c.S5 + 0x4F98u));
                // Each point takes 4 bytes: two 16-bit halves.
                c.S1 = c.S1 + 4;
                c.V0 = c.V0 + c.S4;
                // The endpoint words are re-read on every pass because func_80012590 overwrites
                // the argument registers.
                c.A0 = a.ReadU32((uint)(c.V0 + 0xCA0u));
                c.A1 = a.ReadU32((uint)(c.V0 + 0xCA4u));
                c.S0 = c.S0 + 1u;
                c.RA = 0x800128A0u;
                func_80012590(c, m);
                c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                if (c.V0 == 0) break;
                c.V0 = c.S0 << 12;
            }
            c.V0 = c.S0 << 12;
        }
        c.RA = a.ReadU32((uint)(c.SP + 0x28u));
        c.S5 = a.ReadU32((uint)(c.SP + 0x24u));
        c.S4 = a.ReadU32((uint)(c.SP + 0x20u));
        c.S3 = a.ReadU32((uint)(c.SP + 0x1Cu));
        c.S2 = a.ReadU32((uint)(c.SP + 0x18u));
        c.S1 = a.ReadU32((uint)(c.SP + 0x14u));
        c.S0 = a.ReadU32((uint)(c.SP + 0x10u));
        c.SP = c.SP + 0x30u;
    }

    /// <summary>
    /// Calls a fixed series of game routines on fields of base+0x8000, then on 21 pointer slots,
    /// then with constant arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_landmap(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x20u;
        a.WriteU32((uint)(c.SP + 0x18u), c.S2);
        c.S2 = 0x80010000u;
        c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
        a.WriteU32((uint)(c.SP + 0x10u), c.S0);
        c.S0 = 0x8000;
        a.WriteU32((uint)(c.SP + 0x1Cu), c.RA);
        a.WriteU32((uint)(c.SP + 0x14u), c.S1);
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32((uint)(c.V0 + 0xC98u));
        c.S1 = uint.MaxValue;
        // The value -1 marks the word at base+0x8C98 as empty. A set value is passed to
        // func_8006820C with A1=1 and then reset to -1, so a repeated call skips this step.
        if (c.A0 != c.S1)
        {
            c.A1 = 1u;
            c.RA = 0x8001290Cu;
            MediEvil_game.func_8006820C(c, m);
            c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
            c.V0 = c.V0 + c.S0;
            a.WriteU32((uint)(c.V0 + 0xC98u), c.S1);
        }
        // S1 is set to 20 before the calls because S registers survive them; it later counts the
        // slot loop down.
        c.S1 = 20u;
        c.RA = 0x80012924u;
        MediEvil_game.func_8006D5C4(c, m);
        c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
        c.V0 = c.V0 + c.S0;
        // Each of the next five arguments is re-read through the base pointer at 0x80014F98 after
        // the previous call, so a callee that changes the pointer or field is seen.
        c.A0 = a.ReadU32((uint)(c.V0 + 0x2974u));
        c.RA = 0x8001293Cu;
        MediEvil_game.func_800A69E0(c, m);
        c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32((uint)(c.V0 + 0x2978u));
        c.RA = 0x80012954u;
        MediEvil_game.func_800A69E0(c, m);
        c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32((uint)(c.V0 + 0x2B14u));
        c.RA = 0x8001296Cu;
        MediEvil_game.func_800A519C(c, m);
        c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32((uint)(c.V0 + 0x2B18u));
        c.RA = 0x80012984u;
        MediEvil_game.func_800A519C(c, m);
        c.V0 = a.ReadU32((uint)(c.S2 + 0x4F98u));
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32((uint)(c.V0 + 0x2B1Cu));
        c.S0 = 0x800F0000u;
        c.RA = 0x8001299Cu;
        MediEvil_game.func_800A519C(c, m);
        // The word at 0x800F0000-0x244C is read again before the second call, so that call sees
        // any change the first one made.
        c.A0 = a.ReadU32((uint)(c.S0 - 0x244Cu));
        c.RA = 0x800129A8u;
        MediEvil_game.func_8009FD78(c, m);
        c.A0 = a.ReadU32((uint)(c.S0 - 0x244Cu));
        // S0 switches to 0x80010000 so the loop can reload the base pointer.
        c.S0 = c.S2;
        c.RA = 0x800129B4u;
        MediEvil_game.func_8009FD78(c, m);
        c.RA = 0x800129BCu;
        MediEvil_game.func_8005E314(c, m);
        c.RA = 0x800129C4u;
        MediEvil_game.func_80024674(c, m);
        c.A0 = 0u;
        c.RA = 0x800129CCu;
        MediEvil_game.func_80065CD8(c, m);
        // Visits the words at base+0x7C+4*i for i from 20 down to 0 (21 slots) and calls
        // func_800A42B4 only for nonzero ones. The loop ends once S1 goes negative.
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32((uint)(c.S0 + 0x4F98u));
            c.V1 = c.S1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU32((uint)(c.V0 + 0x7Cu));
            if (c.A0 != 0)
            {
                c.RA = 0x800129F0u;
                MediEvil_game.func_800A42B4(c, m);
            }
            c.S1 = c.S1 - 1u;
            if ((int)c.S1 < 0) break;
            c.V0 = 0x80010000u;
        }
        c.V0 = 0x80010000u;
        // After the slots, func_800A42B4 is called with the base pointer itself.
        c.A0 = a.ReadU32((uint)(c.V0 + 0x4F98u));
        c.RA = 0x80012A08u;
        MediEvil_game.func_800A42B4(c, m);
        c.A0 = 0x55u;
        c.RA = 0x80012A10u;
        MediEvil_game.func_8009B5B4(c, m);
        c.A0 = 0u;
        c.RA = 0x80012A18u;
        MediEvil_game.func_800A804C(c, m);
        c.A0 = 0u;
        c.RA = 0x80012A20u;
        MediEvil_game.func_800A83E0(c, m);
        c.A0 = 0u;
        c.RA = 0x80012A28u;
        MediEvil_game.func_800A8564(c, m);
        c.A0 = 0u;
        c.RA = 0x80012A30u;
        MediEvil_game.func_8009B67C(c, m);
        c.V0 = 0x800F0000u;
        // A0 comes from +0x2868 of the structure whose address is stored at 0x800F0000-0x226C.
        c.V0 = a.ReadU32((uint)(c.V0 - 0x226Cu));
        c.A0 = a.ReadU32((uint)(c.V0 + 0x2868u));
        c.RA = 0x80012A48u;
        MediEvil_game.func_80099B6C(c, m);
        c.RA = 0x80012A50u;
        MediEvil_game.func_800A4830(c, m);
        // Restores the caller's RA and S0–S2 and releases the 0x20-byte frame.
        c.RA = a.ReadU32((uint)(c.SP + 0x1Cu));
        c.S2 = a.ReadU32((uint)(c.SP + 0x18u));
        c.S1 = a.ReadU32((uint)(c.SP + 0x14u));
        c.S0 = a.ReadU32((uint)(c.SP + 0x10u));
        c.SP = c.SP + 0x20u;
    }

    /// <summary>
    /// Runs five routines in order, then splices two 24-bit links, but only when the word at
    /// 0x80014F80 equals 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A68_landmap(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 0x18u;
        a.WriteU32((uint)(c.SP + 0x10u), c.RA);
        c.RA = 0x80012A78u;
        func_80012B38(c, m);
        c.RA = 0x80012A80u;
        func_80012EEC(c, m);
        c.RA = 0x80012A88u;
        func_80013BB8(c, m);
        c.RA = 0x80012A90u;
        func_80013FB8(c, m);
        c.RA = 0x80012A98u;
        func_80014348(c, m);
        c.V0 = 0x80010000u;
        // In any other case, only T1 is set and no memory is written.
        c.V1 = a.ReadU32((uint)(c.V0 + 0x4F80u));
        c.V0 = 0x1;
        if (c.V1 != c.V0)
        {
            c.T1 = 0xFF0000u;
        }
        else
        {
            c.T1 = 0xFF0000u;
            c.T1 = c.T1 | 0xFFFFu;
            c.V0 = 0x1F800000u;
            // k is the word at 0x1F800004 and selects both the 144-byte and the 32-byte element
            // below.
            c.A1 = a.ReadU32((uint)(c.V0 + 0x4u));
            c.V0 = 0x80010000u;
            c.A2 = a.ReadU32((uint)(c.V0 + 0x4F98u));
            c.V0 = 0xAA5C;
            c.T0 = 0xFF000000u;
            // A0 = base + 0xAA5C + k*144, computed as k*9*16; k=2 gives base+0xAB7C.
            c.A0 = c.A1 << 3;
            c.A0 = c.A0 + c.A1;
            c.A0 = c.A0 << 4;
            c.A0 = c.A0 + c.A2;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800F0000u;
            c.A3 = a.ReadU32((uint)(c.V0 - 0x244Cu));
            c.A1 = c.A1 << 5;
            c.V0 = a.ReadU32((uint)(c.A3 + 0x78u));
            c.V1 = a.ReadU32((uint)(c.A0 + 0u));
            c.V0 = a.ReadU32((uint)(c.V0 + 0x14u));
            // The word at A0 keeps its top byte and takes the low 24 bits of the word at +0x14 of
            // the pointer at +0x78 of the structure addressed by 0x800F0000-0x244C. Example:
            // 0x09000000 and 0x04123456 give 0x09123456.
            c.V1 = c.V1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V1 = c.V1 | c.V0;
            c.V0 = 0xA980;
            c.A1 = c.A1 + c.V0;
            a.WriteU32((uint)(c.A0 + 0u), c.V1);
            // The pointer is re-read, and its +0x14 word keeps its top byte while taking the low
            // 24 bits of base+0xA980+k*32. This runs after the copy above, so the old value has
            // already been saved into A0's word.
            c.A0 = a.ReadU32((uint)(c.A3 + 0x78u));
            c.A2 = c.A2 + c.A1;
            c.V1 = a.ReadU32((uint)(c.A0 + 0x14u));
            c.A2 = c.A2 & c.T1;
            c.V1 = c.V1 & c.T0;
            c.V1 = c.V1 | c.A2;
            a.WriteU32((uint)(c.A0 + 0x14u), c.V1);
        }
        c.RA = a.ReadU32((uint)(c.SP + 0x10u));
        c.SP = c.SP + 0x18u;
    }

    /// <summary>
    /// Passes the same context and memory to LandMapPatch.func_80012B38, which is the first step
    /// called by func_80012A68_landmap.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B38(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        LandMapPatch.func_80012B38(c, m);
    }
}
