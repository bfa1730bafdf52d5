/*
 * Five routines that work on the register state in CpuContext and on memory through PSMemory. Each
 * takes its arguments in A0–A3, takes any extra ones at SP+16 and SP+20, returns in V0, and
 * restores the S registers and RA it saved before it pops its frame. func_8008C198 gets an object
 * pointer from the word at 528482304+164 and uses the halfword at offset 4 of the structure at
 * object+144 to pick a 20-byte table record. It advances the three-word triple at object+36 by
 * that structure's triple at +24, then, according to the record's flag bits, checks the move with
 * func_80039AAC, func_800344A0 or func_800361B4 and reacts through further calls. func_8008C6AC
 * and func_8008C6D4 each make a single call on that same object. func_8008C700 fills a descriptor
 * and gets one or two words from func_800A403C, and func_8008C7E4 passes those same words to
 * func_800A42B4, with the same flag value 1 deciding whether the second word is used.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C198(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory. Frame layout:
            // SP+16/20 hold outgoing extra arguments, SP+24..151 hold up to 8 16-byte points,
            // SP+152..163 hold a copy of the triple taken before the update, SP+168..173 hold
            // three halfwords, SP+176 holds the result word from func_80039AAC, SP+208..219 hold
            // an output triple, and SP+224..247 hold the saved registers.
            PSMemory a = (PSMemory)m;

            c.SP -= 248;
            a.WriteU32(c.SP + 224, c.S0);

            c.S0 = 528482304;
            c.S0 = a.ReadU32(c.S0 + 164);

            a.WriteU32(c.SP + 244, c.RA);
            a.WriteU32(c.SP + 240, c.S4);
            a.WriteU32(c.SP + 236, c.S3);
            a.WriteU32(c.SP + 232, c.S2);
            a.WriteU32(c.SP + 228, c.S1);

            c.S2 = a.ReadU32(c.S0 + 144);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 4);

            // The index is multiplied by 20 through (v*4+v)*4, so index 3 selects the record at
            // byte 60 of the table starting at 2148401152-712. S4 points to that record.
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;

            c.V0 = 2148401152;
            c.V0 = c.V0 - 712;
            c.S4 = c.V1 + c.V0;

            // Early exit when the signed halfword at P+98 is below minus the record byte at +2.
            // For example, with byte 10 a halfword of -11 exits and -10 continues.
            c.V0 = a.ReadU8(c.S4 + 2);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 98);
            c.V0 = 0 - c.V0;
            c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);

            if (c.V1 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                // Makes the same call with the same arguments as func_8008C6AC, and returns 0
                // without touching the triple.
                c.A0 = c.S0;
                c.A1 = 3;
                c.RA = 2148057604u;
                func_8004847C(c, m);
                c.V0 = 0;
                goto L7;
            }

            c.V0 = a.ReadU32(c.S0 + 36);
            a.WriteU32(c.SP + 152, c.V0);

            c.V0 = a.ReadU32(c.S0 + 40);
            a.WriteU32(c.SP + 156, c.V0);

            c.V0 = a.ReadU32(c.S0 + 44);
            a.WriteU32(c.SP + 160, c.V0);

            c.V1 = a.ReadU16(c.S4 + 8);
            c.V0 = c.V1 & 256;

            if (c.V0 != 0)
            {
                c.S1 = c.S0 + 36;
            }
            else
            {
                // Flag 256 clear: the signed halfword at record+4 is added to the word at S2+28.
                c.S1 = c.S0 + 36;
                c.V1 = (uint)(short)a.ReadU16(c.S4 + 4);
                c.V0 = a.ReadU32(c.S2 + 28);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S2 + 28, c.V0);

                // Signed clamp to at most 4096: 4000+200 gives 4200, which is stored back as 4096.
                // Negative results are not raised.
                c.V0 = (uint)(((int)c.V0 < 4097) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 4096;
                }
                else
                {
                    c.V0 = 4096;
                    a.WriteU32(c.S2 + 28, c.V0);
                }

                c.V0 = a.ReadU16(c.S4 + 8);
                c.V0 = c.V0 & 48;

                // With record flags 48 clear, the low 16 bits of S2+28 are stored at P+26. With
                // either bit set, func_800A4CFC(P+16, S2+40) is called and that store is skipped.
                if (c.V0 == 0)
                {
                    c.A1 = c.S2 + 40;
                }
                else
                {
                    c.A1 = c.S2 + 40;
                    c.A0 = 528482304;
                    c.A0 = a.ReadU32(c.A0 + 164);
                    c.A0 = c.A0 + 16;
                    c.RA = 2148057740u;
                    func_800A4CFC(c, m);
                    goto L0;
                }

                c.V1 = 528482304;
                c.V1 = a.ReadU32(c.V1 + 164);
                c.V0 = a.ReadU16(c.S2 + 28);
                a.WriteU16(c.V1 + 26, (ushort)c.V0);

                L0:
                c.S3 = a.ReadU8(c.S4 + 3);
                c.V0 = a.ReadU32(c.S2 + 24);
                var prod1 = (long)(int)c.S3 * (long)(int)c.V0;
                c.LO = (uint)prod1; c.HI = (uint)(prod1 >> 32);
                c.V0 = a.ReadU32(c.S1);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1, c.V0);

                c.V0 = a.ReadU32(c.S2 + 28);
                var prod2 = (long)(int)c.S3 * (long)(int)c.V0;
                c.LO = (uint)prod2; c.HI = (uint)(prod2 >> 32);
                c.V0 = a.ReadU32(c.S1 + 4);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 + 4, c.V0);

                c.V0 = a.ReadU32(c.S2 + 32);
                var prod3 = (long)(int)c.S3 * (long)(int)c.V0;
                c.LO = (uint)prod3; c.HI = (uint)(prod3 >> 32);
                c.V0 = a.ReadU32(c.S1 + 8);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 + 8, c.V0);

                goto L1;
            }

            c.V0 = c.V1 & 48;
            if (c.V0 == 0)
            {
                c.S3 = 0;
            }
            else
            {
                c.S3 = 0;
                c.A0 = c.S0 + 16;
                c.A1 = c.S2 + 40;
                c.RA = 2148057896u;
                func_800A4CFC(c, m);
            }

            // Adds the triple at S2+24..32 to P+36..44 unscaled. P+36 is the same address as S1.
            c.V0 = a.ReadU32(c.S0 + 36);
            c.V1 = a.ReadU32(c.S2 + 24);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 36, c.V0);

            c.V0 = a.ReadU32(c.S1 + 4);
            c.V1 = a.ReadU32(c.S2 + 28);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 4, c.V0);

            c.V0 = a.ReadU32(c.S1 + 8);
            c.V1 = a.ReadU32(c.S2 + 32);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S1 + 8, c.V0);

            // On this path S2+28 is only increased by 3, with no 4096 clamp.
            c.V0 = a.ReadU32(c.S2 + 28);
            c.V0 = c.V0 + 3;
            a.WriteU32(c.S2 + 28, c.V0);

            L1:
            c.V0 = (uint)(((int)c.S3 < 32) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A3 = 1;
            }
            else
            {
                c.A3 = 1;
                c.V0 = a.ReadU16(c.S4 + 8);
                c.V0 = c.V0 & 256;

                if (c.V0 != 0)
                {
                    c.A2 = 1;
                }
                else
                {
                    // Builds a list at SP+24 with a 16-byte stride, whose first entry is the
                    // updated triple. A3 = (scale>>5)+1, so scale 100 gives 4 points. The byte's
                    // maximum of 255 gives 8 points, which end at SP+151, just before the copy at
                    // 152.
                    c.A2 = 1;
                    c.V0 = a.ReadU32(c.S1);
                    a.WriteU32(c.SP + 24, c.V0);

                    c.V0 = (uint)((int)c.S3 >> 5);
                    c.V1 = a.ReadU32(c.S1 + 4);
                    c.A3 = c.V0 + 1;
                    a.WriteU32(c.SP + 28, c.V1);

                    c.V0 = a.ReadU32(c.S1 + 8);
                    a.WriteU32(c.SP + 32, c.V0);

                    c.V0 = (uint)(((int)c.A2 < (int)c.A3) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A1 = c.SP + 40;

                        // Entry k (at SP+24+16k) is the updated triple minus (32k*component)>>12.
                        // For example, component 4096 with k=1 steps back by 32. Interrupts are
                        // polled on every pass.
                        while (true)
                        {
                            Interrupts.Poll(c, m);

                            c.V0 = a.ReadU32(c.S2 + 24);
                            c.A0 = c.A2 << 5;
                            var prod4 = (long)(int)c.A0 * (long)(int)c.V0;
                            c.LO = (uint)prod4; c.HI = (uint)(prod4 >> 32);
                            c.V0 = a.ReadU32(c.S1);
                            c.T0 = c.LO;
                            c.V1 = (uint)((int)c.T0 >> 12);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU32(c.A1, c.V0);

                            c.V0 = a.ReadU32(c.S2 + 28);
                            var prod5 = (long)(int)c.A0 * (long)(int)c.V0;
                            c.LO = (uint)prod5; c.HI = (uint)(prod5 >> 32);
                            c.V0 = a.ReadU32(c.S1 + 4);
                            c.T0 = c.LO;
                            c.V1 = (uint)((int)c.T0 >> 12);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU32(c.A1 + 4, c.V0);

                            c.V0 = a.ReadU32(c.S2 + 32);
                            var prod6 = (long)(int)c.A0 * (long)(int)c.V0;
                            c.LO = (uint)prod6; c.HI = (uint)(prod6 >> 32);
                            c.A2 = c.A2 + 1;
                            c.V0 = a.ReadU32(c.S1 + 8);
                            c.T0 = c.LO;
                            c.V1 = (uint)((int)c.T0 >> 12);
                            c.V0 = c.V0 - c.V1;
                            a.WriteU32(c.A1 + 8, c.V0);

                            c.V0 = (uint)(((int)c.A2 < (int)c.A3) ? 1 : 0);
                            if (c.V0 == 0) break;

                            c.A1 = c.A1 + 16;
                        }

                        c.A1 = c.A1 + 16;
                    }

                    c.S1 = c.SP + 24;
                }
            }

            // Flag 1: func_80039AAC gets the point count, the list, the out slot SP+176 and 0. A
            // nonzero V0 leads the code to read SP+176 as a pointer H.
            c.V0 = a.ReadU16(c.S4 + 8);
            c.V0 = c.V0 & 1;

            if (c.V0 == 0)
            {
                c.A0 = c.A3;
            }
            else
            {
                c.A0 = c.A3;
                c.A1 = c.S1;
                c.A2 = c.SP + 176;
                c.A3 = 0;
                c.RA = 2148058212u;
                func_80039AAC(c, m);

                if (c.V0 != 0)
                {
                    c.A2 = a.ReadU32(c.S2);
                    c.A1 = a.ReadU32(c.SP + 176);

                    if (c.A2 != c.A1)
                    {
                        // func_800483F8 is called when bit 32 of byte H+52 is set, or when flags
                        // 128 and 64 are both set, or when only 128 is set and the halfwords at
                        // offset 4 of the structures pointed to by +12 of S2's word and of H
                        // differ. Any other case skips to L2.
                        c.V0 = a.ReadU8(c.A1 + 52);
                        c.V0 = c.V0 & 32;

                        if (c.V0 != 0)
                        {
                            c.V0 = 192;
                        }
                        else
                        {
                            c.V0 = 192;
                            c.A0 = a.ReadU16(c.S4 + 8);
                            c.V1 = c.A0 & 192;

                            if (c.V1 == c.V0)
                            {
                                c.V0 = c.A0 & 128;
                            }
                            else
                            {
                                c.V0 = c.A0 & 128;
                                if (c.V0 == 0) { c.V0 = c.A0 & 64; goto L2; }
                                c.V0 = c.A0 & 64;
                                if (c.V0 != 0) { goto L2; }

                                c.V0 = a.ReadU32(c.A2 + 12);
                                c.V1 = a.ReadU32(c.A1 + 12);
                                c.A0 = a.ReadU16(c.V0 + 4);
                                c.V0 = a.ReadU16(c.V1 + 4);

                                if (c.A0 == c.V0) goto L2;
                            }
                        }

                        // 2148401152-696 is the table base plus 16, so A1 is the word at offset 16
                        // of the record S4 points to. The fifth argument, at SP+16, is 0.
                        c.A2 = 0;
                        c.V1 = 2148401152;
                        c.A1 = (uint)(short)a.ReadU16(c.S2 + 4);
                        c.V1 = c.V1 - 696;
                        a.WriteU32(c.SP + 16, 0);
                        c.A0 = a.ReadU32(c.SP + 176);
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A1 = a.ReadU32(c.V0);
                        c.A3 = c.A2;
                        c.RA = 2148058376u;
                        func_800483F8(c, m);
                        L2:
                        c.V0 = a.ReadU32(c.SP + 176);
                        c.V0 = a.ReadU32(c.V0 + 128);

                        if (c.V0 == 0)
                        {
                            c.A0 = 5;
                        }
                        else
                        {
                            c.A0 = 5;
                            c.V0 = a.ReadU16(c.S4 + 8);
                            c.V0 = c.V0 & 256;

                            // Flag 256 set: func_8003C74C gets the S2+24 triple as it stands.
                            // Otherwise func_800A4B9C(S2+24, SP+208) runs first and its output
                            // triple is passed instead.
                            if (c.V0 == 0)
                            {
                                c.V0 = 1;
                            }
                            else
                            {
                                c.V0 = 1;
                                a.WriteU32(c.SP + 16, c.V0);
                                a.WriteU32(c.SP + 20, 0);
                                c.A0 = a.ReadU32(c.SP + 176);
                                c.A1 = a.ReadU32(c.S2 + 24);
                                c.A2 = a.ReadU32(c.S2 + 28);
                                c.A3 = a.ReadU32(c.S2 + 32);
                                goto L3;
                            }

                            c.A0 = c.S2 + 24;
                            c.A1 = c.SP + 208;
                            c.RA = 2148058464u;
                            func_800A4B9C(c, m);
                            c.V0 = 1;
                            a.WriteU32(c.SP + 16, c.V0);
                            a.WriteU32(c.SP + 20, 0);
                            c.A0 = a.ReadU32(c.SP + 176);
                            c.A1 = a.ReadU32(c.SP + 208);
                            c.A2 = a.ReadU32(c.SP + 212);
                            c.A3 = a.ReadU32(c.SP + 216);

                            // The fifth and sixth arguments, SP+16 = 1 and SP+20 = 0, are written
                            // on both branches before this call.
                            L3:
                            c.RA = 2148058500u;
                            func_8003C74C(c, m);

                            c.A0 = 5;
                        }
                        goto L5;
                    }
                }
            }

            // Keeps the low 16 bits of each of the three words as halfwords at SP+168, SP+170 and
            // SP+172.
            c.V0 = a.ReadU16(c.S1);
            a.WriteU16(c.SP + 168, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 4);
            a.WriteU16(c.SP + 170, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 8);
            a.WriteU16(c.SP + 172, (ushort)c.V0);

            c.V0 = a.ReadU16(c.S4 + 8);
            c.V0 = c.V0 & 1024;

            if (c.V0 != 0)
            {
                c.A0 = c.SP + 168;
            }
            else
            {
                // Unless flag 1024 is set, func_800344A0 gets the halfwords, the address
                // 2148466688-7384, 49152 and 1024. That address is kept in S0, which the epilogue
                // restores.
                c.A0 = c.SP + 168;
                c.V0 = 2148466688;
                c.S0 = c.V0 - 7384;
                c.A1 = c.S0;
                c.A2 = 49152;
                c.A3 = 1024;
                c.RA = 2148058588u;
                func_800344A0(c, m);

                // A result of exactly 1 goes to L4 with the arguments P+36, that address, the
                // halfword at record+10 and -1. Any other result moves on to the flag-8 test.
                c.V1 = 1;
                if (c.V0 != c.V1)
                {
                    c.A1 = c.S0;
                }
                else
                {
                    c.A1 = c.S0;
                    c.A3 = 0xFFFFFFFF;
                    c.A0 = 528482304;
                    c.A0 = a.ReadU32(c.A0 + 164);
                    c.A2 = a.ReadU16(c.S4 + 10);
                    c.A0 = c.A0 + 36;
                    goto L4;
                }
            }

            c.V0 = a.ReadU16(c.S4 + 8);
            c.V0 = c.V0 & 8;

            // Flag 8 clear: nothing more is done, and the method returns 0.
            if (c.V0 == 0)
            {
                c.A0 = 0;
                goto L6;
            }

            // func_800361B4(0, S1, 0). A zero result returns 0; otherwise the signed halfword at
            // result+16 becomes the limit value L.
            c.A0 = 0;
            c.A1 = c.S1;
            c.A2 = c.A0;
            c.RA = 2148058656u;
            func_800361B4(c, m);

            if (c.V0 == 0) goto L6;

            // The code carries on only when L lies between the triple's second word before the
            // move (SP+156) and after it (P+40). For example, with before 100, after 140 and L
            // 120, it goes on and writes 120 into P+40.
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 16);
            c.V0 = a.ReadU32(c.SP + 156);
            c.V0 = (uint)(((int)c.A2 < (int)c.V0) ? 1 : 0);

            if (c.V0 != 0)
            {
                c.V0 = 0;
                goto L7;
            }

            c.V0 = 0;
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 164);
            c.V0 = a.ReadU32(c.V1 + 40);
            c.V0 = (uint)(((int)c.V0 < (int)c.A2) ? 1 : 0);

            if (c.V0 != 0)
            {
                c.V0 = 0;
                goto L7;
            }

            c.V0 = 0;
            c.A0 = c.V1 + 36;
            c.A1 = 0;
            a.WriteU32(c.V1 + 40, c.A2);
            // func_8003C9B8 gets P+36, 0, the halfword at record+10 and -1.
            c.A2 = a.ReadU16(c.S4 + 10);

            c.A3 = 0xFFFFFFFF;
            L4:
            c.RA = 2148058748u;
            func_8003C9B8(c, m);
            c.A0 = 5;
            // Both successful branches end with func_80046D74(5, 1).
            L5:
            c.A1 = 1;
            c.RA = 2148058760u;
            func_80046D74(c, m);
            L6:
            c.V0 = 0;
            L7:
            c.RA = a.ReadU32(c.SP + 244);
            c.S4 = a.ReadU32(c.SP + 240);
            c.S3 = a.ReadU32(c.SP + 236);
            c.S2 = a.ReadU32(c.SP + 232);
            c.S1 = a.ReadU32(c.SP + 228);
            c.S0 = a.ReadU32(c.SP + 224);
            c.SP = c.SP + 248;
        }

        /// <summary>
        /// Makes a single call, func_8004847C(P, 3), where P is the word at 528482304+164, and
        /// returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C6AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 24;

            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 164);

            a.WriteU32(c.SP + 16, c.RA);
            c.A1 = 3;
            c.RA = 2148058820u;
            func_8004847C(c, m);

            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Passes the address 72 bytes into the structure at P+144 to func_8003C3F4. That is the
        /// same structure func_8008C198 holds in S2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C6D4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);

            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);

            c.A0 = a.ReadU32(c.V0 + 144);
            c.A0 = c.A0 + 72;
            c.RA = 2148058864u;
            func_8003C3F4(c, m);

            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Arguments are source record A0, descriptor A1 and value A2, which are kept in S1, S0 and
        /// S2 across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C700(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = c.A2;
            a.WriteU32(c.SP + 28, c.RA);

            // Calls func_800A403C with count*24 and 0, where count is the first byte of the
            // source; for example, count 5 gives 120. The result word goes to descriptor+4.
            c.V0 = a.ReadU8(c.S1);
            c.A1 = 0;
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.RA = 2148058936u;
            func_800A403C(c, m);
            a.WriteU32(c.S0 + 4, c.V0);

            // Only when flag 1 is set in the source halfword at +20 does a second call with
            // (count>>1)*16 run (count 5 gives 32), filling descriptor+8.
            c.V0 = a.ReadU16(c.S1 + 20);
            c.V0 = c.V0 & 1;

            if (c.V0 == 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.A0 = a.ReadU8(c.S1);
                c.A0 = c.A0 >> 1;
                c.A0 = c.A0 << 4;
                c.RA = 2148058980u;
                func_800A403C(c, m);
                a.WriteU32(c.S0 + 8, c.V0);
            }

            // Clears the halfwords at +12 and +14, stores A2 at +16, then calls
            // func_800234C4(descriptor+20, source, 32).
            c.A0 = c.S0 + 20;
            c.A1 = c.S1;
            c.A2 = 32;
            a.WriteU16(c.S0 + 12, (ushort)0);
            a.WriteU16(c.S0 + 14, (ushort)0);
            a.WriteU32(c.S0 + 16, c.S2);
            c.RA = 2148059012u;
            func_800234C4(c, m);

            // The byte at descriptor+39 becomes 44 when flag 16 is set in the halfword at +40, and
            // 46 otherwise.
            c.V0 = a.ReadU16(c.S0 + 40);
            c.V0 = c.V0 & 16;

            if (c.V0 != 0)
            {
                c.V0 = 44;
            }
            else
            {
                c.V0 = 44;
                c.V0 = 46;
            }

            a.WriteU8(c.S0 + 39, (byte)c.V0);

            // Zeroes the halfword at offset 16 of each 24-byte entry starting at the word at +4,
            // once per count, re-reading count on each pass with an unsigned compare. A count of 0
            // touches nothing.
            c.V0 = a.ReadU8(c.S1);
            c.A0 = a.ReadU32(c.S0 + 4);

            if (c.V0 == 0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 + 1;
                    a.WriteU16(c.A0 + 16, (ushort)0);

                    c.V0 = a.ReadU8(c.S1);
                    c.V0 = (uint)((c.V1 < c.V0) ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.A0 = c.A0 + 24;
                }

                c.A0 = c.A0 + 24;
            }

            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Takes a descriptor in A0 and passes its word at +4 to func_800A42B4. The word at +8 is
        /// passed too only when flag 1 is set in the halfword at +40, the same bit that let
        /// func_8008C700 fill +8 from the source's halfword at +20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C7E4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20, c.RA);
            c.A0 = a.ReadU32(c.S0 + 4);
            c.RA = 2148059136u;
            func_800A42B4(c, m);

            c.V0 = a.ReadU16(c.S0 + 40);
            c.V0 = c.V0 & 1;

            if (c.V0 != 0)
            {
                c.A0 = a.ReadU32(c.S0 + 8);
                c.RA = 2148059168u;
                func_800A42B4(c, m);
            }

            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
