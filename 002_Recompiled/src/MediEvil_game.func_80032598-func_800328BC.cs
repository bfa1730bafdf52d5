/*
 * Refreshes per-record state for a linked list of records reached through the word at 0x1F8000A4,
 * and marks entries in a byte array from a caller-supplied byte list. func_800328BC walks that
 * list, linked through offset 0x60, and handles a record whose halfword at +0x24 has bit 0x20
 * before the rest. For each record it puts the record in GP+0x4a8, the object at record+4 in
 * GP+0x494 and that object's +0x20 block in GP+0x49c, then calls func_80032C58. func_80032598
 * reads the record and object from GP+0x4a8 and GP+0x494, so both must already be set. It also
 * takes 32-byte steps from the cursor kept in GP+0x498.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Arguments: A0 points to a byte list (0 skips both loops), A1 is the list's entry count,
        /// A2 equal to 1 runs two setup calls, A3 equal to 1 makes the reset call conditional, and
        /// a fifth, stack-passed value equal to 1 enables per-slot calls in the first loop. The
        /// result of the final call is stored at record+8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80032598(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // The 56-byte frame holds RA and S0–S7, which are restored before returning so the
            // caller's values survive.
            c.SP -= 56u;
            a.WriteU32(c.SP + 40u,c.S6);
            // After the 56-byte drop, SP+72 is the caller's SP+16, where the fifth argument is
            // passed.
            c.S6 = a.ReadU32(c.SP + 72u);
            a.WriteU32(c.SP + 24u,c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 44u,c.S7);
            c.S7 = c.A1;
            a.WriteU32(c.SP + 20u,c.S1);
            c.S1 = c.A3;
            a.WriteU32(c.SP + 16u,c.S0);
            // S0 = 1 is the value that A2 and A3 are compared against.
            c.S0 = 1u;
            a.WriteU32(c.SP + 48u,c.RA);
            a.WriteU32(c.SP + 36u,c.S5);
            a.WriteU32(c.SP + 32u,c.S4);
            // S3 is saved on both paths. Only A2 == 1 runs func_800A2C04(obj, 1) and then
            // func_800A2C1C(obj, 0, 1).
            if (c.A2 != c.S0) {
                a.WriteU32(c.SP + 28u, c.S3);
            } else {
                a.WriteU32(c.SP + 28u, c.S3);
                c.A0 = a.ReadU32(c.GP + 0x494);
                c.A1 = c.S0;
                c.RA = 0x800325E4;
                func_800A2C04(c,m);
                c.A1 = 0 | 0u;
                c.A0 = a.ReadU32(c.GP + 0x494);
                c.A2 = 0u + 1u;
                c.RA = 0x800325F4;
                func_800A2C1C(c,m);
            }
            // The reset call runs by default. When A3 is 1, it runs only if the halfword at +0x46
            // of the structure reached through 0x1F8000A4 and then +8 is nonzero.
            bool reset = true;
            if (c.S1 == c.S0) {
                c.V0 = 0 | 0x1f80u << 16;
                c.V0 = a.ReadU32(c.V0 + 0xa4);
                c.V0 = a.ReadU32(c.V0 + 0x8);
                c.V0 = a.ReadU16(c.V0 + 0x46);
                reset = c.V0 != 0u;
            }
            if (reset) {
                c.A0 = a.ReadU32(c.GP + 0x494);
                c.RA = 0x8003262C;
                func_800A2CEC(c,m);
            }
            // Both of these calls always get the object and 0, whatever the arguments were.
            c.A0 = a.ReadU32(c.GP + 0x494);
            c.A1 = 0 | 0u;
            c.RA = 0x80032638;
            func_800A3980(c,m);
            c.A0 = a.ReadU32(c.GP + 0x494);
            c.A1 = 0 | 0u;
            c.RA = 0x80032644;
            func_800A39D4(c,m);
            // Links the record to the object through record+4, and caches the object's +0x20
            // pointer (the data block) in GP+0x49c for the rest of the method.
            c.A0 = a.ReadU32(c.GP + 0x4a8);
            c.V0 = a.ReadU32(c.GP + 0x494);
            a.WriteU32(c.A0 + 0x4, c.V0);
            c.V0 = a.ReadU32(c.V0 + 0x20);
            // The halfword at record+0xc is sign-extended, and any nonzero value skips setup.
            // Setup ends by writing 1 there, so later calls take the short path.
            c.V1 = (uint)(short)(a.ReadU16(c.A0 + 0xc));
            a.WriteU32(c.GP + 0x49c, c.V0);
            if (c.V1 != 0) {
                c.S4 = 0 | 0u;
            } else {
                c.S4 = 0 | 0u;
                // func_8002348C gets record+0xc, 0 and 88 before the fields from +0x10 onward are
                // written, so those writes come after it.
                c.A0 = c.A0 + 0xcu;
                c.A1 = 0 | 0u;
                c.A2 = 0u + 88u;
                c.RA = 0x80032678;
                func_8002348C(c,m);
                c.A0 = a.ReadU32(c.GP + 0x49c);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = a.ReadU32(c.V0 + 0x8);
                c.V1 = a.ReadU32(c.GP + 0x4a8);
                // record+0x10 copies the first halfword of the structure at ((*block)+8).
                // record+0x12 copies the halfword at (*block)+4 and becomes the slot count for the
                // first loop.
                c.V0 = a.ReadU16(c.V0);
                a.WriteU16(c.V1 + 0x10, (ushort)c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = a.ReadU16(c.V0 + 0x4);
                a.WriteU16(c.V1 + 0x12, (ushort)c.V0);
                c.A0 = a.ReadU16(c.A0 + 0xa);
                // Initial values: byte +0x23 = 255, +0x18 = the block's halfword at +0xa, and
                // +0x26 = 256.
                c.V0 = 0u + 255u;
                a.WriteU8(c.V1 + 0x23, (byte)c.V0);
                a.WriteU16(c.V1 + 0x18, (ushort)c.A0);
                c.V1 = a.ReadU32(c.GP + 0x4a8);
                c.V0 = 0u + 256u;
                a.WriteU16(c.V1 + 0x26, (ushort)c.V0);
                c.V0 = 0u + 1u;
                a.WriteU16(c.V1 + 0xc, (ushort)c.V0);
                c.S4 = 0 | 0u;
            }
            // A null list pointer skips both the slot loop and the byte-list loop, whatever A1
            // holds.
            if (c.S2 == 0) {
                c.S3 = 0 | c.S4;
            } else {
                c.S3 = 0 | c.S4;
                c.V0 = a.ReadU32(c.GP + 0x4a8);
                c.V0 = a.ReadU16(c.V0 + 0x12);
                // A zero count is tested first, because the do-while would otherwise run once.
                if (c.V0 == 0) {
                    c.S1 = 0 | c.S4;
                } else {
                    c.S1 = 0 | c.S4;
                    c.S5 = 0u + 8u;
                    // Every slot i from 0 to count-1 gets byte 8 in the array whose address is at
                    // block+0x14.
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c,m);
                        c.V0 = a.ReadU32(c.GP + 0x49c);
                        c.V0 = a.ReadU32(c.V0 + 0x14);
                        c.V0 = c.V0 + c.S1;
                        a.WriteU8(c.V0, (byte)c.S5);
                        c.V0 = 0u + 1u;
                        // Only when the fifth argument is 1: the cursor in GP+0x498 becomes slot
                        // i's address and moves on by 0x20, then func_800A2C1C gets mode 4. For
                        // example, a cursor of 0x1000 gives 0x1000 to i=0 and 0x1020 to i=1.
                        if (c.S6 != c.V0) {
                            c.S0 = c.S1 & 0xffffu;
                        } else {
                            c.S0 = c.S1 & 0xffffu;
                            c.V0 = a.ReadU32(c.GP + 0x498);
                            c.A0 = a.ReadU32(c.GP + 0x494);
                            c.A2 = 0 | c.V0;
                            c.V0 = c.V0 + 0x20u;
                            a.WriteU32(c.GP + 0x498, c.V0);
                            c.A1 = 0 | c.S0;
                            c.RA = 0x8003273C;
                            func_800A2D4C(c,m);
                            c.A1 = 0 | c.S0;
                            c.A0 = a.ReadU32(c.GP + 0x494);
                            c.A2 = 0u + 4u;
                            c.RA = 0x8003274C;
                            func_800A2C1C(c,m);
                        }
                        c.V0 = a.ReadU32(c.GP + 0x4a8);
                        c.V0 = a.ReadU16(c.V0 + 0x12);
                        c.S1 = c.S1 + 0x1u;
                        c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
                // Counts down from A1. A zero count skips the loop.
                c.S1 = c.S7;
                if (c.S1 != 0u) {
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c,m);
                        // Each byte is sign-extended. 0xA1 (-95) clears S3, 0xA0 (-96) sets S3,
                        // 0xA2 (-94) sets S4 and 0xA3 (-93) clears S4. Any other byte is an array
                        // index.
                        c.S0 = a.ReadU8(c.S2);
                        c.V0 = c.S0 << 24;
                        c.V1 = (uint)((int)c.V0 >> 24);
                        c.V0 = 4294967201u;
                        bool control = true;
                        if (c.V1 == c.V0) {
                            c.S2 = c.S2 + 1u;
                            c.S3 = 0u;
                        } else {
                            c.S2 = c.S2 + 1u;
                            // Values below -94 can only match 0xA0 here; values at or above it are
                            // checked for 0xA2 and 0xA3.
                            c.V0 = (uint)((int)c.V1 < -94 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = 4294967200u;
                                if (c.V1 == c.V0) {
                                    c.S3 = 1u;
                                } else {
                                    control = false;
                                }
                            } else {
                                c.V0 = 4294967202u;
                                if (c.V1 == c.V0) {
                                    c.V0 = 4294967203u;
                                    c.S4 = 1u;
                                } else {
                                    c.V0 = 4294967203u;
                                    if (c.V1 == c.V0) {
                                        c.S4 = 0u;
                                    } else {
                                        control = false;
                                    }
                                }
                            }
                        }
                        // continue jumps to the while test and skips the decrement, so control
                        // bytes do not count toward A1. With the bytes A2 05 07 and a count of 2,
                        // entries 5 and 7 both get 0.
                        if (control) {
                            continue;
                        }
                        // S4 chooses the value written: 0 after 0xA2, otherwise 1. The index is
                        // sign-extended, so a byte of 0x90 writes 112 bytes before the array
                        // start.
                        if (c.S4 != 0u) {
                            c.V1 = c.S0 << 24;
                            c.V0 = a.ReadU32(c.GP + 0x49c);
                            c.V0 = a.ReadU32(c.V0 + 0x14);
                            c.V1 = (uint)((int)c.V1 >> 24);
                            c.V0 = c.V0 + c.V1;
                            a.WriteU8(c.V0, (byte)0);
                        } else {
                            c.V1 = a.ReadU32(c.GP + 0x49c);
                            c.V0 = c.S0 << 24;
                            c.V1 = a.ReadU32(c.V1 + 0x14);
                            c.V0 = (uint)((int)c.V0 >> 24);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = 1u;
                            a.WriteU8(c.V1, (byte)c.V0);
                        }
                        c.V0 = 1u;
                        // After 0xA0, each index also gets a fresh 32-byte slot from GP+0x498,
                        // then func_800A2C1C with mode 2. The index is masked to 16 bits.
                        if (c.S3 != c.V0) {
                            c.S0 = c.S0 << 24;
                        } else {
                            c.S0 = c.S0 << 24;
                            c.A1 = (uint)((int)c.S0 >> 24);
                            c.V0 = a.ReadU32(c.GP + 0x498);
                            c.A0 = a.ReadU32(c.GP + 0x494);
                            c.A2 = c.V0;
                            c.V0 = c.V0 + 32u;
                            a.WriteU32(c.GP + 0x498, c.V0);
                            c.A1 = c.A1 & 65535u;
                            c.RA = 0x80032854;
                            func_800A2D4C(c,m);
                            // S0 was shifted left by 24, so an arithmetic shift right restores the
                            // signed index for the second call.
                            c.S0 = (uint)((int)c.S0 >> 24);
                            c.A1 = c.S0 & 65535u;
                            c.A0 = a.ReadU32(c.GP + 0x494);
                            c.A2 = 2u;
                            c.RA = 0x80032868;
                            func_800A2C1C(c,m);
                        }
                        c.S1 = c.S1 - 1u;
                    } while (c.S1 != 0u);
                }
            }
            // func_800A26E8 gets the object, the word at GP+0x5e0 and 0, and its V0 result is
            // stored at record+8.
            c.A0 = a.ReadU32(c.GP + 0x494);
            c.A1 = a.ReadU32(c.GP + 0x5e0);
            c.A2 = 0u;
            c.RA = 0x80032884;
            func_800A26E8(c,m);
            c.V1 = a.ReadU32(c.GP + 0x4a8);
            a.WriteU32(c.V1 + 8u, c.V0);
            // Restores RA and S0–S7 from the frame in reverse and releases the 56 bytes.
            c.RA = a.ReadU32(c.SP + 48u);
            c.S7 = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Processes every record in the list headed at base+0x74, where base is the word at
        /// 0x1F8000A4. S0 becomes 1 when the list has more than one record, and stays 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800328BC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // The flags at +0x24 are read from the head record.
            c.V0 = 0 | 0x1f80u << 16;
            c.V0 = a.ReadU32(c.V0 + 0xa4);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.V1 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU16(c.V1 + 0x24);
            // GP+0x490 is cleared here and merged into base+0x54 at the end of the normal path.
            a.WriteU32(c.GP + 0x490, 0);
            a.WriteU32(c.GP + 0x4a8, c.V1);
            c.V0 = c.V0 & 0x40u;
            // When the head has bit 0x40 set, the method only writes 0xFFFF to halfword +0xc of
            // each record's block ((record+4)+0x20) and returns, skipping the per-record body and
            // the tail.
            if (c.V0 != 0) {
                c.S0 = 0u;
                c.A0 = 0u + uint.MaxValue;
                if (c.V1 != 0u) {
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = a.ReadU32(c.GP + 0x4a8);
                        c.V0 = a.ReadU32(c.V1 + 4);
                        c.V0 = a.ReadU32(c.V0 + 0x20);
                        a.WriteU16(c.V0 + 0xc, (ushort)c.A0);
                        c.V0 = a.ReadU32(c.V1 + 0x60);
                        a.WriteU32(c.GP + 0x4a8, c.V0);
                    } while (c.V0 != 0u);
                }
            } else {
                // The defaults are GP+0x4a4 = head and GP+0x4a0 = 0. A one-record list keeps them,
                // and S0 stays 0.
                c.S0 = 0u;
                c.V0 = a.ReadU32(c.V1 + 0x60);
                a.WriteU32(c.GP + 0x4a4, c.V1);
                a.WriteU32(c.GP + 0x4a0, 0);
                // With two or more records, S0 = 1 and the search checks the head first, then each
                // following record, for bit 0x20 in +0x24.
                if (c.V0 != 0u) {
                    bool found = true;
                    c.V0 = a.ReadU16(c.V1 + 0x24);
                    a.WriteU32(c.GP + 0x4a0, c.V1);
                    c.V0 = c.V0 & 0x20u;
                    if (c.V0 != 0u) {
                        c.S0 = 1u;
                    } else {
                        c.S0 = 1u;
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.GP + 0x4a0);
                            c.V1 = a.ReadU32(c.V0 + 0x60);
                            a.WriteU32(c.GP + 0x4a0, c.V1);
                            // If no record has the bit, GP+0x4a0 ends at 0, and both GP+0x4a4 and
                            // GP+0x4a8 stay at the head.
                            if (c.V1 == 0u) {
                                found = false;
                                break;
                            }
                            c.V0 = a.ReadU16(c.V1 + 0x24);
                            c.V0 = c.V0 & 0x20u;
                        } while (c.V0 == 0u);
                        if (found) {
                            a.WriteU32(c.GP + 0x4a4, c.V1);
                        }
                    }
                    // On a hit, GP+0x4a8 starts at the flagged record. If the head itself is
                    // flagged, V1 still holds the head.
                    if (found) {
                        a.WriteU32(c.GP + 0x4a8, c.V1);
                    }
                }
                // Per record: publishes the object and its block in GP+0x494 and GP+0x49c, then
                // sets the block's halfword +0xc to 0xFFFF.
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.GP + 0x4a8);
                    c.V0 = a.ReadU32(c.A0 + 4);
                    c.V1 = a.ReadU32(c.V0 + 0x20);
                    a.WriteU32(c.GP + 0x494, c.V0);
                    c.V0 = 0u + uint.MaxValue;
                    a.WriteU32(c.GP + 0x49c, c.V1);
                    a.WriteU16(c.V1 + 0xc, (ushort)c.V0);
                    c.V1 = a.ReadU8(c.A0 + 0x21);
                    c.V0 = a.ReadU8(c.A0 + 0x23);
                    // A reload happens only when byte +0x21 differs from +0x23. Copying +0x21 into
                    // +0x23 stops the reload until +0x21 changes again. func_80033F30 runs first,
                    // with A0 still holding the record, only when the word at +0x48 is nonzero.
                    if (c.V1 != c.V0) {
                        c.V0 = a.ReadU32(c.A0 + 0x48);
                        if (c.V0 != 0) {
                            c.RA = 0x800329E0;
                            func_80033F30(c, m);
                        }
                        c.V1 = a.ReadU32(c.GP + 0x4a8);
                        c.V0 = a.ReadU8(c.V1 + 0x21);
                        a.WriteU8(c.V1 + 0x23, (byte)c.V0);
                        c.A1 = 528482304u;
                        c.A1 = a.ReadU32(c.A1 + 164u);
                        c.V0 = a.ReadU32(c.A1 + 0x54);
                        c.V0 = c.V0 & 0x40u;
                        // The entry comes from the word table at (base+8)+0x4c, indexed by byte
                        // +0x21 times 4. When base+0x54 has bit 0x40, the shifts add 148 times the
                        // byte at (base+0xc)+6. For example, that byte 2 and +0x21 equal to 3 give
                        // an offset of 296+12 = 308.
                        if (c.V0 != 0u) {
                            c.V0 = a.ReadU32(c.A1 + 0x0c);
                            c.V1 = a.ReadU8(c.V0 + 0x06);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V1 = a.ReadU32(c.A1 + 0x08);
                            c.A1 = a.ReadU32(c.GP + 0x4a8);
                            c.A0 = a.ReadU32(c.V1 + 0x4c);
                            c.V1 = a.ReadU8(c.A1 + 0x21);
                            c.V0 = c.V0 + c.A0;
                            c.V1 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU32(c.V0);
                            a.WriteU32(c.A1 + 0x1c, c.V0);
                        } else {
                            c.A0 = a.ReadU32(c.GP + 0x4a8);
                            c.V1 = a.ReadU32(c.A1 + 0x08);
                            c.V0 = a.ReadU8(c.A0 + 0x21);
                            c.V1 = a.ReadU32(c.V1 + 0x4c);
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1);
                            a.WriteU32(c.A0 + 0x1c, c.V0);
                        }
                        // The entry's halfword 0 replaces the record's flags at +0x24. Byte 2 goes
                        // to +0x14 and +0x16, and func_800A3980 gets it as its argument along with
                        // the object.
                        c.V0 = a.ReadU32(c.GP + 0x4a8);
                        c.A0 = a.ReadU32(c.GP + 0x494);
                        c.V1 = a.ReadU32(c.V0 + 0x1c);
                        c.A1 = a.ReadU32(c.V0 + 0x1c);
                        c.V1 = a.ReadU16(c.V1 + 0x00);
                        a.WriteU16(c.V0 + 0x24, (ushort)c.V1);
                        c.V1 = a.ReadU8(c.A1 + 0x02);
                        a.WriteU16(c.V0 + 0x14, (ushort)c.V1);
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 0x14);
                        a.WriteU16(c.V0 + 0x16, (ushort)c.V1);
                        c.RA = 0x80032AB8;
                        func_800A3980(c,m);
                        c.V0 = a.ReadU32(c.GP + 0x49c);
                        c.V1 = a.ReadU32(c.GP + 0x4a8);
                        c.V0 = a.ReadU16(c.V0 + 10);
                        c.A0 = a.ReadU32(c.V1 + 0x1c);
                        a.WriteU16(c.V1 + 24, (ushort)c.V0);
                        // With w = the entry's halfword at +4, +0x26 = w and +0x28 = 256 - w, so w
                        // = 64 gives 192. The entry word at +8 goes to both +0x2c and +0x30, and
                        // +0x1a, +0x2a and +0x40 to +0x44 are zeroed.
                        c.A1 = a.ReadU16(c.A0 + 4);
                        c.V0 = 256u;
                        a.WriteU16(c.V1 + 26, (ushort)0);
                        c.V0 = c.V0 - c.A1;
                        a.WriteU16(c.V1 + 38, (ushort)c.A1);
                        a.WriteU16(c.V1 + 40, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 8);
                        a.WriteU8(c.V1 + 0x40, (byte)0);
                        c.A0 = a.ReadU32(c.GP + 0x4a8);
                        c.A2 = 0u + 4u;
                        a.WriteU16(c.V1 + 0x2a, (ushort)0);
                        a.WriteU32(c.V1 + 0x30, c.V0);
                        a.WriteU32(c.V1 + 0x2c, c.V0);
                        a.WriteU8(c.A0 + 0x41, (byte)0);
                        c.V0 = a.ReadU32(c.GP + 0x4a8);
                        c.A1 = 0u + 0u;
                        c.A0 = c.V0 + 0x58u;
                        a.WriteU16(c.V0 + 0x42, (ushort)0);
                        a.WriteU16(c.V0 + 0x44, (ushort)0);
                        c.RA = 0x80032B1C;
                        // func_8002348C is called on +0x58 and then +0x5c, each time with 0 and 4.
                        func_8002348C(c,m);
                        c.A1 = 0u + 0u;
                        c.A0 = a.ReadU32(c.GP + 0x4a8);
                        c.A2 = 0u + 4u;
                        c.A0 = c.A0 + 0x5cu;
                        c.RA = 0x80032B30;
                        func_8002348C(c,m);
                    }
                    c.RA = 0x80032B38;
                    // func_80032C58 runs once per record, with the globals above set. When S0 is 0
                    // (a single record), the loop ends after this one pass.
                    func_80032C58(c,m);
                    if (c.S0 == 0u) {
                        break;
                    }
                    // The order is the flagged record first, then the list from the head with the
                    // flagged record skipped. For A→B→C with B flagged, the passes handle B, A and
                    // C.
                    bool advance = true;
                    c.V1 = a.ReadU32(c.GP + 0x4a0);
                    // With no flagged record, the loop simply follows the +0x60 links.
                    if (c.V1 == 0u) {
                        c.V0 = a.ReadU32(c.GP + 0x4a8);
                    } else {
                        c.A0 = a.ReadU32(c.GP + 0x4a8);
                        // If the next record is the flagged one, advance steps over it because it
                        // was already handled.
                        if (c.A0 != c.V1) {
                            c.V0 = a.ReadU32(c.A0 + 0x60);
                            a.WriteU32(c.GP + 0x4a8, c.V0);
                            advance = c.V0 == c.V1;
                        } else {
                            // Only reached on the first pass, on the flagged record: the walk
                            // restarts at the head, and moves past the head when the head is the
                            // flagged record.
                            c.V0 = 528482304u;
                            c.V0 = a.ReadU32(c.V0 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 0x74);
                            a.WriteU32(c.GP + 0x4a8, c.V0);
                            advance = c.V0 == c.A0;
                        }
                    }
                    if (advance) {
                        c.V0 = a.ReadU32(c.V0 + 0x60);
                        a.WriteU32(c.GP + 0x4a8, c.V0);
                    }
                    c.V0 = a.ReadU32(c.GP + 0x4a8);
                } while (c.V0 != 0u);
                // While the halfword at +0x38 of the GP+0x4a4 record is nonzero, each call ORs
                // that record's mask at +0x34 into the word that base+0x80 points to, then
                // decrements the count. When the count reaches 0, the mask is cleared.
                c.A1 = a.ReadU32(c.GP + 0x4a4);
                c.V0 = a.ReadU16(c.A1 + 0x38);
                if (c.V0 != 0u) {
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.A0 = a.ReadU32(c.V0 + 128u);
                    c.V1 = a.ReadU32(c.A1 + 52u);
                    c.V0 = a.ReadU32(c.A0);
                    c.V0 = c.V0 | c.V1;
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = a.ReadU16(c.A1 + 56u);
                    c.V0 = c.V0 - 1u;
                    a.WriteU16(c.A1 + 56u, (ushort)c.V0);
                    c.V0 = c.V0 & 65535u;
                    if (c.V0 == 0u) {
                        a.WriteU32(c.A1 + 52u, 0u);
                    }
                }
                // The mask 0xFFE1FFFF clears bits 0x001E0000 of base+0x54, and then GP+0x490 is
                // ORed in. The field is written twice, first with only the cleared value.
                c.A1 = 4292935680u;
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.A1 = c.A1 | 65535u;
                c.V0 = a.ReadU32(c.V1 + 84u);
                c.A0 = a.ReadU32(c.GP + 0x490);
                c.V0 = c.V0 & c.A1;
                a.WriteU32(c.V1 + 84u, c.V0);
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.V1 + 84, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24u;
        }
    }
}
