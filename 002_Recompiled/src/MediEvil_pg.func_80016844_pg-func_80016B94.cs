/*
 * These two routines drive an emulated MIPS register context and memory, and share one descriptor
 * layout: the descriptor at +44 of an object points at +32 to an array of 40-byte entries and
 * holds the entry count at +24. func_80016B94 fills three consecutive entries of that array as a
 * ring, starting at the slot index stored at descriptor +52, from a base position and values
 * returned by func_800A43B8. func_80016844_pg walks every entry and projects each active one
 * through the geometry unit, using the halfwords at +2, +6 and +10, which in little-endian memory
 * are the upper halves of the position words func_80016B94 writes at +0, +4 and +8. For each entry
 * inside a depth window it writes a screen rectangle into a parallel array of 40-byte records and
 * splices that record into a depth-indexed list. Both save the callee-saved registers they use in
 * a stack frame and restore them on every exit path.
 */
#pragma warning disable CS0162

namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime.Hle;
    
    public static partial class MediEvil_pg {
        /// <summary>
        /// A0 is an owner record and A1 is passed on only to func_80055954. The entries come from
        /// the descriptor at +44 of the object at A0+8. The output records come from the pointer in
        /// A0's array at +12, indexed by the word at fixed base +4: with index 2 the pointer is
        /// read from A0+20. Nothing is drawn when bit 64 of the object's halfword at +10 or bit 4
        /// of the descriptor's halfword at +2 is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016844_pg(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(m);
            // The 64-byte frame holds the input vector at +16..+21, the projected screen XY at
            // +24, the depth at +32 and saved registers at +40..+60.
            c.SP = c.SP - 64u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 4u);
            // A1 is overwritten just below with the object pointer, so the caller's second
            // argument is kept in A2 for the later func_80055954 call.
            c.A2 = c.A1;
            mem.WriteU32(c.SP + 60u, c.RA);
            mem.WriteU32(c.SP + 56u, c.S4);
            mem.WriteU32(c.SP + 52u, c.S3);
            mem.WriteU32(c.SP + 48u, c.S2);
            mem.WriteU32(c.SP + 44u, c.S1);
            mem.WriteU32(c.SP + 40u, c.S0);
            c.A1 = mem.ReadU32(c.A0 + 8u);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2148466688u;
            c.S0 = mem.ReadU32(c.A0 + 12u);
            c.A0 = mem.ReadU32(c.V0 - 8812u);
            c.V0 = mem.ReadU16(c.A1 + 10u);
            c.S3 = mem.ReadU32(c.A1 + 44u);
            c.V0 = c.V0 & 64u;
            c.S2 = mem.ReadU32(c.S3 + 32u);
            c.V1 = mem.ReadU32(c.S3 + 48u);
            // S4 comes from the table at -8812 from the second base, indexed by the descriptor
            // word at +48. Its bytes at +2 and +3 feed the rectangle sizes, and S1 is the entry
            // count that fixes how many passes the loop makes.
            c.S1 = mem.ReadU16(c.S3 + 24u);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.S4 = mem.ReadU32(c.V1);
            if (c.V0 == 0u) {
                c.V0 = mem.ReadU16(c.S3 + 2u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 9312u);
                    // When the global word at -9312 is nonzero, a fixed block is copied into the
                    // buffer whose pointer sits at first base +52. Otherwise func_80055954 is left
                    // to prepare it. At offset 16 only a halfword is copied, so bytes 18 and 19 of
                    // the buffer keep their old contents.
                    if (c.V0 != 0u) {
                        c.V0 = 528482304u;
                        c.V1 = 2148466688u;
                        c.A0 = mem.ReadU32(c.V0 + 52u);
                        c.V0 = mem.ReadU32(c.V1 - 4612u);
                        c.V1 = c.V1 - 4612u;
                        mem.WriteU32(c.A0, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 4u);
                        mem.WriteU32(c.A0 + 4u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 8u);
                        mem.WriteU32(c.A0 + 8u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 12u);
                        mem.WriteU32(c.A0 + 12u, c.V0);
                        c.V0 = mem.ReadU16(c.V1 + 16u);
                        mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 20u);
                        mem.WriteU32(c.A0 + 20u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 24u);
                        mem.WriteU32(c.A0 + 24u, c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 28u);
                        mem.WriteU32(c.A0 + 28u, c.V0);
                        c.V0 = 528482304u;
                    } else {
                        c.V0 = 528482304u;
                        c.A0 = c.A2;
                        // RA is given the return address value the callee observes. The same
                        // pattern precedes every call in this document.
                        c.RA = 2147576028u;
                        MediEvil_game.func_80055954(c, m);
                        c.V0 = 528482304u;
                    }
                    // On either path the buffer named at first base +52 now supplies eight words,
                    // loaded in order into geometry control registers 0 through 7. These must be
                    // in place before the first projection in the loop.
                    c.V0 = c.V0 + 52u;
                    c.T7 = mem.ReadU32(c.V0);
                    c.T4 = mem.ReadU32(c.T7);
                    c.T5 = mem.ReadU32(c.T7 + 4u);
                    Gte.WriteControl(0, c.T4, 2147576164u);
                    Gte.WriteControl(1, c.T5, 2147576168u);
                    c.T4 = mem.ReadU32(c.T7 + 8u);
                    c.T5 = mem.ReadU32(c.T7 + 12u);
                    c.T6 = mem.ReadU32(c.T7 + 16u);
                    Gte.WriteControl(2, c.T4, 2147576184u);
                    Gte.WriteControl(3, c.T5, 2147576188u);
                    Gte.WriteControl(4, c.T6, 2147576192u);
                    c.T4 = mem.ReadU32(c.T7 + 20u);
                    c.T5 = mem.ReadU32(c.T7 + 24u);
                    Gte.WriteControl(5, c.T4, 2147576204u);
                    c.T6 = mem.ReadU32(c.T7 + 28u);
                    Gte.WriteControl(6, c.T5, 2147576212u);
                    Gte.WriteControl(7, c.T6, 2147576216u);
                    c.V0 = c.S1;
                    // A count of zero skips the loop entirely. The decrement only wraps S1, which
                    // is restored before return.
                    if (c.V0 == 0u) {
                        c.S1 = c.S1 - 1u;
                    } else {
                        c.S1 = c.S1 - 1u;
                        // T2 becomes 0x00FFFFFF and T3 becomes 0xFF000000. They split a list word
                        // into its low 24-bit link and its top byte.
                        c.T2 = 16711680u;
                        c.T2 = c.T2 | 65535u;
                        c.T3 = 4278190080u;
                        // Four cursors step 40 bytes together: S2 is the entry, T1 its word at
                        // +32, S0 the output record, and A3 that record +26. Offsets from A3 such
                        // as -22 and +8 therefore reach record fields +4 through +34.
                        c.A3 = c.S0 + 26u;
                        c.T1 = c.S2 + 32u;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.T1);
                            // An entry whose word at +32 is zero is skipped, but all four cursors
                            // still advance so entries and records stay paired.
                            if (c.V0 != 0u) {
                                // The three signed halfwords are packed at SP+16 as X, Y, Z, then
                                // sent as two words to data registers 0 and 1 before the
                                // projection.
                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 2u);
                                mem.WriteU16(c.SP + 16u, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.T1 - 26u);
                                mem.WriteU16(c.SP + 18u, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.T1 - 22u);
                                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                                c.V0 = c.SP + 16u;
                                uint vecXY = mem.ReadU32(c.V0);
                                Gte.Write(0, vecXY);
                                uint vecZ = mem.ReadU32(c.V0 + 4u);
                                Gte.Write(1, vecZ);
                                NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 32u;
                                uint depth = Gte.Read(19);
                                mem.WriteU32(c.V0, depth);
                                c.A2 = mem.ReadU32(c.SP + 32u);
                                // Depths below 3, or not below the halfword at first base +142,
                                // are skipped. Because depth is at least 3 past this point, both
                                // divisions below always have a nonzero divisor.
                                c.V0 = (uint)((int)c.A2 < 3 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = 528482304u;
                                } else {
                                    c.V0 = 528482304u;
                                    c.V0 = mem.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        // The half-width is (byte S4+2 + entry byte +39 + 2) times
                                        // the descriptor word at +44, divided by depth. For
                                        // example, 10 + 4 + 2 = 16, times 256 is 4096, and at
                                        // depth 512 that gives 8.
                                        c.T0 = mem.ReadU8(c.T1 + 7u);
                                        c.V0 = mem.ReadU8(c.S4 + 2u);
                                        c.A1 = mem.ReadU32(c.S3 + 44u);
                                        c.V1 = c.T0 + 2u;
                                        c.V0 = c.V0 + c.V1;
                                        // The multiply is signed and keeps the low 32 bits, but
                                        // the division that follows is unsigned.
                                        long widthProduct = (long)(int)c.V0 * (long)(int)c.A1;
                                        c.LO = (uint)widthProduct;
                                        c.HI = (uint)(widthProduct >> 32);
                                        c.V0 = c.LO;
                                        if (c.A2 != 0u) {
                                            c.LO = c.V0 / c.A2;
                                            c.HI = c.V0 % c.A2;
                                        }
                                        c.A0 = c.LO;
                                        // Only the low 16 bits are tested, as a signed value. A
                                        // half-width of 8 continues; 96 or more skips the entry.
                                        c.V0 = c.A0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.V0 = mem.ReadU8(c.S4 + 3u);
                                            c.V0 = c.V0 + c.T0;
                                            // The half-height uses byte S4+3 plus entry byte +39,
                                            // without the extra 2 used for the width, with the
                                            // same scale and depth.
                                            long heightProduct = (long)(int)c.V0 * (long)(int)c.A1;
                                            c.LO = (uint)heightProduct;
                                            c.HI = (uint)(heightProduct >> 32);
                                            c.V0 = c.LO;
                                            if (c.A2 != 0u) {
                                                c.LO = c.V0 / c.A2;
                                                c.HI = c.V0 % c.A2;
                                            }
                                            c.A1 = c.LO;
                                            c.V0 = c.SP + 24u;
                                            // The screen coordinates from register 14 are stored
                                            // at SP+24, giving X at +24 and Y at +26 for the
                                            // corner arithmetic.
                                            uint screenXY = Gte.Read(14);
                                            uint storeAddress = c.V0;
                                            mem.WriteU32(storeAddress, screenXY);
                                            NativeProjection.Store(14, storeAddress, screenXY, false);
                                            // Three fixed byte values go into record bytes +4, +5
                                            // and +6.
                                            c.V0 = 100u;
                                            mem.WriteU8(c.A3 - 22u, (byte)c.V0);
                                            c.V0 = 68u;
                                            mem.WriteU8(c.A3 - 21u, (byte)c.V0);
                                            c.V0 = 36u;
                                            mem.WriteU8(c.A3 - 20u, (byte)c.V0);
                                            // The entry word at +32 shifted right by 3 is added to
                                            // both half-extents. A value of 64 widens each side by
                                            // 8.
                                            c.V1 = mem.ReadU32(c.T1);
                                            c.V0 = mem.ReadU16(c.SP + 24u);
                                            c.V1 = c.V1 >> 3;
                                            // The corners go out as (left, top) at +8, (right,
                                            // top) at +16, (left, bottom) at +24 and (right,
                                            // bottom) at +32. X is at the even field and Y is 2
                                            // bytes after it.
                                            c.A0 = c.A0 + c.V1;
                                            c.V0 = c.V0 - c.A0;
                                            mem.WriteU16(c.A3 - 18u, (ushort)c.V0);
                                            mem.WriteU16(c.A3 - 2u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 24u);
                                            c.V0 = c.V0 + c.A0;
                                            mem.WriteU16(c.A3 - 10u, (ushort)c.V0);
                                            mem.WriteU16(c.A3 + 6u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26u);
                                            c.A1 = c.A1 + c.V1;
                                            c.V0 = c.V0 - c.A1;
                                            mem.WriteU16(c.A3 - 16u, (ushort)c.V0);
                                            mem.WriteU16(c.A3 - 8u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26u);
                                            c.V0 = c.V0 + c.A1;
                                            mem.WriteU16(c.A3 + 8u, (ushort)c.V0);
                                            mem.WriteU16(c.A3, (ushort)c.V0);
                                            c.V0 = 528482304u;
                                            // The list slot is the word at depth times 4 from the
                                            // pointer at first base +156. The record takes the
                                            // slot's old 24-bit link and keeps its own top byte,
                                            // then the slot's low 24 bits are set to the record
                                            // address. This places the record at the head of that
                                            // depth's chain.
                                            c.A0 = mem.ReadU32(c.SP + 32u);
                                            c.V0 = mem.ReadU32(c.V0 + 156u);
                                            c.V1 = mem.ReadU32(c.S0);
                                            c.A0 = c.A0 << 2;
                                            c.A0 = c.A0 + c.V0;
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = c.V1 & c.T3;
                                            c.V0 = c.V0 & c.T2;
                                            c.V1 = c.V1 | c.V0;
                                            mem.WriteU32(c.S0, c.V1);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = c.S0 & c.T2;
                                            c.V0 = c.V0 & c.T3;
                                            c.V0 = c.V0 | c.V1;
                                            mem.WriteU32(c.A0, c.V0);
                                        }
                                    }
                                }
                            }
                            c.T1 = c.T1 + 40u;
                            c.S2 = c.S2 + 40u;
                            c.A3 = c.A3 + 40u;
                            c.S0 = c.S0 + 40u;
                            // The test reads S1 before the decrement. With a count of 3, S1 goes
                            // 2, 1, 0 and the loop ends after the third pass.
                            c.V0 = c.S1;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S1 = c.S1 - 1u;
                        }
                        c.S1 = c.S1 - 1u;
                    }
                }
            }
            // The saved registers are reloaded from the same frame offsets used on entry, and the
            // frame is released.
            c.RA = mem.ReadU32(c.SP + 60u);
            c.S4 = mem.ReadU32(c.SP + 56u);
            c.S3 = mem.ReadU32(c.SP + 52u);
            c.S2 = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 64u;
        }
        
        /// <summary>
        /// A0 is the object, A1 points at a three-word base position, A2 is a spread scale and A3
        /// points at a word copied into each entry. Nothing is written when bit 2 of the descriptor
        /// halfword at +2 is set or when its signed halfword at +26 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016B94(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(m);
            c.SP = c.SP - 48u;
            mem.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            mem.WriteU32(c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S1 = mem.ReadU32(c.A0 + 44u);
            c.S2 = c.A2;
            c.V0 = mem.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.S5 = c.A3;
            } else {
                c.S5 = c.A3;
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 26u);
                if (c.V0 != 0u) {
                    // A non-negative A2 is used as the scale directly. A negative one is replaced
                    // by the func_800A43B8 result modulo its magnitude: with A2 = -100 and a
                    // result of 1234, the scale is 34.
                    if ((int)c.S2 >= 0) {
                        // S3 starts at 2 and the loop stops once its decrement reaches -1, so
                        // exactly three entries are written per call.
                        c.S3 = 2u;
                    } else {
                        c.S3 = 2u;
                        c.RA = 2147576820u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = 0u - c.S2;
                        if (c.V1 != 0u) {
                            // This case stands in for the one signed division that would overflow
                            // in C#, so it cannot throw.
                            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.S2 = c.HI;
                    }
                    do {
                        Interrupts.Poll(c, m);
                        // The halfword at descriptor +52 is the next slot. The entry address is
                        // the array base plus slot times 40, computed as (slot*5)<<3. The index
                        // wraps to 0 when it reaches the count at +24, so with 8 slots, slot 7 is
                        // used and the index becomes 0.
                        c.V1 = mem.ReadU16(c.S1 + 52u);
                        c.A0 = c.V1 + 1u;
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = mem.ReadU32(c.S1 + 32u);
                        c.V0 = c.V0 << 3;
                        mem.WriteU16(c.S1 + 52u, (ushort)c.A0);
                        c.S0 = c.V1 + c.V0;
                        c.V0 = mem.ReadU16(c.S1 + 24u);
                        c.A0 = c.A0 & 65535u;
                        if (c.A0 == c.V0) {
                            mem.WriteU16(c.S1 + 52u, (ushort)0);
                        }
                        c.RA = 2147576896u;
                        MediEvil_game.func_800A43B8(c, m);
                        // The word at entry +32 is the halfword at +28 plus the func_800A43B8
                        // result modulo (halfword +30 minus halfword +28). With 10, 30 and 45,
                        // that gives 10 + 5 = 15.
                        c.A0 = mem.ReadU16(c.S1 + 28u);
                        c.V1 = mem.ReadU16(c.S1 + 30u);
                        c.V1 = c.V1 - c.A0;
                        if (c.V1 != 0u) {
                            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.A0 = c.A0 + c.V1;
                        mem.WriteU32(c.S0 + 32u, c.A0);
                        c.RA = 2147576936u;
                        MediEvil_game.func_800A43B8(c, m);
                        // Two further results become X and Z in -2048..2047, with Y set to 0,
                        // forming a vector at entry +16.
                        c.V0 = c.V0 & 4095u;
                        c.V0 = c.V0 - 2048u;
                        mem.WriteU32(c.S0 + 16u, c.V0);
                        mem.WriteU32(c.S0 + 20u, 0u);
                        c.RA = 2147576956u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 4095u;
                        c.V0 = c.V0 - 2048u;
                        c.A0 = c.S0 + 16u;
                        c.A1 = c.A0;
                        mem.WriteU32(c.S0 + 24u, c.V0);
                        c.RA = 2147576980u;
                        // A0 and A1 both point at entry +16, so func_800A4B9C works on that vector
                        // in place before it scales the position offset.
                        MediEvil_game.func_800A4B9C(c, m);
                        c.V0 = mem.ReadU32(c.S0 + 16u);
                        // Each horizontal position word is the base component shifted left 16,
                        // plus the vector component times the scale shifted left 4. With X = 2048
                        // and scale 34 this adds 1114112, which is 17 shifted left 16. The
                        // vertical word takes the base component alone.
                        long productX = (long)(int)c.V0 * (long)(int)c.S2;
                        c.LO = (uint)productX;
                        c.HI = (uint)(productX >> 32);
                        c.T1 = c.LO;
                        c.V0 = mem.ReadU32(c.S0 + 24u);
                        c.V1 = mem.ReadU32(c.S4);
                        long productZ = (long)(int)c.V0 * (long)(int)c.S2;
                        c.LO = (uint)productZ;
                        c.HI = (uint)(productZ >> 32);
                        c.V1 = c.V1 << 16;
                        c.V0 = c.T1 << 4;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0, c.V1);
                        c.V0 = mem.ReadU32(c.S4 + 4u);
                        c.V0 = c.V0 << 16;
                        mem.WriteU32(c.S0 + 4u, c.V0);
                        c.V0 = mem.ReadU32(c.S4 + 8u);
                        c.V0 = c.V0 << 16;
                        c.A0 = c.LO;
                        c.V1 = c.A0 << 4;
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.S0 + 8u, c.V0);
                        c.RA = 2147577072u;
                        MediEvil_game.func_800A43B8(c, m);
                        // Each vector component is then shifted left 6, lowered by 256, and raised
                        // by a result masked to 0..511. A component of 2048 becomes 131072 plus a
                        // value in -256..255.
                        c.V1 = mem.ReadU32(c.S0 + 16u);
                        c.V0 = c.V0 & 511u;
                        c.V1 = c.V1 << 6;
                        c.V1 = c.V1 - 256u;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 16u, c.V1);
                        c.RA = 2147577100u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S0 + 20u);
                        c.V0 = c.V0 & 511u;
                        c.V1 = c.V1 << 6;
                        c.V1 = c.V1 - 256u;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 20u, c.V1);
                        c.RA = 2147577128u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S0 + 24u);
                        c.V0 = c.V0 & 511u;
                        c.V1 = c.V1 << 6;
                        c.V1 = c.V1 - 256u;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 24u, c.V1);
                        // The word at A3 is copied to entry +36. Byte +39, which func_80016844_pg
                        // adds to both rectangle sizes, gets a result masked to 0..7 plus 4,
                        // giving 4 to 11.
                        c.V0 = mem.ReadU32(c.S5);
                        mem.WriteU32(c.S0 + 36u, c.V0);
                        c.RA = 2147577164u;
                        MediEvil_game.func_800A43B8(c, m);
                        // The new counter is sign-extended from 16 bits and compared with -1,
                        // which ends the loop after the third entry.
                        c.V1 = c.S3 - 1u;
                        c.S3 = c.V1;
                        c.V0 = c.V0 & 7u;
                        c.V0 = c.V0 + 4u;
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        mem.WriteU8(c.S0 + 39u, (byte)c.V0);
                        c.V0 = uint.MaxValue;
                    } while (c.V1 != c.V0);
                }
            }
            // Every register saved on entry is reloaded, including S5 and S4, which held A3 and A1
            // during the loop.
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        
    }
    
}
