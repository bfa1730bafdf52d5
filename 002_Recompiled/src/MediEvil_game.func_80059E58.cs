/*
 * Runs a state machine that keeps its state in the word at S2 - 4508, starting at 9, and loops
 * with no normal exit. Each pass has three phases. First, an entry action is picked by the state
 * through a jump table read from memory. Next, a polling loop repeats the state's check until the
 * word at GP + 1488 holds a nonzero result. Last, a result action is picked by state or by result,
 * and the result is then copied into the state word. The flags at GP + 248 and GP + 252, the index
 * words at S0 + 16 and S0 + 20, and the per-entry flag bytes at offset 52 of the record that GP +
 * 1384 points to carry data between phases and passes. A table entry that matches no label is
 * handed to Dispatcher.Call and the method returns; this is its only way out.
 */
namespace Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059E58(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    unchecked {
        // Opens a 48-byte stack frame. RA and S0 through S6 are saved into it below. S2, S5, S0
        // and S6 are set to fixed bases and S3 to the constant 1; these hold for the rest of the
        // method.
        c.SP = c.SP - 48;
        c.V0 = 2148466688;
        mem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.V0;
        mem.WriteU32(c.SP + 36, c.S5);
        c.S5 = c.S2 - 4508;
        c.V0 = 2148466688;
        c.V0 -= 4580;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0;
        mem.WriteU32(c.SP + 40, c.S6);
        c.S6 = 2148401152;
        mem.WriteU32(c.SP + 28, c.S3);
        c.S3 = 1;
        c.V0 = 9;
        // The state word starts at 9, and S0 + 20 gets 6, an index that the phase-one handlers
        // read.
        mem.WriteU32(c.S2 - 4508, c.V0);
        c.V0 = 6;
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.S0 + 20, c.V0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S2 - 4508);
            c.V1 = c.V0 - 2;
            // This unsigned compare accepts states 2 to 9 only. State 0 or 1 wraps to a huge value
            // and fails, so only S5 + 8 is cleared.
            c.V0 = c.V1 < 8 ? 1u : 0u;
            if (c.V0 == 0) {
                mem.WriteU32(c.S5 + 8, 0);
            } else {
                mem.WriteU32(c.S5 + 8, 0);
                // The table holds one word per state. State 5, for example, reads the entry at
                // offset (5 - 2) * 4 = 12.
                c.V0 = 2148270080;
                c.V0 += 23876;
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // Each table entry is a code address, and the switch jumps to the label with the
                // same address.
                switch (c.V0) {
                case 2147852004: goto L_80059EE4;
                case 2147852032: goto L_80059F00;
                case 2147852292: goto L_8005A004;
                case 2147852344: goto L_8005A038;
                case 2147852352: goto L_8005A040;
                case 2147852384: goto L_8005A060;
                case 2147852508: goto L_8005A0DC;
                case 2147852524: goto L_8005A0EC;
                case 2147852588: goto L_8005A12C;
                case 2147852608: goto L_8005A140;
                case 2147852628: goto L_8005A154;
                case 2147852660: goto L_8005A174;
                case 2147852780: goto L_8005A1EC;
                case 2147852796: goto L_8005A1FC;
                case 2147852876: goto L_8005A24C;
                case 2147852944: goto L_8005A290;
                case 2147853004: goto L_8005A2CC;
                case 2147853016: goto L_8005A2D8;
                case 2147853060: goto L_8005A304;
                case 2147853076: goto L_8005A314;
                case 2147853092: goto L_8005A324;
                case 2147853108: goto L_8005A334;
                case 2147853168: goto L_8005A370;
                case 2147853196: goto L_8005A38C;
                case 2147853496: goto L_8005A4B8;
                case 2147853512: goto L_8005A4C8;
                case 2147853520: goto L_8005A4D0;
                case 2147853536: goto L_8005A4E0;
                case 2147853560: goto L_8005A4F8;
                case 2147853588: goto L_8005A514;
                case 2147853628: goto L_8005A53C;
                }
                Dispatcher.Call(c, m, c.V0);
                return;
L_80059EE4:;
                mem.WriteU32(c.S0 + 20, 0);
                c.A0 = 21;
                // RA is set before each call to the address that call returns to, since the callee
                // may read or save it.
                c.RA = 2147852016;
                func_800A8FEC(c, m);
                c.RA = 2147852024;
                Dispatcher.Call(c, m, 2147555152);
                goto L_8005A0EC;
L_80059F00:;
                // If GP + 248 is set, the key search is skipped and the shared setup at L_8005A0C8
                // runs. It is also skipped when GP + 252 is set and bit 0 of the flag byte for
                // entry S0 + 20 is set.
                c.V0 = mem.ReadU32(c.GP + 248);
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.GP + 252);
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.GP + 1384);
                        c.V1 = mem.ReadU32(c.S0 + 20);
                        c.V0 += c.V1;
                        c.V0 = mem.ReadU8(c.V0 + 52);
                        c.V0 = c.V0 & 1;
                        if (c.V0 != 0) {
                            goto L_8005A0C8;
                        }
                    }
                    // Searches a list of 4-byte entries at S6 - 30596 for a first halfword equal
                    // to S0 + 20; GP + 1496 holds the index. A key of 25 ends the list, so a first
                    // key of 25 means there is nothing to search.
                    c.V1 = (uint)(short)mem.ReadU16(c.S6 - 30596);
                    c.V0 = 25;
                    mem.WriteU32(c.GP + 1496, 0);
                    if (c.V1 == c.V0) {
                        c.V0 = 2148401152;
                    } else {
                        c.V0 = 2148401152;
                        c.A1 = c.V0 - 30596;
                        c.A2 = mem.ReadU32(c.S0 + 20);
                        c.A3 = 25;
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = mem.ReadU32(c.GP + 1496);
                            // Each step compares entry i, then peeks at the key of entry i + 1 and
                            // stops if it is 25, so the terminator itself is never compared.
                            // Example: with keys 3, 7, 25 and S0 + 20 = 7, entry 0 fails; entry
                            // 1's key is not 25, so the index becomes 1; entry 1 then matches and
                            // V1 holds its address.
                            c.V0 = c.A0 << 2;
                            c.V1 = c.V0 + c.A1;
                            c.V0 = (uint)(short)mem.ReadU16(c.V1);
                            if (c.V0 == c.A2) {
                                c.V0 = c.A0 + 1;
                                goto L_8005A094;
                            }
                            c.V0 = c.A0 + 1;
                            c.V1 = c.V0 << 2;
                            c.V1 = c.V1 + c.A1;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1);
                            mem.WriteU32(c.GP + 1496, c.V0);
                        } while (c.V1 != c.A3);
                    }
                }
