/*
 * Builds GPU command packets in memory to set up a drawing environment and to clear rectangles,
 * with arguments and results passed in CpuContext registers and the stack and data held in
 * IMemory. func_801B336C reads an environment record and fills a packet using the word encoders
 * func_801B35FC, func_801B3694, func_801B372C, func_801B35DC and func_801B3748, then may append a
 * background fill or rectangle. func_801B38C0 builds a clear packet in a fixed buffer at
 * 0x80200E90 and passes it to func_801B4024. The clamping code in both builders and in the area
 * encoders uses the halfword limits at 0x801FDADC (x) and 0x801FDADE (y). func_801B37E0 programs
 * control words reached through pointers near 0x801FDBF0 and waits on one of them.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

    public static partial class MediEvil_main {
    /// <summary>
    /// Fills the packet at A0 from the record at A1: x, y, w and h halfwords at 0 to 6, the drawing
    /// offset at 8 and 10, a texture-window rectangle at 12, a draw-mode halfword at 20, flag bytes
    /// at 22 to 24 and colour bytes at 25 to 27. Words 1 to 6 get the area top-left, area
    /// bottom-right, offset, draw-mode, texture-window and mask words. When byte 24 is set, words 7
    /// to 9 draw the background. T0 tracks the next free word.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B336C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // S0, S1 and RA are saved because the encoder calls below overwrite RA, and the record and
        // packet pointers must survive those calls. SP+16 to SP+23 holds a scratch copy of the
        // rectangle.
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 32, c.RA);
        // x and y are sign-extended so that func_801B35FC can clamp negative values to 0.
        c.A0 = (uint)(short)(a.ReadU16(c.S0));
        c.A1 = (uint)(short)(a.ReadU16(c.S0 + 2));
        c.RA = 0x801B3394;
        func_801B35FC(c, m);
        a.WriteU32(c.S1 + 4, c.V0);
        // The bottom-right corner is x + w - 1 and y + h - 1, cut to 16 signed bits by the shift
        // pair. For example, x=16 and w=320 give 335.
        c.A0 = a.ReadU16(c.S0 + 4);
        c.V0 = a.ReadU16(c.S0);
        c.A1 = a.ReadU16(c.S0 + 2);
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 - 1;
        c.A0 = c.A0 << 16;
        c.V0 = a.ReadU16(c.S0 + 6);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 - 1;
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 0x801B33CC;
        func_801B3694(c, m);
        a.WriteU32(c.S1 + 8, c.V0);
        // The drawing offset is not clamped; func_801B372C keeps 11 bits of each coordinate.
        c.A0 = (uint)(short)(a.ReadU16(c.S0 + 8));
        c.A1 = (uint)(short)(a.ReadU16(c.S0 + 10));
        c.RA = 0x801B33E0;
        func_801B372C(c, m);
        a.WriteU32(c.S1 + 12, c.V0);
        c.A0 = a.ReadU8(c.S0 + 23);
        c.A1 = a.ReadU8(c.S0 + 22);
        c.A2 = a.ReadU16(c.S0 + 20);
        c.RA = 0x801B33F8;
        func_801B35DC(c, m);
        // This passes a pointer into the record, so the null branch of func_801B3748 never runs
        // from here.
        c.A0 = c.S0 + 12;
        a.WriteU32(c.S1 + 16, c.V0);
        c.RA = 0x801B3404;
        func_801B3748(c, m);
        a.WriteU32(c.S1 + 20, c.V0);
        // The mask word has no bits set. T0 = 7 is the index of the first word after it.
        c.V0 = 0xE6000000;
        a.WriteU32(c.S1 + 24, c.V0);
        c.V0 = a.ReadU8(c.S0 + 24);
        c.T0 = 7;
        // The background rectangle is copied to the stack so its width and height can be clamped
        // without changing the record.
        if (c.V0 != 0) {
            c.V0 = a.ReadU16(c.S0);
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.S0 + 2);
            a.WriteU16(c.SP + 18, (ushort)(c.V0));
            // The width is clamped like an x coordinate. A negative value becomes 0, and anything
            // above the x limit minus 1 becomes the limit minus 1.
            c.A0 = a.ReadU16(c.S0 + 4);
            a.WriteU16(c.SP + 20, (ushort)(c.A0));
            c.V0 = a.ReadU16(c.S0 + 6);
            a.WriteU16(c.SP + 22, (ushort)(c.V0));
            c.V0 = c.A0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            if ((int)c.V1 < 0) {
                c.V0 = 0;
            } else {
                c.V0 = 2149384192;
                c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9508));
                c.V0 = c.V0 - 1;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                c.V1 = 2149384192;
                c.V1 = a.ReadU16(c.V1 - 9508);
                if (c.V0 != 0) {
                    c.V0 = c.V1 - 1;
                } else {
                    c.V0 = c.A0;
                }
            }
            // The height is clamped the same way against the y limit.
            c.V1 = (uint)(short)(a.ReadU16(c.SP + 22));
            c.A0 = a.ReadU16(c.SP + 22);
            a.WriteU16(c.SP + 20, (ushort)(c.V0));
            if ((int)c.V1 < 0) {
                c.V0 = 0;
            } else {
                c.V0 = 2149384192;
                c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9506));
                c.V0 = c.V0 - 1;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                c.V1 = 2149384192;
                c.V1 = a.ReadU16(c.V1 - 9506);
                if (c.V0 != 0) {
                    c.V0 = c.V1 - 1;
                } else {
                    c.V0 = c.A0;
                }
            }
            c.V1 = a.ReadU16(c.SP + 16);
            a.WriteU16(c.SP + 22, (ushort)(c.V0));
            // The fill command is used only when x and the clamped width are both multiples of 64.
            // The width is read only if x passes the test, and in that case A2 and A1 both point
            // at word 7.
            c.V0 = c.V1 & 0x3F;
            c.A2 = c.T0 << 2;
            if (c.V0 == 0) {
                c.V0 = a.ReadU16(c.SP + 20);
                c.V0 = c.V0 & 0x3F;
                c.A1 = c.T0 << 2;
            }
            // Rectangle path: this command is positioned through the drawing offset, so the corner
            // is made relative to the offset at record 8 and 10. Words 7, 8 and 9 get command 0x60
            // with the colour, the adjusted corner and the clamped size.
            if (c.V0 != 0) {
                c.T0 = c.T0 + 1;
                c.A3 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A1 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.V0 = a.ReadU16(c.S0 + 8);
                c.A2 = c.A2 + c.S1;
                c.V0 = c.V1 - c.V0;
                a.WriteU16(c.SP + 16, (ushort)(c.V0));
                c.V0 = a.ReadU16(c.SP + 18);
                c.V1 = a.ReadU16(c.S0 + 10);
                c.A0 = 0x60000000;
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 18, (ushort)(c.V0));
                c.V0 = a.ReadU8(c.S0 + 27);
                c.V1 = a.ReadU8(c.S0 + 26);
                // The colour is byte 27 << 16 | byte 26 << 8 | byte 25 under the command byte. For
                // example, bytes 0x10, 0x20 and 0x30 at 25 to 27 give 0x60302010.
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 << 8;
                c.V1 = c.V1 | c.A0;
                c.A0 = a.ReadU8(c.S0 + 25);
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.A2, c.V0);
                c.V0 = a.ReadU32(c.SP + 16);
                c.A3 = c.A3 + c.S1;
                a.WriteU32(c.A3, c.V0);
                c.V0 = a.ReadU32(c.SP + 20);
                c.A1 = c.A1 + c.S1;
                a.WriteU32(c.A1, c.V0);
            } else {
                c.T0 = c.T0 + 1;
                c.A2 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A3 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A1 = c.A1 + c.S1;
                c.A0 = 0x2000000;
                c.V0 = a.ReadU8(c.S0 + 27);
                c.V1 = a.ReadU8(c.S0 + 26);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 << 8;
                c.V1 = c.V1 | c.A0;
                c.A0 = a.ReadU8(c.S0 + 25);
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.A1, c.V0);
                c.V0 = a.ReadU32(c.SP + 16);
                c.A2 = c.A2 + c.S1;
                a.WriteU32(c.A2, c.V0);
                c.V0 = a.ReadU32(c.SP + 20);
                c.A3 = c.A3 + c.S1;
                a.WriteU32(c.A3, c.V0);
            }
        }
        // The top byte of the header holds the number of words that follow, T0 - 1: 6 without a
        // background and 9 with one. The low three header bytes are not touched.
        c.V0 = c.T0 - 1;
        a.WriteU8(c.S1 + 3, (byte)(c.V0));
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Encodes a draw-mode word: 0xE1000000, plus bit 9 when A1 is nonzero, plus bit 10 when A0 is
    /// nonzero, plus the bits of A2 kept by mask 0x9FF (bits 0 to 8 and bit 11). For example, A0=1,
    /// A1=0 and A2=0x1F give 0xE100041F.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B35DC(CpuContext c, IMemory m) {
        c.V1 = 0xE1000000;
        if (c.A1 != 0) {
            c.V1 = c.V1 | 0x200;
        }
        c.V0 = c.A2 & 0x9FF;
        if (c.A0 != 0) {
            c.V0 = c.V0 | 0x400;
        }
        c.V0 = c.V1 | c.V0;
    }

    /// <summary>
    /// Encodes the area top-left word as 0xE3000000 | y &lt;&lt; 10 | x, with 10 bits each. x comes
    /// from A0 clamped against the limit at 0x801FDADC, and y from A1 clamped against the limit at
    /// 0x801FDADE. For example, x=-5 and y=700 with a y limit of 600 give x=0, y=599 and
    /// 0xE3095C00.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B35FC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.A0 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 < 0) {
            c.V0 = 0;
        } else {
            c.V0 = 2149384192;
            c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9508));
            c.V0 = c.V0 - 1;
            // The test is signed. If the limit halfword is 0, every non-negative coordinate
            // becomes -1, and the 10-bit mask then turns it into 0x3FF.
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            c.A2 = 2149384192;
            c.A2 = a.ReadU16(c.A2 - 9508);
            if (c.V0 != 0) {
                c.V0 = c.A2 - 1;
            } else {
                c.V0 = c.A0;
            }
        }
        c.A0 = c.V0;
        c.V0 = c.A1 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        // y follows the same rule against the second limit. When y is in range, A1 is left as it
        // was passed.
        if ((int)c.A2 < 0) {
            c.A1 = 0;
        } else {
            c.V0 = 2149384192;
            c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9506));
            c.V0 = c.V0 - 1;
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            c.A2 = 2149384192;
            c.A2 = a.ReadU16(c.A2 - 9506);
            if (c.V0 != 0) {
                c.A1 = c.A2 - 1;
            }
        }
        // x goes into bits 0 to 9 and y into bits 10 to 19; any higher bits are dropped.
        c.V1 = c.A1 & 0x3FF;
        c.V1 = c.V1 << 10;
        c.V0 = c.A0 & 0x3FF;
        c.A0 = 0xE3000000;
        c.V0 = c.V0 | c.A0;
        c.V0 = c.V1 | c.V0;
    }

    /// <summary>
    /// Uses the same clamping and packing as func_801B35FC but tags the word 0xE4000000.
    /// func_801B336C passes the inclusive far corner, x + w - 1 and y + h - 1.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B3694(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.A0 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 < 0) {
            c.V0 = 0;
        } else {
            c.V0 = 2149384192;
            c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9508));
            c.V0 = c.V0 - 1;
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            c.A2 = 2149384192;
            c.A2 = a.ReadU16(c.A2 - 9508);
            if (c.V0 != 0) {
                c.V0 = c.A2 - 1;
            } else {
                c.V0 = c.A0;
            }
        }
        c.A0 = c.V0;
        c.V0 = c.A1 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 < 0) {
            c.A1 = 0;
        } else {
            c.V0 = 2149384192;
            c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9506));
            c.V0 = c.V0 - 1;
            c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
            c.A2 = 2149384192;
            c.A2 = a.ReadU16(c.A2 - 9506);
            if (c.V0 != 0) {
                c.A1 = c.A2 - 1;
            }
        }
        c.V1 = c.A1 & 0x3FF;
        c.V1 = c.V1 << 10;
        c.V0 = c.A0 & 0x3FF;
        c.A0 = 0xE4000000;
        c.V0 = c.V0 | c.A0;
        c.V0 = c.V1 | c.V0;
    }

    /// <summary>
    /// Packs the drawing offset as 0xE5000000 | (A1 &amp; 0x7FF) &lt;&lt; 11 | (A0 &amp; 0x7FF), so
    /// negative values keep their low 11 two's-complement bits. For example, x=-1 and y=2 give
    /// 0xE50017FF.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B372C(CpuContext c, IMemory m) {
        c.A1 = c.A1 & 0x7FF;
        c.A1 = c.A1 << 11;
        c.V0 = c.A0 & 0x7FF;
        c.V1 = 0xE5000000;
        c.V0 = c.V0 | c.V1;
        c.V0 = c.A1 | c.V0;
    }

    /// <summary>
    /// Builds a texture-window word from the rectangle at A0, or returns 0 when A0 is 0. The low
    /// bytes of x and y, shifted right by 3, go into bits 10 to 14 and 15 to 19. (-w &amp; 0xFF)
    /// &gt;&gt; 3 and (-h &amp; 0xFF) &gt;&gt; 3 go into bits 0 to 4 and 5 to 9. For example, x=64,
    /// y=0 and w=h=32 give 8 &lt;&lt; 10, 28 and 28 &lt;&lt; 5, so 0xE200239C.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B3748(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 16;
        if (c.A0 == 0) {
            c.V0 = 0;
        } else {
            c.A1 = a.ReadU8(c.A0);
            c.A1 = c.A1 >> 3;
            a.WriteU32(c.SP, c.A1);
            c.A2 = (uint)(short)(a.ReadU16(c.A0 + 4));
            c.A2 = 0 - c.A2;
            c.A2 = c.A2 & 0xFF;
            c.A2 = (uint)((int)c.A2 >> 3);
            a.WriteU32(c.SP + 8, c.A2);
            c.V0 = a.ReadU8(c.A0 + 2);
            c.A1 = c.A1 << 10;
            c.V0 = c.V0 >> 3;
            a.WriteU32(c.SP + 4, c.V0);
            c.V0 = c.V0 << 15;
            c.V1 = (uint)(short)(a.ReadU16(c.A0 + 6));
            c.A0 = 0xE2000000;
            c.A1 = c.A1 | c.A0;
            c.V0 = c.V0 | c.A1;
            c.V1 = 0 - c.V1;
            c.V1 = c.V1 & 0xFF;
            c.V1 = (uint)((int)c.V1 >> 3);
            c.A0 = c.V1 << 5;
            c.V0 = c.V0 | c.A0;
            c.V0 = c.V0 | c.A2;
            a.WriteU32(c.SP + 12, c.V1);
        }
        c.SP = c.SP + 16;
    }

    /// <summary>
    /// Returns in V0 the word at the address stored at 0x801FDBE0. func_801B38C0 reads the same
    /// word and keeps its low 11 bits for its draw-mode word.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B37C8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2149384192;
        c.V0 = a.ReadU32(c.V0 - 9248);
        c.V0 = a.ReadU32(c.V0);
    }

    /// <summary>
    /// Takes a base address in A0 and a count in A1. Through pointers stored at 0x801FDBF0 to
    /// 0x801FDBFC, it sets bit 27 in one word, clears a control word, and stores the address of the
    /// last of count words and the count itself. It then writes 0x11000002 to the control word and
    /// calls func_801B485C. It returns count in V0.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B37E0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A1;
        c.A1 = 2149384192;
        c.A1 = a.ReadU32(c.A1 - 9220);
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        c.V0 = a.ReadU32(c.A1);
        c.V1 = 0x8000000;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A1, c.V0);
        c.V0 = 2149384192;
        c.V0 = a.ReadU32(c.V0 - 9224);
        a.WriteU32(c.V0, 0);
        // The last-word address is base + count*4 - 4. For example, base 0x80100000 and count 4
        // give 0x8010000C, and a count of 0 gives base - 4.
        c.V0 = c.S0 << 2;
        c.V0 = c.V0 - 4;
        c.V1 = 2149384192;
        c.V1 = a.ReadU32(c.V1 - 9232);
        c.A0 = c.A0 + c.V0;
        a.WriteU32(c.V1, c.A0);
        c.V0 = 2149384192;
        c.V0 = a.ReadU32(c.V0 - 9228);
        c.V1 = 0x11000000;
        a.WriteU32(c.V0, c.S0);
        c.V0 = 2149384192;
        c.V0 = a.ReadU32(c.V0 - 9224);
        c.V1 = c.V1 | 2;
        a.WriteU32(c.V0, c.V1);
        c.RA = 0x801B3858;
        func_801B485C(c, m);
        c.V0 = 2149384192;
        c.V0 = a.ReadU32(c.V0 - 9224);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = 0x1000000;
        c.V0 = c.V0 & c.V1;
        // If bit 24 of the control word is already clear, count is returned without waiting.
        if (c.V0 == 0) {
            c.V0 = c.S0;
        } else {
            c.V0 = c.S0;
            c.S1 = 0x1000000;
            // Each pass calls Poll and then gpu_sync_main. A nonzero result ends the wait and
            // returns 0xFFFFFFFF; otherwise the loop ends once bit 24 reads clear.
            while (true) {
                Poll(c, m);
                c.RA = 0x801B3884;
                gpu_sync_main(c, m);
                if (c.V0 != 0) {
                    c.V0 = uint.MaxValue;
                    break;
                }
                c.V0 = 2149384192;
                c.V0 = a.ReadU32(c.V0 - 9224);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = c.V0 & c.S1;
                if (c.V0 == 0) {
                    c.V0 = c.S0;
                    break;
                }
                c.V0 = c.S0;
            }
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Clears the rectangle at A0 (x, y, w and h halfwords) to the colour in the low 24 bits of A1.
    /// Width and height are clamped in the caller's rectangle itself. A packet is then built in the
    /// buffer at 0x80200E90 and passed to func_801B4024, and V0 is 0 on return.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public static void func_801B38C0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        c.T0 = c.A0;
        a.WriteU32(c.SP + 28, c.RA);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        // The width is clamped against the x limit and written back to offset 4 before the height
        // is read. A negative width becomes 0.
        c.V1 = (uint)(short)(a.ReadU16(c.T0 + 4));
        c.A0 = a.ReadU16(c.T0 + 4);
        c.T1 = c.A1;
        if ((int)c.V1 < 0) {
            c.V0 = 0;
        } else {
            c.V0 = 2149384192;
            c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9508));
            c.V0 = c.V0 - 1;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V1 = 2149384192;
            c.V1 = a.ReadU16(c.V1 - 9508);
            if (c.V0 != 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.A0;
            }
        }
        c.V1 = (uint)(short)(a.ReadU16(c.T0 + 6));
        c.A0 = a.ReadU16(c.T0 + 6);
        a.WriteU16(c.T0 + 4, (ushort)(c.V0));
        if ((int)c.V1 < 0) {
            c.V1 = 0;
        } else {
            c.V0 = 2149384192;
            c.V0 = (uint)(short)(a.ReadU16(c.V0 - 9506));
            c.V0 = c.V0 - 1;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.V1 = 2149384192;
            c.V1 = a.ReadU16(c.V1 - 9506);
            if (c.V0 != 0) {
                c.V1 = c.V1 - 1;
            } else {
                c.V1 = c.A0;
            }
        }
        // This is the same 64-alignment test as in func_801B336C: x first, then the clamped width.
        c.V0 = a.ReadU16(c.T0);
        c.V0 = c.V0 & 0x3F;
        a.WriteU16(c.T0 + 6, (ushort)(c.V1));
        if (c.V0 == 0) {
            c.V0 = a.ReadU16(c.T0 + 4);
            c.V0 = c.V0 & 0x3F;
        }
        if (c.V0 != 0) {
            // Rectangle path: a packet at 0x80200E90 opens the full area (0xE3000000 and
            // 0xE4FFFFFF) with a zero offset, so the rectangle lands at absolute coordinates. The
            // packet then links on to a second packet at 0x80200EB8.
            c.A2 = 0xFF0000;
            c.A2 = c.A2 | 0xFFFF;
            c.A0 = 0xE4FF0000;
            c.A0 = c.A0 | 0xFFFF;
            c.A3 = 0x3FF0000;
            c.A1 = 2149384192;
            c.A1 = c.A1 + 3728;
            c.S0 = 2149384192;
            c.S0 = c.S0 + 3768;
            c.V0 = c.S0 & c.A2;
            c.V1 = 0x8000000;
            // The header is the link address & 0xFFFFFF | 8 << 24, so 8 words follow the header.
            c.V0 = c.V0 | c.V1;
            c.S1 = 0xE3000000;
            c.S2 = 0xE5000000;
            a.WriteU32(c.A1, c.V0);
            c.V0 = 0xE6000000;
            c.A2 = c.T1 & c.A2;
            c.V1 = 0x60000000;
            c.A2 = c.A2 | c.V1;
            a.WriteU32(c.A1 + 16, c.V0);
            c.V0 = 2149384192;
            c.V0 = a.ReadU32(c.V0 - 9248);
            c.V1 = 0xE1000000;
            a.WriteU32(c.A1 + 4, c.S1);
            a.WriteU32(c.A1 + 8, c.A0);
            a.WriteU32(c.A1 + 12, c.S2);
            c.A0 = a.ReadU32(c.V0);
            // Bit 31 of the colour argument becomes bit 10 of the draw-mode word, combined with
            // the low 11 bits of the word found through 0x801FDBE0.
            c.V0 = c.T1 >> 31;
            c.V0 = c.V0 << 10;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1 + 24, c.A2);
            c.A0 = c.A0 & 0x7FF;
            c.A0 = c.A0 | c.V0;
            a.WriteU32(c.A1 + 20, c.A0);
            c.V0 = a.ReadU32(c.T0);
            c.A3 = c.A3 | 0xFFFF;
            a.WriteU32(c.A1 + 28, c.V0);
            c.V0 = a.ReadU32(c.T0 + 4);
            c.A0 = 3;
            // The second packet has 3 words and an all-ones link. It rewrites the area and offset
            // commands by ORing 0xE3000000, 0xE4000000 and 0xE5000000 with what func_801B406C
            // returns for 3, 4 and 5.
            a.WriteU32(c.S0, c.A3);
            a.WriteU32(c.A1 + 32, c.V0);
            c.RA = 0x801B3A28;
            func_801B406C(c, m);
            c.A0 = 4;
            c.V0 = c.V0 | c.S1;
            a.WriteU32(c.S0 + 4, c.V0);
            c.RA = 0x801B3A38;
            func_801B406C(c, m);
            c.A0 = 5;
            c.V1 = 0xE4000000;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.S0 + 8, c.V0);
            c.RA = 0x801B3A4C;
            func_801B406C(c, m);
            c.V0 = c.V0 | c.S2;
            a.WriteU32(c.S0 + 12, c.V0);
        } else {
            // Fill path: one 5-word packet with an all-ones link. It holds the mask word, the
            // draw-mode word, command 0x02 with the colour, and the position and size words copied
            // from the rectangle.
            c.V0 = 0x5FF0000;
            c.V0 = c.V0 | 0xFFFF;
            c.V1 = 0xFF0000;
            c.V1 = c.V1 | 0xFFFF;
            c.A2 = 2149384192;
            c.A2 = c.A2 + 3728;
            a.WriteU32(c.A2, c.V0);
            c.V0 = 0xE6000000;
            c.V1 = c.T1 & c.V1;
            c.A1 = 0x2000000;
            a.WriteU32(c.A2 + 4, c.V0);
            c.V0 = 2149384192;
            c.V0 = a.ReadU32(c.V0 - 9248);
            c.V1 = c.V1 | c.A1;
            c.A0 = a.ReadU32(c.V0);
            c.V0 = c.T1 >> 31;
            c.V0 = c.V0 << 10;
            a.WriteU32(c.A2 + 12, c.V1);
            c.V1 = 0xE1000000;
            c.V0 = c.V0 | c.V1;
            c.A0 = c.A0 & 0x7FF;
            c.A0 = c.A0 | c.V0;
            a.WriteU32(c.A2 + 8, c.A0);
            c.V0 = a.ReadU32(c.T0);
            a.WriteU32(c.A2 + 16, c.V0);
            c.V0 = a.ReadU32(c.T0 + 4);
            a.WriteU32(c.A2 + 20, c.V0);
        }
        // Both paths hand the packet at 0x80200E90 to func_801B4024.
        c.A0 = 2149384192;
        c.A0 = c.A0 + 3728;
        c.RA = 0x801B3AD4;
        func_801B4024(c, m);
        c.V0 = 0;
        c.RA = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
