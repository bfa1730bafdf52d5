/*
 * Helpers act on an object whose address is the word at 528482304 + 164, and on the block that the
 * object's +144 word points to. func_80012698 runs a chain of guards, builds two three-halfword
 * points on its stack, and tests each against the object's fields at +36, +40 and +44. On a hit it
 * writes 7 into the block's first halfword and makes two calls, and func_80012944_gs later counts
 * that halfword down. func_80012868, func_800128D0_gs and func_80012920 are separate entry points
 * into that same test loop. They read the 56-byte frame, T0 and S2 of func_80012698 and end by
 * restoring its saved registers, so they only work while that frame is live. The remaining methods
 * read fields of the same object to set up single calls, and func_80012B84 steps a counter and
 * sets or clears 17 flag bytes by divisibility.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_gs
    {
        // 0x80012698
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012698(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The frame is laid out as follows: SP+16..21 and SP+24..29 hold two points of three
            // halfwords, 8 bytes apart; SP+32 and SP+36 keep the last dx and dz; SP+40..52 hold
            // S0, S1, S2 and RA, which are restored at L2.
            c.SP -= 56;
            mem.WriteU32((c.SP + 40), c.S0);
            // S0 and S1 start as constant bases. S0 is overwritten later by the result of
            // func_80047CF4, which is why the loop reloads 528482304 itself.
            c.S0 = 528482304;
            mem.WriteU32((c.SP + 44), c.S1);
            c.S1 = 2148466688;
            c.A1 = mem.ReadU32(c.S1 - 9412);
            c.A0 = mem.ReadU32(c.S0 + 164);
            c.V1 = 5;
            mem.WriteU32((c.SP + 52), c.RA);
            mem.WriteU32((c.SP + 48), c.S2);
            c.V0 = mem.ReadU32(c.A1 + 12);
            // S2 keeps the block pointer from the object's +144 word; the hit path writes 7
            // through it, into the same halfword that func_80012944_gs decrements.
            c.S2 = mem.ReadU32(c.A0 + 144);
            // First guard: the word at +12 of the record read from S1-9412 must be 5; otherwise
            // the method only restores registers and returns.
            if (c.V0 != c.V1)
            {
                c.V1 = 131072;
            }
            else
            {
                c.V1 = 131072;
                c.V0 = mem.ReadU32(c.A1 + 1652);
                // Second guard: bit 17 (mask 131072) of the word at +1652 must be clear.
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0)
                {
                    c.A0 = c.A0 + 36;
                }
                else
                {
                    c.A0 = c.A0 + 36;
                    c.A1 = 0;
                    c.RA = 0x800126EC;
                    // func_8005CE3C gets the object address plus 36, and 0; its V0 result is
                    // checked next.
                    MediEvil_game.func_8005CE3C(c, m);
                    c.V1 = 65536;
                    c.V1 = c.V1 | 56963;
                    // 65536 | 56963 gives 122499, so the path continues only while the signed
                    // result is at most 122499; for example, 122499 passes and 122500 exits.
                    c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                    if (c.V1 == 0)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 164);
                        // The byte at +92 of the object is sign-extended and must equal 2.
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92);
                        c.V0 = 2;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = mem.ReadU32(c.S1 - 9412);
                            c.A0 = mem.ReadU32(c.V0 + 1328);
                            c.RA = 0x8001272C;
                            MediEvil_game.func_80047F60(c, m);
                            // func_80047CF4 runs with 11 and 0, between the calls to func_80047F60
                            // and func_80047F98. Its result is held in S0 across func_80047F98,
                            // and a zero result ends the method.
                            c.A0 = 11;
                            c.A1 = 0;
                            c.RA = 0x80012738;
                            MediEvil_game.func_80047CF4(c, m);
                            c.S0 = c.V0;
                            c.RA = 0x80012740;
                            MediEvil_game.func_80047F98(c, m);
                            if (c.S0 == 0)
                            {
                                c.V0 = 1;
                            }
                            else
                            {
                                c.V0 = 1;
                                // A nonzero result is followed to its own +144 pointer, and the
                                // word at +60 there must be 1 before any point is built.
                                c.S0 = mem.ReadU32(c.S0 + 144);
                                c.V1 = mem.ReadU32(c.S0 + 60);
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = mem.ReadU32(c.S0 + 136);
                                    c.A1 = mem.ReadU32(c.S0 + 116);
                                    // First point: func_800A4588 gets the words at +136 and +116,
                                    // with SP+24 as third argument. The halfwords then found at
                                    // SP+24, +26 and +28 get the +136 record's halfwords at +20,
                                    // +24 and +28 added, wrapping at 16 bits.
                                    c.A2 = c.SP + 24;
                                    c.RA = 0x80012770;
                                    MediEvil_game.func_800A4588(c, m);
                                    c.V1 = mem.ReadU32(c.S0 + 136);
                                    c.V0 = mem.ReadU16(c.SP + 24);
                                    c.V1 = mem.ReadU16(c.V1 + 20);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU16((c.SP + 24), (ushort)c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 136);
                                    c.V0 = mem.ReadU16(c.SP + 26);
                                    c.V1 = mem.ReadU16(c.V1 + 24);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU16((c.SP + 26), (ushort)c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 136);
                                    c.V0 = mem.ReadU16(c.SP + 28);
                                    c.V1 = mem.ReadU16(c.V1 + 28);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU16((c.SP + 28), (ushort)c.V0);
                                    // Second point: each component is the sum of the matching
                                    // halfwords of the records at +112 and +116, stored at SP+16,
                                    // +18 and +20.
                                    c.V0 = mem.ReadU32(c.S0 + 112);
                                    c.A0 = mem.ReadU32(c.S0 + 116);
                                    c.V1 = mem.ReadU16(c.V0);
                                    c.V0 = mem.ReadU16(c.A0);
                                    c.A1 = c.SP + 16;
                                    c.V1 = c.V1 + c.V0;
                                    mem.WriteU16((c.SP + 16), (ushort)c.V1);
                                    c.V0 = mem.ReadU32(c.S0 + 112);
                                    c.A0 = mem.ReadU32(c.S0 + 116);
                                    c.V0 = mem.ReadU16(c.V0 + 2);
                                    c.A0 = mem.ReadU16(c.A0 + 2);
                                    c.V1 = c.V1 << 16;
                                    c.V0 = c.V0 + c.A0;
                                    mem.WriteU16((c.SP + 18), (ushort)c.V0);
                                    c.V0 = mem.ReadU32(c.S0 + 112);
                                    c.A0 = mem.ReadU32(c.S0 + 116);
                                    c.V0 = mem.ReadU16(c.V0 + 4);
                                    c.A0 = mem.ReadU16(c.A0 + 4);
                                    // The first sum is sign-extended from 16 bits and shifted
                                    // right by 3, which divides by 8 rounding down: 800 gives 100
                                    // and -12 gives -2. This value replaces the one written at
                                    // SP+16 just before.
                                    c.V1 = (uint)((int)c.V1 >> 19);
                                    mem.WriteU16((c.SP + 16), (ushort)c.V1);
                                    c.V0 = c.V0 + c.A0;
                                    mem.WriteU16((c.SP + 20), (ushort)c.V0);
                                    c.A0 = mem.ReadU32(c.S0 + 136);
                                    // A2 equals A1 (SP+16), so the second func_800A4588 call gets
                                    // one address for both roles; the +136 offsets are then added
                                    // as for the first point.
                                    c.A2 = c.A1;
                                    c.RA = 0x8001281C;
                                    MediEvil_game.func_800A4588(c, m);
                                    c.V1 = mem.ReadU32(c.S0 + 136);
                                    c.V0 = mem.ReadU16(c.SP + 16);
                                    c.V1 = mem.ReadU16(c.V1 + 20);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU16((c.SP + 16), (ushort)c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 136);
                                    c.V0 = mem.ReadU16(c.SP + 18);
                                    c.V1 = mem.ReadU16(c.V1 + 24);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU16((c.SP + 18), (ushort)c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 136);
                                    c.V0 = mem.ReadU16(c.SP + 20);
                                    c.V1 = mem.ReadU16(c.V1 + 28);
                                    // T0 counts the points down from 1, and V0 = T0*8 is the byte
                                    // offset, so the point at SP+24 is tested first and SP+16
                                    // second.
                                    c.T0 = 1;
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU16((c.SP + 20), (ushort)c.V0);
                                    c.V0 = c.T0 << 3;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.A0 = c.SP + 16;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = 528482304;
                                        c.A1 = mem.ReadU32(c.V0 + 164);
                                        c.V1 = mem.ReadU16(c.A0);
                                        c.V0 = mem.ReadU16(c.A1 + 36);
                                        // dx is the point's first halfword minus the object's
                                        // halfword at +36, and dz is its third halfword minus +44;
                                        // they are kept in A3 and A2 and at SP+32 and SP+36.
                                        c.A3 = c.V1 - c.V0;
                                        mem.WriteU16((c.SP + 32), (ushort)c.A3);
                                        c.V1 = mem.ReadU16(c.A0 + 4);
                                        c.V0 = mem.ReadU16(c.A1 + 44);
                                        c.A2 = c.V1 - c.V0;
                                        mem.WriteU16((c.SP + 36), (ushort)c.A2);
                                        c.V1 = mem.ReadU16(c.A0 + 2);
                                        // Height gate: the word at +40 minus the sign-extended
                                        // point y, plus 99, is compared unsigned with 349, so only
                                        // differences from -99 to 249 pass. A difference of 250
                                        // gives 349 and fails, while -100 wraps to a huge value
                                        // and also fails.
                                        c.V0 = mem.ReadU32(c.A1 + 40);
                                        c.V1 = c.V1 << 16;
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 + 99;
                                        c.V0 = (c.V0 < 349) ? 1u : 0u;
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = c.A3 << 16;
                                        }
                                        else
                                        {
                                            // dx and dz are sign-extended before squaring, so a
                                            // stored 0xFFF6 counts as -10; only LO, the low word
                                            // of each product, is used.
                                            c.V0 = c.A3 << 16;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            { long _ml = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_ml; c.HI = (uint)(_ml >> 32); }
                                            c.V1 = c.LO;
                                            c.V0 = c.A2 << 16;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            { long _ml = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_ml; c.HI = (uint)(_ml >> 32); }
                                            c.A3 = c.LO;
                                            c.V0 = c.V1 + c.A3;
                                            // A hit needs dx² + dz² below 4096. For example, dx 30
                                            // and dz 50 give 3400 and hit, while dx 40 and dz 50
                                            // give 4100 and miss.
                                            c.V0 = ((int)c.V0 < 4096) ? 1u : 0u;
                                            if (c.V0 == 0)
                                            {
                                                c.T0 = c.T0 - 1;
                                                goto L;
                                            }
                                            c.T0 = c.T0 - 1;
                                            c.V0 = 7;
                                            // On the first hit, 7 goes to the halfword at S2,
                                            // func_8004B54C gets 1, the S1 constant minus 10560,
                                            // and 3, and func_80046D74 gets 5 and 1. The method
                                            // then returns without testing the other point.
                                            mem.WriteU16(c.S2, (ushort)c.V0);
                                            c.A0 = 1;
                                            c.A1 = 2148466688;
                                            c.A1 = c.A1 - 10560;
                                            c.A2 = 3;
                                            c.RA = 0x8001290C;
                                            MediEvil_game.func_8004B54C(c, m);
                                            c.A0 = 5;
                                            c.A1 = 1;
                                            c.RA = 0x80012918;
                                            MediEvil_game.func_80046D74(c, m);
                                            goto L2;
                                        }
                                        c.T0 = c.T0 - 1;
                                        L:
                                        if ((int)c.T0 < 0)
                                        {
                                            break;
                                        }
                                        c.V0 = c.T0 << 3;
                                    }
                                    c.V0 = c.T0 << 3;
                                }
                            }
                        }
                    }
                }
            }
        L2:
            c.RA = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 56;
        }

        // 0x80012868
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012868(CpuContext c, IMemory m)
        {
            // This is one pass of the func_80012698 loop. It needs V0 = T0*8 plus that routine's
            // frame, T0 and S2, and it stores dx and dz to the same stack slots.
            PSMemory mem = (PSMemory)m;
            c.A0 = c.SP + 16;
            c.A0 = c.A0 + c.V0;
            c.V0 = 528482304;
            c.A1 = mem.ReadU32(c.V0 + 164);
            c.V1 = mem.ReadU16(c.A0);
            c.V0 = mem.ReadU16(c.A1 + 36);
            c.A3 = c.V1 - c.V0;
            mem.WriteU16((c.SP + 32), (ushort)c.A3);
            c.V1 = mem.ReadU16(c.A0 + 4);
            c.V0 = mem.ReadU16(c.A1 + 44);
            c.A2 = c.V1 - c.V0;
            mem.WriteU16((c.SP + 36), (ushort)c.A2);
            c.V1 = mem.ReadU16(c.A0 + 2);
            c.V0 = mem.ReadU32(c.A1 + 40);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 99;
            c.V0 = (c.V0 < 349) ? 1u : 0u;
            // Outside the height range, func_80012920 decrements T0 and either re-enters here for
            // the next point or releases the caller's frame.
            if (c.V0 == 0)
            {
                c.V0 = c.A3 << 16;
                func_80012920(c, m);
                return;
            }
            c.V0 = c.A3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            { long _ml = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_ml; c.HI = (uint)(_ml >> 32); }
            c.V1 = c.LO;
            // Inside the range, V1 holds dx² and A2 still holds dz when control passes to whatever
            // the dispatcher maps to 0x800128D0, the address noted above func_800128D0_gs.
            Dispatcher.Call(c, m, 0x800128D0);
        }

        // 0x800128D0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_gs(CpuContext c, IMemory m)
        {
            // This method expects V1 = dx², A2 = dz and T0 from the preceding pass, and finishes
            // the distance test with the same 4096 limit.
            PSMemory mem = (PSMemory)m;
            c.V0 = c.A2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            { long _ml = (long)(int)c.V0 * (long)(int)c.V0; c.LO = (uint)_ml; c.HI = (uint)(_ml >> 32); }
            c.A3 = c.LO;
            c.V0 = c.V1 + c.A3;
            c.V0 = ((int)c.V0 < 4096) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.T0 = c.T0 - 1;
            }
            else
            {
                // A hit does the same write of 7 and the same two calls as func_80012698, and no
                // further point is tested.
                c.T0 = c.T0 - 1;
                c.V0 = 7;
                mem.WriteU16(c.S2, (ushort)c.V0);
                c.A0 = 1;
                c.A1 = 2148466688;
                c.A1 = c.A1 - 10560;
                c.A2 = 3;
                c.RA = 0x8001290C;
                MediEvil_game.func_8004B54C(c, m);
                c.A0 = 5;
                c.A1 = 1;
                c.RA = 0x80012918;
                MediEvil_game.func_80046D74(c, m);
                goto L;
            }
            // A miss with points left re-enters func_80012868 with the next offset, so the call
            // depth grows by one per remaining point.
            if ((int)c.T0 >= 0)
            {
                c.V0 = c.T0 << 3;
                func_80012868(c, m);
                return;
            }
            c.V0 = c.T0 << 3;
        // Every exit restores S0, S1, S2 and RA from the 56-byte frame of func_80012698 and
        // releases it, so this code is only valid inside that frame.
        L:
            c.RA = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 56;
        }

        // 0x80012920
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012920(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // This path handles a point that failed the height range: it decrements T0 and
            // continues in func_80012868, or releases the func_80012698 frame once T0 is negative.
            c.T0 = c.T0 - 1;
            if ((int)c.T0 >= 0)
            {
                c.V0 = c.T0 << 3;
                func_80012868(c, m);
                return;
            }
            c.V0 = c.T0 << 3;
            c.RA = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 56;
        }

        // 0x80012944
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012944_gs(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP -= 24;
            mem.WriteU32((c.SP + 20), c.RA);
            mem.WriteU32((c.SP + 16), c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            // The block's first halfword is a countdown that the hit path sets to 7; it is
            // decremented and written back before either test.
            c.V0 = mem.ReadU16(c.S0);
            c.V1 = 4294967295;
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.S0, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // After sign extension, only a stored 0xFFFF reads as -1, and that is when
            // func_80046D74 gets 4 and 1. Starting from 7, this happens on the eighth call.
            if (c.V0 != c.V1)
            {
                c.A0 = 4;
            }
            else
            {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x80012988;
                MediEvil_game.func_80046D74(c, m);
            }
            c.V0 = mem.ReadU16(c.S0);
            // func_8004B54C, with the same arguments as on a hit, runs when the new value's low
            // three bits are zero. Counting from 7, that is the seventh call (value 0); 0xFFFF has
            // low bits 7 and does not trigger it.
            c.V0 = c.V0 & 7;
            if (c.V0 != 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = 2148466688;
                c.A1 = c.A1 - 10560;
                c.A2 = 3;
                c.RA = 0x800129AC;
                MediEvil_game.func_8004B54C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            // V0 = 0 is returned on every path.
            c.V0 = 0;
            c.SP += 24;
        }

        // 0x800129C0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800129C0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 32;
            c.V0 = 528482304;
            c.A0 = mem.ReadU32(c.V0 + 164);
            c.V1 = 4294901760;
            mem.WriteU32((c.SP + 28), c.RA);
            mem.WriteU32((c.SP + 24), c.S0);
            c.A1 = mem.ReadU32(c.A0 + 12);
            // V1 becomes 0xFFFF4D2B, so V0 + V1 below 2 (unsigned) holds only when the word at the
            // start of the +12 record is 45781 or 45782. That case sets A1 to 2 directly.
            c.V1 = c.V1 | 19755;
            c.V0 = mem.ReadU32(c.A1);
            c.S0 = mem.ReadU32(c.A0 + 144);
            c.V0 = c.V0 + c.V1;
            c.V0 = (c.V0 < 2) ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.A1 = 2;
                goto L;
            }
            // Otherwise, the byte at +6 of that record picks A1: 1 for the values 1 or 3, and 0
            // for any other value.
            c.V1 = mem.ReadU8(c.A1 + 6);
            if (c.V1 == c.V0)
            {
                c.V0 = 3;
            }
            else
            {
                c.V0 = 3;
                if (c.V1 != c.V0)
                {
                    c.A1 = 0;
                    goto L;
                }
                c.A1 = 0;
            }
            c.A1 = 1;
        L:
            c.V0 = 528482304;
            // func_80043434 gets these arguments: A0 = 262, A1 as chosen above, and A2 and A3 from
            // the block's halfwords at +12 and +16. On the stack it gets the block's halfword at
            // +20 and the +12 record's byte at +17 times 16 (for example, 3 gives 48).
            c.V1 = mem.ReadU16(c.S0 + 20);
            c.A2 = mem.ReadU16(c.S0 + 12);
            c.A3 = mem.ReadU16(c.S0 + 16);
            c.V0 = mem.ReadU32(c.V0 + 164);
            mem.WriteU32((c.SP + 16), c.V1);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V0 = mem.ReadU8(c.V0 + 17);
            c.A0 = 262;
            c.V0 = c.V0 << 4;
            mem.WriteU32((c.SP + 20), c.V0);
            c.RA = 0x80012A50;
            MediEvil_game.func_80043434(c, m);
            c.RA = 0x80012A58;
            // func_800434EC is called right away, with no registers set here.
            MediEvil_game.func_800434EC(c, m);
            c.A0 = 142;
            c.V1 = mem.ReadU32(c.S0 + 4);
            // The block's halfword at +2 is set to 640, bit 0 of the halfword at +8 in the record
            // named by the block's +4 word is set, and then func_80048548 gets 142 and 1.
            c.V0 = 640;
            mem.WriteU16((c.S0 + 2), (ushort)c.V0);
            c.V0 = mem.ReadU16(c.V1 + 8);
            c.A1 = 1;
            c.V0 = c.V0 | c.A1;
            mem.WriteU16((c.V1 + 8), (ushort)c.V0);
            c.RA = 0x80012A7C;
            MediEvil_game.func_80048548(c, m);
            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 32;
        }

        // 0x80012A8C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012A8C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = mem.ReadU32(c.V0 + 164);
            c.SP -= 56;
            mem.WriteU32((c.SP + 48), c.RA);
            c.V0 = mem.ReadU32(c.A0 + 12);
            c.V1 = 1;
            c.A1 = mem.ReadU8(c.V0 + 6);
            c.A3 = mem.ReadU32(c.A0 + 144);
            // The byte at +6 of the +12 record chooses the scale as in func_800129C0: values 1 and
            // 3 shift left by 5, and any other value shifts by 6.
            if (c.A1 != c.V1)
            {
                c.V0 = 3;
                if (c.A1 != c.V0)
                {
                    goto L;
                }
            }
            // The object's sign-extended halfwords at +20, +26 and +32 become words at SP+24, +28
            // and +32. For example, -3 gives -96 with the shift by 5 and -192 with the shift by 6.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
            c.V0 = c.V0 << 5;
            mem.WriteU32((c.SP + 24), c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 26);
            c.V0 = c.V0 << 5;
            mem.WriteU32((c.SP + 28), c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 32);
            c.V0 = c.V0 << 5;
            goto L2;
        L:
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 20);
            c.V0 = c.V0 << 6;
            mem.WriteU32((c.SP + 24), c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 26);
            c.V0 = c.V0 << 6;
            mem.WriteU32((c.SP + 28), c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 32);
            c.V0 = c.V0 << 6;
        L2:
            mem.WriteU32((c.SP + 32), c.V0);
            // Three halfwords of 1023 go to SP+40..44 and the fifth argument 4 goes to SP+16.
            // func_80053CC0 then gets the block's +8 word, the block address plus 12, the word
            // triple and the halfword triple.
            c.V0 = 1023;
            mem.WriteU16((c.SP + 40), (ushort)c.V0);
            mem.WriteU16((c.SP + 42), (ushort)c.V0);
            mem.WriteU16((c.SP + 44), (ushort)c.V0);
            c.V0 = 4;
            c.A1 = c.A3 + 12;
            c.A2 = c.SP + 24;
            mem.WriteU32((c.SP + 16), c.V0);
            c.A0 = mem.ReadU32(c.A3 + 8);
            c.A3 = c.SP + 40;
            c.RA = 0x80012B48;
            MediEvil_game.func_80053CC0(c, m);
            c.RA = mem.ReadU32(c.SP + 48);
            c.SP += 56;
        }

        // 0x80012B58
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012B58(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // This calls func_80046D74 with 1 and 1 inside a 24-byte frame that preserves RA;
            // other paths in this file pass 5 or 4 as the first argument instead.
            c.SP -= 24;
            c.A0 = 1;
            mem.WriteU32((c.SP + 16), c.RA);
            c.A1 = c.A0;
            c.RA = 0x80012B6C;
            MediEvil_game.func_80046D74(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        // 0x80012B7C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012B7C(CpuContext c, IMemory m)
        {
        }

        // 0x80012B84
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012B84(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The registers are set up for the loop: T0 counts 17 passes, A2 starts at 23 as a
            // byte index past T2, T3 holds the value 1 written when a flag is set, and A3 walks 17
            // word divisors starting at 2147549184 + 28864.
            c.T0 = 0;
            c.V0 = 2148466688;
            c.T2 = c.V0 - 5844;
            c.T3 = 1;
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A2 = 23;
            // The block's first word, reached through the same pointer chain as in the other
            // methods, is incremented once and written back before the loop. Every pass then
            // rereads that same value.
            c.T1 = mem.ReadU32(c.V0 + 144);
            c.V1 = 2147549184;
            c.V0 = mem.ReadU32(c.T1);
            c.A3 = c.V1 + 28864;
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.T1, c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = mem.ReadU32(c.T1);
                c.A0 = mem.ReadU32(c.A3);
                // Each divisor d tests the counter n twice, with unsigned division. If (n + 60) %
                // d is 0, the flag is set to 1 and the second test is skipped; otherwise, if n % d
                // is 0, the flag is cleared; in every other case it is left unchanged.
                c.V0 = c.A1 + 60;
                if (c.A0 != 0)
                {
                    c.LO = c.V0 / c.A0;
                    c.HI = c.V0 % c.A0;
                }
                c.V1 = c.HI;
                // With d = 100, the flag is set at n = 40, 140 and so on, and cleared at 100, 200
                // and so on. When d divides 60, both tests agree and only the set branch runs.
                if (c.V1 != 0)
                {
                    c.V0 = c.A2 + c.T2;
                }
                else
                {
                    c.V0 = c.A2 + c.T2;
                    // The flags sit at T2 + 31 through T2 + 47, one per divisor, since A2 runs
                    // from 23 to 39 and 8 is added.
                    mem.WriteU8((c.V0 + 8), (byte)c.T3);
                    goto L;
                }
                if (c.A0 != 0)
                {
                    c.LO = c.A1 / c.A0;
                    c.HI = c.A1 % c.A0;
                }
                c.V0 = c.HI;
                if (c.V0 != 0)
                {
                    c.V0 = c.A2 + c.T2;
                }
                else
                {
                    c.V0 = c.A2 + c.T2;
                    mem.WriteU8((c.V0 + 8), (byte)0);
                }
                L:
                c.A2 = c.A2 + 1;
                c.T0 = c.T0 + 1;
                // The loop ends after the 17th pass and leaves V0 = 0 as the result.
                c.V0 = (c.T0 < 17) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.A3 = c.A3 + 4;
            }
            c.A3 = c.A3 + 4;
            c.V0 = 0;
        }
    }
}
