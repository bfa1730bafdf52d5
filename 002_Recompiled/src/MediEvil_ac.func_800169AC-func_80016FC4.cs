/*
 * These routines act on a CpuContext register set and PSMemory; each one that saves callee
 * registers on a stack frame restores them before it returns. Most of them reach one object
 * through the pointer stored at 0x1f800000 + 0xa4, and a record pointed to by that object's word
 * at 0x90. func_80016BA4 fills the record, zeroing the countdown at +2 and storing a handle at
 * +0x78. func_80016EF0 runs that countdown, and func_80016FC4 releases the handle. func_80016DDC
 * picks one of several actions from a table indexed by a byte of the object, and four later
 * methods repeat those actions as separate entry points.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using Recompiled;
namespace Recompiled {
public static partial class MediEvil_ac {
/// <summary>
/// Takes a record in A0 (kept in S4), a value in A1 stored at S4+16, and in A2 a pointer to three
/// words. It sets bit 64 in the halfword at +10 of the block S4+8 points to. It then fills S4+12
/// entries of the 88-byte array at S4+40 and sets S4+36 to 1 when done.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800169AC(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.SP -= 72;
a.WriteU32(c.SP + 64, c.S4);
c.S4 = c.A0;
a.WriteU32(c.SP + 68, c.RA);
a.WriteU32(c.SP + 60, c.S3);
a.WriteU32(c.SP + 56, c.S2);
a.WriteU32(c.SP + 52, c.S1);
a.WriteU32(c.SP + 48, c.S0);
c.V1 = a.ReadU32(c.S4 + 8);
c.V0 = a.ReadU16(c.V1 + 10);
c.V0 = c.V0 | 64;
a.WriteU16(c.V1 + 10, (ushort)(c.V0));
c.S2 = a.ReadU32(c.S4 + 12);
c.S3 = a.ReadU32(c.S4 + 40);
c.V0 = a.ReadU32(c.S4 + 8);
a.WriteU32(c.S4 + 16, c.A1);
a.WriteU32(c.S4 + 20, 0);
a.WriteU16(c.S4 + 24, (ushort)0);
a.WriteU32(c.S4 + 28, 0);
a.WriteU16(c.S4 + 32, (ushort)0);
c.S1 = a.ReadU32(c.V0 + 12);
c.T4 = a.ReadU32(c.S1 + 0);
c.T5 = a.ReadU32(c.S1 + 4);
// Five words from the block at S1 go into GTE control registers 0 to 4 before the per-entry calls
// run.
Gte.WriteControl(0, c.T4, 0x80016a14);
Gte.WriteControl(1, c.T5, 0x80016a18);
c.T4 = a.ReadU32(c.S1 + 8);
c.T5 = a.ReadU32(c.S1 + 12);
c.T6 = a.ReadU32(c.S1 + 16);
Gte.WriteControl(2, c.T4, 0x80016a28);
Gte.WriteControl(3, c.T5, 0x80016a2c);
Gte.WriteControl(4, c.T6, 0x80016a30);
// SP+16..24 receives the point at A2 minus the three words at S1+20..28, and that delta is passed
// to func_800A4E0C for each entry.
c.A0 = a.ReadU32(c.A2 + 0);
c.V0 = a.ReadU32(c.S1 + 20);
c.A0 = c.A0 - c.V0;
a.WriteU32(c.SP + 16, c.A0);
c.V0 = a.ReadU32(c.A2 + 4);
c.V1 = a.ReadU32(c.S1 + 24);
c.V0 = c.V0 - c.V1;
a.WriteU32(c.SP + 20, c.V0);
c.V1 = a.ReadU32(c.A2 + 8);
c.V0 = a.ReadU32(c.S1 + 28);
c.V1 = c.V1 - c.V0;
a.WriteU32(c.SP + 24, c.V1);
// A1 is the sign-extended halfword at S1+4. If dx*A1 + dz*(halfword S1+16) is non-negative, SP+32
// and SP+40 get both halfwords negated, otherwise unchanged. Example: dx=10, A1=3, dz=-20,
// halfword=2 gives 30-40=-10, so SP+32=3 and SP+40=2.
c.A1 = (uint)((short)a.ReadU16(c.S1 + 4));
{ long p = (long)((int)c.A0) * (long)((int)c.A1); c.LO = (uint)p; c.HI = (uint)(p >> 32); }
c.A0 = c.LO;
c.V0 = (uint)((short)a.ReadU16(c.S1 + 16));
{ long p = (long)((int)c.V1) * (long)((int)c.V0); c.LO = (uint)p; c.HI = (uint)(p >> 32); }
c.V1 = c.LO;
c.V0 = c.A0 + c.V1;
if ((int)c.V0 >= 0) {
c.V0 = 0 - c.A1;
} else {
c.V0 = 0 - c.A1;
a.WriteU32(c.SP + 32, c.A1);
a.WriteU32(c.SP + 36, 0);
c.V0 = (uint)((short)a.ReadU16(c.S1 + 16));
a.WriteU32(c.SP + 40, c.V0);
goto L_800169EC;
}
a.WriteU32(c.SP + 32, c.V0);
a.WriteU32(c.SP + 36, 0);
c.V0 = (uint)((short)a.ReadU16(c.S1 + 16));
c.V0 = 0 - c.V0;
a.WriteU32(c.SP + 40, c.V0);
L_800169EC:;
// With a count of 0 the loop is skipped. Otherwise A0 takes the pre-decrement values n-1 down to
// 0, so exactly n entries are filled.
c.V0 = c.S2;
if(c.V0 == 0) {
c.S2 = c.S2 - 1;
} else {
c.S2 = c.S2 - 1;
// S0 starts 80 bytes into the entry, so the writes at S0-24, -20, -16, -8, -4 and +0 land at entry
// offsets 56, 60, 64, 72, 76 and 80. S0 and S3 both advance by 88 each pass.
c.S0 = c.S3 + 80;
while (true) {
Interrupts.Poll(c,m);
c.A0 = c.S3 + 32;
c.A1 = c.SP + 16;
c.RA = 0x80016ae4;
MediEvil_game.func_800A4E0C(c, m);
            // Each stored coordinate is the S1 base word plus the delta word now at SP+16..24,
            // shifted left 16.
            c.V0 = a.ReadU32(c.S1 + 20);
            c.V1 = a.ReadU32(c.SP + 16);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 - 24, c.V0);
            c.V0 = a.ReadU32(c.S1 + 24);
            c.V1 = a.ReadU32(c.SP + 20);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 - 20, c.V0);
            c.V0 = a.ReadU32(c.S1 + 28);
            c.V1 = a.ReadU32(c.SP + 24);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 - 16, c.V0);
            c.RA = 0x80016b30;
            MediEvil_game.func_800A43B8(c, m);
            c.S3 = c.S3 + 88;
            c.V1 = a.ReadU32(c.SP + 32);
            // The V0 of func_800A43B8 is masked to 0..2047, lowered by 0x400 to -1024..1023, added
            // to SP+32 and scaled by 512. Example: 0x500 gives 256, plus 3 gives 259, stored as
            // 132608.
            c.V0 = c.V0 & 0x7ff;
            a.WriteU32(c.S0 - 4, 0);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 0x400;
            c.V1 = c.V1 << 9;
            a.WriteU32(c.S0 - 8, c.V1);
            c.RA = 0x80016b54;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.S2;
            c.S2 = c.S2 - 1;
            c.V1 = a.ReadU32(c.SP + 40);
            c.V0 = c.V0 & 0x7ff;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 0x400;
            c.V1 = c.V1 << 9;
            a.WriteU32(c.S0 + 0, c.V1);
            // A0 holds S2 from before its decrement, so the pass where it was 0 is the last.
            if(c.A0 == 0) {
break;
}
            c.S0 = c.S0 + 88;
}
            c.S0 = c.S0 + 88;
}
            c.V0 = 1;
            a.WriteU32(c.S4 + 36, c.V0);
            c.RA = a.ReadU32(c.SP + 68);
            c.S4 = a.ReadU32(c.SP + 64);
            c.S3 = a.ReadU32(c.SP + 60);
            c.S2 = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP += 72;
}
/// <summary>
/// Loads the record at base+0x90 and a 24-byte block onto the stack, then sets up state according
/// to a mode byte. Its last steps store a handle at +0x78 and zero the countdown at +2.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016BA4(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.SP -= 80;
            // The 24 bytes at 0x800100d8 are copied to SP+40..63, and that copy is the A0 passed
            // to func_8002BF28.
            c.V0 = 0x80010000;
            a.WriteU32(c.SP + 72, c.RA);
            a.WriteU32(c.SP + 68, c.S1);
            a.WriteU32(c.SP + 64, c.S0);
            c.T3 = c.V0 + 0xd8;
            c.T0 = a.ReadU32(c.T3 + 0);
            c.T1 = a.ReadU32(c.T3 + 4);
            c.T2 = a.ReadU32(c.T3 + 8);
            a.WriteU32(c.SP + 40, c.T0);
            a.WriteU32(c.SP + 44, c.T1);
            a.WriteU32(c.SP + 48, c.T2);
            c.T0 = a.ReadU32(c.T3 + 12);
            c.T1 = a.ReadU32(c.T3 + 16);
            c.T2 = a.ReadU32(c.T3 + 20);
            a.WriteU32(c.SP + 52, c.T0);
            a.WriteU32(c.SP + 56, c.T1);
            a.WriteU32(c.SP + 60, c.T2);
            c.S0 = 0x1f800000;
            c.RA = 0x80016bf4;
            MediEvil_game.func_80047FC8(c, m);
            // This chain of four loads is repeated before each write rather than kept in a
            // register, reaching the same object each time.
            c.V0 = a.ReadU32(c.S0 + 0xa4);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x8);
            c.V0 = a.ReadU32(c.V0 + 0x14);
            c.A0 = a.ReadU32(c.V0 + 0);
            c.RA = 0x80016c20;
            MediEvil_game.func_8003BAF0(c, m);
            c.V0 = a.ReadU32(c.S0 + 0xa4);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x8);
            c.V0 = a.ReadU32(c.V0 + 0x14);
            c.V0 = a.ReadU32(c.V0 + 0);
            // Bytes 16, 17 and 18 of that object become 0xff, and bit 8 is set in its halfword at
            // 14.
            c.V1 = 0xff;
            a.WriteU8(c.V0 + 16, (byte)c.V1);
            c.V0 = a.ReadU32(c.S0 + 0xa4);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x8);
            c.V0 = a.ReadU32(c.V0 + 0x14);
            c.V0 = a.ReadU32(c.V0 + 0);
            a.WriteU8(c.V0 + 17, (byte)c.V1);
            c.V0 = a.ReadU32(c.S0 + 0xa4);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x8);
            c.V0 = a.ReadU32(c.V0 + 0x14);
            c.V0 = a.ReadU32(c.V0 + 0);
            a.WriteU8(c.V0 + 18, (byte)c.V1);
            c.A0 = a.ReadU32(c.S0 + 0xa4);
            c.V0 = a.ReadU32(c.A0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x8);
            c.V0 = a.ReadU32(c.V0 + 0x14);
            c.V1 = a.ReadU32(c.V0 + 0);
            c.V0 = a.ReadU16(c.V1 + 14);
            c.V0 = c.V0 | 8;
            a.WriteU16(c.V1 + 14, (ushort)(c.V0));
            c.S1 = a.ReadU32(c.A0 + 0x90);
            a.WriteU16(c.S1 + 0x0, (ushort)0);
            a.WriteU32(c.S1 + 0x18, 0);
            // The mode byte at +6 of the block pointed to by base+12 selects the path. A value of
            // 1 runs the SP+24 setup and func_80046D74(5, 1). A value of 0 or 2 runs
            // func_80046D74(1, 1), and any other value calls neither.
            c.V0 = a.ReadU32(c.A0 + 12);
            c.V1 = a.ReadU8(c.V0 + 6);
            c.V0 = 1;
            if(c.V1 == c.V0) {
c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
} else {
c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
if(c.V0 == 0) {
c.V0 = 2;
} else {
c.V0 = 2;
if(c.V1 == 0) {
c.A0 = c.SP + 40;
goto L_80016BD8;
}
c.A0 = c.SP + 40;
                    c.A1 = c.S1 + 8;
                    goto L_80016BEC;
}
if(c.V1 != c.V0) {
c.A0 = c.SP + 40;
goto L_80016BE8;
}
c.A0 = c.SP + 40;
L_80016BD8:;
                c.A0 = 1;
                goto L_80016BE0;
}
            // SP+24 is passed with 0 and 12 to func_8002348C. Its first halfword is then set to
            // 0x321b, and it is passed with S1+60 to func_8003D6A8.
            c.A0 = c.SP + 24;
            c.A1 = 0;
            c.A2 = 12;
            c.RA = 0x80016d3c;
            MediEvil_game.func_8002348C(c, m);
            c.V0 = 0x321b;
            a.WriteU16(c.SP + 24, (ushort)c.V0);
            c.A0 = c.SP + 24;
            c.A1 = c.S1 + 60;
            c.RA = 0x80016d50;
            MediEvil_game.func_8003D6A8(c, m);
            c.A0 = 5;
L_80016BE0:;
            c.A1 = 1;
            c.RA = 0x80016d5c;
            MediEvil_game.func_80046D74(c, m);
            // Every path reaches func_8002BF28 with the stack copy, S1+8 and S1+16.
            c.A0 = c.SP + 40;
L_80016BE8:;
            c.A1 = c.S1 + 8;
L_80016BEC:;
            c.A2 = c.S1 + 16;
            c.RA = 0x80016d6c;
            MediEvil_game.func_8002BF28(c, m);
            c.A0 = 0xa3;
            c.A1 = 0;
            c.S0 = 0x1f800000;
            c.A2 = a.ReadU32(c.S0 + 0xa4);
            c.A3 = c.S1 + 0x78;
            // V0 still holds the func_8002BF28 result here, and it must be stored at S1+4 before
            // func_80066E28 replaces V0.
            a.WriteU32(c.S1 + 4, c.V0);
            a.WriteU32(c.SP + 16, 0);
            c.A2 = c.A2 + 36;
            c.RA = 0x80016d90;
            MediEvil_game.func_80066E28(c, m);
            c.V1 = a.ReadU32(c.S0 + 0xa4);
            // func_80016FC4 later checks this handle against -1 and releases it.
            a.WriteU32(c.S1 + 0x78, c.V0);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S1 + 28, c.V0);
            c.A0 = c.V0;
            c.V0 = a.ReadU32(c.V1 + 40);
            c.A3 = 1;
            a.WriteU32(c.S1 + 32, c.V0);
            c.A2 = a.ReadU32(c.V1 + 44);
            c.A1 = c.V0;
            a.WriteU32(c.S1 + 36, c.A2);
            c.RA = 0x80016dc4;
            MediEvil_game.func_800485EC(c, m);
            // Zeroing the countdown makes the first func_80016EF0 call drop it to -1 and take its
            // reload branch.
            a.WriteU16(c.S1 + 0x2, (ushort)0);
            c.RA = a.ReadU32(c.SP + 72);
            c.S1 = a.ReadU32(c.SP + 68);
            c.S0 = a.ReadU32(c.SP + 64);
            c.SP += 80;
}
/// <summary>
/// Handles mode byte values 1 to 8 at base+92; a value of 0 becomes index -1 and fails the unsigned
/// &lt; 8 test, as does any byte above 8.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016DDC(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.V0 = 0x1f800000;
c.V1 = a.ReadU32(c.V0 + 0xa4);
c.SP -= 32;
a.WriteU32(c.SP + 24, c.RA);
c.V0 = a.ReadU8(c.V1 + 92);
c.A1 = a.ReadU32(c.V1 + 0x90);
// Example: a byte of 3 gives index 2, which reads the table word at 0x800100f0 + 8.
c.V0 = c.V0 - 1;
c.V0 = c.V0 << 24;
c.A0 = (uint)((int)c.V0 >> 24);
c.V0 = (uint)(c.A0 < 8 ? 1 : 0);
if(c.V0 == 0) {
c.V0 = 0x80010000;
} else {
c.V0 = 0x80010000;
c.V0 = c.V0 + 0xf0;
c.V1 = c.A0 << 2;
c.V1 = c.V1 + c.V0;
c.V0 = a.ReadU32(c.V1 + 0);
uint _match = c.V0;
if(_match <= 0x80016e64) {
if(_match == 0x80016e28) {
goto L_80016E0C;
}
if(_match == 0x80016e64) {
goto L_80016E6C;
}
} else {
if(_match == 0x80016eac) {
goto L_80016EAC;
}
if(_match == 0x80016edc) {
goto L_80016EDC;
}
if(_match == 0x80016ee0) {
goto L_80016EE8;
}
}
// The method returns at once without its own epilogue. Like the separate entry points below, the
// target is left to pop the 32-byte frame.
Dispatcher.Call(c, m, c.V0);
return;
L_80016E0C:;
c.V0 = 0x1f800000;
c.V1 = a.ReadU32(c.V0 + 0xa4);
c.V0 = a.ReadU32(c.V1 + 36);
a.WriteU32(c.A1 + 28, c.V0);
c.V0 = a.ReadU32(c.V1 + 40);
a.WriteU32(c.A1 + 32, c.V0);
c.V0 = a.ReadU32(c.V1 + 44);
a.WriteU32(c.A1 + 36, c.V0);
c.V0 = 150;
a.WriteU16(c.V1 + 98, (ushort)(c.V0));
goto L_80016EE8;
L_80016E6C:;
c.V0 = 0x1f800000;
c.A0 = a.ReadU32(c.V0 + 0xa4);
c.V0 = a.ReadU32(c.A0 + 76);
c.V1 = a.ReadU32(c.A0 + 80);
c.V0 = c.V0 | 32768;
c.V1 = c.V1 | 4096;
a.WriteU32(c.A0 + 76, c.V0);
c.V0 = 10;
a.WriteU32(c.A0 + 80, c.V1);
a.WriteU32(c.A1 + 24, c.V0);
a.WriteU16(c.A1 + 0x0, (ushort)0);
c.V0 = (uint)((short)a.ReadU16(c.A0 + 20));
a.WriteU32(c.A1 + 48, 0);
a.WriteU32(c.A1 + 44, c.V0);
c.V0 = (uint)((short)a.ReadU16(c.A0 + 32));
a.WriteU32(c.A1 + 52, c.V0);
goto L_80016EE8;
L_80016EAC:;
c.V0 = 0xea82;
c.A0 = 0x57;
c.A1 = 0;
c.A2 = 0xa6e;
c.A3 = 0xeceb;
a.WriteU32(c.SP + 16, c.V0);
a.WriteU32(c.SP + 20, 0);
c.RA = 0x80016ecc;
MediEvil_game.func_80043434(c, m);
c.RA = 0x80016ed4;
MediEvil_game.func_800434EC(c, m);
goto L_80016EE8;
L_80016EDC:;
a.WriteU32(c.A1 + 116, 0);
}
L_80016EE8:;
c.RA = a.ReadU32(c.SP + 24);
c.SP += 32;
}
/// <summary>
/// Restores RA from SP+24 and adds 32 to SP without having pushed that frame, so it needs the frame
/// of func_80016DDC and A1 holding the record from base+0x90. It copies base words 36..44 into
/// A1+28..36 and sets the base halfword at 98 to 150.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016E28(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.V0 = 0x1f800000;
c.V1 = a.ReadU32(c.V0 + 0xa4);
c.V0 = a.ReadU32(c.V1 + 36);
a.WriteU32(c.A1 + 28, c.V0);
c.V0 = a.ReadU32(c.V1 + 40);
a.WriteU32(c.A1 + 32, c.V0);
c.V0 = a.ReadU32(c.V1 + 44);
a.WriteU32(c.A1 + 36, c.V0);
c.V0 = 150;
a.WriteU16(c.V1 + 98, (ushort)(c.V0));
c.RA = a.ReadU32(c.SP + 24);
c.SP += 32;
}
/// <summary>
/// Under the same frame precondition, it sets bits 0x8000 at base+76 and 0x1000 at base+80. It sets
/// A1+24 to 10 and clears A1's halfword 0 and A1+48. It then stores the sign-extended halfwords at
/// base+20 and base+32 into A1+44 and A1+52.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016E64(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.V0 = 0x1f800000;
c.A0 = a.ReadU32(c.V0 + 0xa4);
c.V0 = a.ReadU32(c.A0 + 76);
c.V1 = a.ReadU32(c.A0 + 80);
c.V0 = c.V0 | 32768;
c.V1 = c.V1 | 4096;
a.WriteU32(c.A0 + 76, c.V0);
c.V0 = 10;
a.WriteU32(c.A0 + 80, c.V1);
a.WriteU32(c.A1 + 24, c.V0);
a.WriteU16(c.A1 + 0x0, (ushort)0);
c.V0 = (uint)((short)a.ReadU16(c.A0 + 20));
a.WriteU32(c.A1 + 48, 0);
a.WriteU32(c.A1 + 44, c.V0);
c.V0 = (uint)((short)a.ReadU16(c.A0 + 32));
a.WriteU32(c.A1 + 52, c.V0);
c.RA = a.ReadU32(c.SP + 24);
c.SP += 32;
}
/// <summary>
/// Under the same frame precondition, it calls func_80043434 with the fixed values in A0..A3 and
/// two stack words, then calls func_800434EC.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016EAC_ac(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.V0 = 0xea82;
c.A0 = 0x57;
c.A1 = 0;
c.A2 = 0xa6e;
c.A3 = 0xeceb;
a.WriteU32(c.SP + 16, c.V0);
a.WriteU32(c.SP + 20, 0);
c.RA = 0x80016ecc;
MediEvil_game.func_80043434(c, m);
c.RA = 0x80016ed4;
MediEvil_game.func_800434EC(c, m);
c.RA = a.ReadU32(c.SP + 24);
c.SP += 32;
}
/// <summary>
/// Under the same frame precondition, it clears A1+116.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016EDC(CpuContext c, IMemory m){
var a = (PSMemory)m;
a.WriteU32(c.A1 + 116, 0);
c.RA = a.ReadU32(c.SP + 24);
c.SP += 32;
}
/// <summary>
/// Counts down the halfword at +2 of the record. When it goes negative it is reloaded from
/// func_800A43B8, and when it reads exactly 6 a different address is passed to func_8007A5D4.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016EF0(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.V0 = 0x1f800000;
c.V0 = a.ReadU32(c.V0 + 0xa4);
c.SP -= 24;
a.WriteU32(c.SP + 20, c.RA);
a.WriteU32(c.SP + 16, c.S0);
c.S0 = a.ReadU32(c.V0 + 0x90);
c.V0 = a.ReadU16(c.S0 + 0x2);
c.V0 = c.V0 - 1;
a.WriteU16(c.S0 + 0x2, (ushort)(c.V0));
c.V0 = c.V0 << 16;
c.V1 = (uint)((int)c.V0 >> 16);
if((int)c.V1 >= 0) {
c.V0 = 6;
} else {
c.V0 = 6;
c.RA = 0x80016F34;
MediEvil_game.func_800A43B8(c, m);
            // The multiply-high and shifts give the quotient by 70, and the shift-add steps
            // rebuild 70 times that quotient. The subtraction leaves the remainder, and adding 20
            // gives 20 to 89 for non-negative V0. Example: 150 gives 150-140=10, stored as 30.
            c.V1 = 0xea0e0000;
            c.V1 = c.V1 | 0xa0eb;
            {long p=(long)((int)c.V0)*(long)((int)c.V1);c.LO=(uint)p;c.HI=(uint)(p>>32);}
            c.A0 = 3;
            c.A1 = 0;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A2 = c.A3 + c.V0;
            c.A2 = (uint)((int)c.A2 >> 6);
            c.A2 = c.A2 - c.V1;
            c.V1 = c.A2 << ((int)c.A0 & 31);
            c.V1 = c.V1 + c.A2;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 - c.A2;
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 0x14;
            a.WriteU16(c.S0 + 0x2, (ushort)(c.V0));
            c.RA = 0x80016f80;
            MediEvil_game.func_8007A578(c, m);
            // A0 and A1 are still 3 and 0 for func_8007A578, set before the division. The address
            // passed to func_8007A5D4 here is 0x8001B464, against 0x8001B480 on the value-6 path.
            c.A0 = 3;
            c.A1 = 0x80020000;
            c.A1 = c.A1 - 0x4b9c;
            goto L_80017000;
}
if(c.V1 != c.V0) {
c.A0 = 3;
goto L_80017010;
}
c.A0 = 3;
c.A1 = 0;
c.RA = 0x80016fa0;
MediEvil_game.func_8007A578(c, m);
c.A0 = 3;
c.A1 = 0x80020000;
c.A1 = c.A1 - 0x4b80;
L_80017000:;
c.RA = 0x80016fb4;
MediEvil_game.func_8007A5D4(c, m);
L_80017010:;
c.RA = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP += 24;
}
/// <summary>
/// Works on the record at base+0x90 and reverses parts of the func_80016BA4 setup.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80016FC4(CpuContext c, IMemory m){
var a = (PSMemory)m;
c.V0 = 0x1f800000;
c.A1 = a.ReadU32(c.V0 + 0xa4);
c.SP -= 32;
a.WriteU32(c.SP + 24, c.RA);
a.WriteU32(c.SP + 20, c.S1);
a.WriteU32(c.SP + 16, c.S0);
c.S0 = a.ReadU32(c.A1 + 0x90);
c.V1 = a.ReadU32(c.S0 + 0x4);
// In the block at record+4, bit 0x8 is set and bit 0 is cleared in the word at 0x1c.
c.V0 = a.ReadU32(c.V1 + 0x1c);
c.V0 = c.V0 | 0x8;
a.WriteU32(c.V1 + 0x1c, c.V0);
c.A0 = a.ReadU32(c.S0 + 0x4);
c.V0 = a.ReadU32(c.A0 + 0x1c);
c.V1 = 0xfffffffe;
c.V0 = c.V0 & c.V1;
a.WriteU32(c.A0 + 0x1c, c.V0);
// func_8003D808 runs only for mode byte 1, the mode in which func_80016BA4 passed record+0x3c to
// func_8003D6A8.
c.V0 = a.ReadU32(c.A1 + 12);
c.V1 = a.ReadU8(c.V0 + 6);
c.V0 = 1;
if(c.V1 == c.V0) {
c.A0 = c.S0 + 0x3c;
c.RA = 0x80017034;
MediEvil_game.func_8003D808(c, m);
}
// A handle of -1 is skipped, and after release it is set to -1, so a second call does not pass it
// to func_8006820C again.
c.A0 = a.ReadU32(c.S0 + 0x78);
c.S1 = 0xffffffff;
if(c.A0 != c.S1) {
c.A1 = 1;
c.RA = 0x8001704C;
MediEvil_game.func_8006820C(c, m);
a.WriteU32(c.S0 + 0x78, c.S1);
}
c.RA = a.ReadU32(c.SP + 24);
c.S1 = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP += 32;
}
}
}
