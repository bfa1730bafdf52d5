/*
 * Steps through 40-byte records in emulated memory. It first refills records whose word at +32 is
 * zero, then turns records into screen quads through labels placed after the loop. The first loop
 * walks a ring whose base, cursor and count sit at S2+32, S2+52 and S2+24. It draws values from a
 * generator whose state is the word at GP+1020 (state = state * S1 + 12345) and calls
 * func_8003AEE0. It then fills the words at +16, +20 and +24 from the block at S5, from that block
 * plus masked offsets, or from a random spread chosen by a type byte at FP through a jump table.
 * The sprite part projects each record's point with the GTE, culls it by depth, scales two
 * half-sizes by inverse depth, adjusts them per type through a second table at T7, writes four
 * corners and links the record into a depth-indexed table. Each loop counts down a register (S4,
 * then S5) and ends by reloading saved registers from its own stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800549D8(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory; every access below goes
        // through its typed reads and writes.
        PSMemory mem = (PSMemory)m;
        while (true) {
            // Interrupts.Poll runs once per pass, so interrupts are serviced between iterations of
            // this long loop.
            Interrupts.Poll(c, m);
            // V1 keeps the cursor read before it is bumped, so the record handled this pass is the
            // one at the old index.
            c.V1 = mem.ReadU16(c.S2 + 52);
            c.A0 = c.V1 + 1;
            // The index times 40 is built from shifts as (i * 4 + i) * 8; for i = 3 that is 15 * 8
            // = 120 bytes into the array whose base is the word at S2+32.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S2 + 32);
            c.V0 = c.V0 << 3;
            // The incremented cursor is stored first and reset below only when it reaches the
            // count.
            mem.WriteU16(c.S2 + 52, (ushort)c.A0);
            c.S0 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.S2 + 24);
            // Masking to 16 bits matches the halfword just stored, so a cursor of 0xFFFF compares
            // as 0.
            c.A0 = c.A0 & 0xFFFF;
            // When the new cursor equals the count at S2+24 it goes back to 0; with count 8, index
            // 7 is processed and the cursor becomes 0 rather than 8.
            if (c.A0 == c.V0) {
                mem.WriteU16(c.S2 + 52, (ushort)0);
            }
            // A nonzero word at +32 leaves the record alone, and only the countdown runs for this
            // pass.
            c.V0 = mem.ReadU32(c.S0 + 32);
            if (c.V0 != 0) {
                c.V0 = c.S4;
            } else {
                c.V0 = c.S4;
                // Advances the generator: the state times S1 keeps its low 32 bits in LO, and
                // 12345 is added before the sum is stored back.
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi0 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi0;
                c.HI = (uint)(gpuMulHi0 >> 32);
                c.A0 = mem.ReadU16(c.S2 + 28);
                c.V1 = c.LO;
                c.V0 = c.V1 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.V1 = mem.ReadU16(c.S2 + 30);
                // Bits 16 to 30 of the new state give a draw from 0 to 32767; every later draw in
                // this method is taken the same way with its own mask.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FFF;
                // V1 is the width of the range from the halfword at S2+28 (low end) to the one at
                // S2+30.
                c.V1 = c.V1 - c.A0;
                // With a zero width no division runs, and HI keeps the high word of the generator
                // multiply above.
                if (c.V1 != 0) {
                    // The one pair whose signed quotient overflows is tested first, since C#
                    // throws on int.MinValue / -1; LO and HI are then set to fixed values instead.
                    if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.A1 = 0 /* 0x0 */;
                c.V0 = c.A0;
                // The stored value is low + draw % width; for low 10, high 30 and draw 1005 it is
                // 10 + 5 = 15, which also makes the record count as live on later passes unless it
                // is 0.
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 32, c.V0);
                // func_8003AEE0 receives the stack word at SP+68 in A0, zero in A1 and the record
                // address in A2.
                c.A0 = mem.ReadU32(c.SP + 68);
                c.A2 = c.S0;
                c.RA = 0x80054A74; func_8003AEE0(c, m);
                // After the call the words at +0, +4 and +8 are shifted left 16, so a value of 5
                // becomes 0x50000; the +4 store is done in both branches below.
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.S0 + 8);
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.S0, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 4);
                c.V1 = c.V1 << 16;
                mem.WriteU32(c.S0 + 8, c.V1);
                c.V0 = c.V0 << 16;
                // With S5 zero the triple comes from the type-driven spread; otherwise S5 points
                // at three words used as the base.
                if (c.S5 == 0) {
                    mem.WriteU32(c.S0 + 4, c.V0);
                } else {
                    mem.WriteU32(c.S0 + 4, c.V0);
                    if (c.S6 != 0) {
                        // func_800A43B8 is called once per axis; its V0 result is masked by the
                        // halfword at S6, S6+2 or S6+4 and reduced by the halfword at SP+16, SP+18
                        // or SP+20.
                        c.RA = 0x80054AAC; func_800A43B8(c, m);
                        c.V1 = (uint)(short)mem.ReadU16(c.S6);
                        c.A0 = (uint)(short)mem.ReadU16(c.SP + 16);
                        c.V0 = c.V0 & c.V1;
                        c.V0 = c.V0 - c.A0;
                        c.V1 = mem.ReadU32(c.S5);
                        // The offset is scaled by 256 and added to the base word; for a result of
                        // 0x1234, mask 0xFF and stack value 32 it adds (0x34 - 32) << 8 = 20 * 256
                        // = 5120.
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 16, c.V1);
                        c.RA = 0x80054AD0; func_800A43B8(c, m);
                        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 2);
                        c.A0 = (uint)(short)mem.ReadU16(c.SP + 18);
                        c.V0 = c.V0 & c.V1;
                        c.V0 = c.V0 - c.A0;
                        c.V1 = mem.ReadU32(c.S5 + 4);
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 20, c.V1);
                        c.RA = 0x80054AF4; func_800A43B8(c, m);
                        c.V1 = (uint)(short)mem.ReadU16(c.S6 + 4);
                        c.A0 = (uint)(short)mem.ReadU16(c.SP + 20);
                        c.V0 = c.V0 & c.V1;
                        c.V0 = c.V0 - c.A0;
                        c.V1 = mem.ReadU32(c.S5 + 8);
                        c.V0 = c.V0 << 8;
                        c.V1 = c.V1 + c.V0;
                        // The third sum is still in V1 and is written to +24 at L_StoreZ.
                        goto L_StoreZ;
                    }
                    // Without S6 the three base words are copied unchanged to +16, +20 and +24.
                    c.V0 = mem.ReadU32(c.S5);
                    mem.WriteU32(c.S0 + 16, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 4);
                    mem.WriteU32(c.S0 + 20, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 8);
                    mem.WriteU32(c.S0 + 24, c.V0);
                    goto L_80055018;
                }
                // The byte at FP selects the spread; values of 14 or more skip it and leave +16,
                // +20 and +24 as they were.
                c.V1 = mem.ReadU8(c.FP);
                c.V0 = (uint)((c.V1 < 14) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.S4;
                    goto L_CountDown;
                }
                c.V0 = c.S4;
                // The table of code addresses starts at 0x800C0000 + 23644 with one word per type,
                // so type 3 reads the word 12 bytes in.
                c.V0 = 0x800C0000u;
                c.V0 = c.V0 + 23644;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                uint jt0 = c.V0;
                // The loaded address is matched against the known targets by a small comparison
                // tree; several targets are labels in the sprite section after the loop, so
                // jumping there leaves the ring loop.
                if (jt0 <= 0x800554EC)
                {
                    if (jt0 <= 0x80054CA8)
                    {
                        if (jt0 == 0x80054B6C) goto L_80054B6C;
                        if (jt0 == 0x80054CA8) goto L_80054CA8;
                    }
                    else
                    {
                        if (jt0 == 0x80054E3C) goto L_80054E3C;
                        if (jt0 == 0x80055018) goto L_80055018;
                        if (jt0 == 0x800554EC) goto L_800554EC;
                    }
                }
                else if (jt0 <= 0x8005569C)
                {
                    if (jt0 == 0x80055574) goto L_80055574;
                    if (jt0 == 0x800555C0) goto L_800555C0;
                    if (jt0 == 0x8005569C) goto L_8005569C;
                }
                else
                {
                    if (jt0 == 0x80055714) goto L_80055714;
                    if (jt0 == 0x80055798) goto L_80055798;
                    if (jt0 == 0x80055824) goto L_80055824;
                }
                // An address not listed hands control to Dispatcher.Call, and this method returns
                // without running either epilogue.
                Dispatcher.Call(c, m, c.V0); return;
            L_80054B6C:
                c.V0 = mem.ReadU16(c.S7);
                c.V0 = c.V0 & 0x4;
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    long gpuMulHi1 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi1;
                    c.HI = (uint)(gpuMulHi1 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    // The same updated state is both this draw (V1) and the input to the next
                    // step, so the three draws are consecutive generator states.
                    c.V1 = mem.ReadU32(c.GP + 1020);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    long gpuMulHi2 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi2;
                    c.HI = (uint)(gpuMulHi2 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.A0 = mem.ReadU32(c.GP + 1020);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    long gpuMulHi3 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi3;
                    c.HI = (uint)(gpuMulHi3 >> 32);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    // A 13-bit draw centred by subtracting 4096 spans -4096 to 4095, and the shift
                    // by 4 makes the stored +16 range -65536 to 65520.
                    c.V1 = c.V1 & 0x1FFF;
                    c.V1 = c.V1 - 4096;
                    c.V1 = c.V1 << 4;
                    mem.WriteU32(c.S0 + 16, c.V1);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A0 = c.A0 & 0x1FFF;
                    // Negating the 13-bit draw and shifting by 7 puts +20 in -1048448 to 0, never
                    // positive.
                    c.A0 = 0 - c.A0;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    c.A0 = c.A0 << 7;
                    mem.WriteU32(c.S0 + 20, c.A0);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x1FFF;
                    c.V0 = c.V0 - 4096;
                    c.V0 = c.V0 << 4;
                    mem.WriteU32(c.S0 + 24, c.V0);
                    goto L_80055018;
                }
                // The same three draws as above, with the symmetric range on +16 and +20 and the
                // nonpositive value on +24.
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi4 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi4;
                c.HI = (uint)(gpuMulHi4 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V1 = mem.ReadU32(c.GP + 1020);
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi5 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi5;
                c.HI = (uint)(gpuMulHi5 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.A0 = mem.ReadU32(c.GP + 1020);
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi6 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi6;
                c.HI = (uint)(gpuMulHi6 >> 32);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x1FFF;
                c.V1 = c.V1 - 4096;
                c.V1 = c.V1 << 4;
                mem.WriteU32(c.S0 + 16, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x1FFF;
                c.A0 = c.A0 - 4096;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.A0 = c.A0 << 4;
                mem.WriteU32(c.S0 + 20, c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x1FFF;
                c.V0 = 0 - c.V0;
                c.V0 = c.V0 << 7;
                mem.WriteU32(c.S0 + 24, c.V0);
                goto L_80055018;
            L_80054CA8:
                c.V0 = mem.ReadU16(c.S7);
                c.V0 = c.V0 & 0x4;
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    long gpuMulHi7 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi7;
                    c.HI = (uint)(gpuMulHi7 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.V1 = mem.ReadU32(c.GP + 1020);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    long gpuMulHi8 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi8;
                    c.HI = (uint)(gpuMulHi8 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.A0 = mem.ReadU32(c.GP + 1020);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    long gpuMulHi9 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi9;
                    c.HI = (uint)(gpuMulHi9 >> 32);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V1 = c.V1 & 0x7FFF;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.A1 = mem.ReadU32(c.GP + 1020);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    c.V1 = c.V1 - 14848;
                    long gpuMulHi10 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)gpuMulHi10;
                    c.HI = (uint)(gpuMulHi10 >> 32);
                    c.V1 = c.V1 << 2;
                    mem.WriteU32(c.S0 + 16, c.V1);
                    c.V1 = 14848;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A0 = c.A0 & 0x7;
                    // (draw & 7) + 5 gives 5 to 12, shifted by 12 to 20480 to 49152, and a further
                    // 15-bit draw is added; 14848 minus the sum lies in -67071 to -5632, so the
                    // value stays negative after the shift by 3.
                    c.A0 = c.A0 + 5;
                    c.A0 = c.A0 << 12;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.A1 = c.A1 & 0x7FFF;
                    c.A0 = c.A0 + c.A1;
                    c.V1 = c.V1 - c.A0;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    c.V1 = c.V1 << 3;
                    mem.WriteU32(c.S0 + 20, c.V1);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFF;
                    c.V0 = c.V0 - 14848;
                    // L_StoreOffsetZ shifts this value left by 2 before writing it to +24.
                    goto L_StoreOffsetZ;
                }
                // With bit 0x4 set, both +16 and +20 get the symmetric range and +24 gets the
                // negative value.
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi11 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi11;
                c.HI = (uint)(gpuMulHi11 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V1 = mem.ReadU32(c.GP + 1020);
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi12 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi12;
                c.HI = (uint)(gpuMulHi12 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.A0 = mem.ReadU32(c.GP + 1020);
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi13 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi13;
                c.HI = (uint)(gpuMulHi13 >> 32);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.A1 = mem.ReadU32(c.GP + 1020);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.V1 = c.V1 & 0x7FFF;
                long gpuMulHi14 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi14;
                c.HI = (uint)(gpuMulHi14 >> 32);
                c.V1 = c.V1 - 14848;
                c.V1 = c.V1 << 2;
                mem.WriteU32(c.S0 + 16, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x7FFF;
                c.A0 = c.A0 - 14848;
                c.A0 = c.A0 << 2;
                mem.WriteU32(c.S0 + 20, c.A0);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A1 = c.A1 & 0x7;
                c.A1 = c.A1 + 5;
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.A1 = c.A1 << 12;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FFF;
                c.A1 = c.A1 + c.V0;
                c.V0 = 14848;
                c.V0 = c.V0 - c.A1;
                c.V0 = c.V0 << 3;
                mem.WriteU32(c.S0 + 24, c.V0);
                goto L_80055018;
            L_80054E3C:
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi15 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi15;
                c.HI = (uint)(gpuMulHi15 >> 32);
                c.V1 = mem.ReadU16(c.S7);
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.V1 = c.V1 & 0x4;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0xF;
                // Bit 0x4 at S7 swaps which signed halfword of S3 feeds +20 and which feeds +24,
                // and moves the negated form from +20 to +24.
                if (c.V1 != 0) {
                    c.A1 = c.V0 + 10;
                    goto L_SpreadAlt;
                }
                c.A1 = c.V0 + 10;
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi16 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi16;
                c.HI = (uint)(gpuMulHi16 >> 32);
                c.V1 = c.LO;
                // Each axis is halfword(S3+k) * scale plus an 11-bit draw minus 928; for halfword
                // 100, scale 12 and draw 500 that is 1200 + 500 - 928 = 772, stored as 3088.
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2);
                long gpuMulHi17 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi17;
                c.HI = (uint)(gpuMulHi17 >> 32);
                c.V0 = c.V1 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.A0 = c.LO;
                c.V1 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi18 = (long)(int)c.V1 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi18;
                c.HI = (uint)(gpuMulHi18 >> 32);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V0 = c.A0 + c.V0;
                c.V0 = c.V0 - 928;
                c.V0 = c.V0 << 2;
                mem.WriteU32(c.S0 + 16, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 8);
                long gpuMulHi19 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi19;
                c.HI = (uint)(gpuMulHi19 >> 32);
                c.V0 = c.V1 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V1 = mem.ReadU32(c.GP + 1020);
                c.T1 = c.LO;
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi20 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi20;
                c.HI = (uint)(gpuMulHi20 >> 32);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x7FF;
                c.V1 = c.T1 + c.V1;
                // This axis is negated around 928 and shifted by 3 instead of 2.
                c.V0 = 928;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 3;
                mem.WriteU32(c.S0 + 20, c.V0);
                c.A0 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 14);
                long gpuMulHi21 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi21;
                c.HI = (uint)(gpuMulHi21 >> 32);
                c.V0 = c.A0 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V1 = c.LO;
                c.V0 = c.V1 + c.V0;
                c.V0 = c.V0 - 928;
            // Shared tail that applies the shift by 2 and writes +24 for the spread paths ending
            // here.
            L_StoreOffsetZ:
                c.V0 = c.V0 << 2;
                mem.WriteU32(c.S0 + 24, c.V0);
                goto L_80055018;
            L_SpreadAlt:
                c.V0 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi22 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi22;
                c.HI = (uint)(gpuMulHi22 >> 32);
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2);
                long gpuMulHi23 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi23;
                c.HI = (uint)(gpuMulHi23 >> 32);
                c.V0 = c.V1 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.A0 = c.LO;
                c.V1 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi24 = (long)(int)c.V1 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi24;
                c.HI = (uint)(gpuMulHi24 >> 32);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V0 = c.A0 + c.V0;
                c.V0 = c.V0 - 928;
                c.V0 = c.V0 << 2;
                mem.WriteU32(c.S0 + 16, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 14);
                long gpuMulHi25 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi25;
                c.HI = (uint)(gpuMulHi25 >> 32);
                c.V0 = c.V1 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.T1 = c.LO;
                c.V1 = mem.ReadU32(c.GP + 1020);
                long gpuMulHi26 = (long)(int)c.V1 * (long)(int)c.S1;
                c.LO = (uint)gpuMulHi26;
                c.HI = (uint)(gpuMulHi26 >> 32);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.V0 - 928;
                c.V0 = c.V0 << 2;
                mem.WriteU32(c.S0 + 20, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 8);
                long gpuMulHi27 = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi27;
                c.HI = (uint)(gpuMulHi27 >> 32);
                c.V0 = c.V1 + 12345;
                mem.WriteU32(c.GP + 1020, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1020);
                c.V1 = 928;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FF;
                c.T1 = c.LO;
                c.V0 = c.T1 + c.V0;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 3;
            L_StoreZ:
                mem.WriteU32(c.S0 + 24, c.V1);
            // Every path that fills the triple rejoins here with V0 set to the countdown value.
            L_80055018:
                c.V0 = c.S4;
            }
        // The loop stops after the pass where S4 was 0, so it runs S4 + 1 times when entered with
        // S4 of 0 or more.
        L_CountDown:
            if (c.V0 == 0) break;
            c.S4 = c.S4 - 1;
        }
        // S4 ends at 0xFFFFFFFF here, but it is reloaded from the stack a few lines below.
        c.S4 = c.S4 - 1;
        // Epilogue of a 64-byte frame: RA, FP and S7 to S0 are reloaded from SP+60 down to SP+24.
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
        return;
    // Sprite loop: T0, T1, T2, S2 and S6 each point into arrays with a 40-byte stride and are
    // advanced together at L_Advance.
    L_SpriteLoop:
        Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.T0);
        // A zero word at T0 marks an empty slot, which is skipped without drawing.
        if (c.V0 == 0) goto L_Advance;
        // Builds three signed 16-bit coordinates at SP+16, SP+18 and SP+20 from S6+2, T0-26 and
        // T0-22, laid out as one XY word and one Z word.
        c.V0 = (uint)(short)mem.ReadU16(c.S6 + 2);
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.T0 - 26);
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.T0 - 22);
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        c.V0 = c.SP + 16;
        uint vxy0 = mem.ReadU32(c.V0);
        // GTE registers 0 and 1 are VXY0 and VZ0; RTPS then projects that point with the current
        // transform settings.
        ZalriVel.Runtime.Gte.Write(0, vxy0);
        uint vz0 = mem.ReadU32(c.V0 + 4);
        ZalriVel.Runtime.Gte.Write(1, vz0);
        ZalriVel.Runtime.Gte.Rtps(12, false);
        c.V0 = c.SP + 32;
        // SZ3, the projected depth, is saved at SP+32 and drives every later test and scale.
        uint sz3 = ZalriVel.Runtime.Gte.Read(19);
        mem.WriteU32(c.V0, sz3);
        c.V1 = mem.ReadU32(c.SP + 32);
        // Points with depth below 111, or at or above the halfword at 0x1F800000+142, are skipped.
        c.V0 = (uint)(((int)c.V1 < 111) ? 1 : 0);
        if (c.V0 != 0) goto L_Advance;
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU16(c.V0 + 142);
        c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
        if (c.V0 == 0) goto L_Advance;
        // Both half-sizes are a numerator divided by depth: the word at SP+36 gives A3 and FP
        // gives A1; 22200 at depth 222 gives 100. The cull above keeps the divisor at 111 or more.
        c.T8 = mem.ReadU32(c.SP + 36);
        if (c.V1 != 0) {
            if (c.T8 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.T8 / (int)c.V1);
                c.HI = (uint)((int)c.T8 % (int)c.V1);
            }
        }
        c.A3 = c.LO;
        if (c.V1 != 0) {
            if (c.FP == 0x80000000u && c.V1 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.FP / (int)c.V1);
                c.HI = (uint)((int)c.FP % (int)c.V1);
            }
        }
        c.A1 = c.LO;
        c.V0 = c.SP + 24;
        // SXY2 holds the projected screen position; SP+24 receives X and SP+26 receives Y.
        uint sxy2 = ZalriVel.Runtime.Gte.Read(14);
        mem.WriteU32(c.V0, sxy2);
        // Types 15 and above draw with the raw half-sizes; lower types jump through the table at
        // T7, one word per type.
        c.V1 = mem.ReadU8(c.S4);
        c.V0 = (uint)((c.V1 < 15) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = c.V1 << 2;
            goto L_WriteQuad;
        }
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.T7;
        c.V0 = mem.ReadU32(c.V0);
        uint jt1 = c.V0;
        if (jt1 <= 0x800555C0)
        {
            if (jt1 == 0x800554EC) goto L_800554EC;
            if (jt1 == 0x80055574) goto L_80055574;
            if (jt1 == 0x800555C0) goto L_800555C0;
        }
        else if (jt1 <= 0x80055714)
        {
            if (jt1 == 0x8005569C) goto L_8005569C;
            if (jt1 == 0x80055714) goto L_80055714;
        }
        else
        {
            if (jt1 == 0x80055798) goto L_80055798;
            if (jt1 == 0x80055824) goto L_80055824;
        }
        // Targets outside the listed set go to Dispatcher.Call and end the method here.
        Dispatcher.Call(c, m, c.V0); return;
    L_800554EC:
        uint rgbcA = mem.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(6, rgbcA);
        c.A2 = mem.ReadU32(c.T0);
        c.A0 = mem.ReadU32(c.SP + 32);
        // Below depth 366 the fade A2 << 8 is scaled by (depth - 110) / 256; for A2 = 2 at depth
        // 200 it is 512 * 90 >> 8 = 180. At 366 or deeper the full A2 << 8 is used.
        c.V0 = (uint)(((int)c.A0 < 366) ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 << 8;
        } else {
            c.V1 = c.A2 << 8;
            c.V0 = c.A0 - 110;
            long gpuMulHi28 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)gpuMulHi28;
            c.HI = (uint)(gpuMulHi28 >> 32);
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        // IR0 is T4 minus the fade, and DPCS depth-cues the RGBC colour by it; the result is read
        // from RGB2 and stored at T2.
        ZalriVel.Runtime.Gte.Write(8, c.V0);
        ZalriVel.Runtime.Gte.Dpcs(12, false);
        // The shrink shift is (3 * h - 2 * A2) >> 5, with h the halfword at S1+30; for h = 100 and
        // A2 = 20 it is 260 >> 5 = 8, and only its low 5 bits are used.
        c.V1 = mem.ReadU16(c.S1 + 30);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.A2 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 >> 5;
        c.A3 = (uint)((int)c.A3 >> ((int)c.V0 & 31));
        // Each half-size is clamped to at least 1 after shrinking.
        if ((int)c.A3 <= 0) c.A3 = 1;
        c.A1 = (uint)((int)c.A1 >> ((int)c.V0 & 31));
        if ((int)c.A1 <= 0) c.A1 = 1;
        uint rgb2A = ZalriVel.Runtime.Gte.Read(22);
        mem.WriteU32(c.T2, rgb2A);
        goto L_WriteQuad;
    L_80055574:
        c.V0 = mem.ReadU32(c.S4 + 8);
        mem.WriteU32(c.T1 - 22, c.V0);
        c.A0 = mem.ReadU16(c.S1 + 30);
        c.V0 = mem.ReadU32(c.T0);
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 >> 5;
        c.A3 = (uint)((int)c.A3 >> ((int)c.V1 & 31));
        if ((int)c.A3 <= 0) c.A3 = 1;
        c.A1 = (uint)((int)c.A1 >> ((int)c.V1 & 31));
        if ((int)c.A1 > 0) goto L_WriteQuad;
        c.A1 = 1;
        goto L_WriteQuad;
    L_800555C0:
        uint rgbcB = mem.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(6, rgbcB);
        c.A2 = mem.ReadU32(c.T0);
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = (uint)(((int)c.A0 < 366) ? 1 : 0);
        if (c.V0 == 0) {
            // The same fade as L_800554EC, but built from A2 << 5.
            c.V1 = c.A2 << 5;
        } else {
            c.V1 = c.A2 << 5;
            c.V0 = c.A0 - 110;
            long gpuMulHi29 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)gpuMulHi29;
            c.HI = (uint)(gpuMulHi29 >> 32);
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        ZalriVel.Runtime.Gte.Write(8, c.V0);
        ZalriVel.Runtime.Gte.Dpcs(12, false);
        // Types 1 and 2 pass the unsigned test (type - 1) < 2; type 0 wraps to a large value and
        // takes the growth branch instead.
        c.V0 = mem.ReadU8(c.S4);
        c.V0 = c.V0 - 1;
        c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = 6;
        } else {
            c.A0 = 6;
            c.V1 = mem.ReadU16(c.S1 + 30);
            // The ratio is ((h - A2) << 9) / h, unsigned; h = 100 and A2 = 50 give 256. Each
            // half-size becomes max(6, size * ratio >> 7), so size 10 gives 20. A zero h skips the
            // divide and leaves LO from the last multiply or divide.
            c.V0 = c.V1 - c.A2;
            c.V0 = c.V0 << 9;
            if (c.V1 != 0) {
                c.LO = c.V0 / c.V1;
                c.HI = c.V0 % c.V1;
            }
            c.A2 = c.LO;
            long gpuMulHi30 = (long)(int)c.A2 * (long)(int)c.A3;
            c.LO = (uint)gpuMulHi30;
            c.HI = (uint)(gpuMulHi30 >> 32);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 7);
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                long gpuMulHi31 = (long)(int)c.A2 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi31;
                c.HI = (uint)(gpuMulHi31 >> 32);
            } else {
                long gpuMulHi32 = (long)(int)c.A2 * (long)(int)c.A1;
                c.LO = (uint)gpuMulHi32;
                c.HI = (uint)(gpuMulHi32 >> 32);
                c.A0 = c.V1;
            }
            c.V1 = 6;
            c.T8 = c.LO;
            c.A2 = (uint)((int)c.T8 >> 7);
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.A3 = c.A0;
            } else {
                c.A3 = c.A0;
                c.V1 = c.A2;
            }
            c.A1 = c.V1;
            goto L_StoreColor;
        }
        // Other types grow both half-sizes by (h - A2) >> 2 taken unsigned; h = 100 and A2 = 20
        // add 20.
        c.V0 = mem.ReadU16(c.S1 + 30);
        c.V0 = c.V0 - c.A2;
        c.A2 = c.V0 >> 2;
        c.A3 = c.A3 + c.A2;
        c.A1 = c.A1 + c.A2;
    L_StoreColor:
        uint rgb2B = ZalriVel.Runtime.Gte.Read(22);
        mem.WriteU32(c.T2, rgb2B);
        goto L_WriteQuad;
    L_8005569C:
        uint rgbcC = mem.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(6, rgbcC);
        c.A2 = mem.ReadU32(c.T0);
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = (uint)(((int)c.A0 < 366) ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 << 8;
        } else {
            c.V1 = c.A2 << 8;
            c.V0 = c.A0 - 110;
            long gpuMulHi33 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)gpuMulHi33;
            c.HI = (uint)(gpuMulHi33 >> 32);
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        ZalriVel.Runtime.Gte.Write(8, c.V0);
        ZalriVel.Runtime.Gte.Dpcs(12, false);
        // Both half-sizes are multiplied by ((h - A2) >> 3) + 1; h = 100 and A2 = 20 give a factor
        // of 11.
        c.V0 = mem.ReadU16(c.S1 + 30);
        c.V0 = c.V0 - c.A2;
        c.V0 = c.V0 >> 3;
        c.A2 = c.V0 + 1;
        long gpuMulHi34 = (long)(int)c.A3 * (long)(int)c.A2;
        c.LO = (uint)gpuMulHi34;
        c.HI = (uint)(gpuMulHi34 >> 32);
        c.A3 = c.LO;
        long gpuMulHi35 = (long)(int)c.A1 * (long)(int)c.A2;
        c.LO = (uint)gpuMulHi35;
        c.HI = (uint)(gpuMulHi35 >> 32);
        c.A1 = c.LO;
        uint rgb2C = ZalriVel.Runtime.Gte.Read(22);
        mem.WriteU32(c.T2, rgb2C);
        goto L_WriteQuad;
    L_80055714:
        uint rgbcD = mem.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(6, rgbcD);
        c.A2 = mem.ReadU32(c.T0);
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = (uint)(((int)c.A0 < 366) ? 1 : 0);
        if (c.V0 == 0) {
            // The same fade again, built from A2 << 7.
            c.V1 = c.A2 << 7;
        } else {
            c.V1 = c.A2 << 7;
            c.V0 = c.A0 - 110;
            long gpuMulHi36 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)gpuMulHi36;
            c.HI = (uint)(gpuMulHi36 >> 32);
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
        }
        c.V0 = c.T4 - c.V1;
        ZalriVel.Runtime.Gte.Write(8, c.V0);
        ZalriVel.Runtime.Gte.Dpcs(12, false);
        c.V0 = mem.ReadU16(c.S1 + 30);
        c.V0 = c.V0 - c.A2;
        // Shifting left 15 then arithmetically right 16 gives half of h - A2 read as a 17-bit
        // signed value: a difference of 40 adds 20 and one of -40 adds -20. Sums below 0 are
        // clamped to 0.
        c.V0 = c.V0 << 15;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.A3 + c.V0;
        if ((int)c.V1 < 0) c.V1 = 0;
        c.V0 = c.A1 + c.V0;
        if ((int)c.V0 >= 0) {
            c.A3 = c.V1;
        } else {
            c.A3 = c.V1;
            c.V0 = 0;
        }
        c.A1 = c.V0;
        uint rgb2D = ZalriVel.Runtime.Gte.Read(22);
        mem.WriteU32(c.T2, rgb2D);
        goto L_WriteQuad;
    L_80055798:
        uint rgbcE = mem.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(6, rgbcE);
        // This type fades by the full A2 << 8 at every depth.
        c.A2 = mem.ReadU32(c.T0);
        c.V0 = c.A2 << 8;
        c.V0 = c.T4 - c.V0;
        ZalriVel.Runtime.Gte.Write(8, c.V0);
        ZalriVel.Runtime.Gte.Dpcs(12, false);
        // Half-width is (byte S7+2 + byte T0+7 + 2) * word S1+44 / depth and half-height is (byte
        // S7+3 + byte T0+7) * word S1+44 / depth, divided unsigned; each then grows by A2 >> 3.
        c.A1 = mem.ReadU8(c.T0 + 7);
        c.V0 = mem.ReadU8(c.S7 + 2);
        c.A0 = mem.ReadU32(c.S1 + 44);
        c.V1 = c.A1 + 2;
        c.V0 = c.V0 + c.V1;
        long gpuMulHi37 = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)gpuMulHi37;
        c.HI = (uint)(gpuMulHi37 >> 32);
        c.A3 = c.LO;
        c.V1 = mem.ReadU32(c.SP + 32);
        if (c.V1 != 0) {
            c.LO = c.A3 / c.V1;
            c.HI = c.A3 % c.V1;
        }
        c.A3 = c.LO;
        c.V0 = mem.ReadU8(c.S7 + 3);
        c.V0 = c.V0 + c.A1;
        long gpuMulHi38 = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)gpuMulHi38;
        c.HI = (uint)(gpuMulHi38 >> 32);
        // S0 serves as scratch here and is reloaded from SP+40 in the epilogue.
        c.S0 = c.LO;
        if (c.V1 != 0) {
            c.LO = c.S0 / c.V1;
            c.HI = c.S0 % c.V1;
        }
        c.A1 = c.LO;
        c.A2 = c.A2 >> 3;
        c.A3 = c.A3 + c.A2;
        c.A1 = c.A1 + c.A2;
        uint rgb2E = ZalriVel.Runtime.Gte.Read(22);
        mem.WriteU32(c.T2, rgb2E);
        goto L_WriteQuad;
    L_80055824:
        c.V0 = mem.ReadU32(c.S4 + 8);
        mem.WriteU32(c.T1 - 22, c.V0);
        c.V0 = mem.ReadU32(c.T0);
        c.V0 = c.V0 << 1;
        c.A2 = c.V0 + 64;
        long gpuMulHi39 = (long)(int)c.A3 * (long)(int)c.A2;
        c.LO = (uint)gpuMulHi39;
        c.HI = (uint)(gpuMulHi39 >> 32);
        c.V1 = c.LO;
        long gpuMulHi40 = (long)(int)c.A1 * (long)(int)c.A2;
        c.LO = (uint)gpuMulHi40;
        c.HI = (uint)(gpuMulHi40 >> 32);
        c.A3 = (uint)((int)c.V1 >> 8);
        c.V0 = c.LO;
        c.A1 = (uint)((int)c.V0 >> 8);
    L_WriteQuad:
        c.V0 = mem.ReadU32(c.T1 - 22);
        c.V1 = 0xFFFFFF00;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) goto L_Advance;
        // Corners go to four X/Y halfword pairs: (x - w, y - h) at T1-18/-16, (x + w, y - h) at
        // T1-10/-8, (x - w, y + h) at T1-2/T1 and (x + w, y + h) at T1+6/+8, each truncated to 16
        // bits.
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.T1 - 18, (ushort)c.V0);
        mem.WriteU16(c.T1 - 2, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.A3;
        mem.WriteU16(c.T1 - 10, (ushort)c.V0);
        mem.WriteU16(c.T1 + 6, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 - c.A1;
        mem.WriteU16(c.T1 - 16, (ushort)c.V0);
        mem.WriteU16(c.T1 - 8, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.T1 + 8, (ushort)c.V0);
        mem.WriteU16(c.T1, (ushort)c.V0);
        // The slot is at the table base read from 0x1F800000+156 plus depth * 4, so deeper points
        // use higher slots.
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 156);
        c.V1 = mem.ReadU32(c.S2);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A0);
        // The word at S2 keeps its T6 bits and takes the slot's T5 bits, then the slot keeps its
        // T6 bits and takes the T5 bits of S2's address. The order matters, because the second
        // write replaces the slot value that the first one copied.
        c.V1 = c.V1 & c.T6;
        c.V0 = c.V0 & c.T5;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S2, c.V1);
        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.S2 & c.T5;
        c.V0 = c.V0 & c.T6;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
    L_Advance:
        c.T0 = c.T0 + 40;
        c.S6 = c.S6 + 40;
        c.T1 = c.T1 + 40;
        c.T2 = c.T2 + 40;
        c.S2 = c.S2 + 40;
        c.V0 = c.S5;
        // S5 counts down the way S4 does in the first loop, giving S5 + 1 passes.
        if (c.V0 != 0) {
            c.S5 = c.S5 - 1;
            goto L_SpriteLoop;
        } else {
            c.S5 = c.S5 - 1;
        }
        // Epilogue of an 80-byte frame, reloading saved registers from SP+76 down to SP+40.
        c.RA = mem.ReadU32(c.SP + 76);
        c.FP = mem.ReadU32(c.SP + 72);
        c.S7 = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
        return;
    }
}
