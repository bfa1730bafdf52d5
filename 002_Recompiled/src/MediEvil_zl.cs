/*
 * Projects one object's vertex data through the GTE (the geometry coprocessor used through the Gte
 * class) into a shared output record at 2147614720 + 5968. That record holds two S6-word halves of
 * screen positions and an S6-by-S6 bit matrix, and the method first checks that there is room for
 * them. It builds matrices from the node at [A0+8] and the A1 object, may transform a record hung
 * off the model at +32 and splice it into a list of 24-bit links, then walks each 44-byte part
 * record of a mesh header. For each part it runs groups of three-index and four-index faces: faces
 * that pass the Nclip sign test store their screen positions and toggle edge bits, and S4 holds
 * the running vertex base across parts. When A2 has bit value 8 set, a scaled second pass writes
 * every vertex of each part into the upper half. Several range checks leave early through L15, and
 * an unknown face type hands off to Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;
public static partial class MediEvil_zl
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010408(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Opens a 160-byte frame. RA, FP and S7 down to S0 go to SP+120..156, and the block at L15
        // reloads them from the same slots. Every branch that leaves early jumps there, so the two
        // lists must stay in step.
        c.SP -= 160;
        a.WriteU32((uint)(c.SP + 156), c.RA);
        a.WriteU32((uint)(c.SP + 152), c.FP);
        a.WriteU32((uint)(c.SP + 148), c.S7);
        a.WriteU32((uint)(c.SP + 144), c.S6);
        a.WriteU32((uint)(c.SP + 140), c.S5);
        a.WriteU32((uint)(c.SP + 136), c.S4);
        a.WriteU32((uint)(c.SP + 132), c.S3);
        a.WriteU32((uint)(c.SP + 128), c.S2);
        a.WriteU32((uint)(c.SP + 124), c.S1);
        a.WriteU32((uint)(c.SP + 120), c.S0);
        // A1 and A2 are parked at SP+164 and SP+168, just above this frame. Every later use
        // reloads them from there, because A1 and A2 are overwritten as call arguments long before
        // they are needed again.
        a.WriteU32((uint)(c.SP + 164), c.A1);
        a.WriteU32((uint)(c.SP + 168), c.A2);
        // The node ([A0+8]) is kept at SP+68 and the model ([node+44]) at SP+64. S6, the halfword
        // at model+30, sizes everything in the output record and stays live in S6 to the end,
        // including as the multiplier in every bit-matrix index.
        c.V0 = a.ReadU32((uint)(c.A0 + 8));
        c.T8 = a.ReadU32((uint)(c.V0 + 44));
        a.WriteU32((uint)(c.SP + 64), c.T8);
        c.S6 = a.ReadU16((uint)(c.T8 + 30));
        // T2 becomes the byte size of an S6*S6 bit matrix, rounded up to 4. The product is divided
        // by 8 rounding toward zero (7 is added first only when it is negative), then 3 is added
        // and the low two bits are cleared. Example: S6 = 12 gives 144 / 8 = 18, then 21, then 20
        // bytes. A1 = 8*S6 is the size of the screen-position area.
        var s0 = (long)(int)c.S6 * (long)(int)c.S6;
        c.LO = (uint)s0;
        c.HI = (uint)(s0 >> 32);
        // SP+72, SP+76 and SP+92 start at zero. They are only filled on the model bit-0x8000 path,
        // and every later read of them sits behind the same bit test.
        a.WriteU32((uint)(c.SP + 72), 0);
        a.WriteU32((uint)(c.SP + 76), 0);
        a.WriteU32((uint)(c.SP + 92), 0);
        a.WriteU32((uint)(c.SP + 68), c.V0);
        c.V1 = c.LO;
        if((int)c.V1 >= 0) {
            c.A1 = c.S6 << 3;
        } else {
            c.A1 = c.S6 << 3;
            c.V1 = c.V1 + 7;
        }
        c.V0 = (uint)((int)c.V1 >> 3);
        c.V0 = c.V0 + 3;
        c.V1 = 4294967292;
        c.T2 = c.V0 & c.V1;
        // Room check. A limit is read from the word table at 2148466688 - 8708, indexed by 4 times
        // the word at 528482304+4. The word at 2148466688 - 8724 is added to it, and both sizes
        // (A1 and T2) are subtracted. If the result is unsigned-below the current pointer at
        // 528482304+16, nothing is written and control falls straight to L15.
        c.V1 = 2148466688;
        c.V0 = 528482304;
        c.V0 = a.ReadU32((uint)(c.V0 + 4));
        c.V1 = c.V1 - 8708;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = 2148466688;
        c.V0 = a.ReadU32((uint)(c.V0 + 0));
        c.V1 = a.ReadU32((uint)(c.V1 - 8724));
        c.A0 = 528482304;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A1;
        c.V1 = a.ReadU32((uint)(c.A0 + 16));
        c.V0 = c.V0 - c.T2;
        c.V0 = ((uint)c.V0 < (uint)c.V1) ? 1u : 0;
        if(c.V0 != 0) {
            c.A0 = c.T2;
        } else {
            // The shared record is filled. +0 and +4 get S6, +8 gets the current pointer (the
            // start of the 8*S6-byte screen-position area), and +12 gets that pointer + 8*S6 (the
            // start of the T2-byte bit matrix). func_800103DC is then called with A0 = T2.
            c.A0 = c.T2;
            c.V0 = 2147614720;
            a.WriteU32((uint)(c.V0 + 5968), c.S6);
            c.V0 = c.V0 + 5968;
            a.WriteU32((uint)(c.V0 + 8), c.V1);
            c.V1 = c.V1 + c.A1;
            a.WriteU32((uint)(c.V0 + 4), c.S6);
            a.WriteU32((uint)(c.V0 + 12), c.V1);
            c.RA = 0x800104F0;
            func_800103DC(c, m);
            c.T8 = a.ReadU32((uint)(c.SP + 68));
            c.V0 = a.ReadU16((uint)(c.T8 + 10));
            c.V0 = c.V0 & 0x80;
            // Bit 0x80 of node halfword +10 picks the base matrix for S5. If it is set, [node+12]
            // is used directly; if it is clear, [node+12] + 96 is used. The same test and the same
            // two choices come back in the part loop.
            if(c.V0 == 0) {
                c.S0 = 528482304;
            } else {
                c.S0 = 528482304;
                c.S5 = a.ReadU32((uint)(c.T8 + 12));
                c.A1 = c.S5;
                goto L0;
            }
            c.T9 = a.ReadU32((uint)(c.SP + 68));
            c.V0 = a.ReadU32((uint)(c.T9 + 12));
            c.S5 = c.V0 + 96;
            c.A1 = c.S5;
            L0:
            c.T8 = a.ReadU32((uint)(c.SP + 164));
            // func_800A4E3C is called with A0 = caller object + 160 (kept in S1), A1 = S5 and A2 =
            // the word at 528482304+52. Next, func_800A4880 gets A0 = S5, A1 = node+16 and A2 =
            // SP+24; the words at SP+24, +28 and +32 are read back right after that call.
            c.A2 = a.ReadU32((uint)(c.S0 + 52));
            c.S1 = c.T8 + 160;
            c.A0 = c.S1;
            c.RA = 0x80010544;
            MediEvil_game.func_800A4E3C(c, m);
            c.A0 = c.S5;
            c.T9 = a.ReadU32((uint)(c.SP + 68));
            c.A2 = c.SP + 24;
            c.A1 = c.T9 + 16;
            c.RA = 0x80010558;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1;
            c.A1 = c.SP + 16;
            c.A2 = a.ReadU32((uint)(c.S0 + 52));
            // Each halfword written to SP+16, +18 and +20 is S5's halfword at +20/+24/+28, plus
            // the low half of SP+24/+28/+32, minus the caller halfword at +180/+184/+188. The sums
            // wrap at 16 bits. The result feeds func_800A4880 with A2 = [528482304+52] + 20.
            c.V0 = a.ReadU16((uint)(c.S5 + 20));
            c.V1 = a.ReadU16((uint)(c.SP + 24));
            c.T8 = a.ReadU32((uint)(c.SP + 164));
            c.A2 = c.A2 + 20;
            c.V0 = c.V0 + c.V1;
            c.A3 = a.ReadU16((uint)(c.T8 + 180));
            c.V1 = a.ReadU16((uint)(c.SP + 28));
            c.V0 = c.V0 - c.A3;
            a.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
            c.V0 = a.ReadU16((uint)(c.S5 + 24));
            c.A3 = a.ReadU16((uint)(c.T8 + 184));
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A3;
            a.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
            c.V0 = a.ReadU16((uint)(c.S5 + 28));
            c.V1 = a.ReadU16((uint)(c.SP + 32));
            c.A3 = a.ReadU16((uint)(c.T8 + 188));
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A3;
            a.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            c.RA = 0x800105B8;
            MediEvil_game.func_800A4880(c, m);
            // S0 is advanced to 528482304+52 and the 32-byte block it points to is loaded into GTE
            // control registers. Words at +0..+16 go to registers 0–4 and words at +20..+28 go to
            // 5–7. Every Rtps and Rtpt below uses this load until another block is loaded.
            c.S0 = c.S0 + 52;
            c.T9 = a.ReadU32((uint)(c.S0 + 0));
            c.T4 = a.ReadU32((uint)(c.T9 + 0));
            c.T5 = a.ReadU32((uint)(c.T9 + 4));
            Gte.WriteControl(0, c.T4, 0x800105cc);
            Gte.WriteControl(1, c.T5, 0x800105d0);
            c.T4 = a.ReadU32((uint)(c.T9 + 8));
            c.T5 = a.ReadU32((uint)(c.T9 + 12));
            c.T6 = a.ReadU32((uint)(c.T9 + 16));
            Gte.WriteControl(2, c.T4, 0x800105e0);
            Gte.WriteControl(3, c.T5, 0x800105e4);
            Gte.WriteControl(4, c.T6, 0x800105e8);
            c.T4 = a.ReadU32((uint)(c.T9 + 20));
            c.T5 = a.ReadU32((uint)(c.T9 + 24));
            Gte.WriteControl(5, c.T4, 0x800105f4);
            c.T6 = a.ReadU32((uint)(c.T9 + 28));
            Gte.WriteControl(6, c.T5, 0x800105fc);
            Gte.WriteControl(7, c.T6, 0x80010600);
            // The model's word +32 is saved at SP+100. When it is zero there is nothing to link. A
            // zero also enables the depth tracking in the face loops and the final depth write
            // after the part loop.
            c.T8 = a.ReadU32((uint)(c.SP + 64));
            c.T8 = a.ReadU32((uint)(c.T8 + 32));
            if(c.T8 == 0) {
                a.WriteU32((uint)(c.SP + 100), c.T8);
            } else {
                a.WriteU32((uint)(c.SP + 100), c.T8);
                c.V0 = a.ReadU32((uint)(c.T8 + 8));
                c.V0 = c.V0 & 1;
                // Bit 0 of the linked record's word +8 is set when the record is spliced in below.
                // While that bit stays set, this whole transform-and-splice block is skipped.
                if(c.V0 != 0) {
                    c.V0 = c.T8 + 24;
                } else {
                    c.V0 = c.T8 + 24;
                    // The record's two words at +24 become GTE input vertex 0 (registers 0 and 1)
                    // for the Rtps that follows.
                    var x1 = a.ReadU32((uint)(c.V0 + 0));
                    Gte.Write(0, x1);
                    var y1 = a.ReadU32((uint)(c.V0 + 4));
                    Gte.Write(1, y1);
                    c.T9 = a.ReadU32((uint)(c.SP + 68));
                    c.A0 = a.ReadU32((uint)(c.T8 + 20));
                    c.V1 = a.ReadU32((uint)(c.T9 + 12));
                    // The matrix is rebuilt only when the record's pointer at +20 differs from
                    // node+12. The pointer stored at 528482304+56 is then either node+12 (when
                    // node bit 0x80 is set) or record+20 plus 96 (when it is clear).
                    if(c.A0 != c.V1) {
                        c.V0 = a.ReadU16((uint)(c.T9 + 10));
                        c.V0 = c.V0 & 0x80;
                        if(c.V0 == 0) {
                            c.V0 = 528482304;
                        } else {
                            c.V0 = 528482304;
                            a.WriteU32((uint)(c.V0 + 56), c.V1);
                            goto L1;
                        }
                        c.V1 = 528482304;
                        c.V0 = c.A0 + 96;
                        a.WriteU32((uint)(c.V1 + 56), c.V0);
                        L1:
                        c.S1 = 528482304;
                        c.S0 = 528482304;
                        c.S0 = c.S0 + 96;
                        c.A2 = c.S0;
                        c.T8 = a.ReadU32((uint)(c.SP + 164));
                        c.A1 = a.ReadU32((uint)(c.S1 + 56));
                        c.S2 = c.T8 + 160;
                        c.A0 = c.S2;
                        c.RA = 0x8001069C;
                        MediEvil_game.func_800A4E3C(c, m);
                        c.A2 = a.ReadU32((uint)(c.S1 + 56));
                        c.T9 = a.ReadU32((uint)(c.SP + 164));
                        c.V0 = a.ReadU16((uint)(c.A2 + 20));
                        c.V1 = a.ReadU16((uint)(c.T9 + 180));
                        c.A0 = c.S2;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                        c.V0 = a.ReadU16((uint)(c.A2 + 24));
                        c.V1 = a.ReadU16((uint)(c.T9 + 184));
                        c.A1 = c.SP + 16;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                        c.V0 = a.ReadU16((uint)(c.A2 + 28));
                        c.V1 = a.ReadU16((uint)(c.T9 + 188));
                        c.A2 = c.S0 + 20;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                        c.RA = 0x800106E4;
                        MediEvil_game.func_800A4880(c, m);
                        // The temporary block is loaded into control registers 0–7. One Rtps runs
                        // on the record's vector, and GTE register 27 is stored at record+16.
                        c.T4 = a.ReadU32((uint)(c.S0 + 0));
                        c.T5 = a.ReadU32((uint)(c.S0 + 4));
                        Gte.WriteControl(0, c.T4, 0x800106ec);
                        Gte.WriteControl(1, c.T5, 0x800106f0);
                        c.T4 = a.ReadU32((uint)(c.S0 + 8));
                        c.T5 = a.ReadU32((uint)(c.S0 + 12));
                        c.T6 = a.ReadU32((uint)(c.S0 + 16));
                        Gte.WriteControl(2, c.T4, 0x80010700);
                        Gte.WriteControl(3, c.T5, 0x80010704);
                        Gte.WriteControl(4, c.T6, 0x80010708);
                        c.T4 = a.ReadU32((uint)(c.S0 + 20));
                        c.T5 = a.ReadU32((uint)(c.S0 + 24));
                        Gte.WriteControl(5, c.T4, 0x80010714);
                        c.T6 = a.ReadU32((uint)(c.S0 + 28));
                        Gte.WriteControl(6, c.T5, 0x8001071c);
                        Gte.WriteControl(7, c.T6, 0x80010720);
                        Gte.Rtps(12, false);
                        c.T8 = a.ReadU32((uint)(c.SP + 100));
                        c.V0 = c.T8 + 16;
                        var x2 = Gte.Read(27);
                        a.WriteU32((uint)(c.V0), x2);
                        // The main block at [528482304+52] is reloaded. Without this, the Rtps at
                        // L3 and every face transform would run under the temporary matrix.
                        c.V0 = 528482304;
                        c.V0 = c.V0 + 52;
                        c.T9 = a.ReadU32((uint)(c.V0 + 0));
                        c.T4 = a.ReadU32((uint)(c.T9 + 0));
                        c.T5 = a.ReadU32((uint)(c.T9 + 4));
                        Gte.WriteControl(0, c.T4, 0x80010758);
                        Gte.WriteControl(1, c.T5, 0x8001075c);
                        c.T4 = a.ReadU32((uint)(c.T9 + 8));
                        c.T5 = a.ReadU32((uint)(c.T9 + 12));
                        c.T6 = a.ReadU32((uint)(c.T9 + 16));
                        Gte.WriteControl(2, c.T4, 0x8001076c);
                        Gte.WriteControl(3, c.T5, 0x80010770);
                        Gte.WriteControl(4, c.T6, 0x80010774);
                        c.T4 = a.ReadU32((uint)(c.T9 + 20));
                        c.T5 = a.ReadU32((uint)(c.T9 + 24));
                        Gte.WriteControl(5, c.T4, 0x80010780);
                        c.T6 = a.ReadU32((uint)(c.T9 + 28));
                        Gte.WriteControl(6, c.T5, 0x80010788);
                        Gte.WriteControl(7, c.T6, 0x8001078c);
                    } else {
                        // When the pointers match, the main matrix is already loaded, so only the
                        // transform and the store of register 27 at record+16 remain.
                        Gte.Rtps(12, false);
                        c.T8 = a.ReadU32((uint)(c.SP + 100));
                        c.V0 = c.T8 + 16;
                        var x3 = Gte.Read(27);
                        a.WriteU32((uint)(c.V0), x3);
                    }
                    // record+16 is increased by record+40 and written back. If bit 1 of +8 is set,
                    // the slot is forced to [528482304+142] - 1. Otherwise the value is shifted
                    // right arithmetically by the halfword at 528482304+140. Example: 5000 >> 4 =
                    // 312.
                    c.T9 = a.ReadU32((uint)(c.SP + 100));
                    c.A0 = a.ReadU32((uint)(c.T9 + 16));
                    c.V1 = a.ReadU32((uint)(c.T9 + 40));
                    c.V0 = a.ReadU32((uint)(c.T9 + 8));
                    c.A0 = c.A0 + c.V1;
                    c.V0 = c.V0 & 2;
                    if(c.V0 == 0) {
                        a.WriteU32((uint)(c.T9 + 16), c.A0);
                    } else {
                        a.WriteU32((uint)(c.T9 + 16), c.A0);
                        c.V0 = 528482304;
                        c.V0 = a.ReadU16((uint)(c.V0 + 142));
                        c.V0 = c.V0 - 1;
                        a.WriteU32((uint)(c.SP + 56), c.V0);
                        goto L2;
                    }
                    c.V0 = 528482304;
                    c.V0 = a.ReadU16((uint)(c.V0 + 140));
                    c.A0 = (uint)((int)c.A0 >> (int)(c.V0 & 0x1F));
                    // A shifted value below 2, or at or above the halfword at 528482304+142,
                    // leaves the whole method through L15, so the part loop is skipped as well.
                    // Example: 312 exits when the limit is 256 and becomes the slot number when
                    // the limit is 512.
                    c.V0 = ((int)(c.A0) < 2) ? 1u : 0;
                    if(c.V0 != 0) {
                        a.WriteU32((uint)(c.SP + 56), c.A0);
                        goto L15;
                    }
                    a.WriteU32((uint)(c.SP + 56), c.A0);
                    c.V0 = 528482304;
                    c.V0 = a.ReadU16((uint)(c.V0 + 142));
                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0;
                    if(c.V0 == 0) {
                        goto L15;
                    }
                    L2:
                    c.T0 = 0x00ff0000;
                    c.T0 = c.T0 | 0xffff;
                    c.V1 = 528482304;
                    c.A2 = 0xff000000;
                    c.A3 = a.ReadU32((uint)(c.V1 + 4));
                    c.T8 = a.ReadU32((uint)(c.SP + 100));
                    c.A3 = c.A3 << 2;
                    c.V0 = a.ReadU32((uint)(c.T8 + 8));
                    c.A3 = c.T8 + c.A3;
                    c.V0 = c.V0 | 1;
                    a.WriteU32((uint)(c.T8 + 8), c.V0);
                    c.V0 = 528482304;
                    // A1 is the slot address, [528482304+156] + 4*slot. The chain's first word
                    // takes the slot's old low 24 bits and keeps its own top byte. The slot then
                    // takes the low 24 bits of chain + (4 << halfword record+12) - 4, which is the
                    // address of the chain's last word. Example: a halfword of 3 gives a 32-byte
                    // chain, so the slot points at chain+28.
                    c.A1 = a.ReadU32((uint)(c.SP + 56));
                    c.V0 = a.ReadU32((uint)(c.V0 + 156));
                    c.A0 = a.ReadU32((uint)(c.A3 + 32));
                    c.A1 = c.A1 << 2;
                    c.A1 = c.A1 + c.V0;
                    c.V1 = a.ReadU32((uint)(c.A0 + 0));
                    c.V0 = a.ReadU32((uint)(c.A1 + 0));
                    c.V1 = c.V1 & c.A2;
                    c.V0 = c.V0 & c.T0;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32((uint)(c.A0 + 0), c.V1);
                    c.A0 = a.ReadU32((uint)(c.A1 + 0));
                    c.V1 = 0x00000004;
                    c.A0 = c.A0 & c.A2;
                    c.A2 = a.ReadU16((uint)(c.T8 + 12));
                    c.V0 = a.ReadU32((uint)(c.A3 + 32));
                    c.V1 = c.V1 << (int)(c.A2 & 0x1F);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - 4;
                    c.V0 = c.V0 & c.T0;
                    c.A0 = c.A0 | c.V0;
                    a.WriteU32((uint)(c.A1 + 0), c.A0);
                }
            }
            // Bit 0x8000 of model halfword +2 chooses the part layout. When it is clear, there are
            // no per-part flags (SP+96 = 0), the mesh header is model word +56 (SP+80), and the
            // depth checks below are not done.
            c.T9 = a.ReadU32((uint)(c.SP + 64));
            c.V0 = a.ReadU16((uint)(c.T9 + 2));
            c.V0 = c.V0 & 0x00008000;
            if(c.V0 == 0) {
                c.T8 = a.ReadU32((uint)(c.T9 + 56));
                a.WriteU32((uint)(c.SP + 96), 0);
                a.WriteU32((uint)(c.SP + 80), c.T8);
            } else {
                // When the bit is set, X = model word +56 is kept at SP+72 and Y = X word +32 at
                // SP+76. If bit 0x10 of X halfword +10 is set, SP+92 = Y word +28, the first of
                // 32-byte entries that the loop steps through one per part.
                c.T9 = a.ReadU32((uint)(c.T9 + 56));
                a.WriteU32((uint)(c.SP + 72), c.T9);
                c.V0 = a.ReadU16((uint)(c.T9 + 10));
                c.T8 = a.ReadU32((uint)(c.T9 + 32));
                c.V0 = c.V0 & 0x00000010;
                if(c.V0 == 0) {
                    a.WriteU32((uint)(c.SP + 76), c.T8);
                } else {
                    a.WriteU32((uint)(c.SP + 76), c.T8);
                    c.T9 = a.ReadU32((uint)(c.T8 + 28));
                    a.WriteU32((uint)(c.SP + 92), c.T9);
                }
                // SP+96 = Y word +20, a byte array of per-part flags. The mesh header saved at
                // SP+80 comes from the word table at [[X+20]+24], indexed by halfword +6 of the
                // structure at Y word +0 (kept in A2).
                c.T8 = a.ReadU32((uint)(c.SP + 76));
                c.T9 = a.ReadU32((uint)(c.SP + 76));
                c.T8 = a.ReadU32((uint)(c.T8 + 20));
                a.WriteU32((uint)(c.SP + 96), c.T8);
                c.T8 = a.ReadU32((uint)(c.SP + 72));
                c.V0 = a.ReadU32((uint)(c.T9 + 0));
                c.A1 = a.ReadU32((uint)(c.T8 + 20));
                c.V1 = a.ReadU16((uint)(c.V0 + 6));
                c.A0 = a.ReadU32((uint)(c.A1 + 24));
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                c.V1 = a.ReadU32((uint)(c.V1 + 0));
                a.WriteU32((uint)(c.SP + 80), c.V1);
                // The signed halfwords at Y+18 and Y+16 are indices; if either is negative the
                // method exits. A0 = [[Y0+8]+4] + 16 * (Y+18).
                c.A0 = (uint)(short)a.ReadU16((uint)(c.T9 + 18));
                if((int)c.A0 < 0) {
                    c.A2 = c.V0;
                    goto L15;
                }
                c.A2 = c.V0;
                c.V0 = a.ReadU32((uint)(c.A2 + 8));
                c.S0 = (uint)(short)a.ReadU16((uint)(c.T9 + 16));
                c.V1 = a.ReadU32((uint)(c.V0 + 4));
                c.V0 = c.A0 << 4;
                if((int)c.S0 < 0) {
                    c.A0 = c.V1 + c.V0;
                    goto L15;
                }
                c.A0 = c.V1 + c.V0;
                c.V1 = a.ReadU8((uint)(c.A1 + 0));
                c.V0 = 0x31;
                // S0 is read from the halfword array at word A0+8, indexed by Y+16. When the byte
                // at [X+20] is 0x31 the entry is used as is; otherwise 1 is subtracted. Example:
                // entry 7 gives 7 or 6.
                if(c.V1 != c.V0) {
                    c.V1 = c.S0 << 1;
                } else {
                    c.V1 = c.S0 << 1;
                    c.V1 = a.ReadU32((uint)(c.A0 + 8));
                    c.V0 = c.S0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.S0 = a.ReadU16((uint)(c.V0 + 0));
                    c.T9 = 2148466688;
                    goto L3;
                }
                c.V0 = a.ReadU32((uint)(c.A0 + 8));
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU16((uint)(c.V1 + 0));
                c.S0 = c.V0 - 1;
                c.T9 = 2148466688;
                L3:
                c.T9 = c.T9 - 9788;
                var x4 = a.ReadU32((uint)(c.T9 + 0));
                Gte.Write(0, x4);
                var y4 = a.ReadU32((uint)(c.T9 + 4));
                Gte.Write(1, y4);
                Gte.Rtps(12, false);
                c.A1 = c.SP + 56;
                var x5 = Gte.Read(19);
                a.WriteU32((uint)(c.A1), x5);
                // The A2 structure's halfword +2 picks the argument. With bit 2 set, A0 =
                // [[[A2+16]+4]+4] + 64*S0. With only bit 1 set, A0 = [A2+12]. With neither bit
                // set, the check is skipped and control goes to L5.
                c.V1 = a.ReadU16((uint)(c.A2 + 2));
                c.V0 = c.V1 & 2;
                if(c.V0 == 0) {
                    c.A0 = c.S0 << 6;
                } else {
                    c.A0 = c.S0 << 6;
                    c.V0 = a.ReadU32((uint)(c.A2 + 16));
                    c.V0 = a.ReadU32((uint)(c.V0 + 4));
                    c.V0 = a.ReadU32((uint)(c.V0 + 4));
                    c.A0 = c.V0 + c.A0;
                    goto L4;
                }
                c.V0 = c.V1 & 1;
                if(c.V0 == 0) {
                    c.S4 = 0;
                    goto L5;
                }
                c.S4 = 0;
                c.A0 = a.ReadU32((uint)(c.A2 + 12));
                L4:
                c.RA = 0x80010A14;
                MediEvil_game.func_8009A4C8(c, m);
                // A zero V0 from func_8009A4C8 exits the method. Otherwise SP+56 shifted by the
                // halfword at +140 must be signed-below the halfword at +142, or the method exits.
                if(c.V0 == 0) {
                    c.V0 = 528482304;
                    goto L15;
                }
                c.V0 = 528482304;
                c.V1 = 528482304;
                c.A0 = a.ReadU16((uint)(c.V0 + 140));
                c.V0 = a.ReadU32((uint)(c.SP + 56));
                c.V1 = a.ReadU16((uint)(c.V1 + 142));
                c.V0 = (uint)((int)c.V0 >> (int)(c.A0 & 0x1F));
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                if(c.V0 == 0) {
                    goto L15;
                }
            }
            // S4 is the running vertex base. It is zero on every path into L5 and grows by each
            // part's vertex count at the end of each pass through the loop.
            c.S4 = 0;
            L5:
            c.T8 = a.ReadU32((uint)(c.SP + 80));
            // The part index at SP+88 is cleared, and so is the record's depth word at 2147614720
            // + 5984 (record+16). A part count of zero at header+12 skips the loop and leaves S7 =
            // 0.
            c.V0 = 2147614720;
            a.WriteU32((uint)(c.SP + 88), 0);
            a.WriteU32((uint)(c.V0 + 5984), 0);
            c.V0 = a.ReadU32((uint)(c.T8 + 12));
            if(c.V0 == 0) {
                c.S7 = c.S4;
            } else {
                // S7 tracks the largest face depth seen and starts at 0. FP walks the 44-byte part
                // records starting at header+20. SP+104 keeps caller+160 because the matrix calls
                // below overwrite A0.
                c.S7 = c.S4;
                c.T9 = a.ReadU32((uint)(c.SP + 164));
                c.FP = c.T8 + 20;
                c.T9 = c.T9 + 160;
                a.WriteU32((uint)(c.SP + 104), c.T9);
                while(true) {
                    Interrupts.Poll(c, m);
                    c.T8 = a.ReadU32((uint)(c.SP + 96));
                    // Per-part flag byte: bit value 8 skips the part. If X halfword +10 has bit 1
                    // set, bit value 1 of the flag byte must also be set. A skipped part still
                    // gets the advances made after L14.
                    if(c.T8 != 0) {
                        c.T9 = a.ReadU32((uint)(c.SP + 88));
                        c.V0 = c.T8 + c.T9;
                        c.V1 = a.ReadU8((uint)(c.V0 + 0));
                        c.V0 = c.V1 & 8;
                        if(c.V0 != 0) {
                            goto L14;
                        }
                        c.T8 = a.ReadU32((uint)(c.SP + 72));
                        c.V0 = a.ReadU16((uint)(c.T8 + 10));
                        c.V0 = c.V0 & 0x00000001;
                        if(c.V0 == 0) {
                            c.V0 = c.V1 & 1;
                        } else {
                            c.V0 = c.V1 & 1;
                            if(c.V0 == 0) {
                                goto L14;
                            }
                        }
                    }
                    // Part fields used here: halfword +4 is the total of all group counts (SP+84).
                    // Word +12 is the group stream (S1). Word +8 points at a word holding the
                    // vertex array (S3, 8 bytes per vertex). Halfword +0 is the vertex count, read
                    // later.
                    c.T9 = a.ReadU16((uint)(c.FP + 4));
                    c.S1 = a.ReadU32((uint)(c.FP + 12));
                    c.T8 = a.ReadU32((uint)(c.SP + 64));
                    a.WriteU32((uint)(c.SP + 84), c.T9);
                    c.V0 = a.ReadU16((uint)(c.T8 + 2));
                    c.V1 = a.ReadU32((uint)(c.FP + 8));
                    c.V0 = c.V0 & 0x00008000;
                    c.S3 = a.ReadU32((uint)(c.V1 + 0));
                    // Only on the 0x8000 layout is a matrix made per part. If X bit 0x10 is set,
                    // the next 32-byte entry from SP+92 is used; otherwise a matrix is built at
                    // 528482304+96.
                    if(c.V0 != 0) {
                        c.T9 = a.ReadU32((uint)(c.SP + 72));
                        c.V0 = a.ReadU16((uint)(c.T9 + 10));
                        c.V0 = c.V0 & 0x00000010;
                        if(c.V0 == 0) {
                            c.T8 = 528482304;
                        } else {
                            c.T8 = 528482304;
                            c.S5 = a.ReadU32((uint)(c.SP + 92));
                            goto L6;
                        }
                        c.T8 = a.ReadU32((uint)(c.SP + 68));
                        c.V0 = a.ReadU16((uint)(c.T8 + 10));
                        c.V0 = c.V0 & 0x80;
                        if(c.V0 != 0) {
                            c.S0 = a.ReadU32((uint)(c.T8 + 12));
                        } else {
                            c.T9 = a.ReadU32((uint)(c.SP + 68));
                            c.V0 = a.ReadU32((uint)(c.T9 + 12));
                            c.S0 = c.V0 + 96;
                        }
                        // An argument block is built at SP+40. Word +40 = [[Y0+8]+4] + 16*(signed
                        // Y+18), half +44 = 0, half +46 = the part index, half +48 = Y halfword
                        // +16. func_800A2E14 gets A0 = X and A1 = SP+40, and its V0 becomes A1 of
                        // func_800A4E3C(S0, V0, 528482304+96).
                        c.T8 = a.ReadU32((uint)(c.SP + 76));
                        c.V0 = a.ReadU32((uint)(c.T8 + 0));
                        c.A0 = a.ReadU32((uint)(c.SP + 72));
                        c.V0 = a.ReadU32((uint)(c.V0 + 8));
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.T8 + 18));
                        c.V0 = a.ReadU32((uint)(c.V0 + 4));
                        c.T9 = a.ReadU16((uint)(c.SP + 88));
                        c.V1 = c.V1 << 4;
                        a.WriteU16((uint)(c.SP + 44), (ushort)0);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16((uint)(c.SP + 46), (ushort)c.T9);
                        a.WriteU32((uint)(c.SP + 40), c.V0);
                        c.V0 = a.ReadU16((uint)(c.T8 + 16));
                        c.A1 = c.SP + 40;
                        a.WriteU16((uint)(c.SP + 48), (ushort)c.V0);
                        c.RA = 0x80010B94;
                        MediEvil_game.func_800A2E14(c, m);
                        c.V1 = 528482304;
                        c.S5 = c.V1 + 96;
                        c.A0 = c.S0;
                        c.A1 = c.V0;
                        c.A2 = c.S5;
                        c.RA = 0x80010BAC;
                        MediEvil_game.func_800A4E3C(c, m);
                        // After func_800A4880(S0, 528482304+128, temp+20), the temporary's words
                        // at +20/+24/+28 get S0's words at the same offsets added. These are
                        // 32-bit adds, unlike the 16-bit subtractions that follow.
                        c.A0 = c.S0;
                        c.A1 = 528482304;
                        c.A1 = c.A1 + 128;
                        c.A2 = c.S5 + 20;
                        c.RA = 0x80010BC0;
                        MediEvil_game.func_800A4880(c, m);
                        c.V0 = a.ReadU32((uint)(c.S5 + 20));
                        c.V1 = a.ReadU32((uint)(c.S0 + 20));
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((uint)(c.S5 + 20), c.V0);
                        c.V0 = a.ReadU32((uint)(c.S5 + 24));
                        c.V1 = a.ReadU32((uint)(c.S0 + 24));
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((uint)(c.S5 + 24), c.V0);
                        c.V0 = a.ReadU32((uint)(c.S5 + 28));
                        c.V1 = a.ReadU32((uint)(c.S0 + 28));
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((uint)(c.S5 + 28), c.V0);
                        c.T8 = 528482304;
                        L6:
                        c.A0 = a.ReadU32((uint)(c.SP + 104));
                        c.A2 = a.ReadU32((uint)(c.T8 + 52));
                        c.A1 = c.S5;
                        c.RA = 0x80010C10;
                        MediEvil_game.func_800A4E3C(c, m);
                        c.A1 = c.SP + 16;
                        c.T8 = 528482304;
                        c.T9 = a.ReadU32((uint)(c.SP + 164));
                        c.V0 = a.ReadU16((uint)(c.S5 + 20));
                        c.V1 = a.ReadU16((uint)(c.T9 + 180));
                        c.A0 = a.ReadU32((uint)(c.SP + 104));
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                        c.V0 = a.ReadU16((uint)(c.S5 + 24));
                        c.V1 = a.ReadU16((uint)(c.T9 + 184));
                        c.A2 = a.ReadU32((uint)(c.T8 + 52));
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                        c.V0 = a.ReadU16((uint)(c.S5 + 28));
                        c.V1 = a.ReadU16((uint)(c.T9 + 188));
                        c.A2 = c.A2 + 20;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                        c.RA = 0x80010C5C;
                        MediEvil_game.func_800A4880(c, m);
                        c.T9 = 528482304;
                        c.T9 = c.T9 + 52;
                        c.T9 = a.ReadU32((uint)(c.T9 + 0));
                        c.T4 = a.ReadU32((uint)(c.T9 + 0));
                        c.T5 = a.ReadU32((uint)(c.T9 + 4));
                        Gte.WriteControl(0, c.T4, 0x80010c74);
                        Gte.WriteControl(1, c.T5, 0x80010c78);
                        c.T4 = a.ReadU32((uint)(c.T9 + 8));
                        c.T5 = a.ReadU32((uint)(c.T9 + 12));
                        c.T6 = a.ReadU32((uint)(c.T9 + 16));
                        Gte.WriteControl(2, c.T4, 0x80010c88);
                        Gte.WriteControl(3, c.T5, 0x80010c8c);
                        Gte.WriteControl(4, c.T6, 0x80010c90);
                        c.T8 = 528482304;
                        c.T8 = c.T8 + 52;
                        c.T8 = a.ReadU32((uint)(c.T8 + 0));
                        c.T4 = a.ReadU32((uint)(c.T8 + 20));
                        c.T5 = a.ReadU32((uint)(c.T8 + 24));
                        Gte.WriteControl(5, c.T4, 0x80010cac);
                        c.T6 = a.ReadU32((uint)(c.T8 + 28));
                        Gte.WriteControl(6, c.T5, 0x80010cb4);
                        Gte.WriteControl(7, c.T6, 0x80010cb8);
                    }
                    // Each group starts with a word: halfword +0 is the type and +2 is the count.
                    // S1 then moves past the header and SP+84 drops by the count. Types below 16
                    // read a target from the table at 2147549184 + 8 + 4*type. T6 points at the
                    // shared record and T7 = 1 is the bit used for masks.
                    c.T9 = a.ReadU32((uint)(c.SP + 84));
                    if(c.T9 == 0) {
                        c.V0 = 2147614720;
                    } else {
                        c.V0 = 2147614720;
                        c.T6 = c.V0 + 5968;
                        c.T7 = 0x00000001;
                        c.T8 = c.SP + 60;
                        a.WriteU32((uint)(c.SP + 116), c.T8);
                        do {
                            Interrupts.Poll(c, m);
                            c.S0 = a.ReadU16((uint)(c.S1 + 2));
                            c.V1 = a.ReadU16((uint)(c.S1 + 0));
                            c.T9 = a.ReadU32((uint)(c.SP + 84));
                            c.S1 = c.S1 + 4;
                            c.T9 = c.T9 - c.S0;
                            c.V0 = ((uint)c.V1 < (uint)(16)) ? 1u : 0;
                            if(c.V0 == 0) {
                                a.WriteU32((uint)(c.SP + 84), c.T9);
                            } else {
                                a.WriteU32((uint)(c.SP + 84), c.T9);
                                c.V0 = c.V1 << 2;
                                c.T8 = 2147549184;
                                c.T8 = c.T8 + 8;
                                c.V0 = c.V0 + c.T8;
                                c.V0 = a.ReadU32((uint)(c.V0 + 0));
                                // The table target chooses the handler: 0x80010D1C runs
                                // three-index faces, 0x80010FB0 runs four-index faces, and
                                // 0x80011314 runs nothing. Any other target goes to
                                // Dispatcher.Call, and this method returns at once.
                                switch (c.V0) {
                                    case 0x80010D1C: {
                                        c.V0 = c.S0;
                                        // The face loop runs exactly count times and not at all
                                        // when the count is zero. Example with count 2: S0 = 1,
                                        // body, test 1, S0 = 0, body, test 0, stop.
                                        if(c.V0 == 0) {
                                            c.S0 = c.S0 - 1;
                                            goto L8;
                                        }
                                        c.S0 = c.S0 - 1;
                                        c.V0 = c.V1 << 1;
                                        // T5 points into the halfword table at 2148401152 + 2868,
                                        // indexed by type. S1 moves on by that entry times 4 per
                                        // face; for example, an entry of 3 moves 12 bytes.
                                        c.T9 = 2148401152;
                                        c.T9 = c.T9 + 2868;
                                        c.T5 = c.V0 + c.T9;
                                        while(true) {
                                            Interrupts.Poll(c, m);
                                            c.A1 = a.ReadU16((uint)(c.S1 + 0));
                                            c.T2 = a.ReadU16((uint)(c.S1 + 2));
                                            c.T1 = a.ReadU16((uint)(c.S1 + 4));
                                            // Each index is multiplied by 8 into the vertex array.
                                            // The two words of each vertex fill GTE pairs 0/1, 2/3
                                            // and 4/5 before Rtpt.
                                            c.A0 = c.A1 << 3;
                                            c.A0 = c.S3 + c.A0;
                                            c.V1 = c.T2 << 3;
                                            c.V1 = c.S3 + c.V1;
                                            c.V0 = c.T1 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            var x6 = a.ReadU32((uint)(c.A0 + 0));
                                            Gte.Write(0, x6);
                                            var y6 = a.ReadU32((uint)(c.A0 + 4));
                                            Gte.Write(1, y6);
                                            var x7 = a.ReadU32((uint)(c.V1 + 0));
                                            Gte.Write(2, x7);
                                            var y7 = a.ReadU32((uint)(c.V1 + 4));
                                            Gte.Write(3, y7);
                                            var x8 = a.ReadU32((uint)(c.V0 + 0));
                                            Gte.Write(4, x8);
                                            var y8 = a.ReadU32((uint)(c.V0 + 4));
                                            Gte.Write(5, y8);
                                            Gte.Rtpt(12, false);
                                            c.V0 = a.ReadU16((uint)(c.T5 + 0));
                                            c.V0 = c.V0 << 2;
                                            c.S1 = c.S1 + c.V0;
                                            // The Nclip result is read from register 24 into
                                            // SP+60. Only a positive value leads to edge marking
                                            // and screen stores; zero and negative values leave no
                                            // output.
                                            Gte.Nclip();
                                            c.T8 = a.ReadU32((uint)(c.SP + 116));
                                            var x9 = Gte.Read(24);
                                            a.WriteU32((uint)(c.T8), x9);
                                            c.V0 = a.ReadU32((uint)(c.SP + 60));
                                            if((int)c.V0 <= 0) {
                                                c.V0 = c.S0;
                                            } else {
                                                c.V0 = c.S0;
                                                // The indices are offset by S4 so each part uses its
                                                // own range. Bit number = row*S6 + column, byte =
                                                // bit >> 3 (rounded toward zero), position = bit -
                                                // 8*byte. Example: S6 = 12, row 2, column 5 gives
                                                // bit 29, byte 3, mask 32. XOR toggles the bit.
                                                c.A1 = c.A1 + c.S4;
                                                var x10 = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)x10;
                                                c.HI = (uint)(x10 >> 32);
                                                c.T2 = c.T2 + c.S4;
                                                c.T1 = c.T1 + c.S4;
                                                c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                                c.T4 = c.LO;
                                                // The six toggles cover edges a–b, b–c and c–a in
                                                // both orders. An edge toggled by two passing faces
                                                // ends up clear, while one touched by a single
                                                // passing face stays set.
                                                c.A0 = c.T4 + c.T2;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }
                                                var x11 = (long)(int)c.T2 * (long)(int)c.S6;
                                                c.LO = (uint)x11;
                                                c.HI = (uint)(x11 >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                                c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                                c.V1 = c.V1 ^ c.V0;
                                                a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                                c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                                c.T3 = c.LO;
                                                c.A0 = c.T3 + c.T1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }
                                                var x12 = (long)(int)c.T1 * (long)(int)c.S6;
                                                c.LO = (uint)x12;
                                                c.HI = (uint)(x12 >> 32);
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                                c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                                c.V1 = c.V1 ^ c.V0;
                                                a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                                c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                                c.T0 = c.LO;
                                                c.A0 = c.T0 + c.A1;
                                                c.A2 = c.A0;
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T3 + c.A1;
                                                c.A2 = c.A0;
                                                c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                                c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                                c.V1 = c.V1 ^ c.V0;
                                                a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                                c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if((int)c.A0 >= 0) {
                                                    c.A3 = c.V1 + c.V0;
                                                } else {
                                                    c.A3 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T0 + c.T2;
                                                c.A2 = c.A0;
                                                c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                                c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                                c.V1 = c.V1 ^ c.V0;
                                                a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                                c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if((int)c.A0 >= 0) {
                                                    c.T0 = c.V1 + c.V0;
                                                } else {
                                                    c.T0 = c.V1 + c.V0;
                                                    c.A2 = c.A0 + 7;
                                                }
                                                c.V0 = (uint)((int)c.A2 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.A0 = c.T4 + c.T1;
                                                c.A3 = c.A0;
                                                c.V1 = a.ReadU8((uint)(c.T0 + 0));
                                                c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                                c.V1 = c.V1 ^ c.V0;
                                                a.WriteU8((uint)(c.T0 + 0), (byte)c.V1);
                                                c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                                c.V0 = (uint)((int)c.A0 >> 3);
                                                if((int)c.A0 >= 0) {
                                                    c.A2 = c.V1 + c.V0;
                                                } else {
                                                    c.A2 = c.V1 + c.V0;
                                                    c.A3 = c.A0 + 7;
                                                }
                                                c.V0 = (uint)((int)c.A3 >> 3);
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.A0 - c.V0;
                                                c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                                c.V1 = a.ReadU8((uint)(c.A2 + 0));
                                                // Screen positions from registers 12–14 are stored
                                                // at [record+8] + 4*index, in the lower S6-word
                                                // half.
                                                c.A1 = c.A1 << 2;
                                                c.V1 = c.V1 ^ c.V0;
                                                a.WriteU8((uint)(c.A2 + 0), (byte)c.V1);
                                                c.V1 = c.T2 << 2;
                                                c.A0 = a.ReadU32((uint)(c.T6 + 8));
                                                c.V0 = c.T1 << 2;
                                                c.A1 = c.A0 + c.A1;
                                                c.V1 = c.A0 + c.V1;
                                                c.A0 = c.A0 + c.V0;
                                                var x13 = Gte.Read(12);
                                                a.WriteU32((uint)(c.A1), x13);
                                                var x14 = Gte.Read(13);
                                                a.WriteU32((uint)(c.V1), x14);
                                                var x15 = Gte.Read(14);
                                                a.WriteU32((uint)(c.A0), x15);
                                                c.T8 = a.ReadU32((uint)(c.SP + 64));
                                                c.V0 = a.ReadU32((uint)(c.T8 + 32));
                                                // Avsz3 runs only when model+32 is zero. Register 7
                                                // is stored at SP+56, and S7 becomes the signed
                                                // larger of S7 and that value. Example: S7 = 300 and
                                                // a value of 420 give 420.
                                                if(c.V0 != 0) {
                                                    c.V0 = c.S0;
                                                } else {
                                                    c.V0 = c.S0;
                                                    Gte.Avsz3();
                                                    c.V0 = c.SP + 56;
                                                    var x16 = Gte.Read(7);
                                                    a.WriteU32((uint)(c.V0), x16);
                                                    c.V1 = a.ReadU32((uint)(c.SP + 56));
                                                    c.V0 = ((int)(c.V1) < (int)(c.S7)) ? 1u : 0;
                                                    if(c.V0 != 0) {
                                                        c.V1 = c.S7;
                                                    }
                                                    c.S7 = c.V1;
                                                    c.V0 = c.S0;
                                                }
                                            }
                                            if(c.V0 == 0) {
                                                break;
                                            }
                                            c.S0 = c.S0 - 1;
                                        }
                                        c.S0 = c.S0 - 1;
                                        goto L8;
                                    }
                                    case 0x80010FB0: {
                                        c.V0 = c.S0;
                                        if(c.V0 == 0) {
                                            c.S0 = c.S0 - 1;
                                            goto L8;
                                        }
                                        c.S0 = c.S0 - 1;
                                        c.V0 = c.V1 << 1;
                                        c.T9 = 2148401152;
                                        c.T9 = c.T9 + 2868;
                                        c.T9 = c.V0 + c.T9;
                                        // The four-index handler follows the same loop form. It
                                        // keeps its stride entry address at SP+112 because T5 is
                                        // reused for products.
                                        a.WriteU32((uint)(c.SP + 112), c.T9);
                                        while(true) {
                                            Interrupts.Poll(c, m);
                                            c.A1 = a.ReadU16((uint)(c.S1 + 0));
                                            c.T2 = a.ReadU16((uint)(c.S1 + 2));
                                            c.T1 = a.ReadU16((uint)(c.S1 + 4));
                                            c.T0 = a.ReadU16((uint)(c.S1 + 6));
                                            // Rtpt runs on the indices at +0, +2 and +6 (A1, T2,
                                            // T0), and Nclip is computed. The vertex at +4 (T1) is
                                            // then loaded into registers 0 and 1 for a single
                                            // Rtps.
                                            c.A0 = c.A1 << 3;
                                            c.A0 = c.S3 + c.A0;
                                            c.V1 = c.T2 << 3;
                                            c.V1 = c.S3 + c.V1;
                                            c.V0 = c.T0 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            var x17 = a.ReadU32((uint)(c.A0 + 0));
                                            Gte.Write(0, x17);
                                            var y17 = a.ReadU32((uint)(c.A0 + 4));
                                            Gte.Write(1, y17);
                                            var x18 = a.ReadU32((uint)(c.V1 + 0));
                                            Gte.Write(2, x18);
                                            var y18 = a.ReadU32((uint)(c.V1 + 4));
                                            Gte.Write(3, y18);
                                            var x19 = a.ReadU32((uint)(c.V0 + 0));
                                            Gte.Write(4, x19);
                                            var y19 = a.ReadU32((uint)(c.V0 + 4));
                                            Gte.Write(5, y19);
                                            Gte.Rtpt(12, false);
                                            c.T8 = a.ReadU32((uint)(c.SP + 112));
                                            c.V0 = a.ReadU16((uint)(c.T8 + 0));
                                            c.V0 = c.V0 << 2;
                                            c.S1 = c.S1 + c.V0;
                                            Gte.Nclip();
                                            c.V0 = c.T1 << 3;
                                            c.V0 = c.S3 + c.V0;
                                            var x20 = a.ReadU32((uint)(c.V0 + 0));
                                            Gte.Write(0, x20);
                                            var y20 = a.ReadU32((uint)(c.V0 + 4));
                                            Gte.Write(1, y20);
                                            c.T9 = a.ReadU32((uint)(c.SP + 116));
                                            var x21 = Gte.Read(24);
                                            a.WriteU32((uint)(c.T9), x21);
                                            // A1's screen position (register 12) is stored before
                                            // the Rtps, because Rtps shifts the screen FIFO. After
                                            // it, registers 12–14 hold T2, T0 and T1, which
                                            // matches the three stores at the end of the face.
                                            c.A1 = c.A1 + c.S4;
                                            c.V1 = a.ReadU32((uint)(c.T6 + 8));
                                            c.V0 = c.A1 << 2;
                                            c.V1 = c.V1 + c.V0;
                                            var x22 = Gte.Read(12);
                                            a.WriteU32((uint)(c.V1), x22);
                                            Gte.Rtps(12, false);
                                            // The face passes when the first Nclip is positive.
                                            // Otherwise a second Nclip, on T2, T0, T1, must be
                                            // negative; zero or positive skips to L7. The A1*S6
                                            // product is started on every passing path because its
                                            // LO is read next.
                                            c.V0 = a.ReadU32((uint)(c.SP + 60));
                                            if((int)c.V0 > 0) {
                                                var x23 = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)x23;
                                                c.HI = (uint)(x23 >> 32);
                                            } else {
                                                var x24 = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)x24;
                                                c.HI = (uint)(x24 >> 32);
                                                Gte.Nclip();
                                                var x25 = Gte.Read(24);
                                                a.WriteU32((uint)(c.T9), x25);
                                                c.V0 = a.ReadU32((uint)(c.SP + 60));
                                                if((int)c.V0 >= 0) {
                                                    c.V0 = c.S0;
                                                    goto L7;
                                                }
                                                c.V0 = c.S0;
                                                var x26 = (long)(int)c.A1 * (long)(int)c.S6;
                                                c.LO = (uint)x26;
                                                c.HI = (uint)(x26 >> 32);
                                            }
                                            // The eight toggles cover A1–T2, T2–T1, T1–T0 and
                                            // T0–A1 in both orders. The T2–T0 diagonal is never
                                            // marked.
                                            c.T2 = c.T2 + c.S4;
                                            c.T1 = c.T1 + c.S4;
                                            c.T0 = c.T0 + c.S4;
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.S2 = c.LO;
                                            c.A0 = c.S2 + c.T2;
                                            c.A2 = c.A0;
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A3 = c.V1 + c.V0;
                                            } else {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }
                                            var x27 = (long)(int)c.T2 * (long)(int)c.S6;
                                            c.LO = (uint)x27;
                                            c.HI = (uint)(x27 >> 32);
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.T5 = c.LO;
                                            c.A0 = c.T5 + c.T1;
                                            c.A2 = c.A0;
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A3 = c.V1 + c.V0;
                                            } else {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }
                                            var x28 = (long)(int)c.T1 * (long)(int)c.S6;
                                            c.LO = (uint)x28;
                                            c.HI = (uint)(x28 >> 32);
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.T4 = c.LO;
                                            c.A0 = c.T4 + c.T0;
                                            c.A2 = c.A0;
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A3 = c.V1 + c.V0;
                                            } else {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }
                                            var x29 = (long)(int)c.T0 * (long)(int)c.S6;
                                            c.LO = (uint)x29;
                                            c.HI = (uint)(x29 >> 32);
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.T3 = c.LO;
                                            c.A0 = c.T3 + c.A1;
                                            c.A2 = c.A0;
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A3 = c.V1 + c.V0;
                                            } else {
                                                c.A3 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.T5 + c.A1;
                                            c.A1 = c.A0;
                                            c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A2 = c.V1 + c.V0;
                                            } else {
                                                c.A2 = c.V1 + c.V0;
                                                c.A1 = c.A0 + 7;
                                            }
                                            c.V0 = (uint)((int)c.A1 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.T4 + c.T2;
                                            c.A1 = c.A0;
                                            c.V1 = a.ReadU8((uint)(c.A2 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A2 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A2 = c.V1 + c.V0;
                                            } else {
                                                c.A2 = c.V1 + c.V0;
                                                c.A1 = c.A0 + 7;
                                            }
                                            c.V0 = (uint)((int)c.A1 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.T3 + c.T1;
                                            c.A1 = c.A0;
                                            c.V1 = a.ReadU8((uint)(c.A2 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A2 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A3 = c.V1 + c.V0;
                                            } else {
                                                c.A3 = c.V1 + c.V0;
                                                c.A1 = c.A0 + 7;
                                            }
                                            c.V0 = (uint)((int)c.A1 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.A0 = c.S2 + c.T0;
                                            c.A2 = c.A0;
                                            c.V1 = a.ReadU8((uint)(c.A3 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A3 + 0), (byte)c.V1);
                                            c.V1 = a.ReadU32((uint)(c.T6 + 12));
                                            c.V0 = (uint)((int)c.A0 >> 3);
                                            if((int)c.A0 >= 0) {
                                                c.A1 = c.V1 + c.V0;
                                            } else {
                                                c.A1 = c.V1 + c.V0;
                                                c.A2 = c.A0 + 7;
                                            }
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A0 - c.V0;
                                            c.V1 = a.ReadU8((uint)(c.A1 + 0));
                                            c.V0 = c.T7 << (int)(c.V0 & 0x1F);
                                            c.V1 = c.V1 ^ c.V0;
                                            a.WriteU8((uint)(c.A1 + 0), (byte)c.V1);
                                            c.A1 = c.T2 << 2;
                                            c.V1 = c.T0 << 2;
                                            c.A0 = a.ReadU32((uint)(c.T6 + 8));
                                            c.V0 = c.T1 << 2;
                                            c.A1 = c.A0 + c.A1;
                                            c.V1 = c.A0 + c.V1;
                                            c.A0 = c.A0 + c.V0;
                                            var x30 = Gte.Read(12);
                                            a.WriteU32((uint)(c.A1), x30);
                                            var x31 = Gte.Read(13);
                                            a.WriteU32((uint)(c.V1), x31);
                                            var x32 = Gte.Read(14);
                                            a.WriteU32((uint)(c.A0), x32);
                                            c.T8 = a.ReadU32((uint)(c.SP + 64));
                                            c.V0 = a.ReadU32((uint)(c.T8 + 32));
                                            // Same depth rule as the three-index handler, but
                                            // using Avsz4 over four depths.
                                            if(c.V0 != 0) {
                                                c.V0 = c.S0;
                                            } else {
                                                c.V0 = c.S0;
                                                Gte.Avsz4();
                                                c.V0 = c.SP + 56;
                                                var x33 = Gte.Read(7);
                                                a.WriteU32((uint)(c.V0), x33);
                                                c.V1 = a.ReadU32((uint)(c.SP + 56));
                                                c.V0 = ((int)(c.V1) < (int)(c.S7)) ? 1u : 0;
                                                if(c.V0 != 0) {
                                                    c.V1 = c.S7;
                                                }
                                                c.S7 = c.V1;
                                                c.V0 = c.S0;
                                            }
                                            L7:
                                            if(c.V0 == 0) {
                                                break;
                                            }
                                            c.S0 = c.S0 - 1;
                                        }
                                        c.S0 = c.S0 - 1;
                                        break;
                                    }
                                    case 0x80011314:
                                        goto L8;
                                    default:
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                }
                            }
                            // Groups are taken until the remaining total at SP+84 reaches zero.
                            L8:
                            c.T9 = a.ReadU32((uint)(c.SP + 84));
                        } while(c.T9 != 0);
                    }
                    // When the parked A2 has bit value 8 set, a scaled pass runs over every vertex
                    // of the part. Its screen positions go to the upper half of the area.
                    c.T8 = a.ReadU32((uint)(c.SP + 168));
                    c.V0 = c.T8 & 8;
                    if(c.V0 == 0) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 1;
                        // Scale S0: if model halfword +0 is 1, S0 = model word +44 + 4096.
                        // Otherwise the vector at 2148466688 - 9788 is transformed and S0 = (word
                        // +44 × register 27) >> 12 + 4096, using a logical shift. Example: 2048
                        // and 4096 give 6144.
                        c.T9 = a.ReadU32((uint)(c.SP + 64));
                        c.V1 = a.ReadU16((uint)(c.T9 + 0));
                        if(c.V1 != c.V0) {
                            c.T8 = 2148466688;
                        } else {
                            c.T8 = 2148466688;
                            c.V0 = a.ReadU32((uint)(c.T9 + 44));
                            c.S0 = c.V0 + 4096;
                            goto L9;
                        }
                        c.T8 = c.T8 - 9788;
                        var x34 = a.ReadU32((uint)(c.T8 + 0));
                        Gte.Write(0, x34);
                        var y34 = a.ReadU32((uint)(c.T8 + 4));
                        Gte.Write(1, y34);
                        Gte.Rtps(12, false);
                        c.V0 = c.SP + 56;
                        var x35 = Gte.Read(27);
                        a.WriteU32((uint)(c.V0), x35);
                        c.T9 = a.ReadU32((uint)(c.SP + 64));
                        c.V0 = a.ReadU32((uint)(c.SP + 56));
                        c.V1 = a.ReadU32((uint)(c.T9 + 44));
                        var x36 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)x36;
                        c.HI = (uint)(x36 >> 32);
                        c.T8 = c.LO;
                        c.V0 = c.T8 >> 12;
                        c.S0 = c.V0 + 4096;
                        L9:
                        c.T9 = 528482304;
                        c.V0 = 2148466688;
                        c.A1 = a.ReadU32((uint)(c.T9 + 52));
                        c.A0 = c.V0 + 14788;
                        a.WriteU16((uint)(c.V0 + 14788), (ushort)c.S0);
                        a.WriteU16((uint)(c.A0 + 8), (ushort)c.S0);
                        a.WriteU16((uint)(c.A0 + 16), (ushort)c.S0);
                        c.RA = 0x800113BC;
                        MediEvil_game.func_800A4F4C(c, m);
                        // [[FP+8]+8] holds two signed three-halfword vectors, at +0 and +56. For
                        // each axis the two are summed, multiplied by S0 - 4096, negated and
                        // shifted right by 13. Example: a sum of 200 times 2048 gives -409600,
                        // then -50. The results go to SP+16..20.
                        c.V0 = a.ReadU32((uint)(c.FP + 8));
                        c.A0 = a.ReadU32((uint)(c.V0 + 8));
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.A0 + 0));
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 56));
                        c.A1 = c.S0 - 4096;
                        c.V1 = c.V1 + c.V0;
                        var x37 = (long)(int)c.V1 * (long)(int)c.A1;
                        c.LO = (uint)x37;
                        c.HI = (uint)(x37 >> 32);
                        c.A2 = c.A0 + 56;
                        c.V1 = c.LO;
                        c.V0 = 0 - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        a.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 2));
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.A2 + 2));
                        c.V0 = c.V0 + c.V1;
                        var x38 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)x38;
                        c.HI = (uint)(x38 >> 32);
                        c.V1 = c.LO;
                        c.V0 = 0 - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        a.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 4));
                        c.V1 = (uint)(short)a.ReadU16((uint)(c.A2 + 4));
                        c.V0 = c.V0 + c.V1;
                        var x39 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)x39;
                        c.HI = (uint)(x39 >> 32);
                        c.A0 = c.S5;
                        c.A1 = c.SP + 16;
                        c.A2 = c.A1;
                        c.V1 = c.LO;
                        c.V0 = 0 - c.V1;
                        c.V0 = (uint)((int)c.V0 >> 13);
                        a.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                        c.RA = 0x8001144C;
                        // func_800A4588 gets A0 = S5 and the SP+16 vector as both A1 and A2.
                        // func_800A4880(caller+160, SP+16, SP+24) follows, and SP+24..32 are added
                        // to the main block's words +20..+28 before it is reloaded.
                        MediEvil_game.func_800A4588(c, m);
                        c.A1 = c.SP + 16;
                        c.T8 = a.ReadU32((uint)(c.SP + 164));
                        c.A2 = c.SP + 24;
                        c.A0 = c.T8 + 160;
                        c.RA = 0x80011460;
                        MediEvil_game.func_800A4880(c, m);
                        c.T9 = 528482304;
                        c.A0 = a.ReadU32((uint)(c.T9 + 52));
                        c.V1 = a.ReadU32((uint)(c.SP + 24));
                        c.V0 = a.ReadU32((uint)(c.A0 + 20));
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((uint)(c.A0 + 20), c.V0);
                        c.V0 = a.ReadU32((uint)(c.A0 + 24));
                        c.V1 = a.ReadU32((uint)(c.SP + 28));
                        c.T8 = c.T9;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((uint)(c.A0 + 24), c.V0);
                        c.V0 = a.ReadU32((uint)(c.A0 + 28));
                        c.V1 = a.ReadU32((uint)(c.SP + 32));
                        c.T8 = c.T8 + 52;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((uint)(c.A0 + 28), c.V0);
                        c.T8 = a.ReadU32((uint)(c.T8 + 0));
                        c.T4 = a.ReadU32((uint)(c.T8 + 0));
                        c.T5 = a.ReadU32((uint)(c.T8 + 4));
                        Gte.WriteControl(0, c.T4, 0x800114b4);
                        Gte.WriteControl(1, c.T5, 0x800114b8);
                        c.T4 = a.ReadU32((uint)(c.T8 + 8));
                        c.T5 = a.ReadU32((uint)(c.T8 + 12));
                        c.T6 = a.ReadU32((uint)(c.T8 + 16));
                        Gte.WriteControl(2, c.T4, 0x800114c8);
                        Gte.WriteControl(3, c.T5, 0x800114cc);
                        Gte.WriteControl(4, c.T6, 0x800114d0);
                        c.T9 = c.T9 + 52;
                        c.T9 = a.ReadU32((uint)(c.T9 + 0));
                        c.T4 = a.ReadU32((uint)(c.T9 + 20));
                        c.T5 = a.ReadU32((uint)(c.T9 + 24));
                        Gte.WriteControl(5, c.T4, 0x800114e8);
                        c.T6 = a.ReadU32((uint)(c.T9 + 28));
                        Gte.WriteControl(6, c.T5, 0x800114f0);
                        Gte.WriteControl(7, c.T6, 0x800114f4);
                        // The vertex count is divided by 3 using multiply-high with 0xAAAAAAAB
                        // followed by a shift of 1. Example: 10 gives HI = 6, then 3. The output
                        // starts at [record+8] + 4*(record+0 + S4), in the upper half.
                        c.A2 = c.S3;
                        c.V1 = a.ReadU16((uint)(c.FP + 0));
                        c.V0 = 0xaaaa0000;
                        c.V0 = c.V0 | 0xaaab;
                        var x40 = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)x40;
                        c.HI = (uint)(x40 >> 32);
                        c.V0 = 2147614720;
                        c.A0 = c.V0 + 5968;
                        c.V1 = a.ReadU32((uint)(c.V0 + 5968));
                        c.V0 = a.ReadU32((uint)(c.A0 + 8));
                        c.V1 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.S4 << 2;
                        c.V0 = c.V0 + c.V1;
                        // The three pointers start 12, 8 and 4 bytes before the first slot, so the
                        // +12 step at the top of each triple lands on the next three consecutive
                        // words.
                        c.A0 = c.V0 - 12;
                        c.V1 = c.V0 - 8;
                        c.A1 = c.V0 - 4;
                        c.A3 = c.HI;
                        c.V0 = c.A3 >> 1;
                        c.S0 = c.V0 & 0x0000ffff;
                        goto L11;
                        L10:
                        Interrupts.Poll(c, m);
                        var x41 = a.ReadU32((uint)(c.A2 + 0));
                        Gte.Write(0, x41);
                        var y41 = a.ReadU32((uint)(c.A2 + 4));
                        Gte.Write(1, y41);
                        var z = a.ReadU32((uint)(c.A2 + 8));
                        Gte.Write(2, z);
                        var ir0 = a.ReadU32((uint)(c.A2 + 12));
                        Gte.Write(3, ir0);
                        var ir1 = a.ReadU32((uint)(c.A2 + 16));
                        Gte.Write(4, ir1);
                        var ir2 = a.ReadU32((uint)(c.A2 + 20));
                        Gte.Write(5, ir2);
                        Gte.Rtpt(12, false);
                        c.A0 = c.A0 + 12;
                        c.V1 = c.V1 + 12;
                        c.A1 = c.A1 + 12;
                        c.A2 = c.A2 + 24;
                        var x42 = Gte.Read(12);
                        a.WriteU32((uint)(c.A0), x42);
                        var x43 = Gte.Read(13);
                        a.WriteU32((uint)(c.V1), x43);
                        var x44 = Gte.Read(14);
                        a.WriteU32((uint)(c.A1), x44);
                        L11:
                        c.V0 = c.S0;
                        if(c.V0 != 0) {
                            c.S0 = c.S0 - 1;
                            goto L10;
                        }
                        c.S0 = c.S0 - 1;
                        // The leftover count is the vertex count minus 3*(count/3); for 10 that is
                        // 1. Each leftover vertex gets its own Rtps, and register 14 is stored at
                        // A1+4, right after the last triple. A2 advances 8 bytes per vertex.
                        c.A0 = a.ReadU16((uint)(c.FP + 0));
                        c.V0 = 0xaaaa0000;
                        c.V0 = c.V0 | 0xaaab;
                        var x45 = (ulong)c.A0 * (ulong)c.V0;
                        c.LO = (uint)x45;
                        c.HI = (uint)(x45 >> 32);
                        c.T8 = c.HI;
                        c.V1 = c.T8 >> 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.A0 - c.V0;
                        c.S0 = c.A0 & 0x0000ffff;
                        goto L13;
                        L12:
                        Interrupts.Poll(c, m);
                        var x46 = a.ReadU32((uint)(c.A2 + 0));
                        Gte.Write(0, x46);
                        var y46 = a.ReadU32((uint)(c.A2 + 4));
                        Gte.Write(1, y46);
                        Gte.Rtps(12, false);
                        c.A1 = c.A1 + 4;
                        c.A2 = c.A2 + 8;
                        var x47 = Gte.Read(14);
                        a.WriteU32((uint)(c.A1), x47);
                        L13:
                        c.V0 = c.S0;
                        if(c.V0 != 0) {
                            c.S0 = c.S0 - 1;
                            goto L12;
                        }
                        c.S0 = c.S0 - 1;
                    }
                    L14:
                    c.T9 = a.ReadU32((uint)(c.SP + 64));
                    c.V0 = a.ReadU16((uint)(c.T9 + 2));
                    c.V0 = c.V0 & 0x00008000;
                    if(c.V0 != 0) {
                        c.T8 = a.ReadU32((uint)(c.SP + 72));
                        c.V0 = a.ReadU16((uint)(c.T8 + 10));
                        c.V0 = c.V0 & 0x00000010;
                        if(c.V0 != 0) {
                            c.T9 = a.ReadU32((uint)(c.SP + 92));
                            c.T9 = c.T9 + 32;
                            a.WriteU32((uint)(c.SP + 92), c.T9);
                        }
                    }
                    c.V1 = a.ReadU16((uint)(c.FP + 0));
                    c.FP = c.FP + 44;
                    c.T8 = a.ReadU32((uint)(c.SP + 88));
                    c.T9 = a.ReadU32((uint)(c.SP + 80));
                    c.T8 = c.T8 + 1;
                    a.WriteU32((uint)(c.SP + 88), c.T8);
                    c.V0 = a.ReadU32((uint)(c.T9 + 12));
                    c.V0 = ((uint)c.T8 < (uint)c.V0) ? 1u : 0;
                    if(c.V0 == 0) {
                        break;
                    }
                    // S4 grows by this part's vertex count. It is also increased after the last
                    // part, so on exit it holds the total vertex count.
                    c.S4 = c.S4 + c.V1;
                }
                c.S4 = c.S4 + c.V1;
            }
            // Only when model+32 was zero does record+16 receive the depth min(S7 >> [+140],
            // [+142] - 1), using signed comparisons. Example: 5000 >> 4 = 312 with a limit of 256
            // gives 255.
            c.T8 = a.ReadU32((uint)(c.SP + 100));
            if(c.T8 != 0) {
                c.V0 = 528482304;
            } else {
                c.V0 = 528482304;
                c.V0 = a.ReadU16((uint)(c.V0 + 142));
                c.V1 = 2147614720;
                c.A1 = c.V0 - 1;
                c.V0 = 528482304;
                c.V0 = a.ReadU16((uint)(c.V0 + 140));
                c.V1 = c.V1 + 5968;
                c.A0 = (uint)((int)c.S7 >> (int)(c.V0 & 0x1F));
                c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0;
                if(c.V0 == 0) {
                    a.WriteU32((uint)(c.V1 + 16), c.A0);
                } else {
                    a.WriteU32((uint)(c.V1 + 16), c.A0);
                    c.A1 = c.A0;
                }
                a.WriteU32((uint)(c.V1 + 16), c.A1);
            }
        }
        L15:
        c.RA = a.ReadU32((uint)(c.SP + 156));
        c.FP = a.ReadU32((uint)(c.SP + 152));
        c.S7 = a.ReadU32((uint)(c.SP + 148));
        c.S6 = a.ReadU32((uint)(c.SP + 144));
        c.S5 = a.ReadU32((uint)(c.SP + 140));
        c.S4 = a.ReadU32((uint)(c.SP + 136));
        c.S3 = a.ReadU32((uint)(c.SP + 132));
        c.S2 = a.ReadU32((uint)(c.SP + 128));
        c.S1 = a.ReadU32((uint)(c.SP + 124));
        c.S0 = a.ReadU32((uint)(c.SP + 120));
        c.SP = c.SP + 160;

    }
}
