/*
 * Sets up the block passed in A0: it marks bit 64 in the +10 halfword of its +8 object, stores A1
 * at +16, zeroes +20 through +32 and loads five words of the +8 object's +12 table into GTE
 * control registers 0–4. It then fills each 88-byte entry at the +40 pointer, +12 entries in all,
 * from func_800A4E0C and func_800A4B9C results. Finally it sets +36 to 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014BB4(CpuContext c, IMemory m)
{
PSMemory a=(PSMemory)m;
c.SP = c.SP-56u;
    a.WriteU32(c.SP+48, c.S4);
c.S4 = c.A0;
    a.WriteU32(c.SP+52, c.RA);
    a.WriteU32(c.SP+44, c.S3);
    a.WriteU32(c.SP+40, c.S2);
    a.WriteU32(c.SP+36, c.S1);
    a.WriteU32(c.SP+32, c.S0);
c.V1 = a.ReadU32(c.S4+8);
c.V0 = a.ReadU16(c.V1+10);
c.V0 |= 64u;
    a.WriteU16(c.V1+10, (ushort)c.V0);
c.S1 = a.ReadU32(c.S4+12);
c.S3 = a.ReadU32(c.S4+40);
c.V0 = a.ReadU32(c.S4+8);
    a.WriteU32(c.S4+16, c.A1);
    a.WriteU32(c.S4+20, 0u);
    a.WriteU16(c.S4+24, (ushort)0);
    a.WriteU32(c.S4+28, 0u);
    a.WriteU16(c.S4+32, (ushort)0);
c.S2 = a.ReadU32(c.V0+12);
c.T4 = a.ReadU32(c.S2+0);
c.T5 = a.ReadU32(c.S2+4);
Gte.WriteControl(0, c.T4, 0x80014C1C);
Gte.WriteControl(1, c.T5, 0x80014C20);
c.T4 = a.ReadU32(c.S2+8);
c.T5 = a.ReadU32(c.S2+12);
c.T6 = a.ReadU32(c.S2+16);
Gte.WriteControl(2, c.T4, 0x80014C30);
Gte.WriteControl(3, c.T5, 0x80014C34);
Gte.WriteControl(4, c.T6, 0x80014C38);
c.V0 = c.S1;
// A count of 0 skips the loop; otherwise the loop runs exactly count times, because it tests S1
// before each decrement.
if(c.V0 != 0) goto L1;
c.S1 -= 1;
goto L2;
L1:
c.S1 -= 1;
c.S0 = c.S3+80;
L4:
    Interrupts.Poll(c, m);
c.A0 = c.S3+32;
c.A1 = c.SP+16;
c.RA = 0x80014C58;
MediEvil_game.func_800A4E0C(c, m);// jal 0x800A4E0C
c.V0 = a.ReadU32(c.S2+20);
c.V1 = a.ReadU32(c.SP+16);
// Entry words +56, +60 and +64 hold the table words at +20..+28 plus the func_800A4E0C output for
// the entry's +32 data, shifted left 16.
c.V0 = c.V0+c.V1;
c.V0 = c.V0<<16;
    a.WriteU32(c.S0-24, c.V0);
c.V0 = a.ReadU32(c.S2+24);
c.V1 = a.ReadU32(c.SP+20);
c.A0 = c.SP+16;
c.V0 = c.V0+c.V1;
c.V0 = c.V0<<16;
    a.WriteU32(c.S0-20, c.V0);
c.V0 = a.ReadU32(c.S2+28);
c.V1 = a.ReadU32(c.SP+24);
c.A1 = c.A0;
c.V0 = c.V0+c.V1;
c.V0 = c.V0<<16;
    a.WriteU32(c.S0-16, c.V0);
c.RA = 0x80014CA4;
MediEvil_game.func_800A4B9C(c, m);// jal 0x800A4B9C
// The vector left after func_800A4B9C, called with the stack buffer as both arguments, is stored
// at +72, +76 and +80 shifted left 9.
c.V0 = a.ReadU32(c.SP+16);
c.S3 = c.S3+88;
c.V0 = c.V0<<9;
    a.WriteU32(c.S0-8, c.V0);
c.V0 = a.ReadU32(c.SP+20);
c.V1 = c.S1;
c.V0 = c.V0<<9;
    a.WriteU32(c.S0-4, c.V0);
c.V0 = a.ReadU32(c.SP+24);
c.S1 -= 1;
c.V0 = c.V0<<9;
    a.WriteU32(c.S0+0, c.V0);
if(c.V1 == 0) goto L3;
c.S0 = c.S0+88;
goto L4;
L3:
c.S0 = c.S0+88;
L2:
c.V0 = 1u;
    a.WriteU32(c.S4+36, c.V0);
c.RA = a.ReadU32(c.SP+52);
c.S4 = a.ReadU32(c.SP+48);
c.S3 = a.ReadU32(c.SP+44);
c.S2 = a.ReadU32(c.SP+40);
c.S1 = a.ReadU32(c.SP+36);
c.S0 = a.ReadU32(c.SP+32);
c.SP = c.SP+56;
return;
}
}
