/*
 * Works on a record whose address is kept in the word at 528482304 plus 164 (the current record
 * below) and on a second record whose address sits at its offset 144. func_80015388 picks one of
 * three setups from the signed byte at offset 92. In case 11 it stores handles at offsets 52 and
 * 56 of the second record, which func_800155E0 releases along with the handle at offset 60 that
 * func_80015660_pg stores and func_800156C4 may release. func_80015938 and func_80015BE0 share the
 * word at offset 24 of the record addressed by the word at 2148466688 minus 5768 (the shared
 * record below): func_80015BE0 writes 1 there and func_80015938 turns its value into a call code.
 * Methods that call others lower SP, save RA and the S registers they use in that frame, and
 * reload them before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_pg {
        /// <summary>
        /// Branches on the signed byte at offset 92 of the current record. 13 sets bit 512 in the
        /// word at offset 40 of the object at offset 12, 14 runs L0, 11 runs L1, and any other
        /// value only restores the saved registers. S4 holds that object's address plus 48, which
        /// L1 uses to reach the object's offset 52.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015388(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 80;
            a.WriteU32(c.SP + 68, c.S3);
            c.S3 = 528482304;
            c.A1 = a.ReadU32(c.S3 + 164);
            c.V0 = 13;
            a.WriteU32(c.SP + 76, c.RA);
            a.WriteU32(c.SP + 72, c.S4);
            a.WriteU32(c.SP + 64, c.S2);
            a.WriteU32(c.SP + 60, c.S1);
            a.WriteU32(c.SP + 56, c.S0);
            c.A0 = a.ReadU32(c.A1 + 12);
            // The byte is sign-extended, so a stored 255 reads as -1 and, like any value above 14,
            // leads to no action.
            c.V1 = (uint)((sbyte)((byte)a.ReadU8(c.A1 + 92)));
            c.S2 = a.ReadU32(c.A1 + 144);
            if (c.V1 == c.V0) {
                c.S4 = c.A0 + 48;
            } else {
                c.S4 = c.A0 + 48;
                // Values below 14 can only match 11 here; values of 14 or more are then tested
                // against 14 at the next compare.
                c.V0 = (int)c.V1 < 14 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    if (c.V1 != c.V0) goto L2;
                    goto L1;
                }
                c.V0 = 14;
                if (c.V1 != c.V0) goto L2;
                goto L0;
            }
            c.V0 = a.ReadU32(c.A0 + 40);
            c.V0 = c.V0 | 512;
            a.WriteU32(c.A0 + 40, c.V0);
            goto L2;
        L0:
            c.A0 = (uint)(short)a.ReadU16(c.S2 + 40);
            c.A1 = a.ReadU32(c.A1 + 40);
            c.A2 = (uint)(short)a.ReadU16(c.S2 + 44);
            c.A3 = 1;
            c.RA = 0x8001541C;
            MediEvil_game.func_800485EC(c, m);
            // The current record is read again because A1 was reused for an argument above.
            c.V1 = a.ReadU32(c.S3 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S2 + 20, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S2 + 24, c.V0);
            c.V1 = a.ReadU32(c.V1 + 44);
            // Offsets 36, 40 and 44 are copied to offsets 20, 24 and 28 of the second record, with
            // 170 taken from the middle value: a stored 1000 becomes 830. The unadjusted write two
            // lines up is overwritten here.
            c.V0 = c.V0 - 170;
            a.WriteU32(c.S2 + 24, c.V0);
            a.WriteU32(c.S2 + 28, c.V1);
            goto L2;
        L1:
            c.A0 = 0;
            c.RA = 0x80015458;
            MediEvil_game.func_800482FC(c, m);
            // L1 builds an argument block from SP+24: halfword 1 at +0, bytes 50, 7 and 60 at +2,
            // +4 and +5, the low halfword of offset 40 at +6, word 373 at +8 and the current
            // record's address at +12. func_800580B8 gets the block address in A0 and the same
            // halfword in A1.
            c.A0 = c.SP + 24;
            c.V1 = a.ReadU32(c.S3 + 164);
            c.S1 = 1;
            c.V0 = a.ReadU32(c.V1 + 80);
            c.S0 = 7;
            // Bit 16 of the current record's word at offset 80 is set before the call.
            c.V0 = c.V0 | 16;
            a.WriteU32(c.V1 + 80, c.V0);
            c.V0 = 50;
            a.WriteU8(c.SP + 26, (byte)c.V0);
            c.V0 = 60;
            a.WriteU16(c.SP + 24, (ushort)c.S1);
            a.WriteU8(c.SP + 28, (byte)c.S0);
            a.WriteU8(c.SP + 29, (byte)c.V0);
            c.A1 = a.ReadU16(c.V1 + 40);
            c.V0 = 373;
            a.WriteU32(c.SP + 32, c.V0);
            a.WriteU32(c.SP + 36, c.V1);
            a.WriteU16(c.SP + 30, (ushort)c.A1);
            c.RA = 0x800154A4;
            MediEvil_game.func_800580B8(c, m);
            c.A0 = 76;
            c.A1 = 0;
            // V0 after func_800580B8 is kept at offset 52 of the second record. func_800158E8
            // passes it to func_80058344, and func_800155E0 hands it to DestroyFragments when
            // nonzero.
            a.WriteU32(c.S2 + 52, c.V0);
            // A second block at SP+40 holds bytes 1, 7, 0, 0, the word 4294967295 (all bits set)
            // at +4 and three bytes of 48 at +8 to +10. It is passed to func_800534A4 below.
            c.V0 = 4294967295u;
            a.WriteU32(c.SP + 44, c.V0);
            c.V0 = 48;
            a.WriteU8(c.SP + 40, (byte)c.S1);
            a.WriteU8(c.SP + 41, (byte)c.S0);
            a.WriteU8(c.SP + 42, (byte)0);
            a.WriteU8(c.SP + 43, (byte)0);
            a.WriteU8(c.SP + 48, (byte)c.V0);
            a.WriteU8(c.SP + 49, (byte)c.V0);
            a.WriteU8(c.SP + 50, (byte)c.V0);
            c.RA = 0x800154DC;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.SP + 40;
            c.A2 = 2148466688u;
            // The value from func_800A403C(76, 0) is stored at offset 56 and used as an address.
            // Its first halfword is zeroed, then it is given to func_800534A4 and func_80054904.
            a.WriteU32(c.S2 + 56, c.V0);
            a.WriteU16(c.V0, (ushort)0);
            c.A1 = a.ReadU32(c.S2 + 56);
            c.A2 = c.A2 + 14756;
            c.RA = 0x800154F8;
            MediEvil_game.func_800534A4(c, m);
            c.A2 = 0;
            c.V0 = 20;
            // The word 20 at SP+16 is set just before func_80054904, which receives the stored
            // handle, the current record and two zeros in A0 to A3.
            a.WriteU32(c.SP + 16, c.V0);
            c.A0 = a.ReadU32(c.S2 + 56);
            c.A1 = a.ReadU32(c.S3 + 164);
            c.A3 = c.A2;
            c.RA = 0x80015514;
            MediEvil_game.func_80054904(c, m);
            // S4 + 4 is offset 52 of the object at offset 12. When that word is nonzero, the
            // halfword at offset 32 of what func_8005BB9C returns is masked with 62463, which
            // clears bits 1024 and 2048: 3583 becomes 511.
            c.A0 = a.ReadU32(c.S4 + 4);
            if (c.A0 != 0) {
                c.RA = 0x8001552C;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = a.ReadU16(c.V0 + 32);
                c.V1 = c.V1 & 62463;
                a.WriteU16(c.V0 + 32, (ushort)c.V1);
            }
            c.A0 = 140;
            c.A1 = 1;
            c.RA = 0x80015548;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 139;
            c.A1 = 1;
            c.RA = 0x80015554;
            MediEvil_game.func_80048548(c, m);
        L2:
            c.RA = a.ReadU32(c.SP + 76);
            c.S4 = a.ReadU32(c.SP + 72);
            c.S3 = a.ReadU32(c.SP + 68);
            c.S2 = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 80;
        }
        /// <summary>
        /// Reads the record whose address is stored at 2148466688 minus 9432. If its first halfword
        /// is 1, func_800458E8 runs only when the halfword at offset 4 of the object at offset 12
        /// of the record at its offset 4 equals 11. In that case it gets that inner record in A0
        /// and the word at offset 8 in A1. Any other first halfword calls func_80047210 with the
        /// outer record in A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015574(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9432);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = a.ReadU16(c.A1);
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.A0 = a.ReadU32(c.A1 + 4);
                c.V0 = a.ReadU32(c.A0 + 12);
                c.V1 = a.ReadU16(c.V0 + 4);
                c.V0 = 11;
                if (c.V1 == c.V0) {
                    c.A1 = a.ReadU32(c.A1 + 8);
                    c.RA = 0x800155C0;
                    MediEvil_game.func_800458E8(c, m);
                }
            } else {
                c.RA = 0x800155D0;
                MediEvil_game.func_80047210(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Releases the three handles kept in the second record: offset 52 through DestroyFragments
        /// and offset 56 through func_80053A48, each only when nonzero, and offset 60 through
        /// func_8006820C with A1 = 1 unless it holds 4294967295. Only offset 60 is reset
        /// afterwards, to 4294967295, so a second call skips it; offsets 52 and 56 keep their
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800155E0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.A0 = a.ReadU32(c.S0 + 52);
            if (c.A0 != 0) {
                c.RA = 0x80015618;
                MediEvil_game.DestroyFragments(c, m);
            }
            c.A0 = a.ReadU32(c.S0 + 56);
            if (c.A0 != 0) {
                c.RA = 0x80015630;
                MediEvil_game.func_80053A48(c, m);
            }
            c.A0 = a.ReadU32(c.S0 + 60);
            c.S1 = 4294967295u;
            if (c.A0 != c.S1) {
                c.A1 = 1;
                c.RA = 0x80015648;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S0 + 60, c.S1);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        /// <summary>
        /// Reads a byte from a table at 2148466688 minus 5844 plus 8, indexed by the signed
        /// halfword at offset 56 of the object at the current record's offset 12. An index of 3
        /// reads 2148466688 - 5844 + 11, and -2 reads 2148466688 - 5844 + 6. A zero byte does
        /// nothing. Otherwise it calls func_80046D74(13, 1) and func_80048548(138, 1) and stores
        /// the latter's V0 at offset 60 of the second record. V0 is 0 on return in both cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015660_pg(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.V0 = 2148466688u;
            c.V1 = (uint)((short)a.ReadU16(c.V1 + 56));
            c.V0 = c.V0 - 5844;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1 + 8);
            c.S0 = a.ReadU32(c.A0 + 144);
            if (c.V0 == 0) {
                c.A0 = 13;
            } else {
                c.A0 = 13;
                c.A1 = 1;
                c.RA = 0x800156A0;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 138;
                c.A1 = 1;
                c.RA = 0x800156AC;
                MediEvil_game.func_80048548(c, m);
                a.WriteU32(c.S0 + 60, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Compares two points: the signed halfwords at offsets 20, 22 and 24 of the object at
        /// offset 12 against the words at offsets 36, 40 and 44 of the current record. Only the
        /// first and third differences are squared and added; the middle one is stored at SP+52 but
        /// not tested. Differences of 3 and 4 give 25, which is below the 127 that func_80015938
        /// writes to offset 48 of the second record, so the near path runs. V0 is 0 on the near
        /// path and 1 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800156C4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 80;
            a.WriteU32(c.SP + 72, c.S2);
            c.S2 = 528482304;
            c.A2 = a.ReadU32(c.S2 + 164);
            a.WriteU32(c.SP + 76, c.RA);
            a.WriteU32(c.SP + 68, c.S1);
            a.WriteU32(c.SP + 64, c.S0);
            c.V0 = a.ReadU32(c.A2 + 12);
            c.S1 = a.ReadU32(c.A2 + 144);
            c.V1 = (uint)((short)a.ReadU16(c.V0 + 20));
            a.WriteU32(c.SP + 32, c.V1);
            c.V0 = a.ReadU32(c.A2 + 12);
            c.A0 = (uint)((short)a.ReadU16(c.V0 + 22));
            a.WriteU32(c.SP + 36, c.A0);
            c.V0 = a.ReadU32(c.A2 + 12);
            c.A1 = (uint)((short)a.ReadU16(c.V0 + 24));
            a.WriteU32(c.SP + 40, c.A1);
            c.V0 = a.ReadU32(c.A2 + 36);
            c.V0 = c.V0 - c.V1;
            {
                // The product is formed in 64 bits and split into LO and HI. Only LO is used and
                // the later compare is signed, so a square above 2147483647 (a difference beyond
                // 46340) reads as negative.
                long __prod = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)(__prod & 0xFFFFFFFF);
                c.HI = (uint)(__prod >> 32);
            }
            a.WriteU32(c.SP + 48, c.V0);
            c.V0 = a.ReadU32(c.A2 + 40);
            c.V0 = c.V0 - c.A0;
            a.WriteU32(c.SP + 52, c.V0);
            c.V0 = a.ReadU32(c.A2 + 44);
            c.A3 = c.LO;
            c.V0 = c.V0 - c.A1;
            {
                long __prod = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)(__prod & 0xFFFFFFFF);
                c.HI = (uint)(__prod >> 32);
            }
            a.WriteU32(c.SP + 56, c.V0);
            c.V1 = a.ReadU32(c.S1 + 48);
            c.T1 = c.LO;
            c.V0 = c.A3 + c.T1;
            // Signed compare against the limit at offset 48; a sum equal to the limit takes the
            // far path.
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0) {
                c.A0 = c.A2 + 16;
            } else {
                c.A0 = c.A2 + 16;
                // Far path: calls func_80046D74(14, 1). If offset 60 holds a handle other than
                // 4294967295, that handle is released with func_8006820C, the slot is reset to
                // 4294967295, and func_80048548(139, 1) is called; without a handle those calls
                // are skipped.
                c.A0 = 14;
                c.A1 = 1;
                c.RA = 0x8001577C;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = a.ReadU32(c.S1 + 60);
                c.S0 = 4294967295u;
                if (c.A0 == c.S0) {
                    c.V0 = 1;
                    goto L0;
                }
                c.V0 = 1;
                c.A1 = 1;
                c.RA = 0x80015794;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S1 + 60, c.S0);
                c.A0 = 139;
                c.A1 = 1;
                c.RA = 0x800157A4;
                MediEvil_game.func_80048548(c, m);
                c.V0 = 1;
                goto L0;
            }
            // Near path: func_800A45E8 receives the current record's address plus 16 in A0 and the
            // fixed address 528482304 plus 96 in A1. That fixed address is passed again as A0 to
            // func_800A65F8.
            c.S0 = 528482304;
            c.S0 = c.S0 + 96;
            c.A1 = c.S0;
            c.RA = 0x800157BC;
            MediEvil_game.func_800A45E8(c, m);
            // The words at offsets 72, 76 and 80 of the object at the current record's offset 128
            // are shifted right by 8 with the sign kept (2560 becomes 10, -256 becomes -1) and
            // stored at SP+16 to SP+24. func_800A65F8 gets that block as both A1 and A2, and its
            // third word is read back afterwards.
            c.V1 = a.ReadU32(c.S2 + 164);
            c.V0 = a.ReadU32(c.V1 + 128);
            c.V0 = a.ReadU32(c.V0 + 72);
            c.V0 = (uint)((int)c.V0 >> 8);
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = a.ReadU32(c.V1 + 128);
            c.V0 = a.ReadU32(c.V0 + 76);
            c.A0 = c.S0;
            c.V0 = (uint)((int)c.V0 >> 8);
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = a.ReadU32(c.V1 + 128);
            c.A1 = c.SP + 16;
            c.V0 = a.ReadU32(c.V0 + 80);
            c.A2 = c.A1;
            c.V0 = (uint)((int)c.V0 >> 8);
            a.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x80015810;
            MediEvil_game.func_800A65F8(c, m);
            // The third word is negated, shifted right by 4 and added to the halfword at offset
            // 32, and the mask keeps the result within 0 to 4095. With a word of 160, 100 becomes
            // 90 and 5 becomes -5, stored as 4091.
            c.V0 = a.ReadU32(c.SP + 24);
            c.V1 = a.ReadU16(c.S1 + 32);
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.S2 + 164);
            c.V1 = c.V1 & 4095u;
            a.WriteU16(c.S1 + 32, (ushort)c.V1);
            c.V0 = a.ReadU32(c.V0 + 128);
            c.A0 = c.S1 + 32;
            c.V0 = a.ReadU16(c.V0 + 66);
            c.A1 = c.S1;
            // Offset 34 takes the halfword at offset 66 of the object at offset 128. func_800A7C4C
            // then gets the address of offset 32 and the second record itself.
            a.WriteU16(c.S1 + 34, (ushort)c.V0);
            c.RA = 0x80015848;
            MediEvil_game.func_800A7C4C(c, m);
            // Same copy as in func_800158A8_pg: offsets 36 to 44 go to offsets 20 to 28, with 170
            // taken from the middle value.
            c.V1 = a.ReadU32(c.S2 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S1 + 20, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S1 + 24, c.V0);
            c.A0 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 170;
            a.WriteU32(c.S1 + 24, c.V0);
            a.WriteU32(c.S1 + 28, c.A0);
            // Sets bit 0 of the first word of the object at offset 128, then returns 0.
            c.A0 = a.ReadU32(c.V1 + 128);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = 0;
            c.V1 = c.V1 | 1;
            a.WriteU32(c.A0, c.V1);
        L0:
            c.RA = a.ReadU32(c.SP + 76);
            c.S2 = a.ReadU32(c.SP + 72);
            c.S1 = a.ReadU32(c.SP + 68);
            c.S0 = a.ReadU32(c.SP + 64);
            c.SP = c.SP + 80;
        }
        /// <summary>
        /// Copies the current record's words at offsets 36, 40 and 44 to offsets 20, 24 and 28 of
        /// the second record, taking 170 from the middle one; a value of 0 becomes 4294967126 as an
        /// unsigned word. V0 is set to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800158A8_pg(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = a.ReadU32(c.V0 + 164);
            c.A0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.A0 + 20, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.A0 + 24, c.V0);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 170;
            a.WriteU32(c.A0 + 24, c.V0);
            c.V0 = 0;
            a.WriteU32(c.A0 + 28, c.V1);
        }
        /// <summary>
        /// Passes the handle at offset 52 of the second record to func_80058344. When V0 comes back
        /// 0, it calls func_8004847C with the current record and 3. V0 is 0 on return either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800158E8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 20, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144);
            c.A0 = a.ReadU32(c.V0 + 52);
            c.RA = 0x80015910;
            MediEvil_game.func_80058344(c, m);
            if (c.V0 == 0) {
                c.A0 = a.ReadU32(c.S0 + 164);
                c.A1 = 3;
                c.RA = 0x80015924;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
        /// <summary>
        /// Clears the byte at offset 52 of the current record, sets bit 134217728 in its word at
        /// offset 84, and writes 127 to offset 48 of the second record, the limit func_800156C4
        /// tests. It then loops over the object at the second record's offset 0 (Q below) and runs
        /// a setup guarded by bit 512. Next it maps the shared record's offset 24 to a
        /// func_80046D74 code, calls func_80096848, and marks entries 96 bytes apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015938(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48;
            c.V0 = 528482304;
            c.V1 = a.ReadU32(c.V0 + 164);
            c.A0 = 2148466688u;
            a.WriteU32(c.SP + 40, c.S4);
            // S4 keeps the shared record, the same one func_80015BE0 writes 1 into at offset 24.
            c.S4 = a.ReadU32(c.A0 - 5768);
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 36, c.S3);
            a.WriteU32(c.SP + 32, c.S2);
            a.WriteU32(c.SP + 28, c.S1);
            a.WriteU32(c.SP + 24, c.S0);
            c.V0 = a.ReadU32(c.V1 + 84);
            c.S3 = a.ReadU32(c.V1 + 144);
            c.A0 = 134217728u;
            a.WriteU8(c.V1 + 52, (byte)0);
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 84, c.V0);
            c.V1 = a.ReadU32(c.S3);
            c.V0 = 127;
            a.WriteU32(c.S3 + 48, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8);
            // n is the byte at offset 3 of the object at Q's offset 8. The loop runs S0 from 0 to
            // n inclusive, so n + 1 times. Meanwhile S2 walks records 48 bytes apart from Q's
            // offset 44, and S1 walks words 4 bytes apart from 2147614720 minus 28004.
            c.V0 = a.ReadU8(c.V0 + 3);
            c.S2 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 + 1;
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.V0 = 2147614720u;
                c.S1 = c.V0 - 28004;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 8);
                    c.V0 = a.ReadU8(c.V0 + 3);
                    c.V0 = c.V0 - 1;
                    // On the next-to-last pass (S0 = n - 1), the byte at offset 41 of the current
                    // 48-byte record is cleared. With n = 0 this never happens.
                    if (c.S0 == c.V0) {
                        a.WriteU8(c.S2 + 41, (byte)0);
                    }
                    c.V0 = a.ReadU32(c.S3);
                    c.V0 = a.ReadU32(c.V0 + 8);
                    c.V0 = a.ReadU8(c.V0 + 3);
                    // Each pass calls func_800966E8 with Q, the index and a word from the table,
                    // except the last pass (S0 = n), which passes 0. For n = 2, passes 0 and 1
                    // send table words 0 and 1, and pass 2 sends 0.
                    if (c.S0 == c.V0) {
                        c.A2 = 0;
                    } else {
                        c.A2 = 0;
                        c.A2 = a.ReadU32(c.S1);
                    }
                    c.A0 = a.ReadU32(c.S3);
                    c.A1 = c.S0;
                    c.RA = 0x800159FC;
                    MediEvil_game.func_800966E8(c, m);
                    // n is read again through the second record on every pass, so the loop bound
                    // reflects what memory holds after each func_800966E8 call.
                    c.V1 = a.ReadU32(c.S3);
                    c.S1 = c.S1 + 4;
                    c.V0 = a.ReadU32(c.V1 + 8);
                    c.S0 = c.S0 + 1;
                    c.V0 = a.ReadU8(c.V0 + 3);
                    c.V0 = c.V0 + 1;
                    c.V0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.S2 = c.S2 + 48;
                }
                c.S2 = c.S2 + 48;
            }
            c.S0 = 528482304;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 & 512;
            // The setup below runs only while bit 512 of the word at offset 40 of the object at
            // offset 12 is clear, and it sets that bit at the end. func_80015388 sets the same bit
            // for case 13.
            if (c.V0 != 0) {
                c.A0 = 17;
            } else {
                c.A0 = 17;
                // func_80043434 gets 17 and 4 with the low halfwords of offsets 36 and 40 in A2
                // and A3; the halfword of offset 44 goes in the word at SP+16 and 0 in the word at
                // SP+20.
                c.A2 = a.ReadU16(c.V1 + 36);
                c.A3 = a.ReadU16(c.V1 + 40);
                c.V0 = a.ReadU16(c.V1 + 44);
                c.A1 = 4;
                a.WriteU32(c.SP + 20, 0);
                a.WriteU32(c.SP + 16, c.V0);
                c.RA = 0x80015A68;
                MediEvil_game.func_80043434(c, m);
                c.RA = 0x80015A70;
                MediEvil_game.func_800434EC(c, m);
                // Using V0 from func_800434EC, the word reached through its offset 12 goes to
                // offset 20 of the shared record. Bit 64 is set at offset 76 and bit 4096 at
                // offset 80, and the mask 4294967247 clears bits 16 and 32 at offset 84.
                c.V1 = a.ReadU32(c.V0 + 12);
                c.A1 = a.ReadU32(c.S0 + 164);
                c.V1 = a.ReadU32(c.V1);
                a.WriteU32(c.S4 + 20, c.V1);
                c.V1 = a.ReadU32(c.V0 + 76);
                c.A0 = a.ReadU32(c.V0 + 80);
                c.V1 = c.V1 | 64;
                a.WriteU32(c.V0 + 76, c.V1);
                c.V1 = a.ReadU32(c.V0 + 84);
                c.A0 = c.A0 | 4096;
                a.WriteU32(c.V0 + 80, c.A0);
                c.A0 = 4294967247u;
                c.V1 = c.V1 & c.A0;
                a.WriteU32(c.V0 + 84, c.V1);
                c.V1 = a.ReadU32(c.A1 + 12);
                c.V0 = a.ReadU32(c.V1 + 40);
                c.V0 = c.V0 | 512;
                a.WriteU32(c.V1 + 40, c.V0);
            }
            // The shared record's word at offset 24 selects the func_80046D74 code: 0 gives 1, 1
            // or 2 give 2, and 3 gives 11. Negative values and values above 3 make no call, and L3
            // follows in every case.
            c.V1 = a.ReadU32(c.S4 + 24);
            c.V0 = (int)c.V1 < 3 ? 1u : 0u;
            if (c.V0 != 0) {
                if ((int)c.V1 > 0) {
                    c.A0 = 2;
                    goto L2;
                }
                c.A0 = 2;
                if (c.V1 == 0) {
                    c.A1 = 1;
                    goto L0;
                }
                c.A1 = 1;
                c.S0 = 528482304;
                goto L3;
            }
            c.V0 = 3;
            if (c.V1 == c.V0) {
                c.A1 = 1;
                goto L1;
            }
            c.A1 = 1;
            c.S0 = 528482304;
            goto L3;
        L0:
            c.A0 = 1;
            goto L2;
        L1:
            c.A0 = 11;
        L2:
            c.A1 = 1;
            c.RA = 0x80015B18;
            MediEvil_game.func_80046D74(c, m);
            c.A1 = 1;
            c.S0 = 528482304;
        L3:
            c.A2 = a.ReadU32(c.S0 + 164);
            c.A0 = a.ReadU32(c.S3);
            c.A2 = c.A2 + 16;
            c.RA = 0x80015B30;
            MediEvil_game.func_80096848(c, m);
            c.V1 = a.ReadU32(c.S0 + 164);
            // Entries 96 bytes apart start at the word at offset 4 of the object at offset 124,
            // and the halfword at offset 48 gives their count. Each entry's halfword at offset 78
            // becomes 2, except the last two, which become 34: with a count of 5, entries 0 to 2
            // get 2 and entries 3 and 4 get 34.
            c.V0 = a.ReadU32(c.V1 + 124);
            c.V0 = a.ReadU16(c.V0 + 48);
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.A1 = c.V1;
                c.A3 = 2;
                c.A2 = 34;
                c.A0 = c.S0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.A1 + 124);
                    c.V0 = a.ReadU16(c.V1 + 48);
                    c.V0 = c.V0 - 2;
                    // The count minus 2 is compared signed, so with a count of 1 the bound is -1
                    // and the only entry gets 34.
                    c.V0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.V1 + 4);
                        c.V0 = c.A0 + c.V0;
                        a.WriteU16(c.V0 + 78, (ushort)c.A3);
                    } else {
                        c.V0 = a.ReadU32(c.V1 + 4);
                        c.V0 = c.A0 + c.V0;
                        a.WriteU16(c.V0 + 78, (ushort)c.A2);
                    }
                    c.V0 = a.ReadU32(c.A1 + 124);
                    c.V0 = a.ReadU16(c.V0 + 48);
                    c.S0 = c.S0 + 1;
                    c.V0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0) break;
                    c.A0 = c.A0 + 96;
                }
                c.A0 = c.A0 + 96;
            }
            c.RA = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }
        /// <summary>
        /// Calls func_80048DB8 with 0, the second record's address plus 4, and the current record's
        /// address plus 16 and plus 36. A zero result calls func_80096848 with the object at the
        /// second record's offset 0, 1, and the current record plus 16. A nonzero result calls
        /// func_80046D74(2, 1), writes 1 to the shared record's offset 24 (a value func_80015938
        /// maps to code 2), and calls func_80048548(133, 1). V0 is 0 on return in both cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015BE0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = 528482304;
            c.A3 = a.ReadU32(c.S2 + 164);
            c.V0 = 2148466688u;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = a.ReadU32(c.V0 - 5768);
            c.A0 = 0;
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.A2 = c.A3 + 16;
            c.S0 = a.ReadU32(c.A3 + 144);
            c.A3 = c.A3 + 36;
            c.A1 = c.S0 + 4;
            c.RA = 0x80015C1C;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) {
                c.A0 = 2;
            } else {
                c.A0 = 2;
                c.A1 = 1;
                c.A2 = a.ReadU32(c.S2 + 164);
                c.A0 = a.ReadU32(c.S0);
                c.A2 = c.A2 + 16;
                c.RA = 0x80015C38;
                MediEvil_game.func_80096848(c, m);
                c.V0 = 0;
                goto L0;
            }
            c.A1 = 1;
            c.RA = 0x80015C48;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 1;
            a.WriteU32(c.S1 + 24, c.V0);
            c.A0 = 133;
            c.A1 = c.V0;
            c.RA = 0x80015C5C;
            MediEvil_game.func_80048548(c, m);
            c.V0 = 0;
        L0:
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
    }
}
