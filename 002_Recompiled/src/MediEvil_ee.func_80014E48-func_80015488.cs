/*
 * Four routines work on the emulated CPU registers in CpuContext and on memory through PSMemory.
 * Each one that calls out carves a stack frame from SP, saves the callee-saved registers and RA it
 * uses, and restores them before returning. func_80014E48 loads a rotation and a translation into
 * the GTE and projects a position from each 40-byte input record; for records whose scaled depth
 * lies in a window, it writes four screen corners and links the output record into a depth-indexed
 * chain. func_80015150 fills the block found through the word at 0x1F800000+164, interpolates
 * between two points with a 12-bit fraction and passes the results to several game routines.
 * func_80015460 and func_80015488 work on that same block.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Hle;

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014E48(CpuContext c, IMemory m)
{
var a=(PSMemory)m;
// V0 becomes the word at 0x1F800004. Shifted left by 2, it indexes the word array at A0+12 to pick
// the output record base S2; for example, V0 = 3 reads the word at A0+24.
c.V0=unchecked((uint)0x1F800000);
c.V0=a.ReadU32(c.V0+unchecked((uint)0x4));
// The 72-byte frame holds S0–S6 and RA at SP+40..68, a packed short vector at SP+16..20 and GTE
// results at SP+24..32.
c.SP=c.SP - unchecked((uint)(72));
a.WriteU32(c.SP+unchecked((uint)(44)),c.S1);
// S1 keeps the second argument: its words at 180, 184 and 188 and its 20-byte block at 160 feed
// the transform setup below.
c.S1=c.A1;
a.WriteU32(c.SP+unchecked((uint)(68)),c.RA);
a.WriteU32(c.SP+unchecked((uint)(64)),c.S6);
a.WriteU32(c.SP+unchecked((uint)(60)),c.S5);
a.WriteU32(c.SP+unchecked((uint)(56)),c.S4);
a.WriteU32(c.SP+unchecked((uint)(52)),c.S3);
a.WriteU32(c.SP+unchecked((uint)(48)),c.S2);
a.WriteU32(c.SP+unchecked((uint)(40)),c.S0);
c.A1=a.ReadU32(c.A0+unchecked((uint)(8)));
c.V0=c.V0 << (int)(2);
c.A0=c.A0 + c.V0;
c.V0=unchecked((uint)0x800F0000);
c.S2=a.ReadU32(c.A0+unchecked((uint)(12)));
// This is the base of a word-pointer table, indexed by the word at S5+48 to get S6; the bytes at
// S6+2 and S6+3 scale the corner offsets.
c.A0=a.ReadU32(c.V0 - 8812u);
c.V0=a.ReadU16(c.A1+unchecked((uint)(10)));
c.S5=a.ReadU32(c.A1+unchecked((uint)(44)));
c.V0=c.V0&unchecked((uint)(64));
c.S4=a.ReadU32(c.S5+unchecked((uint)(32)));
c.V1=a.ReadU32(c.S5+unchecked((uint)(48)));
// S3 is the record count, read as an unsigned halfword, and S4 is the first 40-byte input record.
c.S3=a.ReadU16(c.S5+unchecked((uint)(24)));
c.V1=c.V1 << (int)(2);
c.V1=c.V1 + c.A0;
c.S6=a.ReadU32(c.V1+unchecked((uint)(0)));
// Nothing is written when bit 64 of the halfword at A1+10 is set or bit 4 of the halfword at S5+2
// is set; both cases fall straight through to the epilogue.
if(c.V0==0)
{c.V0=a.ReadU16(c.S5+unchecked((uint)(2)));
c.V0=c.V0&(unchecked((uint)(4)));
if(c.V0!=0)
{c.S0=unchecked((uint)0x1F800000);
}
else
{c.S0=unchecked((uint)0x1F800000);
// The words at S1+180, +184 and +188 are negated and stored at offsets 20, 24 and 28 of the block
// pointed to by the word at 0x1F800034; that block's +20 address goes to func_800A65F8 as both A1
// and A2.
c.V0=a.ReadU32(c.S1+unchecked((uint)(180)));
c.A1=a.ReadU32(c.S0+unchecked((uint)(52)));
c.V0=(uint)(0) - c.V0;
a.WriteU32(c.A1+unchecked((uint)(20)),c.V0);
c.V0=a.ReadU32(c.S1+unchecked((uint)(184)));
c.S0=c.S0 + unchecked((uint)(52));
c.V0=(uint)(0) - c.V0;
a.WriteU32(c.A1+unchecked((uint)(24)),c.V0);
c.V0=a.ReadU32(c.S1+unchecked((uint)(188)));
c.S1=c.S1 + unchecked((uint)(160));
c.A0=c.S1;
c.V0=(uint)(0) - c.V0;
a.WriteU32(c.A1+unchecked((uint)(28)),c.V0);
c.A1=c.A1 + unchecked((uint)(20));
c.A2=c.A1;
// RA is set to the address after the call site, since callees see it only through the context.
c.RA=unchecked((uint)0x80014F10);
MediEvil_game.func_800A65F8(c,m);
// Five words from S1+160 go to GTE control registers 0–4, the rotation matrix in the GTE layout,
// so S1 must still point at +160 after the call.
c.T4=a.ReadU32(c.S1+unchecked((uint)(0)));
c.T5=a.ReadU32(c.S1+unchecked((uint)(4)));
ZalriVel.Runtime.Gte.WriteControl(0, c.T4,unchecked((uint)(0x80014F18)));
ZalriVel.Runtime.Gte.WriteControl(1, c.T5,unchecked((uint)(0x80014F1C)));
c.T4=a.ReadU32(c.S1+unchecked((uint)(8)));
c.T5=a.ReadU32(c.S1+unchecked((uint)(12)));
c.T6=a.ReadU32(c.S1+unchecked((uint)(16)));
ZalriVel.Runtime.Gte.WriteControl(2, c.T4,unchecked((uint)(0x80014F2C)));
ZalriVel.Runtime.Gte.WriteControl(3, c.T5,unchecked((uint)(0x80014F30)));
ZalriVel.Runtime.Gte.WriteControl(4, c.T6,unchecked((uint)(0x80014F34)));
// Control registers 5–7, the translation, are read from offsets 20..28 of the same block, so they
// hold what is there after func_800A65F8 returns; those values start as the negated inputs.
c.S0=a.ReadU32(c.S0+unchecked((uint)(0)));
c.T4=a.ReadU32(c.S0+unchecked((uint)(20)));
c.T5=a.ReadU32(c.S0+unchecked((uint)(24)));
ZalriVel.Runtime.Gte.WriteControl(5, c.T4,unchecked((uint)(0x80014F48)));
c.T6=a.ReadU32(c.S0+unchecked((uint)(28)));
ZalriVel.Runtime.Gte.WriteControl(6, c.T5,unchecked((uint)(0x80014F50)));
ZalriVel.Runtime.Gte.WriteControl(7, c.T6,unchecked((uint)(0x80014F54)));
// A zero count skips the loop. Otherwise the test-then-decrement at the loop end runs it exactly
// S3 times; for example, S3 = 3 gives passes with S3 = 2, 1 and 0.
c.V0=c.S3;
if(c.V0==0)
{c.S3=c.S3 - unchecked((uint)(1));
}
else
{c.S3=c.S3 - unchecked((uint)(1));
// T0 = 0x00FFFFFF masks the 24-bit link field, and T1 = 0xFF000000 keeps the top byte of both
// chain words.
c.T0=unchecked((uint)(0x00FF0000));
c.T0=c.T0|unchecked((uint)(65535));
c.T1=unchecked((uint)(0xFF000000));
// A3 walks offset 32 of each input record and A2 walks offset 4 of each output record. All four
// pointers advance by 40 every pass, even for a skipped record.
c.A2=c.S2+unchecked((uint)(4));
c.A3=c.S4+unchecked((uint)(32));
do
{ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0=a.ReadU32(c.A3);
// A zero word at record+32 skips the record; the same word sets the corner padding further down.
if(c.V0!=0)
{c.V0=(uint)(short)a.ReadU16(c.S4+unchecked((uint)(2)));
a.WriteU16(c.SP+unchecked((uint)(16)),(ushort)(c.V0));
c.V0=(uint)(short)a.ReadU16(c.A3-unchecked((uint)(26)));
a.WriteU16(c.SP+unchecked((uint)(18)),(ushort)(c.V0));
c.V0=(uint)(short)a.ReadU16(c.A3-unchecked((uint)(22)));
a.WriteU16(c.SP+unchecked((uint)(20)),(ushort)(c.V0));
c.V0=c.SP+unchecked((uint)(16));
var nativeReg0=a.ReadU32(c.V0+unchecked((uint)(0)));
ZalriVel.Runtime.Gte.Write(0, nativeReg0);
var nativeReg1=a.ReadU32(c.V0+unchecked((uint)(4)));
ZalriVel.Runtime.Gte.Write(1, nativeReg1);
{
int commandBits=(int)(12)|(int)(0);
NativeProjection.Rtps(commandBits,false);
}
c.V0=c.SP+unchecked((uint)(32));
// GTE data register 19 (SZ3) is the projected depth. It is shifted right arithmetically by the low
// 5 bits of the halfword at 0x1F800000+140.
var nativeReg2=ZalriVel.Runtime.Gte.Read(19);
a.WriteU32(c.V0, nativeReg2);
c.V0=unchecked((uint)0x1F800000);
c.V1=a.ReadU16(c.V0+unchecked((uint)(140)));
c.V0=a.ReadU32(c.SP+unchecked((uint)(32)));
c.V1=(uint)((int)(c.V0) >> (int)((int)(c.V1&31)));
// The record is kept only when 0 < depth < the halfword at 0x1F800000+142. The shifted depth is
// stored back either way and later indexes the chain table.
if((int)c.V1<=0)
{a.WriteU32(c.SP+unchecked((uint)(32)),c.V1);
}
else
{a.WriteU32(c.SP+unchecked((uint)(32)),c.V1);
c.V0=unchecked((uint)0x1F800000);
c.V0=a.ReadU16(c.V0+unchecked((uint)(142)));
c.V0=(uint)((int)c.V1<(int)c.V0 ? 1 : 0);
if(c.V0!=0)
{c.V0=a.ReadU8(c.S6+unchecked((uint)(2)));
c.A1=a.ReadU32(c.S5+unchecked((uint)(44)));
c.V0=c.V0+unchecked((uint)(2));
long product32=(long)(int)c.V0*(long)(int)c.A1;
c.LO=(uint)(product32);c.HI=(uint)(product32>>32);
c.T3=c.LO;
if(c.V1!=0)
{c.LO=c.T3 / c.V1;
c.HI=c.T3 % c.V1;
}
c.A0=c.LO;
c.V0=c.A0 << (int)(16);
c.V0=(uint)((int)(c.V0) >> (int)(16));
c.V0=(uint)((int)c.V0<96 ? 1 : 0);
// A half-width of 96 or more, read as a signed halfword, drops the record. Otherwise the
// half-height is computed the same way from the byte at S6+3.
if(c.V0!=0)
{c.V0=a.ReadU8(c.S6+unchecked((uint)(3)));
long product33=(long)(int)c.V0*(long)(int)c.A1;
c.LO=(uint)(product33);c.HI=(uint)(product33>>32);
c.T3=c.LO;
if(c.V1!=0)
{c.LO=c.T3 / c.V1;
c.HI=c.T3 % c.V1;
}
c.A1=c.LO;
c.V0=c.SP+unchecked((uint)(24));
// GTE data register 14 (SXY2) is the projected X,Y pair. It is stored to SP+24 and also reported
// to NativeProjection.Store with that address.
var nativeReg3=ZalriVel.Runtime.Gte.Read(14);
var storeAddr=c.V0;
a.WriteU32(storeAddr,nativeReg3);
ZalriVel.Runtime.Hle.NativeProjection.Store(14, storeAddr, nativeReg3, false);
// The word at record+32, shifted right by 3, pads both half sizes; for example, 40 adds 5, turning
// a half-width of 16 into 21.
c.V1=a.ReadU32(c.A3);
c.V0=a.ReadU16(c.SP+unchecked((uint)(24)));
c.V1=c.V1 >> (int)(3);
c.A0=c.A0 + c.V1;
c.V0=c.V0 - c.A0;
// The corners are written as halfword pairs relative to S2: (X−w,Y−h) at +8, (X+w,Y−h) at +16,
// (X−w,Y+h) at +24 and (X+w,Y+h) at +32.
a.WriteU16(c.A2+unchecked((uint)(4)),(ushort)(c.V0));
a.WriteU16(c.A2+unchecked((uint)(20)),(ushort)(c.V0));
c.V0=a.ReadU16(c.SP+unchecked((uint)(24)));
c.V0=c.V0 + c.A0;
a.WriteU16(c.A2+unchecked((uint)(12)),(ushort)(c.V0));
a.WriteU16(c.A2+unchecked((uint)(28)),(ushort)(c.V0));
c.V0=a.ReadU16(c.SP+unchecked((uint)(26)));
c.A1=c.A1 + c.V1;
c.V0=c.V0 - c.A1;
a.WriteU16(c.A2+unchecked((uint)(6)),(ushort)(c.V0));
a.WriteU16(c.A2+unchecked((uint)(14)),(ushort)(c.V0));
c.V0=a.ReadU16(c.SP+unchecked((uint)(26)));
c.V0=c.V0 + c.A1;
a.WriteU16(c.A2+unchecked((uint)(30)),(ushort)(c.V0));
a.WriteU16(c.A2+unchecked((uint)(22)),(ushort)(c.V0));
// The output record's word at S2+4 receives the word stored at 0x8001ACFC.
c.V0=unchecked((uint)0x80020000);
c.V0=a.ReadU32(c.V0 - 21252u);
a.WriteU32(c.A2+unchecked((uint)(0)),c.V0);
// The output record is spliced into the chain whose head is the word at (word at 0x1F800000+156) +
// depth×4. The record takes the head's low 24 bits, the head takes the low 24 bits of the record
// address, and each keeps its own top byte.
c.V0=unchecked((uint)0x1F800000);
c.A0=a.ReadU32(c.SP+unchecked((uint)(32)));
c.V0=a.ReadU32(c.V0+unchecked((uint)(156)));
c.V1=a.ReadU32(c.S2+unchecked((uint)(0)));
c.A0=c.A0 << (int)(2);
c.A0=c.A0 + c.V0;
c.V0=a.ReadU32(c.A0+unchecked((uint)(0)));
c.V1=c.V1&c.T1;
c.V0=c.V0&c.T0;
c.V1=c.V1|c.V0;
a.WriteU32(c.S2+unchecked((uint)(0)),c.V1);
c.V0=a.ReadU32(c.A0+unchecked((uint)(0)));
c.V1=c.S2&c.T0;
c.V0=c.V0&c.T1;
c.V0=c.V0|c.V1;
a.WriteU32(c.A0+unchecked((uint)(0)),c.V0);
}
}
}
}
c.A3=c.A3+unchecked((uint)(40));
c.S4=c.S4+unchecked((uint)(40));
c.A2=c.A2+unchecked((uint)(40));
c.S2=c.S2+unchecked((uint)(40));
c.V0=c.S3;
if(c.V0==0) break;
c.S3=c.S3 - unchecked((uint)(1));
}
while(true);
c.S3=c.S3 - unchecked((uint)(1));
}
}
}
// The callee-saved registers and RA are restored from the frame, and its 72 bytes are released.
c.RA=a.ReadU32(c.SP+unchecked((uint)(68)));
c.S6=a.ReadU32(c.SP+unchecked((uint)(64)));
c.S5=a.ReadU32(c.SP+unchecked((uint)(60)));
c.S4=a.ReadU32(c.SP+unchecked((uint)(56)));
c.S3=a.ReadU32(c.SP+unchecked((uint)(52)));
c.S2=a.ReadU32(c.SP+unchecked((uint)(48)));
c.S1=a.ReadU32(c.SP+unchecked((uint)(44)));
c.S0=a.ReadU32(c.SP+unchecked((uint)(40)));
c.SP=c.SP + unchecked((uint)(72));
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015150(CpuContext c, IMemory m)
{
var a=(PSMemory)m;
// The 64-byte frame holds S0–S3 and RA at SP+40..56; SP+16..36 carry the extra arguments for
// func_8003C344.
c.SP=c.SP - unchecked((uint)(64));
c.A2=unchecked((uint)(0));
c.V1=unchecked((uint)0x1F800000);
c.V0=unchecked((uint)0x800F0000);
// A0 is the object pointed to by the word at 0x1F800000+164, and its word at 144 becomes S3, the
// block filled here. A1 = 0x800EEE64 is a global base whose word at 24 leads to a structure at
// +96.
c.A0=a.ReadU32(c.V1+unchecked((uint)(164)));
c.A1=c.V0 - 4508u;
a.WriteU32(c.SP+unchecked((uint)(56)),c.RA);
a.WriteU32(c.SP+unchecked((uint)(52)),c.S3);
a.WriteU32(c.SP+unchecked((uint)(48)),c.S2);
a.WriteU32(c.SP+unchecked((uint)(44)),c.S1);
a.WriteU32(c.SP+unchecked((uint)(40)),c.S0);
c.V0=a.ReadU32(c.A1+unchecked((uint)(24)));
c.V1=a.ReadU32(c.A0+unchecked((uint)(12)));
c.V0=a.ReadU32(c.V0+unchecked((uint)(96)));
c.S3=a.ReadU32(c.A0+unchecked((uint)(144)));
c.V0=a.ReadU8(c.V0+unchecked((uint)(8)));
// The byte at offset 8 of that structure is the entry count. With zero entries the scan is skipped
// and S3+36 keeps its previous value.
if(c.V0==0)
{c.T0=c.V1 + unchecked((uint)(48));
}
else
{c.T0=c.V1 + unchecked((uint)(48));
c.A3=c.A1;
c.A1=c.A2;
// The scan walks 12-byte entries starting at the structure's word 12, comparing each entry's
// halfword at 6 with the halfword at (A0 word 12)+48. There is no early exit, so the last match
// wins, and the count and base are re-read on every pass.
do
{ZalriVel.Runtime.Interrupts.Poll(c, m);
c.V0=a.ReadU32(c.A3+unchecked((uint)(24)));
c.V0=a.ReadU32(c.V0+unchecked((uint)(96)));
c.V0=a.ReadU32(c.V0+unchecked((uint)(12)));
c.V1=a.ReadU16(c.T0+unchecked((uint)(0)));
c.A0=c.A1+c.V0;
c.V0=a.ReadU16(c.A0+unchecked((uint)(6)));
if(c.V1==c.V0)
{a.WriteU32(c.S3+unchecked((uint)(36)),c.A0);
}
c.V0=a.ReadU32(c.A3+unchecked((uint)(24)));
c.V0=a.ReadU32(c.V0+unchecked((uint)(96)));
c.V0=a.ReadU8(c.V0+unchecked((uint)(8)));
c.A2=c.A2+unchecked((uint)(1));
c.V0=(uint)((int)c.A2<(int)c.V0 ? 1 : 0);
if(c.V0==0) break;
c.A1=c.A1+unchecked((uint)(12));
}
while(true);
c.A1=c.A1+unchecked((uint)(12));
}
// S0 holds 0x1F800000 across the calls so the word at +164 can be re-read after each one.
c.S0=unchecked((uint)0x1F800000);
c.RA=unchecked((uint)0x80015200);
MediEvil_game.func_80047FC8(c,m);
c.A0=a.ReadU32(c.S0+unchecked((uint)(164)));
c.V0=a.ReadU32(c.A0+unchecked((uint)(80)));
// The mask 0xFFFFFFEF clears the bit of value 16 in the word at offset 80 of the object.
c.V1=4294967279;
c.V0=c.V0&c.V1;
a.WriteU32(c.A0+unchecked((uint)(80)),c.V0);
c.V1=a.ReadU32(c.S3+unchecked((uint)(36)));
// The halfwords at S3+0 and S3+2 are both zeroed. S3+2 then indexes the table pointed to by the
// word at (S3+36)+8 in 8-byte steps, so entry 0 is used.
a.WriteU16(c.S3+unchecked((uint)(2)),(ushort)(0));
c.V0=(uint)(short)a.ReadU16(c.S3+unchecked((uint)(2)));
a.WriteU16(c.S3+unchecked((uint)(0)),(ushort)(0));
c.V1=a.ReadU32(c.V1+unchecked((uint)(8)));
// Six signed halfwords are copied from that entry: offsets 0, 2 and 4 go to S3+4, +8 and +12, and
// offsets 8, 10 and 12 go to S3+20, +24 and +28, forming two three-word points.
c.V0=c.V0 << (int)(3);
c.V0=c.V0 + c.V1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(0)));
c.V1=a.ReadU32(c.S3+unchecked((uint)(36)));
a.WriteU32(c.S3+unchecked((uint)(4)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.S3+unchecked((uint)(2)));
c.V1=a.ReadU32(c.V1+unchecked((uint)(8)));
c.V0=c.V0 << (int)(3);
c.V0=c.V0 + c.V1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(2)));
c.V1=a.ReadU32(c.S3+unchecked((uint)(36)));
a.WriteU32(c.S3+unchecked((uint)(8)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.S3+unchecked((uint)(2)));
c.V1=a.ReadU32(c.V1+unchecked((uint)(8)));
c.V0=c.V0 << (int)(3);
c.V0=c.V0 + c.V1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(4)));
c.V1=a.ReadU32(c.S3+unchecked((uint)(36)));
c.S2=c.S3 + unchecked((uint)(4));
a.WriteU32(c.S3+unchecked((uint)(12)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.S3+unchecked((uint)(2)));
c.V1=a.ReadU32(c.V1+unchecked((uint)(8)));
c.V0=c.V0 << (int)(3);
c.V0=c.V0 + c.V1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(8)));
c.V1=a.ReadU32(c.S3+unchecked((uint)(36)));
c.A1=c.S2;
a.WriteU32(c.S3+unchecked((uint)(20)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.S3+unchecked((uint)(2)));
c.V1=a.ReadU32(c.V1+unchecked((uint)(8)));
c.V0=c.V0 << (int)(3);
c.V0=c.V0 + c.V1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(10)));
c.V1=a.ReadU32(c.S3+unchecked((uint)(36)));
c.A0=unchecked((uint)(0));
a.WriteU32(c.S3+unchecked((uint)(24)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.S3+unchecked((uint)(2)));
c.V1=a.ReadU32(c.V1+unchecked((uint)(8)));
c.V0=c.V0 << (int)(3);
c.V0=c.V0 + c.V1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(12)));
c.A2=c.A0;
a.WriteU32(c.S3+unchecked((uint)(28)),c.V0);
// func_800361B4 is called with A0 = A2 = 0 and A1 = S3+4. The signed halfword at offset 16 of the
// address it returns in V0 is kept at S3+40.
c.RA=unchecked((uint)0x800152DC);
MediEvil_game.func_800361B4(c,m);
c.A0=unchecked((uint)(0));
c.S1=c.S3 + unchecked((uint)(20));
c.A1=c.S1;
c.V0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(16)));
c.A2=c.A0;
a.WriteU32(c.S3+unchecked((uint)(40)),c.V0);
// The same call is made for the point at S3+20, and its returned halfword at 16 is kept at S3+44.
c.RA=unchecked((uint)0x800152F8);
MediEvil_game.func_800361B4(c,m);
c.A0=a.ReadU32(c.S3+unchecked((uint)(20)));
c.T0=a.ReadU32(c.S3+unchecked((uint)(4)));
// The signed halfword at S3+0 (zeroed above) acts as a 12-bit fraction f, giving start + ((end −
// start)×f >> 12). For example, start 100, end 300 and f 2048 give 200, while f = 0 yields the
// start point.
c.V1=a.ReadU16(c.S3+unchecked((uint)(0)));
c.A0=c.A0 - c.T0;
c.V1=c.V1 << (int)(16);
c.A1=(uint)((int)(c.V1) >> (int)(16));
long product34=(long)(int)c.A0*(long)(int)c.A1;
c.LO=(uint)(product34);c.HI=(uint)(product34>>32);
c.A2=a.ReadU32(c.S3+unchecked((uint)(40)));
c.A0=(uint)(short)a.ReadU16(c.V0+unchecked((uint)(16)));
c.T1=c.LO;
c.V0=c.A0 - c.A2;
long product35=(long)(int)c.V0*(long)(int)c.A1;
c.LO=(uint)(product35);c.HI=(uint)(product35>>32);
c.A3=unchecked((uint)(1));
a.WriteU32(c.S3+unchecked((uint)(44)),c.A0);
c.A0=(uint)((int)(c.T1) >> (int)(12));
c.V0=a.ReadU32(c.S3+unchecked((uint)(28)));
c.T1=a.ReadU32(c.S3+unchecked((uint)(12)));
c.T2=c.LO;
// f×2 masked with 16380 gives a 4-byte-aligned offset into the halfword table at 0x800E11E0. That
// halfword, sign-extended and shifted right by 4, is subtracted from the interpolated middle
// value.
c.V1=(uint)((int)(c.V1) >> (int)(15));
c.V0=c.V0 - c.T1;
long product36=(long)(int)c.V0*(long)(int)c.A1;
c.LO=(uint)(product36);c.HI=(uint)(product36>>32);
c.V1=c.V1&unchecked((uint)(16380));
c.A0=c.T0 + c.A0;
c.T0=(uint)((int)(c.T2) >> (int)(12));
c.V0=unchecked((uint)0x800E0000);
c.V0=c.V0 + unchecked((uint)(4576));
c.V1=c.V1 + c.V0;
c.A1=a.ReadU16(c.V1+unchecked((uint)(0)));
c.A2=c.A2 + c.T0;
c.A1=c.A1 << (int)(16);
c.A1=(uint)((int)(c.A1) >> (int)(20));
c.A1=c.A2 - c.A1;
c.T4=c.LO;
c.A2=(uint)((int)(c.T4) >> (int)(12));
c.A2=c.T1 + c.A2;
// func_800485EC gets the interpolated first and third coordinates in A0 and A2, the adjusted value
// built from S3+40 and S3+44 in A1, and A3 = 1.
c.RA=unchecked((uint)0x8001538C);
MediEvil_game.func_800485EC(c,m);
// func_8003B088 gets both points (S3+4 and S3+20), the address 64 past the word at offset 128 of
// the object, and A3 = 0.
c.A0=c.S2;
c.V0=a.ReadU32(c.S0+unchecked((uint)(164)));
c.A1=c.S1;
c.A2=a.ReadU32(c.V0+unchecked((uint)(128)));
c.A3=unchecked((uint)(0));
c.A2=c.A2 + unchecked((uint)(64));
c.RA=unchecked((uint)0x800153A8);
MediEvil_game.func_8003B088(c,m);
// After that call, the bit 0x20000 is set in the first word of the structure pointed to by
// object+128.
c.A1=a.ReadU32(c.S0+unchecked((uint)(164)));
c.A0=a.ReadU32(c.A1+unchecked((uint)(128)));
c.V0=a.ReadU32(c.A0+unchecked((uint)(0)));
c.V1=unchecked((uint)(0x00020000));
c.V0=c.V0|c.V1;
a.WriteU32(c.A0+unchecked((uint)(0)),c.V0);
// A0 is 16 when the byte at offset 6 of the structure at object+12 is nonzero and 13 otherwise;
// func_80046D74 is then called with A1 = 1.
c.V0=a.ReadU32(c.A1+unchecked((uint)(12)));
c.V0=a.ReadU8(c.V0+unchecked((uint)(6)));
if(c.V0!=0)
{c.A0=unchecked((uint)(16));
}
else
{c.A0=unchecked((uint)(16));
c.A0=unchecked((uint)(13));
}
c.A1=unchecked((uint)(1));
c.RA=unchecked((uint)0x800153EC);
MediEvil_game.func_80046D74(c,m);
// func_8003C344 takes A0 = 400, A1 = 32 and A2 = A3 = 0. It also gets six stacked words at
// SP+16..36: the word at 100, the signed halfwords at 94, 96 and 98 and the byte at 90 of the
// structure at object+8, followed by S3+48.
c.V0=unchecked((uint)0x1F800000);
c.V0=a.ReadU32(c.V0+unchecked((uint)(164)));
c.V1=a.ReadU32(c.V0+unchecked((uint)(8)));
c.V0=a.ReadU32(c.V1+unchecked((uint)(100)));
c.A0=unchecked((uint)(400));
a.WriteU32(c.SP+unchecked((uint)(16)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.V1+unchecked((uint)(94)));
c.A1=unchecked((uint)(32));
a.WriteU32(c.SP+unchecked((uint)(20)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.V1+unchecked((uint)(96)));
c.A2=unchecked((uint)(0));
a.WriteU32(c.SP+unchecked((uint)(24)),c.V0);
c.V0=(uint)(short)a.ReadU16(c.V1+unchecked((uint)(98)));
c.A3=c.A2;
a.WriteU32(c.SP+unchecked((uint)(28)),c.V0);
c.V1=a.ReadU8(c.V1+unchecked((uint)(90)));
c.V0=c.S3 + unchecked((uint)(48));
a.WriteU32(c.SP+unchecked((uint)(36)),c.V0);
a.WriteU32(c.SP+unchecked((uint)(32)),c.V1);
c.RA=unchecked((uint)0x80015444);
MediEvil_game.func_8003C344(c,m);
c.RA=a.ReadU32(c.SP+unchecked((uint)(56)));
c.S3=a.ReadU32(c.SP+unchecked((uint)(52)));
c.S2=a.ReadU32(c.SP+unchecked((uint)(48)));
c.S1=a.ReadU32(c.SP+unchecked((uint)(44)));
c.S0=a.ReadU32(c.SP+unchecked((uint)(40)));
c.SP=c.SP + unchecked((uint)(64));
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015460(CpuContext c, IMemory m)
{
var a=(PSMemory)m;
// V0 returns 7 on both paths. Only when the signed byte at offset 92 of the object equals 15 is 7
// also stored at offset 84 of the block its word at 144 points to.
c.V0=unchecked((uint)0x1F800000);
c.V0=a.ReadU32(c.V0+unchecked((uint)(164)));
c.A0=unchecked((uint)(15));
c.V1=(uint)(sbyte)a.ReadU8(c.V0+unchecked((uint)(92)));
c.A1=a.ReadU32(c.V0+unchecked((uint)(144)));
if(c.V1!=c.A0)
{c.V0=unchecked((uint)(7));
return;
}
c.V0=unchecked((uint)(7));
a.WriteU32(c.A1+unchecked((uint)(84)),c.V0);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80015488(CpuContext c, IMemory m)
{
var a=(PSMemory)m;
// A0 = (word at 144 of the object) + 48 is passed to func_8003C3F4; this is the same address
// func_80015150 passes to func_8003C344 as its last argument. The 24-byte frame saves only RA.
c.V0=unchecked((uint)0x1F800000);
c.V0=a.ReadU32(c.V0+unchecked((uint)(164)));
c.SP=c.SP - unchecked((uint)(24));
a.WriteU32(c.SP+unchecked((uint)(16)),c.RA);
c.A0=a.ReadU32(c.V0+unchecked((uint)(144)));
c.A0=c.A0 + unchecked((uint)(48));
c.RA=unchecked((uint)0x800154A4);
MediEvil_game.func_8003C3F4(c,m);
c.RA=a.ReadU32(c.SP+unchecked((uint)(16)));
c.SP=c.SP + unchecked((uint)(24));
}

    }
}
