/*
 * A group of routines that all share one CpuContext register set and one memory, passing arguments
 * and results in A0–A3 and V0 and keeping saved values on the stack at SP. func_80011260_gy2
 * conditionally calls helper routines and then ends in func_800112B8, which restores RA and S0–S2
 * and pops a 48-byte frame, so its caller must already have pushed that frame. func_800112D0
 * pushes its own 32-byte frame and initialises the record stored at offset 0x90 of the structure
 * reached through the word at 0x1F800000+0xA4. func_80011388 moves that record's halfword +2
 * toward halfword +4 by 16 on each call. It derives two halfwords from the moved value and sets or
 * clears several flag bits, depending on whether both halfwords equal 240.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_gy2 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011260_gy2(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.V0 = 0xFFFFFFFF;
    // func_80048548 is called only when V1 is all ones, with A0=0xA2 and A1=0, and its V0 result
    // is stored at S0+60. Both paths leave A0 set to 0xA2.
    if (c.V1 != c.V0) {
        c.A0 = 0xA2;
    }
    else {
        c.A0 = 0xA2;
        c.A1 = 0;
        c.RA = 0x80011274;
        MediEvil_game.func_80048548(c, m);
        mem.WriteU32(c.S0 + 60, c.V0);
    }
    c.RA = 0x80011280;
    MediEvil_game.func_800A43B8(c, m);
    // Only bit 0 of func_800A43B8's result matters here. When that bit is clear, func_80023058 is
    // called with A0=0x16 and A1=0.
    c.V0 = c.V0 & 1;
    if (c.V0 != 0) {
        c.A0 = 0x16;
    }
    else {
        c.A0 = 0x16;
        c.A1 = 0;
        c.RA = 0x80011294;
        MediEvil_game.func_80023058(c, m);
    }
    // The caller's frame is popped here, so S0 must still point at the record written above.
    func_800112B8(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011298_gy2(CpuContext c, IMemory m) {
    func_8001129C_gy2(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001129C_gy2(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.V0 = mem.ReadU32(c.A2 + 8);
    c.V0 = mem.ReadU16(c.V0 + 70);
    // A1 is compared unsigned with halfword 70 of the record pointed to by the word at A2+8. Both
    // paths add 96 to V1. When A1 is smaller, control continues in func_8001110C; otherwise the
    // frame is popped.
    c.V0 = (c.A1 < c.V0) ? 1u : 0u;
    if (c.V0 != 0) {
        c.V1 = c.V1 + 96;
        func_8001110C(c, m);
        return;
    }
    c.V1 = c.V1 + 96;
    func_800112B8(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800112B8(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // Reads back the four words at SP+32..SP+44, then releases 48 bytes. V0 is left untouched.
    c.RA = mem.ReadU32(c.SP + 44);
    c.S2 = mem.ReadU32(c.SP + 40);
    c.S1 = mem.ReadU32(c.SP + 36);
    c.S0 = mem.ReadU32(c.SP + 32);
    c.SP = c.SP + 48;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800112D0(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // Saves RA and S0 in a 32-byte frame, and the end of the method restores both.
    c.SP = c.SP - 32;
    mem.WriteU32(c.SP + 28, c.RA);
    mem.WriteU32(c.SP + 24, c.S0);
    c.RA = 0x800112E0;
    MediEvil_game.func_80047FC8(c, m);
    c.A0 = 1;
    c.A1 = c.A0;
    c.RA = 0x800112EC;
    MediEvil_game.func_80046D74(c, m);
    c.V0 = 0x1F800000;
    c.V1 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU32(c.V1 + 12);
    c.S0 = mem.ReadU32(c.V1 + 0x90);
    c.V0 = c.V0 + 48;
    // S0 becomes the record at offset 0x90. Its field 64 receives the pointer at offset 12 plus
    // 48.
    mem.WriteU32(c.S0 + 64, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 12);
    c.V1 = mem.ReadU32(c.V0 + 0);
    c.V0 = 44050;
    // If the first word of the block at offset 12 equals 44050, field 52 is set to 1 and
    // func_80049B64 gets A0=44051. func_80066E28 is then called with A0=158, A1–A3 zero and a zero
    // stack argument at SP+16. Otherwise field 52 is 0 and A0 stays 44050. Either way A1=8 and the
    // result goes to field 56.
    if (c.V1 != c.V0) {
        c.A0 = 44050;
        goto L_800113A0;
    }
    c.A0 = 44050;
    c.A0 = 44051;
    c.A1 = 0x8;
    c.V0 = 1;
    mem.WriteU32(c.S0 + 52, c.V0);
    c.RA = 0x80011334;
    MediEvil_game.func_80049B64(c, m);
    c.A0 = 158;
    c.A1 = 0;
    c.A2 = c.A1;
    c.A3 = c.A1;
    mem.WriteU32(c.S0 + 56, c.V0);
    mem.WriteU32(c.SP + 16, 0);
    c.RA = 0x80011350;
    MediEvil_game.func_80066E28(c, m);
    c.V0 = 240;
    goto L_800113B0;
L_800113A0:
    c.A1 = 0x8;
    mem.WriteU32(c.S0 + 52, 0);
    c.RA = 0x80011364;
    MediEvil_game.func_80049B64(c, m);
    mem.WriteU32(c.S0 + 56, c.V0);
    c.V0 = 240;
L_800113B0:
    mem.WriteU16(c.S0 + 6, 0);
    mem.WriteU16(c.S0 + 2, (ushort)c.V0);
    mem.WriteU16(c.S0 + 4, (ushort)c.V0);
    c.RA = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);
    c.SP = c.SP + 32;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011388(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V1 = mem.ReadU32(c.V0 + 0xA4);
    c.V0 = mem.ReadU32(c.V1 + 116);
    c.V0 = mem.ReadU32(c.V0 + 8);
    c.V0 = mem.ReadU32(c.V0 + 20);
    c.A1 = mem.ReadU32(c.V0 + 0);
    c.V0 = mem.ReadU16(c.A1 + 30);
    c.A0 = mem.ReadU32(c.V1 + 144);
    // ORs 3 into halfword 30 of the object reached through the pointers at offsets 116, 8, 20 and
    // 0.
    c.V0 = c.V0 | 3;
    mem.WriteU16(c.A1 + 30, (ushort)c.V0);

    ushort TweenPosX = mem.ReadU16(c.A0 + 2);
    ushort FullPosX = mem.ReadU16(c.A0 + 4);
    var x = (short)TweenPosX;
    var a2 = (short)FullPosX;
    // The comparison is signed, and equal values leave +2 unchanged. For example, with a target of
    // 240, the value 208 becomes 224 and then 240.
    if (x < a2) { mem.WriteU16(c.A0 + 2, (ushort)(TweenPosX + 16)); }
    else if (a2 < x) { mem.WriteU16(c.A0 + 2, (ushort)(TweenPosX - 16)); }

    c.T0 = 0x1F800000;
    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2);
    c.A2 = mem.ReadU32(c.T0 + 0xA4);
    // V1 is the position minus 208, clamped at 0. Field 320 gets V1*5*16/32, truncated, so 240
    // gives 32, then 160, then 2560, then 80. Adding 31 before the shift makes negative values
    // round toward zero.
    c.V1 = c.V0 - 208;
    c.A3 = mem.ReadU32(c.A2 + 120);
    if ((int)c.V1 >= 0) {
        c.V0 = c.V1 << 2;
    }
    else {
        c.V0 = c.V1 << 2;
        c.V1 = 0;
        c.V0 = c.V1 << 2;
    }
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 4;
    if ((int)c.V0 < 0) {
        c.V0 = c.V0 + 31;
    }
    c.V0 = (uint)((int)c.V0 >> 5);
    mem.WriteU16(c.A3 + 320, (ushort)c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2);
    c.A2 = mem.ReadU32(c.A2 + 120);
    c.V1 = c.V0 - 208;
    if ((int)c.V1 >= 0) {
        // Field 322 gets V1*8−V1, which is V1*7. A position of 240 gives 224.
        c.V0 = c.V1 << 3;
    }
    else {
        c.V0 = c.V1 << 3;
        c.V1 = 0;
        c.V0 = c.V1 << 3;
    }
    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.A2 + 322, (ushort)c.V0);
    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4);
    c.V0 = 240;
    if (c.V1 != c.V0) {
        goto L_8001150C;
    }
    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2);
    if (c.V0 != c.V1) {
        goto L_8001150C;
    }
    c.V0 = 128;
    // In the settled state, bytes 16–18 become 128 and bit 0x10 of halfword 14 is cleared. If byte
    // 92 is 11 or 12, the method returns early, because the unsigned subtraction makes anything
    // else at least 2. If the signed byte is 1, the method skips to the end. Otherwise it sets
    // bits 0x0C of byte 52 and bit 0x80 of halfwords 78 and 174 in the object reached through
    // offsets 124 and 4.
    mem.WriteU8(c.A1 + 16, (byte)c.V0);
    mem.WriteU8(c.A1 + 17, (byte)c.V0);
    mem.WriteU8(c.A1 + 18, (byte)c.V0);
    c.V0 = mem.ReadU16(c.A1 + 14);
    c.A0 = mem.ReadU32(c.T0 + 0xA4);
    c.V0 = c.V0 & 65519;
    mem.WriteU16(c.A1 + 14, (ushort)c.V0);
    c.V1 = mem.ReadU8(c.A0 + 92);
    c.V0 = c.V1 - 11;
    c.V0 = (c.V0 < 2) ? 1u : 0u;
    if (c.V0 != 0) {
        c.V0 = c.V1 << 24;
        return;
    }
    c.V0 = c.V1 << 24;
    c.V0 = (uint)((int)c.V0 >> 24);
    c.V1 = 1;
    if (c.V0 == c.V1) {
        goto L_8001159C;
    }
    c.V0 = mem.ReadU8(c.A0 + 52);
    c.V0 = c.V0 | 12;
    mem.WriteU8(c.A0 + 52, (byte)c.V0);
    c.A0 = mem.ReadU32(c.T0 + 0xA4);
    c.V0 = mem.ReadU32(c.A0 + 124);
    c.V1 = mem.ReadU32(c.V0 + 4);
    c.V0 = mem.ReadU16(c.V1 + 78);
    c.V0 = c.V0 | 128;
    mem.WriteU16(c.V1 + 78, (ushort)c.V0);
    c.V0 = mem.ReadU32(c.A0 + 124);
    c.V1 = mem.ReadU32(c.V0 + 4);
    c.V0 = mem.ReadU16(c.V1 + 174);
    c.V0 = c.V0 | 128;
    mem.WriteU16(c.V1 + 174, (ushort)c.V0);
    return;
L_8001150C:
    c.V0 = mem.ReadU8(c.A0 + 2);
    mem.WriteU8(c.A1 + 16, (byte)c.V0);
    c.V0 = mem.ReadU8(c.A0 + 2);
    mem.WriteU8(c.A1 + 17, (byte)c.V0);
    c.V0 = mem.ReadU8(c.A0 + 2);
    c.A0 = 0x1F800000;
    mem.WriteU8(c.A1 + 18, (byte)c.V0);
    c.V0 = mem.ReadU16(c.A1 + 14);
    c.V1 = mem.ReadU32(c.A0 + 0xA4);
    c.V0 = c.V0 | 16;
    mem.WriteU16(c.A1 + 14, (ushort)c.V0);
    c.V0 = mem.ReadU8(c.V1 + 52);
    c.V0 = c.V0 & 243;
    mem.WriteU8(c.V1 + 52, (byte)c.V0);
    c.A0 = mem.ReadU32(c.A0 + 0xA4);
    c.V0 = mem.ReadU32(c.A0 + 124);
    c.V1 = mem.ReadU32(c.V0 + 4);
    c.V0 = mem.ReadU16(c.V1 + 78);
    c.V0 = c.V0 & 65407;
    mem.WriteU16(c.V1 + 78, (ushort)c.V0);
    c.V0 = mem.ReadU32(c.A0 + 124);
    c.V1 = mem.ReadU32(c.V0 + 4);
    c.V0 = mem.ReadU16(c.V1 + 174);
    c.V0 = c.V0 & 65407;
    mem.WriteU16(c.V1 + 174, (ushort)c.V0);
L_8001159C: ;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011590_gy2(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // Clears bit 0x80 of V0 and stores the result at V1+174, matching the final step above. The
    // caller must have loaded V0 and V1 beforehand.
    c.V0 = c.V0 & 65407;
    mem.WriteU16(c.V1 + 174, (ushort)c.V0);
}
}
