/*
 * Two routines that run on a register context c and a memory image, passing arguments in A0 to A3
 * and results in V0. Each saves its S registers and RA in a stack frame and restores them before
 * returning. Both start from the object pointer P stored at 0x1F8000A4, its per-object block S2 at
 * P+0x90, and the mode halfword M at +0x22 of the object pointed to by 0x800EE978.
 * func_80016EAC_td acts on P's signed state byte at +0x5C: states 3 and 4 run a setup that sets
 * S2+4 to 1, and states 1 and 2 consume that flag, set S2+8 and clear S2+4. func_800172A4 derives
 * a 0/1 condition from M and flag bytes, may clear S2+8, sets S2+0x60, and runs a position check
 * against another object.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_td {
    /// <summary>
    /// Dispatches on P's state byte. States of 0 or below, and states of 5 or more, only clear
    /// S2+0x60. States 3 and 4 reset flags, fill a 12-byte stack record and copy a table entry.
    /// States 1 and 2 restore flags and finish the work that setup flagged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016EAC_td(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException.
        PSMemory a = (PSMemory)m;
        // 0x38-byte frame with the saved registers at SP+0x20..0x30. Every path ends at
        // L_800AC7E0, which reloads them from the same slots.
        c.SP = c.SP - 0x38u;
        a.WriteU32(c.SP + 0x24u, c.S1);
        // S1 keeps the base 0x1F800000, so later code can reload P from 0x1F8000A4 after calls
        // overwrite A1.
        c.S1 = 0x1F800000u;
        c.A1 = a.ReadU32(c.S1 + 0xA4u);
        c.V0 = 0x800F0000u;
        a.WriteU32(c.SP + 0x2Cu, c.S3);
        // S3 points at the object whose signed halfword +0x22 is M, which picks the record values
        // and the table index below.
        c.S3 = a.ReadU32(c.V0 - 0x1688u);
        a.WriteU32(c.SP + 0x30u, c.RA);
        a.WriteU32(c.SP + 0x28u, c.S2);
        a.WriteU32(c.SP + 0x20u, c.S0);
        c.S2 = a.ReadU32(c.A1 + 0x90u);
        // S2+0x60 is cleared on every call before any state test; func_800172A4 is what sets it to
        // 1.
        a.WriteU32(c.S2 + 0x60u, 0u);
        // The byte is sign-extended, so 0xFF reads as -1 and takes the <=0 exit.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5Cu);
        // Worked dispatch: state 4 is >0, not <3 and <5, so it runs setup. State 2 is <3 and goes
        // to the block at L_800AC850's predecessor. State 7 fails <5 and exits.
        if ((int)c.V1 <= 0) {
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S0 = 1u;
                    goto L_800AC7E0;
                }
                c.S0 = 1u;
                // The two func_80048548 calls run only when byte +6 of the object at P+0xC equals
                // 1.
                c.V0 = a.ReadU32(c.A1 + 0xCu);
                c.V0 = a.ReadU8(c.V0 + 6u);
                if (c.V0 != c.S0) {
                    c.A0 = 0x81u;
                } else {
                    c.A0 = 0x81u;
                    c.A1 = c.S0;
                    c.RA = 0x80016F20u;
                    // func_80048548 is called first with (0x81, 1) and then with (0x80, 0); only
                    // the second call's V0 is kept, at S2+0x5C.
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 0x80u;
                    c.A1 = 0u;
                    c.RA = 0x80016F2Cu;
                    MediEvil_game.func_80048548(c, m);
                    a.WriteU32(c.S2 + 0x5Cu, c.V0);
                }
                // P is reloaded because A1 was reused for call arguments.
                c.A2 = a.ReadU32(c.S1 + 0xA4u);
                c.A0 = c.SP + 16u;
                c.V0 = a.ReadU32(c.A2 + 0x50u);
                // The mask 0xFFFFFF3F clears bits 0xC0 of P+0x50, the same bits the state 1/2 path
                // sets again.
                c.V1 = 0xFFFFFF3Fu;
                c.V0 = c.V0 & c.V1;
                c.V1 = a.ReadU32(c.A2 + 0x8u);
                c.A1 = 0u;
                a.WriteU32(c.A2 + 0x50u, c.V0);
                // (P+8)+0x38 gets 0x40 here, and the state 1/2 path writes 0x100 to the same
                // field.
                c.V0 = 0x40u;
                a.WriteU32(c.V1 + 0x38u, c.V0);
                c.V0 = 0x00010000u;
                c.V1 = a.ReadU32(c.A2 + 0x80u);
                c.A2 = 0xCu;
                a.WriteU32(c.V1 + 0x6Cu, c.V0);
                c.RA = 0x80016F6Cu;
                // func_8002348C is called with (SP+16, 0, 12), covering the record at
                // SP+16..SP+27. After it, the halfword +16, byte +18 and word +24 are filled in.
                MediEvil_game.func_8002348C(c, m);
                // A0 keeps the halfword as read before 0x818 is ORed in. The state-3 path later
                // writes A0|0x81C, which includes those bits.
                c.A0 = a.ReadU16(c.SP + 16u);
                c.V0 = c.A0 | 0x818u;
                a.WriteU16(c.SP + 16u, (ushort)c.V0);
                // M selects the record values. With M 0, word 0x8001C5A8 and byte 1 are stored,
                // plus func_80064148(0x8001BB84, 0) in state 3. With M 1, word 0x8001C590 and byte
                // 2 are stored. With M 2, word 0x8001C598 and byte 4 are stored. Any other M
                // leaves the record as it is.
                c.V1 = (uint)(short)a.ReadU16(c.S3 + 0x22u);
                if (c.V1 == c.S0) {
                    c.V0 = 0x80020000u;
                } else {
                    c.V0 = 0x80020000u;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 2u;
                    } else {
                        c.V0 = 2u;
                        if (c.V1 == 0) {
                            c.V0 = 0x1F800000u;
                            goto L_800AC3D4;
                        }
                        c.V0 = 0x1F800000u;
                        goto L_800AC464;
                    }
                    if (c.V1 == c.V0) {
                        c.V0 = 0x1F800000u;
                        goto L_800AC41C;
                    }
                    c.V0 = 0x1F800000u;
                    goto L_800AC464;
                    // M == 0 path. The byte at SP+18 takes S0, which is 1.
                    L_800AC3D4:
                    c.V0 = 0x80020000u;
                    c.V1 = a.ReadU32(c.S1 + 0xA4u);
                    c.V0 = c.V0 - 0x3A58u;
                    a.WriteU32(c.SP + 24u, c.V0);
                    a.WriteU8(c.SP + 18u, (byte)c.S0);
                    c.V1 = (uint)(sbyte)a.ReadU8(c.V1 + 0x5Cu);
                    c.V0 = 3u;
                    // Only state 3 makes the func_80064148 call; state 4 skips it.
                    if (c.V1 != c.V0) {
                        c.V0 = 0x1F800000u;
                        goto L_800AC464;
                    }
                    c.V0 = 0x1F800000u;
                    c.A0 = 0x80020000u;
                    c.A0 = c.A0 - 0x447Cu;
                    c.A1 = 0u;
                    c.RA = 0x80016FECu;
                    MediEvil_game.func_80064148(c, m);
                    c.V0 = 0x1F800000u;
                    goto L_800AC464;
                }
                // M == 1 path, which shares the tail at L_800AC428 with M == 2.
                c.V1 = a.ReadU32(c.S1 + 0xA4u);
                c.V0 = c.V0 - 0x3A70u;
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = 2u;
                goto L_800AC428;
                L_800AC41C:
                c.V0 = 0x80020000u;
                c.V1 = a.ReadU32(c.S1 + 0xA4u);
                c.V0 = c.V0 - 0x3A68u;
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = 4u;
                // In state 3 the halfword at SP+16 becomes A0|0x81C. State 4 skips that write,
                // keeping 0x818, and jumps straight to the turn at L_800AC484.
                L_800AC428:
                a.WriteU8(c.SP + 18u, (byte)c.V0);
                c.V1 = (uint)(sbyte)a.ReadU8(c.V1 + 0x5Cu);
                c.V0 = 4u;
                if (c.V1 == c.V0) {
                    c.V0 = c.A0 | 0x81Cu;
                    goto L_800AC484;
                }
                c.V0 = c.A0 | 0x81Cu;
                a.WriteU16(c.SP + 16u, (ushort)c.V0);
                c.V0 = 0x1F800000u;
                // M values 0, negative or above 2, and state 3 with M 1 or 2, arrive here. Only
                // state 4 goes on to the turn.
                L_800AC464:
                c.V0 = a.ReadU32(c.V0 + 0xA4u);
                c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5Cu);
                c.V0 = 4u;
                if (c.V1 != c.V0) {
                    c.S0 = 0x1F800000u;
                    goto L_800AC4A4;
                }
                c.S0 = 0x1F800000u;
                // Through P+0x80 (block Q), +0x42 is copied to +0x46 first, then increased by
                // 0x800 within 12 bits. For example, 0x900 becomes 0x1100 & 0xFFF = 0x100. Bits
                // 0x60000 are then set in Q's first word.
                L_800AC484:
                c.V0 = 0x1F800000u;
                c.A0 = a.ReadU32(c.V0 + 0xA4u);
                c.V1 = a.ReadU32(c.A0 + 0x80u);
                c.V0 = a.ReadU16(c.V1 + 0x42u);
                a.WriteU16(c.V1 + 0x46u, (ushort)c.V0);
                c.V1 = a.ReadU32(c.A0 + 0x80u);
                c.V0 = a.ReadU16(c.V1 + 0x42u);
                c.V0 = c.V0 + 0x800u;
                c.V0 = c.V0 & 0xFFFu;
                a.WriteU16(c.V1 + 0x42u, (ushort)c.V0);
                c.A0 = a.ReadU32(c.A0 + 0x80u);
                c.V0 = a.ReadU32(c.A0);
                c.V1 = 0x60000u;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A0, c.V0);
                c.S0 = 0x1F800000u;
                // In both states, Q+0x72 takes the current Q+0x42, which in state 4 is already
                // turned. S1 is reused to hold S2+0x20 across both calls: func_8003D6A8(SP+16,
                // S2+0x20) runs first, then func_8003E430(P+0x24, S2+0x20).
                L_800AC4A4:
                c.V0 = a.ReadU32(c.S0 + 0xA4u);
                c.A0 = c.SP + 16u;
                c.V1 = a.ReadU32(c.V0 + 0x80u);
                c.S1 = c.S2 + 0x20u;
                c.V0 = a.ReadU16(c.V1 + 0x42u);
                c.A1 = c.S1;
                a.WriteU16(c.V1 + 0x72u, (ushort)c.V0);
                c.RA = 0x800170C8u;
                MediEvil_game.func_8003D6A8(c, m);
                c.A0 = a.ReadU32(c.S0 + 0xA4u);
                c.A1 = c.S1;
                c.A0 = c.A0 + 0x24u;
                c.RA = 0x800170D8u;
                MediEvil_game.func_8003E430(c, m);
                c.V0 = (uint)(short)a.ReadU16(c.S3 + 0x22u);
                c.V1 = a.ReadU32(c.S0 + 0xA4u);
                // Index = M*2, plus 1 in state 4, over 8-byte entries starting at 0x8001C5AC.
                // Three halfwords are copied to +0x6DA, +0x6DC and +0x6DE of the object at
                // 0x800EDB3C. For example, M 2 in state 4 gives index 5, so the entry is at
                // 0x8001C5D4.
                c.A1 = c.V0 << 1;
                c.V1 = (uint)(sbyte)a.ReadU8(c.V1 + 0x5Cu);
                c.V0 = 4u;
                if (c.V1 != c.V0) {
                    c.A0 = 0x800F0000u;
                } else {
                    c.A0 = 0x800F0000u;
                    c.A1 = c.A1 + 1u;
                }
                c.V0 = 0x80020000u;
                c.V0 = c.V0 - 0x3A54u;
                c.V1 = c.A1 << 3;
                c.V1 = c.V1 + c.V0;
                c.A0 = a.ReadU32(c.A0 - 0x24C4u);
                c.V0 = a.ReadU16(c.V1);
                a.WriteU16(c.A0 + 0x6DAu, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 0x2u);
                a.WriteU16(c.A0 + 0x6DCu, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 0x4u);
                a.WriteU16(c.A0 + 0x6DEu, (ushort)c.V0);
                c.V0 = 1u;
                // S2+4 = 1 records that setup ran; the state 1/2 path tests it and clears it.
                a.WriteU32(c.S2 + 0x4u, c.V0);
                goto L_800AC7E0;
            }
            // States 1 and 2 set bits 0xC0 of P+0x50 again and clear S2+0x60 a second time.
            c.V0 = a.ReadU32(c.A1 + 0x50u);
            c.V0 = c.V0 | 0xC0u;
            a.WriteU32(c.A1 + 0x50u, c.V0);
            a.WriteU32(c.S2 + 0x60u, 0u);
            c.A2 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5Cu);
            c.V0 = 1u;
            // State 1 clears bit 0x200 at (P+0xC)+0x28, and state 2 sets it at the else-path
            // below.
            if (c.A2 != c.V0) {
                c.A0 = 0xFFFFFDFFu;
            } else {
                c.A0 = 0xFFFFFDFFu;
                c.V0 = a.ReadU32(c.A1 + 0xCu);
                c.V1 = a.ReadU32(c.V0 + 0x28u);
                c.V1 = c.V1 & c.A0;
                a.WriteU32(c.V0 + 0x28u, c.V1);
                // In state 1, if S2+4 is not 1, control jumps to L_800AC874. That skips
                // func_8003D808 and leaves S2+8 untouched.
                c.V1 = a.ReadU32(c.S2 + 0x4u);
                if (c.V1 != c.A2) {
                    c.V0 = 0x1F800000u;
                    goto L_800AC874;
                }
                c.V0 = 0x1F800000u;
                c.V0 = a.ReadU32(c.A1 + 0xCu);
                c.V0 = a.ReadU8(c.V0 + 6u);
                // V1 is 1 here, so this tests byte +6 of the object at P+0xC against 1.
                if (c.V0 != c.V1) {
                    goto L_800AC850;
                }
                // func_80049B64 is called with the word pointed to by S2+0x58 and 0. Its result R
                // stays in V0 through the next lines. P's Q block and R's +0x80 block both get the
                // 0x800 turn and bit 0x20000, but only Q has +0x42 copied into +0x72.
                c.V0 = a.ReadU32(c.S2 + 0x58u);
                c.A0 = a.ReadU32(c.V0);
                c.A1 = 0u;
                c.RA = 0x800171B4u;
                MediEvil_game.func_80049B64(c, m);
                c.A1 = a.ReadU32(c.S1 + 0xA4u);
                c.A0 = a.ReadU32(c.A1 + 0x80u);
                c.V1 = a.ReadU16(c.A0 + 0x42u);
                c.V1 = c.V1 + 0x800u;
                c.V1 = c.V1 & 0xFFFu;
                a.WriteU16(c.A0 + 0x42u, (ushort)c.V1);
                c.A0 = a.ReadU32(c.A1 + 0x80u);
                c.V1 = a.ReadU32(c.A0);
                c.A2 = 0x20000u;
                c.V1 = c.V1 | c.A2;
                a.WriteU32(c.A0, c.V1);
                c.A0 = a.ReadU32(c.A1 + 0x80u);
                c.V1 = a.ReadU16(c.A0 + 0x42u);
                a.WriteU16(c.A0 + 0x72u, (ushort)c.V1);
                c.A0 = a.ReadU32(c.V0 + 0x80u);
                c.V1 = a.ReadU16(c.A0 + 0x42u);
                c.V1 = c.V1 + 0x800u;
                c.V1 = c.V1 & 0xFFFu;
                a.WriteU16(c.A0 + 0x42u, (ushort)c.V1);
                c.V1 = a.ReadU32(c.V0 + 0x80u);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 | c.A2;
                a.WriteU32(c.V1, c.V0);
                goto L_800AC850;
            }
            c.V1 = a.ReadU32(c.A1 + 0xCu);
            c.V0 = a.ReadU32(c.V1 + 0x28u);
            c.V0 = c.V0 | 0x200u;
            a.WriteU32(c.V1 + 0x28u, c.V0);
            // This test runs in both states. When S2+4 is 1, func_8003D808(S2+0x20) is called and
            // S2+8 is set to 1 through S0.
            L_800AC850:
            c.S0 = a.ReadU32(c.S2 + 0x4u);
            c.V0 = 1u;
            if (c.S0 != c.V0) {
                c.V0 = 0x1F800000u;
            } else {
                c.V0 = 0x1F800000u;
                c.A0 = c.S2 + 0x20u;
                c.RA = 0x8001726Cu;
                MediEvil_game.func_8003D808(c, m);
                a.WriteU32(c.S2 + 0x8u, c.S0);
                c.V0 = 0x1F800000u;
            }
            // Every state 1/2 path clears S2+4, so the finish happens once per setup. It also
            // writes 0x100 to (P+8)+0x38.
            L_800AC874:
            c.V0 = a.ReadU32(c.V0 + 0xA4u);
            a.WriteU32(c.S2 + 0x4u, 0u);
            c.V1 = a.ReadU32(c.V0 + 0x8u);
            c.V0 = 0x100u;
            a.WriteU32(c.V1 + 0x38u, c.V0);
        }
        L_800AC7E0:
        c.RA = a.ReadU32(c.SP + 0x30u);
        c.S3 = a.ReadU32(c.SP + 0x2Cu);
        c.S2 = a.ReadU32(c.SP + 0x28u);
        c.S1 = a.ReadU32(c.SP + 0x24u);
        c.S0 = a.ReadU32(c.SP + 0x20u);
        c.SP = c.SP + 0x38u;
    }
    /// <summary>
    /// Computes a condition flag from M, P's state and flag bytes near 0x800EE92C. It clears S2+8
    /// depending on object T, which is read from +0x530 of the object at 0x800EDB3C. When the flag
    /// and its further checks pass, it records T minus P offsets and runs the call sequence. It may
    /// finally call func_80017AA0 and always returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800172A4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x40u;
        a.WriteU32(c.SP + 0x20u, c.S0);
        c.V1 = 0x1F800000u;
        c.A0 = 0x800F0000u;
        c.V0 = 0x800F0000u;
        // A2 = 0x800EE92C is the base for the flag bytes +0xA, +0xB, +0xC and +0x16. Its word
        // +0x4C is 0x800EE978, the same pointer the other method uses for M.
        c.A2 = c.V0 - 0x16D4u;
        c.A1 = a.ReadU32(c.V1 + 0xA4u);
        c.A3 = 1u;
        a.WriteU32(c.SP + 0x38u, c.RA);
        a.WriteU32(c.SP + 0x34u, c.S5);
        a.WriteU32(c.SP + 0x30u, c.S4);
        a.WriteU32(c.SP + 0x2Cu, c.S3);
        a.WriteU32(c.SP + 0x28u, c.S2);
        a.WriteU32(c.SP + 0x24u, c.S1);
        c.V0 = a.ReadU32(c.A2 + 0x4Cu);
        c.V1 = a.ReadU32(c.A0 - 0x24C4u);
        // S2 is P+0x90, and S5 is the same S2+0x58 pointer that func_80016EAC_td follows.
        c.S2 = a.ReadU32(c.A1 + 0x90u);
        c.A0 = (uint)(short)a.ReadU16(c.V0 + 0x22u);
        c.S1 = a.ReadU32(c.V1 + 0x530u);
        c.S5 = a.ReadU32(c.S2 + 0x58u);
        // S0 by case. M 1 in state 2: byte +0x16 == 1. M 1 in other states: +0xA == 1 and +0x16 !=
        // 1. M 0: halfword +0xC == 0x101. M 2 in state 2: halfword +0xC == 0x101. M 2 in other
        // states: +0xB == 1 and +0xC != 1. Any other M gives 0.
        if (c.A0 == c.A3) {
            c.S0 = 0u;
        } else {
            c.S0 = 0u;
            c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2u;
            } else {
                c.V0 = 2u;
                if (c.A0 == 0) {
                    c.A0 = 0xAB1Fu;
                    goto L_8001731C;
                }
                c.A0 = 0xAB1Fu;
                goto L_800173DC;
            }
            if (c.A0 == c.V0) {
                goto L_800172E0;
            }
            c.A0 = 0xAB1Fu;
            goto L_800173DC;
            L_8001731C:
            c.V1 = a.ReadU16(c.A2 + 0xCu);
            c.V0 = 0x101u;
            if (c.V1 != c.V0) {
                goto L_800173DC;
            }
            c.S0 = 1u;
            goto L_800173D4;
        }
        c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5Cu);
        c.V0 = 2u;
        if (c.V1 == c.V0) {
            c.V0 = a.ReadU8(c.A2 + 0x16u);
            if (c.V0 != c.A3) {
                c.A0 = 0xAB1Fu;
                goto L_800173DC;
            }
            c.A0 = 0xAB1Fu;
            c.S0 = 1u;
            goto L_800173DC;
        }
        c.V0 = a.ReadU8(c.A2 + 0xAu);
        if (c.V0 != c.A3) {
            c.A0 = 0xAB1Fu;
            goto L_800173DC;
        }
        c.A0 = 0xAB1Fu;
        c.V0 = a.ReadU8(c.A2 + 0x16u);
        if (c.V0 == c.A3) {
            goto L_800173DC;
        }
        c.S0 = 1u;
        goto L_800173DC;
        L_800172E0:
        c.V0 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5Cu);
        // A0 still holds M, which is 2 on this path, so this compares the state byte with 2.
        if (c.V0 != c.A0) {
            c.V0 = 0x101u;
        } else {
            c.V0 = 0x101u;
            c.V1 = a.ReadU16(c.A2 + 0xCu);
            if (c.V1 != c.V0) {
                c.A0 = 0xAB1Fu;
                goto L_800173DC;
            }
            c.A0 = 0xAB1Fu;
            c.S0 = 1u;
            goto L_800173DC;
        }
        c.V1 = a.ReadU8(c.A2 + 0xBu);
        if (c.V1 != c.A3) {
            c.A0 = 0xAB1Fu;
            goto L_800173DC;
        }
        c.A0 = 0xAB1Fu;
        c.V0 = a.ReadU8(c.A2 + 0xCu);
        if (c.V0 == c.V1) {
            goto L_800173DC;
        }
        c.S0 = 1u;
        L_800173D4:
        c.A0 = 0xAB1Fu;
        L_800173DC:
        c.A1 = 1u;
        c.RA = 0x800173E8u;
        MediEvil_game.func_80049B64(c, m);
        c.A1 = c.V0;
        // S2+8 is cleared when bit 0x10000000 of T+0x50 is set and the word at T+0x88 points to X.
        // It is also cleared when neither 0x10000000 nor 0x00100000 is set. With 0x10000000 set
        // but a different target, the test at L_80017414's predecessor sees the bit and keeps
        // S2+8.
        c.V1 = a.ReadU32(c.S1 + 0x50u);
        c.V0 = 0x10000000u;
        c.V0 = c.V1 & c.V0;
        if (c.V0 == 0u) {
            c.V0 = 0x10100000u;
        } else {
            c.V0 = 0x10100000u;
            c.V0 = a.ReadU32(c.S1 + 0x88u);
            c.V0 = a.ReadU32(c.V0);
            if (c.V0 == c.A1) {
                c.V0 = 0x10100000u;
                goto L_80017414;
            }
            c.V0 = 0x10100000u;
        }
        c.V0 = c.V1 & c.V0;
        if (c.V0 != 0u) {
            c.V0 = 0x1F800000u;
            goto L_80017424;
        }
        c.V0 = 0x1F800000u;
        L_80017414:
        a.WriteU32(c.S2 + 0x8u, 0u);
        c.V0 = 0x1F800000u;
        L_80017424:
        c.A0 = a.ReadU32(c.V0 + 0xA4u);
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5Cu);
        c.V0 = 1u;
        // In state 1, a null X sets bits 0xC0 of P+0x50. Otherwise those bits are cleared, and S0
        // survives only if X's state byte is 5. V0 is 1 on every path into L_800175AC.
        if (c.V1 == c.V0) {
            if (c.A1 == 0) {
                c.V1 = 0xFFFFFF3Fu;
            } else {
                c.V1 = 0xFFFFFF3Fu;
                c.V0 = a.ReadU32(c.A0 + 0x50u);
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 0x50u, c.V0);
                c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 0x5Cu);
                c.V0 = 5u;
                if (c.V1 == c.V0) {
                    c.V0 = 1u;
                    goto L_800175AC;
                }
                c.V0 = 1u;
                c.S0 = 0u;
                goto L_800175AC;
            }
            c.V0 = a.ReadU32(c.A0 + 0x50u);
            c.V0 = c.V0 | 0xC0u;
            a.WriteU32(c.A0 + 0x50u, c.V0);
            c.V0 = 1u;
        }
        L_800175AC:
        if (c.S0 == c.V0) {
            c.V0 = a.ReadU32(c.S2 + 0x8u);
            if (c.V0 != 0) {
                c.S3 = 0x1F800000u;
            } else {
                c.S3 = 0x1F800000u;
                c.V0 = a.ReadU32(c.S3 + 0xA4u);
                c.V0 = a.ReadU32(c.V0 + 0xCu);
                c.V0 = a.ReadU8(c.V0 + 6u);
                // If byte +6 of the object at P+0xC is 0, S2+0x60 becomes 1, which enables the
                // func_80017AA0 call at the end.
                if (c.V0 == 0u) {
                    a.WriteU32(c.S2 + 0x60u, c.S0);
                }
                c.A0 = a.ReadU32(c.S3 + 0xA4u);
                c.V0 = a.ReadU32(c.A0 + 0xCu);
                c.S4 = a.ReadU8(c.V0 + 6u);
                // That byte is read again into S4, and the position block needs it to be 1. So the
                // S2+0x60 write above and this block never both happen in one call.
                if (c.S4 != c.S0) {
                    c.V1 = 0x10000000u;
                } else {
                    c.V1 = 0x10000000u;
                    c.V0 = a.ReadU32(c.S1 + 0x50u);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU32(c.S1 + 0x88u);
                        c.A1 = a.ReadU32(c.V0);
                        // Requires bit 0x10000000 of T+0x50, T+0x88 pointing at P, and zero words
                        // at +0x48, +0x4C and +0x50 of T's +0x80 block.
                        if (c.A1 == c.A0) {
                            c.V1 = a.ReadU32(c.S1 + 0x80u);
                            c.V0 = a.ReadU32(c.V1 + 0x48u);
                            if (c.V0 == 0u) {
                                c.V0 = a.ReadU32(c.V1 + 0x4Cu);
                                if (c.V0 == 0u) {
                                    c.V0 = a.ReadU32(c.V1 + 0x50u);
                                    if (c.V0 != 0u) {
                                        c.S0 = 0x1F800000u;
                                    } else {
                                        c.S0 = 0x1F800000u;
                                        // SP+16 holds (0, minus halfword (P+0x80)+0x42, 0). SP+24
                                        // holds T minus P at halfword +0x24, then 0, then T minus
                                        // P at +0x2C. func_800A7A3C gets SP+16 and 0x1F800060, and
                                        // func_800A4588 gets 0x1F800060 with SP+24 passed twice.
                                        c.V0 = a.ReadU16(c.S1 + 0x24u);
                                        c.V1 = a.ReadU16(c.A1 + 0x24u);
                                        c.A0 = c.SP + 16u;
                                        a.WriteU16(c.SP + 26u, (ushort)0);
                                        c.V0 = c.V0 - c.V1;
                                        a.WriteU16(c.SP + 24u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.S1 + 0x2Cu);
                                        c.V1 = a.ReadU16(c.A1 + 0x2Cu);
                                        a.WriteU16(c.SP + 16u, (ushort)0);
                                        c.V0 = c.V0 - c.V1;
                                        a.WriteU16(c.SP + 28u, (ushort)c.V0);
                                        c.V0 = a.ReadU32(c.A1 + 0x80u);
                                        c.S0 = c.S0 + 0x60u;
                                        c.V0 = a.ReadU16(c.V0 + 0x42u);
                                        c.A1 = c.S0;
                                        a.WriteU16(c.SP + 20u, (ushort)0);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 18u, (ushort)c.V0);
                                        c.RA = 0x80017594u;
                                        MediEvil_game.func_800A7A3C(c, m);
                                        c.A0 = c.S0;
                                        c.A1 = c.SP + 24u;
                                        c.A2 = c.A1;
                                        c.RA = 0x800175A4u;
                                        MediEvil_game.func_800A4588(c, m);
                                        // Passes when the signed halfword at SP+28 is in -31..127.
                                        // For example, 0xFFE1 + 0x1F wraps to 0 and passes, while
                                        // 0x0080 gives 0x9F and fails.
                                        c.V0 = a.ReadU16(c.SP + 28u);
                                        c.V0 = c.V0 + 0x1Fu;
                                        c.V0 = c.V0 & 0xFFFFu;
                                        c.V0 = (uint)(c.V0 < 0x9Fu ? 1 : 0);
                                        if (c.V0 != 0) {
                                            // S2+0xC, +0x10 and +0x14 take T minus P as full words
                                            // at +0x24, +0x28 and +0x2C.
                                            c.A0 = a.ReadU32(c.S3 + 0xA4u);
                                            c.V0 = a.ReadU32(c.S1 + 0x24u);
                                            c.V1 = a.ReadU32(c.A0 + 0x24u);
                                            c.V0 = c.V0 - c.V1;
                                            a.WriteU32(c.S2 + 0xCu, c.V0);
                                            c.V0 = a.ReadU32(c.S1 + 0x28u);
                                            c.V1 = a.ReadU32(c.A0 + 0x28u);
                                            c.V0 = c.V0 - c.V1;
                                            a.WriteU32(c.S2 + 0x10u, c.V0);
                                            c.V0 = a.ReadU32(c.S1 + 0x2Cu);
                                            c.V1 = a.ReadU32(c.A0 + 0x2Cu);
                                            c.V0 = c.V0 - c.V1;
                                            a.WriteU32(c.S2 + 0x14u, c.V0);
                                            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5Cu);
                                            // S4 is 1 here, so P in state 1 uses 3 and other
                                            // states use 4. func_80046D74 then runs a second time
                                            // with that same value and 1.
                                            if (c.V0 == c.S4) {
                                                c.A0 = 3u;
                                                c.A1 = 1u;
                                                c.RA = 0x8001761Cu;
                                                MediEvil_game.func_80046D74(c, m);
                                                c.A0 = a.ReadU32(c.S5);
                                                c.A1 = 0u;
                                                c.RA = 0x80017628u;
                                                MediEvil_game.func_80049B64(c, m);
                                                c.A0 = c.V0;
                                                c.RA = 0x80017630u;
                                                MediEvil_game.func_80047F60(c, m);
                                                c.A0 = 3u;
                                            } else {
                                                c.A0 = 4u;
                                                c.A1 = 1u;
                                                c.RA = 0x80017644u;
                                                MediEvil_game.func_80046D74(c, m);
                                                c.A0 = a.ReadU32(c.S5);
                                                c.A1 = 0u;
                                                c.RA = 0x80017650u;
                                                MediEvil_game.func_80049B64(c, m);
                                                c.A0 = c.V0;
                                                c.RA = 0x80017658u;
                                                MediEvil_game.func_80047F60(c, m);
                                                c.A0 = 4u;
                                            }
                                            c.A1 = 1u;
                                            c.RA = 0x80017664u;
                                            MediEvil_game.func_80046D74(c, m);
                                            c.RA = 0x8001766Cu;
                                            MediEvil_game.func_80047F98(c, m);
                                            c.A0 = 1u;
                                            c.RA = 0x80017674u;
                                            MediEvil_game.func_8006CED0(c, m);
                                            // T is reloaded through 0x800EDB3C+0x530, and bit 0x10
                                            // of its +0x50 word is set.
                                            c.V0 = 0x800F0000u;
                                            c.V0 = a.ReadU32(c.V0 - 0x24C4u);
                                            c.V1 = a.ReadU32(c.V0 + 0x530u);
                                            c.V0 = a.ReadU32(c.V1 + 0x50u);
                                            c.V0 = c.V0 | 0x10u;
                                            a.WriteU32(c.V1 + 0x50u, c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // func_80017AA0 runs only when S2+0x60 is 1 and the low three bits of the word at
        // 0x800EEE1C are zero. For example, 0x18 passes and 0x1A does not.
        c.V1 = a.ReadU32(c.S2 + 0x60u);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 0x800F0000u;
        } else {
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU32(c.V0 - 0x11E4u);
            c.V0 = c.V0 & 7u;
            if (c.V0 == 0) {
                c.RA = 0x800176C4u;
                func_80017AA0(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x38u);
        c.S5 = a.ReadU32(c.SP + 0x34u);
        c.S4 = a.ReadU32(c.SP + 0x30u);
        c.S3 = a.ReadU32(c.SP + 0x2Cu);
        c.S2 = a.ReadU32(c.SP + 0x28u);
        c.S1 = a.ReadU32(c.SP + 0x24u);
        c.S0 = a.ReadU32(c.SP + 0x20u);
        c.V0 = 0u;
        c.SP = c.SP + 0x40u;
    }
}
