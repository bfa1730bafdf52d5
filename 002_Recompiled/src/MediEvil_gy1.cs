using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_gy1 {
        /// <summary>
        /// Walks the model list whose head is at +20 of the object pointed to by the word at
        /// 0x800EDD8C, following each node's word at +0 until it reads zero. The first node is read
        /// before any null check, so the head must be non-zero. Each node has a signed count at +8,
        /// followed by 12-byte entries starting at +12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010078_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.V0 = mem.ReadU32(c.V0 - 8820); // lw $v0, -0x2274($v0)
            c.A3 = mem.ReadU32(c.V0 + 20); // lw $a3, 0x14($v0)
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = mem.ReadU32(c.A3 + 8); // lw $a2, 0x8($a3)
                // A count of zero or below leaves the node's entries untouched and only moves on
                // to the next node.
                if ((int)c.A2 <= 0) {
                    c.A1 = c.A3 + 12; // addiu $a1, $a3, 0xc
                } else {
                    c.A1 = c.A3 + 12; // addiu $a1, $a3, 0xc
                    c.A0 = c.A3 + 16; // addiu $a0, $a3, 0x10
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Entry offset 0 holds a pointer. Its halfword at +6 is copied into entry
                        // offset 8, since A0 runs 4 bytes ahead of A1 and so A0+4 is offset 8.
                        c.V0 = mem.ReadU32(c.A1); // lw $v0, 0x0($a1)
                        c.V0 = mem.ReadU16(c.V0 + 6); // lhu $v0, 0x6($v0)
                        c.A2 = c.A2 - 1; // addiu $a2, $a2, -0x1
                        mem.WriteU16(c.A0 + 4, (ushort)c.V0); // sh $v0, 0x4($a0)
                        c.V0 = mem.ReadU32(c.A1); // lw $v0, 0x0($a1)
                        c.A1 = c.A1 + 12; // addiu $a1, $a1, 0xc
                        // Takes bits 4..8 of the pointee's halfwords at +0 and +4, adds them and
                        // doubles the sum, storing a word at entry offset 4 in the range 0..124.
                        // Example: 0x0150 and 0x0030 give (21 + 3) * 2 = 48.
                        c.V1 = mem.ReadU16(c.V0); // lhu $v1, 0x0($v0)
                        c.V0 = mem.ReadU16(c.V0 + 4); // lhu $v0, 0x4($v0)
                        c.V1 = c.V1 >> 4; // srl $v1, $v1, 4
                        c.V1 = c.V1 & 31; // andi $v1, $v1, 0x1f
                        c.V0 = c.V0 >> 4; // srl $v0, $v0, 4
                        c.V0 = c.V0 & 31; // andi $v0, $v0, 0x1f
                        c.V1 = c.V1 + c.V0; // addu $v1, $v1, $v0
                        c.V1 = c.V1 << 1; // sll $v1, $v1, 1
                        mem.WriteU32(c.A0, c.V1); // sw $v1, 0x0($a0)
                        // The count is decremented before this test, so a positive count processes
                        // exactly that many entries.
                        if ((int)c.A2 <= 0) {
                            break;
                        }
                        c.A0 = c.A0 + 12; // addiu $a0, $a0, 0xc
                    }
                    c.A0 = c.A0 + 12; // addiu $a0, $a0, 0xc
                }
                c.A3 = mem.ReadU32(c.A3); // lw $a3, 0x0($a3)
                if (c.A3 == 0) {
                    break;
                }
            }
        }

        /// <summary>
        /// Second pass over the same model list. Nodes are used only when the halfword pointed to
        /// by their word at +4 has bit 15 set; all others are skipped whole. For each entry, the
        /// packed colour at entry offset 10 is brightened by a value from the table at 0x800E11E0,
        /// and the result goes to the halfword at +6 of the entry's pointee.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010100_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.V1 = 0x800E0000; // lui $v1, 0x800e
            c.V0 = mem.ReadU32(c.V0 - 8820); // lw $v0, -0x2274($v0)
            c.T4 = c.V1 + 4576; // addiu $t4, $v1, 0x11e0
            c.T0 = mem.ReadU32(c.V0 + 20); // lw $t0, 0x14($v0)
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.T0 + 4); // lw $v0, 0x4($t0)
                c.V0 = mem.ReadU16(c.V0); // lhu $v0, 0x0($v0)
                c.V0 = c.V0 & 32768; // andi $v0, $v0, 0x8000
                if (c.V0 != 0) {
                    c.T1 = mem.ReadU32(c.T0 + 8); // lw $t1, 0x8($t0)
                    if ((int)c.T1 <= 0) {
                        c.T2 = c.T0 + 12; // addiu $t2, $t0, 0xc
                    } else {
                        c.T2 = c.T0 + 12; // addiu $t2, $t0, 0xc
                        c.A3 = c.T0 + 22; // addiu $a3, $t0, 0x16
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = 0x800F0000; // lui $v0, 0x800f
                            // Table index = (word at 0x800EEE1C + entry word at offset 4) & 0xFF,
                            // in 64-byte steps, so the sum wraps every 256. The entry word is the
                            // one func_80010078_gy1 stores.
                            c.V0 = mem.ReadU32(c.V0 - 4580); // lw $v0, -0x11e4($v0)
                            c.V1 = mem.ReadU32(c.A3 - 6); // lw $v1, -0x6($a3)
                            c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
                            c.V0 = c.V0 << 6; // sll $v0, $v0, 6
                            c.V0 = c.V0 & 16320; // andi $v0, $v0, 0x3fc0
                            c.V0 = c.V0 + c.T4; // addu $v0, $v0, $t4
                            c.V0 = mem.ReadU16(c.V0); // lhu $v0, 0x0($v0)
                            // Shifting left 16 then arithmetic right 21 sign-extends the halfword
                            // and divides it by 32. The xor and subtract with the sign mask then
                            // take the absolute value, 0..1024. Example: 0xFEC0 (-320) gives 10.
                            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                            c.V0 = (uint)((int)c.V0 >> 21); // sra $v0, $v0, 21
                            c.V1 = (uint)((int)c.V0 >> 31); // sra $v1, $v0, 31
                            c.V0 = c.V0 ^ c.V1; // xor $v0, $v0, $v1
                            c.A0 = c.V0 - c.V1; // subu $a0, $v0, $v1
                            c.V1 = mem.ReadU16(c.A3); // lhu $v1, 0x0($a3)
                            c.T3 = mem.ReadU32(c.T2); // lw $t3, 0x0($t2)
                            // A zero colour is left as it is: nothing is written for that entry.
                            if (c.V1 == 0) {
                                c.V0 = c.V1 & 248; // andi $v0, $v1, 0xf8
                            } else {
                                // The colour holds three 5-bit fields: bits 3..7, bits 11..15, and
                                // a split field with its high part in bits 8..10 and its low part
                                // in bits 0..1. Each field is unpacked as twice its value and
                                // added to the brightness.
                                c.V0 = c.V1 & 248; // andi $v0, $v1, 0xf8
                                c.V0 = c.V0 >> 2; // srl $v0, $v0, 2
                                c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
                                c.A1 = c.V0; // or $a1, $v0, $zero
                                // Signed compare: any sum of 256 or more is clamped to 255. The
                                // brightness is never negative, so there is no lower clamp.
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
                                if (c.V0 != 0) {
                                    c.V0 = c.V1 & 63488; // andi $v0, $v1, 0xf800
                                } else {
                                    c.V0 = c.V1 & 63488; // andi $v0, $v1, 0xf800
                                    c.A1 = 255; // addiu $a1, $zero, 0xff
                                }
                                c.V0 = c.V0 >> 10; // srl $v0, $v0, 10
                                c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
                                c.A2 = c.V0; // or $a2, $v0, $zero
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
                                if (c.V0 != 0) {
                                    c.V0 = c.V1 & 1792; // andi $v0, $v1, 0x700
                                } else {
                                    c.V0 = c.V1 & 1792; // andi $v0, $v1, 0x700
                                    c.A2 = 255; // addiu $a2, $zero, 0xff
                                }
                                c.V0 = c.V0 >> 3; // srl $v0, $v0, 3
                                c.V1 = c.V1 & 3; // andi $v1, $v1, 0x3
                                c.V1 = c.V1 << 3; // sll $v1, $v1, 3
                                c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
                                c.V0 = (uint)((int)c.V0 >> 2); // sra $v0, $v0, 2
                                c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
                                c.A0 = c.V0; // or $a0, $v0, $zero
                                // Only this third sum is sign-extended from 16 bits before its
                                // compare.
                                c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                                c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
                                if (c.V0 != 0) {
                                    c.V1 = c.A1 & 248; // andi $v1, $a1, 0xf8
                                } else {
                                    c.V1 = c.A1 & 248; // andi $v1, $a1, 0xf8
                                    c.A0 = 255; // addiu $a0, $zero, 0xff
                                }
                                // Repacks into the same layout, keeping only the top five bits of
                                // each channel. Example: A1 = 0x48, A0 = 0x30, A2 = 0x90 pack to
                                // 0x914A, and unpacking 0x914A gives 18, 12 and 36.
                                c.V0 = c.A0 & 224; // andi $v0, $a0, 0xe0
                                c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                                c.V0 = c.A0 & 24; // andi $v0, $a0, 0x18
                                c.V0 = c.V0 >> 3; // srl $v0, $v0, 3
                                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                                c.V0 = c.A2 & 248; // andi $v0, $a2, 0xf8
                                c.V0 = c.V0 << 8; // sll $v0, $v0, 8
                                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                                mem.WriteU16(c.T3 + 6, (ushort)c.V1); // sh $v1, 0x6($t3)
                            }
                            c.T1 = c.T1 - 1; // addiu $t1, $t1, -0x1
                            c.A3 = c.A3 + 12; // addiu $a3, $a3, 0xc
                            // Same count rule as the outer list: count entries, then the next
                            // node.
                            if ((int)c.T1 <= 0) {
                                break;
                            }
                            c.T2 = c.T2 + 12; // addiu $t2, $t2, 0xc
                        }
                        c.T2 = c.T2 + 12; // addiu $t2, $t2, 0xc
                    }
                }
                c.T0 = mem.ReadU32(c.T0); // lw $t0, 0x0($t0)
                if (c.T0 == 0) {
                    break;
                }
            }
        }

        /// <summary>
        /// Enters at the top of the node body of the loop in func_80010100_gy1. The context must
        /// hold T0 = current node and T4 = table base 0x800E11E0. Nodes without bit 15, or with no
        /// entries, go to func_80010238, which moves to the next node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010114(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.T0 + 4); // lw $v0, 0x4($t0)
            c.V0 = mem.ReadU16(c.V0); // lhu $v0, 0x0($v0)
            c.V0 = c.V0 & 32768; // andi $v0, $v0, 0x8000
            if (c.V0 == 0) {
                func_80010238(c, m);
                return;
            }
            c.T1 = mem.ReadU32(c.T0 + 8); // lw $t1, 0x8($t0)
            if ((int)c.T1 <= 0) {
                c.T2 = c.T0 + 12; // addiu $t2, $t0, 0xc
                func_80010238(c, m);
                return;
            }
            c.T2 = c.T0 + 12; // addiu $t2, $t0, 0xc
            c.A3 = c.T0 + 22; // addiu $a3, $t0, 0x16
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.V0 = mem.ReadU32(c.V0 - 4580); // lw $v0, -0x11e4($v0)
            c.V1 = mem.ReadU32(c.A3 - 6); // lw $v1, -0x6($a3)
            c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
            c.V0 = c.V0 << 6; // sll $v0, $v0, 6
            c.V0 = c.V0 & 16320; // andi $v0, $v0, 0x3fc0
            c.V0 = c.V0 + c.T4; // addu $v0, $v0, $t4
            c.V0 = mem.ReadU16(c.V0); // lhu $v0, 0x0($v0)
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            c.V0 = (uint)((int)c.V0 >> 21); // sra $v0, $v0, 21
            c.V1 = (uint)((int)c.V0 >> 31); // sra $v1, $v0, 31
            c.V0 = c.V0 ^ c.V1; // xor $v0, $v0, $v1
            // The absolute value is split across this jump. V0 holds the xor-ed value and V1 the
            // sign mask, and func_80010180_gy1 subtracts V1 first, so both must stay as set here.
            Dispatcher.Call(c, m, 0x80010180); // j 0x80010180
        }

        /// <summary>
        /// Per-entry start for every entry after the first. It expects A3 = entry offset 10, T1 =
        /// remaining count, T2 = entry base, T0 = node and T4 = table base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010148_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.V0 = mem.ReadU32(c.V0 - 4580); // lw $v0, -0x11e4($v0)
            c.V1 = mem.ReadU32(c.A3 - 6); // lw $v1, -0x6($a3)
            c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
            c.V0 = c.V0 << 6; // sll $v0, $v0, 6
            c.V0 = c.V0 & 16320; // andi $v0, $v0, 0x3fc0
            c.V0 = c.V0 + c.T4; // addu $v0, $v0, $t4
            c.V0 = mem.ReadU16(c.V0); // lhu $v0, 0x0($v0)
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            c.V0 = (uint)((int)c.V0 >> 21); // sra $v0, $v0, 21
            c.V1 = (uint)((int)c.V0 >> 31); // sra $v1, $v0, 31
            c.V0 = c.V0 ^ c.V1; // xor $v0, $v0, $v1
            Dispatcher.Call(c, m, 0x80010180); // j 0x80010180
        }

        /// <summary>
        /// Finishes one entry. It then jumps back to func_80010148_gy1 for the next entry or moves
        /// to the next node through func_80010114, and returns once the next-node word is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = c.V0 - c.V1; // subu $a0, $v0, $v1
            c.V1 = mem.ReadU16(c.A3); // lhu $v1, 0x0($a3)
            c.T3 = mem.ReadU32(c.T2); // lw $t3, 0x0($t2)
            if (c.V1 == 0) {
                c.V0 = c.V1 & 248; // andi $v0, $v1, 0xf8
            } else {
                c.V0 = c.V1 & 248; // andi $v0, $v1, 0xf8
                c.V0 = c.V0 >> 2; // srl $v0, $v0, 2
                c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
                c.A1 = c.V0; // or $a1, $v0, $zero
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
                if (c.V0 != 0) {
                    c.V0 = c.V1 & 63488; // andi $v0, $v1, 0xf800
                } else {
                    c.V0 = c.V1 & 63488; // andi $v0, $v1, 0xf800
                    c.A1 = 255; // addiu $a1, $zero, 0xff
                }
                c.V0 = c.V0 >> 10; // srl $v0, $v0, 10
                c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
                c.A2 = c.V0; // or $a2, $v0, $zero
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
                if (c.V0 != 0) {
                    c.V0 = c.V1 & 1792; // andi $v0, $v1, 0x700
                } else {
                    c.V0 = c.V1 & 1792; // andi $v0, $v1, 0x700
                    c.A2 = 255; // addiu $a2, $zero, 0xff
                }
                c.V0 = c.V0 >> 3; // srl $v0, $v0, 3
                c.V1 = c.V1 & 3; // andi $v1, $v1, 0x3
                c.V1 = c.V1 << 3; // sll $v1, $v1, 3
                c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
                c.V0 = (uint)((int)c.V0 >> 2); // sra $v0, $v0, 2
                c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
                c.A0 = c.V0; // or $a0, $v0, $zero
                c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
                if (c.V0 != 0) {
                    c.V1 = c.A1 & 248; // andi $v1, $a1, 0xf8
                } else {
                    c.V1 = c.A1 & 248; // andi $v1, $a1, 0xf8
                    c.A0 = 255; // addiu $a0, $zero, 0xff
                }
                c.V0 = c.A0 & 224; // andi $v0, $a0, 0xe0
                c.V0 = c.V0 << 3; // sll $v0, $v0, 3
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                c.V0 = c.A0 & 24; // andi $v0, $a0, 0x18
                c.V0 = c.V0 >> 3; // srl $v0, $v0, 3
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                c.V0 = c.A2 & 248; // andi $v0, $a2, 0xf8
                c.V0 = c.V0 << 8; // sll $v0, $v0, 8
                c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
                mem.WriteU16(c.T3 + 6, (ushort)c.V1); // sh $v1, 0x6($t3)
            }
            c.T1 = c.T1 - 1; // addiu $t1, $t1, -0x1
            c.A3 = c.A3 + 12; // addiu $a3, $a3, 0xc
            if ((int)c.T1 > 0) {
                c.T2 = c.T2 + 12; // addiu $t2, $t2, 0xc
                Dispatcher.Call(c, m, 0x80010148); return; // j 0x80010148
            }
            c.T2 = c.T2 + 12; // addiu $t2, $t2, 0xc
            c.T0 = mem.ReadU32(c.T0); // lw $t0, 0x0($t0)
            if (c.T0 != 0) {
                func_80010114(c, m);
                return;
            }
        }

        /// <summary>
        /// Enters partway through the repack. V0 and V1 must hold the two pieces of the split
        /// field, A0 the brightness, A1 and A2 the clamped channels, and T3 the destination
        /// pointer, along with the loop registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
            c.V0 = (uint)((int)c.V0 >> 2); // sra $v0, $v0, 2
            c.V0 = c.A0 + c.V0; // addu $v0, $a0, $v0
            c.A0 = c.V0; // or $a0, $v0, $zero
            c.V0 = c.V0 << 16; // sll $v0, $v0, 16
            c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0); // slti $v0, $v0, 0x100
            if (c.V0 != 0) {
                c.V1 = c.A1 & 248; // andi $v1, $a1, 0xf8
            } else {
                c.V1 = c.A1 & 248; // andi $v1, $a1, 0xf8
                c.A0 = 255; // addiu $a0, $zero, 0xff
            }
            c.V0 = c.A0 & 224; // andi $v0, $a0, 0xe0
            c.V0 = c.V0 << 3; // sll $v0, $v0, 3
            c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
            c.V0 = c.A0 & 24; // andi $v0, $a0, 0x18
            c.V0 = c.V0 >> 3; // srl $v0, $v0, 3
            c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
            c.V0 = c.A2 & 248; // andi $v0, $a2, 0xf8
            c.V0 = c.V0 << 8; // sll $v0, $v0, 8
            c.V1 = c.V1 | c.V0; // or $v1, $v1, $v0
            mem.WriteU16(c.T3 + 6, (ushort)c.V1); // sh $v1, 0x6($t3)
            c.T1 = c.T1 - 1; // addiu $t1, $t1, -0x1
            c.A3 = c.A3 + 12; // addiu $a3, $a3, 0xc
            if ((int)c.T1 > 0) {
                c.T2 = c.T2 + 12; // addiu $t2, $t2, 0xc
                Dispatcher.Call(c, m, 0x80010148); return; // j 0x80010148
            }
            c.T2 = c.T2 + 12; // addiu $t2, $t2, 0xc
            c.T0 = mem.ReadU32(c.T0); // lw $t0, 0x0($t0)
            if (c.T0 != 0) {
                func_80010114(c, m);
                return;
            }
        }

        /// <summary>
        /// Moves T0 to the next node and resumes at func_80010114. A zero link ends the walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010238(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.T0 = mem.ReadU32(c.T0); // lw $t0, 0x0($t0)
            if (c.T0 != 0) {
                func_80010114(c, m);
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010250_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24; // addiu $sp, $sp, -0x18
            c.A0 = 0x80010000; // lui $a0, 0x8001
            mem.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
            // The only argument set before calling func_80094F98 is the address 0x80013630. RA is
            // kept on the stack because the jal overwrites it.
            c.A0 = c.A0 + 13872; // addiu $a0, $a0, 0x3630
            c.RA = 0x80010264; // jal 0x80094F98
            MediEvil_game.func_80094F98(c, m);
            c.RA = mem.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)
            c.SP = c.SP + 24; // addiu $sp, $sp, 0x18
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010274(CpuContext c, IMemory m) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001027C(CpuContext c, IMemory m) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010284(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.V0 = mem.ReadU32(c.V0 - 9412); // lw $v0, -0x24c4($v0)
            c.SP = c.SP - 24; // addiu $sp, $sp, -0x18
            mem.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
            // Reads the signed halfword at +276 of the object pointed to by 0x800EDB3C. Values
            // below 4096, negatives included, pick 394; 4096 and above pick 393.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 276); // lh $v0, 0x114($v0)
            c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0); // slti $v0, $v0, 0x1000
            if (c.V0 == 0) {
                c.A0 = 393; // addiu $a0, $zero, 0x189
            } else {
                c.A0 = 393; // addiu $a0, $zero, 0x189
                c.A0 = 394; // addiu $a0, $zero, 0x18a
            }
            // func_8005E37C is called with (393 or 394, 1, 30, 30).
            c.A1 = 1; // addiu $a1, $zero, 0x1
            c.A2 = 30; // addiu $a2, $zero, 0x1e
            c.A3 = c.A2; // or $a3, $a2, $zero
            c.RA = 0x800102BC; // jal 0x8005E37C
            MediEvil_game.func_8005E37C(c, m);
            c.RA = mem.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)
            c.SP = c.SP + 24; // addiu $sp, $sp, 0x18
        }

        /// <summary>
        /// Returns 1 in V0 when bit 1 of the byte at +52 of (word at 0x800EDB3C + word at
        /// 0x800EEE2C) is clear, and 0 when it is set. The second word is added as a plain byte
        /// offset, not scaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800102CC_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.V1 = 0x800F0000; // lui $v1, 0x800f
            c.V0 = mem.ReadU32(c.V0 - 9412); // lw $v0, -0x24c4($v0)
            c.V1 = mem.ReadU32(c.V1 - 4564); // lw $v1, -0x11d4($v1)
            c.V0 = c.V0 + c.V1; // addu $v0, $v0, $v1
            c.V0 = mem.ReadU8(c.V0 + 52); // lbu $v0, 0x34($v0)
            c.V0 = c.V0 & 2; // andi $v0, $v0, 0x2
            c.V0 = (uint)(c.V0 < 1 ? 1 : 0); // sltiu $v0, $v0, 0x1
        }

        /// <summary>
        /// Acts on the object at +0x530 of the one pointed to by 0x800EDB3C. It does so only while
        /// neither 0x80 nor 0x100000 is set in that object's word at +80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800102F8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000; // lui $v0, 0x800f
            c.A0 = mem.ReadU32(c.V0 - 9412); // lw $a0, -0x24c4($v0)
            c.SP = c.SP - 40; // addiu $sp, $sp, -0x28
            mem.WriteU32(c.SP + 36, c.RA); // sw $ra, 0x24($sp)
            // S0 carries the object across the call, so its caller's value is saved here and
            // restored on exit.
            mem.WriteU32(c.SP + 32, c.S0); // sw $s0, 0x20($sp)
            c.S0 = mem.ReadU32(c.A0 + 1328); // lw $s0, 0x530($a0)
            c.V1 = 1048576; // lui $v1, 0x10
            c.V0 = mem.ReadU32(c.S0 + 80); // lw $v0, 0x50($s0)
            c.V1 = c.V1 | 128; // ori $v1, $v1, 0x80
            c.V0 = c.V0 & c.V1; // and $v0, $v0, $v1
            if (c.V0 != 0) {
                c.V1 = c.S0; // or $v1, $s0, $zero
            } else {
                c.V1 = c.S0; // or $v1, $s0, $zero
                c.V0 = mem.ReadU32(c.V1 + 80); // lw $v0, 0x50($v1)
                // 0x8D0 includes 0x80, one of the tested bits, so later calls do nothing while
                // that bit stays set.
                c.V0 = c.V0 | 2256; // ori $v0, $v0, 0x8d0
                mem.WriteU32(c.V1 + 80, c.V0); // sw $v0, 0x50($v1)
                // Reloads the same pointer through A0; it names the object already in S0.
                c.A0 = mem.ReadU32(c.A0 + 1328); // lw $a0, 0x530($a0)
                c.V0 = mem.ReadU32(c.A0 + 84); // lw $v0, 0x54($a0)
                c.V1 = 65536; // lui $v1, 0x1
                c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
                mem.WriteU32(c.A0 + 84, c.V0); // sw $v0, 0x54($a0)
                // Builds two vectors of three halfwords on the stack. SP+16 takes S0 +20, +26 and
                // +32; SP+24 takes +4, +10 and +16 of the object pointed to by 0x800EDC18. Their
                // addresses go to func_800B2B68 in A0 and A1.
                c.V0 = mem.ReadU16(c.S0 + 20); // lhu $v0, 0x14($s0)
                mem.WriteU16(c.SP + 16, (ushort)c.V0); // sh $v0, 0x10($sp)
                c.V0 = mem.ReadU16(c.S0 + 26); // lhu $v0, 0x1a($s0)
                mem.WriteU16(c.SP + 18, (ushort)c.V0); // sh $v0, 0x12($sp)
                c.V0 = 0x800F0000; // lui $v0, 0x800f
                c.A0 = mem.ReadU16(c.S0 + 32); // lhu $a0, 0x20($s0)
                c.V1 = mem.ReadU32(c.V0 - 9192); // lw $v1, -0x23e8($v0)
                mem.WriteU16(c.SP + 20, (ushort)c.A0); // sh $a0, 0x14($sp)
                c.V0 = mem.ReadU16(c.V1 + 4); // lhu $v0, 0x4($v1)
                c.A1 = c.SP + 24; // addiu $a1, $sp, 0x18
                mem.WriteU16(c.SP + 24, (ushort)c.V0); // sh $v0, 0x18($sp)
                c.V0 = mem.ReadU16(c.V1 + 10); // lhu $v0, 0xa($v1)
                c.A0 = 0x800F0000; // lui $a0, 0x800f
                mem.WriteU16(c.SP + 26, (ushort)c.V0); // sh $v0, 0x1a($sp)
                c.V1 = mem.ReadU16(c.V1 + 16); // lhu $v1, 0x10($v1)
                c.V0 = 1; // addiu $v0, $zero, 0x1
                // The word at 0x800EDC10 is set to 1 before the call, not after.
                mem.WriteU32(c.A0 - 9200, c.V0); // sw $v0, -0x23f0($a0)
                c.A0 = c.SP + 16; // addiu $a0, $sp, 0x10
                mem.WriteU16(c.SP + 28, (ushort)c.V1); // sh $v1, 0x1c($sp)
                c.RA = 0x800103A8; // jal 0x800B2B68
                MediEvil_game.func_800B2B68(c, m);
                c.A0 = c.V0; // or $a0, $v0, $zero
                // The result is read as a signed 16-bit value, and only 513 or more changes
                // anything.
                c.V0 = c.A0 << 16; // sll $v0, $a0, 16
                c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0); // slti $v0, $v0, 0x201
                if (c.V0 == 0) {
                    c.V1 = mem.ReadU32(c.S0 + 128); // lw $v1, 0x80($s0)
                    c.V0 = mem.ReadU16(c.V1 + 66); // lhu $v0, 0x42($v1)
                    // Adds the result to the halfword at +66 of the object at S0+128 and keeps the
                    // low 12 bits. Example: 4000 + 600 = 4600, which becomes 504.
                    c.V0 = c.V0 + c.A0; // addu $v0, $v0, $a0
                    mem.WriteU16(c.V1 + 66, (ushort)c.V0); // sh $v0, 0x42($v1)
                    c.V1 = mem.ReadU32(c.S0 + 128); // lw $v1, 0x80($s0)
                    c.V0 = mem.ReadU16(c.V1 + 66); // lhu $v0, 0x42($v1)
                    c.V0 = c.V0 & 4095; // andi $v0, $v0, 0xfff
                    mem.WriteU16(c.V1 + 66, (ushort)c.V0); // sh $v0, 0x42($v1)
                }
            }
            c.RA = mem.ReadU32(c.SP + 36); // lw $ra, 0x24($sp)
            c.S0 = mem.ReadU32(c.SP + 32); // lw $s0, 0x20($sp)
            c.SP = c.SP + 40; // addiu $sp, $sp, 0x28
        }

        /// <summary>
        /// Fills the record at +140 of the object pointed to by the word at 0x1F8000A4. Most field
        /// values come from the object at +8 of that one, held in S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010400_gy1(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32; // addiu $sp, $sp, -0x20
            mem.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
            // S1 keeps 0x1F800000 across the calls. The pointer at +164 is read again after each
            // call, because argument registers do not survive a call.
            c.S1 = 0x1F800000; // lui $s1, 0x1f80
            c.V0 = mem.ReadU32(c.S1 + 164); // lw $v0, 0xa4($s1)
            mem.WriteU32(c.SP + 24, c.RA); // sw $ra, 0x18($sp)
            mem.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.V0 + 8); // lw $s0, 0x8($v0)
            c.RA = 0x80010424; // jal 0x80047FC8
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1; // addiu $a0, $zero, 0x1
            c.A1 = c.A0; // or $a1, $a0, $zero
            c.RA = 0x80010430; // jal 0x80046D74
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80010438; // jal 0x800a43b8
            MediEvil_game.func_800A43B8(c, m);
            // Multiplying by 0x1B4E81B5, taking HI >> 4 (a shift of 36 in all) and subtracting the
            // sign gives the quotient by 150, rounded toward zero. Then q*5*15*2 = q*150 is
            // subtracted, leaving the remainder with the dividend's sign, -149..149. Example: 1000
            // gives q = 6 and a remainder of 100; -1000 gives -100.
            c.V1 = 458096640; // lui $v1, 0x1b4e
            c.V1 = c.V1 | 33205; // ori $v1, $v1, 0x81b5
            long prod = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
            c.V1 = (uint)((int)c.V0 >> 31); // sra $v1, $v0, 31
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 4); // sra $a0, $a3, 4
            c.A0 = c.A0 - c.V1; // subu $a0, $a0, $v1
            c.V1 = c.A0 << 2; // sll $v1, $a0, 2
            c.V1 = c.V1 + c.A0; // addu $v1, $v1, $a0
            c.A0 = c.V1 << 4; // sll $a0, $v1, 4
            c.A0 = c.A0 - c.V1; // subu $a0, $a0, $v1
            c.A0 = c.A0 << 1; // sll $a0, $a0, 1
            c.V1 = mem.ReadU32(c.S1 + 164); // lw $v1, 0xa4($s1)
            c.V0 = c.V0 - c.A0; // subu $v0, $v0, $a0
            mem.WriteU16(c.V1 + 98, (ushort)c.V0); // sh $v0, 0x62($v1)
            c.RA = 0x80010478; // jal 0x800a43b8
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = c.V0; // or $v1, $v0, $zero
            c.A0 = mem.ReadU32(c.S1 + 164); // lw $a0, 0xa4($s1)
            c.A1 = mem.ReadU32(c.A0 + 140); // lw $a1, 0x8c($a0)
            // Negative values get 4095 added before the shift so the quotient rounds toward zero.
            // The stored remainder by 4096 therefore keeps the value's sign, -4095..4095. Example:
            // 5000 gives 904; -5000 gives -904.
            if ((int)c.V1 >= 0) {
                c.V0 = (uint)((int)c.V0 >> 12); // sra $v0, $v0, 12
            } else {
                c.V0 = (uint)((int)c.V0 >> 12); // sra $v0, $v0, 12
                c.V0 = c.V1 + 4095; // addiu $v0, $v1, 0xfff
                c.V0 = (uint)((int)c.V0 >> 12); // sra $v0, $v0, 12
            }
            c.V0 = c.V0 << 12; // sll $v0, $v0, 12
            c.V0 = c.V1 - c.V0; // subu $v0, $v1, $v0
            mem.WriteU16(c.A1 + 78, (ushort)c.V0); // sh $v0, 0x4e($a1)
            c.V0 = mem.ReadU32(c.A0 + 140); // lw $v0, 0x8c($a0)
            mem.WriteU32(c.V0 + 24, 0); // sw $zero, 0x18($v0)
            c.V0 = mem.ReadU32(c.A0 + 140); // lw $v0, 0x8c($a0)
            mem.WriteU32(c.V0, 0); // sw $zero, 0x0($v0)
            c.V0 = mem.ReadU32(c.A0 + 140); // lw $v0, 0x8c($a0)
            mem.WriteU32(c.V0 + 4, 0); // sw $zero, 0x4($v0)
            c.A1 = mem.ReadU32(c.A0 + 140); // lw $a1, 0x8c($a0)
            // func_80068788 receives the byte at source +91 and the address of record +28.
            c.A0 = mem.ReadU8(c.S0 + 91); // lbu $a0, 0x5b($s0)
            c.A1 = c.A1 + 28; // addiu $a1, $a1, 0x1c
            c.RA = 0x800104D8; // jal 0x80068788
            MediEvil_game.func_80068788(c, m);
            // Reloaded because A2 does not survive the call.
            c.A2 = mem.ReadU32(c.S1 + 164); // lw $a2, 0xa4($s1)
            c.V1 = mem.ReadU32(c.A2 + 140); // lw $v1, 0x8c($a2)
            c.V0 = 63; // addiu $v0, $zero, 0x3f
            mem.WriteU32(c.V1 + 40, c.V0); // sw $v0, 0x28($v1)
            c.V0 = mem.ReadU32(c.A2 + 140); // lw $v0, 0x8c($a2)
            c.A1 = 0x800E0000; // lui $a1, 0x800e
            mem.WriteU32(c.V0 + 44, 0); // sw $zero, 0x2c($v0)
            c.V1 = mem.ReadU32(c.A2 + 140); // lw $v1, 0x8c($a2)
            c.V0 = mem.ReadU32(c.S0 + 100); // lw $v0, 0x64($s0)
            c.A1 = c.A1 + 4576; // addiu $a1, $a1, 0x11e0
            mem.WriteU32(c.V1 + 48, c.V0); // sw $v0, 0x30($v1)
            c.V1 = mem.ReadU32(c.A2 + 140); // lw $v1, 0x8c($a2)
            c.V0 = 62500; // addiu $v0, $zero, 0xf424
            mem.WriteU32(c.V1 + 52, c.V0); // sw $v0, 0x34($v1)
            // Both halfwords index the table at 0x800E11E0 in 4-byte steps. (v << 1) & 0x3FFC
            // keeps only bits 1..12 of v, so 0x0801 and 0x0800 both give offset 0x1000.
            c.V1 = mem.ReadU16(c.S0 + 94); // lhu $v1, 0x5e($s0)
            c.V0 = mem.ReadU16(c.S0 + 96); // lhu $v0, 0x60($s0)
            c.V1 = c.V1 << 1; // sll $v1, $v1, 1
            c.V1 = c.V1 & 16380; // andi $v1, $v1, 0x3ffc
            c.V0 = c.V0 << 1; // sll $v0, $v0, 1
            c.V0 = c.V0 & 16380; // andi $v0, $v0, 0x3ffc
            c.V0 = c.V0 + c.A1; // addu $v0, $v0, $a1
            c.V1 = c.V1 + c.A1; // addu $v1, $v1, $a1
            c.A0 = mem.ReadU16(c.V0); // lhu $a0, 0x0($v0)
            c.V0 = mem.ReadU16(c.V1); // lhu $v0, 0x0($v1)
            c.V1 = mem.ReadU32(c.A2 + 140); // lw $v1, 0x8c($a2)
            // The lookup for +96 goes in the high half and the one for +94 in the low half of the
            // word at +56.
            c.A0 = c.A0 << 16; // sll $a0, $a0, 16
            c.V0 = c.V0 | c.A0; // or $v0, $v0, $a0
            c.A0 = 27787264; // lui $a0, 0x1a8
            mem.WriteU32(c.V1 + 56, c.V0); // sw $v0, 0x38($v1)
            c.V0 = mem.ReadU16(c.S0 + 98); // lhu $v0, 0x62($s0)
            c.V1 = mem.ReadU32(c.A2 + 140); // lw $v1, 0x8c($a2)
            // Source halfword +98 goes in the low half, with the constant 0x01A8 in the high half.
            c.V0 = c.V0 | c.A0; // or $v0, $v0, $a0
            mem.WriteU32(c.V1 + 60, c.V0); // sw $v0, 0x3c($v1)
            c.V1 = mem.ReadU32(c.A2 + 140); // lw $v1, 0x8c($a2)
            c.V0 = mem.ReadU8(c.S0 + 90); // lbu $v0, 0x5a($s0)
            mem.WriteU32(c.V1 + 64, c.V0); // sw $v0, 0x40($v1)
            c.V0 = mem.ReadU32(c.A2 + 140); // lw $v0, 0x8c($a2)
            mem.WriteU32(c.V0 + 68, 0); // sw $zero, 0x44($v0)
            // func_80046D74 is called with (15, 1) only when bit 15 of the word at +72 is set and
            // the byte at +48 of the object at +12 equals 1.
            c.V0 = mem.ReadU32(c.A2 + 72); // lw $v0, 0x48($a2)
            c.V0 = c.V0 & 32768; // andi $v0, $v0, 0x8000
            if (c.V0 == 0) {
                c.V0 = 0x1F800000; // lui $v0, 0x1f80
            } else {
                c.V0 = 0x1F800000; // lui $v0, 0x1f80
                c.V0 = mem.ReadU32(c.A2 + 12); // lw $v0, 0xc($a2)
                c.V1 = mem.ReadU8(c.V0 + 48); // lbu $v1, 0x30($v0)
                c.V0 = 1; // addiu $v0, $zero, 0x1
                if (c.V1 != c.V0) {
                    c.A0 = 15; // addiu $a0, $zero, 0xf
                } else {
                    c.A0 = 15; // addiu $a0, $zero, 0xf
                    c.A1 = c.V0; // or $a1, $v0, $zero
                    c.RA = 0x800105B0; // jal 0x80046D74
                    MediEvil_game.func_80046D74(c, m);
                }
                c.V0 = 0x1F800000; // lui $v0, 0x1f80
            }
            // The pointer is re-read from 0x1F8000A4 after the calls, then 3 is written to +324 of
            // the object at its +120.
            c.V0 = mem.ReadU32(c.V0 + 164); // lw $v0, 0xa4($v0)
            c.V1 = mem.ReadU32(c.V0 + 120); // lw $v1, 0x78($v0)
            c.V0 = 3; // addiu $v0, $zero, 0x3
            mem.WriteU32(c.V1 + 324, c.V0); // sw $v0, 0x144($v1)
            c.RA = mem.ReadU32(c.SP + 24); // lw $ra, 0x18($sp)
            c.S1 = mem.ReadU32(c.SP + 20); // lw $s1, 0x14($sp)
            c.S0 = mem.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
            c.SP = c.SP + 32; // addiu $sp, $sp, 0x20
        }
    }
}
