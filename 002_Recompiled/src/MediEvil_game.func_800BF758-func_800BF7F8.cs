/*
 * Four continuation handlers of a format-driven output routine that share its registers and stack
 * frame. Each one takes the next argument word through S1, advancing S1 by 4, acts on it, steps
 * the format pointer S7 past one byte and continues in func_800BF5B4. func_800BF758 uses a single
 * byte. func_800BF774 and func_800BF7F8 write the word's base-10 and base-8 digits backward into
 * the frame below SP+56. func_800BF7BC stores the running count from SP+56 through a pointer
 * argument. The three character-producing handlers then run one padding sequence driven by S3 flag
 * bits and frame words SP+60, SP+64 and SP+68, passing each character in A0 to func_800C1994 and
 * adding the field length to SP+56.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800BF758(CpuContext c, IMemory m) {
PSMemory A = (PSMemory) m;
c.S2 = c.SP + 16u;
c.S1 = c.S1 + 4u;
c.S6 = 1u;
c.V0 = A.ReadU8(c.S1 - 4u);
c.FP = 0u;
A.WriteU8(c.SP + 16u, (byte) c.V0);
c.A3 = A.ReadU32(c.SP + 64u);
// The length S4 counts the S6 buffer bytes and the SP+64 extra zeros, plus one when FP holds a
// sign character and two when bit 64 is set. Here S4 = 1 + SP+64.
if (c.FP == 0u) {
c.S4 = c.S6 + c.A3;
} else {
c.S4 = c.S6 + c.A3;
c.S4 = c.S4 + 1u;
}
c.V0 = c.S3 & 64u;
if (c.V0 != 0u) {
c.S4 = c.S4 + 2u;
}
c.S5 = A.ReadU32(c.SP + 60u);
// S5 becomes the larger of SP+60 and S4, compared as signed words; it is the field length before
// width padding.
c.V0 = (int) c.S5 < (int) c.S4 ? 1u : 0u;
if (c.V0 == 0u) {
c.V0 = c.S3 & 48u;
} else {
c.V0 = c.S3 & 48u;
c.S5 = c.S4;
}
// With neither bit 16 nor bit 32 of S3 set (mask 48), spaces go out from S5 up to the width at
// SP+68. For example, width 6 with S5 = 2 gives four spaces, and width 0 gives none.
if (c.V0 != 0u) {
c.A0 = c.FP;
} else {
c.A0 = c.FP;
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
if (c.A3 != 0u) {
c.S0 = c.S5;
if (c.V0 != 0u) {
while (true) {
Interrupts.Poll(c, m);
c.A0 = 32u;
c.RA = 2148268592u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
if (c.V0 == 0u) {
break;
}
c.A0 = c.FP;
}
c.A0 = c.FP;
}
}
}
// A nonzero FP is handed to func_800C1994 as the first character, ahead of any prefix or zeros.
if (c.A0 == 0u) {
c.V0 = c.S3 & 64u;
} else {
c.V0 = c.S3 & 64u;
c.RA = 2148268628u;
func_800C1994(c, m);
c.V0 = c.S3 & 64u;
}
// Bit 64 emits a two-character prefix: '0' (48), then the current format byte at S7,
// sign-extended.
if (c.V0 == 0u) {
c.V1 = c.S3 & 48u;
} else {
c.V1 = c.S3 & 48u;
c.A0 = 48u;
c.RA = 2148268648u;
func_800C1994(c, m);
c.A0 = (uint)(sbyte) A.ReadU8(c.S7);
c.RA = 2148268660u;
func_800C1994(c, m);
c.V1 = c.S3 & 48u;
}
// Only when bit 32 is set without bit 16 is the gap from S5 to the width filled with '0', placed
// after the sign and prefix.
c.V0 = 32u;
if (c.V1 == c.V0) {
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
c.S0 = c.S5;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268704u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
}
// Zeros from S4 up to SP+60 raise the length to that value; SP+60 = 5 with S4 = 2 emits three
// zeros.
c.A3 = A.ReadU32(c.SP + 60u);
c.S0 = c.S4;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268752u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 60u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
// The S6 buffer bytes go out in order from S2; S6 = 0 emits nothing.
c.S0 = c.S6 - 1u;
if ((int) c.S0 >= 0) {
do {
Interrupts.Poll(c, m);
c.A0 = (uint)(sbyte) A.ReadU8(c.S2);
c.S2 = c.S2 + 1u;
c.S0 = c.S0 - 1u;
c.RA = 2148268800u;
func_800C1994(c, m);
} while ((int) c.S0 >= 0);
}
// SP+64 is counted down one zero per pass and written back each time, so it is left at -1
// afterward; a value of 2 emits two zeros.
while (true) {
c.A3 = A.ReadU32(c.SP + 64u);
c.A3 = c.A3 - 1u;
if ((int) c.A3 < 0) {
break;
}
A.WriteU32(c.SP + 64u, c.A3);
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268824u;
func_800C1994(c, m);
}
A.WriteU32(c.SP + 64u, c.A3);
// Bit 16 puts the width padding after the field as spaces; across the three padding branches
// exactly one form is taken.
c.V0 = c.S3 & 16u;
if (c.V0 != 0u) {
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
c.S0 = c.S5;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 32u;
c.RA = 2148268884u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
}
// SP+56 grows by the larger of width and S5, which equals the characters handed out above.
c.V1 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.V1 < (int) c.S5 ? 1u : 0u;
if (c.V0 != 0u) {
c.V1 = c.S5;
}
c.A3 = A.ReadU32(c.SP + 56u);
c.A3 = c.A3 + c.V1;
A.WriteU32(c.SP + 56u, c.A3);
// S7 steps past the conversion byte before control continues in func_800BF5B4.
c.S7 = c.S7 + 1u;
func_800BF5B4(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800BF774(CpuContext c, IMemory m) {
PSMemory A = (PSMemory) m;
// Bit 1 is forced on just before the test, so the full word at S1 is read.
c.S3 = c.S3 | 1u;
c.V0 = c.S3 & 1u;
if (c.V0 != 0u) {
c.V0 = c.S3 & 4u;
c.S1 = c.S1 + 4u;
c.V1 = A.ReadU32(c.S1 - 4u);
} else {
c.V0 = c.S3 & 4u;
c.S1 = c.S1 + 4u;
if (c.V0 != 0u) {
c.V1 = (uint)((short) A.ReadU16(c.S1 - 4u));
} else {
c.V1 = A.ReadU32(c.S1 - 4u);
}
}
// A negative value is negated and FP set to 45 ('-'). Division below is unsigned, so -2147483648
// stays 0x80000000 and still yields 2147483648.
if ((int) c.V1 >= 0) {
c.A1 = 10u;
} else {
c.A1 = 10u;
c.V1 = 0u - c.V1;
c.FP = 45u;
}
// S4 on entry is saved as SP+60; a non-negative value clears bit 32 of S3 (mask 0xFFFFFFDF),
// turning off zero padding.
if ((int) c.S4 < 0) {
A.WriteU32(c.SP + 60u, c.S4);
} else {
A.WriteU32(c.SP + 60u, c.S4);
c.V0 = 4294967263u;
c.S3 = c.S3 & c.V0;
}
c.S2 = c.SP + 56u;
bool noDigits = false;
// A zero value with SP+60 = 0 skips digit generation: V0 = SP - (SP+56) makes S6 = 0, so nothing
// is printed for it.
if (c.V1 == 0u) {
c.A3 = A.ReadU32(c.SP + 60u);
c.V0 = c.SP - c.S2;
noDigits = c.A3 == 0u;
}
if (!noDigits) {
// Digits come out least significant first: LO takes the quotient, HI the remainder, which indexes
// the byte table addressed by SP+72, and S2 drops before each store. For 42, remainder 2 goes to
// SP+55, then remainder 4 to SP+54, and quotient 0 ends the loop.
while (true) {
Interrupts.Poll(c, m);
if (c.A1 != 0u) {
c.LO = c.V1 / c.A1;
c.HI = c.V1 % c.A1;
}
if (c.A1 == 0u) {
Bios.Break(c, m);
}
c.V1 = c.LO;
c.V0 = c.HI;
c.A3 = A.ReadU32(c.SP + 72u);
c.V0 = c.A3 + c.V0;
c.A0 = A.ReadU8(c.V0);
c.S2 = c.S2 - 1u;
if (c.V1 == 0u) {
break;
}
A.WriteU8(c.S2, (byte) c.A0);
}
// The last digit is stored here because the loop breaks before its own store.
A.WriteU8(c.S2, (byte) c.A0);
// SP+72 is then overwritten with a fixed address, which later conversions read unless it is set
// again.
c.A3 = 2148270080u;
c.A3 = c.A3 + 31216u;
// The bit-8 leading-zero step needs A1 = 8, so with A1 = 10 it adds nothing here.
c.V0 = c.S3 & 8u;
if (c.V0 == 0u) {
A.WriteU32(c.SP + 72u, c.A3);
} else {
A.WriteU32(c.SP + 72u, c.A3);
c.V0 = 8u;
if (c.A1 == c.V0) {
c.V0 = c.A0 << 24;
c.V0 = (uint)((int) c.V0 >> 24);
c.V1 = 48u;
if (c.V0 != c.V1) {
c.S2 = c.S2 - 1u;
A.WriteU8(c.S2, (byte) c.V1);
}
}
}
// S6 = (SP+56) - S2 is the count of bytes stored below SP+56, so the buffer never overlaps the
// count word at SP+56.
c.V0 = c.SP - c.S2;
}
c.S6 = c.V0 + 56u;
// From here the padding and count sequence matches func_800BF758, using the digit buffer at S2 and
// the sign in FP.
c.A3 = A.ReadU32(c.SP + 64u);
if (c.FP == 0u) {
c.S4 = c.S6 + c.A3;
} else {
c.S4 = c.S6 + c.A3;
c.S4 = c.S4 + 1u;
}
c.V0 = c.S3 & 64u;
if (c.V0 != 0u) {
c.S4 = c.S4 + 2u;
}
c.S5 = A.ReadU32(c.SP + 60u);
c.V0 = (int) c.S5 < (int) c.S4 ? 1u : 0u;
if (c.V0 == 0u) {
c.V0 = c.S3 & 48u;
} else {
c.V0 = c.S3 & 48u;
c.S5 = c.S4;
}
if (c.V0 != 0u) {
c.A0 = c.FP;
} else {
c.A0 = c.FP;
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
if (c.A3 != 0u) {
c.S0 = c.S5;
if (c.V0 != 0u) {
while (true) {
Interrupts.Poll(c, m);
c.A0 = 32u;
c.RA = 2148268592u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
if (c.V0 == 0u) {
break;
}
c.A0 = c.FP;
}
c.A0 = c.FP;
}
}
}
if (c.A0 == 0u) {
c.V0 = c.S3 & 64u;
} else {
c.V0 = c.S3 & 64u;
c.RA = 2148268628u;
func_800C1994(c, m);
c.V0 = c.S3 & 64u;
}
if (c.V0 == 0u) {
c.V1 = c.S3 & 48u;
} else {
c.V1 = c.S3 & 48u;
c.A0 = 48u;
c.RA = 2148268648u;
func_800C1994(c, m);
c.A0 = (uint)(sbyte) A.ReadU8(c.S7);
c.RA = 2148268660u;
func_800C1994(c, m);
c.V1 = c.S3 & 48u;
}
c.V0 = 32u;
if (c.V1 == c.V0) {
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
c.S0 = c.S5;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268704u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
}
c.A3 = A.ReadU32(c.SP + 60u);
c.S0 = c.S4;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268752u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 60u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
c.S0 = c.S6 - 1u;
if ((int) c.S0 >= 0) {
do {
Interrupts.Poll(c, m);
c.A0 = (uint)(sbyte) A.ReadU8(c.S2);
c.S2 = c.S2 + 1u;
c.S0 = c.S0 - 1u;
c.RA = 2148268800u;
func_800C1994(c, m);
} while ((int) c.S0 >= 0);
}
while (true) {
c.A3 = A.ReadU32(c.SP + 64u);
c.A3 = c.A3 - 1u;
if ((int) c.A3 < 0) {
break;
}
A.WriteU32(c.SP + 64u, c.A3);
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268824u;
func_800C1994(c, m);
}
A.WriteU32(c.SP + 64u, c.A3);
c.V0 = c.S3 & 16u;
if (c.V0 != 0u) {
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
c.S0 = c.S5;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 32u;
c.RA = 2148268884u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
}
c.V1 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.V1 < (int) c.S5 ? 1u : 0u;
if (c.V0 != 0u) {
c.V1 = c.S5;
}
// The field length is added to the count at SP+56, and S7 advances.
c.A3 = A.ReadU32(c.SP + 56u);
c.A3 = c.A3 + c.V1;
A.WriteU32(c.SP + 56u, c.A3);
c.S7 = c.S7 + 1u;
func_800BF5B4(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800BF7BC(CpuContext c, IMemory m) {
PSMemory A = (PSMemory) m;
// The argument word is a pointer that receives the count at SP+56. It is written as 16 bits when
// S3 bit 1 is clear and bit 4 is set, otherwise as 32 bits.
bool shortTarget = false;
c.V0 = c.S3 & 1u;
if (c.V0 != 0u) {
c.V0 = c.S3 & 4u;
} else {
c.V0 = c.S3 & 4u;
shortTarget = c.V0 != 0u;
}
c.S1 = c.S1 + 4u;
c.V0 = A.ReadU32(c.S1 - 4u);
if (shortTarget) {
c.A3 = A.ReadU16(c.SP + 56u);
A.WriteU16(c.V0, (ushort) c.A3);
} else {
c.A3 = A.ReadU32(c.SP + 56u);
A.WriteU32(c.V0, c.A3);
}
// No characters are emitted and the count is left unchanged before continuing in func_800BF5B4.
c.S7 = c.S7 + 1u;
func_800BF5B4(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800BF7F8(CpuContext c, IMemory m) {
PSMemory A = (PSMemory) m;
c.S3 = c.S3 | 1u;
c.V0 = c.S3 & 1u;
if (c.V0 != 0u) {
c.V0 = c.S3 & 4u;
c.S1 = c.S1 + 4u;
c.V1 = A.ReadU32(c.S1 - 4u);
c.A1 = 8u;
c.FP = 0u;
} else {
c.V0 = c.S3 & 4u;
c.A1 = 8u;
c.S1 = c.S1 + 4u;
if (c.V0 != 0u) {
c.V1 = (uint)((short) A.ReadU16(c.S1 - 4u));
} else {
c.V1 = A.ReadU32(c.S1 - 4u);
}
c.FP = 0u;
}
// As in the decimal path, a non-negative S4 is saved to SP+60 and clears zero padding.
if ((int) c.S4 < 0) {
A.WriteU32(c.SP + 60u, c.S4);
} else {
A.WriteU32(c.SP + 60u, c.S4);
c.V0 = 4294967263u;
c.S3 = c.S3 & c.V0;
}
c.S2 = c.SP + 56u;
bool noDigits = false;
if (c.V1 == 0u) {
c.A3 = A.ReadU32(c.SP + 60u);
c.V0 = c.SP - c.S2;
noDigits = c.A3 == 0u;
}
if (!noDigits) {
// Octal digits are produced by repeated division by 8, least significant first; 8 gives remainder
// 0 then 1, so "10".
while (true) {
Interrupts.Poll(c, m);
if (c.A1 != 0u) {
c.LO = c.V1 / c.A1;
c.HI = c.V1 % c.A1;
}
if (c.A1 == 0u) {
Bios.Break(c, m);
}
c.V1 = c.LO;
c.V0 = c.HI;
c.A3 = A.ReadU32(c.SP + 72u);
c.V0 = c.A3 + c.V0;
c.A0 = A.ReadU8(c.V0);
c.S2 = c.S2 - 1u;
if (c.V1 == 0u) {
break;
}
A.WriteU8(c.S2, (byte) c.A0);
}
A.WriteU8(c.S2, (byte) c.A0);
c.A3 = 2148270080u;
c.A3 = c.A3 + 31216u;
c.V0 = c.S3 & 8u;
if (c.V0 == 0u) {
A.WriteU32(c.SP + 72u, c.A3);
} else {
A.WriteU32(c.SP + 72u, c.A3);
c.V0 = 8u;
// With bit 8 set, a '0' is prepended unless the leading digit already is '0'. "10" becomes "010"
// and S6 = 3, while a zero value's "0" is left as is.
if (c.A1 == c.V0) {
c.V0 = c.A0 << 24;
c.V0 = (uint)((int) c.V0 >> 24);
c.V1 = 48u;
if (c.V0 != c.V1) {
c.S2 = c.S2 - 1u;
A.WriteU8(c.S2, (byte) c.V1);
}
}
}
c.V0 = c.SP - c.S2;
}
// S6 now counts the digits, including any prepended '0', for the shared padding sequence.
c.S6 = c.V0 + 56u;
c.A3 = A.ReadU32(c.SP + 64u);
if (c.FP == 0u) {
c.S4 = c.S6 + c.A3;
} else {
c.S4 = c.S6 + c.A3;
c.S4 = c.S4 + 1u;
}
c.V0 = c.S3 & 64u;
if (c.V0 != 0u) {
c.S4 = c.S4 + 2u;
}
c.S5 = A.ReadU32(c.SP + 60u);
c.V0 = (int) c.S5 < (int) c.S4 ? 1u : 0u;
if (c.V0 == 0u) {
c.V0 = c.S3 & 48u;
} else {
c.V0 = c.S3 & 48u;
c.S5 = c.S4;
}
if (c.V0 != 0u) {
c.A0 = c.FP;
} else {
c.A0 = c.FP;
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
if (c.A3 != 0u) {
c.S0 = c.S5;
if (c.V0 != 0u) {
while (true) {
Interrupts.Poll(c, m);
c.A0 = 32u;
c.RA = 2148268592u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
if (c.V0 == 0u) {
break;
}
c.A0 = c.FP;
}
c.A0 = c.FP;
}
}
}
if (c.A0 == 0u) {
c.V0 = c.S3 & 64u;
} else {
c.V0 = c.S3 & 64u;
c.RA = 2148268628u;
func_800C1994(c, m);
c.V0 = c.S3 & 64u;
}
if (c.V0 == 0u) {
c.V1 = c.S3 & 48u;
} else {
c.V1 = c.S3 & 48u;
c.A0 = 48u;
c.RA = 2148268648u;
func_800C1994(c, m);
c.A0 = (uint)(sbyte) A.ReadU8(c.S7);
c.RA = 2148268660u;
func_800C1994(c, m);
c.V1 = c.S3 & 48u;
}
c.V0 = 32u;
if (c.V1 == c.V0) {
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
c.S0 = c.S5;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268704u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
}
c.A3 = A.ReadU32(c.SP + 60u);
c.S0 = c.S4;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268752u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 60u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
c.S0 = c.S6 - 1u;
if ((int) c.S0 >= 0) {
do {
Interrupts.Poll(c, m);
c.A0 = (uint)(sbyte) A.ReadU8(c.S2);
c.S2 = c.S2 + 1u;
c.S0 = c.S0 - 1u;
c.RA = 2148268800u;
func_800C1994(c, m);
} while ((int) c.S0 >= 0);
}
while (true) {
c.A3 = A.ReadU32(c.SP + 64u);
c.A3 = c.A3 - 1u;
if ((int) c.A3 < 0) {
break;
}
A.WriteU32(c.SP + 64u, c.A3);
Interrupts.Poll(c, m);
c.A0 = 48u;
c.RA = 2148268824u;
func_800C1994(c, m);
}
A.WriteU32(c.SP + 64u, c.A3);
c.V0 = c.S3 & 16u;
if (c.V0 != 0u) {
c.A3 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.S5 < (int) c.A3 ? 1u : 0u;
c.S0 = c.S5;
if (c.V0 != 0u) {
do {
Interrupts.Poll(c, m);
c.A0 = 32u;
c.RA = 2148268884u;
func_800C1994(c, m);
c.A3 = A.ReadU32(c.SP + 68u);
c.S0 = c.S0 + 1u;
c.V0 = (int) c.S0 < (int) c.A3 ? 1u : 0u;
} while (c.V0 != 0u);
}
}
c.V1 = A.ReadU32(c.SP + 68u);
c.V0 = (int) c.V1 < (int) c.S5 ? 1u : 0u;
if (c.V0 != 0u) {
c.V1 = c.S5;
}
c.A3 = A.ReadU32(c.SP + 56u);
c.A3 = c.A3 + c.V1;
// The count at SP+56 grows by the octal field length before control returns to func_800BF5B4.
A.WriteU32(c.SP + 56u, c.A3);
c.S7 = c.S7 + 1u;
func_800BF5B4(c, m);
}
}
