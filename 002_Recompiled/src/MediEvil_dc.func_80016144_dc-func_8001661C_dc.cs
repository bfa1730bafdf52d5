/*
 * Places and updates groups of four linked elements, working only through the register fields of a
 * CpuContext and through PSMemory. The setup routines take an array of four element pointers in
 * A1. They fill each element's words at +76, +80 and +84 from a shared record or from a table of
 * three signed halfwords, and set its halfwords at +32 and +30. The shared record is found through
 * the word at offset 164 of a fixed base. The update routines take the same kind of array from
 * record+144, may move the positions, pass each element to func_800574F0, and then branch on
 * record or global values. func_8001661C_dc instead fills an object's buffers from four 24-byte
 * entries and a table entry. Several routines pop a 48-byte stack frame they never push, so they
 * must run only where SP already points at one holding saved RA and S0 to S4; func_80016154 and
 * func_80016180_dc also continue from register values left by earlier code.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Dispatch.Dispatcher;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Sets up the four elements from the pointer array in A1 at the position held in the
        /// shared record, with the middle coordinate lowered by 1000. It then sets record+98 to 60
        /// and calls func_80066E28 with A0 = 163 and the other arguments zero. It does not push a
        /// frame, but it restores RA and S0 to S4 from SP+24..44 and pops 48 bytes, so the caller
        /// must have saved them there.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80016144_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // S1 counts elements, S2 walks the pointer array four bytes at a time, and S3 holds
            // the 384 written to each element's halfword at +30.
            c.S1 = 0u;
            c.S4 = 528482304u;
            c.S3 = 384u;
            c.S2 = c.A1;
            while (true)
            {
                Interrupts.Poll(c, m);
                // The record pointer is read again from base+164 on every pass rather than being
                // kept in a register across the call to func_800A43B8.
                c.V1 = mem.ReadU32(c.S4 + 164u);
                c.S0 = mem.ReadU32(c.S2);
                c.V0 = mem.ReadU32(c.V1 + 36u);
                mem.WriteU32(c.S0 + 76u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40u);
                c.S2 = c.S2 + 4u;
                // Unsigned subtraction wraps, which gives the same bits as a signed subtract: a
                // stored 5000 becomes 4000, and 300 becomes -700 when the word is read as signed.
                c.V0 = c.V0 - 1000u;
                mem.WriteU32(c.S0 + 80u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 44u);
                c.S1 = c.S1 + 1u;
                mem.WriteU32(c.S0 + 84u, c.V0);
                c.RA = 2147574152u;
                MediEvil_game.func_800A43B8(c, m);
                // Keeping the low three bits and adding 16 limits the halfword at +32 to 16..23; a
                // return of 45 gives 45 & 7 = 5, so 21.
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 16u;
                mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                // The count is incremented before the test, so the loop runs exactly four times,
                // once per pointer. The break skips the +30 store for the fourth element, and the
                // line after the loop makes it instead.
                c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
            }
            mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 60u;
            c.A0 = 163u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // Along with A1 to A3, the stack word at SP+16 is cleared before func_80066E28 runs,
            // leaving A0 = 163 as the only non-zero input placed here.
            mem.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147574216u;
            MediEvil_game.func_80066E28(c, m);
            // These offsets (24 to 44) and the 48-byte pop must match the frame laid out before
            // entry, or RA and the saved registers come back wrong.
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Runs the first half of one element step. It copies the record's words at +36 and +40
        /// (less 1000) into the next element, advances S2 and S1, and leaves the record's word at
        /// +44 in V0. It relies on S4, S2 and S1 already being set as in func_80016144_dc, and ends
        /// by handing control to the dispatcher at a fixed address with that state in the
        /// registers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80016154(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.S4 + 164u);
            c.S0 = mem.ReadU32(c.S2);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            mem.WriteU32(c.S0 + 76u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40u);
            c.S2 = c.S2 + 4u;
            c.V0 = c.V0 - 1000u;
            mem.WriteU32(c.S0 + 80u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            c.S1 = c.S1 + 1u;
            // Nothing follows the dispatch in this method; V0, S0 and S1 are left as the state
            // func_80016180_dc reads on entry.
            Call(c, m, 2147574144u);
        }

        /// <summary>
        /// Finishes an element step: it stores V0 at S0+84 and picks the +32 value. While fewer
        /// than four elements are done, it stores the value in S3 at +30 and calls func_80016154
        /// for the next element. After the fourth, it runs the same tail as func_80016144_dc, but
        /// dispatches to a fixed address instead of restoring the frame.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80016180_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            mem.WriteU32(c.S0 + 84u, c.V0);
            c.RA = 2147574152u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 7u;
            c.V0 = c.V0 + 16u;
            mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
            // S1 was already incremented by func_80016154, so with a chain that starts from S1 = 0
            // this test sees 1 to 4 and stops the chain at four elements.
            c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
            if (c.V0 != 0u)
            {
                mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                func_80016154(c, m);
                return;
            }
            mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 60u;
            c.A0 = 163u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            mem.WriteU32(c.SP + 16u, 0u);
            c.RA = 2147574216u;
            MediEvil_game.func_80066E28(c, m);
            // The frame restore is not done here; it is left to the code at the dispatched
            // address.
            Call(c, m, 2147574496u);
        }

        /// <summary>
        /// Places the four elements around the point in the table of three signed halfwords at S3,
        /// offsetting each coordinate by a value in -32..31. It copies the position into +56..+64,
        /// sets +32 to 16..23 and sets +30 to 128. Like func_80016144_dc, it pops a 48-byte frame
        /// it did not push.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_800161D0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.S1 = 0u;
            c.S4 = 2147614720u;
            // S4 - 15564 and S3 are the same address, so the reads below take the table's
            // halfwords at offsets 0, 2 and 4.
            c.S3 = c.S4 - 15564u;
            c.S2 = c.A1;
            do
            {
                Interrupts.Poll(c, m);
                c.S0 = mem.ReadU32(c.S2);
                c.S2 = c.S2 + 4u;
                c.RA = 2147574252u;
                MediEvil_game.func_800A43B8(c, m);
                // The halfword is sign-extended before the offset is added. With a table value of
                // 100 and a call result of 71, 71 & 63 = 7 and 100 - 32 + 7 = 75.
                c.V1 = (uint)(short)mem.ReadU16(c.S4 - 15564u);
                c.V0 = c.V0 & 63u;
                c.V1 = c.V1 - 32u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.S0 + 76u, c.V1);
                c.RA = 2147574276u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 2u);
                c.V0 = c.V0 & 63u;
                c.V1 = c.V1 - 32u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.S0 + 80u, c.V1);
                c.RA = 2147574300u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                c.V0 = c.V0 & 63u;
                c.V1 = c.V1 - 32u;
                c.V1 = c.V1 + c.V0;
                // The three finished coordinates are read back from +76..+84 and copied unchanged
                // into +56..+64, so both triples start out equal.
                c.V0 = mem.ReadU32(c.S0 + 76u);
                mem.WriteU32(c.S0 + 84u, c.V1);
                c.V1 = mem.ReadU32(c.S0 + 80u);
                c.A0 = mem.ReadU32(c.S0 + 84u);
                c.S1 = c.S1 + 1u;
                mem.WriteU32(c.S0 + 56u, c.V0);
                mem.WriteU32(c.S0 + 60u, c.V1);
                mem.WriteU32(c.S0 + 64u, c.A0);
                c.RA = 2147574352u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 16u;
                mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                c.V0 = 128u;
                mem.WriteU16(c.S0 + 30u, (ushort)c.V0);
                // S1 starts at 0 and is incremented before this test, so the do-while body runs
                // four times.
                c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
            } while (c.V0 != 0u);
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Sets each of the four elements exactly to the table point at S3, eight bytes past the
        /// one func_800161D0 uses. It also sets +32 to 16..23 and +30 to 384, then writes 120 to
        /// record+98 and pops the caller's 48-byte frame.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80016278(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.S1 = 0u;
            c.S4 = 2147614720u;
            c.S3 = c.S4 - 15556u;
            c.S2 = c.A1;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = mem.ReadU32(c.S2);
                // Each signed halfword is widened to a 32-bit word, so a table value of -5 is
                // stored as the word -5 rather than 65531.
                c.V0 = (uint)(short)mem.ReadU16(c.S4 - 15556u);
                mem.WriteU32(c.S0 + 76u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2u);
                c.S2 = c.S2 + 4u;
                mem.WriteU32(c.S0 + 80u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                c.S1 = c.S1 + 1u;
                mem.WriteU32(c.S0 + 84u, c.V0);
                c.RA = 2147574452u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 16u;
                mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                c.V0 = 384u;
                mem.WriteU16(c.S0 + 30u, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = 528482304u;
            }
            // After the break, V0 holds 0 from the test, so the base is loaded again before
            // reading the record pointer at base+164.
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 120u;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Writes the halfword in V0 to V1+98 and pops the 48-byte frame. V1 must already hold the
        /// record pointer and SP must be on the caller's frame, as at the end of func_80016278.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_800162DC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Only restores RA and S0 to S4 from SP+24..44 and pops 48 bytes, so it must run with SP
        /// on a frame laid out that way.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_800162E0_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Updates the four elements listed at record+144 and returns 0 in V0, using its own
        /// 40-byte frame. When the low four bits of a global word are zero, it sets each element's
        /// +76..+84 to the record's +36..+44 plus an offset. The offset is in -16..15 when record
        /// byte +92 is 1 and in -64..63 otherwise. Every element is then passed to func_800574F0.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80016300_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 28u, c.S3);
            c.S3 = 0u;
            mem.WriteU32(c.SP + 20u, c.S1);
            // S1 keeps the base so that base+164 can be read again inside the loop after each
            // call.
            c.S1 = c.V0;
            mem.WriteU32(c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S2 = mem.ReadU32(c.V1 + 144u);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688u;
                // The global word is read again for each element, so the gate is checked four
                // times per call: a value of 32 passes (32 & 15 = 0) and 33 does not.
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.S0 = mem.ReadU32(c.S2);
                c.V0 = c.V0 & 15u;
                if (c.V0 == 0u)
                {
                    c.V0 = mem.ReadU32(c.S1 + 164u);
                    // The byte at record+92 is sign-extended, so only a stored 1 picks the narrow
                    // offsets; any other value, including 2 or a negative byte, takes the wide
                    // branch.
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2147574628u;
                        MediEvil_game.func_800A43B8(c, m);
                        // The record pointer is fetched again after each call to func_800A43B8
                        // rather than held in a register across it.
                        c.V1 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.V1 + 36u);
                        // Masking with 31 gives 0..31, and subtracting 16 centres the offset. A
                        // base of 500 and a call result of 40 give 40 & 31 = 8, so 500 + 8 - 16 =
                        // 492.
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 16u;
                        mem.WriteU32(c.S0 + 76u, c.V1);
                        c.RA = 2147574660u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 16u;
                        mem.WriteU32(c.S0 + 80u, c.V1);
                        c.RA = 2147574692u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.V1 + 44u);
                        c.V0 = c.V0 & 31u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 16u;
                    }
                    else
                    {
                        c.RA = 2147574728u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.V1 + 36u);
                        // Masking with 127 and subtracting 64 gives offsets in -64..63; a result
                        // of 200 gives 200 & 127 = 72, so an offset of +8.
                        c.V0 = c.V0 & 127u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 64u;
                        mem.WriteU32(c.S0 + 76u, c.V1);
                        c.RA = 2147574760u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.V1 + 40u);
                        c.V0 = c.V0 & 127u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 64u;
                        mem.WriteU32(c.S0 + 80u, c.V1);
                        c.RA = 2147574792u;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.V1 + 44u);
                        c.V0 = c.V0 & 127u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 - 64u;
                    }
                    // Both branches leave the third coordinate in V1, so this single store covers
                    // either case.
                    mem.WriteU32(c.S0 + 84u, c.V1);
                }
                // func_800574F0 runs for all four elements, with the element pointer in A0,
                // whether or not the position was changed.
                c.A0 = c.S0;
                c.RA = 2147574828u;
                MediEvil_game.func_800574F0(c, m);
                c.S3 = c.S3 + 1u;
                c.V0 = (uint)(c.S3 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S2 = c.S2 + 4u;
            }
            c.S2 = c.S2 + 4u;
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
            c.V0 = 2u;
            // func_80046D74 runs with A0 = 3 and A1 = 1 only when record byte +92 is 2 and record
            // halfword +98, read as signed, is zero or negative. A positive +98 just loads 3 into
            // A0.
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 98u);
                if ((int)c.V0 > 0)
                {
                    c.A0 = 3u;
                }
                else
                {
                    c.A0 = 3u;
                    c.A1 = 1u;
                    c.RA = 2147574896u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Passes each of the four elements listed at record+144 to func_800574F0 without changing
        /// their positions. If record halfword +98 is zero or negative, it then calls func_80046D74
        /// with 4 and 1 when record byte +92 is 3; otherwise it calls func_8004847C with the record
        /// pointer and 3. Returns 0 in V0 and uses its own 32-byte frame.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_80016490(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0u;
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144u);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4u;
                c.S1 = c.S1 + 1u;
                c.RA = 2147574980u;
                MediEvil_game.func_800574F0(c, m);
                c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V0 = 528482304u;
            }
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            // Halfword +98 is sign-extended, so a stored 0xFFFF counts as -1 and takes the else
            // branch along with 0.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 98u);
            if ((int)c.V0 > 0)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                // V0 was just set to 3, so this compare tests byte +92 against 3.
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
                if (c.V1 == c.V0)
                {
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147575044u;
                    MediEvil_game.func_80046D74(c, m);
                }
                else
                {
                    // A0 still holds the record pointer loaded from base+164, so func_8004847C
                    // receives the record and 3.
                    c.A1 = 3u;
                    c.RA = 2147575060u;
                    MediEvil_game.func_8004847C(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Works like func_80016300_dc, but centres the new positions on the table point at S3 (S4
        /// - 15564, the one func_800161D0 uses) and always uses offsets in -64..63. Afterwards, if
        /// a global byte is non-zero, it calls func_80046D74 with 5 and 1. Returns 0 in V0 using
        /// its own 40-byte frame.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001652C_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0u;
            mem.WriteU32(c.SP + 32u, c.S4);
            c.S4 = 2147614720u;
            mem.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.S4 - 15564u;
            mem.WriteU32(c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S1 = mem.ReadU32(c.V0 + 144u);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 4580u);
                c.S0 = mem.ReadU32(c.S1);
                c.V0 = c.V0 & 15u;
                if (c.V0 == 0u)
                {
                    c.RA = 2147575168u;
                    MediEvil_game.func_800A43B8(c, m);
                    // S4 - 15564 is the same address as S3, so this reads the table's first
                    // halfword. A table value of 100 and a call result of 200 give 100 + 72 - 64 =
                    // 108.
                    c.V1 = (uint)(short)mem.ReadU16(c.S4 - 15564u);
                    c.V0 = c.V0 & 127u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 64u;
                    mem.WriteU32(c.S0 + 76u, c.V1);
                    c.RA = 2147575192u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.S3 + 2u);
                    c.V0 = c.V0 & 127u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 64u;
                    mem.WriteU32(c.S0 + 80u, c.V1);
                    c.RA = 2147575216u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                    c.V0 = c.V0 & 127u;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 - 64u;
                    mem.WriteU32(c.S0 + 84u, c.V1);
                }
                c.A0 = c.S0;
                c.RA = 2147575244u;
                MediEvil_game.func_800574F0(c, m);
                c.S2 = c.S2 + 1u;
                c.V0 = (uint)(c.S2 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S1 = c.S1 + 4u;
            }
            c.S1 = c.S1 + 4u;
            c.V0 = 2148466688u;
            // Only the zero test on this byte matters, not its value: 1 and 255 both lead to
            // func_80046D74 with 5 and 1.
            c.V0 = mem.ReadU8(c.V0 - 5830u);
            if (c.V0 == 0u)
            {
                c.A0 = 5u;
            }
            else
            {
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 2147575288u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Builds derived data for the object in A0, whose halfword +2 holds a count n, using A1 as
        /// an index into a global word table and the low byte of A2. It stores two addresses from
        /// func_800A403C at +112 and +116, the second 32n bytes past the first. It derives four
        /// results at +124 from four 24-byte entries starting at +4, and fills 2n 32-byte records
        /// at +112's address from the table entry. Finally it stores a second func_800A403C result
        /// at +120 and calls func_8001682C on the object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8001661C_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 80u;
            mem.WriteU32(c.SP + 64u, c.S4);
            c.S4 = c.A0;
            mem.WriteU32(c.SP + 48u, c.S0);
            c.S0 = c.A1;
            c.A1 = 0u;
            mem.WriteU32(c.SP + 72u, c.RA);
            mem.WriteU32(c.SP + 68u, c.S5);
            mem.WriteU32(c.SP + 60u, c.S3);
            mem.WriteU32(c.SP + 56u, c.S2);
            mem.WriteU32(c.SP + 52u, c.S1);
            c.A0 = mem.ReadU16(c.S4 + 2u);
            c.S5 = c.A2;
            // S2 = 2n is the number of 32-byte records filled later, and n << 6 = 64n bytes is the
            // amount passed to func_800A403C, exactly 2n × 32. With n = 3 that is 192 bytes, and
            // +116 points 96 bytes past +112.
            c.S2 = c.A0 << 1;
            c.A0 = c.A0 << 6;
            c.RA = 2147575388u;
            MediEvil_game.func_800A403C(c, m);
            c.V1 = c.S2 << 4;
            mem.WriteU32(c.S4 + 112u, c.V0);
            c.V0 = c.V0 + c.V1;
            // A1 is cut to 16 bits and scaled by 4 to index the word table whose base is read from
            // the global below; index 5 reads the word 20 bytes in.
            c.S0 = c.S0 & 65535u;
            mem.WriteU32(c.S4 + 116u, c.V0);
            c.V0 = 2148466688u;
            c.S0 = c.S0 << 2;
            c.V1 = mem.ReadU32(c.V0 - 8812u);
            c.V0 = mem.ReadU16(c.S4);
            c.S0 = c.S0 + c.V1;
            c.V0 = c.V0 & 128u;
            c.S1 = mem.ReadU32(c.S0);
            // Bit 128 of halfword +0 decides whether func_800234C4 runs with the object's +4, a
            // fixed address and 96. 96 is the span of the four 24-byte entries the loop below
            // reads from +4.
            if (c.V0 == 0u)
            {
                c.A0 = c.S4 + 4u;
            }
            else
            {
                c.A0 = c.S4 + 4u;
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 11752u;
                c.A2 = 96u;
                c.RA = 2147575460u;
                MediEvil_game.func_800234C4(c, m);
            }
            c.S0 = 0u;
            c.S3 = 4u;
            // S3 is the offset of the current 24-byte entry from the object, starting at 4; each
            // entry holds three triples of signed halfwords, at +0, +8 and +16.
            c.A3 = c.S4 + c.S3;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 8u);
                c.V1 = (uint)(short)mem.ReadU16(c.A3);
                // The first triple is subtracted from the second into SP+16..24 and from the third
                // into SP+32..40. With triples (0,0,0), (10,0,0) and (0,4,0), these are (10,0,0)
                // and (0,4,0).
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 16u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 10u);
                c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2u);
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 20u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 12u);
                c.V1 = (uint)(short)mem.ReadU16(c.A3 + 4u);
                c.A0 = c.SP + 16u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 24u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 16u);
                c.V1 = (uint)(short)mem.ReadU16(c.A3);
                c.A1 = c.SP + 32u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 32u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 18u);
                c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2u);
                // Because A2 equals A0, func_800A88F0 gets SP+16 as both its first and third
                // address and SP+32 as its second; the words at SP+16..24 read after the call are
                // the ones that get scaled.
                c.A2 = c.A0;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 36u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 20u);
                c.V1 = (uint)(short)mem.ReadU16(c.A3 + 4u);
                c.S3 = c.S3 + 24u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 40u, c.V0);
                c.RA = 2147575596u;
                MediEvil_game.func_800A88F0(c, m);
                c.A0 = c.SP + 16u;
                // The output slot is object +124 + 8 × i, using the count before it is
                // incremented, so the four results land at +124, +132, +140 and +148.
                c.A1 = c.S0 << 3;
                c.A1 = c.A1 + 124u;
                c.A1 = c.S4 + c.A1;
                c.S0 = c.S0 + 1u;
                c.V0 = mem.ReadU32(c.SP + 16u);
                c.V1 = mem.ReadU32(c.SP + 24u);
                // Arithmetic shifts divide by 4, rounding toward minus infinity: 40 becomes 10 and
                // -7 becomes -2.
                c.V0 = (uint)((int)c.V0 >> 2);
                mem.WriteU32(c.SP + 16u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 20u);
                c.V1 = (uint)((int)c.V1 >> 2);
                mem.WriteU32(c.SP + 24u, c.V1);
                c.V0 = (uint)((int)c.V0 >> 2);
                mem.WriteU32(c.SP + 20u, c.V0);
                c.RA = 2147575656u;
                // func_800A4B88 gets the scaled vector at SP+16 in A0 and the 8-byte slot in A1.
                MediEvil_game.func_800A4B88(c, m);
                c.V0 = (uint)(c.S0 < 4u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A3 = c.S4 + c.S3;
            }
            c.A3 = c.S4 + c.S3;
            c.V0 = c.S2;
            c.V1 = mem.ReadU32(c.S4 + 112u);
            // With n = 0, no records are written. Otherwise S2 counts down from 2n - 1 and the
            // loop exits after the record where it was 0, giving exactly 2n records.
            if (c.V0 == 0u)
            {
                c.S2 = c.S2 - 1u;
            }
            else
            {
                c.S2 = c.S2 - 1u;
                c.A3 = 7u;
                c.A2 = 38u;
                c.V0 = c.S5 & 255u;
                c.A1 = c.V0 << 5;
                // A0 points 14 bytes into the current 32-byte record, so the stores land at record
                // offsets 3, 7, 12, 20, 28, 22 and 14.
                c.A0 = c.V1 + 14u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    mem.WriteU8(c.A0 - 11u, (byte)c.A3);
                    mem.WriteU8(c.A0 - 7u, (byte)c.A2);
                    // S1 is the entry fetched from the global table; its words at +4 and +8 and
                    // its halfwords at +12 and +6 are copied unchanged into every record.
                    c.V0 = mem.ReadU32(c.S1 + 4u);
                    mem.WriteU32(c.A0 - 2u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 8u);
                    mem.WriteU32(c.A0 + 6u, c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 12u);
                    mem.WriteU16(c.A0 + 14u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 10u);
                    c.V1 = c.S2;
                    // The mask 415 keeps bits 0 to 4, 7 and 8 of the source halfword, and the low
                    // byte of A2 shifted left by 5 is ORed in. With a source of 0xFFFF and A2 = 2,
                    // the result is 415 | 64 = 479.
                    c.V0 = c.V0 & 415u;
                    c.V0 = c.V0 | c.A1;
                    mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 6u);
                    c.S2 = c.S2 - 1u;
                    mem.WriteU16(c.A0, (ushort)c.V0);
                    if (c.V1 == 0u)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 32u;
                }
                c.A0 = c.A0 + 32u;
            }
            // The count is read again from +2 because A0 was overwritten by the fill loop; the
            // second request is again 64n bytes, and its result goes to +120.
            c.A0 = mem.ReadU16(c.S4 + 2u);
            c.A1 = 0u;
            c.A0 = c.A0 << 6;
            c.RA = 2147575804u;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.S4;
            mem.WriteU32(c.A0 + 120u, c.V0);
            c.RA = 2147575816u;
            // func_8001682C runs last, with A0 = the object, after +112 through +148 have all been
            // filled.
            func_8001682C(c, m);
            // Restores RA and S0 to S5 from the 80-byte frame pushed on entry, matching the
            // offsets 48 to 72 used there.
            c.RA = mem.ReadU32(c.SP + 72u);
            c.S5 = mem.ReadU32(c.SP + 68u);
            c.S4 = mem.ReadU32(c.SP + 64u);
            c.S3 = mem.ReadU32(c.SP + 60u);
            c.S2 = mem.ReadU32(c.SP + 56u);
            c.S1 = mem.ReadU32(c.SP + 52u);
            c.S0 = mem.ReadU32(c.SP + 48u);
            c.SP = c.SP + 80u;
        }
    }
}
