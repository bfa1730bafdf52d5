/*
 * Formats output from a format string at A1 and a list of 4-byte argument slots at A2, in the
 * style of C printf. Each output character is passed in A0 to func_801B6730, and on a normal exit
 * V0 holds the running count. An outer loop walks the string: ordinary bytes go out at once, while
 * a '%' starts an inner loop that gathers flags in S3, a sign character in FP, a width at SP+0x44
 * and a precision in S4. The conversion that follows either renders digits backwards into a stack
 * buffer below SP+0x38 or points S2 at existing bytes. A shared stage then writes padding, sign,
 * prefix, zeros and content in that order.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Each conversion branch below is chosen by comparing a jump-table address with fixed
        /// constants. Those constants must stay in step with the table contents at 0x801C0278.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5FD0(CpuContext c, IMemory m)
        {
            // The cast is needed for the byte, halfword and word accessors used throughout. It
            // assumes that every caller passes a PSMemory.
            var mem = (PSMemory)m;

            // Fetches the next integer argument into V1 and always advances S1 by one 4-byte slot.
            // If S3 bit 4 is set and bit 1 is clear, only the low halfword is read and it is
            // sign-extended. Every other flag combination reads the full word.
            void LoadInteger()
            {
                c.V0 = c.S3 & 1;
                bool isLong = c.V0 != 0;
                c.V0 = c.S3 & 4;
                c.S1 = c.S1 + 4;
                // Example: with S3 = 4, a stored halfword 0xFFFE becomes V1 = 0xFFFFFFFE. With S3
                // = 5, bit 1 wins and all 32 bits are read.
                if (!isLong && c.V0 != 0)
                {
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                }
                else
                {
                    c.V1 = mem.ReadU32(c.S1 - 4);
                }
            }

            // Reserves a 0x78-byte frame. The bytes from SP+0x10 up to SP+0x37 serve as the
            // content buffer, SP+0x38 to SP+0x48 hold the per-call state, and the slots above hold
            // the saved registers.
            c.SP -= 0x78;
            // S1 has to be saved before it is overwritten with A2. From here on it walks the
            // argument slots.
            mem.WriteU32(c.SP + 0x54, (uint)c.S1);
            c.S1 = c.A2;
            mem.WriteU32(c.SP + 0x74, (uint)c.RA);
            mem.WriteU32(c.SP + 0x70, (uint)c.FP);
            mem.WriteU32(c.SP + 0x6C, (uint)c.S7);
            mem.WriteU32(c.SP + 0x68, (uint)c.S6);
            mem.WriteU32(c.SP + 0x64, (uint)c.S5);
            mem.WriteU32(c.SP + 0x60, (uint)c.S4);
            mem.WriteU32(c.SP + 0x5C, (uint)c.S3);
            mem.WriteU32(c.SP + 0x58, (uint)c.S2);
            mem.WriteU32(c.SP + 0x50, (uint)c.S0);
            // A null format pointer returns 0 at once, without emitting anything or calling the
            // finishing routine.
            if (c.A1 == 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.S7 = c.A1;
                c.A3 = 0x801C0000;
                c.A3 = c.A3 + 0x248;
                // SP+0x48 holds the address of the character table that digits are looked up in.
                // It starts at 0x801C0248, and one hex conversion can replace it temporarily.
                mem.WriteU32(c.SP + 0x48, c.A3);
                // SP+0x38 is the running output count. It is returned at the end and written out
                // by the count-store conversion.
                mem.WriteU32(c.SP + 0x38, 0u);
                while (true)
                {
                    // Interrupts.Poll runs once per format character, and it is repeated inside
                    // every inner loop. This keeps even long outputs polled.
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU8(c.S7);
                    c.V0 = 0x25;
                    // spec keeps its initial value only when the terminating zero byte is reached.
                    // That value is what selects the finishing path below.
                    uint spec = 0x801B6600;
                    if (c.A0 != 0)
                    {
                        // The flags are reset for every format character, so nothing carries over
                        // from one conversion to the next.
                        c.S3 = c.Zero; // addu $s3, $zero, $zero
                        if (c.A0 != c.V0)
                        {
                            c.RA = 0x801B662C;
                            // Ordinary characters go straight out here and add one to the count
                            // at SP+0x38.
                            c.A3 = mem.ReadU32(c.SP + 0x38);
                            c.A3 = c.A3 + 1;
                            mem.WriteU32(c.SP + 0x38, c.A3);
                            func_801B6730(c, m);
                            c.S7 = c.S7 + 1;
                            continue;
                        }
                        // Per-conversion defaults: precision -1 (none given), no sign character,
                        // and zero for the precision slot, the trailing-zero count at SP+0x40 and
                        // the width.
                        c.S4 = unchecked((uint)-1); // addiu $s4, $zero, -0x1
                        c.FP = 0;
                        mem.WriteU32(c.SP + 0x3C, 0u);
                        mem.WriteU32(c.SP + 0x40, 0u);
                        mem.WriteU32(c.SP + 0x44, 0u);
                        bool parsing = true;
                        while (parsing)
                        {
                            Interrupts.Poll(c, m);
                            // S7 is advanced before each read, so the first byte examined is the
                            // one after '%'. On exit, S7 points at the byte that ended parsing.
                            c.S7 = c.S7 + 1;
                            c.V1 = mem.ReadU8(c.S7);
                            // Bytes at or above 0x79 fall outside the jump table. They are routed
                            // to the case that emits the byte itself and counts it.
                            c.V0 = (uint)(c.V1 < 0x79 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = c.V1 << 2;
                                spec = 0x801B6614;
                                break;
                            }
                            c.V0 = c.V1 << 2;
                            // The table at 0x801C0278 holds one word per byte value, and that word
                            // is a handler address. Example: byte 0x64 reads the word at
                            // 0x801C0278 + 0x190.
                            c.At = 0x801C0000;
                            c.At = c.At + c.V0;
                            c.V0 = mem.ReadU32(c.At + 0x278);
                            spec = c.V0;
                            switch (spec)
                            {
                                // Sets a space as the sign character, but only if no sign has been
                                // chosen yet. An earlier plus sign (0x2B) is therefore kept.
                                case 0x801B607C:
                                    if (c.FP == 0)
                                    {
                                        c.FP = 0x20;
                                    }
                                    break;
                                case 0x801B608C:
                                    c.S3 = c.S3 | 8;
                                    break;
                                // Takes the width from the next argument. A negative width is made
                                // positive and also sets bit 0x10, which puts the padding on the
                                // right.
                                case 0x801B6094:
                                    c.S1 = c.S1 + 4;
                                    c.A3 = mem.ReadU32(c.S1 - 4);
                                    mem.WriteU32(c.SP + 0x44, c.A3);
                                    if ((int)c.A3 < 0)
                                    {
                                        c.A3 = 0u - c.A3;
                                        mem.WriteU32(c.SP + 0x44, c.A3);
                                        c.S3 = c.S3 | 0x10;
                                    }
                                    break;
                                case 0x801B60B0:
                                    c.S3 = c.S3 | 0x10;
                                    break;
                                case 0x801B60B8:
                                    c.FP = 0x2B;
                                    break;
                                // Handles the precision. If the next byte is '*', the value comes
                                // from the next argument; otherwise decimal digits are read.
                                case 0x801B60C0:
                                    c.S7 = c.S7 + 1;
                                    c.V1 = mem.ReadU8(c.S7);
                                    c.V0 = 0x2A;
                                    bool fromArgument = c.V1 == c.V0;
                                    c.V0 = (uint)(c.V1 < 0x80 ? 1 : 0);
                                    if (fromArgument)
                                    {
                                        c.S1 = c.S1 + 4;
                                        c.S0 = mem.ReadU32(c.S1 - 4);
                                        c.S4 = c.S0;
                                    }
                                    else
                                    {
                                        c.S0 = 0;
                                        if (c.V0 != 0)
                                        {
                                            // Each character is accepted while bit 4 of its entry
                                            // in the byte table at 0x801D0000 - 0x121B is set. The
                                            // value is built as S0*10 - 0x30 + character.
                                            while (true)
                                            {
                                                Interrupts.Poll(c, m);
                                                c.A0 = mem.ReadU8(c.S7);
                                                c.V0 = 0x801D0000;
                                                c.V0 = c.V0 + c.A0;
                                                c.V0 = mem.ReadU8(c.V0 - 0x121B);
                                                c.V0 = c.V0 & 4;
                                                bool isDigit = c.V0 != 0;
                                                c.V0 = c.S0 << 2;
                                                if (!isDigit)
                                                {
                                                    break;
                                                }
                                                c.S7 = c.S7 + 1;
                                                c.V0 = c.V0 + c.S0;
                                                c.V0 = c.V0 << 1;
                                                c.V0 = c.V0 - 0x30;
                                                c.V1 = mem.ReadU8(c.S7);
                                                c.V1 = (uint)(c.V1 < 0x80 ? 1 : 0);
                                                c.S0 = c.V0 + c.A0;
                                                if (c.V1 == 0)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        // Steps back one byte so that the outer parse loop's
                                        // increment lands on the byte that stopped the number.
                                        c.S7 = c.S7 - 1;
                                        c.S4 = c.S0;
                                    }
                                    // A negative precision, whether from an argument or from
                                    // overflow, is treated as if no precision had been given.
                                    if ((int)c.S0 < 0)
                                    {
                                        c.S4 = uint.MaxValue;
                                    }
                                    break;
                                case 0x801B6148:
                                    c.S3 = c.S3 | 0x20;
                                    break;
                                case 0x801B6150:
                                    // Reads a decimal width, starting with the current byte.
                                    // Example: "12" gives 0*10 - 0x30 + 0x31 = 1, then 1*10 - 0x30
                                    // + 0x32 = 12, and the loop stops at the next byte whose table
                                    // bit 4 is clear.
                                    c.S0 = 0;
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU8(c.S7);
                                        c.S7 = c.S7 + 1;
                                        c.V1 = c.S0 << 2;
                                        c.V1 = c.V1 + c.S0;
                                        c.V1 = c.V1 << 1;
                                        c.V1 = c.V1 - 0x30;
                                        c.A0 = mem.ReadU8(c.S7);
                                        c.A0 = (uint)(c.A0 < 0x80 ? 1 : 0);
                                        c.S0 = c.V1 + c.V0;
                                        // A following byte at or above 0x80 ends the number
                                        // without a table lookup, since the lookup is skipped for
                                        // such bytes.
                                        if (c.A0 == 0)
                                        {
                                            break;
                                        }
                                        c.V0 = mem.ReadU8(c.S7);
                                        c.At = 0x801D0000;
                                        c.At = c.At + c.V0;
                                        c.V0 = mem.ReadU8(c.At - 0x121B);
                                        c.V0 = c.V0 & 4;
                                    }
                                    while (c.V0 != 0);
                                    mem.WriteU32(c.SP + 0x44, c.S0);
                                    // Backs up onto the last digit, for the same reason as in the
                                    // precision case.
                                    c.S7 = c.S7 - 1;
                                    break;
                                case 0x801B61AC:
                                    c.S3 = c.S3 | 2;
                                    break;
                                case 0x801B61B4:
                                    c.S3 = c.S3 | 4;
                                    break;
                                case 0x801B61BC:
                                    c.S3 = c.S3 | 1;
                                    break;
                                // Any table address that is not a modifier ends parsing. That
                                // address then selects the conversion in the switch below.
                                default:
                                    parsing = false;
                                    break;
                            }
                        }
                    }

                    // Only the terminating zero byte leaves spec unchanged. Then func_801B682C is
                    // called and the count is returned.
                    if (spec == 0x801B6600)
                    {
                        c.RA = 0x801B6608;
                        func_801B682C(c, m);
                        c.V0 = mem.ReadU32(c.SP + 0x38);
                        break;
                    }

                    // formatNumber is cleared for conversions that supply their content without
                    // rendering digits. writeField is cleared for those that produce no padded
                    // field at all.
                    bool formatNumber = true;
                    bool writeField = true;
                    switch (spec)
                    {
                        // Single character: the low byte of the argument slot is copied into the
                        // buffer at SP+0x10, with length 1 and no sign.
                        case 0x801B61C4:
                            c.S2 = c.SP + 0x10;
                            c.S1 = c.S1 + 4;
                            c.S6 = 1;
                            c.V0 = mem.ReadU8(c.S1 - 4);
                            c.FP = 0;
                            mem.WriteU8(c.SP + 0x10, (byte)c.V0);
                            formatNumber = false;
                            break;
                        case 0x801B61E0:
                        case 0x801B61E4:
                            // This entry sets bit 1 before sharing the signed-decimal path, which
                            // forces a full-word argument read.
                            if (spec == 0x801B61E0)
                            {
                                c.S3 = c.S3 | 1;
                            }
                            LoadInteger();
                            c.A1 = 0xA;
                            // Negative values are negated and take a minus sign (0x2D). Any space
                            // or plus sign chosen earlier is replaced. 0x80000000 stays unchanged
                            // after negation but is rendered as unsigned.
                            if ((int)c.V1 < 0)
                            {
                                c.V1 = 0u - c.V1;
                                c.FP = 0x2D;
                            }
                            break;
                        // Stores the current output count through the pointer argument. It is a
                        // halfword store under the same flag rule as LoadInteger, and a word store
                        // otherwise.
                        case 0x801B6228:
                            c.S1 = c.S1 + 4;
                            c.V0 = mem.ReadU32(c.S1 - 4);
                            if ((c.S3 & 1) == 0 && (c.S3 & 4) != 0)
                            {
                                c.A3 = mem.ReadU16(c.SP + 0x38);
                                mem.WriteU16(c.V0, (ushort)c.A3);
                            }
                            else
                            {
                                c.A3 = mem.ReadU32(c.SP + 0x38);
                                mem.WriteU32(c.V0, c.A3);
                            }
                            formatNumber = false;
                            writeField = false;
                            break;
                        case 0x801B6264:
                        case 0x801B6268:
                            if (spec == 0x801B6264)
                            {
                                c.S3 = c.S3 | 1;
                            }
                            LoadInteger();
                            c.A1 = 8;
                            c.FP = 0;
                            break;
                        // This conversion always reads a full word and renders it in radix 16,
                        // whatever the size flags say.
                        case 0x801B629C:
                            c.S1 = c.S1 + 4;
                            c.V1 = mem.ReadU32(c.S1 - 4);
                            c.A1 = 0x10;
                            c.FP = 0;
                            break;
                        case 0x801B62AC:
                            c.S1 = c.S1 + 4;
                            c.S2 = mem.ReadU32(c.S1 - 4);
                            // A null string pointer is replaced with the string at 0x801C025C.
                            if (c.S2 == 0)
                            {
                                c.S2 = 0x801C0000;
                                c.S2 = c.S2 + 0x25C;
                            }
                            // With no precision, the length comes from func_801B5F50. With a
                            // precision, func_801B66E0 scans at most that many bytes.
                            if ((int)c.S4 < 0)
                            {
                                c.A0 = c.S2;
                                c.RA = 0x801B6300;
                                func_801B5F50(c, m);
                                c.S6 = c.V0;
                            }
                            else
                            {
                                c.A0 = c.S2;
                                c.A1 = 0;
                                c.A2 = c.S4;
                                c.RA = 0x801B62DC;
                                func_801B66E0(c, m);
                                // A zero result means the scan found nothing within the limit, so
                                // the precision is used as the length. Otherwise the length is the
                                // found position minus the start, capped at the precision.
                                c.S6 = c.V0 - c.S2;
                                if (c.V0 == 0)
                                {
                                    c.S6 = c.S4;
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.S4 < (int)c.S6 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.S6 = c.S4;
                                    }
                                }
                            }
                            c.FP = 0;
                            formatNumber = false;
                            break;
                        case 0x801B630C:
                        case 0x801B6310:
                            if (spec == 0x801B630C)
                            {
                                c.S3 = c.S3 | 1;
                            }
                            LoadInteger();
                            c.A1 = 0xA;
                            c.FP = 0;
                            break;
                        case 0x801B6344:
                        case 0x801B6350:
                            // This entry points the digit lookup at the table at 0x801C0264
                            // instead of the default. The default is restored after the digits are
                            // rendered.
                            if (spec == 0x801B6344)
                            {
                                c.A3 = 0x801C0000;
                                c.A3 = c.A3 + 0x264;
                                mem.WriteU32(c.SP + 0x48, c.A3);
                            }
                            LoadInteger();
                            c.A1 = 0x10;
                            c.V0 = c.S3 & 8;
                            c.FP = 0;
                            // With the alternate flag (bit 8), a non-zero value sets bit 0x40.
                            // That later emits '0' followed by the conversion character, and the
                            // field length grows by 2.
                            if (c.V0 != 0 && c.V1 != 0)
                            {
                                c.S3 = c.S3 | 0x40;
                            }
                            break;
                        // Emits the byte at S7 as it is and counts it. This covers bytes outside
                        // the jump table.
                        case 0x801B6614:
                            c.A3 = mem.ReadU32(c.SP + 0x38);
                            c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
                            c.A3 = c.A3 + 1;
                            mem.WriteU32(c.SP + 0x38, c.A3);
                            c.RA = 0x801B662C;
                            func_801B6730(c, m);
                            formatNumber = false;
                            writeField = false;
                            break;
                        default:
                            // Any other table address is passed to the dispatcher. This function
                            // then returns at once, and the saved registers are not restored here.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }

                    if (formatNumber)
                    {
                        // The precision is stored for the padding stage. A value of -1 compares
                        // below every length, so no zeros are added.
                        mem.WriteU32(c.SP + 0x3C, c.S4);
                        // Any explicit precision clears the zero-padding flag 0x20.
                        if ((int)c.S4 >= 0)
                        {
                            c.V0 = 0xFFFFFFDF;
                            c.S3 = c.S3 & c.V0;
                        }
                        c.S2 = c.SP + 0x38;
                        bool hasDigits = true;
                        // A zero value with precision 0 produces no digits. In every other case at
                        // least one digit is written, even for zero.
                        if (c.V1 == 0)
                        {
                            c.A3 = mem.ReadU32(c.SP + 0x3C);
                            hasDigits = c.A3 != 0;
                        }
                        if (hasDigits)
                        {
                            do
                            {
                                Interrupts.Poll(c, m);
                                if (c.A1 != 0)
                                {
                                    // Digits are produced from least significant to most, each one
                                    // written one byte lower than the last. Example: 255 in radix
                                    // 16 gives remainders 15 and 15, stored at SP+0x37 and then
                                    // SP+0x36.
                                    c.LO = c.V1 / c.A1;
                                    c.HI = c.V1 % c.A1;
                                }
                                else
                                {
                                    // Every radix reaching this point is 8, 10 or 16, so the break
                                    // call only runs if A1 holds zero.
                                    Bios.Break(c, m);
                                }
                                c.V1 = c.LO;
                                c.V0 = c.HI;
                                // Each remainder indexes the currently selected digit table.
                                c.A3 = mem.ReadU32(c.SP + 0x48);
                                c.V0 = c.A3 + c.V0;
                                c.A0 = mem.ReadU8(c.V0);
                                c.S2 = c.S2 - 1;
                                mem.WriteU8(c.S2, (byte)c.A0);
                            }
                            while (c.V1 != 0);
                            // Restores the default digit table so that the next conversion does
                            // not inherit the alternative one.
                            c.A3 = 0x801C0000;
                            c.A3 = c.A3 + 0x248;
                            c.V0 = c.S3 & 8;
                            mem.WriteU32(c.SP + 0x48, c.A3);
                            if (c.V0 != 0)
                            {
                                c.V0 = 8;
                                if (c.A1 == c.V0)
                                {
                                    // For radix 8 with the alternate flag, A0 still holds the last
                                    // character written, which is the most significant digit. A
                                    // leading '0' is added only when that digit is not already
                                    // '0'.
                                    c.V0 = c.A0 << 24;
                                    c.V0 = (uint)((int)c.V0 >> 24);
                                    c.V1 = 0x30;
                                    if (c.V0 != c.V1)
                                    {
                                        c.S2 = c.S2 - 1;
                                        mem.WriteU8(c.S2, (byte)c.V1);
                                    }
                                }
                            }
                        }
                        // The content length is the buffer end SP+0x38 minus S2. Example: S2 =
                        // SP+0x36 gives S6 = 2.
                        c.V0 = c.SP - c.S2;
                        c.S6 = c.V0 + 0x38;
                    }

                    if (writeField)
                    {
                        c.A3 = mem.ReadU32(c.SP + 0x40);
                        // S4 is the minimum length the field needs: content, plus trailing zeros,
                        // plus one for a sign, plus two for a prefix.
                        c.S4 = c.S6 + c.A3;
                        if (c.FP != 0)
                        {
                            c.S4 = c.S4 + 1;
                        }
                        c.V0 = c.S3 & 0x40;
                        if (c.V0 != 0)
                        {
                            c.S4 = c.S4 + 2;
                        }
                        // S5 is the larger of the precision and S4. For string and character
                        // conversions, the precision slot still holds the 0 set at the start.
                        c.S5 = mem.ReadU32(c.SP + 0x3C);
                        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.S5 = c.S4;
                        }
                        c.V0 = c.S3 & 0x30;
                        c.A0 = c.FP;
                        // Leading spaces fill from S5 up to the width, but only when neither
                        // left-justify (0x10) nor zero-padding (0x20) is set. Example: "-42" with
                        // width 6 has S5 = 3, so three spaces come first.
                        if (c.V0 == 0)
                        {
                            c.A3 = mem.ReadU32(c.SP + 0x44);
                            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                            if (c.A3 != 0)
                            {
                                c.S0 = c.S5;
                                if (c.V0 != 0)
                                {
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A0 = 0x20;
                                        c.RA = 0x801B649C;
                                        func_801B6730(c, m);
                                        c.A3 = mem.ReadU32(c.SP + 0x44);
                                        c.S0 = c.S0 + 1;
                                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                                    }
                                    while (c.V0 != 0);
                                    c.A0 = c.FP;
                                }
                            }
                        }
                        c.V0 = c.S3 & 0x40;
                        // The sign character, if any, always follows the leading spaces and comes
                        // before any prefix or zeros.
                        if (c.A0 != 0)
                        {
                            c.RA = 0x801B64C0;
                            func_801B6730(c, m);
                            c.V0 = c.S3 & 0x40;
                        }
                        c.V1 = c.S3 & 0x30;
                        if (c.V0 != 0)
                        {
                            c.A0 = 0x30;
                            c.RA = 0x801B64D4;
                            func_801B6730(c, m);
                            // The second prefix character is the conversion byte itself, re-read
                            // from S7.
                            c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
                            c.RA = 0x801B64E0;
                            func_801B6730(c, m);
                            c.V1 = c.S3 & 0x30;
                        }
                        c.V0 = 0x20;
                        // Zero-padding to the width applies only when bit 0x20 is set and
                        // left-justify is not. The zeros go after the sign and prefix.
                        if (c.V1 == c.V0)
                        {
                            c.A3 = mem.ReadU32(c.SP + 0x44);
                            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                            c.S0 = c.S5;
                            if (c.V0 != 0)
                            {
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    c.A0 = 0x30;
                                    c.RA = 0x801B650C;
                                    func_801B6730(c, m);
                                    c.A3 = mem.ReadU32(c.SP + 0x44);
                                    c.S0 = c.S0 + 1;
                                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                                }
                                while (c.V0 != 0);
                            }
                        }
                        // Zeros are added from S4 up to the precision. Example: 42 with precision
                        // 5 gives S4 = 2, so three zeros produce "00042".
                        c.A3 = mem.ReadU32(c.SP + 0x3C);
                        c.S0 = c.S4;
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = 0x30;
                                c.RA = 0x801B653C;
                                func_801B6730(c, m);
                                c.A3 = mem.ReadU32(c.SP + 0x3C);
                                c.S0 = c.S0 + 1;
                                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                            }
                            while (c.V0 != 0);
                        }
                        // S6 bytes are emitted from S2. For strings, S2 points directly into the
                        // argument's bytes.
                        c.S0 = c.S6 - 1;
                        while ((int)c.S0 >= 0)
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = (uint)(sbyte)mem.ReadU8(c.S2);
                            c.S2 = c.S2 + 1;
                            c.S0 = c.S0 - 1;
                            c.RA = 0x801B656C;
                            func_801B6730(c, m);
                        }
                        // The trailing-zero count at SP+0x40 is counted down here, and it is left
                        // at -1 when the loop ends.
                        while (true)
                        {
                            c.A3 = mem.ReadU32(c.SP + 0x40);
                            c.A3 = c.A3 - 1;
                            mem.WriteU32(c.SP + 0x40, c.A3);
                            if ((int)c.A3 < 0)
                            {
                                break;
                            }
                            Interrupts.Poll(c, m);
                            c.A0 = 0x30;
                            c.RA = 0x801B6584;
                            func_801B6730(c, m);
                        }
                        // With left-justify set, the spaces go after the content, filling from S5
                        // up to the width.
                        c.V0 = c.S3 & 0x10;
                        if (c.V0 != 0)
                        {
                            c.A3 = mem.ReadU32(c.SP + 0x44);
                            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                            c.S0 = c.S5;
                            if (c.V0 != 0)
                            {
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    c.A0 = 0x20;
                                    c.RA = 0x801B65C0;
                                    func_801B6730(c, m);
                                    c.A3 = mem.ReadU32(c.SP + 0x44);
                                    c.S0 = c.S0 + 1;
                                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                                }
                                while (c.V0 != 0);
                            }
                        }
                        // The count grows by the larger of the width and S5. Example: "-42" in
                        // width 6 adds 6.
                        c.V1 = mem.ReadU32(c.SP + 0x44);
                        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.S5;
                        }
                        c.A3 = mem.ReadU32(c.SP + 0x38);
                        c.A3 = c.A3 + c.V1;
                        mem.WriteU32(c.SP + 0x38, c.A3);
                    }

                    // Steps past the conversion character before the next byte is read.
                    c.S7 = c.S7 + 1;
                }
            }
            // This is reached from a null format or from the end-of-string path. V0 already holds
            // the result, and the registers saved at entry are restored.
            c.RA = mem.ReadU32(c.SP + 0x74);
            c.FP = mem.ReadU32(c.SP + 0x70);
            c.S7 = mem.ReadU32(c.SP + 0x6C);
            c.S6 = mem.ReadU32(c.SP + 0x68);
            c.S5 = mem.ReadU32(c.SP + 0x64);
            c.S4 = mem.ReadU32(c.SP + 0x60);
            c.S3 = mem.ReadU32(c.SP + 0x5C);
            c.S2 = mem.ReadU32(c.SP + 0x58);
            c.S1 = mem.ReadU32(c.SP + 0x54);
            c.S0 = mem.ReadU32(c.SP + 0x50);
            c.SP += 0x78;
        }
    }
}
