/*
 * Builds and updates a group of 40-byte display elements that belong to an object reached through
 * its word at +8, plus an eight-slot record with a tick counter. func_80015AB8 fills fixed fields
 * of each destination element from a descriptor chosen out of the word table whose base is held at
 * 2148466688-8812. func_80015448 uses the same descriptor to move each source element, project it
 * through Gte and NativeProjection, write four corner coordinates into its destination element and
 * link that element into a list chosen by depth. func_80015898_sf stores a new record and per-slot
 * data in the structure S2 reached from scratch word 528482304+164; func_80015A18 steps a
 * countdown and an index kept there, and func_80015A88 sets a flag in that record. Every method
 * takes its inputs from CpuContext fields and memory and returns its results only in memory.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_sf
{
    /// <summary>
    /// Takes the owner object in A0 and a second object in A1. It does nothing unless bit 64 of the
    /// halfword at +10 of the A0+8 record and bit 4 of the halfword at +2 of that record's +44
    /// sub-record are both clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015448(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory.
        PSMemory mem = (PSMemory) m;

        // Saves RA, FP and S0–S7 in an 80-byte frame, and the reads at the end restore them.
        // SP+16..+21 holds the projected vector, SP+24 the screen position and SP+32 the depth.
        c.SP = c.SP - 80;
        mem.WriteU32(c.SP + 76, c.RA);
        mem.WriteU32(c.SP + 72, c.FP);
        mem.WriteU32(c.SP + 68, c.S7);
        mem.WriteU32(c.SP + 64, c.S6);
        mem.WriteU32(c.SP + 60, c.S5);
        mem.WriteU32(c.SP + 56, c.S4);
        mem.WriteU32(c.SP + 52, c.S3);
        mem.WriteU32(c.SP + 48, c.S2);
        mem.WriteU32(c.SP + 44, c.S1);
        mem.WriteU32(c.SP + 40, c.S0);
        // A2 is the record at A0+8 and A3 is its sub-record at +44. The descriptor S3 is entry
        // [word at A3+48] of the word table whose base sits at 2148466688-8812, so index 3 reads
        // the word at base+12.
        c.A2 = mem.ReadU32(c.A0 + 8);
        c.A3 = mem.ReadU32(c.A2 + 44);
        c.V1 = 2148466688;
        c.V0 = mem.ReadU32(c.A3 + 48);
        c.V1 = mem.ReadU32(c.V1 - 8812);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.S3 = mem.ReadU32(c.V0);
        c.S1 = c.A1;
        c.V0 = mem.ReadU8(c.S3 + 2);
        c.A1 = mem.ReadU32(c.A3 + 44);
        // FP becomes ((byte at S3+2) >> 2) + 2, times the signed word at A3+44, and S7 becomes
        // byte S3+3 times the same word. For example, bytes 40 and 16 with a factor of 100 give
        // 1200 and 1600. Both are later divided by depth to size each element.
        c.V0 = c.V0 >> 2;
        c.V0 = c.V0 + 2;
        { long result = (long)(int) c.V0 * (long)(int) c.A1; c.LO = (uint) result; c.HI = (uint)(result >> 32); };
        c.FP = c.LO;
        c.V1 = mem.ReadU8(c.S3 + 3);
        { long result = (long)(int) c.V1 * (long)(int) c.A1; c.LO = (uint) result; c.HI = (uint)(result >> 32); };
        // S6 walks the source elements with a stride of 40, S5 is the element count and S2 points
        // to three starting indices. S4 is the first destination element, the word at
        // A0+12+4*index, where index is the word at 528482304+4.
        c.S6 = mem.ReadU32(c.A3 + 32);
        c.S5 = mem.ReadU16(c.A3 + 24);
        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.S2 = mem.ReadU32(c.A3 + 60);
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU16(c.A2 + 10);
        c.S4 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 64;
        c.S7 = c.LO;
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.A3 + 2);
            c.V0 = c.V0 & 4;
            if (c.V0 != 0)
            {
                c.S0 = 528482304;
            }
            else
            {
                c.S0 = 528482304;
                // Negates the three words at A1+180..188 into offsets 20..28 of the object whose
                // pointer sits at 528482304+52. It then calls func_800A65F8 with A0 = A1+160 and
                // both A1 and A2 pointing at that negated triple.
                c.V0 = mem.ReadU32(c.S1 + 180);
                c.A1 = mem.ReadU32(c.S0 + 52);
                c.V0 = 0 - c.V0;
                mem.WriteU32(c.A1 + 20, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 184);
                c.S0 = c.S0 + 52;
                c.V0 = 0 - c.V0;
                mem.WriteU32(c.A1 + 24, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 188);
                c.S1 = c.S1 + 160;
                c.A0 = c.S1;
                c.V0 = 0 - c.V0;
                mem.WriteU32(c.A1 + 28, c.V0);
                c.A1 = c.A1 + 20;
                c.A2 = c.A1;
                c.RA = 0x80015548;
                MediEvil_game.func_800A65F8(c, m);
                // Loads Gte control registers 0–4 from the five words at A1+160 and registers 5–7
                // from the three words just passed to func_800A65F8, reread through the pointer at
                // 528482304+52. The loop below writes no control registers, so every projection in
                // it uses these values.
                c.T4 = mem.ReadU32(c.S1 + 0);
                c.T5 = mem.ReadU32(c.S1 + 4);
                Gte.WriteControl(0, c.T4, 0x80015550);
                Gte.WriteControl(1, c.T5, 0x80015554);
                c.T4 = mem.ReadU32(c.S1 + 8);
                c.T5 = mem.ReadU32(c.S1 + 12);
                c.T6 = mem.ReadU32(c.S1 + 16);
                Gte.WriteControl(2, c.T4, 0x80015564);
                Gte.WriteControl(3, c.T5, 0x80015568);
                Gte.WriteControl(4, c.T6, 0x8001556c);
                c.S0 = mem.ReadU32(c.S0 + 0);
                c.T4 = mem.ReadU32(c.S0 + 20);
                c.T5 = mem.ReadU32(c.S0 + 24);
                Gte.WriteControl(5, c.T4, 0x80015580);
                c.T6 = mem.ReadU32(c.S0 + 28);
                Gte.WriteControl(6, c.T5, 0x80015588);
                Gte.WriteControl(7, c.T6, 0x8001558c);
                // T4, T2 and T1 start as the three words at S2 and index the 64-word table at
                // 0x800E0000-11048. The loop runs exactly S5 times; a count of 0 skips it, and
                // otherwise the remaining count is checked after each element.
                c.V0 = c.S5;
                c.T4 = mem.ReadU32(c.S2 + 0);
                c.T2 = mem.ReadU32(c.S2 + 4);
                c.T1 = mem.ReadU32(c.S2 + 8);
                if (c.V0 == 0)
                {
                    c.S5 = c.S5 - 1;
                }
                else
                {
                    c.S5 = c.S5 - 1;
                    c.V0 = 0x800E0000;
                    c.T5 = c.V0 - 11048;
                    // T3 = 0x00FFFFFF and T6 = 0xFF000000 split a link word into its low 24 bits
                    // and its top byte. A3 is S4+26 and T0 is S6+8, so both move with their
                    // elements.
                    c.T3 = 0xff0000;
                    c.T3 = c.T3 | 0xffff;
                    c.T6 = 0xff000000;
                    c.A3 = c.S4 + 26;
                    c.T0 = c.S6 + 8;
                    do
                    {
                        Interrupts.Poll(c, m);
                        // When the unsigned word at element+32 is 97 or more, the words at
                        // element+16, +20 and +24 are each scaled by 216/256. The shifts and
                        // subtractions give 7v, 28v, 27v and then 216v, and the arithmetic shift
                        // by 8 divides, so 256 becomes 216 and -256 becomes -216.
                        c.V0 = mem.ReadU32(c.T0 + 24);
                        c.V0 = (uint) (c.V0 < 97 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = mem.ReadU32(c.T0 + 8);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V1 = mem.ReadU32(c.T0 + 12);
                            c.V0 = (uint)((int?) c.V0 >> 8);
                            mem.WriteU32(c.T0 + 8, c.V0);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V1 = mem.ReadU32(c.T0 + 16);
                            c.V0 = (uint)((int?) c.V0 >> 8);
                            mem.WriteU32(c.T0 + 12, c.V0);
                            c.V0 = c.V1 << 3;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = (uint)((int?) c.V0 >> 8);
                            mem.WriteU32(c.T0 + 16, c.V0);
                        }

                        // A zero word at element+32 skips projection and output, which leaves this
                        // element's destination unchanged on this call.
                        c.V0 = mem.ReadU32(c.T0 + 24);
                        if (c.V0 == 0)
                        {
                            c.V0 = c.T4 << 2;
                        }
                        else
                        {
                            // Builds a 16-bit vector at SP+16 with x from element+2, y from
                            // element+6 and z from element+10. y is offset by table[T4] >> 12, x
                            // by ((table[T2] >> 10) * table[T1]) >> 16, and z by the same product
                            // using table[(T1+16)&63]. Every shift is arithmetic and only the low
                            // 32 bits of each product are kept; for example, 4096 >> 10 = 4, and 4
                            // * 65536 >> 16 = 4.
                            c.V0 = c.T4 << 2;
                            c.A1 = (uint) (short) mem.ReadU16(c.S6 + 2);
                            mem.WriteU16(c.SP + 16, (ushort) c.A1);
                            c.V1 = (uint) (short) mem.ReadU16(c.T0 - 2);
                            c.V0 = c.V0 + c.T5;
                            mem.WriteU16(c.SP + 18, (ushort) c.V1);
                            c.A2 = (uint) (short) mem.ReadU16(c.T0 + 2);
                            c.A0 = c.T2 << 2;
                            mem.WriteU16(c.SP + 20, (ushort) c.A2);
                            c.V0 = mem.ReadU32(c.V0);
                            c.A0 = c.A0 + c.T5;
                            c.V0 = (uint)((int?) c.V0 >> 12);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.T1 << 2;
                            c.V0 = c.V0 + c.T5;
                            mem.WriteU16(c.SP + 18, (ushort) c.V1);
                            c.V1 = mem.ReadU32(c.A0);
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = (uint)((int?) c.V1 >> 10);
                            { long result = (long)(int) c.V1 * (long)(int) c.V0; c.LO = (uint) result; c.HI = (uint)(result >> 32); };
                            c.T7 = c.LO;
                            c.V0 = (uint)((int?) c.T7 >> 16);
                            c.A1 = c.A1 + c.V0;
                            c.V0 = c.T1 + 16;
                            c.V0 = c.V0 & 63;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T5;
                            mem.WriteU16(c.SP + 16, (ushort) c.A1);
                            c.V1 = mem.ReadU32(c.A0);
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = (uint)((int?) c.V1 >> 10);
                            { long result = (long)(int) c.V1 * (long)(int) c.V0; c.LO = (uint) result; c.HI = (uint)(result >> 32); };
                            c.T7 = c.LO;
                            c.V0 = (uint)((int?) c.T7 >> 16);
                            c.A2 = c.A2 + c.V0;
                            c.V0 = c.SP + 16;
                            mem.WriteU16(c.SP + 20, (ushort) c.A2);
                            // Sends the vector to Gte data registers 0 and 1, calls
                            // NativeProjection.Rtps(12, false), and stores Gte register 19 at
                            // SP+32 as the depth.
                            uint vectorXY = mem.ReadU32((uint) c.V0);
                            Gte.Write(0, vectorXY);
                            uint vectorZ = mem.ReadU32((uint)(c.V0 + 4));
                            Gte.Write(1, vectorZ);
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32;
                            uint depth = Gte.Read(19);
                            mem.WriteU32((uint) c.V0, depth);
                            c.V1 = mem.ReadU32(c.SP + 32);
                            // Drops elements whose signed depth is below 3 or not below the
                            // halfword at 528482304+142. Because depth is then at least 3, the
                            // divisions below never divide by zero and the 0x80000000 / -1
                            // branches are never taken.
                            c.V0 = (uint)((int?) c.V1 < 3 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 528482304;
                            }
                            else
                            {
                                c.V0 = 528482304;
                                c.V0 = mem.ReadU16(c.V0 + 142);
                                c.V0 = (uint)((int?) c.V1 < (int?) c.V0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    if (c.V1 != 0)
                                    {
                                        if (c.FP == 0x80000000 && c.V1 == 0xffffffff)
                                        {
                                            c.LO = 0x80000000;
                                            c.HI = 0;
                                        }
                                        else
                                        {
                                            // Half-width A2 = FP / depth, truncated toward zero;
                                            // for example, 1200 at depth 100 gives 12.
                                            c.LO = (uint)((int?) c.FP / (int?) c.V1);
                                            c.HI = (uint)((int?) c.FP % (int?) c.V1);
                                        }
                                    }

                                    c.A2 = c.LO;
                                    c.V0 = c.A2 << 16;
                                    c.V0 = (uint)((int?) c.V0 >> 16);
                                    // If the half-width, read as a signed 16-bit value, is 96 or
                                    // more, the element is skipped. Otherwise half-height A1 = S7
                                    // / depth.
                                    c.V0 = (uint)((int?) c.V0 < 96 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = c.SP + 24;
                                    }
                                    else
                                    {
                                        c.V0 = c.SP + 24;
                                        if (c.V1 != 0)
                                        {
                                            if (c.S7 == 0x80000000 && c.V1 == 0xffffffff)
                                            {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int?) c.S7 / (int?) c.V1);
                                                c.HI = (uint)((int?) c.S7 % (int?) c.V1);
                                            }
                                        }

                                        c.A1 = c.LO;
                                        // Stores Gte register 14 at SP+24, low halfword first, and
                                        // passes the same value to NativeProjection.Store. The
                                        // halfwords at SP+24 and SP+26 are the centre used for the
                                        // corners.
                                        uint screenXY = Gte.Read(14);
                                        uint storeAddress = (uint) c.V0;
                                        mem.WriteU32(storeAddress, screenXY);
                                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, storeAddress, screenXY, false);
                                        // Copies the words at descriptor+4 and +8 to element
                                        // offsets 12 and 20. It then overwrites the bytes at
                                        // offsets 12 and 28 with byte descriptor+4 plus
                                        // 9*((T2>>3)&3), and the bytes at 20 and 36 with that
                                        // value plus 8. Base 64 with T2 = 21 gives 2, so 82 and
                                        // 90. Bytes descriptor+13 and +15 go to offsets 29 and 37.
                                        c.A0 = c.T2 >> 3;
                                        c.V0 = mem.ReadU32(c.S3 + 4);
                                        c.A0 = c.A0 & 3;
                                        mem.WriteU32(c.A3 - 14, c.V0);
                                        c.V0 = mem.ReadU32(c.S3 + 8);
                                        c.V1 = c.A0 << 3;
                                        mem.WriteU32(c.A3 - 6, c.V0);
                                        c.V0 = mem.ReadU8(c.S3 + 4);
                                        c.V1 = c.V1 + c.A0;
                                        c.V0 = c.V0 + c.V1;
                                        mem.WriteU8(c.A3 + 2, (byte) c.V0);
                                        mem.WriteU8(c.A3 - 14, (byte) c.V0);
                                        c.V0 = c.V0 + 8;
                                        mem.WriteU8(c.A3 + 10, (byte) c.V0);
                                        mem.WriteU8(c.A3 - 6, (byte) c.V0);
                                        c.V0 = mem.ReadU8(c.S3 + 13);
                                        mem.WriteU8(c.A3 + 3, (byte) c.V0);
                                        c.V0 = mem.ReadU8(c.S3 + 15);
                                        mem.WriteU8(c.A3 + 11, (byte) c.V0);
                                        // Writes four corners at these element offsets: (x-A2,
                                        // y-A1) at 8, (x+A2, y-A1) at 16, (x-A2, y+A1) at 24 and
                                        // (x+A2, y+A1) at 32. Each coordinate is truncated to 16
                                        // bits.
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 - c.A2;
                                        mem.WriteU16(c.A3 - 18, (ushort) c.V0);
                                        mem.WriteU16(c.A3 - 2, (ushort) c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.A2;
                                        mem.WriteU16(c.A3 - 10, (ushort) c.V0);
                                        mem.WriteU16(c.A3 + 6, (ushort) c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 - c.A1;
                                        mem.WriteU16(c.A3 - 16, (ushort) c.V0);
                                        mem.WriteU16(c.A3 - 8, (ushort) c.V0);
                                        c.V0 = mem.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.A1;
                                        mem.WriteU16(c.A3 + 8, (ushort) c.V0);
                                        mem.WriteU16(c.A3 + 0, (ushort) c.V0);
                                        // Pushes the element onto the front of the list in slot
                                        // [depth] of the word table whose base is at
                                        // 528482304+156. Element word 0 keeps its top byte and
                                        // takes the slot's low 24 bits, then the slot keeps its
                                        // top byte and takes the element's low 24 bits. Swapping
                                        // these two stores would make the element point to itself.
                                        c.V0 = 528482304;
                                        c.A0 = mem.ReadU32(c.SP + 32);
                                        c.V0 = mem.ReadU32(c.V0 + 156);
                                        c.V1 = mem.ReadU32(c.S4 + 0);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T6;
                                        c.V0 = c.V0 & c.T3;
                                        c.V1 = c.V1 | c.V0;
                                        mem.WriteU32(c.S4 + 0, c.V1);
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.S4 & c.T3;
                                        c.V0 = c.V0 & c.T6;
                                        c.V0 = c.V0 | c.V1;
                                        mem.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }

                        // Every element advances the source, destination and both cursors by 40
                        // bytes, whether or not it was drawn. The table indices step by 7, 7 and 4
                        // modulo 64, so T1 = 62 becomes 2.
                        c.T0 = c.T0 + 40;
                        c.S6 = c.S6 + 40;
                        c.A3 = c.A3 + 40;
                        c.S4 = c.S4 + 40;
                        c.V0 = c.T4 + 7;
                        c.T4 = c.V0 & 63;
                        c.V0 = c.T2 + 7;
                        c.T2 = c.V0 & 63;
                        c.V0 = c.T1 + 4;
                        c.T1 = c.V0 & 63;
                        c.V0 = c.S5;
                        if (c.V0 == 0)
                        {
                            break;
                        }

                        c.S5 = c.S5 - 1;
                    } while (true);

                    c.S5 = c.S5 - 1;
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 76);
        c.FP = mem.ReadU32(c.SP + 72);
        c.S7 = mem.ReadU32(c.SP + 68);
        c.S6 = mem.ReadU32(c.SP + 64);
        c.S5 = mem.ReadU32(c.SP + 60);
        c.S4 = mem.ReadU32(c.SP + 56);
        c.S3 = mem.ReadU32(c.SP + 52);
        c.S2 = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// S2 is the structure at +144 of the one pointed to by scratch word 528482304+164. This method
    /// keeps a new record at S2+0, fills per-slot data at S2+32*i for i = 0..7, and starts the
    /// countdown and index at S2+264 and S2+266.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015898_sf(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.SP = c.SP - 56;
        mem.WriteU32(c.SP + 52, c.RA);
        mem.WriteU32(c.SP + 48, c.S6);
        mem.WriteU32(c.SP + 44, c.S5);
        mem.WriteU32(c.SP + 40, c.S4);
        mem.WriteU32(c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        // func_800A48D0 receives two addresses, 128 and a third address. Its result V0 is stored
        // at S2+0, the word at result+44 at S2+4, and the result then goes to func_8009F530 with
        // A1 = the word at 2148466688-9292 and A2 = 0.
        c.A0 = 0x80020000;
        c.A0 = c.A0 - 26692;
        c.A1 = 2148466688;
        c.A1 = c.A1 + 14756;
        c.A2 = 128;
        c.V0 = 528482304;
        c.S3 = 0;
        c.A3 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.S2 = mem.ReadU32(c.V0 + 144);
        c.A3 = c.A3 - 9788;
        c.RA = 0x800158EC;
        MediEvil_game.func_800A48D0(c, m);
        c.V1 = 2148466688;
        c.A1 = mem.ReadU32(c.V1 - 9292);
        c.A2 = c.S3;
        mem.WriteU32(c.S2 + 0, c.V0);
        c.A0 = c.V0;
        c.V0 = mem.ReadU32(c.V0 + 44);
        c.S5 = c.S2;
        mem.WriteU32(c.S2 + 4, c.V0);
        c.RA = 0x80015910;
        MediEvil_game.func_8009F530(c, m);
        c.V0 = 2148466688;
        c.S6 = c.V0 - 4508;
        c.V0 = 0x80020000;
        c.S4 = c.V0 - 15684;
        // For slot i, S4 points at the i-th halfword key of the table at 0x80020000-15684 and S5
        // at S2+32*i. The list is reached through the word at 2148466688-4508+24 and then +84; its
        // halfword at +8 is the entry count and its word at +12 is the first 64-byte entry.
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S6 + 24);
            c.V0 = mem.ReadU32(c.V0 + 84);
            c.A0 = mem.ReadU16(c.V0 + 8);
            c.A2 = mem.ReadU32(c.V0 + 12);
            c.V0 = c.A0;
            // With zero entries the search is skipped. Otherwise it stops at the first entry whose
            // leading word equals the key, so later duplicates are ignored and a slot with no
            // match keeps its old contents.
            if (c.V0 == 0)
            {
                c.A0 = c.A0 - 1;
            }
            else
            {
                c.A0 = c.A0 - 1;
                c.A3 = c.S4;
                c.A1 = c.S3 << 5;
                c.S1 = c.S5;
                c.S0 = c.A2 + 24;
                bool matched = false;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU16(c.A3 + 0);
                    c.V0 = mem.ReadU32(c.A2);
                    if (c.V0 != c.V1)
                    {
                        c.A2 = c.A2 + 64;
                    }
                    else
                    {
                        c.A2 = c.A2 + 64;
                        // On a match, bytes 16..18 of the entry are multiplied by 16 into a 16-bit
                        // vector at SP+16, so 3 becomes 48. That vector goes as A0 to
                        // func_800A7A3C with A1 = S2+32*i+8. The signed halfwords at entry+20, +22
                        // and +24 are then sign-extended into slot words 28, 32 and 36.
                        c.V0 = mem.ReadU8(c.S0 - 8);
                        c.A0 = c.SP + 16;
                        c.V0 = c.V0 << 4;
                        mem.WriteU16(c.SP + 16, (ushort) c.V0);
                        c.V0 = mem.ReadU8(c.S0 - 7);
                        c.A1 = c.A1 + 8;
                        c.V0 = c.V0 << 4;
                        mem.WriteU16(c.SP + 18, (ushort) c.V0);
                        c.V0 = mem.ReadU8(c.S0 - 6);
                        c.A1 = c.S2 + c.A1;
                        c.V0 = c.V0 << 4;
                        mem.WriteU16(c.SP + 20, (ushort) c.V0);
                        c.RA = 0x8001599C;
                        MediEvil_game.func_800A7A3C(c, m);
                        c.V0 = (uint) (short) mem.ReadU16(c.S0 - 4);
                        mem.WriteU32(c.S1 + 28, c.V0);
                        c.V0 = (uint) (short) mem.ReadU16(c.S0 - 2);
                        mem.WriteU32(c.S1 + 32, c.V0);
                        c.V0 = (uint) (short) mem.ReadU16(c.S0 - 0);
                        mem.WriteU32(c.S1 + 36, c.V0);
                        matched = true;
                        break;
                    }

                    c.S0 = c.S0 + 64;
                    c.V0 = c.A0;
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    c.A0 = c.A0 - 1;
                } while (true);

                if (!matched)
                {
                    c.A0 = c.A0 - 1;
                }
            }

            c.S5 = c.S5 + 32;
            c.S3 = c.S3 + 1;
            c.V0 = (uint)(c.S3 < 8 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }

            c.S4 = c.S4 + 2;
        } while (true);

        // Starts the countdown at 60 and the index at 0, which are the values func_80015A18 cycles
        // through.
        c.S4 = c.S4 + 2;
        c.V0 = 60;
        mem.WriteU16(c.S2 + 264, (ushort) c.V0);
        mem.WriteU16(c.S2 + 266, (ushort) 0);
        c.RA = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Decrements the halfword countdown at S2+264. When its low 16 bits reach zero, the countdown
    /// is reset to 60 and the index at S2+266 advances modulo 8, so from a start of 60 the index
    /// changes every 60 calls and 7 wraps to 0. A countdown already at 0 wraps to 65535 instead.
    /// The method then calls func_80015DD4 with A0 = the word at S2+4, A1 = the index and A2 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015A18(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.A1 = mem.ReadU32(c.V0 + 144);
        c.V0 = mem.ReadU16(c.A1 + 264);
        c.V0 = c.V0 - 1;
        mem.WriteU16(c.A1 + 264, (ushort) c.V0);
        c.V0 = c.V0 << 16;
        if (c.V0 != 0)
        {
            c.V1 = 60;
        }
        else
        {
            c.V1 = 60;
            c.V0 = mem.ReadU16(c.A1 + 266);
            mem.WriteU16(c.A1 + 264, (ushort) c.V1);
            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A1 + 266, (ushort) c.V0);
            c.V0 = c.V0 & 0xffff;
            c.V0 = c.V0 & 7;
            mem.WriteU16(c.A1 + 266, (ushort) c.V0);
        }

        c.A0 = mem.ReadU32(c.A1 + 4);
        c.A1 = mem.ReadU16(c.A1 + 266);
        c.A2 = 1;
        c.RA = 0x80015A78;
        MediEvil_sf.func_80015DD4(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Sets bit 256 of the halfword at +10 of the record that func_80015898_sf stored at S2+0; all
    /// other bits keep their values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015A88(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.V0 = 528482304;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU32(c.V0 + 144);
        c.V1 = mem.ReadU32(c.V0 + 0);
        c.V0 = mem.ReadU16(c.V1 + 10);
        c.V0 = c.V0 | 256;
        mem.WriteU16(c.V1 + 10, (ushort) c.V0);
    }

    /// <summary>
    /// The element count is twice the halfword at +24 of the sub-record reached through the word at
    /// A0+8 and then +44. The elements start at the word at A0+12 and are 40 bytes apart.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015AB8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.SP = c.SP - 8;
        // Copies the 4-byte word at 0x80010000+488 into the frame at SP using the left and right
        // partial reads and writes, which work at any alignment. Each element's word at offset 4
        // receives this value.
        c.V0 = 0x80010000;
        c.T5 = c.V0 + 488;
        c.T2 = mem.ReadWordLeft(c.T2, (uint) (c.T5 + 3));
        c.T2 = mem.ReadWordRight(c.T2, (uint) c.T5);
        mem.WriteWordLeft((uint) (c.SP + 3), c.T2);
        mem.WriteWordRight((uint) c.SP, c.T2);
        // Finds the descriptor the same way func_80015448 does. A3 is the descriptor's halfword at
        // +10 masked with 415 and with bit 32 set, so 0x1FF gives 0x19F | 32 = 0x1BF.
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.A1 = mem.ReadU32(c.V0 + 44);
        c.V0 = mem.ReadU16(c.A1 + 24);
        c.V1 = 2148466688;
        c.A2 = c.V0 << 1;
        c.V0 = mem.ReadU32(c.A1 + 48);
        c.V1 = mem.ReadU32(c.V1 - 8812);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A1 = mem.ReadU32(c.V0);
        c.V1 = c.A2;
        c.V0 = mem.ReadU16(c.A1 + 10);
        c.V0 = c.V0 & 415;
        c.A3 = c.V0 | 32;
        c.V0 = mem.ReadU32(c.A0 + 12);
        // A zero count writes nothing; otherwise the loop runs exactly count times.
        if (c.V1 == 0)
        {
            c.A2 = c.A2 - 1;
        }
        else
        {
            c.A2 = c.A2 - 1;
            c.T1 = 9;
            c.T0 = 46;
            c.A0 = c.V0 + 22;
            do
            {
                Interrupts.Poll(c, m);
                // Element offsets written: byte 3 gets 9, word 4 gets the copied word, and byte 7
                // gets 46, overwriting that word's top byte. Words 12 and 20 come from
                // descriptor+4 and +8, halfwords 28 and 36 from descriptor+12 and +14, and
                // halfword 22 gets A3.
                c.V0 = mem.ReadU32(c.SP + 0);
                mem.WriteU8(c.A0 - 19, (byte) c.T1);
                mem.WriteU32(c.A0 - 18, c.V0);
                mem.WriteU8(c.A0 - 15, (byte) c.T0);
                c.V0 = mem.ReadU32(c.A1 + 4);
                mem.WriteU32(c.A0 - 10, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 8);
                mem.WriteU32(c.A0 - 2, c.V0);
                c.V0 = mem.ReadU16(c.A1 + 12);
                c.V1 = c.A2;
                mem.WriteU16(c.A0 + 6, (ushort) c.V0);
                c.V0 = mem.ReadU16(c.A1 + 14);
                c.A2 = c.A2 - 1;
                mem.WriteU16(c.A0 + 0, (ushort) c.A3);
                mem.WriteU16(c.A0 + 14, (ushort) c.V0);
                if (c.V1 == 0)
                {
                    break;
                }

                c.A0 = c.A0 + 40;
            } while (true);

            c.A0 = c.A0 + 40;
        }

        c.SP = c.SP + 8;
    }
}
