/*
 * Formats text by walking a zero-terminated format string (pointer in A1) together with an
 * argument list of 4-byte slots (pointer in A2), sending each output byte through func_800C1994
 * and returning a running count in V0. Each 37 ('%') byte starts a spec. The spec's flag, width,
 * precision and size bytes are dispatched through a jump table, which builds up state in registers
 * (S3 flag bits, FP sign byte, S4 precision) and in stack slots (count, precision, width,
 * digit-table pointer). Each conversion either fills a small stack buffer backwards or points S2
 * at a string, and then all of them share one padding and output block. At the terminator
 * func_800C1A90 is called before the count is returned.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// A zero A1 returns 0 with no output. The 120-byte frame keeps the callee-saved registers at
    /// 80..116, the output count at 56, the precision at 60, an extra-zero counter at 64, the width
    /// at 68 and the digit-table pointer at 72. It also holds a one-byte character buffer at 16 and
    /// a digit buffer that grows downward from 55.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF564(CpuContext c, IMemory m)
    {
        var r = (PSMemory)m;
        // S0–S7, FP and RA are stored in the frame and restored at L_exit, so callers see them
        // unchanged.
        c.SP -= 120;
        r.WriteU32(c.SP + 84, c.S1);
        // S1 is the argument cursor: each consumed argument first advances it by 4 and is then
        // read from S1-4, so every argument, even one read as 16 bits, takes a full 4-byte slot.
        c.S1 = c.A2;
        r.WriteU32(c.SP + 116, c.RA);
        r.WriteU32(c.SP + 112, c.FP);
        r.WriteU32(c.SP + 108, c.S7);
        r.WriteU32(c.SP + 104, c.S6);
        r.WriteU32(c.SP + 100, c.S5);
        r.WriteU32(c.SP + 96, c.S4);
        r.WriteU32(c.SP + 92, c.S3);
        r.WriteU32(c.SP + 88, c.S2);
        if (c.A1 != 0)
        {
            r.WriteU32(c.SP + 80, c.S0);
        }
        else
        {
            r.WriteU32(c.SP + 80, c.S0);
            c.V0 = 0;
            goto L_exit;
        }
        // S7 walks the format string and points at the byte being handled; L_nextChar moves it
        // past that byte.
        c.S7 = c.A1;
        // The default digit-table address is kept at SP+72 so a hex conversion can swap in another
        // table for a single number; L_convert indexes it by each remainder.
        c.A3 = 2148270080;
        c.A3 += 31216;
        r.WriteU32(c.SP + 72, c.A3);
        r.WriteU32(c.SP + 56, 0);
        while (true)
        {
            // Interrupts are polled once per iteration here and in every loop below.
            Interrupts.Poll(c, m);
            c.A0 = r.ReadU8(c.S7);
            if (c.A0 == 0)
            {
                // A zero byte ends the string: control leaves this block and reaches L_800BFB94,
                // which calls func_800C1A90 and returns the count.
                c.V0 = 37;
            }
            else
            {
                c.V0 = 37;
                if (c.A0 != c.V0)
                {
                    // Any byte other than 37 goes straight to the output call at L_emitChar.
                    c.S3 = 0;
                    goto L_emitChar;
                }
                // Per-spec state is reset: S3 gathers flag bits, S4 is the precision (-1 means
                // none), FP is the sign byte to print (0 for none), and the precision, extra-zero
                // and width slots are zeroed.
                c.S3 = 0;
                c.S4 = 0xFFFFFFFF;
                c.FP = 0;
                r.WriteU32(c.SP + 60, 0);
                r.WriteU32(c.SP + 64, 0);
                r.WriteU32(c.SP + 68, 0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.S7 = c.S7 + 1;
                    c.V1 = r.ReadU8(c.S7);
                    // Bytes 121 and above skip the table and are printed literally through
                    // L_800BFBA8.
                    c.V0 = c.V1 < 121 ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 << 2;
                        goto L_800BFBA8;
                    }
                    // Bytes below 121 index a table of 4-byte target addresses that map to the
                    // labels below. An address not listed is handed to Dispatcher.Call, and this
                    // method returns at once.
                    c.V0 = c.V1 << 2;
                    c.At = 2148270080;
                    c.At += c.V0;
                    c.V0 = r.ReadU32(c.At + 31264);
                    switch (c.V0)
                    {
                        case 0x800BF610: goto L_800BF610;
                        case 0x800BF620: goto L_800BF620;
                        case 0x800BF628: goto L_800BF628;
                        case 0x800BF644: goto L_800BF644;
                        case 0x800BF64C: goto L_800BF64C;
                        case 0x800BF654: goto L_800BF654;
                        case 0x800BF6DC: goto L_800BF6DC;
                        case 0x800BF6E4: goto L_800BF6E4;
                        case 0x800BF740: goto L_800BF740;
                        case 0x800BF748: goto L_800BF748;
                        case 0x800BF750: goto L_800BF750;
                        case 0x800BF758: goto L_800BF758;
                        case 0x800BF774: goto L_800BF774;
                        case 0x800BF778: goto L_800BF778;
                        case 0x800BF7BC: goto L_800BF7BC;
                        case 0x800BF7F8: goto L_800BF7F8;
                        case 0x800BF7FC: goto L_800BF7FC;
                        case 0x800BF830: goto L_800BF830;
                        case 0x800BF840: goto L_800BF840;
                        case 0x800BF8A0: goto L_800BF8A0;
                        case 0x800BF8A4: goto L_800BF8A4;
                        case 0x800BF8D8: goto L_800BF8D8;
                        case 0x800BF8E4: goto L_800BF8E4;
                        case 0x800BFB94: goto L_800BFB94;
                        case 0x800BFBA8: goto L_800BFBA8;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
L_800BF610:
                    if (c.FP != 0)
                    {
                        continue;
                    }
                    c.FP = 32;
                    continue;
L_800BF620:
                    c.S3 = c.S3 | 8;
                    continue;
L_800BF628:
                    c.S1 = c.S1 + 4;
                    c.A3 = r.ReadU32(c.S1 - 4);
                    if (/* signed */ (int)(c.A3) >= 0)
                    {
                        r.WriteU32(c.SP + 68, c.A3);
                        continue;
                    }
                    r.WriteU32(c.SP + 68, c.A3);
                    c.A3 = 0u - c.A3;
                    r.WriteU32(c.SP + 68, c.A3);
