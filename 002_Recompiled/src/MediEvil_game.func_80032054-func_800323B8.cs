/*
 * Drives a state word that sits 220 bytes past a fixed block, and builds chained 132-byte blocks
 * from a byte stream. That block is at 2148466688 - 4580 and is called the header below. The first
 * four methods find one 12-byte entry: the word at header+16 picks a 100-byte record in a table at
 * 2148401152 - 22924, that record's word at +80 points to an entry list, and the signed halfword
 * at header+32 picks the entry. They pass that entry to a helper and set the state word to 9, 6, 7
 * or 8, and func_8003226C moves the same word to 1 from 8 or 0. func_80032298 reads a mode through
 * the pointer at 528482304+164 and either calls func_80032598 once with flags or splits a
 * -100-terminated byte stream into groups, calling it once per group; the last four methods enter
 * its tail or scan loop and need its frame and registers in place.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Adds one to the entry counter at header+32, then loads the first word of the selected
        /// entry into A0, calls func_800A80E0 and sets the state word to 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80032054(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.V0 = 2148466688;
c.V0 = c.V0 - 4580;
c.A1 = 2148401152;
c.A0 = memory.ReadU16(c.V0 + 32);
c.A1 = c.A1 - 22924;
c.A0 = c.A0 + 1;
// The counter is stored as 16 bits and then sign-extended, so 0x7FFF plus one becomes -32768 and
// selects an entry before the list start.
memory.WriteU16(c.V0 + 32, (ushort)c.A0);
c.A0 = c.A0 << 16;
c.V0 = memory.ReadU32(c.V0 + 16);
c.A0 = (uint)((int)c.A0 >> 16);
// Record offset is ((index*3)*8 + index)*4 = index*100; index 2 gives 200, so the list pointer is
// read from table+280.
c.V1 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 3;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 + c.A1;
// Entry offset is counter*3*4 = counter*12; counter 3 adds 36 to the list pointer.
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V1 = memory.ReadU32(c.V1 + 80);
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.V1;
c.A0 = memory.ReadU32(c.V0 + 0);
c.RA = 0x800320B4;
func_800A80E0(c, m);
c.V1 = 2148466688;
c.V0 = 9;
// 2148466688 - 4360 is header+220, the state word that func_8003226C also reaches as (2148466688 -
// 4508) + 148.
memory.WriteU32(c.V1 - 4360, c.V0);
// Restores RA, S1 and S0 and pops 32 bytes; no frame is pushed here, so the stack must already
// hold one laid out this way.
c.RA = memory.ReadU32(c.SP + 24);
c.S1 = memory.ReadU32(c.SP + 20);
c.S0 = memory.ReadU32(c.SP + 16);
c.SP = c.SP + 32;
return; }
        /// <summary>
        /// Looks up the same entry as func_80032054 without advancing the counter and passes its
        /// first word to func_800A8338. Sets the state word to 6 only when that call returns zero
        /// in V0; a nonzero result leaves the state as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800320C0(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.A1 = 2148401152;
c.A0 = 2148466688;
c.A0 = c.A0 - 4580;
c.A1 = c.A1 - 22924;
c.V0 = memory.ReadU32(c.A0 + 16);
c.A0 = (uint)(short)memory.ReadU16(c.A0 + 32);
c.V1 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 3;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 + c.A1;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V1 = memory.ReadU32(c.V1 + 80);
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.V1;
c.A0 = memory.ReadU32(c.V0 + 0);
c.RA = 0x80032110;
func_800A8338(c, m);
if (c.V0 != 0) {
c.V1 = 2148466688;
goto L_8003216C;}
c.V1 = 2148466688;
c.V0 = 6;
memory.WriteU32(c.V1 - 4360, c.V0);
L_8003216C:
c.RA = memory.ReadU32(c.SP + 24);
c.S1 = memory.ReadU32(c.SP + 20);
c.S0 = memory.ReadU32(c.SP + 16);
c.SP = c.SP + 32;
return; }
        /// <summary>
        /// Same lookup as func_800320C0, but passes the entry's first word to func_800A83E0 and
        /// sets the state word to 7 whatever that call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80032120(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.A1 = 2148401152;
c.A0 = 2148466688;
c.A0 = c.A0 - 4580;
c.A1 = c.A1 - 22924;
c.V0 = memory.ReadU32(c.A0 + 16);
c.A0 = (uint)(short)memory.ReadU16(c.A0 + 32);
c.V1 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 3;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 + c.A1;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V1 = memory.ReadU32(c.V1 + 80);
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.V1;
c.A0 = memory.ReadU32(c.V0 + 0);
c.RA = 0x80032170;
func_800A83E0(c, m);
c.V1 = 2148466688;
c.V0 = 7;
memory.WriteU32(c.V1 - 4360, c.V0);
c.RA = memory.ReadU32(c.SP + 24);
c.S1 = memory.ReadU32(c.SP + 20);
c.S0 = memory.ReadU32(c.SP + 16);
c.SP = c.SP + 32;
return; }
        /// <summary>
        /// Calls func_8006D518, then copies the halfword at offset 4 of the current entry into one
        /// of two slots, chosen by the word at GP+1604. When that word is zero the value goes to
        /// header+224 with bit 15 set; otherwise it goes to header+228 unchanged. Both paths then
        /// copy the halfword at header+56 to GP+1636, pass it to func_8006DBD8 and set the state
        /// word to 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8003217C(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.RA = 0x80032184;
func_8006D518(c, m);
c.V0 = memory.ReadU32(c.GP + 1604);
if (c.V0 != 0) {
c.A1 = 2148401152;
goto L_800321BC;}
c.A1 = 2148401152;
c.A0 = 2148466688;
c.A0 = c.A0 - 4580;
c.A1 = c.A1 - 22924;
c.V0 = memory.ReadU32(c.A0 + 16);
c.A0 = (uint)(short)memory.ReadU16(c.A0 + 32);
c.V1 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 3;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 + c.A1;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V1 = memory.ReadU32(c.V1 + 80);
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.V1;
c.V0 = memory.ReadU16(c.V0 + 4);
c.V1 = 2148466688;
// For example, 0x0012 is stored as 0x8012 here, while the other path stores 0x0012 as it is.
c.V0 = c.V0 | 0x8000;
memory.WriteU16(c.V1 - 4356, (ushort)c.V0);
goto L_80032228;
L_800321BC:
c.A0 = 2148466688;
c.A0 = c.A0 - 4580;
c.A1 = c.A1 - 22924;
c.V0 = memory.ReadU32(c.A0 + 16);
c.A0 = (uint)(short)memory.ReadU16(c.A0 + 32);
c.V1 = c.V0 << 1;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 3;
c.V1 = c.V1 + c.V0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 + c.A1;
c.V0 = c.A0 << 1;
c.V0 = c.V0 + c.A0;
c.V1 = memory.ReadU32(c.V1 + 80);
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.V1;
c.V1 = memory.ReadU16(c.V0 + 4);
c.V0 = 2148466688;
memory.WriteU16(c.V0 - 4352, (ushort)c.V1);
L_80032228:
c.V0 = 2148466688;
c.V0 = memory.ReadU16(c.V0 - 4524);
memory.WriteU16(c.GP + 1636, (ushort)c.V0);
// A0 keeps only the low 16 bits, matching the halfword just written to GP+1636.
c.A0 = c.V0 & 0xFFFF;
c.RA = 0x8003224C;
func_8006DBD8(c, m);
c.V1 = 2148466688;
c.V0 = 8;
memory.WriteU32(c.V1 - 4360, c.V0);
c.RA = memory.ReadU32(c.SP + 24);
c.S1 = memory.ReadU32(c.SP + 20);
c.S0 = memory.ReadU32(c.SP + 16);
c.SP = c.SP + 32;
return; }
        /// <summary>
        /// Works on (2148466688 - 4508) + 148, which is header+220, the state word the methods
        /// above write. A value of 8 or 0 becomes 1, and any other value is left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8003226C(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.V0 = 2148466688;
c.A0 = c.V0 - 4508;
c.V1 = memory.ReadU32(c.A0 + 148);
c.V0 = 8;
if (c.V1 == c.V0) {
c.V0 = 1;
goto L_80032288;}
c.V0 = 1;
if (c.V1 != 0) {
goto L_8003228C;}
L_80032288:
memory.WriteU32(c.A0 + 148, c.V0);
L_8003228C:
return; }
        /// <summary>
        /// Keeps A0 in S5 and writes it into the first word of each block it fills. Takes the
        /// current block from offset 116 of P, the structure found at 528482304+164, records it at
        /// GP+1192 and runs func_8003414C with P+16. The mode word at offset 180 of P's +8 object
        /// then chooses between one flagged func_80032598 call and a per-group scan of a byte
        /// stream. Optional helpers on P's +128 and +124 fields run last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80032298(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.SP = c.SP - 88;
memory.WriteU32(c.SP + 76, c.S5);
c.S5 = c.A0;
memory.WriteU32(c.SP + 64, c.S2);
c.S2 = 0;
memory.WriteU32(c.SP + 72, c.S4);
c.S4 = c.S2;
c.A1 = 528482304;
c.A1 = memory.ReadU32(c.A1 + 164);
memory.WriteU32(c.SP + 80, c.RA);
memory.WriteU32(c.SP + 68, c.S3);
memory.WriteU32(c.SP + 60, c.S1);
memory.WriteU32(c.SP + 56, c.S0);
c.V0 = memory.ReadU32(c.A1 + 116);
c.A1 = c.A1 + 16;
memory.WriteU32(c.GP + 1192, c.V0);
memory.WriteU32(c.V0 + 0, c.S5);
c.RA = 0x800322E0;
func_8003414C(c, m);
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.S3 = c.S2;
c.V0 = memory.ReadU32(c.V0 + 8);
c.S1 = c.S2;
c.A1 = memory.ReadU32(c.V0 + 180);
// Modes 0 to 4 go through a five-entry jump table; the compare is unsigned, so any larger value,
// including a negative one, is taken as the address of the byte stream.
c.V0 = (c.A1 < 5) ? 1u : 0u;
if (c.V0 == 0) {
c.A2 = c.S2;
goto L_80032350;}
c.A2 = c.S2;
c.V0 = 2148270080;
c.V0 = c.V0 + 22060;
c.V1 = c.A1 << 2;
c.V1 = c.V1 + c.V0;
c.V0 = memory.ReadU32(c.V1 + 0);
// Case 0x80032328 sets S3, 0x80032330 sets S3 and S2, 0x80032334 sets S2, 0x8003233C sets S3, S2
// and S4, and 0x80032348 sets none. Any other target goes to Dispatcher.Call, and the method
// returns without its epilogue.
switch (c.V0)
{
	case 0x80032328: goto L_80032328;
	case 0x80032330: goto L_80032330;
	case 0x80032334: goto L_80032334;
	case 0x8003233C: goto L_8003233C;
	case 0x80032348: goto L_80032348;
	default: Dispatcher.Call(c, m, c.V0);
		return;
}
L_80032328:
c.S3 = 1;
goto L_80032348;
L_80032330:
c.S3 = 1;
L_80032334:
c.S2 = 1;
goto L_80032348;
L_8003233C:
c.S3 = 1;
c.S2 = c.S3;
c.S4 = c.S3;
L_80032348:
c.A1 = 0;
c.S0 = 0xFFFFFFFF;
goto L_80032484;
L_80032350:
c.S3 = 1;
c.S0 = 4;
// Stream mode first zeroes five group-start words at SP+24..SP+40 and five count bytes at
// SP+48..SP+52, walking down from index 4; the last byte is cleared after the loop once S0 goes
// negative.
c.A0 = c.SP + 48;
c.V1 = c.SP + 40;
L_80032360:
Interrupts.Poll(c, m);
memory.WriteU32(c.V1 + 0, 0);
c.V1 = c.V1 - 4;
c.V0 = c.A0 + c.S0;
c.S0 = c.S0 - 1;
if ((int)c.S0 < 0) {
goto L_80032380;}
memory.WriteU8(c.V0 + 0, (byte)0);
goto L_80032360;
L_80032380:
memory.WriteU8(c.V0 + 0, (byte)0);
c.S0 = 0xFFFFFFFF;
// A byte of -100 (0x9C read as signed) ends the stream; if it is the first byte, no group is
// recorded.
c.A0 = memory.ReadU8(c.A1 + 0);
c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 0);
c.V0 = 0xFFFFFF9C;
if (c.V1 == c.V0) {
c.A1 = c.A1 + 1;
goto L_80032464;}
c.A1 = c.A1 + 1;
// T3 is a second jump table, T1 the count bytes, and T2 the terminator; T0 and A3 both walk the
// word array at SP+24.
c.V0 = 2148270080;
c.T3 = c.V0 + 22084;
c.T1 = c.SP + 48;
c.T2 = 0xFFFFFF9C;
c.V1 = c.SP + 24;
c.V0 = c.A2 << 2;
c.T0 = c.V0 + c.V1;
c.V0 = c.S1 << 2;
c.A3 = c.V0 + c.V1;
L_800323B8:
Interrupts.Poll(c, m);
// (byte + 99) is cut to a signed byte, so -99 gives index 0 and -93 gives 6; an ordinary byte such
// as 5 gives 104, fails the < 7 test and is counted at L_80032434.
c.V0 = c.A0 + 99;
c.V0 = c.V0 << 24;
c.V1 = (uint)((int)c.V0 >> 24);
c.V0 = (c.V1 < 7) ? 1u : 0u;
if (c.V0 == 0) {
c.V0 = c.V1 << 2;
goto L_80032434;}
c.V0 = c.V1 << 2;
c.V0 = c.V0 + c.T3;
c.V0 = memory.ReadU32(c.V0 + 0);
// L_800323E4 opens a new group that starts at the next byte, stored through A3, and makes it
// current. L_800323F8 stores A1 through T0 only when its running count A2 equals the byte at
// offset 6 of P's +12 object, and makes group S1 current. L_8003242C sets S2, and L_80032448 just
// moves on.
switch (c.V0)
{
	case 0x800323E4: goto L_800323E4;
	case 0x800323F8: goto L_800323F8;
	case 0x8003242C: goto L_8003242C;
	case 0x80032448: goto L_80032448;
	default: Dispatcher.Call(c, m, c.V0);
		return;
}
L_800323E4:
memory.WriteU32(c.A3 + 0, c.A1);
c.S0 = c.S1;
c.A3 = c.A3 + 4;
c.S1 = c.S1 + 1;
goto L_80032448;
L_800323F8:
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V0 + 12);
c.V0 = memory.ReadU8(c.V0 + 6);
if (c.A2 != c.V0) {
c.S0 = c.S1;
goto L_80032420;}
c.S0 = c.S1;
memory.WriteU32(c.T0 + 0, c.A1);
L_80032420:
c.T0 = c.T0 + 4;
c.A2 = c.A2 + 1;
goto L_80032448;
L_8003242C:
c.S2 = 1;
goto L_80032448;
L_80032434:
c.V1 = c.T1 + c.S0;
// Each ordinary byte adds one to the current group's count, which is a byte and so wraps after
// 255.
c.V0 = memory.ReadU8(c.V1 + 0);
c.V0 = c.V0 + 1;
memory.WriteU8(c.V1 + 0, (byte)c.V0);
L_80032448:
c.A0 = memory.ReadU8(c.A1 + 0);
c.V0 = (uint)(sbyte)memory.ReadU8(c.A1 + 0);
if (c.V0 == c.T2) {
goto L_80032460;}
c.A1 = c.A1 + 1;
goto L_800323B8;
L_80032460:
c.A1 = c.A1 + 1;
L_80032464:
if (c.A2 == 0) {
c.S0 = 0;
goto L_80032484;}
c.S0 = 0;
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V0 + 12);
c.S0 = memory.ReadU8(c.V0 + 6);
c.S1 = 1;
L_80032484:
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = c.V0 + 100;
memory.WriteU32(c.GP + 1176, c.V0);
if (c.A1 != 0) {
c.A2 = c.S3;
goto L_800324B4;}
c.A2 = c.S3;
// S4 goes in the fifth-argument slot at SP+16, and the single call passes A0 = 0 and A1 = 1.
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = 0;
c.A1 = 1;
c.A3 = c.S2;
c.RA = 0x800324AC;
func_80032598(c, m);
goto L_80032528;
L_800324B4:
Interrupts.Poll(c, m);
c.A3 = c.S2;
// For each group, A0 is its start pointer and A1 its count sign-extended, so a count of 200
// arrives as -56.
c.V1 = c.S0 << 2;
c.V0 = c.SP + c.S0;
c.S0 = c.S0 + 1;
c.A1 = (uint)(sbyte)memory.ReadU8(c.V0 + 48);
c.V0 = c.SP + c.V1;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = memory.ReadU32(c.V0 + 24);
c.S1 = c.S1 - 1;
c.RA = 0x800324DC;
func_80032598(c, m);
// No new block is made after the last group.
if (c.S1 == 0) {
c.A0 = 132;
goto L_80032528;}
// Otherwise a block from func_800A403C(132, 0) is linked at offset 96 of the current block and
// passed to func_8002348C with 0 and 132. It then becomes current at GP+1192, gets S5 in its first
// word and goes to func_8003414C at offset 100 before the next group.
c.A0 = 132;
c.A1 = 0;
c.RA = 0x800324EC;
func_800A403C(c, m);
c.A0 = c.V0;
c.A1 = 0;
c.V0 = memory.ReadU32(c.GP + 1192);
c.A2 = 132;
memory.WriteU32(c.V0 + 96, c.A0);
c.RA = 0x80032504;
func_8002348C(c, m);
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = memory.ReadU32(c.V0 + 96);
c.A0 = c.S5;
c.A1 = c.V0 + 100;
memory.WriteU32(c.GP + 1192, c.V0);
memory.WriteU32(c.V0 + 0, c.S5);
c.RA = 0x80032524;
func_8003414C(c, m);
c.A2 = c.S3;
goto L_800324B4;
L_80032528:
c.A1 = 528482304;
c.A1 = memory.ReadU32(c.A1 + 164);
c.A0 = memory.ReadU32(c.A1 + 128);
if (c.A0 == 0) {
c.A0 = c.A0 + 64;
goto L_80032550;}
c.A0 = c.A0 + 64;
c.A1 = c.A1 + 16;
c.RA = 0x80032550;
func_800A7A3C(c, m);
L_80032550:
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V0 + 124);
if (c.V0 != 0) {
c.A0 = 0;
c.RA = 0x80032574;
func_80038610(c, m);
}
// Restores S0 to S5 and RA and pops the 88-byte frame.
c.RA = memory.ReadU32(c.SP + 80);
c.S5 = memory.ReadU32(c.SP + 76);
c.S4 = memory.ReadU32(c.SP + 72);
c.S3 = memory.ReadU32(c.SP + 68);
c.S2 = memory.ReadU32(c.SP + 64);
c.S1 = memory.ReadU32(c.SP + 60);
c.S0 = memory.ReadU32(c.SP + 56);
c.SP = c.SP + 88;
return; }
        /// <summary>
        /// Continues func_80032298 from its 0x80032328 case: sets S3, zeroes A1 and makes the
        /// single func_80032598 call with A0 = 0 and A1 = 1. It pushes no frame but restores from
        /// SP+56..SP+80 and pops 88 bytes, so the stack and S2, S4 and S5 must be as func_80032298
        /// left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80032328(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.S3 = 1;
c.A1 = 0;
c.S0 = 0xFFFFFFFF;
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = c.V0 + 100;
memory.WriteU32(c.GP + 1176, c.V0);
if (c.A1 != 0) {
c.A2 = c.S3;
goto L_800324B4;}
c.A2 = c.S3;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = 0;
c.A1 = 1;
c.A3 = c.S2;
c.RA = 0x800324AC;
func_80032598(c, m);
goto L_80032528;
L_800324B4:
Interrupts.Poll(c, m);
c.A3 = c.S2;
c.V1 = c.S0 << 2;
c.V0 = c.SP + c.S0;
c.S0 = c.S0 + 1;
c.A1 = (uint)(sbyte)memory.ReadU8(c.V0 + 48);
c.V0 = c.SP + c.V1;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = memory.ReadU32(c.V0 + 24);
c.S1 = c.S1 - 1;
c.RA = 0x800324DC;
func_80032598(c, m);
if (c.S1 == 0) {
c.A0 = 132;
goto L_80032528;}
c.A0 = 132;
c.A1 = 0;
c.RA = 0x800324EC;
func_800A403C(c, m);
c.A0 = c.V0;
c.A1 = 0;
c.V0 = memory.ReadU32(c.GP + 1192);
c.A2 = 132;
memory.WriteU32(c.V0 + 96, c.A0);
c.RA = 0x80032504;
func_8002348C(c, m);
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = memory.ReadU32(c.V0 + 96);
c.A0 = c.S5;
c.A1 = c.V0 + 100;
memory.WriteU32(c.GP + 1192, c.V0);
memory.WriteU32(c.V0 + 0, c.S5);
c.RA = 0x80032524;
func_8003414C(c, m);
c.A2 = c.S3;
goto L_800324B4;
L_80032528:
c.A1 = 528482304;
c.A1 = memory.ReadU32(c.A1 + 164);
c.A0 = memory.ReadU32(c.A1 + 128);
if (c.A0 == 0) {
c.A0 = c.A0 + 64;
goto L_80032550;}
c.A0 = c.A0 + 64;
c.A1 = c.A1 + 16;
c.RA = 0x80032550;
func_800A7A3C(c, m);
L_80032550:
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V0 + 124);
if (c.V0 != 0) {
c.A0 = 0;
c.RA = 0x80032574;
func_80038610(c, m);
}
c.RA = memory.ReadU32(c.SP + 80);
c.S5 = memory.ReadU32(c.SP + 76);
c.S4 = memory.ReadU32(c.SP + 72);
c.S3 = memory.ReadU32(c.SP + 68);
c.S2 = memory.ReadU32(c.SP + 64);
c.S1 = memory.ReadU32(c.SP + 60);
c.S0 = memory.ReadU32(c.SP + 56);
c.SP = c.SP + 88;
return; }
        /// <summary>
        /// The same tail entered at the 0x80032330 case, with S3 and S2 set; the same stack and
        /// register needs apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80032330(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.S3 = 1;
c.S2 = 1;
c.A1 = 0;
c.S0 = 0xFFFFFFFF;
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = c.V0 + 100;
memory.WriteU32(c.GP + 1176, c.V0);
if (c.A1 != 0) {
c.A2 = c.S3;
goto L_800324B4;}
c.A2 = c.S3;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = 0;
c.A1 = 1;
c.A3 = c.S2;
c.RA = 0x800324AC;
func_80032598(c, m);
goto L_80032528;
L_800324B4:
Interrupts.Poll(c, m);
c.A3 = c.S2;
c.V1 = c.S0 << 2;
c.V0 = c.SP + c.S0;
c.S0 = c.S0 + 1;
c.A1 = (uint)(sbyte)memory.ReadU8(c.V0 + 48);
c.V0 = c.SP + c.V1;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = memory.ReadU32(c.V0 + 24);
c.S1 = c.S1 - 1;
c.RA = 0x800324DC;
func_80032598(c, m);
if (c.S1 == 0) {
c.A0 = 132;
goto L_80032528;}
c.A0 = 132;
c.A1 = 0;
c.RA = 0x800324EC;
func_800A403C(c, m);
c.A0 = c.V0;
c.A1 = 0;
c.V0 = memory.ReadU32(c.GP + 1192);
c.A2 = 132;
memory.WriteU32(c.V0 + 96, c.A0);
c.RA = 0x80032504;
func_8002348C(c, m);
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = memory.ReadU32(c.V0 + 96);
c.A0 = c.S5;
c.A1 = c.V0 + 100;
memory.WriteU32(c.GP + 1192, c.V0);
memory.WriteU32(c.V0 + 0, c.S5);
c.RA = 0x80032524;
func_8003414C(c, m);
c.A2 = c.S3;
goto L_800324B4;
L_80032528:
c.A1 = 528482304;
c.A1 = memory.ReadU32(c.A1 + 164);
c.A0 = memory.ReadU32(c.A1 + 128);
if (c.A0 == 0) {
c.A0 = c.A0 + 64;
goto L_80032550;}
c.A0 = c.A0 + 64;
c.A1 = c.A1 + 16;
c.RA = 0x80032550;
func_800A7A3C(c, m);
L_80032550:
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V0 + 124);
if (c.V0 != 0) {
c.A0 = 0;
c.RA = 0x80032574;
func_80038610(c, m);
}
c.RA = memory.ReadU32(c.SP + 80);
c.S5 = memory.ReadU32(c.SP + 76);
c.S4 = memory.ReadU32(c.SP + 72);
c.S3 = memory.ReadU32(c.SP + 68);
c.S2 = memory.ReadU32(c.SP + 64);
c.S1 = memory.ReadU32(c.SP + 60);
c.S0 = memory.ReadU32(c.SP + 56);
c.SP = c.SP + 88;
return; }
        /// <summary>
        /// The same tail entered at the 0x8003233C case, with S3, S2 and S4 set to 1, so
        /// func_80032598 gets 1 in A2, A3 and the SP+16 slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8003233C(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
c.S3 = 1;
c.S2 = c.S3;
c.S4 = c.S3;
c.A1 = 0;
c.S0 = 0xFFFFFFFF;
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = c.V0 + 100;
memory.WriteU32(c.GP + 1176, c.V0);
if (c.A1 != 0) {
c.A2 = c.S3;
goto L_800324B4;}
c.A2 = c.S3;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = 0;
c.A1 = 1;
c.A3 = c.S2;
c.RA = 0x800324AC;
func_80032598(c, m);
goto L_80032528;
L_800324B4:
Interrupts.Poll(c, m);
c.A3 = c.S2;
c.V1 = c.S0 << 2;
c.V0 = c.SP + c.S0;
c.S0 = c.S0 + 1;
c.A1 = (uint)(sbyte)memory.ReadU8(c.V0 + 48);
c.V0 = c.SP + c.V1;
memory.WriteU32(c.SP + 16, c.S4);
c.A0 = memory.ReadU32(c.V0 + 24);
c.S1 = c.S1 - 1;
c.RA = 0x800324DC;
func_80032598(c, m);
if (c.S1 == 0) {
c.A0 = 132;
goto L_80032528;}
c.A0 = 132;
c.A1 = 0;
c.RA = 0x800324EC;
func_800A403C(c, m);
c.A0 = c.V0;
c.A1 = 0;
c.V0 = memory.ReadU32(c.GP + 1192);
c.A2 = 132;
memory.WriteU32(c.V0 + 96, c.A0);
c.RA = 0x80032504;
func_8002348C(c, m);
c.V0 = memory.ReadU32(c.GP + 1192);
c.V0 = memory.ReadU32(c.V0 + 96);
c.A0 = c.S5;
c.A1 = c.V0 + 100;
memory.WriteU32(c.GP + 1192, c.V0);
memory.WriteU32(c.V0 + 0, c.S5);
c.RA = 0x80032524;
func_8003414C(c, m);
c.A2 = c.S3;
goto L_800324B4;
L_80032528:
c.A1 = 528482304;
c.A1 = memory.ReadU32(c.A1 + 164);
c.A0 = memory.ReadU32(c.A1 + 128);
if (c.A0 == 0) {
c.A0 = c.A0 + 64;
goto L_80032550;}
c.A0 = c.A0 + 64;
c.A1 = c.A1 + 16;
c.RA = 0x80032550;
func_800A7A3C(c, m);
L_80032550:
c.V0 = 528482304;
c.V0 = memory.ReadU32(c.V0 + 164);
c.V0 = memory.ReadU32(c.V0 + 124);
if (c.V0 != 0) {
c.A0 = 0;
c.RA = 0x80032574;
func_80038610(c, m);
}
c.RA = memory.ReadU32(c.SP + 80);
c.S5 = memory.ReadU32(c.SP + 76);
c.S4 = memory.ReadU32(c.SP + 72);
c.S3 = memory.ReadU32(c.SP + 68);
c.S2 = memory.ReadU32(c.SP + 64);
c.S1 = memory.ReadU32(c.SP + 60);
c.S0 = memory.ReadU32(c.SP + 56);
c.SP = c.SP + 88;
return; }
        /// <summary>
        /// Runs the stream scan from its loop head, so A0 must hold the current byte and T3 the
        /// jump table. A byte outside -99..-93 goes to func_80032434. Otherwise the table target is
        /// followed: it loops here when the target names one of this method's labels, and any other
        /// address goes to Dispatcher.Call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800323B8(CpuContext c, IMemory m) { PSMemory memory = (PSMemory)m;
L_800323B8:
c.V0 = c.A0 + 99;
c.V0 = c.V0 << 24;
c.V1 = (uint)((int)c.V0 >> 24);
c.V0 = (c.V1 < 7) ? 1u : 0u;
if (c.V0 == 0) {
c.V0 = c.V1 << 2;
func_80032434(c, m);
return;}
c.V0 = c.V1 << 2;
L_800323D0:
c.V0 = c.V0 + c.T3;
c.V0 = memory.ReadU32(c.V0 + 0);
if (c.V0 == 0x800323B8) {
goto L_800323B8;}
if (c.V0 == 0x800323D0) {
goto L_800323D0;}
Dispatcher.Call(c, m, c.V0);
return; }
    }
}
