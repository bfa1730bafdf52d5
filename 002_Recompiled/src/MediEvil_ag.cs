/*
 * Routines acting on a structure whose address is held in the word at 528482304u + 164, called the
 * object below. They keep a counter, pointed to by [object+144], in step with the word at
 * [object+12]+48, and pass it to func_800A7A3C as a three-halfword record. They walk a byte table
 * reached through [[[[object+116]+4]+32]+20], setting or clearing bit 0 of each entry and treating
 * entry 12 the opposite way. The entry count is re-read from the halfword at [object+116]+18 on
 * each pass. Several methods enter or resume inside this logic and rely on registers and a 40-byte
 * stack frame set up by their caller.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ag
    {
        /// <summary>
        /// Refreshes the counter from the object, hands it to func_800A7A3C, and then sets the flag
        /// bits of the byte table according to whether the counter is positive. Last, it may adjust
        /// the word at object+80. It saves S0, S1, S2 and RA in a 40-byte frame at SP+24..SP+36 and
        /// restores them before returning; func_80010180_ag and the loop-step methods below release
        /// the same frame layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010118_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Reserves 40 bytes: SP+16..SP+20 hold the record built below, and SP+24..SP+36 hold
            // the saved registers.
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 28u, c.S1);
            // S1 keeps this base for the whole method, so the object pointer at S1+164 can be
            // re-read after each call.
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S2);
            a.WriteU32(c.SP + 24u, c.S0);
            // S2 points to the counter word, and S0 to the structure whose word at +48 is the
            // source of the counter. Both are read before the calls and held in S registers across
            // them.
            c.S2 = a.ReadU32(c.V0 + 144u);
            c.S0 = a.ReadU32(c.V0 + 12u);
            // RA is set to a fixed value before each call; the method's own RA is saved at SP+36
            // and reloaded at exit, so the callees may overwrite it.
            c.RA = 2147549508u;
            // No argument registers are set before this call or the next one.
            MediEvil_game.func_80047FC8(c, m);
            c.RA = 2147549516u;
            MediEvil_game.func_8004BABC(c, m);
            // func_80046D74 receives 1 in both A0 and A1.
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147549528u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = a.ReadU32(c.S0 + 48u);
            c.A0 = c.SP + 16u;
            a.WriteU32(c.S2, c.V0);
            // Builds a three-halfword record at SP+16: two zeros, then the counter's halfword
            // shifted left by 5. A counter of 3 gives 96, and because the result is cut to 16
            // bits, 2048 or more wraps (2048 gives 0).
            a.WriteU16(c.SP + 16u, (ushort)(0u));
            a.WriteU16(c.SP + 18u, (ushort)(0u));
            c.V0 = a.ReadU16(c.S2);
            c.A1 = c.S2 + 4u;
            c.V0 = c.V0 << 5;
            a.WriteU16(c.SP + 20u, (ushort)(c.V0));
            c.RA = 2147549568u;
            // func_800A7A3C receives the record address in A0 and the address just past the
            // counter word (S2+4) in A1.
            MediEvil_game.func_800A7A3C(c, m);
            // The counter is re-read after the call and tested as a signed value. A positive
            // counter selects the first pattern, and zero or negative selects the second.
            c.V0 = a.ReadU32(c.S2);
            if ((int)c.V0 > (int)0)
            {
                // The entry count is the halfword at [object+116]+18; a count of 0 leaves the
                // table untouched.
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                }
                else
                {
                    // A0 is the entry index, A2 the fixed index 12 that gets the opposite
                    // treatment, and A1 the base used to re-fetch the object pointer on each pass.
                    c.A0 = 0u;
                    c.A2 = 12u;
                    c.A1 = c.S1;
                    do
                    {
                        // Polls interrupts on every pass before touching the table.
                        Interrupts.Poll(c, m);
                        // Entry 12 has bit 0 cleared while every other entry has it set. With a
                        // count of 14, entries 0-11 and 13 end with bit 0 set and entry 12 ends
                        // with it clear.
                        if (c.A0 == c.A2)
                        {
                            // The table address is followed again through the whole pointer chain
                            // on every pass rather than cached, so a link changed between passes
                            // is picked up.
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V0 = a.ReadU8(c.V1 + 12u);
                            // Masking with 254 clears only bit 0 and keeps the other seven bits.
                            c.V0 = c.V0 & 254u;
                            a.WriteU8(c.V1 + 12u, (byte)(c.V0));
                        }
                        else
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = a.ReadU8(c.V1);
                            // ORing 1 sets bit 0 without changing the other bits.
                            c.V0 = c.V0 | 1u;
                            a.WriteU8(c.V1, (byte)(c.V0));
                        }
                        // The count is re-read after each entry and compared as signed ints, so
                        // the loop ends once the index reaches it; a count lowered below the index
                        // during the walk also ends it.
                        c.V0 = a.ReadU32(c.A1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V0 = 528482304u;
                    } while (true);
                }
            }
            else
            {
                // A counter of zero or less runs the same walk with the pattern reversed: entry 12
                // gets bit 0 set and the others get it cleared.
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A2 = 12u;
                    c.A1 = c.S1;
                    do
                    {
                        Interrupts.Poll(c, m);
                        if (c.A0 == c.A2)
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V0 = a.ReadU8(c.V1 + 12u);
                            c.V0 = c.V0 | 1u;
                            a.WriteU8(c.V1 + 12u, (byte)(c.V0));
                        }
                        else
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = a.ReadU8(c.V1);
                            c.V0 = c.V0 & 254u;
                            a.WriteU8(c.V1, (byte)(c.V0));
                        }
                        c.V0 = a.ReadU32(c.A1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
            // After either walk, the object pointer is re-read into A0 and the halfword at
            // [object+12]+4 is compared with 237. Only on a match, and only when the counter is
            // zero, is the word at object+80 changed.
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU16(c.V0 + 4u);
            c.V0 = 237u;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.S2);
                if (c.V0 != 0u)
                {
                    // The counter is non-zero, so object+80 is left as it is.
                    c.V1 = 4294770688u;
                }
                else
                {
                    // 4294770688 ORed with 65535 gives the mask 0xFFFDFFFF, which clears bit 17 of
                    // object+80 before bit 1 is set. An input of 0x00020000 becomes 0x00000002.
                    c.V1 = 4294770688u;
                    c.V0 = a.ReadU32(c.A0 + 80u);
                    c.V1 = c.V1 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 2u;
                    a.WriteU32(c.A0 + 80u, c.V0);
                }
            }
            // Reloads the saved registers from their slots and releases the 40-byte frame.
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Starts at the counter test of func_80010118_ag and runs the same two table walks and the
        /// same closing check. It has no prologue: S1 must hold 528482304, S2 the counter address,
        /// and the 40-byte frame with saved RA, S0, S1 and S2 must be on the stack, because it
        /// reloads those registers and pops the frame before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // The signed test on the counter chooses the pattern exactly as in func_80010118_ag.
            c.V0 = a.ReadU32(c.S2);
            if ((int)c.V0 > (int)0)
            {
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A2 = 12u;
                    c.A1 = c.S1;
                    do
                    {
                        // As in the positive branch of func_80010118_ag, entry 12 is cleared and
                        // all others are set.
                        Interrupts.Poll(c, m);
                        if (c.A0 == c.A2)
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V0 = a.ReadU8(c.V1 + 12u);
                            c.V0 = c.V0 & 254u;
                            a.WriteU8(c.V1 + 12u, (byte)(c.V0));
                        }
                        else
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = a.ReadU8(c.V1);
                            c.V0 = c.V0 | 1u;
                            a.WriteU8(c.V1, (byte)(c.V0));
                        }
                        c.V0 = a.ReadU32(c.A1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V0 = 528482304u;
                    } while (true);
                }
            }
            else
            {
                // A counter of zero or less reverses the pattern.
                c.V0 = a.ReadU32(c.S1 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A2 = 12u;
                    c.A1 = c.S1;
                    do
                    {
                        Interrupts.Poll(c, m);
                        if (c.A0 == c.A2)
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V0 = a.ReadU8(c.V1 + 12u);
                            c.V0 = c.V0 | 1u;
                            a.WriteU8(c.V1 + 12u, (byte)(c.V0));
                        }
                        else
                        {
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU32(c.V0 + 4u);
                            c.V0 = a.ReadU32(c.V0 + 32u);
                            c.V1 = a.ReadU32(c.V0 + 20u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = a.ReadU8(c.V1);
                            c.V0 = c.V0 & 254u;
                            a.WriteU8(c.V1, (byte)(c.V0));
                        }
                        c.V0 = a.ReadU32(c.A1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
            // The closing check reads the counter through S2, so S2 must still point at it here.
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU16(c.V0 + 4u);
            c.V0 = 237u;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.S2);
                if (c.V0 != 0u)
                {
                    c.V1 = 4294770688u;
                }
                else
                {
                    c.V1 = 4294770688u;
                    c.V0 = a.ReadU32(c.A0 + 80u);
                    c.V1 = c.V1 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 2u;
                    a.WriteU32(c.A0 + 80u, c.V0);
                }
            }
            // Pops the caller-built frame; without that frame on the stack, unrelated words would
            // be loaded into RA and the S registers.
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs one step of the table walk, entered with A0 as the index, A1 as the base and A2 as
        /// 12. For any index other than A2 it continues in func_800101FC. For index 12 it follows
        /// the pointer chain up to [[object+116]+4] and then passes control to Call with a fixed
        /// target address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101B8_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Indices other than 12 take the bit-setting path.
            if (c.A0 != c.A2)
            {
                func_800101FC(c, m);
                return;
            }
            c.V0 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            // Control leaves through Call with the partial pointer chain left in V0.
            Call(c, m, 2147549656u);
        }

        /// <summary>
        /// Finishes an entry-12 step. It expects V0 to hold [[object+116]+4], follows the last two
        /// links and clears bit 0 of table byte 12, then advances the index. If entries remain, it
        /// goes through Call with V0 reset to the base; otherwise it runs the closing check and
        /// pops the 40-byte frame, so it needs S2 and that frame from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // The reads at V0+32 and then +20 complete the chain to the table; the byte at +12 is
            // entry 12, matching A0 on this path.
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            c.V0 = a.ReadU8(c.V1 + 12u);
            c.V0 = c.V0 & 254u;
            a.WriteU8(c.V1 + 12u, (byte)(c.V0));
            c.V0 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU16(c.V0 + 18u);
            // Advances the index and compares it, signed, against the freshly read count; with a
            // count of 13 this step is the last.
            c.A0 = c.A0 + 1u;
            c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = 528482304u;
                // Further entries continue through Call with a fixed target address.
                Call(c, m, 2147549624u);
                return;
            }
            // With the walk finished, this applies the same closing check on object+80 as
            // func_80010118_ag.
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU16(c.V0 + 4u);
            c.V0 = 237u;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.S2);
                if (c.V0 != 0u)
                {
                    c.V1 = 4294770688u;
                }
                else
                {
                    c.V1 = 4294770688u;
                    c.V0 = a.ReadU32(c.A0 + 80u);
                    c.V1 = c.V1 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 2u;
                    a.WriteU32(c.A0 + 80u, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Runs the set-bit step for an index other than 12. It sets bit 0 of table byte A0,
        /// advances A0, and either continues through Call or runs the closing check and releases
        /// the caller's 40-byte frame. On entry, A1 must hold 528482304 and S2 the counter address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101FC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.V0 + 20u);
            // The byte address is the table base plus the index, so index 5 touches the byte at
            // table+5.
            c.V1 = c.V1 + c.A0;
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 | 1u;
            a.WriteU8(c.V1, (byte)(c.V0));
            c.V0 = a.ReadU32(c.A1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU16(c.V0 + 18u);
            c.A0 = c.A0 + 1u;
            c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
            // While A0 is below the count, control goes back through Call, with V0 holding the
            // base.
            if (c.V0 != 0u)
            {
                c.V0 = 528482304u;
                Call(c, m, 2147549624u);
                return;
            }
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = a.ReadU16(c.V0 + 4u);
            c.V0 = 237u;
            // object+80 is written only when this halfword is 237 and the counter is zero.
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.S2);
                if (c.V0 != 0u)
                {
                    c.V1 = 4294770688u;
                }
                else
                {
                    c.V1 = 4294770688u;
                    c.V0 = a.ReadU32(c.A0 + 80u);
                    c.V1 = c.V1 | 65535u;
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 2u;
                    a.WriteU32(c.A0 + 80u, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S2 = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Acts only when the signed byte at object+92 equals 6, storing 10000 at object+90 and
        /// incrementing the counter at [object+144]. When the counter steps from 0 to 1, it also
        /// sets the table flags for every entry but 12, sets flag bits on the object and related
        /// structures, and makes three calls. Every time the byte is 6, it then copies the counter
        /// to [object+12]+48, sends it to func_800A7A3C and calls func_80046F04. It uses a 48-byte
        /// frame saving RA, S2, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010390(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // A1 holds the base; the walk below keeps a copy in A2 and resets A1 to the same value
            // on each pass.
            c.A1 = 528482304u;
            c.A0 = a.ReadU32(c.A1 + 164u);
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V1 = 6u;
            // S2 is an address, [object+12]+48, not a loaded value. The counter is later written
            // there, the reverse of the copy that func_80010118_ag makes.
            c.S2 = c.V0 + 48u;
            // The byte is sign-extended, so only a stored byte of exactly 6 takes the update path.
            c.V0 = (uint) ((int)(sbyte)a.ReadU8(c.A0 + 92u));
            c.S1 = a.ReadU32(c.A0 + 144u);
            if (c.V0 != c.V1)
            {
                c.V0 = 10000u;
            }
            else
            {
                c.V0 = 10000u;
                a.WriteU16(c.A0 + 90u, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.S1);
                c.V1 = 1u;
                // The incremented counter is written back on both branches, and only a result of 1
                // (a counter that was 0) triggers the walk. A counter of 0xFFFFFFFF wraps to 0
                // here and skips it.
                c.V0 = c.V0 + 1u;
                if (c.V0 != c.V1)
                {
                    a.WriteU32(c.S1, c.V0);
                }
                else
                {
                    a.WriteU32(c.S1, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 116u);
                    c.V0 = a.ReadU16(c.V0 + 18u);
                    if (c.V0 == 0u)
                    {
                        c.A0 = 0u;
                    }
                    else
                    {
                        // This is the same walk as the positive branch of func_80010118_ag: entry
                        // 12 is cleared and the others are set. A0 is reused as the index, so the
                        // object pointer it held is fetched again afterwards.
                        c.A0 = 0u;
                        c.A3 = 12u;
                        c.A2 = c.A1;
                        do
                        {
                            Interrupts.Poll(c, m);
                            if (c.A0 == c.A3)
                            {
                                c.V0 = a.ReadU32(c.A2 + 164u);
                                c.V0 = a.ReadU32(c.V0 + 116u);
                                c.V0 = a.ReadU32(c.V0 + 4u);
                                c.V0 = a.ReadU32(c.V0 + 32u);
                                c.V1 = a.ReadU32(c.V0 + 20u);
                                c.V0 = a.ReadU8(c.V1 + 12u);
                                c.V0 = c.V0 & 254u;
                                a.WriteU8(c.V1 + 12u, (byte)(c.V0));
                            }
                            else
                            {
                                c.V0 = a.ReadU32(c.A2 + 164u);
                                c.V0 = a.ReadU32(c.V0 + 116u);
                                c.V0 = a.ReadU32(c.V0 + 4u);
                                c.V0 = a.ReadU32(c.V0 + 32u);
                                c.V1 = a.ReadU32(c.V0 + 20u);
                                c.V1 = c.V1 + c.A0;
                                c.V0 = a.ReadU8(c.V1);
                                c.V0 = c.V0 | 1u;
                                a.WriteU8(c.V1, (byte)(c.V0));
                            }
                            c.A1 = 528482304u;
                            c.V0 = a.ReadU32(c.A1 + 164u);
                            c.V0 = a.ReadU32(c.V0 + 116u);
                            c.V0 = a.ReadU16(c.V0 + 18u);
                            c.A0 = c.A0 + 1u;
                            c.V0 = (uint) ((int)c.A0 < (int)c.V0 ? 1 : 0);
                        } while (c.V0 != 0u);
                    }
                }
                // The counter is read back and compared with 1 again to decide on the extra setup.
                c.V1 = a.ReadU32(c.S1);
                c.V0 = 1u;
                if (c.V1 != c.V0)
                {
                    // S0 gets the base on both branches; the setup below uses it to re-fetch the
                    // object after each call.
                    c.S0 = 528482304u;
                }
                else
                {
                    c.S0 = 528482304u;
                    c.A0 = a.ReadU32(c.S0 + 164u);
                    c.V0 = a.ReadU32(c.A0 + 80u);
                    c.V1 = a.ReadU32(c.A0 + 124u);
                    // Sets, each by OR so other bits are kept, bit 4 of object+80, bit 0 of the
                    // halfword at [[object+124]+4]+1230, bit 15 of [object+12]+44 and bit 15 of
                    // object+76.
                    c.V0 = c.V0 | 16u;
                    a.WriteU32(c.A0 + 80u, c.V0);
                    c.V1 = a.ReadU32(c.V1 + 4u);
                    c.V0 = a.ReadU16(c.V1 + 1230u);
                    c.V0 = c.V0 | 1u;
                    a.WriteU16(c.V1 + 1230u, (ushort)(c.V0));
                    c.V1 = a.ReadU32(c.A0 + 12u);
                    c.V0 = a.ReadU32(c.V1 + 44u);
                    c.V0 = c.V0 | 32768u;
                    a.WriteU32(c.V1 + 44u, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 76u);
                    c.A1 = 49152u;
                    c.V0 = c.V0 | 32768u;
                    a.WriteU32(c.A0 + 76u, c.V0);
                    // func_8004E730 receives the word at [object+12]+52 (S2+4) in A0, 49152 in A1
                    // and 0 in A2.
                    c.A0 = a.ReadU32(c.S2 + 4u);
                    c.A2 = 0u;
                    c.RA = 2147550492u;
                    MediEvil_game.func_8004E730(c, m);
                    // func_8004BB74 receives the object pointer, re-read from the base because A0
                    // held the previous argument.
                    c.A0 = a.ReadU32(c.S0 + 164u);
                    c.RA = 2147550504u;
                    MediEvil_game.func_8004BB74(c, m);
                    c.A0 = 248u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.V0 = 90u;
                    c.V1 = a.ReadU32(c.S0 + 164u);
                    c.A3 = c.A1;
                    // 90 goes to the halfword at object+98 before the next call.
                    a.WriteU16(c.V1 + 98u, (ushort)(c.V0));
                    // func_80066E28 receives 248 in A0 and zeros in A1-A3, with a zero word
                    // written at SP+16 just before the call.
                    a.WriteU32(c.SP + 16u, 0u);
                    c.RA = 2147550540u;
                    MediEvil_game.func_80066E28(c, m);
                }
                // Copies the counter into [object+12]+48 and builds the same three-halfword record
                // as func_80010118_ag, here at SP+24, ending with the counter's halfword shifted
                // left by 5.
                c.V0 = a.ReadU32(c.S1);
                c.A0 = c.SP + 24u;
                a.WriteU32(c.S2, c.V0);
                a.WriteU16(c.SP + 24u, (ushort)(0u));
                a.WriteU16(c.SP + 26u, (ushort)(0u));
                c.V0 = a.ReadU16(c.S1);
                c.A1 = c.S1 + 4u;
                c.V0 = c.V0 << 5;
                a.WriteU16(c.SP + 28u, (ushort)(c.V0));
                c.RA = 2147550580u;
                MediEvil_game.func_800A7A3C(c, m);
                c.RA = 2147550588u;
                // func_80046F04 runs after the record is sent, still only on the byte-equals-6
                // path.
                MediEvil_game.func_80046F04(c, m);
            }
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Chooses one of three calls using a record whose address is stored at 2148466688 - 9432.
        /// If the record's first halfword is not 1, it calls func_80047210. Otherwise, a signed
        /// byte of 1 at object+92 leads to func_800458E8 with the record's words at +4 and +8,
        /// except when that +4 word differs from [[2148466688-9412]+1328] and the halfword at [[+4
        /// word]+12]+4 is not 11. Those cases, and any other byte value, use a table lookup feeding
        /// func_80048548. It uses a 24-byte frame holding only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010594(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9432u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU16(c.A1 + 0u);
            c.V0 = 1u;
            // V1 keeps the halfword, which is 1 on the else path, so the next test compares the
            // object's byte against 1 as well.
            if (c.V1 != c.V0)
            {
                c.V0 = 528482304u;
                c.RA = 2147550876u;
                MediEvil_game.func_80047210(c, m);
            }
            else
            {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = (uint) ((int)(sbyte)a.ReadU8(c.V0 + 92u));
                bool useTable = true;
                if (c.V0 != c.V1)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V0 = 2148466688u;
                    // A0 is the record's word at +4 and V0 the word at +1328 of the structure at
                    // 2148466688 - 9412; equal pointers go straight to func_800458E8.
                    c.V0 = a.ReadU32(c.V0 - 9412u);
                    c.A0 = a.ReadU32(c.A1 + 4u);
                    c.V0 = a.ReadU32(c.V0 + 1328u);
                    useTable = false;
                    if (c.A0 != c.V0)
                    {
                        c.V0 = a.ReadU32(c.A0 + 12u);
                        c.V1 = a.ReadU16(c.V0 + 4u);
                        c.V0 = 11u;
                        // Different pointers use the table only when the halfword at [A0+12]+4 is
                        // not 11. V0 is reset to 2148466688 because the table lookup addresses
                        // memory relative to it.
                        useTable = c.V1 != c.V0;
                        c.V0 = 2148466688u;
                    }
                    if (!useTable)
                    {
                        // A0 still holds the record's word at +4, while A1 is replaced by its word
                        // at +8.
                        c.A1 = a.ReadU32(c.A1 + 8u);
                        c.RA = 2147550732u;
                        MediEvil_game.func_800458E8(c, m);
                    }
                }
                if (useTable)
                {
                    // The word at 2148466688 - 4564 selects the byte within a table entry. Values
                    // 9 and 10 read offset 4; every other value reads offset 0, including values
                    // with the top bit set, because the comparisons are unsigned.
                    c.V1 = a.ReadU32(c.V0 - 4564u);
                    c.V0 = (uint) (c.V1 < 11u ? 1 : 0);
                    uint fieldOffset = 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint) (c.V1 < 9u ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint) (c.V1 < 9u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            fieldOffset = 4u;
                        }
                    }
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 9412u);
                    c.V1 = 2148401152u;
                    // The entry index is the word at +12 of the structure at 2148466688 - 9412,
                    // and the shifts and adds multiply it by 6. Index 2 gives an entry 12 bytes
                    // past 2148401152 - 32664, and a selector of 10 then reads the byte 16 bytes
                    // past that base.
                    c.A0 = a.ReadU32(c.V0 + 12u);
                    c.V1 = c.V1 - 32664u;
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.A0 = a.ReadU8(c.V0 + fieldOffset);
                    // func_80048548 receives that byte in A0 and 1 in A1.
                    c.A1 = 1u;
                    c.RA = 2147550860u;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            // Reloads RA and releases the 24-byte frame on all three paths.
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// When the counter at [object+144] is 2 or more, this calls func_8003B27C for each entry
        /// index except 12 and passes each result to func_800A4CFC, together with the address just
        /// past the counter. A counter of 0 or 1 does nothing. It uses a 32-byte frame saving RA,
        /// S0, S1 and S2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800106AC_ag(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V1 = 528482304u;
            c.A0 = a.ReadU32(c.V1 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S1 = a.ReadU32(c.A0 + 144u);
            c.V0 = a.ReadU32(c.S1 + 0u);
            // The comparison is unsigned, so any counter value from 2 up to 0xFFFFFFFF runs the
            // loop.
            c.V0 = (uint) (c.V0 < 2u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU32(c.A0 + 116u);
                c.V0 = a.ReadU16(c.V0 + 18u);
                if (c.V0 == 0u)
                {
                    c.S0 = 0u;
                }
                else
                {
                    // S0 holds the index and S2 the value 12 that is skipped.
                    c.S0 = 0u;
                    c.S2 = 12u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        if (c.S0 != c.S2)
                        {
                            // V1 holds the base here: it is set before the loop and reset at the
                            // end of each pass after the calls.
                            c.A0 = a.ReadU32(c.V1 + 164u);
                            // func_8003B27C receives the object, the index masked to 16 bits and
                            // 0. Its V0 result becomes A0 for func_800A4CFC, with A1 set to the
                            // counter address plus 4.
                            c.A1 = c.S0 & 65535u;
                            c.A2 = 0u;
                            c.RA = 2147551000u;
                            MediEvil_game.func_8003B27C(c, m);
                            c.A0 = c.V0;
                            c.A1 = c.S1 + 4u;
                            c.RA = 2147551012u;
                            MediEvil_game.func_800A4CFC(c, m);
                        }
                        c.V1 = 528482304u;
                        c.V0 = a.ReadU32(c.V1 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU16(c.V0 + 18u);
                        // The count at [object+116]+18 is re-read after the calls, so a count
                        // changed by them takes effect at the next comparison.
                        c.S0 = c.S0 + 1u;
                        c.V0 = (uint) ((int)c.S0 < (int)c.V0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Runs as a leaf routine with no stack frame. It writes 1 to the byte at 2148466688 -
        /// 5829, then clears bit 1 of the word 20 bytes past 2147549184 + 28212 by masking with
        /// 4294967293 (0xFFFFFFFD), which keeps every other bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010764(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V1 = 2148466688u;
            c.V0 = 1u;
            a.WriteU8(c.V1 - 5829u, (byte)(c.V0));
            c.V1 = 2147549184u;
            c.V1 = c.V1 + 28212u;
            c.V0 = a.ReadU32(c.V1 + 20u);
            c.A0 = 4294967293u;
            c.V0 = c.V0 & c.A0;
            a.WriteU32(c.V1 + 20u, c.V0);
        }
    }
}
