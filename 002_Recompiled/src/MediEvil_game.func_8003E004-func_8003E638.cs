/*
 * Chooses and tracks a nearest point for an object: each object keeps a count byte at +22 and, at
 * +28, an array of 4-byte entries whose u16 at +2 indexes 12-byte records; each record has a point
 * count at +0 and, at +8, a pointer to 8-byte points of three signed 16-bit coordinates.
 * func_8003E004 builds the array and picks the entry whose middle point scores lowest through
 * func_8009B1AC against the position at offset 36 of the block pointed to by word 528482304+164.
 * func_8003E2C0 reallocates the array and turns stored IDs into record indices. func_8003E430 then
 * picks the single closest point, and func_8003E638 runs a handler loop over an 8-byte-entry
 * table.
 */
namespace Recompiled;

using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E004(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // The 80-byte frame holds callee registers at 48..72, the output word of func_80068ED0 at
        // 16 and three coordinate differences at 32..40.
        c.SP = c.SP - 80u;
        ps.WriteU32(c.SP + 56u, c.S2);
        c.S2 = c.A0;
        c.A0 = 2u;
        ps.WriteU32(c.SP + 60u, c.S3);
        c.S3 = 0u;
        ps.WriteU32(c.SP + 64u, c.S4);
        // S4 is completed to 0x7FFFFFFF, the largest positive int, by the OR further down, so any
        // smaller func_8009B1AC result replaces it.
        c.S4 = 2147418112u;
        c.A2 = 0u;
        // A1 becomes the shared block pointer; adding 36 gives the position that is passed to
        // func_80068ED0 and compared against below.
        c.A1 = 528482304u;
        c.A1 = ps.ReadU32(c.A1 + 164u);
        c.A3 = c.SP + 16u;
        ps.WriteU32(c.SP + 72u, c.RA);
        ps.WriteU32(c.SP + 68u, c.S5);
        ps.WriteU32(c.SP + 52u, c.S1);
        ps.WriteU32(c.SP + 48u, c.S0);
        c.A1 = c.A1 + 36u;
        c.RA = 2147737676u;
        // Called with A0=2, A2=0 and A3 pointing at SP+16; the word it leaves there is used as a
        // row index right after.
        func_80068ED0(c, m);
        c.V0 = 2148466688u;
        // Word +24 of this global is the root for both tables read below; 2148466688-4484 later
        // reads the same word.
        c.S5 = c.V0 - 4508u;
        c.A0 = ps.ReadU32(c.SP + 16u);
        c.V1 = ps.ReadU32(c.S5 + 24u);
        // The index is scaled by 5 then 4, giving 20-byte rows: index 3 lands at byte 60 of the
        // table at *(*(S5+24)+88)+12.
        c.V0 = c.A0 << 2;
        c.V1 = ps.ReadU32(c.V1 + 88u);
        c.V0 = c.V0 + c.A0;
        c.V1 = ps.ReadU32(c.V1 + 12u);
        c.V0 = c.V0 << 2;
        c.S1 = c.V1 + c.V0;
        c.A0 = ps.ReadU8(c.S1 + 2u);
        c.A1 = 0u;
        // Requests count*4 bytes from func_800A403C, one 4-byte entry per count; the returned
        // pointer becomes the entry array at +28.
        c.A0 = c.A0 << 2;
        c.RA = 2147737732u;
        func_800A403C(c, m);
        ps.WriteU32(c.S2 + 28u, c.V0);
        c.V0 = ps.ReadU8(c.S1 + 2u);
        c.S4 = c.S4 | 65535u;
        // The same count goes to +22, which the other functions read as a signed byte.
        ps.WriteU8(c.S2 + 22u, (byte)c.V0);
        c.V0 = ps.ReadU8(c.S1 + 2u);
        // With a count of 0 no entry is written and S3 stays 0, so selection index 0 is stored
        // below.
        if (c.V0 == 0) {
            c.S0 = 0u;
        } else {
            c.S0 = 0u;
            do {
                // Gives pending interrupts a chance to run on each pass.
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.S2 + 28u);
                c.A0 = c.S0 << 2;
                c.V0 = c.A0 + c.V0;
                // Entry layout: u16 0 at +0, then at +2 a record index copied from the byte list
                // at *(*(S1+12)) offset S0.
                ps.WriteU16(c.V0, 0);
                c.V0 = ps.ReadU32(c.S1 + 12u);
                c.A1 = 528482304u;
                c.A1 = ps.ReadU32(c.A1 + 164u);
                c.V0 = ps.ReadU32(c.V0);
                c.V1 = ps.ReadU32(c.S2 + 28u);
                c.V0 = c.V0 + c.S0;
                c.V0 = ps.ReadU8(c.V0);
                c.V1 = c.A0 + c.V1;
                ps.WriteU16(c.V1 + 2u, (ushort)(c.V0 & 0xFFFFu));
                c.V0 = ps.ReadU32(c.S2 + 28u);
                c.V1 = ps.ReadU32(c.S5 + 24u);
                c.A0 = c.A0 + c.V0;
                c.A0 = ps.ReadU16(c.A0 + 2u);
                // The record sits at *(*(S5+24)+96)+12 plus index*12 (index*3*4); index 5 gives
                // offset 60.
                c.V1 = ps.ReadU32(c.V1 + 96u);
                c.V0 = (uint)((int)c.A0 << 1);
                c.V0 = c.V0 + c.A0;
                c.A0 = ps.ReadU32(c.V1 + 12u);
                c.V0 = (uint)((int)c.V0 << 2);
                c.A0 = c.A0 + c.V0;
                c.V0 = ps.ReadU8(c.A0);
                c.V1 = ps.ReadU32(c.A0 + 8u);
                // Record byte 0 is a point count; halving and scaling by 8 selects the middle
                // point, e.g. count 5 gives point 2 at offset 16 from the point array.
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V0 = (uint)((int)c.V0 << 3);
                c.V0 = c.V0 + c.V1;
                // Each axis difference is position minus the sign-extended point coordinate,
                // squared through the 64-bit product kept in LO.
                c.V1 = (uint)(short)ps.ReadU16(c.V0);
                c.V0 = ps.ReadU32(c.A1 + 36u);
                c.V0 = c.V0 - c.V1;
                long _product1 = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)_product1;
                c.HI = (uint)(_product1 >> 32);
                ps.WriteU32(c.SP + 32u, c.V0);
                c.V0 = ps.ReadU8(c.A0);
                c.V1 = ps.ReadU32(c.A0 + 8u);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V0 = (uint)((int)c.V0 << 3);
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)ps.ReadU16(c.V0 + 2u);
                c.V0 = ps.ReadU32(c.A1 + 40u);
                c.A3 = c.LO;
                c.V0 = c.V0 - c.V1;
                long _product2 = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)_product2;
                c.HI = (uint)(_product2 >> 32);
                ps.WriteU32(c.SP + 36u, c.V0);
                c.V0 = ps.ReadU8(c.A0);
                c.V1 = ps.ReadU32(c.A0 + 8u);
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V0 = (uint)((int)c.V0 << 3);
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)ps.ReadU16(c.V0 + 4u);
                c.V0 = ps.ReadU32(c.A1 + 44u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long _product3 = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)_product3;
                c.HI = (uint)(_product3 >> 32);
                ps.WriteU32(c.SP + 40u, c.V0);
                // The sum of the three squares is handed to func_8009B1AC and its result is the
                // score being minimized.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 2147738012u;
                func_8009B1AC(c, m);
                c.V1 = c.V0;
                // A strict signed less-than, so among equal scores the earliest entry keeps the
                // selection in S3.
                c.V0 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
                if (c.V0 != 0) {
                    c.S3 = c.S0;
                    c.S4 = c.V1;
                }
                c.V0 = ps.ReadU8(c.S1 + 2u);
                c.S0 = c.S0 + 1;
                c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
            } while (c.V0 != 0);
        }
        // Bit value 2 of the u16 flags at +20 chooses how the current selection is initialized:
        // with +0=1 and the last point, or with +0=0 and point 0.
        c.V0 = ps.ReadU16(c.S2 + 20u);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.A1 = 2148466688u;
            ps.WriteU16(c.S2 + 0u, (ushort)c.V0);
            // Shifting left 24 then arithmetic right 22 sign-extends the byte index and multiplies
            // it by 4, e.g. 3 becomes 12.
            c.V0 = c.S3 << 24;
            c.V1 = ps.ReadU32(c.S2 + 28u);
            c.V0 = (uint)((int)c.V0 >> 22);
            ps.WriteU8(c.S2 + 2u, (byte)c.S3);
            c.V0 = c.V0 + c.V1;
            c.A0 = ps.ReadU16(c.V0 + 2u);
            c.V0 = ps.ReadU32(c.A1 - 4484u);
            c.V1 = (uint)((int)c.A0 << 1);
            c.V0 = ps.ReadU32(c.V0 + 96u);
            c.V1 = c.V1 + c.A0;
            c.V0 = ps.ReadU32(c.V0 + 12u);
            c.V1 = (uint)((int)c.V1 << 2);
            c.V0 = c.V0 + c.V1;
            // The chosen record pointer goes to +4; +3 gets its point count minus 1, so a count of
            // 0 stores 255 as a byte.
            ps.WriteU32(c.S2 + 4u, c.V0);
            c.V0 = ps.ReadU8(c.V0);
            c.V0 = c.V0 - 1;
            ps.WriteU8(c.S2 + 3u, (byte)c.V0);
            goto L0;
        }
        c.A0 = 2148466688u;
        c.V0 = c.S3 << 24;
        c.V1 = ps.ReadU32(c.S2 + 28u);
        c.V0 = (uint)((int)c.V0 >> 22);
        // In this branch +3 is 0, starting at the first point of the chosen record.
        ps.WriteU16(c.S2 + 0u, 0);
        ps.WriteU8(c.S2 + 2u, (byte)c.S3);
        c.A0 = ps.ReadU32(c.A0 - 4484u);
        c.V0 = c.V0 + c.V1;
        c.V1 = ps.ReadU32(c.A0 + 96u);
        c.A0 = ps.ReadU16(c.V0 + 2u);
        c.V0 = (uint)((int)c.A0 << 1);
        c.V0 = c.V0 + c.A0;
        c.V1 = ps.ReadU32(c.V1 + 12u);
        c.V0 = (uint)((int)c.V0 << 2);
        ps.WriteU8(c.S2 + 3u, 0);
        c.V1 = c.V1 + c.V0;
        ps.WriteU32(c.S2 + 4u, c.V1);
        L0:
        c.A0 = 528482304u;
        c.A0 = ps.ReadU32(c.A0 + 164u);
        // func_8003E430 runs only when the word at +128 of the block is nonzero; it dereferences
        // that word to read a u16 at +66.
        c.V0 = ps.ReadU32(c.A0 + 128u);
        if (c.V0 == 0) {
            c.A0 = c.A0 + 36u;
        } else {
            c.A0 = c.A0 + 36u;
            c.A1 = c.S2;
            c.RA = 2147738268u;
            func_8003E430(c, m);
        }
        // Callee registers and the stack pointer are restored in reverse of the prologue.
        c.RA = ps.ReadU32(c.SP + 72u);
        c.S5 = ps.ReadU32(c.SP + 68u);
        c.S4 = ps.ReadU32(c.SP + 64u);
        c.S3 = ps.ReadU32(c.SP + 60u);
        c.S2 = ps.ReadU32(c.SP + 56u);
        c.S1 = ps.ReadU32(c.SP + 52u);
        c.S0 = ps.ReadU32(c.SP + 48u);
        c.SP = c.SP + 80u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E2C0(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // The 40-byte frame only holds the saved callee registers at 16..32.
        c.SP = c.SP - 40u;
        ps.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A1 = 0u;
        c.V0 = 2148466688u;
        ps.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.V0 - 4508u;
        ps.WriteU32(c.SP + 32u, c.RA);
        ps.WriteU32(c.SP + 24u, c.S2);
        ps.WriteU32(c.SP + 16u, c.S0);
        c.V0 = ps.ReadU32(c.S3 + 24u);
        c.A0 = (uint)(sbyte)ps.ReadU8(c.S1 + 22u);
        c.V0 = ps.ReadU32(c.V0 + 96u);
        // S2 is the number of 12-byte records, read from byte +8 of the record table header; it
        // bounds each search below.
        c.S2 = ps.ReadU8(c.V0 + 8u);
        c.A0 = c.A0 << 2;
        c.RA = 2147738372u;
        // A new array of signed count*4 bytes is requested; the count is read again after each
        // call.
        func_800A403C(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.A2 = (uint)(sbyte)ps.ReadU8(c.S1 + 22u);
        c.A1 = ps.ReadU32(c.S1 + 28u);
        c.A2 = c.A2 << 2;
        c.RA = 2147738396u;
        // Passes the new buffer, the old array pointer and the byte size to func_800234C4 before
        // +28 is switched to the new buffer.
        func_800234C4(c, m);
        c.V0 = (uint)(sbyte)ps.ReadU8(c.S1 + 22u);
        c.A3 = 0u;
        // With a count of 0 the remapping loop is skipped.
        if (c.V0 == 0) {
            ps.WriteU32(c.S1 + 28u, c.S0);
        } else {
            ps.WriteU32(c.S1 + 28u, c.S0);
            c.T1 = c.S3;
            do {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.T1 + 24u);
                c.V0 = ps.ReadU32(c.V0 + 96u);
                // The record cursor A2 restarts at the first record for every entry.
                c.A2 = ps.ReadU32(c.V0 + 12u);
                if (c.S2 == 0) {
                    c.A1 = 0u;
                } else {
                    c.A1 = 0u;
                    c.T0 = c.A3 << 2;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU32(c.S1 + 28u);
                        // Records are matched on their u16 at +6 against the entry's value at +2;
                        // the first match overwrites it with the record index, e.g. an entry
                        // holding 40 with record 3 carrying 40 at +6 becomes 3.
                        c.V1 = ps.ReadU16(c.A2 + 6u);
                        c.A0 = c.T0 + c.V0;
                        c.V0 = ps.ReadU16(c.A0 + 2u);
                        if (c.V1 == c.V0) {
                            ps.WriteU16(c.A0 + 2u, (ushort)(c.A1 & 0xFFFFu));
                            goto L0;
                        }
                        // An entry with no matching record keeps its old value.
                        c.A1 = c.A1 + 1;
                        c.V0 = (uint)(c.A1 < c.S2 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A2 = c.A2 + 12u;
                    }
                    c.A2 = c.A2 + 12u;
                }
                L0:
                c.V0 = (uint)(sbyte)ps.ReadU8(c.S1 + 22u);
                c.A3 = c.A3 + 1;
                c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
            } while (c.V0 != 0);
        }
        // Bit value 4 of the flags at +20 makes the last entry the current selection; otherwise
        // the selection fields are zeroed.
        c.V0 = ps.ReadU16(c.S1 + 20u);
        c.V0 = c.V0 & 4u;
        if (c.V0 == 0) {
            c.V1 = 1u;
        } else {
            c.V1 = 1u;
            // +2 gets count minus 1, the last entry: count 4 selects entry 3 at byte offset 12.
            c.V0 = ps.ReadU8(c.S1 + 22u);
            c.A1 = 2148466688u;
            ps.WriteU16(c.S1 + 0u, (ushort)c.V1);
            c.V1 = ps.ReadU32(c.S1 + 28u);
            c.V0 = c.V0 - 1;
            ps.WriteU8(c.S1 + 2u, (byte)c.V0);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 22);
            c.V0 = c.V0 + c.V1;
            c.A0 = ps.ReadU16(c.V0 + 2u);
            c.V0 = ps.ReadU32(c.A1 - 4484u);
            c.V1 = (uint)((int)c.A0 << 1);
            c.V0 = ps.ReadU32(c.V0 + 96u);
            c.V1 = c.V1 + c.A0;
            c.V0 = ps.ReadU32(c.V0 + 12u);
            c.V1 = (uint)((int)c.V1 << 2);
            c.V0 = c.V0 + c.V1;
            ps.WriteU32(c.S1 + 4u, c.V0);
            c.V0 = ps.ReadU8(c.V0);
            c.V0 = c.V0 - 1;
            // +3 gets the last point of that record, point count minus 1.
            ps.WriteU8(c.S1 + 3u, (byte)c.V0);
            goto L1;
        }
        // Only +0, +2 and +3 are cleared; the pointer at +4 keeps its previous value.
        ps.WriteU16(c.S1 + 0u, 0);
        ps.WriteU8(c.S1 + 2u, 0);
        ps.WriteU8(c.S1 + 3u, 0);
        L1:
        c.RA = ps.ReadU32(c.SP + 32u);
        c.S3 = ps.ReadU32(c.SP + 28u);
        c.S2 = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E430(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // The 88-byte frame holds a three-word vector at 16..24, output from func_8003B088 at 32
        // and a copy of T0 at 40.
        c.SP = c.SP - 88u;
        c.T0 = c.A0;
        ps.WriteU32(c.SP + 72u, c.S6);
        c.S6 = c.A1;
        ps.WriteU32(c.SP + 80u, c.FP);
        // FP holds the best score, starting at 0xFFFFFFFF under unsigned comparison; S7 records
        // whether a point outside the 1024..3072 band has been seen.
        c.FP = 4294967295u;
        ps.WriteU32(c.SP + 76u, c.S7);
        c.S7 = 0u;
        ps.WriteU32(c.SP + 84u, c.RA);
        ps.WriteU32(c.SP + 68u, c.S5);
        ps.WriteU32(c.SP + 64u, c.S4);
        ps.WriteU32(c.SP + 60u, c.S3);
        ps.WriteU32(c.SP + 56u, c.S2);
        ps.WriteU32(c.SP + 52u, c.S1);
        ps.WriteU32(c.SP + 48u, c.S0);
        // The entry count is signed, so zero or negative skips both loops and leaves the selection
        // fields untouched.
        c.V0 = (uint)(sbyte)ps.ReadU8(c.S6 + 22u);
        if ((int)c.V0 <= 0) {
            c.S5 = c.S7;
        } else {
            c.S5 = c.S7;
            c.V0 = c.S5 << 2;
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = 2148466688u;
                c.V1 = ps.ReadU32(c.S6 + 28u);
                c.T1 = c.T1 - 4508u;
                c.V0 = c.V0 + c.V1;
                // Same record lookup as in func_8003E004: table at *(root+96)+12 plus record
                // index*12.
                c.A0 = ps.ReadU16(c.V0 + 2u);
                c.V1 = ps.ReadU32(c.T1 + 24u);
                c.V0 = (uint)((int)c.A0 << 1);
                c.V1 = ps.ReadU32(c.V1 + 96u);
                c.V0 = c.V0 + c.A0;
                c.V1 = ps.ReadU32(c.V1 + 12u);
                c.V0 = (uint)((int)c.V0 << 2);
                c.S4 = c.V1 + c.V0;
                c.V0 = ps.ReadU8(c.S4);
                c.S1 = ps.ReadU32(c.S4 + 8u);
                if (c.V0 == 0) {
                    c.S3 = 0u;
                } else {
                    c.S3 = 0u;
                    // S0 runs 4 bytes ahead of S1, so S0-2 reads the y and S0 the z coordinate of
                    // the current point.
                    c.S0 = c.S1 + 4u;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Each difference is arithmetically shifted right by 4 before squaring: a
                        // difference of 320 becomes 20 and contributes 400.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1);
                        c.V1 = ps.ReadU32(c.T0);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        long _product4 = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)_product4;
                        c.HI = (uint)(_product4 >> 32);
                        ps.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = (uint)(short)ps.ReadU16(c.S0 - 2u);
                        c.V1 = ps.ReadU32(c.T0 + 4u);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        long _product5 = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)_product5;
                        c.HI = (uint)(_product5 >> 32);
                        ps.WriteU32(c.SP + 20u, c.V0);
                        c.V1 = ps.ReadU32(c.T0 + 8u);
                        c.V0 = (uint)(short)ps.ReadU16(c.S0);
                        c.V0 = c.V0 - c.V1;
                        c.A0 = c.LO;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        ps.WriteU32(c.SP + 24u, c.V0);
                        long _product6 = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)_product6;
                        c.HI = (uint)(_product6 >> 32);
                        // The scratch vector is overwritten with the raw point coordinates, which
                        // func_8003B088 receives along with the block position in A0, the output
                        // pointer SP+32 in A2 and A3=0.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1);
                        ps.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = (uint)(short)ps.ReadU16(c.S0 - 2u);
                        c.A2 = c.SP + 32u;
                        ps.WriteU32(c.SP + 20u, c.V0);
                        c.V0 = (uint)(short)ps.ReadU16(c.S0);
                        c.A3 = 0u;
                        // T0 is kept in the frame across func_8003B088 and reloaded after it,
                        // since the callee may overwrite it.
                        ps.WriteU32(c.SP + 40u, c.T0);
                        ps.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = c.A1 + c.A0;
                        c.A0 = 528482304u;
                        c.A0 = ps.ReadU32(c.A0 + 164u);
                        c.A1 = c.SP + 16u;
                        c.A0 = c.A0 + 36u;
                        c.V1 = c.LO;
                        // S2 is the unsigned score: the sum of the three squared, shifted
                        // differences.
                        c.S2 = c.V0 + c.V1;
                        c.RA = 2147738980u;
                        func_8003B088(c, m);
                        c.V0 = 528482304u;
                        c.V0 = ps.ReadU32(c.V0 + 164u);
                        c.V1 = ps.ReadU32(c.V0 + 128u);
                        // The u16 at SP+34 minus the u16 at +66 of the word at block+128 is
                        // wrapped into 0..4095 and written back.
                        c.V0 = ps.ReadU16(c.SP + 34u);
                        c.V1 = ps.ReadU16(c.V1 + 66u);
                        c.T0 = ps.ReadU32(c.SP + 40u);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 & 4095u;
                        ps.WriteU16(c.SP + 34u, (ushort)(c.V0 & 0xFFFFu));
                        // Subtracting 1024 and testing unsigned below 2049 is true only for
                        // 1024..3072; values 0..1023 wrap to huge numbers and fail like
                        // 3073..4095.
                        c.V0 = c.V0 - 1024u;
                        c.V0 = (uint)(c.V0 < 2049u ? 1 : 0);
                        // A point inside the band is compared only while S7 is still 0.
                        if (c.V0 != 0) {
                            c.V0 = 1u;
                        } else {
                            c.V0 = 1u;
                            // The first point outside the band resets FP and sets S7, discarding
                            // any in-band pick; afterwards only out-of-band points compete.
                            if (c.S7 != 0) {
                                c.V0 = (uint)(c.S2 < c.FP ? 1 : 0);
                                goto L1;
                            }
                            c.V0 = (uint)(c.S2 < c.FP ? 1 : 0);
                            c.FP = 4294967295u;
                            c.S7 = 1u;
                            goto L0;
                        }
                        if (c.S7 == c.V0) {
                            goto L2;
                        }
                        L0:
                        c.V0 = (uint)(c.S2 < c.FP ? 1 : 0);
                        L1:
                        if (c.V0 != 0) {
                            c.FP = c.S2;
                            ps.WriteU8(c.S6 + 2u, (byte)c.S5);
                            ps.WriteU8(c.S6 + 3u, (byte)c.S3);
                            ps.WriteU32(c.S6 + 4u, c.S4);
                            ps.WriteU32(c.S6 + 8u, c.S1);
                        }
                        L2:
                        c.S3 = c.S3 + 1;
                        c.S0 = c.S0 + 8u;
                        c.V0 = ps.ReadU8(c.S4);
                        // Signed compare against the record's point count ends the inner loop.
                        c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 + 8u;
                    }
                    c.S1 = c.S1 + 8u;
                }
                c.V0 = (uint)(sbyte)ps.ReadU8(c.S6 + 22u);
                c.S5 = c.S5 + 1;
                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = c.S5 << 2;
            }
            c.V0 = c.S5 << 2;
        }
        c.RA = ps.ReadU32(c.SP + 84u);
        c.FP = ps.ReadU32(c.SP + 80u);
        c.S7 = ps.ReadU32(c.SP + 76u);
        c.S6 = ps.ReadU32(c.SP + 72u);
        c.S5 = ps.ReadU32(c.SP + 68u);
        c.S4 = ps.ReadU32(c.SP + 64u);
        c.S3 = ps.ReadU32(c.SP + 60u);
        c.S2 = ps.ReadU32(c.SP + 56u);
        c.S1 = ps.ReadU32(c.SP + 52u);
        c.S0 = ps.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E638(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;
        // The 32-byte frame holds RA, S1 and S0.
        c.SP = c.SP - 32u;
        c.V0 = 528482304u;
        c.V0 = ps.ReadU32(c.V0 + 164u);
        c.V1 = 2147745792u;
        ps.WriteU32(c.SP + 24u, c.RA);
        ps.WriteU32(c.SP + 20u, c.S1);
        ps.WriteU32(c.SP + 16u, c.S0);
        c.V0 = ps.ReadU32(c.V0 + 8u);
        // S1 is used only in the comparison against entry 12's handler further down.
        c.S1 = c.V1 + 1668u;
        // S0 comes from *(*(block+8)+120); its word at +12 is a table of 8-byte entries and its
        // words at +4 and +8 are optional handlers.
        c.S0 = ps.ReadU32(c.V0 + 120u);
        do {
            Interrupts.Poll(c, m);
            c.A0 = 528482304u;
            c.A0 = ps.ReadU32(c.A0 + 164u);
            // The u16 at +98 is decremented on every pass, wrapping from 0 to 65535.
            c.V0 = ps.ReadU16(c.A0 + 98u);
            c.V1 = (uint)(sbyte)ps.ReadU8(c.A0 + 93u);
            c.V0 = c.V0 - 1;
            // A nonzero byte at +93 runs the setup below once and is then cleared.
            if (c.V1 == 0) {
                ps.WriteU16(c.A0 + 98u, (ushort)(c.V0 & 0xFFFFu));
            } else {
                ps.WriteU16(c.A0 + 98u, (ushort)(c.V0 & 0xFFFFu));
                ps.WriteU8(c.A0 + 93u, 0);
                c.A0 = 528482304u;
                c.A0 = ps.ReadU32(c.A0 + 164u);
                // The entry is table plus signed index at +92 times 8; its byte +6 is copied to
                // +94.
                c.V0 = (uint)(sbyte)ps.ReadU8(c.A0 + 92u);
                c.V1 = ps.ReadU32(c.S0 + 12u);
                c.V0 = (uint)((int)c.V0 << 3);
                c.V0 = c.V0 + c.V1;
                c.V0 = ps.ReadU8(c.V0 + 6u);
                ps.WriteU8(c.A0 + 94u, (byte)c.V0);
                c.V0 = 528482304u;
                c.V0 = ps.ReadU32(c.V0 + 164u);
                // If the pointer at +116 is set, entry byte +4 is stored at its +32 unless
                // negative as a signed byte, so 0xFF leaves it unchanged.
                c.A0 = ps.ReadU32(c.V0 + 116u);
                if (c.A0 != 0) {
                    c.V0 = (uint)(sbyte)ps.ReadU8(c.V0 + 92u);
                    c.V1 = ps.ReadU32(c.S0 + 12u);
                    c.V0 = (uint)((int)c.V0 << 3);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(sbyte)ps.ReadU8(c.V0 + 4u);
                    c.V0 = ps.ReadU8(c.V0 + 4u);
                    if ((int)c.V1 >= 0) {
                        ps.WriteU8(c.A0 + 32u, (byte)c.V0);
                    }
                }
                c.V1 = 528482304u;
                c.V1 = ps.ReadU32(c.V1 + 164u);
                c.A0 = (uint)(sbyte)ps.ReadU8(c.V1 + 92u);
                c.V0 = 1u;
                // Indices 1 and 12 get extra work; every other index goes straight to the +4
                // handler.
                if (c.A0 == c.V0) {
                    c.V0 = 12u;
                } else {
                    c.V0 = 12u;
                    if (c.A0 != c.V0) {
                        goto L0;
                    }
                    // Table word +96 is word 0 of entry 12 (12*8), its handler; func_800407F4 runs
                    // only when that handler equals S1.
                    c.V0 = ps.ReadU32(c.S0 + 12u);
                    c.V0 = ps.ReadU32(c.V0 + 96u);
                    if (c.V0 != c.S1) {
                        goto L0;
                    }
                    c.RA = 2147739440u;
                    func_800407F4(c, m);
                    goto L0;
                }
                c.V0 = ps.ReadU32(c.V1 + 140u);
                if (c.V0 != 0) {
                    c.RA = 2147739472u;
                    func_800A43B8(c, m);
                    c.V1 = 3054174208u;
                    c.V1 = c.V1 | 24759u;
                    // Multiply-high by 0xB60B60B7, add, shift by 6 and correct the sign divides by
                    // 90 toward zero; q*3*15*2 rebuilds q*90, so the byte stores the remainder
                    // plus 45, e.g. 200 gives 20+45=65.
                    long _product7 = (long)(int)c.V0 * (int)c.V1;
                    c.LO = (uint)_product7;
                    c.HI = (uint)(_product7 >> 32);
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.A1 = c.HI;
                    c.A0 = c.A1 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 6);
                    c.A0 = c.A0 - c.V1;
                    c.V1 = (uint)((int)c.A0 << 1);
                    c.V1 = c.V1 + c.A0;
                    c.A0 = (uint)((int)c.V1 << 4);
                    c.A0 = c.A0 - c.V1;
                    c.A0 = (uint)((int)c.A0 << 1);
                    c.V1 = 528482304u;
                    c.V1 = ps.ReadU32(c.V1 + 164u);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = ps.ReadU32(c.V1 + 140u);
                    c.V0 = c.V0 + 45u;
                    ps.WriteU8(c.V1 + 76u, (byte)c.V0);
                }
                L0:
                c.V0 = ps.ReadU32(c.S0 + 4u);
                if (c.V0 != 0) {
                    c.RA = 2147739572u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            // The handler at +8 is dispatched on every pass when set.
            c.V0 = ps.ReadU32(c.S0 + 8u);
            if (c.V0 != 0) {
                c.RA = 2147739596u;
                Dispatcher.Call(c, m, c.V0);
            }
            // The index is read again here, after the calls above, so the entry used is the one
            // current at this point.
            c.V0 = 528482304u;
            c.V0 = ps.ReadU32(c.V0 + 164u);
            c.V0 = (uint)(sbyte)ps.ReadU8(c.V0 + 92u);
            c.V1 = ps.ReadU32(c.S0 + 12u);
            c.V0 = (uint)((int)c.V0 << 3);
            c.A0 = c.V0 + c.V1;
            c.V1 = (uint)(sbyte)ps.ReadU8(c.A0 + 5u);
            c.V0 = 4294967294u;
            // An entry whose signed byte +5 is -2 ends the loop without calling its handler.
            if (c.V1 == c.V0) {
                break;
            }
            c.V0 = ps.ReadU32(c.A0 + 0u);
            c.RA = 2147739656u;
            // The entry handler runs and the loop repeats while the V0 it leaves is nonzero.
            Dispatcher.Call(c, m, c.V0);
        } while (c.V0 != 0);
        c.RA = ps.ReadU32(c.SP + 24u);
        c.S1 = ps.ReadU32(c.SP + 20u);
        c.S0 = ps.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
    }

}
