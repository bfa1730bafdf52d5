using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    /// <summary>
    /// Each method runs one guest routine against the shared CPU context and emulated memory.
    /// Arguments arrive in A0-A3 with a fifth at SP+16, results leave in V0, and RA is loaded with
    /// the guest return address before each call, as the jal it replaces would.
    /// </summary>
    public static partial class MediEvil_ia
    {
        /// <summary>
        /// Proximity trigger for the object whose pointer sits at scratchpad 0x1F8000A4; it returns
        /// V0 = 0 on every path. The distance test is skipped when the sub-object at [[obj+0x90]+4]
        /// exists, its byte +0x36 is non-negative, and either the byte at [obj+0xC]+6 is not 2 or
        /// the sub-object's byte +0x5C is 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800116E0_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // Throws InvalidCastException if m is not a PSMemory; every method here relies on that
            // concrete type.
            PSMemory b = (PSMemory)m;
            // 0x1F800000 is the scratchpad base; word +0xA4 holds the object pointer that most
            // routines here start from.
            c.V0 = 528482304u; //lui         $v0,0x1F80
            c.V1 = b.ReadU32(c.V0 + 164u); //lw          $v1,0xA4($v0)
            c.SP -= 40u; //addiu       $sp,$sp,-0x28
            b.WriteU32(c.SP + 32u, c.RA); //sw          $ra,0x20($sp)
            c.V0 = b.ReadU32(c.V1 + 144u); //lw          $v0,0x90($v1)
            c.A0 = b.ReadU32(c.V0 + 4u); //lw          $a0,0x4($v0)
            if (c.A0 == 0u) goto L1; //beq         $a0,$zero,L1
            // This byte is read as signed, so values 0x80-0xFF count as negative and send control
            // to the distance test.
            c.V0 = (uint)((sbyte)b.ReadU8(c.A0 + 54u)); //lb          $v0,0x36($a0)
            if ((int)(c.V0) < 0) goto L1; //bltz        $v0,L1
            c.V0 = b.ReadU32(c.V1 + 12u); //lw          $v0,0xC($v1)
            c.V1 = b.ReadU8(c.V0 + 6u); //lbu         $v1,0x6($v0)
            c.V0 = 2u; //addiu       $v0,$zero,0x2
            if (c.V1 != c.V0) goto L2; //bne         $v1,$v0,L2
            c.V0 = 1u; //addiu       $v0,$zero,0x1
            c.V1 = (uint)((sbyte)b.ReadU8(c.A0 + 92u)); //lb          $v1,0x5C($a0)
            if (c.V1 == c.V0) goto L0; //beq         $v1,$v0,L0
            goto L1; //b           L1
            L2: ;
            c.V0 = 1u; //addiu       $v0,$zero,0x1
            goto L0; //b           L0
            L1: ;
            c.V1 = 528482304u; //lui         $v1,0x1F80
            c.V0 = 2148466688u; //lui         $v0,0x800F
            // 0x800F0000 - 0x24C4 = 0x800EDB3C. The word there points to a holder whose +0x530
            // pointer gives the reference position at +0x24/+0x28/+0x2C.
            c.A0 = b.ReadU32(c.V0 - 9412u); //lw          $a0,-0x24C4($v0)
            c.A1 = b.ReadU32(c.V1 + 164u); //lw          $a1,0xA4($v1)
            c.V1 = b.ReadU32(c.A0 + 1328u); //lw          $v1,0x530($a0)
            c.V0 = b.ReadU32(c.A1 + 36u); //lw          $v0,0x24($a1)
            c.V1 = b.ReadU32(c.V1 + 36u); //lw          $v1,0x24($v1)
            c.V0 = c.V0 - c.V1; //subu        $v0,$v0,$v1
            // Each axis difference is squared as a signed 32-bit value. Only LO is used
            // afterwards, so each square is kept modulo 2^32. The differences themselves are also
            // spilled to SP+16..SP+24.
            ulong MULT022 = (ulong)((long)((int)(c.V0)) * (long)((int)(c.V0)));
            c.LO = (uint)(MULT022); c.HI = (uint)(MULT022 >> 32); //mult        $v0,$v0
            b.WriteU32(c.SP + 16u, c.V0); //sw          $v0,0x10($sp)
            c.V1 = b.ReadU32(c.A0 + 1328u); //lw          $v1,0x530($a0)
            c.V0 = b.ReadU32(c.A1 + 40u); //lw          $v0,0x28($a1)
            c.V1 = b.ReadU32(c.V1 + 40u); //lw          $v1,0x28($v1)
            c.A3 = c.LO; //mflo        $a3
            c.V0 = c.V0 - c.V1; //subu        $v0,$v0,$v1
            ulong MULT023 = (ulong)((long)((int)(c.V0)) * (long)((int)(c.V0)));
            c.LO = (uint)(MULT023); c.HI = (uint)(MULT023 >> 32); //mult        $v0,$v0
            b.WriteU32(c.SP + 20u, c.V0); //sw          $v0,0x14($sp)
            c.V1 = b.ReadU32(c.A0 + 1328u); //lw          $v1,0x530($a0)
            c.V1 = b.ReadU32(c.V1 + 44u); //lw          $v1,0x2C($v1)
            c.V0 = b.ReadU32(c.A1 + 44u); //lw          $v0,0x2C($a1)
            c.A2 = c.LO; //mflo        $a2
            c.V0 = c.V0 - c.V1; //subu        $v0,$v0,$v1
            ulong MULT024 = (ulong)((long)((int)(c.V0)) * (long)((int)(c.V0)));
            c.LO = (uint)(MULT024); c.HI = (uint)(MULT024 >> 32); //mult        $v0,$v0
            b.WriteU32(c.SP + 24u, c.V0); //sw          $v0,0x18($sp)
            c.V0 = c.A3 + c.A2; //addu        $v0,$a3,$a2
            c.V1 = c.LO; //mflo        $v1
            c.V0 = c.V0 + c.V1; //addu        $v0,$v0,$v1
            // This is a signed test against 14400 = 120 * 120, so it passes only when the distance
            // is under 120. Example: dx=100, dy=60, dz=0 gives 10000+3600 = 13600, which passes;
            // dx=120 alone gives exactly 14400, which fails.
            c.V0 = (int)(c.V0) < 14400 ? 1u : 0u; //slti        $v0,$v0,0x3840
            if (c.V0 == 0u) goto L4; //beq         $v0,$zero,L4
            c.A0 = c.A1; //or          $a0,$a1,$zero
            c.V0 = b.ReadU32(c.A1 + 76u); //lw          $v0,0x4C($a1)
            // Bit 0x8000 of word +0x4C is set before func_8004847C is called with A0 = object and
            // A1 = 3.
            c.V0 = c.V0 | 32768u; //ori         $v0,$v0,0x8000
            b.WriteU32(c.A1 + 76u, c.V0); //sw          $v0,0x4C($a1)
            c.A1 = 3u; //addiu       $a1,$zero,0x3
            c.RA = 2147555296u; //jal         0x8004847C
            MediEvil_game.func_8004847C(c, m);
            goto L3; //b           L3
            L4: ;
            // Out of range, A0 still ends up holding the object pointer, but no call is made and
            // the flag word is left unchanged.
            c.A0 = c.A1; //or          $a0,$a1,$zero
            L3: ;
            L0: ;
            c.RA = b.ReadU32(c.SP + 32u); //lw          $ra,0x20($sp)
            c.V0 = 0u; //or          $v0,$zero,$zero
            c.SP = c.SP + 40u; //addiu       $sp,$sp,0x28
        }
        /// <summary>
        /// Runs the same distance test and flag update as the second half of func_800116E0_ia, but
        /// the caller supplies the holder in A0 and the object in A1. It never lowers SP: it writes
        /// SP+16..SP+24, reloads RA from SP+32 and adds 40, so it must be entered with a 40-byte
        /// frame already laid out as in func_800116E0_ia.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011750_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V1 = b.ReadU32(c.A0 + 1328u); //lw          $v1,0x530($a0)
            c.V0 = b.ReadU32(c.A1 + 36u); //lw          $v0,0x24($a1)
            c.V1 = b.ReadU32(c.V1 + 36u); //lw          $v1,0x24($v1)
            c.V0 = c.V0 - c.V1; //subu        $v0,$v0,$v1
            ulong MULT025 = (ulong)((long)((int)(c.V0)) * (long)((int)(c.V0)));
            c.LO = (uint)(MULT025); c.HI = (uint)(MULT025 >> 32); //mult        $v0,$v0
            b.WriteU32(c.SP + 16u, c.V0); //sw          $v0,0x10($sp)
            c.V1 = b.ReadU32(c.A0 + 1328u); //lw          $v1,0x530($a0)
            c.V0 = b.ReadU32(c.A1 + 40u); //lw          $v0,0x28($a1)
            c.V1 = b.ReadU32(c.V1 + 40u); //lw          $v1,0x28($v1)
            c.A3 = c.LO; //mflo        $a3
            c.V0 = c.V0 - c.V1; //subu        $v0,$v0,$v1
            ulong MULT026 = (ulong)((long)((int)(c.V0)) * (long)((int)(c.V0)));
            c.LO = (uint)(MULT026); c.HI = (uint)(MULT026 >> 32); //mult        $v0,$v0
            b.WriteU32(c.SP + 20u, c.V0); //sw          $v0,0x14($sp)
            c.V1 = b.ReadU32(c.A0 + 1328u); //lw          $v1,0x530($a0)
            c.V1 = b.ReadU32(c.V1 + 44u); //lw          $v1,0x2C($v1)
            c.V0 = b.ReadU32(c.A1 + 44u); //lw          $v0,0x2C($a1)
            c.A2 = c.LO; //mflo        $a2
            c.V0 = c.V0 - c.V1; //subu        $v0,$v0,$v1
            ulong MULT027 = (ulong)((long)((int)(c.V0)) * (long)((int)(c.V0)));
            c.LO = (uint)(MULT027); c.HI = (uint)(MULT027 >> 32); //mult        $v0,$v0
            b.WriteU32(c.SP + 24u, c.V0); //sw          $v0,0x18($sp)
            c.V0 = c.A3 + c.A2; //addu        $v0,$a3,$a2
            c.V1 = c.LO; //mflo        $v1
            c.V0 = c.V0 + c.V1; //addu        $v0,$v0,$v1
            c.V0 = (int)(c.V0) < 14400 ? 1u : 0u; //slti        $v0,$v0,0x3840
            if (c.V0 == 0u) goto L6; //beq         $v0,$zero,L6
            c.A0 = c.A1; //or          $a0,$a1,$zero
            c.V0 = b.ReadU32(c.A1 + 76u); //lw          $v0,0x4C($a1)
            c.V0 = c.V0 | 32768u; //ori         $v0,$v0,0x8000
            b.WriteU32(c.A1 + 76u, c.V0); //sw          $v0,0x4C($a1)
            c.A1 = 3u; //addiu       $a1,$zero,0x3
            c.RA = 2147555296u; //jal         0x8004847C
            MediEvil_game.func_8004847C(c, m);
            goto L5; //b           L5
            L6: ;
            c.A0 = c.A1; //or          $a0,$a1,$zero
            L5: ;
            c.RA = b.ReadU32(c.SP + 32u); //lw          $ra,0x20($sp)
            c.V0 = 0u; //or          $v0,$zero,$zero
            c.SP = c.SP + 40u; //addiu       $sp,$sp,0x28
        }
        /// <summary>
        /// Copies the scratchpad object's X/Y/Z words (+0x24/+0x28/+0x2C) into the record
        /// [[S0+4]+0x90] at offsets 0/4/8, where S0 = [obj+0x90]. It then passes them to
        /// func_800485EC with A3 = 1, between calls to func_80047F60 and func_80047F98. Finally it
        /// stores the low 16 bits of each coordinate at [[S0+4]+0xC] offsets 0x14/0x16/0x18.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F0_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.SP -= 48u; //addiu       $sp,$sp,-0x30
            // S1 keeps the scratchpad base so the object pointer can be reloaded after
            // func_80047F60. S0 and S1 are saved here and restored before return.
            b.WriteU32(c.SP + 36u, c.S1); //sw          $s1,0x24($sp)
            c.S1 = 528482304u; //lui         $s1,0x1F80
            c.V1 = b.ReadU32(c.S1 + 164u); //lw          $v1,0xA4($s1)
            b.WriteU32(c.SP + 40u, c.RA); //sw          $ra,0x28($sp)
            b.WriteU32(c.SP + 32u, c.S0); //sw          $s0,0x20($sp)
            c.A0 = b.ReadU32(c.V1 + 36u); //lw          $a0,0x24($v1)
            c.S0 = b.ReadU32(c.V1 + 144u); //lw          $s0,0x90($v1)
            // The coordinates are kept in the frame at SP+16/20/24 because the calls below may
            // overwrite A0-A3.
            b.WriteU32(c.SP + 16u, c.A0); //sw          $a0,0x10($sp)
            c.V0 = b.ReadU32(c.V1 + 40u); //lw          $v0,0x28($v1)
            b.WriteU32(c.SP + 20u, c.V0); //sw          $v0,0x14($sp)
            c.V0 = b.ReadU32(c.V1 + 44u); //lw          $v0,0x2C($v1)
            b.WriteU32(c.SP + 24u, c.V0); //sw          $v0,0x18($sp)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 144u); //lw          $v1,0x90($v0)
            b.WriteU32(c.V1, c.A0); //sw          $a0,0x0($v1)
            c.V0 = b.ReadU32(c.SP + 20u); //lw          $v0,0x14($sp)
            b.WriteU32(c.V1 + 4u, c.V0); //sw          $v0,0x4($v1)
            // Bit 0x2 of the halfword at record+0x10 decides where Y comes from. When set, Y is
            // re-read from the object after func_80047F60 returns; when clear, the copy taken
            // before the call is used.
            c.V0 = b.ReadU16(c.V1 + 16u); //lh          $v0,0x10($v1)
            c.A0 = b.ReadU32(c.SP + 24u); //lw          $a0,0x18($sp)
            c.V0 = c.V0 & 2u; //andi        $v0,$v0,0x2
            // The Z store runs on both paths, as it did in the branch delay slot, so record+8 is
            // always written before either call.
            if (c.V0 == 0u) { b.WriteU32(c.V1 + 8u, c.A0); goto L0; } //beq         $v0,$zero,L0
            b.WriteU32(c.V1 + 8u, c.A0); //sw          $a0,0x8($v1)
            c.A0 = b.ReadU32(c.S0 + 4u); //lw          $a0,0x4($s0)
            c.RA = 2147555436u; //jal         0x80047F60
            MediEvil_game.func_80047F60(c, m);
            c.A0 = b.ReadU32(c.SP + 16u); //lw          $a0,0x10($sp)
            c.V0 = b.ReadU32(c.S1 + 164u); //lw          $v0,0xA4($s1)
            c.A2 = b.ReadU32(c.SP + 24u); //lw          $a2,0x18($sp)
            c.A1 = b.ReadU32(c.V0 + 40u); //lw          $a1,0x28($v0)
            goto L1; //b           L1
            L0: ;
            c.A0 = b.ReadU32(c.S0 + 4u); //lw          $a0,0x4($s0)
            c.RA = 2147555472u; //jal         0x80047F60
            MediEvil_game.func_80047F60(c, m);
            c.A0 = b.ReadU32(c.SP + 16u); //lw          $a0,0x10($sp)
            c.A1 = b.ReadU32(c.SP + 20u); //lw          $a1,0x14($sp)
            c.A2 = b.ReadU32(c.SP + 24u); //lw          $a2,0x18($sp)
            L1: ;
            c.A3 = 1u; //addiu       $a3,$zero,0x1
            c.RA = 2147555492u; //jal         0x800485EC
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147555500u; //jal         0x80047F98
            MediEvil_game.func_80047F98(c, m);
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 12u); //lw          $v1,0xC($v0)
            c.V0 = b.ReadU16(c.SP + 16u); //lh          $v0,0x10($sp)
            // Only the low 16 bits survive: an X of 0x00012345 stores 0x2345.
            b.WriteU16(c.V1 + 20u, (ushort)(c.V0)); //sh          $v0,0x14($v1)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 12u); //lw          $v1,0xC($v0)
            c.V0 = b.ReadU16(c.SP + 20u); //lh          $v0,0x14($sp)
            b.WriteU16(c.V1 + 22u, (ushort)(c.V0)); //sh          $v0,0x16($v1)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 12u); //lw          $v1,0xC($v0)
            c.V0 = b.ReadU16(c.SP + 24u); //lh          $v0,0x18($sp)
            b.WriteU16(c.V1 + 24u, (ushort)(c.V0)); //sh          $v0,0x18($v1)
            c.RA = b.ReadU32(c.SP + 40u); //lw          $ra,0x28($sp)
            c.S1 = b.ReadU32(c.SP + 36u); //lw          $s1,0x24($sp)
            c.S0 = b.ReadU32(c.SP + 32u); //lw          $s0,0x20($sp)
            c.SP = c.SP + 48u; //addiu       $sp,$sp,0x30
        }
        /// <summary>
        /// This is func_800117F0_ia from its second instruction on. SP is never lowered here, yet
        /// the saves go to SP+32..SP+40 and SP is raised by 48 at the end, so the caller must
        /// already have reserved the 48-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F4_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            b.WriteU32(c.SP + 36u, c.S1); //sw          $s1,0x24($sp)
            c.S1 = 528482304u; //lui         $s1,0x1F80
            c.V1 = b.ReadU32(c.S1 + 164u); //lw          $v1,0xA4($s1)
            b.WriteU32(c.SP + 40u, c.RA); //sw          $ra,0x28($sp)
            b.WriteU32(c.SP + 32u, c.S0); //sw          $s0,0x20($sp)
            c.A0 = b.ReadU32(c.V1 + 36u); //lw          $a0,0x24($v1)
            c.S0 = b.ReadU32(c.V1 + 144u); //lw          $s0,0x90($v1)
            b.WriteU32(c.SP + 16u, c.A0); //sw          $a0,0x10($sp)
            c.V0 = b.ReadU32(c.V1 + 40u); //lw          $v0,0x28($v1)
            b.WriteU32(c.SP + 20u, c.V0); //sw          $v0,0x14($sp)
            c.V0 = b.ReadU32(c.V1 + 44u); //lw          $v0,0x2C($v1)
            b.WriteU32(c.SP + 24u, c.V0); //sw          $v0,0x18($sp)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 144u); //lw          $v1,0x90($v0)
            b.WriteU32(c.V1, c.A0); //sw          $a0,0x0($v1)
            c.V0 = b.ReadU32(c.SP + 20u); //lw          $v0,0x14($sp)
            b.WriteU32(c.V1 + 4u, c.V0); //sw          $v0,0x4($v1)
            c.V0 = b.ReadU16(c.V1 + 16u); //lh          $v0,0x10($v1)
            c.A0 = b.ReadU32(c.SP + 24u); //lw          $a0,0x18($sp)
            c.V0 = c.V0 & 2u; //andi        $v0,$v0,0x2
            if (c.V0 == 0u) { b.WriteU32(c.V1 + 8u, c.A0); goto L2; } //beq         $v0,$zero,L2
            b.WriteU32(c.V1 + 8u, c.A0); //sw          $a0,0x8($v1)
            c.A0 = b.ReadU32(c.S0 + 4u); //lw          $a0,0x4($s0)
            c.RA = 2147555436u; //jal         0x80047F60
            MediEvil_game.func_80047F60(c, m);
            c.A0 = b.ReadU32(c.SP + 16u); //lw          $a0,0x10($sp)
            c.V0 = b.ReadU32(c.S1 + 164u); //lw          $v0,0xA4($s1)
            c.A2 = b.ReadU32(c.SP + 24u); //lw          $a2,0x18($sp)
            c.A1 = b.ReadU32(c.V0 + 40u); //lw          $a1,0x28($v0)
            goto L3; //b           L3
            L2: ;
            c.A0 = b.ReadU32(c.S0 + 4u); //lw          $a0,0x4($s0)
            c.RA = 2147555472u; //jal         0x80047F60
            MediEvil_game.func_80047F60(c, m);
            c.A0 = b.ReadU32(c.SP + 16u); //lw          $a0,0x10($sp)
            c.A1 = b.ReadU32(c.SP + 20u); //lw          $a1,0x14($sp)
            c.A2 = b.ReadU32(c.SP + 24u); //lw          $a2,0x18($sp)
            L3: ;
            c.A3 = 1u; //addiu       $a3,$zero,0x1
            c.RA = 2147555492u; //jal         0x800485EC
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147555500u; //jal         0x80047F98
            MediEvil_game.func_80047F98(c, m);
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 12u); //lw          $v1,0xC($v0)
            c.V0 = b.ReadU16(c.SP + 16u); //lh          $v0,0x10($sp)
            b.WriteU16(c.V1 + 20u, (ushort)(c.V0)); //sh          $v0,0x14($v1)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 12u); //lw          $v1,0xC($v0)
            c.V0 = b.ReadU16(c.SP + 20u); //lh          $v0,0x14($sp)
            b.WriteU16(c.V1 + 22u, (ushort)(c.V0)); //sh          $v0,0x16($v1)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 12u); //lw          $v1,0xC($v0)
            c.V0 = b.ReadU16(c.SP + 24u); //lh          $v0,0x18($sp)
            b.WriteU16(c.V1 + 24u, (ushort)(c.V0)); //sh          $v0,0x18($v1)
            c.RA = b.ReadU32(c.SP + 40u); //lw          $ra,0x28($sp)
            c.S1 = b.ReadU32(c.SP + 36u); //lw          $s1,0x24($sp)
            c.S0 = b.ReadU32(c.SP + 32u); //lw          $s0,0x20($sp)
            c.SP = c.SP + 48u; //addiu       $sp,$sp,0x30
        }
        /// <summary>
        /// Copies the scratchpad object's X/Y/Z words into the record [[[obj+0x90]+4]+0x90] at
        /// offsets 0/4/8, with no calls and no stack use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011908(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = 528482304u; //lui         $v0,0x1F80
            c.A0 = b.ReadU32(c.V0 + 164u); //lw          $a0,0xA4($v0)
            c.V0 = b.ReadU32(c.A0 + 144u); //lw          $v0,0x90($a0)
            c.V0 = b.ReadU32(c.V0 + 4u); //lw          $v0,0x4($v0)
            c.V1 = b.ReadU32(c.V0 + 144u); //lw          $v1,0x90($v0)
            c.V0 = b.ReadU32(c.A0 + 36u); //lw          $v0,0x24($a0)
            b.WriteU32(c.V1, c.V0); //sw          $v0,0x0($v1)
            c.V0 = b.ReadU32(c.A0 + 40u); //lw          $v0,0x28($a0)
            b.WriteU32(c.V1 + 4u, c.V0); //sw          $v0,0x4($v1)
            c.V0 = b.ReadU32(c.A0 + 44u); //lw          $v0,0x2C($a0)
            b.WriteU32(c.V1 + 8u, c.V0); //sw          $v0,0x8($v1)
        }
        /// <summary>
        /// Works like func_800117F0_ia without the flag test: Y always comes from the copy taken
        /// before the calls. Afterwards the full 32-bit X/Y/Z go to offsets 0x14/0x18/0x1C of
        /// [[[obj+0x90]+4]+0x90]. Nothing is written to offsets 0/4/8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001194C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = 528482304u; //lui         $v0,0x1F80
            c.V1 = b.ReadU32(c.V0 + 164u); //lw          $v1,0xA4($v0)
            c.SP -= 40u; //addiu       $sp,$sp,-0x28
            b.WriteU32(c.SP + 36u, c.RA); //sw          $ra,0x24($sp)
            b.WriteU32(c.SP + 32u, c.S0); //sw          $s0,0x20($sp)
            c.V0 = b.ReadU32(c.V1 + 36u); //lw          $v0,0x24($v1)
            c.S0 = b.ReadU32(c.V1 + 144u); //lw          $s0,0x90($v1)
            b.WriteU32(c.SP + 16u, c.V0); //sw          $v0,0x10($sp)
            c.V0 = b.ReadU32(c.V1 + 40u); //lw          $v0,0x28($v1)
            b.WriteU32(c.SP + 20u, c.V0); //sw          $v0,0x14($sp)
            c.V0 = b.ReadU32(c.V1 + 44u); //lw          $v0,0x2C($v1)
            b.WriteU32(c.SP + 24u, c.V0); //sw          $v0,0x18($sp)
            c.A0 = b.ReadU32(c.S0 + 4u); //lw          $a0,0x4($s0)
            c.RA = 2147555728u; //jal         0x80047F60
            MediEvil_game.func_80047F60(c, m);
            c.A0 = b.ReadU32(c.SP + 16u); //lw          $a0,0x10($sp)
            c.A1 = b.ReadU32(c.SP + 20u); //lw          $a1,0x14($sp)
            c.A2 = b.ReadU32(c.SP + 24u); //lw          $a2,0x18($sp)
            c.A3 = 1u; //addiu       $a3,$zero,0x1
            c.RA = 2147555748u; //jal         0x800485EC
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147555756u; //jal         0x80047F98
            MediEvil_game.func_80047F98(c, m);
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 144u); //lw          $v1,0x90($v0)
            c.V0 = b.ReadU32(c.SP + 16u); //lw          $v0,0x10($sp)
            b.WriteU32(c.V1 + 20u, c.V0); //sw          $v0,0x14($v1)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 144u); //lw          $v1,0x90($v0)
            c.V0 = b.ReadU32(c.SP + 20u); //lw          $v0,0x14($sp)
            b.WriteU32(c.V1 + 24u, c.V0); //sw          $v0,0x18($v1)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            c.V1 = b.ReadU32(c.V0 + 144u); //lw          $v1,0x90($v0)
            c.V0 = b.ReadU32(c.SP + 24u); //lw          $v0,0x18($sp)
            b.WriteU32(c.V1 + 28u, c.V0); //sw          $v0,0x1C($v1)
            c.RA = b.ReadU32(c.SP + 36u); //lw          $ra,0x24($sp)
            c.S0 = b.ReadU32(c.SP + 32u); //lw          $s0,0x20($sp)
            c.SP = c.SP + 40u; //addiu       $sp,$sp,0x28
        }
        /// <summary>
        /// Calls func_80066E28 with A0 = 0x58 and every other argument zero, including the fifth at
        /// SP+16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011A04_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.SP -= 32u; //addiu       $sp,$sp,-0x20
            c.A0 = 88u; //addiu       $a0,$zero,0x58
            c.A1 = 0u; //or          $a1,$zero,$zero
            c.A2 = c.A1; //or          $a2,$a1,$zero
            c.A3 = c.A1; //or          $a3,$a1,$zero
            b.WriteU32(c.SP + 24u, c.RA); //sw          $ra,0x18($sp)
            // The fifth argument goes on the stack at SP+16, just above the 16 bytes reserved for
            // A0-A3.
            b.WriteU32(c.SP + 16u, 0u); //sw          $zero,0x10($sp)
            c.RA = 2147555876u; //jal         0x80066E28
            MediEvil_game.func_80066E28(c, m);
            c.RA = b.ReadU32(c.SP + 24u); //lw          $ra,0x18($sp)
            c.SP = c.SP + 32u; //addiu       $sp,$sp,0x20
            return;
        }
        /// <summary>
        /// Guarded call on the counter word at +4 of the record pointed to by 0x800EE978
        /// (0x800F0000 - 0x1688). A positive value returns at once. Zero or negative calls
        /// func_80066E28(0x90, 0, 0, 0, 0) and then sets the counter to 30, so the call cannot
        /// repeat until the counter is back at 0 or below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011A34_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.SP -= 32u; //addiu       $sp,$sp,-0x20
            c.V0 = 2148466688u; //lui         $v0,0x800F
            b.WriteU32(c.SP + 24u, c.S0); //sw          $s0,0x18($sp)
            c.S0 = b.ReadU32(c.V0 - 5768u); //lw          $s0,-0x1688($v0)
            b.WriteU32(c.SP + 28u, c.RA); //sw          $ra,0x1C($sp)
            c.V0 = b.ReadU32(c.S0 + 4u); //lw          $v0,0x4($s0)
            // This is a signed test, so a counter that has gone negative still triggers the call.
            if ((int)(c.V0) > 0) { c.A0 = 144u; goto L11; } //bgtz        $v0,L11
            c.A0 = 144u; //addiu       $a0,$zero,0x90
            c.A1 = 0u; //or          $a1,$zero,$zero
            c.A2 = c.A1; //or          $a2,$a1,$zero
            c.A3 = c.A1; //or          $a3,$a1,$zero
            b.WriteU32(c.SP + 16u, 0u); //sw          $zero,0x10($sp)
            c.RA = 2147555948u; //jal         0x80066E28
            MediEvil_game.func_80066E28(c, m);
            c.V0 = 30u; //addiu       $v0,$zero,0x1E
            b.WriteU32(c.S0 + 4u, c.V0); //sw          $v0,0x4($s0)
            L11: ;
            c.RA = b.ReadU32(c.SP + 28u); //lw          $ra,0x1C($sp)
            c.S0 = b.ReadU32(c.SP + 24u); //lw          $s0,0x18($sp)
            c.SP = c.SP + 32u; //addiu       $sp,$sp,0x20
            return;
        }
        /// <summary>
        /// Sets the byte at 0x800EE943 (0x800F0000 - 0x16BD) to 1 before calling func_8003BDC8 with
        /// A0 = 0xB3F1, A1 = 1, A2 = 0 and A3 = 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011A84(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.SP -= 24u; //addiu       $sp,$sp,-0x18
            c.V1 = 2148466688u; //lui         $v1,0x800F
            c.V0 = 1u; //addiu       $v0,$zero,0x1
            c.A0 = 46065u; //addiu       $a0,$zero,0xB3F1
            c.A1 = 1u; //addiu       $a1,$zero,0x1
            c.A2 = 0u; //or          $a2,$zero,$zero
            c.A3 = c.A1; //or          $a3,$a1,$zero
            b.WriteU32(c.SP + 16u, c.RA); //sw          $ra,0x10($sp)
            b.WriteU8(c.V1 - 5821u, (byte)(c.V0)); //sb          $v0,-0x16BD($v1)
            c.RA = 2147556012u; //jal         0x8003BDC8
            MediEvil_game.func_8003BDC8(c, m);
            c.RA = b.ReadU32(c.SP + 16u); //lw          $ra,0x10($sp)
            c.SP = c.SP + 24u; //addiu       $sp,$sp,0x18
            return;
        }
        /// <summary>
        /// Builds a parameter block at SP+16: bytes 14,0,0,0, then word 10 at +4, then bytes
        /// 128,64,0 at +8..+10. It gets a record from func_800A403C(0x6C, 0), fills that record,
        /// and passes the block's address to func_800534A4. The block must stay in this frame until
        /// that last call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011ABC_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.SP -= 40u; //addiu       $sp,$sp,-0x28
            c.A0 = 108u; //addiu       $a0,$zero,0x6C
            c.A1 = 0u; //or          $a1,$zero,$zero
            c.V0 = 14u; //addiu       $v0,$zero,0xE
            b.WriteU8(c.SP + 16u, (byte)(c.V0)); //sb          $v0,0x10($sp)
            c.V0 = 10u; //addiu       $v0,$zero,0xA
            b.WriteU32(c.SP + 20u, c.V0); //sw          $v0,0x14($sp)
            c.V0 = 128u; //addiu       $v0,$zero,0x80
            b.WriteU8(c.SP + 24u, (byte)(c.V0)); //sb          $v0,0x18($sp)
            c.V0 = 64u; //addiu       $v0,$zero,0x40
            b.WriteU32(c.SP + 32u, c.RA); //sw          $ra,0x20($sp)
            b.WriteU8(c.SP + 17u, (byte)0); //sb          $zero,0x11($sp)
            b.WriteU8(c.SP + 18u, (byte)0); //sb          $zero,0x12($sp)
            b.WriteU8(c.SP + 19u, (byte)0); //sb          $zero,0x13($sp)
            b.WriteU8(c.SP + 25u, (byte)(c.V0)); //sb          $v0,0x19($sp)
            b.WriteU8(c.SP + 26u, (byte)0); //sb          $zero,0x1A($sp)
            c.RA = 2147556096u; //jal         0x800A403C
            MediEvil_game.func_800A403C(c, m);
            c.A1 = c.V0; //or          $a1,$v0,$zero
            c.V0 = 8u; //addiu       $v0,$zero,0x8
            c.V1 = 4096u; //addiu       $v1,$zero,0x1000
            // The record is written as halfword 8 at +0, words 4096,0,4096,0 at +0x4C..+0x58,
            // halfword 4096 at +0x5C, and then X/Y/Z at +0x60/+0x64/+0x68.
            b.WriteU16(c.A1, (ushort)(c.V0)); //sh          $v0,0x0($a1)
            c.V0 = 528482304u; //lui         $v0,0x1F80
            c.A0 = b.ReadU32(c.V0 + 164u); //lw          $a0,0xA4($v0)
            c.A2 = c.A1 + 76u; //addiu       $a2,$a1,0x4C
            b.WriteU32(c.A1 + 76u, c.V1); //sw          $v1,0x4C($a1)
            b.WriteU32(c.A2 + 4u, 0u); //sw          $zero,0x4($a2)
            b.WriteU32(c.A2 + 8u, c.V1); //sw          $v1,0x8($a2)
            b.WriteU32(c.A2 + 12u, 0u); //sw          $zero,0xC($a2)
            b.WriteU16(c.A2 + 16u, (ushort)(c.V1)); //sh          $v1,0x10($a2)
            // Y comes from the object's own +0x28 when its +0x80 pointer is null or bit 0x20 of
            // +0x50 is set. Otherwise Y is the signed halfword at [obj+0x80]+0x90, so 0xFFF0
            // becomes -16.
            c.V0 = b.ReadU32(c.A0 + 128u); //lw          $v0,0x80($a0)
            if (c.V0 == 0u) goto L14; //beq         $v0,$zero,L14
            c.V0 = b.ReadU32(c.A0 + 80u); //lw          $v0,0x50($a0)
            c.V0 = c.V0 & 32u; //andi        $v0,$v0,0x20
            if (c.V0 == 0u) goto L12; //beq         $v0,$zero,L12
            L14: ;
            c.V0 = b.ReadU32(c.A0 + 36u); //lw          $v0,0x24($a0)
            b.WriteU32(c.A2 + 20u, c.V0); //sw          $v0,0x14($a2)
            c.V0 = b.ReadU32(c.A0 + 40u); //lw          $v0,0x28($a0)
            b.WriteU32(c.A2 + 24u, c.V0); //sw          $v0,0x18($a2)
            goto L13; //b           L13
            L12: ;
            c.V0 = b.ReadU32(c.A0 + 36u); //lw          $v0,0x24($a0)
            b.WriteU32(c.A2 + 20u, c.V0); //sw          $v0,0x14($a2)
            c.V0 = b.ReadU32(c.A0 + 128u); //lw          $v0,0x80($a0)
            c.V0 = (uint)((short)b.ReadU16(c.V0 + 144u)); //lh          $v0,0x90($v0)
            b.WriteU32(c.A2 + 24u, c.V0); //sw          $v0,0x18($a2)
            L13: ;
            c.V0 = b.ReadU32(c.A0 + 44u); //lw          $v0,0x2C($a0)
            b.WriteU32(c.A2 + 28u, c.V0); //sw          $v0,0x1C($a2)
            c.A0 = c.SP + 16u; //addiu       $a0,$sp,0x10
            c.RA = 2147556256u; //jal         0x800534A4
            MediEvil_game.func_800534A4(c, m);
            c.RA = b.ReadU32(c.SP + 32u); //lw          $ra,0x20($sp)
            c.SP = c.SP + 40u; //addiu       $sp,$sp,0x28
            return;
        }
        /// <summary>
        /// One-shot update on the object at [holder+0x530], where holder is the pointer at
        /// 0x800EDB3C. If word +0x50 has bit 0x800 or 0x100000 set, it returns untouched. Otherwise
        /// it ORs in 0x8D0, which includes 0x800, so later calls do nothing while that bit stays
        /// set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011BB0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = 2148466688u; //lui         $v0,0x800F
            c.A0 = b.ReadU32(c.V0 - 9412u); //lw          $a0,-0x24C4($v0)
            c.SP -= 40u; //addiu       $sp,$sp,-0x28
            b.WriteU32(c.SP + 36u, c.RA); //sw          $ra,0x24($sp)
            b.WriteU32(c.SP + 32u, c.S0); //sw          $s0,0x20($sp)
            c.S0 = b.ReadU32(c.A0 + 1328u); //lw          $s0,0x530($a0)
            c.V1 = 1048576u; //lui         $v1,0x0010
            c.V0 = b.ReadU32(c.S0 + 80u); //lw          $v0,0x50($s0)
            c.V1 = c.V1 | 2048u; //ori         $v1,$v1,0x800
            c.V0 = c.V0 & c.V1; //and         $v0,$v0,$v1
            if (c.V0 != 0u) { c.V1 = c.S0; goto L14; } //bne         $v0,$zero,L14
            c.V1 = c.S0; //or          $v1,$s0,$zero
            c.V0 = b.ReadU32(c.V1 + 80u); //lw          $v0,0x50($v1)
            c.V0 = c.V0 | 2256u; //ori         $v0,$v0,0x8D0
            b.WriteU32(c.V1 + 80u, c.V0); //sw          $v0,0x50($v1)
            // Sets bit 0x10000 in word +0x54 of the object re-read from holder+0x530.
            c.A0 = b.ReadU32(c.A0 + 1328u); //lw          $a0,0x530($a0)
            c.V0 = b.ReadU32(c.A0 + 84u); //lw          $v0,0x54($a0)
            c.V1 = 65536u; //lui         $v1,0x0001
            c.V0 = c.V0 | c.V1; //or          $v0,$v0,$v1
            b.WriteU32(c.A0 + 84u, c.V0); //sw          $v0,0x54($a0)
            c.V0 = b.ReadU16(c.S0 + 20u); //lh          $v0,0x14($s0)
            // Two three-halfword vectors are passed by address. SP+16 takes the object's halfwords
            // +0x14/+0x1A/+0x20; SP+24 takes halfwords +0x4/+0xA/+0x10 of the record pointed to by
            // 0x800EDC18.
            b.WriteU16(c.SP + 16u, (ushort)(c.V0)); //sh          $v0,0x10($sp)
            c.V0 = b.ReadU16(c.S0 + 26u); //lh          $v0,0x1A($s0)
            b.WriteU16(c.SP + 18u, (ushort)(c.V0)); //sh          $v0,0x12($sp)
            c.V0 = 2148466688u; //lui         $v0,0x800F
            c.A0 = b.ReadU16(c.S0 + 32u); //lh          $a0,0x20($s0)
            c.V1 = b.ReadU32(c.V0 - 9192u); //lw          $v1,-0x23E8($v0)
            b.WriteU16(c.SP + 20u, (ushort)(c.A0)); //sh          $a0,0x14($sp)
            c.V0 = b.ReadU16(c.V1 + 4u); //lh          $v0,0x4($v1)
            c.A1 = c.SP + 24u; //addiu       $a1,$sp,0x18
            b.WriteU16(c.SP + 24u, (ushort)(c.V0)); //sh          $v0,0x18($sp)
            c.V0 = b.ReadU16(c.V1 + 10u); //lh          $v0,0xA($v1)
            c.A0 = 2148466688u; //lui         $a0,0x800F
            b.WriteU16(c.SP + 26u, (ushort)(c.V0)); //sh          $v0,0x1A($sp)
            c.V1 = b.ReadU16(c.V1 + 16u); //lh          $v1,0x10($v1)
            c.V0 = 1u; //addiu       $v0,$zero,0x1
            // The word at 0x800EDC10 is set to 1 before func_800B2B68 runs.
            b.WriteU32(c.A0 - 9200u, c.V0); //sw          $v0,-0x23F0($a0)
            c.A0 = c.SP + 16u; //addiu       $a0,$sp,0x10
            b.WriteU16(c.SP + 28u, (ushort)(c.V1)); //sh          $v1,0x1C($sp)
            c.RA = 2147556448u; //jal         0x800B2B68
            MediEvil_game.func_800B2B68(c, m);
            c.A0 = c.V0; //or          $a0,$v0,$zero
            // Only the low 16 bits of the result count, read as signed. 513 or more changes the
            // angle; 512 and below, including every negative value, leaves it alone.
            c.V0 = c.A0 << 16; //sll         $v0,$a0,0x10
            c.V0 = (uint)((int)(c.V0) >> 16); //sra         $v0,$v0,0x10
            c.V0 = (int)(c.V0) < 513 ? 1u : 0u; //slti        $v0,$v0,0x201
            if (c.V0 != 0u) goto L15; //bne         $v0,$zero,L15
            c.V1 = b.ReadU32(c.S0 + 128u); //lw          $v1,0x80($s0)
            c.V0 = b.ReadU16(c.V1 + 66u); //lhu         $v0,0x42($v1)
            c.V0 = c.V0 + c.A0; //addu        $v0,$v0,$a0
            b.WriteU16(c.V1 + 66u, (ushort)(c.V0)); //sh          $v0,0x42($v1)
            c.V1 = b.ReadU32(c.S0 + 128u); //lw          $v1,0x80($s0)
            c.V0 = b.ReadU16(c.V1 + 66u); //lhu         $v0,0x42($v1)
            // Keeps the halfword at [obj+0x80]+0x42 in 0..4095, wrapping it as a 12-bit angle:
            // 4000 + 600 = 4600 wraps to 504.
            c.V0 = c.V0 & 4095u; //andi        $v0,$v0,0xFFF
            b.WriteU16(c.V1 + 66u, (ushort)(c.V0)); //sh          $v0,0x42($v1)
            L15: ;
            L14: ;
            c.RA = b.ReadU32(c.SP + 36u); //lw          $ra,0x24($sp)
            c.S0 = b.ReadU32(c.SP + 32u); //lw          $s0,0x20($sp)
            c.SP = c.SP + 40u; //addiu       $sp,$sp,0x28
        }
        /// <summary>
        /// Calls func_80047FC8, then clears and refills the record at [obj+0x8C] using values from
        /// S1 = [obj+8]. It ends by choosing an argument for func_80046D74 from the byte at
        /// [obj+0xC]+6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011CB8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.SP -= 32u; //addiu       $sp,$sp,-0x20
            b.WriteU32(c.SP + 16u, c.S0); //sw          $s0,0x10($sp)
            c.S0 = 528482304u; //lui         $s0,0x1F80
            c.V0 = b.ReadU32(c.S0 + 164u); //lw          $v0,0xA4($s0)
            b.WriteU32(c.SP + 24u, c.RA); //sw          $ra,0x18($sp)
            b.WriteU32(c.SP + 20u, c.S1); //sw          $s1,0x14($sp)
            c.S1 = b.ReadU32(c.V0 + 8u); //lw          $s1,0x8($v0)
            c.RA = 2147556572u; //jal         0x80047FC8
            MediEvil_game.func_80047FC8(c, m);
            // The scratchpad object pointer is re-read after each call rather than kept across it.
            c.V1 = b.ReadU32(c.S0 + 164u); //lw          $v1,0xA4($s0)
            c.V0 = b.ReadU32(c.V1 + 140u); //lw          $v0,0x8C($v1)
            b.WriteU32(c.V0 + 24u, 0u); //sw          $zero,0x18($v0)
            c.V0 = b.ReadU32(c.V1 + 140u); //lw          $v0,0x8C($v1)
            b.WriteU32(c.V0 + 4u, 0u); //sw          $zero,0x4($v0)
            b.WriteU32(c.V0, 0u); //sw          $zero,0x0($v0)
            c.A1 = b.ReadU32(c.V1 + 140u); //lw          $a1,0x8C($v1)
            // func_80068788 receives the byte at S1+0x5B and a pointer into the record at +0x1C.
            c.A0 = b.ReadU8(c.S1 + 91u); //lbu         $a0,0x5B($s1)
            c.A1 = c.A1 + 28u; //addiu       $a1,$a1,0x1C
            c.RA = 2147556624u; //jal         0x80068788
            MediEvil_game.func_80068788(c, m);
            c.V1 = b.ReadU32(c.S0 + 164u); //lw          $v1,0xA4($s0)
            c.A0 = b.ReadU32(c.V1 + 140u); //lw          $a0,0x8C($v1)
            c.V0 = 62u; //addiu       $v0,$zero,0x3E
            b.WriteU32(c.A0 + 40u, c.V0); //sw          $v0,0x28($a0)
            c.A0 = b.ReadU32(c.V1 + 140u); //lw          $a0,0x8C($v1)
            c.V0 = 191u; //addiu       $v0,$zero,0xBF
            b.WriteU32(c.A0 + 44u, c.V0); //sw          $v0,0x2C($a0)
            c.A0 = b.ReadU32(c.V1 + 140u); //lw          $a0,0x8C($v1)
            c.V0 = b.ReadU32(c.S1 + 100u); //lw          $v0,0x64($s1)
            b.WriteU32(c.A0 + 48u, c.V0); //sw          $v0,0x30($a0)
            c.A0 = b.ReadU32(c.V1 + 140u); //lw          $a0,0x8C($v1)
            c.V0 = 62500u; //addiu       $v0,$zero,0xF424
            b.WriteU32(c.A0 + 52u, c.V0); //sw          $v0,0x34($a0)
            c.V0 = 2148401152u; //lui         $v0,0x8008
            c.V0 = b.ReadU16(c.V0 + 4576u); //lhu         $v0,0x11E0($v0)
            c.A1 = b.ReadU32(c.V1 + 140u); //lw          $a1,0x8C($v1)
            // The halfword from 0x800811E0 is copied into both halves of the word: 0x1234 becomes
            // 0x12341234.
            c.A0 = c.V0 << 16; //sll         $a0,$v0,0x10
            c.V0 = c.V0 | c.A0; //or          $v0,$v0,$a0
            b.WriteU32(c.A1 + 56u, c.V0); //sw          $v0,0x38($a1)
            c.A0 = b.ReadU32(c.V1 + 140u); //lw          $a0,0x8C($v1)
            c.V0 = 17104896u; //lui         $v0,0x0105
            b.WriteU32(c.A0 + 60u, c.V0); //sw          $v0,0x3C($a0)
            c.A0 = b.ReadU32(c.V1 + 140u); //lw          $a0,0x8C($v1)
            c.V0 = b.ReadU8(c.S1 + 90u); //lbu         $v0,0x5A($s1)
            b.WriteU32(c.A0 + 64u, c.V0); //sw          $v0,0x40($a0)
            c.V0 = b.ReadU32(c.V1 + 140u); //lw          $v0,0x8C($v1)
            b.WriteU32(c.V0 + 68u, 0u); //sw          $zero,0x44($v0)
            c.A0 = b.ReadU32(c.V1 + 12u); //lw          $a0,0xC($v1)
            // Mode byte [obj+0xC]+6: a value of 0 calls func_80046D74(2, 1). A value of 1 passes 2
            // when bit 0x200 of word +0x28 is set and 13 when it is clear. Any other value skips
            // the call.
            c.V1 = b.ReadU8(c.A0 + 6u); //lbu         $v1,0x6($a0)
            if (c.V1 == 0u) { c.V0 = 1u; goto L16; } //beq         $v1,$zero,L16
            c.V0 = 1u; //addiu       $v0,$zero,0x1
            if (c.V1 != c.V0) goto L17; //bne         $v1,$v0,L17
            c.V0 = b.ReadU32(c.A0 + 40u); //lw          $v0,0x28($a0)
            c.V0 = c.V0 & 512u; //andi        $v0,$v0,0x200
            if (c.V0 == 0u) goto L18; //beq         $v0,$zero,L18
            // This value is replaced at the jump target, so this path passes 2.
            c.A0 = 13u; //addiu       $a0,$zero,0xD
            goto L16; //b           L16
            L18: ;
            c.A0 = 13u; //addiu       $a0,$zero,0xD
            goto L19; //b           L19
            L16: ;
            c.A0 = 2u; //addiu       $a0,$zero,0x2
            L19: ;
            c.A1 = 1u; //addiu       $a1,$zero,0x1
            c.RA = 2147556812u; //jal         0x80046D74
            MediEvil_game.func_80046D74(c, m);
            L17: ;
            c.RA = b.ReadU32(c.SP + 24u); //lw          $ra,0x18($sp)
            c.S1 = b.ReadU32(c.SP + 20u); //lw          $s1,0x14($sp)
            c.S0 = b.ReadU32(c.SP + 16u); //lw          $s0,0x10($sp)
            c.SP = c.SP + 32u; //addiu       $sp,$sp,0x20
        }
        /// <summary>
        /// Shares func_80011CB8's exit and is entered with V0 already set: nonzero passes 2 to
        /// func_80046D74, zero passes 13, and A1 = 1 either way. It builds no frame, but it
        /// restores RA, S1 and S0 from SP+24/20/16 and raises SP by 32, so the caller's frame must
        /// match func_80011CB8's layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DB8_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            PSMemory b = (PSMemory)m;
            if (c.V0 == 0u) goto L21; //beq         $v0,$zero,L21
            c.A0 = 13u; //addiu       $a0,$zero,0xD
            c.A0 = 2u; //addiu       $a0,$zero,0x2
            goto L22; //b           L22
            L21: ;
            c.A0 = 13u; //addiu       $a0,$zero,0xD
            L22: ;
            c.A1 = 1u; //addiu       $a1,$zero,0x1
            c.RA = 2147556812u; //jal         0x80046D74
            MediEvil_game.func_80046D74(c, m);
            c.RA = b.ReadU32(c.SP + 24u); //lw          $ra,0x18($sp)
            c.S1 = b.ReadU32(c.SP + 20u); //lw          $s1,0x14($sp)
            c.S0 = b.ReadU32(c.SP + 16u); //lw          $s0,0x10($sp)
            c.SP = c.SP + 32u; //addiu       $sp,$sp,0x20
        }
    }
}
