/*
 * Game routines that read and update objects reached through pointer words in memory, chiefly the
 * word at 528482304 + 164 and the word at 2148466688 - 5768, and pass work to MediEvil_game
 * routines by setting fields of c before each call. Two of them compare a pair of objects by
 * summing the squared differences of their values at offsets 36 and 44, and act only when that sum
 * is past a fixed threshold. func_80016108_ag, func_8001612C_ag and func_80016180_ag begin partway
 * through the steps of func_800160E4 or func_80016170, so they depend on c and the memory at c.SP
 * being as those earlier steps leave them.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_ag
    {
        /// <summary>
        /// Works on the object whose address is the word at 528482304 + 164. Unless bit 15 of a
        /// halfword read through func_8005C20C's result is set, it calls func_80046D74(2, 1) when
        /// that object is far from a second object. It then calls func_80048DB8 and, depending on
        /// the result, either copies one word into the object linked at offset 140 or runs
        /// func_8004A184 or func_8004A2E0 and records what they return. c.V0 is 0 on every return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015F24_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            // Reserves 40 bytes below c.SP and saves c.S1, c.RA, c.S2 and c.S0 there; the same
            // slots are read back at the end, just before c.SP is raised by 40.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 24u, c.S0);
            // c.S0 holds the word at offset 8 of the object for the rest of the method; its
            // offsets 104, 108 and 112 supply arguments to func_8004A184 and func_8004A2E0 further
            // down.
            c.S0 = a.ReadU32(c.V0 + 8u);
            c.A0 = c.V0 + 36u;
            c.RA = 2147573580u;
            MediEvil_game.func_8005C20C(c, m);
            // The halfword is read at the address func_8005C20C leaves in c.V0; if bit 15 (32768)
            // is set, the whole distance test is skipped.
            c.V0 = a.ReadU16(c.V0);
            c.V0 = c.V0 & 32768u;
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
            }
            else {
                c.V0 = 2148466688u;
                // The second object is reached through the word at 2148466688 - 9412 and then the
                // word at offset 1328 of that; both objects are compared on their words at offsets
                // 36 and 44.
                c.V0 = a.ReadU32(c.V0 - 9412u);
                c.A0 = a.ReadU32(c.S1 + 164u);
                c.A1 = a.ReadU32(c.V0 + 1328u);
                c.V0 = a.ReadU32(c.A0 + 36u);
                c.V1 = a.ReadU32(c.A1 + 36u);
                c.V0 = c.V0 - c.V1;
                // Squares the signed offset-36 difference as a 64-bit product; only the low 32
                // bits in c.LO are kept and added to the offset-44 square below.
                long b = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V0 = a.ReadU32(c.A0 + 44u);
                c.V1 = a.ReadU32(c.A1 + 44u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long e = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                // The threshold is 2555904 | 4096 = 2560000, which is 1600 squared. Differences of
                // 1000 and 1300 give 1000000 + 1690000 = 2690000, which passes, so
                // func_80046D74(2, 1) is called; differences of 1000 and 1200 give 2440000 and no
                // call.
                c.V0 = 2555904u;
                c.V0 = c.V0 | 4096u;
                c.V1 = c.LO;
                c.V1 = c.A2 + c.V1;
                // The comparison is signed and strict, so the call happens only when the sum is
                // greater than 2560000; an exact distance of 1600 does not trigger it.
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A0 = 2u;
                }
                else {
                    c.A0 = 2u;
                    c.A1 = 1u;
                    c.RA = 2147573692u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.S1 = 528482304u;
            // func_80048DB8 receives 36 in c.A0, the word at offset 140 plus 40 in c.A1, the
            // object address plus 16 in c.A2 and the object address plus 36 in c.A3.
            c.A3 = a.ReadU32(c.S1 + 164u);
            c.A0 = 36u;
            c.A2 = c.A3 + 16u;
            c.A1 = a.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + c.A0;
            c.A1 = c.A1 + 40u;
            c.RA = 2147573724u;
            MediEvil_game.func_80048DB8(c, m);
            // A zero result copies the word reached through the pointer at offset 72 of the linked
            // object (the word at offset 140) into that linked object's first word, and the rest
            // is skipped.
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.A0 = a.ReadU32(c.V0 + 140u);
                c.V0 = a.ReadU32(c.A0 + 72u);
                c.V1 = a.ReadU32(c.V0);
                c.V0 = 0u;
                a.WriteU32(c.A0, c.V1);
            }
            else {
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.A0 = a.ReadU32(c.V0 + 140u);
                c.V0 = a.ReadU32(c.A0 + 24u);
                // The word at offset 24 of the linked object selects the routine: nonzero calls
                // func_8004A2E0, zero calls func_8004A184. Either way the routine's result
                // replaces that word, so if it returns zero, a later call takes the func_8004A184
                // branch.
                if (c.V0 != 0u) {
                    c.A3 = c.A0 + 28u;
                    c.A0 = a.ReadU32(c.A0);
                    c.S2 = 1u;
                    // func_8004A2E0 gets a fifth value, 1, in the word at c.SP + 16 in addition to
                    // c.A0 to c.A3. c.S2 keeps that 1 so it can also be written as the flag byte
                    // when the result is zero.
                    a.WriteU32(c.SP + 16u, c.S2);
                    c.A1 = a.ReadU32(c.S0 + 112u);
                    c.A2 = a.ReadU32(c.S0 + 108u);
                    c.A0 = c.A0 + 36u;
                    c.RA = 2147573884u;
                    MediEvil_game.func_8004A2E0(c, m);
                    // c.A0 is reloaded with the object address after the call, so the result and
                    // the flag are written through fresh reads of offsets 140 and 116.
                    c.A0 = a.ReadU32(c.S1 + 164u);
                    c.V1 = a.ReadU32(c.A0 + 140u);
                    a.WriteU32(c.V1 + 24u, c.V0);
                    // The byte at offset 32 of the structure at offset 116 becomes 4 when the
                    // routine returned nonzero and 1 when it returned zero; the func_8004A184
                    // branch writes the same pair of values.
                    if (c.V0 != 0u) {
                        c.V1 = a.ReadU32(c.A0 + 116u);
                        c.V0 = 4u;
                        a.WriteU8(c.V1 + 32u, (byte)c.V0);
                    }
                    else {
                        c.V0 = a.ReadU32(c.A0 + 116u);
                        a.WriteU8(c.V0 + 32u, (byte)c.S2);
                    }
                }
                else {
                    c.A3 = c.A0 + 28u;
                    // func_8004A184 takes its second argument from offset 104 of the c.S0
                    // structure, where func_8004A2E0 takes offset 112; offset 108 and the first
                    // and fourth arguments are the same in both branches.
                    c.A1 = a.ReadU32(c.S0 + 104u);
                    c.A0 = a.ReadU32(c.A0);
                    c.A2 = a.ReadU32(c.S0 + 108u);
                    c.A0 = c.A0 + 36u;
                    c.RA = 2147573824u;
                    MediEvil_game.func_8004A184(c, m);
                    c.A0 = a.ReadU32(c.S1 + 164u);
                    c.V1 = a.ReadU32(c.A0 + 140u);
                    a.WriteU32(c.V1 + 24u, c.V0);
                    if (c.V0 != 0u) {
                        c.V1 = a.ReadU32(c.A0 + 116u);
                        c.V0 = 4u;
                    }
                    else {
                        c.V1 = a.ReadU32(c.A0 + 116u);
                        c.V0 = 1u;
                    }
                    a.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
                c.RA = 2147573936u;
                MediEvil_game.func_800A43B8(c, m);
                // Only the low five bits of func_800A43B8's result are tested. func_80048548(137,
                // 0) runs when all five are zero: results 0, 32 or 64 trigger it, while 33 does
                // not.
                c.V0 = c.V0 & 31u;
                if (c.V0 != 0u) {
                    c.V0 = 0u;
                }
                else {
                    c.V0 = 0u;
                    c.A0 = 137u;
                    c.A1 = 0u;
                    c.RA = 2147573960u;
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = 0u;
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Calls func_80046D74(1, 1) and then func_80047FC8. It then passes func_8003D6A8 a 12-byte
        /// area at c.SP + 16, whose first halfword is set to 13377, together with the word at
        /// offset 144 of the object at 528482304 + 164.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800160E4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 40u;
            c.A0 = 1u;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S0);
            // This word is read before any call and kept in c.S0, so it can be passed as the
            // second value to func_8003D6A8 at the end.
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A1 = c.A0;
            c.RA = 2147574024u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147574032u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.A2 = 12u;
            c.RA = 2147574048u;
            // func_8002348C gets the area address, 0 and 12. The 13377 halfword is written only
            // after it returns, so the first halfword is 13377 whatever that call leaves there.
            MediEvil_game.func_8002348C(c, m);
            c.A0 = c.SP + 16u;
            c.V0 = 13377u;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.A1 = c.S0;
            c.RA = 2147574068u;
            MediEvil_game.func_8003D6A8(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Resumes func_800160E4's steps at its func_80047FC8 call, without reserving space or
        /// saving anything. It expects c.SP already lowered by 40, with c.RA and c.S0 saved at c.SP
        /// + 36 and c.SP + 32 and c.S0 holding the pointer for func_8003D6A8. It raises c.SP by 40
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016108_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            // The c.RA values set here match the ones func_800160E4 uses at the same points.
            c.RA = 2147574032u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = c.SP + 16u;
            c.A1 = 0u;
            c.A2 = 12u;
            c.RA = 2147574048u;
            MediEvil_game.func_8002348C(c, m);
            c.A0 = c.SP + 16u;
            c.V0 = 13377u;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.A1 = c.S0;
            c.RA = 2147574068u;
            MediEvil_game.func_8003D6A8(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs only the last step of the same sequence: func_8003D6A8 with c.A0 as it was on entry
        /// and c.S0 as the second value. It then restores c.RA and c.S0 from c.SP + 36 and c.SP +
        /// 32 and raises c.SP by 40, so the 40-byte area must already be set up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001612C_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.A1 = c.S0;
            c.RA = 2147574068u;
            MediEvil_game.func_8003D6A8(c, m);
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Passes the word at offset 144 of the object at 528482304 + 164 to func_8003D808. This is
        /// the same word func_800160E4 gives to func_8003D6A8. The method uses its own 24-byte area
        /// and keeps c.RA at c.SP + 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016144_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144u);
            c.RA = 2147574112u;
            MediEvil_game.func_8003D808(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Acts only when the byte at offset 4 of the structure addressed by the word at 2148466688
        /// - 5768 equals 3. It calls func_8003D838, then takes the result of func_80049B64(44636,
        /// 1). If that result is nonzero and close enough on offsets 36 and 44, the offset is
        /// passed through func_800A7A3C and func_800A4588 and checked against limits. Inside them,
        /// it calls func_80048548(148, 1), func_80047F60, func_80046D74(7, 1) and func_80047F98.
        /// c.V0 is 0 on every return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016170(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 5768u);
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.A0 = 3u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            // The byte is sign-extended before the comparison, so a stored 255 reads as -1 and
            // does not equal 3.
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 4u);
            c.V1 = a.ReadU32(c.V1 + 144u);
            if (c.V0 == c.A0) {
                c.A0 = c.V1;
                c.RA = 2147574188u;
                MediEvil_game.func_8003D838(c, m);
                c.A0 = 44636u;
                c.A1 = 1u;
                c.RA = 2147574200u;
                MediEvil_game.func_80049B64(c, m);
                c.S1 = c.V0;
                // A zero result from func_80049B64 skips everything else.
                if (c.S1 != 0u) {
                    c.A1 = a.ReadU32(c.S0 + 164u);
                    c.V1 = a.ReadU16(c.S1 + 36u);
                    c.V0 = a.ReadU16(c.A1 + 36u);
                    c.V1 = c.V1 - c.V0;
                    // Each difference is sign-extended from 16 bits before squaring: halfwords 10
                    // and 65530 give 10 - 65530 = -65520, whose low 16 bits read as 16.
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long b = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    // The differences are also stored as halfwords at c.SP + 24 (offset 36), c.SP
                    // + 26 (zero) and c.SP + 28 (offset 44). This three-halfword value is later
                    // handed to func_800A4588.
                    a.WriteU16(c.SP + 26u, (ushort)0);
                    a.WriteU16(c.SP + 24u, (ushort)c.V1);
                    c.A0 = a.ReadU16(c.S1 + 44u);
                    c.V0 = a.ReadU16(c.A1 + 44u);
                    c.A0 = c.A0 - c.V0;
                    c.A2 = c.LO;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long e = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    // The threshold is 65536 | 24463 = 89999, so the squared sum must be at most
                    // 89999 to go on: differences of 200 and 200 give 80000 and continue, while
                    // 200 and 250 give 102500 and stop.
                    c.V1 = 65536u;
                    c.V1 = c.V1 | 24463u;
                    c.T0 = c.LO;
                    c.V0 = c.A2 + c.T0;
                    c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                    if (c.V1 != 0u) {
                        a.WriteU16(c.SP + 28u, (ushort)c.A0);
                    }
                    else {
                        a.WriteU16(c.SP + 28u, (ushort)c.A0);
                        c.A0 = c.SP + 16u;
                        c.S0 = 528482304u;
                        // Builds three halfwords at c.SP + 16: 0, the negated halfword at offset
                        // 66 of the structure at offset 128, and 0. These go to func_800A7A3C with
                        // 528482304 + 96, and that same address is the first argument to
                        // func_800A4588.
                        a.WriteU16(c.SP + 16u, (ushort)0);
                        c.V0 = a.ReadU32(c.A1 + 128u);
                        c.S0 = c.S0 + 96u;
                        c.V0 = a.ReadU16(c.V0 + 66u);
                        c.A1 = c.S0;
                        a.WriteU16(c.SP + 20u, (ushort)0);
                        c.V0 = 0u - c.V0;
                        a.WriteU16(c.SP + 18u, (ushort)c.V0);
                        c.RA = 2147574356u;
                        MediEvil_game.func_800A7A3C(c, m);
                        c.A0 = c.S0;
                        c.A1 = c.SP + 24u;
                        // func_800A4588 is given the c.SP + 24 area as both its second and its
                        // third argument, and the tests below read that area after the call.
                        c.A2 = c.A1;
                        c.RA = 2147574372u;
                        MediEvil_game.func_800A4588(c, m);
                        c.V0 = a.ReadU16(c.SP + 24u);
                        // Takes the absolute value of the sign-extended halfword: the mask is 0 or
                        // -1, and (x ^ mask) - mask leaves 5 as 5 and turns -5 into 4 + 1 = 5. The
                        // calls need |first| < 32 and |third| < 96.
                        c.V0 = c.V0 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.V1 ^ c.V0;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = ((int)c.V1 < 32) ? 1u : 0u;
                        if (c.V1 != 0u) {
                            c.V0 = a.ReadU16(c.SP + 28u);
                            c.V0 = c.V0 << 16;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.V1 ^ c.V0;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = ((int)c.V1 < 96) ? 1u : 0u;
                            if (c.V1 == 0u) {
                                c.A0 = 148u;
                            }
                            else {
                                c.A0 = 148u;
                                c.A1 = 1u;
                                c.RA = 2147574460u;
                                MediEvil_game.func_80048548(c, m);
                                c.A0 = c.S1;
                                c.RA = 2147574468u;
                                MediEvil_game.func_80047F60(c, m);
                                c.A0 = 7u;
                                c.A1 = 1u;
                                c.RA = 2147574480u;
                                MediEvil_game.func_80046D74(c, m);
                                c.RA = 2147574488u;
                                MediEvil_game.func_80047F98(c, m);
                            }
                        }
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Resumes func_80016170 after its first setup steps. It expects c.SP already lowered by
        /// 48, the old c.S0 saved at c.SP + 32, c.S0 set to 528482304 and c.V0 set to 2148466688.
        /// It then makes the same checks and calls, restores the registers and raises c.SP by 48.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016180_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = a.ReadU32(c.V0 - 5768u);
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.A0 = 3u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 4u);
            c.V1 = a.ReadU32(c.V1 + 144u);
            if (c.V0 == c.A0) {
                c.A0 = c.V1;
                c.RA = 2147574188u;
                MediEvil_game.func_8003D838(c, m);
                c.A0 = 44636u;
                c.A1 = 1u;
                c.RA = 2147574200u;
                MediEvil_game.func_80049B64(c, m);
                c.S1 = c.V0;
                if (c.S1 != 0u) {
                    c.A1 = a.ReadU32(c.S0 + 164u);
                    c.V1 = a.ReadU16(c.S1 + 36u);
                    c.V0 = a.ReadU16(c.A1 + 36u);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long b = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    a.WriteU16(c.SP + 26u, (ushort)0);
                    a.WriteU16(c.SP + 24u, (ushort)c.V1);
                    c.A0 = a.ReadU16(c.S1 + 44u);
                    c.V0 = a.ReadU16(c.A1 + 44u);
                    c.A0 = c.A0 - c.V0;
                    c.A2 = c.LO;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    long e = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.V1 = 65536u;
                    c.V1 = c.V1 | 24463u;
                    c.T0 = c.LO;
                    c.V0 = c.A2 + c.T0;
                    c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                    if (c.V1 != 0u) {
                        a.WriteU16(c.SP + 28u, (ushort)c.A0);
                    }
                    else {
                        a.WriteU16(c.SP + 28u, (ushort)c.A0);
                        c.A0 = c.SP + 16u;
                        c.S0 = 528482304u;
                        a.WriteU16(c.SP + 16u, (ushort)0);
                        c.V0 = a.ReadU32(c.A1 + 128u);
                        c.S0 = c.S0 + 96u;
                        c.V0 = a.ReadU16(c.V0 + 66u);
                        c.A1 = c.S0;
                        a.WriteU16(c.SP + 20u, (ushort)0);
                        c.V0 = 0u - c.V0;
                        a.WriteU16(c.SP + 18u, (ushort)c.V0);
                        c.RA = 2147574356u;
                        MediEvil_game.func_800A7A3C(c, m);
                        c.A0 = c.S0;
                        c.A1 = c.SP + 24u;
                        c.A2 = c.A1;
                        c.RA = 2147574372u;
                        MediEvil_game.func_800A4588(c, m);
                        c.V0 = a.ReadU16(c.SP + 24u);
                        c.V0 = c.V0 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.V1 ^ c.V0;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = ((int)c.V1 < 32) ? 1u : 0u;
                        if (c.V1 != 0u) {
                            c.V0 = a.ReadU16(c.SP + 28u);
                            c.V0 = c.V0 << 16;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.V1 ^ c.V0;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = ((int)c.V1 < 96) ? 1u : 0u;
                            if (c.V1 == 0u) {
                                c.A0 = 148u;
                            }
                            else {
                                c.A0 = 148u;
                                c.A1 = 1u;
                                c.RA = 2147574460u;
                                MediEvil_game.func_80048548(c, m);
                                c.A0 = c.S1;
                                c.RA = 2147574468u;
                                MediEvil_game.func_80047F60(c, m);
                                c.A0 = 7u;
                                c.A1 = 1u;
                                c.RA = 2147574480u;
                                MediEvil_game.func_80046D74(c, m);
                                c.RA = 2147574488u;
                                MediEvil_game.func_80047F98(c, m);
                            }
                        }
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Prepares the structure addressed by the word at 2148466688 - 5768, the one func_80016170
        /// tests. It calls func_80046D74(1, 1) and copies three words from the result of
        /// func_8005BB9C(43095). It then sets halfwords and calls func_800A7A3C on parts of the
        /// structure. Finally it fills an area from offset 132 with two func_8005B078 calls and
        /// keeps the total of their results' upper halves at offset 212.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800162F0_ag(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 56u;
            c.A0 = 1u;
            c.V0 = 2148466688u;
            a.WriteU32(c.SP + 40u, c.S0);
            c.S0 = a.ReadU32(c.V0 - 5768u);
            c.A1 = c.A0;
            a.WriteU32(c.SP + 52u, c.RA);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            c.RA = 2147574552u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 43095u;
            c.RA = 2147574560u;
            MediEvil_game.func_8005BB9C(c, m);
            // Words 20, 24 and 28 of the structure returned by func_8005BB9C go to offsets 116,
            // 120 and 124.
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.A0 = c.S0 + 88u;
            a.WriteU32(c.S0 + 116u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 24u);
            c.A1 = c.S0 + 96u;
            a.WriteU32(c.S0 + 120u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 28u);
            c.V0 = 218u;
            // The halfwords at offsets 88, 90 and 92 are set to 0, 218 and 0 before func_800A7A3C
            // is called with the addresses of offsets 88 and 96.
            a.WriteU16(c.S0 + 88u, (ushort)0);
            a.WriteU16(c.S0 + 90u, (ushort)c.V0);
            a.WriteU16(c.S0 + 92u, (ushort)0);
            a.WriteU32(c.S0 + 124u, c.V1);
            c.RA = 2147574612u;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 354u;
            c.A1 = 0u;
            c.A2 = 44686u;
            c.A3 = c.A1;
            // Both func_8005B078 calls get 354, 0, a value in c.A2 and 0, plus five words from
            // c.SP + 16 to c.SP + 32: 1024, 0, 0, a destination address and 5. c.S2 and c.S1 keep
            // 1024 and 5 so the second call can reuse them.
            c.S2 = 1024u;
            c.V0 = c.S0 + 132u;
            c.S1 = 5u;
            a.WriteU32(c.SP + 16u, c.S2);
            a.WriteU32(c.SP + 20u, 0u);
            a.WriteU32(c.SP + 24u, 0u);
            a.WriteU32(c.SP + 28u, c.V0);
            a.WriteU32(c.SP + 32u, c.S1);
            c.RA = 2147574664u;
            MediEvil_game.func_8005B078(c, m);
            c.A0 = 354u;
            c.A1 = 0u;
            c.A2 = 44692u;
            // The upper 16 bits of each result, sign-extended, are used as a count of 8-byte
            // steps. A first result of 196608 gives 3, so the second call's destination is offset
            // 132 + 3 * 8 = 156; a second result of 131072 then makes offset 212 hold 5.
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.S0 + 212u, c.V0);
            a.WriteU32(c.SP + 16u, c.S2);
            a.WriteU32(c.SP + 20u, 0u);
            a.WriteU32(c.SP + 24u, 0u);
            c.V0 = a.ReadU32(c.S0 + 212u);
            c.A3 = c.A1;
            a.WriteU32(c.SP + 32u, c.S1);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + 132u;
            c.V0 = c.S0 + c.V0;
            a.WriteU32(c.SP + 28u, c.V0);
            c.RA = 2147574728u;
            MediEvil_game.func_8005B078(c, m);
            c.V1 = a.ReadU32(c.S0 + 212u);
            c.V0 = (uint)((int)c.V0 >> 16);
            // Offset 84 is cleared only after both func_8005B078 calls have returned.
            a.WriteU32(c.S0 + 84u, 0u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S0 + 212u, c.V1);
            c.RA = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
        }
    }
}
