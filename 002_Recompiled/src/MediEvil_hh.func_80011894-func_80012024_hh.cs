/*
 * Drives one game record whose address sits in a global slot: func_80011894 initialises it,
 * func_80011A68_hh steps it each call as a table-driven state machine, and func_800119C0 closes it
 * down. Alongside the record they share a context struct, also read through a global pointer,
 * whose halfword at +28 is an index into a table of 16-byte entries and whose bytes at +32 hold
 * one value for each of nine slots. func_80011D18 and func_80011F48_hh scan that table, using the
 * nine 20-byte records stored just before it. Each method keeps its state in the CpuContext
 * registers and in PSMemory, saving RA and the S registers in a stack frame and restoring them on
 * exit. func_80011DB8_hh and func_80012024_hh start partway through the work of func_80011D18 and
 * func_80011FF4, so they need the registers and frame those methods leave behind.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

using static ZalriVel.Runtime.Interrupts;
using static Recompiled.MediEvil_game;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
        /// <summary>
        /// Sets up the shared record: fixes its starting state, advances the table index, fills
        /// derived fields, makes two dispatch calls gated on that index, and ends with
        /// func_80012784. It must run before func_80011A68_hh, because the -1 written to +4 is what
        /// makes that method's first call run an enter handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011894(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 48-byte frame holds RA at +44 and S0 at +40, and a 24-byte scratch buffer at
            // +16..+39.
            c.SP -= 48u;
            c.V0 = 2147549184u;
            mem.WriteU32(c.SP + 44u, c.RA);
            mem.WriteU32(c.SP + 40u, c.S0);
            // Copies six words from the table at V0+112 into SP+16..+36; this stack copy becomes
            // the A0 buffer passed to func_80011FF4 below.
            c.T1 = c.V0 + 112u;
            c.A2 = mem.ReadU32(c.T1);
            c.A3 = mem.ReadU32(c.T1 + 4u);
            c.T0 = mem.ReadU32(c.T1 + 8u);
            mem.WriteU32(c.SP + 16u, c.A2);
            mem.WriteU32(c.SP + 20u, c.A3);
            mem.WriteU32(c.SP + 24u, c.T0);
            c.A2 = mem.ReadU32(c.T1 + 12u);
            c.A3 = mem.ReadU32(c.T1 + 16u);
            c.T0 = mem.ReadU32(c.T1 + 20u);
            mem.WriteU32(c.SP + 28u, c.A2);
            mem.WriteU32(c.SP + 32u, c.A3);
            mem.WriteU32(c.SP + 36u, c.T0);
            c.V0 = 2148466688u;
            // S0 is the record pointer from the global slot that func_800119C0 and
            // func_80011A68_hh also load; every field written below is an offset from it.
            c.S0 = mem.ReadU32(c.V0 - 5768u);
            // func_80094A40 is called with 1 here and with 0 in func_800119C0.
            c.A0 = 1u;
            c.RA = 2147555560u;
            func_80094A40(c, m);
            // State is set to 1 and the previous-state field at +4 to -1, so the two differ and
            // func_80011A68_hh runs entry 1's enter handler on its first call.
            c.V0 = 1u;
            mem.WriteU32(c.S0, c.V0);
            c.V0 = 4294967295u;
            mem.WriteU32(c.S0 + 4u, c.V0);
            c.RA = 2147555580u;
            // func_80011D18 moves the index at context +28 forward, and every later test in this
            // method reads the updated value.
            func_80011D18(c, m);
            // A1 = S0+32, so func_80011FF4 reads records at S0+48 and S0+64 and stores its two
            // results at S0+80 and S0+84.
            c.A0 = c.SP + 16u;
            c.A1 = c.S0 + 32u;
            c.RA = 2147555592u;
            func_80011FF4(c, m);
            // These writes to S0+32 and S0+36 touch fields that func_80011FF4 leaves alone.
            c.V0 = 250u;
            mem.WriteU32(c.S0 + 32u, c.V0);
            c.V0 = 2148466688u;
            c.V1 = mem.ReadU32(c.V0 - 9412u);
            c.V0 = 70u;
            mem.WriteU32(c.S0 + 36u, c.V0);
            c.V0 = mem.ReadU16(c.V1 + 28u);
            // When the index is below 12, the first dispatch receives the record and the second
            // dispatch gets A0 = 1; otherwise the first is skipped and A0 = 0.
            c.V0 = (uint)(c.V0 < 12u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
            }
            else
            {
                c.A0 = 0u;
                c.A0 = c.S0;
                c.RA = 2147555644u;
                Dispatcher.Call(c, m, 2147558224u);
                c.A0 = 1u;
            }
            c.RA = 2147555656u;
            Dispatcher.Call(c, m, 2147558912u);
            c.A0 = 2148466688u;
            c.V0 = mem.ReadU32(c.A0 - 9412u);
            c.V0 = mem.ReadU16(c.V0 + 28u);
            // When the index is 24 or more, a global byte flag is set to 1; below that it is left
            // as it is.
            c.V0 = (uint)(c.V0 < 24u ? 1 : 0);
            if (c.V0 != 0u)
            {
                // V1 is -1 on both paths and is stored in +100 and +140.
                c.V1 = 4294967295u;
            }
            else
            {
                c.V1 = 4294967295u;
                c.V1 = 2148466688u;
                c.V0 = 1u;
                mem.WriteU8(c.V1 - 5835u, (byte)c.V0);
                c.V1 = 4294967295u;
            }
            c.A0 = mem.ReadU32(c.A0 - 9412u);
            c.V0 = 1u;
            // +100 = -1 means no handle, which is the value func_800119C0 tests for. +104 is the
            // one-shot latch used in state 6 of func_80011A68_hh, and +108 starts at 0.
            mem.WriteU32(c.S0 + 100u, c.V1);
            mem.WriteU32(c.S0 + 104u, c.V0);
            mem.WriteU32(c.S0 + 140u, c.V1);
            mem.WriteU32(c.S0 + 108u, 0u);
            c.V0 = mem.ReadU16(c.A0 + 28u);
            // func_80012784 gets A0 = 1 when the index is below 34 and 0 otherwise.
            c.V0 = (uint)(c.V0 < 34u ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A0 = 0u;
            }
            c.RA = 2147555760u;
            func_80012784(c, m);
            c.RA = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Closes down the record. It optionally dispatches, releases the value in +100 through
        /// func_8006820C, calls func_80094A40 with 0, and may bump one slot byte in the context.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800119C0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 32u;
            c.V0 = 2148466688u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.V0 - 5768u);
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            // A nonzero word at +92 enables an extra dispatch that receives the record, the same
            // guard func_80011A68_hh uses for func_800123C4.
            c.V0 = mem.ReadU32(c.S0 + 92u);
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                c.RA = 2147555824u;
                Dispatcher.Call(c, m, 2147558644u);
            }
            // +100 is -1 when empty. Otherwise the value goes to func_8006820C with A1 = 1 and
            // +100 is set back to -1, so a repeat call does not pass it again.
            c.A0 = mem.ReadU32(c.S0 + 100u);
            c.S1 = 4294967295u;
            if (c.A0 != c.S1)
            {
                c.A1 = 1u;
                c.RA = 2147555848u;
                func_8006820C(c, m);
                mem.WriteU32(c.S0 + 100u, c.S1);
            }
            c.A0 = 0u;
            c.RA = 2147555860u;
            func_80094A40(c, m);
            // Only when +108 is nonzero and the kind-5 count at +116 is zero does it add one to
            // the context byte at 32 + (word at +120). For example, +120 = 2 increments the byte
            // at context+34; WriteU8 truncates, so 255 wraps to 0.
            c.V0 = mem.ReadU32(c.S0 + 108u);
            if (c.V0 != 0u)
            {
                // The halfword is sign-extended, but only its test against zero matters.
                c.V0 = (uint)((int)((short)mem.ReadU16(c.S0 + 116u)));
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V1 = mem.ReadU32(c.V0 - 9412u);
                    c.V0 = mem.ReadU32(c.S0 + 120u);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU8(c.V1 + 32u);
                    c.V0 = c.V0 + 1u;
                    mem.WriteU8(c.V1 + 32u, (byte)c.V0);
                }
            }
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
        /// <summary>
        /// Runs one step of the record's state machine. The state index at S0[0] selects a 12-byte
        /// entry holding {limit, enter handler, tick handler}. It then does special handling for
        /// state 6 and recounts objects of kinds 5 and 49 from two lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011A68_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 24u;
            c.V0 = 2148466688u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.V0 - 5768u);
            mem.WriteU32(c.SP + 20u, c.RA);
            // The record is handed to func_800123C4 only while +92 is nonzero.
            c.V0 = mem.ReadU32(c.S0 + 92u);
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.A0 = c.S0;
                c.RA = 2147555988u;
                func_800123C4(c, m);
                c.V0 = 2147614720u;
            }
            c.V1 = mem.ReadU32(c.S0);
            // The entry address is base + state*12, built with shifts. For state 3: (3<<1)+3 = 9,
            // 9<<2 = 36 bytes from the base.
            c.A1 = c.V0 - 25900u;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A1;
            // A limit of -1 means the state never advances on its own. Otherwise the counter at +8
            // is incremented first and then compared with the limit.
            c.V1 = mem.ReadU32(c.V0);
            c.V0 = 4294967295u;
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU32(c.S0 + 8u);
                c.A0 = mem.ReadU32(c.S0);
                c.V0 = c.V0 + 1u;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A1;
                mem.WriteU32(c.S0 + 8u, c.V0);
                c.V1 = mem.ReadU32(c.V1);
                // The comparison is signed. With limit 30 and counter 29, the counter becomes 30,
                // 30 < 30 fails, and the state goes to 4. The counter is not reset here.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 + 1u;
                }
                else
                {
                    c.V0 = c.A0 + 1u;
                    mem.WriteU32(c.S0, c.V0);
                }
            }
            c.A0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.S0 + 4u);
            // A state that differs from the previous one at +4 calls the new entry's enter handler
            // (offset 4), if nonzero, once; +4 is then updated so later calls skip it.
            if (c.A0 == c.V0)
            {
                c.V1 = 2147614720u;
            }
            else
            {
                c.V1 = 2147614720u;
                c.V1 = c.V1 - 25900u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU32(c.V0 + 4u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147556152u;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = mem.ReadU32(c.S0);
                mem.WriteU32(c.S0 + 4u, c.V0);
            }
            // The state is read again so the tick handler (offset 8) is the one for S0[0] as it
            // stands after any enter handler has run.
            c.V0 = 2147614720u;
            c.A0 = mem.ReadU32(c.S0);
            c.V0 = c.V0 - 25900u;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 8u);
            if (c.V0 != 0u)
            {
                c.RA = 2147556216u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V1 = mem.ReadU32(c.S0);
            // The extra work below runs only while the state equals 6.
            c.V0 = 6u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.A0 = 2147614720u;
                c.A0 = c.A0 - 25720u;
                c.A1 = 0u;
                c.RA = 2147556248u;
                func_8005CE3C(c, m);
                c.V1 = 39999u;
                // A signed result of 40000 or more from func_8005CE3C clears the latch at +104;
                // smaller values may fire func_8005E37C.
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 != 0u)
                {
                    c.V0 = 2148466688u;
                    mem.WriteU32(c.S0 + 104u, 0u);
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.S0 + 104u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V0 = 2148466688u;
                        // The call is also held back while bit 512 of the global word is set.
                        c.V0 = mem.ReadU32(c.V0 - 4572u);
                        c.V0 = c.V0 & 512u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2148466688u;
                        }
                        else
                        {
                            c.V0 = 2148466688u;
                            c.V1 = mem.ReadU32(c.S0 + 108u);
                            c.V0 = 1u;
                            // Setting the latch makes func_8005E37C fire once; it can fire again
                            // only after a result of 40000 or more clears +104.
                            mem.WriteU32(c.S0 + 104u, c.V0);
                            if (c.V1 == 0u)
                            {
                                c.A0 = 518u;
                                c.A1 = 1u;
                            }
                            else
                            {
                                c.A0 = 518u;
                                // The 32-bit read at +116 covers both halfword counters from the
                                // previous call (+116 and +118). So 517 is chosen only when +108
                                // is set and both counts were zero, and 518 otherwise.
                                c.V0 = mem.ReadU32(c.S0 + 116u);
                                c.A1 = 1u;
                                if (c.V0 == 0u)
                                {
                                    c.A0 = 517u;
                                    c.A1 = 1u;
                                }
                            }
                            c.A2 = 0u;
                            c.A3 = 32767u;
                            c.RA = 2147556360u;
                            func_8005E37C(c, m);
                            c.V0 = 2148466688u;
                        }
                    }
                }
            }
            // Every branch above leaves V0 at the same base, which both list heads below are
            // computed from.
            c.V1 = (c.V0 - 6012u);
            // Both counters are zeroed and rebuilt from the lists on every call, so they always
            // reflect the current step.
            mem.WriteU16(c.S0 + 116u, (ushort)0u);
            mem.WriteU16(c.S0 + 118u, (ushort)0u);
            // The list is circular with a sentinel head: the walk follows the next pointer at +4
            // until it returns to the head. If head.next equals the head, the list is empty and
            // the loop is skipped.
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.V0 = (c.V0 - 6012u);
            if (c.V1 != c.V0)
            {
                c.A2 = 5u;
                c.A1 = 49u;
                c.A0 = c.V0;
                do
                {
                    Poll(c, m);
                    // Each node's object pointer is at +12 and its kind is the halfword at
                    // object+4. Kind 5 increments +116, kind 49 increments +118, and other kinds
                    // are ignored.
                    c.V0 = mem.ReadU32(c.V1 + 12u);
                    c.V0 = mem.ReadU16(c.V0 + 4u);
                    if (c.V0 == c.A2)
                    {
                        c.V0 = mem.ReadU16(c.S0 + 116u);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.S0 + 116u, (ushort)c.V0);
                    }
                    else if (c.V0 == c.A1)
                    {
                        c.V0 = mem.ReadU16(c.S0 + 118u);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.S0 + 118u, (ushort)c.V0);
                    }
                    c.V1 = mem.ReadU32(c.V1 + 4u);
                } while (c.V1 != c.A0);
            }
            // The second list adds to the same two counters, so the totals cover both lists.
            c.V0 = 2148466688u;
            c.V1 = (c.V0 - 6164u);
            c.V1 = mem.ReadU32(c.V1 + 4u);
            c.V0 = (c.V0 - 6164u);
            if (c.V1 != c.V0)
            {
                c.A2 = 5u;
                c.A1 = 49u;
                c.A0 = c.V0;
                do
                {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1 + 12u);
                    c.V0 = mem.ReadU16(c.V0 + 4u);
                    if (c.V0 == c.A2)
                    {
                        c.V0 = mem.ReadU16(c.S0 + 116u);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.S0 + 116u, (ushort)c.V0);
                    }
                    else if (c.V0 == c.A1)
                    {
                        c.V0 = mem.ReadU16(c.S0 + 118u);
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16(c.S0 + 118u, (ushort)c.V0);
                    }
                    c.V1 = mem.ReadU32(c.V1 + 4u);
                } while (c.V1 != c.A0);
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Advances the context index to the next stopping entry in the 16-byte table and flags one
        /// object when that entry's word 3 is unchanged. For each of nine slots it then sets an
        /// object's bit 0, clearing it again when an earlier table entry matches the slot's current
        /// byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011D18(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 48u;
            c.V0 = 2148466688u;
            mem.WriteU32(c.SP + 28u, c.S3);
            c.S3 = mem.ReadU32(c.V0 - 9412u);
            mem.WriteU32(c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S5);
            mem.WriteU32(c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            // S1 starts at the index stored in the context halfword at +28.
            c.S1 = mem.ReadU16(c.S3 + 28u);
            while (true)
            {
                Poll(c, m);
                c.V0 = 2147614720u;
                c.V0 = (c.V0 - 26476u);
                // The entry address is base + index*16; index 5 is 80 bytes in.
                c.V1 = c.S1 << 4;
                c.A0 = c.V1 + c.V0;
                c.V1 = mem.ReadU32(c.A0);
                c.V0 = 1u;
                // Only entries whose first word is 1 can be stopping points. From a non-marker
                // index k, the inner loop finds the first marker after k; for example, k = 3 with
                // entry 4 marked gives S1 = 4.
                if (c.V1 == c.V0)
                {
                    c.A1 = c.V0;
                }
                else
                {
                    c.A1 = c.V0;
                    c.V1 = c.A0;
                    while (true)
                    {
                        Poll(c, m);
                        c.V1 = c.V1 + 16u;
                        c.V0 = mem.ReadU32(c.V1);
                        if (c.V0 == c.A1) break;
                        c.S1 = c.S1 + 1u;
                    }
                    c.S1 = c.S1 + 1u;
                }
                c.V1 = 2147614720u;
                c.V1 = (c.V1 - 26476u);
                c.V0 = c.S1 << 4;
                c.V0 = c.V0 + c.V1;
                // A marker's callback at +8 is called with its index. A zero callback or a zero
                // result stops the walk there; a nonzero result moves to the next index and
                // repeats.
                c.V0 = mem.ReadU32(c.V0 + 8u);
                if (c.V0 == 0u) break;
                c.A0 = c.S1;
                c.RA = 2147556772u;
                Dispatcher.Call(c, m, c.V0);
                if (c.V0 == 0u) break;
                c.S1 = c.S1 + 1u;
            }
            c.A0 = 46545u;
            c.RA = 2147556796u;
            // func_8005BBE0 returns an object pointer, whose +48 receives word 3 of the chosen
            // entry.
            func_8005BBE0(c, m);
            c.V1 = 2147614720u;
            c.A1 = (c.V1 - 26476u);
            c.V1 = c.S1 << 4;
            c.V1 = c.V1 + c.A1;
            c.A0 = mem.ReadU32(c.V1 + 12u);
            c.A3 = c.V0;
            mem.WriteU32(c.A3 + 48u, c.A0);
            // The context index at +28 still holds the old value here. If word 3 of the old and
            // new entries match, bit 512 is set in the object's +40.
            c.V0 = mem.ReadU16(c.S3 + 28u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.A1;
            c.A0 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            if (c.A0 == c.V0)
            {
                c.V0 = mem.ReadU32(c.A3 + 40u);
                c.V0 = c.V0 | 512u;
                mem.WriteU32(c.A3 + 40u, c.V0);
            }
            // The new index is written back only after that comparison.
            mem.WriteU16(c.S3 + 28u, (ushort)c.S1);
            c.S0 = 0u;
            c.S5 = c.A1;
            // S4 = 0xFFFFFFFE, the mask that clears bit 0.
            c.S4 = 4294967294u;
            c.V0 = 2147614720u;
            // The nine 20-byte records end exactly where the 16-byte table begins (26656 - 26476 =
            // 180 = 9 × 20).
            c.S2 = c.V0 - 26656u;
            while (true)
            {
                Poll(c, m);
                // Each record's halfword at +18 is looked up through func_8005BBE0, and bit 0 of
                // the result's +40 is set before the scan.
                c.A0 = mem.ReadU16(c.S2 + 18u);
                c.RA = 2147556912u;
                func_8005BBE0(c, m);
                c.A3 = c.V0;
                c.A1 = c.S1 - 1u;
                c.V1 = c.A1 << 4;
                c.V0 = mem.ReadU32(c.A3 + 40u);
                c.A2 = c.V1 + c.S5;
                c.V0 = c.V0 | 1u;
                // With S1 = 0 there are no earlier entries, so bit 0 stays set.
                if ((int)c.A1 < 0)
                {
                    mem.WriteU32(c.A3 + 40u, c.V0);
                }
                else
                {
                    mem.WriteU32(c.A3 + 40u, c.V0);
                    c.T0 = c.S3 + c.S0;
                    c.A0 = (c.A2 + 6u);
                    while (true)
                    {
                        Poll(c, m);
                        // Entries are scanned from S1-1 down to 0. An entry with first word 0,
                        // slot (+4) equal to S0 and value (+6) equal to context byte 32+S0 clears
                        // bit 0.
                        c.V0 = mem.ReadU32(c.A2);
                        if (c.V0 == 0u)
                        {
                            // A0 points at +6 of the current entry, so A0-2 addresses its +4
                            // halfword.
                            c.V0 = mem.ReadU16(c.A0 + 4294967294u);
                            if (c.V0 == c.S0)
                            {
                                c.V1 = mem.ReadU8(c.T0 + 32u);
                                c.V0 = mem.ReadU16(c.A0);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.A3 + 40u);
                                    c.V0 = c.V0 & c.S4;
                                    mem.WriteU32(c.A3 + 40u, c.V0);
                                }
                            }
                        }
                        c.A1 = c.A1 - 1u;
                        c.A0 = (c.A0 - 16u);
                        if ((int)c.A1 < 0) break;
                        c.A2 = c.A2 - 16u;
                    }
                    c.A2 = c.A2 - 16u;
                }
                c.S0 = c.S0 + 1u;
                // S0 covers slots 0 to 8, one per 20-byte record.
                c.V0 = (uint)(c.S0 < 9u ? 1 : 0);
                if (c.V0 == 0u) break;
                c.S2 = c.S2 + 20u;
            }
            c.S2 = c.S2 + 20u;
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Performs the second half of func_80011D18 from the point after its first func_8005BBE0
        /// call. V0, S1 and S3 must hold that method's values, and the 48-byte frame must already
        /// be on the stack, because this method restores registers from it and pops it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DB8_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = 46545u;
            c.V1 = 2147614720u;
            c.A1 = (c.V1 - 26476u);
            c.V1 = c.S1 << 4;
            c.V1 = c.V1 + c.A1;
            c.A0 = mem.ReadU32(c.V1 + 12u);
            c.A3 = c.V0;
            mem.WriteU32(c.A3 + 48u, c.A0);
            c.V0 = mem.ReadU16(c.S3 + 28u);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.A1;
            c.A0 = mem.ReadU32(c.V0 + 12u);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            if (c.A0 == c.V0)
            {
                c.V0 = mem.ReadU32(c.A3 + 40u);
                c.V0 = c.V0 | 512u;
                mem.WriteU32(c.A3 + 40u, c.V0);
            }
            mem.WriteU16(c.S3 + 28u, (ushort)c.S1);
            c.S0 = 0u;
            c.S5 = c.A1;
            c.S4 = 4294967294u;
            c.V0 = 2147614720u;
            c.S2 = c.V0 - 26656u;
            while (true)
            {
                Poll(c, m);
                c.A0 = mem.ReadU16(c.S2 + 18u);
                c.RA = 2147556912u;
                func_8005BBE0(c, m);
                c.A3 = c.V0;
                c.A1 = c.S1 - 1u;
                c.V1 = c.A1 << 4;
                c.V0 = mem.ReadU32(c.A3 + 40u);
                c.A2 = c.V1 + c.S5;
                c.V0 = c.V0 | 1u;
                if ((int)c.A1 < 0)
                {
                    mem.WriteU32(c.A3 + 40u, c.V0);
                }
                else
                {
                    mem.WriteU32(c.A3 + 40u, c.V0);
                    c.T0 = c.S3 + c.S0;
                    c.A0 = (c.A2 + 6u);
                    while (true)
                    {
                        Poll(c, m);
                        c.V0 = mem.ReadU32(c.A2);
                        if (c.V0 == 0u)
                        {
                            c.V0 = mem.ReadU16(c.A0 + 4294967294u);
                            if (c.V0 == c.S0)
                            {
                                c.V1 = mem.ReadU8(c.T0 + 32u);
                                c.V0 = mem.ReadU16(c.A0);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.A3 + 40u);
                                    c.V0 = c.V0 & c.S4;
                                    mem.WriteU32(c.A3 + 40u, c.V0);
                                }
                            }
                        }
                        c.A1 = c.A1 - 1u;
                        c.A0 = (c.A0 - 16u);
                        if ((int)c.A1 < 0) break;
                        c.A2 = c.A2 - 16u;
                    }
                    c.A2 = c.A2 - 16u;
                }
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)(c.S0 < 9u ? 1 : 0);
                if (c.V0 == 0u) break;
                c.S2 = c.S2 + 20u;
            }
            c.S2 = c.S2 + 20u;
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Dispatches to a fixed address with A0 = table index, A1 = 1 and A2 = that entry's +6
        /// halfword, the argument shape func_80011F48_hh reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011EE0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 24u;
            c.V0 = 2147614720u;
            c.V0 = (c.V0 - 26476u);
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16u, c.RA);
            // The halfword at +6 of entry A0 becomes the count threshold in A2.
            c.A2 = mem.ReadU16(c.V1 + 6u);
            c.A1 = 1u;
            c.RA = 2147557124u;
            Dispatcher.Call(c, m, 2147557192u);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Same as func_80011EE0 except that A1 = 0, so the value matched in the scan is 0 instead
        /// of 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011F14_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 24u;
            c.V0 = 2147614720u;
            c.V0 = (c.V0 - 26476u);
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A2 = mem.ReadU16(c.V1 + 6u);
            c.A1 = 0u;
            c.RA = 2147557176u;
            Dispatcher.Call(c, m, 2147557192u);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Counts the entries from index A0-1 back toward 0, stopping at the first marker entry
        /// (word 0 == 1). It returns 1 in V0 when at least A2 of them qualify, and 0 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011F48_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.T1 = 0u;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            // Entry A0 itself is not examined; a negative A0-1 skips the scan, leaving the count
            // at 0.
            c.A0 = c.A0 - 1u;
            // A1 is reduced to 0 or 1 so that it can be compared with the stored halfwords.
            c.A1 = (uint)(0u < c.A1 ? 1 : 0);
            if ((int)c.A0 < 0)
            {
                c.T2 = (c.V0 + 32u);
            }
            else
            {
                c.T2 = (c.V0 + 32u);
                c.T4 = 1u;
                c.V0 = 2147614720u;
                c.T3 = c.V0 - 26656u;
                c.V0 = 2147614720u;
                c.V0 = (c.V0 - 26476u);
                c.V1 = c.A0 << 4;
                c.A3 = c.V1 + c.V0;
                while (true)
                {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.A3);
                    // A marker entry ends the scan without being counted.
                    if (c.V0 == c.T4) break;
                    c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A3 + 4u);
                    c.T0 = mem.ReadU16(c.A3 + 6u);
                    c.V0 = c.T2 + c.V1;
                    c.V0 = mem.ReadU8(c.V0);
                    // An entry is considered only when its value at +6 is below the context byte
                    // for its slot (signed compare); otherwise it is skipped.
                    c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                    }
                    else
                    {
                        // The slot is scaled by 20 to address its record; slot 3 gives (3*4+3)*4 =
                        // 60.
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T3;
                        c.V1 = mem.ReadU32(c.V0 + 12u);
                        // The record's +12 points to 8-byte items. Item T0 is counted when its
                        // first halfword equals A1.
                        c.V0 = c.T0 << 3;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU16(c.V0);
                        if (c.V0 == c.A1)
                        {
                            c.T1 = c.T1 + 1u;
                        }
                    }
                    c.A0 = c.A0 - 1u;
                    if ((int)c.A0 < 0)
                    {
                        c.A3 = c.A3 - 16u;
                        break;
                    }
                    c.A3 = c.A3 - 16u;
                }
            }
            // The result is 1 when T1 >= A2. With A2 = 2 and two matches, 2 < 2 is 0, and XOR 1
            // gives 1.
            c.V0 = (uint)((int)c.T1 < (int)c.A2 ? 1 : 0);
            c.V0 = c.V0 ^ 1u;
        }
        /// <summary>
        /// Makes two calls to func_8002BF28 with the A0 buffer and records A1+16 and A1+32, each
        /// with its +8 field. The results are stored at A1+48 and A1+52.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011FF4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 40u;
            mem.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            mem.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            mem.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 0u;
            mem.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.S3;
            mem.WriteU32(c.SP + 16u, c.S0);
            // S0 is the record offset (16, then 32) and S1 is the output cursor (A1, then A1+4).
            c.S0 = 16u;
            mem.WriteU32(c.SP + 36u, c.RA);
            while (true)
            {
                Poll(c, m);
                c.A1 = (c.S3 + c.S0);
                c.A0 = c.S4;
                c.A2 = (c.A1 + 8u);
                c.RA = 2147557428u;
                func_8002BF28(c, m);
                mem.WriteU32(c.S1 + 48u, c.V0);
                c.S1 = c.S1 + 4u;
                c.S2 = c.S2 + 1u;
                // The loop stops after two passes.
                c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                if (c.V0 == 0u) break;
                c.S0 = c.S0 + 16u;
            }
            c.S0 = c.S0 + 16u;
            c.RA = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Runs one pass of func_80011FF4's loop body using that method's S0, S1, S3 and S4. It
        /// then dispatches to a fixed address to continue, so it depends on func_80011FF4's
        /// registers and frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012024_hh(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A1 = (c.S3 + c.S0);
            c.A0 = c.S4;
            c.A2 = (c.A1 + 8u);
            c.RA = 2147557428u;
            func_8002BF28(c, m);
            mem.WriteU32(c.S1 + 48u, c.V0);
            c.S1 = c.S1 + 4u;
            Dispatcher.Call(c, m, 2147557436u);
        }
    }
}
