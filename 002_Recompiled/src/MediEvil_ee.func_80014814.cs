/*
 * Adjusts a signed speed at +4 of the +144 record belonging to the object stored at base+164, then
 * adds it to a distance at +0 and positions things from that distance. The speed moves in steps of
 * 256 within ±2560. When a second object, reached through a global pointer's +1328, is close in
 * the local frame, its z sign picks the direction. Otherwise the sign of a direction dot product
 * picks it, or the speed moves toward zero when that dot is small.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014814(CpuContext c, IMemory m)
{
PSMemory a=(PSMemory)m;
c.SP = c.SP-48u;
c.V0 = 2148466688u;
c.A0 = 528482304u;
c.V0 = a.ReadU32(c.V0-9412);
c.V1 = 1048576u;
    a.WriteU32(c.SP+40, c.RA);
    a.WriteU32(c.SP+36, c.S1);
    a.WriteU32(c.SP+32, c.S0);
c.A2 = a.ReadU32(c.V0+1328);
c.A3 = a.ReadU32(c.A0+164);
c.V0 = a.ReadU32(c.A2+80);
c.S1 = a.ReadU32(c.A3+144);
c.V0 &= c.V1;
// The close-range test is skipped when the second object has bit 1048576 set, its +136 pointer
// leads to a nonzero word, or its x and z already equal the halfwords at +120 and +124 of its +128
// block.
if(c.V0 == 0) goto L1;
c.V0 = 528482304u;
goto L0;
L1:
c.V0 = 528482304u;
c.V0 = a.ReadU32(c.A2+136);
c.V0 = a.ReadU32(c.V0);
if(c.V0 == 0) goto L2;
c.V0 = 528482304u;
goto L0;
L2:
c.V0 = 528482304u;
c.V1 = a.ReadU32(c.A2+128);
c.A1 = a.ReadU32(c.A2+36);
c.V0 = (uint)(short)a.ReadU16(c.V1+120);
if(c.A1 != c.V0) goto L5;
c.V1 = (uint)(short)a.ReadU16(c.V1+124);
c.V0 = a.ReadU32(c.A2+44);
if(c.V0 != c.V1) goto L5;
c.V0 = 528482304u;
goto L0;
L5:
c.V0 = a.ReadU32(c.A3+36);
c.A0 = c.A3+16;
c.V0 = c.A1-c.V0;
    a.WriteU32(c.SP+16, c.V0);
c.V0 = a.ReadU32(c.A2+40);
c.V1 = a.ReadU32(c.A3+40);
c.A1 = c.SP+16;
c.V0 -= c.V1;
    a.WriteU32(c.SP+20, c.V0);
c.V0 = a.ReadU32(c.A2+44);
c.V1 = a.ReadU32(c.A3+44);
c.A2 = c.A1;
c.V0 -= c.V1;
    a.WriteU32(c.SP+24, c.V0);
c.RA = 0x800148D0;
MediEvil_game.func_800A8948(c, m);// jal 0x800A8948
c.A0 = a.ReadU32(c.SP+24);
c.V1 = (uint)((int)c.A0>>31);
c.V0 = c.A0^c.V1;
c.V0 -= c.V1;
// Only |z| below 110 and |x| below 70 count as close; e.g. z=-50, x=20 passes both, and a
// non-positive z raises the speed, while a positive z lowers it.
c.V0 = (uint)((int)c.V0<110 ? 1 : 0);
if(c.V0 != 0) goto L6;
c.V0 = 528482304u;
goto L0;
L6:
c.V0 = 528482304u;
c.V0 = a.ReadU32(c.SP+16);
c.V1 = (uint)((int)c.V0>>31);
c.V0 = c.V0^c.V1;
c.V0 -= c.V1;
c.V0 = (uint)((int)c.V0<70 ? 1 : 0);
if(c.V0 != 0) goto L7;
c.V0 = 528482304u;
goto L0;
L7:
c.V0 = 528482304u;
if((int)c.A0 <= 0) goto L8;
L11:
    Interrupts.Poll(c, m);
c.V0 = a.ReadU32(c.S1+4);
c.V1 = c.V0-256;
c.V0 = (uint)((int)c.V1<-2560 ? 1 : 0);
if(c.V0 == 0) goto L9;
c.V1 = 0xfffff600;
L9:
    a.WriteU32(c.S1+4, c.V1);
goto L14;
L0:
c.V1 = a.ReadU32(c.V0+164);
c.A1 = a.ReadU32(c.V1+128);
c.V0 = (uint)(short)a.ReadU16(c.V1+20);
c.A0 = (uint)(short)a.ReadU16(c.A1+148);
// The dot pairs the +148 and +152 halfwords of the +128 block with this object's +20 and +32.
// After >>12, a magnitude up to 2048 means damping, and larger values choose the direction by
// sign.
long product = (long)(int)c.A0*(long)(int)c.V0;
c.LO = (uint)product;
c.HI = (uint)(product>>32);
c.A0 = (uint)(short)a.ReadU16(c.A1+152);
c.A2 = c.LO;
c.V0 = (uint)(short)a.ReadU16(c.V1+32);
product = (long)(int)c.A0*(long)(int)c.V0;
c.LO = (uint)product;
c.HI = (uint)(product>>32);
c.V1 = c.LO;
c.A0 = c.A2+c.V1;
c.V0 = (uint)((int)c.A0>>12);
c.V1 = (uint)((int)c.A0>>31);
c.V0 = c.V0^c.V1;
c.V0 -= c.V1;
c.V0 = (uint)((int)c.V0<2049 ? 1 : 0);
if(c.V0 != 0) goto L12;
if((int)c.A0 < 0)
    goto L11;
L8:
c.V0 = a.ReadU32(c.S1+4);
c.V1 = c.V0+256;
c.V0 = (uint)((int)c.V1<2561 ? 1 : 0);
if(c.V0 != 0) goto L13;
// Raising clamps at 2560: 2400 would become 2656, so 2560 is stored.
c.V1 = 2560u;
L13:
    a.WriteU32(c.S1+4, c.V1);
goto L14;
L12:
c.V0 = a.ReadU32(c.S1+4);
// Damping moves the speed 256 toward zero and stops at 0: 300 becomes 44, 100 becomes 0, and -100
// becomes 0.
if((int)c.V0 > 0) goto L15;
c.V0 = c.V0-256;
goto L16;
L15:
c.V0 = c.V0-256;
if((int)c.V0 >= 0) goto L17;
c.V0 = 0u;
L17:
    a.WriteU32(c.S1+4, c.V0);
L16:
c.V0 = a.ReadU32(c.S1+4);
if((int)c.V0 >= 0) goto L18;
c.A0 = 528482304u;
c.V0 += 256;
if((int)c.V0 <= 0) goto L19;
c.V0 = 0u;
L19:
    a.WriteU32(c.S1+4, c.V0);
L18:
L14:
c.A0 = 528482304u;
c.V0 = 2148466688u;
c.V1 = a.ReadU32(c.A0+164);
c.V0 = a.ReadU32(c.V0-5840);
c.V1 = a.ReadU32(c.V1+128);
c.V0 = a.ReadU32(c.V0+12);
c.V1 = a.ReadU32(c.V1+76);
c.V0 = c.V0<<1;
// Record +52 becomes 1 once the +76 word of the +128 block exceeds twice a global +12 value.
// Nothing here clears it, so func_80046D74(2,1) also runs on later calls unless bit 1048576 is
// set.
c.V0 = (uint)((int)c.V0<(int)c.V1 ? 1 : 0);
if(c.V0 != 0) goto L20;
c.V0 = 1u;
goto L21;
L20:
c.V0 = 1u;
    a.WriteU32(c.S1+52, c.V0);
L21:
c.V1 = a.ReadU32(c.S1+52);
c.V0 = 1u;
if(c.V1 == c.V0) goto L22;
c.V1 = 1048576u;
goto L23;
L22:
c.V1 = 1048576u;
c.V0 = a.ReadU32(c.A0+164);
c.V0 = a.ReadU32(c.V0+80);
c.V0 &= c.V1;
if(c.V0 == 0) goto L24;
c.A0 = 2u;
goto L25;
L24:
c.A0 = 2u;
c.A1 = 1u;
c.RA = 0x80014A60;
MediEvil_game.func_80046D74(c, m);// jal 0x80046D74
L25:
L23:
c.V0 = a.ReadU32(c.S1+0);
c.V1 = a.ReadU32(c.S1+4);
c.V0 = c.V0+c.V1;
// The distance cannot go negative: an underflow resets both distance and speed to 0.
if((int)c.V0 >= 0) goto L26;
    a.WriteU32(c.S1+0, c.V0);
    a.WriteU32(c.S1+0, 0u);
    a.WriteU32(c.S1+4, 0u);
goto L27;
L26:
    a.WriteU32(c.S1+0, c.V0);
L27:
c.S0 = 528482304u;
c.A0 = a.ReadU32(c.S0+164);
c.V0 = a.ReadU32(c.S1+0);
c.V1 = (uint)(short)a.ReadU16(c.A0+20);
product = (long)(int)c.V1*(long)(int)c.V0;
c.LO = (uint)product;
c.HI = (uint)(product>>32);
    a.WriteU32(c.SP+20, 0u);
c.V1 = c.LO;
// Distance times the +20 and +32 halfwords is stored >>12 on the stack, and the >>20 parts are
// added to the halfwords at +20 and +24 of the +12 block for func_800485EC.
c.V0 = (uint)((int)c.V1>>12);
    a.WriteU32(c.SP+16, c.V0);
c.A2 = (uint)(short)a.ReadU16(c.A0+32);
c.V0 = a.ReadU32(c.S1+0);
product = (long)(int)c.A2*(long)(int)c.V0;
c.LO = (uint)product;
c.HI = (uint)(product>>32);
c.A3 = 0u;
c.V1 = (uint)((int)c.V1>>20);
c.A2 = c.LO;
c.V0 = (uint)((int)c.A2>>12);
c.A2 = (uint)((int)c.A2>>20);
    a.WriteU32(c.SP+24, c.V0);
c.V0 = a.ReadU32(c.A0+12);
c.A1 = a.ReadU32(c.A0+40);
c.A0 = (uint)(short)a.ReadU16(c.V0+20);
c.V0 = (uint)(short)a.ReadU16(c.V0+24);
c.A0 = c.A0+c.V1;
c.A2 = c.V0+c.A2;
c.RA = 0x80014AEC;
MediEvil_game.func_800485EC(c, m);// jal 0x800485EC
c.A2 = a.ReadU32(c.S0+164);
c.A0 = c.S1+40;
c.V0 = a.ReadU32(c.A2+36);
c.A1 = c.S1+8;
    a.WriteU32(c.S1+28, c.V0);
c.V0 = a.ReadU32(c.S1+4);
c.V1 = a.ReadU32(c.A2+40);
// The halfword at +40 loses the speed divided by 16, kept in 12 bits; e.g. a speed of 2560
// subtracts 160.
c.V0 = c.V0<<4;
c.V0 = (uint)((int)c.V0>>8);
    a.WriteU32(c.S1+32, c.V1);
c.V1 = (uint)(ushort)a.ReadU16(c.S1+40);
c.A2 = a.ReadU32(c.A2+44);
c.V1 -= c.V0;
c.V0 = a.ReadU32(c.S1+32);
c.V1 &= 0xfff;
    a.WriteU16(c.S1+40, (ushort)c.V1);
    a.WriteU32(c.S1+36, c.A2);
c.V0 -= 55;
    a.WriteU32(c.S1+32, c.V0);
c.RA = 0x80014B3C;
MediEvil_game.func_800A7C4C(c, m);// jal 0x800A7C4C
c.RA = a.ReadU32(c.SP+40);
c.S1 = a.ReadU32(c.SP+36);
c.S0 = a.ReadU32(c.SP+32);
c.V0 = 0u;
c.SP = c.SP+48;
return;
}
}
