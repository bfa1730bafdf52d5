/*
 * Routines that work on a saved CPU register context and emulated memory, moving the stack
 * pointer, return address and saved registers by hand through c.SP. Most of them reach a control
 * record through the word at offset 144 of the structure whose pointer sits at offset 164 of a
 * fixed base. The setup routines call func_80047FC8 and then func_80046D74(1, 1) before seeding
 * that record. The update routines advance 12-bit phase fields in the record and pass the
 * positions they derive from them to other game functions. func_8001203C_td and func_80012158 keep
 * a two-entry table of signed byte pairs at offsets 30 and 31, indexed by entry.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_td
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_td(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
// T5 keeps the untruncated difference, and only its low byte is stored later at offset 31.
c.A1 = (c.A1 - c.V0); c.T5 = c.A1;
// HI must already hold the high word of a multiply done before entry. V0 is 0 or -1, so
// subtracting it adds one to the quotient when A0 is negative. With A2 = 2 the amount subtracted
// is V1 * (4 + 1) * 4 = 20 * V1, which gives T1 = A0 - 20 * V1.
c.V0 =(uint)((int)(c.A0) >> 31);
// The shift left by 24 and arithmetic shift right by 24 sign-extend the low byte, so 0x1FF becomes
// -1.
c.A1 = c.A1 << 24; c.A1 =(uint)((int)(c.A1) >> 24);
c.A3 =c.HI;
c.V1 =(uint)((int)(c.A3) >> ((int)c.A2 & 31));
c.V1 = (c.V1 - c.V0);
c.V0 = c.V1 << ((int)c.A2 & 31);
c.V0 = (c.V0 + c.V1);
c.V0 = c.V0 << 2;
c.A0 = (c.A0 - c.V0); c.T1 = c.A0;
c.A0 = c.A0 << 24; c.A0 =(uint)((int)(c.A0) >> 24);
// The new pair (A1, A0) counts as unchanged when its two halves are equal, or when it equals the
// bytes at T2+29 and T2+28. In either case A2 is cleared.
bool moved = c.A1 != c.A0;
if (moved) {
c.V0 = (uint)(sbyte)memory.ReadU8(c.T2 + 29);
moved = c.A1 != c.V0;
if (!moved) {
c.V0 = (uint)(sbyte)memory.ReadU8(c.T2 + 28);
moved = c.A0 != c.V0;
}
}
if (!moved) {
c.A2 = 0;
} else if (c.T6 != 0) {
if (c.T9 == 0) {
c.A0 = 0;
} else {
c.A0 = 0;
c.V0 = c.T5 << 24; c.T0 =(uint)((int)(c.V0) >> 24);
c.V0 = c.T1 << 24; c.A3 =(uint)((int)(c.V0) >> 24);
c.V0 = c.T4 << 24; c.A1 =(uint)((int)(c.V0) >> 24);
c.V0 = c.A0 << 24;
// Scans entries i = 0 up to the sign-extended low byte of T4. The body runs once even when T4 is
// 0. i << 24 >> 23 gives 2 * i, the byte offset of entry i. A2 is cleared if any entry already
// holds (T5, T1).
while (true) {
ZalriVel.Runtime.Interrupts.Poll(c, mem);
c.V0 =(uint)((int)(c.V0) >> 23);
c.V1 = c.T2 + c.V0;
c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 31);
if (c.T0 != c.V0) {
c.V0 = c.A0 + 1;
} else {
c.V0 = c.A0 + 1;
c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 30);
if (c.A3 != c.V0) {
c.V0 = c.A0 + 1;
} else {
c.V0 = c.A0 + 1;
c.A2 = 0;
}
}
c.A0 = c.V0;
c.V0 = c.V0 << 24; c.V0 =(uint)((int)(c.V0) >> 24);
c.V0 =(uint)((int)(c.V0) < (int)(c.A1) ? 1 : 0);
if (c.V0 == 0) break;
c.V0 = c.A0 << 24;
}
c.V0 = c.A0 << 24;
}
}
// A rejected or duplicate pair leaves the table unchanged and continues in func_80011FCC.
if (c.A2 == 0) {
c.V1 = c.T4 << 24;
func_80011FCC(c, mem);
return;
}
c.V1 = c.T4 << 24;
// Appends the pair at index T4 and increments T4. With T4 = 0 the bytes go to T2+31 and T2+30, T4
// becomes 1, and control continues in func_80011FC0. With T4 = 1 the bytes go to T2+33 and T2+32,
// and the method falls through.
c.V0 = c.T4 + 1;
c.T4 = c.V0;
c.V1 =(uint)((int)(c.V1) >> 23);
c.V1 = c.T2 + c.V1;
c.V0 = c.V0 << 24; c.V0 =(uint)((int)(c.V0) >> 24);
c.V0 =(uint)((int)(c.V0) < 2 ? 1 : 0);
memory.WriteU8(c.V1 + 31, (byte)c.T5);
if (c.V0 != 0) {
memory.WriteU8(c.V1 + 30, (byte)c.T1);
func_80011FC0(c, mem);
return;
}
memory.WriteU8(c.V1 + 30, (byte)c.T1);
// Restores S0 and S1 and pops 8 bytes of stack that this method never pushed.
c.S1 = memory.ReadU32(c.SP + 4);
c.S0 = memory.ReadU32(c.SP + 0);
c.SP = (c.SP + 8);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012158(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.SP = (c.SP - 64);
c.V1 = 2148466688;
c.V1 = (c.V1 - 5844);
memory.WriteU32(c.SP + 28, c.S1);
c.S1 = 0;
c.V0 = 2147614720;
memory.WriteU32(c.SP + 56, c.FP);
c.FP = (c.V0 - 17372);
memory.WriteU32(c.SP + 48, c.S6);
c.S6 = c.V1;
memory.WriteU32(c.SP + 52, c.S7);
c.S7 = 2148466688;
memory.WriteU32(c.SP + 44, c.S5);
c.S5 = (c.S7 - 5696);
memory.WriteU32(c.SP + 60, c.RA);
memory.WriteU32(c.SP + 40, c.S4);
memory.WriteU32(c.SP + 36, c.S3);
memory.WriteU32(c.SP + 32, c.S2);
memory.WriteU32(c.SP + 24, c.S0);
// S2 is the base of the pair table that both loops below read.
c.S2 = memory.ReadU32(c.V1 + 76);
c.V0 = c.S1 << 24;
// Runs twice over 8-byte entries at FP. Byte 0 and byte 1 of each entry are signed indexes into
// the flag bytes at S6+8. An entry is handled only when its byte-0 flag is set, and that flag is
// always cleared afterwards.
while (true) {
ZalriVel.Runtime.Interrupts.Poll(c, mem);
c.S3 =(uint)((int)(c.V0) >> 24);
c.V0 = c.S3 << 3;
c.V1 = (c.V0 + c.FP);
c.V0 = (uint)(sbyte)memory.ReadU8(c.V1);
c.A0 = memory.ReadU32(c.V1 + 4);
c.V0 = (c.V0 + c.S6);
c.V0 = memory.ReadU8(c.V0 + 8);
c.S4 = memory.ReadU8(c.V1 + 0);
if (c.V0 == 0) {
c.V0 = c.S1 + 1;
} else {
c.V0 = c.S1 + 1;
c.V0 = memory.ReadU32(c.S2 + 24);
// A nonzero word at S2+24 skips the calls. The word is set from func_800434EC's result, so once
// set it blocks later entries in this loop.
if (c.V0 != 0) {
c.V0 = c.S4 << 24;
} else {
c.V0 = c.S4 << 24;
c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 1);
c.V0 = (c.V0 + c.S6);
c.V0 = memory.ReadU8(c.V0 + 8);
if (c.V0 != 0) {
c.V0 = c.S4 << 24;
} else {
c.V0 = c.S4 << 24;
c.RA = 0x80012208;
MediEvil_game.func_8005BBE0(c, mem);
c.S0 = c.V0;
c.A0 = 0xB3;
c.A1 = 0;
c.V0 = (ushort)memory.ReadU16(c.S0 + 24);
c.A3 = (ushort)memory.ReadU16(c.S0 + 22);
c.A2 = (ushort)memory.ReadU16(c.S0 + 20);
// The subtraction is masked to 16 bits, so a halfword of 0x0100 becomes 0xFD40.
c.A3 = (c.A3 - 0x3C0);
memory.WriteU32(c.SP + 16, c.V0);
c.V0 = memory.ReadU8(c.S0 + 17);
c.A3 = (c.A3 & 0xFFFF);
c.V0 = c.V0 << 4;
memory.WriteU32(c.SP + 20, c.V0);
c.RA = 0x8001223C;
MediEvil_game.func_80043434(c, mem);
c.V1 = c.S3 << 1;
c.V1 = (c.S2 + c.V1);
c.V0 = memory.ReadU8(c.V1 + 31);
// The entry's stored pair is copied to S5+8 and S5+9. S7 - 5696 is the same address as S5, so the
// next word store lands at S5+0.
memory.WriteU8(c.S5 + 9, (byte)c.V0);
c.V0 = memory.ReadU8(c.V1 + 30);
memory.WriteU8(c.S5 + 8, (byte)c.V0);
c.V0 = memory.ReadU32(c.S0 + 20);
memory.WriteU32(c.S7 - 5696, c.V0);
c.V0 = memory.ReadU16(c.S0 + 24);
memory.WriteU16(c.S5 + 4, (ushort)c.V0);
c.RA = 0x80012274;
MediEvil_game.func_800434EC(c, mem);
memory.WriteU32(c.S2 + 24, c.V0);
c.V0 = c.S4 << 24;
}
}
c.V0 =(uint)((int)(c.V0) >> 24);
c.V0 = (c.V0 + c.S6);
memory.WriteU8(c.V0 + 8, (byte)0);
c.V0 = c.S1 + 1;
}
c.S1 = c.V0;
c.V0 = c.V0 << 24; c.V0 =(uint)((int)(c.V0) >> 24);
c.V0 =(uint)((int)(c.V0) < 2 ? 1 : 0);
if (c.V0 == 0) break;
c.V0 = c.S1 << 24;
}
c.V0 = c.S1 << 24;
c.S1 = 0;
// Both flags are cleared first. Entry 0 matching the pair at S2+28/29 sets byte 23 to 1, and entry
// 1 matching it sets byte 24 to 1.
c.A3 = 1;
c.V0 = 2148466688;
c.V0 = (c.V0 - 5844);
c.A2 = c.V0;
memory.WriteU8(c.A2 + 24, (byte)0);
memory.WriteU8(c.A2 + 23, (byte)0);
do {
ZalriVel.Runtime.Interrupts.Poll(c, mem);
c.V0 = c.S1 << 24;
c.A0 = (uint)((int)(c.V0) >> 24);
c.V0 = c.A0 << 1;
c.A1 = (c.S2 + c.V0);
c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 30);
c.V0 = (uint)(sbyte)memory.ReadU8(c.S2 + 28);
if (c.V1 != c.V0) {
c.V0 = c.S1 + 1;
} else {
c.V0 = c.S1 + 1;
c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 31);
c.V0 = (uint)(sbyte)memory.ReadU8(c.S2 + 29);
if (c.V1 == c.V0) {
if (c.A0 == 0) {
memory.WriteU8(c.A2 + 23, (byte)c.A3);
} else if (c.A0 == c.A3) {
memory.WriteU8(c.A2 + 24, (byte)c.A0);
}
}
c.V0 = c.S1 + 1;
}
c.S1 = c.V0;
c.V0 = c.V0 << 24; c.V0 =(uint)((int)(c.V0) >> 24);
c.V0 =(uint)((int)(c.V0) < 2 ? 1 : 0);
} while (c.V0 != 0);
c.RA = memory.ReadU32(c.SP + 60);
c.FP = memory.ReadU32(c.SP + 56);
c.S7 = memory.ReadU32(c.SP + 52);
c.S6 = memory.ReadU32(c.SP + 48);
c.S5 = memory.ReadU32(c.SP + 44);
c.S4 = memory.ReadU32(c.SP + 40);
c.S3 = memory.ReadU32(c.SP + 36);
c.S2 = memory.ReadU32(c.SP + 32);
c.S1 = memory.ReadU32(c.SP + 28);
c.S0 = memory.ReadU32(c.SP + 24);
c.SP = (c.SP + 64);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012368_td(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.SP = (c.SP - 24);
memory.WriteU32(c.SP + 16, c.RA);
c.RA = 0x80012378;
MediEvil_game.func_80047FC8(c, mem);
c.A0 = 1;
c.A1 = c.A0;
c.RA = 0x80012384;
MediEvil_game.func_80046D74(c, mem);
c.V0 = 528482304;
// A0 is the control record and V1 is its parent structure. Offsets 8, 12 and 16 receive copies of
// the parent's words at 36, 40 and 44, and offset 4 is reset to 0.
c.V1 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V1 + 12);
c.A0 = memory.ReadU32(c.V1 + 144);
c.V0 = (c.V0 + 48);
memory.WriteU32(c.A0 + 28, c.V0);
c.V0 = memory.ReadU32(c.V1 + 36);
memory.WriteU32(c.A0 + 8, c.V0);
c.V0 = memory.ReadU32(c.V1 + 40);
memory.WriteU32(c.A0 + 12, c.V0);
c.V0 = memory.ReadU32(c.V1 + 44);
memory.WriteU32(c.A0 + 4, 0);
memory.WriteU32(c.A0 + 16, c.V0);
c.V0 = memory.ReadU32(c.V1 + 12);
// The byte is read unsigned, so offset 24 becomes 1 only for the values 0 and 1, and 0 otherwise.
c.V1 = memory.ReadU8(c.V0 + 6);
c.V0 =(uint)((int)(c.V1) < 2 ? 1 : 0);
if (c.V0 != 0 && (int)(c.V1) >= 0) {
memory.WriteU32(c.A0 + 24, c.V0);
} else {
memory.WriteU32(c.A0 + 24, 0);
}
c.RA = memory.ReadU32(c.SP + 16);
c.SP = (c.SP + 24);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012404(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.V0 = 528482304;
c.A1 = memory.ReadU32(c.V0 + 164);
c.SP = (c.SP - 32);
memory.WriteU32(c.SP + 28, c.RA);
memory.WriteU32(c.SP + 24, c.S0);
c.S0 = memory.ReadU32(c.A1 + 144);
c.V0 = memory.ReadU32(c.S0 + 28);
c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0);
// A zero step at offset 0 of the table pointed to by offset 28 leaves phase +4 unchanged and skips
// the call to func_800A7A3C.
if (c.V1 == 0) {
c.A0 = (c.SP + 16);
} else {
c.A0 = (c.SP + 16);
c.V0 = memory.ReadU32(c.S0 + 4);
c.V0 = (c.V0 + c.V1);
// Wraps the phase to 0..4095, for example 4090 + 10 = 4.
c.V0 = (c.V0 & 0xFFF);
memory.WriteU32(c.S0 + 4, c.V0);
// Builds a three-halfword vector (0, phase, 0) at SP+16 for func_800A7A3C.
memory.WriteU16(c.SP + 16, (ushort)0);
c.V0 = memory.ReadU16(c.S0 + 4);
c.A1 = (c.A1 + 16);
memory.WriteU16(c.SP + 20, (ushort)0);
memory.WriteU16(c.SP + 18, (ushort)c.V0);
c.RA = 0x80012464;
MediEvil_game.func_800A7A3C(c, mem);
}
c.V0 = memory.ReadU32(c.S0 + 24);
if (c.V0 == 0) {
c.A3 = 1;
} else {
c.A3 = 1;
c.V0 = memory.ReadU32(c.S0 + 28);
c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
c.V0 = memory.ReadU32(c.S0 + 0);
c.A1 = memory.ReadU32(c.S0 + 28);
c.V0 = (c.V0 + c.V1);
// The second phase at offset 0 indexes a table of 4-byte entries, and each entry holds two signed
// halfwords.
c.V0 = (c.V0 & 0xFFF);
c.V1 = 2148401152;
c.V1 = (c.V1 + 4576);
memory.WriteU32(c.S0 + 0, c.V0);
c.V0 = c.V0 << 2;
c.V0 = (c.V0 + c.V1);
c.A0 = memory.ReadU16(c.A1 + 8);
c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
long mult = (long)(int)c.A0 * (long)(int)c.V1;
c.LO = (uint)mult;
c.HI = (uint)((ulong)mult >> 32);
c.T1 = c.LO;
c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0);
long mult2 = (long)(int)c.A0 * (long)(int)c.V0;
c.LO = (uint)mult2;
c.HI = (uint)((ulong)mult2 >> 32);
c.V0 = (uint)(short)memory.ReadU16(c.A1 + 10);
c.A1 = memory.ReadU32(c.S0 + 12);
// Shifting left by 4 and then right by 16 divides the product by 4096. For example 2048 * 100 =
// 204800 becomes 50.
c.A0 = c.T1 << 4;
c.A1 = (c.A1 + c.V0);
c.V0 = memory.ReadU32(c.S0 + 8);
c.A0 =(uint)((int)(c.A0) >> 16);
c.A0 = (c.V0 + c.A0);
c.V0 = memory.ReadU32(c.S0 + 16);
c.V1 = c.LO;
c.A2 = c.V1 << 4;
c.A2 =(uint)((int)(c.A2) >> 16);
c.A2 = (c.V0 + c.A2);
c.RA = 0x800124F8;
MediEvil_game.func_800485EC(c, mem);
}
c.RA = memory.ReadU32(c.SP + 28);
c.S0 = memory.ReadU32(c.SP + 24);
// V0 = 0 is returned on both paths.
c.V0 = 0;
c.SP = (c.SP + 32);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001250C_td(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.SP = (c.SP - 24);
memory.WriteU32(c.SP + 16, c.RA);
c.RA = 0x8001251C;
MediEvil_game.func_80047FC8(c, mem);
c.A0 = 1;
c.A1 = c.A0;
c.RA = 0x80012528;
MediEvil_game.func_80046D74(c, mem);
c.V0 = 528482304;
c.V1 = memory.ReadU32(c.V0 + 164);
c.A0 = memory.ReadU32(c.V1 + 144);
c.V0 = memory.ReadU32(c.A0 + 4);
c.V0 = memory.ReadU16(c.V0 + 2);
memory.WriteU16(c.A0 + 0, (ushort)c.V0);
c.V0 = memory.ReadU32(c.V1 + 12);
c.V1 = 2048;
// Offset 0 ends as 2048, replacing the halfword stored just before. Offset 4 is read for that
// store before being reset to the parent pointer plus 48.
memory.WriteU16(c.A0 + 0, (ushort)c.V1);
c.V0 = (c.V0 + 48);
memory.WriteU32(c.A0 + 4, c.V0);
c.RA = memory.ReadU32(c.SP + 16);
c.SP = (c.SP + 24);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012574(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.SP = (c.SP - 40);
memory.WriteU32(c.SP + 32, c.S2);
c.S2 = 528482304;
c.V0 = memory.ReadU32(c.S2 + 164);
c.V1 = 2148401152;
memory.WriteU32(c.SP + 36, c.RA);
memory.WriteU32(c.SP + 28, c.S1);
memory.WriteU32(c.SP + 24, c.S0);
c.A3 = memory.ReadU32(c.V0 + 144);
c.V1 = (c.V1 + 4576);
c.A2 = memory.ReadU16(c.A3 + 0);
c.A1 = memory.ReadU32(c.A3 + 4);
c.V0 = (c.A2 & 0xFFF);
c.V0 = c.V0 << 2;
c.V0 = (c.V0 + c.V1);
c.V1 = (uint)(short)memory.ReadU16(c.V0 + 2);
c.V0 = (uint)(short)memory.ReadU16(c.A1 + 6);
c.A0 = (uint)(short)memory.ReadU16(c.A1 + 4);
// Adding 0x1000 to the table value t and shifting by 13 scales the span (end - start) by (t +
// 4096) / 8192. With t = 0, start 100 and end 300, this gives 4096 * 200 >> 13 = 100, so S1 = 200.
c.V1 = (c.V1 + 0x1000);
c.V0 = (c.V0 - c.A0);
long mult = (long)(int)c.V1 * (long)(int)c.V0;
c.LO = (uint)mult;
c.HI = (uint)((ulong)mult >> 32);
c.V0 = memory.ReadU16(c.A1 + 0);
c.V1 = memory.ReadU16(c.A1 + 4);
c.A2 = (c.A2 + c.V0);
// The phase is advanced only after the old value has been used for the lookup.
c.A2 = (c.A2 & 0xFFF);
c.T0 = c.LO;
c.V0 =(uint)((int)(c.T0) >> 13);
c.S1 = (c.V1 + c.V0);
c.V0 = c.S1 << 16;
c.S0 =(uint)((int)(c.V0) >> 16);
// S0 is S1 sign-extended from 16 bits. Values of 1022 or more trigger func_80048548(0x93, 0), and
// values below -254 trigger func_80048548(0x92, 0).
c.V0 =(uint)((int)(c.S0) < 1022 ? 1 : 0);
if (c.V0 != 0) {
memory.WriteU16(c.A3 + 0, (ushort)c.A2);
} else {
memory.WriteU16(c.A3 + 0, (ushort)c.A2);
c.A0 = 0x93;
c.A1 = 0;
c.RA = 0x80012604;
MediEvil_game.func_80048548(c, mem);
}
c.V0 =(uint)((int)(c.S0) < -254 ? 1 : 0);
if (c.V0 == 0) {
c.A0 = 0x92;
} else {
c.A0 = 0x92;
c.A1 = 0;
c.RA = 0x80012618;
MediEvil_game.func_80048548(c, mem);
}
c.A1 = memory.ReadU32(c.S2 + 164);
c.V0 = memory.ReadU32(c.A1 + 12);
c.V0 = memory.ReadU8(c.V0 + 16);
// The parent's bytes 16, 17 and 18 are each scaled by 16 into a vector, and S1 is added to the
// third component.
c.V0 = c.V0 << 4;
memory.WriteU16(c.SP + 16, (ushort)c.V0);
c.V0 = memory.ReadU32(c.A1 + 12);
c.V0 = memory.ReadU8(c.V0 + 17);
c.V0 = c.V0 << 4;
memory.WriteU16(c.SP + 18, (ushort)c.V0);
c.V0 = memory.ReadU32(c.A1 + 12);
c.A0 = (c.SP + 16);
c.V0 = memory.ReadU8(c.V0 + 18);
c.A1 = (c.A1 + 16);
c.V0 = c.V0 << 4;
c.V0 = (c.S1 + c.V0);
memory.WriteU16(c.SP + 20, (ushort)c.V0);
c.RA = 0x80012670;
MediEvil_game.func_800A7C4C(c, mem);
c.RA = memory.ReadU32(c.SP + 36);
c.S2 = memory.ReadU32(c.SP + 32);
c.S1 = memory.ReadU32(c.SP + 28);
c.S0 = memory.ReadU32(c.SP + 24);
c.V0 = 0;
c.SP = (c.SP + 40);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_td(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
// This entry point expects S0, S1, S2 and the 40-byte frame set up by func_80012574. It pops that
// frame using the saved RA and S0–S2 at SP+24..36.
c.A1 = 0;
c.V0 =(uint)((int)(c.S0) < -254 ? 1 : 0);
if (c.V0 == 0) {
c.A0 = 0x92;
} else {
c.A0 = 0x92;
c.A1 = 0;
c.RA = 0x80012618;
MediEvil_game.func_80048548(c, mem);
}
c.A1 = memory.ReadU32(c.S2 + 164);
c.V0 = memory.ReadU32(c.A1 + 12);
c.V0 = memory.ReadU8(c.V0 + 16);
c.V0 = c.V0 << 4;
memory.WriteU16(c.SP + 16, (ushort)c.V0);
c.V0 = memory.ReadU32(c.A1 + 12);
c.V0 = memory.ReadU8(c.V0 + 17);
c.V0 = c.V0 << 4;
memory.WriteU16(c.SP + 18, (ushort)c.V0);
c.V0 = memory.ReadU32(c.A1 + 12);
c.A0 = (c.SP + 16);
c.V0 = memory.ReadU8(c.V0 + 18);
c.A1 = (c.A1 + 16);
c.V0 = c.V0 << 4;
c.V0 = (c.S1 + c.V0);
memory.WriteU16(c.SP + 20, (ushort)c.V0);
c.RA = 0x80012670;
MediEvil_game.func_800A7C4C(c, mem);
c.RA = memory.ReadU32(c.SP + 36);
c.S2 = memory.ReadU32(c.SP + 32);
c.S1 = memory.ReadU32(c.SP + 28);
c.S0 = memory.ReadU32(c.SP + 24);
c.V0 = 0;
c.SP = (c.SP + 40);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001268C_td(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.SP = (c.SP - 24);
memory.WriteU32(c.SP + 16, c.RA);
c.RA = 0x8001269C;
MediEvil_game.func_80047FC8(c, mem);
c.A0 = 1;
c.A1 = c.A0;
c.RA = 0x800126A8;
MediEvil_game.func_80046D74(c, mem);
c.V0 = 528482304;
c.V1 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V1 + 12);
c.V1 = memory.ReadU32(c.V1 + 144);
c.V0 = (c.V0 + 48);
// Seeds the record: offset 20 gets the parent pointer plus 48, offset 10 gets 150, offsets 0, 8
// and 18 are cleared, and offset 4 is set to 2.
memory.WriteU32(c.V1 + 20, c.V0);
c.V0 = 150;
memory.WriteU16(c.V1 + 10, (ushort)c.V0);
c.V0 = 2;
memory.WriteU16(c.V1 + 0, (ushort)0);
memory.WriteU16(c.V1 + 8, (ushort)0);
memory.WriteU32(c.V1 + 4, c.V0);
memory.WriteU16(c.V1 + 18, (ushort)0);
c.RA = memory.ReadU32(c.SP + 16);
c.SP = (c.SP + 24);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800126F0_td(CpuContext c, IMemory mem)
    {
        var memory = (PSMemory)mem;
c.SP = (c.SP - 24);
c.V1 = 528482304;
c.V0 = 2148466688;
c.V0 = memory.ReadU32(c.V0 - 9432);
c.V1 = memory.ReadU32(c.V1 + 164);
c.A0 = 1;
memory.WriteU32(c.SP + 16, c.RA);
c.V0 = (ushort)memory.ReadU16(c.V0 + 0);
c.A1 = memory.ReadU32(c.V1 + 144);
// Only when the halfword is 1 and offset 4 still holds the 2 seeded by func_8001268C_td does it
// reset offset 4 to 0, set offsets 8 and 12 to 40, and set offset 0 to 50.
if (c.V0 != c.A0) {
c.V0 = 2;
} else {
c.V0 = 2;
c.V1 = memory.ReadU32(c.A1 + 4);
if (c.V1 != c.V0) {
c.V1 = 40;
} else {
c.V1 = 40;
c.V0 = 50;
memory.WriteU32(c.A1 + 4, 0);
memory.WriteU16(c.A1 + 8, (ushort)c.V1);
memory.WriteU16(c.A1 + 0, (ushort)c.V0);
memory.WriteU16(c.A1 + 12, (ushort)c.V1);
}
}
// func_80047210 is called on every path.
c.RA = 0x80012748;
MediEvil_game.func_80047210(c, mem);
c.RA = memory.ReadU32(c.SP + 16);
c.SP = (c.SP + 24);
    }
}
