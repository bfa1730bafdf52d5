/*
 * These routines operate on an emulated register file (CpuContext) and memory (PSMemory) and keep
 * the calling convention by hand. Each routine that calls out lowers SP, saves RA and any S
 * registers it uses at fixed stack offsets, and restores them before popping the same amount. Most
 * start from the word at 0x1F800000+164, called the shared block below, and many also use the word
 * the shared block holds at offset 144, called the sub-block. func_80012AE0_la updates sub-block
 * fields, builds a three-word vector on its stack, and sets flags and a word according to the sign
 * of the middle entry. func_80012F28 copies shared-block fields into the sub-block and derives
 * three values from them. func_800130DC picks an action through an 11-entry table of code
 * addresses, and the last four methods repeat those actions as entry points that finish a 24-byte
 * frame whose RA sits at SP+16.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

public static partial class MediEvil_la {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012AE0_la(CpuContext c, IMemory _m) {
        // The cast requires the caller to pass a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory m = (PSMemory)_m;
        // 104-byte frame: RA and S0-S3 go to SP+80..96, a vector is built at SP+32..40, a second
        // one at SP+48..56, a scratch word at SP+24, a buffer at SP+64, and SP+16 holds a stack
        // argument.
        c.SP -= 104;
        m.WriteU32(c.SP + 80, c.S0);
        // S0 keeps the incoming A0 as a mode. The value 1 takes the else branch and later forces
        // S3 to 1.
        c.S0 = c.A0;
        c.V0 = 0x1F800000;
        c.A0 = m.ReadU32(c.V0 + 164);
        m.WriteU32(c.SP + 96, c.RA);
        m.WriteU32(c.SP + 92, c.S3);
        m.WriteU32(c.SP + 88, c.S2);
        m.WriteU32(c.SP + 84, c.S1);
        // S1 is the sub-block. Its word at +20 is added into the word at +24 on every call, before
        // the mode test.
        c.S1 = m.ReadU32(c.A0 + 144);
        c.V0 = m.ReadU32(c.S1 + 24);
        c.V1 = m.ReadU32(c.S1 + 20);
        c.V0 += c.V1;
        m.WriteU32(c.S1 + 24, c.V0);
        c.V0 = 1;
        // For any mode other than 1, the vector at SP+32 is the shared block's words at +36 and
        // +44 around the middle value Y computed below.
        if (c.S0 != c.V0) {
            c.S3 = 0;
            c.V0 = m.ReadU32(c.A0 + 36);
            c.V1 = 0x800E0000;
            m.WriteU32(c.SP + 32, c.V0);
            // In both branches Y is sub+4 minus 275*T/1024. T is the signed halfword in the table
            // at 0x800E11E0, chosen by the low 12 bits of sub+26 at 4 bytes per entry. The
            // shift-and-add chain builds 17T, 68T, 69T, 276T and then 275T. Example: T = 4096
            // gives 1126400, and shifting right by 10 gives Y = sub+4 - 1100.
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 26);
            c.V1 += 0x11E0;
            c.V0 &= 0xFFF;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V1 = (uint)(short)m.ReadU16(c.V0);
            c.V0 = c.V1 << 4;
            c.V0 += c.V1;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V0 <<= 2;
            c.V0 -= c.V1;
            c.V1 = m.ReadU32(c.S1 + 4);
            // This is an arithmetic shift, so a negative product rounds toward minus infinity.
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V1 -= c.V0;
            m.WriteU32(c.SP + 36, c.V1);
            c.V0 = m.ReadU32(c.A0 + 44);
            m.WriteU32(c.SP + 40, c.V0);
            c.V0 = 0x1F800000;
        } else {
            // In mode 1 the words at sub+28, +32 and +36 are first added into sub+44, +48 and +52.
            // The outer vector entries are then the signed halfwords at sub+46 and sub+54, which
            // lie inside the words just updated.
            c.S3 = 0;
            c.A0 += 16;
            c.V0 = m.ReadU32(c.S1 + 44);
            c.A1 = m.ReadU32(c.S1 + 28);
            c.V1 = m.ReadU32(c.S1 + 48);
            c.A2 = m.ReadU32(c.S1 + 32);
            c.V0 += c.A1;
            c.V1 += c.A2;
            m.WriteU32(c.S1 + 44, c.V0);
            c.V0 = m.ReadU32(c.S1 + 52);
            c.A2 = 0x800E0000;
            m.WriteU32(c.S1 + 48, c.V1);
            c.V1 = m.ReadU32(c.S1 + 36);
            c.A1 = (uint)(short)m.ReadU16(c.S1 + 46);
            c.V0 += c.V1;
            c.V1 = 0x800E0000;
            m.WriteU32(c.S1 + 52, c.V0);
            m.WriteU32(c.SP + 32, c.A1);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 26);
            c.V1 += 0x11E0;
            c.V0 &= 0xFFF;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V1 = (uint)(short)m.ReadU16(c.V0);
            // A2 ends as 0x800E0000-0x78B4. Together with A0 = shared+16 and A1 = the address of
            // the vector at SP+32, it forms the arguments to func_800A0C3C.
            c.A2 -= 0x78B4;
            c.V0 = c.V1 << 4;
            c.V0 += c.V1;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V0 <<= 2;
            c.V0 -= c.V1;
            c.V1 = m.ReadU32(c.S1 + 4);
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V1 -= c.V0;
            m.WriteU32(c.SP + 36, c.V1);
            c.V0 = (uint)(short)m.ReadU16(c.S1 + 54);
            c.A1 = c.SP + 32;
            m.WriteU32(c.SP + 40, c.V0);
            c.RA = 0x80012BC4;
            MediEvil_game.func_800A0C3C(c, m);
            c.V0 = 0x1F800000;
        }
        // func_8002BAEC is reached only when the word at shared+40 and Y have strictly opposite
        // signs. If either is zero or both share a sign, control goes straight to L_80012CA4.
        // Example: 5 and -3 make the call, while 5 and 0 do not.
        c.V0 = m.ReadU32(c.V0 + 164);
        c.V1 = m.ReadU32(c.V0 + 40);
        if ((int)c.V1 > 0) {
            c.V0 = m.ReadU32(c.SP + 36);
            if ((int)c.V0 < 0) {
                goto L_80012C70;
            }
        }
        if ((int)c.V1 >= 0) {
            goto L_80012CA4;
        }
        c.V0 = m.ReadU32(c.SP + 36);
        if ((int)c.V0 <= 0) {
            goto L_80012CA4;
        }
    L_80012C70:
        c.V0 = 0x1F800000;
        c.V1 = m.ReadU32(c.SP + 32);
        c.A1 = m.ReadU32(c.SP + 40);
        c.V0 = m.ReadU32(c.V0 + 164);
        // The second vector at SP+48 is (first entry, 0, third entry). A1 is the signed halfword
        // at (shared+8)+88 divided by 4, rounding down (shift left 16, then arithmetic right 18).
        // A2 is 7 and A3 is 0.
        c.A0 = c.SP + 48;
        m.WriteU32(c.SP + 52, 0);
        m.WriteU32(c.SP + 48, c.V1);
        m.WriteU32(c.SP + 56, c.A1);
        c.V0 = m.ReadU32(c.V0 + 8);
        c.A2 = 7;
        c.A1 = m.ReadU16(c.V0 + 88);
        c.A3 = 0;
        c.A1 <<= 16;
        c.A1 = (uint)((int)c.A1 >> 18);
        c.RA = 0x80012CA4;
        MediEvil_game.func_8002BAEC(c, m);
    L_80012CA4:
        c.V0 = 0x1F800000;
        c.V1 = m.ReadU32(c.V0 + 164);
        c.V0 = m.ReadU32(c.SP + 36);
        c.V1 = m.ReadU32(c.V1 + 40);
        // S3 becomes 1 when Y is below the word at shared+40 in a signed compare, or when the mode
        // is 1; otherwise it stays 0. It gates the call pairs near the end.
        c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0u);
        if (c.V0 != 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            if (c.S0 != c.V0) {
                goto L_80012BF0;
            }
        }
        c.S3 = 1;
    L_80012BF0:
        c.A0 = m.ReadU32(c.SP + 32);
        c.A1 = m.ReadU32(c.SP + 36);
        c.A2 = m.ReadU32(c.SP + 40);
        c.A3 = 0;
        c.RA = 0x80012CE4;
        // func_800485EC receives the three vector entries in A0-A2 and 0 in A3.
        MediEvil_game.func_800485EC(c, m);
        c.S2 = 0x1F800000;
        c.A0 = m.ReadU32(c.S2 + 164);
        // A1 is found by following shared+116, then +8, then +20, and reading the word stored
        // there. Its offset 16 receives a word in both branches below.
        c.V0 = m.ReadU32(c.A0 + 116);
        c.V0 = m.ReadU32(c.V0 + 8);
        c.V0 = m.ReadU32(c.V0 + 20);
        c.V1 = m.ReadU32(c.SP + 36);
        c.A1 = m.ReadU32(c.V0);
        // Y <= 0 goes to L_80012CFC. The mask 0xFFFFFFEF in V1 is loaded on both paths, but only
        // that path uses it.
        if ((int)c.V1 <= 0) {
            c.V1 = 0xFFFFFFEF;
            goto L_80012CFC;
        }
        // For Y > 0, bit 3 of the byte at shared+52 is cleared and bit 0x10 of the word at
        // shared+80 is set.
        c.V1 = 0xFFFFFFEF;
        c.V0 = m.ReadU8(c.A0 + 52);
        c.V0 &= 0xFFFFFFF7;
        m.WriteU8(c.A0 + 52, (byte)c.V0);
        c.V0 = 0x1F800000;
        c.V0 = m.ReadU32(c.V0 + 164);
        c.V1 = m.ReadU32(c.V0 + 80);
        c.V1 |= 0x10;
        m.WriteU32(c.V0 + 80, c.V1);
        c.V0 = m.ReadU32(c.SP + 36);
        c.V1 = 0x60;
        // The value is 0x60 minus Y shifted right by 2, clamped to 0..0x60. Example: Y = 100 gives
        // 96 - 25 = 71, and Y = 400 gives -4, clamped to 0. Any Y from 1 to 3 gives 96.
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V1 -= c.V0;
        if ((int)c.V1 <= 0) {
            c.V1 = 0;
        }
        if ((int)c.V1 >= 0x61) {
            c.V1 = 0x60;
        }
        // The same byte is written to SP+24, +25 and +26, and then the whole word at SP+24 is
        // stored at A1+16.
        m.WriteU8(c.SP + 26, (byte)c.V1);
        m.WriteU8(c.SP + 25, (byte)c.V1);
        m.WriteU8(c.SP + 24, (byte)c.V1);
        c.V0 = m.ReadU32(c.SP + 24);
        m.WriteU32(c.A1 + 16, c.V0);
        goto L_80012D14;

    L_80012CFC:
        c.V0 = m.ReadU8(c.A0 + 52);
        c.V0 |= 8;
        m.WriteU8(c.A0 + 52, (byte)c.V0);
        c.A0 = m.ReadU32(c.S2 + 164);
        c.V0 = m.ReadU32(c.A0 + 80);
        c.V0 &= c.V1;
        m.WriteU32(c.A0 + 80, c.V0);
        c.V0 = 0x800F0000;
        c.V0 = m.ReadU32(c.V0 - 0x293C);
        m.WriteU32(c.A1 + 16, c.V0);
        // S0 now holds the signed halfword at sub+26, and the rest of this path runs only when it
        // is below 0x400.
        c.S0 = (uint)(short)m.ReadU16(c.S1 + 26);
        c.V0 = (((int)c.S0 < 0x400) ? 1u : 0u);
        if (c.V0 != 0) {
            c.RA = 0x80012DD4;
            MediEvil_game.func_800A43B8(c, m);
            // r is the result modulo 1024 with the sign of the result. Negative values get 1023
            // added before the shift so the quotient rounds toward zero. Example: 1500 gives 476,
            // and -1500 gives -476.
            c.V1 = c.V0;
            if ((int)c.V1 >= 0) {
                c.V0 = (uint)((int)c.V0 >> 10);
            } else {
                c.V0 = (uint)((int)c.V0 >> 10);
                c.V0 = c.V1 + 1023;
                c.V0 = (uint)((int)c.V0 >> 10);
            }
            c.V0 <<= 10;
            c.V0 = c.V1 - c.V0;
            // The two call pairs run only when S0 < r and S3 == 1. Every other case falls through
            // to the epilogue with nothing more changed.
            c.V0 = (((int)c.S0 < (int)c.V0) ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                if (c.S3 != c.V0) {
                    c.A1 = 0;
                } else {
                    c.A1 = 0;
                    // In each pair, func_8003AEE0 receives the shared block, 0 and the buffer at
                    // SP+64. That buffer then goes to func_80053CC0 with A0 = the word at sub+156,
                    // A2 = A3 = 0, and a zero stack argument at SP+16. The shared pointer and
                    // sub+156 are read again for the second pair.
                    c.S0 = c.SP + 64;
                    c.A0 = m.ReadU32(c.S2 + 164);
                    c.A2 = c.S0;
                    c.RA = 0x80012E14;
                    MediEvil_game.func_8003AEE0(c, m);
                    c.A1 = c.S0;
                    c.A2 = 0;
                    m.WriteU32(c.SP + 16, 0);
                    c.A0 = m.ReadU32(c.S1 + 156);
                    c.A3 = c.A2;
                    c.RA = 0x80012E2C;
                    MediEvil_game.func_80053CC0(c, m);
                    c.A1 = 0;
                    c.A0 = m.ReadU32(c.S2 + 164);
                    c.A2 = c.S0;
                    c.RA = 0x80012E3C;
                    MediEvil_game.func_8003AEE0(c, m);
                    c.A1 = c.S0;
                    c.A2 = 0;
                    m.WriteU32(c.SP + 16, 0);
                    c.A0 = m.ReadU32(c.S1 + 156);
                    c.A3 = c.A2;
                    c.RA = 0x80012E54;
                    MediEvil_game.func_80053CC0(c, m);
                }
            }
        }
    L_80012D14:
        c.RA = m.ReadU32(c.SP + 96);
        c.S3 = m.ReadU32(c.SP + 92);
        c.S2 = m.ReadU32(c.SP + 88);
        c.S1 = m.ReadU32(c.SP + 84);
        c.S0 = m.ReadU32(c.SP + 80);
        c.SP += 104;
    }

    /// <summary>
    /// Calls func_8008CFE0 with A0 pointing 100 bytes into the sub-block, inside a 24-byte frame
    /// that saves RA at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E70(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.V0 = 0x1F800000;
        c.V0 = m.ReadU32(c.V0 + 164);
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = m.ReadU32(c.V0 + 144);
        c.A0 += 100;
        c.RA = 0x80012E8C;
        MediEvil_game.func_8008CFE0(c, m);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Only releases 24 bytes of stack, matching the 24-byte frames around it. It neither touches
    /// memory nor reloads RA, so RA keeps its value from entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_la(CpuContext c, IMemory _m) {
        c.SP += 24;
    }

    /// <summary>
    /// Calls func_8008C7E4 on sub-block+100 only when the word at sub-block+64 equals exactly 1;
    /// otherwise it just pops its frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E9C(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.V0 = 0x1F800000;
        c.V0 = m.ReadU32(c.V0 + 164);
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.A0 = m.ReadU32(c.V0 + 144);
        c.V1 = m.ReadU32(c.A0 + 64);
        c.V0 = 1;
        if (c.V1 == c.V0) {
            c.A0 += 100;
            c.RA = 0x80012ECC;
            MediEvil_game.func_8008C7E4(c, m);
        }
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Reads a halfword through the pointer stored at 0x800F0000-0x24D8. Subtracting 4 and
    /// comparing unsigned against 2 accepts only 4 and 5: 3 wraps to 0xFFFFFFFF and 6 gives 2. For
    /// those two values the word at sub-block+152 is set to 1. func_80047210 is called in every
    /// case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EDC(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.V0 = 0x800F0000;
        c.V1 = 0x1F800000;
        c.V0 = m.ReadU32(c.V0 - 0x24D8);
        c.V1 = m.ReadU32(c.V1 + 164);
        c.SP -= 24;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = m.ReadU16(c.V0);
        c.V1 = m.ReadU32(c.V1 + 144);
        c.V0 -= 4;
        c.V0 = ((c.V0 < 2u) ? 1u : 0u);
        if (c.V0 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            m.WriteU32(c.V1 + 152, c.V0);
        }
        c.RA = 0x80012F18;
        MediEvil_game.func_80047210(c, m);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// S0 holds the sub-block and S1 the word at shared+8 for the whole method. S2 keeps 0x1F800000
    /// so the shared pointer can be read again after each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F28(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.SP -= 56;
        m.WriteU32(c.SP + 48, c.S2);
        c.S2 = 0x1F800000;
        c.V0 = m.ReadU32(c.S2 + 164);
        m.WriteU32(c.SP + 52, c.RA);
        m.WriteU32(c.SP + 44, c.S1);
        m.WriteU32(c.SP + 40, c.S0);
        c.S0 = m.ReadU32(c.V0 + 144);
        c.S1 = m.ReadU32(c.V0 + 8);
        c.RA = 0x80012F54;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 0x80012F5C;
        MediEvil_game.func_8004BABC(c, m);
        // The halfword at (shared+12)+48 is copied to shared+90 only when the full word there is
        // nonzero.
        c.A0 = m.ReadU32(c.S2 + 164);
        c.V1 = m.ReadU32(c.A0 + 12);
        c.V0 = m.ReadU32(c.V1 + 48);
        if (c.V0 != 0) {
            c.V0 = m.ReadU16(c.V1 + 48);
            m.WriteU16(c.A0 + 90, (ushort)c.V0);
        }
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x80012F94;
        MediEvil_game.func_80046D74(c, m);
        // Copies shared+16..+44 into sub+60..+88, word by word except +32, which moves as a
        // halfword to sub+76. The shared pointer is read once, after func_80046D74 returns.
        c.V1 = m.ReadU32(c.S2 + 164);
        c.V0 = m.ReadU32(c.V1 + 16);
        m.WriteU32(c.S0 + 60, c.V0);
        c.V0 = m.ReadU32(c.V1 + 20);
        m.WriteU32(c.S0 + 64, c.V0);
        c.V0 = m.ReadU32(c.V1 + 24);
        m.WriteU32(c.S0 + 68, c.V0);
        c.V0 = m.ReadU32(c.V1 + 28);
        m.WriteU32(c.S0 + 72, c.V0);
        c.V0 = m.ReadU16(c.V1 + 32);
        c.A0 = 0x800E0000;
        m.WriteU16(c.S0 + 76, (ushort)c.V0);
        c.V0 = m.ReadU32(c.V1 + 36);
        c.A0 -= 0x18C;
        m.WriteU32(c.S0 + 80, c.V0);
        c.V0 = m.ReadU32(c.V1 + 40);
        c.A1 = c.S0 + 92;
        m.WriteU32(c.S0 + 84, c.V0);
        c.V0 = m.ReadU32(c.V1 + 44);
        c.A2 = c.S0 + 60;
        m.WriteU32(c.S0 + 88, c.V0);
        c.RA = 0x80013000;
        // func_8008D480 receives A0 = 0x800E0000-0x18C, A1 = sub+92, and A2 = the copy just made
        // at sub+60.
        MediEvil_game.func_8008D480(c, m);
        c.V0 = m.ReadU32(c.S1 + 100);
        // func_8003C344 receives A0 = 0x30, A1 = 0x20 and A2 = A3 = 0. Six stack arguments follow
        // from SP+16: the word at S1+100, the signed halfwords at S1+94, +96 and +98, the byte at
        // S1+90, and the sub-block address.
        m.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 94);
        c.A0 = 0x30;
        m.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 96);
        c.A1 = 0x20;
        m.WriteU32(c.SP + 24, c.V0);
        c.V0 = (uint)(short)m.ReadU16(c.S1 + 98);
        c.A2 = 0;
        m.WriteU32(c.SP + 28, c.V0);
        c.V0 = m.ReadU8(c.S1 + 90);
        c.A3 = c.A2;
        m.WriteU32(c.SP + 36, c.S0);
        m.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x80013044;
        MediEvil_game.func_8003C344(c, m);
        c.A0 = m.ReadU32(c.S2 + 164);
        // sub+36, +40 and +44 each become a signed halfword from shared+20, +26 or +32, divided by
        // 64 rounding down (shift left 16, arithmetic right 22), plus the word at shared+36, +40
        // or +44. Example: halfword 256 with a word of 1000 gives 1004.
        c.V0 = m.ReadU16(c.A0 + 20);
        c.V0 <<= 16;
        c.V0 = (uint)((int)c.V0 >> 22);
        m.WriteU32(c.S0 + 36, c.V0);
        c.V0 = m.ReadU16(c.A0 + 26);
        c.V0 <<= 16;
        c.V0 = (uint)((int)c.V0 >> 22);
        m.WriteU32(c.S0 + 40, c.V0);
        c.V0 = m.ReadU16(c.A0 + 32);
        c.V0 <<= 16;
        c.V0 = (uint)((int)c.V0 >> 22);
        m.WriteU32(c.S0 + 44, c.V0);
        c.V0 = m.ReadU32(c.S0 + 36);
        c.V1 = m.ReadU32(c.A0 + 36);
        c.V0 += c.V1;
        m.WriteU32(c.S0 + 36, c.V0);
        c.V0 = m.ReadU32(c.S0 + 40);
        c.V1 = m.ReadU32(c.A0 + 40);
        c.V0 += c.V1;
        m.WriteU32(c.S0 + 40, c.V0);
        c.V0 = m.ReadU32(c.S0 + 44);
        c.V1 = m.ReadU32(c.A0 + 44);
        c.V0 += c.V1;
        m.WriteU32(c.S0 + 44, c.V0);
        c.RA = m.ReadU32(c.SP + 52);
        c.S2 = m.ReadU32(c.SP + 48);
        c.S1 = m.ReadU32(c.SP + 44);
        c.S0 = m.ReadU32(c.SP + 40);
        c.SP += 56;
    }

    /// <summary>
    /// Clears bit 1 (mask 0xFFFFFFFD) of the word at shared+80 on every call; two of the cases
    /// below set it again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130DC(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.SP -= 24;
        c.V0 = 0x1F800000;
        c.A0 = m.ReadU32(c.V0 + 164);
        c.A1 = 0xFFFFFFFD;
        m.WriteU32(c.SP + 16, c.RA);
        c.V0 = m.ReadU32(c.A0 + 80);
        c.V1 = m.ReadU8(c.A0 + 92);
        c.V1 -= 1;
        c.V0 &= c.A1;
        c.V1 <<= 24;
        c.V1 = (uint)((int)c.V1 >> 24);
        m.WriteU32(c.A0 + 80, c.V0);
        // The byte at shared+92 minus 1, sign-extended, is the table index. The unsigned compare
        // against 11 accepts only bytes 1..11; 0 becomes -1, which reads as a huge unsigned value
        // and skips the table like any byte above 11.
        c.V0 = (((c.V1 < 0xB) ? 1u : 0u));
        if (c.V0 == 0) {
            c.V0 = 0x80010000;
        } else {
            c.V0 = 0x80010000;
            c.V0 += 0xB8;
            c.V1 <<= 2;
            c.V1 += c.V0;
            // The table holds 11 words from 0x800100B8, each a code address. Known addresses jump
            // to the matching label. Any other goes to Dispatcher.Call, and this method then
            // returns without reloading RA or popping its frame; entry points such as
            // func_80013134 below do both themselves.
            c.V0 = m.ReadU32(c.V1);
            switch (c.V0) {
                case 0x80013134:
                    goto L_80013134;
                case 0x80013190:
                    goto L_80013190;
                case 0x800131B0:
                    goto L_800131B0;
                case 0x800131F8:
                    goto L_800131F8;
                case 0x80013204:
                    goto L_80013204;
                default:
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        L_80013134:
            c.RA = 0x8001313C;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x92490000;
            c.V1 |= 0x2493;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = 0x1F800000;
            c.A1 = m.ReadU32(c.V1 + 164);
            c.V1 = m.ReadU32(c.A1 + 80);
            c.V1 |= 2;
            m.WriteU32(c.A1 + 80, c.V1);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            c.A0 = c.A2 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 2);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 3;
            c.V1 -= c.A0;
            c.V0 -= c.V1;
            c.V0 += 7;
            m.WriteU16(c.A1 + 98, (ushort)c.V0);
            goto L_80013204;
        L_80013190:
            c.V0 = 0x1F800000;
            c.V1 = m.ReadU32(c.V0 + 164);
            c.V0 = m.ReadU32(c.V1 + 80);
            c.V0 |= 2;
            m.WriteU32(c.V1 + 80, c.V0);
            goto L_80013204;
        L_800131B0:
            c.RA = 0x800131B8;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x92490000;
            c.V1 |= 0x2493;
            long product2 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.A1 = 0x1F800000;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            c.A0 = c.A2 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 2);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 3;
            c.V1 -= c.A0;
            c.V0 -= c.V1;
            c.V1 = m.ReadU32(c.A1 + 164);
            c.V0 += 0xF;
            m.WriteU16(c.V1 + 98, (ushort)c.V0);
            goto L_80013204;
        L_800131F8:
            c.A0 = 0x9E;
            c.A1 = 1;
            c.RA = 0x80013204;
            MediEvil_game.func_80048548(c, m);
        }
    // Common exit for every handled case and for indexes outside the table.
    L_80013204:
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Entry for the first table case: stores the remainder by 7 plus 7 at shared+98 and sets bit 1
    /// at shared+80. It then finishes a 24-byte frame, reloading RA from SP+16, so SP must still
    /// point at that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013134(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.RA = 0x8001313C;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x92490000;
        c.V1 |= 0x2493;
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = 0x1F800000;
        c.A1 = m.ReadU32(c.V1 + 164);
        c.V1 = m.ReadU32(c.A1 + 80);
        c.V1 |= 2;
        m.WriteU32(c.A1 + 80, c.V1);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A2 = c.HI;
        c.A0 = c.A2 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 2);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 3;
        c.V1 -= c.A0;
        c.V0 -= c.V1;
        c.V0 += 7;
        m.WriteU16(c.A1 + 98, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Entry for the second case: sets bit 1 of the word at shared+80, then finishes the 24-byte
    /// frame whose RA sits at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013190_la(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.V0 = 0x1F800000;
        c.V1 = m.ReadU32(c.V0 + 164);
        c.V0 = m.ReadU32(c.V1 + 80);
        c.V0 |= 2;
        m.WriteU32(c.V1 + 80, c.V0);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Entry for the third case: stores the remainder by 7 plus 15 at shared+98 without touching
    /// the flag word, then pops the same 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131B0(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.RA = 0x800131B8;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x92490000;
        c.V1 |= 0x2493;
        long product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.A1 = 0x1F800000;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A2 = c.HI;
        c.A0 = c.A2 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 2);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 3;
        c.V1 -= c.A0;
        c.V0 -= c.V1;
        c.V1 = m.ReadU32(c.A1 + 164);
        c.V0 += 0xF;
        m.WriteU16(c.V1 + 98, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Entry for the fourth case: calls func_80048548(0x9E, 1), then reloads RA from SP+16 and pops
    /// 24 bytes. SP must point at a frame like the one func_800130DC builds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131F8_la(CpuContext c, IMemory _m) {
        PSMemory m = (PSMemory)_m;
        c.A0 = 0x9E;
        c.A1 = 1;
        c.RA = 0x80013204;
        MediEvil_game.func_80048548(c, m);
        c.RA = m.ReadU32(c.SP + 16);
        c.SP += 24;
    }
};
