/*
 * Keeps a buffer of 40-byte records and draws them. func_800162F0_sf fills 16 or 6 slots of a ring
 * buffer with a start position, three signed offsets and a 12-bit value with an 8-bit step, all
 * built from values returned by MediEvil_game.func_800A43B8. func_800164F0_sf adds each live
 * record's step to its 12-bit value. func_80016108_sf projects each live record's position through
 * the GTE, writes a four-corner screen quad sized by depth, and links that quad into a
 * depth-indexed table. func_8001612C_sf and func_80016180_sf each repeat one pass of that loop
 * from a later entry point and continue through func_80016128, so they need the registers the loop
 * sets up and its 72-byte stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_sf {
    /// <summary>
    /// Walks S3 records 40 bytes apart, with S5 at the record and S2 at its output primitive, also
    /// 40 bytes apart. With S3 = N at entry the body runs N times and S3 ends at 0xFFFFFFFF; for
    /// example N = 2 runs once with S3 = 1 and once with S3 = 0. It expects SP to address a 72-byte
    /// frame whose slots at 40 to 68 hold the saved S0–S6 and RA, which the exit restores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016108_sf(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = c.S3;
        if (c.V0 == 0) {
            c.S3 = c.S3 - 1;
        } else {
            c.S3 = c.S3 - 1;
            // T0 becomes 0x00FFFFFF (16711680 | 65535) and T1 becomes 0xFF000000. They split a
            // link word into its low 24 bits and its top byte for the list splice at the end of
            // the body.
            c.T0 = 16711680;
            c.T0 = c.T0 | 65535;
            c.T1 = 4278190080;
            // A2 tracks S2 + 26 and A3 tracks S5 + 32. All four pointers advance by 40 together,
            // so the offsets used below stay fixed within each record.
            c.A2 = 26 + c.S2;
            c.A3 = 32 + c.S5;
            while (true) {
                Interrupts.Poll(c, m);
                // Only records whose word at +32 is nonzero are drawn. The others just advance the
                // pointers.
                c.V0 = mem.ReadU32(c.A3);
                if (c.V0 != 0) {
                    // The halfwords at S5+2, S5+6 and S5+10 are packed into a vector at SP+16..20
                    // and loaded into GTE data registers 0 and 1. func_800162F0_sf stores
                    // positions shifted left 16, so on a little-endian layout these are the high
                    // halves of those words.
                    c.V0 = (uint)(short)mem.ReadU16(2 + c.S5);
                    mem.WriteU16(16 + c.SP, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 - 26);
                    mem.WriteU16(18 + c.SP, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 - 22);
                    mem.WriteU16(20 + c.SP, (ushort)c.V0);
                    c.V0 = 16 + c.SP;
                    {
                        uint value = mem.ReadU32(c.V0);
                        Gte.Write(0, value);
                    }
                    {
                        uint value = mem.ReadU32(c.V0 + 4);
                        Gte.Write(1, value);
                    }
                    // Rtps transforms the loaded vector. GTE register 19 is then saved at SP+32
                    // and used as the depth, both for sizing the quad and for indexing the table.
                    Gte.Rtps(12, false);
                    c.V0 = 32 + c.SP;
                    {
                        uint value = Gte.Read(19);
                        mem.WriteU32(c.V0, value);
                    }
                    c.V1 = mem.ReadU32(32 + c.SP);
                    // Depth must be at least 3 (signed) and below the halfword limit read 142
                    // bytes past the fixed base; otherwise nothing is written for this record. The
                    // lower bound also keeps the divisions below from seeing zero.
                    c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = 528482304;
                    } else {
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU16(142 + c.V0);
                        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 != 0) {
                            // The half-width is A0 = (byte at S6+2 + 2) × (word at S4+44) / depth,
                            // divided unsigned. For example, byte 6, word 100 and depth 200 give 8
                            // × 100 / 200 = 4. Only the low 32 bits of the product are divided.
                            c.V0 = mem.ReadU8(2 + c.S6);
                            c.A1 = mem.ReadU32(44 + c.S4);
                            c.V0 = c.V0 + 2;
                            {
                                long product = (long)(int)c.V0 * (long)(int)c.A1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                            c.T3 = c.LO;
                            if (c.V1 != 0) {
                                c.LO = (uint)c.T3 / c.V1;
                                c.HI = (uint)c.T3 % c.V1;
                            }
                            c.A0 = c.LO;
                            // The quad is built only when A0, sign-extended from its low 16 bits,
                            // is below 96. Larger sizes skip the record.
                            c.V0 = c.A0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = ((int)c.V0 < 96) ? 1u : 0u;
                            if (c.V0 != 0) {
                                // The half-height is A1 = (byte at S6+3) × (the same word) /
                                // depth, computed the same way but without the + 2.
                                c.V0 = mem.ReadU8(3 + c.S6);
                                {
                                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.T3 = c.LO;
                                if (c.V1 != 0) {
                                    c.LO = (uint)c.T3 / c.V1;
                                    c.HI = (uint)c.T3 % c.V1;
                                }
                                c.A1 = c.LO;
                                // GTE register 14 is saved at SP+24, and its two halfwords at
                                // SP+24 and SP+26 serve as the centre of the quad.
                                c.V0 = 24 + c.SP;
                                {
                                    uint value = Gte.Read(14);
                                    mem.WriteU32(c.V0, value);
                                }
                                // V1 = (halfword at S4+30 − word at +32) >> 2, using a logical
                                // shift, and is added to both half-sizes. For example, 200 − 120 =
                                // 80 adds 20 to each side.
                                c.V1 = mem.ReadU16(30 + c.S4);
                                c.V0 = mem.ReadU32(c.A3);
                                c.V1 = c.V1 - c.V0;
                                c.V1 = c.V1 >> 2;
                                c.V0 = mem.ReadU16(24 + c.SP);
                                c.A0 = c.A0 + c.V1;
                                // The halfwords at S2+8 and S2+24 get centre − width, S2+16 and
                                // S2+32 get centre + width, S2+10 and S2+18 get centre − height,
                                // and S2+26 and S2+34 get centre + height. This gives four corner
                                // points at S2+8, +16, +24 and +32, 8 bytes apart.
                                c.V0 = c.V0 - c.A0;
                                mem.WriteU16(c.A2 - 18, (ushort)c.V0);
                                mem.WriteU16(c.A2 - 2, (ushort)c.V0);
                                c.V0 = mem.ReadU16(24 + c.SP);
                                c.V0 = c.V0 + c.A0;
                                mem.WriteU16(c.A2 - 10, (ushort)c.V0);
                                mem.WriteU16(6 + c.A2, (ushort)c.V0);
                                c.V0 = mem.ReadU16(26 + c.SP);
                                c.A1 = c.A1 + c.V1;
                                c.V0 = c.V0 - c.A1;
                                mem.WriteU16(c.A2 - 16, (ushort)c.V0);
                                mem.WriteU16(c.A2 - 8, (ushort)c.V0);
                                c.V0 = mem.ReadU16(26 + c.SP);
                                c.V0 = c.V0 + c.A1;
                                mem.WriteU16(8 + c.A2, (ushort)c.V0);
                                mem.WriteU16(c.A2, (ushort)c.V0);
                                // Splices the primitive at S2 into a linked list held in the table
                                // whose address is the word 156 bytes past the fixed base, indexed
                                // by depth × 4. S2 first takes the slot's old low 24 bits while
                                // keeping its own top byte, and then the slot takes S2's low 24
                                // bits while keeping its own top byte. A later primitive at the
                                // same depth is therefore reached first.
                                c.V0 = 528482304;
                                c.A0 = mem.ReadU32(32 + c.SP);
                                c.V0 = mem.ReadU32(156 + c.V0);
                                c.V1 = mem.ReadU32(c.S2);
                                c.A0 = c.A0 << 2;
                                c.A0 = c.A0 + c.V0;
                                c.V0 = mem.ReadU32(c.A0);
                                c.V1 = c.V1 & c.T1;
                                c.V0 = c.V0 & c.T0;
                                c.V1 = c.V1 | c.V0;
                                mem.WriteU32(c.S2, c.V1);
                                c.V0 = mem.ReadU32(c.A0);
                                c.V1 = c.S2 & c.T0;
                                c.V0 = c.V0 & c.T1;
                                c.V0 = c.V0 | c.V1;
                                mem.WriteU32(c.A0, c.V0);
                            }
                        }
                    }
                }
                // Advances the four pointers by the 40-byte stride, and stops once S3 has reached
                // zero.
                c.A3 = 40 + c.A3;
                c.S5 = 40 + c.S5;
                c.A2 = 40 + c.A2;
                c.S2 = 40 + c.S2;
                c.V0 = c.S3;
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = c.S3 - 1;
            }
            c.S3 = c.S3 - 1;
        }
        // Restores S0–S6 and RA from the frame and releases its 72 bytes. func_8001612C_sf and
        // func_80016180_sf end with the same exit.
        c.RA = mem.ReadU32(68 + c.SP);
        c.S6 = mem.ReadU32(64 + c.SP);
        c.S5 = mem.ReadU32(60 + c.SP);
        c.S4 = mem.ReadU32(56 + c.SP);
        c.S3 = mem.ReadU32(52 + c.SP);
        c.S2 = mem.ReadU32(48 + c.SP);
        c.S1 = mem.ReadU32(44 + c.SP);
        c.S0 = mem.ReadU32(40 + c.SP);
        c.SP = 72 + c.SP;
    }

    /// <summary>
    /// Loads the word at A3, the +32 gate of the current record, into V0 and passes control to
    /// Dispatcher.Call with a fixed target. func_8001612C_sf and func_80016180_sf call it to go on
    /// to the next record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016128(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A3);
        Dispatcher.Call(c, m, 2147574064U);
    }

    /// <summary>
    /// Runs one pass of the loop in func_80016108_sf, entered at its gate test. V0 must already
    /// hold the record's +32 word, and T0, T1, A2, A3, S2, S3, S4, S5 and S6 must be set as that
    /// loop sets them. After drawing, it advances the pointers; while S3 is nonzero it decrements
    /// S3 and continues through func_80016128, so each further record adds a nested call. When S3
    /// is zero it restores the 72-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001612C_sf(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        if (c.V0 != 0) {
            c.V0 = (uint)(short)mem.ReadU16(2 + c.S5);
            mem.WriteU16(16 + c.SP, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 26);
            mem.WriteU16(18 + c.SP, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 - 22);
            mem.WriteU16(20 + c.SP, (ushort)c.V0);
            c.V0 = 16 + c.SP;
            {
                uint value = mem.ReadU32(c.V0);
                Gte.Write(0, value);
            }
            {
                uint value = mem.ReadU32(c.V0 + 4);
                Gte.Write(1, value);
            }
            Gte.Rtps(12, false);
            c.V0 = 32 + c.SP;
            {
                uint value = Gte.Read(19);
                mem.WriteU32(c.V0, value);
            }
            c.V1 = mem.ReadU32(32 + c.SP);
            c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = 528482304;
            } else {
                c.V0 = 528482304;
                c.V0 = mem.ReadU16(142 + c.V0);
                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU8(2 + c.S6);
                    c.A1 = mem.ReadU32(44 + c.S4);
                    c.V0 = c.V0 + 2;
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.T3 = c.LO;
                    if (c.V1 != 0) {
                        c.LO = (uint)c.T3 / c.V1;
                        c.HI = (uint)c.T3 % c.V1;
                    }
                    c.A0 = c.LO;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.V0 < 96) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU8(3 + c.S6);
                        {
                            long product = (long)(int)c.V0 * (long)(int)c.A1;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.T3 = c.LO;
                        if (c.V1 != 0) {
                            c.LO = (uint)c.T3 / c.V1;
                            c.HI = (uint)c.T3 % c.V1;
                        }
                        c.A1 = c.LO;
                        c.V0 = 24 + c.SP;
                        {
                            uint value = Gte.Read(14);
                            mem.WriteU32(c.V0, value);
                        }
                        c.V1 = mem.ReadU16(30 + c.S4);
                        c.V0 = mem.ReadU32(c.A3);
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 >> 2;
                        c.V0 = mem.ReadU16(24 + c.SP);
                        c.A0 = c.A0 + c.V1;
                        c.V0 = c.V0 - c.A0;
                        mem.WriteU16(c.A2 - 18, (ushort)c.V0);
                        mem.WriteU16(c.A2 - 2, (ushort)c.V0);
                        c.V0 = mem.ReadU16(24 + c.SP);
                        c.V0 = c.V0 + c.A0;
                        mem.WriteU16(c.A2 - 10, (ushort)c.V0);
                        mem.WriteU16(6 + c.A2, (ushort)c.V0);
                        c.V0 = mem.ReadU16(26 + c.SP);
                        c.A1 = c.A1 + c.V1;
                        c.V0 = c.V0 - c.A1;
                        mem.WriteU16(c.A2 - 16, (ushort)c.V0);
                        mem.WriteU16(c.A2 - 8, (ushort)c.V0);
                        c.V0 = mem.ReadU16(26 + c.SP);
                        c.V0 = c.V0 + c.A1;
                        mem.WriteU16(8 + c.A2, (ushort)c.V0);
                        mem.WriteU16(c.A2, (ushort)c.V0);
                        c.V0 = 528482304;
                        c.A0 = mem.ReadU32(32 + c.SP);
                        c.V0 = mem.ReadU32(156 + c.V0);
                        c.V1 = mem.ReadU32(c.S2);
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU32(c.A0);
                        c.V1 = c.V1 & c.T1;
                        c.V0 = c.V0 & c.T0;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU32(c.S2, c.V1);
                        c.V0 = mem.ReadU32(c.A0);
                        c.V1 = c.S2 & c.T0;
                        c.V0 = c.V0 & c.T1;
                        c.V0 = c.V0 | c.V1;
                        mem.WriteU32(c.A0, c.V0);
                    }
                }
            }
        }
        c.A3 = 40 + c.A3;
        c.S5 = 40 + c.S5;
        c.A2 = 40 + c.A2;
        c.S2 = 40 + c.S2;
        c.V0 = c.S3;
        if (c.V0 != 0) {
            c.S3 = c.S3 - 1;
            func_80016128(c, m);
            return;
        }
        c.S3 = c.S3 - 1;
        c.RA = mem.ReadU32(68 + c.SP);
        c.S6 = mem.ReadU32(64 + c.SP);
        c.S5 = mem.ReadU32(60 + c.SP);
        c.S4 = mem.ReadU32(56 + c.SP);
        c.S3 = mem.ReadU32(52 + c.SP);
        c.S2 = mem.ReadU32(48 + c.SP);
        c.S1 = mem.ReadU32(44 + c.SP);
        c.S0 = mem.ReadU32(40 + c.SP);
        c.SP = 72 + c.SP;
    }

    /// <summary>
    /// Runs the same pass as func_8001612C_sf but entered at the depth test. V1 must already hold
    /// the depth, which must also be stored at SP+32, and GTE register 14 must still hold the
    /// projected point that the quad reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016180_sf(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
        if (c.V0 != 0) {
            c.V0 = 528482304;
        } else {
            c.V0 = 528482304;
            c.V0 = mem.ReadU16(142 + c.V0);
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = mem.ReadU8(2 + c.S6);
                c.A1 = mem.ReadU32(44 + c.S4);
                c.V0 = c.V0 + 2;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T3 = c.LO;
                if (c.V1 != 0) {
                    c.LO = (uint)c.T3 / c.V1;
                    c.HI = (uint)c.T3 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = ((int)c.V0 < 96) ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU8(3 + c.S6);
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.T3 = c.LO;
                    if (c.V1 != 0) {
                        c.LO = (uint)c.T3 / c.V1;
                        c.HI = (uint)c.T3 % c.V1;
                    }
                    c.A1 = c.LO;
                    c.V0 = 24 + c.SP;
                    {
                        uint value = Gte.Read(14);
                        mem.WriteU32(c.V0, value);
                    }
                    c.V1 = mem.ReadU16(30 + c.S4);
                    c.V0 = mem.ReadU32(c.A3);
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 >> 2;
                    c.V0 = mem.ReadU16(24 + c.SP);
                    c.A0 = c.A0 + c.V1;
                    c.V0 = c.V0 - c.A0;
                    mem.WriteU16(c.A2 - 18, (ushort)c.V0);
                    mem.WriteU16(c.A2 - 2, (ushort)c.V0);
                    c.V0 = mem.ReadU16(24 + c.SP);
                    c.V0 = c.V0 + c.A0;
                    mem.WriteU16(c.A2 - 10, (ushort)c.V0);
                    mem.WriteU16(6 + c.A2, (ushort)c.V0);
                    c.V0 = mem.ReadU16(26 + c.SP);
                    c.A1 = c.A1 + c.V1;
                    c.V0 = c.V0 - c.A1;
                    mem.WriteU16(c.A2 - 16, (ushort)c.V0);
                    mem.WriteU16(c.A2 - 8, (ushort)c.V0);
                    c.V0 = mem.ReadU16(26 + c.SP);
                    c.V0 = c.V0 + c.A1;
                    mem.WriteU16(8 + c.A2, (ushort)c.V0);
                    mem.WriteU16(c.A2, (ushort)c.V0);
                    c.V0 = 528482304;
                    c.A0 = mem.ReadU32(32 + c.SP);
                    c.V0 = mem.ReadU32(156 + c.V0);
                    c.V1 = mem.ReadU32(c.S2);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = mem.ReadU32(c.A0);
                    c.V1 = c.V1 & c.T1;
                    c.V0 = c.V0 & c.T0;
                    c.V1 = c.V1 | c.V0;
                    mem.WriteU32(c.S2, c.V1);
                    c.V0 = mem.ReadU32(c.A0);
                    c.V1 = c.S2 & c.T0;
                    c.V0 = c.V0 & c.T1;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A0, c.V0);
                }
            }
        }
        c.A3 = 40 + c.A3;
        c.S5 = 40 + c.S5;
        c.A2 = 40 + c.A2;
        c.S2 = 40 + c.S2;
        c.V0 = c.S3;
        if (c.V0 != 0) {
            c.S3 = c.S3 - 1;
            func_80016128(c, m);
            return;
        }
        c.S3 = c.S3 - 1;
        c.RA = mem.ReadU32(68 + c.SP);
        c.S6 = mem.ReadU32(64 + c.SP);
        c.S5 = mem.ReadU32(60 + c.SP);
        c.S4 = mem.ReadU32(56 + c.SP);
        c.S3 = mem.ReadU32(52 + c.SP);
        c.S2 = mem.ReadU32(48 + c.SP);
        c.S1 = mem.ReadU32(44 + c.SP);
        c.S0 = mem.ReadU32(40 + c.SP);
        c.SP = 72 + c.SP;
    }

    /// <summary>
    /// Fills records from a ring buffer. A0 selects the count (0 gives 16, 1 gives 6, any other
    /// value gives none), and A1 points to three words used as the start position. S1 is the word
    /// at +16 of the pointer stored 5768 bytes below a fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800162F0_sf(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 5768);
        // Pushes a 48-byte frame saving S0–S5 and RA, which the exit restores. S3 and S4 keep A0
        // and A1 across the calls.
        c.SP = c.SP - 48;
        mem.WriteU32(28 + c.SP, c.S3);
        c.S3 = (uint)(int)c.A0;
        mem.WriteU32(32 + c.SP, c.S4);
        c.S4 = (uint)(int)c.A1;
        mem.WriteU32(24 + c.SP, c.S2);
        mem.WriteU32(40 + c.SP, c.RA);
        mem.WriteU32(36 + c.SP, c.S5);
        mem.WriteU32(20 + c.SP, c.S1);
        mem.WriteU32(16 + c.SP, c.S0);
        c.S1 = mem.ReadU32(16 + c.V0);
        // S2 ends one below the count, and the loop stops once S2 − 1 wraps to 0xFFFF in its low
        // 16 bits. Mode 0 therefore runs 16 times (S2 goes from 15 down to −1) and mode 1 runs six
        // times. Any other mode leaves S2 at −1, whose low 16 bits are 0xFFFF, so the loop is
        // skipped.
        if (c.S3 == 0) {
            c.S2 = 0;
            c.S2 = 16;
            c.V0 = c.S2 - 1;
            c.S2 = c.V0;
        } else {
            c.S2 = 0;
            c.V0 = 1;
            if (c.S3 == c.V0) {
                c.V0 = c.S2 - 1;
                c.S2 = 6;
                c.V0 = c.S2 - 1;
                c.S2 = c.V0;
            } else {
                c.V0 = c.S2 - 1;
                c.S2 = c.V0;
            }
        }
        c.V0 = c.V0 & 65535;
        c.V1 = 65535;
        if (c.V0 == c.V1) {
            // S5 = 4096 is the base from which the +20 offset subtracts its masked value.
            c.S5 = 4096;
        } else {
            c.S5 = 4096;
            do {
                Interrupts.Poll(c, m);
                // Takes the record at cursor × 40 (computed as ×5 then ×8) past the base word at
                // S1+32, then advances the halfword cursor at S1+52. The cursor wraps to 0 when it
                // reaches the capacity halfword at S1+24; for example, capacity 32 and cursor 31
                // use slot 31 and reset the cursor to 0, so the oldest records are overwritten.
                c.V1 = mem.ReadU16(52 + c.S1);
                c.A0 = c.V1 + 1;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(32 + c.S1);
                c.V0 = c.V0 << 3;
                mem.WriteU16(52 + c.S1, (ushort)c.A0);
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(24 + c.S1);
                c.A0 = c.A0 & 65535;
                if (c.A0 == c.V0) {
                    mem.WriteU16(52 + c.S1, (ushort)0);
                }
                c.RA = 2147574692;
                MediEvil_game.func_800A43B8(c, m);
                // The word at +32 becomes lo + (V0 mod (hi − lo)), where lo and hi are the
                // halfwords at S1+28 and S1+30. For example, lo 10, hi 30 and V0 47 give 10 + 7 =
                // 17. The signed division is skipped when hi equals lo.
                c.A0 = mem.ReadU16(28 + c.S1);
                c.V1 = mem.ReadU16(30 + c.S1);
                c.V1 = c.V1 - c.A0;
                if (c.V1 != 0) {
                    // int.MinValue / −1 throws in C#, so that pair is given a fixed quotient and a
                    // zero remainder instead.
                    if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.A0 = c.A0 + c.V1;
                mem.WriteU32(32 + c.S0, c.A0);
                // The three start words are stored shifted left 16 at +0, +4 and +8, which places
                // each value in the high halfword that the draw loop reads.
                c.V0 = mem.ReadU32(c.S4);
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.S0, c.V0);
                c.V0 = mem.ReadU32(4 + c.S4);
                c.V0 = c.V0 << 16;
                mem.WriteU32(4 + c.S0, c.V0);
                c.V0 = mem.ReadU32(8 + c.S4);
                c.V0 = c.V0 << 16;
                // Mode 0 fills three signed words at +16, +20 and +24 from fresh values masked to
                // 13 bits. (r & 8191) − 4096 lies in −4096..4095 and is shifted left 9; the middle
                // word is 4096 − (r & 8191) shifted left 10; and the third word is negated. For
                // example, r & 8191 = 5000 gives 904 << 9 = 462848.
                if (c.S3 == 0) {
                    mem.WriteU32(8 + c.S0, c.V0);
                    c.RA = 2147574808;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191;
                    c.V0 = c.V0 - 4096;
                    c.V0 = c.V0 << 9;
                    mem.WriteU32(16 + c.S0, c.V0);
                    c.RA = 2147574828;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191;
                    c.V0 = c.S5 - c.V0;
                    c.V0 = c.V0 << 10;
                    mem.WriteU32(20 + c.S0, c.V0);
                    c.RA = 2147574848;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191;
                    c.V0 = c.V0 - 4096;
                    c.V0 = c.V0 << 9;
                    c.V0 = 0 - c.V0;
                    mem.WriteU32(24 + c.S0, c.V0);
                } else {
                    mem.WriteU32(8 + c.S0, c.V0);
                    c.V0 = 1;
                    // Mode 1 uses the same formulas with shifts of 8 and 9, so each offset is half
                    // its mode 0 size.
                    if (c.S3 == c.V0) {
                        c.RA = 2147574872;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 8191;
                        c.V0 = c.V0 - 4096;
                        c.V0 = c.V0 << 8;
                        mem.WriteU32(16 + c.S0, c.V0);
                        c.RA = 2147574892;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 8191;
                        c.V0 = c.S5 - c.V0;
                        c.V0 = c.V0 << 9;
                        mem.WriteU32(20 + c.S0, c.V0);
                        c.RA = 2147574912;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 = c.V0 & 8191;
                        c.V0 = c.V0 - 4096;
                        c.V0 = c.V0 << 8;
                        c.V0 = 0 - c.V0;
                        mem.WriteU32(24 + c.S0, c.V0);
                    }
                }
                // The halfword at +36 gets a value in 0..4095 and the halfword at +38 gets one in
                // 0..255. func_800164F0_sf adds +38 to +36 on each run.
                c.RA = 2147574940;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 4095;
                mem.WriteU16(36 + c.S0, (ushort)c.V0);
                c.RA = 2147574952;
                MediEvil_game.func_800A43B8(c, m);
                // Counts S2 down; the 16-bit comparison with 0xFFFF ends the loop after the pass
                // in which S2 goes from 0 to −1.
                c.V1 = c.S2 - 1;
                c.S2 = c.V1;
                c.A0 = 36 + c.S0;
                c.V0 = c.V0 & 255;
                c.V1 = c.V1 & 65535;
                mem.WriteU16(2 + c.A0, (ushort)c.V0);
                c.V0 = 65535;
            } while (c.V1 != c.V0);
        }
        c.RA = mem.ReadU32(40 + c.SP);
        c.S5 = mem.ReadU32(36 + c.SP);
        c.S4 = mem.ReadU32(32 + c.SP);
        c.S3 = mem.ReadU32(28 + c.SP);
        c.S2 = mem.ReadU32(24 + c.SP);
        c.S1 = mem.ReadU32(20 + c.SP);
        c.S0 = mem.ReadU32(16 + c.SP);
        c.SP = 48 + c.SP;
    }

    /// <summary>
    /// Calls func_8005250C with the same A0, then steps the records of the buffer pointed to by the
    /// word at A0+44. Unless bit 0x40 of the halfword at A0+10 or bit 1 of the buffer's halfword at
    /// +2 is set, each record with a nonzero word at +32 gets its +38 halfword added to its +36
    /// halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800164F0_sf(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(16 + c.SP, c.S0);
        mem.WriteU32(20 + c.SP, c.RA);
        // S0 keeps A0 across the call, so the fields read afterwards come from the same object.
        c.S0 = (uint)(int)c.A0;
        c.RA = 2147575044;
        MediEvil_game.func_8005250C(c, m);
        c.V0 = mem.ReadU16(10 + c.S0);
        c.V1 = mem.ReadU32(44 + c.S0);
        c.V0 = c.V0 & 64;
        if (c.V0 == 0) {
            c.V0 = mem.ReadU16(2 + c.V1);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) {
                // The count is the halfword at +24 and the records start at the word at +32, 40
                // bytes apart. A count of 0 changes nothing, and a count of N runs the body N
                // times.
                c.A1 = mem.ReadU16(24 + c.V1);
                c.V1 = mem.ReadU32(32 + c.V1);
                c.V0 = c.A1;
                if (c.V0 == 0) {
                    c.A1 = c.A1 - 1;
                } else {
                    c.A1 = c.A1 - 1;
                    c.A0 = 36 + c.V1;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A0 - 4);
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU16(c.A0);
                            c.V1 = mem.ReadU16(2 + c.A0);
                            c.V0 = c.V0 + c.V1;
                            // The mask keeps the value in 0..4095; for example, 4090 + 10 = 4100
                            // becomes 4.
                            c.V0 = c.V0 & 4095;
                            mem.WriteU16(c.A0, (ushort)c.V0);
                        }
                        c.A0 = 40 + c.A0;
                        c.V0 = c.A1;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A1 = c.A1 - 1;
                    }
                    c.A1 = c.A1 - 1;
                }
            }
        }
        // Restores S0 and RA and pops the 24-byte frame pushed at entry.
        c.RA = mem.ReadU32(20 + c.SP);
        c.S0 = mem.ReadU32(16 + c.SP);
        c.SP = 24 + c.SP;
    }
}
