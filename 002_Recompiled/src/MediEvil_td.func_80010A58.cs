/*
 * Walks a run of 44-byte object records and, for each object that passes its visibility flags,
 * loads a transform into the GTE, projects the object's polygons, writes their screen coordinates
 * into a shared table, flips bits in a vertex-pair bit matrix for polygons that pass the NCLIP
 * winding test, and tracks the largest averaged Z. State moves between steps in CPU registers: FP
 * walks the records, S4 holds the running base vertex index, S6 the bit-matrix row width and S7
 * the depth maximum. Stack slots from SP+64 upward supply pointers and flags that must already be
 * in place. Polygon groups are chosen through a word table at 0x80010008, and an optional second
 * pass rescales the transform and re-projects every vertex. After the last object the depth
 * maximum is shifted, clamped and stored at 0x8001DA70, and the saved registers are reloaded from
 * the frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

using static ZalriVel.Runtime.Gte;

namespace Recompiled;

public static partial class MediEvil_td
{
    /// <summary>
    /// Expects FP at the first object record, S4 at the first object's base vertex index, S6 at the
    /// bit-matrix row width, S7 at the starting depth maximum and the stack slots it reads already
    /// filled; on a normal exit RA, FP and S0–S7 are reloaded from the frame before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A58(CpuContext c, IMemory m)
    {
        // Scratch word for moving values between memory and GTE data registers.
        uint value;
        // Signed 64-bit product split into LO and HI the way a signed 32×32 multiply leaves them;
        // only LO is read back afterward.
        long product;
        // Unsigned product used to divide by 3 through the 0xAAAAAAAB reciprocal; the quotient is
        // taken from HI.
        ulong unsignedProduct;
        // One iteration per object record; SP+88 holds the current object index and the loop ends
        // once it reaches the count stored at offset 12 of the structure pointed to by SP+80.
        while (true)
        {
            // Interrupts.Poll opens every loop body in this method, including the inner group,
            // primitive and vertex loops.
            Interrupts.Poll(c, m);
            bool visible = true;
            // A zero pointer in SP+96 means there are no per-object flag bytes and the object is
            // treated as visible; otherwise the byte at that pointer plus the object index in
            // SP+88 decides.
            c.T8 = m.ReadU32(c.SP + 96);
            if (c.T8 != 0)
            {
                c.T9 = m.ReadU32(c.SP + 88);
                c.V0 = c.T8 + c.T9;
                c.V1 = m.ReadU8(c.V0);
                // Flag value 8 in the object's byte hides it regardless of the other checks.
                c.V0 = c.V1 & 8;
                if (c.V0 != 0)
                {
                    visible = false;
                }
                else
                {
                    // When bit 1 of the halfword at offset 10 of the SP+72 structure is set, only
                    // objects whose flag byte also has bit 1 set stay visible; when it is clear
                    // that bit is ignored. Example: with the halfword bit set, a flag byte of 0x01
                    // stays visible and 0x00 is skipped.
                    c.T8 = m.ReadU32(c.SP + 72);
                    c.V0 = m.ReadU16(c.T8 + 10);
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1 & 1;
                    }
                    else
                    {
                        c.V0 = c.V1 & 1;
                        if (c.V0 == 0)
                        {
                            visible = false;
                        }
                    }
                }
            }

            if (visible)
            {
                // Loads the per-object fields: the primitive total at FP+4 becomes the countdown
                // in SP+84, FP+12 is the primitive stream walked by S1, and the word at FP+8
                // points to a structure whose first word is the vertex array placed in S3, 8 bytes
                // per vertex.
                c.T9 = m.ReadU16(c.FP + 4);
                c.S1 = m.ReadU32(c.FP + 12);
                c.T8 = m.ReadU32(c.SP + 64);
                m.WriteU32(c.SP + 84, c.T9);
                c.V0 = m.ReadU16(c.T8 + 2);
                c.V1 = m.ReadU32(c.FP + 8);
                // Bit 0x8000 of the halfword at offset 2 of the SP+64 structure selects a fresh
                // transform for this object; when it is clear no control registers are written, so
                // projection uses whatever matrix and translation the GTE already holds from an
                // earlier object.
                c.V0 = c.V0 & 32768;
                c.S3 = m.ReadU32(c.V1);
                if (c.V0 != 0)
                {
                    c.T9 = m.ReadU32(c.SP + 72);
                    c.V0 = m.ReadU16(c.T9 + 10);
                    // With bit 16 of the SP+72 halfword clear, a block is built at 0x1F800060
                    // (S5); with it set, S5 takes the current 32-byte block from the cursor in
                    // SP+92, which is advanced near the end of the object.
                    c.V0 = c.V0 & 16;
                    if (c.V0 == 0)
                    {
                        c.T8 = 0x1F800000;
                        c.T8 = m.ReadU32(c.SP + 68);
                        c.V0 = m.ReadU16(c.T8 + 10);
                        c.V0 = c.V0 & 128;
                        // Value 128 in the halfword at offset 10 of the SP+68 structure uses the
                        // word at its offset 12 as S0 directly; otherwise S0 is that word plus 96.
                        if (c.V0 != 0)
                        {
                            c.S0 = m.ReadU32(c.T8 + 12);
                        }
                        else
                        {
                            c.T9 = m.ReadU32(c.SP + 68);
                            c.V0 = m.ReadU32(c.T9 + 12);
                            c.S0 = c.V0 + 96;
                        }

                        // Builds an argument block at SP+40: a word equal to the word at offset 4
                        // of the word at offset 8 of the structure that *(SP+76) points to, plus
                        // 16 times the signed halfword at offset 18 of the SP+76 structure,
                        // followed by halfwords 0, the object index and the halfword at offset 16.
                        // Example: a halfword of 3 at offset 18 adds 48 bytes.
                        c.T8 = m.ReadU32(c.SP + 76);
                        c.V0 = m.ReadU32(c.T8);
                        c.A0 = m.ReadU32(c.SP + 72);
                        c.V0 = m.ReadU32(c.V0 + 8);
                        c.V1 = (uint)(short)m.ReadU16(c.T8 + 18);
                        c.V0 = m.ReadU32(c.V0 + 4);
                        // Only the low 16 bits of the object index in SP+88 are read, stored at
                        // SP+46.
                        c.T9 = m.ReadU16(c.SP + 88);
                        c.V1 = c.V1 << 4;
                        m.WriteU16(c.SP + 44, 0);
                        c.V0 = c.V0 + c.V1;
                        m.WriteU16(c.SP + 46, (ushort)(c.T9));
                        m.WriteU32(c.SP + 40, c.V0);
                        c.V0 = m.ReadU16(c.T8 + 16);
                        c.A1 = c.SP + 40;
                        m.WriteU16(c.SP + 48, (ushort)(c.V0));
                        c.RA = 0x80010B7C;
                        // Gets the SP+72 structure in A0 and the SP+40 block in A1; its V0 result
                        // becomes the second argument of the next call.
                        MediEvil_game.func_800A2E14(c, m);
                        // S5 = 0x1F800060; it is passed as A2 to func_800A4E3C and S5+20 as A2 to
                        // func_800A4880, whose other arguments are S0 and the block at 0x1F800080.
                        c.V1 = 0x1F800000;
                        c.S5 = c.V1 + 96;
                        c.A0 = c.S0;
                        c.A1 = c.V0;
                        c.A2 = c.S5;
                        c.RA = 0x80010B94;
                        MediEvil_game.func_800A4E3C(c, m);
                        c.A0 = c.S0;
                        c.A1 = 0x1F800000;
                        c.A1 = c.A1 + 128;
                        c.A2 = c.S5 + 20;
                        c.RA = 0x80010BA8;
                        MediEvil_game.func_800A4880(c, m);
                        // Adds the words at S0+20, +24 and +28 onto the matching words at S5+20,
                        // +24 and +28, component by component with 32-bit wraparound.
                        c.V0 = m.ReadU32(c.S5 + 20);
                        c.V1 = m.ReadU32(c.S0 + 20);
                        c.V0 = c.V0 + c.V1;
                        m.WriteU32(c.S5 + 20, c.V0);
                        c.V0 = m.ReadU32(c.S5 + 24);
                        c.V1 = m.ReadU32(c.S0 + 24);
                        c.V0 = c.V0 + c.V1;
                        m.WriteU32(c.S5 + 24, c.V0);
                        c.V0 = m.ReadU32(c.S5 + 28);
                        c.V1 = m.ReadU32(c.S0 + 28);
                        c.V0 = c.V0 + c.V1;
                        m.WriteU32(c.S5 + 28, c.V0);
                        c.T8 = 0x1F800000;
                    }
                    else
                    {
                        // Takes the block at the SP+92 cursor as S5 instead of building one at
                        // 0x1F800060.
                        c.T8 = 0x1F800000;
                        c.S5 = m.ReadU32(c.SP + 92);
                    }

                    // Both branches meet with S5 pointing at a block; it is passed along with the
                    // SP+104 pointer and the block pointed to by the word at 0x1F800034, the same
                    // block loaded into the GTE below.
                    c.A0 = m.ReadU32(c.SP + 104);
                    c.A2 = m.ReadU32(c.T8 + 52);
                    c.A1 = c.S5;
                    c.RA = 0x80010BF8;
                    MediEvil_game.func_800A4E3C(c, m);
                    // Writes three halfwords at SP+16, +18 and +20: the words at S5+20, +24, +28
                    // minus the words at offsets 180, 184, 188 of the SP+164 structure, both read
                    // as unsigned halfwords, subtracted in 32 bits and truncated to 16 bits on
                    // store. Example: 1200 − 200 stores 1000.
                    c.A1 = c.SP + 16;
                    c.T8 = 0x1F800000;
                    c.T9 = m.ReadU32(c.SP + 164);
                    c.V0 = m.ReadU16(c.S5 + 20);
                    c.V1 = m.ReadU16(c.T9 + 180);
                    c.A0 = m.ReadU32(c.SP + 104);
                    c.V0 = c.V0 - c.V1;
                    m.WriteU16(c.SP + 16, (ushort)(c.V0));
                    c.V0 = m.ReadU16(c.S5 + 24);
                    c.V1 = m.ReadU16(c.T9 + 184);
                    c.A2 = m.ReadU32(c.T8 + 52);
                    c.V0 = c.V0 - c.V1;
                    m.WriteU16(c.SP + 18, (ushort)(c.V0));
                    c.V0 = m.ReadU16(c.S5 + 28);
                    c.V1 = m.ReadU16(c.T9 + 188);
                    // A2 points at offset 20 of the *(0x1F800034) block, the three words loaded
                    // into control registers 5–7 just after this call.
                    c.A2 = c.A2 + 20;
                    c.V0 = c.V0 - c.V1;
                    m.WriteU16(c.SP + 20, (ushort)(c.V0));
                    c.RA = 0x80010C44;
                    MediEvil_game.func_800A4880(c, m);
                    // Loads the *(0x1F800034) block into the GTE: its first five words go to
                    // control registers 0–4 (the 3×3 rotation matrix of 16-bit entries) and the
                    // words at +20, +24 and +28 to control registers 5–7 (translation). Every
                    // projection for this object uses these until they are reloaded.
                    c.T9 = 0x1F800000;
                    c.T9 = c.T9 + 52;
                    c.T9 = m.ReadU32(c.T9);
                    c.T4 = m.ReadU32(c.T9);
                    c.T5 = m.ReadU32(c.T9 + 4);
                    Gte.WriteControl(0, c.T4, 0x80010C5C);
                    Gte.WriteControl(1, c.T5, 0x80010C60);
                    c.T4 = m.ReadU32(c.T9 + 8);
                    c.T5 = m.ReadU32(c.T9 + 12);
                    c.T6 = m.ReadU32(c.T9 + 16);
                    Gte.WriteControl(2, c.T4, 0x80010C70);
                    Gte.WriteControl(3, c.T5, 0x80010C74);
                    Gte.WriteControl(4, c.T6, 0x80010C78);
                    c.T8 = 0x1F800000;
                    c.T8 = c.T8 + 52;
                    c.T8 = m.ReadU32(c.T8);
                    c.T4 = m.ReadU32(c.T8 + 20);
                    c.T5 = m.ReadU32(c.T8 + 24);
                    Gte.WriteControl(5, c.T4, 0x80010C94);
                    c.T6 = m.ReadU32(c.T8 + 28);
                    Gte.WriteControl(6, c.T5, 0x80010C9C);
                    Gte.WriteControl(7, c.T6, 0x80010CA0);
                }

                // A zero primitive total skips the group loop; the do-while below would otherwise
                // run its body once.
                c.T9 = m.ReadU32(c.SP + 84);
                if (c.T9 == 0)
                {
                    c.V0 = 0x80020000;
                }
                else
                {
                    c.V0 = 0x80020000;
                    // T6 = 0x8001DA60, whose word at +8 points to the screen-coordinate table (4
                    // bytes per vertex) and word at +12 to the bit matrix; T7 = 1 is the bit
                    // shifted into place for every toggle.
                    c.T6 = c.V0 - 9632;
                    c.T7 = 1;
                    // SP+116 holds the address SP+60, where each NCLIP result is stored and then
                    // read back for the sign test.
                    c.T8 = c.SP + 60;
                    m.WriteU32(c.SP + 116, c.T8);
                    do
                    {
                        Interrupts.Poll(c, m);
                        // Each group header is two halfwords, a type at S1 and a primitive count
                        // at S1+2; S1 moves past the header and the count is subtracted from the
                        // remaining total in SP+84. Example: a total of 20 and a header count of 8
                        // leave 12.
                        c.S0 = m.ReadU16(c.S1 + 2);
                        c.V1 = m.ReadU16(c.S1);
                        c.T9 = m.ReadU32(c.SP + 84);
                        c.S1 = c.S1 + 4;
                        c.T9 = c.T9 - c.S0;
                        // Types 16 and above bypass the table; their count is still subtracted but
                        // only the 4-byte header is consumed from the stream.
                        c.V0 = c.V1 < 16 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            m.WriteU32(c.SP + 84, c.T9);
                        }
                        else
                        {
                            m.WriteU32(c.SP + 84, c.T9);
                            // The type indexes a table of 32-bit target addresses at 0x80010008, 4
                            // bytes per entry, and the loaded address rather than the type picks
                            // the case below. Example: type 3 reads the word at 0x80010014.
                            c.V0 = c.V1 << 2;
                            c.T8 = 0x80010000;
                            c.T8 = c.T8 + 8;
                            c.V0 = c.V0 + c.T8;
                            c.V0 = m.ReadU32(c.V0);
                            switch (c.V0)
                            {
                                // Triangle groups: each primitive supplies three 16-bit vertex
                                // indices, projected together with RTPT and tested with NCLIP.
                                case 0x80010D04:
                                    // The primitive body runs exactly S0 times; a count of 0 runs
                                    // nothing, and S0 ends at 0xFFFFFFFF either way.
                                    c.V0 = c.S0;
                                    if (c.V0 == 0)
                                    {
                                        c.S0 = c.S0 - 1;
                                        break;
                                    }

                                    c.S0 = c.S0 - 1;
                                    // T5 addresses this type's halfword in the table at
                                    // 0x800E0B34; S1 advances by that halfword times 4 after each
                                    // primitive. Example: an entry of 2 moves S1 by 8 bytes.
                                    c.V0 = c.V1 << 1;
                                    c.T9 = 0x800E0000;
                                    c.T9 = c.T9 + 2868;
                                    c.T5 = c.V0 + c.T9;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A1 = m.ReadU16(c.S1);
                                        c.T2 = m.ReadU16(c.S1 + 2);
                                        c.T1 = m.ReadU16(c.S1 + 4);
                                        // Local vertex indices times 8 address the vertex array in
                                        // S3, where each vertex is an XY word followed by a Z word
                                        // loaded into one GTE vertex register pair.
                                        c.A0 = c.A1 << 3;
                                        c.A0 = c.S3 + c.A0;
                                        c.V1 = c.T2 << 3;
                                        c.V1 = c.S3 + c.V1;
                                        c.V0 = c.T1 << 3;
                                        c.V0 = c.S3 + c.V0;
                                        value = m.ReadU32(c.A0);
                                        Gte.Write(0, value);
                                        value = m.ReadU32(c.A0 + 4);
                                        Gte.Write(1, value);
                                        value = m.ReadU32(c.V1);
                                        Gte.Write(2, value);
                                        value = m.ReadU32(c.V1 + 4);
                                        Gte.Write(3, value);
                                        value = m.ReadU32(c.V0);
                                        Gte.Write(4, value);
                                        value = m.ReadU32(c.V0 + 4);
                                        Gte.Write(5, value);
                                        // RTPT leaves the screen XYs of the three vertices in GTE
                                        // registers 12–14 in load order.
                                        Gte.Rtpt(12, false);
                                        c.V0 = m.ReadU16(c.T5);
                                        c.V0 = c.V0 << 2;
                                        c.S1 = c.S1 + c.V0;
                                        // NCLIP's result is read from GTE register 24 (MAC0) and
                                        // stored through SP+116 into SP+60.
                                        Gte.Nclip();
                                        c.T8 = m.ReadU32(c.SP + 116);
                                        value = Gte.Read(24);
                                        m.WriteU32(c.T8, value);
                                        c.V0 = m.ReadU32(c.SP + 60);
                                        // Zero or negative NCLIP skips the triangle completely: no
                                        // bits flip, no screen coordinates are written and no
                                        // depth is measured.
                                        if ((int)c.V0 <= 0)
                                        {
                                            c.V0 = c.S0;
                                        }
                                        else
                                        {
                                            c.V0 = c.S0;
                                            // S4 turns local indices into global ones shared by
                                            // the screen table and bit matrix; each row product
                                            // index*S6 is issued just before it is needed and read
                                            // from LO later.
                                            c.A1 = c.A1 + c.S4;
                                            product = (long)(int)(c.A1) * (long)(int)(c.S6);
                                            c.LO = (uint)product;
                                            c.HI = (uint)(product >> 32);
                                            c.T2 = c.T2 + c.S4;
                                            c.T1 = c.T1 + c.S4;
                                            c.V1 = m.ReadU32(c.T6 + 12);
                                            c.T4 = c.LO;
                                            // Each toggle flips bit (i*S6 + j) of the matrix at
                                            // T6+12: byte index >> 3, bit index & 7. Example: S6 =
                                            // 64, i = 2, j = 5 gives index 133, byte 16, bit 5.
                                            c.A0 = c.T4 + c.T2;
                                            c.A2 = c.A0;
                                            // For a negative index A2 gets +7 before the
                                            // shift-and-subtract that produces the bit number; for
                                            // a non-negative index A2 equals A0 and the bit number
                                            // is index & 7.
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if ((int)c.A0 >= 0)
                                            {
                                                c.A3 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }

                                            product = (long)(int)(c.T2) * (long)(int)(c.S6);
                                            c.LO = (uint)product;
                                            c.HI = (uint)(product >> 32);
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V1 = m.ReadU8(c.A3);
                                            // The bit is flipped with XOR, so an edge toggled by
                                            // two visible polygons returns to its prior state and
                                            // only edges touched an odd number of times stay
                                            // flipped.
                                            c.V0 = c.T7 << ((int)c.V0 & 31);
                                            c.V1 = c.V1 ^ c.V0;
                                            m.WriteU8(c.A3, (byte)(c.V1));
                                            // Six toggles per triangle cover (a,b), (b,c), (c,a)
                                            // and then (b,a), (c,b), (a,c), so (i,j) and (j,i)
                                            // always flip together.
                                            c.V1 = m.ReadU32(c.T6 + 12);
                                            c.T3 = c.LO;
                                            c.A0 = c.T3 + c.T1;
                                            c.A2 = c.A0;
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if ((int)c.A0 >= 0)
                                            {
                                                c.A3 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }

                                            product = (long)(int)(c.T1) * (long)(int)(c.S6);
                                            c.LO = (uint)product;
                                            c.HI = (uint)(product >> 32);
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V1 = m.ReadU8(c.A3);
                                            c.V0 = c.T7 << ((int)c.V0 & 31);
                                            c.V1 = c.V1 ^ c.V0;
                                            m.WriteU8(c.A3, (byte)(c.V1));
                                            c.V1 = m.ReadU32(c.T6 + 12);
                                            c.T0 = c.LO;
                                            c.A0 = c.T0 + c.A1;
                                            c.A2 = c.A0;
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if ((int)c.A0 >= 0)
                                            {
                                                c.A3 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }

                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.T3 + c.A1;
                                            c.A2 = c.A0;
                                            c.V1 = m.ReadU8(c.A3);
                                            c.V0 = c.T7 << ((int)c.V0 & 31);
                                            c.V1 = c.V1 ^ c.V0;
                                            m.WriteU8(c.A3, (byte)(c.V1));
                                            c.V1 = m.ReadU32(c.T6 + 12);
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if ((int)c.A0 >= 0)
                                            {
                                                c.A3 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }

                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.T0 + c.T2;
                                            c.A2 = c.A0;
                                            c.V1 = m.ReadU8(c.A3);
                                            c.V0 = c.T7 << ((int)c.V0 & 31);
                                            c.V1 = c.V1 ^ c.V0;
                                            m.WriteU8(c.A3, (byte)(c.V1));
                                            c.V1 = m.ReadU32(c.T6 + 12);
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if ((int)c.A0 >= 0)
                                            {
                                                c.T0 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.T0 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }

                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.T4 + c.T1;
                                            c.A3 = c.A0;
                                            c.V1 = m.ReadU8(c.T0);
                                            c.V0 = c.T7 << ((int)c.V0 & 31);
                                            c.V1 = c.V1 ^ c.V0;
                                            m.WriteU8(c.T0, (byte)(c.V1));
                                            c.V1 = m.ReadU32(c.T6 + 12);
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if ((int)c.A0 >= 0)
                                            {
                                                c.A2 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.A2 = c.V1 + c.V0;
                                                c.A3 = c.A0 + 7;
                                            }

                                            c.V0 = (uint)((int)c.A3 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V0 = c.T7 << ((int)c.V0 & 31);
                                            c.V1 = m.ReadU8(c.A2);
                                            // Stores the three screen XY words from GTE registers
                                            // 12–14 into 4-byte slots of the table at T6+8,
                                            // indexed by the global vertex indices.
                                            c.A1 = c.A1 << 2;
                                            c.V1 = c.V1 ^ c.V0;
                                            m.WriteU8(c.A2, (byte)(c.V1));
                                            c.V1 = c.T2 << 2;
                                            c.A0 = m.ReadU32(c.T6 + 8);
                                            c.V0 = c.T1 << 2;
                                            c.A1 = c.A0 + c.A1;
                                            c.V1 = c.A0 + c.V1;
                                            c.A0 = c.A0 + c.V0;
                                            value = Gte.Read(12);
                                            m.WriteU32(c.A1, value);
                                            value = Gte.Read(13);
                                            m.WriteU32(c.V1, value);
                                            value = Gte.Read(14);
                                            m.WriteU32(c.A0, value);
                                            // When the word at offset 32 of the SP+64 structure is
                                            // zero, AVSZ3 computes the scaled average of the three
                                            // screen Z values into register 7 (OTZ), stored at
                                            // SP+56, and S7 keeps the larger of itself and that
                                            // value by signed comparison. Example: S7 = 300 and
                                            // OTZ = 412 make S7 412.
                                            c.T8 = m.ReadU32(c.SP + 64);
                                            c.V0 = m.ReadU32(c.T8 + 32);
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.S0;
                                            }
                                            else
                                            {
                                                c.V0 = c.S0;
                                                Gte.Avsz3();
                                                c.V0 = c.SP + 56;
                                                value = Gte.Read(7);
                                                m.WriteU32(c.V0, value);
                                                c.V1 = m.ReadU32(c.SP + 56);
                                                c.V0 = (int)c.V1 < (int)c.S7 ? 1u : 0u;
                                                if (c.V0 != 0)
                                                {
                                                    c.V1 = c.S7;
                                                }

                                                c.S7 = c.V1;
                                                c.V0 = c.S0;
                                            }
                                        }

                                        // V0 holds S0 from before this iteration's decrement, so
                                        // zero means the last primitive of the group was just
                                        // handled.
                                        if (c.V0 == 0) break;
                                        c.S0 = c.S0 - 1;
                                    }

                                    c.S0 = c.S0 - 1;
                                    break;
                                // Quad groups: four vertex indices per primitive, read as a, b, c,
                                // d from S1+0, +2, +4 and +6.
                                case 0x80010F98:
                                    c.V0 = c.S0;
                                    if (c.V0 == 0)
                                    {
                                        c.S0 = c.S0 - 1;
                                    }
                                    else
                                    {
                                        c.S0 = c.S0 - 1;
                                        // The address of this type's entry in the 0x800E0B34 table
                                        // is kept in SP+112 because T5 is reused inside the loop
                                        // body.
                                        c.V0 = c.V1 << 1;
                                        c.T9 = 0x800E0000;
                                        c.T9 = c.T9 + 2868;
                                        c.T9 = c.V0 + c.T9;
                                        m.WriteU32(c.SP + 112, c.T9);
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.A1 = m.ReadU16(c.S1);
                                            c.T2 = m.ReadU16(c.S1 + 2);
                                            c.T1 = m.ReadU16(c.S1 + 4);
                                            c.T0 = m.ReadU16(c.S1 + 6);
                                            c.A0 = c.A1 << 3;
                                            c.A0 = c.S3 + c.A0;
                                            c.V1 = c.T2 << 3;
                                            c.V1 = c.S3 + c.V1;
                                            // RTPT projects a, b and d; c is loaded afterward and
                                            // projected on its own with RTPS, so the first NCLIP
                                            // tests (a, b, d).
                                            c.V0 = c.T0 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            value = m.ReadU32(c.A0);
                                            Gte.Write(0, value);
                                            value = m.ReadU32(c.A0 + 4);
                                            Gte.Write(1, value);
                                            value = m.ReadU32(c.V1);
                                            Gte.Write(2, value);
                                            value = m.ReadU32(c.V1 + 4);
                                            Gte.Write(3, value);
                                            value = m.ReadU32(c.V0);
                                            Gte.Write(4, value);
                                            value = m.ReadU32(c.V0 + 4);
                                            Gte.Write(5, value);
                                            Gte.Rtpt(12, false);
                                            c.T8 = m.ReadU32(c.SP + 112);
                                            c.V0 = m.ReadU16(c.T8);
                                            c.V0 = c.V0 << 2;
                                            c.S1 = c.S1 + c.V0;
                                            Gte.Nclip();
                                            c.V0 = c.T1 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            value = m.ReadU32(c.V0);
                                            Gte.Write(0, value);
                                            value = m.ReadU32(c.V0 + 4);
                                            Gte.Write(1, value);
                                            // a's screen XY is saved from register 12 before RTPS
                                            // shifts the screen-XY FIFO, after which registers
                                            // 12–14 hold b, d and c; a's slot is written even when
                                            // the quad is then culled.
                                            c.T9 = m.ReadU32(c.SP + 116);
                                            value = Gte.Read(24);
                                            m.WriteU32(c.T9, value);
                                            c.A1 = c.A1 + c.S4;
                                            c.V1 = m.ReadU32(c.T6 + 8);
                                            c.V0 = c.A1 << 2;
                                            c.V1 = c.V1 + c.V0;
                                            value = Gte.Read(12);
                                            m.WriteU32(c.V1, value);
                                            Gte.Rtps(12, false);
                                            c.V0 = m.ReadU32(c.SP + 60);
                                            bool culled = false;
                                            // The quad is kept if NCLIP of (a, b, d) is positive,
                                            // or else if NCLIP of (b, d, c) is negative; a zero or
                                            // positive second result culls it. The product a*S6 is
                                            // issued on every path since the toggles need it.
                                            if ((int)c.V0 > 0)
                                            {
                                                product = (long)(int)(c.A1) * (long)(int)(c.S6);
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                            }
                                            else
                                            {
                                                product = (long)(int)(c.A1) * (long)(int)(c.S6);
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                Gte.Nclip();
                                                value = Gte.Read(24);
                                                // T9 still holds the SP+60 address loaded for the
                                                // first NCLIP store, so the second result overwrites
                                                // the first.
                                                m.WriteU32(c.T9, value);
                                                c.V0 = m.ReadU32(c.SP + 60);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    c.V0 = c.S0;
                                                    culled = true;
                                                }
                                                else
                                                {
                                                    c.V0 = c.S0;
                                                    product = (long)(int)(c.A1) * (long)(int)(c.S6);
                                                    c.LO = (uint)product;
                                                    c.HI = (uint)(product >> 32);
                                                }
                                            }

                                            if (!culled)
                                            {
                                                // Toggles (a,b), (b,c), (c,d), (d,a) and then their
                                                // reverses with the same byte and bit rule as
                                                // triangles, eight flips per quad.
                                                c.T2 = c.T2 + c.S4;
                                                c.T1 = c.T1 + c.S4;
                                                c.T0 = c.T0 + c.S4;
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.S2 = c.LO;
                                                c.A0 = c.S2 + c.T2;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }

                                                product = (long)(int)(c.T2) * (long)(int)(c.S6);
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = m.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A3, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.T5 = c.LO;
                                                c.A0 = c.T5 + c.T1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }

                                                product = (long)(int)(c.T1) * (long)(int)(c.S6);
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = m.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A3, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.T4 = c.LO;
                                                c.A0 = c.T4 + c.T0;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }

                                                product = (long)(int)(c.T0) * (long)(int)(c.S6);
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = m.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A3, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.T3 = c.LO;
                                                c.A0 = c.T3 + c.A1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }

                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T5 + c.A1;
                                                c.A1 = c.A0;
                                                c.V1 = m.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A3, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A2 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A2 = c.V1 + c.V0;
                                                    c.A1 = c.A0 + 7;
                                                }

                                                c.V0 = (uint)((int)c.A1 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T4 + c.T2;
                                                c.A1 = c.A0;
                                                c.V1 = m.ReadU8(c.A2);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A2, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A2 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A2 = c.V1 + c.V0;
                                                    c.A1 = c.A0 + 7;
                                                }

                                                c.V0 = (uint)((int)c.A1 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T3 + c.T1;
                                                c.A1 = c.A0;
                                                c.V1 = m.ReadU8(c.A2);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A2, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A1 = c.A0 + 7;
                                                }

                                                c.V0 = (uint)((int)c.A1 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.S2 + c.T0;
                                                c.A2 = c.A0;
                                                c.V1 = m.ReadU8(c.A3);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A3, (byte)(c.V1));
                                                c.V1 = m.ReadU32(c.T6 + 12);
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if ((int)c.A0 >= 0)
                                                {
                                                    c.A1 = c.V1 + c.V0;
                                                }
                                                else
                                                {
                                                    c.A1 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }

                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = m.ReadU8(c.A1);
                                                c.V0 = c.T7 << ((int)c.V0 & 31);
                                                c.V1 = c.V1 ^ c.V0;
                                                m.WriteU8(c.A1, (byte)(c.V1));
                                                // Writes b, d and c from registers 12, 13 and 14
                                                // into their screen-table slots, completing all four
                                                // vertices.
                                                c.A1 = c.T2 << 2;
                                                c.V1 = c.T0 << 2;
                                                c.A0 = m.ReadU32(c.T6 + 8);
                                                c.V0 = c.T1 << 2;
                                                c.A1 = c.A0 + c.A1;
                                                c.V1 = c.A0 + c.V1;
                                                c.A0 = c.A0 + c.V0;
                                                value = Gte.Read(12);
                                                m.WriteU32(c.A1, value);
                                                value = Gte.Read(13);
                                                m.WriteU32(c.V1, value);
                                                value = Gte.Read(14);
                                                m.WriteU32(c.A0, value);
                                                // Same depth rule as triangles, but AVSZ4 averages
                                                // the four screen Z values.
                                                c.T8 = m.ReadU32(c.SP + 64);
                                                c.V0 = m.ReadU32(c.T8 + 32);
                                                if (c.V0 != 0)
                                                {
                                                    c.V0 = c.S0;
                                                }
                                                else
                                                {
                                                    c.V0 = c.S0;
                                                    Gte.Avsz4();
                                                    c.V0 = c.SP + 56;
                                                    value = Gte.Read(7);
                                                    m.WriteU32(c.V0, value);
                                                    c.V1 = m.ReadU32(c.SP + 56);
                                                    c.V0 = (int)c.V1 < (int)c.S7 ? 1u : 0u;
                                                    if (c.V0 != 0)
                                                    {
                                                        c.V1 = c.S7;
                                                    }

                                                    c.S7 = c.V1;
                                                    c.V0 = c.S0;
                                                }
                                            }

                                            if (c.V0 == 0) break;
                                            c.S0 = c.S0 - 1;
                                        }

                                        c.S0 = c.S0 - 1;
                                    }
                                    break;
                                // This target leaves the group's primitives unvisited; only the
                                // header has been consumed.
                                case 0x800112FC:
                                    break;
                                default:
                                    // Any other target is handed to Dispatcher.Call and this
                                    // method returns at once, skipping the remaining groups and
                                    // objects, the depth store and the register restore.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        }

                        // Groups continue until the remaining total in SP+84 is exactly zero.
                        c.T9 = m.ReadU32(c.SP + 84);
                    } while (c.T9 != 0);
                }

                // Value 8 in the word at SP+168 enables a second pass that rescales the transform
                // and re-projects every vertex of the object.
                c.T8 = m.ReadU32(c.SP + 168);
                c.V0 = c.T8 & 8;
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    c.T9 = m.ReadU32(c.SP + 64);
                    c.V1 = m.ReadU16(c.T9);
                    // Unless the halfword at the start of the SP+64 structure equals 1, the scale
                    // depends on distance: the vector at 0x800EDAC4 is projected with RTPS and its
                    // view-space Z from register 27 (MAC3), kept at SP+56, multiplies the word at
                    // offset 44 of that structure.
                    if (c.V1 != c.V0)
                    {
                        c.T8 = 0x800F0000;
                        c.T8 = c.T8 - 9788;
                        value = m.ReadU32(c.T8);
                        Gte.Write(0, value);
                        value = m.ReadU32(c.T8 + 4);
                        Gte.Write(1, value);
                        Gte.Rtps(12, false);
                        c.V0 = c.SP + 56;
                        value = Gte.Read(27);
                        m.WriteU32(c.V0, value);
                        c.T9 = m.ReadU32(c.SP + 64);
                        c.V0 = m.ReadU32(c.SP + 56);
                        c.V1 = m.ReadU32(c.T9 + 44);
                        product = (long)(int)(c.V1) * (long)(int)(c.V0);
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        // S0 = (product >> 12) + 4096, in 4.12 fixed point where 4096 is 1.0.
                        // Example: word 100 and Z 2048 give 204800 >> 12 = 50, so S0 = 4146, about
                        // 1.012.
                        c.T8 = c.LO;
                        c.V0 = c.T8 >> 12;
                        c.S0 = c.V0 + 4096;
                    }
                    else
                    {
                        c.T8 = 0x800F0000;
                        // With the halfword equal to 1 the word at offset 44 is added to 4096
                        // directly, giving a scale that does not depend on distance.
                        c.V0 = m.ReadU32(c.T9 + 44);
                        c.S0 = c.V0 + 4096;
                    }

                    // S0 goes to halfword indices 0, 4 and 8 of the block at 0x800F39C4, the
                    // diagonal positions of a row-major 3×3 halfword matrix, which is then passed
                    // with the *(0x1F800034) block to func_800A4F4C.
                    c.T9 = 0x1F800000;
                    c.V0 = 0x800F0000;
                    c.A1 = m.ReadU32(c.T9 + 52);
                    c.A0 = c.V0 + 14788;
                    m.WriteU16(c.V0 + 14788, (ushort)(c.S0));
                    m.WriteU16(c.A0 + 8, (ushort)(c.S0));
                    m.WriteU16(c.A0 + 16, (ushort)(c.S0));
                    c.RA = 0x800113A4;
                    MediEvil_game.func_800A4F4C(c, m);
                    // Builds a per-axis offset at SP+16..20: in the structure found at offset 8 of
                    // the *(FP+8) structure, the signed halfwords at +0/+56, +2/+58 and +4/+60 are
                    // summed per axis, multiplied by S0 − 4096, negated and shifted right
                    // arithmetically by 13. Example: 100 + 300 with S0 − 4096 = 410 gives −164000
                    // >> 13 = −21.
                    c.V0 = m.ReadU32(c.FP + 8);
                    c.A0 = m.ReadU32(c.V0 + 8);
                    c.V1 = (uint)(short)m.ReadU16(c.A0);
                    c.V0 = (uint)(short)m.ReadU16(c.A0 + 56);
                    c.A1 = c.S0 - 4096;
                    c.V1 = c.V1 + c.V0;
                    product = (long)(int)(c.V1) * (long)(int)(c.A1);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A2 = c.A0 + 56;
                    c.V1 = c.LO;
                    c.V0 = 0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 13);
                    m.WriteU16(c.SP + 16, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.A0 + 2);
                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 2);
                    c.V0 = c.V0 + c.V1;
                    product = (long)(int)(c.V0) * (long)(int)(c.A1);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    c.V0 = 0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 13);
                    m.WriteU16(c.SP + 18, (ushort)(c.V0));
                    c.V0 = (uint)(short)m.ReadU16(c.A0 + 4);
                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 4);
                    c.V0 = c.V0 + c.V1;
                    product = (long)(int)(c.V0) * (long)(int)(c.A1);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = c.S5;
                    c.A1 = c.SP + 16;
                    c.A2 = c.A1;
                    c.V1 = c.LO;
                    c.V0 = 0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 13);
                    m.WriteU16(c.SP + 20, (ushort)(c.V0));
                    c.RA = 0x80011434;
                    // Called with S5 in A0 and SP+16 as both the second and third arguments.
                    MediEvil_game.func_800A4588(c, m);
                    c.A1 = c.SP + 16;
                    c.T8 = m.ReadU32(c.SP + 164);
                    c.A2 = c.SP + 24;
                    c.A0 = c.T8 + 160;
                    c.RA = 0x80011448;
                    // Gets the SP+164 structure plus 160, the SP+16 halfwords and SP+24 as its
                    // third argument; the three words at SP+24, +28 and +32 are then added into
                    // the words at +20, +24 and +28 of the *(0x1F800034) block.
                    MediEvil_game.func_800A4880(c, m);
                    c.T9 = 0x1F800000;
                    c.A0 = m.ReadU32(c.T9 + 52);
                    c.V1 = m.ReadU32(c.SP + 24);
                    c.V0 = m.ReadU32(c.A0 + 20);
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.A0 + 20, c.V0);
                    c.V0 = m.ReadU32(c.A0 + 24);
                    c.V1 = m.ReadU32(c.SP + 28);
                    c.T8 = c.T9;
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.A0 + 24, c.V0);
                    c.V0 = m.ReadU32(c.A0 + 28);
                    c.V1 = m.ReadU32(c.SP + 32);
                    c.T8 = c.T8 + 52;
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.A0 + 28, c.V0);
                    // Reloads GTE control registers 0–7 from the updated block so the
                    // re-projection below uses the new matrix and translation.
                    c.T8 = m.ReadU32(c.T8);
                    c.T4 = m.ReadU32(c.T8);
                    c.T5 = m.ReadU32(c.T8 + 4);
                    Gte.WriteControl(0, c.T4, 0x8001149C);
                    Gte.WriteControl(1, c.T5, 0x800114A0);
                    c.T4 = m.ReadU32(c.T8 + 8);
                    c.T5 = m.ReadU32(c.T8 + 12);
                    c.T6 = m.ReadU32(c.T8 + 16);
                    Gte.WriteControl(2, c.T4, 0x800114B0);
                    Gte.WriteControl(3, c.T5, 0x800114B4);
                    Gte.WriteControl(4, c.T6, 0x800114B8);
                    c.T9 = c.T9 + 52;
                    c.T9 = m.ReadU32(c.T9);
                    c.T4 = m.ReadU32(c.T9 + 20);
                    c.T5 = m.ReadU32(c.T9 + 24);
                    Gte.WriteControl(5, c.T4, 0x800114D0);
                    c.T6 = m.ReadU32(c.T9 + 28);
                    Gte.WriteControl(6, c.T5, 0x800114D8);
                    Gte.WriteControl(7, c.T6, 0x800114DC);
                    // The vertex count N at FP is split into N / 3 RTPT batches and N % 3 single
                    // RTPS calls; multiplying by 0xAAAAAAAB and shifting HI right by 1 divides by
                    // 3. Example: N = 7 gives HI 4, quotient 2, remainder 1.
                    c.A2 = c.S3;
                    c.V1 = m.ReadU16(c.FP);
                    c.V0 = 0xAAAA0000;
                    c.V0 = c.V0 | 0xAAAB;
                    unsignedProduct = (ulong)(c.V1) * (ulong)(c.V0);
                    c.LO = (uint)unsignedProduct;
                    c.HI = (uint)(unsignedProduct >> 32);
                    // Output starts at the table pointed to by the word at 0x8001DA68, offset by
                    // (word at 0x8001DA60 + S4) entries of 4 bytes; A0, V1 and A1 start 12, 8 and
                    // 4 bytes early because each is advanced by 12 before its store.
                    c.V0 = 0x80020000;
                    c.A0 = c.V0 - 9632;
                    c.V1 = m.ReadU32(c.V0 - 9632);
                    c.V0 = m.ReadU32(c.A0 + 8);
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.S4 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.V0 - 12;
                    c.V1 = c.V0 - 8;
                    c.A1 = c.V0 - 4;
                    c.A3 = c.HI;
                    c.V0 = c.A3 >> 1;
                    c.S0 = c.V0 & 0xFFFF;
                    while (true)
                    {
                        c.V0 = c.S0;
                        if (c.V0 == 0) break;
                        c.S0 = c.S0 - 1;
                        Interrupts.Poll(c, m);
                        value = m.ReadU32(c.A2);
                        Gte.Write(0, value);
                        value = m.ReadU32(c.A2 + 4);
                        Gte.Write(1, value);
                        value = m.ReadU32(c.A2 + 8);
                        Gte.Write(2, value);
                        value = m.ReadU32(c.A2 + 12);
                        Gte.Write(3, value);
                        value = m.ReadU32(c.A2 + 16);
                        Gte.Write(4, value);
                        value = m.ReadU32(c.A2 + 20);
                        Gte.Write(5, value);
                        // After RTPT the three screen XYs in registers 12–14 go to consecutive
                        // slots, and the source pointer A2 moves 24 bytes, three 8-byte vertices.
                        Gte.Rtpt(12, false);
                        c.A0 = c.A0 + 12;
                        c.V1 = c.V1 + 12;
                        c.A1 = c.A1 + 12;
                        c.A2 = c.A2 + 24;
                        value = Gte.Read(12);
                        m.WriteU32(c.A0, value);
                        value = Gte.Read(13);
                        m.WriteU32(c.V1, value);
                        value = Gte.Read(14);
                        m.WriteU32(c.A1, value);
                    }

                    c.S0 = c.S0 - 1;
                    // The remainder N − 3·(N / 3) counts the leftover vertices. Example: N = 7
                    // leaves 1, N = 9 leaves 0.
                    c.A0 = m.ReadU16(c.FP);
                    c.V0 = 0xAAAA0000;
                    c.V0 = c.V0 | 0xAAAB;
                    unsignedProduct = (ulong)(c.A0) * (ulong)(c.V0);
                    c.LO = (uint)unsignedProduct;
                    c.HI = (uint)(unsignedProduct >> 32);
                    c.T8 = c.HI;
                    c.V1 = c.T8 >> 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = c.A0 - c.V0;
                    c.S0 = c.A0 & 0xFFFF;
                    while (true)
                    {
                        c.V0 = c.S0;
                        if (c.V0 == 0) break;
                        c.S0 = c.S0 - 1;
                        Interrupts.Poll(c, m);
                        // A1 continues 4 bytes at a time from the last triple slot; after RTPS the
                        // single projected XY is read from register 14.
                        value = m.ReadU32(c.A2);
                        Gte.Write(0, value);
                        value = m.ReadU32(c.A2 + 4);
                        Gte.Write(1, value);
                        Gte.Rtps(12, false);
                        c.A1 = c.A1 + 4;
                        c.A2 = c.A2 + 8;
                        value = Gte.Read(14);
                        m.WriteU32(c.A1, value);
                    }

                    c.S0 = c.S0 - 1;
                }
            }

            // Runs for hidden objects too: objects with both flag bits that select the SP+92
            // cursor advance it by 32 bytes, keeping one block per such object whether it was
            // drawn or not.
            c.T9 = m.ReadU32(c.SP + 64);
            c.V0 = m.ReadU16(c.T9 + 2);
            c.V0 = c.V0 & 32768;
            if (c.V0 != 0)
            {
                c.T8 = m.ReadU32(c.SP + 72);
                c.V0 = m.ReadU16(c.T8 + 10);
                c.V0 = c.V0 & 16;
                if (c.V0 != 0)
                {
                    c.T9 = m.ReadU32(c.SP + 92);
                    c.T9 = c.T9 + 32;
                    m.WriteU32(c.SP + 92, c.T9);
                }
            }

            // The vertex count is read before FP moves to the next 44-byte record and is added to
            // S4 only after the continue test, so S4 is the base index of the object being
            // handled. Example: counts 10 and 6 from base 0 give bases 0 and 10.
            c.V1 = m.ReadU16(c.FP);
            c.FP = c.FP + 44;
            c.T8 = m.ReadU32(c.SP + 88);
            c.T9 = m.ReadU32(c.SP + 80);
            c.T8 = c.T8 + 1;
            m.WriteU32(c.SP + 88, c.T8);
            c.V0 = m.ReadU32(c.T9 + 12);
            c.V0 = c.T8 < c.V0 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S4 = c.S4 + c.V1;
        }

        // The final object's count is added on exit as well, leaving S4 just past the last vertex;
        // with the example counts it ends at 16.
        c.S4 = c.S4 + c.V1;
        // With SP+100 zero, S7 is shifted right arithmetically by the halfword at 0x1F80008C and
        // capped at one less than the halfword at 0x1F80008E, then stored at 0x8001DA70. Example:
        // S7 = 1000, shift 2, limit 256 stores 250; S7 = 2000 would give 500, capped to 255.
        c.T8 = m.ReadU32(c.SP + 100);
        if (c.T8 != 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            c.V0 = 0x1F800000;
            c.V0 = m.ReadU16(c.V0 + 142);
            c.V1 = 0x80020000;
            c.A1 = c.V0 - 1;
            c.V0 = 0x1F800000;
            c.V0 = m.ReadU16(c.V0 + 140);
            c.V1 = c.V1 - 9632;
            c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
            c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;
            if (c.V0 == 0)
            {
                m.WriteU32(c.V1 + 16, c.A0);
            }
            else
            {
                m.WriteU32(c.V1 + 16, c.A0);
                c.A1 = c.A0;
            }

            m.WriteU32(c.V1 + 16, c.A1);
        }

        // Reloads RA, FP and S0–S7 from the frame slots at SP+120 through SP+156 and releases the
        // 160-byte frame.
        c.RA = m.ReadU32(c.SP + 156);
        c.FP = m.ReadU32(c.SP + 152);
        c.S7 = m.ReadU32(c.SP + 148);
        c.S6 = m.ReadU32(c.SP + 144);
        c.S5 = m.ReadU32(c.SP + 140);
        c.S4 = m.ReadU32(c.SP + 136);
        c.S3 = m.ReadU32(c.SP + 132);
        c.S2 = m.ReadU32(c.SP + 128);
        c.S1 = m.ReadU32(c.SP + 124);
        c.S0 = m.ReadU32(c.SP + 120);
        c.SP = c.SP + 160;
    }
}
