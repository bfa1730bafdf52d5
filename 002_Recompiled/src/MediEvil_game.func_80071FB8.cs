/*
 * Runs one pass of a mesh-drawing routine whose stack frame and S0, S2–S5 and stack values near
 * SP+56 are set up before entry. If S2 is still below 2 after being incremented, it hands straight
 * off to func_80071D88. Otherwise it builds a transform in the 32-byte block at SP+72 and loads it
 * into GTE control registers 0–7. It then refreshes a 16-byte-per-vertex array and walks a stream
 * of triangle (type 4) and quad (type 5) chunks: it projects each face, drops faces lying wholly
 * past one screen edge, shades each vertex from depth, and links the resulting packets into one of
 * two list slots. Finally it writes back the packet cursor, prepends two fixed records to slots 1
 * and 2, restores the saved registers and pops 240 bytes.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;


namespace Recompiled {
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes all inputs from the CPU register file and memory rather than parameters. The
        /// epilogue restores RA, FP and S0–S7 from SP+200..236 and adds 240 to SP, so the caller
        /// path must already have saved them at those slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071FB8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // S2 counts passes. For example, if S2 arrives as 0 it becomes 1, the test below gives
            // 1 and control goes to func_80071D88. If it arrives as 1, it becomes 2 and the
            // rendering path runs.
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 + 44u;
            c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                // S0 and S3 both advance by 44 on either path, so a caller stepping through
                // 44-byte records sees the same cursor state whichever branch is taken.
                c.S3 = c.S3 + 44u;
                // This path returns without touching SP or restoring registers, so func_80071D88
                // is left to finish the shared frame.
                func_80071D88(c, m);
                return;
            }
            c.S3 = c.S3 + 44u;
            // A0 and A1 are the arguments for func_800A7A3C: three 16-bit inputs at SP+16..20 and
            // the 32-byte output block at SP+72.
            c.A0 = c.SP + 16u;
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2u);
            c.A1 = c.SP + 72u;
            // Masking keeps the low 12 bits of each halfword read from S4+2, S4+6 and S4+10. For
            // example, 0x1234 becomes 0x0234, so each input lies in 0..4095.
            c.V0 = c.V0 & 0x0FFFu;
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 6u);
            c.V1 = (uint)(short)mem.ReadU16(c.S4 + 10u);
            c.V0 = c.V0 & 0x0FFFu;
            c.V1 = c.V1 & 0x0FFFu;
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            mem.WriteU16(c.SP + 20u, (ushort)c.V1);
            // Each RA assignment gives the callee the return address it expects.
            c.RA = 0x80071FFCu;
            func_800A7A3C(c, m);
            // A2 is loaded from GP+1504 once. The pointer at A2+124 is then re-read before every
            // field access below, so it is read again after each store.
            c.A2 = mem.ReadU32(c.GP + 1504u);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.A0 = mem.ReadU16(c.V0 + 16u);
            // The multiplier is the sign-extended halfword at S5+10 plus 1000. Combined with the
            // >>12 below, each result is value*(k+1000)/4096. For example, value 4096 with k=24
            // gives 4096*1024>>12 = 1024.
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10u);
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000u;
            long result_1 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)result_1;
            c.HI = (uint)(result_1 >> 32);
            // SP+16, 18 and 20 first receive the unscaled halfwords from offsets 16, 22 and 28.
            // The scaled values stored at 72–76 replace them.
            mem.WriteU16(c.SP + 16u, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.A0 = mem.ReadU16(c.V0 + 22u);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10u);
            c.V1 = c.A0 << 16;
            // A3 takes the first product from LO before the next multiply overwrites LO. A1 is
            // taken the same way at the next step, so all three products survive.
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000u;
            long result_2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)result_2;
            c.HI = (uint)(result_2 >> 32);
            mem.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.A0 = mem.ReadU16(c.V0 + 28u);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10u);
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 1000u;
            long result_3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)result_3;
            c.HI = (uint)(result_3 >> 32);
            mem.WriteU16(c.SP + 20u, (ushort)c.A0);
            // The arithmetic shift by 12 divides each product by 4096 and keeps its sign. For
            // example, -8192 becomes -2. Only the low 16 bits are stored.
            c.V1 = (uint)((int)c.A3 >> 12);
            c.A0 = (uint)((int)c.A1 >> 12);
            mem.WriteU16(c.SP + 16u, (ushort)c.V1);
            mem.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            mem.WriteU16(c.SP + 20u, (ushort)c.A1);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 32u);
            // Halfwords at offsets 32, 36 and 40 are added to the scaled x, y and z. They are read
            // zero-extended, but only the low 16 bits are stored, so the stored sum is the same as
            // with a signed read.
            c.V1 = c.V1 + c.V0;
            mem.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 36u);
            c.A0 = c.A0 + c.V0;
            mem.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 40u);
            c.A1 = c.A1 + c.V0;
            mem.WriteU16(c.SP + 20u, (ushort)c.A1);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 116u);
            // Halfwords at offsets 116, 120 and 124 are then subtracted. Each store is truncated
            // to 16 bits, so a result such as -1 is written as 0xFFFF.
            c.V1 = c.V1 - c.V0;
            mem.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 120u);
            c.A0 = c.A0 - c.V0;
            mem.WriteU16(c.SP + 18u, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 124u);
            c.A1 = c.A1 - c.V0;
            mem.WriteU16(c.SP + 20u, (ushort)c.A1);
            // Bit 0x200000 of the word at [GP+1136]+20 selects the path. Both branches leave a
            // 32-byte result at SP+160 and set A0 to SP+160.
            c.V0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.V0 + 20u);
            c.V1 = 0x200000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                // Flag clear: only func_800A45E8 runs, with A0=[GP+1140]+16 and A1=SP+160.
                c.S0 = c.SP + 160u;
                c.A0 = mem.ReadU32(c.GP + 1140u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16u;
                c.RA = 0x80072178u;
                func_800A45E8(c, m);
                c.A0 = c.S0;
            } else {
                // Flag set: the same func_800A45E8 call runs first. Then func_800A4F4C combines
                // [GP+1136]+116 with the block at SP+160.
                c.S0 = c.SP + 160u;
                c.A0 = mem.ReadU32(c.GP + 1140u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16u;
                c.RA = 0x80072150u;
                func_800A45E8(c, m);
                c.A0 = mem.ReadU32(c.GP + 1136u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 116u;
                c.RA = 0x80072160u;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
            }
            // func_800A4880 receives SP+160, the adjusted vector at SP+16 and the output SP+92.
            // The words written to SP+92 and SP+96 are corrected by the position differences
            // below.
            c.A1 = c.SP + 16u;
            c.A2 = c.SP + 92u;
            c.RA = 0x80072188u;
            func_800A4880(c, m);
            c.S1 = c.SP + 72u;
            c.A0 = c.S1;
            c.S0 = c.SP + 104u;
            c.A1 = c.S0;
            c.A2 = mem.ReadU32(c.S5);
            c.V0 = mem.ReadU32(c.SP + 56u);
            c.V1 = mem.ReadU32(c.S5 + 4u);
            c.A3 = mem.ReadU32(c.SP + 60u);
            // The 32-bit words at S5 and S5+4 minus those at SP+56 and SP+60 are shifted right by
            // 16. This turns a 16.16 fixed-point difference into whole units: 0x00030000 −
            // 0x00010000 = 0x20000, which becomes 2.
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = mem.ReadU32(c.SP + 92u);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            mem.WriteU32(c.SP + 92u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 96u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 96u, c.V0);
            // func_800A45E8 now takes the block at SP+72 (written earlier by func_800A7A3C) and
            // the output SP+104.
            c.RA = 0x800721D4u;
            func_800A45E8(c, m);
            // The same 0x200000 flag is read again. When it is clear, A0 is reloaded from
            // [GP+1504]+128, so the +116 sum computed first is not what func_800A4E3C receives.
            c.A0 = mem.ReadU32(c.GP + 1136u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V1 = 0x200000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u) {
                c.A0 = c.A0 + 116u;
                c.A1 = c.S0;
                c.A0 = mem.ReadU32(c.GP + 1504u);
                c.A2 = c.S1;
                c.A0 = c.A0 + 128u;
            } else {
                c.A0 = c.A0 + 116u;
                c.A1 = c.S0;
                c.A2 = c.S1;
            }
            // S2 is zeroed before the call and becomes the vertex counter of the first loop below.
            c.S2 = 0u;
            c.RA = 0x80072214u;
            // func_800A4E3C receives A0, SP+104 and SP+72. After it returns, SP+72 is read as the
            // eight words loaded into the GTE.
            func_800A4E3C(c, m);
            c.V0 = c.SP + 72u;
            c.T4 = mem.ReadU32(c.V0);
            c.T5 = mem.ReadU32(c.V0 + 4u);
            // GTE control registers 0–4 take the rotation matrix and 5–7 take the translation
            // vector. These must be loaded before the RTPT/RTPS calls below, which use them for
            // every vertex.
            Gte.WriteControl(0, c.T4, 0x80072220u);
            Gte.WriteControl(1, c.T5, 0x80072224u);
            c.T4 = mem.ReadU32(c.V0 + 8u);
            c.T5 = mem.ReadU32(c.V0 + 12u);
            c.T6 = mem.ReadU32(c.V0 + 16u);
            Gte.WriteControl(2, c.T4, 0x80072234u);
            Gte.WriteControl(3, c.T5, 0x80072238u);
            Gte.WriteControl(4, c.T6, 0x8007223Cu);
            c.T4 = mem.ReadU32(c.V0 + 20u);
            c.T5 = mem.ReadU32(c.V0 + 24u);
            Gte.WriteControl(5, c.T4, 0x80072248u);
            c.T6 = mem.ReadU32(c.V0 + 28u);
            Gte.WriteControl(6, c.T5, 0x80072250u);
            Gte.WriteControl(7, c.T6, 0x80072254u);
            // The base 0x800F0000+4060 is used for several fields. Word +4 points to a header
            // (count at +4, source vertex list via +12); +20 is the vertex array; +260 and +264
            // feed the depth clamp; and the halfword at +276 is the index step.
            c.V0 = 0x800F0000u;
            c.A0 = c.V0 + 4060u;
            c.A1 = mem.ReadU32(c.A0 + 4u);
            c.V0 = mem.ReadU32(c.A1 + 12u);
            c.S7 = mem.ReadU32(c.A0 + 260u);
            c.V1 = mem.ReadU32(c.V0);
            // S7 is saved at SP+192 because S7 is reused as scratch for products later. Every
            // depth-clamp pass reloads it from SP+192.
            mem.WriteU32(c.SP + 192u, c.S7);
            c.S5 = mem.ReadU32(c.A0 + 264u);
            c.T8 = mem.ReadU16(c.A1 + 4u);
            c.S3 = mem.ReadU32(c.A0 + 20u);
            // T8 is the vertex count. When it is 0 the loop is skipped and no vertex is refreshed,
            // but S3 still holds the array base.
            if (c.T8 == 0u) {
                c.V0 = 0x800E0000u;
            } else {
                c.V0 = 0x800E0000u;
                // T1 is the base of a word table at 0x800DD4D8, indexed by the halfword at each
                // vertex's offset 0.
                c.T1 = c.V0 - 11048u;
                c.S7 = mem.ReadU32(c.SP + 192u);
                c.T0 = c.A0;
                c.A1 = c.S3 + 4u;
                c.A2 = c.V1;
                // A3 is the divisor, S5 − S7. If it is 0, the division below is skipped.
                c.A3 = c.S5 - c.S7;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each source entry has an 8-byte stride. Its first word goes to vertex +8 and
                    // its next halfword to vertex +12. Vertex records have a 16-byte stride, with
                    // A1 kept at record+4.
                    c.V0 = mem.ReadU32(c.A2);
                    mem.WriteU32(c.A1 + 4u, c.V0);
                    c.V0 = mem.ReadU16(c.A2 + 4u);
                    mem.WriteU16(c.A1 + 8u, (ushort)c.V0);
                    // The table word is multiplied by 50 using shifts (3v, 24v, 25v, 50v) and
                    // arithmetically shifted by 16. For example, v = 32768 gives 1638400 >> 16 =
                    // 25.
                    c.V0 = mem.ReadU16(c.S3);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = mem.ReadU32(c.V0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    // The numerator is ((A0*4)+255)<<16. With A0 = 25 that is 355<<16 = 23265280,
                    // which is then divided by the depth span in A3.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + 255u;
                    c.V0 = c.V0 << 16;
                    // When A3 is 0, LO keeps whatever value it last held. Dividing 0x80000000 by
                    // −1 yields 0x80000000 with remainder 0 instead of overflowing.
                    if (c.A3 != 0u) {
                        if (c.V0 == 0x80000000u && c.A3 == uint.MaxValue) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A3);
                            c.HI = (uint)((int)c.V0 % (int)c.A3);
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 = c.S2 + 1u;
                    // The halfword at record+10, which is the upper half of the position word just
                    // copied, is offset by A0 after the copy.
                    c.V1 = mem.ReadU16(c.A1 + 6u);
                    c.A2 = c.A2 + 8u;
                    c.V1 = c.V1 + c.A0;
                    mem.WriteU16(c.A1 + 6u, (ushort)c.V1);
                    // The quotient is stored at record+4. The face loops later multiply it by each
                    // vertex's clamped depth to get brightness.
                    mem.WriteU32(c.A1, c.V0);
                    // The index at record+0 advances by the halfword at base+276 and wraps to
                    // 0..63. For example, 62 + 3 = 65, and 65 & 63 = 1.
                    c.V0 = mem.ReadU16(c.S3);
                    c.V1 = mem.ReadU16(c.T0 + 276u);
                    c.A1 = c.A1 + 16u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0x003Fu;
                    mem.WriteU16(c.S3, (ushort)c.V0);
                    // The loop runs exactly T8 times: S2 counts from 0 and stops when it reaches
                    // T8.
                    c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S3 = c.S3 + 16u;
                }
                c.S3 = c.S3 + 16u;
            }
            // T2 is the packet cursor taken from the word at 0x1F800010. S2 steps through one flag
            // word per face from base+16. T8 is the total face count at header+8, and T7 points at
            // the chunk stream given by header+16.
            c.V0 = 0x800F0000u;
            c.V1 = c.V0 + 4060u;
            c.T2 = 0x1F800000u;
            c.T2 = mem.ReadU32(c.T2 + 16u);
            c.V0 = mem.ReadU32(c.V1 + 4u);
            c.S2 = mem.ReadU32(c.V1 + 16u);
            c.T8 = mem.ReadU16(c.V0 + 8u);
            c.T7 = mem.ReadU32(c.V0 + 16u);
            if (c.T8 == 0u) {
                c.S6 = c.V1;
            } else {
                c.S6 = c.V1;
                // T9 = SP+136 holds four depth words (136..148). S1 masks the low 24 bits and FP
                // the high byte; both masks are used to splice packets into lists.
                c.T9 = c.SP + 136u;
                c.S1 = 0xFF0000u;
                c.S1 = c.S1 | 0xFFFFu;
                c.FP = 0xFF000000u;
                do {
                    Interrupts.Poll(c, m);
                    // Each chunk starts with a signed 16-bit type at T7 and a 16-bit face count at
                    // T7+2.
                    c.A0 = mem.ReadU16(c.T7 + 2u);
                    c.V0 = mem.ReadU16(c.T7);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = 4u;
                    if (c.V1 == c.V0) {
                        c.T7 = c.T7 + 4u;
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // T8 drops by the chunk's face count. The outer loop ends once the counts
                        // of type-4 and type-5 chunks add up to the header total.
                        c.T8 = c.T8 - c.V0;
                        // S4 = count − 1, treated as signed 16-bit, counts down to −1. A count of
                        // 3 runs the body for 2, 1 and 0. A count of 0 gives −1 at once, so no
                        // faces run.
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7) {
                            c.T3 = c.T2;
                        } else {
                            c.T3 = c.T2;
                            // Triangle entries are 16 bytes, with vertex indices at T7, T7+2 and
                            // T7+4. A1 is kept at T3+7, so A1+1 and A1+3 address the first screen
                            // x and y in the packet.
                            c.T6 = c.T7 + 4u;
                            c.A1 = c.T2 + 7u;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // Each index is multiplied by 16 and added to the vertex array at
                                // [S6+20], which is the same array refreshed above. The position
                                // words sit at record+8.
                                c.V0 = mem.ReadU16(c.T7);
                                c.A0 = mem.ReadU32(c.S6 + 20u);
                                c.V1 = mem.ReadU16(c.T6 - 2u);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A0 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A0 + c.V1;
                                c.V0 = mem.ReadU16(c.T6);
                                c.V1 = c.T4 + 8u;
                                c.V0 = c.V0 << 4;
                                c.T5 = c.A0 + c.V0;
                                c.A0 = c.S3 + 8u;
                                c.V0 = c.T5 + 8u;
                                uint vxy0 = mem.ReadU32(c.A0);
                                // The three positions go to GTE data registers 0–5, and RTPT
                                // projects all three at once using the matrix loaded earlier.
                                Gte.Write(0, vxy0);
                                uint vz0 = mem.ReadU32(c.A0 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = mem.ReadU32(c.V1);
                                Gte.Write(2, vxy1);
                                uint vz1 = mem.ReadU32(c.V1 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = mem.ReadU32(c.V0);
                                Gte.Write(4, vxy2);
                                uint vz2 = mem.ReadU32(c.V0 + 4u);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                // If the face's flag word is 1, the colour comes from base+268 and
                                // list slot 1 is used. Any other value selects base+272 and slot
                                // 2.
                                c.V1 = mem.ReadU32(c.S2);
                                c.V0 = 1u;
                                if (c.V1 != c.V0) {
                                    c.A0 = 2u;
                                    c.T0 = c.S6 + 272u;
                                } else {
                                    c.A0 = 2u;
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 268u;
                                }
                                // The three projected screen coordinates are written to packet
                                // offsets 8, 16 and 24, before the cull test runs.
                                uint sxy0 = Gte.Read(12);
                                mem.WriteU32(c.T3 + 8u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                mem.WriteU32(c.T3 + 16u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                mem.WriteU32(c.T3 + 24u, sxy2);
                                // A break out of this one-pass block drops the face. T3 and A1 are
                                // then not advanced, so the next face overwrites the same packet
                                // space.
                                do {
                                    // The face is dropped if all three x values are negative.
                                    // Otherwise x0 is reloaded for the upper-bound test.
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17u);
                                            if ((int)c.V0 < 0) {
                                                break;
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1u);
                                    }
                                    // The face is also dropped if every x is at or beyond the
                                    // signed limit at 0x1F800098. A face with any x inside
                                    // 0..limit−1, or straddling either edge, is kept.
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                break;
                                            }
                                        }
                                    }
                                    // The same two tests are applied to y, with the limit taken
                                    // from 0x1F80009A.
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19u);
                                            if ((int)c.V0 < 0) {
                                                break;
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3u);
                                    }
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                break;
                                            }
                                        }
                                    }
                                    // Depths SZ1..SZ3, which belong to the three projected
                                    // vertices, are stored at SP+136..144.
                                    uint sz1 = Gte.Read(17);
                                    mem.WriteU32(c.T9, sz1);
                                    uint sz2 = Gte.Read(18);
                                    mem.WriteU32(c.T9 + 4u, sz2);
                                    uint sz3 = Gte.Read(19);
                                    mem.WriteU32(c.T9 + 8u, sz3);
                                    // This loop runs from the last depth back to the first,
                                    // computing each as clamp(z − [SP+192], 0, S5). For example,
                                    // z=500 with 100 subtracted and S5=300 gives 400, clamped to
                                    // 300. A negative result is stored as 0.
                                    c.S0 = 2u;
                                    c.V1 = c.T9 + 8u;
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU32(c.V1);
                                        c.S7 = mem.ReadU32(c.SP + 192u);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0) {
                                            mem.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0u) {
                                                mem.WriteU32(c.V1, c.S5);
                                            }
                                        } else {
                                            mem.WriteU32(c.V1, c.V0);
                                            mem.WriteU32(c.V1, 0u);
                                        }
                                        c.S0 = c.S0 - 1u;
                                        if ((int)c.S0 < 0) {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4u;
                                    }
                                    c.V1 = c.V1 - 4u;
                                    // Brightness is the vertex's record+4 word times its clamped
                                    // depth, logically shifted right by 16 and capped at 255. For
                                    // example, 0x20000 × 100 = 0xC80000, which gives 200.
                                    c.V1 = mem.ReadU32(c.S3 + 4u);
                                    c.V0 = mem.ReadU32(c.SP + 136u);
                                    long result_4 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_4;
                                    c.HI = (uint)(result_4 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 0xFFu;
                                    }
                                    // Each brightness is XORed with the byte at base+278. With
                                    // 0xFF a value of 200 becomes 55; with 0 it is unchanged. The
                                    // three results go to SP+152..154.
                                    c.A3 = mem.ReadU8(c.S6 + 278u);
                                    c.V0 = mem.ReadU32(c.SP + 140u);
                                    mem.WriteU8(c.SP + 152u, (byte)c.V1);
                                    c.T1 = c.V1 ^ c.A3;
                                    mem.WriteU8(c.SP + 152u, (byte)c.T1);
                                    c.V1 = mem.ReadU32(c.T4 + 4u);
                                    long result_5 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_5;
                                    c.HI = (uint)(result_5 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.A2 = c.V1 ^ c.A3;
                                    } else {
                                        c.A2 = c.V1 ^ c.A3;
                                        c.V1 = 0xFFu;
                                        c.A2 = c.V1 ^ c.A3;
                                    }
                                    mem.WriteU8(c.SP + 153u, (byte)c.A2);
                                    c.V1 = mem.ReadU32(c.T5 + 4u);
                                    c.V0 = mem.ReadU32(c.SP + 144u);
                                    long result_6 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_6;
                                    c.HI = (uint)(result_6 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.V1 = c.V1 ^ c.A3;
                                    } else {
                                        c.V1 = c.V1 ^ c.A3;
                                        c.V1 = 0xFFu;
                                        c.V1 = c.V1 ^ c.A3;
                                    }
                                    // If all three brightness bytes are 0, the face is dropped and
                                    // no packet is emitted. One non-zero byte is enough to keep
                                    // it.
                                    c.V0 = c.T1 & 0xFFu;
                                    if (c.V0 != 0u) {
                                        mem.WriteU8(c.SP + 154u, (byte)c.V1);
                                    } else {
                                        mem.WriteU8(c.SP + 154u, (byte)c.V1);
                                        c.V0 = c.A2 & 0xFFu;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.V1 & 0xFFu;
                                        } else {
                                            c.V0 = c.V1 & 0xFFu;
                                            if (c.V0 == 0u) {
                                                break;
                                            }
                                        }
                                    }
                                    // Each vertex's three colour bytes are its brightness ANDed
                                    // with the selected colour bytes. They land at packet offsets
                                    // 4–6, 12–14 and 20–22.
                                    c.V0 = mem.ReadU8(c.SP + 152u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 - 3u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 152u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 - 2u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 152u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 - 1u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 153u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 + 5u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 153u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 + 6u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 153u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 + 7u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 154u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 + 13u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 154u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 + 14u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 154u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A1 + 15u, (byte)c.V0);
                                    // A0 (1 or 2) indexes a word table at [0x1F80009C]. The
                                    // packet's first word keeps its high byte and takes the slot's
                                    // low 24 bits as a link; the slot then takes the packet
                                    // address. The packet thereby becomes the slot's new head.
                                    c.V0 = 0x1F800000u;
                                    c.V0 = mem.ReadU32(c.V0 + 156u);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = mem.ReadU32(c.T3);
                                    c.V1 = mem.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    mem.WriteU32(c.T3, c.V0);
                                    c.V0 = mem.ReadU32(c.A0);
                                    c.T3 = c.T3 + 28u;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    mem.WriteU32(c.A0, c.V0);
                                    // Constant bytes 6 and 0x32 go to packet offsets 3 and 7. A1
                                    // and T3 both advance by 28, the size of one triangle packet.
                                    c.V0 = 0x6u;
                                    mem.WriteU8(c.A1 - 4u, (byte)c.V0);
                                    c.V0 = 0x32u;
                                    mem.WriteU8(c.A1, (byte)c.V0);
                                    c.A1 = c.A1 + 28u;
                                } while (false);
                                // The next triangle entry is 16 bytes on. S2 advances one flag
                                // word per face, including faces that were dropped.
                                c.T6 = c.T6 + 16u;
                                c.T7 = c.T7 + 16u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = uint.MaxValue;
                                if (c.V0 == c.S7) {
                                    break;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                    } else {
                        // Any type other than 4 or 5 skips only its 4-byte header and goes
                        // straight to the loop test. T8, the faces and the packet cursor are left
                        // unchanged.
                        c.T7 = c.T7 + 4u;
                        c.V0 = 0x5u;
                        if (c.V1 != c.V0) {
                            c.V0 = c.A0 << 16;
                            continue;
                        }
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7) {
                            c.T3 = c.T2;
                        } else {
                            c.T3 = c.T2;
                            // Quad entries are 20 bytes, with indices at T7, T7+2, T7+4 and T7+6.
                            // A2 plays the role A1 has for triangles, staying at T3+7.
                            c.T6 = c.T7 + 6u;
                            c.A2 = c.T2 + 7u;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU16(c.T7);
                                // A1 starts as the vertex array base and ends as the record of the
                                // index at T7+6. T5 holds the record of the index at T7+4.
                                c.A1 = mem.ReadU32(c.S6 + 20u);
                                c.V1 = mem.ReadU16(c.T6 - 4u);
                                c.A0 = mem.ReadU16(c.T6 - 2u);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A1 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A1 + c.V1;
                                c.A0 = c.A0 << 4;
                                c.T5 = c.A1 + c.A0;
                                c.A0 = c.S3 + 8u;
                                c.V0 = mem.ReadU16(c.T6);
                                c.V1 = c.T4 + 8u;
                                c.V0 = c.V0 << 4;
                                c.A1 = c.A1 + c.V0;
                                c.V0 = c.A1 + 8u;
                                uint vxy0 = mem.ReadU32(c.A0);
                                Gte.Write(0, vxy0);
                                uint vz0 = mem.ReadU32(c.A0 + 4u);
                                Gte.Write(1, vz0);
                                uint vxy1 = mem.ReadU32(c.V1);
                                Gte.Write(2, vxy1);
                                uint vz1 = mem.ReadU32(c.V1 + 4u);
                                Gte.Write(3, vz1);
                                uint vxy2 = mem.ReadU32(c.V0);
                                Gte.Write(4, vxy2);
                                uint vz2 = mem.ReadU32(c.V0 + 4u);
                                Gte.Write(5, vz2);
                                // RTPT projects the records for indices 0, 1 and 3. The index-3
                                // record supplies the packet's third point, and the index-2 record
                                // is projected separately as the fourth.
                                Gte.Rtpt(12, false);
                                c.V1 = mem.ReadU32(c.S2);
                                c.V0 = 1u;
                                if (c.V1 != c.V0) {
                                    c.A0 = 2u;
                                    c.T0 = c.S6 + 272u;
                                } else {
                                    c.A0 = 2u;
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 268u;
                                }
                                uint sxy0 = Gte.Read(12);
                                mem.WriteU32(c.T3 + 8u, sxy0);
                                uint sxy1 = Gte.Read(13);
                                mem.WriteU32(c.T3 + 16u, sxy1);
                                uint sxy2 = Gte.Read(14);
                                mem.WriteU32(c.T3 + 24u, sxy2);
                                // RTPS shifts the screen-coordinate and depth FIFOs. SXY2 now
                                // holds the fourth point, written to offset 32, and SZ0..SZ3 hold
                                // all four depths in packet order.
                                c.V0 = c.T5 + 8u;
                                uint vxy3 = mem.ReadU32(c.V0);
                                Gte.Write(0, vxy3);
                                uint vz3 = mem.ReadU32(c.V0 + 4u);
                                Gte.Write(1, vz3);
                                Gte.Rtps(12, false);
                                c.V0 = c.T3 + 32u;
                                uint sxy3 = Gte.Read(14);
                                mem.WriteU32(c.V0, sxy3);
                                uint sz0 = Gte.Read(16);
                                mem.WriteU32(c.T9, sz0);
                                uint sz1 = Gte.Read(17);
                                mem.WriteU32(c.T9 + 4u, sz1);
                                uint sz2 = Gte.Read(18);
                                mem.WriteU32(c.T9 + 8u, sz2);
                                uint sz3 = Gte.Read(19);
                                mem.WriteU32(c.T9 + 12u, sz3);
                                // The cull test is the same as for triangles, checking four x
                                // values (A2+1, 9, 17, 25) and four y values (A2+3, 11, 19, 27).
                                do {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17u);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25u);
                                                if ((int)c.V0 < 0) {
                                                    break;
                                                }
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1u);
                                    }
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0u) {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19u);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27u);
                                                if ((int)c.V0 < 0) {
                                                    break;
                                                }
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3u);
                                    }
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    // S0 = 3 makes the clamp loop below process all four depths,
                                    // from SP+148 back to SP+136.
                                    if (c.V0 != 0u) {
                                        c.S0 = 0x3u;
                                    } else {
                                        c.S0 = 0x3u;
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0u) {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    c.V1 = c.T9 + 12u;
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU32(c.V1);
                                        c.S7 = mem.ReadU32(c.SP + 192u);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0) {
                                            mem.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0u) {
                                                mem.WriteU32(c.V1, c.S5);
                                            }
                                        } else {
                                            mem.WriteU32(c.V1, c.V0);
                                            mem.WriteU32(c.V1, 0u);
                                        }
                                        c.S0 = c.S0 - 1u;
                                        if ((int)c.S0 < 0) {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4u;
                                    }
                                    c.V1 = c.V1 - 4u;
                                    // Brightness pairs follow packet order: depth at SP+136 with
                                    // S3, SP+140 with T4, SP+144 with A1 (index 3), and SP+148
                                    // with T5 (index 2).
                                    c.V1 = mem.ReadU32(c.S3 + 4u);
                                    c.V0 = mem.ReadU32(c.SP + 136u);
                                    long result_7 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_7;
                                    c.HI = (uint)(result_7 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 0xFFu;
                                    }
                                    c.A3 = mem.ReadU8(c.S6 + 278u);
                                    c.V0 = mem.ReadU32(c.SP + 140u);
                                    mem.WriteU8(c.SP + 152u, (byte)c.V1);
                                    c.T2 = c.V1 ^ c.A3;
                                    mem.WriteU8(c.SP + 152u, (byte)c.T2);
                                    c.V1 = mem.ReadU32(c.T4 + 4u);
                                    long result_8 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_8;
                                    c.HI = (uint)(result_8 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.T1 = c.V1 ^ c.A3;
                                    } else {
                                        c.T1 = c.V1 ^ c.A3;
                                        c.V1 = 0xFFu;
                                        c.T1 = c.V1 ^ c.A3;
                                    }
                                    mem.WriteU8(c.SP + 153u, (byte)c.T1);
                                    c.V1 = mem.ReadU32(c.A1 + 4u);
                                    c.V0 = mem.ReadU32(c.SP + 144u);
                                    long result_9 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_9;
                                    c.HI = (uint)(result_9 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.A1 = c.V1 ^ c.A3;
                                    } else {
                                        c.A1 = c.V1 ^ c.A3;
                                        c.V1 = 0xFFu;
                                        c.A1 = c.V1 ^ c.A3;
                                    }
                                    mem.WriteU8(c.SP + 154u, (byte)c.A1);
                                    c.V1 = mem.ReadU32(c.T5 + 4u);
                                    c.V0 = mem.ReadU32(c.SP + 148u);
                                    long result_10 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)result_10;
                                    c.HI = (uint)(result_10 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.V1 = c.V1 ^ c.A3;
                                    } else {
                                        c.V1 = c.V1 ^ c.A3;
                                        c.V1 = 0xFFu;
                                        c.V1 = c.V1 ^ c.A3;
                                    }
                                    // The quad is dropped only when all four brightness bytes are
                                    // 0.
                                    c.V0 = c.T2 & 0xFFu;
                                    if (c.V0 != 0u) {
                                        mem.WriteU8(c.SP + 155u, (byte)c.V1);
                                    } else {
                                        mem.WriteU8(c.SP + 155u, (byte)c.V1);
                                        c.V0 = c.T1 & 0xFFu;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.A1 & 0xFFu;
                                        } else {
                                            c.V0 = c.A1 & 0xFFu;
                                            if (c.V0 != 0u) {
                                                c.V0 = c.V1 & 0xFFu;
                                            } else {
                                                c.V0 = c.V1 & 0xFFu;
                                                if (c.V0 == 0u) {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The fourth vertex's colour goes to offsets 28–30, after the
                                    // three written at the triangle offsets.
                                    c.V0 = mem.ReadU8(c.SP + 152u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 - 3u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 152u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 - 2u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 152u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 - 1u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 153u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 5u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 153u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 6u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 153u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 7u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 154u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 13u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 154u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 14u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 154u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 15u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 155u);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 21u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 155u);
                                    c.V1 = mem.ReadU8(c.T0 + 1u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 22u, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 155u);
                                    c.V1 = mem.ReadU8(c.T0 + 2u);
                                    c.V0 = c.V0 & c.V1;
                                    mem.WriteU8(c.A2 + 23u, (byte)c.V0);
                                    // Quads are linked into the list the same way as triangles.
                                    // The packet is 36 bytes, and its offset-3 and offset-7 bytes
                                    // are 8 and 0x3A.
                                    c.V0 = 0x1F800000u;
                                    c.V0 = mem.ReadU32(c.V0 + 156u);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = mem.ReadU32(c.T3);
                                    c.V1 = mem.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    mem.WriteU32(c.T3, c.V0);
                                    c.V0 = mem.ReadU32(c.A0);
                                    c.T3 = c.T3 + 36u;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    mem.WriteU32(c.A0, c.V0);
                                    c.V0 = 0x8u;
                                    mem.WriteU8(c.A2 - 4u, (byte)c.V0);
                                    c.V0 = 0x3Au;
                                    mem.WriteU8(c.A2, (byte)c.V0);
                                    c.A2 = c.A2 + 36u;
                                } while (false);
                                // The next quad entry is 20 bytes on.
                                c.T6 = c.T6 + 20u;
                                c.T7 = c.T7 + 20u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = uint.MaxValue;
                                if (c.V0 == c.S7) {
                                    break;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                    }
                    // The packet cursor carries across chunks. T3 is set from T2 at the start of
                    // each type-4 or type-5 chunk.
                    c.T2 = c.T3;
                } while (c.T8 != 0u);
            }
            // The final cursor is stored back at 0x1F800010, so the next user of that word
            // continues after these packets.
            c.T0 = 0xFF0000u;
            c.T0 = c.T0 | 0xFFFFu;
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 + 4084u;
            c.A0 = 0x1F800000u;
            // The word at 0x1F800004, times 32, selects a record in each of two arrays: one at
            // 0x800F0FF4 and one 64 bytes further on.
            c.A0 = mem.ReadU32(c.A0 + 4u);
            c.A3 = 0x1F800000u;
            c.A3 = mem.ReadU32(c.A3 + 156u);
            c.T1 = 0xFF000000u;
            c.At = 0x1F800000u;
            mem.WriteU32(c.At + 16u, c.T2);
            c.A0 = c.A0 << 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 64u;
            c.A0 = c.A0 + c.A2;
            // The same splice as for faces: the first record links to the current head of slot 1
            // and becomes its head; the second does the same for slot 2. The record is linked in
            // after all of this pass's packets, so it sits ahead of them in the list.
            c.V1 = mem.ReadU32(c.A1);
            c.V0 = mem.ReadU32(c.A3 + 4u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.A1, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 4u);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            mem.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = mem.ReadU32(c.A3 + 8u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.A0, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 8u);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            mem.WriteU32(c.A3 + 8u, c.V0);
            // The saved registers are restored from the frame in the order they are laid out, and
            // 240 is added to SP. The routine returns through the restored RA.
            c.RA = mem.ReadU32(c.SP + 236u);
            c.FP = mem.ReadU32(c.SP + 232u);
            c.S7 = mem.ReadU32(c.SP + 228u);
            c.S6 = mem.ReadU32(c.SP + 224u);
            c.S5 = mem.ReadU32(c.SP + 220u);
            c.S4 = mem.ReadU32(c.SP + 216u);
            c.S3 = mem.ReadU32(c.SP + 212u);
            c.S2 = mem.ReadU32(c.SP + 208u);
            c.S1 = mem.ReadU32(c.SP + 204u);
            c.S0 = mem.ReadU32(c.SP + 200u);
            c.SP = c.SP + 240u;
        }
    }
}
