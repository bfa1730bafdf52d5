/*
 * Routines that work on an object whose pointer is stored at offset 164 from the fixed base
 * 528482304. They reset and fill fields of the structure that the object points to at word 140,
 * and they keep two handles in words 0 and 4 of the structure at word 144. Many of them branch on
 * the object's signed byte at offset 92. func_800154C0_hr creates both handles with func_800A48D0
 * and writes the object pointer into each handle's block. func_800157B8 later passes both handles
 * to func_800A4B5C, and func_800158BC passes the second one to func_80015348, which reads that
 * object pointer back while it fills 25 records of 40 bytes. Arguments go in A0–A3 and results
 * come back in V0, so each argument load has to stay between the previous call and the call it
 * feeds.
 */
namespace Recompiled {
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime.Context;

    public static partial class MediEvil_hr {

        /// <summary>
        /// Fills 25 consecutive 40-byte records for the handle in A0. The low byte of A1 chooses
        /// whether func_8003B27C gets 1 or 2. The record array starts at the word at offset 32 of
        /// the block that the handle's word 44 points to. The halfword at offset 52 of that block
        /// counts the records as they are written, so it holds 25 at exit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015348(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // Saves RA and S0–S4 in a 40-byte frame and restores them in reverse at exit, so the
            // caller's values survive the calls made in the loop.
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 32, c.S4);
            a.WriteU32(c.SP + 28, c.S3);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            // S1 is the block behind the handle. S3 is that block's word 56, which
            // func_800154C0_hr sets to the object pointer, and it is passed as A0 to func_8003B27C
            // for every record.
            c.S1 = a.ReadU32(c.A0 + 44);
            c.S4 = c.A1;
            c.S3 = a.ReadU32(c.S1 + 56);
            // S2 counts down from 24. The loop exits when S2 - 1, cut to 16 bits, reads 65535.
            // That happens on the 25th pass: 24, 23, … 0, then -1.
            c.S2 = 24;
            // Restarting the counter at zero makes the records land at indexes 0 through 24.
            a.WriteU16(c.S1 + 52, (ushort) 0);

