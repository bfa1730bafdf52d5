/*
 * Manages a two-slot upload buffer in a work area located at the pointer stored at GP+0x3C plus
 * 0x58000, polls a stream for items, and opens a disc file by name. func_801B0FAC waits for the
 * next stream item and raises a flag at work-area offset 0x4238 in three cases: the item's counter
 * goes backward, the counter reaches a limit, or the item's word at +0x10 differs from a
 * reference. func_801B1144 uploads the current buffer slot with LoadImage_main and advances a
 * 16-bit x position. When x passes the end of the active table entry, it switches to the other
 * entry and sets a done word at 0x4234. func_801B1094 waits for that done word and clears it, and
 * on timeout performs the same switch itself, so both share the index at 0x4228, the table at
 * 0x4200 and the rectangle at 0x4220. func_801B12A8 builds a name on the stack, searches the disc
 * for it and issues a control command.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Returns in V0 the word StGetNext_main left in the stack slot at SP+0x10, or 0 after
        /// 0x400000 failed attempts; S0, S1, S2 and RA are saved in the 0x28-byte frame and
        /// restored at the shared exit L_801B10C8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B0FAC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - (0x28u);
            a.WriteU32(c.SP + 0x18u, c.S0);
            // S0 counts down the retries; S1 holds 0x58000, the work-area offset added to the base
            // at GP+0x3C.
            c.S0 = 0x400000u;
            a.WriteU32(c.SP + 0x1Cu, c.S1);
            c.S1 = 0x50000u;
            c.S1 = c.S1 | (0x8000u);
            a.WriteU32(c.SP + 0x20u, c.S2);
            // S2 is the value 1 written to the flag on timeout.
            c.S2 = 0x1u;
            a.WriteU32(c.SP + 0x24u, c.RA);
            c.A0 = c.SP + 0x10u;
            while (true)
            {
                // Polling on each pass lets interrupt-driven work proceed while this loop spins.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.SP + 0x14u;
                c.RA = 0x801B0FDCu;
                StGetNext_main(c, m);
                // A zero V0 means an item was returned through the slots at SP+0x10 and SP+0x14;
                // any other value retries.
                if (c.V0 == 0u)
                {
                    c.S0 = c.S0 - (0x1u);
                    goto L_801B1060;
                }
                c.S0 = c.S0 - (0x1u);
                // On timeout, the flag at work-area offset 0x4238 is set and 0 is returned.
                if (c.S0 == 0u)
                {
                    break;
                }
                c.A0 = c.SP + 0x10u;
            }
            c.A0 = c.SP + 0x10u;
            c.V1 = a.ReadU32(c.GP + 0x3Cu);
            c.V0 = 0x0u;
            c.V1 = c.V1 + c.S1;
            a.WriteU32(c.V1 + (0x4238u), c.S2);
            goto L_801B10C8;
        L_801B1060:
            c.A1 = a.ReadU32(c.GP + 0x48u);
            c.V0 = a.ReadU32(c.SP + 0x14u);
            c.V1 = a.ReadU32(c.GP + 0x4Cu);
            c.A0 = a.ReadU32(c.V0 + (0x8u));
            c.V0 = (uint)a.ReadU16(c.V1 + (0xCu));
            a.WriteU32(c.GP + 0x40u, c.A1);
            c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
            a.WriteU32(c.GP + 0x48u, c.A0);
            // When the limit check fails, this second comparison's result is unused and control
            // falls through to set the flag.
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((c.A0 < c.A1) ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((c.A0 < c.A1) ? 1 : 0);
                if (c.V0 == 0u)
                {
                    goto L_801B10A8;
                }
            }
            c.V0 = 0x50000u;
            c.V1 = a.ReadU32(c.GP + 0x3Cu);
            c.V0 = c.V0 | (0x8000u);
            c.V1 = c.V1 + c.V0;
            c.V0 = 0x1u;
            a.WriteU32(c.V1 + (0x4238u), c.V0);
        L_801B10A8:
            c.V0 = a.ReadU32(c.SP + 0x14u);
            c.V1 = a.ReadU32(c.GP + 0x4Cu);
            c.A0 = a.ReadU32(c.V0 + (0x10u));
            c.V0 = a.ReadU32(c.V1 + (0x8u));
            if (c.A0 == c.V0)
            {
                c.V0 = 0x50000u;
            }
            else
            {
                c.V0 = 0x50000u;
                c.V1 = a.ReadU32(c.GP + 0x3Cu);
                c.V0 = c.V0 | (0x8000u);
                c.V1 = c.V1 + c.V0;
                c.V0 = 0x1u;
                a.WriteU32(c.V1 + (0x4238u), c.V0);
            }
            // On success, the result is the first output slot.
            c.V0 = a.ReadU32(c.SP + 0x10u);
        L_801B10C8:
            c.RA = a.ReadU32(c.SP + 0x24u);
            c.S2 = a.ReadU32(c.SP + 0x20u);
            c.S1 = a.ReadU32(c.SP + 0x1Cu);
            c.S0 = a.ReadU32(c.SP + 0x18u);
            c.SP = c.SP + 0x28u;
            return;
        }

        /// <summary>
        /// Waits for the done word at work-area offset 0x4234, then clears it to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B1094(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x50000u;
            c.A1 = a.ReadU32(c.GP + 0x3Cu);
            c.V0 = c.V0 | (0x8000u);
            c.V0 = c.A1 + c.V0;
            c.V0 = a.ReadU32(c.V0 + (0x4234u));
            // If the word is already nonzero, no wait happens and it is cleared at once.
            if (c.V0 != 0u)
            {
                c.A3 = 0x400000u;
            }
            else
            {
                c.A3 = 0x400000u;
                c.A2 = 0x50000u;
                c.A2 = c.A2 | (0x8000u);
                c.T0 = 0x1u;
                // A3 starts at 0x3FFFFF. Each pass reloads the base from GP+0x3C and rechecks the
                // done word, so a write made elsewhere ends the wait.
                c.A3 = c.A3 - (0x1u);
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    if (c.A3 != 0u)
                    {
                        c.A0 = c.A1 + c.A2;
                    }
                    else
                    {
                        // On timeout, this performs the same switch as func_801B1144 does at the
                        // end of a pass. It sets the done word and flips the index at 0x4228 (0
                        // becomes 1, any nonzero becomes 0). It then copies the two halfwords of
                        // the 8-byte entry at 0x4200 + index*8 into 0x4220 and 0x4222. The done
                        // word is now 1, so the loop exits right after.
                        c.A0 = c.A1 + c.A2;
                        c.V0 = a.ReadU32(c.A0 + (0x4228u));
                        a.WriteU32(c.A0 + (0x4234u), c.T0);
                        c.V0 = (uint)((c.V0 < 0x1u) ? 1 : 0);
                        a.WriteU32(c.A0 + (0x4228u), c.V0);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A1 + c.V0;
                        c.V0 = c.V0 + c.A2;
                        c.V1 = (uint)a.ReadU16(c.V0 + (0x4200u));
                        c.V0 = a.ReadU32(c.A0 + (0x4228u));
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A1 + c.V0;
                        c.V0 = c.V0 + c.A2;
                        a.WriteU16(c.A0 + (0x4220u), (ushort)c.V1);
                        c.V0 = (uint)a.ReadU16(c.V0 + (0x4202u));
                        a.WriteU16(c.A0 + (0x4222u), (ushort)c.V0);
                    }
                    c.A1 = a.ReadU32(c.GP + 0x3Cu);
                    c.V0 = c.A1 + c.A2;
                    c.V0 = a.ReadU32(c.V0 + (0x4234u));
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    c.A3 = c.A3 - (0x1u);
                }
                c.A3 = c.A3 - (0x1u);
            }
            c.V1 = 0x50000u;
            c.V0 = a.ReadU32(c.GP + 0x3Cu);
            c.V1 = c.V1 | (0x8000u);
            c.V0 = c.V0 + c.V1;
            // Clearing the done word lets the next wait start fresh.
            a.WriteU32(c.V0 + (0x4234u), 0x0u);
            return;
        }

        /// <summary>
        /// First services a pending stream interrupt when the word at 0x801D2824 is nonzero,
        /// clearing that word afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B1144(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801D0000u;
            c.V0 = a.ReadU32(c.V0 + (0x2824u));
            c.SP = c.SP - (0x18u);
            a.WriteU32(c.SP + 0x14u, c.RA);
            if (c.V0 == 0u)
            {
                a.WriteU32(c.SP + 0x10u, c.S0);
            }
            else
            {
                a.WriteU32(c.SP + 0x10u, c.S0);
                c.RA = 0x801B1164u;
                StCdInterrupt_main(c, m);
                c.At = 0x801D0000u;
                a.WriteU32(c.At + (0x2824u), 0x0u);
            }
            // A0 points at the rectangle at work-area offset 0x4220 (halfwords at 0x4220, 0x4222,
            // 0x4224, 0x4226). A1 points at buffer slot index*0x2100 from the work-area start,
            // where index is the word at 0x4230: ((v<<5)+v)<<8 is v*33*256, so index 1 gives
            // offset 0x2100.
            c.A0 = 0x50000u;
            c.A0 = c.A0 | (0xC220u);
            c.S0 = 0x50000u;
            c.V1 = a.ReadU32(c.GP + 0x3Cu);
            c.S0 = c.S0 | (0x8000u);
            c.V0 = c.V1 + c.S0;
            c.V0 = a.ReadU32(c.V0 + (0x4230u));
            c.A0 = c.V1 + c.A0;
            c.A1 = c.V0 << 5;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 8;
            c.A1 = c.A1 + c.S0;
            c.A1 = c.V1 + c.A1;
            c.RA = 0x801B11A4u;
            LoadImage_main(c, m);
            c.A3 = a.ReadU32(c.GP + 0x3Cu);
            c.A2 = c.A3 + c.S0;
            c.V0 = a.ReadU32(c.A2 + (0x4230u));
            c.V1 = (uint)a.ReadU16(c.A2 + (0x4220u));
            c.A0 = (uint)a.ReadU16(c.A2 + (0x4224u));
            // The slot index flips between 0 and 1, so the next call uploads the other buffer.
            c.V0 = (uint)((c.V0 < 0x1u) ? 1 : 0);
            a.WriteU32(c.A2 + (0x4230u), c.V0);
            c.V0 = a.ReadU32(c.A2 + (0x4228u));
            // x advances by the width at 0x4224, truncated to 16 bits, and is then compared signed
            // against the active entry's start (+0) plus its extent (+4). Example: with start 0,
            // extent 320 and width 16, x reaches 320 after 20 calls and the switch below follows.
            c.V1 = c.V1 + c.A0;
            a.WriteU16(c.A2 + (0x4220u), (ushort)c.V1);
            c.V1 = c.V1 << 16;
            c.V0 = c.V0 << 3;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 + c.S0;
            c.A0 = (uint)(short)(a.ReadU16(c.V0 + (0x4200u)));
            c.V0 = (uint)(short)(a.ReadU16(c.V0 + (0x4204u)));
            c.V1 = (uint)((int)c.V1 >> 16);
            c.A0 = c.A0 + c.V0;
            c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
            if (c.V1 == 0u)
            {
                c.V1 = 0x1u;
            }
            else
            {
                c.V1 = 0x1u;
                // While x is still inside the entry, func_801B7B60 receives the newly selected
                // buffer slot and half the signed product of the halfwords at 0x4224 and 0x4226.
                // Adding the sign bit before the shift makes the halving round toward zero; for
                // example, 16 and 240 give 1920.
                c.A1 = (uint)(short)(a.ReadU16(c.A2 + (0x4224u)));
                c.V0 = (uint)(short)(a.ReadU16(c.A2 + (0x4226u)));
                long b = (long)(int)c.A1 * (long)(int)c.V0;
                c.LO = (uint)(b);
                c.HI = (uint)(b >> 32);
                c.V0 = a.ReadU32(c.A2 + (0x4230u));
                c.A0 = c.V0 << 5;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 8;
                c.A0 = c.A0 + c.S0;
                c.A0 = c.A3 + c.A0;
                c.A1 = c.LO;
                c.V0 = c.A1 >> 31;
                c.A1 = c.A1 + c.V0;
                c.A1 = (uint)((int)c.A1 >> 1);
                c.RA = 0x801B123Cu;
                func_801B7B60(c, m);
                goto L_801B1288;
            }
            // Once x has reached the end, the done word at 0x4234 is set to 1, the index at 0x4228
            // flips, and x and y reload from the other table entry, matching the timeout path in
            // func_801B1094.
            c.V0 = a.ReadU32(c.A2 + (0x4228u));
            a.WriteU32(c.A2 + (0x4234u), c.V1);
            c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
            a.WriteU32(c.A2 + (0x4228u), c.V0);
            c.V0 = c.V0 << 3;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 + c.S0;
            c.V1 = (uint)a.ReadU16(c.V0 + (0x4200u));
            c.V0 = a.ReadU32(c.A2 + (0x4228u));
            c.V0 = c.V0 << 3;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 + c.S0;
            a.WriteU16(c.A2 + (0x4220u), (ushort)c.V1);
            c.V0 = (uint)a.ReadU16(c.V0 + (0x4202u));
            a.WriteU16(c.A2 + (0x4222u), (ushort)c.V0);
        L_801B1288:
            c.RA = a.ReadU32(c.SP + 0x14u);
            c.S0 = a.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x18u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B1298(CpuContext c, IMemory m)
        {
            // Returns (A0*3)>>1 with unsigned 32-bit wraparound and a logical shift. A0 = 10 gives
            // 15, and A0 = 0x80000000 gives 0x40000000 because the tripled value wraps to
            // 0x80000000.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 >> 1;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B12A8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Takes a name pointer in A0 and returns 1 in V0 when the file is found and
            // CdControlB_main returns a positive value; otherwise it returns 0.
            c.SP = c.SP - (0x48u);
            c.A1 = c.A0;
            c.V0 = 0x801D0000u;
            c.V0 = (uint)a.ReadU16(c.V0 + (0x4E4u));
            c.A0 = c.SP + 0x10u;
            a.WriteU32(c.SP + 0x44u, c.RA);
            a.WriteU32(c.SP + 0x40u, c.S0);
            // The stack buffer at SP+0x10, which runs up to the saved S0 at SP+0x40, starts with
            // the halfword read from 0x801D04E4. func_801B5EA0 is then called with the buffer and
            // the caller's name, and again with the buffer and the data at 0x801D04E8.
            a.WriteU16(c.SP + 0x10u, (ushort)c.V0);
            c.RA = 0x801B12CCu;
            func_801B5EA0(c, m);
            c.A0 = c.SP + 0x10u;
            c.A1 = 0x801D0000u;
            c.A1 = c.A1 + (0x4E8u);
            c.RA = 0x801B12DCu;
            func_801B5EA0(c, m);
            c.V0 = 0x801D0000u;
            c.S0 = c.V0 + (0xE68u);
            c.A0 = c.S0;
            c.A1 = c.SP + 0x10u;
            c.RA = 0x801B12F0u;
            // CdSearchFile_main fills the record at 0x801D0E68; zero means the name was not found,
            // and the function returns 0 without issuing the command.
            CdSearchFile_main(c, m);
            if (c.V0 == 0u)
            {
                c.A0 = 0x15u;
            }
            else
            {
                c.A0 = 0x15u;
                c.A1 = c.S0;
                c.V1 = 0xFFFFF800u;
                // The record's word at +4 is rounded up to a multiple of 0x800 and stored both
                // back in the record and at GP+0x44. For example, 0x1234 becomes 0x1800, while
                // 0x1000 stays 0x1000.
                c.V0 = a.ReadU32(c.S0 + (0x4u));
                c.V0 = c.V0 + (0x7FFu);
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A1 + (0x4u), c.V0);
                a.WriteU32(c.GP + 0x44u, c.V0);
                c.A2 = 0x0u;
                c.RA = 0x801B1320u;
                // Command 0x15 is sent with the record start as its parameter and a zero third
                // argument; only a positive return counts as success.
                CdControlB_main(c, m);
                c.V0 = (uint)((0x0u < c.V0) ? 1 : 0);
                goto L_801B1318;
            }
            c.V0 = 0x0u;
        L_801B1318:
            c.RA = a.ReadU32(c.SP + 0x44u);
            c.S0 = a.ReadU32(c.SP + 0x40u);
            c.SP = c.SP + 0x48u;
            return;
        }
    }
}
