/*
 * Four routines share CPU register state and memory, taking arguments in A0–A3 and returning in
 * V0. func_8005A9E0 uploads an image with LoadImage_game and splits it into columns up to 256
 * pixels wide, each with two primitive copies. It then raises their colour level over 31 frames.
 * func_8005AD88 builds a fixed 512 by 240 quad and adds it to a list for four frames per unit of
 * its argument. Both pick the copy to edit each frame from the word at 0x1F800000+4, and both open
 * a handle with func_8009EFC4 that they later pass to func_8009F2F4. func_8005AF44 subtracts two
 * table entries, and func_8005B040 sums a linked list.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
namespace Recompiled;
public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8005A9E0(CpuContext c, IMemory m) {
    var mem=(PSMemory)m;
    // The frame holds saved registers at 200–236 and the upload rectangle at SP+16. Primitive
    // copies start at SP+24, 56 bytes per column, and scratch values sit at 136–192.
    c.SP = c.SP - 240;
    mem.WriteU32(c.SP + 208, c.S2);
    c.S2 = c.A0;
    mem.WriteU32(c.SP + 200, c.S0);
    c.S0 = c.A2;
    mem.WriteU32(c.SP + 204, c.S1);
    c.S1 = c.A3;
    mem.WriteU32(c.SP + 236, c.RA);
    mem.WriteU32(c.SP + 232, c.FP);
    mem.WriteU32(c.SP + 228, c.S7);
    mem.WriteU32(c.SP + 224, c.S6);
    mem.WriteU32(c.SP + 220, c.S5);
    mem.WriteU32(c.SP + 216, c.S4);
    mem.WriteU32(c.SP + 212, c.S3);
    c.RA = 0x8005AA1C;
    func_8009BEE8(c, m);
    c.FP = 0;
    c.RA = 0x8005AA24;
    func_8009BF68(c, m);
    c.A0 = c.S2;
    c.RA = 0x8005AA2C;
    func_800A804C(c, m);
    c.A0 = c.S2;
    c.RA = 0x8005AA34;
    func_800A83E0(c, m);
    c.A0 = c.S2;
    c.RA = 0x8005AA3C;
    // V0 points to a header: a 16-bit width at +16, a 16-bit height at +18, and pixel data from
    // +20.
    func_800A8648(c, m);
    c.A0 = c.SP + 16;
    c.A1 = c.V0 + 20;
    // Shifting left 16 and then right 19 arithmetically gives (short)A2 >> 3. For example, A2=800
    // gives 100; half the width is subtracted at the next use, so a width of 128 leaves 36.
    c.S0 = c.S0 << 16;
    c.S0 = (uint)((int)c.S0 >> 19);
    c.S1 = c.S1 << 16;
    c.T3 = mem.ReadU16(c.V0 + 16);
    c.S1 = (uint)((int)c.S1 >> 16);
    mem.WriteU16(c.SP + 136, (ushort)(c.T3));
    c.A3 = mem.ReadU16(c.V0 + 18);
    c.V0 = 0x200;
    c.A2 = c.T3;
    c.A2 = c.A2 & 0xffff;
    // The rectangle at SP+16 is x=0x200, y=0, then width and height, which LoadImage_game reads
    // together with A1.
    mem.WriteU16(c.SP + 16, (ushort)(c.V0));
    c.V0 = c.A2 >> 1;
    c.S0 = c.S0 - c.V0;
    // y = ((short)A3*15 >> 8) - height/2. For example, A3=256 gives 15 before the subtraction.
    c.V0 = c.S1 << 4;
    c.V0 = c.V0 - c.S1;
    c.V0 = (uint)((int)c.V0 >> 8);
    // Column count = ((width-1) >> 8) + 1, which rounds width/256 up: 600 gives 3, 256 gives 1,
    // and 0 gives 0 because -1 >> 8 stays -1.
    c.A2 = c.A2 - 1;
    c.A2 = (uint)((int)c.A2 >> 8);
    c.A2 = c.A2 + 1;
    mem.WriteU16(c.SP + 18, (ushort)(0x0));
    mem.WriteU16(c.SP + 152, (ushort)(c.S0));
    mem.WriteU16(c.SP + 20, (ushort)(c.T3));
    mem.WriteU32(c.SP + 172, c.A2);
    mem.WriteU16(c.SP + 144, (ushort)(c.A3));
    c.V1 = c.A3 >> 1;
    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.SP + 160, (ushort)(c.V0));
    mem.WriteU16(c.SP + 22, (ushort)(c.A3));
    c.RA = 0x8005AAB4;
    LoadImage_game(c, m);
    c.A0 = c.FP;
    c.RA = 0x8005AABC;
    DrawSync_game(c, m);
    c.A0 = c.S2;
    c.RA = 0x8005AAC4;
    func_800A8564(c, m);
    c.A0 = c.FP;
    c.A1 = c.FP;
    c.A2 = 0x2;
    c.A3 = c.FP;
    c.RA = 0x8005AAD8;
    // The handle from func_8009EFC4(0,0,2,0) is kept at SP+168. Its word at +120 points to the
    // list word used when linking copies in the frame loop.
    func_8009EFC4(c, m);
    c.T3 = mem.ReadU32(c.SP + 172);
    // With zero columns, no primitives are built.
    if ((int)c.T3 <= 0) {
        mem.WriteU32(c.SP + 168, (uint)(c.V0));
    } else {
        mem.WriteU32(c.SP + 168, (uint)(c.V0));
        c.T0 = 0xE1000000;
        c.T0 = c.T0 | 0x200;
        c.S6 = c.SP + 24;
        c.T3 = mem.ReadU16(c.SP + 136);
        c.A2 = c.SP + 16;
        c.S7 = c.FP;
        c.A3 = c.T3;
        // Outer loop over columns FP. S7 is 56*FP, S5 is FP*256, and A3/T1 hold the width still
        // left to cover.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S1 = 0x1;
            c.T2 = c.S7;
            c.S5 = c.FP << 8;
            c.T1 = c.A3;
            c.S3 = c.S7 + 28;
            c.S4 = 0x1C;
            c.S2 = c.A2 + c.S4;
            // Runs twice (S1 = 1, then 0), filling the copy at +28 first and then the copy at +0
            // of this column.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S6 + c.T2;
                c.A0 = c.A0 + c.S4;
                c.A1 = c.A0 + 8;
                c.S0 = c.S2 + 8;
                c.V0 = 0x1;
                c.V1 = c.S2 + 16;
                // First packet: count byte 1 and word T0 at +4. Second packet at +8: count byte 4
                // and byte 0x64 at +15.
                mem.WriteU8(c.S0 + 3, (byte)(c.V0));
                c.V0 = 0x4;
                mem.WriteU32(c.S0 + 4, (uint)(c.T0));
                mem.WriteU8(c.V1 + 3, (byte)(c.V0));
                c.V0 = 0x64;
                mem.WriteU8(c.V1 + 7, (byte)(c.V0));
                // These registers are spilled around func_800A4CBC and reloaded afterwards,
                // because the loop still needs them.
                mem.WriteU32(c.SP + 176, c.A2);
                mem.WriteU32(c.SP + 180, c.A3);
                mem.WriteU32(c.SP + 184, c.T0);
                mem.WriteU32(c.SP + 188, c.T1);
                mem.WriteU32(c.SP + 192, c.T2);
                c.RA = 0x8005AB68;
                func_800A4CBC(c, m);
                // The word at +4 is rebuilt as T0 | 0x120 | ((FP*256 + 0x200) & 0x3FF) >> 6.
                // Column 0 adds 8, column 1 adds 12, and column 2 wraps to 0, in step with the
                // 0x200 x of the upload.
                c.V0 = c.S5 + 0x200;
                c.V0 = c.V0 & 0x3FF;
                c.V0 = (uint)((int)c.V0 >> 6);
                c.T0 = mem.ReadU32(c.SP + 184);
                c.V0 = c.V0 | 0x120;
                c.V0 = c.V0 | c.T0;
                mem.WriteU32(c.S0 + 4, (uint)(c.V0));
                c.T3 = mem.ReadU16(c.SP + 152);
                // V1 is the copy's start. It receives x base + FP*256 at +16 and y at +18.
                c.V1 = c.S6 + c.S3;
                c.V0 = c.T3 + c.S5;
                mem.WriteU16(c.V1 + 16, (ushort)(c.V0));
                c.T3 = mem.ReadU16(c.SP + 160);
                mem.WriteU16(c.V1 + 18, (ushort)(c.T3));
                c.V0 = mem.ReadU16(c.SP + 136);
                c.A2 = mem.ReadU32(c.SP + 176);
                c.A3 = mem.ReadU32(c.SP + 180);
                c.T1 = mem.ReadU32(c.SP + 188);
                c.T2 = mem.ReadU32(c.SP + 192);
                c.V0 = c.V0 - c.S5;
                // The width at +24 is 256 while more than 256 remains, otherwise the remainder. A
                // width of 600 gives 256, 256, 88.
                c.V0 = (uint)(((int)c.V0 < (int)0x101) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x100;
                    mem.WriteU16(c.V1 + 24, (ushort)(c.V0));
                } else {
                    c.V0 = 0x100;
                    mem.WriteU16(c.V1 + 24, (ushort)(c.T1));
                }
                c.V0 = c.S6 + c.S3;
                c.S3 = c.S3 - 28;
                c.S4 = c.S4 - 28;
                c.S2 = c.S2 - 28;
                c.T3 = mem.ReadU16(c.SP + 144);
                c.S1 = c.S1 - 1;
                // Bytes +20 and +21 are zeroed, and the height goes to +26.
                mem.WriteU8(c.V0 + 20, (byte)(0x0));
                mem.WriteU8(c.V0 + 21, (byte)(0x0));
                if ((int)c.S1 < 0) {
                    break;
                }
                mem.WriteU16(c.V0 + 26, (ushort)(c.T3));
            }
            mem.WriteU16(c.V0 + 26, (ushort)(c.T3));
            // Advance: remaining width drops by 256, and A2 and S7 move to the next 56-byte
            // column.
            c.A3 = c.A3 - 0x100;
            c.A2 = c.A2 + 0x38;
            c.T3 = mem.ReadU32(c.SP + 172);
            c.FP = c.FP + 1;
            c.V0 = (uint)(((int)c.FP < (int)c.T3) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S7 = c.S7 + 56;
        }
        c.S7 = c.S7 + 56;
    }
    c.FP = 0;
    c.RA = 0x8005AC1C;
    func_8009BF28(c, m);
    c.S3 = c.SP + 16;
    c.S0 = 0xFF0000;
    c.S0 = c.S0 | 0xFFFF;
    c.S2 = 0xFF000000;
    // Runs 31 frames, FP = 0..30. Each frame first calls DrawSync_game(0), VSync_game(0) and
    // func_8009BC64.
    do {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A0 = 0x0;
        c.RA = 0x8005AC34;
        DrawSync_game(c, m);
        c.A0 = 0x0;
        c.RA = 0x8005AC3C;
        VSync_game(c, m);
        c.RA = 0x8005AC44;
        func_8009BC64(c, m);
        // Level = FP*4 unless that reaches 0x80, when it is 0x7F. Over this loop it climbs 0, 4, …
        // 120.
        c.V1 = c.FP << 2;
        c.V0 = (uint)(((int)c.V1 < 0x80) ? 1 : 0);
        if (c.V0 == 0) {
            c.T1 = 0x7F;
        } else {
            c.T1 = 0x7F;
            c.T1 = c.V1;
        }
        c.T3 = mem.ReadU32(c.SP + 172);
        if ((int)c.T3 <= 0) {
            c.S1 = 0x0;
        } else {
            c.S1 = 0x0;
            c.A3 = c.S3;
            c.T0 = c.S1;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.SP + 24;
                // The word at 0x1F800000+4 times 28 (×8 − ×1, then ×4) selects which of the
                // column's two copies is edited. It is re-read before every store.
                c.V1 = 0x1F800000;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.A1 = c.A1 + c.T0;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                // The level goes into bytes 12, 13 and 14 of the selected copy.
                mem.WriteU8(c.V0 + 20, (byte)(c.T1));
                c.V1 = 0x1F800000;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.T0 = c.T0 + 56;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                mem.WriteU8(c.V0 + 21, (byte)(c.T1));
                c.V1 = 0x1F800000;
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.S1 = c.S1 + 1;
                c.V0 = c.V1 << 3;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                mem.WriteU8(c.V0 + 22, (byte)(c.T1));
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 4);
                c.T3 = mem.ReadU32(c.SP + 168);
                c.A0 = c.V0 << 3;
                c.A0 = c.A0 - c.V0;
                c.A0 = c.A0 << 2;
                c.A2 = c.A0 + c.A3;
                // Linking: the copy's first word keeps its top byte and takes the low 24 bits of
                // the list word at [[handle+120]+4]. The list word then keeps its top byte and
                // takes the low 24 bits of the copy's address, so the copy is pushed onto the
                // front.
                c.V1 = mem.ReadU32(c.T3 + 120);
                c.V0 = mem.ReadU32(c.A2 + 8);
                c.V1 = mem.ReadU32(c.V1 + 4);
                c.V0 = c.V0 & c.S2;
                c.V1 = c.V1 & c.S0;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A2 + 8, (uint)(c.V0));
                c.V1 = mem.ReadU32(c.T3 + 120);
                c.A1 = c.A1 + c.A0;
                c.V0 = mem.ReadU32(c.V1 + 4);
                c.A1 = c.A1 & c.S0;
                c.V0 = c.V0 & c.S2;
                c.V0 = c.V0 | c.A1;
                mem.WriteU32(c.V1 + 4, (uint)(c.V0));
                c.T3 = mem.ReadU32(c.SP + 172);
                c.V0 = (uint)(((int)c.S1 < (int)c.T3) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A3 = c.A3 + 56;
            }
            c.A3 = c.A3 + 56;
        }
        c.FP = c.FP + 1;
        c.V0 = (uint)(((int)c.FP < 0x1F) ? 1 : 0);
    } while (c.V0 != 0);
    // The handle saved at SP+168 is handed to func_8009F2F4 before the registers are restored.
    c.A0 = mem.ReadU32(c.SP + 168);
    c.RA = 0x8005AD58;
    func_8009F2F4(c, m);
    c.RA = mem.ReadU32(c.SP + 236);
    c.FP = mem.ReadU32(c.SP + 232);
    c.S7 = mem.ReadU32(c.SP + 228);
    c.S6 = mem.ReadU32(c.SP + 224);
    c.S5 = mem.ReadU32(c.SP + 220);
    c.S4 = mem.ReadU32(c.SP + 216);
    c.S3 = mem.ReadU32(c.SP + 212);
    c.S2 = mem.ReadU32(c.SP + 208);
    c.S1 = mem.ReadU32(c.SP + 204);
    c.S0 = mem.ReadU32(c.SP + 200);
    c.SP = c.SP + 240;
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8005AD88(CpuContext c, IMemory m) {
    var mem=(PSMemory)m;
    c.SP = c.SP - 120;
    mem.WriteU32(c.SP + 112, c.FP);
    c.FP = c.A0;
    c.A0 = 0;
    c.A1 = c.A0;
    c.A2 = 0x2;
    c.A3 = c.A0;
    mem.WriteU32(c.SP + 116, c.RA);
    mem.WriteU32(c.SP + 108, c.S7);
    mem.WriteU32(c.SP + 104, c.S6);
    mem.WriteU32(c.SP + 100, c.S5);
    mem.WriteU32(c.SP + 96, c.S4);
    mem.WriteU32(c.SP + 92, c.S3);
    mem.WriteU32(c.SP + 88, c.S2);
    mem.WriteU32(c.SP + 84, c.S1);
    mem.WriteU32(c.SP + 80, c.S0);
    c.RA = 0x8005ADCC;
    // S5 keeps the handle from func_8009EFC4(0,0,2,0). Its word at +120 leads to the list word, as
    // in func_8005A9E0.
    func_8009EFC4(c, m);
    c.V1 = 0x80;
    if (c.FP != 0) {
        if (c.V1 == 0x80000000 && c.FP == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0;
        } else {
            c.LO = (uint)((int)c.V1 / (int)c.FP);
            c.HI = (uint)((int)c.V1 % (int)c.FP);
        }
    }
    c.V1 = c.LO;
    c.S5 = c.V0;
    c.S4 = 0x8;
    c.S2 = 0x1;
    c.S7 = 0x200;
    c.S6 = 0xF0;
    // Runs with S2 = 1, then 0, building two 32-byte copies at SP+16+32*S2.
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = 0xE1000000;
        c.V1 = c.V1 | 0x200;
        c.S0 = c.S2 << 5;
        c.S3 = c.SP + 16;
        c.S0 = c.S0 + c.S3;
        c.A0 = c.S0;
        c.S1 = c.S0 + 8;
        c.A1 = c.S1;
        c.V0 = 0x1;
        // Count bytes 1 and 5, word 0xE1000200 at +4, and byte 0x28 at +15 are set before
        // func_800A4CBC is called.
        mem.WriteU8(c.S0 + 3, (byte)(c.V0));
        c.V0 = 0x5;
        mem.WriteU32(c.S0 + 4, (uint)(c.V1));
        mem.WriteU8(c.S1 + 3, (byte)(c.V0));
        c.V0 = 0x28;
        mem.WriteU8(c.S1 + 7, (byte)(c.V0));
        c.RA = 0x8005AE2C;
        func_800A4CBC(c, m);
        c.V1 = 0xE1000000;
        c.V1 = c.V1 | 0x240;
        // Corner pairs (0,0), (512,0), (0,240) and (512,240) fill +16 to +30.
        mem.WriteU16(c.S0 + 16, (ushort)(0x0));
        mem.WriteU16(c.S0 + 18, (ushort)(0x0));
        mem.WriteU16(c.S0 + 20, (ushort)(c.S7));
        mem.WriteU16(c.S0 + 22, (ushort)(0x0));
        mem.WriteU16(c.S0 + 24, (ushort)(0x0));
        mem.WriteU16(c.S0 + 26, (ushort)(c.S6));
        mem.WriteU16(c.S0 + 28, (ushort)(c.S7));
        mem.WriteU16(c.S0 + 30, (ushort)(c.S6));
        // Bytes 12–14 all get 8.
        mem.WriteU8(c.S0 + 12, (byte)(c.S4));
        mem.WriteU8(c.S0 + 13, (byte)(c.S4));
        mem.WriteU8(c.S0 + 14, (byte)(c.S4));
        c.V0 = mem.ReadU8(c.S1 + 7);
        c.S2 = c.S2 - 1;
        // Bit 1 of byte +15 is set after the call, so 0x28 becomes 0x2A if the call left it
        // unchanged.
        c.V0 = c.V0 | 0x2;
        mem.WriteU8(c.S1 + 7, (byte)(c.V0));
        if ((int)c.S2 < 0) {
            break;
        }
        mem.WriteU32(c.S0 + 4, (uint)(c.V1));
    }
    mem.WriteU32(c.S0 + 4, (uint)(c.V1));
    // Frame count = A0*4; for example, A0=5 gives 20. A zero or negative A0 skips the loop.
    c.S2 = c.FP << 2;
    c.RA = 0x8005AE80;
    // func_8009C094 runs before the frame loop. func_8009F2F4(handle), func_8009C070,
    // func_8009BEE8 and func_8009BF68 follow it in that order.
    func_8009C094(c, m);
    if ((int)c.S2 <= 0) {
        c.S0 = 0xFF0000;
    } else {
        c.S0 = 0xFF0000;
        c.S0 = c.S0 | 0xFFFF;
        c.S1 = 0xFF000000;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = 0x0;
            c.RA = 0x8005AE98;
            DrawSync_game(c, m);
            c.A0 = 0x0;
            c.RA = 0x8005AEA0;
            VSync_game(c, m);
            c.S2 = c.S2 - 1;
            c.RA = 0x8005AEA8;
            func_8009BC64(c, m);
            // Index*32 selects the copy for this frame. It is linked at the front of the list
            // exactly as in func_8005A9E0.
            c.A0 = 0x1F800000;
            c.A0 = mem.ReadU32(c.A0 + 4);
            c.V0 = mem.ReadU32(c.S5 + 120);
            c.A0 = c.A0 << 5;
            c.A0 = c.A0 + c.S3;
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V1 = c.V1 & c.S1;
            c.V0 = c.V0 & c.S0;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.A0, (uint)(c.V1));
            c.V1 = mem.ReadU32(c.S5 + 120);
            c.V0 = mem.ReadU32(c.V1 + 4);
            c.A0 = c.A0 & c.S0;
            c.V0 = c.V0 & c.S1;
            c.V0 = c.V0 | c.A0;
            if ((int)c.S2 <= 0) {
                break;
            }
            mem.WriteU32(c.V1 + 4, (uint)(c.V0));
        }
        mem.WriteU32(c.V1 + 4, (uint)(c.V0));
    }
    c.A0 = c.S5;
    c.RA = 0x8005AEFC;
    func_8009F2F4(c, m);
    c.RA = 0x8005AF04;
    func_8009C070(c, m);
    c.RA = 0x8005AF0C;
    func_8009BEE8(c, m);
    c.RA = 0x8005AF14;
    func_8009BF68(c, m);
    c.RA = mem.ReadU32(c.SP + 116);
    c.FP = mem.ReadU32(c.SP + 112);
    c.S7 = mem.ReadU32(c.SP + 108);
    c.S6 = mem.ReadU32(c.SP + 104);
    c.S5 = mem.ReadU32(c.SP + 100);
    c.S4 = mem.ReadU32(c.SP + 96);
    c.S3 = mem.ReadU32(c.SP + 92);
    c.S2 = mem.ReadU32(c.SP + 88);
    c.S1 = mem.ReadU32(c.SP + 84);
    c.S0 = mem.ReadU32(c.SP + 80);
    c.SP = c.SP + 120;
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8005AF44(CpuContext c, IMemory m) {
    var mem=(PSMemory)m;
    c.V0 = 0x1;
    // Mode 1 uses span 0x400 with offset 0x800. Mode 0 uses span 0x400 with offset 0x400. Mode 2
    // uses span 0x800 with offset 0x400 and halves A1 arithmetically.
    if (c.A0 == c.V0) {
        c.SP = c.SP - 8;
        c.V0 = 0x400;
        c.T0 = 0x800;
    } else {
        c.SP = c.SP - 8;
        if (c.A0 == 0) {
            c.V0 = 0x2;
            c.V0 = 0x400;
            c.T0 = c.V0;
        } else {
            c.V0 = 0x2;
            if (c.A0 == c.V0) {
                c.V0 = 0x3;
                c.V0 = 0x800;
                c.T0 = 0x400;
                c.A1 = (uint)((int)c.A1 >> 1);
            } else {
                c.V0 = 0x3;
                // Mode 3 returns (A1<<16)/A2, plus the remainder when A3 is 0. For example, A1=1,
                // A2=3 gives 21845 rem 1, so 21846 is returned.
                if (c.A0 == c.V0) {
                    c.V0 = 0x0;
                    c.V0 = c.A1 << 16;
                    if (c.A2 != 0) {
                        if (c.V0 == 0x80000000 && c.A2 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A2);
                            c.HI = (uint)((int)c.V0 % (int)c.A2);
                        }
                    }
                    c.A2 = c.LO;
                    c.V0 = c.HI;
                    if (c.A3 == 0) {
                        c.A2 = c.A2 + c.V0;
                    }
                    c.V0 = c.A2;
                    c.SP = c.SP + 8;
                    return;
                }
                // Any other mode zeroes span, offset and scale, which makes the final product 0.
                c.V0 = 0x0;
                c.T0 = c.V0;
                c.A1 = c.V0;
            }
        }
    }
    // Step = (span<<16)/A2. The two positions are step*A3 and step*(A3+1), and bits 16 and up give
    // the index.
    c.V0 = c.V0 << 16;
    if (c.A2 != 0) {
        if (c.V0 == 0x80000000 && c.A2 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0;
        } else {
            c.LO = (uint)((int)c.V0 / (int)c.A2);
            c.HI = (uint)((int)c.V0 % (int)c.A2);
        }
    }
    c.A2 = c.LO;
    long product = (long)(int)c.A2 * (long)(int)c.A3;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    c.V1 = c.LO;
    c.A3 = c.A3 + 0x1;
    long nextProduct = (long)(int)c.A2 * (long)(int)c.A3;
    c.LO = (uint)nextProduct;
    c.HI = (uint)(nextProduct >> 32);
    // The table starts at 0x800E11E0 with 4-byte entries. Each index has the offset added and is
    // masked to 0..4095, and each read is a signed 16-bit value.
    c.A0 = 0x800E0000;
    c.A0 = c.A0 + 4576;
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V1 = c.V1 + c.T0;
    c.V1 = c.V1 & 0xFFF;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.A0;
    c.V1 = (uint)(short)mem.ReadU16(c.V1);
    c.T2 = c.LO;
    c.V0 = (uint)((int)c.T2 >> 16);
    c.V0 = c.V0 + c.T0;
    c.V0 = c.V0 & 0xFFF;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.A0;
    c.V0 = (uint)(short)mem.ReadU16(c.V0);
    // Example, mode 0 with A2=4 and A3=1: step is 0x1000000, the indices are 256+0x400=1280 and
    // 512+0x400=1536, and the result is (t[1280] − t[1536]) * A1 * 16.
    c.V0 = c.V1 - c.V0;
    long scaled = (long)(int)c.V0 * (long)(int)c.A1;
    c.LO = (uint)scaled;
    c.HI = (uint)(scaled >> 32);
    c.V1 = c.LO;
    c.V0 = c.V1 << 4;
    c.SP = c.SP + 8;
}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8005B040(CpuContext c, IMemory m) {
    var mem=(PSMemory)m;
    c.V0 = 0x0;
    c.V1 = mem.ReadU32(c.GP + 2068);
    do {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.V1 + 16);
        if ((int)c.A0 > 0) {
            c.V0 = c.V0 + c.A0;
        }
        c.V1 = mem.ReadU32(c.V1 + 4);
    } while (c.V1 != 0);
}
}
