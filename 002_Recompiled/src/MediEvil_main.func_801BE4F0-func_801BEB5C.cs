/*
 * Fetches objects through a function address held in memory, reads or writes their fields, and
 * steps a per-object state machine. Every method treats the CpuContext as registers: arguments
 * arrive in A0–A3 and results leave in V0. Any of S0, S1 or RA a method changes is spilled into a
 * frame carved below SP and reloaded before return. func_801BE7E0 advances the state byte at
 * offset 70 using the header that the word at offset 60 points to, with func_801BEA50 for a size
 * check and func_801BEA88 to lay out offsets 0, 4 and 8 with the same arithmetic. Five small
 * methods repeat the byte-read arms and frame teardown of func_801BE4F0, and func_801BE75C and
 * func_801BEB5C only pick a callee from the state byte.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Returns a byte field from a table of 5-byte records in the fetched object, with A1 as
        /// the record index and A2 as a field number from 1 to 5. A negative index returns the
        /// record count byte at offset 233 instead. An index at or past that count, or a field
        /// number outside 1 to 5, returns 0. Example: A1 = 2, A2 = 3 uses the record at (word at
        /// offset 4) + 10 and jump-table slot 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE4F0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The object comes from calling whatever address is stored at 2149384192 + 1088; its
            // V0 result is the base for every read below.
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1088u);
            c.SP = c.SP - 32u;
            // S0 and S1 carry A1 and A2 across that call, so their old values are spilled first
            // and reloaded at L5.
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            c.S1 = c.A2;
            c.RA = 2149311764u;
            Dispatcher.Call(c, m, c.V0);
            // Signed test, so a negative index skips the bounds check and yields the count byte
            // itself.
            if ((int)(c.S0) >= 0)
            {
                c.V1 = c.V0;
            }
            else
            {
                c.V1 = c.V0;
                c.V0 = a.ReadU8(c.V1 + 233u);
                goto L5;
            }
            c.V0 = a.ReadU8(c.V1 + 233u);
            // Signed compare of the index with the count byte at offset 233; an index not below it
            // ends with the zero result.
            c.V0 = ((int)(c.S0) < (int)(c.V0)) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 << 2;
            }
            else
            {
                c.V0 = c.S0 << 2;
                // Record address is the word at offset 4 plus index × 5, built as (index << 2) +
                // index.
                c.V1 = a.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 + c.S0;
                c.A2 = c.S1 - 1u;
                c.V1 = c.V1 + c.V0;
                // A2 − 1 is compared unsigned, so A2 = 0 wraps to a huge value and, like any A2
                // above 5, ends with the zero result.
                c.V0 = (c.A2 < 5u) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.A2 << 2;
                }
                else
                {
                    c.V0 = c.A2 << 2;
                    // Reads the entry at 2149318656 + 2616 + (A2 − 1) × 4 and branches to the arm
                    // whose address it holds; each arm reads one record byte, at offsets 0 to 4.
                    c.At = 2149318656u;
                    c.At = c.At + c.V0;
                    c.V0 = a.ReadU32(c.At + 2616u);
                    uint jr_0 = c.V0;
                    if (jr_0 <= 0x801BE57Cu)
                    {
                        if (jr_0 == 0x801BE570u) goto L0;
                        if (jr_0 == 0x801BE57Cu) goto L1;
                    }
                    else
                    {
                        if (jr_0 == 0x801BE588u) goto L2;
                        if (jr_0 == 0x801BE594u) goto L3;
                        if (jr_0 == 0x801BE5A0u) goto L4;
                    }
                    // Addresses other than the five arms are handed to Dispatcher.Call, and the
                    // method returns straight after that call.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                L0:
                    c.V0 = a.ReadU8(c.V1);
                    goto L5;
                L1:
                    c.V0 = a.ReadU8(c.V1 + 1u);
                    goto L5;
                L2:
                    c.V0 = a.ReadU8(c.V1 + 2u);
                    goto L5;
                L3:
                    c.V0 = a.ReadU8(c.V1 + 3u);
                    goto L5;
                L4:
                    c.V0 = a.ReadU8(c.V1 + 4u);
                    goto L5;
                }
            }
            // Reached for an index at or past the count or a field number outside 1 to 5.
            c.V0 = 0u;
        L5:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Same byte read and teardown as the L0 arm of func_801BE4F0: V1 must hold the record
        /// address and SP that method's 32-byte frame, or the reloaded S0, S1 and RA are wrong.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE570(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.V1);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Offset 1 counterpart of func_801BE570, with the same reliance on func_801BE4F0's V1 and
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE57C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.V1 + 1u);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Offset 2 counterpart, same preconditions on V1 and SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE588(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.V1 + 2u);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Offset 3 counterpart, same preconditions on V1 and SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE594(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.V1 + 3u);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Offset 4 counterpart, same preconditions on V1 and SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE5A0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.V1 + 4u);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Two-level lookup: A1 picks an 8-byte entry in the table whose address is at offset 8 of
        /// the fetched object, and A2 picks a byte in the list that entry describes. An entry's
        /// first byte is its list length and its word at offset 4 the list address. A negative A1
        /// returns the entry count byte at 234, a negative A2 returns the entry's length byte, and
        /// any index at or past its count returns 0. Example: A1 = 1, A2 = 2 reads (word at table +
        /// 12) + 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE5C4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1088u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            c.S1 = c.A2;
            c.RA = 2149311976u;
            Dispatcher.Call(c, m, c.V0);
            if ((int)(c.S0) >= 0)
            {
                c.V1 = c.V0;
            }
            else
            {
                c.V1 = c.V0;
                c.V0 = a.ReadU8(c.V1 + 234u);
                goto L0;
            }
            c.V0 = a.ReadU8(c.V1 + 234u);
            c.V0 = ((int)(c.S0) < (int)(c.V0)) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S0 << 3;
            }
            else
            {
                c.V0 = c.S0 << 3;
                // Entry address is the word at offset 8 plus A1 × 8.
                c.V1 = a.ReadU32(c.V1 + 8u);
                if ((int)(c.S1) >= 0)
                {
                    c.V1 = c.V1 + c.V0;
                }
                else
                {
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.V1);
                    goto L0;
                }
                c.V0 = a.ReadU8(c.V1);
                // Signed compare of A2 with the entry's length byte; an index not below it yields
                // 0.
                c.V0 = ((int)(c.S1) < (int)(c.V0)) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 0u;
                    goto L0;
                }
                c.V0 = 0u;
                c.V0 = a.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 + c.S1;
                c.V0 = a.ReadU8(c.V0);
                goto L0;
            }
            c.V0 = 0u;
        L0:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Fetches the object the same way and passes it as A0, with the caller's A1 unchanged, to
        /// func_801BEFFC; V0 is left as that call set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE66C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1088u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A1;
            c.RA = 2149312136u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.V0;
            c.A1 = c.S0;
            c.RA = 2149312148u;
            func_801BEFFC(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Fetches the object and forwards it with A1 and A2 to func_801BF148, restoring S0, S1 and
        /// RA afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE6A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1088u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            c.S1 = c.A2;
            c.RA = 2149312200u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.V0;
            // Only the low bytes are passed on, so 300 becomes 44.
            c.A1 = (uint)(byte)c.S0;
            c.A2 = (uint)(byte)c.S1;
            c.RA = 2149312216u;
            func_801BF148(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Fetches the object and stores into it through func_801BE740: A1 as a word at offset 40
        /// and the low byte of A2 at offset 52.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE6EC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2149384192u;
            c.V0 = a.ReadU32(c.V0 + 1088u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.RA);
            c.S1 = c.A2;
            c.RA = 2149312272u;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.V0;
            c.A1 = c.S0;
            c.A2 = c.S1;
            c.RA = 2149312288u;
            func_801BE740(c, m);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Leaf store with no frame: the word A1 at offset 40 of A0 and the low byte of A2 at
        /// offset 52; V0 is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE740(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.A0 + 40u, c.A1);
            a.WriteU8(c.A0 + 52u, (byte)c.A2);
            return;
        }

        /// <summary>
        /// Leaf store into A0: low byte of A1 at 55, the full word A2 at 44 and low byte of A3 at
        /// 54; V0 is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE74C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU8(c.A0 + 55u, (byte)c.A1);
            a.WriteU32(c.A0 + 44u, c.A2);
            a.WriteU8(c.A0 + 54u, (byte)c.A3);
            return;
        }

        /// <summary>
        /// Picks a callee from the state byte at offset 70, passing the object on in A0. State 2
        /// calls func_801BF2B4, state 3 calls func_801BF2C8 with the byte at 228 in A1, state 4
        /// calls func_801BF308 with the byte at 71; any other state calls nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE75C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU8(c.A0 + 70u);
            c.V0 = 3u;
            // The tests run as a small search: equal to 3, then below 4 (where only 2 acts), then
            // equal to 4; the signed casts are harmless because V1 is a byte.
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)(c.V1) < 4) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.V1) < 4) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 != c.V0)
                    {
                        goto L2;
                    }
                    goto L0;
                }
                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    goto L2;
                }
                goto L1;
            L0:
                c.RA = 2149312424u;
                func_801BF2B4(c, m);
                goto L2;
            }
            c.A1 = a.ReadU8(c.A0 + 228u);
            c.RA = 2149312444u;
            func_801BF2C8(c, m);
            goto L2;
        L1:
            c.A1 = a.ReadU8(c.A0 + 71u);
            c.RA = 2149312464u;
            func_801BF308(c, m);
        L2:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Advances the state at offset 70 of the object in A0 by one step and returns 1 or 0 in
        /// V0. States other than 2, 3 and 4 return 1 at once. Each active state first checks bytes
        /// of the header that the word at offset 60 points to and returns 0 when a required zero
        /// byte is not zero. Paths that change the object and return 0 mostly pass through L2,
        /// which polls interrupts first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE7E0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.RA);
            c.V1 = a.ReadU8(c.S0 + 70u);
            c.V0 = 3u;
            // State 3 leaves this block and continues with the 16-bit value check after it.
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)(c.V1) < 4) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.V1) < 4) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 1u;
                        goto L0;
                    }
                    c.V0 = 1u;
                    goto L6;
                }
                c.V0 = 4u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 1u;
                    goto L4;
                }
                c.V0 = 1u;
                goto L6;
            // State 2: with header byte 7 zero, compares header bytes 3, 4, 5 and 6 with the
            // object's bytes at 227, 228, 233 and 234; all equal sets the halfword at 238 to 0,
            // the first difference sets it to 65535.
            L0:
                c.A0 = a.ReadU32(c.S0 + 60u);
                c.V0 = a.ReadU8(c.A0 + 7u);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto L6;
                }
                c.V0 = 0u;
                c.V1 = a.ReadU8(c.S0 + 227u);
                c.V0 = a.ReadU8(c.A0 + 3u);
                if (c.V1 != c.V0)
                {
                    c.V0 = 65535u;
                }
                else
                {
                    c.V0 = 65535u;
                    c.V1 = a.ReadU8(c.S0 + 228u);
                    c.V0 = a.ReadU8(c.A0 + 4u);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 65535u;
                    }
                    else
                    {
                        c.V0 = 65535u;
                        c.V1 = a.ReadU8(c.S0 + 233u);
                        c.V0 = a.ReadU8(c.A0 + 5u);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 65535u;
                        }
                        else
                        {
                            c.V0 = 65535u;
                            c.V1 = a.ReadU8(c.S0 + 234u);
                            c.V0 = a.ReadU8(c.A0 + 6u);
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 65535u;
                            }
                            else
                            {
                                c.V0 = 65535u;
                                a.WriteU16(c.S0 + 238u, (ushort)0);
                                goto L1;
                            }
                        }
                    }
                }
                a.WriteU16(c.S0 + 238u, (ushort)c.V0);
            // Copies the four header bytes into the object whatever the comparison gave and clears
            // the halfwords at 230 and 236; 236 is the running total the state-4 path adds to.
            L1:
                c.V0 = a.ReadU32(c.S0 + 60u);
                c.V1 = a.ReadU32(c.S0 + 60u);
                c.V0 = a.ReadU8(c.V0 + 3u);
                a.WriteU8(c.S0 + 227u, (byte)c.V0);
                c.V0 = a.ReadU8(c.V1 + 4u);
                c.V1 = a.ReadU32(c.S0 + 60u);
                a.WriteU16(c.S0 + 230u, (ushort)0);
                a.WriteU8(c.S0 + 228u, (byte)c.V0);
                c.V0 = a.ReadU8(c.V1 + 5u);
                c.V1 = a.ReadU32(c.S0 + 60u);
                a.WriteU8(c.S0 + 233u, (byte)c.V0);
                c.V0 = a.ReadU8(c.V1 + 6u);
                c.V1 = a.ReadU16(c.S0 + 238u);
                a.WriteU16(c.S0 + 236u, (ushort)0);
                // A mismatch (238 nonzero) returns 0 through the interrupt poll; a match clears
                // byte 235 and returns 1.
                if (c.V1 != 0u)
                {
                    a.WriteU8(c.S0 + 234u, (byte)c.V0);
                    goto L2;
                }
                a.WriteU8(c.S0 + 234u, (byte)c.V0);
                a.WriteU8(c.S0 + 235u, (byte)0);
                goto L5;
            }
            // State 3: header bytes 2 and 3 must be zero, then bytes 4 and 5 form a big-endian
            // value (0x01 and 0x20 give 288), stored at offset 230.
            c.V1 = a.ReadU32(c.S0 + 60u);
            c.V0 = a.ReadU8(c.V1 + 2u);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L6;
            }
            c.V0 = 0u;
            c.V0 = a.ReadU8(c.V1 + 3u);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L6;
            }
            c.V0 = 0u;
            c.V0 = a.ReadU8(c.V1 + 4u);
            c.V1 = a.ReadU8(c.V1 + 5u);
            c.V0 = c.V0 << 8;
            c.A0 = c.V1 + c.V0;
            c.V1 = a.ReadU16(c.S0 + 238u);
            c.V0 = (uint)((ushort)c.A0);
            // The same value twice in a row (equal to the one kept at 238) resets 238 to 65535 and
            // bytes 235 and 71 and returns 1; a new value is kept at 238 and the method returns 0.
            if (c.V1 == c.V0)
            {
                a.WriteU16(c.S0 + 230u, (ushort)c.A0);
                goto L3;
            }
            a.WriteU16(c.S0 + 230u, (ushort)c.A0);
            a.WriteU16(c.S0 + 238u, (ushort)c.A0);
        // Common exit for unfinished steps: poll interrupts, then return 0.
        L2:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0u;
            goto L6;
        L3:
            c.V0 = 65535u;
            a.WriteU16(c.S0 + 238u, (ushort)c.V0);
            a.WriteU8(c.S0 + 235u, (byte)0);
            a.WriteU8(c.S0 + 71u, (byte)0);
            goto L5;
        // State 4: with header bytes 2 and 3 zero, adds 8 plus header byte 4 rounded up to a
        // multiple of 4 to the total at 236 and counts the step in byte 71. Example: byte 4 = 5
        // adds 8 + 8 = 16.
        L4:
            c.V1 = a.ReadU32(c.S0 + 60u);
            c.V0 = a.ReadU8(c.V1 + 2u);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L6;
            }
            c.V0 = 0u;
            c.V0 = a.ReadU8(c.V1 + 3u);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L6;
            }
            c.V0 = 0u;
            c.A0 = a.ReadU16(c.S0 + 236u);
            c.V1 = a.ReadU8(c.V1 + 4u);
            c.V0 = a.ReadU8(c.S0 + 71u);
            c.A0 = c.A0 + 8u;
            c.V1 = c.V1 + 3u;
            // Header byte 4 is at most 255, so (byte + 3) & 508 is at most 256.
            c.V1 = c.V1 & 508u;
            c.A0 = c.A0 + c.V1;
            c.V1 = a.ReadU8(c.S0 + 234u);
            c.V0 = c.V0 + 1u;
            a.WriteU8(c.S0 + 71u, (byte)c.V0);
            c.V0 = c.V0 & 255u;
            // Unsigned compare of the new step count with the byte at 234; until the count reaches
            // it, the method returns 0 after the poll.
            c.V0 = (c.V0 < c.V1) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                a.WriteU16(c.S0 + 236u, (ushort)c.A0);
                goto L2;
            }
            a.WriteU16(c.S0 + 236u, (ushort)c.A0);
            c.A0 = c.S0;
            c.RA = 2149312956u;
            // Once the count is reached, func_801BEA50 gives the total size; 129 or more calls the
            // address stored at 2149384192 + 1072 with the object in A0, then sets state 254 and
            // byte 73 to 2.
            func_801BEA50(c, m);
            c.V0 = ((int)(c.V0) < 129) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 1072u);
                c.A0 = c.S0;
                c.RA = 2149312988u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 254u;
                a.WriteU8(c.S0 + 70u, (byte)c.V0);
                c.V0 = 2u;
                a.WriteU8(c.S0 + 73u, (byte)c.V0);
                goto L2;
            }
            // Below 129: a total differing from the one kept at 238 is kept and the count and
            // total are reset, returning 0 without the poll; two equal totals in a row move on.
            c.V1 = a.ReadU16(c.S0 + 236u);
            c.V0 = a.ReadU16(c.S0 + 238u);
            if (c.V0 == c.V1)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                a.WriteU16(c.S0 + 238u, (ushort)c.V1);
                a.WriteU8(c.S0 + 71u, (byte)0);
                a.WriteU16(c.S0 + 236u, (ushort)0);
                goto L6;
            }
            // Clears 238 and 235, sets state 255 around the call to func_801BEA88 with A1 = object
            // + 99, then sets state 2 whatever it returned, so the state 1 that call writes on
            // success does not survive.
            c.A0 = c.S0;
            c.V0 = 255u;
            c.A1 = c.S0 + 99u;
            a.WriteU16(c.S0 + 238u, (ushort)0);
            a.WriteU8(c.S0 + 235u, (byte)0);
            a.WriteU8(c.S0 + 70u, (byte)c.V0);
            c.RA = 2149313072u;
            func_801BEA88(c, m);
            c.V0 = 2u;
            a.WriteU8(c.S0 + 70u, (byte)c.V0);
            goto L2;
        // Completed paths return 1.
        L5:
            c.V0 = 1u;
        L6:
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Returns the halfword at 236 plus a size from bytes 227 and 233: ((b227 + 1) &gt;&gt; 1)
        /// × 4, plus b233 × 5 rounded up to a multiple of 4, plus 4. Example: b227 = 3, b233 = 2,
        /// h236 = 40 gives 8 + 12 + 4 + 40 = 64. A0 and A1 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BEA50(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 227u);
            c.A1 = a.ReadU8(c.A0 + 233u);
            c.A0 = a.ReadU16(c.A0 + 236u);
            c.V0 = c.V0 + 1u;
            c.V0 = (uint)((int)(c.V0) >> 1);
            c.V0 = c.V0 << 2;
            c.V1 = c.A1 << 2;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 + 3u;
            // 4092 keeps bits 2 to 11, so after adding 3 this rounds up to a multiple of 4; b233 ≤
            // 255 keeps it at most 1276.
            c.V1 = c.V1 & 4092u;
            c.V1 = c.V1 + 4u;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.A0;
            return;
        }

        /// <summary>
        /// Lays out offsets 0, 4 and 8 of the object at A0 from the value in A1 and returns 1. It
        /// returns 0 and writes none of these fields if A1 is 0, if the word at offset 4 is already
        /// nonzero, or if the call through the address at 2149384192 + 1096 returns nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BEA88(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (c.S1 == 0u)
            {
                a.WriteU32(c.SP + 24u, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 24u, c.RA);
                c.V0 = a.ReadU32(c.S0 + 4u);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    goto L1;
                }
                c.V0 = 0u;
                // That call gets the object in A0 and the original A1; only a zero result lets
                // setup go on.
                c.V0 = 2149384192u;
                c.V0 = a.ReadU32(c.V0 + 1096u);
                c.RA = 2149313224u;
                Dispatcher.Call(c, m, c.V0);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    goto L0;
                }
                c.V0 = 1u;
            }
            // Reached when A1 is 0 or the call returned nonzero; both return 0, while the jump to
            // L0 keeps V0 = 1 since L0 never touches V0.
            c.V0 = 0u;
            goto L1;
        // Writes state 1 at 70, 4 at 73, clears 71, and stores two fixed addresses derived from
        // 2149318656 at offsets 20 and 24.
        L0:
            c.V1 = 4u;
            // Offset 0 gets A1 rounded up to a multiple of 4, offset 4 adds ((b227 + 1) >> 1) × 4,
            // and offset 8 adds b233 × 5 rounded up to 4, the terms func_801BEA50 uses. Example:
            // A1 = 1001, b227 = 3, b233 = 2 gives 1004, 1012 and 1024.
            c.A1 = c.S1 + 3u;
            c.A1 = (uint)((int)(c.A1) >> 2);
            a.WriteU8(c.S0 + 73u, (byte)c.V1);
            c.V1 = 1u;
            a.WriteU8(c.S0 + 70u, (byte)c.V1);
            c.V1 = 2149318656u;
            c.V1 = c.V1 - 5284u;
            a.WriteU32(c.S0 + 20u, c.V1);
            c.V1 = a.ReadU8(c.S0 + 227u);
            c.A0 = 2149318656u;
            c.A0 = c.A0 - 5116u;
            a.WriteU32(c.S0 + 24u, c.A0);
            c.A0 = a.ReadU8(c.S0 + 233u);
            c.A1 = c.A1 << 2;
            a.WriteU32(c.S0, c.A1);
            a.WriteU8(c.S0 + 71u, (byte)0);
            c.V1 = c.V1 + 1u;
            c.V1 = (uint)((int)(c.V1) >> 1);
            c.V1 = c.V1 << 2;
            c.A1 = c.A1 + c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 + 3u;
            c.V1 = c.V1 & 4092u;
            a.WriteU32(c.S0 + 4u, c.A1);
            c.A1 = c.A1 + c.V1;
            a.WriteU32(c.S0 + 8u, c.A1);
        L1:
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Picks a callee from the state byte at offset 70, passing the object on in A0. State 2
        /// calls func_801BF2C8 and state 3 func_801BF2E8, each with the byte at 71 in A1. State 4
        /// calls func_801BF308 when byte 72 is 0 and func_801BF328 otherwise; other states call
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BEB5C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU8(c.A0 + 70u);
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)(c.V1) < 4) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)(c.V1) < 4) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 != c.V0)
                    {
                        goto L2;
                    }
                    goto L0;
                }
                c.V0 = 4u;
                if (c.V1 != c.V0)
                {
                    goto L2;
                }
                goto L1;
            L0:
                c.A1 = a.ReadU8(c.A0 + 71u);
                c.RA = 2149313452u;
                func_801BF2C8(c, m);
                goto L2;
            }
            c.A1 = a.ReadU8(c.A0 + 71u);
            c.RA = 2149313472u;
            func_801BF2E8(c, m);
            goto L2;
        L1:
            c.V0 = a.ReadU8(c.A0 + 72u);
            if (c.V0 == 0u)
            {
                c.A1 = a.ReadU8(c.A0 + 71u);
                c.RA = 2149313508u;
                func_801BF308(c, m);
            }
            else
            {
                c.RA = 2149313524u;
                func_801BF328(c, m);
            }
        L2:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

    }
}