L_800BF644:
                    c.S3 = c.S3 | 16;
                    continue;
L_800BF64C:
                    c.FP = 43;
                    continue;
L_800BF654:
                    c.S7 = c.S7 + 1;
                    c.V1 = r.ReadU8(c.S7);
                    c.V0 = 42;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.V1 < 128 ? 1u : 0;
                    }
                    else
                    {
                        c.V0 = c.V1 < 128 ? 1u : 0;
                        c.S1 = c.S1 + 4;
                        c.S0 = r.ReadU32(c.S1 - 4);
                        c.S4 = c.S0;
                        goto L_precisionCheck;
                    }
                    // A following byte of 128 or more gives precision 0 without parsing.
                    if (c.V0 == 0)
                    {
                        c.S0 = 0;
                    }
                    else
                    {
                        c.S0 = 0;
                        // Builds S0*10 + (byte - 48) for each byte while the current byte has bit
                        // 4 set in the class table and the next byte is below 128. For "12":
                        // 0*10-48+49 = 1, then 1*10-48+50 = 12.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = r.ReadU8(c.S7);
                            c.V0 = 2148466688u + c.A0;
                            c.V0 = r.ReadU8(c.V0 - 11275);
                            c.V0 = c.V0 & 4;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S0 << 2;
                                goto L_precisionRead;
                            }
                            c.V0 = c.S0 << 2;
                            c.S7 = c.S7 + 1;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = c.V0 << 1;
                            c.V0 -= 48;
                            c.V1 = (byte)r.ReadU8(c.S7);
                            c.V1 = c.V1 < 128 ? 1u : 0;
                            if (c.V1 == 0)
                            {
                                break;
                            }
                            c.S0 = c.V0 + c.A0;
                        }
                        c.S0 = c.V0 + c.A0;
                    }
