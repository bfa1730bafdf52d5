using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Gte;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_tl {
	/// <summary>
	/// Per-frame update for the object held at 0x800F0000 - 9188 and the character at S4. It uses a
	/// 136-byte stack frame with scratch at sp+16..68 and saved registers at sp+104..128, restores
	/// those registers, and pops the frame before returning.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800132A4_tl(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		var storeAngle = true;
		// S4+20..28 takes the incoming V0 and the two words at A1+204 and +208. The delta below is
		// the object's +216..+224 minus this triple.
		mem.WriteU32(c.S4 + 20U, c.V0);
		c.V0 = mem.ReadU32(c.A1 +  204); // lw   $v0, 0xcc($a1)
		c.A2 = c.A2 - 30900;
		mem.WriteU32(c.S4 + 24U, c.V0);
		c.V0 = mem.ReadU32(c.A1 +  208); // lw   $v0, 0xd0($a1)
		c.A1 = c.A1 + 216;
		mem.WriteU32(c.S4 + 28U, c.V0);
		c.RA = 0x800132C4;
		MediEvil_game.func_800A0C3C(c, m); // jal  0x800A0C3C
		// Reads through S0 as the caller left it, while the later reads of the -9188 slot use
		// 0x800F0000 as the base.
		c.A0 = mem.ReadU32(c.S0 - 9188); // lw   $a0, -0x23e4($s0)
		c.V1 = mem.ReadU32(c.S4 +  20); // lw   $v1, 0x14($s4)
		c.V0 = mem.ReadU32(c.A0 +  216); // lw   $v0, 0xd8($a0)
		c.V0 = c.V0 - c.V1;
		mem.WriteU32(c.SP +  48, c.V0);
		c.V0 = mem.ReadU32(c.A0 +  220); // lw   $v0, 0xdc($a0)
		c.V1 = mem.ReadU32(c.S4 +  24); // lw   $v1, 0x18($s4)
		c.V0 = c.V0 - c.V1;
		mem.WriteU32(c.SP +  52, c.V0);
		c.V0 = mem.ReadU32(c.A0 +  224); // lw   $v0, 0xe0($a0)
		c.V1 = mem.ReadU32(c.S4 +  28); // lw   $v1, 0x1c($s4)
		c.V0 = c.V0 - c.V1;
		mem.WriteU32(c.SP +  56, c.V0);
		c.V0 = mem.ReadU32(c.A0 +  4); // lw   $v0, 0x4($a0)
		c.V0 = c.V0 & 2048;
		if (c.V0 != 0) {
			c.V1 = mem.ReadU32(c.A0 +  316); // lw   $v1, 0x13c($a0)
			c.V0 = c.V1 + 15;
			// Decays the angle by (angle + 15) >> 4. Example: 160 becomes 150 and 1 becomes 0,
			// while values from -15 to -1 stay unchanged because the step rounds to zero.
			c.V0 = (uint)((int)c.V0 >> 4);
			c.V1 = c.V1 - c.V0;
		} else {
			c.V0 = mem.ReadU32(c.A0 +  296); // lw   $v0, 0x128($a0)
			// The angle step runs when any of the three words at +296..+304 is nonzero, which is
			// the delta saved by the previous call. When all three are zero, storeAngle stays
			// false and +316 keeps its value.
			if (c.V0 == 0) {
				c.V0 = mem.ReadU32(c.A0 +  300); // lw   $v0, 0x12c($a0)
				if (c.V0 == 0) {
					c.V0 = mem.ReadU32(c.A0 +  304); // lw   $v0, 0x130($a0)
					// Branch delay slot
					if (c.V0 == 0) {
						c.S0 = 0x800F0000;
						storeAngle = false;
					} else {
						c.S0 = 0x800F0000;
					}
				}
			}
			if (storeAngle) {
				c.A0 = c.SP + 48;
				c.S0 = 0x800F0000;
				c.A1 = mem.ReadU32(c.S0 - 9188); // lw   $a1, -0x23e4($s0)
				c.A2 = c.SP + 16;
				c.A1 = c.A1 + 296;
				c.RA = 0x80013378;
				MediEvil_game.func_800A8898(c, m); // jal  0x800A8898
				c.V0 = mem.ReadU32(c.SP +  20); // lw   $v0, 0x14($sp)
				c.A0 = mem.ReadU32(c.S0 - 9188); // lw   $a0, -0x23e4($s0)
				// Keeps the low 18 bits of the second returned word, sign-extended, times 4.
				// Example: 100 becomes 400, and 0x20000 has bit 17 set, so it comes out as
				// -524288.
				c.V0 = c.V0 << 14;
				c.V1 = mem.ReadU32(c.A0 +  316); // lw   $v1, 0x13c($a0)
				c.V0 = (uint)((int)c.V0 >> 12);
				mem.WriteU32(c.A0 +  312, c.V0);
				c.V0 = c.V0 - c.V1;
				// Moves the angle at +316 a sixteenth of the way toward the target at +312 each
				// frame, and the arithmetic shift rounds toward minus infinity. Example: angle 0
				// with target 1600 gives 100.
				c.V0 = (uint)((int)c.V0 >> 4);
				c.V1 = c.V1 + c.V0;
			}
		}
		if (storeAngle) {
			mem.WriteU32(c.A0 +  316, c.V1);
			c.S0 = 0x800F0000;
		}
		c.V0 = mem.ReadU32(c.S0 - 9188); // lw   $v0, -0x23e4($s0)
		c.V0 = mem.ReadU32(c.V0 +  316); // lw   $v0, 0x13c($v0)
		if (c.V0 == 0) {
			c.A0 = c.S4;
		} else {
			c.A0 = c.S4;
			c.V1 = 0x800E0000;
			c.V1 = c.V1 + 4576;
			// The angle wraps every 4096 units, and each table entry is two 16-bit values spanning
			// 4 bytes, so 4100 reads entry 4 at byte offset 16. A zero angle skips both the table
			// and func_800A4CFC, leaving the shorts at 0x800F0000 + 14884 as they were.
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.V1;
			c.V1 = 0x800F0000;
			c.A1 = c.V1 + 14884;
			c.A3 = (uint)(short)mem.ReadU16(c.V0 +  0); // lh   $a3, 0x0($v0)
			c.A2 = (uint)(short)mem.ReadU16(c.V0 +  2); // lh   $a2, 0x2($v0)
			c.V0 = 0U - c.A3;
			// Fills entries 0, 1, 3 and 4 of a 3x3 matrix of shorts as (b, -a, a, b), with a and b
			// being the two table values. The other five entries are not written here.
			mem.WriteU16(c.V1 +  14884, (ushort) c.A2); // sh   $a2, 0x3a24($v1)
			mem.WriteU16(c.A1 +  2, (ushort) c.V0); // sh   $v0, 0x2($a1)
			mem.WriteU16(c.A1 +  6, (ushort) c.A3); // sh   $a3, 0x6($a1)
			mem.WriteU16(c.A1 +  8, (ushort) c.A2); // sh   $a2, 0x8($a1)
			c.RA = 0x800133F8;
			MediEvil_game.func_800A4CFC(c, m); // jal  0x800A4CFC
		}
		// The new delta is saved only after the angle step has compared against the old one.
		// Saving it earlier would make func_800A8898 get the same vector twice.
		c.A1 = mem.ReadU32(c.S0 - 9188); // lw   $a1, -0x23e4($s0)
		c.V0 = mem.ReadU32(c.SP +  48); // lw   $v0, 0x30($sp)
		mem.WriteU32(c.A1 +  296, c.V0);
		c.V0 = mem.ReadU32(c.SP +  52); // lw   $v0, 0x34($sp)
		mem.WriteU32(c.A1 +  300, c.V0);
		c.V0 = mem.ReadU32(c.SP +  56); // lw   $v0, 0x38($sp)
		mem.WriteU32(c.A1 +  304, c.V0);
		c.V0 = 0x800F0000;
		// The first and third position words are copied before the wobble offset is added further
		// down, so this copy does not include this frame's wobble.
		c.V1 = mem.ReadU32(c.V0 - 9656); // lw   $v1, -0x25b8($v0)
		c.V0 = mem.ReadU32(c.S4 +  20); // lw   $v0, 0x14($s4)
		mem.WriteU32(c.V1 +  36, c.V0);
		c.V0 = mem.ReadU32(c.S4 +  28); // lw   $v0, 0x1c($s4)
		mem.WriteU32(c.V1 +  44, c.V0);
		c.V0 = 0x800F0000;
		c.A0 = mem.ReadU32(c.V0 - 8064); // lw   $a0, -0x1f80($v0)
		// Branch delay slot
		if (c.A0 == 0) {
			c.A3 = 1572864;
		} else {
			c.A3 = 1572864;
			c.A2 = 524288;
			do {
				// Polled on every node so a long list keeps interrupts serviced. The list follows
				// the link at +0 until it reads zero, and a zero head skips the loop entirely.
				Interrupts.Poll(c, m);
				c.V1 = mem.ReadU32(c.A0 +  4); // lw   $v1, 0x4($a0)
				// 1572864 is 0x180000, so nodes with neither bit set are passed over. With 0x80000
				// set the target is +280 of the object, and with only 0x100000 set it is that
				// value plus 1250.
				c.V0 = c.V1 & c.A3;
				if (c.V0 == 0) {
					c.V0 = c.V1 & c.A2;
					// Branch delay slot
				} else {
					c.V0 = c.V1 & c.A2;
					if (c.V0 != 0) {
						c.V0 = (uint)(short)mem.ReadU16(c.A0 +  44); // lh   $v0, 0x2c($a0)
						c.V1 = mem.ReadU32(c.A1 +  280); // lw   $v1, 0x118($a1)
						c.V1 = c.V1 - c.V0;
					} else {
						c.V0 = (uint)(short)mem.ReadU16(c.A0 +  44); // lh   $v0, 0x2c($a0)
						c.V1 = mem.ReadU32(c.A1 +  280); // lw   $v1, 0x118($a1)
						c.V0 = c.V0 - 1250;
						c.V1 = c.V1 - c.V0;
					}
					c.V0 = mem.ReadU16(c.A0 +  44); // lhu  $v0, 0x2c($a0)
					// Moves the node's halfword at +44 a sixty-fourth of the way to the target per
					// frame, wrapping at 16 bits. Example: target 2000 and value 1000 give 1015.
					c.V1 = (uint)((int)c.V1 >> 6);
					c.V0 = c.V0 + c.V1;
					mem.WriteU16(c.A0 +  44, (ushort) c.V0); // sh   $v0, 0x2c($a0)
				}
				c.A0 = mem.ReadU32(c.A0 +  0); // lw   $a0, 0x0($a0)
			} while (c.A0 != 0);
		}
		c.S0 = 0x800F0000;
		c.A0 = mem.ReadU32(c.S0 - 9188); // lw   $a0, -0x23e4($s0)
		c.V1 = mem.ReadU16(c.A0 +  248); // lhu  $v1, 0xf8($a0)
		c.V0 = 0x800F0000;
		mem.WriteU16(c.V0 - 4640, (ushort) c.V1); // sh   $v1, -0x1220($v0)
		c.V0 = 0x800F0000;
		c.V1 = mem.ReadU32(c.V0 - 9292); // lw   $v1, -0x248c($v0)
		c.V0 = mem.ReadU16(c.A0 +  248); // lhu  $v0, 0xf8($a0)
		mem.WriteU16(c.V1 +  192, (ushort) c.V0); // sh   $v0, 0xc0($v1)
		c.A1 = mem.ReadU32(c.A0 +  4); // lw   $a1, 0x4($a0)
		c.V0 = 256;
		c.V1 = c.A1 & 264;
		// Acts only when 0x100 is set and 8 is clear. Clearing 0x100 (~0x100 is 4294967039) makes
		// the call run once per request.
		if (c.V1 != c.V0) {
			c.V0 = 4294967039U;
		} else {
			c.V0 = 4294967039U;
			c.V0 = c.A1 & c.V0;
			mem.WriteU32(c.A0 +  4, c.V0);
			c.A0 = 64;
			c.A1 = 30;
			c.A2 = 16384;
			c.RA = 0x8001350C;
			func_80013D8C(c, m); // jal  0x80013D8C
		}
		c.A3 = mem.ReadU32(c.S0 - 9188); // lw   $a3, -0x23e4($s0)
		c.V0 = mem.ReadU32(c.A3 +  4); // lw   $v0, 0x4($a3)
		c.V0 = c.V0 & 8;
		if (c.V0 == 0) {
			c.A1 = 0x800E0000;
		} else {
			c.A1 = 0x800E0000;
			c.V1 = mem.ReadU32(c.A3 +  652); // lw   $v1, 0x28c($a3)
			c.A2 = mem.ReadU32(c.A3 +  656); // lw   $a2, 0x290($a3)
			c.A0 = mem.ReadU32(c.A3 +  660); // lw   $a0, 0x294($a3)
			// Elapsed = total (+652) minus remaining (+656) selects the table entry after scaling
			// by the rate at +660, and the amplitude at +644 shrinks by remaining / total. Each
			// product is cut to 32 bits before the next step. Example: table value 4096, amplitude
			// 16384, remaining 15 and total 30 give 4096*16384*15/30 >> 16 = 512.
			c.V0 = c.V1 - c.A2;
			// macro-mult
			{
				var res = (long)((int) c.V0)*(long)((int) c.A0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					// The 0x80000000 / -1 case is handled apart because C# integer division throws
					// on int.MinValue / -1; here it gives LO = 0x80000000 and HI = 0. When the
					// total at +652 is zero the division is skipped and LO keeps the product.
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V0 = c.LO;
			c.A1 = c.A1 + 4576;
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A1;
			c.S3 = (uint)(short)mem.ReadU16(c.V0 +  0); // lh   $s3, 0x0($v0)
			c.V0 = mem.ReadU32(c.A3 +  644); // lw   $v0, 0x284($a3)
			// macro-mult
			{
				var res = (long)((int)c.S3)*(long)((int) c.V0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			// macro-mult
			{
				var res = (long)((int)c.T0)*(long)((int) c.A2);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V1 = c.LO;
			c.V1 = (uint)((int)c.V1 >> 16);
			// The vector at sp+64 is (first offset, second offset, 0) as shorts. func_800A4880
			// writes its result to sp+16..24, and that result is added to S4+20..28.
			mem.WriteU16(c.SP +  64, (ushort) c.V1);
			c.V1 = mem.ReadU32(c.A3 +  652); // lw   $v1, 0x28c($a3)
			c.A2 = mem.ReadU32(c.A3 +  656); // lw   $a2, 0x290($a3)
			c.A0 = mem.ReadU32(c.A3 +  664); // lw   $a0, 0x298($a3)
			c.V0 = c.V1 - c.A2;
			// macro-mult
			{
				var res = (long)((int) c.V0)*(long)((int) c.A0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V0 = c.LO;
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A1;
			c.S3 = (uint)(short)mem.ReadU16(c.V0 +  0); // lh   $s3, 0x0($v0)
			c.V0 = mem.ReadU32(c.A3 +  648); // lw   $v0, 0x288($a3)
			// macro-mult
			{
				var res = (long)((int)c.S3)*(long)((int) c.V0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			// macro-mult
			{
				var res = (long)((int)c.T0)*(long)((int) c.A2);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V1 = c.LO;
			c.A0 = c.S4;
			c.A1 = c.SP + 64;
			mem.WriteU16(c.SP +  68, (ushort) 0); // sh   $zero, 0x44($sp)
			c.A2 = c.SP + 16;
			c.V1 = (uint)((int)c.V1 >> 16);
			mem.WriteU16(c.SP +  66, (ushort) c.V1); // sh   $v1, 0x42($sp)
			c.RA = 0x80013628;
			MediEvil_game.func_800A4880(c, m); // jal  0x800A4880
			c.V0 = mem.ReadU32(c.S4 +  20); // lw   $v0, 0x14($s4)
			c.V1 = mem.ReadU32(c.SP +  16); // lw   $v1, 0x10($sp)
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S4 +  20, c.V0);
			c.V0 = mem.ReadU32(c.S4 +  24); // lw   $v0, 0x18($s4)
			c.V1 = mem.ReadU32(c.SP +  20); // lw   $v1, 0x14($sp)
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S4 +  24, c.V0);
			c.V0 = mem.ReadU32(c.S4 +  28); // lw   $v0, 0x1c($s4)
			c.V1 = mem.ReadU32(c.SP +  24); // lw   $v1, 0x18($sp)
			c.A0 = mem.ReadU32(c.S0 - 9188); // lw   $a0, -0x23e4($s0)
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S4 +  28, c.V0);
			c.V0 = mem.ReadU32(c.A0 +  656); // lw   $v0, 0x290($a0)
			// The remaining count at +656 drops by one per frame, and bit 8 is cleared (~8 is
			// 4294967287) when it reaches zero. A count already at zero on entry wraps to
			// 0xFFFFFFFF, and bit 8 stays set.
			c.V0 = c.V0 - 1;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 +  656, c.V0);
			} else {
				mem.WriteU32(c.A0 +  656, c.V0);
				c.V0 = mem.ReadU32(c.A0 +  4); // lw   $v0, 0x4($a0)
				c.V1 = 4294967287U;
				c.V0 = c.V0 & c.V1;
				mem.WriteU32(c.A0 +  4, c.V0);
			}
		}
		c.S0 = 0x800F0000;
		c.A0 = mem.ReadU32(c.S0 - 4336); // lw   $a0, -0x10f0($s0)
		c.RA = 0x80013698;
		MediEvil_game.func_800A0B00(c, m); // jal  0x800A0B00
		c.V1 = mem.ReadU32(c.S0 - 4336); // lw   $v1, -0x10f0($s0)
		c.V0 = mem.ReadU16(c.V1 +  8); // lhu  $v0, 0x8($v1)
		// Bit 2 is set only after func_800A0B00 returns, so that call sees the halfword before the
		// change, and func_800A0480 sees it after.
		c.V0 = c.V0 | 2;
		mem.WriteU16(c.V1 +  8, (ushort) c.V0); // sh   $v0, 0x8($v1)
		c.RA = 0x800136B4;
		MediEvil_game.func_800A0480(c, m); // jal  0x800A0480
		c.V0 = 0x800F0000;
		c.V0 = mem.ReadU32(c.V0 - 9292); // lw   $v0, -0x248c($v0)
		c.V0 = mem.ReadU16(c.V0 +  192); // lhu  $v0, 0xc0($v0)
		// Control register 26 holds the geometry unit's projection distance. The value is read
		// back from +192 after the two calls, so whatever they leave there is the value used.
		WriteControl(26, c.V0);
		c.RA = mem.ReadU32(c.SP +  128); // lw   $ra, 0x80($sp)
		c.S5 = mem.ReadU32(c.SP +  124); // lw   $s5, 0x7c($sp)
		c.S4 = mem.ReadU32(c.SP +  120); // lw   $s4, 0x78($sp)
		c.S3 = mem.ReadU32(c.SP +  116); // lw   $s3, 0x74($sp)
		c.S2 = mem.ReadU32(c.SP +  112); // lw   $s2, 0x70($sp)
		c.S1 = mem.ReadU32(c.SP +  108); // lw   $s1, 0x6c($sp)
		c.S0 = mem.ReadU32(c.SP +  104); // lw   $s0, 0x68($sp)
		c.SP = c.SP + 136;
	}
	/// <summary>
	/// Repeats the steps of func_800132A4_tl from the target-angle store onward, and always writes
	/// +316. V0 must already hold the word shifted left by 14, A0 the object, S4 the character, and
	/// sp+48..56 this frame's delta.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80013384_tl(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		c.V1 = mem.ReadU32(c.A0 +  316); // lw   $v1, 0x13c($a0)
		c.V0 = (uint)((int)c.V0 >> 12);
		mem.WriteU32(c.A0 +  312, c.V0);
		c.V0 = c.V0 - c.V1;
		c.V0 = (uint)((int)c.V0 >> 4);
		c.V1 = c.V1 + c.V0;
		mem.WriteU32(c.A0 +  316, c.V1);
		c.S0 = 0x800F0000;
		c.V0 = mem.ReadU32(c.S0 - 9188); // lw   $v0, -0x23e4($s0)
		c.V0 = mem.ReadU32(c.V0 +  316); // lw   $v0, 0x13c($v0)
		if (c.V0 == 0) {
			c.A0 = c.S4;
		} else {
			c.A0 = c.S4;
			c.V1 = 0x800E0000;
			c.V1 = c.V1 + 4576;
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.V1;
			c.V1 = 0x800F0000;
			c.A1 = c.V1 + 14884;
			c.A3 = (uint)(short)mem.ReadU16(c.V0 +  0); // lh   $a3, 0x0($v0)
			c.A2 = (uint)(short)mem.ReadU16(c.V0 +  2); // lh   $a2, 0x2($v0)
			c.V0 = 0U - c.A3;
			mem.WriteU16(c.V1 +  14884, (ushort) c.A2); // sh   $a2, 0x3a24($v1)
			mem.WriteU16(c.A1 +  2, (ushort) c.V0); // sh   $v0, 0x2($a1)
			mem.WriteU16(c.A1 +  6, (ushort) c.A3); // sh   $a3, 0x6($a1)
			mem.WriteU16(c.A1 +  8, (ushort) c.A2); // sh   $a2, 0x8($a1)
			c.RA = 0x800133F8;
			MediEvil_game.func_800A4CFC(c, m); // jal  0x800A4CFC
		}
		c.A1 = mem.ReadU32(c.S0 - 9188); // lw   $a1, -0x23e4($s0)
		c.V0 = mem.ReadU32(c.SP +  48); // lw   $v0, 0x30($sp)
		mem.WriteU32(c.A1 +  296, c.V0);
		c.V0 = mem.ReadU32(c.SP +  52); // lw   $v0, 0x34($sp)
		mem.WriteU32(c.A1 +  300, c.V0);
		c.V0 = mem.ReadU32(c.SP +  56); // lw   $v0, 0x38($sp)
		mem.WriteU32(c.A1 +  304, c.V0);
		c.V0 = 0x800F0000;
		c.V1 = mem.ReadU32(c.V0 - 9656); // lw   $v1, -0x25b8($v0)
		c.V0 = mem.ReadU32(c.S4 +  20); // lw   $v0, 0x14($s4)
		mem.WriteU32(c.V1 +  36, c.V0);
		c.V0 = mem.ReadU32(c.S4 +  28); // lw   $v0, 0x1c($s4)
		mem.WriteU32(c.V1 +  44, c.V0);
		c.V0 = 0x800F0000;
		c.A0 = mem.ReadU32(c.V0 - 8064); // lw   $a0, -0x1f80($v0)
		// Branch delay slot
		if (c.A0 == 0) {
			c.A3 = 1572864;
		} else {
			c.A3 = 1572864;
			c.A2 = 524288;
			do {
				Interrupts.Poll(c, m);
				c.V1 = mem.ReadU32(c.A0 +  4); // lw   $v1, 0x4($a0)
				c.V0 = c.V1 & c.A3;
				if (c.V0 == 0) {
					c.V0 = c.V1 & c.A2;
					// Branch delay slot
				} else {
					c.V0 = c.V1 & c.A2;
					if (c.V0 != 0) {
						c.V0 = (uint)(short)mem.ReadU16(c.A0 +  44); // lh   $v0, 0x2c($a0)
						c.V1 = mem.ReadU32(c.A1 +  280); // lw   $v1, 0x118($a1)
						c.V1 = c.V1 - c.V0;
					} else {
						c.V0 = (uint)(short)mem.ReadU16(c.A0 +  44); // lh   $v0, 0x2c($a0)
						c.V1 = mem.ReadU32(c.A1 +  280); // lw   $v1, 0x118($a1)
						c.V0 = c.V0 - 1250;
						c.V1 = c.V1 - c.V0;
					}
					c.V0 = mem.ReadU16(c.A0 +  44); // lhu  $v0, 0x2c($a0)
					c.V1 = (uint)((int)c.V1 >> 6);
					c.V0 = c.V0 + c.V1;
					mem.WriteU16(c.A0 +  44, (ushort) c.V0); // sh   $v0, 0x2c($a0)
				}
				c.A0 = mem.ReadU32(c.A0 +  0); // lw   $a0, 0x0($a0)
			} while (c.A0 != 0);
		}
		c.S0 = 0x800F0000;
		c.A0 = mem.ReadU32(c.S0 - 9188); // lw   $a0, -0x23e4($s0)
		c.V1 = mem.ReadU16(c.A0 +  248); // lhu  $v1, 0xf8($a0)
		c.V0 = 0x800F0000;
		mem.WriteU16(c.V0 - 4640, (ushort) c.V1); // sh   $v1, -0x1220($v0)
		c.V0 = 0x800F0000;
		c.V1 = mem.ReadU32(c.V0 - 9292); // lw   $v1, -0x248c($v0)
		c.V0 = mem.ReadU16(c.A0 +  248); // lhu  $v0, 0xf8($a0)
		mem.WriteU16(c.V1 +  192, (ushort) c.V0); // sh   $v0, 0xc0($v1)
		c.A1 = mem.ReadU32(c.A0 +  4); // lw   $a1, 0x4($a0)
		c.V0 = 256;
		c.V1 = c.A1 & 264;
		if (c.V1 != c.V0) {
			c.V0 = 4294967039U;
		} else {
			c.V0 = 4294967039U;
			c.V0 = c.A1 & c.V0;
			mem.WriteU32(c.A0 +  4, c.V0);
			c.A0 = 64;
			c.A1 = 30;
			c.A2 = 16384;
			c.RA = 0x8001350C;
			func_80013D8C(c, m); // jal  0x80013D8C
		}
		c.A3 = mem.ReadU32(c.S0 - 9188); // lw   $a3, -0x23e4($s0)
		c.V0 = mem.ReadU32(c.A3 +  4); // lw   $v0, 0x4($a3)
		c.V0 = c.V0 & 8;
		if (c.V0 == 0) {
			c.A1 = 0x800E0000;
		} else {
			c.A1 = 0x800E0000;
			c.V1 = mem.ReadU32(c.A3 +  652); // lw   $v1, 0x28c($a3)
			c.A2 = mem.ReadU32(c.A3 +  656); // lw   $a2, 0x290($a3)
			c.A0 = mem.ReadU32(c.A3 +  660); // lw   $a0, 0x294($a3)
			c.V0 = c.V1 - c.A2;
			// macro-mult
			{
				var res = (long)((int) c.V0)*(long)((int) c.A0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V0 = c.LO;
			c.A1 = c.A1 + 4576;
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A1;
			c.S3 = (uint)(short)mem.ReadU16(c.V0 +  0); // lh   $s3, 0x0($v0)
			c.V0 = mem.ReadU32(c.A3 +  644); // lw   $v0, 0x284($a3)
			// macro-mult
			{
				var res = (long)((int)c.S3)*(long)((int) c.V0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			// macro-mult
			{
				var res = (long)((int)c.T0)*(long)((int) c.A2);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V1 = c.LO;
			c.V1 = (uint)((int)c.V1 >> 16);
			mem.WriteU16(c.SP +  64, (ushort) c.V1);
			c.V1 = mem.ReadU32(c.A3 +  652); // lw   $v1, 0x28c($a3)
			c.A2 = mem.ReadU32(c.A3 +  656); // lw   $a2, 0x290($a3)
			c.A0 = mem.ReadU32(c.A3 +  664); // lw   $a0, 0x298($a3)
			c.V0 = c.V1 - c.A2;
			// macro-mult
			{
				var res = (long)((int) c.V0)*(long)((int) c.A0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V0 = c.LO;
			c.V0 = c.V0 & 4095;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A1;
			c.S3 = (uint)(short)mem.ReadU16(c.V0 +  0); // lh   $s3, 0x0($v0)
			c.V0 = mem.ReadU32(c.A3 +  648); // lw   $v0, 0x288($a3)
			// macro-mult
			{
				var res = (long)((int)c.S3)*(long)((int) c.V0);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			// macro-mult
			{
				var res = (long)((int)c.T0)*(long)((int) c.A2);
				c.LO = (uint) res;
				c.HI = (uint) (res >> 32);
			}
			c.T0 = c.LO;
			if (c.V1 != 0) {
				unchecked {
					if (c.T0 == 0x80000000 && c.V1 == 0xffffffff) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint) ((int) c.T0 / (int) c.V1);
						c.HI = (uint) ((int) c.T0 % (int) c.V1);
					}
				}
			}
			c.V1 = c.LO;
			c.A0 = c.S4;
			c.A1 = c.SP + 64;
			mem.WriteU16(c.SP +  68, (ushort) 0); // sh   $zero, 0x44($sp)
			c.A2 = c.SP + 16;
			c.V1 = (uint)((int)c.V1 >> 16);
			mem.WriteU16(c.SP +  66, (ushort) c.V1); // sh   $v1, 0x42($sp)
			c.RA = 0x80013628;
			MediEvil_game.func_800A4880(c, m); // jal  0x800A4880
			c.V0 = mem.ReadU32(c.S4 +  20); // lw   $v0, 0x14($s4)
			c.V1 = mem.ReadU32(c.SP +  16); // lw   $v1, 0x10($sp)
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S4 +  20, c.V0);
			c.V0 = mem.ReadU32(c.S4 +  24); // lw   $v0, 0x18($s4)
			c.V1 = mem.ReadU32(c.SP +  20); // lw   $v1, 0x14($sp)
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S4 +  24, c.V0);
			c.V0 = mem.ReadU32(c.S4 +  28); // lw   $v0, 0x1c($s4)
			c.V1 = mem.ReadU32(c.SP +  24); // lw   $v1, 0x18($sp)
			c.A0 = mem.ReadU32(c.S0 - 9188); // lw   $a0, -0x23e4($s0)
			c.V0 = c.V0 + c.V1;
			mem.WriteU32(c.S4 +  28, c.V0);
			c.V0 = mem.ReadU32(c.A0 +  656); // lw   $v0, 0x290($a0)
			c.V0 = c.V0 - 1;
			if (c.V0 != 0) {
				mem.WriteU32(c.A0 +  656, c.V0);
			} else {
				mem.WriteU32(c.A0 +  656, c.V0);
				c.V0 = mem.ReadU32(c.A0 +  4); // lw   $v0, 0x4($a0)
				c.V1 = 4294967287U;
				c.V0 = c.V0 & c.V1;
				mem.WriteU32(c.A0 +  4, c.V0);
			}
		}
		c.S0 = 0x800F0000;
		c.A0 = mem.ReadU32(c.S0 - 4336); // lw   $a0, -0x10f0($s0)
		c.RA = 0x80013698;
		MediEvil_game.func_800A0B00(c, m); // jal  0x800A0B00
		c.V1 = mem.ReadU32(c.S0 - 4336); // lw   $v1, -0x10f0($s0)
		c.V0 = mem.ReadU16(c.V1 +  8); // lhu  $v0, 0x8($v1)
		c.V0 = c.V0 | 2;
		mem.WriteU16(c.V1 +  8, (ushort) c.V0); // sh   $v0, 0x8($v1)
		c.RA = 0x800136B4;
		MediEvil_game.func_800A0480(c, m); // jal  0x800A0480
		c.V0 = 0x800F0000;
		c.V0 = mem.ReadU32(c.V0 - 9292); // lw   $v0, -0x248c($v0)
		c.V0 = mem.ReadU16(c.V0 +  192); // lhu  $v0, 0xc0($v0)
		WriteControl(26, c.V0);
		c.RA = mem.ReadU32(c.SP +  128); // lw   $ra, 0x80($sp)
		c.S5 = mem.ReadU32(c.SP +  124); // lw   $s5, 0x7c($sp)
		c.S4 = mem.ReadU32(c.SP +  120); // lw   $s4, 0x78($sp)
		c.S3 = mem.ReadU32(c.SP +  116); // lw   $s3, 0x74($sp)
		c.S2 = mem.ReadU32(c.SP +  112); // lw   $s2, 0x70($sp)
		c.S1 = mem.ReadU32(c.SP +  108); // lw   $s1, 0x6c($sp)
		c.S0 = mem.ReadU32(c.SP +  104); // lw   $s0, 0x68($sp)
		c.SP = c.SP + 136;
	}
}
