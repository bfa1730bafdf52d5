/*
 * Passes the word at +48 of the +144 record, where func_800145D4 keeps a func_80058614 result, to
 * func_80058D3C. On a zero result it sets bit 32768 at the object's +76 and calls func_8004847C
 * with the object and 3. Returns 0 either way.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80014B54(CpuContext c, IMemory m)
{
PSMemory a=(PSMemory)m;
c.SP = c.SP-24u;
    a.WriteU32(c.SP+16, c.S0);
c.S0 = 528482304u;
c.V0 = a.ReadU32(c.S0+164);
    a.WriteU32(c.SP+20, c.RA);
c.V0 = a.ReadU32(c.V0+144);
c.A0 = a.ReadU32(c.V0+48);
c.RA = 0x80014B7C;
MediEvil_game.func_80058D3C(c, m);// jal 0x80058D3C
if(c.V0 != 0) goto L0;
c.A1 = 3u;
c.A0 = a.ReadU32(c.S0+164);
c.V0 = a.ReadU32(c.A0+76);
c.V0 |= 32768u;
    a.WriteU32(c.A0+76, c.V0);
c.RA = 0x80014BA0;
MediEvil_game.func_8004847C(c, m);// jal 0x8004847C
goto L1;
L0:
c.A1 = 3u;
L1:
c.RA = a.ReadU32(c.SP+20);
c.S0 = a.ReadU32(c.SP+16);
c.V0 = 0u;
c.SP = c.SP+24;
return;
}
}
