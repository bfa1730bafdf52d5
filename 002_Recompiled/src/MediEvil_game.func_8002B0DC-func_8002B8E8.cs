/*
 * Maintains three structures reached from a shared base, computed as 0x800F0000 - 0x1F84: three
 * 44-byte records whose block pointer is at base+0x2c, an 8-byte countdown holder at base+48, and
 * a ten-entry table at base+56. func_8002B0DC builds the records, func_8002B31C starts the first
 * one whose counter is zero, and func_8002B1DC advances every running record once per call.
 * func_8002B2C4 flags the records' objects and passes the block to func_800A42B4. func_8002B44C
 * must run before func_8002B5CC, func_8002B490 and func_8002B568, which all read the holder
 * without checking it. func_8002B83C must likewise run before the table walks in func_8002B878 and
 * func_8002B8E8.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

public static partial class MediEvil_game {
    /// <summary>
    /// Calls func_800A403C with 132 (three records × 44 bytes) and 0, and keeps the returned block
    /// pointer at base+0x2c, where the other record methods read it. It first calls func_8005C354
    /// with a stack buffer. It then passes that same buffer to func_80025BD8 once per record and
    /// keeps each returned object pointer at record+8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B0DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B0DC
        c.SP = (uint)((c.SP - 120));
        c.A0 = (uint)132;
        c.A1 = (uint)0;
        mem.WriteU32((uint)(c.SP + 0x74), c.RA);
        mem.WriteU32((uint)(c.SP + 0x70), c.S4);
        mem.WriteU32((uint)(c.SP + 0x6c), c.S3);
        mem.WriteU32((uint)(c.SP + 0x68), c.S2);
        mem.WriteU32((uint)(c.SP + 0x64), c.S1);
        mem.WriteU32((uint)(c.SP + 0x60), c.S0);
        c.RA = (uint)0x8002B104;
        func_800A403C(c, m);
        // Arguments for func_8005C354: A0 is a fixed address, A1 is the stack buffer at SP+0x20
        // that the loop reuses, A2 is 8 and A3 is 256. The stack words at SP+0x10..0x1c (256, 196,
        // 0, 1) are further arguments.
        c.A0 = (uint)(0x800F0000 - 0x263C);
        c.A1 = (uint)(c.SP + 0x20);
        c.A2 = (uint)8;
        c.S0 = (uint)(0x800F0000 - 0x1F84);
        // The block pointer is stored before S0 is repurposed, and the loop reads it back from
        // base+0x2c.
        mem.WriteU32((uint)(c.S0 + 0x2c), c.V0);
        c.V0 = (uint)256;
        mem.WriteU32((uint)(c.SP + 0x10), c.V0);
        c.V0 = (uint)196;
        mem.WriteU32((uint)(c.SP + 0x14), c.V0);
        c.V0 = (uint)1;
        c.A3 = (uint)256;
        mem.WriteU32((uint)(c.SP + 0x18), (uint)0);
        mem.WriteU32((uint)(c.SP + 0x1c), c.V0);
        c.RA = (uint)0x8002B144;
        func_8005C354(c, m);
        c.S2 = (uint)0;
        c.S4 = (uint)0x800D0000;
        // S1 walks the records and S0 tracks record+8, so S0+n addresses record field 8+n. S3
        // holds 4096 for the field writes.
        c.S1 = mem.ReadU32((uint)(c.S0 + 0x2c));
        c.S3 = (uint)4096;
        c.S0 = (uint)(c.S1 + 8);
        while (true) {
        Interrupts.Poll(c, m);
            c.A0 = (uint)(c.SP + 0x20);
            c.A1 = (uint)8;
            c.A2 = (uint)(c.S4 + 0x49d0);
            // A zero counter at record+0 is the state that func_8002B31C searches for and that
            // func_8002B1DC skips.
            mem.WriteU16((uint)(c.S1 + 0), (ushort)(0));
            c.RA = (uint)0x8002B16C;
            func_80025BD8(c, m);
            c.V1 = (uint)(c.S1 + 12);
            // Record+8 keeps the object pointer, and the object's word at +12 receives the address
            // of record+12.
            mem.WriteU32((uint)(c.S0 + 0), c.V0);
            mem.WriteU32((uint)(c.V0 + 12), c.V1);
            c.V1 = mem.ReadU32((uint)(c.S0 + 0));
            c.S2 = (uint)(c.S2 + 1);
            // Record+12 and record+20 get 4096, record+16 and record+24 get 0, and record+28 gets
            // halfword 4096. The later halfword stores of 0 at record+20 and record+12 overwrite
            // half of those words. func_8002B1DC writes its running value into the same halfwords.
            mem.WriteU32((uint)(c.S0 + 4), c.S3);
            mem.WriteU32((uint)(c.S0 + 8), (uint)0);
            mem.WriteU32((uint)(c.S0 + 12), c.S3);
            mem.WriteU32((uint)(c.S0 + 16), (uint)0);
            mem.WriteU16((uint)(c.S0 + 20), (ushort)(c.S3));
            mem.WriteU16((uint)(c.S0 + 12), (ushort)(0));
            mem.WriteU16((uint)(c.S0 + 4), (ushort)(0));
            c.S0 = (uint)(c.S0 + 44);
            c.V0 = mem.ReadU32((uint)(c.V1 + 4));
            // Sets flag 8 in the object's word at +4. func_8002B1DC sets it again when a record
            // stops, and func_8002B31C clears it when a record starts.
            c.V0 = (uint)(c.V0 | 8);
            mem.WriteU32((uint)(c.V1 + 4), c.V0);
            // S2 counts 1, 2, 3, so the body runs exactly three times.
            c.V0 = ((int)(c.S2) < (int)3) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.S1 = (uint)(c.S1 + 44);
        }
        c.S1 = (uint)(c.S1 + 44);
        c.RA = mem.ReadU32((uint)(c.SP + 0x74));
        c.S4 = mem.ReadU32((uint)(c.SP + 0x70));
        c.S3 = mem.ReadU32((uint)(c.SP + 0x6c));
        c.S2 = mem.ReadU32((uint)(c.SP + 0x68));
        c.S1 = mem.ReadU32((uint)(c.SP + 0x64));
        c.S0 = mem.ReadU32((uint)(c.SP + 0x60));
        c.SP = (uint)(c.SP + 120);
        return;
    }

    /// <summary>
    /// Advances each of the three records once per call. A record whose counter is 0 is skipped.
    /// Otherwise the counter is decremented, and the record either stops (new counter 0) or adds
    /// its step to its running value and updates its object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B1DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B1DC
        c.A3 = (uint)0;
        c.V0 = (uint)0x800F0000;
        // 0x800F0000 - 0x1F58 equals base+0x2c, the block pointer saved by func_8002B0DC. T1 is
        // the base of a halfword table, and T0 is the value 2 written to each updated object.
        c.A2 = mem.ReadU32((uint)(c.V0 - 0x1F58));
        c.V0 = (uint)0x800E0000;
        c.T1 = (uint)(c.V0 + 0x11e0);
        c.T0 = (uint)2;
        c.A1 = (uint)(c.A2 + 8);
        while (true) {
        Interrupts.Poll(c, m);
            // The signed read only decides whether the counter is zero; the decrement uses the
            // unsigned copy in V1.
            c.V0 = (uint)((int)(short)mem.ReadU16((uint)(c.A2 + 0)));
            c.V1 = mem.ReadU16((uint)(c.A2 + 0));
            if (c.V0 == 0) {
                c.V0 = (uint)(c.V1 - 1);
            } else {
                c.V0 = (uint)(c.V1 - 1);
                mem.WriteU16((uint)(c.A2 + 0), (ushort)(c.V0));
                // Only the low 16 bits of the decremented counter are tested. A record started
                // with counter 8 gets seven update ticks, and the eighth call stops it.
                c.V0 = (uint)(c.V0 << 16);
                if (c.V0 == 0) {
                    // Stopping sets flag 8 in the object's word at +4 and clears the halfwords at
                    // record+20 and record+12.
                    c.V1 = mem.ReadU32((uint)(c.A1 + 0));
                    c.V0 = mem.ReadU32((uint)(c.V1 + 4));
                    c.V0 = (uint)(c.V0 | 8);
                    mem.WriteU32((uint)(c.V1 + 4), c.V0);
                    mem.WriteU16((uint)(c.A1 + 12), (ushort)(0));
                    mem.WriteU16((uint)(c.A1 + 4), (ushort)(0));
                } else {
                    // A1-4 is record+4 (running value) and A1-6 is record+2 (step). Their sum is
                    // stored back and mirrored into record+12 and record+20. For example, step 128
                    // gives 128, 256, 384 on successive ticks, wrapping at 16 bits.
                    c.V1 = mem.ReadU16((uint)(c.A1 - 4));
                    c.V0 = mem.ReadU16((uint)(c.A1 - 6));
                    c.A0 = mem.ReadU32((uint)(c.A1 + 0));
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU16((uint)(c.A1 - 4), (ushort)(c.V1));
                    mem.WriteU16((uint)(c.A1 + 12), (ushort)(c.V1));
                    mem.WriteU16((uint)(c.A1 + 4), (ushort)(c.V1));
                    c.V1 = c.V0;
                    // Shifting left 16 and then arithmetically right 20 sign-extends the step and
                    // divides it by 16, rounding down. Step 128 adds 8 and step -20 adds -2 to the
                    // object's halfword at +58, which is then kept within 0..4095.
                    c.V1 = (uint)(c.V1 << 16);
                    c.V0 = mem.ReadU16((uint)(c.A0 + 58));
                    c.V1 = (uint)((int)(c.V1) >> 20);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)(c.V0 & 4095);
                    mem.WriteU16((uint)(c.A0 + 58), (ushort)(c.V0));
                    // The new counter selects a table entry: (counter << 9) & 0x3E00 is (counter &
                    // 31) × 512 bytes past T1, so counter 3 reads T1+1536. The entry is
                    // sign-extended, divided by 16 like the step, and stored at object+8.
                    c.V0 = (uint)((int)(short)mem.ReadU16((uint)(c.A2 + 0)));
                    c.V0 = (uint)(c.V0 << 9);
                    c.V0 = (uint)(c.V0 & 15872);
                    c.V0 = (uint)(c.V0 + c.T1);
                    c.V0 = mem.ReadU16((uint)(c.V0 + 0));
                    c.V1 = mem.ReadU32((uint)(c.A1 + 0));
                    c.V0 = (uint)(c.V0 << 16);
                    c.V0 = (uint)((int)(c.V0) >> 20);
                    mem.WriteU16((uint)(c.V1 + 8), (ushort)(c.V0));
                    c.V0 = mem.ReadU32((uint)(c.A1 + 0));
                    mem.WriteU16((uint)(c.V0 + 10), (ushort)(c.T0));
                }
            }
            c.A3 = (uint)(c.A3 + 1);
            c.A1 = (uint)(c.A1 + 44);
            c.V0 = ((int)(c.A3) < (int)3) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A2 = (uint)(c.A2 + 44);
        }
        c.A2 = (uint)(c.A2 + 44);
        return;
    }

    /// <summary>
    /// Sets flag 16 in the word at +4 of each record's object, then passes the block pointer to
    /// func_800A42B4. The pointer at base+0x2c is not cleared here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B2C4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B2C4
        c.SP = (uint)((c.SP - 24));
        c.V0 = (uint)0x800F0000;
        c.A0 = mem.ReadU32((uint)(c.V0 - 0x1F58));
        c.A1 = (uint)0;
        mem.WriteU32((uint)(c.SP + 0x10), c.RA);
        while (true) {
        Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32((uint)(c.A0 + 8));
            c.A1 = (uint)(c.A1 + 1);
            c.V1 = mem.ReadU32((uint)(c.V0 + 4));
            c.V1 = (uint)(c.V1 | 16);
            mem.WriteU32((uint)(c.V0 + 4), c.V1);
            c.V0 = ((int)(c.A1) < (int)3) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A0 = (uint)(c.A0 + 44);
        }
        c.A0 = (uint)(c.A0 + 44);
        // The block pointer is reloaded because the loop advanced A0 past the records.
        c.V0 = (uint)0x800F0000;
        c.A0 = mem.ReadU32((uint)(c.V0 - 0x1F58));
        c.RA = (uint)0x8002B30C;
        func_800A42B4(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Starts the first record whose counter is zero, using A0 (three words to copy), A1 (divided
    /// by 8 into the per-tick step) and A2 (three bytes plus a word). If all three records are
    /// running, nothing changes. The goto ends the search after one start.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B31C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B31C
        c.SP = (uint)((c.SP - 32));
        mem.WriteU32((uint)(c.SP + 0x18), c.S2);
        c.S2 = (uint)(c.A0);
        mem.WriteU32((uint)(c.SP + 0x14), c.S1);
        c.S1 = (uint)(c.A2);
        c.V0 = (uint)0x800F0000;
        c.A0 = mem.ReadU32((uint)(c.V0 - 0x1F58));
        c.A2 = (uint)0;
        mem.WriteU32((uint)(c.SP + 0x1c), c.RA);
        mem.WriteU32((uint)(c.SP + 0x10), c.S0);
        c.S0 = (uint)(c.A0 + 8);
        while (true) {
        Interrupts.Poll(c, m);
            c.V0 = (uint)((int)(short)mem.ReadU16((uint)(c.A0 + 0)));
            if (c.V0 != 0) {
                c.A2 = (uint)(c.A2 + 1);
            } else {
                c.A2 = (uint)(c.A2 + 1);
                // Counter 8 gives seven update ticks in func_8002B1DC. The running value at
                // record+4 (S0-4) starts at 0.
                c.V0 = (uint)8;
                mem.WriteU16((uint)(c.A0 + 0), (ushort)(c.V0));
                mem.WriteU16((uint)(c.S0 - 4), (ushort)(0));
                // The counter was just set to 8, so the divide always runs with divisor 8. LO is
                // A1 / 8 truncated toward zero: A1 = 1024 gives step 128, and A1 = -100 gives -12.
                c.V0 = (uint)((int)(short)mem.ReadU16((uint)(c.A0 + 0)));
                if (c.V0 != 0) {
                    if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = (uint)(0x80000000);
                        c.HI = (uint)(0);
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.V0 = (uint)(c.LO);
                mem.WriteU16((uint)(c.S0 - 6), (ushort)(c.V0));
                c.RA = (uint)0x8002B37C;
                // The return value of func_800A43B8, kept within 0..4095, seeds the object's
                // halfword at +58 that func_8002B1DC later advances.
                func_800A43B8(c, m);
                c.V1 = mem.ReadU32((uint)(c.S0 + 0));
                c.V0 = (uint)(c.V0 & 4095);
                mem.WriteU16((uint)(c.V1 + 58), (ushort)(c.V0));
                c.A0 = mem.ReadU32((uint)(c.S0 + 0));
                c.V0 = mem.ReadU32((uint)(c.A0 + 4));
                // Mask 0xFFFFFFF7 clears flag 8 in the object's word at +4, the flag set at
                // creation and on stop.
                c.V1 = (uint)0xFFFFFFF7;
                c.V0 = (uint)(c.V0 & c.V1);
                mem.WriteU32((uint)(c.A0 + 4), c.V0);
                // Copies the three words at A0 into record+32, +36 and +40.
                c.V0 = mem.ReadU32((uint)(c.S2 + 0));
                mem.WriteU32((uint)(c.S0 + 24), c.V0);
                c.V0 = mem.ReadU32((uint)(c.S2 + 4));
                mem.WriteU32((uint)(c.S0 + 28), c.V0);
                c.V0 = mem.ReadU32((uint)(c.S2 + 8));
                mem.WriteU32((uint)(c.S0 + 32), c.V0);
                c.V0 = mem.ReadU32((uint)(c.S0 + 0));
                // Bytes 0..2 at A2 are scaled by 1.25 (v + v >> 2) into bytes 0..2 of the buffer
                // at object+36. The sum is truncated to a byte, so 200 becomes 250 but 240 becomes
                // 300 - 256 = 44.
                c.V1 = mem.ReadU8((uint)(c.S1 + 0));
                c.A0 = mem.ReadU32((uint)(c.V0 + 36));
                c.V0 = (uint)(c.V1 >> 2);
                c.V1 = (uint)(c.V1 + c.V0);
                mem.WriteU8((uint)(c.A0 + 0), (byte)(c.V1));
                c.V0 = mem.ReadU8((uint)(c.S1 + 1));
                c.V1 = (uint)(c.V0 >> 2);
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU8((uint)(c.A0 + 1), (byte)(c.V0));
                c.V1 = mem.ReadU8((uint)(c.S1 + 2));
                // Copies the word at A2 into the eight words at buffer+4..+32. A1 counts down from
                // 7, and the loop stops after the store that takes it below zero.
                c.A1 = (uint)7;
                c.V0 = (uint)(c.V1 >> 2);
                c.V1 = (uint)(c.V1 + c.V0);
                mem.WriteU8((uint)(c.A0 + 2), (byte)(c.V1));
                c.A0 = (uint)(c.A0 + 4);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32((uint)(c.S1 + 0));
                    c.A1 = (uint)(c.A1 - 1);
                    mem.WriteU32((uint)(c.A0 + 0), c.V0);
                    if (0 > (int)c.A1) {
                        break;
                    }
                    c.A0 = (uint)(c.A0 + 4);
                }
                c.A0 = (uint)(c.A0 + 4);
                goto L_8002B43C;
            }
            // S0 and A0 step together by 44 to the next record.
            c.S0 = (uint)(c.S0 + 44);
            c.V0 = ((int)(c.A2) < (int)3) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A0 = (uint)(c.A0 + 44);
        }
        c.A0 = (uint)(c.A0 + 44);
    L_8002B43C:
        c.RA = mem.ReadU32((uint)(c.SP + 0x1c));
        c.S2 = mem.ReadU32((uint)(c.SP + 0x18));
        c.S1 = mem.ReadU32((uint)(c.SP + 0x14));
        c.S0 = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 32);
        return;
    }

    /// <summary>
    /// Calls func_800A403C with 8 and 0 and stores the returned holder at base+48. Its countdown
    /// word at +0 is set to 30, and its object pointer at +4 is set to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B44C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B44C
        c.SP = (uint)((c.SP - 24));
        c.A0 = (uint)8;
        mem.WriteU32((uint)(c.SP + 0x10), c.RA);
        c.A1 = (uint)0;
        c.RA = (uint)0x8002B460;
        func_800A403C(c, m);
        c.V1 = (uint)0x800F0000;
        c.V1 = (uint)(c.V1 - 0x1F84);
        c.A0 = (uint)30;
        mem.WriteU32((uint)(c.V1 + 48), c.V0);
        mem.WriteU32((uint)(c.V0 + 0), c.A0);
        c.V0 = mem.ReadU32((uint)(c.V1 + 48));
        mem.WriteU32((uint)(c.V0 + 4), (uint)0);
        c.RA = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Ticks the holder at base+48 and does nothing when holder+4 is 0. While the object's halfword
    /// at +44 carries flag 512, the countdown at holder+0 drops by one per call. When it goes below
    /// zero, the object is passed to func_8008D56C and func_800A42B4, holder+4 is cleared, and the
    /// call ends. Otherwise the object is passed to func_8008DE58, preceded by func_8008D5B8 unless
    /// the word at 0x800F0000 - 0x1190 is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B490(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B490
        c.SP = (uint)((c.SP - 24));
        c.V0 = (uint)0x800F0000;
        mem.WriteU32((uint)(c.SP + 0x10), c.S0);
        c.S0 = (uint)(c.V0 - 0x1F84);
        mem.WriteU32((uint)(c.SP + 0x14), c.RA);
        c.V1 = mem.ReadU32((uint)(c.S0 + 48));
        c.V0 = mem.ReadU32((uint)(c.V1 + 4));
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16((uint)(c.V0 + 44));
            c.V0 = (uint)(c.V0 & 512);
            if (c.V0 == 0) {
                c.V0 = (uint)0x800F0000;
            } else {
                c.V0 = (uint)0x800F0000;
                c.V0 = mem.ReadU32((uint)(c.V1 + 0));
                c.V0 = (uint)(c.V0 - 1);
                // From 30, the countdown stays non-negative for 30 flagged calls; the 31st stores
                // -1 and takes the branch below.
                if (0 <= (int)c.V0) {
                    mem.WriteU32((uint)(c.V1 + 0), c.V0);
                } else {
                    mem.WriteU32((uint)(c.V1 + 0), c.V0);
                    c.V0 = mem.ReadU32((uint)(c.S0 + 48));
                    c.A0 = mem.ReadU32((uint)(c.V0 + 4));
                    c.RA = (uint)0x8002B4F8;
                    func_8008D56C(c, m);
                    c.V0 = mem.ReadU32((uint)(c.S0 + 48));
                    c.A0 = mem.ReadU32((uint)(c.V0 + 4));
                    c.RA = (uint)0x8002B50C;
                    func_800A42B4(c, m);
                    c.V0 = mem.ReadU32((uint)(c.S0 + 48));
                    mem.WriteU32((uint)(c.V0 + 4), (uint)0);
                    goto L_8002B584;
                }
                c.V0 = (uint)0x800F0000;
            }
            // 0x800F0000 - 0x1F54 below is base+48 again, so func_8008D5B8 and func_8008DE58
            // receive the object at holder+4.
            c.V1 = mem.ReadU32((uint)(c.V0 - 0x1190));
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)0x800F0000;
            } else {
                c.V0 = (uint)0x800F0000;
                c.V0 = mem.ReadU32((uint)(c.V0 - 0x1F54));
                c.A0 = mem.ReadU32((uint)(c.V0 + 4));
                c.RA = (uint)0x8002B540;
                func_8008D5B8(c, m);
            }
            c.V0 = (uint)0x800F0000;
            c.V0 = mem.ReadU32((uint)(c.V0 - 0x1F54));
            c.A0 = mem.ReadU32((uint)(c.V0 + 4));
            c.RA = (uint)0x8002B558;
            func_8008DE58(c, m);
        }
    L_8002B584:
        c.RA = mem.ReadU32((uint)(c.SP + 0x14));
        c.S0 = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Passes the holder's object, if any, to func_8008D56C and func_800A42B4, then passes the
    /// holder itself to func_800A42B4. Neither base+48 nor holder+4 is cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B568(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B568
        c.SP = (uint)((c.SP - 24));
        c.V0 = (uint)0x800F0000;
        mem.WriteU32((uint)(c.SP + 0x10), c.S0);
        c.S0 = (uint)(c.V0 - 0x1F84);
        mem.WriteU32((uint)(c.SP + 0x14), c.RA);
        c.V0 = mem.ReadU32((uint)(c.S0 + 48));
        c.A0 = mem.ReadU32((uint)(c.V0 + 4));
        if (c.A0 != 0) {
            c.RA = (uint)0x8002B59C;
            func_8008D56C(c, m);
            c.V0 = mem.ReadU32((uint)(c.S0 + 48));
            c.A0 = mem.ReadU32((uint)(c.V0 + 4));
            c.RA = (uint)0x8002B5B0;
            func_800A42B4(c, m);
        }
        c.A0 = mem.ReadU32((uint)(c.S0 + 48));
        c.RA = (uint)0x8002B5BC;
        func_800A42B4(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 0x14));
        c.S0 = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Fills up to N slots of the holder's object, a ring of 32-byte slots, and creates that object
    /// on first use. Its arguments are: A0 points at halfwords at +0, +4 and +8; A1 is a base
    /// scale; A2 is a mask; A3 points at a word copied into each slot; and N is the stack word at
    /// SP+0x58. Resetting holder+0 to 30 on every call keeps func_8002B490 from counting down to
    /// its release branch while calls continue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B5CC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B5CC
        c.SP = (uint)((c.SP - 72));
        mem.WriteU32((uint)(c.SP + 0x3c), c.S7);
        c.S7 = (uint)(c.A0);
        c.V0 = (uint)0x800F0000;
        mem.WriteU32((uint)(c.SP + 0x20), c.S0);
        c.S0 = (uint)(c.V0 - 0x1F84);
        mem.WriteU32((uint)(c.SP + 0x44), c.RA);
        mem.WriteU32((uint)(c.SP + 0x40), c.FP);
        mem.WriteU32((uint)(c.SP + 0x38), c.S6);
        mem.WriteU32((uint)(c.SP + 0x34), c.S5);
        mem.WriteU32((uint)(c.SP + 0x30), c.S4);
        mem.WriteU32((uint)(c.SP + 0x2c), c.S3);
        mem.WriteU32((uint)(c.SP + 0x28), c.S2);
        mem.WriteU32((uint)(c.SP + 0x24), c.S1);
        // A3 is parked at SP+0x54 because the register is reused; each slot fill reads the pointer
        // back from there.
        mem.WriteU32((uint)(c.SP + 0x54), c.A3);
        c.V1 = mem.ReadU32((uint)(c.S0 + 48));
        c.V0 = (uint)30;
        mem.WriteU32((uint)(c.V1 + 0), c.V0);
        c.V0 = mem.ReadU32((uint)(c.S0 + 48));
        c.FP = (uint)(c.A1);
        c.V0 = mem.ReadU32((uint)(c.V0 + 4));
        // With no object yet, it calls func_800A403C with 60 and 0, stores the result at holder+4,
        // and passes two fixed addresses plus the new pointer to func_8008D480.
        if (c.V0 != 0) {
            c.S6 = (uint)(c.A2);
        } else {
            c.S6 = (uint)(c.A2);
            c.A0 = (uint)60;
            c.A1 = (uint)0;
            c.RA = (uint)0x8002B638;
            func_800A403C(c, m);
            c.A0 = (uint)0x800E0000;
            c.V1 = mem.ReadU32((uint)(c.S0 + 48));
            c.A0 = (uint)(c.A0 - 0x114);
            mem.WriteU32((uint)(c.V1 + 4), c.V0);
            c.V0 = mem.ReadU32((uint)(c.S0 + 48));
            c.A2 = (uint)0x800F0000;
            c.A1 = mem.ReadU32((uint)(c.V0 + 4));
            c.A2 = (uint)(c.A2 + 0x39a4);
            c.RA = (uint)0x8002B65C;
            func_8008D480(c, m);
        }
        c.V0 = mem.ReadU32((uint)(c.S0 + 48));
        // S4 = S6 >> 1 centres the masked offsets: with mask 7, (r & 7) - 3 ranges over -3..4. S2
        // is the object, and S5 = object+20 points at its byte parameters.
        c.S4 = (uint)((int)(c.S6) >> 1);
        c.S2 = mem.ReadU32((uint)(c.V0 + 4));
        c.S3 = mem.ReadU32((uint)(c.SP + 0x58));
        // A count of zero or less leaves every slot untouched.
        if (0 >= (int)c.S3) {
            c.S5 = (uint)(c.S2 + 20);
        } else {
            c.S5 = (uint)(c.S2 + 20);
            do {
            Interrupts.Poll(c, m);
                // The slot address is the pointer at object+4 plus the signed halfword index at
                // object+12 times 32.
                c.V0 = (uint)((int)(short)mem.ReadU16((uint)(c.S2 + 12)));
                c.V1 = mem.ReadU32((uint)(c.S2 + 4));
                c.V0 = (uint)(c.V0 << 5);
                c.S1 = (uint)(c.V1 + c.V0);
                c.V0 = (uint)((int)(short)mem.ReadU16((uint)(c.S1 + 24)));
                // Only a slot whose halfword at +24 is 0 is filled. A busy slot does not advance
                // the index, so the rest of this call's count keeps hitting the same slot.
                if (c.V0 == 0) {
                    // slot+24 becomes the byte at object+21 plus 1, a value in 1..256, so a
                    // just-filled slot never reads as free.
                    c.V0 = mem.ReadU8((uint)(c.S5 + 1));
                    c.V0 = (uint)(c.V0 + 1);
                    mem.WriteU16((uint)(c.S1 + 24), (ushort)(c.V0));
                    c.RA = (uint)0x8002B6AC;
                    func_800A43B8(c, m);
                    c.V1 = mem.ReadU8((uint)(c.S5 + 7));
                    // S0 = A1 + (return value & byte at object+27) is the scale applied to all
                    // three components below.
                    c.S0 = (uint)(c.V0 & c.V1);
                    c.S0 = (uint)(c.FP + c.S0);
                    c.RA = (uint)0x8002B6C0;
                    func_800A43B8(c, m);
                    // The vector at SP+0x10 gets x in -2048..2047, y = -((r & 1023) + 1024) in
                    // -2047..-1024, and z in -2048..2047, each from a fresh func_800A43B8 value.
                    // func_800A4B9C then receives SP+0x10 in both A0 and A1.
                    c.V0 = (uint)(c.V0 & 4095);
                    c.V0 = (uint)(c.V0 - 2048);
                    mem.WriteU32((uint)(c.SP + 0x10), c.V0);
                    c.RA = (uint)0x8002B6D0;
                    func_800A43B8(c, m);
                    c.V0 = (uint)(c.V0 & 1023);
                    c.V0 = (uint)(c.V0 + 1024);
                    c.V0 = (uint)0 - c.V0;
                    mem.WriteU32((uint)(c.SP + 0x14), c.V0);
                    c.RA = (uint)0x8002B6E4;
                    func_800A43B8(c, m);
                    c.A0 = (uint)(c.SP + 0x10);
                    c.A1 = (uint)(c.A0);
                    c.V0 = (uint)(c.V0 & 4095);
                    c.V0 = (uint)(c.V0 - 2048);
                    mem.WriteU32((uint)(c.SP + 0x18), c.V0);
                    c.RA = (uint)0x8002B6FC;
                    func_800A4B9C(c, m);
                    c.RA = (uint)0x8002B704;
                    func_800A43B8(c, m);
                    // Each vector component is multiplied by S0, shifted right 12 (signed), offset
                    // by (r & S6) - S4, and stored as a byte at slot+16..18. For example,
                    // component 2048 with S0 = 10 gives 20480 >> 12 = 5; with r & 7 = 6 and S4 =
                    // 3, the byte is 5 + 3 = 8.
                    c.V1 = mem.ReadU32((uint)(c.SP + 0x10));
                    unchecked {
                        long b = (long)(int)c.V1 * (long)(int)c.S0;
                        c.LO = (uint)(b);
                        c.HI = (uint)(b >> 32);
                    }
                    c.V0 = (uint)(c.V0 & c.S6);
                    c.V0 = (uint)(c.V0 - c.S4);
                    c.T0 = (uint)(c.LO);
                    c.V1 = (uint)((int)(c.T0) >> 12);
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU8((uint)(c.S1 + 16), (byte)(c.V1));
                    c.RA = (uint)0x8002B72C;
                    func_800A43B8(c, m);
                    c.V1 = mem.ReadU32((uint)(c.SP + 0x14));
                    unchecked {
                        long e = (long)(int)c.V1 * (long)(int)c.S0;
                        c.LO = (uint)(e);
                        c.HI = (uint)(e >> 32);
                    }
                    c.V0 = (uint)(c.V0 & c.S6);
                    c.V0 = (uint)(c.V0 - c.S4);
                    c.T0 = (uint)(c.LO);
                    c.V1 = (uint)((int)(c.T0) >> 12);
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU8((uint)(c.S1 + 17), (byte)(c.V1));
                    c.RA = (uint)0x8002B754;
                    func_800A43B8(c, m);
                    c.V1 = mem.ReadU32((uint)(c.SP + 0x18));
                    unchecked {
                        long n = (long)(int)c.V1 * (long)(int)c.S0;
                        c.LO = (uint)(n);
                        c.HI = (uint)(n >> 32);
                    }
                    c.V0 = (uint)(c.V0 & c.S6);
                    c.V0 = (uint)(c.V0 - c.S4);
                    mem.WriteU32((uint)(c.S1 + 28), (uint)0);
                    c.T0 = (uint)(c.LO);
                    c.V1 = (uint)((int)(c.T0) >> 12);
                    c.V1 = (uint)(c.V1 + c.V0);
                    mem.WriteU8((uint)(c.S1 + 18), (byte)(c.V1));
                    // The halfwords at A0+0, +4 and +8 go to slot+0, +2 and +4, and are duplicated
                    // into slot+8..+13 by copying the word at slot+0 and the third halfword.
                    // slot+26 becomes 0xFFFF.
                    c.V0 = mem.ReadU16((uint)(c.S7 + 0));
                    mem.WriteU16((uint)(c.S1 + 0), (ushort)(c.V0));
                    c.V0 = mem.ReadU16((uint)(c.S7 + 4));
                    mem.WriteU16((uint)(c.S1 + 2), (ushort)(c.V0));
                    c.V0 = mem.ReadU16((uint)(c.S7 + 8));
                    c.V1 = mem.ReadU32((uint)(c.S1 + 0));
                    mem.WriteU16((uint)(c.S1 + 4), (ushort)(c.V0));
                    c.A0 = (uint)(c.V0);
                    c.V0 = (uint)0xFFFFFFFF;
                    mem.WriteU16((uint)(c.S1 + 26), (ushort)(c.V0));
                    mem.WriteU32((uint)(c.S1 + 8), c.V1);
                    mem.WriteU16((uint)(c.S1 + 12), (ushort)(c.A0));
                    // slot+20 takes the word behind the saved A3 pointer, and then the byte at
                    // slot+23 is overwritten with the object's byte at +39. This order means the
                    // byte wins.
                    c.T0 = mem.ReadU32((uint)(c.SP + 0x54));
                    c.V0 = mem.ReadU32((uint)(c.T0 + 0));
                    mem.WriteU32((uint)(c.S1 + 20), c.V0);
                    c.V0 = mem.ReadU8((uint)(c.S2 + 39));
                    mem.WriteU8((uint)(c.S1 + 23), (byte)(c.V0));
                    // Advances the ring index and wraps it to 0 once it reaches the slot count
                    // held in the object's byte at +20. With 16 slots, index 15 becomes 16 and is
                    // reset to 0.
                    c.V0 = mem.ReadU16((uint)(c.S2 + 12));
                    c.V0 = (uint)(c.V0 + 1);
                    mem.WriteU16((uint)(c.S2 + 12), (ushort)(c.V0));
                    c.V0 = (uint)(c.V0 << 16);
                    c.V1 = mem.ReadU8((uint)(c.S5 + 0));
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    c.V0 = ((int)(c.V0) < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0) {
                        mem.WriteU16((uint)(c.S2 + 12), (ushort)(0));
                    }
                }
                c.S3 = (uint)(c.S3 - 1);
            } while (0 < (int)c.S3);
        }
        c.RA = mem.ReadU32((uint)(c.SP + 0x44));
        c.FP = mem.ReadU32((uint)(c.SP + 0x40));
        c.S7 = mem.ReadU32((uint)(c.SP + 0x3c));
        c.S6 = mem.ReadU32((uint)(c.SP + 0x38));
        c.S5 = mem.ReadU32((uint)(c.SP + 0x34));
        c.S4 = mem.ReadU32((uint)(c.SP + 0x30));
        c.S3 = mem.ReadU32((uint)(c.SP + 0x2c));
        c.S2 = mem.ReadU32((uint)(c.SP + 0x28));
        c.S1 = mem.ReadU32((uint)(c.SP + 0x24));
        c.S0 = mem.ReadU32((uint)(c.SP + 0x20));
        c.SP = (uint)(c.SP + 72);
        return;
    }

    /// <summary>
    /// Calls func_800A403C with 80 and 0 to get ten 8-byte entries and stores the pointer at
    /// base+56 (0x800F0000 - 0x1F4C). It then passes that pointer to func_8002348C with 0 and 80.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B83C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B83C
        c.SP = (uint)((c.SP - 24));
        c.A0 = (uint)80;
        mem.WriteU32((uint)(c.SP + 0x10), c.RA);
        c.A1 = (uint)0;
        c.RA = (uint)0x8002B850;
        func_800A403C(c, m);
        c.V1 = (uint)0x800F0000;
        c.A0 = (uint)(c.V0);
        c.A1 = (uint)0;
        c.A2 = (uint)80;
        mem.WriteU32((uint)(c.V1 - 0x1F4C), c.V0);
        c.RA = (uint)0x8002B868;
        func_8002348C(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Passes each nonzero word at entry+4 of the ten table entries to func_80053A48. It then hands
    /// the table to func_800A42B4 and clears base+56; the entries themselves are left as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B878(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B878
        c.SP = (uint)((c.SP - 32));
        c.V0 = (uint)0x800F0000;
        mem.WriteU32((uint)(c.SP + 0x10), c.S0);
        c.S0 = mem.ReadU32((uint)(c.V0 - 0x1F4C));
        mem.WriteU32((uint)(c.SP + 0x14), c.S1);
        c.S1 = (uint)0;
        mem.WriteU32((uint)(c.SP + 0x18), c.RA);
        while (true) {
        Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32((uint)(c.S0 + 4));
            if (c.A0 != 0) {
                c.RA = (uint)0x8002B8AC;
                func_80053A48(c, m);
            }
            c.S1 = (uint)(c.S1 + 1);
            // Ten entries of 8 bytes span the 80 bytes set up by func_8002B83C.
            c.V0 = ((int)(c.S1) < (int)10) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.S0 = (uint)(c.S0 + 8);
        }
        c.S0 = (uint)(c.S0 + 8);
        c.S0 = (uint)0x800F0000;
        c.S0 = (uint)(c.S0 - 0x1F84);
        c.A0 = mem.ReadU32((uint)(c.S0 + 56));
        c.RA = (uint)0x8002B8D0;
        func_800A42B4(c, m);
        mem.WriteU32((uint)(c.S0 + 56), (uint)0);
        c.RA = mem.ReadU32((uint)(c.SP + 0x18));
        c.S1 = mem.ReadU32((uint)(c.SP + 0x14));
        c.S0 = mem.ReadU32((uint)(c.SP + 0x10));
        c.SP = (uint)(c.SP + 32);
        return;
    }

    /// <summary>
    /// Scans the ten table entries. An entry is examined only when its word at +0 is 0 and its
    /// object pointer at +4 is nonzero; entries with a nonzero +0 are left alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002B8E8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        //0x8002B8E8
        c.V0 = (uint)0x800F0000;
        c.A1 = mem.ReadU32((uint)(c.V0 - 0x1F4C));
        c.A2 = (uint)0;
        c.A0 = (uint)(c.A1 + 4);
        while (true) {
        Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32((uint)(c.A1 + 0));
            if (c.V0 == 0) {
                c.V1 = mem.ReadU32((uint)(c.A0 + 0));
                if (c.V1 != 0) {
                    // The object's pointer at +64 leads to a halfword at +2. Only when flag 4 is
                    // set there does it set flag 256 in the halfword at +10 behind the object's
                    // +60 pointer, zero the halfword at +26 of the +64 structure, and clear
                    // entry+4. Clearing entry+4 means later scans and func_8002B878 skip that
                    // entry.
                    c.V0 = mem.ReadU32((uint)(c.V1 + 64));
                    c.V0 = mem.ReadU16((uint)(c.V0 + 2));
                    c.V0 = (uint)(c.V0 & 4);
                    if (c.V0 != 0) {
                        c.V1 = mem.ReadU32((uint)(c.V1 + 60));
                        c.V0 = mem.ReadU16((uint)(c.V1 + 10));
                        c.V0 = (uint)(c.V0 | 256);
                        mem.WriteU16((uint)(c.V1 + 10), (ushort)(c.V0));
                        c.V0 = mem.ReadU32((uint)(c.A0 + 0));
                        c.V0 = mem.ReadU32((uint)(c.V0 + 64));
                        mem.WriteU16((uint)(c.V0 + 26), (ushort)(0));
                        mem.WriteU32((uint)(c.A0 + 0), (uint)0);
                    }
                }
            }
            c.A2 = (uint)(c.A2 + 1);
            c.A0 = (uint)(c.A0 + 8);
            c.V0 = ((int)(c.A2) < (int)10) ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A1 = (uint)(c.A1 + 8);
        }
        c.A1 = (uint)(c.A1 + 8);
        return;
    }
}