L_8005A0C8:;
                // Shared setup, run when no key matched. GP + 248 is cleared. On the first run (GP
                // + 252 zero) func_8005A6B0 is called and GP + 252 is set to 1; otherwise
                // func_800699B0 is called.
                c.V0 = mem.ReadU32(c.GP + 252);
                mem.WriteU32(c.GP + 248, 0);
                if (c.V0 == 0) {
                    c.RA = 2147852212;
                    func_8005A6B0(c, m);
                    mem.WriteU32(c.GP + 252, c.S3);
                } else {
                    c.RA = 2147852232;
                    func_800699B0(c, m);
                }
                c.RA = 2147852240;
                func_8005A5DC(c, m);
                c.RA = 2147852248;
                func_80069A10(c, m);
                // Copies S0 + 20 into S0 + 16, which phase three reads as the current index.
                c.V0 = mem.ReadU32(c.S0 + 20);
                mem.WriteU32(c.S0 + 16, c.V0);
                c.RA = 2147852260;
                func_8002353C(c, m);
                c.RA = 2147852268;
                func_8009BF28(c, m);
                c.A0 = 1;
                c.A1 = 0;
                c.A2 = 8;
                c.RA = 2147852284;
                func_8004E7B0(c, m);
                goto L_8005A0EC;
