using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
		/// <summary>
		/// Draws one model. It reserves a screen-position buffer and an edge-bit table, may link a
		/// depth marker into the order table, transforms each segment's polygons, and can
		/// re-transform vertices with an extra scale. A1 and A2 are saved at SP+164 and SP+168
		/// because both registers are reused.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800102E8_hh(CpuContext c, IMemory m)
		{
	    var p = (PSMemory)m;
	c.SP = c.SP - 160;
	p.WriteU32(c.SP + 156, c.RA); // sw $ra, 156($sp)
	p.WriteU32(c.SP + 152, c.FP); // sw $fp, 152($sp)
	p.WriteU32(c.SP + 148, c.S7); // sw $s7, 148($sp)
	p.WriteU32(c.SP + 144, c.S6); // sw $s6, 144($sp)
	p.WriteU32(c.SP + 140, c.S5); // sw $s5, 140($sp)
	p.WriteU32(c.SP + 136, c.S4); // sw $s4, 136($sp)
	p.WriteU32(c.SP + 132, c.S3); // sw $s3, 132($sp)
	p.WriteU32(c.SP + 128, c.S2); // sw $s2, 128($sp)
	p.WriteU32(c.SP + 124, c.S1); // sw $s1, 124($sp)
	p.WriteU32(c.SP + 120, c.S0); // sw $s0, 120($sp)
	p.WriteU32(c.SP + 164, c.A1); // sw $a1, 164($sp)
	p.WriteU32(c.SP + 168, c.A2); // sw $a2, 168($sp)
	c.V0 = p.ReadU32(c.A0 + 8); // lw $v0, 8($a0)
	c.T8 = p.ReadU32(c.V0 + 44); // lw $t8, 44($v0)
	p.WriteU32(c.SP + 64, c.T8); // sw $t8, 64($sp)
	c.S6 = p.ReadU16(c.T8 + 30); // lhu $s6, 30($t8)
	// The edge table needs S6*S6 bits. The signed +7 makes the /8 round toward zero, and +3 then
	// &~3 pads to whole words. Example: S6 = 12 gives 144 bits, 18 bytes, padded to 20.
	long _gen_mpr0 = (long)(int)c.S6 * (long)(int)c.S6;
	c.LO = (uint)_gen_mpr0;
	c.HI = (uint)(_gen_mpr0 >> 32); // mult $s6, $s6
	// These are zeroed so the static path leaves the owner, segment-flag and matrix pointers
	// empty.
	p.WriteU32(c.SP + 72, 0); // sw $zero, 72($sp)
	p.WriteU32(c.SP + 76, 0); // sw $zero, 76($sp)
	p.WriteU32(c.SP + 92, 0); // sw $zero, 92($sp)
	p.WriteU32(c.SP + 68, c.V0); // sw $v0, 68($sp)
	c.V1 = c.LO;
	if ((int)c.V1 >= 0) {
		// S6*8 bytes holds two 4-byte screen positions per vertex: the first S6 entries for the
		// polygon passes, the next S6 for the scaling pass.
		c.A1 = (uint)(c.S6 << 3); // sll $a1, $s6, 3
	} else {
		c.A1 = (uint)(c.S6 << 3); // sll $a1, $s6, 3
		c.V1 = c.V1 + 7;
	}
	c.V0 = (uint)((int)c.V1 >> 3); // sra $v0, $v1, 3
	c.V0 = c.V0 + 3;
	c.V1 = 4294967292; // 0xFFFFFFFC
	c.T2 = c.V0 & c.V1;
	// Free space is the table entry picked by the word at scratch+4, plus the word at
	// 0x800F0000-8724, minus both reservations. If that falls below the pointer at scratch+16
	// (unsigned compare), nothing is drawn and control goes straight to the register restore.
	c.V1 = 0x800F0000;
	c.V0 = 0x1F800000;
	c.V0 = p.ReadU32(c.V0 + 4); // lw $v0, 4($v0)
	c.V1 = c.V1 - 8708;
	c.V0 = (uint)(c.V0 << 2); // sll $v0, $v0, 2
	c.V0 = c.V0 + c.V1;
	c.V1 = 0x800F0000;
	c.V0 = p.ReadU32(c.V0); // lw $v0, 0($v0)
	c.V1 = p.ReadU32(c.V1 - 8724);
	c.A0 = 0x1F800000;
	c.V0 = c.V0 + c.V1;
	c.V0 = c.V0 - c.A1;
	c.V1 = p.ReadU32(c.A0 + 16); // lw $v1, 16($a0)
	c.V0 = c.V0 - c.T2;
	c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
	if (c.V0 != 0) {
		c.A0 = c.T2;
	} else {
		c.A0 = c.T2;
		c.V0 = 0x80020000;
		// The header at 0x80020000-15888 holds S6 at +0 and +4, the screen-position buffer at +8
		// (starting at the scratch+16 pointer), and the edge table right after it at +12. Both are
		// indexed by global vertex number, so every vertex index used must stay below S6.
		p.WriteU32(c.V0 - 15888, c.S6);
		c.V0 = c.V0 - 15888;
		p.WriteU32(c.V0 + 8, c.V1); // sw $v1, 8($v0)
		c.V1 = c.V1 + c.A1;
		p.WriteU32(c.V0 + 4, c.S6); // sw $s6, 4($v0)
		p.WriteU32(c.V0 + 12, c.V1); // sw $v1, 12($v0)
		c.RA = 0x800103D0; // 2147550160
		func_800102BC(c, m);
		c.T8 = p.ReadU32(c.SP + 68); // lw $t8, 68($sp)
		c.V0 = p.ReadU16(c.T8 + 10); // lhu $v0, 10($t8)
		c.V0 = c.V0 & 128;
		if (c.V0 == 0) {
			c.S0 = 0x1F800000;
		} else {
			c.S0 = 0x1F800000;
			c.S5 = p.ReadU32(c.T8 + 12); // lw $s5, 12($t8)
			c.A1 = c.S5;
			goto haveModelMatrix;
		}
		c.T9 = p.ReadU32(c.SP + 68); // lw $t9, 68($sp)
		c.V0 = p.ReadU32(c.T9 + 12); // lw $v0, 12($t9)
		c.S5 = c.V0 + 96;
		c.A1 = c.S5;
	haveModelMatrix: ;
		c.T8 = p.ReadU32(c.SP + 164); // lw $t8, 164($sp)
		c.A2 = p.ReadU32(c.S0 + 52); // lw $a2, 52($s0)
		c.S1 = c.T8 + 160;
		c.A0 = c.S1;
		c.RA = 0x80010424; // 2147550244
		MediEvil_game.func_800A4E3C(c, m);
		c.A0 = c.S5;
		c.T9 = p.ReadU32(c.SP + 68); // lw $t9, 68($sp)
		c.A2 = c.SP + 24;
		c.A1 = c.T9 + 16;
		c.RA = 0x80010438; // 2147550264
		MediEvil_game.func_800A4880(c, m);
		c.A0 = c.S1;
		c.A1 = c.SP + 16;
		c.A2 = p.ReadU32(c.S0 + 52); // lw $a2, 52($s0)
		// Each component is the matrix word at +20/24/28, plus the offset at SP+24, minus the
		// halfword at arg+180/184/188. It is stored as a halfword, so it wraps to 16 bits.
		c.V0 = p.ReadU16(c.S5 + 20); // lhu $v0, 20($s5)
		c.V1 = p.ReadU16(c.SP + 24); // lhu $v1, 24($sp)
		c.T8 = p.ReadU32(c.SP + 164); // lw $t8, 164($sp)
		c.A2 = c.A2 + 20;
		c.V0 = c.V0 + c.V1;
		c.A3 = p.ReadU16(c.T8 + 180); // lhu $a3, 180($t8)
		c.V1 = p.ReadU16(c.SP + 28); // lhu $v1, 28($sp)
		c.V0 = c.V0 - c.A3;
		p.WriteU16(c.SP + 16, (ushort)c.V0); // sh $v0, 16($sp)
		c.V0 = p.ReadU16(c.S5 + 24); // lhu $v0, 24($s5)
		c.A3 = p.ReadU16(c.T8 + 184); // lhu $a3, 184($t8)
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 - c.A3;
		p.WriteU16(c.SP + 18, (ushort)c.V0); // sh $v0, 18($sp)
		c.V0 = p.ReadU16(c.S5 + 28); // lhu $v0, 28($s5)
		c.V1 = p.ReadU16(c.SP + 32); // lhu $v1, 32($sp)
		c.A3 = p.ReadU16(c.T8 + 188); // lhu $a3, 188($t8)
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 - c.A3;
		p.WriteU16(c.SP + 20, (ushort)c.V0); // sh $v0, 20($sp)
		c.RA = 0x80010498; // 2147550360
		MediEvil_game.func_800A4880(c, m);
		c.S0 = c.S0 + 52;
		c.T9 = p.ReadU32(c.S0); // lw $t9, 0($s0)
		c.T4 = p.ReadU32(c.T9); // lw $t4, 0($t9)
		c.T5 = p.ReadU32(c.T9 + 4); // lw $t5, 4($t9)
		// Control registers 0-4 take the matrix and 5-7 the translation. The block at scratch+52
		// must therefore keep its matrix in bytes 0-19 and its translation in bytes 20-31, which
		// is where the vector from SP+16 was just transformed into.
		Gte.WriteControl(0, c.T4, 2147550380u); // ctc2 $t4, $0
		Gte.WriteControl(1, c.T5, 2147550384u); // ctc2 $t5, $1
		c.T4 = p.ReadU32(c.T9 + 8); // lw $t4, 8($t9)
		c.T5 = p.ReadU32(c.T9 + 12); // lw $t5, 12($t9)
		c.T6 = p.ReadU32(c.T9 + 16); // lw $t6, 16($t9)
		Gte.WriteControl(2, c.T4, 2147550400u); // ctc2 $t4, $2
		Gte.WriteControl(3, c.T5, 2147550404u); // ctc2 $t5, $3
		Gte.WriteControl(4, c.T6, 2147550408u); // ctc2 $t6, $4
		c.T4 = p.ReadU32(c.T9 + 20); // lw $t4, 20($t9)
		c.T5 = p.ReadU32(c.T9 + 24); // lw $t5, 24($t9)
		Gte.WriteControl(5, c.T4, 2147550420u); // ctc2 $t4, $5
		c.T6 = p.ReadU32(c.T9 + 28); // lw $t6, 28($t9)
		Gte.WriteControl(6, c.T5, 2147550428u); // ctc2 $t5, $6
		Gte.WriteControl(7, c.T6, 2147550432u); // ctc2 $t6, $7
		c.T8 = p.ReadU32(c.SP + 64); // lw $t8, 64($sp)
		c.T8 = p.ReadU32(c.T8 + 32); // lw $t8, 32($t8)
		if (c.T8 == 0) {
			p.WriteU32(c.SP + 100, c.T8); // sw $t8, 100($sp)
		} else {
			p.WriteU32(c.SP + 100, c.T8); // sw $t8, 100($sp)
			// Bit 0 of the marker's +8 is set when it is linked (see the OR below), so the marker
			// is linked into the order table at most once while that bit stays set.
			c.V0 = p.ReadU32(c.T8 + 8); // lw $v0, 8($t8)
			c.V0 = c.V0 & 1;
			if (c.V0 != 0) {
				c.V0 = c.T8 + 24;
			} else {
				c.V0 = c.T8 + 24;
				uint _v = p.ReadU32(c.V0); // lw as uint
				Gte.Write(0, _v);
				uint _v0 = p.ReadU32(c.V0 + 4); // lw as uint
				Gte.Write(1, _v0);
				c.T9 = p.ReadU32(c.SP + 68); // lw $t9, 68($sp)
				c.A0 = p.ReadU32(c.T8 + 20); // lw $a0, 20($t8)
				c.V1 = p.ReadU32(c.T9 + 12); // lw $v1, 12($t9)
				// A marker whose owner differs from the model gets its own matrix built into
				// scratch+96. The model's matrix is reloaded afterwards because the segment pass
				// below uses it.
				if (c.A0 != c.V1) {
					c.V0 = p.ReadU16(c.T9 + 10); // lhu $v0, 10($t9)
					c.V0 = c.V0 & 128;
					if (c.V0 == 0) {
						c.V0 = 0x1F800000;
					} else {
						c.V0 = 0x1F800000;
						p.WriteU32(c.V0 + 56, c.V1); // sw $v1, 56($v0)
						goto haveOwnerMatrix;
					}
					c.V1 = 0x1F800000;
					c.V0 = c.A0 + 96;
					p.WriteU32(c.V1 + 56, c.V0); // sw $v0, 56($v1)
				haveOwnerMatrix: ;
					c.S1 = 0x1F800000;
					c.S0 = 0x1F800000;
					c.S0 = c.S0 + 96;
					c.A2 = c.S0;
					c.T8 = p.ReadU32(c.SP + 164); // lw $t8, 164($sp)
					c.A1 = p.ReadU32(c.S1 + 56); // lw $a1, 56($s1)
					c.S2 = c.T8 + 160;
					c.A0 = c.S2;
					c.RA = 0x8001057C; // 2147550588
					MediEvil_game.func_800A4E3C(c, m);
					c.A2 = p.ReadU32(c.S1 + 56); // lw $a2, 56($s1)
					c.T9 = p.ReadU32(c.SP + 164); // lw $t9, 164($sp)
					c.V0 = p.ReadU16(c.A2 + 20); // lhu $v0, 20($a2)
					c.V1 = p.ReadU16(c.T9 + 180); // lhu $v1, 180($t9)
					c.A0 = c.S2;
					c.V0 = c.V0 - c.V1;
					p.WriteU16(c.SP + 16, (ushort)c.V0); // sh $v0, 16($sp)
					c.V0 = p.ReadU16(c.A2 + 24); // lhu $v0, 24($a2)
					c.V1 = p.ReadU16(c.T9 + 184); // lhu $v1, 184($t9)
					c.A1 = c.SP + 16;
					c.V0 = c.V0 - c.V1;
					p.WriteU16(c.SP + 18, (ushort)c.V0); // sh $v0, 18($sp)
					c.V0 = p.ReadU16(c.A2 + 28); // lhu $v0, 28($a2)
					c.V1 = p.ReadU16(c.T9 + 188); // lhu $v1, 188($t9)
					c.A2 = c.S0 + 20;
					c.V0 = c.V0 - c.V1;
					p.WriteU16(c.SP + 20, (ushort)c.V0); // sh $v0, 20($sp)
					c.RA = 0x800105C4; // 2147550660
					MediEvil_game.func_800A4880(c, m);
					c.T4 = p.ReadU32(c.S0); // lw $t4, 0($s0)
					c.T5 = p.ReadU32(c.S0 + 4); // lw $t5, 4($s0)
					Gte.WriteControl(0, c.T4, 2147550668u); // ctc2 $t4, $0
					Gte.WriteControl(1, c.T5, 2147550672u); // ctc2 $t5, $1
					c.T4 = p.ReadU32(c.S0 + 8); // lw $t4, 8($s0)
					c.T5 = p.ReadU32(c.S0 + 12); // lw $t5, 12($s0)
					c.T6 = p.ReadU32(c.S0 + 16); // lw $t6, 16($s0)
					Gte.WriteControl(2, c.T4, 2147550688u); // ctc2 $t4, $2
					Gte.WriteControl(3, c.T5, 2147550692u); // ctc2 $t5, $3
					Gte.WriteControl(4, c.T6, 2147550696u); // ctc2 $t6, $4
					c.T4 = p.ReadU32(c.S0 + 20); // lw $t4, 20($s0)
					c.T5 = p.ReadU32(c.S0 + 24); // lw $t5, 24($s0)
					Gte.WriteControl(5, c.T4, 2147550708u); // ctc2 $t4, $5
					c.T6 = p.ReadU32(c.S0 + 28); // lw $t6, 28($s0)
					Gte.WriteControl(6, c.T5, 2147550716u); // ctc2 $t5, $6
					Gte.WriteControl(7, c.T6, 2147550720u); // ctc2 $t6, $7
					Gte.Rtps(12, false);
					c.T8 = p.ReadU32(c.SP + 100); // lw $t8, 100($sp)
					c.V0 = c.T8 + 16;
					// Register 27 is the unclamped depth of the transformed point. The marker's
					// +40 bias is added to it below.
					uint _v1 = Gte.Read(27); // mfc2 as uint
					p.WriteU32(c.V0, _v1);
					c.V0 = 0x1F800000;
					c.V0 = c.V0 + 52;
					c.T9 = p.ReadU32(c.V0); // lw $t9, 0($v0)
					c.T4 = p.ReadU32(c.T9); // lw $t4, 0($t9)
					c.T5 = p.ReadU32(c.T9 + 4); // lw $t5, 4($t9)
					Gte.WriteControl(0, c.T4, 2147550776u); // ctc2 $t4, $0
					Gte.WriteControl(1, c.T5, 2147550780u); // ctc2 $t5, $1
					c.T4 = p.ReadU32(c.T9 + 8); // lw $t4, 8($t9)
					c.T5 = p.ReadU32(c.T9 + 12); // lw $t5, 12($t9)
					c.T6 = p.ReadU32(c.T9 + 16); // lw $t6, 16($t9)
					Gte.WriteControl(2, c.T4, 2147550796u); // ctc2 $t4, $2
					Gte.WriteControl(3, c.T5, 2147550800u); // ctc2 $t5, $3
					Gte.WriteControl(4, c.T6, 2147550804u); // ctc2 $t6, $4
					c.T4 = p.ReadU32(c.T9 + 20); // lw $t4, 20($t9)
					c.T5 = p.ReadU32(c.T9 + 24); // lw $t5, 24($t9)
					Gte.WriteControl(5, c.T4, 2147550816u); // ctc2 $t4, $5
					c.T6 = p.ReadU32(c.T9 + 28); // lw $t6, 28($t9)
					Gte.WriteControl(6, c.T5, 2147550824u); // ctc2 $t5, $6
					Gte.WriteControl(7, c.T6, 2147550828u); // ctc2 $t6, $7
				} else {
					Gte.Rtps(12, false);
					c.T8 = p.ReadU32(c.SP + 100); // lw $t8, 100($sp)
					c.V0 = c.T8 + 16;
					uint _v2 = Gte.Read(27); // mfc2 as uint
					p.WriteU32(c.V0, _v2);
				}
				c.T9 = p.ReadU32(c.SP + 100); // lw $t9, 100($sp)
				c.A0 = p.ReadU32(c.T9 + 16); // lw $a0, 16($t9)
				c.V1 = p.ReadU32(c.T9 + 40); // lw $v1, 40($t9)
				c.V0 = p.ReadU32(c.T9 + 8); // lw $v0, 8($t9)
				c.A0 = c.A0 + c.V1;
				c.V0 = c.V0 & 2;
				// Bit 1 of the marker's +8 forces the last order-table slot. Otherwise depth >>
				// scratch+140 must be at least 2 and below scratch+142; failing that drops the
				// whole model, not just the marker.
				if (c.V0 == 0) {
					p.WriteU32(c.T9 + 16, c.A0); // sw $a0, 16($t9)
				} else {
					p.WriteU32(c.T9 + 16, c.A0); // sw $a0, 16($t9)
					c.V0 = 0x1F800000;
					c.V0 = p.ReadU16(c.V0 + 142); // lhu $v0, 142($v0)
					c.V0 = c.V0 - 1;
					p.WriteU32(c.SP + 56, c.V0); // sw $v0, 56($sp)
					goto insertOrderTable;
				}
				c.V0 = 0x1F800000;
				c.V0 = p.ReadU16(c.V0 + 140); // lhu $v0, 140($v0)
				c.A0 = (uint)((int)c.A0 >> ((int)c.V0 & 31)); // srav $a0, $a0, $v0
				c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
				if (c.V0 != 0) {
					p.WriteU32(c.SP + 56, c.A0); // sw $a0, 56($sp)
					goto exit;
				}
				p.WriteU32(c.SP + 56, c.A0); // sw $a0, 56($sp)
				c.V0 = 0x1F800000;
				c.V0 = p.ReadU16(c.V0 + 142); // lhu $v0, 142($v0)
				c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
				if (c.V0 == 0) {
					goto exit;
				}
			insertOrderTable: ;
				// Only the low 24 bits of each word are replaced; the top 8 are kept. The
				// primitive pointed to by marker+32 (indexed by the word at scratch+4) takes over
				// the order-table entry's old link. The entry then points at that primitive plus
				// (4 << size) - 4, where size is the marker's +12; size 2 gives +12.
				c.T0 = 0xFF0000;
				c.T0 = c.T0 | 65535; // 0xFFFF
				c.V1 = 0x1F800000;
				c.A2 = 4278190080; // 0xFF000000
				c.A3 = p.ReadU32(c.V1 + 4); // lw $a3, 4($v1)
				c.T8 = p.ReadU32(c.SP + 100); // lw $t8, 100($sp)
				c.A3 = (uint)(c.A3 << 2); // sll $a3, $a3, 2
				c.V0 = p.ReadU32(c.T8 + 8); // lw $v0, 8($t8)
				c.A3 = c.T8 + c.A3;
				c.V0 = c.V0 | 1;
				p.WriteU32(c.T8 + 8, c.V0); // sw $v0, 8($t8)
				c.V0 = 0x1F800000;
				c.A1 = p.ReadU32(c.SP + 56); // lw $a1, 56($sp)
				c.V0 = p.ReadU32(c.V0 + 156); // lw $v0, 156($v0)
				c.A0 = p.ReadU32(c.A3 + 32); // lw $a0, 32($a3)
				c.A1 = (uint)(c.A1 << 2); // sll $a1, $a1, 2
				c.A1 = c.A1 + c.V0;
				c.V1 = p.ReadU32(c.A0); // lw $v1, 0($a0)
				c.V0 = p.ReadU32(c.A1); // lw $v0, 0($a1)
				c.V1 = c.V1 & c.A2;
				c.V0 = c.V0 & c.T0;
				c.V1 = c.V1 | c.V0;
				p.WriteU32(c.A0, c.V1); // sw $v1, 0($a0)
				c.A0 = p.ReadU32(c.A1); // lw $a0, 0($a1)
				c.V1 = 4;
				c.A0 = c.A0 & c.A2;
				c.A2 = p.ReadU16(c.T8 + 12); // lhu $a2, 12($t8)
				c.V0 = p.ReadU32(c.A3 + 32); // lw $v0, 32($a3)
				c.V1 = (uint)(c.V1 << ((int)c.A2 & 31)); // sllv $v1, $v1, $a2
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 - 4;
				c.V0 = c.V0 & c.T0;
				c.A0 = c.A0 | c.V0;
				p.WriteU32(c.A1, c.A0); // sw $a0, 0($a1)
			}
		}
		c.T9 = p.ReadU32(c.SP + 64); // lw $t9, 64($sp)
		c.V0 = p.ReadU16(c.T9 + 2); // lhu $v0, 2($t9)
		c.V0 = c.V0 & 32768;
		// With bit 15 of model+2 clear, the model has no segment flags (SP+96 = 0) and its segment
		// table is read directly from model+56.
		if (c.V0 == 0) {
			c.T8 = p.ReadU32(c.T9 + 56); // lw $t8, 56($t9)
			p.WriteU32(c.SP + 96, 0); // sw $zero, 96($sp)
			p.WriteU32(c.SP + 80, c.T8); // sw $t8, 80($sp)
		} else {
			c.T9 = p.ReadU32(c.T9 + 56); // lw $t9, 56($t9)
			p.WriteU32(c.SP + 72, c.T9); // sw $t9, 72($sp)
			c.V0 = p.ReadU16(c.T9 + 10); // lhu $v0, 10($t9)
			c.T8 = p.ReadU32(c.T9 + 32); // lw $t8, 32($t9)
			c.V0 = c.V0 & 16;
			if (c.V0 == 0) {
				p.WriteU32(c.SP + 76, c.T8); // sw $t8, 76($sp)
			} else {
				p.WriteU32(c.SP + 76, c.T8); // sw $t8, 76($sp)
				c.T9 = p.ReadU32(c.T8 + 28); // lw $t9, 28($t8)
				p.WriteU32(c.SP + 92, c.T9); // sw $t9, 92($sp)
			}
			c.T8 = p.ReadU32(c.SP + 76); // lw $t8, 76($sp)
			c.T9 = p.ReadU32(c.SP + 76); // lw $t9, 76($sp)
			c.T8 = p.ReadU32(c.T8 + 20); // lw $t8, 20($t8)
			p.WriteU32(c.SP + 96, c.T8); // sw $t8, 96($sp)
			c.T8 = p.ReadU32(c.SP + 72); // lw $t8, 72($sp)
			c.V0 = p.ReadU32(c.T9); // lw $v0, 0($t9)
			c.A1 = p.ReadU32(c.T8 + 20); // lw $a1, 20($t8)
			c.V1 = p.ReadU16(c.V0 + 6); // lhu $v1, 6($v0)
			c.A0 = p.ReadU32(c.A1 + 24); // lw $a0, 24($a1)
			c.V1 = (uint)(c.V1 << 2); // sll $v1, $v1, 2
			c.V1 = c.V1 + c.A0;
			c.V1 = p.ReadU32(c.V1); // lw $v1, 0($v1)
			p.WriteU32(c.SP + 80, c.V1); // sw $v1, 80($sp)
			// A negative index at +18 or +16 ends drawing for this model.
			c.A0 = (uint)(short)p.ReadU16(c.T9 + 18); // lh $a0, 18($t9)
			if ((int)c.A0 < 0) {
				c.A2 = c.V0;
				goto exit;
			}
			c.A2 = c.V0;
			c.V0 = p.ReadU32(c.A2 + 8); // lw $v0, 8($a2)
			c.S0 = (uint)(short)p.ReadU16(c.T9 + 16); // lh $s0, 16($t9)
			c.V1 = p.ReadU32(c.V0 + 4); // lw $v1, 4($v0)
			c.V0 = (uint)(c.A0 << 4); // sll $v0, $a0, 4
			if ((int)c.S0 < 0) {
				c.A0 = c.V1 + c.V0;
				goto exit;
			}
			c.A0 = c.V1 + c.V0;
			c.V1 = p.ReadU8(c.A1); // lbu $v1, 0($a1)
			c.V0 = 49; // 0x31
			// When the first byte at that pointer is 49, the table entry is used as the frame
			// as-is; otherwise the entry minus one is used.
			if (c.V1 != c.V0) {
				c.V1 = (uint)(c.S0 << 1); // sll $v1, $s0, 1
			} else {
				c.V1 = (uint)(c.S0 << 1); // sll $v1, $s0, 1
				c.V1 = p.ReadU32(c.A0 + 8); // lw $v1, 8($a0)
				c.V0 = (uint)(c.S0 << 1); // sll $v0, $s0, 1
				c.V0 = c.V0 + c.V1;
				c.S0 = p.ReadU16(c.V0); // lhu $s0, 0($v0)
				c.T9 = 0x800F0000;
				goto haveFrame;
			}
			c.V0 = p.ReadU32(c.A0 + 8); // lw $v0, 8($a0)
			c.V1 = c.V1 + c.V0;
			c.V0 = p.ReadU16(c.V1); // lhu $v0, 0($v1)
			c.S0 = c.V0 - 1;
			c.T9 = 0x800F0000;
		haveFrame: ;
			c.T9 = c.T9 - 9788;
			uint _v3 = p.ReadU32(c.T9); // lw as uint
			Gte.Write(0, _v3);
			uint _v4 = p.ReadU32(c.T9 + 4); // lw as uint
			Gte.Write(1, _v4);
			Gte.Rtps(12, false);
			c.A1 = c.SP + 56;
			// Register 19 holds the stored screen depth of the point. It is kept at SP+56 for the
			// depth test after the check call.
			uint _v5 = Gte.Read(19); // mfc2 as uint
			p.WriteU32(c.A1, _v5);
			c.V1 = p.ReadU16(c.A2 + 2); // lhu $v1, 2($a2)
			c.V0 = c.V1 & 2;
			// Bit 1 of +2 takes the check input from the chain at +16 plus frame*64, and bit 0
			// takes it from +12. With neither bit set, both the check and the depth test are
			// skipped.
			if (c.V0 == 0) {
				c.A0 = (uint)(c.S0 << 6); // sll $a0, $s0, 6
			} else {
				c.A0 = (uint)(c.S0 << 6); // sll $a0, $s0, 6
				c.V0 = p.ReadU32(c.A2 + 16); // lw $v0, 16($a2)
				c.V0 = p.ReadU32(c.V0 + 4); // lw $v0, 4($v0)
				c.V0 = p.ReadU32(c.V0 + 4); // lw $v0, 4($v0)
				c.A0 = c.V0 + c.A0;
				goto checkVisible;
			}
			c.V0 = c.V1 & 1;
			if (c.V0 == 0) {
				c.S4 = 0;
				goto beginSegments;
			}
			c.S4 = 0;
			c.A0 = p.ReadU32(c.A2 + 12); // lw $a0, 12($a2)
		checkVisible: ;
			c.RA = 0x800108F4; // 2147551476
			MediEvil_game.func_8009A4C8(c, m);
			// A zero result drops the model. A non-zero one still needs depth >> scratch+140 to be
			// below scratch+142.
			if (c.V0 == 0) {
				c.V0 = 0x1F800000;
				goto exit;
			}
			c.V0 = 0x1F800000;
			c.V1 = 0x1F800000;
			c.A0 = p.ReadU16(c.V0 + 140); // lhu $a0, 140($v0)
			c.V0 = p.ReadU32(c.SP + 56); // lw $v0, 56($sp)
			c.V1 = p.ReadU16(c.V1 + 142); // lhu $v1, 142($v1)
			c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31)); // srav $v0, $v0, $a0
			c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
			if (c.V0 == 0) {
				goto exit;
			}
		}
		c.S4 = 0;
	beginSegments: ;
		c.T8 = p.ReadU32(c.SP + 80); // lw $t8, 80($sp)
		c.V0 = 0x80020000;
		p.WriteU32(c.SP + 88, 0); // sw $zero, 88($sp)
		// header+16 is cleared for every model and filled at the end only on the no-marker path.
		p.WriteU32(c.V0 - 15872, 0);
		c.V0 = p.ReadU32(c.T8 + 12); // lw $v0, 12($t8)
		if (c.V0 == 0) {
			c.S7 = c.S4;
		} else {
			c.S7 = c.S4;
			c.T9 = p.ReadU32(c.SP + 164); // lw $t9, 164($sp)
			// Segment records are 44 bytes each, starting at +20 of the table at SP+80. Each holds
			// the vertex count at +0, the primitive total at +4, a pointer to the vertex-array
			// pointer at +8, and the primitive stream at +12. A segment count of zero at +12 skips
			// this whole pass.
			c.FP = c.T8 + 20;
			c.T9 = c.T9 + 160;
			p.WriteU32(c.SP + 104, c.T9); // sw $t9, 104($sp)
			while (true) {
				// Each iteration polls interrupts so they are not held off for a whole model.
				Interrupts.Poll(c, m);
				c.T8 = p.ReadU32(c.SP + 96); // lw $t8, 96($sp)
				if (c.T8 != 0) {
					c.T9 = p.ReadU32(c.SP + 88); // lw $t9, 88($sp)
					c.V0 = c.T8 + c.T9;
					// In a segment's flag byte, bit 3 hides the segment. When the owner's +10 bit
					// 0 is set, bit 0 of the flag byte must also be set or the segment is skipped.
					c.V1 = p.ReadU8(c.V0); // lbu $v1, 0($v0)
					c.V0 = c.V1 & 8;
					if (c.V0 != 0) {
						goto nextSegment;
					}
					c.T8 = p.ReadU32(c.SP + 72); // lw $t8, 72($sp)
					c.V0 = p.ReadU16(c.T8 + 10); // lhu $v0, 10($t8)
					c.V0 = c.V0 & 1;
					if (c.V0 == 0) {
						c.V0 = c.V1 & 1;
					} else {
						c.V0 = c.V1 & 1;
						if (c.V0 == 0) {
							goto nextSegment;
						}
					}
				}
				c.T9 = p.ReadU16(c.FP + 4); // lhu $t9, 4($fp)
				c.S1 = p.ReadU32(c.FP + 12); // lw $s1, 12($fp)
				c.T8 = p.ReadU32(c.SP + 64); // lw $t8, 64($sp)
				p.WriteU32(c.SP + 84, c.T9); // sw $t9, 84($sp)
				c.V0 = p.ReadU16(c.T8 + 2); // lhu $v0, 2($t8)
				c.V1 = p.ReadU32(c.FP + 8); // lw $v1, 8($fp)
				c.V0 = c.V0 & 32768;
				c.S3 = p.ReadU32(c.V1); // lw $s3, 0($v1)
				if (c.V0 != 0) {
					c.T9 = p.ReadU32(c.SP + 72); // lw $t9, 72($sp)
					c.V0 = p.ReadU16(c.T9 + 10); // lhu $v0, 10($t9)
					c.V0 = c.V0 & 16;
					if (c.V0 == 0) {
						c.T8 = 0x1F800000;
					} else {
						c.T8 = 0x1F800000;
						// With bit 4 of the owner's +10 set, precomputed 32-byte matrices are read
						// from SP+92. That pointer advances for every segment, hidden ones
						// included, so entry n always belongs to segment n.
						c.S5 = p.ReadU32(c.SP + 92); // lw $s5, 92($sp)
						goto haveSegmentMatrix;
					}
					c.T8 = p.ReadU32(c.SP + 68); // lw $t8, 68($sp)
					c.V0 = p.ReadU16(c.T8 + 10); // lhu $v0, 10($t8)
					c.V0 = c.V0 & 128;
					if (c.V0 != 0) {
						c.S0 = p.ReadU32(c.T8 + 12); // lw $s0, 12($t8)
					} else {
						c.T9 = p.ReadU32(c.SP + 68); // lw $t9, 68($sp)
						c.V0 = p.ReadU32(c.T9 + 12); // lw $v0, 12($t9)
						c.S0 = c.V0 + 96;
					}
					c.T8 = p.ReadU32(c.SP + 76); // lw $t8, 76($sp)
					c.V0 = p.ReadU32(c.T8); // lw $v0, 0($t8)
					c.A0 = p.ReadU32(c.SP + 72); // lw $a0, 72($sp)
					c.V0 = p.ReadU32(c.V0 + 8); // lw $v0, 8($v0)
					c.V1 = (uint)(short)p.ReadU16(c.T8 + 18); // lh $v1, 18($t8)
					c.V0 = p.ReadU32(c.V0 + 4); // lw $v0, 4($v0)
					c.T9 = p.ReadU16(c.SP + 88); // lhu $t9, 88($sp)
					c.V1 = (uint)(c.V1 << 4); // sll $v1, $v1, 4
					p.WriteU16(c.SP + 44, (ushort)0); // sh $zero, 44($sp)
					c.V0 = c.V0 + c.V1;
					p.WriteU16(c.SP + 46, (ushort)c.T9); // sh $t9, 46($sp)
					p.WriteU32(c.SP + 40, c.V0); // sw $v0, 40($sp)
					c.V0 = p.ReadU16(c.T8 + 16); // lhu $v0, 16($t8)
					c.A1 = c.SP + 40;
					p.WriteU16(c.SP + 48, (ushort)c.V0); // sh $v0, 48($sp)
					c.RA = 0x80010A74; // 2147551860
					MediEvil_game.func_800A2E14(c, m);
					c.V1 = 0x1F800000;
					c.S5 = c.V1 + 96;
					c.A0 = c.S0;
					c.A1 = c.V0;
					c.A2 = c.S5;
					c.RA = 0x80010A8C; // 2147551884
					MediEvil_game.func_800A4E3C(c, m);
					c.A0 = c.S0;
					c.A1 = 0x1F800000;
					c.A1 = c.A1 + 128;
					c.A2 = c.S5 + 20;
					c.RA = 0x80010AA0; // 2147551904
					MediEvil_game.func_800A4880(c, m);
					// The parent translation at S0+20..28 is added as full 32-bit words.
					c.V0 = p.ReadU32(c.S5 + 20); // lw $v0, 20($s5)
					c.V1 = p.ReadU32(c.S0 + 20); // lw $v1, 20($s0)
					c.V0 = c.V0 + c.V1;
					p.WriteU32(c.S5 + 20, c.V0); // sw $v0, 20($s5)
					c.V0 = p.ReadU32(c.S5 + 24); // lw $v0, 24($s5)
					c.V1 = p.ReadU32(c.S0 + 24); // lw $v1, 24($s0)
					c.V0 = c.V0 + c.V1;
					p.WriteU32(c.S5 + 24, c.V0); // sw $v0, 24($s5)
					c.V0 = p.ReadU32(c.S5 + 28); // lw $v0, 28($s5)
					c.V1 = p.ReadU32(c.S0 + 28); // lw $v1, 28($s0)
					c.V0 = c.V0 + c.V1;
					p.WriteU32(c.S5 + 28, c.V0); // sw $v0, 28($s5)
					c.T8 = 0x1F800000;
				haveSegmentMatrix: ;
					c.A0 = p.ReadU32(c.SP + 104); // lw $a0, 104($sp)
					c.A2 = p.ReadU32(c.T8 + 52); // lw $a2, 52($t8)
					c.A1 = c.S5;
					c.RA = 0x80010AF0; // 2147551984
					MediEvil_game.func_800A4E3C(c, m);
					c.A1 = c.SP + 16;
					c.T8 = 0x1F800000;
					c.T9 = p.ReadU32(c.SP + 164); // lw $t9, 164($sp)
					c.V0 = p.ReadU16(c.S5 + 20); // lhu $v0, 20($s5)
					c.V1 = p.ReadU16(c.T9 + 180); // lhu $v1, 180($t9)
					c.A0 = p.ReadU32(c.SP + 104); // lw $a0, 104($sp)
					c.V0 = c.V0 - c.V1;
					p.WriteU16(c.SP + 16, (ushort)c.V0); // sh $v0, 16($sp)
					c.V0 = p.ReadU16(c.S5 + 24); // lhu $v0, 24($s5)
					c.V1 = p.ReadU16(c.T9 + 184); // lhu $v1, 184($t9)
					c.A2 = p.ReadU32(c.T8 + 52); // lw $a2, 52($t8)
					c.V0 = c.V0 - c.V1;
					p.WriteU16(c.SP + 18, (ushort)c.V0); // sh $v0, 18($sp)
					c.V0 = p.ReadU16(c.S5 + 28); // lhu $v0, 28($s5)
					c.V1 = p.ReadU16(c.T9 + 188); // lhu $v1, 188($t9)
					c.A2 = c.A2 + 20;
					c.V0 = c.V0 - c.V1;
					p.WriteU16(c.SP + 20, (ushort)c.V0); // sh $v0, 20($sp)
					c.RA = 0x80010B3C; // 2147552060
					MediEvil_game.func_800A4880(c, m);
					c.T9 = 0x1F800000;
					c.T9 = c.T9 + 52;
					c.T9 = p.ReadU32(c.T9); // lw $t9, 0($t9)
					c.T4 = p.ReadU32(c.T9); // lw $t4, 0($t9)
					c.T5 = p.ReadU32(c.T9 + 4); // lw $t5, 4($t9)
					Gte.WriteControl(0, c.T4, 2147552084u); // ctc2 $t4, $0
					Gte.WriteControl(1, c.T5, 2147552088u); // ctc2 $t5, $1
					c.T4 = p.ReadU32(c.T9 + 8); // lw $t4, 8($t9)
					c.T5 = p.ReadU32(c.T9 + 12); // lw $t5, 12($t9)
					c.T6 = p.ReadU32(c.T9 + 16); // lw $t6, 16($t9)
					Gte.WriteControl(2, c.T4, 2147552104u); // ctc2 $t4, $2
					Gte.WriteControl(3, c.T5, 2147552108u); // ctc2 $t5, $3
					Gte.WriteControl(4, c.T6, 2147552112u); // ctc2 $t6, $4
					c.T8 = 0x1F800000;
					c.T8 = c.T8 + 52;
					c.T8 = p.ReadU32(c.T8); // lw $t8, 0($t8)
					c.T4 = p.ReadU32(c.T8 + 20); // lw $t4, 20($t8)
					c.T5 = p.ReadU32(c.T8 + 24); // lw $t5, 24($t8)
					Gte.WriteControl(5, c.T4, 2147552140u); // ctc2 $t4, $5
					c.T6 = p.ReadU32(c.T8 + 28); // lw $t6, 28($t8)
					Gte.WriteControl(6, c.T5, 2147552148u); // ctc2 $t5, $6
					Gte.WriteControl(7, c.T6, 2147552152u); // ctc2 $t6, $7
				}
				c.T9 = p.ReadU32(c.SP + 84); // lw $t9, 84($sp)
				if (c.T9 == 0) {
					c.V0 = 0x80020000;
				} else {
					c.V0 = 0x80020000;
					c.T6 = c.V0 - 15888;
					c.T7 = 1;
					c.T8 = c.SP + 60;
					p.WriteU32(c.SP + 116, c.T8); // sw $t8, 116($sp)
					do {
						Interrupts.Poll(c, m);
						// Each primitive header is one word: type in the low halfword, count in
						// the high. The count is subtracted from the running total at SP+84, and
						// the group loop stops only when that total is exactly zero. The counts
						// must therefore add up to the segment's total; an unsigned overshoot
						// wraps instead of stopping.
						c.S0 = p.ReadU16(c.S1 + 2); // lhu $s0, 2($s1)
						c.V1 = p.ReadU16(c.S1); // lhu $v1, 0($s1)
						c.T9 = p.ReadU32(c.SP + 84); // lw $t9, 84($sp)
						c.S1 = c.S1 + 4;
						c.T9 = c.T9 - c.S0;
						// Only types below 16 are looked up in the table.
						c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
						if (c.V0 == 0) {
							p.WriteU32(c.SP + 84, c.T9); // sw $t9, 84($sp)
						} else {
							p.WriteU32(c.SP + 84, c.T9); // sw $t9, 84($sp)
							c.V0 = (uint)(c.V1 << 2); // sll $v0, $v1, 2
							c.T8 = 0x80010000;
							c.T8 = c.T8 + 8;
							c.V0 = c.V0 + c.T8;
							c.V0 = p.ReadU32(c.V0); // lw $v0, 0($v0)
							uint _bc = c.V0;
							// Types below 16 pick an address from the table at 0x80010008.
							// 0x80010BFC runs the triangle loop, 0x80010E90 the quad loop, and
							// 0x800111F4 only moves on to the next header. Any other target goes
							// to Dispatcher.Call, and this method then returns at once, skipping
							// the register restore at exit. Types 16 and above consume only their
							// 4-byte header.
							if (_bc != 0x80010BFC) {
								if (_bc != 0x80010E90) {
									if (_bc == 0x800111F4) {
										goto nextPrimitive;
									}
									Dispatcher.Call(c, m, c.V0);
									return;
								}
							} else {
								c.V0 = c.S0;
								if (c.V0 == 0) {
									c.S0 = c.S0 - 1;
									goto nextPrimitive;
								}
								c.S0 = c.S0 - 1;
								c.V0 = (uint)(c.V1 << 1); // sll $v0, $v1, 1
								c.T9 = 0x800E0000;
								c.T9 = c.T9 + 2868; // 0xB34
								c.T5 = c.V0 + c.T9;
								while (true) {
									Interrupts.Poll(c, m);
									c.A1 = p.ReadU16(c.S1); // lhu $a1, 0($s1)
									c.T2 = p.ReadU16(c.S1 + 2); // lhu $t2, 2($s1)
									c.T1 = p.ReadU16(c.S1 + 4); // lhu $t1, 4($s1)
									c.A0 = (uint)(c.A1 << 3); // sll $a0, $a1, 3
									c.A0 = c.S3 + c.A0;
									c.V1 = (uint)(c.T2 << 3); // sll $v1, $t2, 3
									c.V1 = c.S3 + c.V1;
									c.V0 = (uint)(c.T1 << 3); // sll $v0, $t1, 3
									c.V0 = c.S3 + c.V0;
									uint _v6 = p.ReadU32(c.A0); // lw as uint
									Gte.Write(0, _v6);
									uint _v7 = p.ReadU32(c.A0 + 4); // lw as uint
									Gte.Write(1, _v7);
									uint _v8 = p.ReadU32(c.V1); // lw as uint
									Gte.Write(2, _v8);
									uint _v9 = p.ReadU32(c.V1 + 4); // lw as uint
									Gte.Write(3, _v9);
									uint _v10 = p.ReadU32(c.V0); // lw as uint
									Gte.Write(4, _v10);
									uint _v11 = p.ReadU32(c.V0 + 4); // lw as uint
									Gte.Write(5, _v11);
									Gte.Rtpt(12, false);
									// The halfword table at 0x800E0B34, indexed by type, gives
									// each primitive's record size in words. S1 therefore skips
									// the whole record, not just the vertex indices.
									c.V0 = p.ReadU16(c.T5); // lhu $v0, 0($t5)
									c.V0 = (uint)(c.V0 << 2); // sll $v0, $v0, 2
									c.S1 = c.S1 + c.V0;
									Gte.Nclip();
									c.T8 = p.ReadU32(c.SP + 116); // lw $t8, 116($sp)
									uint _v12 = Gte.Read(24); // mfc2 as uint
									p.WriteU32(c.T8, _v12);
									c.V0 = p.ReadU32(c.SP + 60); // lw $v0, 60($sp)
									if ((int)c.V0 <= 0) {
										c.V0 = c.S0;
									} else {
										c.V0 = c.S0;
										// A front-facing triangle toggles six bits in the table at
										// header+12, one per ordered vertex pair: a*S6+b for
										// (a,b), (b,c) and (c,a), then their reverses. Because the
										// toggle is XOR, an edge shared by two front-facing
										// polygons ends up cleared, and only edges used an odd
										// number of times stay set. Example with S6 = 12, a = 2, b
										// = 5: bit 29, which is byte 3, mask 0x20.
										c.A1 = c.A1 + c.S4;
										long _gen_mpr1 = (long)(int)c.A1 * (long)(int)c.S6;
										c.LO = (uint)_gen_mpr1;
										c.HI = (uint)(_gen_mpr1 >> 32); // mult $a1, $s6
										c.T2 = c.T2 + c.S4;
										c.T1 = c.T1 + c.S4;
										c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
										c.T4 = c.LO;
										c.A0 = c.T4 + c.T2;
										c.A2 = c.A0;
										// Adding 7 to a negative value before the >>3 makes it
										// round toward zero like a signed /8. The index minus that
										// quotient times 8 gives the bit number. For non-negative
										// indices this is simply byte index>>3, bit index&7.
										c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
										if ((int)c.A0 >= 0) {
											c.A3 = c.V1 + c.V0;
										} else {
											c.A3 = c.V1 + c.V0;
											c.A2 = c.A0 + 7;
										}
										long _gen_mpr2 = (long)(int)c.T2 * (long)(int)c.S6;
										c.LO = (uint)_gen_mpr2;
										c.HI = (uint)(_gen_mpr2 >> 32); // mult $t2, $s6
										c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
										c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
										c.V0 = c.A0 - c.V0;
										c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
										c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
										c.V1 = c.V1 ^ c.V0;
										p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
										c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
										c.T3 = c.LO;
										c.A0 = c.T3 + c.T1;
										c.A2 = c.A0;
										c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
										if ((int)c.A0 >= 0) {
											c.A3 = c.V1 + c.V0;
										} else {
											c.A3 = c.V1 + c.V0;
											c.A2 = c.A0 + 7;
										}
										long _gen_mpr3 = (long)(int)c.T1 * (long)(int)c.S6;
										c.LO = (uint)_gen_mpr3;
										c.HI = (uint)(_gen_mpr3 >> 32); // mult $t1, $s6
										c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
										c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
										c.V0 = c.A0 - c.V0;
										c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
										c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
										c.V1 = c.V1 ^ c.V0;
										p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
										c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
										c.T0 = c.LO;
										c.A0 = c.T0 + c.A1;
										c.A2 = c.A0;
										c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
										if ((int)c.A0 >= 0) {
											c.A3 = c.V1 + c.V0;
										} else {
											c.A3 = c.V1 + c.V0;
											c.A2 = c.A0 + 7;
										}
										c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
										c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
										c.V0 = c.A0 - c.V0;
										c.A0 = c.T3 + c.A1;
										c.A2 = c.A0;
										c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
										c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
										c.V1 = c.V1 ^ c.V0;
										p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
										c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
										c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
										if ((int)c.A0 >= 0) {
											c.A3 = c.V1 + c.V0;
										} else {
											c.A3 = c.V1 + c.V0;
											c.A2 = c.A0 + 7;
										}
										c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
										c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
										c.V0 = c.A0 - c.V0;
										c.A0 = c.T0 + c.T2;
										c.A2 = c.A0;
										c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
										c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
										c.V1 = c.V1 ^ c.V0;
										p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
										c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
										c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
										if ((int)c.A0 >= 0) {
											c.T0 = c.V1 + c.V0;
										} else {
											c.T0 = c.V1 + c.V0;
											c.A2 = c.A0 + 7;
										}
										c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
										c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
										c.V0 = c.A0 - c.V0;
										c.A0 = c.T4 + c.T1;
										c.A3 = c.A0;
										c.V1 = p.ReadU8(c.T0); // lbu $v1, 0($t0)
										c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
										c.V1 = c.V1 ^ c.V0;
										p.WriteU8(c.T0, (byte)c.V1); // sb $v1, 0($t0)
										c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
										c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
										if ((int)c.A0 >= 0) {
											c.A2 = c.V1 + c.V0;
										} else {
											c.A2 = c.V1 + c.V0;
											c.A3 = c.A0 + 7;
										}
										c.V0 = (uint)((int)c.A3 >> 3); // sra $v0, $a3, 3
										c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
										c.V0 = c.A0 - c.V0;
										c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
										c.V1 = p.ReadU8(c.A2); // lbu $v1, 0($a2)
										c.A1 = (uint)(c.A1 << 2); // sll $a1, $a1, 2
										c.V1 = c.V1 ^ c.V0;
										p.WriteU8(c.A2, (byte)c.V1); // sb $v1, 0($a2)
										c.V1 = (uint)(c.T2 << 2); // sll $v1, $t2, 2
										c.A0 = p.ReadU32(c.T6 + 8); // lw $a0, 8($t6)
										c.V0 = (uint)(c.T1 << 2); // sll $v0, $t1, 2
										c.A1 = c.A0 + c.A1;
										c.V1 = c.A0 + c.V1;
										c.A0 = c.A0 + c.V0;
										uint _v13 = Gte.Read(12); // mfc2 as uint
										p.WriteU32(c.A1, _v13);
										uint _v14 = Gte.Read(13); // mfc2 as uint
										p.WriteU32(c.V1, _v14);
										uint _v15 = Gte.Read(14); // mfc2 as uint
										p.WriteU32(c.A0, _v15);
										c.T8 = p.ReadU32(c.SP + 64); // lw $t8, 64($sp)
										c.V0 = p.ReadU32(c.T8 + 32); // lw $v0, 32($t8)
										if (c.V0 != 0) {
											c.V0 = c.S0;
										} else {
											c.V0 = c.S0;
											// Depth is tracked only when the model's word at +32
											// is zero. S7 keeps the largest AVSZ3 result (register
											// 7) seen so far, starting from 0. Back-facing
											// polygons never get here.
											Gte.Avsz3();
											c.V0 = c.SP + 56;
											uint _v16 = Gte.Read(7); // mfc2 as uint
											p.WriteU32(c.V0, _v16);
											c.V1 = p.ReadU32(c.SP + 56); // lw $v1, 56($sp)
											c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
											if (c.V0 != 0) {
												c.V1 = c.S7;
											}
											c.S7 = c.V1;
											c.V0 = c.S0;
										}
									}
									if (c.V0 == 0) {
										break;
									}
									c.S0 = c.S0 - 1;
								}
								c.S0 = c.S0 - 1;
								goto nextPrimitive;
							}
							c.V0 = c.S0;
							if (c.V0 == 0) {
								c.S0 = c.S0 - 1;
							} else {
								c.S0 = c.S0 - 1;
								c.V0 = (uint)(c.V1 << 1); // sll $v0, $v1, 1
								c.T9 = 0x800E0000;
								c.T9 = c.T9 + 2868; // 0xB34
								c.T9 = c.V0 + c.T9;
								p.WriteU32(c.SP + 112, c.T9); // sw $t9, 112($sp)
								while (true) {
									Interrupts.Poll(c, m);
									c.A1 = p.ReadU16(c.S1); // lhu $a1, 0($s1)
									c.T2 = p.ReadU16(c.S1 + 2); // lhu $t2, 2($s1)
									c.T1 = p.ReadU16(c.S1 + 4); // lhu $t1, 4($s1)
									c.T0 = p.ReadU16(c.S1 + 6); // lhu $t0, 6($s1)
									c.A0 = (uint)(c.A1 << 3); // sll $a0, $a1, 3
									c.A0 = c.S3 + c.A0;
									c.V1 = (uint)(c.T2 << 3); // sll $v1, $t2, 3
									c.V1 = c.S3 + c.V1;
									c.V0 = (uint)(c.T0 << 3); // sll $v0, $t0, 3
									c.V0 = c.S3 + c.V0;
									uint _v17 = p.ReadU32(c.A0); // lw as uint
									Gte.Write(0, _v17);
									uint _v18 = p.ReadU32(c.A0 + 4); // lw as uint
									Gte.Write(1, _v18);
									uint _v19 = p.ReadU32(c.V1); // lw as uint
									Gte.Write(2, _v19);
									uint _v20 = p.ReadU32(c.V1 + 4); // lw as uint
									Gte.Write(3, _v20);
									uint _v21 = p.ReadU32(c.V0); // lw as uint
									Gte.Write(4, _v21);
									uint _v22 = p.ReadU32(c.V0 + 4); // lw as uint
									Gte.Write(5, _v22);
									Gte.Rtpt(12, false);
									c.T8 = p.ReadU32(c.SP + 112); // lw $t8, 112($sp)
									c.V0 = p.ReadU16(c.T8); // lhu $v0, 0($t8)
									c.V0 = (uint)(c.V0 << 2); // sll $v0, $v0, 2
									c.S1 = c.S1 + c.V0;
									Gte.Nclip();
									c.V0 = (uint)(c.T1 << 3); // sll $v0, $t1, 3
									c.V0 = c.S3 + c.V0;
									uint _v23 = p.ReadU32(c.V0); // lw as uint
									Gte.Write(0, _v23);
									uint _v24 = p.ReadU32(c.V0 + 4); // lw as uint
									Gte.Write(1, _v24);
									c.T9 = p.ReadU32(c.SP + 116); // lw $t9, 116($sp)
									uint _v25 = Gte.Read(24); // mfc2 as uint
									p.WriteU32(c.T9, _v25);
									c.A1 = c.A1 + c.S4;
									c.V1 = p.ReadU32(c.T6 + 8); // lw $v1, 8($t6)
									c.V0 = (uint)(c.A1 << 2); // sll $v0, $a1, 2
									c.V1 = c.V1 + c.V0;
									// Vertex a's screen position must be stored before the RTPS
									// below. That RTPS pushes c into the screen FIFO and drops a,
									// leaving b, d, c in registers 12-14. The stores at the end of
									// this loop rely on that order.
									uint _v26 = Gte.Read(12); // mfc2 as uint
									p.WriteU32(c.V1, _v26);
									Gte.Rtps(12, false);
									// The quad counts as visible if (a,b,d) gives a positive
									// NCLIP, or else if (b,d,c) gives a negative one, since that
									// second triple winds the other way. A quad that fails both
									// tests is skipped, but a's screen position has already been
									// written.
									c.V0 = p.ReadU32(c.SP + 60); // lw $v0, 60($sp)
									if ((int)c.V0 > 0) {
										long _gen_mpr4 = (long)(int)c.A1 * (long)(int)c.S6;
										c.LO = (uint)_gen_mpr4;
										c.HI = (uint)(_gen_mpr4 >> 32); // mult $a1, $s6
									} else {
										// Every path that reaches the edge marking leaves a*S6 in
										// LO, which is read below as the row offset.
										long _gen_mpr5 = (long)(int)c.A1 * (long)(int)c.S6;
										c.LO = (uint)_gen_mpr5;
										c.HI = (uint)(_gen_mpr5 >> 32); // mult $a1, $s6
										Gte.Nclip();
										uint _v27 = Gte.Read(24); // mfc2 as uint
										p.WriteU32(c.T9, _v27);
										c.V0 = p.ReadU32(c.SP + 60); // lw $v0, 60($sp)
										if ((int)c.V0 >= 0) {
											c.V0 = c.S0;
											goto quadTest;
										}
										c.V0 = c.S0;
										long _gen_mpr6 = (long)(int)c.A1 * (long)(int)c.S6;
										c.LO = (uint)_gen_mpr6;
										c.HI = (uint)(_gen_mpr6 >> 32); // mult $a1, $s6
									}
									// Quads mark only their four outer edges, a-b, b-c, c-d and
									// d-a, each in both directions. The b-d diagonal is never
									// marked.
									c.T2 = c.T2 + c.S4;
									c.T1 = c.T1 + c.S4;
									c.T0 = c.T0 + c.S4;
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.S2 = c.LO;
									c.A0 = c.S2 + c.T2;
									c.A2 = c.A0;
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A3 = c.V1 + c.V0;
									} else {
										c.A3 = c.V1 + c.V0;
										c.A2 = c.A0 + 7;
									}
									long _gen_mpr7 = (long)(int)c.T2 * (long)(int)c.S6;
									c.LO = (uint)_gen_mpr7;
									c.HI = (uint)(_gen_mpr7 >> 32); // mult $t2, $s6
									c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.T5 = c.LO;
									c.A0 = c.T5 + c.T1;
									c.A2 = c.A0;
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A3 = c.V1 + c.V0;
									} else {
										c.A3 = c.V1 + c.V0;
										c.A2 = c.A0 + 7;
									}
									long _gen_mpr8 = (long)(int)c.T1 * (long)(int)c.S6;
									c.LO = (uint)_gen_mpr8;
									c.HI = (uint)(_gen_mpr8 >> 32); // mult $t1, $s6
									c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.T4 = c.LO;
									c.A0 = c.T4 + c.T0;
									c.A2 = c.A0;
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A3 = c.V1 + c.V0;
									} else {
										c.A3 = c.V1 + c.V0;
										c.A2 = c.A0 + 7;
									}
									long _gen_mpr9 = (long)(int)c.T0 * (long)(int)c.S6;
									c.LO = (uint)_gen_mpr9;
									c.HI = (uint)(_gen_mpr9 >> 32); // mult $t0, $s6
									c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.T3 = c.LO;
									c.A0 = c.T3 + c.A1;
									c.A2 = c.A0;
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A3 = c.V1 + c.V0;
									} else {
										c.A3 = c.V1 + c.V0;
										c.A2 = c.A0 + 7;
									}
									c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.A0 = c.T5 + c.A1;
									c.A1 = c.A0;
									c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A2 = c.V1 + c.V0;
									} else {
										c.A2 = c.V1 + c.V0;
										c.A1 = c.A0 + 7;
									}
									c.V0 = (uint)((int)c.A1 >> 3); // sra $v0, $a1, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.A0 = c.T4 + c.T2;
									c.A1 = c.A0;
									c.V1 = p.ReadU8(c.A2); // lbu $v1, 0($a2)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A2, (byte)c.V1); // sb $v1, 0($a2)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A2 = c.V1 + c.V0;
									} else {
										c.A2 = c.V1 + c.V0;
										c.A1 = c.A0 + 7;
									}
									c.V0 = (uint)((int)c.A1 >> 3); // sra $v0, $a1, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.A0 = c.T3 + c.T1;
									c.A1 = c.A0;
									c.V1 = p.ReadU8(c.A2); // lbu $v1, 0($a2)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A2, (byte)c.V1); // sb $v1, 0($a2)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A3 = c.V1 + c.V0;
									} else {
										c.A3 = c.V1 + c.V0;
										c.A1 = c.A0 + 7;
									}
									c.V0 = (uint)((int)c.A1 >> 3); // sra $v0, $a1, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.A0 = c.S2 + c.T0;
									c.A2 = c.A0;
									c.V1 = p.ReadU8(c.A3); // lbu $v1, 0($a3)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A3, (byte)c.V1); // sb $v1, 0($a3)
									c.V1 = p.ReadU32(c.T6 + 12); // lw $v1, 12($t6)
									c.V0 = (uint)((int)c.A0 >> 3); // sra $v0, $a0, 3
									if ((int)c.A0 >= 0) {
										c.A1 = c.V1 + c.V0;
									} else {
										c.A1 = c.V1 + c.V0;
										c.A2 = c.A0 + 7;
									}
									c.V0 = (uint)((int)c.A2 >> 3); // sra $v0, $a2, 3
									c.V0 = (uint)(c.V0 << 3); // sll $v0, $v0, 3
									c.V0 = c.A0 - c.V0;
									c.V1 = p.ReadU8(c.A1); // lbu $v1, 0($a1)
									c.V0 = (uint)(c.T7 << ((int)c.V0 & 31)); // sllv $v0, $t7, $v0
									c.V1 = c.V1 ^ c.V0;
									p.WriteU8(c.A1, (byte)c.V1); // sb $v1, 0($a1)
									c.A1 = (uint)(c.T2 << 2); // sll $a1, $t2, 2
									c.V1 = (uint)(c.T0 << 2); // sll $v1, $t0, 2
									c.A0 = p.ReadU32(c.T6 + 8); // lw $a0, 8($t6)
									c.V0 = (uint)(c.T1 << 2); // sll $v0, $t1, 2
									c.A1 = c.A0 + c.A1;
									c.V1 = c.A0 + c.V1;
									c.A0 = c.A0 + c.V0;
									uint _v28 = Gte.Read(12); // mfc2 as uint
									p.WriteU32(c.A1, _v28);
									uint _v29 = Gte.Read(13); // mfc2 as uint
									p.WriteU32(c.V1, _v29);
									uint _v30 = Gte.Read(14); // mfc2 as uint
									p.WriteU32(c.A0, _v30);
									c.T8 = p.ReadU32(c.SP + 64); // lw $t8, 64($sp)
									c.V0 = p.ReadU32(c.T8 + 32); // lw $v0, 32($t8)
									if (c.V0 != 0) {
										c.V0 = c.S0;
									} else {
										c.V0 = c.S0;
										Gte.Avsz4();
										c.V0 = c.SP + 56;
										uint _v31 = Gte.Read(7); // mfc2 as uint
										p.WriteU32(c.V0, _v31);
										c.V1 = p.ReadU32(c.SP + 56); // lw $v1, 56($sp)
										c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
										if (c.V0 != 0) {
											c.V1 = c.S7;
										}
										c.S7 = c.V1;
										c.V0 = c.S0;
									}
								quadTest: ;
									if (c.V0 == 0) {
										break;
									}
									c.S0 = c.S0 - 1;
								}
								c.S0 = c.S0 - 1;
							}
						}
					nextPrimitive: ;
						c.T9 = p.ReadU32(c.SP + 84); // lw $t9, 84($sp)
					} while (c.T9 != 0);
				}
				c.T8 = p.ReadU32(c.SP + 168); // lw $t8, 168($sp)
				// Bit 3 of the second argument enables a scaling pass for this segment. The scale
				// is 4096 (1.0) plus model+44 when model+0 is 1. Otherwise it is 4096 plus
				// (model+44 times point depth), unsigned-shifted right by 12. Example: 512 and
				// 2048 give 1048576 >> 12 = 256, so the scale is 4352.
				c.V0 = c.T8 & 8;
				if (c.V0 == 0) {
					c.V0 = 1;
				} else {
					c.V0 = 1;
					c.T9 = p.ReadU32(c.SP + 64); // lw $t9, 64($sp)
					c.V1 = p.ReadU16(c.T9); // lhu $v1, 0($t9)
					if (c.V1 != c.V0) {
						c.T8 = 0x800F0000;
					} else {
						c.T8 = 0x800F0000;
						c.V0 = p.ReadU32(c.T9 + 44); // lw $v0, 44($t9)
						c.S0 = c.V0 + 4096;
						goto haveScale;
					}
					c.T8 = c.T8 - 9788;
					uint _v32 = p.ReadU32(c.T8); // lw as uint
					Gte.Write(0, _v32);
					uint _v33 = p.ReadU32(c.T8 + 4); // lw as uint
					Gte.Write(1, _v33);
					Gte.Rtps(12, false);
					c.V0 = c.SP + 56;
					uint _v34 = Gte.Read(27); // mfc2 as uint
					p.WriteU32(c.V0, _v34);
					c.T9 = p.ReadU32(c.SP + 64); // lw $t9, 64($sp)
					c.V0 = p.ReadU32(c.SP + 56); // lw $v0, 56($sp)
					c.V1 = p.ReadU32(c.T9 + 44); // lw $v1, 44($t9)
					long _gen_mpr10 = (long)(int)c.V1 * (long)(int)c.V0;
					c.LO = (uint)_gen_mpr10;
					c.HI = (uint)(_gen_mpr10 >> 32); // mult $v1, $v0
					c.T8 = c.LO;
					c.V0 = c.T8 >> 12; // srl $v0, $t8, 12
					c.S0 = c.V0 + 4096;
				haveScale: ;
					c.T9 = 0x1F800000;
					c.V0 = 0x800F0000;
					c.A1 = p.ReadU32(c.T9 + 52); // lw $a1, 52($t9)
					c.A0 = c.V0 + 14788;
					// The scale goes to bytes 0, 8 and 16, the diagonal of a row-major 3x3
					// halfword matrix at 0x800F0000+14788.
					p.WriteU16(c.V0 + 14788, (ushort)c.S0);
					p.WriteU16(c.A0 + 8, (ushort)c.S0); // sh $s0, 8($a0)
					p.WriteU16(c.A0 + 16, (ushort)c.S0); // sh $s0, 16($a0)
					c.RA = 0x8001129C; // 2147553948
					MediEvil_game.func_800A4F4C(c, m);
					c.V0 = p.ReadU32(c.FP + 8); // lw $v0, 8($fp)
					c.A0 = p.ReadU32(c.V0 + 8); // lw $a0, 8($v0)
					// The offset per axis is -((v0 + v7) * (scale - 4096)) >> 13, using vertex 0
					// and the vertex 56 bytes further on. This keeps their midpoint in place.
					// Example: x = 0 and 200 with scale 4352 gives -51200 >> 13 = -7.
					c.V1 = (uint)(short)p.ReadU16(c.A0); // lh $v1, 0($a0)
					c.V0 = (uint)(short)p.ReadU16(c.A0 + 56); // lh $v0, 56($a0)
					c.A1 = c.S0 - 4096;
					c.V1 = c.V1 + c.V0;
					long _gen_mpr11 = (long)(int)c.V1 * (long)(int)c.A1;
					c.LO = (uint)_gen_mpr11;
					c.HI = (uint)(_gen_mpr11 >> 32); // mult $v1, $a1
					c.A2 = c.A0 + 56;
					c.V1 = c.LO;
					c.V0 = 0u - c.V1;
					c.V0 = (uint)((int)c.V0 >> 13); // sra $v0, $v0, 13
					p.WriteU16(c.SP + 16, (ushort)c.V0); // sh $v0, 16($sp)
					c.V0 = (uint)(short)p.ReadU16(c.A0 + 2); // lh $v0, 2($a0)
					c.V1 = (uint)(short)p.ReadU16(c.A2 + 2); // lh $v1, 2($a2)
					c.V0 = c.V0 + c.V1;
					long _gen_mpr12 = (long)(int)c.V0 * (long)(int)c.A1;
					c.LO = (uint)_gen_mpr12;
					c.HI = (uint)(_gen_mpr12 >> 32); // mult $v0, $a1
					c.V1 = c.LO;
					c.V0 = 0u - c.V1;
					c.V0 = (uint)((int)c.V0 >> 13); // sra $v0, $v0, 13
					p.WriteU16(c.SP + 18, (ushort)c.V0); // sh $v0, 18($sp)
					c.V0 = (uint)(short)p.ReadU16(c.A0 + 4); // lh $v0, 4($a0)
					c.V1 = (uint)(short)p.ReadU16(c.A2 + 4); // lh $v1, 4($a2)
					c.V0 = c.V0 + c.V1;
					long _gen_mpr13 = (long)(int)c.V0 * (long)(int)c.A1;
					c.LO = (uint)_gen_mpr13;
					c.HI = (uint)(_gen_mpr13 >> 32); // mult $v0, $a1
					c.A0 = c.S5;
					c.A1 = c.SP + 16;
					c.A2 = c.A1;
					c.V1 = c.LO;
					c.V0 = 0u - c.V1;
					c.V0 = (uint)((int)c.V0 >> 13); // sra $v0, $v0, 13
					p.WriteU16(c.SP + 20, (ushort)c.V0); // sh $v0, 20($sp)
					c.RA = 0x8001132C; // 2147554092
					MediEvil_game.func_800A4588(c, m);
					c.A1 = c.SP + 16;
					c.T8 = p.ReadU32(c.SP + 164); // lw $t8, 164($sp)
					c.A2 = c.SP + 24;
					c.A0 = c.T8 + 160;
					c.RA = 0x80011340; // 2147554112
					MediEvil_game.func_800A4880(c, m);
					c.T9 = 0x1F800000;
					c.A0 = p.ReadU32(c.T9 + 52); // lw $a0, 52($t9)
					c.V1 = p.ReadU32(c.SP + 24); // lw $v1, 24($sp)
					c.V0 = p.ReadU32(c.A0 + 20); // lw $v0, 20($a0)
					c.V0 = c.V0 + c.V1;
					p.WriteU32(c.A0 + 20, c.V0); // sw $v0, 20($a0)
					c.V0 = p.ReadU32(c.A0 + 24); // lw $v0, 24($a0)
					c.V1 = p.ReadU32(c.SP + 28); // lw $v1, 28($sp)
					c.T8 = c.T9;
					c.V0 = c.V0 + c.V1;
					p.WriteU32(c.A0 + 24, c.V0); // sw $v0, 24($a0)
					c.V0 = p.ReadU32(c.A0 + 28); // lw $v0, 28($a0)
					c.V1 = p.ReadU32(c.SP + 32); // lw $v1, 32($sp)
					c.T8 = c.T8 + 52;
					c.V0 = c.V0 + c.V1;
					p.WriteU32(c.A0 + 28, c.V0); // sw $v0, 28($a0)
					c.T8 = p.ReadU32(c.T8); // lw $t8, 0($t8)
					c.T4 = p.ReadU32(c.T8); // lw $t4, 0($t8)
					c.T5 = p.ReadU32(c.T8 + 4); // lw $t5, 4($t8)
					Gte.WriteControl(0, c.T4, 2147554196u); // ctc2 $t4, $0
					Gte.WriteControl(1, c.T5, 2147554200u); // ctc2 $t5, $1
					c.T4 = p.ReadU32(c.T8 + 8); // lw $t4, 8($t8)
					c.T5 = p.ReadU32(c.T8 + 12); // lw $t5, 12($t8)
					c.T6 = p.ReadU32(c.T8 + 16); // lw $t6, 16($t8)
					Gte.WriteControl(2, c.T4, 2147554216u); // ctc2 $t4, $2
					Gte.WriteControl(3, c.T5, 2147554220u); // ctc2 $t5, $3
					Gte.WriteControl(4, c.T6, 2147554224u); // ctc2 $t6, $4
					c.T9 = c.T9 + 52;
					c.T9 = p.ReadU32(c.T9); // lw $t9, 0($t9)
					c.T4 = p.ReadU32(c.T9 + 20); // lw $t4, 20($t9)
					c.T5 = p.ReadU32(c.T9 + 24); // lw $t5, 24($t9)
					Gte.WriteControl(5, c.T4, 2147554248u); // ctc2 $t4, $5
					c.T6 = p.ReadU32(c.T9 + 28); // lw $t6, 28($t9)
					Gte.WriteControl(6, c.T5, 2147554256u); // ctc2 $t5, $6
					Gte.WriteControl(7, c.T6, 2147554260u); // ctc2 $t6, $7
					c.A2 = c.S3;
					c.V1 = p.ReadU16(c.FP); // lhu $v1, 0($fp)
					c.V0 = 0xAAAA0000;
					c.V0 = c.V0 | 43691; // 0xAAAB
					// Multiplying by 0xAAAAAAAB and taking HI >> 1 divides a 16-bit count by 3.
					// Example: 10 vertices give 3 groups of three, leaving 10 - 9 = 1 single.
					ulong _gen_mpr14 = (ulong)c.V1 * (ulong)c.V0;
					c.LO = (uint)_gen_mpr14;
					c.HI = (uint)(_gen_mpr14 >> 32); // multu $v1, $v0
					c.V0 = 0x80020000;
					// Output goes to the second half of the buffer at header+8, starting at entry
					// S6 + S4. The three pointers start 12, 8 and 4 bytes back because each group
					// advances them before storing.
					c.A0 = c.V0 - 15888;
					c.V1 = p.ReadU32(c.V0 - 15888);
					c.V0 = p.ReadU32(c.A0 + 8); // lw $v0, 8($a0)
					c.V1 = (uint)(c.V1 << 2); // sll $v1, $v1, 2
					c.V0 = c.V0 + c.V1;
					c.V1 = (uint)(c.S4 << 2); // sll $v1, $s4, 2
					c.V0 = c.V0 + c.V1;
					c.A0 = c.V0 - 12;
					c.V1 = c.V0 - 8;
					c.A1 = c.V0 - 4;
					c.A3 = c.HI;
					c.V0 = c.A3 >> 1; // srl $v0, $a3, 1
					c.S0 = c.V0 & 65535; // 0xFFFF
					goto tripleTest;
				tripleLoop: ;
					Interrupts.Poll(c, m);
					uint _v35 = p.ReadU32(c.A2); // lw as uint
					Gte.Write(0, _v35);
					uint _v36 = p.ReadU32(c.A2 + 4); // lw as uint
					Gte.Write(1, _v36);
					uint _v37 = p.ReadU32(c.A2 + 8); // lw as uint
					Gte.Write(2, _v37);
					uint _v38 = p.ReadU32(c.A2 + 12); // lw as uint
					Gte.Write(3, _v38);
					uint _v39 = p.ReadU32(c.A2 + 16); // lw as uint
					Gte.Write(4, _v39);
					uint _v40 = p.ReadU32(c.A2 + 20); // lw as uint
					Gte.Write(5, _v40);
					Gte.Rtpt(12, false);
					c.A0 = c.A0 + 12;
					c.V1 = c.V1 + 12;
					c.A1 = c.A1 + 12;
					c.A2 = c.A2 + 24;
					uint _v41 = Gte.Read(12); // mfc2 as uint
					p.WriteU32(c.A0, _v41);
					uint _v42 = Gte.Read(13); // mfc2 as uint
					p.WriteU32(c.V1, _v42);
					uint _v43 = Gte.Read(14); // mfc2 as uint
					p.WriteU32(c.A1, _v43);
				tripleTest: ;
					c.V0 = c.S0;
					if (c.V0 != 0) {
						c.S0 = c.S0 - 1;
						goto tripleLoop;
					}
					c.S0 = c.S0 - 1;
					c.A0 = p.ReadU16(c.FP); // lhu $a0, 0($fp)
					c.V0 = 0xAAAA0000;
					c.V0 = c.V0 | 43691; // 0xAAAB
					ulong _gen_mpr15 = (ulong)c.A0 * (ulong)c.V0;
					c.LO = (uint)_gen_mpr15;
					c.HI = (uint)(_gen_mpr15 >> 32); // multu $a0, $v0
					c.T8 = c.HI;
					c.V1 = c.T8 >> 1; // srl $v1, $t8, 1
					c.V0 = (uint)(c.V1 << 1); // sll $v0, $v1, 1
					c.V0 = c.V0 + c.V1;
					c.A0 = c.A0 - c.V0;
					c.S0 = c.A0 & 65535; // 0xFFFF
					goto singleTest;
				singleLoop: ;
					Interrupts.Poll(c, m);
					uint _v44 = p.ReadU32(c.A2); // lw as uint
					Gte.Write(0, _v44);
					uint _v45 = p.ReadU32(c.A2 + 4); // lw as uint
					Gte.Write(1, _v45);
					Gte.Rtps(12, false);
					c.A1 = c.A1 + 4;
					c.A2 = c.A2 + 8;
					// After RTPS the newest screen position is in register 14. A1 carries on from
					// the last stored group.
					uint _v46 = Gte.Read(14); // mfc2 as uint
					p.WriteU32(c.A1, _v46);
				singleTest: ;
					c.V0 = c.S0;
					if (c.V0 != 0) {
						c.S0 = c.S0 - 1;
						goto singleLoop;
					}
					c.S0 = c.S0 - 1;
				}
			nextSegment: ;
				c.T9 = p.ReadU32(c.SP + 64); // lw $t9, 64($sp)
				c.V0 = p.ReadU16(c.T9 + 2); // lhu $v0, 2($t9)
				c.V0 = c.V0 & 32768;
				if (c.V0 != 0) {
					c.T8 = p.ReadU32(c.SP + 72); // lw $t8, 72($sp)
					c.V0 = p.ReadU16(c.T8 + 10); // lhu $v0, 10($t8)
					c.V0 = c.V0 & 16;
					if (c.V0 != 0) {
						c.T9 = p.ReadU32(c.SP + 92); // lw $t9, 92($sp)
						c.T9 = c.T9 + 32;
						p.WriteU32(c.SP + 92, c.T9); // sw $t9, 92($sp)
					}
				}
				// The vertex count must be read before FP moves on. Both loop exits add it to S4,
				// so S4 is always the global index of the current segment's first vertex.
				c.V1 = p.ReadU16(c.FP); // lhu $v1, 0($fp)
				c.FP = c.FP + 44;
				c.T8 = p.ReadU32(c.SP + 88); // lw $t8, 88($sp)
				c.T9 = p.ReadU32(c.SP + 80); // lw $t9, 80($sp)
				c.T8 = c.T8 + 1;
				p.WriteU32(c.SP + 88, c.T8); // sw $t8, 88($sp)
				c.V0 = p.ReadU32(c.T9 + 12); // lw $v0, 12($t9)
				// The segment loop ends when the index at SP+88 reaches the count at +12 of the
				// segment table.
				c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
				if (c.V0 == 0) {
					break;
				}
				c.S4 = c.S4 + c.V1;
			}
			c.S4 = c.S4 + c.V1;
		}
		c.T8 = p.ReadU32(c.SP + 100); // lw $t8, 100($sp)
		if (c.T8 != 0) {
			c.V0 = 0x1F800000;
		} else {
			c.V0 = 0x1F800000;
			c.V0 = p.ReadU16(c.V0 + 142); // lhu $v0, 142($v0)
			c.V1 = 0x80020000;
			c.A1 = c.V0 - 1;
			c.V0 = 0x1F800000;
			c.V0 = p.ReadU16(c.V0 + 140); // lhu $v0, 140($v0)
			c.V1 = c.V1 - 15888;
			// This runs only when no marker was attached. The largest depth, shifted right by
			// scratch+140, is clamped to scratch+142 minus 1 and stored at header+16. Example: S7
			// = 2000, shift 2, limit 256 gives 500, which clamps to 255.
			c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31)); // srav $a0, $s7, $v0
			c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
			if (c.V0 == 0) {
				p.WriteU32(c.V1 + 16, c.A0); // sw $a0, 16($v1)
			} else {
				p.WriteU32(c.V1 + 16, c.A0); // sw $a0, 16($v1)
				c.A1 = c.A0;
			}
			// This store always replaces the one just above, with the clamped value.
			p.WriteU32(c.V1 + 16, c.A1); // sw $a1, 16($v1)
		}
	}
exit: ;
	// Every early exit comes here, so saved registers and SP are restored; only the
	// Dispatcher.Call path skips this.
	c.RA = p.ReadU32(c.SP + 156); // lw $ra, 156($sp)
	c.FP = p.ReadU32(c.SP + 152); // lw $fp, 152($sp)
	c.S7 = p.ReadU32(c.SP + 148); // lw $s7, 148($sp)
	c.S6 = p.ReadU32(c.SP + 144); // lw $s6, 144($sp)
	c.S5 = p.ReadU32(c.SP + 140); // lw $s5, 140($sp)
	c.S4 = p.ReadU32(c.SP + 136); // lw $s4, 136($sp)
	c.S3 = p.ReadU32(c.SP + 132); // lw $s3, 132($sp)
	c.S2 = p.ReadU32(c.SP + 128); // lw $s2, 128($sp)
	c.S1 = p.ReadU32(c.SP + 124); // lw $s1, 124($sp)
	c.S0 = p.ReadU32(c.SP + 120); // lw $s0, 120($sp)
	c.SP = c.SP + 160;
		}
    }
}
