/*
 * Runs one update step for a state-driven object: it reads the pointer stored at 528482304 + 164
 * (called the main object below), takes the state byte at its offset 92, and jumps to a handler
 * through a 12-entry address table held in memory. Every handler works on the data block whose
 * pointer sits at the main object's offset 144, kept in S2, and on the record reached through
 * S2+488 and then +32, setting up, counting down and releasing fields there and calling
 * MediEvil_game routines with values passed in the CpuContext registers. The handlers up to L_5
 * end at L_7, which reloads the registers saved on entry, while those from L_8 on hand off to
 * func_80015274 instead. Handlers from L_8 on read S1 without setting it, so they depend on the
 * value the caller leaves in that register.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Dispatch;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_dc {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013CFC(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation; all
            // reads and writes below go through mem, while the calls still pass the original m.
            PSMemory mem = (PSMemory)m;
            // The main object's pointer is read again in several handlers rather than kept in a
            // register, because V0 and V1 are reused as scratch almost at once.
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            // Reserves 64 bytes of stack and saves RA and S0 to S5 at SP+32 through SP+56; L_7
            // reloads them from the same slots, so these offsets must stay in step. The slots from
            // SP+16 upward carry the extra arguments some calls below receive.
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP + 56u, c.RA);
            mem.WriteU32(c.SP + 52u, c.S5);
            mem.WriteU32(c.SP + 48u, c.S4);
            mem.WriteU32(c.SP + 44u, c.S3);
            mem.WriteU32(c.SP + 40u, c.S2);
            mem.WriteU32(c.SP + 36u, c.S1);
            mem.WriteU32(c.SP + 32u, c.S0);
            // Offset 92 holds the state byte and offset 144 the pointer to the shared block; S2
            // keeps that block for the whole method, and each handler addresses its fields as S2
            // plus an offset.
            c.V0 = mem.ReadU8(c.V1 + 92u);
            c.S2 = mem.ReadU32(c.V1 + 144u);
            // Subtracting 5 and then shifting left and arithmetically right by 24 turns the byte
            // into a signed index, and the unsigned compare with 12 admits only state bytes 5 to
            // 16 (index 0 to 11). A byte of 3 gives index -2, which is above 12 as unsigned, so
            // like bytes above 16 it leaves through L_7 with nothing changed.
            c.V0 = c.V0 - 5u;
            c.V0 = c.V0 << 24;
            c.A0 = (uint)(((int)c.V0) >> 24);
            c.V0 = (c.A0 < 12u) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2147549184u;
                goto L_7;
            }
            // The handler address is the word at 2147549184 + 232 + index * 4, so index 3 reads
            // base + 244. The switch maps each address the table may hold to a label; any other
            // value goes to Dispatcher.Call and the method returns at once.
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 232u;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0);
            switch (c.V0) {
                case 2147564896u: goto L_0;
                case 2147564936u: goto L_1;
                case 2147565676u: goto L_2;
                case 2147565788u: goto L_3;
                case 2147565804u: goto L_4;
                case 2147565968u: goto L_5;
                // This table entry is the exit block itself, so that state only reloads the saved
                // registers.
                case 2147566120u: goto L_7;
                case 2147567684u: goto L_8;
                case 2147568164u: goto L_9;
                case 2147568448u: goto L_10;
                case 2147569132u: goto L_11;
                case 2147570096u: goto L_17;
                case 2147570208u: goto L_18;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        L_0:
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.A1 = 4294967279u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V1 = mem.ReadU8(c.A0 + 52u);
            c.V0 = c.V0 & c.A1;
            c.V1 = c.V1 | 12u;
            mem.WriteU32(c.A0 + 80u, c.V0);
            mem.WriteU8(c.A0 + 52u, (byte)c.V1);
            goto L_7;
        L_1:
            c.V1 = mem.ReadU32(c.S2 + 0);
            c.A0 = 5u;
            c.V0 = mem.ReadU32(c.V1 + 76u);
            c.A1 = 0u;
            c.V0 = c.V0 | 32u;
            mem.WriteU32(c.V1 + 76u, c.V0);
            c.RA = 2147564964u;
            MediEvil_game.func_8006CF74(c, m);
            // The pointers at S2+288 (stored by L_2) and S2+224 (stored by L_5) are each marked by
            // setting bit 4 of their word at +4 and then zeroed, so a later pass skips them; a
            // zero pointer is left alone.
            c.V1 = mem.ReadU32(c.S2 + 288u);
            if (c.V1 == 0u) {
                goto L_5_skip_0;
            }
            c.V0 = mem.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 16u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            mem.WriteU32(c.S2 + 288u, 0u);
        L_5_skip_0:
            c.V1 = mem.ReadU32(c.S2 + 224u);
            if (c.V1 == 0u) {
                goto L_5_skip_1;
            }
            c.V0 = mem.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 16u;
            mem.WriteU32(c.V1 + 4u, c.V0);
            mem.WriteU32(c.S2 + 224u, 0u);
        L_5_skip_1:
            c.A0 = mem.ReadU32(c.S2 + 468u);
            c.V0 = 2148466688u;
            if (c.A0 == 0u) {
                goto L_5_skip_2;
            }
            c.RA = 2147565060u;
            MediEvil_game.func_80058688(c, m);
            mem.WriteU32(c.S2 + 468u, 0u);
            c.V0 = 2148466688u;
        L_5_skip_2:
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.V1 = 4160684032u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 80u, c.V0);
            // S2+284 and S2+280 use 4294967295 (-1) to mean empty. A stored value is passed to
            // func_8006820C with A1 = 1 and the slot is reset to -1; S0 holds that -1 across the
            // call and is read again after it.
            c.A0 = mem.ReadU32(c.S2 + 284u);
            c.S0 = 4294967295u;
            if (c.A0 == c.S0) {
                goto L_0_skip_3;
            }
            c.A1 = 1u;
            c.RA = 2147565124u;
            MediEvil_game.func_8006820C(c, m);
            mem.WriteU32(c.S2 + 284u, c.S0);
        L_0_skip_3:
            c.A0 = mem.ReadU32(c.S2 + 280u);
            if (c.A0 == c.S0) {
                goto L_0_skip_4;
            }
            c.A1 = 1u;
            c.RA = 2147565152u;
            MediEvil_game.func_8006820C(c, m);
            mem.WriteU32(c.S2 + 280u, c.S0);
        L_0_skip_4:
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            if (c.V1 == 0u) {
                goto L_0_skip_5;
            }
            c.V0 = mem.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 | 64u;
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
        L_0_skip_5:
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 36u);
            if (c.V1 == 0u) {
                goto L_0_skip_6;
            }
            c.V0 = mem.ReadU16(c.V1 + 10u);
            c.V0 = c.V0 | 64u;
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
        L_0_skip_6:
            mem.WriteU32(c.S2 + 232u, 0u);
            c.S4 = 0u;
            c.V0 = 2148401152u;
            c.S5 = c.V0 + 4576u;
            c.S3 = c.S4;
            c.S1 = c.S2;
            do {
                Interrupts.Poll(c, m);
                c.S4 = c.S4 + 1u;
                c.RA = 2147565284u;
                // Each pass first copies the halfwords at +36, +40 and +44 of the object at S2+0
                // into the three slots; the first func_800A43B8 result, masked to 0..4095 and
                // times 4, then selects a 4-byte entry of the table at S5, whose halfwords at +0
                // and +2 offset the first and third slots.
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S2 + 0);
                c.V1 = mem.ReadU16(c.V1 + 36u);
                mem.WriteU16(c.S1 + 240u, (ushort)c.V1);
                c.V1 = mem.ReadU32(c.S2 + 0);
                c.V1 = mem.ReadU16(c.V1 + 40u);
                c.S0 = c.V0 & 4095u;
                mem.WriteU16(c.S1 + 242u, (ushort)c.V1);
                c.V1 = mem.ReadU32(c.S2 + 0);
                c.S0 = c.S0 << 2;
                c.V1 = mem.ReadU16(c.V1 + 44u);
                c.S0 = c.S0 + c.S5;
                mem.WriteU16(c.S1 + 244u, (ushort)c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0);
                // Multiplies the signed table halfword by 125 in steps ((v << 5) - v is 31v,
                // shifted left by 2 is 124v, plus v is 125v) and divides by 512 with an arithmetic
                // shift: 4096 gives 512000 >> 9 = 1000 and -4096 gives -1000. The sum is stored as
                // 16 bits and wraps.
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.S1 + 240u);
                c.V0 = (uint)(((int)c.V0) >> 9);
                c.V1 = c.V1 + c.V0;
                mem.WriteU16(c.S1 + 240u, (ushort)c.V1);
                c.RA = 2147565388u;
                MediEvil_game.func_800A43B8(c, m);
                // Multiplying by 1374355456 | 34079 (1374389535) and keeping HI >> 8 divides by
                // 800, and subtracting V0 >> 31 adds 1 for negative inputs so the quotient rounds
                // toward zero. The quotient times 800, built as ((q * 3) * 8 + q) * 32, is
                // subtracted to leave the signed remainder: a result of 1000 adds 200 to the
                // middle slot and -1000 adds -200.
                c.V1 = 1374355456u;
                c.V1 = c.V1 | 34079u;
                {
                    long __p = (long)((int)c.V0) * (long)((int)c.V1);
                    c.LO = (uint)__p;
                    c.HI = (uint)(__p >> 32);
                }
                c.V1 = (uint)(((int)c.V0) >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)(((int)c.T0) >> 8);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 5;
                c.A0 = mem.ReadU16(c.S1 + 242u);
                c.V0 = c.V0 - c.V1;
                c.A0 = c.A0 + c.V0;
                mem.WriteU16(c.S1 + 242u, (ushort)c.A0);
                // Same 125/512 scaling for the entry's second halfword; A1 = 1 is set here and
                // still holds 1 when func_80048548 is called at the end of the pass.
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 2u);
                c.A1 = 1u;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.S1 + 244u);
                c.V0 = (uint)(((int)c.V0) >> 9);
                c.V1 = c.V1 + c.V0;
                mem.WriteU16(c.S1 + 244u, (ushort)c.V1);
                // Sets bit 0 of the halfword at +28 in the selected record, then calls
                // func_80048548 with A0 = 168 and A1 = 1.
                c.V0 = mem.ReadU32(c.S2 + 236u);
                c.A0 = 168u;
                c.V1 = mem.ReadU32(c.V0 + 32u);
                c.S1 = c.S1 + 8u;
                c.V1 = c.S3 + c.V1;
                c.V0 = mem.ReadU16(c.V1 + 28u);
                c.S3 = c.S3 + 104u;
                c.V0 = c.V0 | c.A1;
                mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.RA = 2147565532u;
                MediEvil_game.func_80048548(c, m);
                c.V0 = (c.S4 < 4u) ? 1u : 0u;
            } while (c.V0 != 0);
            // After the loop the main object's halfword at +98 becomes 150; L_3, L_5 and L_8 write
            // 150, 120 or 30 to the same field, and L_9 tests it for a positive value.
            c.S0 = 528482304u;
            c.V1 = mem.ReadU32(c.S0 + 164u);
            c.V0 = 150u;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = 2147565560u;
            MediEvil_game.func_800A43B8(c, m);
            // 715784192 | 43691 is 715827883, and HI >> 10 of the product divides by 6144 with the
            // same round-toward-zero step; the quotient times 6144 (q * 3 << 11) is subtracted.
            // Adding 6144 puts a non-negative result in 6144..12287: 7000 gives 856 + 6144 = 7000
            // and 13000 gives 712 + 6144 = 6856.
            c.V1 = 715784192u;
            c.V1 = c.V1 | 43691u;
            {
                long __p = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)__p;
                c.HI = (uint)(__p >> 32);
            }
            // A2 = 10 serves as the shift count and is still 10 when func_8004B54C is called, and
            // A3 still holds the quotient, so that call receives A0 = 2, A1 = 2147614720 - 15572,
            // A2 = 10 and A3 = the quotient.
            c.A0 = 2u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 15572u;
            c.A2 = 10u;
            c.V1 = (uint)(((int)c.V0) >> 31);
            c.T0 = c.HI;
            c.A3 = (uint)(((int)c.T0) >> (int)(c.A2 & 31));
            c.A3 = c.A3 - c.V1;
            c.V1 = c.A3 << 1;
            c.V1 = c.V1 + c.A3;
            c.V1 = c.V1 << 11;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 6144u;
            mem.WriteU16(c.S2 + 222u, (ushort)c.V0);
            c.RA = 2147565632u;
            MediEvil_game.func_8004B54C(c, m);
            // A0 takes the main object's pointer for func_8002D0F4, and S2+272 is set to 1 before
            // that call. The last call gets the address 2147614720 - 14028 and a pointer 16 bytes
            // into the object that S2+0 points to.
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.V0 = 1u;
            mem.WriteU32(c.S2 + 272u, c.V0);
            c.RA = 2147565648u;
            MediEvil_game.func_8002D0F4(c, m);
            c.A0 = 2147614720u;
            c.A1 = mem.ReadU32(c.S2 + 0);
            c.A0 = c.A0 - 14028u;
            c.A1 = c.A1 + 16u;
            c.RA = 2147565668u;
            MediEvil_game.func_80064148(c, m);
            goto L_7;
        L_2:
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 4096u;
            mem.WriteU32(c.S2 + 24u, c.V0);
            mem.WriteU32(c.S2 + 28u, 0u);
            mem.WriteU32(c.S2 + 32u, c.V0);
            mem.WriteU32(c.S2 + 36u, 0u);
            mem.WriteU16(c.S2 + 40u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            mem.WriteU32(c.S2 + 44u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.A0 = 2147614720u;
            mem.WriteU32(c.S2 + 48u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            c.A0 = c.A0 - 15640u;
            mem.WriteU32(c.S2 + 52u, c.V0);
            // The func_80026408 result is kept at S2+288 and given S2+24 at its +12, so it refers
            // to the block just filled; L_1 later marks and clears it. S2+292 and S2+296 start at
            // 0.
            c.RA = 2147565748u;
            MediEvil_game.func_80026408(c, m);
            c.A0 = 167u;
            c.A1 = 1u;
            c.V1 = c.S2 + 24u;
            mem.WriteU32(c.S2 + 288u, c.V0);
            mem.WriteU32(c.V0 + 12u, c.V1);
            mem.WriteU16(c.S2 + 292u, (ushort)0);
            mem.WriteU32(c.S2 + 296u, 0u);
            c.RA = 2147565780u;
            MediEvil_game.func_80048548(c, m);
            goto L_7;
        L_3:
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 150u;
            goto L_6;
        L_4:
            c.V0 = 10u;
            mem.WriteU16(c.S2 + 466u, (ushort)c.V0);
            c.V0 = 60u;
            mem.WriteU16(c.S2 + 476u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = 2147614720u;
            mem.WriteU32(c.S2 + 472u, 0u);
            mem.WriteU16(c.S2 + 464u, (ushort)0);
            // Copies the word at 2147614720 - 15584 into the word that (S2+488)+8 points to; L_10
            // later stores the word at -15580 there instead.
            c.A0 = mem.ReadU32(c.V0 + 8u);
            c.V0 = mem.ReadU32(c.V1 - 15584u);
            mem.WriteU32(c.A0, c.V0);
            // On the S2+488 record, bit 2 of the halfword at +30 is set and +22 becomes 1024; on
            // the record at its +32, bits 0 and 2 of +28 are set (value 5) and bit 1 is cleared
            // (mask 65533). L_10 clears the +30 bit again and sets +22 to 128.
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU16(c.V1 + 30u);
            c.V0 = c.V0 | 4u;
            mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = 1024u;
            mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 | 5u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.A1 = 1u;
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.A0 = 165u;
            c.V0 = c.V0 & 65533u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            // S2+478 is the phase L_11 advances by 128 on each pass. The func_80048548 result is
            // kept at S2+284 so that L_1 or L_11 can later pass it to func_8006820C.
            mem.WriteU16(c.S2 + 478u, (ushort)0);
            c.RA = 2147565960u;
            MediEvil_game.func_80048548(c, m);
            mem.WriteU32(c.S2 + 284u, c.V0);
            goto L_7;
        L_5:
            c.A0 = 96u;
            c.A1 = 0u;
            c.RA = 2147565980u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 12056u;
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 12u;
            c.A3 = 90u;
            c.V0 = c.A3;
            mem.WriteU32(c.SP + 16u, c.V0);
            mem.WriteU32(c.SP + 20u, 0u);
            mem.WriteU32(c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, 0u);
            c.RA = 2147566028u;
            MediEvil_game.func_8005C354(c, m);
            c.A0 = c.S0;
            c.A1 = 12u;
            c.A2 = 2147614720u;
            c.A2 = c.A2 - 12084u;
            c.RA = 2147566048u;
            // The func_80025BD8 result is stored at S2+224 and, after func_800A42B4 has been
            // called on S0, given S2+24 at its +12; L_1 later marks and clears it.
            MediEvil_game.func_80025BD8(c, m);
            c.A0 = c.S0;
            mem.WriteU32(c.S2 + 224u, c.V0);
            c.RA = 2147566060u;
            MediEvil_game.func_800A42B4(c, m);
            // func_80066E28 gets 169 and three zeros plus a zero at SP+16, and its result goes to
            // S2+280, which L_1 releases when it is not -1. The main object's +98 is then set to
            // 120 through the shared store at L_6.
            c.A0 = 169u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.V1 = mem.ReadU32(c.S2 + 224u);
            c.V0 = c.S2 + 24u;
            mem.WriteU32(c.V1 + 12u, c.V0);
            mem.WriteU16(c.S2 + 220u, (ushort)0);
            mem.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147566100u;
            MediEvil_game.func_80066E28(c, m);
            mem.WriteU32(c.S2 + 280u, c.V0);
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 120u;
        L_6:
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        L_7:
            c.RA = mem.ReadU32(c.SP + 56u);
            c.S5 = mem.ReadU32(c.SP + 52u);
            c.S4 = mem.ReadU32(c.SP + 48u);
            c.S3 = mem.ReadU32(c.SP + 44u);
            c.S2 = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 64u;
            return;
        L_8:
            c.A1 = c.S1 + 36u;
            c.A2 = c.SP + 24u;
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.A3 = 0u;
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = c.V0 + 36u;
            c.RA = 2147567712u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU16(c.SP + 26u);
            mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            c.V0 = 5u;
            mem.WriteU16(c.S0 + 6u, (ushort)c.V0);
            // Copies the main object's words at +36, +40 and +44 into +60, +64 and +68 of the
            // record at (S2+488)+32. A2 keeps the main object's pointer for the store to its +98
            // at L_8_skip_1.
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.A2 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A2 + 36u);
            mem.WriteU32(c.V1 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A2 + 40u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A2 + 44u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            // Reads the words at +36, +40 and +44 of the object at S2+0 into SP+32 to SP+40 and
            // shifts the first and third by 75/512 of its signed halfwords at +20 and +32: 5v is
            // built, then 80v - 5v = 75v, then >> 9, so 4096 adds 600. The results go to +92, +96
            // and +100 of the record.
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.A1 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.SP + 32u, c.A1);
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.A0 = mem.ReadU32(c.V0 + 44u);
            mem.WriteU32(c.SP + 40u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 20u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)(((int)c.V0) >> 9);
            c.A1 = c.A1 + c.V0;
            mem.WriteU32(c.SP + 32u, c.A1);
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 32u);
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)(((int)c.V0) >> 9);
            c.A0 = c.A0 + c.V0;
            mem.WriteU32(c.SP + 40u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            mem.WriteU32(c.V0 + 92u, c.A1);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 40u);
            mem.WriteU32(c.V1 + 100u, c.V0);
            // Compares the halfword at SP+26 with the halfword at +66 of the object that
            // (S2+0)+128 points to. The xor and subtract with the sign of the 16-bit difference
            // give its absolute value, and values above 2048 are folded to 4096 minus the value,
            // so 3900 becomes 196 while 1000 stays 1000.
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.V1 = mem.ReadU32(c.V0 + 128u);
            c.V0 = mem.ReadU16(c.SP + 26u);
            c.V1 = mem.ReadU16(c.V1 + 66u);
            c.A0 = c.V0 - c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)(((int)c.V1) >> 16);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)(((int)c.V0) >> 31);
            c.A0 = c.A0 ^ c.V0;
            c.A0 = c.A0 - c.V0;
            c.V0 = c.A0 << 16;
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.V0 = ((int)c.V0 < 2049) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V1 = c.A0;
                goto L_8_skip_0;
            }
            c.V1 = c.A0;
            c.V0 = 4096u;
            c.V1 = c.V0 - c.A0;
        L_8_skip_0:
            c.V0 = c.V1 << 16;
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.V0 = ((int)c.V0 < 512) ? 1u : 0u;
            if (c.V0 != 0) {
                goto L_8_skip_1;
            }
            c.V0 = 1u;
            func_80015274(c, m);
            return;
        L_8_skip_1:
            c.V0 = 1u;
            mem.WriteU32(c.S2 + 472u, c.V0);
            c.V0 = 30u;
            mem.WriteU16(c.A2 + 98u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 80u);
            c.V1 = 134217728u;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.S1 + 80u, c.V0);
            func_80015274(c, m);
            return;
        L_9:
            c.A1 = c.S1 + 36u;
            c.A2 = c.SP + 24u;
            c.V0 = mem.ReadU32(c.S2 + 0);
            c.A3 = 0u;
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = c.V0 + 36u;
            c.RA = 2147568192u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU16(c.SP + 26u);
            mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            c.V0 = 5u;
            mem.WriteU16(c.S0 + 6u, (ushort)c.V0);
            c.S0 = 528482304u;
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.A0 = mem.ReadU32(c.S0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.V1 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            c.V0 = 4u;
            mem.WriteU16(c.SP + 48u, (ushort)c.V0);
            mem.WriteU32(c.SP + 56u, c.S1);
            mem.WriteU16(c.SP + 60u, (ushort)0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.A0 = c.SP + 48u;
            c.V0 = c.V0 + 92u;
            mem.WriteU32(c.SP + 68u, c.V0);
            c.RA = 2147568332u;
            MediEvil_game.func_8003B578(c, m);
            // While the main object's +98 is positive only the exit steps run. Otherwise, when
            // S1+36 and S1+44 equal the signed halfwords at +120 and +124 of the object at S1+128,
            // the stage word S2+472 becomes 2.
            c.V0 = mem.ReadU32(c.S0 + 164u);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98u);
            if ((int)c.V0 <= 0) {
                goto L_9_skip_0;
            }
            // Every exit of this handler tests the low two bits of the word at 2148466688 - 4580:
            // func_80023058(1, 0) is called only when both are clear, and func_80015274 is reached
            // either way.
            c.V0 = mem.ReadU32(2148466688u - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.A0 = 1u;
                func_80015274(c, m);
                return;
            }
            c.A0 = 1u;
            c.A1 = 0u;
            c.RA = 2147568440u;
            MediEvil_game.func_80023058(c, m);
            func_80015274(c, m);
            return;
        L_9_skip_0:
            c.A0 = mem.ReadU32(c.S1 + 128u);
            c.V0 = mem.ReadU32(c.S1 + 36u);
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 120u);
            if (c.V0 != c.V1) {
                goto L_9_skip_1;
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 124u);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            if (c.V0 != c.V1) {
                goto L_9_skip_2;
            }
            c.V0 = 2u;
            mem.WriteU32(c.S2 + 472u, c.V0);
            c.V0 = mem.ReadU32(2148466688u - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.A0 = 1u;
                func_80015274(c, m);
                return;
            }
            c.A0 = 1u;
            c.A1 = 0u;
            c.RA = 2147568440u;
            MediEvil_game.func_80023058(c, m);
            func_80015274(c, m);
            return;
        L_9_skip_1:
        L_9_skip_2:
            c.V0 = mem.ReadU32(2148466688u - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.A0 = 1u;
                func_80015274(c, m);
                return;
            }
            c.A0 = 1u;
            c.A1 = 0u;
            c.RA = 2147568440u;
            MediEvil_game.func_80023058(c, m);
            func_80015274(c, m);
            return;
        L_10:
            c.V0 = 4096u;
            mem.WriteU32(c.S2 + 24u, c.V0);
            mem.WriteU32(c.S2 + 28u, 0u);
            mem.WriteU32(c.S2 + 32u, c.V0);
            mem.WriteU32(c.S2 + 36u, 0u);
            mem.WriteU16(c.S2 + 40u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S1 + 36u);
            mem.WriteU32(c.S2 + 44u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 40u);
            mem.WriteU32(c.S2 + 48u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 44u);
            // The func_800A8DC0 result is kept at S2+456 and goes, with the word at 2148466688 -
            // 9292 and 0, to func_8009F530, whose result is kept at S2+460.
            c.A0 = 231u;
            mem.WriteU32(c.S2 + 52u, c.V0);
            c.RA = 2147568512u;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = c.V0;
            c.S1 = c.S2 + 24u;
            c.A1 = c.S1;
            c.A2 = 160u;
            c.A3 = 0u;
            c.RA = 2147568536u;
            MediEvil_game.func_800A8DC0(c, m);
            c.A0 = c.V0;
            c.S0 = 2148466688u;
            c.A1 = mem.ReadU32(c.S0 - 9292u);
            c.A2 = 0u;
            mem.WriteU32(c.S2 + 456u, c.A0);
            c.RA = 2147568560u;
            MediEvil_game.func_8009F530(c, m);
            mem.WriteU32(c.S2 + 460u, c.V0);
            // On the S2+460 object, bits 1 and 3 (value 10) of +14 and bits 0 and 1 of +30 are
            // set; +16 takes the word at 2148466688 - 10560 and +20 the word at +364 of the object
            // that 2148466688 - 9292 points to. L_11 rewrites +16 and +20 on every pass.
            c.V1 = mem.ReadU16(c.V0 + 14u);
            c.V1 = c.V1 | 10u;
            mem.WriteU16(c.V0 + 14u, (ushort)c.V1);
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU16(c.V1 + 30u);
            c.V0 = c.V0 | 3u;
            mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
            c.V0 = 2148466688u;
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.V0 - 10560u);
            mem.WriteU32(c.V1 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.S0 - 9292u);
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.V0 + 364u);
            mem.WriteU32(c.V1 + 20u, c.V0);
            // Stage 3 starts with S2+480, +482 and +484 at 512, 0 and 512, and S2+492 holds the
            // func_800A43B8 result masked to 0..4095.
            c.V0 = 3u;
            mem.WriteU32(c.S2 + 472u, c.V0);
            c.V0 = 512u;
            mem.WriteU16(c.S2 + 480u, (ushort)c.V0);
            mem.WriteU16(c.S2 + 482u, (ushort)0);
            mem.WriteU16(c.S2 + 484u, (ushort)c.V0);
            c.RA = 2147568672u;
            MediEvil_game.func_800A43B8(c, m);
            // SP+24 to SP+28 get the halfwords 0, S2+492 and 0 for func_800A7A3C along with S2+24;
            // the S2+480..484 values are then copied to halfwords at 2148466688 + 14788, +8 and
            // +16, and that base goes in A0 to func_800A4F4C with S2+24. L_11 repeats this
            // sequence.
            c.A0 = c.SP + 24u;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.S2 + 492u, (ushort)c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)0);
            c.V0 = mem.ReadU16(c.S2 + 492u);
            c.A1 = c.S1;
            mem.WriteU16(c.SP + 28u, (ushort)0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.RA = 2147568708u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = mem.ReadU16(c.S2 + 480u);
            c.A0 = 2148466688u;
            mem.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 482u);
            c.A0 = c.A0 + 14788u;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 484u);
            c.A1 = c.S1;
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147568748u;
            MediEvil_game.func_800A4F4C(c, m);
            // Writes the word at 2147614720 - 15580 through (S2+488)+8, clears bit 2 of its +30
            // and sets +22 to 128; on the record at +32 it sets bit 1 and clears bit 2 of +28,
            // undoing those two bits from L_4.
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = 2147614720u;
            c.A0 = mem.ReadU32(c.V0 + 8u);
            c.V0 = mem.ReadU32(c.V1 - 15580u);
            mem.WriteU32(c.A0, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU16(c.V1 + 30u);
            c.V0 = c.V0 & 65531u;
            mem.WriteU16(c.V1 + 30u, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = 128u;
            mem.WriteU16(c.V1 + 22u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.A1 = 2147614720u;
            c.V0 = c.V0 | 2u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.A1 = c.A1 - 12044u;
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.A2 = c.SP + 32u;
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.A0 = c.S1;
            c.V0 = c.V0 & 65531u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            // func_800A4880 writes three words at SP+32 to SP+40 from S2+24 and the address
            // 2147614720 - 12044; adding S2+44, +48 and +52 gives the values for the record's
            // +60..68, and the main object's +36..44 go to its +92..100.
            c.RA = 2147568876u;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = mem.ReadU32(c.SP + 32u);
            c.V0 = mem.ReadU32(c.S2 + 44u);
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.SP + 32u, c.A0);
            c.V1 = mem.ReadU32(c.S2 + 48u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU32(c.S2 + 52u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            mem.WriteU32(c.V0 + 60u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 40u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A1 + 36u);
            mem.WriteU32(c.V1 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A1 + 40u);
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.A0 = 159u;
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A1 + 44u);
            c.A1 = 1u;
            mem.WriteU32(c.V1 + 100u, c.V0);
            c.RA = 2147569084u;
            MediEvil_game.func_80048548(c, m);
            // S2+494 becomes 150 on both branches; L_11 counts it down and moves to stage 4 when
            // it reaches 0.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.V0 = 150u;
                goto L_10_skip_0;
            }
            c.V0 = 150u;
            c.A0 = 1u;
            c.A1 = 0u;
            c.RA = 2147569120u;
            MediEvil_game.func_80023058(c, m);
            c.V0 = 150u;
        L_10_skip_0:
            mem.WriteU16(c.S2 + 494u, (ushort)c.V0);
            func_80015274(c, m);
            return;
        L_11:
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4580u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                goto L_11_skip_0;
            }
            c.A0 = 1u;
            c.A1 = 0u;
            c.RA = 2147569164u;
            MediEvil_game.func_80023058(c, m);
        L_11_skip_0:
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 476u);
            c.V1 = mem.ReadU16(c.S2 + 476u);
            if ((int)c.V0 <= 0) {
                goto L_11_skip_1;
            }
            c.V0 = c.V1 - 1u;
            mem.WriteU16(c.S2 + 476u, (ushort)c.V0);
            c.A1 = 2148466688u;
            goto L_11_skip_2;
        L_11_skip_1:
            c.V0 = c.V1 - 1u;
            c.A0 = c.S1;
            c.A2 = 0u;
            c.V0 = 2147614720u;
            c.A1 = mem.ReadU32(c.V0 - 12048u);
            c.A3 = c.A2;
            mem.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147569208u;
            MediEvil_game.func_800483F8(c, m);
            c.A1 = 2148466688u;
        L_11_skip_2:
            c.V1 = mem.ReadU32(c.A1 - 8160u);
            c.A0 = 2148466688u;
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 28u);
            c.A0 = mem.ReadU32(c.A0 - 9712u);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 12u);
            if (c.A0 == c.V0) {
                goto L_11_skip_3;
            }
            c.A1 = c.A1 - 8160u;
            c.V0 = mem.ReadU32(c.A1 + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 28u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0 + 12u);
            if (c.A0 != c.V0) {
                goto L_12_skip_0;
            }
        L_11_skip_3:
            c.V0 = mem.ReadU16(c.S2 + 466u);
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S2 + 466u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 <= 0) {
                goto L_11_skip_4;
            }
            c.V0 = 2u;
            mem.WriteU16(c.S2 + 464u, (ushort)c.V0);
            c.A0 = 135u;
            c.A1 = 1u;
            c.RA = 2147569348u;
            MediEvil_game.func_80048548(c, m);
        L_11_skip_4:
        L_12_skip_0:
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S1 + 54u);
            c.V0 = ((int)c.V0 < -1) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = 1u;
                goto L_11_skip_5;
            }
            c.V0 = 1u;
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 88u);
            if (c.V1 == c.V0) {
                goto L_11_skip_5;
            }
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 466u);
            if ((int)c.V0 <= 0) {
                goto L_11_skip_5;
            }
            c.V0 = mem.ReadU16(c.S2 + 494u);
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S2 + 494u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 <= 0) {
                goto L_11_skip_5;
            }
            c.A0 = 2148401152u;
            goto L_11_skip_7;
        L_11_skip_5:
            c.A0 = mem.ReadU32(c.S2 + 284u);
            c.S0 = 4294967295u;
            if (c.A0 == c.S0) {
                goto L_11_skip_8;
            }
            c.V0 = 4u;
            c.A1 = 1u;
            c.RA = 2147569452u;
            MediEvil_game.func_8006820C(c, m);
            mem.WriteU32(c.S2 + 284u, c.S0);
        L_11_skip_8:
            c.V0 = 4u;
            mem.WriteU32(c.S2 + 472u, c.V0);
        L_11_skip_7:
            c.V0 = mem.ReadU16(c.S2 + 478u);
            c.A0 = 2148401152u;
            c.A0 = c.A0 + 4576u;
            c.V0 = c.V0 + 128u;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.S2 + 478u, (ushort)c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = mem.ReadU16(c.V0 + 0);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(((int)c.V0) >> 16);
            c.V0 = (uint)(((int)c.V0) >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)(((int)c.V1) >> 5);
            c.A1 = c.V1 + 127u;
            mem.WriteU8(c.SP + 72u, (byte)c.A1);
            mem.WriteU8(c.SP + 73u, (byte)c.A1);
            mem.WriteU8(c.SP + 74u, (byte)c.A1);
            c.V0 = mem.ReadU16(c.S2 + 478u);
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = mem.ReadU16(c.V0 + 0);
            c.V1 = mem.ReadU32(c.V1 + 8u);
            // The byte at +0 of the block that (S2+488)+8 points to becomes 0, and bytes +1 and +2
            // become the absolute value times 255 >> 12, so 4096 gives 255 and 2048 gives 127.
            c.V0 = c.V0 << 16;
            mem.WriteU8(c.V1 + 0, (byte)0);
            c.V1 = (uint)(((int)c.V0) >> 16);
            c.V0 = (uint)(((int)c.V0) >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 8;
            c.A0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = c.V0 - c.V1;
            c.V1 = mem.ReadU32(c.A0 + 8u);
            c.A1 = (uint)(((int)c.V0) >> 12);
            mem.WriteU8(c.V1 + 1u, (byte)c.A1);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            mem.WriteU8(c.V0 + 2u, (byte)c.A1);
            // While S2+464 is positive it is decremented and +16 and +20 of the S2+460 object both
            // take the word at 2148466688 - 10560. Otherwise +16 takes the word at SP+72, the
            // three bytes above plus SP+75, and +20 the same source L_10 used.
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 464u);
            c.V1 = mem.ReadU16(c.S2 + 464u);
            if ((int)c.V0 <= 0) {
                goto L_11_skip_9;
            }
            c.V0 = c.V1 - 1u;
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.A0 = 2148466688u;
            mem.WriteU16(c.S2 + 464u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A0 - 10560u);
            mem.WriteU32(c.V1 + 16u, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.A0 - 10560u);
            mem.WriteU32(c.V1 + 20u, c.V0);
            goto L_11_skip_10;
        L_11_skip_9:
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.SP + 72u);
            mem.WriteU32(c.V1 + 16u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9292u);
            c.V1 = mem.ReadU32(c.S2 + 460u);
            c.V0 = mem.ReadU32(c.V0 + 364u);
            mem.WriteU32(c.V1 + 20u, c.V0);
        L_11_skip_10:
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 482u);
            c.V1 = mem.ReadU16(c.S2 + 482u);
            c.V0 = ((int)c.V0 < 2048) ? 1u : 0u;
            if (c.V0 != 0) {
                goto L_11_skip_11;
            }
            c.V0 = c.V1 + 256u;
            goto L_11_skip_12;
        L_11_skip_11:
            c.V0 = c.V1 + 256u;
            mem.WriteU16(c.S2 + 482u, (ushort)c.V0);
            goto L_11_skip_13;
        L_11_skip_12:
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 480u);
            c.V1 = mem.ReadU16(c.S2 + 480u);
            c.V0 = ((int)c.V0 < 2048) ? 1u : 0u;
            if (c.V0 != 0) {
                goto L_11_skip_14;
            }
            c.V1 = c.V1 + 256u;
            goto L_12_skip_1;
        L_11_skip_14:
            c.V1 = c.V1 + 256u;
            c.V0 = mem.ReadU16(c.S2 + 484u);
            mem.WriteU16(c.S2 + 480u, (ushort)c.V1);
            c.V0 = c.V0 + 256u;
            mem.WriteU16(c.S2 + 484u, (ushort)c.V0);
        L_11_skip_13:
        L_12_skip_1:
            c.A0 = c.SP + 24u;
            c.S0 = c.S2 + 24u;
            mem.WriteU16(c.SP + 24u, (ushort)0);
            c.V0 = mem.ReadU16(c.S2 + 492u);
            c.A1 = c.S0;
            mem.WriteU16(c.SP + 28u, (ushort)0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            c.RA = 2147569832u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = mem.ReadU16(c.S2 + 480u);
            c.A0 = 2148466688u;
            mem.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 482u);
            c.A0 = c.A0 + 14788u;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S2 + 484u);
            c.A1 = c.S0;
            mem.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2147569872u;
            MediEvil_game.func_800A4F4C(c, m);
            c.A0 = c.S0;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 12044u;
            c.A2 = c.SP + 32u;
            c.RA = 2147569892u;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = mem.ReadU32(c.SP + 32u);
            c.V0 = mem.ReadU32(c.S2 + 44u);
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.SP + 32u, c.A0);
            c.V1 = mem.ReadU32(c.S2 + 48u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU32(c.S2 + 52u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            mem.WriteU32(c.V0 + 60u, c.A0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            mem.WriteU32(c.V1 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.SP + 40u);
            mem.WriteU32(c.V1 + 68u, c.V0);
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.S2 + 488u);
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            mem.WriteU32(c.V1 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            mem.WriteU32(c.V1 + 96u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            mem.WriteU32(c.V1 + 100u, c.V0);
            func_80015274(c, m);
            return;
        L_17:
            c.A0 = mem.ReadU32(c.S2 + 460u);
            c.RA = 2147570108u;
            MediEvil_game.func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 30u;
            c.A2 = 10u;
            c.A3 = 0u;
            mem.WriteU32(c.S2 + 468u, c.A0);
            c.RA = 2147570132u;
            MediEvil_game.func_80058BB8(c, m);
            // Clears bit 27 of S1+80 (set by L_8), sets the stage word S2+472 to 5, calls
            // func_80048548(121, 1) and clears bit 0 of +28 in the record at (S2+488)+32.
            c.V1 = 4160684032u;
            c.V1 = c.V1 | 65535u;
            c.A0 = 121u;
            c.V0 = mem.ReadU32(c.S1 + 80u);
            c.A1 = 1u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = 5u;
            mem.WriteU32(c.S2 + 472u, c.V0);
            c.RA = 2147570172u;
            MediEvil_game.func_80048548(c, m);
            c.V0 = mem.ReadU32(c.S2 + 488u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 & 65534u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            func_80015274(c, m);
            return;
        L_18:
            c.A0 = mem.ReadU32(c.S2 + 468u);
            if (c.A0 == 0u) {
                func_80015274(c, m);
                return;
            }
            c.RA = 2147570232u;
            MediEvil_game.func_80058D3C(c, m);
            if (c.V0 != 0) {
                func_80015274(c, m);
                return;
            }
            c.A0 = mem.ReadU32(c.S2 + 468u);
            c.RA = 2147570252u;
            MediEvil_game.func_80058688(c, m);
            c.V1 = mem.ReadU32(c.S2 + 456u);
            c.A0 = 5u;
            mem.WriteU32(c.S2 + 468u, 0u);
            c.V0 = mem.ReadU16(c.V1 + 10u);
            c.A1 = 1u;
            c.V0 = c.V0 | 256u;
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
            mem.WriteU32(c.S2 + 456u, 0u);
            mem.WriteU32(c.S2 + 20u, 0u);
            c.RA = 2147570292u;
            MediEvil_game.func_80046D74(c, m);
            func_80015274(c, m);
            return;
        }
    }
}
