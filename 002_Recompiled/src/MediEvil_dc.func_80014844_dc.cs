/*
 * Calls func_8003B088 with the object behind the word at S2, S1+36 and a buffer at SP+24, then
 * stores the halfword at SP+26 from that buffer, with 5, in the record behind the object's pointer
 * at offset 144. It copies three words from a block at a fixed address to offsets 60..68 of the
 * record behind S2+488 → +32. It writes a shifted position to offsets 92..100 of that record. When
 * the buffer halfword is near the halfword at offset 66 of the record behind [S2]+128, it sets
 * state 1 at S2+472. S1, S2 and SP must hold the caller's values on entry, and the stack frame is
 * popped on return.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
    public static partial class MediEvil_dc {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014844_dc(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = c.S1 + 36u;
            c.A2 = c.SP + 24u;
            c.V0 = mem.ReadU32(c.S2);
            c.A3 = 0;
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = c.V0 + 36u;
            // RA is loaded before each call so that the callee sees the link value it expects in
            // the context.
            c.RA = 2147567712u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU16(c.SP + 26);
            mem.WriteU16(c.S0 + 4, (ushort)c.V0);
            c.V0 = 5;
            mem.WriteU16(c.S0 + 6, (ushort)c.V0);
            // The pointer at offset 164 of this fixed address selects a block whose words at 36,
            // 40 and 44 are copied to offsets 60, 64 and 68.
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.A2 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A2 + 36u);
            mem.WriteU32(c.V1 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A2 + 40u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A2 + 44u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            // The object's words at 36..44 are staged at SP+32..40; only the first and third words
            // are adjusted below.
            c.V0 = mem.ReadU32(c.S2);
            c.A1 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.SP + 32u, c.A1);
            c.V0 = mem.ReadU32(c.S2);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.S2);
            c.A0 = mem.ReadU32(c.V0 + 44u);
            mem.WriteU32(c.SP + 40u, c.A0);
            c.V0 = mem.ReadU32(c.S2);
            // The signed halfword at offset 20 is scaled by 75/512: x*5, then times 16 minus
            // itself, gives 75x, and an arithmetic shift right by 9 keeps the sign. For x = 1024:
            // 5120, then 76800, then 150 is added to the first word.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 20u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 9);
            c.A1 = c.A1 + c.V0;
            mem.WriteU32(c.SP + 32u, c.A1);
            c.V0 = mem.ReadU32(c.S2);
            // The same 75/512 scaling is applied to the halfword at offset 32 and added to the
            // third word.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 32u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 9);
            c.A0 = c.A0 + c.V0;
            mem.WriteU32(c.SP + 40u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            mem.WriteU32(c.V0 + 92u, c.A1);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 40u);
            mem.WriteU32(c.V1 + 100u, c.V0);
            c.V0 = mem.ReadU32(c.S2);
            c.V1 = mem.ReadU32(c.V0 + 128u);
            c.V0 = mem.ReadU16(c.SP + 26);
            c.V1 = mem.ReadU16(c.V1 + 66u);
            // Takes the absolute difference of the two halfwords. The mask from the sign-extended
            // difference is all ones when negative, so xor and subtract give the magnitude. For
            // 100 and 300: the difference is -200, the mask is -1 and the result is 200.
            c.A0 = c.V0 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = c.A0 ^ c.V0;
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // A difference above 2048 is folded to 4096 minus it, so 3900 counts as 196.
            c.V0 = (uint)((int)c.V0 < (int)2049 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = c.A0;
            }
            else {
                c.V1 = c.A0;
                c.V0 = 4096;
                c.V1 = c.V0 - c.A0;
            }
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Only a folded difference below 512 sets state 1 at S2+472, puts 30 in the fixed
            // block's halfword at offset 98 and sets bit 27 (134217728) in S1's word at offset 80.
            c.V0 = (uint)((int)c.V0 < (int)512 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                mem.WriteU32(c.S2 + 472u, c.V0);
                c.V0 = 30;
                mem.WriteU16(c.A2 + 98u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.S1 + 80u);
                c.V1 = 134217728u;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.S1 + 80u, c.V0);
            }
            // Restores S0–S2 and RA from SP+80..92, pops 96 bytes and returns 0 in V0.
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
