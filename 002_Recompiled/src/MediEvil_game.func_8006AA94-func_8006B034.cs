/*
 * Four routines work on a shared block whose address each one loads from GP+1384. They pass
 * arguments and results through the CpuContext registers and keep saved registers in a stack frame
 * taken from SP. func_8006AA94 copies the object pointer at block+1328 into the fixed word at
 * 528482304+164. func_8006ABE0 reads the object back from that word, rewrites several of its
 * fields and can clear bit 0x100000 of its +80 flags, which func_8006AA94 needs to be clear.
 * func_8006AF00 looks up an id in one of two tables and may then pass the id to func_8006B034,
 * which records it in block+12 or block+16; func_8006AF00 compares its own index against block+16.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Returns 1 in V0 when every check below passes and three halfwords are copied, otherwise 0.
    /// On every path it then calls func_800AF40C with block+1754, 65280 and 4. A0 is read only when
    /// the signed byte at object+54 is negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006AA94(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // A2 keeps the shared block for the whole routine, and A1 below is the object pointer
        // stored at block+1328.
        c.A2 = a.ReadU32(c.GP + 1384u);
        c.SP -= 24u;
        // S0 holds the result across the call to func_800AF40C, so it is saved here and restored
        // at the end together with RA.
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.A1 = a.ReadU32(c.A2 + 1328u);
        c.At = 528482304u;
        // Stores the object pointer in the fixed word that func_8006ABE0 reads back each time it
        // needs the object.
        a.WriteU32(c.At + 164u, c.A1);
        // The byte at object+54 is sign-extended. A value from 0 to 127 goes on to the checks. A
        // negative value goes on only when A0 is 1; otherwise it jumps straight to L0 with S0
        // still 0.
        c.V0 = (uint)(sbyte)a.ReadU8(c.A1 + 54u);
        if ((int)c.V0 >= 0) {
            c.S0 = 0u;
        }
        else {
            c.S0 = 0u;
            c.V0 = 1u;
            if (c.A0 != c.V0) {
                goto L0;
            }
        }
        // Each nested test below must pass for the copy to happen. The first test that fails falls
        // through to L0 with S0 at 0.
        c.V0 = a.ReadU16(c.A2 + 1618u);
        if (c.V0 == 0u) {
            // A0 now points to a second structure read from object+128. Its byte at +164 must be
            // zero.
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU8(c.A0 + 164u);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.A1 + 124u);
                c.V1 = a.ReadU32(c.V0 + 52u);
                c.V0 = a.ReadU32(c.V0 + 56u);
                // OR-ing the two words checks that both are zero with a single comparison.
                c.V1 |= c.V0;
                if (c.V1 == 0u) {
                    c.V0 = a.ReadU32(c.A0 + 128u);
                    if (c.V0 == 0u) {
                        c.V0 = 1048576u;
                    }
                    else {
                        c.V0 = 1048576u;
                        // Bits 0x100000 and 0x10000000 of object+80 must both be clear, and
                        // object+84 must have no bit of mask 58720256 set.
                        c.V1 = a.ReadU32(c.A1 + 80u);
                        c.V0 = c.V1 & c.V0;
                        if (c.V0 != 0u) {
                            c.V0 = 268435456u;
                        }
                        else {
                            c.V0 = 268435456u;
                            c.V0 = c.V1 & c.V0;
                            if (c.V0 != 0u) {
                                c.V1 = 58720256u;
                            }
                            else {
                                c.V1 = 58720256u;
                                c.V0 = a.ReadU32(c.A1 + 84u);
                                c.V0 = c.V0 & c.V1;
                                if (c.V0 == 0u) {
                                    c.V0 = a.ReadU16(c.A1 + 96u);
                                    if (c.V0 == 0u) {
                                        // The signed halfword at second+150 must be below -2896.
                                        // For example, -3000 passes and -2896 itself does not.
                                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 150u);
                                        c.V0 = (uint)((int)c.V0 < -2896 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.V0 = a.ReadU16(c.A2 + 1614u);
                                            // Subtracting 95 and comparing unsigned against 5
                                            // rejects exactly the values 95 to 99. For example, 97
                                            // gives 2, which is below 5, while 90 wraps to a huge
                                            // value and passes.
                                            c.V0 -= 95u;
                                            c.V0 = (uint)(c.V0 < 5u ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                // Copies the low halfwords of the object words at
                                                // +36, +40 and +44 into block+1754, +1756 and +1758,
                                                // and sets the result to 1.
                                                c.V0 = a.ReadU16(c.A1 + 36u);
                                                a.WriteU16(c.A2 + 1754u, (ushort)c.V0);
                                                c.V0 = a.ReadU16(c.A1 + 40u);
                                                a.WriteU16(c.A2 + 1756u, (ushort)c.V0);
                                                c.V0 = a.ReadU16(c.A1 + 44u);
                                                c.S0 = 1u;
                                                a.WriteU16(c.A2 + 1758u, (ushort)c.V0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    L0:
        ;
        // When no copy happened, func_800AF40C still receives block+1754, so it sees whatever an
        // earlier call left there.
        c.A1 = 65280u;
        c.A0 = a.ReadU32(c.GP + 1384u);
        c.A2 = 4u;
        c.A0 += 1754u;
        c.RA = 0x8006ABCCu;
        func_800AF40C(c, m);
        // The result comes from S0, so it has to be moved to V0 before S0 is restored from the
        // stack.
        c.V0 = c.S0;
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// S0 = A0 and S1 = A1 are two structures. The work runs between func_80047F60, called on the
    /// block+1328 object, and func_80047F98 at the end. The object is always reread from the fixed
    /// word at 528482304+164.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006ABE0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1384u);
        c.SP -= 48u;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S1);
        c.A0 = a.ReadU32(c.V0 + 1328u);
        c.S1 = c.A1;
        c.RA = 0x8006AC04u;
        func_80047F60(c, m);
        // The scaled path runs only when the word at 2148466688-4564 equals 19 and the halfword at
        // S1+18 is 43073 or 43232. Every other case goes to L0.
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 4564u);
        c.V0 = 19u;
        if (c.V1 != c.V0) {
            c.V0 = 43073u;
        }
        else {
            c.V0 = 43073u;
            c.V1 = a.ReadU16(c.S1 + 18u);
            if (c.V1 == c.V0) {
                c.V0 = 43232u;
            }
            else {
                c.V0 = 43232u;
                if (c.V1 != c.V0) {
                    goto L0;
                }
            }
            c.A2 = 528482304u;
            c.A2 = a.ReadU32(c.A2 + 164u);
            // Builds a three-word vector at SP+16: object words +36, +40 and +44 minus S1 words
            // +20, +24 and +28. func_800A65F8 gets S1 and the vector address as both source and
            // destination.
            c.V1 = a.ReadU32(c.S1 + 20u);
            c.V0 = a.ReadU32(c.A2 + 36u);
            c.A0 = c.S1;
            c.V0 -= c.V1;
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 40u);
            c.V1 = a.ReadU32(c.S1 + 24u);
            c.A1 = c.SP + 16u;
            c.V0 -= c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.A2 + 44u);
            c.V1 = a.ReadU32(c.S1 + 28u);
            c.A2 = c.A1;
            c.V0 -= c.V1;
            a.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x8006AC78u;
            func_800A65F8(c, m);
            // Each component is scaled by the ratio of the S0 and S1 halfwords at +34, +36 and
            // +38, in 8.8 fixed point. For example, with 512 and 256 the ratio is (512<<8)/256 =
            // 512, so a component of 1000 becomes 1000*512>>8 = 2000.
            c.V0 = a.ReadU16(c.S0 + 34u);
            c.V1 = a.ReadU16(c.S1 + 34u);
            c.V0 <<= 8;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(c.SP + 16u);
            // Only the low word of the 64-bit product is kept. It is shifted right arithmetically
            // by 8 to remove the fixed-point scale.
            long num = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)num;
            c.HI = (uint)(num >> 32);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 8);
            a.WriteU32(c.SP + 16u, c.V0);
            c.V0 = a.ReadU16(c.S0 + 36u);
            c.V1 = a.ReadU16(c.S1 + 36u);
            c.V0 <<= 8;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(c.SP + 20u);
            long num2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)num2;
            c.HI = (uint)(num2 >> 32);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 8);
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU16(c.S0 + 38u);
            c.V1 = a.ReadU16(c.S1 + 38u);
            c.V0 <<= 8;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(c.SP + 24u);
            long num3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)num3;
            c.HI = (uint)(num3 >> 32);
            c.A0 = c.S0;
            c.A1 = c.SP + 16u;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V1 >> 8);
            a.WriteU32(c.SP + 24u, c.V0);
            c.RA = 0x8006AD0Cu;
            // func_800A8948 gets S0 and the scaled vector, again as both source and destination.
            // S0's words +20, +24 and +28 are then added back, and the sums go to func_800485EC
            // with A3 = 0.
            func_800A8948(c, m);
            c.A0 = a.ReadU32(c.SP + 16u);
            c.V0 = a.ReadU32(c.S0 + 20u);
            c.A1 = a.ReadU32(c.SP + 20u);
            c.A0 += c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.S0 + 24u);
            c.A2 = a.ReadU32(c.SP + 24u);
            c.A1 += c.V0;
            a.WriteU32(c.SP + 20u, c.A1);
            c.V0 = a.ReadU32(c.S0 + 28u);
            c.A3 = 0u;
            c.A2 += c.V0;
            a.WriteU32(c.SP + 24u, c.A2);
            c.RA = 0x8006AD44u;
            func_800485EC(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.GP + 1384u);
            // Stores the low halfword of object+40 in block+1676. The L0 path stores S0's +24
            // halfword there instead, so this field is set on both paths.
            c.V0 = a.ReadU16(c.V0 + 40u);
            a.WriteU16(c.V1 + 1676u, (ushort)c.V0);
            goto L1;
        }
    L0:
        ;
        // Unscaled path: S0's three words go straight to func_800485EC, with A3 = 1 instead of 0.
        c.A0 = a.ReadU32(c.S0 + 20u);
        c.A1 = a.ReadU32(c.S0 + 24u);
        c.A2 = a.ReadU32(c.S0 + 28u);
        c.A3 = 1u;
        c.RA = 0x8006AD70u;
        func_800485EC(c, m);
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.V0 = a.ReadU16(c.S0 + 24u);
        a.WriteU16(c.V1 + 1676u, (ushort)c.V0);
    L1:
        ;
        // The low 12 bits of the value returned by func_8005C828(S0, 1) are written to halfwords
        // +66 and +70 of the structure at object+128. For example, 0x1234 is stored as 0x234.
        c.A0 = c.S0;
        c.A1 = 1u;
        c.RA = 0x8006AD8Cu;
        func_8005C828(c, m);
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.A1 = a.ReadU32(c.GP + 1376u);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 &= 4095u;
        a.WriteU16(c.V1 + 70u, (ushort)c.V0);
        a.WriteU16(c.V1 + 66u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.A0 + 128u);
        c.V0 = 393216u;
        // Both branches write 393216 to the first word of that structure. func_8002EAD0 is called
        // only when the object equals the pointer at GP+1376.
        if (c.A0 != c.A1) {
            a.WriteU32(c.V1, c.V0);
        }
        else {
            a.WriteU32(c.V1, c.V0);
            c.RA = 0x8006ADC0u;
            func_8002EAD0(c, m);
        }
        c.RA = 0x8006ADC8u;
        func_80081ED0(c, m);
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        // The mask 4292804608 | 65535 is 0xFFDFFFFF, so only bit 0x200000 of object+84 is cleared.
        c.V1 = 4292804608u;
        c.V0 = a.ReadU32(c.A0 + 84u);
        c.V1 |= 65535u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 84u, c.V0);
        c.RA = 0x8006ADE8u;
        func_8007EE5C(c, m);
        c.RA = 0x8006ADF0u;
        func_8007E214(c, m);
        c.A0 = 0u;
        c.A1 = 528482304u;
        c.A1 = a.ReadU32(c.A1 + 164u);
        c.A2 = c.A0;
        c.A1 += 36u;
        c.RA = 0x8006AE08u;
        // func_800361B4 gets 0, the address of object+36 and 0. Its result is used as a pointer
        // whose signed halfword at +16 is compared with object+40.
        func_800361B4(c, m);
        c.A1 = c.V0;
        c.A2 = 528482304u;
        c.A2 = a.ReadU32(c.A2 + 164u);
        c.V0 = (uint)(short)a.ReadU16(c.A1 + 16u);
        c.V1 = a.ReadU32(c.A2 + 40u);
        c.V0 -= 50u;
        // If object+40 is signed-below that halfword minus 50, only a pointer is stored at
        // 2148401152-15052. For example, with a halfword of 200 and object+40 = 100, this branch
        // is taken. Otherwise a different pointer is stored, func_800485EC runs with A3 = 1, and
        // bit 0x100000 of object+80 is cleared.
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 == 0u) {
            c.V1 = 2148401152u;
        }
        else {
            c.V1 = 2148401152u;
            c.V0 = 2148401152u;
            c.V0 -= 15096u;
            a.WriteU32(c.V1 - 15052u, c.V0);
            goto L2;
        }
        c.V0 = 2148401152u;
        c.V0 -= 15260u;
        a.WriteU32(c.V1 - 15052u, c.V0);
        c.A0 = a.ReadU32(c.A2 + 36u);
        c.A1 = (uint)(short)a.ReadU16(c.A1 + 16u);
        c.A2 = a.ReadU32(c.A2 + 44u);
        c.A3 = 1u;
        c.RA = 0x8006AE5Cu;
        func_800485EC(c, m);
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.V1 = 4293853184u;
        c.V0 = a.ReadU32(c.A0 + 80u);
        c.V1 |= 65535u;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 80u, c.V0);
    L2:
        ;
        // Scans three 4-byte entries from base+8 down to base, where base is 2148401152-14916. A1
        // counts 2, 1, 0 and the loop stops when it goes negative.
        c.A1 = 2u;
        c.V0 = 2148466688u;
        c.A2 = a.ReadU32(c.V0 - 4564u);
        c.V0 = 2148401152u;
        c.V0 -= 14916u;
        c.A0 = c.V0 + 8u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.A0);
            // An entry matches when its first halfword equals the word at 2148466688-4564 and its
            // second equals S0's halfword at +18. A match skips the three calls that follow the
            // loop.
            if (c.V0 == c.A2) {
                c.V1 = a.ReadU16(c.A0 + 2u);
                c.V0 = a.ReadU16(c.S0 + 18u);
                if (c.V1 == c.V0) {
                    goto L3;
                }
            }
            c.A1 -= 1u;
            if ((int)c.A1 < 0) {
                break;
            }
            c.A0 -= 4u;
        }
        c.A0 -= 4u;
        // Reached only when none of the three entries matched.
        c.A0 = 2148401152u;
        c.A0 -= 15060u;
        c.A1 = 0u;
        c.RA = 0x8006AED0u;
        func_80064148(c, m);
        c.A0 = 2148335616u;
        c.A0 += 19692u;
        c.RA = 0x8006AEDCu;
        func_8004E820(c, m);
        c.A0 = 1u;
        c.RA = 0x8006AEE4u;
        func_8006A6A0(c, m);
    L3:
        ;
        // func_80047F98 runs on both the match and no-match paths, before S0, S1 and RA are
        // restored.
        c.RA = 0x8006AEECu;
        func_80047F98(c, m);
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP += 48u;
    }

    /// <summary>
    /// Always returns 0 in V0. An id of 128 or more has 128 removed and sets a flag in V1. For
    /// example, A0 = 130 gives S1 = 2 with the flag set, and A0 = 2 gives S1 = 2 without it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006AF00(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.V1 = 0u;
        c.V0 = (uint)((int)c.S1 < 128 ? 1 : 0);
        a.WriteU32(c.SP + 24u, c.RA);
        if (c.V0 != 0u) {
            a.WriteU32(c.SP + 16u, c.S0);
        }
        else {
            a.WriteU32(c.SP + 16u, c.S0);
            c.S1 -= 128u;
            c.V1 = 1u;
        }
        // The flag is checked only for values below 19. Values of 19 and up skip to the table
        // lookup.
        c.V0 = (uint)((int)c.S1 < 19 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 1u;
        }
        else {
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.V1 = 2148401152u;
            }
            else {
                c.V1 = 2148401152u;
                c.V0 = 2148401152u;
                c.V0 -= 3324u;
                // The entry address is base + S1*48, computed as ((S1<<1)+S1)<<4 with base
                // 2148401152-3324. For example, S1 = 2 gives base+96.
                c.V1 = c.S1 << 1;
                c.V1 += c.S1;
                c.V1 <<= 4;
                c.S0 = c.V1 + c.V0;
                c.A0 = (uint)(short)a.ReadU16(c.S0 + 44u);
                c.RA = 0x8006AF60u;
                // func_8005E1DC gets the entry's signed halfword at +44. A result of -2 clears bit
                // 15 of the halfword at block+128+4*that value and skips func_8005E07C. Any other
                // result falls through to the func_8005E07C call.
                func_8005E1DC(c, m);
                c.V1 = 4294967294u;
                if (c.V0 != c.V1) {
                    c.V1 = 2148401152u;
                }
                else {
                    c.V1 = 2148401152u;
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 44u);
                    c.V1 = a.ReadU32(c.GP + 1384u);
                    c.V0 <<= 2;
                    c.V1 += c.V0;
                    c.V0 = a.ReadU16(c.V1 + 128u);
                    c.V0 &= 32767u;
                    a.WriteU16(c.V1 + 128u, (ushort)c.V0);
                    goto L0;
                }
            }
            c.V1 -= 3324u;
            c.V0 = c.S1 << 1;
            c.V0 += c.S1;
            c.V0 <<= 4;
            c.V0 += c.V1;
            // func_8005E07C gets the entry's signed halfwords at +44 and +46, and control then
            // always goes on to func_8006B034.
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 44u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 46u);
            c.RA = 0x8006AFB4u;
            func_8005E07C(c, m);
            goto L0;
        }
        c.V1 = 2148401152u;
        c.V1 += 2564u;
        // S0 = S1-19 indexes words at 2148401152+2564. The word found there, times 20, selects a
        // record at 2148401152-24760, and the record's signed halfword at +10 is the second
        // argument. For example, word 3 reads the halfword at base+70.
        c.S0 = c.S1 - 19u;
        c.V0 = c.S0 << 2;
        c.V0 += c.V1;
        c.V1 = 2148401152u;
        c.A0 = a.ReadU32(c.V0);
        c.V1 -= 24760u;
        c.V0 = c.A0 << 2;
        c.V0 += c.A0;
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 10u);
        c.RA = 0x8006AFF8u;
        func_8005E07C(c, m);
        c.V0 = a.ReadU32(c.GP + 1384u);
        c.V0 = a.ReadU32(c.V0 + 16u);
        // func_8006B034 is skipped when S0 is below the word at block+16 (unsigned compare). For
        // example, with block+16 = 4, S1 = 21 gives S0 = 2 and skips the call, while S1 = 25 gives
        // 6 and makes it.
        c.S0 = (uint)(c.S0 < c.V0 ? 1 : 0);
        if (c.S0 != 0u) {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
    L0:
        ;
        // Passes S1, with any 128 already removed, not the A0 this routine was given.
        c.A0 = c.S1;
        c.RA = 0x8006B01Cu;
        func_8006B034(c, m);
        c.V0 = 0u;
    L1:
        ;
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Records id A0 in the shared block. On every path it then sets block+1718 to 65525 and writes
    /// 255 to a byte reached through the block+1328 object. S0 is saved because A0-19 is held in it
    /// across the call to func_8005E1DC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006B034(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 24u;
        // An id below 19 (signed) is stored at block+12; block+1628 gets 65536, and block+1624,
        // +1632 and +1636 are zeroed. block+16 is also zeroed when the id is 8 or 16.
        c.V0 = (uint)((int)c.A0 < 19 ? 1 : 0);
        a.WriteU32(c.SP + 20u, c.RA);
        if (c.V0 == 0u) {
            a.WriteU32(c.SP + 16u, c.S0);
        }
        else {
            a.WriteU32(c.SP + 16u, c.S0);
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.V0 = 65536u;
            a.WriteU32(c.V1 + 1628u, c.V0);
            c.V0 = 16u;
            a.WriteU32(c.V1 + 12u, c.A0);
            a.WriteU32(c.V1 + 1624u, 0u);
            a.WriteU32(c.V1 + 1636u, 0u);
            if (c.A0 == c.V0) {
                a.WriteU32(c.V1 + 1632u, 0u);
            }
            else {
                a.WriteU32(c.V1 + 1632u, 0u);
                c.V0 = 8u;
                if (c.A0 != c.V0) {
                    goto L0;
                }
            }
            a.WriteU32(c.V1 + 16u, 0u);
            goto L0;
        }
        // For ids of 19 and up, nothing is recorded while block+12 holds 8. Otherwise A0-19 goes
        // to block+16 and 1 goes to block+1620. When A0-19 is 3, this happens only if
        // func_8005E1DC returns 1 for the word at 2148401152+2576, which is entry 3 of the table
        // func_8006AF00 indexes.
        c.V0 = a.ReadU32(c.GP + 1384u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = 8u;
        if (c.V1 == c.V0) {
            c.S0 = c.A0 - 19u;
        }
        else {
            c.S0 = c.A0 - 19u;
            c.V0 = 3u;
            if (c.S0 != c.V0) {
                c.V0 = 2148401152u;
            }
            else {
                c.V0 = 2148401152u;
                c.A0 = a.ReadU32(c.V0 + 2576u);
                c.RA = 0x8006B0B0u;
                func_8005E1DC(c, m);
                c.V1 = 1u;
                if (c.V0 != c.V1) {
                    goto L0;
                }
            }
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.V0 = 1u;
            a.WriteU32(c.V1 + 16u, c.S0);
            a.WriteU32(c.V1 + 1620u, c.V0);
        }
    L0:
        ;
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.A0 = a.ReadU32(c.V1 + 1328u);
        // 65525 read as a signed halfword is -11.
        c.V0 = 65525u;
        a.WriteU16(c.V1 + 1718u, (ushort)c.V0);
        // Follows object+116, then that structure's +96, and writes 255 to the byte at +35.
        c.V0 = a.ReadU32(c.A0 + 116u);
        c.V1 = a.ReadU32(c.V0 + 96u);
        c.V0 = 255u;
        a.WriteU8(c.V1 + 35u, (byte)c.V0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

}
