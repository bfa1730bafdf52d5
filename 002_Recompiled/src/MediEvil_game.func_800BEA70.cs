/*
 * Walks a two-level grid of records and runs per-record handlers chosen by flag bits, behind a
 * guard word at base (2148466688) + 28492 that makes entry while it is 1 do nothing. After
 * func_800BD174 it loops over groups up to the signed 16-bit count at base + 30556, skipping
 * groups whose bit is clear in the mask at base + 30548. For each enabled group it loops over
 * records up to the count at base + 30552, reaching each group's record array through a pointer
 * table at base + 30708. Every handler receives the group index in A0 and the record index in A1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BEA70
    public static void func_800BEA70(CpuContext c, IMemory m) {
        // The 56-byte frame holds RA, FP and S0-S7, all restored before returning on both paths.
        c.SP = c.SP - 56u;
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 + 28492u);
        c.V1 = 1u;
        m.WriteU32(c.SP + 52u, c.RA);
        m.WriteU32(c.SP + 48u, c.FP);
        m.WriteU32(c.SP + 44u, c.S7);
        m.WriteU32(c.SP + 40u, c.S6);
        m.WriteU32(c.SP + 36u, c.S5);
        m.WriteU32(c.SP + 32u, c.S4);
        m.WriteU32(c.SP + 28u, c.S3);
        m.WriteU32(c.SP + 24u, c.S2);
        m.WriteU32(c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        // When the guard already reads 1, the body is skipped and nothing is written, including
        // the guard.
        if (c.V0 != c.V1) {
            c.At = 2148466688u;
            // The guard is set before any handler runs, so a handler that re-enters this function
            // returns immediately.
            m.WriteU32(c.At + 28492u, c.V1);
            c.S7 = 0u;
            c.RA = 0x800BEABCu;
            func_800BD174(c, m);
            c.V0 = 2148466688u;
            // The group count is re-read at the bottom of each pass, so a handler that changes it
            // alters how many groups are visited; zero or a negative value skips the loop
            // entirely.
            c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 30556u);
            if ((int)c.V0 > 0) {
                c.FP = 2148466688u;
                // FP walks the pointer table at base + 30708, 4 bytes per group, and advances at
                // the end of each group pass whether or not the group was enabled.
                c.FP = c.FP + 30708u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 1u;
                    c.V1 = 2148466688u;
                    c.V1 = m.ReadU32(c.V1 + 30548u);
                    // The shift amount is masked to 0-31, so group 33 tests the same mask bit as
                    // group 1.
                    c.V0 = c.V0 << ((int)c.S7 & 31);
                    c.V1 = c.V1 & c.V0;
                    if (c.V1 != 0u) {
                        c.V0 = 2148466688u;
                        c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 30552u);
                        c.S6 = 0u;
                        if ((int)c.V0 > 0) {
                            c.S2 = c.FP;
                            // S5 and S4 hold the group index sign-extended from 16 bits. S3
                            // carries the record index in its upper half and grows by 65536 per
                            // record, so S3 >> 16 is the index. On the third record S3 is 131072
                            // and yields 2, while S0, stepping 176 bytes per record, is 352.
                            c.S5 = c.S7 << 16;
                            c.S4 = (uint)((int)c.S5 >> 16);
                            c.S3 = 0u;
                            c.S0 = 0u;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // The flags word sits at offset 152 of the record and is reloaded
                                // before every test, because each handler may change it.
                                c.V0 = m.ReadU32(c.S2);
                                c.V0 = c.S0 + c.V0;
                                c.V0 = m.ReadU32(c.V0 + 152u);
                                c.V0 = c.V0 & 1u;
                                c.A0 = c.S4;
                                // Bits 16, 32, 64 and 128 are examined only when bit 1 is set; bit
                                // 1 itself first runs func_800C2CD8.
                                if (c.V0 != 0u) {
                                    c.S1 = (uint)((int)c.S3 >> 16);
                                    c.A1 = c.S1;
                                    c.RA = 0x800BEB48u;
                                    func_800C2CD8(c, m);
                                    c.V0 = m.ReadU32(c.S2);
                                    c.V0 = c.S0 + c.V0;
                                    c.V0 = m.ReadU32(c.V0 + 152u);
                                    c.V0 = c.V0 & 16u;
                                    c.A0 = c.S4;
                                    // Bits 16 and 32 each call func_800C2D08, so a record with
                                    // both set gets two calls in that order.
                                    if (c.V0 != 0u) {
                                        c.A1 = c.S1;
                                        c.RA = 0x800BEB70u;
                                        func_800C2D08(c, m);
                                    }
                                    c.V0 = m.ReadU32(c.S2);
                                    c.V0 = c.S0 + c.V0;
                                    c.V0 = m.ReadU32(c.V0 + 152u);
                                    c.V0 = c.V0 & 32u;
                                    c.A0 = c.S4;
                                    if (c.V0 != 0u) {
                                        c.A1 = c.S1;
                                        c.RA = 0x800BEB98u;
                                        func_800C2D08(c, m);
                                    }
                                    c.V0 = m.ReadU32(c.S2);
                                    c.V0 = c.S0 + c.V0;
                                    c.V0 = m.ReadU32(c.V0 + 152u);
                                    c.V0 = c.V0 & 64u;
                                    c.A0 = c.S4;
                                    // Bits 64 and 128 likewise each call func_800C2F18.
                                    if (c.V0 != 0u) {
                                        c.A1 = c.S1;
                                        c.RA = 0x800BEBC0u;
                                        func_800C2F18(c, m);
                                    }
                                    c.V0 = m.ReadU32(c.S2);
                                    c.V0 = c.S0 + c.V0;
                                    c.V0 = m.ReadU32(c.V0 + 152u);
                                    c.V0 = c.V0 & 128u;
                                    c.A0 = c.S4;
                                    if (c.V0 != 0u) {
                                        c.A1 = c.S1;
                                        c.RA = 0x800BEBE8u;
                                        func_800C2F18(c, m);
                                    }
                                }
                                // Bits 2 and 8 are tested for every record, regardless of bit 1.
                                c.V0 = m.ReadU32(c.S2);
                                c.V0 = c.S0 + c.V0;
                                c.V0 = m.ReadU32(c.V0 + 152u);
                                c.V0 = c.V0 & 2u;
                                c.A0 = (uint)((int)c.S5 >> 16);
                                if (c.V0 != 0u) {
                                    c.A1 = (uint)((int)c.S3 >> 16);
                                    c.RA = 0x800BEC10u;
                                    func_800C3138(c, m);
                                }
                                c.V0 = m.ReadU32(c.S2);
                                c.V0 = c.S0 + c.V0;
                                c.V0 = m.ReadU32(c.V0 + 152u);
                                c.V0 = c.V0 & 8u;
                                c.A0 = (uint)((int)c.S5 >> 16);
                                if (c.V0 != 0u) {
                                    c.A1 = (uint)((int)c.S3 >> 16);
                                    c.RA = 0x800BEC38u;
                                    func_800C31D8(c, m);
                                }
                                c.V0 = m.ReadU32(c.S2);
                                c.V0 = c.S0 + c.V0;
                                c.V0 = m.ReadU32(c.V0 + 152u);
                                c.V0 = c.V0 & 4u;
                                c.A0 = (uint)((int)c.S5 >> 16);
                                // Bit 4 is handled last. After func_800C3238 the whole flags word
                                // is zeroed, which also clears any other bits still set on this
                                // record.
                                if (c.V0 != 0u) {
                                    c.A1 = (uint)((int)c.S3 >> 16);
                                    c.RA = 0x800BEC60u;
                                    func_800C3238(c, m);
                                    c.V0 = m.ReadU32(c.S2);
                                    c.V0 = c.S0 + c.V0;
                                    m.WriteU32(c.V0 + 152u, 0u);
                                }
                                c.V0 = 65536u;
                                c.S3 = c.S3 + c.V0;
                                c.V0 = 2148466688u;
                                // The record count is re-read on every iteration, just like the
                                // group count.
                                c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 30552u);
                                c.S6 = c.S6 + 1u;
                                c.V0 = (uint)((int)c.S6 < (int)c.V0 ? 1 : 0);
                                c.S0 = c.S0 + 176u;
                                if (c.V0 == 0u) {
                                    break;
                                }
                            }
                        }
                    }
                    c.V0 = 2148466688u;
                    c.V0 = (uint)(int)(short)m.ReadU16(c.V0 + 30556u);
                    c.S7 = c.S7 + 1u;
                    c.V0 = (uint)((int)c.S7 < (int)c.V0 ? 1 : 0);
                    c.FP = c.FP + 4u;
                    if (c.V0 == 0u) {
                        break;
                    }
                }
            }
            c.At = 2148466688u;
            // The guard is released only on the path that set it.
            m.WriteU32(c.At + 28492u, 0u);
        }
        c.RA = m.ReadU32(c.SP + 52u);
        c.FP = m.ReadU32(c.SP + 48u);
        c.S7 = m.ReadU32(c.SP + 44u);
        c.S6 = m.ReadU32(c.SP + 40u);
        c.S5 = m.ReadU32(c.SP + 36u);
        c.S4 = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
}