    L_80015394:
            Interrupts.Poll(c, m);
            // Post-increments the counter and scales the old value by 40 as (v*4 + v)*8. For
            // example, index 3 gives 120, so S0 points 120 bytes past the array base.
            c.V1 = a.ReadU16(c.S1 + 52);
            c.V0 = c.V1 + 1;
            a.WriteU16(c.S1 + 52, (ushort) c.V0);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.S1 + 32);
            c.V0 = c.V0 << 3;
            c.S0 = c.V1 + c.V0;
            c.RA = 0x800153A0;
            MediEvil_game.func_800A43B8(c, m);
            // Keeps the low 5 bits (0..31) of func_800A43B8's result and clamps them to the bounds
            // in the block's halfwords 28 (lower) and 30 (upper). With bounds 4..20, a result of
            // 25 is stored as 20, 2 becomes 4, and 9 stays 9.
            c.V1 = c.V0 & 31;
            a.WriteU32(c.S0 + 32, c.V1);
            c.A0 = a.ReadU16(c.S1 + 28);
            c.V0 = (c.V1 < c.A0) ? 1u : 0u;
            if (c.V0 == 0) {
                c.A0 = a.ReadU16(c.S1 + 30);
                c.V0 = (c.A0 < c.V1) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.S4 & 255;
                    goto L_80015440;
                }
                c.V0 = c.S4 & 255;
            }
            a.WriteU32(c.S0 + 32, c.A0);
            c.V0 = c.S4 & 255;

    // A nonzero low byte of the caller's A1 selects 2 as the second argument and zero selects 1;
    // A2 is 0 either way.
    L_80015440:
            if (c.V0 != 0) {
                c.A0 = c.S3;
            } else {
                c.A0 = c.S3;
                c.A1 = 1;
                goto L_8001544C;
            }
            c.A1 = 2;

    L_8001544C:
            c.A2 = 0;
            c.RA = 0x800153F4;
            MediEvil_game.func_8003B27C(c, m);
            // Each of the three coordinates is built the same way. The signed halfword at offset
            // 4, 10 or 16 of the returned record is divided by 32 (shift left 16, then arithmetic
            // shift right 21). It is added to the word at offset 20, 24 or 28, and the sum is
            // shifted left 16 into the record's word 0, 4 or 8. For example, a halfword of 64 and
            // a word of 100 give (100 + 2) << 16.
            c.A0 = c.V0;
            c.V0 = a.ReadU16(c.A0 + 4);
            c.V1 = a.ReadU32(c.A0 + 20);
            c.V0 = c.V0 << 16;
            c.V0 = (uint) ((int) c.V0 >> 21);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 16;
            a.WriteU32(c.S0 + 0, c.V1);
            c.V0 = a.ReadU16(c.A0 + 10);
            c.V1 = a.ReadU32(c.A0 + 24);
            c.V0 = c.V0 << 16;
            c.V0 = (uint) ((int) c.V0 >> 21);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 16;
            a.WriteU32(c.S0 + 4, c.V1);
            c.V0 = a.ReadU16(c.A0 + 16);
            c.V1 = a.ReadU32(c.A0 + 28);
            c.V0 = c.V0 << 16;
            c.V0 = (uint) ((int) c.V0 >> 21);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 16;
            a.WriteU32(c.S0 + 8, c.V1);
            c.RA = 0x80015450;
            MediEvil_game.func_800A43B8(c, m);
            // Word 16 gets (r & 8191) - 4096, a value from -4096 to 4095, multiplied by 1024.
            c.V0 = c.V0 & 8191;
            c.V0 = c.V0 - 4096;
            c.V0 = c.V0 << 10;
            a.WriteU32(c.S0 + 16, c.V0);
            c.RA = 0x80015464;
            MediEvil_game.func_800A43B8(c, m);
            // Word 20 is never positive: it is (r & 8191) * 16 negated, so it ranges from 0 down
            // to -131056.
            c.V0 = c.V0 & 8191;
            c.V0 = c.V0 << 4;
            c.V0 = 0 - c.V0;
            a.WriteU32(c.S0 + 20, c.V0);
            c.RA = 0x80015478;
            MediEvil_game.func_800A43B8(c, m);
            // The loop counter is decremented here, between the third draw and its store. Word 24
            // is built the same way as word 16.
            c.V1 = c.S2 - 1;
            c.S2 = c.V1;
            c.V0 = c.V0 & 8191;
            c.V0 = c.V0 - 4096;
            c.V0 = c.V0 << 10;
            c.V1 = c.V1 & 65535;
            a.WriteU32(c.S0 + 24, c.V0);
            c.V0 = 65535;
            if (c.V1 != c.V0) {
                goto L_80015394;
            }
            c.RA = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Prepares the object's word-140 structure and creates the two handles kept at words 0 and
        /// 4 of the word-144 structure, linking each handle back to the object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800154C0_hr(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 16, c.S0);
            // S0 keeps the fixed base so the object pointer can be reloaded after each call. S1 is
            // the object's word 8, the block whose bytes and halfwords at offsets 90 to 100 feed
            // the fields filled below.
            c.S0 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = a.ReadU32(c.V0 + 8);
            c.RA = 0x800154E8;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 15;
            c.V0 = a.ReadU32(c.S0 + 164);
            c.S2 = a.ReadU32(c.V0 + 144);
            c.A1 = 1;
            c.RA = 0x80015500;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80015508;
            MediEvil_game.func_800A43B8(c, m);
            // Multiplying by this constant (458096640 | 33205), keeping the high word shifted
            // right 5 and subtracting the sign bit gives the result divided by 300, truncated
            // toward zero. The shifts that follow rebuild 300 times that quotient as ((q*5)*16 -
            // q*5)*4. Subtracting it leaves the remainder; for example, 1234 gives q = 4 and
            // stores 34 at halfword 98.
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            var high_and_low = (long) (int) c.V0 * (int) c.V1;
            c.LO = (uint) high_and_low;
            c.HI = (uint) (high_and_low >> 32);
            c.V1 = (uint) ((int) c.V0 >> 31);
            c.T1 = c.HI;
            c.A0 = (uint) ((int) c.T1 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.A0 = c.A0 << 2;
            c.A1 = a.ReadU32(c.V1 + 140);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.V1 + 98, (ushort) c.V0);
            // Clears words 24, 4 and 0 of the word-140 structure. func_80068788 then gets the
            // settings byte at offset 91 and the address of that structure's word 28.
            a.WriteU32(c.A1 + 24, 0);
            c.V0 = a.ReadU32(c.V1 + 140);
            a.WriteU32(c.V0 + 4, 0);
            a.WriteU32(c.V0 + 0, 0);
            c.A1 = a.ReadU32(c.V1 + 140);
            c.A0 = a.ReadU8(c.S1 + 91);
            c.A1 = c.A1 + 28;
            c.RA = 0x8001556C;
            MediEvil_game.func_80068788(c, m);
            // Fills words 40 through 68 of the word-140 structure in this order: 62, 0, settings
            // word 100, 62500, a table pair, settings halfword 98 ORed with 19922944, settings
            // byte 90, and 0.
            c.V0 = 62;
            c.A0 = 2147614720;
            c.A0 = c.A0 - 30828;
            c.T0 = a.ReadU32(c.S0 + 164);
            c.A1 = 2148466688;
            c.V1 = a.ReadU32(c.T0 + 140);
            c.A1 = c.A1 + 14756;
            a.WriteU32(c.V1 + 40, c.V0);
            c.V0 = a.ReadU32(c.T0 + 140);
            c.A3 = 2148401152;
            a.WriteU32(c.V0 + 44, 0);
            c.V1 = a.ReadU32(c.T0 + 140);
            c.V0 = a.ReadU32(c.S1 + 100);
            c.A3 = c.A3 + 4576;
            a.WriteU32(c.V1 + 48, c.V0);
            c.V1 = a.ReadU32(c.T0 + 140);
            c.V0 = 62500;
            a.WriteU32(c.V1 + 52, c.V0);
            // Settings halfwords 94 and 96 are each doubled and masked with 16380. The mask clears
            // the two low bits and keeps the offset below 16384, so an index of 5 reads the
            // halfword 8 bytes into the table at 2148401152 + 4576. The entry for 96 goes in the
            // upper half of word 56 and the entry for 94 in the lower half.
            c.V1 = a.ReadU16(c.S1 + 94);
            c.V0 = a.ReadU16(c.S1 + 96);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            c.V0 = c.V0 + c.A3;
            c.V1 = c.V1 + c.A3;
            c.A2 = a.ReadU16(c.V0 + 0);
            c.V0 = a.ReadU16(c.V1 + 0);
            c.V1 = a.ReadU32(c.T0 + 140);
            c.A2 = c.A2 << 16;
            c.V0 = c.V0 | c.A2;
            c.A2 = 19922944;
            a.WriteU32(c.V1 + 56, c.V0);
            c.V0 = a.ReadU16(c.S1 + 98);
            c.V1 = a.ReadU32(c.T0 + 140);
            c.V0 = c.V0 | c.A2;
            a.WriteU32(c.V1 + 60, c.V0);
            c.V1 = a.ReadU32(c.T0 + 140);
            c.V0 = a.ReadU8(c.S1 + 90);
            c.A3 = 0;
            a.WriteU32(c.V1 + 64, c.V0);
            c.V0 = a.ReadU32(c.T0 + 140);
            // A2 = 128 and A3 = 0 complete the func_800A48D0 arguments; A0 and A1 were loaded at
            // the top of this block.
            c.A2 = 128;
            a.WriteU32(c.V0 + 68, 0);
            c.RA = 0x80015620;
            MediEvil_game.func_800A48D0(c, m);
            c.S1 = 2148466688;
            // Stores the new handle at word 0. The object pointer is written into word 56 of the
            // block that the handle's word 44 points to, which is where func_80015348 reads it
            // back as S3.
            a.WriteU32(c.S2 + 0, c.V0);
            c.V1 = a.ReadU32(c.V0 + 44);
            c.V0 = a.ReadU32(c.S0 + 164);
            // func_8009F530 receives the handle, the word stored at 2148466688 - 9292, and 0.
            c.A1 = a.ReadU32(c.S1 - 9292);
            a.WriteU32(c.V1 + 56, c.V0);
            c.A0 = a.ReadU32(c.S2 + 0);
            c.A2 = 0;
            c.RA = 0x80015644;
            MediEvil_game.func_8009F530(c, m);
            // The second handle is made the same way, except that A1 is the address of offset 16
            // inside the object. It lands in word 4, which func_800158BC hands to func_80015348.
            c.A0 = 2147614720;
            c.A0 = c.A0 - 30784;
            c.A2 = 128;
            c.A1 = a.ReadU32(c.S0 + 164);
            c.A3 = 0;
            c.A1 = c.A1 + 16;
            c.RA = 0x80015660;
            MediEvil_game.func_800A48D0(c, m);
            a.WriteU32(c.S2 + 4, c.V0);
            c.V1 = a.ReadU32(c.V0 + 44);
            c.V0 = a.ReadU32(c.S0 + 164);
            c.A1 = a.ReadU32(c.S1 - 9292);
            a.WriteU32(c.V1 + 56, c.V0);
            c.A0 = a.ReadU32(c.S2 + 4);
            c.A2 = 0;
            c.RA = 0x80015680;
            MediEvil_game.func_8009F530(c, m);
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Rerolls halfword 98 as a remainder modulo 300 and clears word 24 of the word-140
        /// structure, then acts on the object's signed byte 92. A value of 1 sets bits 2 and 3 of
        /// byte 52 and rolls halfword 98 again. A value of 15 clears those bits. A value of 4 may
        /// call func_80046D74 with 13 and 1. Any other value does nothing more.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015698(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x800156AC;
            MediEvil_game.func_800A43B8(c, m);
            // S0 holds the divide-by-300 multiplier so the second roll on the value-1 path can
            // reuse it after the call.
            c.S0 = 458096640;
            c.S0 = c.S0 | 33205;
            var high_and_low = (long) (int) c.V0 * (int) c.S0;
            c.LO = (uint) high_and_low;
            c.HI = (uint) (high_and_low >> 32);
            c.S1 = 528482304;
            c.V1 = (uint) ((int) c.V0 >> 31);
            c.A1 = a.ReadU32(c.S1 + 164);
            c.A2 = c.HI;
            c.A0 = (uint) ((int) c.A2 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = a.ReadU32(c.A1 + 140);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 98, (ushort) c.V0);
            a.WriteU32(c.V1 + 24, 0);
            c.V1 = (uint) (sbyte) a.ReadU8(c.A1 + 92);
            c.V0 = 4;
            // The tests run in this order: equal to 4; otherwise 5 or above, where only 15 acts;
            // otherwise below 5, where only 1 acts.
            if (c.V1 == c.V0) {
                c.V0 = ((int) c.V1 < 5) ? 1u : 0u;
            } else {
                c.V0 = ((int) c.V1 < 5) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    if (c.V1 != c.V0) {
                        goto L_800156D8;
                    }
                    goto L_800156B4;
                }
                c.V0 = 15;
                if (c.V1 != c.V0) {
                    goto L_800156D8;
                }
                c.V0 = a.ReadU8(c.A1 + 52);
                // The mask 243 clears bits 2 and 3 (value 12), the same bits that the value-1 path
                // sets.
                c.V0 = c.V0 & 243;
                a.WriteU8(c.A1 + 52, (byte) c.V0);
                goto L_800156D8;

    L_800156B4:
                c.V0 = a.ReadU8(c.A1 + 52);
                c.V0 = c.V0 | 12;
                a.WriteU8(c.A1 + 52, (byte) c.V0);
                c.RA = 0x80015750;
                MediEvil_game.func_800A43B8(c, m);
                // Same modulo-300 reduction as above. For example, -650 gives a quotient of -2 and
                // stores a remainder of -50.
                var high_and_low1 = (long) (int) c.V0 * (int) c.S0;
                c.LO = (uint) high_and_low1;
                c.HI = (uint) (high_and_low1 >> 32);
                c.V1 = (uint) ((int) c.V0 >> 31);
                c.A2 = c.HI;
                c.A0 = (uint) ((int) c.A2 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = a.ReadU32(c.S1 + 164);
                c.V0 = c.V0 - c.A0;
                a.WriteU16(c.V1 + 98, (ushort) c.V0);
                goto L_800156D8;
            }
            c.RA = 0x80015790;
            MediEvil_game.func_800A43B8(c, m);
            // Only the low two bits of the new result are tested, so the call runs when both are
            // zero.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 13;
            } else {
                c.A0 = 13;
                c.A1 = 1;
                c.RA = 0x800157A4;
                MediEvil_game.func_80046D74(c, m);
            }

    L_800156D8:
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Passes the two handles that func_800154C0_hr stored at words 0 and 4 of the word-144
        /// structure to func_800A4B5C, first then second. S0 keeps the structure pointer across the
        /// first call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800157B8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.A0 = a.ReadU32(c.S0 + 0);
            c.RA = 0x800157E0;
            MediEvil_game.func_800A4B5C(c, m);
            c.A0 = a.ReadU32(c.S0 + 4);
            c.RA = 0x800157EC;
            MediEvil_game.func_800A4B5C(c, m);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800157FC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.A1 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.RA);
            c.V0 = a.ReadU32(c.A1 + 40);
            // The object's word 40, read as signed, splits the work. If it is -5399 or above, bit
            // 15 of word 76 is set and func_8004847C gets the object and 3. If it is -5400 or
            // below, the code continues only when bit 20 (1048576) of word 80 is set and byte 92
            // is not 14.
            c.V0 = (((int) c.V0) < -5399) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V1 = 1048576;
            } else {
                c.V1 = 1048576;
                c.A0 = c.A1;
                c.V0 = a.ReadU32(c.A0 + 76);
                c.A1 = 3;
                c.V0 = c.V0 | 32768;
                a.WriteU32(c.A0 + 76, c.V0);
                c.RA = 0x80015838;
                MediEvil_game.func_8004847C(c, m);
                goto L_80015888;
            }
            c.V0 = a.ReadU32(c.A1 + 80);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.V0 = 14;
            } else {
                c.V0 = 14;
                c.V1 = (uint) (sbyte) a.ReadU8(c.A1 + 92);
                if (c.V1 == c.V0) {
                    c.A0 = 0;
                } else {
                    c.A0 = 0;
                    // func_800361B4 gets 0, the address of offset 36 inside the object, and 0. A
                    // zero result goes straight to the calls below. A nonzero result is read as a
                    // pointer whose signed halfword 16 must be -5899 or above for those calls to
                    // run, so -6000 skips them and -5000 runs them.
                    c.A1 = c.A1 + 36;
                    c.A2 = c.A0;
                    c.RA = 0x80015870;
                    MediEvil_game.func_800361B4(c, m);
                    if (c.V0 == 0) {
                        c.A0 = 14;
                    } else {
                        c.A0 = 14;
                        c.V0 = (uint) (short) a.ReadU16(c.V0 + 16);
                        c.V0 = (((int) c.V0) < -5899) ? 1u : 0u;
                        if (c.V0 != 0) {
                            goto L_80015888;
                        }
                    }
                    // func_80046D74 gets 14 and 1. func_80066E28 then gets 166, 0, 0 and 0, with a
                    // fifth argument of 0 stored at SP+16 of this frame.
                    c.A1 = 1;
                    c.RA = 0x80015894;
                    MediEvil_game.func_80046D74(c, m);
                    a.WriteU32(c.SP + 16, 0);
                    c.A0 = 166;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 0x800158AC;
                    MediEvil_game.func_80066E28(c, m);
                }
            }

    L_80015888:
            c.RA = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Uses the low byte of the caller's A0 as the mode flag for func_80015348 and applies it
        /// to the second handle. Afterwards it calls func_8002EB88 with 2, 0, 0 and clears byte 95
        /// of the structure at the object's word 116.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800158BC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 20, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144);
            c.A1 = c.A0 & 255;
            c.A0 = a.ReadU32(c.V0 + 4);
            c.RA = 0x800158E4;
            func_80015348(c, m);
            c.A0 = 2;
            c.A1 = 0;
            c.A2 = c.A1;
            c.RA = 0x800158F4;
            MediEvil_game.func_8002EB88(c, m);
            c.V0 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            a.WriteU8(c.V0 + 95, (byte) 0);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Runs a gated vector step driven by the flag at word 8 of the word-144 structure, then a
        /// tail keyed on byte 92.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015918_hr(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 64;
            a.WriteU32(c.SP + 52, c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 56, c.RA);
            a.WriteU32(c.SP + 48, c.S0);
            c.V1 = a.ReadU32(c.V0 + 116);
            // The signed byte 94 of the structure at word 116 gates the first part. If it is zero,
            // the flag is cleared. If it is nonzero, func_80048548 gets 131 and 0, then
            // func_80014C88 gets the first handle and that byte. The vector step runs only if the
            // flag was still zero, and the flag is set to 1 first, so the step runs once until
            // byte 94 returns to zero.
            c.V1 = (uint) (sbyte) a.ReadU8(c.V1 + 94);
            c.S0 = a.ReadU32(c.V0 + 144);
            if (c.V1 == 0) {
                c.A0 = 131;
            } else {
                c.A0 = 131;
                c.A1 = 0;
                c.RA = 0x80015950;
                MediEvil_game.func_80048548(c, m);
                c.V0 = a.ReadU32(c.S1 + 164);
                c.V0 = a.ReadU32(c.V0 + 116);
                c.A0 = a.ReadU32(c.S0 + 0);
                c.A1 = a.ReadU8(c.V0 + 94);
                c.RA = 0x8001596C;
                func_80014C88(c, m);
                c.V0 = a.ReadU32(c.S0 + 8);
                if (c.V0 != 0) {
                    c.V0 = 528482304;
                    goto L_80015A90;
                }
                c.V0 = 528482304;
                c.V1 = a.ReadU32(c.S1 + 164);
                c.V0 = 1;
                a.WriteU32(c.S0 + 8, c.V0);
                // Builds a three-word vector at SP+16 from the object's signed halfwords 20, 26
                // and 32. That vector is passed to func_800A4B9C together with the output buffer
                // at SP+32.
                c.V0 = (uint) (short) a.ReadU16(c.V1 + 20);
                c.A0 = c.SP + 16;
                a.WriteU32(c.SP + 16, c.V0);
                c.V0 = (uint) (short) a.ReadU16(c.V1 + 26);
                c.S0 = c.SP + 32;
                a.WriteU32(c.SP + 20, c.V0);
                c.V0 = (uint) (short) a.ReadU16(c.V1 + 32);
                c.A1 = c.S0;
                a.WriteU32(c.SP + 24, c.V0);
                c.RA = 0x800159B0;
                MediEvil_game.func_800A4B9C(c, m);
                c.V0 = a.ReadU32(c.SP + 32);
                c.A0 = a.ReadU32(c.SP + 36);
                c.A1 = a.ReadU32(c.SP + 40);
                c.A3 = a.ReadU32(c.S1 + 164);
                // Each output word is shifted right 7 (arithmetic) and multiplied by 12 as
                // ((v*2)+v)*4. It is then offset by the object's word 36, 40 or 44, and the middle
                // value also loses 256. For example, an output of 1280 becomes 10, then 120, then
                // 120 plus word 36. The earlier stores to SP+32..40 are overwritten by these final
                // values.
                c.V0 = (uint) ((int) c.V0 >> 7);
                c.A0 = (uint) ((int) c.A0 >> 7);
                c.A1 = (uint) ((int) c.A1 >> 7);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                a.WriteU32(c.SP + 32, c.V0);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.A2 = c.A1 << 1;
                c.A2 = c.A2 + c.A1;
                c.A2 = c.A2 << 2;
                a.WriteU32(c.SP + 36, c.A0);
                a.WriteU32(c.SP + 40, c.A1);
                a.WriteU32(c.SP + 32, c.V1);
                a.WriteU32(c.SP + 36, c.V0);
                a.WriteU32(c.SP + 40, c.A2);
                c.A1 = a.ReadU32(c.A3 + 36);
                c.A0 = 0;
                c.V1 = c.V1 + c.A1;
                a.WriteU32(c.SP + 32, c.V1);
                c.V1 = a.ReadU32(c.A3 + 40);
                c.A1 = c.S0;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 36, c.V0);
                c.V1 = a.ReadU32(c.A3 + 44);
                c.V0 = c.V0 - 256;
                a.WriteU32(c.SP + 36, c.V0);
                c.A2 = c.A2 + c.V1;
                a.WriteU32(c.SP + 40, c.A2);
                c.A2 = c.A0;
                // func_800361B4 gets 0, the adjusted vector and 0; its result is not read here.
                c.RA = 0x80015A44;
                MediEvil_game.func_800361B4(c, m);
                c.V0 = 528482304;
                goto L_80015A90;
            }
            a.WriteU32(c.S0 + 8, 0);
            c.V0 = 528482304;

    L_80015A90:
            c.A0 = a.ReadU32(c.V0 + 164);
            c.V1 = (uint) (sbyte) a.ReadU8(c.A0 + 92);
            c.V0 = 13;
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU32(c.A0 + 116);
                c.V1 = (uint) (sbyte) a.ReadU8(c.V0 + 92);
                c.V0 = 16;
                if (c.V1 != c.V0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.V0 = a.ReadU32(c.A0 + 104);
                    c.V1 = 65536;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0) {
                        c.A0 = 1;
                    } else {
                        c.A0 = 1;
                        c.A0 = 2;
                    }
                    c.A1 = 1;
                    c.RA = 0x80015AA4;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                }
            } else {
                c.RA = 0x80015AB4;
                MediEvil_game.func_800403E0(c, m);
            }
            c.RA = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 64;
        }

        /// <summary>
        /// Calls func_8003E824 unless the object's byte 92 is 15. The argument registers are passed
        /// through from the caller unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015AC8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = (uint) (sbyte) a.ReadU8(c.V0 + 92);
            c.V0 = 15;
            if (c.V1 != c.V0) {
                c.RA = 0x80015AF0;
                MediEvil_game.func_8003E824(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Acts only when the byte at 2148466688 - 5812 is exactly 1. In that case it clears bit 15
        /// of the object's word 84 and calls func_80046D74 with 1 and 1. V0 is 0 on return either
        /// way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015B00(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24;
            c.V0 = 2148466688;
            c.V1 = a.ReadU8(c.V0 - 5812);
            c.V0 = 1;
            if (c.V1 != c.V0) {
                a.WriteU32(c.SP + 16, c.RA);
            } else {
                a.WriteU32(c.SP + 16, c.RA);
                c.V0 = 528482304;
                c.A0 = a.ReadU32(c.V0 + 164);
                c.V1 = 4294901760;
                c.V0 = a.ReadU32(c.A0 + 84);
                // The combined mask 4294901760 | 32767 keeps every bit except bit 15.
                c.V1 = c.V1 | 32767;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 84, c.V0);
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 0x80015B40;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80047FC8 and then func_80046D74 with 1 and 1. It then prepares a 12-byte
        /// buffer on the stack and passes it, together with the word-144 structure, to
        /// func_8003D6A8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015B50(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 40;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 32, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.RA = 0x80015B70;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80015B7C;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.A2 = 12;
            c.RA = 0x80015B8C;
            MediEvil_game.func_8002348C(c, m);
            c.A0 = c.SP + 16;
            // The halfword 12865 is stored after func_8002348C has been given the same buffer with
            // 0 and 12, so func_8003D6A8 sees this value in the buffer's first two bytes.
            c.V0 = 12865;
            a.WriteU16(c.SP + 16, (ushort) c.V0);
            c.A1 = c.S0;
            c.RA = 0x80015BA0;
            MediEvil_game.func_8003D6A8(c, m);
            c.RA = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Clears word 24 of the word-140 structure. Only when byte 92 is 11 does it also clear
        /// bits 6 and 7 of word 80, because the mask 4294967103 is every bit except 192. It uses no
        /// stack frame and makes no calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015BB0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.A0 + 140);
            a.WriteU32(c.V0 + 24, 0);
            c.V1 = (uint) (sbyte) a.ReadU8(c.A0 + 92);
            c.V0 = 11;
            if (c.V1 != c.V0) {
                c.V1 = 4294967103;
                return;
            }
            c.V1 = 4294967103;
            c.V0 = a.ReadU32(c.A0 + 80);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 80, c.V0);
        }
    }
}
