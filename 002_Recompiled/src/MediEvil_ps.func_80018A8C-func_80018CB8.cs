/*
 * Six of the methods do a short setup of their own and then run one identical tail. In that tail,
 * when S2 is 1, the method fills a small descriptor on the stack and passes it to func_8002B980.
 * It then makes 32 calls to func_80053CC0 with a position jittered around the object reached
 * through the word at 528482304 + 164, and finally hands func_8002B980's result to func_8002BA9C.
 * Those six never lower SP; they expect an 80-byte frame with RA, S0, S1 and S2 saved at
 * SP+64..76, and they restore those registers and pop the frame on exit. func_80018A8C and
 * func_80018B50 share the word at S1+48: the first stores a result there, and the second passes a
 * non -1 value to func_8006820C and resets the word to -1. func_80018CB8 builds its own 24-byte
 * frame and, depending on two game-state values, calls func_8004E730 and func_80046D74.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps {
    /// <summary>
    /// Calls func_80048548 with (121, 1) and then (152, 0), keeps the second result in the word at
    /// S1+48, and runs the shared tail. S2 is set to 1 first and is also the first call's second
    /// argument, so the burst branch is taken as long as the callees leave the callee-saved S2
    /// unchanged. S1 must hold the object pointer on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018A8C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.S2 = 1;
        c.A0 = 121;
        c.A1 = c.S2;
        c.RA = 0x80018A9C;
        MediEvil_game.func_80048548(c, m);
        c.A0 = 152;
        c.A1 = 0;
        c.RA = 0x80018AA8;
        MediEvil_game.func_80048548(c, m);
        // func_80018B50 reads this word back and treats -1 there as nothing to pass on, so this
        // store is what gives it a value to release.
        ram.WriteU32(c.S1 + 48, c.V0);
        c.V0 = 1;
        // The shared tail starts here: the burst runs only when S2 is exactly 1, and any other
        // value goes straight to the epilogue.
        if (c.S2 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            // The descriptor is passed to func_8002B980 by address. Bytes 48..51 hold S2 (1), 8, 0
            // and 32, the word at 52 is -1, and bytes 56..58 hold 96, 64 and 48. The stores run
            // out of address order, but only the final byte values matter.
            c.A0 = c.SP + 48;
            ram.WriteU8(c.SP + 49, (byte)c.V0);
            c.V0 = 32;
            ram.WriteU8(c.SP + 51, (byte)c.V0);
            c.V0 = 4294967295;
            ram.WriteU32(c.SP + 52, c.V0);
            c.V0 = 96;
            ram.WriteU8(c.SP + 56, (byte)c.V0);
            c.V0 = 64;
            ram.WriteU8(c.SP + 57, (byte)c.V0);
            c.V0 = 48;
            ram.WriteU8(c.SP + 48, (byte)c.S2);
            ram.WriteU8(c.SP + 50, (byte)0);
            ram.WriteU8(c.SP + 58, (byte)c.V0);
            c.RA = 0x80018BE0;
            MediEvil_game.func_8002B980(c, m);
            // From here S1 holds the value func_8002B980 returned, which is reused for every
            // func_80053CC0 call and for the final func_8002BA9C, so the incoming object pointer
            // in S1 is no longer available.
            c.S1 = c.V0;
            // S0 counts passes. S2 is repointed at the base 528482304, whose word at +164 is read
            // on every pass; both are callee-saved, so the calls inside the loop leave them
            // intact.
            c.S0 = 0;
            c.S2 = 528482304;
            do {
                // Polled once per pass so interrupt handling keeps running during the 32-pass
                // loop.
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1;
                c.RA = 0x80018BF4;
                MediEvil_game.func_800A43B8(c, m);
                // X offset: the low 7 bits of func_800A43B8's result minus 64 give -64..63. For
                // example, 200 & 127 = 72, which becomes 8, while 5 becomes -59 and is stored as
                // its two's-complement word.
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80018C04;
                MediEvil_game.func_800A43B8(c, m);
                // The divisor is the signed 16-bit value at +88 of the structure pointed to by
                // word +8 of the object at base+164. It is sign-extended, so a stored 0xFFFF
                // divides by -1.
                c.V1 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.V1 + 8);
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 88));
                // This mirrors MIPS DIV: a zero divisor leaves LO and HI untouched, so HI keeps
                // whatever it held before. int.MinValue / -1, which would throw OverflowException
                // in C#, gets the fixed result LO = int.MinValue, HI = 0.
                if (c.V1 != 0) {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                // The Y offset is 64 minus the signed remainder, whose sign follows the dividend.
                // For example, 100 rem 30 = 10 gives 54, and -7 rem 30 = -7 gives 71. Only HI is
                // used; LO is discarded.
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                c.V1 = c.V1 + 64;
                ram.WriteU32(c.SP + 36, c.V1);
                c.RA = 0x80018C38;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                // The Z offset uses the same low-7-bits-minus-64 rule as X, giving -64..63.
                c.V0 = c.V0 & 127;
                // The object pointer is read again from base+164, and its words at +36, +40 and
                // +44 are added to the X, Y and Z offsets in the triple at SP+32..40 with plain
                // 32-bit wraparound.
                c.T0 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.SP + 32);
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 40, c.V0);
                c.A2 = ram.ReadU32(c.T0 + 36);
                // Arguments for func_80053CC0: A0 is func_8002B980's result, A1 points at the
                // three-word vector, and A2 and A3 are 0. The word at SP+16 is the fifth argument,
                // also 0, in the o32 outgoing-argument slot.
                c.A1 = c.SP + 32;
                c.V1 = c.V1 + c.A2;
                ram.WriteU32(c.SP + 32, c.V1);
                c.V1 = ram.ReadU32(c.SP + 36);
                c.A3 = ram.ReadU32(c.T0 + 40);
                c.A2 = 0;
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.SP + 36, c.V1);
                c.V1 = ram.ReadU32(c.T0 + 44);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 40, c.V0);
                ram.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018C8C;
                MediEvil_game.func_80053CC0(c, m);
                // S0 started at 0 and is incremented before this test, so the body runs exactly 32
                // times (S0 = 1..32) before falling through.
                c.V0 = (uint)((uint)(c.S0) < 32 ? 1 : 0);
            } while (c.V0 != 0);
            // The same value that func_8002B980 returned goes to func_8002BA9C, pairing the two
            // calls around the burst.
            c.A0 = c.S1;
            c.RA = 0x80018CA0;
            MediEvil_game.func_8002BA9C(c, m);
        }
        // The epilogue restores RA and S0-S2 from SP+64..76 and pops 80 bytes that this method
        // never reserved, so it depends on entering with that frame already in place.
        c.RA = ram.ReadU32(c.SP + 76);
        c.S2 = ram.ReadU32(c.SP + 72);
        c.S1 = ram.ReadU32(c.SP + 68);
        c.S0 = ram.ReadU32(c.SP + 64);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Calls func_800482FC with 1 and then runs the same tail as func_80018A8C. S2 is not set here,
    /// so whether the burst runs depends entirely on the S2 present on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018AB0(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A0 = 1;
        c.RA = 0x80018B98;
        MediEvil_game.func_800482FC(c, m);
        c.V0 = 1;
        // Only S2 == 1 enters the burst; the steps below match func_80018A8C's tail one for one.
        if (c.S2 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            c.A0 = c.SP + 48;
            ram.WriteU8(c.SP + 49, (byte)c.V0);
            c.V0 = 32;
            ram.WriteU8(c.SP + 51, (byte)c.V0);
            c.V0 = 4294967295;
            ram.WriteU32(c.SP + 52, c.V0);
            c.V0 = 96;
            ram.WriteU8(c.SP + 56, (byte)c.V0);
            c.V0 = 64;
            ram.WriteU8(c.SP + 57, (byte)c.V0);
            c.V0 = 48;
            ram.WriteU8(c.SP + 48, (byte)c.S2);
            ram.WriteU8(c.SP + 50, (byte)0);
            ram.WriteU8(c.SP + 58, (byte)c.V0);
            c.RA = 0x80018BE0;
            MediEvil_game.func_8002B980(c, m);
            c.S1 = c.V0;
            c.S0 = 0;
            c.S2 = 528482304;
            do {
                // The three func_800A43B8 results in each pass feed X, Y and Z in that order, so
                // reordering the calls changes which value lands on which axis.
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1;
                c.RA = 0x80018BF4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80018C04;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.V1 + 8);
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 88));
                if (c.V1 != 0) {
                    // Same MIPS-style guard against the one signed division that C# rejects.
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                c.V1 = c.V1 + 64;
                ram.WriteU32(c.SP + 36, c.V1);
                c.RA = 0x80018C38;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                c.V0 = c.V0 & 127;
                c.T0 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.SP + 32);
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 40, c.V0);
                c.A2 = ram.ReadU32(c.T0 + 36);
                c.A1 = c.SP + 32;
                c.V1 = c.V1 + c.A2;
                ram.WriteU32(c.SP + 32, c.V1);
                c.V1 = ram.ReadU32(c.SP + 36);
                c.A3 = ram.ReadU32(c.T0 + 40);
                c.A2 = 0;
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.SP + 36, c.V1);
                c.V1 = ram.ReadU32(c.T0 + 44);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 40, c.V0);
                ram.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018C8C;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)((uint)(c.S0) < 32 ? 1 : 0);
            } while (c.V0 != 0);
            c.A0 = c.S1;
            c.RA = 0x80018CA0;
            MediEvil_game.func_8002BA9C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 76);
        c.S2 = ram.ReadU32(c.SP + 72);
        c.S1 = ram.ReadU32(c.SP + 68);
        c.S0 = ram.ReadU32(c.SP + 64);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Fills two stack vectors from the object at base+164 and passes them, with S1+12 and the
    /// constant 45581, to func_800190D0. It then calls func_80048548(122, 1) and runs the shared
    /// tail, keyed on the S2 present on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018AB8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 528482304;
        c.A2 = ram.ReadU32(c.V0 + 164);
        // The first halfword is the signed value at +20 scaled by 15/4096: shifting left by 4 and
        // subtracting multiplies by 15, and the arithmetic shift right by 12 divides, rounding
        // toward negative infinity. For example, 4096 gives 15, 1000 gives 3 (15000 >> 12), and
        // -1000 gives -4.
        c.V1 = (uint)((short)ram.ReadU16(c.A2 + 20));
        // The middle halfword of the SP+24 triple is the constant -60, stored as its low 16 bits.
        c.V0 = 4294967236;
        ram.WriteU16(c.SP + 26, (ushort)c.V0);
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        ram.WriteU16(c.SP + 24, (ushort)c.V0);
        // The third halfword gets the same 15/4096 scaling, applied to the signed value at +32.
        c.V1 = (uint)((short)ram.ReadU16(c.A2 + 32));
        c.V0 = c.V1 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 12);
        ram.WriteU16(c.SP + 28, (ushort)c.V0);
        // The SP+32 triple takes three signed halfwords from the structure pointed to by the
        // object's word at +12: +20 as is, +22 minus 256, and +24 as is, each sign-extended to a
        // full word. That pointer is reloaded before each read.
        c.V0 = ram.ReadU32(c.A2 + 12);
        c.V0 = (uint)((short)ram.ReadU16(c.V0 + 20));
        ram.WriteU32(c.SP + 32, c.V0);
        c.V0 = ram.ReadU32(c.A2 + 12);
        c.A0 = c.S1 + 12;
        c.V0 = (uint)((short)ram.ReadU16(c.V0 + 22));
        c.A1 = 45581;
        c.V0 = c.V0 - 256;
        ram.WriteU32(c.SP + 36, c.V0);
        c.V0 = ram.ReadU32(c.A2 + 12);
        c.A3 = c.SP + 24;
        c.V0 = (uint)((short)ram.ReadU16(c.V0 + 24));
        c.A2 = c.SP + 32;
        ram.WriteU32(c.SP + 40, c.V0);
        c.RA = 0x80018B3C;
        func_800190D0(c, m);
        // This is the same func_80048548 call made in func_80018A8C, but with 122 and 1.
        c.A0 = 122;
        c.A1 = 1;
        c.RA = 0x80018B48;
        MediEvil_game.func_80048548(c, m);
        c.V0 = 1;
        // The burst below overwrites SP+32..40 after func_800190D0 has returned, so the vector
        // built for that call does not survive into the loop.
        if (c.S2 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            c.A0 = c.SP + 48;
            ram.WriteU8(c.SP + 49, (byte)c.V0);
            c.V0 = 32;
            ram.WriteU8(c.SP + 51, (byte)c.V0);
            c.V0 = 4294967295;
            ram.WriteU32(c.SP + 52, c.V0);
            c.V0 = 96;
            ram.WriteU8(c.SP + 56, (byte)c.V0);
            c.V0 = 64;
            ram.WriteU8(c.SP + 57, (byte)c.V0);
            c.V0 = 48;
            ram.WriteU8(c.SP + 48, (byte)c.S2);
            ram.WriteU8(c.SP + 50, (byte)0);
            ram.WriteU8(c.SP + 58, (byte)c.V0);
            c.RA = 0x80018BE0;
            MediEvil_game.func_8002B980(c, m);
            c.S1 = c.V0;
            c.S0 = 0;
            // S2 is reused as the base pointer from here on, so its role as the flag tested above
            // ends once the burst starts.
            c.S2 = 528482304;
            do {
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1;
                c.RA = 0x80018BF4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80018C04;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.V1 + 8);
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 88));
                if (c.V1 != 0) {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                c.V1 = c.V1 + 64;
                ram.WriteU32(c.SP + 36, c.V1);
                c.RA = 0x80018C38;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                c.V0 = c.V0 & 127;
                c.T0 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.SP + 32);
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 40, c.V0);
                c.A2 = ram.ReadU32(c.T0 + 36);
                c.A1 = c.SP + 32;
                c.V1 = c.V1 + c.A2;
                ram.WriteU32(c.SP + 32, c.V1);
                c.V1 = ram.ReadU32(c.SP + 36);
                c.A3 = ram.ReadU32(c.T0 + 40);
                c.A2 = 0;
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.SP + 36, c.V1);
                c.V1 = ram.ReadU32(c.T0 + 44);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 40, c.V0);
                ram.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018C8C;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)((uint)(c.S0) < 32 ? 1 : 0);
            } while (c.V0 != 0);
            c.A0 = c.S1;
            c.RA = 0x80018CA0;
            MediEvil_game.func_8002BA9C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 76);
        c.S2 = ram.ReadU32(c.SP + 72);
        c.S1 = ram.ReadU32(c.SP + 68);
        c.S0 = ram.ReadU32(c.SP + 64);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Calls func_80048548(121, 1). If the word at S1+48 is not -1, it passes that word with 1 to
    /// func_8006820C and resets it to -1, so a repeated call skips the release. It then runs the
    /// shared tail with S2 set to 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018B50(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.S2 = 1;
        c.A0 = 121;
        c.A1 = c.S2;
        c.RA = 0x80018B60;
        MediEvil_game.func_80048548(c, m);
        c.A0 = ram.ReadU32(c.S1 + 48);
        // S0 holds -1 both as the empty marker compared against and as the value written back.
        c.S0 = 4294967295;
        if (c.A0 == c.S0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.A1 = c.S2;
            c.RA = 0x80018B78;
            MediEvil_game.func_8006820C(c, m);
            // The reset happens after the call, so func_8006820C still receives the old value in
            // A0.
            ram.WriteU32(c.S1 + 48, c.S0);
            c.V0 = 1;
        }
        // Both branches leave V0 at 1 and S2 was set to 1, so this test passes unless a callee
        // changed S2.
        if (c.S2 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            c.A0 = c.SP + 48;
            ram.WriteU8(c.SP + 49, (byte)c.V0);
            c.V0 = 32;
            ram.WriteU8(c.SP + 51, (byte)c.V0);
            c.V0 = 4294967295;
            ram.WriteU32(c.SP + 52, c.V0);
            c.V0 = 96;
            ram.WriteU8(c.SP + 56, (byte)c.V0);
            c.V0 = 64;
            ram.WriteU8(c.SP + 57, (byte)c.V0);
            c.V0 = 48;
            ram.WriteU8(c.SP + 48, (byte)c.S2);
            ram.WriteU8(c.SP + 50, (byte)0);
            ram.WriteU8(c.SP + 58, (byte)c.V0);
            c.RA = 0x80018BE0;
            MediEvil_game.func_8002B980(c, m);
            c.S1 = c.V0;
            c.S0 = 0;
            c.S2 = 528482304;
            do {
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1;
                c.RA = 0x80018BF4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80018C04;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.V1 + 8);
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 88));
                if (c.V1 != 0) {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                c.V1 = c.V1 + 64;
                ram.WriteU32(c.SP + 36, c.V1);
                c.RA = 0x80018C38;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                c.V0 = c.V0 & 127;
                c.T0 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.SP + 32);
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 40, c.V0);
                c.A2 = ram.ReadU32(c.T0 + 36);
                c.A1 = c.SP + 32;
                c.V1 = c.V1 + c.A2;
                ram.WriteU32(c.SP + 32, c.V1);
                c.V1 = ram.ReadU32(c.SP + 36);
                c.A3 = ram.ReadU32(c.T0 + 40);
                c.A2 = 0;
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.SP + 36, c.V1);
                c.V1 = ram.ReadU32(c.T0 + 44);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 40, c.V0);
                ram.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018C8C;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)((uint)(c.S0) < 32 ? 1 : 0);
            } while (c.V0 != 0);
            c.A0 = c.S1;
            c.RA = 0x80018CA0;
            MediEvil_game.func_8002BA9C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 76);
        c.S2 = ram.ReadU32(c.SP + 72);
        c.S1 = ram.ReadU32(c.SP + 68);
        c.S0 = ram.ReadU32(c.SP + 64);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Calls func_80048548(120, 1) and then func_800482FC(0) before the shared tail. Like
    /// func_80018AB0, it leaves the burst decision to the S2 present on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018B80_ps(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A0 = 120;
        c.A1 = 1;
        c.RA = 0x80018B8C;
        MediEvil_game.func_80048548(c, m);
        c.A0 = 0;
        c.RA = 0x80018B98;
        MediEvil_game.func_800482FC(c, m);
        c.V0 = 1;
        // A non-1 S2 skips the burst and goes straight to restoring registers from the 80-byte
        // frame.
        if (c.S2 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            c.A0 = c.SP + 48;
            ram.WriteU8(c.SP + 49, (byte)c.V0);
            c.V0 = 32;
            ram.WriteU8(c.SP + 51, (byte)c.V0);
            c.V0 = 4294967295;
            ram.WriteU32(c.SP + 52, c.V0);
            c.V0 = 96;
            ram.WriteU8(c.SP + 56, (byte)c.V0);
            c.V0 = 64;
            ram.WriteU8(c.SP + 57, (byte)c.V0);
            c.V0 = 48;
            ram.WriteU8(c.SP + 48, (byte)c.S2);
            ram.WriteU8(c.SP + 50, (byte)0);
            ram.WriteU8(c.SP + 58, (byte)c.V0);
            c.RA = 0x80018BE0;
            MediEvil_game.func_8002B980(c, m);
            c.S1 = c.V0;
            c.S0 = 0;
            c.S2 = 528482304;
            do {
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1;
                c.RA = 0x80018BF4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80018C04;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.V1 + 8);
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 88));
                if (c.V1 != 0) {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                c.V1 = c.V1 + 64;
                ram.WriteU32(c.SP + 36, c.V1);
                c.RA = 0x80018C38;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                c.V0 = c.V0 & 127;
                c.T0 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.SP + 32);
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 40, c.V0);
                c.A2 = ram.ReadU32(c.T0 + 36);
                c.A1 = c.SP + 32;
                c.V1 = c.V1 + c.A2;
                ram.WriteU32(c.SP + 32, c.V1);
                c.V1 = ram.ReadU32(c.SP + 36);
                c.A3 = ram.ReadU32(c.T0 + 40);
                c.A2 = 0;
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.SP + 36, c.V1);
                c.V1 = ram.ReadU32(c.T0 + 44);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 40, c.V0);
                ram.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018C8C;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)((uint)(c.S0) < 32 ? 1 : 0);
            } while (c.V0 != 0);
            c.A0 = c.S1;
            c.RA = 0x80018CA0;
            MediEvil_game.func_8002BA9C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 76);
        c.S2 = ram.ReadU32(c.SP + 72);
        c.S1 = ram.ReadU32(c.SP + 68);
        c.S0 = ram.ReadU32(c.SP + 64);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Runs only the shared tail: the 32-pass burst when S2 is 1, then it restores RA and S0-S2 and
    /// pops the 80-byte frame present on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018B98(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 1;
        if (c.S2 != c.V0) {
            c.V0 = 8;
        } else {
            c.V0 = 8;
            c.A0 = c.SP + 48;
            ram.WriteU8(c.SP + 49, (byte)c.V0);
            c.V0 = 32;
            ram.WriteU8(c.SP + 51, (byte)c.V0);
            c.V0 = 4294967295;
            ram.WriteU32(c.SP + 52, c.V0);
            c.V0 = 96;
            ram.WriteU8(c.SP + 56, (byte)c.V0);
            c.V0 = 64;
            ram.WriteU8(c.SP + 57, (byte)c.V0);
            c.V0 = 48;
            ram.WriteU8(c.SP + 48, (byte)c.S2);
            ram.WriteU8(c.SP + 50, (byte)0);
            ram.WriteU8(c.SP + 58, (byte)c.V0);
            c.RA = 0x80018BE0;
            MediEvil_game.func_8002B980(c, m);
            c.S1 = c.V0;
            c.S0 = 0;
            c.S2 = 528482304;
            do {
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1;
                c.RA = 0x80018BF4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 127;
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x80018C04;
                MediEvil_game.func_800A43B8(c, m);
                // The divisor is read on each pass, so a change to that halfword changes the Y
                // range mid-burst. A divisor d gives remainders in -(|d|-1)..|d|-1, and therefore
                // Y in 65-|d|..63+|d|; for example, d = 30 gives 35..93.
                c.V1 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.V1 + 8);
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 88));
                if (c.V1 != 0) {
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V1 = 0u - c.V1;
                c.V1 = c.V1 + 64;
                ram.WriteU32(c.SP + 36, c.V1);
                c.RA = 0x80018C38;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.S1;
                c.V0 = c.V0 & 127;
                c.T0 = ram.ReadU32(c.S2 + 164);
                c.V1 = ram.ReadU32(c.SP + 32);
                c.V0 = c.V0 - 64;
                ram.WriteU32(c.SP + 40, c.V0);
                c.A2 = ram.ReadU32(c.T0 + 36);
                c.A1 = c.SP + 32;
                c.V1 = c.V1 + c.A2;
                ram.WriteU32(c.SP + 32, c.V1);
                c.V1 = ram.ReadU32(c.SP + 36);
                c.A3 = ram.ReadU32(c.T0 + 40);
                c.A2 = 0;
                c.V1 = c.V1 + c.A3;
                ram.WriteU32(c.SP + 36, c.V1);
                c.V1 = ram.ReadU32(c.T0 + 44);
                c.A3 = c.A2;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 40, c.V0);
                ram.WriteU32(c.SP + 16, 0);
                c.RA = 0x80018C8C;
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)((uint)(c.S0) < 32 ? 1 : 0);
            } while (c.V0 != 0);
            c.A0 = c.S1;
            c.RA = 0x80018CA0;
            MediEvil_game.func_8002BA9C(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 76);
        c.S2 = ram.ReadU32(c.SP + 72);
        c.S1 = ram.ReadU32(c.SP + 68);
        c.S0 = ram.ReadU32(c.SP + 64);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// Builds its own 24-byte frame, calls func_800482FC(0), and then decides from two game-state
    /// values whether to call func_8004E730(46246, 49152, 1) and then func_80046D74(2, 1). It
    /// returns 0 in V0 on every path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018CB8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24;
        // RA is saved at SP+16 because each call below overwrites it with its own return marker.
        ram.WriteU32(c.SP + 16, c.RA);
        c.A0 = 0;
        c.RA = 0x80018CC8;
        MediEvil_game.func_800482FC(c, m);
        c.A0 = 2148466688;
        // Reads the signed halfword at 2148466688 - 9220; the value 28 selects the first path.
        c.V1 = (uint)((short)ram.ReadU16(c.A0 - 9220));
        c.V0 = 28;
        bool spawn = true;
        // On a match the halfword is set to -1 before the calls, so this path fires only once
        // until 28 is stored there again.
        if (c.V1 == c.V0) {
            c.V0 = 2148466688;
            c.V0 = 4294967295;
            ram.WriteU16(c.A0 - 9220, (ushort)c.V0);
            c.A0 = 46246;
            c.A1 = 49152;
        } else {
            c.V0 = 2148466688;
            // Otherwise the calls run only if the unsigned halfword at +1614 of the structure
            // pointed to by the word at 2148466688 - 9412 equals 5. Any other value clears spawn,
            // and the method returns without further calls.
            c.V0 = ram.ReadU32(c.V0 - 9412);
            c.V1 = (uint)((ushort)ram.ReadU16(c.V0 + 1614));
            c.V0 = 5;
            c.A0 = 46246;
            if (c.V1 != c.V0) {
                spawn = false;
            } else {
                c.A1 = 49152;
            }
        }
        // Both matching paths load A0 = 46246 and A1 = 49152, so func_8004E730 gets the same
        // arguments whichever condition held; A2 = 1 is added here.
        if (spawn) {
            c.A2 = 1;
            c.RA = 0x80018D14;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x80018D20;
            MediEvil_game.func_80046D74(c, m);
        }
        // Restores RA from the slot saved at entry and pops the 24 bytes this method pushed.
        c.RA = ram.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }
}
