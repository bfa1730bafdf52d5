/*
 * Routines that update a record reached through the pointer at 528482304+164. They share a
 * halfword at +98 that is reset to 210, 30 or 13 or set to a remainder by 300, flag words at +80,
 * +84 and +76, a byte at +52, and a sub-record pointed to from +140. func_80011124 picks a handler
 * from a table of code addresses indexed by the byte at +92. func_800111DC, func_80011260_gs and
 * func_80011298_gs run successively shorter tails of that handler's first case, and each expects
 * S0, S1 and the stack frame that case sets up. All values pass through the shared CpuContext
 * registers and memory, and every callee is entered with RA preset to the address where execution
 * resumes.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_gs
{
    /// <summary>
    /// Opens no frame of its own. It needs V0, V1, LO, A0, A1 and T0 already loaded, and a 48-byte
    /// frame holding RA at SP+44 and S0 at SP+40. It ends by storing func_8004A184's result in the
    /// sub-record and returning 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_gs(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        ctx.T2 = ctx.LO;
        ctx.V0 += ctx.T2;
        // Unsigned compare: V0 becomes 1 when LO plus the incoming V0 is still below V1, and that
        // forces the reset path.
        ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
        bool skipReset = false;
        if (ctx.V0 == 0)
        {
            // Reached only when the sum has reached V1. The halfword at A0+98 is sign-extended, so
            // stored values 0..32767 skip the reset and 32768..65535 take it.
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.A0 + 98);
            skipReset = (int)ctx.V0 >= 0;
        }
        if (!skipReset)
        {
            // Reset path: step the pointer word at A1+20 forward by 16 bytes and set the halfword
            // at A0+98 to 210.
            ctx.V0 = mem.ReadU32(ctx.A1 + 20);
            ctx.V0 += 16;
            mem.WriteU32(ctx.A1 + 20, ctx.V0);
            ctx.V0 = 210;
            mem.WriteU16(ctx.A0 + 98, (ushort)ctx.V0);
            ctx.V0 = mem.ReadU32(ctx.A1 + 20);
            // When the word 12 bytes into the newly selected 16-byte entry is uint.MaxValue, the
            // pointer at A1+20 is rewritten to the fixed address 2147549184+27008. Any other value
            // keeps the advanced pointer.
            ctx.V1 = mem.ReadU32(ctx.V0 + 12);
            ctx.V0 = uint.MaxValue;
            if (ctx.V1 != ctx.V0)
            {
                // Both branches load the same base into S0. On the skip path S0 must already hold
                // it on entry, because the loads below use S0+164.
                ctx.S0 = 528482304;
            }
            else
            {
                ctx.S0 = 528482304;
                ctx.V0 = 2147549184;
                ctx.V0 += 27008;
                mem.WriteU32(ctx.A1 + 20, ctx.V0);
            }
        }
        // Arguments for func_8004A184: A0 is the current entry pointer from A1+20, A1 and A2 are
        // the words at T0+104 and T0+108, and A3 is the address 28 bytes into the sub-record at
        // +140.
        ctx.A0 = mem.ReadU32(ctx.A1 + 20);
        ctx.V0 = mem.ReadU32(ctx.S0 + 164);
        ctx.A1 = mem.ReadU32(ctx.T0 + 104);
        ctx.A3 = mem.ReadU32(ctx.V0 + 140);
        ctx.A2 = mem.ReadU32(ctx.T0 + 108);
        ctx.A3 += 28;
        ctx.RA = 2147552852;
        MediEvil_game.func_8004A184(ctx, m);
        // The sub-record pointer is reloaded after the call, and the call's V0 result goes to
        // offset 24 of the sub-record.
        ctx.V1 = mem.ReadU32(ctx.S0 + 164);
        ctx.V1 = mem.ReadU32(ctx.V1 + 140);
        mem.WriteU32(ctx.V1 + 24, ctx.V0);
        // Restore RA and S0 from the 48-byte frame, release the frame, and return 0 in V0.
        ctx.RA = mem.ReadU32(ctx.SP + 44);
        ctx.S0 = mem.ReadU32(ctx.SP + 40);
        ctx.V0 = 0;
        ctx.SP += 48;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EA0_gs(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Follow the record pointer, then its +12 pointer, and read the byte at +6 of that object.
        // A 32-byte frame keeps RA at SP+24.
        ctx.V0 = 528482304;
        ctx.V0 = mem.ReadU32(ctx.V0 + 164);
        ctx.SP -= 32;
        mem.WriteU32(ctx.SP + 24, ctx.RA);
        ctx.V0 = mem.ReadU32(ctx.V0 + 12);
        ctx.A0 = mem.ReadU8(ctx.V0 + 6);
        ctx.A1 = 1;
        bool finished = false;
        // Any byte other than 1 goes straight to the common tail without the pointer checks.
        if (ctx.A0 != ctx.A1)
        {
            ctx.V0 = 2148466688;
        }
        else
        {
            ctx.V0 = 2148466688;
            ctx.V1 = 2148466688;
            // Two pointers are read from 2148466688-9432 and 2148466688-9412. The tail is skipped
            // when the word at +4 of the first object equals the pointer at +1328 of the second.
            ctx.V0 = mem.ReadU32(ctx.V0 - 9432);
            ctx.V1 = mem.ReadU32(ctx.V1 - 9412);
            ctx.V0 = mem.ReadU32(ctx.V0 + 4);
            ctx.V1 = mem.ReadU32(ctx.V1 + 1328);
            if (ctx.V0 == ctx.V1)
            {
                finished = true;
            }
            else
            {
                // The word at +60 of that +4 target is compared with the same +1328 pointer, and a
                // match also skips the tail.
                ctx.V0 = mem.ReadU32(ctx.V0 + 60);
                if (ctx.V0 == ctx.V1)
                {
                    finished = true;
                }
                else if (ctx.A0 != ctx.A1)
                {
                    ctx.V0 = 2148466688;
                }
                else
                {
                    ctx.V0 = 2148466688;
                    ctx.V0 = mem.ReadU32(ctx.V0 - 9432);
                    // Only a halfword value of 1 at the start of the first object adds the extra
                    // calls below. Any other value goes to the tail alone.
                    ctx.V0 = mem.ReadU16(ctx.V0);
                    if (ctx.V0 != ctx.A0)
                    {
                        ctx.A0 = 10;
                    }
                    else
                    {
                        ctx.A0 = 10;
                        // func_8002EB88 is called with A0=1, A1=2 and A2=30.
                        ctx.A0 = ctx.A1;
                        ctx.A1 = 2;
                        ctx.A2 = 30;
                        ctx.RA = 2147553064;
                        MediEvil_game.func_8002EB88(ctx, m);
                        // func_80066E28 gets A0=15, A1=0, A2 as the +1328 pointer plus 36, A3=0,
                        // and a fifth argument of 0 in the stack slot at SP+16.
                        ctx.A0 = 15;
                        ctx.V0 = 2148466688;
                        ctx.V0 = mem.ReadU32(ctx.V0 - 9412);
                        ctx.A1 = 0;
                        ctx.A2 = mem.ReadU32(ctx.V0 + 1328);
                        ctx.A3 = ctx.A1;
                        mem.WriteU32(ctx.SP + 16, 0);
                        ctx.A2 += 36;
                        ctx.RA = 2147553100;
                        MediEvil_game.func_80066E28(ctx, m);
                    }
                }
            }
        }
        if (!finished)
        {
            // Common tail: the same func_80066E28 call shape with A0=10, then func_80047210 with
            // whatever registers that call leaves.
            ctx.A0 = 10;
            ctx.V0 = 2148466688;
            ctx.V0 = mem.ReadU32(ctx.V0 - 9412);
            ctx.A1 = 0;
            ctx.A2 = mem.ReadU32(ctx.V0 + 1328);
            ctx.A3 = ctx.A1;
            mem.WriteU32(ctx.SP + 16, 0);
            ctx.A2 += 36;
            ctx.RA = 2147553136;
            MediEvil_game.func_80066E28(ctx, m);
            ctx.RA = 2147553144;
            MediEvil_game.func_80047210(ctx, m);
        }
        // Restore RA and release the 32-byte frame.
        ctx.RA = mem.ReadU32(ctx.SP + 24);
        ctx.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010F88_gs(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // A 32-byte frame saves S0, S1 and RA. S0 holds the base 528482304 for the whole routine,
        // and S1 the object at +8 of the record, which supplies most of the fields copied below.
        ctx.SP -= 32;
        mem.WriteU32(ctx.SP + 16, ctx.S0);
        ctx.S0 = 528482304;
        ctx.V0 = mem.ReadU32(ctx.S0 + 164);
        mem.WriteU32(ctx.SP + 24, ctx.RA);
        mem.WriteU32(ctx.SP + 20, ctx.S1);
        ctx.S1 = mem.ReadU32(ctx.V0 + 8);
        // func_80047FC8 runs with the incoming registers. Then func_80046D74(15, 1) runs, and
        // func_800A43B8's V0 result feeds the remainder below.
        ctx.RA = 2147553196;
        MediEvil_game.func_80047FC8(ctx, m);
        ctx.A0 = 15;
        ctx.A1 = 1;
        ctx.RA = 2147553208;
        MediEvil_game.func_80046D74(ctx, m);
        ctx.RA = 2147553216;
        MediEvil_game.func_800A43B8(ctx, m);
        // The signed multiply by 458096640|33205 keeps the high word. Shifting it right by 5 and
        // subtracting V0's sign gives q = V0/300, truncated toward zero. The next steps build
        // q*300 as ((q*5)*16 - q*5)*4 and subtract it, so V0 becomes V0 mod 300 with V0's sign.
        // Example: V0=1234 gives q=4, 1200 and a remainder of 34.
        ctx.V1 = 458096640;
        ctx.V1 |= 33205;
        ctx.A2 = 65536;
        long product = (long)(int)ctx.V0 * (long)(int)ctx.V1;
        ctx.LO = (uint)product;
        ctx.HI = (uint)(product >> 32);
        ctx.A1 = mem.ReadU32(ctx.S0 + 164);
        // Flag updates: OR 2288 into the word at +80, OR 65536|32776 = 98312 into the word at +84,
        // and clear bits 2 and 3 of the byte at +52 with the mask 243.
        ctx.A2 |= 32776;
        ctx.V1 = mem.ReadU32(ctx.A1 + 80);
        ctx.A0 = mem.ReadU8(ctx.A1 + 52);
        ctx.V1 |= 2288;
        mem.WriteU32(ctx.A1 + 80, ctx.V1);
        ctx.V1 = mem.ReadU32(ctx.A1 + 84);
        ctx.A0 &= 243;
        mem.WriteU8(ctx.A1 + 52, (byte)ctx.A0);
        ctx.A0 = (uint)((int)ctx.V0 >> 31);
        ctx.V1 |= ctx.A2;
        mem.WriteU32(ctx.A1 + 84, ctx.V1);
        ctx.A3 = ctx.HI;
        ctx.V1 = (uint)((int)ctx.A3 >> 5);
        ctx.V1 -= ctx.A0;
        ctx.A0 = ctx.V1 << 2;
        ctx.A0 += ctx.V1;
        ctx.V1 = ctx.A0 << 4;
        ctx.V1 -= ctx.A0;
        ctx.V1 = ctx.V1 << 2;
        ctx.V0 -= ctx.V1;
        // The remainder, 0..299 for a non-negative input, becomes the halfword at +98.
        mem.WriteU16(ctx.A1 + 98, (ushort)ctx.V0);
        ctx.V0 = 2148466688;
        ctx.V1 = mem.ReadU32(ctx.S0 + 164);
        // The word at 2148466688-4580 is copied into the word that the record's +144 pointer
        // addresses. func_80011124's first case later compares these two words.
        ctx.V0 = mem.ReadU32(ctx.V0 - 4580);
        ctx.A0 = mem.ReadU32(ctx.V1 + 144);
        mem.WriteU32(ctx.A0, ctx.V0);
        // Clear words 24, 4 and 0 of the sub-record before it is filled.
        ctx.V0 = mem.ReadU32(ctx.V1 + 140);
        mem.WriteU32(ctx.V0 + 24, 0);
        ctx.V0 = mem.ReadU32(ctx.V1 + 140);
        mem.WriteU32(ctx.V0 + 4, 0);
        mem.WriteU32(ctx.V0, 0);
        ctx.A1 = mem.ReadU32(ctx.V1 + 140);
        // func_80068788 gets A0 as the byte at S1+91 and A1 as the address 28 bytes into the
        // sub-record.
        ctx.A0 = mem.ReadU8(ctx.S1 + 91);
        ctx.A1 += 28;
        ctx.RA = 2147553388;
        MediEvil_game.func_80068788(ctx, m);
        // The record pointer is reloaded into A2. The sub-record then gets +40=32, +44=0, +48 from
        // S1+100 and +52=62500.
        ctx.A2 = mem.ReadU32(ctx.S0 + 164);
        ctx.V1 = mem.ReadU32(ctx.A2 + 140);
        ctx.V0 = 32;
        mem.WriteU32(ctx.V1 + 40, ctx.V0);
        ctx.V0 = mem.ReadU32(ctx.A2 + 140);
        ctx.A1 = 2148401152;
        mem.WriteU32(ctx.V0 + 44, 0);
        ctx.V1 = mem.ReadU32(ctx.A2 + 140);
        ctx.V0 = mem.ReadU32(ctx.S1 + 100);
        ctx.A1 += 4576;
        mem.WriteU32(ctx.V1 + 48, ctx.V0);
        ctx.V1 = mem.ReadU32(ctx.A2 + 140);
        ctx.V0 = 62500;
        mem.WriteU32(ctx.V1 + 52, ctx.V0);
        // Each halfword at S1+94 and S1+96 is doubled and masked with 16380, which gives a
        // multiple of 4 in 0..16380 as a byte offset into the halfword table at 2148401152+4576.
        // Odd results round down, so 7 doubles to 14 and reads offset 12.
        ctx.V1 = mem.ReadU16(ctx.S1 + 94);
        ctx.V0 = mem.ReadU16(ctx.S1 + 96);
        ctx.V1 = ctx.V1 << 1;
        ctx.V1 = ctx.V1 & 16380;
        ctx.V0 = ctx.V0 << 1;
        ctx.V0 = ctx.V0 & 16380;
        ctx.V0 = ctx.V0 + ctx.A1;
        ctx.V1 = ctx.V1 + ctx.A1;
        ctx.A0 = mem.ReadU16(ctx.V0);
        ctx.V0 = mem.ReadU16(ctx.V1);
        ctx.V1 = mem.ReadU32(ctx.A2 + 140);
        // The entry picked by S1+96 forms the upper 16 bits and the S1+94 entry the lower 16 bits
        // of the sub-record's word +56.
        ctx.A0 = ctx.A0 << 16;
        ctx.V0 |= ctx.A0;
        // 19136512 has no bits below bit 16, so OR-ing it keeps the S1+98 halfword intact in the
        // low half of word +60.
        ctx.A0 = 19136512;
        mem.WriteU32(ctx.V1 + 56, ctx.V0);
        ctx.V0 = mem.ReadU16(ctx.S1 + 98);
        ctx.V1 = mem.ReadU32(ctx.A2 + 140);
        ctx.V0 |= ctx.A0;
        mem.WriteU32(ctx.V1 + 60, ctx.V0);
        ctx.V1 = mem.ReadU32(ctx.A2 + 140);
        // Word +64 takes the byte at S1+90, and word +68 is cleared.
        ctx.V0 = mem.ReadU8(ctx.S1 + 90);
        mem.WriteU32(ctx.V1 + 64, ctx.V0);
        ctx.V0 = mem.ReadU32(ctx.A2 + 140);
        mem.WriteU32(ctx.V0 + 68, 0);
        // Restore RA, S1 and S0, then release the 32-byte frame.
        ctx.RA = mem.ReadU32(ctx.SP + 24);
        ctx.S1 = mem.ReadU32(ctx.SP + 20);
        ctx.S0 = mem.ReadU32(ctx.SP + 16);
        ctx.SP += 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011124(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // 48-byte frame with RA, S1 and S0 at SP+40, +36 and +32. func_800111DC restores from
        // these same slots.
        ctx.SP -= 48;
        mem.WriteU32(ctx.SP + 40, ctx.RA);
        mem.WriteU32(ctx.SP + 36, ctx.S1);
        mem.WriteU32(ctx.SP + 32, ctx.S0);
        ctx.RA = 2147553592;
        // The same remainder by 300 as in func_80010F88_gs is applied to func_800A43B8's result
        // and stored as the halfword at +98. The sub-record's word +24 is cleared.
        MediEvil_game.func_800A43B8(ctx, m);
        ctx.V1 = 458096640;
        ctx.V1 |= 33205;
        long product = (long)(int)ctx.V0 * (long)(int)ctx.V1;
        ctx.LO = (uint)product;
        ctx.HI = (uint)(product >> 32);
        ctx.A1 = 528482304;
        ctx.V1 = (uint)((int)ctx.V0 >> 31);
        ctx.T0 = ctx.HI;
        ctx.A0 = (uint)((int)ctx.T0 >> 5);
        ctx.A0 -= ctx.V1;
        ctx.V1 = ctx.A0 << 2;
        ctx.V1 += ctx.A0;
        ctx.A0 = ctx.V1 << 4;
        ctx.A0 -= ctx.V1;
        ctx.V1 = mem.ReadU32(ctx.A1 + 164);
        ctx.A0 = ctx.A0 << 2;
        ctx.A1 = mem.ReadU32(ctx.V1 + 140);
        ctx.V0 -= ctx.A0;
        mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
        mem.WriteU32(ctx.A1 + 24, 0);
        // Set bit 0 of the halfword at +174 of the object reached through the record's +124
        // pointer and that object's +4 word. S0 keeps the record's +144 pointer for the checks in
        // the first case.
        ctx.V0 = mem.ReadU32(ctx.V1 + 124);
        ctx.A0 = mem.ReadU32(ctx.V0 + 4);
        ctx.V0 = mem.ReadU16(ctx.A0 + 174);
        ctx.S0 = mem.ReadU32(ctx.V1 + 144);
        ctx.V0 |= 1;
        mem.WriteU16(ctx.A0 + 174, (ushort)ctx.V0);
        // The selector is the byte at +92 minus 1, sign-extended from 8 bits, so byte 1 gives
        // index 0 and byte 0 gives -1. The unsigned compare admits indices 0..18 only, that is
        // bytes 1..19, and any other byte runs no case.
        ctx.V0 = mem.ReadU8(ctx.V1 + 92);
        ctx.V0 -= 1;
        ctx.V0 = ctx.V0 << 24;
        ctx.V1 = (uint)((int)ctx.V0 >> 24);
        ctx.V0 = (ctx.V1 < 19 ? 1u : 0u);
        if (ctx.V0 == 0)
        {
            ctx.V0 = 2147549184;
        }
        else
        {
            ctx.V0 = 2147549184;
            ctx.V0 += 248;
            // The index times 4, added to 2147549184+248, reads a code address from a table in
            // memory. Addresses with no body here go to Dispatcher.Call, which returns at once
            // without the frame restore at the end.
            ctx.V1 = ctx.V1 << 2;
            ctx.V1 += ctx.V0;
            ctx.V0 = mem.ReadU32(ctx.V1);
            switch (ctx.V0)
            {
                case 2147553756:
                    {
                        // If the word at 2148466688-4580 is below the stored word at S0
                        // (unsigned), the stored word is zeroed first.
                        ctx.S1 = 2148466688;
                        ctx.V0 = mem.ReadU32(ctx.S1 - 4580);
                        ctx.V1 = mem.ReadU32(ctx.S0);
                        ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
                        if (ctx.V0 == 0)
                        {
                            ctx.V1 = 528482304;
                        }
                        else
                        {
                            ctx.V1 = 528482304;
                            mem.WriteU32(ctx.S0, 0);
                        }
                        // Squared distance between the record's words +36, +40, +44 and the same
                        // words of the object at +1328 of the 2148466688-9412 pointer. Each
                        // difference is also kept at SP+16, +20 and +24. Only the low 32 bits of
                        // each square are summed.
                        ctx.V0 = 2148466688;
                        ctx.A0 = mem.ReadU32(ctx.V0 - 9412);
                        ctx.A1 = mem.ReadU32(ctx.V1 + 164);
                        ctx.V1 = mem.ReadU32(ctx.A0 + 1328);
                        ctx.V0 = mem.ReadU32(ctx.A1 + 36);
                        ctx.V1 = mem.ReadU32(ctx.V1 + 36);
                        ctx.V0 -= ctx.V1;
                        long squareX = (long)(int)ctx.V0 * (long)(int)ctx.V0;
                        ctx.LO = (uint)squareX;
                        ctx.HI = (uint)(squareX >> 32);
                        mem.WriteU32(ctx.SP + 16, ctx.V0);
                        ctx.V1 = mem.ReadU32(ctx.A0 + 1328);
                        ctx.V0 = mem.ReadU32(ctx.A1 + 40);
                        ctx.V1 = mem.ReadU32(ctx.V1 + 40);
                        ctx.A3 = ctx.LO;
                        ctx.V0 -= ctx.V1;
                        long squareY = (long)(int)ctx.V0 * (long)(int)ctx.V0;
                        ctx.LO = (uint)squareY;
                        ctx.HI = (uint)(squareY >> 32);
                        mem.WriteU32(ctx.SP + 20, ctx.V0);
                        ctx.V1 = mem.ReadU32(ctx.A0 + 1328);
                        ctx.V1 = mem.ReadU32(ctx.V1 + 44);
                        ctx.V0 = mem.ReadU32(ctx.A1 + 44);
                        ctx.A2 = ctx.LO;
                        ctx.V0 -= ctx.V1;
                        long squareZ = (long)(int)ctx.V0 * (long)(int)ctx.V0;
                        ctx.LO = (uint)squareZ;
                        ctx.HI = (uint)(squareZ >> 32);
                        // The threshold 65536|36864 is 102400, which is 320 squared. The inner
                        // path runs only when the signed sum exceeds it, and a sum that wraps
                        // negative counts as not greater.
                        ctx.V1 = 65536;
                        ctx.V1 |= 36864;
                        mem.WriteU32(ctx.SP + 24, ctx.V0);
                        ctx.V0 = ctx.A3 + ctx.A2;
                        ctx.T1 = ctx.LO;
                        ctx.V0 = ctx.V0 + ctx.T1;
                        ctx.V1 = ((int)ctx.V1 < (int)ctx.V0 ? 1u : 0u);
                        if (ctx.V1 == 0)
                        {
                            ctx.V0 = 528482304;
                        }
                        else
                        {
                            ctx.V0 = 528482304;
                            ctx.RA = 2147553936;
                            // The inner path needs func_800A43B8's result to have both low bits
                            // clear and the stored word plus 150 to be below the word at S1-4580.
                            // Then func_80046D74(14, 1) runs and the stored word takes that
                            // current value, so another call needs a value more than 150 above it.
                            MediEvil_game.func_800A43B8(ctx, m);
                            ctx.V0 &= 3;
                            if (ctx.V0 != 0)
                            {
                                ctx.V0 = 528482304;
                            }
                            else
                            {
                                ctx.V0 = 528482304;
                                ctx.V0 = mem.ReadU32(ctx.S0);
                                ctx.V1 = mem.ReadU32(ctx.S1 - 4580);
                                ctx.V0 += 150;
                                ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
                                if (ctx.V0 == 0)
                                {
                                    ctx.A0 = 14;
                                }
                                else
                                {
                                    ctx.A0 = 14;
                                    ctx.A1 = 1;
                                    ctx.RA = 2147553980;
                                    MediEvil_game.func_80046D74(ctx, m);
                                    ctx.V0 = mem.ReadU32(ctx.S1 - 4580);
                                    mem.WriteU32(ctx.S0, ctx.V0);
                                }
                                ctx.V0 = 528482304;
                            }
                        }
                        // Every path of this case ends by setting +98 to 30.
                        ctx.V1 = mem.ReadU32(ctx.V0 + 164);
                        ctx.V0 = 30;
                        mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
                        break;
                    }
                case 2147553992:
                    // Only resets +98 to 30.
                    ctx.V0 = 528482304;
                    ctx.V1 = mem.ReadU32(ctx.V0 + 164);
                    ctx.V0 = 30;
                    mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
                    break;
                case 2147554012:
                    // Set 16 in +80 and 32768 in +84, and clear bits 2 and 3 of +52. Then call
                    // func_80048548 with the byte at +66 of the +8 object and 1, func_8004B54C(1,
                    // 2148466688-10560, 3), and func_8004C4EC(record, 1).
                    ctx.S0 = 528482304;
                    ctx.A0 = mem.ReadU32(ctx.S0 + 164);
                    ctx.V0 = mem.ReadU32(ctx.A0 + 80);
                    ctx.V1 = mem.ReadU8(ctx.A0 + 52);
                    ctx.V0 |= 16;
                    mem.WriteU32(ctx.A0 + 80, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.A0 + 84);
                    ctx.V1 &= 243;
                    mem.WriteU8(ctx.A0 + 52, (byte)ctx.V1);
                    ctx.V1 = mem.ReadU32(ctx.S0 + 164);
                    ctx.V0 |= 32768;
                    mem.WriteU32(ctx.A0 + 84, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.V1 + 8);
                    ctx.A0 = mem.ReadU8(ctx.V0 + 66);
                    ctx.A1 = 1;
                    ctx.RA = 2147554084;
                    MediEvil_game.func_80048548(ctx, m);
                    ctx.A0 = 1;
                    ctx.A1 = 2148466688;
                    ctx.A1 -= 10560;
                    ctx.A2 = 3;
                    ctx.RA = 2147554104;
                    MediEvil_game.func_8004B54C(ctx, m);
                    ctx.A0 = mem.ReadU32(ctx.S0 + 164);
                    ctx.A1 = 1;
                    ctx.RA = 2147554116;
                    MediEvil_game.func_8004C4EC(ctx, m);
                    ctx.A0 = mem.ReadU32(ctx.S0 + 164);
                    // If the signed byte at +92 is not 19: add the halfword at +30 of the +8
                    // object to the word at 2148466688-5844+80, call func_800949A8 and
                    // func_80075E30(4), and set bit 5 of the +76 word. If it is 19, the mask
                    // 4294967263 clears that bit.
                    ctx.V1 = (uint)(sbyte)mem.ReadU8(ctx.A0 + 92);
                    ctx.V0 = 19;
                    if (ctx.V1 != ctx.V0)
                    {
                        ctx.V1 = 2148466688;
                        ctx.V1 -= 5844;
                        ctx.V0 = mem.ReadU32(ctx.A0 + 8);
                        ctx.A0 = mem.ReadU32(ctx.V1 + 80);
                        ctx.V0 = mem.ReadU16(ctx.V0 + 30);
                        ctx.V0 = ctx.A0 + ctx.V0;
                        mem.WriteU32(ctx.V1 + 80, ctx.V0);
                        ctx.RA = 2147554192;
                        MediEvil_game.func_800949A8(ctx, m);
                        ctx.A0 = 4;
                        ctx.RA = 2147554200;
                        MediEvil_game.func_80075E30(ctx, m);
                        ctx.V1 = mem.ReadU32(ctx.S0 + 164);
                        ctx.V0 = mem.ReadU32(ctx.V1 + 76);
                        ctx.V0 |= 32;
                        mem.WriteU32(ctx.V1 + 76, ctx.V0);
                    }
                    else
                    {
                        ctx.V1 = 2148466688;
                        ctx.V0 = mem.ReadU32(ctx.A0 + 76);
                        ctx.V1 = 4294967263;
                        ctx.V0 &= ctx.V1;
                        mem.WriteU32(ctx.A0 + 76, ctx.V0);
                    }
                    break;
                case 2147554228:
                    // func_80047064(1), then clear the byte at +92 of the object at the record's
                    // +116 pointer.
                    ctx.A0 = 1;
                    ctx.RA = 2147554236;
                    MediEvil_game.func_80047064(ctx, m);
                    ctx.V0 = 528482304;
                    ctx.V0 = mem.ReadU32(ctx.V0 + 164);
                    ctx.V0 = mem.ReadU32(ctx.V0 + 116);
                    mem.WriteU8(ctx.V0 + 92, (byte)0);
                    break;
                case 2147554260:
                    ctx.A0 = 528482304;
                    ctx.V0 = mem.ReadU32(ctx.A0 + 164);
                    ctx.V0 = mem.ReadU32(ctx.V0 + 116);
                    // Clears that same byte. Then +98 becomes 210 if the word at S0+4 is 1 and 13
                    // otherwise, and that word is zeroed only after the test.
                    mem.WriteU8(ctx.V0 + 92, (byte)0);
                    ctx.V1 = mem.ReadU32(ctx.S0 + 4);
                    ctx.V0 = 1;
                    if (ctx.V1 == ctx.V0)
                    {
                        ctx.V1 = mem.ReadU32(ctx.A0 + 164);
                        ctx.V0 = 210;
                    }
                    else
                    {
                        ctx.V1 = mem.ReadU32(ctx.A0 + 164);
                        ctx.V0 = 13;
                    }
                    mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
                    ctx.A2 = 65536;
                    ctx.A1 = 528482304;
                    ctx.A0 = mem.ReadU32(ctx.A1 + 164);
                    ctx.A2 |= 32776;
                    mem.WriteU32(ctx.S0 + 4, 0);
                    // The same +80/+84/+52 changes as func_80010F88_gs, then the halfword at +36
                    // of the +8 object is copied to the record's +90 halfword.
                    ctx.V0 = mem.ReadU32(ctx.A0 + 80);
                    ctx.V1 = mem.ReadU8(ctx.A0 + 52);
                    ctx.V0 |= 2288;
                    mem.WriteU32(ctx.A0 + 80, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.A0 + 84);
                    ctx.V1 &= 243;
                    mem.WriteU8(ctx.A0 + 52, (byte)ctx.V1);
                    ctx.V1 = mem.ReadU32(ctx.A1 + 164);
                    ctx.V0 |= ctx.A2;
                    mem.WriteU32(ctx.A0 + 84, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.V1 + 8);
                    ctx.V0 = mem.ReadU16(ctx.V0 + 36);
                    mem.WriteU16(ctx.V1 + 90, (ushort)ctx.V0);
                    break;
                case 2147554384:
                    // Same bit changes as the case that calls func_80048548, plus the +36 to +90
                    // copy, with no calls.
                    ctx.A1 = 528482304;
                    ctx.A0 = mem.ReadU32(ctx.A1 + 164);
                    ctx.V0 = mem.ReadU32(ctx.A0 + 80);
                    ctx.V1 = mem.ReadU8(ctx.A0 + 52);
                    ctx.V0 |= 16;
                    mem.WriteU32(ctx.A0 + 80, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.A0 + 84);
                    ctx.V1 &= 243;
                    mem.WriteU8(ctx.A0 + 52, (byte)ctx.V1);
                    ctx.V1 = mem.ReadU32(ctx.A1 + 164);
                    ctx.V0 |= 32768;
                    mem.WriteU32(ctx.A0 + 84, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.V1 + 8);
                    ctx.V0 = mem.ReadU16(ctx.V0 + 36);
                    mem.WriteU16(ctx.V1 + 90, (ushort)ctx.V0);
                    break;
                case 2147554456:
                    // Inverse of func_80010F88_gs's flag changes: 4294965007 clears the 2288 bits
                    // of +80, 4294836224|32759 clears the 98312 bits of +84, and OR 12 sets bits 2
                    // and 3 of +52.
                    ctx.A1 = 4294836224;
                    ctx.V0 = 528482304;
                    ctx.A0 = mem.ReadU32(ctx.V0 + 164);
                    ctx.A1 |= 32759;
                    ctx.V0 = mem.ReadU32(ctx.A0 + 80);
                    ctx.V1 = 4294965007;
                    ctx.V0 &= ctx.V1;
                    mem.WriteU32(ctx.A0 + 80, ctx.V0);
                    ctx.V0 = mem.ReadU32(ctx.A0 + 84);
                    ctx.V1 = mem.ReadU8(ctx.A0 + 52);
                    ctx.V0 &= ctx.A1;
                    ctx.V1 |= 12;
                    mem.WriteU32(ctx.A0 + 84, ctx.V0);
                    mem.WriteU8(ctx.A0 + 52, (byte)ctx.V1);
                    break;
                case 2147554512:
                    // Does nothing and goes straight to the frame restore.
                    break;
                default:
                    Dispatcher.Call(ctx, m, ctx.V0);
                    return;
            }
        }
        // Restore RA, S1 and S0, then release the 48-byte frame.
        ctx.RA = mem.ReadU32(ctx.SP + 40);
        ctx.S1 = mem.ReadU32(ctx.SP + 36);
        ctx.S0 = mem.ReadU32(ctx.SP + 32);
        ctx.SP += 48;
    }

    /// <summary>
    /// Runs func_80011124's first case on its own. It needs S0 pointing at the stored word from the
    /// record's +144 pointer, and the 48-byte frame already on the stack, which it restores and
    /// releases on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800111DC(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        ctx.S1 = 2148466688;
        ctx.V0 = mem.ReadU32(ctx.S1 - 4580);
        ctx.V1 = mem.ReadU32(ctx.S0);
        ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
        if (ctx.V0 == 0)
        {
            ctx.V1 = 528482304;
        }
        else
        {
            ctx.V1 = 528482304;
            mem.WriteU32(ctx.S0, 0);
        }
        ctx.V0 = 2148466688;
        ctx.A0 = mem.ReadU32(ctx.V0 - 9412);
        ctx.A1 = mem.ReadU32(ctx.V1 + 164);
        ctx.V1 = mem.ReadU32(ctx.A0 + 1328);
        ctx.V0 = mem.ReadU32(ctx.A1 + 36);
        ctx.V1 = mem.ReadU32(ctx.V1 + 36);
        ctx.V0 -= ctx.V1;
        long squareX = (long)(int)ctx.V0 * (long)(int)ctx.V0;
        ctx.LO = (uint)squareX;
        ctx.HI = (uint)(squareX >> 32);
        mem.WriteU32(ctx.SP + 16, ctx.V0);
        ctx.V1 = mem.ReadU32(ctx.A0 + 1328);
        ctx.V0 = mem.ReadU32(ctx.A1 + 40);
        ctx.V1 = mem.ReadU32(ctx.V1 + 40);
        ctx.A3 = ctx.LO;
        ctx.V0 -= ctx.V1;
        long squareY = (long)(int)ctx.V0 * (long)(int)ctx.V0;
        ctx.LO = (uint)squareY;
        ctx.HI = (uint)(squareY >> 32);
        mem.WriteU32(ctx.SP + 20, ctx.V0);
        ctx.V1 = mem.ReadU32(ctx.A0 + 1328);
        ctx.V1 = mem.ReadU32(ctx.V1 + 44);
        ctx.V0 = mem.ReadU32(ctx.A1 + 44);
        ctx.A2 = ctx.LO;
        ctx.V0 -= ctx.V1;
        long squareZ = (long)(int)ctx.V0 * (long)(int)ctx.V0;
        ctx.LO = (uint)squareZ;
        ctx.HI = (uint)(squareZ >> 32);
        ctx.V1 = 65536;
        ctx.V1 |= 36864;
        mem.WriteU32(ctx.SP + 24, ctx.V0);
        ctx.V0 = ctx.A3 + ctx.A2;
        ctx.T1 = ctx.LO;
        ctx.V0 = ctx.V0 + ctx.T1;
        // The same 102400 (320 squared) threshold decides whether func_800A43B8 and the
        // stored-word check run.
        ctx.V1 = ((int)ctx.V1 < (int)ctx.V0 ? 1u : 0u);
        if (ctx.V1 == 0)
        {
            ctx.V0 = 528482304;
        }
        else
        {
            ctx.V0 = 528482304;
            ctx.RA = 2147553936;
            MediEvil_game.func_800A43B8(ctx, m);
            ctx.V0 &= 3;
            if (ctx.V0 != 0)
            {
                ctx.V0 = 528482304;
            }
            else
            {
                ctx.V0 = 528482304;
                ctx.V0 = mem.ReadU32(ctx.S0);
                ctx.V1 = mem.ReadU32(ctx.S1 - 4580);
                ctx.V0 += 150;
                ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
                if (ctx.V0 == 0)
                {
                    ctx.A0 = 14;
                }
                else
                {
                    ctx.A0 = 14;
                    ctx.A1 = 1;
                    ctx.RA = 2147553980;
                    MediEvil_game.func_80046D74(ctx, m);
                    ctx.V0 = mem.ReadU32(ctx.S1 - 4580);
                    mem.WriteU32(ctx.S0, ctx.V0);
                }
                ctx.V0 = 528482304;
            }
        }
        // Set +98 to 30, then restore RA, S1 and S0 from the frame.
        ctx.V1 = mem.ReadU32(ctx.V0 + 164);
        ctx.V0 = 30;
        mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
        ctx.RA = mem.ReadU32(ctx.SP + 40);
        ctx.S1 = mem.ReadU32(ctx.SP + 36);
        ctx.S0 = mem.ReadU32(ctx.SP + 32);
        ctx.SP += 48;
    }

    /// <summary>
    /// Continues that case from the z square. It needs V0 holding the z difference, A3 and A2 the x
    /// and y squares, and S0 and S1 as the case sets them. After writing 30 to +98 it passes the
    /// empty case's address to Dispatcher.Call instead of restoring the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_gs(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        long squareZ = (long)(int)ctx.V0 * (long)(int)ctx.V0;
        ctx.LO = (uint)squareZ;
        ctx.HI = (uint)(squareZ >> 32);
        ctx.V1 = 65536;
        ctx.V1 |= 36864;
        mem.WriteU32(ctx.SP + 24, ctx.V0);
        ctx.V0 = ctx.A3 + ctx.A2;
        ctx.T1 = ctx.LO;
        ctx.V0 = ctx.V0 + ctx.T1;
        ctx.V1 = ((int)ctx.V1 < (int)ctx.V0 ? 1u : 0u);
        if (ctx.V1 == 0)
        {
            ctx.V0 = 528482304;
        }
        else
        {
            ctx.V0 = 528482304;
            ctx.RA = 2147553936;
            MediEvil_game.func_800A43B8(ctx, m);
            ctx.V0 &= 3;
            if (ctx.V0 != 0)
            {
                ctx.V0 = 528482304;
            }
            else
            {
                ctx.V0 = 528482304;
                ctx.V0 = mem.ReadU32(ctx.S0);
                ctx.V1 = mem.ReadU32(ctx.S1 - 4580);
                ctx.V0 += 150;
                ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
                if (ctx.V0 == 0)
                {
                    ctx.A0 = 14;
                }
                else
                {
                    ctx.A0 = 14;
                    ctx.A1 = 1;
                    ctx.RA = 2147553980;
                    MediEvil_game.func_80046D74(ctx, m);
                    ctx.V0 = mem.ReadU32(ctx.S1 - 4580);
                    mem.WriteU32(ctx.S0, ctx.V0);
                }
                ctx.V0 = 528482304;
            }
        }
        ctx.V1 = mem.ReadU32(ctx.V0 + 164);
        ctx.V0 = 30;
        mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
        Dispatcher.Call(ctx, m, 2147554512);
    }

    /// <summary>
    /// Starts at the stored-word test and needs S0 and S1 as that case sets them. The initial V0
    /// load is overwritten at once. Like func_80011260_gs, it ends by passing the empty case's
    /// address 2147554512 to Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_gs(CpuContext ctx, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        ctx.V0 = 528482304;
        ctx.V0 = mem.ReadU32(ctx.S0);
        ctx.V1 = mem.ReadU32(ctx.S1 - 4580);
        ctx.V0 += 150;
        // A call to func_80046D74(14, 1) and a refresh of the stored word happen only when the
        // stored word plus 150 is below the word at S1-4580.
        ctx.V0 = (ctx.V0 < ctx.V1 ? 1u : 0u);
        if (ctx.V0 == 0)
        {
            ctx.A0 = 14;
        }
        else
        {
            ctx.A0 = 14;
            ctx.A1 = 1;
            ctx.RA = 2147553980;
            MediEvil_game.func_80046D74(ctx, m);
            ctx.V0 = mem.ReadU32(ctx.S1 - 4580);
            mem.WriteU32(ctx.S0, ctx.V0);
        }
        ctx.V0 = 528482304;
        ctx.V1 = mem.ReadU32(ctx.V0 + 164);
        ctx.V0 = 30;
        mem.WriteU16(ctx.V1 + 98, (ushort)ctx.V0);
        Dispatcher.Call(ctx, m, 2147554512);
    }
}
