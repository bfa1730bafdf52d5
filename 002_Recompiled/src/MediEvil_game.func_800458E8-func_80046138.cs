/*
 * Applies an amount worked out from four packed bytes to records in memory, with flag bits
 * choosing what is changed. func_800458E8 reads the record pointer stored at 528482304+164 (the
 * base record below) and weights the caller's packed bytes against a four-byte table. It then
 * lowers a counter in the record whose pointer is at GP+1384, changes the signed halfword at
 * base+90, or passes a table byte to func_80048548 or func_80066E28. When that counter and the
 * word after it both run out, it calls func_80046138(0). That call writes -2 to base+54 and -1 to
 * base+88, and these values steer later calls into early exits. Both methods lower SP, save RA and
 * the S registers they use, and restore them before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// Takes a record pointer in A0 and four packed bytes in A1. Every exit goes through L10, which
    /// restores RA and S0–S5 and pops the 96-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800458E8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.SP = c.SP - 96u;
        a.WriteU32(c.SP + 68u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 88u, c.RA);
        a.WriteU32(c.SP + 84u, c.S5);
        a.WriteU32(c.SP + 80u, c.S4);
        a.WriteU32(c.SP + 76u, c.S3);
        a.WriteU32(c.SP + 72u, c.S2);
        a.WriteU32(c.SP + 64u, c.S0);
        // A1 is stored to SP+100, just above this frame, so that its four bytes can be read one at
        // a time; S2 later keeps this address for a second weighting.
        a.WriteU32(c.SP + 100u, c.A1);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.V0 = c.V0 & 2u;
        // When bit 2 of base+80 is set, all weighting is skipped and control goes straight to the
        // table-byte step at the end, with S0 holding the argument.
        if (c.V0 != 0u) {
            c.S0 = c.S1;
        } else {
            c.S0 = c.S1;
            c.A0 = a.ReadU32(c.V1 + 8u);
            c.V1 = a.ReadU8(c.SP + 100u);
            c.V0 = a.ReadU8(c.A0 + 132u);
            // Builds the weighted sum of the argument bytes against bytes +132..+135 of the record
            // at base+8. Each product is a 64-bit signed multiply whose low word is kept, and the
            // total is shifted right by 4 arithmetically. Example: bytes 16,0,0,0 against 3,x,x,x
            // give 48, so S3 = 3.
            long a_1 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a_1; c.HI = (uint)(a_1 >> 32);
            c.S2 = c.SP + 100u;
            c.A0 = c.A0 + 132u;
            c.V1 = a.ReadU8(c.S2 + 1u);
            c.A3 = c.LO;
            c.V0 = a.ReadU8(c.A0 + 1u);
            long a_2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a_2; c.HI = (uint)(a_2 >> 32);
            c.V1 = a.ReadU8(c.S2 + 2u);
            c.A2 = c.LO;
            c.V0 = a.ReadU8(c.A0 + 2u);
            long a_3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a_3; c.HI = (uint)(a_3 >> 32);
            c.V1 = a.ReadU8(c.S2 + 3u);
            c.A1 = c.LO;
            c.V0 = a.ReadU8(c.A0 + 3u);
            long a_4 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a_4; c.HI = (uint)(a_4 >> 32);
            c.V0 = c.A3 + c.A2;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.S3 = (uint)((int)c.V0 >> 4);
            // When bit 262144 of the argument's +80 word is set, S1 moves to a related record.
            // That is the word at +60 when the signed byte at +54 is non-negative, otherwise the
            // word at +1328 of the GP+1384 record. S0 keeps the original argument.
            c.V0 = a.ReadU32(c.S0 + 80u);
            c.V1 = 262144u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 54u);
                if ((int)c.V0 >= 0) {
                    c.S1 = a.ReadU32(c.S0 + 60u);
                } else {
                    c.V0 = a.ReadU32(c.GP + 1384u);
                    c.S1 = a.ReadU32(c.V0 + 1328u);
                }
            }
            c.A2 = 528482304u;
            c.A2 = a.ReadU32(c.A2 + 164u);
            // When bit 32 of base+52 is set, the counter path below runs. When it is clear and bit
            // 4 is set, the halfword path further down runs. When neither bit is set, control
            // falls through to the final table-byte step.
            c.V1 = a.ReadU8(c.A2 + 52u);
            c.V0 = c.V1 & 32u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 4u;
            } else {
                c.V0 = c.V1 & 4u;
                // A positive halfword at base+88 ends the call with nothing changed, and so does a
                // score S3 of zero or less.
                c.V0 = (uint)(short)a.ReadU16(c.A2 + 88u);
                if ((int)c.V0 > 0) {
                    goto L10;
                }
                if ((int)c.S3 <= 0) {
                    c.V0 = ~(0u | c.V0);
                    goto L10;
                }
                // S0 becomes 1 unless base+88 holds -1, whose complement is 0. func_80046138
                // writes that -1, so after it has run this path leaves at the S0 check below
                // without touching the counter.
                c.V0 = ~(0u | c.V0);
                // Computes the offset from the base record's words +36, +40, +44 to the target.
                // The target is taken from signed halfwords +120..+124 of the record at S1+128
                // when that pointer is non-null, otherwise from words +36..+44 of S1 itself. The
                // three differences go to SP+48, SP+52 and SP+56.
                c.V1 = a.ReadU32(c.S1 + 128u);
                if (c.V1 == 0u) {
                    c.S0 = (uint)((0u < c.V0) ? 1 : 0);
                } else {
                    c.S0 = (uint)((0u < c.V0) ? 1 : 0);
                    c.V0 = (uint)(short)a.ReadU16(c.V1 + 120u);
                    c.V1 = a.ReadU32(c.A2 + 36u);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 48u, c.V0);
                    c.V0 = a.ReadU32(c.S1 + 128u);
                    c.V1 = a.ReadU32(c.A2 + 40u);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 122u);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 52u, c.V0);
                    c.V0 = a.ReadU32(c.S1 + 128u);
                    c.V1 = a.ReadU32(c.A2 + 44u);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 124u);
                    c.V0 = c.V0 - c.V1;
                    goto L0;
                }
                c.V0 = a.ReadU32(c.S1 + 36u);
                c.V1 = a.ReadU32(c.A2 + 36u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 48u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 40u);
                c.V1 = a.ReadU32(c.A2 + 40u);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 52u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 44u);
                c.V1 = a.ReadU32(c.A2 + 44u);
                c.V0 = c.V0 - c.V1;
                L0:
                a.WriteU32(c.SP + 56u, c.V0);
                // S4 is 1, and the halfwords come from ((base+116)+96)+100, only when the GP+1384
                // record's +16 word is nonzero and +1652 has any of the bits 57345 set. Otherwise
                // S4 is 0 and the halfwords come from base+16.
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V0 = a.ReadU32(c.V1 + 16u);
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.V1 + 1652u);
                    c.V0 = c.V0 & 57345u;
                    if (c.V0 == 0u) {
                        c.S4 = 1u;
                    } else {
                        c.S4 = 1u;
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU32(c.V0 + 96u);
                        c.A0 = c.V0 + 100u;
                        goto L1;
                    }
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.S4 = 0u;
                c.A0 = c.V0 + 16u;
                L1:
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 4u);
                c.V0 = a.ReadU32(c.SP + 48u);
                long a_5 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)a_5; c.HI = (uint)(a_5 >> 32);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 10u);
                c.A2 = c.LO;
                c.V0 = a.ReadU32(c.SP + 52u);
                long a_6 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)a_6; c.HI = (uint)(a_6 >> 32);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 16u);
                c.A1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 56u);
                long a_7 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)a_7; c.HI = (uint)(a_7 >> 32);
                c.V0 = c.A2 + c.A1;
                c.V1 = c.LO;
                c.A1 = c.V0 + c.V1;
                c.V0 = 1u;
                // With S4 = 1 and S1 not the base record, func_80047CF4(6, 255) returns another
                // record in V0. That record is handled here, and S0 is then cleared so the counter
                // update below is skipped.
                if (c.S4 != c.V0) {
                    c.S5 = (uint)((0 < (int)c.A1) ? 1 : 0);
                } else {
                    c.S5 = (uint)((0 < (int)c.A1) ? 1 : 0);
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    // When S1 is the base record itself, S0 keeps its value from above, so the
                    // counter update can still run.
                    if (c.V0 == c.S1) {
                        c.A0 = 6u;
                    } else {
                        c.A0 = 6u;
                        c.A1 = 255u;
                        c.RA = 0x80045B60;
                        func_80047CF4(c, m);
                        c.S0 = c.V0;
                        // The block runs only when the other record's +88 halfword is zero or
                        // less. It rescores that record with the same packed bytes (via S2)
                        // against its own table at (+8)+132.
                        c.V0 = (uint)(short)a.ReadU16(c.S0 + 88u);
                        if ((int)c.V0 > 0) {
                            c.A0 = c.S0 + 36u;
                        } else {
                            c.A0 = c.S0 + 36u;
                            c.A1 = 32u;
                            c.A2 = 3u;
                            c.A3 = 0x800F0000;
                            c.A3 = c.A3 - 10776u;
                            c.V0 = 12u;
                            a.WriteU32(c.SP + 16u, c.V0);
                            c.RA = 0x80045B90;
                            // func_8002A180 gets the record's +36 address, 32, 3, the address
                            // 0x800F0000-10776, and 12 in the stack slot at SP+16.
                            func_8002A180(c, m);
                            c.A0 = a.ReadU32(c.S0 + 8u);
                            c.V1 = a.ReadU8(c.S2);
                            c.V0 = a.ReadU8(c.A0 + 132u);
                            long a_8 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)a_8; c.HI = (uint)(a_8 >> 32);
                            c.A0 = c.A0 + 132u;
                            c.V1 = a.ReadU8(c.S2 + 1u);
                            c.T0 = c.LO;
                            c.V0 = a.ReadU8(c.A0 + 1u);
                            long a_9 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)a_9; c.HI = (uint)(a_9 >> 32);
                            c.V1 = a.ReadU8(c.S2 + 2u);
                            c.A3 = c.LO;
                            c.V0 = a.ReadU8(c.A0 + 2u);
                            long a_10 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)a_10; c.HI = (uint)(a_10 >> 32);
                            c.V1 = a.ReadU8(c.S2 + 3u);
                            c.A1 = c.LO;
                            c.V0 = a.ReadU8(c.A0 + 3u);
                            long a_11 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)a_11; c.HI = (uint)(a_11 >> 32);
                            c.A2 = 0u;
                            // func_8005E104 gets the word from the table at 0x800E0000+2564
                            // indexed by four times the GP+1384 record's +16 word, the new score
                            // in A1, and 0 in A2.
                            c.V0 = a.ReadU32(c.GP + 1384u);
                            c.V1 = 0x800E0000;
                            c.V0 = a.ReadU32(c.V0 + 16u);
                            c.V1 = c.V1 + 2564u;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.A0 = a.ReadU32(c.V0);
                            c.V0 = c.T0 + c.A3;
                            c.V0 = c.V0 + c.A1;
                            c.T2 = c.LO;
                            c.V0 = c.V0 + c.T2;
                            c.S3 = (uint)((int)c.V0 >> 4);
                            c.A1 = c.S3;
                            c.RA = 0x80045C20;
                            func_8005E104(c, m);
                            c.A0 = c.S0;
                            // Writes S4 (1 here) to the record's +88 halfword. Because a positive
                            // +88 is tested above, a later visit skips this block.
                            a.WriteU16(c.A0 + 88u, (ushort)c.S4);
                            c.RA = 0x80045C2C;
                            func_80047F60(c, m);
                            c.A0 = 1u;
                            c.A1 = 0x800F0000;
                            c.A1 = c.A1 - 10560u;
                            c.A2 = 3u;
                            c.RA = 0x80045C40;
                            // func_80047F60, func_8004B54C, func_80047F98 and func_80048548(58, 1)
                            // follow in this order.
                            func_8004B54C(c, m);
                            c.RA = 0x80045C48;
                            func_80047F98(c, m);
                            c.A0 = 58u;
                            c.A1 = 1u;
                            c.RA = 0x80045C54;
                            func_80048548(c, m);
                        }
                        c.S0 = 0u;
                    }
                    c.V0 = 1u;
                }
                // Only S0 = 1 reaches the counter update; V0 is 1 on both arms above.
                if (c.S0 != c.V0) {
                    c.A0 = c.V0;
                    goto L10;
                }
                c.A0 = c.V0;
                c.A1 = 0x800F0000;
                c.A1 = c.A1 - 10560u;
                c.A2 = 3u;
                c.RA = 0x80045C74;
                func_8004B54C(c, m);
                // Subtracts S3 from word 0 of the GP+1384 record and stores the result even when
                // it drops to zero or below. A result of zero or less, with a non-positive word at
                // +4, goes to L3; any other outcome calls func_80082EB4.
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 - c.S3;
                if ((int)c.V0 > 0) {
                    a.WriteU32(c.V1, c.V0);
                } else {
                    a.WriteU32(c.V1, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 4u);
                    if ((int)c.V0 <= 0) {
                        goto L3;
                    }
                }
                c.RA = 0x80045CA8;
                func_80082EB4(c, m);
                c.A2 = a.ReadU32(c.GP + 1384u);
                // Halfwords 4 and 2 at SP+24 and SP+26 begin the record later passed to
                // func_800484BC; L3 writes 5 and 3 there instead.
                c.V0 = 4u;
                a.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.V0 = 2u;
                a.WriteU16(c.SP + 26u, (ushort)c.V0);
                // While word 0 is still positive, base+88 is set to 110 and the refill below is
                // skipped.
                c.V0 = a.ReadU32(c.A2);
                if ((int)c.V0 <= 0) {
                    c.V0 = 110u;
                } else {
                    c.V0 = 110u;
                    c.V1 = 528482304u;
                    c.V1 = a.ReadU32(c.V1 + 164u);
                    a.WriteU16(c.V1 + 88u, (ushort)c.V0);
                    goto L2;
                }
                // Refill: A1 = min(word +4, 300), using a signed compare. Unless bit 128 of the
                // word at 0x800F0000-4536 is set, A1 is taken out of +4 and base+88 gets S0, which
                // is 1 here. Word 0 receives A1 in either case. Example: +4 = 450 gives word 0 =
                // 300 and +4 = 150; +4 = 120 gives 120 and 0.
                c.A0 = a.ReadU32(c.A2 + 4u);
                c.V0 = (uint)(((int)c.A0 < 301) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A1 = 300u;
                } else {
                    c.A1 = 300u;
                    c.A1 = c.A0;
                }
                c.V0 = 0x800F0000;
                c.V0 = a.ReadU32(c.V0 - 4536u);
                c.V0 = c.V0 & 128u;
                if (c.V0 != 0u) {
                    c.V0 = c.A0 - c.A1;
                } else {
                    c.V0 = c.A0 - c.A1;
                    c.V1 = 528482304u;
                    c.V1 = a.ReadU32(c.V1 + 164u);
                    a.WriteU32(c.A2 + 4u, c.V0);
                    a.WriteU16(c.V1 + 88u, (ushort)c.S0);
                }
                c.A0 = 0u;
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V0 = 42u;
                // Sets the GP+1548 halfword to 42, then calls func_80076C4C(0) and
                // func_80066E28(106, 0, 0, 0) with a zero stack argument.
                a.WriteU16(c.GP + 1548u, (ushort)c.V0);
                a.WriteU32(c.V1, c.A1);
                c.RA = 0x80045D34;
                func_80076C4C(c, m);
                c.A0 = 106u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x80045D4C;
                func_80066E28(c, m);
                L2:
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 80u);
                c.V1 = 2097152u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u) {
                    c.A0 = 32u;
                } else {
                    c.A0 = 32u;
                    c.V0 = 1u;
                    if (c.S5 != c.V0) {
                        c.A0 = 19u;
                    } else {
                        c.A0 = 19u;
                        c.A0 = 31u;
                    }
                }
                c.RA = 0x80045D84;
                func_8006A77C(c, m);
                c.A0 = 2u;
                c.RA = 0x80045D8C;
                func_80075E30(c, m);
                // An S1 below 3 (unsigned) ends the call here, so func_800484BC is only reached
                // with S1 of 3 or more.
                c.V0 = (uint)((c.S1 < 3u) ? 1 : 0);
                goto L4;
                L3:
                c.A0 = 0u;
                c.RA = 0x80045D9C;
                func_80046138(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 = 5u;
                a.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.V0 = 3u;
                a.WriteU16(c.SP + 26u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.A0 = a.ReadU8(c.V0 + 67u);
                c.A1 = 1u;
                c.RA = 0x80045DC8;
                func_80048548(c, m);
                c.V0 = (uint)((c.S1 < 3u) ? 1 : 0);
                L4:
                if (c.V0 != 0u) {
                    c.A0 = c.SP + 24u;
                    goto L10;
                }
                c.A0 = c.SP + 24u;
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.A1 = c.S1;
                // Completes the stack record at SP+24 with the base pointer at +28 and zeroes at
                // +32..+40. func_800484BC gets its address in A0 and S1 in A1.
                a.WriteU32(c.SP + 32u, 0u);
                a.WriteU32(c.SP + 36u, 0u);
                a.WriteU32(c.SP + 40u, 0u);
                a.WriteU32(c.SP + 28u, c.V0);
                c.RA = 0x80045DF4;
                func_800484BC(c, m);
                goto L10;
            }
            // Halfword path. When bit 4 of base+51 is set, control goes to the final table-byte
            // step instead.
            if (c.V0 != 0u) {
                c.V0 = a.ReadU8(c.A2 + 51u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u) {
                    c.A0 = 16711680u;
                } else {
                    // When the low 24 bits of the word at (S0+12)+4 equal 65548 (0x1000C), S3 is
                    // negated, so the subtraction below raises the halfword. Both arms load the
                    // mask 0xFFFFBFFF, which clears bit 16384 in base+72 and in (base+12)+40.
                    c.A0 = 16711680u;
                    c.A0 = c.A0 | 65535u;
                    c.V0 = a.ReadU32(c.S0 + 12u);
                    c.V1 = 65536u;
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V1 = c.V1 | 12u;
                    c.V0 = c.V0 & c.A0;
                    if (c.V0 != c.V1) {
                        c.A0 = 4294950911u;
                    } else {
                        c.A0 = 4294950911u;
                        c.S3 = 0u - c.S3;
                    }
                    c.V0 = a.ReadU32(c.A2 + 72u);
                    c.V1 = a.ReadU32(c.A2 + 12u);
                    c.V0 = c.V0 & c.A0;
                    a.WriteU32(c.A2 + 72u, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 40u);
                    c.V0 = c.V0 & c.A0;
                    a.WriteU32(c.V1 + 40u, c.V0);
                    // A nonzero halfword at base+88, or a zero score, ends the call after the mask
                    // update.
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 88u);
                    if (c.V0 != 0u) {
                        goto L10;
                    }
                    if (c.S3 == 0u) {
                        c.V1 = 1073741824u;
                        goto L10;
                    }
                    c.V1 = 1073741824u;
                    // Chooses the byte for func_80048548. With bit 1073741824 of base+84 clear, it
                    // is (base+8)+66 itself. With it set, it is read from the table at
                    // 0x800E0000-32664 at offset (base+8)+66, plus 30 when bit 32 of S0+52 is set,
                    // or plus six times the GP+1384 record's +12 word otherwise. Example: byte 1
                    // and a +12 word of 2 read offset 13.
                    c.V0 = a.ReadU32(c.A2 + 84u);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU8(c.S0 + 52u);
                        c.V0 = c.V0 & 32u;
                        if (c.V0 == 0u) {
                            c.V1 = 0x800E0000;
                        } else {
                            c.V1 = 0x800E0000;
                            c.V0 = a.ReadU32(c.A2 + 8u);
                            c.V0 = a.ReadU8(c.V0 + 66u);
                            c.V1 = c.V1 - 32664u;
                            c.V0 = c.V0 + c.V1;
                            c.A0 = a.ReadU8(c.V0 + 30u);
                            goto L5;
                        }
                        c.A0 = 0x800E0000;
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.A0 = c.A0 - 32664u;
                        c.A1 = a.ReadU32(c.V0 + 12u);
                        c.V0 = a.ReadU32(c.A2 + 8u);
                        c.V1 = c.A1 << 1;
                        c.V1 = c.V1 + c.A1;
                        c.V0 = a.ReadU8(c.V0 + 66u);
                        c.V1 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 + c.A0;
                        c.A0 = a.ReadU8(c.V0);
                    } else {
                        c.V0 = a.ReadU32(c.A2 + 8u);
                        c.A0 = a.ReadU8(c.V0 + 66u);
                    }
                    L5:
                    c.A1 = 1u;
                    c.RA = 0x80045F08;
                    func_80048548(c, m);
                    // The call func_8004B54C(1, 0x800F0000-10560, 3) is skipped when bit 2 of
                    // base+84 is set.
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 84u);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                    } else {
                        c.A0 = 1u;
                        c.A1 = 0x800F0000;
                        c.A1 = c.A1 - 10560u;
                        c.A2 = 3u;
                        c.RA = 0x80045F38;
                        func_8004B54C(c, m);
                    }
                    // Subtracts S3 from the halfword at base+90 and sign-extends the 16-bit
                    // result. Example: 5 minus 7 stores 0xFFFE, which tests as -2 and takes the
                    // zero-or-less branch.
                    c.V1 = 528482304u;
                    c.V1 = a.ReadU32(c.V1 + 164u);
                    c.V0 = a.ReadU16(c.V1 + 90u);
                    c.V0 = c.V0 - c.S3;
                    a.WriteU16(c.V1 + 90u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    if ((int)c.A0 > 0) {
                        // At zero or less, func_8004C4EC(base, 1) runs when S1 is exactly 1, or
                        // when S1 is 2 or more and bit 32 of S1+52 is set; an S1 of 0 skips it.
                        // func_800462A4(0) and func_8004BB74(S0) follow in every case.
                        c.V0 = (uint)((c.S1 < 2u) ? 1 : 0);
                    } else {
                        c.V0 = (uint)((c.S1 < 2u) ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V1 = 0u;
                        } else {
                            c.V1 = 0u;
                            c.V0 = c.S1 ^ 1u;
                            c.V1 = (uint)((c.V0 < 1u) ? 1 : 0);
                            goto L6;
                        }
                        c.V0 = a.ReadU8(c.S1 + 52u);
                        c.V0 = c.V0 & 32u;
                        if (c.V0 == 0u) {
                            c.V0 = 1u;
                            goto L7;
                        }
                        c.V0 = 1u;
                        c.V1 = 1u;
                        L6:
                        c.V0 = 1u;
                        L7:
                        if (c.V1 == c.V0) {
                            c.A0 = 528482304u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.A1 = c.V0;
                            c.RA = 0x80045FAC;
                            func_8004C4EC(c, m);
                        }
                        c.A0 = 0u;
                        c.RA = 0x80045FB4;
                        func_800462A4(c, m);
                        c.A0 = c.S0;
                        c.RA = 0x80045FBC;
                        func_8004BB74(c, m);
                        goto L10;
                    }
                    // While the result is positive, it is capped. If the word at (base+8)+36 is
                    // below the new value (unsigned compare), the halfword at that address is
                    // written back to base+90.
                    c.A1 = a.ReadU32(c.V1 + 8u);
                    c.V0 = a.ReadU32(c.A1 + 36u);
                    c.V0 = (uint)((c.V0 < c.A0) ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU16(c.A1 + 36u);
                        a.WriteU16(c.V1 + 90u, (ushort)c.V0);
                    }
                    // When S1 is the record at (GP+1384)+1328, or its +60 word points there, bit 0
                    // of the word at 0x800E0000-3324 decides whether base+88 is set to 1. That
                    // word is indexed by 48 times the GP+1384 record's +12 word. func_80046E14(6,
                    // 0) runs either way.
                    c.A0 = a.ReadU32(c.GP + 1384u);
                    c.V1 = a.ReadU32(c.A0 + 1328u);
                    if (c.S1 != c.V1) {
                        c.V0 = a.ReadU32(c.S1 + 60u);
                        if (c.V0 != c.V1) {
                            goto L8;
                        }
                    }
                    c.V1 = 0x800E0000;
                    c.A0 = a.ReadU32(c.A0 + 12u);
                    c.V1 = c.V1 - 3324u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = a.ReadU32(c.V0);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        c.V1 = 528482304u;
                        c.V1 = a.ReadU32(c.V1 + 164u);
                        a.WriteU16(c.V1 + 88u, (ushort)c.V0);
                    }
                    L8:
                    c.A0 = 6u;
                    c.A1 = 0u;
                    c.RA = 0x80046060;
                    func_80046E14(c, m);
                    goto L10;
                }
            }
        }
        // Final step for the paths that skip weighting or are sent here. With bit 1073741824 of
        // base+84 set, func_80048548 gets a byte chosen as in the halfword path, plus 1. Otherwise
        // func_80066E28 gets the byte at (base+8)+66, 0, base+36, 0 and a zero stack argument at
        // SP+16.
        c.A2 = 528482304u;
        c.A2 = a.ReadU32(c.A2 + 164u);
        c.V0 = a.ReadU32(c.A2 + 84u);
        c.V1 = 1073741824u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.A1 = 0u;
        } else {
            c.A1 = 0u;
            c.V0 = a.ReadU8(c.S0 + 52u);
            c.V0 = c.V0 & 32u;
            if (c.V0 == 0u) {
                c.V1 = 0x800E0000;
            } else {
                c.V1 = 0x800E0000;
                c.V0 = a.ReadU32(c.A2 + 8u);
                c.V0 = a.ReadU8(c.V0 + 66u);
                c.V1 = c.V1 - 32664u;
                c.V0 = c.V0 + c.V1;
                c.A0 = a.ReadU8(c.V0 + 30u);
                goto L9;
            }
            c.A0 = 0x800E0000;
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.A0 = c.A0 - 32664u;
            c.A1 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.V1 = c.A1 << 1;
            c.V1 = c.V1 + c.A1;
            c.V0 = a.ReadU8(c.V0 + 66u);
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.A0;
            c.A0 = a.ReadU8(c.V0);
            L9:
            c.A1 = 1u;
            c.RA = 0x800460F4;
            func_80048548(c, m);
            goto L10;
        }
        c.V0 = a.ReadU32(c.A2 + 8u);
        c.A2 = c.A2 + 36u;
        c.A0 = a.ReadU8(c.V0 + 66u);
        c.A3 = c.A1;
        a.WriteU32(c.SP + 16u, 0u);
        c.RA = 0x80046114;
        func_80066E28(c, m);
        L10:
        c.RA = a.ReadU32(c.SP + 88u);
        c.S5 = a.ReadU32(c.SP + 84u);
        c.S4 = a.ReadU32(c.SP + 80u);
        c.S3 = a.ReadU32(c.SP + 76u);
        c.S2 = a.ReadU32(c.SP + 72u);
        c.S1 = a.ReadU32(c.SP + 68u);
        c.S0 = a.ReadU32(c.SP + 64u);
        c.SP = c.SP + 96u;
    }
    /// <summary>
    /// Runs its body only while the signed byte at base+54 is non-negative, and sets that byte to
    /// -2 at once, so repeated calls do nothing while it stays negative. A0 is a mode that is saved
    /// to the GP+1384 record's +1698 halfword and picks the value passed to func_8006A77C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80046138(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 48u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 52u, c.S1);
        c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 54u);
        if ((int)c.V0 < 0) {
            c.S1 = 0u;
        } else {
            c.S1 = 0u;
            // Sets bit 256 in the word at 0x800F0000-4580+8. Writes 0xFFFF to base+88, which
            // func_800458E8 reads as -1, and clears word 0 of the GP+1384 record before calling
            // func_80075E30(2).
            c.V0 = 4294967294u;
            a.WriteU8(c.V1 + 54u, (byte)c.V0);
            c.V1 = 0x800F0000;
            c.V1 = c.V1 - 4580u;
            c.A0 = 2u;
            c.V0 = a.ReadU32(c.V1 + 8u);
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.V0 = c.V0 | 256u;
            a.WriteU32(c.V1 + 8u, c.V0);
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.V0 = uint.MaxValue;
            a.WriteU16(c.A1 + 88u, (ushort)c.V0);
            a.WriteU16(c.V1 + 1698u, (ushort)c.S0);
            a.WriteU32(c.V1, 0u);
            c.RA = 0x800461A4;
            func_80075E30(c, m);
            // Mode 1 calls func_80066E28 with 245 and then 91, and uses 35. Mode 2 calls it with
            // 91 and then, like modes 0 and 3, uses 34 when bit 1048576 of base+80 is set and 33
            // otherwise. Any other mode leaves S1 at 0.
            c.V0 = 1u;
            if (c.S0 == c.V0) {
                c.A0 = 245u;
            } else {
                c.A0 = 245u;
                if (c.S0 == 0u) {
                    c.V0 = 2u;
                } else {
                    c.V0 = 2u;
                    if (c.S0 == c.V0) {
                        c.V0 = 3u;
                    } else {
                        c.V0 = 3u;
                        if (c.S0 != c.V0) {
                            goto L1;
                        }
                        goto L0;
                    }
                    a.WriteU32(c.SP + 16u, 0u);
                    c.A0 = 91u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 0x800461E8;
                    func_80066E28(c, m);
                }
                L0:
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 80u);
                c.V1 = 1048576u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u) {
                    c.S1 = 33u;
                    goto L1;
                }
                c.S1 = 33u;
                c.S1 = 34u;
                goto L1;
            }
            c.S1 = 35u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x80046228;
            func_80066E28(c, m);
            c.A0 = 91u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16u, 0u);
            c.RA = 0x80046240;
            func_80066E28(c, m);
            L1:
            c.A0 = c.S1;
            c.RA = 0x80046248;
            func_8006A77C(c, m);
            c.A1 = c.SP + 24u;
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 1754u);
            c.A2 = c.SP + 40u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 1756u);
            c.A3 = 0u;
            a.WriteU32(c.SP + 28u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 1758u);
            c.A0 = c.A0 + 36u;
            a.WriteU32(c.SP + 32u, c.V0);
            c.RA = 0x80046280;
            func_8003B088(c, m);
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.V0 = a.ReadU16(c.SP + 42u);
            a.WriteU16(c.V1 + 1760u, (ushort)c.V0);
        }
        c.RA = a.ReadU32(c.SP + 56u);
        c.S1 = a.ReadU32(c.SP + 52u);
        c.S0 = a.ReadU32(c.SP + 48u);
        c.SP = c.SP + 64u;
    }
}
