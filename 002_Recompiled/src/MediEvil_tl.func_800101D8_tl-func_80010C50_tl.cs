/*
 * Builds and updates per-object vertex and record data in emulated memory, using register values
 * held in CpuContext and memory reached through PSMemory. func_800101D8_tl stores three values
 * into the object at S0 and fills short coordinate lists from a 4096-entry table of signed 16-bit
 * pairs. It may call func_800104C4 to fill two more lists, then makes two passes that initialise
 * and link chains of 20-byte and 32-byte records. func_800105C0 derives points from two input
 * vectors, projects them three at a time through Gte and writes screen coordinates into 32-byte
 * records. func_80010C50_tl interpolates two vectors by a ratio and then hands control to other
 * routines; all methods depend on registers and a stack frame that the caller has set up.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using CpuContext = ZalriVel.Runtime.Context.CpuContext;
namespace Recompiled
{
public static partial class MediEvil_tl
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800101D8_tl(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Stores S2, S3 and S1 into the object at S0 at offsets 140, 144 and 148, and clears 152
        // and 156. func_800104C4 later reads 140 and 148 back from this object as its count and
        // range, so these writes must come before that call.
        mem.WriteU32((c.S0 + 140u), c.S2);
        mem.WriteU32((c.S0 + 144u), c.S3);
        mem.WriteU32((c.S0 + 148u), c.S1);
        mem.WriteU32((c.S0 + 152u), 0u);
        mem.WriteU32((c.S0 + 156u), 0u);
        // The caller's V0 selects the layout. Zero writes four entries taken from the table at
        // indices stepping down by S1. Any other value writes three entries and then a fixed extra
        // entry. Each entry sits in an 8-byte slot: first halfword from table word +2, second from
        // table word +0, both scaled; third halfword is zero.
        if (c.V0 == 0u)
        {
            mem.WriteU32((c.S0 + 172u), 0u);
            c.T1 = 3u;
            c.V0 = 2148401152u;
            c.T2 = (c.V0 + 4576u);
            // The constant built in T0 is the multiplier used below to turn A2 into a table index
            // through the high word of a signed product.
            c.T0 = 1431633920u;
            c.T0 = (c.T0 | 21846u);
            c.V0 = (c.S1 << 1);
            c.A2 = (c.V0 + c.S1);
            c.A1 = (c.A3 + 4u);
            while (true)
            {
                Interrupts.Poll(c, m);
                {
                    // Only HI is used from this product. Subtracting the sign bit of A2 from it
                    // makes negative inputs round toward zero. The result is masked to 12 bits and
                    // multiplied by 4, so the index wraps within the 4096 four-byte table entries.
                    long product = ((long) ((int) c.A2) * (long) ((int) c.T0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V0 = (uint)((int) c.A2 >> 31);
                c.V1 = c.HI;
                c.V0 = (c.V1 - c.V0);
                c.V0 = (c.V0 & 4095u);
                c.V0 = (c.V0 << 2);
                c.V0 = (c.V0 + c.T2);
                c.A0 = (uint)(short)mem.ReadU16((c.V0 + 2u));
                c.V1 = mem.ReadU32((c.S0 + 132u));
                {
                    // Each table value is multiplied by the scale at S0+132 and shifted right 12
                    // with sign. Example: value 2048 and scale 100 give 204800 >> 12 = 50, so a
                    // scale of 4096 leaves table values unchanged.
                    long product = ((long) ((int) c.A0) * (long) ((int) c.V1));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V1 = c.LO;
                c.V1 = (uint)((int) c.V1 >> 12);
                mem.WriteU16(c.A3, (ushort)c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.V0);
                c.V0 = mem.ReadU32((c.S0 + 132u));
                {
                    long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.A2 = (c.A2 - c.S1);
                c.A3 = (c.A3 + 8u);
                mem.WriteU16(c.A1, default);
                // The test uses T1 before the decrement, so a start value of 3 runs the body for
                // 3, 2, 1 and 0. That is four entries, and the break skips the last A1 step.
                c.V1 = c.T1;
                c.T1 = (c.T1 - 1u);
                c.T3 = c.LO;
                c.V0 = (uint)((int) c.T3 >> 12);
                mem.WriteU16((c.A1 - 2u), (ushort)c.V0);
                if (c.V1 == 0u)
                {
                    break;
                }
                c.A1 = (c.A1 + 8u);
            }
            c.A1 = (c.A1 + 8u);
        }
        else
        {
            mem.WriteU32((c.S0 + 172u), 0u);
            // Starting from 2, this loop writes three entries, for T1 = 2, 1 and 0.
            c.T1 = 2u;
            c.V0 = 2148401152u;
            c.T0 = (c.V0 + 4576u);
            // Here A2 starts at 2*S1 and the index is A2 halved toward zero. Adding the sign bit,
            // shifting left 1 and masking with 16380 gives the halved value times 4, wrapped to
            // 4096 entries. Example: S1=100 gives A2 = 200, 100, 0 and table entries 100, 50, 0.
            c.A2 = (c.S1 << 1);
            c.A1 = (c.A3 + 4u);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (c.A2 >> 31);
                c.V0 = (c.A2 + c.V0);
                c.V0 = (c.V0 << 1);
                c.V0 = (c.V0 & 16380u);
                c.V0 = (c.V0 + c.T0);
                c.A0 = (uint)(short)mem.ReadU16((c.V0 + 2u));
                c.V1 = mem.ReadU32((c.S0 + 132u));
                {
                    long product = ((long) ((int) c.A0) * (long) ((int) c.V1));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.S6 = c.LO;
                c.V1 = (uint)((int) c.S6 >> 12);
                mem.WriteU16(c.A3, (ushort)c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.V0);
                c.V0 = mem.ReadU32((c.S0 + 132u));
                {
                    long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.A2 = (c.A2 - c.S1);
                c.A3 = (c.A3 + 8u);
                mem.WriteU16(c.A1, default);
                c.V1 = c.T1;
                c.T1 = (c.T1 - 1u);
                c.S6 = c.LO;
                c.V0 = (uint)((int) c.S6 >> 12);
                mem.WriteU16((c.A1 - 2u), (ushort)c.V0);
                if (c.V1 == 0u)
                {
                    break;
                }
                c.A1 = (c.A1 + 8u);
            }
            c.A1 = (c.A1 + 8u);
            // The extra entry is half the scale at S0+132, rounded toward zero by adding the sign
            // bit before the arithmetic shift (-5 becomes -2), with zeros in its other two
            // halfwords.
            c.V0 = mem.ReadU32((c.S0 + 132u));
            mem.WriteU16((c.A3 + 2u), default);
            mem.WriteU16((c.A3 + 4u), default);
            c.V1 = (c.V0 >> 31);
            c.V0 = (c.V0 + c.V1);
            c.V0 = (uint)((int) c.V0 >> 1);
            mem.WriteU16(c.A3, (ushort)c.V0);
        }
        // Bit 0 of FP skips func_800104C4. T4 is set again after the call because that routine
        // overwrites T4 with its step quotient.
        c.V0 = (c.FP & 1u);
        if (c.V0 != 0u)
        {
            c.T4 = (c.S0 + 68u);
        }
        else
        {
            c.T4 = (c.S0 + 68u);
            c.A0 = c.S0;
            c.RA = 2147550004u;
            func_800104C4(c, m);
            c.T4 = (c.S0 + 68u);
        }
        // Constants for the record loop. T3 masks the low 24 bits of a word and T6 its top byte.
        // T5 = -1 is written as 0xFFFF halfwords. T1 = 1 gives two passes, for T1 = 1 and 0.
        c.T1 = 1u;
        c.S1 = 7u;
        c.T5 = unchecked((uint)-(1));
        c.T3 = 16711680u;
        c.T3 = (c.T3 | 65535u);
        c.T6 = 4278190080u;
        c.T9 = 4u;
        c.T8 = 82u;
        c.A3 = (c.S0 + 90u);
        // T0 and A2 are read once, from S0+52 and S0+60, and only move forward. The second pass
        // therefore places its records right after those of the first pass.
        c.T0 = mem.ReadU32((c.S0 + 52u));
        c.A2 = mem.ReadU32((c.S0 + 60u));
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 36u;
            mem.WriteU8((c.A3 - 15u), (byte)c.V0);
            c.V0 = 32u;
            {
                // S3*S4 gives how many 20-byte records this pass writes. Its LO is read only after
                // the header stores below, and no other multiply comes between them.
                long product = ((long) ((int) c.S3) * (long) ((int) c.S4));
                c.LO = (uint)(product & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)product >> 32);
            }
            mem.WriteU8((c.A3 - 19u), (byte)c.S1);
            mem.WriteU16((c.A3 - 14u), (ushort)c.T5);
            mem.WriteU16((c.A3 - 12u), (ushort)c.T5);
            mem.WriteU16((c.A3 - 6u), (ushort)c.T5);
            mem.WriteU16((c.A3 - 4u), (ushort)c.T5);
            mem.WriteU16((c.A3 + 2u), (ushort)c.T5);
            mem.WriteU16((c.A3 + 4u), (ushort)c.T5);
            // Fills fixed header bytes and halfwords of one 32-byte block addressed from A3,
            // starting at S0+90 and advancing 32 bytes per pass.
            mem.WriteU16(c.A3, (ushort)c.V0);
            c.A3 = (c.A3 + 32u);
            // Keeps the top byte of the word at T4 and replaces its low 24 bits with the current
            // A2. T4 starts at S0+68 and moves 32 bytes per pass.
            c.V1 = mem.ReadU32(c.T4);
            c.V0 = (c.A2 & c.T3);
            c.V1 = (c.V1 & c.T6);
            c.V1 = (c.V1 | c.V0);
            mem.WriteU32(c.T4, c.V1);
            c.T4 = (c.T4 + 32u);
            c.A1 = c.LO;
            c.V0 = c.A1;
            // A count of zero skips the loop. Otherwise A1 is pre-decremented and the loop runs
            // once for each value from count-1 down to 0, one iteration per record.
            if (c.V0 == 0u)
            {
                c.A1 = (c.A1 - 1u);
            }
            else
            {
                c.A1 = (c.A1 - 1u);
                // T2 holds the low 24 bits of the first 32-byte record of this pass; the last
                // 20-byte record links to it.
                c.T2 = (c.T0 & c.T3);
                c.A0 = (c.A2 + 20u);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    mem.WriteU8((c.A0 - 17u), (byte)c.T9);
                    // Each 20-byte record gets its link word at A2: top byte kept, low 24 bits
                    // from the next record's address (A0 = A2+20). The final record, where A1 has
                    // reached 0, links to T2 instead. Example with count 2: A1=1 links to the
                    // second record, A1=0 links to T0.
                    if (((int) c.A1) <= 0)
                    {
                        mem.WriteU8((c.A0 - 13u), (byte)c.T8);
                        c.V0 = mem.ReadU32(c.A2);
                        c.V0 = (c.V0 & c.T6);
                        c.V0 = (c.V0 | c.T2);
                    }
                    else
                    {
                        mem.WriteU8((c.A0 - 13u), (byte)c.T8);
                        c.V0 = mem.ReadU32(c.A2);
                        c.V1 = (c.A0 & c.T3);
                        c.V0 = (c.V0 & c.T6);
                        c.V0 = (c.V0 | c.V1);
                    }
                    mem.WriteU32(c.A2, c.V0);
                    c.A0 = (c.A0 + 20u);
                    c.A2 = (c.A2 + 20u);
                    c.V0 = c.A1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A1 = (c.A1 - 1u);
                }
                c.A1 = (c.A1 - 1u);
            }
            // The second chain has S3*(3*S2) records of 32 bytes starting at T0.
            c.V0 = (c.S2 << 1);
            c.V0 = (c.V0 + c.S2);
            {
                long product = ((long) ((int) c.S3) * (long) ((int) c.V0));
                c.LO = (uint)(product & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)product >> 32);
            }
            c.A1 = c.LO;
            c.V0 = c.A1;
            if (c.V0 == 0u)
            {
                c.A1 = (c.A1 - 1u);
            }
            else
            {
                c.A1 = (c.A1 - 1u);
                c.T7 = 88u;
                c.T2 = 1431633920u;
                c.T2 = (c.T2 | 21845u);
                c.A0 = (c.T0 + 32u);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each 32-byte record gets byte +7 (written as 88, then as 90 further down),
                    // byte +3 from S1, word +28 from T2 and a zero at byte +23.
                    mem.WriteU8((c.A0 - 25u), (byte)c.T7);
                    c.V0 = c.T7;
                    c.V0 = (c.V0 | 2u);
                    mem.WriteU8((c.A0 - 29u), (byte)c.S1);
                    mem.WriteU32((c.A0 - 4u), c.T2);
                    mem.WriteU8((c.A0 - 9u), default);
                    // Every record except the last gets its low 24 bits pointed at the next
                    // record, T0+32. The last record of the chain keeps its existing link word.
                    if (((int) c.A1) <= 0)
                    {
                        mem.WriteU8((c.A0 - 25u), (byte)c.V0);
                    }
                    else
                    {
                        mem.WriteU8((c.A0 - 25u), (byte)c.V0);
                        c.V0 = mem.ReadU32(c.T0);
                        c.V1 = (c.A0 & c.T3);
                        c.V0 = (c.V0 & c.T6);
                        c.V0 = (c.V0 | c.V1);
                        mem.WriteU32(c.T0, c.V0);
                    }
                    c.A0 = (c.A0 + 32u);
                    c.T0 = (c.T0 + 32u);
                    c.V0 = c.A1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A1 = (c.A1 - 1u);
                }
                c.A1 = (c.A1 - 1u);
            }
            c.V0 = c.T1;
            if (c.V0 == 0u)
            {
                break;
            }
            c.T1 = (c.T1 - 1u);
        }
        // Returns the object address S0 in V0, then restores the saved registers from the 56-byte
        // frame at SP and releases it.
        c.T1 = (c.T1 - 1u);
        c.V0 = c.S0;
        c.RA = mem.ReadU32((c.SP + 52u));
        c.FP = mem.ReadU32((c.SP + 48u));
        c.S7 = mem.ReadU32((c.SP + 44u));
        c.S6 = mem.ReadU32((c.SP + 40u));
        c.S5 = mem.ReadU32((c.SP + 36u));
        c.S4 = mem.ReadU32((c.SP + 32u));
        c.S3 = mem.ReadU32((c.SP + 28u));
        c.S2 = mem.ReadU32((c.SP + 24u));
        c.S1 = mem.ReadU32((c.SP + 20u));
        c.S0 = mem.ReadU32((c.SP + 16u));
        c.SP = (c.SP + 56u);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800104C4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Fills two lists of points, whose addresses are read from the object at A0 at offsets 40
        // and 44. The count comes from +140 and the index range from +148; the scales come from
        // +132 and +136.
        c.T3 = c.A0;
        c.T2 = mem.ReadU32((c.T3 + 40u));
        c.V0 = mem.ReadU32((c.T3 + 140u));
        c.T1 = mem.ReadU32((c.T3 + 44u));
        c.A1 = c.V0;
        c.V0 = mem.ReadU32((c.T3 + 148u));
        c.V1 = (c.A1 + 1u);
        // The step T4 is range divided by count. A zero count skips the division: the loop then
        // runs once at index 0, and the quotient is never used. The int.MinValue / -1 case gets a
        // fixed result, because C# would throw OverflowException there.
        if (c.A1 != 0u)
        {
            if (c.V0 == 2147483648u && c.A1 == unchecked((uint)-(1)))
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int) c.V0 / (int) c.A1);
                c.HI = (uint)((int) c.V0 % (int) c.A1);
            }
        }
        c.T4 = c.LO;
        // A count of 0xFFFFFFFF makes V1 wrap to zero, and the method returns without writing any
        // points.
        if (c.V1 == 0u)
        {
            c.T0 = 0u;
            return;
        }
        c.T0 = 0u;
        c.V0 = 2148401152u;
        c.T6 = (c.V0 + 4576u);
        c.T5 = 1u;
        c.A3 = (c.T1 + 4u);
        c.A2 = (c.T2 + 4u);
        // Runs count+1 times, for A1 from count down to 0. Each pass looks up table entry T0
        // (masked to 12 bits) and writes one 8-byte point to each list: both table halfwords are
        // scaled, and the third halfword is zero.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = (c.T0 & 4095u);
            c.A0 = (c.A0 << 2);
            c.A0 = (c.A0 + c.T6);
            // First list: table word +2, then table word +0, each scaled by the value at +132 and
            // shifted right 12 with sign.
            c.V1 = (uint)(short)mem.ReadU16((c.A0 + 2u));
            c.V0 = mem.ReadU32((c.T3 + 132u));
            {
                long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
                c.LO = (uint)(product & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)product >> 32);
            }
            c.T7 = c.LO;
            c.V0 = (uint)((int) c.T7 >> 12);
            mem.WriteU16(c.T2, (ushort)c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = mem.ReadU32((c.T3 + 132u));
            {
                long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
                c.LO = (uint)(product & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)product >> 32);
            }
            mem.WriteU16(c.A2, default);
            c.T7 = c.LO;
            c.V0 = (uint)((int) c.T7 >> 12);
            mem.WriteU16((c.A2 - 2u), (ushort)c.V0);
            // Second list: the same two table values, scaled by the value at +136 instead.
            c.V1 = (uint)(short)mem.ReadU16((c.A0 + 2u));
            c.V0 = mem.ReadU32((c.T3 + 136u));
            {
                long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
                c.LO = (uint)(product & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)product >> 32);
            }
            c.T7 = c.LO;
            c.V0 = (uint)((int) c.T7 >> 12);
            mem.WriteU16(c.T1, (ushort)c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = mem.ReadU32((c.T3 + 136u));
            {
                long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
                c.LO = (uint)(product & 0xFFFFFFFFL);
                c.HI = (uint)((ulong)product >> 32);
            }
            c.T2 = (c.T2 + 8u);
            c.A2 = (c.A2 + 8u);
            c.T1 = (c.T1 + 8u);
            mem.WriteU16(c.A3, default);
            c.T7 = c.LO;
            c.V0 = (uint)((int) c.T7 >> 12);
            mem.WriteU16((c.A3 - 2u), (ushort)c.V0);
            // The index grows by the step, except when A1 reaches 1. There T0 is set straight to
            // the range, so the last point lands exactly on it and rounding cannot build up.
            // Example: count 3, range 100 gives indices 0, 33, 66 and 100.
            if (c.A1 != c.T5)
            {
                c.A3 = (c.A3 + 8u);
                c.T0 = (c.T0 + c.T4);
                c.V0 = c.A1;
            }
            else
            {
                c.A3 = (c.A3 + 8u);
                c.T0 = mem.ReadU32((c.T3 + 148u));
                c.V0 = c.A1;
            }
            if (c.V0 == 0u)
            {
                break;
            }
            c.A1 = (c.A1 - 1u);
        }
        c.A1 = (c.A1 - 1u);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800105C0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Opens a 40-byte frame. Three 8-byte points go at SP, SP+8 and SP+16, the midpoint goes
        // at SP+24, and S0 and S1 are saved at 32 and 36.
        c.SP = (c.SP - 40u);
        c.T3 = c.A0;
        c.T4 = c.A1;
        // A3 plus A3<<8 plus A3<<16 repeats A3 across three bytes when A3 is below 256. Example:
        // 0x10 becomes 0x101010. T9 and T8 add two constants to that value. All three are copied
        // into every output record.
        c.V0 = (c.A3 << 8);
        c.V0 = (c.V0 + c.A3);
        c.V0 = (c.V0 << 8);
        c.A3 = (c.A3 + c.V0);
        c.T5 = 0u;
        c.T7 = 128u;
        c.T6 = 2u;
        mem.WriteU32((c.SP + 32u), c.S0);
        c.S0 = (c.SP + 8u);
        c.A0 = 1509949440u;
        c.T9 = (c.A3 + c.A0);
        mem.WriteU32((c.SP + 36u), c.S1);
        // Stores the average of the vectors at T3 and T4, component by component, with rounding
        // toward zero. Example: 10 and -3 give 7, then 3; a sum of -7 gives -3.
        c.V0 = (uint)(short)mem.ReadU16(c.T3);
        c.V1 = (uint)(short)mem.ReadU16(c.T4);
        c.A0 = 2097152u;
        c.V0 = (c.V0 + c.V1);
        c.V1 = (c.V0 >> 31);
        c.V0 = (c.V0 + c.V1);
        c.V0 = (uint)((int) c.V0 >> 1);
        mem.WriteU16((c.SP + 24u), (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16((c.T3 + 2u));
        c.V1 = (uint)(short)mem.ReadU16((c.T4 + 2u));
        c.T8 = (c.A3 + c.A0);
        c.V0 = (c.V0 + c.V1);
        c.V1 = (c.V0 >> 31);
        c.V0 = (c.V0 + c.V1);
        c.V0 = (uint)((int) c.V0 >> 1);
        mem.WriteU16((c.SP + 26u), (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16((c.T3 + 4u));
        c.V1 = (uint)(short)mem.ReadU16((c.T4 + 4u));
        // T2 tracks A2+24; the two advance together by 32 for each record.
        c.T2 = (c.A2 + 24u);
        c.V0 = (c.V0 + c.V1);
        c.V1 = (c.V0 >> 31);
        c.V0 = (c.V0 + c.V1);
        c.V0 = (uint)((int) c.V0 >> 1);
        mem.WriteU16((c.SP + 28u), (ushort)c.V0);
        // Three passes, for T6 = 2, 1 and 0. T5 grows by 2 each pass, so the inner indices are
        // 0–2, then 2–4, then 4–6. Each pass starts on the point where the previous one ended.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T1 = 0u;
            c.T0 = c.SP;
            while (true)
            {
                Interrupts.Poll(c, m);
                // Turns the index T5+T1 (times 16) into a parameter through the high word of a
                // multiply with this constant, corrected by the sign bit. A1 is that value minus
                // 8.
                c.V1 = 715784192u;
                c.V1 = (c.V1 | 43691u);
                c.V0 = (c.T5 + c.T1);
                c.V0 = (c.V0 << 4);
                {
                    long product = ((long) ((int) c.V0) * (long) ((int) c.V1));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V0 = (uint)((int) c.V0 >> 31);
                c.A0 = (uint)(short)mem.ReadU16(c.T3);
                c.V1 = c.HI;
                c.V0 = (c.V1 - c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.T4);
                c.A1 = (c.V0 - 8u);
                c.V1 = (c.V1 - c.A0);
                {
                    long product = ((long) ((int) c.A1) * (long) ((int) c.V1));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V1 = c.LO;
                // Adding 15 before the arithmetic shift by 4 makes negative products round toward
                // zero, as division would.
                if (((int) c.V1) < 0)
                {
                    c.V1 = (c.V1 + 15u);
                }
                c.V0 = mem.ReadU16((c.SP + 24u));
                c.V1 = (uint)((int) c.V1 >> 4);
                c.V0 = (c.V0 + c.V1);
                // Each point starts as the midpoint plus A1 times (second vector minus first
                // vector), divided by 16, for each of x, y and z.
                mem.WriteU16(c.T0, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16((c.T4 + 2u));
                c.V1 = (uint)(short)mem.ReadU16((c.T3 + 2u));
                c.V0 = (c.V0 - c.V1);
                {
                    long product = ((long) ((int) c.A1) * (long) ((int) c.V0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V1 = c.LO;
                if (((int) c.V1) < 0)
                {
                    c.V1 = (c.V1 + 15u);
                }
                c.V0 = mem.ReadU16((c.SP + 26u));
                c.V1 = (uint)((int) c.V1 >> 4);
                c.V0 = (c.V0 + c.V1);
                mem.WriteU16((c.T0 + 2u), (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16((c.T4 + 4u));
                c.V1 = (uint)(short)mem.ReadU16((c.T3 + 4u));
                c.V0 = (c.V0 - c.V1);
                {
                    long product = ((long) ((int) c.A1) * (long) ((int) c.V0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V1 = c.LO;
                if (((int) c.V1) >= 0)
                {
                    {
                        long product = ((long) ((int) c.A1) * (long) ((int) c.A1));
                        c.LO = (uint)(product & 0xFFFFFFFFL);
                        c.HI = (uint)((ulong)product >> 32);
                    }
                }
                else
                {
                    {
                        long product = ((long) ((int) c.A1) * (long) ((int) c.A1));
                        c.LO = (uint)(product & 0xFFFFFFFFL);
                        c.HI = (uint)((ulong)product >> 32);
                    }
                    c.V1 = (c.V1 + 15u);
                }
                c.V1 = (uint)((int) c.V1 >> 4);
                c.V0 = mem.ReadU16((c.SP + 28u));
                c.A1 = (c.T7 + 64u);
                c.V0 = (c.V0 + c.V1);
                mem.WriteU16((c.T0 + 4u), (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16((c.T4 + 2u));
                c.A0 = c.LO;
                c.V1 = (c.A0 << 1);
                c.V1 = (c.V1 + c.A0);
                c.A0 = (uint)(short)mem.ReadU16((c.T3 + 2u));
                // A1 becomes 3*A1*A1 - 192 (T7+64). This factor pushes each point sideways in the
                // xy plane: x gains factor*(dy) >> 10 and y loses factor*(dx) >> 10, using the
                // deltas of the two input vectors.
                c.A1 = (c.V1 - c.A1);
                c.V0 = (c.V0 - c.A0);
                {
                    long product = ((long) ((int) c.A1) * (long) ((int) c.V0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.V0 = mem.ReadU16(c.T0);
                c.V1 = c.LO;
                c.V1 = (uint)((int) c.V1 >> 10);
                c.V0 = (c.V0 + c.V1);
                mem.WriteU16(c.T0, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.T4);
                c.V1 = (uint)(short)mem.ReadU16(c.T3);
                c.V0 = (c.V0 - c.V1);
                {
                    long product = ((long) ((int) c.A1) * (long) ((int) c.V0));
                    c.LO = (uint)(product & 0xFFFFFFFFL);
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.T1 = (c.T1 + 1u);
                c.V0 = mem.ReadU16((c.T0 + 2u));
                c.V1 = c.LO;
                c.V1 = (uint)((int) c.V1 >> 10);
                c.V0 = (c.V0 - c.V1);
                mem.WriteU16((c.T0 + 2u), (ushort)c.V0);
                c.V0 = (uint)((int) c.T1 < (int) 3 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.T0 = (c.T0 + 8u);
            }
            c.T0 = (c.T0 + 8u);
            // Loads the three points into Gte registers 0–5 as xy/z word pairs, then runs Rtpt to
            // project all three in one call.
            c.V0 = (c.SP + 16u);
            uint vxy0 = mem.ReadU32((c.SP));
            ZalriVel.Runtime.Gte.Write(0, vxy0);
            uint vz0 = mem.ReadU32((c.SP + 4u));
            ZalriVel.Runtime.Gte.Write(1, vz0);
            uint vxy1 = mem.ReadU32((c.S0));
            ZalriVel.Runtime.Gte.Write(2, vxy1);
            uint vz1 = mem.ReadU32((c.S0 + 4u));
            ZalriVel.Runtime.Gte.Write(3, vz1);
            uint vxy2 = mem.ReadU32((c.V0));
            ZalriVel.Runtime.Gte.Write(4, vxy2);
            uint vz2 = mem.ReadU32((c.V0 + 4u));
            ZalriVel.Runtime.Gte.Write(5, vz2);
            ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
            c.T5 = (c.T5 + 2u);
            c.V1 = (c.A2 + 8u);
            c.V0 = (c.A2 + 16u);
            // Each 32-byte record at A2 receives T9, T8 and A3 at offsets +4, +12 and +20. The
            // projected coordinates from Gte registers 12, 13 and 14 go to +8, +16 and +24. Each
            // coordinate write is also passed to NativeProjection.Store.
            mem.WriteU32((c.T2 - 20u), c.T9);
            mem.WriteU32((c.T2 - 12u), c.T8);
            mem.WriteU32((c.T2 - 4u), c.A3);
            uint sxy0 = ZalriVel.Runtime.Gte.Read(12);
            uint sxy0Address = c.V1;
            mem.WriteU32(sxy0Address, sxy0);
            ZalriVel.Runtime.Hle.NativeProjection.Store(12, sxy0Address, sxy0, false);
            uint sxy1 = ZalriVel.Runtime.Gte.Read(13);
            uint sxy1Address = c.V0;
            mem.WriteU32(sxy1Address, sxy1);
            ZalriVel.Runtime.Hle.NativeProjection.Store(13, sxy1Address, sxy1, false);
            uint sxy2 = ZalriVel.Runtime.Gte.Read(14);
            uint sxy2Address = c.T2;
            mem.WriteU32(sxy2Address, sxy2);
            ZalriVel.Runtime.Hle.NativeProjection.Store(14, sxy2Address, sxy2, false);
            c.T2 = (c.T2 + 32u);
            c.A2 = (c.A2 + 32u);
            c.V0 = c.T6;
            if (c.V0 == 0u)
            {
                break;
            }
            c.T6 = (c.T6 - 1u);
        }
        c.T6 = (c.T6 - 1u);
        c.S1 = mem.ReadU32((c.SP + 36u));
        c.S0 = mem.ReadU32((c.SP + 32u));
        // Returns in V0 the address just after the third record written, then restores S1 and S0
        // and releases the frame.
        c.V0 = c.A2;
        c.SP = (c.SP + 40u);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010808_tl(CpuContext c, IMemory m)
    {
        // Passes the same context and memory to CullPatch.func_80010808_tl and does nothing else.
        CullPatch.func_80010808_tl(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010C50_tl(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // V1 is the divisor read from the object at S4+144. If V1+1 is not above 1 as a signed
        // value, the method sets S3 and continues in func_80010F54 without interpolating.
        c.S5 = (c.SP + 56u);
        c.V1 = mem.ReadU32((c.S4 + 144u));
        c.S0 = 1u;
        c.V0 = (c.V1 + c.S0);
        c.V0 = (uint)(((int) c.S0 < (int) c.V0) ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.S3 = (c.SP + 128u);
            func_80010F54(c, m);
            return;
        }
        c.S3 = (c.SP + 128u);
        c.S6 = 80u;
        c.S2 = (c.SP + 132u);
        c.S1 = (c.SP + 60u);
        // The ratio A0 is 4096 / V1. The int.MinValue / -1 guard matches the one in func_800104C4,
        // though with a 4096 dividend it is never reached.
        c.A0 = (c.S0 << 12);
        if (c.V1 != 0u)
        {
            if (c.A0 == 2147483648u && c.V1 == unchecked((uint)-(1)))
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int) c.A0 / (int) c.V1);
                c.HI = (uint)((int) c.A0 % (int) c.V1);
            }
        }
        c.A0 = c.LO;
        // Each component becomes start + ((target - start) * ratio >> 12). Example: V1=4 gives
        // ratio 1024; start 100 and target 300 give 200*1024 >> 12 = 50, so 150. Targets at S7 are
        // paired with starts at T4, T1-2 and T1, and the results go to SP+56..60.
        c.V0 = (uint)(short)mem.ReadU16(c.S7);
        c.V1 = (uint)(short)mem.ReadU16(c.T4);
        c.V0 = (c.V0 - c.V1);
        {
            long product = ((long) ((int) c.V0) * (long) ((int) c.A0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.V0 = mem.ReadU16(c.T4);
        c.V1 = c.LO;
        c.V1 = (uint)((int) c.V1 >> 12);
        c.V0 = (c.V0 + c.V1);
        mem.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16((c.S7 + 2u));
        c.V1 = (uint)(short)mem.ReadU16((c.T1 - 2u));
        c.V0 = (c.V0 - c.V1);
        {
            long product = ((long) ((int) c.V0) * (long) ((int) c.A0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.V0 = mem.ReadU16((c.T1 - 2u));
        c.V1 = c.LO;
        c.V1 = (uint)((int) c.V1 >> 12);
        c.V0 = (c.V0 + c.V1);
        mem.WriteU16((c.S1 - 2u), (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16((c.S7 + 4u));
        c.V1 = (uint)(short)mem.ReadU16(c.T1);
        c.V0 = (c.V0 - c.V1);
        {
            long product = ((long) ((int) c.V0) * (long) ((int) c.A0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.V0 = mem.ReadU16(c.T1);
        c.V1 = c.LO;
        c.V1 = (uint)((int) c.V1 >> 12);
        c.V0 = (c.V0 + c.V1);
        mem.WriteU16(c.S1, (ushort)c.V0);
        // Interpolates the second vector the same way: targets at FP, starts at T0, and results at
        // SP+128, 130 and 132.
        c.V0 = (uint)(short)mem.ReadU16(c.FP);
        c.V1 = (uint)(short)mem.ReadU16(c.T0);
        c.V0 = (c.V0 - c.V1);
        {
            long product = ((long) ((int) c.V0) * (long) ((int) c.A0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.V0 = mem.ReadU16(c.T0);
        c.V1 = c.LO;
        c.V1 = (uint)((int) c.V1 >> 12);
        c.V0 = (c.V0 + c.V1);
        mem.WriteU16(c.S3, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16((c.FP + 2u));
        c.V1 = (uint)(short)mem.ReadU16((c.T0 + 2u));
        c.V0 = (c.V0 - c.V1);
        {
            long product = ((long) ((int) c.V0) * (long) ((int) c.A0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.V0 = mem.ReadU16((c.T0 + 2u));
        c.V1 = c.LO;
        c.V1 = (uint)((int) c.V1 >> 12);
        c.V0 = (c.V0 + c.V1);
        mem.WriteU16((c.S2 - 2u), (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16((c.FP + 4u));
        c.V1 = (uint)(short)mem.ReadU16((c.T0 + 4u));
        c.V0 = (c.V0 - c.V1);
        {
            long product = ((long) ((int) c.V0) * (long) ((int) c.A0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.V0 = mem.ReadU16((c.T0 + 4u));
        c.V1 = c.LO;
        c.V1 = (uint)((int) c.V1 >> 12);
        c.V0 = (c.V0 + c.V1);
        mem.WriteU16(c.S2, (ushort)c.V0);
        // If bit 1 of the word at S4 is clear, or S4+172 is zero, control continues in
        // func_80010E98. func_800101D8_tl writes zero to +172 in the object it fills.
        c.V0 = mem.ReadU32((c.S4));
        c.V0 = (c.V0 & 2u);
        if (c.V0 == 0u)
        {
            func_80010E98(c, m);
            return;
        }
        c.A1 = mem.ReadU32((c.S4 + 172u));
        if (c.A1 == 0u)
        {
            func_80010E98(c, m);
            return;
        }
        // Multiplies the word at T9-4580 by the values at S4+160 and S4+164. The first product is
        // also saved at SP+284.
        c.V1 = mem.ReadU32((c.T9 - 4580u));
        c.V0 = mem.ReadU32((c.S4 + 160u));
        {
            long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        c.T7 = c.LO;
        mem.WriteU32((c.SP + 284u), c.T7);
        c.V0 = mem.ReadU32((c.S4 + 164u));
        {
            long product = ((long) ((int) c.V1) * (long) ((int) c.V0));
            c.LO = (uint)(product & 0xFFFFFFFFL);
            c.HI = (uint)((ulong)product >> 32);
        }
        // Adds each product to the first two interpolated components, shifted left 4, giving V0
        // and A0. Control then passes to the fixed address through Dispatcher.Call.
        c.V0 = (uint)(short)mem.ReadU16(c.S5);
        c.V1 = (uint)(short)mem.ReadU16((c.S1 - 2u));
        c.V0 = (c.V0 << 4);
        c.V0 = (c.V0 + c.T7);
        c.V1 = (c.V1 << 4);
        c.A0 = c.LO;
        c.A0 = (c.V1 + c.A0);
        Dispatcher.Call(c, m, 2147552728u);
    }
}
}
