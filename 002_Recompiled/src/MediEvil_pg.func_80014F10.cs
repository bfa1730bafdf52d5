/*
 * Depending on the byte flag at 2148466688 - 5835, either just sets bit 0x2000 of the object's +72
 * word (flag zero), or gets a value through func_80068ED0 and searches the six 24-byte records for
 * one whose +4 halfword equals it. On a match the bit is cleared, the record's halfwords at
 * +8..+12 go to func_800485EC, and record fields are copied into the object's +12 structure; with
 * no match the bit stays set. Every path ends by replacing bits 0x60000000 of the object's +80
 * word with the same bits of the context's +80 word.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
namespace Recompiled {
    public static partial class MediEvil_pg {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F10(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU8(c.V1 - 5835u);
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S3);
            mem.WriteU32(c.SP + 40u, c.S2);
            mem.WriteU32(c.SP + 36u, c.S1);
            mem.WriteU32(c.SP + 32u, c.S0);
            // S1 is the holder at context +144; its first word is the object pointer that
            // func_80014C4C stored, and it is read again before each use.
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.A0 = 0u;
            if (c.V1 == 0u) {
                goto L_80014F60;
            }
            c.A2 = c.A0;
            c.A3 = c.SP + 16u;
            c.A1 = mem.ReadU32(c.S1);
            c.V1 = 2148466688u;
            c.V0 = mem.ReadU32(c.A1 + 72u);
            c.V1 = mem.ReadU32(c.V1 - 9412u);
            c.V0 = c.V0 | 8192u;
            mem.WriteU32(c.A1 + 72u, c.V0);
            c.A1 = mem.ReadU32(c.V1 + 1328u);
            c.S2 = c.A0;
            c.A1 = c.A1 + 36u;
            c.RA = 2147569524u;
            // func_80068ED0 gets A0 = 0, A2 = 0, A3 = SP+16, and A1 = the +1328 word of the
            // structure pointed to from 2148466688 - 9412, plus 36; afterwards the word at SP+20
            // is the value searched for.
            MediEvil_game.func_80068ED0(c, m);
            c.A1 = 0u;
            c.V0 = 2147614720u;
            c.S3 = c.V0 - 30948u;
            c.S0 = c.S3;
            c.A2 = mem.ReadU32(c.SP + 20u);
L_80014F9C:
            Interrupts.Poll(c, m);
            c.V1 = c.S0;
            // The record's +4 halfword, which func_80014C4C fills with an entry index, is
            // sign-extended and compared with the full word; S0 points at the record and S2 holds
            // its byte offset.
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4u);
            c.A0 = c.S2;
            if (c.V0 == c.A2) {
                goto L_8001502C;
            }
            c.S0 = c.V1 + 24u;
            c.A1 = c.A1 + 1u;
            c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L_80015030;
            }
            c.S2 = c.A0 + 24u;
            goto L_80014F9C;
L_80015030:
            c.S2 = c.A0 + 24u;
            c.V1 = 2684289024u;
            goto L_80015044;
L_8001502C:
            c.A0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.A0 + 72u);
            // 4294959103 is ~0x2000, which clears the bit set above.
            c.V1 = 4294959103u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 72u, c.V0);
            c.A0 = mem.ReadU32(c.S1);
            c.RA = 2147569628u;
            MediEvil_game.func_80047F60(c, m);
            // The signed halfwords at record +8, +10 and +12, copied there by func_80014C4C, are
            // passed in A0 to A2.
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 10u);
            c.A2 = (uint)(short)mem.ReadU16(c.S0 + 12u);
            c.A3 = 0u;
            c.RA = 2147569648u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147569656u;
            MediEvil_game.func_80047F98(c, m);
            c.V0 = mem.ReadU32(c.S1);
            // S3 + S2 is the same record as S0 (for example, S2 = 48 for the third record). Its +8
            // word goes to +20 and its +12 halfword to +24 of the object's +12 structure.
            c.V1 = c.S3 + c.S2;
            c.A0 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU32(c.V1 + 8u);
            mem.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.A0 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU16(c.V1 + 12u);
            mem.WriteU16(c.A0 + 24u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU8(c.V0 + 16u, (byte)0);
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.V0 + 12u);
            // Bytes +16 and +18 are zeroed, and +17 takes the record's byte at +18.
            c.V0 = mem.ReadU8(c.S0 + 18u);
            mem.WriteU8(c.V1 + 17u, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            mem.WriteU8(c.V0 + 18u, (byte)0);
            goto L_80015078;
// With the flag zero there is no search and no call; only the 0x2000 bit is set.
L_80014F60:
            c.V1 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V1 + 72u);
            c.V0 = c.V0 | 8192u;
            mem.WriteU32(c.V1 + 72u, c.V0);
L_80015078:
            c.V1 = 2684289024u;
L_80015044:
            c.A0 = mem.ReadU32(c.S1);
            c.V1 = c.V1 | 65535u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.A1 = 1610612736u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.A0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.V1 = mem.ReadU32(c.A0 + 80u);
            // 1610612736 is 0x60000000, so after the 0x9FFFFFFF mask the object takes the
            // context's setting of both bits.
            c.V0 = c.V0 & c.A1;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.A0 + 80u, c.V1);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S3 = mem.ReadU32(c.SP + 44u);
            c.S2 = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
            return;
        }
    }
}