L_precisionRead:
                    c.S7 = c.S7 - 1;
                    c.S4 = c.S0;
L_precisionCheck:
                    if (/* signed */ (int)(c.S0) >= 0)
                    {
                        continue;
                    }
                    c.S4 = 0xFFFFFFFF;
                    continue;
L_800BF6DC:
                    c.S3 = c.S3 | 32;
                    continue;
L_800BF6E4:
                    c.S0 = 0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = r.ReadU8(c.S7);
                        c.S7 = c.S7 + 1;
                        c.V1 = c.S0 << 2;
                        c.V1 = c.V1 + c.S0;
                        c.V1 = c.V1 << 1;
                        c.V1 -= 48;
                        c.A0 = (byte)r.ReadU8(c.S7);
                        c.A0 = c.A0 < 128 ? 1u : 0;
                        if (c.A0 == 0)
                        {
                            c.S0 = c.V1 + c.V0;
                            break;
                        }
                        c.S0 = c.V1 + c.V0;
                        c.V0 = r.ReadU8(c.S7);
                        c.At = 2148466688u + c.V0;
                        c.V0 = r.ReadU8(c.At - 11275);
                        c.V0 = c.V0 & 4;
                    }
                    while (c.V0 != 0);
                    r.WriteU32(c.SP + 68, c.S0);
                    // Backs up so the spec loop's increment lands on the first unparsed byte.
                    c.S7 = c.S7 - 1;
                    continue;
L_800BF740:
                    c.S3 = c.S3 | 2;
                    continue;
L_800BF748:
                    c.S3 = c.S3 | 4;
                    continue;
L_800BF750:
                    c.S3 = c.S3 | 1;
                }
L_800BF758:
                c.S2 = c.SP + 16;
                c.S1 = c.S1 + 4;
                c.S6 = 1;
                c.V0 = r.ReadU8(c.S1 - 4);
                c.FP = 0;
                r.WriteU8(c.SP + 16, (byte)c.V0);
                goto L_fieldReady;
L_800BF774:
                c.S3 = c.S3 | 1;
L_800BF778:
                c.V0 = c.S3 & 1;
                // Only bit 4 without bit 1 takes the 16-bit read.
                if (c.V0 != 0)
                {
                    c.V0 = c.S3 & 4;
                }
                else
                {
                    c.V0 = c.S3 & 4;
                    if (c.V0 != 0)
                    {
                        c.S1 = c.S1 + 4;
                        c.V1 = (uint)(short)r.ReadU16(c.S1 - 4);
                        goto L_signedLoaded;
                    }
                }
                c.S1 = c.S1 + 4;
                c.V1 = r.ReadU32(c.S1 - 4);
L_signedLoaded:
                if (/* signed */ (int)(c.V1) >= 0)
                {
                    c.A1 = 10;
                    goto L_convert;
                }
                c.A1 = 10;
                c.V1 = 0u - c.V1;
                c.FP = 45;
                goto L_convert;
L_800BF7BC:
                c.V0 = c.S3 & 1;
                if (c.V0 != 0)
                {
                    c.V0 = c.S3 & 4;
                }
                else
                {
                    c.V0 = c.S3 & 4;
                    if (c.V0 != 0)
                    {
                        c.S1 = c.S1 + 4;
                        c.V0 = r.ReadU32(c.S1 - 4);
                        c.A3 = r.ReadU16(c.SP + 56);
                        r.WriteU16(c.V0, (ushort)c.A3);
                        goto L_nextChar;
                    }
                }
                c.S1 = c.S1 + 4;
                c.V0 = r.ReadU32(c.S1 - 4);
                c.A3 = r.ReadU32(c.SP + 56);
                r.WriteU32(c.V0, c.A3);
                goto L_nextChar;
