/*
 * Advances a set of 44-byte slots inside the record whose address is stored at GP+1604, walking
 * the slot index in S5 down to zero while the matching byte offset is kept at SP+40. Slot 9 runs a
 * timed command list: each entry whose tick equals the record counter at +52 is executed through a
 * table-driven switch. The handlers edit the record flags at +32, slot accumulators, the pointer
 * table at record+496 and the current-object word at 528482304+164. Every other slot steps four
 * accumulators toward targets loaded from its own list and, from slot 3 upward, also drives the
 * object held in that table. After all slots the counter is raised, func_8002D0F4 is called,
 * func_800646B4 runs if S7 is still zero, and the saved registers are reloaded from the 88-byte
 * frame at SP.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Takes every input in registers set by the caller. GP locates the record pointer and SP the
    /// frame holding the slot offset at +40 and the saved registers. S5 is the first slot index to
    /// handle. S6 and S4 locate the target triple at S6-3096, S4+4 and S4+8, and FP a structure one
    /// command writes. S7 is a flag that this code only ever sets to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80064A18(CpuContext c, IMemory m) {
        // Casts once so the body can call PSMemory directly; the original IMemory m is still what
        // each callee receives.
        PSMemory mem = (PSMemory)m;
        // One pass per slot: S5 counts down and T0, the slot's offset into the record, drops by 44
        // each pass, so slot S5 sits 44 bytes above slot S5-1. The loop exits after the pass for
        // S5 equal to 0.
        while (true) {
            // Polled at the top of each slot pass, and again for each command inside slot 9, so
            // pending interrupts are serviced during long runs.
            Interrupts.Poll(c, m);
            // V1 is the record base and T0 this slot's offset. Their sum becomes S3, the slot
            // address used by both branches.
            c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
            c.T0 = (uint)(int)(int)mem.ReadU32(c.SP + 40);
            c.V0 = (uint)(int)(int)9;
            // Slot 9 is the command slot; every other index takes the interpolation path.
            if (c.S5 != c.V0) {
                c.S3 = (uint)(int)(int)(c.V1 + c.T0);
                // The step counter lives at +38 and the step total at +36, both read as signed
                // 16-bit. They also serve as A3 and A2 for the first func_8005AF44 call below.
                c.A3 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 38);
                c.A2 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 36);
                // Stays true unless the slot has finished its segment and no new one is loaded.
                // While true, the step counter is raised and S7 set after the branch.
                bool stepped = true;
                // Step equal to total means the current segment is over, so the next list entry is
                // tried instead of interpolating.
                if (c.A3 == c.A2) {
                    // Bit 1024 of the record flags at +32 holds every finished slot where it is.
                    // The command handler for table word 2147895944 toggles this bit.
                    c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 32);
                    c.V0 = (uint)(int)(int)(c.V0 & 1024);
                    stepped = false;
                    if (c.V0 == 0u) {
                        // func_80065424 receives the slot. Only a return of exactly 1 loads a new
                        // segment; any other value leaves the slot idle for this call with its
                        // step unchanged.
                        c.A0 = (uint)(int)(c.S3);
                        c.RA = 2147897684u;
                        func_80065424(c, m);
                        c.V1 = 1u;
                        if (c.V0 == c.V1) {
                            // S0 is the current list entry. Its payload from +16 goes to
                            // func_80064230, after which the three target words at S6-3096, S4+4
                            // and S4+8 are read.
                            c.S0 = (uint)(int)(int)mem.ReadU32(c.S3 + 40);
                            c.A0 = (uint)(int)(int)(c.S0 + 16);
                            c.RA = 2147897708u;
                            func_80064230(c, m);
                            // Each delta is a target minus the signed halfword at +2, +6, +10 or
                            // +14 of the slot. Those halfwords overlap the accumulators at +0, +4,
                            // +8 and +12, which the command handlers fill with values shifted left
                            // by 16.
                            c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 2);
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.S6 - 3096);
                            c.V0 = (uint)(int)(int)(c.V0 - c.V1);
                            c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 6);
                            mem.WriteU32(c.S3 + 16, c.V0);
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.S4 + 4);
                            c.V0 = (uint)(int)(int)(c.V0 - c.V1);
                            c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 10);
                            mem.WriteU32(c.S3 + 20, c.V0);
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.S4 + 8);
                            c.V0 = (uint)(int)(int)(c.V0 - c.V1);
                            mem.WriteU32(c.S3 + 24, c.V0);
                            // The fourth delta takes its target from the entry's own halfword at
                            // +22 rather than from the shared triple.
                            c.V0 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S0 + 22);
                            c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 14);
                            c.V0 = (uint)(int)(int)(c.V0 - c.V1);
                            mem.WriteU32(c.S3 + 28, c.V0);
                            // The entry's word at +12 becomes the slot parameter at +32, passed as
                            // A0 to every func_8005AF44 call.
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.S0 + 12);
                            c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                            mem.WriteU32(c.S3 + 32, c.V0);
                            // The new total is the entry's tick halfword at +8 minus the halfword
                            // at record+52. For example, tick 130 against counter 100 gives a
                            // total of 30. The step restarts at 0 and the shared increment below
                            // lifts it to 1.
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.S3 + 40);
                            c.A0 = (uint)mem.ReadU16(c.V1 + 52);
                            c.V1 = (uint)(int)(int)mem.ReadU32(c.S3 + 40);
                            c.V0 = (uint)mem.ReadU16(c.V0 + 8);
                            mem.WriteU16(c.S3 + 38, 0);
                            c.V0 = (uint)(int)(int)(c.V0 - c.A0);
                            mem.WriteU16(c.S3 + 36, (ushort)c.V0);
                            // Advances the list pointer by the entry's signed size at +10, so
                            // entries are variable-length records placed one after another.
                            c.V0 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.V1 + 10);
                            c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                            mem.WriteU32(c.S3 + 40, c.V1);
                            stepped = true;
                        }
                    }
                } else {
                    // Mid-segment: func_8005AF44 is called four times, each with the slot
                    // parameter at +32, one delta, the total and the step. Each V0 result is added
                    // to the matching accumulator at +0, +4, +8 or +12.
                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S3 + 32);
                    c.A1 = (uint)(int)(int)mem.ReadU32(c.S3 + 16);
                    c.RA = 2147897864u;
                    func_8005AF44(c, m);
                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S3 + 32);
                    c.A1 = (uint)(int)(int)mem.ReadU32(c.S3 + 20);
                    // Total and step are reloaded before each later call so A2 and A3 hold them
                    // even if the previous callee changed those registers.
                    c.A2 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 36);
                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S3);
                    c.A3 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 38);
                    c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                    mem.WriteU32(c.S3, c.V1);
                    c.RA = 2147897896u;
                    func_8005AF44(c, m);
                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S3 + 32);
                    c.A1 = (uint)(int)(int)mem.ReadU32(c.S3 + 24);
                    c.A2 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 36);
                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S3 + 4);
                    c.A3 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 38);
                    c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                    mem.WriteU32(c.S3 + 4, c.V1);
                    c.RA = 2147897928u;
                    func_8005AF44(c, m);
                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S3 + 32);
                    c.A1 = (uint)(int)(int)mem.ReadU32(c.S3 + 28);
                    c.A2 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 36);
                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S3 + 8);
                    c.A3 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 38);
                    c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                    mem.WriteU32(c.S3 + 8, c.V1);
                    c.RA = 2147897960u;
                    func_8005AF44(c, m);
                    // The fourth sum is formed here but stored in both branches below, after S5 is
                    // tested.
                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S3 + 12);
                    c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                    // Slots 0 to 2 only keep their accumulators. Higher slots also drive the
                    // object found in the table at record+496.
                    c.V0 = (uint)((int)c.S5 < 3 ? 1 : 0);
                    if (c.V0 != 0u) {
                        mem.WriteU32(c.S3 + 12, c.V1);
                    } else {
                        mem.WriteU32(c.S3 + 12, c.V1);
                        // S5-3 indexes the four-byte pointer table at record+496. The chosen
                        // pointer is written to 528482304+164, which the calls below and many
                        // command handlers read as the current object. Slot 5, for example, uses
                        // table entry 2 at record+504.
                        c.S2 = (uint)(int)(int)(c.S5 - 3);
                        c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                        c.V1 = (uint)(int)(int)(c.S2 << 2);
                        c.V0 = (uint)(int)(int)(c.V0 + c.V1);
                        c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 496);
                        c.V1 = (uint)(int)(int)mem.ReadU32(c.S3 + 16);
                        c.At = (uint)(int)528482304;
                        mem.WriteU32(c.At + 164, c.V0);
                        // func_800485EC is skipped only when all three first deltas are zero, so a
                        // segment that moves none of the first three accumulators makes no call.
                        bool hasOffset = true;
                        if (c.V1 == 0u) {
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.S3 + 20);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S3 + 24);
                                hasOffset = c.V0 != 0u;
                            }
                        }
                        if (hasOffset) {
                            // Passes the halfwords at +2 and +10, the word at +40 of the current
                            // object, and the constant 1.
                            c.A0 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 2);
                            c.V0 = (uint)(int)528482304;
                            c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 164);
                            c.A2 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 10);
                            c.A1 = (uint)(int)(int)mem.ReadU32(c.V0 + 40);
                            c.A3 = 1u;
                            c.RA = 2147898084u;
                            func_800485EC(c, m);
                        }
                        // A zero fourth delta skips the block below; S0 is set to the same base on
                        // both paths.
                        c.V0 = (uint)(int)(int)mem.ReadU32(c.S3 + 28);
                        if (c.V0 == 0u) {
                            c.S0 = (uint)(int)528482304;
                        } else {
                            c.S0 = (uint)(int)528482304;
                            // Fills a block at 528482304+96: 4096 in the words at +0 and +8, zero
                            // at +4 and +12, and 4096 in the halfword at +16. The block then goes
                            // to func_800AC700 with the halfword at slot+14, and to func_800A4CFC
                            // with the current object's address plus 16.
                            c.V0 = (uint)(int)4096;
                            mem.WriteU32(c.S0 + 96, c.V0);
                            c.S0 = (uint)(int)(int)(c.S0 + 96);
                            mem.WriteU32(c.S0 + 4, 0u);
                            mem.WriteU32(c.S0 + 8, c.V0);
                            mem.WriteU32(c.S0 + 12, 0u);
                            mem.WriteU16(c.S0 + 16, (ushort)c.V0);
                            c.A0 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.S3 + 14);
                            c.A1 = (uint)(int)(c.S0);
                            c.RA = 2147898140u;
                            func_800AC700(c, m);
                            c.A0 = (uint)(int)528482304;
                            c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                            c.A1 = (uint)(int)(c.S0);
                            c.A0 = (uint)(int)(int)(c.A0 + 16);
                            c.RA = 2147898160u;
                            func_800A4CFC(c, m);
                        }
                    }
                }
                // Advances the step by one. Setting S7 records that some slot stepped or loaded a
                // segment during this call.
                if (stepped) {
                    c.V0 = (uint)mem.ReadU16(c.S3 + 38);
                    c.S7 = 1u;
                    c.V0 = (uint)(int)(int)(c.V0 + c.S7);
                    mem.WriteU16(c.S3 + 38, (ushort)c.V0);
                }
            } else {
                // Command slot: runs each entry due on the current tick, then stops at the first
                // entry that is not due.
                c.S3 = (uint)(int)(int)(c.V1 + c.T0);
                while (true) {
                    Interrupts.Poll(c, m);
                    // A null list pointer at +40 means the list is exhausted.
                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S3 + 40);
                    if (c.A0 == 0u) {
                        break;
                    }
                    // An entry runs only when its signed tick at +8 equals the record counter at
                    // +52 exactly. With counter 12 and entries ticked 12, 12, 15, the first two
                    // run and the pointer is left on the third.
                    c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                    c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.A0 + 8);
                    c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 52);
                    if (c.V1 != c.V0) {
                        break;
                    }
                    // The command code is the word at +12 and its arguments start at +16 (S1).
                    // Codes of 26 or more skip the lookup and go straight to the advance step.
                    c.V1 = (uint)(int)(int)mem.ReadU32(c.A0 + 12);
                    c.V0 = (uint)(int)(c.V1 < 26 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.S1 = (uint)(int)(int)(c.A0 + 16);
                    } else {
                        c.S1 = (uint)(int)(int)(c.A0 + 16);
                        // Unsigned codes below 26 index a table of four-byte words at a fixed
                        // address. The word read is what the switch below matches.
                        c.V0 = 2148270080u;
                        c.V0 = (uint)(int)(int)(c.V0 + 24784);
                        c.V1 = (uint)(int)(int)(c.V1 << 2);
                        c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                        c.V0 = (uint)(int)(int)mem.ReadU32(c.V1);
                        uint _jumptable_2147896816 = c.V0;
                        switch (_jumptable_2147896816) {
                            case 2147895944u:
                                // Toggles flag bit 1024, the bit that holds interpolating slots at
                                // the end of their segments.
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 32);
                                c.V0 = (uint)(int)(int)(c.V0 ^ 1024);
                                mem.WriteU32(c.V1 + 32, c.V0);
                                break;
                            case 2147895964u:
                                // Toggles flag bit 512. After the loop, that bit decides whether
                                // func_8002D0F4 receives the word at record+44 or the one at
                                // GP+1144.
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 32);
                                c.V0 = (uint)(int)(int)(c.V0 ^ 512);
                                mem.WriteU32(c.V1 + 32, c.V0);
                                break;
                            case 2147895984u:
                                // Calls the address held in the first argument word through the
                                // runtime dispatcher, with the second argument word as A0.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896004u;
                                Dispatcher.Call(c, m, c.V0);
                                break;
                            case 2147896012u:
                            case 2147896124u:
                                // Both codes target slot k, the first argument, at record+56+44*k.
                                // The shift-add chain computes 44*k as (((2k+k)<<2)-k)<<2; k=2
                                // gives 88, so the slot lies at record+144.
                                if (_jumptable_2147896816 == 2147896012u) {
                                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S1);
                                    c.A0 = (uint)(int)(c.S1 + 4);
                                    c.V0 = (uint)(int)(int)(c.V1 << 1);
                                    c.V0 = (uint)(int)(int)(c.V0 + c.V1);
                                    c.V0 = (uint)(int)(int)(c.V0 << 2);
                                    c.V0 = (uint)(int)(int)(c.V0 - c.V1);
                                    c.V0 = (uint)(int)(int)(c.V0 << 2);
                                    c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                    c.V0 = (uint)(int)(int)(c.V0 + 56);
                                    c.S0 = (uint)(int)(int)(c.V1 + c.V0);
                                    c.RA = 2147896056u;
                                    // func_80064194 receives the argument address +4. The target
                                    // triple read afterwards is shifted left by 16 in place, then
                                    // copied into the slot's first three accumulators.
                                    func_80064194(c, m);
                                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S6 - 3096);
                                    c.A0 = (uint)(int)(int)(c.A0 << 16);
                                    mem.WriteU32(c.S6 - 3096, c.A0);
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S4 + 4);
                                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S4 + 8);
                                    c.V0 = (uint)(int)(int)(c.V0 << 16);
                                    c.V1 = (uint)(int)(int)(c.V1 << 16);
                                    mem.WriteU32(c.S4 + 4, c.V0);
                                    mem.WriteU32(c.S4 + 8, c.V1);
                                    mem.WriteU32(c.S0, c.A0);
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S4 + 4);
                                    mem.WriteU32(c.S0 + 4, c.V0);
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S4 + 8);
                                    mem.WriteU32(c.S0 + 8, c.V0);
                                } else {
                                    // Copies the three argument words at +4, +8 and +12 into the
                                    // slot as they are, without the shift the other code applies.
                                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S1);
                                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                    c.V0 = (uint)(int)(int)(c.V1 << 1);
                                    c.V0 = (uint)(int)(int)(c.V0 + c.V1);
                                    c.V0 = (uint)(int)(int)(c.V0 << 2);
                                    c.V0 = (uint)(int)(int)(c.V0 - c.V1);
                                    c.V0 = (uint)(int)(int)(c.V0 << 2);
                                    c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                    c.V0 = (uint)(int)(int)(c.V0 + 56);
                                    c.S0 = (uint)(int)(int)(c.V1 + c.V0);
                                    mem.WriteU32(c.S0, c.A0);
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 8);
                                    mem.WriteU32(c.S0 + 4, c.V0);
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 12);
                                    mem.WriteU32(c.S0 + 8, c.V0);
                                }
                                // Both codes finish by storing the argument word at +16 as the
                                // slot's fourth accumulator.
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 16);
                                mem.WriteU32(c.S0 + 12, c.V0);
                                break;
                            case 2147896204u:
                            case 2147896332u:
                            case 2147896352u:
                            case 2147896428u:
                                // These four codes target table entry k, the first argument, and
                                // its slot at record+188+44*k. Since 188 is 56 plus three 44-byte
                                // slots, entry k pairs with slot k+3, matching the S5-3 index used
                                // by the interpolation path.
                                if (_jumptable_2147896816 == 2147896428u) {
                                    // func_80049B64 receives the second argument and 10, and its
                                    // V0 becomes the current object. The byte at +17 of the
                                    // structure at that object's +12, shifted left by 20, becomes
                                    // the fourth accumulator.
                                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                    c.S2 = (uint)(int)(int)mem.ReadU32(c.S1);
                                    c.A1 = 10u;
                                    c.RA = 2147896444u;
                                    func_80049B64(c, m);
                                    c.V1 = (uint)(int)(int)(c.S2 << 1);
                                    c.V1 = (uint)(int)(int)(c.V1 + c.S2);
                                    c.V1 = (uint)(int)(int)(c.V1 << 2);
                                    c.V1 = (uint)(int)(int)(c.V1 - c.S2);
                                    c.V1 = (uint)(int)(int)(c.V1 << 2);
                                    c.V1 = (uint)(int)(c.V1 + 188);
                                    c.At = (uint)(int)528482304;
                                    mem.WriteU32(c.At + 164, c.V0);
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 12);
                                    c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                    c.V0 = (uint)(int)(int)mem.ReadU8(c.V0 + 17);
                                    c.S0 = (uint)(int)(int)(c.A0 + c.V1);
                                    c.V0 = (uint)(int)(int)(c.V0 << 20);
                                    mem.WriteU32(c.S0 + 12, c.V0);
                                } else {
                                    if (_jumptable_2147896816 == 2147896204u) {
                                        // After func_80064194 processes the arguments from +12,
                                        // func_80043434 receives halfwords from the argument block
                                        // and from the target triple. Two of them go as stack
                                        // arguments at SP+16 and SP+20.
                                        c.S2 = (uint)(int)(int)mem.ReadU32(c.S1);
                                        c.A0 = (uint)(int)(c.S1 + 12);
                                        c.RA = 2147896216u;
                                        func_80064194(c, m);
                                        c.V0 = (uint)mem.ReadU16(c.S4 + 8);
                                        c.A0 = (uint)mem.ReadU16(c.S1 + 4);
                                        c.A1 = (uint)(int)(byte)mem.ReadU8(c.S1 + 8);
                                        c.A2 = (uint)mem.ReadU16(c.S6 - 3096);
                                        mem.WriteU32(c.SP + 16, c.V0);
                                        c.V0 = (uint)mem.ReadU16(c.S1 + 24);
                                        c.A3 = (uint)mem.ReadU16(c.S4 + 4);
                                        mem.WriteU32(c.SP + 20, c.V0);
                                        c.RA = 2147896252u;
                                        func_80043434(c, m);
                                        // Sets bit 4 and bit 64 in two adjacent words at a fixed
                                        // address before calling func_800434EC. Its V0 becomes the
                                        // current object.
                                        c.V0 = 2148466688u;
                                        c.V0 = (uint)(int)(int)(c.V0 - 5744);
                                        c.V1 = (uint)(int)(int)mem.ReadU32(c.V0 + 40);
                                        c.A0 = (uint)(int)(int)mem.ReadU32(c.V0 + 44);
                                        c.V1 = (uint)(int)(int)(c.V1 | 4);
                                        c.A0 = (uint)(int)(int)(c.A0 | 64);
                                        mem.WriteU32(c.V0 + 40, c.V1);
                                        mem.WriteU32(c.V0 + 44, c.A0);
                                        c.RA = 2147896288u;
                                        func_800434EC(c, m);
                                        c.At = (uint)(int)528482304;
                                        mem.WriteU32(c.At + 164, c.V0);
                                        // Leaves the record base in A0, the slot offset in V0 and
                                        // the argument word at +24 in V1 for the shared store
                                        // below.
                                        c.V0 = (uint)(int)(int)(c.S2 << 1);
                                        c.V0 = (uint)(int)(int)(c.V0 + c.S2);
                                        c.V0 = (uint)(int)(int)(c.V0 << 2);
                                        c.V0 = (uint)(int)(int)(c.V0 - c.S2);
                                        c.V0 = (uint)(int)(int)(c.V0 << 2);
                                        c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                        c.V1 = (uint)(int)(int)mem.ReadU32(c.S1 + 24);
                                        c.V0 = (uint)(int)(int)(c.V0 + 188);
                                    } else {
                                        if (_jumptable_2147896816 == 2147896332u) {
                                            // Code 2147896332 reaches its object through two loads
                                            // starting at GP+1384; code 2147896352 takes the word
                                            // at GP+1376 directly.
                                            c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1384);
                                            c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 1328);
                                        } else {
                                            c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1376);
                                        }
                                        c.At = (uint)(int)528482304;
                                        mem.WriteU32(c.At + 164, c.V0);
                                        c.S2 = (uint)(int)(int)mem.ReadU32(c.S1);
                                        c.V1 = (uint)(int)528482304;
                                        c.V1 = (uint)(int)(int)mem.ReadU32(c.V1 + 164);
                                        c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                        c.V0 = (uint)(int)(int)(c.S2 << 1);
                                        c.V0 = (uint)(int)(int)(c.V0 + c.S2);
                                        c.V0 = (uint)(int)(int)(c.V0 << 2);
                                        c.V0 = (uint)(int)(int)(c.V0 - c.S2);
                                        c.V0 = (uint)(int)(int)(c.V0 << 2);
                                        // The fourth value is the signed halfword at +66 of the
                                        // structure the object points to at +128.
                                        c.V1 = (uint)(int)(int)mem.ReadU32(c.V1 + 128);
                                        c.V0 = (uint)(int)(int)(c.V0 + 188);
                                        c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.V1 + 66);
                                    }
                                    // On these three paths the fourth accumulator is the value
                                    // shifted left by 16; the path for 2147896428 has already
                                    // stored its own value shifted by 20.
                                    c.S0 = (uint)(int)(int)(c.A0 + c.V0);
                                    c.V1 = (uint)(int)(int)(c.V1 << 16);
                                    mem.WriteU32(c.S0 + 12, c.V1);
                                }
                                // Shared tail: the current object's words at +36, +40 and +44,
                                // each shifted left by 16, seed the slot's first three
                                // accumulators. The object pointer is then stored as table entry
                                // k, so later interpolation of slot k+3 reaches it.
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.A0 + 36);
                                c.V0 = (uint)(int)(int)(c.V0 << 16);
                                mem.WriteU32(c.S0, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.A0 + 40);
                                c.V0 = (uint)(int)(int)(c.V0 << 16);
                                mem.WriteU32(c.S0 + 4, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.A0 + 44);
                                c.V0 = (uint)(int)(int)(c.V0 << 16);
                                mem.WriteU32(c.S0 + 8, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V1 = (uint)(int)(int)(c.S2 << 2);
                                c.V0 = (uint)(int)(int)(c.V0 + c.V1);
                                mem.WriteU32(c.V0 + 496, c.A0);
                                break;
                            case 2147896580u:
                                // Clears table entry k after func_800653CC and func_800653EC have
                                // run.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896592u;
                                func_800653CC(c, m);
                                c.RA = 2147896600u;
                                func_800653EC(c, m);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V0 = (uint)(int)(int)(c.V0 << 2);
                                c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                                mem.WriteU32(c.V1 + 496, 0u);
                                break;
                            case 2147896624u:
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896636u;
                                func_800653CC(c, m);
                                // The current object read after func_800653CC is stored at
                                // record+44. Bit 512 is then cleared with mask 4294966783, which
                                // keeps every other bit, so the call after the loop uses
                                // record+44.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V0 = (uint)(int)528482304;
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 164);
                                mem.WriteU32(c.A0 + 44, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.A0 + 32);
                                c.V1 = 4294966783u;
                                c.V0 = (uint)(int)(int)(c.V0 & c.V1);
                                mem.WriteU32(c.A0 + 32, c.V0);
                                break;
                            case 2147896676u:
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896688u;
                                func_800653CC(c, m);
                                // func_80043C44 receives the current object, two fixed addresses,
                                // 4294967295 in A3 and 12 as a stack argument. func_8002348C is
                                // then called on the word at +16 of the structure at the object's
                                // +108, with 0 and 12.
                                c.A1 = 2147876864u;
                                c.A1 = (uint)(int)(int)(c.A1 + 21692);
                                c.A2 = 2147745792u;
                                c.A2 = (uint)(int)(int)(c.A2 + 15888);
                                c.A3 = 4294967295u;
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.V0 = 12u;
                                mem.WriteU32(c.SP + 16, c.V0);
                                c.RA = 2147896728u;
                                func_80043C44(c, m);
                                c.V0 = (uint)(int)528482304;
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 164);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 108);
                                c.A1 = 0u;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.V0 + 16);
                                c.A2 = 12u;
                                c.RA = 2147896760u;
                                func_8002348C(c, m);
                                break;
                            case 2147896768u:
                                // Writes the second argument into word +4 of the structure found
                                // at +16 of func_80065618's result for the current object.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896780u;
                                func_800653CC(c, m);
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.RA = 2147896796u;
                                func_80065618(c, m);
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.V0 + 16);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                mem.WriteU32(c.A0 + 4, c.V0);
                                break;
                            case 2147896812u:
                                // Same lookup as the previous case, but the second argument goes
                                // into word +0.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896824u;
                                func_800653CC(c, m);
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.RA = 2147896840u;
                                func_80065618(c, m);
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.V0 + 16);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                mem.WriteU32(c.A0, c.V0);
                                break;
                            case 2147896856u:
                                // Same lookup again, filling both words: the second argument at +4
                                // and the third at +0.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896868u;
                                func_800653CC(c, m);
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.RA = 2147896884u;
                                func_80065618(c, m);
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.V0 + 16);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                mem.WriteU32(c.A0 + 4, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1 + 8);
                                mem.WriteU32(c.A0, c.V0);
                                break;
                            case 2147896912u:
                                // After func_80064194 processes the arguments from +4, the
                                // halfwords at S6-3096, S4+4 and S4+8 are copied into halfwords
                                // +8, +10 and +12 of the structure at the object's +128. The
                                // pointer at +128 is re-read before each store.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147896924u;
                                func_800653CC(c, m);
                                c.A0 = (uint)(int)(c.S1 + 4);
                                c.RA = 2147896932u;
                                func_80064194(c, m);
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.V0 = (uint)mem.ReadU16(c.S6 - 3096);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.A0 + 128);
                                mem.WriteU16(c.V1 + 8, (ushort)c.V0);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.A0 + 128);
                                c.V0 = (uint)mem.ReadU16(c.S4 + 4);
                                mem.WriteU16(c.V1 + 10, (ushort)c.V0);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.A0 + 128);
                                c.V0 = (uint)mem.ReadU16(c.S4 + 8);
                                mem.WriteU16(c.V1 + 12, (ushort)c.V0);
                                break;
                            case 2147896988u:
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147897000u;
                                func_800653CC(c, m);
                                c.A0 = (uint)(int)528482304;
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 164);
                                c.RA = 2147897016u;
                                func_80065618(c, m);
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.V0 + 16);
                                // Copies table entry k, the second argument, into word +8 of the
                                // structure reached through func_80065618.
                                c.S2 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V1 = (uint)(int)(int)(c.S2 << 2);
                                c.V0 = (uint)(int)(int)(c.V0 + c.V1);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 496);
                                mem.WriteU32(c.A0 + 8, c.V0);
                                break;
                            case 2147897048u:
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.RA = 2147897060u;
                                func_800653CC(c, m);
                                // func_80046D74 receives the second argument and 1, after
                                // func_800653CC has run on the first.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1 + 4);
                                c.A1 = 1u;
                                c.RA = 2147897072u;
                                func_80046D74(c, m);
                                break;
                            case 2147897080u:
                                // Stores the low byte of the second argument at a fixed base plus
                                // the first argument plus 8, treating the first argument as a byte
                                // offset.
                                c.V0 = 2148466688u;
                                c.V0 = (uint)(int)(int)(c.V0 - 5844);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.A0 = (uint)(int)(byte)mem.ReadU8(c.S1 + 4);
                                c.V1 = (uint)(int)(int)(c.V1 + c.V0);
                                mem.WriteU8(c.V1 + 8, (byte)c.A0);
                                break;
                            case 2147897108u:
                                // func_8005E37C receives the first argument, 1, 0 and 32767.
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                c.A1 = 1u;
                                c.A2 = 0u;
                                c.A3 = 32767u;
                                c.RA = 2147897128u;
                                func_8005E37C(c, m);
                                break;
                            case 2147897136u:
                            case 2147897148u:
                                // Both codes call func_80066E28 with the argument halfword at +0,
                                // zero in A1 and A3, and a zero stack argument. Code 2147897136
                                // passes A2 as 0. Code 2147897148 instead passes a pointer to a
                                // three-word copy of the target triple at SP+24, made after
                                // func_80064194 processes the argument at +4.
                                if (_jumptable_2147896816 == 2147897136u) {
                                    c.A1 = 0u;
                                    c.A2 = (uint)(int)c.A1;
                                } else {
                                    c.A0 = (uint)(int)(c.S1 + 4);
                                    c.RA = 2147897156u;
                                    func_80064194(c, m);
                                    c.A1 = 0u;
                                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S6 - 3096);
                                    c.V1 = (uint)(int)(int)mem.ReadU32(c.S4 + 4);
                                    c.A0 = (uint)(int)(int)mem.ReadU32(c.S4 + 8);
                                    c.A2 = (uint)(int)(c.SP + 24);
                                    mem.WriteU32(c.SP + 24, c.V0);
                                    mem.WriteU32(c.SP + 28, c.V1);
                                    mem.WriteU32(c.SP + 32, c.A0);
                                }
                                c.A0 = (uint)mem.ReadU16(c.S1);
                                c.A3 = (uint)(int)c.A1;
                                mem.WriteU32(c.SP + 16, 0u);
                                c.RA = 2147897204u;
                                func_80066E28(c, m);
                                break;
                            case 2147897212u:
                                // Does nothing when the argument equals the word at GP+1596.
                                // Otherwise it sets flag bit 2048 and stores the argument at
                                // record+48.
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1596);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                if (c.V1 == c.V0) {
                                    break;
                                }
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.V0 + 32);
                                c.V1 = (uint)(int)(int)(c.V1 | 2048);
                                mem.WriteU32(c.V0 + 32, c.V1);
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.S1);
                                mem.WriteU32(c.V0 + 48, c.V1);
                                break;
                            case 2147897268u:
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.S1);
                                // An argument of 4294967295 clears the word at GP+1588 and skips
                                // the rest.
                                c.V0 = 4294967295u;
                                if (c.A0 == c.V0) {
                                    mem.WriteU32(c.GP + 1588, 0u);
                                    break;
                                }
                                c.RA = 2147897304u;
                                func_800653CC(c, m);
                                // Copies the current object's block from +16 to +47 into record +0
                                // to +31, taking only a halfword at +32. The copy stops short of
                                // the flags at record+32.
                                c.V1 = (uint)(int)528482304;
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.V1 + 164);
                                c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 16);
                                mem.WriteU32(c.A0, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 20);
                                mem.WriteU32(c.A0 + 4, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 24);
                                mem.WriteU32(c.A0 + 8, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 28);
                                mem.WriteU32(c.A0 + 12, c.V0);
                                c.V0 = (uint)mem.ReadU16(c.V1 + 32);
                                mem.WriteU16(c.A0 + 16, (ushort)c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 36);
                                mem.WriteU32(c.A0 + 20, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 40);
                                mem.WriteU32(c.A0 + 24, c.V0);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 44);
                                mem.WriteU32(c.A0 + 28, c.V0);
                                break;
                            case 2147897412u:
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.S1);
                                // The value stored at FP+152 always has bit 32768 set. It comes
                                // from FP+156 when the argument is 4294967295, and from the
                                // argument's own halfword otherwise.
                                c.V0 = 4294967295u;
                                if (c.V1 == c.V0) {
                                    c.V0 = (uint)mem.ReadU16(c.FP + 156);
                                    c.V0 = (uint)(int)(int)(c.V0 | 32768);
                                } else {
                                    c.V0 = (uint)mem.ReadU16(c.S1);
                                    c.V0 = (uint)(int)(int)(c.V0 | 32768);
                                }
                                mem.WriteU16(c.FP + 152, (ushort)c.V0);
                                // func_8006DBD8, given the halfword at GP+1636, runs only while
                                // bit 16 of the word at GP+1740 is clear.
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1740);
                                c.V0 = (uint)(int)(int)(c.V0 & 16);
                                if (c.V0 != 0u) {
                                    break;
                                }
                                c.A0 = (uint)mem.ReadU16(c.GP + 1636);
                                c.RA = 2147897488u;
                                func_8006DBD8(c, m);
                                break;
                            case 2147897496u:
                                // Sets record flag bit 4096 only while that same bit 16 at GP+1740
                                // is set.
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1740);
                                c.V0 = (uint)(int)(int)(c.V0 & 16);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.V1 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                                c.V0 = (uint)(int)(int)mem.ReadU32(c.V1 + 32);
                                c.V0 = (uint)(int)(int)(c.V0 | 4096);
                                mem.WriteU32(c.V1 + 32, c.V0);
                                break;
                            // A table word with no case here is invoked through the dispatcher,
                            // and this function returns right after. The remaining slots, the
                            // counter update and the register reload are skipped.
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                    // Checked after each handled entry: when flag bit 8192 is set, func_80064988
                    // receives the slot and control returns, skipping everything below.
                    c.V0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
                    c.V0 = (uint)(int)(int)mem.ReadU32(c.V0 + 32);
                    c.V0 = (uint)(int)(int)(c.V0 & 8192);
                    if (c.V0 != 0u) {
                        c.A0 = (uint)(int)(c.S3);
                        func_80064988(c, m);
                        return;
                    }
                    // Advances past the handled entry by its signed size at +10, then passes the
                    // slot to func_80065424. A zero result empties the list by clearing the
                    // pointer.
                    c.A0 = (uint)(int)(c.S3);
                    c.V0 = (uint)(int)(int)mem.ReadU32(c.S3 + 40);
                    c.V1 = (uint)(int)(int)(short)(ushort)mem.ReadU16(c.V0 + 10);
                    c.V0 = (uint)(int)(int)(c.V0 + c.V1);
                    mem.WriteU32(c.S3 + 40, c.V0);
                    c.RA = 2147897596u;
                    func_80065424(c, m);
                    if (c.V0 == 0u) {
                        mem.WriteU32(c.S3 + 40, 0u);
                    }
                }
                // A list that still holds an entry, whether waiting for a later tick or left after
                // a break, counts as activity in S7.
                c.V0 = (uint)(int)(int)mem.ReadU32(c.S3 + 40);
                if (c.V0 != 0u) {
                    c.S7 = 1u;
                }
            }
            // T0 moves back one 44-byte slot before the sign test. The offset is stored at SP+40
            // both here and after the loop, so SP+40 ends 44 bytes below slot 0's offset.
            c.T0 = (uint)(int)(int)mem.ReadU32(c.SP + 40);
            c.S5 = (uint)(int)(int)(c.S5 - 1);
            c.T0 = (uint)(int)(int)(c.T0 - 44);
            if ((int)c.S5 < 0) {
                break;
            }
            mem.WriteU32(c.SP + 40, c.T0);
        }
        mem.WriteU32(c.SP + 40, c.T0);
        // Each call that reaches here raises the record counter at +52 by one, moving the command
        // slot on to the next tick.
        c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1604);
        c.V0 = (uint)(int)(int)mem.ReadU32(c.A0 + 52);
        c.V1 = (uint)(int)(int)mem.ReadU32(c.A0 + 32);
        c.V0 = (uint)(int)(c.V0 + 1);
        c.V1 = (uint)(int)(int)(c.V1 & 512);
        // Bit 512 picks the argument for func_8002D0F4: the word at record+44 when the bit is
        // clear, the word at GP+1144 when set.
        if (c.V1 == 0u) {
            mem.WriteU32(c.A0 + 52, c.V0);
            c.A0 = (uint)(int)(int)mem.ReadU32(c.A0 + 44);
        } else {
            mem.WriteU32(c.A0 + 52, c.V0);
            c.A0 = (uint)(int)(int)mem.ReadU32(c.GP + 1144);
        }
        c.RA = 2147898252u;
        func_8002D0F4(c, m);
        // func_800646B4 runs only when S7 is still zero, meaning no slot stepped or loaded and the
        // command list is empty. Because S7 is never cleared here, a nonzero value on entry also
        // suppresses the call.
        if (c.S7 == 0u) {
            c.RA = 2147898268u;
            func_800646B4(c, m);
        }
        // Reloads RA, FP and S0 to S7 from SP+48 through SP+84 and releases 88 bytes, so the frame
        // must hold them in that layout on entry.
        c.RA = (uint)(int)(int)mem.ReadU32(c.SP + 84);
        c.FP = (uint)(int)(int)mem.ReadU32(c.SP + 80);
        c.S7 = (uint)(int)(int)mem.ReadU32(c.SP + 76);
        c.S6 = (uint)(int)(int)mem.ReadU32(c.SP + 72);
        c.S5 = (uint)(int)(int)mem.ReadU32(c.SP + 68);
        c.S4 = (uint)(int)(int)mem.ReadU32(c.SP + 64);
        c.S3 = (uint)(int)(int)mem.ReadU32(c.SP + 60);
        c.S2 = (uint)(int)(int)mem.ReadU32(c.SP + 56);
        c.S1 = (uint)(int)(int)mem.ReadU32(c.SP + 52);
        c.S0 = (uint)(int)(int)mem.ReadU32(c.SP + 48);
        c.SP = (uint)(int)(int)(c.SP + 88);
    }
}
}
