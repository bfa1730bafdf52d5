/*
 * Runs a group of routines over one shared record whose address is the word at offset 164 of base
 * 528482304, holding arguments in A0–A3 and the result in V0, and saving S registers and RA in a
 * stack frame below SP. Three routines first test the record's signed halfword at 98 and leave
 * early when it is negative. Otherwise they cache func_80048DB8's result and a three-word point in
 * the sub-record at record+140, then use sub-record word 24 to choose between starting through
 * func_8007AAA0 and continuing through func_8007ABCC. func_80017048 is the shared helper that
 * picks a point from a table and func_800A43B8 results, tests it with func_800361B4, and on
 * success writes it to sub-record words 8, 12 and 16.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Dispatch.Dispatcher;

namespace Recompiled;

public static partial class MediEvil_cc {
    /// <summary>
    /// Has four exits. A negative halfword at 98 is reset and returns 1. A nonzero func_80048DB8
    /// result is cached, then returns 0 after func_80046D74(4, 1). Otherwise a zero word 24 leads
    /// to func_8007AAA0 or a retry loop, and a set word 24 is renewed through func_8007ABCC,
    /// returning 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016914(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // The 56-byte frame holds S0–S3 and RA at SP+32..48, restored at L, so every path must end
        // at L.
        c.SP = c.SP - 56;
        ps.WriteU32(c.SP + 44, c.S3);
        // S3 keeps the base so the record pointer can be read again after calls instead of reusing
        // A3.
        c.S3 = 528482304;
        c.A3 = ps.ReadU32(c.S3 + 164);
        ps.WriteU32(c.SP + 48, c.RA);
        ps.WriteU32(c.SP + 40, c.S2);
        ps.WriteU32(c.SP + 36, c.S1);
        ps.WriteU32(c.SP + 32, c.S0);
        // S0 is the pointer at +4 of the record at offset 144. It is later read as signed
        // halfwords at 0, 2, 4 and 6 and an unsigned halfword at 8.
        c.V1 = ps.ReadU32(c.A3 + 144);
        c.S2 = ps.ReadU32(c.A3 + 8);
        c.S1 = ps.ReadU32(c.A3 + 140);
        c.V0 = (uint)(short)ps.ReadU16(c.A3 + 98);
        c.S0 = ps.ReadU32(c.V1 + 4);
        // The halfword is sign-extended, so 0x8000–0xFFFF count as negative and take the reset
        // path.
        if ((int)c.V0 >= 0) {
            c.A0 = 0;
        } else {
            c.A0 = 0;
            c.RA = 0x80016958;
            MediEvil_game.func_800A43B8(c, m);
            // Multiplying by 0x1B4E81B5, keeping HI, shifting right 4 and subtracting A1's sign
            // bit gives the quotient q of A1 by 150, rounded toward zero. The next steps form q*5,
            // then *15, then shift left by V0 = 1 to get q*150. Example: A1 = 400 gives q = 2, so
            // 100 is stored at offset 98. A negative A1 yields -149 to 0.
            c.V1 = 0x1B4E0000;
            c.V1 = c.V1 | 0x81B5;
            c.A1 = c.V0;
            {
                var l = (long)(int)c.A1 * (long)(int)c.V1;
                c.LO = (uint)l;
                c.HI = (uint)(l >> 32);
            }
            c.V0 = 1;
            c.V1 = (uint)((int)(c.A1) >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V1 = ps.ReadU32(c.S3 + 164);
            c.A0 = c.A0 << ((int)c.V0 & 0x1F);
            c.A2 = ps.ReadU32(c.V1 + 140);
            c.A1 = c.A1 - c.A0;
            ps.WriteU16(c.V1 + 98, (ushort) c.A1);
            // Clearing word 24 sends the next non-negative call to the distance test. V0 is still
            // 1 from the shift count, and that is what this path returns.
            ps.WriteU32(c.A2 + 24, 0);
            goto L;
        }
        // Word 0 of the sub-record receives the result on both branches, so a zero result erases
        // an earlier one.
        c.A1 = c.S1 + 40;
        c.A2 = c.A3 + 16;
        c.A3 = c.A3 + 36;
        c.RA = 0x800169B8;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0) {
            ps.WriteU32(c.S1, c.V0);
        } else {
            ps.WriteU32(c.S1, c.V0);
            // A nonzero result's words 36, 40 and 44 are copied into sub-record words 8, 12 and
            // 16.
            c.V0 = ps.ReadU32(c.V0 + 36);
            c.V1 = ps.ReadU32(c.S1);
            c.A2 = ps.ReadU32(c.S3 + 164);
            ps.WriteU32(c.S1 + 8, c.V0);
            c.V0 = ps.ReadU32(c.V1 + 40);
            c.A0 = 4;
            ps.WriteU32(c.S1 + 12, c.V0);
            c.V0 = ps.ReadU32(c.V1 + 44);
            c.A1 = 1;
            ps.WriteU32(c.S1 + 16, c.V0);
            c.V0 = ps.ReadU32(c.V1 + 8);
            c.A2 = ps.ReadU32(c.A2 + 140);
            c.V1 = ps.ReadU16(c.V0 + 88);
            c.V0 = ps.ReadU32(c.A2 + 12);
            // Shifting left 16 and then arithmetically right 17 halves the signed halfword,
            // rounding down. 100 gives 50 and 0xFFF1 (-15) gives -8. That amount is subtracted
            // from word 12.
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            c.V0 = c.V0 - c.V1;
            ps.WriteU32(c.A2 + 12, c.V0);
            c.RA = 0x80016A0C;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L;
        }
        // With no func_80048DB8 result, a zero word 24 leads to the distance test and a nonzero
        // one to func_8007ABCC.
        c.V0 = ps.ReadU32(c.S1 + 24);
        if (c.V0 == 0) {
            // This is the squared distance between record words 36 and 44 and the signed halfwords
            // 20 and 24 of the object at record+12, keeping only the low 32 bits. Differences of
            // 30 and 40 give 900 + 1600 = 2500.
            c.A0 = ps.ReadU32(c.S3 + 164);
            c.V1 = ps.ReadU32(c.A0 + 12);
            c.V0 = ps.ReadU32(c.A0 + 36);
            c.A2 = (uint)(short)ps.ReadU16(c.V1 + 20);
            c.V0 = c.V0 - c.A2;
            {
                var l = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)l;
                c.HI = (uint)(l >> 32);
            }
            c.V1 = (uint)(short)ps.ReadU16(c.V1 + 24);
            c.V0 = ps.ReadU32(c.A0 + 44);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                var l = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)l;
                c.HI = (uint)(l >> 32);
            }
            c.V0 = ps.ReadU32(c.S2 + 116);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            // The test is unsigned and true when the word at S2+116 is below the distance, such as
            // 2000 against 2500. The object's halfwords 20, 22 and 24 are then passed as
            // sign-extended words at SP+16..24.
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                ps.WriteU32(c.SP + 16, c.A2);
                c.V0 = ps.ReadU32(c.A0 + 12);
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 22);
                ps.WriteU32(c.SP + 20, c.V0);
                c.V0 = ps.ReadU32(c.A0 + 12);
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 24);
                ps.WriteU32(c.SP + 24, c.V0);
                c.A1 = ps.ReadU32(c.S2 + 108);
                c.A2 = (uint)(short)ps.ReadU16(c.S0 + 4);
                c.A3 = (uint)(short)ps.ReadU16(c.S0 + 6);
                c.A0 = c.SP + 16;
                c.RA = 0x80016AB4;
                MediEvil_game.func_8007AAA0(c, m);
                ps.WriteU32(c.S1 + 24, c.V0);
            } else {
                // Each pass feeds func_80017048 the low 12 bits of a func_800A43B8 result as
                // index, plus the halfwords at S0+8, S0 and S0+2. Word 24 is zeroed on each
                // failure and set to the success value 1 after the break.
                do {
                    Interrupts.Poll(c, m);
                    c.RA = 0x80016AC4;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A1 = ps.ReadU16(c.S0 + 8);
                    c.A2 = (uint)(short)ps.ReadU16(c.S0);
                    c.A3 = (uint)(short)ps.ReadU16(c.S0 + 2);
                    c.A0 = c.V0 & 0xFFF;
                    c.RA = 0x80016AD8;
                    func_80017048(c, m);
                    if (c.V0 != 0) break;
                    ps.WriteU32(c.S1 + 24, c.V0);
                } while (true);
                ps.WriteU32(c.S1 + 24, c.V0);
            }
            c.V0 = ps.ReadU32(c.S1 + 24);
        } else {
            // func_8007ABCC gets A0 = 1, the word at S2+108 and the halfwords at S0+4 and S0+6.
            // Its result replaces word 24 of the sub-record read again, and V0 is 0.
            c.A1 = ps.ReadU32(c.S2 + 108);
            c.A2 = (uint)(short)ps.ReadU16(c.S0 + 4);
            c.A3 = (uint)(short)ps.ReadU16(c.S0 + 6);
            c.A0 = 1;
            c.RA = 0x80016B00;
            MediEvil_game.func_8007ABCC(c, m);
            c.V1 = ps.ReadU32(c.S3 + 164);
            c.V1 = ps.ReadU32(c.V1 + 140);
            ps.WriteU32(c.V1 + 24, c.V0);
            c.V0 = 0;
        }
        L:
        c.RA = ps.ReadU32(c.SP + 48);
        c.S3 = ps.ReadU32(c.SP + 44);
        c.S2 = ps.ReadU32(c.SP + 40);
        c.S1 = ps.ReadU32(c.SP + 36);
        c.S0 = ps.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Shares the opening steps of func_80016914. A negative halfword at 98 instead calls
    /// func_80046D74(2, 1) and returns 0, and a func_80048DB8 result does not end the call.
    /// Afterwards a set word 24 is renewed by func_8007ABCC, while a zero one tries func_8007AAA0
    /// and, if that yields 0, reports a chosen code and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016B34(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP = c.SP - 40;
        ps.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.A3 = ps.ReadU32(c.S1 + 164);
        ps.WriteU32(c.SP + 32, c.RA);
        ps.WriteU32(c.SP + 28, c.S3);
        ps.WriteU32(c.SP + 24, c.S2);
        ps.WriteU32(c.SP + 16, c.S0);
        c.A1 = ps.ReadU32(c.A3 + 140);
        c.S3 = ps.ReadU32(c.A3 + 144);
        c.V0 = (uint)(short)ps.ReadU16(c.A3 + 98);
        c.S0 = ps.ReadU32(c.S3 + 4);
        // S2 is the address of sub-record words 8..16, which is the cached point later handed to
        // func_8007AAA0.
        if ((int)c.V0 >= 0) {
            c.S2 = c.A1 + 8;
        } else {
            c.S2 = c.A1 + 8;
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x80016B78;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L;
        }
        c.A0 = 0;
        c.A1 = c.A1 + 40;
        c.A2 = c.A3 + 16;
        c.A3 = c.A3 + 36;
        c.RA = 0x80016B94;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = ps.ReadU32(c.S1 + 164);
        c.V1 = ps.ReadU32(c.A0 + 140);
        if (c.V0 == 0) {
            ps.WriteU32(c.V1, c.V0);
        } else {
            ps.WriteU32(c.V1, c.V0);
            c.V1 = ps.ReadU32(c.A0 + 140);
            c.V0 = ps.ReadU32(c.V1);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.V1 + 8, c.V0);
            c.V1 = ps.ReadU32(c.A0 + 140);
            c.V0 = ps.ReadU32(c.V1);
            c.V0 = ps.ReadU32(c.V0 + 40);
            ps.WriteU32(c.V1 + 12, c.V0);
            c.V1 = ps.ReadU32(c.A0 + 140);
            c.V0 = ps.ReadU32(c.V1);
            c.V0 = ps.ReadU32(c.V0 + 44);
            ps.WriteU32(c.V1 + 16, c.V0);
            c.A0 = ps.ReadU32(c.A0 + 140);
            c.V0 = ps.ReadU32(c.A0);
            // This repeats the halving of halfword 88, here from the object at word 8 of the
            // cached result.
            c.V0 = ps.ReadU32(c.V0 + 8);
            c.V0 = ps.ReadU16(c.V0 + 88);
            c.V1 = ps.ReadU32(c.A0 + 12);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 17);
            c.V1 = c.V1 - c.V0;
            ps.WriteU32(c.A0 + 12, c.V1);
        }
        c.V0 = ps.ReadU32(c.S1 + 164);
        c.V0 = ps.ReadU32(c.V0 + 140);
        c.V0 = ps.ReadU32(c.V0 + 24);
        if (c.V0 != 0) {
            c.A0 = 1;
        } else {
            c.A0 = 1;
            // func_8007AAA0 takes the cached point's address, the constant 0x27100 in place of the
            // S2+108 word used by func_80016914, and the halfwords at S0+4 and S0+6.
            c.A0 = c.S2;
            c.A1 = 0x20000;
            c.A2 = (uint)(short)ps.ReadU16(c.S0 + 4);
            c.A3 = (uint)(short)ps.ReadU16(c.S0 + 6);
            c.A1 = c.A1 | 0x7100;
            c.RA = 0x80016C64;
            MediEvil_game.func_8007AAA0(c, m);
            c.A0 = ps.ReadU32(c.S1 + 164);
            c.V1 = ps.ReadU32(c.A0 + 140);
            // A nonzero result stays in word 24 and returns 0 through L0.
            if (c.V0 != 0) {
                ps.WriteU32(c.V1 + 24, c.V0);
                goto L0;
            }
            ps.WriteU32(c.V1 + 24, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 140);
            c.V0 = ps.ReadU32(c.V0);
            // If sub-record word 0 is zero the code is 2. Otherwise it depends on func_800A43B8's
            // result.
            if (c.V0 == 0) {
                c.A0 = 2;
            } else {
                c.A0 = 2;
                c.RA = 0x80016C98;
                MediEvil_game.func_800A43B8(c, m);
                // Keeping HI of a multiply by 0x55555556 and subtracting the sign bit gives the
                // quotient by 3, and V1 = 3q. A result of 7 gives 6, which differs, so the code is
                // 5. A result of 9 gives 9, so the code is 0xE.
                c.V1 = 0x55550000;
                c.V1 = c.V1 | 0x5556;
                {
                    var l = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)l;
                    c.HI = (uint)(l >> 32);
                }
                c.A0 = (uint)((int)(c.V0) >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 - c.A0;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                if (c.V0 != c.V1) {
                    c.V0 = 2;
                } else {
                    c.V0 = 2;
                    c.A0 = 0xE;
                    goto LB;
                }
                // Only the code-5 path sets byte 1 of the record at +144 to 2. func_80016D2C
                // counts that byte down.
                ps.WriteU8(c.S3 + 1, (byte) c.V0);
                c.A0 = 5;
            }
            LB:
            c.A1 = 1;
            c.RA = 0x80016CD8;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1;
            goto L;
        }
        c.A1 = 0x20000;
        c.A2 = (uint)(short)ps.ReadU16(c.S0 + 4);
        c.A3 = (uint)(short)ps.ReadU16(c.S0 + 6);
        c.A1 = c.A1 | 0x7100;
        c.RA = 0x80016CF4;
        MediEvil_game.func_8007ABCC(c, m);
        c.V1 = ps.ReadU32(c.S1 + 164);
        c.A0 = c.V0;
        c.V1 = ps.ReadU32(c.V1 + 140);
        c.V0 = 0;
        // Both outcomes of func_8007ABCC are stored in word 24 and return 0.
        if (c.A0 == 0) {
            ps.WriteU32(c.V1 + 24, c.A0);
            goto L;
        }
        ps.WriteU32(c.V1 + 24, c.A0);
        L0:
        c.V0 = 0;
        L:
        c.RA = ps.ReadU32(c.SP + 32);
        c.S3 = ps.ReadU32(c.SP + 28);
        c.S2 = ps.ReadU32(c.SP + 24);
        c.S1 = ps.ReadU32(c.SP + 20);
        c.S0 = ps.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Calls func_8003B088 with record+36, the cached result plus 36, and the object at record+128
    /// plus 8. It then sets bit 0x200 in that object's first word and acts further only when signed
    /// byte 92 of the object at record+116 equals 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D2C(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP = c.SP - 32;
        ps.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.V0 = ps.ReadU32(c.S1 + 164);
        c.A3 = 0;
        ps.WriteU32(c.SP + 24, c.RA);
        ps.WriteU32(c.SP + 16, c.S0);
        c.A0 = c.V0 + 36;
        c.V1 = ps.ReadU32(c.V0 + 140);
        c.A2 = ps.ReadU32(c.V0 + 128);
        c.S0 = ps.ReadU32(c.V0 + 144);
        c.A1 = ps.ReadU32(c.V1);
        c.A2 = c.A2 + 8;
        c.A1 = c.A1 + 36;
        c.RA = 0x80016D68;
        MediEvil_game.func_8003B088(c, m);
        c.A0 = ps.ReadU32(c.S1 + 164);
        c.V1 = ps.ReadU32(c.A0 + 128);
        c.V0 = ps.ReadU32(c.V1);
        c.V0 = c.V0 | 0x200;
        ps.WriteU32(c.V1, c.V0);
        c.A0 = ps.ReadU32(c.A0 + 116);
        c.V1 = (uint)(sbyte)ps.ReadU8(c.A0 + 92);
        c.V0 = 0x10;
        // Any other value returns 0, with only the flag bit changed.
        if (c.V1 != c.V0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            // After the byte is cleared, later calls skip this branch until it is 16 again. The
            // byte at offset 1 of the record at +144 is then decremented.
            ps.WriteU8(c.A0 + 92, (byte) 0);
            c.V0 = ps.ReadU8(c.S0 + 1);
            c.V0 = c.V0 - 1;
            ps.WriteU8(c.S0 + 1, (byte) c.V0);
            // Shifting left 24 tests only the low byte. A byte of 2 becomes 1, so byte 32 of the
            // +116 object gets 0x17, func_80046D74(5, 1) runs and 1 is returned. A byte of 1
            // becomes 0, so func_80046D74(7, 1) runs and 0 is returned. A byte of 0 wraps to 255
            // and counts as nonzero.
            c.V0 = c.V0 << 24;
            if (c.V0 == 0) {
                c.A0 = 5;
            } else {
                c.A0 = 5;
                c.V0 = ps.ReadU32(c.S1 + 164);
                c.A1 = 1;
                c.V1 = ps.ReadU32(c.V0 + 116);
                c.V0 = 0x17;
                ps.WriteU8(c.V1 + 32, (byte) c.V0);
                c.RA = 0x80016DD8;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 1;
                goto L;
            }
            c.A0 = 7;
            c.A1 = 1;
            c.RA = 0x80016DEC;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        }
        L:
        c.RA = ps.ReadU32(c.SP + 24);
        c.S1 = ps.ReadU32(c.SP + 20);
        c.S0 = ps.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Sets bits 0x401 in the first word of the object at record+128 on every call. When byte 92 of
    /// the +116 object is 16, it clears the byte, calls func_80046D74(7, 1) and returns 1;
    /// otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E04(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V0 = 528482304;
        c.A0 = ps.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        ps.WriteU32(c.SP + 16, c.RA);
        c.V1 = ps.ReadU32(c.A0 + 128);
        c.V0 = ps.ReadU32(c.V1);
        c.V0 = c.V0 | 0x401;
        ps.WriteU32(c.V1, c.V0);
        c.A0 = ps.ReadU32(c.A0 + 116);
        c.V1 = (uint)(sbyte)ps.ReadU8(c.A0 + 92);
        c.V0 = 0x10;
        if (c.V1 != c.V0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            ps.WriteU8(c.A0 + 92, (byte) 0);
            c.A0 = 7;
            c.A1 = 1;
            c.RA = 0x80016E54;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1;
        }
        c.RA = ps.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// A negative halfword at 98 calls func_80046D74(2, 1) and returns 0. A set word 24 is renewed
    /// through func_8007ABCC. A zero word 24 loops func_80017048 until a point is accepted, then
    /// returns word 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E68(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP = c.SP - 40;
        ps.WriteU32(c.SP + 28, c.S1);
        c.S1 = 528482304;
        c.A1 = ps.ReadU32(c.S1 + 164);
        ps.WriteU32(c.SP + 32, c.RA);
        ps.WriteU32(c.SP + 24, c.S0);
        c.V1 = ps.ReadU32(c.A1 + 144);
        c.A0 = ps.ReadU32(c.A1 + 8);
        c.V0 = (uint)(short)ps.ReadU16(c.A1 + 98);
        c.S0 = ps.ReadU32(c.V1 + 4);
        if ((int)(c.V0) < 0) {
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x80016EA4;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        } else {
            c.V0 = ps.ReadU32(c.A1 + 140);
            c.V0 = ps.ReadU32(c.V0 + 24);
            if (c.V0 != 0) {
                c.A1 = c.A1 + 36;
            } else {
                // The first argument is 36 bytes into the object at offset 0x530 of the structure
                // pointed to by the word at 0x800EDB3C. Then come record+36 and a buffer at SP+16,
                // whose halfword at 18 becomes the loop's index.
                c.A1 = c.A1 + 36;
                c.V0 = 0x800F0000;
                c.V0 = ps.ReadU32(c.V0 - 0x24C4);
                c.A2 = c.SP + 16;
                c.A0 = ps.ReadU32(c.V0 + 0x530);
                c.A3 = 0;
                c.A0 = c.A0 + 36;
                c.RA = 0x80016EE0;
                MediEvil_game.func_8003B088(c, m);
                // Each pass stores func_80017048's result, using spread 0x28A, directly in word
                // 24. It then advances the index by the low 12 bits of func_800A43B8's result,
                // wrapping at 4096: 0xFF0 plus 0x020 gives 0x010. The index moves even on the
                // successful pass.
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(short)ps.ReadU16(c.SP + 18);
                    c.A2 = (uint)(short)ps.ReadU16(c.S0);
                    c.A3 = (uint)(short)ps.ReadU16(c.S0 + 2);
                    c.A1 = 0x28A;
                    c.RA = 0x80016EF4;
                    func_80017048(c, m);
                    c.V1 = ps.ReadU32(c.S1 + 164);
                    c.V1 = ps.ReadU32(c.V1 + 140);
                    ps.WriteU32(c.V1 + 24, c.V0);
                    c.RA = 0x80016F08;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = ps.ReadU16(c.SP + 18);
                    c.V0 = c.V0 & 0xFFF;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = ps.ReadU32(c.S1 + 164);
                    c.V1 = c.V1 & 0xFFF;
                    ps.WriteU16(c.SP + 18, (ushort) c.V1);
                    c.V0 = ps.ReadU32(c.V0 + 140);
                    c.V0 = ps.ReadU32(c.V0 + 24);
                    if (c.V0 != 0) break;
                    c.V0 = 528482304;
                } while (true);
                // After the loop, word 24 holds func_80017048's success value 1.
                c.V0 = 528482304;
                c.V0 = ps.ReadU32(c.V0 + 164);
                c.V0 = ps.ReadU32(c.V0 + 140);
                c.V0 = ps.ReadU32(c.V0 + 24);
                goto L;
            }
            // func_8007ABCC gets A0 = 0x401, word 108 of the object at record+8, and the halfwords
            // at S0+4 and S0+6. Its result replaces word 24, and 0 is returned.
            c.A1 = ps.ReadU32(c.A0 + 108);
            c.A2 = (uint)(short)ps.ReadU16(c.S0 + 4);
            c.A3 = (uint)(short)ps.ReadU16(c.S0 + 6);
            c.A0 = 0x401;
            c.RA = 0x80016F68;
            MediEvil_game.func_8007ABCC(c, m);
            c.V1 = ps.ReadU32(c.S1 + 164);
            c.V1 = ps.ReadU32(c.V1 + 140);
            ps.WriteU32(c.V1 + 24, c.V0);
            c.V0 = 0;
        }
        L:
        c.RA = ps.ReadU32(c.SP + 32);
        c.S1 = ps.ReadU32(c.SP + 28);
        c.S0 = ps.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Passes record+16, the address 0x80019EF8 and an output area at SP+24 to func_800A4880. It
    /// offsets the three words read back by record words 36, 40 and 44 and hands their low
    /// halfwords to func_80043434 with A0 = 0x1E. It then fills a block from func_800434EC's
    /// result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F94(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP = c.SP - 48;
        c.A1 = 0x80020000;
        c.A1 = c.A1 - 0x6108;
        ps.WriteU32(c.SP + 40, c.S0);
        c.S0 = 528482304;
        c.A0 = ps.ReadU32(c.S0 + 164);
        c.A2 = c.SP + 24;
        ps.WriteU32(c.SP + 44, c.RA);
        c.A0 = c.A0 + 16;
        c.RA = 0x80016FBC;
        MediEvil_game.func_800A4880(c, m);
        c.A1 = ps.ReadU32(c.S0 + 164);
        c.V0 = ps.ReadU32(c.SP + 24);
        c.V1 = ps.ReadU32(c.A1 + 36);
        c.A0 = 0x1E;
        c.V0 = c.V0 + c.V1;
        ps.WriteU32(c.SP + 24, c.V0);
        c.V0 = ps.ReadU32(c.SP + 28);
        c.V1 = ps.ReadU32(c.A1 + 40);
        c.A2 = ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        ps.WriteU32(c.SP + 28, c.V0);
        c.V0 = ps.ReadU32(c.SP + 32);
        c.V1 = ps.ReadU32(c.A1 + 44);
        c.A3 = ps.ReadU16(c.SP + 28);
        c.V0 = c.V0 + c.V1;
        ps.WriteU32(c.SP + 32, c.V0);
        // Only low halfwords are passed, so a sum of 0x12345 arrives as 0x2345. The third goes on
        // the stack with a zero word after it.
        c.V0 = ps.ReadU16(c.SP + 32);
        c.A1 = 0;
        ps.WriteU32(c.SP + 20, 0);
        ps.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x80017010;
        MediEvil_game.func_80043434(c, m);
        c.RA = 0x80017018;
        MediEvil_game.func_800434EC(c, m);
        c.V1 = ps.ReadU32(c.V0 + 144);
        c.A1 = ps.ReadU32(c.S0 + 164);
        c.A0 = ps.ReadU16(c.V1);
        c.V0 = 0xC;
        // In the block at word 144 of func_800434EC's result, halfword 2 becomes 12 and word 4 the
        // current record. Bits 0xB are ORed into halfword 0 while its other bits are kept.
        ps.WriteU16(c.V1 + 2, (ushort) c.V0);
        ps.WriteU32(c.V1 + 4, c.A1);
        c.A0 = c.A0 | 0xB;
        ps.WriteU16(c.V1, (ushort) c.A0);
        c.RA = ps.ReadU32(c.SP + 44);
        c.S0 = ps.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Picks a candidate point from A0 (table index), the low halfword of A1 (spread) and the
    /// signed limits A2 and A3. It returns 1 after writing the point to sub-record words 8, 12 and
    /// 16. It returns 0 without writing when func_800361B4's result has halfword 16 below A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017048(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.SP = c.SP - 56;
        ps.WriteU32(c.SP + 40, c.S2);
        c.S2 = c.A0;
        ps.WriteU32(c.SP + 36, c.S1);
        c.S1 = c.A2;
        ps.WriteU32(c.SP + 44, c.S3);
        c.S3 = c.A3;
        ps.WriteU32(c.SP + 32, c.S0);
        c.S0 = c.A1;
        ps.WriteU32(c.SP + 52, c.RA);
        ps.WriteU32(c.SP + 48, c.S4);
        c.RA = 0x80017078;
        MediEvil_game.func_800A43B8(c, m);
        // S4 is the signed remainder of func_800A43B8's result by the spread, and it is negative
        // when that result is negative.
        c.S0 = c.S0 & 0xFFFF;
        if (c.S0 != 0) {
            if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.S0);
                c.HI = (uint)((int)c.V0 % (int)c.S0);
            }
        }
        c.S4 = c.HI;
        c.V0 = 0x800E0000;
        c.V0 = c.V0 + 0x11E0;
        // The index's low 12 bits pick one of 4096 four-byte entries at 0x800E11E0, each a pair of
        // signed halfwords. The first scales S4 for the offset from record word 36, and the second
        // scales it for word 44. Products shift right by 12, so 2048 with S4 = 100 gives 50 and
        // -1024 gives -25.
        c.S2 = c.S2 & 0xFFF;
        c.S2 = c.S2 << 2;
        c.S2 = c.S2 + c.V0;
        c.V0 = (uint)(short)ps.ReadU16(c.S2);
        {
            var l = (long)(int)c.V0 * (long)(int)c.S4;
            c.LO = (uint)l;
            c.HI = (uint)(l >> 32);
        }
        c.S0 = 528482304;
        c.V0 = ps.ReadU32(c.S0 + 164);
        c.V0 = ps.ReadU32(c.V0 + 36);
        c.V1 = c.LO;
        c.V1 = (uint)((int)(c.V1) >> 12);
        c.V0 = c.V0 + c.V1;
        ps.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x800170C8;
        MediEvil_game.func_800A43B8(c, m);
        // The middle coordinate is A2 minus the remainder of another func_800A43B8 result by A2 -
        // A3. With A2 = 100, A3 = 40 and a result of 130, the remainder is 10, giving 90.
        c.S1 = c.S1 << 16;
        c.S1 = (uint)((int)(c.S1) >> 16);
        c.S3 = c.S3 << 16;
        c.S3 = (uint)((int)(c.S3) >> 16);
        c.V1 = c.S1 - c.S3;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V1 = c.HI;
        c.S1 = c.S1 - c.V1;
        ps.WriteU32(c.SP + 20, c.S1);
        c.V0 = (uint)(short)ps.ReadU16(c.S2 + 2);
        {
            var l = (long)(int)c.V0 * (long)(int)c.S4;
            c.LO = (uint)l;
            c.HI = (uint)(l >> 32);
        }
        c.A0 = 0;
        c.A1 = c.SP + 16;
        c.V0 = ps.ReadU32(c.S0 + 164);
        c.A2 = c.A0;
        c.V0 = ps.ReadU32(c.V0 + 44);
        c.V1 = c.LO;
        c.V1 = (uint)((int)(c.V1) >> 12);
        c.V0 = c.V0 + c.V1;
        ps.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x80017124;
        MediEvil_game.func_800361B4(c, m);
        // A nonzero result is read as an object whose signed halfword 16 is compared with A3.
        // Below A3 rejects the point; otherwise, or with a zero result, the point is accepted.
        if (c.V0 != 0) {
            c.V0 = (uint)(short)ps.ReadU16(c.V0 + 16);
            c.V0 = (uint)((int)(c.V0) < (int)(c.S3) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 0;
                goto L0;
            }
            c.V0 = 0;
        }
        // These are the same slots func_80016914 fills from func_80048DB8's result.
        c.V0 = 528482304;
        c.V1 = ps.ReadU32(c.V0 + 164);
        c.V0 = ps.ReadU32(c.SP + 16);
        c.A0 = ps.ReadU32(c.V1 + 140);
        ps.WriteU32(c.A0 + 8, c.V0);
        c.A0 = ps.ReadU32(c.V1 + 140);
        c.V0 = ps.ReadU32(c.SP + 20);
        ps.WriteU32(c.A0 + 12, c.V0);
        c.A0 = ps.ReadU32(c.V1 + 140);
        c.V1 = ps.ReadU32(c.SP + 24);
        c.V0 = 1;
        ps.WriteU32(c.A0 + 16, c.V1);
        L0:
        c.RA = ps.ReadU32(c.SP + 52);
        c.S4 = ps.ReadU32(c.SP + 48);
        c.S3 = ps.ReadU32(c.SP + 44);
        c.S2 = ps.ReadU32(c.SP + 40);
        c.S1 = ps.ReadU32(c.SP + 36);
        c.S0 = ps.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// This entry and the next two only pass the unchanged context and memory to Dispatcher.Call
    /// with 0, so their effect is entirely that call's.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017560(CpuContext c, IMemory m) {
        Call(c, m, 0);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017734(CpuContext c, IMemory m) {
        Call(c, m, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800185DC_cc(CpuContext c, IMemory m) {
        Call(c, m, 0);
    }
}
