/*
 * Per-frame handlers that each read the current object through the pointer stored at offset 164 of
 * the fixed base 528482304. Each tests the object's fields and then either hands a small code to
 * MediEvil_game.func_80046D74, always with A1 = 1, or updates records hung off the object at
 * offsets 128, 140 and 144. Arguments travel in A0–A3 with a fifth at SP+16, and every handler
 * leaves 0 in V0. Several handlers measure squared X/Z distance, from the words at +36 and +44, to
 * a second record found through the word at 2148466688 + 4294957884 and then its pointer at +1328.
 * The word at +24 of the +140 record is rewritten with the result of func_8004A62C, func_8004A2E0
 * or func_8004A184, and whether it is zero picks the call used next time.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_cc
    {
        /// <summary>
        /// Picks a code for func_80046D74 from flag bits in the object's word at +104 and its
        /// signed halfword at +98, or otherwise refreshes the +24 word of the +140 record. A
        /// 40-byte frame holds RA, S1 and S0, and S1 keeps the object's +8 pointer for later
        /// argument loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015A64(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
                c.SP = c.SP - 40u;
                a.WriteU32(c.SP + 32u, c.RA);
                a.WriteU32(c.SP + 28u, c.S1);
                a.WriteU32(c.SP + 24u, c.S0);
                // Bit 2048 of this flag word gates the early exit; bit 8192 later chooses code 2
                // over code 1.
                c.A0 = a.ReadU32(c.V1 + 104u);
                c.S1 = a.ReadU32(c.V1 + 8u);
                c.V0 = c.A0 & 2048u;
                if (c.V0 == 0u)
                {
                    goto L1;
                }
                // The halfword is sign-extended, so values of 0x8000 and above count as negative;
                // only a negative value with bit 2048 set takes the early exit.
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
                if ((int)(c.V0) >= 0)
                {
                    c.V0 = c.A0 & 8192u;
                    goto L1;
                }
                // Code 1 when bit 8192 is clear and 2 when it is set; the first assignment in the
                // else branch is overwritten at once.
                c.V0 = c.A0 & 8192u;
                if (c.V0 == 0u)
                {
                    c.A0 = 1u;
                }
                else
                {
                    c.A0 = 1u;
                    c.A0 = 2u;
                }
                // Shared exit for the early codes: interrupts are polled, func_80046D74 receives
                // A0 with A1 = 1, and the method returns 0 without touching the +140 record.
                L0:
                Interrupts.Poll(c, m);
                c.A1 = 1u;
                c.RA = 0x80015ab4;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                goto L3;
                L1:
                c.A0 = 0u;
                // func_80016258 is called with A0 = 0; a result of exactly 1 sends code 4 through
                // the shared exit, and any other result falls through to the rest of the update.
                c.RA = 0x80015ac4;
                func_80016258(c, m);
                c.V1 = 1u;
                if (c.V0 != c.V1)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.A0 = 4u;
                    goto L0;
                }
                // Adding 4294957884 wraps around to subtracting 9412, so this loads the word 9412
                // bytes below 2148466688; its +1328 word is the second record, whose signed byte
                // at +54 is tested next.
                c.V0 = a.ReadU32(c.V0 + 4294957884u);
                c.V0 = a.ReadU32(c.V0 + 1328u);
                c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54u);
                // A negative byte triggers a func_80046D74 call with code 1 or 2, again chosen by
                // bit 8192 of +104, but unlike the early exit, execution then continues to the
                // record update.
                if ((int)(c.V0) >= 0)
                {
                    c.S0 = 528482304u;
                }
                else
                {
                    c.S0 = 528482304u;
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 104u);
                    c.V0 = c.V0 & 8192u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = 1u;
                    }
                    else
                    {
                        c.A0 = 1u;
                        c.A0 = 2u;
                    }
                    c.A1 = 1u;
                    c.RA = 0x80015b24;
                    MediEvil_game.func_80046D74(c, m);
                    c.S0 = 528482304u;
                }
                // A zero word at +24 of the +140 record selects func_8004A62C; a nonzero word
                // selects func_8004A2E0.
                c.V0 = a.ReadU32(c.S0 + 164u);
                c.A3 = a.ReadU32(c.V0 + 140u);
                c.V0 = a.ReadU32(c.A3 + 24u);
                if (c.V0 != 0u)
                {
                    c.A0 = 2148401152u;
                }
                else
                {
                    c.A0 = 2148401152u;
                    // func_8004A62C gets the byte at +91 of the +8 pointer, the record's signed
                    // halfword at +78 and the address of the record's +28 field.
                    c.A0 = a.ReadU8(c.S1 + 91u);
                    c.A1 = (uint)(short)a.ReadU16(c.A3 + 78u);
                    c.A2 = c.A3 + 28u;
                    c.RA = 0x80015b58;
                    MediEvil_game.func_8004A62C(c, m);
                    goto L2;
                }
                // func_8004A2E0 gets A0 = 2148401152 + 4144, A1 = the word at +112 of the +8
                // pointer, A2 = 0, A3 = the record's +28 address, and 1025 as the fifth argument
                // stored at SP+16 inside this frame.
                c.A0 = c.A0 + 4144u;
                c.A2 = 0u;
                c.V0 = 1025u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A1 = a.ReadU32(c.S1 + 112u);
                c.A3 = c.A3 + 28u;
                c.RA = 0x80015b7c;
                MediEvil_game.func_8004A2E0(c, m);
                // Whichever call ran, its V0 replaces the +24 word, so a zero result makes the
                // next pass use func_8004A62C and a nonzero one func_8004A2E0.
                L2:
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                a.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = 0u;
                L3:
                c.RA = a.ReadU32(c.SP + 32u);
                c.S1 = a.ReadU32(c.SP + 28u);
                c.S0 = a.ReadU32(c.SP + 24u);
                c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Counts down the +112 halfword of the +144 record and ends with code 22 once it goes
        /// negative. Otherwise it measures squared distance to the second record and may end with
        /// code 13. It then copies that record's position into the +140 record and refreshes its
        /// +24 word as func_80015A64 does. The 56-byte frame holds RA, S2, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015BA8(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.T0 = a.ReadU32(c.V0 + 164u);
                c.SP = c.SP - 56u;
                a.WriteU32(c.SP + 52u, c.RA);
                a.WriteU32(c.SP + 48u, c.S2);
                a.WriteU32(c.SP + 44u, c.S1);
                a.WriteU32(c.SP + 40u, c.S0);
                c.V1 = a.ReadU32(c.T0 + 144u);
                c.V0 = a.ReadU16(c.V1 + 112u);
                c.S2 = a.ReadU32(c.T0 + 8u);
                // The decrement is written back as 16 bits, and shifting left by 16 moves bit 15
                // into the sign. A counter of 0 becomes 0xFFFF and takes the code-22 path, while a
                // counter of 1 becomes 0 and continues.
                c.V0 = c.V0 - 1u;
                a.WriteU16(c.V1 + 112u, (ushort) c.V0);
                c.V0 = c.V0 << 16;
                if ((int)(c.V0) >= 0)
                {
                    c.V0 = 2148466688u;
                    goto L1;
                }
                c.V0 = 2148466688u;
                c.A0 = 22u;
                L0:
                Interrupts.Poll(c, m);
                c.A1 = 1u;
                c.RA = 0x80015bf4;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                goto L4;
                L1:
                c.V0 = a.ReadU32(c.V0 + 4294957884u);
                c.S1 = a.ReadU32(c.V0 + 1328u);
                c.V1 = a.ReadU32(c.T0 + 36u);
                c.V0 = a.ReadU32(c.S1 + 36u);
                // Only the low 32 bits of each square (LO) are used; dx² goes to T1, and S0
                // becomes dx² + dz² as an unsigned sum.
                c.V0 = c.V0 - c.V1;
                long r0 = ((long)(int)c.V0) * ((int)c.V0);
                c.LO = (uint)(r0 >> 0);
                c.HI = (uint)(r0 >> 32); 
                c.V0 = a.ReadU32(c.S1 + 44u);
                c.V1 = a.ReadU32(c.T0 + 44u);
                c.T1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long r1 = ((long)(int)c.V0) * ((int)c.V0);
                c.LO = (uint)(r1 >> 0);
                c.HI = (uint)(r1 >> 32); 
                // func_80049D68 gets A0 = 2, A1 = a buffer at SP+32, A2 = A3 = 0 and the object's
                // +36 address as the fifth argument; only bit 32 of the buffer's first word is
                // read back.
                c.A0 = 2u;
                c.A1 = c.SP + 32u;
                c.A2 = 0u;
                c.A3 = c.A2;
                c.V0 = c.T0 + 36u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.V1 = c.LO;
                c.S0 = c.T1 + c.V1;
                c.RA = 0x80015c58;
                MediEvil_game.func_80049D68(c, m);
                // 196608 | 53391 = 249999, so the far branch is taken when the squared distance is
                // at least 250000 = 500². Example: dx = 300 and dz = 400 give 90000 + 160000 =
                // 250000, which counts as far.
                c.V0 = 196608u;
                c.V0 = c.V0 | 53391u;
                c.V0 = (uint)((c.V0 < c.S0) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.S0 = 528482304u;
                }
                else
                {
                    c.S0 = 528482304u;
                    // When far, a set bit 32 lets the update continue; a clear bit 32 sends code
                    // 13 through the shared exit.
                    c.V0 = a.ReadU32(c.SP + 32u);
                    c.V0 = c.V0 & 32u;
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S1 + 36u;
                        goto L2;
                    }
                    c.A0 = c.S1 + 36u;
                    c.A0 = 13u;
                    goto L0;
                }
                // The near case, with a sum of at most 249999, skips the buffer test entirely.
                c.A0 = c.S1 + 36u;
                L2:
                c.A1 = a.ReadU32(c.S0 + 164u);
                // The second record's words at +36, +40 and +44 are copied into +8, +12 and +16 of
                // the object's +140 record, with the record pointer reread for each store.
                c.V0 = a.ReadU32(c.S1 + 36u);
                c.V1 = a.ReadU32(c.A1 + 140u);
                c.A2 = c.SP + 24u;
                a.WriteU32(c.V1 + 8u, c.V0);
                c.V1 = a.ReadU32(c.A1 + 140u);
                c.V0 = a.ReadU32(c.S1 + 40u);
                c.A3 = 0u;
                a.WriteU32(c.V1 + 12u, c.V0);
                c.V1 = a.ReadU32(c.A1 + 140u);
                c.V0 = a.ReadU32(c.S1 + 44u);
                // func_8003B088 gets A0 = the second record's +36 address, A1 = the object's +36
                // address, A2 = a buffer at SP+24 and A3 = 0. The halfword it leaves at SP+26
                // becomes the record's +78 value, which the func_8004A62C branch below passes on.
                c.A1 = c.A1 + 36u;
                a.WriteU32(c.V1 + 16u, c.V0);
                c.RA = 0x80015cc4;
                MediEvil_game.func_8003B088(c, m);
                c.A0 = a.ReadU32(c.S0 + 164u);
                c.V0 = a.ReadU16(c.SP + 26u);
                c.V1 = a.ReadU32(c.A0 + 140u);
                a.WriteU16(c.V1 + 78u, (ushort) c.V0);
                c.A3 = a.ReadU32(c.A0 + 140u);
                // Same zero/nonzero +24 choice as in func_80015A64, using the +8 pointer kept in
                // S2; the chosen call's V0 becomes the new +24 word.
                c.V0 = a.ReadU32(c.A3 + 24u);
                if (c.V0 != 0u)
                {
                    c.A0 = 2148401152u;
                }
                else
                {
                    c.A0 = 2148401152u;
                    c.A0 = a.ReadU8(c.S2 + 91u);
                    c.A1 = (uint)(short)a.ReadU16(c.A3 + 78u);
                    c.A2 = c.A3 + 28u;
                    c.RA = 0x80015d00;
                    MediEvil_game.func_8004A62C(c, m);
                    goto L3;
                }
                c.A0 = c.A0 + 4144u;
                c.A2 = 0u;
                c.V0 = 1025u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A1 = a.ReadU32(c.S2 + 112u);
                c.A3 = c.A3 + 28u;
                c.RA = 0x80015d24;
                MediEvil_game.func_8004A2E0(c, m);
                L3:
                c.V1 = a.ReadU32(c.S0 + 164u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                a.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = 0u;
                L4:
                c.RA = a.ReadU32(c.SP + 52u);
                c.S2 = a.ReadU32(c.SP + 48u);
                c.S1 = a.ReadU32(c.SP + 44u);
                c.S0 = a.ReadU32(c.SP + 40u);
                c.SP = c.SP + 56u;
        }
        
        /// <summary>
        /// Uses the same counter and distance test as func_80015BA8 but reacts differently. Counter
        /// underflow passes code 22 and returns at once, with no interrupt poll. A squared distance
        /// of at most 249999 passes code 14 and continues. On every non-underflow pass, a
        /// func_8003B088 result is stored into the +128 record and bit 131072 is set in that
        /// record's first word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015D54(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
                c.SP = c.SP - 40u;
                a.WriteU32(c.SP + 28u, c.S1);
                c.S1 = 528482304u;
                c.A0 = a.ReadU32(c.S1 + 164u);
                a.WriteU32(c.SP + 32u, c.RA);
                a.WriteU32(c.SP + 24u, c.S0);
                c.V1 = a.ReadU32(c.A0 + 144u);
                c.V0 = a.ReadU16(c.V1 + 112u);
                c.V0 = c.V0 - 1u;
                a.WriteU16(c.V1 + 112u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if ((int)(c.V0) >= 0)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.A0 = 22u;
                    c.A1 = 1u;
                    c.RA = 0x80015d9c;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0u;
                    goto L0;
                }
                c.V0 = a.ReadU32(c.V0 + 4294957884u);
                c.S0 = a.ReadU32(c.V0 + 1328u);
                // dx and dz are taken as the second record (S0) minus the object (A0); A0 still
                // holds the object pointer read at the start.
                c.V1 = a.ReadU32(c.A0 + 36u);
                c.V0 = a.ReadU32(c.S0 + 36u);
                c.V0 = c.V0 - c.V1;
                long r0 = ((long)(int)c.V0) * ((int)c.V0);
                c.LO = (uint)(r0 >> 0);
                c.HI = (uint)(r0 >> 32); 
                c.V0 = a.ReadU32(c.S0 + 44u);
                c.V1 = a.ReadU32(c.A0 + 44u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long r1 = ((long)(int)c.V0) * ((int)c.V0);
                c.LO = (uint)(r1 >> 0);
                c.HI = (uint)(r1 >> 32); 
                // The threshold is 249999 as in func_80015BA8, but here it is the near case that
                // calls func_80046D74.
                c.V0 = 196608u;
                c.V0 = c.V0 | 53391u;
                c.V1 = c.LO;
                c.V1 = c.A1 + c.V1;
                c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.S0 + 36u;
                }
                else
                {
                    c.A1 = c.S0 + 36u;
                    c.A0 = 14u;
                    c.A1 = 1u;
                    c.RA = 0x80015e04;
                    MediEvil_game.func_80046D74(c, m);
                    // A1 is set again after the call because it was loaded with 1 as an argument.
                    c.A1 = c.S0 + 36u;
                }
                // The arguments are swapped relative to func_80015BA8: A0 is the object's +36
                // address and A1 the second record's. The result buffer is at SP+16, and its
                // halfword at SP+18 is kept.
                c.A2 = c.SP + 16u;
                c.A0 = a.ReadU32(c.S1 + 164u);
                c.A3 = 0u;
                c.A0 = c.A0 + 36u;
                c.RA = 0x80015e1c;
                MediEvil_game.func_8003B088(c, m);
                // The object is reread from the base after the call, and the kept halfword goes to
                // +66 of the +128 record.
                c.A0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU16(c.SP + 18u);
                c.V1 = a.ReadU32(c.A0 + 128u);
                a.WriteU16(c.V1 + 66u, (ushort)c.V0);
                // Bit 131072 is ORed into the record's first word; func_80015E5C tests bit 65536
                // of this same word, and func_80015EC0 also sets 131072 here.
                c.A1 = a.ReadU32(c.A0 + 128u);
                c.V0 = 0u;
                c.V1 = a.ReadU32(c.A1 + 0u);
                c.A0 = 131072u;
                c.V1 = c.V1 | c.A0;
                a.WriteU32(c.A1 + 0u, c.V1);
                L0:
				c.RA = a.ReadU32(c.SP + 32u);
				c.S1 = a.ReadU32(c.SP + 28u);
				c.S0 = a.ReadU32(c.SP + 24u);
                c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Clears bits 2048 and 16 of the object's +80 word and passes code 4, but only when bit
        /// 65536 of the +128 record's first word and bit 1048576 of +80 are both clear. Otherwise
        /// it just returns 0. The 24-byte frame holds RA only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015E5C(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
                c.SP = c.SP - 24u;
                a.WriteU32(c.SP + 16u, c.RA);
                c.V0 = a.ReadU32(c.A0 + 128u);
                c.V0 = a.ReadU32(c.V0 + 0u);
                c.V1 = 65536u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u)
                {
                    c.V0 = 1048576u;
                }
                else
                {
                    c.V0 = 1048576u;
                    c.V1 = a.ReadU32(c.A0 + 80u);
                    c.V0 = c.V1 & c.V0;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4294965231u;
                    }
                    else
                    {
                        // 4294965231 is the complement of 2064, so the AND clears exactly bits
                        // 2048 and 16 (2048 + 16 = 2064) and keeps all others.
                        c.V0 = 4294965231u;
                        c.V0 = c.V1 & c.V0;
                        a.WriteU32(c.A0 + 80u, c.V0);
                        c.A0 = 4u;
                        c.A1 = 1u;
                        c.RA = 0x80015eb0;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
                c.RA = a.ReadU32(c.SP + 16u);
                c.V0 = 0u;
                c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Acts only when the object's words at +36, +40 and +44 equal the sign-extended halfwords
        /// at +120, +122 and +124 of its +128 record. func_8003BC2C then turns the record's +66
        /// value, the +140 record's +78 value and 256 into a new +66 value. Code 15 is passed once
        /// the two values match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015EC0(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
                c.SP = c.SP - 32u;
                a.WriteU32(c.SP + 20u, c.S1);
                c.S1 = 528482304u;
                c.A0 = a.ReadU32(c.S1 + 164u);
                a.WriteU32(c.SP + 24u, c.RA);
                a.WriteU32(c.SP + 16u, c.S0);
                c.S0 = a.ReadU32(c.A0 + 128u);
                c.V0 = a.ReadU32(c.A0 + 36u);
                // A full word is compared with a sign-extended halfword, so a halfword of 0xFFFF
                // matches only a word of 4294967295, not 65535.
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 120u);
                if (c.V0 == c.V1)
                {
                    c.V1 = (uint)(short)a.ReadU16(c.S0 + 122u);
                    c.V0 = a.ReadU32(c.A0 + 40u);
                    if (c.V0 == c.V1)
                    {
                        c.V1 = (uint)(short)a.ReadU16(c.S0 + 124u);
                        c.V0 = a.ReadU32(c.A0 + 44u);
                        if (c.V0 == c.V1)
                        {
                            c.V0 = a.ReadU32(c.A0 + 140u);
                            c.A0 = (uint)(short)a.ReadU16(c.S0 + 66u);
                            c.A1 = (uint)(short)a.ReadU16(c.V0 + 78u);
                            c.A2 = 256u;
                            c.RA = 0x80015f2c;
                            MediEvil_game.func_8003BC2C(c, m);
                            // Only the low 16 bits of the call's result are stored, and bit 131072
                            // is then set in the record's first word whether or not the values
                            // match.
                            c.V1 = 131072u;
                            a.WriteU16(c.S0 + 66u, (ushort)c.V0);
                            c.V0 = a.ReadU32(c.S0 + 0u);
                            c.A0 = a.ReadU32(c.S1 + 164u);
                            c.V0 = c.V0 | c.V1;
                            a.WriteU32(c.S0 + 0u, c.V0);
                            c.V0 = a.ReadU32(c.A0 + 140u);
                            c.V1 = (uint)(short)a.ReadU16(c.S0 + 66u);
                            c.V0 = (uint)(short)a.ReadU16(c.V0 + 78u);
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 15u;
                            }
                            else
                            {
                                c.A0 = 15u;
                                c.A1 = 1u;
                                c.RA = 0x80015f64;
                                MediEvil_game.func_80046D74(c, m);
                            }
                        }
                    }
                }
                c.RA = a.ReadU32(c.SP + 24u);
                c.S1 = a.ReadU32(c.SP + 20u);
                c.S0 = a.ReadU32(c.SP + 16u);
                c.V0 = 0u;
                c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Reads the word at +48 of the object's +12 pointer as a byte offset into a table at
        /// 2148466688 − 5844, and passes code 20 when the byte at +8 of that entry is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015F7C(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
                c.SP = c.SP - 24u;
                a.WriteU32(c.SP + 16u, c.RA);
                c.V1 = a.ReadU32(c.V0 + 12u);
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.V1 + 48u);
                // The offset is added unscaled, so a +48 word of 12 reads the byte at 2148466688 −
                // 5844 + 12 + 8.
                c.V0 = c.V0 - 5844u;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU8(c.V1 + 8u);
                if (c.V0 == 0u)
                {
                    c.A0 = 20u;
                }
                else
                {
                    c.A0 = 20u;
                    c.A1 = 1u;
                    c.RA = 0x80015fb8;
                    MediEvil_game.func_80046D74(c, m);
                }
                c.RA = a.ReadU32(c.SP + 16u);
                c.V0 = 0u;
                c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// With the signed +98 halfword positive, it sets bits 1 and 1024 (together 1025) in the
        /// +128 record's first word and returns. With the halfword zero or negative, it clears bits
        /// in +80 and +84, sets bits in the byte at +52 and passes code 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015FC8_cc(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
                c.SP = c.SP - 24u;
                a.WriteU32(c.SP + 16u, c.RA);
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u);
                if ((int)(c.V0) <= 0)
                {
                    c.A0 = 4294901760u;
                }
                else
                {
                    c.A0 = 4294901760u;
                    c.V1 = a.ReadU32(c.A1 + 128u);
                    c.V0 = a.ReadU32(c.V1 + 0u);
                    c.V0 = c.V0 | 1025u;
                    a.WriteU32(c.V1 + 0u, c.V0);
                    goto L0;
                }
                // 4294901760 | 32767 = 4294934527, a mask that clears only bit 32768 of the +84
                // word.
                c.A0 = c.A0 | 32767u;
                c.V0 = a.ReadU32(c.A1 + 80u);
                // This is the same mask as in func_80015E5C, clearing bits 2048 and 16 of +80.
                c.V1 = 4294965231u;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A1 + 80u, c.V0);
                c.V0 = a.ReadU32(c.A1 + 84u);
                c.V1 = a.ReadU8(c.A1 + 52u);
                c.V0 = c.V0 & c.A0;
                // ORing 12 sets bits 4 and 8 of the byte at +52; all stores go through A1 before
                // it is overwritten with the argument 1.
                c.V1 = c.V1 | 12u;
                c.A0 = 2u;
                a.WriteU32(c.A1 + 84u, c.V0);
                a.WriteU8(c.A1 + 52u, (byte)c.V1);
                c.A1 = 1u;
                c.RA = 0x8001603c;
                MediEvil_game.func_80046D74(c, m);
                L0:
                c.RA = a.ReadU32(c.SP + 16u);
                c.V0 = 0u;
                c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Counts the +114 halfword of the +144 record down toward zero without going below it. On
        /// a pass where the stored value is 0, it calls func_80016488. If that returns 1 and the
        /// object lies within the wider radius of the second record, code 20 is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001604C(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V1 + 4294957884u);
                c.SP = c.SP - 24u;
                a.WriteU32(c.SP + 20u, c.RA);
                a.WriteU32(c.SP + 16u, c.S0);
                c.A0 = a.ReadU32(c.V0 + 144u);
                c.S0 = a.ReadU32(c.V1 + 1328u);
                // The signed value minus one decides what is stored: 5 stores 4, 1 stores 0, and 0
                // or any halfword of 0x8000 and up (which sign-extends negative) stores 0. The
                // counter therefore stays at zero, and the check below repeats on every later
                // pass.
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 114u);
                c.V1 = a.ReadU16(c.A0 + 114u);
                c.V0 = c.V0 - 1u;
                if ((int)(c.V0) >= 0)
                {
                    c.V0 = c.V1 - 1u;
                }
                else
                {
                    c.V0 = c.V1 - 1u;
                    c.V0 = 0u;
                }
                a.WriteU16(c.A0 + 114u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                // A0 still holds the +144 record pointer loaded above and serves as
                // func_80016488's argument.
                if (c.V0 == 0u)
                {
                    c.RA = 0x800160a0;
                    func_80016488(c, m);
                    c.V1 = 1u;
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 528482304u;
                    }
                    else
                    {
                        c.V0 = 528482304u;
                        c.A0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.S0 + 36u);
                        c.V1 = a.ReadU32(c.A0 + 36u);
                        c.V0 = c.V0 - c.V1;
                        long r0 = ((long)(int)c.V0) * ((int)c.V0);
                        c.LO = (uint)(r0 >> 0);
                        c.HI = (uint)(r0 >> 32); 
                        c.V0 = a.ReadU32(c.S0 + 44u);
                        c.V1 = a.ReadU32(c.A0 + 44u);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long r1 = ((long)(int)c.V0) * ((int)c.V0);
                        c.LO = (uint)(r1 >> 0);
                        c.HI = (uint)(r1 >> 32); 
                        // 2228224 | 21775 = 2249999, so code 20 is passed only when dx² + dz² ≤
                        // 2249999, that is, below 1500² = 2250000. Example: dx = 900 and dz = 1200
                        // give 810000 + 1440000 = 2250000, which is just outside.
                        c.V0 = 2228224u;
                        c.V0 = c.V0 | 21775u;
                        c.V1 = c.LO;
                        c.V1 = c.A1 + c.V1;
                        c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.A0 = 20u;
                        }
                        else
                        {
                            c.A0 = 20u;
                            c.A1 = 1u;
                            c.RA = 0x80016100;
                            MediEvil_game.func_80046D74(c, m);
                        }
                    }
                }
                c.RA = a.ReadU32(c.SP + 20u);
                c.S0 = a.ReadU32(c.SP + 16u);
                c.V0 = 0u;
                c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Only sets V0 to 0 and adds 24 to SP, without reloading RA or any saved register, so the
        /// stack balances only when it is entered with a 24-byte frame already in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016108_cc(CpuContext c, IMemory m) 
        {
                c.V0 = 0u;
                c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Refreshes the +24 word of the +140 record, passing 10000 as an argument. A nonzero +24
        /// word uses func_8004A2E0, and a zero word tries func_8004A184. If that also returns zero,
        /// the method resets the +144 record, loads its +114 counter with 150 and passes code 21.
        /// The 40-byte frame saves RA, S2, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016114(CpuContext c, IMemory m) 
        {
            PSMemory a = (PSMemory)m;
                c.SP = c.SP - 40u;
                a.WriteU32(c.SP + 28u, c.S1);
                c.S1 = 528482304u;
                c.V0 = a.ReadU32(c.S1 + 164u);
                a.WriteU32(c.SP + 36u, c.RA);
                a.WriteU32(c.SP + 32u, c.S2);
                a.WriteU32(c.SP + 24u, c.S0);
                c.A3 = a.ReadU32(c.V0 + 140u);
                c.S0 = a.ReadU32(c.V0 + 144u);
                c.A1 = a.ReadU32(c.V0 + 8u);
                c.V1 = a.ReadU32(c.A3 + 24u);
                if (c.V1 != 0u)
                {
                    c.A0 = c.A3 + 8u;
                }
                else
                {
                    c.A0 = c.A3 + 8u;
                    // func_8004A184 gets the record's +8 address, the word at +104 of the object's
                    // +8 pointer, 10000 and the record's +28 address.
                    c.A2 = 10000u;
                    c.A1 = a.ReadU32(c.A1 + 104u);
                    c.A3 = c.A3 + 28u;
                    c.RA = 0x8001615c;
                    MediEvil_game.func_8004A184(c, m);
                    c.V1 = a.ReadU32(c.S1 + 164u);
                    c.V1 = a.ReadU32(c.V1 + 140u);
                    // The result is stored in both branches; a nonzero result returns 0 through
                    // L0, and zero goes on to the reset.
                    if (c.V0 != 0u)
                    {
                        a.WriteU32(c.V1 + 24u, c.V0);
                        goto L0;
                    }
                    else
                    {
                        a.WriteU32(c.V1 + 24u, c.V0);
                    }
                    // A first word of 18 skips the block below, and that block itself stores 18
                    // there, so it runs only once until something else changes the word.
                    c.V0 = a.ReadU32(c.S0 + 0u);
                    c.S2 = 18u;
                    if (c.V0 == c.S2)
                    {
                        c.V0 = 150u;
                    }
                    else
                    {
                        c.V0 = 150u;
                        // func_800A8EB4 gets the +4 word of the +144 record, which is then
                        // cleared.
                        c.A0 = a.ReadU32(c.S0 + 4u);
                        c.RA = 0x8001618c;
                        MediEvil_game.func_800A8EB4(c, m);
                        c.A1 = 2148466688u;
                        c.V1 = 2148401152u;
                        c.A0 = a.ReadU32(c.S0 + 0u);
                        c.V1 = c.V1 - 3324u;
                        a.WriteU32(c.S0 + 4u, 0u);
                        // Multiplies the first word by 48 ((n·2 + n)·16) to index 48-byte entries
                        // at 2148401152 − 3324; for example, n = 3 reads the signed halfword at
                        // that base + 144 + 44.
                        c.V0 = c.A0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 4;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 44u);
                        // The pointer stored 9412 bytes below 2148466688 is offset by that
                        // halfword times 4, and bit 1 is set in the halfword 130 bytes past the
                        // result.
                        c.V1 = a.ReadU32(c.A1 + 4294957884u);
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU16(c.V1 + 130u);
                        c.A0 = a.ReadU32(c.S1 + 164u);
                        c.V0 = c.V0 | 1u;
                        a.WriteU16(c.V1 + 130u, (ushort)c.V0);
                        a.WriteU32(c.S0 + 0u, c.S2);
                        // 4294963199 clears bit 4096 of +80, and 4294967231 clears bit 64 of +76.
                        c.V0 = a.ReadU32(c.A0 + 80u);
                        c.V1 = 4294963199u;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 80u, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 76u);
                        c.V1 = 4294967231u;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 76u, c.V0);
                        c.V0 = 150u;
                    }
                    // 150 is stored as the +114 counter on both branches, and func_8001604C counts
                    // it down.
                    a.WriteU16(c.S0 + 114u, (ushort)c.V0);
                    c.A0 = 21u;
                    c.A1 = 1u;
                    c.RA = 0x80016208;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0u;
                    goto L1;
                }
                // On the nonzero +24 path, func_8004A2E0 gets the record's +8 address, the word at
                // +112 of the object's +8 pointer, 10000, the record's +28 address and 1025 as the
                // fifth argument at SP+16; its result replaces +24.
                c.A2 = 10000u;
                c.V0 = 1025u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A1 = a.ReadU32(c.A1 + 112u);
                c.A3 = c.A3 + 28u;
                c.RA = 0x80016228;
                MediEvil_game.func_8004A2E0(c, m);
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V1 = a.ReadU32(c.V1 + 140u);
                a.WriteU32(c.V1 + 24u, c.V0);
                L0:
                c.V0 = 0u;
                L1:
                c.RA = a.ReadU32(c.SP + 36u);
                c.S2 = a.ReadU32(c.SP + 32u);
                c.S1 = a.ReadU32(c.SP + 28u);
                c.S0 = a.ReadU32(c.SP + 24u);
                c.SP = c.SP + 40u;
        }
    }
}
