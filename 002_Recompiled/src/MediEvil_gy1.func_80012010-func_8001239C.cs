/*
 * Builds four-corner screen packets for a list of 40-byte point records and links each one into a
 * table of lists indexed by depth, and fills a parameter block for another record. func_80012010
 * saves its registers and picks the packet area and the object's point list. Unless either of two
 * flag bits is set, it loads a 3×3 matrix and translation into GTE control registers, then
 * projects each active record with RTPS. A record whose depth passes the range checks gets a size
 * scaled by depth, a colour and four corners written into its packet, and the packet is spliced at
 * the head of that depth's table slot. func_8001203C_gy1 repeats these steps from just after the
 * register saves, so its caller must already have built the same frame. func_8001239C reads a
 * record through the pointer at base+164, calls three game routines, stores a result modulo 150,
 * and fills the fields from +24 to +68 of the block at record+140.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;

namespace Recompiled;

public static unsafe partial class MediEvil_gy1
{
    /// <summary>
    /// Takes A0 = a base record (word +8 is the object, words from +12 are packet-area pointers)
    /// and A1 = the value handed to func_80055954 as A0 when the matrix has to be built. Writes
    /// only to packets, the table at base+156, the matrix buffer and its own frame, and restores RA
    /// and S0–S4 before returning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012010(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The 64-byte frame holds the saved registers at +40..+60 and scratch values: the vertex
        // at +16..+21, the projected screen XY at +24 and the depth word at +32.
        c.SP = c.SP - 64;
        c.V0 = 528482304;
        // The index word at 528482304+4 selects which packet-area pointer is used. Shifted left by
        // 2 and added to A0, it lands on A0+12+4·index, so index 1 reads the word at A0+16.
        c.V0 = mem.ReadU32(c.V0 + 4);
        // A1 is overwritten just below, so the caller's second argument is kept in A2 for the
        // func_80055954 call.
        c.A2 = c.A1;
        mem.WriteU32(c.SP + 60, c.RA);
        mem.WriteU32(c.SP + 56, c.S4);
        mem.WriteU32(c.SP + 52, c.S3);
        mem.WriteU32(c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 44, c.S1);
        mem.WriteU32(c.SP + 40, c.S0);
        c.A1 = mem.ReadU32(c.A0 + 8);
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = 2148466688;
        c.S0 = mem.ReadU32(c.A0 + 12);
        // S4 becomes the entry of the pointer table stored at 2148466688−8812, indexed by the
        // object's word +48. Its bytes +2 and +3 later feed the width and height.
        c.A0 = mem.ReadU32(c.V0 - 8812);
        c.V0 = mem.ReadU16(c.A1 + 10);
        c.S2 = mem.ReadU32(c.A1 + 44);
        // If bit 64 of the object's halfword +10 is set, nothing is drawn and the method goes
        // straight to the register restore.
        c.V0 = c.V0 & 64;
        c.S3 = mem.ReadU32(c.S2 + 32);
        c.V1 = mem.ReadU32(c.S2 + 48);
        // S1 is the record count and S3 points at the first 40-byte record. Packets at S0 use the
        // same 40-byte stride, so record k pairs with packet k.
        c.S1 = mem.ReadU16(c.S2 + 24);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.S4 = mem.ReadU32(c.V1);
        if (c.V0 == 0) {
            c.V0 = mem.ReadU16(c.S2 + 2);
            // Bit 4 of the halfword at S2+2 is a second skip condition, with the same effect as
            // the bit tested above.
            c.V0 = c.V0 & 4;
            if (c.V0 != 0) {
                c.V0 = 2148466688;
            }
            else {
                c.V0 = 2148466688;
                // A nonzero word at 2148466688−9312 means the stored matrix block is copied into
                // the buffer. A zero word means func_80055954 fills it from the argument kept in
                // A2.
                c.V0 = mem.ReadU32(c.V0 - 9312);
                if (c.V0 != 0) {
                    c.V0 = 528482304;
                }
                else {
                    c.V0 = 528482304;
                    c.A0 = c.A2;
                    c.RA = 0x800120A8;
                    MediEvil_game.func_80055954(c, m);
                    // V0 is reloaded after the call because the callee may change it. L0 then
                    // reads the buffer pointer at base+52, the same place the copy branch writes.
                    c.V0 = 528482304;
                    goto L0;
                }
                c.V1 = 2148466688;
                // Copies 32 bytes as four words, one halfword at +16 and three words at +20..+28.
                // That layout fits nine 16-bit matrix entries padded to 20 bytes, followed by
                // three 32-bit translation values.
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.V0 = mem.ReadU32(c.V1 - 4612);
                c.V1 = c.V1 - 4612;
                mem.WriteU32(c.A0, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.A0 + 4, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 8);
                mem.WriteU32(c.A0 + 8, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 12);
                mem.WriteU32(c.A0 + 12, c.V0);
                c.V0 = mem.ReadU16(c.V1 + 16);
                mem.WriteU16(c.A0 + 16, (ushort)(c.V0));
                c.V0 = mem.ReadU32(c.V1 + 20);
                mem.WriteU32(c.A0 + 20, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 24);
                mem.WriteU32(c.A0 + 24, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 28);
                mem.WriteU32(c.A0 + 28, c.V0);
                c.V0 = 528482304;
                L0:;
                c.V0 = c.V0 + 52;
                c.T7 = mem.ReadU32(c.V0);
                c.T4 = mem.ReadU32(c.T7);
                c.T5 = mem.ReadU32(c.T7 + 4);
                // GTE control registers 0–4 take the rotation matrix and 5–7 the translation. They
                // must be set before the loop, because every RTPS below projects through them.
                Gte.WriteControl(0, c.T4, 0x80012130);
                Gte.WriteControl(1, c.T5, 0x80012134);
                c.T4 = mem.ReadU32(c.T7 + 8);
                c.T5 = mem.ReadU32(c.T7 + 12);
                c.T6 = mem.ReadU32(c.T7 + 16);
                Gte.WriteControl(2, c.T4, 0x80012144);
                Gte.WriteControl(3, c.T5, 0x80012148);
                Gte.WriteControl(4, c.T6, 0x8001214C);
                c.T4 = mem.ReadU32(c.T7 + 20);
                c.T5 = mem.ReadU32(c.T7 + 24);
                Gte.WriteControl(5, c.T4, 0x80012158);
                c.T6 = mem.ReadU32(c.T7 + 28);
                Gte.WriteControl(6, c.T5, 0x80012160);
                Gte.WriteControl(7, c.T6, 0x80012164);
                c.V0 = c.S1;
                if (c.V0 == 0) {
                    // A count of zero skips the loop. S1 wraps to 0xFFFFFFFF, but it is restored
                    // from the frame anyway.
                    c.S1 = c.S1 - 1;
                }
                else {
                    // The count is decremented before the first pass and tested after each pass,
                    // so the body runs exactly count times. For a count of 3, S1 goes 2, 1, 0 and
                    // the loop breaks after the third pass.
                    c.S1 = c.S1 - 1;
                    // T2 = 0x00FFFFFF keeps the low 24 bits of a list word and T3 = 0xFF000000
                    // keeps its top byte. Both are used by the splice at the end of each pass.
                    c.T2 = 16711680;
                    c.T2 = c.T2 | 65535;
                    c.T3 = 4278190080;
                    // A2 = S0+26 serves as the anchor for packet writes: A2−22..−20 are packet
                    // bytes +4..+6, and the corners fall at packet +8/+10, +16/+18, +24/+26 and
                    // +32/+34. T0 = S3+32 points at the record's flag word.
                    c.A2 = c.S0 + 26;
                    c.T0 = c.S3 + 32;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // A zero word at record+32 leaves the record undrawn, but all four cursors
                        // still advance.
                        c.V0 = mem.ReadU32(c.T0);
                        if (c.V0 != 0) {
                            // The vertex is built from sign-extended halfwords at record +2, +6
                            // (T0−26) and +10 (T0−22). It is written as X, Y, Z at SP+16, +18 and
                            // +20 so that two word reads can load GTE registers 0 and 1.
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2);
                            mem.WriteU16(c.SP + 16, (ushort)(c.V0));
                            c.V0 = (uint)(short)mem.ReadU16(c.T0 - 26);
                            mem.WriteU16(c.SP + 18, (ushort)(c.V0));
                            c.V0 = (uint)(short)mem.ReadU16(c.T0 - 22);
                            mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                            c.V0 = c.SP + 16;
                            var gte_v0 = mem.ReadU32(c.V0);
                            Gte.Write(0, gte_v0);
                            var gte_v1 = mem.ReadU32(c.V0 + 4);
                            Gte.Write(1, gte_v1);
                            // This method projects through NativeProjection, while
                            // func_8001203C_gy1 uses Gte.Rtps for the same step.
                            NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32;
                            // GTE data register 19 holds the projected depth, which is saved at
                            // SP+32 and kept in A1 as the divisor.
                            var gte_t0 = Gte.Read(19);
                            mem.WriteU32(c.V0, gte_t0);
                            c.A1 = mem.ReadU32(c.SP + 32);
                            // A depth below 3 (a signed test) skips the record. So does a depth
                            // not below the halfword limit at base+142. That means every divisor
                            // reaching the divides below is at least 3.
                            c.V0 = (uint)((int)(c.A1) < 3 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = 528482304;
                            }
                            else {
                                c.V0 = 528482304;
                                c.V0 = mem.ReadU16(c.V0 + 142);
                                c.V0 = (uint)((int)(c.A1) < (int)(c.V0) ? 1 : 0);
                                if (c.V0 != 0) {
                                    // The width is (S4 byte +2 + record byte +39 + 2) × object
                                    // word +44 / depth. The multiply is signed but the divide is
                                    // unsigned. For bytes 10 and 4, a word of 256 and depth 512:
                                    // 16 × 256 / 512 = 8.
                                    c.A3 = mem.ReadU8(c.T0 + 7);
                                    c.V0 = mem.ReadU8(c.S4 + 2);
                                    c.A0 = mem.ReadU32(c.S2 + 44);
                                    c.V1 = c.A3 + 2;
                                    c.V0 = c.V0 + c.V1;
                                    {long p = (long)(int)(c.V0) * (long)(int)(c.A0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                    c.V0 = c.LO;
                                    if (c.A1 != 0) {c.LO = c.V0 / c.A1; c.HI = c.V0 % c.A1;}
                                    c.T1 = c.LO;
                                    c.V0 = c.T1 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    // Only the low 16 bits of the width, sign-extended, are
                                    // compared. A width of 96 or more skips the record, so 8
                                    // passes but 100 does not.
                                    c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        // The height uses S4 byte +3 plus the same record byte,
                                        // with no +2, scaled and divided the same way.
                                        c.V0 = mem.ReadU8(c.S4 + 3);
                                        c.V0 = c.V0 + c.A3;
                                        {long p = (long)(int)(c.V0) * (long)(int)(c.A0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                        c.V0 = c.LO;
                                        if (c.A1 != 0) {c.LO = c.V0 / c.A1; c.HI = c.V0 % c.A1;}
                                        c.A0 = c.LO;
                                        c.V0 = c.SP + 24;
                                        // GTE data register 14 holds the projected screen X in the
                                        // low halfword and Y in the high halfword. They are read
                                        // back below from SP+24 and SP+26. This method also passes
                                        // the stored value to NativeProjection.Store.
                                        var gte_t2 = Gte.Read(14);
                                        var gte_addr = c.V0; mem.WriteU32(gte_addr, gte_t2); NativeProjection.Store(14, gte_addr, gte_t2, false);
                                        // Record bytes +36..+38 are halved into packet bytes
                                        // +4..+6, so a byte of 200 becomes 100.
                                        c.V0 = mem.ReadU8(c.T0 + 4);
                                        c.V0 = c.V0 >> 1;
                                        mem.WriteU8(c.A2 - 22, (byte)(c.V0));
                                        c.V0 = mem.ReadU8(c.T0 + 5);
                                        c.V0 = c.V0 >> 1;
                                        mem.WriteU8(c.A2 - 21, (byte)(c.V0));
                                        c.V0 = mem.ReadU8(c.T0 + 6);
                                        c.V0 = c.V0 >> 1;
                                        mem.WriteU8(c.A2 - 20, (byte)(c.V0));
                                        // The scale factor is ((object halfword +30 − 2 × record
                                        // word +32) >> 5) + 1. With 100 and 18 that gives 100 − 36
                                        // = 64, then 64 >> 5 = 2, then 3. A width of 8 then
                                        // becomes 24.
                                        c.V1 = mem.ReadU32(c.T0);
                                        c.V0 = mem.ReadU16(c.S2 + 30);
                                        c.V1 = c.V1 << 1;
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 >> 5;
                                        c.V0 = c.V0 + 1;
                                        {long p = (long)(int)(c.T1) * (long)(int)(c.V0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                        c.V1 = c.LO;
                                        {long p = (long)(int)(c.A0) * (long)(int)(c.V0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        // The corners are (X−w, Y−h), (X+w, Y−h), (X−w, Y+h) and
                                        // (X+w, Y+h). Each value is truncated to 16 bits on write.
                                        c.V0 = c.V0 - c.V1;
                                        mem.WriteU16(c.A2 - 18, (ushort)(c.V0));
                                        mem.WriteU16(c.A2 - 2, (ushort)(c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.V1;
                                        mem.WriteU16(c.A2 - 10, (ushort)(c.V0));
                                        mem.WriteU16(c.A2 + 6, (ushort)(c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.A0 = c.LO;
                                        c.V0 = c.V0 - c.A0;
                                        mem.WriteU16(c.A2 - 16, (ushort)(c.V0));
                                        mem.WriteU16(c.A2 - 8, (ushort)(c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.A0;
                                        mem.WriteU16(c.A2 + 8, (ushort)(c.V0));
                                        mem.WriteU16(c.A2, (ushort)(c.V0));
                                        c.V0 = 528482304;
                                        // This splices the packet at the head of the list in slot
                                        // depth of the table whose address is at base+156. The
                                        // packet keeps its top byte and takes the slot's old low
                                        // 24 bits as its link, then the slot keeps its top byte
                                        // and takes the packet address's low 24 bits.
                                        c.A0 = mem.ReadU32(c.SP + 32);
                                        c.V0 = mem.ReadU32(c.V0 + 156);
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
                        // All four cursors move by one 40-byte step whether or not the record was
                        // drawn, so records and packets stay paired.
                        c.T0 = c.T0 + 40;
                        c.S3 = c.S3 + 40;
                        c.A2 = c.A2 + 40;
                        c.S0 = c.S0 + 40;
                        c.V0 = c.S1;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 - 1;
                    }
                    c.S1 = c.S1 - 1;
                }
            }
        }
        // This is the shared exit of every path: it restores the registers saved at SP+40..+60 and
        // pops the 64-byte frame.
        c.RA = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
        return;
    }
    /// <summary>
    /// Runs the same steps as func_80012010, starting from the index shift. On entry, SP must
    /// already point at a 64-byte frame with RA and S0–S4 saved at +40..+60, because the exit pops
    /// and restores them. V0 must hold the index word, A0 the base record, A1 the object and A2 the
    /// func_80055954 argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001203C_gy1(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = 2148466688;
        c.S0 = mem.ReadU32(c.A0 + 12);
        c.A0 = mem.ReadU32(c.V0 - 8812);
        c.V0 = mem.ReadU16(c.A1 + 10);
        c.S2 = mem.ReadU32(c.A1 + 44);
        c.V0 = c.V0 & 64;
        c.S3 = mem.ReadU32(c.S2 + 32);
        c.V1 = mem.ReadU32(c.S2 + 48);
        c.S1 = mem.ReadU16(c.S2 + 24);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.S4 = mem.ReadU32(c.V1);
        if (c.V0 == 0) {
            c.V0 = mem.ReadU16(c.S2 + 2);
            c.V0 = c.V0 & 4;
            if (c.V0 != 0) {
                c.V0 = 2148466688;
            }
            else {
                c.V0 = 2148466688;
                c.V0 = mem.ReadU32(c.V0 - 9312);
                if (c.V0 != 0) {
                    c.V0 = 528482304;
                }
                else {
                    c.V0 = 528482304;
                    c.A0 = c.A2;
                    // The return address is the same as in func_80012010, so the callee sees an
                    // identical RA from either entry.
                    c.RA = 0x800120A8;
                    MediEvil_game.func_80055954(c, m);
                    c.V0 = 528482304;
                    goto L0;
                }
                c.V1 = 2148466688;
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.V0 = mem.ReadU32(c.V1 - 4612);
                c.V1 = c.V1 - 4612;
                mem.WriteU32(c.A0, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 4);
                mem.WriteU32(c.A0 + 4, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 8);
                mem.WriteU32(c.A0 + 8, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 12);
                mem.WriteU32(c.A0 + 12, c.V0);
                c.V0 = mem.ReadU16(c.V1 + 16);
                mem.WriteU16(c.A0 + 16, (ushort)(c.V0));
                c.V0 = mem.ReadU32(c.V1 + 20);
                mem.WriteU32(c.A0 + 20, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 24);
                mem.WriteU32(c.A0 + 24, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 28);
                mem.WriteU32(c.A0 + 28, c.V0);
                c.V0 = 528482304;
                L0:;
                c.V0 = c.V0 + 52;
                c.T7 = mem.ReadU32(c.V0);
                c.T4 = mem.ReadU32(c.T7);
                c.T5 = mem.ReadU32(c.T7 + 4);
                Gte.WriteControl(0, c.T4, 0x80012130);
                Gte.WriteControl(1, c.T5, 0x80012134);
                c.T4 = mem.ReadU32(c.T7 + 8);
                c.T5 = mem.ReadU32(c.T7 + 12);
                c.T6 = mem.ReadU32(c.T7 + 16);
                Gte.WriteControl(2, c.T4, 0x80012144);
                Gte.WriteControl(3, c.T5, 0x80012148);
                Gte.WriteControl(4, c.T6, 0x8001214C);
                c.T4 = mem.ReadU32(c.T7 + 20);
                c.T5 = mem.ReadU32(c.T7 + 24);
                Gte.WriteControl(5, c.T4, 0x80012158);
                c.T6 = mem.ReadU32(c.T7 + 28);
                Gte.WriteControl(6, c.T5, 0x80012160);
                Gte.WriteControl(7, c.T6, 0x80012164);
                c.V0 = c.S1;
                if (c.V0 == 0) {
                    c.S1 = c.S1 - 1;
                }
                else {
                    c.S1 = c.S1 - 1;
                    c.T2 = 16711680;
                    c.T2 = c.T2 | 65535;
                    c.T3 = 4278190080;
                    c.A2 = c.S0 + 26;
                    c.T0 = c.S3 + 32;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.T0);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2);
                            mem.WriteU16(c.SP + 16, (ushort)(c.V0));
                            c.V0 = (uint)(short)mem.ReadU16(c.T0 - 26);
                            mem.WriteU16(c.SP + 18, (ushort)(c.V0));
                            c.V0 = (uint)(short)mem.ReadU16(c.T0 - 22);
                            mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                            c.V0 = c.SP + 16;
                            var gte_v0 = mem.ReadU32(c.V0);
                            Gte.Write(0, gte_v0);
                            var gte_v1 = mem.ReadU32(c.V0 + 4);
                            Gte.Write(1, gte_v1);
                            // Gte.Rtps is used directly here. The result is still read from data
                            // register 19 as the depth.
                            Gte.Rtps(12, false);
                            c.V0 = c.SP + 32;
                            var gte_t0 = Gte.Read(19);
                            mem.WriteU32(c.V0, gte_t0);
                            c.A1 = mem.ReadU32(c.SP + 32);
                            c.V0 = (uint)((int)(c.A1) < 3 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = 528482304;
                            }
                            else {
                                c.V0 = 528482304;
                                c.V0 = mem.ReadU16(c.V0 + 142);
                                c.V0 = (uint)((int)(c.A1) < (int)(c.V0) ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.A3 = mem.ReadU8(c.T0 + 7);
                                    c.V0 = mem.ReadU8(c.S4 + 2);
                                    c.A0 = mem.ReadU32(c.S2 + 44);
                                    c.V1 = c.A3 + 2;
                                    c.V0 = c.V0 + c.V1;
                                    {long p = (long)(int)(c.V0) * (long)(int)(c.A0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                    c.V0 = c.LO;
                                    if (c.A1 != 0) {c.LO = c.V0 / c.A1; c.HI = c.V0 % c.A1;}
                                    c.T1 = c.LO;
                                    c.V0 = c.T1 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        c.V0 = mem.ReadU8(c.S4 + 3);
                                        c.V0 = c.V0 + c.A3;
                                        {long p = (long)(int)(c.V0) * (long)(int)(c.A0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                        c.V0 = c.LO;
                                        if (c.A1 != 0) {c.LO = c.V0 / c.A1; c.HI = c.V0 % c.A1;}
                                        c.A0 = c.LO;
                                        c.V0 = c.SP + 24;
                                        // The screen XY is only written to SP+24 here, without the
                                        // NativeProjection.Store step that func_80012010 performs.
                                        var gte_t2 = Gte.Read(14);
                                        mem.WriteU32(c.V0, gte_t2);
                                        c.V0 = mem.ReadU8(c.T0 + 4);
                                        c.V0 = c.V0 >> 1;
                                        mem.WriteU8(c.A2 - 22, (byte)(c.V0));
                                        c.V0 = mem.ReadU8(c.T0 + 5);
                                        c.V0 = c.V0 >> 1;
                                        mem.WriteU8(c.A2 - 21, (byte)(c.V0));
                                        c.V0 = mem.ReadU8(c.T0 + 6);
                                        c.V0 = c.V0 >> 1;
                                        mem.WriteU8(c.A2 - 20, (byte)(c.V0));
                                        c.V1 = mem.ReadU32(c.T0);
                                        c.V0 = mem.ReadU16(c.S2 + 30);
                                        // The scale factor works the same way: ((halfword +30 − 2
                                        // × word +32) >> 5) + 1. Because the subtraction is
                                        // unsigned, it wraps if twice the word exceeds the
                                        // halfword.
                                        c.V1 = c.V1 << 1;
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 >> 5;
                                        c.V0 = c.V0 + 1;
                                        {long p = (long)(int)(c.T1) * (long)(int)(c.V0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                        c.V1 = c.LO;
                                        {long p = (long)(int)(c.A0) * (long)(int)(c.V0); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 - c.V1;
                                        mem.WriteU16(c.A2 - 18, (ushort)(c.V0));
                                        mem.WriteU16(c.A2 - 2, (ushort)(c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.V1;
                                        mem.WriteU16(c.A2 - 10, (ushort)(c.V0));
                                        mem.WriteU16(c.A2 + 6, (ushort)(c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.A0 = c.LO;
                                        c.V0 = c.V0 - c.A0;
                                        mem.WriteU16(c.A2 - 16, (ushort)(c.V0));
                                        mem.WriteU16(c.A2 - 8, (ushort)(c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.A0;
                                        mem.WriteU16(c.A2 + 8, (ushort)(c.V0));
                                        mem.WriteU16(c.A2, (ushort)(c.V0));
                                        c.V0 = 528482304;
                                        c.A0 = mem.ReadU32(c.SP + 32);
                                        c.V0 = mem.ReadU32(c.V0 + 156);
                                        // The same 24-bit splice as in func_80012010: the packet
                                        // links to the slot's previous head and the slot then
                                        // points at the packet.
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
                        c.T0 = c.T0 + 40;
                        c.S3 = c.S3 + 40;
                        c.A2 = c.A2 + 40;
                        c.S0 = c.S0 + 40;
                        c.V0 = c.S1;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 - 1;
                    }
                    c.S1 = c.S1 - 1;
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
        return;
    }
    /// <summary>
    /// Sets up the record reached through the pointer at 528482304+164. S2 and S1 are loaded from
    /// its words +144 and +8, the called routines run in a fixed order, and the block at record+140
    /// receives its fields. The base pointer is re-read after the calls, so the current record is
    /// used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001239C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The 32-byte frame saves S0–S2 and RA. S0 then holds the base so it survives the calls.
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.V0 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        c.S2 = mem.ReadU32(c.V0 + 144);
        c.S1 = mem.ReadU32(c.V0 + 8);
        c.RA = 0x800123C8;
        // func_80047FC8 is called with no arguments set here, followed by func_80046D74 with A0 =
        // A1 = 1.
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x800123D4;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x800123DC;
        // func_800A43B8 returns a value in V0 that is reduced modulo 150 below.
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        {long p = (long)(int)(c.V0) * (long)(int)(c.V1); c.LO = (uint)p; c.HI = (uint)(p >> 32);}
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = c.V0 - c.A0;
        // The remainder is stored as a halfword at record+98, and S2's target halfword is cleared.
        mem.WriteU16(c.V1 + 98, (ushort)(c.V0));
        mem.WriteU16(c.S2, (ushort)(0));
        c.V0 = mem.ReadU32(c.V1 + 140);
        // The block at record+140 has its word +24 zeroed. func_80068788 then gets A0 = the byte
        // at S1+91 and A1 = the address of block+28.
        mem.WriteU32(c.V0 + 24, 0);
        c.A1 = mem.ReadU32(c.V1 + 140);
        c.A0 = mem.ReadU8(c.S1 + 91);
        c.A1 = c.A1 + 28;
        c.RA = 0x80012438;
        MediEvil_game.func_80068788(c, m);
        // The record pointer is re-read from the base after the call. Each block field below
        // re-reads the block pointer at record+140 before writing.
        c.A2 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = 63;
        mem.WriteU32(c.V1 + 40, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 12);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU16(c.V0 + 4);
        c.A1 = 2148401152;
        // Block +44 takes the halfword at +4 of the structure that record+12 points to, and block
        // +48 takes S1's word +100.
        mem.WriteU32(c.V1 + 44, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.S1 + 100);
        c.A1 = c.A1 + 4576;
        mem.WriteU32(c.V1 + 48, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = 62500;
        mem.WriteU32(c.V1 + 52, c.V0);
        // Halfwords at S1+94 and S1+96 become offsets into the halfword table at 2148401152+4576
        // by doubling and masking with 16380. The offset is a multiple of 4 from 0 to 16380, so
        // 1001 gives 2002 & 16380 = 2000.
        c.V1 = mem.ReadU16(c.S1 + 94);
        c.V0 = mem.ReadU16(c.S1 + 96);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = mem.ReadU16(c.V0);
        c.V0 = mem.ReadU16(c.V1);
        c.V1 = mem.ReadU32(c.A2 + 140);
        // The entry chosen by S1+96 fills the high 16 bits and the entry chosen by S1+94 the low
        // 16 bits of block +56.
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 262144;
        mem.WriteU32(c.V1 + 56, c.V0);
        c.V0 = mem.ReadU16(c.S1 + 98);
        c.V1 = mem.ReadU32(c.A2 + 140);
        // Block +60 is S1's halfword +98 with bit 18 (262144) set. Block +64 takes S1's byte +90
        // and block +68 is cleared.
        c.V0 = c.V0 | c.A0;
        mem.WriteU32(c.V1 + 60, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU8(c.S1 + 90);
        mem.WriteU32(c.V1 + 64, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        mem.WriteU32(c.V0 + 68, 0);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
}