L_8005A004:;
                c.A0 = 24;
                c.RA = 2147852300;
                func_800A8FEC(c, m);
                c.A1 = mem.ReadU32(c.GP + 1492);
                c.A0 = 0;
                c.RA = 2147852312;
                Dispatcher.Call(c, m, 2147555316);
                goto L_8005A0EC;
L_8005A094:;
                // On a match, the entry's second halfword goes into both GP + 248 and S5 + 4, and
                // the state is forced to 5. L_8005A0EC leaves the state word alone, so phase two
                // then runs state 5's check.
                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 2);
                c.V0 = 5;
                mem.WriteU32(c.S2 - 4508, c.V0);
                mem.WriteU32(c.GP + 248, c.V1);
L_8005A0D0:;
                Interrupts.Poll(c, m);
                // V1 is set on every path into here: to the matched halfword, or to 17 or 18.
                mem.WriteU32(c.S5 + 4, c.V1);
                goto L_8005A040;
L_8005A038:;
                c.V0 = 3;
                mem.WriteU32(c.S5 + 4, c.V0);
L_8005A040:;
                c.RA = 2147852360;
                func_8009BBFC(c, m);
                c.A0 = 11;
                c.RA = 2147852368;
                func_8009B84C(c, m);
                c.A0 = 110;
                c.RA = 2147852376;
                func_8006DBD8(c, m);
                goto L_8005A0EC;
L_8005A060:;
                // GP + 1488 is used as a counter here. L_8005A0EC zeroes it later, so the count is
                // never read as a result.
                c.V0 = mem.ReadU32(c.GP + 248);
                if (c.V0 == 0) {
                    c.A0 = mem.ReadU32(c.GP + 1384);
                    mem.WriteU32(c.GP + 1496, 0);
                    mem.WriteU32(c.GP + 1488, 0);
                    // Counts the indices 0 to 24 whose flag byte has bit 1 (value 2) set.
                    do {
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.GP + 1496);
                        c.V0 = c.A0 + c.V1;
                        c.V0 = mem.ReadU8(c.V0 + 52);
                        c.V0 = c.V0 & 2;
                        if (c.V0 == 0) {
                            c.V0 = c.V1 + 1;
                        } else {
                            c.V0 = c.V1 + 1;
                            c.V0 = mem.ReadU32(c.GP + 1488);
                            c.V0 = c.V0 + 1;
                            mem.WriteU32(c.GP + 1488, c.V0);
                            c.V0 = c.V1 + 1;
                        }
                        mem.WriteU32(c.GP + 1496, c.V0);
                        c.V0 = (int)c.V0 < 25 ? 1u : 0u;
                    } while (c.V0 != 0);
                    // A count below 20 gives 17, otherwise 18; for example 19 gives 17 and 20
                    // gives 18.
                    c.V0 = mem.ReadU32(c.GP + 1488);
                    c.V0 = c.V0 < 20 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V1 = 17;
                        goto L_8005A0D0;
                    }
                    c.V1 = 17;
                    c.V1 = 18;
                    goto L_8005A0D0;
                }
// Reached straight from the table, or from the handler above when GP + 248 is nonzero.
L_8005A0DC:;
                c.A0 = 25;
                c.RA = 2147852516;
                func_800A8FEC(c, m);
                c.RA = 2147852524;
                Dispatcher.Call(c, m, 2147552728);
            }
