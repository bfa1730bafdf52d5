/*
 * Advances a transfer that spans several calls for the state block whose address arrives in c.A0,
 * choosing a step by the byte at +70 and returning 1 or 0 in c.V0. Values 2, 3 and 4 each take
 * bytes from the record pointed to by the word at +60 and store them into a table at the word at
 * +0, +4 or +8, indexed by the byte at +71. The index only moves on when the incoming data matched
 * what was already stored, and the u16 at +238 carries that match state between calls. 1 is
 * returned when +70 holds a value other than 2, 3 or 4, or when the +0 or +4 table has been
 * filled; filling the +8 table sets +70 to 0xFE and returns 0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BEC04(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // c.A1 keeps the state address for the whole method because c.A0 is reused below as a
        // destination pointer.
        c.A1 = c.A0;
        c.V1 = a.ReadU8(c.A1 + 70);
        c.V0 = 3;
        // Value 3 goes to the five-byte table step; below it, values under 4 other than 2, and
        // values above 4, return 1 with nothing changed.
        if (c.V1 == c.V0) {
            c.V0 = (c.V1 < 4) ? 1u : 0u;
            goto L_801BEC88;
        }
        c.V0 = (c.V1 < 4) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 1;
                goto L_801BEE10;
            }
            c.V0 = 1;
            return;
        }
        c.V0 = 2;
        c.V0 = 4;
        if (c.V1 == c.V0) {
            c.V0 = 1;
            goto L_801BEF34;
        }
        c.V0 = 1;
        return;
    L_801BEE10:
        c.V1 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.V1 + 2);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = a.ReadU8(c.V1 + 3);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.A0 = a.ReadU8(c.A1 + 71);
        c.V0 = a.ReadU32(c.A1 + 0);
        // The destination is the u16 slot at the word at +0 plus twice the index at +71, filled
        // from record byte 4 as the high byte and byte 5 as the low byte; 0x12 and 0x34 store
        // 0x1234.
        c.A0 = c.A0 << 1;
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU8(c.V1 + 4);
        c.V1 = a.ReadU8(c.V1 + 5);
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 + c.V0;
        a.WriteU16(c.A0, (ushort)c.V1);
        c.V0 = a.ReadU8(c.A1 + 71);
        c.V1 = a.ReadU32(c.A1 + 0);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        // The slot is read back and compared with the value kept at +238 from the previous call; a
        // difference stores the new value there and returns 0, so the index only advances once two
        // consecutive calls see the same value.
        c.V1 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.A1 + 238);
        if (c.V0 == c.V1) goto L_801BEE84;
        a.WriteU16(c.A1 + 238, (ushort)c.V1);
    L_801BEE7C:
        Interrupts.Poll(c, m);
        c.V0 = 0;
        return;
    L_801BEE84:
        c.V0 = a.ReadU8(c.A1 + 71);
        c.V1 = a.ReadU8(c.A1 + 227);
        // On a match, +238 and +235 are cleared and the index moves on; when it reaches the count
        // at +227 it wraps to 0 and 1 is returned.
        a.WriteU16(c.A1 + 238, (ushort)0);
        a.WriteU8(c.A1 + 235, (byte)0);
        c.V0 = c.V0 + 1;
        a.WriteU8(c.A1 + 71, (byte)c.V0);
        c.V0 = c.V0 & 0xFF;
        c.V0 = (c.V0 < c.V1) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        a.WriteU8(c.A1 + 71, (byte)0);
        goto L_801BF06C;
    L_801BEC88:
        c.A2 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.A2 + 2);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.V0 = a.ReadU8(c.A2 + 3);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        // Value 3: entry n of the table at the word at +4 is five bytes at offset n*5, so index 3
        // is at offset 15.
        c.V1 = a.ReadU8(c.A1 + 71);
        c.A0 = a.ReadU32(c.A1 + 4);
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V1 = a.ReadU8(c.A0);
        c.V0 = a.ReadU8(c.A2 + 4);
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFF;
            goto L_801BED74;
        }
        c.V0 = 0xFFFF;
        c.V0 = a.ReadU8(c.A2 + 5);
        c.V1 = a.ReadU8(c.A0 + 1);
        // Record byte 5 is split: its low seven bits belong in entry byte 1 and its top bit,
        // shifted down from a value under 256, in entry byte 4; 0x85 gives 0x05 and 1.
        c.V0 = c.V0 & 0x7F;
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFF;
            goto L_801BED74;
        }
        c.V0 = 0xFFFF;
        c.V1 = a.ReadU8(c.A0 + 2);
        c.V0 = a.ReadU8(c.A2 + 6);
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFF;
            goto L_801BED74;
        }
        c.V0 = 0xFFFF;
        c.V1 = a.ReadU8(c.A0 + 3);
        c.V0 = a.ReadU8(c.A2 + 7);
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFF;
            goto L_801BED74;
        }
        c.V0 = 0xFFFF;
        c.V0 = a.ReadU8(c.A2 + 5);
        c.V1 = a.ReadU8(c.A0 + 4);
        c.V0 = (uint)((int)c.V0 >> 7);
        if (c.V1 != c.V0) {
            c.V0 = 0xFFFF;
            goto L_801BED74;
        }
        c.V0 = 0xFFFF;
        // +238 becomes 0 when all five bytes already matched and 0xFFFF otherwise.
        a.WriteU16(c.A1 + 238, (ushort)0);
        goto L_801BED9C;
    L_801BED74:
        a.WriteU16(c.A1 + 238, (ushort)c.V0);
    L_801BED9C:
        c.V0 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.V0 + 4);
        a.WriteU8(c.A0, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.V0 + 5);
        c.V0 = c.V0 & 0x7F;
        a.WriteU8(c.A0 + 1, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.V0 + 6);
        a.WriteU8(c.A0 + 2, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.V0 + 7);
        a.WriteU8(c.A0 + 3, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.V0 + 5);
        c.V0 = (uint)((int)c.V0 >> 7);
        a.WriteU8(c.A0 + 4, (byte)c.V0);
        c.V0 = a.ReadU16(c.A1 + 238);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        // After a full match the index advances; reaching the count at +233 wraps it to 0, clears
        // +72 and returns 1.
        c.V0 = a.ReadU8(c.A1 + 71);
        c.V1 = a.ReadU8(c.A1 + 233);
        a.WriteU8(c.A1 + 235, (byte)0);
        c.V0 = c.V0 + 1;
        a.WriteU8(c.A1 + 71, (byte)c.V0);
        c.V0 = c.V0 & 0xFF;
        c.V0 = (c.V0 < c.V1) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        a.WriteU8(c.A1 + 71, (byte)0);
        a.WriteU8(c.A1 + 72, (byte)0);
        goto L_801BF06C;
    L_801BEF34:
        c.A2 = a.ReadU32(c.A1 + 60);
        c.V0 = a.ReadU8(c.A2 + 2);
        if (c.V0 != 0) {
            a.WriteU8(c.A1 + 72, (byte)0);
            goto L_801BEE7C;
        }
        // Each record in the table at the word at +8 takes eight bytes: a byte count at offset 0
        // and a data address at offset 4. A nonzero remaining count at +72 continues the current
        // record with five bytes from record offsets 3 to 7.
        c.V0 = a.ReadU8(c.A1 + 71);
        c.V1 = a.ReadU32(c.A1 + 8);
        c.A0 = a.ReadU8(c.A1 + 72);
        c.V0 = c.V0 << 3;
        if (c.A0 != 0) {
            c.T0 = c.V1 + c.V0;
            c.A3 = 5;
            c.A0 = c.A2 + 3;
            c.A3 = c.A3 - 1;
            goto L_801BF0D0;
        }
        // Starting a record: record byte 4 is its byte count, stored both in the table and at +72,
        // and three data bytes follow from record offsets 5 to 7.
        c.T0 = c.V1 + c.V0;
        c.V0 = a.ReadU8(c.A2 + 4);
        c.A3 = 3;
        a.WriteU8(c.A1 + 72, (byte)c.V0);
        a.WriteU8(c.T0, (byte)c.V0);
        c.V0 = a.ReadU32(c.A1 + 60);
        c.V1 = a.ReadU8(c.A1 + 71);
        c.A0 = c.V0 + 5;
        if (c.V1 == 0) {
            // The first record's data begins right after the table, at the word at +8 plus eight
            // times the record count at +234.
            c.V0 = a.ReadU8(c.A1 + 234);
            c.V1 = a.ReadU32(c.A1 + 8);
            c.V0 = c.V0 << 3;
            goto L_801BF0B0;
        }
        // Later records start after the previous record's data, its length rounded up to a
        // multiple of four: a previous count of 5 at address A gives A + 8.
        c.V0 = a.ReadU8(c.T0 - 8);
        c.V1 = a.ReadU32(c.T0 - 4);
        c.V0 = c.V0 + 3;
        c.V0 = c.V0 & 0x1FC;
    L_801BF0B0:
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.T0 + 4, c.V1);
        c.At = 0x801D0000;
        // The data address is also kept in the global word at 0x801D0000 + 19792, which the loop
        // uses as its write cursor across calls.
        a.WriteU32(c.At + 19792, c.V1);
        c.A3 = c.A3 - 1;
    L_801BF0D0:
        c.V0 = 0xFFFFFFFF;
        if (c.A3 != c.V0) {
            c.T0 = c.A1 + 227;
            c.T2 = 0xFFFF;
            c.A2 = 0x801D0000;
            c.A2 = c.A2 + 19792;
            c.T1 = 0xFFFFFFFF;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A1 + 72);
                if (c.V0 == 0) goto L_801BF054;
                c.V1 = 0x801D0000;
                c.V1 = a.ReadU32(c.V1 + 19792);
                // The cursor must stay below the address of offset 227 in the state block; past
                // it, the index and remaining count are reset and 0 is returned.
                c.V0 = (c.V1 < c.T0) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 0;
                    goto L_801BF1D8;
                }
                c.V0 = 0;
                c.V1 = a.ReadU8(c.V1 + 0);
                c.V0 = a.ReadU8(c.A0);
                // A byte that differs from what is already at the cursor sets +238 to 0xFFFF,
                // marking the record as not confirmed, before the new byte is written.
                if (c.V1 != c.V0) a.WriteU16(c.A1 + 238, (ushort)c.T2);
                c.V0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU8(c.A0);
                c.A0 = c.A0 + 1;
                a.WriteU8(c.V0, (byte)c.V1);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.A2, c.V0);
                c.V0 = a.ReadU8(c.A1 + 72);
                c.A3 = c.A3 - 1;
                c.V0 = c.V0 - 1;
                a.WriteU8(c.A1 + 72, (byte)c.V0);
            } while (c.A3 != c.T1);
        }
        // While bytes are still owed, 0 is returned and the next call continues the record.
        c.V0 = a.ReadU8(c.A1 + 72);
        if (c.V0 != 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
    L_801BF054:
        c.V0 = a.ReadU16(c.A1 + 238);
        if (c.V0 != 0) {
            c.V0 = 0;
            a.WriteU16(c.A1 + 238, (ushort)0);
            a.WriteU8(c.A1 + 72, (byte)0);
            return;
        }
        c.V0 = 0;
        // After the last record, at the count in +234, +73 is set to 6 and +70 to 0xFE; otherwise
        // the next record starts on the next call.
        c.V0 = a.ReadU8(c.A1 + 71);
        c.V1 = a.ReadU8(c.A1 + 234);
        c.V0 = c.V0 + 1;
        a.WriteU8(c.A1 + 71, (byte)c.V0);
        c.V0 = c.V0 & 0xFF;
        c.V0 = (c.V0 < c.V1) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0;
            c.V1 = 6;
            a.WriteU8(c.A1 + 73, (byte)c.V1);
            c.V1 = 0xFE;
            a.WriteU8(c.A1 + 70, (byte)c.V1);
            a.WriteU8(c.A1 + 235, (byte)0);
            return;
        }
        c.V0 = 0;
        a.WriteU8(c.A1 + 72, (byte)0);
        a.WriteU8(c.A1 + 235, (byte)0);
        return;
    L_801BF1D8:
        a.WriteU8(c.A1 + 71, (byte)0);
        a.WriteU8(c.A1 + 72, (byte)0);
        return;
    L_801BF06C:
        c.V0 = 1;
    }
}
