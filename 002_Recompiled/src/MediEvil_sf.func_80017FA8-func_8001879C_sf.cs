/*
 * Each method here reads or changes game state through the pointer stored at 528482304 + 164
 * (called P below) and the object whose address is stored at P + 144 (called O below). The first
 * word of O holds a handle. Some methods store it, some pass it on, and some reset it to
 * 0xFFFFFFFF or 0, depending on which of those two values the matching test treats as empty. Every
 * method that makes calls first reserves a stack frame, saves RA and any S registers it uses, and
 * restores them before returning; a result, where there is one, is left in V0. func_800181B4
 * shares a three-word record at 2147614720 - 12656 with two other methods: it sets the countdown
 * at +4, func_800184B8 decrements it, and func_800182CC reads the flag at +8. func_800181B4 also
 * sets bit 512 flags that func_800180FC and func_8001879C_sf test to choose the first argument for
 * func_80046D74.
 */
namespace Recompiled
{
    public static partial class MediEvil_sf
    {
        /// <summary>
        /// Calls func_80047FC8, then copies 18 bytes from P + 16 (four words and one halfword) into
        /// the buffer whose address is at P + 144. It then stores eight times a halfword from the
        /// object at P + 12 into P + 48, sets bit 17 of the word at the address held in P + 128,
        /// and ends with func_80046D74(1, 1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80017FA8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 24U);
            m.WriteU32(c.SP + 16U, c.RA);
            c.RA = 2147581880U;
            MediEvil_game.func_80047FC8(c, memory);
            c.V0 = 528482304U;
            // P is loaded after func_80047FC8 returns, not before, so the copy works on whatever P
            // holds after that call.
            c.V1 = m.ReadU32(c.V0 + 164U);
            c.A0 = m.ReadU32(c.V1 + 144U);
            c.V0 = m.ReadU32(c.V1 + 16U);
            m.WriteU32(c.A0, c.V0);
            c.V0 = m.ReadU32(c.V1 + 20U);
            m.WriteU32(c.A0 + 4U, c.V0);
            c.V0 = m.ReadU32(c.V1 + 24U);
            m.WriteU32(c.A0 + 8U, c.V0);
            c.V0 = m.ReadU32(c.V1 + 28U);
            m.WriteU32(c.A0 + 12U, c.V0);
            // The fifth field is only a halfword, so exactly 18 bytes reach the destination.
            c.V0 = m.ReadU16(c.V1 + 32U);
            m.WriteU16(c.A0 + 16U, (ushort)c.V0);
            c.V0 = m.ReadU32(c.V1 + 12U);
            c.V0 = m.ReadU16(c.V0 + 56U);
            // A0 is loaded here, before the shift, but is not used until the flag update below.
            c.A0 = m.ReadU32(c.V1 + 128U);
            // Shifting left by 3 multiplies by 8, and the store keeps only the low 16 bits. For
            // example, 10 becomes 80, while 8192 becomes 65536 and is stored as 0.
            c.V0 = ((uint)c.V0 << 3);
            m.WriteU16(c.V1 + 48U, (ushort)c.V0);
            c.V0 = m.ReadU32(c.A0);
            // 131072 is bit 17; OR-ing it in leaves every other bit of the word unchanged.
            c.V1 = 131072U;
            c.V0 = (c.V0 | c.V1);
            m.WriteU32(c.A0, c.V0);
            c.A0 = 1U;
            c.A1 = c.A0;
            c.RA = 2147582008U;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Has no body, so every register and all memory are left exactly as they were.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018048(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
        }

