/*
 * Two routines that work on the structure whose pointer is stored at 0x1F8000A4, using a
 * CpuContext of MIPS-style registers and a PSMemory through which every read and write passes.
 * func_8003E824 reacts to flag bits in that structure: it may call func_80046E14 with code 9, 10
 * or 8, copy three halfwords into the object at +0x7C, and scan a table of 0x60-byte records for
 * the first active one. It then runs two checks, func_800344A0 and func_8003499C, each of which
 * reports success by returning 1. func_8003EF44 counts up a byte at +0x4C of the object at +0x8C,
 * acts when that byte is zero and again when it reaches 30, and may set bits in the first word of
 * the object at +0x80. The two routines share that counter: each path in func_8003E824 that copies
 * new halfwords resets it to 0, so the next call of func_8003EF44 takes its zero-count branch.
 * Both routines keep the callee-saved registers they use in a stack frame and restore them before
 * returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using System;
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        // Function at address 0003E824
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003E824(CpuContext c, IMemory m) {
            // The cast to PSMemory happens up front; if another IMemory implementation is passed,
            // it throws InvalidCastException before any register changes.
            PSMemory a = (PSMemory)m;
            // All register arithmetic below wraps modulo 2^32 instead of throwing. The (byte - 8)
            // range tests and the 16-bit differences depend on this.
            unchecked {
                c.V1 = 0x1F80_0000;
                // V1 now holds the structure pointer. After each call the code reloads it from
                // 0x1F8000A4 instead of reusing V1, because callees may overwrite the scratch
                // registers.
                c.V1 = a.ReadU32(c.V1 + 0x00A4);
                // Opens a 0x48-byte frame. +0x30..+0x44 keep S0-S4 and RA, +0x10 is the stacked
                // fifth argument of func_800483F8, +0x18..+0x1C and +0x20..+0x24 are two
                // three-halfword buffers, and +0x28 is a byte passed to func_80033F74.
                c.SP = c.SP - 0x48;
                a.WriteU32(c.SP + 0x0038, c.S2);
                // S2 starts at 0 and later takes the pointer found by the record scan. The test
                // after the scan compares S2 with a global pointer, so when nothing was found that
                // comparison is made against 0.
                c.S2 = 0x0000_0000;
                a.WriteU32(c.SP + 0x0044, c.RA);
                a.WriteU32(c.SP + 0x0040, c.S4);
                a.WriteU32(c.SP + 0x003C, c.S3);
                a.WriteU32(c.SP + 0x0034, c.S1);
                a.WriteU32(c.SP + 0x0030, c.S0);
                c.V0 = a.ReadU32(c.V1 + 0x0050);
                c.V0 = c.V0 & 0x0060;
                // If bit 0x20 or 0x40 of the flag word at +0x50 is set, the first block is
                // skipped. S4 is cleared to 0 on both paths; it is the flag that decides the final
                // block.
                if (c.V0 != 0x0000_0000) {
                    c.S4 = c.S2;
                } else {
                    c.S4 = c.S2;
                    c.V0 = a.ReadU32(c.V1 + 0x0080);
                    c.V0 = a.ReadU8(c.V0 + 0x00A4);
                    c.V0 = c.V0 & 0x0003;
                    // The byte at +0x5C is examined only when one of the two low bits of byte
                    // +0xA4 of the +0x80 object is set.
                    if (c.V0 != 0x0000_0000) {
                        c.V0 = a.ReadU8(c.V1 + 0x005C);
                        c.V0 = c.V0 - 0x08;
                        // The unsigned test (value - 8) < 2 is true only for 8 and 9. For example,
                        // 9 gives 1 and passes, while 7 wraps to 0xFFFFFFFF and fails.
                        c.V0 = (c.V0 < 2) ? 1u : 0u;
                        if (c.V0 != 0x0000_0000) {
                            c.A0 = 0x09;
                        } else {
                            c.A0 = 0x09;
                            c.A1 = c.S2;
                            c.RA = 0x8003E894 + 8;
                            // For any other value, func_80046E14 is called with A0 = 9 and A1 = 0.
                            // Then the halfwords at +0x24, +0x28 and +0x2C are copied to +0x28,
                            // +0x2A and +0x2C of the +0x7C object.
                            func_80046E14(c, m);
                            // The structure pointer is fetched again because V1 did not survive
                            // the call.
                            c.V0 = 0x1F80_0000;
                            c.V0 = a.ReadU32(c.V0 + 0x00A4);
                            c.A0 = a.ReadU32(c.V0 + 0x007C);
                            c.V1 = a.ReadU16(c.V0 + 0x0024);
                            a.WriteU16(c.A0 + 0x0028, (UInt16)c.V1);
                            c.A0 = a.ReadU32(c.V0 + 0x007C);
                            c.V1 = a.ReadU16(c.V0 + 0x0028);
                            a.WriteU16(c.A0 + 0x002A, (UInt16)c.V1);
                            c.A0 = a.ReadU32(c.V0 + 0x007C);
                            c.V1 = a.ReadU16(c.V0 + 0x002C);
                            a.WriteU16(c.A0 + 0x002C, (UInt16)c.V1);
                            c.V0 = a.ReadU32(c.V0 + 0x008C);
                            // The counter byte at +0x4C of the +0x8C object is reset only when
                            // that pointer is non-null; func_8003EF44 is what counts it up again.
                            if (c.V0 != 0x0000_0000) {
                                a.WriteU8(c.V0 + 0x004C, (byte)0);
                            }
                        }
                    }
                }
                c.V0 = 0x1F80_0000;
                c.V0 = a.ReadU32(c.V0 + 0x00A4);
                c.V0 = a.ReadU32(c.V0 + 0x0050);
                c.V0 = c.V0 & 0x0010;
                // When bit 0x10 of the flag word is set, both the call to func_8003966C and the
                // record scan are skipped.
                if (c.V0 == 0x0000_0000) {
                    c.RA = 0x8003E90C + 8;
                    func_8003966C(c, m);
                    c.V1 = 0x0000_0001;
                    // A result of exactly 1 sets S4, so the final block will run, and starts the
                    // scan. Any other result leaves S4 at 0.
                    if (c.V0 == c.V1) {
                        c.V0 = 0x1F80_0000;
                        c.V0 = a.ReadU32(c.V0 + 0x00A4);
                        c.S4 = c.V1;
                        c.V0 = a.ReadU32(c.V0 + 0x007C);
                        c.V1 = a.ReadU16(c.V0 + 0x0030);
                        c.V0 = a.ReadU32(c.V0 + 0x0004);
                        // The record count is the halfword at +0x30 of the +0x7C object and the
                        // table base is its word at +0x4. A count of 0 skips the scan.
                        if (c.V1 == 0x0000_0000) {
                            c.A0 = 0x0000_0000;
                        } else {
                            c.A0 = 0x0000_0000;
                            // S0 holds the mask 0x1E that is compared with byte +0xB below. S1
                            // points 0x5C bytes into the current 0x60-byte record, so the fields
                            // at +0x48, +0x4C, +0x4E, +0x58 and +0x5C are reached with negative or
                            // zero offsets.
                            c.S0 = 0x0000_001E;
                            c.S1 = c.V0 + 0x005C;
                            do {
                                Poll(c, m);
                                c.V0 = a.ReadU32(c.S1 - 0x0014);
                                // A record whose word at +0x48 is zero only bumps the counter.
                                // This is the only path back to the loop test, so the loop ends
                                // either when the count runs out or after the first record with a
                                // non-zero pointer has been handled.
                                if (c.V0 == 0x0000_0000) {
                                    c.A0 = c.A0 + 0x0001;
                                } else {
                                    c.A0 = c.A0 + 0x0001;
                                    c.V1 = a.ReadU16(c.S1 - 0x0010);
                                    // S2 takes that pointer. The halfword at +0x4C indexes the
                                    // pointee's own table of 0x60-byte records: index * 3, shifted
                                    // left by 5, equals index * 96, so index 2 gives offset 0xC0.
                                    // S3 is the partner record at that offset.
                                    c.S2 = c.V0;
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V1 = a.ReadU32(c.S2 + 0x007C);
                                    // A0 is reused for the record's flag halfword at +0x4E. The
                                    // counter it held is not needed again, because this path never
                                    // returns to the loop test.
                                    c.A0 = a.ReadU16(c.S1 - 0x000E);
                                    c.V1 = a.ReadU32(c.V1 + 0x0004);
                                    c.V0 = c.V0 << 5;
                                    c.S3 = c.V1 + c.V0;
                                    // First side. If flag 0x4 is set and S2 equals the pointer at
                                    // +0x530 of the object at GP+0x568, func_800483F8 runs.
                                    // Otherwise, flag 0x8 together with all bits of 0x1E set in
                                    // byte +0xB of the object at S2+0x8 triggers the same call.
                                    c.V0 = c.A0 & 0x0004;
                                    if (c.V0 == 0x0000_0000) {
                                        c.V0 = c.A0 & 0x0008;
                                    } else {
                                        c.V0 = c.A0 & 0x0008;
                                        c.V0 = a.ReadU32(c.GP + 0x0568);
                                        c.V0 = a.ReadU32(c.V0 + 0x0530);
                                        if (c.S2 == c.V0) {
                                            c.V0 = c.A0 & 0x0008;
                                            goto L_8003E974;
                                        }
                                        c.V0 = c.A0 & 0x0008;
                                    }
                                    if (c.V0 == 0x0000_0000) goto L_8003E9B0;
                                    c.V0 = a.ReadU32(c.S2 + 0x0008);
                                    c.V0 = a.ReadU8(c.V0 + 0x000B);
                                    c.V0 = c.V0 & 0x001E;
                                    if (c.V0 != c.S0) goto L_8003E9B0;
                                L_8003E974:
                                    c.V0 = 0x1F80_0000;
                                    c.V0 = a.ReadU32(c.V0 + 0x00A4);
                                    c.A0 = c.S2;
                                    c.V0 = a.ReadU32(c.V0 + 0x0008);
                                    c.A2 = 0x0000_0000;
                                    // The zero at SP+0x10 is the fifth argument of func_800483F8,
                                    // passed on the stack. A0 is the record pointer, A1 is the
                                    // word at +0x80 of the structure's +0x8 object, and A2 and A3
                                    // are zero.
                                    a.WriteU32(c.SP + 0x0010, 0x00000000);
                                    c.A1 = a.ReadU32(c.V0 + 0x0080);
                                    c.A3 = c.A2;
                                    c.RA = 0x8003E9E4 + 8;
                                    func_800483F8(c, m);
                                L_8003E9B0:
                                    c.A0 = a.ReadU16(c.S3 + 0x004E);
                                    c.V0 = c.A0 & 0x0004;
                                    if (c.V0 == 0x0000_0000) {
                                        c.V0 = c.A0 & 0x0008;
                                    } else {
                                        c.V0 = c.A0 & 0x0008;
                                        c.V0 = a.ReadU32(c.GP + 0x0568);
                                        c.V1 = 0x1F80_0000;
                                        c.V1 = a.ReadU32(c.V1 + 0x00A4);
                                        c.V0 = a.ReadU32(c.V0 + 0x0530);
                                        if (c.V1 == c.V0) {
                                            c.V0 = c.A0 & 0x0008;
                                            goto L_8003E9FC;
                                        }
                                        c.V0 = c.A0 & 0x0008;
                                    }
                                    if (c.V0 == 0x0000_0000) goto L_8003EA30;
                                    c.V0 = 0x1F80_0000;
                                    c.V0 = a.ReadU32(c.V0 + 0x00A4);
                                    c.V0 = a.ReadU32(c.V0 + 0x0008);
                                    c.V0 = a.ReadU8(c.V0 + 0x000B);
                                    c.V0 = c.V0 & 0x001E;
                                    if (c.V0 != c.S0) goto L_8003EA30;
                                L_8003E9FC:
                                    c.S0 = 0x1F80_0000;
                                    c.S0 = a.ReadU32(c.S0 + 0x00A4);
                                    c.A0 = c.S2;
                                    c.RA = 0x8003EA54 + 8;
                                    // func_80047F60 takes the record pointer. Then func_800483F8
                                    // is called for the structure with the same zero arguments,
                                    // and func_80047F98 completes the sequence.
                                    func_80047F60(c, m);
                                    c.V0 = 0x1F80_0000;
                                    c.V0 = a.ReadU32(c.V0 + 0x00A4);
                                    c.A2 = 0x0000_0000;
                                    c.V0 = a.ReadU32(c.V0 + 0x0008);
                                    c.A3 = c.A2;
                                    a.WriteU32(c.SP + 0x0010, 0x00000000);
                                    c.A1 = a.ReadU32(c.V0 + 0x0080);
                                    c.A0 = c.S0;
                                    c.RA = 0x8003EA78 + 8;
                                    func_800483F8(c, m);
                                    c.RA = 0x8003EA80 + 8;
                                    func_80047F98(c, m);
                                L_8003EA30:
                                    c.V0 = a.ReadU16(c.S1 - 0x000E);
                                    c.V0 = c.V0 & 0x0002;
                                    // func_800485EC is called only when both the record's flags
                                    // and the partner's flags have bit 0x2 set. Its arguments are
                                    // the sign-extended halfwords at record +0x58 and +0x5C, the
                                    // structure's word at +0x28, and 0. Every outcome from here
                                    // leaves the loop.
                                    if (c.V0 == 0x0000_0000) goto L_8003EAF8;
                                    c.V0 = a.ReadU16(c.S3 + 0x004E);
                                    c.V0 = c.V0 & 0x0002;
                                    if (c.V0 == 0x0000_0000) goto L_8003EAF8;
                                    c.A0 = (UInt32)(Int16)a.ReadU16(c.S1 - 0x0004);
                                    c.V0 = 0x1F80_0000;
                                    c.V0 = a.ReadU32(c.V0 + 0x00A4);
                                    c.A2 = (UInt32)(Int16)a.ReadU16(c.S1);
                                    c.A1 = a.ReadU32(c.V0 + 0x0028);
                                    c.A3 = 0x0000_0000;
                                    c.RA = 0x8003EAC4 + 8;
                                    func_800485EC(c, m);
                                    goto L_8003EAF8;
                                }
                                c.V0 = 0x1F80_0000;
                                c.V0 = a.ReadU32(c.V0 + 0x00A4);
                                c.V0 = a.ReadU32(c.V0 + 0x007C);
                                c.V0 = a.ReadU16(c.V0 + 0x0030);
                                // Loop test for skipped records: continue while the incremented
                                // counter is below the count, which is reread from memory on every
                                // pass.
                                c.V0 = (c.A0 < c.V0) ? 1u : 0u;
                                // Branch delay slot
                                c.S1 = c.S1 + 0x0060;
                            } while (c.V0 != 0x0000_0000);
                        }
                    }
                }
            L_8003EAF8:
                c.V1 = 0x1F80_0000;
                c.V1 = a.ReadU32(c.V1 + 0x00A4);
                c.V0 = a.ReadU32(c.V1 + 0x0080);
                c.V0 = a.ReadU8(c.V0 + 0x00A4);
                c.V0 = c.V0 & 0x0008;
                // Applies when bit 0x8 of byte +0xA4 of the +0x80 object is set. func_80046E14(10,
                // 0) then runs unless both of these hold: S2 equals the global pointer at +0x530,
                // and bit 0x400000 of the word at +0x68 is clear.
                if (c.V0 != 0x0000_0000) {
                    c.V0 = a.ReadU32(c.GP + 0x0568);
                    c.V0 = a.ReadU32(c.V0 + 0x0530);
                    if (c.S2 == c.V0) {
                        c.V0 = a.ReadU32(c.V1 + 0x0068);
                        c.V1 = 0x0040_0000;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0x0000_0000) goto L_8003EB5C;
                    }
                    c.A0 = 10;
                    c.A1 = 0x0000_0000;
                    c.RA = 0x8003EB54 + 8;
                    func_80046E14(c, m);
                }
            L_8003EB5C:
                c.T0 = 0x1F80_0000;
                c.T0 = a.ReadU32(c.T0 + 0x00A4);
                c.V0 = a.ReadU8(c.T0 + 0x0034);
                c.V0 = c.V0 & 0x0020;
                // S0 becomes the value passed as A3 to both later checks: 0x400 when bit 0x20 of
                // byte +0x34 is set, otherwise 0x800.
                if (c.V0 == 0x0000_0000) {
                    c.S0 = 0x0000_0800;
                } else {
                    c.S0 = 0x0000_0800;
                    c.S0 = 0x0000_0400;
                }
                c.V0 = a.ReadU32(c.T0 + 0x0050);
                c.V0 = c.V0 & 0x0900;
                // The first check is skipped if bit 0x100 or bit 0x800 of the flag word is set, or
                // if the word at +0x18 of the +0x80 object is zero.
                if (c.V0 == 0x0000_0000) {
                    c.V0 = a.ReadU32(c.T0 + 0x0080);
                    c.A1 = a.ReadU32(c.V0 + 0x0018);
                    if (c.A1 == 0x0000_0000) {
                        c.A0 = 0x0000_0400;
                    } else {
                        Int64 product;
                        c.A0 = 0x0000_0400;
                        c.V0 = a.ReadU32(c.V0 + 0x0068);
                        // The scale is 0x400 divided, unsigned, by the word at +0x68 of the +0x80
                        // object; for example, 0x400 / 0x200 = 2. With a zero divisor the division
                        // is skipped, and A0 takes whatever LO already held.
                        if (c.V0 != 0x0000_0000) {
                            c.LO = c.A0 / c.V0;
                            c.HI = c.A0 % c.V0;
                        }
                        c.A0 = c.LO;
                        c.V1 = (UInt32)(Int16)a.ReadU16(c.T0 + 0x0014);
                        // First component: the signed halfword at +0x14, times the upper 16 bits
                        // of the +0x18 word (arithmetic shift), times the scale, shifted right by
                        // 12. For example, 0x100 * 0x10 * 2 = 0x2000 gives 2. The result is added
                        // to +0x24 and stored at SP+0x22's neighbour SP+0x20.
                        c.V0 = (UInt32)((Int32)c.A1 >> 16);
                        product = (Int64)(Int32)c.V1 * (Int32)c.V0;
                        c.LO = (UInt32)product;
                        c.HI = (UInt32)(product >> 32);
                        c.V1 = c.LO;
                        product = (Int64)(Int32)c.V1 * (Int32)c.A0;
                        c.LO = (UInt32)product;
                        c.HI = (UInt32)(product >> 32);
                        c.V0 = a.ReadU16(c.T0 + 0x0024);
                        c.V1 = c.LO;
                        c.V1 = (UInt32)((Int32)c.V1 >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.SP + 0x0020, (UInt16)c.V0);
                        c.V0 = a.ReadU32(c.T0 + 0x0080);
                        // Second component: the signed +0x1A of the structure times the signed
                        // +0x1A of the +0x80 object, times the scale, shifted right by 12. It is
                        // added to +0x28 minus the halfword at +0x58 of the structure's +0x8
                        // object and stored at SP+0x22.
                        c.V1 = (UInt32)(Int16)a.ReadU16(c.T0 + 0x001A);
                        c.V0 = (UInt32)(Int16)a.ReadU16(c.V0 + 0x001A);
                        product = (Int64)(Int32)c.V1 * (Int32)c.V0;
                        c.LO = (UInt32)product;
                        c.HI = (UInt32)(product >> 32);
                        c.V1 = c.LO;
                        product = (Int64)(Int32)c.V1 * (Int32)c.A0;
                        c.LO = (UInt32)product;
                        c.HI = (UInt32)(product >> 32);
                        c.V1 = c.LO;
                        c.A1 = (UInt32)((Int32)c.V1 >> 12);
                        c.V1 = a.ReadU32(c.T0 + 0x0008);
                        c.V0 = a.ReadU16(c.T0 + 0x0028);
                        c.V1 = a.ReadU16(c.V1 + 0x0058);
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16(c.SP + 0x0022, (UInt16)c.V0);
                        c.V0 = a.ReadU32(c.T0 + 0x0080);
                        // Third component: +0x20 uses the same +0x1A factor and is added to +0x2C
                        // into SP+0x24. For each product only the low 32 bits, taken from LO, are
                        // kept.
                        c.V1 = (UInt32)(Int16)a.ReadU16(c.T0 + 0x0020);
                        c.V0 = (UInt32)(Int16)a.ReadU16(c.V0 + 0x001A);
                        product = (Int64)(Int32)c.V1 * (Int32)c.V0;
                        c.LO = (UInt32)product;
                        c.HI = (UInt32)(product >> 32);
                        c.V1 = c.LO;
                        product = (Int64)(Int32)c.V1 * (Int32)c.A0;
                        c.LO = (UInt32)product;
                        c.HI = (UInt32)(product >> 32);
                        c.A2 = 0x0000_C000;
                        c.A3 = c.S0;
                        c.A1 = 0x0000_0000;
                        c.V0 = a.ReadU16(c.T0 + 0x002C);
                        c.A0 = c.SP + 0x0020;
                        c.V1 = c.LO;
                        c.V1 = (UInt32)((Int32)c.V1 >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.SP + 0x0024, (UInt16)c.V0);
                        c.RA = 0x8003EC74 + 8;
                        // func_800344A0 receives the three halfwords at SP+0x20, A1 = 0, A2 =
                        // 0xC000 and the S0 value. A return of 1 sets bit 0x40 in byte +0xA4 of
                        // the +0x80 object.
                        func_800344A0(c, m);
                        c.V1 = 0x0000_0001;
                        if (c.V0 == c.V1) {
                            c.V0 = 0x1F80_0000;
                            c.V0 = a.ReadU32(c.V0 + 0x00A4);
                            c.V1 = a.ReadU32(c.V0 + 0x0080);
                            c.V0 = a.ReadU8(c.V1 + 0x00A4);
                            c.V0 = c.V0 | 0x0040;
                            a.WriteU8(c.V1 + 0x00A4, (byte)c.V0);
                            c.V0 = 0x1F80_0000;
                            c.V0 = a.ReadU32(c.V0 + 0x00A4);
                            c.V1 = a.ReadU8(c.V0 + 0x005C);
                            c.V0 = c.V1 - 0x08;
                            c.V0 = (c.V0 < 2) ? 1u : 0u;
                            // Processing stops here when byte +0x5C is 8 or 9 (unsigned test) or 5
                            // or 4 (signed test). Any other value calls func_80046E14(8, 0) and
                            // copies the computed halfwords back.
                            if (c.V0 != 0x0000_0000) {
                                c.V0 = c.V1 << 24;
                            } else {
                                c.V0 = c.V1 << 24;
                                c.V1 = (UInt32)((Int32)c.V0 >> 24);
                                c.V0 = 0x0000_0005;
                                if (c.V1 == c.V0) {
                                    c.V0 = 0x0000_0004;
                                } else {
                                    c.V0 = 0x0000_0004;
                                    if (c.V1 == c.V0) {
                                        c.A0 = 0x0000_0008;
                                    } else {
                                        c.A0 = 0x0000_0008;
                                        c.A1 = 0x0000_0000;
                                        c.RA = 0x8003ECE8 + 8;
                                        func_80046E14(c, m);
                                        c.V1 = 0x1F80_0000;
                                        c.V1 = a.ReadU32(c.V1 + 0x00A4);
                                        c.V0 = a.ReadU32(c.SP + 0x0020);
                                        c.A0 = a.ReadU32(c.V1 + 0x007C);
                                        // A single word copy moves both the first and second
                                        // halfwords from SP+0x20 into +0x28 and +0x2A of the +0x7C
                                        // object; the third follows as a separate halfword.
                                        a.WriteU32(c.A0 + 0x0028, c.V0);
                                        c.A0 = a.ReadU32(c.V1 + 0x007C);
                                        c.V0 = a.ReadU16(c.SP + 0x0024);
                                        a.WriteU16(c.A0 + 0x002C, (UInt16)c.V0);
                                        c.V0 = a.ReadU32(c.V1 + 0x008C);
                                        if (c.V0 != 0x0000_0000) {
                                            a.WriteU8(c.V0 + 0x004C, (byte)0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                c.A3 = 0x1F80_0000;
                c.A3 = a.ReadU32(c.A3 + 0x00A4);
                c.V0 = a.ReadU32(c.A3 + 0x0050);
                c.V0 = c.V0 & 0x0800;
                // Bit 0x800 of the flag word skips the second check as well. V0 is 1 on every path
                // into the final test, so that test only asks whether S4 is 1.
                if (c.V0 != 0x0000_0000) {
                    c.V0 = 0x0000_0001;
                } else {
                    c.V0 = 0x0000_0001;
                    // The halfwords +0x24, +0x28 and +0x2C are copied to SP+0x18 as input for the
                    // second check. The first and third, minus +0x78 and +0x7C of the +0x80
                    // object, are stored at 0x1F800080 and 0x1F800084.
                    c.V1 = a.ReadU16(c.A3 + 0x0024);
                    a.WriteU16(c.SP + 0x0018, (UInt16)c.V1);
                    c.V0 = a.ReadU16(c.A3 + 0x0028);
                    a.WriteU16(c.SP + 0x001A, (UInt16)c.V0);
                    c.A0 = a.ReadU16(c.A3 + 0x002C);
                    a.WriteU16(c.SP + 0x001C, (UInt16)c.A0);
                    c.V0 = a.ReadU32(c.A3 + 0x0080);
                    c.V0 = a.ReadU16(c.V0 + 0x0078);
                    c.A1 = c.V1 - c.V0;
                    c.At = 0x1F80_0000;
                    a.WriteU16(c.At + 0x0080, (UInt16)c.A1);
                    c.V0 = a.ReadU32(c.A3 + 0x0080);
                    c.V0 = a.ReadU16(c.V0 + 0x007C);
                    c.A0 = c.A0 - c.V0;
                    c.At = 0x1F80_0000;
                    a.WriteU16(c.At + 0x0084, (UInt16)c.A0);
                    c.V0 = a.ReadU32(c.A3 + 0x0050);
                    c.V1 = 0x0010_0000;
                    c.V0 = c.V0 & c.V1;
                    // Unless bit 0x100000 of the flag word forces the check, it is skipped when
                    // both halfword pairs are equal. The OR shifted left by 16 is zero only in
                    // that case, for example 0x1234 - 0x1234 and 0x10 - 0x10.
                    if (c.V0 != 0x0000_0000) {
                        c.V0 = c.A1 | c.A0;
                    } else {
                        c.V0 = c.A1 | c.A0;
                        c.V0 = c.V0 << 16;
                        if (c.V0 == 0x0000_0000) {
                            c.V0 = 0x0000_0001;
                            goto L_8003EF30;
                        }
                        c.V0 = 0x0000_0001;
                    }
                    c.A1 = c.SP + 0x0018;
                    c.A2 = 0x0000_C000;
                    c.A0 = a.ReadU32(c.A3 + 0x0080);
                    c.A3 = c.S0;
                    c.A0 = c.A0 + 0x0078;
                    c.RA = 0x8003EDD8 + 8;
                    // func_8003499C receives a pointer to +0x78 of the +0x80 object, the buffer at
                    // SP+0x18, 0xC000 and the S0 value. Only a return of 1 continues.
                    func_8003499C(c, m);
                    c.V1 = 0x0000_0001;
                    if (c.V0 != c.V1) {
                        c.V0 = 0x0000_0001;
                    } else {
                        c.V0 = 0x0000_0001;
                        c.V0 = 0x1F80_0000;
                        c.V0 = a.ReadU32(c.V0 + 0x00A4);
                        c.V0 = a.ReadU32(c.V0 + 0x007C);
                        // S0 now points 8 bytes into the +0x7C object. So S0+0x10..+0x14 are its
                        // halfwords +0x18..+0x1C, passed sign-extended to func_800485EC, and
                        // S0+0x8 and S0+0xC are its +0x10 and +0x14.
                        c.S0 = c.V0 + 0x0008;
                        c.A0 = (UInt32)(Int16)a.ReadU16(c.S0 + 0x0010);
                        c.A1 = (UInt32)(Int16)a.ReadU16(c.S0 + 0x0012);
                        c.A2 = (UInt32)(Int16)a.ReadU16(c.S0 + 0x0014);
                        c.A3 = 0x0000_0000;
                        c.RA = 0x8003EE10 + 8;
                        func_800485EC(c, m);
                        c.V0 = 0x1F80_0000;
                        c.V0 = a.ReadU32(c.V0 + 0x00A4);
                        c.V1 = (UInt32)(sbyte)a.ReadU8(c.V0 + 0x005C);
                        c.V0 = 0x0000_0009;
                        // S4 becomes 1 here whatever byte +0x5C holds. For 9 nothing more happens.
                        // For 8, func_80046F04 runs first. For every value except 9,
                        // func_80046E14(9, 0) follows, then +0x10, +0x12 and +0x14 are copied into
                        // +0x28, +0x2A and +0x2C, and the counter is reset.
                        if (c.V1 == c.V0) {
                            c.S4 = 0x0000_0001;
                        } else {
                            c.S4 = 0x0000_0001;
                            c.V0 = 0x0000_0008;
                            if (c.V1 != c.V0) {
                                c.A0 = 0x0000_0009;
                            } else {
                                c.A0 = 0x0000_0009;
                                c.RA = 0x8003EE40 + 8;
                                func_80046F04(c, m);
                                c.A0 = 0x0000_0009;
                            }
                            c.A1 = 0x0000_0000;
                            c.RA = 0x8003EE4C + 8;
                            func_80046E14(c, m);
                            c.V1 = 0x1F80_0000;
                            c.V1 = a.ReadU32(c.V1 + 0x00A4);
                            c.V0 = a.ReadU32(c.S0 + 0x0008);
                            c.A0 = a.ReadU32(c.V1 + 0x007C);
                            a.WriteU32(c.A0 + 0x0028, c.V0);
                            c.A0 = a.ReadU32(c.V1 + 0x007C);
                            c.V0 = a.ReadU16(c.S0 + 0x000C);
                            a.WriteU16(c.A0 + 0x002C, (UInt16)c.V0);
                            c.V0 = a.ReadU32(c.V1 + 0x008C);
                            if (c.V0 != 0x0000_0000) {
                                a.WriteU8(c.V0 + 0x004C, (byte)0);
                            }
                        }
                        c.V0 = 0x0000_0001;
                    }
                }
            L_8003EF30:
                if (c.S4 == c.V0) {
                    c.V1 = 0x1F80_0000;
                    c.V1 = a.ReadU32(c.V1 + 0x00A4);
                    c.V0 = a.ReadU32(c.V1 + 0x000C);
                    c.V0 = a.ReadU16(c.V0 + 0x0004);
                    // func_80033F74 is called only when the halfword at +0x4 of the +0xC object is
                    // zero. Its first argument points to a byte 2 at SP+0x28, and its second is
                    // the +0x90 word plus 0x90.
                    if (c.V0 != 0x0000_0000) {
                        c.A0 = c.SP + 0x0028;
                    } else {
                        c.A0 = c.SP + 0x0028;
                        c.A1 = a.ReadU32(c.V1 + 0x0090);
                        c.V0 = 0x0000_0002;
                        a.WriteU8(c.SP + 0x0028, (byte)c.V0);
                        c.A1 = c.A1 + 0x0090;
                        c.RA = 0x8003EECC + 8;
                        func_80033F74(c, m);
                    }
                    c.V0 = 0x1F80_0000;
                    c.V0 = a.ReadU32(c.V0 + 0x00A4);
                    c.V0 = a.ReadU32(c.V0 + 0x0074);
                    // Walks the list that starts at word +0x74, following the +0x60 links until a
                    // null link. A null head skips the walk entirely.
                    if (c.V0 == 0x0000_0000) {
                        c.S0 = c.V0;
                    } else {
                        c.S0 = c.V0;
                        c.S1 = 0xFFFF_FFFF;
                        do {
                            Poll(c, m);
                            c.V0 = a.ReadU32(c.S0 + 0x0004);
                            c.V0 = a.ReadU32(c.V0 + 0x0020);
                            // S1 is 0xFFFFFFFF, so the halfword written at +0xC is 0xFFFF. The
                            // target is the +0x20 object of each node's +0x4 object, and
                            // func_800A292C is then called with that +0x4 pointer.
                            a.WriteU16(c.V0 + 0x000C, (UInt16)c.S1);
                            c.A0 = a.ReadU32(c.S0 + 0x0004);
                            c.RA = 0x8003EF0C + 8;
                            func_800A292C(c, m);
                            c.S0 = a.ReadU32(c.S0 + 0x0060);
                        } while (c.S0 != 0x0000_0000);
                    }
                }
                // Restores RA and S0-S4 from the frame and releases the 0x48 bytes, reversing the
                // prologue.
                c.RA = a.ReadU32(c.SP + 0x0044);
                c.S4 = a.ReadU32(c.SP + 0x0040);
                c.S3 = a.ReadU32(c.SP + 0x003C);
                c.S2 = a.ReadU32(c.SP + 0x0038);
                c.S1 = a.ReadU32(c.SP + 0x0034);
                c.S0 = a.ReadU32(c.SP + 0x0030);
                c.SP = c.SP + 0x0048;
            }
        }

        // Function at address 0003EF44
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003EF44(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            unchecked {
                c.V1 = 0x1F80_0000;
                c.V1 = a.ReadU32(c.V1 + 0x00A4);
                // Opens a 0x30-byte frame that saves RA and S0. SP+0x10..+0x18 hold three words
                // for func_8003B088, and SP+0x20 receives its output.
                c.SP = c.SP - 0x30;
                a.WriteU32(c.SP + 0x002C, c.RA);
                a.WriteU32(c.SP + 0x0028, c.S0);
                c.V0 = a.ReadU32(c.V1 + 0x0080);
                c.V0 = a.ReadU8(c.V0 + 0x00A4);
                // If byte +0xA4 of the +0x80 object is zero and the signed halfword at +0x62 is
                // negative, func_80046F04 is called and the routine returns 0 at once.
                if (c.V0 == 0x0000_0000) {
                    c.V0 = (UInt32)(Int16)a.ReadU16(c.V1 + 0x0062);
                    if ((Int32)c.V0 < 0) {
                        c.RA = 0x8003EF80 + 8;
                        func_80046F04(c, m);
                        c.V0 = 0x0000_0000;
                        goto L_8003F094;
                    }
                }
                c.A0 = 0x1F80_0000;
                c.A0 = a.ReadU32(c.A0 + 0x00A4);
                c.V0 = a.ReadU32(c.A0 + 0x008C);
                c.V0 = a.ReadU8(c.V0 + 0x004C);
                // The zero-count step runs only when the counter byte at +0x4C of the +0x8C object
                // is 0, as func_8003E824 leaves it after copying new values.
                if (c.V0 != 0x0000_0000) {
                    c.A1 = c.SP + 0x0010;
                } else {
                    c.A1 = c.SP + 0x0010;
                    // The +0x7C object's halfwords at +0x28, +0x2A and +0x2C are sign-extended
                    // into three words. func_8003B088 then receives the structure's +0x24, that
                    // word array, the output buffer and 0.
                    c.V0 = a.ReadU32(c.A0 + 0x007C);
                    c.V0 = (UInt32)(Int16)a.ReadU16(c.V0 + 0x0028);
                    a.WriteU32(c.SP + 0x0010, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x007C);
                    c.V0 = (UInt32)(Int16)a.ReadU16(c.V0 + 0x002A);
                    c.A2 = c.SP + 0x0020;
                    a.WriteU32(c.SP + 0x0014, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x007C);
                    c.A3 = 0x0000_0000;
                    c.V0 = (UInt32)(Int16)a.ReadU16(c.V0 + 0x002C);
                    c.A0 = c.A0 + 0x0024;
                    a.WriteU32(c.SP + 0x0018, c.V0);
                    c.RA = 0x8003EFEC + 8;
                    func_8003B088(c, m);
                    // S0 keeps the output halfword from SP+0x22 across the call to func_800A43B8.
                    c.S0 = a.ReadU16(c.SP + 0x0022);
                    c.RA = 0x8003EFF8 + 8;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x0001;
                    // Bit 0 of func_800A43B8's result selects +0x600 or -0x600, and masking with
                    // 0xFFF wraps the sum. For example, 0x100 - 0x600 gives 0xB00 and 0x100 +
                    // 0x600 gives 0x700. The result is stored in halfword +0xA of the +0x80
                    // object.
                    if (c.V0 == 0x0000_0000) {
                        c.V1 = c.S0 + 0x0600;
                        c.V0 = 0x1F80_0000;
                        c.V0 = a.ReadU32(c.V0 + 0x00A4);
                        c.V1 = c.S0 - 0x0600;
                    } else {
                        c.V1 = c.S0 + 0x0600;
                        c.V0 = 0x1F80_0000;
                        c.V0 = a.ReadU32(c.V0 + 0x00A4);
                    }
                    c.V0 = a.ReadU32(c.V0 + 0x0080);
                    c.V1 = c.V1 & 0x0FFF;
                    a.WriteU16(c.V0 + 0x000A, (UInt16)c.V1);
                }
                c.V0 = 0x1F80_0000;
                c.V0 = a.ReadU32(c.V0 + 0x00A4);
                c.V1 = a.ReadU32(c.V0 + 0x008C);
                c.V0 = a.ReadU8(c.V1 + 0x004C);
                // The counter is incremented on every call that reaches this point. The byte store
                // wraps at 256, and the masked value is compared with 30 (0x1E).
                c.V0 = c.V0 + 1;
                a.WriteU8(c.V1 + 0x004C, (byte)c.V0);
                c.V0 = c.V0 & 0x00FF;
                c.V1 = 0x0000_001E;
                if (c.V0 == c.V1) {
                    c.A0 = 0x1F80_0000;
                    c.A0 = a.ReadU32(c.A0 + 0x00A4);
                    c.V0 = a.ReadU32(c.A0 + 0x0050);
                    c.V0 = c.V0 & 0x0200;
                    // At 30, unless bit 0x200 of the flag word is set: halfword +0x42 of the +0x80
                    // object gains 0x800 masked to 0xFFF (0x900 becomes 0x100), bit 0x20000 is set
                    // in its first word, func_80046F04 is called, and the routine returns 0.
                    if (c.V0 == 0x0000_0000) {
                        c.V1 = a.ReadU32(c.A0 + 0x0080);
                        c.V0 = a.ReadU16(c.V1 + 0x0042);
                        c.V0 = c.V0 + 0x0800;
                        c.V0 = c.V0 & 0x0FFF;
                        a.WriteU16(c.V1 + 0x0042, (UInt16)c.V0);
                        c.A0 = a.ReadU32(c.A0 + 0x0080);
                        c.V0 = a.ReadU32(c.A0);
                        c.V1 = 0x0002_0000;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0, c.V0);
                        c.RA = 0x8003F0B8 + 8;
                        func_80046F04(c, m);
                        c.V0 = 0x0000_0000;
                        goto L_8003F094;
                    }
                } else {
                    // Both branches leave A0 holding the structure pointer for the table lookup
                    // below.
                    c.A0 = 0x1F80_0000;
                    c.A0 = a.ReadU32(c.A0 + 0x00A4);
                }
                // The signed byte at +0x64 indexes a table of 8-byte entries found at +0xC of the
                // object at +0x78 of the structure's +0x8 object. For example, index 3 reads the
                // signed byte at table+0x1C.
                c.V0 = a.ReadU32(c.A0 + 0x0008);
                c.V1 = a.ReadU32(c.V0 + 0x0078);
                c.V0 = (UInt32)(sbyte)a.ReadU8(c.A0 + 0x0064);
                c.V1 = a.ReadU32(c.V1 + 0x000C);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V1 = (UInt32)(sbyte)a.ReadU8(c.V0 + 0x0004);
                c.V0 = 0x0000_000A;
                // A value of 10 ORs 0x601 into the first word of the +0x80 object; any other value
                // ORs 0x201. So bits 0x001 and 0x200 are always set here, and 0x400 only for 10.
                if (c.V1 == c.V0) {
                    c.V1 = a.ReadU32(c.A0 + 0x0080);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 0x0601;
                } else {
                    c.V1 = a.ReadU32(c.A0 + 0x0080);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 0x0201;
                }
                a.WriteU32(c.V1, c.V0);
                c.V0 = 0x0000_0000;
            L_8003F094:
                c.RA = a.ReadU32(c.SP + 0x002C);
                c.S0 = a.ReadU32(c.SP + 0x0028);
                c.SP = c.SP + 0x0030;
            }
        }
    }
} // namespace Recompiled
