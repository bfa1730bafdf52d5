/*
 * These handlers work on one shared record whose address is the word at 528482304 + 164. Arguments
 * and results pass through the CpuContext registers (A0–A3 in, V0 out), and each method saves RA
 * and the S registers it uses in a stack frame below SP. Several share a pattern: a negative
 * signed halfword at record+98 exits through func_80046D74 with A0 = 2, A1 = 1. Otherwise a test
 * by func_80048DB8 or func_80048758 on the sub-record at record+140 may switch state through
 * func_80046D74 with A0 = 3, 7 or 14. func_80016BC4 seeds record+98 and sub-record fields, and
 * func_80017090 maintains a countdown that sub-record+24 feeds into. The last four methods only
 * forward to Dispatcher.Call.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

public static partial class MediEvil_gy2 {
    /// <summary>
    /// Writes record+98 according to the signed byte at record+92, then prepares fields for byte
    /// values 7 or 11. Every path ends by clearing word +24 of the sub-record at record+140.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016BC4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The 32-byte frame keeps S0 at SP+24 and RA at SP+28. SP+16..19 is a scratch buffer that
        // func_8003B088 fills on the byte 7 path.
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 528482304u;
        c.V1 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU32(c.SP + 28u, c.RA);
        // The byte is sign-extended, so stored values of 128 and above compare as negative and
        // take the default case.
        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 92u);
        c.V0 = 8u;
        // Byte 8 stores 5, byte 14 stores 4500, and any other value stores func_800A43B8's result
        // modulo 150. In each branch the first assignment to V0 matches the other branch, and only
        // the later one counts.
        if (c.A0 != c.V0) {
            c.V0 = 14u;
        } else {
            c.V0 = 14u;
            c.V0 = 5u;
            goto L0;
        }
        if (c.A0 == c.V0) {
            c.V0 = 4500u;
        } else {
            c.V0 = 4500u;
            c.RA = 2147576832u;
            MediEvil_game.func_800A43B8(c, m);
            // 458096640 | 33205 is 458129845. Taking HI of the signed product and shifting it
            // right by 4 gives V0 / 150, and subtracting V0 >> 31 makes negative values truncate
            // toward zero.
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            // This shift-add chain builds 150q from the quotient q: 5q, then 80q − 5q = 75q, then
            // doubled. The subtraction leaves the remainder, for example 1000 gives q = 6 and 1000
            // − 900 = 100. Negative inputs give negative remainders.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            // V1 is reloaded because the call may change it; the byte 8 and byte 14 paths still
            // hold the pointer read above.
            c.V1 = mem.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 - c.A0;
        }
        L0: ;
        mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        // The record is dispatched on the same byte again: 7 runs the copy block, 11 jumps to L1,
        // and anything else goes straight to L3.
        c.S0 = 528482304u;
        c.A1 = mem.ReadU32(c.S0 + 164u);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92u);
        c.V0 = 7u;
        if (c.V1 == c.V0) {
            c.V0 = 11u;
        } else {
            c.V0 = 11u;
            if (c.V1 == c.V0) {
                c.V0 = 528482304u;
                goto L1;
            }
            c.V0 = 528482304u;
            goto L3;
        }
        // For byte 7, the words at offsets 36, 40 and 44 of the block named by word +1328 of the
        // global at 2148466688 − 9412 are copied into sub-record words +8, +12 and +16. The
        // pointers are re-read each time.
        c.V0 = 2148466688u;
        c.A0 = mem.ReadU32(c.V0 - 9412u);
        c.V0 = mem.ReadU32(c.A0 + 1328u);
        c.V1 = mem.ReadU32(c.A1 + 140u);
        c.V0 = mem.ReadU32(c.V0 + 36u);
        mem.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 1328u);
        c.V1 = mem.ReadU32(c.A1 + 140u);
        c.V0 = mem.ReadU32(c.V0 + 40u);
        c.A2 = c.SP + 16u;
        mem.WriteU32(c.V1 + 12u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 1328u);
        c.V1 = mem.ReadU32(c.A1 + 140u);
        c.V0 = mem.ReadU32(c.V0 + 44u);
        c.A3 = 0u;
        mem.WriteU32(c.V1 + 16u, c.V0);
        // func_8003B088 gets A0 = sub-record+8 (the three words just written), A1 = record+36, A2
        // = the stack buffer and A3 = 0. Afterwards the buffer's halfword at offset 2 goes to
        // sub-record+78.
        c.A0 = mem.ReadU32(c.A1 + 140u);
        c.A1 = c.A1 + 36u;
        c.A0 = c.A0 + 8u;
        c.RA = 2147577024u;
        MediEvil_game.func_8003B088(c, m);
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.V1 = mem.ReadU32(c.V0 + 140u);
        c.V0 = mem.ReadU16(c.SP + 18u);
        mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
        goto L2;
        L1: ;
        // For byte 11, the halfwords at record+18, +24 and +30 are each replaced by their own high
        // byte, sign-extended. Shifting left 16 and then arithmetically right 24 keeps bits 8–15,
        // so 0x1234 becomes 0x0012 and 0xFF00 becomes 0xFFFF.
        c.V0 = mem.ReadU16(c.A1 + 18u);
        c.V1 = mem.ReadU16(c.A1 + 24u);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 24);
        c.V1 = c.V1 << 16;
        mem.WriteU16(c.A1 + 18u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A1 + 30u);
        c.V1 = (uint)((int)c.V1 >> 24);
        mem.WriteU16(c.A1 + 24u, (ushort)c.V1);
        c.V1 = mem.ReadU32(c.A1 + 12u);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 24);
        mem.WriteU16(c.A1 + 30u, (ushort)c.V0);
        // The byte at offset 6 of the block addressed by record+12 selects the scale for the
        // halfwords at record+16, +22 and +28. Zero triples each value (x + 2x) and nonzero
        // doubles it, and the results wrap to 16 bits.
        c.V0 = mem.ReadU8(c.V1 + 6u);
        if (c.V0 == 0u) {
            c.V0 = mem.ReadU16(c.A1 + 16u);
            c.V1 = mem.ReadU16(c.A1 + 22u);
            c.A0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.A0 = c.V1 << 1;
            mem.WriteU16(c.A1 + 16u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A1 + 28u);
            c.V1 = c.V1 + c.A0;
            mem.WriteU16(c.A1 + 22u, (ushort)c.V1);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.A1 + 28u, (ushort)c.V0);
        } else {
            c.V0 = mem.ReadU16(c.A1 + 16u);
            c.V1 = mem.ReadU16(c.A1 + 28u);
            c.V0 = c.V0 << 1;
            mem.WriteU16(c.A1 + 16u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A1 + 22u);
            c.V1 = c.V1 << 1;
            mem.WriteU16(c.A1 + 28u, (ushort)c.V1);
            c.V0 = c.V0 << 1;
            mem.WriteU16(c.A1 + 22u, (ushort)c.V0);
        }
        // func_8004BB74 then runs with the global's +1328 word, followed by func_8004C4EC with A0
        // = record and A1 = 1.
        c.V0 = 2148466688u;
        c.V0 = mem.ReadU32(c.V0 - 9412u);
        c.A0 = mem.ReadU32(c.V0 + 1328u);
        c.RA = 2147577228u;
        MediEvil_game.func_8004BB74(c, m);
        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        c.A1 = 1u;
        c.RA = 2147577244u;
        MediEvil_game.func_8004C4EC(c, m);
        L2: ;
        // All three cases meet here. The byte 7 and 11 paths reload the base into V0, which the
        // default path already holds at L3.
        c.V0 = 528482304u;
        L3: ;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 140u);
        // Clearing this word makes the next func_80017090 run choose func_8004A184 over
        // func_8004A2E0.
        mem.WriteU32(c.V0 + 24u, 0u);
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Every path returns V0 = 0. A negative record+98 switches state with A0 = 2. Otherwise
    /// func_80048758 tests the sub-record, and a nonzero answer compares the block at sub-record+72
    /// with the global's +1328 word to pick the next state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016DC4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.A3 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU32(c.SP + 20u, c.RA);
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 98u);
        // A non-negative record+98 goes to the test at L1. Both branches first set A0 = 0, and the
        // negative path then overrides it with 2.
        if ((int)c.V0 >= 0) {
            c.A0 = 0u;
            goto L1;
        }
        c.A0 = 0u;
        c.A0 = 2u;
        // L0 is shared by the A0 = 2, 7 and 14 exits. Interrupts.Poll runs only on this route,
        // before A1 = 1 and the func_80046D74 call at L2.
        L0: ;
        Interrupts.Poll(c, m);
        c.A1 = 1u;
        goto L2;
        L1: ;
        // func_80048758 receives A0 = 0, A1 = sub-record+40, A2 = record+16 and A3 = record+36. A
        // zero result ends the handler.
        c.A1 = mem.ReadU32(c.A3 + 140u);
        c.A2 = c.A3 + 16u;
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 2147577352u;
        MediEvil_game.func_80048758(c, m);
        if (c.V0 == 0u) {
            c.V0 = 2148466688u;
            goto L3;
        }
        c.V0 = 2148466688u;
        c.A2 = mem.ReadU32(c.S0 + 164u);
        c.A1 = mem.ReadU32(c.A2 + 140u);
        c.V0 = mem.ReadU32(c.V0 - 9412u);
        c.V1 = mem.ReadU32(c.A1 + 72u);
        c.V0 = mem.ReadU32(c.V0 + 1328u);
        c.A0 = mem.ReadU32(c.V1);
        // On a match, the matched value is written into the sub-record's first word. The block's
        // second word then selects 14 when it exceeds 90000 (65536 | 24464) and 7 otherwise.
        if (c.V0 != c.A0) {
            c.V0 = 65536u;
        } else {
            c.V0 = 65536u;
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 24464u;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                mem.WriteU32(c.A1, c.A0);
                c.A0 = 14u;
                goto L0;
            }
            mem.WriteU32(c.A1, c.A0);
            c.A0 = 7u;
            goto L0;
        }
        // On a mismatch, nothing happens if the sub-record's first word already equals the global
        // value. Otherwise the value goes to sub-record+4, its words 36, 40 and 44 are copied to
        // sub-record +8, +12 and +16, and func_80046D74 runs with A0 = 3, A1 = 1 without the
        // interrupt poll.
        c.V0 = mem.ReadU32(c.A1);
        if (c.V0 == c.A0) {
            c.V0 = 0u;
            goto L4;
        }
        c.V0 = 0u;
        mem.WriteU32(c.A1 + 4u, c.A0);
        c.V1 = mem.ReadU32(c.A2 + 140u);
        c.V0 = mem.ReadU32(c.V1 + 4u);
        c.V0 = mem.ReadU32(c.V0 + 36u);
        mem.WriteU32(c.V1 + 8u, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140u);
        c.V0 = mem.ReadU32(c.V1 + 4u);
        c.V0 = mem.ReadU32(c.V0 + 40u);
        mem.WriteU32(c.V1 + 12u, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140u);
        c.V0 = mem.ReadU32(c.V1 + 4u);
        c.A0 = 3u;
        c.V0 = mem.ReadU32(c.V0 + 44u);
        c.A1 = 1u;
        mem.WriteU32(c.V1 + 16u, c.V0);
        L2: ;
        c.RA = 2147577556u;
        MediEvil_game.func_80046D74(c, m);
        L3: ;
        c.V0 = 0u;
        L4: ;
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// func_80048DB8 is called with A0 = 4 and the same sub-record, record+16 and record+36
    /// arguments as func_80016DC4. If it answers nonzero and the block at sub-record+72 has a
    /// second word of at most 89999, the block's first word is copied to the sub-record and
    /// func_80046D74 runs with A0 = 7, A1 = 1, returning V0 = 0. Any other outcome ends in
    /// func_8003FC08, and V0 is whatever that call leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016EE8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.A3 = mem.ReadU32(c.S0 + 164u);
        c.A0 = 4u;
        mem.WriteU32(c.SP + 20u, c.RA);
        c.A2 = c.A3 + 16u;
        c.A1 = mem.ReadU32(c.A3 + 140u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 2147577620u;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 != 0u) {
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.A2 = mem.ReadU32(c.V0 + 140u);
            c.A1 = mem.ReadU32(c.A2 + 72u);
            c.V0 = 65536u;
            c.V1 = mem.ReadU32(c.A1 + 4u);
            c.V0 = c.V0 | 24463u;
            // The bound here is 89999 (65536 | 24463), so a value of exactly 90000 skips the
            // switch. func_80016DC4 treats 90000 as within its limit.
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = 7u;
            } else {
                c.A0 = 7u;
                c.V0 = mem.ReadU32(c.A1);
                c.A1 = 1u;
                mem.WriteU32(c.A2, c.V0);
                c.RA = 2147577688u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                goto L0;
            }
        }
        c.RA = 2147577704u;
        MediEvil_game.func_8003FC08(c, m);
        L0: ;
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Runs the same sequence as func_80016EE8 and differs only in ending with func_8003FFCC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016F78(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.A3 = mem.ReadU32(c.S0 + 164u);
        c.A0 = 4u;
        mem.WriteU32(c.SP + 20u, c.RA);
        c.A2 = c.A3 + 16u;
        c.A1 = mem.ReadU32(c.A3 + 140u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 2147577764u;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 != 0u) {
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.A2 = mem.ReadU32(c.V0 + 140u);
            c.A1 = mem.ReadU32(c.A2 + 72u);
            c.V0 = 65536u;
            c.V1 = mem.ReadU32(c.A1 + 4u);
            c.V0 = c.V0 | 24463u;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = 7u;
            } else {
                c.A0 = 7u;
                c.V0 = mem.ReadU32(c.A1);
                c.A1 = 1u;
                mem.WriteU32(c.A2, c.V0);
                c.RA = 2147577832u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                goto L0;
            }
        }
        c.RA = 2147577848u;
        MediEvil_game.func_8003FFCC(c, m);
        L0: ;
        c.RA = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// A negative record+98 calls func_80046D74 with A0 = 2, A1 = 1. Otherwise flag bits are ORed
    /// into the word addressed by record+128. Both paths return V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017008(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 98u);
        if ((int)c.V0 >= 0) {
            c.A0 = 2u;
        } else {
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147577912u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
            goto L0;
        }
        // The flag word is read into S0 before func_800A43B8 runs, and S1 keeps its address, so
        // both survive the call.
        c.S1 = mem.ReadU32(c.V1 + 128u);
        c.S0 = mem.ReadU32(c.S1);
        c.RA = 2147577940u;
        MediEvil_game.func_800A43B8(c, m);
        // (V0 + sign bit) >> 1 << 1 rounds V0 toward zero to an even number, which equals V0 − 1
        // only for odd positive V0. For example 7 gives 6 and 6, which match; 6 gives 6 and 5, and
        // −3 gives −2 and −4, which do not.
        c.V1 = c.V0 >> 31;
        c.V1 = c.V0 + c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - 1u;
        // Odd positive results OR in 1089 (bits 1024, 64, 1), and the others OR in 1153 (bits
        // 1024, 128, 1). Existing bits are kept.
        if (c.V1 != c.V0) {
            c.V0 = c.S0 | 1153u;
        } else {
            c.V0 = c.S0 | 1153u;
            c.V0 = c.S0 | 1089u;
        }
        mem.WriteU32(c.S1, c.V0);
        c.V0 = 0u;
        L0: ;
        c.RA = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Runs a countdown in the halfword addressed by record+144. It first applies the same
    /// record+98 exit as func_80017008 and the same func_80048DB8 exit as func_80016EE8. It then
    /// refreshes sub-record+24 through func_8004A184 or func_8004A2E0 and writes 10 or 1 into byte
    /// 32 of the block at record+116. Every path returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017090(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The 40-byte frame holds S0, S1, S2 and RA at SP+24..36. SP+16 is the fifth-argument slot
        // filled before func_8004A2E0.
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 32u, c.S2);
        c.S2 = 528482304u;
        c.A3 = mem.ReadU32(c.S2 + 164u);
        mem.WriteU32(c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        // S0 is the counter's address. S1 is the block from record+8, whose words +104, +108 and
        // +112 feed the later calls.
        c.S0 = mem.ReadU32(c.A3 + 144u);
        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 98u);
        c.S1 = mem.ReadU32(c.A3 + 8u);
        if ((int)c.V0 >= 0) {
            c.A0 = 4u;
        } else {
            c.A0 = 4u;
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147578060u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
            goto L3;
        }
        c.A2 = c.A3 + 16u;
        c.A1 = mem.ReadU32(c.A3 + 140u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.A1 + 40u;
        c.RA = 2147578088u;
        MediEvil_game.func_80048DB8(c, m);
        // A nonzero answer with a second word of at most 89999 switches with A0 = 7 and returns.
        // Any other outcome continues to the counter.
        if (c.V0 != 0u) {
            c.V0 = mem.ReadU32(c.S2 + 164u);
            c.A2 = mem.ReadU32(c.V0 + 140u);
            c.A1 = mem.ReadU32(c.A2 + 72u);
            c.V0 = 65536u;
            c.V1 = mem.ReadU32(c.A1 + 4u);
            c.V0 = c.V0 | 24463u;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = 7u;
            } else {
                c.A0 = 7u;
                c.V0 = mem.ReadU32(c.A1);
                c.A1 = 1u;
                mem.WriteU32(c.A2, c.V0);
                c.RA = 2147578156u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                goto L3;
            }
        }
        // The shift puts bit 15 of the decremented value into the sign, so the reset path runs
        // once the stored value reaches 0x8000 or above. For example, a counter of 0 becomes
        // 0xFFFF.
        c.V0 = mem.ReadU16(c.S0);
        c.V0 = c.V0 - 1u;
        mem.WriteU16(c.S0, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) {
            c.S2 = 528482304u;
        } else {
            c.S2 = 528482304u;
            // func_80048758 is called with A0 = 17. A nonzero answer sets flags by parity, 65 for
            // odd positive and 129 otherwise, as in func_80017008. It then returns without
            // touching the counter or sub-record+24, and S0/S1 are overwritten here.
            c.A3 = mem.ReadU32(c.S2 + 164u);
            c.A0 = 17u;
            c.A2 = c.A3 + 16u;
            c.A1 = mem.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147578220u;
            MediEvil_game.func_80048758(c, m);
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.S2 + 164u);
                c.S1 = mem.ReadU32(c.V0 + 128u);
                c.S0 = mem.ReadU32(c.S1);
                c.RA = 2147578256u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = c.V0 >> 31;
                c.V1 = c.V0 + c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 - 1u;
                if (c.V1 != c.V0) {
                    c.V0 = c.S0 | 129u;
                } else {
                    c.V0 = c.S0 | 129u;
                    c.V0 = c.S0 | 65u;
                }
                mem.WriteU32(c.S1, c.V0);
                goto L2;
            }
            c.RA = 2147578304u;
            MediEvil_game.func_800A43B8(c, m);
            // 3714514944 | 51367 is 3714566311, which is negative as a signed value, so V0 is
            // added back to HI before the shift by 5; subtracting the sign bit then gives V0 / 37.
            // The chain builds 9q, then 36q, then 37q, so 100 leaves 26 in the counter.
            c.V1 = 3714514944u;
            c.V1 = c.V1 | 51367u;
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.S0, (ushort)c.V0);
        }
        // A zero sub-record+24 calls func_8004A184 with A1 = block+104 and A2 = block+108. A
        // nonzero value calls func_8004A2E0 with A1 = block+112, A2 = block+108 and 1025 as the
        // fifth argument. Both get A0 = the sub-record's first word plus 36 and A3 =
        // sub-record+28.
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32(c.S0 + 164u);
        c.A0 = mem.ReadU32(c.V0 + 140u);
        c.V0 = mem.ReadU32(c.A0 + 24u);
        if (c.V0 != 0u) {
            c.A3 = c.A0 + 28u;
        } else {
            c.A3 = c.A0 + 28u;
            c.A1 = mem.ReadU32(c.S1 + 104u);
            c.A0 = mem.ReadU32(c.A0);
            c.A2 = mem.ReadU32(c.S1 + 108u);
            c.A0 = c.A0 + 36u;
            c.RA = 2147578416u;
            MediEvil_game.func_8004A184(c, m);
            // The result replaces sub-record+24, so a zero result sends the next run back to
            // func_8004A184. Byte 32 of the block at record+116 becomes 10 for a nonzero result
            // and 1 for zero.
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.V1 = mem.ReadU32(c.A0 + 140u);
            if (c.V0 != 0u) {
                mem.WriteU32(c.V1 + 24u, c.V0);
                goto L0;
            }
            mem.WriteU32(c.V1 + 24u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 116u);
            c.V0 = 1u;
            goto L1;
        }
        c.A0 = mem.ReadU32(c.A0);
        c.V0 = 1025u;
        mem.WriteU32(c.SP + 16u, c.V0);
        c.A1 = mem.ReadU32(c.S1 + 112u);
        c.A2 = mem.ReadU32(c.S1 + 108u);
        c.A0 = c.A0 + 36u;
        c.RA = 2147578476u;
        MediEvil_game.func_8004A2E0(c, m);
        c.A0 = mem.ReadU32(c.S0 + 164u);
        c.V1 = mem.ReadU32(c.A0 + 140u);
        if (c.V0 != 0u) {
            mem.WriteU32(c.V1 + 24u, c.V0);
        } else {
            mem.WriteU32(c.V1 + 24u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 116u);
            c.V0 = 1u;
            goto L1;
        }
        L0: ;
        c.V1 = mem.ReadU32(c.A0 + 116u);
        c.V0 = 10u;
        L1: ;
        mem.WriteU8(c.V1 + 32u, (byte)c.V0);
        L2: ;
        c.V0 = 0u;
        L3: ;
        c.RA = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Builds a three-halfword position at SP+16, +18 and +20 and tests it with func_800344A0. A
    /// result of 1 marks the block at record+128. Unless the byte at record+92 is 8 or 9, it then
    /// switches through func_80046E14 (A0 = 8, A1 = 0) and stores the position in the block at
    /// record+124.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800172B4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        mem.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 528482304u;
        c.A2 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU32(c.SP + 28u, c.RA);
        c.V0 = mem.ReadU32(c.A2 + 128u);
        c.A1 = mem.ReadU32(c.V0 + 24u);
        // Nothing is done when word +24 of the block at record+128 is zero.
        if (c.A1 == 0u) {
            c.A0 = 1024u;
        } else {
            c.A0 = 1024u;
            // The scale factor is 1024 / (3 × block+104), unsigned and truncated, so 2 gives 170.
            // If the divisor is zero, the division is skipped and A0 takes whatever LO already
            // holds.
            c.V1 = mem.ReadU32(c.V0 + 104u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            if (c.V0 != 0u) {
                c.LO = c.A0 / c.V0;
                c.HI = c.A0 % c.V0;
            }
            c.A0 = c.LO;
            // X is record+20 × the signed upper half of block+24 × the factor, shifted right 12,
            // plus record+36. Only the low 32 bits of each product are kept, and the stored
            // component wraps to 16 bits. Example: 100 × 4096 × 170 >> 12 = 17000.
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 20u);
            c.V0 = (uint)((int)c.A1 >> 16);
            long xProduct = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)xProduct;
            c.HI = (uint)(xProduct >> 32);
            c.V1 = c.LO;
            long xScaled = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)xScaled;
            c.HI = (uint)(xScaled >> 32);
            c.V0 = mem.ReadU16(c.A2 + 36u);
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            // Y is record+26 × block+26 × the factor, shifted right 12, plus record+40, minus the
            // halfword at offset 88 of the block in record+8.
            c.V0 = mem.ReadU32(c.A2 + 128u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 26u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26u);
            long yProduct = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)yProduct;
            c.HI = (uint)(yProduct >> 32);
            c.V1 = c.LO;
            long yScaled = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)yScaled;
            c.HI = (uint)(yScaled >> 32);
            c.V1 = c.LO;
            c.A1 = (uint)((int)c.V1 >> 12);
            c.V1 = mem.ReadU32(c.A2 + 8u);
            c.V0 = mem.ReadU16(c.A2 + 40u);
            c.V1 = mem.ReadU16(c.V1 + 88u);
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            // Z uses record+32 with the same multiplier and factor, plus record+44.
            c.V0 = mem.ReadU32(c.A2 + 128u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 32u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 26u);
            long zProduct = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)zProduct;
            c.HI = (uint)(zProduct >> 32);
            c.V1 = c.LO;
            long zScaled = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)zScaled;
            c.HI = (uint)(zScaled >> 32);
            // func_800344A0 is called with A0 = the position, A1 = 0, A2 = 49152 and A3 = 2048.
            c.A3 = 2048u;
            c.A1 = 0u;
            c.V0 = mem.ReadU16(c.A2 + 44u);
            c.A2 = 49152u;
            c.A0 = c.SP + 16u;
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147578808u;
            MediEvil_game.func_800344A0(c, m);
            c.V1 = 1u;
            // Only a result of exactly 1 continues. Bit 64 of byte +164 in the block at record+128
            // is then set.
            if (c.V0 == c.V1) {
                c.V0 = mem.ReadU32(c.S0 + 164u);
                c.V1 = mem.ReadU32(c.V0 + 128u);
                c.V0 = mem.ReadU8(c.V1 + 164u);
                c.V0 = c.V0 | 64u;
                mem.WriteU8(c.V1 + 164u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.S0 + 164u);
                // The byte is read unsigned here. Subtracting 8 and testing for a value below 2
                // selects exactly 8 and 9, because smaller bytes wrap to large numbers.
                c.V0 = mem.ReadU8(c.V0 + 92u);
                c.V0 = c.V0 - 8u;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = 8u;
                } else {
                    c.A0 = 8u;
                    c.A1 = 0u;
                    c.RA = 2147578892u;
                    MediEvil_game.func_80046E14(c, m);
                    c.V1 = mem.ReadU32(c.S0 + 164u);
                    // The 32-bit read moves X and Y together to offset 40, and Z goes to offset
                    // 44. Sub-record+76 is cleared only when record+140 is non-null.
                    c.V0 = mem.ReadU32(c.SP + 16u);
                    c.A0 = mem.ReadU32(c.V1 + 124u);
                    mem.WriteU32(c.A0 + 40u, c.V0);
                    c.A0 = mem.ReadU32(c.V1 + 124u);
                    c.V0 = mem.ReadU16(c.SP + 20u);
                    mem.WriteU16(c.A0 + 44u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 140u);
                    if (c.V0 != 0u) {
                        mem.WriteU8(c.V0 + 76u, (byte)0);
                    }
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }
    /// <summary>
    /// Makes three Dispatcher.Call invocations with target 0 on the same context and memory; every
    /// effect comes from the dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018660(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
        Dispatcher.Call(c, m, 0u);
    }
    /// <summary>
    /// Makes a single Dispatcher.Call with target 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018750(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0u);
    }
    /// <summary>
    /// Makes a single Dispatcher.Call with target 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019BE8(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0u);
    }
    /// <summary>
    /// Makes a single Dispatcher.Call with target 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019BF0(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, 0u);
    }
}
