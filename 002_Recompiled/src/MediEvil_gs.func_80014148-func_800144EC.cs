/*
 * Routines that work around a record P, the word stored at 0x1F800000+164. Arguments arrive in the
 * A registers and results leave in V0, and saved registers are spilled to a frame carved below SP
 * and restored before return. func_80014148 shifts three words of P by an offset triple, steps
 * three 12-bit fields and counts down a halfword. func_80014220 uses func_80014328 to test one
 * record and then the nodes of a circular list, reacting to the first hit. The methods after
 * func_80014328 enter its loop at later steps, so they depend on the registers and the 72-byte
 * frame it sets up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
namespace Recompiled
{
    public static partial class MediEvil_gs
    {
        /// <summary>
        /// Adds three signed halfwords at [P+144] to the words at P+36/40/44 and passes the sums to
        /// func_800485EC with A3 = 1. It then wraps three 12-bit fields down by 256, sets a flag
        /// bit and counts down the halfword at P+98, calling func_8004847C(P, 3) once that count is
        /// no longer positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014148(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // S0 and RA are kept at SP+16 and SP+20 because S0 is reused as a base register and RA
            // is overwritten by each call.
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x1F800000;
            c.V1 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 20, c.RA);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.A0 = a.ReadU32(c.V1 + 36);
            c.A2 = a.ReadU32(c.V1 + 44);
            // The offsets are read as signed halfwords, so a stored 0xFFFE adds -2 to the word it
            // pairs with.
            c.A1 = (uint)(short)a.ReadU16((c.V0 + 0));
            c.A3 = (uint)(short)a.ReadU16((c.V0 + 2));
            c.V0 = (uint)(short)a.ReadU16((c.V0 + 4));
            // The offset at +0 pairs with the word at +36, +2 with +40 and +4 with +44, giving A0,
            // A1 and A2 in that order.
            c.A0 = c.A0 + c.A1;
            c.A1 = a.ReadU32(c.V1 + 40);
            c.A2 = c.A2 + c.V0;
            c.A1 = c.A1 + c.A3;
            c.A3 = 0x1;
            c.RA = 0x8001418C;
            MediEvil_game.func_800485EC(c, m);
            // P is read again from memory rather than kept in V1, which the call is free to
            // change.
            c.A1 = a.ReadU32(c.S0 + 164);
            c.A0 = a.ReadU32(c.A1 + 128);
            c.V0 = a.ReadU16(c.A0 + 64);
            c.V0 = c.V0 - 256;
            // Subtracting 256 and keeping the low 12 bits wraps each field within 0..4095. For
            // example, 100 becomes 100-256 = -156, and -156 & 4095 = 3940.
            c.V0 = c.V0 & 4095;
            a.WriteU16((c.A0 + 64), (ushort)c.V0);
            // A0 now points at the first of the three halfwords, so the other two sit at +2 and
            // +4.
            c.A0 = c.A0 + 64;
            c.V0 = a.ReadU16((c.A0 + 2));
            c.V1 = a.ReadU16((c.A0 + 4));
            c.V0 = c.V0 - 256;
            c.V0 = c.V0 & 4095;
            c.V1 = c.V1 - 256;
            c.V1 = c.V1 & 4095;
            a.WriteU16((c.A0 + 2), (ushort)c.V0);
            a.WriteU16((c.A0 + 4), (ushort)c.V1);
            c.A0 = a.ReadU32(c.A1 + 128);
            c.V0 = a.ReadU32(c.A0 + 0);
            c.V1 = 0x20000;
            // Sets bit 17 (0x20000) in the first word of the record at [P+128] and leaves its
            // other bits as they were.
            c.V0 = c.V0 | c.V1;
            a.WriteU32((c.A0 + 0), c.V0);
            c.V0 = a.ReadU16((c.A1 + 98));
            c.V0 = c.V0 - 1;
            a.WriteU16((c.A1 + 98), (ushort)c.V0);
            // Shifting the halfword to the top of the register makes the signed test read its
            // 16-bit sign. A count of 1 drops to 0, and a count of 0 wraps to 0xFFFF (-1); both
            // take the call. A count of 5 becomes 4 and does not.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0)
            {
                c.A0 = c.A1;
            }
            else
            {
                c.A0 = c.A1;
                // Reached only when the count is spent; func_8004847C gets P in A0 and 3 in A1.
                c.A1 = 0x3;
                c.RA = 0x80014210;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Reads R = [[0x800F0000-9412]+1328], that is, through the word at 0x800EDB3C, and tests
        /// it with func_80014328 against S1 = [P+144]. On a hit it calls func_8002EB88(1, 2, 15)
        /// and then func_80066E28(15, 0, R+36, 0) with a zero fifth argument. Otherwise it walks a
        /// circular list and calls func_8004847C(P, 3) for the first node that passes the same
        /// test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014220(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48;
            c.V0 = 0x1F800000;
            a.WriteU32(c.SP + 24, c.S0);
            // S0 holds 0x800F0000 as a base for the negative offsets below; its caller value is
            // saved at SP+24 and restored at loc_128.
            c.S0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V1 = a.ReadU32((c.S0 - 9412));
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 40, c.S4);
            a.WriteU32(c.SP + 36, c.S3);
            a.WriteU32(c.SP + 32, c.S2);
            a.WriteU32(c.SP + 28, c.S1);
            // S1 stays fixed as the second argument of every func_80014328 call in this method.
            c.S1 = a.ReadU32(c.V0 + 144);
            c.A0 = a.ReadU32(c.V1 + 1328);
            c.A1 = c.S1;
            c.RA = 0x8001425C;
            func_80014328(c, m);
            // func_80014328 leaves 1 in V0 on a hit and 0 otherwise, so any value other than 1
            // goes on to the list walk.
            c.V1 = 0x1;
            if (c.V0 != c.V1)
            {
                c.V0 = 0x800F0000;
                // Both branches load 0x800F0000 into V0, which loc_E4 uses as the base for the
                // list head.
                goto loc_E4;
            }
            c.V0 = 0x800F0000;
            c.A0 = c.V1;
            c.A1 = 0x2;
            c.A2 = 0xF;
            c.RA = 0x80014278;
            MediEvil_game.func_8002EB88(c, m);
            c.A0 = 0xF;
            // R is read again after func_8002EB88 rather than kept from before the call.
            c.V0 = a.ReadU32((c.S0 - 9412));
            c.A1 = 0;
            c.A2 = a.ReadU32(c.V0 + 1328);
            c.A3 = c.A1;
            // The fifth argument of func_80066E28 is passed on the stack at SP+16, above the four
            // argument registers.
            a.WriteU32(c.SP + 16, 0);
            c.A2 = c.A2 + 36;
            c.RA = 0x80014298;
            MediEvil_game.func_80066E28(c, m);
            // Once the direct hit is handled, the list is not walked.
            goto loc_128;
        loc_B4:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Reached with V0 = 0x1F800000, so A0 is P. The walk ends after this call, so only the
            // first passing node is acted on.
            c.A0 = a.ReadU32(c.V0 + 164);
            c.A1 = 0x3;
            c.RA = 0x800142AC;
            MediEvil_game.func_8004847C(c, m);
            goto loc_128;
        loc_E4:
            c.S0 = c.V0 - 6012;
            c.S0 = a.ReadU32(c.S0 + 4);
            c.V0 = c.V0 - 6012;
            // When the head links to itself, the list is empty and no node is tested.
            if (c.S0 == c.V0)
            {
                c.S4 = 0x58;
                goto loc_128;
            }
            c.S4 = 0x58;
            c.S3 = 0x1;
            // S2 keeps the head address as the stop marker, and S3 holds 1 for comparing each
            // result.
            c.S2 = c.V0;
        loc_100:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // A node is tested only when the halfword at +4 of the record its +12 word points to
            // equals 0x58; other nodes are passed over.
            c.V0 = a.ReadU32(c.S0 + 12);
            c.V0 = a.ReadU16(c.V0 + 4);
            if (c.V0 != c.S4)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 0x800142F0;
                func_80014328(c, m);
                if (c.V0 == c.S3)
                {
                    c.V0 = 0x1F800000;
                    // V0 is set to 0x1F800000 before the jump so that loc_B4 can read P from it.
                    goto loc_B4;
                }
                c.V0 = 0x1F800000;
            }
            // Follows the link. The loop stops when the link returns to the head, so each node is
            // visited at most once per call.
            c.S0 = a.ReadU32(c.S0 + 4);
            if (c.S0 != c.S2)
            {
                goto loc_100;
            }
        // Common exit: restores RA and S0–S4 and pops the 48-byte frame.
        loc_128:
            c.RA = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// Tests the record S3 = A0 against a target S4 = A1. For each qualifying entry it builds a
        /// triple with func_8003B27C and func_800A4880, adds an offset, and compares the sum of
        /// squared differences from P's words at 36/40/44 with the word at S4+8. The first entry in
        /// range triggers func_800483F8 and, the first time for that target, func_800A4B9C and
        /// func_8003C74C; the method then returns 1. If no entry is in range, it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014328(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 72-byte frame holds saved S0–S5 at SP+40..60 and RA at SP+64, a three-word
            // scratch triple at SP+24..32, and outgoing stack arguments at SP+16 and SP+20. The
            // _gs methods and func_800144EC below rely on this same layout.
            c.SP = c.SP - 72;
            a.WriteU32(c.SP + 52, c.S3);
            c.S3 = c.A0;
            a.WriteU32(c.SP + 64, c.RA);
            a.WriteU32(c.SP + 60, c.S5);
            a.WriteU32(c.SP + 56, c.S4);
            a.WriteU32(c.SP + 48, c.S2);
            a.WriteU32(c.SP + 44, c.S1);
            a.WriteU32(c.SP + 40, c.S0);
            c.V0 = a.ReadU32(c.S3 + 80);
            // When bit 4 (value 16) of the word at S3+80 is set, no entries are tested and the
            // result is 0.
            c.V0 = c.V0 & 16;
            if (c.V0 != 0)
            {
                c.S4 = c.A1;
            }
            else
            {
                c.S4 = c.A1;
                c.V0 = a.ReadU32(c.S3 + 8);
                c.V1 = a.ReadU32(c.S3 + 124);
                // The entry count is the halfword at [S3+8]+70; a count of zero skips the loop and
                // returns 0.
                c.V0 = a.ReadU16(c.V0 + 70);
                c.A1 = a.ReadU32(c.V1 + 4);
                if (c.V0 != 0)
                {
                    // S2 is the entry index and S5 is the constant 1 written later. S1 addresses
                    // the current 96-byte entry, starting 64 bytes into the table at [[S3+124]+4].
                    c.S2 = 0;
                    c.S5 = 0x1;
                    c.S1 = c.A1 + 64;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.S1 + 12);
                        c.V1 = 0x30000;
                        // An entry qualifies only when bits 16–17 of its +12 word are exactly
                        // 0b10. A value of 0x20000 passes; 0x30000 and 0x10000 do not.
                        c.V0 = c.V0 & c.V1;
                        c.V1 = 0x20000;
                        if (c.V0 != c.V1)
                        {
                            c.A0 = c.S3;
                        }
                        else
                        {
                            c.A0 = c.S3;
                            // The index is passed as a 16-bit value.
                            c.A1 = c.S2 & 65535;
                            c.A2 = 0x1;
                            c.RA = 0x800143A4;
                            MediEvil_game.func_8003B27C(c, m);
                            c.S0 = c.V0;
                            c.A0 = c.S0;
                            c.A1 = c.S1;
                            // func_800A4880 fills the scratch triple at SP+24/28/32 for this
                            // entry, and the words at S0+20/24/28 are then added to it component
                            // by component.
                            c.A2 = c.SP + 24;
                            c.RA = 0x800143B8;
                            MediEvil_game.func_800A4880(c, m);
                            c.A2 = 0x1F800000;
                            c.A0 = a.ReadU32(c.SP + 24);
                            c.V0 = a.ReadU32(c.S0 + 20);
                            c.A1 = a.ReadU32(c.SP + 28);
                            c.A0 = c.A0 + c.V0;
                            a.WriteU32(c.SP + 24, c.A0);
                            c.V0 = a.ReadU32(c.S0 + 24);
                            c.V1 = a.ReadU32(c.SP + 32);
                            c.A1 = c.A1 + c.V0;
                            a.WriteU32(c.SP + 28, c.A1);
                            c.V0 = a.ReadU32(c.S0 + 28);
                            c.A2 = a.ReadU32(c.A2 + 164);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.SP + 32, c.V1);
                            c.V0 = a.ReadU32(c.A2 + 36);
                            // Each component minus the matching word of P is squared as a signed
                            // 64-bit product, and only the low 32 bits (LO) are kept. The
                            // differences are also written back into the scratch triple.
                            c.A0 = c.A0 - c.V0;
                            long b = (long)(int)c.A0 * (long)(int)c.A0;
                            c.LO = (uint)(b);
                            c.HI = (uint)(b >> 32);
                            a.WriteU32(c.SP + 24, c.A0);
                            c.V0 = a.ReadU32(c.A2 + 40);
                            c.A3 = c.LO;
                            c.A1 = c.A1 - c.V0;
                            long e = (long)(int)c.A1 * (long)(int)c.A1;
                            c.LO = (uint)(e);
                            c.HI = (uint)(e >> 32);
                            a.WriteU32(c.SP + 28, c.A1);
                            c.V0 = a.ReadU32(c.A2 + 44);
                            c.A0 = c.LO;
                            c.V1 = c.V1 - c.V0;
                            long n = (long)(int)c.V1 * (long)(int)c.V1;
                            c.LO = (uint)(n);
                            c.HI = (uint)(n >> 32);
                            a.WriteU32(c.SP + 32, c.V1);
                            c.V0 = c.A3 + c.A0;
                            c.V1 = a.ReadU32(c.S4 + 8);
                            c.T1 = c.LO;
                            c.V0 = c.V0 + c.T1;
                            // Unsigned test: the entry is a hit when the summed squares are at
                            // most the word at S4+8. For example, differences of 3, 4 and 0 sum to
                            // 9+16+0 = 25, a hit for a limit of 25 and a miss for 24. A difference
                            // of 65536 squares to 2^32, whose low word is 0.
                            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                            if (c.V1 == 0)
                            {
                                c.V0 = a.ReadU8(c.S3 + 52);
                                // Bit 5 (32) of the byte at S3+52 picks the second argument of
                                // func_800483F8: the word at [P+8]+128 when the bit is set,
                                // otherwise 50. The third and fourth arguments and the stack word
                                // at SP+16 are 0 either way.
                                c.V0 = c.V0 & 32;
                                if (c.V0 == 0)
                                {
                                    c.A0 = c.S3;
                                }
                                else
                                {
                                    c.A0 = c.S3;
                                    c.V0 = a.ReadU32(c.A2 + 8);
                                    a.WriteU32(c.SP + 16, 0);
                                    c.A1 = a.ReadU32(c.V0 + 128);
                                    c.A2 = 0;
                                    goto loc_140;
                                }
                                a.WriteU32(c.SP + 16, 0);
                                c.A1 = 0x32;
                                c.A2 = 0;
                            loc_140:
                                c.A3 = c.A2;
                                c.RA = 0x8001448C;
                                MediEvil_game.func_800483F8(c, m);
                                c.V0 = a.ReadU32(c.S4 + 12);
                                // The word at S4+12 acts as a once-only flag. While it is 0, the
                                // target's signed halfwords at S4+0/2/4 are widened into the
                                // scratch triple and passed through func_800A4B9C in place, since
                                // A0 and A1 are both SP+24. They then go to func_8003C74C with
                                // stack words 1 and 0, and the flag is set to 1, so later hits on
                                // the same target skip this block.
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.SP + 24;
                                }
                                else
                                {
                                    c.A0 = c.SP + 24;
                                    c.V0 = (uint)(short)a.ReadU16((c.S4 + 0));
                                    a.WriteU32(c.SP + 24, c.V0);
                                    c.V0 = (uint)(short)a.ReadU16((c.S4 + 2));
                                    a.WriteU32(c.SP + 28, c.V0);
                                    c.V0 = (uint)(short)a.ReadU16((c.S4 + 4));
                                    c.A1 = c.A0;
                                    a.WriteU32(c.SP + 32, c.V0);
                                    c.RA = 0x800144C4;
                                    MediEvil_game.func_800A4B9C(c, m);
                                    a.WriteU32(c.SP + 16, c.S5);
                                    a.WriteU32(c.SP + 20, 0);
                                    c.A1 = a.ReadU32(c.SP + 24);
                                    c.A2 = a.ReadU32(c.SP + 28);
                                    c.A3 = a.ReadU32(c.SP + 32);
                                    c.A0 = c.S3;
                                    c.RA = 0x800144E0;
                                    MediEvil_game.func_8003C74C(c, m);
                                    a.WriteU32(c.S4 + 12, c.S5);
                                }
                                // A hit returns 1 at once, and later entries are not examined.
                                c.V0 = 0x1;
                                goto loc_1F0;
                            }
                        }
                        // The count is read again on every pass, so the loop bound follows any
                        // change the calls make to [S3+8]+70.
                        c.V0 = a.ReadU32(c.S3 + 8);
                        c.S2 = c.S2 + 1;
                        c.V0 = a.ReadU16(c.V0 + 70);
                        c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S1 = c.S1 + 96;
                    }
                    c.S1 = c.S1 + 96;
                }
            }
            // Result 0 when no entry was in range or testing was skipped by the bit-4 flag.
            c.V0 = 0;
        loc_1F0:
            c.RA = a.ReadU32(c.SP + 64);
            c.S5 = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Enters func_80014328's entry loop at the count check and has no prologue of its own. It
        /// expects V0 = [S3+8] and V1 = [S3+124], with S3 as the record and S4 as the target. It
        /// also expects the 72-byte frame with the saved registers already on the stack, and pops
        /// that frame on return. It then runs the same loop and returns 1 or 0 by the same rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_gs(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU16(c.V0 + 70);
            c.A1 = a.ReadU32(c.V1 + 4);
            if (c.V0 != 0)
            {
                // S2 and S1 are reset here, so testing always starts again from the first entry.
                c.S2 = 0;
                c.S5 = 0x1;
                c.S1 = c.A1 + 64;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S1 + 12);
                    c.V1 = 0x30000;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = 0x20000;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = c.S3;
                    }
                    else
                    {
                        c.A0 = c.S3;
                        c.A1 = c.S2 & 65535;
                        c.A2 = 0x1;
                        c.RA = 0x800143A4;
                        MediEvil_game.func_8003B27C(c, m);
                        c.S0 = c.V0;
                        c.A0 = c.S0;
                        c.A1 = c.S1;
                        c.A2 = c.SP + 24;
                        c.RA = 0x800143B8;
                        MediEvil_game.func_800A4880(c, m);
                        c.A2 = 0x1F800000;
                        c.A0 = a.ReadU32(c.SP + 24);
                        c.V0 = a.ReadU32(c.S0 + 20);
                        c.A1 = a.ReadU32(c.SP + 28);
                        c.A0 = c.A0 + c.V0;
                        a.WriteU32(c.SP + 24, c.A0);
                        c.V0 = a.ReadU32(c.S0 + 24);
                        c.V1 = a.ReadU32(c.SP + 32);
                        c.A1 = c.A1 + c.V0;
                        a.WriteU32(c.SP + 28, c.A1);
                        c.V0 = a.ReadU32(c.S0 + 28);
                        c.A2 = a.ReadU32(c.A2 + 164);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU32(c.SP + 32, c.V1);
                        c.V0 = a.ReadU32(c.A2 + 36);
                        c.A0 = c.A0 - c.V0;
                        long b = (long)(int)c.A0 * (long)(int)c.A0;
                        c.LO = (uint)(b);
                        c.HI = (uint)(b >> 32);
                        a.WriteU32(c.SP + 24, c.A0);
                        c.V0 = a.ReadU32(c.A2 + 40);
                        c.A3 = c.LO;
                        c.A1 = c.A1 - c.V0;
                        long e = (long)(int)c.A1 * (long)(int)c.A1;
                        c.LO = (uint)(e);
                        c.HI = (uint)(e >> 32);
                        a.WriteU32(c.SP + 28, c.A1);
                        c.V0 = a.ReadU32(c.A2 + 44);
                        c.A0 = c.LO;
                        c.V1 = c.V1 - c.V0;
                        long n = (long)(int)c.V1 * (long)(int)c.V1;
                        c.LO = (uint)(n);
                        c.HI = (uint)(n >> 32);
                        a.WriteU32(c.SP + 32, c.V1);
                        c.V0 = c.A3 + c.A0;
                        c.V1 = a.ReadU32(c.S4 + 8);
                        c.T1 = c.LO;
                        c.V0 = c.V0 + c.T1;
                        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
                        // This is the same unsigned limit as in func_80014328: a hit when the
                        // summed squares do not exceed the word at S4+8.
                        if (c.V1 == 0)
                        {
                            c.V0 = a.ReadU8(c.S3 + 52);
                            c.V0 = c.V0 & 32;
                            if (c.V0 == 0)
                            {
                                c.A0 = c.S3;
                            }
                            else
                            {
                                c.A0 = c.S3;
                                c.V0 = a.ReadU32(c.A2 + 8);
                                a.WriteU32(c.SP + 16, 0);
                                c.A1 = a.ReadU32(c.V0 + 128);
                                c.A2 = 0;
                                goto loc_140;
                            }
                            a.WriteU32(c.SP + 16, 0);
                            c.A1 = 0x32;
                            c.A2 = 0;
                        loc_140:
                            c.A3 = c.A2;
                            c.RA = 0x8001448C;
                            MediEvil_game.func_800483F8(c, m);
                            c.V0 = a.ReadU32(c.S4 + 12);
                            if (c.V0 != 0)
                            {
                                c.A0 = c.SP + 24;
                            }
                            else
                            {
                                c.A0 = c.SP + 24;
                                c.V0 = (uint)(short)a.ReadU16((c.S4 + 0));
                                a.WriteU32(c.SP + 24, c.V0);
                                c.V0 = (uint)(short)a.ReadU16((c.S4 + 2));
                                a.WriteU32(c.SP + 28, c.V0);
                                c.V0 = (uint)(short)a.ReadU16((c.S4 + 4));
                                c.A1 = c.A0;
                                a.WriteU32(c.SP + 32, c.V0);
                                c.RA = 0x800144C4;
                                MediEvil_game.func_800A4B9C(c, m);
                                a.WriteU32(c.SP + 16, c.S5);
                                a.WriteU32(c.SP + 20, 0);
                                c.A1 = a.ReadU32(c.SP + 24);
                                c.A2 = a.ReadU32(c.SP + 28);
                                c.A3 = a.ReadU32(c.SP + 32);
                                c.A0 = c.S3;
                                c.RA = 0x800144E0;
                                MediEvil_game.func_8003C74C(c, m);
                                a.WriteU32(c.S4 + 12, c.S5);
                            }
                            // On a hit, V0 = 1 and the caller's frame is popped below.
                            c.V0 = 0x1;
                            goto loc_1F0;
                        }
                    }
                    c.V0 = a.ReadU32(c.S3 + 8);
                    c.S2 = c.S2 + 1;
                    c.V0 = a.ReadU16(c.V0 + 70);
                    c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 96;
                }
                c.S1 = c.S1 + 96;
            }
            c.V0 = 0;
        loc_1F0:
            c.RA = a.ReadU32(c.SP + 64);
            c.S5 = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Runs one pass for the entry at S1 with index S2, using S3, S4, S5 and the 72-byte frame
        /// set up by the caller; it has no loop of its own. Entries that do not qualify or are out
        /// of range go to func_800144EC to advance. A hit goes on to func_80014478 (second argument
        /// 50), or, when bit 5 of the byte at S3+52 is set, through Dispatcher.Call to 0x80014468
        /// with A0 = S3 and V0 = [P+8].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014380_gs(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S1 + 12);
            c.V1 = 0x30000;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x20000;
            // A non-qualifying entry leaves A0 = S3 and hands over to the advance step.
            if (c.V0 != c.V1)
            {
                c.A0 = c.S3;
                func_800144EC(c, m);
                return;
            }
            c.A0 = c.S3;
            c.A1 = c.S2 & 65535;
            c.A2 = 0x1;
            c.RA = 0x800143A4;
            MediEvil_game.func_8003B27C(c, m);
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.A2 = c.SP + 24;
            c.RA = 0x800143B8;
            MediEvil_game.func_800A4880(c, m);
            c.A2 = 0x1F800000;
            c.A0 = a.ReadU32(c.SP + 24);
            c.V0 = a.ReadU32(c.S0 + 20);
            c.A1 = a.ReadU32(c.SP + 28);
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.SP + 24, c.A0);
            c.V0 = a.ReadU32(c.S0 + 24);
            c.V1 = a.ReadU32(c.SP + 32);
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.SP + 28, c.A1);
            c.V0 = a.ReadU32(c.S0 + 28);
            c.A2 = a.ReadU32(c.A2 + 164);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 32, c.V1);
            c.V0 = a.ReadU32(c.A2 + 36);
            c.A0 = c.A0 - c.V0;
            long b = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)(b);
            c.HI = (uint)(b >> 32);
            a.WriteU32(c.SP + 24, c.A0);
            c.V0 = a.ReadU32(c.A2 + 40);
            c.A3 = c.LO;
            c.A1 = c.A1 - c.V0;
            long e = (long)(int)c.A1 * (long)(int)c.A1;
            c.LO = (uint)(e);
            c.HI = (uint)(e >> 32);
            a.WriteU32(c.SP + 28, c.A1);
            c.V0 = a.ReadU32(c.A2 + 44);
            c.A0 = c.LO;
            c.V1 = c.V1 - c.V0;
            long n = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)(n);
            c.HI = (uint)(n >> 32);
            a.WriteU32(c.SP + 32, c.V1);
            c.V0 = c.A3 + c.A0;
            c.V1 = a.ReadU32(c.S4 + 8);
            c.T1 = c.LO;
            c.V0 = c.V0 + c.T1;
            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
            // Summed squares above the limit at S4+8: move on to the next entry.
            if (c.V1 != 0)
            {
                func_800144EC(c, m);
                return;
            }
            c.V0 = a.ReadU8(c.S3 + 52);
            c.V0 = c.V0 & 32;
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                func_80014478(c, m);
                return;
            }
            c.A0 = c.S3;
            c.V0 = a.ReadU32(c.A2 + 8);
            Dispatcher.Call(c, m, 0x80014468);
            return;
        }

        /// <summary>
        /// Hit tail for the flag case. The second argument is read from [V0+128], so V0 must hold
        /// [P+8], and A0 must already be S3. It makes the func_800483F8 call and runs the
        /// once-per-target block keyed on S4+12, writing S5 as the flag and stack argument. It then
        /// returns 1 and pops the caller's 72-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_gs(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.SP + 16, 0);
            c.A1 = a.ReadU32(c.V0 + 128);
            c.A2 = 0;
            c.A3 = c.A2;
            c.RA = 0x8001448C;
            MediEvil_game.func_800483F8(c, m);
            // A nonzero word at S4+12 means this target was already handled, so only func_800483F8
            // runs.
            c.V0 = a.ReadU32(c.S4 + 12);
            if (c.V0 != 0)
            {
                c.A0 = c.SP + 24;
            }
            else
            {
                c.A0 = c.SP + 24;
                c.V0 = (uint)(short)a.ReadU16((c.S4 + 0));
                a.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)a.ReadU16((c.S4 + 2));
                a.WriteU32(c.SP + 28, c.V0);
                c.V0 = (uint)(short)a.ReadU16((c.S4 + 4));
                c.A1 = c.A0;
                a.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x800144C4;
                MediEvil_game.func_800A4B9C(c, m);
                a.WriteU32(c.SP + 16, c.S5);
                a.WriteU32(c.SP + 20, 0);
                c.A1 = a.ReadU32(c.SP + 24);
                c.A2 = a.ReadU32(c.SP + 28);
                c.A3 = a.ReadU32(c.SP + 32);
                c.A0 = c.S3;
                c.RA = 0x800144E0;
                MediEvil_game.func_8003C74C(c, m);
                a.WriteU32(c.S4 + 12, c.S5);
            }
            c.V0 = 0x1;
            c.RA = a.ReadU32(c.SP + 64);
            c.S5 = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Hit tail with 50 as the second argument of func_800483F8. It expects A0 = S3, S4 as the
        /// target, S5 holding the value to write (1 in func_80014328's loop) and the caller's
        /// 72-byte frame, which it pops after returning 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014478(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.SP + 16, 0);
            c.A1 = 0x32;
            c.A2 = 0;
            c.A3 = c.A2;
            c.RA = 0x8001448C;
            MediEvil_game.func_800483F8(c, m);
            c.V0 = a.ReadU32(c.S4 + 12);
            if (c.V0 != 0)
            {
                c.A0 = c.SP + 24;
            }
            else
            {
                c.A0 = c.SP + 24;
                c.V0 = (uint)(short)a.ReadU16((c.S4 + 0));
                a.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)a.ReadU16((c.S4 + 2));
                a.WriteU32(c.SP + 28, c.V0);
                c.V0 = (uint)(short)a.ReadU16((c.S4 + 4));
                c.A1 = c.A0;
                a.WriteU32(c.SP + 32, c.V0);
                c.RA = 0x800144C4;
                MediEvil_game.func_800A4B9C(c, m);
                a.WriteU32(c.SP + 16, c.S5);
                a.WriteU32(c.SP + 20, 0);
                c.A1 = a.ReadU32(c.SP + 24);
                c.A2 = a.ReadU32(c.SP + 28);
                c.A3 = a.ReadU32(c.SP + 32);
                c.A0 = c.S3;
                c.RA = 0x800144E0;
                MediEvil_game.func_8003C74C(c, m);
                a.WriteU32(c.S4 + 12, c.S5);
            }
            c.V0 = 0x1;
            c.RA = a.ReadU32(c.SP + 64);
            c.S5 = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Advances the entry loop. It increments S2 and reads the count at [S3+8]+70 again. While
        /// the new index is below the count, it moves S1 to the next 96-byte entry and continues at
        /// 0x80014380 through Dispatcher.Call. Past the last entry it returns 0 and pops the
        /// caller's 72-byte frame. For example, with a count of 3, an index going from 2 to 3 ends
        /// the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800144EC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S3 + 8);
            c.S2 = c.S2 + 1;
            c.V0 = a.ReadU16(c.V0 + 70);
            c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S1 = c.S1 + 96;
                Dispatcher.Call(c, m, 0x80014380);
                return;
            }
            c.S1 = c.S1 + 96;
            // No entry was in range, so the result is 0.
            c.V0 = 0;
            c.RA = a.ReadU32(c.SP + 64);
            c.S5 = a.ReadU32(c.SP + 60);
            c.S4 = a.ReadU32(c.SP + 56);
            c.S3 = a.ReadU32(c.SP + 52);
            c.S2 = a.ReadU32(c.SP + 48);
            c.S1 = a.ReadU32(c.SP + 44);
            c.S0 = a.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
            return;
        }
    }
}
