using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;
public static partial class MediEvil_ps
{
	/// <summary>
	/// Draws one glow quad per record of a list of 40-byte records, projected with the matrix
	/// loaded below. Nothing is drawn when bit 0x40 of the halfword at +10 of the object at A0+8 is
	/// set, or when bit 4 of the model's halfword at +2 is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800185EC_ps(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		c.SP = c.SP - 64;
		c.V0 = 528482304;   // lui    $v0, 0x1f80
		c.V0 = mem.ReadU32(c.V0 + 4);   // lw     $v0, 0x0004($v0)
		c.A2 = c.A1;   // addu   $a2, $a1, $zero
		mem.WriteU32(c.SP + 60, c.RA);   // sw     $ra, 0x003C($sp)
		mem.WriteU32(c.SP + 56, c.S4);   // sw     $s4, 0x0038($sp)
		mem.WriteU32(c.SP + 52, c.S3);   // sw     $s3, 0x0034($sp)
		mem.WriteU32(c.SP + 48, c.S2);   // sw     $s2, 0x0030($sp)
		mem.WriteU32(c.SP + 44, c.S1);   // sw     $s1, 0x002C($sp)
		mem.WriteU32(c.SP + 40, c.S0);   // sw     $s0, 0x0028($sp)
		c.A1 = mem.ReadU32(c.A0 + 8);   // lw     $a1, 0x0008($a0)
		c.V0 = c.V0 << 2;   // sll    $v0, $v0,  2
		// The word at scratchpad+4 selects which of the buffer pointers at A0+12 supplies the
		// primitive slots.
		c.A0 = c.A0 + c.V0;   // addu   $a0, $a0, $v0
		c.V0 = 2148466688;   // lui    $v0, 0x800f
		c.S0 = mem.ReadU32(c.A0 + 12);   // lw     $s0, 0x000C($a0)
		c.A0 = mem.ReadU32(c.V0 - 8812);   // lw     $a0, -0x226C($v0)
		c.V0 = mem.ReadU16(c.A1 + 10);   // lhu    $v0, 0x000A($a1)
		c.S3 = mem.ReadU32(c.A1 + 44);   // lw     $s3, 0x002C($a1)
		c.V0 = c.V0 & 64;   // andi   $v0, $v0, 0x0040
		c.S2 = mem.ReadU32(c.S3 + 32);   // lw     $s2, 0x0020($s3)
		c.V1 = mem.ReadU32(c.S3 + 48);   // lw     $v1, 0x0030($s3)
		c.S1 = mem.ReadU16(c.S3 + 24);   // lhu    $s1, 0x0018($s3)
		c.V1 = c.V1 << 2;   // sll    $v1, $v1,  2
		c.V1 = c.V1 + c.A0;   // addu   $v1, $v1, $a0
		c.S4 = mem.ReadU32(c.V1);   // lw     $s4, 0x0000($v1)
		if (c.V0 == 0u)
		{
			c.V0 = mem.ReadU16(c.S3 + 2);   // lhu    $v0, 0x0002($s3)
			c.V0 = c.V0 & 4;   // andi   $v0, $v0, 0x0004
			if (c.V0 != 0u)
			{
				c.V0 = 2148466688;   // lui    $v0, 0x800f
			}
			else
			{
				c.V0 = 2148466688;   // lui    $v0, 0x800f
				// When the word at 0x800F0000-0x2460 is nonzero, a stored 32-byte matrix is copied
				// into the buffer that scratchpad+0x34 points at. Otherwise func_80055954 is
				// called with the object from A2.
				c.V0 = mem.ReadU32(c.V0 - 9312);   // lw     $v0, -0x2460($v0)
				if (c.V0 != 0u)
				{
					c.V0 = 528482304;   // lui    $v0, 0x1f80
					c.V1 = 2148466688;   // lui    $v1, 0x800f
					c.A0 = mem.ReadU32(c.V0 + 52);   // lw     $a0, 0x0034($v0)
					c.V0 = mem.ReadU32(c.V1 - 4612);   // lw     $v0, -0x1204($v1)
					c.V1 = c.V1 - 4612;
					mem.WriteU32(c.A0, c.V0);   // sw     $v0, 0x0000($a0)
					c.V0 = mem.ReadU32(c.V1 + 4);   // lw     $v0, 0x0004($v1)
					mem.WriteU32(c.A0 + 4, c.V0);   // sw     $v0, 0x0004($a0)
					c.V0 = mem.ReadU32(c.V1 + 8);   // lw     $v0, 0x0008($v1)
					mem.WriteU32(c.A0 + 8, c.V0);   // sw     $v0, 0x0008($a0)
					c.V0 = mem.ReadU32(c.V1 + 12);   // lw     $v0, 0x000C($v1)
					mem.WriteU32(c.A0 + 12, c.V0);   // sw     $v0, 0x000C($a0)
					// Only a halfword is copied at +16, so bytes 18–19 of the destination keep
					// their old contents.
					c.V0 = mem.ReadU16(c.V1 + 16);   // lhu    $v0, 0x0010($v1)
					mem.WriteU16(c.A0 + 16, (ushort)c.V0);   // sh     $v0, 0x0010($a0)
					c.V0 = mem.ReadU32(c.V1 + 20);   // lw     $v0, 0x0014($v1)
					mem.WriteU32(c.A0 + 20, c.V0);   // sw     $v0, 0x0014($a0)
					c.V0 = mem.ReadU32(c.V1 + 24);   // lw     $v0, 0x0018($v1)
					mem.WriteU32(c.A0 + 24, c.V0);   // sw     $v0, 0x0018($a0)
					c.V0 = mem.ReadU32(c.V1 + 28);   // lw     $v0, 0x001C($v1)
					mem.WriteU32(c.A0 + 28, c.V0);   // sw     $v0, 0x001C($a0)
					c.V0 = 528482304;   // lui    $v0, 0x1f80
				}
				else
				{
					c.V0 = 528482304;   // lui    $v0, 0x1f80
					c.A0 = c.A2;   // addu   $a0, $a2, $zero
					c.RA = 0x80018684;
					MediEvil_game.func_80055954(c, m);
					c.V0 = 528482304;   // lui    $v0, 0x1f80
				}

				c.V0 = c.V0 + 52;   // addiu  $v0, $v0, 0x0034
				c.T7 = mem.ReadU32(c.V0);   // lw     $t7, 0x0000($v0)
				c.T4 = mem.ReadU32(c.T7);   // lw     $t4, 0x0000($t7)
				c.T5 = mem.ReadU32(c.T7 + 4);   // lw     $t5, 0x0004($t7)
				// The first 20 bytes go to control registers 0–4 and the words at +20..+28 to 5–7.
				// RTPS in the loop uses them, so they must be set before it.
				ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147583756U);   // mtc2 $t4, $5
				ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147583760U);   // mtc2 $t5, $6
				c.T4 = mem.ReadU32(c.T7 + 8);   // lw     $t4, 0x0008($t7)
				c.T5 = mem.ReadU32(c.T7 + 12);   // lw     $t5, 0x000C($t7)
				c.T6 = mem.ReadU32(c.T7 + 16);   // lw     $t6, 0x0010($t7)
				ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147583776U);   // mtc2 $t4, $7
				ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147583780U);   // mtc2 $t5, $8
				ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147583784U);   // mtc2 $t6, $9
				c.T4 = mem.ReadU32(c.T7 + 20);   // lw     $t4, 0x0014($t7)
				c.T5 = mem.ReadU32(c.T7 + 24);   // lw     $t5, 0x0018($t7)
				ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147583796U);   // mtc2 $t4, $11
				c.T6 = mem.ReadU32(c.T7 + 28);   // lw     $t6, 0x001C($t7)
				ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147583804U);   // mtc2 $t5, $12
				ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147583808U);   // mtc2 $t6, $13
				c.V0 = c.S1;
				// With a count of zero, nothing is drawn. The wrap of S1 is harmless because S1 is
				// restored from the stack.
				if (c.V0 == 0u)
				{
					c.S1 = c.S1 - 1;   // addiu  $s1, $s1,  - 0x1
				}
				else
				{
					c.S1 = c.S1 - 1;   // addiu  $s1, $s1,  - 0x1
					c.T2 = 16711680;   // lui    $t2, 0x00FF
					c.T2 = c.T2 | 65535;   // ori    $t2, $t2, 0xFFFF
					c.T3 = 4278190080;   // lui    $t3, 0xFF00
					// A3 is slot+26, so A3-22..-20 are slot bytes 4–6 and A3-18 is slot+8.
					c.A3 = c.S0 + 26;   // addiu  $a3, $s0, 0x001A
					c.T1 = c.S2 + 32;   // addiu  $t1, $s2, 0x0020
					while (true)
					{
						ZalriVel.Runtime.Interrupts.Poll(c, m);   // bgezal $zero, 0x8001C5DC
						c.V0 = mem.ReadU32(c.T1);   // lw     $v0, 0x0000($t1)
						if (c.V0 != 0u)
						{
							// The x, y and z halfwords at record +2, +6 and +10 are packed at
							// SP+16..20. The second word also covers SP+22, which is never
							// written; only its low half goes to the z input.
							c.V0 = (uint)(short)mem.ReadU16(c.S2 + 2);   // lh     $v0, 0x0002($s2)
							mem.WriteU16(c.SP + 16, (ushort)c.V0);   // sh     $v0, 0x0010($sp)
							c.V0 = (uint)(short)mem.ReadU16(c.T1 - 26);   // lh     $v0, -0x001A($t1)
							mem.WriteU16(c.SP + 18, (ushort)c.V0);   // sh     $v0, 0x0012($sp)
							c.V0 = (uint)(short)mem.ReadU16(c.T1 - 22);   // lh     $v0, -0x0016($t1)
							mem.WriteU16(c.SP + 20, (ushort)c.V0);   // sh     $v0, 0x0014($sp)
							c.V0 = c.SP + 16;   // addiu  $v0, $sp, 0x0010
							uint modelColumnMajor = mem.ReadU32(c.V0);   // lw     $zero, 0x0000($v0)
							ZalriVel.Runtime.Gte.Write(0, modelColumnMajor);   // mtc2   $zero, $0
							uint modelColumnMajor_row1L = mem.ReadU32(c.V0 + 4);   // lw     $zero, 0x0004($v0)
							ZalriVel.Runtime.Gte.Write(1, modelColumnMajor_row1L);   // mtc2   $zero, $1
							ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);   // cop2   0x0180001
							c.V0 = c.SP + 32;   // addiu  $v0, $sp, 0x0020
							uint depthPrecise = ZalriVel.Runtime.Gte.Read(19);   // mfc2   $zero, $19
							mem.WriteU32(c.V0, depthPrecise);   // sw     $zero, 0x0000($v0)
							c.V0 = 528482304;   // lui    $v0, 0x1f80
							c.V1 = mem.ReadU16(c.V0 + 140);   // lhu    $v1, 0x008C($v0)
							c.V0 = mem.ReadU32(c.SP + 32);   // lw     $v0, 0x0020($sp)
							// The projected depth from data register 19 is shifted by the low 5
							// bits of scratchpad+0x8C. For example, 4000 >> 2 = 1000.
							c.A2 = (uint)((int)c.V0 >> (int)(c.V1 & 31));   // srav   $a2, $v0, $v1
							mem.WriteU32(c.SP + 32, c.A2);   // sw     $a2, 0x0020($sp)
							if ((int)c.A2 > 0)
							{
								c.V0 = 528482304;   // lui    $v0, 0x1f80
								c.V0 = mem.ReadU16(c.V0 + 142);   // lhu    $v0, 0x008E($v0)
								// Only 0 < depth < the limit at scratchpad+0x8E passes. This keeps
								// both divisors nonzero and the table index below that limit.
								c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);   // slt    $v0, $a2, $v0
								if (c.V0 != 0u)
								{
									c.T0 = mem.ReadU8(c.T1 + 7);   // lbu    $t0, 0x0007($t1)
									c.V0 = mem.ReadU8(c.S4 + 2);   // lbu    $v0, 0x0002($s4)
									c.A1 = mem.ReadU32(c.S3 + 44);   // lw     $a1, 0x002C($s3)
									// Half-width = (model byte +2 + record byte +39 + 2) * scale /
									// depth. For example, (10+4+2)*256/64 = 64.
									c.V1 = c.T0 + 2;   // addiu  $v1, $t0, 0x0002
									c.V0 = c.V0 + c.V1;   // addu   $v0, $v0, $v1
									long p = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)p; c.HI = (uint)(p >> 32);   // mult   $v0, $a1
									c.V0 = c.LO;   // mflo   $v0
									if (c.A2 != 0u)
									{
										c.LO = c.V0 / c.A2; c.HI = c.V0 % c.A2;
									}   // div    $zero, $v0, $a2
									c.A0 = c.LO;   // mflo   $a0
									c.V0 = c.A0 << 16;   // sll    $v0, $a0, 16
									c.V0 = (uint)((int)c.V0 >> 16);   // sra    $v0, $v0, 16
									// Only the low 16 bits, read signed, are tested. A half-width
									// of 96 or more skips the record.
									c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);   // slti   $v0, $v0, 0x0060
									if (c.V0 != 0u)
									{
										c.V0 = mem.ReadU8(c.S4 + 3);   // lbu    $v0, 0x0003($s4)
										c.V0 = c.V0 + c.T0;   // addu   $v0, $v0, $t0
										// Half-height = (model byte +3 + record byte +39) * scale
										// / depth, with no +2 here.
										long r = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)r; c.HI = (uint)(r >> 32);   // mult   $v0, $a1
										c.V0 = c.LO;   // mflo   $v0
										if (c.A2 != 0u)
										{
											c.LO = c.V0 / c.A2; c.HI = c.V0 % c.A2;
										}   // div    $zero, $v0, $a2
										c.A1 = c.LO;   // mflo   $a1
										c.V0 = c.SP + 24;   // addiu  $v0, $sp, 0x0018
										// This reads the screen position: x is the low half
										// (SP+24) and y is the high half (SP+26).
										uint scratchpadFloat20Row3 = ZalriVel.Runtime.Gte.Read(14);   // mfc2   $v1, $14
										uint scratchpad_36 = c.V0;   // addiu  $t8, $v0, 0x0000
										mem.WriteU32(scratchpad_36, scratchpadFloat20Row3);   // sw     $v1, 0x0000($t8)
										ZalriVel.Runtime.Hle.NativeProjection.Store(14, scratchpad_36, scratchpadFloat20Row3, false);
										c.V0 = 100;   // ori    $v0, $zero, 0x0064
										mem.WriteU8(c.A3 - 22, (byte)c.V0);   // sb     $v0, -0x0016($a3)
										c.V0 = 68;   // ori    $v0, $zero, 0x0044
										mem.WriteU8(c.A3 - 21, (byte)c.V0);   // sb     $v0, -0x0015($a3)
										c.V0 = 36;   // ori    $v0, $zero, 0x0024
										mem.WriteU8(c.A3 - 20, (byte)c.V0);   // sb     $v0, -0x0014($a3)
										// A eighth of record+32 is added to both half-extents. For
										// example, 80 >> 3 = 10.
										c.V1 = mem.ReadU32(c.T1);   // lw     $v1, 0x0000($t1)
										c.V0 = mem.ReadU16(c.SP + 24);   // lhu    $v0, 0x0018($sp)
										c.V1 = c.V1 >> 3;   // srl    $v1, $v1,  3
										c.A0 = c.A0 + c.V1;   // addu   $a0, $a0, $v1
										c.V0 = c.V0 - c.A0;   // subu   $v0, $v0, $a0
										// The corners are (x-w, y-h) at slot+8, (x+w, y-h) at +16,
										// (x-w, y+h) at +24 and (x+w, y+h) at +32. For example,
										// x=160 and w=10 give 150 and 170.
										mem.WriteU16(c.A3 - 18, (ushort)c.V0);   // sh     $v0, -0x0012($a3)
										mem.WriteU16(c.A3 - 2, (ushort)c.V0);   // sh     $v0, -0x0002($a3)
										c.V0 = mem.ReadU16(c.SP + 24);   // lhu    $v0, 0x0018($sp)
										c.V0 = c.V0 + c.A0;   // addu   $v0, $v0, $a0
										mem.WriteU16(c.A3 - 10, (ushort)c.V0);   // sh     $v0, -0x000A($a3)
										mem.WriteU16(c.A3 + 6, (ushort)c.V0);   // sh     $v0, 0x0006($a3)
										c.V0 = mem.ReadU16(c.SP + 26);   // lhu    $v0, 0x001A($sp)
										c.A1 = c.A1 + c.V1;   // addu   $a1, $a1, $v1
										c.V0 = c.V0 - c.A1;   // subu   $v0, $v0, $a1
										mem.WriteU16(c.A3 - 16, (ushort)c.V0);   // sh     $v0, -0x0010($a3)
										mem.WriteU16(c.A3 - 8, (ushort)c.V0);   // sh     $v0, -0x0008($a3)
										c.V0 = mem.ReadU16(c.SP + 26);   // lhu    $v0, 0x001A($sp)
										c.V0 = c.V0 + c.A1;   // addu   $v0, $v0, $a1
										mem.WriteU16(c.A3 + 8, (ushort)c.V0);   // sh     $v0, 0x0008($a3)
										mem.WriteU16(c.A3, (ushort)c.V0);   // sh     $v0, 0x0000($a3)
										c.V0 = 528482304;   // lui    $v0, 0x1f80
										c.A0 = mem.ReadU32(c.SP + 32);   // lw     $a0, 0x0020($sp)
										c.V0 = mem.ReadU32(c.V0 + 156);   // lw     $v0, 0x009C($v0)
										// This links the quad into the ordering table at entry
										// base+depth*4. It keeps the top byte of both words and
										// swaps their low 24 bits, so the slot's tag points at the
										// old list head and the entry points at the slot. Both
										// words change, so the two steps must stay in this order.
										c.V1 = mem.ReadU32(c.S0);   // lw     $v1, 0x0000($s0)
										c.A0 = c.A0 << 2;   // sll    $a0, $a0,  2
										c.A0 = c.A0 + c.V0;   // addu   $a0, $a0, $v0
										c.V0 = mem.ReadU32(c.A0);   // lw     $v0, 0x0000($a0)
										c.V1 = c.V1 & c.T3;   // and    $v1, $v1, $t3
										c.V0 = c.V0 & c.T2;   // and    $v0, $v0, $t2
										c.V1 = c.V1 | c.V0;   // or     $v1, $v1, $v0
										mem.WriteU32(c.S0, c.V1);   // sw     $v1, 0x0000($s0)
										c.V0 = mem.ReadU32(c.A0);   // lw     $v0, 0x0000($a0)
										c.V1 = c.S0 & c.T2;   // and    $v1, $s0, $t2
										c.V0 = c.V0 & c.T3;   // and    $v0, $v0, $t3
										c.V0 = c.V0 | c.V1;   // or     $v0, $v0, $v1
										mem.WriteU32(c.A0, c.V0);   // sw     $v0, 0x0000($a0)
									}
								}
							}
						}
						// All four cursors advance by 40 in step, even for skipped records. This
						// keeps record i paired with primitive slot i.
						c.T1 = c.T1 + 40;   // addiu  $t1, $t1, 0x0028
						c.S2 = c.S2 + 40;   // addiu  $s2, $s2, 0x0028
						c.A3 = c.A3 + 40;   // addiu  $a3, $a3, 0x0028
						c.S0 = c.S0 + 40;   // addiu  $s0, $s0, 0x0028
						c.V0 = c.S1;
						if (c.V0 == 0u)
						{
							break;
						}
						c.S1 = c.S1 - 1;   // addiu  $s1, $s1,  - 0x1
					}
					c.S1 = c.S1 - 1;   // addiu  $s1, $s1,  - 0x1
				}
			}
		}

		c.RA = mem.ReadU32(c.SP + 60);   // lw     $ra, 0x003C($sp)
		c.S4 = mem.ReadU32(c.SP + 56);   // lw     $s4, 0x0038($sp)
		c.S3 = mem.ReadU32(c.SP + 52);   // lw     $s3, 0x0034($sp)
		c.S2 = mem.ReadU32(c.SP + 48);   // lw     $s2, 0x0030($sp)
		c.S1 = mem.ReadU32(c.SP + 44);   // lw     $s1, 0x002C($sp)
		c.S0 = mem.ReadU32(c.SP + 40);   // lw     $s0, 0x0028($sp)
		c.SP = c.SP + 64;   // addiu  $sp, $sp, 0x0040
	}
	/// <summary>
	/// This clears the handle at +48 of the record at obj+144, where obj is at scratchpad+0xA4,
	/// after three calls. S0 survives the calls because it is saved.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80018948(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		c.V0 = 528482304;   // lui    $v0, 0x1f80
		c.V0 = mem.ReadU32(c.V0 + 164);   // lw     $v0, 0x00A4($v0)
		c.SP = c.SP - 24;   // addiu  $sp, $sp,  - 0x18
		mem.WriteU32(c.SP + 20, c.RA);   // sw     $ra, 0x0014($sp)
		mem.WriteU32(c.SP + 16, c.S0);   // sw     $s0, 0x0010($sp)
		c.S0 = mem.ReadU32(c.V0 + 144);   // lw     $s0, 0x0090($v0)
		c.RA = 0x80018968;
		MediEvil_game.func_80047FC8(c, m);
		c.A0 = 1;   // ori    $a0, $zero, 0x0001
		c.A1 = c.A0;   // addu   $a1, $a0, $zero
		c.RA = 0x80018974;
		MediEvil_game.func_80046D74(c, m);
		c.RA = 0x8001897C;
		func_80018F74(c, m);
		c.V0 = uint.MaxValue;
		// -1 marks the handle slot as empty. func_80018994's case at 0x80018B50 tests for exactly
		// this value.
		mem.WriteU32(c.S0 + 48, c.V0);   // sw     $v0, 0x0030($s0)
		c.RA = mem.ReadU32(c.SP + 20);   // lw     $ra, 0x0014($sp)
		c.S0 = mem.ReadU32(c.SP + 16);   // lw     $s0, 0x0010($sp)
		c.SP = c.SP + 24;   // addiu  $sp, $sp, 0x0018
	}
	/// <summary>
	/// This runs the event chosen by the byte at obj+92. The cases that set S2 to 1 end with a
	/// burst of 32 random particles near the object.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80018994(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		c.V0 = 528482304;   // lui    $v0, 0x1f80
		c.V1 = 2148466688;   // lui    $v1, 0x800f
		c.A0 = mem.ReadU32(c.V0 + 164);   // lw     $a0, 0x00A4($v0)
		c.A1 = mem.ReadU32(c.V1 - 5768);   // lw     $a1, -0x1688($v1)
		c.SP = c.SP - 80;   // addiu  $sp, $sp,  - 0x50
		mem.WriteU32(c.SP + 76, c.RA);   // sw     $ra, 0x004C($sp)
		mem.WriteU32(c.SP + 72, c.S2);   // sw     $s2, 0x0048($sp)
		mem.WriteU32(c.SP + 68, c.S1);   // sw     $s1, 0x0044($sp)
		mem.WriteU32(c.SP + 64, c.S0);   // sw     $s0, 0x0040($sp)
		c.V0 = mem.ReadU8(c.A0 + 92);   // lbu    $v0, 0x005C($a0)
		c.S1 = mem.ReadU32(c.A0 + 144);   // lw     $s1, 0x0090($a0)
		c.S2 = 0;   // ori    $s2, $zero, 0x0000
		// The byte minus 2 is sign-extended from 8 bits and compared unsigned, so only values 2..8
		// reach the table. Other values only clear +98.
		c.V0 = c.V0 - 2;   // addiu  $v0, $v0,  - 0x2
		c.V0 = c.V0 << 24;   // sll    $v0, $v0, 24
		c.V1 = (uint)((int)c.V0 >> 24);   // sra    $v1, $v0, 24
		c.V0 = (uint)(c.V1 < 7u ? 1 : 0);   // sltiu  $v0, $v1, 0x0007
		// This is cleared before dispatch; only the first case sets it back, to 90.
		mem.WriteU16(c.A0 + 98, (ushort)0);   // sh     $zero, 0x0062($a0)
		if (c.V0 != 0u)
		{
			c.V0 = 2147549184;   // lui    $v0, 0x8001
			c.V0 = c.V0 + 368;   // addiu  $v0, $v0, 0x0170
			// The table at 0x80010170 holds 4-byte addresses. An address not listed below is
			// called through the dispatcher.
			c.V1 = c.V1 << 2;   // sll    $v1, $v1,  2
			c.V1 = c.V1 + c.V0;   // addu   $v1, $v1, $v0
			c.V0 = mem.ReadU32(c.V1);   // lw     $v0, 0x0000($v1)
			switch (c.V0)
			{
				case 2147584508:
					c.V1 = mem.ReadU32(c.A1 + 12);   // lw     $v1, 0x000C($a1)
					c.V0 = 1;   // ori    $v0, $zero, 0x0001
					c.A0 = 2147614720;   // lui    $a0, 0x8002
					// A word of 1, 0 or 3 at A1+12 picks one of three addresses passed to
					// func_80064148. Any other value calls nothing.
					if (c.V1 == c.V0)
					{
						c.A0 = c.A0 - 22300;   // addiu  $a0, $a0,  - 0x571C
						c.A1 = 0;   // ori    $a1, $zero, 0x0000
						c.RA = 0x80018A3C;
						MediEvil_game.func_80064148(c, m);
					}
					else
					{
						c.V0 = 3;   // ori    $v0, $zero, 0x0003
						if (c.V1 == 0u)
						{
							c.A0 = c.A0 - 22516;   // addiu  $a0, $a0,  - 0x57F4
							c.A1 = 0;   // ori    $a1, $zero, 0x0000
							c.RA = 0x80018A3C;
							MediEvil_game.func_80064148(c, m);
						}
						else if (c.V1 == c.V0)
						{
							c.V0 = 528482304;   // lui    $v0, 0x1f80
							c.A0 = 2147614720;   // lui    $a0, 0x8002
							c.A0 = c.A0 - 21968;   // addiu  $a0, $a0,  - 0x55D0
							c.A1 = 0;   // ori    $a1, $zero, 0x0000
							c.RA = 0x80018A54;
							MediEvil_game.func_80064148(c, m);
							c.A0 = 46246;   // ori    $a0, $zero, 0xB4A6
							c.V0 = 528482304;   // lui    $v0, 0x1f80
							c.V1 = mem.ReadU32(c.V0 + 164);   // lw     $v1, 0x00A4($v0)
							c.A1 = 49152;   // ori    $a1, $zero, 0xC000
							c.V0 = mem.ReadU32(c.V1 + 76);   // lw     $v0, 0x004C($v1)
							c.A2 = 0;   // ori    $a2, $zero, 0x0000
							// Bit 0x8000 of obj+76 is set before func_8004E730 runs with 0xB4A6,
							// 0xC000 and 0.
							c.V0 = c.V0 | 32768;   // ori    $v0, $v0, 0x8000
							mem.WriteU32(c.V1 + 76, c.V0);   // sw     $v0, 0x004C($v1)
							c.RA = 0x80018A78;
							MediEvil_game.func_8004E730(c, m);
						}
					}
					c.V0 = 528482304;   // lui    $v0, 0x1f80
					c.V1 = mem.ReadU32(c.V0 + 164);   // lw     $v1, 0x00A4($v0)
					c.V0 = 90;   // ori    $v0, $zero, 0x005A
					mem.WriteU16(c.V1 + 98, (ushort)c.V0);   // sh     $v0, 0x0062($v1)
					break;
				case 2147584652:
					// S2 = 1 requests the particle burst after the switch. Only this case and the
					// one at 0x80018B50 set it.
					c.S2 = 1;   // ori    $s2, $zero, 0x0001
					c.A0 = 121;   // ori    $a0, $zero, 0x0079
					c.A1 = c.S2;   // addu   $a1, $s2, $zero
					c.RA = 0x80018A9C;
					MediEvil_game.func_80048548(c, m);
					c.A0 = 152;   // ori    $a0, $zero, 0x0098
					c.A1 = 0;   // ori    $a1, $zero, 0x0000
					c.RA = 0x80018AA8;
					MediEvil_game.func_80048548(c, m);
					// The result of the second func_80048548 call is kept as the handle at +48.
					mem.WriteU32(c.S1 + 48, c.V0);   // sw     $v0, 0x0030($s1)
					break;
				case 2147584688:
					c.A0 = 1;   // ori    $a0, $zero, 0x0001
					c.RA = 0x80018B98;
					MediEvil_game.func_800482FC(c, m);
					break;
				case 2147584696:
					c.V0 = 528482304;   // lui    $v0, 0x1f80
					c.A2 = mem.ReadU32(c.V0 + 164);   // lw     $a2, 0x00A4($v0)
					c.V1 = (uint)(short)mem.ReadU16(c.A2 + 20);   // lh     $v1, 0x0014($a2)
					// Stored as a halfword, this is -60.
					c.V0 = 4294967236;
					mem.WriteU16(c.SP + 26, (ushort)c.V0);   // sh     $v0, 0x001A($sp)
					// 16v - v = 15v, then >> 12 scales by 15/4096. For example, 4096 becomes 15.
					c.V0 = c.V1 << 4;   // sll    $v0, $v1,  4
					c.V0 = c.V0 - c.V1;   // subu   $v0, $v0, $v1
					c.V0 = (uint)((int)c.V0 >> 12);   // sra    $v0, $v0, 12
					mem.WriteU16(c.SP + 24, (ushort)c.V0);   // sh     $v0, 0x0018($sp)
					c.V1 = (uint)(short)mem.ReadU16(c.A2 + 32);   // lh     $v1, 0x0020($a2)
					c.V0 = c.V1 << 4;   // sll    $v0, $v1,  4
					c.V0 = c.V0 - c.V1;   // subu   $v0, $v0, $v1
					c.V0 = (uint)((int)c.V0 >> 12);   // sra    $v0, $v0, 12
					mem.WriteU16(c.SP + 28, (ushort)c.V0);   // sh     $v0, 0x001C($sp)
					c.V0 = mem.ReadU32(c.A2 + 12);   // lw     $v0, 0x000C($a2)
					c.V0 = (uint)(short)mem.ReadU16(c.V0 + 20);   // lh     $v0, 0x0014($v0)
					mem.WriteU32(c.SP + 32, c.V0);   // sw     $v0, 0x0020($sp)
					c.V0 = mem.ReadU32(c.A2 + 12);   // lw     $v0, 0x000C($a2)
					c.A0 = c.S1 + 12;   // addiu  $a0, $s1, 0x000C
					c.V0 = (uint)(short)mem.ReadU16(c.V0 + 22);   // lh     $v0, 0x0016($v0)
					c.A1 = 45581;   // ori    $a1, $zero, 0xB20D
					// The second coordinate is lowered by 256 before it is passed on.
					c.V0 = c.V0 - 256;   // addiu  $v0, $v0,  - 0x100
					mem.WriteU32(c.SP + 36, c.V0);   // sw     $v0, 0x0024($sp)
					c.V0 = mem.ReadU32(c.A2 + 12);   // lw     $v0, 0x000C($a2)
					c.A3 = c.SP + 24;   // addiu  $a3, $sp, 0x0018
					c.V0 = (uint)(short)mem.ReadU16(c.V0 + 24);   // lh     $v0, 0x0018($v0)
					c.A2 = c.SP + 32;   // addiu  $a2, $sp, 0x0020
					mem.WriteU32(c.SP + 40, c.V0);   // sw     $v0, 0x0028($sp)
					c.RA = 0x80018B3C;
					func_800190D0(c, m);
					c.A0 = 122;   // ori    $a0, $zero, 0x007A
					c.A1 = 1;   // ori    $a1, $zero, 0x0001
					c.RA = 0x80018B48;
					MediEvil_game.func_80048548(c, m);
					c.V0 = 1;   // ori    $v0, $zero, 0x0001
					break;
				case 2147584848:
					c.S2 = 1;   // ori    $s2, $zero, 0x0001
					c.A0 = 121;   // ori    $a0, $zero, 0x0079
					c.A1 = c.S2;   // addu   $a1, $s2, $zero
					c.RA = 0x80018B60;
					MediEvil_game.func_80048548(c, m);
					c.A0 = mem.ReadU32(c.S1 + 48);   // lw     $a0, 0x0030($s1)
					c.S0 = uint.MaxValue;
					c.V0 = 1;   // ori    $v0, $zero, 0x0001
					// The handle is released only when present and then marked empty, so a
					// repeated trigger does not call func_8006820C again.
					if (c.A0 != c.S0)
					{
						c.A1 = c.S2;   // addu   $a1, $s2, $zero
						c.RA = 0x80018B78;
						MediEvil_game.func_8006820C(c, m);
						mem.WriteU32(c.S1 + 48, c.S0);   // sw     $s0, 0x0030($s1)
					}
					break;
				case 2147584896:
					c.A0 = 120;   // ori    $a0, $zero, 0x0078
					c.A1 = 1;   // ori    $a1, $zero, 0x0001
					c.RA = 0x80018B8C;
					MediEvil_game.func_80048548(c, m);
					c.A0 = 0;   // ori    $a0, $zero, 0x0000
					c.RA = 0x80018B98;
					MediEvil_game.func_800482FC(c, m);
					break;
				case 2147584920:
					break;
				default:
					// An unlisted target returns at once, without running the epilogue below.
					ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;   // jr     $v0
			}
		}

		c.V0 = 1;   // ori    $v0, $zero, 0x0001
		if (c.S2 != c.V0)
		{
			c.V0 = 8;   // ori    $v0, $zero, 0x0008
		}
		else
		{
			c.V0 = 8;   // ori    $v0, $zero, 0x0008
			// The descriptor at SP+48 is built as bytes 1, 8, 0, 32, then the word -1, then bytes
			// 96, 64, 48. Its address goes in A0, and the handle returned feeds the loop.
			c.A0 = c.SP + 48;   // addiu  $a0, $sp, 0x0030
			mem.WriteU8(c.SP + 49, (byte)c.V0);   // sb     $v0, 0x0031($sp)
			c.V0 = 32;   // ori    $v0, $zero, 0x0020
			mem.WriteU8(c.SP + 51, (byte)c.V0);   // sb     $v0, 0x0033($sp)
			c.V0 = uint.MaxValue;
			mem.WriteU32(c.SP + 52, c.V0);   // sw     $v0, 0x0034($sp)
			c.V0 = 96;   // ori    $v0, $zero, 0x0060
			mem.WriteU8(c.SP + 56, (byte)c.V0);   // sb     $v0, 0x0038($sp)
			c.V0 = 64;   // ori    $v0, $zero, 0x0040
			mem.WriteU8(c.SP + 57, (byte)c.V0);   // sb     $v0, 0x0039($sp)
			c.V0 = 48;   // ori    $v0, $zero, 0x0030
			mem.WriteU8(c.SP + 48, (byte)c.S2);   // sb     $s2, 0x0030($sp)
			mem.WriteU8(c.SP + 50, (byte)0);   // sb     $zero, 0x0032($sp)
			mem.WriteU8(c.SP + 58, (byte)c.V0);   // sb     $v0, 0x003A($sp)
			c.RA = 0x80018BE0;
			MediEvil_game.func_8002B980(c, m);
			c.S1 = c.V0;   // addu   $s1, $v0, $zero
			c.S0 = 0;   // ori    $s0, $zero, 0x0000
			// S2 is reused as the scratchpad base, which is safe because callee-saved registers
			// survive the calls.
			c.S2 = 528482304;   // lui    $s2, 0x1f80
			do
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);   // bgezal $zero, 0x8001C5DC
				// S0 counts up before the test, so the loop runs 32 times (S0 = 1..32).
				c.S0 = c.S0 + 1;   // addiu  $s0, $s0, 0x0001
				c.RA = 0x80018BF4;
				MediEvil_game.func_800A43B8(c, m);
				// (r & 127) - 64 gives an offset in -64..63.
				c.V0 = c.V0 & 127;   // andi   $v0, $v0, 0x007F
				c.V0 = c.V0 - 64;   // addiu  $v0, $v0,  - 0x40
				mem.WriteU32(c.SP + 32, c.V0);   // sw     $v0, 0x0020($sp)
				c.RA = 0x80018C04;
				MediEvil_game.func_800A43B8(c, m);
				c.V1 = mem.ReadU32(c.S2 + 164);   // lw     $v1, 0x00A4($s2)
				c.V1 = mem.ReadU32(c.V1 + 8);   // lw     $v1, 0x0008($v1)
				c.V1 = (uint)(short)mem.ReadU16(c.V1 + 88);   // lh     $v1, 0x0058($v1)
				// The divisor is the signed halfword at +88 of the object at obj+8. When it is
				// zero, HI is not written and keeps its earlier value. The INT_MIN / -1 case is
				// set explicitly, with the remainder 0.
				if (c.V1 != 0u)
				{
					if (c.V0 == 2147483648 && c.V1 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else
					{
						c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);
					}
				}   // div    $zero, $v0, $v1
				c.V1 = c.HI;   // mfhi   $v1
				// The offset is 64 minus the remainder. For example, a remainder of 100 gives -36.
				c.V1 = 0u - c.V1;   // subu   $v1, $zero, $v1
				c.V1 = c.V1 + 64;   // addiu  $v1, $v1, 0x0040
				mem.WriteU32(c.SP + 36, c.V1);   // sw     $v1, 0x0024($sp)
				c.RA = 0x80018C38;
				MediEvil_game.func_800A43B8(c, m);
				c.A0 = c.S1;   // addu   $a0, $s1, $zero
				c.V0 = c.V0 & 127;   // andi   $v0, $v0, 0x007F
				c.T0 = mem.ReadU32(c.S2 + 164);   // lw     $t0, 0x00A4($s2)
				c.V1 = mem.ReadU32(c.SP + 32);   // lw     $v1, 0x0020($sp)
				c.V0 = c.V0 - 64;   // addiu  $v0, $v0,  - 0x40
				mem.WriteU32(c.SP + 40, c.V0);   // sw     $v0, 0x0028($sp)
				c.A2 = mem.ReadU32(c.T0 + 36);   // lw     $a2, 0x0024($t0)
				c.A1 = c.SP + 32;   // addiu  $a1, $sp, 0x0020
				// The random offsets are added to the words at obj+36, +40 and +44 to form the
				// position at SP+32.
				c.V1 = c.V1 + c.A2;   // addu   $v1, $v1, $a2
				mem.WriteU32(c.SP + 32, c.V1);   // sw     $v1, 0x0020($sp)
				c.V1 = mem.ReadU32(c.SP + 36);   // lw     $v1, 0x0024($sp)
				c.A3 = mem.ReadU32(c.T0 + 40);   // lw     $a3, 0x0028($t0)
				c.A2 = 0;   // ori    $a2, $zero, 0x0000
				c.V1 = c.V1 + c.A3;   // addu   $v1, $v1, $a3
				mem.WriteU32(c.SP + 36, c.V1);   // sw     $v1, 0x0024($sp)
				c.V1 = mem.ReadU32(c.T0 + 44);   // lw     $v1, 0x002C($t0)
				c.A3 = c.A2;   // addu   $a3, $a2, $zero
				c.V0 = c.V0 + c.V1;   // addu   $v0, $v0, $v1
				mem.WriteU32(c.SP + 40, c.V0);   // sw     $v0, 0x0028($sp)
				// The fifth argument goes on the stack at SP+16, after A0–A3.
				mem.WriteU32(c.SP + 16, 0);   // sw     $zero, 0x0010($sp)
				c.RA = 0x80018C8C;
				MediEvil_game.func_80053CC0(c, m);
				c.V0 = (uint)(c.S0 < 32u ? 1 : 0);   // slti   $v0, $s0, 0x0020
			} while (c.V0 != 0u);
			// The handle from func_8002B980 is passed to func_8002BA9C after all 32 calls.
			c.A0 = c.S1;   // addu   $a0, $s1, $zero
			c.RA = 0x80018CA0;
			MediEvil_game.func_8002BA9C(c, m);
		}

		c.RA = mem.ReadU32(c.SP + 76);   // lw     $ra, 0x004C($sp)
		c.S2 = mem.ReadU32(c.SP + 72);   // lw     $s2, 0x0048($sp)
		c.S1 = mem.ReadU32(c.SP + 68);   // lw     $s1, 0x0044($sp)
		c.S0 = mem.ReadU32(c.SP + 64);   // lw     $s0, 0x0040($sp)
		c.SP = c.SP + 80;   // addiu  $sp, $sp, 0x0050
	}
	/// <summary>
	/// This is an entry point inside func_80018994's first jump-table case. It allocates no frame,
	/// yet it restores RA and S0–S2 from SP+64..76 and pops 80 bytes. So it may only be reached
	/// while func_80018994's frame is live, with A1 holding the pointer loaded from
	/// 0x800F0000-0x1688 and S2 holding that routine's burst flag. S2 is 0 on that path, so no
	/// burst runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800189FC(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		c.V1 = mem.ReadU32(c.A1 + 12);   // lw     $v1, 0x000C($a1)
		c.V0 = 1;   // ori    $v0, $zero, 0x0001
		c.A0 = 2147614720;   // lui    $a0, 0x8002
		if (c.V1 == c.V0)
		{
			c.A0 = c.A0 - 22300;   // addiu  $a0, $a0,  - 0x571C
			c.A1 = 0;   // ori    $a1, $zero, 0x0000
			c.RA = 0x80018A3C;
			MediEvil_game.func_80064148(c, m);
		}
		else
		{
			c.V0 = 3;   // ori    $v0, $zero, 0x0003
			if (c.V1 == 0u)
			{
				c.A0 = c.A0 - 22516;   // addiu  $a0, $a0,  - 0x57F4
				c.A1 = 0;   // ori    $a1, $zero, 0x0000
				c.RA = 0x80018A3C;
				MediEvil_game.func_80064148(c, m);
			}
			else if (c.V1 == c.V0)
			{
				c.V0 = 528482304;   // lui    $v0, 0x1f80
				c.A0 = 2147614720;   // lui    $a0, 0x8002
				c.A0 = c.A0 - 21968;   // addiu  $a0, $a0,  - 0x55D0
				c.A1 = 0;   // ori    $a1, $zero, 0x0000
				c.RA = 0x80018A54;
				MediEvil_game.func_80064148(c, m);
				c.A0 = 46246;   // ori    $a0, $zero, 0xB4A6
				c.V0 = 528482304;   // lui    $v0, 0x1f80
				c.V1 = mem.ReadU32(c.V0 + 164);   // lw     $v1, 0x00A4($v0)
				c.A1 = 49152;   // ori    $a1, $zero, 0xC000
				c.V0 = mem.ReadU32(c.V1 + 76);   // lw     $v0, 0x004C($v1)
				c.A2 = 0;   // ori    $a2, $zero, 0x0000
				c.V0 = c.V0 | 32768;   // ori    $v0, $v0, 0x8000
				mem.WriteU32(c.V1 + 76, c.V0);   // sw     $v0, 0x004C($v1)
				c.RA = 0x80018A78;
				MediEvil_game.func_8004E730(c, m);
			}
		}
		c.V0 = 528482304;   // lui    $v0, 0x1f80

		c.V1 = mem.ReadU32(c.V0 + 164);   // lw     $v1, 0x00A4($v0)
		c.V0 = 90;   // ori    $v0, $zero, 0x005A
		mem.WriteU16(c.V1 + 98, (ushort)c.V0);   // sh     $v0, 0x0062($v1)
		c.V0 = 1;   // ori    $v0, $zero, 0x0001
		// S2 was not set here; it is func_80018994's value from its caller.
		if (c.S2 != c.V0)
		{
			c.V0 = 8;   // ori    $v0, $zero, 0x0008
		}
		else
		{
			c.V0 = 8;   // ori    $v0, $zero, 0x0008
			c.A0 = c.SP + 48;   // addiu  $a0, $sp, 0x0030
			mem.WriteU8(c.SP + 49, (byte)c.V0);   // sb     $v0, 0x0031($sp)
			c.V0 = 32;   // ori    $v0, $zero, 0x0020
			mem.WriteU8(c.SP + 51, (byte)c.V0);   // sb     $v0, 0x0033($sp)
			c.V0 = uint.MaxValue;
			mem.WriteU32(c.SP + 52, c.V0);   // sw     $v0, 0x0034($sp)
			c.V0 = 96;   // ori    $v0, $zero, 0x0060
			mem.WriteU8(c.SP + 56, (byte)c.V0);   // sb     $v0, 0x0038($sp)
			c.V0 = 64;   // ori    $v0, $zero, 0x0040
			mem.WriteU8(c.SP + 57, (byte)c.V0);   // sb     $v0, 0x0039($sp)
			c.V0 = 48;   // ori    $v0, $zero, 0x0030
			mem.WriteU8(c.SP + 48, (byte)c.S2);   // sb     $s2, 0x0030($sp)
			mem.WriteU8(c.SP + 50, (byte)0);   // sb     $zero, 0x0032($sp)
			mem.WriteU8(c.SP + 58, (byte)c.V0);   // sb     $v0, 0x003A($sp)
			c.RA = 0x80018BE0;
			MediEvil_game.func_8002B980(c, m);
			c.S1 = c.V0;   // addu   $s1, $v0, $zero
			c.S0 = 0;   // ori    $s0, $zero, 0x0000
			c.S2 = 528482304;   // lui    $s2, 0x1f80
			do
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);   // bgezal $zero, 0x8001C5DC
				c.S0 = c.S0 + 1;   // addiu  $s0, $s0, 0x0001
				c.RA = 0x80018BF4;
				MediEvil_game.func_800A43B8(c, m);
				c.V0 = c.V0 & 127;   // andi   $v0, $v0, 0x007F
				c.V0 = c.V0 - 64;   // addiu  $v0, $v0,  - 0x40
				mem.WriteU32(c.SP + 32, c.V0);   // sw     $v0, 0x0020($sp)
				c.RA = 0x80018C04;
				MediEvil_game.func_800A43B8(c, m);
				c.V1 = mem.ReadU32(c.S2 + 164);   // lw     $v1, 0x00A4($s2)
				c.V1 = mem.ReadU32(c.V1 + 8);   // lw     $v1, 0x0008($v1)
				c.V1 = (uint)(short)mem.ReadU16(c.V1 + 88);   // lh     $v1, 0x0058($v1)
				if (c.V1 != 0u)
				{
					if (c.V0 == 2147483648 && c.V1 == uint.MaxValue) { c.LO = 2147483648u; c.HI = 0u; } else
					{
						c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);
					}
				}   // div    $zero, $v0, $v1
				c.V1 = c.HI;   // mfhi   $v1
				c.V1 = 0u - c.V1;   // subu   $v1, $zero, $v1
				c.V1 = c.V1 + 64;   // addiu  $v1, $v1, 0x0040
				mem.WriteU32(c.SP + 36, c.V1);   // sw     $v1, 0x0024($sp)
				c.RA = 0x80018C38;
				MediEvil_game.func_800A43B8(c, m);
				c.A0 = c.S1;   // addu   $a0, $s1, $zero
				c.V0 = c.V0 & 127;   // andi   $v0, $v0, 0x007F
				c.T0 = mem.ReadU32(c.S2 + 164);   // lw     $t0, 0x00A4($s2)
				c.V1 = mem.ReadU32(c.SP + 32);   // lw     $v1, 0x0020($sp)
				c.V0 = c.V0 - 64;   // addiu  $v0, $v0,  - 0x40
				mem.WriteU32(c.SP + 40, c.V0);   // sw     $v0, 0x0028($sp)
				c.A2 = mem.ReadU32(c.T0 + 36);   // lw     $a2, 0x0024($t0)
				c.A1 = c.SP + 32;   // addiu  $a1, $sp, 0x0020
				c.V1 = c.V1 + c.A2;   // addu   $v1, $v1, $a2
				mem.WriteU32(c.SP + 32, c.V1);   // sw     $v1, 0x0020($sp)
				c.V1 = mem.ReadU32(c.SP + 36);   // lw     $v1, 0x0024($sp)
				c.A3 = mem.ReadU32(c.T0 + 40);   // lw     $a3, 0x0028($t0)
				c.A2 = 0;   // ori    $a2, $zero, 0x0000
				c.V1 = c.V1 + c.A3;   // addu   $v1, $v1, $a3
				mem.WriteU32(c.SP + 36, c.V1);   // sw     $v1, 0x0024($sp)
				c.V1 = mem.ReadU32(c.T0 + 44);   // lw     $v1, 0x002C($t0)
				c.A3 = c.A2;   // addu   $a3, $a2, $zero
				c.V0 = c.V0 + c.V1;   // addu   $v0, $v0, $v1
				mem.WriteU32(c.SP + 40, c.V0);   // sw     $v0, 0x0028($sp)
				mem.WriteU32(c.SP + 16, 0);   // sw     $zero, 0x0010($sp)
				c.RA = 0x80018C8C;
				MediEvil_game.func_80053CC0(c, m);
				c.V0 = (uint)(c.S0 < 32u ? 1 : 0);   // slti   $v0, $s0, 0x0020
			} while (c.V0 != 0u);
			c.A0 = c.S1;   // addu   $a0, $s1, $zero
			c.RA = 0x80018CA0;
			MediEvil_game.func_8002BA9C(c, m);
		}

		c.RA = mem.ReadU32(c.SP + 76);   // lw     $ra, 0x004C($sp)
		c.S2 = mem.ReadU32(c.SP + 72);   // lw     $s2, 0x0048($sp)
		c.S1 = mem.ReadU32(c.SP + 68);   // lw     $s1, 0x0044($sp)
		c.S0 = mem.ReadU32(c.SP + 64);   // lw     $s0, 0x0040($sp)
		c.SP = c.SP + 80;   // addiu  $sp, $sp, 0x0050
	}
}
