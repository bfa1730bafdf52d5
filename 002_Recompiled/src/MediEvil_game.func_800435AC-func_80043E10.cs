/*
 * Steps counters, builds records and manages linked lists in emulated memory, working through the
 * CPU register context. Arguments arrive in A0 to A3, and a fifth argument sits at the caller's
 * SP+16. Each method saves RA and the S registers it uses in its own stack frame and restores them
 * before returning, so SP must point at valid memory on entry. Many methods reach a shared object
 * through the word stored at 528482304+164. Bit 0 of the word at +80 links func_80043880, which
 * clears it, with func_800439A4, func_80043A98 and func_80043B30, which test it. func_80043C44
 * adds or updates nodes in the list at an object's +108, func_80043D40 removes its head, and
 * func_80043D80 and func_80043E10 move a cursor kept at GP+1392.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Steps the signed 16-bit counter at +88 of the shared object, and on some counter values
        /// builds stack records for func_80029338 and func_8004B54C. A counter of -1 (0xFFFF) is
        /// left as it is and nothing else runs. Bit 5 of the byte at +52 picks the mode: when set,
        /// the counter runs up to 121 before it wraps and the record-building block runs; when
        /// clear, the counter only cycles from 0 to 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800435AC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Reserves a 64-byte frame. RA and S0 are saved at SP+60 and SP+56 and restored at the
            // end, and SP+16 to SP+50 hold the temporary records whose addresses go to callees.
            c.SP -= 64;
            c.A1 = 528482304;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.V1 = uint.MaxValue;
            mem.WriteU32(c.SP + 60u, c.RA);
            mem.WriteU32(c.SP + 56u, c.S0);
            // The counter is read twice: sign-extended into V0 for the comparison with -1 in V1,
            // and zero-extended into A0 for the arithmetic and the low-bit test.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 88);
            c.A0 = mem.ReadU16(c.A1 + 88);
            if (c.V0 == c.V1)
            {
                c.A3 = c.A0 + 1u;
            }
            else
            {
                c.A3 = c.A0 + 1u;
                c.V0 = mem.ReadU8(c.A1 + 52);
                // A2 holds the mode bit. V1 holds the counter's low two bits, and the wrap limit
                // is checked only when they equal 1 (old counter 1, 5, 9 and so on).
                c.V1 = c.A0 & 3u;
                c.V0 = c.V0 >> 5;
                c.A2 = c.V0 & 1u;
                c.V0 = 1u;
                if (c.V1 != c.V0)
                {
                    // Other counter values just store counter+1. V0 is 1 here, so the block below
                    // runs exactly when the mode bit is set.
                    mem.WriteU16(c.A1 + 88, (ushort)c.A3);
                }
                else
                {
                    mem.WriteU16(c.A1 + 88, (ushort)c.A3);
                    // V1 equals 1 on this path, so this tests whether the mode bit is set.
                    if (c.A2 == c.V1)
                    {
                        c.V0 = mem.ReadU8(c.A1 + 52);
                        c.V0 = c.V0 & 32;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.A3 << 16;
                            c.V1 = 10;
                        }
                        else
                        {
                            c.V0 = c.A3 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // With the mode bit set the limit is 120, and once the new counter
                            // reaches 116, A2 is cleared so the block below is skipped on this
                            // call.
                            c.V0 = (uint)((int)c.V0 < 116 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V1 = 120;
                            }
                            else
                            {
                                c.V1 = 120;
                                c.A2 = 0u;
                            }
                        }
                    }
                    else
                    {
                        // Mode bit clear gives limit 5. Example: an old counter of 5 gives 6, and
                        // 6 >= 5, so +88 is reset to 0 and the counter cycles through 0..5.
                        c.V1 = 5;
                    }
                    c.A0 = 528482304;
                    c.A0 = mem.ReadU32(c.A0 + 164);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 88);
                    // Re-reads the stored counter+1 and resets it to 0 once it reaches the limit
                    // in V1. With limit 120 the highest value kept is 121, because old 121 is the
                    // first value with low bits 1 whose successor (122) passes the limit.
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        mem.WriteU16(c.A0 + 88u, 0);
                    }
                }
                // Entered only when A2 is 1, that is, when the mode bit is set and the 116 check
                // has not cleared it.
                if (c.A2 == c.V0)
                {
                    c.A0 = 528482304;
                    c.A0 = mem.ReadU32(c.A0 + 164);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 88);
                    c.V0 = (uint)((int)c.V1 < 90 ? 1 : 0);
                    // A record is built only for counter values 1 to 89, starting from a copy of
                    // the three words at +36, +40 and +44 into SP+16..SP+24.
                    if (c.V0 != 0 && c.V1 != 0)
                    {
                        c.V0 = mem.ReadU32(c.A0 + 36);
                        mem.WriteU32(c.SP + 16u, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 40);
                        mem.WriteU32(c.SP + 20u, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 44);
                        mem.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = mem.ReadU8(c.A0 + 52);
                        c.V0 = c.V0 & 32;
                        // When bit 5 reads clear, the three words get inline offsets. Otherwise
                        // func_8003AEE0 fills the SP+16 record, with A0 still holding the shared
                        // object and A1 = 0.
                        if (c.V0 == 0)
                        {
                            c.A1 = 0u;
                            c.S0 = 2181562368;
                            // Before each call, RA is set to a fixed return address, which the
                            // callee saves and restores in its frame the same way the methods here
                            // do.
                            c.RA = 0x800436D4;
                            func_800A43B8(c, m);
                            // S0 becomes 2181562368|8323. Its signed 64-bit product with the
                            // returned V0 yields a quotient q, and V0 minus q*63 (q<<6 minus q) is
                            // added after subtracting 31. Example: V0 = 100 gives HI = -50, q =
                            // (-50+100)>>5 = 1 and remainder 37, so SP+16 becomes its old value -
                            // 31 + 37.
                            c.S0 = c.S0 | 8323;
                            long mul0 = (long)(int)c.V0 * (long)(int)c.S0;
                            c.LO = (uint)(mul0);
                            c.HI = (uint)(mul0 >> 32);
                            c.A1 = mem.ReadU32(c.SP + 16u);
                            c.A1 = c.A1 - 31u;
                            c.V1 = c.HI;
                            c.A0 = c.V1 + c.V0;
                            c.A0 = (uint)((int)c.A0 >> 5);
                            c.V1 = (uint)((int)c.V0 >> 31);
                            c.A0 = c.A0 - c.V1;
                            c.V1 = c.A0 << 6;
                            c.V1 = c.V1 - c.A0;
                            c.V0 = c.V0 - c.V1;
                            c.A1 = c.A1 + c.V0;
                            mem.WriteU32(c.SP + 16u, c.A1);
                            c.RA = 0x80043714;
                            func_800A43B8(c, m);
                            c.V1 = 528482304;
                            c.V1 = mem.ReadU32(c.V1 + 164);
                            c.V1 = mem.ReadU32(c.V1 + 8);
                            c.V1 = mem.ReadU16(c.V1 + 88);
                            // The divisor comes from the halfword h at +88 of the object linked at
                            // +8 of the shared object. A0 gets h>>2 and the divisor is h>>1 plus
                            // h>>2, both arithmetic shifts. Example: h = 40 gives A0 = 10 and
                            // divisor 30.
                            c.V1 = c.V1 << 16;
                            c.A0 = (uint)((int)c.V1 >> 18);
                            c.V1 = (uint)((int)c.V1 >> 17);
                            c.V1 = c.V1 + c.A0;
                            // A zero divisor leaves LO and HI unchanged, and INT_MIN / -1 gives
                            // the fixed pair 0x80000000 and 0, so no .NET division exception can
                            // occur.
                            if (c.V1 != 0u)
                            {
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 2147483648;
                                    c.HI = 0;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            // HI holds V0 modulo the divisor, and SP+20 is lowered by h>>2 plus
                            // that remainder. Example: h = 40 and V0 = 47 give 10 + 17 = 27
                            // subtracted.
                            c.V1 = c.HI;
                            c.V0 = mem.ReadU32(c.SP + 20u);
                            c.A0 = c.A0 + c.V1;
                            c.V0 = c.V0 - c.A0;
                            mem.WriteU32(c.SP + 20u, c.V0);
                            c.RA = 0x8004375C;
                            func_800A43B8(c, m);
                            // Applies the same remainder-by-63 offset to SP+24, with S0 still
                            // holding the multiplier.
                            long mul1 = (long)(int)c.V0 * (long)(int)c.S0;
                            c.LO = (uint)(mul1);
                            c.HI = (uint)(mul1 >> 32);
                            c.A1 = mem.ReadU32(c.SP + 24u);
                            c.A1 = c.A1 - 31u;
                            c.V1 = c.HI;
                            c.A0 = c.V1 + c.V0;
                            c.A0 = (uint)((int)c.A0 >> 5);
                            c.V1 = (uint)((int)c.V0 >> 31);
                            c.A0 = c.A0 - c.V1;
                            c.V1 = c.A0 << 6;
                            c.V1 = c.V1 - c.A0;
                            c.V0 = c.V0 - c.V1;
                            c.A1 = c.A1 + c.V0;
                            mem.WriteU32(c.SP + 24u, c.A1);
                        }
                        else
                        {
                            c.A1 = 0u;
                            c.A2 = c.SP + 16u;
                            c.RA = 0x800436C4;
                            func_8003AEE0(c, m);
                        }
                        c.RA = 0x8004379C;
                        func_800A43B8(c, m);
                        // Masks the value to 0..4095, recentres it to -2047..2048 and scales it by
                        // 16, giving -32752..32768 for the words at SP+32 and SP+40. SP+36 is set
                        // to 0.
                        c.V0 = c.V0 & 4095;
                        c.V0 = c.V0 - 2047;
                        c.V0 = c.V0 << 4;
                        mem.WriteU32(c.SP + 32u, c.V0);
                        mem.WriteU32(c.SP + 36u, 0u);
                        c.RA = 0x800437B4;
                        func_800A43B8(c, m);
                        c.V0 = c.V0 & 4095;
                        c.V0 = c.V0 - 2047;
                        c.V0 = c.V0 << 4;
                        mem.WriteU32(c.SP + 40u, c.V0);
                        c.RA = 0x800437C8;
                        func_800A43B8(c, m);
                        // The bytes at SP+48..SP+50 get V0&15, then (V0&31)+47 (range 47..78),
                        // then V0&15, each from its own call.
                        c.V0 = c.V0 & 15;
                        mem.WriteU8(c.SP + 48u, (byte)c.V0);
                        c.RA = 0x800437D4;
                        func_800A43B8(c, m);
                        c.V0 = c.V0 & 31;
                        c.V0 = c.V0 + 47;
                        mem.WriteU8(c.SP + 49u, (byte)c.V0);
                        c.RA = 0x800437E4;
                        func_800A43B8(c, m);
                        // func_80029338 receives the base record at SP+16, the three-word record
                        // at SP+32, the byte triple at SP+48 and A3 = 0.
                        c.A0 = c.SP + 16u;
                        c.A1 = c.SP + 32u;
                        c.A2 = c.SP + 48u;
                        c.V0 = c.V0 & 15;
                        c.A3 = 0u;
                        mem.WriteU8(c.SP + 50u, (byte)c.V0);
                        c.RA = 0x80043800;
                        func_80029338(c, m);
                    }
                    c.V0 = 528482304;
                    c.V0 = mem.ReadU32(c.V0 + 164);
                    c.V1 = 105;
                    // Reloads the counter after any reset. The value 105 takes the fixed-address
                    // call, and nonzero multiples of 8 below 105 (8, 16 up to 104) take the
                    // stack-record call.
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 88);
                    c.V0 = mem.ReadU16(c.V0 + 88);
                    if (c.A0 != c.V1)
                    {
                        c.V0 = c.V0 & 7;
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)((int)c.A0 < 105 ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.A0 < 105 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                // A counter of 0 only sets S0 and skips the call.
                                if (c.A0 == 0)
                                {
                                    c.S0 = 96;
                                }
                                else
                                {
                                    c.S0 = 96;
                                    // SP+48 and SP+50 get 96, and SP+49 gets the returned V0 with
                                    // bits 6 and 7 forced on. The triple goes to func_8004B54C
                                    // with A0 = 6 and A2 = 8.
                                    mem.WriteU8(c.SP + 48u, (byte)c.S0);
                                    c.RA = 0x80043850;
                                    func_800A43B8(c, m);
                                    c.A0 = 6u;
                                    c.A1 = c.SP + 48u;
                                    c.A2 = 8u;
                                    c.V0 = c.V0 | 192;
                                    mem.WriteU8(c.SP + 49u, (byte)c.V0);
                                    mem.WriteU8(c.SP + 50u, (byte)c.S0);
                                    c.RA = 0x80043870;
                                    func_8004B54C(c, m);
                                }
                            }
                        }
                    }
                    else
                    {
                        c.V0 = c.V0 & 7;
                        c.A0 = 6u;
                        // At 105, func_8004B54C gets A0 = 6, A2 = 15 and A1 = 2148466688 - 10556,
                        // a fixed address used in place of the stack bytes.
                        c.A1 = 2148466688;
                        c.A1 = c.A1 - 10556;
                        c.A2 = 15u;
                        c.RA = 0x80043870;
                        func_8004B54C(c, m);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 60u);
            c.S0 = mem.ReadU32(c.SP + 56u);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Resets fields of the shared object: it clears +56, runs follow-up calls and a callback
        /// chosen by its fields, and finally clears bit 0 of +80, the flag that func_800439A4 tests
        /// before calling this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043880(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = 528482304;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16u, c.RA);
            // Bit 4 of the word at +72 decides whether func_8002D0F4 runs, and +56 is cleared
            // either way.
            c.V0 = mem.ReadU32(c.A0 + 72);
            c.V0 = c.V0 & 16;
            if (c.V0 == 0)
            {
                mem.WriteU32(c.A0 + 56u, 0u);
            }
            else
            {
                mem.WriteU32(c.A0 + 56u, 0u);
                c.RA = 0x800438AC;
                func_8002D0F4(c, m);
            }
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 120);
            if (c.V0 != 0)
            {
                c.RA = 0x800438D0;
                func_8003CC44(c, m);
            }
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 132);
            // When +132 holds a record pointer, that record's first byte is zeroed, its +16 gets
            // the word at GP+240, and its +20 gets the word at +364 of the record pointed to by
            // GP+1504.
            if (c.V0 != 0)
            {
                mem.WriteU8(c.V0, (byte)0);
                c.A0 = 528482304;
                c.A0 = mem.ReadU32(c.A0 + 164);
                c.V0 = mem.ReadU32(c.GP + 240);
                c.V1 = mem.ReadU32(c.A0 + 132);
                mem.WriteU32(c.V1 + 16u, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1504);
                c.V1 = mem.ReadU32(c.A0 + 132);
                c.V0 = mem.ReadU32(c.V0 + 364u);
                mem.WriteU32(c.V1 + 20u, c.V0);
                c.A1 = mem.ReadU32(c.A0 + 128);
                // The record's +24 is set to the +128 pointer plus 128 only when +128 is nonzero
                // and bit 3 of +84 is clear. Otherwise +24 keeps its value.
                if (c.A1 != 0)
                {
                    c.V0 = mem.ReadU32(c.A0 + 84);
                    c.V0 = c.V0 & 8;
                    if (c.V0 != 0)
                    {
                        c.V0 = c.A1 + 128u;
                    }
                    else
                    {
                        c.V0 = c.A1 + 128u;
                        c.V1 = mem.ReadU32(c.A0 + 132);
                        mem.WriteU32(c.V1 + 24u, c.V0);
                    }
                }
            }
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 8);
            c.V0 = mem.ReadU32(c.V0 + 136);
            // The word at +136 of the record linked at +8 is a code address, and Dispatcher.Call
            // runs it only when it is nonzero.
            if (c.V0 != 0)
            {
                c.RA = 0x80043978;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 80);
            // 4294967294 is ~1, so only bit 0 of +80 is cleared.
            c.A0 = 4294967294;
            c.V1 = c.V1 & c.A0;
            mem.WriteU32(c.V0 + 80u, c.V1);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Works on the object in A0, kept in S0 throughout, between func_80047F60 and
        /// func_80047F98. If bit 0 of +80 is set, func_80043880 runs first. It then calls
        /// func_800482FC and the optional +160 callback of S0's +8 record, both with A0 = 1, where
        /// func_80043A98 passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800439A4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 0x800439B8;
            func_80047F60(c, m);
            c.V0 = mem.ReadU32(c.S0 + 80);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.RA = 0x800439D4;
                func_80043880(c, m);
            }
            c.A0 = 1u;
            c.RA = 0x800439DC;
            func_800482FC(c, m);
            c.V0 = mem.ReadU32(c.S0 + 8);
            c.V0 = mem.ReadU32(c.V0 + 160);
            if (c.V0 != 0)
            {
                c.A0 = 1u;
                c.RA = 0x800439FC;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            // A nonzero +60 selects func_80047A5C, while func_80043A98 calls func_80047ABC on the
            // same test.
            c.V0 = mem.ReadU32(c.S0 + 60);
            if (c.V0 != 0)
            {
                c.RA = 0x80043A14;
                func_80047A5C(c, m);
            }
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 124);
            // func_800467E8 runs with A0 = 1 only when the shared object's +124 is nonzero. V1 is
            // reloaded afterward because the callee is free to change it.
            if (c.V0 == 0)
            {
                c.V1 = 4026466304;
            }
            else
            {
                c.V1 = 4026466304;
                c.A0 = 1u;
                c.RA = 0x80043A38;
                func_800467E8(c, m);
                c.V1 = 4026466304;
            }
            // V1 becomes 0xEFFFFFFF, so the store clears bit 28 of +80 and keeps every other bit.
            c.V1 = c.V1 | 65535;
            c.V0 = mem.ReadU32(c.S0 + 80);
            c.A0 = mem.ReadU32(c.S0 + 128);
            c.V0 = c.V0 & c.V1;
            // With a record at +128, this copies the word at +28 and the halfword at +32 of the
            // record at +12 into that record's +156 and +160, then calls func_800361B4 with A0 =
            // this object and A1 = A2 = 0.
            if (c.A0 == 0)
            {
                mem.WriteU32(c.S0 + 80u, c.V0);
            }
            else
            {
                mem.WriteU32(c.S0 + 80u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12);
                c.A1 = 0u;
                c.V0 = mem.ReadU32(c.V0 + 28);
                c.A2 = c.A1;
                mem.WriteU32(c.A0 + 156u, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12);
                c.V1 = mem.ReadU32(c.S0 + 128);
                c.V0 = mem.ReadU16(c.V0 + 32);
                c.A0 = c.S0;
                mem.WriteU16(c.V1 + 160u, (ushort)c.V0);
                c.RA = 0x80043A80;
                func_800361B4(c, m);
            }
            c.RA = 0x80043A88;
            func_80047F98(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Does its work only while bit 0 of the object's +80 is clear; otherwise it returns
        /// without calling the func_80047F60/func_80047F98 pair. It runs the +160 callback of the
        /// shared object's +8 record and func_800482FC, both with A0 = 0, then func_80047064 with
        /// 1, and func_80047ABC when +60 is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043A98(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20u, c.RA);
            c.V0 = mem.ReadU32(c.S0 + 80);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0)
            {
                c.RA = 0x80043AC4;
                func_80047F60(c, m);
                c.V0 = 528482304;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 8);
                c.V0 = mem.ReadU32(c.V0 + 160);
                if (c.V0 != 0)
                {
                    c.A0 = 0u;
                    c.RA = 0x80043AF0;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
                c.A0 = 0u;
                c.RA = 0x80043AF8;
                func_800482FC(c, m);
                c.A0 = 1u;
                c.RA = 0x80043B00;
                func_80047064(c, m);
                c.V0 = mem.ReadU32(c.S0 + 60);
                if (c.V0 != 0)
                {
                    c.RA = 0x80043B18;
                    func_80047ABC(c, m);
                }
                c.RA = 0x80043B20;
                func_80047F98(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Tears down the object in A0. With bit 0 of +80 clear it runs optional hooks. It then
        /// empties the object's +108 list and passes the object to func_800A42B4. func_80047F60 is
        /// called regardless of the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043B30(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            c.RA = 0x80043B48;
            func_80047F60(c, m);
            c.V0 = mem.ReadU32(c.S0 + 80);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0)
            {
                c.V0 = 528482304;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 148);
                // func_8004BCA0 runs when the shared object's +148 is nonzero, followed by the
                // +172 callback of this object's +8 record.
                if (c.V0 != 0)
                {
                    c.RA = 0x80043B80;
                    func_8004BCA0(c, m);
                }
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V0 = mem.ReadU32(c.V0 + 172);
                if (c.V0 != 0)
                {
                    c.RA = 0x80043BA0;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = mem.ReadU32(c.S0 + 60);
                if (c.V0 == 0)
                {
                    c.V1 = 262144u;
                }
                else
                {
                    // 262144 is bit 18 of +80, and func_8004752C runs only when +60 is nonzero and
                    // that bit is clear.
                    c.V1 = 262144u;
                    c.V0 = mem.ReadU32(c.S0 + 80);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0)
                    {
                        c.RA = 0x80043BCC;
                        func_8004752C(c, m);
                    }
                }
            }
            // A null head skips this step. Otherwise func_80043D40 removes head nodes, and the
            // loop stops as soon as the head's link word equals -1, the end marker written by
            // func_80043C44.
            c.V1 = mem.ReadU32(c.S0 + 108);
            if (c.V1 == 0)
            {
                c.V0 = uint.MaxValue;
            }
            else
            {
                c.V0 = uint.MaxValue;
                c.V1 = mem.ReadU32(c.V1);
                if (c.V1 == c.V0)
                {
                    c.S1 = c.V0;
                }
                else
                {
                    c.S1 = c.V0;
                    do
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S0;
                        c.RA = 0x80043BF4;
                        func_80043D40(c, m);
                        c.V0 = mem.ReadU32(c.S0 + 108);
                        c.V0 = mem.ReadU32(c.V0);
                    }
                    while (c.V0 != c.S1);
                }
            }
            c.RA = 0x80043C14;
            func_80047F98(c, m);
            // If GP+1376 still holds this object's address, it is set to 0 before the object goes
            // to func_800A42B4.
            c.V0 = mem.ReadU32(c.GP + 1376);
            if (c.S0 == c.V0)
            {
                mem.WriteU32(c.GP + 1376u, 0u);
            }
            c.A0 = c.S0;
            c.RA = 0x80043C30;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Adds or updates an entry in the list headed at +108 of the object in A0. Node layout: +0
        /// link (-1 ends the list), +4 and +8 keys from A1 and A2, +12 value from A3, +16 pointer
        /// to inline data at +20 or 0, then the data. The fifth argument, a data size, is read at
        /// SP+64, which is the caller's SP+16 once this 48-byte frame is subtracted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043C44(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 48;
            mem.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            mem.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A2;
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.S4 + 108);
            c.S3 = mem.ReadU32(c.SP + 64);
            bool found = false;
            // An empty list is 0, not -1, so the search is skipped and a new node is built.
            if (c.S0 == 0)
            {
                c.S5 = c.A3;
            }
            else
            {
                c.S5 = c.A3;
                c.V1 = uint.MaxValue;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 4);
                    // A node matches only when both +4 and +8 equal the keys. The first match
                    // wins, and only its +12 is overwritten while its data stays as it was.
                    if (c.V0 == c.S1)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 8);
                        if (c.V0 == c.S2)
                        {
                            found = true;
                            break;
                        }
                    }
                    c.S0 = mem.ReadU32(c.S0);
                }
                while (c.S0 != c.V1);
            }
            if (found)
            {
                mem.WriteU32(c.S0 + 12u, c.S5);
            }
            else
            {
                // With no match, func_800A403C is called with S3+20 (the 20-byte header plus S3
                // data bytes) and A1 = 0, and its V0 becomes the new node.
                c.A0 = c.S3 + 20u;
                c.A1 = 0u;
                c.RA = 0x80043CC0;
                func_800A403C(c, m);
                c.S0 = c.V0;
                mem.WriteU32(c.S0 + 4u, c.S1);
                mem.WriteU32(c.S0 + 8u, c.S2);
                // A size of 0 stores a null data pointer; otherwise +16 points at +20, just past
                // the header.
                if (c.S3 == 0)
                {
                    mem.WriteU32(c.S0 + 12u, c.S5);
                    mem.WriteU32(c.S0 + 16u, 0u);
                }
                else
                {
                    mem.WriteU32(c.S0 + 12u, c.S5);
                    c.V0 = c.S0 + 20u;
                    mem.WriteU32(c.S0 + 16u, c.V0);
                }
                // func_8002348C receives the data pointer, 0 and the size, and is called only when
                // the size is positive as a signed value.
                if ((int)c.S3 <= 0)
                {
                    c.A1 = 0u;
                }
                else
                {
                    c.A1 = 0u;
                    c.A0 = mem.ReadU32(c.S0 + 16);
                    c.A2 = c.S3;
                    c.RA = 0x80043D00;
                    func_8002348C(c, m);
                }
                // The node is pushed at the front, and on an empty list its link becomes -1.
                // Example: one add gives head, node, -1; a second add gives head, new node, old
                // node, -1.
                c.V0 = mem.ReadU32(c.S4 + 108);
                if (c.V0 == 0)
                {
                    c.V0 = uint.MaxValue;
                }
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU32(c.S4 + 108u, c.S0);
            }
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Removes the head node of the +108 list of the object in A0 and passes it, still in A0,
        /// to func_800A42B4. The head must be non-null, because its link is read without a check. A
        /// link of -1 leaves the head at 0, the empty value that func_80043C44 expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043D40(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A2 = c.A0;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = mem.ReadU32(c.A2 + 108);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = uint.MaxValue;
            if (c.V1 == c.V0)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.A1 = c.V1;
            }
            mem.WriteU32(c.A2 + 108u, c.A1);
            c.RA = 0x80043D70;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Advances the cursor at GP+1392 through linked nodes (+0 link, +4 and +8 code addresses,
        /// +12 count) and calls the +4 callback of the node it stops on. S0 keeps the starting
        /// node, so a node whose count reaches zero is unlinked by copying its link into S0's +0.
        /// That node then goes to func_800A42B4, and the loop tries the node after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043D80(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.GP + 1392);
            mem.WriteU32(c.SP + 20u, c.RA);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0);
                mem.WriteU32(c.GP + 1392u, c.V0);
                c.A0 = mem.ReadU32(c.GP + 1392);
                c.V1 = mem.ReadU32(c.A0 + 12);
                c.V0 = uint.MaxValue;
                // A count of -1 is never decremented, and a nonzero word at 2148466688-4496 stops
                // all counting. In both cases the node is kept and its callback runs.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148466688;
                    break;
                }
                c.V0 = 2148466688;
                c.V0 = mem.ReadU32(c.V0 - 4496);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 - 1u;
                    break;
                }
                // Example: a count of 3 becomes 2, is stored, and the loop stops there. A count of
                // 1 becomes 0, so the node is unlinked and the loop moves on to its successor.
                c.V0 = c.V1 - 1u;
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.A0 + 12u, c.V0);
                    break;
                }
                mem.WriteU32(c.A0 + 12u, c.V0);
                c.V0 = mem.ReadU32(c.A0);
                mem.WriteU32(c.S0, c.V0);
                c.RA = 0x80043DD8;
                func_800A42B4(c, m);
            }
            // The code address at +4 of the node now at the cursor is called only when it is
            // nonzero.
            c.V0 = mem.ReadU32(c.GP + 1392);
            c.V0 = mem.ReadU32(c.V0 + 4);
            if (c.V0 != 0)
            {
                c.RA = 0x80043E00;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Moves the GP+1392 cursor one node along its link and calls the new node's +8 code
        /// address when it is nonzero. Unlike func_80043D80, it does no counting and no unlinking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043E10(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1392);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V0 = mem.ReadU32(c.V0);
            c.V1 = mem.ReadU32(c.V0 + 8);
            mem.WriteU32(c.GP + 1392u, c.V0);
            if (c.V1 != 0)
            {
                c.RA = 0x80043E3C;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24;
        }
    }
}
