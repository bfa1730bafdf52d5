/*
 * Processes one byte of a byte stream that is laid out in lines and, when S4 is zero, measures the
 * collected lines and builds the laid-out block. The byte in V1 drives the first part. A 37 pulls
 * one or two more bytes through the cursor pointer held at SP+224, and zero ends a line. Any other
 * value adds its width from a per-byte table to S6 and counts one in S3; when S6 passes the limit
 * at SP+192, the cursor at SP+72 walks back to the last byte 32. Line ends update maxima kept in
 * the shared 272-byte stack frame, may append 24-byte records to the table from SP+84 to SP+76,
 * and hand a pending mark to the latest unmarked record. A nonzero S4 passes control to
 * func_8005F7B4; otherwise one block is sized, obtained through func_800A403C and kept at GP+1552,
 * filled with regions, size and position, given per-line objects through func_800A6758 and
 * func_800A78C0 and placed records, and finally func_800A42B4 receives S5 before the saved
 * registers are restored.
 */
namespace Recompiled;
using global::System;
using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Memory;
using global::ZalriVel.Runtime.Context;
/// <summary>Static game code: PlayStation decompilation of the game.</summary>
public static partial class MediEvil_game
{
    
    /// <summary>Original Entry Point: 0x8005FF80</summary>
    /// <param name="c">Initial CPU context.</param>
    /// <param name="m">Instance memory.</param>

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005FF80(CpuContext c, IMemory m)
    {
        // PSMemory supplies the typed byte, halfword and word reads used throughout; every address
        // is a 32-bit unsigned sum, so large offsets wrap around and act as subtractions.
        PSMemory a = (PSMemory)m;
        // V1 carries the byte being processed. The value 37 takes a path that reads further bytes
        // through the pointer stored at SP+224; every other value, zero included, is handled
        // further down.
        c.V0 = 37u;
        if(c.V1 != c.V0)
        {
            c.V0 = 35u;
        }
        else
        {
            c.V0 = 35u;
            // SP+224 holds the address of a cursor word, not the cursor itself. T3 keeps that
            // address so each advance can be written back through it, and V1 is the cursor, stored
            // one byte further on whichever byte is found.
            c.T3 = a.ReadU32((uint)(c.SP + 224u));
            c.V1 = a.ReadU32((uint)(c.T3));
            c.A0 = a.ReadU8((uint)(c.V1));
            c.V1 = (uint)(c.V1 + 1u);
            // After 37, a byte 35 counts as one visible byte: S3 gains one and S6 gains a fixed 24
            // instead of a table width. Every other byte goes through the else branch, which jumps
            // away before that increment.
            if(c.A0 == c.V0)
            {
                a.WriteU32((uint)(c.T3), c.V1);
            }
            else
            {
                a.WriteU32((uint)(c.T3), c.V1);
                c.V0 = 106u;
                // Only 106 reads a second byte. When that byte is 114, the word at SP+104 is set
                // to 1; either way T2 is left at 1 and S3 and S6 stay unchanged.
                if(c.A0 != c.V0) goto L_CheckFlags;
                c.V0 = a.ReadU8((uint)(c.V1));
                c.V1 = (uint)(c.V1 + 1u);
                a.WriteU32((uint)(c.T3), c.V1);
                c.V1 = 114u;
                if(c.V0 != c.V1)
                {
                    c.T2 = 1u;
                    goto L_CheckFlags;
                }
                c.T2 = 1u;
                a.WriteU32((uint)(c.SP + 104u), c.T2);
                goto L_CheckFlags;
            }
            c.S3 = (uint)(c.S3 + 1u);
            c.S6 = (uint)(c.S6 + 24u);
            goto L_CheckFlags;
        }
        // A zero byte requests the line-end step: SP+120 gets 16, which L_ScanBack later ORs into
        // a record's flags, and SP+112 gets 1 so L_CheckFlags runs the line-end code.
        if(c.V1 != 0u)
        {
            c.T3 = 2148335616u;
        }
        else
        {
            c.T3 = 2148335616u;
            c.T3 = 16u;
            c.T2 = 1u;
            a.WriteU32((uint)(c.SP + 120u), c.T3);
            a.WriteU32((uint)(c.SP + 112u), c.T2);
            goto L_CheckFlags;
        }
        // The table base is 2148335616 minus 6928, and the word at base+4 is the pointer A0 from
        // which each byte's width is read.
        c.T3 = (uint)(c.T3 - 6928u);
        c.V0 = (uint)(c.V1 << 2);
        c.A0 = a.ReadU32((uint)(c.T3 + 4u));
        c.T2 = a.ReadU16((uint)(c.SP + 192u));
        c.V0 = (uint)(c.V0 + c.A0);
        // The width byte for value v sits at A0 + 4*v - 126, the large constant being -126 in
        // 32-bit arithmetic. Example: v = 65 reads A0 + 134.
        c.V1 = a.ReadU8((uint)(c.V0 + 4294967170u));
        // Both the limit at SP+192 and the new running width S6 are shifted left 16, so the signed
        // compare uses only their low halfwords. Example: limit 200 with S6 reaching 206 takes the
        // wrap path; S6 of exactly 200 does not.
        c.V0 = (uint)(c.T2 << 16);
        c.V1 = (uint)(c.S6 + c.V1);
        c.S6 = c.V1;
        c.V1 = (uint)(c.V1 << 16);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if(c.V0 == 0u)
        {
            c.S3 = (uint)(c.S3 + 1u);
        }
        else
        {
            // Wrap path: the overflowing byte is already counted in S3. The loop walks the cursor
            // at SP+72 backwards one byte at a time, taking each byte's width off S6 and one off
            // S3, until it reads a byte 32.
            c.S3 = (uint)(c.S3 + 1u);
            c.A1 = 32u;
            while(true)
            {
                // Interrupts.Poll at the head of each loop gives the runtime a chance to service
                // pending interrupts during long scans.
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU32((uint)(c.SP + 72u));
                c.V0 = (uint)(c.V1 - 1u);
                a.WriteU32((uint)(c.SP + 72u), c.V0);
                // The cursor is decremented first and the byte is read at the new position, so on
                // exit SP+72 points at the byte 32 itself and S4 holds 32, which later keeps
                // L_Finish from falling into the layout code.
                c.S4 = a.ReadU8((uint)(c.V1 - 1u));
                c.V1 = (uint)(c.S4 & 255u);
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V0 = a.ReadU8((uint)(c.V0 + 4294967170u));
                c.S3 = (uint)(c.S3 - 1u);
                if(c.V1 == c.A1) break;
                c.S6 = (uint)(c.S6 - c.V0);
            }
            // The width of the byte 32 is also removed after the break, so S6 ends as the width of
            // the bytes before it. Example: widths 10, 10, 6 (the 32), 10, 10 against limit 40
            // reach 46; the loop subtracts 10 and 10, then 6, leaving S6 = 20 and S3 = 2.
            c.S6 = (uint)(c.S6 - c.V0);
            // SP+120 gets 32 for the record marking, and SP+116 and SP+112 both get 1 so that
            // L_CheckFlags overwrites the byte 32 with 64 instead of stepping the cursor back.
            c.T3 = 32u;
            c.T2 = 1u;
            a.WriteU32((uint)(c.SP + 120u), c.T3);
            c.T3 = c.T2;
            a.WriteU32((uint)(c.SP + 116u), c.T2);
            a.WriteU32((uint)(c.SP + 112u), c.T3);
        }
L_CheckFlags: ;
        // The line-end step runs only when SP+112 is exactly 1; any other value goes to L_NewLine
        // with T2 = 1, which L_NewLine compares against SP+108.
        c.T2 = a.ReadU32((uint)(c.SP + 112u));
        c.T3 = 1u;
        if(c.T2 != c.T3)
        {
            c.T2 = 1u;
            goto L_NewLine;
        }
        c.T2 = 1u;
        c.T2 = a.ReadU32((uint)(c.SP + 116u));
        // With SP+116 equal to 1, the byte under the cursor is replaced by 64 and the cursor stays
        // where it is; otherwise the cursor moves back two bytes.
        if(c.T2 != c.T3)
        {
            c.V0 = 64u;
        }
        else
        {
            c.V0 = 64u;
            c.V1 = a.ReadU32((uint)(c.SP + 72u));
            a.WriteU8((uint)(c.V1), (byte)(c.V0));
            goto L_CursorDone;
        }
        c.V0 = a.ReadU32((uint)(c.SP + 72u));
        c.V0 = (uint)(c.V0 - 2u);
        a.WriteU32((uint)(c.SP + 72u), c.V0);
L_CursorDone: ;
        // The finished line's width S6 and byte count S3 raise the running maxima at SP+136 and
        // SP+152, both compared as signed halfwords; SP+100 takes the cursor in either case.
        c.V1 = (uint)(c.S6 << 16);
        c.T2 = a.ReadU16((uint)(c.SP + 136u));
        c.T3 = a.ReadU32((uint)(c.SP + 72u));
        c.V0 = (uint)(c.T2 << 16);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if(c.V0 == 0u)
        {
            a.WriteU32((uint)(c.SP + 100u), c.T3);
        }
        else
        {
            a.WriteU32((uint)(c.SP + 100u), c.T3);
            a.WriteU16((uint)(c.SP + 136u), (ushort)(c.S6));
        }
        c.T3 = a.ReadU16((uint)(c.SP + 152u));
        c.V1 = (uint)(c.S3 << 16);
        c.V0 = (uint)(c.T3 << 16);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if(c.V0 != 0u)
        {
            a.WriteU16((uint)(c.SP + 152u), (ushort)(c.S3));
        }
        // SP+128 accumulates the current SP+152 maximum, not this line's own count, once per line
        // end.
        c.T2 = a.ReadU16((uint)(c.SP + 128u));
        c.T3 = a.ReadU16((uint)(c.SP + 152u));
        c.T2 = (uint)(c.T2 + c.T3);
        a.WriteU16((uint)(c.SP + 128u), (ushort)(c.T2));
        // FP counts lines and SP+144 keeps the largest FP seen; that maximum is later multiplied
        // by the line height at S5+72 to bound the height.
        c.T2 = a.ReadU16((uint)(c.SP + 144u));
        c.FP = (uint)(c.FP + 1u);
        c.V0 = (uint)(c.T2 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0u;
        if(c.V0 == 0u)
        {
            c.S6 = 0u;
        }
        else
        {
            c.S6 = 0u;
            a.WriteU16((uint)(c.SP + 144u), (ushort)(c.FP));
        }
        // Line state restarts: S6 and S3 become zero, SP+160 is cleared, SP+80 is set to 1, and
        // SP+112 goes back to 0 so the next call does not repeat the line-end step.
        c.S3 = c.S6;
        c.T3 = 1u;
        a.WriteU16((uint)(c.SP + 160u), (ushort)(0u));
        a.WriteU32((uint)(c.SP + 80u), c.T3);
        a.WriteU32((uint)(c.SP + 112u), 0u);
        goto L_ScanBack;
L_MarkEntry: ;
        // Reached from the scan below, with V1 on a record whose flag bit 0 is clear and A0
        // holding its flags. The pending value at SP+120 (16 or 32 as set above) is ORed in, then
        // L_ClearPending clears it.
        Interrupts.Poll(c, m);
        c.T2 = a.ReadU32((uint)(c.SP + 120u));
        c.V0 = (uint)(c.A0 | c.T2);
        a.WriteU16((uint)(c.V1 + 2u), (ushort)(c.V0));
        goto L_ClearPending;
L_NewLine: ;
        c.T3 = a.ReadU32((uint)(c.SP + 108u));
        // A record is appended only when SP+108 equals 1. Both SP+104 and SP+108 are then cleared,
        // and the counter at SP+168 grows by one.
        if(c.T3 == c.T2)
        {
            c.T3 = a.ReadU16((uint)(c.SP + 168u));
            c.V0 = a.ReadU32((uint)(c.SP + 76u));
            c.V1 = a.ReadU32((uint)(c.SP + 72u));
            a.WriteU32((uint)(c.SP + 104u), 0u);
            a.WriteU32((uint)(c.SP + 108u), 0u);
            c.T3 = (uint)(c.T3 + c.T2);
            c.T2 = 2u;
            a.WriteU16((uint)(c.SP + 168u), (ushort)(c.T3));
            a.WriteU32((uint)(c.SP + 80u), c.T2);
            // Each 24-byte record at SP+76 gets FP at +0, zeros at +2, +4 and +6, and the cursor
            // from SP+72 at +8. Another zero word goes 12 bytes past the record start plus four
            // times the signed halfword at SP+160.
            a.WriteU16((uint)(c.V0), (ushort)(c.FP));
            a.WriteU16((uint)(c.V0 + 2u), (ushort)(0u));
            a.WriteU16((uint)(c.V0 + 4u), (ushort)(0u));
            a.WriteU16((uint)(c.V0 + 6u), (ushort)(0u));
            a.WriteU32((uint)(c.V0 + 8u), c.V1);
            c.T3 = a.ReadU16((uint)(c.SP + 160u));
            c.V1 = (uint)(c.T3 << 16);
            c.V1 = (uint)((int)c.V1 >> 14);
            c.V1 = (uint)(c.V1 + c.V0);
            // SP+76 advances to the next 24-byte slot, and that slot's flag halfword is cleared.
            c.V0 = (uint)(c.V0 + 24u);
            a.WriteU32((uint)(c.V1 + 12u), 0u);
            a.WriteU32((uint)(c.SP + 76u), c.V0);
            a.WriteU16((uint)(c.V0 + 2u), (ushort)(0u));
        }
L_ScanBack: ;
        // With a nonzero pending value at SP+120, records are scanned backwards from the last one
        // written (SP+76 minus 24) down to the table base at SP+84, comparing addresses unsigned.
        // The first record with flag bit 0 clear receives the value; if none qualifies, the value
        // is dropped.
        c.T2 = a.ReadU32((uint)(c.SP + 120u));
        if(c.T2 == 0u) goto L_Finish;
        c.V1 = a.ReadU32((uint)(c.SP + 76u));
        c.T3 = a.ReadU32((uint)(c.SP + 84u));
        c.V1 = (uint)(c.V1 - 24u);
        c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
        if(c.V0 == 0u)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = a.ReadU16((uint)(c.V1 + 2u));
                c.V0 = (uint)(c.A0 & 1u);
                if(c.V0 == 0u) goto L_MarkEntry;
                c.T2 = a.ReadU32((uint)(c.SP + 84u));
                c.V1 = (uint)(c.V1 - 24u);
                c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
            } while(c.V0 == 0u);
        }
L_ClearPending: ;
        a.WriteU32((uint)(c.SP + 120u), 0u);
L_Finish: ;
        // A nonzero S4 hands control to func_8005F7B4 with the same context and returns, so the
        // layout below runs only when S4 is zero. The wrap path always leaves S4 at 32.
        if(c.S4 != 0u)
        {
            func_8005F7B4(c, m);
            return;
        }
        // SP+184 becomes the record count plus one. The byte span is multiplied by 1431655765
        // (0x55555555) through shifts and adds and then negated, which equals multiplying by
        // 0xAAAAAAAB, the inverse of 3 modulo 2^32. This divides exactly because the span is a
        // multiple of 24. Example: a span of 48 gives 16, shifted right 3 gives 2, plus 1 gives 3.
        c.A0 = a.ReadU32((uint)(c.SP + 76u));
        c.T3 = a.ReadU32((uint)(c.SP + 84u));
        c.V1 = (uint)(c.A0 - c.T3);
        c.V0 = (uint)(c.V1 << 2);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V1 = (uint)(c.V0 << 4);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V1 = (uint)(c.V0 << 8);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V1 = (uint)(c.V0 << 16);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = 0u - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = (uint)(c.V0 + 1u);
        a.WriteU16((uint)(c.SP + 184u), (ushort)(c.V0));
        // A closing record with 0xFFFF at +0 and zero flags is written at SP+76; it is the extra
        // one included in the count above.
        c.V0 = 4294967295u;
        a.WriteU16((uint)(c.A0), (ushort)(c.V0));
        a.WriteU16((uint)(c.A0 + 2u), (ushort)(0u));
        // SP+208 acts as a floor on the byte count. When the maximum at SP+152 is smaller, it is
        // raised to that floor and the width maximum at SP+136 is set to 13 times the floor.
        // Example: a floor of 10 sets SP+136 to 130.
        c.T2 = a.ReadU16((uint)(c.SP + 152u));
        c.T3 = a.ReadU16((uint)(c.SP + 208u));
        c.V0 = (uint)(c.T2 << 16);
        c.V1 = (uint)(c.T3 << 16);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if(c.V0 == 0u)
        {
            c.A0 = (uint)((int)c.V1 >> 16);
        }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            a.WriteU16((uint)(c.SP + 152u), (ushort)(c.T2));
            c.V0 = (uint)(c.A0 << 1);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 << 2);
            c.V0 = (uint)(c.V0 + c.A0);
            a.WriteU16((uint)(c.SP + 136u), (ushort)(c.V0));
        }
        // The structure at SP+96 holds a count at +4 and a running maximum at +8. When the count
        // is positive, the loop walks 12-byte groups downwards from the address at SP+92, stops
        // after the group whose address equals SP+88, and rewrites SP+92 as it goes.
        c.T3 = a.ReadU32((uint)(c.SP + 96u));
        c.V0 = a.ReadU32((uint)(c.T3 + 4u));
        long b, e;
        if((int)c.V0 <= 0)
        {
            c.A1 = 0u;
        }
        else
        {
            c.A1 = 0u;
            c.V0 = a.ReadU32((uint)(c.SP + 92u));
            c.T3 = a.ReadU32((uint)(c.SP + 88u));
            c.T2 = c.V0;
            c.T2 = (uint)(c.T2 - 12u);
            if(c.V0 == c.T3)
            {
                a.WriteU32((uint)(c.SP + 92u), c.T2);
            }
            else
            {
                a.WriteU32((uint)(c.SP + 92u), c.T2);
                c.A0 = c.T2;
                while(true)
                {
                    Interrupts.Poll(c, m);
                    // A1 tracks the largest signed halfword at +8 of the groups. That halfword is
                    // also the number of records in the group, and +10 is the index of its first
                    // record in the 24-byte table at SP+84.
                    c.V0 = (uint)(c.A1 << 16);
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.A0 + 8u));
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    c.V1 = a.ReadU16((uint)(c.A0 + 8u));
                    if(c.V0 != 0u)
                    {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 8u));
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.A0 + 10u));
                    c.T2 = a.ReadU32((uint)(c.SP + 84u));
                    c.S3 = (uint)(c.V0 - 1u);
                    c.V0 = (uint)(c.V1 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(c.V0 << 3);
                    c.V1 = (uint)(c.T2 + c.V0);
                    if((int)c.S3 < 0)
                    {
                        a.WriteU32((uint)(c.SP + 76u), c.V1);
                    }
                    else
                    {
                        a.WriteU32((uint)(c.SP + 76u), c.V1);
                        c.V0 = (uint)(c.S3 << 1);
                        c.V0 = (uint)(c.V0 + c.S3);
                        c.V0 = (uint)(c.V0 << 3);
                        c.V1 = (uint)(c.V0 + c.V1);
                        // The inner loop visits a group's records from last to first. Each
                        // record's word at +16 points at data whose byte +2 raises the maximum at
                        // SP+96 +8 when it is larger.
                        while(true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32((uint)(c.V1 + 16u));
                            c.T3 = a.ReadU32((uint)(c.SP + 96u));
                            c.S1 = a.ReadU8((uint)(c.V0 + 2u));
                            c.V0 = a.ReadU32((uint)(c.T3 + 8u));
                            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
                            if(c.V0 != 0u)
                            {
                                a.WriteU32((uint)(c.T3 + 8u), c.S1);
                            }
                            c.S3 = (uint)(c.S3 - 1u);
                            if((int)c.S3 < 0) break;
                            c.V1 = (uint)(c.V1 - 24u);
                        }
                        c.V1 = (uint)(c.V1 - 24u);
                    }
                    c.V0 = c.A0;
                    c.A0 = (uint)(c.A0 - 12u);
                    c.T2 = a.ReadU32((uint)(c.SP + 92u));
                    c.T3 = a.ReadU32((uint)(c.SP + 88u));
                    c.T2 = (uint)(c.T2 - 12u);
                    if(c.V0 == c.T3) break;
                    a.WriteU32((uint)(c.SP + 92u), c.T2);
                }
                a.WriteU32((uint)(c.SP + 92u), c.T2);
            }
            // S1 is the largest group size times the largest byte. When it exceeds the width
            // maximum at SP+136, SP+136 takes S1 in both branches below.
            c.T2 = a.ReadU32((uint)(c.SP + 96u));
            c.V0 = (uint)(c.A1 << 16);
            c.A0 = a.ReadU32((uint)(c.T2 + 8u));
            c.V0 = (uint)((int)c.V0 >> 16);
            b = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)b; c.HI = (uint)(b >> 32);
            c.T2 = a.ReadU16((uint)(c.SP + 136u));
            c.V0 = (uint)(c.T2 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
            if(c.V0 == 0u)
            {
                c.V1 = (uint)(c.S1 << 16);
            }
            else
            {
                c.V1 = (uint)(c.S1 << 16);
                // If S1 also exceeds the limit at SP+192, the limit is rounded up to an odd
                // multiple of the cell value at SP+96 +8: the ceiling quotient is ORed with 1 and
                // multiplied back. Example: limit 100 and cell 12 give (12+99)/12 = 9, so the
                // limit becomes 108; limit 96 gives 8, made 9, also 108.
                c.T3 = a.ReadU16((uint)(c.SP + 192u));
                c.V0 = (uint)(c.T3 << 16);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if(c.V0 == 0u)
                {
                    a.WriteU16((uint)(c.SP + 136u), (ushort)(c.S1));
                }
                else
                {
                    a.WriteU16((uint)(c.SP + 136u), (ushort)(c.S1));
                    c.T2 = a.ReadU32((uint)(c.SP + 96u));
                    c.V0 = a.ReadU16((uint)(c.T2 + 8u));
                    c.V1 = (uint)(c.T3 - 1u);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Divisions follow MIPS rules: the quotient goes to LO and the remainder to
                    // HI, 0x80000000 divided by -1 yields 0x80000000, and a zero divisor leaves LO
                    // and HI as they were.
                    if(c.A0 != 0u)
                    {
                        if(c.V0 == 2147483648u && c.A0 == 4294967295u)
                        {
                            c.LO = 2147483648u; c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = (uint)(c.V0 | 1u);
                    e = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)e; c.HI = (uint)(e >> 32);
                    c.T2 = c.LO;
                    a.WriteU16((uint)(c.SP + 192u), (ushort)(c.T2));
                }
            }
            // SP+200 starts as the line height at S5+72 plus 15.
            c.V0 = a.ReadU16((uint)(c.S5 + 72u));
            c.V0 = (uint)(c.V0 + 15u);
            a.WriteU16((uint)(c.SP + 200u), (ushort)(c.V0));
        }
        // SP+192 ends as the smaller of itself and the width maximum at SP+136, compared as signed
        // halfwords.
        c.T2 = a.ReadU16((uint)(c.SP + 136u));
        c.A2 = a.ReadU16((uint)(c.S5 + 72u));
        c.V0 = (uint)(c.T2 << 16);
        c.T2 = a.ReadU16((uint)(c.SP + 144u));
        // Maximum height = lines (SP+144) * line height. SP+200 keeps the smaller value.
        long n = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)n; c.HI = (uint)(n >> 32);
        c.T3 = a.ReadU16((uint)(c.SP + 192u));
        c.V1 = (uint)(c.T3 << 16);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        c.A0 = c.LO;
        if(c.V0 != 0u)
        {
            c.T3 = a.ReadU16((uint)(c.SP + 136u));
            a.WriteU16((uint)(c.SP + 192u), (ushort)(c.T3));
        }
        c.T2 = a.ReadU16((uint)(c.SP + 200u));
        c.V0 = (uint)(c.A0 << 16);
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)(c.T2 << 16);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if(c.V0 == 0u)
        {
            c.V1 = (uint)(c.A2 << 16);
        }
        else
        {
            c.V1 = (uint)(c.A2 << 16);
            a.WriteU16((uint)(c.SP + 200u), (ushort)(c.A0));
        }
        // S6 becomes SP+200 divided by the line height and rounded up, computed as (height - 1 +
        // lineHeight) / lineHeight. Example: height 200 and line height 16 give 215 / 16 = 13.
        c.T3 = a.ReadU16((uint)(c.SP + 200u));
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)(c.T3 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(c.V0 - 1u);
        c.V0 = (uint)(c.V0 + c.V1);
        if(c.V1 != 0u)
        {
            if(c.V0 == 2147483648u && c.V1 == 4294967295u)
            {
                c.LO = 2147483648u; c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // When bit 0 of S5+68 is set, S5+90 is recomputed from the total height A1 (lines times
        // line height) shifted left 12. With a nonzero old S5+90, the divisor is (old * 15) >> 6.
        // Example: old 64 gives 960 >> 6 = 15, so a height of 160 yields 655360 / 15 = 43690.
        c.V1 = a.ReadU16((uint)(c.S5 + 68u));
        c.V1 = (uint)(c.V1 & 1u);
        if(c.V1 == 0u)
        {
            c.S6 = c.V0;
        }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint)(short)a.ReadU16((uint)(c.S5 + 90u));
            if(c.A0 == 0u)
            {
                c.V1 = (uint)(c.A1 << 12);
            }
            else
            {
                c.V1 = (uint)(c.A1 << 12);
                c.V0 = (uint)(c.A0 << 4);
                c.V0 = (uint)(c.V0 - c.A0);
                c.V0 = (uint)((int)c.V0 >> 6);
                if(c.V0 != 0u)
                {
                    if(c.V1 == 2147483648u && c.V0 == 4294967295u)
                    {
                        c.LO = 2147483648u; c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                a.WriteU16((uint)(c.S5 + 90u), (ushort)(c.V1));
                goto L_ScaleDone;
            }
            // With S5+90 zero, the divisor comes from SP+128 instead: (75 * SP+128) >> 10, times
            // 60. Example: SP+128 = 100 gives 7500 >> 10 = 7, a divisor of 420, and a height of
            // 160 gives 655360 / 420 = 1560.
            c.T2 = a.ReadU16((uint)(c.SP + 128u));
            c.A1 = (uint)(c.A1 << 12);
            c.V0 = (uint)(c.T2 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = (uint)(c.V0 << 2);
            c.A0 = (uint)(c.A0 + c.V0);
            c.V1 = (uint)(c.A0 << 4);
            c.V1 = (uint)(c.V1 - c.A0);
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = (uint)(c.V1 << 4);
            c.V0 = (uint)(c.V0 - c.V1);
            c.V0 = (uint)(c.V0 << 2);
            if(c.V0 != 0u)
            {
                if(c.A1 == 2147483648u && c.V0 == 4294967295u)
                {
                    c.LO = 2147483648u; c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            a.WriteU16((uint)(c.S5 + 90u), (ushort)(c.A1));
        }
L_ScaleDone: ;
        // Size of the single block: S4 = 24 bytes per record including the closing one, S3 = 56
        // bytes per unit of SP+176, 196 header bytes, (S6 + 3) and (SP+168 + 1) words, plus 64
        // bytes, or 80 plus 12 per group when SP+96 +4 is positive. These sums match the region
        // offsets stored at +24 through +52 below.
        c.T2 = a.ReadU16((uint)(c.SP + 184u));
        c.T3 = a.ReadU16((uint)(c.SP + 176u));
        c.V1 = (uint)(c.T2 << 16);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)(c.V1 << 1);
        c.V0 = (uint)(c.V0 + c.V1);
        c.S4 = (uint)(c.V0 << 3);
        c.V0 = (uint)(c.T3 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)(c.V0 << 1);
        c.V0 = (uint)(c.V0 << 4);
        c.V0 = (uint)(c.V0 - c.V1);
        c.S3 = (uint)(c.V0 << 2);
        c.V1 = (uint)(c.S3 + 196u);
        c.V1 = (uint)(c.S4 + c.V1);
        c.V0 = (uint)(c.S6 << 16);
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(c.S2 + 3u);
        c.V0 = (uint)(c.V0 << 2);
        c.V1 = (uint)(c.V1 + c.V0);
        c.T2 = a.ReadU16((uint)(c.SP + 168u));
        c.T3 = a.ReadU32((uint)(c.SP + 96u));
        c.V0 = (uint)(c.T2 << 16);
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(c.S0 + 1u);
        c.V0 = (uint)(c.V0 << 2);
        c.V1 = (uint)(c.V1 + c.V0);
        c.A0 = a.ReadU32((uint)(c.T3 + 4u));
        if((int)c.A0 <= 0)
        {
            c.S1 = (uint)(c.V1 + 64u);
        }
        else
        {
            c.S1 = (uint)(c.V1 + 64u);
            c.V1 = (uint)(c.V1 + 80u);
            c.V0 = (uint)(c.A0 << 1);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 << 2);
            c.S1 = (uint)(c.V1 + c.V0);
        }
        c.A0 = c.S1;
        c.A1 = 0u;
        // RA is set to the address following each call site before the call, as a MIPS
        // jump-and-link would, so a callee that saves or returns through RA sees that value.
        c.RA = 2147878320u;
        // func_800A403C receives the total in A0 and zero in A1. Its V0 result is saved at
        // GP+1552, and after calls the block address is reloaded from there.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32((uint)(c.GP + 1552u), c.A0);
        c.A2 = 196u;
        c.RA = 2147878340u;
        // func_800234C4 is called with the block, S5 and 196, the same size as the header that
        // precedes the region stored at +32.
        func_800234C4(c, m);
        c.A1 = 0u;
        c.A2 = 2u;
        c.V0 = (uint)(c.S2 << (int)(c.A2 & 31u));
        c.T0 = a.ReadU32((uint)(c.GP + 1552u));
        c.V0 = (uint)(c.V0 + 12u);
        // Region pointers follow one another: +32 at block+196, +44 after S4 bytes, +36 after S3
        // more, +40 after (S6 + 3) words, and +24 after (SP+168 + 1) words.
        c.V1 = (uint)(c.T0 + 196u);
        a.WriteU32((uint)(c.T0 + 32u), c.V1);
        c.V1 = (uint)(c.V1 + c.S4);
        a.WriteU32((uint)(c.T0 + 44u), c.V1);
        c.V1 = (uint)(c.V1 + c.S3);
        a.WriteU32((uint)(c.T0 + 36u), c.V1);
        c.V1 = (uint)(c.V1 + c.V0);
        c.V0 = (uint)(c.S0 << (int)(c.A2 & 31u));
        c.V0 = (uint)(c.V0 + 4u);
        a.WriteU32((uint)(c.T0 + 40u), c.V1);
        c.V1 = (uint)(c.V1 + c.V0);
        a.WriteU32((uint)(c.T0 + 24u), c.V1);
        // The final width SP+192 and height SP+200 go to +84 and +86. func_8009EFC4 then gets the
        // block's +80 with A1 = 0, A2 = 2 and A3 = 0, and its result is kept at +28.
        c.T2 = a.ReadU16((uint)(c.SP + 192u));
        c.A3 = c.A1;
        a.WriteU16((uint)(c.T0 + 84u), (ushort)(c.T2));
        c.T3 = a.ReadU16((uint)(c.SP + 200u));
        c.A0 = (uint)(c.T0 + 80u);
        a.WriteU16((uint)(c.T0 + 86u), (ushort)(c.T3));
        c.RA = 2147878436u;
        func_8009EFC4(c, m);
        c.A1 = a.ReadU32((uint)(c.GP + 1552u));
        c.A0 = a.ReadU16((uint)(c.A1 + 86u));
        a.WriteU32((uint)(c.A1 + 28u), c.V0);
        // The height at +86 grows by 4 plus the halfwords at S5+104 and S5+106, which also scale
        // the two extra objects built near the end. It grows by 40 more when the word at +8 equals
        // the fixed address 2148401152 minus 23524.
        c.A0 = (uint)(c.A0 + 4u);
        a.WriteU16((uint)(c.A1 + 86u), (ushort)(c.A0));
        c.V0 = a.ReadU16((uint)(c.S5 + 104u));
        c.V1 = a.ReadU16((uint)(c.S5 + 106u));
        c.V0 = (uint)(c.V0 + c.V1);
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = 2148401152u;
        c.V1 = a.ReadU32((uint)(c.A1 + 8u));
        c.V0 = (uint)(c.V0 - 23524u);
        if(c.V1 != c.V0)
        {
            a.WriteU16((uint)(c.A1 + 86u), (ushort)(c.A0));
        }
        else
        {
            a.WriteU16((uint)(c.A1 + 86u), (ushort)(c.A0));
            c.V0 = (uint)(c.A0 + 40u);
            a.WriteU16((uint)(c.A1 + 86u), (ushort)(c.V0));
        }
        // +80 is 256 minus half the width, floored by the arithmetic shift. Example: width 200
        // gives 156.
        c.V0 = 256u;
        c.T2 = a.ReadU16((uint)(c.SP + 192u));
        c.A0 = a.ReadU32((uint)(c.GP + 1552u));
        c.V1 = (uint)(c.T2 << 16);
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU16((uint)(c.A0 + 80u), (ushort)(c.V0));
        // +82 depends on SP+216. Nonzero gives 120 minus half the height (height 100 gives 70);
        // zero gives 208 minus the full, unhalved height (height 100 gives 108), because that
        // branch jumps past the halving.
        c.T3 = a.ReadU32((uint)(c.SP + 216u));
        if(c.T3 != 0u)
        {
            c.V0 = 120u;
        }
        else
        {
            c.V0 = 120u;
            c.V1 = a.ReadU16((uint)(c.A0 + 86u));
            c.V0 = 208u;
            goto L_OffsetSet;
        }
        c.V1 = a.ReadU16((uint)(c.A0 + 86u));
        c.V1 = (uint)(c.V1 << 16);
        c.V1 = (uint)((int)c.V1 >> 17);
L_OffsetSet: ;
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU16((uint)(c.A0 + 82u), (ushort)(c.V0));
        // With groups present, SP+96 +12 is set to the width divided by the cell value at +8, and
        // each group is then laid out as one row. Example: width 108 and cell 12 give 9.
        c.T2 = a.ReadU32((uint)(c.SP + 96u));
        c.V0 = a.ReadU32((uint)(c.T2 + 4u));
        if((int)c.V0 > 0)
        {
            c.T3 = a.ReadU16((uint)(c.SP + 192u));
            c.V0 = a.ReadU32((uint)(c.T2 + 8u));
            c.V1 = (uint)(c.T3 << 16);
            c.A0 = (uint)((int)c.V1 >> 16);
            if(c.V0 != 0u)
            {
                if(c.A0 == 2147483648u && c.V0 == 4294967295u)
                {
                    c.LO = 2147483648u; c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32((uint)(c.T2 + 4u));
            c.S3 = 0u;
            if((int)c.V1 <= 0)
            {
                a.WriteU32((uint)(c.T2 + 12u), c.V0);
            }
            else
            {
                a.WriteU32((uint)(c.T2 + 12u), c.V0);
                c.T2 = a.ReadU32((uint)(c.SP + 92u));
                c.T1 = c.A0;
                // A3 points at the +8 halfword of the group 12 bytes past the address held at
                // SP+92 and steps 12 bytes per group; S3 is the row number.
                c.A3 = (uint)(c.T2 + 8u);
                c.A3 = (uint)(c.A3 + 12u);
                c.T3 = a.ReadU32((uint)(c.SP + 96u));
                while(true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.A3));
                    c.V0 = a.ReadU32((uint)(c.T3 + 8u));
                    // The row offset is half of the width left over after the group's cells, or
                    // zero when the row is wider than the width. Example: width 108 with 5 cells
                    // of 12 gives (108 - 60) / 2 = 24.
                    long p = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)p; c.HI = (uint)(p >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)(c.T2 << 16);
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0u;
                    if(c.V0 != 0u)
                    {
                        c.V0 = (uint)(c.T1 - c.V1);
                    }
                    else
                    {
                        c.V0 = (uint)(c.T1 - c.V1);
                        c.V0 = (uint)(c.V0 >> 1);
                        goto L_HalfDone;
                    }
                    c.V0 = 0u;
L_HalfDone: ;
                    a.WriteU16((uint)(c.SP + 136u), (ushort)(c.V0));
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A3));
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.A3 + 2u));
                    c.T3 = a.ReadU32((uint)(c.SP + 84u));
                    c.A1 = (uint)(c.V0 - 1u);
                    c.V0 = (uint)(c.V1 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(c.V0 << 3);
                    c.V0 = (uint)(c.T3 + c.V0);
                    if((int)c.A1 < 0)
                    {
                        a.WriteU32((uint)(c.SP + 76u), c.V0);
                    }
                    else
                    {
                        a.WriteU32((uint)(c.SP + 76u), c.V0);
                        c.T2 = a.ReadU16((uint)(c.SP + 136u));
                        c.V0 = (uint)(c.T2 << 16);
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(c.A1 << 1);
                        c.V0 = (uint)(c.V0 + c.A1);
                        c.A2 = (uint)(c.V0 << 3);
                        while(true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = a.ReadU32((uint)(c.SP + 96u));
                            c.A0 = a.ReadU32((uint)(c.T3 + 8u));
                            // Records are placed from last to first. Each gets its row number in
                            // byte +11 and an x, written to +4 and +8, of cell index times cell
                            // width, plus half the gap between the cell and its byte +2 value,
                            // plus the row offset. Example: index 2, cell 12, byte 8 and offset 24
                            // give 24 + 2 + 24 = 50.
                            long r = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)r; c.HI = (uint)(r >> 32);
                            c.V1 = a.ReadU32((uint)(c.SP + 76u));
                            c.V1 = (uint)(c.A2 + c.V1);
                            c.V0 = a.ReadU32((uint)(c.V1 + 16u));
                            c.A2 = (uint)(c.A2 - 24u);
                            c.V0 = a.ReadU8((uint)(c.V0 + 2u));
                            c.A1 = (uint)(c.A1 - 1u);
                            a.WriteU8((uint)(c.V1 + 11u), (byte)(c.S3));
                            c.A0 = (uint)(c.A0 - c.V0);
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = (uint)(c.T2 + c.S1);
                            c.S1 = (uint)(c.V0 + c.T0);
                            a.WriteU16((uint)(c.V1 + 4u), (ushort)(c.S1));
                            if((int)c.A1 < 0) break;
                            // On the last pass the loop breaks before writing +8, so the write
                            // after the loop completes that record.
                            a.WriteU16((uint)(c.V1 + 8u), (ushort)(c.S1));
                        }
                        a.WriteU16((uint)(c.V1 + 8u), (ushort)(c.S1));
                    }
                    c.T3 = a.ReadU32((uint)(c.SP + 96u));
                    c.V0 = a.ReadU32((uint)(c.T3 + 4u));
                    c.S3 = (uint)(c.S3 + 1u);
                    c.V0 = (int)c.S3 < (int)c.V0 ? 1u : 0u;
                    if(c.V0 == 0u) break;
                    c.A3 = (uint)(c.A3 + 12u);
                }
                c.A3 = (uint)(c.A3 + 12u);
            }
            // +48 and +52 are set 64 and 80 bytes past the region at +24. func_800234C4 then runs
            // with +48, the pointer at SP+96 and 16, and again with +52, the group pointer at
            // SP+88 and 12 bytes per group.
            c.A3 = a.ReadU32((uint)(c.GP + 1552u));
            c.A2 = 16u;
            c.V1 = a.ReadU32((uint)(c.A3 + 24u));
            c.A1 = a.ReadU32((uint)(c.SP + 96u));
            c.V0 = (uint)(c.V1 + 64u);
            a.WriteU32((uint)(c.A3 + 48u), c.V0);
            c.A0 = c.V0;
            c.V1 = (uint)(c.V1 + 80u);
            a.WriteU32((uint)(c.A3 + 52u), c.V1);
            c.RA = 2147878948u;
            func_800234C4(c, m);
            c.A1 = a.ReadU32((uint)(c.SP + 88u));
            c.T2 = a.ReadU32((uint)(c.SP + 96u));
            c.V0 = a.ReadU32((uint)(c.GP + 1552u));
            c.V1 = a.ReadU32((uint)(c.T2 + 4u));
            c.A0 = a.ReadU32((uint)(c.V0 + 52u));
            c.A2 = (uint)(c.V1 << 1);
            c.A2 = (uint)(c.A2 + c.V1);
            c.A2 = (uint)(c.A2 << 2);
            c.RA = 2147878984u;
            func_800234C4(c, m);
        }
        // +134 takes S6 from the height division above, and +136 takes the record counter from
        // SP+168.
        c.V1 = a.ReadU32((uint)(c.GP + 1552u));
        a.WriteU16((uint)(c.V1 + 134u), (ushort)(c.S6));
        c.T3 = a.ReadU16((uint)(c.SP + 168u));
        c.V0 = 2148401152u;
        a.WriteU16((uint)(c.V1 + 136u), (ushort)(c.T3));
        // Unless SP+220 holds the fixed address 2148401152 + 21032, its three bytes are inverted
        // and doubled, capped at 255, into +128, +129 and +130. Example: 200 becomes (255 - 200) *
        // 2 = 110, while 100 would give 310 and is held at 255.
        c.T2 = a.ReadU32((uint)(c.SP + 220u));
        c.V0 = (uint)(c.V0 + 21032u);
        if(c.T2 == c.V0)
        {
            c.A0 = c.V1;
        }
        else
        {
            c.A0 = c.V1;
            c.V0 = a.ReadU8((uint)(c.T2));
            c.V1 = ~(0u | c.V0);
            c.V0 = (uint)(c.V1 & 255u);
            c.V0 = (uint)(c.V0 << 1);
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if(c.V0 != 0u)
            {
                c.V0 = (uint)(c.V1 << 1);
            }
            else
            {
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = 255u;
            }
            a.WriteU8((uint)(c.A0 + 128u), (byte)(c.V0));
            c.T3 = a.ReadU32((uint)(c.SP + 220u));
            c.V0 = a.ReadU8((uint)(c.T3 + 1u));
            c.A0 = a.ReadU32((uint)(c.GP + 1552u));
            c.V1 = ~(0u | c.V0);
            c.V0 = (uint)(c.V1 & 255u);
            c.V0 = (uint)(c.V0 << 1);
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if(c.V0 != 0u)
            {
                c.V0 = (uint)(c.V1 << 1);
            }
            else
            {
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = 255u;
            }
            a.WriteU8((uint)(c.A0 + 129u), (byte)(c.V0));
            c.T2 = a.ReadU32((uint)(c.SP + 220u));
            c.V0 = a.ReadU8((uint)(c.T2 + 2u));
            c.A0 = a.ReadU32((uint)(c.GP + 1552u));
            c.V1 = ~(0u | c.V0);
            c.V0 = (uint)(c.V1 & 255u);
            c.V0 = (uint)(c.V0 << 1);
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if(c.V0 != 0u)
            {
                c.V0 = (uint)(c.V1 << 1);
            }
            else
            {
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = 255u;
            }
            a.WriteU8((uint)(c.A0 + 130u), (byte)(c.V0));
        }
        // +124 is set to 128, +180 to 6, +96 to the word at GP+2008, and +100 to the word at
        // 2148466688 + 6444 masked with 786432. S0 walks the pointer region at +36.
        c.V0 = (uint)(c.S6 << 16);
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = a.ReadU32((uint)(c.GP + 1552u));
        c.V1 = a.ReadU32((uint)(c.GP + 2008u));
        c.V0 = 128u;
        a.WriteU16((uint)(c.A0 + 124u), (ushort)(c.V0));
        c.V0 = 6u;
        a.WriteU32((uint)(c.A0 + 180u), c.V0);
        c.V0 = 2148466688u;
        a.WriteU32((uint)(c.A0 + 96u), c.V1);
        c.V1 = 786432u;
        c.V0 = a.ReadU32((uint)(c.V0 + 6444u));
        c.S0 = a.ReadU32((uint)(c.A0 + 36u));
        c.V0 = (uint)(c.V0 & c.V1);
        if((int)c.S3 < 0)
        {
            a.WriteU32((uint)(c.A0 + 100u), c.V0);
        }
        else
        {
            a.WriteU32((uint)(c.A0 + 100u), c.V0);
            c.A0 = 0u;
            // One object per line: S3 counts down from S6 and the loop stops once S3 goes
            // negative, giving S6 + 1 passes. Example: S6 = 3 makes four objects. Each comes from
            // func_800A6758 with the width table, the +28 result, the signed SP+152 maximum and
            // stack words 0, 0, width and line height; it is stored at S0 and passed to
            // func_800A78C0 with (0, 1) and then (1, 1).
            while(true)
            {
                Interrupts.Poll(c, m);
                c.A1 = 2148335616u;
                c.V1 = a.ReadU32((uint)(c.GP + 1552u));
                c.T3 = a.ReadU16((uint)(c.SP + 152u));
                c.A1 = (uint)(c.A1 - 6928u);
                a.WriteU32((uint)(c.SP + 16u), 0u);
                a.WriteU32((uint)(c.SP + 20u), 0u);
                c.V0 = (uint)(short)a.ReadU16((uint)(c.V1 + 84u));
                c.S3 = (uint)(c.S3 - 1u);
                a.WriteU32((uint)(c.SP + 24u), c.V0);
                c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + 72u));
                c.A3 = (uint)(c.T3 << 16);
                a.WriteU32((uint)(c.SP + 28u), c.V0);
                c.A2 = a.ReadU32((uint)(c.V1 + 28u));
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 2147879288u;
                func_800A6758(c, m);
                c.A1 = 0u;
                a.WriteU32((uint)(c.S0), c.V0);
                // Offset +22 of each new object is cleared before the two func_800A78C0 calls.
                a.WriteU16((uint)(c.V0 + 22u), (ushort)(0u));
                c.A0 = a.ReadU32((uint)(c.S0));
                c.A2 = 1u;
                c.RA = 2147879312u;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A2 = c.A1;
                c.A0 = a.ReadU32((uint)(c.S0));
                c.S0 = (uint)(c.S0 + 4u);
                c.RA = 2147879332u;
                func_800A78C0(c, m);
                if((int)c.S3 < 0) break;
                c.A0 = 0u;
            }
            c.A0 = 0u;
        }
        // Up to two more objects follow, and +120 starts at S6 + 1 and rises once per object made.
        // The halfwords at SP+34 and then SP+32 select them, and a zero halfword is skipped. Bit
        // 15 picks the table at 2148335616 - 6916 instead of the width table, and the low 15 bits
        // go to A3.
        c.S3 = 1u;
        c.S2 = (uint)(c.S5 + 2u);
        c.S1 = (uint)(c.SP + 34u);
        c.V1 = a.ReadU32((uint)(c.GP + 1552u));
        c.V0 = (uint)(c.S6 + c.S3);
        a.WriteU16((uint)(c.V1 + 120u), (ushort)(c.V0));
        while(true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16((uint)(c.S1));
            if(c.V0 == 0u)
            {
                c.V0 = (uint)(c.V0 & 32768u);
            }
            else
            {
                c.V0 = (uint)(c.V0 & 32768u);
                if(c.V0 == 0u)
                {
                    c.V0 = 2148335616u;
                }
                else
                {
                    c.V0 = 2148335616u;
                    c.A1 = (uint)(c.V0 - 6916u);
                    goto L_AltSource;
                }
                c.V0 = 2148335616u;
                c.A1 = (uint)(c.V0 - 6928u);
L_AltSource: ;
                c.A3 = a.ReadU16((uint)(c.S1));
                c.V0 = a.ReadU32((uint)(c.GP + 1552u));
                a.WriteU32((uint)(c.SP + 16u), 0u);
                a.WriteU32((uint)(c.SP + 20u), 0u);
                c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 84u));
                a.WriteU32((uint)(c.SP + 24u), c.V0);
                c.V1 = a.ReadU16((uint)(c.S5 + 72u));
                c.V0 = a.ReadU16((uint)(c.S2 + 104u));
                // Their height stack word is the line height times S5+106 for the first slot and
                // S5+104 for the second, kept as a signed halfword; A2 comes from GP+1504 instead
                // of the block's +28.
                long v = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)v; c.HI = (uint)(v >> 32);
                c.A0 = 0u;
                c.A2 = a.ReadU32((uint)(c.GP + 1504u));
                c.A3 = c.A3 & 32767u;
                c.T2 = c.LO;
                c.V0 = (uint)(c.T2 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32((uint)(c.SP + 28u), c.V0);
                c.RA = 2147879480u;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0u;
                c.A2 = 1u;
                a.WriteU32((uint)(c.S0), c.A0);
                c.RA = 2147879500u;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A0 = a.ReadU32((uint)(c.S0));
                c.A2 = c.A1;
                c.RA = 2147879516u;
                func_800A78C0(c, m);
                c.V1 = a.ReadU32((uint)(c.GP + 1552u));
                c.V0 = a.ReadU16((uint)(c.V1 + 120u));
                c.S0 = (uint)(c.S0 + 4u);
                c.V0 = (uint)(c.V0 + 1u);
                a.WriteU16((uint)(c.V1 + 120u), (ushort)(c.V0));
            }
            c.S2 = (uint)(c.S2 - 2u);
            c.S3 = (uint)(c.S3 - 1u);
            if((int)c.S3 < 0) break;
            c.S1 = (uint)(c.S1 - 2u);
        }
        c.S1 = (uint)(c.S1 - 2u);
        // Placement pass over all SP+184 records, the closing one included. Only records with flag
        // bit 0 set are handled. Each takes two 28-byte items from the region at +44, so S4 moves
        // by 56, and its +12 is pointed at the first of those items.
        c.T3 = a.ReadU16((uint)(c.SP + 184u));
        c.V1 = a.ReadU32((uint)(c.GP + 1552u));
        c.T2 = a.ReadU32((uint)(c.SP + 84u));
        c.V0 = (uint)(c.T3 << 16);
        c.S3 = (uint)((int)c.V0 >> 16);
        a.WriteU32((uint)(c.SP + 76u), c.T2);
        c.S4 = a.ReadU32((uint)(c.V1 + 44u));
        if((int)c.S3 <= 0)
        {
            c.S6 = 0u;
        }
        else
        {
            c.S6 = 0u;
            c.T3 = a.ReadU16((uint)(c.SP + 192u));
            c.V0 = (uint)(c.T3 << 16);
            c.V0 = (uint)((int)c.V0 >> 17);
            a.WriteU32((uint)(c.SP + 228u), c.V0);
            c.FP = 1u;
            c.S7 = 3774873600u;
            c.S7 = (uint)(c.S7 | 512u);
            while(true)
            {
                Interrupts.Poll(c, m);
                c.S1 = a.ReadU32((uint)(c.SP + 76u));
                c.V0 = a.ReadU16((uint)(c.S1 + 2u));
                c.V0 = (uint)(c.V0 & 1u);
                if(c.V0 != 0u)
                {
                    c.V0 = a.ReadU32((uint)(c.S1 + 16u));
                    // +6 becomes S5+74 minus half of byte +3 of the record's data.
                    c.V1 = a.ReadU16((uint)(c.S5 + 74u));
                    c.A0 = a.ReadU16((uint)(c.S1 + 2u));
                    c.V0 = a.ReadU8((uint)(c.V0 + 3u));
                    a.WriteU32((uint)(c.S1 + 12u), c.S4);
                    c.V0 = (uint)(c.V0 >> 1);
                    c.V1 = (uint)(c.V1 - c.V0);
                    // x at +4 is chosen by flag bits, plus S6. Bit 1 centres byte +2's value on
                    // half the width (SP+228), bit 2 right-aligns it against the full width, and
                    // with neither bit set the existing x gains half the remainder of byte +2
                    // divided by 10. Example for bit 1: width 200 and value 40 give 100 - 20 = 80.
                    c.V0 = (uint)(c.A0 & 2u);
                    if(c.V0 == 0u)
                    {
                        a.WriteU16((uint)(c.S1 + 6u), (ushort)(c.V1));
                    }
                    else
                    {
                        a.WriteU16((uint)(c.S1 + 6u), (ushort)(c.V1));
                        c.V0 = a.ReadU32((uint)(c.S1 + 16u));
                        c.V0 = a.ReadU8((uint)(c.V0 + 2u));
                        c.T2 = a.ReadU32((uint)(c.SP + 228u));
                        c.V0 = (uint)(c.V0 >> 1);
                        c.V0 = (uint)(c.T2 - c.V0);
                        goto L_PosFromWidth;
                    }
                    c.V0 = (uint)(c.A0 & 4u);
                    if(c.V0 == 0u) goto L_PosFromDigits;
                    c.V0 = a.ReadU32((uint)(c.S1 + 16u));
                    c.T3 = a.ReadU16((uint)(c.SP + 192u));
                    c.V0 = a.ReadU8((uint)(c.V0 + 2u));
                    c.V0 = (uint)(c.T3 - c.V0);
L_PosFromWidth: ;
                    c.V0 = (uint)(c.S6 + c.V0);
                    a.WriteU16((uint)(c.S1 + 4u), (ushort)(c.V0));
                    goto L_PosSet;
L_PosFromDigits: ;
                    c.V0 = a.ReadU32((uint)(c.S1 + 16u));
                    c.V1 = a.ReadU8((uint)(c.V0 + 2u));
                    // The multiply by 0xCCCCCCCD, with the high word shifted right 3, is unsigned
                    // division by 10, and subtracting ten times the quotient leaves the remainder.
                    // Example: 37 gives quotient 3 and remainder 7, so x grows by 3.
                    c.V0 = 3435921408u;
                    c.V0 = (uint)(c.V0 | 52429u);
                    ulong x = (ulong)c.V1 * (ulong)c.V0;
                    c.LO = (uint)x; c.HI = (uint)(x >> 32);
                    c.T2 = c.HI;
                    c.A0 = (uint)(c.T2 >> 3);
                    c.V0 = (uint)(c.A0 << 2);
                    c.V0 = (uint)(c.V0 + c.A0);
                    c.V0 = (uint)(c.V0 << 1);
                    c.V1 = (uint)(c.V1 - c.V0);
                    c.V1 = (uint)(c.V1 & 255u);
                    c.V0 = a.ReadU16((uint)(c.S1 + 4u));
                    c.V1 = (uint)(c.V1 >> 1);
                    c.V1 = (uint)(c.V1 + c.V0);
                    c.V1 = (uint)(c.S6 + c.V1);
                    a.WriteU16((uint)(c.S1 + 4u), (ushort)(c.V1));
L_PosSet: ;
                    // Each of the two 28-byte items gets FP (1) at +3, 4 at +11, the word in S7
                    // (3774873600 | 512) at +4 and 100 at +15 before func_800A4CBC is called with
                    // the item and item+8. Afterwards +15 is ORed with 2 and +16 takes the
                    // record's x.
                    c.S2 = 0u;
                    c.S0 = (uint)(c.S4 + 16u);
                    while(true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = (uint)(c.S4 + 8u);
                        c.V0 = 4u;
                        a.WriteU8((uint)(c.S0 - 5u), (byte)(c.V0));
                        c.V0 = 100u;
                        a.WriteU8((uint)(c.S0 - 13u), (byte)(c.FP));
                        a.WriteU32((uint)(c.S0 - 12u), c.S7);
                        a.WriteU8((uint)(c.S0 - 1u), (byte)(c.V0));
                        c.RA = 2147879880u;
                        func_800A4CBC(c, m);
                        c.V0 = a.ReadU8((uint)(c.S0 - 1u));
                        c.S4 = (uint)(c.S4 + 28u);
                        c.V0 = (uint)(c.V0 | 2u);
                        a.WriteU8((uint)(c.S0 - 1u), (byte)(c.V0));
                        c.V0 = (uint)(c.S2 + 1u);
                        c.S2 = c.V0;
                        c.V0 = (uint)(c.V0 << 16);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16((uint)(c.S1 + 4u));
                        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                        a.WriteU16((uint)(c.S0), (ushort)(c.V1));
                        if(c.V0 == 0u) break;
                        c.S0 = (uint)(c.S0 + 28u);
                    }
                    c.S0 = (uint)(c.S0 + 28u);
                    // func_80062178 then receives the record and its data pointer.
                    c.A1 = a.ReadU32((uint)(c.S1 + 16u));
                    c.A0 = c.S1;
                    c.RA = 2147879944u;
                    func_80062178(c, m);
                }
                c.V0 = a.ReadU32((uint)(c.SP + 76u));
                c.S3 = (uint)(c.S3 - 1u);
                c.V0 = (uint)(c.V0 + 24u);
                if((int)c.S3 <= 0) break;
                a.WriteU32((uint)(c.SP + 76u), c.V0);
            }
            a.WriteU32((uint)(c.SP + 76u), c.V0);
        }
        // Closing calls: func_800234C4 with the block's +32 region, the table base at SP+84 and 24
        // bytes per record including the closing one; then func_80062040; then func_80060DB8 with
        // the block's +80 and the stack area at SP+40.
        c.V0 = a.ReadU32((uint)(c.GP + 1552u));
        c.A1 = a.ReadU32((uint)(c.SP + 84u));
        c.T3 = a.ReadU16((uint)(c.SP + 184u));
        c.A0 = a.ReadU32((uint)(c.V0 + 32u));
        c.V0 = (uint)(c.T3 << 16);
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = (uint)(c.V0 << 1);
        c.A2 = (uint)(c.A2 + c.V0);
        c.A2 = (uint)(c.A2 << 3);
        c.RA = 2147880004u;
        func_800234C4(c, m);
        c.RA = 2147880012u;
        func_80062040(c, m);
        c.S0 = (uint)(c.SP + 40u);
        c.A0 = a.ReadU32((uint)(c.GP + 1552u));
        c.A1 = c.S0;
        c.A0 = (uint)(c.A0 + 80u);
        c.RA = 2147880032u;
        func_80060DB8(c, m);
        // The word at block+128 (the three bytes set above and one more) is stored at the fixed
        // address 2148401152 - 23488, and func_80025BD8 gets SP+40, 4 and that address minus 8.
        // Its result goes to +60, and +88 becomes the result's halfword +26 minus the block's +82.
        c.A0 = c.S0;
        c.A1 = 4u;
        c.V1 = 2148401152u;
        c.V0 = a.ReadU32((uint)(c.GP + 1552u));
        c.A2 = (uint)(c.V1 - 23488u);
        c.V0 = a.ReadU32((uint)(c.V0 + 128u));
        c.A2 = (uint)(c.A2 - 8u);
        a.WriteU32((uint)(c.V1 - 23488u), c.V0);
        c.RA = 2147880068u;
        func_80025BD8(c, m);
        c.A0 = a.ReadU32((uint)(c.GP + 1552u));
        a.WriteU32((uint)(c.A0 + 60u), c.V0);
        c.V0 = a.ReadU16((uint)(c.V0 + 26u));
        c.V1 = a.ReadU16((uint)(c.A0 + 82u));
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU16((uint)(c.A0 + 88u), (ushort)(c.V0));
        // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run in turn.
        c.V0 = a.ReadU32((uint)(c.S5 + 8u));
        if(c.V0 == 0u)
        {
            a.WriteU32((uint)(c.A0 + 56u), 0u);
        }
        else
        {
            c.RA = 2147880132u;
            func_80062798(c, m);
            c.RA = 2147880140u;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 2147880148u;
        func_800A42B4(c, m);
        // RA, FP and S7 down to S0 are restored from SP+232 through SP+268, and SP rises by 272,
        // releasing a frame that this method uses throughout but does not allocate.
        c.RA = a.ReadU32((uint)(c.SP + 268u));
        c.FP = a.ReadU32((uint)(c.SP + 264u));
        c.S7 = a.ReadU32((uint)(c.SP + 260u));
        c.S6 = a.ReadU32((uint)(c.SP + 256u));
        c.S5 = a.ReadU32((uint)(c.SP + 252u));
        c.S4 = a.ReadU32((uint)(c.SP + 248u));
        c.S3 = a.ReadU32((uint)(c.SP + 244u));
        c.S2 = a.ReadU32((uint)(c.SP + 240u));
        c.S1 = a.ReadU32((uint)(c.SP + 236u));
        c.S0 = a.ReadU32((uint)(c.SP + 232u));
        c.SP = (uint)(c.SP + 272u);
    }
}
