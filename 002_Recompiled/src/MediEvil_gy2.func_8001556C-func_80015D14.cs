/*
 * Four routines that work on guest registers in CpuContext and on emulated memory, each saving RA
 * and the S registers it uses in a frame carved from SP and restoring them before return.
 * func_8001556C loads a rotation and translation into the GTE and projects an array of 40-byte
 * point records. For each point that survives the depth and size tests, it writes a four-corner
 * screen quad into a parallel 40-byte output record and links that record into a depth-indexed
 * list. The other three share one object, read as the word at 528482304 + 164 (called obj here),
 * and the record at [obj+144]. func_800158A8_gy2 fills that record according to the mode byte at
 * [obj+12]+6, and func_80015AD4 reads back its +68, +72 and +76 fields. func_80015D14 uses that
 * record and a halfword pair pointed to by the word at 2148466688 − 5768.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gy2
    {
        /// <summary>
        /// A0 is a context whose word at +8 leads to a descriptor (kept in S5) giving the flags at
        /// +2, the point count at +24, the input array at +32, a fade limit at +30, a size scale at
        /// +44 and a table index at +48. A1 is a block whose five words at +160 and three words at
        /// +180..188 build the GTE transform. Nothing is emitted when bit 64 of the halfword at
        /// [A0+8]+10 or bit 4 of the descriptor flags is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001556C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // The 80-byte frame keeps RA and S0–S7 at SP+40..72. SP+16..35 is scratch for the
            // packed GTE input vector (16..21), the screen XY (24..27) and the depth (32).
            c.SP -= 80;
            memory.WriteU32(c.SP + 72, c.RA);
            memory.WriteU32(c.SP + 68, c.S7);
            memory.WriteU32(c.SP + 64, c.S6);
            memory.WriteU32(c.SP + 60, c.S5);
            memory.WriteU32(c.SP + 56, c.S4);
            memory.WriteU32(c.SP + 52, c.S3);
            memory.WriteU32(c.SP + 48, c.S2);
            memory.WriteU32(c.SP + 44, c.S1);
            memory.WriteU32(c.SP + 40, c.S0);
            c.A2 = memory.ReadU32((uint)(c.A0 + 8));
            c.S1 = c.A1;
            c.S5 = memory.ReadU32((uint)(c.A2 + 44));
            // The word at 2148466688 − 8812 is the base of a pointer table indexed by [S5+48]·4;
            // bytes +2 and +3 of the selected entry are the width and height factors.
            c.V1 = 2148466688;
            c.V0 = memory.ReadU32((uint)(c.S5 + 48));
            c.V1 = memory.ReadU32(c.V1 - 8812);
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V1 = memory.ReadU32((uint)(c.V0));
            c.A1 = memory.ReadU32((uint)(c.S5 + 44));
            c.V0 = memory.ReadU8((uint)(c.V1 + 2));
            {
                // S7 = width factor × scale at [S5+44]. For example, byte 4 and scale 600 give
                // 2400, which is later divided by depth.
                var product = unchecked((long)(int)(c.V0) * (long)(int)(c.A1));
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }

            c.S7 = c.LO;
            c.V1 = memory.ReadU8((uint)(c.V1 + 3));
            {
                // The height factor times the same scale stays in LO until it is copied into S6.
                var product = unchecked((long)(int)(c.V1) * (long)(int)(c.A1));
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }

            c.S4 = memory.ReadU32((uint)(c.S5 + 32));
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 4);
            // S3 is the unsigned 16-bit point count and S4 walks the input records.
            c.S3 = memory.ReadU16((uint)(c.S5 + 24));
            c.V0 <<= 2;
            // Adding 4 × the word at 528482304 + 4 to A0 makes the load at +12 pick one output
            // array out of a word-per-slot table.
            c.A0 += c.V0;
            c.V0 = memory.ReadU16((uint)(c.A2 + 10));
            c.S2 = memory.ReadU32((uint)(c.A0 + 12));
            c.V0 &= 64;
            c.S6 = c.LO;
            // With bit 64 set, control goes straight to the register restore.
            if (c.V0 == 0)
            {
                c.V0 = memory.ReadU16((uint)(c.S5 + 2));
                c.V0 &= 4;
                c.S0 = 528482304;
                if (c.V0 == 0)
                {
                    // The three words at A1+180..188 are stored negated at [528482304+52]+20..28;
                    // for example, a position of (100, 0, −50) is stored as (−100, 0, 50).
                    c.V0 = memory.ReadU32((uint)(c.S1 + 180));
                    c.A1 = memory.ReadU32(c.S0 + 52);
                    c.V0 = 0u - c.V0;
                    memory.WriteU32((uint)(c.A1 + 20), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.S1 + 184));
                    c.S0 += 52;
                    c.V0 = 0u - c.V0;
                    memory.WriteU32((uint)(c.A1 + 24), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.S1 + 188));
                    c.S1 += 160;
                    c.A0 = c.S1;
                    c.V0 = 0u - c.V0;
                    memory.WriteU32((uint)(c.A1 + 28), c.V0);
                    c.A1 += 20;
                    c.A2 = c.A1;
                    c.RA = 0x8001565C;
                    // Passes the A1 block's five words at +160 in A0 and the negated-position
                    // vector as both A1 and A2, so the same vector is source and destination.
                    MediEvil_game.func_800A65F8(c, m);
                    c.T4 = memory.ReadU32((uint)(c.S1));
                    c.T5 = memory.ReadU32((uint)(c.S1 + 4));
                    // The five words at +160 fill GTE control registers 0–4 (the rotation matrix).
                    // They must be in place before any Rtps in the loop.
                    Gte.WriteControl(0, c.T4, 0x80015664);
                    Gte.WriteControl(1, c.T5, 0x80015668);
                    c.T4 = memory.ReadU32((uint)(c.S1 + 8));
                    c.T5 = memory.ReadU32((uint)(c.S1 + 12));
                    c.T6 = memory.ReadU32((uint)(c.S1 + 16));
                    Gte.WriteControl(2, c.T4, 0x80015678);
                    Gte.WriteControl(3, c.T5, 0x8001567C);
                    Gte.WriteControl(4, c.T6, 0x80015680);
                    // S0 now holds the vector block itself; its words +20..28, as left by the call
                    // above, become GTE control 5–7 (the translation).
                    c.S0 = memory.ReadU32((uint)(c.S0));
                    c.T4 = memory.ReadU32((uint)(c.S0 + 20));
                    c.T5 = memory.ReadU32((uint)(c.S0 + 24));
                    Gte.WriteControl(5, c.T4, 0x80015694);
                    c.T6 = memory.ReadU32((uint)(c.S0 + 28));
                    Gte.WriteControl(6, c.T5, 0x8001569C);
                    Gte.WriteControl(7, c.T6, 0x800156A0);
                    // The counter is tested before it is decremented, so a count of 0 skips the
                    // loop and a count of N runs the body N times. For N = 2, S3 becomes 1, then
                    // 0, and the loop breaks when it reads 0.
                    c.V0 = c.S3;
                    c.S3 -= 1;
                    if (c.V0 != 0x0)
                    {
                        // T0 = 0x00FFFFFF and T1 = 0xFF000000 are the masks for the list insertion
                        // at the end of each iteration.
                        c.T0 = 16711680;
                        c.T0 |= 65535;
                        c.T1 = 4278190080u;
                        // A1 = output + 6, so every corner field sits at a fixed offset from it.
                        // A3 = input + 32: the word there enables the record, drives the fade, and
                        // its low byte is copied to the output.
                        c.A1 = c.S2 + 6;
                        c.A3 = c.S4 + 32;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU32((uint)(c.A3));
                            // A record whose word at +32 is zero produces no output, but all four
                            // pointers still advance.
                            if (c.V0 != 0)
                            {
                                // Builds a vector of three shorts from record +2, +6 and +10 (A3 −
                                // 26 and A3 − 22 are +6 and +10). Two 32-bit reads then fill GTE
                                // data registers 0 and 1.
                                c.V0 = (uint)(short)memory.ReadU16((uint)(c.S4 + 2));
                                memory.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                                c.V0 = (uint)(short)memory.ReadU16((uint)(c.A3 - 26));
                                memory.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                                c.V0 = (uint)(short)memory.ReadU16((uint)(c.A3 - 22));
                                memory.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                                c.V0 = c.SP + 16;
                                {
                                    uint gteValue = memory.ReadU32((uint)(c.V0 + 0));
                                    Gte.Write(0, gteValue);
                                }
                                {
                                    uint gteValue = memory.ReadU32((uint)(c.V0 + 4));
                                    Gte.Write(1, gteValue);
                                }
                                // Rtps transforms and projects vector 0. Register 19 holds the
                                // resulting depth, which is kept at SP+32 and also used as the
                                // list slot.
                                NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 32;
                                {
                                    uint gteValue = Gte.Read(19);
                                    memory.WriteU32((uint)(c.V0), gteValue);
                                }
                                c.A0 = memory.ReadU32((uint)(c.SP + 32));
                                // Points with depth below 3, or not below the halfword at
                                // 528482304 + 142, are culled. Both divisions by depth therefore
                                // always have a divisor of at least 3.
                                c.V0 = ((int)c.A0 < 3) ? 1u : 0u;
                                if (c.V0 == 0)
                                {
                                    c.V0 = 528482304;
                                    c.V0 = memory.ReadU16((uint)(c.V0 + 142));
                                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                                    if (c.V0 != 0)
                                    {
                                        if (c.A0 != 0)
                                        {
                                            // Keeps INT_MIN / −1 from throwing in C#: the quotient
                                            // is set to INT_MIN and the remainder to 0.
                                            if (c.S7 == 2147483648 && c.A0 == uint.MaxValue)
                                            {
                                                c.LO = 2147483648;
                                                c.HI = 0;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.S7 / (int)c.A0);
                                                c.HI = (uint)((int)c.S7 % (int)c.A0);
                                            }
                                        }

                                        // A2 is the sign-extended low 16 bits of S7 / depth, the
                                        // projected width extent. For example, 2400 / 100 = 24. An
                                        // extent of 96 or more drops the point.
                                        c.V0 = c.LO;
                                        c.V0 <<= 16;
                                        c.A2 = (uint)((int)c.V0 >> 16);
                                        c.V0 = ((int)c.A2 < 96) ? 1u : 0u;
                                        if (c.V0 != 0)
                                        {
                                            if (c.A0 != 0)
                                            {
                                                if (c.S6 == 2147483648 && c.A0 == uint.MaxValue)
                                                {
                                                    c.LO = 2147483648;
                                                    c.HI = 0;
                                                }
                                                else
                                                {
                                                    c.LO = (uint)((int)c.S6 / (int)c.A0);
                                                    c.HI = (uint)((int)c.S6 % (int)c.A0);
                                                }
                                            }

                                            // A0 = S6 / depth, the projected height extent,
                                            // sign-extended before use.
                                            c.A0 = c.LO;
                                            c.V0 = c.SP + 24;
                                            {
                                                // GTE register 14 packs screen X in its low half and
                                                // Y in its high half; these are read back from SP+24
                                                // and SP+26.
                                                uint gteValue = Gte.Read(14);
                                                uint addr = (uint)(c.V0 + 0);
                                                memory.WriteU32(addr, gteValue);
                                                NativeProjection.Store(14, addr, gteValue, false);
                                            }
                                            // Fade factor = ((limit − value) << 8) / limit as
                                            // unsigned, where limit is the halfword at descriptor
                                            // + 30 and value is the word at record + 32. For
                                            // example, limit 100 and value 25 give 75·256/100 =
                                            // 192.
                                            c.V1 = memory.ReadU16((uint)(c.S5 + 30));
                                            c.V0 = memory.ReadU32((uint)(c.A3));
                                            c.V0 = c.V1 - c.V0;
                                            c.V0 <<= 8;
                                            if (c.V1 != 0)
                                            {
                                                c.LO = c.V0 / c.V1;
                                                c.HI = c.V0 % c.V1;
                                            }

                                            c.V0 = c.LO;
                                            {
                                                // Half-width = factor × width extent >> 7
                                                // (arithmetic). For example, 192 × 24 = 4608, which
                                                // shifted gives 36, so X spans sx − 36 to sx + 36.
                                                // At value 0 the factor is 256, which doubles the
                                                // extent.
                                                var product = unchecked((long)(int)(c.V0) * (long)(int)(c.A2));
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                            }

                                            c.V1 = c.LO;
                                            // The height extent gets the same treatment: it is
                                            // sign-extended and multiplied by the fade factor, and
                                            // the product is taken from LO below.
                                            c.A0 <<= 16;
                                            c.A0 = (uint)((int)c.A0 >> 16);
                                            {
                                                var product = unchecked((long)(int)(c.V0) * (long)(int)(c.A0));
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                            }

                                            c.V0 = memory.ReadU16((uint)(c.SP + 24));
                                            c.V1 = (uint)((int)c.V1 >> 7);
                                            c.V0 = c.V0 - c.V1;
                                            // The corners form vertices (x, y) at output +8, +16,
                                            // +24 and +32, in the order (left, low Y), (right, low
                                            // Y), (left, high Y), (right, high Y).
                                            memory.WriteU16((uint)(c.A1 + 2), (ushort)c.V0);
                                            memory.WriteU16((uint)(c.A1 + 18), (ushort)c.V0);
                                            c.V0 = memory.ReadU16((uint)(c.SP + 24));
                                            c.V0 = c.V0 + c.V1;
                                            memory.WriteU16((uint)(c.A1 + 10), (ushort)c.V0);
                                            memory.WriteU16((uint)(c.A1 + 26), (ushort)c.V0);
                                            c.V0 = memory.ReadU16((uint)(c.SP + 26));
                                            c.A0 = c.LO;
                                            c.V1 = (uint)((int)c.A0 >> 7);
                                            c.V0 = c.V0 - c.V1;
                                            memory.WriteU16((uint)(c.A1 + 4), (ushort)c.V0);
                                            memory.WriteU16((uint)(c.A1 + 12), (ushort)c.V0);
                                            c.V0 = memory.ReadU16((uint)(c.SP + 26));
                                            c.V0 = c.V0 + c.V1;
                                            memory.WriteU16((uint)(c.A1 + 28), (ushort)c.V0);
                                            memory.WriteU16((uint)(c.A1 + 20), (ushort)c.V0);
                                            // The low byte of the record's +32 word goes into
                                            // output bytes +4, +5 and +6.
                                            c.V0 = memory.ReadU8((uint)(c.A3));
                                            memory.WriteU8((uint)(c.A1 - 2), (byte)c.V0);
                                            c.V0 = memory.ReadU8((uint)(c.A3));
                                            memory.WriteU8((uint)(c.A1 - 1), (byte)c.V0);
                                            c.V0 = memory.ReadU8((uint)(c.A3));
                                            memory.WriteU8((uint)(c.A1 + 0), (byte)c.V0);
                                            // The list heads are words at [528482304+156] +
                                            // depth·4. Each insertion keeps the top byte of both
                                            // words and swaps in 24-bit links, so the output's
                                            // link takes the slot's old link and the slot takes
                                            // the output's low 24 bits. The newest record at a
                                            // given depth therefore heads its chain.
                                            c.V0 = 528482304;
                                            c.A0 = memory.ReadU32((uint)(c.SP + 32));
                                            c.V0 = memory.ReadU32((uint)(c.V0 + 156));
                                            c.V1 = memory.ReadU32((uint)(c.S2));
                                            c.A0 <<= 2;
                                            c.A0 += c.V0;
                                            c.V0 = memory.ReadU32((uint)(c.A0));
                                            c.V1 &= c.T1;
                                            c.V0 &= c.T0;
                                            c.V1 |= c.V0;
                                            memory.WriteU32((uint)(c.S2), c.V1);
                                            c.V0 = memory.ReadU32((uint)(c.A0));
                                            c.V1 = c.S2 & c.T0;
                                            c.V0 &= c.T1;
                                            c.V0 |= c.V1;
                                            memory.WriteU32((uint)(c.A0), c.V0);
                                        }
                                    }
                                }
                            }
                            // Both input and output records are 40 bytes apart, and the advance
                            // happens even for culled points.
                            c.A3 += 40;
                            c.S4 += 40;
                            c.A1 += 40;
                            c.S2 += 40;
                            c.V0 = c.S3;
                            if (c.V0 == 0x0) break;
                            c.S3 -= 1;
                        }
                        // This extra decrement touches only S3, which is restored just below.
                        c.S3 -= 1;
                    }
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 72));
            c.S7 = memory.ReadU32((uint)(c.SP + 68));
            c.S6 = memory.ReadU32((uint)(c.SP + 64));
            c.S5 = memory.ReadU32((uint)(c.SP + 60));
            c.S4 = memory.ReadU32((uint)(c.SP + 56));
            c.S3 = memory.ReadU32((uint)(c.SP + 52));
            c.S2 = memory.ReadU32((uint)(c.SP + 48));
            c.S1 = memory.ReadU32((uint)(c.SP + 44));
            c.S0 = memory.ReadU32((uint)(c.SP + 40));
            c.SP += 80;
        }

        /// <summary>
        /// Sets up the record at [obj+144] and marks obj, then branches on the mode byte at
        /// [obj+12]+6. Mode 0 calls the placement routines, derives obj+40 and fills record +4,
        /// +12, +16, +20 and sometimes +2. Mode 1 converts the two halfwords at [record+76] into
        /// values stored at record +68 and +72. Any other mode stops after the common part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800158A8_gy2(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 40;
            memory.WriteU32(c.SP + 28, c.S1);
            c.S1 = 528482304;
            c.V0 = memory.ReadU32(c.S1 + 164);
            memory.WriteU32(c.SP + 36, c.RA);
            memory.WriteU32(c.SP + 32, c.S2);
            memory.WriteU32(c.SP + 24, c.S0);
            c.S0 = memory.ReadU32((uint)(c.V0 + 144));
            c.V1 = memory.ReadU32((uint)(c.V0 + 12));
            c.S2 = memory.ReadU32((uint)(c.V0 + 8));
            // Record + 76 = [obj+12] + 48. func_80015AD4 and func_80015D14 later read this same
            // pointer back from [obj+144]+76.
            c.V1 += 48;
            memory.WriteU32((uint)(c.S0 + 76), c.V1);
            c.RA = 0x800158DC;
            MediEvil_game.func_80047FC8(c, m);
            // obj is reloaded from 528482304 + 164 after each call instead of being kept in a
            // register.
            c.A0 = memory.ReadU32((uint)(c.S1 + 164));
            c.V1 = memory.ReadU32((uint)(c.A0 + 116));
            c.V0 = memory.ReadU16((uint)(c.V1 + 36));
            // Sets bit 64 in the halfword at [obj+116]+36.
            c.V0 |= 64;
            memory.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
            c.V0 = memory.ReadU32((uint)(c.A0 + 12));
            c.V1 = memory.ReadU8((uint)(c.V0 + 6));
            // The mode-1 test below compares against this 1 in V0.
            c.V0 = 1;
            if (c.V1 == 0)
            {
                // func_80046D74 gets (1, 1) in mode 0; mode 1 passes (7, 1) and func_80015D14
                // passes (8, 1).
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 0x80015930;
                MediEvil_game.func_80046D74(c, m);
                c.RA = 0x80015938;
                MediEvil_game.func_8004BABC(c, m);
                c.A3 = 0;
                // func_8003B088 receives obj+36, the word at [[2148466688−9412]+1328] plus 36, the
                // word at [obj+128] plus 64, and 0.
                c.V0 = 2148466688;
                c.V1 = memory.ReadU32(c.S1 + 164);
                c.V0 = memory.ReadU32(c.V0 - 9412);
                c.A0 = c.V1 + 36;
                c.A1 = memory.ReadU32((uint)(c.V0 + 1328));
                c.A2 = memory.ReadU32((uint)(c.V1 + 128));
                c.A1 += 36;
                c.A2 += 64;
                c.RA = 0x80015960;
                MediEvil_game.func_8003B088(c, m);
                c.A1 = memory.ReadU32(c.S1 + 164);
                c.A0 = memory.ReadU32((uint)(c.A1 + 128));
                c.V0 = memory.ReadU32((uint)(c.A0));
                c.V1 = 131072;
                // Sets bit 0x20000 in the first word of the block at [obj+128].
                c.V0 |= c.V1;
                memory.WriteU32((uint)(c.A0), c.V0);
                c.V0 = memory.ReadU16((uint)(c.A1 + 36));
                // The low halves of obj+36, +40 and +44 become three shorts at SP+16, which are
                // passed by address together with A1 = 0.
                memory.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                c.V0 = memory.ReadU16((uint)(c.A1 + 40));
                c.A0 = c.SP + 16;
                memory.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                c.V0 = memory.ReadU16((uint)(c.A1 + 44));
                c.A1 = 0;
                memory.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                c.RA = 0x800159A8;
                MediEvil_game.func_800342B0(c, m);
                // The call's result is masked to 16 bits, reduced by 1 and scaled by 4 to index
                // the pointer table at 2148466688 − 7352, so a result of 1 picks the first entry.
                // The entry's signed halfword at +16 goes to record + 16.
                c.V0 &= 65535;
                c.T0 = memory.ReadU32(c.S1 + 164);
                c.V0 -= 1;
                c.V1 = memory.ReadU32((uint)(c.T0 + 36));
                c.V0 <<= 2;
                // Record + 12 and + 20 take the full words at obj+36 and obj+44.
                memory.WriteU32((uint)(c.S0 + 12), c.V1);
                c.V1 = 2148466688;
                c.V1 -= 7352;
                c.V0 += c.V1;
                c.V0 = memory.ReadU32((uint)(c.V0));
                c.V0 = memory.ReadU16((uint)(c.V0 + 16));
                c.V0 = (uint)(short)c.V0;
                memory.WriteU32((uint)(c.S0 + 16), c.V0);
                c.V0 = memory.ReadU32((uint)(c.T0 + 44));
                c.A1 = memory.ReadU32(c.S0 + 16);
                c.A3 = 1;
                memory.WriteU32((uint)(c.S0 + 20), c.V0);
                c.A0 = memory.ReadU32((uint)(c.T0 + 36));
                c.V0 = memory.ReadU16((uint)(c.S2 + 88));
                c.A2 = memory.ReadU32((uint)(c.T0 + 44));
                c.V0 = (uint)(short)c.V0;
                // A3 = 1 doubles as the shift count. obj+40 = record+16 + 2 × signed halfword at
                // [obj+8]+88; for example, 300 and 20 give 340. func_800485EC then receives
                // (obj+36, that sum, obj+44, 1).
                c.V0 <<= (int)(c.A3 & 31);
                c.A1 = c.A1 + c.V0;
                memory.WriteU32((uint)(c.T0 + 40), c.A1);
                c.RA = 0x80015A0C;
                MediEvil_game.func_800485EC(c, m);
                c.A0 = 2147614720;
                c.A0 = c.A0 - 25668;
                c.A1 = 2148466688;
                c.A1 = c.A1 + 14756;
                c.A2 = 128;
                c.A3 = 0;
                c.RA = 0x80015A28;
                // func_800A48D0 is called with two fixed addresses, 128 and 0. Its return value is
                // kept at record + 4 and passed to func_8009F530 with the word at 2148466688 −
                // 9292 and 0.
                MediEvil_game.func_800A48D0(c, m);
                c.A0 = c.V0;
                c.V0 = 2148466688;
                c.A1 = memory.ReadU32(c.V0 - 9292);
                c.A2 = 0;
                memory.WriteU32((uint)(c.S0 + 4), c.A0);
                c.RA = 0x80015A40;
                MediEvil_game.func_8009F530(c, m);
                c.V0 = 2148466688;
                c.V1 = memory.ReadU32(c.V0 - 4564);
                c.V0 = 1;
                // Looks at the word at 2148466688 − 4564: 1 stores 1 at record + 2, 2 stores 199,
                // and any other value leaves it untouched.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2;
                    memory.WriteU16((uint)(c.S0 + 2), (ushort)c.V1);
                }
                else
                {
                    c.V0 = 199;
                    if (c.V1 == 2)
                    {
                        memory.WriteU16((uint)(c.S0 + 2), (ushort)c.V0);
                    }
                }
            }
            else
            {
                // Mode 1 path, since V0 still holds 1.
                c.A0 = 7;
                if (c.V1 == c.V0)
                {
                    c.A1 = 1;
                    c.RA = 0x80015A7C;
                    MediEvil_game.func_80046D74(c, m);
                    // Each of the halfwords at [record+76]+0 and +2 is passed to func_8005BBE0.
                    // The results are stored at record + 68 and + 72, which func_80015AD4 reads as
                    // two points.
                    c.V0 = memory.ReadU32((uint)(c.S0 + 76));
                    c.A0 = memory.ReadU16((uint)(c.V0 + 0));
                    c.RA = 0x80015A90;
                    MediEvil_game.func_8005BBE0(c, m);
                    c.V1 = memory.ReadU32((uint)(c.S0 + 76));
                    memory.WriteU32((uint)(c.S0 + 68), c.V0);
                    c.A0 = memory.ReadU16((uint)(c.V1 + 2));
                    c.RA = 0x80015AA4;
                    MediEvil_game.func_8005BBE0(c, m);
                    c.V1 = memory.ReadU32(c.S1 + 164);
                    memory.WriteU32((uint)(c.S0 + 72), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.V1 + 76));
                    // Sets bit 64 in the word at obj+76.
                    c.V0 |= 64;
                    memory.WriteU32((uint)(c.V1 + 76), c.V0);
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP += 40;
        }

        /// <summary>
        /// Mode 0 clears obj+98 and, when the signed byte at obj+92 is 1, calls func_80048548(225,
        /// 1). Mode 1 with obj+92 equal to 7 sets the record's position and delta fields and
        /// refreshes the halfword pair. Mode 1 with any other obj+92 calls func_800482FC(1), and
        /// other modes do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015AD4(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.SP -= 40;
            memory.WriteU32(c.SP + 28, c.S3);
            c.S3 = 528482304;
            c.A0 = memory.ReadU32(c.S3 + 164);
            c.V1 = 2148466688;
            memory.WriteU32(c.SP + 16, c.S0);
            // S0 is the halfword pair reached through 2148466688 − 5768 (shared with
            // func_80015D14), S1 is the record at [obj+144], and S2 is the record's +76 pointer.
            c.S0 = memory.ReadU32(c.V1 - 5768);
            memory.WriteU32(c.SP + 32, c.RA);
            memory.WriteU32(c.SP + 24, c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            c.V0 = memory.ReadU32((uint)(c.A0 + 12));
            c.S1 = memory.ReadU32((uint)(c.A0 + 144));
            c.V1 = memory.ReadU8((uint)(c.V0 + 6));
            c.S2 = memory.ReadU32((uint)(c.S1 + 76));
            c.V0 = 1;
            if (c.V1 == 0)
            {
                c.V1 = (uint)(sbyte)memory.ReadU8((uint)(c.A0 + 92));
                // The store at obj+98 happens in mode 0 whatever the value at obj+92.
                memory.WriteU16((uint)(c.A0 + 98), (ushort)0);
                if (c.V1 == c.V0)
                {
                    c.A0 = 225;
                    c.A1 = c.V0;
                    c.RA = 0x80015B40;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            else if (c.V1 == c.V0)
            {
                c.V0 = 7;
                c.V1 = (uint)(sbyte)memory.ReadU8((uint)(c.A0 + 92));
                if (c.V1 == c.V0)
                {
                    c.V0 = memory.ReadU32((uint)(c.S1 + 68));
                    // Passes the three signed halfwords at [record+68]+20..24, plus 1, to
                    // func_800485EC.
                    c.A0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 20));
                    c.A1 = (uint)(short)memory.ReadU16((uint)(c.V0 + 22));
                    c.A2 = (uint)(short)memory.ReadU16((uint)(c.V0 + 24));
                    c.A3 = 1;
                    c.RA = 0x80015B74;
                    MediEvil_game.func_800485EC(c, m);
                    c.A0 = 0;
                    c.RA = 0x80015B7C;
                    MediEvil_game.func_800482FC(c, m);
                    // The pair's +0 halfword is refilled from the table at 2147614720 − 25604, at
                    // 4-byte stride and indexed by the halfword at [record+76]+4. This is the same
                    // table and index that func_80015D14 compares against.
                    c.V1 = 2147614720;
                    c.V0 = memory.ReadU16((uint)(c.S2 + 4));
                    c.V1 = c.V1 - 25604;
                    c.V0 <<= 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = memory.ReadU16((uint)(c.V0));
                    c.V1 = memory.ReadU32(c.S3 + 164);
                    memory.WriteU16((uint)(c.S0 + 0), (ushort)c.V0);
                    c.V0 = memory.ReadU32((uint)(c.V1 + 36));
                    // Record + 52, + 56 and + 60 take obj+36, +40 and +44 each shifted left 16; a
                    // value of 3 becomes 196608.
                    c.V0 <<= 16;
                    memory.WriteU32((uint)(c.S1 + 52), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.V1 + 40));
                    c.V0 <<= 16;
                    memory.WriteU32((uint)(c.S1 + 56), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.V1 + 44));
                    c.V1 = memory.ReadU32((uint)(c.S1 + 68));
                    c.V0 <<= 16;
                    memory.WriteU32((uint)(c.S1 + 60), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.S1 + 72));
                    c.V1 = (uint)(short)memory.ReadU16((uint)(c.V1 + 20));
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 20));
                    // Deltas run from the point at [record+68] to the one at [record+72] (signed
                    // halfwords +20, +22, +24) and are stored at record + 36, + 40 and + 44. Their
                    // squares are summed into A0 for func_8009B1AC; deltas (3, 4, 0) give 25.
                    c.V0 -= c.V1;
                    {
                        var product = unchecked((long)(int)(c.V0) * (long)(int)(c.V0));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }

                    memory.WriteU32((uint)(c.S1 + 36), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.S1 + 72));
                    c.V1 = memory.ReadU32((uint)(c.S1 + 68));
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 22));
                    c.V1 = (uint)(short)memory.ReadU16((uint)(c.V1 + 22));
                    c.A1 = c.LO;
                    c.V0 -= c.V1;
                    {
                        var product = unchecked((long)(int)(c.V0) * (long)(int)(c.V0));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }

                    c.V1 = memory.ReadU32((uint)(c.S1 + 68));
                    memory.WriteU32((uint)(c.S1 + 40), c.V0);
                    c.V0 = memory.ReadU32((uint)(c.S1 + 72));
                    c.V1 = (uint)(short)memory.ReadU16((uint)(c.V1 + 24));
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 24));
                    c.A0 = c.LO;
                    c.V0 -= c.V1;
                    {
                        var product = unchecked((long)(int)(c.V0) * (long)(int)(c.V0));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }

                    memory.WriteU32((uint)(c.S1 + 44), c.V0);
                    c.A0 = c.A1 + c.A0;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 0x80015C40;
                    MediEvil_game.func_8009B1AC(c, m);
                    c.S0 = 2147614720;
                    c.V1 = memory.ReadU16((uint)(c.S2 + 4));
                    c.S0 = c.S0 - 25624;
                    c.V1 <<= 2;
                    c.V1 = c.V1 + c.S0;
                    // A second table at 2147614720 − 25624, with the same index, supplies the
                    // divisor. The quotient of func_8009B1AC's result by that word is stored as a
                    // halfword at record + 32.
                    c.V1 = memory.ReadU32((uint)(c.V1));
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 2147483648 && c.V1 == uint.MaxValue)
                        {
                            c.LO = 2147483648;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }

                    c.V0 = c.LO;
                    // func_8005BF5C receives the delta vector at record + 36 as both A0 and A1.
                    c.A0 = c.S1 + 36;
                    c.A1 = c.A0;
                    memory.WriteU16((uint)(c.S1 + 32), (ushort)c.V0);
                    c.RA = 0x80015C74;
                    MediEvil_game.func_8005BF5C(c, m);
                    c.V0 = memory.ReadU16((uint)(c.S2 + 4));
                    c.V0 <<= 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = memory.ReadU32((uint)(c.V0));
                    c.V1 = memory.ReadU32((uint)(c.S1 + 36));
                    // Each delta word is multiplied by the same table word shifted left 4, keeping
                    // only the low 32 bits. For example, 100 with a table word of 3 gives 100 × 48
                    // = 4800.
                    c.V0 <<= 4;
                    {
                        var product = unchecked((long)(int)(c.V1) * (long)(int)(c.V0));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }

                    c.V1 = c.LO;
                    memory.WriteU32((uint)(c.S1 + 36), c.V1);
                    c.V0 = memory.ReadU16((uint)(c.S2 + 4));
                    c.V0 <<= 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = memory.ReadU32((uint)(c.V0));
                    c.V1 = memory.ReadU32((uint)(c.S1 + 40));
                    c.V0 <<= 4;
                    {
                        var product = unchecked((long)(int)(c.V1) * (long)(int)(c.V0));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }

                    c.V1 = c.LO;
                    memory.WriteU32((uint)(c.S1 + 40), c.V1);
                    c.V0 = memory.ReadU16((uint)(c.S2 + 4));
                    c.V0 <<= 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = memory.ReadU32((uint)(c.V0));
                    c.V1 = memory.ReadU32((uint)(c.S1 + 44));
                    c.V0 <<= 4;
                    {
                        var product = unchecked((long)(int)(c.V1) * (long)(int)(c.V0));
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }

                    c.V1 = c.LO;
                    memory.WriteU32((uint)(c.S1 + 44), c.V1);
                }
                else
                {
                    // When obj+92 is not 7 in mode 1, func_800482FC is called with 1 instead of
                    // the 0 used above.
                    c.A0 = 1;
                    c.RA = 0x80015CF8;
                    MediEvil_game.func_800482FC(c, m);
                }
            }
            else
            {
                c.V0 = 7;
            }
            c.RA = memory.ReadU32((uint)(c.SP + 32));
            c.S3 = memory.ReadU32((uint)(c.SP + 28));
            c.S2 = memory.ReadU32((uint)(c.SP + 24));
            c.S1 = memory.ReadU32((uint)(c.SP + 20));
            c.S0 = memory.ReadU32((uint)(c.SP + 16));
            c.SP += 40;
        }

        /// <summary>
        /// Refills and steps the halfword pair at the word 2148466688 − 5768, and always returns 0
        /// in V0. The pair is refilled only when its +0 halfword is negative and its +2 index
        /// equals the halfword at [[obj+144]+76]+4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015D14(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = 2148466688;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.A0 = memory.ReadU32(c.V1 - 5768);
            c.SP -= 24;
            memory.WriteU32(c.SP + 16, c.RA);
            c.V0 = memory.ReadU32((uint)(c.V0 + 144));
            c.V1 = (uint)(short)memory.ReadU16((uint)(c.A0 + 0));
            c.V0 = memory.ReadU32((uint)(c.V0 + 76));
            // While the signed halfword at pair + 0 is zero or positive, only the frame is popped.
            if ((int)c.V1 < 0)
            {
                c.A1 = (uint)(short)memory.ReadU16((uint)(c.A0 + 2));
                c.V0 = memory.ReadU16((uint)(c.V0 + 4));
                c.V1 = 2147614720;
                // The index at pair + 2 is sign-extended, but the halfword it is compared with is
                // not.
                if (c.A1 == c.V0)
                {
                    // Pair + 0 takes the halfword from the table at 2147614720 − 25604, at the old
                    // index × 4. The index is then incremented and reset to 0 once it reaches 5,
                    // so it cycles through 0..4; for example, index 4 refills from entry 4 and
                    // becomes 0.
                    c.V1 = c.V1 - 25604;
                    c.V0 = c.A1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = memory.ReadU16((uint)(c.V0 + 0));
                    c.V0 = memory.ReadU16((uint)(c.A0 + 2));
                    c.V0 = c.V0 + 1;
                    memory.WriteU16((uint)(c.A0 + 2), (ushort)c.V0);
                    c.V0 <<= 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.V0 < 5) ? 1u : 0u;
                    memory.WriteU16((uint)(c.A0 + 0), (ushort)c.V1);
                    if (c.V0 == 0)
                    {
                        memory.WriteU16((uint)(c.A0 + 2), (ushort)0);
                    }
                    // After a refill, func_80046D74 is called with (8, 1).
                    c.A0 = 8;
                    c.A1 = 1;
                    c.RA = 0x80015D98;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP += 24;
        }
    }
}
