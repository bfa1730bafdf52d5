/*
 * Three entry points share one 160-byte frame set up by their caller. func_8001130C_td may build a
 * scale and offset, compose a transform, load it into the GTE and project the current record's
 * vertices through it. It then hands off to func_800115D4, which either moves to the next 44-byte
 * record or finishes and pops that frame. func_80011590_td re-enters only the leftover-vertex
 * step. func_800116B8 is separate: it walks a bit matrix, fills 36-byte packets for set bits and
 * links each packet at the front of a list through 24-bit links.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_td {

/// <summary>
/// Expects the caller's frame: flags at SP+168, a record pointer at SP+64, FP at the current
/// 44-byte record whose first halfword is its vertex count, S4 as the running output index and S3
/// as the input vertex array. When bit 3 of the flags is clear, all projection work is skipped and
/// only func_800115D4 runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001130C_td(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.T8 = mem.ReadU32(c.SP + 168);
    c.V0 = c.T8 & 8;
    if (c.V0 == 0) {
        c.V0 = 1;
    } else {
        c.V0 = 1;
        c.T9 = mem.ReadU32(c.SP + 64);
        c.V1 = mem.ReadU16(c.T9 + 0);
        // A record whose first halfword is 1 uses its word at +44 directly. Otherwise that word is
        // scaled by a value obtained by projecting a fixed global vector with Rtps and reading GTE
        // data register 27.
        if (c.V1 == c.V0) {
            c.T8 = 2148466688;
            c.V0 = mem.ReadU32(c.T9 + 44);
            // Adding 4096 gives a factor with a 12-bit fraction; a word of 2048 gives S0 = 6144.
            c.S0 = c.V0 + 4096;
        } else {
            c.T8 = 2148466688;
            c.T8 = c.T8 - 9788;
            uint vectorXY = mem.ReadU32(c.T8);
            Gte.Write(0, vectorXY);
            uint vectorZ = mem.ReadU32(c.T8 + 4);
            Gte.Write(1, vectorZ);
            Gte.Rtps(12, false);
            c.V0 = c.SP + 56;
            uint depth = Gte.Read(27);
            mem.WriteU32(c.V0, depth);
            c.T9 = mem.ReadU32(c.SP + 64);
            c.V0 = mem.ReadU32(c.SP + 56);
            c.V1 = mem.ReadU32(c.T9 + 44);
            // A signed 64-bit product shifted right by 12 keeps the 12-bit fraction: a word of
            // 2048 times a register value of 4096 gives 8388608, and 8388608 >> 12 = 2048, so S0 =
            // 6144.
            long scaled = (long)((int)c.V1 * (long)(int)c.V0);
            c.LO = (uint)scaled;
            c.HI = (uint)(scaled >> 32);
            c.T8 = c.LO;
            c.V0 = c.T8 >> 12;
            c.S0 = c.V0 + 4096;
        }
        c.T9 = 528482304;
        c.V0 = 2148466688;
        c.A1 = mem.ReadU32(c.T9 + 52);
        c.A0 = c.V0 + 14788;
        // The same 16-bit factor is stored at offsets 0, 8 and 16 of the block at A0, which is
        // then passed, with the word at global +52, to func_800A4F4C.
        mem.WriteU16(c.V0 + 14788, (ushort)c.S0);
        mem.WriteU16(c.A0 + 8, (ushort)c.S0);
        mem.WriteU16(c.A0 + 16, (ushort)c.S0);
        c.RA = 2147554212;
        MediEvil_game.func_800A4F4C(c, m);
        c.V0 = mem.ReadU32(c.FP + 8);
        c.A0 = mem.ReadU32(c.V0 + 8);
        c.V1 = (uint)(short)mem.ReadU16(c.A0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 56);
        // A1 is the factor minus 4096, so only the part beyond the base value feeds the offset.
        c.A1 = c.S0 - 4096;
        c.V1 = c.V1 + c.V0;
        // Each offset component is -(p + q) * A1 >> 13, where p and q are matching halfwords at A0
        // and A0+56. For example, p+q = 160 with A1 = 2048 gives -327680 >> 13 = -40, which is
        // minus their midpoint 80 times 2048/4096.
        long productX = (long)(int)c.V1 * (long)(int)c.A1;
        c.LO = (uint)productX;
        c.HI = (uint)(productX >> 32);
        c.A2 = c.A0 + 56;
        c.V1 = c.LO;
        c.V0 = 0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        // The three results form a halfword vector at SP+16..20, passed as both A1 and A2 to
        // func_800A4588, with S5 in A0.
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2);
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 2);
        c.V0 = c.V0 + c.V1;
        long productY = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)productY;
        c.HI = (uint)(productY >> 32);
        c.V1 = c.LO;
        c.V0 = 0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4);
        c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4);
        c.V0 = c.V0 + c.V1;
        long productZ = (long)(int)c.V0 * (long)(int)c.A1;
        c.LO = (uint)productZ;
        c.HI = (uint)(productZ >> 32);
        c.A0 = c.S5;
        c.A1 = c.SP + 16;
        c.A2 = c.A1;
        c.V1 = c.LO;
        c.V0 = 0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        c.RA = 2147554356;
        MediEvil_game.func_800A4588(c, m);
        c.A1 = c.SP + 16;
        // func_800A4880 gets the word at SP+164 plus 160, the vector at SP+16 and an output at
        // SP+24. Its three output words are then added to words +20, +24 and +28 of the block
        // pointed to by global +52.
        c.T8 = mem.ReadU32(c.SP + 164);
        c.A2 = c.SP + 24;
        c.A0 = c.T8 + 160;
        c.RA = 2147554376;
        MediEvil_game.func_800A4880(c, m);
        c.T9 = 528482304;
        c.A0 = mem.ReadU32(c.T9 + 52);
        c.V1 = mem.ReadU32(c.SP + 24);
        c.V0 = mem.ReadU32(c.A0 + 20);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A0 + 20, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 24);
        c.V1 = mem.ReadU32(c.SP + 28);
        c.T8 = c.T9;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A0 + 24, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 28);
        c.V1 = mem.ReadU32(c.SP + 32);
        c.T8 = c.T8 + 52;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.A0 + 28, c.V0);
        // The updated block goes into GTE control registers, words 0..16 into 0-4 and words 20..28
        // into 5-7, so every projection below uses it.
        c.T8 = mem.ReadU32(c.T8);
        c.T4 = mem.ReadU32(c.T8 + 0);
        c.T5 = mem.ReadU32(c.T8 + 4);
        Gte.WriteControl(0, c.T4, 2147554460);
        Gte.WriteControl(1, c.T5, 2147554464);
        c.T4 = mem.ReadU32(c.T8 + 8);
        c.T5 = mem.ReadU32(c.T8 + 12);
        c.T6 = mem.ReadU32(c.T8 + 16);
        Gte.WriteControl(2, c.T4, 2147554480);
        Gte.WriteControl(3, c.T5, 2147554484);
        Gte.WriteControl(4, c.T6, 2147554488);
        c.T9 = c.T9 + 52;
        c.T9 = mem.ReadU32(c.T9);
        c.T4 = mem.ReadU32(c.T9 + 20);
        c.T5 = mem.ReadU32(c.T9 + 24);
        Gte.WriteControl(5, c.T4, 2147554512);

        c.T6 = mem.ReadU32(c.T9 + 28);
        Gte.WriteControl(6, c.T5, 2147554520);
        Gte.WriteControl(7, c.T6, 2147554524);
        // A2 walks the input vertices from S3, 8 bytes each.
        c.A2 = c.S3;
        c.V1 = mem.ReadU16(c.FP);
        // Multiplying by 2863267840|43691, keeping the high word and shifting right by 1 divides
        // the 16-bit count by 3: a count of 10 gives 3 triples.
        c.V0 = 2863267840;
        c.V0 = c.V0 | 43691;
        ulong tripleProduct = ((ulong)c.V1) * ((ulong)c.V0);
        c.LO = (uint)tripleProduct;
        c.HI = (uint)(tripleProduct >> 32);
        // The output base is the word at global +8 plus 4 times the global word plus 4*S4. The
        // three pointers start 12 bytes early because each pass adds 12 before writing.
        c.V0 = 2147614720;
        c.A0 = c.V0 - 9632;
        c.V1 = mem.ReadU32(c.V0 - 9632);
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.S4 << 2;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.V0 - 12;
        c.V1 = c.V0 - 8;
        c.A1 = c.V0 - 4;
        c.A3 = c.HI;
        c.V0 = c.A3 >> 1;
        c.S0 = c.V0 & 0xFFFF;

        c.V0 = c.S0;
        // Each pass loads three 8-byte vertices into data registers 0-5, runs Rtpt, and stores
        // data registers 12, 13 and 14 to three consecutive output words.
        while (c.V0 != 0) {
            c.S0 = c.S0 - 1;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A2 + 0);
            Gte.Write(0, c.V0);

            c.V0 = mem.ReadU32(c.A2 + 4);
            Gte.Write(1, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 8);
            Gte.Write(2, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 12);
            Gte.Write(3, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 16);
            Gte.Write(4, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 20);
            Gte.Write(5, c.V0);

            Gte.Rtpt(12, false);
            c.A0 = c.A0 + 12;
            c.V1 = c.V1 + 12;
            c.A1 = c.A1 + 12;
            c.A2 = c.A2 + 24;
            c.V0 = Gte.Read(12);
            mem.WriteU32(c.A0, c.V0);
            c.V0 = Gte.Read(13);
            mem.WriteU32(c.V1, c.V0);
            c.V0 = Gte.Read(14);
            mem.WriteU32(c.A1, c.V0);
            c.V0 = c.S0;
        }
        c.S0 = c.S0 - 1;
        // The count modulo 3 is count - 3*(count/3): a count of 10 gives 10 - 9 = 1 leftover
        // vertex.
        c.A0 = mem.ReadU16(c.FP);
        c.V0 = 2863267840;
        c.V0 = c.V0 | 43691;
        ulong remainderProduct = ((ulong)c.A0) * ((ulong)c.V0);
        c.LO = (uint)remainderProduct;
        c.HI = (uint)(remainderProduct >> 32);
        c.T8 = c.HI;
        c.V1 = c.T8 >> 1;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 - c.V0;
        c.S0 = c.A0 & 0xFFFF;

        c.V0 = c.S0;
        // Leftover vertices go through Rtps one at a time. A1 continues after the last triple's
        // third word, and only data register 14 is stored.
        while (c.V0 != 0) {
            c.S0 = c.S0 - 1;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A2 + 0);
            Gte.Write(0, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 4);
            Gte.Write(1, c.V0);
            Gte.Rtps(12, false);
            c.A1 = c.A1 + 4;
            c.A2 = c.A2 + 8;
            c.V0 = Gte.Read(14);
            mem.WriteU32(c.A1, c.V0);
            c.V0 = c.S0;
        }
        c.S0 = c.S0 - 1;
    }
    // Both branches end in func_800115D4, which owns the frame teardown.
    func_800115D4(c, m);
}

/// <summary>
/// Finishes one 44-byte record: it may bump SP+92, advances FP and the record counter at SP+88,
/// then either continues the record loop in func_80010A58 or clamps a global and pops the 160-byte
/// frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800115D4(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.T9 = mem.ReadU32(c.SP + 64);
    c.V0 = mem.ReadU16(c.T9 + 2);
    c.V0 = c.V0 & 32768;
    // The word at SP+92 grows by 32 only when bit 15 of halfword +2 of the record at SP+64 and bit
    // 4 of halfword +10 of the object at SP+72 are both set.
    if (c.V0 != 0) {
        c.T8 = mem.ReadU32(c.SP + 72);
        c.V0 = mem.ReadU16(c.T8 + 10);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0) {
            c.T9 = mem.ReadU32(c.SP + 92);
            c.T9 = c.T9 + 32;
            mem.WriteU32(c.SP + 92, c.T9);
        }
    }
    // The count is read before FP moves, so S4 advances by the vertex count of the record just
    // finished and output indices stay contiguous.
    c.V1 = mem.ReadU16(c.FP);
    c.FP = c.FP + 44;
    c.T8 = mem.ReadU32(c.SP + 88);
    c.T9 = mem.ReadU32(c.SP + 80);
    c.T8 = c.T8 + 1;
    mem.WriteU32(c.SP + 88, c.T8);
    c.V0 = mem.ReadU32(c.T9 + 12);
    // This is an unsigned compare of the incremented counter with word +12 of the block at SP+80.
    // While the counter is below it, control passes to func_80010A58 without popping the frame.
    c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
    if (c.V0 != 0) {
        c.S4 = c.S4 + c.V1;
        func_80010A58(c, m);
        return;
    }
    c.S4 = c.S4 + c.V1;
    c.T8 = mem.ReadU32(c.SP + 100);
    // When SP+100 is zero, global +16 gets min(S7 >> shift, limit - 1), where shift and limit are
    // the halfwords at +140 and +142 of the other global block; the final store of A1 always wins.
    // Example: S7 = 1000, shift 4, limit 50 gives 62, which is not below 49, so 49 is stored.
    if (c.T8 != 0) {
        c.V0 = 528482304;
    } else {
        c.V0 = 528482304;
        c.V0 = mem.ReadU16(c.V0 + 142);
        c.V1 = 2147614720;
        c.A1 = c.V0 - 1;
        c.V0 = 528482304;
        c.V0 = mem.ReadU16(c.V0 + 140);
        c.V1 = c.V1 - 9632;
        c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
        c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0) {
            mem.WriteU32(c.V1 + 16, c.A0);
        } else {
            mem.WriteU32(c.V1 + 16, c.A0);
            c.A1 = c.A0;
        }
        mem.WriteU32(c.V1 + 16, c.A1);
    }
    // Restores the saved registers from the 160-byte frame, which must still be in place here.
    c.RA = mem.ReadU32(c.SP + 156);
    c.FP = mem.ReadU32(c.SP + 152);
    c.S7 = mem.ReadU32(c.SP + 148);
    c.S6 = mem.ReadU32(c.SP + 144);
    c.S5 = mem.ReadU32(c.SP + 140);
    c.S4 = mem.ReadU32(c.SP + 136);
    c.S3 = mem.ReadU32(c.SP + 132);
    c.S2 = mem.ReadU32(c.SP + 128);
    c.S1 = mem.ReadU32(c.SP + 124);
    c.S0 = mem.ReadU32(c.SP + 120);
    c.SP = c.SP + 160;
}

/// <summary>
/// Re-enters the leftover step. T8 must hold the high word of the count times the constant used in
/// func_8001130C_td, A0 the count, A1 the last output word written and A2 the next input vertex. It
/// projects count mod 3 vertices, then runs func_800115D4.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80011590_td(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    // For a count of 10, T8 is 6; 6 >> 1 = 3, and 10 - 3*3 leaves 1 vertex.
    c.V1 = c.T8 >> 1;
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.A0 = c.A0 - c.V0;
    c.S0 = c.A0 & 0xFFFF;
    c.V0 = c.S0;
    while (c.V0 != 0) {
        c.S0 = c.S0 - 1;
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = mem.ReadU32(c.A2 + 0);
        Gte.Write(0, c.V0);

        c.V0 = mem.ReadU32(c.A2 + 4);
        Gte.Write(1, c.V0);
        Gte.Rtps(12, false);
        c.A1 = c.A1 + 4;
        c.A2 = c.A2 + 8;
        c.V0 = Gte.Read(14);
        mem.WriteU32(c.A1, c.V0);
        c.V0 = c.S0;
    }
    c.S0 = c.S0 - 1;
    func_800115D4(c, m);
}

/// <summary>
/// Builds linked packets from a bit matrix for the object in A0, unless bit 6 of halfword +10 of
/// its descriptor (word +8) is set. It saves and restores its own 80-byte frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800116B8(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.SP = c.SP - 80;
    mem.WriteU32(c.SP + 44, c.S1);
    c.S1 = c.A0;
    mem.WriteU32(c.SP + 76, c.RA);
    mem.WriteU32(c.SP + 72, c.FP);
    mem.WriteU32(c.SP + 68, c.S7);
    mem.WriteU32(c.SP + 64, c.S6);
    mem.WriteU32(c.SP + 60, c.S5);
    mem.WriteU32(c.SP + 56, c.S4);
    mem.WriteU32(c.SP + 52, c.S3);
    mem.WriteU32(c.SP + 48, c.S2);
    mem.WriteU32(c.SP + 40, c.S0);
    c.V0 = mem.ReadU32(c.S1 + 8);
    c.V0 = mem.ReadU16(c.V0 + 10);
    c.V0 = c.V0 & 64;
    if (c.V0 != 0) {
        c.S0 = c.A1;
    } else {
        c.S0 = c.A1;
        // Calls func_800103F0 with A2 = 8 before reading the descriptor's block at +44.
        c.A2 = 8;
        c.RA = 2147555084;
        func_800103F0(c, m);
        c.V0 = mem.ReadU32(c.S1 + 8);
        c.A1 = mem.ReadU32(c.V0 + 44);
        c.A0 = mem.ReadU32(c.A1 + 32);
        // T6 is the list head that packets are linked into. With no table at block +32, it is
        // indexed by a global word in the array at S0+120. Otherwise it is the table word chosen
        // by global +4, plus (4 << halfword +12) - 4.
        if (c.A0 == 0) {
            c.V0 = 528482304;
            c.V0 = 2147614720;
            c.V0 = mem.ReadU32(c.V0 - 9616);
            c.V1 = mem.ReadU32(c.S0 + 120);
            c.V0 = c.V0 << 2;
            c.T6 = c.V1 + c.V0;
        } else {
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V1 = 4;
            c.V0 = c.V0 << 2;
            c.V0 = c.A0 + c.V0;
            c.A0 = mem.ReadU16(c.A0 + 12);
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.V1 = c.V1 << ((int)c.A0 & 31);
            c.V0 = c.V0 + c.V1;
            c.T6 = c.V0 - 4;
        }
        c.S0 = 0;
        c.V0 = 528482304;
        c.A0 = 2147614720;
        c.A2 = c.A0 - 9632;
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.FP = mem.ReadU32(c.A2 + 12);
        c.V1 = mem.ReadU16(c.A1 + 24);
        c.V0 = c.V0 << 2;
        c.V0 = c.S1 + c.V0;
        c.V0 = mem.ReadU32(c.V0 + 12);
        // T9 counts down from the halfword at block +24 minus 2, and reaching zero stops every
        // loop, so 10 allows at most 8 packets.
        c.T9 = c.V1 - 2;
        // Packets are 36 bytes and start 72 bytes into the area saved at SP+16; A3 points 32 bytes
        // into the current packet.
        c.T2 = c.V0 + 72;
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = mem.ReadU32(c.A0 - 9632);
        c.S2 = mem.ReadU32(c.A2 + 8);
        c.V0 = c.V0 << 2;
        c.V0 = c.S2 + c.V0;
        mem.WriteU32(c.SP + 28, c.V0);
        // S1 (halfword +30) is the bit stride between rows, and halfword +28 is the row count.
        // Each row reads rowcount/32 mask words, while FP moves S1/32 words per row.
        c.S1 = mem.ReadU16(c.A1 + 30);
        c.A1 = mem.ReadU16(c.A1 + 28);
        c.S3 = (uint)((int)c.S1 >> 5);
        c.S7 = c.A1 >> 5;
        mem.WriteU32(c.SP + 20, c.A1);
        if (c.A1 == 0) {
            mem.WriteU32(c.SP + 24, c.S3);
        } else {
            mem.WriteU32(c.SP + 24, c.S3);
            c.T7 = 16711680;
            c.T7 = c.T7 | 65535;
            c.S6 = 4278190080;
            c.S5 = c.V0;
            bool listFull = false;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Mask words come from FP, the same byte array at global +12 in which the loop
                // below flips bits.
                c.T8 = c.FP;
                if (c.S7 == 0) {
                    c.T1 = 0;
                } else {
                    c.T1 = 0;
                    c.S4 = c.S0 << 2;
                    mem.WriteU32(c.SP + 32, c.S5);
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.T0 = mem.ReadU32(c.T8 + 0);
                        if (c.T0 == 0) {
                            c.V0 = c.T1 << 5;
                        } else {
                            c.V0 = c.T1 << 5;
                            // The column is k = 32*T1 + bit. A2 starts at 32*T1*S1 + S0 and grows
                            // by S1 per bit, so it indexes row k, column S0, the mirror of the bit
                            // just read.
                            long rowOffset = (long)(int)c.V0 * (long)(int)c.S1;
                            c.LO = (uint)rowOffset;
                            c.HI = (uint)(rowOffset >> 32);
                            c.T5 = 31;
                            c.V0 = c.T1 << 7;
                            c.S3 = mem.ReadU32(c.SP + 28);
                            c.T3 = c.V0 + c.S2;
                            c.A3 = c.T2 + 32;
                            c.T4 = c.V0 + c.S3;
                            c.S3 = c.LO;
                            c.A2 = c.S3 + c.S0;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = c.T0 & 1;
                                if (c.V0 == 0) {
                                    c.A0 = c.A2;
                                } else {
                                    c.A0 = c.A2;
                                    c.S3 = 2147614720;
                                    c.S3 = c.S3 - 9632;
                                    c.V1 = mem.ReadU32(c.S3 + 12);
                                    // The byte is A2>>3 and the bit A2&7; adding 7 for a negative
                                    // A2 makes the shift round toward zero.
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    c.A1 = c.V1 + c.V0;
                                    if ((int)c.A2 < 0) {
                                        c.A0 = c.A2 + 7;
                                    }
                                    c.A0 = (uint)((int)c.A0 >> 3);
                                    c.A0 = c.A0 << 3;
                                    c.A0 = c.A2 - c.A0;
                                    c.V0 = 1;
                                    c.V1 = mem.ReadU8(c.A1 + 0);
                                    c.V0 = c.V0 << ((int)c.A0 & 31);
                                    // Flipping the mirror bit means a pair set in both rows is
                                    // emitted only by the first row to reach it, because that
                                    // clears the other bit.
                                    c.V1 = c.V1 ^ c.V0;
                                    c.V0 = c.S4 + c.S2;
                                    mem.WriteU8(c.A1 + 0, (byte)c.V1);
                                    c.V0 = mem.ReadU32(c.V0 + 0);
                                    // Packet words at A3-24, -16, -8 and 0 take entry S0 and entry
                                    // k from the array at S2, then entry S0 (through the pointer
                                    // at SP+32) and entry k from the second array, which starts at
                                    // S2 plus 4 times the global word.
                                    mem.WriteU32(c.A3 - 24, c.V0);
                                    c.V0 = mem.ReadU32(c.T3 + 0);
                                    mem.WriteU32(c.A3 - 16, c.V0);
                                    c.S3 = mem.ReadU32(c.SP + 32);
                                    c.V0 = mem.ReadU32(c.S3 + 0);
                                    mem.WriteU32(c.A3 - 8, c.V0);
                                    c.V0 = mem.ReadU32(c.T4 + 0);
                                    c.T9 = c.T9 - 1;
                                    mem.WriteU32(c.A3 + 0, c.V0);
                                    c.A3 = c.A3 + 36;
                                    // Links the packet at T2 to the front of the list at T6. The
                                    // packet keeps its top byte and takes the head's low 24 bits;
                                    // the head keeps its top byte and takes the packet's low 24
                                    // address bits.
                                    c.V1 = mem.ReadU32(c.T2 + 0);
                                    c.V0 = mem.ReadU32(c.T6 + 0);
                                    c.V1 = c.V1 & c.S6;
                                    c.V0 = c.V0 & c.T7;
                                    c.V1 = c.V1 | c.V0;
                                    mem.WriteU32(c.T2 + 0, c.V1);
                                    c.V1 = c.T2 & c.T7;
                                    c.V0 = mem.ReadU32(c.T6 + 0);
                                    c.T2 = c.T2 + 36;
                                    c.V0 = c.V0 & c.S6;
                                    c.V0 = c.V0 | c.V1;
                                    if (c.T9 == 0) {
                                        mem.WriteU32(c.T6 + 0, c.V0);
                                        listFull = true;
                                        break;
                                    }
                                    mem.WriteU32(c.T6 + 0, c.V0);
                                }
                                // T5 counts down from 31, so at most 32 bits are visited per word,
                                // and the loop ends as soon as T0 has no set bits left.
                                c.T0 = c.T0 >> 1;
                                if (c.T0 == 0) {
                                    c.V0 = c.T5;
                                    break;
                                }
                                c.V0 = c.T5;
                                c.T4 = c.T4 + 4;
                                c.T3 = c.T3 + 4;
                                c.A2 = c.A2 + c.S1;
                                if (c.V0 == 0) {
                                    c.T5 = c.T5 - 1;
                                    break;
                                }
                                c.T5 = c.T5 - 1;
                            }
                            if (listFull) {
                                break;
                            }
                        }
                        c.T1 = c.T1 + 1;
                        c.V0 = (uint)((int)c.T1 < (int)c.S7 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.T8 = c.T8 + 4;
                    }
                    if (listFull) {
                        break;
                    }
                    c.T8 = c.T8 + 4;
                }
                // For the next row, FP advances by S1/32 words and S5 by one entry.
                c.S3 = mem.ReadU32(c.SP + 24);
                c.S0 = c.S0 + 1;
                c.V0 = c.S3 << 2;
                c.S3 = mem.ReadU32(c.SP + 20);
                c.FP = c.FP + c.V0;
                c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S5 = c.S5 + 4;
            }
            if (!listFull) {
                c.S5 = c.S5 + 4;
            }
        }
        // Finally, the area start saved at SP+16 is linked to the front of the same list, so it
        // precedes every packet added above.
        c.A0 = 16711680;
        c.A0 = c.A0 | 65535;
        c.A1 = 4278190080;
        c.S3 = mem.ReadU32(c.SP + 16);
        c.V0 = mem.ReadU32(c.T6 + 0);
        c.V1 = mem.ReadU32(c.S3 + 0);
        c.V0 = c.V0 & c.A0;
        c.V1 = c.V1 & c.A1;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S3 + 0, c.V1);
        c.V0 = mem.ReadU32(c.T6 + 0);
        c.A0 = c.S3 & c.A0;
        c.V0 = c.V0 & c.A1;
        c.V0 = c.V0 | c.A0;
        mem.WriteU32(c.T6 + 0, c.V0);
    }
    c.RA = mem.ReadU32(c.SP + 76);
    c.FP = mem.ReadU32(c.SP + 72);
    c.S7 = mem.ReadU32(c.SP + 68);
    c.S6 = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

}