L_800BF7F8:
                c.S3 = c.S3 | 1;
L_800BF7FC:
                c.V0 = c.S3 & 1;
                if (c.V0 != 0)
                {
                    c.V0 = c.S3 & 4;
                }
                else
                {
                    c.V0 = c.S3 & 4;
                    if (c.V0 == 0)
                    {
                        c.A1 = 8;
                    }
                    else
                    {
                        c.A1 = 8;
                        c.S1 = c.S1 + 4;
                        c.V1 = (uint)(short)r.ReadU16(c.S1 - 4);
                        c.FP = 0;
                        goto L_convert;
                    }
                }
                c.S1 = c.S1 + 4;
                c.V1 = r.ReadU32(c.S1 - 4);
                c.A1 = 8;
                goto L_clearSign;
L_800BF830:
                c.S1 = c.S1 + 4;
                c.V1 = r.ReadU32(c.S1 - 4);
                c.A1 = 16;
                goto L_clearSign;
L_800BF840:
                c.S1 = c.S1 + 4;
                c.S2 = r.ReadU32(c.S1 - 4);
                if (c.S2 == 0)
                {
                    c.S2 = 2148270080;
                    c.S2 = c.S2 + 31236;
                }
                // With a precision, func_800C36B8 gets the string, 0 and the precision. A nonzero
                // result is used as a pointer into the string, and the offset from the start
                // becomes the length if it does not exceed the precision; otherwise the length is
                // the precision. A zero result also gives the precision. Without a precision,
                // func_800B33E0's result is the length.
                if (/* signed */ (int)(c.S4) < 0)
                {
                    c.A0 = c.S2;
                }
                else
                {
                    c.A0 = c.S2;
                    c.A1 = 0;
                    c.A2 = c.S4;
                    c.RA = 2148268144;
                    func_800C36B8(c, m);
                    if (c.V0 == 0)
                    {
                        c.S6 = c.V0 - c.S2;
                    }
                    else
                    {
                        c.S6 = c.V0 - c.S2;
                        c.V0 = /* signed */ (int)(c.S4) < /* signed */ (int)(c.S6) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.FP = 0;
                            goto L_fieldReady;
                        }
                        c.FP = 0;
                    }
                    c.S6 = c.S4;
                    goto L_stringDone;
                }
                c.A0 = c.S2;
                c.RA = 2148268180;
                func_800B33E0(c, m);
                c.S6 = c.V0;
L_stringDone:
                c.FP = 0;
                goto L_fieldReady;
L_800BF8A0:
                c.S3 = c.S3 | 1;
L_800BF8A4:
                c.V0 = c.S3 & 1;
                if (c.V0 != 0)
                {
                    c.V0 = c.S3 & 4;
                }
                else
                {
                    c.V0 = c.S3 & 4;
                    if (c.V0 == 0)
                    {
                        c.A1 = 10;
                    }
                    else
                    {
                        c.A1 = 10;
                        c.S1 = c.S1 + 4;
                        c.V1 = (uint)(short)r.ReadU16(c.S1 - 4);
                        c.FP = 0;
                        goto L_convert;
                    }
                }
                c.S1 = c.S1 + 4;
                c.V1 = r.ReadU32(c.S1 - 4);
                c.A1 = 10;
                goto L_clearSign;
L_800BF8D8:
                c.A3 = 2148270080;
                c.A3 = c.A3 + 31244;
                r.WriteU32(c.SP + 72, c.A3);
