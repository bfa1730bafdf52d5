/*
 * Both methods run one update pass over the record at S1, with S5 pointing to a second control
 * block, and read and write memory through PSMemory. Each first advances four halfwords at
 * S1+36..S1+42 that wrap within 0..4095. The word at S1+4 then chooses between two paths. One
 * refreshes a global block from the object whose pointer is stored at 528482304+164. The other is
 * a switch that clears S1+4, calls several game routines and flags matching entries in two linked
 * lists and one array. Both methods then may transform the triple at S1+80..88, call
 * func_8008C830, and count qualifying passes in the halfword at S1+18, dispatching to a fixed
 * address on the 121st; func_800142A0 differs only in its step sizes and an extra call made when
 * func_800A43B8 returns a multiple of 30.
 */
namespace Recompiled;

public static partial class MediEvil_ps {
    /// <summary>
    /// Advances S1+36 and S1+38 by 68 and 136 and derives S1+40 and S1+42 from them. It takes its
    /// inputs only from S1, S5 and SP. It never pushes a frame, yet it restores S0–S5 and RA from
    /// SP+48..SP+72 and adds 80 to SP, so it must be entered with SP already at that 80-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014268(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Each halfword is advanced and then masked with 4095, so it wraps within 0..4095; for
        // example 4050 + 68 = 4118, and 4118 & 4095 = 22.
        c.V0 = a.ReadU16(c.S1 + 36u);
        c.V1 = a.ReadU16(c.S1 + 38u);
        c.V0 = c.V0 + 68u;
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 + 136u;
        a.WriteU16(c.S1 + 36u, (ushort)c.V0);
        c.A0 = c.V0;
        c.V1 = c.V1 & 4095u;
        // The derived halfwords are built from the newly stored values: with S1+36 now 22, S1+40
        // becomes (22 + 45) & 4095 = 67, and S1+42 is S1+38 plus 27, wrapped the same way.
        c.A0 = c.A0 + 45u;
        a.WriteU16(c.S1 + 38u, (ushort)c.V1);
        c.V0 = c.V1;
        c.A0 = c.A0 & 4095u;
        c.V0 = c.V0 + 27u;
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.S1 + 40u, (ushort)c.A0);
        a.WriteU16(c.S1 + 42u, (ushort)c.V0);
        // Only the value 1 selects the switch branch; any other value takes the global-block
        // branch, including the 0 that the switch itself writes back.
        c.V0 = a.ReadU32(c.S1 + 4u);
        c.A1 = 1u;
        if (c.V0 != c.A1) {
            c.V0 = 528482304u;
            // The signed byte at +92 of the object found through 528482304+164 decides the
            // refresh: a value of 11 leaves the global block untouched.
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 = 11u;
            if (c.V1 == c.V0) {
                c.V1 = 2148466688u;
            } else {
                c.V1 = 2148466688u;
                // Otherwise the block at 2148466688+5900 receives word 1 at +0, the sign-extended
                // halfword from object+90 at +4, the word at +36 of the structure that object+8
                // points to at +16, and halfword 3751 at +20.
                a.WriteU32(c.V1 + 5900u, c.A1);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 90u);
                c.V1 = c.V1 + 5900u;
                a.WriteU32(c.V1 + 4u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.A0 = a.ReadU32(c.V0 + 36u);
                c.V0 = 3751u;
                a.WriteU16(c.V1 + 20u, (ushort)c.V0);
                a.WriteU32(c.V1 + 16u, c.A0);
            }
        } else {
            c.V0 = 528482304u;
            // A nonzero word at S5+16 skips the whole switch and leaves S1+4 at 1, so the same
            // test is made again on the next pass.
            c.V0 = a.ReadU32(c.S5 + 16u);
            if (c.V0 != 0u) {
                c.A0 = 2147614720u;
            } else {
                c.A0 = 2147614720u;
                // func_80064148 receives A0 = 2147614720 − 21608 and A1 = 0.
                c.A0 = c.A0 - 21608u;
                c.A1 = 0u;
                c.RA = 2147566616u;
                MediEvil_game.func_80064148(c, m);
                c.A0 = 43424u;
                c.A1 = 49152u;
                c.A2 = 0u;
                c.S0 = 528482304u;
                // A3 holds the object pointer for func_8004E730. The writes after it happen before
                // that call. S5+12 becomes 2, which the counter logic at the end of the method
                // tests. S1+4 is cleared, so the switch cannot run again until S1+4 is set back to
                // 1.
                c.A3 = a.ReadU32(c.S0 + 164u);
                c.V0 = 2u;
                a.WriteU32(c.S5 + 12u, c.V0);
                a.WriteU32(c.S1 + 4u, 0u);
                c.V0 = a.ReadU32(c.A3 + 80u);
                // 4294967293 is the complement of 2, so the mask clears only bit 1 of the object's
                // word at +80.
                c.V1 = 4294967293u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A3 + 80u, c.V0);
                c.RA = 2147566668u;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 13u;
                c.A1 = 1u;
                c.RA = 2147566680u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 134u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                // func_80066E28 takes a fifth argument from SP+16, so a zero is stored there
                // before each of its two calls.
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147566704u;
                MediEvil_game.func_80066E28(c, m);
                c.A0 = 133u;
                c.A1 = 0u;
                c.A3 = c.A1;
                c.A2 = a.ReadU32(c.S0 + 164u);
                c.V0 = 720u;
                // S1+16 is set to 720 between the two calls; the second call gets A0 = 133 and A2
                // = object+36.
                a.WriteU16(c.S1 + 16u, (ushort)c.V0);
                a.WriteU32(c.SP + 16u, 0u);
                c.A2 = c.A2 + 36u;
                c.RA = 2147566740u;
                MediEvil_game.func_80066E28(c, m);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 6012u;
                // The list headed at 2148466688−6012 is circular, with the head as sentinel. S0
                // starts at the head's next pointer at +4, and the loop stops on reaching the head
                // again. A head whose next pointer is itself means an empty list, and the loop is
                // skipped.
                c.S0 = a.ReadU32(c.V0 + 4u);
                if (c.S0 != c.V0) {
                    // The head and both compared values are kept in S2–S4 because callees preserve
                    // S registers, as this method's own epilogue does, while A and V registers may
                    // change across the call in the loop.
                    c.S4 = 14u;
                    c.S3 = 53u;
                    c.S2 = c.V0;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // Each node's record pointer is at +12. A node matches when the record's
                        // halfword at +4 is 14, or when it is 53 and the byte at +6 is 16, 8 or 9;
                        // for example 53 with byte 7 does not match.
                        c.V1 = a.ReadU32(c.S0 + 12u);
                        c.V0 = a.ReadU16(c.V1 + 4u);
                        bool match = true;
                        if (c.V0 == c.S4) {
                            c.A0 = c.S0;
                        } else {
                            c.A0 = c.S0;
                            if (c.V0 != c.S3) {
                                c.V0 = 16u;
                                match = false;
                            } else {
                                c.V0 = 16u;
                                c.V1 = a.ReadU8(c.V1 + 6u);
                                if (c.V1 == c.V0) {
                                    c.V0 = 8u;
                                } else {
                                    c.V0 = 8u;
                                    if (c.V1 == c.V0) {
                                        c.V0 = 9u;
                                    } else {
                                        c.V0 = 9u;
                                        match = c.V1 == c.V0;
                                    }
                                }
                            }
                        }
                        if (match) {
                            // A matching node gets bit 32768 set in its word at +76 and is passed
                            // to func_80042A34 with A0 = node and A1 = 4294967294 (−2).
                            c.V0 = a.ReadU32(c.S0 + 76u);
                            c.A1 = 4294967294u;
                            c.V0 = c.V0 | 32768u;
                            a.WriteU32(c.S0 + 76u, c.V0);
                            c.RA = 2147566860u;
                            MediEvil_game.func_80042A34(c, m);
                        }
                        // The next pointer is read after the call, so the walk follows whatever +4
                        // holds once func_80042A34 returns.
                        c.S0 = a.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.S2);
                }
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 6164u;
                // The list at 2148466688−6164 is walked with the same sentinel rule and the same
                // filter, but a match calls func_8004847C with A1 = 3.
                c.S0 = a.ReadU32(c.V0 + 4u);
                if (c.S0 != c.V0) {
                    c.S4 = 14u;
                    c.S3 = 53u;
                    c.S2 = c.V0;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = a.ReadU32(c.S0 + 12u);
                        c.V0 = a.ReadU16(c.V1 + 4u);
                        bool match = true;
                        if (c.V0 == c.S4) {
                            c.A0 = c.S0;
                        } else {
                            c.A0 = c.S0;
                            if (c.V0 != c.S3) {
                                c.V0 = 16u;
                                match = false;
                            } else {
                                c.V0 = 16u;
                                c.V1 = a.ReadU8(c.V1 + 6u);
                                if (c.V1 == c.V0) {
                                    c.V0 = 8u;
                                } else {
                                    c.V0 = 8u;
                                    if (c.V1 == c.V0) {
                                        c.V0 = 9u;
                                    } else {
                                        c.V0 = 9u;
                                        match = c.V1 == c.V0;
                                    }
                                }
                            }
                        }
                        if (match) {
                            c.V0 = a.ReadU32(c.S0 + 76u);
                            c.A1 = 3u;
                            c.V0 = c.V0 | 32768u;
                            a.WriteU32(c.S0 + 76u, c.V0);
                            c.RA = 2147566996u;
                            MediEvil_game.func_8004847C(c, m);
                        }
                        c.S0 = a.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.S2);
                }
                c.V0 = 2148466688u;
                // The array descriptor is reached through two pointers: the word at
                // 2148466688−4484, then that structure's word at +84. The descriptor holds the
                // element count as a halfword at +8 and the base address as a word at +12.
                c.V0 = a.ReadU32(c.V0 - 4484u);
                c.V0 = a.ReadU32(c.V0 + 84u);
                c.A0 = a.ReadU16(c.V0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 12u);
                c.V1 = c.A0;
                // A count of 0 skips the loop; without this test, count − 1 would wrap to
                // 4294967295 and the loop would run that many times.
                if (c.V1 == 0u) {
                    c.A0 = c.A0 - 1u;
                } else {
                    c.A0 = c.A0 - 1u;
                    c.T1 = 14u;
                    c.T0 = 53u;
                    c.A3 = 16u;
                    c.A2 = 8u;
                    c.A1 = 9u;
                    // V1 points at +40 inside each 64-byte element, so the halfword at element+4
                    // is read as V1−36 and the byte at element+6 as V1−34; the filter is the same
                    // one the list walks use.
                    c.V1 = c.V0 + 40u;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.V1 - 36u);
                        bool match = true;
                        if (c.V0 != c.T1) {
                            if (c.V0 != c.T0) {
                                match = false;
                            } else {
                                c.V0 = a.ReadU8(c.V1 - 34u);
                                if (c.V0 != c.A3 && c.V0 != c.A2 && c.V0 != c.A1) match = false;
                            }
                        }
                        if (match) {
                            c.V0 = a.ReadU32(c.V1);
                            // A matching element only gets bit 0 set in its word at +40; no call
                            // is made.
                            c.V0 = c.V0 | 1u;
                            a.WriteU32(c.V1, c.V0);
                        }
                        c.V1 = c.V1 + 64u;
                        // The counter is tested before it is decremented, so the body runs exactly
                        // count times: with count 3, A0 starts at 2 and the tested values are 2, 1
                        // and 0.
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 1u;
                    } while (c.V0 != 0u);
                }
            }
        }
        // Only a positive signed halfword at S1+106 runs the transform; 0 and negative values such
        // as 65535 (−1) skip it.
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 106u);
        if ((int)c.V0 <= 0) {
            c.A1 = c.SP + 24u;
        } else {
            c.A1 = c.SP + 24u;
            // SP+24..28 becomes three halfwords: 0, 0 and half of S1+30. The shift is unsigned, so
            // 65535 becomes 32767.
            a.WriteU16(c.SP + 24u, (ushort)0);
            a.WriteU16(c.SP + 26u, (ushort)0);
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.V0 = c.V0 >> 1;
            a.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.A2 = c.S1 + 80u;
            c.RA = 2147567288u;
            // func_800A4880 is called with A0 = the structure pointer at S1+44, A1 = SP+24 and A2
            // = S1+80. Afterwards the words at +20, +24 and +28 of that structure are added to
            // S1+80, +84 and +88.
            MediEvil_game.func_800A4880(c, m);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S1 + 80u);
            c.V1 = a.ReadU32(c.V1 + 20u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.A1 = c.S1 + 52u;
            a.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 84u);
            c.V1 = a.ReadU32(c.V1 + 24u);
            c.S0 = c.SP + 32u;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.A2 = c.S0;
            a.WriteU32(c.S1 + 84u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 88u);
            c.V1 = a.ReadU32(c.V1 + 28u);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 88u, c.V0);
            c.RA = 2147567372u;
            // The second call uses A1 = S1+52 and writes into the stack triple at SP+32; the same
            // three offsets are then added to SP+32..40. The S1+44 pointer is read again after
            // each call instead of being kept in a register.
            MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 60u;
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.SP + 32u);
            c.V1 = a.ReadU32(c.V1 + 20u);
            c.A1 = c.S0;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 32u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.SP + 36u);
            c.V1 = a.ReadU32(c.V1 + 24u);
            c.A2 = 2148401152u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 36u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.SP + 40u);
            c.V1 = a.ReadU32(c.V1 + 28u);
            c.A2 = c.A2 - 30900u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147567452u;
            // func_800A0C3C gets A0 = S1+60, A1 = SP+32 and A2 = 2148401152 − 30900.
            MediEvil_game.func_800A0C3C(c, m);
            c.V0 = a.ReadU32(c.SP + 32u);
            // The stack triple then replaces S1+80..88, overwriting the sums stored after the
            // first func_800A4880 call.
            a.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = a.ReadU32(c.SP + 36u);
            a.WriteU32(c.S1 + 84u, c.V0);
            c.V0 = a.ReadU32(c.SP + 40u);
            a.WriteU32(c.S1 + 88u, c.V0);
        }
        c.A0 = c.S1 + 92u;
        c.RA = 2147567496u;
        // func_8008C830 receives S1+92 and runs on every pass, whichever branches came before.
        MediEvil_game.func_8008C830(c, m);
        c.V1 = a.ReadU32(c.S5 + 12u);
        c.V0 = 2u;
        // resetTimer stays true, and the counter at S1+18 is cleared, unless every test below
        // passes.
        bool resetTimer = true;
        if (c.V1 != c.V0) {
            c.S0 = 528482304u;
        } else {
            c.S0 = 528482304u;
            c.A3 = a.ReadU32(c.S0 + 164u);
            c.A0 = 4u;
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147567540u;
            // This block runs only while S5+12 holds 2, the value the switch writes. func_80048DB8
            // gets A0 = 4, A1 = (word at object+140) + 40, A2 = object+16 and A3 = object+36.
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 140u);
                c.V1 = a.ReadU32(c.V0 + 72u);
                // The limit is 2228224 | 21776 = 2250000, and the comparison is unsigned. The word
                // reached through object+140, then +72, then +4 must exceed 2250000.
                c.V0 = 2228224u;
                c.V1 = a.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 | 21776u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU16(c.S1 + 18u);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.S1 + 18u, (ushort)c.V0);
                    // The shift pair sign-extends the 16-bit counter before the signed test.
                    // Starting from 0, the counter reaches 121 on the 121st consecutive qualifying
                    // pass, which clears it and dispatches.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 121 ? 1 : 0);
                    if (c.V0 == 0u) {
                        a.WriteU16(c.S1 + 18u, (ushort)0);
                        c.RA = 2147567636u;
                        // The target is called by address through the dispatcher, not as a named
                        // method.
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147567684u);
                    }
                    resetTimer = false;
                }
            }
        }
        if (resetTimer) {
            a.WriteU16(c.S1 + 18u, (ushort)0);
        }
        // RA and the saved registers come from fixed slots SP+48..SP+72 of the caller's frame; SP
        // is raised last so every read still uses the frame's base.
        c.RA = a.ReadU32(c.SP + 72u);
        c.S5 = a.ReadU32(c.SP + 68u);
        c.S4 = a.ReadU32(c.SP + 64u);
        c.S3 = a.ReadU32(c.SP + 60u);
        c.S2 = a.ReadU32(c.SP + 56u);
        c.S1 = a.ReadU32(c.SP + 52u);
        c.S0 = a.ReadU32(c.SP + 48u);
        c.SP = c.SP + 80u;
        return;
    }

    /// <summary>
    /// Runs the same pass as func_80014268 but with steps 68 and 273 for S1+36 and S1+38, offsets
    /// 68 and 34 for S1+40 and S1+42, and an extra test of func_800A43B8's result. The RA values
    /// set before the shared calls equal those in func_80014268, so those callees see the same
    /// return addresses.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800142A0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = a.ReadU16(c.S1 + 36u);
        c.V1 = a.ReadU16(c.S1 + 38u);
        c.V0 = c.V0 + 68u;
        c.V0 = c.V0 & 4095u;
        // For example, S1+38 at 4000 gives 4273 & 4095 = 177, and S1+42 becomes 177 + 34 = 211.
        c.V1 = c.V1 + 273u;
        a.WriteU16(c.S1 + 36u, (ushort)c.V0);
        c.A0 = c.V0;
        c.V1 = c.V1 & 4095u;
        c.A0 = c.A0 + 68u;
        a.WriteU16(c.S1 + 38u, (ushort)c.V1);
        c.V0 = c.V1;
        c.A0 = c.A0 & 4095u;
        c.V0 = c.V0 + 34u;
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.S1 + 40u, (ushort)c.A0);
        a.WriteU16(c.S1 + 42u, (ushort)c.V0);
        c.RA = 2147566308u;
        // No argument registers are set before this call, so func_800A43B8 sees whatever they hold
        // on entry; only its V0 result is used.
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        // The high word of the signed product plus V0, shifted right by 4 and corrected by the
        // sign bit, is V0 / 30 truncated toward zero. The next lines multiply it back by 30 as ((q
        // << 4) − q) << 1. For V0 = 61: HI = −29, (−29 + 61) >> 4 = 2, and 60 ≠ 61. For V0 = 60,
        // HI = −28 gives 2 and 60 = 60.
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T2 = c.HI;
        c.A0 = c.T2 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        // func_80048548 is called with A0 = 133 and A1 = 1 only for exact multiples of 30,
        // including 0 and negatives such as −60, whose quotient works out to −2.
        if (c.V0 != c.V1) {
            c.A0 = 133u;
        } else {
            c.A0 = 133u;
            c.A1 = 1u;
            c.RA = 2147566500u;
            MediEvil_game.func_80048548(c, m);
        }
        // From here the steps match func_80014268 one for one: the S1+4 test, the switch, the list
        // and array flagging, the transform and the counter.
        c.V0 = a.ReadU32(c.S1 + 4u);
        c.A1 = 1u;
        if (c.V0 != c.A1) {
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 = 11u;
            if (c.V1 == c.V0) {
                c.V1 = 2148466688u;
            } else {
                c.V1 = 2148466688u;
                // Whenever the object's byte at +92 is not 11, the global block is rewritten on
                // every pass, not just once.
                a.WriteU32(c.V1 + 5900u, c.A1);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 90u);
                c.V1 = c.V1 + 5900u;
                a.WriteU32(c.V1 + 4u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.A0 = a.ReadU32(c.V0 + 36u);
                c.V0 = 3751u;
                a.WriteU16(c.V1 + 20u, (ushort)c.V0);
                a.WriteU32(c.V1 + 16u, c.A0);
            }
        } else {
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.S5 + 16u);
            if (c.V0 != 0u) {
                c.A0 = 2147614720u;
            } else {
                c.A0 = 2147614720u;
                c.A0 = c.A0 - 21608u;
                c.A1 = 0u;
                c.RA = 2147566616u;
                MediEvil_game.func_80064148(c, m);
                c.A0 = 43424u;
                c.A1 = 49152u;
                c.A2 = 0u;
                c.S0 = 528482304u;
                c.A3 = a.ReadU32(c.S0 + 164u);
                c.V0 = 2u;
                a.WriteU32(c.S5 + 12u, c.V0);
                // S1+4 is cleared before the calls that follow, so its value is already 0 while
                // those routines run.
                a.WriteU32(c.S1 + 4u, 0u);
                c.V0 = a.ReadU32(c.A3 + 80u);
                c.V1 = 4294967293u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A3 + 80u, c.V0);
                c.RA = 2147566668u;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 13u;
                c.A1 = 1u;
                c.RA = 2147566680u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 134u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147566704u;
                MediEvil_game.func_80066E28(c, m);
                c.A0 = 133u;
                c.A1 = 0u;
                c.A3 = c.A1;
                c.A2 = a.ReadU32(c.S0 + 164u);
                c.V0 = 720u;
                a.WriteU16(c.S1 + 16u, (ushort)c.V0);
                a.WriteU32(c.SP + 16u, 0u);
                c.A2 = c.A2 + 36u;
                c.RA = 2147566740u;
                MediEvil_game.func_80066E28(c, m);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 6012u;
                c.S0 = a.ReadU32(c.V0 + 4u);
                if (c.S0 != c.V0) {
                    c.S4 = 14u;
                    c.S3 = 53u;
                    c.S2 = c.V0;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = a.ReadU32(c.S0 + 12u);
                        c.V0 = a.ReadU16(c.V1 + 4u);
                        bool match = true;
                        if (c.V0 == c.S4) {
                            c.A0 = c.S0;
                        } else {
                            c.A0 = c.S0;
                            if (c.V0 != c.S3) {
                                c.V0 = 16u;
                                match = false;
                            } else {
                                c.V0 = 16u;
                                c.V1 = a.ReadU8(c.V1 + 6u);
                                if (c.V1 == c.V0) {
                                    c.V0 = 8u;
                                } else {
                                    c.V0 = 8u;
                                    if (c.V1 == c.V0) {
                                        c.V0 = 9u;
                                    } else {
                                        c.V0 = 9u;
                                        match = c.V1 == c.V0;
                                    }
                                }
                            }
                        }
                        if (match) {
                            c.V0 = a.ReadU32(c.S0 + 76u);
                            // A1 is loaded inside the match block, so func_80042A34 always
                            // receives −2, while A0 was set to the node on both filter paths.
                            c.A1 = 4294967294u;
                            c.V0 = c.V0 | 32768u;
                            a.WriteU32(c.S0 + 76u, c.V0);
                            c.RA = 2147566860u;
                            MediEvil_game.func_80042A34(c, m);
                        }
                        c.S0 = a.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.S2);
                }
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 6164u;
                c.S0 = a.ReadU32(c.V0 + 4u);
                if (c.S0 != c.V0) {
                    c.S4 = 14u;
                    c.S3 = 53u;
                    c.S2 = c.V0;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = a.ReadU32(c.S0 + 12u);
                        c.V0 = a.ReadU16(c.V1 + 4u);
                        bool match = true;
                        if (c.V0 == c.S4) {
                            c.A0 = c.S0;
                        } else {
                            c.A0 = c.S0;
                            if (c.V0 != c.S3) {
                                c.V0 = 16u;
                                match = false;
                            } else {
                                c.V0 = 16u;
                                c.V1 = a.ReadU8(c.V1 + 6u);
                                if (c.V1 == c.V0) {
                                    c.V0 = 8u;
                                } else {
                                    c.V0 = 8u;
                                    if (c.V1 == c.V0) {
                                        c.V0 = 9u;
                                    } else {
                                        c.V0 = 9u;
                                        match = c.V1 == c.V0;
                                    }
                                }
                            }
                        }
                        if (match) {
                            c.V0 = a.ReadU32(c.S0 + 76u);
                            c.A1 = 3u;
                            c.V0 = c.V0 | 32768u;
                            a.WriteU32(c.S0 + 76u, c.V0);
                            c.RA = 2147566996u;
                            MediEvil_game.func_8004847C(c, m);
                        }
                        c.S0 = a.ReadU32(c.S0 + 4u);
                    } while (c.S0 != c.S2);
                }
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 4484u);
                c.V0 = a.ReadU32(c.V0 + 84u);
                c.A0 = a.ReadU16(c.V0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 12u);
                c.V1 = c.A0;
                // The same zero-count guard applies here; the array loop's registers T0, T1 and
                // A1–A3 are safe only because that loop makes no calls.
                if (c.V1 == 0u) {
                    c.A0 = c.A0 - 1u;
                } else {
                    c.A0 = c.A0 - 1u;
                    c.T1 = 14u;
                    c.T0 = 53u;
                    c.A3 = 16u;
                    c.A2 = 8u;
                    c.A1 = 9u;
                    c.V1 = c.V0 + 40u;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.V1 - 36u);
                        bool match = true;
                        if (c.V0 != c.T1) {
                            if (c.V0 != c.T0) {
                                match = false;
                            } else {
                                c.V0 = a.ReadU8(c.V1 - 34u);
                                if (c.V0 != c.A3 && c.V0 != c.A2 && c.V0 != c.A1) match = false;
                            }
                        }
                        if (match) {
                            c.V0 = a.ReadU32(c.V1);
                            c.V0 = c.V0 | 1u;
                            a.WriteU32(c.V1, c.V0);
                        }
                        // Elements are fixed at 64 bytes, so the next element's +40 word is 64
                        // bytes further on.
                        c.V1 = c.V1 + 64u;
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 1u;
                    } while (c.V0 != 0u);
                }
            }
        }
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 106u);
        if ((int)c.V0 <= 0) {
            c.A1 = c.SP + 24u;
        } else {
            c.A1 = c.SP + 24u;
            a.WriteU16(c.SP + 24u, (ushort)0);
            a.WriteU16(c.SP + 26u, (ushort)0);
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.V0 = c.V0 >> 1;
            a.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.A2 = c.S1 + 80u;
            c.RA = 2147567288u;
            MediEvil_game.func_800A4880(c, m);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S1 + 80u);
            c.V1 = a.ReadU32(c.V1 + 20u);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.A1 = c.S1 + 52u;
            a.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 84u);
            c.V1 = a.ReadU32(c.V1 + 24u);
            c.S0 = c.SP + 32u;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.A2 = c.S0;
            a.WriteU32(c.S1 + 84u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 88u);
            c.V1 = a.ReadU32(c.V1 + 28u);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 88u, c.V0);
            c.RA = 2147567372u;
            // This call fills SP+32..40 before the offsets of the S1+44 structure are added to it.
            MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 60u;
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.SP + 32u);
            c.V1 = a.ReadU32(c.V1 + 20u);
            c.A1 = c.S0;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 32u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.SP + 36u);
            c.V1 = a.ReadU32(c.V1 + 24u);
            c.A2 = 2148401152u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 36u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.SP + 40u);
            c.V1 = a.ReadU32(c.V1 + 28u);
            c.A2 = c.A2 - 30900u;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 2147567452u;
            MediEvil_game.func_800A0C3C(c, m);
            c.V0 = a.ReadU32(c.SP + 32u);
            // S1+80..88 end up holding the triple that func_800A0C3C left at SP+32..40.
            a.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = a.ReadU32(c.SP + 36u);
            a.WriteU32(c.S1 + 84u, c.V0);
            c.V0 = a.ReadU32(c.SP + 40u);
            a.WriteU32(c.S1 + 88u, c.V0);
        }
        c.A0 = c.S1 + 92u;
        c.RA = 2147567496u;
        MediEvil_game.func_8008C830(c, m);
        c.V1 = a.ReadU32(c.S5 + 12u);
        c.V0 = 2u;
        bool resetTimer = true;
        if (c.V1 != c.V0) {
            c.S0 = 528482304u;
        } else {
            c.S0 = 528482304u;
            c.A3 = a.ReadU32(c.S0 + 164u);
            c.A0 = 4u;
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147567540u;
            // A zero V0 from func_80048DB8 leaves resetTimer true, so the counter restarts at 0.
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 140u);
                c.V1 = a.ReadU32(c.V0 + 72u);
                c.V0 = 2228224u;
                c.V1 = a.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 | 21776u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU16(c.S1 + 18u);
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.S1 + 18u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A stored counter of 65535 reads as −1 here and counts as below 121.
                    c.V0 = (uint)((int)c.V0 < 121 ? 1 : 0);
                    if (c.V0 == 0u) {
                        a.WriteU16(c.S1 + 18u, (ushort)0);
                        c.RA = 2147567636u;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147567684u);
                    }
                    resetTimer = false;
                }
            }
        }
        if (resetTimer) {
            // Any failed test clears the counter, so only an unbroken run of qualifying passes
            // reaches the dispatch.
            a.WriteU16(c.S1 + 18u, (ushort)0);
        }
        c.RA = a.ReadU32(c.SP + 72u);
        c.S5 = a.ReadU32(c.SP + 68u);
        c.S4 = a.ReadU32(c.SP + 64u);
        c.S3 = a.ReadU32(c.SP + 60u);
        c.S2 = a.ReadU32(c.SP + 56u);
        c.S1 = a.ReadU32(c.SP + 52u);
        c.S0 = a.ReadU32(c.SP + 48u);
        // Popping 80 bytes assumes the caller pushed exactly that frame before branching here.
        c.SP = c.SP + 80u;
        return;
    }
}
