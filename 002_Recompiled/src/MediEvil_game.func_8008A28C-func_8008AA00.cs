/*
 * Drives one object's state through a record that is found by reading the word at 528482304 + 164
 * and then the pointer at offset 144 of that shared block. func_8008AA00 fills the record: it
 * stores a built value in the record's first word and a second object at offset 4, then adjusts
 * that object and three bytes of another shared block. The other functions read a flag halfword
 * through the record's first word and branch on its bits. func_8008A4B0 and func_8008A6DC move a
 * position at offset 80 by the step at offset 76, and func_8008A2F0 and func_8008A594 run paired
 * region tests. Most paths end by calling func_80046D74 with a small code and 1, and call
 * func_8008A7E0 when flag bit 256 is set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Memory.PSMemory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Uses S0 as the base of a record with a flag halfword at offset 0. When flag bit 2048 is set
    /// it first calls func_8004E730 with the halfword at S0+10, A1 = 49152 and A2 = 0. The epilogue
    /// reloads RA, S1 and S0 and pops 32 bytes without pushing a frame itself, so it must be
    /// entered with SP at a 32-byte frame already holding those words at offsets 24, 20 and 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A28C(CpuContext c, IMemory m) {
        c.V0 = ((PSMemory)m).ReadU16(c.S0);
        c.V0 = c.V0 & 2048u;
        if (c.V0 == 0) {
            c.A1 = 49152u;
        } else {
            c.A1 = 49152u;
            c.A0 = ((PSMemory)m).ReadU16(c.S0 + 10u);
            c.A2 = 0;
            c.RA = 0x8008A2AC;
            func_8004E730(c, m);
        }
        c.V0 = ((uint)((PSMemory)m).ReadU16(c.S0) & 512u);
        if (c.V0 != 0) {
            c.A0 = 235u;
        } else {
            c.A0 = 235u;
            // Without flag bit 512, the byte at S0+12 indexes a byte table starting at 2148466688
            // - 9848, and the entry read there becomes A0; an index of 3, for example, reads the
            // byte 3 past that start.
            c.V0 = ((PSMemory)m).ReadU8(c.S0 + 12u);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 9848u;
            c.V0 = c.V0 + c.V1;
            c.A0 = ((PSMemory)m).ReadU8(c.V0);
        }
        // Both branches meet here, so func_80048548 receives A1 = 1 with A0 either 235 or the
        // table entry.
        c.A1 = 1u;
        c.RA = 0x8008A2DC;
        func_80048548(c, m);
        c.RA = ((PSMemory)m).ReadU32(c.SP + 24u);
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Works on the state record S0 and its descriptor S1, which is the record's first word. It
    /// decides whether to call func_80046D74(2, 1). If it does, it then sets record offset 72 to 0
    /// or 1 and may call func_8008A7E0(1). S2 records which of two region tests produced the hit,
    /// so the value written at offset 72 can depend on it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A2F0(CpuContext c, IMemory m) {
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.SP -= 32u;
        ((PSMemory)m).WriteU32(c.SP + 28u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 24u, c.S2);
        ((PSMemory)m).WriteU32(c.SP + 20u, c.S1);
        ((PSMemory)m).WriteU32(c.SP + 16u, c.S0);
        // Every flag test below rereads the halfword at S1 rather than keeping a copy in a
        // register.
        c.S0 = ((PSMemory)m).ReadU32(c.V0 + 144u);
        c.S1 = ((PSMemory)m).ReadU32(c.S0);
        // S2 becomes 1 when the test on record offsets 8 and 28 runs, and returns to 0 if the test
        // on offsets 40 and 60 runs after it.
        c.S2 = 0;
        c.RA = 0x8008A320;
        // A result of exactly 1 from func_8008A884 skips every test below and goes straight to the
        // func_80046D74 call with A0 = 2.
        func_8008A884(c, m);
        c.V1 = 1u;
        bool finished = false;
        if (c.V0 == c.V1) {
            c.A0 = 2u;
        } else {
            c.A0 = 2u;
            c.V1 = ((PSMemory)m).ReadU16(c.S1);
            c.V0 = (uint)((int)c.V1 & 1088);
            // If flag bit 1024 or 64 is set (mask 1088), finished becomes true and the function
            // returns without calling func_80046D74.
            if (c.V0 != 0) {
                c.V0 = 0;
                finished = true;
            } else {
                c.V0 = 0;
                c.V1 = (uint)((int)c.V1 & 24);
                c.V0 = 8u;
                // The mask 24 selects the tests. A value of 0 runs only the test on offsets 8 and
                // 28, and 8 runs only the test on offsets 40 and 60. A value of 16 or 24 runs the
                // first test and falls back to the second when the first returns 0.
                if (c.V1 == c.V0) {
                    c.A0 = 0u;
                } else {
                    c.A0 = 0u;
                    c.A0 = 2064u;
                    // A0 is 2064, A1 is 40 past the pointer at shared-block offset 140, and A2 and
                    // A3 point at record offsets 8 and 28.
                    c.A2 = (uint)((int)c.S0 + (int)c.V0);
                    c.V0 = 528482304u;
                    c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
                    c.A3 = (uint)((int)c.S0 + 28);
                    c.A1 = ((PSMemory)m).ReadU32(c.V0 + 140u);
                    c.S2 = 1u;
                    c.A1 = (uint)((int)c.A1 + 40);
                    c.RA = 0x8008A374;
                    func_80048DB8(c, m);
                    c.A0 = c.V0;
                }
                bool alreadyHit = false;
                c.V0 = ((PSMemory)m).ReadU16(c.S1);
                c.V0 = (uint)((int)c.V0 & 24);
                if (c.V0 != 0) {
                    // A nonzero first result sets alreadyHit, so the second test is skipped and S2
                    // stays 1.
                    if (c.A0 != 0) {
                        c.A0 = 2064u;
                        alreadyHit = true;
                    } else {
                        c.A0 = 2064u;
                        c.A2 = (uint)((int)c.S0 + 40);
                        c.V0 = 528482304u;
                        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
                        c.A3 = (uint)((int)c.S0 + 60);
                        c.A1 = ((PSMemory)m).ReadU32(c.V0 + 140u);
                        c.S2 = 0u;
                        c.A1 = (uint)((int)c.A1 + 40);
                        c.RA = 0x8008A3B4;
                        func_80048DB8(c, m);
                        c.A0 = c.V0;
                    }
                }
                // When every test that ran returned 0, A0 is 0 here and the function ends without
                // calling func_80046D74.
                if (!alreadyHit) {
                    if (c.A0 == 0) finished = true;
                    c.V0 = 0u;
                }
                if (!finished) {
                    c.V0 = ((PSMemory)m).ReadU16(c.S1);
                    c.V0 = (uint)((int)c.V0 & 32);
                    // Without flag bit 32, the signed halfword at GP+1576 must equal the byte at
                    // S1+2, and any mismatch ends the function. After it is set to -1 below, it
                    // can never match a byte from 0 to 255, so later calls stop here until a new
                    // value is stored there.
                    if (c.V0 == 0) {
                        c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1576u);
                        c.V0 = ((PSMemory)m).ReadU8(c.S1 + 2u);
                        if (c.V1 != c.V0) finished = true;
                        c.V0 = 0u;
                    }
                }
                if (!finished) {
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1576u);
                    c.V0 = 21u;
                    // When that halfword equals 21, func_8007134C is called with A1 = 1 and with
                    // the first word of the block at shared-block offset 12.
                    if (c.V1 == c.V0) {
                        c.V0 = 528482304u;
                        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
                        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 12u);
                        c.A0 = ((PSMemory)m).ReadU32(c.V0);
                        c.A1 = 1u;
                        c.RA = 0x8008A418;
                        func_8007134C(c, m);
                    }
                    c.V0 = ((PSMemory)m).ReadU16(c.S1);
                    c.V0 = (uint)((int)c.V0 & 32);
                    // Without flag bit 32, the halfword at GP+1576 is set to 0xFFFF, which reads
                    // back as -1 when sign-extended; with bit 32 it is left unchanged. A0 is set
                    // to 2 on both paths, replacing the 2064 or test result it held.
                    if (c.V0 != 0) {
                        c.A0 = 2u;
                    } else {
                        c.A0 = 2u;
                        c.V0 = 0xffffffff;
                        ((PSMemory)m).WriteU16(c.GP + 1576u, (ushort)c.V0);
                    }
                }
            }
        }
        // Every path that reaches here calls func_80046D74 with A0 = 2 and A1 = 1.
        if (!finished) {
            c.A1 = 1u;
            c.RA = 0x8008A43C;
            func_80046D74(c, m);
            c.V1 = ((PSMemory)m).ReadU16(c.S1);
            c.V0 = (uint)((int)c.V1 & 4);
            // With flag bit 4 clear, offset 72 gets 1, or 0 if bit 2 is set. With bit 4 set, it
            // gets 0 when S2 is 1 (the hit came from the offsets 8 and 28 test) and 1 otherwise.
            if (c.V0 == 0) {
                c.V0 = 1u;
                c.V0 = c.V1 & 2u;
                if (c.V0 == 0) {
                    c.V0 = 1;
                    ((PSMemory)m).WriteU32(c.S0 + 72u, c.V0);
                } else {
                    c.V0 = 1;
                    ((PSMemory)m).WriteU32(c.S0 + 72u, 0);
                }
            } else {
                c.V0 = 1u;
                if (c.S2 == c.V0) {
                    ((PSMemory)m).WriteU32(c.S0 + 72u, 0);
                } else {
                    ((PSMemory)m).WriteU32(c.S0 + 72u, c.V0);
                }
            }
            c.V0 = ((PSMemory)m).ReadU16(c.S1);
            c.V0 = (uint)((int)c.V0 & 256);
            // Flag bit 256 hands off to func_8008A7E0 with A0 = 1, which selects code 2 there.
            if (c.V0 == 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.A0 = 1u;
                c.RA = 0x8008A494;
                func_8008A7E0(c, m);
                c.V0 = 0u;
            }
        }
        c.RA = ((PSMemory)m).ReadU32(c.SP + 28u);
        c.S2 = ((PSMemory)m).ReadU32(c.SP + 24u);
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Adds the step at record offset 76 to the position at offset 80 and stores the sum. When the
    /// sum exceeds 67108863 (67043328 | 65535), it calls func_80046D74 with A1 = 1 and A0 = 5 if
    /// descriptor flag bit 1 is set, else 3; for example 67108800 + 100 passes the limit. It then
    /// calls func_8008A910 and may notify with code 4. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A4B0(CpuContext c, IMemory m) {
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.SP -= 24u;
        ((PSMemory)m).WriteU32(c.SP + 20u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 16u, c.S0);
        c.S0 = ((PSMemory)m).ReadU32(c.V0 + 144u);
        c.V1 = 67043328u;
        c.V0 = ((PSMemory)m).ReadU32(c.S0 + 80u);
        c.A0 = ((PSMemory)m).ReadU32(c.S0 + 76u);
        c.V1 = (uint)((uint)c.V1 | 65535u);
        c.V0 = (uint)((int)c.V0 + (int)c.A0);
        // The compare is signed and the new position is stored on both branches, so the limit only
        // decides whether func_80046D74 is called; the position is not clamped.
        c.V1 = ((uint)((int)c.V1 < (int)c.V0 ? 1u : 0u));
        if (c.V1 == 0) {
            ((PSMemory)m).WriteU32(c.S0 + 80u, c.V0);
        } else {
            ((PSMemory)m).WriteU32(c.S0 + 80u, c.V0);
            c.V0 = ((PSMemory)m).ReadU32(c.S0);
            c.V0 = ((PSMemory)m).ReadU16(c.V0);
            c.V0 = (uint)((int)c.V0 & 1);
            if (c.V0 == 0) {
                c.A0 = 3u;
            } else {
                c.A0 = 3u;
                c.A0 = 5u;
            }
            c.A1 = 1u;
            c.RA = 0x8008A510;
            func_80046D74(c, m);
        }
        c.RA = 0x8008A518;
        func_8008A910(c, m);
        c.A0 = ((PSMemory)m).ReadU32(c.S0);
        c.V0 = ((PSMemory)m).ReadU16(c.A0);
        c.V1 = 64u;
        c.V0 = (uint)((int)c.V0 & 65);
        // Masking with 65 and comparing to 64 requires bit 64 set and bit 1 clear, so flags of 65
        // or 0 both skip this block.
        if (c.V0 != c.V1) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            // The descriptor byte at offset 3 indexes a table at 2148466688 - 5844, read 8 bytes
            // past the indexed entry. func_8008A884 and func_8008A594 read the same byte;
            // func_8008A884 returns 1 when it is nonzero, while this path acts when it is 0.
            c.V1 = ((PSMemory)m).ReadU8(c.A0 + 3u);
            c.V0 = c.V0 - 5844u;
            c.V1 = c.V1 + c.V0;
            c.V0 = ((PSMemory)m).ReadU8(c.V1 + 8u);
            if (c.V0 == 0) {
                c.A0 = 4u;
                c.A1 = 1u;
                c.RA = 0x8008A55C;
                func_80046D74(c, m);
                c.V0 = ((PSMemory)m).ReadU32(c.S0);
                c.V0 = ((PSMemory)m).ReadU16(c.V0);
                c.V0 = (uint)((int)c.V0 & 256);
                if (c.V0 != 0) {
                    c.A0 = 0u;
                    c.RA = 0x8008A580;
                    func_8008A7E0(c, m);
                }
            }
        }
        c.RA = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP += 24u;
    }

    /// <summary>
    /// With descriptor flag bit 64 clear, runs the same pair of region tests as func_8008A2F0. Here
    /// each nonzero result copies the descriptor halfword at offset 6 into offset 98 of the shared
    /// block, and the function notifies when that halfword, read signed, is negative. With bit 64
    /// set, it notifies when the table byte for descriptor offset 3 is zero. Notifying calls
    /// func_80046D74(4, 1), plus func_8008A7E0(0) when flag bit 256 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A594(CpuContext c, IMemory m) {
        c.A1 = 528482304u;
        c.A1 = ((PSMemory)m).ReadU32(c.A1 + 164u);
        c.SP -= 32u;
        ((PSMemory)m).WriteU32(c.SP + 24u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 20u, c.S1);
        ((PSMemory)m).WriteU32(c.SP + 16u, c.S0);
        c.S1 = ((PSMemory)m).ReadU32(c.A1 + 144u);
        c.S0 = ((PSMemory)m).ReadU32(c.S1);
        c.V1 = ((PSMemory)m).ReadU16(c.S0);
        c.V0 = (uint)((int)c.V1 & 64);
        bool notify;
        if (c.V0 == 0) {
            c.V0 = 2148466688u;
            c.V1 = (uint)((int)c.V1 & 24);
            c.V0 = 8u;
            // A mask value of 8 skips the first test. Unlike in func_8008A2F0, the second test
            // runs whenever the masked value is nonzero, even after a first hit, so a second hit
            // overwrites the first copy.
            if (c.V1 == c.V0) {
                c.A0 = 2064u;
            } else {
                c.A0 = 2064u;
                c.A2 = (uint)((int)c.S1 + (int)c.V0);
                // A1 still holds the shared-block pointer loaded at entry, so its offset 140 is
                // read without reloading 528482304 + 164.
                c.A1 = ((PSMemory)m).ReadU32(c.A1 + 140u);
                c.A3 = (uint)((int)c.S1 + 28);
                c.A1 = (uint)((int)c.A1 + 40);
                c.RA = 0x8008A618;
                func_80048DB8(c, m);
                if (c.V0 != 0) {
                    c.V1 = 528482304u;
                    c.V1 = ((PSMemory)m).ReadU32(c.V1 + 164u);
                    c.V0 = ((PSMemory)m).ReadU16(c.S0 + 6u);
                    ((PSMemory)m).WriteU16(c.V1 + 98u, (ushort)c.V0);
                }
            }
            c.V0 = ((PSMemory)m).ReadU16(c.S0);
            c.V0 = (uint)((int)c.V0 & 24);
            if (c.V0 == 0) {
                c.A0 = 2064u;
            } else {
                c.A0 = 2064u;
                c.V0 = 528482304u;
                c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
                c.A2 = (uint)((int)c.S1 + 40);
                c.A1 = ((PSMemory)m).ReadU32(c.V0 + 140u);
                c.A3 = (uint)((int)c.S1 + 60);
                c.A1 = (uint)((int)c.A1 + 40);
                c.RA = 0x8008A664;
                func_80048DB8(c, m);
                if (c.V0 != 0) {
                    c.V1 = 528482304u;
                    c.V1 = ((PSMemory)m).ReadU32(c.V1 + 164u);
                    c.V0 = ((PSMemory)m).ReadU16(c.S0 + 6u);
                    ((PSMemory)m).WriteU16(c.V1 + 98u, (ushort)c.V0);
                }
            }
            c.V0 = 528482304u;
            c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
            // Offset 98 is read whether or not either copy happened, so a negative value left
            // there earlier also notifies. A copied halfword of 32768, for example, reads back as
            // -32768 and notifies.
            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 98u);
            notify = (int)c.V0 < 0;
            c.V0 = 0u;
            if (notify) c.A0 = 4u;
        } else {
            c.V0 = 2148466688u;
            c.V1 = ((PSMemory)m).ReadU8(c.S0 + 3u);
            c.V0 = c.V0 - 5844u;
            c.V1 = c.V1 + c.V0;
            c.V0 = ((PSMemory)m).ReadU8(c.V1 + 8u);
            notify = c.V0 == 0;
            c.V0 = 0u;
            if (notify) c.A0 = 4u;
        }
        if (notify) {
            c.A1 = 1u;
            c.RA = 0x8008A6A8;
            func_80046D74(c, m);
            c.V0 = ((PSMemory)m).ReadU16(c.S0);
            c.V0 = (uint)((int)c.V0 & 256);
            if (c.V0 == 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.A0 = 0u;
                c.RA = 0x8008A6C4;
                func_8008A7E0(c, m);
                c.V0 = 0u;
            }
        }
        c.RA = ((PSMemory)m).ReadU32(c.SP + 24u);
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Subtracts the step at record offset 76 from the position at offset 80, doubling the step
    /// when descriptor flag bit 4096 is set; position 15, step 10 and bit 4096 give 15 - 20 = -5. A
    /// negative result calls func_80046D74(1, 1) and returns. Otherwise it calls func_8008A910 and
    /// then func_8008A884. Only when func_8008A884 returns 1 does it set offset 72 (0 if flag bit 2
    /// is set, else 1) and, on flag bit 256, call func_8008A7E0(1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A6DC(CpuContext c, IMemory m) {
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.SP -= 24u;
        ((PSMemory)m).WriteU32(c.SP + 20u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 16u, c.S0);
        c.S0 = ((PSMemory)m).ReadU32(c.V0 + 144u);
        c.V0 = ((PSMemory)m).ReadU32(c.S0);
        c.V0 = ((PSMemory)m).ReadU16(c.V0);
        c.V0 = (uint)((int)c.V0 & 4096);
        if (c.V0 != 0) {
            c.V0 = ((PSMemory)m).ReadU32(c.S0 + 76u);
            c.V1 = ((PSMemory)m).ReadU32(c.S0 + 80u);
            c.V0 = (uint)((int)c.V0 << 1);
            c.V1 = (uint)((int)c.V1 - (int)c.V0);
            ((PSMemory)m).WriteU32(c.S0 + 80u, c.V1);
        } else {
            c.V0 = ((PSMemory)m).ReadU32(c.S0 + 80u);
            c.V1 = ((PSMemory)m).ReadU32(c.S0 + 76u);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            ((PSMemory)m).WriteU32(c.S0 + 80u, c.V0);
        }
        // The position is reread from memory so that both branches share one sign test.
        c.V0 = ((PSMemory)m).ReadU32(c.S0 + 80u);
        if ((int)c.V0 < 0) {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 0x8008A758;
            func_80046D74(c, m);
            c.V0 = 0u;
        } else {
            c.A0 = 1u;
            c.RA = 0x8008A768;
            func_8008A910(c, m);
            c.RA = 0x8008A770;
            func_8008A884(c, m);
            c.V1 = c.V0;
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.V0 = ((PSMemory)m).ReadU32(c.S0);
                c.V0 = ((PSMemory)m).ReadU16(c.V0);
                c.V0 = (uint)((int)c.V0 & 2);
                // V1 still holds func_8008A884's result of 1, so the path without bit 2 writes 1
                // to offset 72.
                if (c.V0 != 0) {
                    ((PSMemory)m).WriteU32(c.S0 + 72u, 0);
                } else {
                    ((PSMemory)m).WriteU32(c.S0 + 72u, c.V1);
                }
                c.V0 = ((PSMemory)m).ReadU32(c.S0);
                c.V0 = ((PSMemory)m).ReadU16(c.V0);
                c.V0 = (uint)((int)c.V0 & 256);
                if (c.V0 == 0) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.A0 = 1u;
                    c.RA = 0x8008A7CC;
                    func_8008A7E0(c, m);
                    c.V0 = 0u;
                }
            }
        }
        c.RA = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Takes a mode in A0. It passes the descriptor halfword at offset 8, with 10, to
    /// func_80049B64, and keeps the result in S1 for func_80047F60 and as a record base. Mode 1
    /// selects code 2 for func_80046D74; any other mode selects code 4. Finally, offset 72 of the
    /// record at S1+144 gets the inverse of the current record's offset 72: 1 becomes 0, and 0, 2
    /// or any other value becomes 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A7E0(CpuContext c, IMemory m) {
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.SP -= 32u;
        ((PSMemory)m).WriteU32(c.SP + 28u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 24u, c.S2);
        ((PSMemory)m).WriteU32(c.SP + 20u, c.S1);
        ((PSMemory)m).WriteU32(c.SP + 16u, c.S0);
        c.S2 = ((PSMemory)m).ReadU32(c.V0 + 144u);
        c.V0 = ((PSMemory)m).ReadU32(c.S2);
        // The mode moves to S0 because A0 is reused for the call arguments below and S0 survives
        // the calls.
        c.S0 = c.A0;
        c.A0 = ((PSMemory)m).ReadU16(c.V0 + 8u);
        c.A1 = 10u;
        c.RA = 0x8008A818;
        func_80049B64(c, m);
        c.S1 = c.V0;
        c.A0 = c.S1;
        c.RA = 0x8008A824;
        func_80047F60(c, m);
        c.V0 = 1u;
        if (c.S0 != c.V0) {
            c.A0 = 4u;
        } else {
            c.A0 = 4u;
            c.A0 = 2u;
        }
        c.A1 = 1u;
        c.RA = 0x8008A83C;
        func_80046D74(c, m);
        c.RA = 0x8008A844;
        func_80047F98(c, m);
        c.V0 = ((PSMemory)m).ReadU32(c.S2 + 72u);
        c.V1 = 1u;
        if (c.V0 == c.V1) {
            c.V0 = ((PSMemory)m).ReadU32(c.S1 + 144u);
            ((PSMemory)m).WriteU32(c.V0 + 72u, 0);
        } else {
            c.V0 = ((PSMemory)m).ReadU32(c.S1 + 144u);
            ((PSMemory)m).WriteU32(c.V0 + 72u, c.V1);
        }
        c.RA = ((PSMemory)m).ReadU32(c.SP + 28u);
        c.S2 = ((PSMemory)m).ReadU32(c.SP + 24u);
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Returns 1 or 0 in V0 and uses no stack frame. With descriptor flag bit 1024 set, it returns
    /// 1 when bit 8192 of the word at shared-block offset 72 is clear, setting that bit first.
    /// Later calls then fall through, so this case fires once until something clears the bit. With
    /// flag bit 64 set, it returns 1 when the table byte selected by descriptor offset 3 is
    /// nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A884(CpuContext c, IMemory m) {
        c.A0 = 528482304u;
        c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);
        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 144u);
        c.A1 = ((PSMemory)m).ReadU32(c.V0);
        c.V0 = ((PSMemory)m).ReadU16(c.A1);
        c.V0 = (uint)((int)c.V0 & 1024);
        if (c.V0 != 0) {
            c.V1 = ((PSMemory)m).ReadU32(c.A0 + 72u);
            c.V0 = (uint)((int)c.V1 & 8192);
            if (c.V0 != 0) {
                // When bit 8192 is already set, the OR result is computed but not stored, and
                // control falls through to the bit-64 test.
                c.V0 = ((uint)((uint)c.V1 | 8192u));
            } else {
                c.V0 = ((uint)((uint)c.V1 | 8192u));
                ((PSMemory)m).WriteU32(c.A0 + 72u, c.V0);
                c.V0 = 1;
                return;
            }
        }
        c.V0 = ((PSMemory)m).ReadU16(c.A1);
        c.V0 = (uint)((int)c.V0 & 64);
        if (c.V0 == 0) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.V1 = ((PSMemory)m).ReadU8(c.A1 + 3u);
            c.V0 = c.V0 - 5844u;
            c.V1 = c.V1 + c.V0;
            c.V1 = ((PSMemory)m).ReadU8(c.V1 + 8u);
            if (c.V1 != 0) {
                c.V0 = 1;
                return;
            }
            c.V0 = 1u;
        }
        c.V0 = 0;
    }

    /// <summary>
    /// Branches on descriptor flag bit 512. With it clear, it writes a block at 528482304 + 96
    /// (words 4096, 0, 4096, 0 and a halfword 4096 at offset 16). It then calls func_800AC700 with
    /// the record's signed halfword at offset 82, and func_800A4E3C with record offset 92, that
    /// block and shared-block offset 16. With it set, it calls func_800485EC with three signed
    /// halfwords from the block at shared-block offset 12, the middle one reduced by a scaled
    /// amount. A3 is 1 on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008A910(CpuContext c, IMemory m) {
        c.A0 = 528482304u;
        c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);
        c.SP -= 24u;
        ((PSMemory)m).WriteU32(c.SP + 20u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 16u, c.S0);
        c.S0 = ((PSMemory)m).ReadU32(c.A0 + 144u);
        c.V0 = ((PSMemory)m).ReadU32(c.S0);
        c.V0 = ((PSMemory)m).ReadU16(c.V0);
        c.V0 = ((uint)((uint)c.V0 & 512u));
        if (c.V0 == 0) {
            c.A3 = 1u;
            c.V1 = 528482304u;
            c.V0 = 4096u;
            c.A1 = c.V1 + 96u;
            ((PSMemory)m).WriteU32(c.V1 + 96u, c.V0);
            ((PSMemory)m).WriteU32(c.A1 + 4u, 0);
            ((PSMemory)m).WriteU32(c.A1 + 8u, c.V0);
            ((PSMemory)m).WriteU32(c.A1 + 12u, 0);
            ((PSMemory)m).WriteU16(c.A1 + 16u, (ushort)c.V0);
            c.V1 = ((PSMemory)m).ReadU32(c.S0 + 72u);
            c.V0 = 1u;
            if (c.V1 == c.V0) {
                // The value is negated unless offset 72 is 1; a halfword of 300 passes 300 when
                // offset 72 is 1 and -300 for any other value.
                c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.S0 + 82u);
            } else {
                c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.S0 + 82u);
                c.A0 = 0u - c.A0;
            }
            c.RA = 0x8008A998;
            func_800AC700(c, m);
            c.A0 = (uint)((int)c.S0 + 92);
            c.A1 = 528482304u;
            c.A2 = 528482304u;
            c.A2 = ((PSMemory)m).ReadU32(c.A2 + 164u);
            c.A1 = c.A1 + 96u;
            c.A2 = (uint)((int)c.A2 + 16);
            c.RA = 0x8008A9B4;
            func_800A4E3C(c, m);
        } else {
            c.A3 = 1u;
            c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.S0 + 82u);
            c.V0 = ((PSMemory)m).ReadU32(c.S0 + 124u);
            // The 64-bit signed product of the record's halfword at offset 82 and its word at
            // offset 124 is split into LO and HI. Only LO is used below, shifted right
            // arithmetically by 16.
            long mult0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)mult0;
            c.HI = (uint)(mult0 >> 32);
            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 12u);
            c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 20u);
            c.A2 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 24u);
            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 22u);
            c.T0 = (uint)c.LO;
            // With offset 82 = 2 and offset 124 = 65536, 131072 >> 16 = 2, so A1 is the halfword
            // at offset 22 minus 2. Products that need more than 32 bits lose their high part,
            // because HI is never read.
            c.A1 = ((uint)((int)c.T0 >> 16));
            c.A1 = (uint)((int)c.V0 - (int)c.A1);
            c.RA = 0x8008A9F0;
            func_800485EC(c, m);
        }
        c.RA = ((PSMemory)m).ReadU32(c.SP + 20u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Fills the state record at shared-block offset 144 that the other functions here read. After
    /// func_80047FC8, it calls func_80046D74 with A1 = 1 and A0 = 3 when bit 512 of the word at
    /// offset 40 of the block at shared-block offset 12 is set, else 1. It then builds a value and
    /// stores it in the record's first word, which every other function here dereferences for its
    /// flag halfword. Finally it stores a second result at record offset 4 and adjusts that object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008AA00(CpuContext c, IMemory m) {
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.SP -= 56u;
        ((PSMemory)m).WriteU32(c.SP + 48u, c.RA);
        ((PSMemory)m).WriteU32(c.SP + 44u, c.S1);
        ((PSMemory)m).WriteU32(c.SP + 40u, c.S0);
        c.S1 = ((PSMemory)m).ReadU32(c.V0 + 144u);
        c.RA = 0x8008AA24;
        func_80047FC8(c, m);
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 12u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 40u);
        c.V0 = (uint)((int)c.V0 & 512);
        if (c.V0 == 0) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A0 = 3u;
        }
        c.A1 = 1u;
        c.RA = 0x8008AA58;
        func_80046D74(c, m);
        // func_8003C344 gets four register arguments (2056, 32, 0, 0) and six more in the outgoing
        // stack slots SP+16 through SP+36, the last being record offset 8.
        c.A0 = 2056u;
        c.A1 = 32u;
        c.A2 = 0;
        c.A3 = c.A2;
        c.V0 = 0x57e4;
        ((PSMemory)m).WriteU32(c.SP + 16u, c.V0);
        c.V0 = 1u;
        ((PSMemory)m).WriteU32(c.SP + 32u, c.V0);
        c.V0 = (uint)((int)c.S1 + 8);
        ((PSMemory)m).WriteU32(c.SP + 20u, 0);
        ((PSMemory)m).WriteU32(c.SP + 24u, 0);
        ((PSMemory)m).WriteU32(c.SP + 28u, 0);
        ((PSMemory)m).WriteU32(c.SP + 36u, c.V0);
        c.RA = 0x8008AA90;
        func_8003C344(c, m);
        c.A0 = 78u;
        c.RA = 0x8008AA98;
        func_800A8648(c, m);
        // The result of func_800A8648(78) goes straight on as A0 to func_800A8DC0, with A1 at
        // shared-block offset 16, A2 = 160 and A3 = 0.
        c.A0 = c.V0;
        c.A2 = 160u;
        c.A1 = 528482304u;
        c.A1 = ((PSMemory)m).ReadU32(c.A1 + 164u);
        c.A3 = 0;
        c.A1 = (uint)((int)c.A1 + 16);
        c.RA = 0x8008AAB4;
        func_800A8DC0(c, m);
        // This result is written to the record's first word before func_8009F530 is called with
        // it, so the flag reads in the other functions go through this pointer.
        c.A0 = c.V0;
        c.A1 = ((PSMemory)m).ReadU32(c.GP + 1504u);
        c.A2 = 0;
        ((PSMemory)m).WriteU32(c.S1, c.A0);
        c.RA = 0x8008AAC8;
        func_8009F530(c, m);
        // func_8009F530's result is stored at record offset 4 and is the object patched at the end
        // of this function.
        c.A1 = 0;
        c.A0 = 528482304u;
        c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);
        c.A2 = c.A1;
        ((PSMemory)m).WriteU32(c.S1 + 4u, c.V0);
        c.RA = 0x8008AAE0;
        func_800361B4(c, m);
        c.V1 = 528482304u;
        c.V1 = ((PSMemory)m).ReadU32(c.V1 + 164u);
        c.V1 = ((PSMemory)m).ReadU32(c.V1 + 112u);
        c.A0 = ((PSMemory)m).ReadU32(c.V1 + 4u);
        // S0 keeps func_800361B4's result across func_8003BAF0 so that it can be passed to
        // func_8004B30C.
        c.S0 = c.V0;
        c.RA = 0x8008AB00;
        func_8003BAF0(c, m);
        c.A0 = c.S0;
        c.RA = 0x8008AB08;
        func_8004B30C(c, m);
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 112u);
        c.A0 = ((PSMemory)m).ReadU32(c.V0 + 4u);
        c.V0 = ((PSMemory)m).ReadU8(c.A0 + 16u);
        // Bytes 16, 17 and 18 of the block reached through shared-block offset 112, then offset 4,
        // each get 80 added, capped at 255: 200 + 80 = 280 is not below 256, so 255 is stored,
        // while 100 becomes 180. The pointer is reloaded before each byte.
        c.V1 = (uint)((int)c.V0 + 80);
        c.V0 = ((uint)((int)c.V1 < 256 ? 1u : 0u));
        if (c.V0 == 0) {
            c.V1 = 255u;
        }
        ((PSMemory)m).WriteU8(c.A0 + 16u, (byte)c.V1);
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 112u);
        c.A0 = ((PSMemory)m).ReadU32(c.V0 + 4u);
        c.V0 = ((PSMemory)m).ReadU8(c.A0 + 17u);
        c.V1 = (uint)((int)c.V0 + 80);
        c.V0 = ((uint)((int)c.V1 < 256 ? 1u : 0u));
        if (c.V0 == 0) {
            c.V1 = 255u;
        }
        ((PSMemory)m).WriteU8(c.A0 + 17u, (byte)c.V1);
        c.V0 = 528482304u;
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 112u);
        c.A0 = ((PSMemory)m).ReadU32(c.V0 + 4u);
        c.V0 = ((PSMemory)m).ReadU8(c.A0 + 18u);
        c.V1 = (uint)((int)c.V0 + 80);
        c.V0 = ((uint)((int)c.V1 < 256 ? 1u : 0u));
        if (c.V0 == 0) {
            c.V1 = 255u;
        }
        ((PSMemory)m).WriteU8(c.A0 + 18u, (byte)c.V1);
        c.V1 = ((PSMemory)m).ReadU32(c.S1 + 4u);
        c.V0 = ((PSMemory)m).ReadU16(c.V1 + 30u);
        c.A0 = 528482304u;
        c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);
        // ORing with 3 sets the two low bits of the halfword at offset 30 of the record-offset-4
        // object and keeps its other bits.
        c.V0 = (uint)((int)c.V0 | 3);
        ((PSMemory)m).WriteU16(c.V1 + 30u, (ushort)c.V0);
        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 12u);
        // The byte at offset 6 of the block at shared-block offset 12, times 4, indexes a table of
        // words starting at 2148401152 - 1148, and the word found is stored at offset 20 of the
        // object. An index of 2, for example, reads the word 8 bytes past the table start.
        c.V1 = 2148401152u;
        c.V0 = ((PSMemory)m).ReadU8(c.V0 + 6u);
        c.V1 = (uint)((int)c.V1 - 1148);
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = ((PSMemory)m).ReadU32(c.S1 + 4u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0);
        ((PSMemory)m).WriteU32(c.V1 + 20u, c.V0);
        // Offset 16 of the object receives the word at offset 16 of the block whose bytes 16 to 18
        // were raised above, so the copied word includes those raised bytes.
        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 112u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 4u);
        c.V1 = ((PSMemory)m).ReadU32(c.S1 + 4u);
        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 16u);
        ((PSMemory)m).WriteU32(c.V1 + 16u, c.V0);
        c.RA = ((PSMemory)m).ReadU32(c.SP + 48u);
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 44u);
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 40u);
        c.SP += 56u;
    }
}
