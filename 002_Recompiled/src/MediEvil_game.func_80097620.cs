/*
 * Advances a set of phase counters and writes table-driven values into an array of 0x30-byte
 * elements, choosing the formula by a mode byte. It starts by calling func_80048DB8 on a state
 * block S0, found at offset 0x90 of block B (the word at 0x1F8000A4). A zero result calls
 * func_80046D74(1, 1) and returns. Modes 1 and 2 fill fields 0x20, 0x22 and 0x24 of elements 1 to
 * count-1. Mode 2 also steps a word counter by 9362 and updates a halfword through func_8003B088
 * and func_8003BC2C. Paths that don't end early finish by calling func_80096848.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80097620(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;

            // RA, S1 and S0 are saved because RA is rewritten before each call and S0/S1 are
            // reused below; L3 restores them and releases the 0x28 bytes.
            c.SP -= 0x28;
            // func_80048DB8 gets A0 = 0, A1 = S0 + 4, A2 = B + 0x10 and A3 = B + 0x24. The first
            // word of the state block (called R below) is re-read from S0 each time it is needed.
            c.A3 = 0x1F800000;
            c.A3 = p.ReadU32(c.A3 + 0xA4);
            c.A0 = 0;
            p.WriteU32(c.SP + 0x20, c.RA);
            p.WriteU32(c.SP + 0x1C, c.S1);
            p.WriteU32(c.SP + 0x18, c.S0);
            c.A2 = c.A3 + 0x10;
            c.S0 = p.ReadU32(c.A3 + 0x90);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.S0 + 0x4;
            c.RA = 0x80097650;
            func_80048DB8(c, m);
            // A zero result from func_80048DB8 calls func_80046D74(1, 1) and returns V0 = 0,
            // skipping all element updates and func_80096848.
            if (c.V0 != 0) {
                c.A0 = 1;
            } else {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 0x80097660;
                func_80046D74(c, m);
                c.V0 = 0;
                goto L3;
            }

            // The mode is the byte at offset 6 of the structure pointed to by B+0xC. Mode 1 runs
            // the block below and mode 2 jumps to L4. Mode 0, or any value above 2, goes straight
            // to L2 with A1 = 1, leaving the counters and the 0x20000 flag untouched.
            c.V0 = 0x1F800000;
            c.V0 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = p.ReadU32(c.V0 + 0xC);
            c.V1 = p.ReadU8(c.V0 + 0x6);
            c.V0 = 0x1;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            } else {
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.A1 = 1;
                    goto L2;
                }
                c.A1 = 1;
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    c.T0 = 1;
                    goto L4;
                }
                c.T0 = 1;
                goto L2;
            }

            // Mode 1 advances three counters in the state block before filling elements: +0x28 by
            // 7 (kept in T7), +0x2C by 13 (T8) and +0x30 by 0x21 (V1). The loop derives its table
            // indices from these new values.
            c.V0 = p.ReadU32(c.S0 + 0x28);
            c.A1 = p.ReadU32(c.S0);
            c.V1 = p.ReadU32(c.S0 + 0x30);
            c.V0 = c.V0 + 0x7;
            c.T7 = c.V0;
            c.V0 = p.ReadU32(c.S0 + 0x2C);
            c.V1 = c.V1 + 0x21;
            p.WriteU32(c.S0 + 0x28, c.T7);
            p.WriteU32(c.S0 + 0x30, c.V1);
            c.V0 = c.V0 + 0xD;
            p.WriteU32(c.S0 + 0x2C, c.V0);
            c.A0 = p.ReadU32(c.A1 + 0x8);
            c.T8 = c.V0;
            // count is the byte at offset 3 of the structure at word 8 of R. Elements 1 to count-1
            // are filled, so a count of 0 or 1 skips the loop.
            c.V0 = p.ReadU8(c.A0 + 0x3);
            c.T0 = 1;
            c.V0 = (c.T0 < c.V0) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0x800E0000;
            } else {
                c.V0 = 0x800E0000;
                // T2 is the base of a table of 4-byte entries: index x is read as the halfword at
                // T2 + (x & 0xFFF) * 4, so indices wrap every 4096. Example: with T7 = 2, element
                // 1 starts with T3 = 2*8 + 0x10 = 0x20, which reads T2 + 0x80.
                c.T2 = c.V0 + 0x11E0;
                c.V0 = c.V1 << 3;
                c.T6 = c.V0 + 0x10;
                c.T5 = c.V0 + 0x40;
                c.V0 = c.T8 << 4;
                c.T4 = c.V0 + 0x20;
                // T3, T4, T5 and T6 hold the indices for element 1 and grow by 0x10, 0x20, 0x40
                // and 0x10 per element. T1 is the byte offset of element i, 0x30 * i, in the array
                // at R+0x2C.
                c.V0 = c.T7 << 3;
                c.T3 = c.V0 + 0x10;
                c.T1 = 0x30;

                while (true) {
                    Interrupts.Poll(c, m);
                    c.A2 = c.T6 & 0xFFF;
                    c.T6 = c.T6 + 0x10;
                    c.V0 = c.T3 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.A0 = p.ReadU16(c.V0);
                    c.V0 = c.T4 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = p.ReadU16(c.V0);
                    c.V0 = c.T5 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.A3 = c.T0 << 6;
                    c.A2 = c.A2 << 2;
                    c.A2 = c.A2 + c.T2;
                    // R+0x2C is re-read for every write, so each element address is R[0x2C] + T1.
                    c.A1 = p.ReadU32(c.A1 + 0x2C);
                    c.V0 = p.ReadU16(c.V0);
                    c.A1 = c.T1 + c.A1;
                    // Shifting left by 16 and then arithmetic right by 21 sign-extends the 16-bit
                    // entry and divides it by 32, rounding down; a shift of 22 divides by 64.
                    // Field 0x20 gets entry(T3)/32 + entry(T4)/64 + entry(T5)/64, truncated to 16
                    // bits.
                    c.A0 = c.A0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 21);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 22);
                    c.A0 = c.A0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 22);
                    c.A0 = c.A0 + c.V0;
                    p.WriteU16(c.A1 + 0x20, (ushort)c.A0);
                    // Field 0x22 gets entry(T6)/64 + entry(T7*16 + 32*i)/64 + entry(T8*8 +
                    // 64*i)/32. The last two indices are computed from i rather than kept as
                    // running counters.
                    c.A0 = c.T0 << 5;
                    c.V1 = p.ReadU16(c.A2);
                    c.V0 = p.ReadU32(c.S0);
                    c.V1 = c.V1 << 16;
                    c.A1 = p.ReadU32(c.V0 + 0x2C);
                    c.V0 = c.T7 << 4;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = (uint)((int)c.V1 >> 22);
                    c.A0 = p.ReadU16(c.V0);
                    c.V0 = c.T8 << 3;
                    c.V0 = c.V0 + c.A3;
                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = p.ReadU16(c.V0);
                    c.A1 = c.T1 + c.A1;
                    c.A0 = c.A0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 22);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 21);
                    c.V1 = c.V1 + c.V0;
                    p.WriteU16(c.A1 + 0x22, (ushort)c.V1);
                    // Field 0x24 is zeroed, every running index advances and i increments. count
                    // is re-read from R on each pass, so the loop stops once i reaches the current
                    // count.
                    c.V0 = p.ReadU32(c.S0);
                    c.T5 = c.T5 + 0x40;
                    c.V0 = p.ReadU32(c.V0 + 0x2C);
                    c.T4 = c.T4 + 0x20;
                    c.V0 = c.T1 + c.V0;
                    p.WriteU16(c.V0 + 0x24, (ushort)0);
                    c.A1 = p.ReadU32(c.S0);
                    c.T3 = c.T3 + 0x10;
                    c.V0 = p.ReadU32(c.A1 + 0x8);
                    c.T0 = c.T0 + 1;
                    c.V0 = p.ReadU8(c.V0 + 0x3);
                    c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.T1 = c.T1 + 0x30;
                }
                c.T1 = c.T1 + 0x30;
            }

            // The halfword at offset 0x44 of the structure at B+0x80 advances by 8 and wraps
            // within 0..0xFFF, so 0xFFC becomes 4. Mode 1 then goes to L1 without touching R+4 or
            // the halfword at 0x42.
            c.A0 = 0x1F800000;
            c.A0 = p.ReadU32(c.A0 + 0xA4);
            c.V1 = p.ReadU32(c.A0 + 0x80);
            c.V0 = p.ReadU16(c.V1 + 0x44);
            c.V0 = c.V0 + 0x8;
            c.V0 = c.V0 & 0xFFF;
            p.WriteU16(c.V1 + 0x44, (ushort)c.V0);
            goto L1;

            // Mode 2 advances the same three counters by the same amounts but keeps the old +0x30
            // value in A1. T3 therefore starts at old + 0x31, which equals the new value + 0x10.
            L4:
            c.A0 = p.ReadU32(c.S0 + 0x28);
            c.A3 = p.ReadU32(c.S0);
            c.V1 = p.ReadU32(c.S0 + 0x2C);
            c.A1 = p.ReadU32(c.S0 + 0x30);
            c.A0 = c.A0 + 0x7;
            c.V1 = c.V1 + 0xD;
            c.V0 = c.A1 + 0x21;
            p.WriteU32(c.S0 + 0x28, c.A0);
            p.WriteU32(c.S0 + 0x2C, c.V1);
            p.WriteU32(c.S0 + 0x30, c.V0);
            c.V0 = p.ReadU32(c.A3 + 0x8);
            c.T7 = c.A0;
            c.V0 = p.ReadU8(c.V0 + 0x3);
            c.V0 = (c.T0 < c.V0) ? 1u : 0u;
            if (c.V0 == 0) {
                c.T8 = c.V1;
            } else {
                c.T8 = c.V1;
                c.V0 = 0x800E0000;
                c.T4 = c.V0 + 0x11E0;
                c.T3 = c.A1 + 0x31;
                // T0 is 1 here, so these shifts double T8 and T7. T2 starts at T8*2 + 0x10 and
                // steps by 0x10, T1 starts at T7*2 + 8 and steps by 8, T3 steps by 0x10, and A2 is
                // the element byte offset, stepping by 0x30.
                c.V0 = c.T8 << ((int)c.T0 & 31);
                c.T2 = c.V0 + 0x10;
                c.V0 = c.T7 << ((int)c.T0 & 31);
                c.T1 = c.V0 + 0x8;
                c.A2 = 0x30;

                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = c.T1 & 0xFFF;
                    c.A1 = c.A1 << 2;
                    c.A1 = c.A1 + c.T4;
                    c.V0 = c.T2 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T4;
                    c.A0 = p.ReadU32(c.A3 + 0x2C);
                    c.V1 = p.ReadU16(c.A1);
                    c.V0 = p.ReadU16(c.V0);
                    c.A0 = c.A2 + c.A0;
                    // Field 0x20 = entry(T1)/64 + entry(T2)/128 and field 0x22 = entry(T3)/64 +
                    // entry(T1)/128, using the same arithmetic-shift division as mode 1. Field
                    // 0x24 is zeroed.
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 22);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 23);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.T3 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    p.WriteU16(c.A0 + 0x20, (ushort)c.V1);
                    c.V1 = p.ReadU32(c.S0);
                    c.V0 = c.V0 + c.T4;
                    c.A0 = p.ReadU32(c.V1 + 0x2C);
                    c.V1 = p.ReadU16(c.V0);
                    c.V0 = p.ReadU16(c.A1);
                    c.A0 = c.A2 + c.A0;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 22);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 23);
                    c.V1 = c.V1 + c.V0;
                    p.WriteU16(c.A0 + 0x22, (ushort)c.V1);
                    c.V0 = p.ReadU32(c.S0);
                    c.T2 = c.T2 + 0x10;
                    c.V0 = p.ReadU32(c.V0 + 0x2C);
                    c.T1 = c.T1 + 0x8;
                    c.V0 = c.A2 + c.V0;
                    p.WriteU16(c.V0 + 0x24, (ushort)0);
                    c.A3 = p.ReadU32(c.S0);
                    c.T0 = c.T0 + 1;
                    c.V0 = p.ReadU32(c.A3 + 0x8);
                    c.T3 = c.T3 + 0x10;
                    c.V0 = p.ReadU8(c.V0 + 0x3);
                    c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A2 = c.A2 + 0x30;
                }
                c.A2 = c.A2 + 0x30;
            }

            // The word at R+4 grows by 9362 only while it is at most 0xFFFF, and func_800967F4
            // then receives R and the new value. Example: 60000 becomes 69362, and later passes
            // skip the add.
            c.A0 = p.ReadU32(c.S0);
            c.V1 = p.ReadU32(c.A0 + 0x4);
            c.S1 = 0xFFFF;
            c.V0 = (c.S1 < c.V1) ? 1u : 0u;
            if (c.V0 != 0) {
                c.A2 = c.SP + 0x10;
            } else {
                c.A2 = c.SP + 0x10;
                c.V0 = c.V1 + 9362;
                p.WriteU32(c.A0 + 0x4, c.V0);
                c.A0 = p.ReadU32(c.S0);
                c.A1 = p.ReadU32(c.A0 + 0x4);
                c.RA = 0x800979A4;
                func_800967F4(c, m);
                c.A2 = c.SP + 0x10;
            }
            // func_8003B088 gets A0 = B + 0x24, A2 = the stack buffer at SP+0x10 and A3 = 0. A1 is
            // 0x24 past the word at offset 0x530 of the structure pointed to by GP+0x568.
            c.A3 = 0;
            c.V0 = p.ReadU32(c.GP + 0x568);
            c.A0 = 0x1F800000;
            c.A0 = p.ReadU32(c.A0 + 0xA4);
            c.A1 = p.ReadU32(c.V0 + 0x530);
            c.A0 = c.A0 + 0x24;
            c.A1 = c.A1 + 0x24;
            c.RA = 0x800979C8;
            func_8003B088(c, m);
            c.V0 = 0x1F800000;
            c.V0 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = p.ReadU32(c.V0 + 0x80);
            // The signed halfword at SP+0x12 is compared with the halfword at offset 0x42 of the
            // structure at B+0x80.
            c.V1 = (uint)(short)p.ReadU16(c.V0 + 0x42);
            c.V0 = (uint)(short)p.ReadU16(c.SP + 0x12);
            // If they are equal and R+4 has passed 0xFFFF, the routine calls func_80046D74(5, 1)
            // and returns 0 without setting the flag or calling func_80096848. Otherwise it falls
            // through to the func_8003BC2C step.
            if (c.V1 == c.V0) {
                c.V0 = p.ReadU32(c.S0);
                c.V0 = p.ReadU32(c.V0 + 0x4);
                c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.A0 = 5;
                } else {
                    c.A0 = 5;
                    c.A1 = 1;
                    c.RA = 0x80097A14;
                    func_80046D74(c, m);
                    c.V0 = 0;
                    goto L3;
                }
            }

            // func_8003BC2C gets the current value, the value from SP+0x12 and 0x20. Its V0 result
            // replaces the halfword at 0x42.
            c.V0 = 0x1F800000;
            c.V0 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = p.ReadU32(c.V0 + 0x80);
            c.A1 = (uint)(short)p.ReadU16(c.SP + 0x12);
            c.A0 = (uint)(short)p.ReadU16(c.V0 + 0x42);
            c.A2 = 0x20;
            c.RA = 0x80097A3C;
            func_8003BC2C(c, m);
            c.A0 = 0x1F800000;
            c.A0 = p.ReadU32(c.A0 + 0xA4);
            c.V1 = p.ReadU32(c.A0 + 0x80);
            p.WriteU16(c.V1 + 0x42, (ushort)c.V0);

            // A0 holds B on both paths into this label. This sets bit 0x20000 in the first word of
            // the structure at B+0x80 and keeps its other bits.
            L1:
            c.A0 = p.ReadU32(c.A0 + 0x80);
            c.V0 = p.ReadU32(c.A0);
            c.V1 = 0x00020000;
            c.V0 = c.V0 | c.V1;
            p.WriteU32(c.A0, c.V0);
            c.A1 = 0x1;

            // func_80096848 is called with A0 = R, A1 = 1 (set on every path into L2) and A2 = B +
            // 0x10, and the routine returns V0 = 0.
            L2:
            c.A2 = 0x1F800000;
            c.A2 = p.ReadU32(c.A2 + 0xA4);
            c.A0 = p.ReadU32(c.S0);
            c.A2 = c.A2 + 0x10;
            c.RA = 0x80097A84;
            func_80096848(c, m);
            c.V0 = 0;

            // Every path returns through here, including both early exits.
            L3:
            c.RA = p.ReadU32(c.SP + 0x20);
            c.S1 = p.ReadU32(c.SP + 0x1C);
            c.S0 = p.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
        }
    }
}
