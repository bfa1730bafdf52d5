/*
 * Runs a mode-2-only update on the same state block S0 as func_80097620, at offset 0x90 of block B
 * (the word at 0x1F8000A4). R is that state block's first word. The routine opens with the same
 * func_80048DB8 check and ends via func_80046D74(1, 1) on a zero result. In mode 2 it first
 * updates the halfword at 0x42 through func_8003B088 and func_8003BC2C and sets flag bit 0x20000.
 * It then advances its counters and either rewrites elements 1 to count-1, or takes 9362 from the
 * word at R+4 and calls func_800967F4. Other modes go straight to func_80096848.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80097A9C(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;

            // RA and S0 to S4 are saved because S1 to S4 hold counter values across the calls
            // below and RA is rewritten before each call; L3 restores them.
            c.SP -= 0x30;
            c.A3 = 0x1F800000;
            c.A3 = p.ReadU32(c.A3 + 0xA4);
            c.A0 = 0;
            p.WriteU32(c.SP + 0x2C, c.RA);
            p.WriteU32(c.SP + 0x28, c.S4);
            p.WriteU32(c.SP + 0x24, c.S3);
            p.WriteU32(c.SP + 0x20, c.S2);
            p.WriteU32(c.SP + 0x1C, c.S1);
            p.WriteU32(c.SP + 0x18, c.S0);
            c.A2 = c.A3 + 0x10;
            c.S0 = p.ReadU32(c.A3 + 0x90);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.S0 + 0x4;
            c.RA = 0x80097AD8;
            func_80048DB8(c, m);
            // A zero result ends the routine via func_80046D74(1, 1) with V0 = 0, skipping
            // func_80096848.
            if (c.V0 != 0) {
                c.A0 = 1;
            } else {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 0x80097AE8;
                func_80046D74(c, m);
                c.V0 = 0;
                goto L3;
            }

            c.A0 = 0x1F800000;
            c.A0 = p.ReadU32(c.A0 + 0xA4);
            c.V0 = p.ReadU32(c.A0 + 0xC);
            c.V1 = p.ReadU8(c.V0 + 0x6);
            c.V0 = 0x2;
            // Only mode byte 2 (offset 6 of the structure at B+0xC) does any work. Any other value
            // jumps to L1, where only func_80096848 runs.
            if (c.V1 != c.V0) {
                c.A0 = c.A0 + 0x24;
            } else {
                c.A0 = c.A0 + 0x24;
                // This is the same func_8003B088 and func_8003BC2C step as mode 2 of
                // func_80097620. Here it runs before the counters move, with no equality check,
                // and is followed directly by setting bit 0x20000.
                c.V0 = p.ReadU32(c.GP + 0x568);
                c.A2 = c.SP + 0x10;
                c.A1 = p.ReadU32(c.V0 + 0x530);
                c.A3 = 0;
                c.A1 = c.A1 + 0x24;
                c.RA = 0x80097B2C;
                func_8003B088(c, m);
                c.V0 = 0x1F800000;
                c.V0 = p.ReadU32(c.V0 + 0xA4);
                c.V0 = p.ReadU32(c.V0 + 0x80);
                c.A1 = (uint)(short)p.ReadU16(c.SP + 0x12);
                c.A0 = (uint)(short)p.ReadU16(c.V0 + 0x42);
                c.A2 = 0x20;
                c.RA = 0x80097B4C;
                func_8003BC2C(c, m);
                c.A1 = 0x1F800000;
                c.A1 = p.ReadU32(c.A1 + 0xA4);
                c.V1 = p.ReadU32(c.A1 + 0x80);
                p.WriteU16(c.V1 + 0x42, (ushort)c.V0);
                c.A0 = p.ReadU32(c.A1 + 0x80);
                c.V0 = p.ReadU32(c.A0);
                c.V1 = 0x00020000;
                c.V0 = c.V0 | c.V1;
                p.WriteU32(c.A0, c.V0);
                // The counters advance differently from func_80097620. +0x28 grows by 1 (old value
                // kept in S4), +0x2C by 13 (new value in S2) and +0x30 by 0x21 (old value in S3,
                // new value in S1).
                c.S4 = p.ReadU32(c.S0 + 0x28);
                c.S3 = p.ReadU32(c.S0 + 0x30);
                c.V0 = c.S4 + 0x1;
                p.WriteU32(c.S0 + 0x28, c.V0);
                c.V0 = p.ReadU32(c.S0 + 0x2C);
                c.S1 = c.S3 + 0x21;
                p.WriteU32(c.S0 + 0x30, c.S1);
                c.V0 = c.V0 + 0xD;
                p.WriteU32(c.S0 + 0x2C, c.V0);
                // A signed halfword at B+0x62 above zero selects the element rewrite. Zero or a
                // negative value takes the R+4 path at the end of this block.
                c.V1 = (uint)(short)p.ReadU16(c.A1 + 0x62);
                if ((int)c.V1 <= 0) {
                    c.S2 = c.V0;
                } else {
                    c.S2 = c.V0;
                    c.RA = 0x80097BB8;
                    // When func_800A43B8's result has its low four bits clear, func_80048548(0x46,
                    // 1) is called. A3 is set to 1 on both branches as the starting element index.
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 0xF;
                    if (c.V0 != 0) {
                        c.A3 = 1;
                    } else {
                        c.A3 = 1;
                        c.A0 = 0x46;
                        c.A1 = 1;
                        c.RA = 0x80097BD0;
                        func_80048548(c, m);
                        c.A3 = 1;
                    }

                    c.V1 = 0x800E0000;
                    c.A1 = c.V1 + 0x11E0;
                    // T8 is a step read from the table. The low five bits of the new +0x28 value
                    // times 0x200 bytes pick the entry, which is sign-extended and divided by 64.
                    // Example: +0x28 = 35 gives (35 & 0x1F) * 0x200 = 0x600.
                    c.V0 = p.ReadU32(c.S0 + 0x28);
                    c.A0 = p.ReadU32(c.S0);
                    c.V0 = c.V0 << 9;
                    c.V0 = c.V0 & 0x3E00;
                    c.V0 = c.V0 + c.A1;
                    c.V1 = p.ReadU16(c.V0);
                    c.V0 = p.ReadU32(c.A0 + 0x8);
                    c.V1 = c.V1 << 16;
                    c.V0 = p.ReadU8(c.V0 + 0x3);
                    c.V0 = (c.A3 < c.V0) ? 1u : 0u;
                    // With a count of 0 or 1, no element is touched and control goes to L1 and
                    // func_80096848.
                    if (c.V0 == 0) {
                        c.T8 = (uint)((int)c.V1 >> 22);
                        goto L1;
                    }
                    c.T8 = (uint)((int)c.V1 >> 22);
                    c.T0 = c.A1;
                    // The running indices for element 1 are T7 = new30*8 + 0x10, T6 = new30*8 +
                    // 0x40, T5 = 0x10, T4 = S2*2 + 8 and T3 = old30 + 0x31. They step by 0x10,
                    // 0x40, 0x10, 8 and 0x10 per element, and T2 is the element byte offset,
                    // stepping by 0x30.
                    c.V0 = c.S1 << 3;
                    c.T7 = c.V0 + 0x10;
                    c.T6 = c.V0 + 0x40;
                    c.T5 = 0x10;
                    c.V0 = c.S2 << ((int)c.A3 & 31);
                    c.T4 = c.V0 + 0x8;
                    c.T3 = c.S3 + 0x31;
                    c.T2 = 0x30;

                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = p.ReadU32(c.A0 + 0x2C);
                        c.V1 = p.ReadU32(c.A0 + 0x8);
                        c.A2 = c.V0 + c.T2;
                        c.V0 = p.ReadU8(c.V1 + 0x3);
                        // Elements whose index is at most count/2 (integer halving) take the short
                        // update; later ones are rebuilt in full. Example: count 5 gives a half of
                        // 2, so elements 1 and 2 are short and elements 3 and 4 are full.
                        c.V0 = c.V0 >> 1;
                        c.V0 = (c.V0 < c.A3) ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.T1 = c.A2 + 0x20;
                        } else {
                            c.T1 = c.A2 + 0x20;
                            // The short update subtracts T8, shifted right by index/2, from field
                            // 0x20 and wraps the result to 12 bits, so element 1 loses all of T8
                            // and element 2 loses half. Field 0x22 becomes (entry(T3)/128 +
                            // entry(T4)/256) & 0xFFF.
                            c.V1 = c.A3 >> 1;
                            c.V0 = p.ReadU16(c.A2 + 0x20);
                            c.V1 = (uint)((int)c.T8 >> ((int)c.V1 & 31));
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 & 0xFFF;
                            p.WriteU16(c.A2 + 0x20, (ushort)c.V0);
                            c.V0 = c.T3 & 0xFFF;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T0;
                            c.V1 = p.ReadU16(c.V0);
                            c.V0 = c.T4 & 0xFFF;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T0;
                            c.V0 = p.ReadU16(c.V0);
                            c.V1 = c.V1 << 16;
                            c.V1 = (uint)((int)c.V1 >> 23);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.V1 & 0xFFF;
                            goto L6;
                        }

                        // The full update sets field 0x20 to entry(S4*8 + T5)/32 + entry(S2*16 +
                        // 32*i)/64 + entry(T6)/32. It sets field 0x22 to entry(T7)/32 +
                        // entry(S2*16 + 32*i)/64 + entry(S2*8 + 64*i)/32. Neither field gets the
                        // 12-bit mask, and field 0x24 is not written.
                        c.V0 = c.S4 << 3;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = c.V0 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T0;
                        c.A1 = c.S2 << 4;
                        c.A0 = p.ReadU16(c.V0);
                        c.V0 = c.A3 << 5;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = c.A1 & 0xFFF;
                        c.A1 = c.A1 << 2;
                        c.A1 = c.A1 + c.T0;
                        c.V0 = c.T6 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T0;
                        c.V1 = p.ReadU16(c.A1);
                        c.V0 = p.ReadU16(c.V0);
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 21);
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 22);
                        c.A0 = c.A0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 21);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = c.T7 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T0;
                        p.WriteU16(c.A2 + 0x20, (ushort)c.A0);
                        c.A2 = c.A3 << 6;
                        c.V1 = p.ReadU16(c.V0);
                        c.V0 = c.S2 << 3;
                        c.V0 = c.V0 + c.A2;
                        c.V0 = c.V0 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T0;
                        c.A0 = p.ReadU16(c.A1);
                        c.V0 = p.ReadU16(c.V0);
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 21);
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 22);
                        c.V1 = c.V1 + c.A0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 21);
                        c.V1 = c.V1 + c.V0;

                        // Both branches meet here to store field 0x22 through T1, the element
                        // address + 0x20. count is re-read from R on every pass.
                        L6:
                        p.WriteU16(c.T1 + 0x2, (ushort)c.V1);
                        c.T7 = c.T7 + 0x10;
                        c.T6 = c.T6 + 0x40;
                        c.T5 = c.T5 + 0x10;
                        c.T4 = c.T4 + 0x8;
                        c.A0 = p.ReadU32(c.S0);
                        c.T3 = c.T3 + 0x10;
                        c.V0 = p.ReadU32(c.A0 + 0x8);
                        c.V0 = p.ReadU8(c.V0 + 0x3);
                        c.A3 = c.A3 + 0x1;
                        c.V0 = (c.A3 < c.V0) ? 1u : 0u;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.T2 = c.T2 + 0x30;
                    }
                    c.T2 = c.T2 + 0x30;
                    // After the loop, A1 is set to 1 and control jumps to L2, skipping the R+4
                    // path.
                    c.A1 = 0x1;
                    goto L2;
                }

                // On this path the word at R+4 must exceed 9362 to continue; 9362 or less ends the
                // routine via func_80046D74(1, 1). Otherwise 9362 is subtracted (10000 becomes
                // 638), and func_800967F4 gets R and the new value.
                c.A0 = p.ReadU32(c.S0);
                c.V1 = p.ReadU32(c.A0 + 0x4);
                c.V0 = (c.V1 < 0x2493) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.V1 - 9362;
                } else {
                    c.V0 = c.V1 - 9362;
                    c.A0 = 0x1;
                    c.A1 = c.A0;
                    c.RA = 0x80097DCC;
                    func_80046D74(c, m);
                    c.V0 = 0;
                    goto L3;
                }
                p.WriteU32(c.A0 + 0x4, c.V0);
                c.A0 = p.ReadU32(c.S0);
                c.A1 = p.ReadU32(c.A0 + 0x4);
                c.RA = 0x80097DEC;
                func_800967F4(c, m);
            }

            L1:
            c.A1 = 0x1;

            // Every path that does not end early reaches func_80096848 with A0 = R, A1 = 1 and A2
            // = B + 0x10, and returns V0 = 0.
            L2:
            c.A2 = 0x1F800000;
            c.A2 = p.ReadU32(c.A2 + 0xA4);
            c.A0 = p.ReadU32(c.S0);
            c.A2 = c.A2 + 0x10;
            c.RA = 0x80097E04;
            func_80096848(c, m);
            c.V0 = 0;

            // Restores RA and S0 to S4 and releases the 0x30-byte frame on every path.
            L3:
            c.RA = p.ReadU32(c.SP + 0x2C);
            c.S4 = p.ReadU32(c.SP + 0x28);
            c.S3 = p.ReadU32(c.SP + 0x24);
            c.S2 = p.ReadU32(c.SP + 0x20);
            c.S1 = p.ReadU32(c.SP + 0x1C);
            c.S0 = p.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x30;
        }

        /// <summary>
        /// Changes nothing but V0, which it sets to 0, so callers see a zero result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80097E28(CpuContext c, IMemory m) {
            c.V0 = 0;
        }
    }
}
