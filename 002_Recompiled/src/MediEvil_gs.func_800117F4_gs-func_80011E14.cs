/*
 * These methods run routines written against a CpuContext register file and an emulated memory:
 * arguments go in A0–A3, results come back in V0, and RA and S registers are saved in stack frames
 * below SP. Several of them share one record, found by reading the word at 0x1F800000+164 and then
 * that object's +144 word. func_8001198C fills the record, and func_80011A58, func_80011E14 and
 * func_80011C34 then step it once per call, work out a position from it, query func_800361B4 and
 * pass the results to func_800485EC and func_800A7A3C. func_800117F4_gs and func_80011DB8_gs have
 * no prologue and run inside a stack frame a caller has already built, so they depend on that
 * frame's layout.
 */
#pragma warning disable CA1822, IDE1006, CS8081
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using s64 = System.Int64;
using s32 = System.Int32;
using u32 = System.UInt32;
using u16 = System.UInt16;

namespace Recompiled {
    public static partial class MediEvil_gs {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117F4_gs(CpuContext c, IMemory m) {
            // Every method views m through this cast; a memory object that is not a PSMemory
            // throws InvalidCastException here.
            PSMemory a = (PSMemory)m;
            // The caller must already have opened a 40-byte frame, saved RA at SP+32 and stored
            // two components at SP+16 and SP+20; this difference becomes the third component at
            // SP+24.
            c.V0 = c.V0 - c.A0;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1 = a.ReadU8(c.A1 + 92u);
            // The unsigned subtract-and-compare is true only for bytes 15 and 16: a byte of 14
            // gives 14-15 = 0xFFFFFFFF, which is not below 2. Those two values go straight to the
            // epilogue.
            c.V0 = c.V1 - 15u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 24;
            } else {
                c.V0 = c.V1 << 24;
                // Shifting left 24 and then arithmetically right 24 sign-extends the byte, so
                // bytes 128..255 become negative and can never match 11, 19 or 17 below.
                c.V1 = (uint)((int)c.V0 >> 24);
                c.V0 = 11u;
                // A byte of 11, 19 or 17 also skips all remaining work; both arms of each test
                // load the same constant because the next comparison needs it in V0 either way.
                if (c.V1 == c.V0) {
                    c.V0 = 19u;
                } else {
                    c.V0 = 19u;
                    if (c.V1 == c.V0) {
                        c.V0 = 17u;
                    } else {
                        c.V0 = 17u;
                        if (c.V1 != c.V0) {
                            c.V0 = (uint)(short)a.ReadU16(c.A1 + 90u);
                            // A signed halfword at A1+90 of 1000 or less leads to the branch
                            // below, which stores 1 into word +4 of the block at A1+144 and then
                            // signals func_80046D74.
                            c.V0 = (uint)((int)c.V0 < 1001 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V1 = 1u;
                            } else {
                                c.V1 = 1u;
                                c.V0 = a.ReadU32(c.A1 + 144u);
                                a.WriteU32(c.V0 + 4u, c.V1);
                                c.V0 = a.ReadU32(c.A1 + 12u);
                                c.V0 = a.ReadU8(c.V0 + 6u);
                                // Code 19 is used when byte +6 of the object at A1+12 equals 1;
                                // any other value keeps 16. Both paths make the call with A1 = 1.
                                if (c.V0 != c.V1) {
                                    c.A0 = 16u;
                                } else {
                                    c.A0 = 16u;
                                    c.A0 = 19u;
                                }
                                c.A1 = 1u;
                                c.RA = 0x80011878u;
                                MediEvil_game.func_80046D74(c, m);
                            }
                            c.V0 = a.ReadU32(c.SP + 16u);
                            // Each of the three components at SP+16..24 is squared as a signed
                            // 64-bit product, and only the low 32 bits (LO) are kept, so a
                            // component above about 46340 wraps.
                            s64 a1 = (s64)(s32)c.V0 * (s64)(s32)c.V0;
                            c.LO = (u32)a1;
                            c.HI = (u32)(a1 >> 32);
                            c.A1 = c.LO;
                            c.V0 = a.ReadU32(c.SP + 20u);
                            s64 a2 = (s64)(s32)c.V0 * (s64)(s32)c.V0;
                            c.LO = (u32)a2;
                            c.HI = (u32)(a2 >> 32);
                            c.A0 = c.LO;
                            c.V0 = a.ReadU32(c.SP + 24u);
                            s64 a3 = (s64)(s32)c.V0 * (s64)(s32)c.V0;
                            c.LO = (u32)a3;
                            c.HI = (u32)(a3 >> 32);
                            c.V1 = 2555904u;
                            // The limit is 2555904 | 4096 = 2560000, which is 1600 squared, so
                            // this is a squared-length test with no square root taken.
                            c.V1 = c.V1 | 4096u;
                            c.V0 = c.A1 + c.A0;
                            c.A3 = c.LO;
                            c.V0 = c.V0 + c.A3;
                            // The block below runs only when the summed squares are greater than
                            // 2560000 in a signed comparison. For example, (1000,1000,1000) gives
                            // 3,000,000 and enters, while (800,800,800) gives 1,920,000 and does
                            // not.
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V1 == 0u) {
                                c.V0 = 0x1F800000u;
                            } else {
                                c.V0 = 0x1F800000u;
                                // This branch switches from the object in A1 to the one whose
                                // address is stored at 0x1F800000+164. It zeroes that object's
                                // record word +4 and signals code 16, but only when word +52 of
                                // its +12 object is zero.
                                c.V1 = a.ReadU32(c.V0 + 164u);
                                c.V0 = a.ReadU32(c.V1 + 12u);
                                c.V0 = a.ReadU32(c.V0 + 52u);
                                if (c.V0 != 0u) {
                                    c.A0 = 16u;
                                } else {
                                    c.A0 = 16u;
                                    c.V0 = a.ReadU32(c.V1 + 144u);
                                    c.A1 = 1u;
                                    a.WriteU32(c.V0 + 4u, 0u);
                                    c.RA = 0x800118F4u;
                                    MediEvil_game.func_80046D74(c, m);
                                }
                            }
                        }
                    }
                }
            }
            // The 40-byte frame was opened by the caller, and this pops it, so every path through
            // the method must finish here.
            c.RA = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011904_gs(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // 0x800F0000 - 9412 is 0x800EDB3C; the word stored there is a pointer, and word +1328
            // of the object it points to becomes the only argument to func_8004BB74.
            c.V0 = 0x800F0000u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.RA = 0x80011920u;
            MediEvil_game.func_8004BB74(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011930_gs(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000u;
            // The pointer is loaded from 0x800F0000 - 9432 = 0x800EDB28, and the halfword it
            // points at selects the path.
            c.A1 = a.ReadU32(c.V0 - 9432u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU16(c.A1);
            c.V0 = 1u;
            // When that halfword is 1, func_800458E8 receives the object's words +4 and +8, and
            // then func_80048548 is called with (128, 1).
            if (c.V1 == c.V0) {
                c.A0 = a.ReadU32(c.A1 + 4u);
                c.A1 = a.ReadU32(c.A1 + 8u);
                c.RA = 0x80011960u;
                MediEvil_game.func_800458E8(c, m);
                c.A0 = 128u;
                c.A1 = 1u;
                c.RA = 0x8001196Cu;
                MediEvil_game.func_80048548(c, m);
            } else {
                c.RA = 0x8001197Cu;
                // Any other halfword calls func_80047210 with the caller's A0 untouched and A1
                // still holding the pointer.
                MediEvil_game.func_80047210(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001198C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // S0 and S1 are callee-saved, so they are stored here and restored before return,
            // because S1 holds the base address and S0 the record across the calls.
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.RA = 0x800119A0u;
            // func_80047FC8 receives the caller's registers as they are, and code 13 is signalled
            // before the record is filled.
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 13u;
            c.A1 = 1u;
            c.RA = 0x800119ACu;
            MediEvil_game.func_80046D74(c, m);
            c.S1 = 0x1F800000u;
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.S0 = a.ReadU32(c.V1 + 144u);
            // The record at +144 is set up here. Word 0, the signed distance counter the stepping
            // methods move, starts at zero. Words +8..+20 and the halfword +24 are copied from
            // words +16..+28 and halfword +32 of the object at 0x1F800000+164.
            a.WriteU32(c.S0, 0u);
            c.V0 = a.ReadU32(c.V1 + 16u);
            a.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 20u);
            a.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 24u);
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 28u);
            a.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = a.ReadU16(c.V1 + 32u);
            // func_8004B808 gets the record's +44 block as A0; the stepping methods later
            // overwrite +44..+56 with the four words func_800361B4 returns.
            c.A0 = c.S0 + 44u;
            a.WriteU16(c.S0 + 24u, (u16)c.V0);
            c.RA = 0x80011A04u;
            MediEvil_game.func_8004B808(c, m);
            // After the call, the object pointer is reloaded from 0x1F800000+164 rather than kept
            // in a register, and the address of its +12 object's offset 48 is stored at record+40.
            // The stepping methods read their step size, limit and turn rate from there.
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V0 = c.V0 + 48u;
            a.WriteU32(c.S0 + 40u, c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A30(CpuContext c, IMemory m) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A38_gs(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x80011A48u;
            // This only wraps func_8003E638: the caller's argument registers pass through
            // unchanged, and RA is kept in a 24-byte frame.
            MediEvil_game.func_8003E638(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A58(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 88u;
            a.WriteU32(c.SP + 76u, c.S1);
            c.S1 = 0x1F800000u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 80u, c.RA);
            a.WriteU32(c.SP + 72u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU32(c.S0 + 40u);
            c.V1 = a.ReadU32(c.S0);
            // The signed halfword at +8 of the block pointed to by record+40 is the step,
            // subtracted from the counter at record+0 each call. The first word of that same block
            // is the limit.
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 8u);
            c.A0 = a.ReadU32(c.S0 + 40u);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.S0, c.V1);
            c.V0 = a.ReadU32(c.A0);
            c.V1 = 0u - c.V1;
            // The counter is not clamped. With a limit of 1000, a counter of -1001 makes -counter
            // 1001 greater than 1000, which signals code 14 and zeroes record+4; later calls keep
            // decreasing and re-signal.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 14u;
            } else {
                c.A0 = 14u;
                c.A1 = 1u;
                c.RA = 0x80011AACu;
                MediEvil_game.func_80046D74(c, m);
                a.WriteU32(c.S0 + 4u, 0u);
            }
            // Signed halfwords at record+8, +14 and +20 act as a direction. Each one is multiplied
            // by the counter, and the low 32 bits are shifted right by 12, which divides by 4096.
            // A direction of 4096 with a counter of 300 gives 1228800 >> 12 = 300.
            c.T0 = (uint)(short)a.ReadU16(c.S0 + 8u);
            a.WriteU32(c.SP + 16u, c.T0);
            c.T1 = (uint)(short)a.ReadU16(c.S0 + 14u);
            a.WriteU32(c.SP + 20u, c.T1);
            c.T2 = (uint)(short)a.ReadU16(c.S0 + 20u);
            a.WriteU32(c.SP + 24u, c.T2);
            c.V0 = a.ReadU32(c.S0);
            s64 a1 = (s64)(s32)c.T0 * (s64)(s32)c.V0;
            c.LO = (u32)a1;
            c.HI = (u32)(a1 >> 32);
            c.T0 = c.LO;
            a.WriteU32(c.SP + 16u, c.T0);
            c.V0 = a.ReadU32(c.S0);
            s64 a2 = (s64)(s32)c.T1 * (s64)(s32)c.V0;
            c.LO = (u32)a2;
            c.HI = (u32)(a2 >> 32);
            c.T1 = c.LO;
            a.WriteU32(c.SP + 20u, c.T1);
            c.V0 = a.ReadU32(c.S0);
            s64 a3 = (s64)(s32)c.T2 * (s64)(s32)c.V0;
            c.LO = (u32)a3;
            c.HI = (u32)(a3 >> 32);
            c.A2 = a.ReadU32(c.S1 + 164u);
            // The arithmetic shifts round toward negative infinity, so a product of -1 gives -1,
            // not 0. The stores to SP+16..24 before these shifts are overwritten with the shifted
            // values.
            c.T0 = (uint)((int)c.T0 >> 12);
            c.T1 = (uint)((int)c.T1 >> 12);
            a.WriteU32(c.SP + 16u, c.T0);
            a.WriteU32(c.SP + 20u, c.T1);
            c.T2 = c.LO;
            a.WriteU32(c.SP + 24u, c.T2);
            c.T2 = (uint)((int)c.T2 >> 12);
            a.WriteU32(c.SP + 24u, c.T2);
            c.V0 = a.ReadU32(c.A2 + 12u);
            // The base position comes from signed halfwords +20, +22 and +24 of the object at
            // (0x1F800000+164)+12; it is saved at SP+48..56, and base plus offset goes to
            // SP+32..40.
            c.A3 = (uint)(short)a.ReadU16(c.V0 + 20u);
            c.A0 = 0u;
            a.WriteU32(c.SP + 48u, c.A3);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A1 = c.SP + 32u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 22u);
            c.A3 = c.A3 + c.T0;
            a.WriteU32(c.SP + 52u, c.V1);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A2 = c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.V1 = c.V1 + c.T1;
            a.WriteU32(c.SP + 32u, c.A3);
            a.WriteU32(c.SP + 36u, c.V1);
            a.WriteU32(c.SP + 56u, c.V0);
            c.V0 = c.V0 + c.T2;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 0x80011B7Cu;
            // func_800361B4 is called with A0 = 0, A1 = the SP+32 vector, A2 = 0 and A3 = the x
            // sum. The pointer it returns in V0 is read for four words and a halfword.
            MediEvil_game.func_800361B4(c, m);
            c.V1 = a.ReadU32(c.V0);
            a.WriteU32(c.S0 + 44u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.S0 + 48u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.S0 + 52u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.A3 = 1u;
            a.WriteU32(c.S0 + 56u, c.V1);
            c.A0 = a.ReadU32(c.SP + 32u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 16u);
            c.A2 = a.ReadU32(c.SP + 40u);
            // The signed halfword at result+16, minus 112, replaces y at SP+36 and is passed as A1
            // to func_800485EC with x, z and A3 = 1.
            c.A1 = c.A1 - 112u;
            a.WriteU32(c.SP + 36u, c.A1);
            c.RA = 0x80011BC4u;
            MediEvil_game.func_800485EC(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u);
            a.WriteU16(c.SP + 64u, (u16)0);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A0 = c.SP + 64u;
            c.V0 = c.V0 << 4;
            // A three-halfword array is built at SP+64: 0, byte +17 of the object shifted left 4
            // (3 gives 48), and (counter << 2) & 4095 (300 gives 1200, 1100 gives 4400 & 4095 =
            // 305). It goes to func_800A7A3C with the object's +16 address.
            a.WriteU16(c.SP + 66u, (u16)c.V0);
            c.V0 = a.ReadU16(c.S0);
            c.A1 = c.A1 + 16u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.SP + 68u, (u16)c.V0);
            c.RA = 0x80011BFCu;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = 0x80011C04u;
            MediEvil_game.func_800A43B8(c, m);
            // func_80023058(1, object+36) is called only when the low two bits of func_800A43B8's
            // result are both zero. In all cases V0 is cleared to 0 before returning.
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A1 = a.ReadU32(c.S1 + 164u);
                c.A1 = c.A1 + 36u;
                c.RA = 0x80011C1Cu;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 80u);
            c.S1 = a.ReadU32(c.SP + 76u);
            c.S0 = a.ReadU32(c.SP + 72u);
            c.V0 = 0u;
            c.SP = c.SP + 88u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011C34(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 88u;
            a.WriteU32(c.SP + 84u, c.RA);
            a.WriteU32(c.SP + 80u, c.S2);
            a.WriteU32(c.SP + 76u, c.S1);
            a.WriteU32(c.SP + 72u, c.S0);
            c.S2 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU32(c.S2 + 40u);
            // The turn value at record+4 increases by the signed halfword at +10 of the record+40
            // block shifted left 5, so a rate of 3 adds 96 each call.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 10u);
            c.V0 = a.ReadU32(c.S2 + 4u);
            c.V1 = c.V1 << 5;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S2 + 4u, c.V0);
            // At 2048 or above, code 15 is signalled on every call, but func_80048548(119, 0) runs
            // only on the call that lands exactly on 2048. The value is never clamped or wrapped
            // in the record.
            c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V1 = 0x800E0000u;
            } else {
                c.V1 = 0x800E0000u;
                c.A0 = 15u;
                c.A1 = 1u;
                c.RA = 0x80011C8Cu;
                MediEvil_game.func_80046D74(c, m);
                c.V1 = a.ReadU32(c.S2 + 4u);
                c.V0 = 2048u;
                if (c.V1 != c.V0) {
                    c.V1 = 0x800E0000u;
                } else {
                    c.V1 = 0x800E0000u;
                    c.A0 = 119u;
                    c.A1 = 0u;
                    c.RA = 0x80011CA8u;
                    MediEvil_game.func_80048548(c, m);
                    c.V1 = 0x800E0000u;
                }
            }
            c.V0 = a.ReadU32(c.S2 + 4u);
            // The table starts at 0x800E0000 + 4576 = 0x800E11E0. The turn value, masked to
            // 0..4095 and multiplied by 4, picks a 4-byte entry, and its first signed halfword is
            // used.
            c.V1 = c.V1 + 4576u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S2 + 40u);
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = a.ReadU32(c.V1 + 4u);
            // The table value times word +4 of the record+40 block, shifted right 12, is
            // subtracted from the counter at record+0. The result stays only in S0 and is never
            // written back to the record.
            s64 a1 = (s64)(s32)c.A0 * (s64)(s32)c.V0;
            c.LO = (u32)a1;
            c.HI = (u32)(a1 >> 32);
            c.S0 = a.ReadU32(c.S2);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 8u);
            c.T3 = c.LO;
            c.V1 = (uint)((int)c.T3 >> 12);
            c.S0 = c.S0 - c.V1;
            s64 a2 = (s64)(s32)c.V0 * (s64)(s32)c.S0;
            c.LO = (u32)a2;
            c.HI = (u32)(a2 >> 32);
            c.T3 = c.LO;
            c.T2 = (uint)((int)c.T3 >> 12);
            a.WriteU32(c.SP + 16u, c.T2);
            // From here the same position, func_800361B4 and func_800485EC sequence as in
            // func_80011A58 runs, with the adjusted distance in S0 in place of the stored counter.
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 14u);
            s64 a3 = (s64)(s32)c.V0 * (s64)(s32)c.S0;
            c.LO = (u32)a3;
            c.HI = (u32)(a3 >> 32);
            c.T3 = c.LO;
            c.T1 = (uint)((int)c.T3 >> 12);
            a.WriteU32(c.SP + 20u, c.T1);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 20u);
            s64 a4 = (s64)(s32)c.V0 * (s64)(s32)c.S0;
            c.LO = (u32)a4;
            c.HI = (u32)(a4 >> 32);
            c.S1 = 0x1F800000u;
            c.A2 = a.ReadU32(c.S1 + 164u);
            c.T3 = c.LO;
            c.T0 = (uint)((int)c.T3 >> 12);
            a.WriteU32(c.SP + 24u, c.T0);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A3 = (uint)(short)a.ReadU16(c.V0 + 20u);
            c.A1 = c.SP + 32u;
            a.WriteU32(c.SP + 48u, c.A3);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A0 = 0u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 22u);
            c.A3 = c.A3 + c.T2;
            a.WriteU32(c.SP + 52u, c.V1);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A2 = c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.V1 = c.V1 + c.T1;
            a.WriteU32(c.SP + 32u, c.A3);
            a.WriteU32(c.SP + 36u, c.V1);
            a.WriteU32(c.SP + 56u, c.V0);
            c.V0 = c.V0 + c.T0;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 0x80011D80u;
            MediEvil_game.func_800361B4(c, m);
            c.V1 = a.ReadU32(c.V0);
            a.WriteU32(c.S2 + 44u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.S2 + 48u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.S2 + 52u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.A3 = 1u;
            a.WriteU32(c.S2 + 56u, c.V1);
            c.A0 = a.ReadU32(c.SP + 32u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 16u);
            c.A2 = a.ReadU32(c.SP + 40u);
            c.A1 = c.A1 - 112u;
            a.WriteU32(c.SP + 36u, c.A1);
            c.RA = 0x80011DC8u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A0 = c.SP + 64u;
            a.WriteU16(c.SP + 64u, (u16)0);
            c.A1 = c.V0 + 16u;
            c.V0 = a.ReadU32(c.V0 + 12u);
            // The third halfword comes from the adjusted distance in S0 rather than record+0. This
            // method has no func_800A43B8 test and makes no func_80023058 call.
            c.S0 = c.S0 << 2;
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.S0 = c.S0 & 4095u;
            a.WriteU16(c.SP + 68u, (u16)c.S0);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 66u, (u16)c.V0);
            c.RA = 0x80011DF8u;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = a.ReadU32(c.SP + 84u);
            c.S2 = a.ReadU32(c.SP + 80u);
            c.S1 = a.ReadU32(c.SP + 76u);
            c.S0 = a.ReadU32(c.SP + 72u);
            c.V0 = 0u;
            c.SP = c.SP + 88u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011DB8_gs(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // This entry has no prologue. It needs the 88-byte frame of func_80011C34 with RA and
            // S2..S0 saved at SP+84..72, x and z at SP+32 and SP+40, and A1 holding the result
            // halfword. S1 must be 0x1F800000 and S0 the distance.
            c.A2 = a.ReadU32(c.SP + 40u);
            c.A1 = c.A1 - 112u;
            a.WriteU32(c.SP + 36u, c.A1);
            c.RA = 0x80011DC8u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A0 = c.SP + 64u;
            a.WriteU16(c.SP + 64u, (u16)0);
            c.A1 = c.V0 + 16u;
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.S0 = c.S0 << 2;
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.S0 = c.S0 & 4095u;
            a.WriteU16(c.SP + 68u, (u16)c.S0);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 66u, (u16)c.V0);
            c.RA = 0x80011DF8u;
            MediEvil_game.func_800A7A3C(c, m);
            // This restores the registers saved by the frame's owner and pops all 88 bytes, so
            // calling this without that frame in place would corrupt the stack.
            c.RA = a.ReadU32(c.SP + 84u);
            c.S2 = a.ReadU32(c.SP + 80u);
            c.S1 = a.ReadU32(c.SP + 76u);
            c.S0 = a.ReadU32(c.SP + 72u);
            c.V0 = 0u;
            c.SP = c.SP + 88u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011E14(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 88u;
            a.WriteU32(c.SP + 76u, c.S1);
            c.S1 = 0x1F800000u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 80u, c.RA);
            a.WriteU32(c.SP + 72u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU32(c.S0 + 40u);
            c.V1 = a.ReadU32(c.S0);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 8u);
            c.A0 = a.ReadU32(c.S0 + 40u);
            // This mirrors func_80011A58 with the step added instead of subtracted. A counter
            // greater than the limit, such as 1001 against 1000, signals code 16 and zeroes
            // record+4 on each call while it stays above.
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S0, c.V1);
            c.V0 = a.ReadU32(c.A0);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 16u;
            } else {
                c.A0 = 16u;
                c.A1 = 1u;
                c.RA = 0x80011E68u;
                MediEvil_game.func_80046D74(c, m);
                a.WriteU32(c.S0 + 4u, 0u);
            }
            c.T0 = (uint)(short)a.ReadU16(c.S0 + 8u);
            a.WriteU32(c.SP + 16u, c.T0);
            c.T1 = (uint)(short)a.ReadU16(c.S0 + 14u);
            a.WriteU32(c.SP + 20u, c.T1);
            c.T2 = (uint)(short)a.ReadU16(c.S0 + 20u);
            a.WriteU32(c.SP + 24u, c.T2);
            c.V0 = a.ReadU32(c.S0);
            s64 a1 = (s64)(s32)c.T0 * (s64)(s32)c.V0;
            c.LO = (u32)a1;
            c.HI = (u32)(a1 >> 32);
            c.T0 = c.LO;
            a.WriteU32(c.SP + 16u, c.T0);
            c.V0 = a.ReadU32(c.S0);
            s64 a2 = (s64)(s32)c.T1 * (s64)(s32)c.V0;
            c.LO = (u32)a2;
            c.HI = (u32)(a2 >> 32);
            c.T1 = c.LO;
            a.WriteU32(c.SP + 20u, c.T1);
            c.V0 = a.ReadU32(c.S0);
            s64 a3 = (s64)(s32)c.T2 * (s64)(s32)c.V0;
            c.LO = (u32)a3;
            c.HI = (u32)(a3 >> 32);
            c.A2 = a.ReadU32(c.S1 + 164u);
            c.T0 = (uint)((int)c.T0 >> 12);
            c.T1 = (uint)((int)c.T1 >> 12);
            a.WriteU32(c.SP + 16u, c.T0);
            a.WriteU32(c.SP + 20u, c.T1);
            c.T2 = c.LO;
            a.WriteU32(c.SP + 24u, c.T2);
            c.T2 = (uint)((int)c.T2 >> 12);
            a.WriteU32(c.SP + 24u, c.T2);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A3 = (uint)(short)a.ReadU16(c.V0 + 20u);
            c.A0 = 0u;
            a.WriteU32(c.SP + 48u, c.A3);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A1 = c.SP + 32u;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 22u);
            c.A3 = c.A3 + c.T0;
            a.WriteU32(c.SP + 52u, c.V1);
            c.V0 = a.ReadU32(c.A2 + 12u);
            c.A2 = c.A0;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
            c.V1 = c.V1 + c.T1;
            a.WriteU32(c.SP + 32u, c.A3);
            a.WriteU32(c.SP + 36u, c.V1);
            a.WriteU32(c.SP + 56u, c.V0);
            // As before, base plus scaled offset forms the x, y and z vector at SP+32..40 passed
            // to func_800361B4, and result+16 minus 112 replaces y.
            c.V0 = c.V0 + c.T2;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 0x80011F38u;
            MediEvil_game.func_800361B4(c, m);
            c.V1 = a.ReadU32(c.V0);
            a.WriteU32(c.S0 + 44u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 4u);
            a.WriteU32(c.S0 + 48u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 8u);
            a.WriteU32(c.S0 + 52u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.A3 = 1u;
            a.WriteU32(c.S0 + 56u, c.V1);
            c.A0 = a.ReadU32(c.SP + 32u);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 16u);
            c.A2 = a.ReadU32(c.SP + 40u);
            c.A1 = c.A1 - 112u;
            a.WriteU32(c.SP + 36u, c.A1);
            c.RA = 0x80011F80u;
            MediEvil_game.func_800485EC(c, m);
            c.A1 = a.ReadU32(c.S1 + 164u);
            a.WriteU16(c.SP + 64u, (u16)0);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A0 = c.SP + 64u;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 66u, (u16)c.V0);
            c.V0 = a.ReadU16(c.S0);
            c.A1 = c.A1 + 16u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.SP + 68u, (u16)c.V0);
            c.RA = 0x80011FB8u;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = 0x80011FC0u;
            MediEvil_game.func_800A43B8(c, m);
            // func_80023058(1, object+36) runs only when func_800A43B8 returns a value whose low
            // two bits are zero. V0 is then set to 0 as the return value.
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A1 = a.ReadU32(c.S1 + 164u);
                c.A1 = c.A1 + 36u;
                c.RA = 0x80011FD8u;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 80u);
            c.S1 = a.ReadU32(c.SP + 76u);
            c.S0 = a.ReadU32(c.SP + 72u);
            c.V0 = 0u;
            c.SP = c.SP + 88u;
        }
    }
}
