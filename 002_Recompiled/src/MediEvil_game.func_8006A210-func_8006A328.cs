/*
 * Three entry routines each run a short setup step on the object whose pointer is stored at
 * GP+1384, then fall into one identical tail. The setups differ. func_8006A210 stores 42, calls
 * helpers and sets the 16-bit state at +1696 to 6. func_8006A24C handles a one-shot trigger and
 * splits a stored amount. func_8006A328 forces state 8 when a bit is set. The tail compares that
 * state with S4, ticks down the countdown at +1684 while keeping an effect object in the slot at
 * S5+1476 up to date, then rewrites several flag words. Unless it hands off to func_80069D04, the
 * tail restores S0–S7 and RA from a 64-byte stack frame and releases it, so that frame must
 * already be in place on entry.
 */
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Entry whose setup writes halfword 42 to GP+1548, calls func_80076C4C with A0 = 0, sets the
    /// state halfword to 6 and calls func_80066E28 before running the shared tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006A210(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation throws InvalidCastException here.
        var mem = (PSMemory)m;
        c.V0 = 42u;
        mem.WriteU16(c.GP + 1548u, (ushort)c.V0);
        c.A0 = 0u;
        // RA is set before each call, matching the register a callee reads as its return address.
        c.RA = 2147918368u;
        func_80076C4C(c, m);
        c.A0 = 106u;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        // V1 holds the object pointer read from GP+1384; its halfword at +1696 is the state the
        // tail later compares with S4.
        c.V1 = mem.ReadU32(c.GP + 1384u);
        c.V0 = 6u;
        mem.WriteU16(c.V1 + 1696u, (ushort)c.V0);
        // The fifth argument goes on the stack at SP+16, here zero, alongside A0 = 106 and A1–A3 =
        // 0.
        var argSlot = c.SP + 16u;
        mem.WriteU32(argSlot, 0u);
        c.RA = 2147918404u;
        func_80066E28(c, m);
        // The state is re-read after the call rather than assumed to be 6, so any change made
        // during the call is seen.
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU16(c.V0 + 1696u);
        // The tail proceeds when the state equals S4, or when S4 is 8 whatever the state.
        // Otherwise control passes to func_80069D04 and this method returns at once, skipping the
        // rest, including the register restore.
        var isCurrentState = c.S4 == c.V0;
        c.V0 = 8u;
        if (isCurrentState)
        {
        }
        else
        {
            c.V0 = 8u;
            var isOtherState = c.S4 != c.V0;
            if (isOtherState)
            {
                func_80069D04(c, m);
                return;
            }
        }
        // A0 keeps the object pointer for the limit check below when the branch that reloads it is
        // skipped.
        c.A0 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.A0 + 1684u);
        // The countdown at +1684 is read as signed. At zero or below it is only decremented in V0,
        // never stored, so memory keeps its value. A positive value is decremented and written
        // back. Example: 3 becomes 2 and keeps the effect going; 1 becomes 0 and ends it.
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V0 - 1u;
        }
        else
        {
            c.V0 = c.V0 - 1u;
            if ((int)c.V0 <= 0)
            {
                // Reaching zero ends the effect: bit 8192 (0x2000) of the flags at +1652 is
                // cleared, as mask 4294959103 is every bit except 8192.
                var counterAddress = c.A0 + 1684u;
                mem.WriteU32(counterAddress, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 1652u);
                c.V1 = 4294959103u;
                c.V0 = c.V0 & c.V1;
                var flagsAddress = c.A0 + 1652u;
                mem.WriteU32(flagsAddress, c.V0);
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                // If the slot at S5+1476 holds an effect object, bit 8 is set and bit 0 cleared in
                // its word at +28. The slot is then zeroed so later passes see no effect.
                var effectActive = c.V1 != 0u;
                if (effectActive)
                {
                    c.V0 = mem.ReadU32(c.V1 + 28u);
                    c.V0 = c.V0 | 8u;
                    var effectFlagsAddress = c.V1 + 28u;
                    mem.WriteU32(effectFlagsAddress, c.V0);
                    c.A0 = mem.ReadU32(c.S5 + 1476u);
                    c.V0 = mem.ReadU32(c.A0 + 28u);
                    c.V1 = 4294967294u;
                    c.V0 = c.V0 & c.V1;
                    var ownerFlagsAddress = c.A0 + 28u;
                    mem.WriteU32(ownerFlagsAddress, c.V0);
                    var effectSlotAddress = c.S5 + 1476u;
                    mem.WriteU32(effectSlotAddress, 0u);
                }
            }
            else
            {
                var counterAddress = c.A0 + 1684u;
                mem.WriteU32(counterAddress, c.V0);
                // While still counting, bit 8192 of the word at +1648 gates creation: a new effect
                // is made only when that bit is clear and the slot is empty.
                c.V0 = mem.ReadU32(c.A0 + 1648u);
                c.V0 = c.V0 & 8192u;
                var flagClear = c.V0 == 0u;
                if (flagClear)
                {
                    c.V0 = mem.ReadU32(c.S5 + 1476u);
                    var hasEffect = c.V0 != 0u;
                    if (hasEffect)
                    {
                        c.A0 = 2148401152u;
                    }
                    else
                    {
                        // func_8002BF28 receives three addresses built from fixed bases minus
                        // offsets. Its V0 result is stored in the slot at S5+1476 before
                        // func_80080180 is called with A0 = 655362 (655360 | 2).
                        c.A0 = 2148401152u;
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 - 9132u;
                        c.A2 = 2148466688u;
                        c.A2 = c.A2 - 9124u;
                        c.A0 = c.A0 - 14940u;
                        c.RA = 2147918852u;
                        func_8002BF28(c, m);
                        c.A0 = 655360u;
                        c.A0 = c.A0 | 2u;
                        var effectSlot = c.S5 + 1476u;
                        mem.WriteU32(effectSlot, c.V0);
                        c.RA = 2147918868u;
                        func_80080180(c, m);
                        // func_80066E28 is then called with A0 = 99, A1–A3 = 0 and a zero stack
                        // argument, in the same form as the earlier call with 106.
                        c.A0 = 99u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        var extraArgSlot = c.SP + 16u;
                        mem.WriteU32(extraArgSlot, 0u);
                        c.RA = 2147918892u;
                        func_80066E28(c, m);
                    }
                }
                // A1 is the pointer read from fixed address 528482304 + 164. Halfwords at its +36,
                // +40 and +44, and at S5+300, +304 and +308, are copied into six GP-relative
                // halfwords. Only the low 16 bits of each source are kept.
                c.A1 = 528482304u;
                c.A1 = mem.ReadU32(c.A1 + 164u);
                c.V1 = mem.ReadU32(c.GP + 1384u);
                c.V0 = mem.ReadU16(c.A1 + 36u);
                mem.WriteU16(c.GP + 1664u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A1 + 40u);
                mem.WriteU16(c.GP + 1666u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A1 + 44u);
                mem.WriteU16(c.GP + 1668u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 300u);
                mem.WriteU16(c.GP + 1672u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 304u);
                mem.WriteU16(c.GP + 1674u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 308u);
                c.A0 = 2290614272u;
                mem.WriteU16(c.GP + 1676u, (ushort)c.V0);
                // The countdown is re-read from memory, so V0 here is the already decremented
                // value stored above.
                c.V0 = mem.ReadU32(c.V1 + 1684u);
                // A0 becomes 0x88888889. The signed multiply-high, the add of V0, the shift by 4
                // and the sign-bit subtract divide V0 by 30, truncating toward zero. Example:
                // countdown 60 gives V0 = 3932160, and A0 = 131072. Counts above 32767 overflow
                // the shift into the sign bit.
                c.A0 = c.A0 | 34953u;
                c.V0 = c.V0 << 16;
                var product = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.HI;
                c.V1 = c.T2 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 4);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.V1 - c.V0;
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                // The quotient shifted right by 7 is stored as a halfword at +8 of the effect
                // object; with countdown 60 that is 131072 >> 7 = 1024.
                c.V0 = (uint)((int)c.A0 >> 7);
                mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                // The quotient plus 65536 goes to +108 of the object whose pointer sits at +128 of
                // the A1 block; countdown 60 writes 196608.
                c.V0 = 65536u;
                c.V1 = mem.ReadU32(c.A1 + 128u);
                c.V0 = c.A0 + c.V0;
                var targetAddress = c.V1 + 108u;
                mem.WriteU32(targetAddress, c.V0);
            }
            // A0 is reloaded because the calls and arithmetic above reused it.
            c.A0 = mem.ReadU32(c.GP + 1384u);
        }
        // The word at +1628 is compared signed against 65536. func_8006CD00 is called only when
        // that word is strictly above 65536 and none of bits 17–24 (mask 33423360 = 0x01FE0000)
        // are set in the flags at +1652.
        c.V1 = mem.ReadU32(c.A0 + 1628u);
        c.V0 = 65536u;
        var isAboveLimit = (int)c.V0 < (int)c.V1;
        c.V0 = 0u;
        if (isAboveLimit)
        {
            c.V0 = 1u;
        }
        var isWithinLimit = c.V0 == 0u;
        c.V1 = 33423360u;
        if (isWithinLimit)
        {
        }
        else
        {
            c.V1 = 33423360u;
            c.V0 = mem.ReadU32(c.A0 + 1652u);
            c.V0 = c.V0 & c.V1;
            var noneBlocked = c.V0 == 0u;
            if (noneBlocked)
            {
                c.RA = 2147919176u;
                func_8006CD00(c, m);
            }
        }
        // Bit 512 of the word at 2148466688 − 4580 + 8 is cleared only when the word at +1660 is
        // zero and bit 1048576 is clear in the word at +80 of the object pointed to by +1328. In
        // every other case it is set.
        c.V1 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.V1 + 1660u);
        var clearFlag = false;
        if (c.V0 == 0u)
        {
            c.V0 = mem.ReadU32(c.V1 + 1328u);
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.V1 = 1048576u;
            c.V0 = c.V0 & c.V1;
            clearFlag = c.V0 == 0u;
            c.V0 = 2148466688u;
        }
        if (clearFlag)
        {
            c.V0 = c.V0 - 4580u;
            c.V1 = mem.ReadU32(c.V0 + 8u);
            // 4294966783 is every bit except 512.
            c.A0 = 4294966783u;
            c.V1 = c.V1 & c.A0;
            var modeFlagsAddress = c.V0 + 8u;
            mem.WriteU32(modeFlagsAddress, c.V1);
        }
        else
        {
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 4580u;
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 512u;
            var modeFlagsAddress = c.V1 + 8u;
            mem.WriteU32(modeFlagsAddress, c.V0);
        }
        // Mask 4227792896 | 65535 = 0xFBFFFFFF clears bit 0x04000000 of the flags at +1652 on
        // every pass that reaches here.
        c.A0 = mem.ReadU32(c.GP + 1384u);
        c.V1 = 4227792896u;
        c.V0 = mem.ReadU32(c.A0 + 1652u);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        var statusAddress = c.A0 + 1652u;
        mem.WriteU32(statusAddress, c.V0);
        // Restores RA and S0–S7 from SP+24 through SP+56 and pops the 64-byte frame. The frame is
        // not allocated in this method, so callers must arrive with it set up.
        c.RA = mem.ReadU32(c.SP + 56u);
        c.S7 = mem.ReadU32(c.SP + 52u);
        c.S6 = mem.ReadU32(c.SP + 48u);
        c.S5 = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// Entry that first checks a trigger halfword at GP+1576, read sign-extended. When it equals 42
    /// it is reset to 0xFFFF, so the block runs again only after 42 is stored anew. The block then
    /// splits a stored amount, makes several calls and sets the state to 7. Any other trigger value
    /// goes straight to the shared tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006A24C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = (uint)(short)mem.ReadU16(c.GP + 1576u);
        c.V0 = 42u;
        var notTriggered = c.V1 != c.V0;
        c.A0 = 80u;
        if (notTriggered)
        {
        }
        else
        {
            c.A0 = 80u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.V0 = uint.MaxValue;
            var triggerAddress = c.GP + 1576u;
            mem.WriteU16(triggerAddress, (ushort)c.V0);
            var argSlot = c.SP + 16u;
            mem.WriteU32(argSlot, 0u);
            c.RA = 2147918456u;
            func_80066E28(c, m);
            // Bit 128 of the word at S6+44 picks how the amount is handled. When set, 300 is
            // written into word +0 of the GP+1384 object. When clear, at most 300 is moved from
            // word +4 to word +0.
            c.V0 = mem.ReadU32(c.S6 + 44u);
            c.V0 = c.V0 & 128u;
            var flagSet = c.V0 != 0u;
            c.V0 = 300u;
            if (flagSet)
            {
                c.V1 = mem.ReadU32(c.GP + 1384u);
                var baseAddress = c.V1 + 0u;
                mem.WriteU32(baseAddress, c.V0);
            }
            else
            {
                c.V0 = 300u;
                c.A1 = mem.ReadU32(c.GP + 1384u);
                c.V1 = mem.ReadU32(c.A1 + 4u);
                // This is a signed minimum: a V1 below 301 is taken whole, otherwise 300. Example:
                // +4 = 450 stores 300 at +0 and leaves 150; +4 = 120 stores 120 and leaves 0.
                c.V0 = (uint)((int)c.V1 < 301 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = 300u;
                }
                else
                {
                    c.A0 = 300u;
                    c.A0 = c.V1;
                }
                c.V0 = c.V1 - c.A0;
                var remainingAddress = c.A1 + 4u;
                mem.WriteU32(remainingAddress, c.V0);
                var takenAddress = c.A1 + 0u;
                mem.WriteU32(takenAddress, c.A0);
            }
            // func_80075E30 runs with A0 = 2 between the two reads of bit 128, so the second read
            // sees any change the call made.
            c.A0 = 2u;
            c.RA = 2147918544u;
            func_80075E30(c, m);
            c.V0 = mem.ReadU32(c.S6 + 44u);
            c.V0 = c.V0 & 128u;
            var flagStillSet = c.V0 != 0u;
            c.V0 = 1u;
            if (flagStillSet)
            {
            }
            else
            {
                // With bit 128 clear, halfword 1 goes to +88 of the block pointed to from
                // 528482304 + 164.
                c.V0 = 1u;
                c.V1 = 528482304u;
                c.V1 = mem.ReadU32(c.V1 + 164u);
                var modeAddress = c.V1 + 88u;
                mem.WriteU16(modeAddress, (ushort)c.V0);
            }
            // func_8006A77C is called with A0 = 18. Then bit 1048576 of that block's word at +84
            // is cleared (mask 0xFFEFFFFF) and the state halfword is set to 7.
            c.A0 = 18u;
            c.RA = 2147918588u;
            func_8006A77C(c, m);
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.V1 = 4293853184u;
            c.V0 = mem.ReadU32(c.A0 + 84u);
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 & c.V1;
            var pointerAddress = c.GP + 1384u;
            c.V1 = mem.ReadU32(pointerAddress);
            var playerFlagsAddress = c.A0 + 84u;
            mem.WriteU32(playerFlagsAddress, c.V0);
            c.V0 = 7u;
            var stateAddress = c.V1 + 1696u;
            mem.WriteU16(stateAddress, (ushort)c.V0);
        }
        // When the trigger block ran, the state is 7 here, so the tail continues only if S4 is 7
        // or 8.
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU16(c.V0 + 1696u);
        var isCurrentState = c.S4 == c.V0;
        c.V0 = 8u;
        if (isCurrentState)
        {
        }
        else
        {
            c.V0 = 8u;
            var isOtherState = c.S4 != c.V0;
            if (isOtherState)
            {
                func_80069D04(c, m);
                return;
            }
        }
        c.A0 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.A0 + 1684u);
        // Example: countdown 2 drops to 1 and is stored, and the effect is kept or created; a pass
        // starting at 1 stores 0 and ends it.
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V0 - 1u;
        }
        else
        {
            c.V0 = c.V0 - 1u;
            if ((int)c.V0 <= 0)
            {
                var counterAddress = c.A0 + 1684u;
                mem.WriteU32(counterAddress, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 1652u);
                c.V1 = 4294959103u;
                c.V0 = c.V0 & c.V1;
                var flagsAddress = c.A0 + 1652u;
                mem.WriteU32(flagsAddress, c.V0);
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                var effectActive = c.V1 != 0u;
                if (effectActive)
                {
                    c.V0 = mem.ReadU32(c.V1 + 28u);
                    c.V0 = c.V0 | 8u;
                    var effectFlagsAddress = c.V1 + 28u;
                    mem.WriteU32(effectFlagsAddress, c.V0);
                    c.A0 = mem.ReadU32(c.S5 + 1476u);
                    c.V0 = mem.ReadU32(c.A0 + 28u);
                    c.V1 = 4294967294u;
                    c.V0 = c.V0 & c.V1;
                    var ownerFlagsAddress = c.A0 + 28u;
                    mem.WriteU32(ownerFlagsAddress, c.V0);
                    var effectSlotAddress = c.S5 + 1476u;
                    mem.WriteU32(effectSlotAddress, 0u);
                }
            }
            else
            {
                var counterAddress = c.A0 + 1684u;
                mem.WriteU32(counterAddress, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 1648u);
                c.V0 = c.V0 & 8192u;
                var flagClear = c.V0 == 0u;
                // If bit 8192 at +1648 is set, no effect is created here even when the slot is
                // empty.
                if (flagClear)
                {
                    c.V0 = mem.ReadU32(c.S5 + 1476u);
                    var hasEffect = c.V0 != 0u;
                    if (hasEffect)
                    {
                        c.A0 = 2148401152u;
                    }
                    else
                    {
                        c.A0 = 2148401152u;
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 - 9132u;
                        c.A2 = 2148466688u;
                        c.A2 = c.A2 - 9124u;
                        c.A0 = c.A0 - 14940u;
                        c.RA = 2147918852u;
                        func_8002BF28(c, m);
                        c.A0 = 655360u;
                        c.A0 = c.A0 | 2u;
                        var effectSlot = c.S5 + 1476u;
                        mem.WriteU32(effectSlot, c.V0);
                        c.RA = 2147918868u;
                        func_80080180(c, m);
                        c.A0 = 99u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        var extraArgSlot = c.SP + 16u;
                        mem.WriteU32(extraArgSlot, 0u);
                        c.RA = 2147918892u;
                        func_80066E28(c, m);
                    }
                }
                c.A1 = 528482304u;
                c.A1 = mem.ReadU32(c.A1 + 164u);
                c.V1 = mem.ReadU32(c.GP + 1384u);
                c.V0 = mem.ReadU16(c.A1 + 36u);
                mem.WriteU16(c.GP + 1664u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A1 + 40u);
                mem.WriteU16(c.GP + 1666u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A1 + 44u);
                mem.WriteU16(c.GP + 1668u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 300u);
                mem.WriteU16(c.GP + 1672u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 304u);
                mem.WriteU16(c.GP + 1674u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 308u);
                c.A0 = 2290614272u;
                mem.WriteU16(c.GP + 1676u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.V1 + 1684u);
                c.A0 = c.A0 | 34953u;
                c.V0 = c.V0 << 16;
                // Example: countdown 15 gives V0 = 983040, quotient 32768, halfword 256 at effect
                // +8 and 98304 at the target.
                var product = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.HI;
                c.V1 = c.T2 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 4);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.V1 - c.V0;
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                c.V0 = (uint)((int)c.A0 >> 7);
                mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                c.V0 = 65536u;
                c.V1 = mem.ReadU32(c.A1 + 128u);
                c.V0 = c.A0 + c.V0;
                var targetAddress = c.V1 + 108u;
                mem.WriteU32(targetAddress, c.V0);
            }
            c.A0 = mem.ReadU32(c.GP + 1384u);
        }
        c.V1 = mem.ReadU32(c.A0 + 1628u);
        c.V0 = 65536u;
        // Example: +1628 = 65536 is not above the limit, so func_8006CD00 is skipped; 65537 passes
        // if flag bits 17–24 are clear.
        var isAboveLimit = (int)c.V0 < (int)c.V1;
        c.V0 = 0u;
        if (isAboveLimit)
        {
            c.V0 = 1u;
        }
        var isWithinLimit = c.V0 == 0u;
        c.V1 = 33423360u;
        if (isWithinLimit)
        {
        }
        else
        {
            c.V1 = 33423360u;
            c.V0 = mem.ReadU32(c.A0 + 1652u);
            c.V0 = c.V0 & c.V1;
            var noneBlocked = c.V0 == 0u;
            if (noneBlocked)
            {
                c.RA = 2147919176u;
                func_8006CD00(c, m);
            }
        }
        c.V1 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.V1 + 1660u);
        var clearFlag = false;
        if (c.V0 == 0u)
        {
            c.V0 = mem.ReadU32(c.V1 + 1328u);
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.V1 = 1048576u;
            c.V0 = c.V0 & c.V1;
            // clearFlag stays false when +1660 is nonzero, which sends control to the branch that
            // sets bit 512.
            clearFlag = c.V0 == 0u;
            c.V0 = 2148466688u;
        }
        if (clearFlag)
        {
            c.V0 = c.V0 - 4580u;
            c.V1 = mem.ReadU32(c.V0 + 8u);
            c.A0 = 4294966783u;
            c.V1 = c.V1 & c.A0;
            var modeFlagsAddress = c.V0 + 8u;
            mem.WriteU32(modeFlagsAddress, c.V1);
        }
        else
        {
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 4580u;
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 512u;
            var modeFlagsAddress = c.V1 + 8u;
            mem.WriteU32(modeFlagsAddress, c.V0);
        }
        // Runs on every path that reaches the end, even when the countdown was already at zero.
        c.A0 = mem.ReadU32(c.GP + 1384u);
        c.V1 = 4227792896u;
        c.V0 = mem.ReadU32(c.A0 + 1652u);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        var statusAddress = c.A0 + 1652u;
        mem.WriteU32(statusAddress, c.V0);
        // Same register restore and 64-byte pop as the other entries.
        c.RA = mem.ReadU32(c.SP + 56u);
        c.S7 = mem.ReadU32(c.SP + 52u);
        c.S6 = mem.ReadU32(c.SP + 48u);
        c.S5 = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
    /// <summary>
    /// Entry whose setup reads bit 1048576 of the word at +84 in the block pointed to from
    /// 528482304 + 164. When that bit is set, the state halfword at +1696 becomes 8; this is the
    /// bit func_8006A24C clears. Then the shared tail runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006A328(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V0 = mem.ReadU32(c.V0 + 84u);
        c.V1 = 1048576u;
        c.V0 = c.V0 & c.V1;
        var bitClear = c.V0 == 0u;
        c.V0 = 8u;
        if (bitClear)
        {
        }
        else
        {
            c.V0 = 8u;
            c.V1 = mem.ReadU32(c.GP + 1384u);
            var stateAddress = c.V1 + 1696u;
            mem.WriteU16(stateAddress, (ushort)c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU16(c.V0 + 1696u);
        // With the state forced to 8, the tail continues only when S4 is 8; any other S4 hands off
        // to func_80069D04.
        var isCurrentState = c.S4 == c.V0;
        c.V0 = 8u;
        if (isCurrentState)
        {
        }
        else
        {
            c.V0 = 8u;
            var isOtherState = c.S4 != c.V0;
            if (isOtherState)
            {
                func_80069D04(c, m);
                return;
            }
        }
        c.A0 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.A0 + 1684u);
        // A countdown already at or below zero takes the first branch: nothing is stored and no
        // effect work is done, but the flag steps below still run.
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V0 - 1u;
        }
        else
        {
            c.V0 = c.V0 - 1u;
            if ((int)c.V0 <= 0)
            {
                var counterAddress = c.A0 + 1684u;
                mem.WriteU32(counterAddress, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 1652u);
                c.V1 = 4294959103u;
                c.V0 = c.V0 & c.V1;
                var flagsAddress = c.A0 + 1652u;
                mem.WriteU32(flagsAddress, c.V0);
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                var effectActive = c.V1 != 0u;
                if (effectActive)
                {
                    c.V0 = mem.ReadU32(c.V1 + 28u);
                    c.V0 = c.V0 | 8u;
                    var effectFlagsAddress = c.V1 + 28u;
                    mem.WriteU32(effectFlagsAddress, c.V0);
                    c.A0 = mem.ReadU32(c.S5 + 1476u);
                    c.V0 = mem.ReadU32(c.A0 + 28u);
                    c.V1 = 4294967294u;
                    c.V0 = c.V0 & c.V1;
                    var ownerFlagsAddress = c.A0 + 28u;
                    mem.WriteU32(ownerFlagsAddress, c.V0);
                    var effectSlotAddress = c.S5 + 1476u;
                    mem.WriteU32(effectSlotAddress, 0u);
                }
            }
            else
            {
                var counterAddress = c.A0 + 1684u;
                mem.WriteU32(counterAddress, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 1648u);
                c.V0 = c.V0 & 8192u;
                var flagClear = c.V0 == 0u;
                if (flagClear)
                {
                    c.V0 = mem.ReadU32(c.S5 + 1476u);
                    var hasEffect = c.V0 != 0u;
                    if (hasEffect)
                    {
                        c.A0 = 2148401152u;
                    }
                    else
                    {
                        c.A0 = 2148401152u;
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 - 9132u;
                        c.A2 = 2148466688u;
                        c.A2 = c.A2 - 9124u;
                        c.A0 = c.A0 - 14940u;
                        c.RA = 2147918852u;
                        func_8002BF28(c, m);
                        c.A0 = 655360u;
                        c.A0 = c.A0 | 2u;
                        var effectSlot = c.S5 + 1476u;
                        mem.WriteU32(effectSlot, c.V0);
                        c.RA = 2147918868u;
                        func_80080180(c, m);
                        c.A0 = 99u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        var extraArgSlot = c.SP + 16u;
                        mem.WriteU32(extraArgSlot, 0u);
                        c.RA = 2147918892u;
                        func_80066E28(c, m);
                    }
                }
                c.A1 = 528482304u;
                c.A1 = mem.ReadU32(c.A1 + 164u);
                c.V1 = mem.ReadU32(c.GP + 1384u);
                c.V0 = mem.ReadU16(c.A1 + 36u);
                mem.WriteU16(c.GP + 1664u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A1 + 40u);
                mem.WriteU16(c.GP + 1666u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A1 + 44u);
                mem.WriteU16(c.GP + 1668u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 300u);
                mem.WriteU16(c.GP + 1672u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 304u);
                mem.WriteU16(c.GP + 1674u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S5 + 308u);
                c.A0 = 2290614272u;
                mem.WriteU16(c.GP + 1676u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.V1 + 1684u);
                c.A0 = c.A0 | 34953u;
                c.V0 = c.V0 << 16;
                // The smallest count reaching here is 1, left after decrementing 2. That gives
                // 65536 / 30 = 2184, halfword 2184 >> 7 = 17 at effect +8 and 67720 at the target.
                var product = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = c.HI;
                c.V1 = c.T2 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 4);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.V1 - c.V0;
                c.V1 = mem.ReadU32(c.S5 + 1476u);
                c.V0 = (uint)((int)c.A0 >> 7);
                mem.WriteU16(c.V1 + 8u, (ushort)c.V0);
                c.V0 = 65536u;
                c.V1 = mem.ReadU32(c.A1 + 128u);
                c.V0 = c.A0 + c.V0;
                var targetAddress = c.V1 + 108u;
                mem.WriteU32(targetAddress, c.V0);
            }
            c.A0 = mem.ReadU32(c.GP + 1384u);
        }
        c.V1 = mem.ReadU32(c.A0 + 1628u);
        c.V0 = 65536u;
        // The word at +1628 is compared signed, so a value with its top bit set counts as negative
        // and never exceeds 65536.
        var isAboveLimit = (int)c.V0 < (int)c.V1;
        c.V0 = 0u;
        if (isAboveLimit)
        {
            c.V0 = 1u;
        }
        var isWithinLimit = c.V0 == 0u;
        c.V1 = 33423360u;
        if (isWithinLimit)
        {
        }
        else
        {
            c.V1 = 33423360u;
            c.V0 = mem.ReadU32(c.A0 + 1652u);
            c.V0 = c.V0 & c.V1;
            var noneBlocked = c.V0 == 0u;
            if (noneBlocked)
            {
                c.RA = 2147919176u;
                func_8006CD00(c, m);
            }
        }
        // The bit at 2148466688 − 4580 + 8 is rewritten on every pass, either cleared or set.
        c.V1 = mem.ReadU32(c.GP + 1384u);
        c.V0 = mem.ReadU32(c.V1 + 1660u);
        var clearFlag = false;
        if (c.V0 == 0u)
        {
            c.V0 = mem.ReadU32(c.V1 + 1328u);
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.V1 = 1048576u;
            c.V0 = c.V0 & c.V1;
            clearFlag = c.V0 == 0u;
            c.V0 = 2148466688u;
        }
        if (clearFlag)
        {
            c.V0 = c.V0 - 4580u;
            c.V1 = mem.ReadU32(c.V0 + 8u);
            c.A0 = 4294966783u;
            c.V1 = c.V1 & c.A0;
            var modeFlagsAddress = c.V0 + 8u;
            mem.WriteU32(modeFlagsAddress, c.V1);
        }
        else
        {
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 4580u;
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.V0 = c.V0 | 512u;
            var modeFlagsAddress = c.V1 + 8u;
            mem.WriteU32(modeFlagsAddress, c.V0);
        }
        // Clears bit 0x04000000 of +1652 regardless of which branches ran above.
        c.A0 = mem.ReadU32(c.GP + 1384u);
        c.V1 = 4227792896u;
        c.V0 = mem.ReadU32(c.A0 + 1652u);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        var statusAddress = c.A0 + 1652u;
        mem.WriteU32(statusAddress, c.V0);
        // S4, S5 and S6, which the tail reads, regain their saved values only at this point.
        c.RA = mem.ReadU32(c.SP + 56u);
        c.S7 = mem.ReadU32(c.SP + 52u);
        c.S6 = mem.ReadU32(c.SP + 48u);
        c.S5 = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
}
