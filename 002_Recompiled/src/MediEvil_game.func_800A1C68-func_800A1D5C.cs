/*
 * Walks 4-byte records at S1 in emulated memory. Each record begins with a halfword selector; for
 * selectors 0 to 15 the code looks up a 4-byte address in a table at 0x800C6CD0 and runs the
 * matching case, which calls one of two handlers depending on whether S7 is nonzero. An address
 * with no case goes to Dispatcher.Call. func_800A1C68 holds the loop, and func_800A1CA4,
 * func_800A1D00 and func_800A1D5C each run one case body as a separate entry, then re-enter that
 * loop while S0 is nonzero. All four share one stack frame: the slots at SP+112 and SP+116 steer
 * the loop, and once S0 is zero a common tail updates frame counters, then either hands off to
 * func_800A18D4 or loads Gte control registers and pops 264 bytes.
 */
namespace Recompiled;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    // Function: func_800A1C68
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A1C68(CpuContext c, IMemory m) {
        // The cast needs the memory object to be a PSMemory; any other IMemory throws
        // InvalidCastException before any register or memory changes.
        var ps = (PSMemory) m;
        // The loop stops only when S0 is zero at the bottom test. Every continue inside jumps
        // straight to that test, so the paths that skip a record leave S0 as it was.
        do {
            // Interrupts.Poll runs once per record, before the selector is read.
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU16(c.S1);
            // The left shift by 16 followed by an arithmetic right shift by 16 sign-extends the
            // halfword: 0x0005 stays 5, while 0xFFFF becomes -1, held as 0xFFFFFFFF in V1.
            c.V0 = c.V0 << 16;
            c.V1 = (uint) (((int) c.V0) >> 16);
            // One unsigned compare bounds the selector to 0..15, because a negative value
            // sign-extended above is huge when read as unsigned. For example, -1 (0xFFFFFFFF)
            // fails the test, so that record is skipped.
            c.V0 = c.V1 < 16u ? 1u : 0u;
            if (c.V0 == 0) {
                // An out-of-range record still moves S1 forward by 4 bytes before the loop
                // condition is checked.
                c.S1 = c.S1 + 4;
                continue;
            }
            // S1 moves forward before the arguments are set up, so A2 below gets the address just
            // past the selector's record.
            c.S1 = c.S1 + 4;
            // The table base is 0x800C0000 + 0x6CD0 = 0x800C6CD0. Each entry is 4 bytes, so
            // selector 3 reads the word at 0x800C6CDC.
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 0x6cd0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = ps.ReadU32(c.V1);
            // The table word is matched against known entry addresses. The cases commented
            // 0x800a1ca4, 0x800a1d00 and 0x800a1d5c have the same bodies as func_800A1CA4,
            // func_800A1D00 and func_800A1D5C, so an edit to one copy must be repeated in the
            // other.
            switch (c.V0) {
                case 2148146340: // 0x800a1ca4
                    // S0 is stored in the slot at SP+116 before the call. The loop later reloads
                    // S0 from that slot, so whatever the slot holds after the handler returns
                    // decides whether the walk goes on.
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    // A3 is loaded from the word at offset 16 past the fixed address 528482304.
                    // A0, A1 and A2 come from S5, S4 and the advanced S1.
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    // S6 and FP go into the outgoing stack slots at SP+16 and SP+20. SP+24 is
                    // written only on the S7 branch below.
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    // A nonzero S7 picks the first handler of the pair and passes S7 itself at
                    // SP+24. When S7 is zero, the second handler runs and SP+24 is left as it was.
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        // RA is given a separate resume address for each call site, so a callee
                        // that reads or saves RA sees which call it came from.
                        c.RA = 2148146424u;
                        func_800B76BC(c, m);
                    } else {
                        c.RA = 2148146380u;
                        func_800B0900(c, m);
                    }
                    break;
                // Each remaining case repeats the same argument setup and differs only in its
                // handler pair and resume addresses.
                case 2148146432: // 0x800a1d00
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148146516u;
                        func_800B7A04(c, m);
                    } else {
                        c.RA = 2148146472u;
                        func_800B0AC0(c, m);
                    }
                    break;
                case 2148146524: // 0x800a1d5c
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148146608u;
                        func_800B59C8(c, m);
                    } else {
                        c.RA = 2148146564u;
                        func_800B0068(c, m);
                    }
                    break;
                case 2148146616: // 0x800a1db8
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148146700u;
                        func_800B5DA4(c, m);
                    } else {
                        c.RA = 2148146656u;
                        func_800B0240(c, m);
                    }
                    break;
                case 2148146708: // 0x800a1e14
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148146792u;
                        func_800B7DBC(c, m);
                    } else {
                        c.RA = 2148146748u;
                        func_800B0CB8(c, m);
                    }
                    break;
                case 2148146800: // 0x800a1e70
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148146884u;
                        func_800B8288(c, m);
                    } else {
                        c.RA = 2148146840u;
                        func_800B0EA4(c, m);
                    }
                    break;
                case 2148146892: // 0x800a1ecc
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148146976u;
                        func_800B6238(c, m);
                    } else {
                        c.RA = 2148146932u;
                        func_800B0458(c, m);
                    }
                    break;
                case 2148146984: // 0x800a1f28
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148147068u;
                        func_800B6724(c, m);
                    } else {
                        c.RA = 2148147024u;
                        func_800B065C(c, m);
                    }
                    break;
                case 2148147076: // 0x800a1f84
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148147160u;
                        func_800B89A8(c, m);
                    } else {
                        c.RA = 2148147116u;
                        func_800B6E70(c, m);
                    }
                    break;
                case 2148147168: // 0x800a1fe0
                    ps.WriteU32(c.SP + 116u, c.S0);
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 528482304u;
                    c.A3 = ps.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    ps.WriteU32(c.SP + 16u, c.S6);
                    ps.WriteU32(c.SP + 20u, c.FP);
                    if (c.S7 != 0u) {
                        ps.WriteU32(c.SP + 24u, c.S7);
                        c.RA = 2148147252u;
                        func_800B906C(c, m);
                    } else {
                        c.RA = 2148147208u;
                        func_800B7224(c, m);
                    }
                    break;
                // This table entry does no work: continue jumps to the loop test without reloading
                // S1 or S0 from the frame, so the advanced S1 is kept.
                case 2148147260: // 0x800a203c
                    continue;
                default:
                    // An address with no case is passed to Dispatcher.Call, and the routine then
                    // returns at once. It skips the loop test, the frame updates and the register
                    // restore below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            // After a handled case, both loop registers are read back from the frame, so values a
            // handler left at SP+112 and SP+116 set the next record position and whether the loop
            // runs again.
            c.S1 = ps.ReadU32(c.SP + 112);
            c.S0 = ps.ReadU32(c.SP + 116);
        } while (c.S0 != 0);
        // From here on is the shared tail that also ends each of the three separate entries. It
        // runs only once S0 is zero.
        c.T1 = ps.ReadU32(c.SP + 160);
        c.T2 = ps.ReadU32(c.SP + 188);
        c.V0 = ps.ReadU16(c.T1 + 10);
        // The word at SP+188 grows by 44 on both branches. Only when bit 0x10 of the halfword at
        // offset 10 of the object pointed to by SP+160 is set does the word at SP+184 also grow by
        // 32. For example, 100 and 200 become 144 and 232.
        c.T2 = c.T2 + 44;
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0) {
            ps.WriteU32(c.SP + 188u, c.T2);
        } else {
            ps.WriteU32(c.SP + 188u, c.T2);
            c.T3 = ps.ReadU32(c.SP + 184);
            c.T3 = c.T3 + 32;
            ps.WriteU32(c.SP + 184u, c.T3);
        }
        c.T7 = ps.ReadU16(c.SP + 200);
        c.T1 = ps.ReadU16(c.SP + 176);
        // The halfword at SP+200 is incremented and stored back truncated to 16 bits, so the
        // compare below uses the same value that was stored.
        c.V0 = c.T7 + 1u;
        ps.WriteU16(c.SP + 200u, (ushort) c.V0);
        // Both halfwords are sign-extended by the shift and compared as signed ints. With count 3
        // and limit 5, the new count 4 is below 5 and control goes to func_800A18D4. With count 4,
        // the new value 5 is not below 5 and the tail continues. A count of 0x7FFF wraps to
        // 0x8000, which compares as -32768.
        c.V0 = c.V0 << 16;
        c.V1 = c.T1 << 16;
        c.V0 = ((int) c.V0) < ((int) c.V1) ? 1u : 0u;
        if (c.V0 != 0) {
            // This hand-off returns without restoring any saved register or popping the frame, so
            // func_800A18D4 inherits the whole frame as it stands.
            func_800A18D4(c, m);
            return;
        }
        // Bit 0 of the flag word at SP+208 selects copying five consecutive words, starting 332
        // bytes into the block addressed by the word at SP+268, into Gte control registers 16 to
        // 20 in order.
        c.T2 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T2 & 1u;
        if (c.V0 != 0) {
            // SP+268 lies above the 264 bytes this tail pops, so that pointer comes from the
            // caller's part of the stack.
            c.T3 = ps.ReadU32(c.SP + 268);
            c.V0 = c.T3 + 332;
            c.T4 = ps.ReadU32(c.V0);
            c.T5 = ps.ReadU32(c.V0 + 4);
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = ps.ReadU32(c.V0 + 8);
            c.T5 = ps.ReadU32(c.V0 + 12);
            c.T6 = ps.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        }
        c.T7 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T7 & 2u;
        // Bit 1 of the same flag word selects loading the three bytes at offsets 364, 365 and 366
        // of that block into Gte control registers 13, 14 and 15.
        if (c.V0 != 0) {
            c.T1 = ps.ReadU32(c.SP + 268);
            c.T2 = ps.ReadU8(c.T1 + 364);
            c.T3 = ps.ReadU8(c.T1 + 365);
            c.T1 = ps.ReadU8(c.T1 + 366);
            // The shift left by 4 multiplies each byte by 16, so 0..255 becomes 0..4080; a byte of
            // 0x80 becomes 0x800.
            c.T4 = c.T2 << 4;
            c.T5 = c.T3 << 4;
            c.T6 = c.T1 << 4;
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
        }
        // RA, FP and S7 through S0 are reloaded from SP+224 to SP+260, the ten words saved for
        // this frame.
        c.RA = ps.ReadU32(c.SP + 260);
        c.FP = ps.ReadU32(c.SP + 256);
        c.S7 = ps.ReadU32(c.SP + 252);
        c.S6 = ps.ReadU32(c.SP + 248);
        c.S5 = ps.ReadU32(c.SP + 244);
        c.S4 = ps.ReadU32(c.SP + 240);
        c.S3 = ps.ReadU32(c.SP + 236);
        c.S2 = ps.ReadU32(c.SP + 232);
        c.S1 = ps.ReadU32(c.SP + 228);
        c.S0 = ps.ReadU32(c.SP + 224);
        // SP is raised by 264 only after every restore above, because each of those reads is
        // addressed relative to the old SP.
        c.SP = c.SP + 264;
    }

    // Function: func_800A1CA4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A1CA4(CpuContext c, IMemory m) {
        var ps = (PSMemory) m;
        // This entry runs the case for table value 0x800a1ca4 alone: same arguments as in the
        // loop, calling func_800B76BC when S7 is nonzero and func_800B0900 otherwise.
        ps.WriteU32(c.SP + 116u, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = ps.ReadU32(c.A3 + 16u);
        c.A2 = c.S1;
        ps.WriteU32(c.SP + 16u, c.S6);
        ps.WriteU32(c.SP + 20u, c.FP);
        if (c.S7 != 0u) {
            ps.WriteU32(c.SP + 24u, c.S7);
            c.RA = 2148146424u;
            func_800B76BC(c, m);
        } else {
            c.RA = 2148146380u;
            func_800B0900(c, m);
        }
        c.S1 = ps.ReadU32(c.SP + 112);
        c.S0 = ps.ReadU32(c.SP + 116);
        // A nonzero S0 re-enters func_800A1C68, which polls interrupts and reads the next record
        // at S1. The return right after the call stops this entry from also running the tail
        // below.
        if (c.S0 != 0) {
            func_800A1C68(c, m);
            return;
        }
        // Everything from here matches the loop routine's tail: counter updates, the func_800A18D4
        // hand-off, the optional Gte loads and the frame pop.
        c.T1 = ps.ReadU32(c.SP + 160);
        c.T2 = ps.ReadU32(c.SP + 188);
        c.V0 = ps.ReadU16(c.T1 + 10);
        c.T2 = c.T2 + 44;
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0) {
            ps.WriteU32(c.SP + 188u, c.T2);
        } else {
            ps.WriteU32(c.SP + 188u, c.T2);
            c.T3 = ps.ReadU32(c.SP + 184);
            c.T3 = c.T3 + 32;
            ps.WriteU32(c.SP + 184u, c.T3);
        }
        c.T7 = ps.ReadU16(c.SP + 200);
        c.T1 = ps.ReadU16(c.SP + 176);
        c.V0 = c.T7 + 1u;
        ps.WriteU16(c.SP + 200u, (ushort) c.V0);
        c.V0 = c.V0 << 16;
        c.V1 = c.T1 << 16;
        c.V0 = ((int) c.V0) < ((int) c.V1) ? 1u : 0u;
        // As in the loop routine, the hand-off happens while the new count is still below the
        // halfword at SP+176.
        if (c.V0 != 0) {
            func_800A18D4(c, m);
            return;
        }
        c.T2 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T2 & 1u;
        if (c.V0 != 0) {
            c.T3 = ps.ReadU32(c.SP + 268);
            c.V0 = c.T3 + 332;
            c.T4 = ps.ReadU32(c.V0);
            c.T5 = ps.ReadU32(c.V0 + 4);
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = ps.ReadU32(c.V0 + 8);
            c.T5 = ps.ReadU32(c.V0 + 12);
            c.T6 = ps.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        }
        c.T7 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T7 & 2u;
        if (c.V0 != 0) {
            c.T1 = ps.ReadU32(c.SP + 268);
            c.T2 = ps.ReadU8(c.T1 + 364);
            c.T3 = ps.ReadU8(c.T1 + 365);
            c.T1 = ps.ReadU8(c.T1 + 366);
            c.T4 = c.T2 << 4;
            c.T5 = c.T3 << 4;
            c.T6 = c.T1 << 4;
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
        }
        c.RA = ps.ReadU32(c.SP + 260);
        c.FP = ps.ReadU32(c.SP + 256);
        c.S7 = ps.ReadU32(c.SP + 252);
        c.S6 = ps.ReadU32(c.SP + 248);
        c.S5 = ps.ReadU32(c.SP + 244);
        c.S4 = ps.ReadU32(c.SP + 240);
        c.S3 = ps.ReadU32(c.SP + 236);
        c.S2 = ps.ReadU32(c.SP + 232);
        c.S1 = ps.ReadU32(c.SP + 228);
        c.S0 = ps.ReadU32(c.SP + 224);
        c.SP = c.SP + 264;
    }

    // Function: func_800A1D00
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A1D00(CpuContext c, IMemory m) {
        var ps = (PSMemory) m;
        // Same shape as func_800A1CA4, but this entry's handlers are func_800B7A04 when S7 is
        // nonzero and func_800B0AC0 otherwise.
        ps.WriteU32(c.SP + 116u, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = ps.ReadU32(c.A3 + 16u);
        c.A2 = c.S1;
        ps.WriteU32(c.SP + 16u, c.S6);
        ps.WriteU32(c.SP + 20u, c.FP);
        if (c.S7 != 0u) {
            ps.WriteU32(c.SP + 24u, c.S7);
            c.RA = 2148146516u;
            func_800B7A04(c, m);
        } else {
            c.RA = 2148146472u;
            func_800B0AC0(c, m);
        }
        c.S1 = ps.ReadU32(c.SP + 112);
        c.S0 = ps.ReadU32(c.SP + 116);
        // Only a zero S0 falls through to the tail; any other value resumes the record walk in
        // func_800A1C68.
        if (c.S0 != 0) {
            func_800A1C68(c, m);
            return;
        }
        c.T1 = ps.ReadU32(c.SP + 160);
        c.T2 = ps.ReadU32(c.SP + 188);
        c.V0 = ps.ReadU16(c.T1 + 10);
        c.T2 = c.T2 + 44;
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0) {
            ps.WriteU32(c.SP + 188u, c.T2);
        } else {
            ps.WriteU32(c.SP + 188u, c.T2);
            c.T3 = ps.ReadU32(c.SP + 184);
            c.T3 = c.T3 + 32;
            ps.WriteU32(c.SP + 184u, c.T3);
        }
        c.T7 = ps.ReadU16(c.SP + 200);
        c.T1 = ps.ReadU16(c.SP + 176);
        c.V0 = c.T7 + 1u;
        ps.WriteU16(c.SP + 200u, (ushort) c.V0);
        c.V0 = c.V0 << 16;
        c.V1 = c.T1 << 16;
        c.V0 = ((int) c.V0) < ((int) c.V1) ? 1u : 0u;
        if (c.V0 != 0) {
            func_800A18D4(c, m);
            return;
        }
        // The Gte loads are gated by the same two bits of the SP+208 flag word as in the loop
        // routine.
        c.T2 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T2 & 1u;
        if (c.V0 != 0) {
            c.T3 = ps.ReadU32(c.SP + 268);
            c.V0 = c.T3 + 332;
            c.T4 = ps.ReadU32(c.V0);
            c.T5 = ps.ReadU32(c.V0 + 4);
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = ps.ReadU32(c.V0 + 8);
            c.T5 = ps.ReadU32(c.V0 + 12);
            c.T6 = ps.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        }
        c.T7 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T7 & 2u;
        if (c.V0 != 0) {
            c.T1 = ps.ReadU32(c.SP + 268);
            c.T2 = ps.ReadU8(c.T1 + 364);
            c.T3 = ps.ReadU8(c.T1 + 365);
            c.T1 = ps.ReadU8(c.T1 + 366);
            c.T4 = c.T2 << 4;
            c.T5 = c.T3 << 4;
            c.T6 = c.T1 << 4;
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
        }
        // Teardown mirrors the loop routine: ten registers are restored, then SP is raised by 264.
        c.RA = ps.ReadU32(c.SP + 260);
        c.FP = ps.ReadU32(c.SP + 256);
        c.S7 = ps.ReadU32(c.SP + 252);
        c.S6 = ps.ReadU32(c.SP + 248);
        c.S5 = ps.ReadU32(c.SP + 244);
        c.S4 = ps.ReadU32(c.SP + 240);
        c.S3 = ps.ReadU32(c.SP + 236);
        c.S2 = ps.ReadU32(c.SP + 232);
        c.S1 = ps.ReadU32(c.SP + 228);
        c.S0 = ps.ReadU32(c.SP + 224);
        c.SP = c.SP + 264;
    }

    // Function: func_800A1D5C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A1D5C(CpuContext c, IMemory m) {
        var ps = (PSMemory) m;
        // This entry handles table value 0x800a1d5c, calling func_800B59C8 when S7 is nonzero and
        // func_800B0068 otherwise.
        ps.WriteU32(c.SP + 116u, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = ps.ReadU32(c.A3 + 16u);
        c.A2 = c.S1;
        ps.WriteU32(c.SP + 16u, c.S6);
        ps.WriteU32(c.SP + 20u, c.FP);
        if (c.S7 != 0u) {
            ps.WriteU32(c.SP + 24u, c.S7);
            c.RA = 2148146608u;
            func_800B59C8(c, m);
        } else {
            c.RA = 2148146564u;
            func_800B0068(c, m);
        }
        c.S1 = ps.ReadU32(c.SP + 112);
        c.S0 = ps.ReadU32(c.SP + 116);
        // Because S0 is reloaded from SP+116, a handler that left zero there sends this entry
        // straight to the tail.
        if (c.S0 != 0) {
            func_800A1C68(c, m);
            return;
        }
        c.T1 = ps.ReadU32(c.SP + 160);
        c.T2 = ps.ReadU32(c.SP + 188);
        c.V0 = ps.ReadU16(c.T1 + 10);
        c.T2 = c.T2 + 44;
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0) {
            ps.WriteU32(c.SP + 188u, c.T2);
        } else {
            ps.WriteU32(c.SP + 188u, c.T2);
            c.T3 = ps.ReadU32(c.SP + 184);
            c.T3 = c.T3 + 32;
            ps.WriteU32(c.SP + 184u, c.T3);
        }
        c.T7 = ps.ReadU16(c.SP + 200);
        c.T1 = ps.ReadU16(c.SP + 176);
        c.V0 = c.T7 + 1u;
        ps.WriteU16(c.SP + 200u, (ushort) c.V0);
        c.V0 = c.V0 << 16;
        c.V1 = c.T1 << 16;
        c.V0 = ((int) c.V0) < ((int) c.V1) ? 1u : 0u;
        if (c.V0 != 0) {
            func_800A18D4(c, m);
            return;
        }
        // Bit 0 copies the five words at offsets 332 to 348 of the block pointed to by SP+268 into
        // Gte control registers 16 to 20.
        c.T2 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T2 & 1u;
        if (c.V0 != 0) {
            c.T3 = ps.ReadU32(c.SP + 268);
            c.V0 = c.T3 + 332;
            c.T4 = ps.ReadU32(c.V0);
            c.T5 = ps.ReadU32(c.V0 + 4);
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
            c.T4 = ps.ReadU32(c.V0 + 8);
            c.T5 = ps.ReadU32(c.V0 + 12);
            c.T6 = ps.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
        }
        c.T7 = ps.ReadU32(c.SP + 208);
        c.V0 = c.T7 & 2u;
        if (c.V0 != 0) {
            c.T1 = ps.ReadU32(c.SP + 268);
            c.T2 = ps.ReadU8(c.T1 + 364);
            c.T3 = ps.ReadU8(c.T1 + 365);
            c.T1 = ps.ReadU8(c.T1 + 366);
            // Each byte is multiplied by 16 here, exactly as in the loop routine's tail.
            c.T4 = c.T2 << 4;
            c.T5 = c.T3 << 4;
            c.T6 = c.T1 << 4;
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
        }
        c.RA = ps.ReadU32(c.SP + 260);
        c.FP = ps.ReadU32(c.SP + 256);
        c.S7 = ps.ReadU32(c.SP + 252);
        c.S6 = ps.ReadU32(c.SP + 248);
        c.S5 = ps.ReadU32(c.SP + 244);
        c.S4 = ps.ReadU32(c.SP + 240);
        c.S3 = ps.ReadU32(c.SP + 236);
        c.S2 = ps.ReadU32(c.SP + 232);
        c.S1 = ps.ReadU32(c.SP + 228);
        c.S0 = ps.ReadU32(c.SP + 224);
        // SP moves last, after every restore has read through the old SP.
        c.SP = c.SP + 264;
    }
}
