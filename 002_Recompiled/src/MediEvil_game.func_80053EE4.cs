/*
 * Fills a series of 40-byte slots in a ring with randomized records, one slot per pass of the
 * loop, until the count in S5 has run down. Each pass advances the ring index at S2+52 and works
 * out the slot address. When flag bit 0x80 is set and the slot is in use, the pass skips it.
 * Otherwise it writes a value drawn from a halfword range, a jittered position taken from S6, and
 * a three-word vector. That vector comes either from S7 (through func_800A43B8) or from a branch
 * picked by a per-type byte through a jump table. Every random number comes from one seed word at
 * GP+1020, advanced as seed*S1+12345 and read back after each step, so the order of draws decides
 * which value lands in which field. The method ends by restoring the callee-saved registers from
 * an 80-byte frame and returning 0 in V0.
 */
namespace Recompiled;

using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80053EE4(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any other IMemory implementation, and every
        // later read and write goes through psm.
        PSMemory psm = (PSMemory)m;
        // rd holds the full signed 64-bit product of each 32x32 multiply; its low and high halves
        // are copied into LO and HI.
        long rd;
        while (true) {
            // Polls once per pass so pending interrupts can be delivered between slots rather than
            // only after the whole run.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Reads the current ring index; the slot written in this pass is chosen by this value
            // from before the increment.
            c.V1 = psm.ReadU16(c.S2 + 52);
            c.A0 = c.V1 + 1;
            // Builds index*40 in two steps: (i<<2)+i gives 5i, then <<3 gives 40i, so index 3
            // selects the slot at base+120.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = psm.ReadU32(c.S2 + 32);
            c.V0 = c.V0 << 3;
            psm.WriteU16(c.S2 + 52, (ushort)(c.A0));
            c.S0 = c.V1 + c.V0;
            c.V0 = psm.ReadU16(c.S2 + 24);
            // Masks to 16 bits so the comparison matches the halfword count at S2+24; with a count
            // of 8 the index cycles 0..7.
            c.A0 = c.A0 & 0xFFFF;
            if (c.A0 == c.V0) {
                psm.WriteU16(c.S2 + 52, (ushort)(0x0));
            }
            // Flag bit 0x80 at S3 turns on the in-use test; with the bit clear, every slot is
            // overwritten.
            c.V0 = psm.ReadU16(c.S3);
            c.V0 = c.V0 & 0x80;
            if (c.V0 != 0) {
                c.V0 = psm.ReadU32(c.S0 + 32);
                if (c.V0 != 0) {
                    c.V0 = c.S5;
                    goto L8;
                }
                c.V0 = c.S5;
            }
            // Each draw reads the seed at GP+1020, multiplies it by S1 keeping the low 32 bits
            // (LO), adds 12345 and writes it back. Later reads of GP+1020 see the new seed.
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.A0 = psm.ReadU16(c.S2 + 28);
            c.V1 = c.LO;
            c.V0 = c.V1 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.V1 = psm.ReadU16(c.S2 + 30);
            // An arithmetic shift by 16 followed by the 0x7FFF mask keeps bits 16..30 of the seed,
            // giving 0..32767.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0x7FFF;
            c.V1 = c.V1 - c.A0;
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFFU) {
                    c.LO = 0x80000000U;
                    c.HI = 0x0;
                } else {
                    // The dividend is never negative, so the remainder is never negative either.
                    // With bounds 100 and 150 the span is 50; a draw of 1234 leaves 1234 % 50 =
                    // 34.
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A1 = c.HI;
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.V1 = c.LO;
            c.V0 = c.V1 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V1 = psm.ReadU32(c.GP + 1020);
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 0x1FF;
            c.V1 = c.V1 - 256;
            c.V1 = (uint)((int)c.V1 >> 7);
            c.T1 = c.LO;
            c.V0 = c.T1 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.A0 = psm.ReadU32(c.GP + 1020);
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.A0 = (uint)((int)c.A0 >> 16);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.A0 = c.A0 & 0x1FF;
            c.V0 = psm.ReadU16(c.S2 + 28);
            c.A0 = c.A0 - 256;
            c.V0 = c.V0 + c.A1;
            psm.WriteU32(c.S0 + 32, c.V0);
            // X = S6[0] + jitter, shifted left 16, into slot+0. A base of 10 with jitter -2 stores
            // 8<<16 = 524288.
            c.V0 = psm.ReadU32(c.S6);
            c.A0 = (uint)((int)c.A0 >> 7);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            psm.WriteU32(c.S0, c.V0);
            c.V1 = psm.ReadU32(c.S6 + 4);
            c.T1 = c.LO;
            c.V0 = c.T1 + 12345;
            c.V1 = c.V1 + c.A0;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.V1 = c.V1 << 16;
            psm.WriteU32(c.S0 + 4, c.V1);
            c.V1 = psm.ReadU32(c.S6 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0x1FF;
            c.V0 = c.V0 - 256;
            c.V0 = (uint)((int)c.V0 >> 7);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 16;
            // With S7 zero, the pass falls through to the type-byte branch that chooses the vector
            // at slot+16..+24. With S7 nonzero, the vector is built from S7 and that branch is
            // skipped through L6.
            if (c.S7 == 0x0) {
                psm.WriteU32(c.S0 + 8, c.V1);
            } else {
                psm.WriteU32(c.S0 + 8, c.V1);
                if (c.A2 != 0x0) {
                    // A2 is kept at SP+32 across each call and reloaded after it, because the call
                    // may change A2.
                    psm.WriteU32(c.SP + 32, c.A2);
                    c.RA = 0x80054048;
                    // The V0 result of the call is ANDed with the signed halfword A2[0], reduced
                    // by the signed halfword at SP+16, shifted left 8 and added to S7[0] for
                    // slot+16. For example, 0x1234 & 0x00FF = 52, minus 20 gives 32, and 32<<8
                    // adds 8192.
                    func_800A43B8(c, m);
                    c.A2 = psm.ReadU32(c.SP + 32);
                    c.V1 = (uint)(short)psm.ReadU16(c.A2);
                    c.A0 = (uint)(short)psm.ReadU16(c.SP + 16);
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V1 = psm.ReadU32(c.S7);
                    c.V0 = c.V0 << 8;
                    c.V1 = c.V1 + c.V0;
                    psm.WriteU32(c.S0 + 16, c.V1);
                    c.RA = 0x80054074;
                    // Same formula for slot+20, using A2+2, SP+18 and S7[1].
                    func_800A43B8(c, m);
                    c.A2 = psm.ReadU32(c.SP + 32);
                    c.V1 = (uint)(short)psm.ReadU16(c.A2 + 2);
                    c.A0 = (uint)(short)psm.ReadU16(c.SP + 18);
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V1 = psm.ReadU32(c.S7 + 4);
                    c.V0 = c.V0 << 8;
                    c.V1 = c.V1 + c.V0;
                    psm.WriteU32(c.S0 + 20, c.V1);
                    c.RA = 0x800540A0;
                    // Same formula for slot+24, using A2+4, SP+20 and S7[2].
                    func_800A43B8(c, m);
                    c.A2 = psm.ReadU32(c.SP + 32);
                    c.V1 = (uint)(short)psm.ReadU16(c.A2 + 4);
                    c.A0 = (uint)(short)psm.ReadU16(c.SP + 20);
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V1 = psm.ReadU32(c.S7 + 8);
                    c.V0 = c.V0 << 8;
                    c.V1 = c.V1 + c.V0;
                    psm.WriteU32(c.S0 + 24, c.V1);
                    goto L6;
                } else {
                    // With A2 zero, the three S7 words are copied into slot+16..+24 unchanged.
                    c.V0 = psm.ReadU32(c.S7);
                    psm.WriteU32(c.S0 + 16, c.V0);
                    c.V0 = psm.ReadU32(c.S7 + 4);
                    psm.WriteU32(c.S0 + 20, c.V0);
                    c.V0 = psm.ReadU32(c.S7 + 8);
                    psm.WriteU32(c.S0 + 24, c.V0);
                    goto L6;
                }
            }
            // The type byte is read through the pointer saved at SP+24. Values 15 and above jump
            // straight to L7, leaving slot+16..+24 as they were.
            c.T0 = psm.ReadU32(c.SP + 24);
            c.V1 = psm.ReadU8(c.T0);
            c.V0 = c.V1 < 0xF ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0x800C0000;
                goto L7;
            }
            // The jump table sits at 0x800C5C1C with 4 bytes per entry, so type 3 reads the entry
            // at 0x800C5C28.
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 0x5C1C;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = psm.ReadU32(c.V1);
        // Table entries are matched against the five handled target addresses.
        switch (c.V0) {
            case 0x80054128: goto L0;
            case 0x8005425C: goto L1;
            case 0x800543F0: goto L2;
            case 0x80054758: goto L3;
            case 0x800547E8: goto L4;
        }
            // Any other target is handed to Dispatcher.Call. The method then returns at once,
            // without finishing the loop or restoring the registers at the end.
            Dispatcher.Call(c, m, c.V0);
            return;
            L0: 
            c.V0 = psm.ReadU16(c.S3);
            c.V0 = c.V0 & 0x4;
            if (c.V0 == 0x0) {
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V1 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.A0 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                // The expression ((r>>16)&0x1FFF)-4096 gives -4096..4095, and <<4 scales it to
                // -65536..65520.
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x1FFF;
                c.V1 = c.V1 - 4096;
                c.V1 = c.V1 << 4;
                psm.WriteU32(c.S0 + 16, c.V1);
                // Negating 0..8191 and shifting left 7 gives 0 down to -1048448, so this component
                // is never positive.
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x1FFF;
                c.A0 = 0x0 - c.A0;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.A0 = c.A0 << 7;
                psm.WriteU32(c.S0 + 20, c.A0);
                // The fourth draw produces the slot+24 value, which is stored at L5.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x1FFF;
                c.V0 = c.V0 - 4096;
                c.V0 = c.V0 << 4;
                goto L5;
            } else {
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V1 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.A0 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x1FFF;
                c.V1 = c.V1 - 4096;
                c.V1 = c.V1 << 4;
                psm.WriteU32(c.S0 + 16, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x1FFF;
                c.A0 = c.A0 - 4096;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.A0 = c.A0 << 4;
                psm.WriteU32(c.S0 + 20, c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x1FFF;
                c.V0 = 0x0 - c.V0;
                c.V0 = c.V0 << 7;
                goto L5;
            }
            L1: 
            c.V0 = psm.ReadU16(c.S3);
            c.V0 = c.V0 & 0x4;
            if (c.V0 == 0x0) {
                // The four draws each use bits 16..30.
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V1 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.A0 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x7FFF;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.A1 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                // (0..32767)-14848 spans -14848..17919, and <<2 gives -59392..71676.
                c.V1 = c.V1 - 14848;
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = c.V1 << 2;
                psm.WriteU32(c.S0 + 16, c.V1);
                c.V1 = 0x3A00;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x7;
                c.A0 = c.A0 + 5;
                c.A0 = c.A0 << 12;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A1 = c.A1 & 0x7FFF;
                c.A0 = c.A0 + c.A1;
                c.V1 = c.V1 - c.A0;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.V1 = c.V1 << 3;
                psm.WriteU32(c.S0 + 20, c.V1);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FFF;
                c.V0 = c.V0 - 14848;
                c.V0 = c.V0 << 2;
                goto L5;
            } else {
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V1 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.A0 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.A1 = psm.ReadU32(c.GP + 1020);
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.V1 = c.V1 & 0x7FFF;
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = c.V1 - 14848;
                c.V1 = c.V1 << 2;
                psm.WriteU32(c.S0 + 16, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x7FFF;
                c.A0 = c.A0 - 14848;
                c.A0 = c.A0 << 2;
                psm.WriteU32(c.S0 + 20, c.A0);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A1 = c.A1 & 0x7;
                c.A1 = c.A1 + 5;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.A1 = c.A1 << 12;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FFF;
                c.A1 = c.A1 + c.V0;
                c.V0 = 0x3A00;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 3;
                goto L5;
            }
            L2: 
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.V1 = psm.ReadU16(c.S3);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0xF;
            c.A1 = c.V0 + 10;
            c.V0 = c.V1 & 0x2;
            if (c.V0 == 0x0) {
                c.V0 = c.V1 & 0x4;
            } else {
                c.V0 = c.V1 & 0x4;
                if (c.V0 == 0x0) {
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.V1 = psm.ReadU32(c.GP + 1020);
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.A0 = psm.ReadU32(c.GP + 1020);
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V1 = c.V1 & 0x7FFF;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.A1 = psm.ReadU32(c.GP + 1020);
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    // As in branch L1 but with wider shifts: the centred parts use <<3, giving
                    // -118784..143352, and the one-sided part uses <<4, giving -90112..-1073136.
                    c.V1 = c.V1 - 14848;
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.V1 = c.V1 << 3;
                    psm.WriteU32(c.S0 + 16, c.V1);
                    c.V1 = 0x3A00;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A0 = c.A0 & 0x7;
                    c.A0 = c.A0 + 5;
                    c.A0 = c.A0 << 12;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.A1 = c.A1 & 0x7FFF;
                    c.A0 = c.A0 + c.A1;
                    c.V1 = c.V1 - c.A0;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    c.V1 = c.V1 << 4;
                    psm.WriteU32(c.S0 + 20, c.V1);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFF;
                    c.V0 = c.V0 - 14848;
                    c.V0 = c.V0 << 3;
                    goto L5;
                } else {
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.V1 = psm.ReadU32(c.GP + 1020);
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.A0 = psm.ReadU32(c.GP + 1020);
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.A1 = psm.ReadU32(c.GP + 1020);
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    c.V1 = c.V1 & 0x7FFF;
                    rd = ((long)(int)c.V0 * (int)c.S1);
                    c.LO = (uint)(rd >> 0x0);
                    c.HI = (uint)(rd >> 0x20);
                    // Bit 0x4 is set here, so slot+16 and slot+20 are centred and slot+24 takes
                    // the one-sided value.
                    c.V1 = c.V1 - 14848;
                    c.V1 = c.V1 << 3;
                    psm.WriteU32(c.S0 + 16, c.V1);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A0 = c.A0 & 0x7FFF;
                    c.A0 = c.A0 - 14848;
                    c.A0 = c.A0 << 3;
                    psm.WriteU32(c.S0 + 20, c.A0);
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.A1 = c.A1 & 0x7;
                    c.A1 = c.A1 + 5;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                    c.V0 = psm.ReadU32(c.GP + 1020);
                    c.A1 = c.A1 << 12;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFF;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = 0x3A00;
                    c.V0 = c.V0 - c.A1;
                    c.V0 = c.V0 << 4;
                    goto L5;
                }
            }
            if (c.V0 == 0x0) {
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = c.LO;
                c.V0 = (uint)(short)psm.ReadU16(c.S4 + 2);
                rd = ((long)(int)c.V0 * (int)c.A1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = c.V1 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.A0 = c.LO;
                c.V1 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V1 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                // Each component is (FP - (h*A1 + (r&0x7FF)))<<3. With h=100, A1=12, r=500 and
                // FP=2000 this gives (2000-1700)<<3 = 2400.
                c.V0 = c.A0 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 = c.V0 << 3;
                psm.WriteU32(c.S0 + 16, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)psm.ReadU16(c.S4 + 8);
                rd = ((long)(int)c.V0 * (int)c.A1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = c.V1 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.T1 = c.LO;
                c.V1 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V1 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 = c.V0 << 3;
                psm.WriteU32(c.S0 + 20, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)psm.ReadU16(c.S4 + 14);
                rd = ((long)(int)c.V0 * (int)c.A1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = c.V1 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.T1 = c.LO;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 = c.V0 << 3;
                goto L5;
            } else {
                // Same per-component formula, taking the halfwords at S4+4, +10 and +16.
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V1 = c.LO;
                c.V0 = (uint)(short)psm.ReadU16(c.S4 + 4);
                rd = ((long)(int)c.V0 * (int)c.A1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = c.V1 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.A0 = c.LO;
                c.V1 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V1 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V0 = c.A0 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 = c.V0 << 3;
                psm.WriteU32(c.S0 + 16, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)psm.ReadU16(c.S4 + 10);
                rd = ((long)(int)c.V0 * (int)c.A1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = c.V1 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.T1 = c.LO;
                c.V1 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V1 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 = c.V0 << 3;
                psm.WriteU32(c.S0 + 20, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)psm.ReadU16(c.S4 + 16);
                rd = ((long)(int)c.V0 * (int)c.A1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.V0 = c.V1 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.T1 = c.LO;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 = c.V0 << 3;
                goto L5;
            }
            L3: 
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V1 = psm.ReadU32(c.GP + 1020);
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.A0 = psm.ReadU32(c.GP + 1020);
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            // Slot+16 is the first of the three centred values.
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 0x7FFF;
            c.V1 = c.V1 - 14848;
            c.V1 = c.V1 << 3;
            psm.WriteU32(c.S0 + 16, c.V1);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = c.A0 & 0x7FFF;
            c.A0 = c.A0 - 14848;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.A0 = c.A0 << 3;
            psm.WriteU32(c.S0 + 20, c.A0);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0x7FFF;
            c.V0 = c.V0 - 14848;
            c.V0 = c.V0 << 3;
            goto L5;
            L4: 
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V1 = psm.ReadU32(c.GP + 1020);
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.A0 = psm.ReadU32(c.GP + 1020);
            c.V0 = psm.ReadU32(c.GP + 1020);
            rd = ((long)(int)c.V0 * (int)c.S1);
            c.LO = (uint)(rd >> 0x0);
            c.HI = (uint)(rd >> 0x20);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 0x1FF;
            c.V1 = c.V1 - 256;
            c.V1 = c.V1 << 8;
            psm.WriteU32(c.S0 + 16, c.V1);
            // 0xFFE70000 is -1638400 as a signed word. Slot+20 gets ((r&0x7FF)-1024)<<8, in the
            // range -262144..261888, plus that offset, so it lands in -1900544..-1376512.
            c.V1 = 0xFFE70000;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = c.A0 & 0x7FF;
            c.A0 = c.A0 - 1024;
            c.A0 = c.A0 << 8;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            psm.WriteU32(c.GP + 1020, (uint)(c.V0));
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.A0 = c.A0 + c.V1;
            psm.WriteU32(c.S0 + 20, c.A0);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0x1FF;
            c.V0 = c.V0 - 256;
            c.V0 = c.V0 << 8;
            // The shared store for the third vector component that every table branch computes in
            // V0.
            L5: 
            psm.WriteU32(c.S0 + 24, c.V0);
            // Reloads the type byte, because the S7 path arrives here without having read it.
            L6: 
            c.T0 = psm.ReadU32(c.SP + 24);
            c.V1 = psm.ReadU8(c.T0);
            L7: 
            c.V0 = 0x7;
            if (c.V1 != c.V0) {
                c.V0 = c.S5;
            } else {
                c.V0 = c.S5;
                c.V0 = psm.ReadU32(c.GP + 1020);
                rd = ((long)(int)c.V0 * (int)c.S1);
                c.LO = (uint)(rd >> 0x0);
                c.HI = (uint)(rd >> 0x20);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                psm.WriteU32(c.GP + 1020, (uint)(c.V0));
                c.V0 = psm.ReadU32(c.GP + 1020);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7;
                psm.WriteU8(c.S0 + 39, (byte)(c.V0));
                c.V0 = c.S5;
            }
            // The loop exits when S5 is already 0 before the decrement, so a starting count n runs
            // n+1 passes, skipped slots included.
            L8: 
            if (c.V0 == 0x0) {
                break;
            }
            c.S5 = c.S5 - 1;
        }
        c.S5 = c.S5 - 1;
        // The method returns 0 in V0.
        c.V0 = (uint) 0x0;
        // Restores RA, FP and S0-S7 from frame offsets 40..76 and then releases the 80-byte frame.
        c.RA = psm.ReadU32(c.SP + 76);
        c.FP = psm.ReadU32(c.SP + 72);
        c.S7 = psm.ReadU32(c.SP + 68);
        c.S6 = psm.ReadU32(c.SP + 64);
        c.S5 = psm.ReadU32(c.SP + 60);
        c.S4 = psm.ReadU32(c.SP + 56);
        c.S3 = psm.ReadU32(c.SP + 52);
        c.S2 = psm.ReadU32(c.SP + 48);
        c.S1 = psm.ReadU32(c.SP + 44);
        c.S0 = psm.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 80);
        return;
    }
}
