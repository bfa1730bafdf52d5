using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl
{

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800158CC(CpuContext c, IMemory _m)
	{
		// The cast throws InvalidCastException for any IMemory that is not a PSMemory; every
		// routine here has this precondition.
		PSMemory m = (PSMemory)_m;
		c.V0 = 0x1F800000u; // lui $v0, 0x1F80
		c.V0 = m.ReadU32(c.V0 + 0x0A4); // lw $v0, 164($v0)
		// S0 and S1 are callee-saved and RA is overwritten by the calls, so all three are spilled
		// here and reloaded from the same slots before returning.
		c.SP = c.SP - 0x20; // addiu $sp, $sp, -32 (0xFFFFFFE0)
		m.WriteU32(c.SP + 0x18, c.RA); // sw $ra, 24($sp)
		m.WriteU32(c.SP + 0x14, c.S1); // sw $s1, 20($sp)
		m.WriteU32(c.SP + 0x10, c.S0); // sw $s0, 16($sp)
		c.S0 = m.ReadU32(c.V0 + 0x090); // lw $s0, 144($v0)
		c.A0 = m.ReadU32(c.S0 + 0x004); // lw $a0, 4($s0)
		// -1 marks word +8 as empty. func_8006820C runs with A1 = 1 only when the word holds
		// something else, and the word is then set back to -1, so a repeat skips that call.
		c.S1 = 0xFFFFFFFFu; // addiu $s1, $zero, -1 (0xFFFFFFFF)
		c.RA = 0x800158F8u; // jal 0x80057104
		MediEvil_game.func_80057104(c, m);
		c.A0 = m.ReadU32(c.S0 + 0x008); // lw $a0, 8($s0)
		if (c.A0 != c.S1) // bne $a0, $s1
		{
			c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
			c.RA = 0x80015910u; // jal 0x8006820C
			MediEvil_game.func_8006820C(c, m);
			m.WriteU32(c.S0 + 0x008, c.S1); // sw $s1, 8($s0)
		}
		c.RA = m.ReadU32(c.SP + 0x18); // lw $ra, 24($sp)
		c.S1 = m.ReadU32(c.SP + 0x14); // lw $s1, 20($sp)
		c.S0 = m.ReadU32(c.SP + 0x10); // lw $s0, 16($sp)
		c.SP = c.SP + 0x20; // addiu $sp, $sp, 32 (0x20)
		return; // jr $ra
	}

	/// <summary>
	/// After clearing the bits below, this acts on the signed byte at +0x5C of the structure whose
	/// address is at 0x1F8000A4. Values 6, 5, 7 and 9 each have a branch; any other value does
	/// nothing more.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80015928(CpuContext c, IMemory _m)
	{
		PSMemory m = (PSMemory)_m;
		c.SP = c.SP - 0x28; // addiu $sp, $sp, -40 (0xFFFFFFD8)
		m.WriteU32(c.SP + 0x14, c.S1); // sw $s1, 20($sp)
		c.S1 = 0x1F800000u; // lui $s1, 0x1F80
		c.V0 = m.ReadU32(c.S1 + 0x0A4); // lw $v0, 164($s1)
		c.V1 = 0x800F0000u; // lui $v1, 0x800F
		m.WriteU32(c.SP + 0x1C, c.S3); // sw $s3, 28($sp)
		// S3 is callee-saved, so the word loaded from 0x800EE978 survives the calls below.
		c.S3 = m.ReadU32(c.V1 - 0x1688); // lw $s3, -5768($v1)
		m.WriteU32(c.SP + 0x10, c.S0); // sw $s0, 16($sp)
		c.S0 = 0xFFFFFFFFu; // addiu $s0, $zero, -1 (0xFFFFFFFF)
		m.WriteU32(c.SP + 0x20, c.RA); // sw $ra, 32($sp)
		m.WriteU32(c.SP + 0x18, c.S2); // sw $s2, 24($sp)
		c.A0 = m.ReadU32(c.V0 + 0x040); // lw $a0, 64($v0)
		c.S2 = m.ReadU32(c.V0 + 0x090); // lw $s2, 144($v0)
		c.A1 = 0u; // addu $a1, $zero, $zero
		if (c.A0 != c.S0) // bne $a0, $s0
		{
			c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
			c.RA = 0x8001596Cu; // jal 0x8006820C
			MediEvil_game.func_8006820C(c, m);
			// The base pointer is reloaded because V0 is not preserved across the call.
			c.V0 = m.ReadU32(c.S1 + 0x0A4); // lw $v0, 164($s1)
			m.WriteU32(c.V0 + 0x040, c.S0); // sw $s0, 64($v0)
			c.A1 = 0u; // addu $a1, $zero, $zero
		}
		c.A0 = c.A1; // addu $a0, $a1, $zero
		// Clears bit 0 of the halfword at +0x1C in three 0x68-byte entries of the table at word
		// +0x20 of [block+4]. A0 steps 0, 0x68, 0xD0, so the halfwords touched are at +0x1C, +0x84
		// and +0xEC. func_80015C98 sets the same bits again.
		while (true)
		{
			ZalriVel.Runtime.Interrupts.Poll(c, m);
			c.V0 = m.ReadU32(c.S2 + 0x004); // lw $v0, 4($s2)
			c.V1 = m.ReadU32(c.V0 + 0x020); // lw $v1, 32($v0)
			c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1 (0x1)
			c.V1 = c.A0 + c.V1; // addu $v1, $a0, $v1
			c.V0 = m.ReadU16(c.V1 + 0x01C); // lhu $v0, 28($v1)
			c.V0 = c.V0 & 0xFFFEu; // andi $v0, $v0, 65534 (0xFFFE)
			m.WriteU16(c.V1 + 0x01C, (ushort)(c.V0)); // sh $v0, 28($v1)
			c.V0 = (uint)(c.A1 < 3u ? 1 : 0); // slti $v0, $a1, 3
			if (c.V0 == 0) // beq $v0, $zero
			{
				break;
			}
			c.A0 = c.A0 + 0x068; // addiu $a0, $a0, 104 (0x68)
		}
		c.A0 = c.A0 + 0x068; // addiu $a0, $a0, 104 (0x68)
		c.S0 = 0x1F800000u; // lui $s0, 0x1F80
		c.A1 = m.ReadU32(c.S0 + 0x0A4); // lw $a1, 164($s0)
		// lb sign-extends, so bytes 0x80 and above compare as negative, take the below-7 path and
		// match no case.
		c.V1 = (uint)(sbyte)m.ReadU8(c.A1 + 0x05C); // lb $v1, 92($a1)
		c.V0 = 6u; // addiu $v0, $zero, 6 (0x6)
		if (c.V1 == c.V0) // beq $v1, $v0
		{
			c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0); // slti $v0, $v1, 7
			c.A0 = 0u; // addu $a0, $zero, $zero
			c.RA = 0x80015A08u; // jal 0x800482FC
			MediEvil_game.func_800482FC(c, m);
			c.A0 = 6u; // addiu $a0, $zero, 6 (0x6)
			c.A1 = 0x800F0000u; // lui $a1, 0x800F
			c.A1 = c.A1 - 0x293C; // addiu $a1, $a1, -10556
			c.A2 = 1u; // addiu $a2, $zero, 1 (0x1)
			c.RA = 0x80015A1Cu; // jal 0x8004B54C
			MediEvil_game.func_8004B54C(c, m);
			c.V1 = m.ReadU32(c.S0 + 0x0A4); // lw $v1, 164($s0)
			c.A0 = m.ReadU32(c.V1 + 0x080); // lw $a0, 128($v1)
			c.V0 = 4096u; // addiu $v0, $zero, 4096 (0x1000)
			m.WriteU16(c.V1 + 0x030, (ushort)(c.V0)); // sh $v0, 48($v1)
			c.V0 = m.ReadU32(c.A0); // lw $v0, 0($a0)
			c.V1 = 0x00020000u; // lui $v1, 0x2
			// Sets bit 17 (0x00020000) of the first word of the object at base+0x80 and keeps its
			// other bits; the state-7 branch does the same.
			c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
			m.WriteU32(c.A0, c.V0); // sw $v0, 0($a0)
		}
		else
		{
			c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0); // slti $v0, $v1, 7
			if (c.V0 != 0)
			{
				c.V0 = 5u; // addiu $v0, $zero, 5 (0x5)
				if (c.V1 == c.V0) // beq $v1, $v0
				{
					// The halfword at +0x62 gets 60, and func_80015C98 acts only when it is 0. The
					// byte cleared at +0x5F of the object at +0x74 is the one func_80015C98
					// compares with 1.
					c.V0 = 0x3Cu; // addiu $v0, $zero, 60 (0x3C)
					c.V1 = m.ReadU32(c.A1 + 0x074); // lw $v1, 116($a1)
					m.WriteU16(c.A1 + 0x062, (ushort)(c.V0)); // sh $v0, 98($a1)
					m.WriteU8(c.V1 + 0x05F, (byte)(0)); // sb $zero, 95($v1)
				}
				else
				{
					c.V0 = 0x3Cu; // addiu $v0, $zero, 60 (0x3C)
				}
			}
			else
			{
				c.V0 = 7u; // addiu $v0, $zero, 7 (0x7)
				if (c.V1 == c.V0) // beq $v1, $v0
				{
					c.V0 = 9u; // addiu $v0, $zero, 9 (0x9)
					c.A0 = 1u; // addiu $a0, $zero, 1 (0x1)
					c.RA = 0x80015A3Cu; // jal 0x800482FC
					MediEvil_game.func_800482FC(c, m);
					c.A3 = 0u; // addu $a3, $zero, $zero
					c.V0 = 0x800F0000u; // lui $v0, 0x800F
					c.V1 = m.ReadU32(c.S0 + 0x0A4); // lw $v1, 164($s0)
					c.A1 = m.ReadU32(c.V0 - 0x25B8); // lw $a1, -9656($v0)
					c.A0 = c.V1 + 0x024; // addiu $a0, $v1, 36 (0x24)
					c.A2 = m.ReadU32(c.V1 + 0x080); // lw $a2, 128($v1)
					c.A1 = c.A1 + 0x024; // addiu $a1, $a1, 36 (0x24)
					c.A2 = c.A2 + 0x040; // addiu $a2, $a2, 64 (0x40)
					c.RA = 0x80015A60u; // jal 0x8003B088
					MediEvil_game.func_8003B088(c, m);
					c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
					c.A0 = m.ReadU32(c.V0 + 0x080); // lw $a0, 128($v0)
					c.V0 = m.ReadU32(c.A0); // lw $v0, 0($a0)
					c.V1 = 0x00020000u; // lui $v1, 0x2
					c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
					m.WriteU32(c.A0, c.V0); // sw $v0, 0($a0)
				}
				else
				{
					c.V0 = 9u; // addiu $v0, $zero, 9 (0x9)
					if (c.V1 == c.V0) // bne $v1, $v0
					{
						// Same first call and arguments as in func_80015DF0, but all three
						// halfwords of the block at 0x800F39C4 get 4096 here instead of a computed
						// value at +8.
						c.A0 = m.ReadU32(c.A1 + 0x080); // lw $a0, 128($a1)
						c.A1 = c.A1 + 0x010; // addiu $a1, $a1, 16 (0x10)
						c.A0 = c.A0 + 0x040; // addiu $a0, $a0, 64 (0x40)
						c.RA = 0x80015A94u; // jal 0x800A7A3C
						MediEvil_game.func_800A7A3C(c, m);
						c.V1 = 0x800F0000u; // lui $v1, 0x800F
						c.A0 = c.V1 + 0x39C4; // addiu $a0, $v1, 14788 (0x39C4)
						c.A1 = m.ReadU32(c.S0 + 0x0A4); // lw $a1, 164($s0)
						c.V0 = 4096u; // addiu $v0, $zero, 4096 (0x1000)
						m.WriteU16(c.V1 + 0x39C4, (ushort)(c.V0)); // sh $v0, 14788($v1)
						m.WriteU16(c.A0 + 0x008, (ushort)(c.V0)); // sh $v0, 8($a0)
						m.WriteU16(c.A0 + 0x010, (ushort)(c.V0)); // sh $v0, 16($a0)
						c.A1 = c.A1 + 0x010; // addiu $a1, $a1, 16 (0x10)
						c.RA = 0x80015AB8u; // jal 0x800A4F4C
						MediEvil_game.func_800A4F4C(c, m);
						// For each of bytes +0, +1, +2, +3, +10 and +11, the chain base+0x74, +4,
						// +0x20, +0x14 is walked again before bit 0 is cleared; the other bits are
						// kept.
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
						c.V0 = m.ReadU32(c.V0 + 0x004); // lw $v0, 4($v0)
						c.V0 = m.ReadU32(c.V0 + 0x020); // lw $v0, 32($v0)
						c.V1 = m.ReadU32(c.V0 + 0x014); // lw $v1, 20($v0)
						c.V0 = m.ReadU8(c.V1 + 0x000); // lbu $v0, 0($v1)
						c.V0 = c.V0 & 0xFEu; // andi $v0, $v0, 254 (0xFE)
						m.WriteU8(c.V1 + 0x000, (byte)(c.V0)); // sb $v0, 0($v1)
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
						c.V0 = m.ReadU32(c.V0 + 0x004); // lw $v0, 4($v0)
						c.V0 = m.ReadU32(c.V0 + 0x020); // lw $v0, 32($v0)
						c.V1 = m.ReadU32(c.V0 + 0x014); // lw $v1, 20($v0)
						c.V0 = m.ReadU8(c.V1 + 0x001); // lbu $v0, 1($v1)
						c.V0 = c.V0 & 0xFEu; // andi $v0, $v0, 254 (0xFE)
						m.WriteU8(c.V1 + 0x001, (byte)(c.V0)); // sb $v0, 1($v1)
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
						c.V0 = m.ReadU32(c.V0 + 0x004); // lw $v0, 4($v0)
						c.V0 = m.ReadU32(c.V0 + 0x020); // lw $v0, 32($v0)
						c.V1 = m.ReadU32(c.V0 + 0x014); // lw $v1, 20($v0)
						c.V0 = m.ReadU8(c.V1 + 0x002); // lbu $v0, 2($v1)
						c.V0 = c.V0 & 0xFEu; // andi $v0, $v0, 254 (0xFE)
						m.WriteU8(c.V1 + 0x002, (byte)(c.V0)); // sb $v0, 2($v1)
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
						c.V0 = m.ReadU32(c.V0 + 0x004); // lw $v0, 4($v0)
						c.V0 = m.ReadU32(c.V0 + 0x020); // lw $v0, 32($v0)
						c.V1 = m.ReadU32(c.V0 + 0x014); // lw $v1, 20($v0)
						c.V0 = m.ReadU8(c.V1 + 0x003); // lbu $v0, 3($v1)
						c.V0 = c.V0 & 0xFEu; // andi $v0, $v0, 254 (0xFE)
						m.WriteU8(c.V1 + 0x003, (byte)(c.V0)); // sb $v0, 3($v1)
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
						c.V0 = m.ReadU32(c.V0 + 0x004); // lw $v0, 4($v0)
						c.V0 = m.ReadU32(c.V0 + 0x020); // lw $v0, 32($v0)
						c.V1 = m.ReadU32(c.V0 + 0x014); // lw $v1, 20($v0)
						c.V0 = m.ReadU8(c.V1 + 0x00A); // lbu $v0, 10($v1)
						c.V0 = c.V0 & 0xFEu; // andi $v0, $v0, 254 (0xFE)
						m.WriteU8(c.V1 + 0x00A, (byte)(c.V0)); // sb $v0, 10($v1)
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
						c.V0 = m.ReadU32(c.V0 + 0x004); // lw $v0, 4($v0)
						c.V0 = m.ReadU32(c.V0 + 0x020); // lw $v0, 32($v0)
						c.V1 = m.ReadU32(c.V0 + 0x014); // lw $v1, 20($v0)
						c.V0 = m.ReadU8(c.V1 + 0x00B); // lbu $v0, 11($v1)
						c.V0 = c.V0 & 0xFEu; // andi $v0, $v0, 254 (0xFE)
						m.WriteU8(c.V1 + 0x00B, (byte)(c.V0)); // sb $v0, 11($v1)
						c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
						// Same call as in func_80015EDC_zl, but A1 is a fixed 200 instead of the
						// base word +0x28 minus 125.
						c.A1 = 200u; // addiu $a1, $zero, 200 (0xC8)
						c.A0 = m.ReadU32(c.V0 + 0x024); // lw $a0, 36($v0)
						c.A2 = m.ReadU32(c.V0 + 0x02C); // lw $a2, 44($v0)
						c.A3 = 1u; // addiu $a3, $zero, 1 (0x1)
						c.RA = 0x80015C20u; // jal 0x800485EC
						MediEvil_game.func_800485EC(c, m);
						// func_80015C98 calls func_8002EB88 with 1, 1, -1; here all three
						// arguments are 0.
						c.A0 = 0u; // addu $a0, $zero, $zero
						c.A1 = c.A0; // addu $a1, $a0, $zero
						c.A2 = c.A0; // addu $a2, $a0, $zero
						c.RA = 0x80015C30u; // jal 0x8002EB88
						MediEvil_game.func_8002EB88(c, m);
						c.A0 = m.ReadU32(c.S2 + 0x008); // lw $a0, 8($s2)
						if (c.A0 != 0xFFFFFFFFu)
						{
							c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
							c.RA = 0x80015C48u; // jal 0x8006820C
							MediEvil_game.func_8006820C(c, m);
							c.V0 = 0xFFFFFFFFu; // addiu $v0, $zero, -1 (0xFFFFFFFF)
							m.WriteU32(c.S2 + 0x008, c.V0); // sw $v0, 8($s2)
						}
						c.A0 = m.ReadU32(c.S3 + 0x00C); // lw $a0, 12($s3)
						c.S0 = 0xFFFFFFFFu; // addiu $s0, $zero, -1 (0xFFFFFFFF)
						if (c.A0 != c.S0)
						{
							c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
							c.RA = 0x80015C68u; // jal 0x8006820C
							MediEvil_game.func_8006820C(c, m);
							m.WriteU32(c.S3 + 0x00C, c.S0); // sw $s0, 12($s3)
						}
					}
				}
			}
		}
		c.RA = m.ReadU32(c.SP + 0x20); // lw $ra, 32($sp)
		c.S3 = m.ReadU32(c.SP + 0x1C); // lw $s3, 28($sp)
		c.S2 = m.ReadU32(c.SP + 0x18); // lw $s2, 24($sp)
		c.S1 = m.ReadU32(c.SP + 0x14); // lw $s1, 20($sp)
		c.S0 = m.ReadU32(c.SP + 0x10); // lw $s0, 16($sp)
		c.SP = c.SP + 0x28; // addiu $sp, $sp, 40 (0x28)
		return; // jr $ra
	}

	/// <summary>
	/// Always returns 0 in V0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80015C98(CpuContext c, IMemory _m)
	{
		PSMemory m = (PSMemory)_m;
		c.SP = c.SP - 0x28; // addiu $sp, $sp, -40 (0xFFFFFFD8)
		m.WriteU32(c.SP + 0x20, c.S2); // sw $s2, 32($sp)
		c.S2 = 0x1F800000u; // lui $s2, 0x1F80
		c.V0 = m.ReadU32(c.S2 + 0x0A4); // lw $v0, 164($s2)
		c.V1 = 0x800F0000u; // lui $v1, 0x800F
		m.WriteU32(c.SP + 0x24, c.RA); // sw $ra, 36($sp)
		m.WriteU32(c.SP + 0x1C, c.S1); // sw $s1, 28($sp)
		m.WriteU32(c.SP + 0x18, c.S0); // sw $s0, 24($sp)
		c.S0 = m.ReadU32(c.V0 + 0x090); // lw $s0, 144($v0)
		c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x062); // lh $v0, 98($v0)
		c.S1 = m.ReadU32(c.V1 - 0x1688); // lw $s1, -5768($v1)
		c.A0 = 1u; // addiu $a0, $zero, 1 (0x1)
		// The halfword is sign-extended and only exactly 0 passes; func_80015928 writes 60 to it
		// in state 5.
		if (c.V0 == 0)
		{
			c.A1 = c.A0; // addu $a1, $a0, $zero
			c.A2 = 0xFFFFFFFFu; // addiu $a2, $zero, -1 (0xFFFFFFFF)
			c.RA = 0x80015CD8u; // jal 0x8002EB88
			MediEvil_game.func_8002EB88(c, m);
			c.A0 = 0x7Cu; // addiu $a0, $zero, 124 (0x7C)
			c.A1 = 0u; // addiu $a1, $zero, 0
			c.A2 = c.A1; // addu $a2, $a1, $zero
			c.A3 = c.A1; // addu $a3, $a1, $zero
			// The fifth argument goes on the stack at SP+0x10 under the MIPS calling convention.
			m.WriteU32(c.SP + 0x10, 0u); // sw $zero, 16($sp)
			c.RA = 0x80015CF0u; // jal 0x80066E28
			MediEvil_game.func_80066E28(c, m);
			// The result replaces field +0xC of the word at 0x800EE978 each time this branch runs;
			// func_80015928 releases that field in state 9.
			m.WriteU32(c.S1 + 0x00C, c.V0); // sw $v0, 12($s1)
		}
		// A zero pointer in word +0 skips the comparison, since +0x28 is read through that
		// pointer.
		c.V1 = m.ReadU32(c.S0 + 0x000); // lw $v1, 0($s0)
		c.V0 = 0x1F800000u; // lui $v0, 0x1F80
		if (c.V1 != 0)
		{
			c.V0 = m.ReadU32(c.S2 + 0x0A4); // lw $v0, 164($s2)
			c.V0 = m.ReadU32(c.V0 + 0x008); // lw $v0, 8($v0)
			c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x058); // lh $v0, 88($v0)
			c.V1 = m.ReadU32(c.V1 + 0x028); // lw $v1, 40($v1)
			// Tests -h < w, both signed, with h the halfword at +0x58 of the object at base+0x08
			// and w word +0x28. For h = 200, w = -150: -200 < -150 is true.
			c.V0 = 0u - c.V0; // subu $v0, $zero, $v0
			c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt $v0, $v0, $v1
			c.A0 = 8u; // addiu $a0, $zero, 8 (0x8)
			if (c.V0 != 0)
			{
				c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
				c.RA = 0x80015D34u; // jal 0x80046D74
				MediEvil_game.func_80046D74(c, m);
				c.A0 = m.ReadU32(c.S0 + 0x008); // lw $a0, 8($s0)
				c.S1 = 0xFFFFFFFFu; // addiu $s1, $zero, -1 (0xFFFFFFFF)
				if (c.A0 != c.S1)
				{
					c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
					c.RA = 0x80015D4Cu; // jal 0x8006820C
					MediEvil_game.func_8006820C(c, m);
					m.WriteU32(c.S0 + 0x008, c.S1); // sw $s1, 8($s0)
				}
				c.A0 = 0x85u; // addiu $a0, $zero, 133 (0x85)
				c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
				c.RA = 0x80015D5Cu; // jal 0x80048548
				MediEvil_game.func_80048548(c, m);
			}
			// V0 is set back to 0x1F800000 because the calls above overwrite it, and the read
			// below needs that address on both paths.
			c.V0 = 0x1F800000u; // lui $v0, 0x1F80
		}
		c.V0 = m.ReadU32(c.V0 + 0x0A4); // lw $v0, 164($v0)
		c.V0 = m.ReadU32(c.V0 + 0x074); // lw $v0, 116($v0)
		c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0x05F); // lb $v1, 95($v0)
		c.V0 = 1u; // addiu $v0, $zero, 1 (0x1)
		if (c.V1 == c.V0)
		{
			c.A1 = 0u; // addu $a1, $zero, $zero
			c.A0 = c.A1; // addu $a0, $a1, $zero
			while (true)
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.V0 = m.ReadU32(c.S0 + 0x004); // lw $v0, 4($s0)
				c.V1 = m.ReadU32(c.V0 + 0x020); // lw $v1, 32($v0)
				c.A1 = c.A1 + 1u; // addiu $a1, $a1, 1 (0x1)
				c.V1 = c.A0 + c.V1; // addu $v1, $a0, $v1
				c.V0 = m.ReadU16(c.V1 + 0x01C); // lhu $v0, 28($v1)
				c.V0 = c.V0 | 0x0001u; // ori $v0, $v0, 1 (0x1)
				m.WriteU16(c.V1 + 0x01C, (ushort)(c.V0)); // sh $v0, 28($v1)
				c.V0 = (uint)(c.A1 < 3u ? 1 : 0); // slti $v0, $a1, 3
				if (c.V0 == 0) // beq $v0, $zero
				{
					break;
				}
				c.A0 = c.A0 + 0x068; // addiu $a0, $a0, 104 (0x68)
			}
			c.A0 = c.A0 + 0x068; // addiu $a0, $a0, 104 (0x68)
			// func_80048548(0x96, 1) runs only while field +8 is -1, and its result is stored
			// there. It does not run again until field +8 is set back to -1, as func_800158CC
			// does.
			c.V1 = m.ReadU32(c.S0 + 0x008); // lw $v1, 8($s0)
			c.V0 = 0xFFFFFFFFu; // addiu $v0, $zero, -1 (0xFFFFFFFF)
			c.A0 = 0x96u; // addiu $a0, $zero, 150 (0x96)
			if (c.V1 == c.V0)
			{
				c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
				c.RA = 0x80015DD0u; // jal 0x80048548
				MediEvil_game.func_80048548(c, m);
				m.WriteU32(c.S0 + 0x008, c.V0); // sw $v0, 8($s0)
			}
		}
		c.RA = m.ReadU32(c.SP + 0x24); // lw $ra, 36($sp)
		c.S2 = m.ReadU32(c.SP + 0x20); // lw $s2, 32($sp)
		c.S1 = m.ReadU32(c.SP + 0x1C); // lw $s1, 28($sp)
		c.S0 = m.ReadU32(c.SP + 0x18); // lw $s0, 24($sp)
		c.V0 = 0u; // addu $v0, $zero, $zero
		c.SP = c.SP + 0x28; // addiu $sp, $sp, 40 (0x28)
		return; // jr $ra
	}

	/// <summary>
	/// Computes a quotient from the same two values func_80015C98 compares and stores it at
	/// 0x800F39CC. When the quotient is 0 it calls func_80046D74(9, 1). Always returns 0 in V0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80015DF0(CpuContext c, IMemory _m)
	{
		PSMemory m = (PSMemory)_m;
		c.SP = c.SP - 0x20; // addiu $sp, $sp, -32 (0xFFFFFFE0)
		m.WriteU32(c.SP + 0x14, c.S1); // sw $s1, 20($sp)
		c.S1 = 0x1F800000u; // lui $s1, 0x1F80
		c.A1 = m.ReadU32(c.S1 + 0x0A4); // lw $a1, 164($s1)
		m.WriteU32(c.SP + 0x18, c.RA); // sw $ra, 24($sp)
		m.WriteU32(c.SP + 0x10, c.S0); // sw $s0, 16($sp)
		c.V0 = m.ReadU32(c.A1 + 0x090); // lw $v0, 144($a1)
		c.V0 = m.ReadU32(c.V0 + 0x000); // lw $v0, 0($v0)
		c.S0 = m.ReadU32(c.V0 + 0x028); // lw $s0, 40($v0)
		c.V0 = m.ReadU32(c.A1 + 0x008); // lw $v0, 8($a1)
		c.S0 = 0u - c.S0; // subu $s0, $zero, $s0
		c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x058); // lh $v0, 88($v0)
		// S0 = (-w << 12) / h, with w the word at +0x28 and h the signed halfword at +0x58,
		// truncated toward zero. For w = -100, h = 200: 409600 / 200 = 2048. For w = -200 the
		// result is 4096. The shift overflows 32 bits once |w| reaches 2^19.
		c.S0 = c.S0 << 12; // sll $s0, $s0, 12
		// C# integer division throws on a zero divisor. When the halfword at +0x58 is 0 the
		// division is skipped and S0 takes whatever LO last held.
		if (c.V0 != 0) // div $zero, $s0, $v0
		{
			// int.MinValue / -1 throws OverflowException in C#. This case gets quotient 0x80000000
			// and remainder 0 instead.
			if (c.S0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
			{
				c.LO = 0x80000000u;
				c.HI = 0u;
			}
			else
			{
				c.LO = (uint)((int)c.S0 / (int)c.V0);
				c.HI = (uint)((int)c.S0 % (int)c.V0);
			}
		}
		c.S0 = c.LO; // mflo $s0
		c.A0 = m.ReadU32(c.A1 + 0x080); // lw $a0, 128($a1)
		c.A0 = c.A0 + 0x040; // addiu $a0, $a0, 64 (0x40)
		c.A1 = c.A1 + 0x010; // addiu $a1, $a1, 16 (0x10)
		c.RA = 0x80015E48u; // jal 0x800A7A3C
		MediEvil_game.func_800A7A3C(c, m);
		c.V1 = 0x800F0000u; // lui $v1, 0x800F
		c.A0 = c.V1 + 0x39C4; // addiu $a0, $v1, 14788 (0x39C4)
		c.A1 = m.ReadU32(c.S1 + 0x0A4); // lw $a1, 164($s1)
		c.V0 = 4096u; // addiu $v0, $zero, 4096 (0x1000)
		m.WriteU16(c.V1 + 0x39C4, (ushort)(c.V0)); // sh $v0, 14788($v1)
		m.WriteU16(c.A0 + 0x010, (ushort)(c.V0)); // sh $v0, 16($a0)
		c.A1 = c.A1 + 0x010; // addiu $a1, $a1, 16 (0x10)
		// Only the low 16 bits of the quotient are stored, so quotients outside the short range
		// wrap. Of the block at 0x800F39C4 only halfwords +0, +8 and +16 are written; the rest
		// keep their contents. A0 still holds 0x800F39C4 for func_800A4F4C, so these stores must
		// stay between the two calls.
		m.WriteU16(c.A0 + 0x008, (ushort)(c.S0)); // sh $s0, 8($a0)
		c.RA = 0x80015E6Cu; // jal 0x800A4F4C
		MediEvil_game.func_800A4F4C(c, m);
		c.A0 = 9u; // addiu $a0, $zero, 9 (0x9)
		// Any numerator smaller in magnitude than h truncates to 0 and reaches this call. For w =
		// -1, h = 8192: 4096 / 8192 = 0.
		if (c.S0 == 0)
		{
			c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
			c.RA = 0x80015E7Cu; // jal 0x80046D74
			MediEvil_game.func_80046D74(c, m);
		}
		c.RA = m.ReadU32(c.SP + 0x18); // lw $ra, 24($sp)
		c.S1 = m.ReadU32(c.SP + 0x14); // lw $s1, 20($sp)
		c.S0 = m.ReadU32(c.SP + 0x10); // lw $s0, 16($sp)
		c.V0 = 0u; // addu $v0, $zero, $zero
		c.SP = c.SP + 0x20; // addiu $sp, $sp, 32 (0x20)
		return; // jr $ra
	}

	/// <summary>
	/// func_8004B54C gets 2, 0x800ED6BC and 60 here; state 6 of func_80015928 passes 6, 0x800ED6C4
	/// and 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80015E94(CpuContext c, IMemory _m)
	{
		PSMemory m = (PSMemory)_m;
		c.SP = c.SP - 0x18; // addiu $sp, $sp, -24 (0xFFFFFFE8)
		c.A0 = 46021u; // addiu $a0, $zero, 46021 (0xB3C5)
		m.WriteU32(c.SP + 0x10, c.RA); // sw $ra, 16($sp)
		c.A1 = 1u; // addiu $a1, $zero, 1 (0x1)
		c.RA = 0x80015EA8u; // jal 0x80049B64
		MediEvil_game.func_80049B64(c, m);
		c.A0 = c.V0; // addu $a0, $v0, $zero
		c.RA = 0x80015EB0u; // jal 0x80047F60
		MediEvil_game.func_80047F60(c, m);
		c.A0 = 2u; // addiu $a0, $zero, 2 (0x2)
		c.A1 = 0x800F0000u; // lui $a1, 0x800F
		c.A1 = c.A1 - 0x2944; // addiu $a1, $a1, -10564
		c.A2 = 0x3Cu; // addiu $a2, $zero, 60 (0x3C)
		c.RA = 0x80015EC4u; // jal 0x8004B54C
		MediEvil_game.func_8004B54C(c, m);
		c.RA = 0x80015ECCu; // jal 0x80047F98
		MediEvil_game.func_80047F98(c, m);
		c.RA = m.ReadU32(c.SP + 0x10); // lw $ra, 16($sp)
		c.SP = c.SP + 0x18; // addiu $sp, $sp, 24 (0x18)
		return; // jr $ra
	}

	/// <summary>
	/// Fills the block at base+0x90. The result of func_800101A8 is kept at +0x24, the ten results
	/// of func_80057190 at +0x50..+0x74, and the result of func_80025BD8 at +0x4C.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80015EDC_zl(CpuContext c, IMemory _m)
	{
		PSMemory m = (PSMemory)_m;
		// The 200-byte frame holds stack arguments at SP+0x10..0x1F, loop vectors at
		// SP+0x20..0x33, the record passed as A0 at SP+0x38..0x53, an 80-byte buffer at
		// SP+0x58..0xA7, and saved registers above.
		c.SP = c.SP - 0xC8; // addiu $sp, $sp, -200 (0xFFFFFF38)
		m.WriteU32(c.SP + 0xA8, c.S0); // sw $s0, 168($sp)
		c.S0 = 0x1F800000u; // lui $s0, 0x1F80
		c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
		m.WriteU32(c.SP + 0xC4, c.RA); // sw $ra, 196($sp)
		m.WriteU32(c.SP + 0xC0, c.S6); // sw $s6, 192($sp)
		m.WriteU32(c.SP + 0xBC, c.S5); // sw $s5, 188($sp)
		m.WriteU32(c.SP + 0xB8, c.S4); // sw $s4, 184($sp)
		m.WriteU32(c.SP + 0xB4, c.S3); // sw $s3, 180($sp)
		m.WriteU32(c.SP + 0xB0, c.S2); // sw $s2, 176($sp)
		m.WriteU32(c.SP + 0xAC, c.S1); // sw $s1, 172($sp)
		c.S1 = m.ReadU32(c.V0 + 0x090); // lw $s1, 144($v0)
		// S2 is the loop index. While still 0 it is also the fourth argument of func_800101A8.
		c.S2 = 0u; // addu $s2, $zero, $zero
		c.RA = 0x80015F14u; // jal 0x80047FC8
		MediEvil_game.func_80047FC8(c, m);
		c.A0 = 0u; // addu $a0, $zero, $zero
		c.RA = 0x80015F1Cu; // jal 0x800482FC
		MediEvil_game.func_800482FC(c, m);
		c.A0 = 1u; // addiu $a0, $zero, 1 (0x1)
		c.A1 = c.A0; // addu $a1, $a0, $zero
		c.RA = 0x80015F28u; // jal 0x80046D74
		MediEvil_game.func_80046D74(c, m);
		c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
		c.V1 = m.ReadU32(c.V0 + 0x024); // lw $v1, 36($v0)
		// State 6 of func_80015928 sets this halfword to 4096.
		m.WriteU16(c.V0 + 0x030, (ushort)(0)); // sh $zero, 48($v0)
		m.WriteU32(c.S1 + 0x008, c.V1); // sw $v1, 8($s1)
		c.V1 = m.ReadU32(c.V0 + 0x028); // lw $v1, 40($v0)
		c.S4 = c.SP + 0x28; // addiu $s4, $sp, 40 (0x28)
		m.WriteU32(c.S1 + 0x00C, c.V1); // sw $v1, 12($s1)
		c.V1 = m.ReadU32(c.V0 + 0x02C); // lw $v1, 44($v0)
		c.A1 = m.ReadU32(c.S1 + 0x00C); // lw $a1, 12($s1)
		c.A3 = 1u; // addiu $a3, $zero, 1 (0x1)
		m.WriteU32(c.S1 + 0x010, c.V1); // sw $v1, 16($s1)
		c.A0 = m.ReadU32(c.V0 + 0x024); // lw $a0, 36($v0)
		c.A2 = m.ReadU32(c.V0 + 0x02C); // lw $a2, 44($v0)
		c.A1 = c.A1 - 0x7D; // addiu $a1, $a1, -125 (0xFFFFFF83)
		c.RA = 0x80015F68u; // jal 0x800485EC
		MediEvil_game.func_800485EC(c, m);
		c.A1 = 0x80020000u; // lui $a1, 0x8002
		c.V0 = m.ReadU32(c.S0 + 0x0A4); // lw $v0, 164($s0)
		c.A1 = c.A1 - 0x32C0; // addiu $a1, $a1, -12992
		c.V0 = m.ReadU32(c.V0 + 0x070); // lw $v0, 112($v0)
		c.A2 = 2u; // addiu $a2, $zero, 2 (0x2)
		c.A0 = m.ReadU32(c.V0 + 0x000); // lw $a0, 0($v0)
		c.A3 = c.S2; // addu $a3, $s2, $zero
		c.RA = 0x80015F88u; // jal 0x800101A8
		func_800101A8(c, m);
		c.V1 = 0x80020000u; // lui $v1, 0x8002
		// The table at 0x8001FE54 has 8-byte entries: a word at +0 and a halfword at +4, which S6
		// points at.
		c.S5 = c.V1 - 0x1AC; // addiu $s5, $v1, -428 (0xFE54)
		m.WriteU32(c.S1 + 0x024, c.V0); // sw $v0, 36($s1)
		c.V1 = m.ReadU16(c.V0 + 0x00A); // lhu $v1, 10($v0)
		c.S6 = c.S5 + 0x004; // addiu $s6, $s5, 4 (0x4)
		c.V1 = c.V1 | 0x0040u; // ori $v1, $v1, 64 (0x40)
		m.WriteU16(c.V0 + 0x00A, (ushort)(c.V1)); // sh $v1, 10($v0)
		c.V0 = 0x1000u; // addiu $v0, $zero, 4096 (0x1000)
		m.WriteU32(c.S1 + 0x01C, c.V0); // sw $v0, 28($s1)
		c.V0 = 6u; // addiu $v0, $zero, 6 (0x6)
		// In this record, fields +0x3E and +0x40 are overwritten in the loop before func_80057190
		// is first called.
		m.WriteU8(c.SP + 0x38, (byte)(c.V0)); // sb $v0, 56($sp)
		c.V0 = 2u; // addiu $v0, $zero, 2 (0x2)
		m.WriteU8(c.SP + 0x39, (byte)(c.V0)); // sb $v0, 57($sp)
		c.V0 = 0x12u; // addiu $v0, $zero, 18 (0x12)
		m.WriteU8(c.SP + 0x3A, (byte)(c.V0)); // sb $v0, 58($sp)
		c.V0 = 3u; // addiu $v0, $zero, 3 (0x3)
		m.WriteU8(c.SP + 0x3B, (byte)(c.V0)); // sb $v0, 59($sp)
		c.V0 = 8u; // addiu $v0, $zero, 8 (0x8)
		m.WriteU16(c.SP + 0x3C, (ushort)(c.V0)); // sh $v0, 60($sp)
		c.V0 = 0x100u; // addiu $v0, $zero, 256 (0x100)
		m.WriteU16(c.SP + 0x3E, (ushort)(c.V0)); // sh $v0, 62($sp)
		c.V0 = 0x18u; // addiu $v0, $zero, 24 (0x18)
		m.WriteU16(c.SP + 0x40, (ushort)(c.V0)); // sh $v0, 64($sp)
		c.V0 = 0x8000u; // ori $v0, $zero, 32768 (0x8000)
		m.WriteU32(c.SP + 0x4C, c.V0); // sw $v0, 76($sp)
		c.V0 = 0x800F0000u; // lui $v0, 0x800F
		c.V0 = m.ReadU32(c.V0 - 0x226C); // lw $v0, -8812($v0)
		c.V1 = m.ReadU32(c.S0 + 0x0A4); // lw $v1, 164($s0)
		c.V0 = m.ReadU32(c.V0 + 0x4484); // lw $v0, 17540($v0)
		c.S3 = c.V1 + 0x024; // addiu $s3, $v1, 36 (0x24)
		m.WriteU32(c.SP + 0x50, c.V0); // sw $v0, 80($sp)
		m.WriteU16(c.S1 + 0x028, (ushort)(0)); // sh $zero, 40($s1)
		c.V0 = 0x66660000u; // lui $v0, 0x6666
		while (true)
		{
			ZalriVel.Runtime.Interrupts.Poll(c, m);
			// V0 is rebuilt to 0x66666667 on every pass because the loop body reuses it as
			// scratch.
			c.V0 = c.V0 | 0x6667u; // ori $v0, $v0, 26215 (0x6667)
			// Multiplying by 0x66666667 and shifting the high word right by 1 gives S2 / 5; the
			// sign term is 0 because S2 never goes below 0. V0 ends as (S2 % 5) * 8, so each of
			// the five 8-byte table entries is used twice over ten passes. For S2 = 7 the high
			// word is 2, shifted it is 1, the remainder is 2 and the offset is 16.
			long b = (long)(int)c.S2 * (long)(int)c.V0;
			c.LO = (uint)b;
			c.HI = (uint)(b >> 32);
			c.V0 = (uint)((int)c.S2 >> 31);
			c.T0 = c.HI; // mfhi $t0
			c.V1 = (uint)((int)c.T0 >> 1); // sra $v1, $t0, 1
			c.V1 = c.V1 - c.V0; // subu $v1, $v1, $v0
			c.V0 = c.V1 << 2; // sll $v0, $v1, 2
			c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
			c.V0 = c.S2 - c.V0; // subu $v0, $s2, $v0
			c.V0 = c.V0 << 3; // sll $v0, $v0, 3
			c.V1 = c.V0 + c.S5; // addu $v1, $v0, $s5
			c.V1 = m.ReadU32(c.V1 + 0x000); // lw $v1, 0($v1)
			c.V0 = c.V0 + c.S6; // addu $v0, $v0, $s6
			m.WriteU32(c.SP + 0x44, c.V1); // sw $v1, 68($sp)
			c.V1 = m.ReadU16(c.V0 + 0x000); // lhu $v1, 0($v0)
			c.V0 = 3u; // addiu $v0, $zero, 3 (0x3)
			m.WriteU16(c.SP + 0x40, (ushort)(c.V0)); // sh $v0, 64($sp)
			m.WriteU16(c.SP + 0x48, (ushort)(c.V1)); // sh $v1, 72($sp)
			c.RA = 0x80016058u; // jal 0x800A43B8
			MediEvil_game.func_800A43B8(c, m);
			// &0xF + 180 puts +0x3E in 180..195. The two &0xFFF values (0..4095) go to SP+0x20 and
			// SP+0x22, with SP+0x24 zero.
			c.V0 = c.V0 & 0x000F; // andi $v0, $v0, 15 (0xF)
			c.V0 = c.V0 + 0xB4u; // addiu $v0, $v0, 180 (0xB4)
			m.WriteU16(c.SP + 0x3E, (ushort)(c.V0)); // sh $v0, 62($sp)
			c.RA = 0x80016068u; // jal 0x800A43B8
			MediEvil_game.func_800A43B8(c, m);
			c.V0 = c.V0 & 0x0FFF; // andi $v0, $v0, 4095 (0xFFF)
			m.WriteU16(c.SP + 0x20, (ushort)(c.V0)); // sh $v0, 32($sp)
			c.RA = 0x80016074u; // jal 0x800A43B8
			MediEvil_game.func_800A43B8(c, m);
			c.V0 = c.V0 & 0x0FFF; // andi $v0, $v0, 4095 (0xFFF)
			m.WriteU16(c.SP + 0x22, (ushort)(c.V0)); // sh $v0, 34($sp)
			m.WriteU16(c.SP + 0x24, (ushort)(0)); // sh $zero, 36($sp)
			c.RA = 0x80016084u; // jal 0x800A43B8
			MediEvil_game.func_800A43B8(c, m);
			// Offsets from the base words +0x24, +0x28 and +0x2C: -7..+8 on the first and third,
			// -72..-57 on the second.
			c.V1 = m.ReadU32(c.S3 + 0x000); // lw $v1, 0($s3)
			c.V0 = c.V0 & 0x000F; // andi $v0, $v0, 15 (0xF)
			c.V1 = c.V1 - 0x7u; // addiu $v1, $v1, -7 (0xFFFFFFF9)
			c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
			m.WriteU32(c.SP + 0x28, c.V1); // sw $v1, 40($sp)
			c.RA = 0x8001609Cu; // jal 0x800A43B8
			MediEvil_game.func_800A43B8(c, m);
			c.V0 = c.V0 & 0x000F; // andi $v0, $v0, 15 (0xF)
			c.V1 = m.ReadU32(c.S3 + 0x004); // lw $v1, 4($s3)
			c.V0 = c.V0 - 0x48u; // addiu $v0, $v0, -72 (0xFFFFFFB8)
			c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
			m.WriteU32(c.SP + 0x2C, c.V1); // sw $v1, 44($sp)
			c.RA = 0x800160B4u; // jal 0x800A43B8
			MediEvil_game.func_800A43B8(c, m);
			c.A0 = c.SP + 0x38; // addiu $a0, $sp, 56 (0x38)
			// SP+0x28 is passed both as A1 and as A3.
			c.A1 = c.S4; // addu $a1, $s4, $zero
			c.A2 = c.SP + 0x20; // addiu $a2, $sp, 32 (0x20)
			c.A3 = c.S4; // addu $a3, $s4, $zero
			c.V1 = m.ReadU32(c.S3 + 0x008); // lw $v1, 8($s3)
			c.V0 = c.V0 & 0x000F; // andi $v0, $v0, 15 (0xF)
			c.V1 = c.V1 - 0x7u; // addiu $v1, $v1, -7 (0xFFFFFFF9)
			c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
			m.WriteU32(c.SP + 0x30, c.V1); // sw $v1, 48($sp)
			c.RA = 0x800160DCu; // jal 0x80057190
			MediEvil_game.func_80057190(c, m);
			// The index is taken before the increment, so results land at +0x50 + 4*i for i =
			// 0..9, the last at +0x74.
			c.V1 = c.S2 << 2; // sll $v1, $s2, 2
			c.S2 = c.S2 + 0x1u; // addiu $s2, $s2, 1 (0x1)
			c.V1 = c.S1 + c.V1; // addu $v1, $s1, $v1
			m.WriteU32(c.V1 + 0x050, c.V0); // sw $v0, 80($v1)
			c.V0 = (uint)((int)c.S2 < 10 ? 1 : 0); // slti $v0, $s2, 10
			if (c.V0 == 0) // beq $v0, $zero
			{
				break;
			}
			c.V0 = 0x66660000u; // lui $v0, 0x6666
		}
		c.V0 = 0x66660000u; // lui $v0, 0x6666
		c.A0 = 0x800F0000u; // lui $a0, 0x800F
		c.A0 = c.A0 - 0x263C; // addiu $a0, $a0, -9788
		// The buffer at SP+0x58 holds 80 bytes, up to the saved registers at SP+0xA8. The same
		// pointer and the count 10 go on to func_80025BD8.
		c.S0 = c.SP + 0x58; // addiu $s0, $sp, 88 (0x58)
		c.A1 = c.S0; // addu $a1, $s0, $zero
		c.A2 = 0xAu; // addiu $a2, $zero, 10 (0xA)
		c.A3 = 0x46u; // addiu $a3, $zero, 70 (0x46)
		c.V0 = c.A3; // addu $v0, $a3, $zero
		// Arguments five to eight go on the stack at SP+0x10..0x1C: 70, 0x800, 0 and 0. A3 is also
		// 70.
		m.WriteU32(c.SP + 0x10, c.V0); // sw $v0, 16($sp)
		c.V0 = 0x800u; // addiu $v0, $zero, 2048 (0x800)
		m.WriteU32(c.SP + 0x14, c.V0); // sw $v0, 20($sp)
		m.WriteU32(c.SP + 0x18, 0u); // sw $zero, 24($sp)
		m.WriteU32(c.SP + 0x1C, 0u); // sw $zero, 28($sp)
		c.RA = 0x8001612Cu; // jal 0x8005C354
		MediEvil_game.func_8005C354(c, m);
		c.A0 = c.S0; // addu $a0, $s0, $zero
		c.A1 = 0xAu; // addiu $a1, $zero, 10 (0xA)
		c.A2 = 0x80020000u; // lui $a2, 0x8002
		c.A2 = c.A2 - 0x1C8; // addiu $a2, $a2, -456 (0xFE38)
		c.RA = 0x80016140u; // jal 0x80025BD8
		MediEvil_game.func_80025BD8(c, m);
		c.V1 = c.S1 + 0x02C; // addiu $v1, $s1, 44 (0x2C)
		m.WriteU32(c.S1 + 0x04C, c.V0); // sw $v0, 76($s1)
		// The returned object's word +0xC is set to point at this block's +0x2C, which the stores
		// below fill.
		m.WriteU32(c.V0 + 0x00C, c.V1); // sw $v1, 12($v0)
		c.V0 = 0x1000u; // addiu $v0, $zero, 4096 (0x1000)
		m.WriteU32(c.S1 + 0x02C, c.V0); // sw $v0, 44($s1)
		m.WriteU32(c.S1 + 0x030, 0u); // sw $zero, 48($s1)
		m.WriteU32(c.S1 + 0x034, c.V0); // sw $v0, 52($s1)
		m.WriteU32(c.S1 + 0x038, 0u); // sw $zero, 56($s1)
		m.WriteU16(c.S1 + 0x03C, (ushort)(c.V0)); // sh $v0, 60($s1)
		c.V0 = m.ReadU32(c.S3 + 0x000); // lw $v0, 0($s3)
		m.WriteU32(c.S1 + 0x040, c.V0); // sw $v0, 64($s1)
		c.V0 = m.ReadU32(c.S3 + 0x004); // lw $v0, 4($s3)
		// +0x40..+0x48 get the base words +0x24, +0x28 and +0x2C, with 130 subtracted from the
		// middle one.
		c.V0 = c.V0 - 0x82u; // addiu $v0, $v0, -130 (0xFFFFFF7E)
		m.WriteU32(c.S1 + 0x044, c.V0); // sw $v0, 68($s1)
		c.V0 = m.ReadU32(c.S3 + 0x008); // lw $v0, 8($s3)
		m.WriteU32(c.S1 + 0x048, c.V0); // sw $v0, 72($s1)
		c.RA = m.ReadU32(c.SP + 0xC4); // lw $ra, 196($sp)
		c.S6 = m.ReadU32(c.SP + 0xC0); // lw $s6, 192($sp)
		c.S5 = m.ReadU32(c.SP + 0xBC); // lw $s5, 188($sp)
		c.S4 = m.ReadU32(c.SP + 0xB8); // lw $s4, 184($sp)
		c.S3 = m.ReadU32(c.SP + 0xB4); // lw $s3, 180($sp)
		c.S2 = m.ReadU32(c.SP + 0xB0); // lw $s2, 176($sp)
		c.S1 = m.ReadU32(c.SP + 0xAC); // lw $s1, 172($sp)
		c.S0 = m.ReadU32(c.SP + 0xA8); // lw $s0, 168($sp)
		c.SP = c.SP + 0xC8; // addiu $sp, $sp, 200 (0xC8)
		return; // jr $ra
	}

}
