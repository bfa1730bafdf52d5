/*
 * Keeps a block of fixed-point values for the record whose address is the word at 528482304+164;
 * that record's word +144 points to the block, and the methods pass values derived from the block
 * to other routines. func_80017B1C fills the block's halfwords 0, 2 and 4 and its 16.16 scale at
 * +8. func_80017E64 copies the scale to the object at record+12, where func_80017B1C reads it back
 * later. func_80017BD0_sf moves the scale by the signed rate at +12. func_80017E84 sets that rate
 * to plus or minus 2500, and func_80017BD0_sf then moves it 256 toward zero per call.
 * func_80017DAC searches 96-byte entries for one that refers to the record and runs func_80017E84
 * on a match.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using static ZalriVel.Runtime.Interrupts;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_sf
{
    /// <summary>
    /// Makes two separate checks on the signed halfword at record+98. Zero or below calls
    /// func_80046D74(14, 1) and sets bits 4 and 8 of byte +52 in the object at state+12. Exactly 30
    /// calls func_80066E28(164, 0, 0, 0) with a zero fifth argument. Both fire in one call only if
    /// func_80046D74 changes the field. Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017728(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        // 40-byte frame; S1, S0 and RA are saved at +28, +24 and +32 and restored before return.
        c.SP -= 40;
        _.WriteU32(c.SP+28, c.S1);
        c.S1 = 528482304;
        c.V0 = _.ReadU32(c.S1+164);
        _.WriteU32(c.SP+32, c.RA);
        _.WriteU32(c.SP+24, c.S0);
        // Sign-extended, so a stored 0xFFFF reads as -1 and takes the zero-or-below branch.
        c.V1 = (uint)(short)_.ReadU16(c.V0+98);
        c.S0 = _.ReadU32(c.V0+144);
        if ((int)c.V1 > 0)
        {
            c.A0 = 14;
        }
        else
        {
            c.A0 = 14;
            c.A1 = 1;
            c.RA = 2147579736;
            func_80046D74(c, m);
            c.V1 = _.ReadU32(c.S0+12);
            c.V0 = _.ReadU8(c.V1+52);
            c.V0 = c.V0 | 12;
            _.WriteU8(c.V1+52, (byte)c.V0);
        }
        // Read again through S1 because V0 and V1 were overwritten, so the second test sees any
        // change the call path made.
        c.V0 = _.ReadU32(c.S1+164);
        c.V1 = (uint)(short)_.ReadU16(c.V0+98);
        c.V0 = 30;
        if (c.V1 != c.V0)
        {
            c.A0 = 164;
        }
        else
        {
            c.A0 = 164;
            // Fifth-argument slot of the outgoing call, set to zero.
            _.WriteU32(c.SP+16, 0);
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 2147579804;
            func_80066E28(c, m);
        }
        c.RA = _.ReadU32(c.SP+32);
        c.S1 = _.ReadU32(c.SP+28);
        c.S0 = _.ReadU32(c.SP+24);
        c.V0 = 0;
        c.SP += 40;
    }
    
    /// <summary>
    /// Adds scaled offsets to the halfwords at +20 and +24 of the object at record+12. Each offset
    /// is a state-block halfword (0 and 4) times the scale at +8. It then calls func_800485EC(first
    /// sum, word record+40, second sum, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800177B4(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.V0 = 528482304;
        c.A1 = _.ReadU32(c.V0+164);
        c.SP -= 40;
        _.WriteU32(c.SP+32, c.RA);
        c.V1 = _.ReadU32(c.A1+144);
        c.A0 = (uint)(short)_.ReadU16(c.V1);
        c.V0 = _.ReadU32(c.V1+8);
        // Signed 32x32 multiply kept in HI:LO; only LO shifted right 16 is used, so +8 acts as a
        // 16.16 factor: 450 times 65536 gives 450, times 32768 gives 225.
        var m1 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)m1;
        c.HI = (uint)(m1 >> 32);
        c.T0 = c.LO;
        c.A3 = (uint)((int)c.T0>>16);
        // The three scaled products go to SP+16, +20 and +24; the one from halfword 2 is only
        // stored there and never added to an argument.
        _.WriteU32(c.SP+16, c.A3);
        c.A0 = (uint)(short)_.ReadU16(c.V1+2);
        c.V0 = _.ReadU32(c.V1+8);
        var m2 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)m2;
        c.HI = (uint)(m2 >> 32);
        c.T0 = c.LO;
        c.V0 = (uint)((int)c.T0>>16);
        _.WriteU32(c.SP+20, c.V0);
        c.A0 = (uint)(short)_.ReadU16(c.V1+4);
        c.V0 = _.ReadU32(c.V1+8);
        var m3 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)m3;
        c.HI = (uint)(m3 >> 32);
        c.T0 = c.LO;
        c.V1 = (uint)((int)c.T0>>16);
        _.WriteU32(c.SP+24, c.V1);
        // record+12 must be read before the next line replaces A1 with the word at record+40.
        c.V0 = _.ReadU32(c.A1+12);
        c.A1 = _.ReadU32(c.A1+40);
        c.A0 = (uint)(short)_.ReadU16(c.V0+20);
        c.A2 = (uint)(short)_.ReadU16(c.V0+24);
        c.A0 = c.A0 + c.A3;
        c.A2 = c.A2 + c.V1;
        c.A3 = 0;
        c.RA = 2147579968;
        func_800485EC(c, m);
        c.RA = _.ReadU32(c.SP+32);
        c.SP += 40;
    }
    
    /// <summary>
    /// Compares the object at +1328 of the global structure (pointer at 2148466688-9412) with the
    /// record. It drives a latch in state+40. On entering range it calls func_80046D74(17, 1) once
    /// and holds the latch at 1. Once the distance passes the limit, the latch resets to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017850(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.V0 = 2148466688;
        c.A2 = _.ReadU32(c.V0-9412);
        c.V0 = 528482304;
        c.A0 = _.ReadU32(c.V0+164);
        c.SP -= 40;
        _.WriteU32(c.SP+36, c.RA);
        _.WriteU32(c.SP+32, c.S0);
        c.V1 = _.ReadU32(c.A2+1328);
        c.V0 = _.ReadU32(c.A0+36);
        c.A1 = _.ReadU32(c.V1+36);
        c.S0 = _.ReadU32(c.A0+144);
        // Differences are other minus record for the words at +36, +40 and +44. All three are
        // stored at SP+16..24, but only the +36 and +44 differences enter the test.
        c.A1 = c.A1 - c.V0;
        _.WriteU32(c.SP+16, c.A1);
        c.V0 = _.ReadU32(c.A2+1328);
        c.V1 = _.ReadU32(c.A0+40);
        c.V0 = _.ReadU32(c.V0+40);
        c.V0 = c.V0 - c.V1;
        _.WriteU32(c.SP+20, c.V0);
        c.V0 = _.ReadU32(c.A2+1328);
        c.V1 = _.ReadU32(c.V0+44);
        c.V0 = _.ReadU32(c.A0+44);
        c.V1 = c.V1 - c.V0;
        _.WriteU32(c.SP+24, c.V1);
        c.V0 = (uint)(short)_.ReadU16(c.A0+20);
        // Weighted sum dx*h20 + dz*h32 using the record's signed halfwords at +20 and +32, keeping
        // the low 32 bits of each product.
        var m4 = (long)(int)c.A1 * (long)(int)c.V0;
        c.LO = (uint)m4;
        c.HI = (uint)(m4 >> 32);
        c.A1 = c.LO;
        c.V0 = (uint)(short)_.ReadU16(c.A0+32);
        var m5 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)m5;
        c.HI = (uint)(m5 >> 32);
        // The two constants share no bits, so the limit is 1179648 + 49151 = 1228799.
        c.A0 = 1179648;
        c.A0 = c.A0 | 49151;
        c.V0 = c.LO;
        c.V0 = c.A1 + c.V0;
        // Branch-free absolute value: the mask is 0 or -1, and (v ^ mask) - mask turns -5 into 4 +
        // 1 = 5.
        c.V1 = (uint)((int)c.V0 >> 31);
        c.V0 = c.V0 ^ c.V1;
        c.V0 = c.V0 - c.V1;
        // In range when the magnitude is at most 1228799; for example dx=100, h20=4096, dz=0 gives
        // 409600, which is in range.
        c.A0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.A0 == 0)
        {
            c.V0 = _.ReadU32(c.S0+40);
            // The call happens only when the latch was 0, so consecutive in-range calls do not
            // repeat it.
            if (c.V0 != 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.A0 = 17;
                c.A1 = c.V0;
                c.RA = 2147580184;
                func_80046D74(c, m);
                c.V0 = 1;
            }
            _.WriteU32(c.S0+40, c.V0);
        }
        else
        {
            _.WriteU32(c.S0+40, 0);
        }
        c.RA = _.ReadU32(c.SP+36);
        c.S0 = _.ReadU32(c.SP+32);
        c.SP += 40;
    }
    
    /// <summary>
    /// Builds a descriptor on the stack, passes it to func_8002B980 and keeps the result. It then
    /// calls func_80055054 on that result 12 times, with positions jittered around the record's
    /// words at +36, +40 and +44. Finally it hands the result to func_8002BA9C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017938(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.SP -= 72;
        _.WriteU32(c.SP+48, c.S0);
        c.S0 = c.A0;
        // Descriptor at SP+16: byte 6, bytes 0, 0, 32, then word -1 at +4 and bytes 96, 96, 32 at
        // +8..+10; A0 carries its address.
        c.A0 = c.SP+16;
        c.V0 = 6;
        c.V1 = 32;
        _.WriteU8(c.SP+16, (byte)c.V0);
        c.V0 = unchecked((uint)-1);
        _.WriteU32(c.SP+20, c.V0);
        c.V0 = 96;
        _.WriteU32(c.SP+64, c.RA);
        _.WriteU32(c.SP+60, c.S3);
        _.WriteU32(c.SP+56, c.S2);
        _.WriteU32(c.SP+52, c.S1);
        _.WriteU8(c.SP+17, (byte)0);
        _.WriteU8(c.SP+18, (byte)0);
        _.WriteU8(c.SP+19, (byte)c.V1);
        _.WriteU8(c.SP+24, (byte)c.V0);
        _.WriteU8(c.SP+25, (byte)c.V0);
        _.WriteU8(c.SP+26, (byte)c.V1);
        c.RA = 2147580300;
        func_8002B980(c, m);
        // Kept in S2 because S registers survive the calls in the loop; the same value is the
        // first argument to every func_80055054 call and to func_8002BA9C.
        c.S2 = c.V0;
        c.S1 = 0;
        c.S3 = 528482304;
        // S0 = A0*5*64 = A0*320; an argument of 2 adds 640 to the third coordinate on every pass.
        c.V0 = c.S0 << 2;
        c.V0 = c.V0 + c.S0;
        c.S0 = c.V0 << 6;
        // S1 is incremented before the test, so the body runs exactly 12 times (S1 = 1..12).
        do
        {
            Poll(c, m);
            c.S1 = c.S1 + 1;
            c.RA = 2147580332;
            func_800A43B8(c, m);
            c.A0 = _.ReadU32(c.S3+164);
            c.V1 = _.ReadU32(c.A0+36);
            // Only the low byte of func_800A43B8's result is used, so the first coordinate moves
            // by -127..128.
            c.V0 = c.V0 & 255;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 - 127;
            // SP+32, +36 and +40 form the three-word vector passed by address in A1; the second
            // coordinate is copied unchanged.
            _.WriteU32(c.SP+32, c.V1);
            c.V0 = _.ReadU32(c.A0+40);
            _.WriteU32(c.SP+36, c.V0);
            c.RA = 2147580372;
            func_800A43B8(c, m);
            c.A0 = c.S2;
            c.V0 = c.V0 & 255;
            c.A1 = c.SP+32;
            c.V1 = _.ReadU32(c.S3+164);
            // Remaining arguments to func_80055054 are 8191 and 1.
            c.A2 = 8191;
            c.V1 = _.ReadU32(c.V1+44);
            c.A3 = 1;
            c.V1 = c.V1 + c.V0;
            // Third coordinate = record+44 + byte - 287 + S0; byte 127 with argument 2 gives -160
            // + 640 = 480.
            c.V1 = c.V1 - 287;
            c.V1 = c.V1 + c.S0;
            _.WriteU32(c.SP+40, c.V1);
            c.RA = 2147580420;
            func_80055054(c, m);
            c.V0 = (uint)((int)c.S1 < 12 ? 1 : 0);
        } while (c.V0 != 0);
        c.A0 = c.S2;
        c.RA = 2147580440;
        func_8002BA9C(c, m);
        c.RA = _.ReadU32(c.SP+64);
        c.S3 = _.ReadU32(c.SP+60);
        c.S2 = _.ReadU32(c.SP+56);
        c.S1 = _.ReadU32(c.SP+52);
        c.S0 = _.ReadU32(c.SP+48);
        c.SP += 72;
    }
    
    /// <summary>
    /// Acts only when the first halfword of the structure at the global 2148466688-9432 equals 1.
    /// One path clears bit 1 of record+80 and calls func_80048548(158, 1). The other sets that bit
    /// and calls func_80048548 with a table byte and 1. func_80047210 is called on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017A34(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.SP -= 24;
        c.A0 = 528482304;
        c.V0 = 2148466688;
        c.A1 = _.ReadU32(c.V0-9432);
        c.V1 = 1;
        _.WriteU32(c.SP+16, c.RA);
        c.V0 = _.ReadU16(c.A1);
        c.A0 = _.ReadU32(c.A0+164);
        if (c.V0 == c.V1)
        {
            c.V1 = (uint)(short)_.ReadU16(c.A1+14);
            c.V0 = _.ReadU32(c.A0+40);
            c.V0 = c.V0 - c.V1;
            // diff = record+40 minus the signed halfword at +14; e.g. 500 - 50 = 450 is not below
            // 401, so bit 0 is tested.
            c.V0 = (uint)((int)c.V0 < 401 ? 1 : 0);
            bool clearFlag = false;
            if (c.V0 == 0)
            {
                c.V0 = _.ReadU32(c.A0+124);
                c.V0 = _.ReadU32(c.V0+4);
                c.V0 = _.ReadU16(c.V0+78);
                c.V0 = c.V0 & 1;
                // Clear path chosen when diff is 401 or more and bit 0 of halfword +78 (reached
                // via record+124, then +4) is clear.
                clearFlag = c.V0 == 0;
            }
            if (!clearFlag)
            {
                c.V0 = _.ReadU32(c.A1+4);
                // Otherwise the clear path is chosen only if the record is the pointer at +4 of
                // the structure, so clear = (diff >= 401 and bit clear) or record matches.
                clearFlag = c.A0 == c.V0;
                // This A1 = 1 is the second argument on the set-bit path.
                c.A1 = 1;
            }
            if (clearFlag)
            {
                c.A0 = 158;
                c.V0 = 528482304;
                c.A2 = _.ReadU32(c.V0+164);
                c.A1 = 1;
                c.V0 = _.ReadU32(c.A2+80);
                c.V1 = 4294967293;
                // 4294967293 has every bit but bit 1 set, so only bit 1 is cleared.
                c.V0 = c.V0 & c.V1;
                _.WriteU32(c.A2+80, c.V0);
            }
            else
            {
                c.V0 = _.ReadU32(c.A0+80);
                c.V0 = c.V0 | 2;
                _.WriteU32(c.A0+80, c.V0);
                c.V0 = 2148466688;
                c.V1 = _.ReadU32(c.V0-9412);
                c.V0 = 2147614720;
                c.V1 = _.ReadU32(c.V1+12);
                // Table base 2147614720 - 21120 = 2147593600, indexed by the word at +12 of the
                // 9412 global; the byte read replaces the record pointer in A0.
                c.V0 = c.V0 - 21120;
                c.V1 = c.V1 + c.V0;
                c.A0 = _.ReadU8(c.V1);
            }
            c.RA = 2147580676;
            func_80048548(c, m);
        }
        c.RA = 2147580684;
        func_80047210(c, m);
        c.RA = _.ReadU32(c.SP+16);
        c.SP += 24;
    }
    
    /// <summary>
    /// Calls func_80047FC8, then fills the state block at record+144. Halfwords 0 and 4 come from
    /// the record's halfwords +20 and +32 times 225/2048; halfword 2 and word +12 are zeroed. The
    /// scale at +8 comes from +48 of the object at record+12. If that object's bit 512 is clear,
    /// the scale is set to 65536 and the bit is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017B1C(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.SP -= 24;
        _.WriteU32(c.SP+16, c.RA);
        c.RA = 2147580716;
        func_80047FC8(c, m);
        c.V0 = 528482304;
        c.A1 = _.ReadU32(c.V0+164);
        c.V1 = (uint)(short)_.ReadU16(c.A1+20);
        c.A0 = _.ReadU32(c.A1+144);
        // ((h*8 - h)*32) + h = 225h, then an arithmetic shift by 11: 4096 gives 921600 and then
        // 450; negatives round toward minus infinity.
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 11);
        _.WriteU16(c.A0, (ushort)c.V0);
        _.WriteU16(c.A0+2, 0);
        c.V1 = (uint)(short)_.ReadU16(c.A1+32);
        _.WriteU32(c.A0+12, 0);
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 5;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 11);
        _.WriteU16(c.A0+4, (ushort)c.V0);
        c.V1 = _.ReadU32(c.A1+12);
        c.V0 = _.ReadU32(c.V1+40);
        c.V0 = c.V0 & 512;
        // Bit 512 marks +48 as holding a scale written by func_80017E64; once set here it stays
        // set.
        if (c.V0 == 0)
        {
            c.V0 = 65536;
            _.WriteU32(c.A0+8, c.V0);
            c.V1 = _.ReadU32(c.A1+12);
            c.V0 = _.ReadU32(c.V1+40);
            c.V0 = c.V0 | 512;
            _.WriteU32(c.V1+40, c.V0);
        }
        else
        {
            // The 65536 is overwritten at once, so on this path the value at +48 is used.
            c.V0 = 65536;
            c.V0 = _.ReadU32(c.V1+48);
            _.WriteU32(c.A0+8, c.V0);
        }
        c.RA = _.ReadU32(c.SP+16);
        c.SP += 24;
    }
    
    /// <summary>
    /// Advances the scale by the rate, clamped to 0..65536, and moves the rate 256 toward zero. It
    /// snapshots words +120 and +124 of the object at record+128, then makes three calls.
    /// Afterwards, if the record's +36 or +44 differ from the snapshot, it starts a value kept in
    /// state+16. If both match, it passes that value to func_800683F4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017BD0_sf(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = _.ReadU32(c.V0+164);
        c.SP -= 48;
        _.WriteU32(c.SP+40, c.RA);
        _.WriteU32(c.SP+36, c.S1);
        _.WriteU32(c.SP+32, c.S0);
        c.S1 = _.ReadU32(c.V0+144);
        c.A1 = _.ReadU32(c.S1+8);
        c.V1 = _.ReadU32(c.S1+12);
        c.A2 = 65536;
        // Sum clamped at 65536; the second copy of the sum sets the lower clamp: 60000+1000 gives
        // 61000, 65000+1000 gives 65536, 500-2500 gives 0.
        c.A0 = c.A1 + c.V1;
        c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = c.A2;
        }
        c.V1 = c.A1 + c.V1;
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.A2;
        }
        if ((int)c.V1 < 0)
        {
            c.A0 = 0;
        }
        c.V0 = _.ReadU32(c.S1+12);
        // The rate steps 256 toward zero without crossing it: 1000 becomes 744 and -100 becomes 0;
        // a rate of 2500 reaches 0 after 10 calls.
        if ((int)c.V0 <= 0)
        {
            _.WriteU32(c.S1+8, c.A0);
            c.S0 = 528482304;
            if ((int)c.V0 < 0)
            {
                c.V0 = c.V0 + 256;
                if ((int)c.V0 > 0)
                {
                    c.V0 = 0;
                }
                _.WriteU32(c.S1+12, c.V0);
            }
        }
        else
        {
            _.WriteU32(c.S1+8, c.A0);
            c.V0 = c.V0 - 256;
            if ((int)c.V0 < 0)
            {
                c.V0 = 0;
            }
            _.WriteU32(c.S1+12, c.V0);
            c.S0 = 528482304;
        }
        c.A0 = _.ReadU32(c.S0+164);
        c.V0 = _.ReadU32(c.A0+128);
        c.V0 = _.ReadU32(c.V0+120);
        // Snapshot taken before the calls so that a change in the record's words +36 and +44 can
        // be detected afterwards.
        _.WriteU32(c.SP+24, c.V0);
        c.V0 = _.ReadU32(c.A0+128);
        c.V0 = _.ReadU16(c.V0+124);
        _.WriteU16(c.SP+28, (ushort)c.V0);
        c.V0 = (uint)(short)_.ReadU16(c.S1);
        c.V1 = _.ReadU32(c.S1+8);
        // Same 16.16 scaling of halfwords 0 and 4 as func_800177B4, but the final argument to
        // func_800485EC here is 1.
        var m6 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)m6;
        c.HI = (uint)(m6 >> 32);
        c.T1 = c.LO;
        c.V0 = (uint)(short)_.ReadU16(c.S1+4);
        var m7 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)m7;
        c.HI = (uint)(m7 >> 32);
        c.A3 = 1;
        c.V1 = _.ReadU32(c.A0+12);
        c.A1 = _.ReadU32(c.A0+40);
        c.V0 = (uint)(short)_.ReadU16(c.V1+20);
        c.A0 = (uint)((int)c.T1>>16);
        c.A0 = c.V0 + c.A0;
        c.V0 = (uint)(short)_.ReadU16(c.V1+24);
        c.A2 = c.LO;
        c.A2 = (uint)((int)c.A2>>16);
        c.A2 = c.V0 + c.A2;
        c.RA = 2147581168;
        func_800485EC(c, m);
        c.A1 = 0;
        c.A0 = _.ReadU32(c.S0+164);
        c.A2 = c.A1;
        c.RA = 2147581184;
        // Calls func_800361B4(record, 0, 0), then func_800485EC(record+36, halfword +144 of the
        // object at record+128, record+44, 1).
        func_800361B4(c, m);
        c.V0 = _.ReadU32(c.S0+164);
        c.A0 = _.ReadU32(c.V0+36);
        c.V1 = _.ReadU32(c.V0+128);
        c.A2 = _.ReadU32(c.V0+44);
        c.A1 = (uint)(short)_.ReadU16(c.V1+144);
        c.A3 = 1;
        c.RA = 2147581216;
        func_800485EC(c, m);
        c.A0 = _.ReadU32(c.S0+164);
        c.V1 = (uint)(short)_.ReadU16(c.SP+24);
        c.V0 = _.ReadU32(c.A0+36);
        bool handled = false;
        // Compares the saved word's first halfword, sign-extended, with record+36, and the saved
        // halfword with record+44.
        if (c.V1 == c.V0)
        {
            c.V1 = (uint)(short)_.ReadU16(c.SP+28);
            c.V0 = _.ReadU32(c.A0+44);
            if (c.V1 != c.V0)
            {
                c.S0 = unchecked((uint)-1);
            }
            else
            {
                c.S0 = unchecked((uint)-1);
                // A state+16 value of -1 means nothing is held.
                c.V0 = _.ReadU32(c.S1+16);
                c.A2 = 60;
                // Unchanged and something held: calls func_800683F4(held, 1, 60, 0) with fifth
                // argument 20, then marks state+16 as -1.
                if (c.V0 != c.S0)
                {
                    c.A1 = 1;
                    c.V0 = 20;
                    _.WriteU32(c.SP+16, c.V0);
                    c.A0 = _.ReadU32(c.S1+16);
                    c.A3 = 0;
                    c.RA = 2147581300;
                    func_800683F4(c, m);
                    _.WriteU32(c.S1+16, c.S0);
                }
                handled = true;
            }
        }
        if (!handled)
        {
            c.V1 = _.ReadU32(c.S1+16);
            c.V0 = unchecked((uint)-1);
            if (c.V1 != c.V0)
            {
                // Changed and nothing held: calls func_80048548(157, 0) and keeps its V0 in
                // state+16, so later calls do not start it again.
                c.A0 = 157;
            }
            else
            {
                c.A0 = 157;
                c.A1 = 0;
                c.RA = 2147581332;
                func_80048548(c, m);
                _.WriteU32(c.S1+16, c.V0);
            }
        }
        c.RA = _.ReadU32(c.SP+40);
        c.S1 = _.ReadU32(c.SP+36);
        c.S0 = _.ReadU32(c.SP+32);
        c.SP += 48;
    }
    
    /// <summary>
    /// Does nothing if bit 16 of record+80 is set. Otherwise it continues only when bit 8 of byte
    /// +164 in the object behind +128 of the +1328 object is set. It then walks that object's
    /// 96-byte entries and calls func_80017E84 for the first entry whose word +72 is the record.
    /// Entries start at the pointer at +4 of its +124 object; the count is halfword +70 of its +8
    /// object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017DAC(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.A3 = 528482304;
        c.V0 = _.ReadU32(c.A3+164);
        c.SP -= 24;
        _.WriteU32(c.SP+16, c.RA);
        c.V0 = _.ReadU32(c.V0+80);
        c.V0 = c.V0 & 16;
        if (c.V0 != 0)
        {
            c.V0 = 2148466688;
        }
        else
        {
            c.V0 = 2148466688;
            c.V0 = _.ReadU32(c.V0-9412);
            c.A2 = _.ReadU32(c.V0+1328);
            c.V0 = _.ReadU32(c.A2+128);
            c.V0 = _.ReadU8(c.V0+164);
            c.V0 = c.V0 & 8;
            if (c.V0 != 0)
            {
                c.V0 = _.ReadU32(c.A2+8);
                c.V1 = _.ReadU32(c.A2+124);
                c.V0 = _.ReadU16(c.V0+70);
                c.A1 = _.ReadU32(c.V1+4);
                // With a count of zero no entry is read.
                if (c.V0 == 0)
                {
                    c.A0 = 0;
                }
                else
                {
                    c.A0 = 0;
                    while (true)
                    {
                        Poll(c, m);
                        // Compared with the record pointer reloaded on each pass.
                        c.V1 = _.ReadU32(c.A1+72);
                        c.V0 = _.ReadU32(c.A3+164);
                        if (c.V1 != c.V0)
                        {
                            c.A0 = c.A0 + 1;
                        }
                        else
                        {
                            c.A0 = c.A0 + 1;
                            c.RA = 2147581488;
                            func_80017E84(c, m);
                            break;
                        }
                        c.V0 = _.ReadU32(c.A2+8);
                        c.V0 = _.ReadU16(c.V0+70);
                        // Unsigned test with the count re-read each pass; a count of 3 visits
                        // offsets 0, 96 and 192 unless a match stops the walk earlier.
                        c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.A1 = c.A1 + 96;
                            break;
                        }
                        c.A1 = c.A1 + 96;
                    }
                }
            }
        }
        c.RA = _.ReadU32(c.SP+16);
        c.SP += 24;
    }
    
    /// <summary>
    /// Stores the scale at state+8 into +48 of the object at record+12, where func_80017B1C reads
    /// it back when that object's bit 512 is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017E64(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = _.ReadU32(c.V0+164);
        c.V1 = _.ReadU32(c.V0+144);
        c.A0 = _.ReadU32(c.V0+12);
        c.V0 = _.ReadU32(c.V1+8);
        _.WriteU32(c.A0+48, c.V0);
    }
    
    /// <summary>
    /// Runs only if bit 0 of word +4 is set in the object at +128 of the +1328 object. It gets a
    /// flag word from func_80049D68 and uses it to set the rate at state+12 and the halfword +1694
    /// of the global structure. Both are set relative to that object's halfword +66. It writes 10
    /// to +1692 when func_8005C6CC reports the two within 512.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017E84(CpuContext c, IMemory m)
    {
        PSMemory _ = (PSMemory)m;
        c.SP -= 48;
        _.WriteU32(c.SP+32, c.S0);
        c.S0 = 2148466688;
        c.V0 = _.ReadU32(c.S0-9412);
        _.WriteU32(c.SP+44, c.RA);
        _.WriteU32(c.SP+40, c.S2);
        _.WriteU32(c.SP+36, c.S1);
        c.V0 = _.ReadU32(c.V0+1328);
        c.S2 = 528482304;
        c.V0 = _.ReadU32(c.V0+128);
        c.A3 = _.ReadU32(c.S2+164);
        c.V0 = _.ReadU32(c.V0+4);
        c.S1 = _.ReadU32(c.A3+144);
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.A0 = 1;
        }
        else
        {
            c.A0 = 1;
            // func_80049D68(1, SP+24, 0, record+16) with record+36 as fifth argument; the flag
            // word is read back from SP+24.
            c.A1 = c.SP+24;
            c.V0 = c.A3 + 36;
            c.A2 = 0;
            c.A3 = c.A3 + 16;
            _.WriteU32(c.SP+16, c.V0);
            c.RA = 2147581660;
            func_80049D68(c, m);
            c.V0 = _.ReadU32(c.S2+164);
            c.A0 = _.ReadU32(c.SP+24);
            c.V0 = _.ReadU32(c.V0+128);
            c.V1 = c.A0 & 1;
            c.A1 = _.ReadU16(c.V0+66);
            bool headingWritten = false;
            // Priority is bit 0, then bit 1, then bit 2; only the first set bit counts.
            if (c.V1 == 0)
            {
                c.V0 = 4294964796;
                c.V0 = c.A0 & 2;
                if (c.V0 == 0)
                {
                    c.V0 = 2500;
                    c.V0 = c.A0 & 4;
                    if (c.V0 != 0)
                    {
                        // Bit 2 gives base + 1024, no bit gives base - 1024; base 100 with no bits
                        // gives -924, masked to 3172.
                        c.V0 = c.A1 + 1024;
                    }
                    else
                    {
                        c.V0 = c.A1 + 1024;
                        c.V0 = c.A1 - 1024;
                    }
                }
                else
                {
                    // Bit 1 sets the rate to +2500 and stores the base unmasked.
                    c.V0 = 2500;
                    c.V1 = _.ReadU32(c.S0-9412);
                    _.WriteU32(c.S1+12, c.V0);
                    _.WriteU16(c.V1+1694, (ushort)c.A1);
                    headingWritten = true;
                }
            }
            else
            {
                // 4294964796 is -2500 as a signed word; bit 0 sets that rate and base + 2048.
                c.V0 = 4294964796;
                _.WriteU32(c.S1+12, c.V0);
                c.V0 = c.A1 + 2048;
            }
            if (!headingWritten)
            {
                c.V1 = _.ReadU32(c.S0-9412);
                // The mask keeps 0..4095: 3000 + 2048 = 5048 becomes 952.
                c.V0 = c.V0 & 4095;
                _.WriteU16(c.V1+1694, (ushort)c.V0);
            }
            c.S0 = 2148466688;
            c.V1 = _.ReadU32(c.S0-9412);
            c.V0 = _.ReadU32(c.V1+1328);
            c.V0 = _.ReadU32(c.V0+128);
            c.A0 = (uint)(short)_.ReadU16(c.V1+1694);
            c.A1 = (uint)(short)_.ReadU16(c.V0+66);
            c.RA = 2147581796;
            func_8005C6CC(c, m);
            // The low 16 bits of the result are sign-extended and made absolute; 0xFE00 becomes
            // 512, which is not below 512.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.V1 < 512 ? 1 : 0);
            if (c.V1 == 0)
            {
                c.V0 = 10;
            }
            else
            {
                c.V0 = 10;
                c.V1 = _.ReadU32(c.S0-9412);
                // Reached only when the sign-extended result lies in -511..511.
                _.WriteU16(c.V1+1692, (ushort)c.V0);
            }
        }
        c.RA = _.ReadU32(c.SP+44);
        c.S2 = _.ReadU32(c.SP+40);
        c.S1 = _.ReadU32(c.SP+36);
        c.S0 = _.ReadU32(c.SP+32);
        c.SP += 48;
    }
}
