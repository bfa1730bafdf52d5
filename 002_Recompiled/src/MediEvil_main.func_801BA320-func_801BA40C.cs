/*
 * Drives a device through byte and word registers whose addresses are kept as pointers in a shared
 * data block at the fixed address 2149384192 (called base below), for example at base+688, +692,
 * +696, +700 and +704. CD_cw_main is the central routine: it writes a command's parameter bytes
 * and then the command byte, and can wait until an interrupt-side status byte at base+712 becomes
 * nonzero, running callbacks along the way. CD_flush_main, CD_vol_main and CD_initvol_main write
 * fixed register sequences. CD_init_main strings these together with a series of CD_cw_main
 * commands. Callback words at base-16 and base-20, the status bytes at base+712..714 and the
 * result bytes at base+10336 are shared between these methods.
 */
using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Sdk;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Register convention: A0's low byte is the command number, A1 points to its parameter
        /// bytes, A2 is an 8-byte result buffer or 0, and A3 nonzero means return right after
        /// issuing. V0 returns -2 when a command that takes parameters gets a null A1. It returns
        /// -1 on timeout or when the status byte ends at 5, and 0 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_cw_main(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            bool done = false;
            // Word at base-12 acts as a level gate for the two calls to func_801B5F90 below.
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 - (uint)12);
            // Opens a 56-byte frame and saves RA and S0–S6, because the arguments are moved into
            // S0, S1, S2 and S6 so they survive the calls that follow.
            c.SP = c.SP - (uint)56;
            ram.WriteU32(c.SP + (uint)24, c.S0);
            c.S0 = c.A1;
            ram.WriteU32(c.SP + (uint)48, c.S6);
            c.S6 = c.A2;
            ram.WriteU32(c.SP + (uint)32, c.S2);
            c.S2 = c.A3;
            ram.WriteU32(c.SP + (uint)28, c.S1);
            c.S1 = c.A0;
            ram.WriteU32(c.SP + (uint)52, c.RA);
            ram.WriteU32(c.SP + (uint)44, c.S5);
            ram.WriteU32(c.SP + (uint)40, c.S4);
            // Signed test: a level word below 2 skips the call. Otherwise A1 is the word at
            // base+16+cmd*4; for command 10 the offset is 40, giving base+56.
            c.V0 = (int)c.V0 < 2 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                ram.WriteU32(c.SP + (uint)36, c.S3);
            }
            else
            {
                ram.WriteU32(c.SP + (uint)36, c.S3);
                c.V0 = c.S1 & (uint)255;
                c.V0 = c.V0 << 2;
                c.A1 = 2149384192u;
                c.A1 = c.A1 + c.V0;
                c.A1 = ram.ReadU32(c.A1 + (uint)16);
                c.A0 = 2149318656u;
                c.A0 = c.A0 + (uint)1824;
                c.RA = 2149292184u;
                func_801B5F90(c, m);
            }
            // The word at base+560+cmd*4 is the same entry later read as the parameter count
            // (base+304+256). A nonzero count with a null parameter pointer makes the method
            // return -2 without touching any register.
            c.V0 = c.S1 & (uint)255;
            c.V1 = c.V0 << 2;
            c.V0 = 2149384192u;
            c.V0 = c.V0 + c.V1;
            c.V0 = ram.ReadU32(c.V0 + (uint)560);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                if (c.S0 == 0u)
                {
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 - (uint)12);
                    // This second gate fires at level 1 or above, unlike the first, which needs 2.
                    // V0 is reset to -2 after the call because the callee may overwrite V0.
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = 4294967294u;
                    }
                    else
                    {
                        c.V0 = 4294967294u;
                        c.A1 = 2149384192u;
                        c.A1 = c.A1 + c.V1;
                        c.A1 = ram.ReadU32(c.A1 + (uint)16);
                        c.A0 = 2149318656u;
                        c.A0 = c.A0 + (uint)1832;
                        c.RA = 2149292268u;
                        func_801B5F90(c, m);
                        c.V0 = 4294967294u;
                    }
                    // Setting done skips every remaining step and goes straight to the register
                    // restore.
                    done = true;
                }
            }
            if (!done)
            {
                c.A1 = 0u;
                c.RA = 2149292284u;
                // A0 is 0 on every path that reaches here, and A1 is set to 0. The value
                // CD_sync_main returns is not checked.
                CD_sync_main(c, m);
                // Command 2 copies its four parameter bytes into base+4..base+7. The loop runs for
                // A0 = 0, 1, 2, 3.
                c.V1 = c.S1 & (uint)255;
                c.V0 = (uint)2;
                if (c.V1 != c.V0)
                {
                    c.V0 = 14u;
                }
                else
                {
                    c.V0 = 14u;
                    c.A0 = 0u;
                    c.V0 = c.S0 + c.A0;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU8(c.V0);
                        c.At = 2149384192u;
                        c.At = c.At + c.A0;
                        ram.WriteU8(c.At + (uint)4, (byte)c.V0);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (int)c.A0 < 4 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V0 = c.S0 + c.A0;
                    }
                    // After the command-2 copy, V1 is 2 and V0 is 14, so the test at the next
                    // branch fails. On the other path V0 was set to 14, so the one-byte copy into
                    // base+8 happens only for command 14.
                    c.V0 = c.S0 + c.A0;
                    c.V1 = c.S1 & (uint)255;
                    c.V0 = 14u;
                }
                if (c.V1 == c.V0)
                {
                    c.V0 = ram.ReadU8(c.S0);
                    c.At = 2149384192u;
                    ram.WriteU8(c.At + (uint)8, (byte)c.V0);
                }
                // Status byte base+712 is cleared before issuing, because the wait loop below ends
                // when it turns nonzero. Base+713 is cleared only when the word at base+304+cmd*4
                // is nonzero.
                c.A1 = 2149384192u;
                c.A1 = c.A1 + (uint)712;
                c.A0 = c.V1 << 2;
                ram.WriteU8(c.A1, (byte)0);
                c.V0 = 2149384192u;
                c.V0 = c.V0 + c.A0;
                c.V0 = ram.ReadU32(c.V0 + (uint)304);
                c.V1 = 2149384192u;
                if (c.V0 == 0u)
                {
                    c.V1 = c.V1 + (uint)304;
                }
                else
                {
                    c.V1 = c.V1 + (uint)304;
                    ram.WriteU8(c.A1 + 1, (byte)0);
                }
                c.V0 = 2149384192u;
                // The byte behind the pointer at base+688 is set to 0 before the parameter writes.
                // Each method here sets that byte before using the pointers at 692, 696 and 700.
                c.V0 = ram.ReadU32(c.V0 + (uint)688);
                ram.WriteU8(c.V0, (byte)0);
                // V1 becomes base+560+cmd*4; for command 2 that is base+568. The count is read as
                // signed, so zero or negative writes no bytes.
                c.V0 = c.V1 + (uint)256;
                c.V1 = c.A0 + c.V0;
                c.V0 = ram.ReadU32(c.V1);
                if ((int)c.V0 <= 0)
                {
                    c.A0 = 0u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A1 = c.V1;
                    c.V0 = c.S0 + c.A0;
                    // Each pass writes parameter byte A0 through the pointer at base+696 and
                    // re-reads the count from V1. With a count of 4, bytes 0 to 3 are written in
                    // order.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = 2149384192u;
                        c.V1 = ram.ReadU32(c.V1 + (uint)696);
                        c.V0 = ram.ReadU8(c.V0);
                        ram.WriteU8(c.V1, (byte)c.V0);
                        c.V0 = ram.ReadU32(c.A1);
                        c.A0 = c.A0 + 1u;
                        c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V0 = c.S0 + c.A0;
                    }
                    c.V0 = c.S0 + c.A0;
                }
                // The command byte is kept at base+9, which the timeout report indexes later. It
                // is then written through the pointer at base+692, only after all parameter bytes.
                c.V0 = 2149384192u;
                c.V0 = ram.ReadU32(c.V0 + (uint)692);
                c.At = 2149384192u;
                ram.WriteU8(c.At + (uint)9, (byte)c.S1);
                ram.WriteU8(c.V0, (byte)c.S1);
                // With A3 nonzero the method returns 0 here, without waiting and without filling
                // the result buffer.
                if (c.S2 != 0u)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.A0 = 4294967295u;
                    c.RA = 2149292536u;
                    // The deadline is VSync(-1)+960, stored at base+10360. For example, if VSync
                    // returns 100, the wait times out once it returns more than 1060. Base+10364
                    // is a pass counter reset to 0, and base+10368 holds an address passed to the
                    // timeout report.
                    VSync_main(c, m);
                    c.V0 = c.V0 + (uint)960;
                    c.A0 = 2149384192u;
                    c.A0 = c.A0 + (uint)712;
                    c.At = 2149384192u;
                    ram.WriteU32(c.At + (uint)10360, c.V0);
                    c.At = 2149384192u;
                    ram.WriteU32(c.At + (uint)10364, 0u);
                    c.V1 = ram.ReadU8(c.A0);
                    c.V0 = 2149318656u;
                    c.V0 = c.V0 + (uint)1848;
                    c.At = 2149384192u;
                    ram.WriteU32(c.At + (uint)10368, c.V0);
                    // If the status byte is already nonzero, the wait loop is skipped entirely.
                    if (c.V1 != 0u)
                    {
                        c.A2 = c.S6;
                    }
                    else
                    {
                        c.A2 = c.S6;
                        // S5 and S3 hold the word tables at base+16 and base+144. S2 and S4 now
                        // point at status bytes base+712 and base+713; S2 can be reused because it
                        // only held A3, which was zero on this path.
                        c.S5 = 2149384192u;
                        c.S5 = c.S5 + (uint)16;
                        c.S3 = 2149384192u;
                        c.S3 = c.S3 + (uint)144;
                        c.S2 = c.A0;
                        c.S4 = c.S2 + (uint)1;
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A0 = 4294967295u;
                            c.RA = 2149292624u;
                            VSync_main(c, m);
                            // Signed compare: when the deadline is below the current VSync value,
                            // the timeout path is taken. Otherwise the counter is incremented, and
                            // the timeout still fires once its previous value exceeds 3932160.
                            c.V1 = 2149384192u;
                            c.V1 = ram.ReadU32(c.V1 + (uint)10360);
                            c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                            bool timedOut = true;
                            if (c.V1 == 0)
                            {
                                c.V0 = 2149384192u;
                                c.V0 = ram.ReadU32(c.V0 + (uint)10364);
                                c.V1 = c.V0;
                                c.V0 = c.V0 + (uint)1;
                                c.At = 2149384192u;
                                ram.WriteU32(c.At + (uint)10364, c.V0);
                                c.V0 = 3932160u;
                                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    timedOut = false;
                                }
                            }
                            if (timedOut)
                            {
                                // The timeout report calls func_801B69A0 and then func_801B5F90.
                                // The second call gets A1 from base+10368, A2 as the base+16 word
                                // for the command at base+9, A3 as the base+144 word for the byte
                                // at 712, and a fifth argument at SP+16 as the base+144 word for
                                // the byte at 713. It then flushes and returns -1.
                                c.A0 = 2149318656u;
                                c.A0 = c.A0 + (uint)1668;
                                c.RA = 2149292704u;
                                func_801B69A0(c, m);
                                c.A0 = ram.ReadU8(c.S2);
                                c.V0 = ram.ReadU8(c.S2 + (uint)1);
                                c.A1 = 2149384192u;
                                c.A1 = ram.ReadU32(c.A1 + (uint)10368);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S3;
                                c.A0 = c.A0 << 2;
                                c.V1 = ram.ReadU32(c.V0);
                                c.V0 = 2149384192u;
                                c.V0 = ram.ReadU8(c.V0 + (uint)9);
                                c.A0 = c.A0 + c.S3;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.S5;
                                ram.WriteU32(c.SP + (uint)16, c.V1);
                                c.A2 = ram.ReadU32(c.V0);
                                c.A3 = ram.ReadU32(c.A0);
                                c.A0 = 2149318656u;
                                c.A0 = c.A0 + (uint)1684;
                                c.RA = 2149292780u;
                                func_801B5F90(c, m);
                                c.RA = 2149292788u;
                                CD_flush_main(c, m);
                                c.V0 = 4294967295u;
                            }
                            else
                            {
                                c.V0 = 0u;
                            }
                            // V0 is nonzero here only after a timeout, so the loop ends with done
                            // set and -1.
                            if (c.V0 != 0u)
                            {
                                c.V0 = 4294967295u;
                                done = true;
                                break;
                            }
                            c.V0 = 4294967295u;
                            c.RA = 2149292816u;
                            // When func_801B52A4 returns nonzero, the low two bits of the byte
                            // behind the pointer at base+688 are saved. func_801B8D90 is then
                            // called repeatedly until it returns 0, and the saved bits are written
                            // back afterward.
                            func_801B52A4(c, m);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 2149384192u;
                                c.V0 = ram.ReadU32(c.V0 + (uint)688);
                                c.V0 = ram.ReadU8(c.V0);
                                c.S1 = c.V0 & (uint)3;
                                while (true)
                                {
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.RA = 2149292856u;
                                    func_801B8D90(c, m);
                                    c.S0 = c.V0;
                                    if (c.S0 == 0u)
                                    {
                                        c.V0 = c.S0 & (uint)4;
                                        break;
                                    }
                                    // Within one result, bit 4 is handled before bit 2, and both
                                    // may fire. Bit 4 calls the address at base-16 with the byte
                                    // at 713 and base+10344. Bit 2 calls the address at base-20
                                    // with the byte at 712 and base+10336. A zero address skips
                                    // the call.
                                    c.V0 = c.S0 & (uint)4;
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = c.S0 & (uint)2;
                                    }
                                    else
                                    {
                                        c.V0 = c.S0 & (uint)2;
                                        c.V0 = 2149384192u;
                                        c.V0 = ram.ReadU32(c.V0 - (uint)16);
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = ram.ReadU8(c.S4);
                                            c.A1 = 2149384192u;
                                            c.A1 = c.A1 + (uint)10344;
                                            c.RA = 2149292912u;
                                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                        }
                                        c.V0 = c.S0 & (uint)2;
                                    }
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 2149384192u;
                                        c.V0 = ram.ReadU32(c.V0 - (uint)20);
                                        if (c.V0 != 0u)
                                        {
                                            c.A0 = ram.ReadU8(c.S2);
                                            c.A1 = 2149384192u;
                                            c.A1 = c.A1 + (uint)10336;
                                            c.RA = 2149292960u;
                                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                        }
                                    }
                                }
                                c.V0 = 2149384192u;
                                c.V0 = ram.ReadU32(c.V0 + (uint)688);
                                ram.WriteU8(c.V0, (byte)c.S1);
                            }
                            // The loop ends as soon as the status byte at base+712 is nonzero.
                            c.V0 = ram.ReadU8(c.S2);
                            if (c.V0 != 0u)
                            {
                                break;
                            }
                            c.A2 = c.S6;
                        }
                        if (!done)
                        {
                            c.A2 = c.S6;
                        }
                    }
                    if (!done)
                    {
                        // A non-null result buffer receives the 8 bytes at base+10336..10343. V1
                        // counts down from 7 and the loop stops after it reaches -1, which is 8
                        // copies.
                        c.A0 = 2149384192u;
                        c.A0 = c.A0 + (uint)10336;
                        if (c.A2 == 0u)
                        {
                            c.V1 = 7u;
                        }
                        else
                        {
                            c.V1 = 7u;
                            c.A1 = 4294967295u;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = ram.ReadU8(c.A0);
                                c.A0 = c.A0 + 1u;
                                c.V1 = c.V1 - 1u;
                                ram.WriteU8(c.A2, (byte)c.V0);
                                if (c.V1 == c.A1)
                                {
                                    break;
                                }
                                c.A2 = c.A2 + 1u;
                            }
                            c.A2 = c.A2 + 1u;
                        }
                        // The status byte decides the return value: 5 gives -1 and any other value
                        // gives 0.
                        c.A0 = 0u;
                        c.V0 = 2149384192u;
                        c.V0 = c.V0 + (uint)712;
                        c.V1 = ram.ReadU8(c.V0);
                        c.V0 = (uint)5;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = c.A0;
                        }
                        else
                        {
                            c.V0 = c.A0;
                            c.A0 = 4294967295u;
                            c.V0 = c.A0;
                        }
                    }
                }
            }
            // Restores RA and S0–S6 from the same slots they were saved to, then releases the
            // 56-byte frame.
            c.RA = ram.ReadU32(c.SP + (uint)52);
            c.S6 = ram.ReadU32(c.SP + (uint)48);
            c.S5 = ram.ReadU32(c.SP + (uint)44);
            c.S4 = ram.ReadU32(c.SP + (uint)40);
            c.S3 = ram.ReadU32(c.SP + (uint)36);
            c.S2 = ram.ReadU32(c.SP + (uint)32);
            c.S1 = ram.ReadU32(c.SP + (uint)28);
            c.S0 = ram.ReadU32(c.SP + (uint)24);
            c.SP = c.SP + (uint)56;
        }

        /// <summary>
        /// A0 points to four bytes. With the byte behind the pointer at base+688 set to 2, bytes 0
        /// and 1 go through the pointers at +696 and +700. With it set to 3, bytes 2 and 3 go
        /// through +692 and +696. Finally 32 is written through +700, and V0 returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_vol_main(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            c.V0 = (uint)2;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)696);
            c.V0 = ram.ReadU8(c.A0);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)700);
            c.V0 = ram.ReadU8(c.A0 + 1);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            c.V0 = (uint)3;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)692);
            c.V0 = ram.ReadU8(c.A0 + 2);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)696);
            c.V0 = ram.ReadU8(c.A0 + 3);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)700);
            c.V0 = (uint)32;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 0u;
        }

        /// <summary>
        /// Writes 1 through the pointer at base+688, then loops while the low three bits read
        /// through the pointer at +700 are nonzero. On each pass it rewrites the 1 and writes 7
        /// through +700 and +696. Polling between passes lets the value change before the next
        /// test.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_flush_main(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            c.V0 = 1u;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)700);
            c.V0 = ram.ReadU8(c.V0);
            c.V0 = c.V0 & (uint)7;
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.V1 = 7u;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)688);
                    ram.WriteU8(c.V0, (byte)c.A0);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)700);
                    ram.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)696);
                    ram.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)700);
                    c.V0 = ram.ReadU8(c.V0);
                    c.V0 = c.V0 & (uint)7;
                } while (c.V0 != 0u);
            }
            // Byte 714 is cleared and its value copied into 713, so both end at 0. Status byte 712
            // is set to 2, which is nonzero, so the status no longer reads as still pending. The
            // register selector and +700 return to 0, and 4901 is written as a word through the
            // pointer at +704.
            c.V1 = 2149384192u;
            c.V1 = c.V1 + (uint)712;
            ram.WriteU8(c.V1 + (uint)2, (byte)0);
            c.V0 = ram.ReadU8(c.V1 + (uint)2);
            ram.WriteU8(c.V1 + (uint)1, (byte)c.V0);
            c.A0 = 2149384192u;
            c.A0 = ram.ReadU32(c.A0 + (uint)688);
            c.V0 = (uint)2;
            ram.WriteU8(c.V1, (byte)c.V0);
            ram.WriteU8(c.A0, (byte)0);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)700);
            ram.WriteU8(c.V0, (byte)0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)704);
            c.V0 = (uint)4901;
            ram.WriteU32(c.V1, c.V0);
        }

        /// <summary>
        /// Works on a halfword block reached through the pointer at base+708. It then sends the
        /// four bytes 128, 0, 128, 0 using the same register sequence as CD_vol_main, and returns
        /// 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_initvol_main(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)708);
            c.V0 = ram.ReadU16(c.V1 + (uint)440);
            // Offsets +384 and +386 are set to 16383 only when the halfwords at +440 and +442 are
            // both zero. Offsets +432 and +434 get 16383 and +426 gets 49153 in every case.
            if (c.V0 != 0u)
            {
                c.SP = c.SP - (uint)8;
            }
            else
            {
                c.SP = c.SP - (uint)8;
                c.V0 = ram.ReadU16(c.V1 + (uint)442);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)16383;
                    ram.WriteU16(c.V1 + (uint)384, (ushort)c.V0);
                    ram.WriteU16(c.V1 + (uint)386, (ushort)c.V0);
                    c.V1 = 2149384192u;
                    c.V1 = ram.ReadU32(c.V1 + (uint)708);
                }
            }
            c.V0 = (uint)16383;
            ram.WriteU16(c.V1 + (uint)432, (ushort)c.V0);
            ram.WriteU16(c.V1 + (uint)434, (ushort)c.V0);
            c.V0 = (uint)49153;
            ram.WriteU16(c.V1 + (uint)426, (ushort)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            // Builds the 4-byte array in the 8-byte stack frame: bytes 0 and 2 are 128, and bytes
            // 1 and 3 are 0.
            c.V0 = (uint)128;
            ram.WriteU8(c.SP + (uint)2, (byte)c.V0);
            ram.WriteU8(c.SP, (byte)c.V0);
            c.V0 = (uint)2;
            ram.WriteU8(c.SP + (uint)3, (byte)0);
            ram.WriteU8(c.SP + (uint)1, (byte)0);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)696);
            c.V0 = ram.ReadU8(c.SP);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)700);
            c.V0 = ram.ReadU8(c.SP + (uint)1);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            c.V0 = (uint)3;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)692);
            c.V0 = ram.ReadU8(c.SP + (uint)2);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)696);
            c.V0 = ram.ReadU8(c.SP + (uint)3);
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)700);
            c.V0 = (uint)32;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 0u;
            c.SP = c.SP + (uint)8;
        }

        /// <summary>
        /// Clears the four words at base-16, -20, -4 and -8; the first two are the callback
        /// addresses that CD_cw_main checks before dispatching. It then calls func_801B5150, and
        /// func_801B5180 with A0=2 and A1=2149318656-23528.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_initintr(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.SP = c.SP - (uint)24;
            ram.WriteU32(c.SP + (uint)16, c.RA);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)16, 0u);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)20, 0u);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)4, 0u);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)8, 0u);
            c.RA = 2149293752u;
            func_801B5150(c, m);
            c.A1 = 2149318656u;
            c.A1 = c.A1 - (uint)23528;
            c.A0 = (uint)2;
            c.RA = 2149293768u;
            func_801B5180(c, m);
            c.RA = ram.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)24;
        }

        /// <summary>
        /// Runs the startup order: two calls with fixed addresses, clearing the last-command bytes,
        /// the CD_initintr steps, and the CD_flush_main steps, all inline. Then it issues command
        /// 1, possibly command 1 again, then 10 and 12, each waiting for completion. V0 is 0 only
        /// when every step succeeds and CD_sync_main returns 2; otherwise it is -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_init_main(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.SP = c.SP - (uint)24;
            c.A0 = 2149318656u;
            c.A0 = c.A0 + (uint)1912;
            ram.WriteU32(c.SP + (uint)16, c.RA);
            c.RA = 2149293808u;
            func_801B69A0(c, m);
            c.A0 = 2149318656u;
            c.A0 = c.A0 + (uint)1924;
            c.A1 = 2149384192u;
            c.A1 = c.A1 + (uint)716;
            c.RA = 2149293828u;
            func_801B5F90(c, m);
            // Clears base+9, the last command number, and base+8, the byte that command 14 stores.
            c.At = 2149384192u;
            ram.WriteU8(c.At + (uint)9, (byte)0);
            c.At = 2149384192u;
            ram.WriteU8(c.At + (uint)8, (byte)0);
            // These steps match CD_initintr, so both callback addresses are zero before any
            // command runs.
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)16, 0u);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)20, 0u);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)4, 0u);
            c.At = 2149384192u;
            ram.WriteU32(c.At - (uint)8, 0u);
            c.RA = 2149293880u;
            func_801B5150(c, m);
            c.A1 = 2149318656u;
            c.A1 = c.A1 - (uint)23528;
            c.A0 = (uint)2;
            c.RA = 2149293896u;
            func_801B5180(c, m);
            // These steps match CD_flush_main, so the register and status bytes are reset before
            // the first command.
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            c.V0 = 1u;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)700);
            c.V0 = ram.ReadU8(c.V0);
            c.V0 = c.V0 & (uint)7;
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.V1 = 7u;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)688);
                    ram.WriteU8(c.V0, (byte)c.A0);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)700);
                    ram.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)696);
                    ram.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = 2149384192u;
                    c.V0 = ram.ReadU32(c.V0 + (uint)700);
                    c.V0 = ram.ReadU8(c.V0);
                    c.V0 = c.V0 & (uint)7;
                } while (c.V0 != 0u);
            }
            c.A0 = 1u;
            c.A1 = 0u;
            c.V1 = 2149384192u;
            c.V1 = c.V1 + (uint)712;
            ram.WriteU8(c.V1 + (uint)2, (byte)0);
            c.V0 = ram.ReadU8(c.V1 + (uint)2);
            c.A2 = 0u;
            ram.WriteU8(c.V1 + (uint)1, (byte)c.V0);
            c.A3 = 2149384192u;
            c.A3 = ram.ReadU32(c.A3 + (uint)688);
            c.V0 = (uint)2;
            ram.WriteU8(c.V1, (byte)c.V0);
            ram.WriteU8(c.A3, (byte)0);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)700);
            c.A3 = 0u;
            ram.WriteU8(c.V0, (byte)0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)704);
            c.V0 = (uint)4901;
            ram.WriteU32(c.V1, c.V0);
            // Command 1 is issued with a null parameter pointer, no result buffer and A3=0, so
            // CD_cw_main waits for it. Its return value is not checked.
            c.RA = 2149294116u;
            CD_cw_main(c, m);
            // The word at base-8 was zeroed above, so bit 16 can be set here only by something
            // that ran during the calls since then. If it is set, command 1 is issued again.
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 - (uint)8);
            c.V0 = c.V0 & (uint)16;
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 0u;
                c.RA = 2149294156u;
                CD_cw_main(c, m);
            }
            // A nonzero return from command 10 or command 12 ends the method with -1, and command
            // 12 is not sent after a failed command 10.
            c.A0 = (uint)10;
            c.A1 = 0u;
            c.A2 = 0u;
            c.A3 = 0u;
            c.RA = 2149294176u;
            CD_cw_main(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 4294967295u;
            }
            else
            {
                c.V0 = 4294967295u;
                c.A0 = (uint)12;
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 0u;
                c.RA = 2149294204u;
                CD_cw_main(c, m);
                if (c.V0 != 0u)
                {
                    c.A0 = 0u;
                    c.V0 = 4294967295u;
                }
                else
                {
                    c.A0 = 0u;
                    c.A1 = 0u;
                    c.RA = 2149294220u;
                    CD_sync_main(c, m);
                    c.A0 = c.V0;
                    c.V1 = (uint)2;
                    if (c.A0 != c.V1)
                    {
                        c.V0 = 4294967295u;
                    }
                    else
                    {
                        // The -1 set just before is replaced by 0, so a CD_sync_main result of 2
                        // is the only way to return success.
                        c.V0 = 4294967295u;
                        c.V0 = 0u;
                    }
                }
            }
            c.RA = ram.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)24;
        }

        /// <summary>
        /// Passes the register context and memory unchanged to LibCd.CdDataSync, which produces the
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_datasync_main(CpuContext c, IMemory m)
        {
            ZalriVel.Runtime.Sdk.LibCd.CdDataSync(c, m);
        }
        
        /// <summary>
        /// Passes the register context and memory unchanged to LibCd.CdGetSector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_getsector_main(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Sdk.LibCd.CdGetSector(c, m);
        }
        
        /// <summary>
        /// Writes 0 to the selector and 128 through the pointer at +700, stores fixed words through
        /// the pointers at +740 and +704, and sets bit 32768 in the word behind +744. It then
        /// writes A0 through +748 and A1 with bit 65536 set through +752. After that it waits for a
        /// status bit and writes a final control word. V0 returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801BA320(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)688);
            c.A2 = 553779200u;
            ram.WriteU8(c.V0, (byte)0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)700);
            c.V0 = (uint)128;
            ram.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)740);
            c.A2 = c.A2 | (uint)2115;
            ram.WriteU32(c.V0, c.A2);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)704);
            c.V0 = (uint)4901;
            ram.WriteU32(c.V1, c.V0);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)744);
            c.V0 = ram.ReadU32(c.V1);
            c.V0 = c.V0 | (uint)32768;
            ram.WriteU32(c.V1, c.V0);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)748);
            ram.WriteU32(c.V0, c.A0);
            c.V0 = (uint)65536;
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)752);
            c.A1 = c.A1 | c.V0;
            ram.WriteU32(c.V1, c.A1);
            c.V1 = 2149384192u;
            c.V1 = ram.ReadU32(c.V1 + (uint)688);
            // Waits until bit 64 of the byte behind the pointer at base+688 is set. If the bit is
            // already set, the loop and its polling are skipped.
            c.V0 = ram.ReadU8(c.V1);
            c.V0 = c.V0 & (uint)64;
            if (c.V0 != 0u)
            {
                c.SP = c.SP - (uint)8;
            }
            else
            {
                c.SP = c.SP - (uint)8;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU8(c.V1);
                    c.V0 = c.V0 & (uint)64;
                } while (c.V0 == 0u);
            }
            // The control word 289406976|256 is written through the pointer at base+756 only after
            // the status bit is seen.
            c.V1 = 289406976u;
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)756);
            c.V1 = c.V1 | (uint)256;
            ram.WriteU32(c.V0, c.V1);
            c.V0 = 2149384192u;
            c.V0 = ram.ReadU32(c.V0 + (uint)756);
            c.V0 = ram.ReadU32(c.V0);
            ram.WriteU32(c.SP, c.V0);
            c.V0 = 0u;
            c.SP = c.SP + (uint)8;
        }

        /// <summary>
        /// Stores A0 as a word at base+660 and leaves all registers unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801BA40C(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.At = 2149384192u;
            ram.WriteU32(c.At + (uint)660, c.A0);
        }
    }
}
