/*
 * Handlers that act on the record whose pointer sits at offset 164 from the fixed base 528482304
 * (called P below), and on the second record whose pointer is at P+144. func_80012600_ag chooses
 * its work from the signed byte at P+92. For 6 it runs a three-pass loop. For 11 it adjusts flags,
 * stores a value at offset 56 of the [P+144] record, runs a four-pass loop and then calls
 * func_80048550's neighbour func_80048548 with a code chosen from the byte at [P+12]+6.
 * func_8001279C_ag and func_8001283C start with the same flag step and a func_80048DB8 check, and
 * func_8001283C goes on to a table-driven update; func_800128D0_ag is a second entry into that
 * same tail. func_80012B3C tests the value stored at offset 56, and func_80012B8C passes it to
 * func_80058688 and zeroes it, so that word is state shared across these calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_ag {
    // 0x80012600 func_80012600_ag
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_ag(CpuContext c, IMemory m) {
        // Each method casts the IMemory to PSMemory, so any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory a = (PSMemory) m;
        // S1 holds the fixed base, and P is read again from base+164 before each use, including
        // after every call, so any change a callee makes to that pointer is seen.
        c.S1 = 528482304u;
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.V1 = 2148466688u;
        a.WriteU32(c.SP + 40u, c.S2);
        // S2 holds the word stored at 2148466688-5768. The word it points to is read again on each
        // loop pass and becomes the first argument of func_80011D6C.
        c.S2 = a.ReadU32(c.V1 - 5768u);
        c.V0 = 6u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        // The sign-extended byte at P+92 picks the branch. 6 and 11 do work, and any other value
        // falls straight through to the epilogue.
        c.A1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        // S0 starts as the [P+144] record. Branch 6 overwrites it with the loop counter at once;
        // branch 11 first uses it to store the func_80058614 result.
        c.S0 = a.ReadU32(c.A0 + 144u);
        if (c.A1 == c.V0) {
            c.V0 = 11u;
            // The loop counter is 3. After each pass S0 is decremented and the loop stops when its
            // low halfword is no longer positive, so the values 2, 1, 0 give exactly three passes.
            c.S0 = 3u;
            c.A1 = 0u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S1 + 164u);
                // func_8003AEE0 gets P, A1 = 0 and the stack buffer at SP+16. The same SP+16
                // address is then passed to func_80011D6C as its second argument.
                c.A2 = c.SP + 16u;
                c.RA = 2147559252u;
                MediEvil_game.func_8003AEE0(c, m);
                c.A1 = c.SP + 16u;
                // Branch 6 calls func_80011D6C with A2 = 2 and A3 = 1, while branch 11 uses 4 and
                // 0.
                c.A2 = 2u;
                c.A0 = a.ReadU32(c.S2);
                c.A3 = 1u;
                c.RA = 2147559272u;
                func_80011D6C(c, m);
                c.V0 = c.S0 - 1u;
                c.S0 = c.V0;
                // Shifting left by 16 and comparing as int tests only the low 16 bits as a signed
                // value, so the counter acts as a halfword.
                c.V0 = c.V0 << 16;
                if ((int)c.V0 <= 0) {
                    break;
                }
                // A1 is reloaded with 0 so that the next func_8003AEE0 call gets the same argument
                // as the first.
                c.A1 = 0u;
            }
            c.A1 = 0u;
            c.RA = 2147559300u;
            MediEvil_game.func_80046F04(c, m);
        } else {
            c.V0 = 11u;
            if (c.A1 == c.V0) {
                c.V0 = a.ReadU8(c.A0 + 52u);
                // 243 clears the bits of value 4 and 8 in the flag byte at P+52. func_8001279C_ag
                // and func_8001283C set these same two bits under their own condition.
                c.V0 &= 243u;
                a.WriteU8(c.A0 + 52u, (byte)c.V0);
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 112u);
                // The argument to func_80058614 is the word at offset 4 of the object whose
                // pointer is at P+112.
                c.A0 = a.ReadU32(c.V0 + 4u);
                c.RA = 2147559012u;
                MediEvil_game.func_80058614(c, m);
                c.A0 = c.V0;
                c.A1 = 30u;
                c.A2 = 9u;
                c.A3 = 0u;
                // The func_80058614 result is stored at offset 56 of the [P+144] record and also
                // goes to func_80058BB8 with 30, 9 and 0. func_80012B3C later tests this word, and
                // func_80012B8C passes it on and clears it.
                a.WriteU32(c.S0 + 56u, c.A0);
                c.RA = 2147559036u;
                MediEvil_game.func_80058BB8(c, m);
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V1 + 80u);
                // A counter of 4 gives four passes, using the same low-halfword test as the first
                // loop.
                c.S0 = 4u;
                // Sets the bit of value 16 in the word at P+80 before the loop starts.
                c.V0 |= 16u;
                a.WriteU32(c.V1 + 80u, c.V0);
                c.A1 = 0u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.S1 + 164u);
                    c.A2 = c.SP + 16u;
                    c.RA = 2147559076u;
                    MediEvil_game.func_8003AEE0(c, m);
                    c.A1 = c.SP + 16u;
                    c.A2 = 4u;
                    c.A0 = a.ReadU32(c.S2);
                    c.A3 = 0u;
                    c.RA = 2147559096u;
                    func_80011D6C(c, m);
                    c.V0 = c.S0 - 1u;
                    c.S0 = c.V0;
                    c.V0 = c.V0 << 16;
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    c.A1 = 0u;
                }
                c.A1 = 0u;
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 12u);
                // The byte at offset 6 of the object at [P+12] picks the code. 0 or 1 give A0 =
                // 141, 2 or 3 give 143, and 4 or more make no call. For example, 3 fails both the
                // ==1 and <2 tests, fails ==2, then sets A0 = 143 with invoke true.
                c.V1 = a.ReadU8(c.V0 + 6u);
                c.V0 = 1u;
                bool invoke = true;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    c.A0 = 141u;
                } else {
                    // ReadU8 never gives a negative value, so once 1 is handled this <2 test only
                    // admits 0.
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = 141u;
                        invoke = c.V1 == 0u;
                    } else {
                        c.V0 = 2u;
                        if (c.V1 == c.V0) {
                            c.V0 = 3u;
                        } else {
                            c.V0 = 3u;
                            // For values above 3, invoke becomes false, func_80048548 is skipped
                            // and only the epilogue runs.
                            invoke = c.V1 == c.V0;
                        }
                        c.A0 = 143u;
                    }
                }
                if (invoke) {
                    // func_80048548 is called with the chosen code and A1 = 1.
                    c.A1 = 1u;
                    c.RA = 2147559224u;
                    MediEvil_game.func_80048548(c, m);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
    // 0x8001279C func_8001279C_ag
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001279C_ag(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.A2 = 528482304u;
        // The word at P+144 goes into A1 and stays there unchanged as the second argument to
        // func_80048DB8.
        c.A0 = a.ReadU32(c.A2 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = 3u;
        c.V0 = a.ReadU8(c.V0 + 6u);
        c.A1 = a.ReadU32(c.A0 + 144u);
        // The flag step runs only when the byte at [P+12]+6 is 3 and the byte at 2148466688-5815
        // is 1. It then sets bits 4 and 8 at P+52 and clears the bit of value 2 in the word at
        // P+80, since 4294967293 has every bit set except that one.
        if (c.V0 == c.V1) {
            c.V0 = 2148466688u;
            c.V1 = a.ReadU8(c.V0 - 5815u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU8(c.A0 + 52u);
                c.V0 |= 12u;
                a.WriteU8(c.A0 + 52u, (byte)c.V0);
                c.A0 = a.ReadU32(c.A2 + 164u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = 4294967293u;
                c.V0 &= c.V1;
                a.WriteU32(c.A0 + 80u, c.V0);
            }
        }
        c.V0 = 528482304u;
        c.A3 = a.ReadU32(c.V0 + 164u);
        c.A0 = 48u;
        // func_80048DB8 gets 48, the [P+144] record, P+16 and P+36.
        c.A2 = c.A3 + 16u;
        c.A3 = c.A3 + 36u;
        c.RA = 2147559448u;
        MediEvil_game.func_80048DB8(c, m);
        // A0 is loaded with 4 before the test. A nonzero func_80048DB8 result then leads to
        // func_80046D74(4, 1).
        c.A0 = 4u;
        if (c.V0 != 0u) {
            c.A1 = 1u;
            c.RA = 2147559464u;
            MediEvil_game.func_80046D74(c, m);
        }
        // V0 = 0 is returned on both paths.
        c.V0 = 0u;
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    // 0x8001283C func_8001283C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001283C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.A1 = 528482304u;
        c.A0 = a.ReadU32(c.A1 + 164u);
        // The frame is 64 bytes: RA and S3 to S0 at SP+56 down to SP+40, a three-word vector at
        // SP+24 to SP+32, and outgoing stack arguments at SP+16 and SP+20.
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 52u, c.S3);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.V1 = 3u;
        c.V0 = a.ReadU8(c.V0 + 6u);
        // S1 keeps the [P+144] record for the whole method.
        c.S1 = a.ReadU32(c.A0 + 144u);
        // This is the same flag step as in func_8001279C_ag.
        if (c.V0 == c.V1) {
            c.V0 = 2148466688u;
            c.V1 = a.ReadU8(c.V0 - 5815u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU8(c.A0 + 52u);
                c.V0 |= 12u;
                a.WriteU8(c.A0 + 52u, (byte)c.V0);
                c.A0 = a.ReadU32(c.A1 + 164u);
                c.V0 = a.ReadU32(c.A0 + 80u);
                c.V1 = 4294967293u;
                c.V0 &= c.V1;
                a.WriteU32(c.A0 + 80u, c.V0);
            }
        }
        c.S0 = 528482304u;
        c.A0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 12u);
        c.A2 = c.SP + 24u;
        c.V0 = a.ReadU8(c.V0 + 6u);
        c.A0 = c.A0 + 16u;
        // The index byte at [P+12]+6 is multiplied by 24 through (v*2+v)<<3, so S2 points to a
        // 24-byte entry of a table that starts at 2147614720-32268. For example, index 2 gives
        // offset 48.
        c.V1 = c.V0 << 1;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 32268u;
        c.S2 = c.V1 + c.V0;
        c.A1 = c.S2 + 16u;
        c.RA = 2147559660u;
        // func_800A4880 gets P+16, S2+16 and SP+24. Afterwards the words at SP+24, SP+28 and SP+32
        // have P+36, P+40 and P+44 added to them in turn.
        MediEvil_game.func_800A4880(c, m);
        c.A0 = 48u;
        c.A2 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.SP + 24u);
        c.V1 = a.ReadU32(c.A2 + 36u);
        c.A1 = c.S1;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU32(c.SP + 28u);
        c.V1 = a.ReadU32(c.A2 + 40u);
        c.A3 = c.SP + 24u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.SP + 32u);
        c.V1 = a.ReadU32(c.A2 + 44u);
        c.A2 = c.A2 + 16u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147559732u;
        // This is the same func_80048DB8 check as in func_8001279C_ag, except that the last
        // argument is the vector at SP+24. The result is kept in S3.
        MediEvil_game.func_80048DB8(c, m);
        c.S3 = c.V0;
        c.A0 = 1u;
        // A zero result calls func_80046D74(1, 1) and returns 0 without updating the record.
        if (c.S3 == 0u) {
            c.A1 = c.A0;
            c.RA = 2147559752u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
        } else {
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 54u);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 98u);
            c.V0 = 0u - c.V0;
            // The block below runs only when three tests pass: the signed halfword at P+98 is
            // below minus the signed halfword at S1+54, the bit of value 2 at P+52 is set, and the
            // word at offset 4 of [S1+32] is below the word at S2+12 (unsigned). For example, with
            // S1+54 = 5, P+98 = -6 passes the first test and -5 fails it.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.A1 = c.SP + 24u;
            if (c.V1 != 0u) {
                c.V0 = a.ReadU8(c.A0 + 52u);
                c.V0 &= 2u;
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.S1 + 32u);
                    c.V1 = a.ReadU32(c.S2 + 12u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        // When it passes, P+98 is reset to 0 and the halfword counter at S1+52 is
                        // advanced. The counter wraps to 0 when it equals the byte at S2+7.
                        a.WriteU16(c.A0 + 98u, (ushort)0);
                        c.V0 = a.ReadU16(c.S1 + 52u);
                        c.V0 += 1u;
                        a.WriteU16(c.S1 + 52u, (ushort)c.V0);
                        c.V1 = a.ReadU8(c.S2 + 7u);
                        // The mask keeps the comparison on the 16-bit value that was just written.
                        c.V0 &= 65535u;
                        c.A0 = 2147614720u;
                        if (c.V0 == c.V1) {
                            a.WriteU16(c.S1 + 52u, (ushort)0);
                        }
                        // The new S1+54 is a byte from the table at 2147614720-32300. The row is
                        // the byte at S2+6 (8 bytes per row) and the column is the counter, so row
                        // 1 with counter 3 reads offset 11.
                        c.A0 = c.A0 - 32300u;
                        c.V1 = a.ReadU8(c.S2 + 6u);
                        c.V0 = a.ReadU16(c.S1 + 52u);
                        c.V1 = c.V1 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = a.ReadU8(c.V0);
                        c.A1 = 0u;
                        a.WriteU16(c.S1 + 54u, (ushort)c.V0);
                        c.A2 = a.ReadU16(c.SP + 24u);
                        c.A3 = a.ReadU16(c.SP + 28u);
                        c.V0 = a.ReadU16(c.SP + 32u);
                        c.A0 = 30u;
                        // func_80043434 takes A0 = 30, A1 = 0, and the low halfwords of the SP+24
                        // and SP+28 words in A2 and A3. On the stack it takes the SP+32 halfword
                        // at SP+16 and 0 at SP+20.
                        a.WriteU32(c.SP + 20u, 0u);
                        a.WriteU32(c.SP + 16u, c.V0);
                        c.RA = 2147559940u;
                        MediEvil_game.func_80043434(c, m);
                        c.RA = 2147559948u;
                        MediEvil_game.func_800434EC(c, m);
                        c.A0 = a.ReadU32(c.S0 + 164u);
                        // The pointer that func_800434EC returns in V0 receives copies of the
                        // words at P+16 to P+28 and the halfword at P+32.
                        c.V1 = a.ReadU32(c.A0 + 16u);
                        a.WriteU32(c.V0 + 16u, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 20u);
                        a.WriteU32(c.V0 + 20u, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 24u);
                        a.WriteU32(c.V0 + 24u, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 28u);
                        a.WriteU32(c.V0 + 28u, c.V1);
                        c.V1 = a.ReadU16(c.A0 + 32u);
                        a.WriteU16(c.V0 + 32u, (ushort)c.V1);
                        // The object at [V0+144] then gets the halfwords at S2+8 and S2+10 at its
                        // offsets 0 and 2, and P at offset 4.
                        c.V1 = a.ReadU32(c.V0 + 144u);
                        c.V0 = a.ReadU16(c.S2 + 8u);
                        a.WriteU16(c.V1, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S2 + 10u);
                        a.WriteU32(c.V1 + 4u, c.A0);
                        a.WriteU16(c.V1 + 2u, (ushort)c.V0);
                        // A1 is set back to SP+24, so both paths reach func_8003B088 with the same
                        // second argument.
                        c.A1 = c.SP + 24u;
                    }
                }
            }
            // The SP+24 vector is rebuilt from words 36, 40 and 44 of the S3 result. The middle
            // word is reduced by half the halfword at [S3+8]+88: the <<16 then arithmetic >>17
            // sign-extends and halves, rounding toward minus infinity, so -3 becomes -2 and 100
            // becomes 50.
            c.A2 = c.S1 + 36u;
            c.A3 = 1u;
            c.V0 = a.ReadU32(c.S3 + 36u);
            c.S0 = 528482304u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = a.ReadU32(c.S3 + 8u);
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU16(c.V0 + 88u);
            c.V0 = a.ReadU32(c.S3 + 40u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 28u, c.V0);
            c.V0 = a.ReadU32(c.S3 + 44u);
            c.A0 = c.A0 + 36u;
            a.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2147560116u;
            // func_8003B088 gets P+36, SP+24, S1+36 and 1.
            MediEvil_game.func_8003B088(c, m);
            // func_8003BCC8 runs twice. The first call uses the signed halfwords at S1+44 and
            // S1+36, the signed byte at S2+4, the byte at [P+12]+16 times 16, and the signed
            // halfword at S2 as a stack argument. The second call uses S1+46, S1+38, S2+5, +17 and
            // S2+2 in the same places. Each result is written back over S1+44 or S1+46.
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 36u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A2 = (uint)(sbyte)a.ReadU8(c.S2 + 4u);
            c.A3 = a.ReadU8(c.V0 + 16u);
            c.V0 = (uint)(short)a.ReadU16(c.S2);
            c.A3 = c.A3 << 4;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147560156u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 46u);
            a.WriteU16(c.S1 + 44u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 38u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A2 = (uint)(sbyte)a.ReadU8(c.S2 + 5u);
            c.A3 = a.ReadU8(c.V0 + 17u);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 2u);
            c.A3 = c.A3 << 4;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147560200u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.A0 = c.S1 + 44u;
            a.WriteU16(c.S1 + 46u, (ushort)c.V0);
            c.A1 = c.A1 + 16u;
            c.RA = 2147560220u;
            // func_800A7C4C gets the updated pair at S1+44 and P+16.
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = 0u;
        }
        c.RA = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }
    // 0x800128D0 func_800128D0_ag
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_ag(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        // This entry point has no prologue. It expects the 64-byte frame already saved, with S0 =
        // base, S1 = [P+144], V0 = the index byte, V1 = twice the index, A0 = P+16 and A2 = SP+24.
        // That is the state func_8001283C has just before its table step, and the rest of the code
        // repeats that method line for line, so the two only stay in step if they are edited
        // together.
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 3;
        c.V0 = 2147614720u;
        c.V0 = c.V0 - 32268u;
        c.S2 = c.V1 + c.V0;
        c.A1 = c.S2 + 16u;
        c.RA = 2147559660u;
        MediEvil_game.func_800A4880(c, m);
        c.A0 = 48u;
        c.A2 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.SP + 24u);
        c.V1 = a.ReadU32(c.A2 + 36u);
        c.A1 = c.S1;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU32(c.SP + 28u);
        c.V1 = a.ReadU32(c.A2 + 40u);
        c.A3 = c.SP + 24u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.SP + 32u);
        c.V1 = a.ReadU32(c.A2 + 44u);
        c.A2 = c.A2 + 16u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 32u, c.V0);
        c.RA = 2147559732u;
        MediEvil_game.func_80048DB8(c, m);
        c.S3 = c.V0;
        c.A0 = 1u;
        // As in func_8001283C, a zero func_80048DB8 result ends with func_80046D74(1, 1) and a
        // return value of 0.
        if (c.S3 == 0u) {
            c.A1 = c.A0;
            c.RA = 2147559752u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
        } else {
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 54u);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 98u);
            c.V0 = 0u - c.V0;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            c.A1 = c.SP + 24u;
            if (c.V1 != 0u) {
                c.V0 = a.ReadU8(c.A0 + 52u);
                c.V0 &= 2u;
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.S1 + 32u);
                    c.V1 = a.ReadU32(c.S2 + 12u);
                    c.V0 = a.ReadU32(c.V0 + 4u);
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        a.WriteU16(c.A0 + 98u, (ushort)0);
                        c.V0 = a.ReadU16(c.S1 + 52u);
                        c.V0 += 1u;
                        a.WriteU16(c.S1 + 52u, (ushort)c.V0);
                        c.V1 = a.ReadU8(c.S2 + 7u);
                        c.V0 &= 65535u;
                        c.A0 = 2147614720u;
                        // When the counter reaches the byte at S2+7, it goes back to 0 before the
                        // table lookup.
                        if (c.V0 == c.V1) {
                            a.WriteU16(c.S1 + 52u, (ushort)0);
                        }
                        c.A0 = c.A0 - 32300u;
                        c.V1 = a.ReadU8(c.S2 + 6u);
                        c.V0 = a.ReadU16(c.S1 + 52u);
                        c.V1 = c.V1 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = a.ReadU8(c.V0);
                        c.A1 = 0u;
                        a.WriteU16(c.S1 + 54u, (ushort)c.V0);
                        c.A2 = a.ReadU16(c.SP + 24u);
                        c.A3 = a.ReadU16(c.SP + 28u);
                        c.V0 = a.ReadU16(c.SP + 32u);
                        c.A0 = 30u;
                        a.WriteU32(c.SP + 20u, 0u);
                        a.WriteU32(c.SP + 16u, c.V0);
                        c.RA = 2147559940u;
                        MediEvil_game.func_80043434(c, m);
                        c.RA = 2147559948u;
                        MediEvil_game.func_800434EC(c, m);
                        c.A0 = a.ReadU32(c.S0 + 164u);
                        c.V1 = a.ReadU32(c.A0 + 16u);
                        a.WriteU32(c.V0 + 16u, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 20u);
                        a.WriteU32(c.V0 + 20u, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 24u);
                        a.WriteU32(c.V0 + 24u, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 28u);
                        a.WriteU32(c.V0 + 28u, c.V1);
                        c.V1 = a.ReadU16(c.A0 + 32u);
                        a.WriteU16(c.V0 + 32u, (ushort)c.V1);
                        c.V1 = a.ReadU32(c.V0 + 144u);
                        c.V0 = a.ReadU16(c.S2 + 8u);
                        a.WriteU16(c.V1, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S2 + 10u);
                        a.WriteU32(c.V1 + 4u, c.A0);
                        a.WriteU16(c.V1 + 2u, (ushort)c.V0);
                        c.A1 = c.SP + 24u;
                    }
                }
            }
            c.A2 = c.S1 + 36u;
            c.A3 = 1u;
            c.V0 = a.ReadU32(c.S3 + 36u);
            c.S0 = 528482304u;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = a.ReadU32(c.S3 + 8u);
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU16(c.V0 + 88u);
            c.V0 = a.ReadU32(c.S3 + 40u);
            c.V1 = c.V1 << 16;
            // This sign-extends and halves the same way as in func_8001283C.
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 28u, c.V0);
            c.V0 = a.ReadU32(c.S3 + 44u);
            c.A0 = c.A0 + 36u;
            a.WriteU32(c.SP + 32u, c.V0);
            c.RA = 2147560116u;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 36u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A2 = (uint)(sbyte)a.ReadU8(c.S2 + 4u);
            c.A3 = a.ReadU8(c.V0 + 16u);
            c.V0 = (uint)(short)a.ReadU16(c.S2);
            c.A3 = c.A3 << 4;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147560156u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 46u);
            a.WriteU16(c.S1 + 44u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 38u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.A2 = (uint)(sbyte)a.ReadU8(c.S2 + 5u);
            c.A3 = a.ReadU8(c.V0 + 17u);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 2u);
            c.A3 = c.A3 << 4;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2147560200u;
            MediEvil_game.func_8003BCC8(c, m);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.A0 = c.S1 + 44u;
            a.WriteU16(c.S1 + 46u, (ushort)c.V0);
            c.A1 = c.A1 + 16u;
            c.RA = 2147560220u;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = 0u;
        }
        // Restores the registers saved in the shared 64-byte frame and pops it.
        c.RA = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 64u;
    }
    // 0x80012B3C func_80012B3C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B3C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 20u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        // A0 is the value that func_80012600_ag stored at offset 56 of the [P+144] record.
        c.A0 = a.ReadU32(c.V0 + 56u);
        c.RA = 2147560292u;
        MediEvil_game.func_80058D3C(c, m);
        // Only a zero result from func_80058D3C leads to func_8004847C(P, 3). V0 is 0 on return
        // either way.
        if (c.V0 == 0u) {
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.A1 = 3u;
            c.RA = 2147560312u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
    // 0x80012B8C func_80012B8C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B8C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = c.S0;
        c.RA = 2147560364u;
        // func_8003C3F4 is given the [P+144] record, and S0 keeps it across the call for the slot
        // check.
        MediEvil_game.func_8003C3F4(c, m);
        c.A0 = a.ReadU32(c.S0 + 56u);
        // The word at offset 56 goes to func_80058688 only when it is nonzero, and is then set to
        // 0, so a second call skips it.
        if (c.A0 != 0u) {
            c.RA = 2147560388u;
            MediEvil_game.func_80058688(c, m);
            a.WriteU32(c.S0 + 56u, 0u);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
