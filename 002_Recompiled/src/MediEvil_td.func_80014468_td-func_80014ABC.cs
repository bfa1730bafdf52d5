/*
 * Update and setup routines that run on a CpuContext register set and PSMemory. Arguments arrive
 * in A0–A3 and results return in V0, while callee-saved S registers and RA are spilled to and
 * reloaded from frames at SP. Most methods reach a shared record through the pointer at offset 144
 * of the structure whose address sits at offset 164 from a fixed base. In that record, word +0 is
 * a flag, +4 a step counter, +8/+12/+16 three position words written as shorts shifted left 16,
 * and +24 a pointer to a second record. func_8001479C fills that record, func_80014854 reloads its
 * position and clears the counter, func_80014ABC steps it and toggles the flag when the counter
 * reaches a table limit, and func_800149D4 compares squared distances from func_80014930. The two
 * _td methods share one tail that fills or releases two handle slots at S1+108 and S1+112.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_td {
        /// <summary>
        /// Fills two 104-byte-spaced entries at S0 from four records referenced by S1, makes three
        /// func_8004E730 calls, then runs the slot tail. It reads RA and S0–S3 from SP+24..SP+40
        /// and pops 48 bytes without pushing them, so it must be entered with that frame in place;
        /// S1, S3 and the entry A0 come from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_td(CpuContext c, IMemory m)
        {
            // The first entry takes words +36, +40, +44 of the record at [S1+4] into S0+60/64/68,
            // offsetting the second by -160 and the third by -120; a source word of 1000 at +40 is
            // stored as 840.
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S1 + 4U);
            c.V0 = a.ReadU32(c.V0 + 36U);
            a.WriteU32(c.S0 + 60U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4U);
            c.V0 = a.ReadU32(c.V0 + 40U);
            c.V0 = c.V0 - 160U;
            a.WriteU32(c.S0 + 64U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4U);
            c.V0 = a.ReadU32(c.V0 + 44U);
            c.V0 = c.V0 - 120U;
            a.WriteU32(c.S0 + 68U, c.V0);
            // Words from the record at [S1+20] go to S0+92/96/100, with -544 on the second and
            // +110 on the third.
            c.V0 = a.ReadU32(c.S1 + 20U);
            c.V0 = a.ReadU32(c.V0 + 36U);
            a.WriteU32(c.S0 + 92U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 20U);
            c.V0 = a.ReadU32(c.V0 + 40U);
            c.V0 = c.V0 - 544U;
            a.WriteU32(c.S0 + 96U, c.V0);
            c.V1 = a.ReadU32(c.S1 + 20U);
            // Bit 0 of the halfword at S0+28 is set by read-modify-write, so its other bits are
            // kept.
            c.V0 = a.ReadU16(c.S0 + 28U);
            c.V1 = a.ReadU32(c.V1 + 44U);
            c.V0 = c.V0 | 1U;
            a.WriteU16(c.S0 + 28U, (ushort)c.V0);
            c.V1 = c.V1 + 110U;
            a.WriteU32(c.S0 + 100U, c.V1);
            c.V0 = a.ReadU32(c.S1 + 8U);
            c.V0 = a.ReadU32(c.V0 + 36U);
            // S0 moves forward 104 bytes, so the same offsets below address the second entry.
            c.S0 = c.S0 + 104U;
            a.WriteU32(c.S0 + 60U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8U);
            c.V0 = a.ReadU32(c.V0 + 40U);
            c.V0 = c.V0 - 160U;
            a.WriteU32(c.S0 + 64U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8U);
            c.V0 = a.ReadU32(c.V0 + 44U);
            // The second entry uses +120 here and -110 for its last word, where the first used
            // -120 and +110, so the two entries are offset in opposite directions.
            c.V0 = c.V0 + 120U;
            a.WriteU32(c.S0 + 68U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 16U);
            c.V0 = a.ReadU32(c.V0 + 36U);
            a.WriteU32(c.S0 + 92U, c.V0);
            c.V0 = a.ReadU32(c.S1 + 16U);
            // A1 and A2 are set early for the first func_8004E730 call and nothing in between
            // writes them. A0 for that call is not set here and is whatever the caller left.
            c.A1 = 49152U;
            c.V0 = a.ReadU32(c.V0 + 40U);
            c.A2 = 0U;
            c.V0 = c.V0 - 544U;
            a.WriteU32(c.S0 + 96U, c.V0);
            c.V1 = a.ReadU32(c.S1 + 16U);
            c.V0 = a.ReadU16(c.S0 + 28U);
            c.V1 = a.ReadU32(c.V1 + 44U);
            c.V0 = c.V0 | 1U;
            a.WriteU16(c.S0 + 28U, (ushort)c.V0);
            c.V1 = c.V1 - 110U;
            a.WriteU32(c.S0 + 100U, c.V1);
            c.RA = 0x80014588U;
            MediEvil_game.func_8004E730(c, m);
            // The next two calls pass consecutive ids 43684 and 43685 with A2 = 1, unlike the
            // first call's A2 = 0.
            c.A0 = 43684U;
            c.A1 = 49152U;
            c.A2 = 1U;
            c.RA = 0x80014598U;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43685U;
            c.A1 = 49152U;
            c.A2 = 1U;
            c.RA = 0x800145A8U;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = a.ReadU32(c.S1 + 80U);
            c.RA = 0x800145E8U;
            MediEvil_game.func_8005605C(c, m);
            // The sign-extended byte at +92 of the structure at [base+164] picks the path. A value
            // of 2 calls func_80013DB4; otherwise func_80046D74(2, 1) runs only when the word at
            // S3+8 is also 2.
            c.V0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92U);
            c.V1 = 2U;
            if (c.V0 != c.V1) 
            {
                c.V0 = a.ReadU32(c.S3 + 8U);
                if (c.V0 != c.V1) 
                {
                    c.A0 = c.V1;
                }
                else 
                {
                    c.A0 = c.V1;
                    c.A1 = 1U;
                    c.RA = 0x8001461CU;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            else 
            {
                c.RA = 0x8001462CU;
                func_80013DB4(c, m);
            }
            // Only a zero word at S3+12 can lead to the fill path; any other value goes straight
            // to the release block.
            c.V0 = a.ReadU32(c.S3 + 12U);
            if (c.V0 == 0U) 
            {
                c.A0 = 2U;
                c.RA = 0x80014644U;
                // func_80076550(2) returns into S0. A result of 0xFFFFFFFF (-1) leads on to the
                // fill steps, and any other result goes to the release block.
                MediEvil_game.func_80076550(c, m);
                c.S0 = c.V0;
                c.V0 = 4294967295U;
                if (c.S0 != c.V0) 
                {
                    c.V0 = 1U;
                }
                else 
                {
                    c.V0 = 1U;
                    // Even with a -1 result, a word of 1 at S3+8 sends control to the release
                    // block.
                    c.V1 = a.ReadU32(c.S3 + 8U);
                    if (c.V1 != c.V0) 
                    {
                        // S0 still holds -1, so a slot is filled only when it currently holds -1;
                        // a slot already holding another value is left alone.
                        c.V0 = a.ReadU32(c.S1 + 108U);
                        if (c.V0 != c.S0) 
                        {
                            c.A0 = 139U;
                        }
                        else 
                        {
                            // Calls func_80066E28 with 139, 0, a fixed address, the slot's own
                            // address in A3 and a zeroed stack word at SP+16, then stores its V0
                            // into the slot.
                            c.A0 = 139U;
                            c.A1 = 0U;
                            c.A2 = 2147614720U;
                            c.A2 = c.A2 - 25376U;
                            c.A3 = c.S1 + 108U;
                            a.WriteU32(c.SP + 16U, 0U);
                            c.RA = 0x8001468CU;
                            MediEvil_game.func_80066E28(c, m);
                            a.WriteU32(c.S1 + 108U, c.V0);
                        }
                        c.V0 = a.ReadU32(c.S1 + 112U);
                        if (c.V0 != c.S0) 
                        {
                            c.A0 = 139U;
                            goto L0;
                        }
                        // The second slot repeats the call with a different fixed address in A2
                        // and its own address in A3.
                        c.A0 = 139U;
                        c.A1 = 0U;
                        c.A2 = 2147614720U;
                        c.A2 = c.A2 - 25360U;
                        c.A3 = c.S1 + 112U;
                        a.WriteU32(c.SP + 16U, 0U);
                        c.RA = 0x800146B8U;
                        MediEvil_game.func_80066E28(c, m);
                        a.WriteU32(c.S1 + 112U, c.V0);
                        // Both jumps out of the fill steps skip the release block, so a slot
                        // filled here is not freed in the same call.
                        goto L0;
                    }
                }
            }
            // Release block: each slot not holding -1 goes to func_8006820C with A1 = 1 and is
            // then reset to -1, with S0 as the -1 marker. With slot 108 = 5 and slot 112 = -1,
            // exactly one call is made, for 5.
            c.A0 = a.ReadU32(c.S1 + 108U);
            c.S0 = 4294967295U;
            if (c.A0 != c.S0) 
            {
                c.A1 = 1U;
                c.RA = 0x800146D8U;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S1 + 108U, c.S0);
            }
            c.A0 = a.ReadU32(c.S1 + 112U);
            if (c.A0 != c.S0) 
            {
                c.A1 = 1U;
                c.RA = 0x800146F4U;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S1 + 112U, c.S0);
            }
            // Common exit: restores RA and S0–S3 from the frame, returns 0 in V0 and pops 48
            // bytes.
            L0:
            c.RA = a.ReadU32(c.SP + 40U);
            c.S3 = a.ReadU32(c.SP + 36U);
            c.S2 = a.ReadU32(c.SP + 32U);
            c.S1 = a.ReadU32(c.SP + 28U);
            c.S0 = a.ReadU32(c.SP + 24U);
            c.V0 = 0U;
            c.SP = c.SP + 48U;
        }

        /// <summary>
        /// Calls func_8004E730 for each id from 43679 through 43685 with A1 = 49152 and A2 = 0,
        /// then runs the same slot tail as func_80014468_td. That tail restores RA and S0–S3 from a
        /// 48-byte frame this method did not push, and S1 and S3 must hold the caller's pointers on
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_td(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.S0 = 43679U;
            c.S2 = 43685U;
            c.A0 = c.S0 & 65535U;
            for (;;) 
            {
                // Interrupts.Poll runs once per iteration, before each func_8004E730 call.
                Interrupts.Poll(c, m);
                c.A1 = 49152U;
                c.A2 = 0U;
                c.RA = 0x800145C8U;
                MediEvil_game.func_8004E730(c, m);
                // The loop ends once the masked counter passes S2 = 43685. After the call for
                // 43685, S0 becomes 43686 and 43685 < 43686 breaks, so seven ids are passed in
                // all.
                c.S0 = c.S0 + 1U;
                c.V0 = c.S0 & 65535U;
                c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
                if (c.V0 != 0U) 
                {
                    break;
                }
                c.A0 = c.S0 & 65535U;
            }
            c.A0 = c.S0 & 65535U;
            c.A0 = a.ReadU32(c.S1 + 80U);
            c.RA = 0x800145E8U;
            MediEvil_game.func_8005605C(c, m);
            // Same path choice as in func_80014468_td, with the same return addresses: 2 at +92
            // calls func_80013DB4, otherwise func_80046D74(2, 1) runs only when S3+8 is 2.
            c.V0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92U);
            c.V1 = 2U;
            if (c.V0 != c.V1) 
            {
                c.V0 = a.ReadU32(c.S3 + 8U);
                if (c.V0 != c.V1) 
                {
                    c.A0 = c.V1;
                }
                else 
                {
                    c.A0 = c.V1;
                    c.A1 = 1U;
                    c.RA = 0x8001461CU;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            else 
            {
                c.RA = 0x8001462CU;
                func_80013DB4(c, m);
            }
            c.V0 = a.ReadU32(c.S3 + 12U);
            if (c.V0 == 0U) 
            {
                c.A0 = 2U;
                c.RA = 0x80014644U;
                MediEvil_game.func_80076550(c, m);
                // A -1 from func_80076550 leads to the slot fill steps unless the word at S3+8 is
                // 1.
                c.S0 = c.V0;
                c.V0 = 4294967295U;
                if (c.S0 != c.V0) 
                {
                    c.V0 = 1U;
                }
                else 
                {
                    c.V0 = 1U;
                    c.V1 = a.ReadU32(c.S3 + 8U);
                    if (c.V1 != c.V0) 
                    {
                        c.V0 = a.ReadU32(c.S1 + 108U);
                        if (c.V0 != c.S0) 
                        {
                            c.A0 = 139U;
                        }
                        else 
                        {
                            c.A0 = 139U;
                            c.A1 = 0U;
                            c.A2 = 2147614720U;
                            c.A2 = c.A2 - 25376U;
                            c.A3 = c.S1 + 108U;
                            a.WriteU32(c.SP + 16U, 0U);
                            c.RA = 0x8001468CU;
                            MediEvil_game.func_80066E28(c, m);
                            a.WriteU32(c.S1 + 108U, c.V0);
                        }
                        c.V0 = a.ReadU32(c.S1 + 112U);
                        if (c.V0 != c.S0) 
                        {
                            c.A0 = 139U;
                            goto L0;
                        }
                        c.A0 = 139U;
                        c.A1 = 0U;
                        c.A2 = 2147614720U;
                        c.A2 = c.A2 - 25360U;
                        c.A3 = c.S1 + 112U;
                        a.WriteU32(c.SP + 16U, 0U);
                        c.RA = 0x800146B8U;
                        MediEvil_game.func_80066E28(c, m);
                        a.WriteU32(c.S1 + 112U, c.V0);
                        goto L0;
                    }
                }
            }
            // Release block as above: each slot not holding -1 goes to func_8006820C and is reset
            // to -1.
            c.A0 = a.ReadU32(c.S1 + 108U);
            c.S0 = 4294967295U;
            if (c.A0 != c.S0) 
            {
                c.A1 = 1U;
                c.RA = 0x800146D8U;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S1 + 108U, c.S0);
            }
            c.A0 = a.ReadU32(c.S1 + 112U);
            if (c.A0 != c.S0) 
            {
                c.A1 = 1U;
                c.RA = 0x800146F4U;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S1 + 112U, c.S0);
            }
            // Restores RA and S0–S3 from the caller-provided frame, returns 0 and pops 48 bytes.
            L0:
            c.RA = a.ReadU32(c.SP + 40U);
            c.S3 = a.ReadU32(c.SP + 36U);
            c.S2 = a.ReadU32(c.SP + 32U);
            c.S1 = a.ReadU32(c.SP + 28U);
            c.S0 = a.ReadU32(c.SP + 24U);
            c.V0 = 0U;
            c.SP = c.SP + 48U;
        }

        /// <summary>
        /// Pushes a 32-byte frame for RA, S1 and S0, then passes the word at offset 96 of the
        /// shared record to func_80058D3C. When that returns 0, it sets word +12 of the structure
        /// at a second fixed address to 1, calls func_800482FC(0) and func_80046D74(4, 1), passes
        /// offset 96 to func_80058688 and zeroes it. Either way func_8005605C gets the record's
        /// word at offset 80, and V0 is 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014718(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.SP = c.SP - 32U;
            a.WriteU32(c.SP + 24U, c.RA);
            a.WriteU32(c.SP + 20U, c.S1);
            a.WriteU32(c.SP + 16U, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144U);
            c.V0 = 2148466688U;
            c.A0 = a.ReadU32(c.S0 + 96U);
            // S1 is read before the call so the pointer survives in a callee-saved register for
            // the write below.
            c.S1 = a.ReadU32(c.V0 - 5768U);
            c.RA = 0x80014748U;
            MediEvil_game.func_80058D3C(c, m);
            if (c.V0 != 0U) 
            {
                c.A0 = 0U;
            }
            else 
            {
                c.A0 = 0U;
                c.V0 = 1U;
                a.WriteU32(c.S1 + 12U, c.V0);
                c.RA = 0x8001475CU;
                MediEvil_game.func_800482FC(c, m);
                c.A0 = 4U;
                c.A1 = 1U;
                c.RA = 0x80014768U;
                MediEvil_game.func_80046D74(c, m);
                // Offset 96 is re-read after the two calls and cleared only after func_80058688
                // has received it.
                c.A0 = a.ReadU32(c.S0 + 96U);
                c.RA = 0x80014774U;
                MediEvil_game.func_80058688(c, m);
                a.WriteU32(c.S0 + 96U, 0U);
            }
            c.A0 = a.ReadU32(c.S0 + 80U);
            c.RA = 0x80014784U;
            MediEvil_game.func_8005605C(c, m);
            c.RA = a.ReadU32(c.SP + 24U);
            c.S1 = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = c.SP + 32U;
        }

        /// <summary>
        /// Calls func_80047FC8 and func_80046D74(2, 1), then fills the shared record. Offset 28
        /// gets the word at [base+164]+12 plus 48, offset 0 becomes 1, and offset 24 gets
        /// func_8005BBE0's result for the word at that address. Offsets 8, 12 and 16 get the
        /// object's halfwords at +20, +22 and +24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001479C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32U;
            a.WriteU32(c.SP + 24U, c.RA);
            a.WriteU32(c.SP + 20U, c.S1);
            a.WriteU32(c.SP + 16U, c.S0);
            c.RA = 0x800147B0U;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 2U;
            c.A1 = 1U;
            c.RA = 0x800147BCU;
            MediEvil_game.func_80046D74(c, m);
            c.S1 = 528482304U;
            c.V1 = a.ReadU32(c.S1 + 164U);
            c.V0 = a.ReadU32(c.V1 + 12U);
            c.S0 = a.ReadU32(c.V1 + 144U);
            c.V0 = c.V0 + 48U;
            a.WriteU32(c.S0 + 28U, c.V0);
            // V1 keeps that same address so the word stored there becomes func_8005BBE0's A0.
            c.V1 = c.V0;
            c.V0 = 1U;
            a.WriteU32(c.S0 + 0U, c.V0);
            c.A0 = a.ReadU32(c.V1 + 0U);
            c.RA = 0x800147F0U;
            MediEvil_game.func_8005BBE0(c, m);
            // V1 is reloaded from base+164 after the call rather than relied on across it.
            c.V1 = a.ReadU32(c.S1 + 164U);
            a.WriteU32(c.S0 + 24U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12U);
            // Each coordinate is sign-extended and shifted into the upper 16 bits: 0xFFFD (-3)
            // becomes 0xFFFFFFFD, then 0xFFFD0000, leaving the low half zero for the increments
            // func_80014ABC adds.
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 20U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 8U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12U);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 22U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 12U, c.V0);
            c.V0 = a.ReadU32(c.V1 + 12U);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 24U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 16U, c.V0);
            c.RA = a.ReadU32(c.SP + 24U);
            c.S1 = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP = c.SP + 32U;
        }

        /// <summary>
        /// Does its first part only when the sign-extended byte at +92 of the structure at
        /// [base+164] equals 1. That part clears the counter at +4, loads the three position words
        /// from a source chosen by the flag at +0, and calls func_80048548 with 165 or 166 and 1.
        /// Every call ends by passing the halfwords at offsets 10, 14 and 18, with A3 = 1, to
        /// func_800485EC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014854(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24U;
            c.V0 = 528482304U;
            c.A0 = a.ReadU32(c.V0 + 164U);
            c.V1 = 1U;
            a.WriteU32(c.SP + 20U, c.RA);
            a.WriteU32(c.SP + 16U, c.S0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92U);
            // S0 is loaded before the byte test so the final func_800485EC call has the record
            // pointer on both paths.
            c.S0 = a.ReadU32(c.A0 + 144U);
            if (c.V0 == c.V1) {
                c.V0 = a.ReadU32(c.S0 + 0U);
                if (c.V0 == 0) 
                {
                    // Flag 0: the position comes from the second record at [S0+24] and the id
                    // passed on is 165.
                    a.WriteU32(c.S0 + 4U, 0U);
                }
                else 
                {
                    // Flag nonzero: the position comes from the object at [A0+12] and the id is
                    // 166; the jump joins the shared store of the third coordinate.
                    a.WriteU32(c.S0 + 4U, 0U);
                    c.V0 = a.ReadU32(c.A0 + 12U);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 20U);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S0 + 8U, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 12U);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 22U);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S0 + 12U, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 12U);
                    c.A1 = c.V1;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 24U);
                    c.A0 = 166U;
                    goto L0;
                }
                c.V0 = a.ReadU32(c.S0 + 24U);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 20U);
                c.V1 = a.ReadU32(c.S0 + 24U);
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 + 8U, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 22U);
                c.A0 = 165U;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 + 12U, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 24U);
                c.A1 = 1U;
                // Both sources share this last shift and the store to +16 before func_80048548.
                L0:
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 + 16U, c.V0);
                c.RA = 0x8001490CU;
                MediEvil_game.func_80048548(c, m);
            }
            // The halfwords at +10, +14 and +18 sit two bytes into the position words at +8, +12
            // and +16 and are passed sign-extended.
            c.A0 = (uint)(short)a.ReadU16(c.S0 + 10U);
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 14U);
            c.A2 = (uint)(short)a.ReadU16(c.S0 + 18U);
            c.A3 = 1U;
            c.RA = 0x80014920U;
            MediEvil_game.func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.SP = c.SP + 24U;
        }

        /// <summary>
        /// Returns in V0 the squared distance between the halfwords at A0+0, +2 and +4 and the
        /// halfwords at +36, +40 and +44 of the object at [[fixed - 9412]+1328]. The three deltas
        /// are written to a temporary 8-byte stack area that is released before return, and A1–A3,
        /// V1, LO and HI are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014930(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688U;
            c.A1 = a.ReadU32(c.V0 - 9412U);
            c.V0 = a.ReadU32(c.A1 + 1328U);
            c.V1 = a.ReadU16(c.V0 + 36U);
            c.V0 = a.ReadU16(c.A0 + 0U);
            c.V1 = c.V1 - c.V0;
            // Shifting left then arithmetic right by 16 sign-extends the low half of the
            // difference, so 100 - 300 gives -200, whose square is 40000.
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // The product is formed in 64 bits and split into LO and HI, and only LO feeds the
            // sum.
            long productX = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)productX;
            c.HI = (uint)(productX >> 32);
            c.SP = c.SP - 8U;
            a.WriteU16(c.SP + 0U, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A1 + 1328U);
            c.V1 = a.ReadU16(c.V0 + 40U);
            c.V0 = a.ReadU16(c.A0 + 2U);
            c.V1 = c.V1 - c.V0;
            c.A3 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long productY = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)productY;
            c.HI = (uint)(productY >> 32);
            a.WriteU16(c.SP + 2U, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A1 + 1328U);
            c.V1 = a.ReadU16(c.V0 + 44U);
            c.V0 = a.ReadU16(c.A0 + 4U);
            c.V1 = c.V1 - c.V0;
            c.A2 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long productZ = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)productZ;
            c.HI = (uint)(productZ >> 32);
            a.WriteU16(c.SP + 4U, (ushort)c.V1);
            // The three squares are summed unsigned (X in A3, Y in A2, Z in A1); three deltas of
            // -32768 give 3 * 2^30, which still fits in 32 bits.
            c.V0 = c.A3 + c.A2;
            c.A1 = c.LO;
            c.V0 = c.V0 + c.A1;
            c.SP = c.SP + 8U;
        }

        /// <summary>
        /// Decides whether to call func_80046D74(1, 1) and returns 0. The call is made at once when
        /// bit 0x10000000 of the object's word at +80 is set and the word at [object+136] equals
        /// the pointer at base+164. Otherwise, bit 0x00100000 set means no call; if it is clear,
        /// two squared distances decide.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800149D4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32U;
            c.V0 = 2148466688U;
            c.A0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 - 9412U);
            c.V1 = 268435456U;
            a.WriteU32(c.SP + 24U, c.RA);
            a.WriteU32(c.SP + 20U, c.S1);
            a.WriteU32(c.SP + 16U, c.S0);
            c.A1 = a.ReadU32(c.V0 + 1328U);
            c.A0 = a.ReadU32(c.A0 + 164U);
            c.V0 = a.ReadU32(c.A1 + 80U);
            c.S1 = a.ReadU32(c.A0 + 144U);
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0U) 
            {
                c.V0 = a.ReadU32(c.A1 + 136U);
                c.V0 = a.ReadU32(c.V0 + 0U);
                if (c.V0 == c.A0) {
                    goto L0;
                }
            }
            c.V0 = a.ReadU32(c.A1 + 80U);
            c.V1 = 1048576U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0U) 
            {
                c.V0 = 528482304U;
                goto L1;
            }
            // First distance d1: from the object to the point at +20 of the structure at
            // [[base+164]+12].
            c.V0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.A0 = a.ReadU32(c.V0 + 12U);
            c.A0 = c.A0 + 20U;
            c.RA = 0x80014A50U;
            func_80014930(c, m);
            // Second distance d2: to the point at +20 of the record at [S1+24], with d1 kept in S0
            // across the call.
            c.A0 = a.ReadU32(c.S1 + 24U);
            c.S0 = c.V0;
            c.A0 = c.A0 + 20U;
            c.RA = 0x80014A60U;
            func_80014930(c, m);
            c.V1 = c.V0;
            // The comparisons are unsigned. With d1 = 500 and d2 = 300 the call happens only if
            // the flag at S1+0 is nonzero; with d1 = 300 and d2 = 500, only if it is zero. Equal
            // distances never call.
            c.V0 = (uint)(c.V1 < c.S0 ? 1 : 0);
            if (c.V0 == 0U) 
            {
                c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
            }
            else 
            {
                c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
                c.V0 = a.ReadU32(c.S1 + 0U);
                if (c.V0 != 0) 
                {
                    c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
                    goto L0;
                }
                c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
            }
            if (c.V0 == 0U) 
            {
                goto L1;
            }
            c.V0 = a.ReadU32(c.S1 + 0U);
            if (c.V0 != 0) 
            {
                goto L1;
            }
            // L0 is reached from the bit test or from either distance case.
            L0:
            c.A0 = 1U;
            c.A1 = c.A0;
            c.RA = 0x80014AA4U;
            MediEvil_game.func_80046D74(c, m);
            L1:
            c.RA = a.ReadU32(c.SP + 24U);
            c.S1 = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = c.SP + 32U;
        }

        /// <summary>
        /// Pushes a 40-byte frame for RA and S0–S4 and advances the shared record one step per
        /// axis. For X, Y and Z it gives func_8005AF44 a coordinate difference in A1, a table limit
        /// in A2 and the counter at +4 in A3, adding its V0 to the word at +8, +12 or +16. When the
        /// incremented counter equals the limit, func_80046D74(2, 1) runs and the flag at +0
        /// toggles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014ABC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304U;
            c.V1 = a.ReadU32(c.V0 + 164U);
            c.SP = c.SP - 40U;
            a.WriteU32(c.SP + 36U, c.RA);
            a.WriteU32(c.SP + 32U, c.S4);
            a.WriteU32(c.SP + 28U, c.S3);
            a.WriteU32(c.SP + 24U, c.S2);
            a.WriteU32(c.SP + 20U, c.S1);
            a.WriteU32(c.SP + 16U, c.S0);
            // The flag picks the start point. When it is nonzero, S3 is the second record's point
            // at [S2+24]+20 and S4 the object's point at [[base+164]+12]+20, so each A1 is second
            // minus object; flag 0 swaps them.
            c.S2 = a.ReadU32(c.V1 + 144U);
            c.V0 = a.ReadU32(c.S2 + 0U);
            if (c.V0 != 0U) 
            {
                c.V0 = a.ReadU32(c.V1 + 12U);
                c.V1 = a.ReadU32(c.S2 + 24U);
                c.S4 = c.V0 + 20U;
            }
            else 
            {
                c.V0 = a.ReadU32(c.S2 + 24U);
                c.V1 = a.ReadU32(c.V1 + 12U);
                c.S4 = c.V0 + 20U;
            }
            c.S3 = c.V1 + 20U;
            c.A0 = 2U;
            c.S1 = 528482304U;
            // S0 is a fixed table address, indexed by the byte at +6 of the object at
            // [[base+164]+12].
            c.S0 = 2147614720U;
            c.S0 = c.S0 - 16264U;
            c.V0 = a.ReadU32(c.S1 + 164U);
            c.A3 = a.ReadU32(c.S2 + 4U);
            c.V0 = a.ReadU32(c.V0 + 12U);
            c.V1 = (uint)(short)a.ReadU16(c.S3 + 0U);
            c.V0 = a.ReadU8(c.V0 + 6U);
            c.A1 = (uint)(short)a.ReadU16(c.S4 + 0U);
            // A0 is 2, so the shift multiplies the byte by 4 to index 32-bit entries; a byte of 3
            // reads the word at S0+12.
            c.V0 = c.V0 << ((int)c.A0 & 31);
            c.V0 = c.V0 + c.S0;
            c.A2 = a.ReadU32(c.V0 + 0U);
            // A1 is the sign-extended S3 coordinate minus the S4 coordinate, for example 50 - 20 =
            // 30.
            c.A1 = c.V1 - c.A1;
            c.RA = 0x80014B54U;
            MediEvil_game.func_8005AF44(c, m);
            // The record fields and counter are re-read after each call rather than kept in
            // caller-saved registers.
            c.V1 = a.ReadU32(c.S2 + 8U);
            c.A0 = a.ReadU32(c.S1 + 164U);
            c.A3 = a.ReadU32(c.S2 + 4U);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S2 + 8U, c.V1);
            c.V0 = a.ReadU32(c.A0 + 12U);
            c.A0 = 2U;
            c.V1 = (uint)(short)a.ReadU16(c.S3 + 2U);
            c.V0 = a.ReadU8(c.V0 + 6U);
            c.A1 = (uint)(short)a.ReadU16(c.S4 + 2U);
            c.V0 = c.V0 << ((int)c.A0 & 31);
            c.V0 = c.V0 + c.S0;
            c.A2 = a.ReadU32(c.V0 + 0U);
            c.A1 = c.V1 - c.A1;
            c.RA = 0x80014B90U;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S2 + 12U);
            c.A0 = a.ReadU32(c.S1 + 164U);
            c.A3 = a.ReadU32(c.S2 + 4U);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S2 + 12U, c.V1);
            c.V0 = a.ReadU32(c.A0 + 12U);
            c.A0 = 2U;
            c.V1 = (uint)(short)a.ReadU16(c.S3 + 4U);
            c.V0 = a.ReadU8(c.V0 + 6U);
            c.A1 = (uint)(short)a.ReadU16(c.S4 + 4U);
            c.V0 = c.V0 << ((int)c.A0 & 31);
            c.V0 = c.V0 + c.S0;
            c.A2 = a.ReadU32(c.V0 + 0U);
            c.A1 = c.V1 - c.A1;
            c.RA = 0x80014BCCU;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S2 + 16U);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S2 + 16U, c.V1);
            // The counter is stored before the limit check. Starting from 0 with a limit of 8, the
            // eighth call triggers the toggle.
            c.V1 = a.ReadU32(c.S2 + 4U);
            c.V0 = a.ReadU32(c.S1 + 164U);
            c.V1 = c.V1 + 1U;
            a.WriteU32(c.S2 + 4U, c.V1);
            c.V0 = a.ReadU32(c.V0 + 12U);
            c.V0 = a.ReadU8(c.V0 + 6U);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = a.ReadU32(c.V0 + 0U);
            if (c.V1 != c.V0) 
            {
                c.A0 = 2U;
            }
            else 
            {
                c.A0 = 2U;
                c.A1 = 1U;
                c.RA = 0x80014C1CU;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = a.ReadU32(c.S2 + 0U);
                // V0 < 1 turns 0 into 1 and any nonzero value into 0, so the next call starts from
                // the other point.
                c.V0 = (uint)(c.V0 < 1U ? 1 : 0);
                a.WriteU32(c.S2 + 0U, c.V0);
            }
            // The same final func_800485EC call as in func_80014854, now passing the updated
            // position words.
            c.A0 = (uint)(short)a.ReadU16(c.S2 + 10U);
            c.A1 = (uint)(short)a.ReadU16(c.S2 + 14U);
            c.A2 = (uint)(short)a.ReadU16(c.S2 + 18U);
            c.A3 = 1U;
            c.RA = 0x80014C40U;
            MediEvil_game.func_800485EC(c, m);
            // Restores RA and S0–S4 from the 40-byte frame and returns 0 in V0.
            c.RA = a.ReadU32(c.SP + 36U);
            c.S4 = a.ReadU32(c.SP + 32U);
            c.S3 = a.ReadU32(c.SP + 28U);
            c.S2 = a.ReadU32(c.SP + 24U);
            c.S1 = a.ReadU32(c.SP + 20U);
            c.S0 = a.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = c.SP + 40U;
        }
    }
}
