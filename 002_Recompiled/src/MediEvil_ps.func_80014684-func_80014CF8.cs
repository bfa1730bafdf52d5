/*
 * Recompiled MIPS routines that work through CpuContext registers and PSMemory, taking arguments
 * in A0–A3 and stack slots and returning results in V0. Most read a record pointer from the word
 * at (8064 << 16) + 164 and a block of 16-bit countdowns through that record's +144 pointer. A
 * countdown that drops below zero fires a call and is reloaded from func_800A43B8's result. The
 * halfword at record+90, which func_80014A18 raises toward 1100, decides which countdowns
 * func_80014B00 and func_80014CF8 run. Each routine restores RA and the S registers from its frame
 * before returning.
 */
namespace Recompiled;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

public static partial class MediEvil_ps
{
    /// <summary>
    /// This method starts inside an existing frame. It uses S1 and S5 without loading them, and
    /// ends by restoring RA and S0–S5 from SP+48..72 and releasing 80 bytes, so the calling code
    /// must have allocated that frame and stored those registers. When the halfword at S1+106 is
    /// positive it recomputes the words at S1+80..88. It then counts qualifying calls at S1+18 and
    /// dispatches 0x80014844 on the 121st.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014684(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        // The value is sign-extended, so a stored 0x8000 or above counts as negative and skips the
        // block, just as zero does.
        c.V0 = (uint)(short)psm.ReadU16((uint)(c.S1 + 106));
        c.A1 = c.SP + 24;
        if ((int)c.V0 > 0) {
            // Builds a three-halfword input at SP+24 from two zeros and half the unsigned halfword
            // at S1+30 (300 gives 150). A1 already points at this input.
            psm.WriteU16((uint)(c.SP + 24), (ushort)(ushort)(0 & 0xFFFF));
            psm.WriteU16((uint)(c.SP + 26), (ushort)(ushort)(0 & 0xFFFF));
            c.V0 = (uint)psm.ReadU16((uint)(c.S1 + 30));
            c.V0 = (c.V0 >> 1);
            psm.WriteU16((uint)(c.SP + 28), (ushort)(ushort)(c.V0 & 0xFFFF));
            c.A0 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.A2 = c.S1 + 80;
            c.RA = 0x800146B8u;
            // First call: A0 is the object at S1+44, A1 = SP+24 and A2 = S1+80. The following
            // lines read the three words at S1+80..88.
            MediEvil_game.func_800A4880(c, m);
            // Adds the words at +20, +24 and +28 of the S1+44 object to S1+80, +84 and +88 in
            // turn. The object pointer is read again before each add.
            c.V1 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.V0 = (uint)psm.ReadU32((uint)(c.S1 + 80));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 20));
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.A1 = c.S1 + 52;
            psm.WriteU32((uint)(c.S1 + 80), (uint)(c.V0));
            c.V0 = (uint)psm.ReadU32((uint)(c.S1 + 84));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 24));
            c.S0 = c.SP + 32;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.A2 = c.S0 + 0;
            psm.WriteU32((uint)(c.S1 + 84), (uint)(c.V0));
            c.V0 = (uint)psm.ReadU32((uint)(c.S1 + 88));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 28));
            c.A0 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.V0 = c.V0 + c.V1;
            psm.WriteU32((uint)(c.S1 + 88), (uint)(c.V0));
            c.RA = 0x8001470Cu;
            // Second call, with input S1+52 and A2 = S0 = SP+32. The triple at SP+32..40 is then
            // offset by the same three object words.
            MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 60;
            c.V1 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.V0 = (uint)psm.ReadU32((uint)(c.SP + 32));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 20));
            c.A1 = c.S0 + 0;
            c.V0 = c.V0 + c.V1;
            psm.WriteU32((uint)(c.SP + 32), (uint)(c.V0));
            c.V1 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.V0 = (uint)psm.ReadU32((uint)(c.SP + 36));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 24));
            c.A2 = 0x800E0000u;
            c.V0 = c.V0 + c.V1;
            psm.WriteU32((uint)(c.SP + 36), (uint)(c.V0));
            c.V1 = (uint)psm.ReadU32((uint)(c.S1 + 44));
            c.V0 = (uint)psm.ReadU32((uint)(c.SP + 40));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 28));
            // A2 becomes 0x800E0000 - 30900 = 0x800D874C. It goes to func_800A0C3C together with
            // A0 = S1+60 and A1 = SP+32.
            c.A2 = c.A2 - 30900;
            c.V0 = c.V0 + c.V1;
            psm.WriteU32((uint)(c.SP + 40), (uint)(c.V0));
            c.RA = 0x8001475Cu;
            MediEvil_game.func_800A0C3C(c, m);
            // Copies the SP+32 triple, as it stands after func_800A0C3C, over S1+80..88. The words
            // stored there by the first call therefore do not outlast this block.
            c.V0 = (uint)psm.ReadU32((uint)(c.SP + 32));
            psm.WriteU32((uint)(c.S1 + 80), (uint)(c.V0));
            c.V0 = (uint)psm.ReadU32((uint)(c.SP + 36));
            psm.WriteU32((uint)(c.S1 + 84), (uint)(c.V0));
            c.V0 = (uint)psm.ReadU32((uint)(c.SP + 40));
            psm.WriteU32((uint)(c.S1 + 88), (uint)(c.V0));
        }
        // This call runs on every pass, whether or not the block above ran.
        c.A0 = c.S1 + 92;
        c.RA = 0x80014788u;
        MediEvil_game.func_8008C830(c, m);
        // The counting section goes on only when the word at S5+12 equals 2.
        c.V1 = (uint)psm.ReadU32((uint)(c.S5 + 12));
        c.V0 = unchecked(0u + (uint)(2));
        // S0 = 0x1F800000. The word at +164 is the shared record pointer used throughout this
        // file.
        c.S0 = (uint)((ushort)(8064) << 16);
        bool counting = false;
        if (c.V1 == c.V0) {
            c.A3 = (uint)psm.ReadU32((uint)(c.S0 + 164));
            // func_80048DB8 gets A0 = 4, A1 = (record+140 pointer)+40, A2 = record+16 and A3 =
            // record+36. A zero V0 ends the counting.
            c.A0 = unchecked(0u + (uint)(4));
            c.A2 = c.A3 + 16;
            c.A1 = (uint)psm.ReadU32((uint)(c.A3 + 140));
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 0x800147B4u;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0u) {
                c.V0 = (uint)psm.ReadU32((uint)(c.S0 + 164));
                c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 140));
                c.V1 = (uint)psm.ReadU32((uint)(c.V0 + 72));
                c.V0 = (uint)((ushort)(34) << 16);
                c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 4));
                c.V0 = (uint)(c.V0) | (0x5510);
                // Unsigned test: counting goes on only if the word reached through record+140,
                // +72, +4 is greater than 0x225510.
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    // The halfword at S1+18 counts consecutive calls that pass every test. After
                    // the increment it is sign-extended and compared with 121.
                    c.V0 = (uint)psm.ReadU16((uint)(c.S1 + 18));
                    c.V0 = (uint)((int)c.V0 + 1);
                    psm.WriteU16((uint)(c.S1 + 18), (ushort)(ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 121 ? 1 : 0);
                    counting = true;
                    // Starting from 0, the counter needs 121 passing calls: a stored 120 becomes
                    // 121 and fails the < 121 test. It is then reset to 0 and 0x80014844 is
                    // dispatched once.
                    if (c.V0 == 0u) {
                        psm.WriteU16((uint)(c.S1 + 18), (ushort)(ushort)(0 & 0xFFFF));
                        c.RA = 0x80014814u;
                        Dispatcher.Call(c, m, 0x80014844);
                    }
                }
            }
        }
        // Any failed test resets the counter, so the 121 passing calls must come without a break.
        if (!counting) {
            psm.WriteU16((uint)(c.S1 + 18), (ushort)(ushort)(0 & 0xFFFF));
        }
        // These registers were saved by the code that opened this 80-byte frame, not by this
        // method.
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 72));
        c.S5 = (uint)psm.ReadU32((uint)(c.SP + 68));
        c.S4 = (uint)psm.ReadU32((uint)(c.SP + 64));
        c.S3 = (uint)psm.ReadU32((uint)(c.SP + 60));
        c.S2 = (uint)psm.ReadU32((uint)(c.SP + 56));
        c.S1 = (uint)psm.ReadU32((uint)(c.SP + 52));
        c.S0 = (uint)psm.ReadU32((uint)(c.SP + 48));
        c.SP += 80;
        return;
    }

    /// <summary>
    /// Repeats a call pair zero to two times; the count is func_800A43B8's result modulo 3. Each
    /// pass gives func_80043434 the halfwords at S2+0, +4 and +8. The first and third are each
    /// shifted by the low byte of a new func_800A43B8 result minus 127.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014844_ps(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = 0x800F0000u;
        // 0x800F0000 - 9412 = 0x800EDB3C. The word stored there, then that object's word at +1328,
        // plus 36 gives S2.
        c.V0 = (uint)psm.ReadU32((uint)(c.V0 - 9412));
        c.SP += unchecked((uint)-48);
        psm.WriteU32((uint)(c.SP + 44), (uint)(c.RA));
        psm.WriteU32((uint)(c.SP + 40), (uint)(c.S2));
        psm.WriteU32((uint)(c.SP + 36), (uint)(c.S1));
        psm.WriteU32((uint)(c.SP + 32), (uint)(c.S0));
        c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 1328));
        c.S2 = (uint)(c.V0 + 36);
        c.RA = 0x8001486Cu;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = (uint)((ushort)(21845) << 16);
        c.V1 |= 21846;
        // Signed division by 3 through the multiplier 0x55555556: the quotient is HI minus the
        // sign bit, and the remainder S1 = V0 - 3*quotient. For V0 = 7, HI = 2 and the remainder
        // is 1. A negative V0, such as -7 giving -1, leaves the remainder at or below 0, so the
        // loop is skipped.
        c.LO = c.V0 * c.V1; c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.S1 = c.T0 - c.V1;
        c.V1 = (uint)(c.S1 << 1);
        c.V1 = (uint)(c.V1 + c.S1);
        c.S1 = c.V0 - c.V1;
        c.S0 = unchecked(0u + (uint)(0));
        if ((int)c.S1 > 0) {
            do {
                // Each pass polls interrupts first, so pending ones are serviced between passes.
                Interrupts.Poll(c, m);
                c.S0 = (uint)((int)c.S0 + 1);
                c.RA = 0x800148A0u;
                MediEvil_game.func_800A43B8(c, m);
                // First value: the halfword at S2+0 plus the result's low byte minus 127, which
                // moves it by -127..+128. For example, 1000 with byte 200 gives 1073.
                c.V1 = (uint)psm.ReadU16((uint)(c.S2 + 0));
                c.V0 = (uint)(c.V0 & 0xFF);
                c.V1 = (uint)((int)c.V1 + -127);
                c.V1 += c.V0;
                psm.WriteU16((uint)(c.SP + 24), (ushort)(ushort)(c.V1 & 0xFFFF));
                // The second value is copied unchanged from S2+4.
                c.V0 = (uint)psm.ReadU16((uint)(c.S2 + 4));
                psm.WriteU16((uint)(c.SP + 26), (ushort)(ushort)(c.V0 & 0xFFFF));
                c.RA = 0x800148C0u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = (uint)(c.V0 & 0xFF);
                // func_80043434 gets A0 = 53, A1 = 18 and A2/A3 = the first two values
                // zero-extended. The stack slots hold SP+16 = third value and SP+20 = 0.
                // func_800434EC follows without any new arguments set here.
                c.A0 = unchecked(0u + (uint)(53));
                c.A1 = unchecked(0u + (uint)(18));
                c.V1 = (uint)psm.ReadU16((uint)(c.S2 + 8));
                c.A2 = (uint)psm.ReadU16((uint)(c.SP + 24));
                c.A3 = (uint)psm.ReadU16((uint)(c.SP + 26));
                c.V1 = (uint)((int)c.V1 + -127);
                c.V1 += c.V0;
                psm.WriteU16((uint)(c.SP + 28), (ushort)(ushort)(c.V1 & 0xFFFF));
                c.V0 = (uint)(c.V1 & 0xFFFF);
                psm.WriteU32((uint)(c.SP + 20), (uint)(0));
                psm.WriteU32((uint)(c.SP + 16), (uint)(c.V0));
                c.RA = 0x800148F4u;
                MediEvil_game.func_80043434(c, m);
                c.RA = 0x800148FCu;
                MediEvil_game.func_800434EC(c, m);
                // S0 is incremented before the calls, so the loop body runs exactly S1 times.
                c.V0 = ((int)c.S0 < (int)c.S1) ? 1u : 0;
            } while (c.V0 != 0u);
        }
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 44));
        c.S2 = (uint)psm.ReadU32((uint)(c.SP + 40));
        c.S1 = (uint)psm.ReadU32((uint)(c.SP + 36));
        c.S0 = (uint)psm.ReadU32((uint)(c.SP + 32));
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Returns V0 = 1 after clearing the byte at (record+116)+92 when that byte equals 16;
    /// otherwise it calls func_80017D2C and returns 0. Before that, when record+92 holds 14 and
    /// record+98 is zero, it calls func_80019360(0, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014920(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.SP += unchecked((uint)-32);
        c.V0 = (uint)((ushort)(8064) << 16);
        c.A0 = 0x800F0000u;
        c.A1 = (uint)psm.ReadU32((uint)(c.V0 + 164));
        c.V1 = unchecked(0u + (uint)(14));
        psm.WriteU32((uint)(c.SP + 24), (uint)(c.RA));
        psm.WriteU32((uint)(c.SP + 20), (uint)(c.S1));
        psm.WriteU32((uint)(c.SP + 16), (uint)(c.S0));
        c.V0 = (uint)(sbyte)psm.ReadU8((uint)(c.A1 + 92));
        // S0 = the word at 0x800F0000 - 5768 = 0x800EE978. It is used only to build the
        // func_80017D2C argument.
        c.S0 = (uint)psm.ReadU32((uint)(c.A0 - 5768));
        c.S1 = (uint)((ushort)(8064) << 16);
        // Both the signed byte at record+92 and the signed halfword at record+98 are tested; only
        // 14 and 0 together lead to the call.
        if (c.V0 == c.V1) {
            c.V0 = (uint)(short)psm.ReadU16((uint)(c.A1 + 98));
            c.A0 = unchecked(0u + (uint)(0));
            if (c.V0 == 0u) {
                c.A1 = c.A0 + 0;
                c.RA = 0x80014968u;
                func_80019360(c, m);
                c.S1 = (uint)((ushort)(8064) << 16);
            }
        }
        // The record pointer is read again here on both paths.
        c.A1 = (uint)psm.ReadU32((uint)(c.S1 + 164));
        c.A0 = (uint)psm.ReadU32((uint)(c.A1 + 116));
        c.V1 = (uint)(sbyte)psm.ReadU8((uint)(c.A0 + 92));
        c.V0 = unchecked(0u + (uint)(16));
        // A2 = 0xFFFFFFCE, that is -50. It is already set when any of the calls below are made.
        c.A2 = unchecked(0u + (uint)(4294967246));
        if (c.V1 == c.V0) {
            c.V0 = (uint)psm.ReadU32((uint)(c.A1 + 8));
            // Looks up an 8-byte entry in a table reached through record+8, +120, +12, indexed by
            // the signed byte at record+92 times 8 (byte 3 gives +24). The signed byte at entry+5
            // goes to func_80046F84, and only when it is nonzero.
            c.V1 = (uint)psm.ReadU32((uint)(c.V0 + 120));
            c.V0 = (uint)(sbyte)psm.ReadU8((uint)(c.A1 + 92));
            c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 12));
            c.V0 = (uint)(c.V0 << 3);
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(sbyte)psm.ReadU8((uint)(c.V0 + 5));
            if (c.A0 != 0u) {
                c.RA = 0x800149C0u;
                MediEvil_game.func_80046F84(c, m);
            }
            c.RA = 0x800149C8u;
            MediEvil_game.func_80046F04(c, m);
            c.V0 = (uint)psm.ReadU32((uint)(c.S1 + 164));
            c.V1 = (uint)psm.ReadU32((uint)(c.V0 + 116));
            c.V0 = unchecked(0u + (uint)(1));
            // Resetting the byte to 0 means this branch runs again only after that byte is set to
            // 16 once more.
            psm.WriteU8((uint)(c.V1 + 92), (byte)(byte)(0 & 0xFF));
        } else {
            // func_80017D2C gets A0 = the word at 0x800EE978+4, A1 = record+36 and A2 = -50. A3 is
            // 16 plus the word reached through (record+116)+8, +20, +0.
            c.V0 = (uint)psm.ReadU32((uint)(c.A0 + 8));
            c.A1 = c.A1 + 36;
            c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 20));
            c.A3 = (uint)psm.ReadU32((uint)(c.V0 + 0));
            c.A0 = (uint)psm.ReadU32((uint)(c.S0 + 4));
            c.A3 = (uint)((int)c.A3 + 16);
            c.RA = 0x80014A00u;
            func_80017D2C(c, m);
            c.V0 = unchecked(0u + (uint)(0));
        }
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 24));
        c.S1 = (uint)psm.ReadU32((uint)(c.SP + 20));
        c.S0 = (uint)psm.ReadU32((uint)(c.SP + 16));
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Always returns 0. A negative signed halfword at record+98 leads to a call of
    /// func_80046D74(16, 1). Otherwise the signed halfword at record+90 is raised by one per call
    /// and held at 1100.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014A18(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = (uint)((ushort)(8064) << 16);
        c.A0 = (uint)psm.ReadU32((uint)(c.V0 + 164));
        c.SP += unchecked((uint)-24);
        psm.WriteU32((uint)(c.SP + 16), (uint)(c.RA));
        c.V0 = (uint)(short)psm.ReadU16((uint)(c.A0 + 98));
        if ((int)c.V0 < 0) {
            c.A0 = unchecked(0u + (uint)(16));
            c.A1 = unchecked(0u + (uint)(1));
            c.RA = 0x80014A44u;
            MediEvil_game.func_80046D74(c, m);
        } else {
            c.V0 = (uint)(short)psm.ReadU16((uint)(c.A0 + 90));
            c.V1 = (uint)psm.ReadU16((uint)(c.A0 + 90));
            // Values of 1100 or more are left unchanged; below that, the value plus one is stored.
            // For example, 1099 becomes 1100 and then stays there, while -5 becomes -4.
            c.V0 = (uint)((int)c.V0 < 1100 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)((int)c.V1 + 1);
            } else {
                c.V0 = (uint)((int)c.V1 + 1);
                psm.WriteU16((uint)(c.A0 + 90), (ushort)(ushort)(c.V0 & 0xFFFF));
                c.V0 = (uint)(c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 1101 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = unchecked(0u + (uint)(1100));
                } else {
                    c.V0 = unchecked(0u + (uint)(1100));
                    psm.WriteU16((uint)(c.A0 + 90), (ushort)(ushort)(c.V0 & 0xFFFF));
                }
            }
        }
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 16));
        c.V0 = unchecked(0u + (uint)(0));
        c.SP += 24;
        return;
    }

    /// <summary>
    /// Ticks the countdown at (record+144 block)+10 once per call. When it drops below zero it
    /// calls func_80015174 with the block and func_800A43B8's result &amp; 3 (0..3), then reloads
    /// the countdown with 60..75. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014A8C(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = (uint)((ushort)(8064) << 16);
        c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 164));
        c.SP += unchecked((uint)-24);
        psm.WriteU32((uint)(c.SP + 20), (uint)(c.RA));
        psm.WriteU32((uint)(c.SP + 16), (uint)(c.S0));
        c.S0 = (uint)psm.ReadU32((uint)(c.V0 + 144));
        c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 10));
        c.V0 = (uint)((int)c.V0 + -1);
        psm.WriteU16((uint)(c.S0 + 10), (ushort)(ushort)(c.V0 & 0xFFFF));
        // The shift moves bit 15 of the new halfword into the sign, so the countdown fires when
        // the decrement sets bit 15, as when 0 becomes 0xFFFF. Stored values 1..0x8000 do not
        // fire.
        c.V0 = (uint)(c.V0 << 16);
        if ((int)c.V0 < 0) {
            c.RA = 0x80014ACCu;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.S0 + 0;
            c.A1 = (uint)(c.V0 & 3);
            c.RA = 0x80014AD8u;
            func_80015174(c, m);
            c.RA = 0x80014AE0u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = (uint)(c.V0 & 0xF);
            // The reload is the low 4 bits of a new result plus 60; for example, 9 gives 69.
            c.V0 = (uint)((int)c.V0 + 60);
            psm.WriteU16((uint)(c.S0 + 10), (ushort)(ushort)(c.V0 & 0xFFFF));
        }
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 20));
        c.S0 = (uint)psm.ReadU32((uint)(c.SP + 16));
        c.V0 = unchecked(0u + (uint)(0));
        c.SP += 24;
        return;
    }

    /// <summary>
    /// Runs up to four countdowns in the record+144 block, each reloaded from func_800A43B8. The
    /// level at record+90 gates them: +16 runs while the level is below 1100, +12 always runs, +14
    /// runs below 550 and +10 below 275. At level 400, for example, the first three run. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014B00(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.V0 = (uint)((ushort)(8064) << 16);
        c.V1 = (uint)psm.ReadU32((uint)(c.V0 + 164));
        c.SP += unchecked((uint)-32);
        psm.WriteU32((uint)(c.SP + 24), (uint)(c.RA));
        psm.WriteU32((uint)(c.SP + 20), (uint)(c.S1));
        psm.WriteU32((uint)(c.SP + 16), (uint)(c.S0));
        c.V0 = (uint)(short)psm.ReadU16((uint)(c.V1 + 90));
        c.S0 = (uint)psm.ReadU32((uint)(c.V1 + 144));
        c.V0 = (uint)((int)c.V0 < 1100 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 16));
            c.V0 = (uint)((int)c.V0 + -1);
            psm.WriteU16((uint)(c.S0 + 16), (ushort)(ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(c.V0 << 16);
            c.A0 = unchecked(0u + (uint)(14));
            // When +16 expires, the method calls func_80046D74(14, 1) and returns at once,
            // skipping the other three countdowns for that call.
            if ((int)c.V0 < 0) {
                c.A1 = unchecked(0u + (uint)(1));
                c.RA = 0x80014B50u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = unchecked(0u + (uint)(0));
                c.RA = (uint)psm.ReadU32((uint)(c.SP + 24));
                c.S1 = (uint)psm.ReadU32((uint)(c.SP + 20));
                c.S0 = (uint)psm.ReadU32((uint)(c.SP + 16));
                c.SP += 32;
                return;
            }
        }
        c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 12));
        c.V0 = (uint)((int)c.V0 + -1);
        psm.WriteU16((uint)(c.S0 + 12), (ushort)(ushort)(c.V0 & 0xFFFF));
        c.V0 = (uint)(c.V0 << 16);
        c.S1 = (uint)((ushort)(8064) << 16);
        if ((int)c.V0 < 0) {
            c.V0 = 0x800F0000u;
            // 0x800F0000 - 9456 = 0x800EDB10, and the dispatch happens only while the word there
            // is below 15 (unsigned). Otherwise +12 is not reloaded and stays negative, so the
            // test is repeated on later calls.
            c.V0 = (uint)psm.ReadU32((uint)(c.V0 - 9456));
            c.V0 = (uint)(c.V0 < 15 ? 1 : 0);
            c.A0 = c.S0 + 0;
            if (c.V0 != 0u) {
                c.A1 = unchecked(0u + (uint)(2));
                c.A2 = unchecked(0u + (uint)(1));
                c.A3 = unchecked(0u + (uint)(c.A2));
                c.RA = 0x80014B9Cu;
                // Dispatches 0x80015500 with A0 = block, A1 = 2 and A2 = A3 = 1. The countdown is
                // then reloaded with 120 + (result & 0x1F), which is 120..151.
                Dispatcher.Call(c, m, 0x80015500);
                c.S1 = (uint)((ushort)(8064) << 16);
                c.RA = 0x80014BA4u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = (uint)(c.V0 & 0x1F);
                c.V0 = (uint)((int)c.V0 + 120);
                psm.WriteU16((uint)(c.S0 + 12), (ushort)(ushort)(c.V0 & 0xFFFF));
            }
        }
        c.A3 = (uint)psm.ReadU32((uint)(c.S1 + 164));
        c.V0 = (uint)(short)psm.ReadU16((uint)(c.A3 + 90));
        c.V0 = (uint)((int)c.V0 < 550 ? 1 : 0);
        // V1 is primed with 0x800F0000 for the read further down. The inner path sets it again
        // because its calls overwrite V1.
        c.V1 = 0x800F0000u;
        if (c.V0 != 0u) {
            c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 14));
            c.V0 = (uint)((int)c.V0 + -1);
            psm.WriteU16((uint)(c.S0 + 14), (ushort)(ushort)(c.V0 & 0xFFFF));
            c.V0 = (uint)(c.V0 << 16);
            if ((int)c.V0 < 0) {
                c.V0 = (uint)((ushort)(8064) << 16);
                c.A0 = unchecked(0u + (uint)(4));
                c.A2 = c.A3 + 16;
                c.A1 = (uint)psm.ReadU32((uint)(c.A3 + 140));
                c.A3 = c.A3 + 36;
                c.A1 = c.A1 + 40;
                c.RA = 0x80014C00u;
                // Uses the same func_80048DB8 arguments as func_80014684. After that, the word
                // reached through record+140, +72, +4 must be at most 0x9C3FF (unsigned) for
                // func_800156E4(block, 1) to run and +14 to be reloaded with 15..30. If any test
                // fails, +14 stays negative and is tried again on the next call.
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 != 0u) {
                    c.V0 = (uint)psm.ReadU32((uint)(c.S1 + 164));
                    c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 140));
                    c.V1 = (uint)psm.ReadU32((uint)(c.V0 + 72));
                    c.V0 = (uint)((ushort)(9) << 16);
                    c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 4));
                    c.V0 = (uint)(c.V0) | (0xc3ff);
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.S0 + 0;
                        c.A1 = unchecked(0u + (uint)(1));
                        c.RA = 0x80014C40u;
                        func_800156E4(c, m);
                        c.RA = 0x80014C48u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = (uint)(c.V0 & 0xF);
                        c.V0 = (uint)((int)c.V0 + 15);
                        psm.WriteU16((uint)(c.S0 + 14), (ushort)(ushort)(c.V0 & 0xFFFF));
                    }
                }
                c.V1 = 0x800F0000u;
            }
        }
        c.V0 = (uint)((ushort)(8064) << 16);
        c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 164));
        c.V1 = (uint)psm.ReadU32((uint)(c.V1 - 9412));
        c.V0 = (uint)(short)psm.ReadU16((uint)(c.V0 + 90));
        c.V1 = (uint)psm.ReadU32((uint)(c.V1 + 1328));
        c.V0 = (uint)((int)c.V0 < 275 ? 1 : 0);
        // A0 = the word at ((pointer at 0x800EDB3C)+1328)+144.
        c.A0 = (uint)psm.ReadU32((uint)(c.V1 + 144));
        c.V1 = 0x800E0000u;
        if (c.V0 != 0u) {
            // That object's first word is an index into 48-byte entries at 0x800E0000 - 3324 =
            // 0x800DF304, computed as index*3 then <<4 (index 2 gives +96). Bit 1 of the entry's
            // first word must be set for +10 to count down.
            c.A0 = (uint)psm.ReadU32((uint)(c.A0 + 0));
            c.V1 = c.V1 - 3324;
            c.V0 = (uint)(c.A0 << 1);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)(c.V0 << 4);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 0));
            c.V0 = (uint)(c.V0 & 2);
            if (c.V0 != 0u) {
                c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 10));
                c.V0 = (uint)((int)c.V0 + -1);
                psm.WriteU16((uint)(c.S0 + 10), (ushort)(ushort)(c.V0 & 0xFFFF));
                c.V0 = (uint)(c.V0 << 16);
                if ((int)c.V0 < 0) {
                    c.A0 = c.S0 + 0;
                    c.RA = 0x80014CCCu;
                    // On expiry, dispatches 0x80015330 with the block and reloads +10 with 60..75.
                    Dispatcher.Call(c, m, 0x80015330);
                    c.RA = 0x80014CD4u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = (uint)(c.V0 & 0xF);
                    c.V0 = (uint)((int)c.V0 + 60);
                    psm.WriteU16((uint)(c.S0 + 10), (ushort)(ushort)(c.V0 & 0xFFFF));
                }
            }
        }
        c.V0 = unchecked(0u + (uint)(0));
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 24));
        c.S1 = (uint)psm.ReadU32((uint)(c.SP + 20));
        c.S0 = (uint)psm.ReadU32((uint)(c.SP + 16));
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Counts down +16 of the record+144 block on every call; on expiry it calls func_80046D74(14,
    /// 1) and returns 0. Otherwise a byte of 16 at (record+116)+92 is handled as in func_80014920
    /// and 1 is returned. Failing that, +14 and +10 count down under the 550 and 275 limits, and 0
    /// is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014CF8(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        c.SP += unchecked((uint)-32);
        psm.WriteU32((uint)(c.SP + 20), (uint)(c.S1));
        c.S1 = (uint)((ushort)(8064) << 16);
        c.A0 = (uint)psm.ReadU32((uint)(c.S1 + 164));
        psm.WriteU32((uint)(c.SP + 24), (uint)(c.RA));
        psm.WriteU32((uint)(c.SP + 16), (uint)(c.S0));
        c.S0 = (uint)psm.ReadU32((uint)(c.A0 + 144));
        c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 16));
        c.V0 = (uint)((int)c.V0 + -1);
        psm.WriteU16((uint)(c.S0 + 16), (ushort)(ushort)(c.V0 & 0xFFFF));
        c.V0 = (uint)(c.V0 << 16);
        if ((int)c.V0 < 0) {
            c.A0 = unchecked(0u + (uint)(14));
            c.A1 = unchecked(0u + (uint)(1));
            c.RA = 0x80014D40u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = unchecked(0u + (uint)(0));
        } else {
            c.V0 = (uint)psm.ReadU32((uint)(c.A0 + 116));
            // A0 still holds the record pointer here, because no call has run on this path.
            c.V1 = (uint)(sbyte)psm.ReadU8((uint)(c.V0 + 92));
            c.V0 = unchecked(0u + (uint)(16));
            if (c.V1 == c.V0) {
                c.RA = 0x80014D68u;
                MediEvil_game.func_80046F04(c, m);
                c.V0 = (uint)psm.ReadU32((uint)(c.S1 + 164));
                c.V1 = (uint)psm.ReadU32((uint)(c.V0 + 116));
                c.V0 = unchecked(0u + (uint)(1));
                psm.WriteU8((uint)(c.V1 + 92), (byte)(byte)(0 & 0xFF));
            } else {
                c.V0 = (uint)(short)psm.ReadU16((uint)(c.A0 + 90));
                c.V0 = (uint)((int)c.V0 < 550 ? 1 : 0);
                // Unlike func_80014B00, there is no func_80048DB8 call or threshold test: expiry
                // calls func_800156E4(block, 0) directly and reloads +14 with 15..30.
                if (c.V0 != 0u) {
                    c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 14));
                    c.V0 = (uint)((int)c.V0 + -1);
                    psm.WriteU16((uint)(c.S0 + 14), (ushort)(ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(c.V0 << 16);
                    if ((int)c.V0 < 0) {
                        c.A0 = c.S0 + 0;
                        c.A1 = unchecked(0u + (uint)(0));
                        c.RA = 0x80014DBCu;
                        func_800156E4(c, m);
                        c.RA = 0x80014DC4u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = (uint)(c.V0 & 0xF);
                        c.V0 = (uint)((int)c.V0 + 15);
                        psm.WriteU16((uint)(c.S0 + 14), (ushort)(ushort)(c.V0 & 0xFFFF));
                    }
                }
                c.V0 = (uint)((ushort)(8064) << 16);
                c.V0 = (uint)psm.ReadU32((uint)(c.V0 + 164));
                c.V0 = (uint)(short)psm.ReadU16((uint)(c.V0 + 90));
                c.V0 = (uint)((int)c.V0 < 275 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)psm.ReadU16((uint)(c.S0 + 10));
                    c.V0 = (uint)((int)c.V0 + -1);
                    psm.WriteU16((uint)(c.S0 + 10), (ushort)(ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(c.V0 << 16);
                    if ((int)c.V0 < 0) {
                        c.A0 = c.S0 + 0;
                        c.RA = 0x80014E14u;
                        // There is no entry-table bit check before this countdown, unlike in
                        // func_80014B00.
                        Dispatcher.Call(c, m, 0x80015330);
                        c.RA = 0x80014E1Cu;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = (uint)(c.V0 & 0xF);
                        c.V0 = (uint)((int)c.V0 + 60);
                        // The reload is (60 + (result & 15)) >> 2, so 15..18; for example, 15
                        // gives 75 >> 2 = 18. That is about a quarter of func_80014B00's reload
                        // for +10.
                        c.V0 = (uint)((int)c.V0 >> 2);
                        psm.WriteU16((uint)(c.S0 + 10), (ushort)(ushort)(c.V0 & 0xFFFF));
                    }
                }
                // V0 = 0 on this path, against 1 on the flag path above.
                c.V0 = unchecked(0u + (uint)(0));
            }
        }
        c.RA = (uint)psm.ReadU32((uint)(c.SP + 24));
        c.S1 = (uint)psm.ReadU32((uint)(c.SP + 20));
        c.S0 = (uint)psm.ReadU32((uint)(c.SP + 16));
        c.SP += 32;
        return;
    }

}
