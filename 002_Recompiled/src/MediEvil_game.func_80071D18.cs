/*
 * Updates a word in the record at S2, then either hands off to func_80071808 when S6 is non-zero
 * or runs a full pass. That pass moves two 44-byte motion entries toward their targets, builds a
 * transform through several helper calls and loads it into the GTE, and animates a 16-byte vertex
 * array. It then turns the mesh's triangle and quad commands into screen-space, depth-shaded
 * packets. Packets are written at the pointer kept at 528482304 + 16, and each kept packet, plus
 * two 32-byte records, is linked into the list table whose base is at 528482304 + 156.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        #region Explicit Imports
        #endregion

        #region Statically Recompiled Functions

        /// <summary>
        /// All inputs arrive in registers. S2 addresses a record whose words at +156 and +160 are
        /// used, and S6 chooses the early hand-off. S4 and S5 address records read below, and GP
        /// addresses the pointer words at +1136, +1140 and +1504. SP must address a frame of at
        /// least 240 bytes whose words at +200..+236 hold the values restored on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071D18(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; passing any other IMemory makes it throw
            // InvalidCastException.
            PSMemory ram = (PSMemory)m;
            // The word at S2+160 becomes the word at S2+156 minus 8, plus S6*8. For example, 100
            // with S6 = 3 gives 100 - 8 + 24 = 116, and with S6 = 0 gives 92.
            c.V0 = ram.ReadU32(c.S2 + 156u);
            c.V0 = c.V0 - 8u;
            ram.WriteU32(c.S2 + 160u, c.V0);
            c.V0 = ram.ReadU32(c.S2 + 160u);
            c.V1 = c.S6 << 3;
            c.V0 = c.V0 + c.V1;
            // With S6 non-zero the sum is stored and func_80071808 takes over; none of the work
            // below runs, and the saved registers are not restored here.
            if (c.S6 != 0u) {
                ram.WriteU32(c.S2 + 160u, c.V0);
                func_80071808(c, m);
                return;
            }
            ram.WriteU32(c.S2 + 160u, c.V0);
            // S2 now counts motion entries 0 and 1. S3 points at entry 0 (2148466688 + 4232) and
            // S0 eight bytes into it. So S3, S0-4 and S0 are the current X, Y, Z words, and
            // S0+8..S0+16 are the target X, Y, Z. S0+24 is a mode halfword, S0+26 a parameter,
            // S0+28 a clamp and S0+32 a speed word.
            c.S2 = 0u;
            c.V0 = 2148466688u;
            c.S3 = c.V0 + 4232u;
            c.S0 = c.S3 + 8u;
            // Offset words added to each entry's target live at SP+40+16*S2 (+0, +4, +8). Entry 0
            // therefore reads SP+40..48 and entry 1 reads SP+56..64. These stores zero SP+44,
            // SP+48 and all three of entry 1's words.
            ram.WriteU32(c.SP + 44u, 0u);
            ram.WriteU32(c.SP + 48u, 0u);
            ram.WriteU32(c.SP + 56u, 0u);
            ram.WriteU32(c.SP + 60u, 0u);
            ram.WriteU32(c.SP + 64u, 0u);
            // These longs hold full signed 64-bit products; only their low and high 32-bit halves
            // go to LO and HI, and later code reads LO alone.
            long productX, productY, productZ, scaled, stepX, stepY, stepZ;
            while (true) {
                // The loop polls interrupts on every pass, as do all the loops below, so long mesh
                // walks do not hold them off.
                Interrupts.Poll(c, m);
                // A zero mode skips the entry: its position, speed word and mode stay as they
                // were, and only the counters advance.
                c.V0 = ram.ReadU16(c.S0 + 24u);
                if (c.V0 == 0u) {
                    c.V0 = c.S2 << 4;
                } else {
                    c.V0 = c.S2 << 4;
                    c.A1 = c.SP + 40u;
                    c.A1 = c.A1 + c.V0;
                    // Each axis delta is (target + offset - current) arithmetic-shifted right 16.
                    // For example, target 196608, offset 0 and current 65536 give 131072 >> 16 =
                    // 2. The delta is saved at SP+24, SP+28 or SP+32 and its square is taken.
                    c.V0 = ram.ReadU32(c.S0 + 8u);
                    c.V1 = ram.ReadU32(c.A1);
                    c.A0 = ram.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Deltas lie in -32768..32767 after the shift, so each square is at most 2^30.
                    // The three-way sum built below therefore fits in 32 unsigned bits.
                    productX = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)productX;
                    c.HI = (uint)(productX >> 32);
                    ram.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = ram.ReadU32(c.S0 + 12u);
                    c.V1 = ram.ReadU32(c.A1 + 4u);
                    c.A0 = ram.ReadU32(c.S0 - 4u);
                    c.V0 = c.V0 + c.V1;
                    c.A3 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    productY = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)productY;
                    c.HI = (uint)(productY >> 32);
                    ram.WriteU32(c.SP + 28u, c.V0);
                    c.V1 = ram.ReadU32(c.A1 + 8u);
                    c.V0 = ram.ReadU32(c.S0 + 16u);
                    c.A0 = ram.ReadU32(c.S0);
                    c.V0 = c.V0 + c.V1;
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    productZ = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)productZ;
                    c.HI = (uint)(productZ >> 32);
                    ram.WriteU32(c.SP + 32u, c.V0);
                    // A0 is the sum of the three squared deltas; for example, deltas 2, 3 and 6
                    // give 4 + 9 + 36 = 49. It is passed to func_8009B1AC, whose V0 result is kept
                    // in S1 for the mode tests below.
                    c.A0 = c.A3 + c.A2;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 2147950104u;
                    func_8009B1AC(c, m);
                    // func_800A4B9C gets SP+24 as both A0 and A1, so the delta vector is read and
                    // rewritten in place. The step computed further down uses the rewritten
                    // components.
                    c.A0 = c.SP + 24u;
                    c.A1 = c.A0;
                    c.S1 = c.V0;
                    c.RA = 2147950120u;
                    func_800A4B9C(c, m);
                    // The mode halfword is read again after the two calls. It picks the new speed
                    // in A0, and only A0's upper 16 bits scale the step below.
                    c.V1 = ram.ReadU16(c.S0 + 24u);
                    c.V0 = 2u;
                    // Mode 2 divides S1 << 16 by the parameter and keeps the quotient as the
                    // speed.
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        c.V1 = ram.ReadU16(c.S0 + 26u);
                        c.V0 = c.S1 << 16;
                        if (c.V1 != 0u) {
                            // This is an unsigned division. With a zero parameter no division
                            // happens and LO is not updated.
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        // Mode 2 ends when the quotient is at most 65535. For example, S1 = 10
                        // with parameter 20 gives 655360 / 20 = 32768: the entry's current X, Y, Z
                        // are set to its target, the mode is cleared and the speed is 0. S1 = 40
                        // gives 131072, which stays as the speed.
                        c.A0 = c.LO;
                        c.V0 = 65535u;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = ram.ReadU32(c.S0 + 8u);
                            ram.WriteU16(c.S0 + 24u, (ushort)0);
                            ram.WriteU32(c.S3, c.V0);
                            c.V0 = ram.ReadU32(c.S0 + 12u);
                            c.V1 = ram.ReadU32(c.S0 + 16u);
                            c.A0 = 0u;
                            ram.WriteU32(c.S0 - 4u, c.V0);
                            ram.WriteU32(c.S0, c.V1);
                        }
                    } else {
                        // Modes 1 and 3 get their own speed rules; any other non-2 mode leaves A0
                        // at 0, so that entry takes no step this pass.
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = 1u;
                            c.V0 = 3u;
                            // Mode 3 uses parameter << 16 as the speed while S1 is at least the
                            // parameter (unsigned); for example, parameter 5 gives 327680. Once S1
                            // falls below the parameter, the speed is S1 itself and the mode is
                            // cleared.
                            if (c.V1 == c.V0) {
                                c.A0 = 0u;
                                c.V1 = ram.ReadU16(c.S0 + 26u);
                                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.A0 = c.S1;
                                    c.A0 = c.V1 << 16;
                                } else {
                                    c.A0 = c.S1;
                                    ram.WriteU16(c.S0 + 24u, (ushort)0);
                                }
                            } else {
                                // Modes above 3 get speed 0, so the entry does not move this pass.
                                c.A0 = 0u;
                            }
                        } else {
                            c.V0 = 1u;
                            // Mode 1 grows the previous speed word by a factor of (parameter + 1)
                            // / parameter.
                            if (c.V1 == c.V0) {
                                c.A0 = 0u;
                                // A zero speed word restarts at 65536 without scaling. Otherwise
                                // the result is speed * (parameter + 1) / parameter, signed; for
                                // example, 65536 with parameter 3 gives 262144 / 3 = 87381. With a
                                // zero parameter no division happens, and LO keeps the unscaled
                                // product.
                                c.A0 = ram.ReadU32(c.S0 + 32u);
                                if (c.A0 == 0u) {
                                    c.A0 = 65536u;
                                } else {
                                    c.V0 = ram.ReadU16(c.S0 + 26u);
                                    c.V1 = c.V0 + 1u;
                                    scaled = (long)(int)c.A0 * (long)(int)c.V1;
                                    c.LO = (uint)scaled;
                                    c.HI = (uint)(scaled >> 32);
                                    c.V1 = c.LO;
                                    if (c.V0 != 0u) {
                                        // C# integer division throws OverflowException for
                                        // int.MinValue / -1, so that pair is handled first and
                                        // yields LO = 2147483648 and HI = 0.
                                        if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        } else {
                                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                                        }
                                    }
                                    c.A0 = c.LO;
                                }
                                // Mode 1 is cleared once S1 << 16 is below the grown speed
                                // (unsigned compare). The grown speed is still applied on this
                                // pass.
                                c.V0 = c.S1 << 16;
                                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    ram.WriteU16(c.S0 + 24u, (ushort)0);
                                }
                            } else {
                                // A mode of 0 at this point gets speed 0.
                                c.A0 = 0u;
                            }
                        }
                    }
                    // The upper 16 bits of the speed are capped at the clamp halfword. If clamp <
                    // A0 >> 16 (signed), A0 becomes clamp << 16; for example, speed 327680 with
                    // clamp 3 becomes 196608. The result is stored as the entry's speed word,
                    // which mode 1 grows on the next pass.
                    c.V1 = ram.ReadU16(c.S0 + 28u);
                    c.V0 = (uint)((int)c.A0 >> 16);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = c.V1 << 16;
                    }
                    ram.WriteU32(c.S0 + 32u, c.A0);
                    // Each rewritten delta component is multiplied by the speed's upper 16 bits
                    // (signed, low 32 bits kept), then shifted left 4. For example, component 2048
                    // at speed 2 gives 4096 << 4 = 65536.
                    c.V0 = ram.ReadU32(c.SP + 24u);
                    c.V1 = (uint)((int)c.A0 >> 16);
                    stepX = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)stepX;
                    c.HI = (uint)(stepX >> 32);
                    c.A3 = c.LO;
                    c.V0 = ram.ReadU32(c.SP + 28u);
                    stepY = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)stepY;
                    c.HI = (uint)(stepY >> 32);
                    c.A0 = c.LO;
                    c.V0 = ram.ReadU32(c.SP + 32u);
                    stepZ = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)stepZ;
                    c.HI = (uint)(stepZ >> 32);
                    c.V1 = c.A3 << 4;
                    c.V0 = c.A0 << 4;
                    ram.WriteU32(c.SP + 24u, c.V1);
                    ram.WriteU32(c.SP + 28u, c.V0);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 4;
                    ram.WriteU32(c.SP + 32u, c.V0);
                    // The three steps are added to current X, Y and Z. After a mode 2 snap the
                    // speed is 0, so the step is 0 and the snapped position stands.
                    c.V0 = ram.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    ram.WriteU32(c.S3, c.V0);
                    c.V0 = ram.ReadU32(c.S0 - 4u);
                    c.V1 = ram.ReadU32(c.SP + 28u);
                    c.V0 = c.V0 + c.V1;
                    ram.WriteU32(c.S0 - 4u, c.V0);
                    c.V0 = ram.ReadU32(c.S0);
                    c.V1 = ram.ReadU32(c.SP + 32u);
                    c.V0 = c.V0 + c.V1;
                    ram.WriteU32(c.S0, c.V0);
                }
                // Both S0 and S3 advance 44 bytes per entry, and the loop body runs only for S2 =
                // 0 and 1.
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 44u;
                c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S3 = c.S3 + 44u;
            }
            c.S3 = c.S3 + 44u;
            // SP+16 receives the halfwords at S4+2, S4+6 and S4+10, each kept to its low 12 bits
            // (0..4095; for example, 4100 becomes 4 and -1 becomes 4095). func_800A7A3C then gets
            // SP+16 in A0 and SP+72 in A1.
            c.A0 = c.SP + 16u;
            c.V0 = (uint)(short)ram.ReadU16(c.S4 + 2u);
            c.A1 = c.SP + 72u;
            c.V0 = c.V0 & 4095u;
            ram.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)(short)ram.ReadU16(c.S4 + 6u);
            c.V1 = (uint)(short)ram.ReadU16(c.S4 + 10u);
            c.V0 = c.V0 & 4095u;
            c.V1 = c.V1 & 4095u;
            ram.WriteU16(c.SP + 18u, (ushort)c.V0);
            ram.WriteU16(c.SP + 20u, (ushort)c.V1);
            c.RA = 2147950588u;
            func_800A7A3C(c, m);
            // A2 holds the word at GP+1504, and its field at +124 points to a record P. P's
            // halfwords build a new vector at SP+16, replacing the one just given to
            // func_800A7A3C.
            c.A2 = ram.ReadU32(c.GP + 1504u);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.A0 = ram.ReadU16(c.V0 + 16u);
            // P+16, P+22 and P+28 are each sign-extended and multiplied by (the signed halfword at
            // S5+10) + 1000. For example, 4096 with S5+10 = 0 gives 4096000, and with S5+10 = 24
            // gives 4194304.
            c.V0 = (uint)(short)ram.ReadU16(c.S5 + 10u);
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000u;
            long scaleX = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)scaleX;
            c.HI = (uint)(scaleX >> 32);
            ram.WriteU16(c.SP + 16u, (ushort)c.A0);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.A0 = ram.ReadU16(c.V0 + 22u);
            c.V0 = (uint)(short)ram.ReadU16(c.S5 + 10u);
            c.V1 = c.A0 << 16;
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000u;
            long scaleY = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)scaleY;
            c.HI = (uint)(scaleY >> 32);
            ram.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.A0 = ram.ReadU16(c.V0 + 28u);
            c.V0 = (uint)(short)ram.ReadU16(c.S5 + 10u);
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000u;
            long scaleZ = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)scaleZ;
            c.HI = (uint)(scaleZ >> 32);
            ram.WriteU16(c.SP + 20u, (ushort)c.A0);
            // The three products are arithmetic-shifted right 12 and stored as halfwords. The
            // example values give 1000 and 1024.
            c.V1 = (uint)((int)c.A3 >> 12);
            c.A0 = (uint)((int)c.A1 >> 12);
            ram.WriteU16(c.SP + 16u, (ushort)c.V1);
            ram.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            ram.WriteU16(c.SP + 20u, (ushort)c.A1);
            // The halfwords at P+32, P+36 and P+40 are then added, and those at P+116, P+120 and
            // P+124 subtracted, per axis. Each result wraps to 16 bits when stored.
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.V0 = ram.ReadU16(c.V0 + 32u);
            c.V1 = c.V1 + c.V0;
            ram.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.V0 = ram.ReadU16(c.V0 + 36u);
            c.A0 = c.A0 + c.V0;
            ram.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.V0 = ram.ReadU16(c.V0 + 40u);
            c.A1 = c.A1 + c.V0;
            ram.WriteU16(c.SP + 20u, (ushort)c.A1);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.V0 = ram.ReadU16(c.V0 + 116u);
            c.V1 = c.V1 - c.V0;
            ram.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.V0 = ram.ReadU16(c.V0 + 120u);
            c.A0 = c.A0 - c.V0;
            ram.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = ram.ReadU32(c.A2 + 124u);
            c.V0 = ram.ReadU16(c.V0 + 124u);
            c.A1 = c.A1 - c.V0;
            ram.WriteU16(c.SP + 20u, (ushort)c.A1);
            // Bit 21 (2097152) of the word at +20 in the record at GP+1136 decides whether
            // func_800A4F4C is also applied to SP+160. Both paths first call func_800A45E8 with
            // the word at GP+1140 plus 16 and SP+160.
            c.V0 = ram.ReadU32(c.GP + 1136u);
            c.V0 = ram.ReadU32(c.V0 + 20u);
            c.V1 = 2097152u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.S0 = c.SP + 160u;
                c.A0 = ram.ReadU32(c.GP + 1140u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16u;
                c.RA = 2147950968u;
                func_800A45E8(c, m);
                c.A0 = c.S0;
            } else {
                c.S0 = c.SP + 160u;
                c.A0 = ram.ReadU32(c.GP + 1140u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16u;
                c.RA = 2147950928u;
                func_800A45E8(c, m);
                c.A0 = ram.ReadU32(c.GP + 1136u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 116u;
                c.RA = 2147950944u;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
            }
            // func_800A4880 gets SP+160, the vector at SP+16 and SP+92. SP+92 is the sixth word of
            // the 32-byte block at SP+72 that is loaded into GTE control registers below.
            c.A1 = c.SP + 16u;
            c.A2 = c.SP + 92u;
            c.RA = 2147950984u;
            func_800A4880(c, m);
            c.S1 = c.SP + 72u;
            c.A0 = c.S1;
            c.S0 = c.SP + 104u;
            c.A1 = c.S0;
            // The words at S5 and S5+4, minus entry 1's offsets at SP+56 and SP+60 (zeroed above),
            // are arithmetic-shifted right 16 and added to SP+92 and SP+96. For example, 327680
            // with a zero offset adds 5.
            c.A2 = ram.ReadU32(c.S5);
            c.V0 = ram.ReadU32(c.SP + 56u);
            c.V1 = ram.ReadU32(c.S5 + 4u);
            c.A3 = ram.ReadU32(c.SP + 60u);
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = ram.ReadU32(c.SP + 92u);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            ram.WriteU32(c.SP + 92u, c.V0);
            c.V0 = ram.ReadU32(c.SP + 96u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.SP + 96u, c.V0);
            // func_800A45E8 runs again, this time with SP+72 in A0 and SP+104 in A1.
            c.RA = 2147951060u;
            func_800A45E8(c, m);
            // The flag word is read again from memory. When the bit is clear, func_800A4E3C gets
            // the word at GP+1504 plus 128 as A0; when set, it gets the GP+1136 record plus 116.
            // A1 is SP+104 and A2 is SP+72 on both paths.
            c.A0 = ram.ReadU32(c.GP + 1136u);
            c.V0 = ram.ReadU32(c.A0 + 20u);
            c.V1 = 2097152u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.A0 = c.A0 + 116u;
                c.A1 = c.S0;
                c.A0 = ram.ReadU32(c.GP + 1504u);
                c.A2 = c.S1;
                c.A0 = c.A0 + 128u;
            } else {
                c.A0 = c.A0 + 116u;
                c.A1 = c.S0;
                c.A2 = c.S1;
            }
            c.S2 = 0u;
            c.RA = 2147951124u;
            func_800A4E3C(c, m);
            // The eight words at SP+72..SP+100 go into GTE control registers 0 to 7. These hold
            // the rotation matrix (0-4) and translation vector (5-7) that the RTPT and RTPS
            // transforms below apply.
            c.V0 = c.SP + 72u;
            c.T4 = ram.ReadU32(c.V0);
            c.T5 = ram.ReadU32(c.V0 + 4u);
            Gte.WriteControl(0, c.T4, 2147951136u);
            Gte.WriteControl(1, c.T5, 2147951140u);
            c.T4 = ram.ReadU32(c.V0 + 8u);
            c.T5 = ram.ReadU32(c.V0 + 12u);
            c.T6 = ram.ReadU32(c.V0 + 16u);
            Gte.WriteControl(2, c.T4, 2147951156u);
            Gte.WriteControl(3, c.T5, 2147951160u);
            Gte.WriteControl(4, c.T6, 2147951164u);
            c.T4 = ram.ReadU32(c.V0 + 20u);
            c.T5 = ram.ReadU32(c.V0 + 24u);
            Gte.WriteControl(5, c.T4, 2147951176u);
            c.T6 = ram.ReadU32(c.V0 + 28u);
            Gte.WriteControl(6, c.T5, 2147951184u);
            Gte.WriteControl(7, c.T6, 2147951188u);
            // B is 2148466688 + 4060, and its word at +4 points to a mesh header H. The word at
            // H+12 points to a pointer to the source coordinates. The halfword at H+4 is the
            // vertex count, and the word at B+20 points to the 16-byte vertex records.
            c.V0 = 2148466688u;
            c.A0 = c.V0 + 4060u;
            c.A1 = ram.ReadU32(c.A0 + 4u);
            c.V0 = ram.ReadU32(c.A1 + 12u);
            // The words at B+260 and B+264 are used below to offset and cap depths: the first is
            // kept at SP+192, the second in S5.
            c.S7 = ram.ReadU32(c.A0 + 260u);
            c.V1 = ram.ReadU32(c.V0);
            ram.WriteU32(c.SP + 192u, c.S7);
            c.S5 = ram.ReadU32(c.A0 + 264u);
            c.T8 = ram.ReadU16(c.A1 + 4u);
            c.S3 = ram.ReadU32(c.A0 + 20u);
            if (c.T8 == 0u) {
                c.V0 = 2148401152u;
            } else {
                // T1 addresses a table of words indexed by each record's halfword at +0 times 4.
                // A3 is the cap minus the offset, and it is the divisor for every record's scale.
                c.V0 = 2148401152u;
                c.T1 = c.V0 - 11048u;
                c.S7 = ram.ReadU32(c.SP + 192u);
                c.T0 = c.A0;
                c.A1 = c.S3 + 4u;
                c.A2 = c.V1;
                c.A3 = c.S5 - c.S7;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each record gets a fresh copy of its source coordinates: the source word
                    // goes to +8 and the source halfword at +4 goes to +12. Sources are 8 bytes
                    // apart.
                    c.V0 = ram.ReadU32(c.A2);
                    ram.WriteU32(c.A1 + 4u, c.V0);
                    c.V0 = ram.ReadU16(c.A2 + 4u);
                    ram.WriteU16(c.A1 + 8u, (ushort)c.V0);
                    // The record's halfword at +0 picks a table word w. The shifts compute w * 3,
                    // * 8, + w and * 2, that is w * 50, and A0 = (w * 50) >> 16; for example, w =
                    // 65536 gives 50.
                    c.V0 = ram.ReadU16(c.S3);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = ram.ReadU32(c.V0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    // The record's word at +4 becomes ((A0 * 4 + 255) << 16) / (cap - offset),
                    // signed. For example, A0 = 50 and a span of 4096 give (455 * 65536) / 4096 =
                    // 7280. A zero span skips the division, leaving LO as it was.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + 255u;
                    c.V0 = c.V0 << 16;
                    if (c.A3 != 0u) {
                        // This guards the int.MinValue / -1 pair, which would throw
                        // OverflowException in C#; it gives LO = 2147483648 and HI = 0 instead.
                        if (c.V0 == 2147483648u && c.A3 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A3);
                            c.HI = (uint)((int)c.V0 % (int)c.A3);
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 = c.S2 + 1u;
                    // A0 is added to the halfword at +10, the upper half of the word just copied
                    // to +8. Because the copy comes first, the displacement is applied afresh each
                    // pass rather than accumulating.
                    c.V1 = ram.ReadU16(c.A1 + 6u);
                    c.A2 = c.A2 + 8u;
                    c.V1 = c.V1 + c.A0;
                    ram.WriteU16(c.A1 + 6u, (ushort)c.V1);
                    ram.WriteU32(c.A1, c.V0);
                    // The halfword at +0 advances by the halfword at B+276 and wraps modulo 64;
                    // for example, 60 + 6 gives 2.
                    c.V0 = ram.ReadU16(c.S3);
                    c.V1 = ram.ReadU16(c.T0 + 276u);
                    c.A1 = c.A1 + 16u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 63u;
                    ram.WriteU16(c.S3, (ushort)c.V0);
                    // The loop runs once per record, while S2 is below the count; a zero count
                    // skips the whole block.
                    c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 16u;
                }
                c.S3 = c.S3 + 16u;
            }
            // T2 is the packet write pointer read from 528482304 + 16. S2 walks one word per
            // primitive starting at the word in B+16. T8 is the primitive count from H+8, and T7
            // is the command stream from H+16.
            c.V0 = 2148466688u;
            c.V1 = c.V0 + 4060u;
            c.T2 = 528482304u;
            c.T2 = ram.ReadU32(c.T2 + 16u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.S2 = ram.ReadU32(c.V1 + 16u);
            c.T8 = ram.ReadU16(c.V0 + 8u);
            c.T7 = ram.ReadU32(c.V0 + 16u);
            if (c.T8 == 0u) {
                c.S6 = c.V1;
            } else {
                c.S6 = c.V1;
                c.T9 = c.SP + 136u;
                // S1 masks the low 24 bits (16711680 | 65535 = 16777215) and FP the top 8 bits.
                // Together they splice list links into packet tag words.
                c.S1 = 16711680u;
                c.S1 = c.S1 | 65535u;
                c.FP = 4278190080u;
                do {
                    Interrupts.Poll(c, m);
                    // Each command starts with a signed halfword type and a halfword count. Type 4
                    // is a run of three-vertex records and type 5 a run of four-vertex records,
                    // both following a 4-byte header.
                    c.A0 = ram.ReadU16(c.T7 + 2u);
                    c.V0 = ram.ReadU16(c.T7);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = 4u;
                    if (c.V1 == c.V0) {
                        c.T7 = c.T7 + 4u;
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // T8 drops by the run length. S4 counts down from count - 1 as a
                        // sign-extended halfword, so a count of 0 gives -1 and the run is skipped.
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7) {
                            c.T3 = c.T2;
                        } else {
                            // T3 is the packet being filled (28 bytes per triangle) and A1 points
                            // 7 bytes into it. A1+1 and A1+3 are corner 0's X and Y, A1+9 and
                            // A1+11 corner 1's, and A1+17 and A1+19 corner 2's.
                            c.T3 = c.T2;
                            c.T6 = c.T7 + 4u;
                            c.A1 = c.T2 + 7u;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // A 16-byte triangle record holds vertex indices at +0, +2 and +4.
                                // Each index times 16 addresses a vertex record whose words at +8
                                // and +12 are fed to the GTE.
                                c.V0 = ram.ReadU16(c.T7);
                                c.A0 = ram.ReadU32(c.S6 + 20u);
                                c.V1 = ram.ReadU16(c.T6 - 2u);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A0 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A0 + c.V1;
                                c.V0 = ram.ReadU16(c.T6);
                                c.V1 = c.T4 + 8u;
                                c.V0 = c.V0 << 4;
                                c.T5 = c.A0 + c.V0;
                                c.A0 = c.S3 + 8u;
                                c.V0 = c.T5 + 8u;
                                uint vxy0 = ram.ReadU32(c.A0);
                                Gte.Write(0, vxy0);
                                uint vz0 = ram.ReadU32(c.A0 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = ram.ReadU32(c.V1);
                                Gte.Write(2, vxy1);
                                uint vz1 = ram.ReadU32(c.V1 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = ram.ReadU32(c.V0);
                                Gte.Write(4, vxy2);
                                uint vz2 = ram.ReadU32(c.V0 + 4u);
                                Gte.Write(5, vz2);
                                // RTPT transforms all three vertices with the loaded matrix and
                                // translation. The screen XY values come back in data registers
                                // 12-14 and the depths in 17-19.
                                Gte.Rtpt(12, false);
                                // The primitive's flag word picks the list slot in A0 (1 when the
                                // flag is 1, else 2) and the colour mask in T0 (B+268 for slot 1,
                                // B+272 otherwise).
                                c.V1 = ram.ReadU32(c.S2);
                                c.V0 = 1u;
                                if (c.V1 != c.V0) {
                                    c.A0 = 2u;
                                    c.T0 = c.S6 + 272u;
                                } else {
                                    c.A0 = 2u;
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 268u;
                                }
                                uint sxy0 = Gte.Read(12);
                                ram.WriteU32(c.T3 + 8u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                ram.WriteU32(c.T3 + 16u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                ram.WriteU32(c.T3 + 24u, sxy2);
                                // The triangle is dropped if all three X are negative, or all
                                // three X are at or above the signed limit at 528482304 + 152. The
                                // same tests apply to Y, with the limit at 528482304 + 154. One
                                // corner inside any bound keeps it. After the negative test
                                // passes, V0 is reloaded with corner 0's coordinate so the limit
                                // test starts from it.
                                bool visible = true;
                                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 1u);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 9u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 17u);
                                        visible = (int)c.V0 >= 0;
                                    }
                                    if (visible) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 1u);
                                    }
                                }
                                // Compares are signed; for example, with a limit of 320, X values
                                // 330, 400 and 500 drop the triangle, while 330, 10 and 500 keep
                                // it.
                                if (visible) {
                                    c.V1 = 528482304u;
                                    c.V1 = (uint)(short)ram.ReadU16(c.V1 + 152u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 9u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 17u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            visible = c.V0 != 0u;
                                        }
                                    }
                                }
                                if (visible) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 3u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 11u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 19u);
                                            visible = (int)c.V0 >= 0;
                                        }
                                        if (visible) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 3u);
                                        }
                                    }
                                }
                                if (visible) {
                                    c.V1 = 528482304u;
                                    c.V1 = (uint)(short)ram.ReadU16(c.V1 + 154u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            visible = c.V0 != 0u;
                                        }
                                    }
                                }
                                if (visible) {
                                    // The depths from SZ1-SZ3 are stored at SP+136..144. Each is
                                    // then reduced by the offset at SP+192 and clamped to 0..cap
                                    // (S5). For example, with offset 1000 and cap 3000, a depth of
                                    // 5000 gives 3000 and a depth of 800 gives 0.
                                    uint sz1 = Gte.Read(17);
                                    ram.WriteU32(c.T9, sz1);
                                    uint sz2 = Gte.Read(18);
                                    ram.WriteU32(c.T9 + 4u, sz2);
                                    uint sz3 = Gte.Read(19);
                                    ram.WriteU32(c.T9 + 8u, sz3);
                                    c.S0 = 2u;
                                    c.V1 = c.T9 + 8u;
                                    // The loop walks from SP+144 down to SP+136: three passes as
                                    // S0 runs 2, 1, 0 and stops at -1.
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = ram.ReadU32(c.V1);
                                        c.S7 = ram.ReadU32(c.SP + 192u);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0) {
                                            ram.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0u) {
                                                ram.WriteU32(c.V1, c.S5);
                                            }
                                        } else {
                                            ram.WriteU32(c.V1, c.V0);
                                            ram.WriteU32(c.V1, 0u);
                                        }
                                        c.S0 = c.S0 - 1u;
                                        if ((int)c.S0 < 0) {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4u;
                                    }
                                    c.V1 = c.V1 - 4u;
                                    // Each corner's shade is (vertex word at +4) * (clamped
                                    // depth), low 32 bits shifted right 16 unsigned and capped at
                                    // 255. For example, 7280 * 1000 = 7280000 gives 111, while
                                    // depth 3000 gives 333, capped to 255.
                                    c.V1 = ram.ReadU32(c.S3 + 4u);
                                    c.V0 = ram.ReadU32(c.SP + 136u);
                                    long shade0 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)shade0;
                                    c.HI = (uint)(shade0 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 255u;
                                    }
                                    // The byte at B+278 is XORed into every shade. At 0 the shades
                                    // are unchanged; at 255 each is inverted, so 111 becomes 144.
                                    // The three results go to SP+152, SP+153 and SP+154.
                                    c.A3 = ram.ReadU8(c.S6 + 278u);
                                    c.V0 = ram.ReadU32(c.SP + 140u);
                                    ram.WriteU8(c.SP + 152u, (byte)c.V1);
                                    c.T1 = c.V1 ^ c.A3;
                                    ram.WriteU8(c.SP + 152u, (byte)c.T1);
                                    c.V1 = ram.ReadU32(c.T4 + 4u);
                                    long shade1 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)shade1;
                                    c.HI = (uint)(shade1 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.A2 = c.V1 ^ c.A3;
                                    } else {
                                        c.A2 = c.V1 ^ c.A3;
                                        c.V1 = 255u;
                                        c.A2 = c.V1 ^ c.A3;
                                    }
                                    ram.WriteU8(c.SP + 153u, (byte)c.A2);
                                    c.V1 = ram.ReadU32(c.T5 + 4u);
                                    c.V0 = ram.ReadU32(c.SP + 144u);
                                    long shade2 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)shade2;
                                    c.HI = (uint)(shade2 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.V1 = c.V1 ^ c.A3;
                                    } else {
                                        c.V1 = c.V1 ^ c.A3;
                                        c.V1 = 255u;
                                        c.V1 = c.V1 ^ c.A3;
                                    }
                                    // The triangle is also dropped when all three XORed shades are
                                    // zero.
                                    c.V0 = c.T1 & 255u;
                                    if (c.V0 != 0u) {
                                        ram.WriteU8(c.SP + 154u, (byte)c.V1);
                                    } else {
                                        ram.WriteU8(c.SP + 154u, (byte)c.V1);
                                        c.V0 = c.A2 & 255u;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.V1 & 255u;
                                        } else {
                                            c.V0 = c.V1 & 255u;
                                            visible = c.V0 != 0u;
                                        }
                                    }
                                }
                                if (visible) {
                                    // Each corner's colour bytes are its shade ANDed with the
                                    // three mask bytes at T0. They are written at packet offsets
                                    // +4..+6, +12..+14 and +20..+22.
                                    c.V0 = ram.ReadU8(c.SP + 152u);
                                    c.V1 = ram.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 - 3u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 152u);
                                    c.V1 = ram.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 - 2u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 152u);
                                    c.V1 = ram.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 - 1u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 153u);
                                    c.V1 = ram.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 + 5u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 153u);
                                    c.V1 = ram.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 + 6u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 153u);
                                    c.V1 = ram.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 + 7u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 154u);
                                    c.V1 = ram.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 + 13u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 154u);
                                    c.V1 = ram.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 + 14u, (byte)c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 154u);
                                    c.V1 = ram.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    ram.WriteU8(c.A1 + 15u, (byte)c.V0);
                                    // The packet is pushed onto the head of list slot A0 in the
                                    // table whose base is at 528482304 + 156. Its tag keeps its
                                    // top byte and takes the slot's old low 24 bits, and the
                                    // slot's low 24 bits become the packet address, so the last
                                    // push is first in the chain.
                                    c.V0 = 528482304u;
                                    c.V0 = ram.ReadU32(c.V0 + 156u);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = ram.ReadU32(c.T3);
                                    c.V1 = ram.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    ram.WriteU32(c.T3, c.V0);
                                    c.V0 = ram.ReadU32(c.A0);
                                    // T3 moves past the 28-byte packet, and the header writes use
                                    // A1, still 7 bytes into the finished packet: byte +3 gets 6
                                    // and byte +7 gets 50. A dropped triangle leaves T3 and A1 in
                                    // place, so its space is reused by the next one.
                                    c.T3 = c.T3 + 28u;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    ram.WriteU32(c.A0, c.V0);
                                    c.V0 = 6u;
                                    ram.WriteU8(c.A1 - 4u, (byte)c.V0);
                                    c.V0 = 50u;
                                    ram.WriteU8(c.A1, (byte)c.V0);
                                    c.A1 = c.A1 + 28u;
                                }
                                // Triangle records are 16 bytes. The flag pointer S2 moves 4 bytes
                                // for every record, whether it was drawn or not.
                                c.T6 = c.T6 + 16u;
                                c.T7 = c.T7 + 16u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = uint.MaxValue;
                                // The run stops after the pass where S4, as a signed halfword,
                                // reaches -1. A run of 3 makes passes at S4 = 2, 1 and 0.
                                if (c.V0 == c.S7) {
                                    break;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                        // T2 takes the advanced write pointer so the next run writes after these
                        // packets.
                        c.T2 = c.T3;
                    } else {
                        // The 4-byte header is skipped here before the type is compared with 5.
                        c.T7 = c.T7 + 4u;
                        c.V0 = 5u;
                        if (c.V1 == c.V0) {
                            c.V0 = c.A0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.T8 = c.T8 - c.V0;
                            c.V0 = c.A0 - 1u;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = uint.MaxValue;
                            if (c.V0 == c.S7) {
                                c.T3 = c.T2;
                            } else {
                                // Quad packets are 36 bytes, with A2 pointing 7 bytes in. The
                                // corner coordinates sit at A2+1/+3, +9/+11, +17/+19 and +25/+27.
                                c.T3 = c.T2;
                                c.T6 = c.T7 + 6u;
                                c.A2 = c.T2 + 7u;
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    // A 20-byte quad record has indices at +0, +2, +4 and +6. RTPT
                                    // is fed the vertices from +0, +2 and +6, and RTPS the one
                                    // from +4. So the index at +6 becomes packet corner 2 and the
                                    // index at +4 becomes corner 3.
                                    c.V0 = ram.ReadU16(c.T7);
                                    c.A1 = ram.ReadU32(c.S6 + 20u);
                                    c.V1 = ram.ReadU16(c.T6 - 4u);
                                    c.A0 = ram.ReadU16(c.T6 - 2u);
                                    c.V0 = c.V0 << 4;
                                    c.S3 = c.A1 + c.V0;
                                    c.V1 = c.V1 << 4;
                                    c.T4 = c.A1 + c.V1;
                                    c.A0 = c.A0 << 4;
                                    c.T5 = c.A1 + c.A0;
                                    c.A0 = c.S3 + 8u;
                                    c.V0 = ram.ReadU16(c.T6);
                                    c.V1 = c.T4 + 8u;
                                    c.V0 = c.V0 << 4;
                                    c.A1 = c.A1 + c.V0;
                                    c.V0 = c.A1 + 8u;
                                    uint quadVxy0 = ram.ReadU32(c.A0);
                                    Gte.Write(0, quadVxy0);
                                    uint quadVz0 = ram.ReadU32(c.A0 + 4u);
                                    Gte.Write(1, quadVz0);
                                    uint quadVxy1 = ram.ReadU32(c.V1);
                                    Gte.Write(2, quadVxy1);
                                    uint quadVz1 = ram.ReadU32(c.V1 + 4u);
                                    Gte.Write(3, quadVz1);
                                    uint quadVxy2 = ram.ReadU32(c.V0);
                                    Gte.Write(4, quadVxy2);
                                    uint quadVz2 = ram.ReadU32(c.V0 + 4u);
                                    Gte.Write(5, quadVz2);
                                    Gte.Rtpt(12, false);
                                    c.V1 = ram.ReadU32(c.S2);
                                    c.V0 = 1u;
                                    if (c.V1 != c.V0) {
                                        c.A0 = 2u;
                                        c.T0 = c.S6 + 272u;
                                    } else {
                                        c.A0 = 2u;
                                        c.A0 = c.V0;
                                        c.T0 = c.S6 + 268u;
                                    }
                                    // Corners 0-2 must be read before RTPS. RTPS pushes the screen
                                    // XY queue, so afterwards register 14 holds corner 3.
                                    uint quadSxy0 = Gte.Read(12);
                                    ram.WriteU32(c.T3 + 8u, quadSxy0);
                                    uint quadSxy1 = Gte.Read(13);
                                    ram.WriteU32(c.T3 + 16u, quadSxy1);
                                    uint quadSxy2 = Gte.Read(14);
                                    ram.WriteU32(c.T3 + 24u, quadSxy2);
                                    c.V0 = c.T5 + 8u;
                                    uint quadVxy3 = ram.ReadU32(c.V0);
                                    Gte.Write(0, quadVxy3);
                                    uint quadVz3 = ram.ReadU32(c.V0 + 4u);
                                    Gte.Write(1, quadVz3);
                                    // After RTPS the depth queue holds all four corners in order,
                                    // so registers 16-19 give corner 0 to corner 3 depths at
                                    // SP+136..148.
                                    Gte.Rtps(12, false);
                                    c.V0 = c.T3 + 32u;
                                    uint quadSxy3 = Gte.Read(14);
                                    ram.WriteU32(c.V0, quadSxy3);
                                    uint quadSz0 = Gte.Read(16);
                                    ram.WriteU32(c.T9, quadSz0);
                                    uint quadSz1 = Gte.Read(17);
                                    ram.WriteU32(c.T9 + 4u, quadSz1);
                                    uint quadSz2 = Gte.Read(18);
                                    ram.WriteU32(c.T9 + 8u, quadSz2);
                                    uint quadSz3 = Gte.Read(19);
                                    ram.WriteU32(c.T9 + 12u, quadSz3);
                                    // The quad is kept unless all four X are negative, all four
                                    // reach the X limit, all four Y are negative or all four reach
                                    // the Y limit; the tests match the triangle ones.
                                    bool visible = true;
                                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 1u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 9u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 17u);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 25u);
                                                visible = (int)c.V0 >= 0;
                                            }
                                        }
                                        if (visible) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 1u);
                                        }
                                    }
                                    if (visible) {
                                        c.V1 = 528482304u;
                                        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 152u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 9u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 17u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0u) {
                                                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 25u);
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    visible = c.V0 != 0u;
                                                }
                                            }
                                        }
                                    }
                                    if (visible) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 3u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 11u);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 19u);
                                                if ((int)c.V0 < 0) {
                                                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 27u);
                                                    visible = (int)c.V0 >= 0;
                                                }
                                            }
                                            if (visible) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 3u);
                                            }
                                        }
                                    }
                                    // S0 = 3 is set on both paths because it drives the four-pass
                                    // depth clamp below.
                                    if (visible) {
                                        c.V1 = 528482304u;
                                        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 154u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.S0 = 3u;
                                        } else {
                                            c.S0 = 3u;
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 11u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 19u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0u) {
                                                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 27u);
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    visible = c.V0 != 0u;
                                                }
                                            }
                                        }
                                    }
                                    // The four depths are offset and clamped as for triangles,
                                    // walking down from SP+148 as S0 runs 3, 2, 1, 0.
                                    if (visible) {
                                        c.V1 = c.T9 + 12u;
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            c.V0 = ram.ReadU32(c.V1);
                                            c.S7 = ram.ReadU32(c.SP + 192u);
                                            c.V0 = c.V0 - c.S7;
                                            if ((int)c.V0 >= 0) {
                                                ram.WriteU32(c.V1, c.V0);
                                                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                                if (c.V0 != 0u) {
                                                    ram.WriteU32(c.V1, c.S5);
                                                }
                                            } else {
                                                ram.WriteU32(c.V1, c.V0);
                                                ram.WriteU32(c.V1, 0u);
                                            }
                                            c.S0 = c.S0 - 1u;
                                            if ((int)c.S0 < 0) {
                                                break;
                                            }
                                            c.V1 = c.V1 - 4u;
                                        }
                                        c.V1 = c.V1 - 4u;
                                        // The shades for corners 0-3 use the vertex words at +4 of
                                        // the +0, +2, +6 and +4 records, matching packet order,
                                        // and land at SP+152..155. T2 serves as a temporary here
                                        // because T3 holds the write pointer.
                                        c.V1 = ram.ReadU32(c.S3 + 4u);
                                        c.V0 = ram.ReadU32(c.SP + 136u);
                                        long quadShade0 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)quadShade0;
                                        c.HI = (uint)(quadShade0 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V1 = 255u;
                                        }
                                        c.A3 = ram.ReadU8(c.S6 + 278u);
                                        c.V0 = ram.ReadU32(c.SP + 140u);
                                        ram.WriteU8(c.SP + 152u, (byte)c.V1);
                                        c.T2 = c.V1 ^ c.A3;
                                        ram.WriteU8(c.SP + 152u, (byte)c.T2);
                                        c.V1 = ram.ReadU32(c.T4 + 4u);
                                        long quadShade1 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)quadShade1;
                                        c.HI = (uint)(quadShade1 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.T1 = c.V1 ^ c.A3;
                                        } else {
                                            c.T1 = c.V1 ^ c.A3;
                                            c.V1 = 255u;
                                            c.T1 = c.V1 ^ c.A3;
                                        }
                                        ram.WriteU8(c.SP + 153u, (byte)c.T1);
                                        c.V1 = ram.ReadU32(c.A1 + 4u);
                                        c.V0 = ram.ReadU32(c.SP + 144u);
                                        long quadShade2 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)quadShade2;
                                        c.HI = (uint)(quadShade2 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.A1 = c.V1 ^ c.A3;
                                        } else {
                                            c.A1 = c.V1 ^ c.A3;
                                            c.V1 = 255u;
                                            c.A1 = c.V1 ^ c.A3;
                                        }
                                        ram.WriteU8(c.SP + 154u, (byte)c.A1);
                                        c.V1 = ram.ReadU32(c.T5 + 4u);
                                        c.V0 = ram.ReadU32(c.SP + 148u);
                                        long quadShade3 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)quadShade3;
                                        c.HI = (uint)(quadShade3 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.V1 = c.V1 ^ c.A3;
                                        } else {
                                            c.V1 = c.V1 ^ c.A3;
                                            c.V1 = 255u;
                                            c.V1 = c.V1 ^ c.A3;
                                        }
                                        // The quad is dropped when all four XORed shades are zero.
                                        c.V0 = c.T2 & 255u;
                                        if (c.V0 != 0u) {
                                            ram.WriteU8(c.SP + 155u, (byte)c.V1);
                                        } else {
                                            ram.WriteU8(c.SP + 155u, (byte)c.V1);
                                            c.V0 = c.T1 & 255u;
                                            if (c.V0 != 0u) {
                                                c.V0 = c.A1 & 255u;
                                            } else {
                                                c.V0 = c.A1 & 255u;
                                                if (c.V0 != 0u) {
                                                    c.V0 = c.V1 & 255u;
                                                } else {
                                                    c.V0 = c.V1 & 255u;
                                                    visible = c.V0 != 0u;
                                                }
                                            }
                                        }
                                    }
                                    if (visible) {
                                        // The colour bytes are each shade ANDed with the mask at
                                        // T0, written at packet offsets +4, +12, +20 and +28.
                                        c.V0 = ram.ReadU8(c.SP + 152u);
                                        c.V1 = ram.ReadU8(c.T0);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 - 3u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 152u);
                                        c.V1 = ram.ReadU8(c.T0 + 1u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 - 2u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 152u);
                                        c.V1 = ram.ReadU8(c.T0 + 2u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 - 1u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 153u);
                                        c.V1 = ram.ReadU8(c.T0);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 5u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 153u);
                                        c.V1 = ram.ReadU8(c.T0 + 1u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 6u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 153u);
                                        c.V1 = ram.ReadU8(c.T0 + 2u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 7u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 154u);
                                        c.V1 = ram.ReadU8(c.T0);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 13u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 154u);
                                        c.V1 = ram.ReadU8(c.T0 + 1u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 14u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 154u);
                                        c.V1 = ram.ReadU8(c.T0 + 2u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 15u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 155u);
                                        c.V1 = ram.ReadU8(c.T0);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 21u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 155u);
                                        c.V1 = ram.ReadU8(c.T0 + 1u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 22u, (byte)c.V0);
                                        c.V0 = ram.ReadU8(c.SP + 155u);
                                        c.V1 = ram.ReadU8(c.T0 + 2u);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A2 + 23u, (byte)c.V0);
                                        // The quad is pushed onto slot A0 with the same top-byte
                                        // and low-24-bit splice. T3 then moves 36 bytes, header
                                        // byte +3 gets 8 and byte +7 gets 58, and A2 moves to the
                                        // next packet.
                                        c.V0 = 528482304u;
                                        c.V0 = ram.ReadU32(c.V0 + 156u);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = ram.ReadU32(c.T3);
                                        c.V1 = ram.ReadU32(c.A0);
                                        c.V0 = c.V0 & c.FP;
                                        c.V1 = c.V1 & c.S1;
                                        c.V0 = c.V0 | c.V1;
                                        c.V1 = c.T3 & c.S1;
                                        ram.WriteU32(c.T3, c.V0);
                                        c.V0 = ram.ReadU32(c.A0);
                                        c.T3 = c.T3 + 36u;
                                        c.V0 = c.V0 & c.FP;
                                        c.V0 = c.V0 | c.V1;
                                        ram.WriteU32(c.A0, c.V0);
                                        c.V0 = 8u;
                                        ram.WriteU8(c.A2 - 4u, (byte)c.V0);
                                        c.V0 = 58u;
                                        ram.WriteU8(c.A2, (byte)c.V0);
                                        c.A2 = c.A2 + 36u;
                                    }
                                    // Quad records are 20 bytes; S2 still moves one flag word per
                                    // record.
                                    c.T6 = c.T6 + 20u;
                                    c.T7 = c.T7 + 20u;
                                    c.V0 = c.S4 - 1u;
                                    c.S4 = c.V0;
                                    c.V0 = c.V0 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.S7 = uint.MaxValue;
                                    if (c.V0 == c.S7) {
                                        break;
                                    }
                                    c.S2 = c.S2 + 4u;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.T2 = c.T3;
                        } else {
                            c.V0 = c.A0 << 16;
                        }
                    }
                } while (c.T8 != 0u);
            }
            // T0 and T1 are the low-24-bit and top-8-bit masks again, for the last two list
            // pushes.
            c.T0 = 16711680u;
            c.T0 = c.T0 | 65535u;
            c.A2 = 2148466688u;
            c.A2 = c.A2 + 4084u;
            c.A0 = 528482304u;
            c.A0 = ram.ReadU32(c.A0 + 4u);
            c.A3 = 528482304u;
            c.A3 = ram.ReadU32(c.A3 + 156u);
            c.T1 = 4278190080u;
            // The final write pointer is stored back at 528482304 + 16, so later packet writers
            // continue after this mesh. With no primitives, the pointer read earlier is stored
            // unchanged.
            c.At = 528482304u;
            ram.WriteU32(c.At + 16u, c.T2);
            // The word at 528482304 + 4, times 32, picks a pair of records: A1 = 2148466688 + 4084
            // + index * 32 and A0 = 2148466688 + 4148 + index * 32. For example, index 1 gives
            // +4116 and +4180.
            c.A0 = c.A0 << 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64u;
            c.A0 = c.A0 + c.A2;
            // A1 is pushed onto list slot 1 and A0 onto slot 2. Because they are pushed after the
            // primitives, they head those chains ahead of this mesh's packets.
            c.V1 = ram.ReadU32(c.A1);
            c.V0 = ram.ReadU32(c.A3 + 4u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            ram.WriteU32(c.A1, c.V1);
            c.V0 = ram.ReadU32(c.A3 + 4u);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            ram.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = ram.ReadU32(c.A0);
            c.V0 = ram.ReadU32(c.A3 + 8u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            ram.WriteU32(c.A0, c.V1);
            c.V0 = ram.ReadU32(c.A3 + 8u);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            ram.WriteU32(c.A3 + 8u, c.V0);
            // RA, FP and S7..S0 are restored from SP+236 down to SP+200, and the 240-byte frame is
            // released. The S6 != 0 path leaves without this.
            c.RA = ram.ReadU32(c.SP + 236u);
            c.FP = ram.ReadU32(c.SP + 232u);
            c.S7 = ram.ReadU32(c.SP + 228u);
            c.S6 = ram.ReadU32(c.SP + 224u);
            c.S5 = ram.ReadU32(c.SP + 220u);
            c.S4 = ram.ReadU32(c.SP + 216u);
            c.S3 = ram.ReadU32(c.SP + 212u);
            c.S2 = ram.ReadU32(c.SP + 208u);
            c.S1 = ram.ReadU32(c.SP + 204u);
            c.S0 = ram.ReadU32(c.SP + 200u);
            c.SP = c.SP + 240u;
        }

        #endregion
    }
}
