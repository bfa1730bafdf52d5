/*
 * Five routines that run on an emulated register set (c) and memory (ram), each reading a shared
 * record whose address is the word at offset 164 from the fixed base 528482304 and updating that
 * record's fields and the records it links to. func_80011DE0 seeds the halfword at +98 of that
 * record from the value func_800A43B8 returns, then changes other fields according to the signed
 * type byte at +92. func_80011F90_ia, func_80011FEC_ia and func_80012310 test that halfword and a
 * counter reached through +144, call search and movement helpers, and report 1 or 0 in V0. Except
 * for func_8001203C_ia, each routine saves RA and any S registers it uses in its own stack frame
 * and restores them before returning. func_8001203C_ia has no prologue and works only when entered
 * with the frame, S0 to S3, V0, V1 and HI already set as func_80011FEC_ia leaves them.
 */
using System;
namespace Recompiled {
    public static partial class MediEvil_ia {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DE0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // The IMemory is cast to PSMemory for the typed reads and writes; the cast throws if m
            // is another implementation.
            ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Reserves a 32-byte frame; S0, S1, S2 and RA are kept at +16, +20, +24 and +28 and
            // reloaded from the same slots before return.
            c.SP = (uint)(c.SP - 32);
            ram.WriteU32(c.SP + 20u, (uint)c.S1);
            // S1 is built in two steps, upper half here and low bits OR'd in below, into the
            // multiplier used after each call; it lives in a saved register because it must
            // survive those calls.
            c.S1 = 458096640u;
            ram.WriteU32(c.SP + 16u, (uint)c.S0);
            c.S0 = 528482304u;
            c.V0 = ram.ReadU32(c.S0 + 164u);
            ram.WriteU32(c.SP + 28u, (uint)c.RA);
            ram.WriteU32(c.SP + 24u, (uint)c.S2);
            // S2 holds the address of the halfword counter reached through +144; only the type-5
            // case writes to it.
            c.S2 = ram.ReadU32(c.V0 + 144u);
            c.S1 = (uint)(c.S1 | 33205u);
            // jal      0x800A43B8
            c.RA = 2147556876u; // 0X80011E0C
            MediEvil_game.func_800A43B8(c, m);
            // Signed 32x32 multiply into HI:LO; only HI, the high part of V0 times the S1
            // multiplier, is used.
            long lo11, hi11; lo11 = (long)((int)c.V0) * (long)((int)c.S1); hi11 = (uint)(lo11 >> 32); lo11 = (int)lo11; c.LO = (uint)lo11; c.HI = (uint)hi11;
            // V1 is -1 for a negative V0 and 0 otherwise; subtracting it from the shifted high
            // part rounds the quotient q toward zero.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = ram.ReadU32(c.S0 + 164u);
            c.A2 = (uint)c.HI;
            c.A0 = (uint)((int)c.A2 >> 4);
            c.A0 = (uint)(c.A0 - c.V1);
            // The shifts and adds form 5q, then 75q, then 150q, so V0 minus that is V0's remainder
            // by 150; e.g. V0 = 1000 gives q = 6 and stores 100. A negative V0 gives a remainder
            // of zero or below.
            c.V1 = (uint)(c.A0 << 2);
            c.V1 = (uint)(c.V1 + c.A0);
            c.A0 = (uint)(c.V1 << 4);
            c.A0 = (uint)(c.A0 - c.V1);
            c.A0 = (uint)(c.A0 << 1);
            c.V0 = (uint)(c.V0 - c.A0);
            // Only the low 16 bits are stored; the other routines read this halfword as signed and
            // treat a negative value as its own case.
            ram.WriteU16(c.A1 + 98u, (ushort)c.V0);
            c.V0 = ram.ReadU32(c.A1 + 8u);
            c.V1 = ram.ReadU32(c.A1 + 128u);
            c.V0 = ram.ReadU32(c.V0 + 52u);
            // Copies the word at +52 of the record at +8 into +104 of the record at +128; the
            // type-5 case overwrites it with double that word.
            ram.WriteU32(c.V1 + 104u, (uint)c.V0);
            // Dispatch on the signed type byte at +92: 5, 2, 11 and 13 have handlers, and every
            // other value goes straight to the shared epilogue write.
            c.V1 = (uint)((sbyte)ram.ReadU8(c.A1 + 92u));
            c.V0 = 5u;
            // Type 5 matched; control leaves this if and runs the block after the else.
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 6 ? 1u : 0u); // Delay slot
            } else {
                c.V0 = ((int)c.V1 < 6 ? 1u : 0u); // Delay slot
                // Values of 6 and above go on to the 11 and 13 checks; values below 6 can only
                // match 2.
                if (c.V0 == 0) {
                    c.V0 = 2u; // Delay slot
                } else {
                    c.V0 = 2u; // Delay slot
                    if (c.V1 == c.V0) {
                        c.V0 = 528482304u; // Delay slot
                        goto case_2_SWITCH_0;
                    }
                    c.V0 = 528482304u; // Delay slot
                    // V0 already holds the base address the epilogue expects, so unmatched types
                    // bypass end_SWITCH_0.
                    goto L_epilogue;
                }
                c.V0 = 11u;
                if (c.V1 == c.V0) {
                    c.V0 = 13u; // Delay slot
                    goto case_11_SWITCH_0;
                }
                c.V0 = 13u; // Delay slot
                if (c.V1 == c.V0) {
                    c.V0 = 528482304u; // Delay slot
                    goto case_13_SWITCH_0;
                }
                c.V0 = 528482304u; // Delay slot
                goto L_epilogue;
                case_2_SWITCH_0:
                c.RA = 2147557024u;
                MediEvil_game.func_800A43B8(c, m);
                // Same rounding as above but shifted one bit further, and the chain builds 5q,
                // 75q, then 300q, so the halfword becomes the new value's remainder by 300,
                // replacing the one written before; e.g. 1000 gives q = 3 and stores 100.
                long lo13, hi13; lo13 = (long)((int)c.V0) * (long)((int)c.S1); hi13 = (uint)(lo13 >> 32); lo13 = (int)lo13; c.LO = (uint)lo13; c.HI = (uint)hi13;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A2 = (uint)c.HI;
                c.A0 = (uint)((int)c.A2 >> 5);
                c.A0 = (uint)(c.A0 - c.V1);
                c.V1 = (uint)(c.A0 << 2);
                c.V1 = (uint)(c.V1 + c.A0);
                c.A0 = (uint)(c.V1 << 4);
                c.A0 = (uint)(c.A0 - c.V1);
                c.A0 = (uint)(c.A0 << 2);
                c.V1 = ram.ReadU32(c.S0 + 164u);
                c.V0 = (uint)(c.V0 - c.A0);
                ram.WriteU16(c.V1 + 98u, (ushort)c.V0);
                goto end_SWITCH_0;
            }
            c.RA = 2147557088u;
            MediEvil_game.func_800A43B8(c, m);
            // V1 is assembled as a multiplier whose high product with V0, minus V0's sign, gives
            // q; V0 - 3q is the remainder by 3, and adding 3 puts a non-negative input in 3 to 5,
            // e.g. 7 gives q = 2, remainder 1, stored 4.
            c.V1 = 1431633920u;
            c.V1 = (uint)(c.V1 | 21846u);
            long lo16, hi16; lo16 = (long)((int)c.V0) * (long)((int)c.V1); hi16 = (uint)(lo16 >> 32); lo16 = (int)lo16; c.LO = (uint)lo16; c.HI = (uint)hi16;
            c.A0 = (uint)((int)c.V0 >> 31);
            c.A2 = (uint)c.HI;
            c.A0 = (uint)(c.A2 - c.A0);
            c.V1 = (uint)(c.A0 << 1);
            c.V1 = (uint)(c.V1 + c.A0);
            c.V0 = (uint)(c.V0 - c.V1);
            c.V1 = ram.ReadU32(c.S0 + 164u);
            c.V0 = (uint)(c.V0 + 3u);
            // Stores into the counter halfword reached through +144, not into the record itself.
            ram.WriteU16(c.S2, (ushort)c.V0);
            c.V0 = ram.ReadU32(c.V1 + 8u);
            c.V0 = ram.ReadU32(c.V0 + 52u);
            c.V1 = ram.ReadU32(c.V1 + 128u);
            // The word from +52 of the record at +8 is doubled before replacing the copy placed in
            // +104 earlier.
            c.V0 = (uint)(c.V0 << 1);
            ram.WriteU32(c.V1 + 104u, (uint)c.V0);
            goto end_SWITCH_0;
            case_11_SWITCH_0:
            c.V0 = ram.ReadU32(c.A1 + 80u);
            // Mask with every bit set except bits 6 and 7, so type 11 clears just those two flags
            // in the word at +80.
            c.V1 = 4294967103u;
            c.V0 = (uint)(c.V0 & c.V1);
            ram.WriteU32(c.A1 + 80u, (uint)c.V0);
            goto end_SWITCH_0;
            case_13_SWITCH_0:
            c.V0 = ram.ReadU32(c.A1 + 12u);
            c.V1 = ram.ReadU32(c.V0 + 40u);
            // Sets bit 9 of the word at +40 in the record at +12, then resets the halfword at +98
            // to 30.
            c.V1 = (uint)(c.V1 | 512u);
            ram.WriteU32(c.V0 + 40u, (uint)c.V1);
            c.V0 = 30u;
            ram.WriteU16(c.A1 + 98u, (ushort)c.V0);
            end_SWITCH_0:
            c.V0 = 528482304u;
            L_epilogue:
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.V0 = ram.ReadU32(c.V0 + 140u);
            // Every path clears the word at +24 of the record at +140; the other routines test
            // that word to choose between their movement calls.
            ram.WriteU32(c.V0 + 24u, 0u);
            c.RA = ram.ReadU32(c.SP + 28u);
            c.S2 = ram.ReadU32(c.SP + 24u);
            c.S1 = ram.ReadU32(c.SP + 20u);
            c.S0 = ram.ReadU32(c.SP + 16u);
            c.SP = (uint)(c.SP + 32);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011F90_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = ram.ReadU32(c.V0 + 164u);
            // Only RA is saved because no S register is used.
            c.SP = (uint)(c.SP - 24);
            ram.WriteU32(c.SP + 16u, (uint)c.RA);
            // A non-negative halfword at +98 sets bits 0 and 10 in the first word of the record at
            // +128; a negative one calls func_80046D74 with 2 and 1 instead.
            c.V0 = (uint)((short)ram.ReadU16(c.V1 + 98u));
            if (((int)c.V0 < 0)) {
                c.V0 = 0u; // Delay slot
            } else {
                c.V0 = 0u; // Delay slot
                c.A0 = ram.ReadU32(c.V1 + 128u);
                c.V1 = ram.ReadU32(c.A0);
                c.V1 = (uint)(c.V1 | 1025u);
                ram.WriteU32(c.A0, (uint)c.V1);
                goto L_return;
            }
            c.A0 = 2u;
            c.A1 = 1u;
            // jal      0x80046D74
            c.RA = 2147557336u; // 0X80011FD8
            MediEvil_game.func_80046D74(c, m);
            // Both paths return 0 in V0.
            c.V0 = 0u;
            L_return:
            c.RA = ram.ReadU32(c.SP + 16u);
            c.SP = (uint)(c.SP + 24);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011FEC_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;
            // A 64-byte frame: +24 to +32 hold a three-word argument block for func_8007AAA0, and
            // S0, S1, S2, S3 and RA sit at +40 to +56.
            c.SP = (uint)(c.SP - 64);
            ram.WriteU32(c.SP + 44u, (uint)c.S1);
            c.S1 = 528482304u;
            c.V0 = ram.ReadU32(c.S1 + 164u);
            ram.WriteU32(c.SP + 56u, (uint)c.RA);
            ram.WriteU32(c.SP + 52u, (uint)c.S3);
            ram.WriteU32(c.SP + 48u, (uint)c.S2);
            ram.WriteU32(c.SP + 40u, (uint)c.S0);
            // S2 points at the signed halfword counter, S3 at the record at +8 whose +112 and +116
            // words feed the movement calls, and S0 at the record at +140 whose +24 word picks the
            // path at L_check_timer.
            c.S2 = ram.ReadU32(c.V0 + 144u);
            c.S3 = ram.ReadU32(c.V0 + 8u);
            c.V1 = (uint)((short)ram.ReadU16(c.V0 + 98u));
            c.S0 = ram.ReadU32(c.V0 + 140u);
            // A negative halfword at +98 is replaced by a fresh remainder by 300 using the same
            // multiply and 5q, 75q, 300q chain as func_80011DE0, and the +24 word is cleared, so
            // if both searches fail the distance test runs.
            if (((int)c.V1 >= 0)) {
                c.V0 = 983040u; // Delay slot
            } else {
                c.V0 = 983040u; // Delay slot
                // jal      0x800A43B8
                c.RA = 2147557420u; // 0X8001202C
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 458096640u;
                c.V1 = (uint)(c.V1 | 33205u);
                long lo18, hi18; lo18 = (long)((int)c.V0) * (long)((int)c.V1); hi18 = (uint)(lo18 >> 32); lo18 = (int)lo18; c.LO = (uint)lo18; c.HI = (uint)hi18;
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = (uint)c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = (uint)(c.A0 - c.V1);
                c.V1 = (uint)(c.A0 << 2);
                c.V1 = (uint)(c.V1 + c.A0);
                c.A0 = (uint)(c.V1 << 4);
                c.A0 = (uint)(c.A0 - c.V1);
                c.A0 = (uint)(c.A0 << 2);
                c.V1 = ram.ReadU32(c.S1 + 164u);
                c.V0 = (uint)(c.V0 - c.A0);
                ram.WriteU16(c.V1 + 98u, (ushort)c.V0);
                ram.WriteU32(c.S0 + 24u, 0u);
                c.V0 = 983040u;
            }
            // 983040 OR 16960 is 1000000, stored at +48 of the S0 record before the first search;
            // the second search lowers it to 250000.
            c.V0 = (uint)(c.V0 | 16960u);
            ram.WriteU32(c.S0 + 48u, (uint)c.V0);
            // Only a negative counter triggers func_80048DB8, called with 0, the address of +40 in
            // the S0 record, and the addresses of +16 and +36 in the shared record.
            c.V0 = (uint)((short)ram.ReadU16(c.S2));
            if (((int)c.V0 >= 0)) {
                c.V0 = 196608u; // Delay slot
            } else {
                c.V0 = 196608u; // Delay slot
                c.A0 = 0u;
                c.A3 = ram.ReadU32(c.S1 + 164u);
                c.A1 = (uint)(c.S0 + 40);
                c.A2 = (uint)(c.A3 + 16);
                c.A3 = (uint)(c.A3 + 36);
                // jal      0x80048DB8
                c.RA = 2147557536u; // 0X800120A0
                MediEvil_game.func_80048DB8(c, m);
                // The result is stored at +0 either way; zero falls through to the second search.
                if (c.V0 == 0) {
                    ram.WriteU32(c.S0 + 0, (uint)c.V0);
                } else {
                    ram.WriteU32(c.S0 + 0, (uint)c.V0);
                    // A non-zero result is used as a record pointer: its words at +36, +40 and +44
                    // are copied to +8, +12 and +16, then func_80046D74 gets 5 and 1 and the
                    // routine returns 1.
                    c.V0 = ram.ReadU32(c.V0 + 36u);
                    c.V1 = ram.ReadU32(c.S0 + 0);
                    ram.WriteU32(c.S0 + 8, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.V1 + 40u);
                    c.A0 = 5u;
                    ram.WriteU32(c.S0 + 12, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.V1 + 44u);
                    c.A1 = 1u;
                    ram.WriteU32(c.S0 + 16, (uint)c.V0);
                    goto L_call_80046D74;
                }
                c.V0 = 196608u;
            }
            // 196608 OR 53392 is 250000, the value at +48 while func_80048758 runs.
            c.V0 = (uint)(c.V0 | 53392u);
            c.S1 = 528482304u;
            c.A3 = ram.ReadU32(c.S1 + 164u);
            c.A0 = 0u;
            ram.WriteU32(c.S0 + 48u, (uint)c.V0);
            c.A2 = (uint)(c.A3 + 16);
            c.A1 = ram.ReadU32(c.A3 + 140u);
            c.A3 = (uint)(c.A3 + 36);
            c.A1 = (uint)(c.A1 + 40);
            // jal      0x80048758
            c.RA = 2147557628u; // 0X800120FC
            // func_80048758 takes the same four kinds of argument as func_80048DB8; a zero result
            // goes to the timer check.
            MediEvil_game.func_80048758(c, m);
            if (c.V0 == 0) goto L_check_timer;
            c.A2 = ram.ReadU32(c.S1 + 164u);
            c.A1 = ram.ReadU32(c.A2 + 140u);
            // The candidate is the first word of the block pointed to by +72; it is taken only if
            // it differs from the current one at +4 and the halfword at +4 of its +12 record is
            // non-zero.
            c.V0 = ram.ReadU32(c.A1 + 72u);
            c.V1 = ram.ReadU32(c.A1 + 4u);
            c.A0 = ram.ReadU32(c.V0 + 0);
            if (c.V1 == c.A0) goto L_check_timer;
            c.V0 = ram.ReadU32(c.A0 + 12u);
            c.V0 = ram.ReadU16(c.V0 + 4);
            if (c.V0 == 0) goto L_check_timer;
            // Taking it stores it at +4, copies its +36, +40 and +44 words to +8, +12 and +16, and
            // decrements the counter, then func_80046D74 gets 3 and 1 and V0 = 1.
            ram.WriteU32(c.A1 + 4, (uint)c.A0);
            c.V1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.V0 = ram.ReadU32(c.V0 + 36u);
            ram.WriteU32(c.V1 + 8, (uint)c.V0);
            c.V1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.V0 = ram.ReadU32(c.V0 + 40u);
            ram.WriteU32(c.V1 + 12, (uint)c.V0);
            c.V1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.V0 = ram.ReadU32(c.V0 + 44u);
            c.A0 = 3u;
            ram.WriteU32(c.V1 + 16, (uint)c.V0);
            // The counter is read unsigned and written back in 16 bits, so 0 becomes 65535, which
            // the signed reads treat as -1.
            c.V0 = ram.ReadU16(c.S2);
            c.A1 = 1u;
            c.V0 = (uint)(c.V0 - 1);
            ram.WriteU16(c.S2, (ushort)c.V0);
            L_call_80046D74:
            c.RA = 2147557812u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
            goto L_return;
            L_check_timer:
            c.V0 = ram.ReadU32(c.S0 + 24u);
            if (c.V0 != 0) {
                c.A0 = 1025u; // Delay slot
            } else {
                c.A0 = 1025u; // Delay slot
                c.S1 = 528482304u;
                c.A0 = ram.ReadU32(c.S1 + 164u);
                c.V1 = ram.ReadU32(c.A0 + 12u);
                c.V0 = ram.ReadU32(c.A0 + 36u);
                c.A2 = (uint)((short)ram.ReadU16(c.V1 + 20u));
                c.V0 = (uint)(c.V0 - c.A2);
                // Squares the difference between the word at +36 of the shared record and the
                // signed halfword at +20 of its +12 record; only LO is kept.
                long lo20, hi20; lo20 = (long)((int)c.V0) * (long)((int)c.V0); hi20 = (uint)(lo20 >> 32); lo20 = (int)lo20; c.LO = (uint)lo20; c.HI = (uint)hi20;
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 24u));
                c.V0 = ram.ReadU32(c.A0 + 44u);
                c.A1 = (uint)c.LO;
                c.V0 = (uint)(c.V0 - c.V1);
                // Same for the word at +44 against the halfword at +24; the sum of squares is
                // compared unsigned with the +116 word of the S3 record, e.g. differences 30 and
                // 40 give 2500, which exceeds a limit of 2000 and takes the far branch.
                long lo21, hi21; lo21 = (long)((int)c.V0) * (long)((int)c.V0); hi21 = (uint)(lo21 >> 32); lo21 = (int)lo21; c.LO = (uint)lo21; c.HI = (uint)hi21;
                c.V0 = ram.ReadU32(c.S3 + 116u);
                c.V1 = (uint)c.LO;
                c.V1 = (uint)(c.A1 + c.V1);
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                // A limit at or above the sum is the near case handled after this if; a smaller
                // limit is the far case inside the else.
                if (c.V0 == 0) {
                    c.A3 = 800u; // Delay slot
                } else {
                    c.A3 = 800u; // Delay slot
                    // The signed halfwords at +20, +22 and +24 of the +12 record are widened into
                    // the block at SP+24, which func_8007AAA0 receives in A0 together with the
                    // +112 word, 100 and 800.
                    ram.WriteU32(c.SP + 24, (uint)c.A2);
                    c.V0 = ram.ReadU32(c.A0 + 12u);
                    c.V0 = (uint)((short)ram.ReadU16(c.V0 + 22u));
                    ram.WriteU32(c.SP + 28, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.A0 + 12u);
                    c.A2 = 100u;
                    c.V0 = (uint)((short)ram.ReadU16(c.V0 + 24u));
                    ram.WriteU32(c.SP + 32, (uint)c.V0);
                    c.A1 = ram.ReadU32(c.S3 + 112u);
                    c.A0 = (uint)(c.SP + 24);
                    // jal      0x8007AAA0
                    c.RA = 2147557976u; // 0X80012258
                    MediEvil_game.func_8007AAA0(c, m);
                    // The far case stores func_8007AAA0's result at +24 and returns 1.
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                    c.V0 = 1u;
                    goto L_return;
                }
                // Near case: the low 12 bits of func_800A43B8's value, 0 to 4095, go to
                // func_8007A930 with 0, 500, 100 and a fifth argument of 800 at SP+16.
                c.RA = 2147557996u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = (uint)(c.V0 & 4095);
                c.A1 = 0u;
                c.A2 = 500u;
                c.A3 = 100u;
                c.V0 = 800u;
                ram.WriteU32(c.SP + 16, (uint)c.V0);
                c.RA = 2147558024u;
                MediEvil_game.func_8007A930(c, m);
                c.V1 = 1u;
                // Whatever is returned is stored at +24; only a result of exactly 1 also
                // decrements the counter.
                if (c.V0 != c.V1) {
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                } else {
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                    c.V0 = ram.ReadU16(c.S2);
                    c.V0 = (uint)(c.V0 - 1);
                    ram.WriteU16(c.S2, (ushort)c.V0);
                }
                // Then bits 0 and 10 are set in the first word of the record at +128 and V0 = 0.
                c.V0 = ram.ReadU32(c.S1 + 164u);
                c.A0 = ram.ReadU32(c.V0 + 128u);
                c.V1 = ram.ReadU32(c.A0 + 0);
                c.V0 = 0u;
                c.V1 = (uint)(c.V1 | 1025u);
                ram.WriteU32(c.A0, (uint)c.V1);
                goto L_return;
            }
            c.A2 = 100u;
            c.A1 = ram.ReadU32(c.S3 + 112u);
            c.A3 = 800u;
            c.RA = 2147558104u;
            MediEvil_game.func_8007ABCC(c, m);
            c.V1 = 528482304u;
            c.V1 = ram.ReadU32(c.V1 + 164u);
            c.V1 = ram.ReadU32(c.V1 + 140u);
            ram.WriteU32(c.V1 + 24u, (uint)c.V0);
            c.V0 = 0u;
            L_return:
            c.RA = ram.ReadU32(c.SP + 56u);
            c.S3 = ram.ReadU32(c.SP + 52u);
            c.S2 = ram.ReadU32(c.SP + 48u);
            c.S1 = ram.ReadU32(c.SP + 44u);
            c.S0 = ram.ReadU32(c.SP + 40u);
            c.SP = (uint)(c.SP + 64);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001203C_ia(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Entered with no prologue: it relies on HI, V0 and V1 from a preceding multiply, S0
            // to S3 set as in func_80011FEC_ia, and a 64-byte frame holding saved registers at +40
            // to +56, which it restores and pops on return.
            c.T0 = (uint)c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = (uint)(c.A0 - c.V1);
            c.V1 = (uint)(c.A0 << 2);
            c.V1 = (uint)(c.V1 + c.A0);
            c.A0 = (uint)(c.V1 << 4);
            c.A0 = (uint)(c.A0 - c.V1);
            c.A0 = (uint)(c.A0 << 2);
            c.V1 = ram.ReadU32(c.S1 + 164u);
            c.V0 = (uint)(c.V0 - c.A0);
            ram.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // Unlike func_80011FEC_ia, clearing +24 here is unconditional, so a failed search
            // always leads to the distance test.
            ram.WriteU32(c.S0 + 24u, 0u);
            c.V0 = 983040u;
            c.V0 = (uint)(c.V0 | 16960u);
            ram.WriteU32(c.S0 + 48u, (uint)c.V0);
            c.V0 = (uint)((short)ram.ReadU16(c.S2));
            if (((int)c.V0 >= 0)) {
                c.V0 = 196608u; // Delay slot
            } else {
                c.V0 = 196608u; // Delay slot
                c.A0 = 0u;
                c.A3 = ram.ReadU32(c.S1 + 164u);
                c.A1 = (uint)(c.S0 + 40);
                c.A2 = (uint)(c.A3 + 16);
                c.A3 = (uint)(c.A3 + 36);
                // jal      0x80048DB8
                c.RA = 2147557536u; // 0X800120A0
                // A non-zero result fills +0, +8, +12 and +16 of the S0 record and leads to
                // func_80046D74 with 5 and 1 and V0 = 1.
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 == 0) {
                    ram.WriteU32(c.S0 + 0, (uint)c.V0);
                } else {
                    ram.WriteU32(c.S0 + 0, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.V0 + 36u);
                    c.V1 = ram.ReadU32(c.S0 + 0);
                    ram.WriteU32(c.S0 + 8, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.V1 + 40u);
                    c.A0 = 5u;
                    ram.WriteU32(c.S0 + 12, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.V1 + 44u);
                    c.A1 = 1u;
                    ram.WriteU32(c.S0 + 16, (uint)c.V0);
                    goto L_call_80046D74;
                }
                c.V0 = 196608u;
            }
            c.V0 = (uint)(c.V0 | 53392u);
            c.S1 = 528482304u;
            c.A3 = ram.ReadU32(c.S1 + 164u);
            c.A0 = 0u;
            ram.WriteU32(c.S0 + 48u, (uint)c.V0);
            c.A2 = (uint)(c.A3 + 16);
            c.A1 = ram.ReadU32(c.A3 + 140u);
            c.A3 = (uint)(c.A3 + 36);
            c.A1 = (uint)(c.A1 + 40);
            // jal      0x80048758
            c.RA = 2147557628u; // 0X800120FC
            // The second search and the candidate checks below match func_80011FEC_ia, including
            // the counter decrement and V0 = 1 on success.
            MediEvil_game.func_80048758(c, m);
            if (c.V0 == 0) goto L_check_timer;
            c.A2 = ram.ReadU32(c.S1 + 164u);
            c.A1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.A1 + 72u);
            c.V1 = ram.ReadU32(c.A1 + 4u);
            c.A0 = ram.ReadU32(c.V0 + 0);
            if (c.V1 == c.A0) goto L_check_timer;
            c.V0 = ram.ReadU32(c.A0 + 12u);
            c.V0 = ram.ReadU16(c.V0 + 4);
            if (c.V0 == 0) goto L_check_timer;
            ram.WriteU32(c.A1 + 4, (uint)c.A0);
            c.V1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.V0 = ram.ReadU32(c.V0 + 36u);
            ram.WriteU32(c.V1 + 8, (uint)c.V0);
            c.V1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.V0 = ram.ReadU32(c.V0 + 40u);
            ram.WriteU32(c.V1 + 12, (uint)c.V0);
            c.V1 = ram.ReadU32(c.A2 + 140u);
            c.V0 = ram.ReadU32(c.V1 + 4u);
            c.V0 = ram.ReadU32(c.V0 + 44u);
            c.A0 = 3u;
            ram.WriteU32(c.V1 + 16, (uint)c.V0);
            c.V0 = ram.ReadU16(c.S2);
            c.A1 = 1u;
            c.V0 = (uint)(c.V0 - 1);
            ram.WriteU16(c.S2, (ushort)c.V0);
            L_call_80046D74:
            c.RA = 2147557812u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1u;
            goto L_return;
            L_check_timer:
            c.V0 = ram.ReadU32(c.S0 + 24u);
            if (c.V0 != 0) {
                c.A0 = 1025u; // Delay slot
            } else {
                c.A0 = 1025u; // Delay slot
                c.S1 = 528482304u;
                c.A0 = ram.ReadU32(c.S1 + 164u);
                c.V1 = ram.ReadU32(c.A0 + 12u);
                c.V0 = ram.ReadU32(c.A0 + 36u);
                c.A2 = (uint)((short)ram.ReadU16(c.V1 + 20u));
                c.V0 = (uint)(c.V0 - c.A2);
                long lo20, hi20; lo20 = (long)((int)c.V0) * (long)((int)c.V0); hi20 = (uint)(lo20 >> 32); lo20 = (int)lo20; c.LO = (uint)lo20; c.HI = (uint)hi20;
                c.V1 = (uint)((short)ram.ReadU16(c.V1 + 24u));
                c.V0 = ram.ReadU32(c.A0 + 44u);
                c.A1 = (uint)c.LO;
                c.V0 = (uint)(c.V0 - c.V1);
                long lo21, hi21; lo21 = (long)((int)c.V0) * (long)((int)c.V0); hi21 = (uint)(lo21 >> 32); lo21 = (int)lo21; c.LO = (uint)lo21; c.HI = (uint)hi21;
                c.V0 = ram.ReadU32(c.S3 + 116u);
                c.V1 = (uint)c.LO;
                c.V1 = (uint)(c.A1 + c.V1);
                c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.A3 = 800u; // Delay slot
                } else {
                    c.A3 = 800u; // Delay slot
                    ram.WriteU32(c.SP + 24, (uint)c.A2);
                    c.V0 = ram.ReadU32(c.A0 + 12u);
                    c.V0 = (uint)((short)ram.ReadU16(c.V0 + 22u));
                    ram.WriteU32(c.SP + 28, (uint)c.V0);
                    c.V0 = ram.ReadU32(c.A0 + 12u);
                    c.A2 = 100u;
                    c.V0 = (uint)((short)ram.ReadU16(c.V0 + 24u));
                    ram.WriteU32(c.SP + 32, (uint)c.V0);
                    c.A1 = ram.ReadU32(c.S3 + 112u);
                    c.A0 = (uint)(c.SP + 24);
                    // jal      0x8007AAA0
                    c.RA = 2147557976u; // 0X80012258
                    MediEvil_game.func_8007AAA0(c, m);
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                    c.V0 = 1u;
                    goto L_return;
                }
                c.RA = 2147557996u;
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = (uint)(c.V0 & 4095);
                c.A1 = 0u;
                c.A2 = 500u;
                c.A3 = 100u;
                c.V0 = 800u;
                ram.WriteU32(c.SP + 16, (uint)c.V0);
                c.RA = 2147558024u;
                // As before, a result of 1 decrements the counter, and the near case ends by
                // setting bits 0 and 10 and returning 0.
                MediEvil_game.func_8007A930(c, m);
                c.V1 = 1u;
                if (c.V0 != c.V1) {
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                } else {
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                    c.V0 = ram.ReadU16(c.S2);
                    c.V0 = (uint)(c.V0 - 1);
                    ram.WriteU16(c.S2, (ushort)c.V0);
                }
                c.V0 = ram.ReadU32(c.S1 + 164u);
                c.A0 = ram.ReadU32(c.V0 + 128u);
                c.V1 = ram.ReadU32(c.A0 + 0);
                c.V0 = 0u;
                c.V1 = (uint)(c.V1 | 1025u);
                ram.WriteU32(c.A0, (uint)c.V1);
                goto L_return;
            }
            c.A2 = 100u;
            c.A1 = ram.ReadU32(c.S3 + 112u);
            c.A3 = 800u;
            c.RA = 2147558104u;
            MediEvil_game.func_8007ABCC(c, m);
            c.V1 = 528482304u;
            c.V1 = ram.ReadU32(c.V1 + 164u);
            c.V1 = ram.ReadU32(c.V1 + 140u);
            ram.WriteU32(c.V1 + 24u, (uint)c.V0);
            c.V0 = 0u;
            L_return:
            c.RA = ram.ReadU32(c.SP + 56u);
            c.S3 = ram.ReadU32(c.SP + 52u);
            c.S2 = ram.ReadU32(c.SP + 48u);
            c.S1 = ram.ReadU32(c.SP + 44u);
            c.S0 = ram.ReadU32(c.SP + 40u);
            c.SP = (uint)(c.SP + 64);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012310(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory ram = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 528482304u;
            c.A3 = ram.ReadU32(c.V0 + 164u);
            // A 48-byte frame: SP+16 to +24 hold the far-case argument block and S0, S1 and RA sit
            // at +32 to +40.
            c.SP = (uint)(c.SP - 48);
            ram.WriteU32(c.SP + 40u, (uint)c.RA);
            ram.WriteU32(c.SP + 36u, (uint)c.S1);
            ram.WriteU32(c.SP + 32u, (uint)c.S0);
            // V1 points at the counter halfword, S1 at the record at +8 and S0 at the record at
            // +140, in the roles S2, S3 and S0 have in func_80011FEC_ia.
            c.V1 = ram.ReadU32(c.A3 + 144u);
            c.S1 = ram.ReadU32(c.A3 + 8u);
            c.V0 = (uint)((short)ram.ReadU16(c.A3 + 98u));
            c.S0 = ram.ReadU32(c.A3 + 140u);
            // A negative +98 halfword, or a negative signed byte at +54 of the record at +4 of S0,
            // goes straight to func_80046D74 with 2 and 1 and returns 1.
            if (((int)c.V0 < 0)) {
                c.A0 = 2u; // Delay slot
            } else {
                c.A0 = 2u; // Delay slot
                c.V0 = ram.ReadU32(c.S0 + 4u);
                c.V0 = (uint)((sbyte)ram.ReadU8(c.V0 + 54u));
                if (((int)c.V0 < 0)) {
                    c.V0 = 983040u; // Delay slot
                } else {
                    c.V0 = 983040u; // Delay slot
                    // 1000000 is stored at +48 before the optional search; no 250000 search
                    // follows here.
                    c.V0 = (uint)(c.V0 | 16960u);
                    ram.WriteU32(c.S0 + 48u, (uint)c.V0);
                    c.V0 = (uint)((short)ram.ReadU16(c.V1));
                    // Only a negative counter triggers func_80048DB8; a zero result falls through
                    // to the +24 test.
                    if (((int)c.V0 >= 0)) {
                        c.A0 = 0u; // Delay slot
                    } else {
                        c.A0 = 0u; // Delay slot
                        c.A1 = (uint)(c.S0 + 40);
                        c.A2 = (uint)(c.A3 + 16);
                        c.A3 = (uint)(c.A3 + 36);
                        // jal      0x80048DB8
                        c.RA = 2147558272u; // 0X80012380
                        MediEvil_game.func_80048DB8(c, m);
                        if (c.V0 == 0) {
                            ram.WriteU32(c.S0 + 0, (uint)c.V0);
                        } else {
                            ram.WriteU32(c.S0 + 0, (uint)c.V0);
                            c.V0 = ram.ReadU32(c.V0 + 36u);
                            c.V1 = ram.ReadU32(c.S0 + 0);
                            ram.WriteU32(c.S0 + 8, (uint)c.V0);
                            c.V0 = ram.ReadU32(c.V1 + 40u);
                            c.A0 = 5u;
                            ram.WriteU32(c.S0 + 12, (uint)c.V0);
                            c.V0 = ram.ReadU32(c.V1 + 44u);
                            c.A1 = 1u;
                            ram.WriteU32(c.S0 + 16, (uint)c.V0);
                            goto L_call_80046D74;
                        }
                    }
                    // A non-zero +24 word goes to L_turn, which calls func_8007ABCC with 1025, the
                    // +112 word, 100 and 800, stores its result at +24 and returns 0, the only
                    // path here that returns 0.
                    c.V0 = ram.ReadU32(c.S0 + 24u);
                    if (c.V0 != 0) {
                        c.A0 = 1025u; // Delay slot
                        goto L_turn;
                    }
                    c.A0 = 1025u; // Delay slot
                    c.V0 = 528482304u;
                    c.A0 = ram.ReadU32(c.V0 + 164u);
                    c.V1 = ram.ReadU32(c.A0 + 12u);
                    c.V0 = ram.ReadU32(c.A0 + 36u);
                    c.A2 = (uint)((short)ram.ReadU16(c.V1 + 20u));
                    c.V0 = (uint)(c.V0 - c.A2);
                    // Same squared distance as in func_80011FEC_ia, compared unsigned with the
                    // +116 word of the S1 record.
                    long lo22, hi22; lo22 = (long)((int)c.V0) * (long)((int)c.V0); hi22 = (uint)(lo22 >> 32); lo22 = (int)lo22; c.LO = (uint)lo22; c.HI = (uint)hi22;
                    c.V1 = (uint)((short)ram.ReadU16(c.V1 + 24u));
                    c.V0 = ram.ReadU32(c.A0 + 44u);
                    c.A1 = (uint)c.LO;
                    c.V0 = (uint)(c.V0 - c.V1);
                    long lo23, hi23; lo23 = (long)((int)c.V0) * (long)((int)c.V0); hi23 = (uint)(lo23 >> 32); lo23 = (int)lo23; c.LO = (uint)lo23; c.HI = (uint)hi23;
                    c.V0 = ram.ReadU32(c.S1 + 116u);
                    c.V1 = (uint)c.LO;
                    c.V1 = (uint)(c.A1 + c.V1);
                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.A3 = 800u; // Delay slot
                    } else {
                        c.A3 = 800u; // Delay slot
                        // The far case builds the three-word block at SP+16, stores
                        // func_8007AAA0's result at +24 and returns 1.
                        ram.WriteU32(c.SP + 16, (uint)c.A2);
                        c.V0 = ram.ReadU32(c.A0 + 12u);
                        c.V0 = (uint)((short)ram.ReadU16(c.V0 + 22u));
                        ram.WriteU32(c.SP + 20, (uint)c.V0);
                        c.V0 = ram.ReadU32(c.A0 + 12u);
                        c.A2 = 100u;
                        c.V0 = (uint)((short)ram.ReadU16(c.V0 + 24u));
                        ram.WriteU32(c.SP + 24, (uint)c.V0);
                        c.A1 = ram.ReadU32(c.S1 + 112u);
                        c.A0 = (uint)(c.SP + 16);
                        // jal      0x8007AAA0
                        c.RA = 2147558476u; // 0X8001244C
                        MediEvil_game.func_8007AAA0(c, m);
                        ram.WriteU32(c.S0 + 24, (uint)c.V0);
                        goto L_done;
                    }
                    // The near case passes the address of +36 in the record at +4 of S0 instead of
                    // a stack block, with the +112 word and 100; A3 is still 800 from before the
                    // branch.
                    c.A2 = 100u;
                    c.A0 = ram.ReadU32(c.S0 + 4u);
                    c.A1 = ram.ReadU32(c.S1 + 112u);
                    c.A0 = (uint)(c.A0 + 36);
                    c.RA = 2147558504u;
                    MediEvil_game.func_8007AAA0(c, m);
                    // A non-zero result returns 1; a zero result is stored too, then func_80046D74
                    // gets 2 and 1 and the routine still returns 1.
                    if (c.V0 != 0) {
                        ram.WriteU32(c.S0 + 24, (uint)c.V0);
                        goto L_done;
                    }
                    ram.WriteU32(c.S0 + 24, (uint)c.V0);
                    c.A0 = 2u;
                }
            }
            // Paths arriving here have A0 = 2; the search path jumps past this line with A0 = 5
            // and A1 already 1.
            c.A1 = 1u;
            L_call_80046D74:
            c.RA = 2147558528u;
            MediEvil_game.func_80046D74(c, m);
            L_done:
            c.V0 = 1u;
            goto L_return;
            L_turn:
            c.A2 = 100u;
            c.A1 = ram.ReadU32(c.S1 + 112u);
            c.A3 = 800u;
            c.RA = 2147558552u;
            MediEvil_game.func_8007ABCC(c, m);
            ram.WriteU32(c.S0 + 24, (uint)c.V0);
            c.V0 = 0u;
            L_return:
            c.RA = ram.ReadU32(c.SP + 40u);
            c.S1 = ram.ReadU32(c.SP + 36u);
            c.S0 = ram.ReadU32(c.SP + 32u);
            c.SP = (uint)(c.SP + 48);
            return;
        }
    }
}
