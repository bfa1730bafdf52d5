/*
 * Fills 30 entries of a ring of 40-byte records at the +32 pointer of the block in A0. Nothing is
 * done if bit 2 of its +2 halfword is set or its signed +26 halfword is 0. The ring index at +52
 * wraps to 0 when it reaches the +24 halfword. Each entry gets the current object's coordinates
 * shifted left 16, a value in a range, and three offsets, all taken from func_800A43B8 results.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014D04(CpuContext c, IMemory m)
{
PSMemory a=(PSMemory)m;
c.SP = c.SP-32u;
    a.WriteU32(c.SP+20, c.S1);
c.S1 = c.A0;
    a.WriteU32(c.SP+28, c.RA);
    a.WriteU32(c.SP+24, c.S2);
    a.WriteU32(c.SP+16, c.S0);
c.V0 = a.ReadU16(c.S1+2);
c.V0 &= 2u;
if(c.V0 != 0) goto L0;
c.V0 = (uint)(short)a.ReadU16(c.S1+26);
if(c.V0 == 0) goto L1;
c.S2 = 29u;
L19:
    Interrupts.Poll(c, m);
c.V1 = a.ReadU16(c.S1+52);
// Index times 40 (×5, then <<3) gives the entry offset; e.g. index 3 selects +120.
c.A0 = c.V1+1;
c.V0 = c.V1<<2;
c.V0 = c.V0+c.V1;
c.V1 = a.ReadU32(c.S1+32);
c.V0 = c.V0<<3;
    a.WriteU16(c.S1+52, (ushort)c.A0);
c.S0 = c.V1+c.V0;
c.V0 = a.ReadU16(c.S1+24);
c.A0 &= 0xffff;
if(c.A0 != c.V0) goto L2;
    a.WriteU16(c.S1+52, (ushort)0);
L2:
c.RA = 0x80014D80;
MediEvil_game.func_800A43B8(c, m);// jal 0x800A43B8
c.A0 = a.ReadU16(c.S1+28);
c.V1 = a.ReadU16(c.S1+30);
c.V1 -= c.A0;
if(c.V1 == 0) goto L3;
// The range is the +30 halfword minus the +28 one, and the int.MinValue / -1 case is handled apart
// so C# division cannot throw. With 10 and 20 and a call result of 57, +32 gets 10 + 57 % 10 = 17.
if(c.V0 != 0x80000000) goto L4;
if(c.V1 != 0xffffffff) goto L4;
c.LO = 0x80000000;
c.HI = 0u;
goto L3;
L4:
c.LO = (uint)((int)c.V0/(int)c.V1);
c.HI = (uint)((int)c.V0%(int)c.V1);
L3:
c.V1 = c.HI;
c.V0 = 528482304u;
c.A1 = a.ReadU32(c.V0+164);
c.A0 = c.A0+c.V1;
    a.WriteU32(c.S0+32, c.A0);
c.V0 = a.ReadU32(c.A1+36);
c.V0 = c.V0<<16;
    a.WriteU32(c.S0+0, c.V0);
c.V0 = a.ReadU32(c.A1+40);
c.V0 = c.V0<<16;
    a.WriteU32(c.S0+4, c.V0);
c.V0 = a.ReadU32(c.A1+44);
c.V0 = c.V0<<16;
    a.WriteU32(c.S0+8, c.V0);
c.RA = 0x80014DDC;
MediEvil_game.func_800A43B8(c, m);// jal 0x800A43B8
// The 9-bit mask minus 256 gives -256..255, scaled by 4096 for +16 and +24, while +20 gets a
// non-positive 0..255 scaled by 4096.
c.V0 = c.V0&0x1ff;
c.V0 -= 256;
c.V0 = c.V0<<12;
    a.WriteU32(c.S0+16, c.V0);
c.RA = 0x80014DF0;
MediEvil_game.func_800A43B8(c, m);// jal 0x800A43B8
c.V0 = c.V0&0xff;
c.V0 = c.V0<<12;
c.V0 = 0u-c.V0;
    a.WriteU32(c.S0+20, c.V0);
c.RA = 0x80014E04;
MediEvil_game.func_800A43B8(c, m);// jal 0x800A43B8
c.V1 = c.S2-1;
c.S2 = c.V1;
c.V0 = c.V0&0x1ff;
c.V0 -= 256;
c.V0 = c.V0<<12;
c.V1 = c.V1<<16;
c.V1 = (uint)((int)c.V1>>16);
    a.WriteU32(c.S0+24, c.V0);
c.V0 = 0xffffffff;
if(c.V1 != c.V0) goto L19;
L1:
L0:
c.RA = a.ReadU32(c.SP+28);
c.S2 = a.ReadU32(c.SP+24);
c.S1 = a.ReadU32(c.SP+20);
c.S0 = a.ReadU32(c.SP+16);
c.SP = c.SP+32;
return;
}
}
