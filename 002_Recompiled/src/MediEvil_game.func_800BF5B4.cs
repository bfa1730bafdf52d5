/*
 * Walks a zero-terminated byte string at S7 and sends each ordinary byte to func_800C1994. Each
 * byte 37 starts a conversion, made of flags, width, precision and a type byte. Arguments are
 * taken four bytes at a time from the pointer in S1. Per-conversion state sits in S3 (flags), S4
 * (precision), FP (sign byte) and frame slots: SP+56 (running count and end of the digit buffer),
 * SP+60, SP+64, SP+68 (width) and SP+72 (digit table). At the terminating zero, func_800C1A90
 * runs, V0 gets the count and the saved registers are restored.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800BF5B4(CpuContext c, IMemory m) {
PSMemory mem = (PSMemory)m;
while(true){
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = mem.ReadU8(c.S7);
// A zero byte jumps to L33 to finish. Any byte other than 37 clears the flags and is emitted at
// L35.
if (c.A0 == 0) { c.V0 = 37; } else {
c.V0 = 37;
if (c.A0 != c.V0) { c.S3 = 0;
goto L35; }
c.S3 = 0;
// Each conversion starts with precision -1 (none), no sign byte, and zeroed SP+60, SP+64 and
// width.
c.S4 = 4294967295u;
c.FP = 0;
mem.WriteU32(c.SP + 60, 0);
mem.WriteU32(c.SP + 64, 0);
mem.WriteU32(c.SP + 68, 0);
while(true){
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.S7 += 1;
c.V1 = mem.ReadU8(c.S7);
c.V0 = 121;
// Bytes 121 and above have no table entry and are emitted literally through L34.
c.V0 = ((uint)c.V1 < c.V0) ? 1u : 0u;
if (c.V0 == 0) { c.V0 = c.V1 << 2;
goto L34; }
c.V0 = c.V1 << 2;
c.At = 2148270080u;
c.At += c.V0;
// The entry is read at base+31264+byte*4. The word read is a code address matched against the
// labels below. An unmatched address goes to the dispatcher and the method returns.
c.V0 = mem.ReadU32(c.At + 31264);
switch (c.V0) {
case 2148267536: goto L0;
case 2148267552: goto L1;
case 2148267560: goto L2;
case 2148267588: goto L3;
case 2148267596: goto L4;
case 2148267604: goto L5;
case 2148267740: goto L8;
case 2148267748: goto L9;
case 2148267840: goto L10;
case 2148267848: goto L11;
case 2148267856: goto L12;
case 2148267864: goto LChar;
case 2148267892: goto L13;
case 2148267896: goto L14;
case 2148267964: goto L16;
case 2148268024: goto L17;
case 2148268028: goto L18;
case 2148268080: goto L19;
case 2148268096: goto L20;
case 2148268192: goto L22;
case 2148268196: goto L23;
case 2148268248: goto L24;
case 2148268260: goto L25;
case 2148268948: goto L33;
case 2148268968: goto L34;
default: ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, (uint)c.V0); return;
}
L0:
if (c.FP != 0) { continue; }
c.FP = 32;
continue;
L1:
c.S3 = c.S3 | 8;
continue;
L2:
c.S1 += 4;
c.A3 = mem.ReadU32(c.S1 - 4);
// A negative width argument is negated and falls into L3, which also sets flag 16.
if ((int)c.A3 >= 0) { mem.WriteU32(c.SP + 68, c.A3);
continue; }
mem.WriteU32(c.SP + 68, c.A3);
c.A3 = 0 - c.A3;
mem.WriteU32(c.SP + 68, c.A3);
L3:
c.S3 = c.S3 | 16;
continue;
L4:
c.FP = 43;
continue;
L5:
c.S7 += 1;
c.V1 = mem.ReadU8(c.S7);
c.V0 = 42;
// A 42 after the marker takes the precision from the next argument; otherwise decimal digits are
// accumulated.
if (c.V1 != c.V0) { c.V0 = ((uint)c.V1 < 128u) ? 1u : 0u; } else {
c.V0 = ((uint)c.V1 < 128u) ? 1u : 0u;
c.S1 += 4;
c.S0 = mem.ReadU32(c.S1 - 4);
c.S4 = c.S0;
goto L7; }
if (c.V0 == 0) { c.S0 = 0;
} else {
c.S0 = 0;
while(true){
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = mem.ReadU8(c.S7);
c.V0 = 2148466688u;
c.V0 += c.A0;
c.V0 = mem.ReadU8(c.V0 - 11275);
// The loop continues only while the table entry for the current byte has bit 4 set.
c.V0 = c.V0 & 4;
if (c.V0 == 0) { c.V0 = c.S0 << 2;
goto L6; }
c.V0 = c.S0 << 2;
c.S7 += 1;
c.V0 += c.S0;
// (S0*4+S0)*2 is S0*10, so each step gives S0*10+(byte-48); bytes 49 then 50 yield 1 then 12.
c.V0 = c.V0 << 1;
c.V0 -= 48;
c.V1 = mem.ReadU8(c.S7);
c.V1 = ((uint)c.V1 < 128u) ? 1u : 0u;
if (c.V1 == 0) {
break; }
c.S0 = c.V0 + c.A0;
}
c.S0 = c.V0 + c.A0;
}
L6:
c.S7 -= 1;
c.S4 = c.S0;
L7:
if ((int)c.S0 >= 0) { continue; }
// Any negative precision becomes -1, meaning none.
c.S4 = 4294967295u;
continue;
L8:
c.S3 = c.S3 | 32;
continue;
L9:
c.S0 = 0;
while(true){
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0 = mem.ReadU8(c.S7);
c.S7 += 1;
c.V1 = c.S0 << 2;
c.V1 += c.S0;
c.V1 = c.V1 << 1;
c.V1 -= 48;
c.A0 = mem.ReadU8(c.S7);
c.A0 = ((uint)c.A0 < 128u) ? 1u : 0u;
if (c.A0 == 0) {
c.S0 = c.V1 + c.V0;
break; } else {
c.S0 = c.V1 + c.V0;
c.V0 = mem.ReadU8(c.S7);
c.At = 2148466688u;
c.At += c.V0;
c.V0 = mem.ReadU8(c.At - 11275);
c.V0 = c.V0 & 4;
if (c.V0 != 0) { continue; } else {
break;
}
}
}
mem.WriteU32(c.SP + 68, c.S0);
c.S7 -= 1;
continue;
L10:
c.S3 = c.S3 | 2;
continue;
L11:
c.S3 = c.S3 | 4;
continue;
L12:
c.S3 = c.S3 | 1;
}
LChar:
c.S2 = c.SP + 16;
c.S1 += 4;
c.S6 = 1;
c.V0 = mem.ReadU8(c.S1 - 4);
c.FP = 0;
mem.WriteU8(c.SP + 16, (byte)c.V0);
goto L30;
L13:
c.S3 = c.S3 | 1;
L14:
c.V0 = c.S3 & 1;
if (c.V0 != 0) { c.V0 = c.S3 & 4;
} else {
c.V0 = c.S3 & 4;
if (c.V0 != 0) { c.S1 += 4;
c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
goto L15; } }
c.S1 += 4;
c.V1 = mem.ReadU32(c.S1 - 4);
L15:
if ((int)c.V1 >= 0) { c.A1 = 10;
goto L28; } else {
c.A1 = 10;
// A negative value is made positive and the sign byte becomes 45.
c.V1 = 0 - c.V1;
c.FP = 45;
goto L28; }
L16:
c.V0 = c.S3 & 1;
if (c.V0 != 0) { c.V0 = c.S3 & 4;
} else {
c.V0 = c.S3 & 4;
if (c.V0 != 0) { c.S1 += 4;
c.V0 = mem.ReadU32(c.S1 - 4);
// Stores the running count at SP+56 through the pointer argument, as a halfword under the same
// flag rule.
c.A3 = mem.ReadU16(c.SP + 56);
mem.WriteU16(c.V0, (ushort)c.A3);
goto L36; } }
c.S1 += 4;
c.V0 = mem.ReadU32(c.S1 - 4);
c.A3 = mem.ReadU32(c.SP + 56);
mem.WriteU32(c.V0, c.A3);
goto L36;
L17:
c.S3 = c.S3 | 1;
L18:
c.V0 = c.S3 & 1;
if (c.V0 != 0) { c.V0 = c.S3 & 4;
} else {
c.V0 = c.S3 & 4;
if (c.V0 == 0) { c.A1 = 8;
} else { c.A1 = 8;
c.S1 += 4;
c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
c.FP = 0;
goto L28; } }
c.S1 += 4;
c.V1 = mem.ReadU32(c.S1 - 4);
c.A1 = 8;
goto L27;
L19:
c.S1 += 4;
c.V1 = mem.ReadU32(c.S1 - 4);
c.A1 = 16;
goto L27;
L20:
c.S1 += 4;
c.S2 = mem.ReadU32(c.S1 - 4);
if (c.S2 == 0) {
// A null pointer is replaced by the address base+31236.
c.S2 = 2148270080u;
c.S2 += 31236;
}
if ((int)c.S4 < 0) { c.A0 = c.S2;
} else {
c.A0 = c.S2;
c.A1 = 0;
c.A2 = c.S4;
c.RA = 2148268144u;
// With a precision, func_800C36B8 gets (string, 0, precision). A nonzero result minus the start
// gives the length, capped at the precision; a zero result uses the precision itself.
func_800C36B8(c, m);
if (c.V0 == 0) { c.S6 = c.V0 - c.S2;
} else {
c.S6 = c.V0 - c.S2;
c.V0 = ((int)c.S4 < (int)c.S6) ? 1u : 0u;
if (c.V0 == 0) { c.FP = 0;
goto L30; } else {
c.FP = 0;
}
}
c.S6 = c.S4;
goto L21; }
c.A0 = c.S2;
c.RA = 2148268180u;
// Without a precision, the length is what func_800B33E0 returns for the string.
func_800B33E0(c, m);
c.S6 = c.V0;
L21:
c.FP = 0;
goto L30;
L22:
c.S3 = c.S3 | 1;
L23:
c.V0 = c.S3 & 1;
if (c.V0 != 0) { c.V0 = c.S3 & 4;
} else {
c.V0 = c.S3 & 4;
if (c.V0 == 0) { c.A1 = 10;
} else { c.A1 = 10;
c.S1 += 4;
c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
c.FP = 0;
goto L28; } }
c.S1 += 4;
c.V1 = mem.ReadU32(c.S1 - 4);
c.A1 = 10;
goto L27;
L24:
c.A3 = 2148270080u;
c.A3 += 31244;
mem.WriteU32(c.SP + 72, c.A3);
L25:
c.V0 = c.S3 & 1;
if (c.V0 != 0) { c.V0 = c.S3 & 4;
} else {
c.V0 = c.S3 & 4;
if (c.V0 == 0) { c.A1 = 16;
} else { c.A1 = 16;
c.S1 += 4;
c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
c.V0 = c.S3 & 8;
goto L26; } }
c.S1 += 4;
c.V1 = mem.ReadU32(c.S1 - 4);
c.A1 = 16;
c.V0 = c.S3 & 8;
L26:
if (c.V0 == 0) { c.FP = 0;
goto L28; }
c.FP = 0;
if (c.V1 == 0) {
goto L28; }
// Flag 8 with a nonzero value sets flag 64, which later emits 48 and the type byte and adds 2 to
// the length.
c.S3 = c.S3 | 64;
L27:
c.FP = 0;
L28:
if ((int)c.S4 < 0) { mem.WriteU32(c.SP + 60, c.S4);
} else {
mem.WriteU32(c.SP + 60, c.S4);
// A given precision clears flag 32, since 4294967263 is ~32.
c.V0 = 4294967263u;
c.S3 = c.S3 & c.V0;
}
if (c.V1 != 0) { c.S2 = c.SP + 56;
} else {
c.S2 = c.SP + 56;
c.A3 = mem.ReadU32(c.SP + 60);
// Zero with precision 0 emits no digits: S6 becomes SP-(SP+56)+56 = 0.
if (c.A3 == 0) {
c.V0 = c.SP - c.S2;
goto L29; }
c.V0 = c.SP - c.S2;
}
while(true){
ZalriVel.Runtime.Interrupts.Poll(c, m);
if (c.A1 != 0) {
// Digits are written downward from SP+55. For 255 in base 16: remainder 15 is written at SP+55,
// then 15/16 leaves quotient 0 and remainder 15, written at SP+54, giving length 2.
c.LO = c.V1 / c.A1;
c.HI = c.V1 % c.A1;
}
if (c.A1 == 0) {
Bios.Break(c, m);}
c.V1 = c.LO;
c.V0 = c.HI;
c.A3 = mem.ReadU32(c.SP + 72);
c.V0 = c.A3 + c.V0;
c.A0 = mem.ReadU8(c.V0);
c.S2 -= 1;
if (c.V1 == 0) {
break;
}
mem.WriteU8(c.S2, (byte)c.A0);
}
mem.WriteU8(c.S2, (byte)c.A0);
c.A3 = 2148270080u;
c.A3 += 31216;
c.V0 = c.S3 & 8;
if (c.V0 == 0) { mem.WriteU32(c.SP + 72, c.A3);
} else {
mem.WriteU32(c.SP + 72, c.A3);
c.V0 = 8;
// In base 8 with flag 8, a 48 is prepended unless the leading digit already is 48.
if (c.A1 != c.V0) {
c.V0 = c.SP - c.S2;
goto L29; }
c.V0 = c.SP - c.S2;
c.V0 = c.A0 << 24;
c.V0 = (uint)((int)c.V0 >> 24);
c.V1 = 48;
if (c.V0 == c.V1) {
c.V0 = c.SP - c.S2;
goto L29; }
c.V0 = c.SP - c.S2;
c.S2 -= 1;
mem.WriteU8(c.S2, (byte)c.V1);
}
c.V0 = c.SP - c.S2;
L29:
c.S6 = c.V0 + 56;
L30:
c.A3 = mem.ReadU32(c.SP + 64);
// The length adds the SP+64 count, 1 for a sign byte and 2 for the flag 64 prefix. S5 is the
// larger of this and the precision: precision 5 with 2 digits and a sign gives S4=3, S5=5.
if (c.FP == 0) { c.S4 = c.S6 + c.A3;
} else {
c.S4 = c.S6 + c.A3;
c.S4 = c.S4 + 1;
}
c.V0 = c.S3 & 64;
if (c.V0 != 0) { c.S4 = c.S4 + 2;
}
c.S5 = mem.ReadU32(c.SP + 60);
c.V0 = ((int)c.S5 < (int)c.S4) ? 1u : 0u;
if (c.V0 == 0) { c.V0 = c.S3 & 48;
} else {
c.V0 = c.S3 & 48;
c.S5 = c.S4;
}
// Without flags 16 or 32, 32 bytes pad up to the width before the sign.
if (c.V0 != 0) { c.A0 = c.FP;
} else {
c.A0 = c.FP;
c.A3 = mem.ReadU32(c.SP + 68);
if (c.A3 == 0) {
c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
} else {
c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
if (c.V0 == 0) { c.S0 = c.S5;
} else {
c.S0 = c.S5;
while(true){
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = 32;
c.RA = 2148268592u;
func_800C1994(c, m);
c.A3 = mem.ReadU32(c.SP + 68);
c.S0 = c.S0 + 1;
c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
if (c.V0 == 0) {
break;
}
}
c.A0 = c.FP;
} }
}
if (c.A0 == 0) { c.V0 = c.S3 & 64;
} else {
c.V0 = c.S3 & 64;
c.RA = 2148268628u;
func_800C1994(c, m);
c.V0 = c.S3 & 64;
}
if (c.V0 == 0) { c.V1 = c.S3 & 48;
} else {
c.V1 = c.S3 & 48;
c.A0 = 48;
c.RA = 2148268648u;
func_800C1994(c, m);
c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
c.RA = 2148268660u;
func_800C1994(c, m);
c.V1 = c.S3 & 48;
}
c.V0 = 32;
// Flag 32 without flag 16 pads with 48 after the sign and prefix instead.
if (c.V1 == c.V0) {
c.A3 = mem.ReadU32(c.SP + 68);
c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
if (c.V0 == 0) { c.S0 = c.S5;
} else {
c.S0 = c.S5;
do {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = 48;
c.RA = 2148268704u;
func_800C1994(c, m);
c.A3 = mem.ReadU32(c.SP + 68);
c.S0 = c.S0 + 1;
c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
} while (c.V0 != 0);
}
}
c.A3 = mem.ReadU32(c.SP + 60);
// Precision padding: 48 bytes from S4 up to the precision.
c.S0 = c.S4;
c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
if (c.V0 != 0) {
do {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = 48;
c.RA = 2148268752u;
func_800C1994(c, m);
c.A3 = mem.ReadU32(c.SP + 60);
c.S0 = c.S0 + 1;
c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
} while (c.V0 != 0);
}
// Emits the S6 body bytes from S2 upward.
c.S0 = c.S6 - 1;
if ((int)c.S0 < 0) {
goto L32; }
do {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = (uint)(sbyte)mem.ReadU8(c.S2);
c.S2 = c.S2 + 1;
c.S0 = c.S0 - 1;
c.RA = 2148268800u;
func_800C1994(c, m);
} while ((int)c.S0 >= 0);
goto L32;
L31:
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = 48;
c.RA = 2148268824u;
func_800C1994(c, m);
L32:
c.A3 = mem.ReadU32(c.SP + 64);
c.A3 = c.A3 - 1;
if ((int)c.A3 >= 0) {
mem.WriteU32(c.SP + 64, c.A3);
goto L31; }
mem.WriteU32(c.SP + 64, c.A3);
c.V0 = c.S3 & 16;
// Flag 16 pads with trailing 32 bytes up to the width.
if (c.V0 != 0) {
c.A3 = mem.ReadU32(c.SP + 68);
c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
if (c.V0 == 0) { c.S0 = c.S5;
} else {
c.S0 = c.S5;
do {
ZalriVel.Runtime.Interrupts.Poll(c, m);
c.A0 = 32;
c.RA = 2148268884u;
func_800C1994(c, m);
c.A3 = mem.ReadU32(c.SP + 68);
c.S0 = c.S0 + 1;
c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
} while (c.V0 != 0);
} }
// The count grows by the larger of width and S5.
c.V1 = mem.ReadU32(c.SP + 68);
c.V0 = ((int)c.V1 < (int)c.S5) ? 1u : 0u;
if (c.V0 != 0) {
c.V1 = c.S5;
}
c.A3 = mem.ReadU32(c.SP + 56);
c.A3 = c.A3 + c.V1;
mem.WriteU32(c.SP + 56, c.A3);
goto L36;
}
L33:
c.RA = 2148268956u;
func_800C1A90(c, m);
c.V0 = mem.ReadU32(c.SP + 56);
break;
L34:
c.A3 = mem.ReadU32(c.SP + 56);
// A literal byte is counted and then emitted.
c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
c.A3 = c.A3 + 1;
mem.WriteU32(c.SP + 56, c.A3);
L35:
c.RA = 2148268992u;
func_800C1994(c, m);
L36:
c.S7 += 1;
}
// Restores saved registers from frame slots 80 to 116 and releases the 120-byte frame.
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
    }
}