L_800BF8E4:
                c.V0 = c.S3 & 1;
                if (c.V0 != 0)
                {
                    c.V0 = c.S3 & 4;
                }
                else
                {
                    c.V0 = c.S3 & 4;
                    if (c.V0 == 0)
                    {
                        c.A1 = 16;
                    }
                    else
                    {
                        c.A1 = 16;
                        c.S1 = c.S1 + 4;
                        c.V1 = (uint)(short)r.ReadU16(c.S1 - 4);
                        c.V0 = c.S3 & 8;
                        goto L_hexAlternate;
                    }
                }
                c.S1 = c.S1 + 4;
                c.V1 = r.ReadU32(c.S1 - 4);
                c.A1 = 16;
                c.V0 = c.S3 & 8;
L_hexAlternate:
                if (c.V0 == 0)
                {
                    c.FP = 0;
                    goto L_convert;
                }
                c.FP = 0;
                if (c.V1 == 0)
                {
                    goto L_convert;
                }
                c.S3 = c.S3 | 64;
L_clearSign:
                c.FP = 0;
L_convert:
                if (/* signed */ (int)(c.S4) < 0)
                {
                    r.WriteU32(c.SP + 60, c.S4);
                }
                else
                {
                    r.WriteU32(c.SP + 60, c.S4);
                    c.V0 = 0xFFFFFFDF;
                    c.S3 = c.S3 & c.V0;
                }
                // Value 0 with precision 0 produces no digits: the length works out as (SP -
                // (SP+56)) + 56 = 0.
                if (c.V1 != 0)
                {
                    c.S2 = c.SP + 56;
                }
                else
                {
                    c.S2 = c.SP + 56;
                    c.A3 = r.ReadU32(c.SP + 60);
                    if (c.A3 == 0)
                    {
                        c.V0 = c.SP - c.S2;
                        goto L_lengthComputed;
                    }
                    c.V0 = c.SP - c.S2;
                }
                // Writes digits least significant first, downward from SP+55. Each step divides by
                // the base, indexes the digit table with the remainder and stores the byte. For
                // 255 in base 16, remainder 15 goes to SP+55, then quotient 15 gives remainder 15
                // at SP+54 and quotient 0, so the length is 2.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.A1 != 0)
                    {
                        c.LO = c.V1 / c.A1;
                        c.HI = c.V1 % c.A1;
                    }
                    if (c.A1 == 0)
                    {
                        Bios.Break(c, m);
                    }
                    c.V1 = c.LO;
                    c.V0 = c.HI;
                    c.A3 = r.ReadU32(c.SP + 72);
                    c.V0 = c.A3 + c.V0;
                    c.A0 = (byte)r.ReadU8(c.V0);
                    c.S2 = c.S2 - 1;
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    r.WriteU8(c.S2, (byte)c.A0);
                }
                r.WriteU8(c.S2, (byte)c.A0);
                // The default digit table is written back so a switch made for one hex number does
                // not carry into the next conversion.
                c.A3 = 2148270080;
                c.A3 = c.A3 + 31216;
                c.V0 = c.S3 & 8;
                if (c.V0 == 0)
                {
                    r.WriteU32(c.SP + 72, c.A3);
                }
                else
                {
                    r.WriteU32(c.SP + 72, c.A3);
                    // The alternate octal form adds a leading 48 only when the first digit is not
                    // already 48: 8 becomes "010", but 0 stays "0".
                    c.V0 = 8;
                    if (c.A1 != c.V0)
                    {
                        c.V0 = c.SP - c.S2;
                        goto L_lengthComputed;
                    }
                    c.V0 = c.SP - c.S2;
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = 48;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = c.SP - c.S2;
                        goto L_lengthComputed;
                    }
                    c.V0 = c.SP - c.S2;
                    c.S2 = c.S2 - 1;
                    r.WriteU8(c.S2, (byte)c.V1);
                }
                c.V0 = c.SP - c.S2;
L_lengthComputed:
                c.S6 = c.V0 + 56;
