/*
 * Acts only when the signed byte at +0x5C of the shared structure equals 16. It then squares a
 * value scaled from state word +0x1650, stores it at +0x167C, and gets a record count from
 * func_80048758. For each of those 8-byte records in the array at state +0x1694, it may call
 * func_800483F8 for the referenced object. For objects whose word +0x80 is nonzero, it passes
 * their offset from the shared structure's position, after func_800A4B9C, to func_8003C74C.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// The aggregated actions for the game
/// </summary>
public static partial class MediEvil_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007DA10(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x40;
        c.A3 = 0x1F800000;
        c.A3 = a.ReadU32(c.A3 + 0xA4);
        c.V1 = 0x10;
        a.WriteU32(c.SP + 0x38, c.RA);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x30, c.S2);
        a.WriteU32(c.SP + 0x2C, c.S1);
        a.WriteU32(c.SP + 0x28, c.S0);
        c.V0 = unchecked((uint)unchecked((sbyte)a.ReadU8(c.A3 + 0x5C)));
        c.S0 = a.ReadU32(c.A3 + 0x90);
        // Any other value at +0x5C goes straight to the epilogue.
        if (c.V0 != c.V1) {
            c.A0 = 0;
        }
        else {
            c.A0 = 0;
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            // Shift-and-add multiply: (x*5*16 - x*5) * 4 = x*300. The arithmetic shift right by 12
            // then treats the result as 4.12 fixed point, so 4096 gives 300.
            c.V1 = unchecked(c.V0 << 2);
            c.V1 = unchecked(c.V1 + c.V0);
            c.V0 = unchecked(c.V1 << 4);
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 2);
            // Force sign extend via cast (SRA needs actual sign extension)
            c.V0 = unchecked((uint)((int)c.V0 >> 12));
            // Emulate 32x32=64 multiply
            unchecked { long product = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
            c.A1 = unchecked(c.S0 + 0x1674);
            c.A2 = unchecked(c.A3 + 0x10);
            c.A3 = unchecked(c.A3 + 0x24);
            // Only the low 32 bits of the square are kept; 300 gives 90000, which is written to
            // +0x167C.
            c.T0 = c.LO;
            a.WriteU32(c.S0 + 0x167C, c.T0);
            c.RA = 0x8007DA80;
            // func_80048758 gets A0 = 0, A1 = state + 0x1674, A2 = shared + 0x10 and A3 = shared +
            // 0x24. It returns in V0 how many records to process, and zero skips the loop.
            func_80048758(c, m);
            c.S3 = c.V0;
            if (c.S3 != 0) {
                c.S1 = a.ReadU32(c.S0 + 0x1694);
                if (c.S3 == 0) {
                    c.S2 = 0;
                }
                else {
                    c.S2 = 0;
                    // S1 walks 8-byte records whose first word is an object pointer. S2 is
                    // compared unsigned with S3, so the body runs exactly S3 times.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = a.ReadU32(c.S1);
                        c.V0 = a.ReadU32(c.V1 + 0x8);
                        c.V0 = a.ReadU8(c.V0 + 0xB);
                        c.V0 = c.V0 & 1;
                        // Bit 0 of byte +0xB, in the block at object word +8, must be clear, and
                        // the object must differ from word +0x530 of the structure at GP+0x568.
                        // Then func_800483F8 runs with the object, word +0x80 of the block at
                        // shared +8, A2 = A3 = 0 and a zero stack argument.
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU32(c.GP + 0x568);
                            c.V0 = a.ReadU32(c.V0 + 0x530);
                            if (c.V1 == c.V0) {
                                c.A2 = 0;
                            }
                            else {
                                c.A2 = 0;
                                c.V0 = 0x1F800000;
                                c.V0 = a.ReadU32(c.V0 + 0xA4);
                                c.V0 = a.ReadU32(c.V0 + 0x8);
                                a.WriteU32(c.SP + 0x10, 0);
                                c.A0 = a.ReadU32(c.S1);
                                c.A1 = a.ReadU32(c.V0 + 0x80);
                                c.A3 = c.A2;
                                c.RA = 0x8007DAF8;
                                func_800483F8(c, m);
                            }
                        }
                        // S0 now holds the current object; the state pointer is not needed again
                        // and is restored from the frame at exit.
                        c.S0 = a.ReadU32(c.S1);
                        c.V0 = a.ReadU32(c.S0 + 0x80);
                        if (c.V0 == 0) {
                            c.A0 = unchecked(c.SP + 0x18);
                        }
                        else {
                            c.A0 = unchecked(c.SP + 0x18);
                            c.A1 = 0x1F800000;
                            c.A1 = a.ReadU32(c.A1 + 0xA4);
                            c.V0 = a.ReadU32(c.S0 + 0x24);
                            c.V1 = a.ReadU32(c.A1 + 0x24);
                            // Builds a three-word vector at SP+0x18: object +0x24 minus shared
                            // +0x24, then 0, then object +0x2C minus shared +0x2C.
                            a.WriteU32(c.SP + 0x1C, 0);
                            c.V0 = unchecked(c.V0 - c.V1);
                            a.WriteU32(c.SP + 0x18, c.V0);
                            c.V0 = a.ReadU32(c.S0 + 0x2C);
                            c.V1 = a.ReadU32(c.A1 + 0x2C);
                            c.A1 = c.A0;
                            c.V0 = unchecked(c.V0 - c.V1);
                            a.WriteU32(c.SP + 0x20, c.V0);
                            c.RA = 0x8007DB44;
                            // func_800A4B9C gets the same stack address in A0 and A1, so its
                            // result replaces the vector that is read back below.
                            func_800A4B9C(c, m);
                            c.A0 = c.S0;
                            c.A2 = 0;
                            c.A1 = a.ReadU32(c.SP + 0x18);
                            c.A3 = a.ReadU32(c.SP + 0x20);
                            c.V0 = 1;
                            a.WriteU32(c.SP + 0x10, c.V0);
                            a.WriteU32(c.SP + 0x14, 0);
                            // The first and third components, shifted right arithmetically by 2
                            // (-400 becomes -100), go to func_8003C74C in A1 and A3. A0 holds the
                            // object, A2 is 0, and the stack arguments are 1 and 0.
                            c.A1 = unchecked((uint)((int)c.A1 >> 2));
                            c.A3 = unchecked((uint)((int)c.A3 >> 2));
                            c.RA = 0x8007DB6C;
                            func_8003C74C(c, m);
                        }
                        c.S2 = unchecked(c.S2 + 0x1);
                        c.V0 = unchecked((uint)(c.S2 < c.S3 ? 1 : 0));
                        if (c.V0 == 0) break;
                        c.S1 = unchecked(c.S1 + 0x8);
                    }
                    c.S1 = unchecked(c.S1 + 0x8);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP += 0x40;
        return;
    }
}
