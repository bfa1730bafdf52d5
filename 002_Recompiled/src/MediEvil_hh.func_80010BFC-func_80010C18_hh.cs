/*
 * Projects mesh faces and vertices through the PlayStation GTE and records edge, screen-position
 * and depth data for them. func_80010BFC runs S0 faces from S1, toggling edge bits in the byte
 * table at T6+0xC, storing screen XY in the table at T6+8 and keeping the deepest face in S7. It
 * then optionally rescales the model matrix, loads it into the GTE and projects the vertices of
 * the 0x2C-byte record at FP into a shared output table. After that it moves FP and S4 on and
 * either branches to func_80010950 for the next record or clamps the depth and releases the stack
 * frame. func_80010C18_hh handles a single face the same way and hands off to func_80010E80 or
 * Dispatcher.Call partway through.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
        /// <summary>
        /// Walks S0 faces from S1: projects each triangle, marks its edges in a bit table and keeps
        /// the largest average depth in S7. It then scales the model matrix and projects the rest
        /// of the vertices in the record at FP. The stack frame is 0xA0 bytes and is released at
        /// the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010BFC(CpuContext c, IMemory m)
        {
		PSMemory mem = (PSMemory)m;

		// S0 is the face count and S1 the first face record. A count of zero skips the loop, and
		// both paths leave S0 at 0xFFFFFFFF.
		c.V0 = c.S0;
		if (c.V0 == 0)
		{
			c.S0 -= 1; // [delay: ADDIU]
		}
		else
		{
			c.S0 -= 1; // [delay: ADDIU]
			// T5 points at the halfword at 0x800E0B34 + V1*2. That value times 4 is the byte
			// stride between face records in S1, and it is fixed for the whole loop because T5
			// never changes.
			c.V0 = c.V1 << 1;
			c.T9 = 0x800E0000;
			c.T9 = (uint)(c.T9 + 0xB34);
			c.T5 = (uint)(c.V0 + c.T9);

			while (true)
			{
				Interrupts.Poll(c, m);
				// Code: LHU A1, 0x0(S1)
				c.A1 = (ushort)mem.ReadU16((uint)(c.S1 + 0x0));
				// Code: LHU T2, 0x2(S1)
				c.T2 = (ushort)mem.ReadU16((uint)(c.S1 + 0x2));
				// Code: LHU T1, 0x4(S1)
				c.T1 = (ushort)mem.ReadU16((uint)(c.S1 + 0x4));
				// Each face holds three 16-bit vertex indices a, b and c. Each vertex is 8 bytes
				// at S3 (index 5 gives S3+0x28) and loads as two words into GTE data registers
				// 0-5.
				c.A0 = (uint)(c.A1 << 3);
				c.A0 = (uint)(c.S3 + c.A0);
				c.V1 = (uint)(c.T2 << 3);
				c.V1 = (uint)(c.S3 + c.V1);
				c.V0 = (uint)(c.T1 << 3);
				c.V0 = (uint)(c.S3 + c.V0);
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A0 + 0x0)); Gte.Write(0, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A0 + 0x4)); Gte.Write(1, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V1 + 0x0)); Gte.Write(2, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V1 + 0x4)); Gte.Write(3, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V0 + 0x0)); Gte.Write(4, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V0 + 0x4)); Gte.Write(5, ZEXT_TMP); }
				// RTPT projects the three vertices and leaves their screen XY in data registers
				// 12-14, which are read back only if the face passes the test below.
				Gte.Rtpt(12, false);
				c.V0 = (ushort)mem.ReadU16((uint)(c.T5 + 0x0));
				c.V0 = (uint)(c.V0 << 2);
				// S1 advances before the face's results are used, so every exit from the body
				// already points at the next record.
				c.S1 = (uint)(c.S1 + c.V0);
				// NCLIP leaves the winding value in data register 24. It is stored through the
				// pointer at SP+0x74 and overwrites the previous face's value.
				Gte.Nclip();
				c.T8 = mem.ReadU32((uint)(c.SP + 0x74));
				{ uint ZEXT_TMP = Gte.Read(24); mem.WriteU32((uint)(c.T8 + 0x0), ZEXT_TMP); }
				c.V0 = mem.ReadU32((uint)(c.SP + 0x3C));
				// When the signed word at SP+0x3C is zero or negative, the face stores no edge
				// bits, screen coordinates or depth, but it still uses up one count.
				if ((int)c.V0 <= 0)
				{
					c.V0 = c.S0;
				}
				else
				{
					c.V0 = c.S0;
					// S4 is added to all three indices, so the bit table and the screen table are
					// addressed by index plus S4, not by the raw face index.
					c.A1 = (uint)(c.A1 + c.S4);
					// MULT A1 x S6 [+0 delay slots]
					long SMC_MULT = (long)(int)c.A1 * (long)(int)c.S6;
					c.LO = (uint)SMC_MULT;
					c.HI = (uint)(SMC_MULT >> 32);
					c.T2 = (uint)(c.T2 + c.S4);
					c.T1 = (uint)(c.T1 + c.S4);
					c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
					c.T4 = (uint)c.LO;
					// The pair (a,b) maps to bit index a*S6+b, whose byte is the table address
					// plus index>>3 and whose bit is the index minus 8*(index/8). For example,
					// S6=10, a=2 and b=5 give 25, which is byte 3 with mask T7<<1.
					c.A0 = (uint)(c.T4 + c.T2);
					c.A2 = c.A0;
					c.V0 = (uint)((int)c.A0 >> 3);
					// Only negative indices take the +7 adjustment. It makes the bit offset use
					// rounding toward zero, while the byte address keeps the arithmetic shift.
					if ((int)c.A0 >= 0)
					{
						c.A3 = (uint)(c.V1 + c.V0);
					}
					else
					{
						c.A3 = (uint)(c.V1 + c.V0);
						c.A2 = (uint)(c.A0 + 0x7);
					}
					// MULT T2 x S6 [+0 delay slots]
					long SMC_MULT2 = (long)(int)c.T2 * (long)(int)c.S6;
					c.LO = (uint)SMC_MULT2;
					c.HI = (uint)(SMC_MULT2 >> 32);
					c.V0 = (uint)((int)c.A2 >> 3);
					c.V0 = c.V0 << 3;
					c.V0 = (uint)(c.A0 - c.V0);
					c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
					c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
					// XOR toggles the bit instead of setting it. An edge met by two passing faces
					// returns to its old state, so a bit stays set only for edges met an odd
					// number of times.
					c.V1 = (uint)(c.V1 ^ c.V0);
					mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
					// The table base is read again from T6+0xC before every edge, so each of the
					// six updates uses the current pointer.
					c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
					c.T3 = (uint)c.LO;
					c.A0 = (uint)(c.T3 + c.T1);
					c.A2 = c.A0;
					c.V0 = (uint)((int)c.A0 >> 3);
					if ((int)c.A0 >= 0)
					{
						c.A3 = (uint)(c.V1 + c.V0);
					}
					else
					{
						c.A3 = (uint)(c.V1 + c.V0);
						c.A2 = (uint)(c.A0 + 0x7);
					}
					// MULT T1 x S6 [+0 delay slots]
					long SMC_MULT3 = (long)(int)c.T1 * (long)(int)c.S6;
					c.LO = (uint)SMC_MULT3;
					c.HI = (uint)(SMC_MULT3 >> 32);
					c.V0 = (uint)((int)c.A2 >> 3);
					c.V0 = c.V0 << 3;
					c.V0 = (uint)(c.A0 - c.V0);
					c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
					c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
					c.V1 = (uint)(c.V1 ^ c.V0);
					mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
					c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
					c.T0 = (uint)c.LO;
					c.A0 = (uint)(c.T0 + c.A1);
					c.A2 = c.A0;
					c.V0 = (uint)((int)c.A0 >> 3);
					if ((int)c.A0 >= 0)
					{
						c.A3 = (uint)(c.V1 + c.V0);
					}
					else
					{
						c.A3 = (uint)(c.V1 + c.V0);
						c.A2 = (uint)(c.A0 + 0x7);
					}
					c.V0 = (uint)((int)c.A2 >> 3);
					c.V0 = c.V0 << 3;
					c.V0 = (uint)(c.A0 - c.V0);
					// This second group handles the reversed pairs (b,a), (c,b) and (a,c). Each
					// edge is therefore toggled at both (i,j) and (j,i), and the table stays
					// symmetric.
					c.A0 = (uint)(c.T3 + c.A1);
					c.A2 = c.A0;
					c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
					c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
					c.V1 = (uint)(c.V1 ^ c.V0);
					mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
					c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
					c.V0 = (uint)((int)c.A0 >> 3);
					if ((int)c.A0 >= 0)
					{
						c.A3 = (uint)(c.V1 + c.V0);
					}
					else
					{
						c.A3 = (uint)(c.V1 + c.V0);
						c.A2 = (uint)(c.A0 + 0x7);
					}
					c.V0 = (uint)((int)c.A2 >> 3);
					c.V0 = c.V0 << 3;
					c.V0 = (uint)(c.A0 - c.V0);
					c.A0 = (uint)(c.T0 + c.T2);
					c.A2 = c.A0;
					c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
					c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
					c.V1 = (uint)(c.V1 ^ c.V0);
					mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
					c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
					c.V0 = (uint)((int)c.A0 >> 3);
					if ((int)c.A0 >= 0)
					{
						c.T0 = (uint)(c.V1 + c.V0);
					}
					else
					{
						c.T0 = (uint)(c.V1 + c.V0);
						c.A2 = (uint)(c.A0 + 0x7);
					}
					c.V0 = (uint)((int)c.A2 >> 3);
					c.V0 = c.V0 << 3;
					c.V0 = (uint)(c.A0 - c.V0);
					c.A0 = (uint)(c.T4 + c.T1);
					c.A3 = c.A0;
					c.V1 = (byte)mem.ReadU8((uint)(c.T0 + 0x0));
					c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
					c.V1 = (uint)(c.V1 ^ c.V0);
					mem.WriteU8((uint)(c.T0 + 0x0), (byte)c.V1);
					c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
					c.V0 = (uint)((int)c.A0 >> 3);
					if ((int)c.A0 >= 0)
					{
						c.A2 = (uint)(c.V1 + c.V0);
					}
					else
					{
						c.A2 = (uint)(c.V1 + c.V0);
						c.A3 = (uint)(c.A0 + 0x7);
					}
					c.V0 = (uint)((int)c.A3 >> 3);
					c.V0 = c.V0 << 3;
					c.V0 = (uint)(c.A0 - c.V0);
					c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
					c.V1 = (byte)mem.ReadU8((uint)(c.A2 + 0x0));
					// Screen XY words go to the table at T6+8 at offset (index+S4)*4. For example,
					// vertex 3 with S4 0x10 lands at offset 0x4C.
					c.A1 = (uint)(c.A1 << 2);
					c.V1 = (uint)(c.V1 ^ c.V0);
					mem.WriteU8((uint)(c.A2 + 0x0), (byte)c.V1);
					c.V1 = (uint)(c.T2 << 2);
					c.A0 = mem.ReadU32((uint)(c.T6 + 0x8));
					c.V0 = (uint)(c.T1 << 2);
					c.A1 = (uint)(c.A0 + c.A1);
					c.V1 = (uint)(c.A0 + c.V1);
					c.A0 = (uint)(c.A0 + c.V0);
					{ uint ZEXT_TMP = Gte.Read(12); mem.WriteU32((uint)(c.A1 + 0x0), ZEXT_TMP); }
					{ uint ZEXT_TMP = Gte.Read(13); mem.WriteU32((uint)(c.V1 + 0x0), ZEXT_TMP); }
					{ uint ZEXT_TMP = Gte.Read(14); mem.WriteU32((uint)(c.A0 + 0x0), ZEXT_TMP); }
					c.T8 = mem.ReadU32((uint)(c.SP + 0x40));
					c.V0 = mem.ReadU32((uint)(c.T8 + 0x20));
					// The depth step runs only when the word at offset 0x20 of the record at
					// SP+0x40 is zero.
					if (c.V0 != 0)
					{
						c.V0 = c.S0;
					}
					else
					{
						c.V0 = c.S0;
						// The AVSZ3 result in data register 7 replaces S7 only when it is larger
						// (signed). S7 therefore ends as the largest face depth seen.
						Gte.Avsz3();
						c.V0 = (uint)(c.SP + 0x38);
						{ uint ZEXT_TMP = Gte.Read(7); mem.WriteU32((uint)(c.V0 + 0x0), ZEXT_TMP); }
						c.V1 = mem.ReadU32((uint)(c.SP + 0x38));
						c.V0 = (uint)(((int)c.V1 < (int)c.S7) ? 1u : 0u);
						if (c.V0 != 0)
							c.V1 = c.S7;
						c.S7 = c.V1;
						c.V0 = c.S0;
					}
				}
				// V0 holds S0 as it was before this round's decrement, so an initial count of 3
				// runs the body with S0 at 2, 1 and 0 and then stops.
				if (c.V0 == 0)
					break;
				c.S0 -= 1;
			}
			c.S0 -= 1;
		}
		// A nonzero word at SP+0x54 hands control to func_80010BBC without restoring registers or
		// freeing the frame, so that code sees SP unchanged.
		c.T9 = mem.ReadU32((uint)(c.SP + 0x54));
		if (c.T9 != 0)
		{
			func_80010BBC(c, m);
			return;
		}
		c.T8 = mem.ReadU32((uint)(c.SP + 0xA8));
		// When bit 0x8 of the word at SP+0xA8 is clear, both the matrix rescale and the vertex
		// projection below are skipped.
		c.V0 = c.T8 & 0x8;
		if (c.V0 == 0)
		{
			c.V0 = 1;
		}
		else
		{
			c.V0 = 1;
			c.T9 = mem.ReadU32((uint)(c.SP + 0x40));
			c.V1 = (ushort)mem.ReadU16((uint)(c.T9 + 0x0));
			// If the halfword at offset 0 of the record at SP+0x40 equals 1, the scale comes
			// straight from its word at 0x2C. Otherwise that word is multiplied by a projected
			// depth.
			if (c.V1 != c.V0)
			{
				c.T8 = 0x800F0000;
				c.T8 = (uint)(c.T8 - 0x263C);
				// Code: LWC2 $12, 0x0(T8)
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.T8 + 0x0)); Gte.Write(0, ZEXT_TMP); }
				// Code: LWC2 $13, 0x4(T8)
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.T8 + 0x4)); Gte.Write(1, ZEXT_TMP); }
				// RTPS projects the vector at 0x800ED9C4, and data register 27 is stored through
				// SP+0x38 so it can be multiplied by the record's word at 0x2C.
				Gte.Rtps(12, false);
				c.V0 = (uint)(c.SP + 0x38);
				{ uint ZEXT_TMP = Gte.Read(27); mem.WriteU32((uint)(c.V0 + 0x0), ZEXT_TMP); }
				c.T9 = mem.ReadU32((uint)(c.SP + 0x40));
				c.V0 = mem.ReadU32((uint)(c.SP + 0x38));
				c.V1 = mem.ReadU32((uint)(c.T9 + 0x2C));
				// MULT V1 x V0 [+0 delay slots]
				long SMC_MULT4 = (long)(int)c.V1 * (long)(int)c.V0;
				c.LO = (uint)SMC_MULT4;
				c.HI = (uint)(SMC_MULT4 >> 32);
				// Code: MFLO T8
				c.T8 = c.LO;
				// This is a logical shift right by 12, and adding 0x1000 adds 1.0 in 4.12 fixed
				// point. For example, a product of 0x800000 gives 0x800, so S0 becomes 0x1800
				// (1.5).
				c.V0 = c.T8 >> 12;
				c.S0 = (uint)(c.V0 + 0x1000);
			}
			else
			{
				c.T8 = 0x800F0000;
				c.V0 = mem.ReadU32((uint)(c.T9 + 0x2C));
				c.S0 = (uint)(c.V0 + 0x1000);
			}
			// Code: LUI T9, 0x1F80
			c.T9 = (uint)(0x1F80 << 16);
			// Code: LUI V0, 0x800F
			c.V0 = 0x800F0000;
			c.A1 = mem.ReadU32((uint)(c.T9 + 0x34));
			c.A0 = (uint)(c.V0 + 0x39C4);
			// S0 goes to halfwords 0, 8 and 0x10 of 0x800F39C4, which are the diagonal entries of
			// a 3x3 matrix of 16-bit values with 6-byte rows. That matrix is passed in A0, with
			// the word at 0x1F800034 in A1.
			mem.WriteU16((uint)(c.V0 + 0x39C4 + 0x0), (ushort)c.S0);
			mem.WriteU16((uint)(c.A0 + 0x8), (ushort)c.S0);
			mem.WriteU16((uint)(c.A0 + 0x10), (ushort)c.S0);
			c.RA = 0x8001129C; // RA = 8001129c
			MediEvil_game.func_800A4F4C(c, m);
			c.V0 = mem.ReadU32((uint)(c.FP + 0x8));
			// Code: LW A0, 0x8(V0)
			c.A0 = mem.ReadU32((uint)(c.V0 + 0x8));
			// Code: LH V1, 0x0(A0)
			c.V1 = (uint)(short)mem.ReadU16((uint)(c.A0 + 0x0));
			// Code: LH V0, 0x38(A0)
			c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 0x38));
			// A1 is the scale minus 1.0. Each axis stores -(p0+p1)*A1>>13, with p0 at offset 0 of
			// the vertex record and p1 at offset 0x38, so it equals minus the midpoint times
			// (scale-1). For example, p0=100, p1=300 and S0=0x1800 give 400*0x800>>13=100, stored
			// as -100.
			c.A1 = (uint)(c.S0 - 0x1000);
			c.V1 = (uint)(c.V1 + c.V0);
			// MULT V1 x A1 [+0 delay slots]
			long SMC_MULT5 = (long)(int)c.V1 * (long)(int)c.A1;
			c.LO = (uint)SMC_MULT5;
			c.HI = (uint)(SMC_MULT5 >> 32);
			c.A2 = (uint)(c.A0 + 0x38);
			// Code: MFLO V1
			c.V1 = c.LO;
			c.V0 = (uint)(0 - c.V1);
			c.V0 = (uint)((int)c.V0 >> 13);
			// The three 16-bit results at SP+0x10, 0x12 and 0x14 form the vector passed to
			// func_800A4588 with A0=S5, and then to func_800A4880 with A0 = word at SP+0xA4 plus
			// 0xA0 and output at SP+0x18.
			mem.WriteU16((uint)(c.SP + 0x10), (ushort)c.V0);
			c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 0x2));
			c.V1 = (uint)(short)mem.ReadU16((uint)(c.A2 + 0x2));
			c.V0 = (uint)(c.V0 + c.V1);
			// MULT V0 x A1 [+0 delay slots]
			long SMC_MULT6 = (long)(int)c.V0 * (long)(int)c.A1;
			c.LO = (uint)SMC_MULT6;
			c.HI = (uint)(SMC_MULT6 >> 32);
			// Code: MFLO V1
			c.V1 = c.LO;
			c.V0 = (uint)(0 - c.V1);
			c.V0 = (uint)((int)c.V0 >> 13);
			mem.WriteU16((uint)(c.SP + 0x12), (ushort)c.V0);
			c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 0x4));
			c.V1 = (uint)(short)mem.ReadU16((uint)(c.A2 + 0x4));
			c.V0 = (uint)(c.V0 + c.V1);
			// MULT V0 x A1 [+0 delay slots]
			long SMC_MULT7 = (long)(int)c.V0 * (long)(int)c.A1;
			c.LO = (uint)SMC_MULT7;
			c.HI = (uint)(SMC_MULT7 >> 32);
			c.A0 = c.S5;
			// Code: ADDIU A1, SP, 0x10
			c.A1 = (uint)(c.SP + 0x10);
			c.A2 = c.A1;
			// Code: MFLO V1
			c.V1 = c.LO;
			c.V0 = (uint)(0 - c.V1);
			c.V0 = (uint)((int)c.V0 >> 13);
			mem.WriteU16((uint)(c.SP + 0x14), (ushort)c.V0);
			c.RA = 0x8001132C; // RA = 8001132c
			MediEvil_game.func_800A4588(c, m);
			// Code: ADDIU A1, SP, 0x10
			c.A1 = (uint)(c.SP + 0x10);
			c.T8 = mem.ReadU32((uint)(c.SP + 0xA4));
			c.A2 = (uint)(c.SP + 0x18);
			c.A0 = (uint)(c.T8 + 0xA0);
			c.RA = 0x80011340; // RA = 80011340
			MediEvil_game.func_800A4880(c, m);
			// Code: LUI T9, 0x1F80
			c.T9 = (uint)(0x1F80 << 16);
			// The three words at SP+0x18 to SP+0x20 are added to words 0x14, 0x18 and 0x1C of the
			// record pointed to by 0x1F800034.
			c.A0 = mem.ReadU32((uint)(c.T9 + 0x34));
			c.V1 = mem.ReadU32((uint)(c.SP + 0x18));
			c.V0 = mem.ReadU32((uint)(c.A0 + 0x14));
			c.V0 = (uint)(c.V0 + c.V1);
			mem.WriteU32((uint)(c.A0 + 0x14), (uint)c.V0);
			c.V0 = mem.ReadU32((uint)(c.A0 + 0x18));
			c.V1 = mem.ReadU32((uint)(c.SP + 0x1C));
			c.T8 = (uint)c.T9;
			c.V0 = (uint)(c.V0 + c.V1);
			mem.WriteU32((uint)(c.A0 + 0x18), (uint)c.V0);
			c.V0 = mem.ReadU32((uint)(c.A0 + 0x1C));
			c.V1 = mem.ReadU32((uint)(c.SP + 0x20));
			c.T8 = (uint)(c.T8 + 0x34);
			c.V0 = (uint)(c.V0 + c.V1);
			mem.WriteU32((uint)(c.A0 + 0x1C), (uint)c.V0);
			// The same record is then loaded into the GTE: words 0-0x10 go to control registers
			// 0-4 (rotation) and words 0x14-0x1C to 5-7 (translation). The additions above must
			// come first or the projections would use the old translation.
			c.T8 = mem.ReadU32((uint)(c.T8 + 0x0));
			c.T4 = mem.ReadU32((uint)(c.T8 + 0x0));
			c.T5 = mem.ReadU32((uint)(c.T8 + 0x4));
			// Code: CTC2 T4, $0
			Gte.WriteControl(0, c.T4, 0x80011394);
			// Code: CTC2 T5, $1
			Gte.WriteControl(1, c.T5, 0x80011398);
			c.T4 = mem.ReadU32((uint)(c.T8 + 0x8));
			c.T5 = mem.ReadU32((uint)(c.T8 + 0xC));
			c.T6 = mem.ReadU32((uint)(c.T8 + 0x10));
			// Code: CTC2 T4, $2
			Gte.WriteControl(2, c.T4, 0x800113A8);
			// Code: CTC2 T5, $3
			Gte.WriteControl(3, c.T5, 0x800113AC);
			// Code: CTC2 T6, $4
			Gte.WriteControl(4, c.T6, 0x800113B0);
			c.T9 = (uint)(c.T9 + 0x34);
			c.T9 = mem.ReadU32((uint)(c.T9 + 0x0));
			c.T4 = mem.ReadU32((uint)(c.T9 + 0x14));
			c.T5 = mem.ReadU32((uint)(c.T9 + 0x18));
			// Code: CTC2 T4, $5
			Gte.WriteControl(5, c.T4, 0x800113C8);
			c.T6 = mem.ReadU32((uint)(c.T9 + 0x1C));
			// Code: CTC2 T5, $6
			Gte.WriteControl(6, c.T5, 0x800113D0);
			// Code: CTC2 T6, $7
			Gte.WriteControl(7, c.T6, 0x800113D4);
			// The vertex count is the halfword at FP+0. It is divided by 3 by multiplying by
			// 0xAAAAAAAB and taking HI>>1; for 7, HI is 4 and the quotient is 2.
			c.A2 = c.S3;
			c.V1 = (ushort)mem.ReadU16((uint)(c.FP + 0x0));
			c.V0 = 0xAAAA0000;
			// Code: ORI V0, V0, 0xAAAB
			c.V0 = (uint)(c.V0 | 0xAAAB);
			ulong SMC_MULTU = (ulong)c.V1 * (ulong)c.V0;
			c.LO = (uint)SMC_MULTU;
			c.HI = (uint)(SMC_MULTU >> 32);
			// Code: LUI V0, 0x8002
			c.V0 = 0x80020000;
			// The output base is the pointer at 0x8001C1F0+8, plus the word at 0x8001C1F0 times 4,
			// plus S4*4. The three cursors start 0xC, 8 and 4 below it and advance 0xC before each
			// write, so the first triple lands at base, base+4 and base+8.
			c.A0 = (uint)(c.V0 - 0x3E10);
			c.V1 = mem.ReadU32((uint)(c.V0 - 0x3E10 + 0x0));
			c.V0 = mem.ReadU32((uint)(c.A0 + 0x8));
			c.V1 = (uint)(c.V1 << 2);
			c.V0 = (uint)(c.V0 + c.V1);
			c.V1 = (uint)(c.S4 << 2);
			c.V0 = (uint)(c.V0 + c.V1);
			c.A0 = (uint)(c.V0 - 0xC);
			c.V1 = (uint)(c.V0 - 0x8);
			c.A1 = (uint)(c.V0 - 0x4);
			c.A3 = c.HI;
			c.V0 = c.A3 >> 1;
			c.S0 = c.V0 & 0xFFFF;
			// Each pass projects three consecutive 8-byte vertices from A2, which advances 0x18,
			// for count/3 passes. S0 is left at 0xFFFFFFFF afterwards.
			while (true)
			{
				c.V0 = c.S0;
				if (c.V0 == 0)
					break;
				c.S0 -= 1;
				Interrupts.Poll(c, m);
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x0)); Gte.Write(0, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x4)); Gte.Write(1, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x8)); Gte.Write(2, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0xC)); Gte.Write(3, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x10)); Gte.Write(4, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x14)); Gte.Write(5, ZEXT_TMP); }
				Gte.Rtpt(12, false);
				c.A0 = (uint)(c.A0 + 0xC);
				c.V1 = (uint)(c.V1 + 0xC);
				c.A1 = (uint)(c.A1 + 0xC);
				c.A2 = (uint)(c.A2 + 0x18);
				{ uint ZEXT_TMP = Gte.Read(12); mem.WriteU32((uint)(c.A0 + 0x0), ZEXT_TMP); }
				{ uint ZEXT_TMP = Gte.Read(13); mem.WriteU32((uint)(c.V1 + 0x0), ZEXT_TMP); }
				{ uint ZEXT_TMP = Gte.Read(14); mem.WriteU32((uint)(c.A1 + 0x0), ZEXT_TMP); }
			}
			c.S0 -= 1;
			// The remainder is count minus 3*(count/3), so 7 gives 1. Those vertices go through
			// RTPS one at a time, continuing A2 and A1 so their screen words follow the triples
			// with no gap.
			c.A0 = (ushort)mem.ReadU16((uint)(c.FP + 0x0));
			c.V0 = 0xAAAA0000;
			// Code: ORI V0, V0, 0xAAAB
			c.V0 = (uint)(c.V0 | 0xAAAB);
			ulong SMC_MULTU2 = (ulong)c.A0 * (ulong)c.V0;
			c.LO = (uint)SMC_MULTU2;
			c.HI = (uint)(SMC_MULTU2 >> 32);
			c.T8 = c.HI;
			c.V1 = c.T8 >> 1;
			c.V0 = c.V1 << 1;
			c.V0 = (uint)(c.V0 + c.V1);
			c.A0 = (uint)(c.A0 - c.V0);
			c.S0 = c.A0 & 0xFFFF;
			while (true)
			{
				c.V0 = c.S0;
				if (c.V0 == 0)
					break;
				c.S0 -= 1;
				Interrupts.Poll(c, m);
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x0)); Gte.Write(0, ZEXT_TMP); }
				{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A2 + 0x4)); Gte.Write(1, ZEXT_TMP); }
				Gte.Rtps(12, false);
				c.A1 = (uint)(c.A1 + 0x4);
				c.A2 = (uint)(c.A2 + 0x8);
				{ uint ZEXT_TMP = Gte.Read(14); mem.WriteU32((uint)(c.A1 + 0x0), ZEXT_TMP); }
			}
			c.S0 -= 1;
		}
		// When bit 0x8000 of halfword +2 in the record at SP+0x40 and bit 0x10 of halfword +0xA in
		// the record at SP+0x48 are both set, the word at SP+0x5C grows by 0x20.
		c.T9 = mem.ReadU32((uint)(c.SP + 0x40));
		c.V0 = (ushort)mem.ReadU16((uint)(c.T9 + 0x2));
		c.V0 = c.V0 & 0x8000;
		if (c.V0 != 0)
		{
			c.T8 = mem.ReadU32((uint)(c.SP + 0x48));
			c.V0 = (ushort)mem.ReadU16((uint)(c.T8 + 0xA));
			c.V0 = c.V0 & 0x10;
			if (c.V0 != 0)
			{
				c.T9 = mem.ReadU32((uint)(c.SP + 0x5C));
				c.T9 = (uint)(c.T9 + 0x20);
				mem.WriteU32((uint)(c.SP + 0x5C + 0x0), (uint)c.T9);
			}
		}
		// FP steps to the next 0x2C-byte record, S4 grows by this record's vertex count so later
		// indices and output slots follow on, and the counter at SP+0x58 is incremented.
		c.V1 = (ushort)mem.ReadU16((uint)(c.FP + 0x0));
		c.FP = (uint)(c.FP + 0x2C);
		c.T8 = mem.ReadU32((uint)(c.SP + 0x58));
		c.T9 = mem.ReadU32((uint)(c.SP + 0x50));
		c.T8 = (uint)(c.T8 + 0x1);
		mem.WriteU32((uint)(c.SP + 0x58 + 0x0), (uint)c.T8);
		c.V0 = mem.ReadU32((uint)(c.T9 + 0xC));
		c.V0 = (uint)((c.T8 < c.V0) ? 1u : 0u);
		// While the counter is below the word at +0xC of the record at SP+0x50, control branches
		// to func_80010950 with the frame still in place. Only the final record reaches the clamp
		// and restore.
		if (c.V0 != 0)
		{
			c.S4 = (uint)(c.S4 + c.V1);
			func_80010950(c, m);
			return;
		}
		c.S4 = (uint)(c.S4 + c.V1);
		// When the word at SP+0x64 is zero, S7 is shifted right by the halfword at 0x1F80008C and
		// capped at the halfword at 0x1F80008E minus 1, and the result goes to 0x8001C200. For
		// example, S7=0x3000 with shift 4 gives 0x300, and a limit of 0x200 stores 0x1FF.
		c.T8 = mem.ReadU32((uint)(c.SP + 0x64));
		if (c.T8 != 0)
		{
			c.V0 = (uint)(0x1F80 << 16);
		}
		else
		{
			c.V0 = (uint)(0x1F80 << 16);
			c.V0 = (ushort)mem.ReadU16((uint)(c.V0 + 0x8E));
			// Code: LUI V1, 0x8002
			c.V1 = 0x80020000;
			c.A1 = (uint)(c.V0 - 0x1);
			c.V0 = (uint)(0x1F80 << 16);
			c.V0 = (ushort)mem.ReadU16((uint)(c.V0 + 0x8C));
			c.V1 = (uint)(c.V1 - 0x3E10);
			// The shift is arithmetic, so a negative S7 stays negative and always passes the
			// signed compare below the cap.
			c.A0 = (uint)((int)c.S7 >> (int)((int)c.V0 & 31));
			c.V0 = (uint)(((int)c.A0 < (int)c.A1) ? 1u : 0u);
			if (c.V0 == 0)
			{
				mem.WriteU32((uint)(c.V1 + 0x10), (uint)c.A0);
			}
			else
			{
				mem.WriteU32((uint)(c.V1 + 0x10), (uint)c.A0);
				c.A1 = c.A0;
			}
			mem.WriteU32((uint)(c.V1 + 0x10), (uint)c.A1);
		}
		// The saved registers come back from SP+0x78 to SP+0x9C and the 0xA0-byte frame is freed.
		// Only this path does that.
		c.RA = mem.ReadU32((uint)(c.SP + 0x9C));
		c.FP = mem.ReadU32((uint)(c.SP + 0x98));
		c.S7 = mem.ReadU32((uint)(c.SP + 0x94));
		c.S6 = mem.ReadU32((uint)(c.SP + 0x90));
		c.S5 = mem.ReadU32((uint)(c.SP + 0x8C));
		c.S4 = mem.ReadU32((uint)(c.SP + 0x88));
		c.S3 = mem.ReadU32((uint)(c.SP + 0x84));
		c.S2 = mem.ReadU32((uint)(c.SP + 0x80));
		c.S1 = mem.ReadU32((uint)(c.SP + 0x7C));
		c.S0 = mem.ReadU32((uint)(c.SP + 0x78));
		c.SP = (uint)(c.SP + 0xA0);
        }

        /// <summary>
        /// Runs one face of the loop body on the same registers and frame as func_80010BFC: it
        /// projects the face, stores the NCLIP value and, if the word at SP+0x3C is positive, makes
        /// five full edge toggles of the bit table. For the sixth pair (a,c) it leaves the toggled
        /// byte in V1 and its address in T0 without writing it here, then continues through
        /// Dispatcher.Call at 0x80010DD8; failing faces go to func_80010E80 instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C18_hh(CpuContext c, IMemory m)
        {
		PSMemory mem = (PSMemory)m;

		// Code: LHU A1, 0x0(S1)
		c.A1 = (ushort)mem.ReadU16((uint)(c.S1 + 0x0));
		// Code: LHU T2, 0x2(S1)
		c.T2 = (ushort)mem.ReadU16((uint)(c.S1 + 0x2));
		// Code: LHU T1, 0x4(S1)
		c.T1 = (ushort)mem.ReadU16((uint)(c.S1 + 0x4));
		c.A0 = (uint)(c.A1 << 3);
		c.A0 = (uint)(c.S3 + c.A0);
		c.V1 = (uint)(c.T2 << 3);
		c.V1 = (uint)(c.S3 + c.V1);
		c.V0 = (uint)(c.T1 << 3);
		c.V0 = (uint)(c.S3 + c.V0);
		{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A0 + 0x0)); Gte.Write(0, ZEXT_TMP); }
		{ uint ZEXT_TMP = mem.ReadU32((uint)(c.A0 + 0x4)); Gte.Write(1, ZEXT_TMP); }
		{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V1 + 0x0)); Gte.Write(2, ZEXT_TMP); }
		{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V1 + 0x4)); Gte.Write(3, ZEXT_TMP); }
		{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V0 + 0x0)); Gte.Write(4, ZEXT_TMP); }
		{ uint ZEXT_TMP = mem.ReadU32((uint)(c.V0 + 0x4)); Gte.Write(5, ZEXT_TMP); }
		Gte.Rtpt(12, false);
		c.V0 = (ushort)mem.ReadU16((uint)(c.T5 + 0x0));
		c.V0 = (uint)(c.V0 << 2);
		c.S1 = (uint)(c.S1 + c.V0);
		Gte.Nclip();
		c.T8 = mem.ReadU32((uint)(c.SP + 0x74));
		{ uint ZEXT_TMP = Gte.Read(24); mem.WriteU32((uint)(c.T8 + 0x0), ZEXT_TMP); }
		c.V0 = mem.ReadU32((uint)(c.SP + 0x3C));
		if ((int)c.V0 <= 0)
		{
			c.V0 = c.S0;
			func_80010E80(c, m);
			return;
		}
		c.V0 = c.S0;
		c.A1 = (uint)(c.A1 + c.S4);
		// MULT A1 x S6 [+0 delay slots]
		long SMC_MULT = (long)(int)c.A1 * (long)(int)c.S6;
		c.LO = (uint)SMC_MULT;
		c.HI = (uint)(SMC_MULT >> 32);
		c.T2 = (uint)(c.T2 + c.S4);
		c.T1 = (uint)(c.T1 + c.S4);
		c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
		c.T4 = (uint)c.LO;
		c.A0 = (uint)(c.T4 + c.T2);
		c.A2 = c.A0;
		c.V0 = (uint)((int)c.A0 >> 3);
		if ((int)c.A0 >= 0)
		{
			c.A3 = (uint)(c.V1 + c.V0);
		}
		else
		{
			c.A3 = (uint)(c.V1 + c.V0);
			c.A2 = (uint)(c.A0 + 0x7);
		}
		// MULT T2 x S6 [+0 delay slots]
		long SMC_MULT2 = (long)(int)c.T2 * (long)(int)c.S6;
		c.LO = (uint)SMC_MULT2;
		c.HI = (uint)(SMC_MULT2 >> 32);
		c.V0 = (uint)((int)c.A2 >> 3);
		c.V0 = c.V0 << 3;
		c.V0 = (uint)(c.A0 - c.V0);
		c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
		c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
		c.V1 = (uint)(c.V1 ^ c.V0);
		mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
		c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
		c.T3 = (uint)c.LO;
		c.A0 = (uint)(c.T3 + c.T1);
		c.A2 = c.A0;
		c.V0 = (uint)((int)c.A0 >> 3);
		if ((int)c.A0 >= 0)
		{
			c.A3 = (uint)(c.V1 + c.V0);
		}
		else
		{
			c.A3 = (uint)(c.V1 + c.V0);
			c.A2 = (uint)(c.A0 + 0x7);
		}
		// MULT T1 x S6 [+0 delay slots]
		long SMC_MULT3 = (long)(int)c.T1 * (long)(int)c.S6;
		c.LO = (uint)SMC_MULT3;
		c.HI = (uint)(SMC_MULT3 >> 32);
		c.V0 = (uint)((int)c.A2 >> 3);
		c.V0 = c.V0 << 3;
		c.V0 = (uint)(c.A0 - c.V0);
		c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
		c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
		c.V1 = (uint)(c.V1 ^ c.V0);
		mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
		c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
		c.T0 = (uint)c.LO;
		c.A0 = (uint)(c.T0 + c.A1);
		c.A2 = c.A0;
		c.V0 = (uint)((int)c.A0 >> 3);
		if ((int)c.A0 >= 0)
		{
			c.A3 = (uint)(c.V1 + c.V0);
		}
		else
		{
			c.A3 = (uint)(c.V1 + c.V0);
			c.A2 = (uint)(c.A0 + 0x7);
		}
		c.V0 = (uint)((int)c.A2 >> 3);
		c.V0 = c.V0 << 3;
		c.V0 = (uint)(c.A0 - c.V0);
		c.A0 = (uint)(c.T3 + c.A1);
		c.A2 = c.A0;
		c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
		c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
		c.V1 = (uint)(c.V1 ^ c.V0);
		mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
		c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
		c.V0 = (uint)((int)c.A0 >> 3);
		if ((int)c.A0 >= 0)
		{
			c.A3 = (uint)(c.V1 + c.V0);
		}
		else
		{
			c.A3 = (uint)(c.V1 + c.V0);
			c.A2 = (uint)(c.A0 + 0x7);
		}
		c.V0 = (uint)((int)c.A2 >> 3);
		c.V0 = c.V0 << 3;
		c.V0 = (uint)(c.A0 - c.V0);
		c.A0 = (uint)(c.T0 + c.T2);
		c.A2 = c.A0;
		c.V1 = (byte)mem.ReadU8((uint)(c.A3 + 0x0));
		c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
		c.V1 = (uint)(c.V1 ^ c.V0);
		mem.WriteU8((uint)(c.A3 + 0x0), (byte)c.V1);
		c.V1 = mem.ReadU32((uint)(c.T6 + 0xC));
		c.V0 = (uint)((int)c.A0 >> 3);
		if ((int)c.A0 >= 0)
		{
			c.T0 = (uint)(c.V1 + c.V0);
		}
		else
		{
			c.T0 = (uint)(c.V1 + c.V0);
			c.A2 = (uint)(c.A0 + 0x7);
		}
		c.V0 = (uint)((int)c.A2 >> 3);
		c.V0 = c.V0 << 3;
		c.V0 = (uint)(c.A0 - c.V0);
		c.A0 = (uint)(c.T4 + c.T1);
		c.A3 = c.A0;
		c.V1 = (byte)mem.ReadU8((uint)(c.T0 + 0x0));
		c.V0 = (uint)(c.T7 << (int)((int)c.V0 & 31));
		c.V1 = (uint)(c.V1 ^ c.V0);
		Dispatcher.Call(c, m, 0x80010DD8);
        }
    }
}
