/*
 * Runs a set of steps on the object whose address is stored at 0x1F8000A4, using its mode byte at
 * +0x5C, its counter halfwords at +0x58 and +0x5A, its flag words at +0x48 to +0x50, and the
 * record that its +0x90 word points to. Most methods reserve a stack frame in the CpuContext, save
 * the S registers and RA they use there, and restore them before returning. func_80012384 fills
 * the record and sets +0x5A to 1. func_80012604_ch then acts on the mode; in mode 2 it stores a
 * handle in the record's first word, which func_800125C4_ch and func_800128BC_ch use later. Mode 4
 * leaves a limit and a zeroed accumulator for func_80012958, and func_80012ABC counts +0x5A down
 * before calling func_80046D74 with 2.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ch
    {
        /// <summary>
        /// Sets up the record. First it runs func_80047FC8 and func_8004BABC with the argument
        /// registers as received. Then it picks a code for func_80046D74, clears the record's first
        /// word, sets the object's +0x5A halfword to 1, and fills record +4, +8, +9 and +0xA from a
        /// type byte. func_80012ABC later counts +0x5A down, and func_80012604_ch reads the four
        /// record fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012384(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Reserves a 0x20-byte frame; S0 to S2 and RA are saved in it and restored at
            // L_80012668, which every exit path reaches.
            c.SP = c.SP - 0x20u;
            a.WriteU32(c.SP + 0x18u, c.S2);
            c.S2 = 0x1F800000u;
            c.V0 = a.ReadU32(c.S2 + 0xA4u);
            a.WriteU32(c.SP + 0x1Cu, c.RA);
            a.WriteU32(c.SP + 0x14u, c.S1);
            a.WriteU32(c.SP + 0x10u, c.S0);
            // S0 points 0x30 bytes into the structure at object+0xC and S1 holds the +0x90 record;
            // both are loaded before the calls so they are still available in saved registers
            // afterwards.
            c.S0 = a.ReadU32(c.V0 + 0xCu);
            c.S1 = a.ReadU32(c.V0 + 0x90u);
            c.S0 = c.S0 + 0x30u;
            c.RA = 0x800123B0u;
            MediEvil_game.func_80047FC8(c, m);
            c.RA = 0x800123B8u;
            MediEvil_game.func_8004BABC(c, m);
            // Code choice is 1 when the halfword at S0+6 is zero. Otherwise it is 3 if bit 0x200
            // of object+0x48 is clear and 1 if it is set; mode 4 of func_80012604_ch sets that
            // bit.
            c.V0 = a.ReadU16(c.S0 + 0x6u);
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.V0 = a.ReadU32(c.S2 + 0xA4u);
                c.V0 = a.ReadU32(c.V0 + 0x48u);
                c.V0 = c.V0 & 0x200u;
                if (c.V0 == 0u)
                {
                    c.A0 = 3u;
                }
            }
            c.A1 = 1u;
            c.RA = 0x800123F0u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0x1F800000u;
            c.V1 = a.ReadU32(c.V0 + 0xA4u);
            // The record's first word is cleared here; mode 2 of func_80012604_ch later stores the
            // handle from func_800580B8 in it.
            a.WriteU32(c.S1, 0u);
            c.A0 = a.ReadU32(c.V1 + 0xCu);
            c.V0 = 1u;
            a.WriteU16(c.V1 + 0x5Au, (ushort)(c.V0));
            // The type byte comes from the structure at object+0xC itself, not from the +0x30
            // offset kept in S0. Type 0 gives +8=3 and +9=8; type 1 gives 5 and 14; types 2 and 3
            // give 7 and 20. Each of these also stores 0xCB at +4 and 0 at +0xA, and any other
            // type leaves the record fields untouched.
            c.V1 = a.ReadU8(c.A0 + 0x6u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0xCBu;
            }
            else
            {
                c.V0 = 0xCBu;
                // This is a signed compare on a zero-extended byte, so the only value below 2 that
                // gets past the first test is 0, which goes to L_80012638.
                c.V0 = (uint)(((int)c.V1 < (int)2u) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0u)
                    {
                        c.V0 = 0xCBu;
                        goto L_80012638;
                    }

                    c.V0 = 0xCBu;
                    goto L_80012668;
                }

                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    // Type 2 enters at L_8001260C, which reloads V0 with 0xCB and falls through
                    // into type 3's path, so both types end with the same values.
                    c.V0 = 3u;
                    goto L_8001260C;
                }

                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xCBu;
                    goto L_80012618;
                }

                // Types 4 and above skip every record write and go straight to the epilogue.
                c.V0 = 0xCBu;
                goto L_80012668;

            L_80012638:
                a.WriteU32(c.S1 + 0x4u, c.V0);
                c.V0 = 3u;
                a.WriteU8(c.S1 + 0x8u, (byte)(c.V0));
                c.V0 = 8u;
                goto L_8001265C;
            }

            // Reached only for type 1, from the very first test.
            a.WriteU32(c.S1 + 0x4u, c.V0);
            c.V0 = 5u;
            a.WriteU8(c.S1 + 0x8u, (byte)(c.V0));
            c.V0 = 0xEu;
            goto L_8001265C;
        L_8001260C:
            c.V0 = 0xCBu;
        L_80012618:
            a.WriteU32(c.S1 + 0x4u, c.V0);
            c.V0 = 7u;
            a.WriteU8(c.S1 + 0x8u, (byte)(c.V0));
            c.V0 = 0x14u;
        // Shared tail: stores the +9 byte chosen by each path and zeroes the +0xA halfword.
        L_8001265C:
            a.WriteU8(c.S1 + 0x9u, (byte)(c.V0));
            a.WriteU16(c.S1 + 0xAu, (ushort)(0u));
        L_80012668:
            c.RA = a.ReadU32(c.SP + 0x1Cu);
            c.S2 = a.ReadU32(c.SP + 0x18u);
            c.S1 = a.ReadU32(c.SP + 0x14u);
            c.S0 = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x20u;
        }

        /// <summary>
        /// Calls func_800482FC with A0 = 0 only when A0 is 1 and the object's signed mode byte at
        /// +0x5C equals 3; otherwise it only builds and drops its 0x18-byte frame. RA is saved in
        /// both branches because the call overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x18u;
            c.V0 = 0x1u;
            if (c.A0 != c.V0)
            {
                a.WriteU32(c.SP + 0x10u, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 0x10u, c.RA);
                c.V0 = 0x1F800000u;
                c.V0 = a.ReadU32(c.V0 + 0xA4u);
                c.V1 = (uint)((sbyte)a.ReadU8(c.V0 + 0x5Cu));
                c.V0 = 0x3u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 0u;
                    c.RA = 0x800124E0u;
                    MediEvil_game.func_800482FC(c, m);
                }
            }

            c.RA = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18u;
        }

        /// <summary>
        /// Dispatches on the structure whose pointer is stored at 0x800EDB28 (0x800F0000 - 0x24D8).
        /// When its first halfword is 1, it follows +4 to a second structure and picks one of three
        /// actions; any other value hands the same pointer to func_80047210 in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124F0_ch(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.A0 = a.ReadU32(c.V0 - 0x24D8u);
            c.SP = c.SP - 0x20u;
            a.WriteU32(c.SP + 0x18u, c.RA);
            c.V1 = a.ReadU16(c.A0 + 0u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.A0 = a.ReadU32(c.A0 + 0x4u);
                c.V0 = a.ReadU32(c.A0 + 0xCu);
                c.V1 = a.ReadU16(c.V0 + 0x4u);
                c.V0 = 0xBu;
                // Kind 0xB, read at +4 of the structure at +0xC of the second structure, runs
                // func_80012ABC's countdown.
                if (c.V1 == c.V0)
                {
                    c.RA = 0x80012538u;
                    func_80012ABC(c, m);
                }
                else
                {
                    // Bit 0x20 of byte +0x34 selects a call to func_80048548 with the byte at
                    // 0x800D8086 and A1 = 1; the goto only skips to the shared epilogue.
                    c.V0 = a.ReadU8(c.A0 + 0x34u);
                    c.V0 = c.V0 & 0x20u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x800E0000u;
                    }
                    else
                    {
                        c.V0 = 0x800E0000u;
                        c.A0 = a.ReadU8(c.V0 - 0x7F7Au);
                        c.A1 = 0x1u;
                        c.RA = 0x80012560u;
                        MediEvil_game.func_80048548(c, m);
                        goto L_80012778;
                    }

                    // Otherwise indexes a table of 6-byte entries at 0x800D8068, using the word at
                    // +0xC of the structure pointed to from 0x800EDB3C. Index*2+index, then *2,
                    // gives index*6, so index 2 reads the byte at 0x800D8074.
                    c.V0 = 0x800F0000u;
                    c.V1 = 0x800E0000u;
                    c.V1 = c.V1 - 0x7F98u;
                    c.V0 = a.ReadU32(c.V0 - 0x24C4u);
                    c.A1 = 0u;
                    c.A0 = a.ReadU32(c.V0 + 0xCu);
                    c.A2 = c.A1;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = a.ReadU8(c.V0 + 0x0u);
                    c.A3 = c.A1;
                    // func_80066E28 receives that byte in A0, zero in A1 to A3, and a fifth
                    // argument of 0 in the stack slot at SP+0x10.
                    a.WriteU32(c.SP + 0x10u, 0u);
                    c.RA = 0x800125A4u;
                    MediEvil_game.func_80066E28(c, m);
                }
            }
            else
            {
                c.RA = 0x800125B4u;
                MediEvil_game.func_80047210(c, m);
            }
            
        L_80012778:
            c.RA = a.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x20u;
        }

        /// <summary>
        /// Passes the record's first word, the handle stored by mode 2 of func_80012604_ch, to
        /// DestroyFragments when it is nonzero; the word itself is left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125C4_ch(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4u);
            c.SP = c.SP - 0x18u;
            a.WriteU32(c.SP + 0x10u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 0x90u);
            c.A0 = a.ReadU32(c.V0 + 0x0u);
            if (c.A0 != 0u)
            {
                c.RA = 0x800125F4u;
                MediEvil_game.DestroyFragments(c, m);
            }

            c.RA = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18u;
        }

        /// <summary>
        /// Moves SP up by 0x18 and continues at address 0x80012604 through Dispatcher.Call, so the
        /// code entered there runs with those 0x18 bytes released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_ch(CpuContext c, IMemory m) { c.SP = c.SP + 0x18u; Dispatcher.Call(c, m, 0x80012604u); }

        /// <summary>
        /// Entry work for the mode held in the signed byte at object+0x5C. Mode 2 builds two
        /// parameter blocks from the record values written by func_80012384, and mode 3 does a
        /// shorter set of steps. Mode 4 stores a limit and resets the accumulator that
        /// func_80012958 uses, and any other mode only saves and restores registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012604_ch(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 0x50-byte frame holds saved registers at +0x38 to +0x4C, parameter blocks at
            // +0x18 and +0x28, and outgoing stack arguments at +0x10 and +0x14.
            c.SP = c.SP - 0x50u;
            a.WriteU32(c.SP + 0x40u, c.S2);
            c.S2 = 0x1F800000u;
            c.V0 = a.ReadU32(c.S2 + 0xA4u);
            c.V1 = 0x3u;
            a.WriteU32(c.SP + 0x4Cu, c.RA);
            a.WriteU32(c.SP + 0x48u, c.S4);
            a.WriteU32(c.SP + 0x44u, c.S3);
            a.WriteU32(c.SP + 0x3Cu, c.S1);
            a.WriteU32(c.SP + 0x38u, c.S0);
            c.S4 = a.ReadU32(c.V0 + 0xCu);
            c.A0 = (uint)((sbyte)a.ReadU8(c.V0 + 0x5Cu));
            c.S1 = a.ReadU32(c.V0 + 0x90u);
            // Mode 3 leaves this block for the code after it, mode 2 goes to L_800127C0, mode 4
            // goes to L_80012858, and every other value goes to the epilogue. S3 is set before the
            // test so that every path has it.
            if (c.A0 == c.V1)
            {
                c.S3 = c.S4 + 0x30u;
            }
            else
            {
                c.S3 = c.S4 + 0x30u;
                c.V0 = (uint)(((int)c.A0 < (int)4u) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x2u;
                }
                else
                {
                    c.V0 = 0x2u;
                    if (c.A0 != c.V0)
                    {
                        goto L_80012914;
                    }

                    goto L_800127C0;
                }

                c.V0 = 0x4u;
                if (c.A0 != c.V0)
                {
                    goto L_80012914;
                }

                goto L_80012858;

            L_800127C0:
                c.A0 = 0u;
                c.RA = 0x80012678u;
                MediEvil_game.func_800482FC(c, m);
                c.A1 = a.ReadU32(c.S2 + 0xA4u);
                c.V0 = a.ReadU32(c.A1 + 0x50u);
                c.V1 = a.ReadU32(c.A1 + 0x4Cu);
                c.V0 = c.V0 | 0x10u;
                c.V1 = c.V1 | 0x8000u;
                a.WriteU32(c.A1 + 0x50u, c.V0);
                a.WriteU32(c.A1 + 0x4Cu, c.V1);
                // Builds a block at SP+0x18 for func_800580B8: +0 halfword from record+0xA, +2
                // byte 0x32, +4 byte from record+8, +5 byte 0x3C, +6 halfword from object+0x28, +8
                // word from record+4, and +0xC the object pointer.
                c.V1 = a.ReadU16(c.S1 + 0xAu);
                c.V0 = 0x32u;
                a.WriteU8(c.SP + 0x1Au, (byte)(c.V0));
                a.WriteU16(c.SP + 0x18u, (ushort)(c.V1));
                c.V1 = a.ReadU8(c.S1 + 0x8u);
                c.V0 = 0x3Cu;
                a.WriteU8(c.SP + 0x1Du, (byte)(c.V0));
                a.WriteU8(c.SP + 0x1Cu, (byte)(c.V1));
                c.V0 = a.ReadU16(c.A1 + 0x28u);
                a.WriteU16(c.SP + 0x1Eu, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.S1 + 0x4u);
                c.A0 = c.SP + 0x18u;
                a.WriteU32(c.SP + 0x24u, c.A1);
                a.WriteU32(c.SP + 0x20u, c.V0);
                c.RA = 0x800126D8u;
                MediEvil_game.func_800580B8(c, m);
                c.A0 = c.SP + 0x28u;
                // The returned handle goes into the record's first word, the value that
                // func_800125C4_ch and func_800128BC_ch later read.
                a.WriteU32(c.S1 + 0x0u, c.V0);
                c.V0 = 0x1u;
                // Second block at SP+0x28: bytes 1, 7, 0, 0, the word 0xFFFFFFFF at +4, and three
                // bytes of 0x30 at +8 to +0xA. func_8002B980 returns a value that is kept in S0
                // for func_80054904 and func_8002BA9C.
                a.WriteU8(c.SP + 0x28u, (byte)(c.V0));
                c.V0 = 0x7u;
                a.WriteU8(c.SP + 0x29u, (byte)(c.V0));
                c.V0 = 0xFFFFFFFFu;
                a.WriteU32(c.SP + 0x2Cu, c.V0);
                c.V0 = 0x30u;
                a.WriteU8(c.SP + 0x2Au, (byte)(0u));
                a.WriteU8(c.SP + 0x2Bu, (byte)(0u));
                a.WriteU8(c.SP + 0x30u, (byte)(c.V0));
                a.WriteU8(c.SP + 0x31u, (byte)(c.V0));
                a.WriteU8(c.SP + 0x32u, (byte)(c.V0));
                c.RA = 0x80012714u;
                MediEvil_game.func_8002B980(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A2 = 0u;
                c.A1 = a.ReadU32(c.S2 + 0xA4u);
                c.V0 = a.ReadU8(c.S1 + 0x9u);
                c.A3 = c.A2;
                // The record's +9 byte is the fifth argument to func_80054904, passed in the stack
                // slot at SP+0x10, with the object in A1 and zero in A2 and A3.
                a.WriteU32(c.SP + 0x10u, c.V0);
                c.RA = 0x80012734u;
                MediEvil_game.func_80054904(c, m);
                c.A0 = c.S0;
                c.RA = 0x8001273Cu;
                MediEvil_game.func_8002BA9C(c, m);
                c.V0 = a.ReadU32(c.S2 + 0xA4u);
                c.V0 = a.ReadU32(c.V0 + 0x8u);
                c.A0 = a.ReadU8(c.V0 + 0x43u);
                c.A1 = 0x1u;
                c.RA = 0x80012758u;
                MediEvil_game.func_80048548(c, m);
                // The halfword at S4+0x30, which is S3+0, gates func_80043434. That call gets it
                // together with the byte at S3+2 and the halfwords at object+0x24, +0x28 and
                // +0x2C; the last goes through the stack slot at SP+0x10, with 0 at SP+0x14.
                c.V0 = a.ReadU16(c.S4 + 0x30u);
                if (c.V0 == 0u)
                {
                    c.A0 = c.V0;
                }
                else
                {
                    c.A0 = c.V0;
                    c.V0 = a.ReadU32(c.S2 + 0xA4u);
                    c.A1 = a.ReadU8(c.S3 + 0x2u);
                    c.A2 = a.ReadU16(c.V0 + 0x24u);
                    c.A3 = a.ReadU16(c.V0 + 0x28u);
                    c.V0 = a.ReadU16(c.V0 + 0x2Cu);
                    a.WriteU32(c.SP + 0x14u, 0u);
                    a.WriteU32(c.SP + 0x10u, c.V0);
                    c.RA = 0x80012788u;
                    MediEvil_game.func_80043434(c, m);
                    // Sets bit 0x40000 in the word at 0x800EE9B8 (0x800EE990 + 0x28); A0 still
                    // holds 0x40000 when func_800434EC is called.
                    c.V1 = 0x800F0000u;
                    c.V1 = c.V1 - 0x1670u;
                    c.V0 = a.ReadU32(c.V1 + 0x28u);
                    c.A0 = 0x40000u;
                    c.V0 = c.V0 | c.A0;
                    a.WriteU32(c.V1 + 0x28u, c.V0);
                    c.RA = 0x800127A4u;
                    MediEvil_game.func_800434EC(c, m);
                }

                // A nonzero halfword at S3+4 is passed to func_8005BB9C, and bits 0x0C00 of the
                // halfword at +0x20 of its result are cleared with mask 0xF3FF; func_80012958 sets
                // the same bits again.
                c.V0 = a.ReadU16(c.S3 + 0x4u);
                if (c.V0 == 0u)
                {
                    goto L_80012914;
                }

                c.A0 = c.V0;
                c.RA = 0x800127BCu;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = c.V0;
                c.V0 = a.ReadU16(c.V1 + 0x20u);
                c.V0 = c.V0 & 0xF3FFu;
                a.WriteU16(c.V1 + 0x20u, (ushort)(c.V0));
                goto L_80012914;
            }

            // Mode 3 path: the same func_800482FC and S3+4 steps as mode 2, then bit 0x10 of
            // object+0x50 is set, with no parameter blocks built.
            c.A0 = 0u;
            c.RA = 0x800127DCu;
            MediEvil_game.func_800482FC(c, m);
            c.V0 = a.ReadU16(c.S3 + 0x4u);
            if (c.V0 != 0u)
            {
                c.A0 = c.V0;
                c.RA = 0x800127F4u;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = c.V0;
                c.V0 = a.ReadU16(c.V1 + 0x20u);
                c.V0 = c.V0 & 0xF3FFu;
                a.WriteU16(c.V1 + 0x20u, (ushort)(c.V0));
            }

            c.V1 = a.ReadU32(c.S2 + 0xA4u);
            c.V0 = a.ReadU32(c.V1 + 0x50u);
            c.V0 = c.V0 | 0x10u;
            a.WriteU32(c.V1 + 0x50u, c.V0);
            goto L_80012914;
        L_80012858:
            c.A0 = 0x1u;
            c.RA = 0x8001282Cu;
            MediEvil_game.func_800482FC(c, m);
            c.V0 = a.ReadU32(c.S2 + 0xA4u);
            c.V1 = a.ReadU16(c.V0 + 0x28u);
            c.A3 = 0x1u;
            a.WriteU16(c.S1 + 0x10u, (ushort)(c.V1));
            c.A0 = a.ReadU32(c.V0 + 0x24u);
            c.V1 = a.ReadU16(c.S3 + 0x6u);
            c.A1 = a.ReadU32(c.V0 + 0x28u);
            c.A2 = a.ReadU32(c.V0 + 0x2Cu);
            c.A1 = c.A1 - c.V1;
            c.RA = 0x80012858u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = a.ReadU32(c.S2 + 0xA4u);
            // Zeroing record+0xC makes the accumulator that func_80012958 grows start from 0. Then
            // bit 0x200 is set at +0x28 of the structure at object+0xC, 0x200 in object+0x48, 0x40
            // in +0x4C and 0x1000 in +0x50.
            a.WriteU32(c.S1 + 0xCu, 0u);
            c.V1 = a.ReadU32(c.A0 + 0xCu);
            c.V0 = a.ReadU32(c.V1 + 0x28u);
            c.V0 = c.V0 | 0x200u;
            a.WriteU32(c.V1 + 0x28u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x48u);
            c.V1 = a.ReadU32(c.A0 + 0x4Cu);
            c.V0 = c.V0 | 0x200u;
            a.WriteU32(c.A0 + 0x48u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x50u);
            c.V1 = c.V1 | 0x40u;
            a.WriteU32(c.A0 + 0x4Cu, c.V1);
            c.V0 = c.V0 | 0x1000u;
            a.WriteU32(c.A0 + 0x50u, c.V0);
        L_80012914:
            c.RA = a.ReadU32(c.SP + 0x4Cu);
            c.S4 = a.ReadU32(c.SP + 0x48u);
            c.S3 = a.ReadU32(c.SP + 0x44u);
            c.S2 = a.ReadU32(c.SP + 0x40u);
            c.S1 = a.ReadU32(c.SP + 0x3Cu);
            c.S0 = a.ReadU32(c.SP + 0x38u);
            c.SP = c.SP + 0x50u;
        }

        /// <summary>
        /// Calls func_80058344 with the record's first word and, when it returns 0, calls
        /// func_8004847C with the object in A0 and A1 = 3. Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128BC_ch(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x18u;
            a.WriteU32(c.SP + 0x10u, c.S0);
            c.S0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.S0 + 0xA4u);
            a.WriteU32(c.SP + 0x14u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 0x90u);
            c.A0 = a.ReadU32(c.V0 + 0x0u);
            c.RA = 0x800128E4u;
            MediEvil_game.func_80058344(c, m);
            if (c.V0 == 0u)
            {
                c.A0 = a.ReadU32(c.S0 + 0xA4u);
                c.A1 = 0x3u;
                c.RA = 0x800128F8u;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x14u);
            c.S0 = a.ReadU32(c.SP + 0x10u);
            c.V0 = 0u;
            c.SP = c.SP + 0x18u;
        }

        /// <summary>
        /// Second entry into the body above. It expects V0 to hold the object pointer, S0 to hold
        /// 0x1F800000, and the frame to be already reserved with RA at SP+0x14 and the old S0 at
        /// SP+0x10, because it restores both and frees 0x18 bytes without saving anything itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_ch(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.V0 + 0x90u);
            c.A0 = a.ReadU32(c.V0 + 0x0u);
            c.RA = 0x800128E4u;
            MediEvil_game.func_80058344(c, m);
            if (c.V0 == 0u)
            {
                c.A0 = a.ReadU32(c.S0 + 0xA4u);
                c.A1 = 0x3u;
                c.RA = 0x800128F8u;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x14u);
            c.S0 = a.ReadU32(c.SP + 0x10u);
            c.V0 = 0u;
            c.SP = c.SP + 0x18u;
        }

        /// <summary>
        /// Reads the halfword at +0x38 of the structure at object+0xC and adds it unscaled to
        /// 0x800EE92C. If the byte at +8 from that address is nonzero, it calls func_80046D74 with
        /// A0 = 4 and A1 = 1; offset 0x10, for example, tests the byte at 0x800EE944. Returns 0 in
        /// V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001290C_ch(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4u);
            c.SP = c.SP - 0x18u;
            a.WriteU32(c.SP + 0x10u, c.RA);
            c.V1 = a.ReadU32(c.V0 + 0xCu);
            c.V0 = 0x800F0000u;
            c.V1 = a.ReadU16(c.V1 + 0x38u);
            c.V0 = c.V0 - 0x16D4u;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1 + 0x8u);
            if (c.V0 == 0u)
            {
                c.A0 = 0x4u;
            }
            else
            {
                c.A0 = 0x4u;
                c.A1 = 0x1u;
                c.RA = 0x80012948u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x10u);
            c.V0 = 0u;
            c.SP = c.SP + 0x18u;
        }

        /// <summary>
        /// Per-call step after mode 4's setup: grows record+0xC and passes a raised object+0x28 to
        /// func_800485EC until the limit in record+0x10 is reached, then runs the finishing steps.
        /// Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012958(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x30u;
            a.WriteU32(c.SP + 0x24u, c.S1);
            c.S1 = 0x1F800000u;
            c.V0 = a.ReadU32(c.S1 + 0xA4u);
            c.V1 = 0x60000u;
            a.WriteU32(c.SP + 0x28u, c.RA);
            a.WriteU32(c.SP + 0x20u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 0x90u);
            // record+0xC increases by 0x68000 on each call, and its top 16 bits, taken with a
            // signed shift, are added to object+0x28 for func_800485EC. Starting from 0, the first
            // call adds 6 and the second adds 13 (0xD0000 >> 16).
            c.V1 = c.V1 | 0x8000u;
            c.A1 = a.ReadU32(c.S0 + 0xCu);
            c.A3 = 0x1u;
            c.A1 = c.A1 + c.V1;
            a.WriteU32(c.S0 + 0xCu, c.A1);
            c.A0 = a.ReadU32(c.V0 + 0x24u);
            c.A2 = a.ReadU32(c.V0 + 0x2Cu);
            c.V0 = a.ReadU32(c.V0 + 0x28u);
            c.A1 = (uint)(((int)c.A1) >> 16);
            c.A1 = c.V0 + c.A1;
            c.RA = 0x800129A4u;
            MediEvil_game.func_800485EC(c, m);
            c.V1 = a.ReadU32(c.S1 + 0xA4u);
            // Signed compare of the re-read object+0x28 with the sign-extended limit; while it is
            // below the limit, nothing more happens on this call.
            c.A1 = (uint)((short)a.ReadU16(c.S0 + 0x10u));
            c.V0 = a.ReadU32(c.V1 + 0x28u);
            c.V0 = (uint)(((int)c.V0 < (int)c.A1) ? 1 : 0);
            if (c.V0 == 0u)
            {
                // At or past the limit, func_800485EC is called again with the limit itself in A1,
                // since A1 still holds the sign-extended halfword.
                c.A0 = a.ReadU32(c.V1 + 0x24u);
                c.A2 = a.ReadU32(c.V1 + 0x2Cu);
                c.A3 = 0x1u;
                c.RA = 0x800129D0u;
                MediEvil_game.func_800485EC(c, m);
                c.V0 = a.ReadU32(c.S1 + 0xA4u);
                c.V0 = a.ReadU32(c.V0 + 0xCu);
                c.V1 = c.V0 + 0x30u;
                // A nonzero halfword at +0x34 of the structure at object+0xC goes to
                // func_8005BB9C, and bits 0x0C00 are set at +0x20 of the result; these are the
                // bits that modes 2 and 3 clear.
                c.V0 = a.ReadU16(c.V1 + 0x4u);
                if (c.V0 != 0u)
                {
                    c.A0 = c.V0;
                    c.RA = 0x800129FCu;
                    MediEvil_game.func_8005BB9C(c, m);
                    c.V1 = a.ReadU16(c.V0 + 0x20u);
                    c.V1 = c.V1 | 0xC00u;
                    a.WriteU16(c.V0 + 0x20u, (ushort)(c.V1));
                }

                c.A0 = 0x1u;
                c.A1 = c.A0;
                c.RA = 0x80012A18u;
                MediEvil_game.func_80046D74(c, m);
                // Block at SP+0x10 for func_8002B980: bytes 6, 0, 0, 0x28, the word 0xFFFFFFFF at
                // +4, and bytes 0x96, 0x96, 0x50 at +8 to +0xA. The result in S0 goes to
                // func_80055054 with object+0x24 in A1, 0x3000 in A2 and 0x14 in A3, then to
                // func_8002BA9C.
                c.A0 = c.SP + 0x10u;
                c.V0 = 0x6u;
                a.WriteU8(c.SP + 0x10u, (byte)(c.V0));
                c.V0 = 0x28u;
                a.WriteU8(c.SP + 0x13u, (byte)(c.V0));
                c.V0 = 0xFFFFFFFFu;
                a.WriteU32(c.SP + 0x14u, c.V0);
                c.V0 = 0x96u;
                a.WriteU8(c.SP + 0x18u, (byte)(c.V0));
                a.WriteU8(c.SP + 0x19u, (byte)(c.V0));
                c.V0 = 0x50u;
                a.WriteU8(c.SP + 0x11u, (byte)(0u));
                a.WriteU8(c.SP + 0x12u, (byte)(0u));
                a.WriteU8(c.SP + 0x1Au, (byte)(c.V0));
                c.RA = 0x80012A54u;
                MediEvil_game.func_8002B980(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A2 = 0x3000u;
                c.A1 = a.ReadU32(c.S1 + 0xA4u);
                c.A3 = 0x14u;
                c.A1 = c.A1 + 0x24u;
                c.RA = 0x80012A70u;
                MediEvil_game.func_80055054(c, m);
                c.A0 = c.S0;
                c.RA = 0x80012A78u;
                MediEvil_game.func_8002BA9C(c, m);
                // Sets 0x40 in object+0x4C, stores object+0x50 with 0x1000 set, then stores it
                // again with bit 0x10 cleared as well.
                c.A0 = a.ReadU32(c.S1 + 0xA4u);
                c.V0 = a.ReadU32(c.A0 + 0x50u);
                c.V1 = a.ReadU32(c.A0 + 0x4Cu);
                c.V0 = c.V0 | 0x1000u;
                c.V1 = c.V1 | 0x40u;
                a.WriteU32(c.A0 + 0x4Cu, c.V1);
                c.V1 = 0xFFFFFFEFu;
                a.WriteU32(c.A0 + 0x50u, c.V0);
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 0x50u, c.V0);
            }

            c.RA = a.ReadU32(c.SP + 0x28u);
            c.S1 = a.ReadU32(c.SP + 0x24u);
            c.S0 = a.ReadU32(c.SP + 0x20u);
            c.V0 = 0u;
            c.SP = c.SP + 0x30u;
        }

        /// <summary>
        /// Countdown on object+0x5A, run only when the signed byte at object+0x5C is 1 and the
        /// signed halfword at +0x58 is 0. It calls func_80048548 with the byte at +0x42 of the
        /// structure at object+8 and A1 = 1, then func_8004B54C with 1, 0x800ED6C0 and 3, and then
        /// decrements +0x5A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012ABC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x20u;
            a.WriteU32(c.SP + 0x14u, c.S1);
            c.S1 = 0x1F800000u;
            c.V1 = a.ReadU32(c.S1 + 0xA4u);
            a.WriteU32(c.SP + 0x18u, c.RA);
            a.WriteU32(c.SP + 0x10u, c.S0);
            c.S0 = (uint)((sbyte)a.ReadU8(c.V1 + 0x5Cu));
            c.V0 = 0x1u;
            if (c.S0 == c.V0)
            {
                c.V0 = (uint)((short)a.ReadU16(c.V1 + 0x58u));
                if (c.V0 == 0u)
                {
                    c.V0 = a.ReadU32(c.V1 + 0x8u);
                    c.A0 = a.ReadU8(c.V0 + 0x42u);
                    c.A1 = 0x1u;
                    c.RA = 0x80012B08u;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 0x1u;
                    c.A1 = 0x800F0000u;
                    c.A1 = c.A1 - 0x2940u;
                    c.A2 = 0x3u;
                    c.RA = 0x80012B1Cu;
                    MediEvil_game.func_8004B54C(c, m);
                    c.V1 = a.ReadU32(c.S1 + 0xA4u);
                    c.V0 = a.ReadU16(c.V1 + 0x5Au);
                    c.V0 = c.V0 - 0x1u;
                    a.WriteU16(c.V1 + 0x5Au, (ushort)(c.V0));
                    // The shift keeps only the 16-bit count for a signed test. From 3 the count
                    // becomes 2, which is positive, so +0x58 is set to 1 (S0) and later calls skip
                    // until +0x58 is 0 again. From the 1 stored by func_80012384 it becomes 0, and
                    // func_80046D74 is called with A0 = 2 and A1 = 1.
                    c.V0 = c.V0 << 16;
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = 0x2u;
                    }
                    else
                    {
                        c.A0 = 0x2u;
                        c.A1 = 0x1u;
                        c.RA = 0x80012B48u;
                        MediEvil_game.func_80046D74(c, m);
                        goto L_80012B18;
                    }

                    a.WriteU16(c.V1 + 0x58u, (ushort)(c.S0));
                }
            }

        L_80012B18:
            c.RA = a.ReadU32(c.SP + 0x18u);
            c.S1 = a.ReadU32(c.SP + 0x14u);
            c.S0 = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x20u;
        }
    }
}
