/*
 * Each method here runs one routine against a register context and emulated memory: it reserves a
 * stack frame, saves the return address and the saved registers it uses, and restores them before
 * leaving. The larger routines reach a shared record through the pointer at 0x1F800000+0xA4. They
 * branch on its signed mode byte at +0x5C and on the object at its +0x90, set or clear flag bits
 * in the record, and call helpers in the companion game class. Before each call they load RA with
 * the address the call returns to. The remaining methods only hand control to Dispatcher.Call with
 * a zero argument.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
namespace Recompiled
{
    public static partial class MediEvil_ac
    {
        /// <summary>
        /// Acts on the record's mode byte: only modes 2, 3 and 4 do anything, and every other value
        /// falls through to the register restore. S4 holds the object at record+0xC, S3 is S4+0x30,
        /// and S1 is the object at record+0x90. These stay in saved registers so they survive the
        /// helper calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019270(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The 0x50-byte frame keeps RA and S0–S4 at 0x38–0x4C. The 0x10–0x37 area holds the
            // outgoing stack argument and the two local blocks built in mode 2.
            c.SP -= 0x50;
            mem.WriteU32(c.SP + 0x40, c.S2);
            // S2 holds only the base address, so the record pointer at +0xA4 is read again after
            // each call instead of being kept in a register.
            c.S2 = 0x1F800000;
            c.V0 = mem.ReadU32(c.S2 + 0xA4);
            c.V1 = 3;
            mem.WriteU32(c.SP + 0x4C, c.RA);
            mem.WriteU32(c.SP + 0x48, c.S4);
            mem.WriteU32(c.SP + 0x44, c.S3);
            mem.WriteU32(c.SP + 0x3C, c.S1);
            mem.WriteU32(c.SP + 0x38, c.S0);
            c.S4 = mem.ReadU32(c.V0 + 0xC);
            // The mode is sign-extended, so a stored 0xFF becomes -1. That value fails the test
            // for 3, passes the signed `< 4` test and is not 2, so nothing runs.
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x5C);
            c.S1 = mem.ReadU32(c.V0 + 0x90);
            // Mode 3 is tested before the signed range split, so it never reaches the mode 2 or
            // mode 4 branches.
            if (c.A0 == c.V1)
            {
                // S3 is set the same way on both sides, so S3+0x4 always means S4+0x34.
                c.S3 = c.S4 + 0x30;
                c.A0 = 0;
                c.RA = 0x80019448;
                MediEvil_game.func_800482FC(c, m);
                // A zero id at S4+0x34 skips the lookup, so func_8005BB9C is never passed 0 from
                // here.
                c.V0 = mem.ReadU16(c.S3 + 0x4);
                if (c.V0 != 0)
                {
                    c.A0 = c.V0;
                    c.RA = 0x80019460;
                    MediEvil_game.func_8005BB9C(c, m);
                    c.V1 = c.V0;
                    c.V0 = mem.ReadU16(c.V1 + 0x20);
                    // The mask 0xF3FF clears only bits 0x0400 and 0x0800 of the halfword at +0x20
                    // of the looked-up object; for example, 0x0C05 becomes 0x0005.
                    c.V0 = c.V0 & 0xF3FF;
                    mem.WriteU16(c.V1 + 0x20, (ushort)c.V0);
                }
                c.V1 = mem.ReadU32(c.S2 + 0xA4);
                c.V0 = mem.ReadU32(c.V1 + 0x50);
                c.V0 = c.V0 | 16;
                mem.WriteU32(c.V1 + 0x50, c.V0);
            }
            else
            {
                c.S3 = c.S4 + 0x30;
                // This is a signed compare, so negative modes also take this side; of those, only
                // 2 acts.
                c.V0 = (int)c.A0 < 4 ? 1u : 0;
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    if (c.A0 == c.V0)
                    {
                        // Mode 2 first calls func_800482FC with 0, then sets bit 0x10 at
                        // record+0x50 and bit 0x8000 at record+0x4C.
                        c.A0 = 0;
                        c.RA = 0x800192E4;
                        MediEvil_game.func_800482FC(c, m);
                        c.A1 = mem.ReadU32(c.S2 + 0xA4);
                        c.V0 = mem.ReadU32(c.A1 + 0x50);
                        c.V1 = mem.ReadU32(c.A1 + 0x4C);
                        c.V0 = c.V0 | 0x10;
                        c.V1 = c.V1 | 0x8000;
                        mem.WriteU32(c.A1 + 0x50, c.V0);
                        mem.WriteU32(c.A1 + 0x4C, c.V1);
                        // This builds a parameter block at SP+0x18. It holds the halfword from
                        // S1+0xA at 0x18, the byte 0x32 at 0x1A, the byte from S1+0x8 at 0x1C and
                        // the byte 0x3C at 0x1D. It also holds the record's +0x28 halfword at
                        // 0x1E, the word from S1+0x4 at 0x20 and the record pointer at 0x24.
                        c.V1 = mem.ReadU16(c.S1 + 0xA);
                        c.V0 = 0x32;
                        mem.WriteU8(c.SP + 0x1A, (byte)c.V0);
                        mem.WriteU16(c.SP + 0x18, (ushort)c.V1);
                        c.V1 = mem.ReadU8(c.S1 + 0x8);
                        c.V0 = 0x3C;
                        mem.WriteU8(c.SP + 0x1D, (byte)c.V0);
                        mem.WriteU8(c.SP + 0x1C, (byte)c.V1);
                        c.V0 = mem.ReadU16(c.A1 + 0x28);
                        mem.WriteU16(c.SP + 0x1E, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.S1 + 0x4);
                        c.A0 = c.SP + 0x18;
                        mem.WriteU32(c.SP + 0x24, c.A1);
                        mem.WriteU32(c.SP + 0x20, c.V0);
                        c.RA = 0x80019344;
                        MediEvil_game.func_800580B8(c, m);
                        c.A0 = c.SP + 0x28;
                        // The value func_800580B8 returns is written to offset 0 of the +0x90
                        // object; A0 has already been pointed at the next block.
                        mem.WriteU32(c.S1, c.V0);
                        c.V0 = 1;
                        // The second block at SP+0x28 holds bytes 1, 7, 0, 0, the word -1 at 0x2C
                        // and 0x30 in each of the bytes 0x30–0x32. Its address is the only
                        // argument to func_8002B980.
                        mem.WriteU8(c.SP + 0x28, (byte)c.V0);
                        c.V0 = 7;
                        mem.WriteU8(c.SP + 0x29, (byte)c.V0);
                        c.V0 = 0xFFFFFFFF;
                        mem.WriteU32(c.SP + 0x2C, c.V0);
                        c.V0 = 0x30;
                        mem.WriteU8(c.SP + 0x2A, 0);
                        mem.WriteU8(c.SP + 0x2B, 0);
                        mem.WriteU8(c.SP + 0x30, (byte)c.V0);
                        mem.WriteU8(c.SP + 0x31, (byte)c.V0);
                        mem.WriteU8(c.SP + 0x32, (byte)c.V0);
                        c.RA = 0x80019380;
                        MediEvil_game.func_8002B980(c, m);
                        // The result of func_8002B980 is kept in S0, so it is still there as the
                        // first argument for both func_80054904 and func_8002BA9C.
                        c.S0 = c.V0;
                        c.A0 = c.S0;
                        c.A2 = 0;
                        c.A1 = mem.ReadU32(c.S2 + 0xA4);
                        c.V0 = mem.ReadU8(c.S1 + 0x9);
                        c.A3 = c.A2;
                        // A2 and A3 are zero, and the fifth argument goes in the stack slot at
                        // SP+0x10. That argument is the byte from S1+0x9.
                        mem.WriteU32(c.SP + 0x10, c.V0);
                        c.RA = 0x800193A0;
                        MediEvil_game.func_80054904(c, m);
                        c.A0 = c.S0;
                        c.RA = 0x800193A8;
                        MediEvil_game.func_8002BA9C(c, m);
                        c.V0 = mem.ReadU32(c.S2 + 0xA4);
                        c.V0 = mem.ReadU32(c.V0 + 0x8);
                        // func_80048548 gets the byte at +0x43 of the object at record+0x8, with
                        // A1 set to 1.
                        c.A0 = mem.ReadU8(c.V0 + 0x43);
                        c.A1 = 1;
                        c.RA = 0x800193C4;
                        MediEvil_game.func_80048548(c, m);
                        // A zero halfword at S4+0x30 skips the func_80043434/func_800434EC pair.
                        // A0 already holds the nonzero value when the branch is taken.
                        c.V0 = mem.ReadU16(c.S4 + 0x30);
                        c.A0 = c.V0;
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU32(c.S2 + 0xA4);
                            c.A1 = mem.ReadU8(c.S3 + 0x2);
                            // The halfwords at record+0x24 and +0x28 go in A2 and A3. The +0x2C
                            // halfword is the fifth argument at SP+0x10, and the sixth, at
                            // SP+0x14, is zero.
                            c.A2 = mem.ReadU16(c.V0 + 0x24);
                            c.A3 = mem.ReadU16(c.V0 + 0x28);
                            c.V0 = mem.ReadU16(c.V0 + 0x2C);
                            mem.WriteU32(c.SP + 0x14, 0);
                            mem.WriteU32(c.SP + 0x10, c.V0);
                            c.RA = 0x800193F4;
                            MediEvil_game.func_80043434(c, m);
                            // 0x800F0000 - 0x1670 is 0x800EE990, so this sets bit 0x40000 in the
                            // word at 0x800EE9B8. It keeps the other bits of that word.
                            c.V1 = 0x800F0000;
                            c.V1 = c.V1 - 0x1670;
                            c.V0 = mem.ReadU32(c.V1 + 0x28);
                            c.A0 = 0x40000;
                            c.V0 = c.V0 | c.A0;
                            mem.WriteU32(c.V1 + 0x28, c.V0);
                            c.RA = 0x80019410;
                            MediEvil_game.func_800434EC(c, m);
                        }
                        // Same id lookup and 0x0C00 clear as in mode 3, done after the rest of the
                        // mode 2 work.
                        c.V0 = mem.ReadU16(c.S3 + 0x4);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.V0;
                            c.RA = 0x80019428;
                            MediEvil_game.func_8005BB9C(c, m);
                            c.V1 = c.V0;
                            c.V0 = mem.ReadU16(c.V1 + 0x20);
                            c.V0 = c.V0 & 0xF3FF;
                            mem.WriteU16(c.V1 + 0x20, (ushort)c.V0);
                        }
                    }
                }
                else
                {
                    c.V0 = 4;
                    if (c.A0 == c.V0)
                    {
                        // Mode 4 calls func_800482FC with 1, where modes 2 and 3 pass 0.
                        c.A0 = 1;
                        c.RA = 0x80019498;
                        MediEvil_game.func_800482FC(c, m);
                        c.V0 = mem.ReadU32(c.S2 + 0xA4);
                        c.V1 = mem.ReadU16(c.V0 + 0x28);
                        c.A3 = 1;
                        // The record's +0x28 halfword is copied to +0x10 of the +0x90 object;
                        // func_800195C4 uses that field as its limit.
                        mem.WriteU16(c.S1 + 0x10, (ushort)c.V1);
                        c.A0 = mem.ReadU32(c.V0 + 0x24);
                        c.V1 = mem.ReadU16(c.S3 + 0x6);
                        c.A1 = mem.ReadU32(c.V0 + 0x28);
                        c.A2 = mem.ReadU32(c.V0 + 0x2C);
                        // A1 is the record's +0x28 word minus the halfword at S4+0x36. For
                        // example, 0x500 - 0x40 gives 0x4C0. A0 and A2 come from +0x24 and +0x2C,
                        // and A3 is 1.
                        c.A1 = c.A1 - c.V1;
                        c.RA = 0x800194C4;
                        MediEvil_game.func_800485EC(c, m);
                        c.A0 = mem.ReadU32(c.S2 + 0xA4);
                        // The word at +0xC of the +0x90 object is cleared, so the accumulator in
                        // func_800195C4 starts from zero.
                        mem.WriteU32(c.S1 + 0xC, 0);
                        c.V1 = mem.ReadU32(c.A0 + 0xC);
                        c.V0 = mem.ReadU32(c.V1 + 0x28);
                        // Sets 0x200 at +0x28 of the record's +0xC object, 0x200 at record+0x48,
                        // 0x40 at +0x4C and 0x1000 at +0x50. Each write keeps the other bits.
                        c.V0 = c.V0 | 0x200;
                        mem.WriteU32(c.V1 + 0x28, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 0x48);
                        c.V1 = mem.ReadU32(c.A0 + 0x4C);
                        c.V0 = c.V0 | 0x200;
                        mem.WriteU32(c.A0 + 0x48, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 0x50);
                        c.V1 = c.V1 | 0x40;
                        mem.WriteU32(c.A0 + 0x4C, c.V1);
                        c.V0 = c.V0 | 0x1000;
                        mem.WriteU32(c.A0 + 0x50, c.V0);
                    }
                }
            }

            // This restore runs for every mode, including the ones that did nothing.
            c.RA = mem.ReadU32(c.SP + 0x4C);
            c.S4 = mem.ReadU32(c.SP + 0x48);
            c.S3 = mem.ReadU32(c.SP + 0x44);
            c.S2 = mem.ReadU32(c.SP + 0x40);
            c.S1 = mem.ReadU32(c.SP + 0x3C);
            c.S0 = mem.ReadU32(c.SP + 0x38);
            c.SP = c.SP + 0x50;
        }
        /// <summary>
        /// Passes the first word of the record's +0x90 object to func_80058344. Only when that
        /// returns zero does it call func_8004847C with the record pointer and 3. It always returns
        /// V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019528(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // addiu $sp, $sp, -0x18
            c.SP = c.SP - 0x18;
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 0x10, c.S0);
            // lui $s0, 0x1f80
            c.S0 = 0x1F800000;
            // lw $v0, 0xa4($s0)
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            // sw $ra, 0x14($sp)
            mem.WriteU32(c.SP + 0x14, c.RA);
            // lw $v0, 0x90($v0)
            c.V0 = mem.ReadU32(c.V0 + 0x90);
            // lw $a0, 0x0($v0)
            c.A0 = mem.ReadU32(c.V0 + 0x0);
            c.RA = 0x80019550;
            MediEvil_game.func_80058344(c, m);
            // The zero test reads the V0 that func_80058344 returned.
            if (c.V0 == 0)
            {
                // lw $a0, 0xa4($s0)
                c.A0 = mem.ReadU32(c.S0 + 0xA4);
                // li $a1, 0x3
                c.A1 = 0x3;
                c.RA = 0x80019564;
                MediEvil_game.func_8004847C(c, m);
            }
            // lw $ra, 0x14($sp)
            c.RA = mem.ReadU32(c.SP + 0x14);
            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 0x10);
            // jr $ra
            // move $v0, $zero
            c.V0 = 0;
            // addiu $sp, $sp, 0x18
            c.SP = c.SP + 0x18;
            return;
        }

        /// <summary>
        /// Uses the halfword at +0x38 of the record's +0xC object as an index into a byte table. If
        /// the byte there is nonzero, it calls func_80046D74 with 4 and 1. It always returns V0 =
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019578(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // lui $v0, 0x1f80
            c.V0 = 0x1F800000;
            // lw $v0, 0xa4($v0)
            c.V0 = mem.ReadU32(c.V0 + 0xA4);
            // addiu $sp, $sp, -0x18
            c.SP = c.SP - 0x18;
            // sw $ra, 0x10($sp)
            mem.WriteU32(c.SP + 0x10, c.RA);
            // lw $v1, 0xc($v0)
            c.V1 = mem.ReadU32(c.V0 + 0xC);
            // 0x800F0000 - 0x16D4 is 0x800EE92C. With an index of 5, the byte read is at
            // 0x800EE92C + 5 + 8 = 0x800EE939.
            c.V0 = 0x800F0000;
            // lh $v1, 0x38($v1)
            c.V1 = mem.ReadU16(c.V1 + 0x38);
            c.V0 = c.V0 - 0x16D4;
            // addu $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            // lbu $v0, 0x8($v1)
            c.V0 = mem.ReadU8(c.V1 + 0x8);
            // li $a0, 0x4
            c.A0 = 0x4;
            // A0 was already set to 4 before the test, so only A1 and RA need setting inside the
            // branch.
            if (c.V0 != 0)
            {
                c.A1 = 0x1;
                c.RA = 0x800195B4;
                MediEvil_game.func_80046D74(c, m);
            }
            // lw $ra, 0x10($sp)
            c.RA = mem.ReadU32(c.SP + 0x10);
            // move $v0, $zero
            c.V0 = 0;
            // jr $ra
            // addiu $sp, $sp, 0x18
            c.SP = c.SP + 0x18;
            return;
        }

        /// <summary>
        /// Moves a value toward a limit by one step per call. If the step reaches the limit, the
        /// value is clamped to it and a one-time sequence runs. It returns V0 = 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800195C4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // addiu $sp, $sp, -0x30
            c.SP = c.SP - 0x30;
            // sw $s1, 0x24($sp)
            mem.WriteU32(c.SP + 0x24, c.S1);
            // lui $s1, 0x1f80
            c.S1 = 0x1F800000;
            // lw $v0, 0xa4($s1)
            c.V0 = mem.ReadU32(c.S1 + 0xA4);
            // lui $v1, 0x6
            c.V1 = 0x6 << 16;
            // sw $ra, 0x28($sp)
            mem.WriteU32(c.SP + 0x28, c.RA);
            // sw $s0, 0x20($sp)
            mem.WriteU32(c.SP + 0x20, c.S0);
            // lw $s0, 0x90($v0)
            c.S0 = mem.ReadU32(c.V0 + 0x90);
            // ori $v1, $v1, 0x8000
            c.V1 = c.V1 | 0x8000;
            // lw $a1, 0xc($s0)
            c.A1 = mem.ReadU32(c.S0 + 0xC);
            // li $a3, 0x1
            c.A3 = 0x1;
            // addu $a1, $a1, $v1
            c.A1 = c.A1 + c.V1;
            // Adds 0x68000 to the 16.16 accumulator at +0xC of the +0x90 object and stores the
            // sum.
            mem.WriteU32(c.S0 + 0xC, c.A1);
            c.A0 = mem.ReadU32(c.V0 + 0x24);
            c.A2 = mem.ReadU32(c.V0 + 0x2C);
            c.V0 = mem.ReadU32(c.V0 + 0x28);
            // The arithmetic shift keeps the integer part. For example, 0x00010000 becomes
            // 0x00078000, whose integer part is 7, so A1 is the record's +0x28 word plus 7.
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A1 = c.V0 + c.A1;
            c.RA = 0x80019610;
            MediEvil_game.func_800485EC(c, m);
            // lw $v1, 0xa4($s1)
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            // lh $a1, 0x10($s0)
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 0x10);
            c.V0 = mem.ReadU32(c.V1 + 0x28);
            // Signed compare of the record's +0x28 word, read after the call, against the limit.
            // Below the limit, the method just returns.
            c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0;
            if (c.V0 == 0)
            {
                // lw $a0, 0x24($v1)
                c.A0 = mem.ReadU32(c.V1 + 0x24);
                // lw $a2, 0x2c($v1)
                c.A2 = mem.ReadU32(c.V1 + 0x2C);
                // li $a3, 0x1
                c.A3 = 0x1;
                // jal 0x800485ec
                c.RA = 0x8001963C;
                // A1 still holds the limit, so this second call places the value exactly at the
                // limit.
                MediEvil_game.func_800485EC(c, m);
                // lw $v0, 0xa4($s1)
                c.V0 = mem.ReadU32(c.S1 + 0xA4);
                // lw $v0, 0xc($v0)
                c.V0 = mem.ReadU32(c.V0 + 0xC);
                // addiu $v1, $v0, 0x30
                c.V1 = c.V0 + 0x30;
                // lhu $v0, 0x4($v1)
                c.V0 = mem.ReadU16(c.V1 + 0x4);
                if (c.V0 != 0)
                {
                    c.A0 = c.V0;
                    c.RA = 0x80019668;
                    MediEvil_game.func_8005BB9C(c, m);
                    // lhu $v1, 0x20($v0)
                    c.V1 = mem.ReadU16(c.V0 + 0x20);
                    // ori $v1, $v1, 0xc00
                    c.V1 = c.V1 | 0xC00;
                    // sh $v1, 0x20($v0)
                    mem.WriteU16(c.V0 + 0x20, (ushort)c.V1);
                }
                // li $a0, 0x1
                c.A0 = 0x1;
                // func_80046D74 is called with 1 and 1.
                c.A1 = c.A0;
                c.RA = 0x80019684;
                MediEvil_game.func_80046D74(c, m);
                // This block at SP+0x10 holds bytes 6, 0, 0, 0x28, the word -1 at 0x14, and 0x96,
                // 0x96, 0x50 at 0x18–0x1A. It has the same layout as the mode 2 block in
                // func_80019270.
                c.A0 = c.SP + 0x10;
                // li $v0, 0x6
                c.V0 = 0x6;
                // sb $v0, 0x10($sp)
                mem.WriteU8(c.SP + 0x10, (byte)c.V0);
                // li $v0, 0x28
                c.V0 = 0x28;
                // sb $v0, 0x13($sp)
                mem.WriteU8(c.SP + 0x13, (byte)c.V0);
                // li $v0, -0x1
                c.V0 = 0xFFFFFFFF;
                // sw $v0, 0x14($sp)
                mem.WriteU32(c.SP + 0x14, c.V0);
                // li $v0, 0x96
                c.V0 = 0x96;
                // sb $v0, 0x18($sp)
                mem.WriteU8(c.SP + 0x18, (byte)c.V0);
                // sb $v0, 0x19($sp)
                mem.WriteU8(c.SP + 0x19, (byte)c.V0);
                // li $v0, 0x50
                c.V0 = 0x50;
                // sb $zero, 0x11($sp)
                mem.WriteU8(c.SP + 0x11, 0);
                // sb $zero, 0x12($sp)
                mem.WriteU8(c.SP + 0x12, 0);
                // sb $v0, 0x1a($sp)
                mem.WriteU8(c.SP + 0x1A, (byte)c.V0);
                // jal 0x8002b980
                c.RA = 0x800196C0;
                MediEvil_game.func_8002B980(c, m);
                // move $s0, $v0
                c.S0 = c.V0;
                // move $a0, $s0
                c.A0 = c.S0;
                // li $a2, 0x3000
                c.A2 = 0x3000;
                // lw $a1, 0xa4($s1)
                c.A1 = mem.ReadU32(c.S1 + 0xA4);
                // li $a3, 0x14
                c.A3 = 0x14;
                // func_80055054 receives the object from func_8002B980, the address record+0x24,
                // 0x3000 and 0x14.
                c.A1 = c.A1 + 0x24;
                // jal 0x80055054
                c.RA = 0x800196DC;
                MediEvil_game.func_80055054(c, m);
                // move $a0, $s0
                c.A0 = c.S0;
                // jal 0x8002ba9c
                c.RA = 0x800196E4;
                MediEvil_game.func_8002BA9C(c, m);
                // lw $a0, 0xa4($s1)
                c.A0 = mem.ReadU32(c.S1 + 0xA4);
                // lw $v0, 0x50($a0)
                c.V0 = mem.ReadU32(c.A0 + 0x50);
                // lw $v1, 0x4c($a0)
                c.V1 = mem.ReadU32(c.A0 + 0x4C);
                // ori $v0, $v0, 0x1000
                c.V0 = c.V0 | 0x1000;
                // ori $v1, $v1, 0x40
                c.V1 = c.V1 | 0x40;
                // sw $v1, 0x4c($a0)
                mem.WriteU32(c.A0 + 0x4C, c.V1);
                // li $v1, 0xffffffef
                c.V1 = 0xFFFFFFEF;
                // sw $v0, 0x50($a0)
                mem.WriteU32(c.A0 + 0x50, c.V0);
                // and $v0, $v0, $v1
                c.V0 = c.V0 & c.V1;
                // sw $v0, 0x50($a0)
                mem.WriteU32(c.A0 + 0x50, c.V0);
            }
            // lw $ra, 0x28($sp)
            c.RA = mem.ReadU32(c.SP + 0x28);
            // lw $s1, 0x24($sp)
            c.S1 = mem.ReadU32(c.SP + 0x24);
            // lw $s0, 0x20($sp)
            c.S0 = mem.ReadU32(c.SP + 0x20);
            // move $v0, $zero
            c.V0 = 0;
            // jr $ra
            // addiu $sp, $sp, 0x30
            c.SP = c.SP + 0x30;
            return;
        }

        /// <summary>
        /// Acts only when the mode byte is 1 and the signed halfword at +0x58 is zero. It then
        /// calls func_80048548 and func_8004B54C, and counts down the halfword at +0x58's
        /// neighbour, +0x5A. V0 is left as the last call set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019728(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // addiu $sp, $sp, -0x20
            c.SP = c.SP - 0x20;
            // sw $s1, 0x14($sp)
            mem.WriteU32(c.SP + 0x14, c.S1);
            // lui $s1, 0x1f80
            c.S1 = 0x1F800000;
            // lw $v1, 0xa4($s1)
            c.V1 = mem.ReadU32(c.S1 + 0xA4);
            // sw $ra, 0x18($sp)
            mem.WriteU32(c.SP + 0x18, c.RA);
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 0x10, c.S0);
            // lb $s0, 0x5c($v1)
            c.S0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x5C);
            // li $v0, 0x1
            c.V0 = 0x1;
            // S0 keeps the mode value 1. It is also the value stored into +0x58 on the positive
            // path.
            if (c.S0 == c.V0)
            {
                // lh $v0, 0x58($v1)
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x58);
                if (c.V0 == 0)
                {
                    c.V0 = mem.ReadU32(c.V1 + 0x8);
                    // The byte at +0x42 of the object at record+0x8 goes in A0, with A1 = 1.
                    c.A0 = mem.ReadU8(c.V0 + 0x42);
                    c.A1 = 0x1;
                    c.RA = 0x80019774;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 0x1;
                    c.A1 = 0x800F0000;
                    // 0x800F0000 - 0x2940 is 0x800ED6C0, the second argument to func_8004B54C; the
                    // other two arguments are 1 and 3.
                    c.A1 = c.A1 - 0x2940;
                    c.A2 = 0x3;
                    c.RA = 0x80019788;
                    MediEvil_game.func_8004B54C(c, m);
                    c.V1 = mem.ReadU32(c.S1 + 0xA4);
                    c.V0 = mem.ReadU16(c.V1 + 0x5A);
                    c.V0 = c.V0 - 1;
                    mem.WriteU16(c.V1 + 0x5A, (ushort)c.V0);
                    // Shifting left by 16 lets the signed test see the 16-bit count. For example,
                    // 3 becomes 2, which is 0x20000 and positive, so +0x58 is set to 1. Likewise 1
                    // becomes 0, and 0 wraps to 0xFFFF, which shifts to a negative value; both of
                    // those take the func_80046D74 path.
                    c.V0 = c.V0 << 16;
                    // A0 is set to 2 before the branch and is used only by the func_80046D74 call;
                    // the call also gets A1 = 1.
                    c.A0 = 0x2;
                    if ((int)c.V0 > 0)
                    {
                        // sh $s0, 0x58($v1)
                        mem.WriteU16(c.V1 + 0x58, (ushort)c.S0);
                    }
                    else
                    {
                        c.A1 = 0x1;
                        c.RA = 0x800197B4;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
            // lw $ra, 0x18($sp)
            c.RA = mem.ReadU32(c.SP + 0x18);
            // lw $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 0x14);
            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 0x10);
            // jr $ra
            // addiu $sp, $sp, 0x20
            c.SP = c.SP + 0x20;
            return;
        }

        /// <summary>
        /// Does no work of its own: registers and memory go straight to Dispatcher.Call with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019984(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019C60(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.At = (uint)(sbyte)mem.ReadU8(0x4448);
            c.At = (uint)(sbyte)mem.ReadU8(0x4C80);
            c.At = (uint)(sbyte)mem.ReadU8(0x450C);
            Dispatcher.Call(c, m, 0);
            Dispatcher.Call(c, m, 0);
            return;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019DE0(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            Dispatcher.Call(c, m, 0);
            return;
        }

        /// <summary>
        /// HI is zeroed before the hand-off, so whatever Dispatcher.Call runs sees HI = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019E70(CpuContext c, IMemory m)
        {
            // move $hi, $zero
            c.HI = 0;
            Dispatcher.Call(c, m, 0);
            return;
        }

        /// <summary>
        /// Makes two Dispatcher.Call calls with 0, one after the other, and shares no state between
        /// them beyond the context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019F0C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019F3C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            Dispatcher.Call(c, m, 0);
            return;
        }

        /// <summary>
        /// A single hand-off to Dispatcher.Call with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A048(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A060(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B47C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            return;
        }

        /// <summary>
        /// Two hand-offs to Dispatcher.Call with 0, in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B6A0(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0);
            Dispatcher.Call(c, m, 0);
            return;
        }

        /// <summary>
        /// Ends with one hand-off to Dispatcher.Call with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C1D4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.At = (uint)(sbyte)mem.ReadU8(0xFFFF8B8C);
            c.At = (uint)(sbyte)mem.ReadU8(0xFFFF825C);
            Dispatcher.Call(c, m, 0);
            return;
        }

    }
}
