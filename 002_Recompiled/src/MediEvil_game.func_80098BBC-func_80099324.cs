/*
 * These methods run on an emulated CPU: values pass in the CpuContext registers (arguments in
 * A0–A3, results in V0), the S registers and RA are saved in a frame on the emulated stack and
 * restored on exit, and all data goes through PSMemory at fixed addresses. func_80098F18 builds a
 * chain of up to N-1 segment records from a point list. It trims the list at the first point too
 * far from a reference position, measures each segment and splits the range 400..0 evenly across
 * them. func_80098BBC runs eight 12-byte entries through the Gte unit and writes a four-corner
 * block for each visible one into a 320-byte area, linking it into a table indexed by the Gte
 * depth. Both methods reach the same structure through the word at offset 144 of the block pointed
 * to by the word at 528482304+164. func_80099324 counts down a halfword in that block and calls
 * func_80099374(0) once it falls below 16.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Projects eight entries starting at A0 and emits one 40-byte corner block per entry that
        /// passes the size, depth and scale tests. Entries that fail still advance every pointer,
        /// so entry k always maps to block k.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098BBC(CpuContext c, IMemory m) {
            // The cast throws if m is any other IMemory implementation.
            PSMemory psm = (PSMemory)m;
            // The 64-byte frame holds S0–S3 and RA at 40–56 and scratch values at 16–35.
            c.SP = c.SP - 64;
            psm.WriteU32(c.SP + 44, c.S1);
            // S1 walks the entry array in 12-byte steps in the loop, so the halfword at +754 and
            // the word at +756 are read through it only before the loop starts.
            c.S1 = c.A0;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + 14756;
            psm.WriteU32(c.SP + 56, c.RA);
            psm.WriteU32(c.SP + 52, c.S3);
            psm.WriteU32(c.SP + 48, c.S2);
            psm.WriteU32(c.SP + 40, c.S0);
            c.V0 = psm.ReadU32(c.S1 + 756);
            c.A2 = 528482304u;
            c.A2 = psm.ReadU32(c.A2 + 52);
            c.A0 = 528482304u;
            c.A0 = psm.ReadU32(c.A0 + 8);
            // Bytes 2 and 3 of the structure at [S1+756] set the horizontal and vertical scale
            // numerators.
            c.V1 = psm.ReadU8(c.V0 + 2);
            c.A3 = psm.ReadU8(c.V0 + 3);
            c.A0 = c.A0 + 160;
            c.At = 528482304u;
            psm.WriteU32(c.At + 56, c.A1);
            // The shift-and-add gives byte*3, then <<7 multiplies by 128, so S3 = byte*384 (byte 2
            // gives 768). S2 is built the same way from byte 3.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S3 = c.V0 << 7;
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.V1 = 528482304u;
            c.V1 = psm.ReadU32(c.V1 + 164);
            c.S0 = psm.ReadU32(c.V1 + 144);
            c.S2 = c.V0 << 7;
            c.RA = 2148109364u;
            // The call receives A0 = [base+8]+160, A1 = the constant also stored at base+56, and
            // A2 = [base+52].
            func_800A4E3C(c, m);
            c.A3 = 528482304u;
            c.A3 = psm.ReadU32(c.A3 + 8);
            c.A1 = c.SP + 24;
            c.V1 = psm.ReadU32(c.A3 + 124);
            // Three halfwords are built at SP+24/26/28 as differences between the structure at S0
            // and fields at +116/+120/+124 of [[base+8]+124]. The middle one also subtracts the
            // halfword at S1+754.
            c.V0 = psm.ReadU16(c.S0);
            c.V1 = psm.ReadU16(c.V1 + 116);
            c.A0 = c.A3 + 160;
            c.V0 = c.V0 - c.V1;
            psm.WriteU16(c.SP + 24, (ushort)c.V0);
            c.V0 = psm.ReadU16(c.S0 + 4);
            c.A2 = psm.ReadU16(c.S1 + 754);
            c.V1 = psm.ReadU32(c.A3 + 124);
            c.V0 = c.V0 - c.A2;
            c.V1 = psm.ReadU16(c.V1 + 120);
            c.A2 = 528482304u;
            c.A2 = psm.ReadU32(c.A2 + 52);
            c.V0 = c.V0 - c.V1;
            psm.WriteU16(c.SP + 26, (ushort)c.V0);
            c.V1 = psm.ReadU32(c.A3 + 124);
            c.V0 = psm.ReadU16(c.S0 + 8);
            c.V1 = psm.ReadU16(c.V1 + 124);
            c.A2 = c.A2 + 20;
            c.V0 = c.V0 - c.V1;
            psm.WriteU16(c.SP + 28, (ushort)c.V0);
            c.RA = 2148109464u;
            // func_800A4880 gets the triple at SP+24 as A1 and [base+52]+20 as A2. The eight words
            // then loaded from [base+52] into Gte control registers 0–7 are what every Rtps in the
            // loop uses.
            func_800A4880(c, m);
            c.T7 = 528482304u;
            c.T7 = psm.ReadU32(c.T7 + 52);
            c.T4 = psm.ReadU32(c.T7 + 0);
            c.T5 = psm.ReadU32(c.T7 + 4);
            Gte.WriteControl(0, c.T4, 2148109484u);
            Gte.WriteControl(1, c.T5, 2148109488u);
            c.T4 = psm.ReadU32(c.T7 + 8);
            c.T5 = psm.ReadU32(c.T7 + 12);
            c.T6 = psm.ReadU32(c.T7 + 16);
            Gte.WriteControl(2, c.T4, 2148109504u);
            Gte.WriteControl(3, c.T5, 2148109508u);
            Gte.WriteControl(4, c.T6, 2148109512u);
            c.T4 = psm.ReadU32(c.T7 + 20);
            c.T5 = psm.ReadU32(c.T7 + 24);
            Gte.WriteControl(5, c.T4, 2148109524u);
            c.T6 = psm.ReadU32(c.T7 + 28);
            Gte.WriteControl(6, c.T5, 2148109532u);
            Gte.WriteControl(7, c.T6, 2148109536u);
            // T3 is tested before being decremented, so the body runs for T3 = 7..0, which is
            // eight entries.
            c.T3 = 7u;
            // T2 = 16711680|65535 masks the low 24 bits and T4 masks the top 8 bits. Both are used
            // when linking a block.
            c.T2 = 16711680u;
            c.T2 = c.T2 | 65535;
            c.T4 = 4278190080u;
            c.V1 = 528482304u;
            // [base+4]*5, then <<6, gives [base+4]*320, plus 96. For example, 1 gives T1 = S1+416.
            // Each 320-byte area holds eight 40-byte blocks.
            c.V1 = psm.ReadU32(c.V1 + 4);
            c.T0 = c.S1 + 8;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + 96;
            c.T1 = c.S1 + c.V0;
            // A2 = T1+26, so the offsets A2-22 through A2+8 below address T1+4 through T1+34.
            c.A2 = c.T1 + 26;
            while (true) {
                Interrupts.Poll(c, m);
                // The signed size halfword at entry+8 must be positive. Zero or negative skips the
                // entry.
                c.V0 = psm.ReadU16(c.T0); c.V0 = (uint)(short)c.V0;
                if ((int)c.V0 > 0) {
                    {
                    uint _v = psm.ReadU32(c.S1);
                    Gte.Write(0, _v);
                    }
                    {
                    uint _v = psm.ReadU32(c.S1 + 4);
                    Gte.Write(1, _v);
                    }
                    // The two words at entry+0 and entry+4 go into Gte registers 0 and 1 before
                    // Rtps. Register 19 is read afterwards as the divisor A0.
                    Gte.Rtps(12, false);
                    c.V0 = c.SP + 32;
                    {
                        uint val = Gte.Read(19);
                        psm.WriteU32(c.V0, val);
                    }
                    c.A0 = psm.ReadU32(c.SP + 32);
                    // The divisor must lie in [3, halfword at base+142). Outside that range the
                    // entry is skipped. This also keeps A0 from being zero for the divisions.
                    c.V0 = (int)c.A0 < 3 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 528482304u;
                        c.V0 = psm.ReadU16(c.V0 + 142);
                        c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 != 0u) {
                            if (c.A0 != 0u) {
                                // INT_MIN divided by -1 gets a fixed result, because C# would
                                // throw OverflowException on that division.
                                if (c.S3 == 2147483648u && c.A0 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint)((int)c.S3 / (int)c.A0);
                                    c.HI = (uint)((int)c.S3 % (int)c.A0);
                                }
                            }
                            c.V0 = c.LO;
                            c.A3 = c.V0;
                            // Only the sign-extended low 16 bits of S3/A0 are kept. A value of 128
                            // or more skips the entry.
                            c.V0 = c.V0 << 16;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = (int)c.V1 < 128 ? 1u : 0u;
                            if (c.V0 != 0u) {
                                if (c.A0 != 0u) {
                                    if (c.S2 == 2147483648u && c.A0 == uint.MaxValue) {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)c.S2 / (int)c.A0);
                                        c.HI = (uint)((int)c.S2 % (int)c.A0);
                                    }
                                }
                                c.A1 = c.LO;
                                // Both scale quotients are clamped to at least 2. A3 is clamped
                                // from the test on V1, and A0 from its own sign-extended value.
                                c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                                c.A0 = c.A1;
                                if (c.V0 != 0u) {
                                    c.A3 = 2u;
                                }
                                c.V0 = c.A1 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    c.A0 = 2u;
                                }
                                c.V0 = c.SP + 16;
                                {
                                    // The word from Gte register 14 is stored at SP+16. Its
                                    // halfwords at 16 and 18 are the centre X and Y used for the
                                    // corners.
                                    uint val = Gte.Read(14);
                                    psm.WriteU32(c.V0, val);
                                }
                                c.V0 = 255u;
                                // T1+4 always gets 255 for a drawn entry.
                                psm.WriteU8(c.A2 - 22, (byte)c.V0);
                                c.V0 = psm.ReadU16(c.T0); c.V0 = (uint)(short)c.V0;
                                // T1+5 = max(size*16, 120), stored as a byte so values above 255
                                // wrap. Size 5 gives 80, which becomes 120. Size 10 gives 160.
                                c.V1 = c.V0 << 4;
                                c.V0 = (int)c.V1 < 120 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    c.V1 = 120u;
                                }
                                psm.WriteU8(c.A2 - 21, (byte)c.V1);
                                c.V0 = psm.ReadU16(c.T0); c.V0 = (uint)(short)c.V0;
                                // T1+6 = max(size*16, 20). Size is at least 1 here, so only size 1
                                // reaches the floor.
                                c.V1 = c.V0 << 4;
                                c.V0 = (int)c.V1 < 20 ? 1u : 0u;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A3 << 16;
                                    c.V1 = 20u;
                                } else {
                                    c.V0 = c.A3 << 16;
                                }
                                psm.WriteU8(c.A2 - 20, (byte)c.V1);
                                c.A1 = psm.ReadU16(c.T0); c.A1 = (uint)(short)c.A1;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                unchecked {
                                    // Half-width = A3*size*11>>5, an arithmetic shift. The x*3,
                                    // <<2, -x steps make x*11. For example, A3 = 10 and size 4
                                    // give 440>>5 = 13.
                                    long q = (long)(int)c.V0 * (long)(int)c.A1;
                                    c.LO = (uint)q;
                                    c.HI = (uint)(q >> 32);
                                }
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 16);
                                c.V0 = c.LO;
                                c.V1 = c.V0 << 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 - c.V0;
                                unchecked {
                                    // The same product is taken for the vertical scale A0. Its LO
                                    // result is read back as the half-height at 213.
                                    long q = (long)(int)c.A0 * (long)(int)c.A1;
                                    c.LO = (uint)q;
                                    c.HI = (uint)(q >> 32);
                                }
                                c.V0 = psm.ReadU16(c.SP + 16);
                                c.V1 = (uint)((int)c.V1 >> 5);
                                c.V0 = c.V0 - c.V1;
                                // The corners are laid out as (x-w, y-h) at T1+8, (x+w, y-h) at
                                // +16, (x-w, y+h) at +24 and (x+w, y+h) at +32. Each X is written
                                // at this step and each Y below.
                                psm.WriteU16(c.A2 - 18, (ushort)c.V0);
                                psm.WriteU16(c.A2 - 2, (ushort)c.V0);
                                c.V0 = psm.ReadU16(c.SP + 16);
                                c.V0 = c.V0 + c.V1;
                                psm.WriteU16(c.A2 - 10, (ushort)c.V0);
                                psm.WriteU16(c.A2 + 6, (ushort)c.V0);
                                c.V0 = psm.ReadU16(c.SP + 18);
                                c.A0 = c.LO;
                                c.V1 = c.A0 << 1;
                                c.V1 = c.V1 + c.A0;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 - c.A0;
                                c.V1 = (uint)((int)c.V1 >> 5);
                                c.V0 = c.V0 - c.V1;
                                psm.WriteU16(c.A2 - 16, (ushort)c.V0);
                                psm.WriteU16(c.A2 - 8, (ushort)c.V0);
                                c.V0 = psm.ReadU16(c.SP + 18);
                                c.V0 = c.V0 + c.V1;
                                psm.WriteU16(c.A2 + 8, (ushort)c.V0);
                                psm.WriteU16(c.A2 + 0, (ushort)c.V0);
                                // The depth selects a word in the table at [base+156]. The block's
                                // low 24 bits take that word's old link, and the word's low 24
                                // bits then point at the block. Each side keeps its own top byte,
                                // so the block is inserted at the head of that depth's list.
                                c.A0 = psm.ReadU32(c.SP + 32);
                                c.V0 = 528482304u;
                                c.V0 = psm.ReadU32(c.V0 + 156);
                                c.V1 = psm.ReadU32(c.T1);
                                c.A0 = c.A0 << 2;
                                c.A0 = c.A0 + c.V0;
                                c.V0 = psm.ReadU32(c.A0);
                                c.V1 = c.V1 & c.T4;
                                c.V0 = c.V0 & c.T2;
                                c.V1 = c.V1 | c.V0;
                                psm.WriteU32(c.T1, c.V1);
                                c.V0 = psm.ReadU32(c.A0);
                                c.V1 = c.T1 & c.T2;
                                c.V0 = c.V0 & c.T4;
                                c.V0 = c.V0 | c.V1;
                                psm.WriteU32(c.A0, c.V0);
                            }
                        }
                    }
                }
                // All four cursors advance even for skipped entries, keeping entry k, its size
                // halfword and block k in step.
                c.T0 = c.T0 + 12;
                c.S1 = c.S1 + 12;
                c.A2 = c.A2 + 40;
                c.T1 = c.T1 + 40;
                c.V0 = c.T3;
                if (c.V0 == 0u) {
                    break;
                }
                c.T3 = c.T3 - 1;
            }
            c.T3 = c.T3 - 1;
            // Callee-saved registers and RA are restored from the frame in the reverse layout of
            // the prologue.
            c.RA = psm.ReadU32(c.SP + 56);
            c.S3 = psm.ReadU32(c.SP + 52);
            c.S2 = psm.ReadU32(c.SP + 48);
            c.S1 = psm.ReadU32(c.SP + 44);
            c.S0 = psm.ReadU32(c.SP + 40);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Builds the segment records in the structure S3 from a point list. The list is trimmed by
        /// distance from a reference position, each segment is measured and given a slice of
        /// 400..0, and the setup and sound-style calls at the end run in a fixed order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098F18(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // The 88-byte frame holds S0–S6 and RA at 56–84. SP+40 is a record whose halfword at
            // +42 is read as the point count N and whose word at +48 is read as the point-array
            // pointer.
            c.SP = c.SP - 88;
            c.A0 = 2148401152u;
            c.A0 = c.A0 + 2756;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + 14756;
            c.A2 = 128u;
            c.V0 = 528482304u;
            c.V0 = psm.ReadU32(c.V0 + 164);
            psm.WriteU32(c.SP + 84, c.RA);
            psm.WriteU32(c.SP + 80, c.S6);
            psm.WriteU32(c.SP + 76, c.S5);
            psm.WriteU32(c.SP + 72, c.S4);
            psm.WriteU32(c.SP + 68, c.S3);
            psm.WriteU32(c.SP + 64, c.S2);
            psm.WriteU32(c.SP + 60, c.S1);
            psm.WriteU32(c.SP + 56, c.S0);
            // S3 is the structure reached through [base+164]+144, the same one func_80098BBC
            // reads.
            c.S3 = psm.ReadU32(c.V0 + 144);
            c.A3 = 0u;
            c.RA = 2148110180u;
            // The result of func_800A48D0 is kept at S3+8 and also passed as A0 to func_8009F530.
            func_800A48D0(c, m);
            c.A0 = c.V0;
            c.A1 = psm.ReadU32(c.GP + 1504);
            c.A2 = 0u;
            psm.WriteU32(c.S3 + 8, c.A0);
            c.RA = 2148110200u;
            func_8009F530(c, m);
            c.V0 = 528482304u;
            c.V0 = psm.ReadU32(c.V0 + 164);
            c.S5 = 0u;
            c.V0 = psm.ReadU32(c.V0 + 12);
            // S1 is the squared-distance limit. It is 3997696|2304 = 4000000 (2000 squared) when
            // the word at +48 is zero, otherwise that word squared, keeping only the low 32 bits.
            c.S1 = 3997696u;
            c.V0 = psm.ReadU32(c.V0 + 48);
            if (c.V0 == 0u) {
                c.S1 = c.S1 | 2304;
            } else {
                c.S1 = c.S1 | 2304;
                unchecked {
                    long q = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)q;
                    c.HI = (uint)(q >> 32);
                    c.S1 = c.LO;
                }
            }
            c.A0 = 321u;
            c.A1 = 0u;
            c.RA = 2148110256u;
            // The result of func_800A403C(321, 0) is stored at S3+4 and used below as the base of
            // the 40-byte segment records.
            func_800A403C(c, m);
            c.A0 = 9u;
            c.S0 = c.SP + 40;
            c.A1 = c.S0;
            psm.WriteU32(c.S3 + 4, c.V0);
            // The point pointer at SP+48 is zeroed before func_80068788 and func_8004A62C are
            // given the record at SP+40.
            psm.WriteU32(c.SP + 48, 0u);
            c.RA = 2148110280u;
            func_80068788(c, m);
            c.V0 = 528482304u;
            c.V0 = psm.ReadU32(c.V0 + 164);
            c.V0 = psm.ReadU32(c.V0 + 12);
            c.A0 = 9u;
            // The byte at +17 of [[base+164]+12] is multiplied by 16 before being passed.
            c.A1 = psm.ReadU8(c.V0 + 17);
            c.A2 = c.S0;
            c.A1 = c.A1 << 4;
            c.RA = 2148110316u;
            func_8004A62C(c, m);
            c.V0 = psm.ReadU16(c.SP + 42);
            if (c.V0 == 0u) {
                c.S2 = 0u;
            } else {
                // Each point is 8 bytes with signed x, y, z halfwords at +0, +2 and +4. S0 holds
                // i*8.
                c.S2 = 0u;
                c.S0 = c.S2 << 3;
                bool cut = false;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = psm.ReadU32(c.SP + 48);
                    c.A0 = 528482304u;
                    c.A0 = psm.ReadU32(c.A0 + 164);
                    // The offsets dx, dy, dz from the reference at +36/+40/+44 of [base+164] are
                    // squared and summed. The sum is compared unsigned with S1.
                    c.A2 = c.S0 + c.V0;
                    c.V1 = psm.ReadU16(c.A2);
                    c.V0 = psm.ReadU16(c.A0 + 36);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    unchecked {
                        long q = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)q;
                        c.HI = (uint)(q >> 32);
                    }
                    psm.WriteU16(c.SP + 16, (ushort)c.V1);
                    c.V1 = psm.ReadU16(c.A2 + 2);
                    c.V0 = psm.ReadU16(c.A0 + 40);
                    c.V1 = c.V1 - c.V0;
                    c.A3 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    unchecked {
                        long q = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)q;
                        c.HI = (uint)(q >> 32);
                    }
                    psm.WriteU16(c.SP + 18, (ushort)c.V1);
                    c.V1 = psm.ReadU16(c.A2 + 4);
                    c.V0 = psm.ReadU16(c.A0 + 44);
                    c.V1 = c.V1 - c.V0;
                    c.A1 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    unchecked {
                        long q = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)q;
                        c.HI = (uint)(q >> 32);
                    }
                    c.V0 = c.A3 + c.A1;
                    c.T1 = c.LO;
                    c.V0 = c.V0 + c.T1;
                    c.V0 = (uint)(c.S1 < c.V0 ? 1 : 0);
                    psm.WriteU16(c.SP + 20, (ushort)c.V1);
                    // The first point beyond the limit becomes the last one: N becomes i+1 and the
                    // loop stops. For example, N = 10 with point 3 out of range gives N = 4.
                    // Points 0–2 have their y replaced, and point 3 keeps its own.
                    if (c.V0 != 0u) {
                        c.V0 = c.S2 + 1;
                        psm.WriteU16(c.SP + 42, (ushort)c.V0);
                        cut = true;
                        break;
                    }
                    // In-range points are passed as three sign-extended words at SP+24. The
                    // halfword at +16 of the returned V0 replaces the point's y.
                    c.V0 = psm.ReadU16(c.A2); c.V0 = (uint)(short)c.V0;
                    c.A0 = 0u;
                    psm.WriteU32(c.SP + 24, c.V0);
                    c.V0 = psm.ReadU16(c.A2 + 2); c.V0 = (uint)(short)c.V0;
                    c.A1 = c.SP + 24;
                    psm.WriteU32(c.SP + 28, c.V0);
                    c.V0 = psm.ReadU16(c.A2 + 4); c.V0 = (uint)(short)c.V0;
                    c.A2 = c.A0;
                    psm.WriteU32(c.SP + 32, c.V0);
                    c.RA = 2148110516u;
                    func_800361B4(c, m);
                    c.V1 = psm.ReadU32(c.SP + 48);
                    c.V0 = psm.ReadU16(c.V0 + 16);
                    c.V1 = c.S0 + c.V1;
                    psm.WriteU16(c.V1 + 2, (ushort)c.V0);
                    c.V0 = psm.ReadU16(c.SP + 42);
                    c.S2 = c.S2 + 1;
                    c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S2 << 3;
                }
                if (!cut) {
                    c.S0 = c.S2 << 3;
                }
            }
            Interrupts.Poll(c, m);
            // The segment count N-1 is stored at S3+0 and is the bound of the next loop.
            c.V0 = psm.ReadU16(c.SP + 42);
            c.V0 = c.V0 - 1;
            psm.WriteU16(c.S3, (ushort)c.V0);
            c.V1 = c.V0 & 65535;
            // S6 = 400/(N-1). For example, N = 5 gives 4 segments and a step of 100. With zero
            // segments the loop below is skipped.
            c.V0 = 400u;
            if (c.V1 != 0u) {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
            c.V0 = c.LO;
            c.S4 = 400u;
            c.S2 = 0u;
            c.S6 = c.V0;
            if (c.V1 != 0u) {
                // S1 is the byte offset of the current 40-byte record from [S3+4].
                c.S1 = c.S2;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = psm.ReadU32(c.SP + 48);
                    c.S0 = c.S2 << 3;
                    c.A0 = c.S0 + c.A0;
                    // The squared length of segment i is taken from point i to point i+1, whose
                    // fields lie at +8/+10/+12.
                    c.V1 = psm.ReadU16(c.A0);
                    c.V0 = psm.ReadU16(c.A0 + 8);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    unchecked {
                        long q = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)q;
                        c.HI = (uint)(q >> 32);
                    }
                    psm.WriteU16(c.SP + 16, (ushort)c.V1);
                    c.V1 = psm.ReadU16(c.A0 + 2);
                    c.V0 = psm.ReadU16(c.A0 + 10);
                    c.V1 = c.V1 - c.V0;
                    c.A2 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    unchecked {
                        long q = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)q;
                        c.HI = (uint)(q >> 32);
                    }
                    psm.WriteU16(c.SP + 18, (ushort)c.V1);
                    c.V1 = psm.ReadU16(c.A0 + 4);
                    c.V0 = psm.ReadU16(c.A0 + 12);
                    c.V1 = c.V1 - c.V0;
                    c.A1 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    unchecked {
                        long q = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)q;
                        c.HI = (uint)(q >> 32);
                    }
                    psm.WriteU16(c.SP + 20, (ushort)c.V1);
                    c.A0 = c.A2 + c.A1;
                    c.T1 = c.LO;
                    c.A0 = c.A0 + c.T1;
                    c.RA = 2148110736u;
                    // func_8009B1AC receives the squared length in A0. Its V0 is stored as the
                    // segment's value at record+2.
                    func_8009B1AC(c, m);
                    c.V1 = psm.ReadU32(c.S3 + 4);
                    c.V1 = c.S1 + c.V1;
                    psm.WriteU16(c.V1 + 2, (ushort)c.V0);
                    c.V0 = psm.ReadU32(c.S3 + 4);
                    c.V0 = c.S1 + c.V0;
                    // record+0 holds the sum of the values of all earlier segments. S5 adds this
                    // segment's value only after the store, at 514.
                    psm.WriteU16(c.V0, (ushort)c.S5);
                    c.V0 = psm.ReadU32(c.SP + 48);
                    c.A0 = psm.ReadU32(c.S3 + 4);
                    c.V0 = c.S0 + c.V0;
                    c.A0 = c.S1 + c.A0;
                    c.V0 = psm.ReadU16(c.V0); c.V0 = (uint)(short)c.V0;
                    c.A3 = psm.ReadU16(c.A0 + 2);
                    // record+28/+32/+36 get the start point as sign-extended words.
                    psm.WriteU32(c.A0 + 28, c.V0);
                    c.V1 = psm.ReadU32(c.SP + 48);
                    c.V0 = psm.ReadU32(c.S3 + 4);
                    c.V1 = c.S0 + c.V1;
                    c.V1 = psm.ReadU16(c.V1 + 2); c.V1 = (uint)(short)c.V1;
                    c.V0 = c.S1 + c.V0;
                    psm.WriteU32(c.V0 + 32, c.V1);
                    c.V0 = psm.ReadU32(c.SP + 48);
                    c.V1 = psm.ReadU32(c.S3 + 4);
                    c.V0 = c.S0 + c.V0;
                    c.V0 = psm.ReadU16(c.V0 + 4); c.V0 = (uint)(short)c.V0;
                    c.V1 = c.S1 + c.V1;
                    psm.WriteU32(c.V1 + 36, c.V0);
                    c.V0 = psm.ReadU32(c.SP + 48);
                    c.S0 = c.S0 + c.V0;
                    c.V0 = psm.ReadU16(c.S0 + 8); c.V0 = (uint)(short)c.V0;
                    c.A1 = c.SP + 24;
                    // The end point is copied to SP+24..32 and passed with record+8 and a fixed
                    // table address to func_800A0C3C.
                    psm.WriteU32(c.SP + 24, c.V0);
                    c.V0 = psm.ReadU16(c.S0 + 10); c.V0 = (uint)(short)c.V0;
                    c.A2 = 2148401152u;
                    psm.WriteU32(c.SP + 28, c.V0);
                    c.V0 = psm.ReadU16(c.S0 + 12); c.V0 = (uint)(short)c.V0;
                    c.A2 = c.A2 - 30900;
                    psm.WriteU32(c.SP + 32, c.V0);
                    c.A0 = psm.ReadU32(c.S3 + 4);
                    c.S5 = c.S5 + c.A3;
                    c.A0 = c.A0 + c.S1;
                    c.A0 = c.A0 + 8;
                    c.RA = 2148110912u;
                    func_800A0C3C(c, m);
                    c.S2 = c.S2 + 1;
                    c.V0 = psm.ReadU32(c.S3 + 4);
                    // record+4 = S4 and record+6 = S4-S6, then S4 steps down. With a step of 100
                    // the records get (400,300), (300,200), (200,100) and (100,0).
                    c.V1 = c.S4 - c.S6;
                    c.V0 = c.S1 + c.V0;
                    psm.WriteU16(c.V0 + 4, (ushort)c.S4);
                    c.V0 = psm.ReadU32(c.S3 + 4);
                    c.S4 = c.V1;
                    c.V0 = c.S1 + c.V0;
                    psm.WriteU16(c.V0 + 6, (ushort)c.V1);
                    // The bound is re-read from S3+0 on each pass and compared signed with the
                    // index.
                    c.V0 = psm.ReadU16(c.S3);
                    c.V0 = (int)c.S2 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S1 = c.S1 + 40;
                }
                c.S1 = c.S1 + 40;
            }
            // S3+2 receives the total of all segment values.
            psm.WriteU16(c.S3 + 2, (ushort)c.S5);
            // The count is tested before being decremented, so func_80099374(1) runs 96 times, for
            // S2 = 95..0.
            c.S2 = 95u;
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = 1u;
                c.RA = 2148110984u;
                func_80099374(c, m);
                c.V0 = c.S2;
                if (c.V0 == 0u) {
                    break;
                }
                c.S2 = c.S2 - 1;
            }
            c.S2 = c.S2 - 1;
            // The SP+40 record is handed to func_800687D4 before the code below runs.
            c.A0 = c.SP + 40;
            c.RA = 2148111004u;
            func_800687D4(c, m);
            c.V0 = 2148466688u;
            c.V1 = c.V0 - 4580;
            // A1 is 15 unless bit 0 of the word at +8 is set and the word at +16 equals 3. In that
            // case A1 is 5.
            c.V0 = psm.ReadU32(c.V1 + 8);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                c.V0 = 3u;
                c.A0 = 104u;
                c.A1 = 15u;
            } else {
                c.V0 = 3u;
                c.V1 = psm.ReadU32(c.V1 + 16);
                c.A0 = 104u;
                if (c.V1 != c.V0) {
                    c.A1 = 15u;
                } else {
                    c.A1 = 5u;
                }
            }
            c.RA = 2148111084u;
            func_800683DC(c, m);
            c.A0 = 104u;
            c.A1 = 1u;
            c.RA = 2148111096u;
            // The result of func_80048548(104, 1) is kept at S3+16.
            func_80048548(c, m);
            psm.WriteU32(c.S3 + 16, c.V0);
            c.RA = psm.ReadU32(c.SP + 84);
            c.S6 = psm.ReadU32(c.SP + 80);
            c.S5 = psm.ReadU32(c.SP + 76);
            c.S4 = psm.ReadU32(c.SP + 72);
            c.S3 = psm.ReadU32(c.SP + 68);
            c.S2 = psm.ReadU32(c.SP + 64);
            c.S1 = psm.ReadU32(c.SP + 60);
            c.S0 = psm.ReadU32(c.SP + 56);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Decrements the signed halfword at +98 of [base+164] and, once the new value is below 16,
        /// resets it to 0 and calls func_80099374(0). For example, 20 becomes 19 with no call,
        /// while 16 becomes 15 and is reset to 0 with a call. From 0 every later call goes to -1
        /// and triggers again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099324(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.V1 = 528482304u;
            c.V1 = psm.ReadU32(c.V1 + 164);
            c.SP = c.SP - 24;
            psm.WriteU32(c.SP + 16, c.RA);
            c.V0 = psm.ReadU16(c.V1 + 98);
            c.V0 = c.V0 - 1;
            psm.WriteU16(c.V1 + 98, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < 16 ? 1u : 0u;
            if (c.V0 != 0u) {
                psm.WriteU16(c.V1 + 98, (ushort)0);
                c.A0 = 0u;
                c.RA = 2148111204u;
                func_80099374(c, m);
            }
            c.RA = psm.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
