/*
 * Runs one step of a state machine on each call. The word at offset 472 of record S2 picks a
 * branch through a six-word table and a switch; S2 itself is found at offset 144 of a shared
 * record read from a fixed base. Each branch calls helpers in MediEvil_game, copies three-word
 * groups between the shared record, S1 and an inner structure, steps counters, and stores the next
 * state value. Branches L0 to L10 use the 96-byte area set up at entry and leave through L11.
 * Branches from L12 on keep their own state word at S2+232, loop over four records or four
 * objects, and leave through L21, L22 or Dispatcher.Call. Counters set in one branch are run down
 * in a later one, so branches must stay in step with the values they pass each other.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    // ------------------------------------------------------------------ MediEvil_dc
    public static partial class MediEvil_dc
    {
        /// <remarks> Estimated start of function: 0x800147ec</remarks>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800147EC(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any other IMemory, so callers
            // must pass a PSMemory; every read and write below goes through ps, while
            // Dispatcher.Call still receives the original m.
            var ps = (PSMemory)m;
            // Most branches read the word at offset 164 from this fixed base again. They copy its
            // words 36, 40 and 44 and test or set its halfword 98, so it is called the shared
            // record in the comments below.
            c.V0 = 528482304u;
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)164);
            // SP is lowered by 96 and RA, S2, S1 and S0 are stored at offsets 92 down to 80; L11
            // reloads them from exactly these offsets and adds the same 96, so the two must change
            // together.
            c.SP = c.SP - 96u;
            ps.WriteU32(c.SP + 92u, c.RA);
            ps.WriteU32(c.SP + 88u, c.S2);
            ps.WriteU32(c.SP + 84u, c.S1);
            ps.WriteU32(c.SP + 80u, c.S0);
            // S2 is the record the L0 to L10 branches update. Its word 472 holds the state, and
            // its word 488 points to an object whose word 32 points to what these comments call
            // the inner structure, the one written with three-word groups at 60 to 68 and 92 to
            // 100.
            c.S2 = ps.ReadU32(c.V0 + (uint)(short)144);
            c.V0 = 2148466688u;
            c.V0 = ps.ReadU32(c.V0 - 9412u);
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)472);
            // S1 is a second record reached through a fixed global pointer. Its words 36, 40 and
            // 44 are compared and copied as a group, and its word 80 holds a flag bit that L0 sets
            // and L9 clears.
            c.S1 = ps.ReadU32(c.V0 + (uint)(short)1328);
            // The unsigned compare lets only states 0 to 5 reach the table; any larger value,
            // including one that would read as negative, takes the empty branch and falls straight
            // into L11, returning with nothing changed.
            c.V1 = (uint)((c.A0 < 6u) ? 1 : 0);
            if (c.V1 == (uint)0u)
            {
                c.V0 = 2147549184u;
            }
            else
            {
                c.V0 = 2147549184u;
                // The state times 4 indexes a table of words at a fixed address, and the word read
                // there is matched against the case values below, so the table contents and this
                // switch must agree.
                c.V0 = c.V0 + 280u;
                c.V1 = (uint)(c.A0 << 2);
                c.V1 = c.V1 + c.V0;
                c.V0 = ps.ReadU32(c.V1);
                switch (c.V0)
                {
                    case 2147567684u: goto L0;
                    case 2147568164u: goto L1;
                    case 2147568448u: goto L2;
                    case 2147569132u: goto L3;
                    case 2147570096u: goto L9;
                    case 2147570208u: goto L10;
                    case 2147571100u: goto L12;
                    case 2147571784u: goto L17;
                    case 2147572148u: goto L18;
                    case 2147572312u: goto L19;
                    case 2147572504u: goto L20;
                    case 2147572760u: goto L22;
                    case 2147573884u: goto L23;
                    case 2147573980u: goto L24;
                    case 2147574084u: goto L25;
                    case 2147574224u: goto L26;
                    case 2147574392u: goto L27;
                }
                // A table word that matches no case is passed to Dispatcher.Call, and the method
                // returns straight after without running the L11 reload.
                Dispatcher.Call(c, m, c.V0);
                return;
L0:
                c.A1 = (uint)(c.S1 + 36u);
                c.A2 = (uint)(c.SP + 24u);
                c.V0 = ps.ReadU32(c.S2);
                c.A3 = 0u;
                c.S0 = ps.ReadU32(c.V0 + (uint)(short)144);
                c.A0 = (uint)(c.V0 + 36u);
                c.RA = 2147567712u;
                MediEvil_game.func_8003B088(c, m);
                c.V0 = ps.ReadU16(c.SP + (uint)(short)26u);
                // The halfword read back from SP+26 goes to halfword 4 of the structure in S0,
                // which was fetched from offset 144 of the S2 object before the call, and the
                // value 5 goes to its halfword 6.
                ps.WriteU16(c.S0 + (uint)(short)4, (ushort)(c.V0));
                c.V0 = 5u;
                ps.WriteU16(c.S0 + (uint)(short)6, (ushort)(c.V0));
                // The shared record's words 36, 40 and 44 are copied into offsets 60, 64 and 68 of
                // the inner structure; A2 keeps the shared record's address for the halfword 98
                // store further down, since no call happens in between.
                c.V0 = 528482304u;
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.A2 = ps.ReadU32(c.V0 + (uint)(short)164);
                c.V1 = ps.ReadU32(c.V1 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A2 + (uint)(short)36);
                ps.WriteU32(c.V1 + (uint)(short)60, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A2 + (uint)(short)40);
                ps.WriteU32(c.V1 + (uint)(short)64, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A2 + (uint)(short)44);
                ps.WriteU32(c.V1 + (uint)(short)68, c.V0);
                // The group at offsets 36, 40 and 44 of the S2 object is copied to SP+32, SP+36
                // and SP+40, with the first and third kept in A1 and A0 for the adjustment that
                // follows; the middle word is used unchanged.
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.A1 = ps.ReadU32(c.V0 + (uint)(short)36);
                ps.WriteU32(c.SP + (uint)(short)32u, c.A1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)40);
                ps.WriteU32(c.SP + (uint)(short)36u, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.A0 = ps.ReadU32(c.V0 + (uint)(short)44);
                ps.WriteU32(c.SP + (uint)(short)40u, c.A0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                // The signed halfword at offset 20 is scaled by 75/512: x times 4 plus x gives 5x,
                // times 16 minus 5x gives 75x, and an arithmetic shift right by 9 divides by 512,
                // rounding toward minus infinity. For x = 512 the offset is 75; for x = -512 it is
                // -75.
                c.V0 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)20));
                c.V1 = (uint)(c.V0 << 2);
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(c.V1 << 4);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.A1 = c.A1 + c.V0;
                ps.WriteU32(c.SP + (uint)(short)32u, c.A1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                // The same 75/512 scaling is applied to the signed halfword at offset 32 and added
                // to the third word, so the group is moved only in its first and third parts.
                c.V0 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)32));
                c.V1 = (uint)(c.V0 << 2);
                c.V1 = c.V1 + c.V0;
                c.V0 = (uint)(c.V1 << 4);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.A0 = c.A0 + c.V0;
                ps.WriteU32(c.SP + (uint)(short)40u, c.A0);
                // The adjusted group is written to offsets 92, 96 and 100 of the inner structure,
                // next to the shared record's group at 60 to 68.
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                ps.WriteU32(c.V0 + (uint)(short)92, c.A1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)36u);
                ps.WriteU32(c.V1 + (uint)(short)96, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)40u);
                ps.WriteU32(c.V1 + (uint)(short)100, c.V0);
                // A0 ends as the absolute difference between the SP+26 halfword and halfword 66 of
                // the structure at offset 128 of the S2 object. The signed difference shifted
                // right by 31 gives a mask of 0 or all ones; XOR with it and subtracting it
                // negates only negative differences.
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)128);
                c.V0 = ps.ReadU16(c.SP + (uint)(short)26u);
                c.V1 = ps.ReadU16(c.V1 + (uint)(short)66);
                c.A0 = c.V0 - c.V1;
                c.V0 = (uint)(c.V0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = (uint)(c.V1 << 16);
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.A0 ^ c.V0;
                c.A0 = c.A0 - c.V0;
                // Differences above 2048 fold to 4096 minus the difference, giving the shorter way
                // round a range of 4096. Example: 100 against 4000 differs by 3900, which folds to
                // 196.
                c.V0 = (uint)(c.A0 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.V0 < 2049) ? 1 : 0);
                if (c.V0 != (uint)0u)
                {
                    c.V1 = c.A0;
                }
                else
                {
                    c.V1 = c.A0;
                    c.V0 = 4096u;
                    c.V1 = (uint)(c.V0 - (uint)c.A0);
                }
                // A folded difference of 512 or more exits through L11 with the state unchanged;
                // in the example, 196 is below 512, so the state moves to 1.
                c.V0 = (uint)(c.V1 << 16);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)(((int)c.V0 < 512) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    c.V0 = 1u;
                    goto L11;
                }
                // On reaching the target, the state becomes 1, halfword 98 of the shared record is
                // set to 30, and the 0x08000000 bit of S1's word 80 is set. L1 does not advance
                // while that halfword is above zero, and L9 clears the same bit.
                c.V0 = 1u;
                ps.WriteU32(c.S2 + (uint)(short)472, c.V0);
                c.V0 = 30u;
                ps.WriteU16(c.A2 + (uint)(short)98, (ushort)(c.V0));
                c.V0 = ps.ReadU32(c.S1 + (uint)(short)80);
                c.V1 = 134217728u;
                c.V0 = c.V0 | c.V1;
                ps.WriteU32(c.S1 + (uint)(short)80, c.V0);
                goto L11;
L1:
                c.A1 = (uint)(c.S1 + 36u);
                c.A2 = (uint)(c.SP + 24u);
                c.V0 = ps.ReadU32(c.S2);
                c.A3 = 0u;
                c.S0 = ps.ReadU32(c.V0 + (uint)(short)144);
                c.A0 = (uint)(c.V0 + 36u);
                c.RA = 2147568192u;
                MediEvil_game.func_8003B088(c, m);
                c.V0 = ps.ReadU16(c.SP + (uint)(short)26u);
                ps.WriteU16(c.S0 + (uint)(short)4, (ushort)(c.V0));
                c.V0 = 5u;
                ps.WriteU16(c.S0 + (uint)(short)6, (ushort)(c.V0));
                c.S0 = 528482304u;
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.A0 = ps.ReadU32(c.S0 + (uint)(short)164);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A0 + (uint)(short)36);
                ps.WriteU32(c.V1 + (uint)(short)60, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A0 + (uint)(short)40);
                ps.WriteU32(c.V1 + (uint)(short)64, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A0 + (uint)(short)44);
                ps.WriteU32(c.V1 + (uint)(short)68, c.V0);
                // A parameter block is built at SP+48 for func_8003B578: halfword 4 at +48, S1 at
                // +56, zero at +60 and the address of offset 92 of the inner structure at +68,
                // with A0 pointing at the block.
                c.V0 = 4u;
                ps.WriteU16(c.SP + (uint)(short)48u, (ushort)(c.V0));
                ps.WriteU32(c.SP + (uint)(short)56u, c.S1);
                ps.WriteU16(c.SP + (uint)(short)60u, (ushort)0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.A0 = (uint)(c.SP + 48u);
                c.V0 = c.V0 + 92u;
                ps.WriteU32(c.SP + (uint)(short)68u, c.V0);
                c.RA = 2147568332u;
                MediEvil_game.func_8003B578(c, m);
                // The state advances to 2 only when halfword 98 of the shared record is zero or
                // below and S1's words 36 and 44 equal the sign-extended halfwords 120 and 124 of
                // the structure at S1+128; any failed test leaves it at 1.
                c.V0 = ps.ReadU32(c.S0 + (uint)(short)164);
                c.V0 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)98));
                if ((int)c.V0 > 0)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.A0 = ps.ReadU32(c.S1 + (uint)(short)128);
                    c.V0 = ps.ReadU32(c.S1 + (uint)(short)36);
                    c.V1 = (uint)((short)ps.ReadU16(c.A0 + (uint)(short)120));
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = (uint)((short)ps.ReadU16(c.A0 + (uint)(short)124));
                        c.V0 = ps.ReadU32(c.S1 + (uint)(short)44);
                        if (c.V0 != c.V1)
                        {
                            c.V0 = 2148466688u;
                        }
                        else
                        {
                            c.V0 = 2148466688u;
                            c.V0 = 2u;
                            ps.WriteU32(c.S2 + (uint)(short)472, c.V0);
                            c.V0 = 2148466688u;
                        }
                    }
                }
                // The low two bits of a global word gate a call to func_80023058 with A0 = 1 and
                // A1 = 0, made only when both bits are clear. L2 and L3 repeat the same gated
                // call.
                c.V0 = ps.ReadU32(c.V0 - 4580u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != 0u)
                {
                    c.A0 = 1u;
                    goto L11;
                }
                c.A0 = 1u;
                c.A1 = 0u;
                c.RA = 2147568440u;
                MediEvil_game.func_80023058(c, m);
                goto L11;
L2:
                c.V0 = 4096u;
                ps.WriteU32(c.S2 + (uint)(short)24, c.V0);
                ps.WriteU32(c.S2 + (uint)(short)28, 0u);
                ps.WriteU32(c.S2 + (uint)(short)32, c.V0);
                ps.WriteU32(c.S2 + (uint)(short)36, 0u);
                ps.WriteU16(c.S2 + (uint)(short)40, (ushort)(c.V0));
                // S1's group at 36, 40 and 44 is saved at S2+44 to S2+52; L2 and L8 later add this
                // saved group to the words read back after func_800A4880.
                c.V0 = ps.ReadU32(c.S1 + (uint)(short)36);
                ps.WriteU32(c.S2 + (uint)(short)44, c.V0);
                c.V0 = ps.ReadU32(c.S1 + (uint)(short)40);
                ps.WriteU32(c.S2 + (uint)(short)48, c.V0);
                c.V0 = ps.ReadU32(c.S1 + (uint)(short)44);
                c.A0 = 231u;
                ps.WriteU32(c.S2 + (uint)(short)52, c.V0);
                c.RA = 2147568512u;
                // func_800A8648 is called with 231, and its V0 becomes A0 for func_800A8DC0
                // together with S2+24, 160 and 0. That second result is stored at S2+456, the word
                // L10 later flags and zeroes.
                MediEvil_game.func_800A8648(c, m);
                c.A0 = c.V0;
                c.S1 = (uint)(c.S2 + 24u);
                c.A1 = c.S1;
                c.A2 = 160u;
                c.A3 = 0u;
                c.RA = 2147568536u;
                MediEvil_game.func_800A8DC0(c, m);
                c.A0 = c.V0;
                c.S0 = 2148466688u;
                c.A1 = ps.ReadU32(c.S0 - 9292u);
                c.A2 = 0u;
                ps.WriteU32(c.S2 + (uint)(short)456, c.A0);
                c.RA = 2147568560u;
                // func_8009F530 receives the S2+456 value, a global word and 0. Its result is kept
                // at S2+460; 10 is ORed into its halfword 14 and 3 into its halfword 30, and its
                // words 16 and 20 are filled from two globals. L6 rewrites those two words on
                // every later call.
                MediEvil_game.func_8009F530(c, m);
                ps.WriteU32(c.S2 + (uint)(short)460, c.V0);
                c.V1 = ps.ReadU16(c.V0 + (uint)(short)14);
                c.V1 = c.V1 | 10u;
                ps.WriteU16(c.V0 + (uint)(short)14, (ushort)(c.V1));
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                c.V0 = ps.ReadU16(c.V1 + (uint)(short)30);
                c.V0 = c.V0 | 3u;
                ps.WriteU16(c.V1 + (uint)(short)30, (ushort)(c.V0));
                c.V0 = 2148466688u;
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                c.V0 = ps.ReadU32(c.V0 - 10560u);
                ps.WriteU32(c.V1 + (uint)(short)16, c.V0);
                c.V0 = ps.ReadU32(c.S0 - 9292u);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)364);
                ps.WriteU32(c.V1 + (uint)(short)20, c.V0);
                // State 3 starts with halfwords 480, 482 and 484 at 512, 0 and 512; L7 raises them
                // by 256 per call until they reach 2048.
                c.V0 = 3u;
                ps.WriteU32(c.S2 + (uint)(short)472, c.V0);
                c.V0 = 512u;
                ps.WriteU16(c.S2 + (uint)(short)480, (ushort)(c.V0));
                ps.WriteU16(c.S2 + (uint)(short)482, (ushort)0);
                ps.WriteU16(c.S2 + (uint)(short)484, (ushort)(c.V0));
                c.RA = 2147568672u;
                // The func_800A43B8 result is masked to 0..4095 and kept at S2+492, so every later
                // func_800A7A3C call, here and in L8, reuses this one value.
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = c.SP + 24u;
                c.V0 = c.V0 & 4095u;
                ps.WriteU16(c.S2 + (uint)(short)492, (ushort)(c.V0));
                // The halfwords at SP+24, SP+26 and SP+28 are set to 0, the S2+492 value and 0,
                // and passed as A0 to func_800A7A3C, with A1 = S2+24.
                ps.WriteU16(c.SP + (uint)(short)24u, (ushort)0);
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)492);
                c.A1 = c.S1;
                ps.WriteU16(c.SP + (uint)(short)28u, (ushort)0);
                ps.WriteU16(c.SP + (uint)(short)26u, (ushort)(c.V0));
                c.RA = 2147568708u;
                MediEvil_game.func_800A7A3C(c, m);
                // Halfwords 480, 482 and 484 are copied into a global block at offsets 0, 8 and
                // 16. func_800A4F4C is then called with A0 at that block and A1 = S2+24, the same
                // way as in L8, L17, L18 and L20.
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)480);
                c.A0 = 2148466688u;
                ps.WriteU16(c.A0 + (uint)(short)14788, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)482);
                c.A0 = c.A0 + 14788u;
                ps.WriteU16(c.A0 + (uint)(short)8, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)484);
                c.A1 = c.S1;
                ps.WriteU16(c.A0 + (uint)(short)16, (ushort)(c.V0));
                c.RA = 2147568748u;
                MediEvil_game.func_800A4F4C(c, m);
                // Word 0 of the structure at offset 8 of the S2+488 object is set from a global
                // word; L6 later rewrites its bytes 0 to 2 each call.
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = 2147614720u;
                c.A0 = ps.ReadU32(c.V0 + (uint)(short)8);
                c.V0 = ps.ReadU32(c.V1 - 15580u);
                ps.WriteU32(c.A0 + (uint)(short)0, c.V0);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)488);
                // Halfword 30 of the S2+488 object loses its 4 bit and halfword 22 becomes 128. On
                // the inner structure, halfword 28 first gets its 2 bit set, then is reread and
                // has its 4 bit cleared.
                c.V0 = ps.ReadU16(c.V1 + (uint)(short)30);
                c.V0 = c.V0 & 65531u;
                ps.WriteU16(c.V1 + (uint)(short)30, (ushort)(c.V0));
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = 128u;
                ps.WriteU16(c.V1 + (uint)(short)22, (ushort)(c.V0));
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU16(c.V1 + (uint)(short)28);
                c.A1 = 2147614720u;
                c.V0 = c.V0 | 2u;
                ps.WriteU16(c.V1 + (uint)(short)28, (ushort)(c.V0));
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.A1 = c.A1 - 12044u;
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.A2 = (uint)(c.SP + 32u);
                c.V0 = ps.ReadU16(c.V1 + (uint)(short)28);
                c.A0 = c.S1;
                c.V0 = c.V0 & 65531u;
                ps.WriteU16(c.V1 + (uint)(short)28, (ushort)(c.V0));
                c.RA = 2147568876u;
                // func_800A4880 is called with A0 = S2+24, A1 at a fixed global address and A2 =
                // SP+32. The words at SP+32 to SP+40 are read back afterwards and offset by the
                // group saved at S2+44 to S2+52.
                MediEvil_game.func_800A4880(c, m);
                c.A0 = ps.ReadU32(c.SP + (uint)(short)32u);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)44);
                c.A0 = c.A0 + c.V0;
                c.V0 = ps.ReadU32(c.SP + (uint)(short)36u);
                ps.WriteU32(c.SP + (uint)(short)32u, c.A0);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)48);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32(c.SP + (uint)(short)36u, c.V0);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)40u);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)52);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32(c.SP + (uint)(short)40u, c.V0);
                // The offset group goes to offsets 60, 64 and 68 of the inner structure and the
                // shared record's group to 92, 96 and 100, the reverse of the placement L0 and L1
                // use.
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                ps.WriteU32(c.V0 + (uint)(short)60, c.A0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)36u);
                ps.WriteU32(c.V1 + (uint)(short)64, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)40u);
                ps.WriteU32(c.V1 + (uint)(short)68, c.V0);
                c.V0 = 528482304u;
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.A1 = ps.ReadU32(c.V0 + (uint)(short)164);
                c.V1 = ps.ReadU32(c.V1 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A1 + (uint)(short)36);
                ps.WriteU32(c.V1 + (uint)(short)92, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A1 + (uint)(short)40);
                ps.WriteU32(c.V1 + (uint)(short)96, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.A0 = 159u;
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A1 + (uint)(short)44);
                c.A1 = 1u;
                ps.WriteU32(c.V1 + (uint)(short)100, c.V0);
                c.RA = 2147569084u;
                // func_80048548 is called here with 159 and 1; other branches call it with 135,
                // 121, 168, 123 and 167, always with 1 as the second argument.
                MediEvil_game.func_80048548(c, m);
                // After the usual gated call to func_80023058, halfword 494 is set to 150 on both
                // paths; L5 counts it down by one per call.
                c.V0 = 2148466688u;
                c.V0 = ps.ReadU32(c.V0 - 4580u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != 0u)
                {
                    c.V0 = 150u;
                }
                else
                {
                    c.V0 = 150u;
                    c.A0 = 1u;
                    c.A1 = 0u;
                    c.RA = 2147569120u;
                    MediEvil_game.func_80023058(c, m);
                    c.V0 = 150u;
                }
                ps.WriteU16(c.S2 + (uint)(short)494, (ushort)(c.V0));
                goto L11;
L3:
                c.V0 = 2148466688u;
                c.V0 = ps.ReadU32(c.V0 - 4580u);
                c.V0 = c.V0 & 3u;
                if (c.V0 != 0u)
                {
                    c.A0 = 1u;
                }
                else
                {
                    c.A0 = 1u;
                    c.A1 = 0u;
                    c.RA = 2147569164u;
                    MediEvil_game.func_80023058(c, m);
                }
                // Halfword 476 drops by one per call while it is above zero. Once it is zero or
                // below, it is left alone and func_800483F8 is called instead, on every such call,
                // with S1, a global word, 0, 0 and a fifth argument of 0 at SP+16.
                c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)476));
                c.V1 = ps.ReadU16(c.S2 + (uint)(short)476);
                if ((int)c.V0 > 0)
                {
                    c.V0 = (uint)(c.V1 - 1u);
                }
                else
                {
                    c.V0 = (uint)(c.V1 - 1u);
                    c.A0 = c.S1;
                    c.A2 = 0u;
                    c.V0 = 2147614720u;
                    c.A1 = ps.ReadU32(c.V0 - 12048u);
                    c.A3 = c.A2;
                    ps.WriteU32(c.SP + (uint)(short)16u, 0u);
                    c.RA = 2147569208u;
                    MediEvil_game.func_800483F8(c, m);
                    c.A1 = 2148466688u;
                    goto L4;
                }
                ps.WriteU16(c.S2 + (uint)(short)476, (ushort)(c.V0));
                c.A1 = 2148466688u;
L4:
                c.V1 = ps.ReadU32(c.A1 - 8160u);
                c.A0 = 2148466688u;
                c.V0 = (uint)((short)ps.ReadU16(c.V1 + (uint)(short)28));
                c.A0 = ps.ReadU32(c.A0 - 9712u);
                c.V0 = (uint)(c.V0 << 2);
                c.V1 = c.V1 + c.V0;
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)12);
                if (c.A0 == c.V0)
                {
                    c.A1 = c.A1 - 8160u;
                }
                else
                {
                    c.A1 = c.A1 - 8160u;
                    c.V0 = ps.ReadU32(c.A1 + (uint)(short)4);
                    c.V1 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)28));
                    c.V1 = (uint)(c.V1 << 2);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = ps.ReadU32(c.V0 + (uint)(short)12);
                    if (c.A0 != c.V0)
                    {
                        goto L5;
                    }
                }
                // The decremented S2+466 value is tested as a signed 16-bit number by shifting it
                // to the top of the word. While it is above zero, halfword 464 is set to 2 and
                // func_80048548 gets 135 and 1. Example: 3 becomes 2 and makes the call; 1 becomes
                // 0 and does not.
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)466);
                c.V0 = c.V0 - 1u;
                ps.WriteU16(c.S2 + (uint)(short)466, (ushort)(c.V0));
                c.V0 = (uint)(c.V0 << 16);
                if ((int)(c.V0) <= 0)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    ps.WriteU16(c.S2 + (uint)(short)464, (ushort)(c.V0));
                    c.A0 = 135u;
                    c.A1 = 1u;
                    c.RA = 2147569348u;
                    MediEvil_game.func_80048548(c, m);
                }
L5:
                c.V0 = (uint)((sbyte)ps.ReadU8(c.S1 + (uint)(short)54));
                c.V0 = (uint)(((int)c.V0 < -1) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    c.V1 = (uint)((short)ps.ReadU16(c.S1 + (uint)(short)88));
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)466));
                        if ((int)c.V0 > 0)
                        {
                            c.V0 = ps.ReadU16(c.S2 + (uint)(short)494);
                            c.V0 = c.V0 - 1u;
                            ps.WriteU16(c.S2 + (uint)(short)494, (ushort)(c.V0));
                            c.V0 = (uint)(c.V0 << 16);
                            if ((int)(c.V0) > 0)
                            {
                                c.A0 = 2148401152u;
                                goto L6;
                            }
                            c.A0 = 2148401152u;
                        }
                    }
                }
                // Before the state becomes 4, a word at S2+284 other than 0xFFFFFFFF is passed to
                // func_8006820C with A1 = 1 and then replaced by 0xFFFFFFFF, so each stored value
                // is passed once. The same guard protects S2+284 after L12 and S2+280 in L18.
                c.A0 = ps.ReadU32(c.S2 + (uint)(short)284);
                c.S0 = uint.MaxValue;
                if (c.A0 == c.S0)
                {
                    c.V0 = 4u;
                }
                else
                {
                    c.V0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147569452u;
                    MediEvil_game.func_8006820C(c, m);
                    ps.WriteU32(c.S2 + (uint)(short)284, c.S0);
                    c.V0 = 4u;
                }
                ps.WriteU32(c.S2 + (uint)(short)472, c.V0);
                c.A0 = 2148401152u;
L6:
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)478);
                c.A0 = c.A0 + 4576u;
                c.V0 = (uint)(c.V0 + 128u);
                c.V0 = c.V0 & (1 << 12) - 1;
                ps.WriteU16(c.S2 + (uint)(short)478, (ushort)(c.V0));
                // The wrapped value times 4 indexes a table of 4-byte entries, and the first
                // halfword is used. Its absolute value shifted right by 5, plus 127, goes to three
                // bytes at SP+72. Example: -4096 gives 128 + 127 = 255, and 0 gives 127.
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.A0;
                c.V0 = ps.ReadU16(c.V0);
                c.V0 = (uint)(c.V0 << 16);
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 ^ c.V0;
                c.V1 = (uint)(c.V1 - c.V0);
                c.V1 = (uint)((int)c.V1 >> 5);
                c.A1 = (uint)(c.V1 + 127u);
                ps.WriteU8(c.SP + (uint)(short)72u, (byte)(c.A1));
                ps.WriteU8(c.SP + (uint)(short)73u, (byte)(c.A1));
                ps.WriteU8(c.SP + (uint)(short)74u, (byte)(c.A1));
                // The same entry is read again. Byte 0 of the structure at offset 8 of the S2+488
                // object is cleared, and bytes 1 and 2 get the absolute value times 255, shifted
                // right by 12. Example: 4096 gives 255 and 2048 gives 127.
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)478);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = c.V0 & (1 << 12) - 1;
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = c.V0 + c.A0;
                c.V0 = ps.ReadU16(c.V0);
                c.V1 = ps.ReadU32(c.V1 + (uint)(short)8);
                c.V0 = (uint)(c.V0 << 16);
                ps.WriteU8(c.V1 + (uint)(short)0, (byte)0);
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 ^ c.V0;
                c.V1 = (uint)(c.V1 - c.V0);
                c.V0 = (uint)(c.V1 << 8);
                c.A0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V1 = ps.ReadU32(c.A0 + (uint)(short)8);
                c.A1 = (uint)((int)c.V0 >> 12);
                ps.WriteU8(c.V1 + (uint)(short)1, (byte)(c.A1));
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)8);
                ps.WriteU8(c.V0 + (uint)(short)2, (byte)(c.A1));
                // While halfword 464 is above zero, it is decremented and words 16 and 20 of the
                // S2+460 object both take the global word at -10560. Otherwise word 16 takes the
                // four bytes at SP+72 and word 20 a word at offset 364 of a global object. Since
                // L4 sets 464 to 2, the first form lasts two calls.
                c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)464));
                c.V1 = ps.ReadU16(c.S2 + (uint)(short)464);
                if ((int)c.V0 <= 0)
                {
                    c.V0 = (uint)(c.V1 - 1u);
                }
                else
                {
                    c.V0 = (uint)(c.V1 - 1u);
                    c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                    c.A0 = 2148466688u;
                    ps.WriteU16(c.S2 + (uint)(short)464, (ushort)(c.V0));
                    c.V0 = ps.ReadU32(c.A0 - 10560u);
                    ps.WriteU32(c.V1 + (uint)(short)16, c.V0);
                    c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                    c.V0 = ps.ReadU32(c.A0 - 10560u);
                    ps.WriteU32(c.V1 + (uint)(short)20, c.V0);
                    goto L7;
                }
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)72u);
                ps.WriteU32(c.V1 + (uint)(short)16, c.V0);
                c.V0 = 2148466688u;
                c.V0 = ps.ReadU32(c.V0 - 9292u);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)460);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)364);
                ps.WriteU32(c.V1 + (uint)(short)20, c.V0);
L7:
                c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)482));
                c.V1 = ps.ReadU16(c.S2 + (uint)(short)482);
                c.V0 = (uint)(((int)c.V0 < 2048) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    c.V0 = (uint)(c.V1 + 256u);
                }
                else
                {
                    c.V0 = (uint)(c.V1 + 256u);
                    ps.WriteU16(c.S2 + (uint)(short)482, (ushort)(c.V0));
                    goto L8;
                }
                c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)480));
                c.V1 = ps.ReadU16(c.S2 + (uint)(short)480);
                c.V0 = (uint)(((int)c.V0 < 2048) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    c.V1 = (uint)(c.V1 + 256u);
                }
                else
                {
                    c.V1 = (uint)(c.V1 + 256u);
                    c.V0 = ps.ReadU16(c.S2 + (uint)(short)484);
                    ps.WriteU16(c.S2 + (uint)(short)480, (ushort)(c.V1));
                    c.V0 = (uint)(c.V0 + 256u);
                    ps.WriteU16(c.S2 + (uint)(short)484, (ushort)(c.V0));
                }
L8:
                c.A0 = c.SP + 24u;
                c.S0 = (uint)(c.S2 + 24u);
                ps.WriteU16(c.SP + (uint)(short)24u, (ushort)0);
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)492);
                c.A1 = c.S0;
                ps.WriteU16(c.SP + (uint)(short)28u, (ushort)0);
                ps.WriteU16(c.SP + (uint)(short)26u, (ushort)(c.V0));
                c.RA = 2147569832u;
                MediEvil_game.func_800A7A3C(c, m);
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)480);
                c.A0 = 2148466688u;
                ps.WriteU16(c.A0 + (uint)(short)14788, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)482);
                c.A0 = c.A0 + 14788u;
                ps.WriteU16(c.A0 + (uint)(short)8, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)484);
                c.A1 = c.S0;
                ps.WriteU16(c.A0 + (uint)(short)16, (ushort)(c.V0));
                c.RA = 2147569872u;
                MediEvil_game.func_800A4F4C(c, m);
                c.A0 = c.S0;
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 12044u;
                c.A2 = (uint)(c.SP + 32u);
                c.RA = 2147569892u;
                MediEvil_game.func_800A4880(c, m);
                c.A0 = ps.ReadU32(c.SP + (uint)(short)32u);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)44);
                c.A0 = c.A0 + c.V0;
                c.V0 = ps.ReadU32(c.SP + (uint)(short)36u);
                ps.WriteU32(c.SP + (uint)(short)32u, c.A0);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)48);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32(c.SP + (uint)(short)36u, c.V0);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)40u);
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)52);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32(c.SP + (uint)(short)40u, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                ps.WriteU32(c.V0 + (uint)(short)60, c.A0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)36u);
                ps.WriteU32(c.V1 + (uint)(short)64, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.SP + (uint)(short)40u);
                ps.WriteU32(c.V1 + (uint)(short)68, c.V0);
                c.V0 = 528482304u;
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.A0 = ps.ReadU32(c.V0 + (uint)(short)164);
                c.V1 = ps.ReadU32(c.V1 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A0 + (uint)(short)36);
                ps.WriteU32(c.V1 + (uint)(short)92, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A0 + (uint)(short)40);
                ps.WriteU32(c.V1 + (uint)(short)96, c.V0);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU32(c.A0 + (uint)(short)44);
                ps.WriteU32(c.V1 + (uint)(short)100, c.V0);
                goto L11;
L9:
                c.A0 = ps.ReadU32(c.S2 + (uint)(short)460);
                c.RA = 2147570108u;
                MediEvil_game.func_80058614(c, m);
                c.A0 = c.V0;
                c.A1 = 30u;
                c.A2 = 10u;
                c.A3 = 0u;
                ps.WriteU32(c.S2 + (uint)(short)468, c.A0);
                c.RA = 2147570132u;
                MediEvil_game.func_80058BB8(c, m);
                // The mask 0xF7FFFFFF, built from two halves, clears the bit L0 set in S1's word
                // 80.
                c.V1 = 4160684032u;
                c.V1 = c.V1 | 65535u;
                c.A0 = 121u;
                c.V0 = ps.ReadU32(c.S1 + (uint)(short)80);
                c.A1 = 1u;
                c.V0 = c.V0 & c.V1;
                ps.WriteU32(c.S1 + (uint)(short)80, c.V0);
                // The state becomes 5, func_80048548 gets 121 and 1, and the 1 bit of the inner
                // structure's halfword 28 is cleared.
                c.V0 = 5u;
                ps.WriteU32(c.S2 + (uint)(short)472, c.V0);
                c.RA = 2147570172u;
                MediEvil_game.func_80048548(c, m);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)488);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V0 = ps.ReadU16(c.V1 + (uint)(short)28);
                c.V0 = c.V0 & 65534u;
                ps.WriteU16(c.V1 + (uint)(short)28, (ushort)(c.V0));
                goto L11;
L10:
                c.A0 = ps.ReadU32(c.S2 + (uint)(short)468);
                if (c.A0 != 0u)
                {
                    c.RA = 2147570232u;
                    MediEvil_game.func_80058D3C(c, m);
                    if (c.V0 == 0u)
                    {
                        c.A0 = ps.ReadU32(c.S2 + (uint)(short)468);
                        c.RA = 2147570252u;
                        MediEvil_game.func_80058688(c, m);
                        c.V1 = ps.ReadU32(c.S2 + (uint)(short)456);
                        c.A0 = 5u;
                        ps.WriteU32(c.S2 + (uint)(short)468, 0u);
                        c.V0 = ps.ReadU16(c.V1 + (uint)(short)10);
                        c.A1 = 1u;
                        c.V0 = c.V0 | 256u;
                        ps.WriteU16(c.V1 + (uint)(short)10, (ushort)(c.V0));
                        ps.WriteU32(c.S2 + (uint)(short)456, 0u);
                        ps.WriteU32(c.S2 + (uint)(short)20, 0u);
                        c.RA = 2147570292u;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
L11:
            c.RA = ps.ReadU32(c.SP + (uint)(short)92u);
            c.S2 = ps.ReadU32(c.SP + (uint)(short)88u);
            c.S1 = ps.ReadU32(c.SP + (uint)(short)84u);
            c.S0 = ps.ReadU32(c.SP + (uint)(short)80u);
            c.V0 = 0u;
            c.SP = c.SP + 96u;
            return;
L12:
            c.S3 = 0u;
            c.V0 = 2148401152u;
            c.S4 = c.V0 + (uint)(short)4576;
            c.S0 = c.S2;
            c.S1 = c.S3;
            do
            {
                // Each pass of this and the later loops calls Interrupts.Poll before doing its
                // work.
                Interrupts.Poll(c, m);
                // An entry is reseeded when its signed halfword 242 is below the S2 object's word
                // 40 minus 800; otherwise that halfword only drops by 25. Example: with 10000 at
                // offset 40 the limit is 9200, so 9300 becomes 9275 while 9100 is reseeded.
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)40);
                c.V1 = (uint)((short)ps.ReadU16(c.S0 + (uint)(short)242));
                c.V0 = c.V0 - 800u;
                c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                c.V0 = ps.ReadU16(c.S0 + (uint)(short)242);
                if (c.V1 == (uint)0u)
                {
                    c.V0 = c.V0 - 25u;
                }
                else
                {
                    // Reseeding copies the S2 object's halfwords 36, 40 and 44 into the entry. It
                    // also takes a 12-bit func_800A43B8 result as a table index, and that result
                    // replaces the minus-25 value computed just above.
                    c.V0 = c.V0 - 25u;
                    c.RA = 2147571164u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = ps.ReadU32(c.S2 + (uint)(short)0);
                    c.V1 = ps.ReadU16(c.V1 + (uint)(short)36);
                    ps.WriteU16(c.S0 + (uint)(short)240, (ushort)(c.V1));
                    c.V1 = ps.ReadU32(c.S2 + (uint)(short)0);
                    c.V1 = ps.ReadU16(c.V1 + (uint)(short)40);
                    c.V0 = c.V0 & 4095u;
                    ps.WriteU16(c.S0 + (uint)(short)242, (ushort)(c.V1));
                    c.V1 = ps.ReadU32(c.S2 + (uint)(short)0);
                    c.V0 = c.V0 << 2;
                    c.V1 = ps.ReadU16(c.V1 + (uint)(short)44);
                    c.V0 = c.V0 + c.S4;
                    ps.WriteU16(c.S0 + (uint)(short)244, (ushort)(c.V1));
                    c.A1 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)0));
                    c.A0 = 168u;
                    // The table's halfwords 0 and 2 are each scaled by 125/512 and added to the
                    // entry's first and third halfwords. 32x minus x gives 31x, times 4 gives
                    // 124x, plus x gives 125x, then a shift right by 9. Example: 4096 adds 1000
                    // and -4096 adds -1000.
                    c.V1 = c.A1 << 5;
                    c.V1 = c.V1 - c.A1;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.A1;
                    c.A1 = ps.ReadU16(c.S0 + (uint)(short)240);
                    c.V1 = (uint)((int)c.V1 >> 9);
                    c.A1 = c.A1 + c.V1;
                    ps.WriteU16(c.S0 + (uint)(short)240, (ushort)(c.A1));
                    c.V1 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)2));
                    c.A1 = 1u;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = ps.ReadU16(c.S0 + (uint)(short)244);
                    c.V0 = (uint)((int)c.V0 >> 9);
                    c.V1 = c.V1 + c.V0;
                    ps.WriteU16(c.S0 + (uint)(short)244, (ushort)(c.V1));
                    c.RA = 2147571308u;
                    // func_80048548 is called with 168 and 1 once for each reseeded entry.
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = 528482304u;
                    goto L13;
                }
                ps.WriteU16(c.S0 + (uint)(short)242, (ushort)(c.V0));
                c.V0 = 528482304u;
L13:
                c.V1 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.A0 = ps.ReadU32(c.V0 + (uint)(short)164);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)32);
                c.V1 = ps.ReadU32(c.A0 + (uint)(short)36);
                c.V0 = c.S1 + c.V0;
                ps.WriteU32(c.V0 + (uint)(short)60, c.V1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V1 = ps.ReadU32(c.A0 + (uint)(short)40);
                c.V0 = c.S1 + c.V0;
                ps.WriteU32(c.V0 + (uint)(short)64, c.V1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V1 = ps.ReadU32(c.A0 + (uint)(short)44);
                c.V0 = c.S1 + c.V0;
                ps.WriteU32(c.V0 + (uint)(short)68, c.V1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V1 = (uint)((short)ps.ReadU16(c.S0 + (uint)(short)240));
                c.V0 = c.S1 + c.V0;
                ps.WriteU32(c.V0 + (uint)(short)92, c.V1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.S3 = c.S3 + 1u;
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.V1 = (uint)((short)ps.ReadU16(c.S0 + (uint)(short)242));
                c.V0 = c.S1 + c.V0;
                ps.WriteU32(c.V0 + (uint)(short)96, c.V1);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.V1 = (uint)((short)ps.ReadU16(c.S0 + (uint)(short)244));
                c.V0 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.S0 = c.S0 + 8u;
                c.V0 = c.S1 + c.V0;
                ps.WriteU32(c.V0 + (uint)(short)100, c.V1);
                // The loop ends once S3 reaches 4. Both the continuing path and the exit add 104
                // to S1, so S1 ends just past the fourth record.
                c.V0 = (uint)(((int)c.S3 < 4) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    break;
                }
                c.S1 = c.S1 + 104u;
            } while (true);
            c.S1 = c.S1 + 104u;
            // When halfword 56 has reached its target in halfword 222, a new target is drawn. The
            // high multiply, the shift by 10 and the sign correction give the quotient by 6144,
            // and subtracting 6144 times the quotient leaves the remainder, which gets 6144 added.
            // Example: 20000 gives 3, remainder 1568 and target 7712.
            c.V1 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)56));
            c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)222));
            if (c.V1 == c.V0)
            {
                c.RA = 2147571508u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 715784192u;
                c.V1 = c.V1 | 43691u;
                long tmp0_e = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)(tmp0_e);
                c.HI = (uint)(tmp0_e >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 10);
                c.A0 = c.A0 - c.V1;
                c.V1 = (uint)(c.A0 << 1);
                c.V1 = c.V1 + c.A0;
                c.V1 = (uint)(c.V1 << 11);
                c.V0 = (uint)(c.V0 - (uint)c.V1);
                c.V0 = (uint)(c.V0 + 6144u);
                ps.WriteU16(c.S2 + (uint)(short)222, (ushort)(c.V0));
            }
            // Halfword 56 moves toward halfword 222 by at most 256 per call and never passes it.
            // Going up it becomes the smaller of value+256 and the target, going down the larger
            // of value-256 and the target, and when they are equal nothing is written. Example:
            // 1000 toward 1100 becomes 1100; toward 1500 it becomes 1256.
            c.A0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)56));
            c.V1 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)222));
            c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == (uint)0u)
            {
                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                c.A0 = c.A0 + 256u;
                c.V0 = (uint)(((int)c.A0 < (int)c.V1) ? 1 : 0);
                goto L14;
            }
            if (c.V0 == (uint)0u)
            {
                c.A0 = c.A0 - 256u;
                goto L15;
            }
            c.A0 = c.A0 - 256u;
            c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
L14:
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
            }
            ps.WriteU16(c.S2 + (uint)(short)56, (ushort)(c.V1));
L15:
            c.V0 = 528482304u;
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)164);
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)132);
            c.V1 = (uint)(byte)ps.ReadU8(c.V0 + 0);
            c.V0 = 3u;
            if (c.V1 != c.V0)
            {
                c.V0 = 528482304u;
            }
            else
            {
                c.V0 = 528482304u;
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)272);
                c.S0 = 1u;
                if (c.V0 != c.S0)
                {
                    c.A0 = 2u;
                }
                else
                {
                    c.A0 = 2u;
                    c.A1 = 2147614720u;
                    c.A1 = c.A1 - 15568u;
                    c.A2 = 10u;
                    c.RA = 2147571692u;
                    MediEvil_game.func_8004B54C(c, m);
                    ps.WriteU32(c.S2 + (uint)(short)272, 0u);
                    goto L16;
                }
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 15572u;
                c.A2 = 10u;
                c.RA = 2147571716u;
                MediEvil_game.func_8004B54C(c, m);
                ps.WriteU32(c.S2 + (uint)(short)272, c.S0);
L16:
                c.V0 = 528482304u;
            }
            // While halfword 98 of the shared record is above zero, control leaves through L22
            // with the state unchanged. Once it is zero or below, the S2+284 word is passed to
            // func_8006820C and reset as in L5, and L21 sets the state at S2+232 to 1.
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)164);
            c.V0 = (uint)((short)ps.ReadU16(c.V0 + (uint)(short)98));
            if ((int)c.V0 > 0)
            {
                c.S0 = uint.MaxValue;
                goto L22;
            }
            c.S0 = uint.MaxValue;
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)284);
            if (c.A0 == c.S0)
            {
                c.V0 = 1u;
                goto L21;
            }
            c.V0 = 1u;
            c.A1 = 1u;
            c.RA = 2147571772u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S2 + (uint)(short)284, c.S0);
            c.V0 = 1u;
            goto L21;
L17:
            c.S1 = 528482304u;
            c.V0 = ps.ReadU32(c.S1 + (uint)(short)164);
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)112);
            c.A0 = ps.ReadU32(c.V0 + (uint)(short)4);
            c.S3 = 0u;
            c.RA = 2147571816u;
            MediEvil_game.func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 120u;
            c.A2 = 4u;
            c.A3 = (uint)(2148466688u) - 9788u;
            ps.WriteU32(c.S2 + (uint)(short)228, c.A0);
            c.RA = 2147571844u;
            MediEvil_game.func_80058BB8(c, m);
            c.A0 = 96u;
            c.A1 = c.S3;
            c.V1 = ps.ReadU32(c.S1 + (uint)(short)164);
            // The state at S2+232 becomes 2 and halfword 98 of the shared record becomes 50; L18
            // leaves early while that halfword is above zero.
            c.V0 = 2u;
            ps.WriteU32(c.S2 + (uint)(short)232, c.V0);
            c.V0 = 50u;
            ps.WriteU16(c.V1 + (uint)(short)98, (ushort)(c.V0));
            c.RA = 2147571876u;
            // The value returned by func_800A403C for 96 and 0 is kept in S0. It is passed to
            // func_8005C354 with a global address, 12 and 400, plus the stack arguments 400, 0, 0
            // and 0 at SP+16 to SP+28.
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 2147614720u - 12008u;
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 12u;
            c.A3 = 400u;
            c.V0 = c.A3;
            ps.WriteU32(c.SP + (uint)(short)16u, c.V0);
            ps.WriteU32(c.SP + (uint)(short)20u, 0u);
            ps.WriteU32(c.SP + (uint)(short)24u, 0u);
            ps.WriteU32(c.SP + (uint)(short)28u, 0u);
            c.RA = 2147571924u;
            MediEvil_game.func_8005C354(c, m);
            c.A0 = c.S0;
            c.A1 = 12u;
            c.A2 = (uint)(2147614720u) - 12036u;
            c.RA = 2147571944u;
            // func_80025BD8 gets the same S0, 12 and a global address, and its result is kept at
            // S2+276. After func_800A42B4 runs on S0, that result's word 12 is pointed at S2+24.
            // L18, L19 and L20 all work on this S2+276 object.
            MediEvil_game.func_80025BD8(c, m);
            c.A0 = c.S0;
            ps.WriteU32(c.S2 + (uint)(short)276, c.V0);
            c.RA = 2147571956u;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = ps.ReadU32(c.S2 + (uint)(short)276);
            c.A1 = (uint)(c.S2 + 24u);
            ps.WriteU32(c.V0 + (uint)(short)12, c.A1);
            // The S2+24 block is reset and halfword 220 set to 0, which is copied three times into
            // the global block before func_800A4F4C. L18 and L20 then raise 220 by 16 and 512 per
            // call.
            c.V0 = 4096u;
            ps.WriteU16(c.S2 + (uint)(short)220, (ushort)0);
            ps.WriteU32(c.S2 + (uint)(short)24, c.V0);
            ps.WriteU32(c.S2 + (uint)(short)32, c.V0);
            ps.WriteU16(c.S2 + (uint)(short)40, (ushort)(c.V0));
            c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
            c.A0 = 2148466688u;
            ps.WriteU32(c.S2 + (uint)(short)28, 0u);
            ps.WriteU32(c.S2 + (uint)(short)36, 0u);
            ps.WriteU16(c.A0 + (uint)(short)14788, (ushort)(c.V0));
            c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
            c.A0 = c.A0 + 14788u;
            ps.WriteU16(c.A0 + (uint)(short)8, (ushort)(c.V0));
            c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
            ps.WriteU16(c.A0 + (uint)(short)16, (ushort)(c.V0));
            c.RA = 2147572032u;
            MediEvil_game.func_800A4F4C(c, m);
            // The shared record's group is saved at S2+44 to S2+52, and func_80066E28 gets 169, 0,
            // 0, 0 and 0 at SP+16; its result is kept at S2+280 for L18 to pass on later.
            c.V0 = ps.ReadU32(c.S1 + (uint)(short)164);
            c.A0 = 169u;
            c.V1 = ps.ReadU32(c.V0 + (uint)(short)36);
            c.A1 = c.S3;
            ps.WriteU32(c.S2 + (uint)(short)44, c.V1);
            c.V1 = ps.ReadU32(c.V0 + (uint)(short)40);
            c.A2 = c.S3;
            ps.WriteU32(c.S2 + (uint)(short)48, c.V1);
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)44);
            c.A3 = c.S3;
            ps.WriteU32(c.S2 + (uint)(short)52, c.V0);
            ps.WriteU32(c.SP + (uint)(short)16u, 0u);
            c.RA = 2147572084u;
            MediEvil_game.func_80066E28(c, m);
            c.A0 = c.S3;
            ps.WriteU32(c.S2 + (uint)(short)280, c.V0);
            // The 1 bit of halfword 28 is cleared in each of the four 104-byte records of the
            // S2+236 array, with A0 stepping by 104.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.S2 + (uint)(short)236);
                c.V1 = ps.ReadU32(c.V0 + (uint)(short)32);
                c.S3 = c.S3 + 1u;
                c.V1 = (uint)(c.A0 + c.V1);
                c.V0 = ps.ReadU16(c.V1 + (uint)(short)28);
                c.V0 = c.V0 & 65534u;
                ps.WriteU16(c.V1 + (uint)(short)28, (ushort)(c.V0));
                c.V0 = (uint)(((int)c.S3 < 4) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    break;
                }
                c.A0 = c.A0 + 104u;
            } while (true);
            c.A0 = c.A0 + 104u;
            goto L22;
L18:
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)228);
            c.A1 = 0u;
            c.RA = 2147572160u;
            func_80015D34(c, m);
            c.V0 = 4096u;
            c.V1 = ps.ReadU16(c.S2 + (uint)(short)220);
            c.A0 = 2148466688u;
            ps.WriteU32(c.S2 + (uint)(short)24, c.V0);
            ps.WriteU32(c.S2 + (uint)(short)28, 0u);
            ps.WriteU32(c.S2 + (uint)(short)32, c.V0);
            ps.WriteU32(c.S2 + (uint)(short)36, 0u);
            ps.WriteU16(c.S2 + (uint)(short)40, (ushort)(c.V0));
            c.V1 = c.V1 + 16u;
            ps.WriteU16(c.S2 + (uint)(short)220, (ushort)(c.V1));
            c.V0 = c.V1;
            ps.WriteU16(c.A0 + (uint)(short)14788, (ushort)(c.V0));
            c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
            c.A0 = c.A0 + 14788u;
            ps.WriteU16(c.A0 + (uint)(short)8, (ushort)(c.V0));
            c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
            c.A1 = (uint)(c.S2 + 24u);
            ps.WriteU16(c.A0 + (uint)(short)16, (ushort)(c.V0));
            c.RA = 2147572236u;
            MediEvil_game.func_800A4F4C(c, m);
            // The 8 bit of word 4 of the S2+276 object is flipped with XOR on every call, so it
            // alternates while L18 runs; L19 clears it.
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)276);
            c.V1 = 528482304u;
            c.V0 = ps.ReadU32(c.A0 + (uint)(short)4);
            c.V1 = ps.ReadU32(c.V1 + (uint)(short)164);
            c.V0 = c.V0 ^ 8u;
            ps.WriteU32(c.A0 + (uint)(short)4, c.V0);
            // The state moves to 3 only once halfword 98 of the shared record, set to 50 in L17,
            // is zero or below; the S2+280 word is first passed to func_8006820C and reset if it
            // is not 0xFFFFFFFF.
            c.V0 = (uint)((short)ps.ReadU16(c.V1 + (uint)(short)98));
            if ((int)c.V0 > 0)
            {
                c.S0 = uint.MaxValue;
                goto L22;
            }
            c.S0 = uint.MaxValue;
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)280);
            if (c.A0 == c.S0)
            {
                c.V0 = 3u;
                goto L21;
            }
            c.V0 = 3u;
            c.A1 = 1u;
            c.RA = 2147572300u;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S2 + (uint)(short)280, c.S0);
            c.V0 = 3u;
            goto L21;
L19:
            c.V0 = ps.ReadU32(c.S2 + (uint)(short)228);
            c.S3 = ps.ReadU32(c.V0 + (uint)(short)12);
            c.V0 = ps.ReadU32(c.V0 + (uint)(short)40);
            // When the count is non-zero, each of that many 88-byte records has its words at
            // offsets 72, 76 and 80 shifted left by 5, which multiplies them by 32. A0 holds the
            // count before each decrement and the loop stops after A0 is 0, so it runs exactly
            // count times; for count 2, A0 is 1 and then 0.
            c.V1 = c.S3;
            if (c.V1 == (uint)0u)
            {
                c.S3 = c.S3 - 1u;
            }
            else
            {
                c.S3 = c.S3 - 1u;
                c.A1 = c.V0 + 80u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S3;
                    c.S3 = c.S3 - 1u;
                    c.V0 = ps.ReadU32(c.A1 - 8u);
                    c.V1 = ps.ReadU32(c.A1);
                    c.V0 = c.V0 << 5;
                    ps.WriteU32(c.A1 - 8u, c.V0);
                    c.V0 = ps.ReadU32(c.A1 - 4u);
                    c.V1 = c.V1 << 5;
                    ps.WriteU32(c.A1, c.V1);
                    c.V0 = c.V0 << 5;
                    ps.WriteU32(c.A1 - 4u, c.V0);
                    if (c.A0 == 0u)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 88u;
                } while (true);
                c.A1 = c.A1 + 88u;
            }
            // The 8 bit toggled by L18 is cleared with mask 0xFFFFFFF7, and halfword 10 of the
            // S2+276 object is set to 2.
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)276);
            c.V0 = ps.ReadU32(c.A0 + (uint)(short)4);
            c.V1 = 4294967287u;
            c.V0 = c.V0 & c.V1;
            ps.WriteU32(c.A0 + (uint)(short)4, c.V0);
            c.V1 = ps.ReadU32(c.S2 + (uint)(short)276);
            c.V0 = 2u;
            ps.WriteU16(c.V1 + (uint)(short)10, (ushort)(c.V0));
            // func_80047F60 is called with the S2 object, then func_80046D74 with 23 and 1, then
            // func_80047F98. The state becomes 4, and func_80048548 is called with 123 and then
            // 167, each with 1.
            c.A0 = ps.ReadU32(c.S2);
            c.RA = 2147572444u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 23u;
            c.A1 = 1u;
            c.RA = 2147572456u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147572464u;
            MediEvil_game.func_80047F98(c, m);
            c.A0 = 123u;
            c.A1 = 1u;
            c.V0 = 4u;
            ps.WriteU32(c.S2 + (uint)(short)232, c.V0);
            c.RA = 2147572484u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 167u;
            c.A1 = 1u;
            c.RA = 2147572496u;
            MediEvil_game.func_80048548(c, m);
            goto L22;
L20:
            c.V1 = ps.ReadU32(c.S2 + (uint)(short)276);
            if (c.V1 != 0u)
            {
                c.V0 = (uint)((short)ps.ReadU16(c.S2 + (uint)(short)220));
                c.V0 = (uint)(((int)c.V0 < 16385) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 4096u;
                }
                else
                {
                    c.V0 = 4096u;
                    c.V0 = ps.ReadU32(c.V1 + (uint)(short)4);
                    c.V0 = c.V0 | 16u;
                    ps.WriteU32(c.V1 + (uint)(short)4, c.V0);
                    ps.WriteU32(c.S2 + (uint)(short)276, 0u);
                    c.V0 = 4096u;
                }
                // Whether or not the release ran, the S2+24 block is reset, halfword 220 rises by
                // 512 and is copied into the global block, and func_800A4F4C is called.
                c.V1 = ps.ReadU16(c.S2 + (uint)(short)220);
                c.A0 = 2148466688u;
                ps.WriteU32(c.S2 + (uint)(short)24, c.V0);
                ps.WriteU32(c.S2 + (uint)(short)28, 0u);
                ps.WriteU32(c.S2 + (uint)(short)32, c.V0);
                ps.WriteU32(c.S2 + (uint)(short)36, 0u);
                ps.WriteU16(c.S2 + (uint)(short)40, (ushort)(c.V0));
                c.V1 = c.V1 + 512u;
                ps.WriteU16(c.S2 + (uint)(short)220, (ushort)(c.V1));
                c.V0 = c.V1;
                ps.WriteU16(c.A0 + (uint)(short)14788, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
                c.A0 = c.A0 + 14788u;
                ps.WriteU16(c.A0 + (uint)(short)8, (ushort)(c.V0));
                c.V0 = ps.ReadU16(c.S2 + (uint)(short)220);
                c.A1 = (uint)(c.S2 + 24u);
                ps.WriteU16(c.A0 + (uint)(short)16, (ushort)(c.V0));
                c.RA = 2147572636u;
                MediEvil_game.func_800A4F4C(c, m);
            }
            // func_80015D34 with the S2+228 value and 1 decides the exit: a non-zero result leaves
            // the state at 4 for a later call.
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)228);
            c.A1 = 1u;
            c.RA = 2147572648u;
            func_80015D34(c, m);
            if (c.V0 != 0u)
            {
                goto L22;
            }
            // On a zero result, the S2+276 object, if still held, gets the same 16 bit and the
            // word is zeroed. func_80058688 then gets the S2+228 value, which is zeroed.
            // func_80047F60, func_80046D74 with 11 and 1, func_80047F98 and func_8004C4EC with the
            // shared record and 1 run before the state becomes 5.
            c.V1 = ps.ReadU32(c.S2 + (uint)(short)276);
            if (c.V1 != 0u)
            {
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)4);
                c.V0 = c.V0 | 16u;
                ps.WriteU32(c.V1 + (uint)(short)4, c.V0);
                ps.WriteU32(c.S2 + (uint)(short)276, 0u);
            }
            c.A0 = ps.ReadU32(c.S2 + (uint)(short)228);
            c.RA = 2147572704u;
            MediEvil_game.func_80058688(c, m);
            c.A0 = ps.ReadU32(c.S2);
            ps.WriteU32(c.S2 + (uint)(short)228, 0u);
            c.RA = 2147572716u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 11u;
            c.A1 = 1u;
            c.RA = 2147572728u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147572736u;
            MediEvil_game.func_80047F98(c, m);
            c.V0 = 528482304u;
            c.A0 = ps.ReadU32(c.V0 + (uint)(short)164);
            c.A1 = 1u;
            c.RA = 2147572752u;
            MediEvil_game.func_8004C4EC(c, m);
            c.V0 = 5u;
L21:
            ps.WriteU32(c.S2 + (uint)(short)232, c.V0);
L22:
            c.RA = ps.ReadU32(c.SP + (uint)(short)52u);
            c.S4 = ps.ReadU32(c.SP + (uint)(short)48u);
            c.S3 = ps.ReadU32(c.SP + (uint)(short)44u);
            c.S2 = ps.ReadU32(c.SP + (uint)(short)40u);
            c.S1 = ps.ReadU32(c.SP + (uint)(short)36u);
            c.S0 = ps.ReadU32(c.SP + (uint)(short)32u);
            c.V0 = 0u;
            c.SP = c.SP + 56u;
            return;
L23:
            c.S1 = 0u;
            c.S4 = 528482304u;
            c.S3 = 512u;
            c.S2 = c.A1;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = ps.ReadU32(c.S4 + (uint)(short)164);
                c.S0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)36);
                ps.WriteU32(c.S0 + (uint)(short)76, c.V0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)40);
                c.S2 = c.S2 + 4u;
                ps.WriteU32(c.S0 + (uint)(short)80, c.V0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)44);
                c.S1 = c.S1 + 1u;
                ps.WriteU32(c.S0 + (uint)(short)84, c.V0);
                c.RA = 2147573948u;
                MediEvil_game.func_800A43B8(c, m);
                // In L23, halfword 32 is the low two bits of the func_800A43B8 result plus 8, so
                // it ranges from 8 to 11.
                c.V0 = c.V0 & 3u;
                c.V0 = c.V0 + 8u;
                ps.WriteU16(c.S0 + (uint)(short)32, (ushort)(c.V0));
                // Inside the loop, halfword 30 is written only when the loop continues, so the
                // store after the loop covers the fourth object; all four end with 512.
                c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    break;
                }
                ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.S3));
            } while (true);
            ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.S3));
            // L23 then passes control to Dispatcher.Call with a fixed address and returns; L25 and
            // L26 end the same way.
            Dispatcher.Call(c, m, 2147574496u);
            return;
L24:
            c.S1 = 0u;
            c.S4 = 528482304u;
            c.S3 = 128u;
            c.S2 = c.A1;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = ps.ReadU32(c.S4 + (uint)(short)164);
                c.S0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)36);
                ps.WriteU32(c.S0 + (uint)(short)76, c.V0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)40);
                c.S2 = c.S2 + 4u;
                ps.WriteU32(c.S0 + (uint)(short)80, c.V0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)44);
                c.S1 = c.S1 + 1u;
                ps.WriteU32(c.S0 + (uint)(short)84, c.V0);
                c.RA = 2147574044u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 16u;
                ps.WriteU16(c.S0 + (uint)(short)32, (ushort)(c.V0));
                c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    break;
                }
                ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.S3));
            } while (true);
            ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.S3));
            // It then sets V1 to the shared record and V0 to 90, calls func_800162DC directly and
            // returns.
            c.V0 = 528482304u;
            c.V1 = ps.ReadU32(c.V0 + (uint)(short)164);
            c.V0 = 90u;
            func_800162DC(c, m);
            return;
L25:
            c.S1 = 0u;
            c.S4 = 528482304u;
            c.S3 = 384u;
            c.S2 = c.A1;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = ps.ReadU32(c.S4 + (uint)(short)164);
                c.S0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)36);
                ps.WriteU32(c.S0 + (uint)(short)76, c.V0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)40);
                c.S2 = c.S2 + 4u;
                c.V0 = c.V0 - 1000u;
                ps.WriteU32(c.S0 + (uint)(short)80, c.V0);
                c.V0 = ps.ReadU32(c.V1 + (uint)(short)44);
                c.S1 = c.S1 + 1u;
                ps.WriteU32(c.S0 + (uint)(short)84, c.V0);
                c.RA = 2147574152u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 16u;
                ps.WriteU16(c.S0 + (uint)(short)32, (ushort)(c.V0));
                c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                if (c.V0 == (uint)0u)
                {
                    break;
                }
                ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.S3));
            } while (true);
            ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.S3));
            c.V0 = 528482304u;
            c.V1 = ps.ReadU32(c.V0 + (uint)(short)164);
            // Halfword 98 of the shared record is set to 60, and func_80066E28 is called with 163,
            // 0, 0, 0 and 0 at SP+16; its result is not kept.
            c.V0 = 60u;
            c.A0 = 163u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            ps.WriteU16(c.V1 + (uint)(short)98, (ushort)(c.V0));
            ps.WriteU32(c.SP + (uint)(short)16u, 0u);
            c.RA = 2147574216u;
            MediEvil_game.func_80066E28(c, m);
            Dispatcher.Call(c, m, 2147574496u);
            return;
L26:
            c.S1 = 0u;
            c.S4 = 2147614720u;
            c.S3 = c.S4 - 15564u;
            c.S2 = c.A1;
            do
            {
                Interrupts.Poll(c, m);
                c.S0 = ps.ReadU32(c.S2 + (uint)(short)0);
                c.S2 = c.S2 + 4u;
                c.RA = 2147574252u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)((short)ps.ReadU16(c.S4 - (uint)(short)15564));
                c.V0 = c.V0 & 63u;
                c.V1 = c.V1 - 32u;
                c.V1 = c.V1 + c.V0;
                ps.WriteU32(c.S0 + (uint)(short)76, c.V1);
                c.RA = 2147574276u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)((short)ps.ReadU16(c.S3 + (uint)(short)2));
                c.V0 = c.V0 & 63u;
                c.V1 = c.V1 - 32u;
                c.V1 = c.V1 + c.V0;
                ps.WriteU32(c.S0 + (uint)(short)80, c.V1);
                c.RA = 2147574300u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)((short)ps.ReadU16(c.S3 + (uint)(short)4));
                c.V0 = c.V0 & 63u;
                c.V1 = c.V1 - 32u;
                c.V1 = c.V1 + c.V0;
                // The new group at 76 to 84 is also copied into offsets 56, 60 and 64.
                c.V0 = ps.ReadU32(c.S0 + (uint)(short)76);
                ps.WriteU32(c.S0 + (uint)(short)84, c.V1);
                c.V1 = ps.ReadU32(c.S0 + (uint)(short)80);
                c.A0 = ps.ReadU32(c.S0 + (uint)(short)84);
                c.S1 = c.S1 + 1u;
                ps.WriteU32(c.S0 + (uint)(short)56, c.V0);
                ps.WriteU32(c.S0 + (uint)(short)60, c.V1);
                ps.WriteU32(c.S0 + (uint)(short)64, c.A0);
                c.RA = 2147574352u;
                MediEvil_game.func_800A43B8(c, m);
                // Halfword 32 gets 16 to 23 as in L24, and halfword 30 is set to 128 inside the
                // loop, so all four objects receive it.
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 16u;
                ps.WriteU16(c.S0 + (uint)(short)32, (ushort)(c.V0));
                c.V0 = 128u;
                ps.WriteU16(c.S0 + (uint)(short)30, (ushort)(c.V0));
                c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
            } while (c.V0 != 0u);
            Dispatcher.Call(c, m, 2147574496u);
            return;
L27:
            c.S1 = 0u;
            c.S4 = 2147614720u;
            c.S3 = c.S4 - 15556u;
            c.S2 = c.A1;
            c.S0 = ps.ReadU32(c.S2 + (uint)(short)0);
            c.V0 = (uint)((short)ps.ReadU16(c.S4 - (uint)(short)15556));
            Dispatcher.Call(c, m, 2147574420u);
        }
    }
}
