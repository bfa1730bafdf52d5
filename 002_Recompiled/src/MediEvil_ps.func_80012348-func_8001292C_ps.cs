/*
 * These methods read and update a state record whose address is the word at 0x1F850000+0xA4, along
 * with a sub-record that record points to at +0x90. Each method shares one CpuContext and PSMemory
 * and follows the MIPS convention: arguments in A0–A3, result in V0, and RA, S0 and S1 saved in a
 * frame cut from SP and restored before return. func_80012400 copies table entries into an object,
 * moves a value at +4 up or down under a counter, and runs two countdowns. When a countdown
 * expires in certain modes, it raises flags. func_8001292C reloads one of those countdowns, and
 * the _ps entry points begin partway through a sequence, so they depend on registers and a frame
 * the caller has already set.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Checks the record linked at state+0x74. If its signed byte +0x5C is not 0x10, it calls
    /// func_80017D2C and returns 0. If the byte is 0x10, it handles an entry chosen by the state's
    /// own +0x5C byte, clears the linked byte, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012348(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // Opens a 0x18-byte frame. S0 goes to +0x10 and RA to +0x14, so both survive the calls
        // below.
        c.SP -= 0x18;
        psm.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x1F850000;
        c.A1 = psm.ReadU32(c.S0 + 0xA4);
        c.A0 = 0x800F0000;
        psm.WriteU32(c.SP + 0x14, c.RA);
        c.A2 = psm.ReadU32(c.A1 + 0x74);
        c.V1 = 0x10;
        c.V0 = (uint)(int)(sbyte)psm.ReadU8(c.A2 + 0x5C);
        // 0x800F0000 - 0x1688 = 0x800EE978; the word stored there is a pointer that is read again
        // at +4 before the call.
        c.A0 = psm.ReadU32(c.A0 - 0x1688);
        if (c.V0 != c.V1) {
            c.V0 = psm.ReadU32(c.A2 + 0x08);
            c.A1 += 0x24;
            c.V0 = psm.ReadU32(c.V0 + 0x14);
            // A2 = 0xFFFFFFE2 is -30 as a signed 32-bit argument, and A1 = state+0x24. A3 is the
            // first word of [[linked+8]+0x14], plus 0x10.
            c.A2 = 0xFFFFFFE2;
            c.A3 = psm.ReadU32(c.V0);
            c.A0 = psm.ReadU32(c.A0 + 0x04);
            c.A3 += 0x10;
            c.RA = 0x800123EC;
            func_80017D2C(c, m);
            c.V0 = 0;
        } else {
            c.V0 = psm.ReadU32(c.A1 + 0x08);
            c.V1 = psm.ReadU32(c.V0 + 0x78);
            c.V0 = (uint)(int)(sbyte)psm.ReadU8(c.A1 + 0x5C);
            c.V1 = psm.ReadU32(c.V1 + 0x0C);
            // Each entry is 8 bytes, indexed by the signed byte at state+0x5C. For example, index
            // 3 reads entry base+0x18, and the signed byte at +5 of that entry decides whether
            // func_80046F84 runs with it.
            c.V0 <<= 3;
            c.V0 += c.V1;
            c.A0 = (uint)(int)(sbyte)psm.ReadU8(c.V0 + 0x05);
            if (c.A0 != 0) {
                c.RA = 0x800123AC;
                func_80046F84(c, m);
            }
            c.RA = 0x800123B4;
            func_80046F04(c, m);
            // Reloads state and state+0x74 from memory because the calls may have changed V0/V1.
            // Clearing byte +0x5C means the next call takes the other branch.
            c.V0 = psm.ReadU32(c.S0 + 0xA4);
            c.V1 = psm.ReadU32(c.V0 + 0x74);
            c.V0 = 0x1;
            psm.WriteU8(c.V1 + 0x5C, 0);
        }
        c.RA = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }

    /// <summary>
    /// Updates the sub-record S0 = [state+0x90] in four stages: it applies table settings, then
    /// adjusts a value at +4, then handles a flash-style counter at +6, and finally counts down a
    /// timer at +8 that can set bit 2 of state+0x50.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012400(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x1F850000;
        c.A1 = psm.ReadU32(c.V0 + 0xA4);
        // Opens a 0x28-byte frame. RA, S1 and S0 are saved at +0x20, +0x1C and +0x18, and
        // SP+0x10..0x12 is a 3-byte scratch buffer passed to func_8004B54C.
        c.SP -= 0x28;
        psm.WriteU32(c.SP + 0x20, c.RA);
        psm.WriteU32(c.SP + 0x1C, c.S1);
        psm.WriteU32(c.SP + 0x18, c.S0);
        c.S0 = psm.ReadU32(c.A1 + 0x90);
        c.V1 = psm.ReadU32(c.S0);
        c.V0 = 0x1;
        bool restored = false;
        // The word [S0] is a flag. If it is 1 and bit 0x2000 of state+0x48 is set, the object
        // [state+8] is restored from the table at 0x8001BBDC+0x20 and the flag is cleared.
        if (c.V1 == c.V0) {
            c.V0 = psm.ReadU32(c.A1 + 0x48);
            c.V0 = c.V0 & 0x2000;
            if (c.V0 == 0) {
                c.V1 = 0x80020000;
            } else {
                c.V1 = 0x80020000;
                // 0x80020000 - 0x4424 = 0x8001BBDC, the base of a table with 16-byte entries.
                // Offsets +0x20..+0x2C are exactly entry 2, so this restore matches applying index
                // 2 in the loop further down.
                c.V1 -= 0x4424;
                c.A0 = psm.ReadU32(c.A1 + 0x8);
                c.V0 = psm.ReadU32(c.V1 + 0x20);
                psm.WriteU32(c.A0 + 0x64, c.V0);
                c.A0 = psm.ReadU32(c.A1 + 0x8);
                c.V0 = psm.ReadU32(c.V1 + 0x24);
                psm.WriteU32(c.A0 + 0x6C, c.V0);
                c.A0 = psm.ReadU32(c.A1 + 0x8);
                c.V0 = psm.ReadU16(c.V1 + 0x28);
                psm.WriteU16(c.A0 + 0x28, (ushort)c.V0);
                c.A0 = psm.ReadU32(c.A1 + 0x8);
                c.V0 = psm.ReadU16(c.V1 + 0x2A);
                // The halfword at table+0x2A is widened to a 32-bit word at object+0x34, while the
                // word at +0x2C goes to object+0x30.
                psm.WriteU32(c.A0 + 0x34, c.V0);
                c.A0 = psm.ReadU32(c.A1 + 0x8);
                c.V0 = psm.ReadU32(c.V1 + 0x2C);
                psm.WriteU32(c.A0 + 0x30, c.V0);
                psm.WriteU32(c.S0, 0x0);
                restored = true;
            }
        }
        // If the restore ran, flag setup is skipped. Otherwise a flag of 0 with bit 0x2000 clear
        // applies the entry chosen by byte [[state+0xC]+6].
        if (restored) {
            c.V1 = 0x1F850000;
        } else {
            c.V0 = psm.ReadU32(c.S0);
            if (c.V0 != 0) {
                c.V1 = 0x1F850000;
            } else {
                c.V1 = 0x1F850000;
                c.V0 = 0x1F850000;
                c.A3 = psm.ReadU32(c.V0 + 0xA4);
                c.V0 = psm.ReadU32(c.A3 + 0x48);
                c.V0 = c.V0 & 0x2000;
                if (c.V0 != 0) {
                    c.A2 = 0x80020000;
                } else {
                    c.A2 = 0x80020000;
                    c.V0 = psm.ReadU32(c.A3 + 0xC);
                    c.A2 -= 0x4424;
                    c.V0 = psm.ReadU8(c.V0 + 0x6);
                    c.V1 = psm.ReadU32(c.A3 + 0x8);
                    // index << 4 selects a 16-byte entry. For example, index 1 reads 0x8001BBEC;
                    // the five fields land at object+0x64, +0x6C, +0x28, +0x34 and +0x30, in the
                    // same layout as the restore path.
                    c.V0 <<= 4;
                    c.V0 += c.A2;
                    c.V0 = psm.ReadU32(c.V0);
                    psm.WriteU32(c.V1 + 0x64, c.V0);
                    c.V0 = psm.ReadU32(c.A3 + 0xC);
                    c.V0 = psm.ReadU8(c.V0 + 0x6);
                    c.V1 = psm.ReadU32(c.A3 + 0x8);
                    c.V0 <<= 4;
                    c.V0 += c.A2;
                    c.V0 = psm.ReadU32(c.V0 + 0x4);
                    psm.WriteU32(c.V1 + 0x6C, c.V0);
                    c.V0 = psm.ReadU32(c.A3 + 0xC);
                    c.V0 = psm.ReadU8(c.V0 + 0x6);
                    c.V1 = psm.ReadU32(c.A3 + 0x8);
                    c.V0 <<= 4;
                    c.V0 += c.A2;
                    c.V0 = psm.ReadU16(c.V0 + 0x8);
                    psm.WriteU16(c.V1 + 0x28, (ushort)c.V0);
                    c.V0 = psm.ReadU32(c.A3 + 0xC);
                    c.V0 = psm.ReadU8(c.V0 + 0x6);
                    c.V1 = psm.ReadU32(c.A3 + 0x8);
                    c.V0 <<= 4;
                    c.V0 += c.A2;
                    c.V0 = psm.ReadU16(c.V0 + 0xA);
                    c.A0 = 0;
                    psm.WriteU32(c.V1 + 0x34, c.V0);
                    c.V0 = psm.ReadU32(c.A3 + 0xC);
                    c.A1 = c.SP + 0x10;
                    c.V0 = psm.ReadU8(c.V0 + 0x6);
                    c.V1 = psm.ReadU32(c.A3 + 0x8);
                    c.V0 <<= 4;
                    c.V0 += c.A2;
                    c.V0 = psm.ReadU32(c.V0 + 0xC);
                    c.A2 = c.A0;
                    psm.WriteU32(c.V1 + 0x30, c.V0);
                    c.V0 = 0x1;
                    // Marks the flag as 1 so this application runs only once until the restore
                    // path clears it. It then calls func_8004B54C with A0=0, A2=0 and A1 pointing
                    // to three bytes of 0x80.
                    psm.WriteU32(c.S0, c.V0);
                    c.V0 = 0x80;
                    psm.WriteU8(c.SP + 0x12, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x11, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x10, (byte)c.V0);
                    c.RA = 0x800125A0;
                    func_8004B54C(c, m);
                    c.V1 = 0x1F850000;
                }
            }
        }
        bool skipTail = false;
        c.V0 = psm.ReadU32(c.V1 + 0xA4);
        c.V0 = psm.ReadU32(c.V0 + 0xC);
        c.V0 = psm.ReadU8(c.V0 + 0x6);
        // The value at +4 is processed only when byte [[state+0xC]+6] is zero; otherwise control
        // moves to the tail stage.
        if (c.V0 != 0) {
            c.S1 = 0x1F850000;
        } else {
            c.S1 = 0x1F850000;
            c.V0 = psm.ReadU32(c.S0 + 0x14);
            // A zero pointer at S0+0x14 is filled from [[[S0+0x10]+0x90]], so later reads of
            // S0+0x14 use a cached pointer.
            if (c.V0 == 0) {
                c.V0 = psm.ReadU32(c.S0 + 0x10);
                c.V0 = psm.ReadU32(c.V0 + 0x90);
                c.V0 = psm.ReadU32(c.V0);
                psm.WriteU32(c.S0 + 0x14, c.V0);
            }
            c.V0 = psm.ReadU32(c.V1 + 0xA4);
            c.A1 = psm.ReadU32(c.S0 + 0x14);
            c.V1 = (uint)(int)(sbyte)psm.ReadU8(c.V0 + 0x5C);
            c.V0 = 0xB;
            c.A0 = psm.ReadU32(c.A1 + 0x04);
            // If the signed mode byte at state+0x5C is 0xB, the value at [S0+0x14]+4 is halved and
            // everything after this point is skipped, leaving only the epilogue.
            if (c.V1 != c.V0) {
                c.V0 = c.A0 >> 1;
                c.V0 = (uint)(int)(short)psm.ReadU16(c.S0 + 0x04);
                c.V1 = psm.ReadU16(c.S0 + 0x04);
                // While the signed halfword S0+4 is positive, it decrements and the value rises by
                // 0x2000. Once it reaches 0, a positive value falls by 0x2AAA. For example, 0x2000
                // becomes -0xAAA and is stored as 0.
                if ((int)c.V0 <= 0) {
                    c.V0 = c.V1 - 1;
                    if ((int)c.A0 > 0) {
                        c.A0 -= 0x2AAA;
                    }
                } else {
                    c.V0 = c.V1 - 1;
                    c.A0 += 0x2000;
                    psm.WriteU16(c.S0 + 0x04, (ushort)c.V0);
                }
                // The value is clamped at 0 before it is written back, so the stored word is never
                // negative as a signed number.
                if ((int)c.A0 < 0) {
                    c.V0 = psm.ReadU32(c.S0 + 0x14);
                    psm.WriteU32(c.V0 + 0x04, 0);
                } else {
                    c.V0 = psm.ReadU32(c.S0 + 0x14);
                    psm.WriteU32(c.V0 + 0x04, c.A0);
                }
                c.S1 = 0x1F850000;
            } else {
                c.V0 = c.A0 >> 1;
                psm.WriteU32(c.A1 + 0x04, c.V0);
                skipTail = true;
            }
        }
        if (!skipTail) {
            c.V1 = psm.ReadU32(c.S1 + 0xA4);
            c.V0 = psm.ReadU32(c.V1 + 0x48);
            c.V0 = c.V0 & 0x2000;
            // This stage runs only when bit 0x2000 of state+0x48 is set. Subtracting 4 and
            // comparing unsigned below 2 accepts only modes 4 and 5.
            if (c.V0 != 0) {
                c.V0 = psm.ReadU8(c.V1 + 0x5C);
                c.V0 -= 0x4;
                c.V0 = (uint)(c.V0 < 0x2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x1F850000;
                } else {
                    c.V0 = 0x1F850000;
                    c.RA = 0x8001269C;
                    func_800A43B8(c, m);
                    // If func_800A43B8 returns a value whose low 5 bits are 0, bit 0x1000 is set
                    // in the word at [state+0x80].
                    c.V0 = c.V0 & 0x1F;
                    if (c.V0 != 0) {
                        c.V0 = 0x1F850000;
                    } else {
                        c.V0 = 0x1F850000;
                        c.V0 = psm.ReadU32(c.S1 + 0xA4);
                        c.V1 = psm.ReadU32(c.V0 + 0x80);
                        c.V0 = psm.ReadU32(c.V1);
                        c.V0 = c.V0|0x1000;
                        psm.WriteU32(c.V1, c.V0);
                        c.V0 = 0x1F850000;
                    }
                }
                // V1 keeps the incremented S0+6 count, and the colour lookup below reuses it.
                c.V1 = psm.ReadU16(c.S0 + 0x06);
                c.V0 = psm.ReadU32(c.V0 + 0xA4);
                c.V1 = c.V1 + 0x1;
                psm.WriteU16(c.S0 + 0x06, (ushort)c.V1);
                c.V0 = psm.ReadU32(c.V0 + 0x84);
                c.V0 = psm.ReadU8(c.V0);
                if (c.V0 != 0) {
                    c.A0 = 0;
                } else {
                    c.A0 = 0;
                    c.A1 = c.SP + 0x10;
                    c.V0 = 0x800E0000;
                    c.V0 -= 0x2B28;
                    // Computing (count << 5) & 0xE0 cycles through 8 entries spaced 32 bytes apart
                    // from 0x800DD4D8. For example, a count of 9 gives 0x20, which is entry 1. The
                    // loaded word is shifted arithmetically right by 8, and its low byte fills all
                    // three buffer bytes.
                    c.V1 <<= 5;
                    c.V1 &= 0xE0;
                    c.V1 += c.V0;
                    c.V0 = psm.ReadU32(c.V1);
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    psm.WriteU8(c.SP + 0x12, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x11, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x10, (byte)c.V0);
                    c.RA = 0x80012728;
                    func_8004B54C(c, m);
                }
            }
            // The timer at S0+8 decrements only while it is positive as a signed value, so it
            // stops at 0.
            c.V0 = (uint)(int)(short)psm.ReadU16(c.S0 + 0x08);
            c.V1 = psm.ReadU16(c.S0 + 0x08);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                psm.WriteU16(c.S0 + 0x08, (ushort)c.V0);
            }
            c.V0 = 0x1F850000;
            c.V0 = psm.ReadU32(c.V0 + 0xA4);
            c.V1 = (uint)(int)(sbyte)psm.ReadU8(c.V0 + 0x5C);
            c.V0 = 0x4;
            bool checkTimer;
            // Taken case by case, checkTimer is true only for signed modes 1, 2, 4 and 12.
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 0x5 ? 1 : 0);
                checkTimer = true;
            } else {
                c.V0 = (uint)((int)c.V1 < 0x5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.V1 < 0x3 ? 1 : 0);
                    c.V0 = 0xC;
                    checkTimer = c.V1 == c.V0;
                } else {
                    c.V0 = (uint)((int)c.V1 < 0x3 ? 1 : 0);
                    checkTimer = c.V0 != 0 && (int)c.V1 > 0;
                }
            }
            if (checkTimer) {
                // When the timer has reached 0, func_8004C550 is called with A0=0x28,
                // A1=[state+0x8C]+0x28, A2=state+0x10 and A3=state+0x24. A nonzero result calls
                // func_80046E14(0xF, 1) and sets bit 2 of state+0x50.
                c.V0 = (uint)(int)(short)psm.ReadU16(c.S0 + 0x08);
                if (c.V0 != 0) {
                    c.S0 = 0x1F850000;
                } else {
                    c.S0 = 0x1F850000;
                    c.A3 = psm.ReadU32(c.S0 + 0xA4);
                    c.A0 = 0x28;
                    c.A2 = c.A3 + 0x10;
                    c.A1 = psm.ReadU32(c.A3 + 0x8C);
                    c.A3 = c.A3 + 0x24;
                    c.A1 = c.A1 + c.A0;
                    c.RA = 0x800127B0;
                    func_8004C550(c, m);
                    if (c.V0 == 0) {
                        c.A0 = 0xF;
                    } else {
                        c.A0 = 0xF;
                        c.A1 = 1;
                        c.RA = 0x800127C0;
                        func_80046E14(c, m);
                        c.V1 = psm.ReadU32(c.S0 + 0xA4);
                        c.V0 = psm.ReadU32(c.V1 + 0x50);
                        c.V0 = (c.V0 | 2);
                        psm.WriteU32(c.V1 + 0x50, c.V0);
                    }
                }
            }
        }
        // This epilogue matches the 0x28-byte frame and its slots at +0x18..+0x20.
        // func_80012600_ps relies on that same layout.
        c.RA = psm.ReadU32(c.SP + 0x20);
        c.S1 = psm.ReadU32(c.SP + 0x1C);
        c.S0 = psm.ReadU32(c.SP + 0x18);
        c.SP += 0x28;
    }

    /// <summary>
    /// Starts at the mode-0xB comparison inside the func_80012400 sequence. The caller must already
    /// hold V1 = mode and V0 = 0xB, A1 = the cached record pointer, S0 = the sub-record, and SP = a
    /// 0x28-byte frame with RA/S1/S0 saved at +0x20/+0x1C/+0x18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_ps(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        bool skipTail = false;
        c.A0 = psm.ReadU32(c.A1 + 0x04);
        // Equal values give the same early exit as in func_80012400: the value is halved and the
        // remaining stages are skipped, but the frame is still released.
        if (c.V1 != c.V0) {
            c.V0 = c.A0 >> 1;
        } else {
            c.V0 = c.A0 >> 1;
            psm.WriteU32(c.A1 + 0x04, c.V0);
            skipTail = true;
        }
        if (!skipTail) {
            // From here on, the steps are the same as the +4 adjustment, flash counter, timer and
            // flag stages of func_80012400, in the same order.
            c.V0 = (uint)(int)(short)psm.ReadU16(c.S0 + 0x04);
            c.V1 = psm.ReadU16(c.S0 + 0x04);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1;
                if ((int)c.A0 > 0) {
                    c.A0 -= 0x2AAA;
                }
            } else {
                c.V0 = c.V1 - 1;
                c.A0 += 0x2000;
                psm.WriteU16(c.S0 + 0x04, (ushort)c.V0);
            }
            if ((int)c.A0 < 0) {
                c.V0 = psm.ReadU32(c.S0 + 0x14);
                psm.WriteU32(c.V0 + 0x04, 0);
            } else {
                c.V0 = psm.ReadU32(c.S0 + 0x14);
                psm.WriteU32(c.V0 + 0x04, c.A0);
            }
            c.S1 = 0x1F850000;
            c.V1 = psm.ReadU32(c.S1 + 0xA4);
            c.V0 = psm.ReadU32(c.V1 + 0x48);
            c.V0 = c.V0 & 0x2000;
            if (c.V0 != 0) {
                c.V0 = psm.ReadU8(c.V1 + 0x5C);
                c.V0 -= 0x4;
                c.V0 = (uint)(c.V0 < 0x2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x1F850000;
                } else {
                    c.V0 = 0x1F850000;
                    c.RA = 0x8001269C;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x1F;
                    if (c.V0 != 0) {
                        c.V0 = 0x1F850000;
                    } else {
                        c.V0 = 0x1F850000;
                        c.V0 = psm.ReadU32(c.S1 + 0xA4);
                        c.V1 = psm.ReadU32(c.V0 + 0x80);
                        c.V0 = psm.ReadU32(c.V1);
                        c.V0 = c.V0|0x1000;
                        psm.WriteU32(c.V1, c.V0);
                        c.V0 = 0x1F850000;
                    }
                }
                c.V1 = psm.ReadU16(c.S0 + 0x06);
                c.V0 = psm.ReadU32(c.V0 + 0xA4);
                c.V1 = c.V1 + 0x1;
                psm.WriteU16(c.S0 + 0x06, (ushort)c.V1);
                c.V0 = psm.ReadU32(c.V0 + 0x84);
                c.V0 = psm.ReadU8(c.V0);
                if (c.V0 != 0) {
                    c.A0 = 0;
                } else {
                    c.A0 = 0;
                    c.A1 = c.SP + 0x10;
                    c.V0 = 0x800E0000;
                    c.V0 -= 0x2B28;
                    c.V1 <<= 5;
                    c.V1 &= 0xE0;
                    c.V1 += c.V0;
                    c.V0 = psm.ReadU32(c.V1);
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    psm.WriteU8(c.SP + 0x12, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x11, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x10, (byte)c.V0);
                    c.RA = 0x80012728;
                    func_8004B54C(c, m);
                }
            }
            c.V0 = (uint)(int)(short)psm.ReadU16(c.S0 + 0x08);
            c.V1 = psm.ReadU16(c.S0 + 0x08);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                psm.WriteU16(c.S0 + 0x08, (ushort)c.V0);
            }
            c.V0 = 0x1F850000;
            c.V0 = psm.ReadU32(c.V0 + 0xA4);
            c.V1 = (uint)(int)(sbyte)psm.ReadU8(c.V0 + 0x5C);
            c.V0 = 0x4;
            bool checkTimer;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 0x5 ? 1 : 0);
                checkTimer = true;
            } else {
                c.V0 = (uint)((int)c.V1 < 0x5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.V1 < 0x3 ? 1 : 0);
                    c.V0 = 0xC;
                    checkTimer = c.V1 == c.V0;
                } else {
                    c.V0 = (uint)((int)c.V1 < 0x3 ? 1 : 0);
                    checkTimer = c.V0 != 0 && (int)c.V1 > 0;
                }
            }
            if (checkTimer) {
                c.V0 = (uint)(int)(short)psm.ReadU16(c.S0 + 0x08);
                if (c.V0 != 0) {
                    c.S0 = 0x1F850000;
                } else {
                    c.S0 = 0x1F850000;
                    c.A3 = psm.ReadU32(c.S0 + 0xA4);
                    c.A0 = 0x28;
                    c.A2 = c.A3 + 0x10;
                    c.A1 = psm.ReadU32(c.A3 + 0x8C);
                    c.A3 = c.A3 + 0x24;
                    c.A1 = c.A1 + c.A0;
                    c.RA = 0x800127B0;
                    func_8004C550(c, m);
                    if (c.V0 == 0) {
                        c.A0 = 0xF;
                    } else {
                        c.A0 = 0xF;
                        c.A1 = 1;
                        c.RA = 0x800127C0;
                        func_80046E14(c, m);
                        c.V1 = psm.ReadU32(c.S0 + 0xA4);
                        c.V0 = psm.ReadU32(c.V1 + 0x50);
                        c.V0 = (c.V0 | 2);
                        psm.WriteU32(c.V1 + 0x50, c.V0);
                    }
                }
            }
        }
        // Pops a frame this method never pushed, so calling it without that caller-built frame
        // would corrupt SP, RA, S0 and S1.
        c.RA = psm.ReadU32(c.SP + 0x20);
        c.S1 = psm.ReadU32(c.SP + 0x1C);
        c.S0 = psm.ReadU32(c.SP + 0x18);
        c.SP += 0x28;
    }

    /// <summary>
    /// Runs only when byte [[state+0xC]+6] is zero. It gets a 3-word result from func_800A4880,
    /// offsets it by the source record, copies that record's transform fields into a second record,
    /// and passes the sums to func_800485EC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800127EC(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = 0x1F850000;
        c.V1 = psm.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x28;
        psm.WriteU32(c.SP + 0x24, c.RA);
        psm.WriteU32(c.SP + 0x20, c.S0);
        c.V0 = psm.ReadU32(c.V1 + 0x0C);
        c.V0 = psm.ReadU8(c.V0 + 0x6);
        c.S0 = psm.ReadU32(c.V1 + 0x90);
        if (c.V0 != 0) {
            c.A1 = 0x80020000;
        } else {
            c.A1 = 0x80020000;
            // A1 = 0x8001BBD4, which is 8 bytes below the 16-byte table used by func_80012400. A2
            // points to three words at SP+0x10..0x18 that receive the callee's output.
            c.A1 -= 0x442C;
            c.A0 = psm.ReadU32(c.S0 + 0x0C);
            c.A2 = c.SP + 0x10;
            c.RA = 0x80012828;
            MediEvil_game.func_800A4880(c, m);
            c.V1 = psm.ReadU32(c.S0 + 0x0C);
            c.V0 = psm.ReadU32(c.SP + 0x10);
            c.V1 = psm.ReadU32(c.V1 + 0x14);
            // Each output word gets the matching word at source+0x14, +0x18 or +0x1C added to it,
            // with unsigned wraparound on overflow.
            c.V0 = c.V0 + c.V1;
            psm.WriteU32(c.SP + 0x10, c.V0);
            c.V1 = psm.ReadU32(c.S0 + 0x0C);
            c.V0 = psm.ReadU32(c.SP + 0x14);
            c.V1 = psm.ReadU32(c.V1 + 0x18);
            c.V0 = c.V0 + c.V1;
            psm.WriteU32(c.SP + 0x14, c.V0);
            c.V1 = psm.ReadU32(c.S0 + 0x0C);
            c.V0 = psm.ReadU32(c.SP + 0x18);
            c.V1 = psm.ReadU32(c.V1 + 0x1C);
            c.V0 = c.V0 + c.V1;
            psm.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = psm.ReadU32(c.S0 + 0x0C);
            c.V1 = psm.ReadU32(c.S0 + 0x10);
            c.V0 = psm.ReadU32(c.V0);
            // Copies words +0, +4, +8 and +0xC and halfword +0x10 of the source record at S0+0xC
            // into the destination record at S0+0x10, at offsets +0x10..+0x20.
            psm.WriteU32(c.V1 + 0x10, c.V0);
            c.V0 = psm.ReadU32(c.S0 + 0x0C);
            c.V1 = psm.ReadU32(c.S0 + 0x10);
            c.V0 = psm.ReadU32(c.V0 + 0x4);
            psm.WriteU32(c.V1 + 0x14, c.V0);
            c.V0 = psm.ReadU32(c.S0 + 0x0C);
            c.V1 = psm.ReadU32(c.S0 + 0x10);
            c.V0 = psm.ReadU32(c.V0 + 0x8);
            psm.WriteU32(c.V1 + 0x18, c.V0);
            c.V0 = psm.ReadU32(c.S0 + 0x0C);
            c.V1 = psm.ReadU32(c.S0 + 0x10);
            c.V0 = psm.ReadU32(c.V0 + 0xC);
            psm.WriteU32(c.V1 + 0x1C, c.V0);
            c.V0 = psm.ReadU32(c.S0 + 0x0C);
            c.V1 = psm.ReadU32(c.S0 + 0x10);
            c.V0 = psm.ReadU16(c.V0 + 0x10);
            psm.WriteU16(c.V1 + 0x20, (ushort)c.V0);
            c.A0 = psm.ReadU32(c.S0 + 0x10);
            c.RA = 0x800128E0;
            // func_800485EC always runs between func_80047F60 and func_80047F98, receiving the
            // three sums and A3 = 0. The three calls must stay in this order.
            func_80047F60(c, m);
            c.A0 = psm.ReadU32(c.SP + 0x10);
            c.A1 = psm.ReadU32(c.SP + 0x14);
            c.A2 = psm.ReadU32(c.SP + 0x18);
            c.A3 = 0;
            c.RA = 0x800128F4;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 0x800128FC;
            func_80047F98(c, m);
        }
        c.RA = psm.ReadU32(c.SP + 0x24);
        c.S0 = psm.ReadU32(c.SP + 0x20);
        c.SP += 0x28;
    }

    /// <summary>
    /// Starts at the final halfword copy of func_800127EC. The caller must supply V1 = destination
    /// record, V0 = the halfword, S0 = sub-record, the three sums at SP+0x10..0x18, and saved RA/S0
    /// at SP+0x24/+0x20 in a 0x28-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_ps(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        psm.WriteU16(c.V1 + 0x20, (ushort)c.V0);
        c.A0 = psm.ReadU32(c.S0 + 0x10);
        c.RA = 0x800128E0;
        func_80047F60(c, m);
        c.A0 = psm.ReadU32(c.SP + 0x10);
        c.A1 = psm.ReadU32(c.SP + 0x14);
        c.A2 = psm.ReadU32(c.SP + 0x18);
        c.A3 = 0;
        c.RA = 0x800128F4;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 0x800128FC;
        func_80047F98(c, m);
        c.RA = psm.ReadU32(c.SP + 0x24);
        c.S0 = psm.ReadU32(c.SP + 0x20);
        c.SP += 0x28;
    }

    /// <summary>
    /// Calls func_800403E0 with the caller's arguments unchanged, keeps RA in an 0x18-byte frame
    /// across the call, and returns 0 in V0 whatever the callee produced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001290C_ps(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP -= 0x18;
        psm.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 0x8001291C;
        MediEvil_game.func_800403E0(c, m);
        c.RA = psm.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP += 0x18;
    }

    /// <summary>
    /// Calls func_8004C550 with the same arguments as the timer check in func_80012400. A nonzero
    /// result resets a countdown at state+0x62. A run of zero results counts it down and eventually
    /// reloads the S0+8 timer that func_80012400 decrements.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001292C_ps(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.SP -= 0x20;
        psm.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x1F850000;
        c.V0 = psm.ReadU32(c.S0 + 0xA4);
        c.A0 = 0x28;
        psm.WriteU32(c.SP + 0x18, c.RA);
        psm.WriteU32(c.SP + 0x14, c.S1);
        c.A2 = c.V0 + 0x10;
        c.A3 = c.V0 + 0x24;
        c.A1 = psm.ReadU32(c.V0 + 0x8C);
        c.S1 = psm.ReadU32(c.V0 + 0x90);
        c.A1 = c.A1 + c.A0;
        c.RA = 0x80012960;
        MediEvil_game.func_8004C550(c, m);
        // A zero result decrements halfword state+0x62. Shifting it left by 16 tests its sign as a
        // 16-bit value: starting from 22, the first 22 zero results leave it at 0 or above, and
        // each of them sets bit 0x2000.
        if (c.V0 == 0) {
            c.V0 = 0x0;
            c.V1 = psm.ReadU32(c.S0 + 0xA4);
            c.V0 = psm.ReadU16(c.V1 + 0x62);
            c.V0 = c.V0 - 0x1;
            psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.V0 <<= 16;
            if ((int)c.V0 >= 0) {
                c.V0 = 0x10;
                c.V0 = psm.ReadU32(c.V1 + 0x80);
                c.V1 = psm.ReadU32(c.V0);
                c.V1 |= 0x2000;
                psm.WriteU32(c.V0, c.V1);
                c.V0 = 0x0;
            } else {
                // The 23rd consecutive zero result wraps the counter to 0xFFFF. The reload below
                // happens only if byte +0x5C of the record at state+0x74 is 0x10, and that byte is
                // then cleared so the reload happens once.
                c.V0 = 0x10;
                c.A0 = psm.ReadU32(c.V1 + 0x74);
                c.V1 = (uint)((int)(sbyte)psm.ReadU8(c.A0 + 0x5C));
                if (c.V1 != c.V0) {
                    c.V0 = 0x0;
                } else {
                    c.V0 = 0x0;
                    psm.WriteU8(c.A0 + 0x5C, 0);
                    c.RA = 0x800129D8;
                    MediEvil_game.func_800A43B8(c, m);
                    // Multiplying by 0x88888889, adding the input and shifting right by 4 computes
                    // input/30 for signed values, and subtracting 30*q leaves the remainder. For
                    // example, 75 gives q=2 and remainder 15, so 25 is stored; non-negative inputs
                    // give 10..39.
                    c.V1 = 0x88890000;
                    c.V1 |= 0x8889;
                    long mv1 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mv1;
                    c.HI = (uint)(mv1 >> 32);
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.T0 = c.HI;
                    c.A0 = c.T0 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 4);
                    c.A0 = c.A0 - c.V1;
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 - c.A0;
                    c.V1 <<= 1;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 + 0xA;
                    psm.WriteU16(c.S1 + 0x8, (ushort)c.V0);
                    c.RA = 0x80012A14;
                    MediEvil_game.func_80046F04(c, m);
                    c.V0 = 0x0;
                }
            }
        } else {
            // A nonzero result sets bit 0x2000 in the word at [state+0x80] and reloads state+0x62
            // with 0x16 (22), which restarts the zero-result countdown. V0 is 0 on every path.
            c.V0 = 0x0;
            c.A1 = psm.ReadU32(c.S0 + 0xA4);
            c.A0 = psm.ReadU32(c.A1 + 0x80);
            c.V1 = psm.ReadU32(c.A0);
            c.V1 |= 0x2000;
            psm.WriteU32(c.A0, c.V1);
            c.V1 = 0x16;
            psm.WriteU16(c.A1 + 0x62, (ushort)c.V1);
        }
        c.RA = psm.ReadU32(c.SP + 0x18);
        c.S1 = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }
}
