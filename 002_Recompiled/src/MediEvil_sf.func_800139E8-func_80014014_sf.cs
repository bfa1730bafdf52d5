/*
 * These methods advance an object reached through the word at offset 164 of a fixed global area,
 * together with its state block at object+144, on the emulated CPU registers and the console
 * memory image. func_800139E8 counts down the timer at state+68. When the timer runs out, it picks
 * a new target point at state+36..44 and derives a fresh count from the distance to that point.
 * func_80013F7C steps the object by the deltas at state+52..60 while the count is positive, then
 * faces it toward the target. func_80013BF4_sf does similar placement toward a second object. The
 * two _sf methods are entry points into the middle of the other two routines and rely on their
 * stack frames and registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#nullable disable
namespace Recompiled;

public static unsafe partial class MediEvil_sf
{
    /// <summary>
    /// Acts only when the signed byte at object+92 equals 1. The byte is sign-extended, so 0xFF
    /// reads as -1 and never matches. Always returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] // Stops this function from getting inlined, can cause issues.
    public static void func_800139E8(CpuContext c, IMemory m)
    {

        // The cast throws InvalidCastException if m is any other IMemory.
        PSMemory mem = (PSMemory)m;

        // 32-byte frame holding S0 at +16, S1 at +20 and RA at +24; L1 restores them.
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = 528482304;
        c.V0 = mem.ReadU32(c.S1+164);
        c.A0 = 1;
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0+92);
        c.S0 = mem.ReadU32(c.V0+144);
        if (c.V1 == c.A0)
        {
            c.V0 = mem.ReadU32(c.S0+68);
            // Both branches store the decremented count, but only a result of 0 or below goes on.
            // For example, a count of 1 becomes 0 and triggers a new target; a count of 0 becomes
            // -1 and also triggers.
            c.V0 = c.V0 - 1;
            if ((int)c.V0 > 0)
            {
                mem.WriteU32(c.S0+68, c.V0);
            }
            else
            {
                mem.WriteU32(c.S0+68, c.V0);
                c.RA = 0x80013A30;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = mem.ReadU32(c.S1 + 164);
                c.V1 = mem.ReadU32(c.A0+12);
                c.V1 = (uint)(short)mem.ReadU16(c.V1+20);
                // The value returned by func_800A43B8 is masked to 0..511, then 256 is subtracted,
                // giving an offset from -256 to 255. That offset is added to the short at +20 of
                // the record at object+12. Example: base 1000 with a masked value of 300 gives
                // 1044.
                c.V0 = c.V0 & 511;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 - 256;
                mem.WriteU32(c.S0+36, c.V1);
                c.V0 = mem.ReadU32(c.A0+12);
                c.V0 = (uint)(short)mem.ReadU16(c.V0+22);
                // The Y target is copied from +22 with no offset.
                mem.WriteU32(c.S0+40, c.V0);
                c.RA = 0x80013A68;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = 0;
                c.V1 = mem.ReadU32(c.S1 + 164);
                // func_800361B4 gets A0=0, A1 pointing at the new target triple, and A2=0. A zero
                // V0 from it ends the tick with the new target stored but the count left as
                // decremented.
                c.A1 = c.S0 + 36;
                c.V1 = mem.ReadU32(c.V1+12);
                c.V0 = c.V0 & 511;
                c.V1 = (uint)(short)mem.ReadU16(c.V1+24);
                c.A2 = c.A0;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 - 256;
                mem.WriteU32(c.S0+44, c.V1);
                c.RA = 0x80013A94;
                MediEvil_game.func_800361B4(c, m);
                if (c.V0 == 0)
                {
                    c.V1 = 0x800F0000;
                }
                else
                {
                    c.V1 = 0x800F0000;
                    // The returned pointer leads to a record whose ushort at +8 indexes the word
                    // table at [0x800F0000-8812]. Bits 12-14 (mask 28672) of the first ushort of
                    // that entry pick one of eight bytes at 0x800F0000-10300, and bit 4 of that
                    // byte gates the rest. Example: ushort 0x3123 selects byte 3. func_80013BF4_sf
                    // and func_80013F7C repeat the same lookup.
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 = mem.ReadU16(c.V0+8);
                    c.V1 = mem.ReadU32(c.V1 - 8812);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = 0x800F0000;
                    c.V0 = mem.ReadU16(c.V0);
                    c.V1 = c.V1 - 10300;
                    c.V0 = c.V0 & 28672;
                    c.V0 = c.V0 >> 12;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mem.ReadU8(c.V0);
                    c.V0 = c.V0 & 16;
                    if (c.V0 != 0)
                    {
                        c.A0 = mem.ReadU32(c.S1 + 164);
                        c.V0 = mem.ReadU32(c.S0+36);
                        c.V1 = mem.ReadU32(c.A0+36);
                        // Target minus object position is stored per axis at state+52, +56 and
                        // +60. The squares collect in A2, A1 and the final LO.
                        c.V0 = c.V0 - c.V1;
                        {
                        // The 64-bit product models the multiply unit's HI and LO pair. Only LO is
                        // kept, so a square of 2^32 or more wraps.
                        long _m = ((long)(int)c.V0 * (int)c.V0);
                        c.LO = (uint)_m;
                        c.HI = (uint)(_m >> 32);
                        }
                        mem.WriteU32(c.S0+52, c.V0);
                        c.V0 = mem.ReadU32(c.S0+40);
                        c.V1 = mem.ReadU32(c.A0+40);
                        c.A2 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        {
                        long _m = ((long)(int)c.V0 * (int)c.V0);
                        c.LO = (uint)_m;
                        c.HI = (uint)(_m >> 32);
                        }
                        mem.WriteU32(c.S0+56, c.V0);
                        c.V1 = mem.ReadU32(c.A0+44);
                        c.V0 = mem.ReadU32(c.S0+44);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        {
                        long _m = ((long)(int)c.V0 * (int)c.V0);
                        c.LO = (uint)_m;
                        c.HI = (uint)(_m >> 32);
                        }
                        mem.WriteU32(c.S0+60, c.V0);
                        // The sum of the three squares is passed in A0 to func_8009B1AC.
                        c.A0 = c.A2 + c.A1;
                        c.V1 = c.LO;
                        c.A0 = c.A0 + c.V1;
                        c.RA = 0x80013B48;
                        MediEvil_game.func_8009B1AC(c, m);
                        // Multiplying by 0x66666667, taking HI, shifting right 3 and subtracting
                        // the sign bit gives signed division by 20, truncated toward zero.
                        // Example: 100 gives HI 40, then 5. For -100, HI is -41, the shift gives
                        // -6, and subtracting -1 gives -5.
                        c.V1 = 0x66660000;
                        c.V1 = c.V1 | 0x6667;
                        {
                        long _m = ((long)(int)c.V0 * (int)c.V1);
                        c.LO = (uint)_m;
                        c.HI = (uint)(_m >> 32);
                        }
                        c.A0 = c.S0 + 52;
                        c.A1 = c.A0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.HI;
                        c.V1 = (uint)((int)c.V1 >> 3);
                        c.V1 = c.V1 - c.V0;
                        // The quotient becomes both the live countdown (+68) and a saved copy
                        // (+72).
                        mem.WriteU32(c.S0+68, c.V1);
                        mem.WriteU32(c.S0+72, c.V1);
                        c.RA = 0x80013B78;
                        // func_800A4B9C receives the delta triple at state+52 as both A0 and A1.
                        MediEvil_game.func_800A4B9C(c, m);
                        c.V0 = mem.ReadU32(c.S0+72);
                        // -60 (0xFFFFFFC4) is written to state+112 on both paths below.
                        c.V1 = 0xFFFFFFC4;
                        // A count below 15 calls func_80046D74(2,1), then multiplies the count by
                        // 5 (shift by 2 plus itself) into both +72 and +68, so 10 becomes 50. A
                        // count of 15 or more sets bit 16 at object+80 and calls
                        // func_80046D74(13,1), then func_80048548(144,1).
                        c.V0 = (uint)((int)c.V0 < 15 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            mem.WriteU32(c.S0+112, c.V1);
                        }
                        else
                        {
                            mem.WriteU32(c.S0+112, c.V1);
                            c.A0 = 2;
                            c.A1 = 1;
                            c.RA = 0x80013B98;
                            MediEvil_game.func_80046D74(c, m);
                            c.V1 = mem.ReadU32(c.S0+72);
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU32(c.S0+72, c.V0);
                            mem.WriteU32(c.S0+68, c.V0);
                            goto L1;
                        }
                        c.V1 = mem.ReadU32(c.S1 + 164);
                        c.A0 = 13;
                        c.V0 = mem.ReadU32(c.V1+80);
                        c.A1 = 1;
                        c.V0 = c.V0 | 16;
                        mem.WriteU32(c.V1+80, c.V0);
                        c.RA = 0x80013BD0;
                        MediEvil_game.func_80046D74(c, m);
                        c.A0 = 144;
                        c.A1 = 1;
                        c.RA = 0x80013BDC;
                        MediEvil_game.func_80048548(c, m);
                    }
                }
            }
        }
// Shared exit; restores the saved registers and frees the 32-byte frame.
L1:
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Handles a second object, S0, which is the word at +1328 of the structure at
    /// [0x800F0000-9412]. 2148466688 equals 0x800F0000. If the lookup flag for S0 is clear, it
    /// calls func_8004847C(object,3), zeroes S2+20 and returns. Otherwise it may run a shutdown
    /// sequence when S0 is close, or it moves and orients the object toward S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] // Stops this function from getting inlined, can cause issues.
    public static void func_80013BF4_sf(CpuContext c, IMemory m)
    {

        PSMemory mem = (PSMemory)m;

        // 96-byte frame with S0-S3 at +72..+84 and RA at +88. func_80013D04_sf depends on this
        // exact layout.
        c.SP = c.SP - 96;
        c.V0 = 2148466688;
        mem.WriteU32(c.SP + 84, c.S3);
        c.S3 = 528482304;
        c.V0 = mem.ReadU32(c.V0 - 9412);
        c.A0 = 2148466688;
        mem.WriteU32(c.SP + 88, c.RA);
        mem.WriteU32(c.SP + 80, c.S2);
        mem.WriteU32(c.SP + 76, c.S1);
        mem.WriteU32(c.SP + 72, c.S0);
        c.S0 = mem.ReadU32(c.V0+1328);
        c.V1 = 2148466688;
        c.V0 = mem.ReadU32(c.S0+128);
        c.V1 = mem.ReadU32(c.V1 - 8812);
        c.V0 = mem.ReadU32(c.V0+128);
        c.A1 = mem.ReadU32(c.S3 + 164);
        c.V0 = mem.ReadU16(c.V0+8);
        // S2 is the word at 0x800F0000-5768. Field +20 of that word is cleared on both early
        // exits.
        c.S2 = mem.ReadU32(c.A0 - 5768);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU16(c.V0);
        c.V1 = c.V1 - 10300;
        c.V0 = c.V0 & 28672;
        c.V0 = c.V0 >> 12;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU8(c.V0);
        c.S1 = mem.ReadU32(c.A1+144);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0)
        {
            c.A0 = c.A1;
        }
        else
        {
            c.A0 = c.A1;
            c.A1 = 3;
            c.RA = 0x80013C7C;
            MediEvil_game.func_8004847C(c, m);
            mem.WriteU32(c.S2+20, 0);
            goto L5;
        }
        // Horizontal distance squared, using X (+36) and Z (+44) only. Y is ignored.
        c.V0 = mem.ReadU32(c.S0+36);
        c.V1 = mem.ReadU32(c.A1+36);
        c.V0 = c.V0 - c.V1;
        {
        long _m = ((long)(int)c.V0 * (int)c.V0);
        c.LO = (uint)_m;
        c.HI = (uint)(_m >> 32);
        }
        c.V0 = mem.ReadU32(c.S0+44);
        c.V1 = mem.ReadU32(c.A1+44);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
        long _m = ((long)(int)c.V0 * (int)c.V0);
        c.LO = (uint)_m;
        c.HI = (uint)(_m >> 32);
        }
        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0+54);
        c.V1 = c.LO;
        // A negative signed byte at S0+54 skips the proximity test and goes straight to placement.
        if ((int)c.V0 < 0)
        {
            c.A1 = c.A0 + c.V1;
        }
        else
        {
            c.A1 = c.A0 + c.V1;
            // 2500 is 50 squared, so only a horizontal distance under 50 with bit 0x100000 at
            // S0+80 clear takes the shutdown sequence. Example: offsets 30 and 30 give 1800, which
            // qualifies.
            c.V0 = (uint)((int)c.A1 < 2500 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 0x100000;
            }
            else
            {
                c.V1 = 0x100000;
                c.V0 = mem.ReadU32(c.S0+80);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.A0 = 0x33;
                }
                else
                {
                    c.A0 = 0x33;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    mem.WriteU32(c.SP + 16, 0);
                    c.RA = 0x80013CF4;
                    // Shutdown sequence: func_80066E28(0x33,0,0,0) with a zero stack argument,
                    // then func_80047F60(S0), func_80046138(0), func_80047F98 and
                    // func_8004847C(object,3).
                    MediEvil_game.func_80066E28(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x80013CFC;
                    MediEvil_game.func_80047F60(c, m);
                    c.A0 = 0;
                    c.RA = 0x80013D04;
                    MediEvil_game.func_80046138(c, m);
                    c.RA = 0x80013D0C;
                    MediEvil_game.func_80047F98(c, m);
                    c.A0 = mem.ReadU32(c.S3 + 164);
                    c.A1 = 3;
                    c.RA = 0x80013D18;
                    MediEvil_game.func_8004847C(c, m);
                    c.V0 = 0;
                    mem.WriteU32(c.S2+20, 0);
                    goto L6;
                }
            }
        }
        // Placement path: the same flag lookup runs on the object's own record. Bit 4 of the
        // selected byte becomes S3 and chooses how Y is taken.
        c.S2 = 528482304;
        c.A1 = mem.ReadU32(c.S2 + 164);
        c.V0 = mem.ReadU32(c.A1+128);
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0+128);
        c.V1 = mem.ReadU32(c.V1 - 8812);
        c.V0 = mem.ReadU16(c.V0+8);
        c.A0 = mem.ReadU32(c.A1+36);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU16(c.V0);
        c.V1 = c.V1 - 10300;
        c.V0 = c.V0 & 28672;
        c.V0 = c.V0 >> 12;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU32(c.S0+36);
        c.A2 = mem.ReadU8(c.V0);
        c.V1 = c.V1 - c.A0;
        c.A0 = c.SP + 24;
        c.A2 = c.A2 >> 4;
        mem.WriteU32(c.SP + 24, c.V1);
        c.V0 = mem.ReadU32(c.S0+40);
        c.V1 = mem.ReadU32(c.A1+40);
        c.S3 = c.A2 & 1;
        c.V0 = c.V0 - c.V1;
        mem.WriteU32(c.SP + 28, c.V0);
        c.V0 = mem.ReadU32(c.S0+44);
        c.V1 = mem.ReadU32(c.A1+44);
        c.A1 = c.A0;
        // The Y slot of the delta at SP+24 is zeroed after being written, so func_800A4B9C gets a
        // horizontal-only vector, passed as both arguments.
        mem.WriteU32(c.SP + 28, 0);
        c.V0 = c.V0 - c.V1;
        mem.WriteU32(c.SP + 32, c.V0);
        c.RA = 0x80013DB4;
        MediEvil_game.func_800A4B9C(c, m);
        c.V0 = 1;
        // With S3 set, the new Y is the short at [object+128]+144. Otherwise the object's current
        // Y at +40 is kept.
        if (c.S3 != c.V0)
        {
            c.A3 = 1;
        }
        else
        {
            c.A3 = 1;
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.V0 = mem.ReadU32(c.V0+128);
            c.A1 = (uint)(short)mem.ReadU16(c.V0+144);
            c.S2 = 528482304;
            goto L2;
        }
        c.V0 = mem.ReadU32(c.S2 + 164);
        c.A1 = mem.ReadU32(c.V0+40);
        c.S2 = 528482304;
L2:
        c.V0 = mem.ReadU32(c.SP + 24);
        c.T0 = mem.ReadU32(c.S2 + 164);
        c.V1 = mem.ReadU32(c.SP + 32);
        // Each delta is scaled by 20/4096: shift by 2 and add itself for 5x, shift by 2 again for
        // 20x, then an arithmetic shift right by 12. Example: dx 4096 moves X by 20. func_800485EC
        // then gets (X, Y, Z, 1).
        c.A0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 << 2;
        c.A0 = (uint)((int)c.A0 >> 12);
        c.A2 = c.V1 << 2;
        c.A2 = c.A2 + c.V1;
        c.V0 = mem.ReadU32(c.T0+36);
        c.A2 = c.A2 << 2;
        c.A0 = c.V0 + c.A0;
        c.V0 = mem.ReadU32(c.T0+44);
        c.A2 = (uint)((int)c.A2 >> 12);
        c.A2 = c.V0 + c.A2;
        c.RA = 0x80013E2C;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = 1;
        if (c.S3 != c.V0)
        {
            c.A1 = c.SP + 40;
        }
        else
        {
            c.A1 = c.SP + 40;
            // Only when S3 is set does this call func_80053CC0. It passes the word at
            // [0x800F0000-5768], a point 128 below the object's Y at SP+40, A2=A3=0 and a zero
            // stack argument.
            c.A0 = 2148466688;
            c.V1 = mem.ReadU32(c.S2 + 164);
            c.A0 = mem.ReadU32(c.A0 - 5768);
            c.V0 = mem.ReadU32(c.V1+36);
            mem.WriteU32(c.SP + 40, c.V0);
            c.V0 = mem.ReadU32(c.V1+40);
            c.A2 = 0;
            mem.WriteU32(c.SP + 44, c.V0);
            c.V1 = mem.ReadU32(c.V1+44);
            c.V0 = c.V0 - 128;
            mem.WriteU32(c.SP + 44, c.V0);
            mem.WriteU32(c.SP + 48, c.V1);
            mem.WriteU32(c.SP + 16, 0);
            c.A0 = mem.ReadU32(c.A0);
            c.A3 = c.A2;
            c.RA = 0x80013E7C;
            MediEvil_game.func_80053CC0(c, m);
        }
        c.V1 = mem.ReadU32(c.S2 + 164);
        c.V0 = mem.ReadU32(c.V1+36);
        mem.WriteU32(c.SP + 40, c.V0);
        c.V0 = mem.ReadU32(c.V1+40);
        mem.WriteU32(c.SP + 44, c.V0);
        c.V0 = mem.ReadU32(c.V1+44);
        mem.WriteU32(c.SP + 48, c.V0);
        c.V0 = mem.ReadU32(c.V1+128);
        // The three signed shorts at [object+128]+120..124 are widened into a triple at SP+56.
        // That triple, S0+36, [object+128]+64 and 1 go to func_8003B088.
        c.V0 = (uint)(short)mem.ReadU16(c.V0+120);
        mem.WriteU32(c.SP + 56, c.V0);
        c.V0 = mem.ReadU32(c.V1+128);
        c.V0 = (uint)(short)mem.ReadU16(c.V0+122);
        mem.WriteU32(c.SP + 60, c.V0);
        c.V0 = mem.ReadU32(c.V1+128);
        c.A0 = c.SP + 56;
        c.V0 = (uint)(short)mem.ReadU16(c.V0+124);
        c.A1 = c.S0 + 36;
        mem.WriteU32(c.SP + 64, c.V0);
        c.A2 = mem.ReadU32(c.V1+128);
        c.A3 = 1;
        c.A2 = c.A2 + 64;
        c.RA = 0x80013EF4;
        MediEvil_game.func_8003B088(c, m);
        c.A1 = mem.ReadU32(c.S2 + 164);
        c.A0 = mem.ReadU32(c.A1+128);
        c.V1 = 131072;
        c.V0 = mem.ReadU32(c.A0);
        c.S0 = c.S1 + 80;
        c.V0 = c.V0 | c.V1;
        // Sets bit 0x20000 in the first word of the record at object+128.
        mem.WriteU32(c.A0, c.V0);
        c.V0 = 4096;
        // The state block gets 4096, 0, 4096, 0 as words at +80..+92 and 4096 as a halfword at
        // +96. func_800B3150 and func_800A4F4C then get that block as A1.
        mem.WriteU32(c.S1+80, c.V0);
        mem.WriteU32(c.S1+84, 0);
        mem.WriteU32(c.S1+88, c.V0);
        mem.WriteU32(c.S1+92, 0);
        mem.WriteU16(c.S1+96, (ushort)c.V0);
        c.A0 = mem.ReadU32(c.A1+128);
        c.A1 = c.S0;
        c.A0 = c.A0 + 64;
        c.RA = 0x80013F3C;
        MediEvil_game.func_800B3150(c, m);
        c.V1 = 0x800F0000;
        c.A0 = c.V1 + 14788;
        c.A1 = c.S0;
        c.V0 = 3120;
        // Writes 3120 into three halfwords spaced 8 bytes apart from 0x800F0000+14788. That
        // address is the A0 passed to func_800A4F4C.
        mem.WriteU16(c.V1+14788, (ushort)c.V0);
        mem.WriteU16(c.A0+8, (ushort)c.V0);
        mem.WriteU16(c.A0+16, (ushort)c.V0);
        c.RA = 0x80013F5C;
        MediEvil_game.func_800A4F4C(c, m);
// L5 (early exit) sets V0 to 0. The shutdown path jumps to L6 with V0 already 0.
L5:
        c.V0 = 0;
L6:
        c.RA = mem.ReadU32(c.SP + 88);
        c.S3 = mem.ReadU32(c.SP + 84);
        c.S2 = mem.ReadU32(c.SP + 80);
        c.S1 = mem.ReadU32(c.SP + 76);
        c.S0 = mem.ReadU32(c.SP + 72);
        c.SP = c.SP + 96;
        return;
    }

    /// <summary>
    /// Continues func_80013BF4_sf's shutdown sequence from the point where func_80046138 returns
    /// (RA 0x80013D04). It allocates no frame. It restores RA and S0-S3 from SP+72..88 and pops 96
    /// bytes, so SP, S2 and S3 must be exactly as func_80013BF4_sf set them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] // Stops this function from getting inlined, can cause issues.
    public static void func_80013D04_sf(CpuContext c, IMemory m)
    {

        PSMemory mem = (PSMemory)m;

        c.RA = 0x80013D0C;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = mem.ReadU32(c.S3 + 164);
        c.A1 = 3;
        c.RA = 0x80013D18;
        MediEvil_game.func_8004847C(c, m);
        c.V0 = 0;
        mem.WriteU32(c.S2+20, 0);
        c.RA = mem.ReadU32(c.SP + 88);
        c.S3 = mem.ReadU32(c.SP + 84);
        c.S2 = mem.ReadU32(c.SP + 80);
        c.S1 = mem.ReadU32(c.SP + 76);
        c.S0 = mem.ReadU32(c.SP + 72);
        c.SP = c.SP + 96;
        return;
    }

    /// <summary>
    /// Per-tick mover. While state+68 is positive, it places the object at its X and Z plus
    /// state+52 and state+60 shifted right by 10, keeping Y, so a delta of 2048 moves 2 units. It
    /// then decrements the count. Once the count is 0 or below, it calls func_80046D74(1,1)
    /// instead. Both cases end facing the target at state+36 and applying the same orientation
    /// reset as func_80013BF4_sf.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] // Stops this function from getting inlined, can cause issues.
    public static void func_80013F7C(CpuContext c, IMemory m)
    {

        PSMemory mem = (PSMemory)m;

        // 56-byte frame with S0 at +40, S1 at +44 and RA at +48; func_80014014_sf restores from
        // these offsets.
        c.SP = c.SP - 56;
        mem.WriteU32(c.SP + 40, c.S0);
        c.S0 = 528482304;
        c.V1 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 48, c.RA);
        mem.WriteU32(c.SP + 44, c.S1);
        c.S1 = mem.ReadU32(c.V1+144);
        c.V0 = mem.ReadU32(c.S1+68);
        if ((int)c.V0 <= 0)
        {
            c.A3 = 1;
        }
        else
        {
            c.A3 = 1;
            c.A1 = mem.ReadU32(c.V1+40);
            c.A0 = mem.ReadU32(c.S1+52);
            c.V0 = mem.ReadU32(c.V1+36);
            c.A2 = mem.ReadU32(c.S1+60);
            c.A0 = (uint)((int)c.A0 >> 10);
            c.A0 = c.V0 + c.A0;
            c.V0 = mem.ReadU32(c.V1+44);
            c.A2 = (uint)((int)c.A2 >> 10);
            c.A2 = c.V0 + c.A2;
            c.RA = 0x80013FD4;
            MediEvil_game.func_800485EC(c, m);
            // A0 is reloaded with the object pointer because the position reads below use it after
            // func_800485EC.
            c.A0 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.A0+128);
            c.V0 = mem.ReadU32(c.V0+128);
            c.V1 = 0x800F0000;
            c.V0 = mem.ReadU16(c.V0+8);
            c.V1 = mem.ReadU32(c.V1 - 8812);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0);
            c.V1 = 0x800F0000;
            c.V0 = mem.ReadU16(c.V0);
            c.V1 = c.V1 - 10300;
            c.V0 = c.V0 & 28672;
            c.V0 = c.V0 >> 12;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU8(c.V0);
            c.V0 = 2148466688;
            c.V0 = mem.ReadU32(c.V0 - 4580);
            c.V1 = c.V1 >> 4;
            // func_80053CC0 is called only when the low two bits of the word at 0x800F0000-4580
            // are zero and the object's lookup flag bit is set.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0)
            {
                c.V1 = c.V1 & 1;
            }
            else
            {
                c.V1 = c.V1 & 1;
                c.V0 = 1;
                if (c.V1 != c.V0)
                {
                    c.A1 = c.SP + 24;
                }
                else
                {
                    c.A1 = c.SP + 24;
                    c.V0 = mem.ReadU32(c.A0+36);
                    mem.WriteU32(c.SP + 24, c.V0);
                    c.V0 = mem.ReadU32(c.A0+40);
                    mem.WriteU32(c.SP + 28, c.V0);
                    c.V0 = 0x800F0000;
                    c.V1 = mem.ReadU32(c.A0+44);
                    c.V0 = mem.ReadU32(c.V0 - 5768);
                    c.A2 = 0;
                    mem.WriteU32(c.SP + 32, c.V1);
                    mem.WriteU32(c.SP + 16, 0);
                    c.A0 = mem.ReadU32(c.V0);
                    c.A3 = c.A2;
                    c.RA = 0x8001407C;
                    MediEvil_game.func_80053CC0(c, m);
                }
            }
            // The count is decremented after the move, so a count of N gives N moves before
            // func_80046D74(1,1) runs.
            c.V0 = mem.ReadU32(c.S1 + 68);
            c.V0 = c.V0 - 1;
            mem.WriteU32(c.S1+68, c.V0);
            goto L7;
        }
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x8001409C;
        MediEvil_game.func_80046D74(c, m);
L7:
        c.S0 = 528482304;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1+36);
        mem.WriteU32(c.SP + 24, c.V0);
        c.V0 = mem.ReadU32(c.V1+40);
        c.A0 = c.SP + 24;
        mem.WriteU32(c.SP + 28, c.V0);
        c.V0 = mem.ReadU32(c.V1+44);
        c.A1 = c.S1 + 36;
        mem.WriteU32(c.SP + 32, c.V0);
        c.A2 = mem.ReadU32(c.V1+128);
        c.A3 = 1;
        c.A2 = c.A2 + 64;
        c.RA = 0x800140DC;
        MediEvil_game.func_8003B088(c, m);
        c.A1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.A1+128);
        c.V1 = 131072;
        c.V0 = mem.ReadU32(c.A0);
        c.S0 = c.S1 + 80;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        c.V0 = 4096;
        mem.WriteU32(c.S1+80, c.V0);
        mem.WriteU32(c.S1+84, 0);
        mem.WriteU32(c.S1+88, c.V0);
        mem.WriteU32(c.S1+92, 0);
        mem.WriteU16(c.S1+96, (ushort)c.V0);
        c.A0 = mem.ReadU32(c.A1+128);
        c.A1 = c.S0;
        c.A0 = c.A0 + 64;
        c.RA = 0x80014124;
        MediEvil_game.func_800B3150(c, m);
        c.V1 = 0x800F0000;
        c.A0 = c.V1 + 14788;
        c.A1 = c.S0;
        c.V0 = 3120;
        mem.WriteU16(c.V1+14788, (ushort)c.V0);
        mem.WriteU16(c.A0+8, (ushort)c.V0);
        mem.WriteU16(c.A0+16, (ushort)c.V0);
        c.RA = 0x80014144;
        MediEvil_game.func_800A4F4C(c, m);
        c.RA = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.V0 = 0;
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Resumes func_80013F7C midway, just after the flag-table address is formed. It expects V0 as
    /// the masked index and V1 as the table base. It also needs A0 as the object, S1 as the state
    /// block, and SP at func_80013F7C's 56-byte frame, which it restores and pops without having
    /// allocated it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] // Stops this function from getting inlined, can cause issues.
    public static void func_80014014_sf(CpuContext c, IMemory m)
    {

        PSMemory mem = (PSMemory)m;

        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU8(c.V0);
        c.V0 = 2148466688;
        c.V0 = mem.ReadU32(c.V0 - 4580);
        c.V1 = c.V1 >> 4;
        c.V0 = c.V0 & 3;
        if (c.V0 != 0)
        {
            c.V1 = c.V1 & 1;
        }
        else
        {
            c.V1 = c.V1 & 1;
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                c.A1 = c.SP + 24;
            }
            else
            {
                c.A1 = c.SP + 24;
                c.V0 = mem.ReadU32(c.A0+36);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = mem.ReadU32(c.A0+40);
                mem.WriteU32(c.SP + 28, c.V0);
                c.V0 = 0x800F0000;
                c.V1 = mem.ReadU32(c.A0+44);
                c.V0 = mem.ReadU32(c.V0 - 5768);
                c.A2 = 0;
                mem.WriteU32(c.SP + 32, c.V1);
                mem.WriteU32(c.SP + 16, 0);
                c.A0 = mem.ReadU32(c.V0);
                c.A3 = c.A2;
                c.RA = 0x8001407C;
                MediEvil_game.func_80053CC0(c, m);
            }
        }
        // Here the count is decremented with no positive check. That check happens before this
        // entry point.
        c.V0 = mem.ReadU32(c.S1 + 68);
        c.V0 = c.V0 - 1;
        mem.WriteU32(c.S1+68, c.V0);
        c.S0 = 528482304;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1+36);
        mem.WriteU32(c.SP + 24, c.V0);
        c.V0 = mem.ReadU32(c.V1+40);
        c.A0 = c.SP + 24;
        mem.WriteU32(c.SP + 28, c.V0);
        c.V0 = mem.ReadU32(c.V1+44);
        c.A1 = c.S1 + 36;
        mem.WriteU32(c.SP + 32, c.V0);
        c.A2 = mem.ReadU32(c.V1+128);
        c.A3 = 1;
        c.A2 = c.A2 + 64;
        c.RA = 0x800140DC;
        MediEvil_game.func_8003B088(c, m);
        c.A1 = mem.ReadU32(c.S0 + 164);
        c.A0 = mem.ReadU32(c.A1+128);
        c.V1 = 131072;
        c.V0 = mem.ReadU32(c.A0);
        c.S0 = c.S1 + 80;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
        c.V0 = 4096;
        mem.WriteU32(c.S1+80, c.V0);
        mem.WriteU32(c.S1+84, 0);
        mem.WriteU32(c.S1+88, c.V0);
        mem.WriteU32(c.S1+92, 0);
        mem.WriteU16(c.S1+96, (ushort)c.V0);
        c.A0 = mem.ReadU32(c.A1+128);
        c.A1 = c.S0;
        c.A0 = c.A0 + 64;
        c.RA = 0x80014124;
        MediEvil_game.func_800B3150(c, m);
        c.V1 = 0x800F0000;
        c.A0 = c.V1 + 14788;
        c.A1 = c.S0;
        c.V0 = 3120;
        mem.WriteU16(c.V1+14788, (ushort)c.V0);
        mem.WriteU16(c.A0+8, (ushort)c.V0);
        mem.WriteU16(c.A0+16, (ushort)c.V0);
        c.RA = 0x80014144;
        MediEvil_game.func_800A4F4C(c, m);
        // Uses the same epilogue offsets as func_80013F7C and always returns V0 = 0.
        c.RA = mem.ReadU32(c.SP + 48);
        c.S1 = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.V0 = 0;
        c.SP = c.SP + 56;
        return;
    }

}
