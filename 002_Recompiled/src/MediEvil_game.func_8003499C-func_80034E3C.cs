/*
 * Tests whether the segment between two points of three 16-bit components hits an entry registered
 * in the grid cells around the start point, and returns 1 in V0 on a hit and 0 otherwise.
 * func_8003499C stores the segment's deltas and a length-derived value in a global block. It then
 * marks, in a 3×3 byte mask on its stack, the start cell, the end cell and each cell the segment
 * crosses along component 4, and passes each marked cell's record to func_80034E3C. func_80034E3C
 * walks the record's list of indexes into a table of 44-byte entries and, for entries whose flag
 * bits match, solves a segment-against-sphere quadratic before confirming through func_8003515C.
 * Both methods work on the shared CpuContext registers and stack, save and restore S0–S7, FP and
 * RA, and poll interrupts on every loop pass.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game
{
    /// <summary>
    /// func_8003499C
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003499C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        long temp_lo;
        bool found = false;

    	// Reserves a 112-byte frame with callee-saved registers at SP+72..108, and spills both
    	// point arguments to SP+112 and SP+116 so they can be reloaded after calls. The 3×3 mask
    	// lives at SP+24..32, the two 16-bit extra arguments at SP+40/42, and SP+48, 56, 60 and 64
    	// hold the grid shift, end row, biased end component 0 and a parked T1.
    	c.SP -= 112;
    	c.V1 = 2148466688u;
    	mem.WriteU32(c.SP + 72u, c.S0);
    	c.S0 = 2148466688u;
    	mem.WriteU32(c.SP + 108u, c.RA);
    	mem.WriteU32(c.SP + 104u, c.FP);
    	mem.WriteU32(c.SP + 100u, c.S7);
    	mem.WriteU32(c.SP + 96u, c.S6);
    	mem.WriteU32(c.SP + 92u, c.S5);
    	mem.WriteU32(c.SP + 88u, c.S4);
    	mem.WriteU32(c.SP + 84u, c.S3);
    	mem.WriteU32(c.SP + 80u, c.S2);
    	mem.WriteU32(c.SP + 76u, c.S1);
    	mem.WriteU32(c.SP + 112u, c.A0);
    	mem.WriteU32(c.SP + 116u, c.A1);
    	// Deltas (end minus start) are taken per 16-bit component and sign-extended by the <<16
    	// >>16 pair before squaring; the three squares are summed as the argument to func_8009B1AC
    	// below.
    	c.V0 = mem.ReadU16(c.A0);
    	c.A0 = mem.ReadU16(c.A1);
    	// S7 keeps the pointer read from this global word. Its field at +76 points to the grid
    	// descriptor used throughout: byte +12 is the cell shift, +9 the row count, +8 the row
    	// width, word +16 the cell array and word +20 the 24-byte cell records.
    	c.S7 = mem.ReadU32(c.V1 - 4484u);
    	c.T5 = mem.ReadU32(c.SP + 112u);
    	c.A0 = (uint)((int)c.A0 - (short)c.V0);
    	c.V0 = c.A0 << 16;
    	c.V1 = mem.ReadU32(c.S7 + 76u);
    	c.V0 = (uint)((int)c.V0 >> 16);
    	c.V1 = mem.ReadU8(c.V1 + 12u);
    	temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    	c.LO = (uint)temp_lo;
    	c.HI = (uint)((ulong)temp_lo >> 32);
    	mem.WriteU16(c.SP + 48u, (ushort)c.V1);
    	c.T3 = (uint)(short)mem.ReadU16(c.T5 + 0u);
    	c.T0 = (uint)(short)mem.ReadU16(c.T5 + 4u);
    	c.T2 = (uint)(short)mem.ReadU16(c.A1 + 0u);
    	c.T1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
    	c.T5 = c.A1;
    	// The global block at S0 receives delta 0 here, delta 2 at +2, delta 4 at +4 and the
    	// func_8009B1AC result at +8.
    	mem.WriteU16(c.S0 - 7412u, (ushort)c.A0);
    	c.S0 = c.S0 - 7412u;
    	// Components 0 and 4 of both points are biased by 32768 so that signed positions become
    	// non-negative before arithmetic shifts pick a cell; for example, -1000 becomes 31768,
    	// which is cell 31 with a shift of 10.
    	c.A1 = 32768u;
    	c.V1 = mem.ReadU16(c.T5 + 2u);
    	c.T5 = mem.ReadU32(c.SP + 112u);
    	c.S6 = (uint)((int)c.T0 + (int)c.A1);
    	c.V0 = mem.ReadU16(c.T5 + 2u);
    	c.S2 = c.S6;
    	c.V1 = (uint)((short)c.V1 - (short)c.V0);
    	c.V0 = c.V1 << 16;
    	c.V0 = (uint)((int)c.V0 >> 16);
    	c.T4 = c.LO;
    	mem.WriteU16(c.S0 + 2u, (ushort)c.V1);
    	c.T5 = mem.ReadU32(c.SP + 116u);
    	temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    	c.LO = (uint)temp_lo;
    	c.HI = (uint)((ulong)temp_lo >> 32);
    	c.V1 = mem.ReadU16(c.T5 + 4u);
    	c.T5 = mem.ReadU32(c.SP + 112u);
    	c.S4 = (uint)((int)c.T1 + (int)c.A1);
    	c.V0 = mem.ReadU16(c.T5 + 4u);
    	c.FP = (uint)((int)c.T3 + (int)c.A1);
    	// Clears the 12 bytes at SP+24..35 that hold the 3×3 cell mask; 9 bytes are used, indexed
    	// as column + 3 × row relative to the cell one below the start cell on each axis.
    	mem.WriteU32(c.SP + 24u, 0u);
    	mem.WriteU32(c.SP + 28u, 0u);
    	c.T5 = mem.ReadU16(c.SP + 48u);
    	c.T2 = (uint)((int)c.T2 + (int)c.A1);
    	mem.WriteU32(c.SP + 32u, 0u);
    	c.V1 = (uint)((short)c.V1 - (short)c.V0);
    	c.A0 = c.LO;
    	c.V0 = c.V1 << 16;
    	c.V0 = (uint)((int)c.V0 >> 16);
    	temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    	c.LO = (uint)temp_lo;
    	c.HI = (uint)((ulong)temp_lo >> 32);
    	c.S1 = c.T5;
    	// S3 is the start row (biased component 4 >> shift), SP+56 the end row, and S5 one cell's
    	// width (1 << shift).
    	c.S3 = (uint)((int)c.S6 >> ((int)c.S1 & 0x1F));
    	c.T5 = (uint)((int)c.S4 >> ((int)c.S1 & 0x1F));
    	mem.WriteU32(c.SP + 56u, c.T5);
    	mem.WriteU16(c.S0 + 4u, (ushort)c.V1);
    	mem.WriteU16(c.SP + 40u, (ushort)c.A2);
    	mem.WriteU16(c.SP + 42u, (ushort)c.A3);
    	mem.WriteU32(c.SP + 60u, c.T2);
    	c.A0 = (uint)((int)c.T4 + (int)c.A0);
    	c.V0 = 1u;
    	c.S5 = c.V0 << ((int)c.S1 & 0x1F);
    	c.T6 = c.LO;
    	c.A0 = (uint)((int)c.A0 + (int)c.T6);
    	c.RA = 2147699400u;
    	func_8009B1AC(c, m);
    	mem.WriteU32(c.S0 + 8u, c.V0);
        // S2 becomes the first row boundary the segment meets. Moving toward larger rows it is the
        // next multiple of the cell width; moving toward smaller rows it is the start row's own
        // lower edge; if the two biased component 4 values are equal it is the start value. With
        // shift 10, start 2000 and end 3600, S3 is 1 and S2 is 1024 + 1024 = 2048.
        c.V0 = (((int)c.S2 < (int)c.S4) ? 1u : 0);
        if (c.V0 == 0u) {
            c.T1 = c.S5;
            c.V0 = (((int)c.S4 < (int)c.S2) ? 1u : 0);
            if (c.V0 != 0u) {
                c.S0 = 0u;
                c.S2 = (uint)((int)c.S3 << ((int)c.S1 & 0x1F));
            }
        } else {
            c.T1 = c.S5;
            c.V1 = (uint)((int)c.S3 << ((int)c.S1 & 0x1F));
            c.V0 = c.S5 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S2 = (uint)((int)c.V1 + (int)c.V0);
        }
    	c.S0 = 0u;
    	c.T5 = mem.ReadU16(c.SP + 48u);
    	c.A2 = 1u;
    	// Marks the mask centre (row 1, column 1, byte 4) for the start cell.
    	mem.WriteU8(c.SP + 28u, (byte)c.A2);
    	c.V1 = c.T5;
    	// The end cell is placed relative to the start cell minus one on each axis. With start
    	// cells 5 and 7 and end cells 6 and 7 for components 0 and 4, column 6 - 4 = 2 and row 7 -
    	// 6 = 1 give byte 2 + 3 × 1 = 5. The mask covers only cells within one of the start cell
    	// on each axis.
    	c.V0 = (uint)((int)c.FP >> ((int)c.V1 & 0x1F));
    	c.V0 = (uint)((int)c.V0 - 1);
    	c.T5 = mem.ReadU32(c.SP + 60u);
    	c.A0 = (uint)((int)c.S4 >> ((int)c.V1 & 0x1F));
    	c.A1 = (uint)((int)c.T5 >> ((int)c.V1 & 0x1F));
    	c.A1 = (uint)((int)c.A1 - (int)c.V0);
    	c.V1 = (uint)((int)c.S6 >> ((int)c.V1 & 0x1F));
    	c.V1 = (uint)((int)c.V1 - 1);
    	c.A0 = (uint)((int)c.A0 - (int)c.V1);
    	c.V0 = c.A0 << 1;
    	c.V0 = (uint)((int)c.V0 + (int)c.A0);
    	c.A1 = (uint)((int)c.A1 + (int)c.V0);
    	c.V0 = (uint)((int)c.SP + (int)c.A1);
    	mem.WriteU8(c.V0 + 24u, (byte)c.A2);
        // Visits the two pointer slots at +52 and +56 of the table reached through offsets 164 and
        // 124. Each non-null slot is passed with the start point to func_800348AC and cleared when
        // that call returns 0. S0 counts 0 and 1, masked to 16 bits as the loop test does.
        do {
            Interrupts.Poll(c, m);
            c.V0 = 0x1F800000u;
    	    c.V0 = mem.ReadU32(c.V0 + 164u);
    	    c.V1 = c.S0 & 65535u; // andi        $v1, $s0, 0xffff
    	    c.V0 = mem.ReadU32(c.V0 + 124u);
    	    c.S1 = c.V1 << 2;
    	    c.V0 = (uint)((int)c.V0 + (int)c.S1);
    	    c.A1 = mem.ReadU32(c.V0 + 52u);
    	    if (c.A1 != 0u) {
    		c.A0 = mem.ReadU32(c.SP + 112u);
    		// T1 holds the cell width for the row walk and is not kept across calls, so it is
    		// parked at SP+64 and reloaded.
    		mem.WriteU32(c.SP + 64u, c.T1);
    		c.RA = 2147699580u;
    		func_800348AC(c, m);
    		c.T1 = mem.ReadU32(c.SP + 64u);
    		if (c.V0 == 0u) {
		        c.V0 = 0x1F800000u;
    		    c.V0 = mem.ReadU32(c.V0 + 164u);
    		    c.V0 = mem.ReadU32(c.V0 + 124u);
    		    c.V0 = (uint)((int)c.V0 + (int)c.S1);
    		    mem.WriteU32(c.V0 + 52u, 0u);
    		}
    	    }
    	    c.S0 = (uint)((int)c.S0 + 1);
    	    c.V0 = c.S0 & 65535u; // andi        $v0, $s0, 0xffff
    	    c.V0 = (((int)c.V0 < 2) ? 1u : 0);
        } while (c.V0 != 0);
    	c.T5 = mem.ReadU32(c.SP + 56u);
    	// When the start and end rows differ, walks row by row from the start row toward the end
    	// row, marking the column where the segment crosses each row boundary.
    	if (c.S3 != c.T5) {
    	    // A2 is set when moving toward larger rows and T0 when moving toward smaller ones;
    	    // exactly one holds here because the rows differ. The xor and subtract with the sign
    	    // word give |delta 4|, and T4 flags values under 16, for which delta 4 / 16 would be
    	    // zero.
    	    c.A2 = (((int)c.S6 < (int)c.S4) ? 1u : 0);
    	    c.T0 = (((int)c.S4 < (int)c.S6) ? 1u : 0);
    	    c.A0 = (uint)((int)c.S4 - (int)c.S6);
    	    c.V1 = (uint)((int)c.A0 >> 31);
    	    c.V0 = c.A0 ^ c.V1;
    	    c.V0 = (uint)((int)c.V0 - (int)c.V1);
    	    c.T4 = (((int)c.V0 < 16) ? 1u : 0);
    	    c.T5 = mem.ReadU32(c.SP + 60u);
    	    // A0 holds delta 4 / 16 and T3 holds delta 0 / 4. T2 is the mask's origin column and
    	    // A3 the end row's offset in the mask, used as the row for every mark in this walk.
    	    c.A0 = (uint)((int)c.A0 >> 4);
    	    c.V0 = (uint)((int)c.T5 - (int)c.FP);
    	    c.T5 = mem.ReadU16(c.SP + 48u);
    	    c.T3 = (uint)((int)c.V0 >> 2);
    	    c.A1 = c.T5;
    	    c.V0 = (uint)((int)c.FP >> ((int)c.A1 & 0x1F));
    	    c.T2 = (uint)((int)c.V0 - 1);
    	    c.V1 = (uint)((int)c.S4 >> ((int)c.A1 & 0x1F));
    	    c.V0 = (uint)((int)c.S6 >> ((int)c.A1 & 0x1F));
    	    c.V0 = (uint)((int)c.V0 - 1);
    	    c.A3 = c.V1 - c.V0;

    	    do {
    	        Interrupts.Poll(c, m);
    	        // A row is usable only when it is at least 0 and below the row count at descriptor
    	        // byte +9.
    	        if ((int)c.S3 >= 0) {
    	            c.V0 = mem.ReadU32(c.S7 + 76u);
    	            c.V0 = mem.ReadU8(c.V0 + 9u);
    	            c.V0 = (((int)c.S3 < (int)c.V0) ? 1u : 0);
    	        }
    	        if ((int)c.S3 >= 0 && c.V0 != 0u) {
    	            // Stops once the boundary S2 has reached the end value: at or beyond it when
    	            // moving up, at or below it when moving down.
    	            if (c.A2 != 0u) {
    	                c.V0 = (((int)c.S2 < (int)c.S4) ? 1u : 0);
    	                if (c.V0 == 0u) {
    	                    break;
    	                }
    	            } else {
    	                c.V0 = (((int)c.S2 < (int)c.S4) ? 1u : 0);
    	                c.V0 = (((int)c.S4 < (int)c.S2) ? 1u : 0);
    	                if (c.T0 != 0u && c.V0 == 0u) {
    	                    break;
    	                }
    	            }
    	            // The crossing column comes from S0. For a tiny delta 4 it is the midpoint of
    	            // the two biased component 4 values. Otherwise it is start component 0 plus
    	            // (S2 - start)/4 × delta0/4 ÷ (delta4/16). With starts 1000 and 2000, ends
    	            // 1400 and 3600 and S2 at 2048, that is 12 × 100 / 100 = 12, so S0 is 1012.
    	            if (c.T4 != 0u) {
    	                c.V0 = (uint)((int)c.S6 + (int)c.S4);
    	                c.S0 = (uint)((int)c.V0 >> 1);
    	            } else {
    	                c.V0 = (uint)((int)c.S6 + (int)c.S4);
    	                c.V0 = (uint)((int)c.S2 - (int)c.S6);
    	                c.V0 = (uint)((int)c.V0 >> 2);
    	                temp_lo = (long)(int)c.V0 * (long)(int)c.T3;
    	                c.LO = (uint)temp_lo;
    	                c.HI = (uint)((ulong)temp_lo >> 32);
    	                c.V1 = c.LO;

    	                // A zero divisor leaves LO as the product, and the one overflowing pair
    	                // (0x80000000 by -1) yields 0x80000000 with a remainder of 0.
    	                if (c.A0 != 0u) {
    	                    if (c.V1 == 0x80000000 && c.A0 == uint.MaxValue) {
    	                        c.LO = c.V1;
    	                        c.HI = 0;
    	                    } else {
    	                        c.LO = (uint)((int)c.V1 / (int)c.A0);
    	                        c.HI = (uint)((int)c.V1 % (int)c.A0);
    	                    }
    	                }
    	                c.V0 = c.LO;
    	                c.S0 = (uint)((int)c.V0 + (int)c.FP);
    	            }
    	            // Marks the crossing cell: column (S0 >> shift) - T2, row A3, byte column + 3
    	            // × row.
    	            c.V1 = (uint)((int)c.S0 >> ((int)c.A1 & 0x1F));
    	            c.V1 = (uint)((int)c.V1 - (int)c.T2);
    	            c.V0 = c.A3 << 1;
    	            c.V0 = (uint)((int)c.V0 + (int)c.A3);
    	            c.V1 = (uint)((int)c.V1 + (int)c.V0);
    	            c.V1 = (uint)((int)c.SP + (int)c.V1);
    	            c.V0 = 1u;
    	            mem.WriteU8(c.V1 + 24u, (byte)c.V0);
    	        } else {
    	            // Outside the valid rows the walk continues only while it is heading into
    	            // range: below row 0 it stops unless moving up, and at or above the row count
    	            // it stops unless moving down.
    	            if ((int)c.S3 < 0 && c.A2 == 0u) {
    	                break;
    	            }
    	            c.V0 = mem.ReadU32(c.S7 + 76u);
    	            c.V0 = mem.ReadU8(c.V0 + 9u);
    	            c.V0 = (((int)c.S3 < (int)c.V0) ? 1u : 0);
    	            if (c.V0 == 0u && c.T0 == 0u) {
    	                break;
    	            }
    	        }

    	        // Steps one row and one cell width toward the end; the width is sign-extended from
    	        // 16 bits before use.
    	        if (c.A2 == 0u) {
    	            c.V0 = (uint)((int)c.T1 << 16);
    	            c.S3 = (uint)((int)c.S3 - 1);
    	            c.V0 = (uint)((int)c.V0 >> 16);
    	            c.S2 = (uint)((int)c.S2 - (int)c.V0);
    	        } else {
    	            c.V0 = (uint)((int)c.T1 << 16);
    	            c.S3 = (uint)((int)c.S3 + 1);
    	            c.V0 = (uint)((int)c.V0 >> 16);
    	            c.S2 = (uint)((int)c.S2 + (int)c.V0);
    	        }
    	        c.T5 = mem.ReadU32(c.SP + 56u);
    	    } while (c.S3 != c.T5);
    	}
    	// Scans the 3×3 block from the start cell minus one on each axis; S3 and S6 become the
    	// start column and row, and the start row is kept at SP+56.
    	c.T5 = mem.ReadU16(c.SP + 48u);
    	c.V0 = c.T5;
    	c.S3 = (uint)((int)c.FP >> ((int)c.V0 & 0x1F));
    	c.S6 = (uint)((int)c.S6 >> ((int)c.V0 & 0x1F));
    	// Row and column offsets start at 1 when the start row or column is 0, so cell -1 is never
    	// read. Offsets 0 to 2 of the block are visited.
    	c.S2 = (((int)c.S6 < 1) ? 1u : 0);
    	c.V0 = (((int)c.S2 < 3) ? 1u : 0);
    	if (c.V0 == 0u) {
    	    mem.WriteU32(c.SP + 56u, c.S6);
    	} else {
    	    mem.WriteU32(c.SP + 56u, c.S6);
    	    c.S6 = (uint)((int)c.S6 - 1);
    	    c.V0 = c.S2 << 1;
    	    // S1 is the mask offset of the current row (3 × row offset), advanced by 3 per row.
    	    c.S1 = (uint)((int)c.V0 + (int)c.S2);

    	    do {
    	        Interrupts.Poll(c, m);
        		c.S0 = (uint)((int)c.S3 < 1 ? 1 : 0);
        		c.V0 = (((int)c.S0 < 3) ? 1u : 0);
        		if (c.V0 != 0u) {
        		    c.S5 = c.S1;
        		    c.S4 = (uint)((int)c.S2 + (int)c.S6);
        		    c.V0 = (uint)((int)c.S0 + (int)c.S5);

        		    do {
        		        Interrupts.Poll(c, m);
        			    // For each set mask byte, the cell slot is row × width (descriptor byte
        			    // +8) plus column, read as 16 bits from the array at +16; with row 6,
        			    // width 20 and column 4, slot 124 sits at byte 248. A slot of 0xFFFF is
        			    // skipped.
        			    c.V0 = (uint)((int)c.SP + (int)c.V0);
        			    c.V0 = mem.ReadU8(c.V0 + 24u);
        			    if (c.V0 != 0u) {
        			        c.A2 = mem.ReadU32(c.S7 + 76u);
        			        c.V0 = mem.ReadU8(c.A2 + 8u);
        			        temp_lo = (long)(int)c.S4 * (long)(int)c.V0;
        			        c.LO = (uint)temp_lo;
        			        c.HI = (uint)((ulong)temp_lo >> 32);
        			        c.V1 = mem.ReadU32(c.A2 + 16u);
        			        c.V0 = (uint)((int)c.S3 - 1);
        			        c.V0 = (uint)((int)c.S0 + (int)c.V0);
        			        c.T5 = c.LO;
        			        c.V0 = (uint)((int)c.V0 + (int)c.T5);
        			        c.V0 = c.V0 << 1;
        			        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        			        c.A3 = mem.ReadU16(c.V0 + 0u);
        			        c.V0 = 65535u;
        			        if (c.A3 != c.V0) {
        			            c.V1 = mem.ReadU32(c.A2 + 20u);
        			            // A slot value indexes a 24-byte record (index × 3 << 3) in the
        			            // array at descriptor +20. The record goes to func_80034E3C with
        			            // the start and end points, the first extra argument in A3 and the
        			            // second on the stack at SP+16.
        			            c.A2 = c.A3 << 1;
        			            c.A2 = (uint)((int)c.A2 + (int)c.A3);
        			            c.A2 = c.A2 << 3;
        			            c.A0 = mem.ReadU32(c.SP + 112u);
        			            c.A1 = mem.ReadU32(c.SP + 116u);
        			            c.V0 = mem.ReadU16(c.SP + 42u);
        			            c.A3 = mem.ReadU16(c.SP + 40u);
        			            c.A2 = (uint)((int)c.V1 + (int)c.A2);
        			            mem.WriteU32(c.SP + 16u, c.V0);
        			            c.RA = 2147700188u;
        			            func_80034E3C(c, m);
	        			        c.V1 = 1u;
	        			        // The first record reporting 1 ends both loops with V0 = 1; any
	        			        // other result moves on to the next column.
	        			        if (c.V0 == c.V1) {
	            				    c.V0 = 1u;
	            				    found = true;
	            				    break;
	        			        }
	        			        c.V0 = 1u;
        			        }
        			    }
        			    c.S0 = (uint)((int)c.S0 + 1);
        			    c.V0 = (((int)c.S0 < 3) ? 1u : 0);
        			    if (c.V0 == 0u) {
        			      break;
        			    }
        			    c.V0 = (uint)((int)c.S0 + (int)c.S5);
        		    } while (true);
        		    if (found) {
        		        break;
        		    }
        		    c.V0 = (uint)((int)c.S0 + (int)c.S5);
        		}
        	    c.S2 = (uint)((int)c.S2 + 1);
        	    c.V0 = (((int)c.S2 < 3) ? 1u : 0);
        	    if (c.V0 == 0u) {
        	        break;
        	    }
        	    c.S1 = (uint)((int)c.S1 + 3);
    	    } while (true);
    	    c.S1 = (uint)((int)c.S1 + 3);
    	}
    	// Without a hit V0 is 0; the saved registers and the 112-byte frame are then restored.
    	if (!found) {
    	    c.V0 = 0u;
    	}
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
        c.SP = c.SP +  112u;
    }

    /// <summary>
    /// func_80034E3C
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034E3C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        long temp_lo;
        bool found = false;

    	c.V0 = 2148466688u;
    	c.V0 = mem.ReadU32(c.V0 - 4484u);
    	// Reserves an 80-byte frame; the fifth argument, written by the caller at its own SP+16,
    	// is read here at SP+96 (80 + 16). S4 and S6 keep the start and end points, FP the flag
    	// value from A3, and S7 the stack argument used as a bit mask.
    	c.SP = c.SP - 80;
    	mem.WriteU32(c.SP + 56u, c.S4);
    	c.S4 = c.A0;
    	mem.WriteU32(c.SP + 64u, c.S6);
    	c.S6 = c.A1;
    	mem.WriteU32(c.SP + 76u, c.RA);
    	mem.WriteU32(c.SP + 72u, c.FP);
    	mem.WriteU32(c.SP + 68u, c.S7);
    	mem.WriteU32(c.SP + 60u, c.S5);
    	mem.WriteU32(c.SP + 52u, c.S3);
    	mem.WriteU32(c.SP + 48u, c.S2);
    	mem.WriteU32(c.SP + 44u, c.S1);
    	mem.WriteU32(c.SP + 40u, c.S0);
    	// The record at A2 supplies a pointer to a list of 16-bit entry indexes (word +0) and the
    	// list length (byte +12); SP+32 caches the entry table base reached through the global
    	// pointer's +80 and then +12.
    	c.S5 = mem.ReadU32(c.A2);
    	c.V0 = mem.ReadU32(c.V0 + 80u);
    	c.V1= mem.ReadU32(c.SP + 96u);
    	c.V0 = mem.ReadU32(c.V0 + 12u);
    	c.FP = c.A3;
    	mem.WriteU32(c.SP + 32u, c.V0);
    	c.V0 = 2148466688u;
    	// A3 and the stack argument are also stored as 16-bit values in the global block four
    	// bytes before the one func_8003499C fills.
    	mem.WriteU16(c.V0 - 7416u, (ushort)c.A3);
    	c.V0 = c.V0 - 7416u;
    	mem.WriteU16(c.V0 + 2u, (ushort)c.V1);
    	c.S3 = mem.ReadU8(c.A2 + 12u);
    	// A zero-length list skips the loop and returns 0.
    	if (c.S3 == 0u)
    	{
    		c.S7 = c.V1;
    	}
    	else
    	{
    		c.S7 = c.V1;
    		do {
    			Interrupts.Poll(c, m);
    			// Each index selects a 44-byte entry: 3 × index × 4 - index is 11 × index, and ×4
    			// again gives 44 × index, so index 3 sits at offset 132.
    			c.V1 = mem.ReadU16(c.S5 + 0u);
    			c.T4 = mem.ReadU32(c.SP + 32u);
    			c.V0 = (uint)((int)c.V1 << 1);
    			c.V0 = (uint)((int)c.V0 + (int)c.V1);
    			c.V0 = c.V0 << 2;
    			c.V0 = (uint)((int)c.V0 - (int)c.V1);
    			c.V0 = c.V0 << 2;
    			c.S2 = (uint)((int)c.T4 + (int)c.V0);
    			c.A0 = mem.ReadU16(c.S2 + 32u);
    			c.V0 = (uint)((int)c.FP & (int)0xFFFF);
    			// An entry is tested only when the top two bits of its flag word at +32 equal the
    			// low 16 bits of FP and the flag word shares at least one bit with S7.
    			c.V1 = (uint)((int)c.A0 & (int)0xC000);
    			if (c.V1 != c.V0)
    			{
    				c.V0 = (uint)((int)c.A0 & (int)c.S7);
    			}
    			else
    			{
    				c.V0 = (uint)((int)c.A0 & (int)c.S7);
    				if (c.V0 != 0u)
    				{
    					// Offsets from the entry centre (words +20, +24, +28) to the start point
    					// are computed per component, divided by 4 with an arithmetic shift, and
    					// kept at SP+16..20.
    					c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0u);
    					c.V1 = mem.ReadU32(c.S2 + 20u);
    					c.V0 = (uint)((int)c.V0 - (int)c.V1);
    					c.T3 = (uint)((int)c.V0 >> 2);
    					mem.WriteU16(c.SP + 16u, (ushort)c.T3);
    					c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2u);
    					c.V1 = mem.ReadU32(c.S2 + 24u);
    					c.V0 = (uint)((int)c.V0 - (int)c.V1);
    					c.T2 = (uint)((int)c.V0 >> 2);
    					mem.WriteU16(c.SP + 18u, (ushort)c.T2);
    					c.V0 = (uint)(short)mem.ReadU16(c.S4 + 4u);
    					c.V1 = mem.ReadU32(c.S2 + 28u);
    					c.V0 = (uint)((int)c.V0 - (int)c.V1);
    					c.T1 = (uint)((int)c.V0 >> 2);
    					mem.WriteU16(c.SP + 20u, (ushort)c.T1);
    					c.V1 = mem.ReadU16(c.S6 + 0u);
    					c.V0 = mem.ReadU16(c.S4 + 0u);
    					c.V1 = (uint)((int)c.V1 - (int)c.V0);
    					// The direction (end minus start) is taken as a signed 16-bit value and
    					// divided by 4 in one step with <<16 then >>18, so -400 becomes -100. Each
    					// quarter is at most 8192 in size, so each square is at most 2^26.
    					c.V0 = c.V1 << 16;
    					c.V0 = (uint)((int)c.V0 >> 18);
    					c.A2 = c.V0;
    					temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    					c.LO = (uint)temp_lo;
    					c.HI = (uint)((ulong)temp_lo >> 32);
    					mem.WriteU16(c.SP + 24u, (ushort)c.V1);
    					c.V1 = mem.ReadU16(c.S6 + 2u);
    					c.V0 = mem.ReadU16(c.S4 + 2u);
    					c.V1 = (uint)((int)c.V1 - (int)c.V0);
    					c.V0 = c.V1 << 16;
    					c.T0 = c.LO;
    					c.V0 = (uint)((int)c.V0 >> 18);
    					c.A1 = c.V0;
    					temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    					c.LO = (uint)temp_lo;
    					c.HI = (uint)((ulong)temp_lo >> 32);
    					mem.WriteU16(c.SP + 26u, (ushort)c.V1);
    					c.V1 = mem.ReadU16(c.S6 + 4u);
    					c.V0 = mem.ReadU16(c.S4 + 4u);
    					c.V1 = (uint)((int)c.V1 - (int)c.V0);
    					c.V0 = c.V1 << 16;
    					c.A3 = c.LO;
    					c.V0 = (uint)((int)c.V0 >> 18);
    					c.A0 = c.V0;
    					temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    					c.LO = (uint)temp_lo;
    					c.HI = (uint)((ulong)temp_lo >> 32);
    					mem.WriteU16(c.SP + 24u, (ushort)c.A2);
    					mem.WriteU16(c.SP + 26u, (ushort)c.A1);
    					mem.WriteU16(c.SP + 28u, (ushort)c.V1);
    					c.V0 = (uint)((int)c.T0 + (int)c.A3);
    					c.T5 = c.LO;
    					c.S1 = (uint)((int)c.V0 + (int)c.T5);
    					// S1 is the squared length of the quartered direction; a zero-length
    					// segment reports no hit (A1 = 0).
    					if (c.S1 == 0u)
    					{
    						mem.WriteU16(c.SP + 28u, (ushort)c.A0);
    						c.A1 = 0u;
    					}
    					else
    					{
    						mem.WriteU16(c.SP + 28u, (ushort)c.A0);
    						c.V0 = c.T3 << 16;
    						c.V0 = (uint)((int)c.V0 >> 16);
    						temp_lo = (long)(int)c.V0 * (long)(int)c.A2;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.A2 = c.LO;
    						c.V0 = c.T2 << 16;
    						c.V0 = (uint)((int)c.V0 >> 16);
    						temp_lo = (long)(int)c.V0 * (long)(int)c.A1;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.V1 = c.LO;
    						c.V0 = c.T1 << 16;
    						c.V0 = (uint)((int)c.V0 >> 16);
    						temp_lo = (long)(int)c.V0 * (long)(int)c.A0;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.V0 = (uint)((int)c.A2 + (int)c.V1);
    						c.A0 = mem.ReadU32(c.S2 + 40u);
    						c.T0 = c.LO;
    						c.V0 = (uint)((int)c.V0 + (int)c.T0);
    						// S0 is minus the dot product of the start offset and the direction,
    						// the b term of the quadratic whose parameter t solves |offset + t ×
    						// direction|² = r².
    						c.S0 = (uint)((int)0u - (int)c.V0);
    						c.RA = 2147700744u;
    						// func_8009B1AC is applied to the entry's word at +40; that result
    						// plus 40, divided by 4, is squared and used as r² in the same
    						// quartered units.
    						func_8009B1AC(c, m);
    						c.V1 = (uint)(short)mem.ReadU16(c.SP + 16u);
    						temp_lo = (long)(int)c.V1 * (long)(int)c.V1;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.A2 = c.LO;
    						c.V1 = (uint)(short)mem.ReadU16(c.SP + 18u);
    						temp_lo = (long)(int)c.V1 * (long)(int)c.V1;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.A1 = c.LO;
    						c.V1 = (uint)(short)mem.ReadU16(c.SP + 20u);
    						temp_lo = (long)(int)c.V1 * (long)(int)c.V1;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.A0 = c.LO;
    						c.V0 = (uint)((int)c.V0 + 40u);
    						c.V0 = (uint)((int)c.V0 >> 2);
    						temp_lo = (long)(int)c.V0 * (long)(int)c.V0;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.T0 = c.LO;
    						temp_lo = (long)(int)c.S0 * (long)(int)c.S0;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.V0 = (uint)((int)c.A2 + (int)c.A1);
    						c.V1 = c.LO;
    					    c.V0 = (uint)((int)c.V0 + (int)c.A0);
    						c.V0 = (uint)((int)c.V0 - (int)c.T0);
    						// A0 = S0² - S1 × (|offset|² - r²) is the discriminant; a negative
    						// value reports no hit.
    						temp_lo = (long)(int)c.S1 * (long)(int)c.V0;
    						c.LO = (uint)temp_lo;
    						c.HI = (uint)((ulong)temp_lo >> 32);
    						c.T0 = c.LO;
    						c.A0 = (uint)((int)c.V1 - (int)c.T0);
    						if ((int)c.A0 < 0)
    						{
    							c.A1 = 0u;
    						}
    						else
    						{
    							c.A1 = 0u;
    							c.RA = 2147700864u;
    							// The value func_8009B1AC returns for the discriminant serves as
    							// the root term A0, giving crossing parameters (S0 - A0)/S1 and
    							// (S0 + A0)/S1.
    							func_8009B1AC(c, m);
    							c.A0 = c.V0;
    							c.V0 = (((int)c.S0 < (int)c.A0) ? 1u : 0);
    							// When S0 < A0 the nearer crossing lies before the start; if S0 +
    							// A0 is also negative, both do and no hit is reported.
    							bool sumMayBeNegative = c.V0 != 0u;
    							c.V0 = (uint)((int)c.S0 + (int)c.A0);
    							if (sumMayBeNegative)
    							{
    								c.A1 = 0u;
    							}
    							if (!sumMayBeNegative || (int)c.V0 >= 0)
    							{
    								// Both parameters are shifted left by 12 before dividing by
    								// S1, so 4096 marks the end point, and a hit needs either
    								// crossing at or before it. With S0 = 300, A0 = 100 and S1 =
    								// 100, the crossings are 8192 and 16384, both beyond the end,
    								// so A1 ends as 0.
    								c.V1 = (uint)((int)c.S0 - (int)c.A0);
    								c.V1 = c.V1 << 12;
    								if (c.S1 != 0u)
    								{
    									if (c.V1 == 2147483648u && c.S1 == 4294967295u)
    									{
    										c.LO = 2147483648u;
    										c.HI = 0u;
    									}
    									else
    									{
    										c.LO = (uint)((int)c.V1 / (int)c.S1);
    										c.HI = (uint)((int)c.V1 % (int)c.S1);
    									}
    								}
    								c.V1 = c.LO;
    								c.V0 = (uint)((int)c.S0 + (int)c.A0);
    								c.V0 = c.V0 << 12;
    								if (c.S1 != 0u)
    								{
    									if (c.V0 == 2147483648u && c.S1 == 4294967295u)
    									{
    										c.LO = 2147483648u;
    										c.HI = 0u;
    									}
    									else
    									{
    										c.LO = (uint)((int)c.V0 / (int)c.S1);
    										c.HI = (uint)((int)c.V0 % (int)c.S1);
    									}
    								}
    								c.A0 = c.LO;
    								c.V1 = (uint)((int)c.V1 < 4097 ? 1 : 0);
    								if (c.V1 != 0u)
    								{
    									c.A1 = 1u;
    								}
    								else
    								{
    									c.A1 = 1u;
    									c.A1 = (uint)((int)c.A0 < 4097 ? 1 : 0);
    								}
    							}
	    					}
    					}
    					c.V0 = 1u;
    					// A candidate is confirmed by func_8003515C with the start point, end
    					// point and entry. A return of 0 counts as a hit: it sets bit value 4 in
    					// the byte at +164 of the structure reached through offsets 164 and 128,
    					// and the method returns 1. Any other return keeps scanning.
    					if (c.A1 != c.V0)
    					{
    						c.A0 = c.S4;
    					}
    					else
    					{
    						c.A0 = c.S4;
    						c.A1 = c.S6;
    						c.A2 = c.S2;
    						c.RA = 2147700968u;
    						func_8003515C(c, m);
    						if (c.V0 == 0u)
    						{
    							c.S3 = (uint)((int)c.S3 - 1);
    							c.V0 = 0x1F800000u;
    							c.V0 = mem.ReadU32(c.V0 + 164u);
    							c.A0 = mem.ReadU32(c.V0 + 128u);
    							c.V1 = mem.ReadU8(c.A0 + 164u);
    							c.V0 = 1u;
    							c.V1 = (uint)((int)c.V1 | (int)4u);
    							mem.WriteU8(c.A0 + 164u, (byte)c.V1);
    							found = true;
    							break;
    						}
    					}
					}
	     		}
			    // S3 counts down the list, and the test on its low byte (<<24) ends the loop after
			    // the last index; S5 then moves to the next 2-byte index.
			    c.S3 = (uint)((int)c.S3 - 1);
				c.V0 = (uint)((int)c.S3 << 24);
    		    if (c.V0 == 0u) {
					break;
    		    }
				c.S5 = (uint)((int)c.S5 + 2);
    		} while (true);
			c.S5 = (uint)((int)c.S5 + 2);
	}

	// V0 is 0 unless a confirmed hit set it to 1; the callee-saved registers and the 80-byte frame
	// are restored before returning.
	if (!found)
	{
		c.V0 = 0u;
	}
        c.RA = mem.ReadU32(c.SP + 76u);
        c.FP = mem.ReadU32(c.SP + 72u);
        c.S7 = mem.ReadU32(c.SP + 68u);
        c.S6 = mem.ReadU32(c.SP + 64u);
        c.S5 = mem.ReadU32(c.SP + 60u);
        c.S4 = mem.ReadU32(c.SP + 56u);
        c.S3 = mem.ReadU32(c.SP + 52u);
        c.S2 = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }
}
