/*
 * Walks a fixed table of six 24-byte records, and for each record scans a list of 12-byte entries
 * reached through the pointer chain at 2148466688 - 4508. An entry whose +6 halfword equals a
 * record's first halfword stores its index in the record's +4 slot. An entry matching the record's
 * second halfword copies three halfwords from its pointed-to block into the record and passes two
 * triples from that block to func_8003B088. Afterwards the object returned by func_800434EC is
 * stored as the first word of the holder at context offset 144, and it then gets fixed settings,
 * flag bits and several set-up calls.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
namespace Recompiled {
    public static partial class MediEvil_pg {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C4C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The 112-byte frame keeps RA, FP and S0 to S7 in its top 40 bytes, and in its lower
            // part the argument triples and the spilled T0 to T2.
            c.SP = c.SP - 112u;
            c.T1 = 0u;
            // 2147614720 - 30948 is the start of the six-record table: S6 walks each record's
            // start, FP walks its +8 field, and S5 holds the current record's byte offset.
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 30948u;
            mem.WriteU32(c.SP + 104u, c.FP);
            c.FP = c.V0 + 8u;
            c.V1 = 528482304u;
            mem.WriteU32(c.SP + 96u, c.S6);
            c.S6 = c.V0;
            c.T3 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.T3 = c.T3 - 4508u;
            mem.WriteU32(c.SP + 108u, c.RA);
            mem.WriteU32(c.SP + 100u, c.S7);
            mem.WriteU32(c.SP + 92u, c.S5);
            mem.WriteU32(c.SP + 88u, c.S4);
            mem.WriteU32(c.SP + 84u, c.S3);
            mem.WriteU32(c.SP + 80u, c.S2);
            mem.WriteU32(c.SP + 76u, c.S1);
            mem.WriteU32(c.SP + 72u, c.S0);
            // Clears the halfword at context +98 before the scan; func_80015138 clears the same
            // field.
            mem.WriteU16(c.V1 + 98u, 0);
            c.V0 = mem.ReadU32(c.T3 + 24u);
            c.S5 = c.T1;
            c.V0 = mem.ReadU32(c.V0 + 96u);
            c.S4 = mem.ReadU32(c.V1 + 144u);
            // T0 is the entry count, read once as an unsigned byte (0 to 255) and reused for every
            // record.
            c.T0 = mem.ReadU8(c.V0 + 8u);
L_80014CA0:
            Interrupts.Poll(c, m);
            c.T3 = 2148466688u;
            c.T3 = c.T3 - 4508u;
            c.V0 = mem.ReadU32(c.T3 + 24u);
            c.V0 = mem.ReadU32(c.V0 + 96u);
            // V1 is the entry list start, and S0 starts at entry+8, so S0 - 2 addresses each
            // entry's +6 halfword and S0 itself its +8 word.
            c.V1 = mem.ReadU32(c.V0 + 12u);
            c.S1 = 0u;
            // With a zero count the inner loop is skipped and the record is left unchanged.
            if (c.T0 == 0u) {
                goto L_80014D2C;
            }
            c.S7 = c.S5;
            c.S3 = c.S6;
            c.S2 = c.FP;
            c.V0 = 2147614720u;
            c.T2 = c.V0 - 30932u;
            c.S0 = c.V1 + 8u;
L_80014CDC:
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU16(c.S0 - 2u);
            // The record side is sign-extended but the entry side is zero-extended, so a record
            // halfword of -1 becomes 0xFFFFFFFF and can never equal an entry value, which is at
            // most 65535.
            c.V0 = (uint)(short)mem.ReadU16(c.S3);
            if (c.V1 != c.V0) {
                goto L_80014D0C;
            }
            // A first-field match writes the entry index S1 to record +4 and skips the second test
            // for this entry; later matches overwrite it, so the last matching index wins.
            mem.WriteU16(c.S3 + 4u, (ushort)c.S1);
            goto L_80014D80;
L_80014D0C:
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2u);
            c.A0 = c.SP + 24u;
            if (c.V1 != c.V0) {
                goto L_80014D80;
            }
            // The entry's +8 word points to a block, and its halfwords at +0, +2 and +4 are copied
            // into record +8, +10 and +12 through S2.
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU16(c.V0);
            mem.WriteU16(c.S2, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU16(c.V0 + 2u);
            mem.WriteU16(c.S2 + 2u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU16(c.V0 + 4u);
            mem.WriteU16(c.S2 + 4u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 8u);
            // The block's +8..+12 triple goes to SP+24 and its +0..+4 triple to SP+40 as
            // sign-extended words for A0 and A1; A2 is record +16, because T2 is the table start
            // plus 16 and S7 is the record offset.
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 10u);
            mem.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 12u);
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2u);
            c.A1 = c.SP + 40u;
            mem.WriteU32(c.SP + 44u, c.V0);
            c.V0 = mem.ReadU32(c.S0);
            c.A2 = c.S7 + c.T2;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4u);
            c.A3 = 0u;
            // T0, T1 and T2 are spilled around the call because the loop still needs the count,
            // the record index and the table address afterwards.
            mem.WriteU32(c.SP + 56u, c.T0);
            mem.WriteU32(c.SP + 60u, c.T1);
            mem.WriteU32(c.SP + 64u, c.T2);
            mem.WriteU32(c.SP + 48u, c.V0);
            c.RA = 2147569120u;
            MediEvil_game.func_8003B088(c, m);
            c.T2 = mem.ReadU32(c.SP + 64u);
            c.T1 = mem.ReadU32(c.SP + 60u);
            c.T0 = mem.ReadU32(c.SP + 56u);
L_80014D80:
            c.S1 = c.S1 + 1u;
            // The signed compare ends the scan after T0 entries, and S0 moves 12 bytes per entry.
            c.V0 = (uint)((int)c.S1 < (int)c.T0 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L_80014D94;
            }
            c.S0 = c.S0 + 12u;
            goto L_80014CDC;
L_80014D94:
            c.S0 = c.S0 + 12u;
L_80014D2C:
            c.FP = c.FP + 24u;
            c.S6 = c.S6 + 24u;
            c.T1 = c.T1 + 1u;
            // The outer loop runs for T1 = 0 to 5 with all record cursors moving 24 bytes
            // together; for example, pass T1 = 3 works on the record at table start + 72.
            c.V0 = (uint)((int)c.T1 < 6 ? 1 : 0);
            if (c.V0 == 0u) {
                goto L_80014DB8;
            }
            c.S5 = c.S5 + 24u;
            goto L_80014CA0;
L_80014DB8:
            c.S5 = c.S5 + 24u;
            // func_80043434 gets A0 = 8 and zeros in A1 to A3 and in the stack argument slots at
            // SP+16 and SP+20.
            c.A0 = 8u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            mem.WriteU32(c.SP + 16u, 0u);
            mem.WriteU32(c.SP + 20u, 0u);
            c.RA = 2147569200u;
            MediEvil_game.func_80043434(c, m);
            c.RA = 2147569208u;
            MediEvil_game.func_800434EC(c, m);
            c.V1 = 266u;
            // Every later step reaches the object through this holder slot.
            mem.WriteU32(c.S4, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            c.A0 = 3u;
            // Fixed values go into the block at +48 of the object's +12 structure: halfwords at +0
            // and +8, and bytes at +2, +5, +10, +11 and +14, with 3 written to both +5 and +11.
            mem.WriteU16(c.V0 + 48u, (ushort)c.V1);
            c.V0 = c.V0 + 48u;
            c.V1 = 75u;
            mem.WriteU8(c.V0 + 2u, (byte)c.V1);
            c.V1 = 500u;
            mem.WriteU16(c.V0 + 8u, (ushort)c.V1);
            c.V1 = 57u;
            mem.WriteU8(c.V0 + 10u, (byte)c.V1);
            c.V1 = 6u;
            mem.WriteU8(c.V0 + 5u, (byte)c.A0);
            mem.WriteU8(c.V0 + 11u, (byte)c.A0);
            mem.WriteU8(c.V0 + 14u, (byte)c.V1);
            c.V1 = mem.ReadU32(c.S4);
            c.V0 = mem.ReadU32(c.V1 + 72u);
            // Sets bit 0x2000 of the object's +72 word; func_80014F10 clears it only when it finds
            // a matching record.
            c.V0 = c.V0 | 8192u;
            mem.WriteU32(c.V1 + 72u, c.V0);
            c.A0 = mem.ReadU32(c.S4);
            c.RA = 2147569308u;
            MediEvil_game.func_800429A0(c, m);
            c.A0 = mem.ReadU32(c.S4);
            c.A1 = 1u;
            c.RA = 2147569320u;
            MediEvil_game.func_800428B0(c, m);
            c.A0 = mem.ReadU32(c.S4);
            c.RA = 2147569332u;
            MediEvil_game.func_800439A4(c, m);
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.S4);
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.RA = 2147569352u;
            // func_80047BD0 receives the object in A0 and the context pointer in A1.
            MediEvil_game.func_80047BD0(c, m);
            c.A0 = mem.ReadU32(c.S4);
            c.V1 = 2684289024u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V1 = c.V1 | 65535u;
            // 2684289024 | 65535 is 0x9FFFFFFF, so only bits 0x60000000 of the object's +80 word
            // are cleared.
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 80u, c.V0);
            c.RA = mem.ReadU32(c.SP + 108u);
            c.FP = mem.ReadU32(c.SP + 104u);
            c.S7 = mem.ReadU32(c.SP + 100u);
            c.S6 = mem.ReadU32(c.SP + 96u);
            c.S5 = mem.ReadU32(c.SP + 92u);
            c.S4 = mem.ReadU32(c.SP + 88u);
            c.S3 = mem.ReadU32(c.SP + 84u);
            c.S2 = mem.ReadU32(c.SP + 80u);
            c.S1 = mem.ReadU32(c.SP + 76u);
            c.S0 = mem.ReadU32(c.SP + 72u);
            c.SP = c.SP + 112u;
            return;
        }
    }
}
