/*
 * Advances a state machine whose current state is the word at S2-4508, using the word at GP+1488
 * as the pending next state. A first loop polls interrupts and, for states 2 to 9, jumps through
 * an in-memory table of handler addresses until some handler leaves a nonzero value at GP+1488. A
 * second stage dispatches again on the current state, and on some paths on the new value, through
 * three more tables to do transition work and possibly rewrite the next state. Leaving through
 * StoreState copies GP+1488 into the state word and calls func_80059EAC, while a table entry not
 * mapped to a case goes to Dispatcher.Call, which ends this method. The caller must set S0, S2, S3
 * and S5, which are read here but never assigned.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A0DC(CpuContext c, IMemory m) {
            // The values 1 to 7 name internal blocks that no table entry points to; they cannot
            // collide with the address-valued labels, which are all far above them.
            const uint PollStatus = 1u;
            const uint ReloadBlock = 2u;
            const uint StoreV0 = 3u;
            const uint StoreTwo = 4u;
            const uint CheckFlags = 5u;
            const uint StoreV1 = 6u;
            const uint SelectExit = 7u;
            const uint LoopCheck = 0x8005A24Cu;
            const uint StoreState = 0x8005A53Cu;
            PSMemory a = (PSMemory)m;
            // Every call here is preceded by loading RA with that call site's return address; A0 =
            // 25 is the argument to func_800A8FEC.
            c.A0 = 25u;
            c.RA = 2147852516u;
            func_800A8FEC(c, m);
            c.RA = 2147852524u;
            Dispatcher.Call(c, m, 2147552728u);
            // Clearing the pending next state makes the loop below keep polling until a handler
            // stores something nonzero there.
            a.WriteU32(c.GP + 1488, 0u);
            // S4 becomes the base of the first table, eight words for states 2 to 9; S1 becomes
            // the base of a block whose word at +20 is a counter bumped by one handler.
            c.V0 = 2148270080u;
            c.S4 = c.V0 + 23908u;
            c.V0 = 2148466688u;
            c.S1 = c.V0 - 4532u;
            uint jumpTarget;
            uint pc = PollStatus;
            while (true) {
                switch (pc) {
                case PollStatus:
                    Interrupts.Poll(c, m);
                    // V1 = state - 2 is unsigned, so states 0 and 1 wrap to huge values and fail
                    // the < 8 test along with states above 9; those go straight to LoopCheck
                    // without running any handler.
                    c.V0 = a.ReadU32(c.S2 - 4508);
                    c.V1 = c.V0 - 2;
                    c.V0 = (c.V1 < 8u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 << 2;
                        pc = LoopCheck;
                        break;
                    }
                    c.V0 = c.V1 << 2;
                    // Example: state 5 gives V1 = 3, offset 12, so the target is the word at S4 +
                    // 12.
                    c.V0 = c.V0 + c.S4;
                    c.V0 = a.ReadU32(c.V0);
                    jumpTarget = c.V0;
                    // The loaded word is a code address; only addresses that are blocks of this
                    // method are followed locally, and anything else is run through
                    // Dispatcher.Call, after which this method returns without reaching
                    // StoreState.
                    switch (jumpTarget) {
                    case 0x8005A12Cu:
                    case 0x8005A140u:
                    case 0x8005A154u:
                    case 0x8005A174u:
                    case 0x8005A1ECu:
                    case 0x8005A1FCu:
                    case LoopCheck:
                    case 0x8005A290u:
                    case 0x8005A2CCu:
                    case 0x8005A2D8u:
                    case 0x8005A304u:
                    case 0x8005A314u:
                    case 0x8005A324u:
                    case 0x8005A334u:
                    case 0x8005A370u:
                    case 0x8005A38Cu:
                    case 0x8005A4B8u:
                    case 0x8005A4C8u:
                    case 0x8005A4D0u:
                    case 0x8005A4E0u:
                    case 0x8005A4F8u:
                    case 0x8005A514u:
                    case StoreState:
                        pc = jumpTarget;
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    break;
                // This handler and the next two store the callee's V0 as the pending next state; a
                // result of 0 leaves the loop polling.
                case 0x8005A12Cu:
                    c.RA = 2147852596u;
                    Dispatcher.Call(c, m, 2147557436u);
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = LoopCheck;
                    break;
                case 0x8005A140u:
                    c.RA = 2147852616u;
                    func_8002364C(c, m);
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = LoopCheck;
                    break;
                case 0x8005A154u:
                    // The counter at S1+20 goes up by one before the call, once per pass through
                    // this handler.
                    c.V0 = a.ReadU32(c.S1 + 20);
                    c.V0 = c.V0 + 1u;
                    a.WriteU32(c.S1 + 20, c.V0);
                    c.RA = 2147852648u;
                    Dispatcher.Call(c, m, 2147549656u);
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = LoopCheck;
                    break;
                case 0x8005A174u:
                    // This fixed address also serves below as a one-word slot for the first
                    // func_800A3D8C result.
                    c.A0 = 528482304u;
                    pc = ReloadBlock;
                    break;
                case ReloadBlock:
                    Interrupts.Poll(c, m);
                    // A0 arrives holding the fixed address set by whichever handler jumped here;
                    // ORing in 1004 forms the argument for func_800A3D8C.
                    c.A0 = c.A0 | 1004u;
                    c.RA = 2147852672u;
                    func_800A3D8C(c, m);
                    c.A0 = a.ReadU32(c.S5 + 4);
                    c.At = 528482304u;
                    // The first result is parked at the fixed address so it survives the
                    // dispatched call and can be passed back to func_800A3D8C afterwards.
                    a.WriteU32(c.At, c.V0);
                    c.RA = 2147852692u;
                    Dispatcher.Call(c, m, 0x800795E0u);
                    c.A0 = 528482304u;
                    c.A0 = a.ReadU32(c.A0);
                    c.RA = 2147852708u;
                    func_800A3D8C(c, m);
                    // Maps the current state to a pending next state: 6 stores 2, 5 stores 3, 8
                    // stores 8, and any other state leaves GP+1488 untouched, so it may stay 0 and
                    // the loop polls again.
                    c.V1 = a.ReadU32(c.S2 - 4508);
                    c.V0 = 6u;
                    if (c.V1 == c.V0) {
                        c.V0 = (c.V1 < 7u) ? 1u : 0u;
                        pc = StoreTwo;
                        break;
                    }
                    c.V0 = (c.V1 < 7u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 5u;
                    } else {
                        c.V0 = 5u;
                        if (c.V1 == c.V0) {
                            c.V0 = 3u;
                            pc = StoreV0;
                            break;
                        }
                        c.V0 = 3u;
                        pc = LoopCheck;
                        break;
                    }
                    // Reached only for states 7 and above; state 8 goes to StoreV1 with V1 still
                    // equal to 8, which becomes the stored value.
                    c.V0 = 8u;
                    if (c.V1 != c.V0) {
                        pc = LoopCheck;
                        break;
                    }
                    pc = StoreV1;
                    break;
                case StoreV0:
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = LoopCheck;
                    break;
                case 0x8005A1ECu:
                    // When the word at GP+248 is zero this handler does the same work as the
                    // 0x8005A174 one through ReloadBlock; otherwise it continues into the
                    // 0x8005A1FC handler.
                    c.V0 = a.ReadU32(c.GP + 248);
                    if (c.V0 == 0u) {
                        c.A0 = 528482304u;
                        pc = ReloadBlock;
                        break;
                    }
                    c.A0 = 528482304u;
                    pc = 0x8005A1FCu;
                    break;
                case 0x8005A1FCu:
                    c.RA = 2147852804u;
                    // The callee's result becomes the pending next state; only when it equals S3
                    // is it replaced, by 2 when the state is 8 and otherwise by the value
                    // CheckFlags picks.
                    Dispatcher.Call(c, m, 2147553944u);
                    a.WriteU32(c.GP + 1488, c.V0);
                    if (c.V0 != c.S3) {
                        c.V0 = 8u;
                        pc = LoopCheck;
                        break;
                    }
                    c.V0 = 8u;
                    c.V1 = a.ReadU32(c.S2 - 4508);
                    if (c.V1 != c.V0) {
                        pc = CheckFlags;
                        break;
                    }
                    pc = StoreTwo;
                    break;
                case StoreTwo:
                    c.V0 = 2u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = LoopCheck;
                    break;
                case CheckFlags:
                    // Bit 0x1000 of the word at S0+8 selects the next state: set gives 2, clear
                    // gives 6.
                    c.V0 = a.ReadU32(c.S0 + 8);
                    c.V0 = c.V0 & 4096u;
                    if (c.V0 == 0u) {
                        c.V1 = 6u;
                    } else {
                        c.V1 = 6u;
                        c.V1 = 2u;
                    }
                    pc = StoreV1;
                    break;
                case StoreV1:
                    a.WriteU32(c.GP + 1488, c.V1);
                    pc = LoopCheck;
                    break;
                case LoopCheck:
                    // Any nonzero pending next state ends the polling loop; zero goes back to
                    // PollStatus, and within this method only StoreState writes the state word it
                    // re-reads.
                    c.V0 = a.ReadU32(c.GP + 1488);
                    pc = (c.V0 == 0u) ? PollStatus : SelectExit;
                    break;
                case SelectExit:
                    // Second dispatch on the current state, again for states 2 to 9; states
                    // outside that range go straight to StoreState.
                    c.V0 = a.ReadU32(c.S2 - 4508);
                    c.V1 = c.V0 - 2;
                    c.V0 = (c.V1 < 8u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 2148270080u;
                        pc = StoreState;
                        break;
                    }
                    c.V0 = 2148270080u;
                    // This table starts 32 bytes, eight words, after the first one at S4; the
                    // tables used at 0x8005A290 and 0x8005A334 each start right after the previous
                    // table's last entry, 23972 and 24020.
                    c.V0 = c.V0 + 23940u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1);
                    jumpTarget = c.V0;
                    switch (jumpTarget) {
                    case 0x8005A290u:
                    case 0x8005A2CCu:
                    case 0x8005A2D8u:
                    case 0x8005A304u:
                    case 0x8005A314u:
                    case 0x8005A324u:
                    case 0x8005A334u:
                    case 0x8005A370u:
                    case 0x8005A38Cu:
                    case 0x8005A4B8u:
                    case 0x8005A4C8u:
                    case 0x8005A4D0u:
                    case 0x8005A4E0u:
                    case 0x8005A4F8u:
                    case 0x8005A514u:
                    case StoreState:
                        pc = jumpTarget;
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    break;
                case 0x8005A290u:
                    c.RA = 2147852952u;
                    Dispatcher.Call(c, m, 2147556792u);
                    // Now the pending next state picks the handler: values 1 to 12 index a
                    // twelve-entry table, e.g. value 4 gives V1 = 3 and the word at base + 12,
                    // while 0 wraps and, like values above 12, goes to StoreState.
                    c.V0 = a.ReadU32(c.GP + 1488);
                    c.V1 = c.V0 - 1u;
                    c.V0 = (c.V1 < 12u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 2148270080u;
                        pc = StoreState;
                        break;
                    }
                    c.V0 = 2148270080u;
                    c.V0 = c.V0 + 23972u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1);
                    jumpTarget = c.V0;
                    switch (jumpTarget) {
                    case 0x8005A2CCu:
                    case 0x8005A2D8u:
                    case 0x8005A304u:
                    case 0x8005A314u:
                    case 0x8005A324u:
                    case 0x8005A370u:
                    case 0x8005A38Cu:
                    case 0x8005A4B8u:
                    case 0x8005A4D0u:
                    case StoreState:
                        pc = jumpTarget;
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    break;
                case 0x8005A2CCu:
                    // Writes 6 into the word at S0+20, then shares the 0x8005A4D0 tail, which sets
                    // the next state to 3.
                    c.V0 = 6u;
                    a.WriteU32(c.S0 + 20, c.V0);
                    pc = 0x8005A4D0u;
                    break;
                case 0x8005A2D8u:
                    c.V0 = a.ReadU32(c.S0 + 8);
                    // Sets bit 0x400 in the flag word at S0+8 and calls func_8005A6B0, then
                    // records S3 at GP+252, forces next state 4 and clears GP+1492.
                    c.V0 = c.V0 | 1024u;
                    a.WriteU32(c.S0 + 8, c.V0);
                    c.RA = 2147853036u;
                    func_8005A6B0(c, m);
                    c.V0 = 4u;
                    a.WriteU32(c.GP + 252, c.S3);
                    a.WriteU32(c.GP + 1488, c.V0);
                    a.WriteU32(c.GP + 1492, 0u);
                    pc = StoreState;
                    break;
                case 0x8005A304u:
                    // This handler and the next two only overwrite the pending next state, with 9,
                    // 6 and 2 in turn.
                    c.V0 = 9u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A314u:
                    c.V0 = 6u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A324u:
                    c.V0 = 2u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A334u:
                    c.RA = 2147853116u;
                    func_80023A30(c, m);
                    // Dispatches once more on the next state as the callee left it: values 3 to 8
                    // index a six-entry table, others go to StoreState.
                    c.V0 = a.ReadU32(c.GP + 1488);
                    c.V1 = c.V0 - 3u;
                    c.V0 = (c.V1 < 6u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 2148270080u;
                        pc = StoreState;
                        break;
                    }
                    c.V0 = 2148270080u;
                    c.V0 = c.V0 + 24020u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1);
                    jumpTarget = c.V0;
                    switch (jumpTarget) {
                    case 0x8005A370u:
                    case 0x8005A38Cu:
                    case 0x8005A4B8u:
                    case 0x8005A4D0u:
                    case StoreState:
                        pc = jumpTarget;
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    break;
                case 0x8005A370u:
                    c.RA = 2147853176u;
                    // Calls func_80069B8C, clears GP+252 and sets next state 2; the 0x8005A514
                    // handler runs the same call and clear when GP+252 equals S3.
                    func_80069B8C(c, m);
                    c.V0 = 2u;
                    a.WriteU32(c.GP + 252, 0u);
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A38Cu:
                    // V1 is the pointer at GP+1384 plus the unscaled value at S0+16, and the byte
                    // at V1+52 holds flags for that entry.
                    c.V1 = a.ReadU32(c.GP + 1384);
                    c.V0 = a.ReadU32(c.S0 + 16);
                    a.WriteU32(c.GP + 1492, 0u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8((uint)(c.V1 + 52));
                    c.V0 = c.V0 & 1u;
                    // If bit 0 is clear, GP+1492 becomes S3, bit 0 is set only when bit 3 was
                    // clear, and bit 3 is then cleared either way; e.g. 0x08 becomes 0x00 and 0x00
                    // becomes 0x01. If bit 0 was set, the byte is untouched and GP+1492 stays 0.
                    if (c.V0 == 0u) {
                        a.WriteU32(c.GP + 1492, c.S3);
                        c.A0 = a.ReadU8((uint)(c.V1 + 52));
                        c.V0 = c.A0 & 8u;
                        if (c.V0 != 0u) {
                            c.V0 = c.A0 | 1u;
                        } else {
                            c.V0 = c.A0 | 1u;
                            a.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
                        }
                        c.V1 = a.ReadU32(c.GP + 1384);
                        c.V0 = a.ReadU32(c.S0 + 16);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU8((uint)(c.V1 + 52));
                        c.V0 = c.V0 & 247u;
                        a.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
                    }
                    c.V1 = a.ReadU32(c.S0 + 16);
                    c.V0 = 23u;
                    // An index of 23 ends with next state 8; any other index continues with next
                    // state 3.
                    if (c.V1 != c.V0) {
                        c.A0 = 2148401152u;
                    } else {
                        c.A0 = 2148401152u;
                        c.V0 = 8u;
                        a.WriteU32(c.GP + 1488, c.V0);
                        pc = StoreState;
                        break;
                    }
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    // A0 is a fixed base minus 15008, passed as the argument to func_80069B34.
                    c.A0 = c.A0 - 15008u;
                    c.RA = 2147853340u;
                    func_80069B34(c, m);
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 5756);
                    // When the global word matches S3 and the word at offset 1332 of the GP+1384
                    // pointer differs from the index, the index's low half is saved at S0+26, 18
                    // goes to S0+20, and the handler ends with next state 3.
                    if (c.V0 == c.S3) {
                        c.V0 = a.ReadU32(c.GP + 1384);
                        c.V1 = a.ReadU32((uint)(c.V0 + 1332));
                        c.V0 = a.ReadU32(c.S0 + 16);
                        if (c.V1 == c.V0) {
                            c.V0 = 18u;
                        } else {
                            c.V0 = 18u;
                            c.V1 = a.ReadU16(c.S0 + 16);
                            a.WriteU32(c.S0 + 20, c.V0);
                            a.WriteU16(c.S0 + 26, (ushort)c.V1);
                            pc = StoreState;
                            break;
                        }
                    }
                    c.V1 = a.ReadU32(c.S0 + 16);
                    c.V0 = 18u;
                    // For index 18 the halfword saved at S0+26 replaces the index, that entry's
                    // flag byte loses bit 0x10 (mask 239), and GP+1492 becomes S3.
                    if (c.V1 == c.V0) {
                        c.V0 = a.ReadU16(c.S0 + 26);
                        c.V1 = a.ReadU32(c.GP + 1384);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.S0 + 16, c.V0);
                        c.V0 = a.ReadU8((uint)(c.V1 + 52));
                        c.V0 = c.V0 & 239u;
                        a.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
                        a.WriteU32(c.GP + 1492, c.S3);
                    }
                    c.A0 = a.ReadU32(c.S0 + 16);
                    c.RA = 2147853472u;
                    // func_8005A898 receives the index, possibly restored above; its result goes
                    // to S0+20, and a zero result changes the next state from 3 to 4.
                    func_8005A898(c, m);
                    if (c.V0 != 0u) {
                        a.WriteU32(c.S0 + 20, c.V0);
                        pc = StoreState;
                        break;
                    }
                    a.WriteU32(c.S0 + 20, c.V0);
                    c.V0 = 4u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A4B8u:
                    c.V0 = 5u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A4C8u:
                    c.RA = 2147853520u;
                    // Runs a dispatched call, then shares the tail that sets next state 3.
                    Dispatcher.Call(c, m, 2147559632u);
                    pc = 0x8005A4D0u;
                    break;
                case 0x8005A4D0u:
                    c.V0 = 3u;
                    a.WriteU32(c.GP + 1488, c.V0);
                    pc = StoreState;
                    break;
                case 0x8005A4E0u:
                    // Calls func_8009BBFC, then func_8009B84C with A0 = 3, and leaves the pending
                    // next state as it was.
                    Interrupts.Poll(c, m);
                    c.RA = 2147853544u;
                    func_8009BBFC(c, m);
                    c.A0 = 3u;
                    c.RA = 2147853552u;
                    func_8009B84C(c, m);
                    pc = StoreState;
                    break;
                case 0x8005A4F8u:
                    // While GP+248 is zero, the flag is set to S3 and the 0x8005A4E0 work runs;
                    // once it is nonzero, the 0x8005A514 path runs instead.
                    c.V0 = a.ReadU32(c.GP + 248);
                    if (c.V0 == 0u) {
                        a.WriteU32(c.GP + 248, c.S3);
                        pc = 0x8005A4E0u;
                        break;
                    }
                    pc = 0x8005A514u;
                    break;
                case 0x8005A514u:
                    c.RA = 2147853596u;
                    Dispatcher.Call(c, m, 2147554704u);
                    // If GP+252 holds S3, func_80069B8C is called and both GP+252 and GP+248 are
                    // cleared, so the next pass through 0x8005A4F8 takes the 0x8005A4E0 path
                    // again.
                    c.V0 = a.ReadU32(c.GP + 252);
                    if (c.V0 == c.S3) {
                        c.RA = 2147853620u;
                        func_80069B8C(c, m);
                        a.WriteU32(c.GP + 252, 0u);
                        a.WriteU32(c.GP + 248, 0u);
                    }
                    pc = StoreState;
                    break;
                case StoreState:
                    // The pending next state becomes the current state at S2-4508 before
                    // func_80059EAC runs and the method returns.
                    c.V0 = a.ReadU32(c.GP + 1488);
                    a.WriteU32(c.S2 - 4508, c.V0);
                    func_80059EAC(c, m);
                    return;
                }
            }
        }
    }
}
