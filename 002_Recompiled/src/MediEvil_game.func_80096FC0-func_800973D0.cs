using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80096FC0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.SP -= 0x38; // addiu $sp, $sp, -0x38
            
            // Every function here reloads the pointer stored at 0x1F8000A4 rather than keeping it
            // in a register across calls.
            c.A2 = 0x1F800000; // lui $a2, 0x1f80
            c.A2 = memory.ReadU32(c.A2 + 0x00A4); // lw $a2, 0xa4($a2)
            c.A0 = (uint)(int)0x00000001; // addiu $a0, $r0, 1
            // RA, S1 and S0 are saved because the calls below overwrite them. S0 and S1 must keep
            // the entry and record pointers until the end.
            memory.WriteU32(c.SP + 0x0030, (uint)c.RA); // sw $ra, 0x30($sp)
            memory.WriteU32(c.SP + 0x002C, (uint)c.S1); // sw $s1, 0x2c($sp)
            memory.WriteU32(c.SP + 0x0028, (uint)c.S0); // sw $s0, 0x28($sp)
            c.V0 = memory.ReadU32(c.A2 + 0x000C); // lw $v0, 0xc($a2)
            c.A1 = c.A0; // addu $a1, $a0, $r0
            // The byte at offset 6 of the record at +0xC selects the level-specific behaviour in
            // all four functions.
            c.V0 = memory.ReadU8(c.V0 + 0x0006); // lbu $v0, 6($v0)
            c.S1 = memory.ReadU32(c.A2 + 0x0090); // lw $s1, 0x90($a2)
            // Index times 36, computed as ((i << 3) + i) << 2. For example, index 2 gives 72, so
            // S0 = 0x800E0638 + 72 = 0x800E0680. Every field read below lies within that 36-byte
            // entry.
            c.V1 = (uint)(int)(c.V0 << 3); // sll $v1, $v0, 3
            c.V1 = (uint)(int)(c.V1 + c.V0); // addu $v1, $v1, $v0
            c.V1 = (uint)(int)(c.V1 << 2); // sll $v1, $v1, 2
            c.V0 = 0x800E0000; // lui $v0, 0x800e
            c.V0 = c.V0 + 0x0638; // addiu $v0, $v0, 0x638
            c.S0 = (uint)(int)(c.V1 + c.V0); // addu $s0, $v1, $v0
            // RA is set to the address after the call because the callee may save it and restore
            // it.
            c.RA = 0x80097008; // jal 0x80046D74
            func_80046D74(c, m);
            
            c.A0 = memory.ReadU8(c.S0 + 0x0000); // lbu $a0, 0($s0)
            c.A1 = memory.ReadU8(c.S0 + 0x0001); // lbu $a1, 1($s0)
            c.RA = 0x80097018; // jal 0x80095CE4
            func_80095CE4(c, m);
            
            c.A0 = (uint)(int)0x00000004; // addiu $a0, $r0, 4
            c.A1 = (uint)(int)0x00000020; // addiu $a1, $r0, 0x20
            // The pointer returned by func_80095CE4 is kept at S1+0. Everything below reaches the
            // created object through it.
            memory.WriteU32(c.S1 + 0x0000, c.V0); // sw $v0, 0($s1)
            c.V1 = memory.ReadU32(c.S0 + 0x0004); // lw $v1, 4($s0)
            c.V0 = (uint)(int)0x00000001; // addiu $v0, $r0, 1
            // Words at SP+0x10 through SP+0x24 are the fifth and later arguments under the MIPS
            // calling convention. They must all be stored before the call.
            memory.WriteU32(c.SP + 0x0020, c.V0); // sw $v0, 0x20($sp)
            c.V0 = c.S1 + c.A0; // addu $v0, $s1, $a0
            c.A2 = (uint)(int)0x00000000; // addiu $a2, $r0, 0
            c.A3 = c.A2; // addu $a3, $a2, $r0
            memory.WriteU32(c.SP + 0x0014, 0x00000000); // sw $r0, 0x14($sp)
            memory.WriteU32(c.SP + 0x0018, 0x00000000); // sw $r0, 0x18($sp)
            memory.WriteU32(c.SP + 0x001C, 0x00000000); // sw $r0, 0x1c($sp)
            memory.WriteU32(c.SP + 0x0024, (uint)c.V0); // sw $v0, 0x24($sp)
            memory.WriteU32(c.SP + 0x0010, c.V1); // sw $v1, 0x10($sp)
            c.RA = 0x80097054; // jal 0x8003C344
            func_8003C344(c, m);
            
            c.RA = 0x8009705C; // jal 0x80047FC8
            func_80047FC8(c, m);
            
            c.V0 = 0x1F800000; // lui $v0, 0x1f80
            c.V0 = memory.ReadU32(c.V0 + 0x00A4); // lw $v0, 0xa4($v0)
            c.V0 = memory.ReadU32(c.V0 + 0x0070); // lw $v0, 0x70($v0)
            c.V0 = memory.ReadU32(c.V0 + 0x0000); // lw $v0, 0($v0)
            c.V1 = memory.ReadU32(c.V0 + 0x002C); // lw $v1, 0x2c($v0)
            c.V0 = memory.ReadU32(c.V1 + 0x0000); // lw $v0, 0($v1)
            // Sets bit 0x10 in the first word of the object reached through +0x70, then +0, then
            // +0x2C.
            c.V0 = c.V0 | 0x00000010; // ori $v0, $v0, 0x10
            memory.WriteU32(c.V1 + 0x0000, c.V0); // sw $v0, 0($v1)
            c.RA = 0x80097094; // jal 0x8004BABC
            func_8004BABC(c, m);
            
            c.A0 = 0x1F800000; // lui $a0, 0x1f80
            c.A0 = memory.ReadU32(c.A0 + 0x00A4); // lw $a0, 0xa4($a0)
            c.A1 = memory.ReadU32(c.S1 + 0x0000); // lw $a1, 0($s1)
            c.RA = 0x800970A8; // jal 0x800969EC
            func_800969EC(c, m);
            
            c.RA = 0x800970B0; // jal 0x800A43B8
            func_800A43B8(c, m);
            
            // Each of the four results of func_800A43B8 is masked to 0..4095. For example,
            // 0x1234ABCD becomes 0xBCD, which is 3021.
            c.V0 = c.V0 & 0x00000FFF; // andi $v0, $v0, 0xfff
            memory.WriteU32(c.S1 + 0x0028, c.V0); // sw $v0, 0x28($s1)
            c.RA = 0x800970BC; // jal 0x800A43B8
            func_800A43B8(c, m);
            
            c.V0 = c.V0 & 0x00000FFF; // andi $v0, $v0, 0xfff
            memory.WriteU32(c.S1 + 0x002C, c.V0); // sw $v0, 0x2c($s1)
            c.RA = 0x800970C8; // jal 0x800A43B8
            func_800A43B8(c, m);
            
            c.V0 = c.V0 & 0x00000FFF; // andi $v0, $v0, 0xfff
            memory.WriteU32(c.S1 + 0x0030, c.V0); // sw $v0, 0x30($s1)
            c.RA = 0x800970D4; // jal 0x800A43B8
            func_800A43B8(c, m);
            
            c.V1 = memory.ReadU32(c.S1 + 0x0000); // lw $v1, 0($s1)
            c.V0 = c.V0 & 0x00000FFF; // andi $v0, $v0, 0xfff
            memory.WriteU32(c.S1 + 0x0034, c.V0); // sw $v0, 0x34($s1)
            memory.WriteU32(c.S1 + 0x0038, 0x00000000); // sw $r0, 0x38($s1)
            // Entry field 0xC is stored at +4 of the object and then passed as the second argument
            // to func_800967F4.
            c.V0 = memory.ReadU32(c.S0 + 0x000C); // lw $v0, 0xc($s0)
            memory.WriteU32(c.V1 + 0x0004, c.V0); // sw $v0, 4($v1)
            c.A0 = memory.ReadU32(c.S1 + 0x0000); // lw $a0, 0($s1)
            c.A1 = memory.ReadU32(c.A0 + 0x0004); // lw $a1, 4($a0)
            c.RA = 0x80097104; // jal 0x800967F4
            func_800967F4(c, m);
            
            c.V1 = 0x1F800000; // lui $v1, 0x1f80
            c.V1 = memory.ReadU32(c.V1 + 0x00A4); // lw $v1, 0xa4($v1)
            c.V0 = memory.ReadU32(c.S0 + 0x0010); // lw $v0, 0x10($s0)
            c.A0 = memory.ReadU32(c.V1 + 0x0008); // lw $a0, 8($v1)
            memory.WriteU32(c.A0 + 0x0024, c.V0); // sw $v0, 0x24($a0)
            c.A0 = memory.ReadU32(c.V1 + 0x0008); // lw $a0, 8($v1)
            // Only the low 16 bits of entry field 0x10 go to 0x5A. The full word goes to offset
            // 0x24 of the object at +8.
            memory.WriteU16(c.V1 + 0x005A, (ushort)c.V0); // sh $v0, 0x5a($v1)
            c.V0 = memory.ReadU32(c.S0 + 0x0018); // lw $v0, 0x18($s0)
            memory.WriteU32(c.A0 + 0x0078, c.V0); // sw $v0, 0x78($a0)
            c.A0 = memory.ReadU32(c.V1 + 0x0008); // lw $a0, 8($v1)
            c.V0 = memory.ReadU32(c.S0 + 0x0008); // lw $v0, 8($s0)
            memory.WriteU32(c.A0 + 0x0054, c.V0); // sw $v0, 0x54($a0)
            c.V1 = memory.ReadU32(c.V1 + 0x0008); // lw $v1, 8($v1)
            c.V0 = memory.ReadU8(c.S0 + 0x0014); // lbu $v0, 0x14($s0)
            memory.WriteU8(c.V1 + 0x0080, (byte)c.V0); // sb $v0, 0x80($v1)
            c.V0 = 0x1F800000; // lui $v0, 0x1f80
            c.V0 = memory.ReadU32(c.V0 + 0x00A4); // lw $v0, 0xa4($v0)
            c.V1 = memory.ReadU32(c.V0 + 0x0008); // lw $v1, 8($v0)
            c.V0 = memory.ReadU8(c.S0 + 0x0015); // lbu $v0, 0x15($s0)
            memory.WriteU8(c.V1 + 0x0081, (byte)c.V0); // sb $v0, 0x81($v1)
            c.V0 = 0x1F800000; // lui $v0, 0x1f80
            c.V0 = memory.ReadU32(c.V0 + 0x00A4); // lw $v0, 0xa4($v0)
            c.V1 = memory.ReadU32(c.V0 + 0x0008); // lw $v1, 8($v0)
            c.V0 = memory.ReadU8(c.S0 + 0x0016); // lbu $v0, 0x16($s0)
            memory.WriteU8(c.V1 + 0x0082, (byte)c.V0); // sb $v0, 0x82($v1)
            c.V0 = 0x1F800000; // lui $v0, 0x1f80
            c.V0 = memory.ReadU32(c.V0 + 0x00A4); // lw $v0, 0xa4($v0)
            c.V1 = memory.ReadU32(c.V0 + 0x0008); // lw $v1, 8($v0)
            c.V0 = memory.ReadU8(c.S0 + 0x0017); // lbu $v0, 0x17($s0)
            memory.WriteU8(c.V1 + 0x0083, (byte)c.V0); // sb $v0, 0x83($v1)
            c.V0 = 0x1F800000; // lui $v0, 0x1f80
            c.V0 = memory.ReadU32(c.V0 + 0x00A4); // lw $v0, 0xa4($v0)
            c.V0 = memory.ReadU32(c.V0 + 0x000C); // lw $v0, 0xc($v0)
            c.V1 = memory.ReadU8(c.V0 + 0x0006); // lbu $v1, 6($v0)
            // Only index 2 writes 0x400 into halfword 0x20 of the object at +0x2C. Index 0 and
            // every other index leave it unchanged.
            if (c.V1 == 0) {
                c.V0 = (uint)(int)0x00000002; // addiu $v0, $r0, 2
            } else {
                c.V0 = (uint)(int)0x00000002; // addiu $v0, $r0, 2
                if (c.V1 == c.V0) {
                    c.V0 = memory.ReadU32(c.S1 + 0x0000); // lw $v0, 0($s1)
                    c.V1 = memory.ReadU32(c.V0 + 0x002C); // lw $v1, 0x2c($v0)
                    c.V0 = (uint)(int)0x00000400; // addiu $v0, $r0, 0x400
                    memory.WriteU16(c.V1 + 0x0020, (ushort)c.V0); // sh $v0, 0x20($v1)
                }
            }
            
            // Entry field 0x1C is an optional code address. Zero means no per-level hook, and any
            // other value is called indirectly.
            c.V1 = memory.ReadU32(c.S0 + 0x001C); // lw $v1, 0x1c($s0)
            if (c.V1 != 0) {
                c.RA = 0x800971FC; // jalr $v1
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            
            c.RA = memory.ReadU32(c.SP + 0x0030); // lw $ra, 0x30($sp)
            c.S1 = memory.ReadU32(c.SP + 0x002C); // lw $s1, 0x2c($sp)
            c.S0 = memory.ReadU32(c.SP + 0x0028); // lw $s0, 0x28($sp)
            c.SP += 0x38; // addiu $sp, $sp, 0x38
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80097210(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.V0 = (uint)(int)0x1F800000;
            c.V0 = memory.ReadU32(c.V0 + 0x000000A4);
            c.SP -= 0x00000018; // addiu $sp, $sp, -0x18
            memory.WriteU32(c.SP + 0x00000010, (uint)c.RA); // sw $ra, 0x10($sp)
            c.V0 = memory.ReadU32(c.V0 + 0x0000000C);
            c.V1 = memory.ReadU8(c.V0 + 0x00000006);
            c.V0 = 15;
            // Level index 15 calls the routine at 0x8001612C through the dispatcher. Every other
            // index calls func_80047210.
            if (c.V1 == c.V0) {
                c.RA = 0x80097240;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001612C);
            } else {
                c.RA = 0x80097250;
                func_80047210(c, m);
            }

            c.RA = memory.ReadU32(c.SP + 0x00000010);
            c.SP += 0x00000018;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80097260(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.A0 = (uint)(int)0x1F800000;
            c.A0 = memory.ReadU32(c.A0 + 0x000000A4);
            c.SP -= 0x00000018; // addiu $sp, $sp, -0x18
            memory.WriteU32(c.SP + 0x00000014, (uint)c.RA);
            memory.WriteU32(c.SP + 0x00000010, (uint)c.S0);
            c.V0 = memory.ReadU32(c.A0 + 0x0000000C);
            c.A1 = 1;
            c.V1 = memory.ReadU8(c.V0 + 0x00000006);
            c.S0 = memory.ReadU32(c.A0 + 0x00000090);
            // Index 1 only sets the timer at 0x62: 60 when the sub-state byte is 11, otherwise 0.
            // Indices other than 1 and 2 change nothing.
            if (c.V1 == c.A1) {
                c.V0 = 2;
                // The byte at +0x5C is read as signed, so values 0x80..0xFF compare as negative.
                // In the index-2 path they fall into the "below 5" branch.
                c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 0x0000005C);
                c.V0 = 11;
                if (c.V1 != c.V0) {
                    c.V0 = 60;
                    memory.WriteU16(c.A0 + 0x00000062, 0);
                } else {
                    c.V0 = 60;
                    memory.WriteU16(c.A0 + 0x00000062, (ushort)c.V0);
                }
            } else {
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    c.V0 = 4;
                    // The phase at S0+0x28 is cleared before any sub-state test, so sub-states 4
                    // and 5 leave it at 0.
                    memory.WriteU32(c.S0 + 0x00000028, 0);
                    c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 0x0000005C);
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                        c.V0 = memory.ReadU8(c.A0 + 0x00000034);
                        c.A3 = 0;
                        c.V0 = c.V0 | 0x0000000C;
                        memory.WriteU8(c.A0 + 0x00000034, (byte)c.V0);
                        c.V1 = 0x1F800000;
                        c.V1 = memory.ReadU32(c.V1 + 0x000000A4);
                        c.V0 = memory.ReadU32(c.GP + 0x00000568);
                        c.A0 = c.V1 + 0x00000024;
                        c.A1 = memory.ReadU32(c.V0 + 0x00000530);
                        c.A2 = memory.ReadU32(c.V1 + 0x00000080);
                        c.A1 = c.A1 + 0x00000024;
                        c.A2 = c.A2 + 0x00000040;
                        c.RA = 0x80097334;
                        // Arguments are the base plus 0x24, the word at +0x530 of the object found
                        // through GP+0x568 plus 0x24, and the object at base+0x80 plus 0x40, with
                        // A3 = 0.
                        func_8003B088(c, m);
                        c.V0 = 0x1F800000;
                        c.V0 = memory.ReadU32(c.V0 + 0x000000A4);
                        // Cue number and flag for func_80048548. The other branches use 0xFE with
                        // the same flag 1.
                        c.A0 = 0xFD;
                        c.A2 = memory.ReadU32(c.V0 + 0x00000080);
                        c.A1 = 1;
                        c.V0 = memory.ReadU32(c.A2);
                        c.V1 = 0x00020000;
                        c.V0 = c.V0 | c.V1;
                        // Sets bit 0x20000 in the first word of the object at base+0x80 before cue
                        // 0xFD is started.
                        memory.WriteU32(c.A2, c.V0);
                        c.RA = 0x8009735C;
                        func_80048548(c, m);
                    } else {
                        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = 5;
                            if (c.V1 == c.V0) {
                                c.V0 = 11;
                                memory.WriteU32(c.S0 + 0x00000028, 0);
                                c.RA = 0x8009736C;
                                func_800A43B8(c, m);
                                c.V0 = c.V0 & 0x0000001F;
                                c.V1 = 0x1F800000;
                                c.V1 = memory.ReadU32(c.V1 + 0x000000A4);
                                // The random value is masked to 0..31 and raised by 63, so 0x62
                                // ends up in 63..94.
                                c.V0 = c.V0 + 0x0000003F;
                                memory.WriteU16(c.V1 + 0x00000062, (ushort)c.V0);
                            } else {
                                c.V0 = 11;
                                if (c.V1 == c.V0) {
                                    c.V0 = 60;
                                    // A0 still holds the pointer loaded from 0x1F8000A4 on this
                                    // path, so this is the same halfword that the other branches
                                    // set through V1.
                                    memory.WriteU16(c.A0 + 0x00000062, (ushort)c.V0);
                                    c.A0 = 0xFE;
                                    c.A1 = 1;
                                    c.RA = 0x80097394;
                                    func_80048548(c, m);
                                } else {
                                    c.V0 = 60;
                                    c.RA = 0x800973AC;
                                    func_800A43B8(c, m);
                                    c.V1 = 0x1F800000;
                                    c.V1 = memory.ReadU32(c.V1 + 0x000000A4);
                                    c.V0 = c.V0 & 0x00000FFF;
                                    memory.WriteU32(c.S0 + 0x00000028, c.V0);
                                    memory.WriteU16(c.V1 + 0x00000062, 0);
                                }
                            }
                        } else {
                            c.V0 = 5;
                            c.A0 = 0xFE;
                            if (c.V1 == c.A1) {
                                c.A1 = 1;
                                c.RA = 0x800973A4;
                                func_80048548(c, m);
                            }
                            c.RA = 0x800973AC;
                            func_800A43B8(c, m);
                            c.V1 = 0x1F800000;
                            c.V1 = memory.ReadU32(c.V1 + 0x000000A4);
                            c.V0 = c.V0 & 0x00000FFF;
                            memory.WriteU32(c.S0 + 0x00000028, c.V0);
                            memory.WriteU16(c.V1 + 0x00000062, 0);
                        }
                    }
                } else {
                    c.V0 = 4;
                }
            }

            c.RA = memory.ReadU32(c.SP + 0x00000014);
            c.S0 = memory.ReadU32(c.SP + 0x00000010);
            c.SP += 0x00000018;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800973D0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.SP -= 0x18; // addiu $sp, $sp, -0x18
            
            c.A3 = (uint)(int)0x1F800000;
            c.A3 = memory.ReadU32(c.A3 + 0x00A4);
            c.A0 = 0; // r4 = ZERO + 0
            memory.WriteU32(c.SP + 0x0014, (uint)c.RA); // sw $ra, 0x14($sp)
            memory.WriteU32(c.SP + 0x0010, (uint)c.S0); // sw $s0, 0x10($sp)
            // Arguments are A0 = 0, A1 = S0 + 4, A2 = base + 0x10 and A3 = base + 0x24.
            c.A2 = c.A3 + 16; // addiu $a2, $a3, 0x10
            c.S0 = memory.ReadU32(c.A3 + 0x0090); // lw $s0, 0x90($a3)
            c.A3 = c.A3 + 36; // addiu $a3, $a3, 0x24
            c.A1 = c.S0 + 4; // addiu $a1, $s0, 4
            c.RA = 0x800973FC; // jal 0x80048DB8
            func_80048DB8(c, m);
            
            // A nonzero result from func_80048DB8 skips all per-level work. It calls
            // func_80046D74(4, 1) instead, and both paths return 0 in V0.
            if (c.V0 == 0) {
                c.A0 = (uint)(int)0x00000004; // addiu $a0, $r0, 4
                c.A1 = 0x1F800000;
                c.A1 = memory.ReadU32(c.A1 + 0x00A4);
                c.V0 = memory.ReadU32(c.A1 + 0x000C); // lw $v0, 0xc($a1)
                c.V1 = memory.ReadU8(c.V0 + 0x0006); // lbu $v1, 6($v0)
                c.V0 = (uint)(int)0x00000001; // addiu $v0, $r0, 1
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    c.V0 = memory.ReadU32(c.S0 + 0x0028);
                    c.V1 = memory.ReadU32(c.S0 + 0x0000);
                    c.A1 = memory.ReadU32(c.S0 + 0x0030);
                    // Three phase words advance by different steps, 7, 13 and 33, so the two
                    // computed offsets do not repeat together quickly.
                    c.A2 = c.V0 + 7;
                    c.V0 = memory.ReadU32(c.S0 + 0x002C);
                    memory.WriteU32(c.S0 + 0x0028, c.A2);
                    c.A0 = c.V0 + 13;
                    c.V0 = c.A1 + 33;
                    memory.WriteU32(c.S0 + 0x002C, c.A0);
                    memory.WriteU32(c.S0 + 0x0030, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 0x0008); // lw $v0, 8($v1)
                    c.V0 = memory.ReadU8(c.V0 + 0x0003); // lbu $v0, 3($v0)
                    c.A3 = 1; // r7 = ZERO + 1
                    c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 0x800E0000;
                    } else {
                        c.V0 = 0x800E0000;
                        c.T3 = c.V0 + 4576; // addiu $t3, $v0, 0x11e0
                        // T2 is built from the value of 0x30 read before the +33 update, so it
                        // lags the stored phase. T0 and T1 use the updated values, doubled. For
                        // example, phase 0x28 = 10 gives T0 = 28.
                        c.T2 = c.A1 + 49;
                        c.V0 = c.A0 << (int)(c.A3 & 31);
                        c.T1 = c.V0 + 16;
                        c.V0 = c.A2 << (int)(c.A3 & 31);
                        c.T0 = c.V0 + 8;
                        c.A2 = 48;
                        // Element 0 is skipped and A2 starts at 48, the byte offset of element 1
                        // in the 48-byte array at +0x2C. The loop runs while the index is below
                        // the count byte, so with a count of 0 or 1 no element moves.
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // Each phase is wrapped to 0..4095 and scaled by 4, because the table
                            // at 0x800E11E0 has 4-byte entries and only the low halfword is read.
                            // For example, a phase of 4100 wraps to 4 and reads 0x800E11F0.
                            c.A1 = c.T0 & 0x0FFF; // andi $a1, $t0, 0xfff
                            c.A1 = c.A1 << 2; // sll $a1, $a1, 2
                            c.A1 = c.A1 + c.T3; // addu $a1, $a1, $t3
                            c.V0 = c.T1 & 0x0FFF; // andi $v0, $t1, 0xfff
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            c.V0 = c.V0 + c.T3; // addu $v0, $v0, $t3
                            c.A0 = memory.ReadU32(c.V1 + 0x002C); // lw $a0, 0x2c($v1)
                            c.V1 = memory.ReadU16(c.A1 + 0x0000);
                            c.V0 = memory.ReadU16(c.V0 + 0x0000);
                            c.A0 = c.A2 + c.A0; // addu $a0, $a2, $a0
                            c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                            c.V1 = (uint)((int)c.V1 >> 21); // sra $v1, $v1, 0x15
                            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                            c.V0 = (uint)((int)c.V0 >> 22); // sra $v0, $v0, 0x16
                            c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
                            c.V0 = c.T2 & 0x0FFF; // andi $v0, $t2, 0xfff
                            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
                            memory.WriteU16(c.A0 + 0x0020, (ushort)c.V1); // sh $v1, 0x20($a0)
                            c.V1 = memory.ReadU32(c.S0 + 0x0000); // lw $v1, 0($s0)
                            c.V0 = c.V0 + c.T3; // addu $v0, $v0, $t3
                            c.A0 = memory.ReadU32(c.V1 + 0x002C); // lw $a0, 0x2c($v1)
                            c.V1 = memory.ReadU16(c.V0 + 0x0000);
                            c.V0 = memory.ReadU16(c.A1 + 0x0000);
                            c.A0 = c.A2 + c.A0; // addu $a0, $a2, $a0
                            c.V1 = c.V1 << 16; // sll $v1, $v1, 16
                            c.V1 = (uint)((int)c.V1 >> 21); // sra $v1, $v1, 0x15
                            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                            c.V0 = (uint)((int)c.V0 >> 22); // sra $v0, $v0, 0x16
                            c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
                            memory.WriteU16(c.A0 + 0x0022, (ushort)c.V1); // sh $v1, 0x22($a0)
                            c.V0 = memory.ReadU32(c.S0 + 0x0000); // lw $v0, 0($s0)
                            // Each later element reads T0 8 further on and T1 and T2 16 further
                            // on. This offsets neighbouring elements in phase instead of moving
                            // them in step.
                            c.T1 = c.T1 + 16; // addiu $t1, $t1, 0x10
                            c.V0 = memory.ReadU32(c.V0 + 0x002C); // lw $v0, 0x2c($v0)
                            c.T0 = c.T0 + 8; // addiu $t0, $t0, 8
                            c.V0 = c.A2 + c.V0; // addu $v0, $a2, $v0
                            // Offset 0x24 of every element is forced to 0 each frame. Only 0x20
                            // and 0x22 carry the computed offsets.
                            memory.WriteU16(c.V0 + 0x0024, (ushort)0); // sh $zero, 0x24($v0)
                            c.V1 = memory.ReadU32(c.S0 + 0x0000); // lw $v1, 0($s0)
                            c.A3 = c.A3 + 1; // addiu $a3, $a3, 1
                            c.V0 = memory.ReadU32(c.V1 + 0x0008); // lw $v0, 8($v1)
                            c.T2 = c.T2 + 16; // addiu $t2, $t2, 0x10
                            c.V0 = memory.ReadU8(c.V0 + 0x0003); // lbu $v0, 3($v0)
                            c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.A2 = c.A2 + 48; // addiu $a2, $a2, 0x30
                        }
                        c.A2 = c.A2 + 48; // addiu $a2, $a2, 0x30
                    }
                    c.A0 = 0x1F800000;
                    c.A0 = memory.ReadU32(c.A0 + 0x00A4);
                    c.V1 = memory.ReadU32(c.A0 + 0x0080);
                    c.V0 = memory.ReadU16(c.V1 + 0x0044);
                    // Advances the halfword at +0x44 by 4 and wraps it below 4096. For example,
                    // 4094 becomes 2.
                    c.V0 = c.V0 + 4;
                    c.V0 = c.V0 & 0x0FFF;
                    memory.WriteU16(c.V1 + 0x0044, (ushort)c.V0);
                    c.A0 = memory.ReadU32(c.A0 + 0x0080);
                    c.V0 = memory.ReadU32(c.A0 + 0x0000);
                    c.V1 = 0x00020000;
                    c.V0 = c.V0 | c.V1;
                    memory.WriteU32(c.A0 + 0x0000, c.V0);
                    c.A1 = 1;
                } else {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)(int)0x00000002; // addiu $v0, $r0, 2
                        c.A1 = 1;
                    } else {
                        c.V0 = (uint)(int)0x00000002; // addiu $v0, $r0, 2
                        if (c.V1 == c.V0) {
                            c.A0 = memory.ReadU32(c.S0 + 0x0000); // lw $a0, 0($s0)
                            c.V1 = memory.ReadU32(c.A0 + 0x0004);
                            // Values of 9362 and below only clear bits 0x0C of byte 0x34. Larger
                            // values are reduced by 9362 and passed on. For example, 10000 becomes
                            // 638.
                            c.V0 = (uint)(c.V1 < 9363 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = c.V1 - 9362;
                                c.V0 = memory.ReadU8(c.A1 + 0x0034); // lbu $v0, 0x34($a1)
                                c.V0 = c.V0 & 0x000000F3; // andi $v0, $v0, 0xf3
                                memory.WriteU8(c.A1 + 0x0034, (byte)c.V0); // sb $v0, 0x34($a1)
                                c.A1 = 1;
                            } else {
                                c.V0 = c.V1 - 9362;
                                memory.WriteU32(c.A0 + 0x0004, (uint)c.V0); // sw $v0, 4($a0)
                                c.A0 = memory.ReadU32(c.S0 + 0x0000); // lw $a0, 0($s0)
                                c.A1 = memory.ReadU32(c.A0 + 0x0004); // lw $a1, 4($a0)
                                c.RA = 0x800975DC; // jal 0x800967F4
                                func_800967F4(c, m);
                                c.A1 = (uint)(int)0x00000001; // addiu $a1, $r0, 1
                            }
                        } else {
                            c.A1 = 1;
                        }
                    }
                }

                // Every path where func_80048DB8 returned zero ends here, with A0 = the object at
                // S0+0, A1 = 1 and A2 = base + 0x10.
                c.A2 = 0x1F800000;
                c.A2 = memory.ReadU32(c.A2 + 0x00A4);
                c.A0 = memory.ReadU32(c.S0 + 0x0000); // lw $a0, 0($s0)
                c.A2 = c.A2 + 16; // addiu $a2, $a2, 0x10
                c.RA = 0x8009760C; // jal 0x80096848
                func_80096848(c, m);
                c.V0 = (uint)(int)0x00000000; // addiu $v0, $r0, 0
            } else {
                c.A0 = (uint)(int)0x00000004; // addiu $a0, $r0, 4
                c.A1 = (uint)(int)0x00000001; // addiu $a1, $r0, 1
                c.RA = 0x8009740C; // jal 0x80046D74
                func_80046D74(c, m);
                c.V0 = (uint)(int)0x00000000; // addiu $v0, $r0, 0
            }

            c.RA = memory.ReadU32(c.SP + 0x0014); // lw $ra, 0x14($sp)
            c.S0 = memory.ReadU32(c.SP + 0x0010); // lw $s0, 0x10($sp)
            c.SP += 0x18; // addiu $sp, $sp, 0x18
        }
    }
}