        /// <summary>
        /// Tests the halfword at the structure whose address is stored at 2148466688 - 9432. When
        /// it is 1 and two pointer fields compare equal, the method calls the routine at 2147574512
        /// and then func_80048548(135, 1). When the two fields differ, it returns without calling
        /// anything. When the halfword is not 1, it calls only func_80047210, with the caller's A0
        /// and with A1 set to that structure's address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018050(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 2148466688U;
            c.A1 = m.ReadU32(c.V0 - 9432U);
            c.SP = (c.SP - 40U);
            m.WriteU32(c.SP + 36U, c.RA);
            m.WriteU32(c.SP + 32U, c.S0);
            // S0 is callee-saved, so the tested halfword survives the dispatched call and is later
            // written into O + 32.
            c.S0 = m.ReadU16(c.A1 + 0U);
            c.V0 = 1U;
            if (c.S0 != c.V0) 
            {
                c.V0 = 2148466688U;
            }
            else
            {
                c.V0 = 2148466688U;
                c.V1 = m.ReadU32(c.A1 + 4U);
                c.V0 = m.ReadU32(c.V0 - 9412U);
                c.V1 = m.ReadU32(c.V1 + 60U);
                c.V0 = m.ReadU32(c.V0 + 1328U);
                // Compares the word at offset 60 of the object at A1 + 4 with the word at offset
                // 1328 of the object stored at 2148466688 - 9412. A mismatch jumps straight to the
                // epilogue and skips both branches' calls.
                if (c.V1 != c.V0) 
                {
                    c.A0 = 1U;
                    goto L0;
                }
                c.A0 = 1U;
                // The three halfwords at A1 + 12, 14 and 16 are sign-extended into three
                // consecutive stack words. For example, 65534 becomes 4294967294 (that is, -2).
                c.V0 = (uint)((short)m.ReadU16(c.A1 + 12U));
                m.WriteU32(c.SP + 16U, c.V0);
                c.V0 = (uint)((short)m.ReadU16(c.A1 + 14U));
                m.WriteU32(c.SP + 20U, c.V0);
                c.V0 = (uint)((short)m.ReadU16(c.A1 + 16U));
                // A1 is reused to point at the three-word copy on the stack, so the dispatched
                // routine receives A0 = 1 and this vector.
                c.A1 = (c.SP + 16U);
                m.WriteU32(c.SP + 24U, c.V0);
                c.RA = 2147582136U;
                // Calls the routine at the fixed address 2147574512 through the runtime dispatcher
                // instead of by a direct method call.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, memory, 2147574512U);
                c.V0 = 528482304U;
                c.V0 = m.ReadU32(c.V0 + 164U);
                c.A0 = 135U;
                c.V0 = m.ReadU32(c.V0 + 144U);
                c.A1 = 1U;
                // S0 is 1 on this path, so this stores 1 as a full word at O + 32.
                m.WriteU32(c.V0 + 32U, c.S0);
                c.RA = 2147582164U;
                MediEvil_game.func_80048548(c, memory);
                goto L0;
            }
            // Reached only when the halfword is not 1, because the equal branch always ends with a
            // jump to L0.
            c.RA = 2147582180U;
            MediEvil_game.func_80047210(c, memory);
        L0:
            c.RA = m.ReadU32(c.SP + 36U);
            c.S0 = m.ReadU32(c.SP + 32U);
            c.SP = (c.SP + 40U);
        }

