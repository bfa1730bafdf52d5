/*
 * Chooses the next value of a state word kept at S2-4508 and carries out the transition. Each
 * entry first settles a pending next state in the word at GP+1488. func_8005A174 and func_8005A178
 * derive it from the current state after two calls to func_800A3D8C, while func_8005A1EC takes it
 * from a dispatched call when the flag at GP+248 is set. In func_8005A174 and func_8005A1EC, a
 * zero pending state hands off to func_8005A100; otherwise RunStateTable looks up the current
 * state's handler in a word table and RunStateCase runs it, following jumps between handler labels
 * in a loop. When a handler finishes locally, the pending state is copied into the current-state
 * word and func_80059EAC runs.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Same steps as func_8005A178, plus an A0 load and an interrupt poll first, but it writes the
    /// pending state itself instead of tail-calling per state: current state 6 gives 2, 5 gives 3,
    /// 8 gives 8, and any other state leaves GP+1488 as it was.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005A174(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 = 528482304;
        Interrupts.Poll(c, m);
        c.A0 |= 1004;
                                         c.RA = 0x8005A180;
                                         func_800A3D8C(c, m);
        // V0 still holds the first func_800A3D8C result. It is stored at address 528482304 and
        // read back after the dispatched call to feed the second func_800A3D8C call, while A0 gets
        // the word at S5+4 for the dispatched call.
        c.A0 = mem.ReadU32(c.S5 + 4);
        c.At = 528482304;
        mem.WriteU32(c.At, c.V0);
                                         c.RA = 0x8005A194;
                                         Dispatcher.Call(c, m, 0x800795E0u);
        c.A0 = 528482304;
        c.A0 = mem.ReadU32(c.A0);
                                         c.RA = 0x8005A1A4;
                                         func_800A3D8C(c, m);
        c.V1 = mem.ReadU32(c.S2 - 4508);
        c.V0 = 0x6;
        if (c.V1 == c.V0) {
            c.V0 = c.V1 < 0x7 ? 1u : 0u;
            c.V0 = 0x2;
            mem.WriteU32(c.GP + 1488, c.V0);
        } else {
            // The unsigned compare splits states of 7 and above from those below; state 9, for
            // example, fails both this and the check for 8 and writes nothing.
            c.V0 = c.V1 < 0x7 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0x5;
                c.V0 = 0x8;
                if (c.V1 == c.V0) {
                    mem.WriteU32(c.GP + 1488, c.V1);
                }
            } else {
                c.V0 = 0x5;
                if (c.V1 == c.V0) {
                    c.V0 = 0x3;
                    mem.WriteU32(c.GP + 1488, c.V0);
                } else {
                    c.V0 = 0x3;
                }
            }
        }
        // A pending state of zero, whether just written or left from before, skips the table and
        // hands off to func_8005A100.
        c.V0 = mem.ReadU32(c.GP + 1488);
        if (c.V0 == 0) {
                                         func_8005A100(c, m);
                                         return;
        }
        RunStateTable(c, m, mem);
    }

    /// <summary>
    /// Repeats func_8005A174 from its A0 |= 1004 step onward, so A0 must already hold 528482304 and
    /// no interrupt poll is done. After the same two func_800A3D8C calls it tail-calls by current
    /// state: 6 goes to func_8005A220, 8 to func_8005A248, and every other state to func_8005A24C,
    /// with state 5 first writing pending state 3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005A178(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 |= 1004;
                                         c.RA = 0x8005A180;
                                         func_800A3D8C(c, m);
        c.A0 = mem.ReadU32(c.S5 + 4);
        c.At = 528482304;
        mem.WriteU32(c.At, c.V0);
                                         c.RA = 0x8005A194;
                                         Dispatcher.Call(c, m, 0x800795E0u);
        c.A0 = 528482304;
        c.A0 = mem.ReadU32(c.A0);
                                         c.RA = 0x8005A1A4;
                                         func_800A3D8C(c, m);
        c.V1 = mem.ReadU32(c.S2 - 4508);
        c.V0 = 0x6;
        if (c.V1 == c.V0) {
            c.V0 = c.V1 < 0x7 ? 1u : 0u;
            func_8005A220(c, m);
            return;
        }
        // States of 7 and above other than 8, such as 7 or 9, also end in func_8005A24C, with no
        // write to GP+1488.
        c.V0 = c.V1 < 0x7 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0x5;
            c.V0 = 0x8;
            if (c.V1 == c.V0) {
                func_8005A248(c, m);
                return;
            }
            func_8005A24C(c, m);
            return;
        }
        c.V0 = 0x5;
        if (c.V1 == c.V0) {
            c.V0 = 0x3;
            mem.WriteU32(c.GP + 1488, c.V0);
        } else {
            c.V0 = 0x3;
        }
                                         func_8005A24C(c, m);
    }

    /// <summary>
    /// With the flag word at GP+248 zero it hands off to func_8005A178 with A0 preloaded. Otherwise
    /// the dispatched call at 0x80011298 supplies the pending state in V0, which is stored at
    /// GP+1488.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005A1EC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 248);
        if (c.V0 == 0) {
            c.A0 = 528482304;
                                         func_8005A178(c, m);
                                         return;
        }
        c.A0 = 528482304;
                                         c.RA = 0x8005A204;
                                         ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011298);
        mem.WriteU32(c.GP + 1488, c.V0);
        // Only a result equal to S3 is refined. Current state 8 gives 2; otherwise bit 0x1000 of
        // the word at S0+8 chooses 2 when set and 6 when clear. Any other result stays as stored.
        if (c.V0 != c.S3) {
            c.V0 = 0x8;
        } else {
            c.V0 = 0x8;
            c.V1 = mem.ReadU32(c.S2 - 4508);
            if (c.V1 == c.V0) {
                c.V0 = 0x2;
                mem.WriteU32(c.GP + 1488, c.V0);
            } else {
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V0 &= 0x1000;
                if (c.V0 == 0) {
                    c.V1 = 0x6;
                } else {
                    c.V1 = 0x6;
                    c.V1 = 0x2;
                }
                mem.WriteU32(c.GP + 1488, c.V1);
            }
        }
        c.V0 = mem.ReadU32(c.GP + 1488);
        if (c.V0 == 0) {
                                         func_8005A100(c, m);
                                         return;
        }
        RunStateTable(c, m, mem);
    }

    /// <summary>
    /// State minus 2 is compared unsigned against 8, so only states 2 to 9 use the table. States 0
    /// and 1 wrap to 0xFFFFFFFE and 0xFFFFFFFF and, like 10 and above, skip straight to committing
    /// the pending state.
    /// </summary>
    private static void RunStateTable(CpuContext c, IMemory m, PSMemory mem) {
        c.V0 = mem.ReadU32(c.S2 - 4508);
        c.V1 = c.V0 - 0x2;
        c.V0 = c.V1 < 0x8 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0x800C0000;
        } else {
            c.V0 = 0x800C0000;
            // The table of word targets starts at 0x800C5D84; state 5 gives index 3 and reads the
            // word at 0x800C5D90.
            c.V0 += 0x5d84;
            c.V1 <<= 2;
            c.V1 += c.V0;
            c.V0 = mem.ReadU32(c.V1);
            // A false result means control left through the dispatcher, so the commit below is
            // skipped.
            if (!RunStateCase(c, m, mem, c.V0)) {
                return;
            }
        }
        c.V0 = mem.ReadU32(c.GP + 1488);
        mem.WriteU32(c.S2 - 4508, c.V0);
        func_80059EAC(c, m);
    }

    /// <summary>
    /// Each case is a label, and continue with a new target follows a jump between labels without
    /// recursion. Returning true tells RunStateTable to commit the pending state; false means a
    /// target not handled here went to the dispatcher. The default case dispatches V0, which equals
    /// target on every path that can reach it.
    /// </summary>
    private static bool RunStateCase(CpuContext c, IMemory m, PSMemory mem, uint target) {
        while (true) {
            switch (target) {
            case 0x8005A290:
                c.RA = 0x8005A298;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011DB8);
                // Pending states 1 to 12 select from a second table at 0x800C5DA4 + 4*(state-1),
                // so state 1 reads 0x800C5DA4. State 0 wraps and commits unchanged.
                c.V0 = mem.ReadU32(c.GP + 1488);
                c.V1 = c.V0 - 0x1;
                c.V0 = c.V1 < 0xc ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 0x800C0000;
                    return true;
                }
                c.V0 = 0x800C0000;
                c.V0 += 0x5da4;
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // Only targets that have cases here are followed in the loop; anything else goes
                // to the dispatcher.
                if (c.V0 is not (0x8005A2CC or 0x8005A2D8 or 0x8005A304 or 0x8005A314 or 0x8005A324
                    or 0x8005A370 or 0x8005A38C or 0x8005A4B8 or 0x8005A4D0 or 0x8005A53C)) {
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return false;
                }
                target = c.V0;
                continue;
            case 0x8005A2CC:
                // Writes 6 to S0+20, then continues at 0x8005A4D0, which sets pending state 3.
                c.V0 = 0x6;
                mem.WriteU32(c.S0 + 20, c.V0);
                target = 0x8005A4D0;
                continue;
            case 0x8005A2D8:
                // Sets bit 0x400 of the flags at S0+8 before func_8005A6B0. It then sets pending
                // state 4, writes S3 to GP+252 and clears GP+1492.
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V0 |= 1024;
                mem.WriteU32(c.S0 + 8, c.V0);
                c.RA = 0x8005A2EC;
                func_8005A6B0(c, m);
                c.V0 = 0x4;
                mem.WriteU32(c.GP + 252, c.S3);
                mem.WriteU32(c.GP + 1488, c.V0);
                mem.WriteU32(c.GP + 1492, 0x0);
                return true;
            case 0x8005A304:
                c.V0 = 0x9;
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A314:
                c.V0 = 0x6;
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A324:
                c.V0 = 0x2;
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A334:
                c.RA = 0x8005A33C;
                func_80023A30(c, m);
                // Pending states 3 to 8 index a third table at 0x800C5DD4 + 4*(state-3), giving
                // six entries; other states commit as they are.
                c.V0 = mem.ReadU32(c.GP + 1488);
                c.V1 = c.V0 - 0x3;
                c.V0 = c.V1 < 0x6 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 0x800C0000;
                    return true;
                }
                c.V0 = 0x800C0000;
                c.V0 += 0x5dd4;
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.V0 = mem.ReadU32(c.V1);
                if (c.V0 is not (0x8005A370 or 0x8005A38C or 0x8005A4B8 or 0x8005A4D0 or 0x8005A53C)) {
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return false;
                }
                target = c.V0;
                continue;
            case 0x8005A370:
                c.RA = 0x8005A378;
                func_80069B8C(c, m);
                c.V0 = 0x2;
                // GP+252, set to S3 by the 0x8005A2D8 case, is cleared here along with setting
                // pending state 2.
                mem.WriteU32(c.GP + 252, 0x0);
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A38C:
                // The word at GP+1384 is a base and the word at S0+16 an index; the byte at
                // base+index+52 holds flag bits. GP+1492 is cleared first and set to S3 only when
                // bit 0 of that byte is clear.
                c.V1 = mem.ReadU32(c.GP + 1384);
                c.V0 = mem.ReadU32(c.S0 + 16);
                mem.WriteU32(c.GP + 1492, 0x0);
                c.V1 += c.V0;
                c.V0 = mem.ReadU8(c.V1 + 52);
                c.V0 &= 1;
                if (c.V0 == 0) {
                    mem.WriteU32(c.GP + 1492, c.S3);
                    c.A0 = mem.ReadU8(c.V1 + 52);
                    c.V0 = c.A0 & 8;
                    // If bit 3 is set, bit 0 is not written; either way bit 3 is then cleared, so
                    // a byte of 0x08 becomes 0x00 and one of 0x00 becomes 0x01.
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
                    c.V0 &= 0xf7;
                    mem.WriteU8(c.V1 + 52, (byte)c.V0);
                }
                c.V1 = mem.ReadU32(c.S0 + 16);
                c.V0 = 0x17;
                // Index 0x17 ends with pending state 8 and skips the rest of this case.
                if (c.V1 == c.V0) {
                    c.A0 = 0x800E0000;
                    c.V0 = 0x8;
                    mem.WriteU32(c.GP + 1488, c.V0);
                    return true;
                }
                c.A0 = 0x800E0000;
                c.V0 = 0x3;
                mem.WriteU32(c.GP + 1488, c.V0);
                // A0 becomes 0x800E0000 - 0x3aa0 = 0x800DC560 for func_80069B34. Pending state 3
                // is already written and may be replaced by 4 below.
                c.A0 -= 0x3aa0;
                c.RA = 0x8005A41C;
                func_80069B34(c, m);
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 0x167c);
                // The word at 0x800EE984 may equal S3 while the word at base+1332 differs from the
                // index. Then 0x12 goes to S0+20, the index's low halfword is saved at S0+26, and
                // the case commits.
                if (c.V0 == c.S3) {
                    c.V0 = mem.ReadU32(c.GP + 1384);
                    c.V1 = mem.ReadU32(c.V0 + 1332);
                    c.V0 = mem.ReadU32(c.S0 + 16);
                    if (c.V1 != c.V0) {
                        c.V0 = 0x12;
                        c.V1 = mem.ReadU16(c.S0 + 16);
                        mem.WriteU32(c.S0 + 20, c.V0);
                        mem.WriteU16(c.S0 + 26, (ushort)c.V1);
                        return true;
                    }
                    c.V0 = 0x12;
                }
                c.V1 = mem.ReadU32(c.S0 + 16);
                c.V0 = 0x12;
                // With index 0x12, the halfword at S0+26 becomes the index again. Bit 4 of that
                // entry's flag byte is cleared and GP+1492 is set to S3.
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU16(c.S0 + 26);
                    c.V1 = mem.ReadU32(c.GP + 1384);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S0 + 16, c.V0);
                    c.V0 = mem.ReadU8(c.V1 + 52);
                    c.V0 &= 0xef;
                    mem.WriteU8(c.V1 + 52, (byte)c.V0);
                    mem.WriteU32(c.GP + 1492, c.S3);
                }
                c.A0 = mem.ReadU32(c.S0 + 16);
                c.RA = 0x8005A4A0;
                // func_8005A898 gets the index in A0. Its result goes to S0+20, and a zero result
                // turns pending state 3 into 4.
                func_8005A898(c, m);
                if (c.V0 != 0) {
                    mem.WriteU32(c.S0 + 20, c.V0);
                    return true;
                }
                mem.WriteU32(c.S0 + 20, c.V0);
                c.V0 = 0x4;
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A4B8:
                c.V0 = 0x5;
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A4C8:
                // Runs the dispatched call at 0x800128D0, then shares the 0x8005A4D0 tail that
                // sets pending state 3.
                c.RA = 0x8005A4D0;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800128D0);
                target = 0x8005A4D0;
                continue;
            case 0x8005A4D0:
                c.V0 = 0x3;
                mem.WriteU32(c.GP + 1488, c.V0);
                return true;
            case 0x8005A4E0:
                // Calls func_8009BBFC, then func_8009B84C with A0 = 3, leaving the pending state
                // untouched.
                Interrupts.Poll(c, m);
                c.RA = 0x8005A4E8;
                func_8009BBFC(c, m);
                c.A0 = 0x3;
                c.RA = 0x8005A4F0;
                func_8009B84C(c, m);
                return true;
            case 0x8005A4F8:
                // A zero flag at GP+248 is set to S3 before taking the 0x8005A4E0 path; a set flag
                // goes to 0x8005A514 instead.
                c.V0 = mem.ReadU32(c.GP + 248);
                if (c.V0 == 0) {
                    mem.WriteU32(c.GP + 248, c.S3);
                    target = 0x8005A4E0;
                    continue;
                }
                target = 0x8005A514;
                continue;
            case 0x8005A514:
                c.RA = 0x8005A51C;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011590);
                // After the dispatched call at 0x80011590, a GP+252 equal to S3 triggers
                // func_80069B8C and clears both GP+252 and GP+248.
                c.V0 = mem.ReadU32(c.GP + 252);
                if (c.V0 == c.S3) {
                    c.RA = 0x8005A534;
                    func_80069B8C(c, m);
                    mem.WriteU32(c.GP + 252, 0x0);
                    mem.WriteU32(c.GP + 248, 0x0);
                }
                return true;
            case 0x8005A53C:
                // Commits with no other change.
                return true;
            default:
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return false;
            }
        }
    }
}
