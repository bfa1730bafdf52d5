/*
 * Resets the current object's timer and records, then runs one handler chosen by its state byte at
 * 92. Halfword 98 becomes 5 for states 8 and 9, or a func_800A43B8 value modulo 300 otherwise.
 * Word 24 of the offset-140 record and word 108 of the offset-128 record are cleared, as is bit 2
 * of a halfword at 174. States 4 to 17 then index a word table: seven known entries run inline
 * branches whose bodies match func_800104FC_gg, func_80010550, func_80010590, func_800105B8_gg,
 * func_80010640_gg, func_8001064C and func_80010688, one goes straight to the exit, and any other
 * goes to the dispatcher.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800103E4_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            // The 56-byte frame holds S0–S2 and RA at SP+40..52, and scratch at SP+16..35 serves
            // as argument and output space for callees. func_800104FC_gg and the other matching
            // methods restore this same layout, so they only work inside this frame.
            c.SP = c.SP - 56;
            cm.WriteU32((uint)(c.SP + 40), (uint)c.S0);
            c.S0 = 528482304;
            c.V1 = cm.ReadU32((uint)(c.S0 + 164));
            cm.WriteU32((uint)(c.SP + 52), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 48), (uint)c.S2);
            cm.WriteU32((uint)(c.SP + 44), (uint)c.S1);
            // The byte is read unsigned here. Subtracting 8 and comparing unsigned below 2 accepts
            // exactly 8 and 9, because smaller bytes wrap to huge values.
            c.V0 = cm.ReadU8((uint)(c.V1 + 92));
            c.S2 = cm.ReadU32((uint)(c.V1 + 144));
            c.S1 = cm.ReadU32((uint)(c.V1 + 128));
            c.V0 = c.V0 - 8;
            c.V0 = (c.V0 < 2 ? 1u : 0u);
            if (c.V0 != 0) {
                c.V0 = 5;
            }
            else {
                c.V0 = 5;
                c.RA = 2147550244;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 458096640;
                c.V1 = c.V1 | 33205;
                // Same divide-by-300 as func_800101E0: multiply by 458129845, shift the high word
                // by 5 and subtract the sign word. The shifts below rebuild quotient × 300,
                // leaving the remainder in V0.
                long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)tmp_times;
                c.HI = (uint)(tmp_times >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = cm.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 - c.A0;
            }
            // V1 must hold the current object on both paths. The 8/9 path keeps the pointer loaded
            // at entry, and the other path reloads it because the call clobbers V1.
            cm.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            c.V0 = 528482304;
            c.A0 = cm.ReadU32((uint)(c.V0 + 164));
            c.V0 = cm.ReadU32((uint)(c.A0 + 140));
            cm.WriteU32((uint)(c.V0 + 24), 0);
            // Word 52 of the offset-8 record becomes word 104 of the offset-128 record (S1), and
            // word 100 becomes word 48 of the offset-140 record. Branches 11 and 28 later
            // overwrite word 104 with an eighth of the same value.
            c.V0 = cm.ReadU32((uint)(c.A0 + 8));
            c.V0 = cm.ReadU32((uint)(c.V0 + 52));
            cm.WriteU32((uint)(c.S1 + 108), 0);
            cm.WriteU32((uint)(c.S1 + 104), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 8));
            c.V1 = cm.ReadU32((uint)(c.A0 + 140));
            c.V0 = cm.ReadU32((uint)(c.V0 + 100));
            cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 124));
            c.V1 = cm.ReadU32((uint)(c.V0 + 4));
            c.V0 = cm.ReadU16((uint)(c.V1 + 174));
            // 65531 clears only bit 2 (value 4) of halfword 174; branch 11 sets it again.
            c.V0 = c.V0 & 65531;
            cm.WriteU16((uint)(c.V1 + 174), (ushort)c.V0);
            c.V0 = cm.ReadU8((uint)(c.A0 + 92));
            c.V0 = c.V0 - 4;
            c.V0 = c.V0 << 24;
            // Subtracting 4 and sign-extending from 8 bits turns the byte into a small signed
            // index. The unsigned compare with 14 then rejects negatives, so only bytes 4 to 17
            // reach the table; byte 3, for instance, gives −1 and fails.
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (c.V1 < 14 ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = 2147549184;
            }
            else {
                c.V0 = 2147549184;
                c.V0 = c.V0 + 64;
                // Index × 4 plus 2147549184 + 64 addresses the table word. Its value is matched
                // against eight known targets rather than called directly.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = cm.ReadU32((uint)(c.V1 + 0));
                uint tmp_0 = c.V0;
                if (tmp_0 <= 2147550648) {
                    if (tmp_0 <= 2147550544) {
                        if (tmp_0 == 2147550460) {
                            goto block_7;
                        }
                        if (tmp_0 == 2147550544) {
                            goto block_8;
                        }
                    }
                    else {
                        if (tmp_0 == 2147550608) {
                            goto block_10;
                        }
                        if (tmp_0 == 2147550648) {
                            goto block_11;
                        }
                    }
                }
                else if (tmp_0 <= 2147550796) {
                    if (tmp_0 == 2147550784) {
                        goto block_26;
                    }
                    if (tmp_0 == 2147550796) {
                        goto block_27;
                    }
                }
                else {
                    if (tmp_0 == 2147550856) {
                        goto block_28;
                    }
                    if (tmp_0 == 2147550992) {
                        goto block_29;
                    }
                }
                // An entry that matches none of the eight targets is passed to the dispatcher as
                // the call target, and this method returns straight after, without running the
                // epilogue below.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
                block_7: ;
                c.A0 = 528482304;
                c.V1 = cm.ReadU32((uint)(c.A0 + 164));
                c.V0 = cm.ReadU8((uint)(c.V1 + 52));
                // 243 clears bits 2 and 3 (values 4 and 8) of the flag byte; branch 8 sets those
                // same two bits.
                c.V0 = c.V0 & 243;
                cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
                c.A0 = cm.ReadU32((uint)(c.A0 + 164));
                c.V0 = cm.ReadU32((uint)(c.A0 + 80));
                c.V1 = cm.ReadU32((uint)(c.A0 + 8));
                // Sets bit 1 of word 80, which branch 8 clears with mask 4294967293.
                c.V0 = c.V0 | 2;
                cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.V1 + 100));
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = cm.ReadU32((uint)(c.A0 + 140));
                // Word 100 × 3, logically shifted right by 1, stores 1.5 times the value rounded
                // down; for example, 101 gives 303 and then 151.
                c.V0 = c.V0 >> 1;
                cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
                goto block_29;
                block_8: ;
                c.A0 = 528482304;
                c.V1 = cm.ReadU32((uint)(c.A0 + 164));
                c.V0 = cm.ReadU8((uint)(c.V1 + 52));
                c.V0 = c.V0 | 12;
                cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
                c.A0 = cm.ReadU32((uint)(c.A0 + 164));
                c.V0 = cm.ReadU32((uint)(c.A0 + 80));
                c.V1 = 4294967293;
                c.V0 = c.V0 & c.V1;
                cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
                c.RA = 2147550600;
                // Calls a fixed target through the dispatcher instead of a direct method, with
                // registers as left by the flag updates, then goes to the common exit.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147552340);
                goto block_29;
                block_10: ;
                c.A1 = c.S2 + 4;
                c.A2 = c.SP + 16;
                c.V0 = 528482304;
                c.A0 = cm.ReadU32((uint)(c.V0 + 164));
                c.A3 = 0;
                c.A0 = c.A0 + 36;
                c.RA = 2147550636;
                // func_8003B088 gets the object's offset 36, the offset-144 record plus 4, the
                // output slot at SP+16 and 0. The halfword it leaves at SP+18 is then copied into
                // the first halfword of the offset-144 record.
                MediEvil_game.func_8003B088(c, m);
                c.V0 = cm.ReadU16((uint)(c.SP + 18));
                cm.WriteU16((uint)(c.S2 + 0), (ushort)c.V0);
                goto block_29;
                block_11: ;
                c.S0 = 528482304;
                c.V0 = cm.ReadU32((uint)(c.S0 + 164));
                c.V0 = cm.ReadU32((uint)(c.V0 + 8));
                c.V0 = cm.ReadU32((uint)(c.V0 + 52));
                // A logical shift by 3 stores one eighth of word 52, rounded down, as word 104 of
                // the offset-128 record.
                c.V0 = c.V0 >> 3;
                cm.WriteU32((uint)(c.S1 + 104), (uint)c.V0);
                c.RA = 2147550688;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 3714514944;
                c.V1 = c.V1 | 51367;
                // The multiplier 3714566311 (3714514944 | 51367) exceeds 2^31, so as a signed
                // value it is negative. Adding V0 back to the high word before the shift by 5
                // gives the quotient by 37.
                long tmp_times_0 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)tmp_times_0;
                c.HI = (uint)(tmp_times_0 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.A0 = c.A0 - c.V1;
                // The shifts rebuild quotient × 37 (×9, ×4, +1), and the remainder plus 150 goes
                // to offset 98. For example, 100 gives quotient 2 and remainder 26, so 176 is
                // stored.
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = cm.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 - c.V1;
                c.V1 = cm.ReadU32((uint)(c.A0 + 124));
                c.V0 = c.V0 + 150;
                cm.WriteU16((uint)(c.A0 + 98), (ushort)c.V0);
                c.V1 = cm.ReadU32((uint)(c.V1 + 4));
                c.V0 = cm.ReadU16((uint)(c.V1 + 174));
                // Sets bit 2 of halfword 174, the bit the common code cleared.
                c.V0 = c.V0 | 4;
                cm.WriteU16((uint)(c.V1 + 174), (ushort)c.V0);
                goto block_29;
                block_26: ;
                c.V0 = 0;
                // 65536 is built by OR into a zero register and stored as word 108 of the
                // offset-128 record.
                c.V0 = c.V0 | 65536;
                cm.WriteU32((uint)(c.S1 + 108), (uint)c.V0);
                goto block_29;
                block_27: ;
                c.S0 = 528482304;
                c.A1 = cm.ReadU16((uint)(c.S1 + 66));
                c.V0 = cm.ReadU32((uint)(c.S0 + 164));
                c.A1 = c.A1 - 2048;
                // Subtracting 2048 and masking to 12 bits shifts the halfword at 66 by half of
                // 4096. For example, 100 becomes 2148 and 3000 becomes 952.
                c.A1 = c.A1 & 4095;
                c.V1 = cm.ReadU32((uint)(c.V0 + 8));
                c.A2 = cm.ReadU32((uint)(c.V0 + 140));
                c.A0 = cm.ReadU8((uint)(c.V1 + 91));
                c.A2 = c.A2 + 28;
                c.RA = 2147550836;
                // func_8004A62C gets byte 91 of the offset-8 record in A0, the wrapped value in A1
                // and offset 28 of the offset-140 record in A2. Its result is stored as word 24 of
                // that record.
                MediEvil_game.func_8004A62C(c, m);
                c.V1 = cm.ReadU32((uint)(c.S0 + 164));
                c.V1 = cm.ReadU32((uint)(c.V1 + 140));
                cm.WriteU32((uint)(c.V1 + 24), (uint)c.V0);
                goto block_29;
                block_28: ;
                c.S0 = 528482304;
                c.A0 = cm.ReadU32((uint)(c.S0 + 164));
                c.V0 = cm.ReadU32((uint)(c.A0 + 124));
                // The three halfwords at 40, 42 and 44 of the offset-124 record are sign-extended
                // into words at SP+24, 28 and 32, and SP+24 is passed as the second argument.
                c.V0 = (uint)(short)cm.ReadU16((uint)(c.V0 + 40));
                cm.WriteU32((uint)(c.SP + 24), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.A0 + 124));
                c.A1 = c.SP + 24;
                c.V0 = (uint)(short)cm.ReadU16((uint)(c.V0 + 42));
                c.A2 = c.SP + 16;
                cm.WriteU32((uint)(c.SP + 28), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.A0 + 124));
                c.A3 = 0;
                c.V0 = (uint)(short)cm.ReadU16((uint)(c.V0 + 44));
                c.A0 = c.A0 + 36;
                cm.WriteU32((uint)(c.SP + 32), (uint)c.V0);
                c.RA = 2147550932;
                MediEvil_game.func_8003B088(c, m);
                c.RA = 2147550940;
                MediEvil_game.func_800A43B8(c, m);
                // The low 8 bits of the func_800A43B8 result are added to the halfword
                // func_8003B088 left at SP+18, then 2176 is subtracted and the sum masked to
                // 0–4095. For example, 1000 plus 200 gives 3120.
                c.V1 = cm.ReadU16((uint)(c.SP + 18));
                c.V0 = c.V0 & 255;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 - 2176;
                c.V0 = cm.ReadU32((uint)(c.S0 + 164));
                c.V1 = c.V1 & 4095;
                cm.WriteU16((uint)(c.S2 + 0), (ushort)c.V1);
                c.V0 = cm.ReadU32((uint)(c.V0 + 8));
                c.V0 = cm.ReadU32((uint)(c.V0 + 52));
                c.V0 = c.V0 >> 3;
                cm.WriteU32((uint)(c.S1 + 104), (uint)c.V0);
                // This is the shared exit for every matched branch, including the table entry that
                // maps straight here.
                block_29: ;
            }
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