L_fieldReady:
                c.A3 = r.ReadU32(c.SP + 64);
                if (c.FP == 0)
                {
                    c.S4 = c.S6 + c.A3;
                }
                else
                {
                    c.S4 = c.S6 + c.A3;
                    c.S4 = c.S4 + 1;
                }
                c.V0 = c.S3 & 64;
                if (c.V0 != 0)
                {
                    c.S4 = c.S4 + 2;
                }
                c.S5 = r.ReadU32(c.SP + 60);
                c.V0 = /* signed */ (int)(c.S5) < /* signed */ (int)(c.S4) ? 1u : 0;
                if (c.V0 == 0)
                {
                    c.V0 = c.S3 & 48;
                }
                else
                {
                    c.V0 = c.S3 & 48;
                    c.S5 = c.S4;
                }
                // When neither left-justify (16) nor zero padding (32) is set, spaces are emitted
                // first, from S5 up to the width.
                if (c.V0 != 0)
                {
                    c.A0 = c.FP;
                }
                else
                {
                    c.A0 = c.FP;
                    c.A3 = r.ReadU32(c.SP + 68);
                    if (c.A3 == 0)
                    {
                        c.V0 = /* signed */ (int)(c.S5) < /* signed */ (int)(c.A3) ? 1u : 0;
                    }
                    else
                    {
                        c.V0 = /* signed */ (int)(c.S5) < /* signed */ (int)(c.A3) ? 1u : 0;
                        if (c.V0 == 0)
                        {
                            c.S0 = c.S5;
                        }
                        else
                        {
                            c.S0 = c.S5;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = 32;
                                c.RA = 2148268592;
                                func_800C1994(c, m);
                                c.A3 = r.ReadU32(c.SP + 68);
                                c.S0 = c.S0 + 1;
                                c.V0 = /* signed */ (int)(c.S0) < /* signed */ (int)(c.A3) ? 1u : 0;
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.A0 = c.FP;
                            }
                            c.A0 = c.FP;
                        }
                    }
                }
                // A nonzero sign byte in FP is emitted next.
                if (c.A0 == 0)
                {
                    c.V0 = c.S3 & 64;
                }
                else
                {
                    c.V0 = c.S3 & 64;
                    c.RA = 2148268628;
                    func_800C1994(c, m);
                    c.V0 = c.S3 & 64;
                }
                // The prefix is a 48 followed by the conversion byte currently under S7.
                if (c.V0 == 0)
                {
                    c.V1 = c.S3 & 48;
                }
                else
                {
                    c.V1 = c.S3 & 48;
                    c.A0 = 48;
                    c.RA = 2148268648;
                    func_800C1994(c, m);
                    c.A0 = (uint)(sbyte)r.ReadU8(c.S7);
                    c.RA = 2148268660;
                    func_800C1994(c, m);
                    c.V1 = c.S3 & 48;
                }
                // Only with zero padding and no left-justify, 48s fill from S5 up to the width.
                c.V0 = 32;
                if (c.V1 == c.V0)
                {
                    c.A3 = r.ReadU32(c.SP + 68);
                    c.V0 = /* signed */ (int)(c.S5) < /* signed */ (int)(c.A3) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S5;
                    }
                    else
                    {
                        c.S0 = c.S5;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = 48;
                            c.RA = 2148268704;
                            func_800C1994(c, m);
                            c.A3 = r.ReadU32(c.SP + 68);
                            c.S0 = c.S0 + 1;
                            c.V0 = /* signed */ (int)(c.S0) < /* signed */ (int)(c.A3) ? 1u : 0;
                        }
                        while (c.V0 != 0);
                    }
                }
                // Zeros are emitted from S4 up to the precision saved at SP+60; for -42 with
                // precision 5 that is two zeros, printed after the sign.
                c.A3 = r.ReadU32(c.SP + 60);
                c.S0 = c.S4;
                c.V0 = /* signed */ (int)(c.S0) < /* signed */ (int)(c.A3) ? 1u : 0;
                if (c.V0 != 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = 48;
                        c.RA = 2148268752;
                        func_800C1994(c, m);
                        c.A3 = r.ReadU32(c.SP + 60);
                        c.S0 = c.S0 + 1;
                        c.V0 = /* signed */ (int)(c.S0) < /* signed */ (int)(c.A3) ? 1u : 0;
                    }
                    while (c.V0 != 0);
                }
                // Emits the S6 content bytes from S2 in order; a zero length skips the loop.
                c.S0 = c.S6 - 1;
                if (/* signed */ (int)(c.S0) < 0)
                {
                    goto L_padCheck;
                }
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(sbyte)r.ReadU8(c.S2);
                    c.S2 = c.S2 + 1;
                    c.S0 = c.S0 - 1;
                    c.RA = 2148268800;
                    func_800C1994(c, m);
                }
                while (/* signed */ (int)(c.S0) >= 0);
                goto L_padCheck;
