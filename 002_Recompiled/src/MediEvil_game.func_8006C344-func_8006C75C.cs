/*
 * Maintains a shared bit mask at GP+1696 and evaluates byte-coded conditions against it.
 * func_8006C344 takes a record whose word 0 is a single-bit mask, updates the record's u16 flags
 * at +4, ORs the mask into a word of the structure pointed to by GP+1384, runs a side effect
 * chosen by the mask value, and on most paths adds the mask to GP+1696. func_8006C6E0 picks a byte
 * stream from the record, scans it to a marker byte, then reads terms joined by connector bytes;
 * when the condition holds it returns the record's mask in V0, otherwise 0. func_8006C75C and
 * func_8006C71C start part way through that same logic, so they rely on A0, A1, A2 and A3 being
 * loaded the way func_8006C6E0 loads them. Arguments and results pass only through CpuContext
 * registers and IMemory.
 */
namespace Recompiled
{
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime.Dispatch;

    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes A0 as a pointer to a record: word 0 is the mask, the u16 at +4 holds flags and the
        /// u16 at +6 holds a value copied into the structure by some handlers. S0 keeps the record
        /// across the call to func_8005AF44, so S0 and RA go into a 24-byte frame. Every path
        /// leaves through L10, which restores them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006C344(CpuContext c, IMemory m)
        {
            // The frame is popped at L10. S0 is stored at +16 and RA at +20.
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            m.WriteU32(c.SP + 20u, c.RA);
            // A non-zero AND means this record's mask is already in GP+1696, so the record has
            // been handled before. Zero means this is the first time.
            c.V1 = m.ReadU32(c.S0);
            c.V0 = m.ReadU32(c.GP + 1696u);
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                // Repeat case. When flags bit 0 is set and bit 3 is clear ((flags & 9) == 1), bit
                // 1 is written into the flags and the method returns without running any handler.
                // For example, flags 0x0001 become 0x0003. Any other flags value reruns the
                // handlers at L0 and leaves the flags unchanged.
                c.V0 = 1u;
                c.A0 = m.ReadU16(c.S0 + 4u);
                c.V1 = c.A0 & 9u;
                if (c.V1 != c.V0)
                {
                    // This V0 is not stored. The jump to L0 keeps the flags as they were.
                    c.V0 = c.A0 | 2u;
                    goto L0;
                }
                c.V0 = c.A0 | 2u;
                m.WriteU16(c.S0 + 4u, (ushort)c.V0);
                goto L10;
            }

