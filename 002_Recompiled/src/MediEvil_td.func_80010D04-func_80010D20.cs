/*
 * Processes one mesh record at a time. For each triangle it reads three 16-bit vertex indices from
 * S1 and projects them through the GTE. It stores the winding result and, when enabled, toggles
 * edge bits in a square bit matrix, saves each vertex's screen position and keeps the largest
 * average depth in S7. An optional scaling pass then builds a diagonal scale matrix, shifts the
 * translation by an offset computed from a midpoint, and reprojects all of the record's vertices,
 * three at a time and then singly. Afterwards FP moves to the next 44-byte record and the counter
 * at SP+88 is bumped. Control then either jumps back to func_80010A58 or clamps the depth into a
 * shared block and unwinds the 160-byte frame. func_80010D20 repeats one triangle's opening steps
 * and hands the live registers on, so both methods depend on the same register setup.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled{
    public static partial class MediEvil_td{
        /// <summary>
        /// Takes its inputs from registers and its caller's frame. S0 is the triangle count, S1 the
        /// index stream and S3 the array of 8-byte vertices. S4 is the record's first global vertex
        /// index and S6 the bit-matrix row width. T6 points at a block holding the bit-matrix
        /// pointer at +12 and the screen-position array at +8, and T7 is the mask that gets
        /// toggled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void func_80010D04(CpuContext c, IMemory m){
            PSMemory mem = (PSMemory)m;
            // S0 is tested before it is decremented, so the body runs exactly S0 times: with S0 =
            // 3 the body sees 2, 1, 0 and exits on 0. With S0 = 0 the loop is skipped and S0 wraps
            // past zero.
            c.V0 = c.S0;
            if (c.V0 == 0U){
                c.S0 = c.S0 - 1U;
            } else {
                c.S0 = c.S0 - 1U;
                c.V0 = c.V1 << 1;
                // T5 points at the 16-bit entry V1 of a fixed table and does not change inside the
                // loop, so every triangle advances S1 by the same stride.
                c.T9 = 2148401152U;
                c.T9 = c.T9 + 2868U;
                c.T5 = c.V0 + c.T9;
                while (true){
                    Interrupts.Poll(c, m);
                    // Shifting an index left by 3 turns it into a byte offset, because each vertex
                    // entry in S3 is 8 bytes and is read as two words.
                    c.A1 = mem.ReadU16(c.S1);
                    c.T2 = mem.ReadU16(c.S1 + 2U);
                    c.T1 = mem.ReadU16(c.S1 + 4U);
                    c.A0 = c.A1 << 3;
                    c.A0 = c.S3 + c.A0;
                    c.V1 = c.T2 << 3;
                    c.V1 = c.S3 + c.V1;
                    c.V0 = c.T1 << 3;
                    c.V0 = c.S3 + c.V0;
                    Gte.Write(0, mem.ReadU32(c.A0));
                    Gte.Write(1, mem.ReadU32(c.A0 + 4U));
                    Gte.Write(2, mem.ReadU32(c.V1));
                    Gte.Write(3, mem.ReadU32(c.V1 + 4U));
                    Gte.Write(4, mem.ReadU32(c.V0));
                    Gte.Write(5, mem.ReadU32(c.V0 + 4U));
                    // Nclip works on the screen positions Rtpt just produced, so it must follow
                    // Rtpt. Its register-24 result is stored through the pointer kept at SP+116.
                    Gte.Rtpt(12, false);
                    c.V0 = mem.ReadU16(c.T5);
                    c.V0 = c.V0 << 2;
                    // The table entry counts 4-byte units. An entry of 4 moves S1 on by 16 bytes,
                    // past the three indices and whatever follows them.
                    c.S1 = c.S1 + c.V0;
                    Gte.Nclip();
                    c.T8 = mem.ReadU32(c.SP + 116U);
                    mem.WriteU32(c.T8, Gte.Read(24));
                    c.V0 = mem.ReadU32(c.SP + 60U);
                    // Only a positive word at SP+60 enables edge marking, saving screen positions
                    // and depth tracking; otherwise the triangle is only projected.
                    if ((int)c.V0 <= 0){
                        c.V0 = c.S0;
                    } else {
                        c.V0 = c.S0;
                        // Adding S4 turns record-local indices into global ones, so the bit matrix
                        // and screen array are shared across records. For example, S4 = 100 and
                        // local index 5 give 105.
                        c.A1 = c.A1 + c.S4;
                        {
                            // LO = A1*S6 is the first bit of row A1 and is kept as T4. Each
                            // multiply is issued one step before its LO is read.
                            long temp = (long)(int)c.A1 * (long)(int)c.S6;
                            c.LO = (uint)temp;
                            c.HI = (uint)(temp >> 32);
                        }
                        c.T2 = c.T2 + c.S4;
                        c.T1 = c.T1 + c.S4;
                        // The matrix base is re-read from T6+12 before every toggle. The bit
                        // position is row*S6 + column; the byte is position >> 3 and the bit
                        // within it is the position minus eight times position/8. For example, row
                        // 2, S6 = 10, column 3 gives 23, which is byte 2, bit 7.
                        c.V1 = mem.ReadU32(c.T6 + 12U);
                        c.T4 = c.LO;
                        c.A0 = c.T4 + c.T2;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        // For a negative position, A2 is biased by 7 so that the division used for
                        // the bit number truncates toward zero. The byte address uses the plain
                        // arithmetic shift in both branches.
                        if ((int)c.A0 >= 0){
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7U;
                        }
                        {
                            long temp = (long)(int)c.T2 * (long)(int)c.S6;
                            c.LO = (uint)temp;
                            c.HI = (uint)(temp >> 32);
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V1 = mem.ReadU8(c.A3);
                        // XOR toggles rather than sets, so an edge shared by two triangles is
                        // flipped twice and ends cleared, while an edge used once stays set.
                        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12U);
                        // Second edge: row T2, column T1, using T3 = T2*S6 from the multiply
                        // issued earlier.
                        c.T3 = c.LO;
                        c.A0 = c.T3 + c.T1;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0){
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7U;
                        }
                        {
                            long temp = (long)(int)c.T1 * (long)(int)c.S6;
                            c.LO = (uint)temp;
                            c.HI = (uint)(temp >> 32);
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12U);
                        c.T0 = c.LO;
                        // Row T1, column A1, with T0 = T1*S6.
                        c.A0 = c.T0 + c.A1;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0){
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7U;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        // Row T2, column A1, reusing T3.
                        c.A0 = c.T3 + c.A1;
                        c.A2 = c.A0;
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12U);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0){
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7U;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        // Row T1, column T2, reusing T0.
                        c.A0 = c.T0 + c.T2;
                        c.A2 = c.A0;
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12U);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0){
                            c.T0 = c.V1 + c.V0;
                        } else {
                            c.T0 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7U;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        // Row A1, column T1, reusing T4. With the five toggles above, this covers
                        // each of the three edges in both directions, which keeps the matrix
                        // symmetric.
                        c.A0 = c.T4 + c.T1;
                        c.A3 = c.A0;
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.T0, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12U);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0){
                            c.A2 = c.V1 + c.V0;
                        } else {
                            c.A2 = c.V1 + c.V0;
                            c.A3 = c.A0 + 7U;
                        }
                        c.V0 = (uint)((int)c.A3 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V0 = c.T7 << ((int)c.V0 & 0x1F);
                        c.V1 = mem.ReadU8(c.A2);
                        // Indices times 4 address 32-bit slots in the array at T6+8. Registers 12
                        // to 14 hold the three projected points in input order, so each global
                        // vertex keeps the last screen position written for it.
                        c.A1 = c.A1 << 2;
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A2, (byte)c.V1);
                        c.V1 = c.T2 << 2;
                        c.A0 = mem.ReadU32(c.T6 + 8U);
                        c.V0 = c.T1 << 2;
                        c.A1 = c.A0 + c.A1;
                        c.V1 = c.A0 + c.V1;
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU32(c.A1, Gte.Read(12));
                        mem.WriteU32(c.V1, Gte.Read(13));
                        mem.WriteU32(c.A0, Gte.Read(14));
                        c.T8 = mem.ReadU32(c.SP + 64U);
                        // Depth tracking runs only when the word at offset 32 of the object at
                        // SP+64 is zero. Avsz3 averages the three depths and S7 keeps the signed
                        // maximum. For example, with S7 = 300 an average of 420 raises S7 to 420,
                        // while 250 leaves it at 300.
                        c.V0 = mem.ReadU32(c.T8 + 32U);
                        if (c.V0 != 0U){
                            c.V0 = c.S0;
                        } else {
                            c.V0 = c.S0;
                            Gte.Avsz3();
                            c.V0 = c.SP + 56U;
                            mem.WriteU32(c.V0, Gte.Read(7));
                            c.V1 = mem.ReadU32(c.SP + 56U);
                            c.V0 = ((int)c.V1 < (int)c.S7) ? 1U : 0U;
                            if (c.V0 != 0U){
                                c.V1 = c.S7;
                            }
                            c.S7 = c.V1;
                            c.V0 = c.S0;
                        }
                    }
                    if (c.V0 == 0U){
                        break;
                    }
                    c.S0 = c.S0 - 1U;
                }
                c.S0 = c.S0 - 1U;
            }
            // A nonzero word at SP+84 passes the rest of the record to func_80010CC4 with the
            // registers as they stand.
            c.T9 = mem.ReadU32(c.SP + 84U);
            if (c.T9 != 0U){
                func_80010CC4(c, m);
                return;
            }
            c.T8 = mem.ReadU32(c.SP + 168U);
            // Bit 3 of the flags word at SP+168 enables the scaling pass. Without it, the screen
            // positions from the triangle loop are kept.
            c.V0 = c.T8 & 8U;
            if (c.V0 == 0U){
                c.V0 = 1U;
            } else {
                c.V0 = 1U;
                c.T9 = mem.ReadU32(c.SP + 64U);
                // S0 becomes a 4.12 fixed-point scale, where 4096 means 1.0. If the halfword at
                // the object's start is 1, the scale is 1.0 plus the word at offset 44. Otherwise
                // that word is first multiplied by the register-27 result of projecting a fixed
                // vector and shifted right by 12. For example, a word of 2048 on the first path
                // gives 6144, which is 1.5.
                c.V1 = mem.ReadU16(c.T9);
                if (c.V1 != c.V0){
                    c.T8 = 2148466688U;
                    c.T8 = c.T8 - 9788U;
                    Gte.Write(0, mem.ReadU32(c.T8));
                    Gte.Write(1, mem.ReadU32(c.T8 + 4U));
                    Gte.Rtps(12, false);
                    c.V0 = c.SP + 56U;
                    mem.WriteU32(c.V0, Gte.Read(27));
                    c.T9 = mem.ReadU32(c.SP + 64U);
                    c.V0 = mem.ReadU32(c.SP + 56U);
                    c.V1 = mem.ReadU32(c.T9 + 44U);
                    {
                        long temp = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)temp;
                        c.HI = (uint)(temp >> 32);
                    }
                    c.T8 = c.LO;
                    c.V0 = c.T8 >> 12;
                    c.S0 = c.V0 + 4096U;
                } else {
                    c.T8 = 2148466688U;
                    c.V0 = mem.ReadU32(c.T9 + 44U);
                    c.S0 = c.V0 + 4096U;
                }
                // The scale is written to offsets 0, 8 and 16 of a fixed block, the diagonal of a
                // 3x3 matrix of 16-bit entries. func_800A4F4C is then called with that block in A0
                // and the pointer from offset 52 of another fixed block in A1.
                c.T9 = 528482304U;
                c.V0 = 2148466688U;
                c.A1 = mem.ReadU32(c.T9 + 52U);
                c.A0 = c.V0 + 14788U;
                mem.WriteU16(c.V0 + 14788U, (ushort)c.S0);
                mem.WriteU16(c.A0 + 8U, (ushort)c.S0);
                mem.WriteU16(c.A0 + 16U, (ushort)c.S0);
                c.RA = 2147554212U;
                MediEvil_game.func_800A4F4C(c, m);
                // Each offset component adds the 16-bit values at offsets n and n+56 of the object
                // reached through FP+8. It multiplies the sum by the scale minus 1.0, negates it
                // and shifts right by 13, which halves the sum and drops 12 fraction bits. For
                // example, a sum of 200 at scale 1.5 gives -409600 >> 13 = -50.
                c.V0 = mem.ReadU32(c.FP + 8U);
                c.A0 = mem.ReadU32(c.V0 + 8U);
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A0);
                c.V0 = (uint)(int)(short)mem.ReadU16(c.A0 + 56U);
                c.A1 = c.S0 - 4096U;
                c.V1 = c.V1 + c.V0;
                {
                    long temp = (long)(int)c.V1 * (long)(int)c.A1;
                    c.LO = (uint)temp;
                    c.HI = (uint)(temp >> 32);
                }
                c.A2 = c.A0 + 56U;
                c.V1 = c.LO;
                c.V0 = 0U - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                mem.WriteU16(c.SP + 16U, (ushort)c.V0);
                c.V0 = (uint)(int)(short)mem.ReadU16(c.A0 + 2U);
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A2 + 2U);
                c.V0 = c.V0 + c.V1;
                {
                    long temp = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)temp;
                    c.HI = (uint)(temp >> 32);
                }
                c.V1 = c.LO;
                c.V0 = 0U - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                mem.WriteU16(c.SP + 18U, (ushort)c.V0);
                c.V0 = (uint)(int)(short)mem.ReadU16(c.A0 + 4U);
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A2 + 4U);
                c.V0 = c.V0 + c.V1;
                {
                    long temp = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)temp;
                    c.HI = (uint)(temp >> 32);
                }
                c.A0 = c.S5;
                c.A1 = c.SP + 16U;
                c.A2 = c.A1;
                c.V1 = c.LO;
                c.V0 = 0U - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                // The three 16-bit offsets at SP+16 go to func_800A4588 along with S5.
                // func_800A4880 then receives them together with offset 160 of the object at
                // SP+164, and the three words at SP+24 are read back afterwards.
                c.RA = 2147554356U;
                MediEvil_game.func_800A4588(c, m);
                c.A1 = c.SP + 16U;
                c.T8 = mem.ReadU32(c.SP + 164U);
                c.A2 = c.SP + 24U;
                c.A0 = c.T8 + 160U;
                c.RA = 2147554376U;
                MediEvil_game.func_800A4880(c, m);
                // The words from SP+24 are added to words 20, 24 and 28 of the block pointed to
                // from offset 52 before that block is loaded, so the loaded translation already
                // includes the offset.
                c.T9 = 528482304U;
                c.A0 = mem.ReadU32(c.T9 + 52U);
                c.V1 = mem.ReadU32(c.SP + 24U);
                c.V0 = mem.ReadU32(c.A0 + 20U);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 20U, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 24U);
                c.V1 = mem.ReadU32(c.SP + 28U);
                c.T8 = c.T9;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 24U, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 28U);
                c.V1 = mem.ReadU32(c.SP + 32U);
                c.T8 = c.T8 + 52U;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A0 + 28U, c.V0);
                // Words 0 to 16 go into GTE control registers 0 to 4, the rotation matrix, and
                // words 20 to 28 go into registers 5 to 7, the translation. These drive the
                // reprojection below.
                c.T8 = mem.ReadU32(c.T8);
                c.T4 = mem.ReadU32(c.T8);
                c.T5 = mem.ReadU32(c.T8 + 4U);
                Gte.WriteControl(0, c.T4, 2147554460U);
                Gte.WriteControl(1, c.T5, 2147554464U);
                c.T4 = mem.ReadU32(c.T8 + 8U);
                c.T5 = mem.ReadU32(c.T8 + 12U);
                c.T6 = mem.ReadU32(c.T8 + 16U);
                Gte.WriteControl(2, c.T4, 2147554480U);
                Gte.WriteControl(3, c.T5, 2147554484U);
                Gte.WriteControl(4, c.T6, 2147554488U);
                c.T9 = c.T9 + 52U;
                c.T9 = mem.ReadU32(c.T9);
                c.T4 = mem.ReadU32(c.T9 + 20U);
                c.T5 = mem.ReadU32(c.T9 + 24U);
                Gte.WriteControl(5, c.T4, 2147554512U);
                c.T6 = mem.ReadU32(c.T9 + 28U);
                Gte.WriteControl(6, c.T5, 2147554520U);
                Gte.WriteControl(7, c.T6, 2147554524U);
                // The vertex count is the halfword at FP. The multiply with HI >> 1 yields count/3
                // for any 16-bit count. For example, a count of 7 gives two passes of three here
                // and one single vertex in the second loop.
                c.A2 = c.S3;
                c.V1 = mem.ReadU16(c.FP);
                c.V0 = 2863267840U;
                c.V0 = c.V0 | 43691U;
                {
                    ulong temp = (ulong)c.V1 * (ulong)c.V0;
                    c.LO = (uint)temp;
                    c.HI = (uint)(temp >> 32);
                }
                // Destination slots start at the pointer stored at offset 8 of a fixed block,
                // indexed by the word at offset 0 plus S4. A0, V1 and A1 start 12, 8 and 4 bytes
                // early because each pass adds 12 before writing.
                c.V0 = 2147614720U;
                c.A0 = c.V0 - 9632U;
                c.V1 = mem.ReadU32(c.V0 - 9632U);
                c.V0 = mem.ReadU32(c.A0 + 8U);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.S4 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0 - 12U;
                c.V1 = c.V0 - 8U;
                c.A1 = c.V0 - 4U;
                c.A3 = c.HI;
                c.V0 = c.A3 >> 1;
                c.S0 = c.V0 & 65535U;
                while (true){
                    c.V0 = c.S0;
                    if (c.V0 == 0U){
                        break;
                    }
                    c.S0 = c.S0 - 1U;
                    Interrupts.Poll(c, m);
                    Gte.Write(0, mem.ReadU32(c.A2));
                    Gte.Write(1, mem.ReadU32(c.A2 + 4U));
                    Gte.Write(2, mem.ReadU32(c.A2 + 8U));
                    Gte.Write(3, mem.ReadU32(c.A2 + 12U));
                    Gte.Write(4, mem.ReadU32(c.A2 + 16U));
                    Gte.Write(5, mem.ReadU32(c.A2 + 20U));
                    Gte.Rtpt(12, false);
                    // Each pass consumes three 8-byte vertices (24 bytes) and writes three
                    // consecutive 32-bit screen positions.
                    c.A0 = c.A0 + 12U;
                    c.V1 = c.V1 + 12U;
                    c.A1 = c.A1 + 12U;
                    c.A2 = c.A2 + 24U;
                    mem.WriteU32(c.A0, Gte.Read(12));
                    mem.WriteU32(c.V1, Gte.Read(13));
                    mem.WriteU32(c.A1, Gte.Read(14));
                }
                c.S0 = c.S0 - 1U;
                c.A0 = mem.ReadU16(c.FP);
                c.V0 = 2863267840U;
                c.V0 = c.V0 | 43691U;
                {
                    ulong temp = (ulong)c.A0 * (ulong)c.V0;
                    c.LO = (uint)temp;
                    c.HI = (uint)(temp >> 32);
                }
                c.T8 = c.HI;
                // The remainder is count minus three times count/3, so it is always 0 to 2.
                c.V1 = c.T8 >> 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.A0 - c.V0;
                c.S0 = c.A0 & 65535U;
                while (true){
                    c.V0 = c.S0;
                    if (c.V0 == 0U){
                        break;
                    }
                    c.S0 = c.S0 - 1U;
                    Interrupts.Poll(c, m);
                    Gte.Write(0, mem.ReadU32(c.A2));
                    Gte.Write(1, mem.ReadU32(c.A2 + 4U));
                    Gte.Rtps(12, false);
                    // Single vertices follow straight after the last triple, because A1 already
                    // points at the last slot written.
                    c.A1 = c.A1 + 4U;
                    c.A2 = c.A2 + 8U;
                    mem.WriteU32(c.A1, Gte.Read(14));
                }
                c.S0 = c.S0 - 1U;
            }
            // If bit 15 of the halfword at offset 2 of the object at SP+64 and bit 4 of the
            // halfword at offset 10 of the object at SP+72 are both set, the word at SP+92
            // advances by 32.
            c.T9 = mem.ReadU32(c.SP + 64U);
            c.V0 = mem.ReadU16(c.T9 + 2U);
            c.V0 = c.V0 & 32768U;
            if (c.V0 != 0U){
                c.T8 = mem.ReadU32(c.SP + 72U);
                c.V0 = mem.ReadU16(c.T8 + 10U);
                c.V0 = c.V0 & 16U;
                if (c.V0 != 0U){
                    c.T9 = mem.ReadU32(c.SP + 92U);
                    c.T9 = c.T9 + 32U;
                    mem.WriteU32(c.SP + 92U, c.T9);
                }
            }
            // The vertex count is read before FP moves on 44 bytes. It is then added to S4 on both
            // paths, so the next record's indices land after this record's vertices.
            c.V1 = mem.ReadU16(c.FP);
            c.FP = c.FP + 44U;
            c.T8 = mem.ReadU32(c.SP + 88U);
            c.T9 = mem.ReadU32(c.SP + 80U);
            c.T8 = c.T8 + 1U;
            mem.WriteU32(c.SP + 88U, c.T8);
            // The counter at SP+88 is stored after incrementing. While it stays below the word at
            // offset 12 of the object at SP+80, control returns to func_80010A58 for the next
            // record.
            c.V0 = mem.ReadU32(c.T9 + 12U);
            c.V0 = (c.T8 < c.V0) ? 1U : 0U;
            if (c.V0 != 0U){
                c.S4 = c.S4 + c.V1;
                func_80010A58(c, m);
                return;
            }
            c.S4 = c.S4 + c.V1;
            // Only a zero word at SP+100 stores the depth. S7 is shifted right by the halfword at
            // offset 140 of the shared block and capped at the halfword at offset 142 minus 1. The
            // smaller signed value goes to offset 16 of the block that supplied the destination
            // slots. For example, S7 = 5000 with a shift of 4 gives 312, which is capped to 255 by
            // a limit of 256.
            c.T8 = mem.ReadU32(c.SP + 100U);
            if (c.T8 != 0U){
                c.V0 = 528482304U;
            } else {
                c.V0 = 528482304U;
                c.V0 = mem.ReadU16(c.V0 + 142U);
                c.V1 = 2147614720U;
                c.A1 = c.V0 - 1U;
                c.V0 = 528482304U;
                c.V0 = mem.ReadU16(c.V0 + 140U);
                c.V1 = c.V1 - 9632U;
                c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 0x1F));
                c.V0 = ((int)c.A0 < (int)c.A1) ? 1U : 0U;
                if (c.V0 == 0U){
                    mem.WriteU32(c.V1 + 16U, c.A0);
                } else {
                    mem.WriteU32(c.V1 + 16U, c.A0);
                    c.A1 = c.A0;
                }
                mem.WriteU32(c.V1 + 16U, c.A1);
            }
            // This epilogue runs only on the path that jumps to neither func_80010A58 nor
            // func_80010CC4.
            c.RA = mem.ReadU32(c.SP + 156U);
            c.FP = mem.ReadU32(c.SP + 152U);
            c.S7 = mem.ReadU32(c.SP + 148U);
            c.S6 = mem.ReadU32(c.SP + 144U);
            c.S5 = mem.ReadU32(c.SP + 140U);
            c.S4 = mem.ReadU32(c.SP + 136U);
            c.S3 = mem.ReadU32(c.SP + 132U);
            c.S2 = mem.ReadU32(c.SP + 128U);
            c.S1 = mem.ReadU32(c.SP + 124U);
            c.S0 = mem.ReadU32(c.SP + 120U);
            c.SP = c.SP + 160U;
        }
        /// <summary>
        /// Repeats the start of one loop iteration from func_80010D04 without the interrupt poll:
        /// projection, stride step, winding store and, when SP+60 is positive, the first row
        /// product and first bit position. It then hands the live registers to Dispatcher.Call,
        /// whose target depends on the SP+60 test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void func_80010D20(CpuContext c, IMemory m){
            PSMemory mem = (PSMemory)m;
            c.A1 = mem.ReadU16(c.S1);
            c.T2 = mem.ReadU16(c.S1 + 2U);
            c.T1 = mem.ReadU16(c.S1 + 4U);
            c.A0 = c.A1 << 3;
            c.A0 = c.S3 + c.A0;
            c.V1 = c.T2 << 3;
            c.V1 = c.S3 + c.V1;
            c.V0 = c.T1 << 3;
            c.V0 = c.S3 + c.V0;
            Gte.Write(0, mem.ReadU32(c.A0));
            Gte.Write(1, mem.ReadU32(c.A0 + 4U));
            Gte.Write(2, mem.ReadU32(c.V1));
            Gte.Write(3, mem.ReadU32(c.V1 + 4U));
            Gte.Write(4, mem.ReadU32(c.V0));
            Gte.Write(5, mem.ReadU32(c.V0 + 4U));
            Gte.Rtpt(12, false);
            // T5, S1, S3, S4, S6 and T6 must already hold the same meanings they have in
            // func_80010D04's loop.
            c.V0 = mem.ReadU16(c.T5);
            c.V0 = c.V0 << 2;
            c.S1 = c.S1 + c.V0;
            Gte.Nclip();
            c.T8 = mem.ReadU32(c.SP + 116U);
            mem.WriteU32(c.T8, Gte.Read(24));
            c.V0 = mem.ReadU32(c.SP + 60U);
            // A non-positive SP+60 skips all marking, as in the loop above, and dispatches at
            // once.
            if ((int)c.V0 <= 0){
                c.V0 = c.S0;
                Dispatcher.Call(c, m, 2147553160U);
                return;
            }
            c.V0 = c.S0;
            c.A1 = c.A1 + c.S4;
            {
                long temp = (long)(int)c.A1 * (long)(int)c.S6;
                c.LO = (uint)temp;
                c.HI = (uint)(temp >> 32);
            }
            c.T2 = c.T2 + c.S4;
            c.T1 = c.T1 + c.S4;
            c.V1 = mem.ReadU32(c.T6 + 12U);
            c.T4 = c.LO;
            c.A0 = c.T4 + c.T2;
            c.A2 = c.A0;
            c.V0 = (uint)((int)c.A0 >> 3);
            if ((int)c.A0 >= 0){
                c.A3 = c.V1 + c.V0;
            } else {
                c.A3 = c.V1 + c.V0;
                c.A2 = c.A0 + 7U;
            }
            {
                // At dispatch, LO holds T2*S6 for the second edge, A3 the first toggle's byte
                // address and A2 its possibly biased position.
                long temp = (long)(int)c.T2 * (long)(int)c.S6;
                c.LO = (uint)temp;
                c.HI = (uint)(temp >> 32);
            }
            c.V0 = (uint)((int)c.A2 >> 3);
            Dispatcher.Call(c, m, 2147552728U);
        }
    }
}
