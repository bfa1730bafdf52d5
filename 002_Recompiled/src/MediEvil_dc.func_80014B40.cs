/*
 * Enters state 3 for the object at S2. It fills the block at S2+24 with 4096/0 values and S1's
 * words 36..44, and keeps the results of func_800A8648(231)→func_800A8DC0 and func_8009F530 at
 * S2+456 and S2+460. It then seeds halfwords 480..484 and a value at 492 from func_800A43B8. These
 * pass through func_800A7A3C, func_800A4F4C and func_800A4880, and the resulting position, offset
 * by S2's words 44..52, goes to the record behind S2+488 → +32. It ends with func_80048548(159,
 * 1), a possible func_80023058, and 150 at S2+494.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
    public static partial class MediEvil_dc {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014B40(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Writes 4096 to offsets 24 and 32 and to the halfword at 40, and 0 to offsets 28 and
            // 36. The block at S2+24 is later passed as A1 to the transform calls.
            c.V0 = 4096;
            mem.WriteU32(c.S2 + 24u, c.V0);
            mem.WriteU32(c.S2 + 28u, 0);
            mem.WriteU32(c.S2 + 32u, c.V0);
            mem.WriteU32(c.S2 + 36u, 0);
            mem.WriteU16(c.S2 + 40u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 36u);
            mem.WriteU32(c.S2 + 44u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 40u);
            mem.WriteU32(c.S2 + 48u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            // The call takes 231 as its only argument; its result becomes A0 for func_800A8DC0,
            // which also gets the S2+24 block, 160 and 0.
            c.A0 = 231;
            mem.WriteU32(c.S2 + 52u, c.V0);
            c.RA = 2147568512u;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = c.V0;
            // From here on, S1 holds S2+24; the record originally in S1 is not read again.
            c.S1 = c.S2 + 24u;
            c.A1 = c.S1;
            c.A2 = 160;
            c.A3 = 0;
            c.RA = 2147568536u;
            MediEvil_game.func_800A8DC0(c, m);
            c.A0 = c.V0;
            // S0 keeps the base for later reads at base-9292.
            c.S0 = 2148466688u;
            c.A1 = mem.ReadU32(c.S0 - 9292u);
            c.A2 = 0;
            mem.WriteU32(c.S2 + 456u, c.A0);
            c.RA = 2147568560u;
            MediEvil_game.func_8009F530(c, m);
            // The pointer from func_8009F530 is kept at S2+460. Its halfword at 14 gets bits 1 and
            // 3 (value 10), and its halfword at 30 gets bits 0 and 1.
            mem.WriteU32(c.S2 + 460u, c.V0);
            c.V1 = mem.ReadU16(c.V0 + 14u);
            c.V1 = c.V1 | 10u;
            mem.WriteU16(c.V0 + 14u, (ushort)c.V1);
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU16(c.V1 + 30u);
            c.V0 = c.V0 | 3u;
            mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
            // Its words at 16 and 20 receive the word at base-10560 and offset 364 of the record
            // at base-9292; func_80014DEC rewrites both on every call.
            c.V0 = 2148466688u;
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.V0 - 10560u);
            mem.WriteU32(c.V1 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.S0 - 9292u);
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.V0 + 364u);
            mem.WriteU32(c.V1 + 20u, c.V0);
            // Enters state 3. Halfwords 480 and 484 start at 512 and 482 starts at 0;
            // func_80014DEC grows them in steps of 256.
            c.V0 = 3;
            mem.WriteU32(c.S2 + 472u, c.V0);
            c.V0 = 512;
            mem.WriteU16(c.S2 + 480u, (ushort)c.V0);
            mem.WriteU16(c.S2 + 482u, (ushort)0);
            mem.WriteU16(c.S2 + 484u, (ushort)c.V0);
            c.RA = 2147568672u;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.SP + 24u;
            // Only the low 12 bits of func_800A43B8's result are kept, so 5000 becomes 904.
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.S2 + 492u, (ushort)c.V0);
            // The stack vector at SP+24 holds 0, the stored value and 0 as halfwords, and is
            // passed with the S2+24 block to func_800A7A3C.
            mem.WriteU16(c.SP + 24u, (ushort)0);
            c.V0 = mem.ReadU16(c.S2 + 492u);
            c.A1 = c.S1;
            mem.WriteU16(c.SP + 28u, (ushort)0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.RA = 2147568708u;
            MediEvil_game.func_800A7A3C(c, m);
            // Copies halfwords 480, 482 and 484 to base+14788 at 8-byte strides before calling
            // func_800A4F4C; func_80014DEC repeats this same sequence.
            c.V0 = mem.ReadU16(c.S2 + 480u);
            c.A0 = 2148466688u;
            mem.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 482u);
            c.A0 = c.A0 + 14788u;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 484u);
            c.A1 = c.S1;
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147568748u;
            MediEvil_game.func_800A4F4C(c, m);
            // The record's pointer at offset 8 receives the word at 2147614720-15580. Bit 2 of its
            // halfword at 30 is cleared with mask 65531, and 128 goes to offset 22.
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = 2147614720u;
            c.A0 = mem.ReadU32(c.V0 + 8u);
            c.V0 = mem.ReadU32(c.V1 - 15580u);
            mem.WriteU32(c.A0, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU16(c.V1 + 30u);
            c.V0 = c.V0 & 65531u;
            mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = 128u;
            mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
            // Sets bit 1, then clears bit 2, in the halfword at offset 28 of the record behind
            // offset 32.
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.A1 = 2147614720u;
            c.V0 = c.V0 | 2u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            // func_800A4880 gets the S2+24 block, the data at 2147614720-12044 and an output at
            // SP+32..40. The output is then offset by S2's words 44..52, which hold S1's position
            // copied earlier.
            c.A1 = c.A1 - 12044u;
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.A2 = c.SP + 32u;
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.A0 = c.S1;
            c.V0 = c.V0 & 65531u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.RA = 2147568876u;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = mem.ReadU32(c.SP + 32u);
            c.V0 = mem.ReadU32(c.S2 + 44u);
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.SP + 32u, c.A0);
            c.V1 = mem.ReadU32(c.S2 + 48u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU32(c.S2 + 52u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            mem.WriteU32(c.V0 + 60u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 40u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            // Here the fixed block's words 36..44 go to offsets 92..100, the reverse of
            // func_80014844_dc, which puts them at 60..68.
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A1 + 36u);
            mem.WriteU32(c.V1 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A1 + 40u);
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.A0 = 159;
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A1 + 44u);
            c.A1 = 1;
            mem.WriteU32(c.V1 + 100u, c.V0);
            c.RA = 2147569084u;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.V0 = 150;
            }
            else {
                // 150 is stored at S2+494 on both paths; func_80014DEC counts it down while
                // waiting.
                c.V0 = 150;
                c.A0 = 1;
                c.A1 = 0;
                c.RA = 2147569120u;
                MediEvil_game.func_80023058(c, m);
                c.V0 = 150;
            }
            mem.WriteU16(c.S2 + 494u, (ushort)c.V0);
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