            // First-time case. If flags bit 3 is already set, the method returns at once, and the
            // mask is not added to GP+1696.
            c.V1 = m.ReadU16(c.S0 + 4u);
            c.V0 = c.V1 & 8u;
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 & 4u;
                goto L10;
            }

            // With bit 3 clear, bit 3 is written back only when bit 2 is set. For example, 0x0004
            // becomes 0x000C, while 0x0000 stays 0x0000. Both cases continue at L0.
            c.V0 = c.V1 & 4u;
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 | 8u;
            }
            else
            {
                c.V0 = c.V1 | 8u;
                m.WriteU16(c.S0 + 4u, (ushort)c.V0);
            }

            L0: ;
            // From here on, A1 holds the structure pointer from GP+1384. The handlers below use
            // its words at +1624 through +1684.
            c.A1 = m.ReadU32(c.GP + 1384u);
            // Every path that reaches L0 ORs the mask into structure +1644. The mask-8192 handler
            // at L8 may clear that bit again using the value V1 keeps here.
            c.V0 = m.ReadU32(c.S0);
            c.V1 = m.ReadU32(c.A1 + 1644u);
            c.V1 = c.V1 | c.V0;
            m.WriteU32(c.A1 + 1644u, c.V1);
            c.A0 = m.ReadU32(c.S0);
            // A2 keeps 131072 after this point. The mask-2 handler at L7 later reuses it as a bit
            // test on another word.
            c.A2 = 131072u;
            // The mask picks a handler through a comparison tree that ends in exact equality
            // tests. Mask 1 goes to L1, 2 to L7, 8192 to L8, 16384 to L3 and 32768 to L2. Masks
            // 262144, 524288, 1048576, 2097152 and 4194304 go to L4, and 8388608 and 16777216 go
            // to L6. Mask 4 and any value not listed go straight to L9.
            if (c.A0 == c.A2)
            {
                c.V0 = (uint)(c.A2 < c.A0 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)(c.A2 < c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 2097152u;
                }
                else
                {
                    c.V0 = 2097152u;
                    // Mask 4 has no handler of its own.
                    c.V0 = 4u;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
                        goto L9;
                    }

                    c.V0 = (uint)(c.A0 < 5u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        // Masks 1 to 3: 1 goes to L1, 2 to L7 and 3 to L9.
                        c.V0 = 1u;
                        if (c.A0 == c.V0)
                        {
                            c.V0 = 2u;
                            goto L1;
                        }

                        c.V0 = 2u;
                        if (c.A0 != c.V0)
                        {
                            goto L9;
                        }

                        goto L7;
                    }

                    // Masks 5 to 131071: 16384 goes to L3. Larger values are compared with 32768
                    // and smaller ones with 8192.
                    c.V0 = 16384u;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = (uint)(c.A0 < 16385u ? 1 : 0);
                        goto L3;
                    }

                    c.V0 = (uint)(c.A0 < 16385u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 8192u;
                    }
                    else
                    {
                        c.V0 = 8192u;
                        if (c.A0 != c.V0)
                        {
                            goto L9;
                        }

                        goto L8;
                    }

                    c.V0 = 32768u;
                    if (c.A0 != c.V0)
                    {
                        goto L9;
                    }

                    goto L2;
                }

                // Masks at or above 2097152 are split here: 2097152 goes to L4 and larger values
                // are tested against 8388608.
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    goto L4;
                }

                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 8388608u;
                }
                else
                {
                    // Masks between 131072 and 2097152 are tested against 524288, then against
                    // 1048576 when larger or 262144 when smaller. Each match goes to L4.
                    c.V0 = 8388608u;
                    c.V0 = 524288u;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                        goto L4;
                    }

                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1048576u;
                    }
                    else
                    {
                        c.V0 = 1048576u;
                        c.V0 = 262144u;
                        if (c.A0 != c.V0)
                        {
                            goto L9;
                        }

                        goto L4;
                    }

                    if (c.A0 != c.V0)
                    {
                        goto L9;
                    }

                    goto L4;
                }

                // 8388608 goes to L6. Larger masks match only 16777216 (also L6), and smaller ones
                // match only 4194304, which goes to L4.
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    goto L6;
                }

                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = 16777216u;
                }
                else
                {
                    c.V0 = 16777216u;
                    c.V0 = 4194304u;
                    if (c.A0 != c.V0)
                    {
                        goto L9;
                    }

                    goto L4;
                }

                if (c.A0 != c.V0)
                {
                    goto L9;
                }

                goto L6;
                // Mask 1 follows the pointer stored at 528482304+164, then the pointer at +128 of
                // that object, and sets bit 8192 in the word it points to.
                L1: ;
                c.V0 = 528482304u;
                c.V0 = m.ReadU32(c.V0 + 164u);
                c.V1 = m.ReadU32(c.V0 + 128u);
                c.V0 = m.ReadU32(c.V1);
                c.V0 = c.V0 | 8192u;
                m.WriteU32(c.V1, c.V0);
                goto L9;
                // Masks 32768 and 16384 each OR their own bit into structure +1652.
                L2: ;
                c.V0 = m.ReadU32(c.A1 + 1652u);
                c.V0 = c.V0 | 32768u;
                m.WriteU32(c.A1 + 1652u, c.V0);
                goto L9;
                L3: ;
                c.V0 = m.ReadU32(c.A1 + 1652u);
                c.V0 = c.V0 | 16384u;
                m.WriteU32(c.A1 + 1652u, c.V0);
                goto L9;
            }

            // V1 holds the structure pointer in every path below. When structure +12 is 3 or more,
            // control goes to L5.
            L4: ;
            c.V1 = m.ReadU32(c.GP + 1384u);
            c.V0 = m.ReadU32(c.V1 + 12u);
            c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
            if (c.V0 != 0u)
            {
                // If bit 1 of GP+1696 is set, +1624 becomes 2. Otherwise, if the record's flags
                // lack bit 1, L5 copies the record value. If the flags have bit 1, +1624 steps
                // from 0 to 1 and from 1 to 2, and any other value is replaced by the record value
                // at L5.
                c.V0 = m.ReadU32(c.GP + 1696u);
                c.V0 = c.V0 & 2u;
                if (c.V0 != 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    c.V0 = m.ReadU16(c.S0 + 4u);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0u)
                    {
                        goto L5;
                    }

                    c.A0 = m.ReadU32(c.V1 + 1624u);
                    if (c.A0 != 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        m.WriteU32(c.V1 + 1624u, c.V0);
                        goto L9;
                    }

                    if (c.A0 != c.V0)
                    {
                        c.V0 = 2u;
                        goto L5;
                    }

                    c.V0 = 2u;
                }

                m.WriteU32(c.V1 + 1624u, c.V0);
                goto L9;
            }

            // The record's u16 at +6, zero-extended, replaces structure +1624.
            L5: ;
            c.V0 = m.ReadU16(c.S0 + 6u);
            m.WriteU32(c.V1 + 1624u, c.V0);
            goto L9;
            // Masks 8388608 and 16777216 copy the record value into +1624 and set bit 524288 in
            // word +84 of the object at 528482304+164. They then call func_8005AF44 while the
            // signed counter at +1636 is below 45.
            L6: ;
            c.A1 = m.ReadU32(c.GP + 1384u);
            c.V0 = m.ReadU16(c.S0 + 6u);
            c.A0 = 528482304u;
            c.A0 = m.ReadU32(c.A0 + 164u);
            m.WriteU32(c.A1 + 1624u, c.V0);
            c.V0 = m.ReadU32(c.A0 + 84u);
            c.V1 = 524288u;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.A0 + 84u, c.V0);
            c.A3 = m.ReadU32(c.A1 + 1636u);
            c.V0 = (uint)((int)c.A3 < 45 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
                goto L9;
            }

            c.A0 = 1u;
            c.A1 = c.A0;
            c.A2 = 45u;
            // RA is set to the return point of this call. Its arguments are A0 = 1, A1 = 1 and A2
            // = 45, and its result comes back in V0.
            c.RA = 2147927492u;
            func_8005AF44(c, m);
            // The structure pointer is reloaded because V1 and A0 to A3 are caller-saved and may
            // not survive the call.
            c.V1 = m.ReadU32(c.GP + 1384u);
            c.A0 = m.ReadU32(c.V1 + 1628u);
            c.A1 = m.ReadU32(c.V1 + 1636u);
            c.A0 = c.A0 + c.V0;
            c.A1 = c.A1 + 1u;
            m.WriteU32(c.V1 + 1628u, c.A0);
            m.WriteU32(c.V1 + 1636u, c.A1);
            goto L9;
            // Mask 2 takes one of two paths depending on bit 1 of GP+1696.
            L7: ;
            c.V0 = m.ReadU32(c.GP + 1696u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u)
            {
                c.A0 = 4026466304u;
            }
            else
            {
                // A0 = 0xEFFFFFFF, so the word at +1652 gains bit 27 and loses bit 28. For
                // example, 0x10000000 becomes 0x08000000.
                c.A0 = 4026466304u;
                c.A0 = c.A0 | 65535u;
                c.V0 = m.ReadU32(c.A1 + 1652u);
                c.V1 = 134217728u;
                c.V0 = c.V0 | c.V1;
                c.V1 = 528482304u;
                c.V1 = m.ReadU32(c.V1 + 164u);
                c.V0 = c.V0 & c.A0;
                m.WriteU32(c.A1 + 1652u, c.V0);
                // Writes 255 to byte +35 of the object pointed to by +116 of the object at
                // 528482304+164.
                c.V1 = m.ReadU32(c.V1 + 116u);
                c.V0 = 255u;
                m.WriteU8(c.V1 + 35u, (byte)c.V0);
                c.V0 = 528482304u;
                c.V0 = m.ReadU32(c.V0 + 164u);
                c.V0 = m.ReadU32(c.V0 + 84u);
                c.V0 = c.V0 & c.A2;
                if (c.V0 != 0u)
                {
                    goto L9;
                }

                c.V0 = m.ReadU32(c.GP + 1700u);
                c.V0 = c.V0 | 4096u;
                m.WriteU32(c.GP + 1700u, c.V0);
                goto L9;
            }

            // When bit 1 of GP+1696 is set, the signed word at +76 of the object pointed to by
            // +128 changes only if it is negative. It has 0xFFFD4000 (-180224) added, so -1
            // becomes -180225.
            c.V0 = 528482304u;
            c.V0 = m.ReadU32(c.V0 + 164u);
            c.A0 = m.ReadU32(c.V0 + 128u);
            c.V1 = m.ReadU32(c.A0 + 76u);
            if ((int)c.V1 >= 0)
            {
                c.V0 = 4294770688u;
                goto L9;
            }

            c.V0 = 4294770688u;
            c.V0 = c.V0 | 16384u;
            c.V0 = c.V1 + c.V0;
            m.WriteU32(c.A0 + 76u, c.V0);
            goto L9;
            // Mask 8192: if bit 0 of structure +24 is set, 30 is written to +1684 and the bit
            // stays in +1644.
            L8: ;
            c.V0 = m.ReadU32(c.A1 + 24u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = 30u;
            }
            else
            {
                c.V0 = 30u;
                m.WriteU32(c.A1 + 1684u, c.V0);
                goto L9;
            }

            c.V0 = 4294959103u;
            c.V0 = c.V1 & c.V0;
            m.WriteU32(c.A1 + 1644u, c.V0);
            L9: ;
            c.V0 = m.ReadU32(c.GP + 1696u);
            c.V1 = m.ReadU32(c.S0);
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.GP + 1696u, c.V0);
            // The only exit. It restores RA and S0 and pops the 24-byte frame.
            L10: ;
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Evaluates the condition of the record at A0 and returns in V0 either the record's word 0
        /// (its mask) when the condition holds, or 0. A1, A2 and A3 are overwritten. A3 walks a
        /// byte stream: first to a marker byte, then through terms. If a table entry matches none
        /// of the known cases, control passes to Dispatcher.Call and this method returns without
        /// setting V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006C6E0(CpuContext c, IMemory m)
        {
            // By default the stream comes from record +24. Record +28 is used instead only when it
            // is non-zero and the record's mask is already in GP+1696.
            c.A1 = m.ReadU32(c.A0 + 28u);
            c.A3 = m.ReadU32(c.A0 + 24u);
            if (c.A1 == 0u)
            {
                c.T1 = 0u;
            }
            else
            {
                c.T1 = 0u;
                c.V0 = m.ReadU32(c.GP + 1696u);
                c.V1 = m.ReadU32(c.A0);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u)
                {
                    c.V0 = 2148270080u;
                    goto L0;
                }

                c.V0 = 2148270080u;
                c.A3 = c.A1;
                c.T1 = 0u;
            }

            c.V0 = 2148270080u;
            L0: ;
            // A2 is the base of a table of five words indexed by (marker - 128). A1 is the
            // structure pointer, which the marker handlers read at +1700.
            c.A2 = c.V0 + 25440u;
            c.A1 = m.ReadU32(c.GP + 1384u);
            while (true)
            {
                // Interrupts are polled once per iteration of each loop.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Bytes without bit 7 are skipped. A3 always ends one past the byte just read.
                c.V0 = m.ReadU8(c.A3);
                c.V0 = c.V0 & 128u;
                if (c.V0 == 0u)
                {
                    c.A3 = c.A3 + 1u;
                }
                else
                {
                    c.A3 = c.A3 + 1u;
                    c.V0 = m.ReadU8(c.A3 - 1u);
                    // The subtraction is unsigned, so markers 133 to 255 give 5 or more. Those are
                    // passed over like plain bytes, and only 128 to 132 read the table.
                    c.V1 = c.V0 - 128u;
                    c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 << 2;
                    }
                    else
                    {
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.A2;
                        c.V0 = m.ReadU32(c.V0);
                        // Each known table entry leads to a stop rule. Any other entry is handed
                        // to Dispatcher.Call.
                        switch (c.V0)
                        {
                            case 2147927900u:
                                goto L1;
                            case 2147927912u:
                                goto L2;
                            case 2147927936u:
                                goto L3;
                            case 2147927940u:
                                goto L4;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }

                        // This marker stops the scan when structure +1700 is non-zero. Otherwise
                        // scanning continues after the marker.
                        L1: ;
                        c.T1 = m.ReadU32(c.A1 + 1700u);
                        goto L5;
                        // The inverse rule: it stops only when structure +1700 is zero.
                        L2: ;
                        c.V0 = m.ReadU32(c.A1 + 1700u);
                        if (c.V0 != 0u)
                        {
                            goto L5;
                        }

                        c.T1 = 1u;
                        goto L5;
                        // Stops with A3 = 0, which skips the terms and gives a result of 0.
                        L3: ;
                        c.A3 = 0u;
                        // Stops unconditionally, with A3 just past the marker.
                        L4: ;
                        c.T1 = 1u;
                    }

                    L5: ;
                    if (c.T1 != 0u)
                    {
                        break;
                    }
                }
            }

            // A3 of 0 means no terms are read and the result is 0.
            if (c.A3 == 0u)
            {
                c.T0 = 0u;
            }
            else
            {
                // T0 is the running result and T1 the stop flag. T3 is the pending connector,
                // starting at 9 so that the first term is ORed into 0. T7 = 9 and T6 = 10 are kept
                // for comparison. T8 is the opcode table, T5 a table of object pointers indexed by
                // operand byte, and T4 the word at GP+1084.
                c.T0 = 0u;
                c.T1 = c.T0;
                c.T3 = 9u;
                c.V0 = 2148270080u;
                c.T8 = c.V0 + 25464u;
                c.V0 = 2148466688u;
                c.T5 = c.V0 - 8160u;
                c.T4 = m.ReadU32(c.GP + 1084u);
                c.T7 = c.T3;
                c.T6 = 10u;
                c.T2 = 0u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Every term starts with an opcode byte and an operand byte. An opcode of 8 or
                    // more only skips these two bytes and leaves the term false (T2 = 0).
                    c.V1 = m.ReadU8(c.A3);
                    c.A3 = c.A3 + 1u;
                    c.A1 = m.ReadU8(c.A3);
                    c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A3 = c.A3 + 1u;
                    }
                    else
                    {
                        c.A3 = c.A3 + 1u;
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.T8;
                        c.V0 = m.ReadU32(c.V0);
                        // Opcodes 0 to 7 select a term handler through the table at T8. An entry
                        // that matches no case goes to Dispatcher.Call.
                        switch (c.V0)
                        {
                            case 2147928048u:
                                goto L6;
                            case 2147928076u:
                                goto L7;
                            case 2147928104u:
                                goto L8;
                            case 2147928132u:
                                goto L9;
                            case 2147928160u:
                                goto L10;
                            case 2147928212u:
                                goto L13;
                            case 2147928288u:
                                goto L15;
                            case 2147928336u:
                                goto L16;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }

                        // The term value is word +4 of the object at T5[operand].
                        L6: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = m.ReadU32(c.V0);
                        c.V1 = m.ReadU32(c.V0 + 4u);
                        goto L14;
                        // The index at +28 is read as signed and multiplied by 4, and the value is
                        // T4 minus the word at +12 plus that offset, with no wrap. For index 2
                        // this reads +20.
                        L7: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 << 2;
                        goto L12;
                        // The L8, L9 and L10 variants step the index back by 1, 2 or 3 and wrap it
                        // with & 3, so one of the four words at +12 to +24 is read. For example,
                        // index 0 in L9 gives (0 - 2) & 3 = 2, which reads +20.
                        L8: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 - 1u;
                        goto L11;
                        L9: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 - 2u;
                        goto L11;
                        L10: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 - 3u;
                        L11: ;
                        c.V0 = c.V0 & 3u;
                        c.V0 = c.V0 << 2;
                        L12: ;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = m.ReadU32(c.V1 + 12u);
                        c.V1 = c.T4 - c.V0;
                        goto L14;
                        // The term value is word +8 of the object.
                        L13: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = m.ReadU32(c.V0);
                        c.V1 = m.ReadU32(c.V0 + 8u);
                        // The next two bytes give a range [low, high), compared unsigned. A high
                        // byte of 0 is turned into uint.MaxValue, so low 5 with high 0 accepts any
                        // value of 5 or more. With low 5 and high 10, the value 10 fails.
                        L14: ;
                        c.A1 = m.ReadU8(c.A3);
                        c.A3 = c.A3 + 1u;
                        c.A2 = m.ReadU8(c.A3);
                        if (c.A2 != 0u)
                        {
                            c.A3 = c.A3 + 1u;
                        }
                        else
                        {
                            c.A3 = c.A3 + 1u;
                            c.A2 = uint.MaxValue;
                        }

                        c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                            goto L17;
                        }

                        c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L17;
                        }

                        c.T2 = 1u;
                        goto L17;
                        // Compares structure +1708 with the operand as low and the next byte as
                        // high. Here a high byte of 0 stays 0, so the test fails, and the term
                        // uses three bytes instead of four.
                        L15: ;
                        c.V0 = m.ReadU32(c.GP + 1384u);
                        c.A2 = m.ReadU8(c.A3);
                        c.V1 = m.ReadU32(c.V0 + 1708u);
                        c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.A3 = c.A3 + 1u;
                            goto L17;
                        }

                        c.A3 = c.A3 + 1u;
                        c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L17;
                        }

                        c.T2 = 1u;
                        goto L17;
                        // True when bit (operand & 31) of GP+1696 is set. For example, operand 3
                        // tests the value 8.
                        L16: ;
                        c.V0 = 1u;
                        c.V1 = m.ReadU32(c.GP + 1696u);
                        c.V0 = c.V0 << ((int)c.A1 & 31);
                        c.V1 = c.V1 & c.V0;
                        if (c.V1 != 0u)
                        {
                            c.T2 = 1u;
                        }
                    }

                    // Folds the term into T0 by the pending connector: 9 ORs it in, 10 replaces T0
                    // with the term, and 11 XORs it in.
                    L17: ;
                    if (c.T3 == c.T7)
                    {
                        c.V0 = (uint)(c.T3 < 9u ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(c.T3 < 9u ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            goto L20;
                        }

                        if (c.T3 == c.T6)
                        {
                            c.V0 = 11u;
                            goto L18;
                        }

                        c.V0 = 11u;
                        if (c.T3 != c.V0)
                        {
                            goto L20;
                        }

                        goto L19;
                    }

                    c.T0 = c.T0 | c.T2;
                    goto L20;
                    L18: ;
                    c.T0 = c.T2;
                    goto L20;
                    L19: ;
                    c.T0 = c.T0 ^ c.T2;
                    // The connector byte after each term decides whether to go on. Values below 9
                    // (signed) or above 11 end the list with T0 as it stands.
                    L20: ;
                    c.V1 = m.ReadU8(c.A3);
                    if (c.V1 == c.T7)
                    {
                        c.A3 = c.A3 + 1u;
                    }
                    else
                    {
                        c.A3 = c.A3 + 1u;
                        c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            goto L23;
                        }

                        if (c.V1 == c.T6)
                        {
                            c.V0 = 11u;
                            goto L21;
                        }

                        c.V0 = 11u;
                        if (c.V1 == c.V0)
                        {
                            goto L22;
                        }

                        c.T1 = 1u;
                        goto L24;
                    }

                    // Connector 9 short-circuits: if T0 is already true the list ends, otherwise
                    // the next term is ORed in.
                    if (c.T0 == 0u)
                    {
                        c.T3 = 9u;
                        goto L24;
                    }

                    c.T3 = 9u;
                    c.T1 = 1u;
                    goto L24;
                    // Connector 10 ends the list when T0 is false. Otherwise the next term
                    // replaces T0, which acts as AND.
                    L21: ;
                    if (c.T0 != 0u)
                    {
                        c.T3 = 10u;
                        goto L24;
                    }

                    c.T3 = 10u;
                    c.T1 = 1u;
                    goto L24;
                    // Connector 11 always continues, and the next term is XORed in.
                    L22: ;
                    c.T3 = 11u;
                    goto L24;
                    // For example, a true term, then 10, then a false term, then 0 ends with T0 =
                    // 0 and a result of 0.
                    L23: ;
                    c.T1 = 1u;
                    L24: ;
                    if (c.T1 != 0u)
                    {
                        break;
                    }

                    // Each term starts false, so an opcode of 8 or more contributes 0.
                    c.T2 = 0u;
                }

                c.T2 = 0u;
            }

            // A true condition returns the record's mask, not 1. A mask of 0 therefore also reads
            // as false.
            if (c.T0 != 0u)
            {
                c.T0 = m.ReadU32(c.A0);
            }

            c.V0 = c.T0;
            return;
        }

        /// <summary>
        /// Continues the marker scan from func_8006C6E0, with A3 in the byte stream and A2 holding
        /// the marker table base. It sets no result itself: it leaves either through func_8006C788
        /// for markers outside 128 to 132, or through Dispatcher.Call with the table entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006C71C(CpuContext c, IMemory m)
        {
            L0: ;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = m.ReadU8(c.A3);
                c.V0 = c.V0 & 128u;
                if (c.V0 == 0u)
                {
                    c.A3 = c.A3 + 1u;
                }
                else
                {
                    c.A3 = c.A3 + 1u;
                    L1: ;
                    while (true)
                    {
                        // Reads the marker byte just passed, at A3 - 1.
                        c.V0 = m.ReadU8(c.A3 - 1u);
                        c.V1 = c.V0 - 128u;
                        c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                        // Unlike func_8006C6E0, a marker of 133 or more is not skipped here. It
                        // goes to func_8006C788.
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.V1 << 2;
                            func_8006C788(c, m);
                            return;
                        }

                        c.V0 = c.V1 << 2;
                        do
                        {
                            // Each table entry is compared with three values: one resumes byte
                            // scanning at L0, one goes back to the marker decode at L1, and one
                            // repeats this step with the entry added to A2. Any other entry leaves
                            // the loops.
                            c.V0 = c.V0 + c.A2;
                            c.V0 = m.ReadU32(c.V0);
                            if (c.V0 == 2147927836u)
                            {
                                goto L0;
                            }

                            if (c.V0 == 2147927856u)
                            {
                                goto L1;
                            }
                        }
                        while (c.V0 == 2147927880u);
                        break;
                    }

                    break;
                }
            }

            // V0 holds the last table entry read, which Dispatcher.Call uses as the target.
            Dispatcher.Call(c, m, c.V0);
            return;
        }

        /// <summary>
        /// Expects A0 = record, A1 = structure pointer from GP+1384, A2 = marker table base and A3
        /// = position just past a marker. When structure +1700 is zero, scanning continues in
        /// func_8006C71C. Otherwise it evaluates the terms from A3 exactly as func_8006C6E0 does
        /// and leaves the record's mask or 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8006C75C(CpuContext c, IMemory m)
        {
            c.T1 = m.ReadU32(c.A1 + 1700u);
            if (c.T1 == 0u)
            {
                // V0 is not set here; the result comes from wherever func_8006C71C finishes.
                func_8006C71C(c, m);
                return;
            }

            // A3 of 0 gives 0 without reading any terms.
            if (c.A3 == 0u)
            {
                c.T0 = 0u;
            }
            else
            {
                c.T0 = 0u;
                c.T1 = c.T0;
                // Initial state: T3 = 9 so the first term ORs into 0. T5 indexes object pointers,
                // T8 opcodes, and T4 is GP+1084.
                c.T3 = 9u;
                c.V0 = 2148270080u;
                c.T8 = c.V0 + 25464u;
                c.V0 = 2148466688u;
                c.T5 = c.V0 - 8160u;
                c.T4 = m.ReadU32(c.GP + 1084u);
                c.T7 = c.T3;
                c.T6 = 10u;
                c.T2 = 0u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The opcode and operand bytes. Opcodes of 8 or more only advance A3 by 2 and
                    // count as a false term.
                    c.V1 = m.ReadU8(c.A3);
                    c.A3 = c.A3 + 1u;
                    c.A1 = m.ReadU8(c.A3);
                    c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.A3 = c.A3 + 1u;
                    }
                    else
                    {
                        c.A3 = c.A3 + 1u;
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.T8;
                        c.V0 = m.ReadU32(c.V0);
                        // Opcodes 0 to 7 index the table at T8. An unknown entry goes to
                        // Dispatcher.Call and leaves V0 as that entry.
                        switch (c.V0)
                        {
                            case 2147928048u:
                                goto L0;
                            case 2147928076u:
                                goto L1;
                            case 2147928104u:
                                goto L2;
                            case 2147928132u:
                                goto L3;
                            case 2147928160u:
                                goto L4;
                            case 2147928212u:
                                goto L7;
                            case 2147928288u:
                                goto L9;
                            case 2147928336u:
                                goto L10;
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }

                        // Word +4 of the object at T5[operand].
                        L0: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = m.ReadU32(c.V0);
                        c.V1 = m.ReadU32(c.V0 + 4u);
                        goto L8;
                        // T4 minus one of the words from +12 upward, chosen by the signed index at
                        // +28. The variants L2 to L4 subtract 1 to 3 and wrap with & 3, so index 1
                        // in L4 gives (1 - 3) & 3 = 2, which reads +20.
                        L1: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 << 2;
                        goto L6;
                        L2: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 - 1u;
                        goto L5;
                        L3: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 - 2u;
                        goto L5;
                        L4: ;
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V1 = m.ReadU32(c.V0);
                        c.V0 = (uint)(short)m.ReadU16(c.V1 + 28u);
                        c.V0 = c.V0 - 3u;
                        L5: ;
                        c.V0 = c.V0 & 3u;
                        c.V0 = c.V0 << 2;
                        L6: ;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = m.ReadU32(c.V1 + 12u);
                        c.V1 = c.T4 - c.V0;
                        goto L8;
                        L7: ;
                        // Word +8 of the object.
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.T5;
                        c.V0 = m.ReadU32(c.V0);
                        c.V1 = m.ReadU32(c.V0 + 8u);
                        L8: ;
                        // Range test [low, high). A high byte of 0 becomes uint.MaxValue, so value
                        // 200 passes with low 100 and high 0.
                        c.A1 = m.ReadU8(c.A3);
                        c.A3 = c.A3 + 1u;
                        c.A2 = m.ReadU8(c.A3);
                        if (c.A2 != 0u)
                        {
                            c.A3 = c.A3 + 1u;
                        }
                        else
                        {
                            c.A3 = c.A3 + 1u;
                            c.A2 = uint.MaxValue;
                        }

                        c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                            goto L11;
                        }

                        c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L11;
                        }

                        c.T2 = 1u;
                        goto L11;
                        // Range test on structure +1708 that keeps a high byte of 0 as 0, so that
                        // case never passes.
                        L9: ;
                        c.V0 = m.ReadU32(c.GP + 1384u);
                        c.A2 = m.ReadU8(c.A3);
                        c.V1 = m.ReadU32(c.V0 + 1708u);
                        c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.A3 = c.A3 + 1u;
                            goto L11;
                        }

                        c.A3 = c.A3 + 1u;
                        c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            goto L11;
                        }

                        c.T2 = 1u;
                        goto L11;
                        // Bit test on GP+1696. Operand 33 is masked to 1 and tests the value 2.
                        L10: ;
                        c.V0 = 1u;
                        c.V1 = m.ReadU32(c.GP + 1696u);
                        c.V0 = c.V0 << ((int)c.A1 & 31);
                        c.V1 = c.V1 & c.V0;
                        if (c.V1 != 0u)
                        {
                            c.T2 = 1u;
                        }
                    }

                    // 9 ORs, 10 replaces and 11 XORs the term into T0.
                    L11: ;
                    if (c.T3 == c.T7)
                    {
                        c.V0 = (uint)(c.T3 < 9u ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)(c.T3 < 9u ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            goto L14;
                        }

                        if (c.T3 == c.T6)
                        {
                            c.V0 = 11u;
                            goto L12;
                        }

                        c.V0 = 11u;
                        if (c.T3 != c.V0)
                        {
                            goto L14;
                        }

                        goto L13;
                    }

                    c.T0 = c.T0 | c.T2;
                    goto L14;
                    L12: ;
                    c.T0 = c.T2;
                    goto L14;
                    L13: ;
                    c.T0 = c.T0 ^ c.T2;
                    L14: ;
                    // Connectors 9, 10 and 11 continue or stop as in func_8006C6E0. Any other byte
                    // ends the list.
                    c.V1 = m.ReadU8(c.A3);
                    if (c.V1 == c.T7)
                    {
                        c.A3 = c.A3 + 1u;
                    }
                    else
                    {
                        c.A3 = c.A3 + 1u;
                        c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            goto L17;
                        }

                        if (c.V1 == c.T6)
                        {
                            c.V0 = 11u;
                            goto L15;
                        }

                        c.V0 = 11u;
                        if (c.V1 == c.V0)
                        {
                            goto L16;
                        }

                        c.T1 = 1u;
                        goto L18;
                    }

                    // With connector 9, a true T0 ends the list at once and a false one continues.
                    if (c.T0 == 0u)
                    {
                        c.T3 = 9u;
                        goto L18;
                    }

                    c.T3 = 9u;
                    c.T1 = 1u;
                    goto L18;
                    L15: ;
                    // With connector 10, a false T0 ends the list and a true one lets the next
                    // term replace it.
                    if (c.T0 != 0u)
                    {
                        c.T3 = 10u;
                        goto L18;
                    }

                    c.T3 = 10u;
                    c.T1 = 1u;
                    goto L18;
                    L16: ;
                    // Connector 11 always continues.
                    c.T3 = 11u;
                    goto L18;
                    L17: ;
                    c.T1 = 1u;
                    L18: ;
                    if (c.T1 != 0u)
                    {
                        break;
                    }

                    c.T2 = 0u;
                }

                c.T2 = 0u;
            }

            // A true result is replaced by the record's word 0 before it is returned in V0.
            if (c.T0 != 0u)
            {
                c.T0 = m.ReadU32(c.A0);
            }

            c.V0 = c.T0;
            return;
        }
    }
}
