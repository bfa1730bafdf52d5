/*
 * Advances a pointer to 8-byte entries, moves two records each holding a current and a target
 * vector, builds a GTE transform, and turns a stream of indexed triangles and quads into linked
 * drawing packets. func_80071C9C first checks the current entry to decide whether to stay on it or
 * to skip ahead and hand control to func_80071808; only staying runs the rest. The rest eases the
 * two 44-byte records at 0x800F1088 toward their targets. It then composes a matrix at SP+72
 * through helper calls and loads it into GTE control registers 0–7. It updates the vertex entries
 * named by the structure at 0x800F0FDC and, for each primitive group, transforms corners on the
 * GTE and calls ClipAndLinkTriangle or ClipAndLinkQuad. Those helpers share registers with it: T3
 * is the packet write pointer, T9 the depth scratch, SP+192 and S5 the depth bias and clamp, S6
 * the structure, S1 and FP the link masks.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80071C9C(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        long product;

        // S2+160 holds a pointer to 8-byte entries. The signed halfword at entry+2 picks which
        // counter decides whether the pointer stays on this entry.
        c.V0 = mem.ReadU32(c.S2 + 160);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2);
        c.V0 = 1;
        bool hasCounter = true;
        // Value 1 tests the halfword at S5+32, and value 0 tests the halfword at S4+32. Value 2
        // decrements the halfword at S2+170 and tests the result. Any other value leaves
        // hasCounter false, so no value is tested and the caller's S6 stands.
        if (c.V1 == c.V0) {
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            c.V0 = mem.ReadU16(c.S5 + 32);
        } else {
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2;
                if (c.V1 != c.V0) {
                    hasCounter = false;
                } else {
                    // The decrement is stored back before the test, so a stored 3 tests as 2 and
                    // stays, while a stored 1 tests as 0 and moves on. Shifting left by 16 makes
                    // the test see only the low 16 bits, so a stored 0 wraps to 0xFFFF and counts
                    // as nonzero.
                    c.V0 = mem.ReadU16(c.S2 + 170);
                    c.V0 = c.V0 - 1;
                    mem.WriteU16(c.S2 + 170, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                }
            } else {
                c.V0 = 2;
                if (c.V1 != 0) {
                    hasCounter = false;
                } else {
                    c.V0 = mem.ReadU16(c.S4 + 32);
                }
            }
        }
        // A nonzero tested value clears S6, the number of entries to skip, so the pointer stays
        // and the code below runs. A zero value keeps whatever S6 the caller set.
        if (hasCounter && c.V0 != 0) {
            c.S6 = 0;
        }
        // The pointer advances by S6 entries of 8 bytes each; with S6 = 2 it moves by 16 bytes.
        c.V0 = mem.ReadU32(c.S2 + 160);
        c.V1 = c.S6 << 3;
        c.V0 = c.V0 + c.V1;
        // A nonzero skip tail-calls func_80071808 and returns at once, so none of the movement or
        // drawing below happens on that path.
        if (c.S6 != 0) {
            mem.WriteU32(c.S2 + 160, c.V0);
            func_80071808(c, m);
            return;
        }
        mem.WriteU32(c.S2 + 160, c.V0);
        // S2 is reused from here as the index over two records 44 bytes apart starting at
        // 0x800F1088. S0 points 8 bytes into the current record, so fields on both sides are
        // reached with small offsets.
        c.S2 = 0;
        c.V0 = 0x800F0000;
        c.S3 = c.V0 + 0x1088;
        c.S0 = c.S3 + 8;
        // Clears stack words that are read below, as per-record offsets at SP+40+16*i and as
        // adjustments at SP+56 and SP+60.
        mem.WriteU32(c.SP + 44, 0);
        mem.WriteU32(c.SP + 48, 0);
        mem.WriteU32(c.SP + 56, 0);
        mem.WriteU32(c.SP + 60, 0);
        mem.WriteU32(c.SP + 64, 0);
        while (true) {
            Interrupts.Poll(c, m);
            // The halfword at record+32 is a mode; zero means the record is idle and only the loop
            // counters advance.
            c.V0 = mem.ReadU16(c.S0 + 24);
            if (c.V0 == 0) {
                c.V0 = c.S2 << 4;
            } else {
                // Each difference is the target at record+16..24 plus the per-record offset, minus
                // the current value at record+0..8. Each is shifted right by 16 with sign, stored
                // at SP+24..SP+32 and squared; a difference of 0x30000 stores 3 and squares to 9.
                c.V0 = c.S2 << 4;
                c.A1 = c.SP + 40;
                c.A1 = c.A1 + c.V0;
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V1 = mem.ReadU32(c.A1);
                c.A0 = mem.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12);
                c.V1 = mem.ReadU32(c.A1 + 4);
                c.A0 = mem.ReadU32(c.S0 - 4);
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU32(c.SP + 28, c.V0);
                c.V1 = mem.ReadU32(c.A1 + 8);
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.A0 = mem.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                mem.WriteU32(c.SP + 32, c.V0);
                // The sum of the three squares goes to func_8009B1AC in A0, and its result is kept
                // in S1 for the mode tests below.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 0x80071E18;
                func_8009B1AC(c, m);
                // func_800A4B9C gets SP+24 in both argument registers, so whatever it produces
                // replaces the difference vector that the final step multiplies.
                c.A0 = c.SP + 24;
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 0x80071E28;
                func_800A4B9C(c, m);
                // The mode is read again after the calls. Modes 2, 3 and 1 each derive a speed in
                // A0 and may clear the mode; any other value leaves A0 at 0.
                c.V1 = mem.ReadU16(c.S0 + 24);
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                    c.V1 = mem.ReadU16(c.S0 + 26);
                    // Mode 2 sets the speed to (S1 << 16) / the halfword at record+34, as an
                    // unsigned divide. When that halfword is 0 the divide is skipped and A0 takes
                    // whatever LO last held.
                    c.V0 = c.S1 << 16;
                    if (c.V1 != 0) {
                        c.LO = c.V0 / c.V1;
                        c.HI = c.V0 % c.V1;
                    }
                    c.A0 = c.LO;
                    c.V0 = 0xFFFF;
                    // A quotient of 0xFFFF or less snaps the current vector to the target without
                    // the offset, clears the mode and zeroes the speed. For example, S1 = 3 with
                    // divisor 4 gives 0xC000 and snaps.
                    c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = mem.ReadU32(c.S0 + 8);
                        mem.WriteU16(c.S0 + 24, 0);
                        mem.WriteU32(c.S3, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 12);
                        c.V1 = mem.ReadU32(c.S0 + 16);
                        c.A0 = 0;
                        mem.WriteU32(c.S0 - 4, c.V0);
                        mem.WriteU32(c.S0, c.V1);
                    }
                } else {
                    c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        c.V0 = 3;
                        c.A0 = 0;
                        // Mode 3 keeps the speed at the halfword at record+34 shifted left 16
                        // while S1 is at least that halfword. Once S1 drops below it, the speed is
                        // S1 itself, unshifted, and the mode is cleared.
                        if (c.V1 == c.V0) {
                            c.V1 = mem.ReadU16(c.S0 + 26);
                            c.V0 = c.S1 < c.V1 ? 1u : 0u;
                            c.A0 = c.S1;
                            if (c.V0 == 0) {
                                c.A0 = c.V1 << 16;
                            } else {
                                mem.WriteU16(c.S0 + 24, 0);
                            }
                        }
                    } else {
                        c.V0 = 1;
                        c.A0 = 0;
                        if (c.V1 == c.V0) {
                            // Mode 1 starts a stored speed of 0 at 0x10000; otherwise the speed
                            // grows by (n+1)/n, where n is the halfword at record+34, so 0x30000
                            // with n = 2 becomes 0x48000. With n = 0 the divide is skipped and LO
                            // still holds speed*1, so the speed is unchanged.
                            c.A0 = mem.ReadU32(c.S0 + 32);
                            if (c.A0 == 0) {
                                c.A0 = 0x10000;
                            } else {
                                c.V0 = mem.ReadU16(c.S0 + 26);
                                c.V1 = c.V0 + 1;
                                product = (long)(int)c.A0 * (int)c.V1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = c.LO;
                                if (c.V0 != 0) {
                                    // Gives the hardware result for 0x80000000 / -1, which would
                                    // throw an overflow in C# integer division.
                                    if (c.V1 == 0x80000000u && c.V0 == uint.MaxValue) {
                                        c.LO = 0x80000000u;
                                        c.HI = 0;
                                    } else {
                                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                                    }
                                }
                                c.A0 = c.LO;
                            }
                            // Mode 1 ends once S1 << 16 falls below the new speed, compared
                            // unsigned.
                            c.V0 = c.S1 << 16;
                            c.V0 = c.V0 < c.A0 ? 1u : 0u;
                            if (c.V0 != 0) {
                                mem.WriteU16(c.S0 + 24, 0);
                            }
                        }
                    }
                }
                // In every mode the speed's upper 16 bits are capped at the halfword at record+36,
                // compared signed. The capped speed is stored at record+40, where mode 1 reads it
                // on the next call.
                c.V1 = mem.ReadU16(c.S0 + 28);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.A0 = c.V1 << 16;
                }
                mem.WriteU32(c.S0 + 32, c.A0);
                // Each component at SP+24 is multiplied by the speed's upper 16 bits, shifted left
                // 4 and added to the current position. A component of 2 at speed 3 moves the
                // position by 96.
                c.V0 = mem.ReadU32(c.SP + 24);
                c.V1 = (uint)((int)c.A0 >> 16);
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A3 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 28);
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 32);
                product = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                mem.WriteU32(c.SP + 24, c.V1);
                mem.WriteU32(c.SP + 28, c.V0);
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                mem.WriteU32(c.SP + 32, c.V0);
                c.V0 = mem.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S3, c.V0);
                c.V0 = mem.ReadU32(c.S0 - 4);
                c.V1 = mem.ReadU32(c.SP + 28);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 - 4, c.V0);
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.SP + 32);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0, c.V0);
            }
            // Exactly two records are handled; S3 is advanced inside the loop only when another
            // pass follows.
            c.S2 = c.S2 + 1;
            c.S0 = c.S0 + 44;
            c.V0 = c.S2 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.S3 = c.S3 + 44;
        }
        c.S3 = c.S3 + 44;
        // Three signed halfwords from S4+2, S4+6 and S4+10 are masked to 12 bits (0..4095) at
        // SP+16..20 and passed with SP+72 to func_800A7A3C.
        c.A0 = c.SP + 16;
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2);
        c.A1 = c.SP + 72;
        c.V0 = c.V0 & 0xFFF;
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 6);
        c.V1 = (uint)(short)mem.ReadU16(c.S4 + 10);
        c.V0 = c.V0 & 0xFFF;
        c.V1 = c.V1 & 0xFFF;
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        mem.WriteU16(c.SP + 20, (ushort)c.V1);
        c.RA = 0x80071FFC;
        func_800A7A3C(c, m);
        // The word at GP+0x5E0 leads, through its word at +124, to a block whose signed halfwords
        // at +16, +22 and +28 are each multiplied by (signed halfword at S5+10 + 1000) and shifted
        // right by 12. For example, 4096 with S5+10 = 24 gives 4096*1024 >> 12 = 1024.
        c.A2 = mem.ReadU32(c.GP + 0x5E0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.A0 = mem.ReadU16(c.V0 + 16);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000;
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        // These raw stores to SP+16..20 are replaced once the scaled values are ready.
        mem.WriteU16(c.SP + 16, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.A0 = mem.ReadU16(c.V0 + 22);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000;
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.A0 = mem.ReadU16(c.V0 + 28);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.A1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000;
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        mem.WriteU16(c.SP + 20, (ushort)c.A0);
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        mem.WriteU16(c.SP + 20, (ushort)c.A1);
        // The scaled vector is offset by the halfwords at block+32, +36 and +40 and reduced by
        // those at block+116, +120 and +124. Only the low 16 bits of each result are stored.
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 32);
        c.V1 = c.V1 + c.V0;
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 36);
        c.A0 = c.A0 + c.V0;
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 40);
        c.A1 = c.A1 + c.V0;
        mem.WriteU16(c.SP + 20, (ushort)c.A1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 116);
        c.V1 = c.V1 - c.V0;
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 120);
        c.A0 = c.A0 - c.V0;
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 124);
        c.A1 = c.A1 - c.V0;
        mem.WriteU16(c.SP + 20, (ushort)c.A1);
        // Bit 0x200000 of the word at (GP+0x470)+20 decides whether func_800A4F4C also runs on
        // (GP+0x470)+116 and SP+160. In both cases func_800A45E8 first runs on (GP+0x474)+16 and
        // SP+160.
        c.V0 = mem.ReadU32(c.GP + 0x470);
        c.V0 = mem.ReadU32(c.V0 + 20);
        c.V1 = 0x200000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            c.S0 = c.SP + 160;
            c.A0 = mem.ReadU32(c.GP + 0x474);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 0x80072178;
            func_800A45E8(c, m);
            c.A0 = c.S0;
        } else {
            c.S0 = c.SP + 160;
            c.A0 = mem.ReadU32(c.GP + 0x474);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 0x80072150;
            func_800A45E8(c, m);
            c.A0 = mem.ReadU32(c.GP + 0x470);
            c.A1 = c.S0;
            c.A0 = c.A0 + 116;
            c.RA = 0x80072160;
            func_800A4F4C(c, m);
            c.A0 = c.S0;
        }
        // func_800A4880 takes SP+160, the vector at SP+16 and SP+92. The words at SP+92 and SP+96
        // are then increased by (word at S5 - SP+56) >> 16 and (word at S5+4 - SP+60) >> 16.
        c.A1 = c.SP + 16;
        c.A2 = c.SP + 92;
        c.RA = 0x80072188;
        func_800A4880(c, m);
        c.S1 = c.SP + 72;
        c.A0 = c.S1;
        c.S0 = c.SP + 104;
        c.A1 = c.S0;
        c.A2 = mem.ReadU32(c.S5);
        c.V0 = mem.ReadU32(c.SP + 56);
        c.V1 = mem.ReadU32(c.S5 + 4);
        c.A3 = mem.ReadU32(c.SP + 60);
        c.A2 = c.A2 - c.V0;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = mem.ReadU32(c.SP + 92);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        mem.WriteU32(c.SP + 92, c.V0);
        c.V0 = mem.ReadU32(c.SP + 96);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 96, c.V0);
        // func_800A45E8 runs on SP+72 and SP+104. The same flag bit then picks the first argument
        // of func_800A4E3C: (GP+0x5E0)+128 when clear, (GP+0x470)+116 when set, with SP+104 and
        // SP+72 as the other two.
        c.RA = 0x800721D4;
        func_800A45E8(c, m);
        c.A0 = mem.ReadU32(c.GP + 0x470);
        c.V0 = mem.ReadU32(c.A0 + 20);
        c.V1 = 0x200000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            c.A0 = c.A0 + 116;
            c.A1 = c.S0;
            c.A0 = mem.ReadU32(c.GP + 0x5E0);
            c.A2 = c.S1;
            c.A0 = c.A0 + 128;
        } else {
            c.A0 = c.A0 + 116;
            c.A1 = c.S0;
            c.A2 = c.S1;
        }
        c.S2 = 0;
        c.RA = 0x80072214;
        func_800A4E3C(c, m);
        // The eight words at SP+72 become GTE control registers 0–7, the rotation matrix and
        // translation used by every Rtpt and Rtps below, so they must be loaded before the
        // primitive loop.
        c.V0 = c.SP + 72;
        c.T4 = mem.ReadU32(c.V0);
        c.T5 = mem.ReadU32(c.V0 + 4);
        Gte.WriteControl(0, c.T4, 0x80072220);
        Gte.WriteControl(1, c.T5, 0x80072224);
        c.T4 = mem.ReadU32(c.V0 + 8);
        c.T5 = mem.ReadU32(c.V0 + 12);
        c.T6 = mem.ReadU32(c.V0 + 16);
        Gte.WriteControl(2, c.T4, 0x80072234);
        Gte.WriteControl(3, c.T5, 0x80072238);
        Gte.WriteControl(4, c.T6, 0x8007223C);
        c.T4 = mem.ReadU32(c.V0 + 20);
        c.T5 = mem.ReadU32(c.V0 + 24);
        Gte.WriteControl(5, c.T4, 0x80072248);
        c.T6 = mem.ReadU32(c.V0 + 28);
        Gte.WriteControl(6, c.T5, 0x80072250);
        Gte.WriteControl(7, c.T6, 0x80072254);
        // The structure at 0x800F0FDC supplies several fields. +4 is a header giving a vertex
        // count at +4, a source list through +12, a primitive count at +8 and a command stream at
        // +16. +16 holds per-primitive words and +20 the 16-byte vertex entries. +260 and +264
        // hold the depth subtrahend and clamp, +268 and +272 colour bytes, +276 a phase step and
        // +278 an XOR byte.
        c.V0 = 0x800F0000;
        c.A0 = c.V0 + 0xFDC;
        c.A1 = mem.ReadU32(c.A0 + 4);
        c.V0 = mem.ReadU32(c.A1 + 12);
        c.S7 = mem.ReadU32(c.A0 + 260);
        c.V1 = mem.ReadU32(c.V0);
        // The subtrahend is kept at SP+192 because S7 is reused as scratch in the loops and
        // helpers, which reload it from there each time.
        mem.WriteU32(c.SP + 192, c.S7);
        c.S5 = mem.ReadU32(c.A0 + 264);
        c.T8 = mem.ReadU16(c.A1 + 4);
        c.S3 = mem.ReadU32(c.A0 + 20);
        if (c.T8 == 0) {
            c.V0 = 0x800E0000;
        } else {
            c.V0 = 0x800E0000;
            // T1 is a table of words indexed by each entry's phase. A3 is the clamp minus the
            // subtrahend, the divisor for the per-vertex factor.
            c.T1 = c.V0 - 0x2B28;
            c.S7 = mem.ReadU32(c.SP + 192);
            c.T0 = c.A0;
            c.A1 = c.S3 + 4;
            c.A2 = c.V1;
            c.A3 = c.S5 - c.S7;
            while (true) {
                Interrupts.Poll(c, m);
                // Copies a 6-byte source vector (sources are 8 bytes apart) into entry+8..13.
                c.V0 = mem.ReadU32(c.A2);
                mem.WriteU32(c.A1 + 4, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 4);
                mem.WriteU16(c.A1 + 8, (ushort)c.V0);
                // The table value v for the entry's phase becomes A0 = (50*v) >> 16 through the
                // shifts and adds (2v+v, times 8, plus v, times 2). For example, v = 0x8000 gives
                // 25.
                c.V0 = mem.ReadU16(c.S3);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = mem.ReadU32(c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = (uint)((int)c.V0 >> 16);
                // Entry+4 gets ((A0*4 + 255) << 16) / (clamp - subtrahend), signed; with A0 = 25
                // the dividend is 355 << 16. If the clamp equals the subtrahend, the divide is
                // skipped and LO keeps its last value.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + 0xFF;
                c.V0 = c.V0 << 16;
                if (c.A3 != 0) {
                    if (c.V0 == 0x80000000u && c.A3 == uint.MaxValue) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                c.S2 = c.S2 + 1;
                // A0 is added to the second component of the copied vector at entry+10, after the
                // copy so that it is not overwritten.
                c.V1 = mem.ReadU16(c.A1 + 6);
                c.A2 = c.A2 + 8;
                c.V1 = c.V1 + c.A0;
                mem.WriteU16(c.A1 + 6, (ushort)c.V1);
                mem.WriteU32(c.A1, c.V0);
                // The phase advances by the halfword at +276 and wraps to 0..63, so 62 + 3 gives
                // 1.
                c.V0 = mem.ReadU16(c.S3);
                c.V1 = mem.ReadU16(c.T0 + 276);
                c.A1 = c.A1 + 16;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 0x3F;
                mem.WriteU16(c.S3, (ushort)c.V0);
                c.V0 = c.S2 < c.T8 ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = c.S3 + 16;
            }
            c.S3 = c.S3 + 16;
        }
        // T2 is the packet write pointer kept at 0x1F800010. The helpers move it only when they
        // emit a primitive.
        c.V0 = 0x800F0000;
        c.V1 = c.V0 + 0xFDC;
        c.T2 = 0x1F800000;
        c.T2 = mem.ReadU32(c.T2 + 16);
        c.V0 = mem.ReadU32(c.V1 + 4);
        c.S2 = mem.ReadU32(c.V1 + 16);
        c.T8 = mem.ReadU16(c.V0 + 8);
        c.T7 = mem.ReadU32(c.V0 + 16);
        if (c.T8 == 0) {
            c.S6 = c.V1;
        } else {
            c.S6 = c.V1;
            // Sets up state for the clip helpers: T9 = SP+136 is their depth scratch, and S1 and
            // FP are the low-24-bit and top-byte masks used when linking packets.
            c.T9 = c.SP + 136;
            c.S1 = 0xFF0000;
            c.S1 = c.S1 | 0xFFFF;
            c.FP = 0xFF000000;
            do {
                Interrupts.Poll(c, m);
                // Each group header is a signed type halfword and a count halfword. Type 4 is
                // followed by 16-byte triangle records and type 5 by 20-byte quad records, and
                // each count is taken off the remaining total in T8.
                c.A0 = mem.ReadU16(c.T7 + 2);
                c.V0 = mem.ReadU16(c.T7);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4;
                if (c.V1 == c.V0) {
                    c.T7 = c.T7 + 4;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 1;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A count of 0 makes S4 = -1 and skips the group without emitting anything.
                    c.S7 = uint.MaxValue;
                    if (c.V0 == c.S7) {
                        c.T3 = c.T2;
                    } else {
                        c.T3 = c.T2;
                        c.T6 = c.T7 + 4;
                        c.A1 = c.T2 + 7;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Three vertex indices at record+0, +2 and +4 are scaled by 16 into
                            // the entry array. The vectors at entry+8 fill GTE data registers 0–5
                            // and are transformed together by Rtpt.
                            c.V0 = mem.ReadU16(c.T7);
                            c.A0 = mem.ReadU32(c.S6 + 20);
                            c.V1 = mem.ReadU16(c.T6 - 2);
                            c.V0 = c.V0 << 4;
                            c.S3 = c.A0 + c.V0;
                            c.V1 = c.V1 << 4;
                            c.T4 = c.A0 + c.V1;
                            c.V0 = mem.ReadU16(c.T6);
                            c.V1 = c.T4 + 8;
                            c.V0 = c.V0 << 4;
                            c.T5 = c.A0 + c.V0;
                            c.A0 = c.S3 + 8;
                            c.V0 = c.T5 + 8;
                            Gte.Write(0, mem.ReadU32(c.A0));
                            Gte.Write(1, mem.ReadU32(c.A0 + 4));
                            Gte.Write(2, mem.ReadU32(c.V1));
                            Gte.Write(3, mem.ReadU32(c.V1 + 4));
                            Gte.Write(4, mem.ReadU32(c.V0));
                            Gte.Write(5, mem.ReadU32(c.V0 + 4));
                            Gte.Rtpt(12, false);
                            // A primitive word of 1 selects table slot 1 and the colour at +268;
                            // any other value selects slot 2 and the colour at +272. S2 moves one
                            // word per primitive.
                            c.V1 = mem.ReadU32(c.S2);
                            c.V0 = 1;
                            if (c.V1 != c.V0) {
                                c.A0 = 2;
                                c.T0 = c.S6 + 272;
                            } else {
                                c.A0 = 2;
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 268;
                            }
                            ClipAndLinkTriangle(c, m);
                            c.T6 = c.T6 + 16;
                            c.T7 = c.T7 + 16;
                            // S4 counts down from count-1, and the group ends when it wraps to -1
                            // as a signed halfword.
                            c.V0 = c.S4 - 1;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = uint.MaxValue;
                            if (c.V0 == c.S7) {
                                break;
                            }
                            c.S2 = c.S2 + 4;
                        }
                        c.S2 = c.S2 + 4;
                    }
                } else {
                    // A type other than 4 or 5 skips only its 4-byte header. T8 is not reduced, so
                    // the loop reads the next header.
                    c.T7 = c.T7 + 4;
                    c.V0 = 5;
                    if (c.V1 != c.V0) {
                        c.V0 = c.A0 << 16;
                        continue;
                    }
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 1;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = uint.MaxValue;
                    if (c.V0 == c.S7) {
                        c.T3 = c.T2;
                    } else {
                        c.T3 = c.T2;
                        c.T6 = c.T7 + 6;
                        c.A2 = c.T2 + 7;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Quads read four indices; corners 0, 1 and 3 go through Rtpt here,
                            // and corner 2 (entry T5) is transformed inside ClipAndLinkQuad.
                            c.V0 = mem.ReadU16(c.T7);
                            c.A1 = mem.ReadU32(c.S6 + 20);
                            c.V1 = mem.ReadU16(c.T6 - 4);
                            c.A0 = mem.ReadU16(c.T6 - 2);
                            c.V0 = c.V0 << 4;
                            c.S3 = c.A1 + c.V0;
                            c.V1 = c.V1 << 4;
                            c.T4 = c.A1 + c.V1;
                            c.A0 = c.A0 << 4;
                            c.T5 = c.A1 + c.A0;
                            c.A0 = c.S3 + 8;
                            c.V0 = mem.ReadU16(c.T6);
                            c.V1 = c.T4 + 8;
                            c.V0 = c.V0 << 4;
                            c.A1 = c.A1 + c.V0;
                            c.V0 = c.A1 + 8;
                            Gte.Write(0, mem.ReadU32(c.A0));
                            Gte.Write(1, mem.ReadU32(c.A0 + 4));
                            Gte.Write(2, mem.ReadU32(c.V1));
                            Gte.Write(3, mem.ReadU32(c.V1 + 4));
                            Gte.Write(4, mem.ReadU32(c.V0));
                            Gte.Write(5, mem.ReadU32(c.V0 + 4));
                            Gte.Rtpt(12, false);
                            c.V1 = mem.ReadU32(c.S2);
                            c.V0 = 1;
                            if (c.V1 != c.V0) {
                                c.A0 = 2;
                                c.T0 = c.S6 + 272;
                            } else {
                                c.A0 = 2;
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 268;
                            }
                            ClipAndLinkQuad(c, m);
                            c.T6 = c.T6 + 20;
                            c.T7 = c.T7 + 20;
                            c.V0 = c.S4 - 1;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = uint.MaxValue;
                            if (c.V0 == c.S7) {
                                break;
                            }
                            c.S2 = c.S2 + 4;
                        }
                        c.S2 = c.S2 + 4;
                    }
                }
                // T3 carries the pointer as advanced by the helpers back into T2 for the next
                // group.
                c.T2 = c.T3;
            } while (c.T8 != 0);
        }
        // After the primitives, T2 is saved at 0x1F800010. Two fixed 32-byte nodes, picked by the
        // index at 0x1F800004 from 0x800F0FF4 and 0x800F1034, are spliced into slots 1 and 2 of
        // the table at 0x1F80009C. Index 1 picks 0x800F1014 and 0x800F1054.
        c.T0 = 0xFF0000;
        c.T0 = c.T0 | 0xFFFF;
        c.A2 = 0x800F0000;
        c.A2 = c.A2 + 0xFF4;
        c.A0 = 0x1F800000;
        c.A0 = mem.ReadU32(c.A0 + 4);
        c.A3 = 0x1F800000;
        c.A3 = mem.ReadU32(c.A3 + 156);
        c.T1 = 0xFF000000;
        c.At = 0x1F800000;
        mem.WriteU32(c.At + 16, c.T2);
        c.A0 = c.A0 << 5;
        c.A1 = c.A0 + c.A2;
        c.A2 = c.A2 + 64;
        c.A0 = c.A0 + c.A2;
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU32(c.A3 + 4);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        // Each splice keeps the node's top byte and copies the slot's low 24 bits into it. It then
        // points the slot's low 24 bits at the node, making the node the head of that slot's
        // chain.
        mem.WriteU32(c.A1, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 4);
        c.A1 = c.A1 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A1;
        mem.WriteU32(c.A3 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = mem.ReadU32(c.A3 + 8);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A0, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 8);
        c.A0 = c.A0 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A0;
        mem.WriteU32(c.A3 + 8, c.V0);
        // Restores the saved registers from SP+200..SP+236 and releases the 240-byte frame whose
        // locals SP+16..SP+192 were used above.
        c.RA = mem.ReadU32(c.SP + 236);
        c.FP = mem.ReadU32(c.SP + 232);
        c.S7 = mem.ReadU32(c.SP + 228);
        c.S6 = mem.ReadU32(c.SP + 224);
        c.S5 = mem.ReadU32(c.SP + 220);
        c.S4 = mem.ReadU32(c.SP + 216);
        c.S3 = mem.ReadU32(c.SP + 212);
        c.S2 = mem.ReadU32(c.SP + 208);
        c.S1 = mem.ReadU32(c.SP + 204);
        c.S0 = mem.ReadU32(c.SP + 200);
        c.SP = c.SP + 240;
    }

    /// <summary>
    /// Stores the three screen points from GTE registers 12–14 at T3+8, +16 and +24. It drops the
    /// triangle when all corners lie left of 0, all at or past the X limit at 0x1F800098, all above
    /// 0, or all at or past the Y limit at 0x1F80009A. On entry, A1 must be T3+7, A0 the slot
    /// number, T0 the colour bytes, and S3, T4 and T5 the three vertex entries. An emitted triangle
    /// is linked at the head of its slot and moves T3 and A1 on by 28; a dropped one leaves both
    /// unchanged.
    /// </summary>
    private static void ClipAndLinkTriangle(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        long product;

        mem.WriteU32(c.T3 + 8, Gte.Read(12));
        mem.WriteU32(c.T3 + 16, Gte.Read(13));
        mem.WriteU32(c.T3 + 24, Gte.Read(14));
        // A bound rejects only when every corner is past it. X values -5, 10 and -2 pass the left
        // test because 10 is not negative, and -5 is then below the limit.
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1);
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9);
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17);
                if ((int)c.V0 < 0) {
                    return;
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1);
        }
        c.V1 = 0x1F800000;
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0) {
                    return;
                }
            }
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3);
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11);
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19);
                if ((int)c.V0 < 0) {
                    return;
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3);
        }
        c.V1 = 0x1F800000;
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0) {
                    return;
                }
            }
        }
        // Depths from GTE registers 17–19 go to SP+136..144. Each has the value at SP+192
        // subtracted and is clamped to 0..S5, working from the last corner down.
        mem.WriteU32(c.T9, Gte.Read(17));
        mem.WriteU32(c.T9 + 4, Gte.Read(18));
        mem.WriteU32(c.T9 + 8, Gte.Read(19));
        c.S0 = 2;
        c.V1 = c.T9 + 8;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1);
            c.S7 = mem.ReadU32(c.SP + 192);
            c.V0 = c.V0 - c.S7;
            if ((int)c.V0 >= 0) {
                mem.WriteU32(c.V1, c.V0);
                c.V0 = (int)c.S5 < (int)c.V0 ? 1u : 0u;
                if (c.V0 != 0) {
                    mem.WriteU32(c.V1, c.S5);
                }
            } else {
                mem.WriteU32(c.V1, c.V0);
                mem.WriteU32(c.V1, 0);
            }
            c.S0 = c.S0 - 1;
            if ((int)c.S0 < 0) {
                break;
            }
            c.V1 = c.V1 - 4;
        }
        c.V1 = c.V1 - 4;
        // Each corner's brightness is (entry+4 factor * clamped depth) >> 16, unsigned, capped at
        // 255 and XORed with the byte at +278. A factor of 0x30000 with depth 0x80 gives 384,
        // which is capped to 255.
        c.V1 = mem.ReadU32(c.S3 + 4);
        c.V0 = mem.ReadU32(c.SP + 136);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = 0xFF;
        }
        c.A3 = mem.ReadU8(c.S6 + 278);
        c.V0 = mem.ReadU32(c.SP + 140);
        mem.WriteU8(c.SP + 152, (byte)c.V1);
        c.T1 = c.V1 ^ c.A3;
        mem.WriteU8(c.SP + 152, (byte)c.T1);
        c.V1 = mem.ReadU32(c.T4 + 4);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 != 0) {
            c.A2 = c.V1 ^ c.A3;
        } else {
            c.A2 = c.V1 ^ c.A3;
            c.V1 = 0xFF;
            c.A2 = c.V1 ^ c.A3;
        }
        mem.WriteU8(c.SP + 153, (byte)c.A2);
        c.V1 = mem.ReadU32(c.T5 + 4);
        c.V0 = mem.ReadU32(c.SP + 144);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 != 0) {
            c.V1 = c.V1 ^ c.A3;
        } else {
            c.V1 = c.V1 ^ c.A3;
            c.V1 = 0xFF;
            c.V1 = c.V1 ^ c.A3;
        }
        // If all three brightness bytes are zero, the triangle is dropped before any colour is
        // written.
        c.V0 = c.T1 & 0xFF;
        if (c.V0 != 0) {
            mem.WriteU8(c.SP + 154, (byte)c.V1);
        } else {
            mem.WriteU8(c.SP + 154, (byte)c.V1);
            c.V0 = c.A2 & 0xFF;
            if (c.V0 != 0) {
                c.V0 = c.V1 & 0xFF;
            } else {
                c.V0 = c.V1 & 0xFF;
                if (c.V0 == 0) {
                    return;
                }
            }
        }
        // Each corner's three colour bytes are its brightness ANDed with the three bytes at T0.
        c.V0 = mem.ReadU8(c.SP + 152);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 - 3, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 152);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 - 2, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 152);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 - 1, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 153);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 + 5, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 153);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 + 6, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 153);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 + 7, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 154);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 + 13, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 154);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 + 14, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 154);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A1 + 15, (byte)c.V0);
        // The packet's low 24 bits take the slot's current link, and the slot then points at the
        // packet, with both top bytes kept.
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 156);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.T3);
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = c.V0 & c.FP;
        c.V1 = c.V1 & c.S1;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.T3 & c.S1;
        mem.WriteU32(c.T3, c.V0);
        c.V0 = mem.ReadU32(c.A0);
        c.T3 = c.T3 + 28;
        c.V0 = c.V0 & c.FP;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        // 6 is the number of words after the header in the 28-byte packet.
        c.V0 = 6;
        mem.WriteU8(c.A1 - 4, (byte)c.V0);
        c.V0 = 50;
        mem.WriteU8(c.A1, (byte)c.V0);
        c.A1 = c.A1 + 28;
    }

    /// <summary>
    /// Works like ClipAndLinkTriangle for four corners, with A2 as T3+7 and A1 as the entry of the
    /// fourth corner. It first runs Rtps on entry T5. Because the GTE pushes each result into its
    /// screen and depth queues, register 14 then gives that corner for T3+32, and registers 16–19
    /// give all four depths in packet order. Emitted quads get a length byte of 8 and a code byte
    /// of 58, and T3 and A2 advance by 36.
    /// </summary>
    private static void ClipAndLinkQuad(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        long product;

        mem.WriteU32(c.T3 + 8, Gte.Read(12));
        mem.WriteU32(c.T3 + 16, Gte.Read(13));
        mem.WriteU32(c.T3 + 24, Gte.Read(14));
        c.V0 = c.T5 + 8;
        Gte.Write(0, mem.ReadU32(c.V0));
        Gte.Write(1, mem.ReadU32(c.V0 + 4));
        Gte.Rtps(12, false);
        c.V0 = c.T3 + 32;
        mem.WriteU32(c.V0, Gte.Read(14));
        mem.WriteU32(c.T9, Gte.Read(16));
        mem.WriteU32(c.T9 + 4, Gte.Read(17));
        mem.WriteU32(c.T9 + 8, Gte.Read(18));
        mem.WriteU32(c.T9 + 12, Gte.Read(19));
        // Rejection again needs all four corners past the same bound, tested for X first and then
        // for Y.
        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1);
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9);
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17);
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25);
                    if ((int)c.V0 < 0) {
                        return;
                    }
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1);
        }
        c.V1 = 0x1F800000;
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 == 0) {
                        return;
                    }
                }
            }
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3);
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11);
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19);
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27);
                    if ((int)c.V0 < 0) {
                        return;
                    }
                }
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3);
        }
        c.V1 = 0x1F800000;
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154);
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 != 0) {
            c.S0 = 3;
        } else {
            c.S0 = 3;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 == 0) {
                        return;
                    }
                }
            }
        }
        // Four depths, from SP+148 down to SP+136, have the value at SP+192 subtracted and are
        // clamped to 0..S5.
        c.V1 = c.T9 + 12;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.V1);
            c.S7 = mem.ReadU32(c.SP + 192);
            c.V0 = c.V0 - c.S7;
            if ((int)c.V0 >= 0) {
                mem.WriteU32(c.V1, c.V0);
                c.V0 = (int)c.S5 < (int)c.V0 ? 1u : 0u;
                if (c.V0 != 0) {
                    mem.WriteU32(c.V1, c.S5);
                }
            } else {
                mem.WriteU32(c.V1, c.V0);
                mem.WriteU32(c.V1, 0);
            }
            c.S0 = c.S0 - 1;
            if ((int)c.S0 < 0) {
                break;
            }
            c.V1 = c.V1 - 4;
        }
        c.V1 = c.V1 - 4;
        c.V1 = mem.ReadU32(c.S3 + 4);
        c.V0 = mem.ReadU32(c.SP + 136);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = 0xFF;
        }
        c.A3 = mem.ReadU8(c.S6 + 278);
        c.V0 = mem.ReadU32(c.SP + 140);
        mem.WriteU8(c.SP + 152, (byte)c.V1);
        c.T2 = c.V1 ^ c.A3;
        mem.WriteU8(c.SP + 152, (byte)c.T2);
        c.V1 = mem.ReadU32(c.T4 + 4);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 != 0) {
            c.T1 = c.V1 ^ c.A3;
        } else {
            c.T1 = c.V1 ^ c.A3;
            c.V1 = 0xFF;
            c.T1 = c.V1 ^ c.A3;
        }
        mem.WriteU8(c.SP + 153, (byte)c.T1);
        // The third and fourth brightness bytes use entries A1 and T5, matching the depth order at
        // SP+144 and SP+148.
        c.V1 = mem.ReadU32(c.A1 + 4);
        c.V0 = mem.ReadU32(c.SP + 144);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 != 0) {
            c.A1 = c.V1 ^ c.A3;
        } else {
            c.A1 = c.V1 ^ c.A3;
            c.V1 = 0xFF;
            c.A1 = c.V1 ^ c.A3;
        }
        mem.WriteU8(c.SP + 154, (byte)c.A1);
        c.V1 = mem.ReadU32(c.T5 + 4);
        c.V0 = mem.ReadU32(c.SP + 148);
        product = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.S7 = c.LO;
        c.V1 = c.S7 >> 16;
        c.V0 = c.V1 < 256 ? 1u : 0u;
        if (c.V0 != 0) {
            c.V1 = c.V1 ^ c.A3;
        } else {
            c.V1 = c.V1 ^ c.A3;
            c.V1 = 0xFF;
            c.V1 = c.V1 ^ c.A3;
        }
        // The quad is dropped only when all four brightness bytes are zero.
        c.V0 = c.T2 & 0xFF;
        if (c.V0 != 0) {
            mem.WriteU8(c.SP + 155, (byte)c.V1);
        } else {
            mem.WriteU8(c.SP + 155, (byte)c.V1);
            c.V0 = c.T1 & 0xFF;
            if (c.V0 != 0) {
                c.V0 = c.A1 & 0xFF;
            } else {
                c.V0 = c.A1 & 0xFF;
                if (c.V0 != 0) {
                    c.V0 = c.V1 & 0xFF;
                } else {
                    c.V0 = c.V1 & 0xFF;
                    if (c.V0 == 0) {
                        return;
                    }
                }
            }
        }
        // The four corners' colour bytes at T3+4, +12, +20 and +28 are each brightness ANDed with
        // the bytes at T0.
        c.V0 = mem.ReadU8(c.SP + 152);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 - 3, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 152);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 - 2, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 152);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 - 1, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 153);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 5, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 153);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 6, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 153);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 7, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 154);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 13, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 154);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 14, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 154);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 15, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 155);
        c.V1 = mem.ReadU8(c.T0);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 21, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 155);
        c.V1 = mem.ReadU8(c.T0 + 1);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 22, (byte)c.V0);
        c.V0 = mem.ReadU8(c.SP + 155);
        c.V1 = mem.ReadU8(c.T0 + 2);
        c.V0 = c.V0 & c.V1;
        mem.WriteU8(c.A2 + 23, (byte)c.V0);
        // Links the packet at the head of the chosen slot in the same way as triangles.
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 156);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.T3);
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = c.V0 & c.FP;
        c.V1 = c.V1 & c.S1;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.T3 & c.S1;
        mem.WriteU32(c.T3, c.V0);
        c.V0 = mem.ReadU32(c.A0);
        c.T3 = c.T3 + 36;
        c.V0 = c.V0 & c.FP;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        // 8 is the number of words after the header in the 36-byte packet.
        c.V0 = 8;
        mem.WriteU8(c.A2 - 4, (byte)c.V0);
        c.V0 = 58;
        mem.WriteU8(c.A2, (byte)c.V0);
        c.A2 = c.A2 + 36;
    }
}
