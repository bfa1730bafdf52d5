/*
 * Routines here work on an emulated register file (CpuContext) and a PSMemory image. Arguments and
 * results travel in registers such as A0 and V0, and each routine saves RA and any S registers it
 * uses in a frame taken from SP, restoring them before it returns. Most start from the object
 * pointer stored at a fixed address plus 164, and from its sub-record at offset 144, whose 16-bit
 * field at 114 is a countdown. func_8001AB70 loads that countdown with 150 and func_8001AAA8
 * decrements it once per call. When it reaches zero, func_8001AAA8 asks func_8001AEE4 for a
 * go-ahead and then checks the horizontal distance to a second object, reached through a global
 * pointer at offset 1328; func_8001ACB4 measures the same two positions on three axes.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_dc
{
        /// <summary>
        /// Returns 0 in V0 on every path. If the signed halfword at offset 98 of the current object
        /// is positive, it sets bits 0 and 10 (mask 1025) in the word that the object's offset 128
        /// pointer refers to, and returns. Otherwise it clears flag bits, sets bits 2 and 3 of the
        /// byte at offset 52, and calls func_80046D74 with A0 = 2 and A1 = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AA24(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 98u);
            if ((int)c.V0 <= 0) {
                c.A0 = 4294901760u;
            } else {
                c.A0 = 4294901760u;
                c.V1 = mem.ReadU32(c.A1 + 128u);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = c.V0 | 1025u;
                mem.WriteU32(c.V1, c.V0);
                goto L_8001AA78;
            }
            // A0 becomes 4294901760 | 32767, a mask that clears only bit 15 of the word at offset
            // 84.
            c.A0 = c.A0 | 32767u;
            c.V0 = mem.ReadU32(c.A1 + 80u);
            // 4294965231 is all ones minus 2064, so the AND clears bits 4 and 11 of the word at
            // offset 80 and keeps every other bit.
            c.V1 = 4294965231u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A1 + 80u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 84u);
            c.V1 = mem.ReadU8(c.A1 + 52u);
            c.V0 = c.V0 & c.A0;
            // OR with 12 sets bits 2 and 3; the value is written back as a single byte, so the
            // bytes next to it are not touched.
            c.V1 = c.V1 | 12u;
            c.A0 = 2u;
            mem.WriteU32(c.A1 + 84u, c.V0);
            mem.WriteU8(c.A1 + 52u, (byte)c.V1);
            c.A1 = 1u;
            c.RA = 0x8001aa98;
            MediEvil_game.func_80046D74(c, mem);
L_8001AA78:
            c.RA = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Decrements the countdown at offset 114 of the sub-record, never going below 0, and
        /// returns 0 in V0. S0 holds the reference object found through the global pointer at
        /// offset 1328, and it is saved because it has to survive the call to func_8001AEE4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AAA8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 - 9412u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.A0 = mem.ReadU32(c.V0 + 144u);
            c.S0 = mem.ReadU32(c.V1 + 1328u);
            // The signed read decides the clamp and the unsigned read gives the stored value.
            // Example: 1 becomes 0 and triggers the check below. A value of 0, or any negative
            // halfword, is stored as 0, so once the countdown is at zero the check runs on every
            // call until func_8001AB70 reloads it.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 114u);
            c.V1 = mem.ReadU16(c.A0 + 114u);
            c.V0 = c.V0 - 1u;
            if ((int)c.V0 >= 0) {
                c.V0 = c.V1 - 1u;
            } else {
                c.V0 = c.V1 - 1u;
                c.V0 = 0u;
            }
            mem.WriteU16(c.A0 + 114u, (ushort)c.V0);
            // Shifting left by 16 tests only the low 16 bits just stored and ignores the upper
            // half of the register.
            c.V0 = c.V0 << 16;
            if (c.V0 == 0) {
                c.RA = 0x8001aafc;
                func_8001AEE4(c, mem);
                c.V1 = 1u;
                // Only a result of exactly 1 from func_8001AEE4 goes on; its other result is 0.
                if (c.V0 != c.V1) {
                    c.V0 = 528482304u;
                } else {
                    c.V0 = 528482304u;
                    c.A0 = mem.ReadU32(c.V0 + 164u);
                    c.V0 = mem.ReadU32(c.S0 + 36u);
                    c.V1 = mem.ReadU32(c.A0 + 36u);
                    c.V0 = c.V0 - c.V1;
                    // dx and dz are the differences between the words at offsets 36 and 44 of the
                    // two objects. Each square keeps only its low 32 bits, the part LO holds, so
                    // very large differences wrap.
                    long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)squareX;
                    c.HI = (uint)(squareX >> 32);
                    c.V0 = mem.ReadU32(c.S0 + 44u);
                    c.V1 = mem.ReadU32(c.A0 + 44u);
                    c.A1 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long squareZ = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)squareZ;
                    c.HI = (uint)(squareZ >> 32);
                    // The threshold is 2228224 | 21775 = 2249999, and the unsigned compare lets
                    // the call run when dx² + dz² ≤ 2249999, which is a distance under 1500.
                    // Example: dx = 1200 and dz = 800 give 2080000, which passes.
                    c.V0 = 2228224u;
                    c.V0 = c.V0 | 21775u;
                    c.V1 = c.LO;
                    c.V1 = c.A1 + c.V1;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 20u;
                    } else {
                        c.A0 = 20u;
                        c.A1 = 1u;
                        c.RA = 0x8001ab5c;
                        MediEvil_game.func_80046D74(c, mem);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Works on the current object's record at offset 140 (A3) and its sub-record at offset 144
        /// (S0). The word at A3+24 picks the call. When it is nonzero, func_8004A2E0 runs with A0 =
        /// A3+8, A2 = 10000, A3 = A3+28, A1 taken from offset 112 of the object at offset 8, and
        /// 1025 in the stack slot at SP+16. When it is zero, func_8004A184 runs with the value at
        /// offset 104 instead. Each result is written back to A3+24, and V0 is 0 on every return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AB70(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.V0 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S2);
            mem.WriteU32(c.SP + 24u, c.S0);
            c.A3 = mem.ReadU32(c.V0 + 140u);
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A1 = mem.ReadU32(c.V0 + 8u);
            c.V1 = mem.ReadU32(c.A3 + 24u);
            if (c.V1 != 0) {
                c.A0 = c.A3 + 8u;
            } else {
                c.A0 = c.A3 + 8u;
                c.A2 = 10000u;
                c.A1 = mem.ReadU32(c.A1 + 104u);
                c.A3 = c.A3 + 28u;
                c.RA = 0x8001abb8;
                MediEvil_game.func_8004A184(c, mem);
                // The record pointer is loaded again from memory after the call instead of being
                // kept in an argument register across it.
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V1 = mem.ReadU32(c.V1 + 140u);
                // A nonzero result from func_8004A184 is stored and the routine ends; a zero
                // result leads to the reset below.
                if (c.V0 != 0) {
                    mem.WriteU32(c.V1 + 24u, c.V0);
                    goto L_8001AC80;
                }
                mem.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mem.ReadU32(c.S0);
                c.S2 = 18u;
                // The first word of the sub-record is an index. When it already equals 18, only
                // the countdown reload and the func_80046D74 call below run.
                if (c.V0 == c.S2) {
                    c.V0 = 150u;
                } else {
                    c.V0 = 150u;
                    // The word at offset 4 is passed to func_800A8EB4 and then zeroed, so the same
                    // value is not passed on twice.
                    c.A0 = mem.ReadU32(c.S0 + 4u);
                    c.RA = 0x8001abe8;
                    MediEvil_game.func_800A8EB4(c, mem);
                    c.A1 = 2148466688u;
                    c.V1 = 2148401152u;
                    c.A0 = mem.ReadU32(c.S0);
                    c.V1 = c.V1 - 3324u;
                    mem.WriteU32(c.S0 + 4u, 0u);
                    // The entry address is index * 48 + table base: (i << 1) + i gives 3i, and <<
                    // 4 gives 48i, so for index 2 the entry starts 96 bytes in. func_8001AEE4
                    // reads the same 48-byte table.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    // The signed halfword at entry offset 44 is scaled by 4 to pick a 4-byte slot
                    // off the global block, and bit 0 of that slot's halfword at offset 130 is
                    // then set.
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 44u);
                    c.V1 = mem.ReadU32(c.A1 - 9412u);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU16(c.V1 + 130u);
                    c.A0 = mem.ReadU32(c.S1 + 164u);
                    c.V0 = c.V0 | 1u;
                    mem.WriteU16(c.V1 + 130u, (ushort)c.V0);
                    // Storing 18 makes the check above skip this block the next time func_8004A184
                    // returns zero.
                    mem.WriteU32(c.S0, c.S2);
                    c.V0 = mem.ReadU32(c.A0 + 80u);
                    // 4294963199 clears only bit 12 of the word at offset 80, and 4294967231 below
                    // clears only bit 6 of the word at offset 76.
                    c.V1 = 4294963199u;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 80u, c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 76u);
                    c.V1 = 4294967231u;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 76u, c.V0);
                    c.V0 = 150u;
                }
                // Both paths load the countdown with 150, so func_8001AAA8 needs 150 calls to
                // bring it to 0, and both then call func_80046D74 with A0 = 21 and A1 = 1.
                mem.WriteU16(c.S0 + 114u, (ushort)c.V0);
                c.A0 = 21u;
                c.A1 = 1u;
                c.RA = 0x8001ac64;
                MediEvil_game.func_80046D74(c, mem);
                c.V0 = 0u;
                goto L_8001AC84;
            }
            c.A2 = 10000u;
            c.V0 = 1025u;
            mem.WriteU32(c.SP + 16u, c.V0);
            c.A1 = mem.ReadU32(c.A1 + 112u);
            c.A3 = c.A3 + 28u;
            c.RA = 0x8001ac84;
            MediEvil_game.func_8004A2E0(c, mem);
            c.V1 = mem.ReadU32(c.S1 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 140u);
            mem.WriteU32(c.V1 + 24u, c.V0);
L_8001AC80:
            c.V0 = 0u;
L_8001AC84:
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Sets A1 = 1 and V0 = 0, then restores RA and S0–S2 from the same slots func_8001AB70
        /// uses and releases its 40-byte frame. It must run only while SP points at such a frame,
        /// or the registers are loaded from the wrong addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AC60_dc(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = 1u;
            c.V0 = 0u;
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Takes a mode in A0 (kept in S0) and returns 0 or 1 in V0. It forms the vector from the
        /// current object to the reference object (offsets 36, 40, 44), keeps its components at
        /// SP+16 to SP+24, and dots it with the reference object's signed halfwords at offsets 20,
        /// 26 and 32 into S2. It then calls func_80048758 with A0 = 0, A1 = sub-record + 76, A2 =
        /// object + 16 and A3 = object + 36, and keeps the result in A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001ACB4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V1 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A3 = mem.ReadU32(c.V1 + 164u);
            c.SP = c.SP - 48u;
            mem.WriteU32(c.SP + 32u, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 44u, c.RA);
            mem.WriteU32(c.SP + 40u, c.S2);
            mem.WriteU32(c.SP + 36u, c.S1);
            c.A2 = mem.ReadU32(c.V0 + 1328u);
            c.V0 = mem.ReadU32(c.A3 + 36u);
            c.T0 = mem.ReadU32(c.A2 + 36u);
            c.A1 = mem.ReadU32(c.A3 + 144u);
            c.T0 = c.T0 - c.V0;
            mem.WriteU32(c.SP + 16u, c.T0);
            c.A0 = mem.ReadU32(c.A2 + 40u);
            c.V0 = mem.ReadU32(c.A3 + 40u);
            c.A0 = c.A0 - c.V0;
            mem.WriteU32(c.SP + 20u, c.A0);
            c.V1 = mem.ReadU32(c.A2 + 44u);
            c.V0 = mem.ReadU32(c.A3 + 44u);
            c.V1 = c.V1 - c.V0;
            mem.WriteU32(c.SP + 24u, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20u);
            // Each product keeps only its low 32 bits, and the sum in S2 wraps the same way.
            long productX = (long)(int)c.T0 * (long)(int)c.V0;
            c.LO = (uint)productX;
            c.HI = (uint)(productX >> 32);
            c.T0 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 26u);
            long productY = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)productY;
            c.HI = (uint)(productY >> 32);
            c.A0 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 32u);
            long productZ = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)productZ;
            c.HI = (uint)(productZ >> 32);
            c.S1 = 0u;
            c.A1 = c.A1 + 76u;
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.V0 = c.T0 + c.A0;
            c.A0 = c.S1;
            c.V1 = c.LO;
            c.S2 = c.V0 + c.V1;
            c.RA = 0x8001ad6c;
            MediEvil_game.func_80048758(c, mem);
            c.A1 = c.V0;
            c.V0 = 1u;
            // Mode 1 returns 1 only when the dot product is negative, dx² + dy² + dz² ≤ 999999
            // (983040 | 16959, a distance under 1000), and func_80048758 returned 0. A
            // non-negative dot product returns 0. Example: a dot of -5, a distance of 600 (sum
            // 360000) and a call result of 0 give 1.
            if (c.S0 == c.V0) {
                c.V0 = mem.ReadU32(c.SP + 16u);
                long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareX;
                c.HI = (uint)(squareX >> 32);
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 20u);
                long squareY = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareY;
                c.HI = (uint)(squareY >> 32);
                c.V1 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 24u);
                long squareZ = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareZ;
                c.HI = (uint)(squareZ >> 32);
                c.V0 = c.A0 + c.V1;
                c.T0 = c.LO;
                if ((int)c.S2 >= 0) {
                    c.V1 = c.V0 + c.T0;
                } else {
                    c.V1 = c.V0 + c.T0;
                    c.V0 = 983040u;
                    c.V0 = c.V0 | 16959u;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.S1;
                        goto L_8001AE00;
                    }
                    c.V0 = c.S1;
                    // Unsigned A1 < 1 is 1 exactly when A1 is 0.
                    c.S1 = (uint)(c.A1 < 1u ? 1 : 0);
                }
            } else {
                // Any other mode returns 1 unless the dot product is negative and func_80048758
                // returned 0.
                if ((int)c.S2 < 0) {
                    if (c.A1 == 0u) {
                        c.V0 = c.S1;
                        goto L_8001AE00;
                    }
                    c.V0 = c.S1;
                }
                c.S1 = 1u;
            }
            c.V0 = c.S1;
L_8001AE00:
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S2 = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Branches on the halfword at the start of the block named by the global pointer at offset
        /// -9432. If it is 1, a halfword reached through that block's pointers at offsets 4 and 12
        /// equals 13, and a global word equals 20, it writes 160 to a halfword under the
        /// sub-record's offset 120 pointer and calls func_8004B54C with A0 = 1 and A2 = 3. If
        /// either test fails, it calls func_80048548 with A0 = 35 and A1 = 1. For any other
        /// halfword it only calls func_80047210, with A0 still 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AE04(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = 528482304u;
            c.V0 = 2148466688u;
            c.A1 = mem.ReadU32(c.V0 - 9432u);
            c.V0 = mem.ReadU32(c.V1 + 164u);
            c.A0 = 1u;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V1 = mem.ReadU16(c.A1);
            c.A2 = mem.ReadU32(c.V0 + 144u);
            if (c.V1 == c.A0) {
                c.V0 = mem.ReadU32(c.A1 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 12u);
                c.V1 = mem.ReadU16(c.V0 + 4u);
                c.V0 = 13u;
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V1 = mem.ReadU32(c.V0 - 4564u);
                    c.V0 = 20u;
                    if (c.V1 != c.V0) {
                        c.A1 = 2148466688u;
                    } else {
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 - 10564u;
                        c.V0 = 160u;
                        c.V1 = mem.ReadU32(c.A2 + 120u);
                        c.A2 = 3u;
                        mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                        c.RA = 0x8001ae7c;
                        MediEvil_game.func_8004B54C(c, mem);
                        goto L_8001AEE4;
                    }
                }
                c.A0 = 35u;
                c.A1 = 1u;
                c.RA = 0x8001ae90;
                MediEvil_game.func_80048548(c, mem);
                c.S0 = 528482304u;
                c.A0 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.A0 + 80u);
                // 4294967293 clears only bit 1. The bit is set again after func_80047210 even if
                // it was clear before, and the object pointer is loaded again through S0, the one
                // saved register here.
                c.V1 = 4294967293u;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 80u, c.V0);
                c.RA = 0x8001aeb0;
                // Here A0 holds the object pointer just loaded, not 1.
                MediEvil_game.func_80047210(c, mem);
                c.V1 = mem.ReadU32(c.S0 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 2u;
                mem.WriteU32(c.V1 + 80u, c.V0);
            } else {
                c.RA = 0x8001aed4;
                MediEvil_game.func_80047210(c, mem);
            }
L_8001AEE4:
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Returns in V0 whether the entry for the current index, the word at offset 12 of the
        /// global block, allows the check in func_8001AAA8. Index 18 returns 0 without reading the
        /// table. Otherwise the 48-byte entry must have bit 4 of its first word set, or the result
        /// is 0. With that bit set, indices 3, 7 and 11 return 1 only if func_8005E1DC, given the
        /// entry's signed halfword at offset 44, returns nonzero, and every other index returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AEE4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = mem.ReadU32(c.V0 + 12u);
            c.V0 = 18u;
            if (c.A0 == c.V0) {
                c.V0 = 2148401152u;
            } else {
                c.V0 = 2148401152u;
                c.V0 = c.V0 - 3324u;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // Example: index 5 with a first word of 16 returns 1 at once, while index 7 with
                // the same word goes on to func_8005E1DC.
                c.V0 = c.V0 & 16u;
                if (c.V0 == 0) {
                    c.V0 = 3u;
                } else {
                    c.V0 = 3u;
                    if (c.A0 == c.V0) {
                        c.V0 = 7u;
                    } else {
                        c.V0 = 7u;
                        if (c.A0 == c.V0) {
                            c.V0 = 11u;
                        } else {
                            c.V0 = 11u;
                            if (c.A0 != c.V0) {
                                c.V0 = 1u;
                                goto L_8001AF4E;
                            }
                            c.V0 = 1u;
                        }
                    }
                    c.V1 = 2148401152u;
                    c.V1 = c.V1 - 3324u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 44u);
                    c.RA = 0x8001af68;
                    MediEvil_game.func_8005E1DC(c, mem);
                    if (c.V0 != 0) {
                        c.V0 = 1u;
                        goto L_8001AF4E;
                    }
                    c.V0 = 1u;
                }
            }
            c.V0 = 0u;
L_8001AF4E:
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Forwards to Dispatcher.Call with target 0, passing the register context and memory as
        /// received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001B404(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0u);
        }
        /// <summary>
        /// Same forwarding to Dispatcher.Call with target 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C554(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0u);
        }
}
