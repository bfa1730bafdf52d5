/*
 * Run a per-frame countdown for a timed state and keep its status flags up to date, reset that
 * state's flags and fields when it starts, and build a list of 8-byte code/parameter entries from
 * those flags. The state lives in a block whose address is the word at GP+0x568 and in a record
 * whose address is the word at 0x1F800000+0xa4. func_8006A6A0 sets up that state, including bit
 * 0x4000000 of block+0x674, and func_8006A354 or func_8006A388 clears that bit again at the end of
 * each update. func_8006A77C picks the pending code held at block+0x678, and func_8006A7D8 emits
 * that code as its first entry and resets it to 0xff.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Calls func_800699B0, resets the record through func_8006A5F0 and clears bit 0x10 of
    /// record+0x50, then runs the same update steps as func_8006A388. The caller must already have
    /// set S4 and S5 and pushed the 64-byte frame that the epilogue pops, because nothing here
    /// allocates it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A354(CpuContext c, IMemory m) {

    PSMemory mem = (PSMemory)m;
    c.RA = 0x8006A35C;
    func_800699B0(c, m);
    c.A0 = 0x1F800000;
    // A0 is the record pointer, so func_8006A5F0 resets the same record whose flags are changed
    // next.
    c.A0 = mem.ReadU32(c.A0 + 0xa4);
    c.RA = 0x8006A36C;
    func_8006A5F0(c, m);
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    c.V1 = mem.ReadU32(c.V0 + 0x50);
    c.A0 = 0xFFFFFFEF;
    c.V1 = c.V1 & c.A0;
    mem.WriteU32(c.V0 + 0x50, c.V1);
    c.V0 = mem.ReadU32(c.GP + 0x568);

    c.V0 = mem.ReadU16(c.V0 + 0x6a0);

    // Continues only when S4 equals the halfword at block+0x6a0 or S4 is 8. Otherwise it jumps to
    // func_80069D04 without setting RA and returns right away, so none of the later flag updates
    // run.
    if (c.S4 == c.V0) {
        c.V0 = 0x8;
    } else {
        c.V0 = 0x8;

        if (c.S4 != c.V0) {
            func_80069D04(c, m);
            return;
        }
    }
    c.A0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.A0 + 0x694);

    // block+0x694 counts down once per call. A value that is already 0 or below is left unchanged
    // in memory. When the value drops from 1 to 0, the expiry branch runs. When it is still above
    // 0 after the decrement, the active branch runs.
    if ((int)c.V0 <= 0) {
        c.V0 = c.V0 - 0x1;
    } else {
        c.V0 = c.V0 - 0x1;

        if ((int)c.V0 <= 0) {
            mem.WriteU32(c.A0 + 0x694, c.V0);
        } else {
            mem.WriteU32(c.A0 + 0x694, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x670);
            c.V0 = c.V0 & 0x2000;

            // While bit 0x2000 of block+0x670 is clear and S5+0x5c4 holds no object, one is
            // created with func_8002BF28 and its pointer is stored there. Two more calls follow,
            // passing 0xa0002 and then 0x63 with three zero arguments and a zero stack argument.
            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.S5 + 0x5c4);

                if (c.V0 != 0) {
                    c.A0 = 0x800E0000;
                }
                else {
                    c.A0 = 0x800E0000;
                    c.A1 = 0x800F0000;
                    c.A1 = c.A1 - 0x23ac;
                    c.A2 = 0x800F0000;
                    c.A2 = c.A2 - 0x23a4;
                    c.A0 = c.A0 - 0x3a5c;
                    c.RA = 0x8006A404;
                    func_8002BF28(c, m);
                    c.A0 = 0xa0000;
                    c.A0 = c.A0 | 0x2;
                    mem.WriteU32(c.S5 + 0x5c4, c.V0);
                    c.RA = 0x8006A414;
                    func_80080180(c, m);
                    c.A0 = 0x63;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    mem.WriteU32(c.SP + 0x10, 0x0);
                    c.RA = 0x8006A42C;
                    func_80066E28(c, m);
                }
            }
            // Copies three halfwords from the record (+0x24/+0x28/+0x2c) and three from S5
            // (+0x12c/+0x130/+0x134) into GP+0x680..0x68c.
            c.A1 = 0x1F800000;
            c.A1 = mem.ReadU32(c.A1 + 0xa4);
            c.V1 = mem.ReadU32(c.GP + 0x568);
            c.V0 = mem.ReadU16(c.A1 + 0x24);
            mem.WriteU16(c.GP + 0x680, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A1 + 0x28);
            mem.WriteU16(c.GP + 0x682, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A1 + 0x2c);
            mem.WriteU16(c.GP + 0x684, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S5 + 0x12c);
            mem.WriteU16(c.GP + 0x688, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S5 + 0x130);
            mem.WriteU16(c.GP + 0x68a, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S5 + 0x134);
            c.A0 = 0x88880000;
            mem.WriteU16(c.GP + 0x68c, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x694);
            c.A0 = c.A0 | 0x8889;
            c.V0 = c.V0 << 16;
            // Multiplies by 0x88888889, keeps the high word, adds the original, shifts right by 4
            // and subtracts the sign bit. Together these steps divide (count<<16) by 30, rounding
            // toward zero. For example, a count of 3 gives 196608/30 = 6553.
            long tmp_0 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)tmp_0;
            c.HI = (uint)(tmp_0 >> 32);
            c.T2 = c.HI;
            c.V1 = c.T2 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = c.V1 - c.V0;
            c.V1 = mem.ReadU32(c.S5 + 0x5c4);
            // 6553>>7 = 51 is stored as a halfword at object+8. 6553+0x10000 = 72089 is stored at
            // word +0x6c of the record's +0x80 object, and func_8007A7D8 later reads that value.
            c.V0 = (uint)((int)c.A0 >> 7);
            mem.WriteU16(c.V1 + 0x8, (ushort)c.V0);
            c.V0 = 0x10000;
            c.V1 = mem.ReadU32(c.A1 + 0x80);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V1 + 0x6c, c.V0);
            goto timer_done;
        }
        // On expiry, clears bit 0x2000 of block+0x674. If an object is held, it sets bit 0x8 and
        // clears bit 0x1 of the object's +0x1c word, then sets the pointer to zero so that the
        // next active phase creates a new object.
        c.V0 = mem.ReadU32(c.A0 + 0x674);
        c.V1 = 0xFFFFDFFF;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 0x674, c.V0);
        c.V1 = mem.ReadU32(c.S5 + 0x5c4);

        if (c.V1 != 0) {
            c.V0 = mem.ReadU32(c.V1 + 0x1c);
            c.V0 = c.V0 | 0x8;
            mem.WriteU32(c.V1 + 0x1c, c.V0);
            c.A0 = mem.ReadU32(c.S5 + 0x5c4);
            c.V0 = mem.ReadU32(c.A0 + 0x1c);
            c.V1 = 0xFFFFFFFE;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 0x1c, c.V0);
            mem.WriteU32(c.S5 + 0x5c4, 0x0);
        }
        timer_done:
        c.A0 = mem.ReadU32(c.GP + 0x568);
    }
    // func_8006CD00 runs only when block+0x65c is above 0x10000 (signed) and none of bits
    // 0x1fe0000 are set in block+0x674.
    c.V1 = mem.ReadU32(c.A0 + 0x65c);
    c.V0 = 0x10000;
    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;

    if (c.V0 == 0) {
        c.V1 = 0x1fe0000;
    } else {
        c.V1 = 0x1fe0000;
        c.V0 = mem.ReadU32(c.A0 + 0x674);
        c.V0 = c.V0 & c.V1;

        if (c.V0 == 0) {
            c.RA = 0x8006A548;
            func_8006CD00(c, m);
        }
    }
    c.V1 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V1 + 0x67c);

    // Sets bit 0x200 of the word at 0x800F0000-0x11e4+8 when block+0x67c is nonzero or bit
    // 0x100000 is set in word +0x50 of the object at block+0x530. Otherwise it clears that bit.
    if (c.V0 == 0) {
        c.V0 = mem.ReadU32(c.V1 + 0x530);
        c.V0 = mem.ReadU32(c.V0 + 0x50);
        c.V1 = 0x100000;
        c.V0 = c.V0 & c.V1;

        if (c.V0 == 0) {
            c.V0 = 0x800F0000;
            goto clear_bit;
        }
        c.V0 = 0x800F0000;
    }
    c.V1 = 0x800F0000;
    c.V1 = c.V1 - 0x11e4;
    c.V0 = mem.ReadU32(c.V1 + 0x8);
    c.V0 = c.V0 | 0x200;
    mem.WriteU32(c.V1 + 0x8, c.V0);
    goto mask_flags;
    clear_bit:
    c.V0 = c.V0 - 0x11e4;
    c.V1 = mem.ReadU32(c.V0 + 0x8);
    c.A0 = 0xFFFFFDFF;
    c.V1 = c.V1 & c.A0;
    mem.WriteU32(c.V0 + 0x8, c.V1);
    mask_flags:
    c.A0 = mem.ReadU32(c.GP + 0x568);
    // Mask 0xFBFFFFFF clears bit 0x4000000 of block+0x674, which func_8006A6A0 set.
    c.V1 = 0xFBFF0000;
    c.V0 = mem.ReadU32(c.A0 + 0x674);
    c.V1 = c.V1 | 0xffff;
    c.V0 = c.V0 & c.V1;
    mem.WriteU32(c.A0 + 0x674, c.V0);
    // Restores RA and S0–S7 from offsets 0x18–0x38 of the caller's frame and pops 64 bytes.
    c.RA = mem.ReadU32(c.SP + 0x38);
    c.S7 = mem.ReadU32(c.SP + 0x34);
    c.S6 = mem.ReadU32(c.SP + 0x30);
    c.S5 = mem.ReadU32(c.SP + 0x2c);
    c.S4 = mem.ReadU32(c.SP + 0x28);
    c.S3 = mem.ReadU32(c.SP + 0x24);
    c.S2 = mem.ReadU32(c.SP + 0x20);
    c.S1 = mem.ReadU32(c.SP + 0x1c);
    c.S0 = mem.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 64;
    return;
    }

    /// <summary>
    /// Enters at the state check with S4, S5 and the caller's 64-byte frame already in place. It
    /// skips func_800699B0, func_8006A5F0 and the clearing of bit 0x10 of record+0x50, then runs
    /// the same steps as func_8006A354.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A388(CpuContext c, IMemory m) {

    PSMemory mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.GP + 0x568);

    c.V0 = mem.ReadU16(c.V0 + 0x6a0);

    if (c.S4 == c.V0) {
        c.V0 = 0x8;
    } else {
        c.V0 = 0x8;

        if (c.S4 != c.V0) {
            func_80069D04(c, m);
            return;
        }
    }
    c.A0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.A0 + 0x694);

    if ((int)c.V0 <= 0) {
        c.V0 = c.V0 - 0x1;
    } else {
        c.V0 = c.V0 - 0x1;

        if ((int)c.V0 <= 0) {
            mem.WriteU32(c.A0 + 0x694, c.V0);
        } else {
            mem.WriteU32(c.A0 + 0x694, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x670);
            c.V0 = c.V0 & 0x2000;

            if (c.V0 == 0) {
                c.V0 = mem.ReadU32(c.S5 + 0x5c4);

                if (c.V0 != 0) {
                    c.A0 = 0x800E0000;
                }
                else {
                    c.A0 = 0x800E0000;
                    c.A1 = 0x800F0000;
                    c.A1 = c.A1 - 0x23ac;
                    c.A2 = 0x800F0000;
                    c.A2 = c.A2 - 0x23a4;
                    c.A0 = c.A0 - 0x3a5c;
                    c.RA = 0x8006A404;
                    func_8002BF28(c, m);
                    c.A0 = 0xa0000;
                    c.A0 = c.A0 | 0x2;
                    mem.WriteU32(c.S5 + 0x5c4, c.V0);
                    c.RA = 0x8006A414;
                    func_80080180(c, m);
                    c.A0 = 0x63;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    mem.WriteU32(c.SP + 0x10, 0x0);
                    c.RA = 0x8006A42C;
                    func_80066E28(c, m);
                }
            }
            c.A1 = 0x1F800000;
            c.A1 = mem.ReadU32(c.A1 + 0xa4);
            c.V1 = mem.ReadU32(c.GP + 0x568);
            c.V0 = mem.ReadU16(c.A1 + 0x24);
            mem.WriteU16(c.GP + 0x680, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A1 + 0x28);
            mem.WriteU16(c.GP + 0x682, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A1 + 0x2c);
            mem.WriteU16(c.GP + 0x684, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S5 + 0x12c);
            mem.WriteU16(c.GP + 0x688, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S5 + 0x130);
            mem.WriteU16(c.GP + 0x68a, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S5 + 0x134);
            c.A0 = 0x88880000;
            mem.WriteU16(c.GP + 0x68c, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x694);
            c.A0 = c.A0 | 0x8889;
            c.V0 = c.V0 << 16;
            // The same divide by 30 as in func_8006A354. A count of 3 gives 6553.
            long tmp_0 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)tmp_0;
            c.HI = (uint)(tmp_0 >> 32);
            c.T2 = c.HI;
            c.V1 = c.T2 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 4);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = c.V1 - c.V0;
            c.V1 = mem.ReadU32(c.S5 + 0x5c4);
            c.V0 = (uint)((int)c.A0 >> 7);
            mem.WriteU16(c.V1 + 0x8, (ushort)c.V0);
            c.V0 = 0x10000;
            c.V1 = mem.ReadU32(c.A1 + 0x80);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.V1 + 0x6c, c.V0);
            goto timer_done;
        }
        c.V0 = mem.ReadU32(c.A0 + 0x674);
        c.V1 = 0xFFFFDFFF;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 0x674, c.V0);
        c.V1 = mem.ReadU32(c.S5 + 0x5c4);

        if (c.V1 != 0) {
            c.V0 = mem.ReadU32(c.V1 + 0x1c);
            c.V0 = c.V0 | 0x8;
            mem.WriteU32(c.V1 + 0x1c, c.V0);
            c.A0 = mem.ReadU32(c.S5 + 0x5c4);
            c.V0 = mem.ReadU32(c.A0 + 0x1c);
            c.V1 = 0xFFFFFFFE;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 0x1c, c.V0);
            mem.WriteU32(c.S5 + 0x5c4, 0x0);
        }
        timer_done:
        c.A0 = mem.ReadU32(c.GP + 0x568);
    }
    c.V1 = mem.ReadU32(c.A0 + 0x65c);
    c.V0 = 0x10000;
    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;

    if (c.V0 == 0) {
        c.V1 = 0x1fe0000;
    } else {
        c.V1 = 0x1fe0000;
        c.V0 = mem.ReadU32(c.A0 + 0x674);
        c.V0 = c.V0 & c.V1;

        if (c.V0 == 0) {
            c.RA = 0x8006A548;
            func_8006CD00(c, m);
        }
    }
    c.V1 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V1 + 0x67c);

    if (c.V0 == 0) {
        c.V0 = mem.ReadU32(c.V1 + 0x530);
        c.V0 = mem.ReadU32(c.V0 + 0x50);
        c.V1 = 0x100000;
        c.V0 = c.V0 & c.V1;

        if (c.V0 == 0) {
            c.V0 = 0x800F0000;
            goto clear_bit;
        }
        c.V0 = 0x800F0000;
    }
    c.V1 = 0x800F0000;
    c.V1 = c.V1 - 0x11e4;
    c.V0 = mem.ReadU32(c.V1 + 0x8);
    c.V0 = c.V0 | 0x200;
    mem.WriteU32(c.V1 + 0x8, c.V0);
    goto mask_flags;
    clear_bit:
    c.V0 = c.V0 - 0x11e4;
    c.V1 = mem.ReadU32(c.V0 + 0x8);
    c.A0 = 0xFFFFFDFF;
    c.V1 = c.V1 & c.A0;
    mem.WriteU32(c.V0 + 0x8, c.V1);
    mask_flags:
    c.A0 = mem.ReadU32(c.GP + 0x568);
    c.V1 = 0xFBFF0000;
    c.V0 = mem.ReadU32(c.A0 + 0x674);
    c.V1 = c.V1 | 0xffff;
    c.V0 = c.V0 & c.V1;
    mem.WriteU32(c.A0 + 0x674, c.V0);
    c.RA = mem.ReadU32(c.SP + 0x38);
    c.S7 = mem.ReadU32(c.SP + 0x34);
    c.S6 = mem.ReadU32(c.SP + 0x30);
    c.S5 = mem.ReadU32(c.SP + 0x2c);
    c.S4 = mem.ReadU32(c.SP + 0x28);
    c.S3 = mem.ReadU32(c.SP + 0x24);
    c.S2 = mem.ReadU32(c.SP + 0x20);
    c.S1 = mem.ReadU32(c.SP + 0x1c);
    c.S0 = mem.ReadU32(c.SP + 0x18);
    c.SP = c.SP + 64;
    return;
    }

    /// <summary>
    /// Resets the record in A0. It clears byte +0x21 of the object reached through record+0x74 and
    /// then +0x60. It masks word +0x50 with 0x840FFFFF and word +0x54 with 0xF801FFFE, and clears
    /// bit 0x100 of the word at 0x800F0000-0x11e4+8. It also clears bytes 0x36, 0x37 and 0x5f and
    /// halfword 0x60 of the record at 0x1F800000+0xa4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A5F0(CpuContext c, IMemory m) {

    PSMemory mem = (PSMemory)m;
    c.A2 = 0x840F0000;
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    c.A2 = c.A2 | 0xffff;
    c.V0 = mem.ReadU32(c.V0 + 0x74);
    c.A1 = 0xF8010000;
    c.V0 = mem.ReadU32(c.V0 + 0x60);
    c.A1 = c.A1 | 0xfffe;
    mem.WriteU8(c.V0 + 0x21, (byte)0);
    c.V0 = mem.ReadU32(c.A0 + 0x50);
    c.V1 = mem.ReadU32(c.A0 + 0x54);
    c.V0 = c.V0 & c.A2;
    c.V1 = c.V1 & c.A1;
    mem.WriteU32(c.A0 + 0x50, c.V0);
    c.V0 = 0x800F0000;
    c.A1 = c.V0 - 0x11e4;
    mem.WriteU32(c.A0 + 0x54, c.V1);
    // Halfword record+0x58 is set to 1 only when bit 0x80 of the word at 0x800F0000-0x11e4+0x2c is
    // clear. Otherwise it keeps its old value.
    c.V0 = mem.ReadU32(c.A1 + 0x2c);
    c.V0 = c.V0 & 0x80;

    if (c.V0 != 0) {
        c.V0 = 0x1;
    } else {
        c.V0 = 0x1;
        c.V1 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V1 + 0xa4);
        mem.WriteU16(c.V1 + 0x58, (ushort)c.V0);
    }
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    c.V1 = 0xFFFFFEFF;
    mem.WriteU8(c.V0 + 0x36, (byte)0);
    c.V0 = mem.ReadU32(c.A1 + 0x8);
    c.A0 = 0x1F800000;
    c.A0 = mem.ReadU32(c.A0 + 0xa4);
    c.V0 = c.V0 & c.V1;
    mem.WriteU32(c.A1 + 0x8, c.V0);
    mem.WriteU8(c.A0 + 0x37, (byte)0);
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    mem.WriteU8(c.V0 + 0x5f, (byte)0);
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    mem.WriteU16(c.V0 + 0x60, (ushort)0);
    return;
    }

    /// <summary>
    /// Starts the timed state. A0 is kept in S0 as a flag across the calls, and S0 and RA are saved
    /// in the method's own 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A6A0(CpuContext c, IMemory m) {

    PSMemory mem = (PSMemory)m;
    c.SP = c.SP - 24;
    mem.WriteU32(c.SP + 0x10, c.S0);
    c.S0 = c.A0;
    c.A0 = mem.ReadU32(c.GP + 0x568);
    mem.WriteU32(c.SP + 0x14, c.RA);
    c.V1 = mem.ReadU32(c.A0 + 0x694);
    c.V0 = 0x4000000;
    // block+0x674 is overwritten with the single bit 0x4000000, and block+0x670 is zeroed. This
    // clears every other flag that func_8006A7D8 tests in +0x674.
    mem.WriteU32(c.A0 + 0x674, c.V0);
    c.V0 = 0xfff5;
    mem.WriteU32(c.A0 + 0x670, 0);

    // A running countdown is cut to 1, so the next update reaches the expiry branch. A count of 0
    // or below is left as it is.
    if ((int)c.V1 <= 0) {
        mem.WriteU16(c.A0 + 0x6b6, (ushort)c.V0);
    } else {
        mem.WriteU16(c.A0 + 0x6b6, (ushort)c.V0);
        c.V0 = 0x1;
        mem.WriteU32(c.A0 + 0x694, c.V0);
    }
    // Clears bit 0x400000 of record+0x50, so func_8006A7D8 stops adding entry 0xc. It also zeroes
    // the value at +0x6c that func_8006A7D8 shifts into its parameter.
    c.A2 = 0xFFBF0000;
    c.A0 = mem.ReadU32(c.GP + 0x568);
    c.V1 = 0x1F800000;
    c.V1 = mem.ReadU32(c.V1 + 0xa4);
    c.A2 = c.A2 | 0xffff;
    mem.WriteU32(c.A0 + 0x6b8, 0);
    mem.WriteU32(c.A0 + 0x6bc, 0);
    c.V0 = mem.ReadU32(c.V1 + 0x50);
    c.A1 = mem.ReadU32(c.V1 + 0x80);
    c.V0 = c.V0 & c.A2;
    mem.WriteU32(c.V1 + 0x50, c.V0);
    mem.WriteU32(c.A1 + 0x6c, 0);
    mem.WriteU16(c.A0 + 0x69c, (ushort)0);
    c.RA = 0x8006A710;
    func_8006CD00(c, m);
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    c.A0 = mem.ReadU32(c.V0 + 0x24);
    c.A1 = mem.ReadU32(c.V0 + 0x28);
    c.A2 = mem.ReadU32(c.V0 + 0x2c);
    // Passes the record's three words at +0x24/+0x28/+0x2c, with 1 as the fourth argument.
    c.A3 = 1;
    c.RA = 0x8006A730;
    func_800485EC(c, m);
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    // When the signed byte at record+0x36 is -1 or higher, a zero flag in S0 clears block+0x678,
    // and a nonzero flag calls func_8006CD7C instead. Values below -1 skip both.
    c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x36);
    c.V0 = (int)c.V0 < -1 ? 1u : 0u;

    if (c.V0 == 0) {
        if (c.S0 == 0) {
            c.V0 = mem.ReadU32(c.GP + 0x568);
            mem.WriteU32(c.V0 + 0x678, 0);
        } else {
            c.RA = 0x8006A76C;
            func_8006CD7C(c, m);
        }
    }
    c.RA = mem.ReadU32(c.SP + 0x14);
    c.S0 = mem.ReadU32(c.SP + 0x10);
    c.SP = c.SP + 24;
    return;
    }

    /// <summary>
    /// Records A0 as the pending code in block+0x678. 0xff there means nothing is pending, so any
    /// code is accepted in that case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A77C(CpuContext c, IMemory m) {

    PSMemory mem = (PSMemory)m;
    c.A2 = mem.ReadU32(c.GP + 0x568);
    c.A1 = mem.ReadU32(c.A2 + 0x678);
    c.V0 = 0xff;

    if (c.A1 == c.V0) {
        c.A3 = c.A0;
    } else {
        c.A3 = c.A0;
        c.V1 = 0x800E0000;
        c.V1 = c.V1 - 0x102c;
        // Both codes index a table of 4-byte pointers at 0x800E0000-0x102c. The byte at +3 of each
        // entry acts as a rank.
        c.A0 = c.A3 << 2;
        c.A0 = c.A0 + c.V1;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.A0);
        c.A0 = mem.ReadU32(c.V0);
        c.V0 = mem.ReadU8(c.V1 + 0x3);
        c.V1 = mem.ReadU8(c.A0 + 0x3);
        // The new code replaces the pending one unless its rank is lower. Equal ranks replace, so
        // for ranks 2 (new) and 2 (pending) the later code wins.
        c.V0 = c.V0 < c.V1 ? 1u : 0u;

        if (c.V0 != 0) {
            goto done;
        }
    }
    mem.WriteU32(c.A2 + 0x678, c.A3);
    done:
    return;
    }

    /// <summary>
    /// Writes 8-byte entries {code, parameter} to the buffer at A0 and returns their count in V0.
    /// It writes up to ten entries, 80 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006A7D8(CpuContext c, IMemory m) {

    PSMemory mem = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    c.A3 = c.A0;
    c.V0 = mem.ReadU32(c.V0 + 0x80);
    c.V0 = mem.ReadU32(c.V0 + 0x6c);
    c.V1 = mem.ReadU32(c.GP + 0x568);
    // The parameter used by codes 0xa, 4, 7, 8 and 9 is the word at +0x6c of the record's +0x80
    // object shifted right by 8. For example, 72089 gives 281.
    c.A2 = c.V0 >> 8;
    c.V0 = mem.ReadU32(c.V1 + 0x678);
    c.A0 = 0xff;

    // A pending code from func_8006A77C becomes the first entry with parameter 0, and 0xff is
    // restored so the code is emitted only once.
    if (c.V0 == c.A0) {
        c.A1 = c.A3;
    } else {
        c.A1 = c.A3;
        c.A1 = c.A3 + 8;
        mem.WriteU32(c.A3, c.V0);
        mem.WriteU32(c.A3 + 0x4, 0x0);
        mem.WriteU32(c.V1 + 0x678, c.A0);
    }
    c.A0 = 0x1F800000;
    c.A0 = mem.ReadU32(c.A0 + 0xa4);
    c.V0 = mem.ReadU32(c.A0 + 0x50);
    c.V1 = 0x100000;
    c.V0 = c.V0 & c.V1;

    // While bit 0x100000 of record+0x50 is set, entry 0x16 is emitted if the +0x80 object's +0x80
    // word is zero, or if its signed +0x90 halfword minus record+0x28 is 101 or more. Otherwise
    // the flag tests below decide.
    if (c.V0 != 0) {
        c.V1 = mem.ReadU32(c.A0 + 0x80);
        c.V0 = mem.ReadU32(c.V1 + 0x80);

        if (c.V0 == 0) {
            c.V0 = 0x16;
            goto emit_entry;
        }
        c.V0 = 0x16;
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x90);
        c.V1 = mem.ReadU32(c.A0 + 0x28);
        c.V0 = c.V0 - c.V1;
        c.V0 = (int)c.V0 < 0x65 ? 1u : 0u;

        if (c.V0 == 0) {
            c.V0 = 0x16;
            goto emit_entry;
        }
        c.V0 = 0x16;
    }
    c.V1 = mem.ReadU32(c.GP + 0x568);
    c.V0 = 0x1fe0000;
    c.V1 = mem.ReadU32(c.V1 + 0x66c);
    c.V0 = c.V0 | 0x1de7;
    c.V0 = c.V1 & c.V0;

    // If none of the bits in 0x1fe1de7 are set in block+0x66c, a single {0,0} entry is written and
    // every other flag test except the final 0x400000 check is skipped.
    if (c.V0 == 0) {
        c.V0 = c.V1 & 0x2;
        goto emit_zero;
    }
    c.V0 = c.V1 & 0x2;

    // Bit 0x2 adds entry 0x16. It then still goes on to choose one state code.
    if (c.V0 == 0) {
        c.V0 = 0x16;
        goto check_state;
    }
    c.V0 = 0x16;
    emit_entry:
    mem.WriteU32(c.A1, c.V0);
    mem.WriteU32(c.A1 + 0x4, 0x0);
    c.A1 = c.A1 + 8;
    check_state:
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V1 = mem.ReadU32(c.V0 + 0x66c);
    c.V0 = c.V1 & 0x40;

    if (c.V0 == 0) {
        c.V0 = 0xa;
    } else {
        c.V0 = 0xa;
        mem.WriteU32(c.A1, c.V0);
        goto store_param;
    }
    c.V0 = c.V1 & 0x500;

    if (c.V0 == 0) {
        c.V0 = 0x4;
    } else {
        c.V0 = 0x4;
        mem.WriteU32(c.A1, c.V0);
        goto store_param;
    }
    c.V0 = c.V1 & 0x20;

    if (c.V0 == 0) {
        c.V0 = 0x7;
    } else {
        c.V0 = 0x7;
        mem.WriteU32(c.A1, c.V0);
        goto store_param;
    }
    c.V0 = c.V1 & 0x800;

    if (c.V0 != 0) {
        c.V0 = 0x8;
    } else {
        c.V0 = 0x8;
        c.V0 = c.V1 & 0x1000;

        if (c.V0 == 0) {
            c.V0 = 0x9;
            goto check_extra;
        }
        c.V0 = 0x9;
    }
    mem.WriteU32(c.A1, c.V0);
    // Codes 8 and 9 take parameter 0x200 while block+0x6b8 is above zero, and the shifted value
    // otherwise.
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V0 + 0x6b8);

    if ((int)c.V0 <= 0) {
        c.V0 = 0x200;
    } else {
        c.V0 = 0x200;
        mem.WriteU32(c.A1 + 0x4, c.V0);
        goto next_entry;
    }
    store_param:
    mem.WriteU32(c.A1 + 0x4, c.A2);
    next_entry:
    c.A1 = c.A1 + 8;
    check_extra:
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V0 + 0x66c);
    c.V0 = c.V0 & 0x2000;

    if (c.V0 == 0) {
        c.V0 = 0x1b;
    } else {
        c.V0 = 0x1b;
        mem.WriteU32(c.A1, c.V0);
        mem.WriteU32(c.A1 + 0x4, 0x0);
        c.A1 = c.A1 + 8;
    }
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V0 + 0x66c);
    c.V0 = c.V0 & 0x4000;

    if (c.V0 == 0) {
        c.V0 = 0x1e;
    } else {
        c.V0 = 0x1e;
        mem.WriteU32(c.A1, c.V0);
        mem.WriteU32(c.A1 + 0x4, 0x0);
        c.A1 = c.A1 + 8;
    }
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V0 + 0x66c);
    c.V0 = c.V0 & 0x8000;

    if (c.V0 == 0) {
        c.V0 = 0x1d;
    } else {
        c.V0 = 0x1d;
        mem.WriteU32(c.A1, c.V0);
        mem.WriteU32(c.A1 + 0x4, 0x0);
        c.A1 = c.A1 + 8;
    }
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V0 + 0x674);
    c.V1 = 0x10000;
    c.V0 = c.V0 & c.V1;

    if (c.V0 == 0) {
        c.V0 = 0x15;
    } else {
        c.V0 = 0x15;
        mem.WriteU32(c.A1, c.V0);
        mem.WriteU32(c.A1 + 0x4, 0x0);
        c.A1 = c.A1 + 8;
    }
    // When any of bits 0x1fe0000 are set, the code is read from two tables. The first is indexed
    // by block+0xc with a 48-byte stride (x*3*16) at 0x800E0000-0xcfc. The second is the list at
    // +0x24 of that entry, indexed by block+0x658 with a 12-byte stride, and the code is the
    // halfword at +2 of that element.
    c.A2 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.A2 + 0x66c);
    c.V1 = 0x1fe0000;
    c.V0 = c.V0 & c.V1;

    if (c.V0 == 0) {
        c.V0 = 0x800E0000;
    } else {
        c.V0 = 0x800E0000;
        c.A0 = mem.ReadU32(c.A2 + 0xc);
        c.V0 = c.V0 - 0xcfc;
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 4;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.A2 + 0x658);
        c.V1 = mem.ReadU32(c.V1 + 0x24);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU16(c.V0 + 0x2);
        mem.WriteU32(c.A1 + 0x4, 0x0);
        mem.WriteU32(c.A1, c.V0);
        c.A1 = c.A1 + 8;
    }
    // Bit 0x1 adds entry 0x14.
    c.V0 = mem.ReadU32(c.GP + 0x568);
    c.V0 = mem.ReadU32(c.V0 + 0x66c);
    c.V0 = c.V0 & 0x1;

    if (c.V0 == 0) {
        c.V0 = 0x14;
        goto check_final;
    }
    c.V0 = 0x14;
    mem.WriteU32(c.A1, c.V0);
    goto finish_entry;
    emit_zero:
    mem.WriteU32(c.A1, 0);
    finish_entry:
    mem.WriteU32(c.A1 + 0x4, 0x0);
    c.A1 = c.A1 + 8;
    check_final:
    c.V0 = 0x1F800000;
    c.V0 = mem.ReadU32(c.V0 + 0xa4);
    c.V0 = mem.ReadU32(c.V0 + 0x50);
    c.V1 = 0x400000;
    c.V0 = c.V0 & c.V1;

    if (c.V0 != 0) {
        c.V0 = 0xc;
        mem.WriteU32(c.A1, c.V0);
        mem.WriteU32(c.A1 + 0x4, 0x0);
        c.A1 = c.A1 + 8;
    }
    // The byte distance from the buffer start divided by 8 gives the count. Three entries give
    // 24>>3 = 3.
    c.V0 = c.A1 - c.A3;
    c.V0 = (uint)((int)c.V0 >> 3);
    return;
}

}
