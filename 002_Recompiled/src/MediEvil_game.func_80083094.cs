/*
 * Sets up a block whose address is read from +144 of the object pointed to by the word at
 * 528482304+164. A byte at +6 of that object's +12 sub-object picks one of two variants. It passes
 * the block to func_8002348C, makes a resource with func_80055BA0 and fills its tables, and resets
 * three 104-byte records. It then builds a second object through func_800A403C, func_8005C354 and
 * func_80025BD8. Finally it stores start values and per-step increments that func_80083484 steps
 * through.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80083094(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            // The 72-byte frame holds RA and S0–S2 at 56–68, outgoing stack arguments at 16–36 and
            // a descriptor at 40–48.
            c.SP = c.SP - 72u;
            c.A0 = 1u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            mem.WriteU32(c.SP + 68u, c.RA);
            mem.WriteU32(c.SP + 64u, c.S2);
            mem.WriteU32(c.SP + 60u, c.S1);
            mem.WriteU32(c.SP + 56u, c.S0);
            c.V1 = mem.ReadU32(c.V0 + 12u);
            c.S1 = mem.ReadU32(c.V0 + 144u);
            // S2 holds the variant byte. Only its low 8 bits are tested, so any nonzero value
            // takes the same branch.
            c.S2 = mem.ReadU8(c.V1 + 6u);
            c.A1 = c.A0;
            c.RA = 2148020424u;
            func_80046D74(c, m);
            
            c.A0 = c.S1;
            c.A1 = 0u;
            c.A2 = 148u;
            c.RA = 2148020440u;
            // Called with the block, 0 and 148; every field written below lies under offset 148.
            func_8002348C(c, m);
            
            c.V0 = 3u;
            // This is the descriptor for func_80055BA0: bytes 3 and 2, then 4 for a nonzero
            // variant or 6 otherwise, followed by two words read from the object at GP+1984.
            mem.WriteU8(c.SP + 40u, (byte)c.V0);
            c.V0 = 2u;
            mem.WriteU8(c.SP + 41u, (byte)c.V0);
            c.V0 = c.S2 & 255u;
            if (c.V0 != 0u)
            {
                c.V0 = 4u;
            }
            else
            {
                c.V0 = 4u;
                c.V0 = 6u;
            }
            mem.WriteU8(c.SP + 42u, (byte)c.V0);
            c.V1 = mem.ReadU32(c.GP + 1984u);
            c.V0 = mem.ReadU32(c.V1 + 1180u);
            c.A0 = c.SP + 40u;
            mem.WriteU32(c.SP + 44u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 17544u);
            c.A1 = 26u;
            mem.WriteU32(c.SP + 48u, c.V0);
            c.RA = 2148020512u;
            func_80055BA0(c, m);
            
            c.V1 = c.V0;
            c.V0 = c.S2 & 255u;
            if (c.V0 != 0u)
            {
                // The resource address goes into the block's first word, which the loops read
                // back. Its halfword at +20 becomes 62 or 125, depending on the variant.
                mem.WriteU32(c.S1, c.V1);
                c.V0 = 62u;
            }
            else
            {
                mem.WriteU32(c.S1, c.V1);
                c.V0 = 125u;
            }
            mem.WriteU16(c.V1 + 20u, (ushort)c.V0);
            c.A1 = 0u;
            c.A2 = 528482304u;
            c.A2 = mem.ReadU32(c.A2 + 164u);
            c.V0 = 2148401152u;
            c.A3 = c.V0 - 2304u;
            c.A0 = c.A1 << 2;
            // Copies two words from a table with 8 bytes per variant into the array at +8 of the
            // resource. For variant 1, the words at table+8 and table+12 go to slots 0 and 1.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.A1 + 1u;
                c.V0 = mem.ReadU32(c.A2 + 12u);
                c.V1 = mem.ReadU32(c.S1);
                c.V0 = mem.ReadU8(c.V0 + 6u);
                c.V1 = mem.ReadU32(c.V1 + 8u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 + c.A3;
                c.V0 = mem.ReadU32(c.V0);
                c.A0 = c.A0 + c.V1;
                mem.WriteU32(c.A0, c.V0);
                c.V0 = (uint)(c.A1 < 2u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.A1 << 2;
            }
            c.A0 = c.A1 << 2;
            c.A1 = 0u;
            c.A3 = c.S1;
            c.A2 = c.S1;
            c.A0 = c.A1;
            // Makes three passes over 104-byte records from the array at +32 of the resource. Each
            // record's halfword +28 gains bit 2, block words +4 to +12 are zeroed, and block
            // halfwords +28 to +32 are zeroed.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1);
                c.V1 = mem.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = mem.ReadU16(c.V1 + 28u);
                c.A0 = c.A0 + 104u;
                c.V0 = c.V0 | 4u;
                mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
                mem.WriteU32(c.A2 + 4u, 0u);
                mem.WriteU16(c.A3 + 28u, (ushort)0);
                c.A3 = c.A3 + 2u;
                c.V0 = (uint)(c.A1 < 3u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A2 = c.A2 + 4u;
            }
            c.A2 = c.A2 + 4u;
            c.A0 = 7172u;
            c.A1 = 8u;
            c.A2 = 0u;
            c.V0 = mem.ReadU32(c.GP + 1384u);
            c.V1 = 2148401152u;
            // The GP+1384 object's word at +12, times 48, selects a table entry whose word at +24
            // becomes the first stack argument. For example, index 2 reads table+96+24.
            c.A3 = mem.ReadU32(c.V0 + 12u);
            c.V1 = c.V1 - 3324u;
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.A3 = c.A2;
            c.V1 = mem.ReadU32(c.V0 + 24u);
            c.V0 = 3u;
            mem.WriteU32(c.SP + 32u, c.V0);
            // SP+36 carries the address of block field +36.
            c.V0 = c.S1 + 36u;
            mem.WriteU32(c.SP + 20u, 0u);
            mem.WriteU32(c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, 0u);
            mem.WriteU32(c.SP + 36u, c.V0);
            mem.WriteU32(c.SP + 16u, c.V1);
            c.RA = 2148020788u;
            func_8003C344(c, m);
            
            c.A0 = 128u;
            c.A1 = 0u;
            c.RA = 2148020800u;
            func_800A403C(c, m);
            
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 9788u;
            // S0 keeps func_800A403C's result for the next three calls.
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 16u;
            c.A3 = 25u;
            c.V0 = c.A3;
            mem.WriteU32(c.SP + 16u, c.V0);
            mem.WriteU32(c.SP + 20u, 0u);
            mem.WriteU32(c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, 0u);
            c.RA = 2148020848u;
            func_8005C354(c, m);
            
            c.A0 = c.S0;
            c.A1 = 16u;
            c.A2 = 2148401152u;
            c.A2 = c.A2 - 2192u;
            c.RA = 2148020868u;
            func_80025BD8(c, m);
            
            c.A0 = c.S0;
            // The result is kept at block +144, where func_800833BC and func_80083484 find it. Its
            // +12 then points at block +80.
            mem.WriteU32(c.S1 + 144u, c.V0);
            c.RA = 2148020880u;
            func_800A42B4(c, m);
            
            c.V0 = c.S1 + 80u;
            c.A2 = c.S2 & 255u;
            c.A1 = 2148401152u;
            c.A1 = c.A1 - 2256u;
            c.A2 = c.A2 << 4;
            c.A3 = c.A1 + 4u;
            c.A3 = c.A2 + c.A3;
            c.A0 = 2148401152u;
            c.V1 = mem.ReadU32(c.S1 + 144u);
            c.A0 = c.A0 - 2224u;
            mem.WriteU32(c.V1 + 12u, c.V0);
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = uint.MaxValue;
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = 15u;
            c.V1 = c.A2 + c.A1;
            // A countdown of 15, which func_80083484 decrements on each step.
            mem.WriteU16(c.S1 + 74u, (ushort)c.V0);
            // A2 is the variant times 16. Words 0, 4 and 8 of that row become the start values at
            // +128, +132 and +136.
            c.V0 = mem.ReadU32(c.V1);
            c.A1 = c.A1 + 8u;
            mem.WriteU32(c.S1 + 128u, c.V0);
            c.V0 = mem.ReadU32(c.A3);
            c.A1 = c.A2 + c.A1;
            mem.WriteU32(c.S1 + 132u, c.V0);
            c.V0 = mem.ReadU32(c.A1);
            c.T1 = 2290614272u;
            mem.WriteU32(c.S1 + 136u, c.V0);
            c.V0 = c.A2 + c.A0;
            c.V0 = mem.ReadU32(c.V0);
            c.V1 = mem.ReadU32(c.V1);
            c.T1 = c.T1 | 34953u;
            // Each delta is the matching word of a table 32 bytes further on, minus the start
            // value.
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.S1 + 112u, c.V0);
            c.T0 = c.V0;
            // Multiplying by 0x88888889, keeping HI, adding the original, shifting arithmetically
            // by 3 and subtracting the sign bit divides by 15, truncating toward zero.
            long b = (long)(int)c.T0 * (long)(int)c.T1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V0 = c.A0 + c.A2;
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V1 = mem.ReadU32(c.A3);
            c.V0 = c.V0 - c.V1;
            c.T3 = c.HI;
            mem.WriteU32(c.S1 + 116u, c.V0);
            c.A3 = c.V0;
            long e = (long)(int)c.A3 * (long)(int)c.T1;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = c.A0 + c.A2;
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V1 = mem.ReadU32(c.A1);
            c.V0 = c.V0 - c.V1;
            c.T2 = c.HI;
            mem.WriteU32(c.S1 + 120u, c.V0);
            c.V1 = c.V0;
            long n = (long)(int)c.V1 * (long)(int)c.T1;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.V0 = c.T3 + c.T0;
            // For example, 150 gives HI -70, then 80, then 10. For -150 it gives 69-150=-81, which
            // shifts to -11, and subtracting -1 yields -10.
            c.V0 = (uint)((int)c.V0 >> 3);
            c.T0 = (uint)((int)c.T0 >> 31);
            c.V0 = c.V0 - c.T0;
            // These are per-step increments, so 15 steps cover the whole delta when it divides
            // evenly.
            mem.WriteU32(c.S1 + 112u, c.V0);
            c.V0 = c.T2 + c.A3;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.A3 = (uint)((int)c.A3 >> 31);
            c.V0 = c.V0 - c.A3;
            mem.WriteU32(c.S1 + 116u, c.V0);
            c.T1 = c.HI;
            c.V0 = c.T1 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.S1 + 120u, c.V0);
            c.RA = mem.ReadU32(c.SP + 68u);
            c.S2 = mem.ReadU32(c.SP + 64u);
            c.S1 = mem.ReadU32(c.SP + 60u);
            c.S0 = mem.ReadU32(c.SP + 56u);
            c.SP = c.SP + 72u;
            return;
    }

}
