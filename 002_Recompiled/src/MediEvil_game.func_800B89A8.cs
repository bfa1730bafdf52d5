/*
 * Projects a run of triangle records through the GTE and appends a 40-byte output primitive for
 * each record that passes the back-face, depth-window and vertical tests. Each primitive gets
 * screen coordinates, packed halfwords from a matrix transform of a second index set, and colors
 * that are either copied flat or computed by normal-color lighting. It is then linked into an
 * ordering table by its adjusted depth. A work block from the fifth argument carries the vertex
 * pointers, depth parameters, table base and a countdown, and receives the final record pointer;
 * the final output pointer goes to a fixed address.
 */
using ZalriVel.Runtime.Hle;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Arguments: A0 is the base of a vertex array with 8 bytes per entry, A1 the base of a
        /// second 8-byte-per-entry array used for the matrix transform and for normals, A2 the
        /// first triangle record with a 16-bit count two bytes before it, and A3 the first output
        /// primitive. Records are 24 bytes: three vertex indices at 0, three indices at 6, three
        /// normal indices at 12, and a color word at 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B89A8(CpuContext c, IMemory m) {
            // The memory is cast to PSMemory for access, but m itself is still what
            // Interrupts.Poll receives.
            PSMemory w = (PSMemory)m;
            // The 104-byte frame holds the staged color word and negated normals at 0 to 31, the
            // transform result at 32 to 43, cached work-block values at 48 to 59, and the saved S0
            // to S7 and FP at 64 to 99, which are restored before returning.
            c.SP -= 104;
            w.WriteU32(c.SP + 64, c.S0);
            // Arguments are copied out of A0 to A3 because those registers are reused: T7 keeps
            // the record base and T1 the output primitive, while A2 and A3 become offset cursors.
            c.S0 = c.A0;
            c.T2 = c.A1;
            c.T7 = c.A2;
            c.T1 = c.A3;
            w.WriteU32(c.SP + 96, c.FP);
            w.WriteU32(c.SP + 92, c.S7);
            w.WriteU32(c.SP + 88, c.S6);
            w.WriteU32(c.SP + 84, c.S5);
            w.WriteU32(c.SP + 80, c.S4);
            w.WriteU32(c.SP + 76, c.S3);
            w.WriteU32(c.SP + 72, c.S2);
            w.WriteU32(c.SP + 68, c.S1);
            // T3 is the record count stored in the halfword before the first record; a count of 0
            // skips the loop entirely.
            c.T3 = w.ReadU16(c.T7 - 2);
            c.V0 = w.ReadU16(c.T7);
            // V1 points at a structure reached through GP+1988; its bytes at offsets 4 and 5 feed
            // the coordinate offsets S3 and S1, and its halfwords at 6 and 10 are copied into each
            // emitted primitive.
            c.V1 = w.ReadU32(c.GP + 1988);
            // SP+120 is the caller's fifth argument slot (the 104-byte frame plus the 16 bytes
            // reserved for A0 to A3), giving the work block pointer T0.
            c.T0 = w.ReadU32(c.SP + 120);
            c.T9 = 528482304;
            // T9 is a 16-bit Y limit read from a fixed address; a triangle whose three Y
            // coordinates all reach it is rejected.
            c.T9 = w.ReadU16(c.T9 + 154);
            // Before the loop, the first record's three vertex indices become pointers (index
            // times 8 plus the vertex base) stored at work block offsets 0, 4 and 8. Example:
            // index 5 with base 0x1000 gives 0x1028.
            c.V0 <<= 3;
            c.A0 = w.ReadU8(c.V1 + 4);
            c.V1 = w.ReadU8(c.V1 + 5);
            c.V0 = c.S0 + c.V0;
            w.WriteU32(c.T0, c.V0);
            c.V0 = w.ReadU16(c.T7 + 2);
            c.A1 = c.T3;
            c.V0 <<= 3;
            c.V0 = c.S0 + c.V0;
            w.WriteU32(c.T0 + 4, c.V0);
            c.V0 = w.ReadU16(c.T7 + 4);
            // Work block fields are cached in the frame because their registers are overwritten in
            // the loop: offset 32 is the ordering table base (SP+56), 36 the depth shift (SP+52),
            // 44 the lower depth bound (SP+48); the upper bound at 40 stays in FP.
            c.S4 = w.ReadU32(c.T0 + 32);
            c.V0 <<= 3;
            c.V0 = c.S0 + c.V0;
            w.WriteU32(c.T0 + 8, c.V0);
            // S2 is the flag word from the seventh argument slot: bit 1 turns off back-face
            // rejection, bits 3 and 4 set bit 1 of the color word's top byte, bit 5 selects flat
            // color, and bits 1 and 2 together enable normal negation for back faces.
            c.S2 = w.ReadU32(c.SP + 128);
            // T3 becomes count minus one so the loop tests the value before each decrement: with a
            // count of 3 it sees 2, 1 and 0 and runs three times.
            c.T3 = c.T3 - 1;
            w.WriteU32(c.SP + 56, c.S4);
            c.S6 = w.ReadU16(c.T0 + 36);
            // Both coordinate offsets are a structure byte plus 64, so a transform result of zero
            // packs to that byte plus 64.
            c.S3 = c.A0 + 64;
            w.WriteU32(c.SP + 52, c.S6);
            c.FP = w.ReadU32(c.T0 + 40);
            c.S7 = w.ReadU32(c.T0 + 44);
            c.S1 = c.V1 + 64;
            if (c.A1 == 0) {
                w.WriteU32(c.SP + 48, c.S7);
            } else {
                w.WriteU32(c.SP + 48, c.S7);
                c.T8 = c.SP + 32;
                // A1 becomes 0x00FFFFFF and S5 0xFF000000, the masks that split a word into its
                // 24-bit link and its top byte for ordering table insertion.
                c.A1 = 16711680;
                c.A1 = c.A1 | 65535;
                c.S5 = 4278190080;
                // A2 moves 16 bytes into the record and A3 26 bytes into the output primitive, so
                // later fields are reached with small signed offsets; they then advance in step
                // with T7 and T1.
                c.A2 = c.A2 + 16;
                c.A3 = c.A3 + 26;
                do {
                    // Interrupts are polled once per record, before any GTE work for it.
                    Interrupts.Poll(c, m);
                    // The three prepared vertex pointers are loaded as GTE vectors V0 to V2, and
                    // RTPT projects all three at once.
                    c.S4 = w.ReadU32(c.T0);
                    c.S6 = w.ReadU32(c.T0 + 4);
                    c.S7 = w.ReadU32(c.T0 + 8);
                    uint gteTmp0 = w.ReadU32(c.S4);
                    Gte.Write(0, gteTmp0);
                    uint gteTmp1 = w.ReadU32(c.S4 + 4);
                    Gte.Write(1, gteTmp1);
                    uint gteTmp2 = w.ReadU32(c.S6);
                    Gte.Write(2, gteTmp2);
                    uint gteTmp3 = w.ReadU32(c.S6 + 4);
                    Gte.Write(3, gteTmp3);
                    uint gteTmp4 = w.ReadU32(c.S7);
                    Gte.Write(4, gteTmp4);
                    uint gteTmp5 = w.ReadU32(c.S7 + 4);
                    Gte.Write(5, gteTmp5);
                    NativeProjection.Rtpt(12, false);
                    // While the projection result is pending, the next record's vertex indices, 24
                    // bytes ahead, are turned into pointers in the work block, so the next
                    // iteration starts with them ready.
                    c.V0 = w.ReadU16(c.A2 + 8);
                    c.V0 <<= 3;
                    c.V0 = c.S0 + c.V0;
                    w.WriteU32(c.T0, c.V0);
                    c.V0 = w.ReadU16(c.A2 + 10);
                    c.V0 <<= 3;
                    c.V0 = c.S0 + c.V0;
                    w.WriteU32(c.T0 + 4, c.V0);
                    c.V0 = w.ReadU16(c.A2 + 12);
                    c.V0 <<= 3;
                    c.V0 = c.S0 + c.V0;
                    w.WriteU32(c.T0 + 8, c.V0);
                    // NCLIP leaves the signed winding value of the projected triangle in register
                    // 24; it is saved at work block offset 52 and drives both back-face rejection
                    // and normal negation.
                    Gte.Nclip();
                    // The record's color word is staged at SP+0 so its top byte can be changed
                    // without touching the record; the staged word feeds GTE register 6 and the
                    // flat-color path.
                    c.V0 = w.ReadU32(c.A2 + 4);
                    w.WriteU32(c.SP + 0, c.V0);
                    c.V0 = c.S2 & 24;
                    if (c.V0 != 0) {
                        c.V0 = w.ReadU8(c.SP + 3);
                        c.V0 = c.V0 | 2;
                        w.WriteU8(c.SP + 3, (byte)(c.V0));
                    }
                    uint gteTmp6 = w.ReadU32(c.SP + 0);
                    Gte.Write(6, gteTmp6);
                    c.V0 = c.T0 + 52;
                    uint gteTmp7 = Gte.Read(24);
                    w.WriteU32(c.V0, gteTmp7);
                    // With flag bit 1 clear, triangles whose NCLIP value is zero or below are
                    // skipped; with it set, every triangle passes this test.
                    c.V0 = c.S2 & 2;
                    bool facing = true;
                    if (c.V0 == 0) {
                        c.V0 = w.ReadU32(c.T0 + 52);
                        if ((int)c.V0 <= 0) facing = false;
                    }
                    if (facing) {
                        // AVSZ3 leaves an averaged depth in register 7. It is shifted right
                        // arithmetically by the work block shift, offset by the signed bias at 38,
                        // and written back to offset 56. Example: depth 1000, shift 2, bias -10
                        // gives 240.
                        Gte.Avsz3();
                        c.V0 = c.T0 + 56;
                        uint gteTmp8 = Gte.Read(7);
                        w.WriteU32(c.V0, gteTmp8);
                        c.V0 = w.ReadU32(c.T0 + 56);
                        c.S4 = w.ReadU32(c.SP + 52);
                        c.V1 = unchecked((uint)(short)w.ReadU16(c.T0 + 38));
                        c.V0 = unchecked ((uint)((int)c.V0 >> (int)c.S4));
                        c.V1 = c.V0 + c.V1;
                        w.WriteU32(c.T0 + 56, c.V1);
                        c.S6 = w.ReadU32(c.SP + 48);
                        // The adjusted depth must be at least the lower bound (offset 44) and
                        // below the upper bound (offset 40); anything outside produces no output.
                        // With bounds 16 and 512, depth 240 is accepted and 512 is not.
                        c.V0 = (int)c.V1 < (int)c.S6 ? 1u : 0u;
                        if (c.V0 != 0) {
                            c.V0 = (int)c.V1 < (int)c.FP ? 1u : 0u;
                        } else {
                            c.V0 = (int)c.V1 < (int)c.FP ? 1u : 0u;
                            if (c.V0 != 0) {
                                // The three screen XY words (registers 12 to 14) go to primitive
                                // offsets 8, 20 and 32, and NativeProjection.Store receives the
                                // same values and destinations.
                                uint gteTmp9 = Gte.Read(12);
                                w.WriteU32(c.T1 + 8, gteTmp9);
                                NativeProjection.Store(12, c.T1 + 8, gteTmp9, false);
                                uint gteTmp10 = Gte.Read(13);
                                w.WriteU32(c.T1 + 20, gteTmp10);
                                NativeProjection.Store(13, c.T1 + 20, gteTmp10, false);
                                uint gteTmp11 = Gte.Read(14);
                                w.WriteU32(c.T1 + 32, gteTmp11);
                                NativeProjection.Store(14, c.T1 + 32, gteTmp11, false);
                                // Vertical rejection reads the Y halves at primitive offsets 10,
                                // 22 and 34. The triangle is dropped only when all three Y are
                                // negative or all three are at least T9, so one that straddles
                                // either edge is kept; with T9 of 240, Y values -5, 10 and 300 are
                                // kept.
                                bool onScreen = true;
                                c.V0 = unchecked((uint)(short)w.ReadU16(c.A3 - 16));
                                if ((int)c.V0 >= 0) {
                                    c.V0 = (int)c.V0 < (int)c.T9 ? 1u : 0u;
                                } else {
                                    c.V0 = (int)c.V0 < (int)c.T9 ? 1u : 0u;
                                    c.V0 = unchecked((uint)(short)w.ReadU16(c.A3 - 4));
                                    if ((int)c.V0 < 0) {
                                        c.V0 = unchecked((uint)(short)w.ReadU16(c.A3 + 8));
                                        if ((int)c.V0 < 0) onScreen = false;
                                    }
                                    if (onScreen) {
                                        c.V0 = unchecked((uint)(short)w.ReadU16(c.A3 - 16));
                                        c.V0 = (int)c.V0 < (int)c.T9 ? 1u : 0u;
                                    }
                                }
                                if (onScreen && c.V0 == 0) {
                                    c.V0 = unchecked((uint)(short)w.ReadU16(c.A3 - 4));
                                    c.V0 = (int)c.V0 < (int)c.T9 ? 1u : 0u;
                                    if (c.V0 == 0) {
                                        c.V0 = unchecked((uint)(short)w.ReadU16(c.A3 + 8));
                                        c.V0 = (int)c.V0 < (int)c.T9 ? 1u : 0u;
                                        if (c.V0 == 0) onScreen = false;
                                    }
                                }
                                if (onScreen) {
                                    // The five matrix words pointed to from offset 56 of the fixed
                                    // area are loaded into GTE control registers 0 to 4 for the
                                    // transforms below.
                                    c.S7 = 528482304;
                                    c.S7 = w.ReadU32(c.S7 + 56);
                                    c.T4 = w.ReadU32(c.S7 + 0);
                                    c.T5 = w.ReadU32(c.S7 + 4);
                                    Gte.WriteControl(0, c.T4, 2148240404);
                                    Gte.WriteControl(1, c.T5, 2148240408);
                                    c.T4 = w.ReadU32(c.S7 + 8);
                                    c.T5 = w.ReadU32(c.S7 + 12);
                                    c.T6 = w.ReadU32(c.S7 + 16);
                                    Gte.WriteControl(2, c.T4, 2148240424);
                                    Gte.WriteControl(3, c.T5, 2148240428);
                                    Gte.WriteControl(4, c.T6, 2148240432);
                                    // For the record's indices at offsets 6, 8 and 10,
                                    // second-array entries are transformed by MVMVA in turn. Each
                                    // next entry's pointer is set up, at work block offset 16,
                                    // before the previous result in registers 25 to 27 is read.
                                    c.V0 = w.ReadU16(c.A2 - 10);
                                    c.V0 <<= 3;
                                    c.V0 = c.T2 + c.V0;
                                    w.WriteU32(c.T0 + 16, c.V0);
                                    uint gteTmp12 = w.ReadU32(c.V0 + 0);
                                    Gte.Write(0, gteTmp12);
                                    uint gteTmp13 = w.ReadU32(c.V0 + 4);
                                    Gte.Write(1, gteTmp13);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    c.V0 = w.ReadU16(c.A2 - 8);
                                    c.V0 <<= 3;
                                    c.V0 = c.T2 + c.V0;
                                    w.WriteU32(c.T0 + 16, c.V0);
                                    uint gteTmp14 = Gte.Read(25);
                                    w.WriteU32(c.T8 + 0, gteTmp14);
                                    uint gteTmp15 = Gte.Read(26);
                                    w.WriteU32(c.T8 + 4, gteTmp15);
                                    uint gteTmp16 = Gte.Read(27);
                                    w.WriteU32(c.T8 + 8, gteTmp16);
                                    c.S4 = w.ReadU32(c.T0 + 16);
                                    uint gteTmp17 = w.ReadU32(c.S4);
                                    Gte.Write(0, gteTmp17);
                                    uint gteTmp18 = w.ReadU32(c.S4 + 4);
                                    Gte.Write(1, gteTmp18);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    // Packing: U is S3 plus IR1 shifted right by 6, V is S1 plus
                                    // the negated IR2 shifted right by 6, stored as U plus V times
                                    // 256 at primitive offset 12. With both offset bytes 0, IR1
                                    // 640 and IR2 -1280 give U 74, V 84, halfword 0x544A.
                                    c.V1 = w.ReadU32(c.SP + 32);
                                    c.V0 = w.ReadU32(c.SP + 36);
                                    c.V1 = unchecked((uint)((int)c.V1 >> 6));
                                    c.V1 = c.S3 + c.V1;
                                    c.V0 = 0 - c.V0;
                                    c.V0 = unchecked((uint)((int)c.V0 >> 6));
                                    c.V0 = c.S1 + c.V0;
                                    c.V0 <<= 8;
                                    c.V1 = c.V1 + c.V0;
                                    w.WriteU16(c.A3 - 14, (ushort)(c.V1));
                                    c.V0 = w.ReadU16(c.A2 - 6);
                                    c.V0 <<= 3;
                                    c.V0 = c.T2 + c.V0;
                                    w.WriteU32(c.T0 + 16, c.V0);
                                    uint gteTmp19 = Gte.Read(25);
                                    w.WriteU32(c.T8 + 0, gteTmp19);
                                    uint gteTmp20 = Gte.Read(26);
                                    w.WriteU32(c.T8 + 4, gteTmp20);
                                    uint gteTmp21 = Gte.Read(27);
                                    w.WriteU32(c.T8 + 8, gteTmp21);
                                    c.S6 = w.ReadU32(c.T0 + 16);
                                    uint gteTmp22 = w.ReadU32(c.S6);
                                    Gte.Write(0, gteTmp22);
                                    uint gteTmp23 = w.ReadU32(c.S6 + 4);
                                    Gte.Write(1, gteTmp23);
                                    Gte.MvmvaOp(12, false, 0, 0, 3);
                                    c.V1 = w.ReadU32(c.SP + 32);
                                    c.V0 = w.ReadU32(c.SP + 36);
                                    c.V1 = unchecked((uint)((int)c.V1 >> 6));
                                    c.V1 = c.S3 + c.V1;
                                    c.V0 = 0 - c.V0;
                                    c.V0 = unchecked((uint)((int)c.V0 >> 6));
                                    c.V0 = c.S1 + c.V0;
                                    c.V0 <<= 8;
                                    c.V1 = c.V1 + c.V0;
                                    // The second packed result goes to primitive offset 24.
                                    w.WriteU16(c.A3 - 2, (ushort)(c.V1));
                                    // The third result, read after the last MVMVA, is packed the
                                    // same way into primitive offset 36.
                                    uint gteTmp24 = Gte.Read(25);
                                    w.WriteU32(c.T8 + 0, gteTmp24);
                                    uint gteTmp25 = Gte.Read(26);
                                    w.WriteU32(c.T8 + 4, gteTmp25);
                                    uint gteTmp26 = Gte.Read(27);
                                    w.WriteU32(c.T8 + 8, gteTmp26);
                                    c.V1 = w.ReadU32(c.SP + 32);
                                    c.V0 = w.ReadU32(c.SP + 36);
                                    c.V1 = unchecked((uint)((int)c.V1 >> 6));
                                    c.V1 = c.S3 + c.V1;
                                    c.V0 = 0 - c.V0;
                                    c.V0 = unchecked((uint)((int)c.V0 >> 6));
                                    c.V0 = c.S1 + c.V0;
                                    c.V0 <<= 8;
                                    c.V1 = c.V1 + c.V0;
                                    w.WriteU16(c.A3 + 10, (ushort)(c.V1));
                                    // Control registers 0 to 4 are reloaded from the matrix
                                    // pointed to from offset 52 of the fixed area, replacing the
                                    // one used for the transforms.
                                    c.S7 = 528482304;
                                    c.S7 = w.ReadU32(c.S7 + 52);
                                    c.T4 = w.ReadU32(c.S7 + 0);
                                    c.T5 = w.ReadU32(c.S7 + 4);
                                    Gte.WriteControl(0, c.T4, 2148240748);
                                    Gte.WriteControl(1, c.T5, 2148240752);
                                    c.T4 = w.ReadU32(c.S7 + 8);
                                    c.T5 = w.ReadU32(c.S7 + 12);
                                    c.T6 = w.ReadU32(c.S7 + 16);
                                    Gte.WriteControl(2, c.T4, 2148240768);
                                    Gte.WriteControl(3, c.T5, 2148240772);
                                    Gte.WriteControl(4, c.T6, 2148240776);
                                    // With flag bit 5 set there is no lighting: the staged color
                                    // word is copied into the three color slots at primitive
                                    // offsets 4, 16 and 28.
                                    c.V0 = c.S2 & 32;
                                    if (c.V0 != 0) {
                                        c.V1 = c.S2 & 6;
                                        c.V0 = w.ReadU32(c.SP + 0);
                                        w.WriteU32(c.A3 - 22, c.V0);
                                        c.V0 = w.ReadU32(c.SP + 0);
                                        w.WriteU32(c.A3 - 10, c.V0);
                                        c.V0 = w.ReadU32(c.SP + 0);
                                        w.WriteU32(c.A3 + 2, c.V0);
                                    } else {
                                        c.V1 = c.S2 & 6;
                                        c.V0 = 6;
                                        bool negated = false;
                                        // When flag bits 1 and 2 are both set and NCLIP is zero or
                                        // below, the kept back face has each normal component
                                        // negated into SP+8, SP+16 and SP+24, and those copies
                                        // become V0 to V2. Otherwise the normals are loaded
                                        // straight from the second array.
                                        if (c.V1 == c.V0) {
                                            c.V0 = w.ReadU32(c.T0 + 52);
                                            if ((int)c.V0 > 0) {
                                                c.A0 = c.SP + 8;
                                            } else {
                                                c.A0 = c.SP + 8;
                                                c.V0 = w.ReadU16(c.A2 - 4);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 8, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 - 4);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0 + 2);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 10, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 - 4);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0 + 4);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 12, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 - 2);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 16, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 - 2);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0 + 2);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 18, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 - 2);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0 + 4);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 20, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 + 0);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 24, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 + 0);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0 + 2);
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 26, (ushort)(c.V0));
                                                c.V0 = w.ReadU16(c.A2 + 0);
                                                c.V0 <<= 3;
                                                c.V0 = c.V0 + c.T2;
                                                c.V0 = w.ReadU16(c.V0 + 4);
                                                c.V1 = c.SP + 16;
                                                c.V0 = 0 - c.V0;
                                                w.WriteU16(c.SP + 28, (ushort)(c.V0));
                                                c.V0 = c.SP + 24;
                                                uint gteTmp27 = w.ReadU32(c.A0 + 0);
                                                Gte.Write(0, gteTmp27);
                                                uint gteTmp28 = w.ReadU32(c.A0 + 4);
                                                Gte.Write(1, gteTmp28);
                                                uint gteTmp29 = w.ReadU32(c.V1 + 0);
                                                Gte.Write(2, gteTmp29);
                                                uint gteTmp30 = w.ReadU32(c.V1 + 4);
                                                Gte.Write(3, gteTmp30);
                                                uint gteTmp31 = w.ReadU32(c.V0 + 0);
                                                Gte.Write(4, gteTmp31);
                                                uint gteTmp32 = w.ReadU32(c.V0 + 4);
                                                Gte.Write(5, gteTmp32);
                                                negated = true;
                                            }
                                        }
                                        if (!negated) {
                                            c.A0 = w.ReadU16(c.A2 - 4);
                                            c.V1 = w.ReadU16(c.A2 - 2);
                                            c.V0 = w.ReadU16(c.A2 + 0);
                                            c.A0 <<= 3;
                                            c.A0 = c.T2 + c.A0;
                                            c.V1 <<= 3;
                                            c.V1 = c.T2 + c.V1;
                                            c.V0 <<= 3;
                                            c.V0 = c.T2 + c.V0;
                                            uint gteTmp33 = w.ReadU32(c.A0 + 0);
                                            Gte.Write(0, gteTmp33);
                                            uint gteTmp34 = w.ReadU32(c.A0 + 4);
                                            Gte.Write(1, gteTmp34);
                                            uint gteTmp35 = w.ReadU32(c.V1 + 0);
                                            Gte.Write(2, gteTmp35);
                                            uint gteTmp36 = w.ReadU32(c.V1 + 4);
                                            Gte.Write(3, gteTmp36);
                                            uint gteTmp37 = w.ReadU32(c.V0 + 0);
                                            Gte.Write(4, gteTmp37);
                                            uint gteTmp38 = w.ReadU32(c.V0 + 4);
                                            Gte.Write(5, gteTmp38);
                                        }
                                        // The sixth argument slot picks the lighting command:
                                        // nonzero runs NCDT, zero runs NCCT, both using the loaded
                                        // normals and the color word set in register 6.
                                        c.S4 = w.ReadU32(c.SP + 124);
                                        if (c.S4 != 0) {
                                            Gte.NcdtOp(12, true);
                                        } else {
                                            Gte.NcctOp(12, true);
                                        }
                                        // The lit colors from registers 20 to 22 fill the color
                                        // slots at primitive offsets 4, 16 and 28.
                                        uint gteTmp39 = Gte.Read(20);
                                        w.WriteU32(c.T1 + 4, gteTmp39);
                                        uint gteTmp40 = Gte.Read(21);
                                        w.WriteU32(c.T1 + 16, gteTmp40);
                                        uint gteTmp41 = Gte.Read(22);
                                        w.WriteU32(c.T1 + 28, gteTmp41);
                                    }
                                    // The primitive is inserted into the ordering table slot at
                                    // the base plus depth times 4. Its first word keeps its top
                                    // byte and takes the slot's 24-bit link; the slot keeps its
                                    // top byte and takes the primitive's low 24 address bits. The
                                    // newest primitive in a slot is reached first, and depth 240
                                    // uses the slot 960 bytes past the base.
                                    c.V0 = w.ReadU32(c.T0 + 56);
                                    c.S6 = w.ReadU32(c.SP + 56);
                                    c.V1 = w.ReadU32(c.T1);
                                    c.V0 <<= 2;
                                    c.V0 = c.V0 + c.S6;
                                    c.V0 = w.ReadU32(c.V0 + 0);
                                    c.V1 = c.V1 & c.S5;
                                    c.V0 = c.V0 & c.A1;
                                    c.V1 = c.V1 | c.V0;
                                    w.WriteU32(c.T1, c.V1);
                                    c.A0 = w.ReadU32(c.T0 + 56);
                                    c.A0 <<= 2;
                                    c.A0 = c.A0 + c.S6;
                                    c.V0 = w.ReadU32(c.A0 + 0);
                                    c.V1 = c.T1 & c.A1;
                                    c.V0 = c.V0 & c.S5;
                                    c.V0 = c.V0 | c.V1;
                                    w.WriteU32(c.A0 + 0, c.V0);
                                    // The top byte of the first word, kept through insertion, is
                                    // then overwritten with 9.
                                    c.V0 = 9;
                                    w.WriteU8(c.A3 - 23, (byte)(c.V0));
                                    // Halfwords 6 and 10 of the GP+1988 structure go to primitive
                                    // offsets 14 and 26; the pointer is read again because V1 was
                                    // reused.
                                    c.V1 = w.ReadU32(c.GP + 1988);
                                    c.V0 = w.ReadU16(c.V1 + 6);
                                    w.WriteU16(c.A3 - 12, (ushort)(c.V0));
                                    c.V0 = w.ReadU16(c.V1 + 10);
                                    // The output cursors advance by 40 only when a primitive is
                                    // emitted, so rejected triangles leave no gap.
                                    c.T1 = c.T1 + 40;
                                    w.WriteU16(c.A3 + 0, (ushort)(c.V0));
                                    c.A3 = c.A3 + 40;
                                }
                            }
                        }
                    }
                    // Record cursors advance by 24 for every record, emitted or not.
                    c.A2 = c.A2 + 24;
                    c.T7 = c.T7 + 24;
                    c.V1 = c.T3;
                    // The countdown at work block offset 68 drops by one per record, and the last
                    // value is written after the break, so 10 with a count of 3 ends at 7.
                    c.V0 = w.ReadU32(c.T0 + 68);
                    c.T3 = c.T3 - 1;
                    c.V0 = c.V0 - 1;
                    if (c.V1 == 0) break;
                    w.WriteU32(c.T0 + 68, c.V0);
                } while (true);
                w.WriteU32(c.T0 + 68, c.V0);
            }
            // Work block offset 64 receives the pointer past the last processed record, or the
            // first-record pointer when the count was 0.
            w.WriteU32(c.T0 + 64, c.T7);
            c.FP = w.ReadU32(c.SP + 96);
            c.S7 = w.ReadU32(c.SP + 92);
            c.S6 = w.ReadU32(c.SP + 88);
            c.S5 = w.ReadU32(c.SP + 84);
            c.S4 = w.ReadU32(c.SP + 80);
            c.S3 = w.ReadU32(c.SP + 76);
            c.S2 = w.ReadU32(c.SP + 72);
            c.S1 = w.ReadU32(c.SP + 68);
            c.S0 = w.ReadU32(c.SP + 64);
            // After the registers are restored, the address past the last emitted primitive is
            // stored at offset 16 of the fixed area.
            c.At = 528482304;
            w.WriteU32(c.At + 16, c.T1);
            c.SP = c.SP + 104;
        }
    }
}