        /// <summary>
        /// Leaf that only sets V0 to 0, so callers read 0 as its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800180F4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            c.V0 = 0U;
        }

        /// <summary>
        /// Calls func_80047FC8, then calls func_80046D74(A0, 1), where A0 is 3 if bit 512 of P + 72
        /// is set and 1 otherwise. It then marks O empty with 0xFFFFFFFF and finishes with
        /// func_8004E730(45670, 49152, 0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800180FC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 32U);
            m.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 528482304U;
            c.V0 = m.ReadU32(c.S0 + 164U);
            m.WriteU32(c.SP + 24U, c.RA);
            m.WriteU32(c.SP + 20U, c.S1);
            // O is fetched before func_80047FC8 and kept in the callee-saved S1, so the later
            // store goes to that same address.
            c.S1 = m.ReadU32(c.V0 + 144U);
            c.RA = 2147582240U;
            MediEvil_game.func_80047FC8(c, memory);
            // P is read again from memory after the call instead of reusing the value read
            // earlier.
            c.V0 = m.ReadU32(c.S0 + 164U);
            c.V0 = m.ReadU32(c.V0 + 72U);
            // Bit 512 of P + 72 is set by case 2 of func_800181B4.
            c.V0 = (c.V0 & 512U);
            if (c.V0 == 0U) 
            {
                c.A0 = 1U;
            }
            else
            {
                c.A0 = 1U;
                c.A0 = 3U;
            }
            c.A1 = 1U;
            c.RA = 2147582280U;
            MediEvil_game.func_80046D74(c, memory);
            c.V0 = uint.MaxValue;
            c.A0 = 45670U;
            c.A1 = 49152U;
            c.A2 = 0U;
            // The store to O happens only after func_80046D74 has returned, and before
            // func_8004E730 runs.
            m.WriteU32(c.S1, c.V0);
            c.RA = 2147582304U;
            MediEvil_game.func_8004E730(c, memory);
            c.RA = m.ReadU32(c.SP + 24U);
            c.S1 = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 32U);
        }

        /// <summary>
        /// Passes the handle in O to func_8006820C with A1 = 1 unless the handle equals the empty
        /// marker 0xFFFFFFFF. It leaves the handle in place; func_80018340 makes the same call but
        /// also resets the handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018174(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 528482304U;
            c.V0 = m.ReadU32(c.V0 + 164U);
            c.SP = (c.SP - 24U);
            m.WriteU32(c.SP + 16U, c.RA);
            c.V0 = m.ReadU32(c.V0 + 144U);
            c.A0 = m.ReadU32(c.V0 + 0U);
            c.V0 = uint.MaxValue;
            if (c.A0 != c.V0) 
            {
                c.A1 = 1U;
                c.RA = 2147582372U;
                MediEvil_game.func_8006820C(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Branches on the signed byte at P + 92, which yields four different actions. For 3 it
        /// calls func_8004E730(45670, 49152, 1). For 2 it sets flags and starts a countdown. For 5
        /// it runs a chain of calls and stores a new handle in O. For any other value it only
        /// unwinds the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800181B4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 32U);
            m.WriteU32(c.SP + 20U, c.S1);
            c.S1 = 528482304U;
            c.A2 = m.ReadU32(c.S1 + 164U);
            c.V0 = 3U;
            m.WriteU32(c.SP + 24U, c.RA);
            m.WriteU32(c.SP + 16U, c.S0);
            c.V1 = (uint)(sbyte)m.ReadU8(c.A2 + 92U);
            c.S0 = m.ReadU32(c.A2 + 144U);
            if (c.V1 == c.V0) 
            {
                // Computing V0 here has no effect on the value-3 path, which continues straight to
                // the func_8004E730 call.
                c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)c.V1 < 4) ? 1 : 0);
                // Values of 4 and above can only match 5 in this branch. Values below 4 can only
                // match 2, after 3 was already taken above.
                if (c.V0 == 0U) 
                {
                    c.V0 = 2U;
                }
                else
                {
                    c.V0 = 2U;
                    if (c.V1 == c.V0) 
                    {
                        c.A0 = 2147614720U;
                        goto L0;
                    }
                    c.A0 = 2147614720U;
                    goto L2;
                }
                // A0 = 44449 is set on both arms, but only the value-5 path at L1 uses it, as the
                // argument to func_80049B64.
                c.V0 = 5U;
                if (c.V1 == c.V0) 
                {
                    c.A0 = 44449U;
                    goto L1;
                }
                c.A0 = 44449U;
                goto L2;
            // Case 2 sets bit 512 in the word at offset 40 of the object at P + 12 and in P + 72.
            // Those are exactly the bits that func_8001879C_sf and func_800180FC test to pass 3
            // instead of 1.
            L0:
                c.V1 = m.ReadU32(c.A2 + 12U);
                c.V0 = m.ReadU32(c.V1 + 40U);
                c.V0 = (c.V0 | 512U);
                m.WriteU32(c.V1 + 40U, c.V0);
                c.V0 = m.ReadU32(c.A2 + 72U);
                c.A0 = (c.A0 - 14900U);
                c.V0 = (c.V0 | 512U);
                m.WriteU32(c.A2 + 72U, c.V0);
                c.RA = 2147582520U;
                // Takes A0 = 2147614720 - 14900 and returns a value that becomes the first word of
                // the record at 2147614720 - 12656.
                MediEvil_game.func_80094F98(c, memory);
                c.V1 = 2147614720U;
                m.WriteU32(c.V1 - 12656U, c.V0);
                c.V1 = (c.V1 - 12656U);
                // The countdown at record + 4 starts at 126, and each func_800184B8 call subtracts
                // 1. The flag at record + 8 is cleared here and is set to 1 once the count reaches
                // 0.
                c.V0 = 126U;
                m.WriteU32(c.V1 + 4U, c.V0);
                m.WriteU32(c.V1 + 8U, 0U);
                goto L2;
            }
            // Same call as in func_800180FC, but with A2 = 1 instead of 0.
            c.A0 = 45670U;
            c.A1 = 49152U;
            c.A2 = 1U;
            c.RA = 2147582564U;
            MediEvil_game.func_8004E730(c, memory);
            goto L2;
        // Case 5 first stores 90 in the halfword at P + 98. func_80018340 treats a positive value
        // there as "not yet" and takes its long path only once the value is 0 or less.
        L1:
            c.A1 = 0U;
            c.V0 = 90U;
            m.WriteU16(c.A2 + 98U, (ushort)c.V0);
            c.RA = 2147582588U;
            MediEvil_game.func_80049B64(c, memory);
            // The result of func_80049B64 is passed directly as the argument of func_80047F60.
            c.A0 = c.V0;
            c.RA = 2147582596U;
            MediEvil_game.func_80047F60(c, memory);
            c.A0 = 2U;
            c.A1 = 1U;
            c.RA = 2147582608U;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = 2147582616U;
            MediEvil_game.func_80047F98(c, memory);
            // P is re-read after the three calls before bits 6 and 7 (192) are set in P + 80.
            c.V1 = m.ReadU32(c.S1 + 164U);
            c.A0 = 148U;
            c.V0 = m.ReadU32(c.V1 + 80U);
            c.A1 = 0U;
            c.V0 = (c.V0 | 192U);
            m.WriteU32(c.V1 + 80U, c.V0);
            c.RA = 2147582644U;
            MediEvil_game.func_80048548(c, memory);
            // The value returned by func_80048548(148, 0) becomes the new handle in O.
            m.WriteU32(c.S0, c.V0);
        L2:
            c.RA = m.ReadU32(c.SP + 24U);
            c.S1 = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 32U);
        }

        /// <summary>
        /// Calls func_80046D74(3, 1) only when the word at 2147614720 - 12648 is 1. That word is
        /// offset 8 of the countdown record, and func_800184B8 sets it once the count runs out.
        /// Returns 0 in V0 either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800182CC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 24U);
            c.V0 = 2147614720U;
            c.V1 = m.ReadU32(c.V0 - 12648U);
            c.V0 = 1U;
            // RA is saved on both branches because the frame is unwound the same way whether or
            // not the call is made.
            if (c.V1 != c.V0) 
            {
                m.WriteU32(c.SP + 16U, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 16U, c.RA);
                c.A0 = 3U;
                // A1 takes V0, which still holds the compared value 1.
                c.A1 = c.V0;
                c.RA = 2147582704U;
                MediEvil_game.func_80046D74(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Acts only when the signed halfword at 2148466688 - 9220 equals 23. It then overwrites
        /// that halfword with 65535 (-1 as a signed value) and calls func_80064148(2147614720 -
        /// 26224, 0). Returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018300(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 24U);
            c.A0 = 2148466688U;
            c.V1 = (uint)((short)m.ReadU16(c.A0 - 9220U));
            c.V0 = 23U;
            if (c.V1 != c.V0) 
            {
                m.WriteU32(c.SP + 16U, c.RA);
            }
            else
            {
                m.WriteU32(c.SP + 16U, c.RA);
                c.V0 = uint.MaxValue;
                // Resetting the halfword before the call means a second call sees -1 and does
                // nothing, until something stores 23 there again.
                m.WriteU16(c.A0 - 9220U, (ushort)c.V0);
                c.A0 = 2147614720U;
                c.A0 = (c.A0 - 26224U);
                c.A1 = 0U;
                c.RA = 2147582768U;
                MediEvil_game.func_80064148(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Uses the signed halfword at P + 98 (90 after case 5 of func_800181B4) to choose between
        /// two paths. A positive value only sets bit 0 of the word at the address in P + 128. A
        /// value of 0 or less runs the long path: a flag clear, two rounds of func_8005B078 with
        /// per-entry adjustments, releasing the handle in O, and finally func_8004847C(P, 3).
        /// Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018340(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 528482304U;
            c.V1 = m.ReadU32(c.V0 + 164U);
            c.SP = (c.SP - 56U);
            m.WriteU32(c.SP + 48U, c.RA);
            m.WriteU32(c.SP + 44U, c.S1);
            m.WriteU32(c.SP + 40U, c.S0);
            c.V0 = (uint)((short)m.ReadU16(c.V1 + 98U));
            c.S1 = m.ReadU32(c.V1 + 144U);
            if ((int)c.V0 <= 0) 
            {
                c.A0 = 44454U;
                c.RA = 2147582860U;
                // func_8005BB9C(44454) returns an object address. Its halfword at +32 is masked
                // with 64511, which is 65535 minus 1024, so only bit 10 is cleared.
                MediEvil_game.func_8005BB9C(c, memory);
                c.A0 = 98U;
                c.A1 = 0U;
                c.A2 = 44455U;
                c.V1 = m.ReadU16(c.V0 + 32U);
                c.A3 = c.A1;
                c.V1 = (c.V1 & 64511U);
                m.WriteU16(c.V0 + 32U, (ushort)c.V1);
                c.V0 = 528482304U;
                // The buffer address at 528482304 + 16 is saved in S0 and passed to both
                // func_8005B078 calls as the fourth stack argument (SP + 28).
                c.S0 = m.ReadU32(c.V0 + 16U);
                c.V0 = 1024U;
                // Stack words SP + 16 to SP + 32 hold this call's fifth to ninth arguments: 1024,
                // 0, 0, the buffer, and 38.
                m.WriteU32(c.SP + 16U, c.V0);
                c.V0 = 38U;
                m.WriteU32(c.SP + 20U, 0U);
                m.WriteU32(c.SP + 24U, 0U);
                m.WriteU32(c.SP + 32U, c.V0);
                m.WriteU32(c.SP + 28U, c.S0);
                c.RA = 2147582928U;
                MediEvil_game.func_8005B078(c, memory);
                // The entry count is the upper 16 bits of the result, taken with an arithmetic
                // shift. For example, a result of 196608 gives 3, and a result below 65536 gives 0
                // and skips the loop.
                c.A2 = (uint)((int)c.V0 >> 16);
                c.A1 = c.S0;
                if (c.A2 == 0U) 
                {
                    c.A0 = 0U;
                }
                else
                {
                    c.A0 = 0U;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, memory);
                        // Each entry is 8 bytes, and its first word is an object address. 12800 is
                        // subtracted from that object's halfword at +2 with 16-bit wraparound. For
                        // example, 5000 becomes 57736.
                        c.V0 = m.ReadU32(c.A1 + 0U);
                        c.A0 = (c.A0 + 1U);
                        c.V1 = m.ReadU16(c.V0 + 2U);
                        c.V1 = (c.V1 - 12800U);
                        m.WriteU16(c.V0 + 2U, (ushort)c.V1);
                        // The counter and the count are compared as unsigned values.
                        c.V0 = (uint)((c.A0 < c.A2) ? 1 : 0);
                        if (c.V0 == 0U) 
                            break;
                        c.A1 = (c.A1 + 8U);
                    }
                    c.A1 = (c.A1 + 8U);
                }
                // The second round uses different arguments (66, 0, 44460, 0, with stack values 0,
                // 0, 0, the same buffer, and 83) and adds 6400 to each entry's halfword at +2
                // instead of subtracting.
                c.A0 = 66U;
                c.A1 = 0U;
                c.A2 = 44460U;
                c.A3 = c.A1;
                c.V0 = 83U;
                m.WriteU32(c.SP + 16U, 0U);
                m.WriteU32(c.SP + 20U, 0U);
                m.WriteU32(c.SP + 24U, 0U);
                m.WriteU32(c.SP + 28U, c.S0);
                m.WriteU32(c.SP + 32U, c.V0);
                c.RA = 2147583024U;
                MediEvil_game.func_8005B078(c, memory);
                c.A2 = (uint)((int)c.V0 >> 16);
                c.A1 = c.S0;
                if (c.A2 == 0U) 
                {
                    c.A0 = 0U;
                }
                else
                {
                    c.A0 = 0U;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, memory);
                        c.V0 = m.ReadU32(c.A1 + 0U);
                        c.A0 = (c.A0 + 1U);
                        c.V1 = m.ReadU16(c.V0 + 2U);
                        c.V1 = (c.V1 + 6400U);
                        m.WriteU16(c.V0 + 2U, (ushort)c.V1);
                        c.V0 = (uint)((c.A0 < c.A2) ? 1 : 0);
                        if (c.V0 == 0U) 
                            break;
                        c.A1 = (c.A1 + 8U);
                    }
                    c.A1 = (c.A1 + 8U);
                }
                c.A0 = m.ReadU32(c.S1 + 0U);
                c.S0 = uint.MaxValue;
                // The handle is passed to func_8006820C and then reset to 0xFFFFFFFF, so a later
                // func_80018174 or another pass here skips the call.
                if (c.A0 == c.S0) 
                {
                    c.V0 = 528482304U;
                }
                else
                {
                    c.V0 = 528482304U;
                    c.A1 = 1U;
                    c.RA = 2147583100U;
                    MediEvil_game.func_8006820C(c, memory);
                    m.WriteU32(c.S1 + 0U, c.S0);
                    c.V0 = 528482304U;
                }
                c.A0 = m.ReadU32(c.V0 + 164U);
                c.V0 = m.ReadU32(c.A0 + 76U);
                c.A1 = 3U;
                // Bit 15 (32768) of P + 76 is set before func_8004847C is given P with A1 = 3, as
                // func_800186B4 also does before its own calls.
                c.V0 = (c.V0 | 32768U);
                m.WriteU32(c.A0 + 76U, c.V0);
                c.RA = 2147583136U;
                MediEvil_game.func_8004847C(c, memory);
            }
            else
            {
                // For a positive counter, only bit 0 of the word at the address in P + 128 is set.
                // The counter itself is not changed here.
                c.V1 = m.ReadU32(c.V1 + 128U);
                c.V0 = m.ReadU32(c.V1 + 0U);
                c.V0 = (c.V0 | 1U);
                m.WriteU32(c.V1, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 48U);
            c.S1 = m.ReadU32(c.SP + 44U);
            c.S0 = m.ReadU32(c.SP + 40U);
            c.V0 = 0U;
            c.SP = (c.SP + 56U);
        }

        /// <summary>
        /// Walks a linked list whose head is at offset 20 of the object stored at 2148466688 -
        /// 8820. For each node it adds 4 to a halfword in every entry, then counts down the record
        /// at 2147614720 - 12656. When the count is no longer positive, it sets bit 1 of the word
        /// at offset 8 of the object in the record's first word, and sets the record's flag at +8
        /// to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800184B8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 2148466688U;
            c.V0 = m.ReadU32(c.V0 - 8820U);
            c.A2 = m.ReadU32(c.V0 + 20U);
            // The first node is read before any zero test, so the list head must not be 0. The
            // loop stops when a node's next pointer at +0 is 0.
            for (; ; )
            {
                ZalriVel.Runtime.Interrupts.Poll(c, memory);
                c.A0 = m.ReadU32(c.A2 + 8U);
                // The signed count at node + 8 gives the number of 8-byte entries starting at node
                // + 12. A count of 0 or less skips the node.
                if ((int)c.A0 <= 0) 
                {
                    c.A1 = (c.A2 + 12U);
                }
                else
                {
                    c.A1 = (c.A2 + 12U);
                    for (; ; )
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, memory);
                        c.V1 = m.ReadU32(c.A1 + 0U);
                        c.A0 = (c.A0 - 1U);
                        c.V0 = m.ReadU16(c.V1 + 2U);
                        c.A1 = (c.A1 + 8U);
                        c.V0 = (c.V0 + 4U);
                        // The last increment is written after the loop exits, so each of the count
                        // entries is written exactly once. For example, with a count of 2, the
                        // entries at +12 and +20 each gain 4.
                        if ((int)c.A0 <= 0) 
                            break;
                        m.WriteU16(c.V1 + 2U, (ushort)c.V0);
                    }
                    m.WriteU16(c.V1 + 2U, (ushort)c.V0);
                }
                c.A2 = m.ReadU32(c.A2 + 0U);
                if (c.A2 == 0U) 
                    break;
                c.V1 = 2147614720U;
            }
            c.V1 = 2147614720U;
            c.A0 = (c.V1 - 12656U);
            c.V0 = m.ReadU32(c.A0 + 4U);
            c.V0 = (c.V0 - 1U);
            // Starting from 126, the 126th call takes the count from 1 to 0 and sets the flags.
            // Each later call keeps lowering the count and sets the same flags again.
            if ((int)c.V0 > 0) 
            {
                m.WriteU32(c.A0 + 4U, c.V0);
            }
            else
            {
                m.WriteU32(c.A0 + 4U, c.V0);
                c.V0 = m.ReadU32(c.V1 - 12656U);
                c.V1 = m.ReadU32(c.V0 + 8U);
                c.V1 = (c.V1 | 2U);
                m.WriteU32(c.V0 + 8U, c.V1);
                c.V0 = 1U;
                m.WriteU32(c.A0 + 8U, c.V0);
            }
        }

        /// <summary>
        /// Calls func_80047FC8, then writes 180 into the three bytes at +20, +21 and +22 of the
        /// object at offset 4 of the object stored at P + 112. It then calls func_80046D74(1, 1)
        /// and clears the handle in O to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018548(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 32U);
            m.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 528482304U;
            c.V0 = m.ReadU32(c.S0 + 164U);
            m.WriteU32(c.SP + 24U, c.RA);
            m.WriteU32(c.SP + 20U, c.S1);
            // O is captured before func_80047FC8 and held in S1 for the final store.
            c.S1 = m.ReadU32(c.V0 + 144U);
            c.RA = 2147583340U;
            MediEvil_game.func_80047FC8(c, memory);
            c.V0 = m.ReadU32(c.S0 + 164U);
            c.V0 = m.ReadU32(c.V0 + 112U);
            c.V0 = m.ReadU32(c.V0 + 4U);
            c.V1 = 180U;
            m.WriteU8(c.V0 + 20U, (byte)c.V1);
            // The pointer chain from P is reloaded before each byte write instead of being kept in
            // a register.
            c.V0 = m.ReadU32(c.S0 + 164U);
            c.V0 = m.ReadU32(c.V0 + 112U);
            c.V0 = m.ReadU32(c.V0 + 4U);
            m.WriteU8(c.V0 + 21U, (byte)c.V1);
            c.V0 = m.ReadU32(c.S0 + 164U);
            c.V0 = m.ReadU32(c.V0 + 112U);
            c.A0 = 1U;
            c.V0 = m.ReadU32(c.V0 + 4U);
            c.A1 = c.A0;
            m.WriteU8(c.V0 + 22U, (byte)c.V1);
            c.RA = 2147583428U;
            MediEvil_game.func_80046D74(c, memory);
            m.WriteU32(c.S1, 0U);
            c.RA = m.ReadU32(c.SP + 24U);
            c.S1 = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 32U);
        }

        /// <summary>
        /// Calls func_80058E2C with the handle in O unless that handle is 0. Here 0 is treated as
        /// empty, not 0xFFFFFFFF, and the handle is left in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800185DC_sf(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 528482304U;
            c.V0 = m.ReadU32(c.V0 + 164U);
            c.SP = (c.SP - 24U);
            m.WriteU32(c.SP + 16U, c.RA);
            c.V0 = m.ReadU32(c.V0 + 144U);
            c.A0 = m.ReadU32(c.V0 + 0U);
            if (c.A0 != 0U) 
            {
                c.RA = 2147583500U;
                MediEvil_game.func_80058E2C(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Leaf with no stack frame that uses the caller's A0 as a mode. Only when A0 is 1 and the
        /// handle in O is non-zero does it set bit 6 (64) of the halfword at +10. That halfword
        /// belongs to the object at offset 0 of the object stored at P + 112.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001861C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 528482304U;
            c.A1 = m.ReadU32(c.V0 + 164U);
            c.V0 = 1U;
            c.V1 = m.ReadU32(c.A1 + 144U);
            if (c.A0 == c.V0) 
            {
                c.V0 = m.ReadU32(c.V1 + 0U);
                if (c.V0 != 0U) 
                {
                    c.V0 = m.ReadU32(c.A1 + 112U);
                    c.V1 = m.ReadU32(c.V0 + 0U);
                    c.V0 = m.ReadU16(c.V1 + 10U);
                    c.V0 = (c.V0 | 64U);
                    m.WriteU16(c.V1 + 10U, (ushort)c.V0);
                }
            }
        }

        /// <summary>
        /// Releases the handle in O through func_80058688 and then clears it to 0, but only when it
        /// is non-zero. This makes a second call do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001866C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.V0 = 528482304U;
            c.V0 = m.ReadU32(c.V0 + 164U);
            c.SP = (c.SP - 24U);
            m.WriteU32(c.SP + 20U, c.RA);
            m.WriteU32(c.SP + 16U, c.S0);
            // S0 keeps O's address across the call so the clearing store goes to the same word.
            c.S0 = m.ReadU32(c.V0 + 144U);
            c.A0 = m.ReadU32(c.S0 + 0U);
            if (c.A0 != 0U) 
            {
                c.RA = 2147583648U;
                MediEvil_game.func_80058688(c, memory);
                m.WriteU32(c.S0, 0U);
            }
            c.RA = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Acts only when the signed byte at P + 92 is 2. It creates a handle with func_80058614
        /// from the object at offset 4 of the object stored at P + 112, stores it in O, and
        /// configures it with func_80058BB8(handle, 60, 10, 0). It then sets bit 15 of P + 76 and
        /// clears bit 10 of the halfword at +32 of the object returned by func_8005BB9C(44433).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800186B4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 32U);
            m.WriteU32(c.SP + 20U, c.S1);
            c.S1 = 528482304U;
            c.A0 = m.ReadU32(c.S1 + 164U);
            c.V1 = 2U;
            m.WriteU32(c.SP + 24U, c.RA);
            m.WriteU32(c.SP + 16U, c.S0);
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 92U);
            c.S0 = m.ReadU32(c.A0 + 144U);
            if (c.V0 == c.V1) 
            {
                c.V0 = m.ReadU32(c.A0 + 112U);
                c.A0 = m.ReadU32(c.V0 + 4U);
                c.RA = 2147583732U;
                MediEvil_game.func_80058614(c, memory);
                c.A0 = c.V0;
                c.A1 = 60U;
                c.A2 = 10U;
                c.A3 = 0U;
                // The handle is stored in O before func_80058BB8 runs, so O holds it even while
                // that call is in progress.
                m.WriteU32(c.S0, c.A0);
                c.RA = 2147583756U;
                MediEvil_game.func_80058BB8(c, memory);
                c.V1 = m.ReadU32(c.S1 + 164U);
                c.V0 = m.ReadU32(c.V1 + 76U);
                c.A0 = 44433U;
                c.V0 = (c.V0 | 32768U);
                m.WriteU32(c.V1 + 76U, c.V0);
                c.RA = 2147583784U;
                MediEvil_game.func_8005BB9C(c, memory);
                c.V1 = m.ReadU16(c.V0 + 32U);
                // 64511 is 65535 minus 1024, so only bit 10 is cleared, as in func_80018340.
                c.V1 = (c.V1 & 64511U);
                m.WriteU16(c.V0 + 32U, (ushort)c.V1);
            }
            c.RA = m.ReadU32(c.SP + 24U);
            c.S1 = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 32U);
        }

        /// <summary>
        /// Passes the handle in O to func_80058D3C. If that returns 0, it calls func_8004847C with
        /// P and A1 = 3. V0 is then overwritten with 0, so callers never see func_80058D3C's
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001874C_sf(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 24U);
            m.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 528482304U;
            c.V0 = m.ReadU32(c.S0 + 164U);
            m.WriteU32(c.SP + 20U, c.RA);
            c.V0 = m.ReadU32(c.V0 + 144U);
            c.A0 = m.ReadU32(c.V0 + 0U);
            c.RA = 2147583860U;
            MediEvil_game.func_80058D3C(c, memory);
            if (c.V0 == 0U) 
            {
                c.A0 = m.ReadU32(c.S0 + 164U);
                c.A1 = 3U;
                c.RA = 2147583880U;
                MediEvil_game.func_8004847C(c, memory);
            }
            c.RA = m.ReadU32(c.SP + 20U);
            c.S0 = m.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = (c.SP + 24U);
        }

        /// <summary>
        /// Calls func_80047FC8, then calls func_80046D74(A0, 1), where A0 is 3 if bit 512 is set in
        /// the word at offset 40 of the object at P + 12 and 1 otherwise. Case 2 of func_800181B4
        /// sets that bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001879C_sf(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory memory)
        {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = (c.SP - 24U);
            m.WriteU32(c.SP + 16U, c.RA);
            c.RA = 2147583916U;
            MediEvil_game.func_80047FC8(c, memory);
            c.V0 = 528482304U;
            // P is read only after func_80047FC8 returns.
            c.V0 = m.ReadU32(c.V0 + 164U);
            c.V0 = m.ReadU32(c.V0 + 12U);
            c.V0 = m.ReadU32(c.V0 + 40U);
            c.V0 = (c.V0 & 512U);
            if (c.V0 == 0U) 
            {
                c.A0 = 1U;
            }
            else
            {
                c.A0 = 1U;
                c.A0 = 3U;
            }
            c.A1 = 1U;
            c.RA = 2147583968U;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = m.ReadU32(c.SP + 16U);
            c.SP = (c.SP + 24U);
        }
    }
}
