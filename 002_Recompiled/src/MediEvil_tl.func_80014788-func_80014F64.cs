/*
 * Updates a shared record whose address is held in the word at 0x800EDC1C, plus global words and
 * halfwords around 0x800EDxxx, 0x800EFxxx and 0x80018Fxx. func_80014788 first adjusts flag bits in
 * that record. It then either checks the object at 0x800EDB74 when that word is non-null, or, when
 * it is null, takes a two-bit mask from func_80016970. In the null case it keeps a selected index
 * H in the halfword at 0x800EDD10 and a per-index counter table at 0x80018F88, and calls
 * func_80017B24, func_80066E28 and func_80014FE0 according to bits in the word at 0x800F1928.
 * func_80014F64 resets a block of fields in the shared record and clears the word at 0x80018F98,
 * which func_80014788 reads as a gate for several of its branches. All values travel in CpuContext
 * registers and all state lives in memory reached through the PSMemory view, so func_80014788
 * needs SP pointing at writable stack for its 0x30-byte frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        /// <summary>
        /// Takes no register arguments; every effect is a memory write or a call. Callee results
        /// are read from V0 after each call, and S0-S4 carry values across those calls, which is
        /// why they are saved in the frame before anything else uses them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>Compiled version of func_80014788</summary>
        public static void func_80014788(CpuContext c, IMemory m)
        {
            var r = (PSMemory) m;
            c.V0 = 0x800f_0000u;
            // V1 becomes the record pointer P, the word at 0x800EDC1C. Later code re-reads P from
            // memory after calls instead of reusing V1, because V1 is not preserved across MIPS
            // calls.
            c.V1 = r.ReadU32(c.V0 - 0x23e4);
            // Opens a 0x30-byte frame and saves RA and S0-S4 at SP+0x18 to SP+0x2c; the restores
            // at the end must use the same slots. SP+0x10 stays free for the stack word written
            // before calls to func_80066E28.
            c.SP = c.SP - 0x30;
            r.WriteU32(c.SP + 0x2c, c.RA);
            r.WriteU32(c.SP + 0x28, c.S4);
            r.WriteU32(c.SP + 0x24, c.S3);
            r.WriteU32(c.SP + 0x20, c.S2);
            r.WriteU32(c.SP + 0x1c, c.S1);
            r.WriteU32(c.SP + 0x18, c.S0);
            // Bit 0x800 of P+4 is set only when both P+0x100 and P+0x104 are zero; if either is
            // non-zero, P+4 is left unchanged.
            c.V0 = r.ReadU32(c.V1 + 0x100);
            if (c.V0 != 0u)
            {
                c.V0 = 0x800f_0000u;
            }
            else
            {
                c.V0 = 0x800f_0000u;
                c.V0 = r.ReadU32(c.V1 + 0x104);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x800f_0000u;
                }
                else
                {
                    c.V0 = 0x800f_0000u;
                    c.V0 = r.ReadU32(c.V1 + 0x4);
                    c.V0 = c.V0 | 0x800;
                    r.WriteU32(c.V1 + 0x4, c.V0);
                    c.V0 = 0x800f_0000u;
                }
            }
            // Q, the word at 0x800EDB74, picks the path: when non-null only a check on Q is made
            // before returning; when null the whole mask, index and counter handling below runs.
            c.V1 = r.ReadU32(c.V0 - 0x248c);
            if (c.V1 != 0u)
            {
                // With Q non-null, P+0x188 is cleared and P+0 set to 3 only when bit 1 of Q's
                // first word is set and the word at Q+0x14 equals 1; otherwise nothing is written.
                c.V0 = r.ReadU32(c.V1);
                c.V0 = c.V0 & 0x2;
                if (c.V0 == 0u)
                {
                    c.V0 = 0x1;
                }
                else
                {
                    c.V0 = 0x1;
                    c.V1 = r.ReadU32(c.V1 + 0x14);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x800f_0000u;
                    }
                    else
                    {
                        c.V0 = 0x800f_0000u;
                        c.V1 = r.ReadU32(c.V0 - 0x23e4);
                        c.V0 = 0x3;
                        r.WriteU32(c.V1 + 0x188, 0);
                        r.WriteU32(c.V1 + 0x0, c.V0);
                    }
                }
            }
            else
            {
                // Continues only when the low seven bits of func_800A43B8's result are zero, so a
                // result of 0x80 runs the block and 0x81 skips it.
                c.RA = 0x8001_4830;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x7f;
                if (c.V0 == 0u)
                {
                    // Bit 0 of a second func_800A43B8 result chooses which bit is ORed into P+4:
                    // clear gives 0x40 << 0 = 0x40, set gives 0x40 << 1 = 0x80.
                    c.RA = 0x8001_4844;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = 0x800f_0000u;
                    c.V0 = c.V0 & 0x1;
                    c.A1 = r.ReadU32(c.V1 - 0x23e4);
                    c.V1 = 0x40;
                    c.A0 = r.ReadU32(c.A1 + 0x4);
                    c.V1 = c.V1 << ((int) c.V0 & 31);
                    c.A0 = c.A0 | c.V1;
                    r.WriteU32(c.A1 + 0x4, c.A0);
                }
                // S1 keeps 0x800F0000 so the pointer at 0x800EDD0C can be reached as S1-0x22f4
                // after calls.
                c.S1 = 0x800f_0000u;
                c.RA = 0x8001_486c;
                func_80016970(c, m);
                c.V1 = r.ReadU32(c.S1 - 0x22f4);
                c.V1 = r.ReadU32(c.V1);
                // S2 holds func_80016970's result through most of the method; bit i is tested as
                // S2 & (1 << i) for index i = 0 or 1, and the value 3 means both bits are set.
                c.S2 = c.V0;
                // Bit 0x10 of the word that 0x800EDD0C points to skips the index update and the
                // two-pass loop, going straight to the P+0x188 test with S0 = 0x800F0000.
                c.V0 = c.V1 & 0x10;
                if (c.V0 != 0u)
                {
                    c.S0 = 0x800f_0000u;
                }
                else
                {
                    c.S0 = 0x800f_0000u;
                    // When bit 0x20 of that word is set, func_80062400 is called with A0 = 10, the
                    // bit is cleared with mask 0xFFFFFFDF, and func_80014F64 resets the record.
                    // That reset also clears the word at 0x80018F98, which is read just below.
                    c.V0 = c.V1 & 0x20;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x8002_0000u;
                    }
                    else
                    {
                        c.V0 = 0x8002_0000u;
                        c.A0 = 0xa;
                        c.RA = 0x8001_489c;
                        MediEvil_game.func_80062400(c, m);
                        c.V0 = r.ReadU32(c.S1 - 0x22f4);
                        c.V1 = r.ReadU32(c.V0);
                        c.A0 = 0xffff_ffdf;
                        c.V1 = c.V1 & c.A0;
                        r.WriteU32(c.V0, c.V1);
                        c.RA = 0x8001_48b8;
                        func_80014F64(c, m);
                        c.V0 = 0x8002_0000u;
                    }
                    // Index H, the signed halfword at 0x800EDD10, is adjusted here only when the
                    // word at 0x80018F98 equals 1.
                    c.V1 = r.ReadU32(c.V0 - 0x7068);
                    c.V0 = 0x1;
                    if (c.V1 != c.V0)
                    {
                        c.S0 = 0x1;
                    }
                    else
                    {
                        c.S0 = 0x1;
                        c.S0 = 0x800f_0000u;
                        c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S0 - 0x22f0)));
                        // If bit H of S2 is clear and bit 0x10 is still clear, func_80014F64 runs
                        // and H is flipped with XOR 1. For example, H = 1 with S2 = 1 (only bit 0
                        // set) becomes H = 0.
                        c.V0 = c.V1 << ((int) c.V0 & 31);
                        c.V0 = c.S2 & c.V0;
                        if (c.V0 == 0u)
                        {
                            c.V0 = r.ReadU32(c.S1 - 0x22f4);
                            c.V0 = r.ReadU32(c.V0);
                            c.V0 = c.V0 & 0x10;
                            if (c.V0 == 0u)
                            {
                                c.RA = 0x8001_490c;
                                func_80014F64(c, m);
                                c.V0 = r.ReadU16(c.S0 - 0x22f0);
                                c.V0 = c.V0 ^ 0x1;
                                r.WriteU16(c.S0 - 0x22f0, unchecked((ushort) c.V0));
                            }
                        }
                        c.S0 = 0x1;
                    }
                    // The loop runs exactly twice: i = S0 = 1 with S1 = 0x14, then i = 0 with S1 =
                    // 0x13, so slot 0x13 + i belongs to index i. S4 stays 1 and is the shift base
                    // for 1 << i.
                    c.S4 = c.S0;
                    c.S3 = 0x800f_0000u;
                    c.S1 = 0x14;
                    while (true)
                    {
                        // Interrupts.Poll is called at the top of each pass, before that pass's
                        // func_80017B24 calls.
                        Interrupts.Poll(c, m);
                        // If bit i of S2 is set, slot S1 goes to func_80017B24 with A2 = 0, and
                        // with A1 = 3 when H equals i or A1 = 4 otherwise. On the H == i path the
                        // 4 loaded here is replaced by 3 at label_25.
                        c.V0 = c.S4 << ((int) c.S0 & 31);
                        c.V0 = c.S2 & c.V0;
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S1;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S3 - 0x22f0)));
                            if (c.V0 == c.S0)
                            {
                                c.A1 = 0x4;
                                goto label_25;
                            }
                            c.A1 = 0x4;
                            goto label_26;
                        }
                        // If bit i is clear, the call is func_80017B24(S1, 5, 1). Then, when the
                        // other bit i ^ 1 is set, H moves to i ^ 1 and slot (i ^ 1) + 0x13 gets A1
                        // = 3, A2 = 0. For S2 = 1, pass i = 1 gives (0x14, 5, 1), then H = 0 and
                        // (0x13, 3, 0).
                        c.A1 = 0x5;
                        c.A2 = 0x1;
                        c.RA = 0x8001_4960;
                        func_80017B24(c, m);
                        c.A0 = c.S0 ^ 0x1;
                        c.V0 = c.S4 << ((int) c.A0 & 31);
                        c.V0 = c.S2 & c.V0;
                        if (c.V0 == 0u)
                        {
                            goto label_34;
                        }
                        r.WriteU16(c.S3 - 0x22f0, unchecked((ushort) c.A0));
                        // The shift pair sign-extends the 16-bit value just stored, matching how H
                        // is read back elsewhere.
                        c.A0 = c.A0 << 16;
                        c.A0 = unchecked((uint) (((int) c.A0) >> 16));
                        c.A0 = c.A0 + 0x13;
                        label_25:
                        c.A1 = 0x3;
                        label_26:
                        c.A2 = 0x0;
                        c.RA = 0x8001_4990;
                        func_80017B24(c, m);
                        label_34:
                        c.S0 = c.S0 - 0x1;
                        if (((int) c.S0) < 0)
                        {
                            break;
                        }
                        c.S1 = c.S1 - 0x1;
                    }
                    // S0 is reset to 0x800F0000 because the code below reaches P through
                    // S0-0x23e4.
                    c.S1 = c.S1 - 0x1;
                    c.S0 = 0x800f_0000u;
                }
                // A zero P+0x188 skips straight to label_166, leaving only the H-change check.
                // When it is non-zero, the word at 0x80018F98 picks the branch: zero runs the
                // block just below, non-zero runs the func_80017B24(0x12, 4, 1) path.
                c.V0 = r.ReadU32(c.S0 - 0x23e4);
                c.V0 = r.ReadU32(c.V0 + 0x188);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x8002_0000u;
                    c.A0 = 0x12;
                }
                else
                {
                    c.V0 = 0x8002_0000u;
                    c.V0 = r.ReadU32(c.V0 - 0x7068);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x12;
                    }
                    else
                    {
                        // Slot 0x12 is passed A1 = 3 and slots 0x15, 0x16 and 0x17 are passed A1 =
                        // 4, all with A2 = 0.
                        c.A0 = 0x12;
                        c.A1 = 0x3;
                        c.A2 = 0x0;
                        c.RA = 0x8001_49d4;
                        func_80017B24(c, m);
                        c.A0 = 0x15;
                        c.A1 = 0x4;
                        c.A2 = 0x0;
                        c.RA = 0x8001_49e4;
                        func_80017B24(c, m);
                        c.A0 = 0x16;
                        c.A1 = 0x4;
                        c.A2 = 0x0;
                        c.RA = 0x8001_49f4;
                        func_80017B24(c, m);
                        c.A0 = 0x17;
                        c.A1 = 0x4;
                        c.A2 = 0x0;
                        c.RA = 0x8001_4a04;
                        func_80017B24(c, m);
                        c.V1 = 0x800f_0000u;
                        // Sets bit 1 of the word at 0x800EDBD4 and copies the word at 0x800D9EC0
                        // to 0x800EF3D4.
                        c.V0 = r.ReadU32(c.V1 - 0x242c);
                        c.V0 = c.V0 | 0x2;
                        r.WriteU32(c.V1 - 0x242c, c.V0);
                        c.V0 = 0x800e_0000u;
                        c.V1 = r.ReadU32(c.V0 - 0x6140);
                        c.V0 = 0x800f_0000u;
                        r.WriteU32(c.V0 - 0xc2c, c.V1);
                        c.V0 = 0x3;
                        // H is changed in this block only when S2 is 3, that is, when both index
                        // bits are set.
                        if (c.S2 != c.V0)
                        {
                            c.V0 = 0x800f_0000u;
                        }
                        else
                        {
                            c.V0 = 0x800f_0000u;
                            // With H = 1 and bit 0x10000 of the word at 0x800F1928 set, H becomes
                            // 0 and func_80066E28 is called with A0 = 0x39 and zero A1-A3 and
                            // stack word. The goto skips the H == 0 test, so one call cannot flip
                            // H twice.
                            c.T0 = 0x800f_0000u;
                            c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.T0 - 0x22f0)));
                            c.V0 = 0x1;
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0x800f_0000u;
                            }
                            else
                            {
                                c.V0 = 0x800f_0000u;
                                c.V0 = r.ReadU32(c.V0 + 0x1928);
                                c.V1 = 0x0001_0000;
                                c.V0 = c.V0 & c.V1;
                                if (c.V0 == 0u)
                                {
                                    c.A0 = 0x39;
                                }
                                else
                                {
                                    c.A0 = 0x39;
                                    c.A1 = 0x0;
                                    c.A2 = c.A1;
                                    c.A3 = c.A1;
                                    r.WriteU16(c.T0 - 0x22f0, unchecked((ushort) unchecked((short) c.A1)));
                                    goto label_77;
                                }
                            }
                            // With H = 0 and bit 0x20000 set, H becomes 1 and the same
                            // func_80066E28 call follows. Any non-zero H, including an H of 1
                            // whose 0x10000 test failed, reaches label_96 unchanged.
                            c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.T0 - 0x22f0)));
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0x800f_0000u;
                                goto label_96;
                            }
                            c.V0 = 0x800f_0000u;
                            c.V0 = r.ReadU32(c.V0 + 0x1928);
                            c.V1 = 0x0002_0000;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0u)
                            {
                                c.A0 = 0x39;
                                goto label_94;
                            }
                            c.A0 = 0x39;
                            c.A1 = 0x0;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            c.V0 = 0x1;
                            r.WriteU16(c.T0 - 0x22f0, unchecked((ushort) c.V0));
                            label_77:
                            r.WriteU32(c.SP + 0x10, 0u);
                            c.RA = 0x8001_4ab0;
                            MediEvil_game.func_80066E28(c, m);
                            label_94:
                            c.V0 = 0x800f_0000u;
                        }
                        label_96:
                        c.A1 = r.ReadU32(c.V0 + 0x1928);
                        c.V0 = 0x0010_0000;
                        c.V0 = c.A1 & c.V0;
                        if (c.V0 == 0u)
                        {
                            c.V1 = 0x800f_0000u;
                        }
                        else
                        {
                            c.V1 = 0x800f_0000u;
                            c.A0 = 0x4;
                            c.RA = 0x8001_4ad0;
                            func_800140F0(c, m);
                            r.WriteU32(c.SP + 0x10, 0u);
                            c.A0 = 0x70;
                            goto label_163;
                        }
                        c.V0 = 0x800f_0000u;
                        // A0 = (pointer at 0x800EDD0C) + H*4 addresses a per-index word at offset
                        // 0x4d4; for H = 1 that word is at base + 4 + 0x4d4.
                        c.A2 = unchecked((uint) unchecked((short) r.ReadU16(c.V0 - 0x22f0)));
                        c.V1 = r.ReadU32(c.V1 - 0x22f4);
                        c.V0 = c.A2 << 2;
                        c.A0 = c.V1 + c.V0;
                        c.V0 = r.ReadU32(c.A0 + 0x4d4);
                        c.V0 = c.V0 & 0x2;
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x800f_0000u;
                        }
                        else
                        {
                            // Bit 1 of that word, together with zero P+0x160 and zero P+0x174,
                            // sets bit 0 of 0x800EDBD4 and copies the word at 0x800D9EBC to
                            // 0x800EF3D0. Any other combination falls through and clears bit 0
                            // instead.
                            c.V0 = 0x800f_0000u;
                            c.V1 = r.ReadU32(c.V0 - 0x23e4);
                            c.V0 = r.ReadU32(c.V1 + 0x160);
                            if (c.V0 == 0u)
                            {
                                c.V0 = r.ReadU32(c.V1 + 0x174);
                                if (c.V0 != 0u)
                                {
                                    c.V1 = 0x800f_0000u;
                                }
                                else
                                {
                                    c.V1 = 0x800f_0000u;
                                    c.V0 = r.ReadU32(c.V1 - 0x242c);
                                    c.V0 = c.V0 | 0x1;
                                    r.WriteU32(c.V1 - 0x242c, c.V0);
                                    c.V0 = 0x800e_0000u;
                                    c.V1 = r.ReadU32(c.V0 - 0x6144);
                                    c.V0 = 0x800f_0000u;
                                    r.WriteU32(c.V0 - 0xc30, c.V1);
                                    // In that case, bit 0x200000 of the saved word leads to
                                    // func_80014FE0 via label_167. Before that, counter H at
                                    // 0x80018F88 + H*2 is zeroed unless bit 0x80 of the per-index
                                    // word is set. With bit 0x200000 clear, control goes to
                                    // label_169 without the call.
                                    c.V0 = 0x20_0000;
                                    c.V0 = c.A1 & c.V0;
                                    if (c.V0 == 0u)
                                    {
                                        c.T0 = 0x8002_0000u;
                                        goto label_169;
                                    }
                                    c.T0 = 0x8002_0000u;
                                    c.V0 = r.ReadU32(c.A0 + 0x4d4);
                                    c.V0 = c.V0 & 0x80;
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = 0x8002_0000u;
                                        goto label_167;
                                    }
                                    c.V1 = 0x8002_0000u;
                                    c.V1 = c.V1 - 0x7078;
                                    c.V0 = c.A2 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    r.WriteU16(c.V0, unchecked((ushort) 0x0));
                                    goto label_167;
                                }
                            }
                        }
                        // Clears bit 0 of 0x800EDBD4 with mask 0xFFFFFFFE, then, with bit 0x200000
                        // of 0x800F1928 set, calls func_80066E28 with A0 = 0x6f through label_162.
                        c.A0 = 0x800f_0000u;
                        c.V0 = r.ReadU32(c.A0 - 0x242c);
                        c.V1 = 0xffff_fffe;
                        c.V0 = c.V0 & c.V1;
                        r.WriteU32(c.A0 - 0x242c, c.V0);
                        c.V0 = 0x800f_0000u;
                        c.V0 = r.ReadU32(c.V0 + 0x1928);
                        c.V1 = 0x20_0000;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0u)
                        {
                            c.T0 = 0x8002_0000u;
                            goto label_169;
                        }
                        c.T0 = 0x8002_0000u;
                        r.WriteU32(c.SP + 0x10, 0u);
                        goto label_162;
                    }
                    // Reached only with P+0x188 non-zero and the word at 0x80018F98 non-zero; slot
                    // 0x12 is passed A1 = 4, A2 = 1.
                    c.A1 = 0x4;
                    c.A2 = 0x1;
                    c.RA = 0x8001_4bc4;
                    func_80017B24(c, m);
                    // Bit 2 of P+4 ends this counter handling at label_169. A non-zero word at
                    // 0x80018F68 goes straight to func_80014FE0 via label_167.
                    c.V0 = r.ReadU32(c.S0 - 0x23e4);
                    c.V0 = r.ReadU32(c.V0 + 0x4);
                    c.V0 = c.V0 & 0x4;
                    if (c.V0 != 0u)
                    {
                        c.T0 = 0x8002_0000u;
                        goto label_169;
                    }
                    c.T0 = 0x8002_0000u;
                    c.V0 = 0x8002_0000u;
                    c.V0 = r.ReadU32(c.V0 - 0x7098);
                    if (c.V0 != 0u)
                    {
                        c.A2 = 0x800f_0000u;
                        goto label_167;
                    }
                    c.A2 = 0x800f_0000u;
                    // Both branches set bits 0 and 1 of 0x800EDBD4 and copy two words from the
                    // table at 0x800D98BC to 0x800EF3D0 and 0x800EF3D4. The first always comes
                    // from offset 0x600; the second comes from offset 0x614 when S2 is 3 and from
                    // 0x604 otherwise.
                    c.A0 = r.ReadU32(c.A2 - 0x242c);
                    c.V0 = c.A0 | 0x1;
                    r.WriteU32(c.A2 - 0x242c, c.V0);
                    c.V0 = 0x800e_0000u;
                    c.A1 = c.V0 - 0x6744;
                    c.V0 = 0x800f_0000u;
                    c.V1 = r.ReadU32(c.A1 + 0x600);
                    c.A3 = c.V0 - 0xc30;
                    r.WriteU32(c.V0 - 0xc30, c.V1);
                    c.V0 = 0x3;
                    if (c.S2 != c.V0)
                    {
                        c.V0 = c.A0 | c.V0;
                    }
                    else
                    {
                        c.V0 = c.A0 | c.V0;
                        c.V1 = r.ReadU32(c.A1 + 0x614);
                        r.WriteU32(c.A2 - 0x242c, c.V0);
                        goto label_137;
                    }
                    c.V1 = r.ReadU32(c.A1 + 0x604);
                    c.V0 = c.A0 | 0x3;
                    r.WriteU32(c.A2 - 0x242c, c.V0);
                    label_137:
                    r.WriteU32(c.A3 + 0x4, c.V1);
                    c.V0 = 0x8002_0000u;
                    c.S1 = 0x800f_0000u;
                    // Counter k is the signed halfword at 0x80018F88 + H*2. Bit 0x10000 lowers it
                    // only when k > 0, and bit 0x20000 raises it only when k < 2; each change is
                    // preceded by func_80066E28(0x39) and followed by func_80014FE0. When both
                    // bits are set and k > 0, only the decrease happens, and k = 2 with 0x20000
                    // stays 2.
                    c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.S1 - 0x22f0)));
                    c.S0 = c.V0 - 0x7078;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 + c.S0;
                    c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.V1)));
                    if (((int) c.V0) <= 0)
                    {
                        c.V0 = 0x800f_0000u;
                    }
                    else
                    {
                        c.V0 = 0x800f_0000u;
                        c.V0 = r.ReadU32(c.V0 + 0x1928);
                        c.V1 = 0x0001_0000;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0u)
                        {
                            c.A0 = 0x39;
                        }
                        else
                        {
                            c.A0 = 0x39;
                            c.A1 = 0x0;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            r.WriteU32(c.SP + 0x10, 0u);
                            c.RA = 0x8001_4c94;
                            MediEvil_game.func_80066E28(c, m);
                            // The counter is re-read after func_80066E28 instead of reusing k, and
                            // the decremented halfword is stored back at label_150.
                            c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.S1 - 0x22f0)));
                            c.V1 = c.V1 << 1;
                            c.V1 = c.V1 + c.S0;
                            c.V0 = r.ReadU16(c.V1);
                            c.V0 = c.V0 - 0x1;
                            goto label_150;
                        }
                    }
                    c.V1 = 0x8002_0000u;
                    c.S1 = 0x800f_0000u;
                    c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S1 - 0x22f0)));
                    c.S0 = c.V1 - 0x7078;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.V0)));
                    c.V0 = ((int) c.V0) < 0x2 ? 0x1u : 0x0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x800f_0000u;
                        goto label_161;
                    }
                    c.V0 = 0x800f_0000u;
                    c.V0 = r.ReadU32(c.V0 + 0x1928);
                    c.V1 = 0x0002_0000;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        c.A0 = 0x39;
                        goto label_161;
                    }
                    c.A0 = 0x39;
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    r.WriteU32(c.SP + 0x10, 0u);
                    c.RA = 0x8001_4d04;
                    MediEvil_game.func_80066E28(c, m);
                    c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.S1 - 0x22f0)));
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 + c.S0;
                    c.V0 = r.ReadU16(c.V1);
                    c.V0 = c.V0 + 0x1;
                    label_150:
                    r.WriteU16(c.V1, unchecked((ushort) c.V0));
                    c.RA = 0x8001_4d28;
                    func_80014FE0(c, m);
                    label_161:
                    c.V0 = 0x800f_0000u;
                    // Bit 0x100000 calls func_80014F64 and ends at label_169. Otherwise, bit
                    // 0x200000 with zero P+0x160 and zero P+0x174 passes counter k to
                    // func_800710C0.
                    c.V1 = r.ReadU32(c.V0 + 0x1928);
                    c.V0 = 0x0010_0000;
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x20_0000;
                    }
                    else
                    {
                        c.V0 = 0x20_0000;
                        c.RA = 0x8001_4d48;
                        func_80014F64(c, m);
                        c.T0 = 0x8002_0000u;
                        goto label_169;
                    }
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 == 0u)
                    {
                        c.S2 = 0x800f_0000u;
                        goto label_166;
                    }
                    // From here S2 no longer holds the func_80016970 mask; it is reused as the
                    // 0x800F0000 base for reaching P.
                    c.S2 = 0x800f_0000u;
                    c.V1 = r.ReadU32(c.S2 - 0x23e4);
                    c.V0 = r.ReadU32(c.V1 + 0x160);
                    if (c.V0 != 0u)
                    {
                        c.T0 = 0x8002_0000u;
                        goto label_169;
                    }
                    c.T0 = 0x8002_0000u;
                    c.V0 = r.ReadU32(c.V1 + 0x174);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x8002_0000u;
                        goto label_169;
                    }
                    c.V0 = 0x8002_0000u;
                    c.S0 = 0x800f_0000u;
                    c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.S0 - 0x22f0)));
                    c.S1 = c.V0 - 0x7078;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 + c.S1;
                    c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V1)));
                    c.RA = 0x8001_4da4;
                    MediEvil_game.func_800710C0(c, m);
                    c.V1 = 0x1;
                    // When func_800710C0 returns 1, the code calls func_80066E28(0x70), sets bit 2
                    // of P+4 (the bit whose test ends the counter handling above), calls
                    // func_8006FA68(k, 1) and func_8004E7B0(1, 1, 8), and zeroes 0x800EDBD4. Any
                    // other result falls through to func_80066E28 with A0 = 0x6f, because
                    // label_162 replaces the 0x70 loaded here.
                    if (c.V0 != c.V1)
                    {
                        c.A0 = 0x70;
                    }
                    else
                    {
                        c.A0 = 0x70;
                        c.A1 = 0x0;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        r.WriteU32(c.SP + 0x10, 0u);
                        c.RA = 0x8001_4dc4;
                        MediEvil_game.func_80066E28(c, m);
                        c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.S0 - 0x22f0)));
                        c.A0 = r.ReadU32(c.S2 - 0x23e4);
                        c.V1 = c.V1 << 1;
                        c.V0 = r.ReadU32(c.A0 + 0x4);
                        c.V1 = c.V1 + c.S1;
                        c.V0 = c.V0 | 0x4;
                        r.WriteU32(c.A0 + 0x4, c.V0);
                        c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V1)));
                        c.A1 = 0x1;
                        c.RA = 0x8001_4dec;
                        MediEvil_game.func_8006FA68(c, m);
                        c.A0 = 0x1;
                        c.A1 = c.A0;
                        c.A2 = 0x8;
                        c.RA = 0x8001_4dfc;
                        MediEvil_game.func_8004E7B0(c, m);
                        c.V0 = 0x800f_0000u;
                        r.WriteU32(c.V0 - 0x242c, 0u);
                        goto label_166;
                    }
                    r.WriteU32(c.SP + 0x10, 0u);
                    label_162:
                    c.A0 = 0x6f;
                    label_163:
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 0x8001_4e20;
                    MediEvil_game.func_80066E28(c, m);
                    c.T0 = 0x8002_0000u;
                    goto label_169;
                    // label_167 calls func_80014FE0 and then falls into label_166.
                    label_167:
                    c.RA = 0x8001_4e30;
                    func_80014FE0(c, m);
                }
                label_166:
                c.T0 = 0x8002_0000u;
                // H is compared with its last copy at 0x80018F90. When they are equal nothing more
                // is called, so the slot calls below run only on a call where H differs from that
                // copy.
                label_169:
                c.S2 = 0x800f_0000u;
                c.V1 = unchecked((uint) unchecked((short) r.ReadU16(c.T0 - 0x7070)));
                c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S2 - 0x22f0)));
                c.A3 = r.ReadU16(c.S2 - 0x22f0);
                if (c.V1 == c.V0)
                {
                    c.A1 = 0x8;
                }
                else
                {
                    // Stores the new H first, then passes slots 0x15, 0x16 and 0x17 with A1 = 8,
                    // A2 = 1.
                    c.A1 = 0x8;
                    c.A0 = 0x15;
                    c.A2 = 0x1;
                    r.WriteU16(c.T0 - 0x7070, unchecked((ushort) c.A3));
                    c.RA = 0x8001_4e5c;
                    func_80017B24(c, m);
                    c.A0 = 0x16;
                    c.A1 = 0x8;
                    c.A2 = 0x1;
                    c.RA = 0x8001_4e6c;
                    func_80017B24(c, m);
                    c.A0 = 0x17;
                    c.A1 = 0x8;
                    c.A2 = 0x1;
                    c.RA = 0x8001_4e7c;
                    func_80017B24(c, m);
                    c.V0 = 0x8002_0000u;
                    // Only when the word at 0x80018F98 is 1: slot 0x15 + k gets A1 = 3, and the
                    // next two slots in rotation get A1 = 4.
                    c.V1 = r.ReadU32(c.V0 - 0x7068);
                    c.V0 = 0x1;
                    if (c.V1 != c.V0)
                    {
                        c.A1 = 0x3;
                    }
                    else
                    {
                        c.A1 = 0x3;
                        c.S0 = 0x8002_0000u;
                        c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S2 - 0x22f0)));
                        c.S0 = c.S0 - 0x7078;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S0;
                        c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V0)));
                        c.A2 = 0x0;
                        c.A0 = c.A0 + 0x15;
                        c.RA = 0x8001_4eb4;
                        func_80017B24(c, m);
                        c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S2 - 0x22f0)));
                        // Multiplying by 0x55555556, taking HI and subtracting the sign bit gives
                        // (k+1) / 3 truncated toward zero; subtracting three times that leaves
                        // (k+1) % 3. For k = 2: 3 * 0x55555556 = 0x1_0000_0002, so HI = 1 and the
                        // remainder is 0, and slot 0x15 gets A1 = 4 after slot 0x17 got A1 = 3.
                        c.S1 = 0x5555_0000;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S0;
                        c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V0)));
                        c.S1 = c.S1 | 0x5556;
                        c.A0 = c.A0 + 0x1;
                        c.LO = unchecked((uint) ((long) (((int) c.A0)) * ((long) (((int) c.S1))) & 0xffff_ffff));
                        c.HI = unchecked((uint) ((long) ((ulong) ((long) (((int) c.A0) * ((long) (((int) c.S1))))) >> 32)));
                        c.A1 = 0x4;
                        c.A2 = 0x0;
                        c.V1 = unchecked((uint) (((int) c.A0) >> 31));
                        c.T1 = c.HI;
                        c.V1 = unchecked(c.T1 - c.V1);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.A0 - c.V0;
                        c.A0 = c.A0 + 0x15;
                        c.RA = 0x8001_4efc;
                        func_80017B24(c, m);
                        // The same remainder step on k + 2; for k = 2 that is 4 % 3 = 1, so slot
                        // 0x16 gets A1 = 4.
                        c.V0 = unchecked((uint) unchecked((short) r.ReadU16(c.S2 - 0x22f0)));
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.S0;
                        c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V0)));
                        c.A0 = c.A0 + 0x2;
                        c.LO = unchecked((uint) ((long) (((int) c.A0)) * ((long) (((int) c.S1))) & 0xffff_ffff));
                        c.HI = unchecked((uint) ((long) ((ulong) ((long) (((int) c.A0) * ((long) (((int) c.S1))))) >> 32)));
                        c.A1 = 0x4;
                        c.A2 = 0x0;
                        c.V1 = unchecked((uint) (((int) c.A0) >> 31));
                        c.T1 = c.HI;
                        c.V1 = unchecked(c.T1 - c.V1);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.A0 - c.V0;
                        c.A0 = c.A0 + 0x15;
                        c.RA = 0x8001_4f44;
                        func_80017B24(c, m);
                    }
                }
            }
            // Restores RA and S0-S4 from the slots written at entry and releases the 0x30-byte
            // frame; every path, including the Q non-null one, ends here.
            c.RA = r.ReadU32(c.SP + 0x2c);
            c.S4 = r.ReadU32(c.SP + 0x28);
            c.S3 = r.ReadU32(c.SP + 0x24);
            c.S2 = r.ReadU32(c.SP + 0x20);
            c.S1 = r.ReadU32(c.SP + 0x1c);
            c.S0 = r.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x30;
            return;
        }


        /// <summary>
        /// Copies the words at P+0xe8, +0xec, +0xf0 and +0xf8 into P+0x140, +0x144, +0x148 and
        /// +0x168. It also loads P+0x16c from 0x80018EFC and P+0x150 to P+0x158 from three
        /// halfwords at 0x80018EE8, sets P+0x160 and P+0x170 to 0x14, zeroes P+0x164 and P+0x174,
        /// and clears the word at 0x80018F98. It uses no stack and calls nothing; it leaves P+0x160
        /// non-zero, and the P+0x160 branches in func_80014788 require it to be zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>Compiled version of func_80014F64</summary>
        public static void func_80014F64(CpuContext c, IMemory m)
        {
            var r = (PSMemory) m;
            c.V0 = 0x800f_0000u;
            c.V0 = r.ReadU32(c.V0 - 0x23e4);
            c.V1 = r.ReadU32(c.V0 + 0xf8);
            c.A0 = r.ReadU32(c.V0 + 0xec);
            c.A1 = r.ReadU32(c.V0 + 0xf0);
            r.WriteU32(c.V0 + 0x168, c.V1);
            c.V1 = 0x8002_0000u;
            // A2 is read before V1 is reused, since V1 serves first as the 0x80020000 base and
            // then as the P+0xe8 value.
            c.A2 = r.ReadU32(c.V1 - 0x7104);
            c.V1 = r.ReadU32(c.V0 + 0xe8);
            c.A3 = 0x14;
            r.WriteU32(c.V0 + 0x170, c.A3);
            r.WriteU32(c.V0 + 0x174, 0u);
            r.WriteU32(c.V0 + 0x144, c.A0);
            r.WriteU32(c.V0 + 0x148, c.A1);
            r.WriteU32(c.V0 + 0x140, c.V1);
            c.V1 = 0x8002_0000u;
            r.WriteU32(c.V0 + 0x16c, c.A2);
            // Each halfword is sign-extended to a full word, so a stored 0xFFFF lands in P+0x150
            // as 0xFFFFFFFF.
            c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V1 - 0x7118)));
            c.V1 = c.V1 - 0x7118;
            r.WriteU32(c.V0 + 0x150, c.A0);
            c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V1 + 0x2)));
            r.WriteU32(c.V0 + 0x154, c.A0);
            c.A0 = unchecked((uint) unchecked((short) r.ReadU16(c.V1 + 0x4)));
            c.V1 = 0x8002_0000u;
            // With this word at 0, the checks in func_80014788 that need it to equal 1 fail: the H
            // update before the loop and the k-based slot calls after an H change.
            r.WriteU32(c.V1 - 0x7068, 0u);
            r.WriteU32(c.V0 + 0x160, c.A3);
            r.WriteU32(c.V0 + 0x164, 0u);
            r.WriteU32(c.V0 + 0x158, c.A0);
        }

    }
}
