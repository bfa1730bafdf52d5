/*
 * Most routines here read the current object from the word at 528482304+164, work on the block it
 * points to at +144 and on the flag word reached through its +128, and call external helpers with
 * arguments in A0–A3 and results in V0. func_800135A0 fills that block with starting values: word
 * 0 = -1, +76 = 1, the +80..+96 pattern, and a copy of the object's +36/+40/+44 at +100..+108.
 * func_800136DC, func_80013798 and func_800137D0 later read or rewrite those same fields. Every
 * method sets RA before each call and restores its saved registers from the stack before
 * returning. func_800132A4_sf and func_80013384_sf pop a 48-byte frame they never push, so the
 * caller must enter them with that frame and V1 already set up.
 */
namespace Recompiled {
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_sf {

        /// <summary>
        /// Works on the object in V1 and the record at V1+1328, and restores RA, S1 and S0 from
        /// SP+40/36/32 at the end. It exits early by calling func_80046D74 with A1 = 1 and a code:
        /// 2 if the record's signed byte at +54 is negative, 4 if the X/Z squared distance to the
        /// current object exceeds 160000, and 13 if the object's halfword at +98 is negative.
        /// Otherwise it calls func_8003B088 and sets flag bits. It returns V0 = 0 either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800132A4_sf(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // Copies the record's words at +36, +40 and +44 to SP+16..24 so func_8003B088 can
            // reach them through A1. A0 and A1 keep the +36 and +44 values for the distance test.
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.A0 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.A1 = a.ReadU32(c.V0 + 44u);
            a.WriteU32(c.SP + 24u, c.A1);
            c.V0 = a.ReadU32(c.V1 + 1328u);
            c.S1 = 528482304u;
            c.V0 = (uint)(sbyte) a.ReadU8(c.V0 + 54u);
            // V1 now becomes the current object from 528482304+164, and the record pointer is not
            // used after this.
            c.V1 = a.ReadU32(c.S1 + 164u);
            if ((int)(c.V0) >= (int)(0)) {
                goto L_800132E0;
            }
            c.A0 = 2u;
        // Shared exit. A0 holds code 2, 4 or 13 and A1 is set to 1 for func_80046D74, which runs
        // after an interrupt poll. The method returns 0 without touching the flag word.
        L_800132D0:
            Interrupts.Poll(c, (IMemory) m);
            c.A1 = 1u;
            c.RA = 0x80013304;
            MediEvil_game.func_80046D74(c, (IMemory) m);
            c.V0 = 0u;
            goto L_80013510;
        L_800132E0:
            c.V0 = a.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 - c.A0;
            long n0585;
            c.LO = (uint) (n0585 = ((long)((int)c.V0) * (long)((int)c.V0)));
            c.HI = (uint) (n0585 >> 32);
            c.V0 = a.ReadU32(c.V1 + 44u);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.A1;
            long n0588;
            c.LO = (uint) (n0588 = ((long)((int)c.V0) * (long)((int)c.V0)));
            c.HI = (uint) (n0588 >> 32);
            // 131072 | 28928 = 160000. The unsigned test sends larger sums to the exit with code
            // 4: 130000 passes, but dx = 500 alone gives 250000 and exits.
            c.V0 = 131072u;
            c.V0 = c.V0 | 28928u;
            c.T1 = c.LO;
            c.S0 = c.A0 + c.T1;
            c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 4u;
                goto L_800132D0;
            }
            c.A0 = 4u;
            // A negative signed halfword at object +98 takes the exit with code 13.
            c.V0 = (uint)(short) a.ReadU16(c.V1 + 98u);
            if ((int)(c.V0) < (int)(0)) {
                c.A0 = 13u;
                goto L_800132D0;
            }
            c.A0 = 13u;
            // Arguments for func_8003B088: A0 = address of the object's +36 vector, A1 = the stack
            // copy of the record's vector, A2 = [object+128] + 8, A3 = 0.
            c.A0 = c.V1 + 36u;
            c.A1 = c.SP + 16u;
            c.A2 = a.ReadU32(c.V1 + 128u);
            c.A3 = 0u;
            c.A2 = c.A2 + 8u;
            c.RA = 0x80013374;
            MediEvil_game.func_8003B088(c, (IMemory) m);
            // Reloads the object pointer after the call and then ORs 0x200 into the flag word at
            // [object+128] on both paths.
            c.A1 = a.ReadU32(c.S1 + 164u);
            // 65536 | 24464 = 90000. When S0 is above this value, 0x401 is also ORed into the flag
            // word, re-read through object+128. The 130000 example sets both 0x200 and 0x401,
            // while a sum of 40000 sets only 0x200.
            c.V1 = 65536u;
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V1 = c.V1 | 24464u;
            c.V0 = a.ReadU32(c.A0);
            c.V1 = (uint)(c.V1 < c.S0 ? 1 : 0);
            c.V0 = c.V0 | 512u;
            if (c.V1 == 0) {
                a.WriteU32(c.A0, c.V0);
                goto L_80013504;
            }
            a.WriteU32(c.A0, c.V0);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 | 1025u;
            a.WriteU32(c.V1, c.V0);
        L_80013504:
            c.V0 = 0u;
        L_80013510:
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Repeats the ending of func_800132A4_sf and expects A0 = flag word address, A1 = object,
        /// V1 = threshold and S0 = value to compare. It ORs 0x200 into the word at A0 and, when V1
        /// &lt; S0 unsigned, also ORs 0x401 into the word at [A1+128]. It then restores RA, S1 and
        /// S0, pops 48 bytes and returns 0, so the caller must have pushed that frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013384_sf(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.A0);
            c.V1 = (uint)(c.V1 < c.S0 ? 1 : 0);
            c.V0 = c.V0 | 512u;
            if (c.V1 == 0) {
                a.WriteU32(c.A0, c.V0);
                goto L_800133C0;
            }
            a.WriteU32(c.A0, c.V0);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 | 1025u;
            a.WriteU32(c.V1, c.V0);
        L_800133C0:
            c.V0 = 0u;
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Advances the counter halfword at block+2 by 128. It scales the block's words at +4, +8
        /// and +12 by the absolute value of a table entry chosen by that counter, adds the vector
        /// at [object+140]+8..+16, and passes the three results to func_800485EC with A3 = 1. When
        /// the new counter equals 0x800 it also calls func_80046D74(15, 1). Returns V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800133C8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 40u;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.A2 = 2148401152u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = a.ReadU32(c.V1 + 144u);
            // A2 is the base of a table of 4-byte entries. An entry is chosen by (counter & 4095)
            // * 4 and only its second halfword is used, so 4096 entries are reachable.
            c.A2 = c.A2 + 4576u;
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.A3 = a.ReadU32(c.V1 + 140u);
            c.V0 = c.V0 + 128u;
            // The counter is stored as a ushort and wraps at 65536. Starting from 0, it equals
            // 0x800 after 16 calls and again every 512 calls after that.
            a.WriteU16(c.S0 + 2u, (ushort) c.V0);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = a.ReadU16(c.V0 + 2u);
            c.A0 = a.ReadU32(c.S0 + 4u);
            // Sign-extends the entry and takes its absolute value. mask = v >> 31 is all ones for
            // negatives, so (v ^ mask) - mask turns -2048 into 2048 and leaves positives
            // unchanged.
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(((int) (c.V0)) >> 16);
            c.V0 = (uint)(((int) (c.V0)) >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            long n0790;
            // Multiplies by block+4 and shifts right by 12, so the entry works as a factor over
            // 4096. Example: entry 2048 with a word of 1000 gives 2048000 >> 12 = 500.
            c.LO = (uint) (n0790 = (((long)((int)c.A0)) * ((long)((int)c.V1))));
            c.HI = (uint) (n0790 >> 32);
            c.T0 = c.LO;
            c.A0 = (uint)(((int) (c.T0)) >> 12);
            a.WriteU32(c.SP + 16u, c.A0);
            // The +8 and +12 words use the same entry, re-read from the unchanged counter, with
            // the same absolute value and shift.
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = a.ReadU16(c.V0 + 2u);
            c.A1 = a.ReadU32(c.S0 + 8u);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(((int) (c.V0)) >> 16);
            c.V0 = (uint)(((int) (c.V0)) >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            long n0809;
            c.LO = (uint) (n0809 = (((long)((int)c.A1)) * ((long)((int)c.V1))));
            c.HI = (uint) (n0809 >> 32);
            c.T0 = c.LO;
            c.A1 = (uint)(((int) (c.T0)) >> 12);
            a.WriteU32(c.SP + 20u, c.A1);
            c.V0 = a.ReadU16(c.S0 + 2u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = a.ReadU16(c.V0 + 2u);
            c.A2 = a.ReadU32(c.S0 + 12u);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)(((int) (c.V0)) >> 16);
            c.V0 = (uint)(((int) (c.V0)) >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            long n0828;
            c.LO = (uint) (n0828 = (((long)((int)c.A2)) * ((long)((int)c.V1))));
            c.HI = (uint) (n0828 >> 32);
            c.T0 = c.LO;
            c.A2 = (uint)(((int) (c.T0)) >> 12);
            a.WriteU32(c.SP + 24u, c.A2);
            // Adds the words at [object+140]+8, +12 and +16 to the scaled values. The sums are
            // also written to SP+16..24, while A0–A2 carry them to func_800485EC.
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.A3 = c.A3 + 8u;
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.A3 + 4u);
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.SP + 20u, c.A1);
            c.V0 = a.ReadU32(c.A3 + 8u);
            c.A3 = 1u;
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.SP + 24u, c.A2);
            c.RA = 0x800134E4;
            MediEvil_game.func_800485EC(c, (IMemory) m);
            // Compares the counter, as a signed halfword, with 0x800 (2048), and only an exact
            // match calls func_80046D74(15, 1).
            c.V1 = (uint)(short) a.ReadU16(c.S0 + 2u);
            c.V0 = 0x800u;
            if (c.V1 != c.V0) {
                c.A0 = 15u;
                goto L_800134C4;
            }
            c.A0 = 15u;
            c.A1 = 1u;
            c.RA = 0x800134FC;
            MediEvil_game.func_80046D74(c, (IMemory) m);
        L_800134C4:
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Adds 53248 to the accumulator word at block+8 and subtracts its upper 16 bits
        /// (arithmetic shift) from the object's +40 value. It calls func_800485EC with the object's
        /// +36, that result, +44 and A3 = 1, then sets bit 1 of the flag word at [object+128]. If
        /// the object's signed halfword at +98 is zero or less, it also calls func_8004847C with A0
        /// = object and A1 = 3. Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013510(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 20u, c.RA);
            c.A0 = a.ReadU32(c.V1 + 144u);
            c.V0 = 53248u;
            c.A1 = a.ReadU32(c.A0 + 8u);
            c.A3 = 1u;
            // The new accumulator is written back before the shift. From 0 it reaches 53248 after
            // one call (offset 0), 106496 after two (offset 1) and 266240 after five (offset 4).
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.A0 + 8u, c.A1);
            c.A1 = (uint)(((int) (c.A1)) >> 16);
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.V0 = a.ReadU32(c.V1 + 40u);
            c.A2 = a.ReadU32(c.V1 + 44u);
            c.A1 = c.V0 - c.A1;
            c.RA = 0x80013554;
            MediEvil_game.func_800485EC(c, (IMemory) m);
            // Reloads the object pointer after the call; the same value is A0 for func_8004847C.
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = c.V0 | 1u;
            a.WriteU32(c.V1, c.V0);
            c.V0 = (uint)(short) a.ReadU16(c.A0 + 98u);
            if ((int) c.V0 > 0) {
                goto L_80013594;
            }
            c.A1 = 3u;
            c.RA = 0x8001358C;
            MediEvil_game.func_8004847C(c, (IMemory) m);
        L_80013594:
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets bit 0x20000 in the flag word and calls func_80047FC8 and func_800482FC(1). It then
        /// links block+80 into a structure reached through object+116, +4, +32, +4 and calls
        /// func_80046D74 with code 4 or 1. Finally it fills the block with starting values and
        /// copies the object's +36/+40/+44 into block+100..108.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800135A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            c.A1 = a.ReadU32(c.V1 + 128u);
            // A0 = 131072 and A1 = flag word address are still in place when func_80047FC8 is
            // called.
            c.A0 = 131072u;
            c.V0 = a.ReadU32(c.A1);
            c.S2 = a.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.A1, c.V0);
            c.RA = 0x800135D8;
            MediEvil_game.func_80047FC8(c, (IMemory) m);
            c.A0 = 1u;
            c.RA = 0x800135E0;
            MediEvil_game.func_800482FC(c, (IMemory) m);
            c.A0 = a.ReadU32(c.S0 + 164u);
            // Follows object+116, then +4, +32 and +4, and stores block+80 at +12 of the last
            // structure.
            c.V0 = a.ReadU32(c.A0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = c.S2 + 80u;
            a.WriteU32(c.V1 + 12u, c.V0);
            // The byte at +6 of the structure at object+12 picks the code: nonzero gives 4 and
            // zero gives 1. A1 is 1 for func_80046D74 in both cases.
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V0 = a.ReadU8(c.V0 + 6u);
            if (c.V0 != 0) {
                c.A0 = 4u;
                goto L_8001364C;
            }
            c.A0 = 4u;
            c.A0 = 1u;
        L_8001364C:
            c.A1 = 1u;
            c.RA = 0x80013630;
            MediEvil_game.func_80046D74(c, (IMemory) m);
            // Block word 0 is set to -1 (0xFFFFFFFF), a value func_800136DC does not pass to
            // func_8006820C. Setting +76 to 1 gives the state that func_800137D0 tests and
            // func_80013798 sets again.
            c.V0 = 4294967295u;
            a.WriteU32(c.S2, c.V0);
            c.V0 = 1u;
            a.WriteU32(c.S2 + 76u, c.V0);
            // Writes 4096 at +80 and +88 (words) and at +96 (halfword), and 0 at +84, +92 and
            // +112. The tail of func_800137D0 writes the same pattern except +112.
            c.V0 = 4096u;
            c.S1 = 528482304u;
            a.WriteU32(c.S2 + 80u, c.V0);
            a.WriteU32(c.S2 + 88u, c.V0);
            a.WriteU16(c.S2 + 96u, (ushort) c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.S0 = c.S2 + 80u;
            a.WriteU32(c.S2 + 112u, 0u);
            a.WriteU32(c.S2 + 84u, 0u);
            a.WriteU32(c.S2 + 92u, 0u);
            // This block data must be in place first. func_800B3150 gets A0 = [object+128] + 64
            // and A1 = block+80. func_800A4F4C then gets A0 = 2148466688+14788, whose halfwords at
            // 0, +8 and +16 are set to 3120, and A1 = block+80.
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 64u;
            c.RA = 0x80013678;
            MediEvil_game.func_800B3150(c, (IMemory) m);
            c.V1 = 2148466688u;
            c.A0 = c.V1 + 14788u;
            c.A1 = c.S0;
            c.V0 = 3120u;
            a.WriteU16(c.V1 + 14788u, (ushort) c.V0);
            a.WriteU16(c.A0 + 8u, (ushort) c.V0);
            a.WriteU16(c.A0 + 16u, (ushort) c.V0);
            c.RA = 0x80013698;
            MediEvil_game.func_800A4F4C(c, (IMemory) m);
            // Copies the object's +36, +40 and +44 to block+100, +104 and +108; the values are
            // read after both calls.
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            a.WriteU32(c.S2 + 100u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.S2 + 104u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44u);
            a.WriteU32(c.S2 + 108u, c.V0);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Acts on the object's signed byte at +92. For 1, it passes block word 0 to func_8006820C
        /// with A1 = 1 unless that word is -1. Then, if block+68 is not -1, it sets block+68 to 30
        /// plus the low byte of func_800A43B8's result. For 4, it stores the result of
        /// func_80048548(136, 0) in block word 0. Any other value leaves the block unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800136DC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 32u;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = 1u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.A0 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            c.S0 = a.ReadU32(c.V0 + 144u);
            if (c.A0 == c.V1) {
                c.V0 = 4u;
            } else {
                c.V0 = 4u;
                if (c.A0 == c.V0) {
                    c.A0 = 136u;
                    goto L_80013778;
                }
                c.A0 = 136u;
                goto L_80013784;
            }
            c.A0 = a.ReadU32(c.S0);
            c.S1 = 4294967295u;
            if (c.A0 != c.S1) {
                c.A1 = 1u;
                c.RA = 0x80013730;
                MediEvil_game.func_8006820C(c, (IMemory) m);
            }
            // A -1 at block+68 is left as it is. Any other value is replaced by one in 30..285;
            // for example, a result of 0x1234 gives 0x34 + 30 = 82.
            c.V0 = a.ReadU32(c.S0 + 68u);
            if (c.V0 == c.S1) {
                goto L_80013784;
            }
            c.RA = 0x80013748;
            MediEvil_game.func_800A43B8(c, (IMemory) m);
            c.V0 = c.V0 & 255u;
            c.V0 = c.V0 + 30u;
            a.WriteU32(c.S0 + 68u, c.V0);
            goto L_80013784;
        L_80013778:
            c.A1 = 0u;
            c.RA = 0x80013760;
            MediEvil_game.func_80048548(c, (IMemory) m);
            a.WriteU32(c.S0, c.V0);
        L_80013784:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Calls func_80048214 with the registers as received, in a 24-byte frame that saves only
        /// RA. It returns with the callee's V0 unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013778(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x80013788;
            MediEvil_game.func_80048214(c, (IMemory) m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_800482FC(1) and then sets block+76 to 1, the same pairing func_800137D0 uses
        /// when it switches state 1 on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013798(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 24u;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = 1u;
            c.RA = 0x800137B8;
            MediEvil_game.func_800482FC(c, (IMemory) m);
            c.V0 = 1u;
            a.WriteU32(c.S0 + 76u, c.V0);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Keeps block+76 in step with a flag looked up for the object and with the object's signed
        /// byte at +92. State 1 drops to 0 when the flag is set and the byte is not 13; any other
        /// state rises to 1 when the flag is clear or the byte is 13. Each switch calls
        /// func_800482FC with the new state and then func_80053CC0. Every path ends by rewriting
        /// block+80..96, calling func_800B3150 and func_800A4F4C, copying the position to
        /// block+100..108 with block+112 added to the +104 word, and calling func_8003E638.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800137D0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.V1 = 2148466688u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S3);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 28u, c.S1);
            c.S2 = a.ReadU32(c.A0 + 144u);
            c.S1 = 1u;
            c.V0 = a.ReadU32(c.S2 + 76u);
            // S3 holds a pointer read at entry; func_80053CC0 later receives the word it points to
            // as A0.
            c.S3 = a.ReadU32(c.V1 - 5768u);
            if (c.V0 != c.S1) {
                c.V1 = 2148466688u;
                goto L_80013874;
            }
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V0 + 128u);
            // In state 1, a zero pointer at [object+128]+128 skips the lookup and goes straight to
            // the common tail.
            if (c.V0 == 0) {
                goto L_80013910;
            }
            // Flag lookup: the halfword at +8 indexes a word table at 2148466688-8812. Bits 12–14
            // of the halfword that entry points to choose one of 8 bytes at 2148466688-10300, and
            // bit 0x10 of that byte is the flag. For example, halfword 0x3ABC gives byte index 3.
            c.V0 = a.ReadU16(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V1 - 8812u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU16(c.V0);
            c.V1 = c.V1 - 10300u;
            c.V0 = c.V0 & 28672u;
            c.V0 = c.V0 >> 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0);
            c.V0 = c.V0 & 16u;
            if (c.V0 == 0) {
                c.V0 = 13u;
                goto L_80013910;
            }
            c.V0 = 13u;
            // If the flag is set and the byte is 13, state 1 is kept and control goes to the tail.
            c.V1 = (uint)(sbyte) a.ReadU8(c.A0 + 92u);
            if (c.V1 == c.V0) {
                c.V0 = 4096u;
                goto L_80013914;
            }
            c.V0 = 4096u;
            // Switching off calls func_800482FC(0) and clears block+76 and block+112, so the
            // position copy gets no offset.
            c.A0 = 0u;
            c.RA = 0x8001387C;
            MediEvil_game.func_800482FC(c, (IMemory) m);
            c.A2 = 0u;
            c.A1 = a.ReadU32(c.S0 + 164u);
            c.A3 = c.A2;
            a.WriteU32(c.S2 + 76u, 0u);
            a.WriteU32(c.S2 + 112u, 0u);
            goto L_800138EC;
        L_80013874:
            c.V0 = a.ReadU32(c.A0 + 128u);
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.V0 = a.ReadU16(c.V0 + 8u);
            c.V1 = a.ReadU32(c.V1 - 8812u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU16(c.V0);
            c.V1 = c.V1 - 10300u;
            c.V0 = c.V0 & 28672u;
            c.V0 = c.V0 >> 12;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0);
            c.V0 = c.V0 & 16u;
            // If the flag is clear, control falls through to the switch-on path; if the flag is
            // set, the state switches on only when the byte is 13.
            if (c.V0 == 0) {
                c.V0 = 13u;
            } else {
                c.V0 = 13u;
                c.V1 = (uint)(sbyte) a.ReadU8(c.A0 + 92u);
                if (c.V1 != c.V0) {
                    c.V0 = 4096u;
                    goto L_80013914;
                }
                c.V0 = 4096u;
            }
            // Switching on calls func_800482FC(1) and sets block+76 to 1. Block+112 becomes 192
            // when the byte is 13 and -60 (stored as 4294967236) otherwise.
            c.A0 = 1u;
            c.RA = 0x800138FC;
            MediEvil_game.func_800482FC(c, (IMemory) m);
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.S2 + 76u, c.S1);
            c.V1 = (uint)(sbyte) a.ReadU8(c.V0 + 92u);
            c.V0 = 13u;
            if (c.V1 != c.V0) {
                c.V0 = 4294967236u;
            } else {
                c.V0 = 4294967236u;
                c.V0 = 192u;
            }
            a.WriteU32(c.S2 + 112u, c.V0);
            c.A2 = 0u;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.A3 = c.A2;
        L_800138EC:
            a.WriteU32(c.SP + 16u, 0u);
            c.A0 = a.ReadU32(c.S3);
            c.A1 = c.A1 + 36u;
            c.RA = 0x8001393C;
            MediEvil_game.func_80053CC0(c, (IMemory) m);
        L_80013910:
            c.V0 = 4096u;
        L_80013914:
            c.S1 = 528482304u;
            a.WriteU32(c.S2 + 80u, c.V0);
            a.WriteU32(c.S2 + 88u, c.V0);
            a.WriteU16(c.S2 + 96u, (ushort) c.V0);
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.S0 = c.S2 + 80u;
            a.WriteU32(c.S2 + 84u, 0u);
            a.WriteU32(c.S2 + 92u, 0u);
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 64u;
            c.RA = 0x80013970;
            MediEvil_game.func_800B3150(c, (IMemory) m);
            c.V1 = 2148466688u;
            c.A0 = c.V1 + 14788u;
            c.A1 = c.S0;
            c.V0 = 3120u;
            a.WriteU16(c.V1 + 14788u, (ushort) c.V0);
            a.WriteU16(c.A0 + 8u, (ushort) c.V0);
            a.WriteU16(c.A0 + 16u, (ushort) c.V0);
            c.RA = 0x80013990;
            MediEvil_game.func_800A4F4C(c, (IMemory) m);
            // The +104 copy has block+112 added. With object+40 = 1000 it becomes 940 at -60, 1192
            // at 192, or 1000 at 0.
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            a.WriteU32(c.S2 + 100u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.S2 + 104u, c.V0);
            c.A0 = a.ReadU32(c.V1 + 44u);
            c.V1 = a.ReadU32(c.S2 + 112u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S2 + 108u, c.A0);
            a.WriteU32(c.S2 + 104u, c.V0);
            c.RA = 0x800139CC;
            MediEvil_game.func_8003E638(c, (IMemory) m);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S3 = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }
    }
}
