/*
 * Sets up and tears down game state on an emulated MIPS CPU, and includes helpers that look up
 * values and walk records. Every routine takes arguments in CpuContext registers (A0–A3), returns
 * results in V0, and reads and writes emulated memory through PSMemory; any routine that calls
 * others saves RA and the S registers it uses in a stack frame. func_80065660 and func_80065904
 * run a WaterMaterialPatch pre-hook and then, unless the hook returns false, their _Impl bodies.
 * Those bodies share 100-byte records at 2148401152-22924, an index word at 2148466688-4564, and a
 * value at GP+1504 that func_80065C14 stores and func_80065CD8 passes on and zeroes. The word at
 * 528482304+164, set by func_800653CC, is the base that func_800653EC and func_800654BC read.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_game {

    // at 0x800653CC, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800653CC(CpuContext c, IMemory m) {
        // Reads a pointer from GP+1604 and takes the word at offset 496 + A0*4 from it; this word
        // becomes the base stored at 528482304+164. For A0 = 3 the read address is that pointer
        // plus 508.
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.A0 = c.A0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = memory.ReadU32(c.V0 + 496);
        c.At = 528482304;
        memory.WriteU32(c.At + 164, c.V0);
        return;
    }


    // at 0x800653EC, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800653EC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // Passes the base stored by func_800653CC to func_80065618; when a node comes back, its
        // word at offset 12 is set to 1. V0 is 1 on both paths, so the result does not show
        // whether a node was found.
        c.A0 = 528482304;
        c.A0 = memory.ReadU32(c.A0 + 164);
        // The 24-byte frame holds only RA, because the call overwrites RA.
        c.SP = c.SP - 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.RA = 2147898372;
        func_80065618(c, memory);
        c.V1 = c.V0;
        if (c.V1 == 0) {
            c.V0 = 1;
        }
        else {
            c.V0 = 1;
            memory.WriteU32(c.V1 + 12, c.V0);
        }
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    // at 0x80065424, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065424(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // A2 keeps the argument object; A0 becomes its byte distance from the pointer at GP+1604
        // after subtracting 56, and the cursor at A2+40 is loaded into A1.
        c.A2 = c.A0;
        c.A0 = c.A2 - 56;
        c.V0 = memory.ReadU32(c.GP + 1604);
        c.A1 = memory.ReadU32(c.A2 + 40);
        c.A0 = c.A0 - c.V0;
        // The shift-and-add chain multiplies the distance by 1171354717 (31, 993, 8937,
        // 8937*32767, then times 4 plus 1); the result is negated and arithmetically shifted right
        // by 2, giving the 32-bit key that each record's first word is compared against.
        c.V1 = c.A0 << 5;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 5;
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.V1 << 15;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = 0 - c.V0;
        c.A0 = unchecked((uint)((int)c.V0 >> 2));
        // A first word of 10 ends the walk; when the cursor already sits on such a record, the
        // loop is skipped.
        c.V1 = memory.ReadU32(c.A1);
        c.V0 = 10;
        if (c.V1 == c.V0) {
            c.V1 = c.V0;
        }
        else {
            c.V1 = c.V0;
            c.V0 = memory.ReadU32(c.A1);
            do {
                Interrupts.Poll(c, m);
                // Stops on a record whose first word equals the key; otherwise it steps ahead by
                // the signed 16-bit length at record+10, and stops again on a first word of 10.
                if (c.V0 == c.A0) {
                    break;
                }
                c.V0 = unchecked((uint)(short)memory.ReadU16(c.A1 + 10));
                c.A1 = c.A1 + c.V0;
                c.V0 = memory.ReadU32(c.A1);
            }
            while (c.V0 != c.V1);
        }

        // Writes the cursor back to A2+40 so the next call resumes there; V0 is 1 when the record
        // it stopped on does not start with 10 and 0 when it does.
        memory.WriteU32(c.A2 + 40, c.A1);
        c.V0 = memory.ReadU32(c.A1);
        c.V0 = c.V0 ^ 10;
        c.V0 = 0 < c.V0 ? 1u : 0;
        return;
    }
    
    // at 0x800654BC, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800654BC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // S0 is the object at offset 128 of the base at 528482304+164, and S1 the object at offset
        // 16 of the pointer at GP+1392; both stay in saved registers across the calls below.
        c.V0 = 528482304;
        c.V0 = memory.ReadU32(c.V0 + 164);
        c.V1 = memory.ReadU32(c.GP + 1392);
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = memory.ReadU32(c.V0 + 128);
        c.S1 = memory.ReadU32(c.V1 + 16);
        // Flag bits from S1+4 are merged into S0's first word, and bit 256 of the merged word
        // decides whether the following block runs.
        c.V0 = memory.ReadU32(c.S0);
        c.V1 = memory.ReadU32(c.S1 + 4);
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.S0, c.V0);
        c.V0 = c.V0 & 256;
        if (c.V0 != 0) {
            // When S1+8 points to an object, its halfwords at offsets 36, 40 and 44 are copied to
            // S0+8, +10 and +12; that area is then passed as A2 to func_8005C2E4.
            c.V0 = memory.ReadU32(c.S1 + 8);
            if (c.V0 != 0) {
                c.V0 = memory.ReadU16(c.V0 + 36);
                memory.WriteU16(c.S0 + 8, unchecked((ushort)c.V0));
                c.V0 = memory.ReadU32(c.S1 + 8);
                c.V0 = memory.ReadU16(c.V0 + 40);
                memory.WriteU16(c.S0 + 10, unchecked((ushort)c.V0));
                c.V0 = memory.ReadU32(c.S1 + 8);
                c.V0 = memory.ReadU16(c.V0 + 44);
                memory.WriteU16(c.S0 + 12, unchecked((ushort)c.V0));
            }
            // Calls func_8005C2E4 with the base plus 36, S0+120 and S0+8; only a result of exactly
            // 1 clears state.
            c.A0  = 528482304;
            c.A0 = memory.ReadU32(c.A0 + 164);
            c.A1 = c.S0 + 120;
            c.A2 = c.S0 + 8;
            c.A0 = c.A0 + 36;
            c.RA = 2147898716;
            func_8005C2E4(c, memory);
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.V1 = 4294967036;
            }
            else {
                // Mask 4294967036 clears bits 0, 1 and 8 (value 259) in S0's word and in S1+4, and
                // S1's first word is zeroed, so bit 256 stops triggering this block unless it is
                // set again.
                c.V1 = 4294967036;
                c.V0 = memory.ReadU32(c.S0);
                c.V0 = c.V0 & c.V1;
                memory.WriteU32(c.S0, c.V0);
                c.V0 = memory.ReadU32(c.S1 + 4);
                memory.WriteU32(c.S1, 0);
                c.V0 = c.V0 & c.V1;
                memory.WriteU32(c.S1 + 4, c.V0);
            }
        }
        // The base is reloaded because the call clobbered V1; the halfword at +4 of its offset-12
        // object chooses between the two paths.
        c.V1 = 528482304;
        c.V1 = memory.ReadU32(c.V1 + 164);
        c.V0 = memory.ReadU32(c.V1 + 12);
        c.V0 = memory.ReadU16(c.V0 + 4);
        if (c.V0 != 0) {
            // A value of 255 in S1's first word means nothing is pending. Otherwise the low byte
            // is copied to offsets 33 and 32 of the object at base+116, and the word is reset to
            // 255. Nothing changes when that object pointer is zero.
            c.A0 = 255;
            c.V0 = memory.ReadU32(c.S1);
            if (c.V0 != c.A0) {
                c.V1 = memory.ReadU32(c.V1 + 116);
                if (c.V1 != 0) {
                    c.V0 = memory.ReadU8(c.S1);
                    memory.WriteU8(c.V1 + 33, unchecked((byte)c.V0));
                    c.V0 = memory.ReadU8(c.S1);
                    memory.WriteU8(c.V1 + 32, unchecked((byte)c.V0));
                    memory.WriteU32(c.S1, c.A0);
                }
            }
        }
        else {
            c.A0 = 255;
            // func_8006A77C receives S1's full first word, and func_80043D80 runs after it.
            c.A0 = memory.ReadU32(c.S1);
            c.RA = 2147898808;
            func_8006A77C(c, memory);
            c.RA = 2147898816;
            func_80043D80(c, memory);
        }
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
    
    // at 0x80065618, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065618(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // Walks a singly linked list whose head is at A0+108. Each node's first word is the next
        // node, and the end is marked by 4294967295, not zero.
        c.V1 = memory.ReadU32(c.A0 + 108);
        if (c.V1 == 0) {
            c.V0 = 2147876864;
        }
        else {
            c.V0 = 2147876864;
            // A1 is the value that node+4 must equal. The first node holding it is returned in V0;
            // V0 is 0 when the head is zero or no node matches.
            c.A1 = c.V0 + 21692;
            c.A0 = 4294967295;
            do {
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU32(c.V1 + 4);
                if (c.V0 == c.A1) {
                    c.V0 = c.V1;
                    return;
                }
                c.V0 = c.V1;
                c.V1 = memory.ReadU32(c.V1);
            }
            while (c.V1 != c.A0);
        }

        c.V0 = 0;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065660(CpuContext c, IMemory m) {
        // Check if the patch succeeded and should skip the original function.
        if (!PreHook.Run(WaterMaterialPatch.BeginLevel, c, m)) {
            return;
        }
        
        func_80065660_Impl(c, m); // Call the original implementation.
    }

    // at 0x80065660, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065660_Impl(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // The 72-byte frame saves RA and S0–S4. S4 keeps the A0 argument, which is passed again to
        // func_80065C14 and func_80065A1C after other calls have overwritten A0.
        c.SP = c.SP - 72;
        memory.WriteU32(c.SP + 64, c.S4);
        c.S4 = c.A0;
        c.A1 = 10;
        c.A2 = 2048;
        c.V0 = 2148270080;
        c.V1 = 2148401152;
        memory.WriteU32(c.SP + 68, c.RA);
        memory.WriteU32(c.SP + 60, c.S3);
        memory.WriteU32(c.SP + 56, c.S2);
        memory.WriteU32(c.SP + 52, c.S1);
        memory.WriteU32(c.SP + 48, c.S0);
        // Copies a 12-byte block from 2148270080+25368 to SP+32. Its middle word is later replaced
        // by a per-index table address before the block is handed to func_800A6A3C.
        c.T3 = c.V0 + 25368;
        c.T0 = memory.ReadU32(c.T3);
        c.T1 = memory.ReadU32(c.T3 + 4);
        c.T2 = memory.ReadU32(c.T3 + 8);
        memory.WriteU32(c.SP + 32, c.T0);
        memory.WriteU32(c.SP + 36, c.T1);
        memory.WriteU32(c.SP + 40, c.T2);
        c.V0 = 2148466688;
        // S2+16 is the same word as 2148466688-4564, the index that func_80065904_Impl also reads.
        // It selects a signed halfword from the table at 2148401152-23224 (index*2), which is
        // passed to func_8005A9E0 with 10, 2048 and 1792.
        c.S2 = c.V0 - 4580;
        c.V0 = memory.ReadU32(c.S2 + 16);
        c.V1 = c.V1 - 23224;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = unchecked((uint)(short)memory.ReadU16(c.V0));
        c.A3 = 1792;
        c.RA = 2147899088;
        func_8005A9E0(c, memory);
        c.V0 = 2148466688;
        // The word at S1+168 works as a one-time guard. While it is zero, func_800A804C and
        // func_800A83E0 run with 39 and the guard is set to 1, so later calls skip them.
        c.S1 = c.V0 - 4508;
        c.V0 = memory.ReadU32(c.S1 + 168);
        if (c.V0 != 0) {
            c.S0 = c.SP + 32;
        }
        else {
            c.S0 = c.SP + 32;
            c.A0 = 39;
            c.RA = 2147899120;
            func_800A804C(c, memory);
            c.A0 = 39;
            c.RA = 2147899128;
            func_800A83E0(c, memory);
            c.V0 = 1;
            memory.WriteU32(c.S1 + 168, c.V0);
        }
        c.A0 = c.S4;
        c.RA = 2147899144;
        func_80065C14(c, memory);
        // Arguments for func_800A6758: A0 = 0, A1 = 2148335616-6928, A2 = the value func_80065C14
        // just stored at GP+1504, A3 = 32, plus stack words 56, a computed value, 400 and 10.
        c.A0 = 0;
        c.A1 = 2148335616;
        c.A1 = c.A1 - 6928;
        c.A3 = 32;
        c.A2 = memory.ReadU32(c.GP + 1504);
        c.V0 = 56;
        memory.WriteU32(c.SP + 16, c.V0);
        c.V0 = memory.ReadU16(c.A2 + 18);
        c.V1 = 400;
        memory.WriteU32(c.SP + 24, c.V1);
        c.V1 = 10;
        memory.WriteU32(c.SP + 28, c.V1);
        // Shifting left 16 and then arithmetically right 17 sign-extends the halfword at A2+18 and
        // halves it, rounding down. For 240 the stack word is 120 + 60 = 180; for -3 it is -2 + 60
        // = 58.
        c.V0 = c.V0 << 16;
        c.V0 = unchecked((uint)((int)c.V0 >> 17));
        c.V0 = c.V0 + 60;
        memory.WriteU32(c.SP + 20, c.V0);
        c.RA = 2147899212;
        func_800A6758(c, memory);
        // S3 keeps func_800A6758's result for func_800A6A3C and for the final func_800A69F0.
        c.S3 = c.V0;
        c.A0 = c.S3;
        c.A1 = c.S0;
        c.A2 = 0;
        // The middle word of the stack block becomes 2148401152-23324 + index*4; func_800A6A3C
        // then receives S3, the block and 0.
        c.V0 = 2148401152;
        c.V1 = memory.ReadU32(c.S2 + 16);
        c.V0 = c.V0 - 23324;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        memory.WriteU32(c.SP + 36, c.V1);
        c.RA = 2147899256;
        func_800A6A3C(c, memory);
        c.RA = 2147899264;
        func_8009C094(c, memory);
        // The same sequence runs twice: func_8009FD78 on the GP+1504 value, DrawSync with 0, VSync
        // with 2, then func_8009BC64.
        c.A0 = memory.ReadU32(c.GP + 1504);
        c.RA = 2147899276;
        func_8009FD78(c, memory);
        c.A0 = 0;
        c.RA = 2147899284;
        DrawSync_game(c, memory);
        c.A0 = 2;
        c.RA = 2147899292;
        VSync_game(c, memory);
        c.RA = 2147899300;
        func_8009BC64(c, memory);
        c.A0 = memory.ReadU32(c.GP + 1504);
        c.RA = 2147899312;
        func_8009FD78(c, memory);
        c.A0 = 0;
        c.RA = 2147899320;
        DrawSync_game(c, memory);
        c.A0 = 2;
        c.RA = 2147899328;
        VSync_game(c, memory);
        c.RA = 2147899336;
        func_8009BC64(c, memory);
        c.RA = 2147899344;
        func_8009C070(c, memory);
        c.RA = 2147899352;
        func_8009BF28(c, memory);
        // func_80065A1C works on the record for S4, the A0 argument, which may differ from the
        // index word read below.
        c.A0 = c.S4;
        c.RA = 2147899360;
        func_80065A1C(c, memory);
        c.A0 = 10;
        c.RA = 2147899368;
        func_8005AD88(c, memory);
        c.RA = 2147899376;
        func_80051030(c, memory);
        c.RA = 2147899384;
        func_8007A358(c, memory);
        c.RA = 2147899392;
        func_800241F4(c, memory);
        c.RA = 2147899400;
        func_8006D4CC(c, memory);
        // The record address is 2148401152-22924 + index*100. The shifts compute index*3, *24, *25
        // and then *100, so index 2 gives offset 200.
        c.V0 = 2148401152;
        c.V1 = memory.ReadU32(c.S2 + 16);
        c.S0 = c.V0 - 22924;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V0 + c.S0;
        // flagSet is true only when the pointer at record+24 is nonzero and bit 64 of its word at
        // +4 is set; in that case only record+54 is copied, to S1+156.
        c.V0 = memory.ReadU32(c.V1 + 24);
        bool flagSet = false;
        if (c.V0 != 0) {
            c.V0 = memory.ReadU32(c.V0 + 4);
            c.V0 = c.V0 & 64;
            flagSet = c.V0 != 0;
        }
        if (!flagSet) {
            c.RA = 2147899480;
            func_800A43B8(c, memory);
            // Multiplying by 1717986919, taking HI>>1 and subtracting the sign bit is signed
            // division by 5, truncating toward zero. Subtracting quotient*5 leaves the remainder:
            // 13 gives quotient 2, remainder 3, so byte offset 6 into the halfword table at
            // 2148401152-12544. Negative inputs give remainders from -4 to 0.
            c.V1 = 1717960704;
            c.V1 = c.V1 | 26215;
            long b = ((long)unchecked((int)c.V0)) * ((long)unchecked((int)c.V1));
            c.LO = unchecked((uint)b);
            c.HI = unchecked((uint)(b >> 32));
            c.A1 = 2148401152;
            c.A1 = c.A1 - 12544;
            c.V1 = unchecked((uint)((int)c.V0 >> 31));
            c.T0 = c.HI;
            c.A0 = unchecked((uint)((int)c.T0 >> 1));
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = memory.ReadU16(c.V0);
            // The record address is recomputed from the index word, because the call clobbered the
            // registers; record+54 is stored at S1+154.
            c.V1 = memory.ReadU32(c.S2 + 16);
            memory.WriteU16(c.S1 + 152, unchecked((ushort)c.V0));
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = memory.ReadU16(c.V0 + 54);
            memory.WriteU16(c.S1 + 154, unchecked((ushort)c.V0));
        }
        else {
            c.V0 = memory.ReadU16(c.V1 + 54);
            memory.WriteU16(c.S1 + 156, unchecked((ushort)c.V0));
        }
        // Finishes with DrawSync(0), func_800A69F0 on the func_800A6758 result, and func_8009BF68,
        // then restores the saved registers.
        c.A0 = 0;
        c.RA = 2147899604;
        DrawSync_game(c, memory);
        c.A0 = c.S3;
        c.RA = 2147899612;
        func_800A69F0(c, memory);
        c.RA = 2147899620;
        func_8009BF68(c, memory);
        c.RA = memory.ReadU32(c.SP + 68);
        c.S4 = memory.ReadU32(c.SP + 64);
        c.S3 = memory.ReadU32(c.SP + 60);
        c.S2 = memory.ReadU32(c.SP + 56);
        c.S1 = memory.ReadU32(c.SP + 52);
        c.S0 = memory.ReadU32(c.SP + 48);
        c.SP = c.SP + 72;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065904(CpuContext c, IMemory m) {
        // Check if the patch succeeded and should skip the original function.
        if (!PreHook.Run(WaterMaterialPatch.EndLevel, c, m)) {
            return;
        }
        
        func_80065904_Impl(c, m); // Call the original implementation.
    }

    // at 0x80065904, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065904_Impl(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        c.SP = c.SP - 24;
        memory.WriteU32(c.SP + 16, c.RA);
        // After func_80066B6C(0), the word at 2148466688-4360 decides whether func_8006D5C4 runs.
        // It runs only for 0, 1 or 8, since the compare is unsigned and treats negative values as
        // large.
        c.A0 = 0;
        c.RA = 2147899668;
        func_80066B6C(c, memory);
        c.V0 = 2148466688;
        c.V1 = memory.ReadU32(c.V0 - 4360);
        c.V0 = c.V1 < 2 ? 1u : 0;
        bool callDisable;
        if (c.V0 != 0) {
            c.V0 = 8;
            callDisable = true;
        } 
        else {
            c.V0 = 8;
            callDisable = c.V1 == c.V0;
        }

        if (callDisable) {
            c.RA = 2147899708;
            func_8006D5C4(c, memory);
        }

        c.RA = 2147899716;
        func_80024674(c, memory);
        // func_80065B5C here, and func_80065CD8 at the end, both receive the index word at
        // 2148466688-4564, the same word func_80065660_Impl reads.
        c.V0 = 2148466688;
        c.A0 = memory.ReadU32(c.V0 - 4564);
        c.RA = 2147899732;
        func_80065B5C(c, memory);
        c.RA = 2147899740;
        func_8007A430(c, memory);
        c.RA = 2147899748;
        func_800514CC(c, memory);

        // The block runs only when the word at 2148466688-4500 equals 6. V0 is set to 2148466688
        // on both paths because the final read uses it as its base.
        c.V0 = 2148466688;
        c.V1 = memory.ReadU32(c.V0 - 4500);
        c.V0 = 6;
        if (c.V1 != c.V0) {
            c.V0 = 2148466688;
        }
        else {
            c.V0 = 2148466688;
            // Calls func_8005A9E0 with 30, 30, 2048 and 1792, then func_8006DBD8 with the halfword
            // at 2148466688-4524, func_8006CF74(5, 0) and func_8006D9BC(37).
            c.A0 = 30;
            c.A1 = c.A0;
            c.A2 = 2048;
            c.A3 = 1792;
            c.RA = 2147899788;
            func_8005A9E0(c, memory);
            c.RA = 2147899796;
            func_8006D4CC(c, memory);
            c.V0 = 2148466688;
            c.A0 = memory.ReadU16(c.V0 - 4524);
            c.RA = 2147899812;
            func_8006DBD8(c, memory);
            c.A0 = 5;
            c.A1 = 0;
            c.RA = 2147899824;
            func_8006CF74(c, memory);
            c.A0 = 37;
            c.RA = 2147899832;
            func_8006D9BC(c, memory);
            c.RA = 2147899840;
            func_8006D960(c, memory);

            // Waits while bit 2 of the word at GP+1740 is set. Each pass polls interrupts, calls
            // VSync(2) and func_8006D060, then rereads the word; if the bit is already clear, the
            // loop body never runs.
            c.V0 = memory.ReadU32(c.GP + 1740);
            c.V0 = c.V0 & 2;
            while (c.V0 != 0) {
                Interrupts.Poll(c, m);

                c.A0 = 2;
                c.RA = 2147899856;
                VSync_game(c, memory);
                c.RA = 2147899864;
                func_8006D060(c, memory);

                c.V0 = memory.ReadU32(c.GP + 1740);
                c.V0 = c.V0 & 2;
            }

            // func_8005AD88(10), also called by func_80065660_Impl, and func_8006D5C4 close the
            // block.
            c.A0 = 10;
            c.RA = 2147899892;
            func_8005AD88(c, memory);
            c.RA = 2147899900;
            func_8006D5C4(c, memory);
            c.V0 = 2148466688;
        }

        // func_80065CD8 passes on and clears the value at GP+1504.
        c.A0 = memory.ReadU32(c.V0 - 4564);
        c.RA = 2147899916;
        func_80065CD8(c, memory);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    // at 0x80065A1C, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065A1C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // S1 keeps the index and S0 the record at 2148401152-22924 + index*100 (index 1 gives
        // offset 100); both are held across the calls that follow.
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        c.V0 = 2148401152;
        c.V0 = c.V0 - 22924;
        c.V1 = c.S1 << 1;
        c.V1 = c.V1 + c.S1;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.S1;
        c.V1 = c.V1 << 2;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V1 + c.V0;
        memory.WriteU32(c.SP + 24, c.RA);
        // Calls func_800A8FEC on record+76 and func_80066950 on the index. Then func_800A804C,
        // func_800A83E0, func_800A8564 and func_8009B67C run on the word at record+4, reloaded
        // before each call, and func_800A804C and func_800A83E0 run on record+0.
        c.A0 = memory.ReadU32(c.S0 + 76);
        c.RA = 2147899996;
        func_800A8FEC(c, memory);
        c.A0 = c.S1;
        c.RA = 2147900004;
        func_80066950(c, memory);
        c.A0 = memory.ReadU32(c.S0 + 4);
        c.RA = 2147900016;
        func_800A804C(c, memory);
        c.A0 = memory.ReadU32(c.S0 + 4);
        c.RA = 2147900028;
        func_800A83E0(c, memory);
        c.A0 = memory.ReadU32(c.S0 + 4);
        c.RA = 2147900040;
        func_800A8564(c, memory);
        c.A0 = memory.ReadU32(c.S0 + 4);
        c.RA = 2147900052;
        func_8009B67C(c, memory);
        c.A0 = memory.ReadU32(c.S0);
        c.RA = 2147900064;
        func_800A804C(c, memory);
        c.A0 = memory.ReadU32(c.S0);
        c.RA = 2147900076;
        func_800A83E0(c, memory);
        c.RA = 2147900084;
        func_8005E234(c, memory);
        // Zeroes the halfword at 2148466688-4548, which func_80065B5C uses to pick an entry of the
        // record+80 array; this function only uses entry 0.
        c.V0 = 2148466688;
        memory.WriteU16(c.V0 - 4548, 0);
        // Entry 0 is used only when the record+80 pointer and the entry's first word are both
        // nonzero. record+80 is reread after the first call, and V1 is reset to the table base on
        // every path because the calls clobber it.
        c.A0 = memory.ReadU32(c.S0 + 80);
        if (c.A0 == 0) {
            c.V1 = 2148401152;
            c.V1 = c.V1 - 22924;
        }
        else {
            c.V1 = 2148401152;
            c.A0 = memory.ReadU32(c.A0);
            c.V1 = c.V1 - 22924;
            if (c.A0 != 0) {
                c.RA = 2147900132;
                func_800A804C(c, memory);
                c.V0 = memory.ReadU32(c.S0 + 80);
                c.A0 = memory.ReadU32(c.V0);
                c.RA = 2147900152;
                func_800A83E0(c, memory);
                c.V1 = 2148401152;
                c.V1 = c.V1 - 22924;
            }
        }

        // The record address is recomputed; func_800A47C0 receives the word at record+56 and
        // 10240.
        c.V0 = c.S1 << 1;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A0 = memory.ReadU32(c.V0 + 56);
        c.A1 = 10240;
        c.RA = 2147900196;
        func_800A47C0(c, memory);
        // Uses the word at 528482304+4, times 4, as an index into the word table at
        // 2148466688-8716 and stores the entry at 528482304+16. The saved registers are reloaded
        // in between without touching V0 or V1.
        c.V1 = 2148466688;
        c.V1 = c.V1 - 8716;
        c.V0 = 528482304;
        c.V0 = memory.ReadU32(c.V0 + 4);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = memory.ReadU32(c.V0);
        c.At = 528482304;
        memory.WriteU32(c.At + 16, c.V0);
        c.SP = c.SP + 32;
        return;
    }

    // at 0x80065B5C, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065B5C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // A0 still holds the index when func_800A4830 is called, since nothing reassigns it first;
        // S1 keeps a copy for the record address.
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 16, c.S0);
        c.RA = 2147900276;
        func_800A4830(c, memory);
        c.V0 = 2148401152;
        c.V0 = c.V0 - 22924;
        c.S0 = c.S1 << 1;
        c.S0 = c.S0 + c.S1;
        c.S0 = c.S0 << 3;
        c.S0 = c.S0 + c.S1;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + c.V0;
        // Calls func_800A8564 on record+0 and func_8009B5B4 on record+4; func_8002348C then
        // receives the word at 2148466688-4484, 0 and 120.
        c.A0 = memory.ReadU32(c.S0);
        c.RA = 2147900320;
        func_800A8564(c, memory);
        c.A0 = memory.ReadU32(c.S0 + 4);
        c.RA = 2147900332;
        func_8009B5B4(c, memory);
        c.V0 = 2148466688;
        c.A1 = 0;
        c.A0 = memory.ReadU32(c.V0 - 4484);
        c.A2 = 120;
        c.RA = 2147900352;
        func_8002348C(c, memory);
        // Entries of the record+80 array are 12 bytes, picked by the signed halfword at
        // 2148466688-4548 (index 2 gives offset 24). func_800A8564 runs on the entry's first word
        // only when both that word and the array pointer are nonzero.
        c.A0 = memory.ReadU32(c.S0 + 80);
        if (c.A0 == 0) {
            c.V0 = 2148466688;
        }
        else {
            c.V0 = 2148466688;
            c.V1 = unchecked((uint)(short)memory.ReadU16(c.V0 - 4548));
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.A0 = memory.ReadU32(c.V0);
            if (c.A0 != 0) {
                c.RA = 2147900416;
                func_800A8564(c, memory);
            }
        }

        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
    
    // at 0x80065c14, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065C14(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // Computes the record at index*100, then copies its words at +32, +36 and +40 to offsets
        // 16, 20 and 24 of the struct at 2148401152-23172, and its halfword at +44 to offset 28.
        c.SP = c.SP - 24;
        c.V1 = c.A0 << 1;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V0 = 2148401152;
        c.V0 = c.V0 - 22924;
        c.V1 = c.V1 + c.V0;
        c.V0 = 2148401152;
        memory.WriteU32(c.SP + 16, c.RA);
        c.A0 = memory.ReadU32(c.V1 + 32);
        c.A1 = c.V0 - 23172;
        memory.WriteU32(c.A1 + 16, c.A0);
        c.V0 = memory.ReadU32(c.V1 + 36);
        memory.WriteU32(c.A1 + 20, c.V0);
        c.V0 = memory.ReadU32(c.V1 + 40);
        memory.WriteU32(c.A1 + 24, c.V0);
        // Offset 8 of the struct gets 3 when the index word at 2148466688-4564 is nonzero and 2
        // when it is zero; the write to offset 28 happens on both paths.
        c.V0 = 2148466688;
        c.V1 = memory.ReadU16(c.V1 + 44);
        c.V0 = memory.ReadU32(c.V0 - 4564);
        c.A2 = 3;
        if (c.V0 != 0) {
            memory.WriteU16(c.A1 + 28, unchecked((ushort)c.V1));
        }
        else {
            memory.WriteU16(c.A1 + 28, unchecked((ushort)c.V1));
            c.A2 = 2;
        }
        // func_8005A71C receives the struct and 2148466688-4336. Its result is stored at GP+1504
        // for func_80065660_Impl and func_80065CD8, then passed to func_8009F514, to func_800A0724
        // with 0, 0, 0 and to func_800A0738 with 3000 and 4000.
        c.A0 = c.A1;
        c.A1 = 2148466688;
        c.A1 = c.A1 - 4336;
        memory.WriteU16(c.A0 + 8, unchecked((ushort)c.A2));
        c.RA = 2147900564;
        func_8005A71C(c, memory);
        c.A0 = c.V0;
        memory.WriteU32(c.GP + 1504, c.A0);
        c.RA = 2147900580;
        func_8009F514(c, memory);
        c.A1 = 0;
        c.A2 = c.A1;
        c.A0 = memory.ReadU32(c.GP + 1504);
        c.A3 = c.A1;
        c.RA = 2147900600;
        func_800A0724(c, memory);
        c.A1 = 3000;
        c.A0 = memory.ReadU32(c.GP + 1504);
        c.A2 = 4000;
        c.RA = 2147900616;
        func_800A0738(c, memory);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    // at 0x80065CD8, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065CD8(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // Passes the GP+1504 value, and the same 2148466688-4336 address that func_80065C14 used,
        // to func_8005A834, then zeroes GP+1504.
        c.SP = c.SP - 24;
        c.A1 = 2148466688;
        c.A0 = memory.ReadU32(c.GP + 1504);
        memory.WriteU32(c.SP + 16, c.RA);
        c.A1 = c.A1 - 4336;
        c.RA = 2147900656;
        func_8005A834(c, memory);
        c.RA = memory.ReadU32(c.SP + 16);
        memory.WriteU32(c.GP + 1504, 0);
        c.SP = c.SP + 24;
        return;
    }

    // at 0x80065D00, function beginning
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80065D00(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;

        // Stores the address 2147876864+24044 in the word at 2148466688-19476, then calls
        // CdControlF_game with A0 = 17 and A1 = 0.
        c.SP = c.SP - 24;
        c.V1 = 2148466688;
        c.V0 = 2147876864;
        c.V0 = c.V0 + 24044;
        c.A0 = 17;
        memory.WriteU32(c.SP + 16, c.RA);
        memory.WriteU32(c.V1 - 19476, c.V0);
        c.A1 = 0;
        c.RA = 2147900708;
        CdControlF_game(c, memory);
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
