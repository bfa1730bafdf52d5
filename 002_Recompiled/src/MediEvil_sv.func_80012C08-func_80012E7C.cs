/*
 * Builds a grid of 80 vertices, initializes paired 52-byte records for 8 rows of 9 cells, and then
 * projects neighbouring grid vertices through the GTE into those records, linking each visible
 * record into a table indexed by scaled depth. func_80012C08 writes the grid at 0x80020000 − 11752
 * and sets a flag word. func_80012E7C reads that same grid through FP, so the grid must be built
 * before the projection pass runs. func_80012D94 and func_80012E7C share the buffer whose address
 * is the word at offset 144 of the structure pointed to by 0x1F8000A4, with the same 936-byte row
 * and 104-byte cell strides; within each record they write disjoint offsets. Every row and every
 * cell iteration of each loop calls Interrupts.Poll.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_sv
{
    /// <summary>
    /// Fills 80 slots of 16 bytes (8 rows of 10, rows 160 bytes apart); only each slot's first
    /// three words are written. For column j, d = (64·j)/10 and w = (128·j)/10 in signed integer
    /// division, and the slot becomes the base vector plus (A·d, −18·d + w²/8, B·d). A and B are
    /// per-row values taken from the word table at 0x800E0000 − 11048.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012C08(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException.
        PSMemory a = (PSMemory)m;
        // 48-byte frame: SP+0..8 hold the base vector, SP+16, +20 and +24 hold the row's three
        // multipliers, and SP+32..40 hold the last computed offsets.
        c.SP = c.SP - 48U;
        c.T1 = 0U;
        c.V0 = 2148401152U;
        // T6 is the base of a word table indexed modulo 64; T5, set below, is the start of the
        // vertex array, and T7 = T5 + 8 addresses each slot's third word.
        c.T6 = c.V0 - 11048U;
        // T4 becomes 0x66666667: for small non-negative n, taking the high word of n·T4, shifting
        // it right by 2 and subtracting n's sign bit gives n/10. For example, n = 320 gives high
        // word 128, then 32.
        c.T4 = 1717960704U;
        c.T4 = c.T4 | 26215U;
        c.V0 = 528482304U;
        c.V1 = 2147614720U;
        // The three words at offsets 36, 40 and 44 of the structure pointed to by 0x1F8000A4 are
        // copied to the stack as the base vector added to every slot.
        c.V0 = a.ReadU32(c.V0 + 164U);
        c.T5 = c.V1 - 11752U;
        c.V1 = a.ReadU32(c.V0 + 36U);
        c.T7 = c.T5 + 8U;
        a.WriteU32(c.SP, c.V1);
        c.V1 = a.ReadU32(c.V0 + 40U);
        c.T3 = c.T1;
        a.WriteU32(c.SP + 4U, c.V1);
        c.V0 = a.ReadU32(c.V0 + 44U);
        // T2 is the second table index, kept 16 entries ahead of the first: row r reads entry
        // (8·r) & 63 for A and (16 + 8·r) & 63 for B.
        c.T2 = 16U;
        a.WriteU32(c.SP + 8U, c.V0);
        do
        {
            Interrupts.Poll(c, m);
            {
                c.T0 = 0U;
                // Row multiplier A: table entry (8·row) mod 64 is shifted left 3 and then
                // arithmetically right 16, so bits 13 to 28 of the word become a signed value; 4
                // is then subtracted.
                c.V0 = c.T1 << 5;
                c.V0 = c.V0 & 224U;
                c.V0 = c.V0 + c.T6;
                c.V0 = a.ReadU32(c.V0);
                // The y multiplier is the constant −18 (0xFFFFFFEE as an unsigned word), stored at
                // SP+20 so the inner loop can reload it.
                c.V1 = 4294967278U;
                a.WriteU32(c.SP + 20U, c.V1);
                c.V0 = c.V0 << 3;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 - 4U;
                a.WriteU32(c.SP + 16U, c.V0);
                // Row multiplier B uses the same extraction on entry T2 & 63, which wraps for the
                // last rows: (16 + 48) & 63 = 0 and (16 + 56) & 63 = 8.
                c.V0 = c.T2 & 63U;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T6;
                c.V0 = a.ReadU32(c.V0);
                // A3 is the current slot's byte offset; it starts at the row offset T3 and
                // advances 16 per column.
                c.A3 = c.T3;
                c.V0 = c.V0 << 3;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 - 4U;
                a.WriteU32(c.SP + 24U, c.V0);
                do
                {
                    Interrupts.Poll(c, m);
                    {
                        // V1 = (64·j)/10: for j = 5, 320·0x66666667 has high word 128, which
                        // shifts to 32. A1 is the sign of 128·j, which is 0 for columns 0 to 9.
                        c.A0 = c.T0 << 7;
                        c.V0 = (uint)((int)c.A0 >> 1);
                        long loTemp = (long)(int)c.V0 * (long)(int)c.T4;
                        c.LO = (uint)loTemp;
                        c.HI = (uint)(loTemp >> 32);
                        c.A1 = (uint)((int)c.A0 >> 31);
                        c.A2 = a.ReadU32(c.SP + 16U);
                        c.V0 = c.HI;
                        c.V1 = (uint)((int)c.V0 >> 2);
                        c.V1 = c.V1 - c.A1;
                        // x offset = A·d, kept as the low word of the 64-bit product; HI from this
                        // product is not read.
                        loTemp = (long)(int)c.A2 * (long)(int)c.V1;
                        c.LO = (uint)loTemp;
                        c.HI = (uint)(loTemp >> 32);
                        c.A2 = c.LO;
                        // w = (128·j)/10 comes from the high word of 128·j·T4; for j = 5 the high
                        // word is 256, so w = 64.
                        loTemp = (long)(int)c.A0 * (long)(int)c.T4;
                        c.LO = (uint)loTemp;
                        c.HI = (uint)(loTemp >> 32);
                        c.T9 = c.HI;
                        c.V0 = a.ReadU32(c.SP + 20U);
                        loTemp = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)loTemp;
                        c.HI = (uint)(loTemp >> 32);
                        c.A0 = c.LO;
                        c.V0 = (uint)((int)c.T9 >> 2);
                        c.V0 = c.V0 - c.A1;
                        // The y offset adds w²/8 to −18·d: for j = 5, −18·32 + 4096/8 = −576 + 512
                        // = −64. For j = 0 all offsets are 0, so each row's first slot equals the
                        // base vector.
                        loTemp = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)loTemp;
                        c.HI = (uint)(loTemp >> 32);
                        c.A1 = c.LO;
                        c.V0 = a.ReadU32(c.SP + 24U);
                        loTemp = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)loTemp;
                        c.HI = (uint)(loTemp >> 32);
                        c.T0 = c.T0 + 1U;
                        // The x, y and z offsets pass through SP+32, SP+36 and SP+40 before being
                        // added to the base words at SP+0, SP+4 and SP+8 and stored in the slot's
                        // first, second and third words.
                        a.WriteU32(c.SP + 32U, c.A2);
                        c.V0 = (uint)((int)c.A1 >> 3);
                        c.V0 = c.A0 + c.V0;
                        a.WriteU32(c.SP + 36U, c.V0);
                        c.V0 = a.ReadU32(c.SP);
                        c.A0 = c.T5 + c.A3;
                        c.V0 = c.V0 + c.A2;
                        c.V1 = c.LO;
                        a.WriteU32(c.SP + 40U, c.V1);
                        c.V1 = c.A3 + c.T5;
                        a.WriteU32(c.V1, c.V0);
                        c.V0 = a.ReadU32(c.SP + 4U);
                        c.V1 = a.ReadU32(c.SP + 36U);
                        c.A1 = c.A3 + c.T7;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.A0 + 4U, c.V0);
                        c.V0 = a.ReadU32(c.SP + 8U);
                        c.V1 = a.ReadU32(c.SP + 40U);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.A1, c.V0);
                        // Ten columns per row (j = 0..9) at 16 bytes each, which is why the row
                        // offset T3 grows by 160 below.
                        c.V0 = (uint)((int)c.T0 < 10 ? 1 : 0);
                        c.A3 = c.A3 + 16U;
                    }
                } while (c.V0 != 0U);
                c.T3 = c.T3 + 160U;
                c.T1 = c.T1 + 1U;
                // Eight rows; T2 advances by 8 so B's table index stays 16 entries past A's.
                c.V0 = (uint)((int)c.T1 < 8 ? 1 : 0);
                c.T2 = c.T2 + 8U;
            }
        } while (c.V0 != 0U);
        c.V1 = 2147614720U;
        c.V0 = 1U;
        // Once all 80 slots are written, the word at 0x80020000 − 25128 is set to 1.
        a.WriteU32(c.V1 - 25128U, c.V0);
        // Releases the 48-byte frame reserved at entry.
        c.SP = c.SP + 48U;
    }

    /// <summary>
    /// Initializes 8 rows of 9 cells; each 104-byte cell holds two 52-byte records starting at cell
    /// + 4 and cell + 56, and rows are 936 (9 × 104) bytes apart. Each record gets byte 12 at
    /// offset 3 and byte 62 at offset 7. It also gets the source's words at offsets 4 and 8 at
    /// offsets 12 and 24, the source's halfwords at offsets 12 and 14 at offsets 36 and 48, and a
    /// derived halfword at offset 26.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012D94(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.T4 = 0U;
        c.T6 = 12U;
        c.T5 = 62U;
        c.T1 = c.T4;
        c.V0 = 2148466688U;
        // A1, the source structure, is the word at offset 980 of the structure whose pointer is
        // stored at 0x800F0000 − 8812.
        c.V0 = a.ReadU32(c.V0 - 8812U);
        c.V1 = 528482304U;
        c.A1 = a.ReadU32(c.V0 + 980U);
        c.V1 = a.ReadU32(c.V1 + 164U);
        c.V0 = a.ReadU16(c.A1 + 10U);
        c.T3 = a.ReadU32(c.V1 + 144U);
        // The derived halfword keeps the source halfword's bits under mask 0x19F and forces bits 5
        // and 6 on; for example, 0x0000 becomes 0x0060 and 0x01FF stays 0x01FF.
        c.V0 = c.V0 & 415U;
        c.T2 = c.V0 | 96U;
        do
        {
            Interrupts.Poll(c, m);
            {
                c.T0 = 0U;
                // A3 starts at the row offset and A2 at 0, and both step by 104, so A0 = T3 + A3
                // always equals V1, and A0 + 30 is the first record's offset 26.
                c.A3 = c.T1;
                c.A2 = c.T0;
                do
                {
                    Interrupts.Poll(c, m);
                    {
                        // V1 is the cell start (buffer + row offset + cell offset); the first
                        // record begins at V1 + 4.
                        c.V1 = c.T1 + c.T3;
                        c.V1 = c.A2 + c.V1;
                        c.V0 = c.V1 + 4U;
                        a.WriteU8(c.V0 + 3U, (byte)c.T6);
                        a.WriteU8(c.V0 + 7U, (byte)c.T5);
                        c.V0 = a.ReadU32(c.A1 + 4U);
                        a.WriteU32(c.V1 + 16U, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 8U);
                        a.WriteU32(c.V1 + 28U, c.V0);
                        c.V0 = a.ReadU16(c.A1 + 12U);
                        a.WriteU16(c.V1 + 40U, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A1 + 14U);
                        c.A0 = c.T3 + c.A3;
                        a.WriteU16(c.V1 + 52U, (ushort)c.V0);
                        // The second record gets the same fields at the same record offsets 52
                        // bytes later, ending at V1 + 108, where the next cell's first record
                        // starts.
                        c.V0 = c.V1 + 56U;
                        a.WriteU16(c.A0 + 30U, (ushort)c.T2);
                        a.WriteU8(c.V0 + 3U, (byte)c.T6);
                        a.WriteU8(c.V0 + 7U, (byte)c.T5);
                        c.V0 = a.ReadU32(c.A1 + 4U);
                        a.WriteU32(c.V1 + 68U, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 8U);
                        c.A3 = c.A3 + 104U;
                        a.WriteU32(c.V1 + 80U, c.V0);
                        c.V0 = a.ReadU16(c.A1 + 12U);
                        c.A2 = c.A2 + 104U;
                        a.WriteU16(c.V1 + 92U, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.A1 + 14U);
                        c.T0 = c.T0 + 1U;
                        a.WriteU16(c.V1 + 104U, (ushort)c.V0);
                        // Nine cells per row and eight rows, with T1 advancing 936 = 9 × 104 per
                        // row, give 144 records.
                        c.V0 = (uint)((int)c.T0 < 9 ? 1 : 0);
                        a.WriteU16(c.A0 + 82U, (ushort)c.T2);
                    }
                } while (c.V0 != 0U);
                c.T4 = c.T4 + 1U;
                c.V0 = (uint)((int)c.T4 < 8 ? 1 : 0);
                c.T1 = c.T1 + 936U;
            }
        } while (c.V0 != 0U);
        c.T1 = c.T1 + 936U;
    }

    /// <summary>
    /// Loads the GTE from two structures, reached through 0x1F800088 and 0x1F800034. Then, for each
    /// of the 8×9 cells, it projects grid vertices j and j + 1 of the same row and writes their
    /// results and byte triples into one 52-byte record of the cell. It then links that record into
    /// a depth-indexed table. Cells whose scaled depth is 0, or not below the halfword at
    /// 0x1F80008E, are neither written nor linked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E7C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // 88-byte frame: S0–S7, FP and RA are saved at SP+48..84 and restored before returning;
        // SP+16..43 is working space for the vector, the two saved GTE results and the depth
        // index.
        c.SP = c.SP - 88U;
        a.WriteU32(c.SP + 56U, c.S2);
        c.S2 = 528482304U;
        c.A0 = a.ReadU32(c.S2 + 136U);
        c.V0 = 528482304U;
        a.WriteU32(c.SP + 84U, c.RA);
        a.WriteU32(c.SP + 80U, c.FP);
        a.WriteU32(c.SP + 76U, c.S7);
        a.WriteU32(c.SP + 72U, c.S6);
        a.WriteU32(c.SP + 68U, c.S5);
        a.WriteU32(c.SP + 64U, c.S4);
        a.WriteU32(c.SP + 60U, c.S3);
        a.WriteU32(c.SP + 52U, c.S1);
        a.WriteU32(c.SP + 48U, c.S0);
        // Negates the halfwords at offsets 116, 120 and 124 of the structure at offset 124 of the
        // 0x1F800088 object into a three-halfword vector at SP+32; for example, 100 becomes
        // 0xFF9C, which is −100 as a signed halfword.
        c.V1 = a.ReadU32(c.A0 + 124U);
        c.A1 = a.ReadU32(c.V0 + 164U);
        c.V0 = a.ReadU16(c.V1 + 116U);
        c.S3 = a.ReadU32(c.A1 + 144U);
        c.V0 = 0U - c.V0;
        a.WriteU16(c.SP + 32U, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 124U);
        c.V0 = a.ReadU16(c.V0 + 120U);
        c.S1 = c.SP + 32U;
        c.V0 = 0U - c.V0;
        a.WriteU16(c.SP + 34U, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 124U);
        c.A1 = c.S1;
        c.V0 = a.ReadU16(c.V0 + 124U);
        // func_800A4880 gets A0 = object + 160, A1 = the negated vector and A2 = the word at
        // 0x1F800034 plus 20. The GTE is then loaded from these same two places, so the call must
        // come first.
        c.A0 = c.A0 + 160U;
        c.V0 = 0U - c.V0;
        a.WriteU16(c.SP + 36U, (ushort)c.V0);
        c.V0 = 528482304U;
        c.A2 = a.ReadU32(c.V0 + 52U);
        c.S0 = c.V0 + 52U;
        c.A2 = c.A2 + 20U;
        c.RA = 2147561232U;
        MediEvil_game.func_800A4880(c, m);
        c.V0 = a.ReadU32(c.S2 + 136U);
        c.V0 = c.V0 + 160U;
        // GTE control registers 0–4 take the rotation matrix and 5–7 the translation vector: the
        // five words at object + 160 fill the matrix, and the words at offsets 20, 24 and 28 of
        // the 0x1F800034 structure fill the translation.
        c.T4 = a.ReadU32(c.V0);
        c.T5 = a.ReadU32(c.V0 + 4U);
        Gte.WriteControl(0, c.T4, 2147561252U);
        Gte.WriteControl(1, c.T5, 2147561256U);
        c.T4 = a.ReadU32(c.V0 + 8U);
        c.T5 = a.ReadU32(c.V0 + 12U);
        c.T6 = a.ReadU32(c.V0 + 16U);
        Gte.WriteControl(2, c.T4, 2147561272U);
        Gte.WriteControl(3, c.T5, 2147561276U);
        Gte.WriteControl(4, c.T6, 2147561280U);
        c.S0 = a.ReadU32(c.S0);
        c.T4 = a.ReadU32(c.S0 + 20U);
        c.T5 = a.ReadU32(c.S0 + 24U);
        Gte.WriteControl(5, c.T4, 2147561300U);
        c.T6 = a.ReadU32(c.S0 + 28U);
        Gte.WriteControl(6, c.T5, 2147561308U);
        Gte.WriteControl(7, c.T6, 2147561312U);
        // S7 counts rows; S5 is the row's offset in the vertex grid (160 per row); S2 is the row's
        // offset in the record buffer S3 (936 per row); and FP is the grid written by
        // func_80012C08. S6 keeps the SP+32 vector address, now reused as GTE input.
        c.S7 = 0U;
        c.V0 = 2147614720U;
        c.FP = c.V0 - 11752U;
        c.S6 = c.S1;
        c.S1 = 528482304U;
        c.S2 = c.S7;
        c.S5 = c.S7;
        do
        {
            Interrupts.Poll(c, m);
            {
                // T1 is the byte value carried from the previously projected cell of the row and
                // restarts at 0 for each row; S4 is the column, and S0 is the cell's 104-byte
                // offset.
                c.T1 = 0U;
                c.S4 = 0U;
                c.S0 = c.S4;
                do
                {
                    Interrupts.Poll(c, m);
                    {
                        // Copies the low halfwords of the slot's x, y and z words (offsets 0, 4
                        // and 8) into the vector, so only the low 16 bits of each coordinate are
                        // used.
                        c.V0 = c.S4 << 4;
                        c.V0 = c.V0 + c.S5;
                        c.V0 = c.V0 + c.FP;
                        c.V1 = a.ReadU16(c.V0);
                        a.WriteU16(c.SP + 32U, (ushort)c.V1);
                        c.V1 = a.ReadU16(c.V0 + 4U);
                        a.WriteU16(c.SP + 34U, (ushort)c.V1);
                        c.V0 = a.ReadU16(c.V0 + 8U);
                        a.WriteU16(c.SP + 36U, (ushort)c.V0);
                        // The vector's two words go to GTE data registers 0 and 1 before the
                        // transform; the value read from data register 19 is stored at SP+40.
                        uint sv = a.ReadU32(c.S6);
                        Gte.Write(0, sv);
                        uint sv_4 = a.ReadU32(c.S6 + 4U);
                        Gte.Write(1, sv_4);
                        Gte.Rtps(12, false);
                        c.V0 = c.SP + 40U;
                        uint sv_5 = Gte.Read(19);
                        a.WriteU32(c.V0, sv_5);
                        c.V1 = 528482304U;
                        c.V0 = a.ReadU32(c.SP + 40U);
                        c.V1 = a.ReadU16(c.V1 + 140U);
                        // The depth index is (value − 1) shifted right by the halfword at
                        // 0x1F80008C masked to 0–31; for example, 1025 with shift 4 gives 64. A
                        // value of 0 wraps to 0xFFFFFFFF before the shift.
                        c.V0 = c.V0 - 1U;
                        c.V1 = (uint)(c.V0 >> ((int)c.V1 & 31));
                        a.WriteU32(c.SP + 40U, c.V0);
                        // A zero index, produced by values 1 through 2^shift, skips the cell.
                        if (c.V1 == 0U)
                        {
                            a.WriteU32(c.SP + 40U, c.V1);
                        }
                        else
                        {
                            a.WriteU32(c.SP + 40U, c.V1);
                            c.V0 = 528482304U;
                            c.V0 = a.ReadU16(c.V0 + 142U);
                            // An index at or above the halfword at 0x1F80008E also skips the cell,
                            // so the table whose address is at 0x1F80009C only receives indices
                            // from 1 to that limit minus 1.
                            c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                            if (c.V0 == 0U)
                            {
                                c.V0 = c.SP + 16U;
                            }
                            else
                            {
                                c.V0 = c.SP + 16U;
                                // Data register 12 is saved at SP+16; the same load and transform
                                // steps then run for column j + 1, and data register 12 is saved
                                // at SP+24.
                                uint sv_6 = Gte.Read(12);
                                a.WriteU32(c.V0, sv_6);
                                c.V0 = c.S4 + 1U;
                                c.V0 = c.V0 << 4;
                                c.V0 = c.V0 + c.S5;
                                c.V0 = c.V0 + c.FP;
                                c.V1 = a.ReadU16(c.V0);
                                a.WriteU16(c.SP + 32U, (ushort)c.V1);
                                c.V1 = a.ReadU16(c.V0 + 4U);
                                a.WriteU16(c.SP + 34U, (ushort)c.V1);
                                c.V0 = a.ReadU16(c.V0 + 8U);
                                a.WriteU16(c.SP + 36U, (ushort)c.V0);
                                uint sv_7 = a.ReadU32(c.S6);
                                Gte.Write(0, sv_7);
                                uint sv_8 = a.ReadU32(c.S6 + 4U);
                                Gte.Write(1, sv_8);
                                Gte.Rtps(12, false);
                                c.V0 = c.SP + 24U;
                                uint sv_9 = Gte.Read(12);
                                a.WriteU32(c.V0, sv_9);
                                // Record address = S3 + S2 + S0 + 52·k, where k is the word at
                                // 0x1F800004, reloaded before each store. The shifts compute
                                // ((3k)·4 + k)·4 = 52k, so k = 1 selects the cell's second record.
                                // This address is 4 bytes before a record start of func_80012D94,
                                // so offset 4 here is that record's first word.
                                c.A0 = c.T1 & 255U;
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.A1 = (uint)((int)c.A0 >> 3);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                // The first vertex's bytes at offsets 8, 9, 10 and 20, 21, 22 get
                                // T1/8, T1/2 and T1; for example, T1 = 96 gives 12, 48 and 96.
                                a.WriteU8(c.V0 + 8U, (byte)c.A1);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.A0 = (uint)((int)c.A0 >> 1);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 9U, (byte)c.A0);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 10U, (byte)c.T1);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 20U, (byte)c.A1);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 21U, (byte)c.A0);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 22U, (byte)c.T1);
                                c.RA = 2147561844U;
                                // func_800A43B8's result is reduced to 32..111 by & 0x6F | 0x20,
                                // then 32 is added, giving 64..143; for example, 0xFF gives 0x6F =
                                // 111, then 143.
                                MediEvil_game.func_800A43B8(c, m);
                                c.V0 = c.V0 & 111U;
                                c.V0 = c.V0 | 32U;
                                // The byte at S3 + 7524 caps the value: if it is smaller, it
                                // replaces T1. The new T1 is used for the second vertex and
                                // carried into the row's next projected cell.
                                c.V1 = a.ReadU8(c.S3 + 7524U);
                                c.T1 = c.V0 + 32U;
                                c.V0 = (uint)(c.V1 < c.T1 ? 1 : 0);
                                if (c.V0 == 0U)
                                {
                                    c.A0 = c.T1 & 255U;
                                }
                                else
                                {
                                    c.A0 = c.T1 & 255U;
                                    c.T1 = c.V1;
                                    c.A0 = c.T1 & 255U;
                                }
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.A1 = (uint)((int)c.A0 >> 3);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                // The second vertex's bytes at offsets 32–34 and 44–46 follow the
                                // same /8, /2 and whole pattern.
                                a.WriteU8(c.V0 + 32U, (byte)c.A1);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.A0 = (uint)((int)c.A0 >> 1);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 33U, (byte)c.A0);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 34U, (byte)c.T1);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 44U, (byte)c.A1);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 45U, (byte)c.A0);
                                c.V1 = a.ReadU32(c.S1 + 4U);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.S2;
                                c.V0 = c.S3 + c.V0;
                                a.WriteU8(c.V0 + 46U, (byte)c.T1);
                                c.V0 = a.ReadU32(c.S1 + 4U);
                                c.A2 = c.V0 << 1;
                                c.A2 = c.A2 + c.V0;
                                c.A2 = c.A2 << 2;
                                c.A2 = c.A2 + c.V0;
                                c.A2 = c.A2 << 2;
                                c.V1 = c.A2 + c.S0;
                                c.V1 = c.V1 + c.S2;
                                // The halfwords at SP+16 and SP+18 go to offsets 12 and 14, and
                                // again plus 3 to offsets 24 and 26; those at SP+24 and SP+26 go
                                // to 36/38 and, plus 3, to 48/50. For example, 100 at SP+16 gives
                                // 100 at offset 12 and 103 at offset 24.
                                c.V0 = a.ReadU16(c.SP + 16U);
                                c.V1 = c.S3 + c.V1;
                                a.WriteU16(c.V1 + 12U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 18U);
                                a.WriteU16(c.V1 + 14U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 16U);
                                c.T0 = 16711680U;
                                c.V0 = c.V0 + 3U;
                                a.WriteU16(c.V1 + 24U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 18U);
                                c.T0 = c.T0 | 65535U;
                                c.V0 = c.V0 + 3U;
                                a.WriteU16(c.V1 + 26U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 24U);
                                c.A3 = 4278190080U;
                                a.WriteU16(c.V1 + 36U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 26U);
                                c.A0 = c.S2 + c.S3;
                                a.WriteU16(c.V1 + 38U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 24U);
                                c.A0 = c.S0 + c.A0;
                                c.V0 = c.V0 + 3U;
                                a.WriteU16(c.V1 + 48U, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.SP + 26U);
                                c.A0 = c.A2 + c.A0;
                                c.V0 = c.V0 + 3U;
                                a.WriteU16(c.V1 + 50U, (ushort)c.V0);
                                c.V0 = 528482304U;
                                // Table entry (word at 0x1F80009C) + 4·index gives its low 24 bits
                                // to the record's word at offset 4, whose top byte is kept. The
                                // entry then keeps its own top byte and takes the low 24 bits of
                                // the record address + 4, so each newly linked record precedes
                                // what the entry held before.
                                c.A1 = a.ReadU32(c.SP + 40U);
                                c.V0 = a.ReadU32(c.V0 + 156U);
                                c.A1 = c.A1 << 2;
                                c.A1 = c.A1 + c.V0;
                                c.V0 = a.ReadU32(c.A0 + 4U);
                                c.V1 = a.ReadU32(c.A1);
                                c.V0 = c.V0 & c.A3;
                                c.V1 = c.V1 & c.T0;
                                c.V0 = c.V0 | c.V1;
                                a.WriteU32(c.A0 + 4U, c.V0);
                                c.V0 = c.S2 + 4U;
                                c.V0 = c.S3 + c.V0;
                                c.V0 = c.V0 + c.S0;
                                c.V0 = c.V0 + c.A2;
                                c.V1 = a.ReadU32(c.A1);
                                c.V0 = c.V0 & c.T0;
                                c.V1 = c.V1 & c.A3;
                                c.V1 = c.V1 | c.V0;
                                a.WriteU32(c.A1, c.V1);
                            }
                        }
                    }
                    // Nine cells per row use vertex pairs (0,1) through (8,9) of the 10-vertex
                    // row.
                    c.S4 = c.S4 + 1U;
                    c.V0 = (uint)((int)c.S4 < 9 ? 1 : 0);
                    c.S0 = c.S0 + 104U;
                } while (c.V0 != 0U);
                // Eight rows, matching the grid: per row, the record buffer advances 936 bytes and
                // the grid 160 bytes.
                c.S2 = c.S2 + 936U;
                c.S7 = c.S7 + 1U;
                c.V0 = (uint)((int)c.S7 < 8 ? 1 : 0);
                c.S5 = c.S5 + 160U;
            }
        } while (c.V0 != 0U);
        c.S5 = c.S5 + 160U;
        // Restores the saved registers and releases the 88-byte frame.
        c.RA = a.ReadU32(c.SP + 84U);
        c.FP = a.ReadU32(c.SP + 80U);
        c.S7 = a.ReadU32(c.SP + 76U);
        c.S6 = a.ReadU32(c.SP + 72U);
        c.S5 = a.ReadU32(c.SP + 68U);
        c.S4 = a.ReadU32(c.SP + 64U);
        c.S3 = a.ReadU32(c.SP + 60U);
        c.S2 = a.ReadU32(c.SP + 56U);
        c.S1 = a.ReadU32(c.SP + 52U);
        c.S0 = a.ReadU32(c.SP + 48U);
        c.SP = c.SP + 88U;
    }
}
