/*
 * Formats text in the style of printf over emulated memory. The format cursor is S7, the argument
 * cursor is S1 (4 bytes per argument) and the running output count is the stack slot at SP+56.
 * func_801B604C reads one format byte at a time and jumps through an address table in memory.
 * Flag, width and precision handlers update S3 (flag bits), FP (sign character), S4 (precision)
 * and SP+68 (width), then loop back for the next byte. Conversion handlers build a field body that
 * a shared emitter writes through func_801B6730, with padding, sign, prefix and zeros; S7 is then
 * advanced and control passes to func_801B6020. The separate func_801B607C to func_801B61BC entry
 * points each run one handler and then re-enter func_801B604C, so a direct call to a table target
 * reaches the same state.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main
{
    /// <summary>
    /// Entered with S7 on the byte before the next format byte. Each loop pass pre-increments S7,
    /// so a handler sees the byte just read and can consume more bytes by moving S7 itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B604C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S7 = c.S7 + 1u;
            c.V1 = mem.ReadU8(c.S7);
            // Bytes 121 and above have no table entry and go straight to loc_801B6614 as literal
            // characters; V0 is set to byte*4 on both arms.
            c.V0 = (uint)(c.V1 < 121u ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 << 2;
                goto loc_801B6614;
            }
            c.V0 = c.V1 << 2;
            // Table entries are 4-byte code addresses at base+632+byte*4, and the switch maps each
            // loaded address to its local label. Example: byte 100 reads the word at base+632+400.
            c.At = 2149318656u;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU32(c.At + 632u);
            switch (c.V0)
            {
                case 2149277820u: goto loc_801B607C;
                case 2149277836u: goto loc_801B608C;
                case 2149277844u: goto loc_801B6094;
                case 2149277872u: goto loc_801B60B0;
                case 2149277880u: goto loc_801B60B8;
                case 2149277888u: goto loc_801B60C0;
                case 2149278024u: goto loc_801B6148;
                case 2149278032u: goto loc_801B6150;
                case 2149278124u: goto loc_801B61AC;
                case 2149278132u: goto loc_801B61B4;
                case 2149278140u: goto loc_801B61BC;
                case 2149278148u: goto loc_801B61C4;
                case 2149278176u: goto loc_801B61E0;
                case 2149278180u: goto loc_801B61E4;
                case 2149278248u: goto loc_801B6228;
                case 2149278308u: goto loc_801B6264;
                case 2149278312u: goto loc_801B6268;
                case 2149278364u: goto loc_801B629C;
                case 2149278380u: goto loc_801B62AC;
                case 2149278476u: goto loc_801B630C;
                case 2149278480u: goto loc_801B6310;
                case 2149278532u: goto loc_801B6344;
                case 2149278544u: goto loc_801B6350;
                case 2149279232u: goto loc_801B6600;
                case 2149279252u: goto loc_801B6614;
                default:
                    // A table entry with no local label is handed to the runtime dispatcher as a
                    // raw address, and this call ends there.
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        // Sets FP to 32 (space) only when no sign character is set yet, so a 43 set by
        // loc_801B60B8 is kept.
        loc_801B607C:
            if (c.FP != 0)
            {
                continue;
            }
            c.FP = 32u;
            continue;
        // Bit 8 later asks for a two-character prefix on nonzero hex values and a leading '0' on
        // octal output.
        loc_801B608C:
            c.S3 = c.S3 | 8u;
            continue;
        // Takes the width from the next argument into SP+68. A negative width is negated and falls
        // through into loc_801B60B0 to set bit 16, so an argument of -5 stores 5 and sets bit 16.
        loc_801B6094:
            c.S1 = c.S1 + 4u;
            c.A3 = mem.ReadU32(c.S1 - 4u);
            if ((int)c.A3 >= 0)
            {
                mem.WriteU32(c.SP + 68u, c.A3);
                continue;
            }
            mem.WriteU32(c.SP + 68u, c.A3);
            c.A3 = 0u - c.A3;
            mem.WriteU32(c.SP + 68u, c.A3);
        loc_801B60B0:
            c.S3 = c.S3 | 16u;
            continue;
        // Sets FP to 43 ('+'), replacing any space sign set earlier.
        loc_801B60B8:
            c.FP = 43u;
            continue;
        // Parses a precision into S0 and S4. A following 42 ('*') takes it from the next argument;
        // otherwise decimal digits are read until a byte lacks class bit 4 or is 128 or above.
        loc_801B60C0:
            c.S7 = c.S7 + 1u;
            c.V1 = mem.ReadU8(c.S7);
            c.V0 = 42u;
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)(c.V1 < 128u ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 128u ? 1 : 0);
                c.S1 = c.S1 + 4u;
                c.S0 = mem.ReadU32(c.S1 - 4u);
                c.S4 = c.S0;
                goto loc_precision_check;
            }
            // A byte of 128 or more right after the introducer gives precision 0.
            if (c.V0 == 0)
            {
                c.S0 = 0u;
            }
            else
            {
                c.S0 = 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU8(c.S7);
                    // Looks the byte up in a per-character class table at a fixed base minus 4635;
                    // bit 4 marks the bytes accepted as digits.
                    c.V0 = 2149384192u;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = mem.ReadU8(c.V0 - 4635u);
                    c.V0 = c.V0 & 4u;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0 << 2;
                        goto loc_precision_digits_done;
                    }
                    // Computes S0*10 - 48 by shifts, then adds the byte. Example: "12" gives
                    // 0*10+49-48 = 1, then 1*10+50-48 = 12.
                    c.V0 = c.S0 << 2;
                    c.S7 = c.S7 + 1u;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 - 48u;
                    c.V1 = mem.ReadU8(c.S7);
                    c.V1 = (uint)(c.V1 < 128u ? 1 : 0);
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    c.S0 = c.V0 + c.A0;
                }
                c.S0 = c.V0 + c.A0;
            }
        loc_precision_digits_done:
            c.S7 = c.S7 - 1u;
            c.S4 = c.S0;
        loc_precision_check:
            if ((int)c.S0 >= 0)
            {
                continue;
            }
            c.S4 = uint.MaxValue;
            continue;
        // Sets bit 32, which asks for zero padding between sign and body when bit 16 is clear. A
        // precision of 0 or more clears it again in the number paths.
        loc_801B6148:
            c.S3 = c.S3 | 32u;
            continue;
        // Parses a width whose first digit is the byte just dispatched on. It accumulates S0*10 +
        // byte - 48 while the next byte is below 128 and has class bit 4, stores the result at
        // SP+68 and backs S7 up as the precision path does.
        loc_801B6150:
            c.S0 = 0u;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.S7);
                c.S7 = c.S7 + 1u;
                c.V1 = c.S0 << 2;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 1;
                c.V1 = c.V1 - 48u;
                c.A0 = mem.ReadU8(c.S7);
                c.A0 = (uint)(c.A0 < 128u ? 1 : 0);
                if (c.A0 == 0)
                {
                    c.S0 = c.V1 + c.V0;
                    break;
                }
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.S7);
                c.At = 2149384192u;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU8(c.At - 4635u);
                c.V0 = c.V0 & 4u;
            } while (c.V0 != 0);
            mem.WriteU32(c.SP + 68u, c.S0);
            c.S7 = c.S7 - 1u;
            continue;
        // Sets bit 2. Bits 4 and 1 set by the next two handlers are size modifiers: bit 4 selects
        // a 16-bit argument only while bit 1 is clear.
        loc_801B61AC:
            c.S3 = c.S3 | 2u;
            continue;
        loc_801B61B4:
            c.S3 = c.S3 | 4u;
            continue;
        loc_801B61BC:
            c.S3 = c.S3 | 1u;
        }
    // Emits one character: the low byte of the next argument is stored at SP+16 and used as a body
    // of length 1 with no sign.
    loc_801B61C4:
        c.S2 = c.SP + 16u;
        c.S1 = c.S1 + 4u;
        c.S6 = 1u;
        c.V0 = mem.ReadU8(c.S1 - 4u);
        c.FP = 0u;
        mem.WriteU8(c.SP + 16u, (byte)c.V0);
        goto loc_emit_field;
    // Signed decimal; setting bit 1 first forces a 32-bit argument read in loc_801B61E4.
    loc_801B61E0:
        c.S3 = c.S3 | 1u;
    loc_801B61E4:
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 4u;
        }
        else
        {
            c.V0 = c.S3 & 4u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 4u;
                // A 16-bit argument still occupies a 4-byte slot and is sign-extended.
                c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4u);
                goto loc_signed_value_read;
            }
        }
        c.S1 = c.S1 + 4u;
        c.V1 = mem.ReadU32(c.S1 - 4u);
    loc_signed_value_read:
        if ((int)c.V1 >= 0)
        {
            c.A1 = 10u;
            goto loc_convert_number;
        }
        c.A1 = 10u;
        c.V1 = 0u - c.V1;
        c.FP = 45u;
        goto loc_convert_number;
    // Stores the count from SP+56 through the pointer argument, as 16 bits when bit 4 is set and
    // bit 1 is clear, otherwise as 32 bits. Nothing is emitted.
    loc_801B6228:
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 4u;
        }
        else
        {
            c.V0 = c.S3 & 4u;
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 4u;
                c.V0 = mem.ReadU32(c.S1 - 4u);
                c.A3 = mem.ReadU16(c.SP + 56u);
                mem.WriteU16(c.V0, (ushort)c.A3);
                goto loc_continue_format;
            }
        }
        c.S1 = c.S1 + 4u;
        c.V0 = mem.ReadU32(c.S1 - 4u);
        c.A3 = mem.ReadU32(c.SP + 56u);
        mem.WriteU32(c.V0, c.A3);
        goto loc_continue_format;
    // Octal: base 8 with no sign; the 16-bit path sign-extends its argument before the unsigned
    // conversion.
    loc_801B6264:
        c.S3 = c.S3 | 1u;
    loc_801B6268:
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 4u;
        }
        else
        {
            c.V0 = c.S3 & 4u;
            if (c.V0 == 0)
            {
                c.A1 = 8u;
            }
            else
            {
                c.A1 = 8u;
                c.S1 = c.S1 + 4u;
                c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4u);
                c.FP = 0u;
                goto loc_convert_number;
            }
        }
        c.S1 = c.S1 + 4u;
        c.V1 = mem.ReadU32(c.S1 - 4u);
        c.A1 = 8u;
        goto loc_no_sign;
    // Base 16 from a 32-bit argument with no sign, using whichever digit table SP+72 currently
    // points to.
    loc_801B629C:
        c.S1 = c.S1 + 4u;
        c.V1 = mem.ReadU32(c.S1 - 4u);
        c.A1 = 16u;
        goto loc_no_sign;
    // String body. A zero pointer is replaced by the fixed address base+604. With no precision, S6
    // is the result of func_801B5F50. Otherwise func_801B66E0 gets the string, 0 and the
    // precision; a zero result, or a length above the precision, leaves S6 at the precision.
    loc_801B62AC:
        c.S1 = c.S1 + 4u;
        c.S2 = mem.ReadU32(c.S1 - 4u);
        if (c.S2 == 0)
        {
            c.S2 = 2149318656u;
            c.S2 = c.S2 + 604u;
        }
        if ((int)c.S4 < 0)
        {
            c.A0 = c.S2;
        }
        else
        {
            c.A0 = c.S2;
            c.A1 = 0u;
            c.A2 = c.S4;
            c.RA = 2149278428u;
            func_801B66E0(c, m);
            if (c.V0 == 0)
            {
                c.S6 = c.V0 - c.S2;
            }
            else
            {
                c.S6 = c.V0 - c.S2;
                c.V0 = (uint)((int)c.S4 < (int)c.S6 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.FP = 0u;
                    goto loc_emit_field;
                }
                c.FP = 0u;
            }
            c.S6 = c.S4;
            goto loc_string_length_done;
        }
        c.A0 = c.S2;
        c.RA = 2149278464u;
        func_801B5F50(c, m);
        c.S6 = c.V0;
    loc_string_length_done:
        c.FP = 0u;
        goto loc_emit_field;
    // Unsigned decimal, with the same argument rules as octal but base 10.
    loc_801B630C:
        c.S3 = c.S3 | 1u;
    loc_801B6310:
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 4u;
        }
        else
        {
            c.V0 = c.S3 & 4u;
            if (c.V0 == 0)
            {
                c.A1 = 10u;
            }
            else
            {
                c.A1 = 10u;
                c.S1 = c.S1 + 4u;
                c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4u);
                c.FP = 0u;
                goto loc_convert_number;
            }
        }
        c.S1 = c.S1 + 4u;
        c.V1 = mem.ReadU32(c.S1 - 4u);
        c.A1 = 10u;
        goto loc_no_sign;
    // Points the digit-table slot SP+72 at base+612 before falling into the hex path; every number
    // conversion resets it to base+584 afterwards.
    loc_801B6344:
        c.A3 = 2149318656u;
        c.A3 = c.A3 + 612u;
        mem.WriteU32(c.SP + 72u, c.A3);
    loc_801B6350:
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0)
        {
            c.V0 = c.S3 & 4u;
        }
        else
        {
            c.V0 = c.S3 & 4u;
            if (c.V0 == 0)
            {
                c.A1 = 16u;
            }
            else
            {
                c.A1 = 16u;
                c.S1 = c.S1 + 4u;
                c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4u);
                c.V0 = c.S3 & 8u;
                goto loc_hex_value_read;
            }
        }
        c.S1 = c.S1 + 4u;
        c.V1 = mem.ReadU32(c.S1 - 4u);
        c.A1 = 16u;
        c.V0 = c.S3 & 8u;
    // With bit 8 set and a nonzero value, bit 64 requests the prefix emitted in loc_emit_field; a
    // zero value gets no prefix.
    loc_hex_value_read:
        if (c.V0 == 0)
        {
            c.FP = 0u;
            goto loc_convert_number;
        }
        c.FP = 0u;
        if (c.V1 == 0)
        {
            goto loc_convert_number;
        }
        c.S3 = c.S3 | 64u;
    loc_no_sign:
        c.FP = 0u;
    // Saves the precision at SP+60. When the precision is 0 or more, the mask clears bit 32, so
    // zero padding does not apply.
    loc_convert_number:
        if ((int)c.S4 < 0)
        {
            mem.WriteU32(c.SP + 60u, c.S4);
        }
        else
        {
            mem.WriteU32(c.SP + 60u, c.S4);
            c.V0 = 4294967263u;
            c.S3 = c.S3 & c.V0;
        }
        // A zero value with precision 0 gives an empty body: S2 stays at SP+56 and the length
        // works out to 0.
        if (c.V1 != 0)
        {
            c.S2 = c.SP + 56u;
        }
        else
        {
            c.S2 = c.SP + 56u;
            c.A3 = mem.ReadU32(c.SP + 60u);
            if (c.A3 == 0)
            {
                c.V0 = c.SP - c.S2;
                goto loc_digits_length;
            }
            c.V0 = c.SP - c.S2;
        }
        // Writes digits backwards into the bytes below SP+56. Each pass divides V1 by the base in
        // A1 and looks the remainder up in the table at SP+72. Example: 255 in base 16 stores
        // table[15] at SP+55, then 15/16 gives quotient 0 and table[15] goes to SP+54.
        while (true)
        {
            Interrupts.Poll(c, m);
            if (c.A1 != 0)
            {
                c.LO = c.V1 / c.A1;
                c.HI = c.V1 % c.A1;
            }
            // A zero base raises Bios.Break and leaves LO and HI as they were.
            if (c.A1 == 0)
            {
                Bios.Break(c, m);
            }
            c.V1 = c.LO;
            c.V0 = c.HI;
            c.A3 = mem.ReadU32(c.SP + 72u);
            c.V0 = c.A3 + c.V0;
            c.A0 = mem.ReadU8(c.V0);
            c.S2 = c.S2 - 1u;
            if (c.V1 == 0)
            {
                break;
            }
            mem.WriteU8(c.S2, (byte)c.A0);
        }
        mem.WriteU8(c.S2, (byte)c.A0);
        c.A3 = 2149318656u;
        c.A3 = c.A3 + 584u;
        c.V0 = c.S3 & 8u;
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 72u, c.A3);
        }
        else
        {
            mem.WriteU32(c.SP + 72u, c.A3);
            // With bit 8 in base 8, a '0' is put in front unless the first digit already is 48.
            c.V0 = 8u;
            if (c.A1 != c.V0)
            {
                c.V0 = c.SP - c.S2;
                goto loc_digits_length;
            }
            c.V0 = c.SP - c.S2;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = 48u;
            if (c.V0 == c.V1)
            {
                c.V0 = c.SP - c.S2;
                goto loc_digits_length;
            }
            c.V0 = c.SP - c.S2;
            c.S2 = c.S2 - 1u;
            mem.WriteU8(c.S2, (byte)c.V1);
        }
        c.V0 = c.SP - c.S2;
    // Body length is (SP+56) - S2, computed as (SP - S2) + 56; in the 255 example, S2 = SP+54
    // gives 2.
    loc_digits_length:
        c.S6 = c.V0 + 56u;
    // Common field output. S4 is the content length: body length S6 plus the count at SP+64, plus
    // 1 for a sign in FP, plus 2 for a prefix. S5 is the larger of S4 and the precision at SP+60.
    loc_emit_field:
        c.A3 = mem.ReadU32(c.SP + 64u);
        if (c.FP == 0)
        {
            c.S4 = c.S6 + c.A3;
        }
        else
        {
            c.S4 = c.S6 + c.A3;
            c.S4 = c.S4 + 1u;
        }
        c.V0 = c.S3 & 64u;
        if (c.V0 != 0)
        {
            c.S4 = c.S4 + 2u;
        }
        c.S5 = mem.ReadU32(c.SP + 60u);
        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = c.S3 & 48u;
        }
        else
        {
            c.V0 = c.S3 & 48u;
            c.S5 = c.S4;
        }
        // When bits 16 and 32 are both clear, spaces fill from S5 up to the width at SP+68 before
        // the sign; width 6 with S5 = 3 emits three spaces.
        if (c.V0 != 0)
        {
            c.A0 = c.FP;
        }
        else
        {
            c.A0 = c.FP;
            c.A3 = mem.ReadU32(c.SP + 68u);
            if (c.A3 == 0)
            {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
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
                        c.A0 = 32u;
                        c.RA = 2149278876u;
                        func_801B6730(c, m);
                        c.A3 = mem.ReadU32(c.SP + 68u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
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
        if (c.A0 == 0)
        {
            c.V0 = c.S3 & 64u;
        }
        else
        {
            c.V0 = c.S3 & 64u;
            c.RA = 2149278912u;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64u;
        }
        if (c.V0 == 0)
        {
            c.V1 = c.S3 & 48u;
        }
        else
        {
            // The prefix is 48 ('0') followed by the conversion byte at S7 itself, so the prefix
            // letter matches the format byte.
            c.V1 = c.S3 & 48u;
            c.A0 = 48u;
            c.RA = 2149278932u;
            func_801B6730(c, m);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
            c.RA = 2149278944u;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48u;
        }
        // When bits 16 and 32 give exactly 32, zeros fill from S5 up to the width, after the sign
        // and prefix.
        c.V0 = 32u;
        if (c.V1 == c.V0)
        {
            c.A3 = mem.ReadU32(c.SP + 68u);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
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
                    c.A0 = 48u;
                    c.RA = 2149278988u;
                    func_801B6730(c, m);
                    c.A3 = mem.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // Zeros from S4 up to the precision bring the content to the requested minimum.
        c.A3 = mem.ReadU32(c.SP + 60u);
        c.S0 = c.S4;
        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = 48u;
                c.RA = 2149279036u;
                func_801B6730(c, m);
                c.A3 = mem.ReadU32(c.SP + 60u);
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
            } while (c.V0 != 0);
        }
        // Emits the S6 body bytes from S2 in order; an empty body emits none.
        c.S0 = c.S6 - 1u;
        if ((int)c.S0 < 0)
        {
            goto loc_extra_zero_check;
        }
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.S2);
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 - 1u;
            c.RA = 2149279084u;
            func_801B6730(c, m);
        } while ((int)c.S0 >= 0);
        goto loc_extra_zero_check;
    loc_extra_zero:
        Interrupts.Poll(c, m);
        c.A0 = 48u;
        c.RA = 2149279108u;
        func_801B6730(c, m);
    // Emits as many '0' characters as the count at SP+64 holds and leaves -1 in that slot.
    loc_extra_zero_check:
        c.A3 = mem.ReadU32(c.SP + 64u);
        c.A3 = c.A3 - 1u;
        if ((int)c.A3 >= 0)
        {
            mem.WriteU32(c.SP + 64u, c.A3);
            goto loc_extra_zero;
        }
        mem.WriteU32(c.SP + 64u, c.A3);
        // With bit 16, spaces fill after the body from S5 up to the width.
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0)
        {
            c.A3 = mem.ReadU32(c.SP + 68u);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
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
                    c.A0 = 32u;
                    c.RA = 2149279168u;
                    func_801B6730(c, m);
                    c.A3 = mem.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // Adds the larger of the width and S5 to the count at SP+56. That is the size of the field
        // as emitted above.
        c.V1 = mem.ReadU32(c.SP + 68u);
        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.S5;
        }
        c.A3 = mem.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        mem.WriteU32(c.SP + 56u, c.A3);
        goto loc_continue_format;
    // Ends formatting: calls func_801B682C, then returns the count from SP+56 in V0 through the
    // epilogue.
    loc_801B6600:
        c.RA = 2149279240u;
        func_801B682C(c, m);
        c.V0 = mem.ReadU32(c.SP + 56u);
        goto loc_return;
    // Literal output for bytes of 121 and above and for table entries mapped here: adds one to the
    // count and passes the byte, sign-extended, to func_801B6730.
    loc_801B6614:
        c.A3 = mem.ReadU32(c.SP + 56u);
        c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
        c.A3 = c.A3 + 1u;
        mem.WriteU32(c.SP + 56u, c.A3);
        c.RA = 2149279276u;
        func_801B6730(c, m);
    // Moves S7 past the byte just handled and hands control to func_801B6020, returning when it
    // does.
    loc_continue_format:
        c.S7 = c.S7 + 1u;
        func_801B6020(c, m);
        return;
    // Restores S0 to S7, FP and RA from SP+80 to SP+116 and pops the 120-byte frame; only
    // loc_801B6600 reaches this epilogue.
    loc_return:
        c.RA = mem.ReadU32(c.SP + 116u);
        c.FP = mem.ReadU32(c.SP + 112u);
        c.S7 = mem.ReadU32(c.SP + 108u);
        c.S6 = mem.ReadU32(c.SP + 104u);
        c.S5 = mem.ReadU32(c.SP + 100u);
        c.S4 = mem.ReadU32(c.SP + 96u);
        c.S3 = mem.ReadU32(c.SP + 92u);
        c.S2 = mem.ReadU32(c.SP + 88u);
        c.S1 = mem.ReadU32(c.SP + 84u);
        c.S0 = mem.ReadU32(c.SP + 80u);
        c.SP = c.SP + 120u;
    }

    /// <summary>
    /// Entry for the space-sign handler: applies the same rule as the in-loop copy, then re-enters
    /// func_801B604C to read the next format byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B607C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        if (c.FP != 0)
        {
            func_801B604C(c, m);
            return;
        }
        c.FP = 32u;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entry that sets bit 8 and re-enters the format loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B608C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S3 = c.S3 | 8u;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entry for width from an argument; here the negative case sets bit 16 inline instead of
    /// falling into another label.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6094(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S1 = c.S1 + 4u;
        c.A3 = mem.ReadU32(c.S1 - 4u);
        if ((int)c.A3 >= 0)
        {
            mem.WriteU32(c.SP + 68u, c.A3);
            func_801B604C(c, m);
            return;
        }
        mem.WriteU32(c.SP + 68u, c.A3);
        c.A3 = 0u - c.A3;
        mem.WriteU32(c.SP + 68u, c.A3);
        c.S3 = c.S3 | 16u;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entry that sets the '+' sign character.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B60B8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.FP = 43u;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entry for precision parsing with the same rules as the in-loop copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B60C0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S7 = c.S7 + 1u;
        c.V1 = mem.ReadU8(c.S7);
        c.V0 = 42u;
        if (c.V1 != c.V0)
        {
            c.V0 = (uint)(c.V1 < 128u ? 1 : 0);
            goto loc_801B60F4;
        }
        c.V0 = (uint)(c.V1 < 128u ? 1 : 0);
        c.S1 = c.S1 + 4u;
        c.S0 = mem.ReadU32(c.S1 - 4u);
        c.S4 = c.S0;
        goto loc_801B6128;
    loc_801B60F4:
        if (c.V0 == 0)
        {
            c.S0 = 0u;
            goto loc_801B61A0;
        }
        c.S0 = 0u;
    loc_801B6114:
        Interrupts.Poll(c, m);
        c.A0 = mem.ReadU8(c.S7);
        c.V0 = 2149384192u;
        c.V0 = c.V0 + c.A0;
        c.V0 = mem.ReadU8(c.V0 - 4635u);
        c.V0 = c.V0 & 4u;
        if (c.V0 == 0)
        {
            c.V0 = c.S0 << 2;
            goto loc_801B61A0;
        }
        c.V0 = c.S0 << 2;
        c.S7 = c.S7 + 1u;
        c.V0 = c.V0 + c.S0;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 - 48u;
        c.V1 = mem.ReadU8(c.S7);
        c.V1 = (uint)(c.V1 < 128u ? 1 : 0);
        if (c.V1 == 0)
        {
            c.S0 = c.V0 + c.A0;
            goto loc_801B61A0;
        }
        c.S0 = c.V0 + c.A0;
        goto loc_801B6114;
    // After digits, S7 is backed up so the pre-increment in func_801B604C lands on the byte that
    // ended them.
    loc_801B61A0:
        c.S7 = c.S7 - 1u;
        c.S4 = c.S0;
    loc_801B6128:
        if ((int)c.S0 >= 0)
        {
            func_801B604C(c, m);
            return;
        }
        c.S4 = uint.MaxValue;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entry that sets the zero-padding bit 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6148(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S3 = c.S3 | 32u;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entry for width digits; the parsed width is stored at SP+68 before S7 is backed up.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6150(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S0 = 0u;
    loc_801B6158:
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU8(c.S7);
        c.S7 = c.S7 + 1u;
        c.V1 = c.S0 << 2;
        c.V1 = c.V1 + c.S0;
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 - 48u;
        c.A0 = mem.ReadU8(c.S7);
        c.A0 = (uint)(c.A0 < 128u ? 1 : 0);
        if (c.A0 == 0)
        {
            c.S0 = c.V1 + c.V0;
            goto loc_801B61A0;
        }
        c.S0 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.S7);
        c.At = 2149384192u;
        c.At = c.At + c.V0;
        c.V0 = mem.ReadU8(c.At - 4635u);
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0)
        {
            goto loc_801B6158;
        }
    loc_801B61A0:
        mem.WriteU32(c.SP + 68u, c.S0);
        c.S7 = c.S7 - 1u;
        func_801B604C(c, m);
        return;
    }

    /// <summary>
    /// Entries for the size-modifier bits 2, 4 and 1, each re-entering func_801B604C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B61AC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S3 = c.S3 | 2u;
        func_801B604C(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B61B4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S3 = c.S3 | 4u;
        func_801B604C(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B61BC(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.S3 = c.S3 | 1u;
        func_801B604C(c, m);
        return;
    }
}
