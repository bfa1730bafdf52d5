/*
 * Runs func_80047FC8, links the holder from context +144 into another structure, then searches a
 * list of 64-byte entries for one whose +4 word, masked to 24 bits, equals a fixed key and whose
 * first word equals the +48 word of the context's +12 structure. The chosen entry's signed
 * halfwords at +20..+24 and the context vector at +36 go to func_8003B088, and the halfword it
 * leaves at SP+18 is stored in several places. The holder then gets a sum of squared differences,
 * two values scaled by 16, a copy of the context vector, and -1 at +60.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
namespace Recompiled {
    public static partial class MediEvil_pg {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015138(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 40u, c.S0);
            // S0 keeps the fixed base so the context pointer at +164 can be read again after each
            // call.
            c.S0 = 528482304u;
            c.V1 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 52u, c.RA);
            mem.WriteU32(c.SP + 48u, c.S2);
            mem.WriteU32(c.SP + 44u, c.S1);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.S1 = mem.ReadU32(c.V1 + 144u);
            // S2 addresses the +48 word of the context's +12 structure, which is used later as the
            // second match key.
            c.S2 = c.V0 + 48u;
            c.RA = 2147570020u;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 112u);
            c.A0 = 1u;
            c.V0 = mem.ReadU32(c.V0);
            c.A1 = c.A0;
            // The holder pointer is stored at +12 of the structure named by the first word of the
            // context's +112 field.
            mem.WriteU32(c.V0 + 12u, c.S1);
            c.RA = 2147570052u;
            // func_80046D74 is called with A0 = 1 and A1 = 1.
            MediEvil_game.func_80046D74(c, m);
            c.V0 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU16(c.V0 + 98u, 0);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4484u);
            c.V0 = mem.ReadU32(c.V0 + 84u);
            c.V1 = 65535u;
            c.A0 = mem.ReadU16(c.V0 + 8u);
            // The header at +84 of the structure pointed to from 2148466688 - 4484 gives a
            // halfword count at +8 and an entry pointer at +12.
            c.A2 = mem.ReadU32(c.V0 + 12u);
            c.V0 = c.A0 - 1u;
            c.A0 = c.V0;
            c.V0 = c.V0 & 65535u;
            c.A3 = 16711680u;
            // A0 counts down from count - 1 in 16 bits, and the scan stops when it wraps to
            // 0xFFFF; with count 0 it wraps at once, the loop is skipped and A2 stays at the first
            // entry.
            if (c.V0 == c.V1) {
                goto L_800151C8;
            }
            // A3 becomes the 0x00FFFFFF mask, and A1 becomes the fixed key compared with each
            // entry's masked +4 word.
            c.A3 = c.A3 | c.V1;
            c.A1 = 917504u;
            c.A1 = c.A1 | 118u;
            c.T0 = c.V1;
L_80015198:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A2 + 4u);
            c.V0 = c.V0 & c.A3;
            if (c.V0 != c.A1) {
                goto L_80015180;
            }
            c.V0 = c.A0 - 1u;
            // Only entries passing the key test have their first word compared, and a match leaves
            // A2 on that entry.
            c.V1 = mem.ReadU32(c.A2);
            c.V0 = mem.ReadU32(c.S2);
            if (c.V1 == c.V0) {
                goto L_800151BC;
            }
L_80015180:
            c.V0 = c.A0 - 1u;
            c.A0 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (c.V0 == c.T0) {
                goto L_800151C0;
            }
            c.A2 = c.A2 + 64u;
            goto L_80015198;
L_800151C0:
            c.A2 = c.A2 + 64u;
            goto L_800151C8;
L_800151BC:
            c.V0 = c.A0 - 1u;
L_800151C8:
            c.S0 = 528482304u;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20u);
            c.A0 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 22u);
            c.A1 = c.SP + 24u;
            mem.WriteU32(c.SP + 28u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 24u);
            c.A3 = 0u;
            mem.WriteU32(c.SP + 32u, c.V0);
            // The entry's +20 word and +24 halfword also go to holder +40 and +44. func_8003B088
            // gets the context +36 vector in A0, the triple at SP+24 in A1, SP+16 as output in A2,
            // and A3 = 0.
            c.V0 = mem.ReadU32(c.A2 + 20u);
            c.A0 = c.A0 + 36u;
            mem.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = mem.ReadU16(c.A2 + 24u);
            c.A2 = c.SP + 16u;
            mem.WriteU16(c.S1 + 44u, (ushort)c.V0);
            c.RA = 2147570252u;
            MediEvil_game.func_8003B088(c, m);
            c.A1 = mem.ReadU32(c.S0 + 164u);
            // The SP+18 halfword goes to +66 of the structure at context +128, and bit 0x20000 is
            // set in that structure's first word.
            c.V0 = mem.ReadU16(c.SP + 18u);
            c.V1 = mem.ReadU32(c.A1 + 128u);
            mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.A1 + 128u);
            c.V0 = mem.ReadU32(c.A0);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A0, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24u);
            c.V1 = mem.ReadU32(c.A1 + 36u);
            // Differences from the context vector overwrite the SP+24..SP+32 triple; only the
            // first and third are squared, and only the low 32 bits (LO) of each product are kept.
            c.V0 = c.V0 - c.V1;
            long d0 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)d0;
            c.HI = (uint)(d0 >> 32);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 28u);
            c.V1 = mem.ReadU32(c.A1 + 40u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 32u);
            c.V1 = mem.ReadU32(c.A1 + 44u);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            long d1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)d1;
            c.HI = (uint)(d1 >> 32);
            mem.WriteU32(c.SP + 32u, c.V0);
            mem.WriteU32(c.S1 + 52u, 0u);
            mem.WriteU32(c.S1 + 56u, 0u);
            c.V1 = c.LO;
            c.V0 = c.A0 + c.V1;
            // Holder +48 gets dx*dx + dz*dz; for example, dx = 3 and dz = 4 give 25, and the
            // middle difference is stored but not summed.
            mem.WriteU32(c.S1 + 48u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 12u);
            c.V0 = mem.ReadU8(c.V0 + 16u);
            c.V0 = c.V0 << 4;
            // Bytes +16 and +18 of the context's +12 structure are shifted left by 4 (5 becomes
            // 80) into holder +32 and +36, with the SP+18 halfword at +34.
            mem.WriteU16(c.S1 + 32u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.SP + 18u);
            mem.WriteU16(c.S1 + 34u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A1 + 12u);
            c.A0 = c.S1 + 32u;
            c.V0 = mem.ReadU8(c.V0 + 18u);
            c.A1 = c.S1;
            c.V0 = c.V0 << 4;
            mem.WriteU16(c.S1 + 36u, (ushort)c.V0);
            c.RA = 2147570452u;
            // func_800A7C4C gets the three halfwords at holder +32 in A0 and the holder in A1.
            MediEvil_game.func_800A7C4C(c, m);
            c.V1 = mem.ReadU32(c.S0 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            mem.WriteU32(c.S1 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            mem.WriteU32(c.S1 + 24u, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 44u);
            // Holder +20..+28 takes the context vector, with 170 subtracted from the second word
            // after it was first copied unchanged.
            c.V0 = c.V0 - 170u;
            mem.WriteU32(c.S1 + 24u, c.V0);
            mem.WriteU32(c.S1 + 28u, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 & 512u;
            // func_80046D74 (A0 = 14, A1 = 1) runs only when bit 0x200 of the +40 word of the
            // context's +12 structure is set.
            if (c.V0 == 0u) {
                goto L_80015394;
            }
            c.A0 = 14u;
            c.A1 = 1u;
            c.RA = 2147570536u;
            MediEvil_game.func_80046D74(c, m);
            goto L_8001539C;
L_80015394:
            c.A0 = 14u;
L_8001539C:
            c.V0 = uint.MaxValue;
            mem.WriteU32(c.S1 + 60u, c.V0);
            c.RA = mem.ReadU32(c.SP + 52u);
            c.S2 = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
            return;
        }
    }
}
