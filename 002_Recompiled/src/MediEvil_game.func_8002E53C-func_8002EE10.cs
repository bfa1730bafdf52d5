using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled {
  /// <summary>
  /// Arguments arrive in A0..A3 and results leave in V0. Every method restores SP, RA and the S
  /// registers it saved before returning, so emulated stack frames stay balanced. GP+1136 points to
  /// the record these routines share, GP+1156 holds the current mode entry, and that record's word
  /// 88 is the mode stack depth.
  /// </summary>
  public static partial class MediEvil_game {

    /// <summary>
    /// Copies words 224..232 of the record at GP+1136 to its 56..64, its words 24..32 to 36..44 of
    /// the record at GP+1140, and word 80 to 76. Then it clears flag 0x4. The final store writes 16
    /// bits, so sign extension of the loaded halfword does not matter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E53C(CpuContext c, IMemory m) {
      // A non-PSMemory IMemory throws InvalidCastException here.
      PSMemory p = (PSMemory)m;

      // 8002e53c: lw $v1, 1136($gp)
      c.V1 = p.ReadU32(c.GP + 1136);
      // 8002e540: lw $a0, 1140($gp)
      c.A0 = p.ReadU32(c.GP + 1140);
      // 8002e544: lw $a1, 224($v1)
      c.A1 = p.ReadU32(c.V1 + 224);
      // 8002e548: lw $a2, 228($v1)
      c.A2 = p.ReadU32(c.V1 + 228);
      // 8002e54c: lw $a3, 232($v1)
      c.A3 = p.ReadU32(c.V1 + 232);
      // 8002e550: lw $v0, 24($v1)
      c.V0 = p.ReadU32(c.V1 + 24);
      // 8002e554: sw $a1, 56($v1)
      p.WriteU32(c.V1 + 56, c.A1);
      // 8002e558: sw $a2, 60($v1)
      p.WriteU32(c.V1 + 60, c.A2);
      // 8002e55c: sw $a3, 64($v1)
      p.WriteU32(c.V1 + 64, c.A3);
      // 8002e560: sw $v0, 36($a0)
      p.WriteU32(c.A0 + 36, c.V0);
      // 8002e564: lw $v0, 28($v1)
      c.V0 = p.ReadU32(c.V1 + 28);
      // 8002e568: lw $a1, 1384($gp)
      c.A1 = p.ReadU32(c.GP + 1384);
      // 8002e56c: sw $v0, 40($a0)
      p.WriteU32(c.A0 + 40, c.V0);
      // 8002e570: lw $v0, 32($v1)
      c.V0 = p.ReadU32(c.V1 + 32);
      // 8002e574: nop

      // 8002e578: sw $v0, 44($a0)
      p.WriteU32(c.A0 + 44, c.V0);
      // 8002e57c: lw $v0, 80($v1)
      c.V0 = p.ReadU32(c.V1 + 80);
      // 8002e580: nop

      // 8002e584: sw $v0, 76($v1)
      p.WriteU32(c.V1 + 76, c.V0);
      // 8002e588: lw $v0, 20($v1)
      c.V0 = p.ReadU32(c.V1 + 20);
      // 8002e58c: lui $a0, 0xffff
      c.A0 = 4294901760u;
      // 8002e590: ori $a0, $a0, 0xfffb
      c.A0 = (uint)(c.A0 | 65531L);
      // 8002e594: and $v0, $v0, $a0
      c.V0 = (uint)((int)c.V0 & (int)c.A0);
      // 8002e598: sw $v0, 20($v1)
      p.WriteU32(c.V1 + 20, c.V0);
      // 8002e59c: lw $v0, 1328($a1)
      c.V0 = p.ReadU32(c.A1 + 1328);
      // 8002e5a0: lh $v0, 40($v0)
      c.V0 = p.ReadU16(c.V0 + 40);
      // 8002e5a4: jr $ra
      // 8002e5a8: sh $v0, 1676($a1)
      p.WriteU16(c.A1 + 1676, (ushort)c.V0);
      return;
    }


    /// <summary>
    /// Negates the signed halfwords at offsets 20 and 32 of the record at GP+1140 to form an x/z
    /// pair. It forms a second pair from words 24-40 and 32-48 of the record at GP+1136. Each pair
    /// goes through func_800A4B9C with source and destination the same stack buffer. The x*x + z*z
    /// sum &gt;&gt; 12 is clamped to -4096..4096, shifted to 0..8192 and used to index a table of
    /// signed halfwords, returned in V0. For example, a sum of 8388608 gives 2048, index 6144, byte
    /// offset 12288.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E5AC(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002e5ac: lw $v1, 1140($gp)
      c.V1 = p.ReadU32(c.GP + 1140);
      // 8002e5b0: addiu $sp, $sp, -0x38
      c.SP = c.SP - 56u;

      // 8002e5b4: sw $ra, 48($sp)
      p.WriteU32(c.SP + 48, c.RA);
      // 8002e5b8: lh $v0, 20($v1)
      c.V0 = (uint)(short)p.ReadU16(c.V1 + 20);
      // 8002e5bc: addiu $a0, $sp, 0x10
      c.A0 = c.SP + 16;
      // 8002e5c0: sw $0, 20($sp)
      p.WriteU32(c.SP + 20, 0u);
      // 8002e5c4: subu $v0, $0, $v0
      c.V0 = 0u - c.V0;
      // 8002e5c8: sw $v0, 16($sp)
      p.WriteU32(c.SP + 16, c.V0);
      // 8002e5cc: lh $v0, 32($v1)
      c.V0 = (uint)(short)p.ReadU16(c.V1 + 32);
      // 8002e5d0: addu $a1, $a0, $0
      c.A1 = c.A0;
      // 8002e5d4: subu $v0, $0, $v0
      c.V0 = 0u - c.V0;
      // 8002e5d8: sw $v0, 24($sp)
      p.WriteU32(c.SP + 24, c.V0);
      // 8002e5dc: jal 0x800a4b9c
      c.RA = 2147673568;
      // 8002e5e0: sw $0, 28($sp)
      func_800A4B9C(c, m);
      // 8002e5e4: lw $v1, 1136($gp)
      c.V1 = p.ReadU32(c.GP + 1136);
      // 8002e5e8: lw $v0, 24($v1)
      c.V0 = p.ReadU32(c.V1 + 24);
      // 8002e5ec: lw $a1, 40($v1)
      c.A1 = p.ReadU32(c.V1 + 40);
      // 8002e5f0: addiu $a0, $sp, 0x20
      c.A0 = c.SP + 32;
      // 8002e5f4: sw $0, 36($sp)
      p.WriteU32(c.SP + 36, 0u);
      // 8002e5f8: subu $v0, $v0, $a1
      c.V0 = c.V0 - c.A1;
      // 8002e5fc: sw $v0, 32($sp)
      p.WriteU32(c.SP + 32, c.V0);
      // 8002e600: lw $v0, 32($v1)
      c.V0 = p.ReadU32(c.V1 + 32);
      // 8002e604: lw $v1, 48($v1)
      c.V1 = p.ReadU32(c.V1 + 48);
      // 8002e608: addu $a1, $a0, $0
      c.A1 = c.A0;
      // 8002e60c: subu $v0, $v0, $v1
      c.V0 = c.V0 - c.V1;
      // 8002e610: sw $v0, 40($sp)
      p.WriteU32(c.SP + 40, c.V0);
      // 8002e614: jal 0x800a4b9c
      c.RA = 2147673624;
      // 8002e618: nop

      func_800A4B9C(c, m);
      // 8002e61c: lw $v1, 16($sp)
      c.V1 = p.ReadU32(c.SP + 16);
      // 8002e620: lw $v0, 32($sp)
      c.V0 = p.ReadU32(c.SP + 32);
      // 8002e624: nop

      // 8002e628: mult $v1, $v0
      {
        // Only LO is read afterwards, so each product is truncated to 32 bits and their sum wraps
        // on overflow.
        long a = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
      } //MULT
      // 8002e62c: lw $v1, 24($sp)
      c.V1 = p.ReadU32(c.SP + 24);
      // 8002e630: mflo $a0
      c.A0 = c.LO;
      // 8002e634: lw $v0, 40($sp)
      c.V0 = p.ReadU32(c.SP + 40);
      // 8002e638: nop

      // 8002e63c: mult $v1, $v0
      {
        long a = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
      } //MULT
      // 8002e640: mflo $v1
      c.V1 = c.LO;
      // 8002e644: nop

      // 8002e648: addu $v0, $a0, $v1
      c.V0 = c.A0 + c.V1;
      // 8002e64c: sra $v1, $v0, 12
      c.V1 = (uint)((int)c.V0 >> 12);//SRA
      // 8002e650: lui $v0, 0x8008
      c.V0 = 2148401152u;
      // 8002e654: addiu $a0, $v0, 0x52a4
      c.A0 = c.V0 + 21148u;
      // 8002e658: slti $v0, $v1, 0xf000
      c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
      // 8002e65c: bne $v0, $0, 0x8002e66c
      if (c.V0 == 0u) {
        // 8002e660: slti $v0, $v1, 0x1001
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
      } else {
        // 8002e660: slti $v0, $v1, 0x1001
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
        // 8002e664: lui $v1, 0xffff
        c.V1 = 4294963200u;
        // 8002e668: slti $v0, $v1, 0x1001
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
      }
      // 8002e66c: bne $v0, $0, 0x8002e678
      if (c.V0 != 0u) {
        // 8002e670: addiu $v0, $v1, 0x1000
        c.V0 = c.V1 + 4096u; //ADDIU
      } else {
        // 8002e670: addiu $v0, $v1, 0x1000
        c.V0 = c.V1 + 4096u; //ADDIU
        // 8002e674: ori $v1, $0, 0x1000
        c.V1 = 4096u;
        // 8002e678: addiu $v0, $v1, 0x1000
        c.V0 = c.V1 + 4096u; //ADDIU
      }
      // 8002e67c: sll $v0, $v0, 1
      c.V0 = c.V0 << 1;
      // 8002e680: lw $ra, 48($sp)
      // 8002e684: addu $v0, $v0, $a0
      c.V0 = c.V0 + c.A0;
      // 8002e688: lh $v0, 0($v0)
      c.V0 = (uint)(short)p.ReadU16(c.V0);
      // 8002e68c: jr $ra
      // 8002e690: addiu $sp, $sp, 0x38
      c.RA = p.ReadU32(c.SP + 48);
      c.SP = c.SP + 56u;
      return;
    }


    /// <summary>
    /// S2 + 5540 is the same address as S1. func_8003B088 gets that block, the address 40 bytes
    /// into the record at GP+1136, a stack buffer at SP+16, and A3 = 0. The signed halfword at
    /// SP+18 then goes to word 12 of the current entry's data. With A0 = 1, the three words at S1
    /// are also copied to record offsets 24..32 and from there to data offsets 28..36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E690(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002e690: addiu $sp, $sp, -0x28
      c.SP = c.SP - 40u;
      // 8002e694: sw $s0, 24($sp)
      p.WriteU32(c.SP + 24, c.S0);
      // 8002e698: addu $s0, $a0, $0
      c.S0 = c.A0;
      // 8002e69c: sw $s2, 32($sp)
      p.WriteU32(c.SP + 32, c.S2);
      // 8002e6a0: lui $s2, 0x8008
      c.S2 = 2148466688u;
      // 8002e6a4: sw $s1, 28($sp)
      p.WriteU32(c.SP + 28, c.S1);


      // 8002e6a8: addiu $s1, $s2, 0x15ac
      c.S1 = c.S2 + 5540u;
      // 8002e6ac: addu $a0, $s1, $0
      c.A0 = c.S1;
      // 8002e6b0: addiu $a2, $sp, 0x10
      c.A2 = c.SP + 16;
      // 8002e6b4: lw $a1, 1136($gp)
      c.A1 = p.ReadU32(c.GP + 1136);
      // 8002e6b8: addu $a3, $0, $0
      c.A3 = 0u;
      // 8002e6bc: sw $ra, 36($sp)
      p.WriteU32(c.SP + 36, c.RA);
      // 8002e6c0: addiu $a1, $a1, 0x28
      c.A1 = c.A1 + 40u; //ADDIU
      // 8002e6c4: jal 0x8003b088
      c.RA = 2147673800;
      // 8002e6c8: nop

      func_8003B088(c, m);
      // 8002e6cc: lw $a1, 1156($gp)
      c.A1 = p.ReadU32(c.GP + 1156);
      // 8002e6d0: lh $v0, 18($sp)
      c.V0 = (uint)(short)p.ReadU16(c.SP + 18);
      // 8002e6d4: lw $v1, 12($a1)
      c.V1 = p.ReadU32(c.A1 + 12);
      // 8002e6dc: sw $v0, 12($v1)
      p.WriteU32(c.V1 + 12, c.V0);
      // 8002e6e0: ori $v0, $0, 0x1
      c.V0 = 1u;
      // 8002e6e4: bne $s0, $v0, 0x8002e734
      if (c.S0 == c.V0) {
        // 8002e6e8: lw $v1, 1136($gp)
        c.V1 = p.ReadU32(c.GP + 1136);
        // 8002e6ec: lw $v0, 5540($s2)
        c.V0 = p.ReadU32(c.S2 + 5540);
        // 8002e6f0: nop

        // 8002e6f4: sw $v0, 24($v1)
        p.WriteU32(c.V1 + 24, c.V0);
        // 8002e6f8: lw $v0, 4($s1)
        c.V0 = p.ReadU32(c.S1 + 4);
        // 8002e6fc: nop

        // 8002e700: sw $v0, 28($v1)
        p.WriteU32(c.V1 + 28, c.V0);
        // 8002e704: lw $v0, 8($s1)
        c.V0 = p.ReadU32(c.S1 + 8);
        // 8002e70c: sw $v0, 32($v1)
        p.WriteU32(c.V1 + 32, c.V0);
        // 8002e708: lw $a0, 12($a1)
        c.A0 = p.ReadU32(c.A1 + 12);
        // 8002e710: lw $v0, 24($v1)
        c.V0 = p.ReadU32(c.V1 + 24);
        // 8002e714: nop

        // 8002e718: sw $v0, 28($a0)
        p.WriteU32(c.A0 + 28, c.V0);
        // 8002e71c: lw $a0, 12($a1)
        c.A0 = p.ReadU32(c.A1 + 12);
        // 8002e720: lw $v0, 28($v1)
        c.V0 = p.ReadU32(c.V1 + 28);
        // 8002e724: nop

        // 8002e728: sw $v0, 32($a0)
        p.WriteU32(c.A0 + 32, c.V0);
        // 8002e72c: lw $a0, 12($a1)
        c.A0 = p.ReadU32(c.A1 + 12);
        // 8002e730: lw $v0, 32($v1)
        c.V0 = p.ReadU32(c.V1 + 32);
        // 8002e738: sw $v0, 36($a0)
        p.WriteU32(c.A0 + 36, c.V0);
      }
      // 8002e734: lw $ra, 36($sp)
      c.RA = p.ReadU32(c.SP + 36);
      // 8002e73c: lw $s2, 32($sp)
      c.S2 = p.ReadU32(c.SP + 32);
      // 8002e740: lw $s1, 28($sp)
      c.S1 = p.ReadU32(c.SP + 28);
      // 8002e744: lw $s0, 24($sp)
      c.S0 = p.ReadU32(c.SP + 24);
      // 8002e748: jr $ra
      // 8002e74c: addiu $sp, $sp, 0x28
      c.SP = c.SP + 40u; //ADDIU
      return;
    }


    /// <summary>
    /// Replaces the mode pushed by the previous call. If flag 0x40 is set, the top entry is popped
    /// first. Then, unless A0 is 31, mode A0 is pushed and 0x40 is set again, so at most one entry
    /// pushed from here is on the stack. A depth of 6 at record offset 88 turns the whole call into
    /// a no-op. 0x40 must be clear before func_8002E7EC runs, because that method does nothing
    /// while it is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E758(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002e758: addiu $sp, $sp, -0x18
      c.SP = c.SP - 24u;
      // 8002e75c: sw $s0, 16($sp)
      p.WriteU32(c.SP + 16, c.S0);
      // 8002e760: addu $s0, $a0, $0
      c.S0 = c.A0;
      // 8002e764: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // 8002e768: sw $ra, 20($sp)
      p.WriteU32(c.SP + 20, c.RA);
      // 8002e76c: lw $v1, 88($a0)
      c.V1 = p.ReadU32(c.A0 + 88);
      // 8002e770: ori $v0, $0, 0x6
      c.V0 = 6u;
      // 8002e774: beq $v1, $v0, 0x8002e80c
      if (c.V1 != c.V0) {
        // 8002e778: lw $v0, 20($a0)

        c.V0 = p.ReadU32(c.A0 + 20);
        // 8002e77c: nop

        // 8002e780: andi $v0, $v0, 0x40
        c.V0 = (uint)(c.V0 & 64);//ANDI
        // 8002e784: beq $v0, $0, 0x8002e79c
        if (c.V0 == 0u) {
          // 8002e788: ori $v0, $0, 0x1f
          c.V0 = 31u;
        } else {
          // 8002e788: ori $v0, $0, 0x1f
          c.V0 = 31u;
          // 8002e78c: jal 0x8002ea0c
          c.RA = 2147674008;
          // 8002e790: nop

          func_8002EA0C(c, m);
          // 8002e794: lw $v0, 1136($gp)
          c.V0 = p.ReadU32(c.GP + 1136);
          // 8002e798: lw $v1, 20($v0)
          c.V1 = p.ReadU32(c.V0 + 20);
          // 8002e79c: ori $a0, $0, 0xffbf
          c.A0 = 4294967231u;
          // 8002e7a0: and $v1, $v1, $a0
          c.V1 = c.V1 & c.A0;
          // 8002e7a4: sw $v1, 20($v0)
          p.WriteU32(c.V0 + 20, c.V1);
          // 8002e7b0: ori $v0, $0, 0x1f
          c.V0 = 31u;
        }
        // 8002e7b4: beq $s0, $v0, 0x8002e80c
        if (c.S0 != c.V0) {
          // 8002e7b8: addu $a0, $s0, $0
          c.A0 = c.S0;
          // 8002e7bc: jal 0x8002e7ec
          c.RA = 2147674052;
          // 8002e7c0: nop

          func_8002E7EC(c, m);
          // 8002e7c4: lw $v1, 1136($gp)
          c.V1 = p.ReadU32(c.GP + 1136);
          // 8002e7c8: lw $v0, 20($v1)
          c.V0 = p.ReadU32(c.V1 + 20);
          // 8002e7cc: nop

          // 8002e7d0: ori $v0, $v0, 0x40
          c.V0 = (uint)(c.V0 | 64);//ORI
          // 8002e7d4: sw $v0, 20($v1)
          p.WriteU32(c.V1 + 20, c.V0);
        }
      }
      // 8002e7d8: lw $ra, 20($sp)
      // 8002e7dc: lw $s0, 16($sp)
      c.RA = p.ReadU32(c.SP + 20);
      c.S0 = p.ReadU32(c.SP + 16);
      // 8002e7e0: jr $ra
      // 8002e7e4: addiu $sp, $sp, 0x18
      c.SP = c.SP + 24u;
      return;
    }


    /// <summary>
    /// Pushes mode A0 and does nothing while flag 0x40 is set. It looks up the descriptor in a word
    /// table indexed by A0 and allocates 16 + the descriptor's 16-bit size at offset 24 through
    /// func_800A403C. The new block becomes the current entry at GP+1156. Entry layout: +0 mode id,
    /// +4 descriptor, +8 set by func_8002E8C8, +12 pointer to the data at +16 (0 when the size is
    /// 0). The depth at offset 88 is incremented before the store, so depth 2 becomes 3 and the
    /// entry goes to 92 + 12 = 104, and the slot at 92 is never written here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E7EC(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002e7ec: lw $v0, 1136($gp)
      c.V0 = p.ReadU32(c.GP + 1136);
      // 8002e7f0: addiu $sp, $sp, -0x20
      c.SP = c.SP - 32u;
      // 8002e7f4: sw $ra, 24($sp)
      p.WriteU32(c.SP + 24, c.RA);
      // 8002e7f8: sw $s1, 20($sp)
      p.WriteU32(c.SP + 20, c.S1);
      // 8002e7fc: sw $s0, 16($sp)
      p.WriteU32(c.SP + 16, c.S0);
      // 8002e800: lw $v0, 20($v0)
      c.V0 = p.ReadU32(c.V0 + 20);
      // 8002e804: nop

      // 8002e808: andi $v0, $v0, 0x40
      c.V0 = (uint)(c.V0 & 64);//ANDI
      // 8002e80c: bne $v0, $0, 0x8002e898
      if (c.V0 != 0u) {
        // 8002e810: addu $s1, $a0, $0
        c.S1 = c.A0;
      } else {
        // 8002e810: addu $s1, $a0, $0
        c.S1 = c.A0;
        // 8002e814: lui $v1, 0x8008
        c.V1 = 2148335616u;
        // 8002e818: addiu $v1, $v1, 0x4c50
        c.V1 = c.V1 + 19568u; //ADDIU
        // 8002e81c: sll $v0, $s1, 2
        c.V0 = c.S1 << 2;
        // 8002e820: addu $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        // 8002e824: lw $s0, 0($v0)
        c.S0 = p.ReadU32(c.V0);
        // 8002e828: lw $a0, 24($s0)
        c.A0 = p.ReadU16(c.S0 + 24);
        // 8002e82c: addu $a1, $0, $0
        c.A1 = 0u;
        // 8002e830: addiu $a0, $a0, 0x10
        c.A0 = c.A0 + 16u; //ADDIU
        // 8002e834: jal 0x800a403c
        c.RA = 2147674172;
        // 8002e838: nop

        func_800A403C(c, m);
        // 8002e83c: lw $v1, 24($s0)
        c.V1 = p.ReadU16(c.S0 + 24);
        // 8002e840: sw $v0, 1156($gp)
        p.WriteU32(c.GP + 1156, c.V0);
        // 8002e844: beq $v1, $0, 0x8002e85c
        if (c.V1 == 0u) {
          // 8002e848: addiu $a0, $v0, 0x10
          c.A0 = c.V0 + 16u; //ADDIU
          // 8002e864: sw $0, 12($v0)
          p.WriteU32(c.V0 + 12, 0u);
        } else {
          // 8002e848: addiu $a0, $v0, 0x10
          c.A0 = c.V0 + 16u; //ADDIU
          // 8002e84c: sw $a0, 12($v0)
          p.WriteU32(c.V0 + 12, c.A0);
          // 8002e850: lw $a2, 24($s0)
          c.A2 = p.ReadU16(c.S0 + 24);
          // 8002e854: jal 0x8002348c
          c.RA = 2147674204;
          // 8002e85c: addu $a1, $0, $0
          c.A1 = 0u; // delay slot
          // Called only for a non-zero size, with the data pointer, 0 and the size.
          func_8002348C(c, m);
        }
        // 8002e868: lw $a0, 1156($gp)
        c.A0 = p.ReadU32(c.GP + 1156);
        // 8002e86c: lw $v1, 1136($gp)
        c.V1 = p.ReadU32(c.GP + 1136);
        // 8002e874: sw $s0, 4($a0)
        p.WriteU32(c.A0 + 4, c.S0);
        // 8002e878: sw $s1, 0($a0)
        p.WriteU32(c.A0, c.S1);
        // 8002e87c: lw $v0, 88($v1)
        c.V0 = p.ReadU32(c.V1 + 88);
        // 8002e880: nop

        // 8002e884: addiu $v0, $v0, 0x1
        c.V0 = c.V0 + 1u; //ADDIU
        // 8002e888: sw $v0, 88($v1)
        p.WriteU32(c.V1 + 88, c.V0);
        // 8002e88c: sll $v0, $v0, 2
        c.V0 = c.V0 << 2;
        // 8002e890: addu $v1, $v1, $v0
        c.V1 = c.V1 + c.V0;
        // 8002e894: sw $a0, 92($v1)
        p.WriteU32(c.V1 + 92, c.A0);
        // 8002e898: lw $v0, 4($s0)
        c.V0 = p.ReadU32(c.S0 + 4);

        // 8002e89c: nop

        // 8002e8a0: beq $v0, $0, 0x8002e8b8
        if (c.V0 != 0u) {//BEQ
          // Descriptor word 4 is an optional routine known only at run time, so it is called
          // through the dispatcher, and a 0 skips it.
          c.RA = 2147674284;
          ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }
        // 8002e8b0: jal 0x8002e8c8
        c.RA = 2147674292;
        // The flags are applied whether or not that routine ran.
        func_8002E8C8(c, m);
        // 8002e8b4: nop

      }
      // 8002e8b8: lw $ra, 24($sp)
      // 8002e8bc: lw $s1, 20($sp)
      c.RA = p.ReadU32(c.SP + 24);
      c.S1 = p.ReadU32(c.SP + 20);
      // 8002e8c0: lw $s0, 16($sp)
      c.S0 = p.ReadU32(c.SP + 16);
      // 8002e8c4: jr $ra
      // 8002e8c8: addiu $sp, $sp, 0x20
      c.SP = c.SP + 32u; //ADDIU
      return;
    }


    /// <summary>
    /// Rebuilds the flags at record offset 20 from the current entry's descriptor. The 0x2000 test
    /// has to come before the mask, because 0xF0000FFF clears bits 12..27 and 0x2000 with them;
    /// within this method its only lasting effect is setting 0x8. For example, flags 0x12345678
    /// become 0x10000678 before descriptor word 0 is ORed in. So bits 0x10000, 0x40000 and
    /// 0x100000, tested further down, can only come from that descriptor word. The method also
    /// resets offset 80 to 300, copies the entry's id to offset 220 and sets flag 0x200000 when the
    /// global word compared with 19 holds 19.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002E8C8(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002e8c8: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // 8002e8cc: addiu $sp, $sp, -0x18
      c.SP = c.SP - 24u;
      // 8002e8d0: sw $ra, 16($sp)
      p.WriteU32(c.SP + 16, c.RA);
      // 8002e8d4: lw $v1, 20($a0)
      c.V1 = p.ReadU32(c.A0 + 20);
      // 8002e8d8: nop

      // 8002e8dc: andi $v0, $v1, 0x2000
      c.V0 = (uint)(c.V1 & 8192);//ANDI
      // 8002e8e0: beq $v0, $0, 0x8002e8f4
      if (c.V0 == 0u) {
        // 8002e8e4: ori $v0, $v1, 0x8
        c.V0 = (uint)(c.V1 | 8);//ORI
      } else {
        // 8002e8e4: ori $v0, $v1, 0x8
        c.V0 = (uint)(c.V1 | 8);//ORI
        // 8002e8e8: sw $v0, 20($a0)
        p.WriteU32(c.A0 + 20, c.V0);
      }
      // 8002e8ec: lui $a0, 0xf000
      c.A0 = 4026531840u;
      // 8002e8f0: lw $a1, 1136($gp)
      c.A1 = p.ReadU32(c.GP + 1136);
      // 8002e8f4: ori $a0, $a0, 0xfff
      c.A0 = (uint)(c.A0 | 4095);
      // 8002e8f8: lw $v1, 20($a1)
      c.V1 = p.ReadU32(c.A1 + 20);
      // 8002e8fc: lw $v0, 1156($gp)
      c.V0 = p.ReadU32(c.GP + 1156);
      // 8002e900: and $v1, $v1, $a0
      c.V1 = (uint)((int)c.V1 & (int)c.A0);
      // 8002e904: sw $v1, 20($a1)
      p.WriteU32(c.A1 + 20, c.V1);
      // 8002e908: lw $v0, 4($v0)
      c.V0 = p.ReadU32(c.V0 + 4);
      // 8002e90c: lw $v0, 0($v0)
      c.V0 = p.ReadU32(c.V0);
      // 8002e910: nop

      // 8002e914: or $a0, $v1, $v0
      c.A0 = (uint)(c.V1 | c.V0);
      // 8002e918: lui $v0, 0x8008
      c.V0 = 2148466688u;
      // 8002e91c: sw $a0, 20($a1)
      p.WriteU32(c.A1 + 20, c.A0);
      // 8002e920: lw $v1, -4564($v0)
      c.V1 = p.ReadU32(c.V0 - 4564);
      // 8002e924: ori $v0, $0, 0x13
      c.V0 = 19u;
      // 8002e928: bne $v1, $v0, 0x8002e93c
      if (c.V1 != c.V0) {
        // 8002e92c: lui $v0, 0x200
        c.V0 = 2097152u;
      } else {
        // 8002e92c: lui $v0, 0x200
        c.V0 = 2097152u;
        // 8002e930: or $v0, $a0, $v0
        c.V0 = (uint)(c.A0 | c.V0);//OR ARITH
        // 8002e934: sw $v0, 20($a1)
        p.WriteU32(c.A1 + 20, c.V0);
      }
      // 8002e938: lw $a1, 1136($gp)
      c.A1 = p.ReadU32(c.GP + 1136);
      // 8002e93c: ori $v0, $0, 0x12c
      c.V0 = 300u;
      // 8002e940: sw $v0, 80($a1)
      p.WriteU32(c.A1 + 80, c.V0);
      // 8002e944: lw $v0, 20($a1)

      c.V0 = p.ReadU32(c.A1 + 20);
      // Bit 16 zeroes words 56..64, drops flag 0x10 and sets offset 76 to the 300 just stored at
      // offset 80.
      c.V1 = 65536u;
      // 8002e94c: and $v0, $v0, $v1
      c.V0 = (uint)((int)c.V0 & (int)c.V1);
      // 8002e950: beq $v0, $0, 0x8002e970
      if (c.V0 == 0u) {
        // 8002e954: ori $v0, $0, 0xffef
        c.V0 = 4294967279u;
      } else {
        // 8002e954: ori $v0, $0, 0xffef
        c.V0 = 4294967279u;
        // 8002e958: lw $v1, 20($a1)
        c.V1 = p.ReadU32(c.A1 + 20);
        // 8002e95c: lw $a0, 80($a1)
        c.A0 = p.ReadU32(c.A1 + 80);
        // 8002e960: sw $0, 56($a1)
        p.WriteU32(c.A1 + 56, 0u);
        // 8002e964: sw $0, 60($a1)
        p.WriteU32(c.A1 + 60, 0u);
        // 8002e968: sw $0, 64($a1)
        p.WriteU32(c.A1 + 64, 0u);
        // 8002e96c: and $v1, $v1, $v0
        c.V1 = (uint)((long)(int)c.V1 & (long)(int)c.V0);//AND ARITH
        p.WriteU32(c.A1 + 20, c.V1);
        // 8002e970: sw $a0, 76($a1)
        p.WriteU32(c.A1 + 76, c.A0);
      }
      // 8002e974: lw $v0, 1156($gp)
      c.V0 = p.ReadU32(c.GP + 1156);
      // 8002e97c: lw $v0, 4($v0)
      c.V0 = p.ReadU32(c.V0 + 4);
      // 8002e980: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // The signed halfword at descriptor offset 22 is widened to a word for this store.
      c.V1 = (uint)(short)p.ReadU16(c.V0 + 22);
      // 8002e988: lui $v0, 0x8008
      c.V0 = 2148466688u;
      // 8002e98c: sw $v1, 5556($v0)
      p.WriteU32(c.V0 + 5556, c.V1);
      // 8002e990: lw $v0, 20($a0)

      c.V0 = p.ReadU32(c.A0 + 20);
      // 8002e994: nop

      // 8002e998: lui $v1, 0x10
      c.V1 = 1048576u;
      // 8002e99c: and $v0, $v0, $v1
      c.V0 = (uint)((int)c.V0 & (int)c.V1);
      // 8002e9a0: beq $v0, $0, 0x8002e9b8
      if (c.V0 != 0u) {
        // 8002e9a4: ori $a0, $0, 0x1
        c.A0 = 1u;
        // 8002e9a8: jal 0x8006ced0
        c.RA = 2147674548;
        // 8002e9ac: nop

        func_8006CED0(c, m);
      }
      // 8002e9b0: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // 8002e9b4: nop

      // 8002e9b8: lw $v0, 20($a0)
      c.V0 = p.ReadU32(c.A0 + 20);
      // 8002e9bc: lui $v1, 0x4
      c.V1 = 262144u;
      // 8002e9c0: and $v0, $v0, $v1
      c.V0 = (uint)((int)c.V0 & (int)c.V1);
      // 8002e9c4: bne $v0, $0, 0x8002e9d4
      if (c.V0 == 0u) {
        // 8002e9c8: nop

        // 8002e9cc: sw $0, 72($a0)
        p.WriteU32(c.A0 + 72, 0u);
      }
      // 8002e9d4: lw $v1, 1156($gp)
      c.V1 = p.ReadU32(c.GP + 1156);
      // 8002e9d8: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // 8002e9dc: lw $v0, 0($v1)
      c.V0 = p.ReadU32(c.V1);
      // 8002e9e0: nop

      // 8002e9e4: sw $v0, 220($a0)
      p.WriteU32(c.A0 + 220, c.V0);
      // 8002e9e8: lw $v0, 4($v1)

      c.V0 = p.ReadU32(c.V1 + 4);
      // Descriptor word 12 is copied into entry word 8.
      c.V0 = p.ReadU32(c.V0 + 12);
      // 8002e9f0: lw $ra, 16($sp)
      // 8002e9f4: sw $v0, 8($v1)
      p.WriteU32(c.V1 + 8, c.V0);
      c.RA = p.ReadU32(c.SP + 16);
      // 8002e9f8: jr $ra
      // 8002e9fc: addiu $sp, $sp, 0x18
      c.SP = c.SP + 24u; //ADDIU
      return;
    }


    /// <summary>
    /// Pops the current entry. It runs the descriptor's optional routine at +8, clears flags 0x40
    /// and 0x100 (mask 0xFFFFFEBF), and calls func_8006CED0 with 0 when 0x100000 is set, where
    /// func_8002E8C8 passes 1. It then hands the entry to func_800A42B4 and decrements the depth. A
    /// negative depth leaves GP+1156 at 0. Otherwise the new current entry comes from 92 + 4 *
    /// depth, so depth 3 becomes 2 and is read from 100. That entry is reapplied through
    /// func_8002E8C8 only when GP+1376 is non-zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002EA0C(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002ea0c: lw $v0, 1156($gp)
      c.V0 = p.ReadU32(c.GP + 1156);
      // 8002ea10: addiu $sp, $sp, -0x18
      c.SP = c.SP - 24u;
      // 8002ea14: sw $ra, 16($sp)
      p.WriteU32(c.SP + 16, c.RA);
      // 8002ea18: lw $v0, 4($v0)
      c.V0 = p.ReadU32(c.V0 + 4);
      // 8002ea1c: nop

      // 8002ea20: lw $v0, 8($v0)
      c.V0 = p.ReadU32(c.V0 + 8);
      // 8002ea24: nop

      // 8002ea28: beq $v0, $0, 0x8002ea40
      if (c.V0 != 0u) {
        // 8002ea2c: nop

        c.RA = 2147674680;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
      }
      // 8002ea40: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // 8002ea44: nop

      // 8002ea48: lw $v0, 20($a0)
      c.V0 = p.ReadU32(c.A0 + 20);
      c.V1 = 4294966975u;
      // 8002ea50: and $v0, $v0, $v1
      c.V0 = (uint)((int)c.V0 & (int)c.V1);
      // 8002ea54: lui $v1, 0x10
      c.V1 = 1048576u;
      // 8002ea58: sw $v0, 20($a0)
      p.WriteU32(c.A0 + 20, c.V0);
      // 8002ea5c: and $v0, $v0, $v1
      c.V0 = (uint)((int)c.V0 & (int)c.V1);//AND ARITH
      // 8002ea60: beq $v0, $0, 0x8002ea78
      if (c.V0 != 0u) {
        // 8002ea64: addu $a0, $0, $0
        c.A0 = 0u;
        // 8002ea68: jal 0x8006ced0
        c.RA = 2147674728;
        // 8002ea6c: nop

        func_8006CED0(c, m);
      }
      // 8002ea70: lw $a0, 1156($gp)
      c.A0 = p.ReadU32(c.GP + 1156);
      // 8002ea74: jal 0x800a42b4
      c.RA = 2147674740;
      // A0 is the entry being popped, read before GP+1156 is overwritten below.
      func_800A42B4(c, m);
      // 8002ea7c: lw $v1, 1136($gp)
      c.V1 = p.ReadU32(c.GP + 1136);
      // 8002ea80: lw $v0, 88($v1)
      c.V0 = p.ReadU32(c.V1 + 88);
      // 8002ea88: addiu $v0, $v0, -0x1
      c.V0 = c.V0 - 1u; //ADDIU
      // 8002ea8c: bgez $v0, 0x8002eab0
      if ((int)c.V0 < 0) {
        // 8002ea90: sw $v0, 88($v1)
        p.WriteU32(c.V1 + 88, c.V0);
        // 8002ea94: sw $0, 1156($gp)
        p.WriteU32(c.GP + 1156, 0u);
      } else {
        // 8002ea90: sw $v0, 88($v1)
        p.WriteU32(c.V1 + 88, c.V0);
        // 8002eaa4: sll $v0, $v0, 2
        c.V0 = c.V0 << 2;
        // 8002eaa8: addu $v0, $v1, $v0
        c.V0 = c.V1 + c.V0;
        // 8002eab0: lw $v0, 92($v0)
        c.V0 = p.ReadU32(c.V0 + 92);
        // 8002eab4: lw $v1, 1376($gp)
        c.V1 = p.ReadU32(c.GP + 1376);
        // 8002eab8: sw $v0, 1156($gp)
        p.WriteU32(c.GP + 1156, c.V0);
        // 8002eabc: beq $v1, $0, 0x8002eacc
        if (c.V1 != 0u) {
          // 8002eac4: jal 0x8002e8c8
          c.RA = 2147674804;
          // 8002eac8: nop

          func_8002E8C8(c, m);
        }
      }
      // 8002ea98: lw $ra, 16($sp)
      // 8002ea9c: jr $ra
      // 8002eaa0: addiu $sp, $sp, 0x18
      c.RA = p.ReadU32(c.SP + 16);
      c.SP = c.SP + 24u;
      return;
    }


    /// <summary>
    /// Does nothing when GP+1140 holds 0 or flag 0x100 is set; otherwise it sets flags 0x4 and 0x8.
    /// If 0x40 was not already set, it pops every entry above slot 0 and then sets 0x200. The loop
    /// stops at depth 0, so the entry in the slot at offset 92 ends up current and is never popped
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002EAD0(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002ead0: lw $v0, 1140($gp)
      c.V0 = p.ReadU32(c.GP + 1140);
      // 8002ead4: addiu $sp, $sp, -0x18
      c.SP = c.SP - 24u;
      // 8002ead8: beq $v0, $0, 0x8002eb98
      if (c.V0 == 0u) {
        // 8002eadc: sw $ra, 16($sp)
        p.WriteU32(c.SP + 16, c.RA);
      } else {
        // 8002eadc: sw $ra, 16($sp)
        p.WriteU32(c.SP + 16, c.RA);
        // 8002eae0: lw $v1, 1136($gp)
        c.V1 = p.ReadU32(c.GP + 1136);
        // 8002eae4: nop

        // 8002eae8: lw $a0, 20($v1)
        c.A0 = p.ReadU32(c.V1 + 20);
        // 8002eaec: nop

        // 8002eaf0: andi $v0, $a0, 0x100
        c.V0 = (uint)(c.A0 & 256);//ANDI
        // 8002eaf4: bne $v0, $0, 0x8002eb50
        if (c.V0 != 0u) {
          // 8002eafc: ori $v0, $a0, 0xc
          c.V0 = (uint)(c.A0 | 12);//ORI
        } else {
          // 8002eaf8: nop

          // 8002eafc: ori $v0, $a0, 0xc
          c.V0 = (uint)(c.A0 | 12);//ORI
          // 8002eb00: sw $v0, 20($v1)
          p.WriteU32(c.V1 + 20, c.V0);
          // 8002eb04: andi $v0, $v0, 0x40
          c.V0 = (uint)(c.V0 & 64);//ANDI
          // 8002eb08: bne $v0, $0, 0x8002eb50
          if (c.V0 == 0u) {
            // 8002eb0c: nop

            // 8002eb10: lw $v0, 88($v1)
            c.V0 = p.ReadU32(c.V1 + 88);
            // 8002eb14: nop

            // 8002eb18: beq $v0, $0, 0x8002eb50
            if (c.V0 != 0u) {
              // 8002eb1c: nop

              do {
                // 8002eb20: nop
                ZalriVel.Runtime.Interrupts.Poll(c, m);

                // 8002eb24: lw $v1, 1136($gp)
                c.V1 = p.ReadU32(c.GP + 1136);
                // 8002eb28: nop

                // 8002eb2c: lw $v0, 88($v1)
                c.V0 = p.ReadU32(c.V1 + 88);
                // 8002eb30: nop

                // 8002eb34: sll $v0, $v0, 2
                c.V0 = c.V0 << 2;
                // 8002eb38: addu $v1, $v1, $v0
                c.V1 = c.V1 + c.V0;
                // 8002eb3c: nop

                // 8002eb40: lw $v0, 92($v1)
                c.V0 = p.ReadU32(c.V1 + 92);
                // 8002eb44: sw $v0, 1156($gp)
                p.WriteU32(c.GP + 1156, c.V0);
                // 8002eb48: jal 0x8002ea0c
                c.RA = 2147674952;
                // 8002eb4c: nop
                func_8002EA0C(c, m);

                // Before each pop, GP+1156 is pointed at the top slot so the pop acts on the entry
                // at the current depth. The depth is then reread, since func_8002EA0C decrements
                // it.
                c.V0 = p.ReadU32(c.GP + 1136);
                // 8002eb54: nop

                c.V0 = p.ReadU32(c.V0 + 88);
                // 8002eb5c: nop

                // 8002eb60: bne $v0, $0, 0x8002eb20
              } while (c.V0 != 0u);//BNE
            }
            // Reached at depth 0 whether or not the loop ran.
            c.V1 = p.ReadU32(c.GP + 1136);
            // 8002eb70: lw $a0, 20($v1)
            c.V0 = p.ReadU32(c.V1 + 20);
            // 8002eb74: nop

            c.V0 = (uint)(c.V0 | 512);//ORI
            // 8002eb7c: sw $v0, 20($v1)
            p.WriteU32(c.V1 + 20, c.V0);
          }
        }
      }
      // 8002eb90: lw $ra, 16($sp)
      // 8002eb94: addiu $sp, $sp, 0x18
      c.RA = p.ReadU32(c.SP + 16);
      c.SP = c.SP + 24u;
      return;
    }


    /// <summary>
    /// Starts effect A0 with parameters A1 and A2 in words 0, 4 and 8 of the record at GP+1136. A0
    /// = 0 always overwrites. A non-zero A0 only replaces state 0, or replaces state 2 when A0 is
    /// 1. Beforehand, when the global word compared with 19 in func_8002E8C8 holds 8 and A0 is 2,
    /// word 12 of the object pointed to by another global is set to 1, unless that pointer is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002EB88(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002eb88: lui $v0, 0x8008
      c.V0 = 2148466688u;
      // 8002eb8c: lw $v1, -4564($v0)
      c.V1 = p.ReadU32(c.V0 - 4564);
      // 8002eb90: ori $v0, $0, 0x8
      c.V0 = 8u;
      // 8002eb94: bne $v1, $v0, 0x8002eba4
      if (c.V1 != c.V0) {
        // 8002eb98: ori $v0, $0, 0x2
        c.V0 = 2u;
      } else {
        // 8002eb98: ori $v0, $0, 0x2
        c.V0 = 2u;
        // 8002eb9c: beq $a0, $v0, 0x8002ebb0
        if (c.A0 != c.V0) {
          // 8002eba0: lui $v0, 0x8008
          c.V0 = 2148466688u;
        } else {
          // 8002eba0: lui $v0, 0x8008
          c.V0 = 2148466688u;
          // 8002eba4: lw $v1, -5768($v0)
          c.V1 = p.ReadU32(c.V0 - 5768);
          // 8002eba8: nop

          // 8002ebac: beq $v1, $0, 0x8002ebbc
          if (c.V1 == 0u) {
            // 8002ebb0: ori $v0, $0, 0x1
            c.V0 = 1u;
          } else {
            // 8002ebb0: ori $v0, $0, 0x1
            c.V0 = 1u;
            p.WriteU32(c.V1 + 12, c.V0);
          }
        }
      }
      // Word 0 is the running effect; 0 is the idle state func_8002EC14 falls back to.
      c.V0 = p.ReadU32(c.GP + 1136);
      c.V1 = p.ReadU32(c.V0);
      if (c.V1 != 0u) {
        if (c.A0 == 0u) {
          c.V0 = 2u;
        } else {
          c.V0 = 2u;
          // A non-zero request can only interrupt state 2, and only with A0 = 1.
          if (c.V1 != c.V0) {
            c.V0 = 1u;
            return;
          }
          c.V0 = 1u;
          if (c.A0 != c.V0) {
            return;
          }
        }
      }
      c.V1 = p.ReadU32(c.GP + 1136);
      c.V0 = 2u;
      p.WriteU32(c.V1, c.A0);
      if (c.A0 != c.V0) {
        p.WriteU32(c.V1 + 4, c.A1);
      } else {
        p.WriteU32(c.V1 + 4, c.A1);
        // Mode 2 ignores A2. The -1 makes func_8002EC14 initialize phase, counter and amplitude on
        // its first step.
        c.V0 = 4294967295u;
        p.WriteU32(c.V1 + 8, c.V0);
        return;
      }
      p.WriteU32(c.V1 + 8, c.A2);
      return;
    }


    /// <summary>
    /// Advances the effect in word 0 of the record at GP+1136 by one step. States other than 1 and
    /// 2 change nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002EC14(CpuContext c, IMemory m) {
      PSMemory p = (PSMemory)m;

      // 8002ec14: lw $a0, 1136($gp)
      c.A0 = p.ReadU32(c.GP + 1136);
      // 8002ec18: addiu $sp, $sp, -0x20
      c.SP = c.SP - 32u;
      // 8002ec1c: sw $ra, 24($sp)
      p.WriteU32(c.SP + 24, c.RA);
      // 8002ec20: sw $s1, 20($sp)
      p.WriteU32(c.SP + 20, c.S1);
      // 8002ec24: sw $s0, 16($sp)
      p.WriteU32(c.SP + 16, c.S0);
      // 8002ec28: lw $v1, 0($a0)
      c.V1 = p.ReadU32(c.A0);
      // 8002ec2c: ori $v0, $0, 0x1
      c.V0 = 1u;
      // 8002ec30: bne $v1, $v0, 0x8002ec44
      if (c.V1 == c.V0) {
        // 8002ec34: ori $v0, $0, 0x2
        c.V0 = 2u;
        c.V0 = p.ReadU32(c.A0 + 8);
        if (c.V0 == 0u) {
          p.WriteU32(c.A0, 0u);
        } else {
          // S0 and S1 are callee-saved, so both table bases survive the three func_800A43B8 calls.
          c.S0 = 2148335616u;
          c.RA = 2147675232;
          func_800A43B8(c, m);
          c.S0 = c.S0 + 19712u; //ADDIU
          c.S1 = 2148335616u;
          c.V1 = p.ReadU32(c.GP + 1136);
          c.S1 = c.S1 + 19724u; //ADDIU
          c.A0 = p.ReadU32(c.V1 + 4);
          c.A1 = p.ReadU32(c.GP + 1140);
          // Word 4 of the record selects the same index in the mask and offset tables.
          c.A0 = c.A0 << 2;
          c.V1 = c.A0 + c.S0;
          c.A0 = c.A0 + c.S1;
          c.V1 = p.ReadU32(c.V1);
          c.A0 = p.ReadU32(c.A0);
          // Masking then subtracting centres the step. A mask of 7 and an offset of 3 give a
          // change between -3 and 4.
          c.V0 = c.V0 & c.V1;
          c.V1 = p.ReadU32(c.A1 + 36);
          c.V0 = c.V0 - c.A0;
          c.V1 = c.V1 + c.V0;
          p.WriteU32(c.A1 + 36, c.V1);
          c.RA = 2147675300;
          func_800A43B8(c, m);
          c.V1 = p.ReadU32(c.GP + 1136);
          c.V1 = p.ReadU32(c.V1 + 4);
          c.A1 = p.ReadU32(c.GP + 1140);
          c.V1 = c.V1 << 2;
          c.A0 = c.V1 + c.S0;
          c.A0 = p.ReadU32(c.A0);
          c.V1 = c.V1 + c.S1;
          c.V0 = c.V0 & c.A0;
          c.A0 = p.ReadU32(c.V1);
          c.V1 = p.ReadU32(c.A1 + 40);
          c.V0 = c.V0 - c.A0;
          c.V1 = c.V1 + c.V0;
          p.WriteU32(c.A1 + 40, c.V1);
          c.RA = 2147675360;
          func_800A43B8(c, m);
          c.A2 = p.ReadU32(c.GP + 1136);
          c.V1 = p.ReadU32(c.A2 + 4);
          c.A1 = p.ReadU32(c.GP + 1140);
          c.V1 = c.V1 << 2;
          c.S0 = c.V1 + c.S0;
          c.A0 = p.ReadU32(c.S0);
          c.V1 = c.V1 + c.S1;
          c.V0 = c.V0 & c.A0;
          c.A0 = p.ReadU32(c.V1);
          c.V1 = p.ReadU32(c.A1 + 44);
          c.V0 = c.V0 - c.A0;
          c.V1 = c.V1 + c.V0;
          p.WriteU32(c.A1 + 44, c.V1);
          // A count of -1 is never decremented, so state 1 runs until word 0 is changed by another
          // call. Other counts fall by 1 per step, and 0 ends the state on the next step.
          c.V1 = p.ReadU32(c.A2 + 8);
          c.V0 = 4294967295u;
          if (c.V1 == c.V0) {
            c.V0 = c.V1 + c.V0;
          } else {
            c.V0 = c.V1 + c.V0;
            p.WriteU32(c.A2 + 8, c.V0);
          }
        }
      } else {
        // 8002ec34: ori $v0, $0, 0x2
        c.V0 = 2u;
        // 8002ec38: bne $v1, $v0, 0x8002ecac
        if (c.V1 == c.V0) {
          // 8002ec3c: ori $v0, $0, 0xffff
          c.V0 = 4294967295u;
          c.V1 = p.ReadU32(c.A0 + 8);
          // Here -1 is the marker func_8002EB88 stores for state 2. The first step zeroes the
          // phase (+12) and word 8, then loads the amplitude (+16) from a third table indexed by
          // word 4.
          if (c.V1 != c.V0) {
            // 8002ed4c: lui $v0, 0x8008
            c.V0 = 2148335616u;
          } else {
            // 8002ed4c: lui $v0, 0x8008
            c.V0 = 2148335616u;
            // 8002ed50: lw $v1, 4($a0)
            c.V1 = p.ReadU32(c.A0 + 4);
            // 8002ed54: addiu $v0, $v0, 0x4d18
            c.V0 = c.V0 + 19736u; //ADDIU
            // 8002ed58: sw $0, 12($a0)
            p.WriteU32(c.A0 + 12, 0u);
            // 8002ed5c: sll $v1, $v1, 2
            c.V1 = c.V1 << 2;
            // 8002ed60: addu $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            // 8002ed68: lw $v0, 0($v1)
            c.V0 = p.ReadU32(c.V1);
            // 8002ed6c: sw $0, 8($a0)
            p.WriteU32(c.A0 + 8, 0u);
            // 8002ed70: sw $v0, 16($a0)
            p.WriteU32(c.A0 + 16, c.V0);
          }
          // 8002ed74: lw $a1, 1136($gp)
          c.A1 = p.ReadU32(c.GP + 1136);
          c.V1 = 2148401152u;
          c.V0 = p.ReadU32(c.A1 + 12);
          c.V1 = c.V1 + 4576u;
          // The phase picks a table entry with a 4-byte stride, and only the low signed halfword
          // of each entry is read.
          c.V0 = (uint)(c.V0 & 4095);//ANDI
          c.V0 = c.V0 << 2;
          c.V0 = c.V0 + c.V1;
          c.V1 = (uint)(short)p.ReadU16(c.V0);
          c.V0 = p.ReadU32(c.A1 + 16);
          {
            long a = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
          } //MULT
          c.A0 = p.ReadU32(c.GP + 1140);
          c.V0 = p.ReadU32(c.A0 + 40);
          c.A3 = c.LO;
          // Scales the table value by amplitude / 4096. A value of 2048 with amplitude 100 adds
          // 204800 >> 12 = 50 to word 40.
          c.V1 = (uint)((int)c.A3 >> 12);//SRA
          c.V0 = c.V0 + c.V1;
          p.WriteU32(c.A0 + 40, c.V0);
          c.V1 = p.ReadU32(c.A1 + 12);
          // The phase advances 400 per step and wraps at 4096. For example, 3800 goes to 4200,
          // which is stored as 3800 - 3696 = 104.
          c.V0 = c.V1 + 400u; //ADDIU
          p.WriteU32(c.A1 + 12, c.V0);
          c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
          if (c.V0 != 0u) {
            c.V0 = c.V1 - 3696u;
          } else {
            c.V0 = c.V1 - 3696u;
            p.WriteU32(c.A1 + 12, c.V0);
          }
          c.A0 = p.ReadU32(c.GP + 1136);
          c.V1 = 2148335616u;
          c.V0 = p.ReadU32(c.A0 + 4);
          c.V1 = c.V1 + 19736u; //ADDIU
          c.V0 = c.V0 << 2;
          c.V0 = c.V0 + c.V1;
          c.V0 = p.ReadU32(c.V0);
          c.V1 = p.ReadU32(c.A0 + 16);
          // The amplitude falls by the table value >> 4 on every step, a constant amount. An
          // initial 160 drops by 10 per step and reaches 0 after 16 steps, which puts the state
          // back to 0. A table value under 16 gives a decrement of 0.
          c.V0 = (uint)((int)c.V0 >> 4);//SRA
          c.V1 = c.V1 - c.V0;
          if ((int)c.V1 > 0) {
            p.WriteU32(c.A0 + 16, c.V1);
          } else {
            p.WriteU32(c.A0 + 16, c.V1);
            p.WriteU32(c.A0, 0u);
          }
        } else {
          // 8002ec3c: ori $v0, $0, 0xffff
          c.V0 = 4294967295u;
        }
      }
      // All paths restore the same frame, so callers get back SP, RA, S0 and S1 unchanged.
      c.RA = p.ReadU32(c.SP + 24);
      c.S1 = p.ReadU32(c.SP + 20);
      c.S0 = p.ReadU32(c.SP + 16);
      c.SP = c.SP + 32u;
      return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002EE10(CpuContext c, IMemory m) {
    }

  }
}
