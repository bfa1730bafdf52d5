/*
 * Runs the setup and data-transfer steps for a device block whose base address is held in the
 * global word at 2148466688 - 13884, together with a group of nearby globals. Every method passes
 * arguments and results in the CpuContext registers and keeps saved registers in a stack frame.
 * func_800BBBD8 resets the block and waits for it to settle. When its flag argument is zero, it
 * also streams data through func_800BBE58 and fills a 24-entry table at the block base.
 * func_800BBD08 and the func_800BBD88/func_800BBD90 pair repeat the later part of that sequence
 * from register state a caller has already set up. func_800BC018 waits for the block's busy bits
 * to clear, then calls either the routine whose address is stored in global -13828 or
 * func_800BBBC8.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes a flag in A0 and keeps it in S0; only a zero flag runs the upload-and-table path.
        /// It saves S0, S1 and RA in a 32-byte frame at SP+16..24 and restores them before
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBBD8(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;
            c.SP -= 32u;
            _.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A0 = 2148466688u;
            // A0 becomes the pointer stored at global -13868, and 720896 is ORed into the word it
            // points to, so the other bits of that word are kept.
            c.A0 = _.ReadU32(c.A0 - 13868u);
            _.WriteU32(c.SP + 24u, c.RA);
            _.WriteU32(c.SP + 20u, c.S1);
            c.V0 = _.ReadU32(c.A0);
            c.V1 = 720896u;
            c.V0 = c.V0 | c.V1;
            _.WriteU32(c.A0, c.V0);
            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13884u);
            c.At = 2148466688u;
            // Two words (-13856, -13852) and one halfword (-13860) are cleared. func_800BBE58
            // later copies the halfword at -13860 into the block.
            _.WriteU32(c.At - 13856u, 0u);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13852u, 0u);
            c.At = 2148466688u;
            _.WriteU16(c.At - 13860u, 0);
            _.WriteU16(c.V0 + 384u, 0);
            _.WriteU16(c.V0 + 386u, 0);
            _.WriteU16(c.V0 + 426u, 0);
            c.RA = 2148252724u;
            // func_800BC568 is called between groups of register writes here and throughout the
            // file, with RA set to the address after each call.
            func_800BC568(c, m);
            c.V0 = 2148466688u;
            // The block pointer is reloaded after the call because V0 is overwritten by the
            // callee.
            c.V0 = _.ReadU32(c.V0 - 13884u);
            _.WriteU16(c.V0 + 384u, 0);
            _.WriteU16(c.V0 + 386u, 0);
            // The low 11 bits (mask 2047) of the field at +430 must reach zero; if they already
            // are zero, no wait loop runs.
            c.V0 = _.ReadU16(c.V0 + 430u);
            c.V0 = c.V0 & 2047u;
            if (c.V0 == 0u)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V1 = c.V1 + 1u;
                // V1 counts checks starting at 1. Once V1 reaches 3841, i.e. after 3840 nonzero
                // reads, func_800AFEC8 is called with the addresses 2148270080+31072 and +31088
                // and the wait ends. Interrupts.Poll runs on every pass of every loop in this
                // file.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841u ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = 2148270080u;
                        c.A0 = c.A0 + 31072u;
                        c.A1 = 2148270080u;
                        c.A1 = c.A1 + 31088u;
                        c.RA = 2148252800u;
                        func_800AFEC8(c, m);
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V0 = _.ReadU32(c.V0 - 13884u);
                        c.V0 = _.ReadU16(c.V0 + 430u);
                        c.V0 = c.V0 & 2047u;
                        if (c.V0 == 0u)
                        {
                            c.V1 = c.V1 + 1u;
                            break;
                        }
                        c.V1 = c.V1 + 1u;
                        continue;
                    }

                    break;
                }
            }

            c.A0 = 0u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 + 28048u;
            c.V0 = 2u;
            c.At = 2148466688u;
            // Globals -13848 through -13836 receive 2, 3, 8 and 7 in that order.
            _.WriteU32(c.At - 13848u, c.V0);
            c.V0 = 3u;
            c.At = 2148466688u;
            _.WriteU32(c.At - 13844u, c.V0);
            c.V0 = 8u;
            c.At = 2148466688u;
            _.WriteU32(c.At - 13840u, c.V0);
            c.V0 = 7u;
            c.At = 2148466688u;
            _.WriteU32(c.At - 13836u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13884u);
            c.V1 = 4u;
            // Sets +428 to 4, clears +388/+390, sets +396/+398 to 65535 and clears +408/+410.
            _.WriteU16(c.V0 + 428u, (ushort)c.V1);
            c.V1 = 65535u;
            _.WriteU16(c.V0 + 388u, 0);
            _.WriteU16(c.V0 + 390u, 0);
            _.WriteU16(c.V0 + 396u, (ushort)c.V1);
            _.WriteU16(c.V0 + 398u, (ushort)c.V1);
            _.WriteU16(c.V0 + 408u, 0);
            _.WriteU16(c.V0 + 410u, 0);
            // Clears 10 consecutive halfwords starting at 2148466688+28048: A0 counts 0..9 and A1
            // steps 2 bytes. After the extra step on the exit path, A1 ends at base+20.
            while (true)
            {
                Interrupts.Poll(c, m);
                _.WriteU16(c.A1, 0);
                c.A0 = c.A0 + 1u;
                c.V0 = (uint)((int)c.A0 < 10 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.A1 = c.A1 + 2u;
            }

            c.A1 = c.A1 + 2u;
            // S0 still holds the caller's A0 flag.
            if (c.S0 == 0u)
            {
                c.V0 = 0u;
                c.A0 = 2148466688u;
                c.A0 = c.A0 - 13820u;
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13884u);
                c.V1 = 512u;
                c.At = 2148466688u;
                // The halfword at -13860 is set to 512 before func_800BBE58 runs, so that routine
                // copies 512 into +422.
                _.WriteU16(c.At - 13860u, (ushort)c.V1);
                _.WriteU16(c.V0 + 400u, 0);
                _.WriteU16(c.V0 + 402u, 0);
                _.WriteU16(c.V0 + 404u, 0);
                _.WriteU16(c.V0 + 406u, 0);
                _.WriteU16(c.V0 + 432u, 0);
                _.WriteU16(c.V0 + 434u, 0);
                _.WriteU16(c.V0 + 436u, 0);
                _.WriteU16(c.V0 + 438u, 0);
                // Sends 16 bytes from the buffer at 2148466688-13820 through func_800BBE58; this
                // is one chunk of 8 halfwords.
                c.A1 = 16u;
                c.RA = 2148253040u;
                func_800BBE58(c, m);
                c.A0 = 0u;
                c.A2 = 16383u;
                c.A1 = 512u;
                c.V1 = 2148466688u;
                c.V1 = _.ReadU32(c.V1 - 13884u);
                // Fills 24 entries of 16 bytes from the block base. In each entry, +0/+2 are zero,
                // +4 is 16383, +6 is 512 and +8/+10 are zero; bytes 12-15 are left alone. 24*16 =
                // 384, so the table ends where the fields at +384 begin.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    _.WriteU16(c.V1, 0);
                    _.WriteU16(c.V1 + 2u, 0);
                    _.WriteU16(c.V1 + 4u, (ushort)c.A2);
                    _.WriteU16(c.V1 + 6u, (ushort)c.A1);
                    _.WriteU16(c.V1 + 8u, 0);
                    _.WriteU16(c.V1 + 10u, 0);
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    c.V1 = c.V1 + 16u;
                }

                c.V1 = c.V1 + 16u;
                // The pair 65535/255 is stored into +392/+394 and then into +396/+398, with four
                // func_800BC568 calls after each store. S0 is reused here because the flag is no
                // longer needed.
                c.S1 = 65535u;
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13884u);
                c.S0 = 255u;
                _.WriteU16(c.V0 + 392u, (ushort)c.S1);
                _.WriteU16(c.V0 + 394u, (ushort)c.S0);
                c.RA = 2148253132u;
                func_800BC568(c, m);
                c.RA = 2148253140u;
                func_800BC568(c, m);
                c.RA = 2148253148u;
                func_800BC568(c, m);
                c.RA = 2148253156u;
                func_800BC568(c, m);
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13884u);
                _.WriteU16(c.V0 + 396u, (ushort)c.S1);
                _.WriteU16(c.V0 + 398u, (ushort)c.S0);
                c.RA = 2148253180u;
                func_800BC568(c, m);
                c.RA = 2148253188u;
                func_800BC568(c, m);
                c.RA = 2148253196u;
                func_800BC568(c, m);
                c.RA = 2148253204u;
                func_800BC568(c, m);
                c.V0 = 0u;
            }

            c.A0 = 2148466688u;
            c.A0 = _.ReadU32(c.A0 - 13884u);
            c.V1 = 1u;
            c.At = 2148466688u;
            // Common tail: global -13832 becomes 1, +426 becomes 49152, and globals -13828/-13824
            // are cleared. Because -13828 is zeroed, func_800BC018 takes its func_800BBBC8 path
            // until another value is stored there.
            _.WriteU32(c.At - 13832u, c.V1);
            c.V1 = 49152u;
            _.WriteU16(c.A0 + 426u, (ushort)c.V1);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13828u, 0u);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13824u, 0u);
            // Restores the saved registers and pops the 32-byte frame set up at entry.
            c.RA = _.ReadU32(c.SP + 24u);
            c.S1 = _.ReadU32(c.SP + 20u);
            c.S0 = _.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Performs the steps of func_800BBBD8 from the +408/+410 writes onward, but allocates no
        /// frame. It expects V0 to hold the block pointer, A0 the clear-loop counter, A1 the
        /// halfword pointer and S0 the flag. It also expects a 32-byte frame at SP with S0, S1 and
        /// RA saved at 16, 20 and 24, which it restores and pops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBD08(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;
            _.WriteU16(c.V0 + 408u, 0);
            _.WriteU16(c.V0 + 410u, 0);
            // The counter is incremented before the test, so a start value k below 10 clears 10-k
            // halfwords, and any k of 9 or more clears exactly one.
            while (true)
            {
                Interrupts.Poll(c, m);
                _.WriteU16(c.A1, 0);
                c.A0 = c.A0 + 1u;
                c.V0 = (uint)((int)c.A0 < 10 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                c.A1 = c.A1 + 2u;
            }

            c.A1 = c.A1 + 2u;
            // With S0 zero, this runs the same 512 setup, 16-byte upload, 24-entry fill and
            // 65535/255 writes as func_800BBBD8.
            if (c.S0 == 0u)
            {
                c.V0 = 0u;
                c.A0 = 2148466688u;
                c.A0 = c.A0 - 13820u;
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13884u);
                c.V1 = 512u;
                c.At = 2148466688u;
                _.WriteU16(c.At - 13860u, (ushort)c.V1);
                _.WriteU16(c.V0 + 400u, 0);
                _.WriteU16(c.V0 + 402u, 0);
                _.WriteU16(c.V0 + 404u, 0);
                _.WriteU16(c.V0 + 406u, 0);
                _.WriteU16(c.V0 + 432u, 0);
                _.WriteU16(c.V0 + 434u, 0);
                _.WriteU16(c.V0 + 436u, 0);
                _.WriteU16(c.V0 + 438u, 0);
                c.A1 = 16u;
                c.RA = 2148253040u;
                func_800BBE58(c, m);
                c.A0 = 0u;
                c.A2 = 16383u;
                c.A1 = 512u;
                c.V1 = 2148466688u;
                c.V1 = _.ReadU32(c.V1 - 13884u);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    _.WriteU16(c.V1, 0);
                    _.WriteU16(c.V1 + 2u, 0);
                    _.WriteU16(c.V1 + 4u, (ushort)c.A2);
                    _.WriteU16(c.V1 + 6u, (ushort)c.A1);
                    _.WriteU16(c.V1 + 8u, 0);
                    _.WriteU16(c.V1 + 10u, 0);
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    c.V1 = c.V1 + 16u;
                }

                c.V1 = c.V1 + 16u;
                c.S1 = 65535u;
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13884u);
                c.S0 = 255u;
                _.WriteU16(c.V0 + 392u, (ushort)c.S1);
                _.WriteU16(c.V0 + 394u, (ushort)c.S0);
                c.RA = 2148253132u;
                func_800BC568(c, m);
                c.RA = 2148253140u;
                func_800BC568(c, m);
                c.RA = 2148253148u;
                func_800BC568(c, m);
                c.RA = 2148253156u;
                func_800BC568(c, m);
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13884u);
                _.WriteU16(c.V0 + 396u, (ushort)c.S1);
                _.WriteU16(c.V0 + 398u, (ushort)c.S0);
                c.RA = 2148253180u;
                func_800BC568(c, m);
                c.RA = 2148253188u;
                func_800BC568(c, m);
                c.RA = 2148253196u;
                func_800BC568(c, m);
                c.RA = 2148253204u;
                func_800BC568(c, m);
                c.V0 = 0u;
            }

            // Same tail as func_800BBBD8: sets -13832 to 1, sets +426 to 49152, clears
            // -13828/-13824 and pops the caller's frame.
            c.A0 = 2148466688u;
            c.A0 = _.ReadU32(c.A0 - 13884u);
            c.V1 = 1u;
            c.At = 2148466688u;
            _.WriteU32(c.At - 13832u, c.V1);
            c.V1 = 49152u;
            _.WriteU16(c.A0 + 426u, (ushort)c.V1);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13828u, 0u);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13824u, 0u);
            c.RA = _.ReadU32(c.SP + 24u);
            c.S1 = _.ReadU32(c.SP + 20u);
            c.S0 = _.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Zeroes +0/+2 of the table entry at V1, then passes to func_800BBD90 for the rest of that
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBD88(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;
            _.WriteU16(c.V1, 0);
            _.WriteU16(c.V1 + 2u, 0);
            func_800BBD90(c, m);
            return;
        }

        /// <summary>
        /// Writes +4 (A2), +6 (A1), +8 and +10 of the entry at V1 and increments A0. While A0 &lt;
        /// 24, it moves V1 on by 16 and recurses through func_800BBD88, so a start of A0 = 20 fills
        /// 4 entries at 4 nesting levels. Only the innermost call runs the tail below, so the
        /// caller's 32-byte frame at SP+16..24 is restored and popped exactly once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBD90(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;
            _.WriteU16(c.V1 + 4u, (ushort)c.A2);
            _.WriteU16(c.V1 + 6u, (ushort)c.A1);
            _.WriteU16(c.V1 + 8u, 0);
            _.WriteU16(c.V1 + 10u, 0);
            c.A0 = c.A0 + 1u;
            c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.V1 + 16u;
                func_800BBD88(c, m);
                return;
            }

            c.V1 = c.V1 + 16u;
            c.S1 = 65535u;
            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13884u);
            c.S0 = 255u;
            // Same 65535/255 writes and func_800BC568 calls as in func_800BBBD8, followed by the
            // same tail.
            _.WriteU16(c.V0 + 392u, (ushort)c.S1);
            _.WriteU16(c.V0 + 394u, (ushort)c.S0);
            c.RA = 2148253132u;
            func_800BC568(c, m);
            c.RA = 2148253140u;
            func_800BC568(c, m);
            c.RA = 2148253148u;
            func_800BC568(c, m);
            c.RA = 2148253156u;
            func_800BC568(c, m);
            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13884u);
            _.WriteU16(c.V0 + 396u, (ushort)c.S1);
            _.WriteU16(c.V0 + 398u, (ushort)c.S0);
            c.RA = 2148253180u;
            func_800BC568(c, m);
            c.RA = 2148253188u;
            func_800BC568(c, m);
            c.RA = 2148253196u;
            func_800BC568(c, m);
            c.RA = 2148253204u;
            func_800BC568(c, m);
            c.V0 = 0u;
            c.A0 = 2148466688u;
            c.A0 = _.ReadU32(c.A0 - 13884u);
            c.V1 = 1u;
            c.At = 2148466688u;
            _.WriteU32(c.At - 13832u, c.V1);
            c.V1 = 49152u;
            _.WriteU16(c.A0 + 426u, (ushort)c.V1);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13828u, 0u);
            c.At = 2148466688u;
            _.WriteU32(c.At - 13824u, 0u);
            c.RA = _.ReadU32(c.SP + 24u);
            c.S1 = _.ReadU32(c.SP + 20u);
            c.S0 = _.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Sends A1 bytes from address A0 to the halfword port at +424 in chunks of at most 64
        /// bytes. Before sending, it copies global -13860 into +422 and records the low 11 bits of
        /// +430 in S3. After sending, it waits until those bits return to the recorded value. Saves
        /// S0-S3 and RA in a 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBE58(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13884u);
            c.V1 = 2148466688u;
            c.V1 = _.ReadU16(c.V1 - 13860u);
            c.SP = c.SP - 40u;
            _.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            _.WriteU32(c.SP + 32u, c.RA);
            _.WriteU32(c.SP + 28u, c.S3);
            _.WriteU32(c.SP + 24u, c.S2);
            _.WriteU32(c.SP + 16u, c.S0);
            c.A1 = _.ReadU16(c.V0 + 430u);
            c.S2 = c.A0;
            _.WriteU16(c.V0 + 422u, (ushort)c.V1);
            c.S3 = c.A1 & 2047u;
            c.RA = 2148253336u;
            func_800BC568(c, m);
            // A byte count of zero skips the transfer and goes straight to the final wait.
            if (c.S1 == 0u)
            {
                c.V0 = c.S1 < 65u ? 1u : 0u;
            }
            else
            {
                c.V0 = c.S1 < 65u ? 1u : 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.V0 == 0u)
                    {
                        // S0 is the chunk size, min(S1, 64): 100 bytes go as 64 then 36.
                        c.S0 = 64u;
                    }
                    else
                    {
                        c.S0 = 64u;
                        c.S0 = c.S1;
                    }

                    if ((int)c.S0 <= 0)
                    {
                        c.V1 = 0u;
                    }
                    else
                    {
                        c.V1 = 0u;
                        c.A0 = 2148466688u;
                        c.A0 = _.ReadU32(c.A0 - 13884u);
                        // V1 advances by 2 per halfword until it is no longer below S0, so an odd
                        // chunk rounds up. For example, S0 = 3 reads two halfwords, while S1 still
                        // drops by only 3. S2 keeps advancing across chunks.
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = _.ReadU16(c.S2);
                            c.S2 = c.S2 + 2u;
                            c.V1 = c.V1 + 2u;
                            _.WriteU16(c.A0 + 424u, (ushort)c.V0);
                            c.V0 = (uint)((int)c.V1 < (int)c.S0 ? 1 : 0);
                        } while (c.V0 != 0u);
                    }

                    c.V1 = 2148466688u;
                    c.V1 = _.ReadU32(c.V1 - 13884u);
                    c.A0 = _.ReadU16(c.V1 + 426u);
                    // 65487 is all bits except those of 48 (16 and 32); the write clears both and
                    // sets 16, keeping the rest of +426.
                    c.V0 = c.A0 & 65487u;
                    c.V0 = c.V0 | 16u;
                    _.WriteU16(c.V1 + 426u, (ushort)c.V0);
                    c.RA = 2148253436u;
                    func_800BC568(c, m);
                    c.V0 = 2148466688u;
                    c.V0 = _.ReadU32(c.V0 - 13884u);
                    c.V0 = _.ReadU16(c.V0 + 430u);
                    // Waits for bit 1024 of +430 to clear, up to 3840 checks. On timeout it calls
                    // func_800AFEC8 with the addresses 2148270080+31072 and +31104.
                    c.V0 = c.V0 & 1024u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = 0u;
                    }
                    else
                    {
                        c.V1 = 0u;
                        c.V1 = c.V1 + 1u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = c.V1 < 3841u ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.A0 = 2148270080u;
                                c.A0 = c.A0 + 31072u;
                                c.A1 = 2148270080u;
                                c.A1 = c.A1 + 31104u;
                                c.RA = 2148253504u;
                                func_800AFEC8(c, m);
                                break;
                            }

                            c.V0 = 2148466688u;
                            c.V0 = _.ReadU32(c.V0 - 13884u);
                            c.V0 = _.ReadU16(c.V0 + 430u);
                            c.V0 = c.V0 & 1024u;
                            if (c.V0 == 0u)
                            {
                                c.V1 = c.V1 + 1u;
                                break;
                            }

                            c.V1 = c.V1 + 1u;
                        }
                    }

                    c.S1 = c.S1 - c.S0;
                    c.RA = 2148253552u;
                    func_800BC568(c, m);
                    c.RA = 2148253560u;
                    func_800BC568(c, m);
                    // Loops while bytes remain; each chunk ends with two func_800BC568 calls.
                    if (c.S1 == 0u)
                    {
                        break;
                    }

                    c.V0 = c.S1 < 65u ? 1u : 0u;
                }

                c.V0 = c.S1 < 65u ? 1u : 0u;
            }

            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13884u);
            c.A0 = _.ReadU16(c.V0 + 426u);
            c.A1 = c.S3 & 65535u;
            // Clears the bits of 48 in +426 again, then waits until the low 11 bits of +430 equal
            // S3. A timeout reports through func_800AFEC8 with 2148270080+31124.
            c.V1 = c.A0 & 65487u;
            _.WriteU16(c.V0 + 426u, (ushort)c.V1);
            c.V0 = _.ReadU16(c.V0 + 430u);
            c.V0 = c.V0 & 2047u;
            if (c.V0 == c.A1)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V1 = c.V1 + 1u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841u ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = 2148270080u;
                        c.A0 = c.A0 + 31072u;
                        c.A1 = 2148270080u;
                        c.A1 = c.A1 + 31124u;
                        c.RA = 2148253652u;
                        func_800AFEC8(c, m);
                        break;
                    }

                    c.V0 = 2148466688u;
                    c.V0 = _.ReadU32(c.V0 - 13884u);
                    c.V0 = _.ReadU16(c.V0 + 430u);
                    c.V0 = c.V0 & 2047u;
                    if (c.V0 == c.A1)
                    {
                        c.V1 = c.V1 + 1u;
                        break;
                    }

                    c.V1 = c.V1 + 1u;
                }
            }

            // Restores S0-S3 and RA and pops the 40-byte frame.
            c.RA = _.ReadU32(c.SP + 32u);
            c.S3 = _.ReadU32(c.SP + 28u);
            c.S2 = _.ReadU32(c.SP + 24u);
            c.S1 = _.ReadU32(c.SP + 20u);
            c.S0 = _.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// If global -13804 is zero, it first calls func_800BC568. It then clears the bits of 48 in
        /// +426 and waits up to 3840 checks for them to read back as clear. A timeout here just
        /// ends the wait. The block pointer is loaded once and reused for every read in the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BC018(CpuContext c, IMemory m)
        {
            PSMemory _ = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13804u);
            c.SP = c.SP - 24u;
            if (c.V0 != 0u)
            {
                _.WriteU32(c.SP + 16u, c.RA);
            }
            else
            {
                _.WriteU32(c.SP + 16u, c.RA);
                c.RA = 2148253748u;
                func_800BC568(c, m);
            }

            c.A0 = 2148466688u;
            c.A0 = _.ReadU32(c.A0 - 13884u);
            c.V0 = _.ReadU16(c.A0 + 426u);
            c.V0 = c.V0 & 65487u;
            _.WriteU16(c.A0 + 426u, (ushort)c.V0);
            c.V0 = _.ReadU16(c.A0 + 426u);
            c.V0 = c.V0 & 48u;
            if (c.V0 == 0u)
            {
                c.V1 = 0u;
            }
            else
            {
                c.V1 = 0u;
                c.V1 = c.V1 + 1u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841u ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    c.V0 = _.ReadU16(c.A0 + 426u);
                    c.V0 = c.V0 & 48u;
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.V1 + 1u;
                        break;
                    }

                    c.V1 = c.V1 + 1u;
                }
            }

            c.V0 = 2148466688u;
            c.V0 = _.ReadU32(c.V0 - 13828u);
            // If global -13828 holds zero, func_800BBBC8 is called with A0 = 4026531840|9 and A1 =
            // 32. Otherwise, Dispatcher.Call invokes the routine at the address stored there, with
            // A0 = 4026531840.
            if (c.V0 == 0u)
            {
                c.A0 = 4026531840u;
                c.A0 = c.A0 | 9u;
                c.A1 = 32u;
                c.RA = 2148253892u;
                func_800BBBC8(c, m);
            }
            else
            {
                c.A0 = 4026531840u;
                c.V0 = 2148466688u;
                c.V0 = _.ReadU32(c.V0 - 13828u);
                c.RA = 2148253872u;
                Dispatcher.Call(c, m, c.V0);
            }

            // RA was saved at SP+16 on both paths above, so it is restored here before the 24-byte
            // frame is popped.
            c.RA = _.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
