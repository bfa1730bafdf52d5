/*
 * Runs one step for the object whose pointer is stored 164 bytes past a fixed base address, and
 * does work only when that object's signed byte at +92 equals 2. It sets flags on the object and
 * fills its +144 record through func_80058614, func_80014BB4, func_800A48D0 and func_80014D04. It
 * then counts matching nodes in a circular list, and that count selects a func_80043434 call.
 * Afterwards bit 262144 of a global word is set, and func_800434EC and func_80048548 run.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ee
{
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800145D4(CpuContext c, IMemory m)
{
PSMemory a=(PSMemory)m;
c.SP = c.SP-40u;
    a.WriteU32(c.SP+28u, c.S1);
c.S1 = 528482304u;
c.A0 = a.ReadU32(c.S1+164);
c.V1 = 2u;
    a.WriteU32(c.SP+32u, c.RA);
    a.WriteU32(c.SP+24u, c.S0);
c.V0 = (uint)(sbyte)a.ReadU8(c.A0+92);
c.S0 = a.ReadU32(c.A0+144);
// Any other state value jumps straight to the epilogue, so nothing is flagged or called.
if(c.V0 != c.V1) goto L5;
c.V0 = a.ReadU32(c.A0+80);
c.V0 |= 4096u;
    a.WriteU32(c.A0+80, c.V0);
c.V0 = a.ReadU32(c.A0+76);
c.V1 = a.ReadU32(c.A0+112);
c.V0 |= 64u;
    a.WriteU32(c.A0+76, c.V0);
c.A0 = a.ReadU32(c.V1+4);
c.RA = 0x8001462C;
MediEvil_game.func_80058614(c, m);// jal 0x80058614
c.A0 = c.V0;
// func_80014BB4 receives the func_80058614 result in A0 and stores A1, here 60, at its +16.
c.A1 = 60u;
    a.WriteU32(c.S0+48, c.A0);
c.RA = 0x8001463C;
func_80014BB4(c, m);// jal 0x80014BB4
c.A0 = 2147614720u;
c.A0 -= 21248;
c.A1 = 2148466688u;
c.A1 += 14756;
c.T0 = a.ReadU32(c.S1+164);
c.A2 = 128u;
c.V0 = a.ReadU32(c.T0+80);
c.A3 = 0u;
c.V0 |= 16u;
    a.WriteU32(c.T0+80, c.V0);
c.V0 = a.ReadU32(c.T0+84);
c.V1 = 0xffffffef;
c.V0 &= c.V1;
    a.WriteU32(c.T0+84, c.V0);
c.RA = 0x80014678;
MediEvil_game.func_800A48D0(c, m);// jal 0x800A48D0
c.A0 = c.V0;
c.V0 = 2148466688u;
c.A1 = a.ReadU32(c.V0-9292);
c.A2 = 0u;
    a.WriteU32(c.S0+56, c.A0);
c.RA = 0x80014690;
MediEvil_game.func_8009F530(c, m);// jal 0x8009F530
c.V0 = a.ReadU32(c.S0+56);
c.A0 = a.ReadU32(c.V0+44);
c.RA = 0x800146A4;
func_80014D04(c, m);// jal 0x80014D04
c.V0 = 2148466688u;
c.V1 = c.V0-6012;
c.V1 = a.ReadU32(c.V1+4);
c.V0 -= 6012;
// The list head sits at a fixed address and its +4 word is the first node, so a head that links
// back to itself gives a count of 0.
if(c.V1 == c.V0) goto L3;
c.A0 = 0u;
c.A3 = 185u;
c.A2 = 1u;
c.A1 = c.V0;
L0:
    Interrupts.Poll(c, m);
c.V0 = a.ReadU32(c.V1+12);
c.V0 = a.ReadU16(c.V0+4);
// A node counts when the halfword at +4 of its +12 descriptor is 185 and its signed byte at +92 is
// 1; e.g. two such nodes take the count-2 path (arguments 49 and 9).
if(c.V0 != c.A3) goto L2;
c.V0 = (uint)(sbyte)a.ReadU8(c.V1+92);
if(c.V0 != c.A2) goto L2;
c.A0 += 1u;
L2:
c.V1 = a.ReadU32(c.V1+4);
if(c.V1 != c.A1) goto L0;
goto L4;
L3:
c.A0 = 0u;
L4:
c.V0 = 1u;
if(c.A0 == c.V0) goto L7;
c.V0 = 528482304u;
if(c.A0 == 0) goto L6;
c.V0 = 2u;
// Counts above 2 skip func_80043434 but still set the global flag and make the two final calls.
if(c.A0 != c.V0) goto L11;
c.V0 = 2148466688u;
c.V0 = 528482304u;
c.V0 = a.ReadU32(c.V0+164);
c.A0 = 49u;
c.A2 = a.ReadU16(c.V0+36);
c.A3 = a.ReadU16(c.V0+40);
c.V0 = a.ReadU16(c.V0+44);
c.A1 = 9u;
goto L9;
L5:
goto L10;
L6:
c.V0 = a.ReadU32(c.V0+164);
c.A0 = 17u;
c.A2 = a.ReadU16(c.V0+36);
c.A3 = a.ReadU16(c.V0+40);
c.V0 = a.ReadU16(c.V0+44);
c.A1 = 1u;
    // Stack slots +16 and +20 carry the fifth and sixth arguments of func_80043434.
    a.WriteU32(c.SP+20, 0u);
    a.WriteU32(c.SP+16, c.V0);
c.RA = 0x80014794;
MediEvil_game.func_80043434(c, m);// jal 0x80043434
c.A0 = 44857u;
c.A1 = 0u;
c.RA = 0x800147A0;
MediEvil_game.func_80049B64(c, m);// jal 0x80049B64
c.V1 = c.V0;
// A null result falls back to func_8005BBE0, and bit 32768 is then set at +44 of its return value
// instead.
if(c.V1 == 0) goto L12;
c.V0 = a.ReadU32(c.V1+76);
c.V0 |= 32768u;
    a.WriteU32(c.V1+76, c.V0);
goto L13;
L12:
c.A0 = 44857u;
c.RA = 0x800147C8;
MediEvil_game.func_8005BBE0(c, m);// jal 0x8005BBE0
c.V1 = a.ReadU32(c.V0+44);
c.V1 |= 32768u;
    a.WriteU32(c.V0+44, c.V1);
L13:
c.V0 = 2148466688u;
goto L8;
L7:
c.V0 = 528482304u;
c.V0 = a.ReadU32(c.V0+164);
c.A0 = 5u;
c.A2 = a.ReadU16(c.V0+36);
c.A3 = a.ReadU16(c.V0+40);
c.V0 = a.ReadU16(c.V0+44);
c.A1 = 20u;
L9:
    a.WriteU32(c.SP+20, 0u);
    a.WriteU32(c.SP+16, c.V0);
c.RA = 0x80014764;
MediEvil_game.func_80043434(c, m);// jal 0x80043434
L11:
c.V0 = 2148466688u;
L8:
c.V0 -= 5744;
c.V1 = a.ReadU32(c.V0+40);
c.A0 = 262144u;
c.V1 |= c.A0;
    a.WriteU32(c.V0+40, c.V1);
c.RA = 0x800147F4;
MediEvil_game.func_800434EC(c, m);// jal 0x800434EC
c.A0 = 125u;
c.A1 = 1u;
c.RA = 0x80014800;
MediEvil_game.func_80048548(c, m);// jal 0x80048548
L10:
c.RA = a.ReadU32(c.SP+32);
c.S1 = a.ReadU32(c.SP+28);
c.S0 = a.ReadU32(c.SP+24);
c.SP = c.SP+40;
return;
}
}