L_8005A0EC:;
            // Phase two starts here. GP + 1488 is the result, and zero means keep polling, so it
            // must start cleared.
            mem.WriteU32(c.GP + 1488, 0);
            c.V0 = 2148270080;
            // S4 is the phase-two table, 32 bytes (eight words) past the phase-one table. S1 is a
            // block whose word at offset 20 one handler counts up.
            c.S4 = c.V0 + 23908;
            c.V0 = 2148466688;
            c.S1 = c.V0 - 4532;
L_8005A100:;
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S2 - 4508);
            c.V1 = c.V0 - 2;
            c.V0 = c.V1 < 8 ? 1u : 0u;
            // An out-of-range state goes straight to the result check.
            if (c.V0 == 0) {
                c.V0 = c.V1 << 2;
                goto L_8005A24C;
            }
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.S4;
            c.V0 = mem.ReadU32(c.V0);
            switch (c.V0) {
            case 2147852588: goto L_8005A12C;
            case 2147852608: goto L_8005A140;
            case 2147852628: goto L_8005A154;
            case 2147852660: goto L_8005A174;
            case 2147852780: goto L_8005A1EC;
            case 2147852796: goto L_8005A1FC;
            case 2147852876: goto L_8005A24C;
            case 2147852944: goto L_8005A290;
            case 2147853004: goto L_8005A2CC;
            case 2147853016: goto L_8005A2D8;
            case 2147853060: goto L_8005A304;
            case 2147853076: goto L_8005A314;
            case 2147853092: goto L_8005A324;
            case 2147853108: goto L_8005A334;
            case 2147853168: goto L_8005A370;
            case 2147853196: goto L_8005A38C;
            case 2147853496: goto L_8005A4B8;
            case 2147853512: goto L_8005A4C8;
            case 2147853520: goto L_8005A4D0;
            case 2147853536: goto L_8005A4E0;
            case 2147853560: goto L_8005A4F8;
            case 2147853588: goto L_8005A514;
            case 2147853628: goto L_8005A53C;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
L_8005A12C:;
            c.RA = 2147852596;
            Dispatcher.Call(c, m, 2147557436);
            // These handlers store the callee's return value V0 as the result, so a zero return
            // keeps the loop polling.
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A24C;
L_8005A140:;
            c.RA = 2147852616;
            func_8002364C(c, m);
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A24C;
L_8005A154:;
            // S1 + 20 is increased on every poll made in this state.
            c.V0 = mem.ReadU32(c.S1 + 20);
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.S1 + 20, c.V0);
            c.RA = 2147852648;
            Dispatcher.Call(c, m, 2147549656);
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A24C;
L_8005A174:;
            // Sequence shared with L_8005A1EC. func_800A3D8C is called twice, around a dispatched
            // call that gets S5 + 4 as its argument. The first call's return value is stored at
            // 528482304 and read back as the second call's argument.
            c.A0 = 528482304;
L_8005A500:;
            Interrupts.Poll(c, m);
            c.A0 = c.A0 | 1004;
            c.RA = 2147852672;
            func_800A3D8C(c, m);
            c.A0 = mem.ReadU32(c.S5 + 4);
            c.At = 528482304;
            mem.WriteU32(c.At, c.V0);
            c.RA = 2147852692;
            Dispatcher.Call(c, m, 0x800795E0u);
            c.A0 = 528482304;
            c.A0 = mem.ReadU32(c.A0);
            c.RA = 2147852708;
            func_800A3D8C(c, m);
            // The result is then chosen by the current state: 6 gives 2, 5 gives 3, and 8 gives 8,
            // because V1 still holds the state at L_8005A7B8. Any other state leaves the result at
            // zero, so polling goes on.
            c.V1 = mem.ReadU32(c.S2 - 4508);
            c.V0 = 6;
            if (c.V1 == c.V0) {
                c.V0 = c.V1 < 7 ? 1u : 0u;
                goto L_8005A798;
            }
            c.V0 = c.V1 < 7 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 5;
            } else {
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.V0 = 3;
                    goto L_8005A56C;
                }
                c.V0 = 3;
                goto L_8005A24C;
            }
            c.V0 = 8;
            if (c.V1 != c.V0) {
                goto L_8005A24C;
            }
            goto L_8005A7B8;
