/*
 * Writes screen-space primitive records for one object into a buffer whose next free address is
 * the word at 528482304+16, and only runs while that address is below a limit read from a word
 * table. It calls func_800A4E3C and func_800A4880 with the block at the word 528482304+52 as their
 * third argument, then loads that block's first eight words into GTE control registers and
 * projects eight points of the object passed in A0. Two of those points, picked by bytes of the
 * object, seed one 40-byte record that is sized by depth. Six 52-byte records follow, each joining
 * two edge points with points pushed out perpendicular to the edge. Each record is pushed onto a
 * chain whose head is picked by its depth, and the advanced free address is stored back at +16 at
 * the end.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800289A0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The 176-byte frame holds the saved RA, FP and S0–S7 at SP+136..172. SP+16 and SP+24
            // hold the previous and current offset points, SP+32 a centre, SP+40 a vector and
            // SP+48..111 the eight projected points. SP+112 holds a depth, and SP+120..132 hold
            // registers spilled around calls.
            c.SP = c.SP - 176u;
            c.V0 = 2148466688u;
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 - 8708u;
            mem.WriteU32(c.SP + 172u, c.RA);
            mem.WriteU32(c.SP + 168u, c.FP);
            mem.WriteU32(c.SP + 164u, c.S7);
            mem.WriteU32(c.SP + 160u, c.S6);
            mem.WriteU32(c.SP + 156u, c.S5);
            mem.WriteU32(c.SP + 152u, c.S4);
            mem.WriteU32(c.SP + 148u, c.S3);
            mem.WriteU32(c.SP + 144u, c.S2);
            mem.WriteU32(c.SP + 140u, c.S1);
            mem.WriteU32(c.SP + 136u, c.S0);
            // Index the 4-byte word table at 2148466688−8708 by the word at 528482304+4; for
            // example, index 3 reads the entry 12 bytes in.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 16u);
            c.V1 = mem.ReadU32(c.V1 + 0u);
            // The unsigned test passes only when the free address at +16 is strictly below that
            // table entry; otherwise nothing is written and only the register restore runs.
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            // T0 keeps the object pointer from A0, because A0 is reused for call arguments; it is
            // spilled to SP+128 around each call and reloaded after.
            c.T0 = c.A0;
            if (c.V0 != 0u) {
                c.A1 = 2148466688u;
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 52u);
                c.A0 = 528482304u;
                c.A0 = mem.ReadU32(c.A0 + 8u);
                c.A1 = c.A1 + 14756u;
                c.At = 528482304u;
                // This address is stored at +56 before the call, and A3 is reloaded from +56
                // afterwards, so the vector below is read relative to it.
                mem.WriteU32(c.At + 56u, c.A1);
                mem.WriteU32(c.SP + 128u, c.T0);
                c.A0 = c.A0 + 160u;
                c.RA = 0x80028A2Cu;
                // The call gets A0 = (word at +8) + 160, A1 = 2148466688+14756 and A2 = the word
                // at +52.
                func_800A4E3C(c, m);
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 8u);
                c.A3 = 528482304u;
                c.A3 = mem.ReadU32(c.A3 + 56u);
                // Each component of the short vector at SP+40 is a halfword at (word +56)+20/24/28
                // minus a halfword at (word at (word +8)+124)+116/120/124. The result is kept as
                // 16 bits, so a difference below zero wraps.
                c.V1 = mem.ReadU32(c.A2 + 124u);
                c.V0 = mem.ReadU16(c.A3 + 20u);
                c.V1 = mem.ReadU16(c.V1 + 116u);
                c.A1 = c.SP + 40u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A2 + 124u);
                c.V0 = mem.ReadU16(c.A3 + 24u);
                c.V1 = mem.ReadU16(c.V1 + 120u);
                c.A0 = c.A2 + 160u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.A2 + 124u);
                c.V0 = mem.ReadU16(c.A3 + 28u);
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 52u);
                c.V1 = mem.ReadU16(c.V1 + 124u);
                c.A2 = c.A2 + 20u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 44u, (ushort)c.V0);
                c.RA = 0x80028A90u;
                // A0 is the same +160 block, A1 is the vector at SP+40 and A2 is (word +52)+20.
                func_800A4880(c, m);
                c.T7 = 528482304u;
                c.T7 = mem.ReadU32(c.T7 + 52u);
                // The eight consecutive words go to GTE control registers 0–7, the rotation matrix
                // (0–4) and translation (5–7) that RTPS applies to every vertex below. They must
                // be loaded before the projection loop.
                c.T4 = mem.ReadU32(c.T7 + 0u);
                c.T5 = mem.ReadU32(c.T7 + 4u);
                Gte.WriteControl(0, c.T4, 0x80028AA4u);
                Gte.WriteControl(1, c.T5, 0x80028AA8u);
                c.T4 = mem.ReadU32(c.T7 + 8u);
                c.T5 = mem.ReadU32(c.T7 + 12u);
                c.T6 = mem.ReadU32(c.T7 + 16u);
                Gte.WriteControl(2, c.T4, 0x80028AB8u);
                Gte.WriteControl(3, c.T5, 0x80028ABCu);
                Gte.WriteControl(4, c.T6, 0x80028AC0u);
                c.T4 = mem.ReadU32(c.T7 + 20u);
                c.T5 = mem.ReadU32(c.T7 + 24u);
                Gte.WriteControl(5, c.T4, 0x80028ACCu);
                c.T6 = mem.ReadU32(c.T7 + 28u);
                Gte.WriteControl(6, c.T5, 0x80028AD4u);
                Gte.WriteControl(7, c.T6, 0x80028AD8u);
                // Loop setup: S5 counts points, A0 walks the output from SP+48 in 8-byte steps, A1
                // is the source offset starting at 68, A2 is the depth slot SP+112, and A3 = 1 is
                // the replacement depth.
                c.S5 = 0u;
                c.A2 = c.SP + 112u;
                c.A3 = 1u;
                c.A0 = c.SP + 48u;
                c.A1 = 68u;
                c.T0 = mem.ReadU32(c.SP + 128u);
                // S6 = 2148335616+18804 + 4 × byte T0+9, so the entries are 4 bytes wide. Only
                // bytes 0–2 of the chosen entry are read later, as per-channel multipliers. For
                // example, byte 5 selects offset 20.
                c.V0 = 2148335616u;
                c.V1 = mem.ReadU8(c.T0 + 9u);
                c.V0 = c.V0 + 18804u;
                c.V1 = c.V1 << 2;
                c.S6 = c.V1 + c.V0;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each pass loads the two words at T0+68+8i into GTE data registers 0 and 1
                    // (VXY0, VZ0) and runs RTPS. The packed screen x/y from register 14 goes to
                    // SP+48+8i, and the depth from register 19 lands at SP+112, with its low half
                    // copied to +4 of that point.
                    c.V0 = c.T0 + c.A1;
                    uint t0tmp = mem.ReadU32(c.V0); Gte.Write(0, t0tmp);
                    uint t1tmp = mem.ReadU32(c.V0 + 4); Gte.Write(1, t1tmp);
                    Gte.Rtps(12, false);
                    uint gtemp14 = Gte.Read(14); mem.WriteU32(c.A0 + 0u, gtemp14);
                    uint gtemp19 = Gte.Read(19); mem.WriteU32(c.A2 + 0u, gtemp19);
                    c.V0 = mem.ReadU16(c.SP + 112u);
                    mem.WriteU16(c.A0 + 4u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    // A depth of 0 is stored as 1, so every projected point has a nonzero depth,
                    // and each later division by a point's depth has a nonzero divisor.
                    if (c.V0 == 0u) {
                        mem.WriteU16(c.A0 + 4u, (ushort)c.A3);
                    }
                    c.A0 = c.A0 + 8u;
                    c.S5 = c.S5 + 1u;
                    // The signed compare ends the loop after i = 7, so exactly eight points are
                    // projected, read from T0+68 through T0+127.
                    c.V0 = ((int)c.S5 < (int)8) ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.A1 = c.A1 + 8u;
                }
                c.A1 = c.A1 + 8u;
                c.V1 = c.SP + 48u;
                // FP and S7 are point indices taken from bytes T0+10 and T0+11. Points are 8 bytes
                // apart, so S2 = SP+48+8×FP and S1 = SP+48+8×S7; for example, index 3 gives SP+72.
                c.FP = mem.ReadU8(c.T0 + 10u);
                c.S7 = mem.ReadU8(c.T0 + 11u);
                c.V0 = c.FP << 3;
                c.S2 = c.V1 + c.V0;
                c.V0 = c.S7 << 3;
                c.S1 = c.V1 + c.V0;
                // SP+24..28 becomes (S2.y−S1.y, S1.x−S2.x, 0). This is the edge from S2 to S1
                // turned by 90 degrees, giving a direction perpendicular to that edge.
                c.V0 = mem.ReadU16(c.S2 + 2u);
                c.V1 = mem.ReadU16(c.S1 + 2u);
                c.A0 = c.SP + 24u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S1 + 0u);
                c.V1 = mem.ReadU16(c.S2 + 0u);
                c.A1 = c.A0;
                mem.WriteU16(c.SP + 28u, (ushort)0);
                mem.WriteU32(c.SP + 128u, c.T0);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                c.RA = 0x80028BA8u;
                // func_800A4BCC gets SP+24 in both A0 and A1, and the lines after read SP+24 and
                // SP+26 back as its result.
                func_800A4BCC(c, m);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 24u);
                // The shift/add chain computes x × 14000 (31x, 124x, 125x, 875x, then 14000x), and
                // the arithmetic shift by 12 divides by 4096. For example, x = 100 gives 1,400,000
                // >> 12 = 341, and dividing by a depth of 50 gives an offset of 6.
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 << 3;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 4;
                c.V0 = mem.ReadU16(c.S2 + 4u);
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (c.V0 != 0) {
                    // The INT_MIN / −1 case is set by hand (LO = INT_MIN, HI = 0) because C# would
                    // throw on that signed division.
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.V0 = mem.ReadU16(c.S2 + 0u);
                c.A0 = (uint)(short)mem.ReadU16(c.SP + 26u);
                // T2 = S2.x plus the depth-scaled x offset; it overwrites the vector's x at SP+24,
                // and the y component was already read at SP+26.
                c.T2 = c.V0 + c.V1;
                c.V0 = c.A0 << 5;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V0 << 3;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 4;
                mem.WriteU16(c.SP + 24u, (ushort)c.T2);
                c.V0 = mem.ReadU16(c.S2 + 4u);
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.A3 = 528482304u;
                c.A3 = mem.ReadU32(c.A3 + 16u);
                c.V0 = mem.ReadU16(c.S2 + 2u);
                c.T0 = mem.ReadU32(c.SP + 128u);
                c.T1 = c.V0 + c.V1;
                // SP+24..28 now holds (offset x, offset y, S2.z): a point displaced from S2
                // perpendicular to the edge, by an amount that shrinks as depth grows.
                mem.WriteU16(c.SP + 26u, (ushort)c.T1);
                c.V0 = mem.ReadU16(c.S2 + 4u);
                // S3 is a record reached through (word at GP+1984)+17540. Bytes 2 and 3 size the
                // quad, words 4 and 8 and halfwords 12 and 14 are copied into it, and halfword 10
                // masked with 415 and OR'd with 32 becomes T3.
                c.V1 = mem.ReadU32(c.GP + 1984);
                mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S2 + 4u);
                c.S3 = mem.ReadU32(c.V1 + 17540);
                c.V0 = c.V0 << 16;
                // A1 is S2's depth sign-extended, but the compare against halfword +142 is
                // unsigned, so a negative depth becomes huge and fails. Only depths in [4, that
                // halfword) produce the quad.
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V1 = mem.ReadU16(c.S3 + 10u);
                c.V0 = 528482304u;
                c.V0 = mem.ReadU16(c.V0 + 142u);
                mem.WriteU32(c.SP + 112u, c.A1);
                c.V1 = c.V1 & 415u;
                c.V0 = (c.A1 < c.V0) ? 1u : 0u;
                c.T3 = c.V1 | 32u;
                if (c.V0 != 0u) {
                    c.V0 = (c.A1 < 4u) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.S4 = c.A3;
                        // The half-width is A2 = (byte S3+2 + 2) × 384 / depth, unsigned. For
                        // example, byte 6 at depth 64 gives 8 × 384 / 64 = 48.
                        c.V1 = mem.ReadU8(c.S3 + 2u);
                        c.V1 = c.V1 + 2u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 7;
                        if (c.A1 != 0u) {
                            c.LO = c.V0 / c.A1;
                            c.HI = c.V0 % c.A1;
                        }
                        c.V0 = c.LO;
                        c.A2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // The quad is built only if the half-width, read as signed 16-bit, is
                        // below 96. A half-width of 48 passes, while the same record at depth 32
                        // gives 96 and is skipped.
                        c.V0 = ((int)c.V0 < (int)96) ? 1u : 0u;
                        c.V1 = c.T2 << 16;
                        if (c.V0 != 0u) {
                            // The half-height is A0 = byte S3+3 × 384 / depth, again by unsigned
                            // division.
                            c.V0 = mem.ReadU8(c.S3 + 3u);
                            c.A0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 7;
                            if (c.A1 != 0u) {
                                c.LO = c.A0 / c.A1;
                                c.HI = c.A0 % c.A1;
                            }
                            c.A0 = c.LO;
                            // The centre at SP+32/34 is the signed average of S2 and the offset
                            // point. For example, x values 100 and 110 give 105.
                            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            c.V1 = c.T1 << 16;
                            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                            c.V0 = mem.ReadU16(c.S2 + 2u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                            // Byte T0+148+FP is multiplied by 8 and masked with 248, so only its
                            // low 5 bits pick one of 32 eight-byte entries at 2148401152−11048.
                            // That entry's word, shifted right by 9 (arithmetic) plus 128, becomes
                            // V1.
                            c.V0 = mem.ReadU8(c.T0 + 10u);
                            c.V1 = 2148401152u;
                            c.V0 = c.T0 + c.V0;
                            c.V0 = mem.ReadU8(c.V0 + 148u);
                            c.V1 = c.V1 - 11048u;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 & 248u;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = mem.ReadU32(c.V0 + 0u);
                            c.A1 = (uint)(short)mem.ReadU16(c.T0 + 0u);
                            c.V0 = (uint)((int)c.V0 >> 9);
                            c.V1 = c.V0 + 128u;
                            // A1 is the signed short at T0+0. Below 30 the factor is (V1 × A1) >>
                            // 6; from 30 up it is (V1 × 15) >> 5, which equals the value at A1 =
                            // 30, so the factor ramps up and then stays flat. For example, with V1
                            // = 256, A1 = 10 gives 40 and any A1 ≥ 30 gives 120.
                            c.V0 = ((int)c.A1 < (int)30) ? 1u : 0u;
                            if (c.V0 != 0u) {
                                long mtmp0 = (long)(int)c.V1 * (long)(int)c.A1;
                                c.LO = (uint)mtmp0;
                                c.HI = (uint)(mtmp0 >> 32);
                                c.T7 = c.LO;
                                c.V0 = c.T7 >> 6;
                            } else {
                                long mtmp1 = (long)(int)c.V1 * (long)(int)c.A1;
                                c.LO = (uint)mtmp1;
                                c.HI = (uint)(mtmp1 >> 32);
                                c.V0 = c.V1 << 4;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 >> 5;
                            }
                            // The factor is reduced to its sign-extended low 16 bits before it
                            // scales the colour channels.
                            c.V1 = c.V0 << 16;
                            c.V0 = mem.ReadU8(c.S6 + 0u);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            // Each channel byte at A3+4..6 = (S6 byte k × factor) >> 8, truncated
                            // to 8 bits. For example, 200 × 120 >> 8 = 93.
                            long mtmp2 = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)mtmp2;
                            c.HI = (uint)(mtmp2 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 8);
                            mem.WriteU8(c.A3 + 4u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.S6 + 1u);
                            long mtmp3 = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)mtmp3;
                            c.HI = (uint)(mtmp3 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 8);
                            mem.WriteU8(c.A3 + 5u, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.S6 + 2u);
                            long mtmp4 = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)mtmp4;
                            c.HI = (uint)(mtmp4 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 8);
                            mem.WriteU8(c.A3 + 6u, (byte)c.V0);
                            // Type byte T0+6 equal to 9 adds 2 × halfword T0+2 to both half-sizes.
                            // Type 0 instead adds 2 × (halfword at 2148335616+18852 − halfword
                            // T0+2); the table index is the type byte, so this is the first entry.
                            // Any other type leaves the sizes unchanged.
                            c.V1 = mem.ReadU8(c.T0 + 6u);
                            c.V0 = 9u;
                            if (c.V1 == c.V0) {
                                c.V0 = mem.ReadU16(c.T0 + 2u);
                                c.V0 = c.V0 << 1;
                                c.A2 = c.A2 + c.V0;
                                c.A0 = c.A0 + c.V0;
                            } else if (c.V1 != 0) {
                                c.V1 = 2148335616u;
                            } else {
                                c.V1 = 2148335616u;
                                c.V0 = mem.ReadU8(c.T0 + 6u);
                                c.V1 = c.V1 + 18852;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = mem.ReadU16(c.V0 + 0u);
                                c.V1 = mem.ReadU16(c.T0 + 2u);
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 1;
                                c.A2 = c.A2 + c.V0;
                                c.A0 = c.A0 + c.V0;
                            }
                            // The four corners are (cx−w, cy−h) at +8/+10, (cx+w, cy−h) at
                            // +16/+18, (cx−w, cy+h) at +24/+26 and (cx+w, cy+h) at +32/+34, each
                            // stored as 16 bits.
                            c.V0 = mem.ReadU16(c.SP + 32u);
                            c.V0 = c.V0 - c.A2;
                            mem.WriteU16(c.A3 + 8u, (ushort)c.V0);
                            mem.WriteU16(c.A3 + 24u, (ushort)c.V0);
                            c.V0 = mem.ReadU16(c.SP + 32u);
                            c.V0 = c.V0 + c.A2;
                            mem.WriteU16(c.A3 + 16u, (ushort)c.V0);
                            mem.WriteU16(c.A3 + 32u, (ushort)c.V0);
                            c.V0 = mem.ReadU16(c.SP + 34u);
                            c.V0 = c.V0 - c.A0;
                            mem.WriteU16(c.A3 + 10u, (ushort)c.V0);
                            mem.WriteU16(c.A3 + 18u, (ushort)c.V0);
                            c.V1 = mem.ReadU16(c.SP + 34u);
                            c.V0 = 9u;
                            // Byte +3 is set to 9 and byte +7 to 46. The low 24 bits of word 0 are
                            // filled by the chain link below, and its top byte is kept.
                            mem.WriteU8(c.A3 + 3u, (byte)c.V0);
                            c.V0 = 46u;
                            mem.WriteU8(c.A3 + 7u, (byte)c.V0);
                            c.V1 = c.V1 + c.A0;
                            mem.WriteU16(c.A3 + 34u, (ushort)c.V1);
                            mem.WriteU16(c.A3 + 26u, (ushort)c.V1);
                            // Words S3+4 and S3+8 go to +12 and +20, halfwords S3+12 and S3+14 go
                            // to +28 and +36, and T3 goes to +22.
                            c.V0 = mem.ReadU32(c.S3 + 4u);
                            c.V1 = mem.ReadU32(c.A3 + 0u);
                            mem.WriteU32(c.A3 + 12u, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 8u);
                            c.A1 = 16711680u;
                            mem.WriteU32(c.A3 + 20u, c.V0);
                            c.V0 = mem.ReadU16(c.S3 + 12u);
                            c.A1 = c.A1 | 65535u;
                            mem.WriteU16(c.A3 + 28u, (ushort)c.V0);
                            c.V0 = mem.ReadU16(c.S3 + 14u);
                            c.A2 = 4278190080u;
                            mem.WriteU16(c.A3 + 22u, (ushort)c.T3);
                            mem.WriteU16(c.A3 + 36u, (ushort)c.V0);
                            // The chain head is the word at (word at +156) + 4 × depth. The
                            // record's word 0 keeps its top byte and takes the head's low 24 bits,
                            // then the head keeps its top byte and takes the record's low 24 bits.
                            // This pushes the record at the front, so a later record at the same
                            // depth comes before an earlier one.
                            c.A0 = mem.ReadU32(c.SP + 112u);
                            c.V0 = 528482304u;
                            c.V0 = mem.ReadU32(c.V0 + 156u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = mem.ReadU32(c.A0 + 0u);
                            c.V1 = c.V1 & c.A2;
                            c.V0 = c.V0 & c.A1;
                            c.V1 = c.V1 | c.V0;
                            c.A1 = c.A3 & c.A1;
                            mem.WriteU32(c.A3 + 0u, c.V1);
                            c.V0 = mem.ReadU32(c.A0 + 0u);
                            // The 40-byte advance happens only when the quad is written; a skipped
                            // quad uses no buffer space.
                            c.A3 = c.A3 + 40u;
                            c.V0 = c.V0 & c.A2;
                            c.V0 = c.V0 | c.A1;
                            mem.WriteU32(c.A0 + 0u, c.V0);
                        }
                    }
                }
                // S4 is the next free address: just past the quad if it was written, otherwise
                // still the value read from +16. S0 = S4+26, so an offset such as S0−18 is S4+8.
                c.S4 = c.A3;
                c.S5 = 0u;
                c.A2 = 16711680u;
                c.V0 = mem.ReadU32(c.GP + 1984);
                c.A2 = c.A2 | 65535u;
                // The second template, S3, comes from (word at GP+1984)+4228, and its T3 is
                // (halfword 10 & 415) OR 96.
                c.S3 = mem.ReadU32(c.V0 + 4228);
                c.A3 = 4278190080u;
                c.V0 = mem.ReadU16(c.S3 + 10u);
                c.S0 = c.S4 + 26u;
                c.V0 = c.V0 & 415u;
                c.T3 = c.V0 | 96u;
                // This loop runs six times, each pass sharing one side with the previous pass
                // through the saved offset point.
                do {
                    Interrupts.Poll(c, m);
                    // The previous offset point (SP+24..29) is copied to SP+16..21 before it is
                    // recomputed, so each record spans the old and the new offset points.
                    c.V0 = mem.ReadU32(c.SP + 24u);
                    c.V1 = mem.ReadU16(c.SP + 28u);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                    c.V0 = mem.ReadU16(c.S2 + 2u);
                    c.V1 = mem.ReadU16(c.S1 + 2u);
                    c.A0 = c.SP + 24u;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 0u);
                    c.V1 = mem.ReadU16(c.S2 + 0u);
                    c.A1 = c.A0;
                    mem.WriteU16(c.SP + 28u, (ushort)0);
                    // A2, A3, T0 and T3 are spilled to SP+120..132 and reloaded after
                    // func_800A4BCC, so their masks, object pointer and flags survive the call.
                    mem.WriteU32(c.SP + 120u, c.A2);
                    mem.WriteU32(c.SP + 124u, c.A3);
                    mem.WriteU32(c.SP + 128u, c.T0);
                    mem.WriteU32(c.SP + 132u, c.T3);
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                    c.RA = 0x80028F50u;
                    func_800A4BCC(c, m);
                    // The same 14000/4096 scaling is applied, but the offset is divided by S1's
                    // depth and added to S1. This gives the new offset point at SP+24..28 with z =
                    // S1.z.
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 24u);
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 << 3;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 << 4;
                    c.V0 = mem.ReadU16(c.S1 + 4u);
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.V0 != 0) {
                        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    c.V0 = mem.ReadU16(c.S1 + 0u);
                    c.A0 = (uint)(short)mem.ReadU16(c.SP + 26u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                    c.V0 = c.A0 << 5;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V0 << 3;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 << 4;
                    c.V0 = mem.ReadU16(c.S1 + 4u);
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.V0 != 0) {
                        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    c.A2 = mem.ReadU32(c.SP + 120u);
                    c.A3 = mem.ReadU32(c.SP + 124u);
                    c.T0 = mem.ReadU32(c.SP + 128u);
                    c.V0 = mem.ReadU16(c.S1 + 2u);
                    c.T3 = mem.ReadU32(c.SP + 132u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 4u);
                    mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                    // The record's depth is the signed average (S2.z + S1.z) >> 1, kept at SP+112
                    // for the chain index; for example, 40 and 60 give 50. It must fall in the
                    // same [4, halfword +142) range used for the quad.
                    c.V1 = mem.ReadU16(c.S2 + 4u);
                    c.V0 = mem.ReadU16(c.S1 + 4u);
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = 528482304u;
                    c.V0 = mem.ReadU16(c.V0 + 142u);
                    c.V1 = (uint)((int)c.V1 >> 1);
                    c.V0 = (c.V1 < c.V0) ? 1u : 0u;
                    mem.WriteU32(c.SP + 112u, c.V1);
                    if (c.V0 != 0u) {
                        c.V0 = (c.V1 < 4u) ? 1u : 0u;
                        c.A0 = c.FP << 1;
                        if (c.V0 == 0u) {
                            // The record's vertices sit 12 bytes apart with xy at +8, +20, +32 and
                            // +44: S2, S1, the previous offset point and the new offset point.
                            c.V0 = mem.ReadU32(c.S2 + 0u);
                            mem.WriteU32(c.S0 - 18u, c.V0);
                            c.V0 = mem.ReadU32(c.S1 + 0u);
                            mem.WriteU32(c.S0 - 6u, c.V0);
                            c.V0 = mem.ReadU32(c.SP + 16u);
                            mem.WriteU32(c.S0 + 6u, c.V0);
                            c.V0 = mem.ReadU32(c.SP + 24u);
                            c.A0 = c.T0 + c.A0;
                            mem.WriteU32(c.S0 + 18u, c.V0);
                            // The colours at +4..6 and +28..30 are (S6 byte k × signed short at
                            // T0+132+2×FP) >> 5, and those at +16..18 and +40..42 use T0+132+2×S7.
                            // For example, 200 × 64 >> 5 = 400, which is stored as the byte 144.
                            c.V1 = mem.ReadU8(c.S6 + 0u);
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
                            long mtmp5 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mtmp5;
                            c.HI = (uint)(mtmp5 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 5);
                            mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                            mem.WriteU8(c.S0 - 22u, (byte)c.V0);
                            c.V1 = mem.ReadU8(c.S6 + 1u);
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
                            long mtmp6 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mtmp6;
                            c.HI = (uint)(mtmp6 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 5);
                            mem.WriteU8(c.S0 + 3u, (byte)c.V0);
                            mem.WriteU8(c.S0 - 21u, (byte)c.V0);
                            c.V1 = mem.ReadU8(c.S6 + 2u);
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
                            long mtmp7 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mtmp7;
                            c.HI = (uint)(mtmp7 >> 32);
                            c.A0 = c.S7 << 1;
                            c.A0 = c.T0 + c.A0;
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 5);
                            mem.WriteU8(c.S0 + 4u, (byte)c.V0);
                            mem.WriteU8(c.S0 - 20u, (byte)c.V0);
                            c.V1 = mem.ReadU8(c.S6 + 0u);
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
                            long mtmp8 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mtmp8;
                            c.HI = (uint)(mtmp8 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 5);
                            mem.WriteU8(c.S0 + 14u, (byte)c.V0);
                            mem.WriteU8(c.S0 - 10u, (byte)c.V0);
                            c.V1 = mem.ReadU8(c.S6 + 1u);
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
                            long mtmp9 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mtmp9;
                            c.HI = (uint)(mtmp9 >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 5);
                            mem.WriteU8(c.S0 + 15u, (byte)c.V0);
                            mem.WriteU8(c.S0 - 9u, (byte)c.V0);
                            c.V1 = mem.ReadU8(c.S6 + 2u);
                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
                            long mtmp10 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mtmp10;
                            c.HI = (uint)(mtmp10 >> 32);
                            c.V0 = 12u;
                            // Byte +3 is set to 12 and byte +7 to 62; word 0's low 24 bits come
                            // from the chain push below.
                            mem.WriteU8(c.S0 - 23u, (byte)c.V0);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 5);
                            mem.WriteU8(c.S0 + 16u, (byte)c.V0);
                            mem.WriteU8(c.S0 - 8u, (byte)c.V0);
                            c.V0 = 62u;
                            mem.WriteU8(c.S0 - 19u, (byte)c.V0);
                            // Words S3+4 and S3+8 go to +12 and +24, halfword S3+12 to +36, T3 to
                            // +26 and halfword S3+14 to +48.
                            c.V0 = mem.ReadU32(c.S3 + 4u);
                            mem.WriteU32(c.S0 - 14u, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 8u);
                            mem.WriteU32(c.S0 - 2u, c.V0);
                            c.V0 = mem.ReadU16(c.S3 + 12u);
                            mem.WriteU16(c.S0 + 10u, (ushort)c.V0);
                            c.V0 = mem.ReadU16(c.S3 + 14u);
                            mem.WriteU16(c.S0 + 0u, (ushort)c.T3);
                            mem.WriteU16(c.S0 + 22u, (ushort)c.V0);
                            // S0 and S4 advance by 52, the record size, only when the record is
                            // written, so a segment that fails the depth tests takes no space.
                            c.S0 = c.S0 + 52u;
                            // This is the same front-of-chain push as for the quad, with the
                            // record at S4 and the head picked by the averaged depth.
                            c.A0 = mem.ReadU32(c.SP + 112u);
                            c.V0 = 528482304u;
                            c.V0 = mem.ReadU32(c.V0 + 156u);
                            c.V1 = mem.ReadU32(c.S4 + 0u);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = mem.ReadU32(c.A0 + 0u);
                            c.V1 = c.V1 & c.A3;
                            c.V0 = c.V0 & c.A2;
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU32(c.S4 + 0u, c.V1);
                            c.V1 = c.S4 & c.A2;
                            c.V0 = mem.ReadU32(c.A0 + 0u);
                            c.S4 = c.S4 + 52u;
                            c.V0 = c.V0 & c.A3;
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.A0 + 0u, c.V0);
                        }
                    }
                    // Both indices step down by one, and −1 wraps to 7 so they stay within the
                    // eight points. For example, FP 0 becomes 7 and 3 becomes 2; S2 and S1 are
                    // then re-pointed.
                    c.FP = c.FP - 1u;
                    c.V0 = 0xFFFFFFFFu;
                    if (c.FP == c.V0) {
                        c.FP = 7u;
                    }
                    c.S7 = c.S7 - 1u;
                    c.V1 = c.SP + 48u;
                    if (c.S7 == c.V0) {
                        c.S7 = 7u;
                    }
                    c.V0 = c.FP << 3;
                    c.S2 = c.V1 + c.V0;
                    c.V0 = c.S7 << 3;
                    c.S1 = c.V1 + c.V0;
                    // The loop counter S5 runs from 0 to 5, giving six segments.
                    c.S5 = c.S5 + 1u;
                    c.V0 = ((int)c.S5 < (int)6) ? 1u : 0u;
                } while (c.V0 != 0u);
                c.At = 528482304u;
                // S4 is stored as the new free address. It has advanced by 40 if the quad was
                // written plus 52 for each written segment, at most 40 + 6 × 52 = 352 bytes.
                mem.WriteU32(c.At + 16u, c.S4);
            }
            // The saved registers and SP are restored on both paths, including the one where the
            // limit test fails.
            c.RA = mem.ReadU32(c.SP + 172u);
            c.FP = mem.ReadU32(c.SP + 168u);
            c.S7 = mem.ReadU32(c.SP + 164u);
            c.S6 = mem.ReadU32(c.SP + 160u);
            c.S5 = mem.ReadU32(c.SP + 156u);
            c.S4 = mem.ReadU32(c.SP + 152u);
            c.S3 = mem.ReadU32(c.SP + 148u);
            c.S2 = mem.ReadU32(c.SP + 144u);
            c.S1 = mem.ReadU32(c.SP + 140u);
            c.S0 = mem.ReadU32(c.SP + 136u);
            c.SP = c.SP + 176u;
        }
    }
}
