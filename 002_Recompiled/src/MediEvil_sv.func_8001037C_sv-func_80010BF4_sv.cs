/*
 * These routines work on machine state passed as a CpuContext (registers) and a PSMemory (memory).
 * Most of them reserve a stack frame from SP, save RA and the S registers they use, and call
 * MediEvil_game routines with arguments in A0–A3 and the return address in RA. They restore
 * everything in reverse before returning. They reach shared structures through pointers at fixed
 * addresses: 0x800F0000-based globals, and the structure whose pointer sits at 0x1F8000A4. Several
 * words use 0xFFFFFFFF as their cleared value. They are released by calling func_8006820C with
 * A1=1 and then writing 0xFFFFFFFF back. A flag at offset 0xE0 is set to 1 by func_80010858 after
 * it fills five entries, and it is cleared by the loops that set bit 0x100 on those entries.
 */
namespace Recompiled;

public static partial class MediEvil_sv {
    /// <summary>
    /// Updates the record whose pointer is at global+0x4C, where global = 0x800F0000-0x16D4 =
    /// 0x800EE92C. Call that record R; it stays in S1 throughout. Four stages run in a fixed order
    /// on each call: an optional start requested by global byte 0x1F, a countdown in R's halfword
    /// 0, a state machine in R's word 4 gated by global byte 0x26, and a one-time check latched in
    /// R's word 0x10. The stages share R and two local tables copied onto the stack.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001037C_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP -= 0x58u;
        c.V0 = 0x80010000u;
        a.WriteU32(c.SP + 0x54u, c.RA);
        a.WriteU32(c.SP + 0x50u, c.S2);
        a.WriteU32(c.SP + 0x4Cu, c.S1);
        a.WriteU32(c.SP + 0x48u, c.S0);
        // Copies 16 bytes from 0x80010088 into SP+0x28..0x37 and, below, 12 bytes from 0x80010098
        // into SP+0x38..0x43. Later calls receive SP+0x28 and SP+0x38 as pointers, so both copies
        // must be in place before any branch runs.
        c.T3 = c.V0 + 0x88u;
        c.T0 = a.ReadU32(c.T3);
        c.T1 = a.ReadU32(c.T3 + 0x4u);
        c.T2 = a.ReadU32(c.T3 + 0x8u);
        a.WriteU32(c.SP + 0x28u, c.T0);
        a.WriteU32(c.SP + 0x2Cu, c.T1);
        a.WriteU32(c.SP + 0x30u, c.T2);
        c.T0 = a.ReadU32(c.T3 + 0xCu);
        a.WriteU32(c.SP + 0x34u, c.T0);
        c.V0 = 0x80010000u;
        c.T3 = c.V0 + 0x98u;
        c.T0 = a.ReadU32(c.T3);
        c.T1 = a.ReadU32(c.T3 + 0x4u);
        c.T2 = a.ReadU32(c.T3 + 0x8u);
        a.WriteU32(c.SP + 0x38u, c.T0);
        a.WriteU32(c.SP + 0x3Cu, c.T1);
        a.WriteU32(c.SP + 0x40u, c.T2);
        c.V0 = 0x800F0000u;
        c.S0 = c.V0 - 0x16D4u;
        // Byte 0x1F works as a one-shot request. When it is nonzero, the start sequence runs, and
        // the byte is cleared further down so that the sequence does not repeat on the next call.
        c.V0 = a.ReadU8(c.S0 + 0x1Fu);
        c.S1 = a.ReadU32(c.S0 + 0x4Cu);
        if (c.V0 == 0) {
            c.S2 = c.SP + 0x28u;
        } else {
            c.S2 = c.SP + 0x28u;
            c.A0 = 1u;
            c.A1 = 0u;
            c.A2 = 0x3Cu;
            c.V0 = c.A2;
            // Arms the countdown at 0x3C (60 calls) before func_8002EB88 is called with A0=1,
            // A1=0, A2=0x3C.
            a.WriteU16(c.S1 + 0x0u, (ushort)c.V0);
            c.RA = 0x8001040Cu;
            Recompiled.MediEvil_game.func_8002EB88(c, m);
            // Builds an argument block at SP+0x18: byte 6, three zero bytes, the word 0xFFFFFFFF
            // at +0x1C, and bytes 0x60, 0x60 and 0x20 at +0x20..+0x22. The block's address goes to
            // func_8002B980, and that routine's V0 result is stored in R+8.
            c.A0 = c.SP + 0x18u;
            c.V0 = 0x6u;
            a.WriteU8(c.S0 + 0x1Fu, (byte)0);
            // S0 no longer needs the global pointer because byte 0x1F has already been cleared.
            // From here it holds the 0xFFFFFFFF cleared value used in the comparisons that follow.
            c.S0 = 0xFFFFFFFFu;
            a.WriteU8(c.SP + 0x18u, (byte)c.V0);
            c.V0 = 0x60u;
            a.WriteU8(c.SP + 0x20u, (byte)c.V0);
            a.WriteU8(c.SP + 0x21u, (byte)c.V0);
            c.V0 = 0x20u;
            a.WriteU8(c.SP + 0x19u, (byte)0);
            a.WriteU8(c.SP + 0x1Au, (byte)0);
            a.WriteU8(c.SP + 0x1Bu, (byte)0);
            a.WriteU32(c.SP + 0x1Cu, c.S0);
            a.WriteU8(c.SP + 0x22u, (byte)c.V0);
            c.RA = 0x80010448u;
            Recompiled.MediEvil_game.func_8002B980(c, m);
            c.V1 = a.ReadU32(c.S1 + 0xCu);
            // Calls func_80066E28 only when R+0xC holds 0xFFFFFFFF. Its arguments are A0=0xC0,
            // A1=A3=0, A2 set to the SP+0x28 table, and a fifth argument of 0 at SP+0x10. Its
            // result is stored in R+0xC, so a repeated start does not overwrite a value that is
            // already there.
            if (c.V1 != c.S0) {
                a.WriteU32(c.S1 + 0x8u, c.V0);
            } else {
                a.WriteU32(c.S1 + 0x8u, c.V0);
                c.A0 = 0xC0u;
                c.A1 = 0u;
                c.A2 = c.S2;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 0x10u, 0u);
                c.RA = 0x80010470u;
                Recompiled.MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S1 + 0xCu, c.V0);
            }
        }
        // Reads the countdown as a signed 16-bit value. Zero or negative skips the whole tick, so
        // an unarmed or finished countdown does nothing.
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x0u);
        if ((int)c.V0 <= 0) {
            c.A1 = c.SP + 0x28u;
        } else {
            c.A1 = c.SP + 0x28u;
            // On each tick, func_80055054 receives the word from R+8, the SP+0x28 table, 0x1FFF
            // and 1.
            c.A0 = a.ReadU32(c.S1 + 0x8u);
            c.A2 = 0x1FFFu;
            c.A3 = 1u;
            c.RA = 0x80010494u;
            Recompiled.MediEvil_game.func_80055054(c, m);
            c.RA = 0x8001049Cu;
            Recompiled.MediEvil_game.func_800A43B8(c, m);
            // func_80023058(0xC, 0) is called only when the low two bits of func_800A43B8's result
            // equal 1. That is one of the four possible bit patterns.
            c.V0 = c.V0 & 3u;
            c.V1 = 1u;
            if (c.V0 != c.V1) {
                c.A0 = 0xCu;
            } else {
                c.A0 = 0xCu;
                c.A1 = 0u;
                c.RA = 0x800104B4u;
                Recompiled.MediEvil_game.func_80023058(c, m);
            }
            // Decrements the countdown. Shifting left by 16 tests only the low 16 bits, so the
            // garbage in the upper half from the unsigned subtraction is ignored. For example, 1
            // becomes 0 and reaches the cleanup; 60 becomes 59 and skips to lC.
            c.V0 = a.ReadU16(c.S1 + 0x0u);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S1 + 0x0u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 != 0u) {
                c.V0 = 0x800F0000u;
                goto lC;
            }
            c.V0 = 0x800F0000u;
            // When the countdown reaches zero, func_8002BA9C is called with R+8. The word at R+0xC
            // is then released and reset to 0xFFFFFFFF, unless it is already 0xFFFFFFFF.
            c.A0 = a.ReadU32(c.S1 + 0x8u);
            c.S0 = 0xFFFFFFFFu;
            c.RA = 0x800104DCu;
            Recompiled.MediEvil_game.func_8002BA9C(c, m);
            c.A0 = a.ReadU32(c.S1 + 0xCu);
            if (c.A0 == c.S0) {
                c.V0 = 0x800F0000u;
                goto lC;
            }
            c.V0 = 0x800F0000u;
            c.A1 = 1u;
            c.RA = 0x800104F4u;
            Recompiled.MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 0xCu, c.S0);
        }
        c.V0 = 0x800F0000u;
        // Every path arrives here with V0=0x800F0000, so A1 points to the same global block
        // (0x800EE92C) that S0 addressed at entry.
        lC:
        c.A1 = c.V0 - 0x16D4u;
        // Global byte 0x26 enables a state machine kept in R's word 4. The states are: 0 calls
        // func_80031B6C on the SP+0x38 table, sets the delay halfword R+2 to 2, and moves to state
        // 1. State 1 counts that delay down. State 2 waits on a global word. Any other value does
        // nothing.
        c.V0 = a.ReadU8(c.A1 + 0x26u);
        if (c.V0 == 0) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.V1 = a.ReadU32(c.S1 + 0x4u);
            if (c.V1 != c.A0) {
                if (c.V1 == 0) {
                    c.V0 = 0x2u;
                } else {
                    c.V0 = 0x2u;
                    if (c.V1 == c.V0) {
                        c.V0 = 0x800F0000u;
                        goto lE;
                    }
                    c.V0 = 0x800F0000u;
                    goto lF;
                }
                c.A0 = c.SP + 0x38u;
                c.RA = 0x80010540u;
                Recompiled.MediEvil_game.func_80031B6C(c, m);
                c.V0 = a.ReadU32(c.S1 + 0x4u);
                c.V1 = 0x2u;
                a.WriteU16(c.S1 + 0x2u, (ushort)c.V1);
            } else {
                // State 1 decrements R+2 and tests it as a signed 16-bit value. Starting from 2,
                // the first call leaves 1 and waits. The next call leaves 0, which calls
                // func_8003226C and advances to state 2.
                c.V0 = a.ReadU16(c.S1 + 0x2u);
                c.V0 = c.V0 - 1u;
                a.WriteU16(c.S1 + 0x2u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)c.V0 > 0) {
                    goto lF;
                }
                c.RA = 0x80010574u;
                Recompiled.MediEvil_game.func_8003226C(c, m);
                c.V0 = a.ReadU32(c.S1 + 0x4u);
            }
            // States 0 and 1 both advance by reloading word 4 and adding 1, so the state always
            // steps up by one from its current value.
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.S1 + 0x4u, c.V0);
            goto lF;
            // State 2 polls the word at 0x800F0000-0x1108. Only when that word equals 8 does it
            // set state 3, clear the enabling byte 0x26, and write A0 (which is 1) to
            // 0x800F0000-0x23F0.
            lE:
            c.V1 = a.ReadU32(c.V0 - 0x1108u);
            c.V0 = 0x8u;
            if (c.V1 != c.V0) {
                c.V0 = 0x3u;
            } else {
                c.V0 = 0x3u;
                a.WriteU32(c.S1 + 0x4u, c.V0);
                c.V0 = 0x800F0000u;
                a.WriteU8(c.A1 + 0x26u, (byte)0);
                a.WriteU32(c.V0 - 0x23F0u, c.A0);
            }
        }
        // Word R+0x10 latches a one-time action. func_8005BBE0(0xB1D2) returns a pointer, and bit
        // 0x8000 of the word at its +0x2C is checked. When the bit is set, func_8007134C(0xB1D2,
        // 0) runs and the latch is set to 1, so the check stops on later calls.
        lF:
        c.V0 = a.ReadU32(c.S1 + 0x10u);
        if (c.V0 == 0) {
            c.A0 = 0xB1D2u;
            c.RA = 0x800105C0u;
            Recompiled.MediEvil_game.func_8005BBE0(c, m);
            c.V0 = a.ReadU32(c.V0 + 0x2Cu);
            c.V0 = c.V0 & 0x8000u;
            if (c.V0 == 0) {
                c.A0 = 0xB1D2u;
            } else {
                c.A0 = 0xB1D2u;
                c.A1 = 0u;
                c.RA = 0x800105DCu;
                Recompiled.MediEvil_game.func_8007134C(c, m);
                c.V0 = 1u;
                a.WriteU32(c.S1 + 0x10u, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x54u);
        c.S2 = a.ReadU32(c.SP + 0x50u);
        c.S1 = a.ReadU32(c.SP + 0x4Cu);
        c.S0 = a.ReadU32(c.SP + 0x48u);
        c.SP = c.SP + 0x58u;
    }
    /// <summary>
    /// Reads its record pointer from 0x800F0000-0x1688 = 0x800EE978. That equals 0x800EE92C+0x4C,
    /// the same record R that func_8001037C_sv uses. It releases R+0xC through func_8006820C(value,
    /// 1) and then resets it to 0xFFFFFFFF, so it is safe to run when R+0xC is already clear.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800105FC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP -= 0x20u;
        c.V0 = 0x800F0000u;
        a.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = a.ReadU32(c.V0 - 0x1688u);
        a.WriteU32(c.SP + 0x18u, c.RA);
        a.WriteU32(c.SP + 0x14u, c.S1);
        c.A0 = a.ReadU32(c.S0 + 0xCu);
        c.S1 = 0xFFFFFFFFu;
        if (c.A0 != c.S1) {
            c.A1 = 1u;
            c.RA = 0x8001062Cu;
            Recompiled.MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S0 + 0xCu, c.S1);
        }
        c.RA = a.ReadU32(c.SP + 0x18u);
        c.S1 = a.ReadU32(c.SP + 0x14u);
        c.S0 = a.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
    }
    /// <summary>
    /// Follows the pointer at 0x800F0000-0x1184, then the pointer at +0x54, to a descriptor whose
    /// halfword +8 is an entry count and whose word +0xC is the table base. Entries are 0x40 bytes
    /// apart. For each entry whose halfword at +4 equals 0xFD, bit 0 of the word at +0x28 is
    /// cleared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010644(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 0x1184u);
        c.V0 = a.ReadU32(c.V0 + 0x54u);
        c.A0 = a.ReadU16(c.V0 + 0x8u);
        c.V0 = a.ReadU32(c.V0 + 0xCu);
        c.V1 = c.A0;
        // A count of 0 returns at once. Without this check, the countdown in A0 would start from
        // 0xFFFFFFFF and walk far past the table.
        if (c.V1 == 0) {
            c.A0 = c.A0 - 1u;
            return;
        }
        c.A0 = c.A0 - 1u;
        c.A2 = 0xFDu;
        c.A1 = 0xFFFFFFFEu;
        // V1 points at entry+0x28, so V1-0x24 is entry+4. The loop runs exactly count times: A0
        // starts at count-1 and the loop exits after the entry processed when A0 is 0. For
        // example, a count of 3 visits base, base+0x40 and base+0x80.
        c.V1 = c.V0 + 0x28u;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.V1 - 0x24u);
            if (c.V0 == c.A2) {
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 & c.A1;
                a.WriteU32(c.V1 + 0x0u, c.V0);
            }
            c.V1 = c.V1 + 0x40u;
            c.V0 = c.A0;
            if (c.V0 == 0) {
                break;
            }
            c.A0 = c.A0 - 1u;
        }
        c.A0 = c.A0 - 1u;
    }
    /// <summary>
    /// Works on the structure whose pointer is at 0x1F8000A4 (call it P). S1 holds P's word +8,
    /// which is read as a source record. After func_80047FC8 and func_80046D74(0xD, 1), it stores
    /// two reduced values from func_800A43B8, then fills the block pointed to by P+0x8C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800106B0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP -= 0x20u;
        a.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.S0 + 0xA4u);
        a.WriteU32(c.SP + 0x1Cu, c.RA);
        a.WriteU32(c.SP + 0x18u, c.S2);
        a.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 0x8u);
        c.RA = 0x800106D8u;
        Recompiled.MediEvil_game.func_80047FC8(c, m);
        c.A0 = 0xDu;
        c.A1 = 1u;
        c.RA = 0x800106E4u;
        Recompiled.MediEvil_game.func_80046D74(c, m);
        c.RA = 0x800106ECu;
        Recompiled.MediEvil_game.func_800A43B8(c, m);
        // Signed remainder of func_800A43B8's result modulo 300, computed without a divide. The
        // high word of the product with 0x1B4E81B5, shifted right by 5 and with the sign bit
        // subtracted, is the truncated quotient q. Then q*5, times 16 minus q*5, and shifted left
        // by 2 gives 300q. For example, 1000 gives q=3 and stores 100 at P+0x62.
        c.V1 = 0x1B4E0000u;
        c.V1 = c.V1 | 0x81B5u;
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(b);
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 0xA4u);
        c.A0 = c.A0 << 2;
        c.S2 = a.ReadU32(c.V1 + 0x90u);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 0x62u, (ushort)c.V0);
        c.RA = 0x80010730u;
        Recompiled.MediEvil_game.func_800A43B8(c, m);
        // Remainder modulo 30 is computed the same way. The input is added to the product's high
        // word, the sum is shifted right by 4 and the sign is subtracted to give q; q*15*2 gives
        // 30q. For example, 47 gives q=1 and stores 17 at halfword 0 of the structure at P+0x90.
        c.V1 = 0x88880000u;
        c.V1 = c.V1 | 0x8889u;
        long e = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(e);
        c.HI = (uint)(e >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = c.A3 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        c.A0 = a.ReadU32(c.S0 + 0xA4u);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.S2 + 0x0u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 0x8Cu);
        a.WriteU32(c.V0 + 0x18u, 0u);
        c.V0 = a.ReadU32(c.A0 + 0x8Cu);
        a.WriteU32(c.V0 + 0x4u, 0u);
        a.WriteU32(c.V0 + 0x0u, 0u);
        // func_80068788 receives the byte at S1+0x5B and the address of the block's +0x1C. P is
        // then reloaded into A2, because A registers are not preserved across the call.
        c.A1 = a.ReadU32(c.A0 + 0x8Cu);
        c.A0 = a.ReadU8(c.S1 + 0x5Bu);
        c.A1 = c.A1 + 0x1Cu;
        c.RA = 0x80010794u;
        Recompiled.MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32(c.S0 + 0xA4u);
        c.V1 = a.ReadU32(c.A2 + 0x8Cu);
        c.V0 = 0x3Eu;
        a.WriteU32(c.V1 + 0x28u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8Cu);
        c.A1 = 0x800E0000u;
        a.WriteU32(c.V0 + 0x2Cu, 0u);
        c.V1 = a.ReadU32(c.A2 + 0x8Cu);
        c.V0 = a.ReadU32(c.S1 + 0x64u);
        c.A1 = c.A1 + 0x11E0u;
        a.WriteU32(c.V1 + 0x30u, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8Cu);
        c.V0 = 0xF424u;
        a.WriteU32(c.V1 + 0x34u, c.V0);
        // Halfwords S1+0x5E and S1+0x60 each index the halfword table at 0x800E11E0 with
        // (h<<1)&0x3FFC. That clears bit 1 and keeps the offset below 0x4000, so h=5 and h=4 both
        // read table+8. The entry for +0x60 goes in the upper half of block+0x38 and the entry for
        // +0x5E in the lower half.
        c.V1 = a.ReadU16(c.S1 + 0x5Eu);
        c.V0 = a.ReadU16(c.S1 + 0x60u);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFCu;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFCu;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0 + 0x0u);
        c.V0 = a.ReadU16(c.V1 + 0x0u);
        c.V1 = a.ReadU32(c.A2 + 0x8Cu);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x01300000u;
        a.WriteU32(c.V1 + 0x38u, c.V0);
        c.V0 = a.ReadU16(c.S1 + 0x62u);
        c.V1 = a.ReadU32(c.A2 + 0x8Cu);
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 0x3Cu, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8Cu);
        c.V0 = a.ReadU8(c.S1 + 0x5Au);
        a.WriteU32(c.V1 + 0x40u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 0x8Cu);
        a.WriteU32(c.V0 + 0x44u, 0u);
        // Resets the word at +0xE8 in the P+0x90 structure to the 0xFFFFFFFF cleared value.
        // func_80010858 and func_80010B68_sv release that word only when it differs from
        // 0xFFFFFFFF.
        c.V0 = 0xFFFFFFFFu;
        a.WriteU32(c.S2 + 0xE8u, c.V0);
        c.RA = a.ReadU32(c.SP + 0x1Cu);
        c.S2 = a.ReadU32(c.SP + 0x18u);
        c.S1 = a.ReadU32(c.SP + 0x14u);
        c.S0 = a.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
    }
    /// <summary>
    /// Also works on P from 0x1F8000A4, with S3 holding P+0x90. It stores the modulo-300 value at
    /// P+0x62 (traced in func_800106B0), clears block+0x18, and sets bit 0 of halfword +0xAE on an
    /// object reached through P+0x7C. It then clears the five-entry set if present, releases
    /// P+0x40, and dispatches on the signed byte P+0x5C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010858(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP -= 0x30u;
        a.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.S0 + 0xA4u);
        a.WriteU32(c.SP + 0x2Cu, c.RA);
        a.WriteU32(c.SP + 0x28u, c.S6);
        a.WriteU32(c.SP + 0x24u, c.S5);
        a.WriteU32(c.SP + 0x20u, c.S4);
        a.WriteU32(c.SP + 0x1Cu, c.S3);
        a.WriteU32(c.SP + 0x18u, c.S2);
        a.WriteU32(c.SP + 0x14u, c.S1);
        c.S3 = a.ReadU32(c.V0 + 0x90u);
        c.RA = 0x80010890u;
        Recompiled.MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x1B4E0000u;
        c.V1 = c.V1 | 0x81B5u;
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(b);
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 0xA4u);
        c.A0 = c.A0 << 2;
        c.A1 = a.ReadU32(c.V1 + 0x8Cu);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 0x62u, (ushort)c.V0);
        a.WriteU32(c.A1 + 0x18u, 0u);
        c.V0 = a.ReadU32(c.V1 + 0x7Cu);
        c.V1 = a.ReadU32(c.V0 + 0x4u);
        c.V0 = a.ReadU16(c.V1 + 0xAEu);
        c.V0 = c.V0 | 0x1u;
        a.WriteU16(c.V1 + 0xAEu, (ushort)c.V0);
        // If S3+0xE0 is nonzero, the five object pointers at S3+4..S3+0x14 each get bit 0x100 set
        // in their halfword +0xA, and the flag is cleared. The count is fixed at five regardless
        // of the flag's value.
        c.V0 = a.ReadU32(c.S3 + 0xE0u);
        if (c.V0 == 0) {
            c.A0 = c.S3;
        } else {
            c.A0 = c.S3;
            c.S2 = 0u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 0x4u);
                c.V1 = a.ReadU16(c.V0 + 0xAu);
                c.S2 = c.S2 + 1u;
                c.V1 = c.V1 | 0x100u;
                a.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 + 0x4u;
            }
            c.A0 = c.A0 + 0x4u;
            a.WriteU32(c.S3 + 0xE0u, 0u);
            c.S0 = 0x1F800000u;
        }
        c.V0 = a.ReadU32(c.S0 + 0xA4u);
        c.A0 = a.ReadU32(c.V0 + 0x40u);
        c.S1 = 0xFFFFFFFFu;
        if (c.A0 != c.S1) {
            c.A1 = 1u;
            c.RA = 0x80010954u;
            Recompiled.MediEvil_game.func_8006820C(c, m);
            c.V0 = a.ReadU32(c.S0 + 0xA4u);
            a.WriteU32(c.V0 + 0x40u, c.S1);
        }
        c.A3 = a.ReadU32(c.S0 + 0xA4u);
        // Dispatch on the signed byte P+0x5C. Value 5 goes to lE, value 0xF rebuilds the entries
        // at lF, and value 0xB falls through to the flag check after this block. Every other value
        // returns directly through lH.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A3 + 0x5Cu);
        c.V0 = 0xBu;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 12 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < 12 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0x5u;
            } else {
                c.V0 = 0x5u;
                if (c.V1 == c.V0) {
                    c.A0 = 0x130u;
                    goto lE;
                }
                c.A0 = 0x130u;
                goto lH;
            }
            c.V0 = 0xFu;
            if (c.V1 == c.V0) {
                c.V0 = 0x12Cu;
                goto lF;
            }
            c.V0 = 0x12Cu;
            goto lH;
            // Value 5 calls func_80048DB8(0x130, block+0x28, P+0x10, P+0x24). Only when that
            // returns nonzero, and the low two bits of func_800A43B8 are both 0, does
            // func_80046D74(0xE, 1) run.
            lE:
            c.A1 = a.ReadU32(c.A3 + 0x8Cu);
            c.A2 = c.A3 + 0x10u;
            c.A3 = c.A3 + 0x24u;
            c.A1 = c.A1 + 0x28u;
            c.RA = 0x800109B8u;
            Recompiled.MediEvil_game.func_80048DB8(c, m);
            if (c.V0 == 0) {
                goto lH;
            }
            c.RA = 0x800109C8u;
            Recompiled.MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                goto lH;
            }
            c.A0 = 0xEu;
            c.A1 = 1u;
            c.RA = 0x800109E0u;
            Recompiled.MediEvil_game.func_80046D74(c, m);
            goto lH;
            // Value 0xF writes 0x12C to S3 halfword 2, releases S3+0xE8 if it is set, and then
            // builds five entries. S3 is laid out as three five-word arrays at +4, +0x18 and
            // +0x2C, followed by five 0x20-byte slots at +0x40. Those slots end at the +0xE0 flag.
            lF:
            c.A0 = a.ReadU32(c.S3 + 0xE8u);
            if (c.A0 == c.S1) {
                a.WriteU16(c.S3 + 0x2u, (ushort)c.V0);
            } else {
                a.WriteU16(c.S3 + 0x2u, (ushort)c.V0);
                c.A1 = 1u;
                c.RA = 0x80010A00u;
                Recompiled.MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S3 + 0xE8u, c.S1);
            }
            c.S2 = 0u;
            c.S6 = 0x1000u;
            c.S5 = 0xE0u;
            c.S1 = c.S3;
            c.S4 = 0x40u;
            c.S0 = c.S3;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0x1F800000u;
                c.V1 = a.ReadU32(c.V0 + 0xA4u);
                // A0 is the 0x20-byte slot at S3+S4, taken before S4 advances, which is the slot
                // filled in this pass. The slot gets nine halfwords at +0x40..+0x50 and copies of
                // P+0x24, +0x28 and +0x2C at +0x54..+0x5C. The slot is then passed to
                // func_800A51A8 with A1=0x80 and A2 read at +0x388C of the pointer at
                // 0x800F0000-0x226C.
                c.A0 = c.S3 + c.S4;
                c.V0 = a.ReadU32(c.V1 + 0x24u);
                c.A1 = 0x80u;
                a.WriteU32(c.S0 + 0x54u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 0x28u);
                c.S4 = c.S4 + 0x20u;
                a.WriteU32(c.S0 + 0x58u, c.V0);
                c.V0 = 0x800F0000u;
                c.A2 = a.ReadU32(c.V1 + 0x2Cu);
                c.V1 = a.ReadU32(c.V0 - 0x226Cu);
                c.V0 = 0xFFFFF000u;
                a.WriteU16(c.S0 + 0x40u, (ushort)c.S6);
                a.WriteU16(c.S0 + 0x46u, (ushort)0);
                a.WriteU16(c.S0 + 0x4Cu, (ushort)0);
                a.WriteU16(c.S0 + 0x42u, (ushort)0);
                a.WriteU16(c.S0 + 0x48u, (ushort)0);
                a.WriteU16(c.S0 + 0x4Eu, (ushort)c.S6);
                a.WriteU16(c.S0 + 0x44u, (ushort)0);
                a.WriteU16(c.S0 + 0x4Au, (ushort)c.V0);
                a.WriteU16(c.S0 + 0x50u, (ushort)0);
                a.WriteU32(c.S0 + 0x5Cu, c.A2);
                c.A2 = a.ReadU32(c.V1 + 0x388Cu);
                c.S2 = c.S2 + 1u;
                c.RA = 0x80010A84u;
                Recompiled.MediEvil_game.func_800A51A8(c, m);
                c.A0 = c.V0;
                c.V0 = 0x800F0000u;
                c.A1 = a.ReadU32(c.V0 - 0x244Cu);
                c.A2 = 0u;
                // func_800A51A8's result becomes entry i of the +4 array, which is the pointer the
                // bit-0x100 loops later mark. func_8009F530's result goes into the +0x2C array.
                // The pointer at +0x2C of its +8 field goes into the +0x18 array and receives
                // bytes 0xE0, 0xE0, 0x20 and the word 0x28000.
                a.WriteU32(c.S1 + 0x4u, c.A0);
                c.RA = 0x80010A9Cu;
                Recompiled.MediEvil_game.func_8009F530(c, m);
                a.WriteU32(c.S1 + 0x2Cu, c.V0);
                c.V0 = a.ReadU32(c.V0 + 0x8u);
                c.S0 = c.S0 + 0x20u;
                c.V0 = a.ReadU32(c.V0 + 0x2Cu);
                c.A0 = 0x20000u;
                a.WriteU32(c.S1 + 0x18u, c.V0);
                a.WriteU8(c.V0 + 0x10u, (byte)c.S5);
                c.V0 = a.ReadU32(c.S1 + 0x18u);
                c.A0 = c.A0 | 0x8000u;
                a.WriteU8(c.V0 + 0x11u, (byte)c.S5);
                c.V1 = a.ReadU32(c.S1 + 0x18u);
                c.V0 = 0x20u;
                a.WriteU8(c.V1 + 0x12u, (byte)c.V0);
                c.V0 = a.ReadU32(c.S1 + 0x18u);
                a.WriteU32(c.V0 + 0x14u, c.A0);
                c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S1 = c.S1 + 0x4u;
            }
            c.S1 = c.S1 + 0x4u;
            // Sets the flag to 1 only after all five entries exist, then calls func_80048548(0x7F,
            // 0). The teardown loops test for exactly 1.
            c.V0 = 0x1u;
            a.WriteU32(c.S3 + 0xE0u, c.V0);
            c.A0 = 0x7Fu;
            c.A1 = 0u;
            c.RA = 0x80010AFCu;
            Recompiled.MediEvil_game.func_80048548(c, m);
            goto lH;
        }
        // Reached for byte value 0xB. The five entries are marked with bit 0x100 only when the
        // flag equals 1, and then the flag is cleared.
        c.V1 = a.ReadU32(c.S3 + 0xE0u);
        c.V0 = 0x1u;
        if (c.V1 != c.V0) {
            c.S2 = 0u;
        } else {
            c.S2 = 0u;
            c.A0 = c.S3;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 0x4u);
                c.V1 = a.ReadU16(c.V0 + 0xAu);
                c.S2 = c.S2 + 1u;
                c.V1 = c.V1 | 0x100u;
                a.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                c.V0 = (uint)((int)c.S2 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 + 0x4u;
            }
            c.A0 = c.A0 + 0x4u;
            a.WriteU32(c.S3 + 0xE0u, 0u);
        }
        lH:
        c.RA = a.ReadU32(c.SP + 0x2Cu);
        c.S6 = a.ReadU32(c.SP + 0x28u);
        c.S5 = a.ReadU32(c.SP + 0x24u);
        c.S4 = a.ReadU32(c.SP + 0x20u);
        c.S3 = a.ReadU32(c.SP + 0x1Cu);
        c.S2 = a.ReadU32(c.SP + 0x18u);
        c.S1 = a.ReadU32(c.SP + 0x14u);
        c.S0 = a.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x30u;
    }
    /// <summary>
    /// Counterpart to the 0xF branch of func_80010858. It operates on the structure at P+0x90 (P
    /// from 0x1F8000A4). When its +0xE0 flag equals 1, the five entries are marked with bit 0x100
    /// and the flag is cleared. The +0xE8 word is then released and set to 0xFFFFFFFF. Running it
    /// twice is harmless because both steps check their cleared values first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010B68_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.V0 + 0xA4u);
        c.SP -= 0x20u;
        a.WriteU32(c.SP + 0x18u, c.RA);
        a.WriteU32(c.SP + 0x14u, c.S1);
        a.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90u);
        c.V1 = a.ReadU32(c.S0 + 0xE0u);
        c.V0 = 0x1u;
        if (c.V1 != c.V0) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            c.A1 = 0u;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 0x4u);
                c.V1 = a.ReadU16(c.V0 + 0xAu);
                c.A1 = c.A1 + 1u;
                c.V1 = c.V1 | 0x100u;
                a.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                c.V0 = (uint)((int)c.A1 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 + 0x4u;
            }
            c.A0 = c.A0 + 0x4u;
            a.WriteU32(c.S0 + 0xE0u, 0u);
        }
        c.A0 = a.ReadU32(c.S0 + 0xE8u);
        c.S1 = 0xFFFFFFFFu;
        if (c.A0 != c.S1) {
            c.A1 = 1u;
            c.RA = 0x80010BDCu;
            Recompiled.MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S0 + 0xE8u, c.S1);
        }
        c.RA = a.ReadU32(c.SP + 0x18u);
        c.S1 = a.ReadU32(c.SP + 0x14u);
        c.S0 = a.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x20u;
    }
    /// <summary>
    /// Calls func_80048DB8(0x124, block+0x28, P+0x10, P+0x24) with the same argument layout as case
    /// 5 of func_80010858. If that returns nonzero, it reads word +4 of the pointer at block+0x48.
    /// func_80046D74(1, 1) runs only when that word is at most 0x30FFF, so 0x30FFF triggers the
    /// call and 0x31000 does not. V0 is always 0 on return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010BF4_sv(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP -= 0x18u;
        a.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = 0x1F800000u;
        c.A3 = a.ReadU32(c.S0 + 0xA4u);
        c.A0 = 0x124u;
        a.WriteU32(c.SP + 0x14u, c.RA);
        c.A2 = c.A3 + 0x10u;
        c.A1 = a.ReadU32(c.A3 + 0x8Cu);
        c.A3 = c.A3 + 0x24u;
        c.A1 = c.A1 + 0x28u;
        c.RA = 0x80010C20u;
        Recompiled.MediEvil_game.func_80048DB8(c, m);
        if (c.V0 != 0) {
            c.V0 = a.ReadU32(c.S0 + 0xA4u);
            c.V0 = a.ReadU32(c.V0 + 0x8Cu);
            c.V1 = a.ReadU32(c.V0 + 0x48u);
            c.V0 = 0x30000u;
            c.V1 = a.ReadU32(c.V1 + 0x4u);
            c.V0 = c.V0 | 0xFFFu;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 0x1u;
            } else {
                c.A0 = 0x1u;
                c.A1 = c.A0;
                c.RA = 0x80010C5Cu;
                Recompiled.MediEvil_game.func_80046D74(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x14u);
        c.S0 = a.ReadU32(c.SP + 0x10u);
        c.V0 = 0x0u;
        c.SP = c.SP + 0x18u;
    }
}