L_8005A56C:;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A24C;
L_8005A1EC:;
            // With GP + 248 clear, this state runs the same sequence as L_8005A174; otherwise it
            // falls through to the dispatched check.
            c.V0 = mem.ReadU32(c.GP + 248);
            if (c.V0 == 0) {
                c.A0 = 528482304;
                goto L_8005A500;
            }
            c.A0 = 528482304;
L_8005A1FC:;
            c.RA = 2147852804;
            // The call's return value is the result, except that a return of 1 is replaced. In
            // state 8 it becomes 2; in other states it becomes 2 if bit 4096 of S0 + 8 is set and
            // 6 if clear. Any other nonzero return is kept as it is.
            Dispatcher.Call(c, m, 2147553944);
            mem.WriteU32(c.GP + 1488, c.V0);
            if (c.V0 != c.S3) {
                c.V0 = 8;
                goto L_8005A24C;
            }
            c.V0 = 8;
            c.V1 = mem.ReadU32(c.S2 - 4508);
            if (c.V1 != c.V0) {
                goto L_8005A788;
            }
L_8005A798:;
            c.V0 = 2;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A24C;
L_8005A788:;
            c.V0 = mem.ReadU32(c.S0 + 8);
            c.V0 = c.V0 & 4096;
            if (c.V0 == 0) {
                c.V1 = 6;
            } else {
                c.V1 = 6;
                c.V1 = 2;
            }
L_8005A7B8:;
            mem.WriteU32(c.GP + 1488, c.V1);
