/*
 * Initialises a record reached through a global pointer and marks entries returned by two
 * table-driven calls, in the register style where arguments and results travel through CpuContext
 * and memory goes through PSMemory. It first fills header halfwords, gets a pointer from
 * func_800A403C, stores it at record offset 4 and passes it with a stack-built parameter block to
 * func_800534A4. It then calls func_8005B078 twice, each time collecting pointers into a stack
 * array and setting bit 4 of a halfword in each entry. Finally it calls func_8004E730, resets more
 * record fields and, depending on a global word, may call func_80064148.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800106DC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Reserves a 280-byte frame; S0 to S4 and RA are saved at SP+256 to SP+276 and
            // restored from those same slots before returning.
            c.SP = c.SP - 280;
            c.A0 = 76;
            c.A1 = 0;
            mem.WriteU32(c.SP + 264, c.S2);
            c.S2 = c.A1;
            mem.WriteU32(c.SP + 268, c.S3);
            c.S3 = c.SP + 56;
            c.V0 = 2148466688;
            mem.WriteU32(c.SP + 256, c.S0);
            c.S0 = 60;
            mem.WriteU32(c.SP + 260, c.S1);
            // S1 holds the record pointer read from a global and is used unchanged for every
            // record write below, across all the calls.
            c.S1 = mem.ReadU32(c.V0 - 5768);
            c.V0 = 1;
            mem.WriteU32(c.SP + 276, c.RA);
            mem.WriteU32(c.SP + 272, c.S4);
            mem.WriteU16(c.S1, (ushort)c.S0);
            mem.WriteU16(c.S1 + 2, (ushort)c.V0);
            // Bytes SP+40 to SP+50 form the block later passed in A0 to func_800534A4: bytes 1, 1,
            // 0, 0, then the word 0xFFFFFFFF at +44, then 64, 64, 64 at +48 to +50.
            mem.WriteU8(c.SP + 40, (byte)c.V0);
            mem.WriteU8(c.SP + 41, (byte)c.V0);
            c.V0 = uint.MaxValue;
            mem.WriteU32(c.SP + 44, c.V0);
            c.V0 = 64;
            mem.WriteU8(c.SP + 42, (byte)0);
            mem.WriteU8(c.SP + 43, (byte)0);
            mem.WriteU8(c.SP + 48, (byte)c.V0);
            mem.WriteU8(c.SP + 49, (byte)c.V0);
            mem.WriteU8(c.SP + 50, (byte)c.V0);
            c.RA = 2147551052;
            // Called with A0=76 and A1=0; the V0 result is stored at record+4, its first halfword
            // is cleared, and the stored pointer is reloaded as A1 for the next call.
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.SP + 40;
            c.A2 = 2148466688;
            mem.WriteU32(c.S1 + 4, c.V0);
            mem.WriteU16(c.V0, (ushort)0);
            c.A1 = mem.ReadU32(c.S1 + 4);
            c.A2 = c.A2 + 14756;
            c.RA = 2147551080;
            MediEvil_game.func_800534A4(c, m);
            c.V0 = 2147614720;
            c.S4 = c.V0 - 24448;
            c.V0 = 15;
            mem.WriteU16(c.S1 + 8, (ushort)c.S0);
            mem.WriteU16(c.S1 + 10, (ushort)c.V0);
            mem.WriteU32(c.S1 + 20, 0);
            mem.WriteU32(c.S1 + 44, 0);
            mem.WriteU32(c.S1 + 24, 0);
            mem.WriteU32(c.S1 + 28, 0);
            mem.WriteU32(c.S1 + 32, 0);
            c.A0 = 18;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Shifting left 16 then arithmetic right 15 sign-extends the 16-bit counter S2 and
                // doubles it, so halfword table entries at S4 are indexed; for S2=1 this reads
                // S4+2.
                c.V0 = c.S2 << 16;
                c.V0 = (uint)((int)c.V0 >> 15);
                c.V0 = c.V0 + c.S4;
                c.A1 = 0;
                c.A2 = mem.ReadU16(c.V0);
                c.V0 = 50;
                c.A3 = 2124;
                // The array at SP+56 runs up to the saved registers at SP+256, which is 200 bytes
                // or fifty 4-byte entries, matching the 50 stored at SP+24.
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, c.S3);
                mem.WriteU32(c.SP + 24, c.V0);
                mem.WriteU32(c.SP + 28, 0);
                mem.WriteU32(c.SP + 32, 0);
                c.RA = 2147551176;
                MediEvil_game.func_8005B078(c, m);
                // A1 becomes the last index, count-1; a count of 0 gives -1 in the low 16 bits, so
                // the marking loop is skipped.
                c.V0 = c.V0 - 1;
                c.A1 = c.V0;
                c.V0 = c.V0 << 16;
                if ((int)c.V0 >= 0)
                {
                    c.V0 = c.S2 + 1;
                    // Walks indices from count-1 down to 0, reading each pointer at S3 + 4*index
                    // and ORing 4 into the halfword at offset 10; the write after the break marks
                    // index 0.
                    do
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = c.A1 << 16;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        c.V0 = c.S3 + c.V0;
                        c.V1 = c.A1 - 1;
                        c.A0 = mem.ReadU32(c.V0);
                        c.A1 = c.V1;
                        c.V0 = mem.ReadU16(c.A0 + 10);
                        c.V1 = c.V1 << 16;
                        c.V0 = c.V0 | 4;
                        if ((int)c.V1 < 0)
                        {
                            break;
                        }
                        mem.WriteU16(c.A0 + 10, (ushort)c.V0);
                    }
                    while(true);
                    mem.WriteU16(c.A0 + 10, (ushort)c.V0);
                }
                c.V0 = c.S2 + 1;
                c.S2 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // S2 takes the values 0 and 1, and the loop exits once the sign-extended counter
                // reaches 2.
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = 18;
            }
            c.A0 = 18;
            c.A0 = 45421;
            c.A1 = 16384;
            c.A2 = 0;
            c.RA = 2147551284;
            MediEvil_game.func_8004E730(c, m);
            c.V0 = 30;
            mem.WriteU32(c.S1 + 40, c.V0);
            c.V0 = 2148466688;
            c.V1 = mem.ReadU32(c.V0 - 9412);
            c.V0 = uint.MaxValue;
            mem.WriteU32(c.S1 + 48, 0);
            mem.WriteU32(c.S1 + 36, 0);
            mem.WriteU32(c.S1 + 56, c.V0);
            mem.WriteU32(c.S1 + 60, c.V0);
            // Only when the word at offset 1332 equals 0xFFFFFFFF is func_80064148 called, with
            // A1=0; otherwise A0 is set and no call is made.
            c.V1 = mem.ReadU32(c.V1 + 1332);
            if (c.V1 != c.V0)
            {
                c.A0 = 2147614720;
            }
            else
            {
                c.A0 = 2147614720;
                c.A0 = c.A0 - 27336;
                c.A1 = 0;
                c.RA = 2147551348;
                MediEvil_game.func_80064148(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 276);
            c.S4 = mem.ReadU32(c.SP + 272);
            c.S3 = mem.ReadU32(c.SP + 268);
            c.S2 = mem.ReadU32(c.SP + 264);
            c.S1 = mem.ReadU32(c.SP + 260);
            c.S0 = mem.ReadU32(c.SP + 256);
            c.SP = c.SP + 280;
            return;
        }
    }
}
