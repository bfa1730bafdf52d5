/*
 * Works with a global record at 0x800E0524 and with objects that share one layout: a state block
 * at +0x10 and an entry list at +0x14. func_8009582C gets such an object from func_80094F98 and
 * saves each listed record's original values. It stores each record relative to a reference object
 * (A2), transformed through a matrix that func_800A45E8 builds at scratchpad 0x1F800060. It can do
 * the same for a second object fetched through func_8005BB9C. func_80095A78 and func_80095BAC act
 * on the object whose pointer is at GP+0x7B8: the first maps the stored vectors back through the
 * reference object, and the second copies the saved originals back. func_80095CE4 allocates and
 * fills a 0x30-byte block from two static tables, and func_80095FE8 hands that block's buffers,
 * then the block itself, to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
namespace Recompiled;

public static partial class MediEvil_game
{
    // 0x8009582c [func_8009582C{.text}]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009582C(CpuContext c, IMemory mem) {
        PSMemory m = (PSMemory)mem;
        // Sets up a 0x38-byte frame holding RA and S0–S7. Across the calls below, S6 keeps the
        // flag word (A0), S7 the A1 value and S4 the reference object (A2).
        c.SP -= 0x38;
        m.WriteU32(c.SP + 40, c.S6);
        c.S6 = c.A0;
        m.WriteU32(c.SP + 44, c.S7);
        c.S7 = c.A1;
        m.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A2;
        c.A0 = 0x800E0000;
        c.A1 = c.A0 + 0x524;
        c.V0 = c.S6 & 1;
        m.WriteU32(c.SP + 48, c.RA);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        // Flag bit 0 controls bit 0x40 of the word at 0x800E0524. When bit 0 is clear, the
        // halfword at +12 is left alone and 0x40 is cleared. When it is set, 0x400 goes to +12 and
        // 0x40 is set. Both paths store the low halfword of A1 at +8.
        if (c.V0 == 0)
        {
            m.WriteU16(c.A1 + 8, (ushort)c.S7);
            c.V0 = m.ReadU32(c.A0 + 0x524);
            c.V1 = 0xFFFFFFBFu;
            c.V0 = c.V0 & c.V1;
        }
        else
        {
            m.WriteU16(c.A1 + 8, (ushort)c.S7);
            c.V0 = m.ReadU32(c.A0 + 0x524);
            c.V1 = 0x400;
            m.WriteU16(c.A1 + 12, (ushort)c.V1);
            c.V0 = c.V0 | 0x40;
        }
        // Both branches meet here, so the updated word is written once. func_80094F98 then gets
        // the record's address, and its V0 result (S5) is also this function's return value.
        m.WriteU32(c.A0 + 0x524, c.V0);
        c.A0 = 0x800E0000;
        c.A0 = c.A0 + 0x524;
        c.RA = 0x800958A4;
        func_80094F98(c, mem);
        c.A0 = c.S4;
        c.S5 = c.V0;
        c.A1 = 0x1F800000;
        // S5+0x14 points to a list with its count at +8 and 0x18-byte entries starting at +0xC.
        // S5+0x10 points to a state block whose first two words receive the flags and the
        // reference object.
        c.S1 = m.ReadU32(c.S5 + 0x14);
        c.S2 = m.ReadU32(c.S5 + 0x10);
        c.A1 = c.A1 + 0x60;
        m.WriteU32(c.S2 + 0x00, c.S6);
        m.WriteU32(c.S2 + 0x04, c.S4);
        c.RA = 0x800958C8;
        // Builds the matrix at scratchpad 0x1F800060 from the reference object. Every later
        // transform call in this function reads that matrix, so this call has to come first.
        func_800A45E8(c, mem);
        c.S3 = m.ReadU32(c.S1 + 0x08);
        // A zero or negative count skips the loop, but S0 still gets the first entry's address.
        if ((int)(c.S3) <= 0)
        {
            c.S0 = c.S1 + 0x0C;
        }
        else
        {
            // S0 walks entry addresses e, and S1 walks e+0xE, both in steps of 0x18. Each entry's
            // word at +0 points to a record of halfwords.
            c.S0 = c.S1 + 0x0C;
            c.S1 = c.S1 + 0x1A;
            while (true)
            {
                Interrupts.Poll(c, mem);
                c.A0 = 0x1F800000;
                c.V0 = m.ReadU32(c.S0 + 0x0);
                // Entry halfwords e+0x10, +0x12 and +0x14 receive record halfwords 0, 2 and 4,
                // minus the low halfwords of the reference object's words 0x14, 0x18 and 0x1C. For
                // example, a record x of 300 with a reference x of 100 stores 200, wrapping at 16
                // bits.
                c.V1 = m.ReadU16(c.S4 + 0x14);
                c.V0 = m.ReadU16(c.V0 + 0x0);
                c.A0 = c.A0 + 0x60;
                c.V0 = c.V0 - c.V1;
                m.WriteU16(c.S1 + 0x02, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S0 + 0x0);
                c.V1 = m.ReadU16(c.S4 + 0x18);
                c.V0 = m.ReadU16(c.V0 + 0x0002);
                c.A1 = c.S0 + 0x10;
                c.V0 = c.V0 - c.V1;
                m.WriteU16(c.S1 + 0x04, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S0 + 0x0);
                c.V1 = m.ReadU16(c.S4 + 0x1C);
                c.V0 = m.ReadU16(c.V0 + 0x0004);
                c.A2 = c.A1;
                c.V0 = c.V0 - c.V1;
                m.WriteU16(c.S1 + 0x06, (ushort)c.V0);
                c.RA = 0x8009592C;
                // Transforms the difference vector at e+0x10 through the scratchpad matrix and
                // writes it back in place, since A1 and A2 are the same address.
                func_800A4588(c, mem);
                c.V0 = m.ReadU32(c.S0 + 0x0);
                c.V0 = m.ReadU32(c.V0 + 0x0);
                // Copies the record's first eight bytes to e+8 (a word), e+0xC and e+0xE
                // (halfwords), so func_80095BAC can put them back.
                m.WriteU32(c.S1 - 6, c.V0);
                c.V0 = m.ReadU32(c.S0 + 0x0);
                c.V0 = m.ReadU16(c.V0 + 0x0004);
                m.WriteU16(c.S1 - 2, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S0 + 0x0);
                c.S3 = (uint)((int)(c.S3) - 1);
                c.V0 = m.ReadU16(c.V0 + 0x0006);
                c.S0 = c.S0 + 0x18;
                m.WriteU16(c.S1 + 0x00, (ushort)c.V0);
                if ((int)(c.S3) <= 0)
                {
                    break;
                }
                c.S1 = c.S1 + 0x18;
            }
            c.S1 = c.S1 + 0x18;
        }
        // Flag bit 1 adds a second object. func_8005BB9C returns it from the A1 value, and its
        // pointer and the A1 value are kept at state+8 and state+0xC.
        c.V0 = c.S6 & 2;
        if (c.V0 == 0)
        {
            c.V0 = c.S5;
        }
        else
        {
            c.V0 = c.S5;
            c.A0 = c.S7;
            c.RA = 0x80095984;
            func_8005BB9C(c, mem);
            c.S0 = c.V0;
            c.S1 = 0x1F800000;
            c.S1 = c.S1 + 0x60;
            m.WriteU32(c.S2 + 0x08, c.S0);
            m.WriteU32(c.S2 + 0x0C, c.S7);
            c.V0 = m.ReadU32(c.S0 + 0x14);
            // Stores the full 32-bit offset of that object's words 0x14, 0x18 and 0x1C from the
            // reference object's words at state+0x44..0x4C. func_800A65F8 then transforms it in
            // place with the scratchpad matrix.
            c.V1 = m.ReadU32(c.S4 + 0x14);
            c.A0 = c.S1;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S2 + 0x44, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x18);
            c.V1 = m.ReadU32(c.S4 + 0x18);
            c.A1 = c.S2 + 0x44;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S2 + 0x48, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x1C);
            c.V1 = m.ReadU32(c.S4 + 0x1C);
            c.A2 = c.A1;
            c.V0 = c.V0 - c.V1;
            m.WriteU32(c.S2 + 0x4C, c.V0);
            c.RA = 0x800959D8;
            func_800A65F8(c, mem);
            // func_800A4E3C receives the scratchpad matrix and the second object, and writes its
            // output to state+0x30.
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.A2 = c.S2 + 0x30;
            c.RA = 0x800959E8;
            func_800A4E3C(c, mem);
            // Copies the object's words 0x0–0xC and 0x14–0x1C, plus its halfword at 0x10, into
            // state+0x10..0x2F. Bytes 0x12–0x13 are left out. func_80095BAC later copies these
            // back.
            c.V0 = m.ReadU32(c.S0 + 0x0);
            m.WriteU32(c.S2 + 0x10, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x4);
            m.WriteU32(c.S2 + 0x14, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x8);
            m.WriteU32(c.S2 + 0x18, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0xC);
            m.WriteU32(c.S2 + 0x1C, c.V0);
            c.V0 = m.ReadU16(c.S0 + 0x10);
            m.WriteU16(c.S2 + 0x20, (ushort)c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x14);
            m.WriteU32(c.S2 + 0x24, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x18);
            m.WriteU32(c.S2 + 0x28, c.V0);
            c.V0 = m.ReadU32(c.S0 + 0x1C);
            m.WriteU32(c.S2 + 0x2C, c.V0);
            c.V0 = c.S5;
        }
        // Restores the saved registers. V0 still holds S5 from either branch.
        c.RA = m.ReadU32(c.SP + 48);
        c.S7 = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 0x38;
    }

    // 0x80095a78 [func_80095A78{.text}]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80095A78(CpuContext c, IMemory mem) {
        PSMemory m = (PSMemory)mem;
        // Reads the object through GP+0x7B8: S3 is its state block (+0x10) and V1 its entry list
        // (+0x14). S2 is the reference object kept at state+4.
        c.V0 = m.ReadU32(c.GP + 0x07B8);
        c.SP -= 0x28;
        m.WriteU32(c.SP + 32, c.RA);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.V1 = m.ReadU32(c.V0 + 0x14);
        c.S3 = m.ReadU32(c.V0 + 0x10);
        c.S1 = m.ReadU32(c.V1 + 0x08);
        c.S2 = m.ReadU32(c.S3 + 0x4);
        if ((int)(c.S1) <= 0)
        {
            c.S0 = c.V1 + 0x0C;
        }
        else
        {
            c.S0 = c.V1 + 0x0C;
            while (true)
            {
                Interrupts.Poll(c, mem);
                c.A0 = c.S2;
                c.A2 = m.ReadU32(c.S0 + 0x0);
                c.A1 = c.S0 + 0x10;
                c.RA = 0x80095ABC;
                // This time func_800A4588 takes the reference object itself as A0. It writes from
                // the entry's stored vector at e+0x10 straight into the pointed-to record.
                func_800A4588(c, mem);
                c.A0 = m.ReadU32(c.S0 + 0x0);
                c.V1 = m.ReadU16(c.S2 + 0x14);
                c.V0 = m.ReadU16(c.A0 + 0x0);
                // Adds the low halfwords of the reference object's words 0x14, 0x18 and 0x1C to
                // record halfwords 0, 2 and 4, each sum wrapping at 16 bits.
                c.V0 = c.V0 + c.V1;
                m.WriteU16(c.A0 + 0x0, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0 + 0x0);
                c.V1 = m.ReadU16(c.S2 + 0x18);
                c.V0 = m.ReadU16(c.A0 + 0x0002);
                c.S1 = (uint)((int)(c.S1) - 1);
                c.V0 = c.V0 + c.V1;
                m.WriteU16(c.A0 + 0x0002, (ushort)c.V0);
                c.A0 = m.ReadU32(c.S0 + 0x0);
                c.V1 = m.ReadU16(c.S2 + 0x1C);
                c.V0 = m.ReadU16(c.A0 + 0x0004);
                c.S0 = c.S0 + 0x18;
                c.V0 = c.V0 + c.V1;
                // The third store comes after the break test, so it appears both inside the loop
                // and after it. Each entry still gets exactly one write at +4.
                if ((int)(c.S1) <= 0)
                {
                    break;
                }
                m.WriteU16(c.A0 + 0x0004, (ushort)c.V0);
            }
            m.WriteU16(c.A0 + 0x0004, (ushort)c.V0);
        }
        // The second object at state+8 is updated only when flag bit 1 was stored at state+0.
        c.V0 = m.ReadU32(c.S3 + 0x0);
        c.V0 = c.V0 & 2;
        if (c.V0 == 0)
        {
            c.A0 = c.S2;
        }
        else
        {
            c.A0 = c.S2;
            c.A2 = m.ReadU32(c.S3 + 0x8);
            c.A1 = c.S3 + 0x30;
            c.RA = 0x80095B28;
            // func_800A4E3C now takes state+0x30 as input and writes into the second object. Next,
            // the A1 halfword kept at state+0xC is written to object+0x12.
            func_800A4E3C(c, mem);
            c.V1 = m.ReadU32(c.S3 + 0x8);
            c.V0 = m.ReadU16(c.S3 + 0xC);
            c.A0 = c.S2;
            m.WriteU16(c.V1 + 0x12, (ushort)c.V0);
            c.A2 = m.ReadU32(c.S3 + 0x8);
            c.A1 = c.S3 + 0x44;
            c.A2 = c.A2 + 0x14;
            c.RA = 0x80095B48;
            // func_800A65F8 maps the offset kept at state+0x44 into object+0x14..0x1C. The
            // reference object's translation words are then added to it as full 32-bit sums.
            func_800A65F8(c, mem);
            c.A0 = m.ReadU32(c.S3 + 0x8);
            c.V1 = m.ReadU32(c.S2 + 0x14);
            c.V0 = m.ReadU32(c.A0 + 0x14);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.A0 + 0x14, c.V0);
            c.A0 = m.ReadU32(c.S3 + 0x8);
            c.V1 = m.ReadU32(c.S2 + 0x18);
            c.V0 = m.ReadU32(c.A0 + 0x18);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.A0 + 0x18, c.V0);
            c.A0 = m.ReadU32(c.S3 + 0x8);
            c.V1 = m.ReadU32(c.S2 + 0x1C);
            c.V0 = m.ReadU32(c.A0 + 0x1C);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.A0 + 0x1C, c.V0);
        }
        c.RA = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 0x28;
    }

    // 0x80095bac [func_80095BAC{.text}]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80095BAC(CpuContext c, IMemory mem) {
        PSMemory m = (PSMemory)mem;
        // Leaf routine with no frame and no calls. A2 is the state block, and its word at +0 holds
        // the flags stored by func_8009582C.
        c.V1 = m.ReadU32(c.GP + 0x07B8);
        c.A2 = m.ReadU32(c.V1 + 0x10);
        c.V0 = m.ReadU32(c.A2 + 0x0);
        c.V0 = c.V0 & 4;
        // Flag bit 2 puts back what func_8009582C saved.
        if (c.V0 != 0)
        {
            c.V1 = m.ReadU32(c.V1 + 0x14);
            c.A3 = m.ReadU32(c.V1 + 0x08);
            if ((int)(c.A3) <= 0)
            {
                c.A1 = c.V1 + 0x0C;
            }
            else
            {
                c.A1 = c.V1 + 0x0C;
                c.A0 = c.V1 + 0x1A;
                while (true)
                {
                    Interrupts.Poll(c, mem);
                    // A0 runs at e+0x1A, as in the saving loop. So A0-6, A0-2 and A0 address e+8,
                    // e+0xC and e+0xE, and those eight bytes return to the record's offsets 0, 4
                    // and 6.
                    c.V1 = m.ReadU32(c.A1 + 0x0);
                    c.V0 = m.ReadU32(c.A0 - 0x06);
                    m.WriteU32(c.V1 + 0x00, c.V0);
                    c.V1 = m.ReadU32(c.A1 + 0x0);
                    c.V0 = m.ReadU16(c.A0 - 0x02);
                    c.A3 = (uint)((int)(c.A3) - 1);
                    m.WriteU16(c.V1 + 0x04, (ushort)c.V0);
                    c.V1 = m.ReadU16(c.A0 + 0x0);
                    c.A0 = c.A0 + 0x18;
                    c.V0 = m.ReadU32(c.A1 + 0x0);
                    c.A1 = c.A1 + 0x18;
                    // The last halfword store sits after the break test, so it is repeated after
                    // the loop for the final entry.
                    if ((int)(c.A3) <= 0)
                    {
                        break;
                    }
                    m.WriteU16(c.V0 + 0x06, (ushort)c.V1);
                }
                m.WriteU16(c.V0 + 0x06, (ushort)c.V1);
            }
            c.V0 = m.ReadU32(c.A2 + 0x0);
            c.V0 = c.V0 & 2;
            // With bit 1 clear there is no second object, and the routine returns early.
            if (c.V0 == 0)
            {
                return;
            }
            // Copies state+0x10..0x2F back into the object at state+8, the reverse of the copy in
            // func_8009582C.
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x10);
            m.WriteU32(c.V1 + 0x00, c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x14);
            m.WriteU32(c.V1 + 0x04, c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x18);
            m.WriteU32(c.V1 + 0x08, c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x1C);
            m.WriteU32(c.V1 + 0x0C, c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU16(c.A2 + 0x20);
            m.WriteU16(c.V1 + 0x10, (ushort)c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x24);
            m.WriteU32(c.V1 + 0x14, c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x28);
            m.WriteU32(c.V1 + 0x18, c.V0);
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU32(c.A2 + 0x2C);
            m.WriteU32(c.V1 + 0x1C, c.V0);
        }
        // Reached when bit 2 is clear, or when bits 2 and 1 are both set. In either case, bit 1
        // rewrites object+0x12 with the halfword kept at state+0xC.
        c.V0 = m.ReadU32(c.A2 + 0x0);
        c.V0 = c.V0 & 2;
        if (c.V0 != 0)
        {
            c.V1 = m.ReadU32(c.A2 + 0x8);
            c.V0 = m.ReadU16(c.A2 + 0xC);
            m.WriteU16(c.V1 + 0x12, (ushort)c.V0);
        }
    }

    // 0x80095ce4 [func_80095CE4{.text}]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80095CE4(CpuContext c, IMemory mem) {
        PSMemory m = (PSMemory)mem;
        c.SP -= 0x30;
        m.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        // Requests a 0x30-byte block with func_800A403C(0x30, 0). Its address stays in S2 and is
        // returned.
        c.A0 = 0x30;
        c.A1 = 0;
        m.WriteU32(c.SP + 44, c.RA);
        m.WriteU32(c.SP + 40, c.S6);
        m.WriteU32(c.SP + 36, c.S5);
        m.WriteU32(c.SP + 32, c.S4);
        m.WriteU32(c.SP + 28, c.S3);
        m.WriteU32(c.SP + 24, c.S2);
        c.RA = 0x80095D1C;
        func_800A403C(c, mem);
        c.S2 = c.V0;
        // A0 selects an 8-byte entry of the table at 0x800E054C, and A1 a 12-byte entry (A1*3*4)
        // of the table at 0x800E05B4. For example, A0 = 3 gives 0x800E0564 and A1 = 2 gives
        // 0x800E05CC.
        c.S0 = c.S0 << 3;
        c.V0 = 0x800E0000;
        c.V0 = c.V0 + 0x54C;
        c.S0 = c.S0 + c.V0;
        c.V0 = c.S1 << 1;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        c.V1 = 0x800E0000;
        c.V1 = c.V1 + 0x5B4;
        m.WriteU32(c.S2 + 0x08, c.S0);
        c.A0 = c.S0;
        c.V0 = c.V0 + c.V1;
        // Byte 0 of the block starts at zero. Bytes 2 to 6 of the descriptor at block+8 drive
        // every size below.
        m.WriteU8(c.S2 + 0x00, 0);
        m.WriteU32(c.S2 + 0x0C, c.V0);
        c.V0 = m.ReadU8(c.A0 + 3);
        c.A0 = m.ReadU8(c.A0 + 4);
        c.V0 = c.V0 + 1;
        // Let n be descriptor byte 3 and k be byte 4. The request is ((n+1)*k + 2k)*8 bytes, so n
        // = 3 and k = 8 gives (32 + 16)*8 = 384.
        ulong _longResultI32 = (ulong)((long)(int)((uint)((int)c.V0)) * (long)(int)((uint)((int)c.A0)));
        c.LO = (uint)_longResultI32;
        c.HI = (uint)(_longResultI32 >> 32);
        c.A1 = 0;
        c.A0 = c.A0 << 1;
        c.V1 = c.LO;
        c.A0 = c.V1 + c.A0;
        c.A0 = c.A0 << 3;
        c.RA = 0x80095D80;
        func_800A403C(c, mem);
        c.V1 = m.ReadU32(c.S2 + 0x08);
        // Block+0x14 holds the start of that buffer, +0x18 the start plus k*8, and +0x1C the start
        // plus 2k*8. Each therefore begins an array of k 8-byte entries.
        m.WriteU32(c.S2 + 0x14, c.V0);
        c.V1 = m.ReadU8(c.V1 + 4);
        c.A0 = m.ReadU32(c.S2 + 0x08);
        c.V1 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.S2 + 0x18, c.V0);
        c.V1 = m.ReadU8(c.A0 + 4);
        c.A0 = c.S2;
        c.V1 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        m.WriteU32(c.S2 + 0x1C, c.V0);
        c.RA = 0x80095DB4;
        // func_80096C14 receives the block only after these three pointers are set.
        func_80096C14(c, mem);
        c.V0 = m.ReadU32(c.S2 + 0x08);
        c.V0 = m.ReadU8(c.V0 + 3);
        c.A1 = 0;
        c.V0 = c.V0 + 1;
        // The second request is (n+1)*48 bytes, one 0x30-byte record per layer index 0..n, kept at
        // block+0x2C.
        c.A0 = c.V0 << 1;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 << 4;
        c.RA = 0x80095DD8;
        func_800A403C(c, mem);
        c.A1 = m.ReadU32(c.S2 + 0x08);
        m.WriteU32(c.S2 + 0x2C, c.V0);
        c.V0 = 0xFF;
        c.A0 = m.ReadU8(c.A1 + 6);
        c.V1 = m.ReadU8(c.A1 + 3);
        c.V0 = c.V0 - c.A0;
        // Computes S6 = (0xFF - byte 6)/n and S3 = 0x1000/k as signed divisions. A zero divisor
        // skips the division and leaves LO as it was. For example, byte 6 = 0x3F with n = 4 gives
        // 0x30, and k = 8 gives 0x200.
        if (c.V1 != 0) {if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {c.LO = 0x80000000u; c.HI = 0;} else {c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);}}
        c.S6 = c.LO;
        c.V1 = m.ReadU8(c.A1 + 4);
        c.V0 = 0x1000;
        if (c.V1 != 0) {if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {c.LO = 0x80000000u; c.HI = 0;} else {c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);}}
        c.S3 = c.LO;
        // The loop runs only when k is nonzero, for i = 0..k-1. Index S1 = i*S3, masked to
        // 0..0xFFF, selects a 4-byte entry of the table at 0x800E11E0, so k = 8 visits 0, 0x200,
        // …, 0xE00.
        if (c.V1 == 0)
        {
            c.S0 = 0;
        }
        else
        {
            c.S0 = 0;
            c.V0 = 0x800E0000;
            c.S4 = c.V0 + 0x11E0;
            c.S1 = c.S0;
            while (true)
            {
                Interrupts.Poll(c, mem);
                c.A0 = c.S1 & 0xFFF;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.S4;
                // Each signed table halfword is multiplied by descriptor byte 5 and shifted right
                // 12 arithmetically. Entry i of the +0x14 array gets (tab[+2]*b5)>>12,
                // (tab[+0]*b5)>>12 and 0.
                c.V1 = (uint)((int)((short)m.ReadU16(c.A0 + 0x0002)));
                c.V0 = m.ReadU8(c.A1 + 0x5);
                ulong _longResultU32 = (ulong)((long)(int)((uint)((int)c.V1)) * (long)(int)((uint)((int)c.V0)));
                c.LO = (uint)_longResultU32;
                c.HI = (uint)(_longResultU32 >> 32);
                c.V1 = m.ReadU32(c.S2 + 0x14);
                c.A1 = c.S0 << 3;
                c.V1 = c.A1 + c.V1;
                c.A3 = c.LO;
                c.V0 = (uint)((int)c.A3 >> 12);
                m.WriteU16(c.V1 + 0x00, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S2 + 0x08);
                c.V1 = (uint)((int)((short)m.ReadU16(c.A0 + 0x0000)));
                c.V0 = m.ReadU8(c.V0 + 0x5);
                ulong _longResultU32b = (ulong)((long)(int)((uint)((int)c.V1)) * (long)(int)((uint)((int)c.V0)));
                c.LO = (uint)_longResultU32b;
                c.HI = (uint)(_longResultU32b >> 32);
                c.V0 = m.ReadU32(c.S2 + 0x14);
                c.V0 = c.A1 + c.V0;
                c.A3 = c.LO;
                c.V1 = (uint)((int)c.A3 >> 12);
                m.WriteU16(c.V0 + 0x02, (ushort)c.V1);
                c.V0 = m.ReadU32(c.S2 + 0x14);
                c.V0 = c.A1 + c.V0;
                m.WriteU16(c.V0 + 0x04, 0);
                c.V0 = m.ReadU32(c.S2 + 0x14);
                c.V1 = m.ReadU32(c.S2 + 0x18);
                c.V0 = c.A1 + c.V0;
                // Entry i of the +0x18 array gets the negated first two halfwords and a zero
                // third. It is then passed to func_800A4BCC as both input and output.
                c.V0 = m.ReadU16(c.V0 + 0x0000);
                c.V1 = c.A1 + c.V1;
                c.V0 = 0u - c.V0;
                m.WriteU16(c.V1 + 0x00, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S2 + 0x14);
                c.V1 = m.ReadU32(c.S2 + 0x18);
                c.V0 = c.A1 + c.V0;
                c.V0 = m.ReadU16(c.V0 + 0x0002);
                c.V1 = c.A1 + c.V1;
                c.V0 = 0u - c.V0;
                m.WriteU16(c.V1 + 0x0002, (ushort)c.V0);
                c.V0 = m.ReadU32(c.S2 + 0x18);
                c.V0 = c.A1 + c.V0;
                m.WriteU16(c.V0 + 0x04, 0);
                c.A0 = m.ReadU32(c.S2 + 0x18);
                c.A0 = c.A0 + c.A1;
                c.A1 = c.A0;
                c.RA = 0x80095EE8;
                func_800A4BCC(c, mem);
                c.A1 = m.ReadU32(c.S2 + 0x08);
                c.V0 = m.ReadU8(c.A1 + 0x4);
                c.S0 = (uint)((int)(c.S0) + 1);
                // k is re-read from the descriptor on each pass, and the loop ends when i reaches
                // it by unsigned compare.
                c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S1 = c.S1 + c.S3;
            }
            c.S1 = c.S1 + c.S3;
        }
        c.V0 = m.ReadU32(c.S2 + 0x08);
        c.V0 = m.ReadU8(c.V0 + 3);
        c.S3 = m.ReadU32(c.S2 + 0x2C);
        c.V0 = c.V0 + 1;
        // Since n is a byte, n+1 is at least 1, so this loop always runs, once per layer j = 0..n.
        if (c.V0 == 0)
        {
            c.S1 = 0;
        }
        else
        {
            c.S1 = 0;
            c.S5 = 0x1000;
            c.S0 = c.S3 + 0x2A;
            c.S4 = c.S1;
            while (true)
            {
                Interrupts.Poll(c, mem);
                // Each record (S3, with S0 at record+0x2A) gets 0x1000 in halfwords 0, 4 and 8 of
                // its first 18 bytes and zeros in the others. Words +0x14 and +0x18 are zero,
                // +0x1C is j times descriptor byte 2, and +0x20 and halfword +0x24 are zero.
                m.WriteU32(c.S3, c.S5);
                m.WriteU32(c.S0 - 0x26, 0);
                m.WriteU32(c.S0 - 0x22, c.S5);
                m.WriteU32(c.S0 - 0x1E, 0);
                m.WriteU16(c.S0 - 0x1A, (ushort)c.S5);
                m.WriteU32(c.S0 - 0x16, 0);
                m.WriteU32(c.S0 - 0x12, 0);
                c.V0 = m.ReadU32(c.S2 + 0x08);
                c.V0 = m.ReadU8(c.V0 + 0x2);
                ulong _longResultI15 = (ulong)((long)(int)c.S1 * (long)(int)c.V0);
                c.LO = (uint)_longResultI15;
                c.HI = (uint)(_longResultI15 >> 32);
                c.A0 = c.S2;
                c.A1 = c.S1;
                c.S3 = c.S3 + 0x30;
                m.WriteU32(c.S0 - 0x0A, 0);
                m.WriteU16(c.S0 - 0x06, 0);
                // Byte +0x28 gets ~(j*S6), whose low byte is 0xFF - j*S6. With S6 = 0x30 and n =
                // 4, the layers get 0xFF, 0xCF, 0x9F, 0x6F and 0x3F. Byte +0x29 copies descriptor
                // byte 2, and +0x2A is zeroed.
                c.V0 = ~(0 | c.S4);
                m.WriteU8(c.S0 - 0x02, (byte)c.V0);
                c.A3 = c.LO;
                m.WriteU32(c.S0 - 0x0E, c.A3);
                c.V0 = m.ReadU32(c.S2 + 0x08);
                c.A2 = 0x100;
                c.V0 = m.ReadU8(c.V0 + 0x2);
                c.S4 = c.S4 + c.S6;
                m.WriteU8(c.S0 + 0x00, 0);
                m.WriteU8(c.S0 - 0x01, (byte)c.V0);
                c.RA = 0x80095F9C;
                // func_800966E8 is called for each record, with the block, the layer index j and
                // 0x100.
                func_800966E8(c, mem);
                c.V0 = m.ReadU32(c.S2 + 0x08);
                c.S1 = c.S1 + 1;
                c.V0 = m.ReadU8(c.V0 + 0x3);
                c.V0 = c.V0 + 1;
                c.V0 = (uint)(c.S1 < c.V0 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S0 = c.S0 + 0x30;
            }
            c.S0 = c.S0 + 0x30;
        }
        // Returns the block in V0.
        c.V0 = c.S2;
        c.RA = m.ReadU32(c.SP + 44);
        c.S6 = m.ReadU32(c.SP + 40);
        c.S5 = m.ReadU32(c.SP + 36);
        c.S4 = m.ReadU32(c.SP + 32);
        c.S3 = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 0x30;
    }

    // 0x80095fe8 [func_80095FE8{.text}]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80095FE8(CpuContext c, IMemory mem) {
        PSMemory m = (PSMemory)mem;
        c.SP -= 0x18;
        m.WriteU32(c.SP + 16, c.S0);
        // A0 is a block shaped like the one func_80095CE4 returns. Its pointers at +0x14, +0x10
        // and +0x2C go to func_800A42B4 first, and the block itself goes last, because the other
        // three are read from it.
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20, c.RA);
        c.A0 = m.ReadU32(c.S0 + 0x14);
        c.RA = 0x80096004;
        func_800A42B4(c, mem);
        c.A0 = m.ReadU32(c.S0 + 0x10);
        c.RA = 0x80096010;
        func_800A42B4(c, mem);
        c.A0 = m.ReadU32(c.S0 + 0x2C);
        c.RA = 0x8009601C;
        func_800A42B4(c, mem);
        c.A0 = c.S0;
        c.RA = 0x80096024;
        func_800A42B4(c, mem);
        c.RA = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP += 0x18;
    }

}
