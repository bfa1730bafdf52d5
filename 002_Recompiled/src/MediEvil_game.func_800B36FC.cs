/*
 * Rescales colour bytes in the primitives of a list of models in emulated memory, then zeroes
 * fields in primitives. All state passes between the helpers in CpuContext registers.
 * RelightModelPrimitives walks 44-byte group records, and each run of primitives under a
 * type-and-count header is either skipped by its entry size or rewritten by ShadeVertexRun. A
 * handler address in the 0x800B40xx set ends that pass. The loop in func_800B36FC then zeroes
 * fields in the current run and in each later run and group. Any other address goes to the
 * dispatcher.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // Colour bytes of a shaded primitive, counted back from its last colour byte.
    private static readonly uint[] SixColourBytes = { 9, 8, 5, 4, 1, 0 };
    /// <summary>
    /// The offsets form adjacent pairs four bytes apart. Because scale offsets alternate 2 and 3,
    /// the first byte of each pair uses vertex bytes +2 and +4, and the second uses +3 and +5.
    /// </summary>
    private static readonly uint[] EightColourBytes = { 11, 10, 7, 6, 3, 2, 1, 0 };

    /// <summary>
    /// A zero from the relight pass ends the function. Otherwise the returned address picks how the
    /// first run is cleared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B36FC(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        uint target = RelightModelPrimitives(c, m, a);
        if (target == 0)
            return;
        while (true)
        {
            if (!SetUpClearedPrimitive(c, target))
            {
                // V0 holds the same address, since both address-returning helpers return V0.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
            }
            ClearPrimitiveRun(c, m, a);
            c.V0 = c.T9 & 0xFFFF;
            // AdvanceModelGroup returns false only after restoring the saved registers.
            if (c.V0 == 0 && !AdvanceModelGroup(c, m, a))
                return;
            target = ReadClearedPrimitive(c, m, a);
        }
    }

    // Returns 0 when the function is finished, otherwise the handler address to continue with.
    private static uint RelightModelPrimitives(CpuContext c, IMemory m, PSMemory a)
    {
        // T4 steps through 44-byte records while T5 counts groups against the total at T6+12. Each
        // record gives a 16-bit primitive count at +8 and a run pointer at +16.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T2 = a.ReadU16(c.T4 + 8);
            c.T1 = a.ReadU32(c.T4 + 16);
            if (c.T2 != 0)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    // Each run header holds a type at +0 and an entry count at +2. The count is
                    // taken from T2, the group's remainder.
                    c.T0 = a.ReadU16(c.T1 + 2);
                    c.V0 = a.ReadU16(c.T1 + 0);
                    c.V1 = c.V0 & 0xFFFF;
                    c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
                    c.T1 += 4;
                    if (c.V0 != 0)
                    {
                        // The handler is the word at 0x800C77D0 + type * 4. For example, type 3
                        // reads 0x800C77DC.
                        c.V0 = 0x800C0000;   // lui
                        c.V0 += 0x77D0;   // addiu
                        c.V1 <<= 2;
                        c.V1 += c.V0;
                        c.V0 = a.ReadU32(c.V1 + 0);
                        switch (c.V0)
                        {
                            // These skip cases step T1 past count entries of 12 bytes (3 * 4). The
                            // other skip cases use 16, 20, 24 or 28 bytes.
                            case 0x800B3748:
                                c.V1 = c.T0 & 0xFFFF;
                                c.V0 = c.V1 << 1;
                                c.V0 += c.V1;
                                c.V0 = c.V0 << 2;
                                c.T1 += c.V0;
                                c.T2 -= c.T0;
                                break;
                            case 0x800B3758:
                            case 0x800B3B44:
                                c.V0 = c.T0 & 0xFFFF;
                                c.V0 = c.V0 << 4;
                                c.T1 += c.V0;
                                c.T2 -= c.T0;
                                break;
                            case 0x800B3764:
                                // The arguments give the last colour byte's offset, the vertex
                                // index position relative to it, the back offset for the copied
                                // fields, the colour bytes and the entry size.
                                ShadeVertexRun(c, m, a, 17, 1, 3, SixColourBytes, 24);
                                break;
                            case 0x800B3920:
                                ShadeVertexRun(c, m, a, 23, -13, 5, EightColourBytes, 28);
                                break;
                            case 0x800B3B50:
                                c.V1 = c.T0 & 0xFFFF;
                                c.V0 = c.V1 << 2;
                                c.V0 += c.V1;
                                c.V0 = c.V0 << 2;
                                c.T1 += c.V0;
                                c.T2 -= c.T0;
                                break;
                            case 0x800B3B60:
                                ShadeVertexRun(c, m, a, 21, 1, 3, SixColourBytes, 28);
                                break;
                            case 0x800B3D1C:
                                ShadeVertexRun(c, m, a, 27, 1, 5, EightColourBytes, 36);
                                break;
                            case 0x800B3F40:
                            case 0x800B3F54:
                                c.V1 = c.T0 & 0xFFFF;
                                c.V0 = c.V1 << 1;
                                c.V0 += c.V1;
                                c.V0 = c.V0 << 3;
                                c.T1 += c.V0;
                                c.T2 -= c.T0;
                                break;
                            case 0x800B3F68:
                                c.V1 = c.T0 & 0xFFFF;
                                c.V0 = c.V1 << 3;
                                c.V0 -= c.V1;
                                c.V0 = c.V0 << 2;
                                c.T1 += c.V0;
                                c.T2 -= c.T0;
                                break;
                            // Only the 4-byte header is consumed here.
                            case 0x800B3F80:
                                break;
                            case 0x800B4038:
                            case 0x800B4040:
                            case 0x800B4054:
                            case 0x800B405C:
                            case 0x800B4078:
                            case 0x800B4080:
                            case 0x800B4088:
                            case 0x800B40A0:
                            case 0x800B40C0:
                            case 0x800B40C4:
                                // These end the relight pass without the 112-byte stack release
                                // done at its end.
                                return c.V0;
                            default:
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                return 0;
                        }
                    }
                    c.V0 = c.T2 & 0xFFFF;
                } while (c.V0 != 0);
            }
            c.T5 += 1;
            c.V1 = a.ReadU32(c.T6 + 12);
            c.V0 = c.T5 & 0xFFFF;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            c.T4 += 44;
            if (c.V0 == 0)
                break;
        }
        c.SP += 112;
        return 0;
    }

    /// <summary>
    /// Rewrites entries until the decremented 16-bit count in T0 equals T3. With T3 holding 0xFFFF,
    /// a count of 3 processes three entries: checks at 2, 1 and 0 fail and 0xFFFF stops. T1 gains
    /// stride and T2 loses 1 per entry, so the caller resumes after the run.
    /// </summary>
    private static void ShadeVertexRun(CpuContext c, IMemory m, PSMemory a, uint firstByte, int indexOffset, uint uvBack, uint[] colourBytes, uint stride)
    {
        c.V0 = c.T0 - 1;
        c.T0 = c.V0;
        c.V0 &= 0xFFFF;
        // On an immediate match nothing is written, and V0 gives the caller's loop test.
        if (c.V0 == c.T3)
        {
            c.V0 = c.T2 & 0xFFFF;
            return;
        }
        c.V0 = c.T2 & 0xFFFF;
        c.A2 = c.T1 + firstByte;
        while (true)
        {
            Interrupts.Poll(c, m);
            // The vertex index selects a pointer from the table whose address is at GP+1984. A1
            // then points at that vertex's record.
            c.V0 = a.ReadU16(c.A2 + (uint)indexOffset);
            c.V1 = a.ReadU32(c.GP + 1984);
            c.V0 = c.V0 << 2;
            c.V0 += c.V1;
            c.A1 = a.ReadU32(c.V0 + 0);
            c.V0 = a.ReadU16(c.A1 + 10);
            // The record's 16-bit fields at +10 and +6 go to uvBack and uvBack+4 bytes below A2.
            a.WriteU16(c.A2 - uvBack, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A1 + 6);
            a.WriteU16(c.A2 - uvBack - 4, (ushort)c.V0);
            // Each next byte is read before the current one is written, so every byte is scaled
            // from its stored value.
            c.V0 = a.ReadU8(c.A2 - colourBytes[0]);
            for (int i = 0; i < colourBytes.Length - 2; i++)
            {
                ShadeColourByte(c, a, (i & 1) == 0 ? 2u : 3u);
                c.V0 = a.ReadU8(c.A2 - colourBytes[i + 1]);
                a.WriteU8(c.A2 - colourBytes[i], (byte)c.V1);
            }
            ShadeColourByte(c, a, 2);
            a.WriteU8(c.A2 - colourBytes[colourBytes.Length - 2], (byte)c.V1);
            // The byte at A2 itself uses the same formula with the scale at A1+3 and the addend at
            // A1+5.
            c.V1 = a.ReadU8(c.A2 - 0);
            c.V0 = a.ReadU8(c.A1 + 3);
            MultiplySigned(c, c.V1, c.V0);
            c.V1 = c.LO;
            MultiplySigned(c, c.V1, c.A3);
            c.T1 += stride;
            c.T2 -= 1;
            c.A0 = c.T0 - 1;
            c.T0 = c.A0;
            c.A0 &= 0xFFFF;
            c.V0 = c.HI;
            c.V1 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.A1 + 5);
            c.V1 = (uint)((int)c.V1 >> 7);
            c.V0 += c.V1;
            a.WriteU8(c.A2 - 0, (byte)c.V0);
            if (c.A0 == c.T3)
                break;
            c.A2 += stride;
        }
        c.A2 += stride;
        c.V0 = c.T2 & 0xFFFF;
    }

    // Scales the colour byte in V0; the result is left in V1.
    private static void ShadeColourByte(CpuContext c, PSMemory a, uint scaleOffset)
    {
        // The result is addend + ((colour * scale + HI(colour * scale * A3)) >> 7). For example,
        // colour 100 and scale 128 give 12800; if 12800 * A3 is non-negative and below 2^32, HI is
        // 0 and the result is addend + 100.
        c.V1 = a.ReadU8(c.A1 + scaleOffset);
        MultiplySigned(c, c.V0, c.V1);
        c.V0 = c.LO;
        MultiplySigned(c, c.V0, c.A3);
        c.V1 = c.HI;
        c.V0 = c.V1 + c.V0;
        c.V1 = a.ReadU8(c.A1 + scaleOffset + 2);
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 += c.V0;
    }

    private static void MultiplySigned(CpuContext c, uint left, uint right)
    {
        // Both operands are signed 32-bit, and the 64-bit product splits into LO and HI like the
        // MIPS MULT instruction.
        long mult = (long)(int)left * (long)(int)right;
        c.LO = (uint)mult;
        c.HI = (uint)(mult >> 32);
    }

    /// <summary>
    /// A2 becomes the entry size in bytes. The 3- and 4-vertex cases also set T5 to the vertex
    /// count, T6 to the first vertex index, and T1, T0, A3 (plus T4 for four) to each vertex's
    /// first field, all from A0.
    /// </summary>
    private static bool SetUpClearedPrimitive(CpuContext c, uint target)
    {
        switch (target)
        {
            case 0x800B4038:
                c.A2 = 12;
                return true;
            case 0x800B4040:
                c.T5 = 3;
                c.T6 = c.A0 + 18;
                c.T1 = c.A0 + 8;
                c.T0 = c.A0 + 12;
                c.A3 = c.A0 + 16;
                c.A2 = 24;
                return true;
            case 0x800B4054:
                c.A2 = 24;
                return true;
            case 0x800B405C:
                c.T5 = 4;
                c.T6 = c.A0 + 10;
                c.T1 = c.A0 + 12;
                c.T0 = c.A0 + 16;
                c.A3 = c.A0 + 20;
                c.T4 = c.A0 + 22;
                c.A2 = 28;
                return true;
            case 0x800B4078:
                c.A2 = 16;
                return true;
            case 0x800B4080:
                c.A2 = 20;
                return true;
            case 0x800B4088:
                c.T5 = 3;
                c.T6 = c.A0 + 22;
                c.T1 = c.A0 + 12;
                c.T0 = c.A0 + 16;
                c.A3 = c.A0 + 20;
                c.A2 = 28;
                return true;
            case 0x800B40A0:
                c.T5 = 4;
                c.T6 = c.A0 + 28;
                c.T1 = c.A0 + 16;
                c.T0 = c.A0 + 20;
                c.A3 = c.A0 + 24;
                c.T4 = c.A0 + 26;
                c.A2 = 36;
                return true;
            case 0x800B40C0:
                c.A2 = 28;
                return true;
            case 0x800B40C4:
                // ReadClearedPrimitive returns this address for types 16 and above. No register
                // changes, so A2 keeps the previous run's size.
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Each field pointer advances 1 + (A2 - 1) bytes per entry, exactly one entry. With A2 = 24,
    /// A1 is 23 and T7 is 46.
    /// </summary>
    private static void ClearPrimitiveRun(CpuContext c, IMemory m, PSMemory a)
    {
        c.V0 = c.T8 & 0xFFFF;
        // Zeroing needs a positive T5 and a non-empty run. Otherwise the run is only stepped over.
        if ((int)c.T5 > 0 && c.V0 != 0)
        {
            c.T2 = c.T8 & 0xFFFF;
            c.V0 = c.A2 << 1;
            c.T7 = c.V0 - 2;
            c.A1 = c.A2 - 1;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.T6 + 0);
                c.V1 = a.ReadU32(c.GP + 1984);
                c.V0 = c.V0 << 2;
                c.V0 += c.V1;
                c.V1 = a.ReadU32(c.V0 + 0);
                c.T6 += c.T7;
                a.WriteU8(c.T1, 0x00);
                a.WriteU8(c.T1, 0x00);
                c.T1 += 1;
                a.WriteU8(c.T1, 0x00);
                a.WriteU8(c.T1, 0x00);
                c.T1 += c.A1;
                a.WriteU8(c.T0, 0x00);
                a.WriteU8(c.T0, 0x00);
                c.T0 += 1;
                a.WriteU8(c.T0, 0x00);
                a.WriteU8(c.T0, 0x00);
                c.T0 += c.A1;
                a.WriteU8(c.A3, 0x00);
                a.WriteU8(c.A3, 0x00);
                c.A3 += 1;
                a.WriteU8(c.A3, 0x00);
                a.WriteU8(c.A3, 0x00);
                c.V0 = 4;
                c.A3 += c.A1;
                if (c.T5 == c.V0)
                {
                    a.WriteU8(c.T4, 0x00);
                    a.WriteU8(c.T4, 0x00);
                    c.T4 += 1;
                    a.WriteU8(c.T4, 0x00);
                    a.WriteU8(c.T4, 0x00);
                    c.T4 += c.A1;
                }
                c.T2 -= 1;
            } while ((int)c.T2 > 0);
            c.V0 = c.T8 & 0xFFFF;
        }
        // A0 advances by A2 * count rounded down to a multiple of 4, such as 28 * 3 = 84, reaching
        // the next header. T9 loses this run's count.
        MultiplySigned(c, c.A2, c.V0);
        c.T9 = c.T9 - c.T8;
        c.S4 = c.LO;
        c.V0 = c.S4 >> 2;
        c.V0 <<= 2;
        c.A0 = c.A0 + c.V0;
    }

    // Returns false once the register save area has been restored and the function is finished.
    private static bool AdvanceModelGroup(CpuContext c, IMemory m, PSMemory a)
    {
        // Steps to the next group whose 16-bit count at S0-8 is non-zero, loading that count into
        // T9 and the run pointer into A0.
        while (true)
        {
            c.S1 = c.S1 + 1;
            c.V1 = a.ReadU32(c.S2 + 12);
            c.V0 = c.S1 & 0xFFFF;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            c.S0 += 44;
            // After the last group, S0 to S4 are reloaded and the 56-byte frame is released.
            if (c.V0 == 0)
            {
                c.S4 = a.ReadU32(c.SP + 48);
                c.S3 = a.ReadU32(c.SP + 44);
                c.S2 = a.ReadU32(c.SP + 40);
                c.S1 = a.ReadU32(c.SP + 36);
                c.S0 = a.ReadU32(c.SP + 32);
                c.SP += 56;
                return false;
            }
            Interrupts.Poll(c, m);
            c.T9 = a.ReadU16(c.S0 - 8);
            c.A0 = a.ReadU32(c.S0 + 0);
            if (c.T9 != 0)
                return true;
        }
    }

    /// <summary>
    /// T5 is reset to 0, so handlers that do not set it skip zeroing. T8 takes the run count, and
    /// A0 moves past the header. The handler comes from the table at S3 + type * 4.
    /// </summary>
    private static uint ReadClearedPrimitive(CpuContext c, IMemory m, PSMemory a)
    {
        Interrupts.Poll(c, m);
        c.T5 = 0;
        c.V0 = a.ReadU16(c.A0 + 0);
        c.T8 = a.ReadU16(c.A0 + 2);
        c.V1 = c.V0 & 0xFFFF;
        c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
        c.A0 += 4;
        if (c.V0 == 0)
            return 0x800B40C4;
        c.V0 = c.V1 << 2;
        c.V0 += c.S3;
        c.V0 = a.ReadU32(c.V0 + 0);
        return c.V0;
    }
}
