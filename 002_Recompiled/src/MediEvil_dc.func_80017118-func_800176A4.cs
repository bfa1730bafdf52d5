/*
 * Per-frame routines that share a CpuContext for registers and a PSMemory view of memory. Each one
 * reserves a stack frame from c.SP, saves the S-registers, FP and RA it uses, and restores them
 * before returning. func_80017118 walks an array of 64-byte elements. For each one it builds a
 * matrix and a light matrix through helper calls, loads them into the GTE, projects and lights
 * three vertices, and links each in-range result into a depth-indexed list. func_8001745C seeds a
 * position/velocity block reached through the word at fixed base +164 and then +144; func_800174DC
 * and func_800176A4 step, clamp and damp that block, set end flags, pass it to helper calls and
 * copy it back.
 */
namespace Recompiled
{
    using ZalriVel.Runtime;
    using System.Numerics;
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Recompiled function for entry point <c>0x80017118</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017118(CpuContext c, IMemory m)
        {
            // a is the same memory as m, viewed as PSMemory; the cast throws if m is a different
            // IMemory.
            PSMemory a = (PSMemory)m;
            // Reserves a 72-byte frame: offsets 32 to 68 hold the ten saved registers, 16 to 20 a
            // three-halfword vector, and 24 the depth value read back from the GTE.
            c.SP = c.SP - 72u;
            a.WriteU32(c.SP + 56u, c.S6);
            // S6 keeps the object pointer from A0 for the whole routine; A1 is copied to S4 on
            // both branches below.
            c.S6 = c.A0;
            a.WriteU32(c.SP + 48u, c.S4);
            a.WriteU32(c.SP + 68u, c.RA);
            a.WriteU32(c.SP + 64u, c.FP);
            a.WriteU32(c.SP + 60u, c.S7);
            a.WriteU32(c.SP + 52u, c.S5);
            a.WriteU32(c.SP + 44u, c.S3);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            c.V0 = a.ReadU32(c.S6 + 0u);
            c.V1 = 4096u;
            // Work is done only when bit 12 of the first word is set and bit 11 is clear: a flags
            // word of 4096 passes, while 6144 or 2048 does not.
            c.V0 = c.V0 & 6144u;
            if (c.V0 != c.V1) {
                c.S4 = c.A1;
            }
            else
            {
                c.S4 = c.A1;
                c.V0 = 528482304u;
                // S5 becomes the halfword element count at +2 minus one, and S2 points at the
                // 64-byte element array whose pointer is at +120.
                c.S5 = a.ReadU16(c.S6 + 2u);
                c.S2 = a.ReadU32(c.S6 + 120u);
                // S0 selects an output slot array: the word at fixed base +4, scaled by 4, indexes
                // the pointer table at S6+112, so a value of 1 reads the pointer at S6+116.
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.V1 = c.S5 - 1u;
                c.S5 = c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S6 + c.V0;
                // Sign-extending the low 16 bits of count minus one gives -1 when the count is 0,
                // and that case skips the loop entirely.
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.S0 = a.ReadU32(c.V0 + 112u);
                c.V0 = uint.MaxValue;
                if (c.V1 == c.V0)
                {
                    c.FP = 528482304u;
                }
                else
                {
                    c.FP = 528482304u;
                    // S7 (A1+160) is the first argument of each element's helper calls; S3 becomes
                    // the 24-bit mask 16777215 used for list links.
                    c.S7 = c.S4 + 160u;
                    c.S3 = 16711680u;
                    c.S3 = c.S3 | 65535u;
                    // S1 runs one byte ahead of S2, so S1+0 is the element's byte at +1, which
                    // selects the vertex triple, and S1+1 reads the element's halfword at +2.
                    c.S1 = c.S2 + 1u;
                    while (true)
                    {
                        // Poll for interrupts at loop backward branch targets
                        Interrupts.Poll(c, m);
                        // An element whose signed halfword at +2 is zero is skipped, but S0 still
                        // advances below, so output slots stay one per element.
                        c.V0 = (uint)(short)a.ReadU16(c.S1 + 1u);
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S7;
                        }
                        else
                        {
                            c.A0 = c.S7;
                            c.A3 = 528482304u;
                            c.A2 = a.ReadU32(c.A3 + 52u);
                            c.A1 = c.S2 + 4u;
                            // The element record address S2+4 is stored at fixed base +56 and
                            // reread after each call rather than kept in an argument register.
                            a.WriteU32(c.FP + 56u, c.A1);
                            c.RA = 2147578312u;
                            MediEvil_game.func_800A4E3C(c, m);
                            c.A0 = c.S7;
                            c.A2 = a.ReadU32(c.FP + 56u);
                            c.V1 = a.ReadU32(c.S4 + 124u);
                            c.V0 = a.ReadU16(c.A2 + 20u);
                            c.V1 = a.ReadU16(c.V1 + 116u);
                            c.A1 = c.SP + 16u;
                            // Builds at SP+16 a three-halfword offset: halfwords +20, +24 and +28
                            // of the record at S2+4, minus halfwords +116, +120 and +124 of the
                            // record pointed to by A1+124. The differences wrap to 16 bits.
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 16u, (ushort)c.V0);
                            c.V1 = a.ReadU32(c.S4 + 124u);
                            c.V0 = a.ReadU16(c.A2 + 24u);
                            c.V1 = a.ReadU16(c.V1 + 120u);
                            c.T0 = 528482304u;
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 18u, (ushort)c.V0);
                            c.V1 = a.ReadU32(c.S4 + 124u);
                            c.V0 = a.ReadU16(c.A2 + 28u);
                            c.A2 = a.ReadU32(c.T0 + 52u);
                            c.V1 = a.ReadU16(c.V1 + 124u);
                            c.A2 = c.A2 + 20u;
                            c.V0 = c.V0 - c.V1;
                            a.WriteU16(c.SP + 20u, (ushort)c.V0);
                            // func_800A4880 receives the A1+160 block, the offset vector, and the
                            // address 20 bytes into the block whose pointer is at fixed base +52,
                            // which is where the translation words are read from below.
                            c.RA = 2147578400u;
                            MediEvil_game.func_800A4880(c, m);
                            // The second func_800A4E3C call is given A1+300, the same element
                            // record and the address fixed base +60, whose five words are loaded
                            // into GTE control registers 8 to 12 afterwards.
                            c.A0 = c.S4 + 300u;
                            c.A2 = 528482304u;
                            c.A1 = a.ReadU32(c.FP + 56u);
                            c.A2 = c.A2 + 60u;
                            c.RA = 2147578420u;
                            MediEvil_game.func_800A4E3C(c, m);
                            c.A3 = 528482304u;
                            c.A3 = c.A3 + 52u;
                            c.A3 = a.ReadU32(c.A3 + 0u);
                            c.T4 = a.ReadU32(c.A3 + 0u);
                            c.T5 = a.ReadU32(c.A3 + 4u);
                            // The GTE is loaded only after the helper calls: control registers 0
                            // to 4 take the rotation matrix from the block pointed to by fixed
                            // base +52, and 5 to 7 take its translation at +20 to +28.
                            Gte.WriteControl(0, c.T4, 2147578444u);
                            Gte.WriteControl(1, c.T5, 2147578448u);
                            c.T4 = a.ReadU32(c.A3 + 8u);
                            c.T5 = a.ReadU32(c.A3 + 12u);
                            c.T6 = a.ReadU32(c.A3 + 16u);
                            Gte.WriteControl(2, c.T4, 2147578464u);
                            Gte.WriteControl(3, c.T5, 2147578468u);
                            Gte.WriteControl(4, c.T6, 2147578472u);
                            c.T0 = 528482304u;
                            c.T0 = c.T0 + 52u;
                            c.T0 = a.ReadU32(c.T0 + 0u);
                            c.T4 = a.ReadU32(c.T0 + 20u);
                            c.T5 = a.ReadU32(c.T0 + 24u);
                            Gte.WriteControl(5, c.T4, 2147578500u);
                            c.T6 = a.ReadU32(c.T0 + 28u);
                            Gte.WriteControl(6, c.T5, 2147578508u);
                            Gte.WriteControl(7, c.T6, 2147578512u);
                            c.A3 = 528482304u;
                            c.A3 = c.A3 + 60u;
                            c.T4 = a.ReadU32(c.A3 + 0u);
                            c.T5 = a.ReadU32(c.A3 + 4u);
                            // Control registers 8 to 12 hold the light matrix used by the
                            // normal-colour step further down.
                            Gte.WriteControl(8, c.T4);
                            Gte.WriteControl(9, c.T5);
                            c.T4 = a.ReadU32(c.A3 + 8u);
                            c.T5 = a.ReadU32(c.A3 + 12u);
                            c.T6 = a.ReadU32(c.A3 + 16u);
                            Gte.WriteControl(10, c.T4);
                            Gte.WriteControl(11, c.T5);
                            Gte.WriteControl(12, c.T6);
                            c.V1 = a.ReadU8(c.S1 + 0u);
                            // Vertex triples are 24 bytes (three 8-byte vertices) starting at
                            // S6+4: index 2 gives ((2<<1)+2)<<3 = 48, plus 4, so an offset of 52.
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + 4u;
                            c.V0 = c.S6 + c.V0;
                            c.A0 = c.V0 + 8u;
                            c.V1 = c.V0 + 16u;
                            uint _l2c_0 = a.ReadU32(c.V0 + 0u);
                            Gte.Write(0, _l2c_0);
                            uint _l2c_1 = a.ReadU32(c.V0 + 4u);
                            Gte.Write(1, _l2c_1);
                            uint _l2c_2 = a.ReadU32(c.A0 + 0u);
                            Gte.Write(2, _l2c_2);
                            uint _l2c_3 = a.ReadU32(c.A0 + 4u);
                            Gte.Write(3, _l2c_3);
                            uint _l2c_4 = a.ReadU32(c.V1 + 0u);
                            Gte.Write(4, _l2c_4);
                            uint _l2c_5 = a.ReadU32(c.V1 + 4u);
                            Gte.Write(5, _l2c_5);
                            // Rtpt perspective-transforms the three vertices in data registers 0
                            // to 5, leaving their screen coordinates in registers 12 to 14.
                            Gte.Rtpt(12, false);
                            c.V0 = c.S2 + 60u;
                            // The element's word at +60 goes into data register 6 as the colour
                            // input for the lighting step.
                            uint _l2c_6 = a.ReadU32(c.V0 + 0u);
                            Gte.Write(6, _l2c_6);
                            // Avsz3 averages the three depths into register 7, which is copied to
                            // SP+24 and compared below.
                            Gte.Avsz3();
                            c.V0 = c.SP + 24u;
                            uint _m2c_7 = Gte.Read(7);
                            a.WriteU32(c.V0, _m2c_7);
                            c.V1 = a.ReadU32(c.SP + 24u);
                            // Only depths from 3 up to, but not including, the halfword at fixed
                            // base +142 are drawn: a depth of 2, or one equal to that limit, skips
                            // the element.
                            c.V0 = (uint)(c.V1 < 3u ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 528482304u;
                            }
                            else
                            {
                                c.V0 = 528482304u;
                                c.V0 = a.ReadU16(c.V0 + 142u);
                                c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    // The three projected screen positions go to the output slot
                                    // at +8, +16 and +24.
                                    uint _m2c_12 = Gte.Read(12);
                                    a.WriteU32(c.S0 + 8u, _m2c_12);
                                    uint _m2c_13 = Gte.Read(13);
                                    a.WriteU32(c.S0 + 16u, _m2c_13);
                                    uint _m2c_14 = Gte.Read(14);
                                    a.WriteU32(c.S0 + 24u, _m2c_14);
                                    // Normals are 8 bytes each from S6+124 and use the same vertex
                                    // index, so index 2 reads S6+140.
                                    c.V0 = a.ReadU8(c.S1 + 0u);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + 124u;
                                    c.V0 = c.S6 + c.V0;
                                    uint _l2c_0b = a.ReadU32(c.V0 + 0u);
                                    Gte.Write(0, _l2c_0b);
                                    uint _l2c_1b = a.ReadU32(c.V0 + 4u);
                                    Gte.Write(1, _l2c_1b);
                                    // NccsOp lights that normal through the light matrix; its
                                    // colour result is read from data register 22 after the list
                                    // insertion.
                                    Gte.NccsOp(12, true);
                                    c.V0 = 528482304u;
                                    // Links the slot into the list at the depth's entry of the
                                    // table whose address is at fixed base +156. The slot's first
                                    // word keeps its top byte and takes the entry's low 24 bits,
                                    // then the entry's low 24 bits become the slot address, so the
                                    // newest slot at a depth comes first.
                                    c.T0 = 4278190080u;
                                    c.A0 = a.ReadU32(c.SP + 24u);
                                    c.V0 = a.ReadU32(c.V0 + 156u);
                                    c.V1 = a.ReadU32(c.S0 + 0u);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = a.ReadU32(c.A0 + 0u);
                                    c.V1 = c.V1 & c.T0;
                                    c.V0 = c.V0 & c.S3;
                                    c.V1 = c.V1 | c.V0;
                                    a.WriteU32(c.S0 + 0u, c.V1);
                                    c.V0 = a.ReadU32(c.A0 + 0u);
                                    c.V1 = c.S0 & c.S3;
                                    c.V0 = c.V0 & c.T0;
                                    c.V0 = c.V0 | c.V1;
                                    a.WriteU32(c.A0 + 0u, c.V0);
                                    c.V0 = c.S0 + 4u;
                                    // The lit colour is stored at slot +4.
                                    uint _m2c_22 = Gte.Read(22);
                                    a.WriteU32(c.V0, _m2c_22);
                                }
                            }
                        }
                        // Element pointers step by 64, and the loop stops once the 16-bit count
                        // drops below zero, so a count of 3 runs three times (S5 = 2, 1, 0).
                        c.S1 = c.S1 + 64u;
                        c.S2 = c.S2 + 64u;
                        c.V0 = c.S5 - 1u;
                        c.S5 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = uint.MaxValue;
                        if (c.V0 == c.V1)
                        {
                            break;
                        }
                        // S0 moves to the next 32-byte output slot for every element, whether
                        // drawn or skipped.
                        c.S0 = c.S0 + 32u;
                    }
                    c.S0 = c.S0 + 32u;
                }
            }
            // Restores the saved registers and frees the 72-byte frame, mirroring the stores at
            // entry.
            c.RA = a.ReadU32(c.SP + 68u);
            c.FP = a.ReadU32(c.SP + 64u);
            c.S7 = a.ReadU32(c.SP + 60u);
            c.S6 = a.ReadU32(c.SP + 56u);
            c.S5 = a.ReadU32(c.SP + 52u);
            c.S4 = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 72u;
        }
        
        /// <summary>
        /// Recompiled function for entry point <c>0x80017424</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017424(CpuContext c, IMemory m)
        {
            // Passes the words at A0+120 and A0+112 (the fields func_80017118 reads for its
            // element array and slot table) in turn as A0 to func_800A42B4. S0 keeps the object
            // across the first call.
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.RA);
            c.A0 = a.ReadU32(c.S0 + 120u);
            c.RA = 2147578944u;
            MediEvil_game.func_800A42B4(c, m);
            c.A0 = a.ReadU32(c.S0 + 112u);
            c.RA = 2147578956u;
            MediEvil_game.func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Recompiled function for entry point <c>0x8001745C</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001745C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 32-byte frame holds S0, S1 and RA.
            c.SP = c.SP - 32u;
            c.V0 = 528482304u;
            a.WriteU32(c.SP + 16u, c.S0);
            // S0 is the fixed address 2148466688 − 5844, whose word at +76 points to a record; S1
            // is the block reached through fixed base +164 and then +144, the same
            // position/velocity block the two routines below update.
            c.S0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.S0 = c.S0 - 5844u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            c.V1 = a.ReadU32(c.S0 + 76u);
            c.S1 = a.ReadU32(c.V0 + 144u);
            // Seeds the position at S1+0 from the halfword at record +80 and zeroes the velocity
            // at S1+4; the routines below write the position back to that halfword.
            c.V0 = a.ReadU16(c.V1 + 80u);
            a.WriteU32(c.S1 + 0u, c.V0);
            a.WriteU32(c.S1 + 4u, 0u);
            c.RA = 2147579032u;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = a.ReadU32(c.S0 + 76u);
            // The halfword at record +82 is passed with A1 = 1; the routines below store the
            // signed byte at +92 of the fixed-base block into this field.
            c.A0 = a.ReadU16(c.V0 + 82u);
            c.A1 = 1u;
            c.RA = 2147579052u;
            MediEvil_game.func_80046D74(c, m);
            // func_800472F8 gets A0 = 1, the fixed address 2147614720 − 18400, and A2 = 1.
            c.A0 = 1u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 18400u;
            c.A2 = c.A0;
            c.RA = 2147579072u;
            MediEvil_game.func_800472F8(c, m);
            // S1+16 is set to all ones (-1 as a signed value) after the calls.
            c.V0 = uint.MaxValue;
            a.WriteU32(c.S1 + 16u, c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Recompiled function for entry point <c>0x800174DC</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800174DC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 48-byte frame keeps S0, S1 and RA at 32 to 40, and the three call arguments at
            // 16 to 24 so the second call can reuse them.
            c.SP = c.SP - 48u;
            c.V0 = 528482304u;
            c.V1 = 2147614720u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V1 = c.V1 - 15548u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            // A0 becomes the byte at +92 of the fixed-base block minus one. Shifting left 24 and
            // then arithmetically right 21 sign-extends its low byte and multiplies by 8, so a
            // byte of 3 selects the 8-byte entry at offset 16 of the table at 2147614720 − 15548.
            c.A0 = a.ReadU8(c.A1 + 92u);
            c.S1 = a.ReadU32(c.A1 + 144u);
            c.A0 = c.A0 - 1u;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.A3 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.S1 + 4u);
            c.A2 = a.ReadU32(c.A3 + 4u);
            // Clamps position + velocity to the entry's limit word at +4: the smaller of the sum
            // and the limit is kept, and a negative result becomes 0. With limit 110, 100+20 gives
            // 110 and 5−10 gives 0.
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A2 = c.V1;
            }
            c.A1 = a.ReadU32(c.A3 + 4u);
            c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A1 = c.V1;
            }
            if ((int)c.A1 < 0) {
                c.A2 = 0u;
            }
            c.V1 = a.ReadU32(c.S1 + 4u);
            a.WriteU32(c.S1 + 0u, c.A2);
            // Damps the velocity to v − (v >> 2) using an arithmetic shift, then moves it one more
            // step toward zero: 20 becomes 15 then 14, −20 becomes −15 then −14, and 1 becomes 0.
            c.V0 = (uint)((int)c.V1 >> 2);
            c.V0 = c.V1 - c.V0;
            if ((int)c.V0 <= 0) {
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            else
            {
                a.WriteU32(c.S1 + 4u, c.V0);
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 4u);
            // The non-negative branch adds 1 only in V0 and stores nothing, so only negative
            // velocities change here.
            if ((int)c.V0 >= 0) {
                c.V0 = c.V0 + 1u;
            }
            else
            {
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            // S1+8 flags the zero end: it becomes 1, and the velocity is zeroed, only when the
            // clamped position is 0.
            c.V0 = a.ReadU32(c.S1 + 0u);
            if (c.V0 != 0u) {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 8u, 0u);
            }
            else
            {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 8u, c.V0);
                a.WriteU32(c.S1 + 4u, 0u);
            }
            c.V1 = 2147614720u;
            c.V1 = c.V1 - 15548u;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.V0 = c.V0 + c.V1;
            // S1+12 flags the far end in the same way when the position equals the entry's limit;
            // a limit of 0 sets both flags.
            c.V1 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            if (c.V1 != c.V0) {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 12u, 0u);
            }
            else
            {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 12u, c.V0);
                a.WriteU32(c.S1 + 4u, 0u);
            }
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 15548u;
            c.V1 = c.A0 << 24;
            c.V1 = (uint)((int)c.V1 >> 21);
            c.V1 = c.V1 + c.V0;
            c.S0 = 528482304u;
            // First-call arguments: A0 is the entry's signed halfword at +0 plus the position, A1
            // is the word at +40 of the fixed-base block, A2 is the entry's signed halfword at +2,
            // and A3 is 1.
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 0u);
            c.V0 = a.ReadU32(c.S1 + 0u);
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.A1 = a.ReadU32(c.A1 + 40u);
            a.WriteU32(c.SP + 20u, c.A1);
            c.A2 = (uint)(short)a.ReadU16(c.V1 + 2u);
            c.A3 = 1u;
            a.WriteU32(c.SP + 24u, c.A2);
            c.RA = 2147579436u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 60u);
            c.RA = 2147579456u;
            // func_80047F60 is given the word at +60 of the fixed-base block, between the two
            // func_800485EC calls.
            MediEvil_game.func_80047F60(c, m);
            c.A3 = 1u;
            c.A0 = a.ReadU32(c.SP + 16u);
            c.A1 = a.ReadU32(c.SP + 20u);
            c.A2 = a.ReadU32(c.SP + 24u);
            // The second func_800485EC call repeats the saved arguments with A1 lowered by 160.
            c.A1 = c.A1 - 160u;
            c.RA = 2147579480u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147579488u;
            MediEvil_game.func_80047F98(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 5844u;
            c.A1 = a.ReadU32(c.V1 + 76u);
            // Writes the first halfword of the position back to record +80 and the sign-extended
            // byte at +92 to record +82, the two fields func_8001745C reads when seeding.
            c.V0 = a.ReadU16(c.S1 + 0u);
            c.A0 = a.ReadU32(c.S0 + 164u);
            a.WriteU16(c.A1 + 80u, (ushort)c.V0);
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.V1 = a.ReadU32(c.V1 + 76u);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            a.WriteU16(c.V1 + 82u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            // V0 is 0 on return.
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }
        
        /// <summary>
        /// Recompiled function for entry point <c>0x800176A4</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800176A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48u;
            c.V0 = 528482304u;
            c.V1 = 2147614720u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V1 = c.V1 - 15548u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            c.A0 = a.ReadU8(c.A1 + 92u);
            c.S1 = a.ReadU32(c.A1 + 144u);
            c.A1 = 2148466688u;
            // A1 keeps the word read from the fixed address 2148466688 − 5768 and later uses it as
            // the address of a one-shot flag word; the clamp below uses A0, so A1 is not
            // disturbed.
            c.A1 = a.ReadU32(c.A1 - 5768u);
            c.A0 = c.A0 - 1u;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.A3 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.S1 + 4u);
            c.A2 = a.ReadU32(c.A3 + 4u);
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                // S0 holds the entry index instead of A0, so it survives the optional
                // func_80064148 call.
                c.S0 = c.A0;
            }
            else
            {
                c.S0 = c.A0;
                c.A2 = c.V1;
            }
            c.A0 = a.ReadU32(c.A3 + 4u);
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.A0 = c.V1;
            }
            if ((int)c.A0 < 0) {
                c.A2 = 0u;
            }
            // Same clamp result and velocity damping as in func_800174DC.
            c.V1 = a.ReadU32(c.S1 + 4u);
            a.WriteU32(c.S1 + 0u, c.A2);
            c.V0 = (uint)((int)c.V1 >> 2);
            c.V0 = c.V1 - c.V0;
            if ((int)c.V0 <= 0) {
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            else
            {
                a.WriteU32(c.S1 + 4u, c.V0);
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 4u);
            if ((int)c.V0 >= 0) {
                c.V0 = c.V0 + 1u;
            }
            else
            {
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            // The flags are swapped relative to func_800174DC: S1+12 marks position 0, and S1+8
            // marks the limit.
            c.V0 = a.ReadU32(c.S1 + 0u);
            if (c.V0 != 0u) {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 12u, 0u);
            }
            else
            {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 12u, c.V0);
                a.WriteU32(c.S1 + 4u, 0u);
            }
            c.V1 = 2147614720u;
            c.V1 = c.V1 - 15548u;
            c.V0 = c.S0 << 24;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            if (c.V1 != c.V0) {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 8u, 0u);
            }
            else
            {
                c.V0 = 1u;
                a.WriteU32(c.S1 + 8u, c.V0);
                a.WriteU32(c.S1 + 4u, 0u);
            }
            c.V1 = 2147614720u;
            c.V1 = c.V1 - 15548u;
            c.V0 = c.S0 << 24;
            c.V0 = (uint)((int)c.V0 >> 21);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            // On reaching the limit, if the word at A1's address is 0, it is set to 1 and
            // func_80064148 runs with A0 = 2147614720 − 14400 and A1 = 0. While that word stays
            // nonzero, later calls at the limit skip the call.
            if (c.V1 != c.V0) {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.V0 = a.ReadU32(c.A1);
                if (c.V0 != 0u) {
                    c.V0 = 2147614720u;
                }
                else
                {
                    c.V0 = 2147614720u;
                    c.V0 = 1u;
                    a.WriteU32(c.A1, c.V0);
                    c.A0 = 2147614720u;
                    c.A0 = c.A0 - 14400u;
                    c.A1 = 0u;
                    c.RA = 2147579908u;
                    MediEvil_game.func_80064148(c, m);
                    c.V0 = 2147614720u;
                }
            }
            // V0 is 2147614720 on every path reaching here, so this rebuilds the same table
            // address.
            c.V0 = c.V0 - 15548u;
            c.V1 = c.S0 << 24;
            c.V1 = (uint)((int)c.V1 >> 21);
            c.V1 = c.V1 + c.V0;
            c.S0 = 528482304u;
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 0u);
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 16u, c.A0);
            c.A1 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.SP + 20u, c.A1);
            c.A2 = (uint)(short)a.ReadU16(c.V1 + 2u);
            c.V0 = a.ReadU32(c.S1 + 0u);
            c.A3 = 1u;
            // Unlike func_800174DC, the position is subtracted from the entry's halfword at +2,
            // and the halfword at +0 is passed unchanged.
            c.A2 = c.A2 - c.V0;
            a.WriteU32(c.SP + 24u, c.A2);
            c.RA = 2147579980u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A0 = a.ReadU32(c.V0 + 60u);
            c.RA = 2147580000u;
            MediEvil_game.func_80047F60(c, m);
            c.A3 = 1u;
            c.A0 = a.ReadU32(c.SP + 16u);
            c.A1 = a.ReadU32(c.SP + 20u);
            c.A2 = a.ReadU32(c.SP + 24u);
            c.A1 = c.A1 - 160u;
            c.RA = 2147580024u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147580032u;
            MediEvil_game.func_80047F98(c, m);
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 5844u;
            c.A1 = a.ReadU32(c.V1 + 76u);
            // Write-back matches func_800174DC: the position halfword goes to record +80 and the
            // signed byte to record +82.
            c.V0 = a.ReadU16(c.S1 + 0u);
            c.A0 = a.ReadU32(c.S0 + 164u);
            a.WriteU16(c.A1 + 80u, (ushort)c.V0);
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.V1 = a.ReadU32(c.V1 + 76u);
            c.V0 = c.V0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            a.WriteU16(c.V1 + 82u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }
    }
}