L_8005A24C:;
            // A nonzero result ends polling, and phase three indexes its table by the state again.
            c.V0 = mem.ReadU32(c.GP + 1488);
            if (c.V0 == 0) {
                goto L_8005A100;
            }
            c.V0 = mem.ReadU32(c.S2 - 4508);
            c.V1 = c.V0 - 2;
            c.V0 = c.V1 < 8 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2148270080;
                goto L_8005A53C;
            }
            c.V0 = 2148270080;
            c.V0 += 23940;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = mem.ReadU32(c.V1);
            switch (c.V0) {
            case 2147852944: goto L_8005A290;
            case 2147853004: goto L_8005A2CC;
            case 2147853016: goto L_8005A2D8;
            case 2147853060: goto L_8005A304;
            case 2147853076: goto L_8005A314;
            case 2147853092: goto L_8005A324;
            case 2147853108: goto L_8005A334;
            case 2147853168: goto L_8005A370;
            case 2147853196: goto L_8005A38C;
            case 2147853496: goto L_8005A4B8;
            case 2147853512: goto L_8005A4C8;
            case 2147853520: goto L_8005A4D0;
            case 2147853536: goto L_8005A4E0;
            case 2147853560: goto L_8005A4F8;
            case 2147853588: goto L_8005A514;
            case 2147853628: goto L_8005A53C;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
L_8005A290:;
            c.RA = 2147852952;
            // This handler dispatches a second time, on result - 1, through a twelve-entry table.
            // A result of 0 or above 12 skips straight to the state update.
            Dispatcher.Call(c, m, 2147556792);
            c.V0 = mem.ReadU32(c.GP + 1488);
            c.V1 = c.V0 - 1;
            c.V0 = c.V1 < 12 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2148270080;
                goto L_8005A53C;
            }
            c.V0 = 2148270080;
            c.V0 += 23972;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = mem.ReadU32(c.V1);
            switch (c.V0) {
            case 2147853004: goto L_8005A2CC;
            case 2147853016: goto L_8005A2D8;
            case 2147853060: goto L_8005A304;
            case 2147853076: goto L_8005A314;
            case 2147853092: goto L_8005A324;
            case 2147853168: goto L_8005A370;
            case 2147853196: goto L_8005A38C;
            case 2147853496: goto L_8005A4B8;
            case 2147853520: goto L_8005A4D0;
            case 2147853628: goto L_8005A53C;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
L_8005A2CC:;
            c.V0 = 6;
            // Sets S0 + 20 to 6, then gives result 3.
            mem.WriteU32(c.S0 + 20, c.V0);
            goto L_8005A4D0;
L_8005A2D8:;
            // Sets bit 1024 in S0 + 8, repeats the first-run setup (func_8005A6B0 and GP + 252 =
            // 1), gives result 4 and clears GP + 1492.
            c.V0 = mem.ReadU32(c.S0 + 8);
            c.V0 = c.V0 | 1024;
            mem.WriteU32(c.S0 + 8, c.V0);
            c.RA = 2147853036;
            func_8005A6B0(c, m);
            c.V0 = 4;
            mem.WriteU32(c.GP + 252, c.S3);
            mem.WriteU32(c.GP + 1488, c.V0);
            mem.WriteU32(c.GP + 1492, 0);
            goto L_8005A53C;
L_8005A304:;
            c.V0 = 9;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A314:;
            c.V0 = 6;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A324:;
            c.V0 = 2;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A334:;
            c.RA = 2147853116;
            // Dispatches again on result - 3, so only results 3 to 8 reach a handler.
            func_80023A30(c, m);
            c.V0 = mem.ReadU32(c.GP + 1488);
            c.V1 = c.V0 - 3;
            c.V0 = c.V1 < 6 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2148270080;
                goto L_8005A53C;
            }
            c.V0 = 2148270080;
            c.V0 += 24020;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = mem.ReadU32(c.V1);
            switch (c.V0) {
            case 2147853168: goto L_8005A370;
            case 2147853196: goto L_8005A38C;
            case 2147853496: goto L_8005A4B8;
            case 2147853520: goto L_8005A4D0;
            case 2147853628: goto L_8005A53C;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
L_8005A370:;
            c.RA = 2147853176;
            // Clears the setup flag GP + 252 and gives result 2.
            func_80069B8C(c, m);
            c.V0 = 2;
            mem.WriteU32(c.GP + 252, 0);
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A38C:;
            // Works on the flag byte for entry S0 + 16. When bit 0 is clear, GP + 1492 becomes 1;
            // bit 0 is then set unless bit 3 (value 8) is set, and bit 3 is cleared in both cases.
            // Example: byte 8 becomes 0 and bit 0 stays clear, while byte 0 becomes 1.
            c.V1 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.S0 + 16);
            mem.WriteU32(c.GP + 1492, 0);
            c.V1 += c.V0;
            c.V0 = mem.ReadU8(c.V1 + 52);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) {
                mem.WriteU32(c.GP + 1492, c.S3);
                c.A0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.A0 & 8;
                if (c.V0 != 0) {
                    c.V0 = c.A0 | 1;
                } else {
                    c.V0 = c.A0 | 1;
                    mem.WriteU8(c.V1 + 52, (byte)c.V0);
                }
                c.V1 = mem.ReadU32(c.GP + 1384);
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.V0 & 247;
                mem.WriteU8(c.V1 + 52, (byte)c.V0);
            }
            // Entry 23 ends with result 8. Every other entry goes on with result 3 and a call to
            // func_80069B34.
            c.V1 = mem.ReadU32(c.S0 + 16);
            c.V0 = 23;
            if (c.V1 != c.V0) {
                c.A0 = 2148401152;
            } else {
                c.A0 = 2148401152;
                c.V0 = 8;
                mem.WriteU32(c.GP + 1488, c.V0);
                goto L_8005A53C;
            }
            c.V0 = 3;
            mem.WriteU32(c.GP + 1488, c.V0);
            c.A0 = c.A0 - 15008;
            c.RA = 2147853340;
            func_80069B34(c, m);
            c.V0 = 2148466688;
            // This applies when the word at 2148466688 - 5756 equals 1. If the word at offset 1332
            // of the GP + 1384 record differs from S0 + 16, S0 + 20 becomes 18, the low half of S0
            // + 16 is parked at S0 + 26, and the result stays 3. If they are equal, the handler
            // continues.
            c.V0 = mem.ReadU32(c.V0 - 5756);
            if (c.V0 == c.S3) {
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.V1 = mem.ReadU32(c.V0 + 1332);
                c.V0 = mem.ReadU32(c.S0 + 16);
                if (c.V1 == c.V0) {
                    c.V0 = 18;
                } else {
                    c.V0 = 18;
                    c.V1 = mem.ReadU16(c.S0 + 16);
                    mem.WriteU32(c.S0 + 20, c.V0);
                    mem.WriteU16(c.S0 + 26, (ushort)c.V1);
                    goto L_8005A53C;
                }
            }
            // Index 18 is swapped back for the value parked at S0 + 26, that entry's bit 4 (value
            // 16) is cleared, and GP + 1492 is set to 1. Example: with 5 parked on an earlier pass
            // and S0 + 16 now 18, S0 + 16 becomes 5.
            c.V1 = mem.ReadU32(c.S0 + 16);
            c.V0 = 18;
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU16(c.S0 + 26);
                c.V1 = mem.ReadU32(c.GP + 1384);
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.S0 + 16, c.V0);
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 = c.V0 & 239;
                mem.WriteU8(c.V1 + 52, (byte)c.V0);
                mem.WriteU32(c.GP + 1492, c.S3);
            }
            // func_8005A898, given the index, returns the next S0 + 20. A zero return changes the
            // result from 3 to 4.
            c.A0 = mem.ReadU32(c.S0 + 16);
            c.RA = 2147853472;
            func_8005A898(c, m);
            if (c.V0 != 0) {
                mem.WriteU32(c.S0 + 20, c.V0);
                goto L_8005A53C;
            }
            mem.WriteU32(c.S0 + 20, c.V0);
            c.V0 = 4;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A4B8:;
            c.V0 = 5;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A4C8:;
            c.RA = 2147853520;
            // Falls into L_8005A4D0, which sets result 3.
            Dispatcher.Call(c, m, 2147559632);