L_padEmit:
                Interrupts.Poll(c, m);
                c.A0 = 48;
                c.RA = 2148268824;
                func_800C1994(c, m);
L_padCheck:
                c.A3 = r.ReadU32(c.SP + 64);
                c.A3 = c.A3 - 1;
                if (/* signed */ (int)(c.A3) >= 0)
                {
                    r.WriteU32(c.SP + 64, c.A3);
                    goto L_padEmit;
                }
                r.WriteU32(c.SP + 64, c.A3);
                // With left-justify, spaces follow the content from S5 up to the width.
                c.V0 = c.S3 & 16;
                if (c.V0 != 0)
                {
                    c.A3 = r.ReadU32(c.SP + 68);
                    c.V0 = /* signed */ (int)(c.S5) < /* signed */ (int)(c.A3) ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        c.S0 = c.S5;
                    }
                    else
                    {
                        c.S0 = c.S5;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = 32;
                            c.RA = 2148268884;
                            func_800C1994(c, m);
                            c.A3 = r.ReadU32(c.SP + 68);
                            c.S0 = c.S0 + 1;
                            c.V0 = /* signed */ (int)(c.S0) < /* signed */ (int)(c.A3) ? 1u : 0;
                        }
                        while (c.V0 != 0);
                    }
                }
                // The count grows by the larger of the width and S5.
                c.V1 = r.ReadU32(c.SP + 68);
                c.V0 = /* signed */ (int)(c.V1) < /* signed */ (int)(c.S5) ? 1u : 0;
                if (c.V0 != 0)
                {
                    c.V1 = c.S5;
                }
                c.A3 = r.ReadU32(c.SP + 56);
                c.A3 = c.A3 + c.V1;
                r.WriteU32(c.SP + 56, c.A3);
                goto L_nextChar;
            }
L_800BFB94:
            c.RA = 2148268956;
            func_800C1A90(c, m);
            c.V0 = r.ReadU32(c.SP + 56);
            break;
L_800BFBA8:
            c.A3 = r.ReadU32(c.SP + 56);
            c.A0 = (uint)(sbyte)r.ReadU8(c.S7);
            c.A3 = c.A3 + 1;
            r.WriteU32(c.SP + 56, c.A3);
// Outputs the byte in A0 through func_800C1994; plain text from outside a spec arrives here
// without a count increment.
L_emitChar:
            c.RA = 2148268992;
            func_800C1994(c, m);
L_nextChar:
            c.S7 = c.S7 + 1;
        }
L_exit:
        c.RA = r.ReadU32(c.SP + 116);
        c.FP = r.ReadU32(c.SP + 112);
        c.S7 = r.ReadU32(c.SP + 108);
        c.S6 = r.ReadU32(c.SP + 104);
        c.S5 = r.ReadU32(c.SP + 100);
        c.S4 = r.ReadU32(c.SP + 96);
        c.S3 = r.ReadU32(c.SP + 92);
        c.S2 = r.ReadU32(c.SP + 88);
        c.S1 = r.ReadU32(c.SP + 84);
        c.S0 = r.ReadU32(c.SP + 80);
        c.SP += 120;
    }
}
