/*
 * Repeats the start of func_80014844_dc: it calls func_8003B088, stores its halfword with 5 behind
 * [S2]+144, and copies the fixed block's words 36..44 to offsets 60..68 of the record behind
 * S2+488 → +32. It then passes a stack request to func_8003B578. It sets state 2 at S2+472 only
 * when the fixed block's counter at 98 is not positive and S1's words at 36 and 44 equal the
 * signed halfwords at 120 and 124 of the record behind S1+128.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
    public static partial class MediEvil_dc {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014A24(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = c.S1 + 36u;
            c.A2 = c.SP + 24u;
            c.V0 = mem.ReadU32(c.S2);
            c.A3 = 0;
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = c.V0 + 36u;
            c.RA = 2147568192u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU16(c.SP + 26u);
            mem.WriteU16(c.S0 + 4, (ushort)c.V0);
            c.V0 = 5;
            mem.WriteU16(c.S0 + 6, (ushort)c.V0);
            c.S0 = 528482304u;
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.V1 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            c.V0 = 4;
            // The request at SP+48 holds 4 in its first halfword, S1 at +8, 0 at +12 and, at +20,
            // the address of offset 92 in the record behind S2+488 → +32.
            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
            mem.WriteU32(c.SP + 56u, c.S1);
            mem.WriteU16(c.SP + 60u, (ushort)0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.A0 = c.SP + 48u;
            c.V0 = c.V0 + 92u;
            mem.WriteU32(c.SP + 68u, c.V0);
            c.RA = 2147568332u;
            MediEvil_game.func_8003B578(c, m);
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98u);
            // A positive counter at offset 98, which func_80014844_dc sets to 30, skips the state
            // change.
            if ((int)c.V0 > 0) {
                c.V0 = 2148466688u;
            }
            else {
                c.V0 = 2148466688u;
                c.A0 = mem.ReadU32(c.S1 + 128u);
                c.V0 = mem.ReadU32(c.S1 + 36u);
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 120u);
                if (c.V0 != c.V1) {
                    c.V0 = 2148466688u;
                }
                else {
                    c.V0 = 2148466688u;
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 124u);
                    c.V0 = mem.ReadU32(c.S1 + 44u);
                    if (c.V0 != c.V1) {
                        c.V0 = 2148466688u;
                    }
                    else {
                        c.V0 = 2148466688u;
                        // V0 is reset to the base after the store because the shared tail reads
                        // the word at base-4580.
                        c.V0 = 2;
                        mem.WriteU32(c.S2 + 472u, c.V0);
                        c.V0 = 2148466688u;
                    }
                }
            }
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            // func_80023058 runs with A0=1 and A1=0 only when the low two bits of that word are
            // clear.
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.A0 = 1u;
            }
            else {
                c.A0 = 1u;
                c.A1 = 0;
                c.RA = 2147568440u;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 92u);
            c.S2 = mem.ReadU32(c.SP + 88u);
            c.S1 = mem.ReadU32(c.SP + 84u);
            c.S0 = mem.ReadU32(c.SP + 80u);
            c.V0 = 0;
            c.SP = c.SP + 96u;
            return;
        }
    }
}
