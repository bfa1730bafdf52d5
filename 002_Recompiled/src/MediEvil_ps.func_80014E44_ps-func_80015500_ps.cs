/*
 * Four routines that work on game records through the CpuContext registers and PSMemory.
 * func_80014E44_ps counts down two 16-bit timers in a state block. When either timer runs out, it
 * builds points from successive LCG values and passes them on, then reloads the expired timer. The
 * other three routines return at once when bit 0x20000000 is set in the word at +80 of the record
 * pointed to by 0x1F800000+164. Otherwise they add offsets to the values at +20, +24 and +28 of
 * the object reached through the record's +44 pointer. They then copy that object's header into a
 * stack block and hand it, with the dereferenced word at 0x800F0000-5768, to func_800182C8.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_ps
    {
    /// <summary>
    /// Works on the state block S0, read from +144 of the record at 0x1F800000+164. The timers at
    /// +10 and +14 decide which calls run. The last call, func_80019360, runs on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014E44_ps(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // Every memory access goes through this cast, so m must be a PSMemory or the cast throws
        // InvalidCastException.
        var _ = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The 128-byte frame holds RA and S0–S4 at SP+104..124, which are restored in the
        // epilogue. Locals use SP+16..100, so any new local must stay below SP+104.
        c.SP = c.SP - 128;
        _.WriteU32(c.SP + 116, c.S3);
        c.S3 = 0x1F800000;
        c.V0 = _.ReadU32(c.S3 + 164);
        _.WriteU32(c.SP + 124, c.RA);
        _.WriteU32(c.SP + 120, c.S4);
        _.WriteU32(c.SP + 112, c.S2);
        _.WriteU32(c.SP + 108, c.S1);
        _.WriteU32(c.SP + 104, c.S0);
        c.S0 = _.ReadU32(c.V0 + 144);
        c.V1 = 0x800F0000;
        c.V0 = _.ReadU16(c.S0 + 10);
        // S4 keeps the address read from 0x800F0000-5768; it is dereferenced only at the
        // func_800182C8 call.
        c.S4 = _.ReadU32(c.V1 - 5768);
        c.V0 = c.V0 - 1;
        _.WriteU16(c.S0 + 10, (ushort)(c.V0));
        // Shifting left by 16 moves bit 15 of the decremented counter into the sign bit, so the
        // signed test treats it as a short. For example, a stored 0 becomes 0xFFFFFFFF, then
        // 0xFFFF0000, which is negative; a stored 5 becomes 4, which is non-negative.
        c.V0 = c.V0 << 16;
        bool skip = false;
        // The second timer is only decremented when the first is still non-negative. If the first
        // timer expires, the second keeps its value this call.
        if ((int)c.V0 >= 0)
        {
            c.V0 = _.ReadU16(c.S0 + 14);
            c.V0 = c.V0 - 1;
            _.WriteU16(c.S0 + 14, (ushort)(c.V0));
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.A0 = 1;
                skip = true;
            }
            else
            {
                c.A0 = 1;
            }
        }
        // The body runs only when one of the two timers has just gone below zero.
        if (!skip)
        {
            // Builds the vector (0, 0, halfword at +30 shifted right by 1) at SP+24. func_800A65F8
            // receives the object at S0+44 and this same address as both A1 and A2.
            _.WriteU32(c.SP + 24, 0);
            _.WriteU32(c.SP + 28, 0);
            c.V0 = _.ReadU16(c.S0 + 30);
            c.A1 = c.SP + 24;
            c.V0 = c.V0 >> 1;
            _.WriteU32(c.SP + 32, c.V0);
            c.A0 = _.ReadU32(c.S0 + 44);
            c.A2 = c.A1;
            // Call
            c.RA = 0x80014ECC;
            MediEvil_game.func_800A65F8(c, m);
            // 0x41C60000 | 0x4E6D gives the multiplier 0x41C64E6D. The seed word at
            // 0x800F0000-9776 is advanced three times as seed = seed * multiplier + 0x3039,
            // keeping the low 32 bits each time.
            c.A0 = 0x41C60000;
            c.A3 = 0x800F0000;
            c.V0 = _.ReadU32(c.A3 - 9776);
            c.A0 = c.A0 | 0x4E6D;
            long product1 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.T0 = c.LO;
            c.V0 = c.T0 + 0x3039;
            _.WriteU32(c.A3 - 9776, c.V0);
            c.V1 = _.ReadU32(c.A3 - 9776);
            c.V0 = _.ReadU32(c.A3 - 9776);
            long product2 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.T0 = c.LO;
            c.V0 = c.T0 + 0x3039;
            _.WriteU32(c.A3 - 9776, c.V0);
            c.A2 = _.ReadU32(c.A3 - 9776);
            c.V0 = _.ReadU32(c.A3 - 9776);
            long product3 = (long)(int)c.V0 * (long)(int)c.A0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            // V1 holds the seed after the first step. Its top half masked with 0x1FFE is an even
            // value from 0 to 8190, and subtracting 4095 gives an odd value in -4095..4095. For
            // example, a top half of 0x1234 gives 4660 - 4095 = 565.
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 0x1FFE;
            c.V1 = c.V1 - 4095;
            _.WriteU32(c.SP + 40, c.V1);
            c.A0 = c.SP + 40;
            c.A1 = c.A0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A2 = c.A2 & 0x1FFE;
            c.T0 = c.LO;
            c.V0 = c.T0 + 0x3039;
            _.WriteU32(c.A3 - 9776, c.V0);
            c.V0 = _.ReadU32(c.A3 - 9776);
            c.A2 = c.A2 - 4095;
            _.WriteU32(c.SP + 44, c.A2);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0x1FFE;
            c.V0 = c.V0 - 4095;
            _.WriteU32(c.SP + 48, c.V0);
            // Call
            c.RA = 0x80014F64;
            // Passes the three-value vector at SP+40 to func_800A4B9C as both A0 and A1.
            MediEvil_game.func_800A4B9C(c, m);
            // Each component is multiplied by half the +30 halfword, shifted right arithmetically
            // by 12, then added to the SP+24 result and the object's +20 value. For example, with
            // a component of 2048 and a halfword of 200, 2048*100 >> 12 = 50 is added. The sums
            // land at SP+56, SP+60 and SP+64.
            c.V0 = _.ReadU16(c.S0 + 30);
            c.V1 = _.ReadU32(c.SP + 40);
            c.V0 = c.V0 >> 1;
            long product4 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product4;
            c.HI = (uint)(product4 >> 32);
            c.V1 = _.ReadU32(c.S0 + 44);
            c.A1 = _.ReadU32(c.SP + 24);
            c.V1 = _.ReadU32(c.V1 + 20);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 + c.V1;
            _.WriteU32(c.SP + 56, c.V0);
            c.V0 = _.ReadU16(c.S0 + 30);
            c.V1 = _.ReadU32(c.SP + 44);
            c.V0 = c.V0 >> 1;
            long product5 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product5;
            c.HI = (uint)(product5 >> 32);
            c.V1 = _.ReadU32(c.S0 + 44);
            c.A2 = _.ReadU32(c.SP + 28);
            c.V1 = _.ReadU32(c.V1 + 24);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 + c.V1;
            _.WriteU32(c.SP + 60, c.V0);
            c.V0 = _.ReadU16(c.S0 + 30);
            c.V1 = _.ReadU32(c.SP + 48);
            c.V0 = c.V0 >> 1;
            long product6 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product6;
            c.HI = (uint)(product6 >> 32);
            c.V1 = _.ReadU32(c.S0 + 44);
            c.A3 = _.ReadU32(c.SP + 32);
            c.V1 = _.ReadU32(c.V1 + 28);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.A3;
            c.V0 = c.V0 + c.V1;
            _.WriteU32(c.SP + 64, c.V0);
            // SP+92..100 get the same sums without the scaled term. These sit at offsets 20, 24
            // and 28 of the block at SP+72, whose address is kept in S2.
            c.V0 = _.ReadU32(c.S0 + 44);
            c.S2 = c.SP + 72;
            c.V0 = _.ReadU32(c.V0 + 20);
            c.A0 = c.S2;
            c.A1 = c.A1 + c.V0;
            _.WriteU32(c.SP + 92, c.A1);
            c.V0 = _.ReadU32(c.S0 + 44);
            c.S1 = c.SP + 56;
            c.V0 = _.ReadU32(c.V0 + 24);
            c.A1 = c.S1;
            c.A2 = c.A2 + c.V0;
            _.WriteU32(c.SP + 96, c.A2);
            c.V0 = _.ReadU32(c.S0 + 44);
            c.A2 = 0x800E0000;
            c.V0 = _.ReadU32(c.V0 + 28);
            c.A2 = c.A2 - 30900;
            c.A3 = c.A3 + c.V0;
            _.WriteU32(c.SP + 100, c.A3);
            // Call
            c.RA = 0x80015040;
            // Calls func_800A0C3C with A0 = SP+72, A1 = SP+56 and A2 = 0x800E0000-30900.
            MediEvil_game.func_800A0C3C(c, m);
            c.V0 = _.ReadU32(c.SP + 56);
            c.V1 = _.ReadU32(c.SP + 60);
            c.A0 = _.ReadU32(c.SP + 64);
            c.A1 = _.ReadU32(c.S3 + 164);
            // Overwrites offsets 20..28 of the SP+72 block with the scaled points from SP+56. Any
            // later use of S2 therefore sees those points, not the base sums.
            _.WriteU32(c.SP + 92, c.V0);
            _.WriteU32(c.SP + 96, c.V1);
            _.WriteU32(c.SP + 100, c.A0);
            c.V0 = _.ReadU32(c.A1 + 116);
            // Reads the byte at +92 of the object pointed to by +116 of the record, with sign
            // extension. A value of exactly 16 selects the second branch, which has different
            // timer handling.
            c.V1 = unchecked((uint)(sbyte)_.ReadU8(c.V0 + 92));
            c.V0 = 16;
            if (c.V1 != c.V0)
            {
                // Re-reads timer +10 as a signed short; a negative value means it expired in this
                // call.
                c.V0 = (uint)(short)_.ReadU16(c.S0 + 10);
                if ((int)c.V0 < 0)
                {
                    // Call
                    c.RA = 0x8001508C;
                    // Reloads the timer with (V0 & 7) + 16, so 16..23. It then calls
                    // func_800182C8(*S4, SP+72, 0) and func_80048548(0x83, 1).
                    MediEvil_game.func_800A43B8(c, m);
                    c.A1 = c.S2;
                    c.V0 = c.V0 & 7;
                    c.V0 = c.V0 + 16;
                    _.WriteU16(c.S0 + 10, (ushort)(c.V0));
                    c.A0 = _.ReadU32(c.S4);
                    c.A2 = 0;
                    // Call
                    c.RA = 0x800150A8;
                    func_800182C8(c, m);
                    c.A0 = 0x83;
                    c.A1 = 1;
                    // Call
                    c.RA = 0x800150B4;
                    MediEvil_game.func_80048548(c, m);
                }
                // Timer +14 is handled only in this branch, and independently of timer +10, so
                // both can fire in one call.
                c.V0 = (uint)(short)_.ReadU16(c.S0 + 14);
                if ((int)c.V0 >= 0)
                {
                    c.A0 = 1;
                }
                else
                {
                    c.A0 = 1;
                    // Call
                    c.RA = 0x800150CC;
                    // Reloads timer +14 with (V0 & 15) + 15, so 15..30. It then calls
                    // func_800156E4(S0, 0) and func_80048548(0x84, 1).
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 15;
                    c.V0 = c.V0 + 15;
                    _.WriteU16(c.S0 + 14, (ushort)(c.V0));
                    c.A0 = c.S0;
                    c.A1 = 0;
                    // Call
                    c.RA = 0x800150E4;
                    func_800156E4(c, m);
                    c.A0 = 0x84;
                    c.A1 = 1;
                    // Call
                    c.RA = 0x800150F0;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 1;
                }
            }
            else
            {
                // In this branch an expired timer +14 triggers nothing and stays negative until it
                // is next decremented.
                c.V0 = (uint)(short)_.ReadU16(c.S0 + 10);
                if ((int)c.V0 >= 0)
                {
                    c.A0 = 1;
                }
                else
                {
                    c.A0 = 1;
                    // Call
                    c.RA = 0x80015110;
                    // Reloads timer +10 with (V0 & 31) + 16, so 16..47. func_80029950 gets A0 =
                    // SP+56, A1 = 80, A2 = 63, A3 = the word at +184 of the object pointed to by
                    // record+8, plus 4, and 7 in the stack slot SP+16.
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = c.S1;
                    c.A1 = 80;
                    c.V0 = c.V0 & 31;
                    c.V1 = _.ReadU32(c.S3 + 164);
                    c.V0 = c.V0 + 16;
                    _.WriteU16(c.S0 + 10, (ushort)(c.V0));
                    c.V0 = _.ReadU32(c.V1 + 8);
                    c.A2 = 63;
                    c.A3 = _.ReadU32(c.V0 + 184);
                    c.V0 = 7;
                    _.WriteU32(c.SP + 16, c.V0);
                    c.A3 = c.A3 + 4;
                    // Call
                    c.RA = 0x80015144;
                    MediEvil_game.func_80029950(c, m);
                    c.A0 = 1;
                }
            }
        }
        // Every path sets A0 to 1 before this point, so func_80019360 always receives A0 = A1 = 1.
        c.A1 = c.A0;
        // Call
        c.RA = 0x80015150;
        func_80019360(c, m);
        // Restores the saved registers in the reverse layout of the prologue and returns 0 in V0.
        c.RA = _.ReadU32(c.SP + 124);
        c.S4 = _.ReadU32(c.SP + 120);
        c.S3 = _.ReadU32(c.SP + 116);
        c.S2 = _.ReadU32(c.SP + 112);
        c.S1 = _.ReadU32(c.SP + 108);
        c.S0 = _.ReadU32(c.SP + 104);
        c.V0 = 0;
        c.SP = c.SP + 128;
    }

    /// <summary>
    /// A0 is the object record and A1 a repeat count. Each repeat spawns an item through
    /// func_80043434 and func_800434EC at a point built from the record, then sets up that item. A
    /// final func_800182C8 call uses the record's header.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015174(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // The 96-byte frame saves RA and S0–S3 at SP+72..88.
        var _ = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 96;
        _.WriteU32(c.SP + 80, c.S2);
        c.S2 = c.A0;
        _.WriteU32(c.SP + 76, c.S1);
        c.V0 = 0x1F800000;
        c.A0 = 0x800F0000;
        c.V0 = _.ReadU32(c.V0 + 164);
        c.V1 = 0x20000000;
        _.WriteU32(c.SP + 88, c.RA);
        _.WriteU32(c.SP + 84, c.S3);
        _.WriteU32(c.SP + 72, c.S0);
        // When bit 0x20000000 is set in the record's +80 word, nothing below runs, including the
        // final func_800182C8 call.
        c.V0 = _.ReadU32(c.V0 + 80);
        c.S3 = _.ReadU32(c.A0 - 5768);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0)
        {
            c.S1 = c.A1;
        }
        else
        {
            c.S1 = c.A1;
            // The 16-bit vector (0, 0, halfword +30) at SP+32 is not halved, unlike in
            // func_80014E44_ps. It is passed as both A1 and A2 to func_800A4588.
            _.WriteU16(c.SP + 32, (ushort)(0));
            _.WriteU16(c.SP + 34, (ushort)(0));
            c.V0 = _.ReadU16(c.S2 + 30);
            c.A1 = c.SP + 32;
            _.WriteU16(c.SP + 36, (ushort)(c.V0));
            c.A0 = _.ReadU32(c.S2 + 44);
            c.A2 = c.A1;
            // Call
            c.RA = 0x800151D4;
            MediEvil_game.func_800A4588(c, m);
            // Adds the object's low halfwords at +20, +24 and +28. The sums wrap at 16 bits
            // because they are stored as halfwords.
            c.V1 = _.ReadU32(c.S2 + 44);
            c.V0 = _.ReadU16(c.SP + 32);
            c.V1 = _.ReadU16(c.V1 + 20);
            c.V0 = c.V0 + c.V1;
            _.WriteU16(c.SP + 32, (ushort)(c.V0));
            c.V1 = _.ReadU32(c.S2 + 44);
            c.V0 = _.ReadU16(c.SP + 34);
            c.V1 = _.ReadU16(c.V1 + 24);
            c.V0 = c.V0 + c.V1;
            _.WriteU16(c.SP + 34, (ushort)(c.V0));
            c.V1 = _.ReadU32(c.S2 + 44);
            c.V0 = _.ReadU16(c.SP + 36);
            c.V1 = _.ReadU16(c.V1 + 28);
            c.V0 = c.V0 + c.V1;
            // A count of zero or less skips the loop, but the header copy and func_800182C8 call
            // below still run.
            if ((int)c.S1 <= 0)
            {
                _.WriteU16(c.SP + 36, (ushort)(c.V0));
            }
            else
            {
                _.WriteU16(c.SP + 36, (ushort)(c.V0));
                while (true)
                {
                    // Gives the runtime's interrupt polling a turn on every pass of this loop.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // func_80043434 gets A0 = 0x2F, A1 = 2, the x and y halfwords in A2 and A3, z
                    // in stack slot SP+16 and 0 in SP+20.
                    c.A0 = 0x2F;
                    c.A2 = _.ReadU16(c.SP + 32);
                    c.A3 = _.ReadU16(c.SP + 34);
                    c.V0 = _.ReadU16(c.SP + 36);
                    c.A1 = 2;
                    _.WriteU32(c.SP + 20, 0);
                    _.WriteU32(c.SP + 16, c.V0);
                    // Call
                    c.RA = 0x80015240;
                    MediEvil_game.func_80043434(c, m);
                    // The count is decremented here and tested at the bottom, so a count of 3
                    // gives exactly three passes.
                    c.S1 = c.S1 - 1;
                    // Call
                    c.RA = 0x80015248;
                    MediEvil_game.func_800434EC(c, m);
                    c.S0 = c.V0;
                    // Call
                    c.RA = 0x80015250;
                    // Builds a three-halfword vector at SP+24 from two values returned by
                    // func_800A43B8. The first is (V0 & 511) + 256, so 256..767; the second is V0
                    // & 4095, so 0..4095; the third is always 0.
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 511;
                    c.V0 = c.V0 + 256;
                    _.WriteU16(c.SP + 24, (ushort)(c.V0));
                    // Call
                    c.RA = 0x80015260;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = c.SP + 24;
                    c.A1 = c.S0 + 16;
                    c.V0 = c.V0 & 4095;
                    _.WriteU16(c.SP + 26, (ushort)(c.V0));
                    _.WriteU16(c.SP + 28, (ushort)(0));
                    // Call
                    c.RA = 0x80015278;
                    // Calls func_800A7C4C(SP+24, S0+16), where S0 is the value returned by
                    // func_800434EC.
                    MediEvil_game.func_800A7C4C(c, m);
                    c.V0 = 0x1F800000;
                    // Writes 2 at +4 of the block pointed to by S0+144 and stores the current
                    // record pointer at its +0. The break skips the store inside the loop, but the
                    // line after the loop repeats it, so every pass gets both writes.
                    c.V1 = _.ReadU32(c.S0 + 144);
                    c.A0 = _.ReadU32(c.V0 + 164);
                    c.V0 = 2;
                    _.WriteU16(c.V1 + 4, (ushort)(c.V0));
                    if ((int)c.S1 <= 0)
                    {
                        break;
                    }
                    _.WriteU32(c.V1, c.A0);
                }
                _.WriteU32(c.V1, c.A0);
            }
            // Copies the object's words +0..+12 to SP+40..52 and its halfword +16 to SP+56. The
            // sign-extended x, y and z go to SP+60, 64 and 68, and the block is passed to
            // func_800182C8 with A2 = 1.
            c.V0 = _.ReadU32(c.S2 + 44);
            c.V0 = _.ReadU32(c.V0 + 0);
            _.WriteU32(c.SP + 40, c.V0);
            c.V0 = _.ReadU32(c.S2 + 44);
            c.V0 = _.ReadU32(c.V0 + 4);
            _.WriteU32(c.SP + 44, c.V0);
            c.V0 = _.ReadU32(c.S2 + 44);
            c.V0 = _.ReadU32(c.V0 + 8);
            _.WriteU32(c.SP + 48, c.V0);
            c.V0 = _.ReadU32(c.S2 + 44);
            c.V1 = (uint)(short)_.ReadU16(c.SP + 34);
            c.V0 = _.ReadU32(c.V0 + 12);
            _.WriteU32(c.SP + 52, c.V0);
            c.V0 = _.ReadU32(c.S2 + 44);
            c.A0 = (uint)(short)_.ReadU16(c.SP + 36);
            c.A2 = _.ReadU16(c.V0 + 16);
            c.V0 = (uint)(short)_.ReadU16(c.SP + 32);
            c.A1 = c.SP + 40;
            _.WriteU32(c.SP + 64, c.V1);
            _.WriteU32(c.SP + 68, c.A0);
            _.WriteU32(c.SP + 60, c.V0);
            _.WriteU16(c.SP + 56, (ushort)(c.A2));
            c.A0 = _.ReadU32(c.S3);
            c.A2 = 1;
            // Call
            c.RA = 0x80015314;
            func_800182C8(c, m);
        }
        c.RA = _.ReadU32(c.SP + 88);
        c.S3 = _.ReadU32(c.SP + 84);
        c.S2 = _.ReadU32(c.SP + 80);
        c.S1 = _.ReadU32(c.SP + 76);
        c.S0 = _.ReadU32(c.SP + 72);
        c.SP = c.SP + 96;
    }

    /// <summary>
    /// A0 is the object record. When the flag bit is clear, this makes one item at an offset from
    /// func_800158E4, sets it up with func_800A0C3C and tags it with 9. It then calls func_800182C8
    /// with A2 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015330_ps(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var _ = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The 120-byte frame saves RA and S0–S3 at SP+96..112; S3 holds 0x1F800000.
        c.SP = c.SP - 120;
        _.WriteU32(c.SP + 100, c.S1);
        c.S1 = c.A0;
        _.WriteU32(c.SP + 108, c.S3);
        c.S3 = 0x1F800000;
        c.A0 = 0x800F0000;
        c.V0 = _.ReadU32(c.S3 + 164);
        c.V1 = 0x20000000;
        _.WriteU32(c.SP + 112, c.RA);
        _.WriteU32(c.SP + 104, c.S2);
        _.WriteU32(c.SP + 96, c.S0);
        c.V0 = _.ReadU32(c.V0 + 80);
        c.S2 = _.ReadU32(c.A0 - 5768);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0)
        {
            c.A0 = c.S1;
        }
        else
        {
            c.A0 = c.S1;
            c.A1 = c.SP + 88;
            c.A2 = c.SP + 24;
            c.A3 = 1;
            // Call
            c.RA = 0x80015380;
            // Calls func_800158E4(record, SP+88, SP+24, 1). Its halfwords at SP+24, 26 and 28 are
            // then used as offsets.
            func_800158E4(c, m);
            // Each offset is added to the object's +20, +24 or +28 halfword, giving x, y and z at
            // SP+32..36. z is masked to 16 bits before it goes into stack slot SP+16.
            c.A0 = 0x2F;
            c.V1 = _.ReadU32(c.S1 + 44);
            c.V0 = _.ReadU16(c.SP + 24);
            c.V1 = _.ReadU16(c.V1 + 20);
            c.A1 = 2;
            c.V0 = c.V0 + c.V1;
            _.WriteU16(c.SP + 32, (ushort)(c.V0));
            c.V1 = _.ReadU32(c.S1 + 44);
            c.V0 = _.ReadU16(c.SP + 26);
            c.V1 = _.ReadU16(c.V1 + 24);
            c.A2 = _.ReadU16(c.SP + 32);
            c.V0 = c.V0 + c.V1;
            _.WriteU16(c.SP + 34, (ushort)(c.V0));
            c.V1 = _.ReadU32(c.S1 + 44);
            c.V0 = _.ReadU16(c.SP + 28);
            c.V1 = _.ReadU16(c.V1 + 28);
            c.A3 = _.ReadU16(c.SP + 34);
            c.V0 = c.V0 + c.V1;
            _.WriteU16(c.SP + 36, (ushort)(c.V0));
            c.V0 = c.V0 & 0xFFFF;
            _.WriteU32(c.SP + 20, 0);
            _.WriteU32(c.SP + 16, c.V0);
            // Call
            c.RA = 0x800153DC;
            MediEvil_game.func_80043434(c, m);
            c.RA = 0x800153E4;
            MediEvil_game.func_800434EC(c, m);
            c.V1 = 0x800F0000;
            // A1 is the pointer at 0x800F0000-9412, and P is the pointer at its +1328. The
            // halfword at +88 of P->+8 is shifted left 16 and right 17, which halves it as a
            // signed value. For example, 256 becomes 128, which is subtracted from P's +40 word.
            c.A1 = _.ReadU32(c.V1 - 9412);
            c.V1 = _.ReadU32(c.A1 + 1328);
            c.V1 = _.ReadU32(c.V1 + 36);
            _.WriteU32(c.SP + 40, c.V1);
            c.A0 = _.ReadU32(c.A1 + 1328);
            c.V1 = _.ReadU32(c.A0 + 8);
            c.S0 = c.V0;
            c.V1 = _.ReadU16(c.V1 + 88);
            c.A0 = _.ReadU32(c.A0 + 40);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.A0 = c.A0 - c.V1;
            _.WriteU32(c.SP + 44, c.A0);
            c.V1 = _.ReadU32(c.A1 + 1328);
            c.A2 = 0x800E0000;
            c.V0 = _.ReadU32(c.V1 + 44);
            c.A2 = c.A2 - 30900;
            _.WriteU32(c.SP + 48, c.V0);
            c.A1 = _.ReadU32(c.A1 + 1328);
            c.A0 = c.S0 + 16;
            c.A1 = c.A1 + 36;
            // Call
            c.RA = 0x80015450;
            // Calls func_800A0C3C(S0+16, P+36, 0x800E0000-30900), where S0 is the item returned by
            // func_800434EC.
            MediEvil_game.func_800A0C3C(c, m);
            c.V1 = _.ReadU32(c.S0 + 144);
            c.A0 = _.ReadU32(c.S3 + 164);
            // Tags the item's +144 block with 9 at +4 and stores the current record pointer at +0.
            c.V0 = 9;
            _.WriteU16(c.V1 + 4, (ushort)(c.V0));
            _.WriteU32(c.V1, c.A0);
            // Builds the header block at SP+56..84, laid out as in func_80015174. It is passed to
            // func_800182C8 with A2 = 0.
            c.V0 = _.ReadU32(c.S1 + 44);
            c.V0 = _.ReadU32(c.V0 + 0);
            _.WriteU32(c.SP + 56, c.V0);
            c.V0 = _.ReadU32(c.S1 + 44);
            c.V0 = _.ReadU32(c.V0 + 4);
            _.WriteU32(c.SP + 60, c.V0);
            c.V0 = _.ReadU32(c.S1 + 44);
            c.V0 = _.ReadU32(c.V0 + 8);
            _.WriteU32(c.SP + 64, c.V0);
            c.V0 = _.ReadU32(c.S1 + 44);
            c.V1 = (uint)(short)_.ReadU16(c.SP + 34);
            c.V0 = _.ReadU32(c.V0 + 12);
            _.WriteU32(c.SP + 68, c.V0);
            c.V0 = _.ReadU32(c.S1 + 44);
            c.A0 = (uint)(short)_.ReadU16(c.SP + 36);
            c.A2 = _.ReadU16(c.V0 + 16);
            c.V0 = (uint)(short)_.ReadU16(c.SP + 32);
            c.A1 = c.SP + 56;
            _.WriteU32(c.SP + 80, c.V1);
            _.WriteU32(c.SP + 84, c.A0);
            _.WriteU32(c.SP + 76, c.V0);
            _.WriteU16(c.SP + 72, (ushort)(c.A2));
            c.A0 = _.ReadU32(c.S2);
            c.A2 = 0;
            // Call
            c.RA = 0x800154E4;
            func_800182C8(c, m);
        }
        c.RA = _.ReadU32(c.SP + 112);
        c.S3 = _.ReadU32(c.SP + 108);
        c.S2 = _.ReadU32(c.SP + 104);
        c.S1 = _.ReadU32(c.SP + 100);
        c.S0 = _.ReadU32(c.SP + 96);
        c.SP = c.SP + 120;
    }

    /// <summary>
    /// A0 is the object record, the low byte of A1 is passed to func_80043434, A2 is a repeat count
    /// and A3 is passed on to func_800158E4. Each pass makes one item, adjusts and doubles an
    /// offset vector for func_8003C74C, and calls func_800182C8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015500_ps(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var _ = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The 112-byte frame saves RA and S0–S6 at SP+80..108.
        c.SP = c.SP - 112;
        _.WriteU32(c.SP + 84, c.S1);
        c.S1 = c.A0;
        _.WriteU32(c.SP + 100, c.S5);
        c.S5 = c.A1;
        _.WriteU32(c.SP + 88, c.S2);
        c.S2 = c.A2;
        _.WriteU32(c.SP + 104, c.S6);
        c.V0 = 0x1F800000;
        c.A0 = 0x800F0000;
        c.V0 = _.ReadU32(c.V0 + 164);
        c.V1 = 0x20000000;
        _.WriteU32(c.SP + 108, c.RA);
        _.WriteU32(c.SP + 96, c.S4);
        _.WriteU32(c.SP + 92, c.S3);
        _.WriteU32(c.SP + 80, c.S0);
        c.V0 = _.ReadU32(c.V0 + 80);
        c.S4 = _.ReadU32(c.A0 - 5768);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0)
        {
            c.S6 = c.A3;
        }
        else
        {
            c.S6 = c.A3;
            // With a count of zero or less, no items are made, but func_80048548(0x83, 1) still
            // runs while the flag bit is clear.
            if ((int)c.S2 <= 0)
            {
                c.V0 = 0x800F0000;
            }
            else
            {
                c.V0 = 0x800F0000;
                // S3 = 0x800F0000-5744, whose +40 word gets bits ORed in on every pass.
                c.S3 = c.V0 - 5744;
                c.A0 = c.S1;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A1 = c.SP + 72;
                    c.A2 = c.SP + 24;
                    c.A3 = c.S6;
                    // Call
                    c.RA = 0x80015574;
                    // Each pass refills SP+24..28 and SP+72 through func_800158E4.
                    func_800158E4(c, m);
                    c.V1 = _.ReadU32(c.S1 + 44);
                    c.V0 = _.ReadU16(c.SP + 24);
                    c.V1 = _.ReadU16(c.V1 + 20);
                    c.A0 = 0x0E;
                    c.V0 = c.V0 + c.V1;
                    _.WriteU16(c.SP + 32, (ushort)(c.V0));
                    c.V1 = _.ReadU32(c.S1 + 44);
                    c.V0 = _.ReadU16(c.SP + 26);
                    c.V1 = _.ReadU16(c.V1 + 24);
                    c.A2 = _.ReadU16(c.SP + 32);
                    c.V0 = c.V0 + c.V1;
                    _.WriteU16(c.SP + 34, (ushort)(c.V0));
                    c.V1 = _.ReadU32(c.S1 + 44);
                    c.V0 = _.ReadU16(c.SP + 28);
                    c.V1 = _.ReadU16(c.V1 + 28);
                    c.A3 = _.ReadU16(c.SP + 34);
                    c.V0 = c.V0 + c.V1;
                    _.WriteU16(c.SP + 36, (ushort)(c.V0));
                    c.V0 = c.V0 & 0xFFFF;
                    // Stack slot SP+16 holds z, and SP+20 holds the halfword func_800158E4 wrote
                    // at SP+72.
                    _.WriteU32(c.SP + 16, c.V0);
                    c.V0 = _.ReadU16(c.SP + 72);
                    c.A1 = c.S5 & 0xFF;
                    _.WriteU32(c.SP + 20, c.V0);
                    // Call
                    c.RA = 0x800155D4;
                    MediEvil_game.func_80043434(c, m);
                    // ORs 0x220 into the word at S3+40 between the func_80043434 and func_800434EC
                    // calls. The bits are never cleared here, so later passes leave them set.
                    c.V0 = _.ReadU32(c.S3 + 40);
                    c.V0 = c.V0 | 0x220;
                    _.WriteU32(c.S3 + 40, c.V0);
                    // Call
                    c.RA = 0x800155E8;
                    MediEvil_game.func_800434EC(c, m);
                    c.A0 = c.SP + 24;
                    c.A1 = c.A0;
                    c.S0 = c.V0;
                    // Call
                    c.RA = 0x800155F8;
                    // func_800A4BCC changes SP+24 in place. The sums at SP+32..36 were taken
                    // earlier, so they use the values from before this call.
                    MediEvil_game.func_800A4BCC(c, m);
                    c.A0 = c.S0;
                    c.A1 = (uint)(short)_.ReadU16(c.SP + 24);
                    c.A2 = (uint)(short)_.ReadU16(c.SP + 26);
                    c.A3 = (uint)(short)_.ReadU16(c.SP + 28);
                    c.V0 = 1;
                    _.WriteU32(c.SP + 16, c.V0);
                    _.WriteU32(c.SP + 20, 0);
                    // V0 is 1, so each sign-extended component is shifted left by 1, which doubles
                    // it. For example, -300 becomes -600.
                    c.A1 = c.A1 << ((int)c.V0 & 31);
                    c.A2 = c.A2 << ((int)c.V0 & 31);
                    c.A3 = c.A3 << ((int)c.V0 & 31);
                    // Call
                    c.RA = 0x80015624;
                    MediEvil_game.func_8003C74C(c, m);
                    // Header copy as in func_80015174. It is passed with A2 = 1 together with
                    // *(S4), the word at 0x800F0000-5768.
                    c.V0 = _.ReadU32(c.S1 + 44);
                    c.V0 = _.ReadU32(c.V0 + 0);
                    _.WriteU32(c.SP + 40, c.V0);
                    c.V0 = _.ReadU32(c.S1 + 44);
                    c.V0 = _.ReadU32(c.V0 + 4);
                    _.WriteU32(c.SP + 44, c.V0);
                    c.V0 = _.ReadU32(c.S1 + 44);
                    c.V0 = _.ReadU32(c.V0 + 8);
                    _.WriteU32(c.SP + 48, c.V0);
                    c.V0 = _.ReadU32(c.S1 + 44);
                    c.V1 = (uint)(short)_.ReadU16(c.SP + 34);
                    c.V0 = _.ReadU32(c.V0 + 12);
                    _.WriteU32(c.SP + 52, c.V0);
                    c.V0 = _.ReadU32(c.S1 + 44);
                    c.A0 = (uint)(short)_.ReadU16(c.SP + 36);
                    c.A2 = _.ReadU16(c.V0 + 16);
                    c.V0 = (uint)(short)_.ReadU16(c.SP + 32);
                    c.A1 = c.SP + 40;
                    _.WriteU32(c.SP + 64, c.V1);
                    _.WriteU32(c.SP + 68, c.A0);
                    _.WriteU32(c.SP + 60, c.V0);
                    _.WriteU16(c.SP + 56, (ushort)(c.A2));
                    c.A0 = _.ReadU32(c.S4);
                    c.A2 = 1;
                    // Call
                    c.RA = 0x800156A4;
                    func_800182C8(c, m);
                    // The count is tested after the work, so a count of 1 gives one pass.
                    c.S2 = c.S2 - 1;
                    if ((int)c.S2 <= 0)
                    {
                        break;
                    }
                    c.A0 = c.S1;
                }
                c.A0 = c.S1;
            }
            // Runs once after all passes, not once per item.
            c.A0 = 0x83;
            c.A1 = 1;
            // Call
            c.RA = 0x800156BC;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = _.ReadU32(c.SP + 108);
        c.S6 = _.ReadU32(c.SP + 104);
        c.S5 = _.ReadU32(c.SP + 100);
        c.S4 = _.ReadU32(c.SP + 96);
        c.S3 = _.ReadU32(c.SP + 92);
        c.S2 = _.ReadU32(c.SP + 88);
        c.S1 = _.ReadU32(c.SP + 84);
        c.S0 = _.ReadU32(c.SP + 80);
        c.SP = c.SP + 112;
    }
    }
}