L_8005A4D0:;
            c.V0 = 3;
            mem.WriteU32(c.GP + 1488, c.V0);
            goto L_8005A53C;
L_8005A4E0:;
            // This handler leaves the result as it is.
            Interrupts.Poll(c, m);
            c.RA = 2147853544;
            func_8009BBFC(c, m);
            c.A0 = 3;
            c.RA = 2147853552;
            func_8009B84C(c, m);
            goto L_8005A53C;
L_8005A4F8:;
            // On the first run (GP + 248 zero), it sets GP + 248 and runs L_8005A4E0. Later runs
            // make the dispatched call, and if GP + 252 is 1 they also call func_80069B8C and
            // clear both flags.
            c.V0 = mem.ReadU32(c.GP + 248);
            if (c.V0 == 0) {
                mem.WriteU32(c.GP + 248, c.S3);
                goto L_8005A4E0;
            }
L_8005A514:;
            c.RA = 2147853596;
            Dispatcher.Call(c, m, 2147554704);
            c.V0 = mem.ReadU32(c.GP + 252);
            if (c.V0 == c.S3) {
                c.RA = 2147853620;
                func_80069B8C(c, m);
                mem.WriteU32(c.GP + 252, 0);
                mem.WriteU32(c.GP + 248, 0);
            }
L_8005A53C:;
            // The result becomes the new state, and the outer loop starts the next pass.
            c.V0 = mem.ReadU32(c.GP + 1488);
            mem.WriteU32(c.S2 - 4508, c.V0);
        }
    }
    }
}
