/*
 * Lays out and draws text made of glyphs. func_80078460 expands a template into a NUL-terminated
 * buffer at the cursor held in scratchpad word 0x1F800010: '#' and '^' pull a formatted number or
 * a string from an argument array, and '@' inserts a parsed glyph code. It also sums per-character
 * widths and returns the total. func_800786A0 walks a linked list of timed text entries, positions
 * and shades each one, hands it to func_800788E0, and unlinks entries whose 16-bit counter runs
 * out. func_800788E0 draws a string, advancing the x halfword at +0xC of a draw record (font
 * descriptor at +0, packed colour at +4, y at +0xE). func_80078A78 formats a number or percentage,
 * measures it and draws it centred on a point using the same record layout.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>Address: 0x80078460 to 0x800786a0</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078460(CpuContext c, IMemory m)
    {
        // Arguments: A0 is the template string, A1 is the glyph table base (kept in S5), and A2
        // points to an array of 32-bit words that '#' and '^' consume in order; V0 returns the
        // summed width of everything written.
        PSMemory a = (PSMemory)m;
        // The output cursor is read from scratchpad word 0x1F800010 and kept in the frame slot
        // SP+0x10, so func_8005C5D8 can advance it through its address.
        c.V0 = 0x1f800000;
        c.V0 = a.ReadU32(c.V0 + 0x10);
        // Reserve a 0x38-byte frame and save the return address and S0–S6; each is restored from
        // the same slot before returning.
        c.SP = c.SP - 0x38;
        a.WriteU32(c.SP + 0x2c, c.S5);
        c.S5 = c.A1;
        a.WriteU32(c.SP + 0x34, c.RA);
        a.WriteU32(c.SP + 0x30, c.S6);
        a.WriteU32(c.SP + 0x28, c.S4);
        a.WriteU32(c.SP + 0x24, c.S3);
        a.WriteU32(c.SP + 0x20, c.S2);
        a.WriteU32(c.SP + 0x1c, c.S1);
        a.WriteU32(c.SP + 0x18, c.S0);
        // The template pointer lives in the argument slot SP+0x38 so func_80060D48 can advance it
        // through its address while parsing '@' codes.
        a.WriteU32(c.SP + 0x38, c.A0);
        a.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = a.ReadU8(c.A0);
        // An empty template skips the loop, writes only the terminator and returns width 0.
        if (c.V0 == 0)
        {
            c.S2 = 0;
        }
        else
        {
            c.S2 = 0;
            c.V0 = 0x800e0000;
            // S6 = 0x800DA374, a table of signed halfwords indexed by the value func_80060D48
            // returns.
            c.S6 = c.V0 - 0x5c8c;
            c.S3 = c.SP + 0x10;
            c.S4 = c.A2;
            do
            {
                Interrupts.Poll(c, m);
                // Consume one template character; the pointer slot is advanced before branching,
                // so every case starts just past it.
                c.V1 = a.ReadU8(c.A0);
                c.V0 = c.A0 + 1;
                a.WriteU32(c.SP + 0x38, c.V0);
                c.V0 = 0x23;
                c.S1 = c.V1 & 0xff;
                // '#' (0x23): format the next argument word into the output, then add the width of
                // each byte the helper appended.
                if (c.S1 == c.V0)
                {
                    c.V0 = 0x40;
                    c.A0 = c.SP + 0x10;
                    c.A1 = a.ReadU32(c.S4);
                    // Remember the cursor before the call, so the loop below walks exactly the
                    // bytes func_8005C5D8 writes.
                    c.S0 = a.ReadU32(c.SP + 0x10);
                    c.A2 = 8;
                    c.RA = 0x800784e8;
                    func_8005C5D8(c, m);
                    c.V0 = a.ReadU32(c.SP + 0x10);
                    c.V1 = c.V0;
                    // If the helper wrote nothing, the old and new cursors match and the width is
                    // unchanged.
                    if (c.S0 != c.V0)
                    {
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU8(c.S0);
                            // Width lookup: the byte at table + ch*4 - 0x7E is byte 2 of the
                            // 4-byte entry for ch - 0x20; for 'A' (0x41) that is 0x104 - 0x7E =
                            // 0x86 = 33*4 + 2.
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S5;
                            c.V0 = a.ReadU8(c.V0 - 0x7e);
                            c.S0 = c.S0 + 1;
                            if (c.S0 == c.V1)
                            {
                                break;
                            }
                            // The width is added after the end check, and the last byte's width is
                            // added once after the break, so each byte counts exactly once.
                            c.S2 = c.S2 + c.V0;
                        } while (true);
                        c.S2 = c.S2 + c.V0;
                    }
                    // Step to the next argument word whether or not the number produced any
                    // characters.
                    c.S4 = c.S4 + 4;
                }
                else
                {
                    c.V0 = 0x40;
                    // '@' (0x40): func_80060D48 parses a value from the template and advances the
                    // SP+0x38 pointer; that value indexes the halfword table at S6 to give a glyph
                    // code.
                    if (c.S1 == c.V0)
                    {
                        c.V0 = 94;
                        c.A0 = c.SP + 0x38;
                        c.RA = 0x80078530;
                        func_80060D48(c, m);
                        c.A0 = c.S3;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S6;
                        c.S0 = (uint)(short)a.ReadU16(c.V0);
                        c.V0 = a.ReadU32(c.S3);
                        c.A2 = 8;
                        // The '@' marker is copied to the output, followed by the code formatted
                        // by func_8005C5D8, so func_800788E0 can parse it again when drawing.
                        a.WriteU8(c.V0, (byte)c.S1);
                        c.V0 = c.V0 + 1;
                        c.A1 = c.S0;
                        a.WriteU32(c.S3, c.V0);
                        c.RA = 0x8007855c;
                        func_8005C5D8(c, m);
                        // This width comes from byte 2 of the entry pointed to by word code*4 of
                        // the table whose address is at GP+0x7C0, not from the character table in
                        // S5.
                        c.V1 = a.ReadU32(c.GP + 0x7c0);
                        c.V0 = c.S0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.V0);
                        c.A1 = a.ReadU32(c.SP + 0x38);
                        c.V0 = a.ReadU8(c.V0 + 2);
                        c.V1 = a.ReadU8(c.A1);
                        c.S2 = c.S2 + c.V0;
                        // A second '@' right after the first code is parsed and written the same
                        // way but adds no width, so the pair takes one glyph's width;
                        // func_800788E0 draws both at the same spot.
                        if (c.V1 == c.S1)
                        {
                            c.A0 = c.SP + 0x38;
                            c.V0 = c.A1 + 1;
                            a.WriteU32(c.SP + 0x38, c.V0);
                            c.RA = 0x80078594;
                            func_80060D48(c, m);
                            c.A0 = c.S3;
                            c.V0 = c.V0 << 1;
                            c.V0 = c.V0 + c.S6;
                            c.S0 = (uint)(short)a.ReadU16(c.V0);
                            c.V0 = a.ReadU32(c.SP + 0x10);
                            c.A2 = 8;
                            a.WriteU8(c.V0, (byte)c.S1);
                            c.V0 = c.V0 + 1;
                            c.A1 = c.S0;
                            a.WriteU32(c.SP + 0x10, c.V0);
                            c.RA = 0x800785c0;
                            func_8005C5D8(c, m);
                        }
                    }
                    else
                    {
                        c.V0 = 94;
                        // '^' (94): copy the NUL-terminated string pointed to by the next argument
                        // word, adding each character's width.
                        if (c.S1 == c.V0)
                        {
                            c.S0 = a.ReadU32(c.S4);
                            c.V0 = a.ReadU8(c.S0);
                            // An empty string copies nothing, but the argument pointer still
                            // advances at the end of this case.
                            if (c.V0 != 0)
                            {
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    c.A0 = a.ReadU8(c.S0);
                                    c.V1 = a.ReadU32(c.S3);
                                    c.V0 = c.A0 << 2;
                                    c.V0 = c.V0 + c.S5;
                                    c.A1 = a.ReadU8(c.V0 - 0x7e);
                                    c.S0 = c.S0 + 1;
                                    a.WriteU8(c.V1, (byte)c.A0);
                                    c.V1 = c.V1 + 1;
                                    a.WriteU32(c.S3, c.V1);
                                    c.V0 = a.ReadU8(c.S0);
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    c.S2 = c.S2 + c.A1;
                                } while (true);
                                c.S2 = c.S2 + c.A1;
                            }
                            c.S4 = c.S4 + 4;
                        }
                        else
                        {
                            // Any other character is copied unchanged and its table width added.
                            c.V0 = a.ReadU32(c.S3);
                            a.WriteU8(c.V0, (byte)c.V1);
                            c.V0 = c.V0 + 1;
                            a.WriteU32(c.S3, c.V0);
                            c.V0 = c.S1 << 2;
                            c.V0 = c.V0 + c.S5;
                            c.V0 = a.ReadU8(c.V0 - 0x7e);
                            c.S2 = c.S2 + c.V0;
                        }
                    }
                }
                // Reload from the slot rather than reusing A0, because the '@' path advanced the
                // pointer inside func_80060D48.
                c.A0 = a.ReadU32(c.SP + 0x38);
                c.V0 = a.ReadU8(c.A0);
            } while (c.V0 != 0);
        }
        // Terminate the output with NUL; V0 carries the total width back to the caller.
        c.V1 = a.ReadU32(c.SP + 0x10);
        c.V0 = c.S2;
        a.WriteU8(c.V1, (byte)0);
        c.RA = a.ReadU32(c.SP + 0x34);
        c.S6 = a.ReadU32(c.SP + 0x30);
        c.S5 = a.ReadU32(c.SP + 0x2c);
        c.S4 = a.ReadU32(c.SP + 0x28);
        c.S3 = a.ReadU32(c.SP + 0x24);
        c.S2 = a.ReadU32(c.SP + 0x20);
        c.S1 = a.ReadU32(c.SP + 0x1c);
        c.S0 = a.ReadU32(c.SP + 0x18);
        c.V1 = c.V1 + 1;
        a.WriteU32(c.SP + 0x10, c.V1);
        c.SP = c.SP + 0x38;
    }

    /// <summary>Address: 0x800786a0 to 0x800788e0</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800786A0(CpuContext c, IMemory m)
    {
        // The list head is the word at GP+0x74C; S1 is the current node and S4 the address whose
        // first word links to it, so a node can be unlinked by storing its next pointer there.
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x48;
        a.WriteU32(c.SP + 0x2c, c.S1);
        c.S1 = a.ReadU32(c.GP + 0x74c);
        a.WriteU32(c.SP + 0x38, c.S4);
        c.S4 = 0x800f0000;
        // S4 starts at 0x800EDD20, the link slot written when the first node is removed.
        c.S4 = c.S4 - 0x22e0;
        a.WriteU32(c.SP + 0x40, c.RA);
        a.WriteU32(c.SP + 0x3c, c.S5);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x30, c.S2);
        // An empty list, or a nonzero word at 0x800EEE70, skips all drawing and leaves every
        // counter alone.
        if (c.S1 == 0)
        {
            a.WriteU32(c.SP + 0x28, c.S0);
        }
        else
        {
            a.WriteU32(c.SP + 0x28, c.S0);
            c.V0 = 0x800f0000;
            c.V0 = a.ReadU32(c.V0 - 0x1190);
            if (c.V0 != 0)
            {
                c.S3 = 0;
            }
            else
            {
                // Build a draw record at SP+0x10: descriptor 0x800CE4F0 at +0, zero at +8,
                // halfword 1 at +0x10 and the word at GP+0x5E0 at +0x14; colour, x and y are
                // filled per node. S3 counts auto-placed nodes.
                c.S3 = 0;
                c.V0 = 0x800d0000;
                c.V0 = c.V0 - 0x1b10;
                c.S5 = c.V0;
                c.V1 = a.ReadU32(c.GP + 0x5e0);
                c.V0 = 1;
                a.WriteU32(c.SP + 0x10, c.S5);
                a.WriteU16(c.SP + 0x20, (ushort)c.V0);
                a.WriteU32(c.SP + 0x18, 0);
                a.WriteU32(c.SP + 0x24, c.V1);
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 0xc);
                    c.V1 = a.ReadU16(c.S1 + 0xc);
                    // A zero x halfword at node+0xC means automatic placement: centred
                    // horizontally on 0x100 and stacked in rows starting at y = 0x30.
                    if (c.V0 == 0)
                    {
                        c.V0 = a.ReadU8(c.S5 + 8);
                        long b = (long)((int)c.S3) * (long)((int)c.V0);
                        c.LO = (uint)b;
                        c.HI = (uint)(b >> 32);
                        c.V1 = a.ReadU16(c.S1 + 0x20);
                        c.S3 = c.S3 + 1;
                        c.V1 = c.V1 << 16;
                        // Shifting left 16 and then arithmetically right 17 takes the signed
                        // halfword at node+0x20 and halves it.
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.V0 = 0x100;
                        // x = 0x100 - width/2; a node with width 100 gets x = 256 - 50 = 206.
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16(c.SP + 0x1c, (ushort)c.V0);
                        // y = row * font height + 0x30, using the row count before its increment;
                        // with height 12 the rows land at 48, 60, 72.
                        c.A3 = c.LO;
                        c.V0 = c.A3 + 0x30;
                        a.WriteU16(c.SP + 0x1e, (ushort)c.V0);
                    }
                    else
                    {
                        c.V0 = a.ReadU32(c.S1 + 0x1c);
                        // Unless flag bits 0xC0 at node+0x1C are set, the stored x is treated as a
                        // centre and half the width is subtracted.
                        c.V0 = c.V0 & 0xc0;
                        if (c.V0 == 0)
                        {
                            c.V0 = a.ReadU16(c.S1 + 0x20);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 17);
                            c.V1 = c.V1 - c.V0;
                        }
                        a.WriteU16(c.SP + 0x1c, (ushort)c.V1);
                        c.V0 = a.ReadU32(c.S1 + 0x1c);
                        c.V0 = c.V0 & 0x300;
                        // Unless flag bits 0x300 are set, the stored y is moved up by half the
                        // font height byte at descriptor+8.
                        if (c.V0 == 0)
                        {
                            c.V0 = a.ReadU8(c.S5 + 8);
                            c.V1 = a.ReadU16(c.S1 + 0xe);
                            c.V0 = c.V0 >> 1;
                            c.V1 = c.V1 - c.V0;
                        }
                        else
                        {
                            c.V1 = a.ReadU16(c.S1 + 0xe);
                        }
                        a.WriteU16(c.SP + 0x1e, (ushort)c.V1);
                    }
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x22);
                    // Brightness is the signed counter at node+0x22 times 8, capped at 0x80: it
                    // holds 0x80 while the counter is 16 or more, then fades, so counter 5 gives
                    // 40.
                    c.S0 = c.V0 << 3;
                    c.V0 = (uint)((int)c.S0 < 0x81 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.S0 = 0x80;
                    }
                    // The words at node+0x10, +0x14 and +0x18 are each multiplied by the
                    // brightness; the first product shifted right 16 forms the low byte, the
                    // second gives bits 8–15, the third bits 16–23, and the brightness fills byte
                    // 3.
                    c.V0 = a.ReadU32(c.S1 + 0x10);
                    long e = (long)((int)c.V0) * (long)((int)c.S0);
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.T0 = c.LO;
                    c.V0 = a.ReadU32(c.S1 + 0x14);
                    long n = (long)((int)c.V0) * (long)((int)c.S0);
                    c.LO = (uint)n;
                    c.HI = (uint)(n >> 32);
                    c.A1 = c.LO;
                    c.V0 = a.ReadU32(c.S1 + 0x18);
                    long p = (long)((int)c.V0) * (long)((int)c.S0);
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                    c.A0 = c.SP + 0x10;
                    c.V1 = c.S0 << 24;
                    // Note the scratchpad cursor before drawing, so the check after the call can
                    // tell whether drawing produced output.
                    c.S2 = 0x1f800000;
                    c.S2 = a.ReadU32(c.S2 + 0x10);
                    c.V0 = (uint)((int)c.T0 >> 16);
                    c.V1 = c.V1 | c.V0;
                    c.V0 = (uint)((int)c.A1 >> 8);
                    c.V0 = c.V0 & 0xff00;
                    c.V1 = c.V1 | c.V0;
                    c.V0 = 0xff0000;
                    c.A2 = c.LO;
                    c.V0 = c.A2 & c.V0;
                    // Example: a component of 0x10000 at brightness 0x80 gives 0x800000, so that
                    // component's byte becomes 0x80.
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.SP + 0x14, c.V1);
                    c.A1 = a.ReadU32(c.S1 + 8);
                    c.A2 = c.S0;
                    c.RA = 0x8007883c;
                    // Draw the text at node+8 with the stack record, passing the brightness, which
                    // func_800788E0 spreads into its per-glyph shade.
                    func_800788E0(c, m);
                    // Only while fading (brightness below 0x80), and only if the scratchpad cursor
                    // moved, func_80078E4C is given the cursor value from before drawing.
                    c.V0 = (uint)((int)c.S0 < 0x80 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x1f800000;
                        c.V0 = a.ReadU32(c.V0 + 0x10);
                        if (c.S2 != c.V0)
                        {
                            c.A0 = c.S2;
                            c.RA = 0x80078864;
                            func_80078E4C(c, m);
                        }
                    }
                    c.V0 = a.ReadU16(c.S1 + 0x22);
                    c.V0 = c.V0 - 1;
                    a.WriteU16(c.S1 + 0x22, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    // The counter is decremented as 16 bits and tested signed after shifting left
                    // 16, so a node stays while the new value is 1 or more.
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = c.S1;
                        // A kept node becomes the link slot for the next one.
                        c.S4 = c.S1;
                        c.S1 = a.ReadU32(c.S1);
                    }
                    else
                    {
                        // Expired node: store its next pointer in the link slot, pass it to
                        // func_800A42B4, and decrement the halfword count at GP+0x750. The walk
                        // resumes from the slot's new occupant with S4 unchanged.
                        c.A0 = c.S1;
                        c.V0 = a.ReadU32(c.S1);
                        a.WriteU32(c.S4, c.V0);
                        c.RA = 0x8007888c;
                        func_800A42B4(c, m);
                        c.V0 = a.ReadU16(c.GP + 0x750);
                        c.V0 = c.V0 - 1;
                        a.WriteU16(c.GP + 0x750, (ushort)c.V0);
                        c.S1 = a.ReadU32(c.S4);
                    }
                } while (c.S1 != 0);
            }
        }
        c.RA = a.ReadU32(c.SP + 0x40);
        c.S5 = a.ReadU32(c.SP + 0x3c);
        c.S4 = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2c);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x48;
    }

    /// <summary>Address: 0x800788e0 to 0x80078a78</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800788E0(CpuContext c, IMemory m)
    {
        // Arguments: A0 is a draw record (kept in S2), A1 the text and A2 a shade value; the
        // record's x at +0xC is advanced in place, so afterwards it holds the x just past the
        // text.
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x40;
        a.WriteU32(c.SP + 0x30, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 0x3c, c.RA);
        a.WriteU32(c.SP + 0x38, c.S4);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x2c, c.S1);
        a.WriteU32(c.SP + 0x28, c.S0);
        // The text pointer is kept in the argument slot SP+0x44 so func_80060D48 can advance it
        // through its address.
        a.WriteU32(c.SP + 0x44, c.A1);
        c.A0 = a.ReadU8(c.A1);
        c.A1 = c.A1 + 1;
        // Replicate A2 into all four bytes, so 0x40 becomes 0x40404040; this is the fourth
        // argument of every '@' glyph draw.
        c.V0 = c.A2 << 24;
        c.V1 = c.A2 << 16;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.A2 << 8;
        c.V0 = c.V0 | c.V1;
        c.S4 = c.V0 | c.A2;
        c.V0 = c.A0 & 0xff;
        // An empty string draws nothing and leaves x unchanged.
        if (c.V0 == 0)
        {
            a.WriteU32(c.SP + 0x44, c.A1);
        }
        else
        {
            a.WriteU32(c.SP + 0x44, c.A1);
            c.S3 = c.SP + 0x44;
            c.S0 = c.A0 & 0xff;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 0x40;
                // '@' introduces a glyph code parsed from the text by func_80060D48; its low 16
                // bits, sign-extended, are the glyph index.
                if (c.S0 == c.V0)
                {
                    c.A0 = c.S3;
                    c.RA = 0x8007894c;
                    func_80060D48(c, m);
                    c.V1 = c.V0;
                    c.A2 = c.V1 << 16;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    c.A3 = c.S4;
                    // The glyph is placed at its centre: x + width/2, with width from byte 2 of
                    // the entry at index*4 in the table at GP+0x7C0, and y + half the font height
                    // byte. Each coordinate wraps to signed 16 bits.
                    c.V0 = a.ReadU32(c.S2);
                    c.A1 = a.ReadU16(c.S2 + 0xe);
                    c.A0 = a.ReadU8(c.V0 + 8);
                    c.V0 = c.V1 << 2;
                    c.V1 = a.ReadU32(c.GP + 0x7c0);
                    c.A0 = c.A0 >> 1;
                    c.V0 = c.V0 + c.V1;
                    c.A1 = c.A1 + c.A0;
                    c.A1 = c.A1 << 16;
                    c.V0 = a.ReadU32(c.V0);
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.S1 = a.ReadU8(c.V0 + 2);
                    c.A0 = a.ReadU16(c.S2 + 0xc);
                    c.V0 = (uint)((int)c.S1 >> 1);
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.RA = 0x800789a4;
                    func_80077788(c, m);
                    c.V1 = a.ReadU32(c.SP + 0x44);
                    c.V0 = a.ReadU8(c.V1);
                    // If another '@' follows at once, a second code is parsed and drawn at the
                    // same centre, on top of the first.
                    if (c.V0 != c.S0)
                    {
                        c.A0 = c.S3;
                    }
                    else
                    {
                        c.A0 = c.S3;
                        c.V0 = c.V1 + 1;
                        a.WriteU32(c.SP + 0x44, c.V0);
                        c.RA = 0x800789c8;
                        func_80060D48(c, m);
                        c.V0 = c.V0 << 16;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        c.A3 = c.S4;
                        c.V0 = c.S1 >> 1;
                        c.A0 = a.ReadU16(c.S2 + 0xc);
                        c.A1 = a.ReadU16(c.S2 + 0xe);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = a.ReadU32(c.S2);
                        c.A0 = c.A0 << 16;
                        c.V0 = a.ReadU8(c.V0 + 8);
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.V0 = c.V0 >> 1;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = c.A1 << 16;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.RA = 0x80078a08;
                        func_80077788(c, m);
                    }
                    // x advances only by the first glyph's width, matching the width func_80078460
                    // counts for such a pair.
                    c.V0 = a.ReadU16(c.S2 + 0xc);
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.S2 + 0xc, (ushort)c.V0);
                }
                else
                {
                    // Any other character goes to func_80077E54 with the record, and its return
                    // value is added to x as the advance.
                    c.A0 = c.S2;
                    c.A1 = c.S0;
                    c.RA = 0x80078a28;
                    func_80077E54(c, m);
                    c.V1 = a.ReadU16(c.S2 + 0xc);
                    c.V1 = c.V1 + c.V0;
                    a.WriteU16(c.S2 + 0xc, (ushort)c.V1);
                }
                // Fetch the next character and advance the pointer; a NUL ends the loop.
                c.V0 = a.ReadU32(c.SP + 0x44);
                c.A0 = a.ReadU8(c.V0);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.SP + 0x44, c.V0);
                c.V0 = c.A0 & 0xff;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S0 = c.A0 & 0xff;
            } while (true);
            c.S0 = c.A0 & 0xff;
        }
        c.RA = a.ReadU32(c.SP + 0x3c);
        c.S4 = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2c);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x40;
    }

    /// <summary>Address: 0x80078a78</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078A78(CpuContext c, IMemory m)
    {
        // Arguments: A0 = centre x, A1 = centre y, A2 = packed colour, A3 = flags; a fifth word is
        // read from SP+0x68, just past the caller's 16-byte argument area. Text is built at
        // SP+0x10 through the cursor slot SP+0x38.
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 0x58;
        a.WriteU32(c.SP + 0x44, c.S1);
        c.S1 = c.A2;
        a.WriteU32(c.SP + 0x48, c.S2);
        c.S2 = c.A3;
        c.V0 = c.SP + 0x10;
        a.WriteU32(c.SP + 0x4c, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 0x50, c.S4);
        c.S4 = c.A1;
        a.WriteU32(c.SP + 0x38, c.V0);
        // Without flag 4, the word at GP+0x44C is formatted as a plain number.
        c.V0 = c.S2 & 4;
        a.WriteU32(c.SP + 0x54, c.RA);
        if (c.V0 == 0)
        {
            a.WriteU32(c.SP + 0x40, c.S0);
            c.S0 = c.SP + 0x38;
            c.A0 = c.S0;
            c.A1 = a.ReadU32(c.GP + 0x44c);
            c.A2 = 8;
            c.RA = 0x80078b14;
            func_8005C5D8(c, m);
            // Flag 0x10 appends '/' and then the word at GP+0x450, giving two numbers separated by
            // a slash.
            c.V0 = c.S2 & 0x10;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A2 = 8;
                c.V0 = a.ReadU32(c.SP + 0x38);
                c.V1 = 0x2f;
                a.WriteU8(c.V0, (byte)c.V1);
                c.A1 = a.ReadU32(c.GP + 0x450);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.SP + 0x38, c.V0);
                c.RA = 0x80078b40;
                func_8005C5D8(c, m);
            }
        }
        else
        {
            a.WriteU32(c.SP + 0x40, c.S0);
            c.V1 = a.ReadU32(c.GP + 0x44c);
            // Multiply the word at GP+0x44C by 100 with shifts and adds: (3v*8 + v)*4 = 100v.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            // Adding 0xFFF to a negative product before the arithmetic shift by 12 makes the
            // divide by 4096 round toward zero; 2048 gives 204800 / 4096 = 50, written as "50%".
            if ((int)c.V0 >= 0)
            {
                c.A0 = c.SP + 0x38;
            }
            else
            {
                c.A0 = c.SP + 0x38;
                c.V0 = c.V0 + 0xfff;
            }
            c.A1 = (uint)((int)c.V0 >> 12);
            c.A2 = 8;
            c.RA = 0x80078ae8;
            func_8005C5D8(c, m);
            c.V0 = a.ReadU32(c.SP + 0x38);
            c.V1 = 0x25;
            a.WriteU8(c.V0, (byte)c.V1);
            c.V0 = c.V0 + 1;
            a.WriteU32(c.SP + 0x38, c.V0);
        }
        // Terminate the buffer, then reset the cursor slot to its start so the buffer can be
        // measured.
        c.V0 = a.ReadU32(c.SP + 0x38);
        a.WriteU8(c.V0, (byte)0);
        // Flag 0x400 picks font descriptor 0x800CE4F0; otherwise 0x800CE4FC is used.
        c.V0 = c.S2 & 0x400;
        if (c.V0 == 0)
        {
            c.V0 = 0x800d0000;
            c.A2 = c.V0 - 0x1b04;
        }
        else
        {
            c.V0 = 0x800d0000;
            c.A2 = c.V0 - 0x1b10;
        }
        c.V0 = c.SP + 0x10;
        a.WriteU32(c.SP + 0x38, c.V0);
        c.V0 = a.ReadU8(c.SP + 0x10);
        // Glyph entries start at the word at descriptor+4; each width is byte 2 of the 4-byte
        // entry for ch - 0x20, as in func_80078460.
        c.A3 = a.ReadU32(c.A2 + 4);
        c.A1 = 0;
        // Sum the widths; an empty buffer measures 0. A width is added inside the loop unless the
        // next byte is NUL, and once more after the break.
        if (c.V0 != 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU32(c.SP + 0x38);
                c.V0 = a.ReadU8(c.V1);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.A0 = a.ReadU8(c.V0 - 0x7e);
                c.V0 = c.V1 + 1;
                a.WriteU32(c.SP + 0x38, c.V0);
                c.V0 = a.ReadU8(c.V1 + 1);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A1 = c.A1 + c.A0;
            } while (true);
            c.A1 = c.A1 + c.A0;
        }
        // Flag 0x800 halves each of the three low colour bytes and clears the top one: (c >> 1) &
        // 0x7F7F7F turns 0x00FF8040 into 0x007F4020.
        c.V0 = c.S2 & 0x800;
        if (c.V0 == 0)
        {
            c.V0 = 0x7f0000;
        }
        else
        {
            c.V0 = 0x7f0000;
            c.S1 = c.S1 >> 1;
            c.V0 = c.V0 | 0x7f7f;
            c.S1 = c.S1 & c.V0;
        }
        c.V0 = 1;
        // Fill a record at SP+0x20 in func_800788E0's layout: descriptor, colour, zero, x = centre
        // x - width/2, y = centre y - height/2, halfword 1 and the fifth argument. Width 30 at
        // centre x 160 gives x = 145.
        a.WriteU16(c.SP + 0x30, (ushort)c.V0);
        c.V0 = (uint)((int)c.A1 >> 1);
        c.V0 = c.S3 - c.V0;
        a.WriteU16(c.SP + 0x2c, (ushort)c.V0);
        c.V0 = a.ReadU32(c.SP + 0x68);
        c.V1 = c.SP + 0x10;
        a.WriteU32(c.SP + 0x38, c.V1);
        c.V1 = a.ReadU8(c.SP + 0x10);
        a.WriteU32(c.SP + 0x34, c.V0);
        c.V0 = 0x800d0000;
        // The height byte is read from 0x800CE504, offset 8 of the 0x800CE4FC descriptor,
        // whichever descriptor flag 0x400 chose.
        c.V0 = a.ReadU8(c.V0 - 0x1afc);
        a.WriteU32(c.SP + 0x20, c.A2);
        a.WriteU32(c.SP + 0x24, c.S1);
        a.WriteU32(c.SP + 0x28, 0);
        c.V0 = c.V0 >> 1;
        c.V0 = c.S4 - c.V0;
        a.WriteU16(c.SP + 0x2e, (ushort)c.V0);
        // Draw each character through func_80077E54 and add its return value to the record's x;
        // '@' codes get no special handling here.
        if (c.V1 != 0)
        {
            c.S0 = c.SP + 0x38;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0);
                c.A0 = c.SP + 0x20;
                c.A1 = a.ReadU8(c.V0);
                c.V0 = c.V0 + 1;
                a.WriteU32(c.S0, c.V0);
                c.RA = 0x80078c34;
                func_80077E54(c, m);
                c.V1 = a.ReadU16(c.SP + 0x2c);
                c.A0 = a.ReadU32(c.SP + 0x38);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.SP + 0x2c, (ushort)c.V1);
                c.V0 = a.ReadU8(c.A0);
            } while (c.V0 != 0);
        }
        // Restore the saved registers and release the 0x58-byte frame.
        c.RA = a.ReadU32(c.SP + 0x54);
        c.S4 = a.ReadU32(c.SP + 0x50);
        c.S3 = a.ReadU32(c.SP + 0x4c);
        c.S2 = a.ReadU32(c.SP + 0x48);
        c.S1 = a.ReadU32(c.SP + 0x44);
        c.S0 = a.ReadU32(c.SP + 0x40);
        c.SP = c.SP + 0x58;
    }
}
